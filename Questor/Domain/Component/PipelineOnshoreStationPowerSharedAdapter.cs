/*
 * Presents a PipelineOnshoreStationPower to shared power-generation code through
 * IPowerSharedAdapter. Site data is read from the power component's adapter, and demand figures
 * are read by name from its technical-engine properties. Location, driver preference and the
 * unsupported equipment options are fixed constants.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.Core.Extensions;

namespace RalnoTo.Questor.Domain.Component
{
    internal class PipelineOnshoreStationPowerSharedAdapter : IPowerSharedAdapter, ICompAdapter
    {
        private readonly PipelineOnshoreStationPower _power;
        private readonly IQTechnicalEngine _powerTE;

        public PipelineOnshoreStationPowerSharedAdapter(PipelineOnshoreStationPower power)
        {
            _power = power;
            // The same object is held twice, and the IQTechnicalEngine reference is what reaches
            // the named Properties.
            _powerTE = power;
        }

        public DevelopmentLocation Location => DevelopmentLocation.Onshore;

        public double Elevation_m => _power.Adapter.Elevation_m;

        public double MaxMonthlyAmbientTemperature_degC => _power.Adapter.MaxMonthlyAmbientTemperature_degC;

        /// <summary>
        /// Emergency and total demand are converted to kilowatts, while the UPS base load below is
        /// converted to megawatts.
        /// </summary>
        public double EmergencyPowerDemand_kW => _powerTE.Properties["Emergency"].ToDouble(QUnitID.Mechanical_power_Kilowatts);

        public double TotalPowerDemand_kW => _powerTE.Properties["Total"].ToDouble(QUnitID.Mechanical_power_Kilowatts);

        public PowerGenerationType PowerType => _power.Type;

        public PowerDriverTypePreference DriverTypePreference => PowerDriverTypePreference.NoPreference;

        /// <summary>
        /// The length argument is ignored, and the weight is always zero.
        /// </summary>
        public double ReceiverConverterWeight_te(double sumOfToplinesLength_km) => 0d;

        public bool HasHvdcConverter => false;

        public bool IsUpsSupported => true;

        public double UpsBaseLoad_MW => _powerTE.Properties["BaseLoad"].ToDouble(QUnitID.Mechanical_power_Megawatts);

        public bool IsWhruSupported => false;
        
        public bool IsOtsgSupported => false;
    }
}
