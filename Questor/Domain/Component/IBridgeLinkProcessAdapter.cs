using System.Collections.Generic;
using RalnoTo.Questor.Domain.Component.PipeSize;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the bridge link process reads from its owner, and hands on to its flowlines
    /// through BridgeLinkFlowlineAdapter: the pipeline endpoints by id and the bridge length.
    /// </summary>
    public interface IBridgeLinkProcessAdapter : ICompAdapter
    {
        SortedDictionary<string, IPipelineEndpoint> PipelineEndpoints { get; }
        double BridgeLength_m { get; }
    }
}
