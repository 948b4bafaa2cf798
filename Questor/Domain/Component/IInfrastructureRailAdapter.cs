using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Onshore;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by DefaultInfrastructureRailAdapter.
    /// </summary>
    public interface IInfrastructureRailAdapter : ICompAdapter
    {
        TerrainType InfrastructureTerrain { get; }
        QValue RailDistanceToRTF { get; }
        bool RailExportRequired { get; }
    }
}
