/*
 * Extends the drilling contract for onshore wells: oil rates in bbl/d and gas rates in MMscf/d for
 * natural, pumped and gas-lift wells, with matching well counts, pump power and area.
 */
namespace RalnoTo.Questor.Domain.Component
{
    public interface IComponentOnshoreDrilling : IComponentDrilling
    {
        bool MobileDrillRig();
        double ProductionNatural_bbl_per_day();
        double ProductionPumped_bbl_per_day();
        double ProductionGasLift_bbl_per_day();
        double ProductionNatural_MMscf_per_day();
        double ProductionPumped_MMscf_per_day();
        double ProductionGasLift_MMscf_per_day();
        int NumberOfProductionNaturalWells();
        int NumberOfProductionPumpedWells();
        int NumberOfProductionGasLiftWells();
        double PumpedWellsPumpPower_megawatts();
        double PumpedWellsArea_m2();
        bool Winterisation();
        /// <summary>
        /// The only void member here, so callers use it for its effect on the component rather than
        /// for a value.
        /// </summary>
        void ForceDisposalWells();
        bool HasSteamInjection { get; }
    }
}
