namespace RalnoTo.Questor.Domain.Component;

using RalnoTo.Questor.Lng;

/// <inheritdoc cref="ILngRegasOnshoreUtilitiesAdapter" />
internal class DefaultLngRegasOnshoreUtilitiesAdapter : ILngRegasOnshoreUtilitiesAdapter
{
    /// <inheritdoc />
    public double LngThroughputMMscfd => 50;

    /// <inheritdoc />
    public double VapourisationHeatingMediumKW => 10;

    /// <inheritdoc />
    public double LngProcessingHeatingMediumKW => 50;

    /// <inheritdoc />
    public double VapourisationSubCombFuelGas_MMScfd => 10;

    /// <inheritdoc />
    public double VapourHandlingCompressionTurbinePower_MW => 1;

    /// <inheritdoc />
    public double MarineInfrastructureLoadingArmsWt_Te => 1;

    /// <inheritdoc />
    public double MarineInfrastructureVapourReturnArmsWt_Te => 1;

    /// <inheritdoc />
    public double LngMeteringWt_Te => 1;

    /// <inheritdoc />
    public double LngStorageVol_m3 => 1;

    /// <inheritdoc />
    public double VapourHandlingTurbineDriversWt_Te => 1;

    /// <inheritdoc />
    public double VapourHandlingElectricDriversWt_Te => 1;

    /// <inheritdoc />
    public double VapourHandlingScrubbersWt_Te => 1;

    /// <inheritdoc />
    public double VapourHandlingCoolersWt_Te => 1;

    /// <inheritdoc />
    public double VapourHandlingRecondensersWt_Te => 1;

    /// <inheritdoc />
    public double VapourHandlingVapourReturnBlowersWt_Te => 1;

    /// <inheritdoc />
    public double LngPumpingInTankPumpsWt_Te => 1;

    /// <inheritdoc />
    public double LngPumpingLngProcessingPumpsWt_Te => 1;

    /// <inheritdoc />
    public double LngPumpingSendOutPumpsWt_Te => 1;

    /// <inheritdoc />
    public double LngProcessingDemethaniserWt_Te => 1;

    /// <inheritdoc />
    public double LngProcessingDeethaniserWt_Te => 1;

    /// <inheritdoc />
    public double LngProcessingStabiliserWt_Te => 1;

    /// <inheritdoc />
    public double LiquidsStorageNglWt_Te => 1;

    /// <inheritdoc />
    public double LiquidsStorageGasolineWt_Te => 1;

    /// <inheritdoc />
    public double LiquidsExportNglWt_Te => 1;

    /// <inheritdoc />
    public double LiquidsExportLpgWt_Te => 1;

    /// <inheritdoc />
    public double LiquidsExportGasolineWt_Te => 1;

    /// <inheritdoc />
    public double LiquidsExportMeteringWt_Te => 1;

    /// <inheritdoc />
    public double VapourisationSCChambersWt_Te => 1;

    /// <inheritdoc />
    public double VapourisationORWaterSupplyPumpWt_Te => 1;

    /// <inheritdoc />
    public double VapourisationORHeatExchangersWt_Te => 1;

    /// <inheritdoc />
    public double VapourisationORIntAndTreatStationWt_Te => 1;

    /// <inheritdoc />
    public double VapourisationIFHeatExchangersWt_Te => 1;

    /// <inheritdoc />
    public double VapourisationGasMeteringWt_Te => 1;

    /// <inheritdoc />
    public double OdourisationUnitWt_Te => 1;

    /// <inheritdoc />
    public double ControlAndCommunicationsWt_te => 5;

    /// <inheritdoc />
    public ILngRegasOnshorePowerAdapter LngRegasOnshorePowerAdapter =>
        new DefaultLngRegasOnshorePowerAdapter();

    /// <inheritdoc />
    public bool HasPowerGeneration => true;

    /// <inheritdoc />
    public double TotalEquipmentWt_Te => 1;

    /// <inheritdoc />
    public SpecificType SpecificComponentType => SpecificType.LngRegasOnshore;
}
