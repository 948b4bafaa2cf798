using RalnoTo.Questor.Core;
using RalnoTo.Questor.Onshore;
using RalnoTo.Questor.Lng;
using RalnoTo.Questor.Domain.Component.Metrics;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by DefaultLngRegasOnshoreControlAndCommunicationsAdapter, LngRegasOnshoreControlAndCommunicationsAdapter.
    /// </summary>
    public interface ILngRegasOnshoreControlAndCommunicationsAdapter : ICompAdapter
    {
        double InletCapacityLngMbblPerDay { get; }
        SpecificType SpecificComponentType { get; }
        double GasExportFlowrateMMScfd { get; }
    }
}
