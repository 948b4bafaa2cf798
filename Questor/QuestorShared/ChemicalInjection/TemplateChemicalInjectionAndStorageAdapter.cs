/*
 * Serves a fixed template for chemical injection and storage. It returns the chemical groups it
 * was given, zero for the resupply and buffer periods and for every flow rate, and false for
 * plastic tanks.
 */
using System.Collections.Generic;

namespace RalnoTo.Questor.QuestorShared.ChemicalInjection
{
    public class TemplateChemicalInjectionAndStorageAdapter : IChemicalInjectionAndStorageAdapter
    {
        private readonly IEnumerable<ChemicalInjectionGroupInfo> _chemicalGroups;

        public TemplateChemicalInjectionAndStorageAdapter(IEnumerable<ChemicalInjectionGroupInfo> chemicalGroups)
        {
            // The sequence is kept as given and not copied into a list, so a lazy sequence is
            // enumerated again each time ChemicalGroups is read.
            _chemicalGroups = chemicalGroups;
        }

        IEnumerable<ChemicalInjectionGroupInfo> IChemicalInjectionAndStorageAdapter.ChemicalGroups { get { return _chemicalGroups; } }

        double IChemicalInjectionAndStorageAdapter.ResupplyPeriod_day { get { return 0.0; } }
        double IChemicalInjectionAndStorageAdapter.BufferPeriod_day { get { return 0.0; } }

        bool IChemicalInjectionAndStorageAdapter.PlasticTanks { get { return false; } }

        double IChemicalInjectionAndStorageAdapter.OilFlow_Mbbld { get { return 0.0; } }
        double IChemicalInjectionAndStorageAdapter.GasFlow_MMscfd { get { return 0.0; } }
        double IChemicalInjectionAndStorageAdapter.InjectionWaterFlow_Mbbld { get { return 0.0; } }
        double IChemicalInjectionAndStorageAdapter.ProducedWaterFlow_Mbbld { get { return 0.0; } }
        double IChemicalInjectionAndStorageAdapter.BallastFlow_Mbbld { get { return 0.0; } }
    }
}
