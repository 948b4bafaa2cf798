/*
 * Shows a power-requirements subcomponent as a form: each named property is bound to a value
 * control, and the nested generation-and-distribution object and three of its children are handed
 * to four shared controls. The constructor builds the layout, casts the subcomponent and then
 * binds everything. A value or lock change in the generation-and-distribution control refreshes
 * the UPS, waste heat recovery and steam generation controls, which read children of that same
 * object. The power requirement button edits the same object in a modal dialog and refreshes
 * afterwards.
 */
using System;
using System.Windows.Forms;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;


namespace RalnoTo.Questor.Presentation
{
	public class frmPowerGeneration : frmQValueSubComponentBase
	{
		private System.ComponentModel.IContainer components;
        private PowerSharedControl GenerationAndDistribution;
		private System.Windows.Forms.GroupBox grpEmergencyPower;
		private QValueControls.QValueTextBox qtxtTotalDemand;
		private FixedGroupBox grpType;
		private QValueControls.QValueRadioButton qvalradType;
		private System.Windows.Forms.GroupBox grpRenewables;
		private QValueControls.QValueTextBox qvaltxtOffWindPwr;
        private UpsControl upsControl1;
        private WasteHeatRecoveryControl wasteHeatRecoveryControl1;
        private OnceThruSteamGenControl SteamGenerationControl;
        private QValueControls.QValueTextBox qValtxtAuxSolarPVpanel;
        private QValueControls.QValueTextBox qvaltxtSolarPVBattery;
        private GroupBox grpAuxiliarySolar;
        private QValueControls.QValueCheckBox qValChkSolarBattery;
        private QValueControls.QValueCheckBox qValChkSolar;
        private QValueControls.QValueTextBox qValtxtInstalledCapacity;
        private QValueControls.QValueTextBox qValtxtPowerDemand;
        private QValueControls.QValueTextBox qtxtEmergencyPower;
        private SubComponentButton Powerrequirement;
        /// <summary>
        /// Set once in the constructor from the base subcomponent; every binding and the dialog use
        /// this instance.
        /// </summary>
        private readonly PowerRequirements _powerRequirements;

