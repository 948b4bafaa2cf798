using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Presentation
{
	partial class QInputSheetPowerCableOffshore
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

		private TabControl tabPowerCable;
		private TabPage tabPage1;
		private QValueCheckBox qvalchkRockInstallation;
		private QValueCheckBox qvalchkBurial;
		private QValueComboBox qvalcboConductorSize;
		private QValueComboBox qvalcboVoltage;
		private QValueTextBox qvaltxtPower;
		private GroupBox grpGeneral;
		/// <summary>
		/// Length and water depth are read-only on this sheet.
		/// </summary>
		private QValueTextBox qvaltxtLength;
		private QValueTextBox qvaltxtWaterDepth;
		private TabPage tabPage2;
		private GroupBox gbReceiving;
		private QValueComboBox qvalcboReceivingEndType;
		private QValueTextBox qvaltxtReceivingEndWaterDepth;
		/// <summary>
		/// Component names at each termination end are shown read-only.
		/// </summary>
		private QValueTextBox qvaltxtReceivingEndComponent;
		private GroupBox gbExportEnd;
		private QValueComboBox qvalcboExportEndType;
		private QValueTextBox qvaltxtExportEndWaterDepth;
		private QValueTextBox qvaltxtExportEndComponent;
		private Label labelControl2;
		private Label labelControl1;
		/// <summary>
		/// Has TabStop false, so it is reached only by mouse or by the focus change on unlock.
		/// </summary>
		private SubComponentButton cmpcmdVesselDurations;
		private QValueRadioButton qvalradCurrentType;
		private Label lblCurrentType;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// components stays null when the designer adds no components that need it, so the
			// check avoids a null dereference.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.tabPowerCable = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.lblCurrentType = new System.Windows.Forms.Label();
            this.qvalradCurrentType = new RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton();
            this.qvalchkRockInstallation = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.qvalchkBurial = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.qvalcboConductorSize = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvalcboVoltage = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvaltxtPower = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.gbReceiving = new System.Windows.Forms.GroupBox();
            this.labelControl2 = new System.Windows.Forms.Label();
            this.qvaltxtReceivingEndComponent = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalcboReceivingEndType = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvaltxtReceivingEndWaterDepth = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.gbExportEnd = new System.Windows.Forms.GroupBox();
            this.labelControl1 = new System.Windows.Forms.Label();
            this.qvaltxtExportEndWaterDepth = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtExportEndComponent = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalcboExportEndType = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.grpGeneral = new System.Windows.Forms.GroupBox();
            this.qvaltxtLength = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtWaterDepth = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.cmpcmdVesselDurations = new RalnoTo.Questor.CoreUI.SubComponentButton();
            this.qvalcntMain.SuspendLayout();
            this.tabPowerCable.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.gbReceiving.SuspendLayout();
            this.gbExportEnd.SuspendLayout();
            this.grpGeneral.SuspendLayout();
            this.SuspendLayout();
            // 
            // qvalcntMain
            // 
            this.qvalcntMain.Controls.Add(this.cmpcmdVesselDurations);
            this.qvalcntMain.Controls.Add(this.grpGeneral);
            this.qvalcntMain.Controls.Add(this.tabPowerCable);
            this.qvalcntMain.Size = new System.Drawing.Size(320, 345);
            this.qvalcntMain.TabIndex = 0;
            this.qvalcntMain.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvalcntMain_LockStatusChanged);
            // 
            // tabPowerCable
            // 
            this.tabPowerCable.Controls.Add(this.tabPage1);
            this.tabPowerCable.Controls.Add(this.tabPage2);
            this.tabPowerCable.Location = new System.Drawing.Point(3, 101);
            this.tabPowerCable.Name = "tabPowerCable";
            this.tabPowerCable.SelectedIndex = 0;
            this.tabPowerCable.Size = new System.Drawing.Size(312, 240);
            this.tabPowerCable.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.lblCurrentType);
            this.tabPage1.Controls.Add(this.qvalradCurrentType);
            this.tabPage1.Controls.Add(this.qvalchkRockInstallation);
            this.tabPage1.Controls.Add(this.qvalchkBurial);
            this.tabPage1.Controls.Add(this.qvalcboConductorSize);
            this.tabPage1.Controls.Add(this.qvalcboVoltage);
            this.tabPage1.Controls.Add(this.qvaltxtPower);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(304, 214);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Primary";
            // 
            // lblCurrentType
            // 
            this.lblCurrentType.AutoSize = true;
            this.lblCurrentType.Location = new System.Drawing.Point(4, 14);
            this.lblCurrentType.Name = "lblCurrentType";
            this.lblCurrentType.Size = new System.Drawing.Size(64, 13);
            this.lblCurrentType.TabIndex = 6;
            this.lblCurrentType.Text = "Current type";
            // 
            // qvalradCurrentType
            // 
            this.qvalradCurrentType.Location = new System.Drawing.Point(124, 12);
            this.qvalradCurrentType.Name = "qvalradCurrentType";
            this.qvalradCurrentType.Size = new System.Drawing.Size(172, 24);
            this.qvalradCurrentType.TabIndex = 0;
            // 
            // qvalchkRockInstallation
            // 
            this.qvalchkRockInstallation.Caption = "Rock installation";
            this.qvalchkRockInstallation.Location = new System.Drawing.Point(6, 167);
            this.qvalchkRockInstallation.Name = "qvalchkRockInstallation";
            this.qvalchkRockInstallation.Size = new System.Drawing.Size(158, 23);
            this.qvalchkRockInstallation.TabIndex = 4;
            // 
            // qvalchkBurial
            // 
            this.qvalchkBurial.Caption = "Burial";
            this.qvalchkBurial.Location = new System.Drawing.Point(6, 138);
            this.qvalchkBurial.Name = "qvalchkBurial";
            this.qvalchkBurial.Size = new System.Drawing.Size(158, 23);
            this.qvalchkBurial.TabIndex = 3;
            // 
            // qvalcboConductorSize
            // 
            this.qvalcboConductorSize.Caption = "Conductor size";
            this.qvalcboConductorSize.Location = new System.Drawing.Point(6, 108);
            this.qvalcboConductorSize.Margin1 = 125;
            this.qvalcboConductorSize.Margin2 = 225;
            this.qvalcboConductorSize.Name = "qvalcboConductorSize";
            this.qvalcboConductorSize.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 3);
            this.qvalcboConductorSize.Size = new System.Drawing.Size(280, 24);
            this.qvalcboConductorSize.TabIndex = 2;
            this.qvalcboConductorSize.UseEnumeration = false;
            // 
            // qvalcboVoltage
            // 
            this.qvalcboVoltage.Caption = "Voltage";
            this.qvalcboVoltage.Location = new System.Drawing.Point(6, 78);
            this.qvalcboVoltage.Margin1 = 125;
            this.qvalcboVoltage.Margin2 = 225;
            this.qvalcboVoltage.Name = "qvalcboVoltage";
            this.qvalcboVoltage.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 3);
            this.qvalcboVoltage.Size = new System.Drawing.Size(280, 24);
            this.qvalcboVoltage.TabIndex = 1;
            this.qvalcboVoltage.UseEnumeration = false;
            // 
            // qvaltxtPower
            // 
            this.qvaltxtPower.Caption = "Power";
            this.qvaltxtPower.Location = new System.Drawing.Point(6, 48);
            this.qvaltxtPower.Margin1 = 125;
            this.qvaltxtPower.Margin2 = 200;
            this.qvaltxtPower.Name = "qvaltxtPower";
            this.qvaltxtPower.Size = new System.Drawing.Size(280, 24);
            this.qvaltxtPower.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.gbReceiving);
            this.tabPage2.Controls.Add(this.gbExportEnd);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(304, 214);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Termination details";
            // 
            // gbReceiving
            // 
            this.gbReceiving.BackColor = System.Drawing.SystemColors.Control;
            this.gbReceiving.Controls.Add(this.labelControl2);
            this.gbReceiving.Controls.Add(this.qvaltxtReceivingEndComponent);
            this.gbReceiving.Controls.Add(this.qvalcboReceivingEndType);
            this.gbReceiving.Controls.Add(this.qvaltxtReceivingEndWaterDepth);
            this.gbReceiving.Location = new System.Drawing.Point(6, 110);
            this.gbReceiving.Name = "gbReceiving";
            this.gbReceiving.Size = new System.Drawing.Size(290, 98);
            this.gbReceiving.TabIndex = 3;
            this.gbReceiving.TabStop = false;
            this.gbReceiving.Text = "Receiving end";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(6, 44);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(89, 13);
            this.labelControl2.TabIndex = 4;
            this.labelControl2.Text = "Termination type";
            // 
            // qvaltxtReceivingEndComponent
            // 
            this.qvaltxtReceivingEndComponent.Caption = "Receiving component";
            this.qvaltxtReceivingEndComponent.Location = new System.Drawing.Point(6, 19);
            this.qvaltxtReceivingEndComponent.Margin1 = 140;
            this.qvaltxtReceivingEndComponent.Margin2 = 260;
            this.qvaltxtReceivingEndComponent.Name = "qvaltxtReceivingEndComponent";
            this.qvaltxtReceivingEndComponent.ReadOnly = true;
            this.qvaltxtReceivingEndComponent.Size = new System.Drawing.Size(280, 24);
            this.qvaltxtReceivingEndComponent.TabIndex = 0;
            // 
            // qvalcboReceivingEndType
            // 
            this.qvalcboReceivingEndType.Caption = "";
            this.qvalcboReceivingEndType.Location = new System.Drawing.Point(6, 44);
            this.qvalcboReceivingEndType.Margin1 = 140;
            this.qvalcboReceivingEndType.Margin2 = 260;
            this.qvalcboReceivingEndType.Name = "qvalcboReceivingEndType";
            this.qvalcboReceivingEndType.Size = new System.Drawing.Size(280, 24);
            this.qvalcboReceivingEndType.TabIndex = 1;
            this.qvalcboReceivingEndType.UseEnumeration = false;
            // 
            // qvaltxtReceivingEndWaterDepth
            // 
            this.qvaltxtReceivingEndWaterDepth.Caption = "Water depth";
            this.qvaltxtReceivingEndWaterDepth.Location = new System.Drawing.Point(6, 69);
            this.qvaltxtReceivingEndWaterDepth.Margin1 = 140;
            this.qvaltxtReceivingEndWaterDepth.Margin2 = 260;
            this.qvaltxtReceivingEndWaterDepth.Name = "qvaltxtReceivingEndWaterDepth";
            this.qvaltxtReceivingEndWaterDepth.Size = new System.Drawing.Size(280, 24);
            this.qvaltxtReceivingEndWaterDepth.TabIndex = 2;
            // 
            // gbExportEnd
            // 
            this.gbExportEnd.BackColor = System.Drawing.SystemColors.Control;
            this.gbExportEnd.Controls.Add(this.labelControl1);
            this.gbExportEnd.Controls.Add(this.qvaltxtExportEndWaterDepth);
            this.gbExportEnd.Controls.Add(this.qvaltxtExportEndComponent);
            this.gbExportEnd.Controls.Add(this.qvalcboExportEndType);
            this.gbExportEnd.Location = new System.Drawing.Point(6, 6);
            this.gbExportEnd.Name = "gbExportEnd";
            this.gbExportEnd.Size = new System.Drawing.Size(290, 98);
            this.gbExportEnd.TabIndex = 2;
            this.gbExportEnd.TabStop = false;
            this.gbExportEnd.Text = "Export end";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(6, 44);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(89, 13);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "Termination type";
            // 
            // qvaltxtExportEndWaterDepth
            // 
            this.qvaltxtExportEndWaterDepth.BackColor = System.Drawing.SystemColors.Control;
            this.qvaltxtExportEndWaterDepth.Caption = "Water depth";
            this.qvaltxtExportEndWaterDepth.Location = new System.Drawing.Point(6, 69);
            this.qvaltxtExportEndWaterDepth.Margin1 = 140;
            this.qvaltxtExportEndWaterDepth.Margin2 = 260;
            this.qvaltxtExportEndWaterDepth.Name = "qvaltxtExportEndWaterDepth";
            this.qvaltxtExportEndWaterDepth.Size = new System.Drawing.Size(280, 24);
            this.qvaltxtExportEndWaterDepth.TabIndex = 2;
            // 
            // qvaltxtExportEndComponent
            // 
            this.qvaltxtExportEndComponent.BackColor = System.Drawing.SystemColors.Control;
            this.qvaltxtExportEndComponent.Caption = "Export component";
            this.qvaltxtExportEndComponent.Location = new System.Drawing.Point(6, 19);
            this.qvaltxtExportEndComponent.Margin1 = 140;
            this.qvaltxtExportEndComponent.Margin2 = 260;
            this.qvaltxtExportEndComponent.Name = "qvaltxtExportEndComponent";
            this.qvaltxtExportEndComponent.ReadOnly = true;
            this.qvaltxtExportEndComponent.Size = new System.Drawing.Size(280, 24);
            this.qvaltxtExportEndComponent.TabIndex = 0;
            // 
            // qvalcboExportEndType
            // 
            this.qvalcboExportEndType.BackColor = System.Drawing.SystemColors.Control;
            this.qvalcboExportEndType.Caption = "";
            this.qvalcboExportEndType.Location = new System.Drawing.Point(6, 44);
            this.qvalcboExportEndType.Margin1 = 140;
            this.qvalcboExportEndType.Margin2 = 260;
            this.qvalcboExportEndType.Name = "qvalcboExportEndType";
            this.qvalcboExportEndType.Size = new System.Drawing.Size(280, 24);
            this.qvalcboExportEndType.TabIndex = 1;
            this.qvalcboExportEndType.UseEnumeration = false;
            // 
            // grpGeneral
            // 
            this.grpGeneral.Controls.Add(this.qvaltxtLength);
            this.grpGeneral.Controls.Add(this.qvaltxtWaterDepth);
            this.grpGeneral.Location = new System.Drawing.Point(7, 28);
            this.grpGeneral.Name = "grpGeneral";
            this.grpGeneral.Size = new System.Drawing.Size(304, 71);
            this.grpGeneral.TabIndex = 0;
            this.grpGeneral.TabStop = false;
            this.grpGeneral.Text = "General";
            // 
            // qvaltxtLength
            // 
            this.qvaltxtLength.Caption = "Length";
            this.qvaltxtLength.Location = new System.Drawing.Point(6, 19);
            this.qvaltxtLength.Margin1 = 125;
            this.qvaltxtLength.Margin2 = 200;
            this.qvaltxtLength.Name = "qvaltxtLength";
            this.qvaltxtLength.ReadOnly = true;
            this.qvaltxtLength.Size = new System.Drawing.Size(280, 22);
            this.qvaltxtLength.TabIndex = 0;
            this.qvaltxtLength.TabStop = false;
            // 
            // qvaltxtWaterDepth
            // 
            this.qvaltxtWaterDepth.Caption = "Water depth";
            this.qvaltxtWaterDepth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.qvaltxtWaterDepth.Location = new System.Drawing.Point(6, 43);
            this.qvaltxtWaterDepth.Margin1 = 125;
            this.qvaltxtWaterDepth.Margin2 = 200;
            this.qvaltxtWaterDepth.Name = "qvaltxtWaterDepth";
            this.qvaltxtWaterDepth.ReadOnly = true;
            this.qvaltxtWaterDepth.Size = new System.Drawing.Size(280, 24);
            this.qvaltxtWaterDepth.TabIndex = 1;
            this.qvaltxtWaterDepth.TabStop = false;
            // 
            // cmpcmdVesselDurations
            // 
            this.cmpcmdVesselDurations.Caption = "Installation durations";
            this.cmpcmdVesselDurations.Location = new System.Drawing.Point(6, 6);
            this.cmpcmdVesselDurations.Name = "cmpcmdVesselDurations";
            this.cmpcmdVesselDurations.Size = new System.Drawing.Size(132, 20);
            this.cmpcmdVesselDurations.TabIndex = 6;
            this.cmpcmdVesselDurations.TabStop = false;
            this.cmpcmdVesselDurations.Click += new System.EventHandler(this.cmpcmdVesselDurations_Click);
            // 
            // QInputSheetPowerCableOffshore
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Name = "QInputSheetPowerCableOffshore";
            this.Size = new System.Drawing.Size(320, 369);
            this.qvalcntMain.ResumeLayout(false);
            this.tabPowerCable.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.gbReceiving.ResumeLayout(false);
            this.gbExportEnd.ResumeLayout(false);
            this.grpGeneral.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion
	}
}
