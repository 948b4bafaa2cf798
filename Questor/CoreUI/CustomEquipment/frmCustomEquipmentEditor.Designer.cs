namespace RalnoTo.Questor.CoreUI.CustomEquipment
{
    partial class frmCustomEquipmentEditor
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
            this.grpGeneral = new System.Windows.Forms.GroupBox();
            this.lblUnitRateUnit = new System.Windows.Forms.Label();
            this.qvaltxtUnitRate = new Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtQuantity = new Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtName = new Questor.Presentation.QValueControls.QValueTextBox();
            this.grpBulks = new System.Windows.Forms.GroupBox();
            this.qvalcboTreatAs = new Questor.Presentation.QValueControls.QValueComboBox();
            this.grpPower = new System.Windows.Forms.GroupBox();
            this.qvaltxtPowerRequirement = new Questor.Presentation.QValueControls.QValueTextBox();
            this.grpCivils = new System.Windows.Forms.GroupBox();
            this.qvaltxtFoundationsArea = new Questor.Presentation.QValueControls.QValueTextBox();
            this.grpUtilities = new System.Windows.Forms.GroupBox();
            this.qvaltxtCoolingMedium = new Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtHeatingMedium = new Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalcntMain.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.grpGeneral.SuspendLayout();
            this.grpBulks.SuspendLayout();
            this.grpPower.SuspendLayout();
            this.grpCivils.SuspendLayout();
            this.grpUtilities.SuspendLayout();
            this.SuspendLayout();
            // 
            // qvalcntMain
            // 
            this.qvalcntMain.Controls.Add(this.grpCivils);
            this.qvalcntMain.Controls.Add(this.grpUtilities);
            this.qvalcntMain.Controls.Add(this.grpPower);
            this.qvalcntMain.Controls.Add(this.grpBulks);
            this.qvalcntMain.Controls.Add(this.grpGeneral);
            this.qvalcntMain.Size = new System.Drawing.Size(486, 383);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new System.Drawing.Point(0, 383);
            this.pnlButtons.Size = new System.Drawing.Size(486, 38);
            this.pnlButtons.TabIndex = 1;
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(324, 8);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(403, 8);
            // 
            // grpGeneral
            // 
            this.grpGeneral.Controls.Add(this.lblUnitRateUnit);
            this.grpGeneral.Controls.Add(this.qvaltxtUnitRate);
            this.grpGeneral.Controls.Add(this.qvaltxtQuantity);
            this.grpGeneral.Controls.Add(this.qvaltxtName);
            this.grpGeneral.Location = new System.Drawing.Point(8, 3);
            this.grpGeneral.Name = "grpGeneral";
            this.grpGeneral.Size = new System.Drawing.Size(470, 119);
            this.grpGeneral.TabIndex = 0;
            this.grpGeneral.TabStop = false;
            this.grpGeneral.Text = "General";
            // 
            // lblUnitRateUnit
            // 
            this.lblUnitRateUnit.AutoSize = true;
            this.lblUnitRateUnit.Location = new System.Drawing.Point(380, 82);
            this.lblUnitRateUnit.Name = "lblUnitRateUnit";
            this.lblUnitRateUnit.Size = new System.Drawing.Size(78, 13);
            this.lblUnitRateUnit.TabIndex = 3;
            this.lblUnitRateUnit.Text = "lblUnitRateUnit";
            // 
            // qvaltxtUnitRate
            // 
            this.qvaltxtUnitRate.Caption = "Unit rate";
            this.qvaltxtUnitRate.Location = new System.Drawing.Point(6, 79);
            this.qvaltxtUnitRate.Margin1 = 150;
            this.qvaltxtUnitRate.Margin2 = 370;
            this.qvaltxtUnitRate.Name = "qvaltxtUnitRate";
            this.qvaltxtUnitRate.QValue = null;
            this.qvaltxtUnitRate.Size = new System.Drawing.Size(374, 24);
            this.qvaltxtUnitRate.TabIndex = 2;
            // 
            // qvaltxtQuantity
            // 
            this.qvaltxtQuantity.Caption = "Quantity";
            this.qvaltxtQuantity.Location = new System.Drawing.Point(6, 49);
            this.qvaltxtQuantity.Margin1 = 150;
            this.qvaltxtQuantity.Margin2 = 370;
            this.qvaltxtQuantity.Name = "qvaltxtQuantity";
            this.qvaltxtQuantity.QValue = null;
            this.qvaltxtQuantity.Size = new System.Drawing.Size(458, 24);
            this.qvaltxtQuantity.TabIndex = 1;
            this.qvaltxtQuantity.UnitChanged += new Questor.Presentation.QValueControls.UnitChangedEventHandler(this.qvaltxtQuantity_UnitChanged);
            // 
            // qvaltxtName
            // 
            this.qvaltxtName.Caption = "Name";
            this.qvaltxtName.Location = new System.Drawing.Point(6, 19);
            this.qvaltxtName.Margin1 = 150;
            this.qvaltxtName.Margin2 = 450;
            this.qvaltxtName.Name = "qvaltxtName";
            this.qvaltxtName.QValue = null;
            this.qvaltxtName.Size = new System.Drawing.Size(458, 24);
            this.qvaltxtName.TabIndex = 0;
            // 
            // grpBulks
            // 
            this.grpBulks.Controls.Add(this.qvalcboTreatAs);
            this.grpBulks.Location = new System.Drawing.Point(8, 128);
            this.grpBulks.Name = "grpBulks";
            this.grpBulks.Size = new System.Drawing.Size(470, 53);
            this.grpBulks.TabIndex = 1;
            this.grpBulks.TabStop = false;
            this.grpBulks.Text = "Bulk materials, utilities and operating weight";
            // 
            // qvalcboTreatAs
            // 
            this.qvalcboTreatAs.Caption = "Treat as";
            this.qvalcboTreatAs.Location = new System.Drawing.Point(6, 19);
            this.qvalcboTreatAs.Margin1 = 150;
            this.qvalcboTreatAs.Margin2 = 450;
            this.qvalcboTreatAs.Name = "qvalcboTreatAs";
            this.qvalcboTreatAs.QValue = null;
            this.qvalcboTreatAs.Size = new System.Drawing.Size(458, 24);
            this.qvalcboTreatAs.TabIndex = 0;
            this.qvalcboTreatAs.UseEnumeration = false;
            // 
            // grpPower
            // 
            this.grpPower.Controls.Add(this.qvaltxtPowerRequirement);
            this.grpPower.Location = new System.Drawing.Point(8, 271);
            this.grpPower.Name = "grpPower";
            this.grpPower.Size = new System.Drawing.Size(470, 49);
            this.grpPower.TabIndex = 3;
            this.grpPower.TabStop = false;
            this.grpPower.Text = "Power";
            // 
            // qvaltxtPowerRequirement
            // 
            this.qvaltxtPowerRequirement.Caption = "Power requirement";
            this.qvaltxtPowerRequirement.Location = new System.Drawing.Point(6, 19);
            this.qvaltxtPowerRequirement.Margin1 = 150;
            this.qvaltxtPowerRequirement.Margin2 = 370;
            this.qvaltxtPowerRequirement.Name = "qvaltxtPowerRequirement";
            this.qvaltxtPowerRequirement.QValue = null;
            this.qvaltxtPowerRequirement.Size = new System.Drawing.Size(458, 24);
            this.qvaltxtPowerRequirement.TabIndex = 0;
            // 
            // grpCivils
            // 
            this.grpCivils.Controls.Add(this.qvaltxtFoundationsArea);
            this.grpCivils.Location = new System.Drawing.Point(8, 326);
            this.grpCivils.Name = "grpCivils";
            this.grpCivils.Size = new System.Drawing.Size(470, 49);
            this.grpCivils.TabIndex = 4;
            this.grpCivils.TabStop = false;
            this.grpCivils.Text = "Civils";
            // 
            // qvaltxtFoundationsArea
            // 
            this.qvaltxtFoundationsArea.Caption = "Foundations area";
            this.qvaltxtFoundationsArea.Location = new System.Drawing.Point(6, 19);
            this.qvaltxtFoundationsArea.Margin1 = 150;
            this.qvaltxtFoundationsArea.Margin2 = 370;
            this.qvaltxtFoundationsArea.Name = "qvaltxtFoundationsArea";
            this.qvaltxtFoundationsArea.QValue = null;
            this.qvaltxtFoundationsArea.Size = new System.Drawing.Size(458, 24);
            this.qvaltxtFoundationsArea.TabIndex = 0;
            // 
            // grpUtilities
            // 
            this.grpUtilities.Controls.Add(this.qvaltxtCoolingMedium);
            this.grpUtilities.Controls.Add(this.qvaltxtHeatingMedium);
            this.grpUtilities.Location = new System.Drawing.Point(8, 187);
            this.grpUtilities.Name = "grpUtilities";
            this.grpUtilities.Size = new System.Drawing.Size(470, 78);
            this.grpUtilities.TabIndex = 2;
            this.grpUtilities.TabStop = false;
            this.grpUtilities.Text = "Utilities";
            // 
            // qvaltxtCoolingMedium
            // 
            this.qvaltxtCoolingMedium.Caption = "Cooling medium";
            this.qvaltxtCoolingMedium.Location = new System.Drawing.Point(6, 49);
            this.qvaltxtCoolingMedium.Margin1 = 150;
            this.qvaltxtCoolingMedium.Margin2 = 370;
            this.qvaltxtCoolingMedium.Name = "qvaltxtCoolingMedium";
            this.qvaltxtCoolingMedium.QValue = null;
            this.qvaltxtCoolingMedium.Size = new System.Drawing.Size(458, 24);
            this.qvaltxtCoolingMedium.TabIndex = 1;
            // 
            // qvaltxtHeatingMedium
            // 
            this.qvaltxtHeatingMedium.Caption = "Heating medium";
            this.qvaltxtHeatingMedium.Location = new System.Drawing.Point(6, 19);
            this.qvaltxtHeatingMedium.Margin1 = 150;
            this.qvaltxtHeatingMedium.Margin2 = 370;
            this.qvaltxtHeatingMedium.Name = "qvaltxtHeatingMedium";
            this.qvaltxtHeatingMedium.QValue = null;
            this.qvaltxtHeatingMedium.Size = new System.Drawing.Size(458, 24);
            this.qvaltxtHeatingMedium.TabIndex = 0;
            // 
            // frmCustomEquipmentEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(486, 421);
            this.Name = "frmCustomEquipmentEditor";
            this.Text = "Custom equipment item";
            this.qvalcntMain.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.grpGeneral.ResumeLayout(false);
            this.grpGeneral.PerformLayout();
            this.grpBulks.ResumeLayout(false);
            this.grpPower.ResumeLayout(false);
            this.grpCivils.ResumeLayout(false);
            this.grpUtilities.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpBulks;
        private RalnoTo.Questor.Presentation.QValueControls.QValueComboBox qvalcboTreatAs;
        private System.Windows.Forms.GroupBox grpGeneral;
        private System.Windows.Forms.Label lblUnitRateUnit;
        private Questor.Presentation.QValueControls.QValueTextBox qvaltxtUnitRate;
        private Questor.Presentation.QValueControls.QValueTextBox qvaltxtQuantity;
        private Questor.Presentation.QValueControls.QValueTextBox qvaltxtName;
        private System.Windows.Forms.GroupBox grpPower;
        private Questor.Presentation.QValueControls.QValueTextBox qvaltxtPowerRequirement;
        private System.Windows.Forms.GroupBox grpCivils;
        private Questor.Presentation.QValueControls.QValueTextBox qvaltxtFoundationsArea;
        private System.Windows.Forms.GroupBox grpUtilities;
        private Questor.Presentation.QValueControls.QValueTextBox qvaltxtCoolingMedium;
        private Questor.Presentation.QValueControls.QValueTextBox qvaltxtHeatingMedium;
    }
}
