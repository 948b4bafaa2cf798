namespace RalnoTo.Questor.Onshore
{
    /// <summary>
    /// How a line is laid across the terrain.
    /// </summary>
    public enum TerrainConstructionType
    {
        Buried = 0,
        Surface = 1,
        Elevated = 2,
        /// <summary>Laid above ground without heat tracing.</summary>
        AboveGroundCold = 3,
        /// <summary>Laid above ground with heat tracing.</summary>
        AboveGroundHeated = 4,

        BURIED = Buried,
        SURFACE = Surface,
        ELEVATED = Elevated,
        BelowGround = Buried,
        AboveGround = Elevated,

        // Crossing construction of the wellpad flowline bundles, from another program version.
        MediumDensity = 5,
        Riser = 6,
        BuriedClad = 7
    }
}
