/*
 * Shows a terminal's power-generation data: the generation type, the power requirement for each
 * consumer, total demand and emergency power. It also embeds a generation-and-distribution panel
 * and a UPS panel that work on objects reached through the subcomponent. The constructor stores
 * the subcomponent twice, once as its concrete type for navigation and once as a technical engine
 * for property lookup, then binds every control. Any value change or lock change in the main
 * container refreshes only the UPS panel. This form never calls Calculate itself.
 */
using System;
using System.Windows.Forms;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation.QValueControls;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Presentation.TerminalUI
{
    /// <summary>
    /// Summary description for frmPowerGeneration.
    /// </summary>
    public class frmPowerGeneration : RalnoTo.Questor.CoreUI.frmQValueSubComponentBase
    {
        /// <summary>
        /// Field representing the TerminalPowerGeneration (Subcomponent).
        /// </summary>
        private readonly TerminalPowerGeneration _TerminalPowerGeneration;

        /// <summary>
        /// Field representing (Technical Engine) the TerminalPowerGeneration (Subcomponent).
        /// </summary>
        private readonly IQTechnicalEngine _TerminalPowerGenerationTE;
        private System.Windows.Forms.GroupBox grpPowerRequirement;
        private System.Windows.Forms.GroupBox grpSeparatorRequirement;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtPumpsGasoline;
        private System.Windows.Forms.Label lblExportPumping;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtPumpsOil;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtPumpsNGL;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtPumpsLPG;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtUtilities;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtControlAndCommunications;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtBaseLoad;
        /// <summary>
        /// Set ReadOnly in InitializeComponent, so this box only displays the bound
        /// RequirementTotalDemand value and cannot edit it.
        /// </summary>
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtTotalDemand;
        private RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton qvalradType;
        private System.Windows.Forms.GroupBox grpEmergencyPower;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtEmergencyPower;
        /// <summary>
        /// Takes its synchronisation component from the subcomponent's
        /// PowerGenerationAndDistribution object rather than from the subcomponent itself.
        /// </summary>
        private PowerSharedControl GenerationAndDistribution;
        private UpsControl upsControl1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Parameterless constructor. Should not be called but even empty it is necessary for Design Time Environment.
        /// </summary>
        private frmPowerGeneration()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Standard constructor.
        /// </summary>
        /// <param name="SubComponent">TerminalPowerGeneration.</param>
        /// <param name="Component">Terminal.</param>
        public frmPowerGeneration(TerminalPowerGeneration SubComponent, Terminal Component)
            : base(SubComponent, Component)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Both fields refer to the same object. One gives typed access to
            // PowerGenerationAndDistribution, and the other gives the Properties collection used
            // for binding.
            _TerminalPowerGeneration = SubComponent;
            _TerminalPowerGenerationTE = SubComponent;
            InitializeQValueControls();
        }

        /// <summary>
        /// Clean up any resources being used.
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

        #region QUI Initialisation

        /// <summary>
        /// Complex method that iterates through all of the attributes that make up this form and initialises them with the
        /// default values and the attributes that the form can dimension.  Intentially specific.
        /// </summary>
        private void InitializeQValueControls()
        {
            // Unlike frmControlAndCommunications, this form sets the synchronisation component
            // inside InitializeQValueControls, after InitializeComponent has built the controls.
            ComponentForSynchronisation = _TerminalPowerGeneration;
            QProperties qProperties = _TerminalPowerGenerationTE.Properties;

            // The type choices come from SharedListsUI rather than from a local list, so any
            // change to those entries also affects the other forms that use the list.
            qvalradType.
                DimensionQRadioButton(SharedListsUI.UIPowerGenerationTypesEn(), 2, 1, 190, 20, 170, 20, qProperties["Type"]);
            qvaltxtPumpsOil.QValue = qProperties["RequirementPumpingOil"];
            qvaltxtPumpsNGL.QValue = qProperties["RequirementPumpingNGL"];
            qvaltxtPumpsLPG.QValue = qProperties["RequirementPumpingLPG"];
            qvaltxtPumpsGasoline.QValue = qProperties["RequirementPumpingGasoline"];
            qvaltxtUtilities.QValue = qProperties["RequirementUtilities"];
            qvaltxtControlAndCommunications.QValue = qProperties["RequirementControlAndComms"];
            qvaltxtBaseLoad.QValue = qProperties["RequirementBaseLoad"];
            qvaltxtTotalDemand.QValue = qProperties["RequirementTotalDemand"];
            qvaltxtEmergencyPower.QValue = qProperties["EmergencyPower"];
            // Both embedded panels are wired by dereferencing PowerGenerationAndDistribution, and
            // the UPS panel also needs its UpsSystem. Both objects must therefore exist when the
            // form is constructed.
            GenerationAndDistribution.ComponentForSynchronisation = _TerminalPowerGeneration.PowerGenerationAndDistribution;
            upsControl1.ComponentForSynchronisation = _TerminalPowerGeneration.PowerGenerationAndDistribution.UpsSystem;           
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpPowerRequirement = new System.Windows.Forms.GroupBox();
            this.grpSeparatorRequirement = new System.Windows.Forms.GroupBox();
            this.qvaltxtPumpsGasoline = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.lblExportPumping = new System.Windows.Forms.Label();
            this.qvaltxtPumpsOil = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtPumpsNGL = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtPumpsLPG = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtUtilities = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtControlAndCommunications = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtBaseLoad = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtTotalDemand = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalradType = new RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton();
            this.grpEmergencyPower = new System.Windows.Forms.GroupBox();
            this.qvaltxtEmergencyPower = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.GenerationAndDistribution = new RalnoTo.Questor.Presentation.PowerSharedControl();
            this.upsControl1 = new RalnoTo.Questor.Presentation.UpsControl();
            this.qvalcntMain.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.grpPowerRequirement.SuspendLayout();
            this.grpEmergencyPower.SuspendLayout();
            this.SuspendLayout();
            // 
            // qvalcntMain
            // 
            this.qvalcntMain.Controls.Add(this.upsControl1);
            this.qvalcntMain.Controls.Add(this.GenerationAndDistribution);
            this.qvalcntMain.Controls.Add(this.qvalradType);
            this.qvalcntMain.Controls.Add(this.grpPowerRequirement);
            this.qvalcntMain.Controls.Add(this.grpEmergencyPower);
            this.qvalcntMain.Size = new System.Drawing.Size(585, 571);
            this.qvalcntMain.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalcntMain_ValueChanged);
            this.qvalcntMain.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvalcntMain_LockStatusChanged);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new System.Drawing.Point(0, 571);
            this.pnlButtons.Size = new System.Drawing.Size(585, 38);
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(597, 8);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(676, 8);
            // 
            // grpPowerRequirement
            // 
            this.grpPowerRequirement.Controls.Add(this.grpSeparatorRequirement);
            this.grpPowerRequirement.Controls.Add(this.qvaltxtPumpsGasoline);
            this.grpPowerRequirement.Controls.Add(this.lblExportPumping);
            this.grpPowerRequirement.Controls.Add(this.qvaltxtPumpsOil);
            this.grpPowerRequirement.Controls.Add(this.qvaltxtPumpsNGL);
            this.grpPowerRequirement.Controls.Add(this.qvaltxtPumpsLPG);
            this.grpPowerRequirement.Controls.Add(this.qvaltxtUtilities);
            this.grpPowerRequirement.Controls.Add(this.qvaltxtControlAndCommunications);
            this.grpPowerRequirement.Controls.Add(this.qvaltxtBaseLoad);
            this.grpPowerRequirement.Controls.Add(this.qvaltxtTotalDemand);
            this.grpPowerRequirement.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpPowerRequirement.Location = new System.Drawing.Point(4, 4);
            this.grpPowerRequirement.Name = "grpPowerRequirement";
            this.grpPowerRequirement.Size = new System.Drawing.Size(248, 288);
            this.grpPowerRequirement.TabIndex = 0;
            this.grpPowerRequirement.TabStop = false;
            this.grpPowerRequirement.Text = "Power requirement";
            // 
            // grpSeparatorRequirement
            // 
            this.grpSeparatorRequirement.Location = new System.Drawing.Point(8, 245);
            this.grpSeparatorRequirement.Name = "grpSeparatorRequirement";
            this.grpSeparatorRequirement.Size = new System.Drawing.Size(232, 8);
            this.grpSeparatorRequirement.TabIndex = 9;
            this.grpSeparatorRequirement.TabStop = false;
            // 
            // qvaltxtPumpsGasoline
            // 
            this.qvaltxtPumpsGasoline.Caption = "Gasoline pumps";
            this.qvaltxtPumpsGasoline.Location = new System.Drawing.Point(20, 136);
            this.qvaltxtPumpsGasoline.Margin1 = 100;
            this.qvaltxtPumpsGasoline.Margin2 = 170;
            this.qvaltxtPumpsGasoline.Name = "qvaltxtPumpsGasoline";
            this.qvaltxtPumpsGasoline.Size = new System.Drawing.Size(220, 24);
            this.qvaltxtPumpsGasoline.TabIndex = 4;
            this.qvaltxtPumpsGasoline.TabStop = false;
            // 
            // lblExportPumping
            // 
            this.lblExportPumping.Location = new System.Drawing.Point(8, 24);
            this.lblExportPumping.Name = "lblExportPumping";
            this.lblExportPumping.Size = new System.Drawing.Size(112, 23);
            this.lblExportPumping.TabIndex = 0;
            this.lblExportPumping.Text = "Export pumping";
            // 
            // qvaltxtPumpsOil
            // 
            this.qvaltxtPumpsOil.Caption = "Oil pumps";
            this.qvaltxtPumpsOil.Location = new System.Drawing.Point(20, 52);
            this.qvaltxtPumpsOil.Margin1 = 100;
            this.qvaltxtPumpsOil.Margin2 = 170;
            this.qvaltxtPumpsOil.Name = "qvaltxtPumpsOil";
            this.qvaltxtPumpsOil.Size = new System.Drawing.Size(220, 24);
            this.qvaltxtPumpsOil.TabIndex = 1;
            this.qvaltxtPumpsOil.TabStop = false;
            // 
            // qvaltxtPumpsNGL
            // 
            this.qvaltxtPumpsNGL.Caption = "NGL pumps";
            this.qvaltxtPumpsNGL.Location = new System.Drawing.Point(20, 80);
            this.qvaltxtPumpsNGL.Margin1 = 100;
            this.qvaltxtPumpsNGL.Margin2 = 170;
            this.qvaltxtPumpsNGL.Name = "qvaltxtPumpsNGL";
            this.qvaltxtPumpsNGL.Size = new System.Drawing.Size(220, 24);
            this.qvaltxtPumpsNGL.TabIndex = 2;
            this.qvaltxtPumpsNGL.TabStop = false;
            // 
            // qvaltxtPumpsLPG
            // 
            this.qvaltxtPumpsLPG.Caption = "LPG pumps";
            this.qvaltxtPumpsLPG.Location = new System.Drawing.Point(20, 108);
            this.qvaltxtPumpsLPG.Margin1 = 100;
            this.qvaltxtPumpsLPG.Margin2 = 170;
            this.qvaltxtPumpsLPG.Name = "qvaltxtPumpsLPG";
            this.qvaltxtPumpsLPG.Size = new System.Drawing.Size(220, 24);
            this.qvaltxtPumpsLPG.TabIndex = 3;
            this.qvaltxtPumpsLPG.TabStop = false;
            // 
            // qvaltxtUtilities
            // 
            this.qvaltxtUtilities.Caption = "Utilities";
            this.qvaltxtUtilities.Location = new System.Drawing.Point(8, 192);
            this.qvaltxtUtilities.Margin1 = 112;
            this.qvaltxtUtilities.Margin2 = 182;
            this.qvaltxtUtilities.Name = "qvaltxtUtilities";
            this.qvaltxtUtilities.Size = new System.Drawing.Size(232, 24);
            this.qvaltxtUtilities.TabIndex = 7;
            this.qvaltxtUtilities.TabStop = false;
            // 
            // qvaltxtControlAndCommunications
            // 
            this.qvaltxtControlAndCommunications.Caption = "Control and comms";
            this.qvaltxtControlAndCommunications.Location = new System.Drawing.Point(8, 164);
            this.qvaltxtControlAndCommunications.Margin1 = 112;
            this.qvaltxtControlAndCommunications.Margin2 = 182;
            this.qvaltxtControlAndCommunications.Name = "qvaltxtControlAndCommunications";
            this.qvaltxtControlAndCommunications.Size = new System.Drawing.Size(232, 24);
            this.qvaltxtControlAndCommunications.TabIndex = 5;
            this.qvaltxtControlAndCommunications.TabStop = false;
            // 
            // qvaltxtBaseLoad
            // 
            this.qvaltxtBaseLoad.Caption = "Base load";
            this.qvaltxtBaseLoad.Location = new System.Drawing.Point(8, 220);
            this.qvaltxtBaseLoad.Margin1 = 112;
            this.qvaltxtBaseLoad.Margin2 = 182;
            this.qvaltxtBaseLoad.Name = "qvaltxtBaseLoad";
            this.qvaltxtBaseLoad.Size = new System.Drawing.Size(232, 24);
            this.qvaltxtBaseLoad.TabIndex = 8;
            this.qvaltxtBaseLoad.TabStop = false;
            // 
            // qvaltxtTotalDemand
            // 
            this.qvaltxtTotalDemand.Caption = "Total demand";
            this.qvaltxtTotalDemand.Location = new System.Drawing.Point(8, 261);
            this.qvaltxtTotalDemand.Margin1 = 112;
            this.qvaltxtTotalDemand.Margin2 = 182;
            this.qvaltxtTotalDemand.Name = "qvaltxtTotalDemand";
            this.qvaltxtTotalDemand.ReadOnly = true;
            this.qvaltxtTotalDemand.Size = new System.Drawing.Size(232, 24);
            this.qvaltxtTotalDemand.TabIndex = 10;
            this.qvaltxtTotalDemand.TabStop = false;
            // 
            // qvalradType
            // 
            this.qvalradType.Location = new System.Drawing.Point(256, 12);
            this.qvalradType.Name = "qvalradType";
            this.qvalradType.Size = new System.Drawing.Size(316, 24);
            this.qvalradType.TabIndex = 2;
            // 
            // grpEmergencyPower
            // 
            this.grpEmergencyPower.Controls.Add(this.qvaltxtEmergencyPower);
            this.grpEmergencyPower.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpEmergencyPower.Location = new System.Drawing.Point(4, 298);
            this.grpEmergencyPower.Name = "grpEmergencyPower";
            this.grpEmergencyPower.Size = new System.Drawing.Size(248, 52);
            this.grpEmergencyPower.TabIndex = 1;
            this.grpEmergencyPower.TabStop = false;
            this.grpEmergencyPower.Text = "Emergency power";
            // 
            // qvaltxtEmergencyPower
            // 
            this.qvaltxtEmergencyPower.Caption = "Emergency power";
            this.qvaltxtEmergencyPower.Location = new System.Drawing.Point(8, 20);
            this.qvaltxtEmergencyPower.Margin1 = 112;
            this.qvaltxtEmergencyPower.Margin2 = 182;
            this.qvaltxtEmergencyPower.Name = "qvaltxtEmergencyPower";
            this.qvaltxtEmergencyPower.Size = new System.Drawing.Size(232, 24);
            this.qvaltxtEmergencyPower.TabIndex = 0;
            this.qvaltxtEmergencyPower.TabStop = false;
            // 
            // GenerationAndDistribution
            // 
            this.GenerationAndDistribution.Location = new System.Drawing.Point(256, 40);
            this.GenerationAndDistribution.Name = "GenerationAndDistribution";
            this.GenerationAndDistribution.Size = new System.Drawing.Size(322, 421);
            this.GenerationAndDistribution.TabIndex = 3;
            // 
            // upsControl1
            // 
            this.upsControl1.Location = new System.Drawing.Point(256, 454);
            this.upsControl1.Name = "upsControl1";
            this.upsControl1.Size = new System.Drawing.Size(322, 131);
            this.upsControl1.TabIndex = 4;

            // 
            // frmPowerGeneration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(585, 609);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "frmPowerGeneration";
            this.Text = "Power";
            this.qvalcntMain.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.grpPowerRequirement.ResumeLayout(false);
            this.grpEmergencyPower.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Every edited value triggers the refresh, not only the values tied to the UPS panel.
        /// </summary>
        private void qvalcntMain_ValueChanged(object sender, EventArgs e)
        {
            RefreshPowerControlDependents();
        }

        private void qvalcntMain_LockStatusChanged(object sender, EventArgs e)
        {
            RefreshPowerControlDependents();
        }

        /// <summary>
        /// Public so that code outside the form can also bring the UPS panel up to date. The
        /// generation-and-distribution panel is not refreshed here.
        /// </summary>
        public void RefreshPowerControlDependents()
        {
            upsControl1.RefreshValues();
        }
    }
}
