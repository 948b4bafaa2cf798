/*
 * Works out, for each of the six flowline fluid types, the flowline material, insulation and
 * electrical-heating settings held in the shared _qPropTE property bag, plus the liquid and gas
 * flow each subsea link carries. Materials follow the general flowline type and the acid-gas flag.
 * Insulation then reads those materials, so it sees whatever material values were last written. On
 * the way, properties kept from older saved files are mapped onto the per-fluid properties and
 * removed, so each mapping runs once. Per-fluid "insulation general type changing" flags are read
 * and cleared as they are used. After the insulation defaults are set, each general type is
 * validated against its material and the production insulation drives electrical heating.
 */
using System;
using System.ComponentModel;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.QuestorShared.PipelinesAndFlowlines.ElectricalHeating;

namespace RalnoTo.Questor.Domain.Component
{
    public partial class Subsea : QFieldDevComponent, IQTechnicalEngine, IQCostEngine,
        IContainerComponent, IComponentGasLift, IComponentSubsea, RalnoTo.Questor.Domain.Component.Metrics.IComponentMetricsSectionProvider,
        IScheduleComponent, RalnoTo.Questor.Domain.Component.Licensing.ILicensedComponent,
        RalnoTo.Questor.Core.IVersionCompatibilityMissingQValue,
        IQDecommDefaultCostEngine,
        RalnoTo.Questor.Core.IRecalculable,
        ISubComponentCostSheetHost

