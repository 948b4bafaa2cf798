/*
 * Extends the drilling contract with offshore values: water and reservoir depth in metres, ESP
 * counts and power, rig flags, pressures and gas lift settings, mixing methods with read-only
 * properties.
 */
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    public interface IComponentOffshoreDrilling : IComponentDrilling
    {
        double WaterDepthM();
        int RigSpecific();
        int ProductionWellsDownholeESP();
        double PowerPerESP_MW();
        bool MobileDrillRig();
        bool UseESP();
        bool TenderAssisted();
        double DesignPressurePsig();
        double WellheadShutInPressureBara { get; }
        double ReservoirDepthM { get; }
        bool IsHpHt { get; }
        bool GasLiftService { get; }
        double GasLiftFlowrateScfPerDay { get; }
    }
}
