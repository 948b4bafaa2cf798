/*
 * Declares what the terminal civils component reads from its owner: the areas of power, pump,
 * metering and loading-arm equipment, the dimensions and counts of oil, gasoline, NGL and LPG
 * storage, the utility weights and the firefighting area. All members are get-only values except
 * LoadingArmAreaM2, which takes a transport type, so the area is asked for per transport type
 * alongside the three per-mode arm counts.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Onshore;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by TerminalCivilsAdapter.
    /// </summary>
    public interface ITerminalCivilsAdapter : ICompAdapter
    {
        double PowerDistributionAreaM2 { get; }
        double PowerGenerationAreaM2 { get; }
        double PowerUpsSystemAreaM2 { get; }
        double StorageOil_TankDiameter_m { get; }
        int StorageOil_NumTanks { get; }
        double StorageGasoline_TankDiameter_m { get; }
        int StorageGasoline_NumTanks { get; }
        /// <summary>
        /// Pressurised NGL and LPG storage is described by vessel type, diameter, length and vessel
        /// count, whereas oil and gasoline tanks have only a diameter and a tank count.
        /// </summary>
        PressurisedStorageVesselType StorageNGL_Type { get; }
        double StorageNGL_Diameter_m { get; }
        double StorageNGL_Length_m { get; }
        int StorageNGL_NumVessels { get; }
        PressurisedStorageVesselType StorageLPG_Type { get; }
        double StorageLPG_Diameter_m { get; }
        double StorageLPG_Length_m { get; }
        int StorageLPG_NumVessels { get; }
        double UtilityWeight_FuelGas { get; }
        double UtilityWeight_Flare { get; }
        double UtilityWeight_ClosedDrains { get; }
        double UtilityWeight_OpenDrains { get; }
        double UtilityWeight_PlantAir { get; }
        double UtilityWeight_InertGas { get; }
        double UtilityWeight_PlantWater { get; }
        double UtilityWeight_PlantSteam { get; }
        double UtilityWeight_Chemicals { get; }
        double UtilityWeight_DieselFuel { get; }
        /// <summary>
        /// Firefighting is given as an area, while the other utilities above are given as weights.
        /// </summary>
        double UtilityFirefightingArea_m2 { get; }
        int LoadingArmCount_Road { get; }
        int LoadingArmCount_Rail { get; }
        int LoadingArmCount_Marine { get; }
        double LoadingArmAreaM2(ProductTransportType prodTransType);
        double OilPumpsArea_SqM { get; }
        double NglPumpsArea_SqM { get; }
        double LpgPumpsArea_SqM { get; }
        double GasolinePumpsArea_SqM { get; }
        double OilMeteringArea_SqM { get; }
        double NglMeteringArea_SqM { get; }
        double LpgMeteringArea_SqM { get; }
        double GasolineMeteringArea_SqM { get; }
    }
}
