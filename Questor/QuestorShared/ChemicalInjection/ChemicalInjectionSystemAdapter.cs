/*
 * Passes every member of the per-system adapter interface straight through to the owning group's
 * adapter. Each chemical injection system in a group therefore sees the same technical database,
 * table, dosage lookup, pump weight factor, periods, tank choice and flow rates as the group
 * itself. Nothing is cached, so each read reflects whatever the group adapter returns at that
 * moment.
 */
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.QuestorShared.ChemicalInjection
{
    internal class ChemicalInjectionSystemAdapter : IChemicalInjectionSystemAdapter
    {
        /// <summary>
        /// Holds a reference to the group adapter, which all members below read on every access.
        /// </summary>
        private IChemicalInjectionGroupAdapter _groupAdapter;

        public ChemicalInjectionSystemAdapter(IChemicalInjectionGroupAdapter groupAdapter)
        {
            _groupAdapter = groupAdapter;
        }

        DBReader IChemicalInjectionSystemAdapter.TechnicalDatabase { get { return _groupAdapter.TechnicalDatabase; } }
        DataItem IChemicalInjectionSystemAdapter.TechnicalDatabaseTable { get { return _groupAdapter.TechnicalDatabaseTable; } }
        /// <summary>
        /// The system id is passed through unchanged, so the group adapter decides the dosage level
        /// for each chemical.
        /// </summary>
        ChemicalInjectionDosageLevel IChemicalInjectionSystemAdapter.GetDosageLevel(int chemicalSystemId) { return _groupAdapter.GetDosageLevel(chemicalSystemId); }
        double IChemicalInjectionSystemAdapter.PumpWeightFactor { get { return _groupAdapter.PumpWeightFactor; } }
        double IChemicalInjectionSystemAdapter.ResupplyPeriod_day { get { return _groupAdapter.ResupplyPeriod_day; } }
        double IChemicalInjectionSystemAdapter.BufferPeriod_day { get { return _groupAdapter.BufferPeriod_day; } }
        bool IChemicalInjectionSystemAdapter.PlasticTanks { get { return _groupAdapter.PlasticTanks; } }
        double IChemicalInjectionSystemAdapter.OilFlow_Mbbld { get { return _groupAdapter.OilFlow_Mbbld; } }
        double IChemicalInjectionSystemAdapter.GasFlow_MMscfd { get { return _groupAdapter.GasFlow_MMscfd; } }
        double IChemicalInjectionSystemAdapter.InjectionWaterFlow_Mbbld { get { return _groupAdapter.InjectionWaterFlow_Mbbld; } }
        double IChemicalInjectionSystemAdapter.ProducedWaterFlow_Mbbld { get { return _groupAdapter.ProducedWaterFlow_Mbbld; } }
        double IChemicalInjectionSystemAdapter.BallastFlow_Mbbld { get { return _groupAdapter.BallastFlow_Mbbld; } }
    }
}
