/*
 * Dialog for editing the pipelines and offshore power cables that run between two components of a
 * field development project. Each component is shown as a row in one of two grids, and the row's
 * Tag holds a LinkingComponent that pairs the component with its flow direction. The constructor
 * fills both grids and then optionally adds one new row. One shared length value and one shared
 * water-depth value are bound to the two text boxes. SaveChanges first drops components whose rows
 * were removed, then saves pipelines and then power cables. Saving adds new components to the
 * project and links them, rebuilds the link content from the grid rows, and applies the shared
 * length and depth to every row.
 */
namespace RalnoTo.Questor.Presentation
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using FarPoint.Win.Spread;
    using FarPoint.Win.Spread.CellType;
    using RalnoTo.Questor.Core;
    using RalnoTo.Questor.Core.Exceptions;
    using RalnoTo.Questor.CoreUI;
    using RalnoTo.Questor.CoreUI.UserNotes;
    using RalnoTo.Questor.Domain;
    using RalnoTo.Questor.Domain.Component;
    using RalnoTo.Questor.Domain.Component.PipeSize;
    using RalnoTo.Questor.Domain.Project;
    using RalnoTo.Questor.Presentation.QValueControls;

    #region frmPipeline

    /// <summary>
    /// Has no control box, so it closes only through the Close button or after a successful cost or
    /// decommission request, which sets DialogResult to OK.
    /// </summary>
    internal class frmPipeline : QuestorForm
    {
        #region declarations

        /// <summary>
        /// Holds the Pipeline and PowerCable collections of the link. SaveComponents clears each
        /// collection and refills it from its grid rows, so grid order becomes collection order.
        /// </summary>
        private OffshoreLinkContent _linkContent;
        private DomainManager _domainManager;
        private QFieldDevProject _project;
        /// <summary>
        /// These are the two ends of the link. A forward component is linked start to component to
        /// end, and a backward one end to component to start.
        /// </summary>
        private QFieldDevComponent _start;
        private QFieldDevComponent _end;

        #region Ordering and naming child objects

        /// <summary>
        /// This is the numeric suffix for the next new component's name. The constructor gets it by
        /// removing the component-type name from the project's next ID text and parsing the rest
        /// with Convert.ToInt32, which throws FormatException if the rest is not a whole number.
        /// </summary>
        private int _nextPipelineID;
        private int _nextPowerCableID;

        #endregion

        private frmSchematic _mainForm;

        /// <summary>
        /// These are the shared length and water depth shown in the two text boxes. Each comes from
        /// a fresh standalone property, from the first pipeline's properties, or from the first
        /// power cable's properties when the link has no pipelines.
        /// </summary>
        private QValue qvLength;
        private QValue qvWD;
        /// <summary>
        /// Aliases are captured once at construction and reused for the title, for the From/To
        /// combo items and for end comparisons. A later rename of either end is not seen by this
        /// form.
        /// </summary>
        private string _StartAlias;
        private string _EndAlias;

        /// <summary>
        /// The designer's component container, disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.GroupBox grpPipelines;
        private System.Windows.Forms.Button cmdAdd;
        private System.Windows.Forms.Button cmdRemove;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Button cmdCostSheet;
        private QValueTextBox qvaltxtLength;
        private QValueTextBox qvaltxtWaterDepth;
        private FarPoint.Win.Spread.FpSpread fpPipeline;
        private FarPoint.Win.Spread.SheetView fpPipelineDetails;
        private System.Windows.Forms.Button cmdDecommCost;
        private EditProjectNotesButton cmdprjnotesEdit;
        private System.Windows.Forms.GroupBox grpPowerCables;
        private FarPoint.Win.Spread.FpSpread fpPowerCable;
        private FarPoint.Win.Spread.SheetView fpPowerCableDetails;
        private System.Windows.Forms.Button cmdAddPowerCable;
        private System.Windows.Forms.Button cmdDecommCostPowerCable;
        private System.Windows.Forms.Button cmdRemovePowerCable;
        private System.Windows.Forms.Button cmdCostSheetPowerCable;

        /// <summary>
        /// Tells the constructor whether to append a new pipeline or power cable row straight after
        /// the grids are loaded.
        /// </summary>
        public enum AdditionalOperation
        {
            None,
            AddPipeline,
            AddPowerCable
        }

        #endregion

        #region initializers/constructors

        public frmPipeline(frmSchematic mainForm,
            QFieldDevComponent startComponent, QFieldDevComponent endComponent,
            OffshoreLinkContent linkContent, QFieldDevProject project, AdditionalOperation additionalOperation)
        {
            // The grids and text boxes must exist before any of the setup below touches them.
            InitializeComponent();

            _mainForm = mainForm;
            _start = startComponent;
            _end = endComponent;
            _linkContent = linkContent;
            _domainManager = DomainManager.Instance();
            _project = project;
            // The project's next ID is read once, so repeated additions in this dialog number
            // themselves locally through NextPipelineID and NextPowerCableID.
            _nextPipelineID = Convert.ToInt32(_project.NextComponentID(ComponentType.PIPELINE)
                .Replace(QFieldDevProject.ComponentName(ComponentType.PIPELINE), ""));
            _nextPowerCableID = Convert.ToInt32(_project.NextComponentID(ComponentType.POWERCABLEOFFSHORE)
                .Replace(QFieldDevProject.ComponentName(ComponentType.POWERCABLEOFFSHORE), ""));
            // Aliases must be set before SetTitle and before SetupDetailsGrid, which puts them
            // into the From/To combo items.
            _StartAlias = _start.Alias;
            _EndAlias = _end.Alias;

            SetTitle();

            // Pipelines are loaded first. InitialisePowerCables takes over the shared length and
            // depth only when the link has no pipelines, so pipeline values win whenever both
            // kinds exist.
            InitialisePipelines();
            InitialisePowerCables();

            // AdditionalOperation.None matches no case and adds nothing.
            switch (additionalOperation)
            {
                case AdditionalOperation.AddPipeline:
                    AddPipeline();
                    break;
                case AdditionalOperation.AddPowerCable:
                    AddPowerCable();
                    break;
            }
        }
        #endregion

        #region dispose

        /// <summary>
        /// Only the designer container is disposed here; base.Dispose handles the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            FarPoint.Win.Spread.DefaultFocusIndicatorRenderer defaultFocusIndicatorRenderer1 = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer1 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer2 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer3 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer4 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            this.grpPipelines = new System.Windows.Forms.GroupBox();
            this.fpPipeline = new FarPoint.Win.Spread.FpSpread();
            this.fpPipelineDetails = new FarPoint.Win.Spread.SheetView();
            this.cmdAdd = new System.Windows.Forms.Button();
            this.cmdDecommCost = new System.Windows.Forms.Button();
            this.cmdRemove = new System.Windows.Forms.Button();
            this.cmdCostSheet = new System.Windows.Forms.Button();
            this.qvaltxtWaterDepth = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtLength = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdprjnotesEdit = new RalnoTo.Questor.CoreUI.UserNotes.EditProjectNotesButton();
            this.grpPowerCables = new System.Windows.Forms.GroupBox();
            this.fpPowerCable = new FarPoint.Win.Spread.FpSpread();
            this.fpPowerCableDetails = new FarPoint.Win.Spread.SheetView();
            this.cmdAddPowerCable = new System.Windows.Forms.Button();
            this.cmdDecommCostPowerCable = new System.Windows.Forms.Button();
            this.cmdRemovePowerCable = new System.Windows.Forms.Button();
            this.cmdCostSheetPowerCable = new System.Windows.Forms.Button();
            this.grpPipelines.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpPipeline)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpPipelineDetails)).BeginInit();
            this.grpPowerCables.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpPowerCable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpPowerCableDetails)).BeginInit();
            this.SuspendLayout();
            // 
            // grpPipelines
            // 
            this.grpPipelines.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.grpPipelines.Controls.Add(this.fpPipeline);
            this.grpPipelines.Controls.Add(this.cmdAdd);
            this.grpPipelines.Controls.Add(this.cmdDecommCost);
            this.grpPipelines.Controls.Add(this.cmdRemove);
            this.grpPipelines.Controls.Add(this.cmdCostSheet);
            this.grpPipelines.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpPipelines.Location = new System.Drawing.Point(4, 62);
            this.grpPipelines.Name = "grpPipelines";
            this.grpPipelines.Size = new System.Drawing.Size(548, 235);
            this.grpPipelines.TabIndex = 2;
            this.grpPipelines.TabStop = false;
            this.grpPipelines.Text = "Pipelines";
            // 
            // fpPipeline
            // 
            this.fpPipeline.AccessibleDescription = "";
            this.fpPipeline.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fpPipeline.BackColor = System.Drawing.Color.White;
            this.fpPipeline.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpPipeline.FocusRenderer = defaultFocusIndicatorRenderer1;
            this.fpPipeline.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.fpPipeline.HorizontalScrollBar.Name = "";
            this.fpPipeline.HorizontalScrollBar.Renderer = defaultScrollBarRenderer1;
            this.fpPipeline.HorizontalScrollBar.TabIndex = 5;
            this.fpPipeline.Location = new System.Drawing.Point(6, 19);
            this.fpPipeline.Name = "fpPipeline";
            this.fpPipeline.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpPipeline.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpPipelineDetails});
            this.fpPipeline.Size = new System.Drawing.Size(532, 182);
            this.fpPipeline.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.fpPipeline.TabIndex = 0;
            this.fpPipeline.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.fpPipeline.VerticalScrollBar.Name = "";
            this.fpPipeline.VerticalScrollBar.Renderer = defaultScrollBarRenderer2;
            this.fpPipeline.VerticalScrollBar.TabIndex = 6;
            this.fpPipeline.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpPipeline_CellClick);
            this.fpPipeline.ComboCloseUp += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpPipeline_ComboCloseUp);
            this.fpPipeline.EditChange += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpPipeline_EditChange);
            // 
            // fpPipelineDetails
            // 
            this.fpPipelineDetails.Reset();
            this.fpPipelineDetails.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpPipelineDetails.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpPipelineDetails.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Classic;
            this.fpPipelineDetails.ColumnFooter.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpPipelineDetails.ColumnFooter.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpPipelineDetails.ColumnFooter.DefaultStyle.Parent = "HeaderDefault";
            this.fpPipelineDetails.ColumnFooter.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpPipelineDetails.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpPipelineDetails.ColumnFooterSheetCornerStyle.Parent = "HeaderDefault";
            this.fpPipelineDetails.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpPipelineDetails.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpPipelineDetails.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpPipelineDetails.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpPipelineDetails.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpPipelineDetails.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpPipelineDetails.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpPipelineDetails.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpPipelineDetails.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpPipelineDetails.SheetCornerStyle.Parent = "HeaderDefault";
            this.fpPipelineDetails.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // cmdAdd
            // 
            this.cmdAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdAdd.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdAdd.Location = new System.Drawing.Point(6, 206);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(75, 23);
            this.cmdAdd.TabIndex = 1;
            this.cmdAdd.Text = "Add";
            this.cmdAdd.Click += new System.EventHandler(this.cmdAdd_Click);
            // 
            // cmdDecommCost
            // 
            this.cmdDecommCost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdDecommCost.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdDecommCost.Location = new System.Drawing.Point(166, 206);
            this.cmdDecommCost.Name = "cmdDecommCost";
            this.cmdDecommCost.Size = new System.Drawing.Size(80, 23);
            this.cmdDecommCost.TabIndex = 3;
            this.cmdDecommCost.Text = "Decommission";
            this.cmdDecommCost.Click += new System.EventHandler(this.cmdDecommCost_Click);
            // 
            // cmdRemove
            // 
            this.cmdRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdRemove.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdRemove.Location = new System.Drawing.Point(86, 206);
            this.cmdRemove.Name = "cmdRemove";
            this.cmdRemove.Size = new System.Drawing.Size(75, 23);
            this.cmdRemove.TabIndex = 2;
            this.cmdRemove.Text = "Remove";
            this.cmdRemove.Click += new System.EventHandler(this.cmdRemove_Click);
            // 
            // cmdCostSheet
            // 
            this.cmdCostSheet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdCostSheet.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdCostSheet.Location = new System.Drawing.Point(250, 206);
            this.cmdCostSheet.Name = "cmdCostSheet";
            this.cmdCostSheet.Size = new System.Drawing.Size(75, 23);
            this.cmdCostSheet.TabIndex = 4;
            this.cmdCostSheet.Text = "Cost";
            this.cmdCostSheet.Click += new System.EventHandler(this.cmdCostSheet_Click);
            // 
            // qvaltxtWaterDepth
            // 
            this.qvaltxtWaterDepth.Caption = "Water depth";
            this.qvaltxtWaterDepth.Location = new System.Drawing.Point(18, 36);
            this.qvaltxtWaterDepth.Margin1 = 100;
            this.qvaltxtWaterDepth.Margin2 = 180;
            this.qvaltxtWaterDepth.Name = "qvaltxtWaterDepth";
            this.qvaltxtWaterDepth.QValue = null;
            this.qvaltxtWaterDepth.Size = new System.Drawing.Size(216, 20);
            this.qvaltxtWaterDepth.TabIndex = 1;
            this.qvaltxtWaterDepth.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvaltxtWaterDepth_LockStatusChanged);
            // 
            // qvaltxtLength
            // 
            this.qvaltxtLength.Caption = "Length";
            this.qvaltxtLength.Location = new System.Drawing.Point(18, 12);
            this.qvaltxtLength.Margin1 = 100;
            this.qvaltxtLength.Margin2 = 180;
            this.qvaltxtLength.Name = "qvaltxtLength";
            this.qvaltxtLength.QValue = null;
            this.qvaltxtLength.Size = new System.Drawing.Size(216, 20);
            this.qvaltxtLength.TabIndex = 0;
            this.qvaltxtLength.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvaltxtLength_LockStatusChanged);
            // 
            // cmdOK
            // 
            this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdOK.Location = new System.Drawing.Point(477, 469);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 5;
            this.cmdOK.Text = "Close";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdprjnotesEdit
            // 
            this.cmdprjnotesEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdprjnotesEdit.Location = new System.Drawing.Point(8, 467);
            this.cmdprjnotesEdit.Name = "cmdprjnotesEdit";
            this.cmdprjnotesEdit.Size = new System.Drawing.Size(26, 26);
            this.cmdprjnotesEdit.TabIndex = 4;
            this.cmdprjnotesEdit.UseVisualStyleBackColor = true;
            // 
            // grpPowerCables
            // 
            this.grpPowerCables.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpPowerCables.Controls.Add(this.fpPowerCable);
            this.grpPowerCables.Controls.Add(this.cmdAddPowerCable);
            this.grpPowerCables.Controls.Add(this.cmdDecommCostPowerCable);
            this.grpPowerCables.Controls.Add(this.cmdRemovePowerCable);
            this.grpPowerCables.Controls.Add(this.cmdCostSheetPowerCable);
            this.grpPowerCables.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpPowerCables.Location = new System.Drawing.Point(4, 305);
            this.grpPowerCables.Name = "grpPowerCables";
            this.grpPowerCables.Size = new System.Drawing.Size(548, 156);
            this.grpPowerCables.TabIndex = 3;
            this.grpPowerCables.TabStop = false;
            this.grpPowerCables.Text = "Power cables";
            // 
            // fpPowerCable
            // 
            this.fpPowerCable.AccessibleDescription = "fpPowerCable, Sheet1, Row 0, Column 0, ";
            this.fpPowerCable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fpPowerCable.BackColor = System.Drawing.Color.White;
            this.fpPowerCable.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpPowerCable.FocusRenderer = defaultFocusIndicatorRenderer1;
            this.fpPowerCable.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.fpPowerCable.HorizontalScrollBar.Name = "";
            this.fpPowerCable.HorizontalScrollBar.Renderer = defaultScrollBarRenderer3;
            this.fpPowerCable.HorizontalScrollBar.TabIndex = 5;
            this.fpPowerCable.Location = new System.Drawing.Point(6, 19);
            this.fpPowerCable.Name = "fpPowerCable";
            this.fpPowerCable.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpPowerCable.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpPowerCableDetails});
            this.fpPowerCable.Size = new System.Drawing.Size(532, 103);
            this.fpPowerCable.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.fpPowerCable.TabIndex = 0;
            this.fpPowerCable.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.fpPowerCable.VerticalScrollBar.Name = "";
            this.fpPowerCable.VerticalScrollBar.Renderer = defaultScrollBarRenderer4;
            this.fpPowerCable.VerticalScrollBar.TabIndex = 6;
            this.fpPowerCable.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpPowerCable_CellClick);
            this.fpPowerCable.ComboCloseUp += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpPowerCable_ComboCloseUp);
            this.fpPowerCable.EditChange += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpPowerCable_EditChange);
            // 
            // fpPowerCableDetails
            // 
            this.fpPowerCableDetails.Reset();
            this.fpPowerCableDetails.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpPowerCableDetails.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpPowerCableDetails.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Classic;
            this.fpPowerCableDetails.ColumnFooter.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpPowerCableDetails.ColumnFooter.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpPowerCableDetails.ColumnFooter.DefaultStyle.Parent = "HeaderDefault";
            this.fpPowerCableDetails.ColumnFooter.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpPowerCableDetails.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpPowerCableDetails.ColumnFooterSheetCornerStyle.Parent = "HeaderDefault";
            this.fpPowerCableDetails.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpPowerCableDetails.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpPowerCableDetails.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpPowerCableDetails.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpPowerCableDetails.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpPowerCableDetails.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpPowerCableDetails.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpPowerCableDetails.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpPowerCableDetails.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpPowerCableDetails.SheetCornerStyle.Parent = "HeaderDefault";
            this.fpPowerCableDetails.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // cmdAddPowerCable
            // 
            this.cmdAddPowerCable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdAddPowerCable.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdAddPowerCable.Location = new System.Drawing.Point(6, 127);
            this.cmdAddPowerCable.Name = "cmdAddPowerCable";
            this.cmdAddPowerCable.Size = new System.Drawing.Size(75, 23);
            this.cmdAddPowerCable.TabIndex = 1;
            this.cmdAddPowerCable.Text = "Add";
            this.cmdAddPowerCable.Click += new System.EventHandler(this.cmdAddPowerCable_Click);
            // 
            // cmdDecommCostPowerCable
            // 
            this.cmdDecommCostPowerCable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdDecommCostPowerCable.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdDecommCostPowerCable.Location = new System.Drawing.Point(166, 127);
            this.cmdDecommCostPowerCable.Name = "cmdDecommCostPowerCable";
            this.cmdDecommCostPowerCable.Size = new System.Drawing.Size(80, 23);
            this.cmdDecommCostPowerCable.TabIndex = 3;
            this.cmdDecommCostPowerCable.Text = "Decommission";
            this.cmdDecommCostPowerCable.Click += new System.EventHandler(this.cmdDecommCostPowerCable_Click);
            // 
            // cmdRemovePowerCable
            // 
            this.cmdRemovePowerCable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdRemovePowerCable.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdRemovePowerCable.Location = new System.Drawing.Point(86, 127);
            this.cmdRemovePowerCable.Name = "cmdRemovePowerCable";
            this.cmdRemovePowerCable.Size = new System.Drawing.Size(75, 23);
            this.cmdRemovePowerCable.TabIndex = 2;
            this.cmdRemovePowerCable.Text = "Remove";
            this.cmdRemovePowerCable.Click += new System.EventHandler(this.cmdRemovePowerCable_Click);
            // 
            // cmdCostSheetPowerCable
            // 
            this.cmdCostSheetPowerCable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdCostSheetPowerCable.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdCostSheetPowerCable.Location = new System.Drawing.Point(250, 127);
            this.cmdCostSheetPowerCable.Name = "cmdCostSheetPowerCable";
            this.cmdCostSheetPowerCable.Size = new System.Drawing.Size(75, 23);
            this.cmdCostSheetPowerCable.TabIndex = 4;
            this.cmdCostSheetPowerCable.Text = "Cost";
            this.cmdCostSheetPowerCable.Click += new System.EventHandler(this.cmdCostSheetPowerCable_Click);
            // 
            // frmPipeline
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(564, 499);
            this.ControlBox = false;
            this.Controls.Add(this.grpPowerCables);
            this.Controls.Add(this.cmdprjnotesEdit);
            this.Controls.Add(this.qvaltxtWaterDepth);
            this.Controls.Add(this.qvaltxtLength);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.grpPipelines);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(570, 500);
            this.Name = "frmPipeline";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Pipelines and power cables between A and B";
            this.grpPipelines.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpPipeline)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpPipelineDetails)).EndInit();
            this.grpPowerCables.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpPowerCable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpPowerCableDetails)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region pipeline grid methods

        #region manage grid/object refreshment

        /// <summary>
        /// Initialise pipeline grid with details of existing pipelines within the link
        /// </summary>
        private void InitialisePipelines()
        {
            // Stays true when the link has no pipelines. In that case the defaults and validators
            // below are applied to the standalone values.
            bool isFirstPipeline = true;
            // Standalone Length and WaterDepth values in medium length units, used only when no
            // existing component supplies them.
            QProperties properties = new QProperties();
            properties.CreateProperty("Length", QValueType.Real, QUnitCategoryID.LengthMedium);
            properties.CreateProperty("WaterDepth", QValueType.Real, QUnitCategoryID.LengthMedium);

            SetupPipelineDetailsGrid();

            // The constructor calls this method before anything assigns qvLength, so on that path
            // the standalone values are always picked up here.
            if (qvLength == null)
            {
                qvLength = properties["Length"];
                qvWD = properties["WaterDepth"];
            }

            // Read in list of flowlines and add to spreadsheet
            this.fpPipelineDetails.RowCount = this._linkContent.Pipeline.Count;
            int count = 0;
            // Orders rows by a key made from each alias. Each key passes through
            // PipelinesListOrder.UniqueKey with the list before Add, because SortedList.Add throws
            // ArgumentException on a duplicate key.
            SortedList pipelineList = new SortedList();
            foreach (Pipeline pipeline in this._linkContent.Pipeline.Components)
            {
                string key = pipeline.Alias;
                key = PipelinesListOrder.CheckAlphaNumericKey(key);
                key = PipelinesListOrder.UniqueKey(key, pipelineList);
                pipelineList.Add(key, pipeline);
            }
            foreach (Pipeline pipeline in pipelineList.Values)
            {
                QProperties pipelineProps = ((IQTechnicalEngine)pipeline).Properties;

                // The first pipeline in sorted order supplies the shared length and depth objects
                // for the text boxes.
                if (isFirstPipeline)
                {
                    qvLength = pipelineProps["Length"];
                    qvWD = pipelineProps["WaterDepth"];
                    isFirstPipeline = false;
                }

                LinkingComponent<Pipeline> linkingPipeline = new LinkingComponent<Pipeline>(pipeline);
                AddComponentToList<Pipeline>(linkingPipeline, fpPipelineDetails, count);
                // The Flow Type column is written after AddComponentToList, because that method
                // fills only the Name, From and To cells.
                fpPipelineDetails.Cells[count, (int)PipelineCols.FlowType].Text =
                    PipelineSizing.FlowTypeStringEn(pipeline.Flow);
                count++;
            }

            // Validators based on Field/Dev profile Net water depth and distance to host platform
            if (isFirstPipeline)
            {
                const double DefaultLength = 0.1;

                double lengthValue;

                // When the end component is SUBSEA and the MainProduct flag is false, the
                // secondary distance is used and only an exact zero is replaced by 0.1. Otherwise
                // the primary distance is raised to at least 0.1; for example, 0 becomes 0.1 and
                // 25 stays 25.
                bool useSecondaryValue = this._project.FieldDevProfile.Properties["MainProduct"].ToBoolean();

                if (_end.ComponentType == ComponentType.SUBSEA && !useSecondaryValue)
                {
                    double distToSecond = _project.FieldDevProfile.Properties["SecondaryDistanceToDP"]
                        .ToDouble(QUnitID.Length_Metres);
                    if (distToSecond == 0d)
                        lengthValue = DefaultLength;
                    else
                        lengthValue = distToSecond;
                }
                else
                {
                    double distToMain = _project.FieldDevProfile.Properties["PrimaryDistanceToDP"]
                        .ToDouble(QUnitID.Length_Metres);
                    lengthValue = Math.Max(DefaultLength, distToMain);
                }

                // Both values are set in metres, whatever unit the profile stores them in.
                qvLength.Parse(lengthValue, QUnitID.Length_Metres);
                qvWD.Parse(_project.FieldDevProfile.Properties.Items("WaterDepth").ToDouble(QUnitID.Length_Metres), QUnitID.Length_Metres);

                // The #limit# token in each message is left for the validator to fill with the
                // limit value.
                const string LowerErrMsg = "Value must be greater than #limit#";
                const string LowerWarnMsg = "Value must #limit# or greater";
                const string UpperWarnMsg = "Value should be greater than #limit#";
                const string UpperErrMsg = "Value should be #limit# or less";

                // Length limits are a Critical minimum of 0, exclusive, and a Warning maximum of
                // 1000, inclusive, both in metres.
                StaticRangeQValueValidator lengthValidator = new StaticRangeQValueValidator(QUnitID.Length_Metres);
                lengthValidator.AddLimit(StaticRangeQValueValidator.LimitType.Minimum, QValueStatusLevel.Critical, StaticRangeQValueValidator.ComparisonType.Exclusive, 0, LowerErrMsg);
                lengthValidator.AddLimit(StaticRangeQValueValidator.LimitType.Maximum, QValueStatusLevel.Warning, StaticRangeQValueValidator.ComparisonType.Inclusive, 1000, UpperErrMsg);
                qvLength.Validator = lengthValidator;

                // Depth limits are a Critical minimum of 0 and a Warning minimum of 1, both
                // inclusive, plus a Warning maximum of 4000, inclusive, in metres.
                StaticRangeQValueValidator depthValidator = new StaticRangeQValueValidator(QUnitID.Length_Metres);
                depthValidator.AddLimit(StaticRangeQValueValidator.LimitType.Minimum, QValueStatusLevel.Critical, StaticRangeQValueValidator.ComparisonType.Inclusive, 0, LowerWarnMsg);
                depthValidator.AddLimit(StaticRangeQValueValidator.LimitType.Minimum, QValueStatusLevel.Warning, StaticRangeQValueValidator.ComparisonType.Inclusive, 1, UpperWarnMsg);
                depthValidator.AddLimit(StaticRangeQValueValidator.LimitType.Maximum, QValueStatusLevel.Warning, StaticRangeQValueValidator.ComparisonType.Inclusive, 4000, UpperErrMsg);
                qvWD.Validator = depthValidator;

            }

            // Binds the chosen values. InitialisePowerCables rebinds them afterwards, possibly to
            // power cable properties.
            qvaltxtLength.QValue = qvLength;
            qvaltxtWaterDepth.QValue = qvWD;
        }

        private void SetupPipelineDetailsGrid()
        {
            // Supplying flow-type strings makes SetupDetailsGrid show the Flow Type column as a
            // combo box.
            SetupDetailsGrid(fpPipeline, this.fpPipelineDetails, PipelineSizing.UIFlowTypes().Values.Cast<string>().ToArray());
        }

        #endregion

        #region data entry methods

        /// <summary>
        /// Add new pipeline
        /// </summary>
        private void AddPipeline()
        {
            // AddComponent appends the row, so the new pipeline is always in the last row when its
            // Flow Type cell is written.
            Pipeline pipeline = this.AddComponent<Pipeline>(ComponentType.PIPELINE, NextPipelineID, fpPipelineDetails);
            fpPipelineDetails.Cells[fpPipelineDetails.RowCount - 1, (int)PipelineCols.FlowType].Text =
                PipelineSizing.FlowTypeStringEn(pipeline.Flow);
        }

        /// <summary>
        /// Update pipeline properties
        /// </summary>
        private bool SavePipelines()
        {
            // Passing true makes the first row's pass re-read the shared values. Pipeline save
            // messages are never suppressed.
            bool useFirstPipelineProperties = true;
            return this.SaveComponents(_linkContent.Pipeline, fpPipelineDetails, useFirstPipelineProperties, "pipeline", "Length", "WaterDepth", false);
        }

        #endregion

        #region event handlers

        /// <summary>
        /// Add new pipeline
        /// </summary>
        private void cmdAdd_Click(object sender, System.EventArgs e)
        {
            AddPipeline();
        }

        /// <summary>
        /// Remove pipeline
        /// </summary>
        private void cmdRemove_Click(object sender, System.EventArgs e)
        {
            RemoveComponent(this.fpPipelineDetails, "pipeline");
        }

        private void cmdCostSheet_Click(object sender, System.EventArgs e)
        {
            // An empty grid skips the save entirely and only shows the prompt.
            if (this.fpPipelineDetails.RowCount > 0)
            {
                Pipeline pipelineToCost;
                try
                {
                    // ActiveRow can throw IndexOutOfRangeException when no row is active, and that
                    // is treated as nothing selected.
                    pipelineToCost =
                        ((LinkingComponent<Pipeline>)(this.fpPipelineDetails.ActiveRow.Tag)).Component;
                }
                catch (IndexOutOfRangeException)
                {
                    MessageBox.Show("Select a pipeline to cost", "No selected pipeline", MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    return;
                }
                // Every pending edit in both grids is saved before costing. The sheet opens and
                // the dialog closes only if the whole save succeeded.
                if (SaveChanges())
                {
                    _mainForm.ShowCostSheet(pipelineToCost);
                    this.DialogResult = DialogResult.OK;
                }
            }
            else
            {
                MessageBox.Show("Select a pipeline to cost", "No selected pipeline", MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
            }
        }

        private void cmdDecommCost_Click(object sender, System.EventArgs e)
        {
            if (this.fpPipelineDetails.RowCount > 0)
            {
                QFieldDevComponent pipelineToDecommission;
                try
                {
                    pipelineToDecommission =
                        ((LinkingComponent<Pipeline>)(this.fpPipelineDetails.ActiveRow.Tag)).Component;
                }
                catch (IndexOutOfRangeException)
                {
                    MessageBox.Show("Select a pipeline to decommission", "No selected pipeline", MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    return;
                }
                if (SaveChanges())
                {
                    _mainForm.ShowCostDecommSheet(pipelineToDecommission);
                    this.DialogResult = DialogResult.OK;
                }
            }
            else
            {
                MessageBox.Show("Select a pipeline to decommission", "No selected pipeline", MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
            }
        }

        private void fpPipeline_CellClick(object sender, CellClickEventArgs e)
        {
            if (this.fpPipelineDetails.Rows.Count > 0 && e.Column >= (int)PipelineCols.FlowType)
            {
                FarPoint.Win.Spread.Cell activeCell = fpPipelineDetails.Cells[e.Row, e.Column];
            }
        }

        private void fpPipeline_EditChange(object sender, EditorNotifyEventArgs e)
        {
            // The alias is updated on every keystroke in the Name column, not only when editing
            // ends.
            if (e.Column == (int)PipelineCols.PipelineName)
                this.ComponentNameChanged<Pipeline>(fpPipelineDetails, e.Row);
        }

        private void fpPipeline_ComboCloseUp(object sender, EditorNotifyEventArgs e)
        {
            // The row Tag always holds the LinkingComponent set by AddComponentToList.
            LinkingComponent<Pipeline> linkingPipeline =
                (LinkingComponent<Pipeline>)fpPipelineDetails.Rows[e.Row].Tag;
            Pipeline pipeline = linkingPipeline.Component;

            switch (e.Column)
            {
                case (int)PipelineCols.FlowType:
                    // The combo text is mapped back to a FlowType ID. The Name cell is then
                    // rewritten from the alias, so any alias change made by SetFlowType shows in
                    // the grid.
                    FlowType flowType = PipelineSizing.FlowTypeID(fpPipelineDetails.Cells[e.Row, (int)PipelineCols.FlowType].Text);
                    ((IComponentPipeline)pipeline).SetFlowType((int)flowType);
                    fpPipelineDetails.Cells[e.Row, (int)PipelineCols.PipelineName].Text = pipeline.Alias;
                    break;
                case (int)PipelineCols.FromComponent:
                    // The edited end and the opposite end are passed so ComponentEndChanged can
                    // keep From and To different.
                    this.ComponentEndChanged<Pipeline>(linkingPipeline, fpPipelineDetails, e.Row, PipelineCols.FromComponent, PipelineCols.ToComponent);
                    break;
                case (int)PipelineCols.ToComponent:
                    this.ComponentEndChanged<Pipeline>(linkingPipeline, fpPipelineDetails, e.Row, PipelineCols.ToComponent, PipelineCols.FromComponent);
                    break;
                default: break;
            }

            fpPipelineDetails.SetActiveCell(e.Row, (int)PipelineCols.PipelineName);
            fpPipelineDetails.SetActiveCell(e.Row, e.Column);
            this.fpPipeline.Refresh();
        }

        #endregion

        #region properties

        /// <summary>
        /// Post-increment means each read returns the current number and advances it. For example,
        /// if the field is 4, the read returns 4 and the next read returns 5. A number is used up
        /// even if the new component is later removed.
        /// </summary>
        private int NextPipelineID
        {
            get
            {
                return _nextPipelineID++ ;
            }
        }

        #endregion

        #endregion

        #region power cable grid methods

        #region manage grid/object refreshment

        /// <summary>
        /// Initialise power cable grid with details of existing power cables within the link
        /// </summary>
        private void InitialisePowerCables()
        {
            // True only when the link has no pipelines. Power cable values then replace the shared
            // length and depth set by InitialisePipelines, including its defaulted and validated
            // values.
            bool isFirstPowerCable = _linkContent.Pipeline.Count == 0;
            QProperties properties = new QProperties();
            properties.CreateProperty("Length", QValueType.Real, QUnitCategoryID.LengthMedium);
            properties.CreateProperty("WaterDepth", QValueType.Real, QUnitCategoryID.LengthMedium);

            SetupPowerCableDetailsGrid();

            // When called from the constructor, InitialisePipelines has already set qvLength, so
            // this branch does not run on that path.
            if (qvLength == null)
            {
                qvLength = properties["Length"];
                qvWD = properties["WaterDepth"];
            }

            // Read in list of power cables and add to spreadsheet
            this.fpPowerCableDetails.RowCount = this._linkContent.PowerCable.Count;
            int count = 0;
            SortedList powerCableList = new SortedList();
            // Same alias-keyed ordering as the pipelines, using a separate SortedList.
            foreach (PowerCableOffshore powerCable in this._linkContent.PowerCable.Components)
            {
                string key = powerCable.Alias;
                key = PipelinesListOrder.CheckAlphaNumericKey(key);
                key = PipelinesListOrder.UniqueKey(key, powerCableList);
                powerCableList.Add(key, powerCable);
            }
            foreach (PowerCableOffshore powerCable in powerCableList.Values)
            {
                QProperties powerCableProps = ((IQTechnicalEngine)powerCable).Properties;

                if (isFirstPowerCable)
                {
                    qvLength = powerCableProps["Length"];
                    qvWD = powerCableProps["WaterDepth"];
                    isFirstPowerCable = false;
                }

                LinkingComponent<PowerCableOffshore> linkingPowerCable = new LinkingComponent<PowerCableOffshore>(powerCable);
                AddComponentToList<PowerCableOffshore>(linkingPowerCable, fpPowerCableDetails, count);
                count++;
            }

            // Rebinds the text boxes. When pipelines exist these are still the values chosen by
            // InitialisePipelines.
            qvaltxtLength.QValue = qvLength;
            qvaltxtWaterDepth.QValue = qvWD;
        }

        private void SetupPowerCableDetailsGrid()
        {
            // Passing null flow types hides the Flow Type column for power cables.
            SetupDetailsGrid(fpPowerCable, this.fpPowerCableDetails, null);
        }

        #endregion

        #region data entry methods

        /// <summary>
        /// Add a power cable
        /// </summary>
        private void AddPowerCable()
        {
            PowerCableOffshore powerCable = this.AddComponent<PowerCableOffshore>(ComponentType.POWERCABLEOFFSHORE, NextPowerCableID, fpPowerCableDetails);
        }

        /// <summary>
        /// Save power cable properties
        /// </summary>
        private bool SavePowerCables(bool suppressMessages)
        {
            // Matches InitialisePowerCables: the first power cable supplies the shared values only
            // when there are no pipelines.
            bool useFirstPowerCableProperties = _linkContent.Pipeline.Count == 0;
            return this.SaveComponents(_linkContent.PowerCable, fpPowerCableDetails, useFirstPowerCableProperties, "power cable", "Length", "WaterDepth", suppressMessages);
        }

        #endregion

        #region properties

        /// <summary>
        /// Same post-increment numbering as NextPipelineID, kept separately for power cables.
        /// </summary>
        private int NextPowerCableID
        {
            get
            {
                return _nextPowerCableID++;
            }
        }

        #endregion

        #region event handlers

        /// <summary>
        /// Add a power cable
        /// </summary>
        private void cmdAddPowerCable_Click(object sender, System.EventArgs e)
        {
            AddPowerCable();
        }

        /// <summary>
        /// Remove power cable
        /// </summary>
        private void cmdRemovePowerCable_Click(object sender, System.EventArgs e)
        {
            // Only the grid row is removed. The component leaves the project at the next
            // SaveChanges through DeleteComponents.
            RemoveComponent(this.fpPowerCableDetails, "power cable");
        }

        private void cmdCostSheetPowerCable_Click(object sender, System.EventArgs e)
        {
            if (this.fpPowerCableDetails.RowCount > 0)
            {
                PowerCableOffshore powerCableToCost;
                try
                {
                    powerCableToCost =
                        ((LinkingComponent<PowerCableOffshore>)(this.fpPowerCableDetails.ActiveRow.Tag)).Component;
                }
                catch (IndexOutOfRangeException)
                {
                    MessageBox.Show("Select a power cable to cost", "No selected power cable", MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    return;
                }
                // Saves both grids first, as the pipeline cost button does. Failure keeps the
                // dialog open and the sheet unopened.
                if (SaveChanges())
                {
                    _mainForm.ShowCostSheet(powerCableToCost);
                    this.DialogResult = DialogResult.OK;
                }
            }
            else
            {
                MessageBox.Show("Select a power cable to cost", "No selected power cable", MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
            }
        }

        private void cmdDecommCostPowerCable_Click(object sender, System.EventArgs e)
        {
            if (this.fpPowerCableDetails.RowCount > 0)
            {
                PowerCableOffshore powerCableToDecommission;
                try
                {
                    powerCableToDecommission =
                        ((LinkingComponent<PowerCableOffshore>)(this.fpPowerCableDetails.ActiveRow.Tag)).Component;
                }
                catch (IndexOutOfRangeException)
                {
                    MessageBox.Show("Select a power cable to decommission", "No selected power cable", MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    return;
                }
                if (SaveChanges())
                {
                    _mainForm.ShowCostDecommSheet(powerCableToDecommission);
                    this.DialogResult = DialogResult.OK;
                }
            }
            else
            {
                MessageBox.Show("Select a power cable to decommission", "No selected power cable", MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
            }
        }

        private void fpPowerCable_CellClick(object sender, CellClickEventArgs e)
        {
            if (this.fpPowerCableDetails.Rows.Count > 0 && e.Column >= (int)PipelineCols.FlowType)
            {
                FarPoint.Win.Spread.Cell activeCell = fpPowerCableDetails.Cells[e.Row, e.Column];
            }
        }

        /// <summary>
        /// There is no Flow Type case because the power cable grid has no flow-type combo.
        /// </summary>
        private void fpPowerCable_ComboCloseUp(object sender, EditorNotifyEventArgs e)
        {
            LinkingComponent<PowerCableOffshore> linkingPowerCable =
                (LinkingComponent<PowerCableOffshore>)fpPowerCableDetails.Rows[e.Row].Tag;

            switch (e.Column)
            {
                case (int)PipelineCols.FromComponent:
                    this.ComponentEndChanged<PowerCableOffshore>(linkingPowerCable, fpPowerCableDetails, e.Row, PipelineCols.FromComponent, PipelineCols.ToComponent);
                    break;
                case (int)PipelineCols.ToComponent:
                    this.ComponentEndChanged<PowerCableOffshore>(linkingPowerCable, fpPowerCableDetails, e.Row, PipelineCols.ToComponent, PipelineCols.FromComponent);
                    break;
            }

            // The active cell is moved to the Name column and then back to the edited column
            // before the grid is redrawn.
            fpPowerCableDetails.SetActiveCell(e.Row, (int)PipelineCols.PipelineName);
            fpPowerCableDetails.SetActiveCell(e.Row, e.Column);
            this.fpPowerCable.Refresh();
        }

        private void fpPowerCable_EditChange(object sender, EditorNotifyEventArgs e)
        {
            if (e.Column == (int)PipelineCols.PipelineName)
                this.ComponentNameChanged<PowerCableOffshore>(fpPowerCableDetails, e.Row);
        }

        #endregion

        #endregion

        #region methods

        #region initialisation of grids
        /// <summary>
        /// Perform regular setup of grid
        /// </summary>
        /// <param name="wbk">Grid workbook</param>
        /// <param name="sht">Grid sheet</param>
        /// <param name="flowTypes">Possible flow types, if relevant</param>
        private void SetupDetailsGrid(FpSpread wbk, SheetView sht, string[] flowTypes)
        {
            // Columns follow PipelineCols, in the order Name, Flow Type, From, To. Both layouts
            // total 510 pixels: 290 + 0 + 110 + 110, or 180 + 110 + 110 + 110.
            ComboBoxCellType fcmbFlowType = new ComboBoxCellType();
            ComboBoxCellType cmbEnd = new ComboBoxCellType();

            sht.ColumnCount = 4;
            if (flowTypes == null)
            {
                sht.Columns[(int)PipelineCols.PipelineName].Width = 290;
                sht.Columns[(int)PipelineCols.FlowType].Width = 0;
                sht.Columns[(int)PipelineCols.FlowType].Label = string.Empty;
            }
            else
            {
                sht.Columns[(int)PipelineCols.PipelineName].Width = 180;
                sht.Columns[(int)PipelineCols.FlowType].Width = 110;
                sht.Columns[(int)PipelineCols.FlowType].Label = "Flow type";
                fcmbFlowType.Items = flowTypes;
                sht.Columns[(int)PipelineCols.FlowType].CellType = fcmbFlowType;
            }
            sht.RowHeaderVisible = false;
            sht.Columns[(int)PipelineCols.FromComponent].Width = 110;
            sht.Columns[(int)PipelineCols.ToComponent].Width = 110;
            sht.Columns[(int)PipelineCols.PipelineName].Label = "Name";
            sht.Columns[(int)PipelineCols.FromComponent].Label = "From";
            sht.Columns[(int)PipelineCols.ToComponent].Label = "To";

            sht.GrayAreaBackColor = Color.White;
            sht.ColumnHeaderVisible = true;
            sht.RowHeaderVisible = false;

            sht.HorizontalGridLine = new GridLine(GridLineType.Flat);
            sht.VerticalGridLine = new GridLine(GridLineType.Flat);
            // RowMode makes the whole row the unit of selection, and the cost, decommission and
            // remove handlers read that row through ActiveRow.
            sht.OperationMode = FarPoint.Win.Spread.OperationMode.RowMode;

            // From and To can only hold the two end aliases, which ComponentEndChanged relies on
            // when it compares cell text.
            cmbEnd.Items = new string[] { _StartAlias, _EndAlias };
            sht.Columns[(int)PipelineCols.FromComponent, (int)PipelineCols.ToComponent].CellType = cmbEnd;

            wbk.HorizontalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
            wbk.VerticalScrollBarPolicy = ScrollBarPolicy.AsNeeded;

            // set all rows to blue text
            sht.Rows[0, sht.RowCount - 1].ForeColor = Color.Blue;
        }
        #endregion

        #region form event handlers

        private void cmdOK_Click(object sender, EventArgs e)
        {
            // The button's DialogResult is OK, so the form closes on click. Resetting it to None
            // keeps the dialog open when saving fails.
            if (!SaveChanges())
                this.DialogResult = DialogResult.None;
        }

        #endregion

        #region common data entry methods

        /// <summary>
        /// Save changes made to pipeline and power cable grids
        /// </summary>
        private bool SaveChanges()
        {
            bool success = true;
            // Deletions run before the saves, because SaveComponents clears and rebuilds the link
            // content from the grid. After that, removed components could no longer be found in
            // it.
            DeleteComponents(_linkContent.Pipeline, fpPipelineDetails);
            DeleteComponents(_linkContent.PowerCable, fpPowerCableDetails);
            // The non-short-circuit &= means power cables are always saved. For example, if the
            // pipelines fail, success is false, so SavePowerCables(true) shows no message boxes
            // and the result stays false.
            success &= SavePipelines();
            success &= SavePowerCables(!success);
            return success;
        }

        private void SetTitle()
        {
            this.Text = "Pipelines and power cables between " + _StartAlias + " and " + _EndAlias;
        }

        /// <summary>
        /// Determine whether a component is still in the grid
        /// </summary>
        private bool HasComponentBeenDeleted<T>(T component, SheetView sht) where T : QFieldDevComponent
        {
            // This is a linear search over the row Tags. It returns true when no row holds this
            // component, and it requires every row Tag to be a LinkingComponent of the same T.
            return !(sht.Rows.Cast<Row>().Select(row => ((LinkingComponent<T>)row.Tag).Component).Contains(component));
        }

        /// <summary>
        /// Remove a component from the grid
        /// </summary>
        private void RemoveComponent(SheetView sht, string componentTypeText)
        {
            // An empty grid returns without a message.
            if (sht.RowCount > 0)
            {
                bool componentRemoved = false;
                try
                {
                    // Reading ActiveRow with no active row throws IndexOutOfRangeException. That
                    // is caught and reported as nothing selected.
                    if (sht.ActiveRow.Index >= 0)
                    {
                        sht.ActiveRow.Remove();
                        componentRemoved = true;
                    }
                }
                catch (IndexOutOfRangeException)
                {
                    // no active row; message box shown below
                }
                if (!componentRemoved)
                {
                    string message = string.Format("Select a {0} to remove", componentTypeText);
                    string title = string.Format("No selected {0}", componentTypeText);
                    MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Add a component into the grid
        /// </summary>
        private T AddComponent<T>(ComponentType type, int nextNumeralId, SheetView sht) where T : QFieldDevComponent
        {
            string componentName;
            // One-digit numbers get two spaces and larger numbers one, so 3 gives "<name>  3" and
            // 12 gives "<name> 12". One- and two-digit names therefore have the same length.
            if (nextNumeralId > 9)
                componentName = string.Format("{0} {1}", QFieldDevProject.ComponentName(type).Trim(), nextNumeralId);
            else
                componentName = string.Format("{0}  {1}", QFieldDevProject.ComponentName(type).Trim(), nextNumeralId);

            // The component is created against the project but not added to it. SaveComponents
            // adds and links it when ComponentExists reports it missing.
            T comp = (T)_domainManager.CreateComponent(type, componentName, _project, "");
            LinkingComponent<T> linkingComponent = new LinkingComponent<T>(comp);
            linkingComponent.FlowDirection = FlowDirection.Forward;
            // Calculation is switched on before the row is shown.
            comp.CalculationOn();

            // The grid grows by one and the new component fills that last row.
            sht.RowCount++;
            int row = sht.RowCount - 1;
            AddComponentToList<T>(linkingComponent, sht, row);

            return comp;
        }

        /// <summary>
        /// Add component top a list
        /// </summary>
        /// <param name="linkingComponent">Component to add</param>
        /// <param name="sht">Destination list</param>
        /// <param name="row">Destination index</param>
        private void AddComponentToList<T>(LinkingComponent<T> linkingComponent, SheetView sht, int row) where T : QFieldDevComponent
        {
            // The Tag is the only link from a row back to its component, and every handler and
            // save step reads it.
            sht.Rows[row].Tag = linkingComponent;
            sht.Cells[row, (int)PipelineCols.PipelineName].Text = linkingComponent.Component.Alias;
            sht.Rows[row].VerticalAlignment = CellVerticalAlignment.Center;
            sht.Rows[row].ForeColor = Color.Blue;
            sht.Rows[row].BackColor = Color.White;
            this.PopulateEndsInList<T>(row, linkingComponent, sht);
        }

        /// <summary>
        /// Populate ends of a component in the relevant components grid
        /// </summary>
        /// <param name="count">Row in list to populate</param>
        /// <param name="linkingComponent">Component to update in the list</param>
        /// <param name="sht">Grid containing component</param>
        private void PopulateEndsInList<T>(int count, LinkingComponent<T> linkingComponent, SheetView sht) where T : QFieldDevComponent
        {
            // Existing links win. Without them, the From and To cells come from the flow
            // direction: a forward row shows From = start alias and To = end alias, and a backward
            // row shows them swapped.
            T component = linkingComponent.Component;
            if (component.InboundLinks.Count > 0)
            {
                sht.Cells[count, (int)PipelineCols.FromComponent].Text = component.InboundLinks[0].Alias;
            }
            else
            {
                if (linkingComponent.FlowDirection == FlowDirection.Forward)
                    sht.Cells[count, (int)PipelineCols.FromComponent].Text = _StartAlias;
                else
                    sht.Cells[count, (int)PipelineCols.FromComponent].Text = _EndAlias;
            }
            if (component.OutboundLinks.Count > 0)
            {
                sht.Cells[count, (int)PipelineCols.ToComponent].Text = component.OutboundLinks[0].Alias;
            }
            else
            {
                if (linkingComponent.FlowDirection == FlowDirection.Forward)
                    sht.Cells[count, (int)PipelineCols.ToComponent].Text = _EndAlias;
                else
                    sht.Cells[count, (int)PipelineCols.ToComponent].Text = _StartAlias;
            }
        }

        /// <summary>
        /// Perform regular steps required when adding a component to the project and treelist
        /// </summary>
        private DevExpress.XtraTreeList.Nodes.TreeListNode AddComponentToProject(QFieldDevComponent component)
        {
            // The tree-list node is returned so SaveComponents can expand it once linking
            // succeeds.
            _project.AddComponent(component);
            return this._mainForm.AddToTreeList(component);
        }

        /// <summary>
        /// Perform regular steps required when removing a component from the project and treelist
        /// </summary>
        private void RemoveComponentFromProject(QFieldDevComponent component)
        {
            // The component is removed from the project first, then from the main form's tree
            // list.
            _project.RemoveComponent(component);
            // remove components from treelist 
            this._mainForm.RemoveFromTreeList(component);
        }

        /// <summary>
        /// Update connections when a component's end changes
        /// </summary>
        /// <param name="row">Row to change</param>
        /// <param name="changedEnd">End being changed</param>
        /// <param name="otherEnd">End not being changed</param>
        private void ComponentEndChanged<T>(LinkingComponent<T> linkingComponent, SheetView sht, int row, PipelineCols changedEnd, PipelineCols otherEnd) where T : QFieldDevComponent
        {
            // Keeps From and To on opposite ends. For example, if a row shows From = A and To = B
            // and the user sets To to A, From becomes B and the direction is reversed. Choosing
            // the value the cell already had changes nothing.
            if (sht.Cells[row, (int)changedEnd].Text == _StartAlias)
            {
                if (sht.Cells[row, (int)otherEnd].Text != _EndAlias)
                {
                    sht.Cells[row, (int)otherEnd].Text = _EndAlias;
                    linkingComponent.ReverseFlowDirection(_project);
                }
            }
            else
            {
                if (sht.Cells[row, (int)otherEnd].Text != _StartAlias)
                {
                    sht.Cells[row, (int)otherEnd].Text = _StartAlias;
                    linkingComponent.ReverseFlowDirection(_project);
                }
            }
        }

        private void ComponentNameChanged<T>(SheetView sht, int row) where T : QFieldDevComponent
        {
            T component = ((LinkingComponent<T>)sht.Rows[row].Tag).Component;
            // Only the alias changes here. The tree list picks up the new name when SaveComponents
            // reaches an existing component.
            component.Alias = sht.Cells[row, (int)PipelineCols.PipelineName].Text;
        }

        /// <summary>
        /// Save line properties in the grid
        /// </summary>
        /// <param name="useFirstComponentProperties">Use first component's length and depth in the grid for all components</param>
        private bool SaveComponents<T>(LinkContent<T> componentsInLink, SheetView sht, bool useFirstComponentProperties, string componentTypeText, string lengthProperty, string waterDepthProperty, bool suppressMessages) where T : QFieldDevComponent
        {
            // Returns true only if no row failed to link and the final ApplyChanges on both ends
            // raised no circular-dependency error.
            bool isError = false;
            double u_length = 0;
            double u_depth = 0;
            QUnitID lengthUnit = QUnitID.Length_Metres;
            QUnitID depthUnit = QUnitID.Length_Metres;

            Cursor.Current = Cursors.WaitCursor;
            foreach (Row row in sht.Rows)
            {
                LinkingComponent<T> linkingComponent = (LinkingComponent<T>)row.Tag;
                T component = linkingComponent.Component;

                // A component missing from the project is new in this dialog. It is added and
                // linked according to its flow direction, and the downstream end then has its
                // changes applied.
                if (!_project.ComponentExists((QFieldDevComponent)component))
                {
                    DevExpress.XtraTreeList.Nodes.TreeListNode tln = AddComponentToProject(component);

                    try
                    {
                        if (linkingComponent.FlowDirection == FlowDirection.Forward)
                        {
                            if (!_project.CreateLink(_start, (QFieldDevComponent)component))
                                throw new ApplicationException("Cannot create link from " + _start.Alias + " to " + component.Alias);
                            if (!_project.CreateLink((QFieldDevComponent)component, _end))
                                throw new ApplicationException("Cannot create link from " + component.Alias + " to " + _end.Alias);
                            _end.ApplyChanges();
                        }
                        else
                        {
                            if (!_project.CreateLink(_end, (QFieldDevComponent)component))
                                throw new ApplicationException("Cannot create link from " + _end.Alias + " to " + component.Alias);
                            if (!_project.CreateLink((QFieldDevComponent)component, _start))
                                throw new ApplicationException("Cannot create link from " + component.Alias + " to " + _start.Alias);
                            _start.ApplyChanges();
                        }

                        // Initialize new pipeline properties with those which were shown on the spread sheet
                        u_length = qvaltxtLength.QValue.ToDouble(lengthUnit);
                        ((component as IQTechnicalEngine).Properties["Length"] as QValue).Assign(qvaltxtLength.QValue);
                        tln.Expanded = true;
                    }
                    catch (QInvalidNetworkException ex)
                    {
                        if (!suppressMessages)
                        {
                            MessageBox.Show(string.Format("Cannot add {0} '{1}' as the network would have circular dependencies. [{2}]", componentTypeText, component.Alias, ex.Message));
                        }
                        // A component that would form a circular network is taken out of the
                        // project and tree list again, and the save is reported as failed.
                        RemoveComponentFromProject(component);
                        isError = true;
                    }
                    catch (ApplicationException ex)
                    {
                        // A component whose links cannot be created is taken out of the project
                        // again in the same way.
                        if (!suppressMessages)
                        {
                            MessageBox.Show(string.Format("Cannot add {0} '{1}'. [{2}]", componentTypeText, component.Alias, ex.Message));
                        }
                        RemoveComponentFromProject(component);
                        isError = true;
                    }
                }
                else
                {
                    // Existing components only need their possibly edited alias pushed to the tree
                    // list.
                    this._mainForm.UpdateComponentNameInTreeList(component);
                }
            }
            sht.FpSpread.Refresh();

            // The link's collection is rebuilt in grid-row order, so it matches the grid after the
            // save.
            componentsInLink.Clear();
            foreach (Row row in sht.Rows)
            {
                T link = ((LinkingComponent<T>)row.Tag).Component;
                componentsInLink.Add(link);
            }

            // Negative shared values are forced to zero in their current unit and the text box is
            // redrawn. For example, -5 becomes 0 before it is applied to any component.
            lengthUnit = qvLength.QUnit.ID;
            u_length = qvLength.ToDouble(lengthUnit);
            if (u_length < 0d)
            {
                qvLength.ForceParse(0, lengthUnit);
                u_length = qvLength.ToDouble(lengthUnit);
                qvaltxtLength.RefreshControl();
            }
            depthUnit = qvWD.QUnit.ID;
            u_depth = qvWD.ToDouble(depthUnit);
            if (u_depth < 0d)
            {
                qvWD.ForceParse(0, depthUnit);
                u_depth = qvWD.ToDouble(depthUnit);
                qvaltxtWaterDepth.RefreshControl();
            }

            // Apply length and water depth change to all components
            foreach (Row row in sht.Rows)
            {
                T component = ((LinkingComponent<T>)row.Tag).Component;
                // Only the first pass re-reads the shared values. Later passes reuse the ones
                // computed above, so every row gets the same length and depth.
                if (useFirstComponentProperties)
                {
                    lengthUnit = qvLength.QUnit.ID;
                    u_length = qvLength.ToDouble(lengthUnit);
                    bool lengthIsLocked = qvLength.IsLocked;

                    depthUnit = qvWD.QUnit.ID;
                    u_depth = qvWD.ToDouble(depthUnit);
                    bool depthIsLocked = qvWD.IsLocked;

                    useFirstComponentProperties = false;
                }
                QProperties properties = (component as IQTechnicalEngine).Properties;
                // ForceParse is used rather than Parse, and each lock flag is copied from the
                // matching shared value.
                properties[lengthProperty].ForceParse(u_length, lengthUnit);
                properties[lengthProperty].IsLocked = qvLength.IsLocked;
                properties[waterDepthProperty].ForceParse(u_depth, depthUnit);
                properties[waterDepthProperty].IsLocked = qvWD.IsLocked;
            }

            // Applying changes to both ends can reveal a circular dependency that only shows once
            // all links are in place.
            try
            {
                _start.ApplyChanges();
                _end.ApplyChanges();
            }
            catch (QInvalidNetworkException)
            {
                Cursor.Current = Cursors.Default;
                if (!suppressMessages)
                {
                    MessageBox.Show("Changes made to the pipeline and power cable configuration in this link cause a circular dependency in the network.");
                }
                isError = true;
            }
            Cursor.Current = Cursors.Default;
            return !isError;
        }

        private void DeleteComponents<T>(LinkContent<T> componentsInLink, SheetView sht) where T : QFieldDevComponent
        {
            // Iterates the link's current collection and removes from the project each component
            // that has no grid row, if the project still holds it.
            foreach (T component in componentsInLink.Components)
            {
                if (HasComponentBeenDeleted<T>(component, sht))
                    if (_project.ComponentExists(component))
                        RemoveComponentFromProject(component);
            }
        }

        #endregion

        #region depth/length lock status management

        private void qvaltxtLength_LockStatusChanged(object sender, EventArgs e)
        {
            QValue qv = ((sender as QValueControl).QValue as QValue);
            // Unlocking resets the value. Locking keeps whatever the user typed.
            if (!qv.IsLocked)
            {
                // The reset uses the first pipeline row's DefaultLength property, or the profile's
                // primary distance when the pipeline grid is empty. This happens even when the
                // shared value came from a power cable.
                if (this.fpPipelineDetails.Rows.Count > 0)
                {
                    QProperties properties = ((IQTechnicalEngine)(
                        (LinkingComponent<Pipeline>)(this.fpPipelineDetails.Rows[0].Tag)).Component).Properties;
                    qv.Parse(properties["DefaultLength"].ToDouble(QUnitID.Length_Metres), QUnitID.Length_Metres);
                }
                else
                {
                    qv.Parse(this._project.FieldDevProfile.Properties["PrimaryDistanceToDP"]
                        .ToDouble(QUnitID.Length_Metres), QUnitID.Length_Metres);
                }
                qvaltxtLength.RefreshControl();
            }
        }
        
        private void qvaltxtWaterDepth_LockStatusChanged(object sender, EventArgs e)
        {
            QValue qv = ((sender as QValueControl).QValue as QValue);
            if (!qv.IsLocked)
            {
                // Unlocking depth always resets it to the profile's water depth.
                qv.Parse(_project.FieldDevProfile.Properties.Items("WaterDepth").ToDouble(QUnitID.Length_Metres), QUnitID.Length_Metres);
                qvaltxtWaterDepth.RefreshControl();
            }
        }

        #endregion

        #endregion

        #region PipelineCols

        /// <summary>
        /// These are the column indexes for both grids. The power cable grid keeps the Flow Type
        /// column at width 0, so From and To have the same indexes in both grids.
        /// </summary>
        private enum PipelineCols
        {
            PipelineName,
            FlowType,
            FromComponent,
            ToComponent
        }

        #endregion

        #region LinkingComponent class

        /// <summary>
        /// Forward means the component is linked from start to end; Backward means from end to
        /// start.
        /// </summary>
        private enum FlowDirection
        {
            Forward = 1,
            Backward = 2
        }

        /// <summary>
        /// Class to store information about the relationship between a component and a link, to store in the grid
        /// </summary>
        /// <typeparam name="T">Type of component being encapsulated</typeparam>
        private class LinkingComponent<T> where T : QFieldDevComponent
        {
            /// <summary>
            /// New wrappers start Forward, so an unlinked component is first shown and later linked
            /// from start to end.
            /// </summary>
            public LinkingComponent(T component)
            {
                Component = component;
                FlowDirection = FlowDirection.Forward;
            }

            public T Component { get; private set; }

            /// <summary>
            /// Read by PopulateEndsInList and SaveComponents only while the component has no links.
            /// Once it is linked, the existing links decide the ends.
            /// </summary>
            public FlowDirection FlowDirection { get; set; }

            /// <summary>
            /// Reverse whether links leads from Start to End or End to Start
            /// </summary>
            public void ReverseFlowDirection(QFieldDevProject project)
            {
                // An unlinked component only toggles the flag, and SaveComponents later links it
                // in the new direction.
                if (Component.InboundLinks.Count == 0 && Component.OutboundLinks.Count == 0)
                {
                    if (this.FlowDirection == FlowDirection.Forward)
                        FlowDirection = FlowDirection.Backward;
                    else
                        FlowDirection = FlowDirection.Forward;
                    return;
                }

                // For a linked component, the first inbound and first outbound neighbours are
                // taken and both links removed. They are then recreated the other way round, from
                // the old outbound neighbour into the component and from the component to the old
                // inbound neighbour. The FlowDirection flag is not changed on this path.
                QFieldDevComponent inLink = Component.InboundLinks[0];
                QFieldDevComponent outLink = Component.OutboundLinks[0];
                project.RemoveLink(inLink, Component);
                project.RemoveLink(outLink, Component);
                project.CreateLink(outLink, Component);
                project.CreateLink(Component, inLink);
            }
        }

        #endregion
    }

    #endregion
}
