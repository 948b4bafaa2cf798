/*
 * Presents a power generation component through the shared power interface, so shared code can
 * read its power data without knowing the component type. Values come from three places: the
 * component's adapter (elevation, ambient temperature), named entries in its technical-engine
 * property set converted to the unit each member promises, and fixed values for data the component
 * does not hold. Every getter reads the component again on each call, so the results follow later
 * changes to it.
 */
using System;
using Collections = System.Collections.Generic;
using Core = RalnoTo.Questor.Core;
using QuestorShared = RalnoTo.Questor.QuestorShared;



namespace RalnoTo.Questor.Domain.Component
{
    /// <remarks>
    /// The following implementation exposes the power generation
    /// component through the shared power interface, using fixed
    /// values where the component holds no corresponding data.
    /// </remarks>
    internal class ProductionFacilityPowerSharedAdapter : QuestorShared.IPowerSharedAdapter, ICompAdapter
    {
        #region Constructor

        public ProductionFacilityPowerSharedAdapter ( ProductionFacilityPowerGeneration PowerGen )
        {
            _PowerGen = PowerGen;
            // The same object is also kept as an IQTechnicalEngine, so the getters can look up its
            // properties by name.
            _PowerGen_TE = PowerGen;
        }

        #endregion


        #region IPowerSharedAdapter Properties

        public QuestorShared.DevelopmentLocation Location
        {
            // The production facility is an onshore component (its licence is the onshore one).
            get { return QuestorShared.DevelopmentLocation.Onshore; }
        }

        public double Elevation_m
        {
            get { return _PowerGen.Adapter.Elevation_m; }
        }

        public double MaxMonthlyAmbientTemperature_degC
        {
            // The temperature is converted to degrees Celsius whatever unit it is stored in.
            get { return _PowerGen.Adapter.AmbientTemperature.ToDouble ( Core.QUnitID.Temperature_Degrees_Centigrade ); }
        }

        public double EmergencyPowerDemand_kW
        {
            get { return _PowerGen_TE.Properties["EmergencyPower"].ToDouble ( Core.QUnitID.Mechanical_power_Kilowatts ); }
        }

	    public double TotalPowerDemand_kW
	    {
		    get { return _PowerGen_TE.Properties["RequirementTotalDemand"].ToDouble ( Core.QUnitID.Mechanical_power_Kilowatts ); }
	    }

	    public PowerGenerationType PowerType
        {
		    // The stored integer is cast straight to the enum with no range check, so an unknown
		    // value gives an undefined PowerGenerationType.
		    get { return (PowerGenerationType)_PowerGen_TE.Properties["Type"].ToInt(); }
	    }

	    public QuestorShared.PowerDriverTypePreference DriverTypePreference
        {
            get { return QuestorShared.PowerDriverTypePreference.NoPreference; }
        }

        #endregion


        #region IPowerSharedAdapter Methods

        /// <summary>
        /// The argument c is ignored; a zero weight is consistent with HasHvdcConverter reporting
        /// no converter.
        /// </summary>
        public double ReceiverConverterWeight_te ( double c )
        {
            return 0.0;
        }

        #endregion


        #region Shared Support Properties
        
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
            // This is read in megawatts, unlike the kilowatt demand members above.
            get { return _PowerGen_TE.Properties["BaseLoad"].ToDouble ( Core.QUnitID.Mechanical_power_Megawatts ); }
        }

        public bool IsWhruSupported
        {
            get { return true; }
        }

        public bool IsOtsgSupported
        {
            get { return true; }
        }

        #endregion


        #region Data Members
        
        private ProductionFacilityPowerGeneration _PowerGen;
        private IQTechnicalEngine _PowerGen_TE;

        #endregion
    }
}
