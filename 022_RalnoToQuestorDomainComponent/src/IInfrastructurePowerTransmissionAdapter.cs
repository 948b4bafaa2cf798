using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Onshore;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by DefaultInfrastructurePowerTransmissionAdapter.
    /// </summary>
    public interface IInfrastructurePowerTransmissionAdapter : ICompAdapter
    {

    }
}
