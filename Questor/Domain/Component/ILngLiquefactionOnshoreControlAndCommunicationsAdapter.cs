
namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by DefaultLngLiquefactionOnshoreControlAndCommunicationsAdapter.
    /// </summary>
    public interface ILngLiquefactionOnshoreControlAndCommunicationsAdapter : ICompAdapter
    {
        double CapacityLngMbblPerDay { get; }
        double CapacityGasFlowrateMMScfd { get; }
        SpecificType SpecificComponentType { get; }
    }
}
