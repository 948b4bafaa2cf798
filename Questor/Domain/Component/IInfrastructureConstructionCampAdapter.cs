using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the construction camp reads from its owner: whether an existing production area
    /// is near, the distances to it, and the construction manhours of each area.
    /// </summary>
    public interface IInfrastructureConstructionCampAdapter : ICompAdapter
    {
        QValue ExistingProductionArea { get; }
        QValue PopulationToPFDistance { get; }
        QValue PopulationToTFDistance { get; }
        QValue DistancePFToTF { get; }
        QValue WellManhours { get; }
        QValue PFManhours { get; }
        QValue TFManhours { get; }
        QValue RTFManhours { get; }
    }
}
