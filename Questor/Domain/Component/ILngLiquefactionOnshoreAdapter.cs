/*
 * Declares the site and climate values that an onshore LNG liquefaction component reads from its
 * owner. They are plain doubles with the unit in each name, two enum-typed settings, a product
 * flag and a region string.
 */
using RalnoTo.Questor.Lng;
using RalnoTo.Questor.Onshore;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by DefaultLngLiquefactionOnshoreAdapter, LngLiquefactionOnshoreAdapter.
    /// </summary>
    public interface ILngLiquefactionOnshoreAdapter : ICompAdapter
    {
        double CoolingWaterTemperature_DegC { get; }
        bool MainProduct { get; }
        double ElevationM { get; }
        TerrainType Terrain { get; }
        /// <summary>
        /// The maximum and minimum are separate members, and nothing in this interface ties one to
        /// the other.
        /// </summary>
        double MaxMonthlyAmbientTemperature_DegC { get; }
        double MinMonthlyAmbientTemperature_DegC { get; }
        LngSituationType LngLiquefactionSituation { get; }
        string Region { get; }
    }
}
