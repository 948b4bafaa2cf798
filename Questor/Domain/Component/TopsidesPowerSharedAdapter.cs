/*
 * Adapts a PowerRequirements component to IPowerSharedAdapter for the shared power generation
 * logic. Location is always offshore at zero elevation, and the driver preference is always none.
 * UPS, WHRU and OTSG are all reported as supported. Demands, base load and power type are read
 * from the component's technical-engine properties in kW or MW. Ambient temperature, HVDC
 * converter presence and converter weight are delegated to the component itself.
 */
using System;
namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Provides a decoupling interface for the shared power generation logic.
    /// </summary>
    internal class TopsidesPowerSharedAdapter : QuestorShared.IPowerSharedAdapter
    {
        #region Constructors

        /// <summary>
        /// The same object is held twice: typed as PowerRequirements for its own members, and as
        /// IQTechnicalEngine for property reads. The assignment without a cast requires
        /// PowerRequirements to implement that interface.
        /// </summary>
        public TopsidesPowerSharedAdapter(PowerRequirements PowerGen)
        {
            _PowerGen = PowerGen;
            _PowerGen_TE = PowerGen;
        }

        #endregion

        #region Private fields

        PowerRequirements _PowerGen;
        IQTechnicalEngine _PowerGen_TE;

        #endregion

        #region Implementation of IPowerSharedAdapter

        public QuestorShared.DevelopmentLocation Location
        {
            get { return QuestorShared.DevelopmentLocation.Offshore; }
        }

        public double Elevation_m
        {
            get { return 0; }
        }

        public double MaxMonthlyAmbientTemperature_degC
        {
            get { return _PowerGen.Adapter.AmbientTemperature_degC; }
        }

        public double EmergencyPowerDemand_kW
        {
            get { return _PowerGen_TE.Properties["EmergencyPower"].ToDouble(Core.QUnitID.Mechanical_power_Kilowatts);}
        }

        public double TotalPowerDemand_kW
        {
            get { return _PowerGen_TE.Properties["RequirementTotalDemand"].ToDouble(Core.QUnitID.Mechanical_power_Kilowatts);}
        }

        public PowerGenerationType PowerType
        {
            // The stored integer is cast straight to PowerGenerationType; a value with no matching
            // member still converts without error.
            get { return (PowerGenerationType)_PowerGen_TE.Properties["Type"].ToInt(); }
        }

        public QuestorShared.PowerDriverTypePreference DriverTypePreference
        {
            get { return QuestorShared.PowerDriverTypePreference.NoPreference; }
        }

        /// <summary>
        /// Converter weight in tonnes for the given derated power in MW is computed by the
        /// component, not here.
        /// </summary>
        public double ReceiverConverterWeight_te(double deratedPower_MW)
        {
            return _PowerGen.ReceiverConverterWeight_te(deratedPower_MW);
        }

        public bool HasHvdcConverter { get { return _PowerGen.HasHvdcConverter; } }

        public bool IsUpsSupported { get { return true; } }
        public double UpsBaseLoad_MW { get { return _PowerGen_TE.Properties["BaseLoad"].ToDouble(Core.QUnitID.Mechanical_power_Megawatts); } }
        public bool IsWhruSupported { get { return true; } }
        public bool IsOtsgSupported { get { return true; } }

        #endregion
    }
}
