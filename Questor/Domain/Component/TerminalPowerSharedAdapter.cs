/*
 * Presents a TerminalPowerGeneration to code that expects IPowerSharedAdapter. Location, driver
 * preference and the HVDC, UPS, WHRU and OTSG answers are fixed. Elevation and ambient temperature
 * come from the generation object's Adapter. Demand, base load and power type are read from its
 * technical-engine property table on each access.
 */
namespace RalnoTo.Questor.Domain.Component
{
    using Core;
    using QuestorShared;

    internal class TerminalPowerSharedAdapter : IPowerSharedAdapter
    {
        readonly TerminalPowerGeneration _PowerGen;
        readonly IQTechnicalEngine _PowerGen_TE;

        public TerminalPowerSharedAdapter(TerminalPowerGeneration PowerGen)
        {
            _PowerGen = PowerGen;
            // The same object is stored under both types, so property reads go through the
            // IQTechnicalEngine view without a cast each time.
            _PowerGen_TE = PowerGen;
        }

        public DevelopmentLocation Location => DevelopmentLocation.Onshore;
        public double Elevation_m => _PowerGen.Adapter.Elevation_m;
        public double MaxMonthlyAmbientTemperature_degC => _PowerGen.Adapter.MaxMonthlyAmbientTemperature_DegC;
        public double EmergencyPowerDemand_kW => _PowerGen_TE.Properties["EmergencyPower"].ToDouble(QUnitID.Mechanical_power_Kilowatts);
        public double TotalPowerDemand_kW => _PowerGen_TE.Properties["RequirementTotalDemand"].ToDouble(QUnitID.Mechanical_power_Kilowatts);
        /// <summary>
        /// The stored "Type" integer is cast straight to PowerGenerationType, so it must equal an
        /// enum member's numeric value.
        /// </summary>
        public PowerGenerationType PowerType => (PowerGenerationType)_PowerGen_TE.Properties["Type"].ToInt();
        public PowerDriverTypePreference DriverTypePreference => PowerDriverTypePreference.NoPreference;
        public double ReceiverConverterWeight_te(double ag) => 0.0;
        public bool HasHvdcConverter => false;
        public bool IsUpsSupported => true;
        /// <summary>
        /// Base load is read in megawatts, unlike the kilowatt demand values above.
        /// </summary>
        public double UpsBaseLoad_MW => _PowerGen_TE.Properties["RequirementBaseLoad"].ToDouble((QUnitID.Mechanical_power_Megawatts));
        public bool IsWhruSupported => false;
        public bool IsOtsgSupported => false;
    }
}
