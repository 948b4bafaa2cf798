using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Presentation
{
	partial class frmSubseaLinkUmbilical
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			Precision precision1 = new Precision();
			Precision precision2 = new Precision();
			Precision precision3 = new Precision();
			Precision precision4 = new Precision();
			Precision precision5 = new Precision();
			Precision precision6 = new Precision();
			this.qValueContainer1 = new QValueContainer();
			this.gbTubesAndCables = new System.Windows.Forms.GroupBox();
			this.qvaltxtOpticalSignalCableNumber = new QValueTextBox();
			this.qvalchkOpticalSignalCables = new QValueCheckBox();
			this.lblOpticalSignalCables = new System.Windows.Forms.Label();
			this.qvalcboStandardPowerCablesSize = new QValueComboBox();
			this.qvalcboHighLoadPowerCablesSize = new QValueComboBox();
			this.qvaltxtHighLoadPowerCablesNumber = new QValueTextBox();
			this.qvaltxtStandardPowerCablesNumber = new QValueTextBox();
			this.qvalchkHighLoadPowerCables = new QValueCheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.qvalchkStandardPowerCables = new QValueCheckBox();
			this.lblSizeOfPath1 = new System.Windows.Forms.Label();
			this.lblSelected = new System.Windows.Forms.Label();
			this.lblSizeOfSecondaryPath = new System.Windows.Forms.Label();
			this.qvalcboChemicalTubesSize2 = new QValueComboBox();
			this.qvalcboControlTubesSize2 = new QValueComboBox();
			this.lblNumberOfSecondaryPaths = new System.Windows.Forms.Label();
			this.qvaltxtChemicalTubeNumber2 = new QValueTextBox();
			this.qvaltxtControlTubeNumber2 = new QValueTextBox();
			this.lblSizeOfPrimaryPath = new System.Windows.Forms.Label();
			this.qvaltxtElectricalSignalCableSize = new QValueTextBox();
			this.qvalcboControlTubesSize1 = new QValueComboBox();
			this.qvalcboChemicalTubesSize1 = new QValueComboBox();
			this.lblNumberOfPrimaryPaths = new System.Windows.Forms.Label();
			this.qvaltxtElectricalSignalCableNumber = new QValueTextBox();
			this.qvaltxtChemicalTubeNumber1 = new QValueTextBox();
			this.qvaltxtControlTubeNumber1 = new QValueTextBox();
			this.qvalchkInhibitorChemicals = new QValueCheckBox();
			this.qvalchkElectricalSignalCables = new QValueCheckBox();
			this.lblSizeOfPath2 = new System.Windows.Forms.Label();
			this.lblNumberOfPaths2 = new System.Windows.Forms.Label();
			this.lblNumberOfPaths1 = new System.Windows.Forms.Label();
			this.gbGeneral = new System.Windows.Forms.GroupBox();
			this.lblTo = new System.Windows.Forms.Label();
			this.lblFrom = new System.Windows.Forms.Label();
			this.lblLength = new System.Windows.Forms.Label();
			this.qvaltxtToEndAlias = new QValueTextBox();
			this.qvaltxtUmbilicalLength = new QValueTextBox();
			this.qvaltxtFromEndAlias = new QValueTextBox();
			this.qvalcntMain.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.gbTubesAndCables.SuspendLayout();
			this.gbGeneral.SuspendLayout();
			this.SuspendLayout();
			// 
			// qvalcntMain
			// 
			this.qvalcntMain.Controls.Add(this.gbGeneral);
			this.qvalcntMain.Controls.Add(this.gbTubesAndCables);
			this.qvalcntMain.Size = new System.Drawing.Size(697, 312);
			// 
			// pnlButtons
			// 
			this.pnlButtons.Location = new System.Drawing.Point(0, 274);
			this.pnlButtons.Size = new System.Drawing.Size(697, 38);
			this.pnlButtons.TabIndex = 1;
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(32767, 8);
			// 
			// cmdCancel
			// 
			this.cmdCancel.Location = new System.Drawing.Point(32767, 8);
			// 
			// qValueContainer1
			// 
			this.qValueContainer1.ComponentForSynchronisation = null;
			this.qValueContainer1.ComponentForUnlockAll = null;
			this.qValueContainer1.Location = new System.Drawing.Point(0, 0);
			this.qValueContainer1.Name = "qValueContainer1";
			this.qValueContainer1.Size = new System.Drawing.Size(272, 284);
			this.qValueContainer1.TabIndex = 1;
			// 
			// gbTubesAndCables
			// 
			this.gbTubesAndCables.Controls.Add(this.qvaltxtOpticalSignalCableNumber);
			this.gbTubesAndCables.Controls.Add(this.qvalchkOpticalSignalCables);
			this.gbTubesAndCables.Controls.Add(this.lblOpticalSignalCables);
			this.gbTubesAndCables.Controls.Add(this.qvalcboStandardPowerCablesSize);
			this.gbTubesAndCables.Controls.Add(this.qvalcboHighLoadPowerCablesSize);
			this.gbTubesAndCables.Controls.Add(this.qvaltxtHighLoadPowerCablesNumber);
			this.gbTubesAndCables.Controls.Add(this.qvaltxtStandardPowerCablesNumber);
			this.gbTubesAndCables.Controls.Add(this.qvalchkHighLoadPowerCables);
			this.gbTubesAndCables.Controls.Add(this.label1);
			this.gbTubesAndCables.Controls.Add(this.qvalchkStandardPowerCables);
			this.gbTubesAndCables.Controls.Add(this.lblSizeOfPath1);
			this.gbTubesAndCables.Controls.Add(this.lblSelected);
			this.gbTubesAndCables.Controls.Add(this.lblSizeOfSecondaryPath);
			this.gbTubesAndCables.Controls.Add(this.qvalcboChemicalTubesSize2);
			this.gbTubesAndCables.Controls.Add(this.qvalcboControlTubesSize2);
			this.gbTubesAndCables.Controls.Add(this.lblNumberOfSecondaryPaths);
			this.gbTubesAndCables.Controls.Add(this.qvaltxtChemicalTubeNumber2);
			this.gbTubesAndCables.Controls.Add(this.qvaltxtControlTubeNumber2);
			this.gbTubesAndCables.Controls.Add(this.lblSizeOfPrimaryPath);
			this.gbTubesAndCables.Controls.Add(this.qvaltxtElectricalSignalCableSize);
			this.gbTubesAndCables.Controls.Add(this.qvalcboControlTubesSize1);
			this.gbTubesAndCables.Controls.Add(this.qvalcboChemicalTubesSize1);
			this.gbTubesAndCables.Controls.Add(this.lblNumberOfPrimaryPaths);
			this.gbTubesAndCables.Controls.Add(this.qvaltxtElectricalSignalCableNumber);
			this.gbTubesAndCables.Controls.Add(this.qvaltxtChemicalTubeNumber1);
			this.gbTubesAndCables.Controls.Add(this.qvaltxtControlTubeNumber1);
			this.gbTubesAndCables.Controls.Add(this.qvalchkInhibitorChemicals);
			this.gbTubesAndCables.Controls.Add(this.qvalchkElectricalSignalCables);
			this.gbTubesAndCables.Controls.Add(this.lblSizeOfPath2);
			this.gbTubesAndCables.Controls.Add(this.lblNumberOfPaths2);
			this.gbTubesAndCables.Controls.Add(this.lblNumberOfPaths1);
			this.gbTubesAndCables.Location = new System.Drawing.Point(8, 60);
			this.gbTubesAndCables.Name = "gbTubesAndCables";
			this.gbTubesAndCables.Size = new System.Drawing.Size(681, 207);
			this.gbTubesAndCables.TabIndex = 1;
			this.gbTubesAndCables.TabStop = false;
			this.gbTubesAndCables.Text = "Tubes and cables";
			// 
			// qvaltxtOpticalSignalCableNumber
			// 
			this.qvaltxtOpticalSignalCableNumber.Caption = "";
			this.qvaltxtOpticalSignalCableNumber.Location = new System.Drawing.Point(184, 128);
			this.qvaltxtOpticalSignalCableNumber.Margin1 = 20;
			this.qvaltxtOpticalSignalCableNumber.Margin2 = 95;
			this.qvaltxtOpticalSignalCableNumber.Name = "qvaltxtOpticalSignalCableNumber";
			this.qvaltxtOpticalSignalCableNumber.Size = new System.Drawing.Size(120, 22);
			this.qvaltxtOpticalSignalCableNumber.TabIndex = 13;
			// 
			// qvalchkOpticalSignalCables
			// 
			this.qvalchkOpticalSignalCables.Caption = "";
			this.qvalchkOpticalSignalCables.Location = new System.Drawing.Point(130, 126);
			this.qvalchkOpticalSignalCables.Name = "qvalchkOpticalSignalCables";
			this.qvalchkOpticalSignalCables.Size = new System.Drawing.Size(50, 23);
			this.qvalchkOpticalSignalCables.TabIndex = 12;
			// 
			// lblOpticalSignalCables
			// 
			this.lblOpticalSignalCables.AutoSize = true;
			this.lblOpticalSignalCables.Location = new System.Drawing.Point(8, 128);
			this.lblOpticalSignalCables.Name = "lblOpticalSignalCables";
			this.lblOpticalSignalCables.Size = new System.Drawing.Size(104, 13);
			this.lblOpticalSignalCables.TabIndex = 80;
			this.lblOpticalSignalCables.Text = "Optical signal cables";
			// 
			// qvalcboStandardPowerCablesSize
			// 
			this.qvalcboStandardPowerCablesSize.Caption = "";
			this.qvalcboStandardPowerCablesSize.Location = new System.Drawing.Point(300, 152);
			this.qvalcboStandardPowerCablesSize.Margin1 = 20;
			this.qvalcboStandardPowerCablesSize.Margin2 = 95;
			this.qvalcboStandardPowerCablesSize.Name = "qvalcboStandardPowerCablesSize";
			precision1.Digits = 3;
			precision1.Type = QPrecisionType.DecimalPlaces;
			this.qvalcboStandardPowerCablesSize.Precision = precision1;
			this.qvalcboStandardPowerCablesSize.Size = new System.Drawing.Size(120, 22);
			this.qvalcboStandardPowerCablesSize.TabIndex = 16;
			this.qvalcboStandardPowerCablesSize.UseEnumeration = false;
			// 
			// qvalcboHighLoadPowerCablesSize
			// 
			this.qvalcboHighLoadPowerCablesSize.Caption = "";
			this.qvalcboHighLoadPowerCablesSize.Location = new System.Drawing.Point(300, 176);
			this.qvalcboHighLoadPowerCablesSize.Margin1 = 20;
			this.qvalcboHighLoadPowerCablesSize.Margin2 = 95;
			this.qvalcboHighLoadPowerCablesSize.Name = "qvalcboHighLoadPowerCablesSize";
			precision2.Digits = 3;
			precision2.Type = QPrecisionType.DecimalPlaces;
			this.qvalcboHighLoadPowerCablesSize.Precision = precision2;
			this.qvalcboHighLoadPowerCablesSize.Size = new System.Drawing.Size(120, 22);
			this.qvalcboHighLoadPowerCablesSize.TabIndex = 19;
			this.qvalcboHighLoadPowerCablesSize.UseEnumeration = false;
			// 
			// qvaltxtHighLoadPowerCablesNumber
			// 
			this.qvaltxtHighLoadPowerCablesNumber.Caption = "";
			this.qvaltxtHighLoadPowerCablesNumber.Location = new System.Drawing.Point(184, 176);
			this.qvaltxtHighLoadPowerCablesNumber.Margin1 = 20;
			this.qvaltxtHighLoadPowerCablesNumber.Margin2 = 95;
			this.qvaltxtHighLoadPowerCablesNumber.Name = "qvaltxtHighLoadPowerCablesNumber";
			this.qvaltxtHighLoadPowerCablesNumber.Size = new System.Drawing.Size(116, 22);
			this.qvaltxtHighLoadPowerCablesNumber.TabIndex = 18;
			// 
			// qvaltxtStandardPowerCablesNumber
			// 
			this.qvaltxtStandardPowerCablesNumber.Caption = "";
			this.qvaltxtStandardPowerCablesNumber.Location = new System.Drawing.Point(184, 152);
			this.qvaltxtStandardPowerCablesNumber.Margin1 = 20;
			this.qvaltxtStandardPowerCablesNumber.Margin2 = 95;
			this.qvaltxtStandardPowerCablesNumber.Name = "qvaltxtStandardPowerCablesNumber";
			this.qvaltxtStandardPowerCablesNumber.Size = new System.Drawing.Size(116, 22);
			this.qvaltxtStandardPowerCablesNumber.TabIndex = 15;
			// 
			// qvalchkHighLoadPowerCables
			// 
			this.qvalchkHighLoadPowerCables.Caption = "";
			this.qvalchkHighLoadPowerCables.Location = new System.Drawing.Point(130, 174);
			this.qvalchkHighLoadPowerCables.Name = "qvalchkHighLoadPowerCables";
			this.qvalchkHighLoadPowerCables.Size = new System.Drawing.Size(50, 23);
			this.qvalchkHighLoadPowerCables.TabIndex = 17;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 176);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(118, 13);
			this.label1.TabIndex = 78;
			this.label1.Text = "High load power cables";
			// 
			// qvalchkStandardPowerCables
			// 
			this.qvalchkStandardPowerCables.Caption = "";
			this.qvalchkStandardPowerCables.Location = new System.Drawing.Point(130, 150);
			this.qvalchkStandardPowerCables.Name = "qvalchkStandardPowerCables";
			this.qvalchkStandardPowerCables.Size = new System.Drawing.Size(50, 23);
			this.qvalchkStandardPowerCables.TabIndex = 14;
			// 
			// lblSizeOfPath1
			// 
			this.lblSizeOfPath1.AutoSize = true;
			this.lblSizeOfPath1.Location = new System.Drawing.Point(8, 152);
			this.lblSizeOfPath1.Name = "lblSizeOfPath1";
			this.lblSizeOfPath1.Size = new System.Drawing.Size(116, 13);
			this.lblSizeOfPath1.TabIndex = 77;
			this.lblSizeOfPath1.Text = "Standard power cables";
			// 
			// lblSelected
			// 
			this.lblSelected.Location = new System.Drawing.Point(116, 16);
			this.lblSelected.Name = "lblSelected";
			this.lblSelected.Size = new System.Drawing.Size(85, 34);
			this.lblSelected.TabIndex = 70;
			this.lblSelected.Text = "Selected";
			this.lblSelected.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblSizeOfSecondaryPath
			// 
			this.lblSizeOfSecondaryPath.Location = new System.Drawing.Point(562, 16);
			this.lblSizeOfSecondaryPath.Name = "lblSizeOfSecondaryPath";
			this.lblSizeOfSecondaryPath.Size = new System.Drawing.Size(83, 34);
			this.lblSizeOfSecondaryPath.TabIndex = 69;
			this.lblSizeOfSecondaryPath.Text = "Size of secondary path";
			this.lblSizeOfSecondaryPath.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// qvalcboChemicalTubesSize2
			// 
			this.qvalcboChemicalTubesSize2.Caption = "";
			this.qvalcboChemicalTubesSize2.Location = new System.Drawing.Point(544, 80);
			this.qvalcboChemicalTubesSize2.Margin1 = 20;
			this.qvalcboChemicalTubesSize2.Margin2 = 95;
			this.qvalcboChemicalTubesSize2.Name = "qvalcboChemicalTubesSize2";
			precision3.Digits = 3;
			precision3.Type = QPrecisionType.DecimalPlaces;
			this.qvalcboChemicalTubesSize2.Precision = precision3;
			this.qvalcboChemicalTubesSize2.Size = new System.Drawing.Size(116, 22);
			this.qvalcboChemicalTubesSize2.TabIndex = 8;
			this.qvalcboChemicalTubesSize2.UseEnumeration = false;
			this.qvalcboChemicalTubesSize2.UnitChanged += new UnitChangedEventHandler(this.ChangeTubeDiameterUnit);
			// 
			// qvalcboControlTubesSize2
			// 
			this.qvalcboControlTubesSize2.Caption = "";
			this.qvalcboControlTubesSize2.Location = new System.Drawing.Point(544, 56);
			this.qvalcboControlTubesSize2.Margin1 = 20;
			this.qvalcboControlTubesSize2.Margin2 = 95;
			this.qvalcboControlTubesSize2.Name = "qvalcboControlTubesSize2";
			precision4.Digits = 3;
			precision4.Type = QPrecisionType.DecimalPlaces;
			this.qvalcboControlTubesSize2.Precision = precision4;
			this.qvalcboControlTubesSize2.Size = new System.Drawing.Size(116, 22);
			this.qvalcboControlTubesSize2.TabIndex = 3;
			this.qvalcboControlTubesSize2.UseEnumeration = false;
			this.qvalcboControlTubesSize2.UnitChanged += new UnitChangedEventHandler(this.ChangeTubeDiameterUnit);
			// 
			// lblNumberOfSecondaryPaths
			// 
			this.lblNumberOfSecondaryPaths.Location = new System.Drawing.Point(438, 16);
			this.lblNumberOfSecondaryPaths.Name = "lblNumberOfSecondaryPaths";
			this.lblNumberOfSecondaryPaths.Size = new System.Drawing.Size(103, 34);
			this.lblNumberOfSecondaryPaths.TabIndex = 66;
			this.lblNumberOfSecondaryPaths.Text = "Number of secondary paths";
			this.lblNumberOfSecondaryPaths.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// qvaltxtChemicalTubeNumber2
			// 
			this.qvaltxtChemicalTubeNumber2.Caption = "";
			this.qvaltxtChemicalTubeNumber2.Location = new System.Drawing.Point(428, 80);
			this.qvaltxtChemicalTubeNumber2.Margin1 = 20;
			this.qvaltxtChemicalTubeNumber2.Margin2 = 95;
			this.qvaltxtChemicalTubeNumber2.Name = "qvaltxtChemicalTubeNumber2";
			this.qvaltxtChemicalTubeNumber2.Size = new System.Drawing.Size(116, 22);
			this.qvaltxtChemicalTubeNumber2.TabIndex = 7;
			// 
			// qvaltxtControlTubeNumber2
			// 
			this.qvaltxtControlTubeNumber2.Caption = "";
			this.qvaltxtControlTubeNumber2.Location = new System.Drawing.Point(428, 56);
			this.qvaltxtControlTubeNumber2.Margin1 = 20;
			this.qvaltxtControlTubeNumber2.Margin2 = 95;
			this.qvaltxtControlTubeNumber2.Name = "qvaltxtControlTubeNumber2";
			this.qvaltxtControlTubeNumber2.Size = new System.Drawing.Size(116, 22);
			this.qvaltxtControlTubeNumber2.TabIndex = 2;
			// 
			// lblSizeOfPrimaryPath
			// 
			this.lblSizeOfPrimaryPath.Location = new System.Drawing.Point(324, 16);
			this.lblSizeOfPrimaryPath.Name = "lblSizeOfPrimaryPath";
			this.lblSizeOfPrimaryPath.Size = new System.Drawing.Size(73, 34);
			this.lblSizeOfPrimaryPath.TabIndex = 63;
			this.lblSizeOfPrimaryPath.Text = "Size of primary path";
			this.lblSizeOfPrimaryPath.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// qvaltxtElectricalSignalCableSize
			// 
			this.qvaltxtElectricalSignalCableSize.Caption = "";
			this.qvaltxtElectricalSignalCableSize.Location = new System.Drawing.Point(300, 104);
			this.qvaltxtElectricalSignalCableSize.Margin1 = 20;
			this.qvaltxtElectricalSignalCableSize.Margin2 = 95;
			this.qvaltxtElectricalSignalCableSize.Name = "qvaltxtElectricalSignalCableSize";
			this.qvaltxtElectricalSignalCableSize.ReadOnly = true;
			this.qvaltxtElectricalSignalCableSize.Size = new System.Drawing.Size(120, 22);
			this.qvaltxtElectricalSignalCableSize.TabIndex = 11;
			// 
			// qvalcboControlTubesSize1
			// 
			this.qvalcboControlTubesSize1.Caption = "";
			this.qvalcboControlTubesSize1.Location = new System.Drawing.Point(300, 56);
			this.qvalcboControlTubesSize1.Margin1 = 20;
			this.qvalcboControlTubesSize1.Margin2 = 95;
			this.qvalcboControlTubesSize1.Name = "qvalcboControlTubesSize1";
			precision5.Digits = 3;
			precision5.Type = QPrecisionType.DecimalPlaces;
			this.qvalcboControlTubesSize1.Precision = precision5;
			this.qvalcboControlTubesSize1.Size = new System.Drawing.Size(116, 22);
			this.qvalcboControlTubesSize1.TabIndex = 1;
			this.qvalcboControlTubesSize1.UseEnumeration = false;
			this.qvalcboControlTubesSize1.UnitChanged += new UnitChangedEventHandler(this.ChangeTubeDiameterUnit);
			// 
			// qvalcboChemicalTubesSize1
			// 
			this.qvalcboChemicalTubesSize1.Caption = "";
			this.qvalcboChemicalTubesSize1.Location = new System.Drawing.Point(300, 80);
			this.qvalcboChemicalTubesSize1.Margin1 = 20;
			this.qvalcboChemicalTubesSize1.Margin2 = 95;
			this.qvalcboChemicalTubesSize1.Name = "qvalcboChemicalTubesSize1";
			precision6.Digits = 3;
			precision6.Type = QPrecisionType.DecimalPlaces;
			this.qvalcboChemicalTubesSize1.Precision = precision6;
			this.qvalcboChemicalTubesSize1.Size = new System.Drawing.Size(116, 22);
			this.qvalcboChemicalTubesSize1.TabIndex = 6;
			this.qvalcboChemicalTubesSize1.UseEnumeration = false;
			this.qvalcboChemicalTubesSize1.UnitChanged += new UnitChangedEventHandler(this.ChangeTubeDiameterUnit);
			// 
			// lblNumberOfPrimaryPaths
			// 
			this.lblNumberOfPrimaryPaths.Location = new System.Drawing.Point(202, 16);
			this.lblNumberOfPrimaryPaths.Name = "lblNumberOfPrimaryPaths";
			this.lblNumberOfPrimaryPaths.Size = new System.Drawing.Size(85, 34);
			this.lblNumberOfPrimaryPaths.TabIndex = 57;
			this.lblNumberOfPrimaryPaths.Text = "Number of primary paths";
			this.lblNumberOfPrimaryPaths.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// qvaltxtElectricalSignalCableNumber
			// 
			this.qvaltxtElectricalSignalCableNumber.Caption = "";
			this.qvaltxtElectricalSignalCableNumber.Location = new System.Drawing.Point(184, 104);
			this.qvaltxtElectricalSignalCableNumber.Margin1 = 20;
			this.qvaltxtElectricalSignalCableNumber.Margin2 = 95;
			this.qvaltxtElectricalSignalCableNumber.Name = "qvaltxtElectricalSignalCableNumber";
			this.qvaltxtElectricalSignalCableNumber.Size = new System.Drawing.Size(120, 22);
			this.qvaltxtElectricalSignalCableNumber.TabIndex = 10;
			// 
			// qvaltxtChemicalTubeNumber1
			// 
			this.qvaltxtChemicalTubeNumber1.Caption = "";
			this.qvaltxtChemicalTubeNumber1.Location = new System.Drawing.Point(184, 80);
			this.qvaltxtChemicalTubeNumber1.Margin1 = 20;
			this.qvaltxtChemicalTubeNumber1.Margin2 = 95;
			this.qvaltxtChemicalTubeNumber1.Name = "qvaltxtChemicalTubeNumber1";
			this.qvaltxtChemicalTubeNumber1.Size = new System.Drawing.Size(116, 22);
			this.qvaltxtChemicalTubeNumber1.TabIndex = 5;
			// 
			// qvaltxtControlTubeNumber1
			// 
			this.qvaltxtControlTubeNumber1.Caption = "";
			this.qvaltxtControlTubeNumber1.Location = new System.Drawing.Point(184, 56);
			this.qvaltxtControlTubeNumber1.Margin1 = 20;
			this.qvaltxtControlTubeNumber1.Margin2 = 95;
			this.qvaltxtControlTubeNumber1.Name = "qvaltxtControlTubeNumber1";
			this.qvaltxtControlTubeNumber1.Size = new System.Drawing.Size(116, 22);
			this.qvaltxtControlTubeNumber1.TabIndex = 0;
			// 
			// qvalchkInhibitorChemicals
			// 
			this.qvalchkInhibitorChemicals.Caption = "";
			this.qvalchkInhibitorChemicals.Location = new System.Drawing.Point(130, 78);
			this.qvalchkInhibitorChemicals.Name = "qvalchkInhibitorChemicals";
			this.qvalchkInhibitorChemicals.Size = new System.Drawing.Size(50, 23);
			this.qvalchkInhibitorChemicals.TabIndex = 4;
			// 
			// qvalchkElectricalSignalCables
			// 
			this.qvalchkElectricalSignalCables.Caption = "";
			this.qvalchkElectricalSignalCables.Location = new System.Drawing.Point(130, 102);
			this.qvalchkElectricalSignalCables.Name = "qvalchkElectricalSignalCables";
			this.qvalchkElectricalSignalCables.Size = new System.Drawing.Size(50, 23);
			this.qvalchkElectricalSignalCables.TabIndex = 9;
			// 
			// lblSizeOfPath2
			// 
			this.lblSizeOfPath2.AutoSize = true;
			this.lblSizeOfPath2.Location = new System.Drawing.Point(8, 80);
			this.lblSizeOfPath2.Name = "lblSizeOfPath2";
			this.lblSizeOfPath2.Size = new System.Drawing.Size(79, 13);
			this.lblSizeOfPath2.TabIndex = 46;
			this.lblSizeOfPath2.Text = "Chemical tubes";
			// 
			// lblNumberOfPaths2
			// 
			this.lblNumberOfPaths2.AutoSize = true;
			this.lblNumberOfPaths2.Location = new System.Drawing.Point(8, 104);
			this.lblNumberOfPaths2.Name = "lblNumberOfPaths2";
			this.lblNumberOfPaths2.Size = new System.Drawing.Size(114, 13);
			this.lblNumberOfPaths2.TabIndex = 44;
			this.lblNumberOfPaths2.Text = "Electrical signal cables";
			// 
			// lblNumberOfPaths1
			// 
			this.lblNumberOfPaths1.AutoSize = true;
			this.lblNumberOfPaths1.Location = new System.Drawing.Point(8, 56);
			this.lblNumberOfPaths1.Name = "lblNumberOfPaths1";
			this.lblNumberOfPaths1.Size = new System.Drawing.Size(69, 13);
			this.lblNumberOfPaths1.TabIndex = 43;
			this.lblNumberOfPaths1.Text = "Control tubes";
			// 
			// gbGeneral
			// 
			this.gbGeneral.Controls.Add(this.lblTo);
			this.gbGeneral.Controls.Add(this.lblFrom);
			this.gbGeneral.Controls.Add(this.lblLength);
			this.gbGeneral.Controls.Add(this.qvaltxtToEndAlias);
			this.gbGeneral.Controls.Add(this.qvaltxtUmbilicalLength);
			this.gbGeneral.Controls.Add(this.qvaltxtFromEndAlias);
			this.gbGeneral.Location = new System.Drawing.Point(8, 7);
			this.gbGeneral.Name = "gbGeneral";
			this.gbGeneral.Size = new System.Drawing.Size(681, 46);
			this.gbGeneral.TabIndex = 0;
			this.gbGeneral.TabStop = false;
			this.gbGeneral.Text = "General";
			// 
			// lblTo
			// 
			this.lblTo.AutoSize = true;
			this.lblTo.Location = new System.Drawing.Point(440, 22);
			this.lblTo.Name = "lblTo";
			this.lblTo.Size = new System.Drawing.Size(20, 13);
			this.lblTo.TabIndex = 6;
			this.lblTo.Text = "To";
			// 
			// lblFrom
			// 
			this.lblFrom.AutoSize = true;
			this.lblFrom.Location = new System.Drawing.Point(178, 22);
			this.lblFrom.Name = "lblFrom";
			this.lblFrom.Size = new System.Drawing.Size(30, 13);
			this.lblFrom.TabIndex = 5;
			this.lblFrom.Text = "From";
			// 
			// lblLength
			// 
			this.lblLength.AutoSize = true;
			this.lblLength.Location = new System.Drawing.Point(8, 22);
			this.lblLength.Name = "lblLength";
			this.lblLength.Size = new System.Drawing.Size(40, 13);
			this.lblLength.TabIndex = 4;
			this.lblLength.Text = "Length";
			// 
			// qvaltxtToEndAlias
			// 
			this.qvaltxtToEndAlias.Caption = "";
			this.qvaltxtToEndAlias.Location = new System.Drawing.Point(430, 19);
			this.qvaltxtToEndAlias.Margin1 = 35;
			this.qvaltxtToEndAlias.Margin2 = 235;
			this.qvaltxtToEndAlias.Name = "qvaltxtToEndAlias";
			this.qvaltxtToEndAlias.ReadOnly = true;
			this.qvaltxtToEndAlias.Size = new System.Drawing.Size(240, 24);
			this.qvaltxtToEndAlias.TabIndex = 3;
			this.qvaltxtToEndAlias.TabStop = false;
			// 
			// qvaltxtUmbilicalLength
			// 
			this.qvaltxtUmbilicalLength.Caption = "";
			this.qvaltxtUmbilicalLength.Location = new System.Drawing.Point(11, 19);
			this.qvaltxtUmbilicalLength.Margin1 = 50;
			this.qvaltxtUmbilicalLength.Margin2 = 120;
			this.qvaltxtUmbilicalLength.Name = "qvaltxtUmbilicalLength";
			this.qvaltxtUmbilicalLength.Size = new System.Drawing.Size(151, 22);
			this.qvaltxtUmbilicalLength.TabIndex = 1;
			// 
			// qvaltxtFromEndAlias
			// 
			this.qvaltxtFromEndAlias.Caption = "";
			this.qvaltxtFromEndAlias.Location = new System.Drawing.Point(180, 19);
			this.qvaltxtFromEndAlias.Margin1 = 35;
			this.qvaltxtFromEndAlias.Margin2 = 235;
			this.qvaltxtFromEndAlias.Name = "qvaltxtFromEndAlias";
			this.qvaltxtFromEndAlias.ReadOnly = true;
			this.qvaltxtFromEndAlias.Size = new System.Drawing.Size(242, 24);
			this.qvaltxtFromEndAlias.TabIndex = 2;
			this.qvaltxtFromEndAlias.TabStop = false;
			// 
			// frmSubseaLinkUmbilical
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(697, 312);
			this.Controls.Add(this.qValueContainer1);
			this.Name = "frmSubseaLinkUmbilical";
			this.Text = "Link umbilical properties";
			this.Controls.SetChildIndex(this.qValueContainer1, 0);
			this.Controls.SetChildIndex(this.qvalcntMain, 0);
			this.Controls.SetChildIndex(this.pnlButtons, 0);
			this.qvalcntMain.ResumeLayout(false);
			this.pnlButtons.ResumeLayout(false);
			this.gbTubesAndCables.ResumeLayout(false);
			this.gbTubesAndCables.PerformLayout();
			this.gbGeneral.ResumeLayout(false);
			this.gbGeneral.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		private QValueContainer qValueContainer1;
		private System.Windows.Forms.GroupBox gbTubesAndCables;
		private System.Windows.Forms.Label lblSelected;
		private System.Windows.Forms.Label lblSizeOfSecondaryPath;
		private QValueComboBox qvalcboChemicalTubesSize2;
		private QValueComboBox qvalcboControlTubesSize2;
		private System.Windows.Forms.Label lblNumberOfSecondaryPaths;
		private QValueTextBox qvaltxtChemicalTubeNumber2;
		private QValueTextBox qvaltxtControlTubeNumber2;
		private System.Windows.Forms.Label lblSizeOfPrimaryPath;
		private QValueTextBox qvaltxtElectricalSignalCableSize;
		private QValueComboBox qvalcboControlTubesSize1;
		private QValueComboBox qvalcboChemicalTubesSize1;
		private System.Windows.Forms.Label lblNumberOfPrimaryPaths;
		private QValueTextBox qvaltxtElectricalSignalCableNumber;
		private QValueTextBox qvaltxtChemicalTubeNumber1;
		private QValueTextBox qvaltxtControlTubeNumber1;
		private QValueCheckBox qvalchkInhibitorChemicals;
		private QValueCheckBox qvalchkElectricalSignalCables;
		private System.Windows.Forms.Label lblSizeOfPath2;
		private System.Windows.Forms.Label lblNumberOfPaths2;
		private System.Windows.Forms.Label lblNumberOfPaths1;
		private QValueComboBox qvalcboStandardPowerCablesSize;
		private QValueComboBox qvalcboHighLoadPowerCablesSize;
		private QValueTextBox qvaltxtHighLoadPowerCablesNumber;
		private QValueTextBox qvaltxtStandardPowerCablesNumber;
		private QValueCheckBox qvalchkHighLoadPowerCables;
		private System.Windows.Forms.Label label1;
		private QValueCheckBox qvalchkStandardPowerCables;
		private System.Windows.Forms.Label lblSizeOfPath1;
		private QValueTextBox qvaltxtOpticalSignalCableNumber;
		private QValueCheckBox qvalchkOpticalSignalCables;
		private System.Windows.Forms.Label lblOpticalSignalCables;
		private System.Windows.Forms.GroupBox gbGeneral;
		private QValueTextBox qvaltxtUmbilicalLength;
		private QValueTextBox qvaltxtToEndAlias;
		private QValueTextBox qvaltxtFromEndAlias;
		private System.Windows.Forms.Label lblTo;
		private System.Windows.Forms.Label lblFrom;
		private System.Windows.Forms.Label lblLength;
	}
}
