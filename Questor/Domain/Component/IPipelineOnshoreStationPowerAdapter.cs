/*
 * Read-only inputs for sizing station power: elevation, maximum monthly ambient temperature, a
 * booster flag with nullable booster pumping and compression powers in kW, control type, six
 * utility weights in tonnes and the safety-related area in m².
 */
using RalnoTo.Questor.Onshore;

namespace RalnoTo.Questor.Domain.Component
{
    public interface IPipelineOnshoreStationPowerAdapter : ICompAdapter
    {
        double Elevation_m { get; }

        double MaxMonthlyAmbientTemperature_degC { get; }

        bool HasFunctionBooster { get; }

        double? BoosterPumpingPower_kW { get; }

        double? BoosterCompressionPower_kW { get; }

        StationControlType ControlType { get; }

        double UtilityWeightFlareAndVent_te { get; }

        double UtilityWeightFuelGas_te { get; }

        double UtilityWeightClosedDrains_te { get; }

        double UtilityWeightOpenDrains_te { get; }

        double UtilityWeightDieselStorage_te { get; }

        double UtilityWeightInstrumentAndPlantAir_te { get; }

        double SafetyRelatedArea_m2 { get; }
    }
}
