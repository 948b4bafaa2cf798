/*
 * Declares the read-only values the terminal power generation component takes from its owner: pump
 * power for each export product, control type, elevation, production rates, main product, maximum
 * monthly ambient temperature, firefighting power and the utility weights.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Onshore;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by DefaultTerminalPowerGenerationAdapter, TerminalPowerGenerationAdapter.
    /// </summary>
    public interface ITerminalPowerGenerationAdapter : ICompAdapter
    {
        double PumpPowerOil_kW { get; }
        double PumpPowerNgl_kW { get; }
        double PumpPowerLpg_kW { get; }
        double PumpPowerGasoline_kW { get; }
        ControlType Control { get; }
        double Elevation_m { get; }
        /// <summary>
        /// The production rates come as QValue, with their unit held in the value, while the other
        /// numbers are plain doubles with the unit in the name.
        /// </summary>
        QValue GasProductionRate { get; }
        bool MainProduct { get; }
        double MaxMonthlyAmbientTemperature_DegC { get; }
        QValue OilProductionRate { get; }
        double UtilityPower_Firefighting_kW { get; }
        double UtilityWeight_Chemicals { get; }
        double UtilityWeight_ClosedDrains { get; }
        double UtilityWeight_DieselFuel { get; }
        double UtilityWeight_Flare { get; }
        double UtilityWeight_FuelGas { get; }
        double UtilityWeight_InertGas { get; }
        double UtilityWeight_OpenDrains { get; }
        double UtilityWeight_PlantAir { get; }
        double UtilityWeight_PlantSteam { get; }
        double UtilityWeight_PlantWater { get; }
    }
}
