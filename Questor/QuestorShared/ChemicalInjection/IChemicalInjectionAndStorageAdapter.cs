/*
 * Supplies chemical injection and storage inputs: chemical groups, resupply and buffer periods in
 * days, a plastic tank flag, and the flow of each stream.
 */
using System.Collections.Generic;

namespace RalnoTo.Questor.QuestorShared.ChemicalInjection
{
    public interface IChemicalInjectionAndStorageAdapter
    {
        IEnumerable<ChemicalInjectionGroupInfo> ChemicalGroups { get; }
        double ResupplyPeriod_day { get; }
        double BufferPeriod_day { get; }
        bool PlasticTanks { get; }
        double OilFlow_Mbbld { get; }
        double GasFlow_MMscfd { get; }
        double InjectionWaterFlow_Mbbld { get; }
        double ProducedWaterFlow_Mbbld { get; }
        double BallastFlow_Mbbld { get; }
    }
}
