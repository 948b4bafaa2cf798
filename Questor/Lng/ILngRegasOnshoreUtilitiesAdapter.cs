/*
 * Declares everything an onshore regasification utilities component reads from its owner:
 * throughput, heating-medium and fuel gas demands, turbine power, the weight in tonnes of each
 * equipment group, storage volume and a total weight. It also exposes the power adapter itself, so
 * the utilities component can reach the power inputs through the same owner. It also reports a
 * component type.
 */
using RalnoTo.Questor.Lng;

using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Lng
{
    /// <summary>
    /// The values the component reads from its owner; implemented by DefaultLngRegasOnshoreUtilitiesAdapter, LngRegasOnshoreUtilitiesAdapter.
    /// </summary>
    public interface ILngRegasOnshoreUtilitiesAdapter : ICompAdapter
    {
        double LngThroughputMMscfd { get; }
        double VapourisationHeatingMediumKW { get; }
        double LngProcessingHeatingMediumKW { get; }
        double VapourisationSubCombFuelGas_MMScfd { get; }
        double VapourHandlingCompressionTurbinePower_MW { get; }
        double MarineInfrastructureLoadingArmsWt_Te { get; }
        double MarineInfrastructureVapourReturnArmsWt_Te { get; }
        double LngMeteringWt_Te { get; }
        /// <summary>
        /// Storage is given as a volume in m3, unlike the neighbouring members, which are weights
        /// in tonnes.
        /// </summary>
        double LngStorageVol_m3 { get; }
        double VapourHandlingTurbineDriversWt_Te { get; }
        double VapourHandlingElectricDriversWt_Te { get; }
        double VapourHandlingScrubbersWt_Te { get; }
        double VapourHandlingCoolersWt_Te { get; }
        double VapourHandlingRecondensersWt_Te { get; }
        double VapourHandlingVapourReturnBlowersWt_Te { get; }
        double LngPumpingInTankPumpsWt_Te { get; }
        double LngPumpingLngProcessingPumpsWt_Te { get; }
        double LngPumpingSendOutPumpsWt_Te { get; }
        double LngProcessingDemethaniserWt_Te { get; }
        double LngProcessingDeethaniserWt_Te { get; }
        double LngProcessingStabiliserWt_Te { get; }
        double LiquidsStorageNglWt_Te { get; }
        double LiquidsStorageGasolineWt_Te { get; }
        double LiquidsExportNglWt_Te { get; }
        double LiquidsExportLpgWt_Te { get; }
        double LiquidsExportGasolineWt_Te { get; }
        double LiquidsExportMeteringWt_Te { get; }
        double VapourisationSCChambersWt_Te { get; }
        double VapourisationORWaterSupplyPumpWt_Te { get; }
        double VapourisationORHeatExchangersWt_Te { get; }
        double VapourisationORIntAndTreatStationWt_Te { get; }
        double VapourisationIFHeatExchangersWt_Te { get; }
        double VapourisationGasMeteringWt_Te { get; }
        double OdourisationUnitWt_Te { get; }
        /// <summary>
        /// Gives the power adapter object rather than copies of its values, so readers see the
        /// power inputs exactly as that adapter reports them.
        /// </summary>
        ILngRegasOnshorePowerAdapter LngRegasOnshorePowerAdapter { get; }
        /// <summary>
        /// Separate from the power adapter's PowerGenerationType flag, and nothing in this
        /// interface ties the two together.
        /// </summary>
        bool HasPowerGeneration { get; }
        /// <summary>
        /// A single total from the owner; this interface does not require it to equal the sum of
        /// the individual equipment weights above.
        /// </summary>
        double TotalEquipmentWt_Te { get; }
        SpecificType SpecificComponentType { get; }
    }
}
