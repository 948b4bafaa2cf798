/*
 * Declares the read-only inputs an onshore regasification power component reads from its owner.
 * These are the electrical load in kW of each equipment group, the site ambient temperature and
 * elevation, and the power generation choice.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Lng;
using RalnoTo.Questor.Onshore;
using RalnoTo.Questor.QuestorShared;

using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Lng
{
    /// <summary>
    /// The values the component reads from its owner; implemented by DefaultLngRegasOnshorePowerAdapter, LngRegasOnshorePowerAdapter.
    /// </summary>
    public interface ILngRegasOnshorePowerAdapter : ICompAdapter
    {
        double LngProcessingAirSeparatorsKw { get; }
        double LngProcessingDemethaniserKw { get; }
        double LngProcessingDeethaniserKw { get; }
        double LngProcessingStabiliserKw { get; }
        double VapourHandlersKw { get; }
        double SeawaterLiftPumpsKw { get; }
        double VapourReturnBlowersKw { get; }
        double LngPumpInTankKw { get; }
        double LngPumpLngProcessingFeedKw { get; }
        double LngPumpSendOutLngKw { get; }
        double LiquidExportNglPumpsKw { get; }
        double LiquidExportLpgPumpsKw { get; }
        double LiquidExportGasolinePumpsKw { get; }
        double ControlAndCommsKw { get; }
        double UtilitiesKw { get; }
        /// <summary>
        /// Declared as a bool, so only two generation options can be passed through this interface.
        /// </summary>
        bool PowerGenerationType { get; }
        /// <summary>
        /// Site conditions come in the same interface as the loads, with their units, degC and
        /// metres, carried in the names.
        /// </summary>
        double AmbientTemperatureDegC { get; }
        double ElevationMetres { get; }
    }
}
