/*
 * Answers a subsea link's questions about its development. Development-wide inputs are read from
 * the Subsea component's named properties and converted to the units each member names. Answers
 * that depend on where a link sits are either forwarded to Subsea calculations or worked out from
 * the link's InboundLinks and OutboundLinks. Per-service values share helpers that build property
 * keys from the service's flowline name plus a fixed suffix. Every member is an explicit interface
 * implementation, so it can only be reached through ISubseaLinkAdapter.
 */
namespace RalnoTo.Questor.Domain.Component
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Questor.Core;
    using Questor.Offshore;
    using Questor.QuestorShared;
    using Questor.QuestorShared.PipelinesAndFlowlines.ElectricalHeating;
    using Material = Questor.Domain.Component.PipeSize.Material;

    /// <summary>
    /// Provides a view on a subsea development for its links: the development's inputs, and the
    /// answers that depend on where a link stands in the network.
    /// </summary>
    internal class SubseaLinkAdapter : ISubseaLinkAdapter, ICompAdapter
    {
        /// <summary>
        /// Nothing is cached here: each getter reads the component or its properties at call time.
        /// </summary>
        private readonly Subsea _subseaComponent;
        /// <summary>
        /// The property collection is fetched once in the constructor, but each value in it is
        /// looked up by key on every read.
        /// </summary>
        private readonly QProperties _subseaProperties;

        internal SubseaLinkAdapter(Subsea component)
        {
            _subseaComponent = component;
            _subseaProperties = ((IQTechnicalEngine)component).Properties;
        }

        #region Development inputs

        bool ISubseaLinkAdapter.MainProduct => _subseaProperties["MainProduct"].ToBoolean();

        /// <summary>
        /// Read in degrees API, not as a mass density.
        /// </summary>
        double ISubseaLinkAdapter.OilDensityAPI => _subseaProperties["OilDensity"].ToDouble(QUnitID.Liquid_density_Degrees_API);

        double ISubseaLinkAdapter.GasMolecularWeight => _subseaProperties["GasMW"].ToDouble(QUnitID.Dimensionless_Dimensionless);

        double ISubseaLinkAdapter.GasOilRatioScfPerBbl => _subseaProperties["GOR"].ToDouble(QUnitID.Gas_oil_ratio_Standard_cubic_feet_per_barrel);

        double ISubseaLinkAdapter.LiquidGasRatioBblPerMMScf => _subseaProperties["LGR"].ToDouble(QUnitID.Liquid_gas_ratio_Barrels_per_million_standard_cubic_feet);

        /// <summary>
        /// Gross liquids (hydrocarbon liquid and water) per unit of hydrocarbon liquid produced; 1
        /// without hydrocarbon liquid.
        /// </summary>
        double ISubseaLinkAdapter.GrossLiquidsFromHCLiquidFactor
        {
            get
            {
                double hcLiquid = _subseaProperties["ProductionHCLiquidFlow"].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);
                double water = _subseaProperties["ProductionWaterFlow"].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);
                // Example: 8,000 bbl/d of hydrocarbon liquid plus 2,000 bbl/d of water gives
                // 10,000 / 8,000 = 1.25. The fallback of 1 avoids dividing by zero.
                return hcLiquid > 0 ? (hcLiquid + water) / hcLiquid : 1.0;
            }
        }

        double ISubseaLinkAdapter.HippsMinimumFlowlineLengthKm => _subseaProperties["HippsMinimumFlowlineLength"].ToDouble(QUnitID.Length_Kilometres);

        double ISubseaLinkAdapter.TieBackLengthKm => _subseaProperties["TieBackLength"].ToDouble(QUnitID.Length_Kilometres);

        double ISubseaLinkAdapter.InfieldFlowlineLengthKm => _subseaProperties["InfieldFlowlineLength"].ToDouble(QUnitID.Length_Kilometres);

        double ISubseaLinkAdapter.DesignPressurePsig => _subseaProperties["DesignPressure"].ToDouble(QUnitID.Design_pressure_Pounds_per_square_inch_gauge);

        double ISubseaLinkAdapter.WellheadShutInPressureBara => _subseaProperties["WellheadShutInPressure"].ToDouble(QUnitID.Pressure_Bars_absolute);

        /// <summary>
        /// These five are the component's own computed values, not raw property reads.
        /// </summary>
        double ISubseaLinkAdapter.WellheadTemperatureDegC => _subseaComponent.WellheadTemperatureDegC;

        double ISubseaLinkAdapter.AverageWaterTemperatureDegC => _subseaComponent.AverageWaterTemperatureDegC;

        double ISubseaLinkAdapter.ReservoirPressureBara => _subseaComponent.ReservoirPressureBara;

        double ISubseaLinkAdapter.ReservoirTemperatureDegC => _subseaComponent.ReservoirTemperatureDegC;

        double ISubseaLinkAdapter.ReservoirDepthM => _subseaComponent.ReservoirDepthM;

        bool ISubseaLinkAdapter.IsChemicalInjectionSelected => _subseaProperties["ChemicalInjectionService"].ToBoolean();

        bool ISubseaLinkAdapter.IsTestServiceSelected => _subseaProperties["TestService"].ToBoolean();

        /// <summary>
        /// The property key is "Trawlprot", as stored on the development.
        /// </summary>
        bool ISubseaLinkAdapter.IsTrawlerProtectionSelected => _subseaProperties["Trawlprot"].ToBoolean();

        bool ISubseaLinkAdapter.IsThroughPiggingSelected => _subseaProperties["Pigging"].ToBoolean();

        bool ISubseaLinkAdapter.IsGasLiftSelected => _subseaProperties["GasLiftService"].ToBoolean();

        bool ISubseaLinkAdapter.IsDiverlessConnection => _subseaProperties["Diverless"].ToBoolean();

        /// <summary>
        /// Power cable and signal cable selections are separate boolean properties on the
        /// development.
        /// </summary>
        bool ISubseaLinkAdapter.IsStandardPowerCablesSelected => _subseaProperties["StandardPowerCablesSelected"].ToBoolean();

        /// <summary>
        /// The development's "PowerCable" input selects the high load power cables.
        /// </summary>
        bool ISubseaLinkAdapter.IsHighLoadPowerCablesSelected => _subseaProperties["PowerCable"].ToBoolean();

        bool ISubseaLinkAdapter.IsInhibitorChemicalsSelected => _subseaProperties["InhibitorChemicals"].ToBoolean();

        bool ISubseaLinkAdapter.IsElectricalSignalCablesSelected => _subseaProperties["ElectricalSignalCablesSelected"].ToBoolean();

        bool ISubseaLinkAdapter.IsOpticalSignalCablesSelected => _subseaProperties["OpticalSignalCablesSelected"].ToBoolean();

        bool ISubseaLinkAdapter.IsAnyLegacyFlowlineUserSettings => _subseaComponent.IsAnyLegacyFlowlineUserSettings;

        /// <summary>
        /// The return value says whether a legacy setting applies; the setting itself comes back
        /// through value.
        /// </summary>
        bool ISubseaLinkAdapter.UseLegacyFlowlineQValueSetting(string qValueToSetName, FlowlineFluidType flowlinefluidType, out bool value)
            => _subseaComponent.UseLegacyFlowlineQValueSetting(qValueToSetName, flowlinefluidType, out value);

        /// <summary>
        /// These enum values are stored as integers and cast directly; an integer with no matching
        /// member still casts, as C# allows.
        /// </summary>
        LinePipeLayVessel ISubseaLinkAdapter.LayVessel => (LinePipeLayVessel)_subseaProperties["LayVessel"].ToInt();

        UmbilicalTubeMaterial ISubseaLinkAdapter.ControlTubeMaterial => (UmbilicalTubeMaterial)_subseaProperties["MaterialControlTube"].ToInt();

        UmbilicalTubeMaterial ISubseaLinkAdapter.ChemicalTubeMaterial => (UmbilicalTubeMaterial)_subseaProperties["MaterialChemicalTube"].ToInt();

        ControlSystems ISubseaLinkAdapter.ControlSystemType => (ControlSystems)_subseaProperties["ControlSystem"].ToInt();

        /// <summary>
        /// Each per-service value is read from the property "&lt;flowline name&gt;" + suffix via
        /// the helpers at the end of the class.
        /// </summary>
        Material ISubseaLinkAdapter.FlowlineMaterialProduction => MaterialOf(SubseaConstants.ProductionFlowlineName);
        Material ISubseaLinkAdapter.FlowlineMaterialWaterInjection => MaterialOf(SubseaConstants.WaterInjectionFlowlineName);
        Material ISubseaLinkAdapter.FlowlineMaterialGasInjection => MaterialOf(SubseaConstants.GasInjectionFlowlineName);
        Material ISubseaLinkAdapter.FlowlineMaterialTestService => MaterialOf(SubseaConstants.TestServiceFlowlineName);
        Material ISubseaLinkAdapter.FlowlineMaterialGasLift => MaterialOf(SubseaConstants.GasLiftFlowlineName);
        Material ISubseaLinkAdapter.FlowlineMaterialChemicalInjection => MaterialOf(SubseaConstants.ChemicalInjectionFlowlineName);

        InsulationGeneralType ISubseaLinkAdapter.FlowlineInsulationGeneralTypeProduction => InsulationGeneralTypeOf(SubseaConstants.ProductionFlowlineName);
        InsulationGeneralType ISubseaLinkAdapter.FlowlineInsulationGeneralTypeWaterInjection => InsulationGeneralTypeOf(SubseaConstants.WaterInjectionFlowlineName);
        InsulationGeneralType ISubseaLinkAdapter.FlowlineInsulationGeneralTypeGasInjection => InsulationGeneralTypeOf(SubseaConstants.GasInjectionFlowlineName);
        InsulationGeneralType ISubseaLinkAdapter.FlowlineInsulationGeneralTypeTestService => InsulationGeneralTypeOf(SubseaConstants.TestServiceFlowlineName);
        InsulationGeneralType ISubseaLinkAdapter.FlowlineInsulationGeneralTypeGasLift => InsulationGeneralTypeOf(SubseaConstants.GasLiftFlowlineName);
        InsulationGeneralType ISubseaLinkAdapter.FlowlineInsulationGeneralTypeChemicalInjection => InsulationGeneralTypeOf(SubseaConstants.ChemicalInjectionFlowlineName);

        /// <summary>
        /// Heat transfer coefficients are returned in W/m²K.
        /// </summary>
        double ISubseaLinkAdapter.FlowlineInsulationHeatTransferCoefficientWPerM2KProduction => HeatTransferCoefficientOf(SubseaConstants.ProductionFlowlineName);
        double ISubseaLinkAdapter.FlowlineInsulationHeatTransferCoefficientWPerM2KWaterInjection => HeatTransferCoefficientOf(SubseaConstants.WaterInjectionFlowlineName);
        double ISubseaLinkAdapter.FlowlineInsulationHeatTransferCoefficientWPerM2KGasInjection => HeatTransferCoefficientOf(SubseaConstants.GasInjectionFlowlineName);
        double ISubseaLinkAdapter.FlowlineInsulationHeatTransferCoefficientWPerM2KTestService => HeatTransferCoefficientOf(SubseaConstants.TestServiceFlowlineName);
        double ISubseaLinkAdapter.FlowlineInsulationHeatTransferCoefficientWPerM2KGasLift => HeatTransferCoefficientOf(SubseaConstants.GasLiftFlowlineName);
        double ISubseaLinkAdapter.FlowlineInsulationHeatTransferCoefficientWPerM2KChemicalInjection => HeatTransferCoefficientOf(SubseaConstants.ChemicalInjectionFlowlineName);

        /// <summary>
        /// Forwarded unchanged from the component.
        /// </summary>
        bool ISubseaLinkAdapter.LoadingPre9_4Case => _subseaComponent.LoadingPre9_4Case;

        bool ISubseaLinkAdapter.LoadingPre9_9Case => _subseaComponent.LoadingPre9_9Case;

        TerminationTypeSpecific ISubseaLinkAdapter.SubseaTerminationTypeSpecific => _subseaComponent.SubseaTerminationTypeSpecific;

        Soil.Condition ISubseaLinkAdapter.ConditionOfSoil => _subseaComponent.ConditionOfSoil;

        double ISubseaLinkAdapter.DistanceToOperationsBaseMiles => _subseaComponent.DistanceToOperationsBaseMiles;

        /// <summary>
        /// A single development-wide property decides burial for every link.
        /// </summary>
        bool ISubseaLinkAdapter.IsBuried => _subseaProperties["AllLinesBuried"].ToBoolean();

        bool ISubseaLinkAdapter.IsElectricalHeatingSelected => _subseaProperties["ElectricalHeatingSelected"].ToBoolean();

        double ISubseaLinkAdapter.ElectricalHeatingDehVoltage_kV => _subseaProperties["ElectricalHeatingVoltageDeh"].ToDouble(QUnitID.Voltage_kiloVolts);

        /// <summary>
        /// The DEH cable is sized on the development's continuous and intermittent heating power
        /// at the DEH voltage.
        /// </summary>
        double ISubseaLinkAdapter.ElectricalHeatingDehXsa_mm2
        {
            get
            {
                // A local of interface type is needed because an explicit member can only be
                // called through the interface.
                ISubseaLinkAdapter linkAdapter = this;
                // Continuous and intermittent heating power are summed in megawatts; for example,
                // 3 MW + 1 MW gives 4 MW, sized at the DEH voltage.
                double power_MW = _subseaProperties["ElectricalHeatingPowerContinuous"].ToDouble(QUnitID.Mechanical_power_Megawatts) +
                                  _subseaProperties["ElectricalHeatingPowerIntermittent"].ToDouble(QUnitID.Mechanical_power_Megawatts);
                return HeatedFlowline.GetXsa_mm2(power_MW, linkAdapter.ElectricalHeatingDehVoltage_kV);
            }
        }

        HeatedFlowlineTechnology ISubseaLinkAdapter.HostSubseaHeatingTechnology => (HeatedFlowlineTechnology)_subseaProperties["ElectricalHeatingTechnology"].ToInt();

        /// <summary>
        /// PLETs of a service follow the development's PLET selection for it.
        /// </summary>
        bool ISubseaLinkAdapter.IsPletsEnabled(FlowlineFluidType flowlineFluidType) =>
            _subseaProperties[FlowlineName(flowlineFluidType) + "PletSelection"].ToBoolean();

        #endregion

        #region Answers that depend on the link

        /// <summary>
        /// Recalculates the development's daisy chaining as a whole, not just this link.
        /// </summary>
        void ISubseaLinkAdapter.UpdateUserPressureChanges(SubseaLink link) => _subseaComponent.UpdateDaisyChaining();

        /// <summary>
        /// The water depth of the node the link starts from, else the development's.
        /// </summary>
        double ISubseaLinkAdapter.WellEndWaterDepthM(SubseaLink link) => NodeWaterDepthM(link.InboundLinks.FirstOrDefault());

        /// <summary>
        /// The water depth of the node the link leads to, else the development's.
        /// </summary>
        double ISubseaLinkAdapter.TiebackEndWaterDepthM(SubseaLink link) => NodeWaterDepthM(link.OutboundLinks.FirstOrDefault());

        /// <summary>
        /// Questions about the link's position in the network are answered by the development,
        /// which sees the whole network.
        /// </summary>
        bool ISubseaLinkAdapter.IsLinkATieback(SubseaLink link) => _subseaComponent.CalculateIsLinkATieback(link);

        bool ISubseaLinkAdapter.IsLinkConnectedDirectlyToRiserOrTieIn(SubseaLink link) => _subseaComponent.IsLinkConnectedDirectlyToRiserOrTieIn(link);

        bool ISubseaLinkAdapter.IsFlowlineConnectedDirectlyToRiserOrTieIn(SubseaLink link, FlowlineFluidType fluidType)
            => _subseaComponent.IsFlowlineConnectedDirectlyToRiserOrTieIn(link, fluidType);

        bool ISubseaLinkAdapter.IsLinkConnectedToRiser(SubseaLink link) => _subseaComponent.CalculateIsLinkConnectedToRiser(link);

        bool ISubseaLinkAdapter.IsLinkBetweenManifoldsAndOrSimpleNodes(SubseaLink link) => _subseaComponent.IsLinkBetweenManifoldsAndOrSimpleNodes(link);

        /// <summary>
        /// The wells and slots of the item the link starts from; none from a manifold or node.
        /// </summary>
        int ISubseaLinkAdapter.NumberOfWellsOrSlotsServedDirectly(SubseaLink link) =>
            link.InboundLinks.OfType<SubseaItem>().Sum(item => item.Size);

        /// <summary>
        /// Counts wells and slots upstream of the link, as calculated by the development.
        /// </summary>
        int ISubseaLinkAdapter.NumberOfUtaServicedWellsOrSlotsUpstream(SubseaLink link) =>
            _subseaComponent.CalculateNumberOfServicedWellsAndSlotsServicedUpstreamFromALink(link);

        int ISubseaLinkAdapter.NumberOfInjectionWellsUpstream(SubseaLink link) => _subseaComponent.CalculateNumberOfInjectionWellsUpstreamFromALink(link);

        /// <summary>
        /// These three take no link; the development updates the selection across its
        /// sub-components.
        /// </summary>
        void ISubseaLinkAdapter.UpdateTestServiceSelection() => _subseaComponent.UpdateTestServiceSelectionInSubComponents();

        void ISubseaLinkAdapter.UpdateGasLiftSelection() => _subseaComponent.UpdateGasLiftSelectionInSubComponents();

        void ISubseaLinkAdapter.UpdateChemicalInjectionSelection() => _subseaComponent.UpdateChemicalInjectionSelectionInSubComponents();

        /// <summary>
        /// Flow answers are worked out per link and, where a service is given, per service by the
        /// development.
        /// </summary>
        double ISubseaLinkAdapter.CalculateEquivalentProductionFlowFactor(SubseaLink link) => _subseaComponent.CalculateEquivalentProductionFlowFactor(link);

        double ISubseaLinkAdapter.CalculateGasFlowPerLinkMMScfPerDay(SubseaLink link, FlowlineFluidType flowlineFluidType)
            => _subseaComponent.CalculateGasFlowPerLinkMMScfPerDay(link, flowlineFluidType);

        double ISubseaLinkAdapter.CalculateHCLiquidFlowPerLinkMbblPerDay(SubseaLink link, FlowlineFluidType flowlineFluidType)
            => _subseaComponent.CalculateHCLiquidFlowPerLinkMbblPerDay(link, flowlineFluidType);

        double ISubseaLinkAdapter.CalculateWaterFlowPerLinkMbblPerDay(SubseaLink link, FlowlineFluidType flowlineFluidType)
            => _subseaComponent.CalculateWaterFlowPerLinkMbblPerDay(link, flowlineFluidType);

        /// <summary>
        /// HIPPS protects the link when the item or manifold it starts from has HIPPS.
        /// </summary>
        bool ISubseaLinkAdapter.IsHippsSelected(SubseaLink link) =>
            link.InboundLinks.Count > 0 && _subseaComponent.CalculateIsHippsSelectedUpstream(link);

        /// <summary>
        /// The test service line takes the development's test flows again.
        /// </summary>
        void ISubseaLinkAdapter.CalculateTestServiceLineFlow(SubseaLink link) =>
            link.GetFlowlineFromFluidType(FlowlineFluidType.TestService)?.CalculateDefaultFlowrates();

        /// <summary>
        /// The multiphase pumps of the items and manifolds the link's flow passes on its way to
        /// the host, nearest first.
        /// </summary>
        IEnumerable<IMultiphasePump> ISubseaLinkAdapter.DownstreamMultiphasePumps(SubseaLink link)
        {
            // Records each node reached, so the walk stops if the network leads back to a node
            // already seen instead of looping forever.
            var visited = new HashSet<QFieldDevComponent>();
            // The walk starts at the node the link leads to. A link with no outbound node yields
            // nothing.
            QFieldDevComponent node = link.OutboundLinks.FirstOrDefault();
            while (node != null && visited.Add(node))
            {
                // Only nodes that host a pump, and actually have one set, contribute to the
                // result.
                if (node is IMultiphasePumpHost host && host.MultiphasePump != null)
                {
                    yield return host.MultiphasePump;
                }
                // Moves on through only the first outbound link of the node and that link's first
                // target, so any branches beyond the first are never visited. The walk ends when
                // there is no outbound link. Because this is a lazy iterator, the network is read
                // at enumeration time, not when the method is called.
                node = node.OutboundLinks.OfType<SubseaLink>().FirstOrDefault()?.OutboundLinks.FirstOrDefault();
            }
        }

        /// <summary>
        /// The distance to the tie-back comes from the development.
        /// </summary>
        double ISubseaLinkAdapter.GetDistanceToTieBack_km(SubseaLink link) => _subseaComponent.GetDistanceToTieBack_km(link);

        #endregion

        #region Helpers

        /// <summary>
        /// Maps a service to the flowline name used as its property key prefix; for example,
        /// Production gives ProductionFlowlineName, which IsPletsEnabled extends with
        /// "PletSelection". Any other value throws.
        /// </summary>
        private static string FlowlineName(FlowlineFluidType fluidType)
        {
            switch (fluidType)
            {
                case FlowlineFluidType.Production: return SubseaConstants.ProductionFlowlineName;
                case FlowlineFluidType.WaterInjection: return SubseaConstants.WaterInjectionFlowlineName;
                case FlowlineFluidType.GasInjection: return SubseaConstants.GasInjectionFlowlineName;
                case FlowlineFluidType.TestService: return SubseaConstants.TestServiceFlowlineName;
                case FlowlineFluidType.GasLift: return SubseaConstants.GasLiftFlowlineName;
                case FlowlineFluidType.ChemicalInjection: return SubseaConstants.ChemicalInjectionFlowlineName;
                default: throw new ArgumentOutOfRangeException(fluidType.ToString(), "Unhandled flowline fluid type in SubseaLinkAdapter.FlowlineName()");
            }
        }

        /// <summary>
        /// Reads the stored integer under "&lt;flowline name&gt;Material" and casts it.
        /// </summary>
        private Material MaterialOf(string flowlineName) => (Material)_subseaProperties[flowlineName + "Material"].ToInt();

        private InsulationGeneralType InsulationGeneralTypeOf(string flowlineName) =>
            (InsulationGeneralType)_subseaProperties[flowlineName + "InsulationGeneralType"].ToInt();

        /// <summary>
        /// The value is converted to W/m²K whatever unit it was entered in.
        /// </summary>
        private double HeatTransferCoefficientOf(string flowlineName) =>
            _subseaProperties[flowlineName + "InsulationHeatTransferCoefficient"].ToDouble(QUnitID.Heat_transfer_coefficient_Watts_per_square_metre_Kelvin);

        /// <summary>
        /// The water depth the user gave the node, else the development's, which the node takes
        /// when it is calculated after its links.
        /// </summary>
        private double NodeWaterDepthM(QFieldDevComponent node)
        {
            // A null node, or one that is not a technical engine, gives null here and so falls
            // back to the development's depth.
            QProperties nodeProperties = (node as IQTechnicalEngine)?.Properties;
            // The node's own depth is used only if its WaterDepth exists, is not null and is
            // locked; a calculated, unlocked value is ignored. Example: a node locked at 120 m in
            // a 90 m development gives 120, and the same node unlocked gives 90.
            return nodeProperties != null && nodeProperties.ItemExists("WaterDepth") && !nodeProperties["WaterDepth"].IsNull && nodeProperties["WaterDepth"].IsLocked
                ? nodeProperties["WaterDepth"].ToDouble(QUnitID.Length_Metres)
                : _subseaProperties["WaterDepth"].ToDouble(QUnitID.Length_Metres);
        }

        #endregion
    }
}
