/*
 * Declares what an onshore LNG liquefaction utilities component reads from its owner: throughput,
 * equipment and storage sizes as unit-suffixed doubles, plus a component type.
 */
using RalnoTo.Questor.Lng;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by DefaultLngLiquefactionOnshoreUtilitiesAdapter, LngLiquefactionOnshoreUtilitiesAdapter.
    /// </summary>
    public interface ILngLiquefactionOnshoreUtilitiesAdapter : ICompAdapter
    {
        double GasThroughputMMscfd { get; }
        bool HasPowerGeneration { get; }
        /// <summary>
        /// This member returns another adapter rather than a value, so the utilities component
        /// reaches the power component's inputs through this one.
        /// </summary>
        ILngLiquefactionOnshorePowerAdapter LngLiquefactionOnshorePowerAdapter { get; }
        double LngMeteringWt_Te { get; }
        double LngStorageVol_m3 { get; }
        double MarineInfrastructureLoadingArmsWt_Te { get; }
        double MarineInfrastructureVapourReturnArmsWt_Te { get; }
        SpecificType SpecificComponentType { get; }
        double TotalEquipmentWt_Te { get; }
    }
}
