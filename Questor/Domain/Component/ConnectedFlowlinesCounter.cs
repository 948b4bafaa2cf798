using System.Collections.Generic;
using System.Linq;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Counts the flowlines of the subsea links connected to a node, inbound or outbound, for
    /// one service or for all of them.
    /// </summary>
    static class ConnectedFlowlinesCounter
    {
        internal static int Inbound(QFieldDevComponent component, FlowlineFluidType fluidType)
        {
            return Count(component.InboundLinks, fluidType);
        }

        internal static int Outbound(QFieldDevComponent component, FlowlineFluidType fluidType)
        {
            return Count(component.OutboundLinks, fluidType);
        }

        internal static int Inbound(QFieldDevComponent component)
        {
            return component.InboundLinks.OfType<SubseaLink>().SelectMany(l => l.GetFlowlines()).Sum(f => f.NumberOfFlowlines);
        }

        static int Count(IEnumerable<QFieldDevComponent> links, FlowlineFluidType fluidType)
        {
            return links.OfType<SubseaLink>().Sum(l => l.GetNumberOfFlowlines(fluidType));
        }
    }
}
