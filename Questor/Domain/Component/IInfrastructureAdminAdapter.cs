using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by DefaultInfrastructureAdminAdapter.
    /// </summary>
    public interface IInfrastructureAdminAdapter : ICompAdapter
    {
        bool ConstructionCampPresent { get; }
        QValue ConstructionCampPersonnel { get; }
    }
}
