/*
 * Resolves a construction type and a terrain type into the database keys for the steel
 * construction cost table: one DataItem plus two integer codes. The constructor indexes three
 * static nested dictionaries, first by TerrainConstructionType and then by TerrainType, and stores
 * the results in properties. The tables are built once for the type and shared by every instance.
 * Each table covers Buried, Surface and Elevated with the same seven terrains, so any pair from
 * those sets finds one entry in each table.
 */
using System.Collections.Generic;

using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Onshore
{
    /// <summary>
    /// Callers cannot change an instance: its properties have private setters and are assigned only
    /// in the constructor.
    /// </summary>
    public class SteelConstructionCostDataArgs
    {
        /// <summary>
        /// No other constructor exists, so every instance carries a matching DataItem and both
        /// codes for one pair.
        /// </summary>
        public SteelConstructionCostDataArgs(TerrainConstructionType constructionType, TerrainType terrainType)
        {
            // The Dictionary indexer throws KeyNotFoundException for a construction type or
            // terrain with no entry. An unsupported pair therefore fails here instead of yielding
            // a default key.
            this.TableDataItem = TableDataItems[constructionType][terrainType];
            // The size and spread codes use the same two-level lookup. Adding a terrain or
            // construction type needs entries in all three tables, or construction throws partway
            // through.
            this.SizeEnum = SizeEnums[constructionType][terrainType];
            // In every entry shown, the spread code is the size code for the same pair plus 30,
            // for example 9503701 and 9503731 for Buried ArcticTundra. Keeping that pattern keeps
            // the two tables in step.
            this.SpreadEnum = SpreadEnums[constructionType][terrainType];
        }

        /// <summary>
        /// DataItem naming the cost table for this construction and terrain pair.
        /// </summary>
        public DataItem TableDataItem { get; private set; }
        /// <summary>
        /// Integer code taken as-is from SizeEnums. No conversion or check happens here.
        /// </summary>
        public int SizeEnum { get; private set; }
        /// <summary>
        /// Integer code taken as-is from SpreadEnums for the same pair.
        /// </summary>
        public int SpreadEnum { get; private set; }

        // Buried, no difference between number of bridge support legs
        private static readonly Dictionary<
            TerrainConstructionType, Dictionary<TerrainType, DataItem>>
            TableDataItems = new Dictionary<
                TerrainConstructionType, Dictionary<TerrainType, DataItem>>
            {
                {
                    TerrainConstructionType.Buried, new Dictionary<TerrainType, DataItem>
                    {
                        {TerrainType.ArcticTundra, DataItem.SteelConstructionCost_BuriedArcticTundra},
                        {TerrainType.Desert, DataItem.SteelConstructionCost_BuriedDesert},
                        {TerrainType.Grassland, DataItem.SteelConstructionCost_BuriedGrassland},
                        {TerrainType.Jungle, DataItem.SteelConstructionCost_BuriedJungle},
                        {TerrainType.Mountainous, DataItem.SteelConstructionCost_BuriedMountainous},
                        {TerrainType.Swamp, DataItem.SteelConstructionCost_BuriedSwamp},
                        {TerrainType.Urban, DataItem.SteelConstructionCost_BuriedUrban}
                    }
                },
                {
                    TerrainConstructionType.Surface, new Dictionary<TerrainType, DataItem>
                    {
                        {TerrainType.ArcticTundra, DataItem.SteelConstructionCost_SurfaceArcticTundra},
                        {TerrainType.Desert, DataItem.SteelConstructionCost_SurfaceDesert},
                        {TerrainType.Grassland, DataItem.SteelConstructionCost_SurfaceGrassland},
                        {TerrainType.Jungle, DataItem.SteelConstructionCost_SurfaceJungle},
                        {TerrainType.Mountainous, DataItem.SteelConstructionCost_SurfaceMountainous},
                        {TerrainType.Swamp, DataItem.SteelConstructionCost_SurfaceSwamp},
                        {TerrainType.Urban, DataItem.SteelConstructionCost_SurfaceUrban}
                    }
                },
                {
                    TerrainConstructionType.Elevated, new Dictionary<TerrainType, DataItem>
                    {
                        {TerrainType.ArcticTundra, DataItem.SteelConstructionCost_ElevatedArcticTundra},
                        {TerrainType.Desert, DataItem.SteelConstructionCost_ElevatedDesert},
                        {TerrainType.Grassland, DataItem.SteelConstructionCost_ElevatedGrassland},
                        {TerrainType.Jungle, DataItem.SteelConstructionCost_ElevatedJungle},
                        {TerrainType.Mountainous, DataItem.SteelConstructionCost_ElevatedMountainous},
                        {TerrainType.Swamp, DataItem.SteelConstructionCost_ElevatedSwamp},
                        {TerrainType.Urban, DataItem.SteelConstructionCost_ElevatedUrban}
                    }
                }
            };

        // Buried, no difference between number of bridge support legs
        private static readonly Dictionary<
            TerrainConstructionType, Dictionary<TerrainType, int>>
            SizeEnums = new Dictionary<
                TerrainConstructionType, Dictionary<TerrainType, int>>
            {
                {
                    TerrainConstructionType.Buried, new Dictionary<TerrainType, int>
                    {
                        {TerrainType.ArcticTundra, 9503701},
                        {TerrainType.Desert, 9503301},
                        {TerrainType.Grassland, 9503201},
                        {TerrainType.Jungle, 9503501},
                        {TerrainType.Mountainous, 9503601},
                        {TerrainType.Swamp, 9503401},
                        {TerrainType.Urban, 9503801},
                    }
                },
                {
                    TerrainConstructionType.Surface, new Dictionary<TerrainType, int>
                    {
                        {TerrainType.ArcticTundra, 9504401},
                        {TerrainType.Desert, 9504001},
                        {TerrainType.Grassland, 9503901},
                        {TerrainType.Jungle, 9504201},
                        {TerrainType.Mountainous, 9504301},
                        {TerrainType.Swamp, 9504101},
                        {TerrainType.Urban, 9504501}
                    }
                },
                {
                    TerrainConstructionType.Elevated, new Dictionary<TerrainType, int>
                    {
                        {TerrainType.ArcticTundra, 9505101},
                        {TerrainType.Desert, 9504701},
                        {TerrainType.Grassland, 9504601},
                        {TerrainType.Jungle, 9504901},
                        {TerrainType.Mountainous, 9505001},
                        {TerrainType.Swamp, 9504801},
                        {TerrainType.Urban, 9505201}
                    }
                }
            };

        // Buried, no difference between number of bridge support legs
        private static readonly Dictionary<
            TerrainConstructionType, Dictionary<TerrainType, int>>
            SpreadEnums = new Dictionary<
                TerrainConstructionType, Dictionary<TerrainType, int>>
            {
                {
                    TerrainConstructionType.Buried, new Dictionary<TerrainType, int>
                    {
                        {TerrainType.ArcticTundra, 9503731},
                        {TerrainType.Desert, 9503331},
                        {TerrainType.Grassland, 9503231},
                        {TerrainType.Jungle, 9503531},
                        {TerrainType.Mountainous, 9503631},
                        {TerrainType.Swamp, 9503431},
                        {TerrainType.Urban, 9503831},
                    }
                },
                {
                    TerrainConstructionType.Surface, new Dictionary<TerrainType, int>
                    {
                        {TerrainType.ArcticTundra, 9504431},
                        {TerrainType.Desert, 9504031},
                        {TerrainType.Grassland, 9503931},
                        {TerrainType.Jungle, 9504231},
                        {TerrainType.Mountainous, 9504331},
                        {TerrainType.Swamp, 9504131},
                        {TerrainType.Urban, 9504531}
                    }
                },
                {
                    TerrainConstructionType.Elevated, new Dictionary<TerrainType, int>
                    {
                        {TerrainType.ArcticTundra, 9505131},
                        {TerrainType.Desert, 9504731},
                        {TerrainType.Grassland, 9504631},
                        {TerrainType.Jungle, 9504931},
                        {TerrainType.Mountainous, 9505031},
                        {TerrainType.Swamp, 9504831},
                        {TerrainType.Urban, 9505231}
                    }
                }
            };
    }
}
