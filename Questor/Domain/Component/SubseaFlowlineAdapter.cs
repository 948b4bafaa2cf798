/*
 * Presents one named flowline of a subsea link through the flowline adapter interface. Most
 * members forward to the link's own adapter, passing the link itself where the answer depends on a
 * particular link. A few members read the link's property set directly in fixed units, and three
 * option flags fall back to the adapter when that set is null. The flowline name chooses which
 * fluid's material and insulation values are returned. PLET enabling and upstream-well checks look
 * at the link's neighbouring components.
 */
using System;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.Offshore;
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.QuestorShared.PipelinesAndFlowlines.ElectricalHeating;
using static RalnoTo.Questor.QuestorShared.Soil;

namespace RalnoTo.Questor.Domain.Component
{
    internal class SubseaFlowlineAdapter : ISubseaFlowlineAdapter, ICompAdapter
    {
        private readonly SubseaLink _link;
        private readonly QProperties _linkProperties;
        private readonly ISubseaLinkAdapter _linkAdapter;
        /// <summary>
        /// Must equal one of the six name constants below, or the material and insulation getters
        /// throw; no other member reads it.
        /// </summary>
        private readonly string _flowlineName;

        internal SubseaFlowlineAdapter(SubseaLink link, string flowlineName)
        {
            _link = link;
            _linkAdapter = link.Adapter;
            // Explicit cast, so construction fails with InvalidCastException if the link does not
            // implement IQTechnicalEngine.
            _linkProperties = ((IQTechnicalEngine)link).Properties;
            _flowlineName = flowlineName;
        }

        /// <summary>
        /// A C# string switch compares these ordinally, so the flowline name must match exactly,
        /// including case.
        /// </summary>
        private const string PRODUCTION_FLOWLINE = "ProductionFlowline";
        private const string WATER_INJECTION_FLOWLINE = "WaterInjectionFlowline";
        private const string GAS_INJECTION_FLOWLINE = "GasInjectionFlowline";
        private const string GAS_LIFT_FLOWLINE = "GasLiftFlowline";
        private const string TEST_SERVICE_FLOWLINE = "TestServiceFlowline";
        private const string CHEMICAL_INJECTION_FLOWLINE = "ChemicalInjectionFlowline";

        #region ISubseaFlowlineAdapter Members
        public bool MainProduct => _linkAdapter.MainProduct;
        public double OilDensityAPI => _linkAdapter.OilDensityAPI;
        public double GasMolecularWeight => _linkAdapter.GasMolecularWeight;
        public double GasOilRatioScfPerBbl => _linkAdapter.GasOilRatioScfPerBbl;
        public double LiquidGasRatioBblPerMMScf => _linkAdapter.LiquidGasRatioBblPerMMScf;
        public double DesignPressurePsig => _linkAdapter.DesignPressurePsig;
        public double WellheadShutInPressureBara => _linkAdapter.WellheadShutInPressureBara;
        /// <summary>
        /// Converted to metres whatever unit the property holds; unlike the option flags below,
        /// this read has no null check on the property set.
        /// </summary>
        public double WellEndWaterDepthM => _linkProperties[SubseaLink.PropertyName.WellEndWaterDepth].ToDouble(QUnitID.Length_Metres);
        public double WellheadTemperatureDegC => _linkAdapter.WellheadTemperatureDegC;
        public double AverageWaterTemperatureDegC => _linkAdapter.AverageWaterTemperatureDegC;
        public double ReservoirPressureBara => _linkAdapter.ReservoirPressureBara;
        public double ReservoirTemperatureDegC => _linkAdapter.ReservoirTemperatureDegC;
        public double ReservoirDepthM => _linkAdapter.ReservoirDepthM;
        public double TiebackEndWaterDepthM => _linkProperties[SubseaLink.PropertyName.TiebackEndWaterDepth].ToDouble(QUnitID.Length_Metres);

        /// <summary>
        /// Uses the link's own ChemicalInjection property when a property set exists, and asks the
        /// adapter only when it is null; TestService and GasLift follow the same pattern.
        /// </summary>
        public bool IsChemicalInjectionSelected
        {
            get
            {
                if (_linkProperties != null)
                {
                    return _linkProperties[SubseaLink.PropertyName.ChemicalInjection].ToBoolean();
                }
                else
                {
                    return _linkAdapter.IsChemicalInjectionSelected;
                }
            }
        }

        public bool IsTrawlerProtectionSelected => _linkAdapter.IsTrawlerProtectionSelected;
        /// <summary>
        /// Answers that depend on position in the layout are asked of the adapter with this link
        /// passed in.
        /// </summary>
        public bool IsFlowlineConnectedToRiser => _linkAdapter.IsLinkConnectedToRiser(_link);

        public bool IsTestServiceSelected
        {
            get
            {
                if (_linkProperties != null)
                {
                    return _linkProperties[SubseaLink.PropertyName.TestService].ToBoolean();
                }
                else
                {
                    return _linkAdapter.IsTestServiceSelected;
                }
            }
        }

