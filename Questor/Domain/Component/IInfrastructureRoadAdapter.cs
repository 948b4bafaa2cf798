using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Onshore;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by DefaultInfrastructureRoadAdapter.
    /// </summary>
    public interface IInfrastructureRoadAdapter : ICompAdapter
    {
        QValue DistanceToPF { get; }
        QValue DistanceToTF { get; }
        QValue DistancePFToTF { get; }
        QValue DistanceToWellGroups { get; }
        QValue RoadDistanceToRTF { get; }
        TerrainType InfrastructureTerrain { get; }
    }
}
