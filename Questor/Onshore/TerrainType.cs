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

        // The ground classes an onshore pipeline section is costed by: another version's names of
        // the seven terrains above, which the section's terrain list and crossing tables key by.
        BLASTROCK = Mountainous,
        IMPROVED_AREAS_URBAN = Urban,
        IMPROVED_AREAS_COUNTRYSIDE = Grassland,
        NORMAL_USE_CLEAR_ROCKY_AREA_GEOTECH_HIGH = ArcticTundra,
        VERY_MUSHY_SWAMPY_CULTIVATED = Swamp,
        NORMAL_USE_CLAY_NOT_ROCKY_GEOTECH_LOW = Jungle,
        NORMAL_USE_SANDY_SANDSTONE_UNSTABLE_ROCK = Desert,

        // The site terrains an onshore LNG liquefaction plant is costed by (with ArcticTundra,
        // Swamp for mangrove and Mountainous for rugged ground).
        Marine = 18,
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
