namespace RalnoTo.Questor.Presentation
{
	partial class frmSubseaFlowlineTerminations
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.xtlFlowlineTerminations = new DevExpress.XtraTreeList.TreeList();
			this.lchName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.lchLink = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.lchFluidType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.lchNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.lchTermType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.lchSubType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.lchMaterial = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.lchLength = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.lchDiameter = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.cmdSelectNone = new System.Windows.Forms.Button();
			this.cmdSelectAll = new System.Windows.Forms.Button();
			this.grpSize = new System.Windows.Forms.GroupBox();
			this.mqvaltxtCladdingThickness = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox();
			this.mqvaltxtCorrosionAllowance = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox();
			this.mqvaltxtWallThickness = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox();
			this.mqvalcboDiameter = new RalnoTo.Questor.Presentation.QValueControls.DiameterMultiQValueComboBox();
			this.lblViewingDetails = new System.Windows.Forms.Label();
			this.grpDetails = new System.Windows.Forms.GroupBox();
			this.mqvaltxtLength = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox();
			this.mqvalcboMaterial = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueComboBox();
			this.mqvalcboSubType = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueComboBox();
			this.mqvalcboTermType = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueComboBox();
			this.mqvalcntMain.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.xtlFlowlineTerminations)).BeginInit();
			this.grpSize.SuspendLayout();
			this.grpDetails.SuspendLayout();
			this.SuspendLayout();
			// 
			// mqvalcntMain
			// 
			this.mqvalcntMain.Controls.Add(this.grpSize);
			this.mqvalcntMain.Controls.Add(this.lblViewingDetails);
			this.mqvalcntMain.Controls.Add(this.cmdSelectAll);
			this.mqvalcntMain.Controls.Add(this.xtlFlowlineTerminations);
			this.mqvalcntMain.Controls.Add(this.cmdSelectNone);
			this.mqvalcntMain.Controls.Add(this.grpDetails);
			this.mqvalcntMain.QValueList = new RalnoTo.Questor.Core.QValue[0];
			this.mqvalcntMain.Size = new System.Drawing.Size(890, 462);
			this.mqvalcntMain.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.mqvalcntMain_ValueChanged);
			this.mqvalcntMain.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.mqvalcntMain_LockStatusChanged);
			// 
			// pnlButtons
			// 
			this.pnlButtons.Location = new System.Drawing.Point(0, 462);
			this.pnlButtons.Size = new System.Drawing.Size(890, 38);
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(10298, 8);
			// 
			// cmdCancel
			// 
			this.cmdCancel.Location = new System.Drawing.Point(10377, 8);
			// 
			// xtlFlowlineTerminations
			// 
			this.xtlFlowlineTerminations.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.xtlFlowlineTerminations.Appearance.Empty.BackColor = System.Drawing.Color.White;
			this.xtlFlowlineTerminations.Appearance.Empty.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.xtlFlowlineTerminations.Appearance.Empty.Options.UseBackColor = true;
			this.xtlFlowlineTerminations.Appearance.Empty.Options.UseForeColor = true;
			this.xtlFlowlineTerminations.Appearance.EvenRow.BackColor = System.Drawing.Color.Lavender;
			this.xtlFlowlineTerminations.Appearance.EvenRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.xtlFlowlineTerminations.Appearance.EvenRow.Options.UseBackColor = true;
			this.xtlFlowlineTerminations.Appearance.EvenRow.Options.UseForeColor = true;
			this.xtlFlowlineTerminations.Appearance.FocusedCell.BackColor = System.Drawing.Color.MediumBlue;
			this.xtlFlowlineTerminations.Appearance.FocusedCell.ForeColor = System.Drawing.Color.White;
			this.xtlFlowlineTerminations.Appearance.FocusedCell.Options.UseBackColor = true;
			this.xtlFlowlineTerminations.Appearance.FocusedCell.Options.UseForeColor = true;
			this.xtlFlowlineTerminations.Appearance.FocusedRow.BackColor = System.Drawing.Color.MediumBlue;
			this.xtlFlowlineTerminations.Appearance.FocusedRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.xtlFlowlineTerminations.Appearance.FocusedRow.Options.UseBackColor = true;
			this.xtlFlowlineTerminations.Appearance.FocusedRow.Options.UseForeColor = true;
			this.xtlFlowlineTerminations.Appearance.FooterPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(204)))), ((int)(((byte)(187)))));
			this.xtlFlowlineTerminations.Appearance.FooterPanel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.xtlFlowlineTerminations.Appearance.FooterPanel.Options.UseBackColor = true;
			this.xtlFlowlineTerminations.Appearance.FooterPanel.Options.UseForeColor = true;
			this.xtlFlowlineTerminations.Appearance.GroupButton.BackColor = System.Drawing.Color.Lavender;
			this.xtlFlowlineTerminations.Appearance.GroupButton.ForeColor = System.Drawing.Color.DarkBlue;
			this.xtlFlowlineTerminations.Appearance.GroupButton.Options.UseBackColor = true;
			this.xtlFlowlineTerminations.Appearance.GroupButton.Options.UseForeColor = true;
			this.xtlFlowlineTerminations.Appearance.GroupFooter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(214)))), ((int)(((byte)(197)))));
			this.xtlFlowlineTerminations.Appearance.GroupFooter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.xtlFlowlineTerminations.Appearance.GroupFooter.Options.UseBackColor = true;
			this.xtlFlowlineTerminations.Appearance.GroupFooter.Options.UseForeColor = true;
			this.xtlFlowlineTerminations.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.xtlFlowlineTerminations.Appearance.HeaderPanel.Options.UseForeColor = true;
			this.xtlFlowlineTerminations.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.MediumBlue;
			this.xtlFlowlineTerminations.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.White;
			this.xtlFlowlineTerminations.Appearance.HideSelectionRow.Options.UseBackColor = true;
			this.xtlFlowlineTerminations.Appearance.HideSelectionRow.Options.UseForeColor = true;
			this.xtlFlowlineTerminations.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(204)))), ((int)(((byte)(187)))));
			this.xtlFlowlineTerminations.Appearance.HorzLine.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(162)))), ((int)(((byte)(141)))), ((int)(((byte)(104)))));
			this.xtlFlowlineTerminations.Appearance.HorzLine.Options.UseBackColor = true;
			this.xtlFlowlineTerminations.Appearance.HorzLine.Options.UseForeColor = true;
			this.xtlFlowlineTerminations.Appearance.OddRow.BackColor = System.Drawing.Color.White;
			this.xtlFlowlineTerminations.Appearance.OddRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.xtlFlowlineTerminations.Appearance.OddRow.Options.UseBackColor = true;
			this.xtlFlowlineTerminations.Appearance.OddRow.Options.UseForeColor = true;
			this.xtlFlowlineTerminations.Appearance.Preview.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.xtlFlowlineTerminations.Appearance.Preview.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
			this.xtlFlowlineTerminations.Appearance.Preview.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.xtlFlowlineTerminations.Appearance.Preview.Options.UseBackColor = true;
			this.xtlFlowlineTerminations.Appearance.Preview.Options.UseFont = true;
			this.xtlFlowlineTerminations.Appearance.Preview.Options.UseForeColor = true;
			this.xtlFlowlineTerminations.Appearance.Row.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.xtlFlowlineTerminations.Appearance.Row.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.xtlFlowlineTerminations.Appearance.Row.Options.UseBackColor = true;
			this.xtlFlowlineTerminations.Appearance.Row.Options.UseForeColor = true;
			this.xtlFlowlineTerminations.Appearance.SelectedRow.BackColor = System.Drawing.Color.MediumBlue;
			this.xtlFlowlineTerminations.Appearance.SelectedRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.xtlFlowlineTerminations.Appearance.SelectedRow.Options.UseBackColor = true;
			this.xtlFlowlineTerminations.Appearance.SelectedRow.Options.UseForeColor = true;
			this.xtlFlowlineTerminations.Appearance.TreeLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.xtlFlowlineTerminations.Appearance.TreeLine.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.xtlFlowlineTerminations.Appearance.TreeLine.Options.UseBackColor = true;
			this.xtlFlowlineTerminations.Appearance.TreeLine.Options.UseForeColor = true;
			this.xtlFlowlineTerminations.Appearance.VertLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(204)))), ((int)(((byte)(187)))));
			this.xtlFlowlineTerminations.Appearance.VertLine.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(162)))), ((int)(((byte)(141)))), ((int)(((byte)(104)))));
			this.xtlFlowlineTerminations.Appearance.VertLine.Options.UseBackColor = true;
			this.xtlFlowlineTerminations.Appearance.VertLine.Options.UseForeColor = true;
			this.xtlFlowlineTerminations.Appearance.VertLine.Options.UseTextOptions = true;
			this.xtlFlowlineTerminations.Appearance.VertLine.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.xtlFlowlineTerminations.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.lchName,
            this.lchLink,
            this.lchFluidType,
            this.lchNumber,
            this.lchTermType,
            this.lchSubType,
            this.lchMaterial,
            this.lchLength,
            this.lchDiameter});
			this.xtlFlowlineTerminations.Location = new System.Drawing.Point(12, 12);
			this.xtlFlowlineTerminations.LookAndFeel.UseDefaultLookAndFeel = false;
			this.xtlFlowlineTerminations.LookAndFeel.UseWindowsXPTheme = true;
			this.xtlFlowlineTerminations.Name = "xtlFlowlineTerminations";
			this.xtlFlowlineTerminations.OptionsCustomization.AllowFilter = false;
			this.xtlFlowlineTerminations.OptionsCustomization.AllowQuickHideColumns = false;
			this.xtlFlowlineTerminations.OptionsFind.AllowFindPanel = false;
			this.xtlFlowlineTerminations.OptionsMenu.EnableFooterMenu = false;
			this.xtlFlowlineTerminations.OptionsMenu.ShowAutoFilterRowItem = false;
			this.xtlFlowlineTerminations.OptionsSelection.MultiSelect = true;
			this.xtlFlowlineTerminations.OptionsView.AutoWidth = false;
			this.xtlFlowlineTerminations.OptionsView.EnableAppearanceEvenRow = true;
			this.xtlFlowlineTerminations.OptionsView.EnableAppearanceOddRow = true;
			this.xtlFlowlineTerminations.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
			this.xtlFlowlineTerminations.OptionsView.ShowButtons = false;
			this.xtlFlowlineTerminations.OptionsView.ShowHorzLines = false;
			this.xtlFlowlineTerminations.OptionsView.ShowIndicator = false;
			this.xtlFlowlineTerminations.OptionsView.ShowRoot = false;
			this.xtlFlowlineTerminations.RootValue = "0";
			this.xtlFlowlineTerminations.Size = new System.Drawing.Size(862, 246);
			this.xtlFlowlineTerminations.TabIndex = 0;
			this.xtlFlowlineTerminations.SelectionChanged += new System.EventHandler(this.xtlFlowlineTerminations_SelectionChanged);
			// 
			// lchName
			// 
			this.lchName.AppearanceCell.Options.UseTextOptions = true;
			this.lchName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lchName.Caption = "FlowlineTermination";
			this.lchName.FieldName = "Alias";
			this.lchName.Name = "lchName";
			this.lchName.OptionsColumn.AllowMove = false;
			this.lchName.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.lchName.OptionsColumn.ShowInCustomizationForm = false;
			this.lchName.Tag = "FlowlineTermination";
			this.lchName.Width = 20;
			// 
			// lchLink
			// 
			this.lchLink.AppearanceCell.Options.UseTextOptions = true;
			this.lchLink.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lchLink.Caption = "Link";
			this.lchLink.FieldName = "AssociatedLinkAlias";
			this.lchLink.Name = "lchLink";
			this.lchLink.OptionsColumn.AllowFocus = false;
			this.lchLink.OptionsColumn.ReadOnly = true;
			this.lchLink.Tag = "FlowlineTermination";
			this.lchLink.Visible = true;
			this.lchLink.VisibleIndex = 0;
			this.lchLink.Width = 200;
			// 
			// lchFluidType
			// 
			this.lchFluidType.AppearanceCell.Options.UseTextOptions = true;
			this.lchFluidType.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lchFluidType.Caption = "Service";
			this.lchFluidType.FieldName = "FluidType";
			this.lchFluidType.Name = "lchFluidType";
			this.lchFluidType.OptionsColumn.AllowFocus = false;
			this.lchFluidType.OptionsColumn.ReadOnly = true;
			this.lchFluidType.Tag = "FlowlineTermination";
			this.lchFluidType.Visible = true;
			this.lchFluidType.VisibleIndex = 1;
			this.lchFluidType.Width = 100;
			// 
			// lchNumber
			// 
			this.lchNumber.AppearanceCell.Options.UseTextOptions = true;
			this.lchNumber.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lchNumber.Caption = "Number";
			this.lchNumber.FieldName = "NumberOfFlowlines";
			this.lchNumber.Name = "lchNumber";
			this.lchNumber.OptionsColumn.AllowFocus = false;
			this.lchNumber.OptionsColumn.ReadOnly = true;
			this.lchNumber.Tag = "FlowlineTermination";
			this.lchNumber.Visible = true;
			this.lchNumber.VisibleIndex = 2;
			// 
			// lchTermType
			// 
			this.lchTermType.AppearanceCell.Options.UseTextOptions = true;
			this.lchTermType.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lchTermType.Caption = "Termination type";
			this.lchTermType.FieldName = "GeneralTerminationType";
			this.lchTermType.Name = "lchTermType";
			this.lchTermType.OptionsColumn.AllowFocus = false;
			this.lchTermType.OptionsColumn.ReadOnly = true;
			this.lchTermType.Tag = "FlowlineTermination";
			this.lchTermType.Visible = true;
			this.lchTermType.VisibleIndex = 3;
			this.lchTermType.Width = 100;
			// 
			// lchSubType
			// 
			this.lchSubType.AppearanceCell.Options.UseTextOptions = true;
			this.lchSubType.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lchSubType.Caption = "Sub type";
			this.lchSubType.FieldName = "SpecificTerminationType";
			this.lchSubType.Name = "lchSubType";
			this.lchSubType.OptionsColumn.AllowFocus = false;
			this.lchSubType.OptionsColumn.ReadOnly = true;
			this.lchSubType.Tag = "FlowlineTermination";
			this.lchSubType.Visible = true;
			this.lchSubType.VisibleIndex = 4;
			this.lchSubType.Width = 100;
			// 
			// lchMaterial
			// 
			this.lchMaterial.AppearanceCell.Options.UseTextOptions = true;
			this.lchMaterial.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lchMaterial.Caption = "Material";
			this.lchMaterial.FieldName = "Material";
			this.lchMaterial.Name = "lchMaterial";
			this.lchMaterial.OptionsColumn.AllowFocus = false;
			this.lchMaterial.OptionsColumn.ReadOnly = true;
			this.lchMaterial.Tag = "FlowlineTermination";
			this.lchMaterial.Visible = true;
			this.lchMaterial.VisibleIndex = 5;
			this.lchMaterial.Width = 100;
			// 
			// lchLength
			// 
			this.lchLength.AppearanceCell.Options.UseTextOptions = true;
			this.lchLength.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lchLength.Caption = "Length";
			this.lchLength.FieldName = "Length";
			this.lchLength.Name = "lchLength";
			this.lchLength.OptionsColumn.AllowFocus = false;
			this.lchLength.OptionsColumn.ReadOnly = true;
			this.lchLength.Tag = "FlowlineTermination";
			this.lchLength.Visible = true;
			this.lchLength.VisibleIndex = 6;
			// 
			// lchDiameter
			// 
			this.lchDiameter.AppearanceCell.Options.UseTextOptions = true;
			this.lchDiameter.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lchDiameter.Caption = "Diameter";
			this.lchDiameter.FieldName = "Diameter";
			this.lchDiameter.Name = "lchDiameter";
			this.lchDiameter.OptionsColumn.AllowFocus = false;
			this.lchDiameter.OptionsColumn.ReadOnly = true;
			this.lchDiameter.Tag = "FlowlineTermination";
			this.lchDiameter.Visible = true;
			this.lchDiameter.VisibleIndex = 7;
			// 
			// cmdSelectNone
			// 
			this.cmdSelectNone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cmdSelectNone.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdSelectNone.Location = new System.Drawing.Point(115, 261);
			this.cmdSelectNone.Name = "cmdSelectNone";
			this.cmdSelectNone.Size = new System.Drawing.Size(100, 23);
			this.cmdSelectNone.TabIndex = 2;
			this.cmdSelectNone.Text = "Select none";
			this.cmdSelectNone.Click += new System.EventHandler(this.cmdSelectNone_Click);
			// 
			// cmdSelectAll
			// 
			this.cmdSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cmdSelectAll.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdSelectAll.Location = new System.Drawing.Point(12, 261);
			this.cmdSelectAll.Name = "cmdSelectAll";
			this.cmdSelectAll.Size = new System.Drawing.Size(100, 23);
			this.cmdSelectAll.TabIndex = 1;
			this.cmdSelectAll.Text = "Select all";
			this.cmdSelectAll.Click += new System.EventHandler(this.cmdSelectAll_Click);
			// 
			// grpSize
			// 
			this.grpSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.grpSize.Controls.Add(this.mqvaltxtCladdingThickness);
			this.grpSize.Controls.Add(this.mqvaltxtCorrosionAllowance);
			this.grpSize.Controls.Add(this.mqvaltxtWallThickness);
			this.grpSize.Controls.Add(this.mqvalcboDiameter);
			this.grpSize.Location = new System.Drawing.Point(304, 326);
			this.grpSize.Name = "grpSize";
			this.grpSize.Size = new System.Drawing.Size(286, 132);
			this.grpSize.TabIndex = 5;
			this.grpSize.TabStop = false;
			// 
			// mqvaltxtCladdingThickness
			// 
			this.mqvaltxtCladdingThickness.Caption = "Cladding thickness";
			this.mqvaltxtCladdingThickness.Location = new System.Drawing.Point(16, 98);
			this.mqvaltxtCladdingThickness.Name = "mqvaltxtCladdingThickness";
			this.mqvaltxtCladdingThickness.ReadOnly = true;
			this.mqvaltxtCladdingThickness.Size = new System.Drawing.Size(268, 24);
			this.mqvaltxtCladdingThickness.TabIndex = 4;
			// 
			// mqvaltxtCorrosionAllowance
			// 
			this.mqvaltxtCorrosionAllowance.Caption = "Corrosion allowance";
			this.mqvaltxtCorrosionAllowance.Location = new System.Drawing.Point(16, 72);
			this.mqvaltxtCorrosionAllowance.Name = "mqvaltxtCorrosionAllowance";
			this.mqvaltxtCorrosionAllowance.Size = new System.Drawing.Size(268, 24);
			this.mqvaltxtCorrosionAllowance.TabIndex = 3;
			// 
			// mqvaltxtWallThickness
			// 
			this.mqvaltxtWallThickness.Caption = "Wall thickness";
			this.mqvaltxtWallThickness.Location = new System.Drawing.Point(16, 46);
			this.mqvaltxtWallThickness.Name = "mqvaltxtWallThickness";
			this.mqvaltxtWallThickness.Size = new System.Drawing.Size(268, 24);
			this.mqvaltxtWallThickness.TabIndex = 2;
			// 
			// mqvalcboDiameter
			// 
			this.mqvalcboDiameter.Caption = "Diameter";
			this.mqvalcboDiameter.Location = new System.Drawing.Point(16, 20);
			this.mqvalcboDiameter.Margin2 = 225;
			this.mqvalcboDiameter.Name = "mqvalcboDiameter";
			this.mqvalcboDiameter.Size = new System.Drawing.Size(268, 24);
			this.mqvalcboDiameter.TabIndex = 1;
			this.mqvalcboDiameter.UseEnumeration = false;
			this.mqvalcboDiameter.UseTextKey = false;
			// 
			// lblViewingDetails
			// 
			this.lblViewingDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblViewingDetails.Location = new System.Drawing.Point(12, 300);
			this.lblViewingDetails.Name = "lblViewingDetails";
			this.lblViewingDetails.Size = new System.Drawing.Size(601, 23);
			this.lblViewingDetails.TabIndex = 3;
			this.lblViewingDetails.Text = "Editing details for 1 riser / tie-in(s)";
			// 
			// grpDetails
			// 
			this.grpDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.grpDetails.Controls.Add(this.mqvaltxtLength);
			this.grpDetails.Controls.Add(this.mqvalcboMaterial);
			this.grpDetails.Controls.Add(this.mqvalcboSubType);
			this.grpDetails.Controls.Add(this.mqvalcboTermType);
			this.grpDetails.Location = new System.Drawing.Point(12, 326);
			this.grpDetails.Name = "grpDetails";
			this.grpDetails.Size = new System.Drawing.Size(286, 132);
			this.grpDetails.TabIndex = 4;
			this.grpDetails.TabStop = false;
			// 
			// mqvaltxtLength
			// 
			this.mqvaltxtLength.Caption = "Length";
			this.mqvaltxtLength.Location = new System.Drawing.Point(16, 98);
			this.mqvaltxtLength.Margin1 = 110;
			this.mqvaltxtLength.Margin2 = 210;
			this.mqvaltxtLength.Name = "mqvaltxtLength";
			this.mqvaltxtLength.Size = new System.Drawing.Size(268, 24);
			this.mqvaltxtLength.TabIndex = 3;
			// 
			// mqvalcboMaterial
			// 
			this.mqvalcboMaterial.Caption = "Material";
			this.mqvalcboMaterial.Location = new System.Drawing.Point(16, 72);
			this.mqvalcboMaterial.Margin1 = 110;
			this.mqvalcboMaterial.Name = "mqvalcboMaterial";
			this.mqvalcboMaterial.Size = new System.Drawing.Size(268, 24);
			this.mqvalcboMaterial.TabIndex = 2;
			this.mqvalcboMaterial.UseEnumeration = false;
			this.mqvalcboMaterial.UseTextKey = false;
			// 
			// mqvalcboSubType
			// 
			this.mqvalcboSubType.Caption = "Sub-type";
			this.mqvalcboSubType.Location = new System.Drawing.Point(16, 46);
			this.mqvalcboSubType.Margin1 = 110;
			this.mqvalcboSubType.Name = "mqvalcboSubType";
			this.mqvalcboSubType.Size = new System.Drawing.Size(268, 24);
			this.mqvalcboSubType.TabIndex = 1;
			this.mqvalcboSubType.UseEnumeration = false;
			this.mqvalcboSubType.UseTextKey = false;
			// 
			// mqvalcboTermType
			// 
			this.mqvalcboTermType.Caption = "Termination type";
			this.mqvalcboTermType.Location = new System.Drawing.Point(16, 20);
			this.mqvalcboTermType.Margin1 = 110;
			this.mqvalcboTermType.Name = "mqvalcboTermType";
			this.mqvalcboTermType.Size = new System.Drawing.Size(268, 24);
			this.mqvalcboTermType.TabIndex = 0;
			this.mqvalcboTermType.UseEnumeration = false;
			this.mqvalcboTermType.UseTextKey = false;
			// 
			// frmSubseaFlowlineTerminations
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(890, 500);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.MinimumSize = new System.Drawing.Size(890, 500);
			this.Name = "frmSubseaFlowlineTerminations";
			this.Text = "Riser / tie-in properties";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSubseaFlowlineTerminations_FormClosed);
			this.Load += new System.EventHandler(this.frmSubseaFlowlineTerminations_Load);
			this.mqvalcntMain.ResumeLayout(false);
			this.pnlButtons.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.xtlFlowlineTerminations)).EndInit();
			this.grpSize.ResumeLayout(false);
			this.grpDetails.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private DevExpress.XtraTreeList.TreeList xtlFlowlineTerminations;
		private DevExpress.XtraTreeList.Columns.TreeListColumn lchName;
		private DevExpress.XtraTreeList.Columns.TreeListColumn lchFluidType;
		private DevExpress.XtraTreeList.Columns.TreeListColumn lchLink;
		private DevExpress.XtraTreeList.Columns.TreeListColumn lchLength;
		private DevExpress.XtraTreeList.Columns.TreeListColumn lchDiameter;
		private DevExpress.XtraTreeList.Columns.TreeListColumn lchNumber;
		private DevExpress.XtraTreeList.Columns.TreeListColumn lchTermType;
		private DevExpress.XtraTreeList.Columns.TreeListColumn lchSubType;
		private DevExpress.XtraTreeList.Columns.TreeListColumn lchMaterial;
		private System.Windows.Forms.Button cmdSelectNone;
		private System.Windows.Forms.Button cmdSelectAll;
		private System.Windows.Forms.Label lblViewingDetails;
		private System.Windows.Forms.GroupBox grpSize;
		private RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox mqvaltxtWallThickness;
		private RalnoTo.Questor.Presentation.QValueControls.DiameterMultiQValueComboBox mqvalcboDiameter;
		private System.Windows.Forms.GroupBox grpDetails;
		private RalnoTo.Questor.Presentation.QValueControls.MultiQValueComboBox mqvalcboTermType;
		private RalnoTo.Questor.Presentation.QValueControls.MultiQValueComboBox mqvalcboSubType;
		private RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox mqvaltxtCladdingThickness;
		private RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox mqvaltxtCorrosionAllowance;
		private RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox mqvaltxtLength;
		private RalnoTo.Questor.Presentation.QValueControls.MultiQValueComboBox mqvalcboMaterial;
	}
}
