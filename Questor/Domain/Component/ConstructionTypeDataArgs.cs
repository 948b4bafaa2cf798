/*
 * Translates a terrain type into three data-access keys, one each for buried, surface and elevated
 * pipeline construction, by looking it up in three static tables. The constructor does all the
 * lookups at once. Callers get an object whose three keys stay fixed for its lifetime, and can
 * then pick the one that matches the construction type they need. All three tables hold the same
 * seven terrain keys, and each pairs a terrain with the item of its own construction kind.
 */
using System.Collections.Generic;

using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Onshore;

namespace RalnoTo.Questor.Domain.Component
{
    internal class ConstructionTypeDataArgs
    {
        /// <summary>
        /// Every lookup uses the dictionary indexer. A terrain type missing from any table
        /// therefore throws KeyNotFoundException, no instance is created, and there is no partial
        /// result.
        /// </summary>
        internal ConstructionTypeDataArgs(TerrainType terrainType)
        {
            BuriedDataItem = BuriedDataItems[terrainType];
            SurfaceDataItem = SurfaceDataItems[terrainType];
            ElevatedDataItem = ElevatedDataItems[terrainType];
        }
        /// <summary>
        /// Set only by the constructor, so an instance never changes after it is created.
        /// </summary>
        internal DataItem BuriedDataItem { get; private set; }
        internal DataItem SurfaceDataItem { get; private set; }
        internal DataItem ElevatedDataItem { get; private set; }


        /// <summary>
        /// Static readonly tables are built once per type, before the first constructor call reads
        /// them. Readonly only stops the field being reassigned; entries could still be added or
        /// removed through the dictionary itself.
        /// </summary>
        private static readonly Dictionary<TerrainType, DataItem> BuriedDataItems = new Dictionary<TerrainType, DataItem> {
            { TerrainType.BLASTROCK,                                    DataItem.PipelineBuriedBlastRock},
            { TerrainType.IMPROVED_AREAS_URBAN,                         DataItem.PipelineBuriedImprovedAreasUrban},
            { TerrainType.IMPROVED_AREAS_COUNTRYSIDE,                   DataItem.PipelineBuriedImprovedAreasCountryside},
            { TerrainType.NORMAL_USE_CLEAR_ROCKY_AREA_GEOTECH_HIGH,     DataItem.PipelineBuriedNormalUseClearRockyAreaGeoTechHigh},
            { TerrainType.VERY_MUSHY_SWAMPY_CULTIVATED,                 DataItem.PipelineBuriedVeryMushySwampyCultivated},
            { TerrainType.NORMAL_USE_CLAY_NOT_ROCKY_GEOTECH_LOW,        DataItem.PipelineBuriedNormalUseClayNotRockyGeoTechLow},
            { TerrainType.NORMAL_USE_SANDY_SANDSTONE_UNSTABLE_ROCK,     DataItem.PipelineBuriedNormalUseSandySandstoneUnstableRock}
        };
        /// <summary>
        /// Keyed by the same seven terrain types as BuriedDataItems. A new terrain type must be
        /// added to all three tables, or the constructor will throw for it.
        /// </summary>
        private static readonly Dictionary<TerrainType, DataItem> SurfaceDataItems = new Dictionary<TerrainType, DataItem> {
            { TerrainType.BLASTROCK,                                    DataItem.PipelineSurfaceBlastRock},
            { TerrainType.IMPROVED_AREAS_URBAN,                         DataItem.PipelineSurfaceImprovedAreasUrban},
            { TerrainType.IMPROVED_AREAS_COUNTRYSIDE,                   DataItem.PipelineSurfaceImprovedAreasCountryside},
            { TerrainType.NORMAL_USE_CLEAR_ROCKY_AREA_GEOTECH_HIGH,     DataItem.PipelineSurfaceNormalUseClearRockyAreaGeoTechHigh},
            { TerrainType.VERY_MUSHY_SWAMPY_CULTIVATED,                 DataItem.PipelineSurfaceVeryMushySwampyCultivated},
            { TerrainType.NORMAL_USE_CLAY_NOT_ROCKY_GEOTECH_LOW,        DataItem.PipelineSurfaceNormalUseClayNotRockyGeoTechLow},
            { TerrainType.NORMAL_USE_SANDY_SANDSTONE_UNSTABLE_ROCK,     DataItem.PipelineSurfaceNormalUseSandySandstoneUnstableRock}
        };
        private static readonly Dictionary<TerrainType, DataItem> ElevatedDataItems = new Dictionary<TerrainType, DataItem> {
            { TerrainType.BLASTROCK,                                    DataItem.PipelineElevatedBlastRock},
            { TerrainType.IMPROVED_AREAS_URBAN,                         DataItem.PipelineElevatedImprovedAreasUrban},
            { TerrainType.IMPROVED_AREAS_COUNTRYSIDE,                   DataItem.PipelineElevatedImprovedAreasCountryside},
            { TerrainType.NORMAL_USE_CLEAR_ROCKY_AREA_GEOTECH_HIGH,     DataItem.PipelineElevatedNormalUseClearRockyAreaGeoTechHigh},
            { TerrainType.VERY_MUSHY_SWAMPY_CULTIVATED,                 DataItem.PipelineElevatedVeryMushySwampyCultivated},
            { TerrainType.NORMAL_USE_CLAY_NOT_ROCKY_GEOTECH_LOW,        DataItem.PipelineElevatedNormalUseClayNotRockyGeoTechLow},
            { TerrainType.NORMAL_USE_SANDY_SANDSTONE_UNSTABLE_ROCK,     DataItem.PipelineElevatedNormalUseSandySandstoneUnstableRock}
        };
    }
}
