namespace RalnoTo.Questor.Presentation.CustomControl
{
    internal partial class frmDrillingOnshoreCurves
    {
        private System.ComponentModel.IContainer components;
        private FarPoint.Win.Spread.FpSpread fpCurve;
        private FarPoint.Win.Spread.SheetView fpCurve_Sheet1;
        private System.Windows.Forms.ContextMenuStrip ctxmnuLock;
        private System.Windows.Forms.ToolStripMenuItem ctxmnuLockLocked;
        private System.Windows.Forms.ContextMenuStrip ctxmnuChart;
        private System.Windows.Forms.ImageList imgDR;
        private System.Windows.Forms.GroupBox grpDataNavigator;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelDataNavigator;
        private System.Windows.Forms.Panel pnlStage;
        private System.Windows.Forms.Label lblStage;
        private System.Windows.Forms.ComboBox cboStage;
        private System.Windows.Forms.Panel pnlRigType;
        private System.Windows.Forms.Label lblRig;
        private System.Windows.Forms.ComboBox cboRig;
        private System.Windows.Forms.Panel pnlProfile;
        private System.Windows.Forms.ComboBox cboProfile;
        private System.Windows.Forms.Label lblProfile;
        private System.Windows.Forms.GroupBox gbValues;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtFactor;
        private SoftwareFX.ChartFX.Chart chartDrillCurve;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtNptFactor;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FarPoint.Win.Spread.DefaultFocusIndicatorRenderer focusIndicatorRenderer = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer horizontalScrollBarRenderer = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer verticalScrollBarRenderer = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDrillingOnshoreCurves));
            this.ctxmnuChart = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.fpCurve = new FarPoint.Win.Spread.FpSpread();
            this.fpCurve_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.ctxmnuLock = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctxmnuLockLocked = new System.Windows.Forms.ToolStripMenuItem();
            this.imgDR = new System.Windows.Forms.ImageList(this.components);
            this.grpDataNavigator = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelDataNavigator = new System.Windows.Forms.TableLayoutPanel();
            this.pnlStage = new System.Windows.Forms.Panel();
            this.lblStage = new System.Windows.Forms.Label();
            this.cboStage = new System.Windows.Forms.ComboBox();
            this.pnlRigType = new System.Windows.Forms.Panel();
            this.lblRig = new System.Windows.Forms.Label();
            this.cboRig = new System.Windows.Forms.ComboBox();
            this.pnlProfile = new System.Windows.Forms.Panel();
            this.cboProfile = new System.Windows.Forms.ComboBox();
            this.lblProfile = new System.Windows.Forms.Label();
            this.gbValues = new System.Windows.Forms.GroupBox();
            this.qvaltxtNptFactor = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtFactor = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.chartDrillCurve = new SoftwareFX.ChartFX.Chart();
            this.pnlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpCurve)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpCurve_Sheet1)).BeginInit();
            this.ctxmnuLock.SuspendLayout();
            this.grpDataNavigator.SuspendLayout();
            this.tableLayoutPanelDataNavigator.SuspendLayout();
            this.pnlStage.SuspendLayout();
            this.pnlRigType.SuspendLayout();
            this.pnlProfile.SuspendLayout();
            this.gbValues.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new System.Drawing.Point(0, 652);
            this.pnlButtons.Size = new System.Drawing.Size(1066, 38);
            this.pnlButtons.TabIndex = 2;
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(1494, 8);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(1573, 8);
            // 
            // ctxmnuChart
            // 
            this.ctxmnuChart.Name = "ctxmnuLock";
            this.ctxmnuChart.Size = new System.Drawing.Size(61, 4);
            // 
            // fpCurve
            // 
            this.fpCurve.AccessibleDescription = "";
            this.fpCurve.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fpCurve.AutoClipboard = false;
            this.fpCurve.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fpCurve.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpCurve.EditModePermanent = true;
            this.fpCurve.EditModeReplace = true;
            this.fpCurve.FocusRenderer = focusIndicatorRenderer;
            this.fpCurve.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.fpCurve.HorizontalScrollBar.Name = "";
            this.fpCurve.HorizontalScrollBar.Renderer = horizontalScrollBarRenderer;
            this.fpCurve.HorizontalScrollBar.TabIndex = 0;
            this.fpCurve.Location = new System.Drawing.Point(8, 498);
            this.fpCurve.MoveActiveOnFocus = false;
            this.fpCurve.Name = "fpCurve";
            this.fpCurve.ScrollBarTrackPolicy = FarPoint.Win.Spread.ScrollBarTrackPolicy.Both;
            this.fpCurve.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Cells;
            this.fpCurve.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpCurve_Sheet1});
            this.fpCurve.Size = new System.Drawing.Size(1015, 58);
            this.fpCurve.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.fpCurve.TabIndex = 2;
            this.fpCurve.TabStripPolicy = FarPoint.Win.Spread.TabStripPolicy.Always;
            this.fpCurve.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.fpCurve.VerticalScrollBar.Name = "";
            this.fpCurve.VerticalScrollBar.Renderer = verticalScrollBarRenderer;
            this.fpCurve.VerticalScrollBar.TabIndex = 8;
            this.fpCurve.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpCurve.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpCurve_Change);
            this.fpCurve.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpCurve_CellClick);
            this.fpCurve.SetViewportTopRow(0, 0, 1);
            this.fpCurve.SetActiveViewport(0, -1, -1);
            // 
            // fpCurve_Sheet1
            // 
            this.fpCurve_Sheet1.Reset();
            this.fpCurve_Sheet1.SheetName = "Sheet1";
            this.fpCurve_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpCurve_Sheet1.ColumnCount = 0;
            this.fpCurve_Sheet1.ColumnHeader.RowCount = 0;
            this.fpCurve_Sheet1.RowCount = 2;
            this.fpCurve_Sheet1.ActiveColumnIndex = -1;
            this.fpCurve_Sheet1.ActiveRowIndex = -1;
            this.fpCurve_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Classic;
            this.fpCurve_Sheet1.ColumnFooter.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpCurve_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpCurve_Sheet1.ColumnFooter.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpCurve_Sheet1.ColumnFooter.DefaultStyle.Parent = "HeaderDefault";
            this.fpCurve_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpCurve_Sheet1.ColumnFooter.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpCurve_Sheet1.ColumnFooter.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpCurve_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpCurve_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpCurve_Sheet1.ColumnFooterSheetCornerStyle.Parent = "HeaderDefault";
            this.fpCurve_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpCurve_Sheet1.ColumnFooterSheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpCurve_Sheet1.ColumnHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Numbers;
            this.fpCurve_Sheet1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpCurve_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpCurve_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpCurve_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpCurve_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpCurve_Sheet1.ColumnHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpCurve_Sheet1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpCurve_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpCurve_Sheet1.FilterBar.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpCurve_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
            this.fpCurve_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpCurve_Sheet1.FilterBar.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpCurve_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpCurve_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpCurve_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
            this.fpCurve_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpCurve_Sheet1.FilterBarHeaderStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpCurve_Sheet1.FrozenRowCount = 1;
            this.fpCurve_Sheet1.RowHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.fpCurve_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpCurve_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpCurve_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpCurve_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpCurve_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpCurve_Sheet1.RowHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpCurve_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpCurve_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpCurve_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpCurve_Sheet1.SheetCornerStyle.Parent = "HeaderDefault";
            this.fpCurve_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpCurve_Sheet1.SheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpCurve_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // ctxmnuLock
            // 
            this.ctxmnuLock.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctxmnuLockLocked});
            this.ctxmnuLock.Name = "ctxmnuLock";
            this.ctxmnuLock.Size = new System.Drawing.Size(113, 26);
            // 
            // ctxmnuLockLocked
            // 
            this.ctxmnuLockLocked.Name = "ctxmnuLockLocked";
            this.ctxmnuLockLocked.Size = new System.Drawing.Size(112, 22);
            this.ctxmnuLockLocked.Text = "Locked";
            this.ctxmnuLockLocked.Click += new System.EventHandler(this.ctxmnuLockLocked_Click);
            // 
            // imgDR
            // 
            this.imgDR.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgDR.ImageStream")));
            this.imgDR.TransparentColor = System.Drawing.Color.Transparent;
            this.imgDR.Images.SetKeyName(0, "Locked.ico");
            // 
            // grpDataNavigator
            // 
            this.grpDataNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpDataNavigator.Controls.Add(this.tableLayoutPanelDataNavigator);
            this.grpDataNavigator.Location = new System.Drawing.Point(16, 8);
            this.grpDataNavigator.Name = "grpDataNavigator";
            this.grpDataNavigator.Size = new System.Drawing.Size(1036, 56);
            this.grpDataNavigator.TabIndex = 0;
            this.grpDataNavigator.TabStop = false;
            this.grpDataNavigator.Text = "Choose data to edit";
            // 
            // tableLayoutPanelDataNavigator
            // 
            this.tableLayoutPanelDataNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelDataNavigator.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelDataNavigator.ColumnCount = 3;
            this.tableLayoutPanelDataNavigator.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 49.24812F));
            this.tableLayoutPanelDataNavigator.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.75188F));
            this.tableLayoutPanelDataNavigator.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 267F));
            this.tableLayoutPanelDataNavigator.Controls.Add(this.pnlStage, 2, 0);
            this.tableLayoutPanelDataNavigator.Controls.Add(this.pnlRigType, 0, 0);
            this.tableLayoutPanelDataNavigator.Controls.Add(this.pnlProfile, 1, 0);
            this.tableLayoutPanelDataNavigator.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tableLayoutPanelDataNavigator.Location = new System.Drawing.Point(59, 19);
            this.tableLayoutPanelDataNavigator.Name = "tableLayoutPanelDataNavigator";
            this.tableLayoutPanelDataNavigator.RowCount = 1;
            this.tableLayoutPanelDataNavigator.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelDataNavigator.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelDataNavigator.Size = new System.Drawing.Size(920, 32);
            this.tableLayoutPanelDataNavigator.TabIndex = 0;
            // 
            // pnlStage
            // 
            this.pnlStage.Controls.Add(this.lblStage);
            this.pnlStage.Controls.Add(this.cboStage);
            this.pnlStage.Location = new System.Drawing.Point(658, 3);
            this.pnlStage.Name = "pnlStage";
            this.pnlStage.Size = new System.Drawing.Size(250, 26);
            this.pnlStage.TabIndex = 2;
            // 
            // lblStage
            // 
            this.lblStage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblStage.AutoSize = true;
            this.lblStage.Location = new System.Drawing.Point(24, 8);
            this.lblStage.Name = "lblStage";
            this.lblStage.Size = new System.Drawing.Size(35, 13);
            this.lblStage.TabIndex = 0;
            this.lblStage.Text = "Stage";
            // 
            // cboStage
            // 
            this.cboStage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cboStage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStage.FormattingEnabled = true;
            this.cboStage.Items.AddRange(new object[] {
            "Completion",
            "Drilling",
            "Exploration / appraisal",
            "Learning"});
            this.cboStage.Location = new System.Drawing.Point(64, 4);
            this.cboStage.Name = "cboStage";
            this.cboStage.Size = new System.Drawing.Size(132, 21);
            this.cboStage.TabIndex = 1;
            this.cboStage.SelectedIndexChanged += new System.EventHandler(this.cboStage_SelectedIndexChanged);
            // 
            // pnlRigType
            // 
            this.pnlRigType.Controls.Add(this.lblRig);
            this.pnlRigType.Controls.Add(this.cboRig);
            this.pnlRigType.Location = new System.Drawing.Point(3, 3);
            this.pnlRigType.Name = "pnlRigType";
            this.pnlRigType.Size = new System.Drawing.Size(250, 26);
            this.pnlRigType.TabIndex = 0;
            // 
            // lblRig
            // 
            this.lblRig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblRig.AutoSize = true;
            this.lblRig.Location = new System.Drawing.Point(16, 8);
            this.lblRig.Name = "lblRig";
            this.lblRig.Size = new System.Drawing.Size(50, 13);
            this.lblRig.TabIndex = 0;
            this.lblRig.Text = "Rig class";
            // 
            // cboRig
            // 
            this.cboRig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cboRig.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRig.FormattingEnabled = true;
            this.cboRig.Items.AddRange(new object[] {
            "A-class",
            "B-class",
            "C-class",
            "D-class",
            "E-class"});
            this.cboRig.Location = new System.Drawing.Point(74, 4);
            this.cboRig.Name = "cboRig";
            this.cboRig.Size = new System.Drawing.Size(132, 21);
            this.cboRig.TabIndex = 1;
            this.cboRig.SelectedIndexChanged += new System.EventHandler(this.cboRig_SelectedIndexChanged);
            // 
            // pnlProfile
            // 
            this.pnlProfile.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlProfile.Controls.Add(this.cboProfile);
            this.pnlProfile.Controls.Add(this.lblProfile);
            this.pnlProfile.Location = new System.Drawing.Point(326, 3);
            this.pnlProfile.Name = "pnlProfile";
            this.pnlProfile.Size = new System.Drawing.Size(250, 26);
            this.pnlProfile.TabIndex = 1;
            // 
            // cboProfile
            // 
            this.cboProfile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cboProfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProfile.FormattingEnabled = true;
            this.cboProfile.Items.AddRange(new object[] {
            "Deviated",
            "Horizontal",
            "Vertical"});
            this.cboProfile.Location = new System.Drawing.Point(64, 4);
            this.cboProfile.Name = "cboProfile";
            this.cboProfile.Size = new System.Drawing.Size(132, 21);
            this.cboProfile.TabIndex = 1;
            this.cboProfile.SelectedIndexChanged += new System.EventHandler(this.cboProfile_SelectedIndexChanged);
            // 
            // lblProfile
            // 
            this.lblProfile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblProfile.AutoSize = true;
            this.lblProfile.Location = new System.Drawing.Point(4, 8);
            this.lblProfile.Name = "lblProfile";
            this.lblProfile.Size = new System.Drawing.Size(36, 13);
            this.lblProfile.TabIndex = 0;
            this.lblProfile.Text = "Geometry";
            // 
            // gbValues
            // 
            this.gbValues.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbValues.Controls.Add(this.qvaltxtNptFactor);
            this.gbValues.Controls.Add(this.fpCurve);
            this.gbValues.Controls.Add(this.qvaltxtFactor);
            this.gbValues.Controls.Add(this.chartDrillCurve);
            this.gbValues.Location = new System.Drawing.Point(16, 66);
            this.gbValues.Name = "gbValues";
            this.gbValues.Size = new System.Drawing.Size(1036, 574);
            this.gbValues.TabIndex = 1;
            this.gbValues.TabStop = false;
            // 
            // qvaltxtNptFactor
            // 
            this.qvaltxtNptFactor.BackColor = System.Drawing.SystemColors.Control;
            this.qvaltxtNptFactor.Caption = "Non productive time factor";
            this.qvaltxtNptFactor.Location = new System.Drawing.Point(261, 20);
            this.qvaltxtNptFactor.Margin1 = 140;
            this.qvaltxtNptFactor.Margin2 = 200;
            this.qvaltxtNptFactor.Name = "qvaltxtNptFactor";
            this.qvaltxtNptFactor.Size = new System.Drawing.Size(212, 22);
            this.qvaltxtNptFactor.TabIndex = 1;
            this.qvaltxtNptFactor.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvaltxtFactor_ValueChanged);
            this.qvaltxtNptFactor.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvaltxtFactor_LockStatusChanged);
            // 
            // qvaltxtFactor
            // 
            this.qvaltxtFactor.BackColor = System.Drawing.SystemColors.Control;
            this.qvaltxtFactor.Caption = "Adjustment factor";
            this.qvaltxtFactor.Location = new System.Drawing.Point(10, 20);
            this.qvaltxtFactor.Margin1 = 100;
            this.qvaltxtFactor.Margin2 = 160;
            this.qvaltxtFactor.Name = "qvaltxtFactor";
            this.qvaltxtFactor.Size = new System.Drawing.Size(172, 22);
            this.qvaltxtFactor.TabIndex = 0;
            this.qvaltxtFactor.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvaltxtFactor_ValueChanged);
            this.qvaltxtFactor.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvaltxtFactor_LockStatusChanged);
            // 
            // chartDrillCurve
            // 
            this.chartDrillCurve.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chartDrillCurve.AxisX.Title.Text = "Days";
            this.chartDrillCurve.ContextMenus = false;
            this.chartDrillCurve.ContextMenuStrip = this.ctxmnuChart;
            this.chartDrillCurve.DataEditor = true;
            this.chartDrillCurve.Gallery = SoftwareFX.ChartFX.Gallery.Lines;
            this.chartDrillCurve.LineWidth = 3;
            this.chartDrillCurve.Location = new System.Drawing.Point(6, 48);
            this.chartDrillCurve.MarkerShape = SoftwareFX.ChartFX.MarkerShape.Diamond;
            this.chartDrillCurve.Name = "chartDrillCurve";
            this.chartDrillCurve.NSeries = 1;
            this.chartDrillCurve.Size = new System.Drawing.Size(1020, 490);
            this.chartDrillCurve.TabIndex = 1;
            // 
            // frmDrillingOnshoreCurves
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1066, 690);
            this.ControlBox = false;
            this.Controls.Add(this.gbValues);
            this.Controls.Add(this.grpDataNavigator);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(840, 400);
            this.Name = "frmDrillingOnshoreCurves";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Drilling curves";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmDrillingOnshoreCurves_FormClosed);
            this.Load += new System.EventHandler(this.frmDrillingOnshoreCurves_Load);
            this.Controls.SetChildIndex(this.pnlButtons, 0);
            this.Controls.SetChildIndex(this.grpDataNavigator, 0);
            this.Controls.SetChildIndex(this.gbValues, 0);
            this.pnlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpCurve)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpCurve_Sheet1)).EndInit();
            this.ctxmnuLock.ResumeLayout(false);
            this.grpDataNavigator.ResumeLayout(false);
            this.tableLayoutPanelDataNavigator.ResumeLayout(false);
            this.pnlStage.ResumeLayout(false);
            this.pnlStage.PerformLayout();
            this.pnlRigType.ResumeLayout(false);
            this.pnlRigType.PerformLayout();
            this.pnlProfile.ResumeLayout(false);
            this.pnlProfile.PerformLayout();
            this.gbValues.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