        protected override void Dispose(bool disposing)
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
            this.grpEmergencyPower = new System.Windows.Forms.GroupBox();
            this.qtxtEmergencyPower = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qtxtTotalDemand = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.grpType = new RalnoTo.Questor.CoreUI.FixedGroupBox();
            this.qvalradType = new RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton();
            this.grpRenewables = new System.Windows.Forms.GroupBox();
            this.grpAuxiliarySolar = new System.Windows.Forms.GroupBox();
            this.qValChkSolar = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.qValChkSolarBattery = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.qValtxtPowerDemand = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qValtxtInstalledCapacity = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qValtxtAuxSolarPVpanel = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtSolarPVBattery = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtOffWindPwr = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.Powerrequirement = new RalnoTo.Questor.CoreUI.SubComponentButton();
            this.SteamGenerationControl = new RalnoTo.Questor.Presentation.OnceThruSteamGenControl();
            this.wasteHeatRecoveryControl1 = new RalnoTo.Questor.Presentation.WasteHeatRecoveryControl();
            this.upsControl1 = new RalnoTo.Questor.Presentation.UpsControl();
            this.GenerationAndDistribution = new RalnoTo.Questor.Presentation.PowerSharedControl();
            this.qvalcntMain.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.grpEmergencyPower.SuspendLayout();
            this.grpType.SuspendLayout();
            this.grpRenewables.SuspendLayout();
            this.grpAuxiliarySolar.SuspendLayout();
            this.SuspendLayout();
            // 
            // qvalcntMain
            // 
            this.qvalcntMain.Controls.Add(this.Powerrequirement);
            this.qvalcntMain.Controls.Add(this.SteamGenerationControl);
            this.qvalcntMain.Controls.Add(this.wasteHeatRecoveryControl1);
            this.qvalcntMain.Controls.Add(this.upsControl1);
            this.qvalcntMain.Controls.Add(this.grpRenewables);
            this.qvalcntMain.Controls.Add(this.grpType);
            this.qvalcntMain.Controls.Add(this.GenerationAndDistribution);
            this.qvalcntMain.Controls.Add(this.grpEmergencyPower);
            this.qvalcntMain.Size = new System.Drawing.Size(968, 447);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new System.Drawing.Point(0, 447);
            this.pnlButtons.Size = new System.Drawing.Size(968, 38);
            this.pnlButtons.TabIndex = 1;
            this.pnlButtons.TabStop = true;
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(6596, 8);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(6684, 8);
            // 
            // grpEmergencyPower
            // 
            this.grpEmergencyPower.Controls.Add(this.qtxtEmergencyPower);
            this.grpEmergencyPower.Controls.Add(this.qtxtTotalDemand);
            this.grpEmergencyPower.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpEmergencyPower.Location = new System.Drawing.Point(12, 50);
            this.grpEmergencyPower.Name = "grpEmergencyPower";
            this.grpEmergencyPower.Size = new System.Drawing.Size(312, 81);
            this.grpEmergencyPower.TabIndex = 1;
            this.grpEmergencyPower.TabStop = false;
            // 
            // qtxtEmergencyPower
            // 
            this.qtxtEmergencyPower.Caption = "Emergency power";
            this.qtxtEmergencyPower.Location = new System.Drawing.Point(6, 44);
            this.qtxtEmergencyPower.Margin1 = 176;
            this.qtxtEmergencyPower.Margin2 = 246;
            this.qtxtEmergencyPower.Name = "qtxtEmergencyPower";
            this.qtxtEmergencyPower.Size = new System.Drawing.Size(304, 24);
            this.qtxtEmergencyPower.TabIndex = 1;
            // 
            // qtxtTotalDemand
            // 
            this.qtxtTotalDemand.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.qtxtTotalDemand.Caption = "Total demand";
            this.qtxtTotalDemand.Location = new System.Drawing.Point(6, 18);
            this.qtxtTotalDemand.Margin1 = 176;
            this.qtxtTotalDemand.Margin2 = 246;
            this.qtxtTotalDemand.Name = "qtxtTotalDemand";
            this.qtxtTotalDemand.Size = new System.Drawing.Size(304, 24);
            this.qtxtTotalDemand.TabIndex = 0;
            // 
            // grpType
            // 
            this.grpType.Controls.Add(this.qvalradType);
            this.grpType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpType.Location = new System.Drawing.Point(12, 150);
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
            this.grpRenewables.Controls.Add(this.grpAuxiliarySolar);
            this.grpRenewables.Controls.Add(this.qvaltxtOffWindPwr);
            this.grpRenewables.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpRenewables.Location = new System.Drawing.Point(12, 215);
            this.grpRenewables.Name = "grpRenewables";
            this.grpRenewables.Size = new System.Drawing.Size(312, 220);
            this.grpRenewables.TabIndex = 3;
            this.grpRenewables.TabStop = false;
            this.grpRenewables.Text = "Renewables";
            // 
            // grpAuxiliarySolar
            // 
            this.grpAuxiliarySolar.Controls.Add(this.qValChkSolar);
            this.grpAuxiliarySolar.Controls.Add(this.qValChkSolarBattery);
            this.grpAuxiliarySolar.Controls.Add(this.qValtxtPowerDemand);
            this.grpAuxiliarySolar.Controls.Add(this.qValtxtInstalledCapacity);
            this.grpAuxiliarySolar.Controls.Add(this.qValtxtAuxSolarPVpanel);
            this.grpAuxiliarySolar.Controls.Add(this.qvaltxtSolarPVBattery);
            this.grpAuxiliarySolar.Location = new System.Drawing.Point(6, 48);
            this.grpAuxiliarySolar.Name = "grpAuxiliarySolar";
            this.grpAuxiliarySolar.Size = new System.Drawing.Size(300, 152);
            this.grpAuxiliarySolar.TabIndex = 1;
            this.grpAuxiliarySolar.TabStop = false;
            this.grpAuxiliarySolar.Text = "                  ";
            // 
            // qValChkSolar
            // 
            this.qValChkSolar.Caption = "Auxiliary solar PV power";
            this.qValChkSolar.Location = new System.Drawing.Point(8, 0);
            this.qValChkSolar.Name = "qValChkSolar";
            this.qValChkSolar.Size = new System.Drawing.Size(203, 17);
            this.qValChkSolar.TabIndex = 0;
            // 
            // qValChkSolarBattery
            // 
            this.qValChkSolarBattery.Caption = "Solar PV battery system";
            this.qValChkSolarBattery.Location = new System.Drawing.Point(8, 22);
            this.qValChkSolarBattery.Name = "qValChkSolarBattery";
            this.qValChkSolarBattery.Size = new System.Drawing.Size(203, 17);
            this.qValChkSolarBattery.TabIndex = 1;
            // 
            // qValtxtPowerDemand
            // 
            this.qValtxtPowerDemand.Caption = "Power demand";
            this.qValtxtPowerDemand.Location = new System.Drawing.Point(8, 45);
            this.qValtxtPowerDemand.Margin1 = 170;
            this.qValtxtPowerDemand.Margin2 = 240;
            this.qValtxtPowerDemand.Name = "qValtxtPowerDemand";
            this.qValtxtPowerDemand.Size = new System.Drawing.Size(288, 24);
            this.qValtxtPowerDemand.TabIndex = 2;
            // 
            // qValtxtInstalledCapacity
            // 
            this.qValtxtInstalledCapacity.Caption = "Installed capacity";
            this.qValtxtInstalledCapacity.Location = new System.Drawing.Point(8, 71);
            this.qValtxtInstalledCapacity.Margin1 = 170;
            this.qValtxtInstalledCapacity.Margin2 = 240;
            this.qValtxtInstalledCapacity.Name = "qValtxtInstalledCapacity";
            this.qValtxtInstalledCapacity.Size = new System.Drawing.Size(288, 24);
            this.qValtxtInstalledCapacity.TabIndex = 3;
            // 
            // qValtxtAuxSolarPVpanel
            // 
            this.qValtxtAuxSolarPVpanel.Caption = "Panel system weight";
            this.qValtxtAuxSolarPVpanel.Location = new System.Drawing.Point(8, 97);
            this.qValtxtAuxSolarPVpanel.Margin1 = 170;
            this.qValtxtAuxSolarPVpanel.Margin2 = 240;
            this.qValtxtAuxSolarPVpanel.Name = "qValtxtAuxSolarPVpanel";
            this.qValtxtAuxSolarPVpanel.Size = new System.Drawing.Size(288, 24);
            this.qValtxtAuxSolarPVpanel.TabIndex = 4;
            // 
            // qvaltxtSolarPVBattery
            // 
            this.qvaltxtSolarPVBattery.Caption = "Battery system weight";
            this.qvaltxtSolarPVBattery.Location = new System.Drawing.Point(8, 123);
            this.qvaltxtSolarPVBattery.Margin1 = 170;
            this.qvaltxtSolarPVBattery.Margin2 = 240;
            this.qvaltxtSolarPVBattery.Name = "qvaltxtSolarPVBattery";
            this.qvaltxtSolarPVBattery.Size = new System.Drawing.Size(288, 24);
            this.qvaltxtSolarPVBattery.TabIndex = 5;
            // 
            // qvaltxtOffWindPwr
            // 
            this.qvaltxtOffWindPwr.Caption = "Offshore wind farm power";
            this.qvaltxtOffWindPwr.Location = new System.Drawing.Point(6, 18);
            this.qvaltxtOffWindPwr.Margin1 = 176;
            this.qvaltxtOffWindPwr.Margin2 = 246;
            this.qvaltxtOffWindPwr.Name = "qvaltxtOffWindPwr";
            this.qvaltxtOffWindPwr.ReadOnly = true;
            this.qvaltxtOffWindPwr.Size = new System.Drawing.Size(304, 24);
            this.qvaltxtOffWindPwr.TabIndex = 0;
            // 
            // Powerrequirement
            // 
            this.Powerrequirement.Caption = "Power requirement";
            this.Powerrequirement.Location = new System.Drawing.Point(18, 30);
            this.Powerrequirement.Margin = new System.Windows.Forms.Padding(2);
            this.Powerrequirement.Name = "Powerrequirement";
            this.Powerrequirement.Size = new System.Drawing.Size(126, 15);
            this.Powerrequirement.TabIndex = 9;
            this.Powerrequirement.Click += new System.EventHandler(this.Powerrequirement_Click);
            // 
            // SteamGenerationControl
            // 
            this.SteamGenerationControl.Location = new System.Drawing.Point(653, 254);
            this.SteamGenerationControl.Name = "SteamGenerationControl";
            this.SteamGenerationControl.Size = new System.Drawing.Size(312, 203);
            this.SteamGenerationControl.TabIndex = 7;
            // 
            // wasteHeatRecoveryControl1
            // 
            this.wasteHeatRecoveryControl1.Location = new System.Drawing.Point(653, 150);
            this.wasteHeatRecoveryControl1.Name = "wasteHeatRecoveryControl1";
            this.wasteHeatRecoveryControl1.Size = new System.Drawing.Size(312, 98);
            this.wasteHeatRecoveryControl1.TabIndex = 6;
            // 
            // upsControl1
            // 
            this.upsControl1.Location = new System.Drawing.Point(653, 21);
            this.upsControl1.Name = "upsControl1";
            this.upsControl1.Size = new System.Drawing.Size(312, 132);
            this.upsControl1.TabIndex = 5;
            // 
            // GenerationAndDistribution
            // 
            this.GenerationAndDistribution.Location = new System.Drawing.Point(330, 24);
            this.GenerationAndDistribution.Name = "GenerationAndDistribution";
            this.GenerationAndDistribution.Size = new System.Drawing.Size(320, 417);
            this.GenerationAndDistribution.TabIndex = 4;
            this.GenerationAndDistribution.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.GenerationAndDistribution_ValueChanged);
            this.GenerationAndDistribution.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.GenerationAndDistribution_LockStatusChanged);
            // 
            // frmPowerRequirements
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(968, 485);
            this.Name = "frmPowerRequirements";
            this.Text = "Power";
            this.qvalcntMain.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.grpEmergencyPower.ResumeLayout(false);
            this.grpType.ResumeLayout(false);
            this.grpRenewables.ResumeLayout(false);
            this.grpAuxiliarySolar.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

	    public frmPowerGeneration(QFieldDevSubComponent subComponent, QFieldDevComponent parentComponent)
			: base(subComponent, parentComponent)
		{
	        // Must run before DimensionSheet, because the bindings assign to controls that
	        // InitializeComponent creates.
	        InitializeComponent();
            // A direct cast, so a subcomponent of any other type throws InvalidCastException here.
            _powerRequirements = (PowerRequirements)_subComponent;

            DimensionSheet();
        }

        private void DimensionSheet()
        {
            // Properties are looked up by exact string key, so renaming a property on the
            // component breaks the matching line below.
            var properties = _powerRequirements.Properties;
            qtxtTotalDemand.QValue = properties["RequirementTotalDemand"];
            qtxtEmergencyPower.QValue = properties["EmergencyPower"];
            qvaltxtOffWindPwr.QValue = properties["OffshoreWindFarmPower"];
            qValChkSolar.QValue = properties["AuxiliarySolarPVPower"];
            qValChkSolarBattery.QValue = properties["SolarPowerBattery"];
            qValtxtPowerDemand.QValue = properties["PowerDemand"];
            qValtxtInstalledCapacity.QValue = properties["InstallaedCapacity"];
            qValtxtAuxSolarPVpanel.QValue = properties["SolarPVPanelSystem"];
            qvaltxtSolarPVBattery.QValue = properties["SolarPVBatterySystem"];
            // Fills the radio options from the shared power generation type list and binds the
            // selection to the Type property.
            qvalradType.DimensionQRadioButton(RalnoTo.Questor.QuestorShared.SharedListsUI.UIPowerGenerationTypesEn(), 2, 1, 180, 20, 170, 20, properties["Type"]);
            // Each dependent control is given a child of this same object, so a refresh shows what
            // this control last changed.
            GenerationAndDistribution.ComponentForSynchronisation = _powerRequirements.PowerGenerationAndDistribution;
            upsControl1.ComponentForSynchronisation = _powerRequirements.PowerGenerationAndDistribution.UpsSystem;
            wasteHeatRecoveryControl1.ComponentForSynchronisation = _powerRequirements.PowerGenerationAndDistribution.WasteHeatRecoveryUnit;
            SteamGenerationControl.ComponentForSynchronisation = _powerRequirements.PowerGenerationAndDistribution.OnceThruSteamGen;
        }

        private void GenerationAndDistribution_LockStatusChanged(object sender, EventArgs e)
        {
            RefreshPowerControlDependents();
        }

        private void GenerationAndDistribution_ValueChanged(object sender, EventArgs e)
        {
            RefreshPowerControlDependents();
        }

        /// <summary>
        /// Public so that code outside the form can also bring the three dependent controls up to
        /// date.
        /// </summary>
        public void RefreshPowerControlDependents()
        {
            upsControl1.RefreshValues();
            wasteHeatRecoveryControl1.RefreshValues();
            SteamGenerationControl.Refreshvalues();
        }

        private void Powerrequirement_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog even if ShowDialog throws.
            using (var Dialog = new Components.Topside.frmPowerRequirement(_powerRequirements))
            {
                if (Dialog.ShowDialog() == DialogResult.OK)
                {
                    // The main container is reloaded only on OK, since only then may the dialog
                    // have changed the values.
                    qvalcntMain.RefreshValue();
                    Dialog.Close();
                }
                else
                {
                    Dialog.Close();
                }
            }
            // Runs whatever the dialog result, so the dependents are refreshed after a cancel too.
            RefreshPowerControlDependents();
        }        
    }
}
