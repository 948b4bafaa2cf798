/*
 * Gives PowerShared its inputs from the owning LngRegasOnshorePower. Elevation and ambient
 * temperature come from the owner's adapter. Emergency power, total demand, base load and
 * generation type are read from the owner's properties on every request. The remaining members are
 * fixed onshore settings, including no driver preference and no HVDC converter, WHRU or OTSG.
 * Nothing is cached, so each read reflects the owner's latest calculation.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Lng;
using RalnoTo.Questor.QuestorShared;
using PowerPropertyName = RalnoTo.Questor.Domain.Component.LngRegasOnshorePower.PropertyName;

namespace RalnoTo.Questor.Domain.Component
{
    internal class LngRegasOnshorePowerSharedAdapter : IPowerSharedAdapter, ICompAdapter
    {
        private LngRegasOnshorePower _PowerGen;
        private IQTechnicalEngine _PowerGen_TE;
        /// <summary>
        /// Keeps the owner twice. The class reference gives access to Adapter, and the interface
        /// reference reaches Properties, which the owner implements explicitly.
        /// </summary>
        public LngRegasOnshorePowerSharedAdapter(LngRegasOnshorePower PowerGen)
        {
            _PowerGen = PowerGen;
            _PowerGen_TE = PowerGen;
        }

        public DevelopmentLocation Location
        {
            get { return DevelopmentLocation.Onshore; }
        }

        public double Elevation_m
        {
            // Goes through the owner's Adapter, which is null until an adapter is supplied or the
            // owner's first calculation installs the default.
            get { return _PowerGen.Adapter.ElevationMetres; }
        }

        public double MaxMonthlyAmbientTemperature_degC
        {
            get { return _PowerGen.Adapter.AmbientTemperatureDegC; }
        }

        public double EmergencyPowerDemand_kW
        {
            get { return this._PowerGen_TE.Properties[PowerPropertyName.EmergencyPower].ToDouble(QUnitID.Mechanical_power_Kilowatts); }
        }

        public double TotalPowerDemand_kW
        {
            get { return this._PowerGen_TE.Properties[PowerPropertyName.RequirementTotalDemand].ToDouble(QUnitID.Mechanical_power_Kilowatts); }
        }

        public PowerGenerationType PowerType
        {
            get { return (PowerGenerationType)this._PowerGen_TE.Properties[PowerPropertyName.PowerGenerationType].ToInt(); }
        }

        public PowerDriverTypePreference DriverTypePreference
        {
            get { return PowerDriverTypePreference.NoPreference; }
        }

        public double ReceiverConverterWeight_te(double value)
        {
            return 0;
        }

        public bool HasHvdcConverter
        {
            get { return false; }
        }

        public bool IsUpsSupported
        {
            get { return true; }
        }

        public double UpsBaseLoad_MW
        {
            get
            {
                // Base load is stored in kilowatts and read here in megawatts, so 152.8 kW is
                // returned as 0.1528.
                return this._PowerGen_TE.Properties[PowerPropertyName.BaseLoad].ToDouble(QUnitID.Mechanical_power_Megawatts);
            }
        }

        public bool IsWhruSupported
        {
            get { return false; }
        }

        public bool IsOtsgSupported
        {
            get { return false; }
        }
    }
}
