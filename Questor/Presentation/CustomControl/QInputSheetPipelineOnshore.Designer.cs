namespace RalnoTo.Questor.Presentation.CustomControl
{
    partial class QInputSheetPipelineOnshore
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.cmpcmdConstructionDuration = new RalnoTo.Questor.CoreUI.SubComponentButton();
            this.cmpcmdPipelineSections = new RalnoTo.Questor.CoreUI.SubComponentButton();
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPagePipeSize = new System.Windows.Forms.TabPage();
            this.gbPipeSize = new System.Windows.Forms.GroupBox();
            this.qvtxtCladdingThickness = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvtxtCorrosionAllowance = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvradLockedPressure = new RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton();
            this.qvchkFixedDiameter = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.qvtxtWallThickness = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvcboNominalDiameter = new RalnoTo.Questor.Presentation.QValueControls.DiameterQValueComboBox();
            this.qvtxtPipelineSections = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvtxtPipeTemp = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvtxtPressureOut = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvtxtPressureIn = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvtxtGasFlowrate = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvtxtWaterFlowrate = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvtxtHCLiquidFlowrate = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvcboMaterial = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.tabPageSlugCatcher = new System.Windows.Forms.TabPage();
            this.gbOutletSC = new System.Windows.Forms.GroupBox();
            this.qvtxtOutSlugCatcherDiameter = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvtxtOutSlugVolume = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvchkOutSlugCatcher = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.qvtxtOutLengthPerFinger = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvtxtOutNoOfFingers = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.gbInletSC = new System.Windows.Forms.GroupBox();
            this.qvtxtInNoOfFingers = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvtxtInLengthPerFinger = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvtxtInSlugCatcherDiameter = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvtxtInSlugVolume = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvchkInSlugCatcher = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.tabPageInsulatePipeline = new System.Windows.Forms.TabPage();
            this.gbPipelineWinterisation = new System.Windows.Forms.GroupBox();
            this.qvchkElevatePipeline = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.qvchkInsulatePipeline = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.grpInsulatePipeline = new System.Windows.Forms.GroupBox();
            this.qvlchkWinterFacilities = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.qvchkIncreasedFoundation = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.gbGeneral = new System.Windows.Forms.GroupBox();
            this.qvaltxtFlowType = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtLength = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.lblDiameter = new System.Windows.Forms.Label();
            this.qvalcntMain.SuspendLayout();
            this.tabControlMain.SuspendLayout();
            this.tabPagePipeSize.SuspendLayout();
            this.gbPipeSize.SuspendLayout();
            this.tabPageSlugCatcher.SuspendLayout();
            this.gbOutletSC.SuspendLayout();
            this.gbInletSC.SuspendLayout();
            this.tabPageInsulatePipeline.SuspendLayout();
            this.gbPipelineWinterisation.SuspendLayout();
            this.grpInsulatePipeline.SuspendLayout();
            this.gbGeneral.SuspendLayout();
            this.SuspendLayout();
            // 
            // qvalcntMain
            // 
            this.qvalcntMain.Controls.Add(this.gbGeneral);
            this.qvalcntMain.Controls.Add(this.cmpcmdConstructionDuration);
            this.qvalcntMain.Controls.Add(this.cmpcmdPipelineSections);
            this.qvalcntMain.Controls.Add(this.tabControlMain);
            this.qvalcntMain.Size = new System.Drawing.Size(320, 410);
            this.qvalcntMain.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalcntMain_ValueChanged);
            this.qvalcntMain.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvalcntMain_LockStatusChanged);
            // 
            // cmpcmdConstructionDuration
            // 
            this.cmpcmdConstructionDuration.Caption = "Construction duration";
            this.cmpcmdConstructionDuration.Location = new System.Drawing.Point(182, 4);
            this.cmpcmdConstructionDuration.Name = "cmpcmdConstructionDuration";
            this.cmpcmdConstructionDuration.Size = new System.Drawing.Size(160, 20);
            this.cmpcmdConstructionDuration.TabIndex = 1;
            this.cmpcmdConstructionDuration.TabStop = false;
            this.cmpcmdConstructionDuration.Click += new System.EventHandler(this.cmpcmdConstructionDuration_Click);
            // 
            // cmpcmdPipelineSections
            // 
            this.cmpcmdPipelineSections.Caption = "Pipeline sections";
            this.cmpcmdPipelineSections.Location = new System.Drawing.Point(12, 4);
            this.cmpcmdPipelineSections.Name = "cmpcmdPipelineSections";
            this.cmpcmdPipelineSections.Size = new System.Drawing.Size(176, 20);
            this.cmpcmdPipelineSections.TabIndex = 0;
            this.cmpcmdPipelineSections.TabStop = false;
            this.cmpcmdPipelineSections.Click += new System.EventHandler(this.cmpcmdPipelineSections_Click);
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPagePipeSize);
            this.tabControlMain.Controls.Add(this.tabPageSlugCatcher);
            this.tabControlMain.Controls.Add(this.tabPageInsulatePipeline);
            this.tabControlMain.Location = new System.Drawing.Point(8, 106);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(312, 300);
            this.tabControlMain.TabIndex = 3;
            // 
            // tabPagePipeSize
            // 
            this.tabPagePipeSize.Controls.Add(this.gbPipeSize);
            this.tabPagePipeSize.Location = new System.Drawing.Point(4, 22);
            this.tabPagePipeSize.Name = "tabPagePipeSize";
            this.tabPagePipeSize.Size = new System.Drawing.Size(304, 274);
            this.tabPagePipeSize.TabIndex = 0;
            this.tabPagePipeSize.Text = "Pipeline sizing";
            // 
            // gbPipeSize
            // 
            this.gbPipeSize.Controls.Add(this.lblDiameter);
            this.gbPipeSize.Controls.Add(this.qvtxtCladdingThickness);
            this.gbPipeSize.Controls.Add(this.qvtxtCorrosionAllowance);
            this.gbPipeSize.Controls.Add(this.qvradLockedPressure);
            this.gbPipeSize.Controls.Add(this.qvtxtWallThickness);
            this.gbPipeSize.Controls.Add(this.qvcboNominalDiameter);
            this.gbPipeSize.Controls.Add(this.qvtxtPipelineSections);
            this.gbPipeSize.Controls.Add(this.qvtxtPipeTemp);
            this.gbPipeSize.Controls.Add(this.qvtxtPressureOut);
            this.gbPipeSize.Controls.Add(this.qvtxtPressureIn);
            this.gbPipeSize.Controls.Add(this.qvtxtGasFlowrate);
            this.gbPipeSize.Controls.Add(this.qvtxtWaterFlowrate);
            this.gbPipeSize.Controls.Add(this.qvtxtHCLiquidFlowrate);
            this.gbPipeSize.Controls.Add(this.qvcboMaterial);
            this.gbPipeSize.Controls.Add(this.qvchkFixedDiameter);
            this.gbPipeSize.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbPipeSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbPipeSize.Location = new System.Drawing.Point(6, 4);
            this.gbPipeSize.Name = "gbPipeSize";
            this.gbPipeSize.Size = new System.Drawing.Size(292, 266);
            this.gbPipeSize.TabIndex = 0;
            this.gbPipeSize.TabStop = false;
            // 
            // qvtxtCladdingThickness
            // 
            this.qvtxtCladdingThickness.Caption = "Cladding thickness";
            this.qvtxtCladdingThickness.Location = new System.Drawing.Point(8, 220);
            this.qvtxtCladdingThickness.Margin1 = 125;
            this.qvtxtCladdingThickness.Margin2 = 210;
            this.qvtxtCladdingThickness.Name = "qvtxtCladdingThickness";
            this.qvtxtCladdingThickness.QValue = null;
            this.qvtxtCladdingThickness.ReadOnly = true;
            this.qvtxtCladdingThickness.Size = new System.Drawing.Size(280, 24);
            this.qvtxtCladdingThickness.TabIndex = 12;
            this.qvtxtCladdingThickness.TabStop = false;
            // 
            // qvtxtCorrosionAllowance
            // 
            this.qvtxtCorrosionAllowance.Caption = "Corrosion allowance";
            this.qvtxtCorrosionAllowance.Location = new System.Drawing.Point(8, 220);
            this.qvtxtCorrosionAllowance.Margin1 = 125;
            this.qvtxtCorrosionAllowance.Margin2 = 210;
            this.qvtxtCorrosionAllowance.Name = "qvtxtCorrosionAllowance";
            this.qvtxtCorrosionAllowance.QValue = null;
            this.qvtxtCorrosionAllowance.ReadOnly = true;
            this.qvtxtCorrosionAllowance.Size = new System.Drawing.Size(280, 24);
            this.qvtxtCorrosionAllowance.TabIndex = 11;
            this.qvtxtCorrosionAllowance.TabStop = false;
            // 
            // qvradLockedPressure
            // 
            this.qvradLockedPressure.Location = new System.Drawing.Point(6, 98);
            this.qvradLockedPressure.Name = "qvradLockedPressure";
            this.qvradLockedPressure.QValue = null;
            this.qvradLockedPressure.Size = new System.Drawing.Size(28, 52);
            this.qvradLockedPressure.TabIndex = 4;
            this.qvradLockedPressure.TabStop = false;
            this.qvradLockedPressure.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvradLockedPressure_ValueChanged);
            this.qvradLockedPressure.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvradLockedPressure_LockStatusChanged);
            // 
            // qvchkFixedDiameter
            // 
            this.qvchkFixedDiameter.Caption = "";
            this.qvchkFixedDiameter.Location = new System.Drawing.Point(8, 198);
            this.qvchkFixedDiameter.Name = "qvchkFixedDiameter";
            this.qvchkFixedDiameter.QValue = null;
            this.qvchkFixedDiameter.Size = new System.Drawing.Size(158, 16);
            this.qvchkFixedDiameter.TabIndex = 9;
            // 
            // qvtxtWallThickness
            // 
            this.qvtxtWallThickness.Caption = "Wall thickness";
            this.qvtxtWallThickness.Location = new System.Drawing.Point(8, 244);
            this.qvtxtWallThickness.Margin1 = 125;
            this.qvtxtWallThickness.Margin2 = 210;
            this.qvtxtWallThickness.Name = "qvtxtWallThickness";
            this.qvtxtWallThickness.QValue = null;
            this.qvtxtWallThickness.ReadOnly = true;
            this.qvtxtWallThickness.Size = new System.Drawing.Size(280, 20);
            this.qvtxtWallThickness.TabIndex = 13;
            this.qvtxtWallThickness.TabStop = false;
            // 
            // qvcboNominalDiameter
            // 
            this.qvcboNominalDiameter.Caption = "";
            this.qvcboNominalDiameter.Location = new System.Drawing.Point(152, 196);
            this.qvcboNominalDiameter.Margin1 = 10;
            this.qvcboNominalDiameter.Margin2 = 65;
            this.qvcboNominalDiameter.Name = "qvcboNominalDiameter";
            this.qvcboNominalDiameter.QValue = null;
            this.qvcboNominalDiameter.Size = new System.Drawing.Size(100, 22);
            this.qvcboNominalDiameter.TabIndex = 10;
            this.qvcboNominalDiameter.UseEnumeration = true;
            // 
            // qvtxtPipelineSections
            // 
            this.qvtxtPipelineSections.Caption = "Pipeline sections";
            this.qvtxtPipelineSections.Location = new System.Drawing.Point(8, 174);
            this.qvtxtPipelineSections.Margin1 = 125;
            this.qvtxtPipelineSections.Margin2 = 210;
            this.qvtxtPipelineSections.Name = "qvtxtPipelineSections";
            this.qvtxtPipelineSections.QValue = null;
            this.qvtxtPipelineSections.Size = new System.Drawing.Size(280, 24);
            this.qvtxtPipelineSections.TabIndex = 8;
            this.qvtxtPipelineSections.TabStop = false;
            this.qvtxtPipelineSections.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvtxtPipelineSections_ValueChanged);
            this.qvtxtPipelineSections.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvtxtPipelineSections_LockStatusChanged);
            // 
            // qvtxtPipeTemp
            // 
            this.qvtxtPipeTemp.Caption = "Temperature";
            this.qvtxtPipeTemp.Location = new System.Drawing.Point(8, 150);
            this.qvtxtPipeTemp.Margin1 = 125;
            this.qvtxtPipeTemp.Margin2 = 210;
            this.qvtxtPipeTemp.Name = "qvtxtPipeTemp";
            this.qvtxtPipeTemp.QValue = null;
            this.qvtxtPipeTemp.Size = new System.Drawing.Size(280, 24);
            this.qvtxtPipeTemp.TabIndex = 7;
            this.qvtxtPipeTemp.TabStop = false;
            // 
            // qvtxtPressureOut
            // 
            this.qvtxtPressureOut.Caption = "          Pressure out ";
            this.qvtxtPressureOut.Location = new System.Drawing.Point(8, 126);
            this.qvtxtPressureOut.Margin1 = 125;
            this.qvtxtPressureOut.Margin2 = 210;
            this.qvtxtPressureOut.Name = "qvtxtPressureOut";
            this.qvtxtPressureOut.QValue = null;
            this.qvtxtPressureOut.Size = new System.Drawing.Size(280, 24);
            this.qvtxtPressureOut.TabIndex = 6;
            this.qvtxtPressureOut.TabStop = false;
            // 
            // qvtxtPressureIn
            // 
            this.qvtxtPressureIn.Caption = "          Pressure in";
            this.qvtxtPressureIn.Location = new System.Drawing.Point(8, 102);
            this.qvtxtPressureIn.Margin1 = 125;
            this.qvtxtPressureIn.Margin2 = 210;
            this.qvtxtPressureIn.Name = "qvtxtPressureIn";
            this.qvtxtPressureIn.QValue = null;
            this.qvtxtPressureIn.Size = new System.Drawing.Size(280, 24);
            this.qvtxtPressureIn.TabIndex = 5;
            this.qvtxtPressureIn.TabStop = false;
            // 
            // qvtxtGasFlowrate
            // 
            this.qvtxtGasFlowrate.Caption = "Gas flowrate";
            this.qvtxtGasFlowrate.Location = new System.Drawing.Point(8, 78);
            this.qvtxtGasFlowrate.Margin1 = 125;
            this.qvtxtGasFlowrate.Margin2 = 210;
            this.qvtxtGasFlowrate.Name = "qvtxtGasFlowrate";
            this.qvtxtGasFlowrate.QValue = null;
            this.qvtxtGasFlowrate.Size = new System.Drawing.Size(280, 24);
            this.qvtxtGasFlowrate.TabIndex = 3;
            this.qvtxtGasFlowrate.TabStop = false;
            // 
            // qvtxtWaterFlowrate
            // 
            this.qvtxtWaterFlowrate.Caption = "Water flowrate";
            this.qvtxtWaterFlowrate.Location = new System.Drawing.Point(8, 56);
            this.qvtxtWaterFlowrate.Margin1 = 125;
            this.qvtxtWaterFlowrate.Margin2 = 210;
            this.qvtxtWaterFlowrate.Name = "qvtxtWaterFlowrate";
            this.qvtxtWaterFlowrate.QValue = null;
            this.qvtxtWaterFlowrate.Size = new System.Drawing.Size(280, 22);
            this.qvtxtWaterFlowrate.TabIndex = 2;
            this.qvtxtWaterFlowrate.TabStop = false;
            // 
            // qvtxtHCLiquidFlowrate
            // 
            this.qvtxtHCLiquidFlowrate.Caption = "Liquid flowrate";
            this.qvtxtHCLiquidFlowrate.Location = new System.Drawing.Point(8, 34);
            this.qvtxtHCLiquidFlowrate.Margin1 = 125;
            this.qvtxtHCLiquidFlowrate.Margin2 = 210;
            this.qvtxtHCLiquidFlowrate.Name = "qvtxtHCLiquidFlowrate";
            this.qvtxtHCLiquidFlowrate.QValue = null;
            this.qvtxtHCLiquidFlowrate.Size = new System.Drawing.Size(280, 22);
            this.qvtxtHCLiquidFlowrate.TabIndex = 1;
            this.qvtxtHCLiquidFlowrate.TabStop = false;
            // 
            // qvcboMaterial
            // 
            this.qvcboMaterial.Caption = "Material";
            this.qvcboMaterial.Location = new System.Drawing.Point(8, 10);
            this.qvcboMaterial.Margin1 = 125;
            this.qvcboMaterial.Margin2 = 260;
            this.qvcboMaterial.Name = "qvcboMaterial";
            this.qvcboMaterial.QValue = null;
            this.qvcboMaterial.Size = new System.Drawing.Size(280, 24);
            this.qvcboMaterial.TabIndex = 0;
            this.qvcboMaterial.UseEnumeration = true;
            // 
            // tabPageSlugCatcher
            // 
            this.tabPageSlugCatcher.Controls.Add(this.gbOutletSC);
            this.tabPageSlugCatcher.Controls.Add(this.gbInletSC);
            this.tabPageSlugCatcher.Location = new System.Drawing.Point(4, 22);
            this.tabPageSlugCatcher.Name = "tabPageSlugCatcher";
            this.tabPageSlugCatcher.Size = new System.Drawing.Size(304, 274);
            this.tabPageSlugCatcher.TabIndex = 1;
            this.tabPageSlugCatcher.Text = "Slug catchers";
            this.tabPageSlugCatcher.Visible = false;
            // 
            // gbOutletSC
            // 
            this.gbOutletSC.Controls.Add(this.qvtxtOutSlugCatcherDiameter);
            this.gbOutletSC.Controls.Add(this.qvtxtOutSlugVolume);
            this.gbOutletSC.Controls.Add(this.qvchkOutSlugCatcher);
            this.gbOutletSC.Controls.Add(this.qvtxtOutLengthPerFinger);
            this.gbOutletSC.Controls.Add(this.qvtxtOutNoOfFingers);
            this.gbOutletSC.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbOutletSC.Location = new System.Drawing.Point(6, 140);
            this.gbOutletSC.Name = "gbOutletSC";
            this.gbOutletSC.Size = new System.Drawing.Size(292, 128);
            this.gbOutletSC.TabIndex = 1;
            this.gbOutletSC.TabStop = false;
            this.gbOutletSC.Text = "Outlet slug catcher";
            // 
            // qvtxtOutSlugCatcherDiameter
            // 
            this.qvtxtOutSlugCatcherDiameter.Caption = "Catcher diameter";
            this.qvtxtOutSlugCatcherDiameter.Location = new System.Drawing.Point(8, 48);
            this.qvtxtOutSlugCatcherDiameter.Margin1 = 125;
            this.qvtxtOutSlugCatcherDiameter.Margin2 = 210;
            this.qvtxtOutSlugCatcherDiameter.Name = "qvtxtOutSlugCatcherDiameter";
            this.qvtxtOutSlugCatcherDiameter.QValue = null;
            this.qvtxtOutSlugCatcherDiameter.Size = new System.Drawing.Size(280, 24);
            this.qvtxtOutSlugCatcherDiameter.TabIndex = 2;
            this.qvtxtOutSlugCatcherDiameter.TabStop = false;
            // 
            // qvtxtOutSlugVolume
            // 
            this.qvtxtOutSlugVolume.Caption = "Slug volume";
            this.qvtxtOutSlugVolume.Location = new System.Drawing.Point(8, 24);
            this.qvtxtOutSlugVolume.Margin1 = 125;
            this.qvtxtOutSlugVolume.Margin2 = 210;
            this.qvtxtOutSlugVolume.Name = "qvtxtOutSlugVolume";
            this.qvtxtOutSlugVolume.QValue = null;
            this.qvtxtOutSlugVolume.Size = new System.Drawing.Size(280, 24);
            this.qvtxtOutSlugVolume.TabIndex = 1;
            this.qvtxtOutSlugVolume.TabStop = false;
            // 
            // qvchkOutSlugCatcher
            // 
            this.qvchkOutSlugCatcher.Caption = "";
            this.qvchkOutSlugCatcher.Location = new System.Drawing.Point(100, 0);
            this.qvchkOutSlugCatcher.Name = "qvchkOutSlugCatcher";
            this.qvchkOutSlugCatcher.QValue = null;
            this.qvchkOutSlugCatcher.Size = new System.Drawing.Size(40, 16);
            this.qvchkOutSlugCatcher.TabIndex = 0;
            this.qvchkOutSlugCatcher.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvchkOutSlugCatcher_ValueChanged);
            // 
            // qvtxtOutLengthPerFinger
            // 
            this.qvtxtOutLengthPerFinger.Caption = "Length per finger";
            this.qvtxtOutLengthPerFinger.Location = new System.Drawing.Point(8, 96);
            this.qvtxtOutLengthPerFinger.Margin1 = 125;
            this.qvtxtOutLengthPerFinger.Margin2 = 210;
            this.qvtxtOutLengthPerFinger.Name = "qvtxtOutLengthPerFinger";
            this.qvtxtOutLengthPerFinger.QValue = null;
            this.qvtxtOutLengthPerFinger.Size = new System.Drawing.Size(280, 24);
            this.qvtxtOutLengthPerFinger.TabIndex = 4;
            this.qvtxtOutLengthPerFinger.TabStop = false;
            // 
            // qvtxtOutNoOfFingers
            // 
            this.qvtxtOutNoOfFingers.Caption = "Number of fingers";
            this.qvtxtOutNoOfFingers.Location = new System.Drawing.Point(8, 72);
            this.qvtxtOutNoOfFingers.Margin1 = 125;
            this.qvtxtOutNoOfFingers.Margin2 = 210;
            this.qvtxtOutNoOfFingers.Name = "qvtxtOutNoOfFingers";
            this.qvtxtOutNoOfFingers.QValue = null;
            this.qvtxtOutNoOfFingers.Size = new System.Drawing.Size(280, 24);
            this.qvtxtOutNoOfFingers.TabIndex = 3;
            this.qvtxtOutNoOfFingers.TabStop = false;
            // 
            // gbInletSC
            // 
            this.gbInletSC.Controls.Add(this.qvtxtInNoOfFingers);
            this.gbInletSC.Controls.Add(this.qvtxtInLengthPerFinger);
            this.gbInletSC.Controls.Add(this.qvtxtInSlugCatcherDiameter);
            this.gbInletSC.Controls.Add(this.qvtxtInSlugVolume);
            this.gbInletSC.Controls.Add(this.qvchkInSlugCatcher);
            this.gbInletSC.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbInletSC.Location = new System.Drawing.Point(6, 8);
            this.gbInletSC.Name = "gbInletSC";
            this.gbInletSC.Size = new System.Drawing.Size(292, 124);
            this.gbInletSC.TabIndex = 0;
            this.gbInletSC.TabStop = false;
            this.gbInletSC.Text = "Inlet slug catcher";
            // 
            // qvtxtInNoOfFingers
            // 
            this.qvtxtInNoOfFingers.Caption = "Number of fingers";
            this.qvtxtInNoOfFingers.Location = new System.Drawing.Point(8, 72);
            this.qvtxtInNoOfFingers.Margin1 = 125;
            this.qvtxtInNoOfFingers.Margin2 = 210;
            this.qvtxtInNoOfFingers.Name = "qvtxtInNoOfFingers";
            this.qvtxtInNoOfFingers.QValue = null;
            this.qvtxtInNoOfFingers.Size = new System.Drawing.Size(280, 24);
            this.qvtxtInNoOfFingers.TabIndex = 3;
            this.qvtxtInNoOfFingers.TabStop = false;
            // 
            // qvtxtInLengthPerFinger
            // 
            this.qvtxtInLengthPerFinger.Caption = "Length per finger";
            this.qvtxtInLengthPerFinger.Location = new System.Drawing.Point(8, 96);
            this.qvtxtInLengthPerFinger.Margin1 = 125;
            this.qvtxtInLengthPerFinger.Margin2 = 210;
            this.qvtxtInLengthPerFinger.Name = "qvtxtInLengthPerFinger";
            this.qvtxtInLengthPerFinger.QValue = null;
            this.qvtxtInLengthPerFinger.Size = new System.Drawing.Size(280, 24);
            this.qvtxtInLengthPerFinger.TabIndex = 4;
            this.qvtxtInLengthPerFinger.TabStop = false;
            // 
            // qvtxtInSlugCatcherDiameter
            // 
            this.qvtxtInSlugCatcherDiameter.Caption = "Catcher diameter";
            this.qvtxtInSlugCatcherDiameter.Location = new System.Drawing.Point(8, 48);
            this.qvtxtInSlugCatcherDiameter.Margin1 = 125;
            this.qvtxtInSlugCatcherDiameter.Margin2 = 210;
            this.qvtxtInSlugCatcherDiameter.Name = "qvtxtInSlugCatcherDiameter";
            this.qvtxtInSlugCatcherDiameter.QValue = null;
            this.qvtxtInSlugCatcherDiameter.Size = new System.Drawing.Size(280, 24);
            this.qvtxtInSlugCatcherDiameter.TabIndex = 2;
            this.qvtxtInSlugCatcherDiameter.TabStop = false;
            // 
            // qvtxtInSlugVolume
            // 
            this.qvtxtInSlugVolume.Caption = "Slug volume";
            this.qvtxtInSlugVolume.Location = new System.Drawing.Point(8, 24);
            this.qvtxtInSlugVolume.Margin1 = 125;
            this.qvtxtInSlugVolume.Margin2 = 210;
            this.qvtxtInSlugVolume.Name = "qvtxtInSlugVolume";
            this.qvtxtInSlugVolume.QValue = null;
            this.qvtxtInSlugVolume.Size = new System.Drawing.Size(280, 24);
            this.qvtxtInSlugVolume.TabIndex = 1;
            this.qvtxtInSlugVolume.TabStop = false;
            // 
            // qvchkInSlugCatcher
            // 
            this.qvchkInSlugCatcher.Caption = "";
            this.qvchkInSlugCatcher.Location = new System.Drawing.Point(92, 0);
            this.qvchkInSlugCatcher.Name = "qvchkInSlugCatcher";
            this.qvchkInSlugCatcher.QValue = null;
            this.qvchkInSlugCatcher.Size = new System.Drawing.Size(40, 16);
            this.qvchkInSlugCatcher.TabIndex = 0;
            this.qvchkInSlugCatcher.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvchkInSlugCatcher_ValueChanged);
            // 
            // tabPageInsulatePipeline
            // 
            this.tabPageInsulatePipeline.Controls.Add(this.gbPipelineWinterisation);
            this.tabPageInsulatePipeline.Controls.Add(this.grpInsulatePipeline);
            this.tabPageInsulatePipeline.Location = new System.Drawing.Point(4, 22);
            this.tabPageInsulatePipeline.Name = "tabPageInsulatePipeline";
            this.tabPageInsulatePipeline.Size = new System.Drawing.Size(304, 274);
            this.tabPageInsulatePipeline.TabIndex = 2;
            this.tabPageInsulatePipeline.Text = "Winterisation";
            this.tabPageInsulatePipeline.Visible = false;
            // 
            // gbPipelineWinterisation
            // 
            this.gbPipelineWinterisation.Controls.Add(this.qvchkElevatePipeline);
            this.gbPipelineWinterisation.Controls.Add(this.qvchkInsulatePipeline);
            this.gbPipelineWinterisation.Location = new System.Drawing.Point(6, 8);
            this.gbPipelineWinterisation.Name = "gbPipelineWinterisation";
            this.gbPipelineWinterisation.Size = new System.Drawing.Size(292, 85);
            this.gbPipelineWinterisation.TabIndex = 0;
            this.gbPipelineWinterisation.TabStop = false;
            this.gbPipelineWinterisation.Text = "Pipeline winterisation";
            // 
            // qvchkElevatePipeline
            // 
            this.qvchkElevatePipeline.Caption = "Elevate pipeline";
            this.qvchkElevatePipeline.Location = new System.Drawing.Point(18, 52);
            this.qvchkElevatePipeline.Name = "qvchkElevatePipeline";
            this.qvchkElevatePipeline.QValue = null;
            this.qvchkElevatePipeline.Size = new System.Drawing.Size(272, 20);
            this.qvchkElevatePipeline.TabIndex = 1;
            // 
            // qvchkInsulatePipeline
            // 
            this.qvchkInsulatePipeline.Caption = "Insulate pipeline (25 mm thickness)";
            this.qvchkInsulatePipeline.Location = new System.Drawing.Point(18, 26);
            this.qvchkInsulatePipeline.Name = "qvchkInsulatePipeline";
            this.qvchkInsulatePipeline.QValue = null;
            this.qvchkInsulatePipeline.Size = new System.Drawing.Size(272, 20);
            this.qvchkInsulatePipeline.TabIndex = 0;
            // 
            // grpInsulatePipeline
            // 
            this.grpInsulatePipeline.Controls.Add(this.qvlchkWinterFacilities);
            this.grpInsulatePipeline.Controls.Add(this.qvchkIncreasedFoundation);
            this.grpInsulatePipeline.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpInsulatePipeline.Location = new System.Drawing.Point(6, 106);
            this.grpInsulatePipeline.Name = "grpInsulatePipeline";
            this.grpInsulatePipeline.Size = new System.Drawing.Size(292, 110);
            this.grpInsulatePipeline.TabIndex = 1;
            this.grpInsulatePipeline.TabStop = false;
            this.grpInsulatePipeline.Text = "Station winterisation";
            // 
            // qvlchkWinterFacilities
            // 
            this.qvlchkWinterFacilities.Caption = "Winterisation of facilities (e.g. prefabrication modules) including HVAC and the i" +
                "nsulation of piping systems";
            this.qvlchkWinterFacilities.Location = new System.Drawing.Point(18, 52);
            this.qvlchkWinterFacilities.Name = "qvlchkWinterFacilities";
            this.qvlchkWinterFacilities.QValue = null;
            this.qvlchkWinterFacilities.Size = new System.Drawing.Size(272, 52);
            this.qvlchkWinterFacilities.TabIndex = 1;
            // 
            // qvchkIncreasedFoundation
            // 
            this.qvchkIncreasedFoundation.Caption = "Increased depth of gravel base";
            this.qvchkIncreasedFoundation.Location = new System.Drawing.Point(18, 26);
            this.qvchkIncreasedFoundation.Name = "qvchkIncreasedFoundation";
            this.qvchkIncreasedFoundation.QValue = null;
            this.qvchkIncreasedFoundation.Size = new System.Drawing.Size(272, 32);
            this.qvchkIncreasedFoundation.TabIndex = 0;
            // 
            // gbGeneral
            // 
            this.gbGeneral.Controls.Add(this.qvaltxtFlowType);
            this.gbGeneral.Controls.Add(this.qvaltxtLength);
            this.gbGeneral.Location = new System.Drawing.Point(11, 26);
            this.gbGeneral.Name = "gbGeneral";
            this.gbGeneral.Size = new System.Drawing.Size(301, 73);
            this.gbGeneral.TabIndex = 2;
            this.gbGeneral.TabStop = false;
            this.gbGeneral.Text = "General";
            // 
            // qvaltxtFlowType
            // 
            this.qvaltxtFlowType.Caption = "Flow type";
            this.qvaltxtFlowType.Location = new System.Drawing.Point(11, 18);
            this.qvaltxtFlowType.Margin1 = 130;
            this.qvaltxtFlowType.Margin2 = 215;
            this.qvaltxtFlowType.Name = "qvaltxtFlowType";
            this.qvaltxtFlowType.QValue = null;
            this.qvaltxtFlowType.ReadOnly = true;
            this.qvaltxtFlowType.Size = new System.Drawing.Size(280, 22);
            this.qvaltxtFlowType.TabIndex = 0;
            this.qvaltxtFlowType.TabStop = false;
            // 
            // qvaltxtLength
            // 
            this.qvaltxtLength.Caption = "Length";
            this.qvaltxtLength.Location = new System.Drawing.Point(11, 42);
            this.qvaltxtLength.Margin1 = 130;
            this.qvaltxtLength.Margin2 = 215;
            this.qvaltxtLength.Name = "qvaltxtLength";
            this.qvaltxtLength.QValue = null;
            this.qvaltxtLength.ReadOnly = true;
            this.qvaltxtLength.Size = new System.Drawing.Size(280, 22);
            this.qvaltxtLength.TabIndex = 1;
            this.qvaltxtLength.TabStop = false;
            // 
            // lblDiameter
            // 
            this.lblDiameter.AutoSize = true;
            this.lblDiameter.Location = new System.Drawing.Point(6, 198);
            this.lblDiameter.Name = "lblDiameter";
            this.lblDiameter.Size = new System.Drawing.Size(82, 13);
            this.lblDiameter.TabIndex = 14;
            this.lblDiameter.Text = "Nominal diameter";
            // 
            // QInputSheetPipelineOnshore
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "QInputSheetPipelineOnshore";
            this.Size = new System.Drawing.Size(320, 434);
            this.qvalcntMain.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPagePipeSize.ResumeLayout(false);
            this.gbPipeSize.ResumeLayout(false);
            this.gbPipeSize.PerformLayout();
            this.tabPageSlugCatcher.ResumeLayout(false);
            this.gbOutletSC.ResumeLayout(false);
            this.gbInletSC.ResumeLayout(false);
            this.tabPageInsulatePipeline.ResumeLayout(false);
            this.gbPipelineWinterisation.ResumeLayout(false);
            this.grpInsulatePipeline.ResumeLayout(false);
            this.gbGeneral.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private RalnoTo.Questor.CoreUI.SubComponentButton cmpcmdConstructionDuration;
        private RalnoTo.Questor.CoreUI.SubComponentButton cmpcmdPipelineSections;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPagePipeSize;
        private System.Windows.Forms.GroupBox gbPipeSize;
        private RalnoTo.Questor.Presentation.QValueControls.QValueComboBox qvcboMaterial;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvtxtGasFlowrate;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvtxtPressureIn;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvtxtPressureOut;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvtxtPipeTemp;
        private RalnoTo.Questor.Presentation.QValueControls.DiameterQValueComboBox qvcboNominalDiameter;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvtxtCorrosionAllowance;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvtxtWallThickness;
        private System.Windows.Forms.TabPage tabPageSlugCatcher;
        private System.Windows.Forms.TabPage tabPageInsulatePipeline;
        private RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton qvradLockedPressure;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvtxtHCLiquidFlowrate;
        private RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox qvchkFixedDiameter;
        private RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox qvchkOutSlugCatcher;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvtxtInSlugVolume;
        private RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox qvchkInSlugCatcher;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvtxtInSlugCatcherDiameter;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvtxtInLengthPerFinger;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvtxtInNoOfFingers;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvtxtOutNoOfFingers;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvtxtOutLengthPerFinger;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvtxtOutSlugCatcherDiameter;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvtxtOutSlugVolume;
        private System.Windows.Forms.GroupBox grpInsulatePipeline;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvtxtPipelineSections;
        private System.Windows.Forms.GroupBox gbOutletSC;
        private RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox qvchkIncreasedFoundation;
        private RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox qvlchkWinterFacilities;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvtxtWaterFlowrate;
        private System.Windows.Forms.GroupBox gbPipelineWinterisation;
        private RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox qvchkElevatePipeline;
        private RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox qvchkInsulatePipeline;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvtxtCladdingThickness;
        private System.Windows.Forms.GroupBox gbGeneral;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtFlowType;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtLength;
        private System.Windows.Forms.Label lblDiameter;
        private System.Windows.Forms.GroupBox gbInletSC;
    }
}
