/*
 * Fills the flowline tabs of the subsea link form (gas injection, gas lift, test service and
 * chemical injection) from each flowline's property set. Each Initialize method reads the material
 * and the line count once. It then passes every property through SetupControlQValue, which returns
 * null to blank a control when there are no lines or when the material or insulation makes a field
 * not apply. When lines exist, the method builds the pressure-locked selector and attaches the
 * termination components, then fills the diameter combo. RefreshPressureLock runs last: it reads
 * the selector just bound, may write default pressures back into the flowline's properties, and
 * then rebinds the inlet and outlet pressure boxes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Specialized;
using System.Xml.Schema;

using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.QuestorShared;

using PipelineMaterial = RalnoTo.Questor.Domain.Component.PipeSize.Material;

namespace RalnoTo.Questor.Presentation
{
	public partial class frmSubseaLink: frmQValueSubComponentBase
	{
		#region ---------------------------------- Container Update Code ------------------------

		/// <summary>
		/// Builds the gas injection tab. Unlike the other tabs, the line-count box shows the raw
		/// property when it is locked, so a locked zero still displays instead of being blanked by
		/// SetupControlQValue.
		/// </summary>
		private void InitializeGasInjectionContainerControls()
		{
			// The material is stored as an integer and cast to the enum. Together with the line
			// count it decides which fields SetupControlQValue hides on this tab.
			PipelineMaterial flowlineMaterial = (PipelineMaterial)_GasInjectionFlowlineProperties["Material"].ToInt();
			QValue NumberOfFlowlines = _GasInjectionFlowlineProperties["NumberOfFlowlines"];
			int iNumberOfFlowlines = NumberOfFlowlines.ToInt();

			// Before anything else, we need to setup the isLocked status
			// even if the flowline is 0 this will still apply if you have 
			// multiple flowlines
			if (!NumberOfFlowlines.IsLocked)
			{
				// For an unlocked count, SetupControlQValue returns null when the count is zero,
				// so the box is cleared along with every other field.
				qvaltxtNumberOfGasInjectionLines.QValue = SetupControlQValue(
					_GasInjectionFlowlineProperties, "NumberOfFlowlines", iNumberOfFlowlines, flowlineMaterial);
			}
            else
            {
                qvaltxtNumberOfGasInjectionLines.QValue = NumberOfFlowlines;
            }

			qvalcboGasInjectionMaterial.QValue = SetupControlQValue(_GasInjectionFlowlineProperties, "Material", iNumberOfFlowlines, flowlineMaterial);
			qvalchkGasInjectionCathodicProtection.QValue = SetupControlQValue(_GasInjectionFlowlineProperties, "CathodicProtection", iNumberOfFlowlines, flowlineMaterial);
			qvalchkGasInjectionCoating.QValue = SetupControlQValue(_GasInjectionFlowlineProperties, "CoatingYN", iNumberOfFlowlines, flowlineMaterial);
			qvalchkGasInjectionWeightCoat.QValue = SetupControlQValue(_GasInjectionFlowlineProperties, "WeightCoatYN", iNumberOfFlowlines, flowlineMaterial);
			
			qvalcboGasInjectionInsulationMaterial.QValue = SetupControlQValue(_GasInjectionFlowlineProperties, "InsulationGeneralType", iNumberOfFlowlines, flowlineMaterial);
			// The U-value item list is rebuilt from the insulation general type and the
			// coefficient's unit before the coefficient itself is bound two statements later.
			qvalcboGasInjectionInsulationUValue.Items = SetupInsulationUValueItems(
				_GasInjectionFlowlineProperties, iNumberOfFlowlines, flowlineMaterial);
			qvalcboGasInjectionInsulationUValue.QValue = SetupControlQValue(_GasInjectionFlowlineProperties, "InsulationHeatTransferCoefficient", iNumberOfFlowlines, flowlineMaterial);
			
			// These two flow boxes are cleared on every call for this tab; only gas flow is bound
			// from the properties.
			qvaltxtGasInjectionHCLiquidFlow.QValue = null;
			qvaltxtGasInjectionWaterFlow.QValue = null;
			qvaltxtGasInjectionGasFlow.QValue = SetupControlQValue(_GasInjectionFlowlineProperties, "GasFlow", iNumberOfFlowlines, flowlineMaterial);
			qvaltxtGasInjectionPressureIn.QValue = SetupControlQValue(_GasInjectionFlowlineProperties, "PressureIn", iNumberOfFlowlines, flowlineMaterial);
			qvaltxtGasInjectionPressureOut.QValue = SetupControlQValue(_GasInjectionFlowlineProperties, "PressureOut", iNumberOfFlowlines, flowlineMaterial);
			qvaltxtGasInjectionMaxPressureForDesign.QValue = SetupControlQValue(_GasInjectionFlowlineProperties,
				"MaximumPressureForDesign", iNumberOfFlowlines, flowlineMaterial);
			qvaltxtGasInjectionInletTemperature.QValue = SetupControlQValue(_GasInjectionFlowlineProperties, "InletTemperature", iNumberOfFlowlines, flowlineMaterial);
			qvaltxtGasInjectionFluidTemperature.QValue = SetupControlQValue(_GasInjectionFlowlineProperties, "PipelineTemperature", iNumberOfFlowlines, flowlineMaterial);
			qvalchkGasInjectionBuckleArrestors.QValue = SetupControlQValue(_GasInjectionFlowlineProperties, "BuckleArrestors", iNumberOfFlowlines, flowlineMaterial);
			qvaltxtGasInjectionWallThickness.QValue = SetupControlQValue(_GasInjectionFlowlineProperties, "WallThickness", iNumberOfFlowlines, flowlineMaterial);
			qvaltxtGasInjectionCorrosionAllowance.QValue = SetupControlQValue(_GasInjectionFlowlineProperties, "CorrosionAllowance", iNumberOfFlowlines, flowlineMaterial);
			qvaltxtGasInjectionCladdingThickness.QValue = SetupControlQValue(_GasInjectionFlowlineProperties, "CladdingThickness", iNumberOfFlowlines, flowlineMaterial);

			// Use this flowline throught this whole method instead of casting as SubseaFlowline about 20 times
			SubseaFlowline gasInjectionFlowline = _GasInjectionFlowline as SubseaFlowline;

			// Only a positive count builds the selector and attaches terminations; a count of zero
			// takes the else branch that clears them.
			if (iNumberOfFlowlines > 0)
			{
				// radiobuttonlist setup
				SetupRadioButtonControls(_GasInjectionFlowlineProperties, qvalradGasInjectionPressureLocked);

				pletGasInjectionWellEndTermination.Component = gasInjectionFlowline.WellEndPlet;
				pletGasInjectionTieBackEndTermination.Component = gasInjectionFlowline.TieBackEndPlet; // null for Gas Injection & Gas Lift
				// This must run before the two termination item properties are read on the next
				// lines, so the boxes show the values as updated by this call.
				gasInjectionFlowline.UpdateWellEndAndTieBackEndTerminationItems();
				qvaltxtGasInjectionWellEndTerminationItem.QValue = _GasInjectionFlowlineProperties["WellEndTerminationItem"];
				qvaltxtGasInjectionTieBackTerminationItem.QValue = _GasInjectionFlowlineProperties["TieBackEndTerminationItem"];
			}
			else
			{
				// Clears the selector and both termination controls so nothing from an earlier
				// non-zero count stays on screen.
				qvalradGasInjectionPressureLocked.Reset();
				pletGasInjectionWellEndTermination.Component = null;
				pletGasInjectionTieBackEndTermination.Component = null;
				qvaltxtGasInjectionWellEndTerminationItem.QValue = null;
				qvaltxtGasInjectionTieBackTerminationItem.QValue = null;
			}

			// Runs outside the branch because UpdateDiameterComboBox makes its own zero-line check
			// and clears the combo in that case.
			UpdateDiameterComboBox(gasInjectionFlowline.GetDiameterList, qvalcboGasInjectionDiameter, _GasInjectionFlowlineProperties, iNumberOfFlowlines);

			// Must stay last: it reads the selector set up above and may overwrite PressureIn and
			// PressureOut, rebinding their boxes after the plain bindings made earlier in this
			// method.
			RefreshPressureLock("GasInjectionFlowline");
		}

		// InitializeGasLiftContainerControls
		private void InitializeGasLiftContainerControls()
		{
			// Builds the gas lift tab with the same flow as gas injection. The difference is that
			// the line-count box here always goes through SetupControlQValue, so a count of zero
			// blanks it even when the property is locked.
			PipelineMaterial flowlineMaterial = (PipelineMaterial)_GasLiftFlowlineProperties["Material"].ToInt();
			int iNumberOfFlowlines = _GasLiftFlowlineProperties["NumberOfFlowlines"].ToInt();

			qvaltxtNumberOfGasLiftLines.QValue = SetupControlQValue(_GasLiftFlowlineProperties, "NumberOfFlowlines", iNumberOfFlowlines, flowlineMaterial);
			qvalcboGasLiftMaterial.QValue = SetupControlQValue(_GasLiftFlowlineProperties, "Material", iNumberOfFlowlines, flowlineMaterial);
			qvalchkGasLiftCathodicProtection.QValue = SetupControlQValue(_GasLiftFlowlineProperties, "CathodicProtection", iNumberOfFlowlines, flowlineMaterial);
			qvalchkGasLiftCoating.QValue = SetupControlQValue(_GasLiftFlowlineProperties, "CoatingYN", iNumberOfFlowlines, flowlineMaterial);
			qvalchkGasLiftWeightCoat.QValue = SetupControlQValue(_GasLiftFlowlineProperties, "WeightCoatYN", iNumberOfFlowlines, flowlineMaterial);
			
			qvalcboGasLiftInsulationMaterial.QValue = SetupControlQValue(_GasLiftFlowlineProperties, "InsulationGeneralType", iNumberOfFlowlines, flowlineMaterial);
			qvalcboGasLiftInsulationUValue.Items = SetupInsulationUValueItems(_GasLiftFlowlineProperties, iNumberOfFlowlines, flowlineMaterial);
			qvalcboGasLiftInsulationUValue.QValue = SetupControlQValue(_GasLiftFlowlineProperties, "InsulationHeatTransferCoefficient", iNumberOfFlowlines, flowlineMaterial);
			// Cleared on every call for this tab; gas flow is the only flow bound from the
			// properties.
			qvaltxtGasLiftHCLiquidFlow.QValue = null;
			qvaltxtGasLiftWaterFlow.QValue = null;
			qvaltxtGasLiftGasFlow.QValue = SetupControlQValue(_GasLiftFlowlineProperties, "GasFlow", iNumberOfFlowlines, flowlineMaterial);
			qvaltxtGasLiftPressureIn.QValue = SetupControlQValue(_GasLiftFlowlineProperties, "PressureIn", iNumberOfFlowlines, flowlineMaterial);
			qvaltxtGasLiftPressureOut.QValue = SetupControlQValue(_GasLiftFlowlineProperties, "PressureOut", iNumberOfFlowlines, flowlineMaterial);
			qvaltxtGasLiftMaxPressureForDesign.QValue = SetupControlQValue(_GasLiftFlowlineProperties,
				"MaximumPressureForDesign", iNumberOfFlowlines, flowlineMaterial);
			qvaltxtGasLiftInletTemperature.QValue = SetupControlQValue(_GasLiftFlowlineProperties, "InletTemperature", iNumberOfFlowlines, flowlineMaterial);
			qvaltxtGasLiftFluidTemperature.QValue = SetupControlQValue(_GasLiftFlowlineProperties, "PipelineTemperature", iNumberOfFlowlines, flowlineMaterial);
			qvalchkGasLiftBuckleArrestors.QValue = SetupControlQValue(_GasLiftFlowlineProperties, "BuckleArrestors", iNumberOfFlowlines, flowlineMaterial);
			qvaltxtGasLiftWallThickness.QValue = SetupControlQValue(_GasLiftFlowlineProperties, "WallThickness", iNumberOfFlowlines, flowlineMaterial);
			qvaltxtGasLiftCorrosionAllowance.QValue = SetupControlQValue(_GasLiftFlowlineProperties, "CorrosionAllowance", iNumberOfFlowlines, flowlineMaterial);
			qvaltxtGasLiftCladdingThickness.QValue = SetupControlQValue(_GasLiftFlowlineProperties, "CladdingThickness", iNumberOfFlowlines, flowlineMaterial);

			// Use this flowline throught this whole method instead of casting as SubseaFlowline about 20 times
			SubseaFlowline gasLiftFlowline = _GasLiftFlowline as SubseaFlowline;

			// With at least one line, the selector, terminations and termination item boxes are
			// set up. The item boxes are read after UpdateWellEndAndTieBackEndTerminationItems so
			// they reflect that update.
			if (iNumberOfFlowlines > 0)
			{
				// radiobuttonlist setup
				SetupRadioButtonControls(_GasLiftFlowlineProperties, qvalradGasLiftPressureLocked);

				pletGasLiftWellEndTermination.Component = gasLiftFlowline.WellEndPlet;
				pletGasLiftTieBackEndTermination.Component = gasLiftFlowline.TieBackEndPlet; // null for Gas Injection & Gas Lift
				gasLiftFlowline.UpdateWellEndAndTieBackEndTerminationItems();
				qvaltxtGasLiftWellEndTerminationItem.QValue = _GasLiftFlowlineProperties["WellEndTerminationItem"];
				qvaltxtGasLiftTieBackTerminationItem.QValue = _GasLiftFlowlineProperties["TieBackEndTerminationItem"];
			}
			else
			{
				// A zero count resets the selector and detaches both terminations and their item
				// boxes.
				qvalradGasLiftPressureLocked.Reset();
				pletGasLiftWellEndTermination.Component = null;
				pletGasLiftTieBackEndTermination.Component = null;
				qvaltxtGasLiftWellEndTerminationItem.QValue = null;
				qvaltxtGasLiftTieBackTerminationItem.QValue = null;
			}

			// UpdateDiameterComboBox handles the zero-line case itself by clearing the combo.
			UpdateDiameterComboBox(gasLiftFlowline.GetDiameterList, qvalcboGasLiftDiameter, _GasLiftFlowlineProperties, iNumberOfFlowlines);

			// Run after the selector and pressure boxes are bound, because it rebinds the pressure
			// boxes from the possibly updated properties.
			RefreshPressureLock("GasLiftFlowline");
		}


		/// <summary>
		/// Builds the test service tab. Unlike the gas tabs, it also binds hydrocarbon liquid and
		/// water flow. The electrical heating controls are set after the termination branch, and
		/// like every other field they are blanked when the count is zero.
		/// </summary>
		private void InitializeTestServiceContainerControls()
		{
			PipelineMaterial flowlineMaterial = (PipelineMaterial)_TestServiceFlowlineProperties["Material"].ToInt();
			int iNumberOfFlowlines = _TestServiceFlowlineProperties["NumberOfFlowlines"].ToInt();

			qvaltxtNumberOfTestServiceLines.QValue = SetupControlQValue(_TestServiceFlowlineProperties, "NumberOfFlowlines", iNumberOfFlowlines, flowlineMaterial);
			qvalcboTestServiceMaterial.QValue = SetupControlQValue(_TestServiceFlowlineProperties, "Material", iNumberOfFlowlines, flowlineMaterial);
			qvalchkTestServiceCathodicProtection.QValue = SetupControlQValue(_TestServiceFlowlineProperties, "CathodicProtection", iNumberOfFlowlines, flowlineMaterial);
			qvalchkTestServiceCoating.QValue = SetupControlQValue(_TestServiceFlowlineProperties, "CoatingYN", iNumberOfFlowlines, flowlineMaterial);
			qvalchkTestServiceWeightCoat.QValue = SetupControlQValue(_TestServiceFlowlineProperties, "WeightCoatYN", iNumberOfFlowlines, flowlineMaterial);

			qvalcboTestServiceInsulationMaterial.QValue = SetupControlQValue(_TestServiceFlowlineProperties, "InsulationGeneralType", iNumberOfFlowlines, flowlineMaterial);
			qvalcboTestServiceInsulationUValue.Items = SetupInsulationUValueItems(_TestServiceFlowlineProperties, iNumberOfFlowlines, flowlineMaterial);
			qvalcboTestServiceInsulationUValue.QValue = SetupControlQValue(_TestServiceFlowlineProperties, "InsulationHeatTransferCoefficient", iNumberOfFlowlines, flowlineMaterial);
			// Bound through SetupControlQValue, so these flows show for any material and are
			// blanked only when the count is zero.
			qvaltxtTestServiceHCLiquidFlow.QValue = SetupControlQValue(_TestServiceFlowlineProperties, "HCLiquidFlow", iNumberOfFlowlines, flowlineMaterial);
			qvaltxtTestServiceWaterFlow.QValue = SetupControlQValue(_TestServiceFlowlineProperties, "WaterFlow", iNumberOfFlowlines, flowlineMaterial);
			qvaltxtTestServiceGasFlow.QValue = SetupControlQValue(_TestServiceFlowlineProperties, "GasFlow", iNumberOfFlowlines, flowlineMaterial);
			qvaltxtTestServicePressureIn.QValue = SetupControlQValue(_TestServiceFlowlineProperties, "PressureIn", iNumberOfFlowlines, flowlineMaterial);
			qvaltxtTestServicePressureOut.QValue = SetupControlQValue(_TestServiceFlowlineProperties, "PressureOut", iNumberOfFlowlines, flowlineMaterial);
			qvaltxtTestServiceMaxPressureForDesign.QValue = SetupControlQValue(_TestServiceFlowlineProperties,
				"MaximumPressureForDesign", iNumberOfFlowlines, flowlineMaterial);
			qvaltxtTestServiceInletTemperature.QValue = SetupControlQValue(_TestServiceFlowlineProperties, "InletTemperature", iNumberOfFlowlines, flowlineMaterial);
			qvaltxtTestServiceFluidTemperature.QValue = SetupControlQValue(_TestServiceFlowlineProperties, "PipelineTemperature", iNumberOfFlowlines, flowlineMaterial);
			qvalchkTestServiceBuckleArrestors.QValue = SetupControlQValue(_TestServiceFlowlineProperties, "BuckleArrestors", iNumberOfFlowlines, flowlineMaterial);
			qvaltxtTestServiceWallThickness.QValue = SetupControlQValue(_TestServiceFlowlineProperties, "WallThickness", iNumberOfFlowlines, flowlineMaterial);
			qvaltxtTestServiceCorrosionAllowance.QValue = SetupControlQValue(_TestServiceFlowlineProperties, "CorrosionAllowance", iNumberOfFlowlines, flowlineMaterial);
			qvaltxtTestServiceCladdingThickness.QValue = SetupControlQValue(_TestServiceFlowlineProperties, "CladdingThickness", iNumberOfFlowlines, flowlineMaterial);

			// Use this flowline throught this whole method instead of casting as SubseaFlowline about 20 times
			SubseaFlowline testServiceFlowline = _TestServiceFlowline as SubseaFlowline;

			// Same branch as the gas tabs: with lines, the selector, both terminations and the
			// item boxes are filled; otherwise they are reset or cleared.
			if ( iNumberOfFlowlines > 0 )
			{
				// radiobuttonlist setup
                SetupRadioButtonControls(_TestServiceFlowlineProperties, qvalradTestServicePressureLocked);

				pletTestServiceWellEndTermination.Component = testServiceFlowline.WellEndPlet;
				pletTestServiceTieBackEndTermination.Component = testServiceFlowline.TieBackEndPlet;
				// Updates the termination items before their two property values are read into the
				// boxes below.
				testServiceFlowline.UpdateWellEndAndTieBackEndTerminationItems();
				qvaltxtTestServiceWellEndTerminationItem.QValue = _TestServiceFlowlineProperties["WellEndTerminationItem"];
				qvaltxtTestServiceTieBackTerminationItem.QValue = _TestServiceFlowlineProperties["TieBackEndTerminationItem"];
			}
			else
			{
                // Zero lines: the selector is reset and the termination controls are cleared.
                qvalradTestServicePressureLocked.Reset();
                pletTestServiceWellEndTermination.Component = null;
				pletTestServiceTieBackEndTermination.Component = null;
				qvaltxtTestServiceWellEndTerminationItem.QValue = null;
				qvaltxtTestServiceTieBackTerminationItem.QValue = null;
			}

			// The heating checkbox and the three heating fields are not in any of
			// SetupControlQValue's hidden lists, so they are blanked only when the count is zero.
			qvalchkTestServiceElectricalHeatingSelection.QValue = SetupControlQValue(_TestServiceFlowlineProperties, "ElectricalHeatingSelected", iNumberOfFlowlines, flowlineMaterial);
			// UseEnumeration is switched on before each heating combo receives its QValue, so the
			// value is bound with that mode already set.
			qvalcboTestServiceElectricalHeatingTechnology.UseEnumeration = true;
			qvalcboTestServiceElectricalHeatingTechnology.QValue = SetupControlQValue(_TestServiceFlowlineProperties, "ElectricalHeatingTechnology", iNumberOfFlowlines, flowlineMaterial);
			qvalcboTestServiceElectricalHeatingOperation.UseEnumeration = true;
			qvalcboTestServiceElectricalHeatingOperation.QValue = SetupControlQValue(_TestServiceFlowlineProperties, "ElectricalHeatingOperation", iNumberOfFlowlines, flowlineMaterial);
			qvaltxtTestServiceElectricalHeatingTargetTemperature.QValue = SetupControlQValue(_TestServiceFlowlineProperties, "ElectricalHeatingTargetTemperature", iNumberOfFlowlines, flowlineMaterial);

			// Diameter combo last, before the pressure refresh; a count of zero clears it inside
			// UpdateDiameterComboBox.
			UpdateDiameterComboBox(testServiceFlowline.GetDiameterList, qvalcboTestServiceDiameter, _TestServiceFlowlineProperties, iNumberOfFlowlines);
			
			// Keeps the pressure boxes consistent with the test service selector that was bound
			// above.
			RefreshPressureLock("TestServiceFlowline");
		}

		/// <summary>
		/// The chemical injection tab binds only material and diameter; no selector is built and no
		/// pressure refresh is run.
		/// </summary>
		private void InitializeChemicalInjectionContainerControls()
		{
			PipelineMaterial flowlineMaterial = (PipelineMaterial)_ChemicalInjectionFlowlineProperties["Material"].ToInt();
			int iNumberOfFlowlines = _ChemicalInjectionFlowlineProperties["NumberOfFlowlines"].ToInt();

			qvalcboChemicalInjectionMaterial.QValue = SetupControlQValue(_ChemicalInjectionFlowlineProperties, "Material", iNumberOfFlowlines, flowlineMaterial);
			// A direct cast is used here, so a flowline that is not a SubseaFlowline throws
			// InvalidCastException instead of yielding null as the 'as' casts on the other tabs
			// would.
			UpdateDiameterComboBox(((SubseaFlowline)_ChemicalInjectionFlowline).GetDiameterList, qvalcboChemicalInjectionDiameter, _ChemicalInjectionFlowlineProperties, iNumberOfFlowlines);
		}

		#endregion

		#region Helper Methods
		// This method is duplicated in frmSubseaLinkUmbilical
		private static void UpdateDiameterComboBox(
			DiameterList diameterList, Presentation.QValueControls.DiameterQValueComboBox comboBox, QProperties properties, int numberOfLines)
		{
			// Any count above zero initializes the combo with the flowline's diameter list and its
			// Diameter property; zero or a negative count clears the combo.
			if (numberOfLines > 0)
			{
				comboBox.Initialize(diameterList, properties["Diameter"]);
			}
			else
			{
				comboBox.QValue = null;
			}
		}

		// This method is duplicated in frmSubseaLink, frmSubseaLinkUmbilical
		private QValue SetupControlQValue(QProperties FlowlineProperties,
			string qValueName, int numberOfFlowlines, PipelineMaterial flowlineMaterial)
		{
			// So we don't have to account for flowlines set up with 0 diameter everywhere else
			if (numberOfFlowlines == 0)
			{
				// Only an exact zero blanks every field regardless of name; a negative count falls
				// through to the material checks below.
				return null;
			}

			// Flexible material hides eight fields: cladding, wall thickness, corrosion allowance,
			// buckle arrestors, cathodic protection, coating, weight coat and insulation general
			// type. Every other name returns at once, skipping the clad and Izoflex checks. For
			// example, Flexible with "BuckleArrestors" gives null whatever the insulation, while
			// Flexible with "PressureIn" returns the property.
			if (flowlineMaterial == PipelineMaterial.Flexible)
			{
				// Name matching is exact and case-sensitive, so each property name passed by
				// callers must be spelled the same way here.
				if (qValueName == "CladdingThickness" || qValueName == "WallThickness" ||
					qValueName == "CorrosionAllowance" || qValueName == "BuckleArrestors" ||
					qValueName == "CathodicProtection" || qValueName == "CoatingYN" ||
					qValueName == "WeightCoatYN" || qValueName == "InsulationGeneralType")
				{
					return null;
				}
				else
				{
					return FlowlineProperties[qValueName];
				}
			}

			// For non-flexible pipe, exactly one of the two thickness-related fields shows. A clad
			// material hides CorrosionAllowance but keeps CladdingThickness; any other material
			// hides CladdingThickness but keeps CorrosionAllowance.
			if (flowlineMaterial.IsClad())
			{
				if (qValueName == "CorrosionAllowance")
				{
					return null;
				}
			}
			else
			{
				if (qValueName == "CladdingThickness")
				{
					return null;
				}
			}

			// zero out any field that would not show up on UI
			if (qValueName == "BuckleArrestors")
			{
				// The specific insulation type is stored as an integer and cast to the enum. When
				// it is an Izoflex type, buckle arrestors are blanked even for non-flexible pipe.
				if (InsulationHandler.IsIzoflexInsulation((InsulationSpecificType)FlowlineProperties["InsulationSpecificType"].ToInt()))
				{
					return null;
				}
			}

			// Any name not hidden above, including PipelinePressureLocked and the pressure and
			// flow names, is returned straight from the property set.
			return FlowlineProperties[qValueName];
		}

		/// <summary>
		/// Builds the U-value choices for the insulation combo from the stored general type. The
		/// unit is the default heat-transfer unit unless there is at least one line and the
		/// material is not flexible; then the stored coefficient's own unit is used. For example,
		/// Flexible with two lines uses the default unit, and steel with two lines uses the
		/// coefficient's unit.
		/// </summary>
		private ListDictionary SetupInsulationUValueItems(
			QProperties FlowlineProperties, int numberOfFlowlines, PipelineMaterial flowlineMaterial)
		{
			int iInsulationGeneralType = FlowlineProperties["InsulationGeneralType"].ToInt();
			QUnitID selectedUnitType = UnitHandler.DefaultHeatTransferCoefficientUnitID;
			if (numberOfFlowlines > 0 && flowlineMaterial != PipelineMaterial.Flexible)
			{
				selectedUnitType = FlowlineProperties["InsulationHeatTransferCoefficient"].QUnit.ID;
			}

			return InsulationHandler.UiInsulationHeatTransferCoefficientValues(
				(InsulationGeneralType)iInsulationGeneralType, selectedUnitType);
		}

		/// <summary>
		/// The RadioButtonList is now a dropdown combo box and we have to do everything the setuppulldown does
		/// </summary>
		/// <param name="FlowlineProperties"></param>
		private void SetupRadioButtonControls(QProperties FlowlineProperties, Presentation.QValueControls.QValueRadioButton qvalradPressureLocked)
		{
			// The selector has two entries, keyed by the Inlet and Outlet enum values, each with
			// an empty label.
			ListDictionary listOfValues = new ListDictionary();
			listOfValues.Add((int) PipelinePressureLocked.Inlet, string.Empty);
			listOfValues.Add((int) PipelinePressureLocked.Outlet, string.Empty);

			// Count and material are read again here from the property set instead of being passed
			// in by the caller.
			int iNumberOfFlowlines = FlowlineProperties["NumberOfFlowlines"].ToInt();
			PipelineMaterial flowlineMaterial = (PipelineMaterial)FlowlineProperties["Material"].ToInt();

			// page is not visible when iNumberOfFlowlines is 0

			QValue exposedValue = SetupControlQValue(FlowlineProperties,
				"PipelinePressureLocked", iNumberOfFlowlines, flowlineMaterial);

			// PipelinePressureLocked is in none of SetupControlQValue's hidden lists, so
			// exposedValue is null only when the count is zero. Callers invoke this only for a
			// positive count.
			qvalradPressureLocked.DimensionQRadioButton(listOfValues,
				(int) PipelinePressureLocked.Inlet,
				(int) PipelinePressureLocked.Outlet,
				0, 25, 20, 20, exposedValue);
		}

		/// <summary>
		/// Maps the flowline name to its inlet, outlet and selector controls. An unknown name
		/// throws ArgumentOutOfRangeException before any property is touched. The production
		/// controls are only initial values; every case reassigns all three.
		/// </summary>
		private void RefreshPressureLock(string flowlineName)
		{
			var pressureInControl = qvaltxtProductionPressureIn;
			var pressureOutControl = qvaltxtProductionPressureOut;
			var pressureLockedControl = qvalradProductionPressureLocked;

			switch (flowlineName)
			{
				case "ProductionFlowline":
					pressureInControl = qvaltxtProductionPressureIn;
					pressureOutControl = qvaltxtProductionPressureOut;
					pressureLockedControl = qvalradProductionPressureLocked;
					break;
				case "WaterInjectionFlowline":
					pressureInControl = qvaltxtWaterInjectionPressureIn;
					pressureOutControl = qvaltxtWaterInjectionPressureOut;
					pressureLockedControl = qvalradWaterInjectionPressureLocked;
					break;
				case "GasInjectionFlowline":
					pressureInControl = qvaltxtGasInjectionPressureIn;
					pressureOutControl = qvaltxtGasInjectionPressureOut;
					pressureLockedControl = qvalradGasInjectionPressureLocked;
					break;
				case "GasLiftFlowline":
					pressureInControl = qvaltxtGasLiftPressureIn;
					pressureOutControl = qvaltxtGasLiftPressureOut;
					pressureLockedControl = qvalradGasLiftPressureLocked;
					break;
				case "TestServiceFlowline":
					pressureInControl = qvaltxtTestServicePressureIn;
					pressureOutControl = qvaltxtTestServicePressureOut;
					pressureLockedControl = qvalradTestServicePressureLocked;
					break;
				default:
					throw new ArgumentOutOfRangeException(flowlineName, "Unhandled flowline name in frmSubseaLink.RefreshPressureLock()");
			}

			// With no selection bound to the selector, no property or control is changed.
			if (pressureLockedControl.QValue == null)
			{
				return;
			}

			// The flowline's properties are fetched again by component name, using the same string
			// that chose the controls above.
			var flowline = _subComponent.SubProject.FindComponentByName(flowlineName);
			var flowlineProperties = (flowline as IQTechnicalEngine).Properties;

			// When the lock property is not locked, default pressures are loaded on first use. The
			// current lock setting and its default are then brought into line: a non-null default
			// overwrites the current setting, and a null default is filled from the current
			// setting.
			if (!flowlineProperties["PipelinePressureLocked"].IsLocked) // page is visible
			{
				// Load Default Pressures if not yet loaded.
				if (!flowlineProperties.ItemExists("DefaultPressureLocked"))
				{
					PipelineSizing.SetDefaultPressures(flowlineProperties);
				}

				var defaultPressureLocked = flowlineProperties["DefaultPressureLocked"];
				if ( !defaultPressureLocked.IsNull)
				{
					flowlineProperties["PipelinePressureLocked"].Assign(defaultPressureLocked);
				}
				else
				{
					defaultPressureLocked.Assign(flowlineProperties["PipelinePressureLocked"]);
				}
			}

			// The selector's value, not the property, decides which box is editable. A value other
			// than Inlet or Outlet skips both cases and only repaints.
			PipelinePressureLocked exposedRadioBox = (PipelinePressureLocked)pressureLockedControl.QValue.ToInt();

			QValue defaultPressureIn = flowlineProperties["DefaultInletPressure"] ;
			QValue defaultPressureOut = flowlineProperties["DefaultOutletPressure"];
			int iNumberOfFlowlines = flowlineProperties["NumberOfFlowlines"].ToInt();
			PipelineMaterial flowlineMaterial = (PipelineMaterial)flowlineProperties["Material"].ToInt();

			switch (exposedRadioBox)
			{
				// With Inlet selected, the inlet box is editable and takes the default
				// inlet pressure when there is one. The outlet property is unlocked and its box
				// becomes read-only.
				case PipelinePressureLocked.Inlet: // in readonly
					pressureInControl.ReadOnly = false;
					if (!defaultPressureIn.IsNull)
					{
						flowlineProperties["PressureIn"].Assign(defaultPressureIn);
					}

					// The property is assigned first, so the editable inlet box shows the default
					// pressure just written whenever one exists.
					pressureInControl.QValue = SetupControlQValue(flowlineProperties,
						"PressureIn", iNumberOfFlowlines, flowlineMaterial);
					// The outlet property is unlocked while its box is made read-only.
					flowlineProperties["PressureOut"].IsLocked = false;

					pressureOutControl.ReadOnly = true;
					pressureOutControl.QValue = SetupControlQValue(flowlineProperties,
						"PressureOut", iNumberOfFlowlines, flowlineMaterial);
					break;
				// Mirror of the Inlet case: the outlet box becomes editable and takes the default
				// outlet pressure when one exists, and the inlet property is unlocked while its
				// box turns read-only.
				case PipelinePressureLocked.Outlet:
					pressureOutControl.ReadOnly = false;
					if ( !defaultPressureOut.IsNull)
					{
						flowlineProperties["PressureOut"].Assign(defaultPressureOut);
					}

					pressureOutControl.QValue = SetupControlQValue(flowlineProperties,
						"PressureOut", iNumberOfFlowlines, flowlineMaterial);

					// Unlocking PressureIn comes before the read-only inlet box is rebound from
					// the properties.
					flowlineProperties["PressureIn"].IsLocked = false;
					pressureInControl.ReadOnly = true;
					pressureInControl.QValue = SetupControlQValue(flowlineProperties,
						"PressureIn", iNumberOfFlowlines, flowlineMaterial);
					break;
			}

			// Update paint style for ReadOnly text boxes
			pressureInControl.Refresh();
			// Both boxes are repainted so their read-only styling matches the flags set in the
			// switch.
			pressureOutControl.Refresh();
		}

		#endregion

		/// <summary>
		/// Opens the umbilical dialog modally on the same subcomponent and parent. The using block
		/// disposes the dialog once ShowDialog returns.
		/// </summary>
		private void cmpcmdUmbilicalProperties_Click(object sender, EventArgs e)
		{
			using (frmSubseaLinkUmbilical frmLinkUmbilical = new frmSubseaLinkUmbilical(
					   _subComponent, _parentComponent))
			{
				frmLinkUmbilical.ShowDialog();
			}
		}
	}
}
