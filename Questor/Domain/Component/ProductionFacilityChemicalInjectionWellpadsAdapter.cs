using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.QuestorShared.ChemicalInjection;

using Option = RalnoTo.Questor.QuestorShared.DesignPressure.Option;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// This class is responsible for handling the Chemical Injection Group Wellpads
    /// for the ProductionFacility.
    /// </summary>
    internal class ProductionFacilityChemicalInjectionWellpadsAdapter : ProductionFacilityChemicalInjectionGroupAdapter
    {
        #region Public

        public ProductionFacilityChemicalInjectionWellpadsAdapter(ProductionFacilityChemicalInjectionAndStorageAdapter chemicalInjectionAdapter)
            : base(chemicalInjectionAdapter)
        {
            // Kept as the concrete type because the facility, its wellhead pressure and
            // WellpadConnected are reached through it.
            _productionFacilityChemicalInjectionAdapter = chemicalInjectionAdapter;
        }

        /// <summary>
        /// Get the table to use for the weight data of the system.
        /// </summary>
        public override DataItem TechnicalDatabaseTable
        {
            get
            {
                return DataItem.ProductionFacilityChemInjectWellpads;
            }
        }

        /// <summary>
        /// Required for the IChemicalInjectionGroupAdapter interface because of the pump weight calculation.
        /// The pressure factor to be used to scale the weight.
        /// </summary>
        public override double PumpWeightFactor
        {
            get
            {
                // Design wellhead pressure drives the pump factor, so this value changes whenever
                // the facility design pressure changes.
                double designPressure_psig = _productionFacilityChemicalInjectionAdapter.ProductionFacility.Adapter.DesignWellheadPressure_psig;

                // This function is only valid for pressures below 15000 psig
                if (designPressure_psig > 15000.0)
                {
                    // Above 15000 psig the rating lookup is skipped and a fixed factor of 16.5 is
                    // used, the largest of the set.
                    return PumpWeightFactor_OverMax;
                }

                // Pressure is first turned into a rating and then into a psig option, so the
                // factor steps between ratings instead of varying smoothly.
                Option pumpDesignPressure = DesignPressure.ChoosePsig(DesignPressure.CalculatePressureRatingFromDesignPressure_psig(designPressure_psig));

                // For example, a pressure mapping to the 15 kpsi option gives a factor of 4.0.
                return GetPumpWeightFactor(pumpDesignPressure);
            }
        }

        /// <summary>
        /// Only the 15 kpsi rating raises the weight (the ratings stop at 15 kpsi); every other
        /// option returns 1.0, the base class value.
        /// </summary>
        private double GetPumpWeightFactor(Option designPressure)
        {
            switch (designPressure)
            {
                case Option.FifteenThousandPsig:
                    return PumpWeightFactor_15kpsi;

                default:
                    return 1.0;
            }
        }

        private const double PumpWeightFactor_OverMax = 16.5;
        private const double PumpWeightFactor_15kpsi = 4.0;

        /// <summary>
        /// Required for the IChemicalInjectionGroupAdapter interface because of the dosage calculation.
        /// </summary>
        /// <param name="chemicalSystemId">The id of the chemical system.</param>
        public override ChemicalInjectionDosageLevel GetDosageLevel(int chemicalSystemId)
        {
            ChemicalInjectionDosageLevel dosageLevel = ChemicalInjectionDosageLevel.None;

            // All wellpad chemicals are disabled when no wellpad is connected.
            if (_productionFacilityChemicalInjectionAdapter.ProductionFacility.WellpadConnected)
            {
                switch ((ProductionFacilityChemicalInjectionWellpadsSystemId)chemicalSystemId)
                {
                    // Methanol and asphaltene inhibitor are the only wellpad chemicals that are
                    // ever dosed.
                    case ProductionFacilityChemicalInjectionWellpadsSystemId.Methanol:
                    case ProductionFacilityChemicalInjectionWellpadsSystemId.AsphalteneInhibitor:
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
