/*
 * Feeds a flowline from its owning BridgeLinkProcess. Endpoints, endpoint IDs and bridge length
 * are read through the process on each access, while temperature and API gravity are fixed
 * constants.
 */
using System.Collections.Generic;
using RalnoTo.Questor.Domain.Component.PipeSize;

namespace RalnoTo.Questor.Domain.Component;

internal class BridgeLinkFlowlineAdapter : IBridgeLinkFlowlineAdapter, ICompAdapter
{
    private BridgeLinkProcess _process;

    public BridgeLinkFlowlineAdapter(BridgeLinkProcess process)
    {
        _process = process;
    }

    public SortedDictionary<string, IPipelineEndpoint> Endpoints => _process.Adapter.PipelineEndpoints;
    public string[] EndpointIds => _process.EndpointIds;
    public double Length_m => _process.Adapter.BridgeLength_m;
    public double Temperature_degC => 20.0; // 68F 
    public double LiquidDensity_Api => 37.0;
}
