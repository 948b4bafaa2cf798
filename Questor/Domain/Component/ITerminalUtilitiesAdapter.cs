/*
 * Declares the read-only values the terminal utilities component takes from its owner: terrain,
 * whether utilities are shared and power is made on site, storage volume and mass, and the weights
 * of generator sets, emergency power and the export pumps and metering for oil, NGL, LPG and
 * gasoline.
 */
using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.Onshore;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by DefaultTerminalUtilitiesAdapter, TerminalUtilitiesAdapter.
    /// </summary>
    public interface ITerminalUtilitiesAdapter : ICompAdapter
    {
        TerrainType Terrain { get; }
        bool SharedUtilities { get; }
        bool PowerGeneratedOnSite { get; }
        /// <summary>
        /// Atmospheric storage is given as a volume, pressurised storage as a mass, and the total
        /// as a volume again.
        /// </summary>
        double AtmosphericStorage_m3 { get; }
        double PressurisedStorage_te { get; }
        double GeneratorSetWeight_te { get; }
        double EmergencyPowerWeight_te { get; }
        double OilExportPumpWeight_te { get; }
        double OilExportMeteringWeight_te { get; }
        double NGLExportPumpWeight_te { get; }
        double NGLExportMeteringWeight_te { get; }
        double LPGExportPumpWeight_te { get; }
        double LPGExportMeteringWeight_te { get; }
        double GasolineExportPumpWeight_te { get; }
        double GasolineExportMeteringWeight_te { get; }
        double TotalStorageVolume_m3 { get; }
    }
}
