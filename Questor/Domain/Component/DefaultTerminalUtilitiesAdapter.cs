/*
 * Supplies fixed terminal utility inputs through ITerminalUtilitiesAdapter: every member returns a
 * constant, so each caller gets the same terrain, flags, storage sizes and equipment weights, and
 * editing a value here changes it for every consumer.
 */
namespace RalnoTo.Questor.Domain.Component
{
    using Onshore;

    internal class DefaultTerminalUtilitiesAdapter : ITerminalUtilitiesAdapter
    {
        public TerrainType Terrain => TerrainType.Grassland;
        /// <summary>
        /// With both flags false, utilities are neither shared nor powered by on-site generation.
        /// </summary>
        public bool SharedUtilities => false;
        public bool PowerGeneratedOnSite => false;
        public double AtmosphericStorage_m3 => 32000.0;
        public double PressurisedStorage_te => 1000.0;
        public double GeneratorSetWeight_te => 200.0;
        public double EmergencyPowerWeight_te => 400.0;
        /// <summary>
        /// Oil, NGL, LPG and gasoline export each use the same 95 te pump and 50 te metering
        /// weights.
        /// </summary>
        public double OilExportPumpWeight_te => 95.0;
        public double OilExportMeteringWeight_te => 50.0;
        public double NGLExportPumpWeight_te => 95.0;
        public double NGLExportMeteringWeight_te => 50.0;
        public double LPGExportPumpWeight_te => 95.0;
        public double LPGExportMeteringWeight_te => 50.0;
        public double GasolineExportPumpWeight_te => 95.0;
        public double GasolineExportMeteringWeight_te => 50.0;
        public double TotalStorageVolume_m3 => 1000.0;
    }
}
