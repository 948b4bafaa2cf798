/*
 * Provides fixed template settings for a chemical injection group. Only the database reader and
 * the table are supplied by the caller. Every other member returns a constant: no dosage level for
 * any chemical, a pump weight factor of 1.0, seven-day resupply and buffer periods, non-plastic
 * tanks, and zero for every flow rate. Since ChemicalInjectionSystemAdapter forwards to a group
 * adapter, systems built under this template see these same constants.
 */
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.QuestorShared.ChemicalInjection
{
    public class TemplateChemicalInjectionGroupAdapter : IChemicalInjectionGroupAdapter
    {
        private readonly DBReader _technicalDatabase;
        private readonly DataItem _technicalDatabaseTable;

        public TemplateChemicalInjectionGroupAdapter(DBReader technicalDatabase, DataItem technicalDatabaseTable)
        {
            _technicalDatabase = technicalDatabase;
            _technicalDatabaseTable = technicalDatabaseTable;
        }

        DBReader IChemicalInjectionGroupAdapter.TechnicalDatabase { get { return _technicalDatabase; } }
        DataItem IChemicalInjectionGroupAdapter.TechnicalDatabaseTable { get { return _technicalDatabaseTable; } }
        /// <summary>
        /// The id is ignored, so every chemical gets the None level.
        /// </summary>
        ChemicalInjectionDosageLevel IChemicalInjectionGroupAdapter.GetDosageLevel(int chemicalSystemId) { return ChemicalInjectionDosageLevel.None; }
        double IChemicalInjectionGroupAdapter.PumpWeightFactor { get { return 1.0; } }

        /// <summary>
        /// These seven-day periods differ from the storage template, which returns zero for both.
        /// </summary>
        double IChemicalInjectionGroupAdapter.ResupplyPeriod_day { get { return 7.0; } }
        double IChemicalInjectionGroupAdapter.BufferPeriod_day { get { return 7.0; } }

        bool IChemicalInjectionGroupAdapter.PlasticTanks { get { return false; } }

        double IChemicalInjectionGroupAdapter.OilFlow_Mbbld { get { return 0.0; } }
        double IChemicalInjectionGroupAdapter.GasFlow_MMscfd { get { return 0.0; } }
        double IChemicalInjectionGroupAdapter.InjectionWaterFlow_Mbbld { get { return 0.0; } }
        double IChemicalInjectionGroupAdapter.ProducedWaterFlow_Mbbld { get { return 0.0; } }
        double IChemicalInjectionGroupAdapter.BallastFlow_Mbbld { get { return 0.0; } }
    }
}
