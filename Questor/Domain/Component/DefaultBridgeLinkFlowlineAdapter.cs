using System;
using System.Collections.Generic;
using RalnoTo.Questor.Domain.Component.PipeSize;

namespace RalnoTo.Questor.Domain.Component;

internal class DefaultBridgeLinkFlowlineAdapter : IBridgeLinkFlowlineAdapter
{
    /// <summary>
    /// Placeholder for a flowline outside a bridge link process: no endpoints, so both ids are the
    /// undefined endpoint (Guid.Empty as text, as in BridgeLinkProcess), and no length.
    /// </summary>
    public SortedDictionary<string, IPipelineEndpoint> Endpoints { get; } = new SortedDictionary<string, IPipelineEndpoint>();
    public string[] EndpointIds => new[] { Guid.Empty.ToString(), Guid.Empty.ToString() };
    public double Length_m => 0.0;
    public double Temperature_degC => 20.0;
}
