using System.Collections.Generic;
using RalnoTo.Questor.Domain.Component.PipeSize;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by BridgeLinkFlowlineAdapter.
    /// </summary>
    public interface IBridgeLinkFlowlineAdapter : ICompAdapter
    {
        SortedDictionary<string, IPipelineEndpoint> Endpoints { get; }
        string[] EndpointIds { get; }
        double Length_m { get; }
        double Temperature_degC { get; }
    }
}
