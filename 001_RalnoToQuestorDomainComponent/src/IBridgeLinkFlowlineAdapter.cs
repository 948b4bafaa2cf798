using System.Collections.Generic;
using RalnoTo.Questor.Domain.Component.PipeSize;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by BridgeLinkFlowlineAdapter.
    /// </summary>
    public interface IBridgeLinkFlowlineAdapter : ICompAdapter
    {

    }
}
