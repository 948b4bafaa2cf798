/*
 * Binds the properties of an offshore power cable component to this input sheet's value controls,
 * and opens a separate installation-durations form from the sheet. The constructor must run the
 * designer setup before casting the component and binding any control, because the controls do not
 * exist until InitializeComponent has run.
 */
using System;
using System.Windows.Forms;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation.CustomControl;
using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Presentation
{
	public partial class QInputSheetPowerCableOffshore : QValueInputSheetBase
	{
		private readonly PowerCableOffshore _cable;

		#region Construction and Initialization

		public QInputSheetPowerCableOffshore(QFieldDevComponent powerCable)
			: base(powerCable)
		{
			InitializeComponent();

			// Throws InvalidCastException if the base-class argument is any other component type.
			_cable = (PowerCableOffshore)powerCable;

			// Set before the controls are bound, so the main container synchronises against the
			// cable.
			qvalcntMain.ComponentForSynchronisation = _cable;

			InitializeQValueControls();
		}

		private void InitializeQValueControls()
		{
			QProperties p = ((IQTechnicalEngine)_cable).Properties;

			qvaltxtLength.QValue = p["Length"];
			qvaltxtWaterDepth.QValue = p["WaterDepth"];

			// Current Type
			QValue qvCurrentType = p["CurrentType"];
			qvalradCurrentType.DimensionQRadioButton(2, 1, 72, 20, 72, 20, qvCurrentType);

			// Primary
			qvaltxtPower.QValue = p["Power"];
			QValue qvVoltage = p["Voltage"];
			qvalcboVoltage.Items = PowerCableOffshore.Voltage.GetDisplayList(qvVoltage.UnitID);
			qvalcboVoltage.QValue = qvVoltage;

			QValue qvConductorSize = p["ConductorSize2"];
			qvalcboConductorSize.Items = _cable.ConductorArea.GetDisplayList(qvConductorSize.UnitID);
			qvalcboConductorSize.QValue = qvConductorSize;

			qvalchkBurial.QValue = p["Burial"];
			qvalchkRockInstallation.QValue = p["RockInstallation"];

			// Termination details
			qvaltxtExportEndComponent.QValue = p["ExportEndTerminationComponent"];
			qvaltxtExportEndWaterDepth.QValue = p["ExportEndTerminationWaterDepth"];
			// Overrides the designer's false setting for this combo box before its value is
			// assigned; the receiving-end combo box does the same.
			qvalcboExportEndType.UseEnumeration = true;
			qvalcboExportEndType.QValue = p["ExportEndTerminationType"];
			qvaltxtReceivingEndComponent.QValue = p["ReceivingEndTerminationComponent"];
			qvaltxtReceivingEndWaterDepth.QValue = p["ReceivingEndTerminationWaterDepth"];
			qvalcboReceivingEndType.UseEnumeration = true;
			qvalcboReceivingEndType.QValue = p["ReceivingEndTerminationType"];
		}

		private void cmpcmdVesselDurations_Click(object sender, EventArgs e)
		{
			ShowComponentExtraInputForm(() => new frmPowerCableOffshoreInstallation(_cable));
		}

		#endregion

		private void qvalcntMain_LockStatusChanged(object sender, EventArgs e)
		{
			QValueControl qvalControl = sender as QValueControl;
			// Reacts only when a radio button's value has just become unlocked; other senders and
			// other lock changes are ignored.
			if (qvalControl != null && !qvalControl.QValue.IsLocked && qvalControl is QValueRadioButton)
			{
				cmpcmdVesselDurations.Focus();
			}
		}
	}
}
