using System;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.Offshore;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by SubseaFlowlineAdapter.
    /// </summary>
    public interface ISubseaFlowlineAdapter : ICompAdapter
    {

    }
}
