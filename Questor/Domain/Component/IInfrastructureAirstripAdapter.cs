using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by DefaultInfrastructureAirstripAdapter.
    /// </summary>
    public interface IInfrastructureAirstripAdapter : ICompAdapter
    {
        bool PFAccessGood { get; }
        bool TFAccessGood { get; }
    }
}
