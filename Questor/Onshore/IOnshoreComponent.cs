namespace RalnoTo.Questor.Onshore
{
    /// <summary>
    /// A component that stands onshore: its terrain, elevation and the manhours it takes to
    /// prefabricate and to construct on site.
    /// </summary>
    public interface IOnshoreComponent
    {
        /// <summary>
        /// Gets the pre-fabrication hours required to prefabricate this component.
        /// </summary>
        double Prefab_Manhours { get; }

        /// <summary>
        /// Gets the construction hours required to construct this component on site.
        /// </summary>
        double Construction_Manhours { get; }

        /// <summary>
        /// Gets the terrain type.
        /// </summary>
        TerrainType Terrain { get; }

        /// <summary>
        /// Gets the elevation of the component in meters.
        /// </summary>
        double Elevation_m { get; }
    }
}
