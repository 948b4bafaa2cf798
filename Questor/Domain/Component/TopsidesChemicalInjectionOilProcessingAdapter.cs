using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.QuestorShared.ChemicalInjection;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Topsides implementation of IChemicalInjectionGroupAdapter for Oil Processing.
    /// </summary>
    internal class TopsidesChemicalInjectionOilProcessingAdapter : TopsidesChemicalInjectionGroupAdapter
    {
        /// <summary>
        /// Kept as the concrete type because the base class only holds the interface, which has no
        /// IsProductionSelected.
        /// </summary>
        private TopsidesChemicalInjectionAndStorageAdapter _topsidesChemicalInjectionAdapter;

        /// <summary>
        /// Constructs an adapter containing access to Oil Processing chemical system ids.
        /// </summary>
        /// <param name="chemicalInjectionAdapter">The underlying Topsides storage and injection adapter.</param>
        public TopsidesChemicalInjectionOilProcessingAdapter(TopsidesChemicalInjectionAndStorageAdapter chemicalInjectionAdapter)
            : base(chemicalInjectionAdapter)
        {
            _topsidesChemicalInjectionAdapter = chemicalInjectionAdapter;
        }

        /// <summary>
        /// Provides access to the chemical system id dataset table.
        /// </summary>
        public override DataItem TechnicalDatabaseTable
        {
            get { return DataItem.ChemicalDosageTopsideOilProcessing; }
        }

        /// <summary>
        /// Determines if the supplied chemical system is injectable.
        /// </summary>
        public override ChemicalInjectionDosageLevel GetDosageLevel(int chemicalSystemId)
        {
            // Every system is NotRequired unless production is selected. With production, only
            // defoamer and demulsifier get Standard.
            ChemicalInjectionDosageLevel dosageLevel = ChemicalInjectionDosageLevel.None;
            if (_topsidesChemicalInjectionAdapter.IsProductionSelected)
            {
                // The raw database id is cast to this group's enum, so ids from another group's
                // table would be read wrongly.
                switch ((TopsidesChemicalInjectionOilProcessingSystemId)chemicalSystemId)
                {
                    case TopsidesChemicalInjectionOilProcessingSystemId.Defoamer:
                    case TopsidesChemicalInjectionOilProcessingSystemId.Demulsifier:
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
