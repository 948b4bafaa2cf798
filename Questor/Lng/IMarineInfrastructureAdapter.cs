using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Lng;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Lng
{
    /// <summary>
    /// The values the component reads from its owner; implemented by DefaultMarineInfrastructureAdapter, LngLiquefactionOnshoreMarineInfrastructureAdapter, LngRegasOnshoreMarineInfrastructureAdapter.
    /// </summary>
    public interface IMarineInfrastructureAdapter : ICompAdapter
    {
        SpecificType SpecificComponentType { get; }
        double InletCapacityLngMbblPerDay { get; }
        double RegasOnshoreFacilityElevationM { get; }
    }
}
