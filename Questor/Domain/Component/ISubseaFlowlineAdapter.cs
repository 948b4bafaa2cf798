/*
 * Declares what a subsea flowline component reads from its owner. It covers fluid properties,
 * wellhead and reservoir conditions, water depths at both ends, and selected options. It also
 * covers material, insulation, heating and lay vessel choices, and connection facts about the
 * flowline's place in the subsea layout. Flow totals and PLET settings are asked for one
 * FlowlineFluidType at a time, so a single flowline can serve several fluid services. Unlike most
 * adapters, this one also has a void update method and an out-parameter query for legacy settings.
 */
using System;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.Offshore;
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.QuestorShared.PipelinesAndFlowlines.ElectricalHeating;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by SubseaFlowlineAdapter.
    /// </summary>
    public interface ISubseaFlowlineAdapter : ICompAdapter
    {
        bool MainProduct { get; }
        double OilDensityAPI { get; }
        double GasMolecularWeight { get; }
        double GasOilRatioScfPerBbl { get; }
        double LiquidGasRatioBblPerMMScf { get; }
        double DesignPressurePsig { get; }
        double WellheadShutInPressureBara { get; }
        /// <summary>
        /// Water depth is given separately at the well end and the tieback end, so the two ends of
        /// a flowline can sit at different depths.
        /// </summary>
        double WellEndWaterDepthM { get; }
        double WellheadTemperatureDegC { get; }
        double AverageWaterTemperatureDegC { get; }
        double ReservoirPressureBara { get; }
        double ReservoirTemperatureDegC { get; }
        double ReservoirDepthM { get; }
        double TiebackEndWaterDepthM { get; }
        bool IsChemicalInjectionSelected { get; }
        bool IsTrawlerProtectionSelected { get; }
        bool IsFlowlineConnectedToRiser { get; }
        bool IsTestServiceSelected { get; }
        bool IsThroughPiggingSelected { get; }
        bool IsGasLiftSelected { get; }
        double GrossLiquidsFromHCLiquidFactor { get; }
        bool IsDiverlessConnection { get; }
        bool IsFlowlineDaisyChained { get; }
        /// <summary>
        /// This is checked before UseLegacyFlowlineQValueSetting, which reports one legacy setting
        /// at a time.
        /// </summary>
        bool IsAnyLegacyFlowlineUserSettings { get; }
        bool IsHippsSelected { get; }
        bool IsStub { get; }
        bool IsFlowlineBetweenManifoldsAndOrSimpleNodes { get; }
        /// <summary>
        /// The method returns a bool and sets the value through an out parameter. The value should
        /// be used only when the return is true, the usual Try pattern in C#.
        /// </summary>
        bool UseLegacyFlowlineQValueSetting(string qValueToSetName, FlowlineFluidType flowlinefluidType, out bool value);
        double DistanceToOperationsBaseMiles { get; }
        double LengthKm { get; }
        Material FlowlineMaterial { get; }
        InsulationGeneralType FlowlineInsulationGeneralType { get; }
        double FlowlineInsulationHeatTransferCoefficientWPerM2K { get; }
        /// <summary>
        /// The two loading flags let a reader pick behaviour for older saved cases. Both can be
        /// read independently.
        /// </summary>
        bool LoadingPre9_4Case { get; }
        bool LoadingPre9_9Case { get; }
        bool HasWaterInjectionWellDirectlyUpstream { get; }
        bool HasGasInjectionWellDirectlyUpstream { get; }
        double EquivalentProductionFlowFactor { get; }
        string WellEndTerminationItemString { get; }
        string TieBackEndTerminationItemString { get; }
        TerminationTypeSpecific SubseaTerminationTypeSpecific { get; }
        /// <summary>
        /// The total flows are asked for per fluid type. The same flowline can give different gas,
        /// liquid and water totals for production, injection, lift or test service.
        /// </summary>
        double TotalGasFlowMMScfPerDay(FlowlineFluidType flowlineFluidType);
        double TotalHCLiquidFlowMbblPerDay(FlowlineFluidType flowlineFluidType);
        double TotalWaterFlowMbblPerDay(FlowlineFluidType flowlineFluidType);
        /// <summary>
        /// PLETs are checked per fluid type and per end. The flag picks the well end when true and
        /// the other end when false.
        /// </summary>
        bool IsPletsEnabled(FlowlineFluidType flowlineFluidType, bool isWellEndPlet);
        string HostLinkName { get; }
        bool IsBuried { get; }
        bool IsElectricalHeatingSelected { get; }
        HeatedFlowlineTechnology HostSubseaHeatingTechnology { get; }
        LinePipeLayVessel FlowlineLayVessel { get; }
        Soil.Condition ConditionOfSoil { get; }
        /// <summary>
        /// This is the only void member here. It asks the owner to apply pressure changes the user
        /// has made, so it changes state instead of reading values.
        /// </summary>
        void UpdateUserPressureChanges();
        /// <summary>
        /// This is a second per-fluid gas flow member alongside TotalGasFlowMMScfPerDay. The
        /// interface does not say how the two differ.
        /// </summary>
        double GetGasFlowrateMMScfPerDay(FlowlineFluidType flowlineFluidType);
    }
}