    {

        #region Flowline Material by Flow Type

        /// <summary>
        /// Loads the six per-fluid material values, applies either legacy mapping, then writes a
        /// default material for every fluid from the general flowline type and, for steel, the
        /// acid-gas input. The defaults are written after the legacy mapping, so they work on the
        /// migrated values and lock flags.
        /// </summary>
        private void FlowlineMaterialByFlowType()
        {
            QValue flowlineMaterial_Production = _qPropTE[PropertyName.FlowlineMaterial.Production];
            QValue flowlineMaterial_WaterInjection = _qPropTE[PropertyName.FlowlineMaterial.WaterInjection];
            QValue flowlineMaterial_GasInjection = _qPropTE[PropertyName.FlowlineMaterial.GasInjection];
            QValue flowlineMaterial_GasLift = _qPropTE[PropertyName.FlowlineMaterial.GasLift];
            QValue flowlineMaterial_TestService = _qPropTE[PropertyName.FlowlineMaterial.TestService];
            QValue flowlineMaterial_ChemicalInjection = _qPropTE[PropertyName.FlowlineMaterial.ChemicalInjection];
            
            // The legacy flowline type is a single value. It is turned into GeneralFlowlineType
            // and then deleted, so a later recalculation does not map it again.
            if ((_qPropTE.ItemExists(PropertyName.MissingQValues.Pre10_3_FlowlineType)))
            {
                // Any FlowlineType other than flexible maps to Rigid; the old value is read with
                // GeneralFlowlineType's numbering.
                if (_qPropTE[PropertyName.MissingQValues.Pre10_3_FlowlineType].ToInt() == (int) GeneralFlowlineType.Flexible)
                { _qPropTE[PropertyName.GeneralFlowlineType].Parse((int)GeneralFlowlineType.Flexible); }
                else { _qPropTE[PropertyName.GeneralFlowlineType].Parse((int)GeneralFlowlineType.Steel); }
                
                // Copies the legacy lock flag, so a flowline type the user had fixed stays fixed
                // under the new property.
                _qPropTE[PropertyName.GeneralFlowlineType].IsLocked = _qPropTE[PropertyName.MissingQValues.Pre10_3_FlowlineType].IsLocked;
                _qPropTE.RemoveProperty(PropertyName.MissingQValues.Pre10_3_FlowlineType);
            }
            // The legacy material is a single value. It is carried over only when it was locked;
            // an unlocked one is simply dropped and the defaults below apply.
            if (_qPropTE.ItemExists(PropertyName.MissingQValues.Pre9_4_FlowlineMaterial))
            {
                var oldFlowlineMaterial = _qPropTE[PropertyName.MissingQValues.Pre9_4_FlowlineMaterial];
                if(oldFlowlineMaterial.IsLocked)
                {
                    // Only the production and test service materials take the legacy value. The
                    // other four fluids keep the defaults computed below.
                    flowlineMaterial_Production.Assign(oldFlowlineMaterial);
                    flowlineMaterial_TestService.Assign(oldFlowlineMaterial);
                    flowlineMaterial_Production.IsLocked = true;
                    flowlineMaterial_TestService.IsLocked = true;
                    oldFlowlineMaterial.IsLocked = false;
                }
                _qPropTE.RemoveProperty(PropertyName.MissingQValues.Pre9_4_FlowlineMaterial);
            }
            
            // Any general type other than Steel takes the else branch, so every fluid defaults to
            // Flexible there.
            if (_qPropTE[PropertyName.GeneralFlowlineType].ToInt() == (int) GeneralFlowlineType.Steel)
            {
                SetFlowlineMaterialByFluidType(FlowlineFluidType.Production, flowlineMaterial_Production, PipeSize.Material.CarbonSteel);
                SetFlowlineMaterialByFluidType(FlowlineFluidType.WaterInjection, flowlineMaterial_WaterInjection, PipeSize.Material.CarbonSteel);
                SetFlowlineMaterialByFluidType(FlowlineFluidType.GasInjection, flowlineMaterial_GasInjection, PipeSize.Material.CarbonSteel);
                SetFlowlineMaterialByFluidType(FlowlineFluidType.TestService, flowlineMaterial_TestService, PipeSize.Material.CarbonSteel);
                SetFlowlineMaterialByFluidType(FlowlineFluidType.GasLift, flowlineMaterial_GasLift, PipeSize.Material.CarbonSteel);
                SetFlowlineMaterialByFluidType(FlowlineFluidType.ChemicalInjection, flowlineMaterial_ChemicalInjection, PipeSize.Material.CarbonSteel);

                // These two calls run after the carbon-steel pass, so with acid gas on, production
                // and test service get CRA as their last default. Water injection, gas injection,
                // gas lift and chemical injection stay carbon steel.
                if (_qPropTE[PropertyName.Inputs.AcidGas].ToBoolean())
                {
                    SetFlowlineMaterialByFluidType(FlowlineFluidType.Production, flowlineMaterial_Production, PipeSize.Material.CRA);
                    SetFlowlineMaterialByFluidType(FlowlineFluidType.TestService, flowlineMaterial_TestService, PipeSize.Material.CRA);
                }
            }
            else
            {
                SetFlowlineMaterialByFluidType(FlowlineFluidType.Production, flowlineMaterial_Production, PipeSize.Material.Flexible);
                SetFlowlineMaterialByFluidType(FlowlineFluidType.WaterInjection, flowlineMaterial_WaterInjection, PipeSize.Material.Flexible);
                SetFlowlineMaterialByFluidType(FlowlineFluidType.GasInjection, flowlineMaterial_GasInjection, PipeSize.Material.Flexible);
                SetFlowlineMaterialByFluidType(FlowlineFluidType.TestService, flowlineMaterial_TestService, PipeSize.Material.Flexible);
                SetFlowlineMaterialByFluidType(FlowlineFluidType.GasLift, flowlineMaterial_GasLift, PipeSize.Material.Flexible);
                SetFlowlineMaterialByFluidType(FlowlineFluidType.ChemicalInjection, flowlineMaterial_ChemicalInjection, PipeSize.Material.Flexible);
            }
        }

        /// <summary>
        /// True when the layout carries flowlines of the fluid: wells of the matching kind
        /// (production, water or gas injection), or the service selected (test, gas lift,
        /// chemical injection).
        /// </summary>
        public bool IsFluidTypeRelevant(FlowlineFluidType flowlineFluidType)
        {
            // Wells are counted with ToInt() > 0, so a count of zero or less makes the fluid
            // irrelevant. Services are plain boolean flags.
            switch (flowlineFluidType)
            {
                case FlowlineFluidType.Production:
                    return _qPropTE["ProductionWells"].ToInt() > 0;
                case FlowlineFluidType.WaterInjection:
                    return _qPropTE["WaterInjectionWells"].ToInt() > 0;
                case FlowlineFluidType.GasInjection:
                    return _qPropTE["GasInjectionWells"].ToInt() > 0;
                case FlowlineFluidType.TestService:
                    return _qPropTE["TestService"].ToBoolean();
                case FlowlineFluidType.GasLift:
                    return _qPropTE["GasLiftService"].ToBoolean();
                case FlowlineFluidType.ChemicalInjection:
                    return _qPropTE["ChemicalInjectionService"].ToBoolean();
                default:
                    // Raised for any enum value without a case.
                    // CalculateIsFlexibleSetForAllRelevantFluidTypes enumerates every
                    // FlowlineFluidType member, so a new member needs a case here first.
                    throw new ArgumentOutOfRangeException(flowlineFluidType.ToString(), "Unhandled flowline fluid type in IsFluidTypeRelevant()");
            }
        }

        /// <summary>
        /// True when the flowline material of every relevant fluid is flexible (and when no fluid
        /// is relevant).
        /// </summary>
        private bool CalculateIsFlexibleSetForAllRelevantFluidTypes()
        {
            // The property key is built as the enum name plus "FlowlineMaterial", for example
            // Production gives "ProductionFlowlineMaterial". Each fluid's material property has to
            // follow that naming for this lookup to find it.
            return Enum.GetValues(typeof(FlowlineFluidType)).Cast<FlowlineFluidType>()
                       .Where(IsFluidTypeRelevant)
                       .All(fluidType => _qPropTE[fluidType + "FlowlineMaterial"].ToInt() == (int) PipeSize.Material.Flexible);
        }

        /// <summary>
        /// Writes one fluid's default material. For a fluid the layout does not carry, the lock is
        /// cleared first, so the value is no longer marked as user-set when the default is parsed
        /// in.
        /// </summary>
        private void SetFlowlineMaterialByFluidType(FlowlineFluidType flowlineFluidType, QValue MaterialQValue, PipeSize.Material flowlineMaterial)
        {
            if (!IsFluidTypeRelevant(flowlineFluidType)) { MaterialQValue.IsLocked = false; }
            MaterialQValue.Parse((int) flowlineMaterial);
        }

        #endregion

        #region Flowline Insulation by Flow Type

        /// <summary>
        /// Loads the six material, general-type and heat-transfer-coefficient values per fluid. It
        /// then takes one of three paths: the oldest legacy mapping, the per-fluid legacy mapping,
        /// or unlocking insulation where it cannot stand. After that it sets default insulation per
        /// fluid, validates, and recomputes electrical heating.
        /// </summary>
        private void FlowlineInsulationByFlowType()
        {
            QValue flowlineMaterial_Production = _qPropTE[PropertyName.FlowlineMaterial.Production];
            QValue flowlineMaterial_WaterInjection = _qPropTE[PropertyName.FlowlineMaterial.WaterInjection];
            QValue flowlineMaterial_GasInjection = _qPropTE[PropertyName.FlowlineMaterial.GasInjection];
            QValue flowlineMaterial_GasLift = _qPropTE[PropertyName.FlowlineMaterial.GasLift];
            QValue flowlineMaterial_TestService = _qPropTE[PropertyName.FlowlineMaterial.TestService];
            QValue flowlineMaterial_ChemicalInjection = _qPropTE[PropertyName.FlowlineMaterial.ChemicalInjection];

            QValue insulationGeneralType_Production = _qPropTE[PropertyName.FlowlineInsulationGeneralType.Production];
            QValue insulationGeneralType_WaterInjection = _qPropTE[PropertyName.FlowlineInsulationGeneralType.WaterInjection];
            QValue insulationGeneralType_GasInjection = _qPropTE[PropertyName.FlowlineInsulationGeneralType.GasInjection];
            QValue insulationGeneralType_GasLift = _qPropTE[PropertyName.FlowlineInsulationGeneralType.GasLift];
            QValue insulationGeneralType_TestService = _qPropTE[PropertyName.FlowlineInsulationGeneralType.TestService];
            QValue insulationGeneralType_ChemicalInjection = _qPropTE[PropertyName.FlowlineInsulationGeneralType.ChemicalInjection];

            QValue insulationHeatTransferCoefficient_Production = _qPropTE[PropertyName.FlowlineInsulationHeatTransferCoefficient.Production];
            QValue insulationHeatTransferCoefficient_WaterInjection = _qPropTE[PropertyName.FlowlineInsulationHeatTransferCoefficient.WaterInjection];
            QValue insulationHeatTransferCoefficient_GasInjection = _qPropTE[PropertyName.FlowlineInsulationHeatTransferCoefficient.GasInjection];
            QValue insulationHeatTransferCoefficient_GasLift = _qPropTE[PropertyName.FlowlineInsulationHeatTransferCoefficient.GasLift];
            QValue insulationHeatTransferCoefficient_TestService = _qPropTE[PropertyName.FlowlineInsulationHeatTransferCoefficient.TestService];
            QValue insulationHeatTransferCoefficient_ChemicalInjection = _qPropTE[PropertyName.FlowlineInsulationHeatTransferCoefficient.ChemicalInjection];
            
            // The oldest format held one insulation value for all fluids. If it was locked, its
            // legacy specific type is mapped to a general type and a U-value in W/m²K, and both
            // are written and locked on all six fluids. The legacy property is removed either way.
            if ((_qPropTE.ItemExists(PropertyName.MissingQValues.Pre9_4_ThermalInsulation)))
            {
                QValue oldInsulation = _qPropTE[PropertyName.MissingQValues.Pre9_4_ThermalInsulation];
                if(oldInsulation.IsLocked)
                {
                    // The stored integer is read as a LegacyInsulationSpecificType, and
                    // InsulationHandler maps it. The same mapping is used by the per-fluid legacy
                    // path below.
                    int lkt = oldInsulation.ToInt();
                    InsulationGeneralType newInsulationGeneralType = InsulationHandler.MapLegacyInsulationGeneralType((LegacyInsulationSpecificType) lkt);
                    double newUValue = InsulationHandler.MapLegacyInsulationHeatTransferCoefficientWPerM2K((LegacyInsulationSpecificType) lkt);
                    insulationGeneralType_Production.Parse((int) newInsulationGeneralType);
                    insulationGeneralType_WaterInjection.Parse((int) newInsulationGeneralType);
                    insulationGeneralType_GasInjection.Parse((int) newInsulationGeneralType);
                    insulationGeneralType_GasLift.Parse((int) newInsulationGeneralType);
                    insulationGeneralType_TestService.Parse((int) newInsulationGeneralType);
                    insulationGeneralType_ChemicalInjection.Parse((int)newInsulationGeneralType);

                    insulationHeatTransferCoefficient_Production.Parse(newUValue, QUnitID.Heat_transfer_coefficient_Watts_per_square_metre_Kelvin);
                    insulationHeatTransferCoefficient_WaterInjection.Parse(newUValue, QUnitID.Heat_transfer_coefficient_Watts_per_square_metre_Kelvin);
                    insulationHeatTransferCoefficient_GasInjection.Parse(newUValue, QUnitID.Heat_transfer_coefficient_Watts_per_square_metre_Kelvin);
                    insulationHeatTransferCoefficient_GasLift.Parse(newUValue, QUnitID.Heat_transfer_coefficient_Watts_per_square_metre_Kelvin);
                    insulationHeatTransferCoefficient_TestService.Parse(newUValue, QUnitID.Heat_transfer_coefficient_Watts_per_square_metre_Kelvin);
                    insulationHeatTransferCoefficient_ChemicalInjection.Parse(newUValue, QUnitID.Heat_transfer_coefficient_Watts_per_square_metre_Kelvin);

                    insulationGeneralType_Production.IsLocked = true;
                    insulationGeneralType_WaterInjection.IsLocked = true;
                    insulationGeneralType_GasInjection.IsLocked = true;
                    insulationGeneralType_GasLift.IsLocked = true;
                    insulationGeneralType_TestService.IsLocked = true;
                    insulationGeneralType_ChemicalInjection.IsLocked = true;

                    insulationHeatTransferCoefficient_Production.IsLocked = true;
                    insulationHeatTransferCoefficient_WaterInjection.IsLocked = true;
                    insulationHeatTransferCoefficient_GasInjection.IsLocked = true;
                    insulationHeatTransferCoefficient_GasLift.IsLocked = true;
                    insulationHeatTransferCoefficient_TestService.IsLocked = true;
                    insulationHeatTransferCoefficient_ChemicalInjection.IsLocked = true;
                    
                    oldInsulation.IsLocked = false;
                }
                _qPropTE.RemoveProperty(PropertyName.MissingQValues.Pre9_4_ThermalInsulation);
            }
            else if (_qPropTE.ItemExists(PropertyName.MissingQValues.Pre11_1_FlowlineInsulationProduction))
            {
                CheckForAndAssignLegacyInsulationGeneralTypesAndHeatTransferCoefficients();
            }
            else
            {
                // Production is compared as an int and the others as enum values; the two forms
                // give the same result. For example, a steel water injection line with zero water
                // injection wells still has its insulation unlocked, because the fluid is
                // irrelevant.
                int production_matlt = flowlineMaterial_Production.ToInt();
                PipeSize.Material injection_matlt = (PipeSize.Material)flowlineMaterial_WaterInjection.ToInt();
                PipeSize.Material gasinjection_matlt = (PipeSize.Material)flowlineMaterial_GasInjection.ToInt();
                PipeSize.Material gaslift_matlt = (PipeSize.Material)flowlineMaterial_GasLift.ToInt();
                PipeSize.Material testservice_matlt = (PipeSize.Material)flowlineMaterial_TestService.ToInt();
                PipeSize.Material chemicalinjection_matlt = (PipeSize.Material)flowlineMaterial_ChemicalInjection.ToInt();

                if (production_matlt == (int) PipeSize.Material.Flexible || !IsFluidTypeRelevant(FlowlineFluidType.Production))
                {
                    insulationGeneralType_Production.IsLocked = false;
                    insulationHeatTransferCoefficient_Production.IsLocked = false;
                }
                if (injection_matlt == PipeSize.Material.Flexible || !IsFluidTypeRelevant(FlowlineFluidType.WaterInjection))
                {
                    insulationGeneralType_WaterInjection.IsLocked = false;
                    insulationHeatTransferCoefficient_WaterInjection.IsLocked = false;
                }
                if (gasinjection_matlt == PipeSize.Material.Flexible || !IsFluidTypeRelevant(FlowlineFluidType.GasInjection))
                {
                    insulationGeneralType_GasInjection.IsLocked = false;
                    insulationHeatTransferCoefficient_GasInjection.IsLocked = false;
                }
                if (gaslift_matlt == PipeSize.Material.Flexible || !IsFluidTypeRelevant(FlowlineFluidType.GasLift))
                {
                    insulationGeneralType_GasLift.IsLocked = false;
                    insulationHeatTransferCoefficient_GasLift.IsLocked = false;
                }
                if (testservice_matlt == PipeSize.Material.Flexible || !IsFluidTypeRelevant(FlowlineFluidType.TestService))
                {
                    insulationGeneralType_TestService.IsLocked = false;
                    insulationHeatTransferCoefficient_TestService.IsLocked = false;
                }
                if (chemicalinjection_matlt == PipeSize.Material.Flexible || !IsFluidTypeRelevant(FlowlineFluidType.ChemicalInjection))
                {
                    insulationGeneralType_ChemicalInjection.IsLocked = false;
                    insulationHeatTransferCoefficient_ChemicalInjection.IsLocked = false;
                }
            }

            // The specific-type values are needed only as outputs of the default calculation
            // below.
            var insulationSpecificType_Production = _qPropTE[PropertyName.FlowlineInsulationSpecificType.Production];
            var insulationSpecificType_WaterInjection = _qPropTE[PropertyName.FlowlineInsulationSpecificType.WaterInjection];
            var insulationSpecificType_GasInjection = _qPropTE[PropertyName.FlowlineInsulationSpecificType.GasInjection];
            var insulationSpecificType_GasLift = _qPropTE[PropertyName.FlowlineInsulationSpecificType.GasLift];
            var insulationSpecificType_TestService = _qPropTE[PropertyName.FlowlineInsulationSpecificType.TestService];
            var insulationSpecificType_ChemicalInjection = _qPropTE[PropertyName.FlowlineInsulationSpecificType.ChemicalInjection];

            // IsInsulationGeneralTypeChanging clears the flag it reads, so each fluid's flag is
            // used by exactly one of these calls per run.
            CalculateDefaultInsulation(insulationSpecificType_Production, insulationGeneralType_Production, insulationHeatTransferCoefficient_Production
                                  , IsInsulationGeneralTypeChanging(FlowlineFluidType.Production));
            CalculateDefaultInsulation(insulationSpecificType_WaterInjection, insulationGeneralType_WaterInjection, insulationHeatTransferCoefficient_WaterInjection
                                  , IsInsulationGeneralTypeChanging(FlowlineFluidType.WaterInjection));
            CalculateDefaultInsulation(insulationSpecificType_GasInjection, insulationGeneralType_GasInjection, insulationHeatTransferCoefficient_GasInjection
                                  , IsInsulationGeneralTypeChanging(FlowlineFluidType.GasInjection));
            CalculateDefaultInsulation(insulationSpecificType_TestService, insulationGeneralType_TestService, insulationHeatTransferCoefficient_TestService
                                  , IsInsulationGeneralTypeChanging(FlowlineFluidType.TestService));
            CalculateDefaultInsulation(insulationSpecificType_GasLift, insulationGeneralType_GasLift, insulationHeatTransferCoefficient_GasLift
                                  , IsInsulationGeneralTypeChanging(FlowlineFluidType.GasLift));
            CalculateDefaultInsulation(insulationSpecificType_ChemicalInjection, insulationGeneralType_ChemicalInjection, insulationHeatTransferCoefficient_ChemicalInjection
                                  , IsInsulationGeneralTypeChanging(FlowlineFluidType.ChemicalInjection));
            
            // Runs after the defaults so each validator is built from the material as it stands
            // now and checks the final general type.
            ValidateInsulationGeneralTypes();
            // The returned list of changed values is not used on this path; only the side effects
            // on the properties matter here.
            CalculateElectricalHeatingSelected();
        }
        
        /// <summary>
        /// Electrical heating depends only on the production line's insulation general type. None
        /// clears the selection, and each of the four insulated types writes false as the default.
        /// Any other value throws.
        /// </summary>
        private QValueList CalculateElectricalHeatingSelected()
        {
            QValue eleHeatSelQV = _qPropTE["ElectricalHeatingSelected"];
            InsulationGeneralType generalType = (InsulationGeneralType)_qPropTE[PropertyName.FlowlineInsulationGeneralType.Production].ToInt();
            
            switch (generalType)
            {
                case InsulationGeneralType.None:
                    eleHeatSelQV.ResetToNull();
                    break;
                case InsulationGeneralType.WetPuFoam:
                case InsulationGeneralType.PipPuFoam:
                case InsulationGeneralType.PipAerogel:
                case InsulationGeneralType.PipItpIzoflex:
                    eleHeatSelQV.Parse(false);
                    break;
                default:
                    throw new InvalidOperationException(string.Format("Unknown production insulation type: {0}", generalType));
            }
            
            // The returned list holds the selection value followed by whatever the technology step
            // changed.
            QValueList modifiedQValues = new QValueList(eleHeatSelQV);
            // Must come after the selection is written, because the technology step reads
            // ElectricalHeatingSelected to decide whether to set anything.
            modifiedQValues.Append(CalculateElectricalHeatingTechnology());
            eleHeatSelQV.Validate();
            
            return modifiedQValues;
        }
        
        /// <summary>
        /// Technology is set only while electrical heating is selected and is reset to null
        /// otherwise. Wet (coated) insulation gets direct electrical heating, with the pipe in the
        /// current loop. The pipe-in-pipe types get heat tracing, and None gives null.
        /// </summary>
        private QValueList CalculateElectricalHeatingTechnology()
        {
            var eleHeatTechQV = _qPropTE["ElectricalHeatingTechnology"];

            if ((_qPropTE["ElectricalHeatingSelected"].ToBoolean()))
            {
                var generalType = (InsulationGeneralType)_qPropTE[PropertyName.FlowlineInsulationGeneralType.Production].ToInt();

                switch (generalType)
                {
                    case InsulationGeneralType.None:
                        eleHeatTechQV.ResetToNull();
                        break;
                    case InsulationGeneralType.PipPuFoam:
                    case InsulationGeneralType.PipAerogel:
                    case InsulationGeneralType.PipItpIzoflex:
                        eleHeatTechQV.Parse((int)HeatedFlowlineTechnology.Ehtf);
                        break;
                    case InsulationGeneralType.WetPuFoam:
                        eleHeatTechQV.Parse((int)HeatedFlowlineTechnology.Deh);
                        break;
                    default:
                        // Uses the same set of general types as
                        // CalculateElectricalHeatingSelected, so a new InsulationGeneralType needs
                        // a case in both switches.
                        throw new InvalidOperationException(string.Format("Unknown production insulation type: {0}", generalType));
                }
            }
            else { eleHeatTechQV.ResetToNull();}
            
            return new QValueList(eleHeatTechQV);
        }
        
        /// <summary>
        /// Returns the stored flag for the fluid and resets it to false. A second call for the same
        /// fluid returns false until the flag is set again.
        /// </summary>
        private bool IsInsulationGeneralTypeChanging(FlowlineFluidType flowlineFluidType)
        {
            bool FlowlineInsulationGeneralTypeChanging;
            switch (flowlineFluidType)
            {
                case FlowlineFluidType.Production:
                    FlowlineInsulationGeneralTypeChanging = IsProductionLineInsulationGeneralTypeChanging;
                    IsProductionLineInsulationGeneralTypeChanging = false;
                    break;
                case FlowlineFluidType.WaterInjection:
                    FlowlineInsulationGeneralTypeChanging = IsWaterInjectionLineInsulationGeneralTypeChanging;
                    IsWaterInjectionLineInsulationGeneralTypeChanging = false;
                    break;
                case FlowlineFluidType.GasInjection:
                    FlowlineInsulationGeneralTypeChanging = IsGasInjectionLineInsulationGeneralTypeChanging;
                    IsGasInjectionLineInsulationGeneralTypeChanging = false;
                    break;
                case FlowlineFluidType.TestService:
                    FlowlineInsulationGeneralTypeChanging = IsTestServiceLineInsulationGeneralTypeChanging;
                    IsTestServiceLineInsulationGeneralTypeChanging = false;
                    break;
                case FlowlineFluidType.GasLift:
                    FlowlineInsulationGeneralTypeChanging = IsGasLiftLineInsulationGeneralTypeChanging;
                    IsGasLiftLineInsulationGeneralTypeChanging = false;
                    break;
                case FlowlineFluidType.ChemicalInjection:
                    FlowlineInsulationGeneralTypeChanging = IsChemicalInjectionLineInsulationGeneralTypeChanging;
                    IsChemicalInjectionLineInsulationGeneralTypeChanging = false;
                    break;
                default:
                    // Uses the same six cases as IsFluidTypeRelevant; any other value throws.
                    throw new ArgumentOutOfRangeException(nameof(flowlineFluidType), flowlineFluidType, "Unhandled flowline fluid type in Subsea.IsInsulationGeneralTypeChanging()");
            }
            return FlowlineInsulationGeneralTypeChanging;
        }
        
        /// <summary>
        /// Pairs each fluid's material with its general type. The order has no effect, because each
        /// pair is validated on its own.
        /// </summary>
        private void ValidateInsulationGeneralTypes()
        {
            ValidateInsulationGeneralType(PropertyName.FlowlineMaterial.Production, PropertyName.FlowlineInsulationGeneralType.Production);
            ValidateInsulationGeneralType(PropertyName.FlowlineMaterial.WaterInjection, PropertyName.FlowlineInsulationGeneralType.WaterInjection);
            ValidateInsulationGeneralType(PropertyName.FlowlineMaterial.GasInjection, PropertyName.FlowlineInsulationGeneralType.GasInjection);
            ValidateInsulationGeneralType(PropertyName.FlowlineMaterial.TestService, PropertyName.FlowlineInsulationGeneralType.TestService);
            ValidateInsulationGeneralType(PropertyName.FlowlineMaterial.GasLift, PropertyName.FlowlineInsulationGeneralType.GasLift);
            ValidateInsulationGeneralType(PropertyName.FlowlineMaterial.ChemicalInjection, PropertyName.FlowlineInsulationGeneralType.ChemicalInjection);
        }

        /// <summary>
        /// A new validator is built from the current material on every call and replaces any
        /// earlier one, so a material change is picked up on the next validation.
        /// </summary>
        private void ValidateInsulationGeneralType(string materialQValueName, string insulationGeneralTypeQValueName)
        {
            PipeSize.Material material = (PipeSize.Material)_qPropTE[materialQValueName].ToInt();
            _qPropTE[insulationGeneralTypeQValueName].Validator = new PipelineAndFlowlineSharedValidation.InsulationGeneralTypeQValueValidator(material);
            _qPropTE[insulationGeneralTypeQValueName].Validate();
        }
        
        /// <summary>
        /// The three steps run in a fixed order. The U-value step reads the general type the first
        /// step wrote, and the specific type is derived from both results, so swapping the steps
        /// would use stale inputs.
        /// </summary>
        private static void CalculateDefaultInsulation(QValue insulationSpecificTypeQValue, QValue insulationGeneralTypeQValue
                                                       , QValue insulationHeatTransferCoefficientQValue, bool isInsulationGeneralTypeChanging)
        {
            CalculateDefaultInsulationGeneralType(insulationGeneralTypeQValue);
            CalculateDefaultInsulationHeatTransferCoefficientWPerM2K(insulationGeneralTypeQValue, insulationHeatTransferCoefficientQValue, isInsulationGeneralTypeChanging);
            CalculateDefaultInsulationSpecificType(insulationGeneralTypeQValue, insulationHeatTransferCoefficientQValue, insulationSpecificTypeQValue);
        }
        
        private static void CalculateDefaultInsulationGeneralType(QValue insulationGeneralTypeQValue)
        {
            // The default general type is None; it is parsed in like any other value, the same way
            // defaults are written elsewhere in this file.
            insulationGeneralTypeQValue.Parse((int) InsulationGeneralType.None);
        }
        
        /// <summary>
        /// The force-parse decision, the current U-value and the lock state are all taken before
        /// the lock is touched, so they describe the value as it stood before this call.
        /// </summary>
        private static void CalculateDefaultInsulationHeatTransferCoefficientWPerM2K(QValue insulationGeneralTypeQValue,
                                                                                     QValue insulationHeatTransferCoefficientQValue,
                                                                                     bool isInsulationGeneralTypeChanging)
        {
            bool isForceParseRequiredForHeatTransferCoefficientQValue =
                IsForceParseRequiredForHeatTransferCoefficientQValue(insulationGeneralTypeQValue,
                                                                     insulationHeatTransferCoefficientQValue,
                                                                     isInsulationGeneralTypeChanging);
            double currentHeatTransferCoefficientWPerM2K = GetCurrentHeatTransferCoefficientWPerM2K(insulationHeatTransferCoefficientQValue,
                                                                                                   isInsulationGeneralTypeChanging);
            bool heatTransferCoefficientQValueIsLocked = insulationHeatTransferCoefficientQValue.IsLocked;
            var insulationGeneralType = (InsulationGeneralType)insulationGeneralTypeQValue.ToInt();
            // Validity takes the current lock state into account, as the InsulationHandler call
            // requires it.
            bool isHeatTransferCoefficientValidForInsulationGeneralType =
                InsulationHandler.IsHeatTransferCoefficientValidForInsulationGeneralType(insulationGeneralType,
                                                                                         currentHeatTransferCoefficientWPerM2K,
                                                                                         heatTransferCoefficientQValueIsLocked);
            double heatTransferCoefficientToUseWPerM2K = InsulationHandler.HeatTransferCoefficientToUseWPerM2K(currentHeatTransferCoefficientWPerM2K,
                                                                                                              insulationGeneralType,
                                                                                                              heatTransferCoefficientQValueIsLocked,
                                                                                                              isHeatTransferCoefficientValidForInsulationGeneralType);
            // When the general type has just changed, the lock follows validity: a U-value still
            // valid for the new type stays or becomes locked, otherwise it is unlocked. The value
            // to use is recomputed with that validity passed in place of the old lock state.
            if (isInsulationGeneralTypeChanging)
            {
                insulationHeatTransferCoefficientQValue.IsLocked = isHeatTransferCoefficientValidForInsulationGeneralType;
                heatTransferCoefficientToUseWPerM2K = InsulationHandler.HeatTransferCoefficientToUseWPerM2K(currentHeatTransferCoefficientWPerM2K,
                                                                                                            insulationGeneralType,
                                                                                                            isHeatTransferCoefficientValidForInsulationGeneralType,
                                                                                                            isHeatTransferCoefficientValidForInsulationGeneralType);
            }
            // Writes the chosen U-value, by force-parse when the earlier decision asked for it.
            SetHeatTransferCoefficient(insulationHeatTransferCoefficientQValue, isForceParseRequiredForHeatTransferCoefficientQValue, heatTransferCoefficientToUseWPerM2K);
        }

        /// <summary>
        /// Derives the specific type from the general type and U-value in W/m²K.
        /// </summary>
        private static void CalculateDefaultInsulationSpecificType(QValue insulationGeneralTypeQValue,
                                                                   QValue insulationHeatTransferCoefficientQValue,
                                                                   QValue insulationSpecificTypeQValue)
        {
            int insulationGeneralTypeInt = insulationGeneralTypeQValue.ToInt();
            double insulationHeatTransferCoefficientWPerM2K = insulationHeatTransferCoefficientQValue.ToDouble(QUnitID.Heat_transfer_coefficient_Watts_per_square_metre_Kelvin);
            InsulationSpecificType insulationSpecificType =
                InsulationHandler.CalculateInsulationSpecificType((InsulationGeneralType)insulationGeneralTypeInt, insulationHeatTransferCoefficientWPerM2K);
            // For None, the U-value is cleared only after it has been read for the specific-type
            // calculation. The stored value therefore becomes null while the specific type was
            // already derived from the old number.
            if (insulationGeneralTypeInt == (int)InsulationGeneralType.None)
            {
                insulationHeatTransferCoefficientQValue.ResetToNull();
            }
            insulationSpecificTypeQValue.Parse((int) insulationSpecificType);
        }
        
        /// <summary>
        /// Reads the stored U-value in W/m²K and lets InsulationHandler decide, given the change
        /// flag, which figure counts as current.
        /// </summary>
        private static double GetCurrentHeatTransferCoefficientWPerM2K(QValue insulationHeatTransferCoefficientQValue
                                                                       , bool isInsulationGeneralTypeChanging)
        {
            double currentHeatTransferCoefficientWPerM2K = insulationHeatTransferCoefficientQValue.ToDouble(QUnitID.Heat_transfer_coefficient_Watts_per_square_metre_Kelvin);
            return InsulationHandler.GetCurrentHeatTransferCoefficientWPerM2K(isInsulationGeneralTypeChanging, currentHeatTransferCoefficientWPerM2K);
        }
        
        /// <summary>
        /// Reads the U-value, general type and lock state as they are at call time. The caller
        /// invokes this before changing the lock, so the decision reflects the earlier state.
        /// </summary>
        private static bool IsForceParseRequiredForHeatTransferCoefficientQValue(QValue insulationGeneralTypeQValue,
                                                                                 QValue insulationHeatTransferCoefficientQValue,
                                                                                 bool isInsulationGeneralTypeChanging)
        {
            double currentHeatTransferCoefficientWPerM2K = insulationHeatTransferCoefficientQValue.ToDouble(QUnitID.Heat_transfer_coefficient_Watts_per_square_metre_Kelvin);
            var insulationGeneralType = (InsulationGeneralType)insulationGeneralTypeQValue.ToInt();
            return InsulationHandler.IsForceParseRequiredForHeatTransferCoefficientQValue(isInsulationGeneralTypeChanging,
                                                                                          currentHeatTransferCoefficientWPerM2K,
                                                                                          insulationGeneralType,
                                                                                          insulationHeatTransferCoefficientQValue.IsLocked);
        }
        
        /// <summary>
        /// When the flag is set, ForceParse is used; otherwise the same value goes through Parse.
        /// Both take W/m²K.
        /// </summary>
        private static void SetHeatTransferCoefficient(QValue insulationHeatTransferCoefficientQValue,
                                                       bool isForceParseRequiredForHeatTransferCoefficientQValue,
                                                       double heatTransferCoefficientWPerM2K)
        {
            if (isForceParseRequiredForHeatTransferCoefficientQValue)
                insulationHeatTransferCoefficientQValue.ForceParse(heatTransferCoefficientWPerM2K, QUnitID.Heat_transfer_coefficient_Watts_per_square_metre_Kelvin);
            else
                insulationHeatTransferCoefficientQValue.Parse(heatTransferCoefficientWPerM2K, QUnitID.Heat_transfer_coefficient_Watts_per_square_metre_Kelvin);
        }
        
        /// <summary>
        /// Runs the per-fluid legacy mapping for all six fluids. Each call checks its own key, so a
        /// file that stores only some of them is handled.
        /// </summary>
        private void CheckForAndAssignLegacyInsulationGeneralTypesAndHeatTransferCoefficients()
        {
            CheckForAndAssignLegacyInsulationGeneralTypesAndHeatTransferCoefficients(PropertyName.MissingQValues.Pre11_1_FlowlineInsulationProduction,
                                                                                     PropertyName.FlowlineInsulationGeneralType.Production,
                                                                                     PropertyName.FlowlineInsulationHeatTransferCoefficient.Production);
            
            CheckForAndAssignLegacyInsulationGeneralTypesAndHeatTransferCoefficients(PropertyName.MissingQValues.Pre11_1_FlowlineInsulationWaterInjection,
                                                                                     PropertyName.FlowlineInsulationGeneralType.WaterInjection,
                                                                                     PropertyName.FlowlineInsulationHeatTransferCoefficient.WaterInjection);
            
            CheckForAndAssignLegacyInsulationGeneralTypesAndHeatTransferCoefficients(PropertyName.MissingQValues.Pre11_1_FlowlineInsulationGasInjection,
                                                                                     PropertyName.FlowlineInsulationGeneralType.GasInjection,
                                                                                     PropertyName.FlowlineInsulationHeatTransferCoefficient.GasInjection);
            
            CheckForAndAssignLegacyInsulationGeneralTypesAndHeatTransferCoefficients(PropertyName.MissingQValues.Pre11_1_FlowlineInsulationTestService,
                                                                                     PropertyName.FlowlineInsulationGeneralType.TestService,
                                                                                     PropertyName.FlowlineInsulationHeatTransferCoefficient.TestService);
            
            CheckForAndAssignLegacyInsulationGeneralTypesAndHeatTransferCoefficients(PropertyName.MissingQValues.Pre11_1_FlowlineInsulationGasLift,
                                                                                     PropertyName.FlowlineInsulationGeneralType.GasLift,
                                                                                     PropertyName.FlowlineInsulationHeatTransferCoefficient.GasLift);
            
            CheckForAndAssignLegacyInsulationGeneralTypesAndHeatTransferCoefficients(PropertyName.MissingQValues.Pre11_1_FlowlineInsulationChemicalInjection,
                                                                                     PropertyName.FlowlineInsulationGeneralType.ChemicalInjection,
                                                                                     PropertyName.FlowlineInsulationHeatTransferCoefficient.ChemicalInjection);
        }
        
        /// <summary>
        /// Unlike the oldest path, this one maps the legacy value whether or not it was locked and
        /// copies its lock flag onto both the general type and the U-value. Removing the key
        /// afterwards stops the mapping from repeating.
        /// </summary>
        private void CheckForAndAssignLegacyInsulationGeneralTypesAndHeatTransferCoefficients(string legacyInsulationSizeString,
                                                                                              string newInsulationGeneralTypeString,
                                                                                              string newInsulationHeatTransferCoefficientString)
        {
            if (_qPropTE.ItemExists(legacyInsulationSizeString))
            {
                int lkt = _qPropTE[legacyInsulationSizeString].ToInt();
                InsulationGeneralType newInsulationGeneralType = InsulationHandler.MapLegacyInsulationGeneralType((LegacyInsulationSpecificType) lkt);
                double newUValue = InsulationHandler.MapLegacyInsulationHeatTransferCoefficientWPerM2K((LegacyInsulationSpecificType) lkt);
                _qPropTE[newInsulationGeneralTypeString].Parse((int) newInsulationGeneralType);
                _qPropTE[newInsulationHeatTransferCoefficientString].Parse(newUValue, QUnitID.Heat_transfer_coefficient_Watts_per_square_metre_Kelvin);
                _qPropTE[newInsulationGeneralTypeString].IsLocked = _qPropTE[legacyInsulationSizeString].IsLocked;
                _qPropTE[newInsulationHeatTransferCoefficientString].IsLocked = _qPropTE[legacyInsulationSizeString].IsLocked;
                _qPropTE.RemoveProperty(legacyInsulationSizeString);
            }
        }
        
        #endregion

        /// <summary>
        /// Counts the wells and slots upstream of the link, with iWellsDS false, and turns the
        /// count into a multiplier: below 2 gives 1, otherwise 2. For example, 1 upstream gives 1
        /// and 3 upstream give 2. The initial 1.0 is always overwritten.
        /// </summary>
        internal double CalculateEquivalentProductionFlowFactor(SubseaLink Link)
        {
            var iWellsDS = false;
            double result = 1.0;
            double dsWells = CalculateNumberOfWellsAndSlotsUpstreamFromALink(Link, iWellsDS);

            if (dsWells < 2) { result = 1; }
            else { result = 2; }

            return result;
        }
        /// <summary>
        /// Returns the link's hydrocarbon liquid flow in thousand barrels per day. With zero
        /// production wells, or an upstream item that is not a SubseaItem, the result stays 0.
        /// </summary>
        internal double CalculateHCLiquidFlowPerLinkMbblPerDay(SubseaLink Link, FlowlineFluidType flowlineFluidType)
        {
            double ProductionHCLiquidFlowMBPD = _qPropTE[PropertyName.ProductionHCLiquidFlow].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
            double ProductionWells = _qPropTE[PropertyName.ProductionWells].ToDouble();
            double flowPerLink = 0;

            // Test service carries one well's share, scaled by the factor. For example, 30 Mbbl/d
            // over 6 wells with 3 wells upstream gives 30 / 6 × 2 = 10.
            if (flowlineFluidType == FlowlineFluidType.TestService)
            {
                if (ProductionWells > 0)
                {
                    double factor = CalculateEquivalentProductionFlowFactor(Link);
                    flowPerLink = (ProductionHCLiquidFlowMBPD / ProductionWells) * factor;
                }
            }
            else
            {
                // For other fluids the flow depends on the item related to the link. Any related
                // item that is not a SubseaItem leaves the flow at 0.
                QFieldDevComponent UpStreamComponent = GetRelatedItem(Link);
                if (UpStreamComponent is SubseaItem)
                {
                    QProperties us_prop = (UpStreamComponent as IQTechnicalEngine).Properties;
                    bool mainProduct = _qPropTE[PropertyName.MainProduct].ToBoolean();

                    switch (flowlineFluidType)
                    {
                        case FlowlineFluidType.Production:
                            // Production gets a share only when MainProduct is true, otherwise 0.
                            // zUpstreamProdHCFlow holds the upstream production well count, so 30
                            // Mbbl/d with 2 of 6 wells upstream gives 30 × 2 / 6 = 10.
                            if (mainProduct == true)
                            {
                                double zUpstreamProdHCFlow = us_prop[PropertyName.ProductionWells].ToDouble();
                                double zRatio = 0;

                                if (ProductionWells > 0)
                                {
                                    zRatio = zUpstreamProdHCFlow / ProductionWells;
                                }

                                flowPerLink = ProductionHCLiquidFlowMBPD * zRatio;
                            }

                            break;
                        case FlowlineFluidType.WaterInjection:
                        case FlowlineFluidType.GasInjection:
                        case FlowlineFluidType.GasLift:
                        case FlowlineFluidType.ChemicalInjection:
                            // Injection, gas lift and chemical lines carry no hydrocarbon liquid
                            // here. Test service never reaches this switch, so the default is hit
                            // only by an unknown fluid type.
                            flowPerLink = 0;
                            break;
                        default:
                            throw new ArgumentOutOfRangeException(flowlineFluidType.ToString(), "Unhandled flowline fluid type in Subsea.CalculateHCLiquidFlowPerLinkMbblPerDay()");
                    }

                    
                }
            }

            return flowPerLink;
        }
        /// <summary>
        /// Returns the link's gas flow in million standard cubic feet per day, split by well counts
        /// in the same way as the liquid flow. Gas injection and gas lift have their own rules.
        /// </summary>
        internal double CalculateGasFlowPerLinkMMScfPerDay(SubseaLink Link, FlowlineFluidType flowlineFluidType)
        {
            int ProductionWellsInt = _qPropTE[PropertyName.ProductionWells].ToInt();
            double ProductionGasFlowMMSCFD = _qPropTE[PropertyName.ProductionGasFlow].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
            double flowPerLink = 0;

            if (flowlineFluidType == FlowlineFluidType.TestService)
            {
                if (ProductionWellsInt > 0)
                {
                    double factor = CalculateEquivalentProductionFlowFactor(Link);
                    // For example, 60 MMscf/d over 6 wells with 1 well upstream gives 60 / 6 × 1 =
                    // 10. The double gas flow keeps the division from being an integer one.
                    flowPerLink = (ProductionGasFlowMMSCFD / ProductionWellsInt) * factor;

                    if (Link.HasAGasLiftLine)
                    {
                        // Adds gas-lift gas when the link has a gas-lift line. The factor, 1 or 2,
                        // is passed as the well count.
                        double Gaslift_Flow26 = CalculateGasLiftFlowPerLinkMMScfPerDay(Link.HasAGasLiftLine, ProductionWellsInt, (int)factor);
                        flowPerLink += Gaslift_Flow26;
                    }
                }
            }
            else
            {
                QFieldDevComponent UpStreamComponent = GetRelatedItem(Link);
                if (UpStreamComponent is SubseaItem)
                {
                    QProperties upstreamProps = (UpStreamComponent as IQTechnicalEngine).Properties;
                    int UpStreamProdWells = upstreamProps[PropertyName.ProductionWells].ToInt();
                    double ratio = 0;

                    switch (flowlineFluidType)
                    {
                        case FlowlineFluidType.Production:
                            if (ProductionWellsInt > 0)
                                ratio = (double)UpStreamProdWells / ProductionWellsInt;

                            flowPerLink = ProductionGasFlowMMSCFD * ratio;
                            break;
                        case FlowlineFluidType.GasInjection:
                            double injectionGasFlowMMSCFD = _qPropTE[PropertyName.GasInjectionFlow].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                            int injectionGasWells = _qPropTE[PropertyName.GasInjectionWells].ToInt();
                            // Upstream gas injection wells are read with SubseaItem's own property
                            // name, not the one this component uses for its own count.
                            int UpStreamInjectionGasWells = upstreamProps[SubseaItem.PropertyName.GIWells].ToInt();

                            // For example, 40 MMscf/d of injection gas with 1 of 4 gas injection
                            // wells upstream gives 10. With zero wells, the flow is 0.
                            if (injectionGasWells > 0)
                                ratio = (double)UpStreamInjectionGasWells / injectionGasWells;

                            flowPerLink = injectionGasFlowMMSCFD * ratio;
                            break;
                        case FlowlineFluidType.GasLift:
                            // Gas lift passes the upstream production well count, where test
                            // service passes the factor.
                            flowPerLink = CalculateGasLiftFlowPerLinkMMScfPerDay(Link.HasAGasLiftLine, ProductionWellsInt, UpStreamProdWells);
                            break;
                        case FlowlineFluidType.WaterInjection:
                        case FlowlineFluidType.ChemicalInjection:
                            flowPerLink = 0;
                            break;
                        default:
                            throw new ArgumentOutOfRangeException(flowlineFluidType.ToString(), "Unhandled flowline fluid type in Subsea.CalculateGasFlowPerLinkMMScfPerDay()");
                    }
                }
            }

            return flowPerLink;
        }
    }
}
