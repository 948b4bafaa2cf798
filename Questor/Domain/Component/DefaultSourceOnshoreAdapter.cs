namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Class DefaultSourceOnshoreAdapter.
    /// </summary>
    /// <seealso cref="RalnoTo.Questor.Domain.Component.ISourceOnshoreAdapter" />
    public class DefaultSourceOnshoreAdapter:ISourceOnshoreAdapter
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="DefaultSourceOnshoreAdapter"/> class.
        /// </summary>
        public DefaultSourceOnshoreAdapter()
        {
            
        }

        /// <summary>
        /// Gets the elevation under source.
        /// </summary>
        /// <value>The elevation.</value>
        public double Elevation_m => 100.0;

        /// <summary>
        /// Gets the type of the onshore source.
        /// </summary>
        /// <value>The type of the onshore source.</value>
        public Onshore.OnshoreSourceTypes OnshoreSourceType => Onshore.OnshoreSourceTypes.Generic;

        /// <summary>
        /// Gets the water injection source.
        /// </summary>
        /// <value>The water injection source.</value>
        public SourceOnshore.OnshoreSourceWaterInjectionSources WaterInjectionSource => SourceOnshore.OnshoreSourceWaterInjectionSources.Aquifer;

        /// <summary>
        /// Gets the terrain.
        /// </summary>
        /// <value>The terrain.</value>
        public Onshore.TerrainType Terrain => Onshore.TerrainType.Grassland;
    }
}
