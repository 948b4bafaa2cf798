/*
 * Declares what the wellpad component reads from its owner: main product, terrain, waxy crude, the
 * downstream production facilities, pump power and area per well, pressures for each well type in
 * barg, flow rates for each service, whether steam injection is needed and the maximum ambient
 * temperature.
 */
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.Onshore;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by DefaultWellpadAdapter, WellpadAdapter.
    /// </summary>
    public interface IWellpadAdapter : ICompAdapter
    {
        bool MainProduct { get; }
        TerrainType Terrain { get; }
        bool WaxyCrude { get; }
        /// <summary>
        /// An array of components rather than a value, so the wellpad can see each facility
        /// downstream of it.
        /// </summary>
        QFieldDevComponent[] ProductionFacilitiesDownstream { get; }
        QValue Pump_PowerPerWell { get; }
        QValue Pump_AreaPerWell { get; }
        double Pressure_ProductionNatural_barg { get; }
        double Pressure_ProductionPumped_barg { get; }
        double Pressure_ProductionGasLift_barg { get; }
        double Pressure_WaterInjection_barg { get; }
        double Pressure_GasInjection_barg { get; }
        double Flowrate_HCLiquids_bbld { get; }
        double Flowrate_Water_bbld { get; }
        double Flowrate_ProductionGas_Mscfd { get; }
        double Flowrate_WaterInjection_bbld { get; }
        double Flowrate_GasInjection_Mscfd { get; }
        double Flowrate_GasLift_Mscfd { get; }
        bool SteamInjectionRequired { get; }
        double MaximumAmbientTemperature_DegC { get; }
    }
}
