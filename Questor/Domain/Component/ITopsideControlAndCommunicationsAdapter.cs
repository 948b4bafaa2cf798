using RalnoTo.Questor.Core;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by DefaultTopsideControlAndCommunicationsAdapter, TopsideControlAndCommunicationsAdapter.
    /// </summary>
    public interface ITopsideControlAndCommunicationsAdapter : ICompAdapter
    {
        bool Wellhead { get; }
        bool Production { get; }
        bool Drilling { get; }
        bool Compression { get; }
        bool Quarters { get; }
        Topside.TopsideSubstructureType SubstructureType { get; }
        Topside.TopsideSubstructureSubType SubstructureSubType { get; }
        bool IntegrateExistingSystems { get; }
    }
}
