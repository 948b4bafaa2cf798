/*
 * Declares the read-only values the tanker component takes from its owner: water depth, production
 * and injection rates, offloading hose rate, topsides operating weight, riser and subsea counts,
 * and flags for linked topsides, seawater lift and test lines. The suffix of each name gives its
 * unit.
 */
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by DefaultTankerAdapter, TankerAdapter.
    /// </summary>
    public interface ITankerAdapter : ICompAdapter
    {
        double WaterDepth_m { get; }
        bool HasLinkedTopsides { get; }
        double OilProductionRate_bpd { get; }
        double WaterInjectionRate_bpd { get; }
        double GasInjectionRate_MMscfd { get; }
        double GasLiftRate_MMscfd { get; }
        double OffloadingHoseRate_Mbbld { get; }
        double TopsidesOperatingWeightTe { get; }
        int NumberOfRisers { get; }
        int NumberOfSubseas { get; }
        bool HasTopsidesSeawaterLift { get; }
        bool HasSubseaWithTestLine { get; }
    }
}
