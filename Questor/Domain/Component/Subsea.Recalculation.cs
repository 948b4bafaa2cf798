/*
 * Recalculates the subsea component's dependent values after one of its QValues changes.
 * IRecalculable.Recalculate dispatches on the changed value's name to a handler. The handler
 * reruns the affected Calculate methods against _qPropTE and returns the QValues they touched.
 * Every handled name then passes through a common tail that sets
 * _isPressureProfileReiterationRequired and resyncs the HIPPS flag. Handlers chain into one
 * another: well counts feed flows and spare slots, water depth feeds diverless connection and
 * shut-in pressure, and insulation feeds lay vessel and flowline defaults. Separately, legacy
 * per-fluid flowline settings in _legacyFlowlineUserSettings are looked up by
 * UseLegacyFlowlineQValueSetting and pruned to locked entries by TidyLegacyFlowlineSettings.
 */
using System;
using System.Collections.Generic;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.Licensing;
using RalnoTo.Questor.Domain.Component.Metrics;
using RalnoTo.Questor.Offshore;
using System.Linq;

namespace RalnoTo.Questor.Domain.Component
{
    public partial class Subsea : QFieldDevComponent, IQTechnicalEngine, IQCostEngine, IContainerComponent,
                  IComponentGasLift, IComponentSubsea, IComponentMetricsSectionProvider, IScheduleComponent,
                  ILicensedComponent, IVersionCompatibilityMissingQValue, IQDecommDefaultCostEngine, IRecalculable,
                  ISubComponentCostSheetHost
    {
        #region Data members

        /// <summary>
        /// True while any legacy flowline user setting is still held. It reads only the
        /// dictionary's count, so after TidyLegacyFlowlineSettings it stays true only if at least
        /// one locked legacy value survived.
        /// </summary>
        internal bool IsAnyLegacyFlowlineUserSettings
        {
            get
            {
                // An empty dictionary gives false; any entry, locked or not, gives true.
                if (_legacyFlowlineUserSettings.Count > 0)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Drops every legacy flowline setting whose QValue is not locked and keeps the locked
        /// ones. The result is that only values the user explicitly fixed stay available to
        /// UseLegacyFlowlineQValueSetting. With an empty dictionary it does nothing.
        /// </summary>
        private void TidyLegacyFlowlineSettings()
        {
            if (_legacyFlowlineUserSettings.Count > 0)
            {
                // The key and lock state are snapshotted into a separate dictionary first.
                // Removing entries from _legacyFlowlineUserSettings while enumerating it directly
                // would make the enumerator throw InvalidOperationException.
                var tempDict = new Dictionary<string, bool>();
                foreach (KeyValuePair<string, QValue> kvp in _legacyFlowlineUserSettings)
                {
                    tempDict.Add(kvp.Key, kvp.Value.IsLocked);
                }
                // The second pass walks the snapshot, so removals from the live dictionary are
                // safe here. For example, entries A (locked) and B (unlocked) leave only A behind.
                foreach (KeyValuePair<string, bool> kvp2 in tempDict)
                {
                    if (!kvp2.Value)
                    {
                        _legacyFlowlineUserSettings.Remove(kvp2.Key);
                    }
                }
            }
        }

        /// <summary>
        /// Looks up a stored legacy setting for a flowline flag and reports it as a bool.
        /// qValueToSetName picks the flag family: CathodicProtection, CoatingYN or WeightCoatYN.
        /// flowlinefluidType picks the per-fluid key. It returns true with value set from the
        /// QValue's ToBoolean when the key is present. It returns false with value set to false
        /// when it is absent. Any other name throws ArgumentOutOfRangeException, and so does any
        /// fluid type outside the six listed.
        /// </summary>
        internal bool UseLegacyFlowlineQValueSetting(string qValueToSetName, FlowlineFluidType flowlinefluidType, out bool value)
        {
            QValue outValue = null;

            // Each flag family follows the same shape. When _loadingPre9_4Case is set, it reads
            // one shared key that ignores the fluid type. Otherwise it reads a key prefixed by the
            // fluid type.
            switch (qValueToSetName)
            {
                case "CathodicProtection":
                    // In this branch flowlinefluidType is never inspected, so even a fluid type
                    // the inner switch would reject does not throw.
                    if (_loadingPre9_4Case)
                    {
                        outValue = TryGetLegacyQValue("CathodicProtection");
                    }
                    else
                    {
                        // Example: CathodicProtection with WaterInjection and _loadingPre9_4Case
                        // false reads the key WaterInjectionFlowlineCathodicProtection.
                        switch (flowlinefluidType)
                        {
                            case FlowlineFluidType.Production:
                                outValue = TryGetLegacyQValue("ProductionFlowlineCathodicProtection");
                                break;
                            case FlowlineFluidType.WaterInjection:
                                outValue = TryGetLegacyQValue("WaterInjectionFlowlineCathodicProtection");
                                break;
                            case FlowlineFluidType.GasInjection:
                                outValue = TryGetLegacyQValue("GasInjectionFlowlineCathodicProtection");
                                break;
                            case FlowlineFluidType.TestService:
                                outValue = TryGetLegacyQValue("TestServiceFlowlineCathodicProtection");
                                break;
                            // GasLift has no key of its own and reads the GasInjection key. A
                            // single stored value therefore answers for both fluid types, which
                            // works because lookups do not consume the entry.
                            case FlowlineFluidType.GasLift:
                                outValue = TryGetLegacyQValue("GasInjectionFlowlineCathodicProtection");
                                break;
                            case FlowlineFluidType.ChemicalInjection:
                                outValue = TryGetLegacyQValue("ChemicalInjectionFlowlineCathodicProtection");
                                break;
                            default:
                                throw new ArgumentOutOfRangeException(flowlinefluidType.ToString(), "Unhandled fluid type in Subsea.UseLegacyFlowlineQValueSetting()");
                        }
                    }
                    break;
                // CoatingYN maps to keys ending in FlowlineCoating, or to Coating for the shared
                // key. The YN suffix does not appear in the stored names.
                case "CoatingYN":
                    if (_loadingPre9_4Case)
                    {
                        outValue = TryGetLegacyQValue("Coating");
                    }
                    else
                    {
                        switch (flowlinefluidType)
                        {
                            case FlowlineFluidType.Production:
                                outValue = TryGetLegacyQValue("ProductionFlowlineCoating");
                                break;
                            case FlowlineFluidType.WaterInjection:
                                outValue = TryGetLegacyQValue("WaterInjectionFlowlineCoating");
                                break;
                            case FlowlineFluidType.GasInjection:
                                outValue = TryGetLegacyQValue("GasInjectionFlowlineCoating");
                                break;
                            case FlowlineFluidType.TestService:
                                outValue = TryGetLegacyQValue("TestServiceFlowlineCoating");
                                break;
                            case FlowlineFluidType.GasLift:
                                outValue = TryGetLegacyQValue("GasInjectionFlowlineCoating");
                                break;
                            case FlowlineFluidType.ChemicalInjection:
                                outValue = TryGetLegacyQValue("ChemicalInjectionFlowlineCoating");
                                break;
                            default:
                                throw new ArgumentOutOfRangeException(flowlinefluidType.ToString(), "Unhandled fluid type in Subsea.UseLegacyFlowlineQValueSetting()");
                        }
                    }
                    break;
                // WeightCoatYN maps to keys ending in FlowlineWeightCoating, while the shared key
                // is WeightCoat.
                case "WeightCoatYN":
                    if (_loadingPre9_4Case)
                    {
                        outValue = TryGetLegacyQValue("WeightCoat");
                    }
                    else
                    {
                        switch (flowlinefluidType)
                        {
                            case FlowlineFluidType.Production:
                                outValue = TryGetLegacyQValue("ProductionFlowlineWeightCoating");
                                break;
                            case FlowlineFluidType.WaterInjection:
                                outValue = TryGetLegacyQValue("WaterInjectionFlowlineWeightCoating");
                                break;
                            case FlowlineFluidType.GasInjection:
                                outValue = TryGetLegacyQValue("GasInjectionFlowlineWeightCoating");
                                break;
                            case FlowlineFluidType.TestService:
                                outValue = TryGetLegacyQValue("TestServiceFlowlineWeightCoating");
                                break;
                            case FlowlineFluidType.GasLift:
                                outValue = TryGetLegacyQValue("GasInjectionFlowlineWeightCoating");
                                break;
                            case FlowlineFluidType.ChemicalInjection:
                                outValue = TryGetLegacyQValue("ChemicalInjectionFlowlineWeightCoating");
                                break;
                            default:
                                throw new ArgumentOutOfRangeException(flowlinefluidType.ToString(), "Unhandled fluid type in Subsea.UseLegacyFlowlineQValueSetting()");
                        }
                    }
                    break;
                default:
                    throw new ArgumentOutOfRangeException(qValueToSetName, "Unhandled QValue name in Subsea.UseLegacyFlowlineQValueSetting()");
            }

            // A missing key leaves outValue null, and that null is the only signal that tells the
            // two outcomes apart.
            if (outValue != null)
            {
                value = outValue.ToBoolean();
                return true;
            }
            value = false;
            return false;
        }

        /// <summary>
        /// Single dictionary lookup used by every branch of UseLegacyFlowlineQValueSetting.
        /// </summary>
        private QValue TryGetLegacyQValue(string legacyQValueName)
        {
            _legacyFlowlineUserSettings.TryGetValue(legacyQValueName, out QValue outValue);
            // return null or QValue *without* removing it
            return outValue;
        }

        #endregion

        #region Costing

        /// <summary>
        /// Resolves a cost proxy name to a concrete cost value. DredgingAndRockDumping is served
        /// from the root cost value named DredgeVessel, and parentCostValue is not consulted on
        /// that path. Every other proxy name is handed to the base implementation unchanged.
        /// </summary>
        protected override QCostValue ReturnQCostValueByProxyName(QCostValue parentCostValue, string proxyName)
        {
            if (proxyName == "DredgingAndRockDumping")
                return _qcvalRoot.ReturnQCostValue("DredgeVessel");
            return base.ReturnQCostValueByProxyName(parentCostValue, proxyName);
        }

        #endregion
        #region IRecalculable

        /// <summary>
        /// Entry point for dependent recalculation after one QValue changes. The returned list
        /// starts with the changed value itself. The handler picked by name then appends whatever
        /// it recalculated, and the list is returned to the caller as the set of values to refresh.
        /// A name with no case throws ArgumentOutOfRangeException.
        /// </summary>
        QValueList IRecalculable.Recalculate(QValue ValueToRecalculate)
        {
            // Seeding the list with ValueToRecalculate means even the tail-only names, such as
            // DesignPressure, return a one-element list rather than an empty one.
            var qValuesToSet = new QValueList(ValueToRecalculate);

            // Every handled case ends with goto case InterventionTools. That shared tail runs for
            // all recognised names, whatever handler preceded it. The default case sits above the
            // tail, but switch-section order does not affect matching in C#.
            switch (ValueToRecalculate.Name)
            {
                // Example: ProductionWells runs ProductionWellsHasChanged, which in turn
                // recalculates production flow, spare slot type and gas lift flow per well. It
                // then falls into the tail, which sets the pressure-profile flag and resyncs
                // HIPPS.
                case "ProductionWells":
                    qValuesToSet.Append(ProductionWellsHasChanged());
                    goto case "InterventionTools";
                case "ProductionHCLiquidFlow":
                case "ProductionWaterFlow":
                case "ProductionGasFlow":
                    qValuesToSet.Append(ProductionFlowHasChanged());
                    goto case "InterventionTools";
                case "WaterInjectionWells":
                    qValuesToSet.Append(WaterInjectionWellsHasChanged());
                    goto case "InterventionTools";
                case "WaterInjectionFlow":
                    qValuesToSet.Append(WaterInjectionFlowHasChanged());
                    goto case "InterventionTools";
                case "GasInjectionWells":
                    qValuesToSet.Append(GasInjectionWellsHasChanged());
                    goto case "InterventionTools";
                case "GasInjectionFlow":
                    qValuesToSet.Append(GasInjectionFlowHasChanged());
                    goto case "InterventionTools";
                case "SpareSlots":
                    qValuesToSet.Append(SpareSlotsMayHaveChanged());
                    goto case "InterventionTools";
                case "SpareSlotsType":
                    qValuesToSet.Append(SpareSlotsTypeHasChanged());
                    goto case "InterventionTools";
                case "ProtectedConfiguration":
                    qValuesToSet.Append(ProtectedConfigurationChanged());
                    goto case "InterventionTools";
                case "TestService":
                    qValuesToSet.Append(TestServiceOrPiggingMayHaveChanged());
                    goto case "InterventionTools";
                // Gas lift service changes the gas lift figures and also the default riser top
                // pressures, so both handlers run. Their results are appended in that order.
                case "GasLiftService":
                    qValuesToSet.Append(CalculateGasLift());
                    qValuesToSet.Append(RiserTopPressuresMayHaveChanged());
                    goto case "InterventionTools";
                case "GasLiftRatio":
                    qValuesToSet.Append(CalculateGasLiftRatio());
                    goto case "InterventionTools";
                case "WellGasLiftFlowratePerWell":
                    qValuesToSet.Append(CalculateWellGasLiftFlowRatePerWell());
                    goto case "InterventionTools";
                case "ItemType":
                    qValuesToSet.Append(DevelopmentTypeMayHaveChanged());
                    goto case "InterventionTools";
                case "MaximumWellsPerItem":
                    qValuesToSet.Append(MaximumWellsPerItemMayHaveChanged());
                    goto case "InterventionTools";
                case "InfieldFlowlineLength":
                    qValuesToSet.Append(InfieldFlowlineLengthMayHaveChanged());
                    goto case "InterventionTools";
                case "IsTieBackConfiguration":
                    qValuesToSet.Append(IsTiebackConfigurationChanged());
                    goto case "InterventionTools";
                case "TieBackLength":
                    qValuesToSet.Append(TieBackLengthChanged());
                    goto case "InterventionTools";
                // Water depth affects the riser top pressures as well as its own cascade of
                // trawler protection, diverless connection and shut-in pressure.
                case "WaterDepth":
                    qValuesToSet.Append(WaterDepthMayHaveChanged());
                    qValuesToSet.Append(RiserTopPressuresMayHaveChanged());
                    goto case "InterventionTools";
                // MultiphaseMetering and Pigging share the test service handler with TestService.
                case "MultiphaseMetering":
                case "Pigging":
                    qValuesToSet.Append(TestServiceOrPiggingMayHaveChanged());
                    goto case "InterventionTools";
                case "Diverless":
                    qValuesToSet.Append(DiverlessConnectionMayHaveChanged());
                    goto case "InterventionTools";
                case "WellheadShutInPressure":
                    qValuesToSet.Append(WellheadShutInPressureChanged());
                    goto case "InterventionTools";
                case "WellheadTemperature":
                    qValuesToSet.Append(WellheadTemperatureChanged());
                    goto case "InterventionTools";
                // Any of the five riser top pressures triggers the same full default recalculation
                // of all five, not just the one that changed.
                case "ProductionTopOfRiserPressure":
                case "WaterInjectionTopOfRiserPressure":
                case "GasInjectionTopOfRiserPressure":
                case "TestServiceTopOfRiserPressure":
                case "GasLiftTopOfRiserPressure":
                    qValuesToSet.Append(RiserTopPressuresMayHaveChanged());
                    goto case "InterventionTools";
                case "ProdTsTieInPointDesignPressure":
                    qValuesToSet.Append(CalculateProdTestDesignPressureAtTieInPoint());
                    goto case "InterventionTools";
                case "ProductionTieInPointTemperature":
                    qValuesToSet.Append(TieInPointTemperatureMayHaveChanged());
                    goto case "InterventionTools";
                case "ElectricalHeatingPowerContinuous":
                    qValuesToSet.Append(CalculateElectricalHeatingContinuousPower());
                    goto case "InterventionTools";
                case "ElectricalHeatingPowerIntermittent":
                    qValuesToSet.Append(CalculateElectricalHeatingIntermittentPower());
                    goto case "InterventionTools";
                case "ElectricalHeatingVoltageDeh":
                    qValuesToSet.Append(CalculateElectricalHeatingVoltageDeh());
                    goto case "InterventionTools";
                case "MultiphasePumpingPower":
                    qValuesToSet.Append(CalculateMultiphasePumpingPower());
                    goto case "InterventionTools";
                case "MultiphasePumpingVoltage":
                    qValuesToSet.Append(CalculateMultiphasePumpingVoltage());
                    goto case "InterventionTools";
                case "AllLinesBuried":
                    qValuesToSet.Append(BuriedLinesMayHaveChanged());
                    goto case "InterventionTools";
                case "LayVessel":
                    qValuesToSet.Append(LayVesselMayHaveChanged());
                    goto case "InterventionTools";
                // Material or PLET selection for any flowline fluid reruns the shared flowline
                // defaults for all fluids.
                case "GeneralFlowlineType":
                case "ProductionFlowlineMaterial":
                case "GasInjectionFlowlineMaterial":
                case "GasLiftFlowlinePletSelection":
                case "TestServiceFlowlinePletSelection":
                case "WaterInjectionFlowlineMaterial":
                case "ProductionFlowlinePletSelection":
                case "TestServiceFlowlineMaterial":
                case "GasLiftFlowlineMaterial":
                case "ChemicalInjectionFlowlineMaterial":
                case "GasInjectionFlowlinePletSelection":
                case "WaterInjectionFlowlinePletSelection":
                case "ChemicalInjectionFlowlinePletSelection":
                    qValuesToSet.Append(FlowlineDefaultsMayHaveChanged());
                    goto case "InterventionTools";
                // Each general insulation type case first raises its own per-fluid Is...Changing
                // flag and then runs the shared insulation handler. Nothing in this method resets
                // these flags.
                case "ProductionFlowlineInsulationGeneralType":
                    IsProductionLineInsulationGeneralTypeChanging = true;
                    qValuesToSet.Append(InsulationMayHaveChanged());
                    goto case "InterventionTools";
                case "WaterInjectionFlowlineInsulationGeneralType":
                    IsWaterInjectionLineInsulationGeneralTypeChanging = true;
                    qValuesToSet.Append(InsulationMayHaveChanged());
                    goto case "InterventionTools";
                case "GasInjectionFlowlineInsulationGeneralType":
                    IsGasInjectionLineInsulationGeneralTypeChanging = true;
                    qValuesToSet.Append(InsulationMayHaveChanged());
                    goto case "InterventionTools";
                case "GasLiftFlowlineInsulationGeneralType":
                    IsGasLiftLineInsulationGeneralTypeChanging = true;
                    qValuesToSet.Append(InsulationMayHaveChanged());
                    goto case "InterventionTools";
                case "TestServiceFlowlineInsulationGeneralType":
                    IsTestServiceLineInsulationGeneralTypeChanging = true;
                    qValuesToSet.Append(InsulationMayHaveChanged());
                    goto case "InterventionTools";
                case "ChemicalInjectionFlowlineInsulationGeneralType":
                    IsChemicalInjectionLineInsulationGeneralTypeChanging = true;
                    qValuesToSet.Append(InsulationMayHaveChanged());
                    goto case "InterventionTools";
                // Specific insulation type and heat transfer coefficient changes run the
                // insulation handler without raising any per-fluid flag.
                case "TestServiceFlowlineInsulationSpecificType":
                case "ProductionFlowlineInsulationSpecificType":
                case "WaterInjectionFlowlineInsulationSpecificType":
                case "GasInjectionFlowlineInsulationSpecificType":
                case "GasLiftFlowlineInsulationSpecificType":
                case "ChemicalInjectionFlowlineInsulationSpecificType":
                case "ProductionFlowlineInsulationHeatTransferCoefficient":
                case "WaterInjectionFlowlineInsulationHeatTransferCoefficient":
                case "GasInjectionFlowlineInsulationHeatTransferCoefficient":
                case "GasLiftFlowlineInsulationHeatTransferCoefficient":
                case "TestServiceFlowlineInsulationHeatTransferCoefficient":
                case "ChemicalInjectionFlowlineInsulationHeatTransferCoefficient":
                    qValuesToSet.Append(InsulationMayHaveChanged());
                    goto case "InterventionTools";
                case "ElectricalHeatingSelected":
                    qValuesToSet.Append(CalculateElectricalHeatingSelected());
                    goto case "InterventionTools";
                case "UmbilicalLayVessel":
                    qValuesToSet.Append(CalculateUmbilicalLayVessel());
                    goto case "InterventionTools";
                case "ControlSystem":
                    qValuesToSet.Append(ControlSystemMayHaveChanged());
                    goto case "InterventionTools";
                case "MaterialControlTube":
                    qValuesToSet.Append(CalculateControlTubeMaterial());
                    goto case "InterventionTools";
                case "MaterialChemicalTube":
                    qValuesToSet.Append(CalculateChemicalTubeMaterial());
                    goto case "InterventionTools";
                case "InhibitorChemicals":
                    qValuesToSet.Append(InhibitorChemicalsMayHaveChanged());
                    goto case "InterventionTools";
                case "ElectricalSignalCablesSelected":
                    qValuesToSet.Append(CalculateElectricalSignalCables());
                    goto case "InterventionTools";
                case "OpticalSignalCablesSelected":
                    qValuesToSet.Append(CalculateOpticalSignalCablesSelected());
                    goto case "InterventionTools";
                case "StandardPowerCablesSelected":
                    qValuesToSet.Append(CalculateStandardPowerCablesSelection());
                    goto case "InterventionTools";
                case "PowerCable":
                    qValuesToSet.Append(CalculateHighLoadPowerCablesSelection());
                    goto case "InterventionTools";
                case "HippsMinimumFlowlineLength":
                case "Hipps":
                    qValuesToSet.Append(HippsMayHaveChanged());
                    goto case "InterventionTools";
                // Names not listed anywhere in this switch are rejected instead of silently
                // returning only the input value.
                default:
                    throw new ArgumentOutOfRangeException(ValueToRecalculate.Name, "Unhandled QValue name in Subsea.IRecalculable.Recalculate()");
                // Shared tail. These seven names reach it directly and do no recalculation of
                // their own. Every other case jumps here after its handler has run.
                case "InterventionTools":
                case "RetrievableModules":
                case "DesignPressure":
                case "ChemicalInjectionService":
                case "SoilCondition":
                case "Acidgas":
                case "Trawlprot":
                    // Any recognised change marks the pressure profile for reiteration.
                    _isPressureProfileReiterationRequired = true;
                    // The HIPPS flag is resynced last, after handlers such as HippsMayHaveChanged
                    // have recalculated the HIPPS inputs.
                    SetHippsFlagToCurrentSelection();
                    return qValuesToSet;
            }
        }

        /// <summary>
        /// Handles a change to the production well count and returns the production wells, the
        /// three production flows, the spare slot type values and the gas lift flow per well.
        /// Unlike the water and gas injection counterparts, it also reruns the gas lift per-well
        /// flow.
        /// </summary>
        private QValueList ProductionWellsHasChanged()
        {
            // When the configuration is protected, the well count is left as it is and no new
            // configuration is requested. Only the downstream recalculations run.
            if (!((IComponentSubsea)this).IsConfigurationProtected)
            {
                _isNewConfigurationRequired = true;
                QValue _Wells = _qPropTE["ProductionWells"];
                // Only an unlocked value that fails validation is reset to 0. A valid or
                // user-locked count is kept.
                if ((!_Wells.IsLocked) && (!_Wells.IsValid)) _Wells.Parse(0); //FAE21: We initialize only if the QValue is invalid
            }
            // SpareSlots is revalidated here because its validity is checked again after the well
            // count changes.
            _qPropTE["SpareSlots"].Validate();
            // The list returned by the flow handler becomes the accumulator, and the later results
            // are appended onto it.
            var valuesChanged = ProductionFlowHasChanged();
            valuesChanged.Append(SpareSlotsTypeHasChanged());
            valuesChanged.Append(CalculateWellGasLiftFlowRatePerWell());
            return valuesChanged;
        }

        /// <summary>
        /// Reruns CalculateProductionFlowrate and returns the well count together with the liquid,
        /// water and gas flows. All four are returned whether or not their values moved.
        /// </summary>
        private QValueList ProductionFlowHasChanged()
        {
            CalculateProductionFlowrate();
            var Wells = _qPropTE["ProductionWells"];
            var Hc = _qPropTE["ProductionHCLiquidFlow"];
            var Wat = _qPropTE["ProductionWaterFlow"];
            var gas = _qPropTE["ProductionGasFlow"];
            return new QValueList(new[] { Wells, Hc, Wat, gas });
        }

        /// <summary>
        /// Water injection counterpart of ProductionWellsHasChanged, with the same protection
        /// check, reset-to-0 rule and SpareSlots revalidation. It has no gas lift step.
        /// </summary>
        private QValueList WaterInjectionWellsHasChanged()
        {
            if (!((IComponentSubsea)this).IsConfigurationProtected)
            {
                _isNewConfigurationRequired = true;
                QValue _Wells = _qPropTE["WaterInjectionWells"];
                if ((!_Wells.IsLocked) && (!_Wells.IsValid)) _Wells.Parse(0); //FAE21: We initialize only if the QValue is invalid
            }
            _qPropTE["SpareSlots"].Validate();
            var valuesChanged = WaterInjectionFlowHasChanged();
            valuesChanged.Append(SpareSlotsTypeHasChanged());
            return valuesChanged;
        }

        /// <summary>
        /// Reruns CalculateWaterInjectionFlowrate and returns the water injection well count and
        /// flow.
        /// </summary>
        private QValueList WaterInjectionFlowHasChanged()
        {
            CalculateWaterInjectionFlowrate();
            var Wells = _qPropTE["WaterInjectionWells"];
            var water = _qPropTE["WaterInjectionFlow"];
            return new QValueList(new[] { Wells, water });
        }

        /// <summary>
        /// Gas injection counterpart of ProductionWellsHasChanged, with the same protection check,
        /// reset-to-0 rule and SpareSlots revalidation.
        /// </summary>
        private QValueList GasInjectionWellsHasChanged()
        {
            if (!((IComponentSubsea)this).IsConfigurationProtected)
            {
                _isNewConfigurationRequired = true;
                QValue _Wells = _qPropTE["GasInjectionWells"];
                if ((!_Wells.IsLocked) && (!_Wells.IsValid)) _Wells.Parse(0); //FAE21: We initialize only if the QValue is invalid
            }
            _qPropTE["SpareSlots"].Validate();
            var valuesChanged = GasInjectionFlowHasChanged();
            valuesChanged.Append(SpareSlotsTypeHasChanged());
            return valuesChanged;
        }

        /// <summary>
        /// Reruns CalculateGasInjectionFlowrate and returns the gas injection well count and flow.
        /// </summary>
        private QValueList GasInjectionFlowHasChanged()
        {
            CalculateGasInjectionFlowrate();
            var Wells = _qPropTE["GasInjectionWells"];
            var gas = _qPropTE["GasInjectionFlow"];
            return new QValueList(new[] { Wells, gas });
        }

        /// <summary>
        /// Recalculates spare slots and then their type, and returns both values.
        /// </summary>
        private QValueList SpareSlotsMayHaveChanged()
        {
            // A spare slot change requests a new configuration only when the configuration is not
            // protected.
            if (!((IComponentSubsea)this).IsConfigurationProtected) _isNewConfigurationRequired = true;
            // CalculateSpareSlots runs before CalculateSpareSlotsType, so the type is derived from
            // the freshly calculated slot count.
            CalculateSpareSlots();
            CalculateSpareSlotsType();
            var spareSlots = _qPropTE["SpareSlots"];
            var spareSlotsType = _qPropTE["SpareSlotsType"];
            return new QValueList(new[] { spareSlots, spareSlotsType });
        }

        /// <summary>
        /// Delegates directly; the values returned are whatever CalculateSpareSlotsType reports.
        /// </summary>
        private QValueList SpareSlotsTypeHasChanged()
        {
            return CalculateSpareSlotsType();
        }

        /// <summary>
        /// Handles the protected configuration switch by reading its current state. When protected,
        /// it recalculates only the development type and the well lock status, and returns the
        /// seven key values as plain one-element lists. When unprotected, it unlocks the
        /// configuration inputs and reruns the full cascade for wells, spare slots, development
        /// type, wells per item and tieback.
        /// </summary>
        private QValueList ProtectedConfigurationChanged()
        {
            var priorConfigState = ((IComponentSubsea)this).IsConfigurationProtected;

            var prodWells = _qPropTE["ProductionWells"];
            var waterWells = _qPropTE["WaterInjectionWells"];
            var gasWells = _qPropTE["GasInjectionWells"];
            var spareSlots = _qPropTE["SpareSlots"];
            var devType = _qPropTE["ItemType"];
            var wellsPerItem = _qPropTE["MaximumWellsPerItem"];
            var subsTermTypeSpecific = _qPropTE["SubseaTerminationTypeSpecific"];
            var isTieback = _qPropTE["IsTieBackConfiguration"];

            QValueList prodWellsL;
            QValueList waterWellsL;
            QValueList gasWellsL;
            QValueList spareSlotsL;
            QValueList devTypeL;
            QValueList wellsPerItemL;
            QValueList isTiebackL;

            // Protected branch: no new configuration is requested and none of the dependent
            // handlers run.
            if (priorConfigState)
            {
                // The development type is recalculated before the well lock status is updated for
                // the protected state.
                CalculateDevelopmentType();
                UpdateWellLockStatusForProtectedConfiguration();
                prodWellsL = new QValueList(new[] { prodWells });
                waterWellsL = new QValueList(new[] { waterWells });
                gasWellsL = new QValueList(new[] { gasWells });
                spareSlotsL = new QValueList(new[] { spareSlots });
                devTypeL = new QValueList(new[] { devType });
                wellsPerItemL = new QValueList(new[] { wellsPerItem });
                isTiebackL = new QValueList(new[] { isTieback });
            }
            else
            {
                // Unprotected branch: a new configuration is requested up front. The handlers
                // below also set this flag themselves when unprotected.
                _isNewConfigurationRequired = true;
                // These four values are unlocked before anything is recalculated. The later
                // calculations can then replace values that were held fixed while the
                // configuration was protected.
                devType.IsLocked = false;
                wellsPerItem.IsLocked = false;
                subsTermTypeSpecific.IsLocked = false;
                isTieback.IsLocked = false;
                // The base class recalculation runs before the subsea handlers, so they work from
                // freshly calculated base values.
                base.CalculateMeOnly();
                // The handlers run in a fixed order: wells for each fluid, then spare slots,
                // development type, wells per item and tieback.
                prodWellsL = ProductionWellsHasChanged();
                waterWellsL = WaterInjectionWellsHasChanged();
                gasWellsL = GasInjectionWellsHasChanged();
                spareSlotsL = SpareSlotsMayHaveChanged();
                devTypeL = DevelopmentTypeMayHaveChanged();
                wellsPerItemL = MaximumWellsPerItemMayHaveChanged();
                isTiebackL = IsTiebackConfigurationChanged();
            }
            // The seven lists are merged in the same fixed order in both branches.
            var valuesChanged = new QValueList();
            valuesChanged.Append(prodWellsL);
            valuesChanged.Append(waterWellsL);
            valuesChanged.Append(gasWellsL);
            valuesChanged.Append(spareSlotsL);
            valuesChanged.Append(devTypeL);
            valuesChanged.Append(wellsPerItemL);
            valuesChanged.Append(isTiebackL);
            return valuesChanged;
        }

        /// <summary>
        /// Recalculates test service and returns the TestService and Pigging values. It also marks
        /// the pressure profile for reiteration on its own, so the flag is set even if this handler
        /// is called outside Recalculate.
        /// </summary>
        private QValueList TestServiceOrPiggingMayHaveChanged()
        {
            var testServiceController = _qPropTE["TestService"];
            var multiPhaseTestMetering = _qPropTE["Pigging"];
            CalculateTestService();
            _isPressureProfileReiterationRequired = true;
            return new QValueList(new[] { testServiceController, multiPhaseTestMetering });
        }

        /// <summary>
        /// Handles a development type change. The configuration is flagged as new unless protected.
        /// Development type, maximum wells per item, multiphase metering and test service are then
        /// recalculated in that order. SpareSlots, MaximumWellsPerItem, ItemType and TestService
        /// are returned.
        /// </summary>
        private QValueList DevelopmentTypeMayHaveChanged()
        {
            if (!((IComponentSubsea)this).IsConfigurationProtected) _isNewConfigurationRequired = true;
            var spareSlots = _qPropTE["SpareSlots"];
            var maxWellsPerItem = _qPropTE["MaximumWellsPerItem"];
            var deptType = _qPropTE["ItemType"];
            var testService = _qPropTE["TestService"];

            // Choosing a (commingling) manifold forces SpareSlots to 0 and unlocks it, then unlocks
            // MaximumWellsPerItem. This comes before the calculations so they can re-derive both
            // values instead of keeping a locked user value.
            if (_qPropTE["ItemType"].ToInt() == (int)SubseaConfigItemType.ComminglingManifold)
            {
                //FAE21-P3 Task when Manifold , defaulting to 0 automatically as per 13994
                spareSlots.IsLocked = false;
                spareSlots.Parse(0);
                maxWellsPerItem.IsLocked = false;
            }

            // The four calculations run in this order so each one sees the results of the ones
            // before it.
            CalculateDevelopmentType();
            CalculateMaximumWellsPerItem();
            CalculateMultiphaseMetering();
            CalculateTestService();
            return new QValueList(new[] { spareSlots, maxWellsPerItem, deptType, testService });
        }

        /// <summary>
        /// Recalculates maximum wells per item and returns that single value.
        /// </summary>
        private QValueList MaximumWellsPerItemMayHaveChanged()
        {
            if (!((IComponentSubsea)this).IsConfigurationProtected) _isNewConfigurationRequired = true;
            CalculateMaximumWellsPerItem();
            // SpareSlots is revalidated after the new maximum is calculated, not before, so its
            // validity is judged against the updated value. SpareSlots itself is not in the
            // returned list.
            _qPropTE["SpareSlots"].Validate();
            var wellsPerItem = _qPropTE["MaximumWellsPerItem"];
            return new QValueList(new[] { wellsPerItem });
        }

        /// <summary>
        /// Recalculates the infield flowline length and returns it with the multiphase pumping
        /// voltage values. The voltage is recalculated after the length changes.
        /// </summary>
        private QValueList InfieldFlowlineLengthMayHaveChanged()
        {
            var infieldFlowlineLength = _qPropTE["InfieldFlowlineLength"];
            CalculateInfieldFlowlineLength();
            var valuesChanged = new QValueList(infieldFlowlineLength);
            valuesChanged.Append(CalculateMultiphasePumpingVoltage());
            return valuesChanged;
        }

        /// <summary>
        /// Recalculates whether this is a tieback configuration and then cascades into the tieback
        /// length handler. The result is the tieback flag followed by the length and voltage
        /// values.
        /// </summary>
        private QValueList IsTiebackConfigurationChanged()
        {
            // CalculateIsTiebackConfiguration runs before the protection check, so the flag is
            // recalculated even when the configuration is protected.
            CalculateIsTiebackConfiguration();
            if (!((IComponentSubsea)this).IsConfigurationProtected) _isNewConfigurationRequired = true;
            var isTieback = _qPropTE["IsTieBackConfiguration"];
            var valuesChanged = new QValueList(new[] { isTieback });
            valuesChanged.Append(TieBackLengthChanged());
            return valuesChanged;
        }

        /// <summary>
        /// Recalculates the tieback length and then the multiphase pumping voltage, and returns
        /// both.
        /// </summary>
        private QValueList TieBackLengthChanged()
        {
            var isTieback = _qPropTE["IsTieBackConfiguration"];
            var tiebackLength = _qPropTE["TieBackLength"];
            // When the configuration is not a tieback, the length is unlocked so
            // CalculateTieBackLength can replace a value the user had locked. When it is a
            // tieback, a locked length is kept.
            if (!isTieback.ToBoolean()) tiebackLength.IsLocked = false;
            CalculateTieBackLength();
            var valuesChanged = new QValueList(tiebackLength);
            valuesChanged.Append(CalculateMultiphasePumpingVoltage());
            return valuesChanged;
        }

        /// <summary>
        /// Recalculates water depth and trawler protection, then cascades into the diverless
        /// connection and shut-in pressure handlers. Their results are appended after WaterDepth
        /// and Trawlprot.
        /// </summary>
        private QValueList WaterDepthMayHaveChanged()
        {
            var waterDepth = _qPropTE["WaterDepth"];
            var trawler = _qPropTE["Trawlprot"];
            CalculateWaterDepth();
            CalculateTrawlerProtection();
            // The pressure profile is flagged here only when the depth is user-locked. Called
            // through Recalculate, the shared tail sets the flag in every case anyway.
            if (waterDepth.IsLocked) _isPressureProfileReiterationRequired = true;
            var valuesChanged = new QValueList(new[] { waterDepth, trawler });
            // The diverless cascade runs before the shut-in pressure cascade, so its values come
            // first in the returned list.
            valuesChanged.Append(DiverlessConnectionMayHaveChanged());
            valuesChanged.Append(WellheadShutInPressureChanged());
            return valuesChanged;
        }

        /// <summary>
        /// Recalculates the intervention chain and returns the diverless, retrievable modules and
        /// intervention tools values.
        /// </summary>
        private QValueList DiverlessConnectionMayHaveChanged()
        {
            var diverless = _qPropTE["Diverless"];
            var retrievableModules = _qPropTE["RetrievableModules"];
            var interventionTools = _qPropTE["InterventionTools"];
            // Order matters: diverless connection first, then retrievable modules, then
            // intervention tools. Each step can then use the one before it.
            CalculateDiverlessConnection();
            CalculateRetrievableModules();
            CalculateInterventionTools();
            return new QValueList(new[] { diverless, retrievableModules, interventionTools });
        }

        /// <summary>
        /// Recalculates the shut-in pressure first and the design pressure second, and returns
        /// both.
        /// </summary>
        private QValueList WellheadShutInPressureChanged()
        {
            CalculateWellheadShutInPressure();
            CalculateDesignPressure();
            return new QValueList(new[] { _qPropTE["WellheadShutInPressure"], _qPropTE["DesignPressure"] });
        }

        /// <summary>
        /// Delegates directly; the values returned are whatever CalculateWellheadTemperature
        /// reports.
        /// </summary>
        private QValueList WellheadTemperatureChanged()
        {
            return CalculateWellheadTemperature();
        }

        /// <summary>
        /// Recalculates whether HIPPS is selected and its minimum flowline length, then calls
        /// ResetHipps. Hipps and HippsMinimumFlowlineLength are returned. Through Recalculate,
        /// SetHippsFlagToCurrentSelection runs afterwards in the shared tail.
        /// </summary>
        private QValueList HippsMayHaveChanged()
        {
            CalculateIsHippsSelected();
            CalculateHippsMinimumFlowlineLength();
            ResetHipps();
            return new QValueList(new[] { _qPropTE["Hipps"], _qPropTE["HippsMinimumFlowlineLength"] });
        }

        /// <summary>
        /// Recalculates the default top-of-riser pressures for all five fluids and marks the
        /// pressure profile for reiteration. The five pressures are returned, followed by the
        /// production/test design pressure at the tie-in point.
        /// </summary>
        private QValueList RiserTopPressuresMayHaveChanged()
        {
            // Defaults are recalculated before the five values are collected, so the returned list
            // reflects the new defaults.
            CalculateDefaultTopOfRiserPressures();
            var qvValueProductionTopOfRiserPressure = _qPropTE["ProductionTopOfRiserPressure"];
            var qvValueWaterInjectionTopOfRiserPressure = _qPropTE["WaterInjectionTopOfRiserPressure"];
            var qvValueGasInjectionTopOfRiserPressure = _qPropTE["GasInjectionTopOfRiserPressure"];
            var qvValueTestServiceTopOfRiserPressure = _qPropTE["TestServiceTopOfRiserPressure"];
            var qvValueGasLiftTopOfRiserPressure = _qPropTE["GasLiftTopOfRiserPressure"];
            _isPressureProfileReiterationRequired = true;
            var valuesChanged = new QValueList(new[]
            {
                qvValueProductionTopOfRiserPressure, qvValueWaterInjectionTopOfRiserPressure, qvValueGasInjectionTopOfRiserPressure,
                qvValueTestServiceTopOfRiserPressure, qvValueGasLiftTopOfRiserPressure
            });
            // The tie-in design pressure is recalculated after the riser top pressures it follows
            // from.
            valuesChanged.Append(CalculateProdTestDesignPressureAtTieInPoint());
            return valuesChanged;
        }

        /// <summary>
        /// Returns the production tie-in point temperature. It reruns the riser pressure drop only
        /// when that temperature is not locked.
        /// </summary>
        private QValueList TieInPointTemperatureMayHaveChanged()
        {
            // A user-locked temperature leaves the riser pressure drop untouched.
            if (!_qPropTE["ProductionTieInPointTemperature"].IsLocked) CalculateRiserPressureDrop();
            return new QValueList(_qPropTE["ProductionTieInPointTemperature"]);
        }

        /// <summary>
        /// Recalculates buried lines and then link dimensions, and returns AllLinesBuried followed
        /// by the lay vessel values.
        /// </summary>
        private QValueList BuriedLinesMayHaveChanged()
        {
            // Link dimensions are recalculated after the buried lines setting so they reflect it.
            // The lay vessel recalculation runs last.
            CalculateBuriedLines();
            CalculateLinkDimensions();
            var buriedLinesQValue = _qPropTE["AllLinesBuried"];
            var valuesChanged = new QValueList(new[] { buriedLinesQValue });
            valuesChanged.Append(LayVesselMayHaveChanged());
            return valuesChanged;
        }

        /// <summary>
        /// Any insulation change reruns the lay vessel selection and then the flowline defaults.
        /// The lay vessel values come first in the returned list.
        /// </summary>
        private QValueList InsulationMayHaveChanged()
        {
            var valuesChanged = LayVesselMayHaveChanged();
            valuesChanged.Append(FlowlineDefaultsMayHaveChanged());
            return valuesChanged;
        }

        /// <summary>
        /// Delegates directly; the values returned are whatever CalculateLayVessel reports.
        /// </summary>
        private QValueList LayVesselMayHaveChanged()
        {
            return CalculateLayVessel();
        }
        
        #endregion
    }
}
