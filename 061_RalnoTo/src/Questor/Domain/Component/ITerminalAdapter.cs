using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Onshore;
using System.Linq;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by DefaultTerminalAdapter, TerminalAdapter.
    /// </summary>
    public interface ITerminalAdapter : ICompAdapter
    {

    }
}
