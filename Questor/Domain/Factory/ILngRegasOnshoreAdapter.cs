/*
 * Declares the read-only inputs that an onshore LNG regasification component takes from its owner:
 * the situation, terrain, site and export outlet elevations, gas design flow, reservoir pressure,
 * fluid properties, distance, and the monthly ambient temperature range. The members have getters
 * only, so the component cannot change its owner's values through this interface.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Lng;
using RalnoTo.Questor.Onshore;

namespace RalnoTo.Questor.Domain.Factory
{
    /// <summary>
    /// The values the component reads from its owner; implemented by LngRegasOnshoreAdapter.
    /// </summary>
    public interface ILngRegasOnshoreAdapter : ICompAdapter
    {
        LngSituationType LngRegasSituation { get; }
        TerrainType Terrain { get; }
        double ElevationM { get; }
        double ExportPipelineOutletElevationM { get; }
        /// <summary>
        /// The name gives the flow in standard cubic feet per day, while the lengths and elevations
        /// use kilometres and metres.
        /// </summary>
        double GasDesignFlowScfDay { get; }
        double ReservoirPressureBara { get; }
        double GasMolecularWeight { get; }
        double DensityAPI { get; }
        double DistanceToDPKm { get; }
        double MinMonthlyAmbientTemperature_DegC { get; }
        double MaxMonthlyAmbientTemperature_DegC { get; }
    }
}
