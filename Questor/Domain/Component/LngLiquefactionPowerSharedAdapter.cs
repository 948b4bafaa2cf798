/*
 * Lets the shared PowerShared component read inputs from an onshore LNG liquefaction power
 * element. Location, driver preference and the converter, UPS, WHRU and OTSG options are fixed
 * constants, so none of those features is offered. Elevation and ambient temperature come from the
 * power element's adapter. Demand figures and generation type are read live from the element's
 * calculated properties, so they reflect the element's latest Calculate or Recalculate.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.Lng;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// This class provides an adapter as used by the shared power component to retrieve information
    /// from the Lng liquefaction onshore power element.
    /// </summary>
    internal class LngLiquefactionPowerSharedAdapter : IPowerSharedAdapter
    {
        #region FIELDS

        private LngLiquefactionOnshorePower _PowerGen;
        /// <summary>
        /// The same object is held again as IQTechnicalEngine because LngLiquefactionOnshorePower
        /// implements Properties explicitly, which is reachable only through the interface type.
        /// </summary>
        private IQTechnicalEngine _PowerGen_TE;

        public LngLiquefactionPowerSharedAdapter(LngLiquefactionOnshorePower PowerGen)
        {
            _PowerGen = PowerGen;
            _PowerGen_TE = PowerGen;
        }

        #endregion FIELDS

        #region INTERFACES

        #region IPowerSharedAdapter

        public DevelopmentLocation Location
        {
            get { return DevelopmentLocation.Onshore; }
        }

        public double Elevation_m
        {
            // Goes through the power element's Adapter property, which holds the adapter only once
            // one has been passed in or EnsureAdapterReady has run.
            get { return _PowerGen.Adapter.Elevation_m; }
        }

        public double MaxMonthlyAmbientTemperature_degC
        {
            get { return _PowerGen.Adapter.AmbientTemperature_degC; }
        }

        public double EmergencyPowerDemand_kW
        {
            get { return _PowerGen_TE.Properties[LngLiquefactionOnshorePower.PropertyName.RequirementEmergency].ToDouble(QUnitID.Mechanical_power_Kilowatts); }
        }

        public double TotalPowerDemand_kW
        {
            get { return _PowerGen_TE.Properties[LngLiquefactionOnshorePower.PropertyName.RequirementTotalDemand].ToDouble(QUnitID.Mechanical_power_Kilowatts); }
        }

        public PowerGenerationType PowerType
        {
            // Reverses the int stored by CalculatePowerGenerationType.
            get { return (PowerGenerationType)_PowerGen_TE.Properties[LngLiquefactionOnshorePower.PropertyName.PowerGenerationType].ToInt(); }
        }

        public PowerDriverTypePreference DriverTypePreference
        {
            get { return PowerDriverTypePreference.Turbine; }
        }

        /// <summary>
        /// Reciver converter (valve station) weight (te)
        /// </summary>
        /// <param name="MaxMonthlyAmbientTemp_degC">Maximum monthly ambient temperature (deg C)</param>
        /// <returns>Weight in tonnes</returns>
        public double ReceiverConverterWeight_te(double MaxMonthlyAmbientTemp_degC)
        {
            // A receiver converter is not required
            return 0d;
        }

        public bool HasHvdcConverter
        {
            get { return false; }
        }

        public bool IsUpsSupported
        {
            get { return false; }
        }

        public double UpsBaseLoad_MW
        {
            get { return 0.0d; }
        }

        public bool IsWhruSupported
        {
            get { return false; }
        }

        public bool IsOtsgSupported
        {
            get { return false; }
        }

        #endregion IPowerSharedAdapter

        #endregion INTERFACES
    }
}