        public bool IsThroughPiggingSelected => _linkAdapter.IsThroughPiggingSelected;

        public bool IsGasLiftSelected
        {
            get
            {
                if (_linkProperties != null)
                {
                    return _linkProperties[SubseaLink.PropertyName.GasLift].ToBoolean();
                }
                else
                {
                    return _linkAdapter.IsGasLiftSelected;
                }
            }
        }

        public double GrossLiquidsFromHCLiquidFactor => _linkAdapter.GrossLiquidsFromHCLiquidFactor;
        public bool IsDiverlessConnection => _linkAdapter.IsDiverlessConnection;
        public bool IsFlowlineDaisyChained => _link.IsDaisyChained;
        public bool IsAnyLegacyFlowlineUserSettings => _linkAdapter.IsAnyLegacyFlowlineUserSettings;
        public bool IsHippsSelected => _linkAdapter.IsHippsSelected(_link);
        public bool IsStub => _link.IsStub;
        public bool IsFlowlineBetweenManifoldsAndOrSimpleNodes => _linkAdapter.IsLinkBetweenManifoldsAndOrSimpleNodes(_link);
        /// <summary>
        /// Forwards the out value unchanged; the adapter decides whether a legacy setting applies
        /// for this name and fluid type.
        /// </summary>
        public bool UseLegacyFlowlineQValueSetting(string qValueToSetName, FlowlineFluidType flowlinefluidType, out bool value) => _linkAdapter.UseLegacyFlowlineQValueSetting(qValueToSetName, flowlinefluidType, out value);
        public double DistanceToOperationsBaseMiles => _linkAdapter.DistanceToOperationsBaseMiles;
        /// <summary>
        /// Reported in kilometres, while water depths above are in metres.
        /// </summary>
        public double LengthKm => _linkProperties[SubseaLink.PropertyName.Length].ToDouble(QUnitID.Length_Kilometres);

        /// <summary>
        /// Picks the adapter's per-fluid value by flowline name; for example, "GasLiftFlowline"
        /// returns FlowlineMaterialGasLift.
        /// </summary>
        public Material FlowlineMaterial
        {
            get
            {
                switch (_flowlineName)
                {
                    case PRODUCTION_FLOWLINE: return _linkAdapter.FlowlineMaterialProduction;
                    case WATER_INJECTION_FLOWLINE: return _linkAdapter.FlowlineMaterialWaterInjection;
                    case GAS_INJECTION_FLOWLINE: return _linkAdapter.FlowlineMaterialGasInjection;
                    case TEST_SERVICE_FLOWLINE: return _linkAdapter.FlowlineMaterialTestService;
                    case GAS_LIFT_FLOWLINE: return _linkAdapter.FlowlineMaterialGasLift;
                    case CHEMICAL_INJECTION_FLOWLINE: return _linkAdapter.FlowlineMaterialChemicalInjection;
                    // The flowline name is passed as the exception's parameter-name argument, so
                    // it appears in the message.
                    default: throw new ArgumentOutOfRangeException(_flowlineName, "Unhandled flowline name in SubseaFlowlineAdapter FlowlineMaterial");
                }
            }
        }

        /// <summary>
        /// Same name-to-fluid mapping as FlowlineMaterial, applied to insulation type.
        /// </summary>
        public InsulationGeneralType FlowlineInsulationGeneralType
        {
            get
            {
                switch (_flowlineName)
                {
                    case PRODUCTION_FLOWLINE: return _linkAdapter.FlowlineInsulationGeneralTypeProduction;
                    case WATER_INJECTION_FLOWLINE: return _linkAdapter.FlowlineInsulationGeneralTypeWaterInjection;
                    case GAS_INJECTION_FLOWLINE: return _linkAdapter.FlowlineInsulationGeneralTypeGasInjection;
                    case TEST_SERVICE_FLOWLINE: return _linkAdapter.FlowlineInsulationGeneralTypeTestService;
                    case GAS_LIFT_FLOWLINE: return _linkAdapter.FlowlineInsulationGeneralTypeGasLift;
                    case CHEMICAL_INJECTION_FLOWLINE: return _linkAdapter.FlowlineInsulationGeneralTypeChemicalInjection;
                    default: throw new ArgumentOutOfRangeException(_flowlineName, "Unhandled flowline name in SubseaFlowlineAdapter FlowlineInsulationGeneralType");
                }
            }
        }

