/*
 * Declares what the wellpad group component reads from its owner: region, terrain and elevation,
 * field size and well count, reservoir depth and pressure, gas composition, well counts and
 * per-well flows by well type, fluid ratios, pump needs, design pressures, ambient temperatures
 * and fluid properties. Values whose unit travels with them are QValues; the rest are doubles with
 * the unit in the name.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.Onshore;
using System;
using System.Collections.Generic;
using System.Linq;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by DefaultWellpadGroupAdapter, WellpadGroupAdapter.
    /// </summary>
    public interface IWellpadGroupAdapter : ICompAdapter
    {
        string Region { get; }
        double GasLiftFlowRate_MMscfd { get; }
        TerrainType Terrain { get; }
        QValue Elevation { get; }
        bool MainProduct { get; }
        int FieldWellCount { get; }
        double FieldLength_km { get; }
        double FieldWidth_km { get; }
        double ReservoirDepth_m { get; }
        double CO2_pct { get; }
        double H2S_ppm { get; }
        double OilToGrossLiquidsConversion { get; }
        /// <summary>
        /// This is a double in N/m2, whereas the design pressures below are QValues.
        /// </summary>
        double FlowingWellheadPressure_Nm2 { get; }
        bool WaxyCrude { get; }
        bool VerticalWells { get; }
        double MultiPhaseMeterDesignPressure_barg { get; }
        /// <summary>
        /// Production wells are counted by lift method (natural, pumped, gas lift), and each count
        /// has a matching liquid and gas flow member below.
        /// </summary>
        int WellCount_ProductionNatural { get; }
        int WellCount_ProductionPumped { get; }
        int WellCount_ProductionGasLift { get; }
        int WellCount_WaterInjection { get; }
        int WellCount_GasInjection { get; }
        QValue WellFlow_LiquidProductionNatural { get; }
        QValue WellFlow_LiquidProductionPumped { get; }
        QValue WellFlow_LiquidProductionGasLift { get; }
        QValue WellFlow_GasProductionNatural { get; }
        QValue WellFlow_GasProductionPumped { get; }
        QValue WellFlow_GasProductionGasLift { get; }
        QValue WellFlow_WaterInjection { get; }
        QValue WellFlow_GasInjection { get; }
        double Lgr_BblPerMMscf { get; }
        double Gor_ScfPerBbl { get; }
        QValue Pump_PowerPerWell { get; }
        QValue Pump_AreaPerWell { get; }
        /// <summary>
        /// The only member that is another adapter: fluid temperatures are read through it rather
        /// than as plain values.
        /// </summary>
        IFluidTemperatureAdapter FluidTemperatureInfo { get; }
        double ReservoirPressure_bara { get; }
        QValue Pressure_DesignWellhead { get; }
        QValue Pressure_GasLift { get; }
        QValue Pressure_WaterInjection { get; }
        QValue Pressure_GasInjection { get; }
        double TemperatureAmbient_degC { get; }
        double AverageAmbientTemperature_DegC { get; }
        double MaximumAmbientTemperature_DegC { get; }
        double LiquidDensity_Api { get; }
        double GasMolecularWeight { get; }
        bool IsSteamInjectionRequired { get; }
    }
}
