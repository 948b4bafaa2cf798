/*
 * Passes two station facts on for control-and-communications sizing: whether the station has a
 * booster function, and its function count.
 */
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    internal class PipelineOnshoreStationControlAndCommsAdapter : IPipelineOnshoreStationControlAndCommsAdapter, ICompAdapter
    {
        public PipelineOnshoreStationControlAndCommsAdapter(PipelineOnshoreStation station)
        {
            Station = station;
        }

        private PipelineOnshoreStation Station { get; }

        bool IPipelineOnshoreStationControlAndCommsAdapter.HasFunctionBooster => Station.HasFunctionBooster;
        int IPipelineOnshoreStationControlAndCommsAdapter.FunctionCount => Station.FunctionCount;
    }
}
