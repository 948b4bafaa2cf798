/*
 * Edit form for the umbilical settings of a subsea field component, built on the base component
 * input form. The constructor passes the component to the base and then runs InitializeForm.
 * InitializeForm lays out the controls, links the main container to the component for
 * recalculation, fills the lay vessel list and binds each combo box and check box to a named
 * property value.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace RalnoTo.Questor.Presentation
{
	public class frmSubseaUmbilicals : RalnoTo.Questor.CoreUI.frmQValueComponentExtraInputBase
	{
		private System.Windows.Forms.GroupBox gbUmbilicals;
		private RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox qvalchkInhibitorChemicals;
		private RalnoTo.Questor.Presentation.QValueControls.QValueComboBox qvalcboControlTubeMaterial;
		private RalnoTo.Questor.Presentation.QValueControls.QValueComboBox qvalcboControlSystem;
		private RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox qvalchkElectricalSignalCablesSelected;
		private RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox qvalchkStandardPowerCables;
		private RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox qvalchkOpticalSignalCablesSelected;
		private RalnoTo.Questor.Presentation.QValueControls.QValueComboBox qvalcboChemicalTubeMaterial;
		private RalnoTo.Questor.Presentation.QValueControls.QValueComboBox qvalcboUmbLayVessel;
		private RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox qvalchkHighLoadPowerCables;
		#region Constructor, Destructor
		public frmSubseaUmbilicals(RalnoTo.Questor.Domain.Component.QFieldDevComponent component) :
			base(component)
		{
			InitializeForm();
		}
		#endregion

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.gbUmbilicals = new System.Windows.Forms.GroupBox();
			this.qvalcboUmbLayVessel = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qvalcboChemicalTubeMaterial = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qvalchkOpticalSignalCablesSelected = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvalchkStandardPowerCables = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvalchkElectricalSignalCablesSelected = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvalchkHighLoadPowerCables = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvalchkInhibitorChemicals = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvalcboControlTubeMaterial = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qvalcboControlSystem = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qvalcntMain.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.gbUmbilicals.SuspendLayout();
			this.SuspendLayout();
			// 
			// qvalcntMain
			// 
			this.qvalcntMain.Controls.Add(this.gbUmbilicals);
			this.qvalcntMain.Size = new System.Drawing.Size(311, 233);
			// 
			// pnlButtons
			// 
			this.pnlButtons.Location = new System.Drawing.Point(0, 233);
			this.pnlButtons.Size = new System.Drawing.Size(311, 38);
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(-1732, 8);
			// 
			// cmdCancel
			// 
			this.cmdCancel.Location = new System.Drawing.Point(-1653, 8);
			// 
			// gbUmbilicals
			// 
			this.gbUmbilicals.Controls.Add(this.qvalcboUmbLayVessel);
			this.gbUmbilicals.Controls.Add(this.qvalcboChemicalTubeMaterial);
			this.gbUmbilicals.Controls.Add(this.qvalchkOpticalSignalCablesSelected);
			this.gbUmbilicals.Controls.Add(this.qvalchkStandardPowerCables);
			this.gbUmbilicals.Controls.Add(this.qvalchkElectricalSignalCablesSelected);
			this.gbUmbilicals.Controls.Add(this.qvalchkHighLoadPowerCables);
			this.gbUmbilicals.Controls.Add(this.qvalchkInhibitorChemicals);
			this.gbUmbilicals.Controls.Add(this.qvalcboControlTubeMaterial);
			this.gbUmbilicals.Controls.Add(this.qvalcboControlSystem);
			this.gbUmbilicals.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbUmbilicals.Location = new System.Drawing.Point(8, 8);
			this.gbUmbilicals.Name = "gbUmbilicals";
			this.gbUmbilicals.Size = new System.Drawing.Size(294, 221);
			this.gbUmbilicals.TabIndex = 0;
			this.gbUmbilicals.TabStop = false;
			// 
			// qvalcboUmbLayVessel
			// 
			this.qvalcboUmbLayVessel.Caption = "Umbilical lay vessel";
			this.qvalcboUmbLayVessel.Location = new System.Drawing.Point(8, 16);
			this.qvalcboUmbLayVessel.Margin1 = 128;
			this.qvalcboUmbLayVessel.Margin2 = 275;
			this.qvalcboUmbLayVessel.Name = "qvalcboUmbLayVessel";
			this.qvalcboUmbLayVessel.Size = new System.Drawing.Size(280, 22);
			this.qvalcboUmbLayVessel.TabIndex = 0;
			this.qvalcboUmbLayVessel.UseEnumeration = false;
			// 
			// qvalcboChemicalTubeMaterial
			// 
			this.qvalcboChemicalTubeMaterial.Caption = "Chemical tube material";
			this.qvalcboChemicalTubeMaterial.Location = new System.Drawing.Point(8, 88);
			this.qvalcboChemicalTubeMaterial.Margin1 = 128;
			this.qvalcboChemicalTubeMaterial.Margin2 = 275;
			this.qvalcboChemicalTubeMaterial.Name = "qvalcboChemicalTubeMaterial";
			this.qvalcboChemicalTubeMaterial.Size = new System.Drawing.Size(280, 22);
			this.qvalcboChemicalTubeMaterial.TabIndex = 3;
			this.qvalcboChemicalTubeMaterial.UseEnumeration = false;
			// 
			// qvalchkOpticalSignalCablesSelected
			// 
			this.qvalchkOpticalSignalCablesSelected.Caption = "Optical signal cables";
			this.qvalchkOpticalSignalCablesSelected.Location = new System.Drawing.Point(8, 155);
			this.qvalchkOpticalSignalCablesSelected.Name = "qvalchkOpticalSignalCablesSelected";
			this.qvalchkOpticalSignalCablesSelected.Size = new System.Drawing.Size(160, 16);
			this.qvalchkOpticalSignalCablesSelected.TabIndex = 6;
			// 
			// qvalchkStandardPowerCables
			// 
			this.qvalchkStandardPowerCables.Caption = "Standard power cables";
			this.qvalchkStandardPowerCables.Location = new System.Drawing.Point(8, 175);
			this.qvalchkStandardPowerCables.Name = "qvalchkStandardPowerCables";
			this.qvalchkStandardPowerCables.Size = new System.Drawing.Size(160, 18);
			this.qvalchkStandardPowerCables.TabIndex = 7;
			// 
			// qvalchkElectricalSignalCablesSelected
			// 
			this.qvalchkElectricalSignalCablesSelected.Caption = "Electrical signal cables";
			this.qvalchkElectricalSignalCablesSelected.Location = new System.Drawing.Point(8, 133);
			this.qvalchkElectricalSignalCablesSelected.Name = "qvalchkElectricalSignalCablesSelected";
			this.qvalchkElectricalSignalCablesSelected.Size = new System.Drawing.Size(160, 16);
			this.qvalchkElectricalSignalCablesSelected.TabIndex = 5;
			// 
			// qvalchkHighLoadPowerCables
			// 
			this.qvalchkHighLoadPowerCables.Caption = "High load power cables";
			this.qvalchkHighLoadPowerCables.Location = new System.Drawing.Point(8, 196);
			this.qvalchkHighLoadPowerCables.Name = "qvalchkHighLoadPowerCables";
			this.qvalchkHighLoadPowerCables.Size = new System.Drawing.Size(160, 18);
			this.qvalchkHighLoadPowerCables.TabIndex = 8;
			// 
			// qvalchkInhibitorChemicals
			// 
			this.qvalchkInhibitorChemicals.Caption = "Inhibitor chemicals";
			this.qvalchkInhibitorChemicals.Location = new System.Drawing.Point(8, 112);
			this.qvalchkInhibitorChemicals.Name = "qvalchkInhibitorChemicals";
			this.qvalchkInhibitorChemicals.Size = new System.Drawing.Size(160, 16);
			this.qvalchkInhibitorChemicals.TabIndex = 4;
			// 
			// qvalcboControlTubeMaterial
			// 
			this.qvalcboControlTubeMaterial.Caption = "Control tube material";
			this.qvalcboControlTubeMaterial.Location = new System.Drawing.Point(8, 64);
			this.qvalcboControlTubeMaterial.Margin1 = 128;
			this.qvalcboControlTubeMaterial.Margin2 = 275;
			this.qvalcboControlTubeMaterial.Name = "qvalcboControlTubeMaterial";
			this.qvalcboControlTubeMaterial.Size = new System.Drawing.Size(280, 22);
			this.qvalcboControlTubeMaterial.TabIndex = 2;
			this.qvalcboControlTubeMaterial.UseEnumeration = false;
			// 
			// qvalcboControlSystem
			// 
			this.qvalcboControlSystem.Caption = "Control system";
			this.qvalcboControlSystem.Location = new System.Drawing.Point(8, 40);
			this.qvalcboControlSystem.Margin1 = 128;
			this.qvalcboControlSystem.Margin2 = 275;
			this.qvalcboControlSystem.Name = "qvalcboControlSystem";
			this.qvalcboControlSystem.Size = new System.Drawing.Size(280, 22);
			this.qvalcboControlSystem.TabIndex = 1;
			this.qvalcboControlSystem.UseEnumeration = false;
			// 
			// frmSubseaUmbilicals
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(311, 271);
			this.Name = "frmSubseaUmbilicals";
			this.Text = "Subsea umbilicals";
			this.qvalcntMain.ResumeLayout(false);
			this.pnlButtons.ResumeLayout(false);
			this.gbUmbilicals.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Private Methods
		private void InitializeForm()
		{
			InitializeComponent();

			// The as cast leaves ComponentForSynchronisation null when the component does not
			// implement IRecalculable.
			qvalcntMain.ComponentForSynchronisation = _qfdc as RalnoTo.Questor.Core.IRecalculable;

			//Setup Control
			qvalcboUmbLayVessel.Items = ((RalnoTo.Questor.Domain.Component.Subsea)_qfdc).UiValidLayVessels();
			// The designer sets UseEnumeration to false on these combo boxes; it is switched on
			// here after the lay vessel items are assigned.
			qvalcboUmbLayVessel.UseEnumeration = true;
			qvalcboControlSystem.UseEnumeration = true;
			qvalcboControlTubeMaterial.UseEnumeration = true;
			qvalcboChemicalTubeMaterial.UseEnumeration = true;

			//Setup QValues
			InitializeQValueControls();
		}

		/// <summary>
		/// Must run after InitializeComponent, because it sets QValue on controls created there.
		/// Each key is looked up in _Properties, and the high load power cable check box is bound
		/// to the PowerCable key.
		/// </summary>
		private void InitializeQValueControls()
		{
			qvalcboUmbLayVessel.QValue = _Properties["UmbilicalLayVessel"];
			qvalcboControlSystem.QValue = _Properties["ControlSystem"];
			qvalcboControlTubeMaterial.QValue = _Properties["MaterialControlTube"];
			qvalcboChemicalTubeMaterial.QValue = _Properties["MaterialChemicalTube"];
			qvalchkStandardPowerCables.QValue = _Properties["StandardPowerCablesSelected"];
			qvalchkHighLoadPowerCables.QValue = _Properties["PowerCable"];
			qvalchkInhibitorChemicals.QValue = _Properties["InhibitorChemicals"];
			qvalchkElectricalSignalCablesSelected.QValue = _Properties["ElectricalSignalCablesSelected"];
			qvalchkOpticalSignalCablesSelected.QValue = _Properties["OpticalSignalCablesSelected"];
		}
		#endregion
	}
}
