/*
 * Declares what the subsea manifold component reads from its owner: tie-back and termination
 * defaults, protection and installation flags, cost factors for each service, fluid properties,
 * pressures and water depths. Most members are get-only values. One flag also has a setter. Six
 * members are methods, which take arguments or return nothing, so the owner can answer for a given
 * manifold or act on a call from the component.
 */
using RalnoTo.Questor.Offshore;
using System;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by SubseaManifoldAdapter.
    /// </summary>
    internal interface ISubseaManifoldAdapter : ICompAdapter
    {
        SpecificType DefaultTieBackType { get; }
        bool IsConfigurationProtected { get; }
        bool MainProduct { get; }
        bool DiverlessInstallation { get; }
        bool IsTrawlerProtectionRequired { get; }
        bool IsHippsSelected { get; }
        double HippsMinimumFlowlineLengthKm { get; }
        double WellheadShutInPressureBara { get; }
        bool RetrievableModules { get; }
        ControlSystems ControlSystem { get; }
        double ProductionPipingAndValveCostFactor { get; }
        double WaterInjectionPipingAndValveCostFactor { get; }
        double GasInjectionPipingAndValveCostFactor { get; }
        double TestServicePipingAndValveCostFactor { get; }
        double GasLiftPipingAndValveCostFactor { get; }
        SoilCondition SoilCondition { get; }
        double DesignPressurePsig { get; }
        double GasOilRatioScfPerBbl { get; }
        double WaterDepthM { get; }
        TerminationTypeSpecific DefaultTerminationSpecificType { get; }
        /// <summary>
        /// The only member with a setter, so the component can write this flag back to its owner as
        /// well as read it.
        /// </summary>
        bool DefaultTerminationSpecificTypeLocked { get; set; }
        int DehElectricalHeatingRiserCount { get; }
        int EhtfElectricalHeatingRiserCount { get; }
        double GrossLiquidFlowBblPerDay { get; }
        double GasLiftPressureAtTieInPointBara { get; }
        PipeSize.Material DefaultGasLiftMaterial { get; }
        double OilDensity_API { get; }
        double Co2Content_pct { get; }
        double H2sContent_pct { get; }
        /// <summary>
        /// Both flow methods take the manifold itself and a fluid type, so one owner can answer for
        /// each of several manifolds. The suffix names the unit of the result.
        /// </summary>
        double CalculateLiquidFlowPerWellForAManifoldMbblPerDay(QFieldDevComponent thisManifold, FlowlineFluidType flowlineFluidType);
        double CalculateGasFlowPerWellForAManifoldMmScfPerDay(QFieldDevComponent thisManifold, FlowlineFluidType flowlineFluidType);
        /// <summary>
        /// These two return nothing: they are calls the component makes into its owner rather than
        /// values it reads.
        /// </summary>
        void RecalculateRiser();
        void HippsAdded();
        bool IsAcidGas { get; }
        double RiserBaseWaterDepthM { get; }
        /// <summary>
        /// The tie-in pressure depends on the fluid type passed in, so each service line can get
        /// its own value.
        /// </summary>
        double TieInPointPressureBara(FlowlineFluidType fluidType);
        bool WellGasLift { get; }
        double GasMolecularWeight { get; }
        double GetUmbilicalDistanceToTieBack_km(SubseaManifold manifold);
    }
}
