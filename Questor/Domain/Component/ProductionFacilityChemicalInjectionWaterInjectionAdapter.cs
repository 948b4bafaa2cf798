using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.QuestorShared.ChemicalInjection;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// This class is responsible for handling the Chemical Injection Group Water Injection
    /// for the ProductionFacility.
    /// </summary>
    internal class ProductionFacilityChemicalInjectionWaterInjectionAdapter : ProductionFacilityChemicalInjectionGroupAdapter
    {
        #region Public

        public ProductionFacilityChemicalInjectionWaterInjectionAdapter(ProductionFacilityChemicalInjectionAndStorageAdapter chemicalInjectionAdapter)
            : base(chemicalInjectionAdapter)
        {
            // Kept as the concrete type because IsWaterInjectionSelected is read from it.
            _productionFacilityChemicalInjectionAdapter = chemicalInjectionAdapter;
        }

        /// <summary>
        /// Get the table to use for the weight data of the system.
        /// </summary>
        public override DataItem TechnicalDatabaseTable
        {
            get
            {               
                return DataItem.ProductionFacilityChemInjectWaterInjection;
            }
        }

        /// <summary>
        /// Required for the IChemicalInjectionGroupAdapter interface because of the dosage calculation.
        /// </summary>
        /// <param name="chemicalSystemId">The id of the chemical system.</param>
        public override ChemicalInjectionDosageLevel GetDosageLevel(int chemicalSystemId)
        {
            ChemicalInjectionDosageLevel dosageLevel = ChemicalInjectionDosageLevel.None;

            // Without water injection selected, all four water injection chemicals stay at None;
            // any other id is None either way.
            if (_productionFacilityChemicalInjectionAdapter.IsWaterInjectionSelected)
            {
                switch ((ProductionFacilityChemicalInjectionWaterInjectionSystemId)chemicalSystemId)
                {
                    case ProductionFacilityChemicalInjectionWaterInjectionSystemId.ScaleInhibitor: 
                    case ProductionFacilityChemicalInjectionWaterInjectionSystemId.CorrosionInhibitor:
                    case ProductionFacilityChemicalInjectionWaterInjectionSystemId.Biocide:
                    case ProductionFacilityChemicalInjectionWaterInjectionSystemId.OxygenScavenger:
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
