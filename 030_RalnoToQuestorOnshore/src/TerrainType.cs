namespace RalnoTo.Questor.Onshore
{
    /// <summary>
    /// The onshore terrains. The values are the terrain ids of the project defaults
    /// database (the OnshoreTerrain table) and of the terrain options stored in projects.
    /// </summary>
    public enum TerrainType
    {
        ArcticTundra = 1,
        Desert = 2,
        Grassland = 3,
        Jungle = 4,
        Mountainous = 5,
        Swamp = 6,
        Urban = 7,

        // The ground classes an onshore pipeline section is costed by.
        BLASTROCK = 11,
        IMPROVED_AREAS_URBAN = 12,
        IMPROVED_AREAS_COUNTRYSIDE = 13,
        NORMAL_USE_CLEAR_ROCKY_AREA_GEOTECH_HIGH = 14,
        VERY_MUSHY_SWAMPY_CULTIVATED = 15,
        NORMAL_USE_CLAY_NOT_ROCKY_GEOTECH_LOW = 16,
        NORMAL_USE_SANDY_SANDSTONE_UNSTABLE_ROCK = 17,

        // The site terrains an onshore LNG liquefaction plant is costed by (with ArcticTundra,
        // Swamp for mangrove and Mountainous for rugged ground).
        Marine,
        Transition,
        InPolarIce,
        Onshore,
        InshoreWater,

        // The ground a wellpad flowline is buried in (soil thermal conductivity).
        Offshore,
        Pipeline_R_O_W,
        Road_Crossing,
        Temperate,
        Tropical
    }
}
