/*
 * Maps a terrain type and a construction type, each on its own, to two data-access keys, a terrain
 * factor and a construction factor, through two static tables. The constructor resolves both at
 * once. It stores them in properties that only the class can set, so the pair stays fixed for the
 * instance.
 */
using System.Collections.Generic;

using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Onshore;

namespace RalnoTo.Questor.Domain.Component
{
    internal class FactorDataArgs
    {
        /// <summary>
        /// The two lookups are independent. For example, BLASTROCK with ELEVATED yields
        /// PipelineTerrainFactorBlastRock and PipelineConstructionFactorElevated. A value absent
        /// from either table throws KeyNotFoundException.
        /// </summary>
        internal FactorDataArgs(TerrainType terrainType, TerrainConstructionType constructionType)
        {
            TerrainFactorDataItem = TerrainFactorDataItems[terrainType];
            ConstructionFactorDataItem = ConstructionFactorDataItems[constructionType];
        }
        internal DataItem TerrainFactorDataItem { get; private set; }
        internal DataItem ConstructionFactorDataItem { get; private set; }

        /// <summary>
        /// Holds the same seven terrain keys as the tables in ConstructionTypeDataArgs.
        /// </summary>
        private static readonly Dictionary<TerrainType, DataItem> TerrainFactorDataItems = new Dictionary<TerrainType, DataItem> {
            { TerrainType.BLASTROCK,                                    DataItem.PipelineTerrainFactorBlastRock},
            { TerrainType.IMPROVED_AREAS_URBAN,                         DataItem.PipelineTerrainFactorImprovedAreasUrban},
            { TerrainType.IMPROVED_AREAS_COUNTRYSIDE,                   DataItem.PipelineTerrainFactorImprovedAreasCountryside},
            { TerrainType.NORMAL_USE_CLEAR_ROCKY_AREA_GEOTECH_HIGH,     DataItem.PipelineTerrainFactorNormalUseClearRockyAreaGeoTechHigh},
            { TerrainType.VERY_MUSHY_SWAMPY_CULTIVATED,                 DataItem.PipelineTerrainFactorVeryMushySwampyCultivated},
            { TerrainType.NORMAL_USE_CLAY_NOT_ROCKY_GEOTECH_LOW,        DataItem.PipelineTerrainFactorNormalUseClayNotRockyGeoTechLow},
            { TerrainType.NORMAL_USE_SANDY_SANDSTONE_UNSTABLE_ROCK,     DataItem.PipelineTerrainFactorNormalUseSandySandstoneUnstableRock}
        };
        /// <summary>
        /// Covers SURFACE, BURIED and ELEVATED; any other construction type makes the constructor
        /// throw.
        /// </summary>
        private static readonly Dictionary<TerrainConstructionType, DataItem> ConstructionFactorDataItems = new Dictionary<TerrainConstructionType, DataItem> {
            { TerrainConstructionType.SURFACE,                          DataItem.PipelineConstructionFactorSurface},
            { TerrainConstructionType.BURIED,                           DataItem.PipelineConstructionFactorBuried},
            { TerrainConstructionType.ELEVATED,                         DataItem.PipelineConstructionFactorElevated}
        };
    }
}
