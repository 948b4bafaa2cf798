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
        QValue DistancePFToTF { get; }
        QValue LinesPF { get; }
        QValue LinesTF { get; }
        QValue PowerLinesRTF { get; }
        bool PowerRequired { get; }
    }
}
