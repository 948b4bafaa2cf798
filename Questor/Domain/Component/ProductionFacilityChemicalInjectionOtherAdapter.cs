using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.QuestorShared.ChemicalInjection;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// This class is responsible for handling the Chemical Injection Group Other
    /// for the ProductionFacility.
    /// </summary>
    internal class ProductionFacilityChemicalInjectionOtherAdapter : ProductionFacilityChemicalInjectionGroupAdapter
    {
        #region Public

        public ProductionFacilityChemicalInjectionOtherAdapter (ProductionFacilityChemicalInjectionAndStorageAdapter chemicalInjectionAdapter)
            : base(chemicalInjectionAdapter)
        {
            // Kept as the concrete type so both IsProductionSelected and HasProducedWater can be
            // read.
            _productionFacilityChemicalInjectionAdapter = chemicalInjectionAdapter;
        }

        /// <summary>
        /// Get the table to use for the weight data of the system.
        /// </summary>
        public override DataItem TechnicalDatabaseTable
        {
            get
            {
                return DataItem.ProductionFacilityChemInjectOther;
            }
        }

        /// <summary>
        /// Required for the IChemicalInjectionGroupAdapter interface because of the dosage calculation.
        /// </summary>
        /// <param name="chemicalSystemId">The id of the chemical system.</param>
        public override ChemicalInjectionDosageLevel GetDosageLevel(int chemicalSystemId)
        {
            ChemicalInjectionDosageLevel dosageLevel = ChemicalInjectionDosageLevel.None;

            // Unlike the other groups there is no single gate here; each chemical depends on its
            // own facility flag.
            switch ((ProductionFacilityChemicalInjectionOtherSystemId)chemicalSystemId)
            {
                // Gas corrosion inhibitor is dosed only when production is selected.
                case ProductionFacilityChemicalInjectionOtherSystemId.CorrosionInhibitorGas:
                    if (_productionFacilityChemicalInjectionAdapter.IsProductionSelected)
                    {
                        dosageLevel = ChemicalInjectionDosageLevel.Medium;
                    }
                    break;

                // Produced water treatment chemicals are dosed only when the facility has produced
                // water, independent of production selection.
                case ProductionFacilityChemicalInjectionOtherSystemId.FlotationAidProducedWater:
                case ProductionFacilityChemicalInjectionOtherSystemId.DemulsifierProducedWater:
                    if (_productionFacilityChemicalInjectionAdapter.HasProducedWater)
                    {
                        dosageLevel = ChemicalInjectionDosageLevel.Medium;
                    }
                    break;
            }

            return dosageLevel;
        }

        #endregion

        #region Private

        private ProductionFacilityChemicalInjectionAndStorageAdapter _productionFacilityChemicalInjectionAdapter;

        #endregion
    }
}
