using System.Windows.Forms;
using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Presentation.Components.Topside
{
    partial class frmPowerRequirement
    {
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
            qtxtFlashGasCompression = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            qtxtExportCompression = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            grpPowerRequirement = new RalnoTo.Questor.CoreUI.FixedGroupBox();
            grpSeperator = new System.Windows.Forms.GroupBox();
            qtxtTotalDemand = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            qtxtExternalPower = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            qtxtSubsea = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            qtxtBaseLoad = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            qtxtSeawaterLift = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            qtxtUtilities = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            qtxtDownholeEquipment = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            qtxtQuarters = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            qtxtCustomEquipment = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            qtxtDrilling = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            qtxtWaterInjectionPower = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            labelOthers = new System.Windows.Forms.Label();
            qtxtGasLiftGasCompression = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            qtxtGasInjectionGasCompression = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            lblGasCompression = new Label();
            qtxtGasProcessing_AcidGasRemoval = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            qtxtGasProcessing_Stabilisation = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            qtxtGasProcessing_GasDehydration = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            qtxtGasProcessing_DewpointControl = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            qtxtGasProcessing_GasCooling = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            lblGasProcessing = new Label();
            qtxtOilExportPump = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            qtxtOilProcessing = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            qvalcntMain.SuspendLayout();
            pnlButtons.SuspendLayout();
            grpPowerRequirement.SuspendLayout();
            SuspendLayout();
            // 
            // qvalcntMain
            // 
            qvalcntMain.Controls.Add(grpPowerRequirement);
            qvalcntMain.Size = new System.Drawing.Size(668, 433);
            // 
            // pnlButtons
            // 
            pnlButtons.Location = new System.Drawing.Point(0, 433);
            pnlButtons.Size = new System.Drawing.Size(668, 38);
            // 
            // cmdOK
            // 
            cmdOK.Location = new System.Drawing.Point(2727, 8);
            // 
            // cmdCancel
            // 
            cmdCancel.Location = new System.Drawing.Point(2806, 8);
            // 
            // qtxtFlashGasCompression
            // 
            qtxtFlashGasCompression.Caption = "Flash gas";
            qtxtFlashGasCompression.Location = new System.Drawing.Point(26, 275);
            qtxtFlashGasCompression.Margin1 = 168;
            qtxtFlashGasCompression.Margin2 = 243;
            qtxtFlashGasCompression.Name = "qtxtFlashGasCompression";
            qtxtFlashGasCompression.Size = new System.Drawing.Size(292, 24);
            qtxtFlashGasCompression.TabIndex = 23;
            qtxtFlashGasCompression.TabStop = false;
            // 
            // qtxtExportCompression
            // 
            qtxtExportCompression.Caption = "Export gas";
            qtxtExportCompression.Location = new System.Drawing.Point(26, 304);
            qtxtExportCompression.Margin1 = 168;
            qtxtExportCompression.Margin2 = 243;
            qtxtExportCompression.Name = "qtxtExportCompression";
            qtxtExportCompression.Size = new System.Drawing.Size(292, 24);
            qtxtExportCompression.TabIndex = 24;
            qtxtExportCompression.TabStop = false;
            // 
            // grpPowerRequirement
            // 
            grpPowerRequirement.Controls.Add(grpSeperator);
            grpPowerRequirement.Controls.Add(qtxtTotalDemand);
            grpPowerRequirement.Controls.Add(qtxtExternalPower);
            grpPowerRequirement.Controls.Add(qtxtSubsea);
            grpPowerRequirement.Controls.Add(qtxtBaseLoad);
            grpPowerRequirement.Controls.Add(qtxtSeawaterLift);
            grpPowerRequirement.Controls.Add(qtxtUtilities);
            grpPowerRequirement.Controls.Add(qtxtDownholeEquipment);
            grpPowerRequirement.Controls.Add(qtxtQuarters);
            grpPowerRequirement.Controls.Add(qtxtCustomEquipment);
            grpPowerRequirement.Controls.Add(qtxtDrilling);
            grpPowerRequirement.Controls.Add(qtxtWaterInjectionPower);
            grpPowerRequirement.Controls.Add(labelOthers);
            grpPowerRequirement.Controls.Add(qtxtGasLiftGasCompression);
            grpPowerRequirement.Controls.Add(qtxtExportCompression);
            grpPowerRequirement.Controls.Add(qtxtGasInjectionGasCompression);
            grpPowerRequirement.Controls.Add(qtxtFlashGasCompression);
            grpPowerRequirement.Controls.Add(lblGasCompression);
            grpPowerRequirement.Controls.Add(qtxtGasProcessing_AcidGasRemoval);
            grpPowerRequirement.Controls.Add(qtxtGasProcessing_Stabilisation);
            grpPowerRequirement.Controls.Add(qtxtGasProcessing_GasDehydration);
            grpPowerRequirement.Controls.Add(qtxtGasProcessing_DewpointControl);
            grpPowerRequirement.Controls.Add(qtxtGasProcessing_GasCooling);
            grpPowerRequirement.Controls.Add(lblGasProcessing);
            grpPowerRequirement.Controls.Add(qtxtOilExportPump);
            grpPowerRequirement.Controls.Add(qtxtOilProcessing);
            grpPowerRequirement.FlatStyle = FlatStyle.System;
            grpPowerRequirement.Location = new System.Drawing.Point(12, 19);
            grpPowerRequirement.Name = "grpPowerRequirement";
            grpPowerRequirement.Size = new System.Drawing.Size(644, 404);
            grpPowerRequirement.TabIndex = 0;
            grpPowerRequirement.TabStop = false;
            grpPowerRequirement.Text = "Power requirement";
            // 
            // grpSeperator
            // 
            grpSeperator.Location = new System.Drawing.Point(327, 349);
            grpSeperator.Name = "grpSeperator";
            grpSeperator.Size = new System.Drawing.Size(270, 10);
            grpSeperator.TabIndex = 39;
            grpSeperator.TabStop = false;
            // 
            // qtxtTotalDemand
            // 
            qtxtTotalDemand.Caption = "Total demand";
            qtxtTotalDemand.Location = new System.Drawing.Point(328, 364);
            qtxtTotalDemand.Margin1 = 185;
            qtxtTotalDemand.Margin2 = 260;
            qtxtTotalDemand.Name = "qtxtTotalDemand";
            qtxtTotalDemand.ReadOnly = true;
            qtxtTotalDemand.Size = new System.Drawing.Size(302, 24);
            qtxtTotalDemand.TabIndex = 38;
            qtxtTotalDemand.TabStop = false;
            // 
            // qtxtExternalPower
            // 
            qtxtExternalPower.Caption = "External power";
            qtxtExternalPower.Location = new System.Drawing.Point(328, 318);
            qtxtExternalPower.Margin1 = 185;
            qtxtExternalPower.Margin2 = 260;
            qtxtExternalPower.Name = "qtxtExternalPower";
            qtxtExternalPower.Size = new System.Drawing.Size(309, 24);
            qtxtExternalPower.TabIndex = 37;
            qtxtExternalPower.TabStop = false;
            // 
            // qtxtSubsea
            // 
            qtxtSubsea.Caption = "Subsea";
            qtxtSubsea.Location = new System.Drawing.Point(327, 288);
            qtxtSubsea.Margin1 = 185;
            qtxtSubsea.Margin2 = 260;
            qtxtSubsea.Name = "qtxtSubsea";
            qtxtSubsea.Size = new System.Drawing.Size(309, 24);
            qtxtSubsea.TabIndex = 36;
            qtxtSubsea.TabStop = false;
            // 
            // qtxtBaseLoad
            // 
            qtxtBaseLoad.Caption = "Base load";
            qtxtBaseLoad.Location = new System.Drawing.Point(327, 258);
            qtxtBaseLoad.Margin1 = 185;
            qtxtBaseLoad.Margin2 = 260;
            qtxtBaseLoad.Name = "qtxtBaseLoad";
            qtxtBaseLoad.Size = new System.Drawing.Size(309, 24);
            qtxtBaseLoad.TabIndex = 35;
            qtxtBaseLoad.TabStop = false;
            // 
            // qtxtSeawaterLift
            // 
            qtxtSeawaterLift.Caption = "Seawater lift";
            qtxtSeawaterLift.Location = new System.Drawing.Point(344, 228);
            qtxtSeawaterLift.Margin1 = 168;
            qtxtSeawaterLift.Margin2 = 243;
            qtxtSeawaterLift.Name = "qtxtSeawaterLift";
            qtxtSeawaterLift.Size = new System.Drawing.Size(292, 24);
            qtxtSeawaterLift.TabIndex = 34;
            qtxtSeawaterLift.TabStop = false;
            // 
            // qtxtUtilities
            // 
            qtxtUtilities.Caption = "Utilities";
            qtxtUtilities.Location = new System.Drawing.Point(344, 197);
            qtxtUtilities.Margin1 = 168;
            qtxtUtilities.Margin2 = 243;
            qtxtUtilities.Name = "qtxtUtilities";
            qtxtUtilities.Size = new System.Drawing.Size(292, 24);
            qtxtUtilities.TabIndex = 33;
            qtxtUtilities.TabStop = false;
            // 
            // qtxtDownholeEquipment
            // 
            qtxtDownholeEquipment.Caption = "Downhole equipment";
            qtxtDownholeEquipment.Location = new System.Drawing.Point(343, 167);
            qtxtDownholeEquipment.Margin1 = 168;
            qtxtDownholeEquipment.Margin2 = 243;
            qtxtDownholeEquipment.Name = "qtxtDownholeEquipment";
            qtxtDownholeEquipment.Size = new System.Drawing.Size(292, 24);
            qtxtDownholeEquipment.TabIndex = 32;
            qtxtDownholeEquipment.TabStop = false;
            // 
            // qtxtQuarters
            // 
            qtxtQuarters.Caption = "Quarters";
            qtxtQuarters.Location = new System.Drawing.Point(344, 107);
            qtxtQuarters.Margin1 = 168;
            qtxtQuarters.Margin2 = 243;
            qtxtQuarters.Name = "qtxtQuarters";
            qtxtQuarters.Size = new System.Drawing.Size(292, 24);
            qtxtQuarters.TabIndex = 30;
            qtxtQuarters.TabStop = false;
            // 
            // qtxtCustomEquipment
            // 
            qtxtCustomEquipment.Caption = "Custom equipment";
            qtxtCustomEquipment.Location = new System.Drawing.Point(344, 77);
            qtxtCustomEquipment.Margin1 = 168;
            qtxtCustomEquipment.Margin2 = 243;
            qtxtCustomEquipment.Name = "qtxtCustomEquipment";
            qtxtCustomEquipment.Size = new System.Drawing.Size(292, 24);
            qtxtCustomEquipment.TabIndex = 29;
            qtxtCustomEquipment.TabStop = false;
            // 
            // qtxtDrilling
            // 
            qtxtDrilling.Caption = "Drilling";
            qtxtDrilling.Location = new System.Drawing.Point(344, 137);
            qtxtDrilling.Margin1 = 168;
            qtxtDrilling.Margin2 = 243;
            qtxtDrilling.Name = "qtxtDrilling";
            qtxtDrilling.Size = new System.Drawing.Size(292, 24);
            qtxtDrilling.TabIndex = 31;
            qtxtDrilling.TabStop = false;
            // 
            // qtxtWaterInjectionPower
            // 
            qtxtWaterInjectionPower.Caption = "Water injection";
            qtxtWaterInjectionPower.Location = new System.Drawing.Point(344, 48);
            qtxtWaterInjectionPower.Margin1 = 168;
            qtxtWaterInjectionPower.Margin2 = 243;
            qtxtWaterInjectionPower.Name = "qtxtWaterInjectionPower";
            qtxtWaterInjectionPower.Size = new System.Drawing.Size(292, 24);
            qtxtWaterInjectionPower.TabIndex = 28;
            qtxtWaterInjectionPower.TabStop = false;
            // 
            // labelOthers
            // 
            labelOthers.Location = new System.Drawing.Point(324, 26);
            labelOthers.Margin = new Padding(3);
            labelOthers.Name = "labelOthers";
            labelOthers.Padding = new Padding(0, 0, 0, 2);
            labelOthers.Size = new System.Drawing.Size(224, 16);
            labelOthers.TabIndex = 27;
            labelOthers.Text = "Others";
            // 
            // qtxtGasLiftGasCompression
            // 
            qtxtGasLiftGasCompression.Caption = "Gas lift";
            qtxtGasLiftGasCompression.Location = new System.Drawing.Point(26, 334);
            qtxtGasLiftGasCompression.Margin1 = 168;
            qtxtGasLiftGasCompression.Margin2 = 243;
            qtxtGasLiftGasCompression.Name = "qtxtGasLiftGasCompression";
            qtxtGasLiftGasCompression.Size = new System.Drawing.Size(292, 24);
            qtxtGasLiftGasCompression.TabIndex = 25;
            qtxtGasLiftGasCompression.TabStop = false;
            // 
            // qtxtGasInjectionGasCompression
            // 
            qtxtGasInjectionGasCompression.Caption = "Gas injection";
            qtxtGasInjectionGasCompression.Location = new System.Drawing.Point(26, 364);
            qtxtGasInjectionGasCompression.Margin1 = 168;
            qtxtGasInjectionGasCompression.Margin2 = 243;
            qtxtGasInjectionGasCompression.Name = "qtxtGasInjectionGasCompression";
            qtxtGasInjectionGasCompression.Size = new System.Drawing.Size(292, 24);
            qtxtGasInjectionGasCompression.TabIndex = 26;
            qtxtGasInjectionGasCompression.TabStop = false;
            // 
            // lblGasCompression
            // 
            lblGasCompression.Location = new System.Drawing.Point(6, 253);
            lblGasCompression.Margin = new Padding(3);
            lblGasCompression.Name = "lblGasCompression";
            lblGasCompression.Padding = new Padding(0, 0, 0, 2);
            lblGasCompression.Size = new System.Drawing.Size(224, 16);
            lblGasCompression.TabIndex = 22;
            lblGasCompression.Text = "Gas compression";
            // 
            // qtxtGasProcessing_AcidGasRemoval
            // 
            qtxtGasProcessing_AcidGasRemoval.Caption = "Acid gas removal";
            qtxtGasProcessing_AcidGasRemoval.Location = new System.Drawing.Point(26, 163);
            qtxtGasProcessing_AcidGasRemoval.Margin1 = 168;
            qtxtGasProcessing_AcidGasRemoval.Margin2 = 243;
            qtxtGasProcessing_AcidGasRemoval.Name = "qtxtGasProcessing_AcidGasRemoval";
            qtxtGasProcessing_AcidGasRemoval.Size = new System.Drawing.Size(292, 24);
            qtxtGasProcessing_AcidGasRemoval.TabIndex = 19;
            qtxtGasProcessing_AcidGasRemoval.TabStop = false;
            // 
            // qtxtGasProcessing_Stabilisation
            // 
            qtxtGasProcessing_Stabilisation.Caption = "Stabilisation";
            qtxtGasProcessing_Stabilisation.Location = new System.Drawing.Point(26, 224);
            qtxtGasProcessing_Stabilisation.Margin1 = 168;
            qtxtGasProcessing_Stabilisation.Margin2 = 243;
            qtxtGasProcessing_Stabilisation.Name = "qtxtGasProcessing_Stabilisation";
            qtxtGasProcessing_Stabilisation.Size = new System.Drawing.Size(292, 23);
            qtxtGasProcessing_Stabilisation.TabIndex = 21;
            qtxtGasProcessing_Stabilisation.TabStop = false;
            // 
            // qtxtGasProcessing_GasDehydration
            // 
            qtxtGasProcessing_GasDehydration.Caption = "Gas dehydration";
            qtxtGasProcessing_GasDehydration.Location = new System.Drawing.Point(26, 133);
            qtxtGasProcessing_GasDehydration.Margin1 = 168;
            qtxtGasProcessing_GasDehydration.Margin2 = 243;
            qtxtGasProcessing_GasDehydration.Name = "qtxtGasProcessing_GasDehydration";
            qtxtGasProcessing_GasDehydration.Size = new System.Drawing.Size(292, 24);
            qtxtGasProcessing_GasDehydration.TabIndex = 18;
            qtxtGasProcessing_GasDehydration.TabStop = false;
            // 
            // qtxtGasProcessing_DewpointControl
            // 
            qtxtGasProcessing_DewpointControl.Caption = "Dewpoint control";
            qtxtGasProcessing_DewpointControl.Location = new System.Drawing.Point(26, 193);
            qtxtGasProcessing_DewpointControl.Margin1 = 168;
            qtxtGasProcessing_DewpointControl.Margin2 = 243;
            qtxtGasProcessing_DewpointControl.Name = "qtxtGasProcessing_DewpointControl";
            qtxtGasProcessing_DewpointControl.Size = new System.Drawing.Size(292, 24);
            qtxtGasProcessing_DewpointControl.TabIndex = 20;
            qtxtGasProcessing_DewpointControl.TabStop = false;
            // 
            // qtxtGasProcessing_GasCooling
            // 
            qtxtGasProcessing_GasCooling.Caption = "Gas cooling";
            qtxtGasProcessing_GasCooling.Location = new System.Drawing.Point(26, 104);
            qtxtGasProcessing_GasCooling.Margin1 = 168;
            qtxtGasProcessing_GasCooling.Margin2 = 243;
            qtxtGasProcessing_GasCooling.Name = "qtxtGasProcessing_GasCooling";
            qtxtGasProcessing_GasCooling.Size = new System.Drawing.Size(292, 24);
            qtxtGasProcessing_GasCooling.TabIndex = 17;
            qtxtGasProcessing_GasCooling.TabStop = false;
            // 
            // lblGasProcessing
            // 
            lblGasProcessing.Location = new System.Drawing.Point(6, 82);
            lblGasProcessing.Margin = new Padding(3);
            lblGasProcessing.Name = "lblGasProcessing";
            lblGasProcessing.Padding = new Padding(0, 0, 0, 2);
            lblGasProcessing.Size = new System.Drawing.Size(224, 16);
            lblGasProcessing.TabIndex = 16;
            lblGasProcessing.Text = "Gas processing";
            // 
            // qtxtOilExportPump
            // 
            qtxtOilExportPump.Caption = "Oil export pumps";
            qtxtOilExportPump.Location = new System.Drawing.Point(9, 56);
            qtxtOilExportPump.Margin1 = 185;
            qtxtOilExportPump.Margin2 = 260;
            qtxtOilExportPump.Name = "qtxtOilExportPump";
            qtxtOilExportPump.Size = new System.Drawing.Size(309, 24);
            qtxtOilExportPump.TabIndex = 3;
            qtxtOilExportPump.TabStop = false;
            // 
            // qtxtOilProcessing
            // 
            qtxtOilProcessing.Caption = "Oil processing";
            qtxtOilProcessing.Location = new System.Drawing.Point(9, 26);
            qtxtOilProcessing.Margin1 = 185;
            qtxtOilProcessing.Margin2 = 260;
            qtxtOilProcessing.Name = "qtxtOilProcessing";
            qtxtOilProcessing.Size = new System.Drawing.Size(309, 24);
            qtxtOilProcessing.TabIndex = 2;
            qtxtOilProcessing.TabStop = false;
            // 
            // frmPowerRequirement
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(668, 471);
            Name = "frmPowerRequirement";
            Text = "Power requirement";
            qvalcntMain.ResumeLayout(false);
            pnlButtons.ResumeLayout(false);
            grpPowerRequirement.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private CoreUI.FixedGroupBox grpPowerRequirement;
        private QValueTextBox qtxtOilExportPump;
        private QValueTextBox qtxtOilProcessing;
        private QValueTextBox qtxtGasProcessing_AcidGasRemoval;
        private QValueTextBox qtxtGasProcessing_GasDehydration;
        private QValueTextBox qtxtGasProcessing_DewpointControl;
        private QValueTextBox qtxtGasProcessing_GasCooling;
        private Label lblGasProcessing;
        private QValueTextBox qtxtGasLiftGasCompression;
        private QValueTextBox qtxtExportCompression;
        private QValueTextBox qtxtGasInjectionGasCompression;
        private QValueTextBox qtxtFlashGasCompression;
        private Label lblGasCompression;
        private QValueTextBox qtxtUtilities;
        private QValueTextBox qtxtDownholeEquipment;
        private QValueTextBox qtxtQuarters;
        private QValueTextBox qtxtCustomEquipment;
        private QValueTextBox qtxtDrilling;
        private QValueTextBox qtxtWaterInjectionPower;
        private Label labelOthers;
        private QValueTextBox qtxtTotalDemand;
        private QValueTextBox qtxtExternalPower;
        private QValueTextBox qtxtSubsea;
        private QValueTextBox qtxtBaseLoad;
        private QValueTextBox qtxtSeawaterLift;
        private QValueTextBox qtxtGasProcessing_Stabilisation;
        private GroupBox grpSeperator;
    }
}
