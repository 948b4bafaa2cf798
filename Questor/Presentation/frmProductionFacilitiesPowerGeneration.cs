/*
 * A dialog for editing a power generation sub-component of a production facility. The constructor
 * builds the layout, then binds each field and child control to the sub-component's properties or
 * to parts of its generation-and-distribution object. Edits or lock changes in the
 * generation-and-distribution control make the UPS, waste heat recovery and steam generator
 * controls re-read their values. A button opens a separate power requirement dialog, after which
 * the same dependent controls are refreshed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation.QValueControls;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Presentation.Components.ProductionFacilities;

namespace RalnoTo.Questor.Presentation
{
    public class frmProductionFacilitiesPowerGeneration : frmQValueSubComponentBase
    {
        ProductionFacilityPowerGeneration _PowerGeneration;
        /// <summary>
        /// The same object as _PowerGeneration, held through this interface to reach its Properties
        /// collection.
        /// </summary>
        IQTechnicalEngine _PowerGenerationTE;
        private FixedGroupBox grpPowerRequirements;
        private FixedGroupBox fixedGroupBox2;
        private QValueRadioButton qvalradType;
        private QValueTextBox qvaltxtGasLiftInjCompressors;
        private PowerSharedControl GenerationAndDistribution;
        private UpsControl upsControl1;
        private WasteHeatRecoveryControl wasteHeatRecoveryControl;
        private OnceThruSteamGenControl steamGenControl;
        private SubComponentButton Powerrequirement;
        private FixedGroupBox fixedGroupBox1;
        private QValueTextBox qValTxtTotalDemand;
        private QValueTextBox qvaltxtEmergencyPower;
        private System.ComponentModel.Container components = null;

        public frmProductionFacilitiesPowerGeneration(ProductionFacilityPowerGeneration subComponent, ProductionFacility parentComponent)
            : base(subComponent, parentComponent)
        {
            // Must run before InitializeQValueControls, which assigns values into the controls
            // created here.
            InitializeComponent();

            _PowerGeneration = subComponent;
            _PowerGenerationTE = subComponent;

            InitializeQValueControls();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        private void InitializeQValueControls()
        {
            Core.QProperties _Properties = _PowerGenerationTE.Properties;
            ComponentForSynchronisation = _PowerGeneration;

            // Binds the radio group to the "Type" property, with options taken from the shared
            // list of power generation types.
            qvalradType.DimensionQRadioButton(SharedListsUI.UIPowerGenerationTypesEn(), 2, 1, 185, 20, 170, 20, _Properties["Type"]);

            qValTxtTotalDemand.QValue = _Properties["RequirementTotalDemand"];
            qvaltxtEmergencyPower.QValue = _Properties["EmergencyPower"];
            // Each child control below is synchronised with a different part of the same
            // PowerGenerationAndDistribution object.
            GenerationAndDistribution.ComponentForSynchronisation = _PowerGeneration.PowerGenerationAndDistribution;
            upsControl1.ComponentForSynchronisation = _PowerGeneration.PowerGenerationAndDistribution.UpsSystem;
            wasteHeatRecoveryControl.ComponentForSynchronisation = _PowerGeneration.PowerGenerationAndDistribution.WasteHeatRecoveryUnit;
            steamGenControl.ComponentForSynchronisation = _PowerGeneration.PowerGenerationAndDistribution.OnceThruSteamGen;
			
        }

        private void InitializeComponent()
        {
            this.fixedGroupBox2 = new FixedGroupBox();
            this.qvalradType = new QValueRadioButton();
            this.grpPowerRequirements = new FixedGroupBox();
            this.fixedGroupBox1 = new FixedGroupBox();
            this.qValTxtTotalDemand = new QValueTextBox();
            this.qvaltxtEmergencyPower = new QValueTextBox();
            this.upsControl1 = new UpsControl();
            this.wasteHeatRecoveryControl = new WasteHeatRecoveryControl();
            this.steamGenControl = new OnceThruSteamGenControl();
            this.GenerationAndDistribution = new PowerSharedControl();
            this.Powerrequirement = new SubComponentButton();
            this.qvaltxtGasLiftInjCompressors = new QValueTextBox();
            this.qvalcntMain.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.fixedGroupBox2.SuspendLayout();
            this.grpPowerRequirements.SuspendLayout();
            this.fixedGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // qvalcntMain
            // 
            this.qvalcntMain.Controls.Add(this.grpPowerRequirements);
            this.qvalcntMain.Margin = new Padding(4);
            this.qvalcntMain.Size = new Size(708, 608);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new Point(0, 608);
            this.pnlButtons.Margin = new Padding(5);
            this.pnlButtons.Size = new Size(708, 38);
            this.pnlButtons.TabIndex = 1;
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new Point(5410, 8);
            this.cmdOK.Margin = new Padding(5);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new Point(5489, 8);
            this.cmdCancel.Margin = new Padding(5);
            // 
            // fixedGroupBox2
            // 
            this.fixedGroupBox2.Controls.Add(this.qvalradType);
            this.fixedGroupBox2.FlatStyle = FlatStyle.System;
            this.fixedGroupBox2.Location = new Point(14, 116);
            this.fixedGroupBox2.Name = "fixedGroupBox2";
            this.fixedGroupBox2.Size = new Size(326, 48);
            this.fixedGroupBox2.TabIndex = 2;
            this.fixedGroupBox2.TabStop = false;
            // 
            // qvalradType
            // 
            this.qvalradType.Location = new Point(6, 16);
            this.qvalradType.Name = "qvalradType";
            this.qvalradType.Size = new Size(310, 24);
            this.qvalradType.TabIndex = 0;
            // 
            // grpPowerRequirements
            // 
            this.grpPowerRequirements.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grpPowerRequirements.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.grpPowerRequirements.Controls.Add(this.wasteHeatRecoveryControl);
            this.grpPowerRequirements.Controls.Add(this.steamGenControl);
            this.grpPowerRequirements.Controls.Add(this.fixedGroupBox1);
            this.grpPowerRequirements.Controls.Add(this.upsControl1);
            this.grpPowerRequirements.Controls.Add(this.GenerationAndDistribution);
            this.grpPowerRequirements.Controls.Add(this.Powerrequirement);
            this.grpPowerRequirements.Controls.Add(this.fixedGroupBox2);
            this.grpPowerRequirements.FlatStyle = FlatStyle.System;
            this.grpPowerRequirements.Location = new Point(8, 4);
            this.grpPowerRequirements.Name = "grpPowerRequirements";
            this.grpPowerRequirements.Size = new Size(691, 596);
            this.grpPowerRequirements.TabIndex = 0;
            this.grpPowerRequirements.TabStop = false;
            // 
            // fixedGroupBox1
            // 
            this.fixedGroupBox1.Controls.Add(this.qValTxtTotalDemand);
            this.fixedGroupBox1.Controls.Add(this.qvaltxtEmergencyPower);
            this.fixedGroupBox1.FlatStyle = FlatStyle.System;
            this.fixedGroupBox1.Location = new Point(14, 38);
            this.fixedGroupBox1.Margin = new Padding(2);
            this.fixedGroupBox1.Name = "fixedGroupBox1";
            this.fixedGroupBox1.Padding = new Padding(2);
            this.fixedGroupBox1.Size = new Size(326, 76);
            this.fixedGroupBox1.TabIndex = 1;
            this.fixedGroupBox1.TabStop = false;
            // 
            // qValTxtTotalDemand
            // 
            this.qValTxtTotalDemand.Caption = "Total demand";
            this.qValTxtTotalDemand.Location = new Point(14, 22);
            this.qValTxtTotalDemand.Margin1 = 168;
            this.qValTxtTotalDemand.Margin2 = 243;
            this.qValTxtTotalDemand.Name = "qValTxtTotalDemand";
            this.qValTxtTotalDemand.ReadOnly = false;
            this.qValTxtTotalDemand.Size = new Size(291, 24);
            this.qValTxtTotalDemand.TabIndex = 0;
            this.qValTxtTotalDemand.TabStop = false;
            // 
            // qvaltxtEmergencyPower
            // 
            this.qvaltxtEmergencyPower.Caption = "Emergency power";
            this.qvaltxtEmergencyPower.Location = new Point(14, 47);
            this.qvaltxtEmergencyPower.Margin1 = 168;
            this.qvaltxtEmergencyPower.Margin2 = 243;
            this.qvaltxtEmergencyPower.Name = "qvaltxtEmergencyPower";
            this.qvaltxtEmergencyPower.Size = new Size(291, 24);
            this.qvaltxtEmergencyPower.TabIndex = 1;
            this.qvaltxtEmergencyPower.TabStop = false;
            // 
            // upsControl1
            // 
            this.upsControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.upsControl1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.upsControl1.Location = new Point(350, 15);
            this.upsControl1.Margin = new Padding(4);
            this.upsControl1.Name = "upsControl1";
            this.upsControl1.Size = new Size(331, 149);
            this.upsControl1.TabIndex = 4;
            // 
            // wasteHeatRecoveryControl
            // 
            this.wasteHeatRecoveryControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.wasteHeatRecoveryControl.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.wasteHeatRecoveryControl.Location = new Point(350, 128);
            this.wasteHeatRecoveryControl.Margin = new Padding(4);
            this.wasteHeatRecoveryControl.Name = "wasteHeatRecoveryControl";
            this.wasteHeatRecoveryControl.Size = new Size(331, 99);
            this.wasteHeatRecoveryControl.TabIndex = 5;
            // 
            // steamGenControl
            // 
            this.steamGenControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.steamGenControl.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.steamGenControl.Location = new Point(350, 218);
            this.steamGenControl.Margin = new Padding(4);
            this.steamGenControl.Name = "steamGenControl";
            this.steamGenControl.Size = new Size(331, 199);
            this.steamGenControl.TabIndex = 6;
            // 
            // GenerationAndDistribution
            // 
            this.GenerationAndDistribution.Location = new Point(14, 165);
            this.GenerationAndDistribution.Margin = new Padding(4);
            this.GenerationAndDistribution.Name = "GenerationAndDistribution";
            this.GenerationAndDistribution.Size = new Size(326, 424);
            this.GenerationAndDistribution.TabIndex = 3;
            this.GenerationAndDistribution.ValueChanged += new ValueChangedEventHandler(this.GenerationAndDistribution_ValueChanged);
            this.GenerationAndDistribution.LockStatusChanged += new LockStatusChangedEventHandler(this.GenerationAndDistribution_LockStatusChanged);
            // 
            // Powerrequirement
            // 
            this.Powerrequirement.Caption = "Power requirement";
            this.Powerrequirement.Location = new Point(14, 19);
            this.Powerrequirement.Margin = new Padding(2);
            this.Powerrequirement.Name = "Powerrequirement";
            this.Powerrequirement.Size = new Size(126, 15);
            this.Powerrequirement.TabIndex = 0;
            this.Powerrequirement.Click += new EventHandler(this.subComponentButton1_Click);
            // 
            // qvaltxtGasLiftInjCompressors
            // 
            this.qvaltxtGasLiftInjCompressors.Caption = "Gas injection / lift compression";
            this.qvaltxtGasLiftInjCompressors.Location = new Point(12, 68);
            this.qvaltxtGasLiftInjCompressors.Margin1 = 175;
            this.qvaltxtGasLiftInjCompressors.Margin2 = 250;
            this.qvaltxtGasLiftInjCompressors.Name = "qvaltxtGasLiftInjCompressors";
            this.qvaltxtGasLiftInjCompressors.Size = new Size(300, 24);
            this.qvaltxtGasLiftInjCompressors.TabIndex = 34;
            this.qvaltxtGasLiftInjCompressors.TabStop = false;
            // 
            // frmProductionFacilitiesPowerGeneration
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.ClientSize = new Size(708, 646);
            this.Margin = new Padding(7);
            this.Name = "frmProductionFacilitiesPowerGeneration";
            this.Text = "Power";
            this.qvalcntMain.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.fixedGroupBox2.ResumeLayout(false);
            this.grpPowerRequirements.ResumeLayout(false);
            this.fixedGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

		/// <summary>
		/// A value change and a lock change in the shared control both lead to the same refresh of
		/// dependent controls.
		/// </summary>
		void GenerationAndDistribution_ValueChanged(object sender, EventArgs e)
		{
			RefreshPowerControlDependents();
		}
        void GenerationAndDistribution_LockStatusChanged(object sender, EventArgs e)
        {
            RefreshPowerControlDependents();
        }

        /// <summary>
        /// Public, so other code can also ask the three dependent controls to re-read their values.
        /// </summary>
        public void RefreshPowerControlDependents()
        {
            upsControl1.RefreshValues();
            wasteHeatRecoveryControl.RefreshValues();
            steamGenControl.Refreshvalues();
        }

        private void subComponentButton1_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog whichever button closed it.
            using (frmProductionFacilitiesPowerRequirement dlg = new frmProductionFacilitiesPowerRequirement(_PowerGeneration))
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // Only on OK does the main container re-read its values.
                    qvalcntMain.RefreshValue();
                    dlg.Close();
                }
                else
                {
                    dlg.Close();
                }
            }
            // Runs after the dialog closes on either result, so the dependent controls are always
            // refreshed.
            RefreshPowerControlDependents();
        }
    }
}
