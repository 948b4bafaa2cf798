/*
 * Resolves a construction type and a terrain type into the database keys for steel construction
 * terrain factors. Three of the four lookups depend on terrain alone. Only
 * ConstructionFactorDataItem also depends on the construction type, through a two-level table
 * covering Buried, Surface and Elevated. All tables are static, built once and shared by every
 * instance, and the internal access keeps use within this assembly.
 */
using System.Collections.Generic;

using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Onshore
{
    /// <summary>
    /// Callers cannot change an instance: its properties have private setters and are assigned only
    /// in the constructor.
    /// </summary>
    internal class SteelConstructionTerrainFactorArgs
    {
        /// <summary>
        /// Every table maps the same seven terrains, so any of those terrains with Buried, Surface
        /// or Elevated resolves all four keys.
        /// </summary>
        internal SteelConstructionTerrainFactorArgs(
            TerrainConstructionType constructionType, TerrainType terrainType)
        {
            // Each lookup throws KeyNotFoundException for an unmapped key. The first three ignore
            // constructionType, so two construction types on the same terrain share these values.
            this.TerrainTableDataItem = TerrainTableDataItems[terrainType];
            this.TerrainSizeEnum = TerrainSizeEnums[terrainType];
            this.TerrainFactorEnum = TerrainFactorEnums[terrainType];
            // The only lookup that uses both keys. It is indexed by construction type first, then
            // terrain.
            this.ConstructionFactorDataItem =
                ConstructionFactorDataItems[constructionType][terrainType];
        }

        /// <summary>
        /// DataItem for the terrain factor table of the chosen terrain.
        /// </summary>
        internal DataItem TerrainTableDataItem { get; private set; }
        internal int TerrainSizeEnum { get; private set; }
        /// <summary>
        /// In every entry shown, the factor code is the size code for the same terrain plus 30, for
        /// example 25100701 and 25100731 for ArcticTundra.
        /// </summary>
        internal int TerrainFactorEnum { get; private set; }
        /// <summary>
        /// DataItem for the construction factor of this construction and terrain pair.
        /// </summary>
        internal DataItem ConstructionFactorDataItem { get; private set; }

        /// <summary>
        /// One terrain factor table item per terrain. Mountainous maps to the item spelled
        /// Mountains.
        /// </summary>
        private static readonly Dictionary<TerrainType, DataItem>
            TerrainTableDataItems = new Dictionary<TerrainType, DataItem>
            {
                {TerrainType.ArcticTundra, DataItem.SteelConstruction_TerrainFactorArcticTundra},
                {TerrainType.Desert, DataItem.SteelConstruction_TerrainFactorDesert},
                {TerrainType.Grassland, DataItem.SteelConstruction_TerrainFactorGrassland},
                {TerrainType.Jungle, DataItem.SteelConstruction_TerrainFactorJungle},
                {TerrainType.Mountainous, DataItem.SteelConstruction_TerrainFactorMountains},
                {TerrainType.Swamp, DataItem.SteelConstruction_TerrainFactorSwamp},
                {TerrainType.Urban, DataItem.SteelConstruction_TerrainFactorUrban}
            };

        /// <summary>
        /// Integer size codes per terrain, copied as-is into TerrainSizeEnum.
        /// </summary>
        private static readonly Dictionary<TerrainType, int>
            TerrainSizeEnums = new Dictionary<TerrainType, int>
            {
                {TerrainType.ArcticTundra, 25100701},
                {TerrainType.Desert, 25100301},
                {TerrainType.Grassland, 25100201},
                {TerrainType.Jungle, 25100501},
                {TerrainType.Mountainous, 25100601},
                {TerrainType.Swamp, 25100401},
                {TerrainType.Urban, 25100801},
            };

        /// <summary>
        /// Integer factor codes per terrain, copied as-is into TerrainFactorEnum.
        /// </summary>
        private static readonly Dictionary<TerrainType, int>
            TerrainFactorEnums = new Dictionary<TerrainType, int>
            {
                {TerrainType.ArcticTundra, 25100731},
                {TerrainType.Desert, 25100331},
                {TerrainType.Grassland, 25100231},
                {TerrainType.Jungle, 25100531},
                {TerrainType.Mountainous, 25100631},
                {TerrainType.Swamp, 25100431},
                {TerrainType.Urban, 25100831}
            };

        // Buried, no difference between surface_N and surface_S
        private static readonly Dictionary<
            TerrainConstructionType, Dictionary<TerrainType, DataItem>>
            ConstructionFactorDataItems = new Dictionary<
                TerrainConstructionType, Dictionary<TerrainType, DataItem>>
            {
                {
                    TerrainConstructionType.Buried, new Dictionary<TerrainType, DataItem>
                    {
                        {TerrainType.ArcticTundra, DataItem.SteelConstruction_ConstructionFactorBuriedArcticTundra},
                        {TerrainType.Desert, DataItem.SteelConstruction_ConstructionFactorBuriedDesert},
                        {TerrainType.Grassland, DataItem.SteelConstruction_ConstructionFactorBuriedGrassland},
                        {TerrainType.Jungle, DataItem.SteelConstruction_ConstructionFactorBuriedJungle},
                        {TerrainType.Mountainous, DataItem.SteelConstruction_ConstructionFactorBuriedMountainous},
                        {TerrainType.Swamp, DataItem.SteelConstruction_ConstructionFactorBuriedSwamp},
                        {TerrainType.Urban, DataItem.SteelConstruction_ConstructionFactorBuriedUrban}
                    }
                },
                {
                    TerrainConstructionType.Surface, new Dictionary<TerrainType, DataItem>
                    {
                        {TerrainType.ArcticTundra, DataItem.SteelConstruction_ConstructionFactorSurfaceArcticTundra},
                        {TerrainType.Desert, DataItem.SteelConstruction_ConstructionFactorSurfaceDesert},
                        {TerrainType.Grassland, DataItem.SteelConstruction_ConstructionFactorSurfaceGrassland},
                        {TerrainType.Jungle, DataItem.SteelConstruction_ConstructionFactorSurfaceJungle},
                        {TerrainType.Mountainous, DataItem.SteelConstruction_ConstructionFactorSurfaceMountainous},
                        {TerrainType.Swamp, DataItem.SteelConstruction_ConstructionFactorSurfaceSwamp},
                        {TerrainType.Urban, DataItem.SteelConstruction_ConstructionFactorSurfaceUrban}
                    }
                },
                {
                    TerrainConstructionType.Elevated, new Dictionary<TerrainType, DataItem>
                    {
                        {TerrainType.ArcticTundra, DataItem.SteelConstruction_ConstructionFactorElevatedArcticTundra},
                        {TerrainType.Desert, DataItem.SteelConstruction_ConstructionFactorElevatedDesert},
                        {TerrainType.Grassland, DataItem.SteelConstruction_ConstructionFactorElevatedGrassland},
                        {TerrainType.Jungle, DataItem.SteelConstruction_ConstructionFactorElevatedJungle},
                        {TerrainType.Mountainous, DataItem.SteelConstruction_ConstructionFactorElevatedMountainous},
                        {TerrainType.Swamp, DataItem.SteelConstruction_ConstructionFactorElevatedSwamp},
                        {TerrainType.Urban, DataItem.SteelConstruction_ConstructionFactorElevatedUrban}
                    }
                }
            };
    }
}
