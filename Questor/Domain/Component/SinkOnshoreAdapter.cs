/*
 * Declares the data a sink onshore component takes its elevation, type flags and terrain from,
 * along with a default implementation.
 */
using RalnoTo.Questor.Onshore;

namespace RalnoTo.Questor.Domain.Component {
    public class DefaultSinkOnshoreAdapter : ISinkOnshoreAdapter {
        public DefaultSinkOnshoreAdapter() {}

        /// <summary>
        /// Fixed values: 100 m, both flags false, grassland terrain.
        /// </summary>
        public double Elevation_m => 100;
        public bool AreAllInboundPipelinesGas => false;
        public bool IsProductionFacility => false;
        public TerrainType Terrain => TerrainType.Grassland;
    }

    public interface ISinkOnshoreAdapter : ICompAdapter {
        double Elevation_m { get; }
        bool AreAllInboundPipelinesGas { get; }
        bool IsProductionFacility { get; }
        TerrainType Terrain { get; }
    }
}
