/*
 * Binds a subsea component's flowline inputs to a form and keeps each fluid type's row in step
 * with the component's state. Init runs InitializeComponent, fills the enumerated combo lists,
 * casts the component to Subsea, and binds the general values from _Properties by string key.
 * Every container value change, every lock change that leaves a combo or checkbox value unlocked,
 * and every unlock-all calls UpdateDisplayPerFluidType. That method rebinds each fluid type's
 * material, insulation and PLET controls. A fluid type that is not relevant has all its controls
 * unbound and covered by disabled text boxes. A flexible line keeps material and PLET but loses
 * insulation. U value combos keep their last unit ID in Tag, which decides when precision is
 * reapplied.
 */
using System;
using System.Windows.Forms;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.Presentation.QValueControls;
using RalnoTo.Questor.QuestorShared;
using log4net;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// Form which contains the gui for the subseaflowlines extra component input form
	/// </summary>
	public class frmSubseaFlowlines : frmQValueComponentExtraInputBase
	{
		private GroupBox gbFlowline;
		private QValueComboBox qvalcboLayVessel;
		private QValueCheckBox qvalchkBuriedLines;
		/// <summary>
		/// Set once in Init from the same object as _qfdc. The display code asks it for valid lay
		/// vessels, fluid type relevance and line flexibility.
		/// </summary>
		private Subsea _subseaComponent;
		private QValueComboBox qvalcboGeneralFlowlineType;
		private GroupBox gbMaterials;
		/// <summary>
		/// Read-only, disabled placeholders, one per fluid type for material and one for
		/// insulation. Each sits on the same row as its matching combo, to the right of the
		/// caption, and is shown only while that row is unbound.
		/// </summary>
		private TextBox txtDisabledMaterialCI;
		private TextBox txtDisabledMaterialGL;
		private TextBox txtDisabledMaterialTS;
		private TextBox txtDisabledMaterialGI;
		private TextBox txtDisabledMaterialWI;
		private TextBox txtDisabledMaterialProd;
		private QValueComboBox qvalcboFlowlineMaterialProd;
		private QValueComboBox qvalcboFlowlineMaterialWI;
		private QValueComboBox qvalcboFlowlineMaterialGI;
		private QValueComboBox qvalcboFlowlineMaterialGL;
		private QValueComboBox qvalcboFlowlineMaterialTS;
		private QValueComboBox qvalcboFlowlineMaterialCI;
		private GroupBox gbThermalInsulation;
		private TextBox txtDisabledInsulationCI;
		private TextBox txtDisabledInsulationWI;
		private TextBox txtDisabledInsulationGI;
		private TextBox txtDisabledInsulationGL;
		private TextBox txtDisabledInsulationTS;
		private TextBox txtDisabledInsulationProd;
		private QValueComboBox qvalcboWaterInjectionInsulationMaterial;
		private QValueComboBox qvalcboGasInjectionInsulationMaterial;
		private QValueComboBox qvalcboGasLiftInsulationMaterial;
		private QValueComboBox qvalcboTestServiceInsulationMaterial;
		private QValueComboBox qvalcboChemicalInjectionInsulationMaterial;
		private QValueComboBox qvalcboProductionInsulationUValue;
		private QValueComboBox qvalcboProductionInsulationMaterial;
		private QValueComboBox qvalcboWaterInjectionInsulationUValue;
		private QValueComboBox qvalcboTestServiceInsulationUValue;
		private QValueComboBox qvalcboGasInjectionInsulationUValue;
		private QValueComboBox qvalcboGasLiftInsulationUValue;
		private QValueComboBox qvalcboChemicalInjectionInsulationUValue;
		private GroupBox gbPletSelection;
		private QValueCheckBox qvalchkProductionPlets;
		private QValueCheckBox qvalchkChemicalInjectionPlets;
		private QValueCheckBox qvalchkGasLiftPlets;
		private QValueCheckBox qvalchkTestServicePlets;
		private QValueCheckBox qvalchkGasInjectionPlets;
		private QValueCheckBox qvalchkWaterInjectionPlets;
		private QValueCheckBox qvalchkElectricalHeating;
		private GroupBox gbServices;
		private QValueComboBox qvalcboElectricalHeatingTechnology;
		/// <summary>
		/// Released in Dispose when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#region Initialization

		/// <summary>
		/// Initializes a new instance of the <see cref="frmSubseaFlowlines"/> class.
		/// </summary>
		/// <param name="component">The component.</param>
		public frmSubseaFlowlines(QFieldDevComponent component)
			: base(component)
		{
			// Init reads _qfdc and _Properties, which are members of the base form.
			Init();
		}

		/// <summary>
		/// Fill in general form fields
		/// </summary>
		private void Init()
		{
			// The controls are created here and must exist before the settings below. Setting
			// UseEnumeration afterwards overrides the designer's false.
			InitializeComponent();

			// Null if the component does not implement IRecalculable.
			qvalcntMain.ComponentForSynchronisation = _qfdc as IRecalculable;

			// setup combo boxes with items
			qvalcboGeneralFlowlineType.Items = Subsea.UIGeneralFlowlineTypeTypes();
			qvalcboGeneralFlowlineType.UseEnumeration = true;

			// Each material combo gets its own result from UIMaterialTypesSubsea instead of
			// sharing one list object.
			qvalcboFlowlineMaterialProd.Items = PipelineSizing.UIMaterialTypesSubsea();
			qvalcboFlowlineMaterialProd.UseEnumeration = true;
			qvalcboFlowlineMaterialWI.Items = PipelineSizing.UIMaterialTypesSubsea();
			qvalcboFlowlineMaterialWI.UseEnumeration = true;
			qvalcboFlowlineMaterialGI.Items = PipelineSizing.UIMaterialTypesSubsea();
			qvalcboFlowlineMaterialGI.UseEnumeration = true;
			qvalcboFlowlineMaterialGL.Items = PipelineSizing.UIMaterialTypesSubsea();
			qvalcboFlowlineMaterialGL.UseEnumeration = true;
			qvalcboFlowlineMaterialTS.Items = PipelineSizing.UIMaterialTypesSubsea();
			qvalcboFlowlineMaterialTS.UseEnumeration = true;
			qvalcboFlowlineMaterialCI.Items = PipelineSizing.UIMaterialTypesSubsea();
			qvalcboFlowlineMaterialCI.UseEnumeration = true;

			// The display code calls _subseaComponent without a null check, so the component given
			// to this form must be a Subsea. The ?. below guards only the lay vessel list.
			_subseaComponent = _qfdc as Subsea;

			// Initialise Insulation Material combos
			qvalcboProductionInsulationMaterial.UseEnumeration = true;
			// These insulation material combos get no Items here; only the enumeration flag is
			// set.
			qvalcboWaterInjectionInsulationMaterial.UseEnumeration = true;
			qvalcboGasInjectionInsulationMaterial.UseEnumeration = true;
			qvalcboTestServiceInsulationMaterial.UseEnumeration = true;
			qvalcboGasLiftInsulationMaterial.UseEnumeration = true;
			qvalcboChemicalInjectionInsulationMaterial.UseEnumeration = true;

			// Get the valid lay vessels from the domain.
			qvalcboLayVessel.Items = _subseaComponent?.UiValidLayVessels();
			qvalcboLayVessel.UseEnumeration = true;

			// Binding comes last because it needs the controls, their item lists and
			// _subseaComponent to be in place.
			InitializeQValueControls();
		}

		/// <summary>
		/// Initializes the Qvalue controls
		/// </summary>
		private void InitializeQValueControls()
		{
			// Each key names one component property. Assigning QValue connects the control to that
			// value, so later edits go straight to the component.
			qvalcboLayVessel.QValue = _Properties["LayVessel"];
			qvalcboGeneralFlowlineType.QValue = _Properties["GeneralFlowlineType"];
			qvalchkBuriedLines.QValue = _Properties["AllLinesBuried"];
			// Per-fluid bindings depend on component state, not on these controls, so they can be
			// set up here alongside the general values.
			UpdateDisplayPerFluidType();
			// The technology combo starts with Enabled false from the designer; this binding does
			// not change that.
			qvalchkElectricalHeating.QValue = _Properties["ElectricalHeatingSelected"];
			// UseEnumeration is set before the QValue is bound, as for the other enumerated
			// combos.
			qvalcboElectricalHeatingTechnology.UseEnumeration = true;
			qvalcboElectricalHeatingTechnology.QValue = _Properties["ElectricalHeatingTechnology"];
		}
		#endregion

		#region Event overrides
		/// <summary>
		/// Raised by the container for any bound control's value change.
		/// </summary>
		private void qvalcntMain_ValueChanged(object sender, EventArgs e)
		{
			UpdateDisplayPerFluidType();
		}

		/// <summary>
		/// The sender is the bound control whose lock state changed.
		/// </summary>
		private void qvalcntMain_LockStatusChanged(object sender, EventArgs e)
		{
			// we only care about locked/unlocked values.
			bool isUnlocking = true;

			// if it as opposed to the form being reloaded completely, this locked updated
			if (sender.GetType() == typeof(QValueComboBox))
			{
				// The value is already in its new state when this fires, so IsLocked false means
				// it was just unlocked. Only then is the display refreshed, because an unlocked
				// value falls back to a default that can change which fluid types are relevant or
				// flexible.
				isUnlocking = ((QValueComboBox)sender).QValue.IsLocked;
			}
			else if (sender.GetType() == typeof(QValueCheckBox))
			{
				// The checkbox rule is the same as the combo rule. Any other sender type leaves
				// isUnlocking true, so no refresh happens for it.
				isUnlocking = ((QValueCheckBox)sender).QValue.IsLocked;
			}
			// Example: the user unlocks the production material combo, so IsLocked reads false,
			// isUnlocking is false, and all fluid rows are rebuilt. Locking a value changes
			// nothing shown.
			if (!isUnlocking)
			{
				UpdateDisplayPerFluidType();
			}
		}

		/// <summary>
		/// The base call resets locked values to their defaults. The display is then rebuilt
		/// because those defaults can change which fluid types are in use.
		/// </summary>
		protected override void OnUnlockAll()
		{
			// Resets all locked to their defaults

			base.OnUnlockAll();
			// Without this refresh, rows could stay bound or unbound for the old values.
			UpdateDisplayPerFluidType();
		}
		#endregion

		#region Display
		/// <summary>
		/// Rebinds or unbinds each fluid type's material, insulation and PLET controls from the
		/// component's current state.
		/// </summary>
		private void UpdateDisplayPerFluidType()
		{
			// Any change can affect the relevance or flexibility of any fluid type, so all six
			// rows are refreshed, not just the one that changed.
			foreach (FlowlineFluidType type in Enum.GetValues(typeof(FlowlineFluidType)))
			{
				// Rows are updated in enum declaration order, and each row is handled
				// independently of the others.
				UpdateDisplayByFluidType(type);
			}
		}

		/// <summary>
		/// Maps a fluid type to its six controls and four property keys, then shows or hides them
		/// according to relevance and flexibility.
		/// </summary>
		private void UpdateDisplayByFluidType(FlowlineFluidType flowlineFluidType)
		{
			// Every case assigns all ten locals and the default throws. This lets the compiler
			// treat them as definitely assigned after the switch.
			TextBox disabledInsulationTextBox, disabledMaterialTextBox;
			QValueComboBox qvalcboFlowlineMaterialFluidType, qvalcboInsulationMaterialFluidType, qvalcboInsulationUValueFluidType;
			QValueCheckBox qvalchkPletSelectionFluidType;
			QValue flowlineMaterialFluidTypeQValue, insulationGeneralTypeFluidType, insulationHeatTransferCoefficientFluidType, pletSelectionFluidType;

			// Property keys follow one pattern per fluid: the fluid prefix plus FlowlineMaterial,
			// FlowlineInsulationGeneralType, FlowlineInsulationHeatTransferCoefficient or
			// FlowlinePletSelection. A renamed domain property must be changed in all six cases.
			switch (flowlineFluidType)
			{
				case FlowlineFluidType.Production:
					disabledInsulationTextBox = txtDisabledInsulationProd;
					disabledMaterialTextBox = txtDisabledMaterialProd;
					qvalcboFlowlineMaterialFluidType = qvalcboFlowlineMaterialProd;
					qvalcboInsulationMaterialFluidType = qvalcboProductionInsulationMaterial;
					qvalcboInsulationUValueFluidType = qvalcboProductionInsulationUValue;
					qvalchkPletSelectionFluidType = qvalchkProductionPlets;

					flowlineMaterialFluidTypeQValue = _Properties["ProductionFlowlineMaterial"];
					insulationGeneralTypeFluidType = _Properties["ProductionFlowlineInsulationGeneralType"];
					insulationHeatTransferCoefficientFluidType = _Properties["ProductionFlowlineInsulationHeatTransferCoefficient"];
					pletSelectionFluidType = _Properties["ProductionFlowlinePletSelection"];
					break;
				case FlowlineFluidType.WaterInjection:
					disabledInsulationTextBox = txtDisabledInsulationWI;
					disabledMaterialTextBox = txtDisabledMaterialWI;
					qvalcboFlowlineMaterialFluidType = qvalcboFlowlineMaterialWI;
					qvalcboInsulationMaterialFluidType = qvalcboWaterInjectionInsulationMaterial;
					qvalcboInsulationUValueFluidType = qvalcboWaterInjectionInsulationUValue;
					qvalchkPletSelectionFluidType = qvalchkWaterInjectionPlets;

					flowlineMaterialFluidTypeQValue = _Properties["WaterInjectionFlowlineMaterial"];
					insulationGeneralTypeFluidType = _Properties["WaterInjectionFlowlineInsulationGeneralType"];
					insulationHeatTransferCoefficientFluidType = _Properties["WaterInjectionFlowlineInsulationHeatTransferCoefficient"];
					pletSelectionFluidType = _Properties["WaterInjectionFlowlinePletSelection"];
					break;
				case FlowlineFluidType.GasInjection:
					disabledInsulationTextBox = txtDisabledInsulationGI;
					disabledMaterialTextBox = txtDisabledMaterialGI;
					qvalcboFlowlineMaterialFluidType = qvalcboFlowlineMaterialGI;
					qvalcboInsulationMaterialFluidType = qvalcboGasInjectionInsulationMaterial;
					qvalcboInsulationUValueFluidType = qvalcboGasInjectionInsulationUValue;
					qvalchkPletSelectionFluidType = qvalchkGasInjectionPlets;

					flowlineMaterialFluidTypeQValue = _Properties["GasInjectionFlowlineMaterial"];
					insulationGeneralTypeFluidType = _Properties["GasInjectionFlowlineInsulationGeneralType"];
					insulationHeatTransferCoefficientFluidType = _Properties["GasInjectionFlowlineInsulationHeatTransferCoefficient"];
					pletSelectionFluidType = _Properties["GasInjectionFlowlinePletSelection"];
					break;
				case FlowlineFluidType.TestService:
					disabledInsulationTextBox = txtDisabledInsulationTS;
					disabledMaterialTextBox = txtDisabledMaterialTS;
					qvalcboFlowlineMaterialFluidType = qvalcboFlowlineMaterialTS;
					qvalcboInsulationMaterialFluidType = qvalcboTestServiceInsulationMaterial;
					qvalcboInsulationUValueFluidType = qvalcboTestServiceInsulationUValue;
					qvalchkPletSelectionFluidType = qvalchkTestServicePlets;

					flowlineMaterialFluidTypeQValue = _Properties["TestServiceFlowlineMaterial"];
					insulationGeneralTypeFluidType = _Properties["TestServiceFlowlineInsulationGeneralType"];
					insulationHeatTransferCoefficientFluidType = _Properties["TestServiceFlowlineInsulationHeatTransferCoefficient"];
					pletSelectionFluidType = _Properties["TestServiceFlowlinePletSelection"];
					break;
				case FlowlineFluidType.GasLift:
					disabledInsulationTextBox = txtDisabledInsulationGL;
					disabledMaterialTextBox = txtDisabledMaterialGL;
					qvalcboFlowlineMaterialFluidType = qvalcboFlowlineMaterialGL;
					qvalcboInsulationMaterialFluidType = qvalcboGasLiftInsulationMaterial;
					qvalcboInsulationUValueFluidType = qvalcboGasLiftInsulationUValue;
					qvalchkPletSelectionFluidType = qvalchkGasLiftPlets;

					flowlineMaterialFluidTypeQValue = _Properties["GasLiftFlowlineMaterial"];
					insulationGeneralTypeFluidType = _Properties["GasLiftFlowlineInsulationGeneralType"];
					insulationHeatTransferCoefficientFluidType = _Properties["GasLiftFlowlineInsulationHeatTransferCoefficient"];
					pletSelectionFluidType = _Properties["GasLiftFlowlinePletSelection"];
					break;
				case FlowlineFluidType.ChemicalInjection:
					disabledInsulationTextBox = txtDisabledInsulationCI;
					disabledMaterialTextBox = txtDisabledMaterialCI;
					qvalcboFlowlineMaterialFluidType = qvalcboFlowlineMaterialCI;
					qvalcboInsulationMaterialFluidType = qvalcboChemicalInjectionInsulationMaterial;
					qvalcboInsulationUValueFluidType = qvalcboChemicalInjectionInsulationUValue;
					qvalchkPletSelectionFluidType = qvalchkChemicalInjectionPlets;

					flowlineMaterialFluidTypeQValue = _Properties["ChemicalInjectionFlowlineMaterial"];
					insulationGeneralTypeFluidType = _Properties["ChemicalInjectionFlowlineInsulationGeneralType"];
					insulationHeatTransferCoefficientFluidType = _Properties["ChemicalInjectionFlowlineInsulationHeatTransferCoefficient"];
					pletSelectionFluidType = _Properties["ChemicalInjectionFlowlinePletSelection"];
					break;
				// UpdateDisplayPerFluidType walks every FlowlineFluidType value, so a new enum
				// member without a case here throws as soon as the form loads.
				default:
					throw new ArgumentOutOfRangeException(flowlineFluidType.ToString(),
						"Unhandled fluid type parameter in frmSubseaFlowline.FlowlineDisplayByType()");
			}

			// Reset value is used flowline not exist for a given fluid type.
			if (!_subseaComponent.IsFluidTypeRelevant(flowlineFluidType))
			{
				// Irrelevant fluid: both placeholders cover the row and every control in it is
				// unbound.
				disabledMaterialTextBox.Visible = true;
				// Only display when not used
				disabledInsulationTextBox.Visible = true;
				// Do not display when not used
				qvalcboFlowlineMaterialFluidType.QValue = null;
				// This also clears the U value combo's Tag, so the next time the fluid becomes
				// relevant, precision is applied fresh.
				ResetInsulationControls(qvalcboInsulationMaterialFluidType, qvalcboInsulationUValueFluidType);
				// The PLET checkbox is unbound too. A row for an unused fluid therefore holds no
				// live binding.
				qvalchkPletSelectionFluidType.QValue = null;
				// The return skips the rebinding below, which is only for fluids in use.
				return;
			}

			// Relevant fluid: the material placeholder is hidden and the material combo is bound
			// whether or not the line is flexible.
			disabledMaterialTextBox.Visible = false;
			// Do not display when used
			qvalcboFlowlineMaterialFluidType.QValue = flowlineMaterialFluidTypeQValue;
			// Flexible lines take no insulation input. Their insulation controls are unbound and
			// covered just like an unused fluid type, while material and PLET stay bound.
			if (!_subseaComponent.IsLineFlexible(flowlineFluidType))
			{
				// The insulation material combo is bound only for non-flexible lines.
				qvalcboInsulationMaterialFluidType.QValue = insulationGeneralTypeFluidType;
				// The general type QValue is passed so the U value list and its validity check
				// match the insulation type currently stored on the component.
				SetupInsulationUValueControl(qvalcboInsulationUValueFluidType, insulationHeatTransferCoefficientFluidType, insulationGeneralTypeFluidType);
				disabledInsulationTextBox.Visible = false; // Do not display when used
			}
			else
			{
				// A flexible line loses both insulation bindings and their U value Tag, just as an
				// irrelevant fluid does.
				ResetInsulationControls(qvalcboInsulationMaterialFluidType, qvalcboInsulationUValueFluidType);
				disabledInsulationTextBox.Visible = true; // Only display when not used
			}
			// PLET selection is bound for every relevant fluid, flexible or not.
			qvalchkPletSelectionFluidType.QValue = pletSelectionFluidType;
		}

		/// <summary>
		/// Binds a U value combo, keeping its precision and item list in step with the unit and the
		/// insulation type.
		/// </summary>
		private static void SetupInsulationUValueControl(QValueComboBox uValueComboBox, QValue uValueQValue, QValue insulationGeneralTypeQValue)
		{
			// The unit ID is stored in the combo's Tag below. It is compared on each call to see
			// whether the displayed unit has changed.
			var uValueUnitId = uValueQValue.QUnit.ID;
			// Validity is checked in W/m²K whatever unit is shown, so the valid-value table only
			// needs one unit.
			var uValueInWatts = uValueQValue.ToDouble(QUnitID.Heat_transfer_coefficient_Watts_per_square_metre_Kelvin);
			// The stored general type is an integer cast straight to InsulationGeneralType.
			var insulationGeneralType = (InsulationGeneralType)insulationGeneralTypeQValue.ToInt();
			// Along with the value in W/m²K, the check also receives whether the value is locked.
			var isHeatTransferCoeffifientValid = QuestorShared.InsulationHandler.IsHeatTransferCoefficientValidForInsulationGeneralType(insulationGeneralType,
				uValueInWatts, uValueQValue.IsLocked);

			// If the valid value list changed, or the user changed the units while the value was invalid
			if ((uValueComboBox.Tag == null) || !uValueComboBox.Tag.Equals(uValueUnitId) || !isHeatTransferCoeffifientValid)
			{
				// Precision is reset to two decimals in three cases: on the first bind (designer U
				// value combos have no Tag), after ResetInsulationControls, or on a unit change or
				// invalid value. Example: Tag holds the W/m²K ID and the user switches unit, so
				// the IDs differ, precision is reset and the new ID is stored. The next call with
				// the same unit and a valid value skips this block.
				uValueComboBox.Precision = new Precision(QPrecisionType.DecimalPlaces, 2);
				uValueComboBox.Tag = uValueUnitId;
			}

			// The list is rebuilt on every call so it follows the current insulation type and is
			// given in the unit the value is shown in.
			uValueComboBox.Items = QuestorShared.InsulationHandler.UiInsulationHeatTransferCoefficientValues(insulationGeneralType, uValueUnitId);
			// QValue is bound after Items, so the control shows the value against the list for the
			// current type and unit.
			uValueComboBox.QValue = uValueQValue;
		}

		/// <summary>
		/// Unbinds a fluid's insulation material and U value combos together. It is used for
		/// irrelevant fluids and for flexible lines.
		/// </summary>
		private static void ResetInsulationControls(QValueComboBox qcvalcboInsulationMaterial, QValueComboBox qcvalcboInsulationUValue)
		{
			qcvalcboInsulationMaterial.QValue = null;
			qcvalcboInsulationUValue.QValue = null;
			// Clearing Tag makes the next SetupInsulationUValueControl reapply precision and store
			// the unit again.
			qcvalcboInsulationUValue.Tag = null;
		}
		#endregion

		#region Designer generated code
		/// <summary>
		/// Builds the layout and hooks qvalcntMain's ValueChanged and LockStatusChanged to the
		/// handlers above. It sets UseEnumeration false on every combo; Init and
		/// InitializeQValueControls later set it back to true. Material combos get fixed Tag
		/// strings here, while U value combos get none, so their Tag starts null.
		/// </summary>
		private void InitializeComponent()
		{
			 gbFlowline = new GroupBox();
			 qvalcboGeneralFlowlineType = new QValueComboBox();
			 qvalcboLayVessel = new QValueComboBox();
			 qvalchkBuriedLines = new QValueCheckBox();
			 gbMaterials = new GroupBox();
			 txtDisabledMaterialCI = new TextBox();
			 txtDisabledMaterialGL = new TextBox();
			 txtDisabledMaterialTS = new TextBox();
			 txtDisabledMaterialGI = new TextBox();
			 txtDisabledMaterialWI = new TextBox();
			 txtDisabledMaterialProd = new TextBox();
			 qvalcboFlowlineMaterialProd = new QValueComboBox();
			 qvalcboFlowlineMaterialWI = new QValueComboBox();
			 qvalcboFlowlineMaterialGI = new QValueComboBox();
			 qvalcboFlowlineMaterialGL = new QValueComboBox();
			 qvalcboFlowlineMaterialTS = new QValueComboBox();
			 qvalcboFlowlineMaterialCI = new QValueComboBox();
			 gbThermalInsulation = new GroupBox();
			 txtDisabledInsulationProd = new TextBox();
			 txtDisabledInsulationCI = new TextBox();
			 txtDisabledInsulationGI = new TextBox();
			 txtDisabledInsulationGL = new TextBox();
			 txtDisabledInsulationTS = new TextBox();
			 txtDisabledInsulationWI = new TextBox();
			 qvalcboWaterInjectionInsulationUValue = new QValueComboBox();
			 qvalcboTestServiceInsulationUValue = new QValueComboBox();
			 qvalcboGasInjectionInsulationUValue = new QValueComboBox();
			 qvalcboGasLiftInsulationUValue = new QValueComboBox();
			 qvalcboChemicalInjectionInsulationUValue = new QValueComboBox();
			 qvalcboProductionInsulationUValue = new QValueComboBox();
			 qvalcboGasInjectionInsulationMaterial = new QValueComboBox();
			 qvalcboGasLiftInsulationMaterial = new QValueComboBox();
			 qvalcboTestServiceInsulationMaterial = new QValueComboBox();
			 qvalcboChemicalInjectionInsulationMaterial = new QValueComboBox();
			 qvalcboProductionInsulationMaterial = new QValueComboBox();
			 qvalcboWaterInjectionInsulationMaterial = new QValueComboBox();
			 gbPletSelection = new GroupBox();
			 qvalchkChemicalInjectionPlets = new QValueCheckBox();
			 qvalchkGasLiftPlets = new QValueCheckBox();
			 qvalchkTestServicePlets = new QValueCheckBox();
			 qvalchkGasInjectionPlets = new QValueCheckBox();
			 qvalchkWaterInjectionPlets = new QValueCheckBox();
			 qvalchkProductionPlets = new QValueCheckBox();
			 qvalchkElectricalHeating = new QValueCheckBox();
			 gbServices = new GroupBox();
			 qvalcboElectricalHeatingTechnology = new QValueComboBox();
			qvalcntMain.SuspendLayout();
			
			this.pnlButtons.SuspendLayout();
			this.gbFlowline.SuspendLayout();
			this.gbMaterials.SuspendLayout();
			this.gbThermalInsulation.SuspendLayout();
			this.gbPletSelection.SuspendLayout();
			this.gbServices.SuspendLayout();
			this.SuspendLayout();
			// 
			// qvalcntMain
			// 
			this.qvalcntMain.Controls.Add(this.gbServices);
			this.qvalcntMain.Controls.Add(this.gbPletSelection);
			this.qvalcntMain.Controls.Add(this.gbMaterials);
			this.qvalcntMain.Controls.Add(this.gbThermalInsulation);
			this.qvalcntMain.Controls.Add(this.gbFlowline);
			this.qvalcntMain.Size = new System.Drawing.Size(815, 329);
			this.qvalcntMain.TabIndex = 0;
			this.qvalcntMain.ValueChanged += new ValueChangedEventHandler(this.qvalcntMain_ValueChanged);
			this.qvalcntMain.LockStatusChanged += new LockStatusChangedEventHandler(this.qvalcntMain_LockStatusChanged);
			// 
			// pnlButtons
			// 
			this.pnlButtons.Location = new System.Drawing.Point(0, 329);
			this.pnlButtons.Size = new System.Drawing.Size(815, 38);
			this.pnlButtons.TabIndex = 2;
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(5662, 8);
			// 
			// cmdCancel
			// 
			this.cmdCancel.Location = new System.Drawing.Point(5741, 8);
			// 
			// gbFlowline
			// 
			this.gbFlowline.Controls.Add(this.qvalcboGeneralFlowlineType);
			this.gbFlowline.Controls.Add(this.qvalcboLayVessel);
			this.gbFlowline.Controls.Add(this.qvalchkBuriedLines);
			this.gbFlowline.FlatStyle = FlatStyle.System;
			this.gbFlowline.Location = new System.Drawing.Point(8, 3);
			this.gbFlowline.Name = "gbFlowline";
			this.gbFlowline.Size = new System.Drawing.Size(799, 56);
			this.gbFlowline.TabIndex = 0;
			this.gbFlowline.TabStop = false;
			this.gbFlowline.Text = "General";
			// 
			// qvalcboGeneralFlowlineType
			// 
			this.qvalcboGeneralFlowlineType.Caption = "Flowline type";
			this.qvalcboGeneralFlowlineType.Location = new System.Drawing.Point(317, 22);
			this.qvalcboGeneralFlowlineType.Margin1 = 75;
			this.qvalcboGeneralFlowlineType.Margin2 = 164;
			this.qvalcboGeneralFlowlineType.Name = "qvalcboGeneralFlowlineType";
			this.qvalcboGeneralFlowlineType.Size = new System.Drawing.Size(183, 24);
			this.qvalcboGeneralFlowlineType.TabIndex = 1;
			this.qvalcboGeneralFlowlineType.UseEnumeration = false;
			// 
			// qvalcboLayVessel
			// 
			this.qvalcboLayVessel.Caption = "Lay vessel";
			this.qvalcboLayVessel.Location = new System.Drawing.Point(20, 22);
			this.qvalcboLayVessel.Margin1 = 75;
			this.qvalcboLayVessel.Margin2 = 200;
			this.qvalcboLayVessel.Name = "qvalcboLayVessel";
			this.qvalcboLayVessel.Size = new System.Drawing.Size(205, 24);
			this.qvalcboLayVessel.TabIndex = 0;
			this.qvalcboLayVessel.UseEnumeration = false;
			// 
			// qvalchkBuriedLines
			// 
			this.qvalchkBuriedLines.Caption = " Buried lines";
			this.qvalchkBuriedLines.Location = new System.Drawing.Point(685, 25);
			this.qvalchkBuriedLines.Name = "qvalchkBuriedLines";
			this.qvalchkBuriedLines.Size = new System.Drawing.Size(111, 18);
			this.qvalchkBuriedLines.TabIndex = 2;
			// 
			// gbMaterials
			// 
			this.gbMaterials.Controls.Add(this.txtDisabledMaterialCI);
			this.gbMaterials.Controls.Add(this.txtDisabledMaterialGL);
			this.gbMaterials.Controls.Add(this.txtDisabledMaterialTS);
			this.gbMaterials.Controls.Add(this.txtDisabledMaterialGI);
			this.gbMaterials.Controls.Add(this.txtDisabledMaterialWI);
			this.gbMaterials.Controls.Add(this.txtDisabledMaterialProd);
			this.gbMaterials.Controls.Add(this.qvalcboFlowlineMaterialProd);
			this.gbMaterials.Controls.Add(this.qvalcboFlowlineMaterialWI);
			this.gbMaterials.Controls.Add(this.qvalcboFlowlineMaterialGI);
			this.gbMaterials.Controls.Add(this.qvalcboFlowlineMaterialGL);
			this.gbMaterials.Controls.Add(this.qvalcboFlowlineMaterialTS);
			this.gbMaterials.Controls.Add(this.qvalcboFlowlineMaterialCI);
			this.gbMaterials.Location = new System.Drawing.Point(8, 65);
			this.gbMaterials.Name = "gbMaterials";
			this.gbMaterials.Size = new System.Drawing.Size(262, 200);
			this.gbMaterials.TabIndex = 1;
			this.gbMaterials.TabStop = false;
			this.gbMaterials.Text = "Flowline material by fluid type";
			// 
			// txtDisabledMaterialCI
			// 
			this.txtDisabledMaterialCI.BackColor = System.Drawing.SystemColors.Control;
			this.txtDisabledMaterialCI.Enabled = false;
			this.txtDisabledMaterialCI.Location = new System.Drawing.Point(125, 165);
			this.txtDisabledMaterialCI.Multiline = true;
			this.txtDisabledMaterialCI.Name = "txtDisabledMaterialCI";
			this.txtDisabledMaterialCI.ReadOnly = true;
			this.txtDisabledMaterialCI.Size = new System.Drawing.Size(128, 22);
			this.txtDisabledMaterialCI.TabIndex = 59;
			this.txtDisabledMaterialCI.TabStop = false;
			// 
			// txtDisabledMaterialGL
			// 
			this.txtDisabledMaterialGL.BackColor = System.Drawing.SystemColors.Control;
			this.txtDisabledMaterialGL.Enabled = false;
			this.txtDisabledMaterialGL.Location = new System.Drawing.Point(125, 136);
			this.txtDisabledMaterialGL.Multiline = true;
			this.txtDisabledMaterialGL.Name = "txtDisabledMaterialGL";
			this.txtDisabledMaterialGL.ReadOnly = true;
			this.txtDisabledMaterialGL.Size = new System.Drawing.Size(128, 22);
			this.txtDisabledMaterialGL.TabIndex = 58;
			this.txtDisabledMaterialGL.TabStop = false;
			// 
			// txtDisabledMaterialTS
			// 
			this.txtDisabledMaterialTS.BackColor = System.Drawing.SystemColors.Control;
			this.txtDisabledMaterialTS.Enabled = false;
			this.txtDisabledMaterialTS.Location = new System.Drawing.Point(125, 105);
			this.txtDisabledMaterialTS.Multiline = true;
			this.txtDisabledMaterialTS.Name = "txtDisabledMaterialTS";
			this.txtDisabledMaterialTS.ReadOnly = true;
			this.txtDisabledMaterialTS.Size = new System.Drawing.Size(128, 22);
			this.txtDisabledMaterialTS.TabIndex = 57;
			this.txtDisabledMaterialTS.TabStop = false;
			// 
			// txtDisabledMaterialGI
			// 
			this.txtDisabledMaterialGI.BackColor = System.Drawing.SystemColors.Control;
			this.txtDisabledMaterialGI.Enabled = false;
			this.txtDisabledMaterialGI.Location = new System.Drawing.Point(125, 75);
			this.txtDisabledMaterialGI.Multiline = true;
			this.txtDisabledMaterialGI.Name = "txtDisabledMaterialGI";
			this.txtDisabledMaterialGI.ReadOnly = true;
			this.txtDisabledMaterialGI.Size = new System.Drawing.Size(128, 22);
			this.txtDisabledMaterialGI.TabIndex = 56;
			this.txtDisabledMaterialGI.TabStop = false;
			// 
			// txtDisabledMaterialWI
			// 
			this.txtDisabledMaterialWI.BackColor = System.Drawing.SystemColors.Control;
			this.txtDisabledMaterialWI.Enabled = false;
			this.txtDisabledMaterialWI.Location = new System.Drawing.Point(125, 47);
			this.txtDisabledMaterialWI.Multiline = true;
			this.txtDisabledMaterialWI.Name = "txtDisabledMaterialWI";
			this.txtDisabledMaterialWI.ReadOnly = true;
			this.txtDisabledMaterialWI.Size = new System.Drawing.Size(128, 22);
			this.txtDisabledMaterialWI.TabIndex = 55;
			this.txtDisabledMaterialWI.TabStop = false;
			// 
			// txtDisabledMaterialProd
			// 
			this.txtDisabledMaterialProd.BackColor = System.Drawing.SystemColors.Control;
			this.txtDisabledMaterialProd.Enabled = false;
			this.txtDisabledMaterialProd.Location = new System.Drawing.Point(125, 19);
			this.txtDisabledMaterialProd.Multiline = true;
			this.txtDisabledMaterialProd.Name = "txtDisabledMaterialProd";
			this.txtDisabledMaterialProd.ReadOnly = true;
			this.txtDisabledMaterialProd.Size = new System.Drawing.Size(128, 22);
			this.txtDisabledMaterialProd.TabIndex = 54;
			this.txtDisabledMaterialProd.TabStop = false;
			// 
			// qvalcboFlowlineMaterialProd
			// 
			this.qvalcboFlowlineMaterialProd.Caption = "Production";
			this.qvalcboFlowlineMaterialProd.Location = new System.Drawing.Point(8, 19);
			this.qvalcboFlowlineMaterialProd.Margin1 = 113;
			this.qvalcboFlowlineMaterialProd.Margin2 = 245;
			this.qvalcboFlowlineMaterialProd.Name = "qvalcboFlowlineMaterialProd";
			this.qvalcboFlowlineMaterialProd.Size = new System.Drawing.Size(253, 24);
			this.qvalcboFlowlineMaterialProd.TabIndex = 48;
			this.qvalcboFlowlineMaterialProd.Tag = "PR";
			this.qvalcboFlowlineMaterialProd.UseEnumeration = false;
			// 
			// qvalcboFlowlineMaterialWI
			// 
			this.qvalcboFlowlineMaterialWI.Caption = "Water injection";
			this.qvalcboFlowlineMaterialWI.Location = new System.Drawing.Point(8, 48);
			this.qvalcboFlowlineMaterialWI.Margin1 = 113;
			this.qvalcboFlowlineMaterialWI.Margin2 = 245;
			this.qvalcboFlowlineMaterialWI.Name = "qvalcboFlowlineMaterialWI";
			this.qvalcboFlowlineMaterialWI.Size = new System.Drawing.Size(253, 24);
			this.qvalcboFlowlineMaterialWI.TabIndex = 49;
			this.qvalcboFlowlineMaterialWI.Tag = "WI";
			this.qvalcboFlowlineMaterialWI.UseEnumeration = false;
			// 
			// qvalcboFlowlineMaterialGI
			// 
			this.qvalcboFlowlineMaterialGI.Caption = "Gas injection";
			this.qvalcboFlowlineMaterialGI.Location = new System.Drawing.Point(8, 76);
			this.qvalcboFlowlineMaterialGI.Margin1 = 113;
			this.qvalcboFlowlineMaterialGI.Margin2 = 245;
			this.qvalcboFlowlineMaterialGI.Name = "qvalcboFlowlineMaterialGI";
			this.qvalcboFlowlineMaterialGI.Size = new System.Drawing.Size(253, 24);
			this.qvalcboFlowlineMaterialGI.TabIndex = 50;
			this.qvalcboFlowlineMaterialGI.Tag = "GI";
			this.qvalcboFlowlineMaterialGI.UseEnumeration = false;
			// 
			// qvalcboFlowlineMaterialGL
			// 
			this.qvalcboFlowlineMaterialGL.Caption = "Gas lift";
			this.qvalcboFlowlineMaterialGL.Location = new System.Drawing.Point(8, 136);
			this.qvalcboFlowlineMaterialGL.Margin1 = 113;
			this.qvalcboFlowlineMaterialGL.Margin2 = 245;
			this.qvalcboFlowlineMaterialGL.Name = "qvalcboFlowlineMaterialGL";
			this.qvalcboFlowlineMaterialGL.Size = new System.Drawing.Size(253, 24);
			this.qvalcboFlowlineMaterialGL.TabIndex = 52;
			this.qvalcboFlowlineMaterialGL.Tag = "GL";
			this.qvalcboFlowlineMaterialGL.UseEnumeration = false;
			// 
			// qvalcboFlowlineMaterialTS
			// 
			this.qvalcboFlowlineMaterialTS.Caption = "Test service";
			this.qvalcboFlowlineMaterialTS.Location = new System.Drawing.Point(8, 106);
			this.qvalcboFlowlineMaterialTS.Margin1 = 113;
			this.qvalcboFlowlineMaterialTS.Margin2 = 245;
			this.qvalcboFlowlineMaterialTS.Name = "qvalcboFlowlineMaterialTS";
			this.qvalcboFlowlineMaterialTS.Size = new System.Drawing.Size(253, 24);
			this.qvalcboFlowlineMaterialTS.TabIndex = 51;
			this.qvalcboFlowlineMaterialTS.Tag = "TS";
			this.qvalcboFlowlineMaterialTS.UseEnumeration = false;
			// 
			// qvalcboFlowlineMaterialCI
			// 
			this.qvalcboFlowlineMaterialCI.Caption = "Chemical injection";
			this.qvalcboFlowlineMaterialCI.Location = new System.Drawing.Point(8, 166);
			this.qvalcboFlowlineMaterialCI.Margin1 = 113;
			this.qvalcboFlowlineMaterialCI.Margin2 = 245;
			this.qvalcboFlowlineMaterialCI.Name = "qvalcboFlowlineMaterialCI";
			this.qvalcboFlowlineMaterialCI.Size = new System.Drawing.Size(253, 24);
			this.qvalcboFlowlineMaterialCI.TabIndex = 53;
			this.qvalcboFlowlineMaterialCI.Tag = "CI";
			this.qvalcboFlowlineMaterialCI.UseEnumeration = false;
			// 
			// gbThermalInsulation
			// 
			this.gbThermalInsulation.Controls.Add(this.txtDisabledInsulationProd);
			this.gbThermalInsulation.Controls.Add(this.txtDisabledInsulationCI);
			this.gbThermalInsulation.Controls.Add(this.txtDisabledInsulationGI);
			this.gbThermalInsulation.Controls.Add(this.txtDisabledInsulationGL);
			this.gbThermalInsulation.Controls.Add(this.txtDisabledInsulationTS);
			this.gbThermalInsulation.Controls.Add(this.txtDisabledInsulationWI);
			this.gbThermalInsulation.Controls.Add(this.qvalcboWaterInjectionInsulationUValue);
			this.gbThermalInsulation.Controls.Add(this.qvalcboTestServiceInsulationUValue);
			this.gbThermalInsulation.Controls.Add(this.qvalcboGasInjectionInsulationUValue);
			this.gbThermalInsulation.Controls.Add(this.qvalcboGasLiftInsulationUValue);
			this.gbThermalInsulation.Controls.Add(this.qvalcboChemicalInjectionInsulationUValue);
			this.gbThermalInsulation.Controls.Add(this.qvalcboProductionInsulationUValue);
			this.gbThermalInsulation.Controls.Add(this.qvalcboGasInjectionInsulationMaterial);
			this.gbThermalInsulation.Controls.Add(this.qvalcboGasLiftInsulationMaterial);
			this.gbThermalInsulation.Controls.Add(this.qvalcboTestServiceInsulationMaterial);
			this.gbThermalInsulation.Controls.Add(this.qvalcboChemicalInjectionInsulationMaterial);
			this.gbThermalInsulation.Controls.Add(this.qvalcboProductionInsulationMaterial);
			this.gbThermalInsulation.Controls.Add(this.qvalcboWaterInjectionInsulationMaterial);
			this.gbThermalInsulation.Location = new System.Drawing.Point(276, 65);
			this.gbThermalInsulation.Name = "gbThermalInsulation";
			this.gbThermalInsulation.Size = new System.Drawing.Size(387, 200);
			this.gbThermalInsulation.TabIndex = 2;
			this.gbThermalInsulation.TabStop = false;
			this.gbThermalInsulation.Text = "Thermal insulation material and U value by fluid type";
			// 
			// txtDisabledInsulationProd
			// 
			this.txtDisabledInsulationProd.BackColor = System.Drawing.SystemColors.Control;
			this.txtDisabledInsulationProd.Enabled = false;
			this.txtDisabledInsulationProd.Location = new System.Drawing.Point(127, 19);
			this.txtDisabledInsulationProd.Multiline = true;
			this.txtDisabledInsulationProd.Name = "txtDisabledInsulationProd";
			this.txtDisabledInsulationProd.ReadOnly = true;
			this.txtDisabledInsulationProd.Size = new System.Drawing.Size(194, 22);
			this.txtDisabledInsulationProd.TabIndex = 48;
			this.txtDisabledInsulationProd.TabStop = false;
			// 
			// txtDisabledInsulationCI
			// 
			this.txtDisabledInsulationCI.BackColor = System.Drawing.SystemColors.Control;
			this.txtDisabledInsulationCI.Enabled = false;
			this.txtDisabledInsulationCI.Location = new System.Drawing.Point(127, 165);
			this.txtDisabledInsulationCI.Multiline = true;
			this.txtDisabledInsulationCI.Name = "txtDisabledInsulationCI";
			this.txtDisabledInsulationCI.ReadOnly = true;
			this.txtDisabledInsulationCI.Size = new System.Drawing.Size(194, 22);
			this.txtDisabledInsulationCI.TabIndex = 49;
			this.txtDisabledInsulationCI.TabStop = false;
			// 
			// txtDisabledInsulationGI
			// 
			this.txtDisabledInsulationGI.BackColor = System.Drawing.SystemColors.Control;
			this.txtDisabledInsulationGI.Enabled = false;
			this.txtDisabledInsulationGI.Location = new System.Drawing.Point(127, 75);
			this.txtDisabledInsulationGI.Multiline = true;
			this.txtDisabledInsulationGI.Name = "txtDisabledInsulationGI";
			this.txtDisabledInsulationGI.ReadOnly = true;
			this.txtDisabledInsulationGI.Size = new System.Drawing.Size(194, 22);
			this.txtDisabledInsulationGI.TabIndex = 52;
			this.txtDisabledInsulationGI.TabStop = false;
			// 
			// txtDisabledInsulationGL
			// 
			this.txtDisabledInsulationGL.BackColor = System.Drawing.SystemColors.Control;
			this.txtDisabledInsulationGL.Enabled = false;
			this.txtDisabledInsulationGL.Location = new System.Drawing.Point(127, 136);
			this.txtDisabledInsulationGL.Multiline = true;
			this.txtDisabledInsulationGL.Name = "txtDisabledInsulationGL";
			this.txtDisabledInsulationGL.ReadOnly = true;
			this.txtDisabledInsulationGL.Size = new System.Drawing.Size(194, 22);
			this.txtDisabledInsulationGL.TabIndex = 51;
			this.txtDisabledInsulationGL.TabStop = false;
			// 
			// txtDisabledInsulationTS
			// 
			this.txtDisabledInsulationTS.BackColor = System.Drawing.SystemColors.Control;
			this.txtDisabledInsulationTS.Enabled = false;
			this.txtDisabledInsulationTS.Location = new System.Drawing.Point(127, 105);
			this.txtDisabledInsulationTS.Multiline = true;
			this.txtDisabledInsulationTS.Name = "txtDisabledInsulationTS";
			this.txtDisabledInsulationTS.ReadOnly = true;
			this.txtDisabledInsulationTS.Size = new System.Drawing.Size(194, 22);
			this.txtDisabledInsulationTS.TabIndex = 50;
			this.txtDisabledInsulationTS.TabStop = false;
			// 
			// txtDisabledInsulationWI
			// 
			this.txtDisabledInsulationWI.BackColor = System.Drawing.SystemColors.Control;
			this.txtDisabledInsulationWI.Enabled = false;
			this.txtDisabledInsulationWI.Location = new System.Drawing.Point(127, 47);
			this.txtDisabledInsulationWI.Multiline = true;
			this.txtDisabledInsulationWI.Name = "txtDisabledInsulationWI";
			this.txtDisabledInsulationWI.ReadOnly = true;
			this.txtDisabledInsulationWI.Size = new System.Drawing.Size(194, 22);
			this.txtDisabledInsulationWI.TabIndex = 53;
			this.txtDisabledInsulationWI.TabStop = false;
			// 
			// qvalcboWaterInjectionInsulationUValue
			// 
			this.qvalcboWaterInjectionInsulationUValue.Caption = "";
			this.qvalcboWaterInjectionInsulationUValue.Location = new System.Drawing.Point(240, 48);
			this.qvalcboWaterInjectionInsulationUValue.Margin1 = 10;
			this.qvalcboWaterInjectionInsulationUValue.Margin2 = 80;
			this.qvalcboWaterInjectionInsulationUValue.Name = "qvalcboWaterInjectionInsulationUValue";
			this.qvalcboWaterInjectionInsulationUValue.Size = new System.Drawing.Size(141, 24);
			this.qvalcboWaterInjectionInsulationUValue.TabIndex = 3;
			this.qvalcboWaterInjectionInsulationUValue.UseEnumeration = false;
			// 
			// qvalcboTestServiceInsulationUValue
			// 
			this.qvalcboTestServiceInsulationUValue.Caption = "";
			this.qvalcboTestServiceInsulationUValue.Location = new System.Drawing.Point(240, 106);
			this.qvalcboTestServiceInsulationUValue.Margin1 = 10;
			this.qvalcboTestServiceInsulationUValue.Margin2 = 80;
			this.qvalcboTestServiceInsulationUValue.Name = "qvalcboTestServiceInsulationUValue";
			this.qvalcboTestServiceInsulationUValue.Size = new System.Drawing.Size(141, 24);
			this.qvalcboTestServiceInsulationUValue.TabIndex = 7;
			this.qvalcboTestServiceInsulationUValue.UseEnumeration = false;
			// 
			// qvalcboGasInjectionInsulationUValue
			// 
			this.qvalcboGasInjectionInsulationUValue.Caption = "";
			this.qvalcboGasInjectionInsulationUValue.Location = new System.Drawing.Point(240, 76);
			this.qvalcboGasInjectionInsulationUValue.Margin1 = 10;
			this.qvalcboGasInjectionInsulationUValue.Margin2 = 80;
			this.qvalcboGasInjectionInsulationUValue.Name = "qvalcboGasInjectionInsulationUValue";
			this.qvalcboGasInjectionInsulationUValue.Size = new System.Drawing.Size(141, 24);
			this.qvalcboGasInjectionInsulationUValue.TabIndex = 5;
			this.qvalcboGasInjectionInsulationUValue.UseEnumeration = false;
			// 
			// qvalcboGasLiftInsulationUValue
			// 
			this.qvalcboGasLiftInsulationUValue.Caption = "";
			this.qvalcboGasLiftInsulationUValue.Location = new System.Drawing.Point(240, 136);
			this.qvalcboGasLiftInsulationUValue.Margin1 = 10;
			this.qvalcboGasLiftInsulationUValue.Margin2 = 80;
			this.qvalcboGasLiftInsulationUValue.Name = "qvalcboGasLiftInsulationUValue";
			this.qvalcboGasLiftInsulationUValue.Size = new System.Drawing.Size(141, 24);
			this.qvalcboGasLiftInsulationUValue.TabIndex = 9;
			this.qvalcboGasLiftInsulationUValue.UseEnumeration = false;
			// 
			// qvalcboChemicalInjectionInsulationUValue
			// 
			this.qvalcboChemicalInjectionInsulationUValue.Caption = "";
			this.qvalcboChemicalInjectionInsulationUValue.Location = new System.Drawing.Point(240, 166);
			this.qvalcboChemicalInjectionInsulationUValue.Margin1 = 10;
			this.qvalcboChemicalInjectionInsulationUValue.Margin2 = 80;
			this.qvalcboChemicalInjectionInsulationUValue.Name = "qvalcboChemicalInjectionInsulationUValue";
			this.qvalcboChemicalInjectionInsulationUValue.Size = new System.Drawing.Size(141, 24);
			this.qvalcboChemicalInjectionInsulationUValue.TabIndex = 11;
			this.qvalcboChemicalInjectionInsulationUValue.UseEnumeration = false;
			// 
			// qvalcboProductionInsulationUValue
			// 
			this.qvalcboProductionInsulationUValue.Caption = "";
			this.qvalcboProductionInsulationUValue.Location = new System.Drawing.Point(240, 19);
			this.qvalcboProductionInsulationUValue.Margin1 = 10;
			this.qvalcboProductionInsulationUValue.Margin2 = 80;
			this.qvalcboProductionInsulationUValue.Name = "qvalcboProductionInsulationUValue";
			this.qvalcboProductionInsulationUValue.Size = new System.Drawing.Size(141, 24);
			this.qvalcboProductionInsulationUValue.TabIndex = 1;
			this.qvalcboProductionInsulationUValue.UseEnumeration = false;
			// 
			// qvalcboGasInjectionInsulationMaterial
			// 
			this.qvalcboGasInjectionInsulationMaterial.Caption = "Gas injection";
			this.qvalcboGasInjectionInsulationMaterial.Location = new System.Drawing.Point(8, 76);
			this.qvalcboGasInjectionInsulationMaterial.Margin1 = 115;
			this.qvalcboGasInjectionInsulationMaterial.Margin2 = 230;
			this.qvalcboGasInjectionInsulationMaterial.Name = "qvalcboGasInjectionInsulationMaterial";
			this.qvalcboGasInjectionInsulationMaterial.Size = new System.Drawing.Size(230, 24);
			this.qvalcboGasInjectionInsulationMaterial.TabIndex = 4;
			this.qvalcboGasInjectionInsulationMaterial.UseEnumeration = false;
			// 
			// qvalcboGasLiftInsulationMaterial
			// 
			this.qvalcboGasLiftInsulationMaterial.Caption = "Gas lift";
			this.qvalcboGasLiftInsulationMaterial.Location = new System.Drawing.Point(8, 136);
			this.qvalcboGasLiftInsulationMaterial.Margin1 = 115;
			this.qvalcboGasLiftInsulationMaterial.Margin2 = 230;
			this.qvalcboGasLiftInsulationMaterial.Name = "qvalcboGasLiftInsulationMaterial";
			this.qvalcboGasLiftInsulationMaterial.Size = new System.Drawing.Size(230, 24);
			this.qvalcboGasLiftInsulationMaterial.TabIndex = 8;
			this.qvalcboGasLiftInsulationMaterial.UseEnumeration = false;
			// 
			// qvalcboTestServiceInsulationMaterial
			// 
			this.qvalcboTestServiceInsulationMaterial.Caption = "Test service";
			this.qvalcboTestServiceInsulationMaterial.Location = new System.Drawing.Point(8, 106);
			this.qvalcboTestServiceInsulationMaterial.Margin1 = 115;
			this.qvalcboTestServiceInsulationMaterial.Margin2 = 230;
			this.qvalcboTestServiceInsulationMaterial.Name = "qvalcboTestServiceInsulationMaterial";
			this.qvalcboTestServiceInsulationMaterial.Size = new System.Drawing.Size(230, 24);
			this.qvalcboTestServiceInsulationMaterial.TabIndex = 6;
			this.qvalcboTestServiceInsulationMaterial.UseEnumeration = false;
			// 
			// qvalcboChemicalInjectionInsulationMaterial
			// 
			this.qvalcboChemicalInjectionInsulationMaterial.Caption = "Chemical injection";
			this.qvalcboChemicalInjectionInsulationMaterial.Location = new System.Drawing.Point(8, 166);
			this.qvalcboChemicalInjectionInsulationMaterial.Margin1 = 115;
			this.qvalcboChemicalInjectionInsulationMaterial.Margin2 = 230;
			this.qvalcboChemicalInjectionInsulationMaterial.Name = "qvalcboChemicalInjectionInsulationMaterial";
			this.qvalcboChemicalInjectionInsulationMaterial.Size = new System.Drawing.Size(230, 24);
			this.qvalcboChemicalInjectionInsulationMaterial.TabIndex = 10;
			this.qvalcboChemicalInjectionInsulationMaterial.UseEnumeration = false;
			// 
			// qvalcboProductionInsulationMaterial
			// 
			this.qvalcboProductionInsulationMaterial.Caption = "Production";
			this.qvalcboProductionInsulationMaterial.Location = new System.Drawing.Point(8, 19);
			this.qvalcboProductionInsulationMaterial.Margin1 = 115;
			this.qvalcboProductionInsulationMaterial.Margin2 = 230;
			this.qvalcboProductionInsulationMaterial.Name = "qvalcboProductionInsulationMaterial";
			this.qvalcboProductionInsulationMaterial.Size = new System.Drawing.Size(230, 24);
			this.qvalcboProductionInsulationMaterial.TabIndex = 0;
			this.qvalcboProductionInsulationMaterial.UseEnumeration = false;
			// 
			// qvalcboWaterInjectionInsulationMaterial
			// 
			this.qvalcboWaterInjectionInsulationMaterial.Caption = "Water injection";
			this.qvalcboWaterInjectionInsulationMaterial.Location = new System.Drawing.Point(8, 48);
			this.qvalcboWaterInjectionInsulationMaterial.Margin1 = 115;
			this.qvalcboWaterInjectionInsulationMaterial.Margin2 = 230;
			this.qvalcboWaterInjectionInsulationMaterial.Name = "qvalcboWaterInjectionInsulationMaterial";
			this.qvalcboWaterInjectionInsulationMaterial.Size = new System.Drawing.Size(230, 24);
			this.qvalcboWaterInjectionInsulationMaterial.TabIndex = 2;
			this.qvalcboWaterInjectionInsulationMaterial.UseEnumeration = false;
			// 
			// gbPletSelection
			// 
			this.gbPletSelection.Controls.Add(this.qvalchkChemicalInjectionPlets);
			this.gbPletSelection.Controls.Add(this.qvalchkGasLiftPlets);
			this.gbPletSelection.Controls.Add(this.qvalchkTestServicePlets);
			this.gbPletSelection.Controls.Add(this.qvalchkGasInjectionPlets);
			this.gbPletSelection.Controls.Add(this.qvalchkWaterInjectionPlets);
			this.gbPletSelection.Controls.Add(this.qvalchkProductionPlets);
			this.gbPletSelection.Location = new System.Drawing.Point(669, 65);
			this.gbPletSelection.Name = "gbPletSelection";
			this.gbPletSelection.Size = new System.Drawing.Size(138, 200);
			this.gbPletSelection.TabIndex = 3;
			this.gbPletSelection.TabStop = false;
			this.gbPletSelection.Text = "PLET selection";
			// 
			// qvalchkChemicalInjectionPlets
			// 
			this.qvalchkChemicalInjectionPlets.Caption = "Chemical injection";
			this.qvalchkChemicalInjectionPlets.Location = new System.Drawing.Point(8, 166);
			this.qvalchkChemicalInjectionPlets.Name = "qvalchkChemicalInjectionPlets";
			this.qvalchkChemicalInjectionPlets.Size = new System.Drawing.Size(126, 23);
			this.qvalchkChemicalInjectionPlets.TabIndex = 5;
			// 
			// qvalchkGasLiftPlets
			// 
			this.qvalchkGasLiftPlets.Caption = "Gas lift";
			this.qvalchkGasLiftPlets.Location = new System.Drawing.Point(8, 136);
			this.qvalchkGasLiftPlets.Name = "qvalchkGasLiftPlets";
			this.qvalchkGasLiftPlets.Size = new System.Drawing.Size(126, 23);
			this.qvalchkGasLiftPlets.TabIndex = 4;
			// 
			// qvalchkTestServicePlets
			// 
			this.qvalchkTestServicePlets.Caption = "Test service";
			this.qvalchkTestServicePlets.Location = new System.Drawing.Point(8, 106);
			this.qvalchkTestServicePlets.Name = "qvalchkTestServicePlets";
			this.qvalchkTestServicePlets.Size = new System.Drawing.Size(126, 23);
			this.qvalchkTestServicePlets.TabIndex = 3;
			// 
			// qvalchkGasInjectionPlets
			// 
			this.qvalchkGasInjectionPlets.Caption = "Gas injection";
			this.qvalchkGasInjectionPlets.Location = new System.Drawing.Point(8, 76);
			this.qvalchkGasInjectionPlets.Name = "qvalchkGasInjectionPlets";
			this.qvalchkGasInjectionPlets.Size = new System.Drawing.Size(126, 23);
			this.qvalchkGasInjectionPlets.TabIndex = 2;
			// 
			// qvalchkWaterInjectionPlets
			// 
			this.qvalchkWaterInjectionPlets.Caption = "Water injection";
			this.qvalchkWaterInjectionPlets.Location = new System.Drawing.Point(8, 48);
			this.qvalchkWaterInjectionPlets.Name = "qvalchkWaterInjectionPlets";
			this.qvalchkWaterInjectionPlets.Size = new System.Drawing.Size(126, 23);
			this.qvalchkWaterInjectionPlets.TabIndex = 1;
			// 
			// qvalchkProductionPlets
			// 
			this.qvalchkProductionPlets.Caption = "Production";
			this.qvalchkProductionPlets.Location = new System.Drawing.Point(8, 19);
			this.qvalchkProductionPlets.Name = "qvalchkProductionPlets";
			this.qvalchkProductionPlets.Size = new System.Drawing.Size(126, 23);
			this.qvalchkProductionPlets.TabIndex = 0;
			// 
			// qvalchkElectricalHeating
			// 
			this.qvalchkElectricalHeating.Caption = "Electrical heating";
			this.qvalchkElectricalHeating.Location = new System.Drawing.Point(20, 19);
			this.qvalchkElectricalHeating.Name = "qvalchkElectricalHeating";
			this.qvalchkElectricalHeating.Size = new System.Drawing.Size(155, 18);
			this.qvalchkElectricalHeating.TabIndex = 0;
			// 
			// gbServices
			// 
			this.gbServices.Controls.Add(this.qvalcboElectricalHeatingTechnology);
			this.gbServices.Controls.Add(this.qvalchkElectricalHeating);
			this.gbServices.FlatStyle = FlatStyle.System;
			this.gbServices.Location = new System.Drawing.Point(8, 271);
			this.gbServices.Name = "gbServices";
			this.gbServices.Size = new System.Drawing.Size(799, 47);
			this.gbServices.TabIndex = 4;
			this.gbServices.TabStop = false;
			this.gbServices.Text = "Services";
			// 
			// qvalcboElectricalHeatingTechnology
			// 
			this.qvalcboElectricalHeatingTechnology.Caption = "Technology";
			this.qvalcboElectricalHeatingTechnology.Enabled = false;
			this.qvalcboElectricalHeatingTechnology.Location = new System.Drawing.Point(189, 16);
			this.qvalcboElectricalHeatingTechnology.Margin1 = 75;
			this.qvalcboElectricalHeatingTechnology.Margin2 = 164;
			this.qvalcboElectricalHeatingTechnology.Name = "qvalcboElectricalHeatingTechnology";
			this.qvalcboElectricalHeatingTechnology.Size = new System.Drawing.Size(183, 24);
			this.qvalcboElectricalHeatingTechnology.TabIndex = 1;
			this.qvalcboElectricalHeatingTechnology.UseEnumeration = false;
			// 
			// frmSubseaFlowlines
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(815, 367);
			this.Name = "frmSubseaFlowlines";
			this.Text = "Subsea flowlines";
			qvalcntMain.ResumeLayout(false);
			
			this.pnlButtons.ResumeLayout(false);
			this.gbFlowline.ResumeLayout(false);
			this.gbMaterials.ResumeLayout(false);
			this.gbMaterials.PerformLayout();
			this.gbThermalInsulation.ResumeLayout(false);
			this.gbThermalInsulation.PerformLayout();
			this.gbPletSelection.ResumeLayout(false);
			this.gbServices.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		protected override void Dispose(bool disposing)
		{
			// Only managed components are released here. The base class handles the rest.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			// The base call runs whether or not disposing is true, so the base form always gets to
			// release its own resources.
			base.Dispose(disposing);
		}
		#endregion
	}
}
