/*
 * Declares what a subsea link component reads from its owner. A link can carry flowlines for
 * several fluid services and an umbilical, so the interface gives material, insulation type and
 * heat transfer coefficient separately for each of six services. It also gives umbilical tube and
 * cable choices, and heating, lay vessel and soil settings. Many methods take the SubseaLink and
 * answer topology questions about it: whether it is a tieback, what it connects to, how many wells
 * it serves and which pumps lie downstream. Flows for each link are asked for per fluid type. Void
 * methods ask the owner to update selections, pressures and test service line flow, so calls can
 * change shared state.
 */
using System.Collections.Generic;
using System.Linq;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.Offshore;
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.QuestorShared.PipelinesAndFlowlines.ElectricalHeating;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by SubseaLinkAdapter.
    /// </summary>
    internal interface ISubseaLinkAdapter : ICompAdapter
    {
        bool MainProduct { get; }
        double OilDensityAPI { get; }
        double GasMolecularWeight { get; }
        double GasOilRatioScfPerBbl { get; }
        double LiquidGasRatioBblPerMMScf { get; }
        double GrossLiquidsFromHCLiquidFactor { get; }
        double HippsMinimumFlowlineLengthKm { get; }
        /// <summary>
        /// The tieback and infield flowline lengths are separate members, so a link's length is not
        /// a single value here.
        /// </summary>
        double TieBackLengthKm { get; }
        double InfieldFlowlineLengthKm { get; }
        double DesignPressurePsig { get; }
        double WellheadShutInPressureBara { get; }
        double WellheadTemperatureDegC { get; }
        double AverageWaterTemperatureDegC { get; }
        double ReservoirPressureBara { get; }
        double ReservoirTemperatureDegC { get; }
        double ReservoirDepthM { get; }
        bool IsChemicalInjectionSelected { get; }
        bool IsTestServiceSelected { get; }
        bool IsTrawlerProtectionSelected { get; }
        bool IsThroughPiggingSelected { get; }
        bool IsGasLiftSelected { get; }
        bool IsDiverlessConnection { get; }
        /// <summary>
        /// The umbilical cable and chemical selections are independent booleans, and this interface
        /// does not make them exclusive.
        /// </summary>
        bool IsStandardPowerCablesSelected { get; }
        bool IsHighLoadPowerCablesSelected { get; }
        bool IsInhibitorChemicalsSelected { get; }
        bool IsElectricalSignalCablesSelected { get; }
        bool IsOpticalSignalCablesSelected { get; }
        bool IsAnyLegacyFlowlineUserSettings { get; }
        /// <summary>
        /// The return value tells whether a legacy setting exists for the named QValue and fluid
        /// type. The out value holds it only when the return is true.
        /// </summary>
        bool UseLegacyFlowlineQValueSetting(string qValueToSetName, FlowlineFluidType flowlinefluidType, out bool value);
        LinePipeLayVessel LayVessel { get; }
        UmbilicalTubeMaterial ControlTubeMaterial { get; }
        UmbilicalTubeMaterial ChemicalTubeMaterial { get; }
        ControlSystems ControlSystemType { get; }
        /// <summary>
        /// The material, insulation type and heat transfer coefficient come in six-member groups,
        /// one per service. A reader must pick the member that matches the fluid type it is sizing.
        /// </summary>
        Material FlowlineMaterialProduction { get; }
        Material FlowlineMaterialWaterInjection { get; }
        Material FlowlineMaterialGasInjection { get; }
        Material FlowlineMaterialTestService { get; }
        Material FlowlineMaterialGasLift { get; }
        Material FlowlineMaterialChemicalInjection { get; }
        InsulationGeneralType FlowlineInsulationGeneralTypeProduction { get; }
        InsulationGeneralType FlowlineInsulationGeneralTypeWaterInjection { get; }
        InsulationGeneralType FlowlineInsulationGeneralTypeGasInjection { get; }
        InsulationGeneralType FlowlineInsulationGeneralTypeTestService { get; }
        InsulationGeneralType FlowlineInsulationGeneralTypeGasLift { get; }
        InsulationGeneralType FlowlineInsulationGeneralTypeChemicalInjection { get; }
        double FlowlineInsulationHeatTransferCoefficientWPerM2KProduction { get; }
        double FlowlineInsulationHeatTransferCoefficientWPerM2KWaterInjection { get; }
        double FlowlineInsulationHeatTransferCoefficientWPerM2KGasInjection { get; }
        double FlowlineInsulationHeatTransferCoefficientWPerM2KTestService { get; }
        double FlowlineInsulationHeatTransferCoefficientWPerM2KGasLift { get; }
        double FlowlineInsulationHeatTransferCoefficientWPerM2KChemicalInjection { get; }
        bool LoadingPre9_4Case { get; }
        bool LoadingPre9_9Case { get; }
        TerminationTypeSpecific SubseaTerminationTypeSpecific { get; }
        Soil.Condition ConditionOfSoil { get; }
        double DistanceToOperationsBaseMiles { get; }
        /// <summary>
        /// This void method asks the owner to apply user pressure changes for the given link. It
        /// changes state instead of returning a value.
        /// </summary>
        void UpdateUserPressureChanges(SubseaLink link);
        /// <summary>
        /// Water depths are asked for each link at both ends, so they can differ from one link to
        /// the next.
        /// </summary>
        double WellEndWaterDepthM(SubseaLink link);
        double TiebackEndWaterDepthM(SubseaLink link);
        /// <summary>
        /// Each topology question takes the link as an argument, so the answer comes from that
        /// link's position in the owner's layout rather than from stored settings.
        /// </summary>
        bool IsLinkATieback(SubseaLink Link);
        bool IsLinkConnectedDirectlyToRiserOrTieIn(SubseaLink link);
        /// <summary>
        /// This is the per-fluid form of IsLinkConnectedDirectlyToRiserOrTieIn, so one service on a
        /// link can connect directly while another does not.
        /// </summary>
        bool IsFlowlineConnectedDirectlyToRiserOrTieIn(SubseaLink link, FlowlineFluidType fluidType);
        bool IsLinkConnectedToRiser(SubseaLink Link);
        bool IsLinkBetweenManifoldsAndOrSimpleNodes(SubseaLink link);
        /// <summary>
        /// The three counts cover wells or slots served directly, those serviced through a UTA
        /// upstream, and injection wells upstream. The interface does not say whether one count
        /// includes another.
        /// </summary>
        int NumberOfWellsOrSlotsServedDirectly(SubseaLink Link);
        int NumberOfUtaServicedWellsOrSlotsUpstream(SubseaLink subseaLink);
        int NumberOfInjectionWellsUpstream(SubseaLink subseaLink);
        /// <summary>
        /// These update methods take no link, so they ask the owner to refresh selections across
        /// the whole layout rather than for one link.
        /// </summary>
        void UpdateTestServiceSelection();
        void UpdateGasLiftSelection();
        void UpdateChemicalInjectionSelection();
        double CalculateEquivalentProductionFlowFactor(SubseaLink Link);
        /// <summary>
        /// Gas, hydrocarbon liquid and water flows are each asked for a given link and fluid type.
        /// Each service on a link can therefore be sized from its own flows.
        /// </summary>
        double CalculateGasFlowPerLinkMMScfPerDay(SubseaLink Link, FlowlineFluidType flowlineFluidType);
        double CalculateHCLiquidFlowPerLinkMbblPerDay(SubseaLink Link, FlowlineFluidType flowlineFluidType);
        double CalculateWaterFlowPerLinkMbblPerDay(SubseaLink Link, FlowlineFluidType flowlineFluidType);
        /// <summary>
        /// Unlike ISubseaFlowlineAdapter.IsPletsEnabled, this method takes only the fluid type and
        /// no end flag.
        /// </summary>
        bool IsPletsEnabled(FlowlineFluidType flowlineFluidType);
        /// <summary>
        /// HIPPS selection is a method taking the link, not a property, so it can differ from one
        /// link to another.
        /// </summary>
        bool IsHippsSelected(SubseaLink link);
        /// <summary>
        /// This void method asks the owner to work out the test service line flow for the given
        /// link, changing state instead of returning a value.
        /// </summary>
        void CalculateTestServiceLineFlow(SubseaLink Link);
        bool IsBuried { get; }
        bool IsElectricalHeatingSelected { get; }
        /// <summary>
        /// The heating voltage and cross-section are plain doubles whose units come only from their
        /// name suffixes.
        /// </summary>
        double ElectricalHeatingDehVoltage_kV { get; }
        double ElectricalHeatingDehXsa_mm2 { get; }
        HeatedFlowlineTechnology HostSubseaHeatingTechnology { get; }
        /// <summary>
        /// The pumps are returned as a sequence, which may hold any number of them, including none,
        /// for the given link.
        /// </summary>
        IEnumerable<IMultiphasePump> DownstreamMultiphasePumps(SubseaLink link);
        /// <summary>
        /// The distance to the tieback is asked for each link, in the kilometres its suffix gives.
        /// </summary>
        double GetDistanceToTieBack_km(SubseaLink link);
    }
}
