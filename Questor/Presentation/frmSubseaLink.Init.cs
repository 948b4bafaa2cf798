/*
 * Fills the subsea link properties form from the model. Init reads the link's property set and
 * finds six flowline components by fixed name in the same sub-project. It then points each tab
 * container at the component it recalculates, loads the material and lay-vessel lists, and calls
 * InitializeQValueControls to bind every control to a property QValue. Each per-flowline
 * initializer follows the same order: read the material and the flowline count, pass both to
 * SetupControlQValue for most fields, and attach the termination components only when at least one
 * line exists. The *Properties fields set by Init are read by all the initializers, so Init has to
 * run first.
 */
namespace RalnoTo.Questor.Presentation {
  using DevExpress.XtraEditors;

	public partial class frmSubseaLink : RalnoTo.Questor.CoreUI.frmQValueSubComponentBase {
		#region Methods

		/// <summary>
		/// The order inside Init matters: the flowline fields and their property sets must be
		/// assigned before InitializeQValueControls, because every container initializer reads
		/// them. Combo items must also be in place before values are bound.
		/// </summary>
		private void Init() {
			Text = _subComponent.Alias + " properties";

			// This is a hard cast, so the sub-component must implement IQTechnicalEngine or an
			// InvalidCastException is thrown before any control is touched.
			_SubseaLinkProperties = ((RalnoTo.Questor.Domain.Component.IQTechnicalEngine) _subComponent).Properties;
			// The six flowlines are found by fixed component names. The casts below read
			// Properties from each result, so every name must resolve in the sub-project to a
			// component that implements IQTechnicalEngine.
			_ProductionFlowline = _subComponent.SubProject.FindComponentByName("ProductionFlowline");
			_WaterInjectionFlowline = _subComponent.SubProject.FindComponentByName("WaterInjectionFlowline");
			_GasInjectionFlowline = _subComponent.SubProject.FindComponentByName("GasInjectionFlowline");
			_GasLiftFlowline = _subComponent.SubProject.FindComponentByName("GasLiftFlowline");
			_TestServiceFlowline = _subComponent.SubProject.FindComponentByName("TestServiceFlowline");
			_ChemicalInjectionFlowline = _subComponent.SubProject.FindComponentByName("ChemicalInjectionFlowline");

			_ProductionFlowlineProperties = ((RalnoTo.Questor.Domain.Component.IQTechnicalEngine) _ProductionFlowline).Properties;
			_WaterInjectionFlowlineProperties = ((RalnoTo.Questor.Domain.Component.IQTechnicalEngine) _WaterInjectionFlowline).Properties;
			_GasInjectionFlowlineProperties = ((RalnoTo.Questor.Domain.Component.IQTechnicalEngine) _GasInjectionFlowline).Properties;
			_GasLiftFlowlineProperties = ((RalnoTo.Questor.Domain.Component.IQTechnicalEngine) _GasLiftFlowline).Properties;
			_TestServiceFlowlineProperties = ((RalnoTo.Questor.Domain.Component.IQTechnicalEngine) _TestServiceFlowline).Properties;
			_ChemicalInjectionFlowlineProperties = ((RalnoTo.Questor.Domain.Component.IQTechnicalEngine) _ChemicalInjectionFlowline).Properties;

			// The `as` cast yields null when a component is not IRecalculable, and the container
			// is then left with no synchronisation target. Each container is tied to the component
			// whose properties it displays: the main container to the link, and each flowline's
			// general, sizing and coating tabs to that flowline. Chemical injection has only one
			// container.
			qvalcntMain.ComponentForSynchronisation = _subComponent as RalnoTo.Questor.Core.IRecalculable;

			qvalcntProduction.ComponentForSynchronisation = _ProductionFlowline as RalnoTo.Questor.Core.IRecalculable;
			qvalcntProductionSizingTab.ComponentForSynchronisation = _ProductionFlowline as RalnoTo.Questor.Core.IRecalculable;
			qvalcntProductionCoatingAndInsulationTab.ComponentForSynchronisation = _ProductionFlowline as RalnoTo.Questor.Core.IRecalculable;

			qvalcntWaterInjection.ComponentForSynchronisation = _WaterInjectionFlowline as RalnoTo.Questor.Core.IRecalculable;
			qvalcntWaterInjectionSizingTab.ComponentForSynchronisation = _WaterInjectionFlowline as RalnoTo.Questor.Core.IRecalculable;
			qvalcntWaterInjectionCoatingAndInsulationTab.ComponentForSynchronisation = _WaterInjectionFlowline as RalnoTo.Questor.Core.IRecalculable;

			qvalcntGasInjection.ComponentForSynchronisation = _GasInjectionFlowline as RalnoTo.Questor.Core.IRecalculable;
			qvalcntGasInjectionSizingTab.ComponentForSynchronisation = _GasInjectionFlowline as RalnoTo.Questor.Core.IRecalculable;
			qvalcntGasInjectionCoatingAndInsulationTab.ComponentForSynchronisation = _GasInjectionFlowline as RalnoTo.Questor.Core.IRecalculable;

			qvalcntGasLift.ComponentForSynchronisation = _GasLiftFlowline as RalnoTo.Questor.Core.IRecalculable;
			qvalcntGasLiftSizingTab.ComponentForSynchronisation = _GasLiftFlowline as RalnoTo.Questor.Core.IRecalculable;
			qvalcntGasLiftCoatingAndInsulationTab.ComponentForSynchronisation = _GasLiftFlowline as RalnoTo.Questor.Core.IRecalculable;

			qvalcntTestService.ComponentForSynchronisation = _TestServiceFlowline as RalnoTo.Questor.Core.IRecalculable;
			qvalcntTestServiceSizingTab.ComponentForSynchronisation = _TestServiceFlowline as RalnoTo.Questor.Core.IRecalculable;
			qvalcntTestServiceCoatingAndInsulationTab.ComponentForSynchronisation = _TestServiceFlowline as RalnoTo.Questor.Core.IRecalculable;

			qvalcntChemicalInjection.ComponentForSynchronisation = _ChemicalInjectionFlowline as RalnoTo.Questor.Core.IRecalculable;

			// Each material combo gets its own call to UIMaterialTypesSubsea. UseEnumeration is
			// set before the items are assigned.
			qvalcboProductionMaterial.UseEnumeration = true;
			qvalcboProductionMaterial.Items = RalnoTo.Questor.Domain.Component.PipeSize.PipelineSizing.UIMaterialTypesSubsea();

			qvalcboWaterInjectionMaterial.UseEnumeration = true;
			qvalcboWaterInjectionMaterial.Items = RalnoTo.Questor.Domain.Component.PipeSize.PipelineSizing.UIMaterialTypesSubsea();

			qvalcboGasInjectionMaterial.UseEnumeration = true;
			qvalcboGasInjectionMaterial.Items = RalnoTo.Questor.Domain.Component.PipeSize.PipelineSizing.UIMaterialTypesSubsea();

			qvalcboGasLiftMaterial.UseEnumeration = true;
			qvalcboGasLiftMaterial.Items = RalnoTo.Questor.Domain.Component.PipeSize.PipelineSizing.UIMaterialTypesSubsea();

			qvalcboTestServiceMaterial.UseEnumeration = true;
			qvalcboTestServiceMaterial.Items = RalnoTo.Questor.Domain.Component.PipeSize.PipelineSizing.UIMaterialTypesSubsea();

			qvalcboChemicalInjectionMaterial.UseEnumeration = true;
			qvalcboChemicalInjectionMaterial.Items = RalnoTo.Questor.Domain.Component.PipeSize.PipelineSizing.UIMaterialTypesSubsea();

			// Only the enumeration flag is set for the insulation material combos; their item
			// lists are not assigned here. Chemical injection has no insulation combo in this
			// list.
			qvalcboProductionInsulationMaterial.UseEnumeration = true;
			qvalcboWaterInjectionInsulationMaterial.UseEnumeration = true;
			qvalcboGasInjectionInsulationMaterial.UseEnumeration = true;
			qvalcboTestServiceInsulationMaterial.UseEnumeration = true;
			qvalcboGasLiftInsulationMaterial.UseEnumeration = true;

			// Each U-value combo shows its value rounded to two decimal places.
			qvalcboProductionInsulationUValue.Precision = new QValueControls.Precision(Core.QPrecisionType.DecimalPlaces, 2);
			qvalcboWaterInjectionInsulationUValue.Precision = new QValueControls.Precision(Core.QPrecisionType.DecimalPlaces, 2);
			qvalcboGasInjectionInsulationUValue.Precision = new QValueControls.Precision(Core.QPrecisionType.DecimalPlaces, 2);
			qvalcboTestServiceInsulationUValue.Precision = new QValueControls.Precision(Core.QPrecisionType.DecimalPlaces, 2);
			qvalcboGasLiftInsulationUValue.Precision = new QValueControls.Precision(Core.QPrecisionType.DecimalPlaces, 2);

      // The lay-vessel choices come from the parent component, which must be a Subsea for this
      // hard cast to succeed.
      qvalcboLayVessel.Items = ((RalnoTo.Questor.Domain.Component.Subsea) _parentComponent).UiValidLayVessels();
      qvalcboLayVessel.UseEnumeration = true;

      // Binding runs last, after all the lists and precision settings above are in place.
      InitializeQValueControls();
		}

