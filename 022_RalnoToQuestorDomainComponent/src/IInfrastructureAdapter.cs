using RalnoTo.Questor.Core;
using RalnoTo.Questor.Onshore;
using System;
using System.Linq;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by DefaultInfrastructureAdapter, InfrastructureAdapter.
    /// </summary>
    public interface IInfrastructureAdapter : ICompAdapter
    {

    }
}
