/*
 * Lets the user view and edit the onshore pipelines that join two components of a schematic, then
 * writes those changes back into the project and its tree view. Both constructors run
 * SetupPipelineOnshores, which fills a grid from the link's pipeline list and sets up one shared
 * length value shown in the text box. Each grid row keeps its PipelineOnshore in Row.Tag, and
 * every handler and the save read the pipe back from there. Add and Remove change only the grid,
 * while name, flow type and direction edits go straight to the pipe objects. SavePipelineOnshores
 * runs on Close, Cost and Decommission and matches the project and the link's list to the grid; a
 * false result keeps the dialog open.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace RalnoTo.Questor.Presentation
{
    using CoreUI;
    using Core;
    using DevExpress.XtraTreeList.Nodes;

    using Domain;
    using Domain.Component;
    using Domain.Component.PipeSize;
    using CoreUI.UserNotes;

	/// <summary>
	/// Pipeline onshore form.
	/// </summary>
	internal class frmPipelineOnshore : QuestorForm
	{
        /// <summary>
        /// Grid column order; the values are used as column indexes, so this order must match the
        /// widths, labels and cell types set in SetupPipelineOnshoreDetailsGrid.
        /// </summary>
        private enum PipelineOnshoreCols
        {
            PiplineName,
            FlowType,
            FromComponent,
            ToComponent
        }

        private QValueControls.QValueTextBox qvaltxtLength;
        private Button cmdAdd;
        private Button cmdRemove;
        private Button cmdOK;
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.GroupBox grpPipelineOnshores;
        /// <summary>
        /// The link being edited: its Pipeline collection fills the grid on open, and on save it is
        /// cleared and rebuilt from the grid rows.
        /// </summary>
        private OnshoreLinkContent _pipeList;
        private DomainManager _domainManager;
        private Domain.Project.QFieldDevProject _project;
        /// <summary>
        /// The two linked components. A pipe whose FlowDirection is "Forward" is linked _start to
        /// pipe to _end; any other direction is linked _end to pipe to _start.
        /// </summary>
        private Domain.Component.QFieldDevComponent _start;
        private Domain.Component.QFieldDevComponent _end;
        /// <summary>
        /// Number for the next default pipe name, read and advanced only through the
        /// NextComponentID property.
        /// </summary>
        private int _nextComponentID;
        private Button cmdCostSheet;

        private frmSchematic _mainForm;
        /// <summary>
        /// Length shown in qvaltxtLength and copied into the Length property of every grid pipe on
        /// save; it is the first sorted pipe's Length, or a new standalone property when the link
        /// has no pipes.
        /// </summary>
        private QValue qvLength;

        /// <summary>
        /// Start and end aliases are stored once at setup and used for the title, the From/To combo
        /// items and the text checks in ComboCloseUp.
        /// </summary>
        private string _StartAlias;

        private FarPoint.Win.Spread.FpSpread fpPipelineOnshore;
        private FarPoint.Win.Spread.SheetView fpPipelineOnshoreDetails;
        private string _EndAlias;
        private EditProjectNotesButton cmdprjnotesEdit;
        private Button cmdDecommCost;
        /// <summary>
        /// When true, a new pipe whose ends match neither water rule in AddPipelineOnshore is given
        /// the water injection flow type.
        /// </summary>
        private bool _createWaterPipeFromSource;

        /// <summary>
		/// Constructor
		/// </summary>
        public frmPipelineOnshore(frmSchematic mainForm, Domain.Component.QFieldDevComponent startComponent, Domain.Component.QFieldDevComponent endComponent, OnshoreLinkContent pipeList, Domain.Project.QFieldDevProject project, bool addNewPipelineOnshore)
        {
            // Same as the other constructor with createWaterPipeFromSource set to false.
            SetupPipelineOnshores(mainForm, startComponent, endComponent, pipeList, project, addNewPipelineOnshore, false);
        }

        /// <summary>
		/// Constructor
		/// </summary>
        public frmPipelineOnshore(frmSchematic mainForm, Domain.Component.QFieldDevComponent startComponent, Domain.Component.QFieldDevComponent endComponent, 
            OnshoreLinkContent pipeList, Domain.Project.QFieldDevProject project, bool addNewPipelineOnshore, bool createWaterPipeFromSource)
        {
            SetupPipelineOnshores(mainForm, startComponent, endComponent, pipeList, project, addNewPipelineOnshore, createWaterPipeFromSource);
        }

		/// <summary>
		/// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Windows Form Designer generated code
        /// <summary>
        /// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
		private void InitializeComponent()
		{
            this.grpPipelineOnshores = new System.Windows.Forms.GroupBox();
            this.qvaltxtLength = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.fpPipelineOnshore = new FarPoint.Win.Spread.FpSpread();
            this.fpPipelineOnshoreDetails = new FarPoint.Win.Spread.SheetView();
            this.cmdAdd = new System.Windows.Forms.Button();
            this.cmdRemove = new System.Windows.Forms.Button();
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdCostSheet = new System.Windows.Forms.Button();
            this.cmdprjnotesEdit = new RalnoTo.Questor.CoreUI.UserNotes.EditProjectNotesButton();
            this.cmdDecommCost = new System.Windows.Forms.Button();
            this.grpPipelineOnshores.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpPipelineOnshore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpPipelineOnshoreDetails)).BeginInit();
            this.SuspendLayout();
            // 
            // grpPipelineOnshores
            // 
            this.grpPipelineOnshores.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.grpPipelineOnshores.Controls.Add(this.fpPipelineOnshore);
            this.grpPipelineOnshores.Controls.Add(this.qvaltxtLength);
            this.grpPipelineOnshores.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpPipelineOnshores.Location = new System.Drawing.Point(8, 4);
            this.grpPipelineOnshores.Name = "grpPipelineOnshores";
            this.grpPipelineOnshores.Size = new System.Drawing.Size(548, 320);
            this.grpPipelineOnshores.TabIndex = 0;
            this.grpPipelineOnshores.TabStop = false;
            // 
            // qvaltxtLength
            // 
            this.qvaltxtLength.Caption = "Length";
            this.qvaltxtLength.Location = new System.Drawing.Point(16, 28);
            this.qvaltxtLength.Margin1 = 100;
            this.qvaltxtLength.Margin2 = 180;
            this.qvaltxtLength.Name = "qvaltxtLength";
            this.qvaltxtLength.QValue = null;
            this.qvaltxtLength.Size = new System.Drawing.Size(216, 20);
            this.qvaltxtLength.TabIndex = 0;
            this.qvaltxtLength.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvaltxtLength_LockStatusChanged);
            // 
            // fpPipelineOnshore
            // 
            this.fpPipelineOnshore.AccessibleDescription = "";
            this.fpPipelineOnshore.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.fpPipelineOnshore.BackColor = System.Drawing.Color.White;
            this.fpPipelineOnshore.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpPipelineOnshore.FocusRenderer = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
            this.fpPipelineOnshore.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.fpPipelineOnshore.HorizontalScrollBar.Name = "";
            this.fpPipelineOnshore.HorizontalScrollBar.Renderer = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            this.fpPipelineOnshore.HorizontalScrollBar.TabIndex = 7;
            this.fpPipelineOnshore.Location = new System.Drawing.Point(8, 68);
            this.fpPipelineOnshore.Name = "fpPipelineOnshore";
            this.fpPipelineOnshore.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpPipelineOnshore.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpPipelineOnshoreDetails});
            this.fpPipelineOnshore.Size = new System.Drawing.Size(532, 242);
            this.fpPipelineOnshore.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.fpPipelineOnshore.TabIndex = 1;
            this.fpPipelineOnshore.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.fpPipelineOnshore.VerticalScrollBar.Name = "";
            this.fpPipelineOnshore.VerticalScrollBar.Renderer = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            this.fpPipelineOnshore.VerticalScrollBar.TabIndex = 8;
            this.fpPipelineOnshore.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpPipelineOnshore_CellClick);
            this.fpPipelineOnshore.EditChange += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpPipelineOnshore_EditChange);
            this.fpPipelineOnshore.ComboCloseUp += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpPipelineOnshore_ComboCloseUp);
            // 
            // fpPipelineOnshoreDetails
            // 
            this.fpPipelineOnshoreDetails.Reset();
            this.fpPipelineOnshoreDetails.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpPipelineOnshoreDetails.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpPipelineOnshoreDetails.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Classic;
            this.fpPipelineOnshoreDetails.AllowNoteEdit = true;
            this.fpPipelineOnshoreDetails.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpPipelineOnshoreDetails.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpPipelineOnshoreDetails.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpPipelineOnshoreDetails.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpPipelineOnshoreDetails.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpPipelineOnshoreDetails.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpPipelineOnshoreDetails.SheetCornerStyle.Parent = "HeaderDefault";
            this.fpPipelineOnshoreDetails.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // cmdAdd
            // 
            this.cmdAdd.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.cmdAdd.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdAdd.Location = new System.Drawing.Point(50, 332);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(75, 23);
            this.cmdAdd.TabIndex = 2;
            this.cmdAdd.Text = "Add";
            this.cmdAdd.Click += new System.EventHandler(this.cmdAdd_Click);
            // 
            // cmdRemove
            // 
            this.cmdRemove.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.cmdRemove.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdRemove.Location = new System.Drawing.Point(130, 332);
            this.cmdRemove.Name = "cmdRemove";
            this.cmdRemove.Size = new System.Drawing.Size(75, 23);
            this.cmdRemove.TabIndex = 3;
            this.cmdRemove.Text = "Remove";
            this.cmdRemove.Click += new System.EventHandler(this.cmdRemove_Click);
            // 
            // cmdOK
            // 
            this.cmdOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdOK.Location = new System.Drawing.Point(480, 332);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 6;
            this.cmdOK.Text = "Close";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdCostSheet
            // 
            this.cmdCostSheet.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.cmdCostSheet.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdCostSheet.Location = new System.Drawing.Point(297, 332);
            this.cmdCostSheet.Name = "cmdCostSheet";
            this.cmdCostSheet.Size = new System.Drawing.Size(75, 23);
            this.cmdCostSheet.TabIndex = 5;
            this.cmdCostSheet.Text = "Cost";
            this.cmdCostSheet.Click += new System.EventHandler(this.cmdCostSheet_Click);
            // 
            // cmdprjnotesEdit
            // 
            this.cmdprjnotesEdit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.cmdprjnotesEdit.Location = new System.Drawing.Point(8, 330);
            this.cmdprjnotesEdit.Name = "cmdprjnotesEdit";
            this.cmdprjnotesEdit.Size = new System.Drawing.Size(26, 26);
            this.cmdprjnotesEdit.TabIndex = 1;
            this.cmdprjnotesEdit.UseVisualStyleBackColor = true;
            // 
            // cmdDecommCost
            // 
            this.cmdDecommCost.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.cmdDecommCost.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdDecommCost.Location = new System.Drawing.Point(211, 332);
            this.cmdDecommCost.Name = "cmdDecommCost";
            this.cmdDecommCost.Size = new System.Drawing.Size(80, 23);
            this.cmdDecommCost.TabIndex = 4;
            this.cmdDecommCost.Text = "Decommission";
            this.cmdDecommCost.Click += new System.EventHandler(this.cmdDecommCost_Click);
            // 
            // frmPipelineOnshore
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(564, 362);
            this.ControlBox = false;
            this.Controls.Add(this.cmdDecommCost);
            this.Controls.Add(this.cmdprjnotesEdit);
            this.Controls.Add(this.cmdCostSheet);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdRemove);
            this.Controls.Add(this.cmdAdd);
            this.Controls.Add(this.grpPipelineOnshores);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(550, 316);
            this.Name = "frmPipelineOnshore";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PipelineOnshore";
            this.grpPipelineOnshores.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpPipelineOnshore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpPipelineOnshoreDetails)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Shared constructor body. InitializeComponent must come first so the controls exist, and
        /// the fields must be set before SetTitle and InitialisePipelineOnshores read them.
        /// AddPipelineOnshore comes last so that the new row is added after the existing pipes.
        /// </summary>
        private void SetupPipelineOnshores(frmSchematic mainForm,
            Domain.Component.QFieldDevComponent startComponent, Domain.Component.QFieldDevComponent endComponent, 
            OnshoreLinkContent pipeList, Domain.Project.QFieldDevProject project, bool addNewPipelineOnshore, bool createWaterPipeFromSource)
        {
            this.InitializeComponent();

            _mainForm = mainForm;
            _start = startComponent;
            _end = endComponent;
            _pipeList = pipeList;

            _domainManager = DomainManager.Instance();
            _project = project;
            // The project returns a name made of the pipe type's name followed by a number. That
            // type name is removed and the rest is parsed; for example, "<name>12" becomes "12"
            // and then 12. Convert.ToInt32 throws FormatException if anything non-numeric is left.
            _nextComponentID = Convert.ToInt32(_project.NextComponentID((Domain.Component.ComponentType.ONSHOREPIPE)).Replace(Domain.Project.QFieldDevProject.ComponentName(Domain.Component.ComponentType.ONSHOREPIPE), ""));
            _StartAlias = _start.Alias;
            _EndAlias = _end.Alias;
            _createWaterPipeFromSource = createWaterPipeFromSource;

            this.SetTitle(_pipeList.Pipeline.Count);

            InitialisePipelineOnshores();

            if (addNewPipelineOnshore)
            {
                AddPipelineOnshore();
            }
        }

        /// <summary>
        /// Fills the grid from _pipeList sorted by alias, and picks or creates the length value
        /// that the text box edits.
        /// </summary>
        private void InitialisePipelineOnshores()
        {
            bool first = true;

            // Standalone Length property (real, medium-length unit category); it is kept only when
            // the link has no pipes, because the loop below replaces it with the first pipe's
            // Length.
            QProperties properties = new QProperties();
            properties.CreateProperty("Length", QValueType.Real, QUnitCategoryID.LengthMedium);

            SetupPipelineOnshoreDetailsGrid();

            qvLength = properties["Length"];

            fpPipelineOnshoreDetails.RowCount = _pipeList.Pipeline.Count;
            int rowCount = 0;

            // The key for each pipe comes from its alias via the PipelinesListOrder helpers.
            // UniqueKey is given the list built so far, because SortedList.Add throws when a key
            // is already present.
            SortedList SortedPipelines = new SortedList();

            foreach (PipelineOnshore thePipe in _pipeList.Pipeline.Components)
            {
                string UniqueKey = thePipe.Alias;
                UniqueKey = PipelinesListOrder.CheckAlphaNumericKey(UniqueKey);
                UniqueKey = PipelinesListOrder.UniqueKey(UniqueKey, SortedPipelines);
                SortedPipelines.Add(UniqueKey, thePipe);
            }

            // Rows are filled in sorted key order, so row indexes need not match the order of
            // _pipeList.Pipeline.Components.
            foreach (PipelineOnshore thePipe in SortedPipelines.Values)
            {
                QProperties Properties = thePipe.Properties;
                if (first)
                {
                    qvLength = Properties["Length"];
                    first = false;
                }

                // Each pipe's end aliases are rewritten to this link's components every time the
                // dialog opens.
                thePipe.ComponentFrom = this._start.Alias;
                thePipe.ComponentTo = this._end.Alias;

                // The row Tag is the only link from a row back to its pipe; removing a row in the
                // grid drops that link.
                fpPipelineOnshoreDetails.Rows[rowCount].Tag = thePipe;
                fpPipelineOnshoreDetails.Cells[(rowCount), (int)PipelineOnshoreCols.PiplineName].Text = thePipe.Alias;
                fpPipelineOnshoreDetails.Cells[(rowCount), (int)PipelineOnshoreCols.FlowType].Text = PipelineSizing.FlowTypeStringEn(thePipe.Flow);
                fpPipelineOnshoreDetails.Rows[rowCount].VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
                fpPipelineOnshoreDetails.Rows[rowCount].BackColor = Color.White;

                // Fills the From/To cells from the pipe's network links, or from its direction
                // when it has none.
                this.PopulatePipeEndsInList(rowCount, thePipe);

                rowCount++;
            }

            // With no pipes, the standalone length starts at the project's PrimaryDistanceToDP,
            // converted to miles.
            if (first)
            {
                qvLength.Parse(_project.FieldDevProfile.Properties["PrimaryDistanceToDP"].ToDouble(QUnitID.Length_Miles), QUnitID.Length_Miles);
            }

            // Only the standalone value gets this validator. A length of 0 or below is critical
            // (exclusive minimum 0); above 1000 miles is a warning (inclusive maximum). For
            // example, 0 is critical, 1000 passes, and 1000.5 gives a warning.
            if (first)
            {
                string minMsg = "Value must be greater than #limit#";
                string maxMsg = "Value should be #limit# or less";
                StaticRangeQValueValidator v = new StaticRangeQValueValidator(QUnitID.Length_Miles);
                v.AddLimit(StaticRangeQValueValidator.LimitType.Minimum, QValueStatusLevel.Critical, StaticRangeQValueValidator.ComparisonType.Exclusive, 0, minMsg);
                v.AddLimit(StaticRangeQValueValidator.LimitType.Maximum, QValueStatusLevel.Warning, StaticRangeQValueValidator.ComparisonType.Inclusive, 1000, maxMsg);
                qvLength.Validator = v;
            }

            // Binds the chosen value to the text box, so edits there change qvLength itself.
            qvaltxtLength.QValue = qvLength;
        }

        /// <summary>
        /// Sets up four columns: a text name column and combo columns for flow type and for the
        /// From and To ends.
        /// </summary>
        private void SetupPipelineOnshoreDetailsGrid()
        {
            FarPoint.Win.Spread.CellType.ComboBoxCellType PipelineOnshorecboFlowType = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
            FarPoint.Win.Spread.CellType.ComboBoxCellType cboComponents = new FarPoint.Win.Spread.CellType.ComboBoxCellType();

            fpPipelineOnshoreDetails.ColumnCount = 4;

            fpPipelineOnshoreDetails.RowHeaderVisible = false;

            fpPipelineOnshoreDetails.Columns[(int)PipelineOnshoreCols.PiplineName].Width = 170;
            fpPipelineOnshoreDetails.Columns[(int)PipelineOnshoreCols.FlowType].Width = 110;
            fpPipelineOnshoreDetails.Columns[(int)PipelineOnshoreCols.FromComponent].Width = 124;
            fpPipelineOnshoreDetails.Columns[(int)PipelineOnshoreCols.ToComponent].Width = 124;

            fpPipelineOnshoreDetails.Columns[(int)PipelineOnshoreCols.PiplineName].Label = "Name";
            fpPipelineOnshoreDetails.Columns[(int)PipelineOnshoreCols.FlowType].Label = "Flow type";
            fpPipelineOnshoreDetails.Columns[(int)PipelineOnshoreCols.FromComponent].Label = "From";
            fpPipelineOnshoreDetails.Columns[(int)PipelineOnshoreCols.ToComponent].Label = "To";

            fpPipelineOnshoreDetails.GrayAreaBackColor = Color.White;
            fpPipelineOnshoreDetails.ColumnHeaderVisible = true;
            fpPipelineOnshoreDetails.RowHeaderVisible = false;
            fpPipelineOnshoreDetails.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat);
            fpPipelineOnshoreDetails.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat);
            fpPipelineOnshoreDetails.OperationMode = FarPoint.Win.Spread.OperationMode.RowMode;

            // A production facility to terminal link, in either direction, gets its own set of
            // flow type choices from UIOnShoreFlowTypes.
            bool isPFToTerminalLink = false;

            //get the options available for the flow type
            if (_start is ProductionFacility && _end is Terminal)
            {
                isPFToTerminalLink = true;
            }
            else if (_end is ProductionFacility && _start is Terminal)
            {
                isPFToTerminalLink = true;
            }

            // The dictionary is asked for once for its size and again to enumerate it. Its values,
            // the display strings, become the combo items in enumeration order, and ComboCloseUp
            // turns the chosen text back into a FlowType.
            string[] items = new string[PipelineSizing.UIOnShoreFlowTypes(isPFToTerminalLink).Count];
            int index = 0;
            foreach (DictionaryEntry de in PipelineSizing.UIOnShoreFlowTypes(isPFToTerminalLink))
            {
                items[index] = de.Value.ToString();
                index = index + 1;
            }

            PipelineOnshorecboFlowType.Items = items;
            // Drop-down height is set to the item count, so every flow type shows at once.
            PipelineOnshorecboFlowType.MaxDrop = items.GetLength(0);

            // From and To can only be one of the two end aliases; ComboCloseUp keeps the two cells
            // opposite.
            cboComponents.Items = new string[] { _StartAlias, _EndAlias };

            fpPipelineOnshoreDetails.Columns[(int)PipelineOnshoreCols.FlowType].CellType = PipelineOnshorecboFlowType;
            // Column range From to To, so both end columns share the same combo type.
            fpPipelineOnshoreDetails.Columns[(int)PipelineOnshoreCols.FromComponent, (int)PipelineOnshoreCols.ToComponent].CellType = cboComponents;

            fpPipelineOnshore.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            fpPipelineOnshore.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;

            fpPipelineOnshoreDetails.Rows[0, fpPipelineOnshoreDetails.RowCount - 1].ForeColor = Color.Blue;
        }

        private void cmdAdd_Click(object sender, System.EventArgs e)
        {
            AddPipelineOnshore();

        }

        /// <summary>
        /// Creates a pipe and a grid row for it but does not add the pipe to the project.
        /// SavePipelineOnshores adds it later because it is not yet in the project. If the row is
        /// removed before saving, the pipe is simply dropped.
        /// </summary>
        private void AddPipelineOnshore()
        {
            string ComponentNameType = Domain.Project.QFieldDevProject.ComponentName(Domain.Component.ComponentType.ONSHOREPIPE);

            string theDefaultName;
            PipelineOnshore thePipe;

            int thePipeCount;

            // Each read of NextComponentID uses up one number; for example, id 12 gives the name
            // type name + "12" and the counter moves on to 13.
            int id = this.NextComponentID;
            theDefaultName = ComponentNameType + id.ToString();
            thePipe = (PipelineOnshore)_domainManager.CreateComponent(Domain.Component.ComponentType.ONSHOREPIPE, theDefaultName, _project, "");
            // "Forward" means From shows the start alias and To shows the end alias, and save
            // links start to pipe to end.
            thePipe.FlowDirection = "Forward";
            thePipe.CalculationOn();

            FarPoint.Win.Spread.SheetView sheetView = fpPipelineOnshoreDetails;
            // Adds one row; its index equals the old row count.
            int rowCount = sheetView.RowCount;
            sheetView.RowCount = rowCount + 1;
            thePipeCount = fpPipelineOnshoreDetails.RowCount - 1;
            

            fpPipelineOnshoreDetails.Rows[thePipeCount].Tag = thePipe;
            
            // Initial flow type by end types: source to sink gets water; production facility to
            // source (either way) gets water injection; any other pair gets water injection only
            // when _createWaterPipeFromSource is set, otherwise it keeps the flow type it was
            // created with.
            if (_start.ComponentType == ComponentType.ONSHORESOURCE && _end.ComponentType == ComponentType.ONSHORESINK)
            {
                thePipe.SetFlowType((int)FlowType.Water);
                fpPipelineOnshoreDetails.Cells[(thePipeCount), (int)PipelineOnshoreCols.FlowType].Text = PipelineSizing.FlowTypeStringEn(thePipe.Flow);
            }
            else if ((_start.ComponentType == ComponentType.ONSHOREPRODFAC 
                && _end.ComponentType == ComponentType.ONSHORESOURCE) 
                || (_start.ComponentType == ComponentType.ONSHORESOURCE 
                && _end.ComponentType == ComponentType.ONSHOREPRODFAC))
            {
                thePipe.SetFlowType((int)FlowType.WaterInjection);
                fpPipelineOnshoreDetails.Cells[(thePipeCount), (int)PipelineOnshoreCols.FlowType].Text = PipelineSizing.FlowTypeStringEn(thePipe.Flow);
                
            } else
            {
                if (!_createWaterPipeFromSource)
                {
                    fpPipelineOnshoreDetails.Cells[(thePipeCount), (int)PipelineOnshoreCols.FlowType].Text = PipelineSizing.FlowTypeStringEn(thePipe.Flow);
                }
                else
                {
                    thePipe.SetFlowType((int)Domain.Component.PipeSize.FlowType.WaterInjection);
                    fpPipelineOnshoreDetails.Cells[(thePipeCount), (int)PipelineOnshoreCols.FlowType].Text = PipelineSizing.FlowTypeStringEn(Domain.Component.PipeSize.FlowType.WaterInjection);
                }
            }

            // The alias is read after any SetFlowType call, as ComboCloseUp also does after
            // changing the flow type.
            fpPipelineOnshoreDetails.Cells[(thePipeCount), (int)PipelineOnshoreCols.PiplineName].Text = thePipe.Alias;
            fpPipelineOnshoreDetails.Rows[thePipeCount].VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpPipelineOnshoreDetails.Rows[thePipeCount].ForeColor = Color.Blue;
            fpPipelineOnshoreDetails.Rows[thePipeCount].BackColor = Color.White;

            this.PopulatePipeEndsInList(thePipeCount, thePipe);

            // The title uses the row count, so it switches to the "Pipeline (onshore)" wording
            // once a row exists.
            SetTitle(fpPipelineOnshoreDetails.RowCount);
        }

        /// <summary>
        /// Removes only the grid row; a pipe already in the project is taken out when the next save
        /// sees that no row holds it. With no active row, the IndexOutOfRangeException is caught
        /// and the same prompt is shown.
        /// </summary>
        private void cmdRemove_Click(object sender, System.EventArgs e)
        {
            if (fpPipelineOnshoreDetails.RowCount > 0)
            {
                try
                {
                    if (fpPipelineOnshoreDetails.ActiveRow.Index >= 0)
                    {
                        fpPipelineOnshoreDetails.ActiveRow.Remove();
                    }
                    else
                    {
                        MessageBox.Show("Select a pipeline to remove", "No selected pipeline", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                catch (System.IndexOutOfRangeException)
                {
                    MessageBox.Show("Select a pipeline to remove", "No selected pipeline", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// cmdOK carries DialogResult.OK, which closes the form; setting None when the save fails
        /// keeps the dialog open so the user can correct the pipelines.
        /// </summary>
        private void cmdOK_Click(object sender, System.EventArgs e)
        {
            if (!this.SavePipelineOnshores())
            {
                this.DialogResult = DialogResult.None;
            }
        }

        private bool IsPipelineInProject(PipelineOnshore pipeline)
        {
            return _project.ComponentExists(pipeline);
        }

        /// <summary>
        /// Takes the selected row's component before saving, and opens the decommissioning sheet
        /// only after a successful save, which also closes the dialog. If the save fails the dialog
        /// stays open and no sheet is shown.
        /// </summary>
        private void cmdDecommCost_Click(object sender, EventArgs e)
        {
            QFieldDevComponent componentToBeDecom;

            if (fpPipelineOnshoreDetails.RowCount > 0)
            {
                try
                {
                    componentToBeDecom = (QFieldDevComponent)fpPipelineOnshoreDetails.ActiveRow.Tag;
                }
                catch (System.IndexOutOfRangeException)
                {
                    MessageBox.Show("Select a pipeline to decommission", "No selected pipeline", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                if (SavePipelineOnshores())
                {
                    _mainForm.ShowCostDecommSheet(componentToBeDecom);

                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    this.DialogResult = DialogResult.None;
                }
            }
            else
            {
                MessageBox.Show("Select a pipeline to view its decommissioning cost", "No selected pipeline", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Linear search by reference over the grid rows; returns true when no row Tag holds this
        /// pipe. It runs once per listed pipe, so the cost is pipes times rows.
        /// </summary>
        private bool HasPipelineOnshoreBeenDeleted(PipelineOnshore PO)
        {
            bool BeenDeleted = true;
            foreach (FarPoint.Win.Spread.Row row in fpPipelineOnshoreDetails.Rows)
            {
                PipelineOnshore POCompare = (PipelineOnshore)row.Tag;
                if (PO == POCompare)
                {
                    BeenDeleted = false;
                    break;
                }
            }

            return BeenDeleted;
        }

        /// <summary>
        /// The first inbound and first outbound links take priority; the direction is used only for
        /// an end that has no link yet. For example, a new "Forward" pipe shows From = start alias
        /// and To = end alias, and a reversed one shows them the other way round.
        /// </summary>
        private void PopulatePipeEndsInList(int PipelineOnshoreCount, PipelineOnshore pipe)
        {
            if (pipe.InboundLinks.Count > 0)
            {
                fpPipelineOnshoreDetails.Cells[(PipelineOnshoreCount), (int)PipelineOnshoreCols.FromComponent].Text = pipe.InboundLinks[0].Alias;
            }
            else
            {
                if (pipe.FlowDirection == "Forward")
                {
                    fpPipelineOnshoreDetails.Cells[(PipelineOnshoreCount), (int)PipelineOnshoreCols.FromComponent].Text = this._StartAlias;
                }
                else
                {
                    fpPipelineOnshoreDetails.Cells[(PipelineOnshoreCount), (int)PipelineOnshoreCols.FromComponent].Text = this._EndAlias;
                }
            }
            if (pipe.OutboundLinks.Count > 0)
            {
                fpPipelineOnshoreDetails.Cells[(PipelineOnshoreCount), (int)PipelineOnshoreCols.ToComponent].Text = pipe.OutboundLinks[0].Alias;
            }
            else
            {
                if (pipe.FlowDirection == "Forward")
                {
                    fpPipelineOnshoreDetails.Cells[(PipelineOnshoreCount), (int)PipelineOnshoreCols.ToComponent].Text = this._EndAlias;
                }
                else
                {
                    fpPipelineOnshoreDetails.Cells[(PipelineOnshoreCount), (int)PipelineOnshoreCols.ToComponent].Text = this._StartAlias;
                }
            }
        }

        /// <summary>
        /// Works in order: removes deleted pipes, adds and links new ones, rebuilds the link's list
        /// from the grid, and gives every pipe the same length and lock state. Returns false when a
        /// new pipe could not be linked or applying changes to the ends hit an invalid network.
        /// </summary>
        private bool SavePipelineOnshores()
        {
            bool status = true;
            bool circular = false;
            double theLength = 0.0;

            QUnitID mileUnitId = QUnitID.Length_Miles;

            bool lengthNotLocked = false;
            bool initialCheckOnLengthCompleted = true;

            // The wait cursor is reset to the default on both the failure path and the normal path
            // below.
            Cursor.Current = Cursors.WaitCursor;

            //
            // Remove all the links and components that are not needed
            //
            foreach (PipelineOnshore pipe in _pipeList.Pipeline.Components)
            {
                if (this.HasPipelineOnshoreBeenDeleted(pipe) && this.IsPipelineInProject(pipe))
                {
                    this.RemovePipelineFromProject(pipe);
                }
            }

            //
            // Add any new components and build network links
            //
            foreach (FarPoint.Win.Spread.Row row in fpPipelineOnshoreDetails.Rows)
            {
                PipelineOnshore pipeline = (PipelineOnshore)row.Tag;
                DevExpress.XtraTreeList.Nodes.TreeListNode treeNode;

                // Only pipes not yet in the project get links. Existing ones just have their tree
                // entry updated, since their alias may have been edited in the grid.
                if (!this.IsPipelineInProject(pipeline))
                {
                    // Add the link between components
                    treeNode = AddPipelineToProject(pipeline);

                    try
                    {
                        // Link direction follows FlowDirection. The component upstream of the pipe
                        // then has ApplyChanges called on it.
                        if (pipeline.FlowDirection == "Forward")
                        {
                            if (_project.CreateLink(_start, pipeline) == false)
                            {
                                throw new System.ApplicationException("Cannot create link from " + _start.Alias + " to " + pipeline.Alias);
                            }
                            if (_project.CreateLink(pipeline, _end) == false)
                            {
                                throw new System.ApplicationException("Cannot create link from " + pipeline.Alias + " to " + _end.Alias);
                            }
                            _start.ApplyChanges();
                        }
                        else
                        {
                            if (_project.CreateLink(_end, pipeline) == false)
                            {
                                throw new System.ApplicationException("Cannot create link from " + _end.Alias + " to " + pipeline.Alias);
                            }
                            if (_project.CreateLink(pipeline, _start) == false)
                            {
                                throw new System.ApplicationException("Cannot create link from " + pipeline.Alias + " to " + _start.Alias);
                            }
                            _end.ApplyChanges();
                        }

                        // A new pipe's DefaultLength is the text box value in miles when it is
                        // first saved; LockStatusChanged later restores the length from this
                        // property.
                        theLength = qvaltxtLength.QValue.ToDouble(mileUnitId);
                        pipeline.Properties["DefaultLength"].Parse(theLength, mileUnitId);

                        treeNode.Expanded = true;
                    }
                    catch (Core.Exceptions.QInvalidNetworkException e)
                    {
                        MessageBox.Show("Cannot add pipeline '" + pipeline.Alias + "' as the network would have circular dependencies. [" + e.Message + "]");
                        
                        this.RemovePipelineFromProject(pipeline);
                        circular = true;
                    }
                    catch (System.ApplicationException e)
                    {
                        // A pipeline whose links cannot be created is taken out of the project
                        // again. Its grid row stays, and the save reports failure.
                        MessageBox.Show("Cannot add pipeline '" + pipeline.Alias + "'. [" + e.Message + "]");

                        this.RemovePipelineFromProject(pipeline);
                        circular = true;
                    }
                }
                else
                {
                    _mainForm.UpdateComponentNameInTreeList(pipeline);
                }
            }

            fpPipelineOnshore.Refresh();

            //
            // Save the new pipeline list
            //
            _pipeList.Pipeline.Clear();
            // The list is rebuilt in grid row order and includes pipes whose linking just failed
            // and which were removed from the project.
            foreach (FarPoint.Win.Spread.Row row in fpPipelineOnshoreDetails.Rows)
            {
                PipelineOnshore pipeline = (PipelineOnshore)row.Tag;
                _pipeList.Pipeline.Add(pipeline);
            }

            // Uses qvLength's own unit, so no conversion takes place. A negative value is reset to
            // 0 (for example, -3 becomes 0); the lock is lifted around Parse and restored
            // afterwards, the same pattern used for each pipe below.
            mileUnitId = qvLength.QUnit.ID;
            theLength = qvLength.ToDouble(mileUnitId);

            if (theLength < 0)
            {
                bool lockStatus = qvLength.IsLocked;
                qvLength.IsLocked = false;
                qvLength.Parse(0, mileUnitId);
                theLength = qvLength.ToDouble(mileUnitId);
                qvLength.IsLocked = lockStatus;
                qvaltxtLength.RefreshControl();
            }

            //
            // Also update the lock status and properties
            //
            foreach (FarPoint.Win.Spread.Row row in fpPipelineOnshoreDetails.Rows)
            {
                PipelineOnshore pipeline = (PipelineOnshore)row.Tag;

                // Value, unit and lock state are read once, on the first row, and then applied to
                // every pipe. lengthNotLocked receives qvLength.IsLocked, so each pipe ends with
                // the same lock state as the text box value.
                if (initialCheckOnLengthCompleted)
                {
                    mileUnitId = qvLength.QUnit.ID;
                    theLength = qvLength.ToDouble(mileUnitId);
                    lengthNotLocked = qvLength.IsLocked;
                    initialCheckOnLengthCompleted = false;
                }

                // The pipe's Length is unlocked before Parse and then given the shared lock state.
                pipeline.Properties["Length"].IsLocked = false;
                pipeline.Properties["Length"].Parse(theLength, mileUnitId);
                pipeline.Properties["Length"].IsLocked = lengthNotLocked;
            }

            // Applying changes to both ends can throw an invalid network exception after all the
            // edits above; that marks the save as failed without undoing them.
            try
            {
                _start.ApplyChanges();
                _end.ApplyChanges();
            }
            catch (Core.Exceptions.QInvalidNetworkException)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show("Changes made to the pipeline configuration in this link cause a circular dependency in the network.");

                circular = true;
            }

            Cursor.Current = Cursors.Default;

            if (circular)
            {
                status = false;
            }

            return status;
        }

        /// <summary>
        /// Returns the new tree node so the save can expand it once the links are created.
        /// </summary>
        private DevExpress.XtraTreeList.Nodes.TreeListNode AddPipelineToProject(PipelineOnshore pipe)
        {
            _project.AddComponent(pipe);
            return _mainForm.AddToTreeList(pipe);
        }

        private void RemovePipelineFromProject(PipelineOnshore pipe)
        {
            _project.RemoveComponent(pipe);
            _mainForm.RemoveFromTreeList(pipe);
        }

        /// <summary>
        /// Names the window by whether the link holds any pipes; the group box caption is always
        /// the same.
        /// </summary>
        private void SetTitle(int PipelineOnshores)
        {
            if (PipelineOnshores > 0)
            {
                this.Text = "Pipeline (onshore) linking " + this._StartAlias + " and " + this._EndAlias;
            }
            else
            {
                this.Text = "Link between " + this._StartAlias + " and " + this._EndAlias;
            }

            grpPipelineOnshores.Text = "Onshore pipelines";
        }

        /// <summary>
        /// Post-increment: returns the current number and then advances, so every read uses up a
        /// number.
        /// </summary>
        private int NextComponentID
        {
            get { return _nextComponentID++; }
        }

        /// <summary>
        /// Same flow as Decommission: the selected pipe is captured, the save runs, and the cost
        /// sheet opens and the dialog closes only if the save succeeds.
        /// </summary>
        private void cmdCostSheet_Click(object sender, EventArgs e)
        {
            QFieldDevComponent componentToBeCosted;

            if (fpPipelineOnshoreDetails.RowCount > 0)
            {
                try
                {
                    componentToBeCosted = (QFieldDevComponent)fpPipelineOnshoreDetails.ActiveRow.Tag;
                }
                catch (System.IndexOutOfRangeException)
                {
                    MessageBox.Show("Select a pipeline to cost", "No selected pipeline", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                if (SavePipelineOnshores())
                {
                    _mainForm.ShowCostSheet(componentToBeCosted);

                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    this.DialogResult = DialogResult.None;
                }
            }
            else
            {
                MessageBox.Show("Select a pipeline to cost", "No selected pipeline", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void fpPipelineOnshore_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            if (fpPipelineOnshoreDetails.Rows.Count > 0)
            {
                if (e.Column >= (int)PipelineOnshoreCols.FlowType)
                {
                    FarPoint.Win.Spread.Cell cell = fpPipelineOnshoreDetails.Cells[e.Row, e.Column];
                }
            }
        }

        /// <summary>
        /// Only name edits are handled here, and each change is written straight to the pipe's
        /// Alias; flow type and ends are applied in ComboCloseUp.
        /// </summary>
        private void fpPipelineOnshore_EditChange(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            PipelineOnshore thePipe = (PipelineOnshore)(fpPipelineOnshoreDetails.Rows[e.Row].Tag);
            switch (e.Column)
            {
                case (int)PipelineOnshoreCols.PiplineName:
                    thePipe.Alias = fpPipelineOnshoreDetails.Cells[e.Row, (int)PipelineOnshoreCols.PiplineName].Text;
                    break;
            }
        }

        /// <summary>
        /// When the length is unlocked it is reset to a default in miles: the first row's
        /// DefaultLength, set when that pipe was first saved, or the project's PrimaryDistanceToDP
        /// when the grid is empty. Locking leaves the value unchanged.
        /// </summary>
        private void qvaltxtLength_LockStatusChanged(object sender, EventArgs e)
        {
            QValue length = (sender as QValueControls.QValueControl).QValue;

            // If length was just unlocked the default value must be displayed.
            if (!length.IsLocked)
            {
                if (fpPipelineOnshoreDetails.Rows.Count > 0)
                {
                    QProperties properties = ((Domain.Component.PipelineOnshore)this.fpPipelineOnshoreDetails.Rows[0].Tag).Properties;
                    length.Parse(properties["DefaultLength"].ToDouble(QUnitID.Length_Miles), QUnitID.Length_Miles);
                }
                else
                {
                    length.Parse(_project.FieldDevProfile.Properties["PrimaryDistanceToDP"].ToDouble(QUnitID.Length_Miles), QUnitID.Length_Miles);
                }

                this.qvaltxtLength.RefreshControl();
            }
        }

        /// <summary>
        /// Applies combo choices to the pipe in the edited row.
        /// </summary>
        private void fpPipelineOnshore_ComboCloseUp(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            PipelineOnshore thePipe = (PipelineOnshore)(fpPipelineOnshoreDetails.Rows[e.Row].Tag);
            switch (e.Column)
            {
                case (int)PipelineOnshoreCols.FlowType:
                    // The chosen display text is mapped back to a FlowType; the name cell is then
                    // refreshed from the pipe's alias after the flow type is set.
                    Domain.Component.PipeSize.FlowType FlowTypeToSelect = PipelineSizing.FlowTypeID(fpPipelineOnshoreDetails.Cells[e.Row, (int)PipelineOnshoreCols.FlowType].Text);

                    thePipe.SetFlowType((int)FlowTypeToSelect);
                    fpPipelineOnshoreDetails.Cells[e.Row, (int)PipelineOnshoreCols.PiplineName].Text = thePipe.Alias;

                    break;
                // Keeps From and To opposite. For example, with From = start and To = end,
                // choosing end for From sets To to start and reverses the pipe. Picking the value
                // already shown changes nothing, because the other cell already differs.
                case (int)PipelineOnshoreCols.FromComponent:
                    if (fpPipelineOnshoreDetails.Cells[e.Row, (int)PipelineOnshoreCols.FromComponent].Text == _StartAlias)
                    {
                        if (fpPipelineOnshoreDetails.Cells[e.Row, (int)PipelineOnshoreCols.ToComponent].Text != _EndAlias)
                        {
                            fpPipelineOnshoreDetails.Cells[e.Row, (int)PipelineOnshoreCols.ToComponent].Text = _EndAlias;
                            thePipe.ReverseFlowDirection();
                            
                        }
                    }
                    else
                    {
                        if (fpPipelineOnshoreDetails.Cells[e.Row, (int)PipelineOnshoreCols.ToComponent].Text != _StartAlias)
                        {
                            fpPipelineOnshoreDetails.Cells[e.Row, (int)PipelineOnshoreCols.ToComponent].Text = _StartAlias;
                            thePipe.ReverseFlowDirection();
                        }
                    }
                    break;
                // Mirror of the From case: the From cell is set opposite to the chosen To, and the
                // direction is reversed only when From has to change.
                case (int)PipelineOnshoreCols.ToComponent:
                    if (fpPipelineOnshoreDetails.Cells[e.Row, (int)PipelineOnshoreCols.ToComponent].Text == _StartAlias)
                    {
                        if (fpPipelineOnshoreDetails.Cells[e.Row, (int)PipelineOnshoreCols.FromComponent].Text != _EndAlias)
                        {
                            fpPipelineOnshoreDetails.Cells[e.Row, (int)PipelineOnshoreCols.FromComponent].Text = _EndAlias;
                            thePipe.ReverseFlowDirection();
                        }
                    }
                    else
                    {
                        if (fpPipelineOnshoreDetails.Cells[e.Row, (int)PipelineOnshoreCols.FromComponent].Text != _StartAlias)
                        {
                            fpPipelineOnshoreDetails.Cells[e.Row, (int)PipelineOnshoreCols.FromComponent].Text = _StartAlias;
                            thePipe.ReverseFlowDirection();
                        }
                    }
                    break;
            }

            fpPipelineOnshoreDetails.SetActiveCell(e.Row, (int)PipelineOnshoreCols.PiplineName);
            fpPipelineOnshoreDetails.SetActiveCell(e.Row, e.Column);
            fpPipelineOnshore.Refresh();
        }
    }
}
