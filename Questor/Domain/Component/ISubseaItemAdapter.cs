/*
 * Declares what a subsea item component reads from its owner. It covers installation and control
 * choices, fluid properties, and per-well flows for each service, plus cost factors for piping and
 * valves in each service. Some members take the item itself or another component, so the owner
 * answers about the layout around that item. Three void update methods ask the owner to refresh
 * service selections, so this adapter writes as well as reads.
 */
using System;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by SubseaItemAdapter.
    /// </summary>
    internal interface ISubseaItemAdapter : ICompAdapter
    {
        bool MainProduct { get; }
        bool DiverlessInstallation { get; }
        bool IsTrawlerProtectionRequired { get; }
        bool RetrievableModules { get; }
        ControlSystems ControlSystem { get; }
        PipeSize.Material ProductionFlowlineMaterial { get; }
        /// <summary>
        /// There is one piping and valve cost factor per service: production, water injection, gas
        /// injection, test service and gas lift.
        /// </summary>
        double ProductionPipingAndValveCostFactor { get; }
        double WaterInjectionPipingAndValveCostFactor { get; }
        double GasInjectionPipingAndValveCostFactor { get; }
        double TestServicePipingAndValveCostFactor { get; }
        double GasLiftPipingAndValveCostFactor { get; }
        double DesignPressurePsig { get; }
        double GrossLiquidsFromHCLiquidFactor { get; }
        double GasOilRatioScfPerBbl { get; }
        SpareSlotsType DefaultSpareSlotsType { get; }
        double WaterDepthM { get; }
        /// <summary>
        /// Gas and oil flows per well are properties, but the gross liquid flow is a method that
        /// takes the oil flow per well in bbl per day. The caller can therefore supply an oil rate
        /// other than ProductionOilFlowPerWellBblPerDay.
        /// </summary>
        double ProductionGasFlowPerWellMmScfPerDay { get; }
        double ProductionGrossLiquidFlowPerWellBblPerDay(double oilFlowratePerWell_bbl_per_day);
        double ProductionOilFlowPerWellBblPerDay { get; }
        double WaterInjectionFlowPerWellBblPerDay { get; }
        double GasInjectionFlowPerWellMmScfPerDay { get; }
        SubseaConfigItemType DevelopmentType { get; }
        SoilCondition SoilCondition { get; }
        bool AcidGas { get; }
        bool IsHippsSelected { get; }
        bool IsThroughPiggingSelected { get; }
        double HippsMinimumFlowlineLengthKm { get; }
        double WellheadShutInPressureBara { get; }
        /// <summary>
        /// This method takes the component to test, so the answer depends on where that item sits
        /// in the layout.
        /// </summary>
        bool IsLoopToRiserThroughPiggingPossible(QFieldDevComponent thisItem);
        /// <summary>
        /// Inbound flows are worked out for a given item and fluid type, so liquid and gas can be
        /// asked for each service separately.
        /// </summary>
        double CalculateInboundLiquidFlowBblPerDay(SubseaItem thisItem, FlowlineFluidType flowlineFluidType);
        double CalculateInboundGasFlowMmScfPerDay(SubseaItem thisItem, FlowlineFluidType flowlineFluidType);
        /// <summary>
        /// These three void methods ask the owner to refresh the test service, gas lift and
        /// chemical injection selections.
        /// </summary>
        void UpdateTestServiceSelection();
        void UpdateGasLiftSelection();
        void UpdateChemicalInjectionSelection();
        bool SubseaMultiphaseMeteringSelected { get; }
        double OilDensity_API { get; }
        double GasMolecularWeight { get; }
        double Co2Content_pct { get; }
        double H2sContent_pct { get; }
        /// <summary>
        /// The umbilical distance is asked for a given SubseaItem, so each item can lie at a
        /// different distance from the tieback.
        /// </summary>
        double GetUmbilicalDistanceToTieBack_km(SubseaItem item);
    }
}
