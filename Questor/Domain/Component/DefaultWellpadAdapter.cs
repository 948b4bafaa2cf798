namespace RalnoTo.Questor.Domain.Component
{
    using QValue = Core.QValue;
    using QProperties = Core.QProperties;
    using TerrainType = Onshore.TerrainType;

    /// <summary>
    /// Defines a generic wellpad adapter used to provide default data.
    /// </summary>
    internal class DefaultWellpadAdapter : IWellpadAdapter, ICompAdapter
    {
        /// <summary>
        /// Property bag created empty in the constructor and never filled here; every member below
        /// returns a fixed value instead of reading from it.
        /// </summary>
        private QProperties _Defaults;

        /// <summary>
        /// Needs no arguments, so a caller can build one wherever no real wellpad data exists.
        /// </summary>
        public DefaultWellpadAdapter()
        {
            _Defaults = new QProperties();
        }

        /// <summary>
        /// Always 'true' for the default adapter.
        /// </summary>
        public bool MainProduct => true;

        /// <summary>
        /// Geographical terrain of well site or wellpad.
        /// </summary>
        public TerrainType Terrain => TerrainType.Grassland;

        /// <summary>
        /// Indicates whether crude is waxy or not.
        /// </summary>
        public bool WaxyCrude => true;

        /// <summary>
        /// An array representing the production facilities located downstream; may be 'null' if none.
        /// </summary>
        public QFieldDevComponent[] ProductionFacilitiesDownstream => null;

        /// <summary>
        /// Gets the pump power per well; 'null' when not provided.
        /// </summary>
        public QValue Pump_PowerPerWell => null;

        /// <summary>
        /// Gets the pump area per well; 'null' when not provided.
        /// </summary>
        public QValue Pump_AreaPerWell => null;

        /// <summary>
        /// Gets the natural production pressure in bar gauge (barg).
        /// </summary>
        public double Pressure_ProductionNatural_barg => 0;

        /// <summary>
        /// Gets the pumped production pressure in bar gauge (barg).
        /// </summary>
        public double Pressure_ProductionPumped_barg => 0;

        /// <summary>
        /// Gets the gas lift production pressure in bar gauge (barg).
        /// </summary>
        public double Pressure_ProductionGasLift_barg => 0;

        /// <summary>
        /// Gets the injection pressure of water in bar gauge (barg).
        /// </summary>
        public double Pressure_WaterInjection_barg => 0;

        /// <summary>
        /// Gets the injection pressure of gas in bar gauge (barg).
        /// </summary>
        public double Pressure_GasInjection_barg => 0;

        /// <summary>
        /// Gets the flowrate of hydrocarbon liquids in barrels per day.
        /// </summary>
        public double Flowrate_HCLiquids_bbld => 0;

        /// <summary>
        /// Gets the flowrate of water in barrels per day.
        /// </summary>
        public double Flowrate_Water_bbld => 0;

        /// <summary>
        /// Gets the flowrate of production gas in standard cubic feet per day, measured in millions.
        /// </summary>
        public double Flowrate_ProductionGas_Mscfd => 0;

        /// <summary>
        /// Gets the flowrate of water injection in barrels per day.
        /// </summary>
        public double Flowrate_WaterInjection_bbld => 0;

        /// <summary>
        /// Gets the flowrate of gas injection in standard cubic feet per day, measured in millions.
        /// </summary>
        public double Flowrate_GasInjection_Mscfd => 0;

        /// <summary>
        /// Gets the flowrate of gas lift in standard cubic feet per day, measured in millions.
        /// </summary>
        public double Flowrate_GasLift_Mscfd => 0;

        /// <summary>
        /// Indicates whether steam injection is required.
        /// </summary>
        public bool SteamInjectionRequired => false;

        /// <summary>
        /// Maximum ambient temperature in degrees Celsius.
        /// </summary>
        public double MaximumAmbientTemperature_DegC => 22.0;
    }
}
