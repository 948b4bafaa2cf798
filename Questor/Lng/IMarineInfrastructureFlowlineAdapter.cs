using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Lng;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Lng
{
    /// <summary>
    /// The values the component reads from its owner; implemented by DefaultMarineInfrastructureFlowlineAdapter, MarineInfrastructureFlowlineAdapter.
    /// </summary>
    public interface IMarineInfrastructureFlowlineAdapter : ICompAdapter
    {
        double LngUnloadingRate_M3Day { get; }
        double LngFlowlineLength_m { get; }
        double RegasFacilityElevation_m { get; }
        int LngNumberOfFlowlines { get; }
        int LngFlowlineMaterial { get; }
    }
}
