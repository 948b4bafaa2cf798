using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.QuestorShared.ChemicalInjection;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Topsides implementation of IChemicalInjectionGroupAdapter for Water Injection.
    /// </summary>
    internal class TopsidesChemicalInjectionWaterInjectionAdapter : TopsidesChemicalInjectionGroupAdapter
    {
        private TopsidesChemicalInjectionAndStorageAdapter _topsidesChemicalInjectionAdapter;

        /// <summary>
        /// Constructs an adapter containing access to Water Injection chemical system ids.
        /// </summary>
        /// <param name="chemicalInjectionAdapter">The underlying Topsides storage and injection adapter.</param>
        public TopsidesChemicalInjectionWaterInjectionAdapter(TopsidesChemicalInjectionAndStorageAdapter chemicalInjectionAdapter) : 
            base(chemicalInjectionAdapter)
        {
            _topsidesChemicalInjectionAdapter = chemicalInjectionAdapter;
        }

        /// <summary>
        /// Provides access to the chemical system id dataset table.
        /// </summary>
        public override DataItem TechnicalDatabaseTable
        {
            get { return DataItem.ChemicalDosageTopsideWaterInjection; }
        }

        /// <summary>
        /// Determines if the supplied chemical system is injectable.
        /// </summary>
        public override ChemicalInjectionDosageLevel GetDosageLevel(int chemicalSystemId)
        {
            ChemicalInjectionDosageLevel dosageLevel = ChemicalInjectionDosageLevel.None;
            if (_topsidesChemicalInjectionAdapter.IsWaterInjectionSelected)
            {
                switch ((TopsidesChemicalInjectionWaterInjectionSystemId)chemicalSystemId)
                {
                    case TopsidesChemicalInjectionWaterInjectionSystemId.ScaleInhibitor:
                    case TopsidesChemicalInjectionWaterInjectionSystemId.CorrosionInhibitor:
                    case TopsidesChemicalInjectionWaterInjectionSystemId.Biocide:
                    case TopsidesChemicalInjectionWaterInjectionSystemId.OxygenScavenger:
                        dosageLevel = ChemicalInjectionDosageLevel.Medium;
                        break;

                    default:
                        break;
                }
            }

            return dosageLevel;
        }
    }
}