        /// <summary>
        /// Same mapping again, for the insulation heat transfer coefficient in W/m²K.
        /// </summary>
        public double FlowlineInsulationHeatTransferCoefficientWPerM2K
        {
            get
            {
                switch (_flowlineName)
                {
                    case PRODUCTION_FLOWLINE: return _linkAdapter.FlowlineInsulationHeatTransferCoefficientWPerM2KProduction;
                    case WATER_INJECTION_FLOWLINE: return _linkAdapter.FlowlineInsulationHeatTransferCoefficientWPerM2KWaterInjection;
                    case GAS_INJECTION_FLOWLINE: return _linkAdapter.FlowlineInsulationHeatTransferCoefficientWPerM2KGasInjection;
                    case TEST_SERVICE_FLOWLINE: return _linkAdapter.FlowlineInsulationHeatTransferCoefficientWPerM2KTestService;
                    case GAS_LIFT_FLOWLINE: return _linkAdapter.FlowlineInsulationHeatTransferCoefficientWPerM2KGasLift;
                    case CHEMICAL_INJECTION_FLOWLINE: return _linkAdapter.FlowlineInsulationHeatTransferCoefficientWPerM2KChemicalInjection;
                    default: throw new ArgumentOutOfRangeException(_flowlineName, "Unhandled flowline name in SubseaFlowlineAdapter FlowlineInsulationHeatTransferCoefficientWPerM2K");
                }
            }
        }

        public bool LoadingPre9_4Case => _linkAdapter.LoadingPre9_4Case;
        public bool LoadingPre9_9Case => _linkAdapter.LoadingPre9_9Case;

        public bool HasWaterInjectionWellDirectlyUpstream
        {
            // Only the immediate inbound neighbours that are SubseaItem instances are checked;
            // other component types are skipped, and an empty list gives false.
            get { return ((QFieldDevComponent)_link).InboundLinks.OfType<SubseaItem>().Any(item => item.HasWaterInjection); }
        }

        public bool HasGasInjectionWellDirectlyUpstream
        {
            get { return ((QFieldDevComponent)_link).InboundLinks.OfType<SubseaItem>().Any(item => item.HasGasInjection); }
        }

        public double EquivalentProductionFlowFactor => _linkAdapter.CalculateEquivalentProductionFlowFactor(_link);
        public string WellEndTerminationItemString => _link.WellEndTerminationString;
        public string TieBackEndTerminationItemString => _link.TieBackEndTerminationItemString;
        public TerminationTypeSpecific SubseaTerminationTypeSpecific => _linkAdapter.SubseaTerminationTypeSpecific;

        /// <summary>
        /// Flow totals are calculated by the adapter for this link and the given fluid type.
        /// </summary>
        public double TotalGasFlowMMScfPerDay(FlowlineFluidType flowlineFluidType)
        {
            return _linkAdapter.CalculateGasFlowPerLinkMMScfPerDay(_link, flowlineFluidType);
        }

        public double TotalHCLiquidFlowMbblPerDay(FlowlineFluidType flowlineFluidType)
        {
            return _linkAdapter.CalculateHCLiquidFlowPerLinkMbblPerDay(_link, flowlineFluidType);
        }

        public double TotalWaterFlowMbblPerDay(FlowlineFluidType flowlineFluidType)
        {
            return _linkAdapter.CalculateWaterFlowPerLinkMbblPerDay(_link, flowlineFluidType);
        }

        /// <summary>
        /// A PLET is never placed at an end whose first neighbour is a SubseaSimpleNode; only
        /// element 0 of each list is examined. For example, a well-end request with InboundLinks[0]
        /// being a simple node returns false without asking the adapter. A well-end request where
        /// only the tieback end is a simple node falls through to the adapter.
        /// </summary>
        public bool IsPletsEnabled(FlowlineFluidType flowlineFluidType, bool isWellEndPlet)
        {
            QFieldDevComponent component = _link;
            // A null or empty list counts as zero links, and the && stops before index 0 is read.
            bool hasWellEnd = (component.InboundLinks?.Count ?? 0) > 0 && component.InboundLinks?[0] is SubseaSimpleNode;
            bool hasTieBackEnd = (component.OutboundLinks?.Count ?? 0) > 0 && component.OutboundLinks?[0] is SubseaSimpleNode;

            if ((isWellEndPlet && hasWellEnd) || (!isWellEndPlet && hasTieBackEnd))
            {
                return false;
            }

            return _linkAdapter.IsPletsEnabled(flowlineFluidType);
        }

        /// <summary>
        /// The host link name is the component's Alias, not the flowline name given to this
        /// adapter.
        /// </summary>
        public string HostLinkName => ((QFieldDevComponent)_link).Alias;
        public bool IsBuried => _linkAdapter.IsBuried;
        public bool IsElectricalHeatingSelected => _linkAdapter.IsElectricalHeatingSelected;
        public HeatedFlowlineTechnology HostSubseaHeatingTechnology => _linkAdapter.HostSubseaHeatingTechnology;
        public LinePipeLayVessel FlowlineLayVessel => _link.FlowlineLayVessel;
        public Condition ConditionOfSoil => _linkAdapter.ConditionOfSoil;
        /// <summary>
        /// Pressure updates are applied by the adapter to this link.
        /// </summary>
        public void UpdateUserPressureChanges() => _linkAdapter.UpdateUserPressureChanges(_link);
        /// <summary>
        /// Makes the same adapter call as TotalGasFlowMMScfPerDay, so both return the same value.
        /// </summary>
        public double GetGasFlowrateMMScfPerDay(FlowlineFluidType flowlineFluidType) => _linkAdapter.CalculateGasFlowPerLinkMMScfPerDay(_link, flowlineFluidType);
        #endregion
    }
}
