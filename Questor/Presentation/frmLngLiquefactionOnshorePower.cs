/*
 * A Windows Forms dialog that edits the power settings of an onshore LNG liquefaction
 * sub-component. The public constructor builds the layout, keeps the sub-component in two typed
 * fields, and sets it as the form's synchronisation target. It then places the OK and Cancel
 * buttons and binds each value control to a named entry of the sub-component's Properties. A
 * shared panel is bound separately to the sub-component's nested generation-and-distribution
 * object.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.Presentation.QValueControls;
using System.Collections.Specialized;
using RalnoTo.Questor.Presentation;

namespace RalnoTo.Questor.Presentation
{
    /// <summary>
    /// qvalcntMain, pnlButtons, cmdOK and cmdCancel are not declared here, so they come from
    /// frmQValueSubComponentBase; this form adds its own controls into them.
    /// </summary>
    public class frmLngLiquefactionOnshorePower : frmQValueSubComponentBase
    {
        /// <summary>
        /// After the public constructor, this field and _LngPowerTE refer to the same object, seen
        /// through two types.
        /// </summary>
        private RalnoTo.Questor.Domain.Component.LngLiquefactionOnshorePower _LngPower;
        private IQTechnicalEngine _LngPowerTE;

        #region frmQuestorWindow controls
        private RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton qvalradPowerGenerationType;
        private FixedGroupBox grpEmergencyPower;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtEmergencyPower;
        private FixedGroupBox grpPowerRequirements;
        private Label label1;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtBaseLoad;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtRequirementUtilities;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtRequirementControlAndComms;
        private PowerSharedControl GenerationAndDistribution;
        private GroupBox grpSeparatorRequirement;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtRequirementTotalDemand;
        #endregion

        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Parameterless constructor kept for the designer; it binds no values, so the controls
        /// stay unbound.
        /// </summary>
        private frmLngLiquefactionOnshorePower()
        {
            InitializeComponent();
            PositionCommandButtons();
        }

        public frmLngLiquefactionOnshorePower(LngLiquefactionOnshorePower subComponent, QFieldDevComponent component)
            : base(subComponent, component)
        {
            // InitializeComponent must run first, because it creates the controls that
            // PositionCommandButtons and InitializeQValueControls use.
            InitializeComponent();
            _LngPower = subComponent;
            // The same sub-component is also used through IQTechnicalEngine, so its Properties can
            // feed the value controls.
            _LngPowerTE = subComponent;
            // Set before InitializeQValueControls so the base form has its synchronisation target
            // before any control is bound.
            ComponentForSynchronisation = _LngPower;

            PositionCommandButtons();
            InitializeQValueControls();
        }

        private void PositionCommandButtons()
        {
            // Right-aligns Cancel 12 px from the form edge and puts OK 6 px to its left. With the
            // designer widths at 693, both buttons keep their laid-out spots whatever the button
            // widths.
            cmdCancel.Left = Width - cmdCancel.Width - 12;
            // For example, a 700-wide form with 75-wide buttons puts Cancel at 613 and OK at 532.
            cmdOK.Left = cmdCancel.Left - cmdOK.Width - 6;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeQValueControls()
        {
            // Every binding below looks up a property by its string key, so renaming a property on
            // the sub-component means renaming its key here too.
            QProperties props = _LngPowerTE.Properties;

            // These entries become the radio options, and the chosen option is written back to
            // PowerGenerationType.
            ListDictionary typesOfPower = SharedListsUI.UIPowerGenerationTypesEn();
            // Two columns of radio buttons bound to PowerGenerationType; the numbers set the
            // layout sizes.
            qvalradPowerGenerationType.DimensionQRadioButton(typesOfPower, 2, 1, 185, 20, 170, 20, props["PowerGenerationType"]);

            qvaltxtRequirementControlAndComms.QValue = props["RequirementControlAndComms"];
            qvaltxtRequirementUtilities.QValue = props["RequirementUtilities"];
            qvaltxtBaseLoad.QValue = props["RequirementBaseLoad"];
            // Total demand is read-only in the designer, so this property is shown and never typed
            // in.
            qvaltxtRequirementTotalDemand.QValue = props["RequirementTotalDemand"];
            qvaltxtEmergencyPower.QValue = props["RequirementEmergency"];

            // The shared panel binds to the nested generation-and-distribution object rather than
            // to this sub-component.
            GenerationAndDistribution.ComponentForSynchronisation = _LngPower.PowerGenerationAndDistribution;
        }

        /// <summary>
        /// Designer layout code. The base panels and the group boxes are suspended while their
        /// children are added, then resumed at the end, so the layout is computed once.
        /// </summary>
        private void InitializeComponent()
        {
            this.qvalradPowerGenerationType = new RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton();
            this.grpEmergencyPower = new RalnoTo.Questor.CoreUI.FixedGroupBox();
            this.qvaltxtEmergencyPower = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.grpPowerRequirements = new RalnoTo.Questor.CoreUI.FixedGroupBox();
            this.grpSeparatorRequirement = new System.Windows.Forms.GroupBox();
            this.qvaltxtRequirementTotalDemand = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtBaseLoad = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtRequirementUtilities = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtRequirementControlAndComms = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.GenerationAndDistribution = new RalnoTo.Questor.Presentation.PowerSharedControl();
            this.qvalcntMain.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.grpEmergencyPower.SuspendLayout();
            this.grpPowerRequirements.SuspendLayout();
            this.SuspendLayout();
            // 
            // qvalcntMain
            // 
            this.qvalcntMain.Controls.Add(this.GenerationAndDistribution);
            this.qvalcntMain.Controls.Add(this.grpPowerRequirements);
            this.qvalcntMain.Controls.Add(this.grpEmergencyPower);
            this.qvalcntMain.Controls.Add(this.qvalradPowerGenerationType);
            this.qvalcntMain.Size = new System.Drawing.Size(693, 579);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new System.Drawing.Point(0, 579);
            this.pnlButtons.Size = new System.Drawing.Size(693, 38);
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(531, 8);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(610, 8);
            // 
            // qvalradPowerGenerationType
            // 
            this.qvalradPowerGenerationType.Location = new System.Drawing.Point(360, 133);
            this.qvalradPowerGenerationType.Name = "qvalradPowerGenerationType";
            this.qvalradPowerGenerationType.QValue = null;
            this.qvalradPowerGenerationType.Size = new System.Drawing.Size(318, 23);
            this.qvalradPowerGenerationType.TabIndex = 1;
            // 
            // grpEmergencyPower
            // 
            this.grpEmergencyPower.Controls.Add(this.qvaltxtEmergencyPower);
            this.grpEmergencyPower.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpEmergencyPower.Location = new System.Drawing.Point(352, 8);
            this.grpEmergencyPower.Name = "grpEmergencyPower";
            this.grpEmergencyPower.Size = new System.Drawing.Size(329, 48);
            this.grpEmergencyPower.TabIndex = 5;
            this.grpEmergencyPower.TabStop = false;
            // 
            // qvaltxtEmergencyPower
            // 
            this.qvaltxtEmergencyPower.Caption = "Emergency power";
            this.qvaltxtEmergencyPower.Location = new System.Drawing.Point(8, 16);
            this.qvaltxtEmergencyPower.Margin1 = ((ushort)(185));
            this.qvaltxtEmergencyPower.Margin2 = ((ushort)(260));
            this.qvaltxtEmergencyPower.Name = "qvaltxtEmergencyPower";
            this.qvaltxtEmergencyPower.QValue = null;
            this.qvaltxtEmergencyPower.Size = new System.Drawing.Size(301, 24);
            this.qvaltxtEmergencyPower.TabIndex = 0;
            this.qvaltxtEmergencyPower.TabStop = false;
            // 
            // grpPowerRequirements
            // 
            this.grpPowerRequirements.Controls.Add(this.grpSeparatorRequirement);
            this.grpPowerRequirements.Controls.Add(this.qvaltxtRequirementTotalDemand);
            this.grpPowerRequirements.Controls.Add(this.qvaltxtBaseLoad);
            this.grpPowerRequirements.Controls.Add(this.qvaltxtRequirementUtilities);
            this.grpPowerRequirements.Controls.Add(this.qvaltxtRequirementControlAndComms);
            this.grpPowerRequirements.Controls.Add(this.label1);
            this.grpPowerRequirements.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpPowerRequirements.Location = new System.Drawing.Point(8, 8);
            this.grpPowerRequirements.Name = "grpPowerRequirements";
            this.grpPowerRequirements.Size = new System.Drawing.Size(328, 568);
            this.grpPowerRequirements.TabIndex = 0;
            this.grpPowerRequirements.TabStop = false;
            this.grpPowerRequirements.Text = "Power requirement";
            // 
            // grpSeparatorRequirement
            // 
            this.grpSeparatorRequirement.Location = new System.Drawing.Point(22, 521);
            this.grpSeparatorRequirement.Name = "grpSeparatorRequirement";
            this.grpSeparatorRequirement.Size = new System.Drawing.Size(296, 8);
            this.grpSeparatorRequirement.TabIndex = 25;
            this.grpSeparatorRequirement.TabStop = false;
            // 
            // qvaltxtRequirementTotalDemand
            // 
            this.qvaltxtRequirementTotalDemand.Caption = "Total demand";
            this.qvaltxtRequirementTotalDemand.Location = new System.Drawing.Point(22, 537);
            this.qvaltxtRequirementTotalDemand.Margin1 = ((ushort)(150));
            this.qvaltxtRequirementTotalDemand.Margin2 = ((ushort)(225));
            this.qvaltxtRequirementTotalDemand.Name = "qvaltxtRequirementTotalDemand";
            this.qvaltxtRequirementTotalDemand.QValue = null;
            this.qvaltxtRequirementTotalDemand.ReadOnly = true;
            this.qvaltxtRequirementTotalDemand.Size = new System.Drawing.Size(296, 24);
            this.qvaltxtRequirementTotalDemand.TabIndex = 26;
            this.qvaltxtRequirementTotalDemand.TabStop = false;
            // 
            // qvaltxtBaseLoad
            // 
            this.qvaltxtBaseLoad.Caption = "Base load";
            this.qvaltxtBaseLoad.Location = new System.Drawing.Point(22, 495);
            this.qvaltxtBaseLoad.Margin1 = ((ushort)(150));
            this.qvaltxtBaseLoad.Margin2 = ((ushort)(225));
            this.qvaltxtBaseLoad.Name = "qvaltxtBaseLoad";
            this.qvaltxtBaseLoad.QValue = null;
            this.qvaltxtBaseLoad.Size = new System.Drawing.Size(296, 24);
            this.qvaltxtBaseLoad.TabIndex = 22;
            this.qvaltxtBaseLoad.TabStop = false;
            // 
            // qvaltxtRequirementUtilities
            // 
            this.qvaltxtRequirementUtilities.Caption = "Utilities";
            this.qvaltxtRequirementUtilities.Location = new System.Drawing.Point(22, 471);
            this.qvaltxtRequirementUtilities.Margin1 = ((ushort)(150));
            this.qvaltxtRequirementUtilities.Margin2 = ((ushort)(225));
            this.qvaltxtRequirementUtilities.Name = "qvaltxtRequirementUtilities";
            this.qvaltxtRequirementUtilities.QValue = null;
            this.qvaltxtRequirementUtilities.Size = new System.Drawing.Size(296, 24);
            this.qvaltxtRequirementUtilities.TabIndex = 21;
            this.qvaltxtRequirementUtilities.TabStop = false;
            // 
            // qvaltxtRequirementControlAndComms
            // 
            this.qvaltxtRequirementControlAndComms.Caption = "Control and comms";
            this.qvaltxtRequirementControlAndComms.Location = new System.Drawing.Point(22, 423);
            this.qvaltxtRequirementControlAndComms.Margin1 = ((ushort)(150));
            this.qvaltxtRequirementControlAndComms.Margin2 = ((ushort)(225));
            this.qvaltxtRequirementControlAndComms.Name = "qvaltxtRequirementControlAndComms";
            this.qvaltxtRequirementControlAndComms.QValue = null;
            this.qvaltxtRequirementControlAndComms.Size = new System.Drawing.Size(296, 24);
            this.qvaltxtRequirementControlAndComms.TabIndex = 19;
            this.qvaltxtRequirementControlAndComms.TabStop = false;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(6, 407);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(128, 16);
            this.label1.TabIndex = 17;
            this.label1.Text = "Others";
            // 
            // GenerationAndDistribution
            // 
            this.GenerationAndDistribution.Location = new System.Drawing.Point(352, 162);
            this.GenerationAndDistribution.Name = "GenerationAndDistribution";
            this.GenerationAndDistribution.Size = new System.Drawing.Size(329, 419);
            this.GenerationAndDistribution.TabIndex = 6;
            // 
            // frmLngLiquefactionOnshorePower
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(693, 617);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "frmLngLiquefactionOnshorePower";
            this.Text = "Power";
            this.qvalcntMain.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.grpEmergencyPower.ResumeLayout(false);
            this.grpPowerRequirements.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