		/// <summary>
		/// The main container is bound first, followed by one initializer per flowline type. Each
		/// initializer only reads the property set of its own flowline.
		/// </summary>
		private void InitializeQValueControls() {
			InitializeMainContainerControls();
			InitializeProductionContainerControls();
			InitializeWaterInjectionContainerControls();
			InitializeGasInjectionContainerControls();
			InitializeGasLiftContainerControls();
			InitializeTestServiceContainerControls();
			InitializeChemicalInjectionContainerControls();
		}

		/// <summary>
		/// Binds the link-level fields and the read-only totals. The totals are taken from the
		/// flowline property sets, not from the link.
		/// </summary>
		private void InitializeMainContainerControls() {
			qvaltxtLength.QValue = _SubseaLinkProperties["Length"];

			RalnoTo.Questor.Domain.Component.SubseaLink l = (RalnoTo.Questor.Domain.Component.SubseaLink) _subComponent;

			// The boolean picks the end of the link: true gives the well-end connection alias and
			// false gives the tieback-end alias.
			qvaltxtWellEndAlias.QValue = l.GetConnectionPointAlias(true);
			qvaltxtWellEndWaterDepth.QValue = _SubseaLinkProperties["WellEndWaterDepth"];

			qvaltxtTiebackEndAlias.QValue = l.GetConnectionPointAlias(false);
			qvaltxtTiebackEndWaterDepth.QValue = _SubseaLinkProperties["TiebackEndWaterDepth"];

		  // These production totals are read from the production flowline's property set. The
		  // injection totals below come from the water and gas injection flowlines.
		  qvaltxtTotalProductionHCLiquidFlow.QValue = _ProductionFlowlineProperties["TotalHCLiquidFlow"];
      qvaltxtTotalProductionWaterFlow.QValue = _ProductionFlowlineProperties["TotalWaterFlow"];
			qvaltxtTotalProductionGasFlow.QValue = _ProductionFlowlineProperties["TotalGasFlow"];

			qvaltxtTotalWaterInjectionFlow.QValue = _WaterInjectionFlowlineProperties["TotalWaterFlow"];

			qvaltxtTotalGasInjectionFlow.QValue = _GasInjectionFlowlineProperties["TotalGasFlow"];

			// The gas lift checkbox is bound only when the parent's MainProduct property converts
			// to true. Otherwise the control keeps whatever QValue it already held.
			if (((RalnoTo.Questor.Domain.Component.IQTechnicalEngine) _parentComponent).Properties["MainProduct"].ToBoolean()) {
        qvalchkHasGasLiftLine.QValue = _SubseaLinkProperties["GasLift"];
      }
      qvalchkHasTestServiceLine.QValue = _SubseaLinkProperties["TestService"];
      qvalchkHasChemicalInjectionLine.QValue = _SubseaLinkProperties["ChemicalInjection"];
			qvalchkUmbConnections.QValue = _SubseaLinkProperties["UmbilicalConnections"];

      qvalcboLayVessel.QValue = _SubseaLinkProperties["FlowlineLayVessel"];
			// Runs after the umbilical checkbox is bound, so the button state matches the loaded
			// value.
			UpdateUmbilicalPropertiesButton();
    }

