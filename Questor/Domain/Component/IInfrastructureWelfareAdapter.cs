using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by DefaultInfrastructureWelfareAdapter.
    /// </summary>
    public interface IInfrastructureWelfareAdapter : ICompAdapter
    {
        bool WelfareRequired { get; }
        QValue OperationsCampPersonnel { get; }
    }
}
