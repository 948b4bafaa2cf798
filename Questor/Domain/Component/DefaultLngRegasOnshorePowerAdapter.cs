/*
 * Supplies the fixed inputs the onshore regasification power calculation uses when no adapter is
 * passed in. LngRegasOnshorePower.LoadDefaults creates one of these when its adapter field is
 * null. Every member returns a constant. The kW values become the power requirement properties,
 * and elevation and ambient temperature reach PowerShared through
 * LngRegasOnshorePowerSharedAdapter.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Lng;
using RalnoTo.Questor.Onshore;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
    internal class DefaultLngRegasOnshorePowerAdapter : ILngRegasOnshorePowerAdapter, ILngSubcomponentAdapter
    {
        public DefaultLngRegasOnshorePowerAdapter()
        {
        }
        #region ILngSubcomponentAdapter Members

        public SpecificType SpecificComponentType => SpecificType.LngRegasOnshore;

        #endregion

        #region ILngRegasOnshorePowerAdapter Members

        /// <summary>
        /// CalculatePowerRequirements copies each kW value into its matching Requirement property
        /// in kilowatts. With these constants the fifteen users sum to 1528 kW.
        /// </summary>
        public double LngProcessingAirSeparatorsKw => 91;

        public double LngProcessingDemethaniserKw => 92;

        public double LngProcessingDeethaniserKw => 94;

        public double LngProcessingStabiliserKw => 95;

        public double VapourHandlersKw => 100;

        public double SeawaterLiftPumpsKw => 101;

        public double VapourReturnBlowersKw => 102;

        public double LngPumpInTankKw => 103;

        public double LngPumpLngProcessingFeedKw => 104;

        public double LngPumpSendOutLngKw => 105;

        public double LiquidExportNglPumpsKw => 106;

        public double LiquidExportLpgPumpsKw => 107;

        public double LiquidExportGasolinePumpsKw => 108;

        public double ControlAndCommsKw => 109;

        public double UtilitiesKw => 111;

        /// <summary>
        /// LngRegasOnshorePowerSharedAdapter reads these two values on each request and passes them
        /// to PowerShared as elevation and maximum monthly ambient temperature.
        /// </summary>
        public double ElevationMetres => 0;

        public double AmbientTemperatureDegC => 15;

        /// <summary>
        /// A true value selects on-site generation and distribution in CalculatePowerGenerationType;
        /// a false value selects distribution only.
        /// </summary>
        public bool PowerGenerationType => true;

        public double TotalStorage_m3 => 1000;

        #endregion
    }
}
