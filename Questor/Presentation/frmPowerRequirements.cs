/*
 * Edits the power demand figures of a PowerRequirements subcomponent and shows how its power is
 * generated. The constructor builds the controls and casts the subcomponent. DimensionSheet then
 * gives each text box the matching entry from the subcomponent's Properties by string key, fills
 * the generation type radio group, and hands the four panels either the
 * PowerGenerationAndDistribution object or its UPS, waste heat recovery or once-through steam
 * part. After that, the form acts only on the generation panel's ValueChanged and
 * LockStatusChanged events, and both handlers call the same refresh routine.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation.QValueControls;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Presentation
{
    /// <summary>
    /// Dialog that binds a PowerRequirements subcomponent's properties to its QValue controls. It
    /// refreshes the backup power, waste heat recovery and steam generation panels whenever the
    /// generation panel reports a change.
    /// </summary>
    public class frmPowerRequirements : RalnoTo.Questor.CoreUI.frmQValueSubComponentBase
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Each QValueTextBox shows a value only once DimensionSheet sets its QValue. Until then it
        /// holds only the caption and margins the designer gave it.
        /// </summary>
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qtxtOilProcessing;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qtxtOilExportPump;
        private System.Windows.Forms.GroupBox grpEmergencyPower;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qtxtEmergencyPower;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// These three labels are section headings inside the Power requirement group and have no
        /// bound value.
        /// </summary>
        private System.Windows.Forms.Label lblOthers;
        private System.Windows.Forms.Label lblGasCompression;
        private System.Windows.Forms.Label lblGasProcessing;
        /// <summary>
        /// This group box is 8 pixels high and has no text or children. It sits between the last
        /// input row, which ends at 612, and Total demand at 656, so it only draws a dividing line.
        /// </summary>
        private System.Windows.Forms.GroupBox grpSeparatorRequirement;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qtxtBaseLoad;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qtxtTotalDemand;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qtxtSeawaterLift;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qtxtUtilities;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qtxtDownholeEquipment;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qtxtDrilling;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qtxtQuarters;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qtxtGasInjectionGasCompression;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qtxtGasLiftGasCompression;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qtxtFlashGasCompression;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qtxtExportCompression;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qtxtGasProcessing_Stabilisation;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qtxtGasProcessing_DewpointControl;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qtxtGasProcessing_AcidGasRemoval;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qtxtGasProcessing_GasDehydration;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qtxtGasProcessing_GasCooling;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qtxtWaterInjectionPower;
        /// <summary>
        /// Unlike the other group boxes this is a FixedGroupBox, and its only child is the
        /// generation type radio group.
        /// </summary>
        private RalnoTo.Questor.CoreUI.FixedGroupBox grpType;
        private RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton qvalradType;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qtxtExternalPower;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qtxtSubsea;
        private System.Windows.Forms.GroupBox grpRenewables;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtOffWindPwr;
        private UpsControl upsControl1;
        private WasteHeatRecoveryControl wasteHeatRecoveryControl1;
        private OnceThruSteamGenControl SteamGenerationControl;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qtxtCustomEquipment;
        /// <summary>
        /// Set once in the constructor and read by DimensionSheet; every binding on the form goes
        /// through it.
        /// </summary>
        private readonly PowerRequirements _powerRequirements;
        /// <summary>
        /// The only control whose events this form handles. Both handlers are wired in
        /// InitializeComponent and both lead to RefreshPowerControlDependents.
        /// </summary>
        private PowerSharedControl GenerationAndDistribution;

        /// <summary>
        /// Nothing in this class assigns components, so the null check skips it, but base.Dispose
        /// must still run to release the base form's resources.
        /// </summary>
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
            this.grpEmergencyPower = new System.Windows.Forms.GroupBox();
            this.qtxtEmergencyPower = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.qtxtSubsea = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qtxtExternalPower = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.lblOthers = new System.Windows.Forms.Label();
            this.lblGasCompression = new System.Windows.Forms.Label();
            this.lblGasProcessing = new System.Windows.Forms.Label();
            this.grpSeparatorRequirement = new System.Windows.Forms.GroupBox();
            this.qtxtBaseLoad = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qtxtTotalDemand = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qtxtSeawaterLift = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qtxtUtilities = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qtxtDownholeEquipment = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qtxtDrilling = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qtxtQuarters = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qtxtGasInjectionGasCompression = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qtxtGasLiftGasCompression = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qtxtFlashGasCompression = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qtxtExportCompression = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qtxtGasProcessing_Stabilisation = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qtxtGasProcessing_DewpointControl = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qtxtGasProcessing_AcidGasRemoval = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qtxtGasProcessing_GasDehydration = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qtxtGasProcessing_GasCooling = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qtxtCustomEquipment = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qtxtWaterInjectionPower = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qtxtOilExportPump = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qtxtOilProcessing = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.grpType = new RalnoTo.Questor.CoreUI.FixedGroupBox();
            this.qvalradType = new RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton();
            this.grpRenewables = new System.Windows.Forms.GroupBox();
            this.qvaltxtOffWindPwr = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.wasteHeatRecoveryControl1 = new WasteHeatRecoveryControl();
            this.SteamGenerationControl = new OnceThruSteamGenControl();
            this.upsControl1 = new UpsControl();
            this.GenerationAndDistribution = new PowerSharedControl();
            this.qvalcntMain.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.grpEmergencyPower.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.grpType.SuspendLayout();
            this.grpRenewables.SuspendLayout();
            this.SuspendLayout();
            // 
            // qvalcntMain
            // 
            this.qvalcntMain.Controls.Add(this.SteamGenerationControl);
            this.qvalcntMain.Controls.Add(this.wasteHeatRecoveryControl1);
            this.qvalcntMain.Controls.Add(this.upsControl1);
            this.qvalcntMain.Controls.Add(this.grpRenewables);
            this.qvalcntMain.Controls.Add(this.grpType);
            this.qvalcntMain.Controls.Add(this.GenerationAndDistribution);
            this.qvalcntMain.Controls.Add(this.grpEmergencyPower);
            this.qvalcntMain.Controls.Add(this.groupBox1);
            this.qvalcntMain.Size = new System.Drawing.Size(968, 691);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new System.Drawing.Point(0, 691);
            this.pnlButtons.Size = new System.Drawing.Size(968, 38);
            this.pnlButtons.TabIndex = 1;
            this.pnlButtons.TabStop = true;
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(2742, 8);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(2642, 8);
            // 
            // grpEmergencyPower
            // 
            this.grpEmergencyPower.Controls.Add(this.qtxtEmergencyPower);
            this.grpEmergencyPower.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpEmergencyPower.Location = new System.Drawing.Point(329, 4);
            this.grpEmergencyPower.Name = "grpEmergencyPower";
            this.grpEmergencyPower.Size = new System.Drawing.Size(312, 45);
            this.grpEmergencyPower.TabIndex = 1;
            this.grpEmergencyPower.TabStop = false;
            // 
            // qtxtEmergencyPower
            // 
            this.qtxtEmergencyPower.Caption = "Emergency power";
            this.qtxtEmergencyPower.Location = new System.Drawing.Point(6, 15);
            this.qtxtEmergencyPower.Margin1 = 180;
            this.qtxtEmergencyPower.Margin2 = 250;
            this.qtxtEmergencyPower.Name = "qtxtEmergencyPower";
            this.qtxtEmergencyPower.Size = new System.Drawing.Size(304, 24);
            this.qtxtEmergencyPower.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.qtxtSubsea);
            this.groupBox1.Controls.Add(this.qtxtExternalPower);
            this.groupBox1.Controls.Add(this.lblOthers);
            this.groupBox1.Controls.Add(this.lblGasCompression);
            this.groupBox1.Controls.Add(this.lblGasProcessing);
            this.groupBox1.Controls.Add(this.grpSeparatorRequirement);
            this.groupBox1.Controls.Add(this.qtxtBaseLoad);
            this.groupBox1.Controls.Add(this.qtxtTotalDemand);
            this.groupBox1.Controls.Add(this.qtxtSeawaterLift);
            this.groupBox1.Controls.Add(this.qtxtUtilities);
            this.groupBox1.Controls.Add(this.qtxtDownholeEquipment);
            this.groupBox1.Controls.Add(this.qtxtDrilling);
            this.groupBox1.Controls.Add(this.qtxtQuarters);
            this.groupBox1.Controls.Add(this.qtxtGasInjectionGasCompression);
            this.groupBox1.Controls.Add(this.qtxtGasLiftGasCompression);
            this.groupBox1.Controls.Add(this.qtxtFlashGasCompression);
            this.groupBox1.Controls.Add(this.qtxtExportCompression);
            this.groupBox1.Controls.Add(this.qtxtGasProcessing_Stabilisation);
            this.groupBox1.Controls.Add(this.qtxtGasProcessing_DewpointControl);
            this.groupBox1.Controls.Add(this.qtxtGasProcessing_AcidGasRemoval);
            this.groupBox1.Controls.Add(this.qtxtGasProcessing_GasDehydration);
            this.groupBox1.Controls.Add(this.qtxtGasProcessing_GasCooling);
            this.groupBox1.Controls.Add(this.qtxtCustomEquipment);
            this.groupBox1.Controls.Add(this.qtxtWaterInjectionPower);
            this.groupBox1.Controls.Add(this.qtxtOilExportPump);
            this.groupBox1.Controls.Add(this.qtxtOilProcessing);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox1.Location = new System.Drawing.Point(8, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(312, 683);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Power requirement";
            // 
            // qtxtSubsea
            // 
            this.qtxtSubsea.Caption = "Subsea";
            this.qtxtSubsea.Location = new System.Drawing.Point(6, 566);
            this.qtxtSubsea.Margin1 = 180;
            this.qtxtSubsea.Margin2 = 245;
            this.qtxtSubsea.Name = "qtxtSubsea";
            this.qtxtSubsea.Size = new System.Drawing.Size(296, 20);
            this.qtxtSubsea.TabIndex = 22;
            // 
            // qtxtExternalPower
            // 
            this.qtxtExternalPower.Caption = "External power";
            this.qtxtExternalPower.Location = new System.Drawing.Point(6, 592);
            this.qtxtExternalPower.Margin1 = 180;
            this.qtxtExternalPower.Margin2 = 245;
            this.qtxtExternalPower.Name = "qtxtExternalPower";
            this.qtxtExternalPower.Size = new System.Drawing.Size(296, 20);
            this.qtxtExternalPower.TabIndex = 23;
            // 
            // lblOthers
            // 
            this.lblOthers.Location = new System.Drawing.Point(6, 337);
            this.lblOthers.Name = "lblOthers";
            this.lblOthers.Size = new System.Drawing.Size(296, 16);
            this.lblOthers.TabIndex = 13;
            this.lblOthers.Text = "Others";
            // 
            // lblGasCompression
            // 
            this.lblGasCompression.Location = new System.Drawing.Point(6, 214);
            this.lblGasCompression.Name = "lblGasCompression";
            this.lblGasCompression.Size = new System.Drawing.Size(296, 16);
            this.lblGasCompression.TabIndex = 8;
            this.lblGasCompression.Text = "Gas compression";
            // 
            // lblGasProcessing
            // 
            this.lblGasProcessing.Location = new System.Drawing.Point(6, 68);
            this.lblGasProcessing.Name = "lblGasProcessing";
            this.lblGasProcessing.Size = new System.Drawing.Size(296, 16);
            this.lblGasProcessing.TabIndex = 2;
            this.lblGasProcessing.Text = "Gas processing";
            // 
            // grpSeparatorRequirement
            // 
            this.grpSeparatorRequirement.Location = new System.Drawing.Point(6, 641);
            this.grpSeparatorRequirement.Name = "grpSeparatorRequirement";
            this.grpSeparatorRequirement.Size = new System.Drawing.Size(296, 8);
            this.grpSeparatorRequirement.TabIndex = 24;
            this.grpSeparatorRequirement.TabStop = false;
            // 
            // qtxtBaseLoad
            // 
            this.qtxtBaseLoad.Caption = "Base load";
            this.qtxtBaseLoad.Location = new System.Drawing.Point(6, 540);
            this.qtxtBaseLoad.Margin1 = 180;
            this.qtxtBaseLoad.Margin2 = 245;
            this.qtxtBaseLoad.Name = "qtxtBaseLoad";
            this.qtxtBaseLoad.Size = new System.Drawing.Size(296, 20);
            this.qtxtBaseLoad.TabIndex = 21;
            // 
            // qtxtTotalDemand
            // 
            this.qtxtTotalDemand.Caption = "Total demand";
            this.qtxtTotalDemand.Location = new System.Drawing.Point(6, 656);
            this.qtxtTotalDemand.Margin1 = 180;
            this.qtxtTotalDemand.Margin2 = 245;
            this.qtxtTotalDemand.Name = "qtxtTotalDemand";
            this.qtxtTotalDemand.ReadOnly = true;
            this.qtxtTotalDemand.Size = new System.Drawing.Size(296, 20);
            this.qtxtTotalDemand.TabIndex = 25;
            // 
            // qtxtSeawaterLift
            // 
            this.qtxtSeawaterLift.Caption = "Seawater lift";
            this.qtxtSeawaterLift.Location = new System.Drawing.Point(21, 512);
            this.qtxtSeawaterLift.Margin1 = 165;
            this.qtxtSeawaterLift.Margin2 = 230;
            this.qtxtSeawaterLift.Name = "qtxtSeawaterLift";
            this.qtxtSeawaterLift.Size = new System.Drawing.Size(281, 20);
            this.qtxtSeawaterLift.TabIndex = 20;
            // 
            // qtxtUtilities
            // 
            this.qtxtUtilities.Caption = "Utilities";
            this.qtxtUtilities.Location = new System.Drawing.Point(21, 486);
            this.qtxtUtilities.Margin1 = 165;
            this.qtxtUtilities.Margin2 = 230;
            this.qtxtUtilities.Name = "qtxtUtilities";
            this.qtxtUtilities.Size = new System.Drawing.Size(281, 20);
            this.qtxtUtilities.TabIndex = 19;
            // 
            // qtxtDownholeEquipment
            // 
            this.qtxtDownholeEquipment.Caption = "Downhole equipment";
            this.qtxtDownholeEquipment.Location = new System.Drawing.Point(21, 460);
            this.qtxtDownholeEquipment.Margin1 = 165;
            this.qtxtDownholeEquipment.Margin2 = 230;
            this.qtxtDownholeEquipment.Name = "qtxtDownholeEquipment";
            this.qtxtDownholeEquipment.Size = new System.Drawing.Size(281, 20);
            this.qtxtDownholeEquipment.TabIndex = 18;
            // 
            // qtxtDrilling
            // 
            this.qtxtDrilling.Caption = "Drilling";
            this.qtxtDrilling.Location = new System.Drawing.Point(21, 434);
            this.qtxtDrilling.Margin1 = 165;
            this.qtxtDrilling.Margin2 = 230;
            this.qtxtDrilling.Name = "qtxtDrilling";
            this.qtxtDrilling.Size = new System.Drawing.Size(281, 20);
            this.qtxtDrilling.TabIndex = 17;
            // 
            // qtxtQuarters
            // 
            this.qtxtQuarters.Caption = "Quarters";
            this.qtxtQuarters.Location = new System.Drawing.Point(21, 408);
            this.qtxtQuarters.Margin1 = 165;
            this.qtxtQuarters.Margin2 = 230;
            this.qtxtQuarters.Name = "qtxtQuarters";
            this.qtxtQuarters.Size = new System.Drawing.Size(281, 20);
            this.qtxtQuarters.TabIndex = 16;
            // 
            // qtxtGasInjectionGasCompression
            // 
            this.qtxtGasInjectionGasCompression.Caption = "Gas injection";
            this.qtxtGasInjectionGasCompression.Location = new System.Drawing.Point(21, 311);
            this.qtxtGasInjectionGasCompression.Margin1 = 165;
            this.qtxtGasInjectionGasCompression.Margin2 = 230;
            this.qtxtGasInjectionGasCompression.Name = "qtxtGasInjectionGasCompression";
            this.qtxtGasInjectionGasCompression.Size = new System.Drawing.Size(281, 20);
            this.qtxtGasInjectionGasCompression.TabIndex = 12;
            // 
            // qtxtGasLiftGasCompression
            // 
            this.qtxtGasLiftGasCompression.Caption = "Gas lift";
            this.qtxtGasLiftGasCompression.Location = new System.Drawing.Point(21, 285);
            this.qtxtGasLiftGasCompression.Margin1 = 165;
            this.qtxtGasLiftGasCompression.Margin2 = 230;
            this.qtxtGasLiftGasCompression.Name = "qtxtGasLiftGasCompression";
            this.qtxtGasLiftGasCompression.Size = new System.Drawing.Size(281, 20);
            this.qtxtGasLiftGasCompression.TabIndex = 11;
            // 
            // qtxtFlashGasCompression
            // 
            this.qtxtFlashGasCompression.Caption = "Flash gas";
            this.qtxtFlashGasCompression.Location = new System.Drawing.Point(21, 233);
            this.qtxtFlashGasCompression.Margin1 = 165;
            this.qtxtFlashGasCompression.Margin2 = 230;
            this.qtxtFlashGasCompression.Name = "qtxtFlashGasCompression";
            this.qtxtFlashGasCompression.Size = new System.Drawing.Size(281, 20);
            this.qtxtFlashGasCompression.TabIndex = 9;
            // 
            // qtxtExportCompression
            // 
            this.qtxtExportCompression.Caption = "Export gas";
            this.qtxtExportCompression.Location = new System.Drawing.Point(21, 259);
            this.qtxtExportCompression.Margin1 = 165;
            this.qtxtExportCompression.Margin2 = 230;
            this.qtxtExportCompression.Name = "qtxtExportCompression";
            this.qtxtExportCompression.Size = new System.Drawing.Size(281, 20);
            this.qtxtExportCompression.TabIndex = 10;
            // 
            // qtxtGasProcessing_Stabilisation
            // 
            this.qtxtGasProcessing_Stabilisation.Caption = "Stabilisation";
            this.qtxtGasProcessing_Stabilisation.Location = new System.Drawing.Point(21, 191);
            this.qtxtGasProcessing_Stabilisation.Margin1 = 165;
            this.qtxtGasProcessing_Stabilisation.Margin2 = 230;
            this.qtxtGasProcessing_Stabilisation.Name = "qtxtGasProcessing_Stabilisation";
            this.qtxtGasProcessing_Stabilisation.Size = new System.Drawing.Size(281, 20);
            this.qtxtGasProcessing_Stabilisation.TabIndex = 7;
            // 
            // qtxtGasProcessing_DewpointControl
            // 
            this.qtxtGasProcessing_DewpointControl.Caption = "Dewpoint control";
            this.qtxtGasProcessing_DewpointControl.Location = new System.Drawing.Point(21, 165);
            this.qtxtGasProcessing_DewpointControl.Margin1 = 165;
            this.qtxtGasProcessing_DewpointControl.Margin2 = 230;
            this.qtxtGasProcessing_DewpointControl.Name = "qtxtGasProcessing_DewpointControl";
            this.qtxtGasProcessing_DewpointControl.Size = new System.Drawing.Size(281, 20);
            this.qtxtGasProcessing_DewpointControl.TabIndex = 6;
            // 
            // qtxtGasProcessing_AcidGasRemoval
            // 
            this.qtxtGasProcessing_AcidGasRemoval.Caption = "Acid gas removal";
            this.qtxtGasProcessing_AcidGasRemoval.Location = new System.Drawing.Point(21, 139);
            this.qtxtGasProcessing_AcidGasRemoval.Margin1 = 165;
            this.qtxtGasProcessing_AcidGasRemoval.Margin2 = 230;
            this.qtxtGasProcessing_AcidGasRemoval.Name = "qtxtGasProcessing_AcidGasRemoval";
            this.qtxtGasProcessing_AcidGasRemoval.Size = new System.Drawing.Size(281, 20);
            this.qtxtGasProcessing_AcidGasRemoval.TabIndex = 5;
            // 
            // qtxtGasProcessing_GasDehydration
            // 
            this.qtxtGasProcessing_GasDehydration.Caption = "Gas dehydration";
            this.qtxtGasProcessing_GasDehydration.Location = new System.Drawing.Point(21, 113);
            this.qtxtGasProcessing_GasDehydration.Margin1 = 165;
            this.qtxtGasProcessing_GasDehydration.Margin2 = 230;
            this.qtxtGasProcessing_GasDehydration.Name = "qtxtGasProcessing_GasDehydration";
            this.qtxtGasProcessing_GasDehydration.Size = new System.Drawing.Size(281, 20);
            this.qtxtGasProcessing_GasDehydration.TabIndex = 4;
            // 
            // qtxtGasProcessing_GasCooling
            // 
            this.qtxtGasProcessing_GasCooling.Caption = "Gas cooling";
            this.qtxtGasProcessing_GasCooling.Location = new System.Drawing.Point(21, 87);
            this.qtxtGasProcessing_GasCooling.Margin1 = 165;
            this.qtxtGasProcessing_GasCooling.Margin2 = 230;
            this.qtxtGasProcessing_GasCooling.Name = "qtxtGasProcessing_GasCooling";
            this.qtxtGasProcessing_GasCooling.Size = new System.Drawing.Size(281, 20);
            this.qtxtGasProcessing_GasCooling.TabIndex = 3;
            // 
            // qtxtCustomEquipment
            // 
            this.qtxtCustomEquipment.Caption = "Custom equipment";
            this.qtxtCustomEquipment.Location = new System.Drawing.Point(21, 382);
            this.qtxtCustomEquipment.Margin1 = 165;
            this.qtxtCustomEquipment.Margin2 = 230;
            this.qtxtCustomEquipment.Name = "qtxtCustomEquipment";
            this.qtxtCustomEquipment.Size = new System.Drawing.Size(281, 20);
            this.qtxtCustomEquipment.TabIndex = 15;
            // 
            // qtxtWaterInjectionPower
            // 
            this.qtxtWaterInjectionPower.Caption = "Water injection";
            this.qtxtWaterInjectionPower.Location = new System.Drawing.Point(21, 356);
            this.qtxtWaterInjectionPower.Margin1 = 165;
            this.qtxtWaterInjectionPower.Margin2 = 230;
            this.qtxtWaterInjectionPower.Name = "qtxtWaterInjectionPower";
            this.qtxtWaterInjectionPower.Size = new System.Drawing.Size(281, 20);
            this.qtxtWaterInjectionPower.TabIndex = 14;
            // 
            // qtxtOilExportPump
            // 
            this.qtxtOilExportPump.Caption = "Oil export pumps";
            this.qtxtOilExportPump.Location = new System.Drawing.Point(6, 45);
            this.qtxtOilExportPump.Margin1 = 180;
            this.qtxtOilExportPump.Margin2 = 245;
            this.qtxtOilExportPump.Name = "qtxtOilExportPump";
            this.qtxtOilExportPump.Size = new System.Drawing.Size(296, 20);
            this.qtxtOilExportPump.TabIndex = 1;
            // 
            // qtxtOilProcessing
            // 
            this.qtxtOilProcessing.Caption = "Oil processing";
            this.qtxtOilProcessing.Location = new System.Drawing.Point(6, 19);
            this.qtxtOilProcessing.Margin1 = 180;
            this.qtxtOilProcessing.Margin2 = 245;
            this.qtxtOilProcessing.Name = "qtxtOilProcessing";
            this.qtxtOilProcessing.Size = new System.Drawing.Size(296, 20);
            this.qtxtOilProcessing.TabIndex = 0;
            // 
            // grpType
            // 
            this.grpType.Controls.Add(this.qvalradType);
            this.grpType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpType.Location = new System.Drawing.Point(329, 49);
            this.grpType.Name = "grpType";
            this.grpType.Size = new System.Drawing.Size(312, 48);
            this.grpType.TabIndex = 2;
            this.grpType.TabStop = false;
            // 
            // qvalradType
            // 
            this.qvalradType.Location = new System.Drawing.Point(2, 16);
            this.qvalradType.Name = "qvalradType";
            this.qvalradType.Size = new System.Drawing.Size(306, 24);
            this.qvalradType.TabIndex = 0;
            // 
            // grpRenewables
            // 
            this.grpRenewables.Controls.Add(this.qvaltxtOffWindPwr);
            this.grpRenewables.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpRenewables.Location = new System.Drawing.Point(331, 99);
            this.grpRenewables.Name = "grpRenewables";
            this.grpRenewables.Size = new System.Drawing.Size(312, 49);
            this.grpRenewables.TabIndex = 3;
            this.grpRenewables.TabStop = false;
            this.grpRenewables.Text = "Renewables";
            // 
            // qvaltxtOffWindPwr
            // 
            this.qvaltxtOffWindPwr.Caption = "Offshore wind farm power";
            this.qvaltxtOffWindPwr.Location = new System.Drawing.Point(6, 19);
            this.qvaltxtOffWindPwr.Margin1 = 176;
            this.qvaltxtOffWindPwr.Margin2 = 246;
            this.qvaltxtOffWindPwr.Name = "qvaltxtOffWindPwr";
            this.qvaltxtOffWindPwr.ReadOnly = true;
            this.qvaltxtOffWindPwr.Size = new System.Drawing.Size(304, 24);
            this.qvaltxtOffWindPwr.TabIndex = 1;
            // 
            // wasteHeatRecoveryControl1
            // 
            this.wasteHeatRecoveryControl1.Location = new System.Drawing.Point(652, 116);
            this.wasteHeatRecoveryControl1.Name = "wasteHeatRecoveryControl1";
            this.wasteHeatRecoveryControl1.Size = new System.Drawing.Size(312, 98);
            this.wasteHeatRecoveryControl1.TabIndex = 6;
            // 
            // SteamGenerationControl
            // 
            this.SteamGenerationControl.Location = new System.Drawing.Point(652, 204);
            this.SteamGenerationControl.Name = "SteamGenerationControl";
            this.SteamGenerationControl.Size = new System.Drawing.Size(312, 198);
            this.SteamGenerationControl.TabIndex = 7;
            // 
            // upsControl1
            // 
            this.upsControl1.Location = new System.Drawing.Point(652, 4);
            this.upsControl1.Name = "upsControl1";
            this.upsControl1.Size = new System.Drawing.Size(312, 144);
            this.upsControl1.TabIndex = 5;
            // 
            // GenerationAndDistribution
            // 
            this.GenerationAndDistribution.Location = new System.Drawing.Point(328, 149);
            this.GenerationAndDistribution.Name = "GenerationAndDistribution";
            this.GenerationAndDistribution.Size = new System.Drawing.Size(320, 525);
            this.GenerationAndDistribution.TabIndex = 4;
            this.GenerationAndDistribution.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.GenerationAndDistribution_ValueChanged);
            this.GenerationAndDistribution.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.GenerationAndDistribution_LockStatusChanged);
            // 
            // frmPowerRequirements
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(968, 729);
            this.Name = "frmPowerRequirements";
            this.Text = "Power";
            this.qvalcntMain.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.grpEmergencyPower.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.grpType.ResumeLayout(false);
            this.grpRenewables.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// Both arguments go straight to the base form, and this constructor keeps the subcomponent
        /// only through the cast below.
        /// </summary>
        public frmPowerRequirements(QFieldDevSubComponent subComponent, QFieldDevComponent parentComponent)
            : base(subComponent, parentComponent)
        {
			// This must run before DimensionSheet, because DimensionSheet assigns values to
			// controls that are only created here.
			InitializeComponent();
            // The dialog works only with a PowerRequirements subcomponent. Any other type makes
            // this direct cast throw InvalidCastException.
            _powerRequirements = (PowerRequirements)_subComponent;
            // Runs last because it needs both the created controls and _powerRequirements.
            DimensionSheet();
        }
        /// <summary>
        /// Lookups are by string key, so each key must match the property name held in Properties.
        /// A control's field name is not always the same word as its key; for instance
        /// qtxtOilProcessing reads OilCondProcessing.
        /// </summary>
        private void DimensionSheet()
        {
            //Oil Processing
            QProperties subcomp = _powerRequirements.Properties;
            qtxtOilProcessing.QValue = subcomp["OilCondProcessing"];
            qtxtOilExportPump.QValue = subcomp["OilCondExportPump"];
            //Gas Processing
            qtxtGasProcessing_GasCooling.QValue = subcomp["GasCooling"];
            qtxtGasProcessing_GasDehydration.QValue = subcomp["GasDehydration"];
            qtxtGasProcessing_AcidGasRemoval.QValue = subcomp["AcidGasRemoval"];
            qtxtGasProcessing_DewpointControl.QValue = subcomp["DewpointControl"];
            qtxtGasProcessing_Stabilisation.QValue = subcomp["Stabilisation"];

            // From here the gas compression and Others boxes are bound. Pair each control with its
            // property by the key string in brackets, not by the field name.
            qtxtExportCompression.QValue = subcomp["ExportCompresion"];
            qtxtFlashGasCompression.QValue = subcomp["FlashGasCompression"];
            qtxtGasInjectionGasCompression.QValue = subcomp["GasInjectionCompression"];
            qtxtGasLiftGasCompression.QValue = subcomp["GasLiftCompression"];
            qtxtWaterInjectionPower.QValue = subcomp["WaterInjectionPower"];
            qtxtCustomEquipment.QValue = subcomp["CustomEquipment"];
            qtxtDrilling.QValue = subcomp["Drilling"];
            qtxtDownholeEquipment.QValue = subcomp["DownholeEquipment"];
            qtxtQuarters.QValue = subcomp["Quarters"];
            qtxtUtilities.QValue = subcomp["Utilities"];
            qtxtSeawaterLift.QValue = subcomp["SeawaterLift"];
            qtxtBaseLoad.QValue = subcomp["BaseLoad"];
            // Subsea and external power are bound after base load, matching their layout order
            // just above the dividing line.
            qtxtSubsea.QValue = subcomp["Subsea"];
            qtxtExternalPower.QValue = subcomp["ExternalPower"];
            // The designer makes this box read-only, so the total is shown but not edited here.
            qtxtTotalDemand.QValue = subcomp["RequirementTotalDemand"];

            // Emergency power has its own group box in the middle column, outside the Power
            // requirement group.
            qtxtEmergencyPower.QValue = subcomp["EmergencyPower"];

            // This box is also read-only in the designer, so offshore wind power is display-only
            // on this form.
            qvaltxtOffWindPwr.QValue = subcomp["OffshoreWindFarmPower"];

            //Power Generation and Distribution
            qvalradType.DimensionQRadioButton(SharedListsUI.UIPowerGenerationTypesEn(), 2, 1, 180, 20, 170, 20, subcomp["Type"]);
            // The four panels below are bound to the same PowerGenerationAndDistribution object,
            // which is why a change in this panel has to refresh the other three.
            GenerationAndDistribution.ComponentForSynchronisation = _powerRequirements.PowerGenerationAndDistribution;
            // The line above only passes the object on, so this is the first line that
            // dereferences PowerGenerationAndDistribution. If that object is null, the
            // NullReferenceException is thrown here, before any dependent panel is bound.
            upsControl1.ComponentForSynchronisation = _powerRequirements.PowerGenerationAndDistribution.UpsSystem;
            wasteHeatRecoveryControl1.ComponentForSynchronisation = _powerRequirements.PowerGenerationAndDistribution.WasteHeatRecoveryUnit;
            SteamGenerationControl.ComponentForSynchronisation = _powerRequirements.PowerGenerationAndDistribution.OnceThruSteamGen;
        }
        /// <summary>
        /// A lock change also refreshes the dependents, not only a value change, because the
        /// dependent panels share state with this component.
        /// </summary>
        private void GenerationAndDistribution_LockStatusChanged(object sender, EventArgs e)
        {
            RefreshPowerControlDependents();
        }

        /// <summary>
        /// Does the same as the lock handler. Sender and event data are ignored, so any change
        /// inside the generation panel makes all three dependents reload.
        /// </summary>
        private void GenerationAndDistribution_ValueChanged(object sender, EventArgs e)
        {
            RefreshPowerControlDependents();
        }
        /// <summary>
        /// This is public so it can be called from outside the form. It refreshes the three
        /// dependent panels but not GenerationAndDistribution itself, which is where the change
        /// being handled started.
        /// </summary>
        public void RefreshPowerControlDependents()
        {
            // No argument is passed, so whatever each panel reloads comes from its own state, such
            // as the object DimensionSheet gave it.
            upsControl1.RefreshValues();
            wasteHeatRecoveryControl1.RefreshValues();
            SteamGenerationControl.Refreshvalues();
        } 
    }
}
