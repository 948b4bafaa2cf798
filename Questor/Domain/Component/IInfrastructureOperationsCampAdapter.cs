using RalnoTo.Questor.Core;
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by DefaultInfrastructureOperationsCampAdapter.
    /// </summary>
    public interface IInfrastructureOperationsCampAdapter : ICompAdapter
    {
        bool ConstructionCampPresent { get; }
        int MenPF { get; }
        int MenRTF { get; }
        int MenTF { get; }
    }
}
