using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by DefaultTerminalControlAndCommunicationsAdapter, TerminalControlAndCommunicationsAdapter.
    /// </summary>
    public interface ITerminalControlAndCommunicationsAdapter : ICompAdapter
    {
        double TotalInletRate_Mbbld { get; }
    }
}