		/// <summary>
		/// Enables the umbilical properties button exactly when the umbilical connections value
		/// converts to true.
		/// </summary>
		private void UpdateUmbilicalPropertiesButton() {
			bool active = qvalchkUmbConnections.QValue.ToBoolean();
			cmpcmdUmbilicalProperties.Enabled = active;
		}

		/// <summary>
		/// Binds the production tabs. The material and flowline count read at the start are passed
		/// to every SetupControlQValue call, so all fields are prepared against the same count and
		/// material.
		/// </summary>
		private void InitializeProductionContainerControls() {
			// The stored integer is cast straight to the Material enum. The cast does not check
			// that the number is a defined member.
			RalnoTo.Questor.Domain.Component.PipeSize.Material material = (RalnoTo.Questor.Domain.Component.PipeSize.Material) _ProductionFlowlineProperties["Material"].ToInt();

			Core.QValue val = _ProductionFlowlineProperties["NumberOfFlowlines"];
			int numOfFL = val.ToInt();

			// A locked flowline count is bound directly to the stored QValue. An unlocked count
			// goes through SetupControlQValue, the same as the other fields.
			if (!val.IsLocked) {
				qvaltxtNumberOfProductionLines.QValue = SetupControlQValue(_ProductionFlowlineProperties, "NumberOfFlowlines", numOfFL, material);
			}
			else {
				qvaltxtNumberOfProductionLines.QValue = val;
			}

			qvalcboProductionMaterial.QValue = SetupControlQValue(_ProductionFlowlineProperties, "Material", numOfFL, material);

			qvalchkProductionCathodicProtection.QValue = SetupControlQValue(_ProductionFlowlineProperties, "CathodicProtection", numOfFL, material);

			qvalchkProductionCoating.QValue = SetupControlQValue(_ProductionFlowlineProperties, "CoatingYN", numOfFL, material);

			qvalchkProductionWeightCoat.QValue = SetupControlQValue(_ProductionFlowlineProperties, "WeightCoatYN", numOfFL, material);

			qvalcboProductionInsulationMaterial.QValue = SetupControlQValue(_ProductionFlowlineProperties, "InsulationGeneralType", numOfFL, material);

			// The U-value items are built from the same properties, count and material, and are
			// assigned before the value so the bound value can be matched against the list.
			qvalcboProductionInsulationUValue.Items = SetupInsulationUValueItems(_ProductionFlowlineProperties, numOfFL, material);
			qvalcboProductionInsulationUValue.QValue = SetupControlQValue(_ProductionFlowlineProperties, "InsulationHeatTransferCoefficient", numOfFL, material);

			qvaltxtProductionHCLiquidFlow.QValue = SetupControlQValue(_ProductionFlowlineProperties, "HCLiquidFlow", numOfFL, material);

			qvaltxtProductionWaterFlow.QValue = SetupControlQValue(_ProductionFlowlineProperties, "WaterFlow", numOfFL, material);

			qvaltxtProductionGasFlow.QValue = SetupControlQValue(_ProductionFlowlineProperties, "GasFlow", numOfFL, material);

			qvaltxtProductionPressureIn.QValue = SetupControlQValue(_ProductionFlowlineProperties, "PressureIn", numOfFL, material);

			qvaltxtProductionPressureOut.QValue = SetupControlQValue(_ProductionFlowlineProperties, "PressureOut", numOfFL, material);

			qvaltxtProductionMaxPressureForDesign.QValue = SetupControlQValue(_ProductionFlowlineProperties, "MaximumPressureForDesign", numOfFL, material);

			qvaltxtProductionInletTemperature.QValue = SetupControlQValue(_ProductionFlowlineProperties, "InletTemperature", numOfFL, material);

			qvaltxtProductionFluidTemperature.QValue = SetupControlQValue(_ProductionFlowlineProperties, "PipelineTemperature", numOfFL, material);

			qvalchkProductionBuckleArrestors.QValue = SetupControlQValue(_ProductionFlowlineProperties, "BuckleArrestors", numOfFL, material);

			qvaltxtProductionWallThickness.QValue = SetupControlQValue(_ProductionFlowlineProperties, "WallThickness", numOfFL, material);

			qvaltxtProductionCorrosionAllowance.QValue = SetupControlQValue(_ProductionFlowlineProperties, "CorrosionAllowance", numOfFL, material);

			qvaltxtProductionCladdingThickness.QValue = SetupControlQValue(_ProductionFlowlineProperties, "CladdingThickness", numOfFL, material);

			// The `as` cast is not null-checked, and the diameter call at the end runs on every
			// path. The production flowline must therefore be a SubseaFlowline.
			RalnoTo.Questor.Domain.Component.SubseaFlowline prod = _ProductionFlowline as RalnoTo.Questor.Domain.Component.SubseaFlowline;

			// With a count of zero, the pressure-lock radio is reset and both terminations and
			// their item fields are cleared. For example, NumberOfFlowlines 0 gives numOfFL 0, so
			// this else branch runs. A count of 2 takes the first branch and binds both plets.
			if (numOfFL > 0) {
				SetupRadioButtonControls(_ProductionFlowlineProperties, qvalradProductionPressureLocked);

				pletProductionWellEndTermination.Component = prod.WellEndPlet;
				pletProductionTieBackEndTermination.Component = prod.TieBackEndPlet;
				// The termination items are updated before the two termination item properties are
				// bound, so the controls receive the values as left by that update.
				prod.UpdateWellEndAndTieBackEndTerminationItems();

				qvaltxtProductionWellEndTerminationItem.QValue = _ProductionFlowlineProperties["WellEndTerminationItem"];

        qvaltxtProductionTieBackTerminationItem.QValue = _ProductionFlowlineProperties["TieBackEndTerminationItem"];
			}
			else {
				qvalradProductionPressureLocked.Reset();

				pletProductionWellEndTermination.Component = null;
				pletProductionTieBackEndTermination.Component = null;

				qvaltxtProductionWellEndTerminationItem.QValue = null;

        qvaltxtProductionTieBackTerminationItem.QValue = null;
			}

      // Only production has electrical heating controls. These are bound on both branches, so they
      // are set up even when the count is zero.
      qvalchkProductionElectricalHeatingSelection.QValue = SetupControlQValue(_ProductionFlowlineProperties, "ElectricalHeatingSelected", numOfFL, material);

      qvalcboProductionElectricalHeatingTechnology.UseEnumeration = true;
      qvalcboProductionElectricalHeatingTechnology.QValue = SetupControlQValue(_ProductionFlowlineProperties, "ElectricalHeatingTechnology", numOfFL, material);

      qvalcboProductionElectricalHeatingOperation.UseEnumeration = true;
      qvalcboProductionElectricalHeatingOperation.QValue = SetupControlQValue(_ProductionFlowlineProperties, "ElectricalHeatingOperation", numOfFL, material);

      qvaltxtProductionElectricalHeatingTargetTemperature.QValue = SetupControlQValue(_ProductionFlowlineProperties, "ElectricalHeatingTargetTemperature", numOfFL, material);

			// The flowline's GetDiameterList is passed as a delegate together with the count to
			// fill the diameter combo. The pressure lock is then refreshed by the flowline's
			// component name, after all the pressure fields are bound.
			UpdateDiameterComboBox(prod.GetDiameterList, qvalcboProductionDiameter, _ProductionFlowlineProperties, numOfFL);
			RefreshPressureLock("ProductionFlowline");
		}

