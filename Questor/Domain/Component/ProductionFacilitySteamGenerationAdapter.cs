namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Provides the interface between the <see cref="ProductionFacility"/> and
    /// the technical object that represents the steam generation.
    /// </summary>
    internal partial class ProductionFacilitySteamGenerationAdapter : ISteamGenerationAdapter, ICompAdapter
    {
        /// <summary>
        /// Gets a reference to the utilities of the <see cref="ProductionFacility"/>.
        /// </summary>
        private readonly ProductionFacilityUtilities _utilities;

        /// <summary>
        /// Constructor of a production facility steam generation adapter.
        /// </summary>
        /// <param name="utilities"> Defines the utilities of the production facility. </param>
        public ProductionFacilitySteamGenerationAdapter(ProductionFacilityUtilities utilities)
        {
            // The adapter holds no state of its own, so every property reads the facility's
            // current values through this reference when it is called.
            _utilities = utilities;
        }
    }

    /// <summary>
    /// Interface is with in <see cref="ProductionFacilitySteamGenerationAdapter"/>
    /// Interface needed to calculate steam generation.
    /// </summary>
    internal partial class ProductionFacilitySteamGenerationAdapter
    {
        /// <summary>
        /// Gets Oil processing volume going to steam generation process.
        /// </summary>
        double ISteamGenerationAdapter.OilCapacityForSteamGeneration_m3day
        {
            // The value is passed through unchanged, so the unit is whatever the facility adapter
            // reports for this figure.
            get { return _utilities.Adapter.OilCapacityForSteamGeneration_m3day; }
        }

        /// <summary>
        /// Gets Reservoir pressure. [bara]
        /// </summary>
        double ISteamGenerationAdapter.ReservoirPressure_bara
        {
            get { return _utilities.Adapter.ReservoirPressure_bara; }
        }

        /// <summary>
        /// Gets Steam Injection Target Pressure [bara]. For backward calculations
        /// discharge pressure from LP pump needs to be calculated. By default,
        /// discharge press is calculated from Op.Press. + 3.5 bar, but this is
        /// wrong for Steam - thus we need to replace it.
        /// </summary>
        double ISteamGenerationAdapter.SteamInjectionTargetPressure_bara
        {
            // The steam adapter supplies its own target pressure here, so the steam calculation
            // does not use an operating pressure plus a fixed margin.
            get { return _utilities.Adapter.SteamInjectionTargetPressure_bara; }
        }

        /// <summary>
        /// Gets Top-up water temperature, taken from the ambient water temperature. [degC]
        /// </summary>
        double ISteamGenerationAdapter.TopUpWaterTemperature_degC
        {
            // Top-up water is taken in at ambient conditions, so the ambient water temperature
            // stands in for it.
            get { return _utilities.Adapter.AmbientWaterTemperature_degC; }
        }

        /// <summary>
        /// Gets Recycled water temperature. [degC]
        /// </summary>
        double ISteamGenerationAdapter.RecycledWaterTemperature_degC
        {
            // Recycled water comes back from produced water, so it enters steam generation at the
            // produced-water temperature.
            get { return _utilities.Adapter.ProducedWaterTemperature_degC; }
        }
    }

}
