/*
 * Builds the edit dialog for a subsea link's umbilical by binding each designer control to a named
 * entry in the link's property set. The constructor stores the sub-component, creates the controls
 * and then binds them, so the controls exist before any value is assigned. Each tube and
 * power-cable size combo gets a list of choices computed in the unit of its current value. When
 * one of the four tube-size combos changes unit, ChangeTubeDiameterUnit snaps the value to a valid
 * diameter and rebuilds the list. Cancel asks the domain manager to roll back changes made within
 * the sub-component.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Presentation
{
	public partial class frmSubseaLinkUmbilical : frmQValueSubComponentBase
	{
		#region Private variables

		/// <summary>
		/// Fetched once in InitializeForm; every binding in InitializeQValueControls reads from it
		/// by property name, so it must be set first.
		/// </summary>
		private QProperties _subseaLinkProperties;

		#endregion
		#region Constructors

		public frmSubseaLinkUmbilical(QFieldDevSubComponent subseaLinkComponent, QFieldDevComponent subseaComponent)
			: base(subseaLinkComponent, subseaComponent)
		{
			_subComponent = subseaLinkComponent;
			// InitializeComponent must run before InitializeForm, because the control fields stay
			// null until it creates them.
			InitializeComponent();
			InitializeForm();
		}

		#endregion
		#region Private methods

		private void InitializeForm()
		{
			Text = _subComponent.Alias + " umbilical properties";

			// Uses as, so a sub-component that is not IRecalculable leaves synchronisation null
			// instead of throwing.
			qvalcntMain.ComponentForSynchronisation = _subComponent as IRecalculable;
			// A direct cast, so a sub-component without IQTechnicalEngine throws here.
			_subseaLinkProperties = ((IQTechnicalEngine)_subComponent).Properties;

			InitializeQValueControls();
		}

		private void InitializeQValueControls()
		{
			// General
			qvaltxtUmbilicalLength.QValue = _subseaLinkProperties["UmbilicalLength"];
			var link = (SubseaLink)_subComponent;
			// The flag picks the end: false fills the From box and true fills the To box, both of
			// which are read-only.
			qvaltxtFromEndAlias.QValue = link.GetConnectionPointAlias(false);
			qvaltxtToEndAlias.QValue = link.GetConnectionPointAlias(true);

			// Tubes and cables
			QValue controlTubesNumber1 = _subseaLinkProperties["ControlTubeNumber"];
			QValue controlTubesSize1 = _subseaLinkProperties["ControlTubeSize"];
			QValue controlTubesNumber2 = _subseaLinkProperties["ControlTubeNumber2"];
			QValue controlTubesSize2 = _subseaLinkProperties["ControlTubeSize2"];

			QValue chemicalTubesNumber1 = _subseaLinkProperties["InhibitorChemicalTubeNumber"];
			QValue chemicalTubesSize1 = _subseaLinkProperties["InhibitorChemicalTubeSize"];
			QValue chemicalTubesNumber2 = _subseaLinkProperties["InhibitorChemicalTubeNumber2"];
			QValue chemicalTubesSize2 = _subseaLinkProperties["InhibitorChemicalTubeSize2"];

			// Suffix 1 fills the primary-path columns and suffix 2 the secondary-path columns, by
			// the designer's header labels.
			InitializeTubeQValueControls(controlTubesNumber1, controlTubesSize1, qvaltxtControlTubeNumber1, qvalcboControlTubesSize1);
			InitializeTubeQValueControls(controlTubesNumber2, controlTubesSize2, qvaltxtControlTubeNumber2, qvalcboControlTubesSize2);
			InitializeTubeQValueControls(chemicalTubesNumber1, chemicalTubesSize1, qvaltxtChemicalTubeNumber1, qvalcboChemicalTubesSize1);
			InitializeTubeQValueControls(chemicalTubesNumber2, chemicalTubesSize2, qvaltxtChemicalTubeNumber2, qvalcboChemicalTubesSize2);

			qvalchkInhibitorChemicals.QValue = _subseaLinkProperties["InhibitorChemicals"];

			qvalchkElectricalSignalCables.QValue = _subseaLinkProperties["ElectricalSignalCablesSelected"];
			qvaltxtElectricalSignalCableNumber.QValue = _subseaLinkProperties["ElectricalSignalNumber"];
			qvaltxtElectricalSignalCableSize.QValue = _subseaLinkProperties["ElectricalSignalCableSize"];

			qvalchkOpticalSignalCables.QValue = _subseaLinkProperties["OpticalSignalCablesSelected"];
			qvaltxtOpticalSignalCableNumber.QValue = _subseaLinkProperties["OpticalSignalCableNumber"];

			qvalchkStandardPowerCables.QValue = _subseaLinkProperties["StandardPowerCablesSelected"];
			qvaltxtStandardPowerCablesNumber.QValue = _subseaLinkProperties["StandardPowerCablesNumber"];

			InitializePowerCablesQValueComboBoxControls(
				_subseaLinkProperties["StandardPowerCablesSize"],
				qvalcboStandardPowerCablesSize);

			qvalchkHighLoadPowerCables.QValue = _subseaLinkProperties["HighLoadPowerCablesSelected"];
			qvaltxtHighLoadPowerCablesNumber.QValue = _subseaLinkProperties["HighLoadPowerCablesNumber"];

			InitializePowerCablesQValueComboBoxControls(
				_subseaLinkProperties["HighLoadPowerCablesSize"],
				qvalcboHighLoadPowerCablesSize);
		}

		private void InitializeTubeQValueControls(
			QValue tubeNumber,
			QValue tubeSize,
			QValueTextBox tubeNumberTextBox,
			QValueComboBox tubeSizeComboBox)
		{
			tubeNumberTextBox.QValue = tubeNumber;

			// Items are set before QValue, and the list is built for the unit the size value
			// currently has, so the choices match the value.
			tubeSizeComboBox.Items = SubseaLink.GetTubeDiameterList(tubeSize.QUnit.ID);
			tubeSizeComboBox.QValue = tubeSize;
		}

		private void InitializePowerCablesQValueComboBoxControls(
			QValue powerCablesSize,
			QValueComboBox powerCablesSizeComboBox)
		{
			// The power-cable combos are not wired to the unit-change handler, so their list stays
			// in the unit the value had when the form opened.
			powerCablesSizeComboBox.Items = SubseaLink.GetPowerCablesXsaList(powerCablesSize.QUnit.ID);
			powerCablesSizeComboBox.QValue = powerCablesSize;
		}

		private void ChangeTubeDiameterUnit(object sender, UnitChangedEventArgs e)
		{
			var qvalcboTubeSize = (QValueComboBox)sender;
			QValue qvalTubeSize = qvalcboTubeSize.QValue;
			// A combo with no bound value is left unchanged.
			if (qvalTubeSize != null)
			{
				QUnitID toUnitID = qvalTubeSize.QUnit.ID;
				// The value is snapped to a valid diameter in its current unit, then written back
				// with ForceParse in that same unit.
				double validTubeSize = SubseaLink.GetValidTubeDiameter(qvalTubeSize);

				qvalTubeSize.ForceParse(validTubeSize, toUnitID);

				// The list is rebuilt for the new unit, then the value is rebound and refreshed so
				// the display matches the new list.
				qvalcboTubeSize.Items = SubseaLink.GetTubeDiameterList(toUnitID);
				qvalcboTubeSize.QValue = qvalTubeSize;
				qvalcboTubeSize.RefreshValue();
			}
		}

		#endregion
		#region Event handlers

		protected override void OnCancel(System.ComponentModel.CancelEventArgs e)
		{
			// Rolls back edits made within this sub-component inside the parent component's
			// sub-project.
			DomainManager.Instance().UndoChangeWithinSubComponent(_subComponent, _parentComponent.SubProject);
		}

		#endregion
	}
}