		/// <summary>
		/// Follows the same pattern as the production initializer. The differences are that the
		/// hydrocarbon-liquid and gas flow fields are cleared rather than bound, and there are no
		/// electrical heating controls.
		/// </summary>
		private void InitializeWaterInjectionContainerControls() {
			RalnoTo.Questor.Domain.Component.PipeSize.Material material = (RalnoTo.Questor.Domain.Component.PipeSize.Material) _WaterInjectionFlowlineProperties["Material"].ToInt();

			Core.QValue val = _WaterInjectionFlowlineProperties["NumberOfFlowlines"];
			int numOfFL = val.ToInt();

			if (!val.IsLocked) {
				qvaltxtNumberOfWaterInjectionLines.QValue = SetupControlQValue(_WaterInjectionFlowlineProperties, "NumberOfFlowlines", numOfFL, material);
			}
			else {
				qvaltxtNumberOfWaterInjectionLines.QValue = val;
			}

			qvalcboWaterInjectionMaterial.QValue = SetupControlQValue(_WaterInjectionFlowlineProperties, "Material", numOfFL, material);

			qvalchkWaterInjectionCathodicProtection.QValue = SetupControlQValue(_WaterInjectionFlowlineProperties, "CathodicProtection", numOfFL, material);

			qvalchkWaterInjectionCoating.QValue = SetupControlQValue(_WaterInjectionFlowlineProperties, "CoatingYN", numOfFL, material);

			qvalchkWaterInjectionWeightCoat.QValue = SetupControlQValue(_WaterInjectionFlowlineProperties, "WeightCoatYN", numOfFL, material);

			qvalcboWaterInjectionInsulationMaterial.QValue = SetupControlQValue(_WaterInjectionFlowlineProperties, "InsulationGeneralType", numOfFL, material);

			qvalcboWaterInjectionInsulationUValue.Items = SetupInsulationUValueItems(_WaterInjectionFlowlineProperties, numOfFL, material);
			qvalcboWaterInjectionInsulationUValue.QValue = SetupControlQValue(_WaterInjectionFlowlineProperties, "InsulationHeatTransferCoefficient", numOfFL, material);

			// The water injection tab binds only water flow. The hydrocarbon-liquid and gas flow
			// controls are given no QValue.
			qvaltxtWaterInjectionHCLiquidFlow.QValue = null;

			qvaltxtWaterInjectionWaterFlow.QValue = SetupControlQValue(_WaterInjectionFlowlineProperties, "WaterFlow", numOfFL, material);

			qvaltxtWaterInjectionGasFlow.QValue = null;

			qvaltxtWaterInjectionPressureIn.QValue = SetupControlQValue(_WaterInjectionFlowlineProperties, "PressureIn", numOfFL, material);

			qvaltxtWaterInjectionPressureOut.QValue = SetupControlQValue(_WaterInjectionFlowlineProperties, "PressureOut", numOfFL, material);

			qvaltxtWaterInjectionMaxPressureForDesign.QValue = SetupControlQValue(_WaterInjectionFlowlineProperties, "MaximumPressureForDesign", numOfFL, material);

			qvaltxtWaterInjectionInletTemperature.QValue = SetupControlQValue(_WaterInjectionFlowlineProperties, "InletTemperature", numOfFL, material);

			qvaltxtWaterInjectionFluidTemperature.QValue = SetupControlQValue(_WaterInjectionFlowlineProperties, "PipelineTemperature", numOfFL, material);

			qvalchkWaterInjectionBuckleArrestors.QValue = SetupControlQValue(_WaterInjectionFlowlineProperties, "BuckleArrestors", numOfFL, material);

			qvaltxtWaterInjectionWallThickness.QValue = SetupControlQValue(_WaterInjectionFlowlineProperties, "WallThickness", numOfFL, material);

			qvaltxtWaterInjectionCorrosionAllowance.QValue = SetupControlQValue(_WaterInjectionFlowlineProperties, "CorrosionAllowance", numOfFL, material);

			qvaltxtWaterInjectionCladdingThickness.QValue = SetupControlQValue(_WaterInjectionFlowlineProperties, "CladdingThickness", numOfFL, material);

			// As with production, this `as` cast is not checked before GetDiameterList is used
			// below, so the water injection flowline must be a SubseaFlowline.
			RalnoTo.Questor.Domain.Component.SubseaFlowline wi = _WaterInjectionFlowline as RalnoTo.Questor.Domain.Component.SubseaFlowline;

			if (numOfFL > 0) {
				SetupRadioButtonControls(_WaterInjectionFlowlineProperties, qvalradWaterInjectionPressureLocked);

				pletWaterInjectionWellEndTermination.Component = wi.WellEndPlet;
				pletWaterInjectionTieBackEndTermination.Component = wi.TieBackEndPlet;
				// Refreshes the water injection terminations before their item properties are
				// bound, in the same order as production.
				wi.UpdateWellEndAndTieBackEndTerminationItems();

				qvaltxtWaterInjectionWellEndTerminationItem.QValue = _WaterInjectionFlowlineProperties["WellEndTerminationItem"];
				qvaltxtWaterInjectionTieBackTerminationItem.QValue = _WaterInjectionFlowlineProperties["TieBackEndTerminationItem"];
			}
			else {
				qvalradWaterInjectionPressureLocked.Reset();

				pletWaterInjectionWellEndTermination.Component = null;
				pletWaterInjectionTieBackEndTermination.Component = null;

				qvaltxtWaterInjectionWellEndTerminationItem.QValue = null;
				qvaltxtWaterInjectionTieBackTerminationItem.QValue = null;
			}

			// Fills the diameter combo from this flowline's own diameter list, then refreshes the
			// pressure lock by the flowline's component name.
			UpdateDiameterComboBox(wi.GetDiameterList, qvalcboWaterInjectionDiameter, _WaterInjectionFlowlineProperties, numOfFL);
			RefreshPressureLock("WaterInjectionFlowline");
		}
		#endregion
	}
}
