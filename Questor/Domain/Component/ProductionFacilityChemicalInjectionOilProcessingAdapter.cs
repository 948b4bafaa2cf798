using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.QuestorShared.ChemicalInjection;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// This class is responsible for handling the Chemical Injection Group Oil Processing
    /// for the ProductionFacility.
    /// </summary>
    internal class ProductionFacilityChemicalInjectionOilProcessingAdapter : ProductionFacilityChemicalInjectionGroupAdapter
    {
        #region Public

        public ProductionFacilityChemicalInjectionOilProcessingAdapter(ProductionFacilityChemicalInjectionAndStorageAdapter chemicalInjectionAdapter)
            : base(chemicalInjectionAdapter)
        {
            // Kept as the concrete type because IsProductionSelected is read from it and is not
            // reached through the base interface property.
            _productionFacilityChemicalInjectionAdapter = chemicalInjectionAdapter;
        }

        /// <summary>
        /// Get the table to use for the weight data of the system.
        /// </summary>
        public override DataItem TechnicalDatabaseTable
        {
            get
            {
                return DataItem.ProductionFacilityChemInjectOilProcessing;
            }
        }

        /// <summary>
        /// Required for the IChemicalInjectionGroupAdapter interface because of the dosage calculation.
        /// </summary>
        /// <param name="chemicalSystemId">The id of the chemical system.</param>
        public override ChemicalInjectionDosageLevel GetDosageLevel(int chemicalSystemId)
        {
            ChemicalInjectionDosageLevel dosageLevel = ChemicalInjectionDosageLevel.None;

            // When production is not selected, every oil processing chemical stays at None,
            // whatever id is passed.
            if (_productionFacilityChemicalInjectionAdapter.IsProductionSelected)
            {
                // Ids outside the enum cases fall through the switch and stay at None; the cast
                // itself never throws.
                switch ((ProductionFacilityChemicalInjectionOilProcessingSystemId)chemicalSystemId)
                {
                    // Defoamer and Demulsifier are the only oil processing chemicals that are ever
                    // dosed.
                    case ProductionFacilityChemicalInjectionOilProcessingSystemId.Defoamer:
                    case ProductionFacilityChemicalInjectionOilProcessingSystemId.Demulsifier:
                        dosageLevel = ChemicalInjectionDosageLevel.Medium;
                        break;
                }
            }

            return dosageLevel;
        }

        #endregion

        #region Private

        private ProductionFacilityChemicalInjectionAndStorageAdapter _productionFacilityChemicalInjectionAdapter;

        #endregion
    }
}
