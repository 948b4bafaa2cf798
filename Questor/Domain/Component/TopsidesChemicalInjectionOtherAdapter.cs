/*
 * Sets dosage levels for the other chemicals group from conditions on the topside storage adapter.
 * The gas corrosion inhibitor needs production, the produced-water flotation aid and demulsifier
 * need a produced water flow above zero, and the ballast water defoamer needs a floater. Each of
 * these gets a medium level when its condition holds, and any other id gets none.
 */
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.QuestorShared.ChemicalInjection;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Topsides implementation of IChemicalInjectionGroupAdapter for Other.
    /// </summary>
    internal class TopsidesChemicalInjectionOtherAdapter : TopsidesChemicalInjectionGroupAdapter
    {
        /// <summary>
        /// Kept as the concrete adapter so GetDosageLevel can read IsProductionSelected,
        /// HasProducedWater and IsOnFloater; the base holds the same object as an interface.
        /// </summary>
        private readonly TopsidesChemicalInjectionAndStorageAdapter _topsidesChemicalInjectionAdapter;
        
        /// <summary>
        /// Constructs an adapter containing access to Other chemical system ids.
        /// </summary>
        /// <param name="chemicalInjectionAdapter">The underlying Topsides storage and injection adapter.</param>
        public TopsidesChemicalInjectionOtherAdapter(TopsidesChemicalInjectionAndStorageAdapter chemicalInjectionAdapter) : 
            base(chemicalInjectionAdapter)
        {
            _topsidesChemicalInjectionAdapter = chemicalInjectionAdapter;
        }

        /// <summary>
        /// Provides access to the chemical system id dataset table.
        /// </summary>
        public override DataItem TechnicalDatabaseTable
        {
            get { return DataItem.ChemicalDosageTopsideOther; }
        }

        /// <summary>
        /// Determines if the supplied chemical system is injectable.
        /// </summary>
        public override ChemicalInjectionDosageLevel GetDosageLevel(int chemicalSystemId)
        {
            ChemicalInjectionDosageLevel dosageLevel = ChemicalInjectionDosageLevel.None;
            // The integer id is cast to the group's enum; an id with no matching case falls to
            // default and stays at none.
            switch ((TopsidesChemicalInjectionOtherSystemId)chemicalSystemId)
            {
                case TopsidesChemicalInjectionOtherSystemId.CorrosionInhibitorGas:
                    if (_topsidesChemicalInjectionAdapter.IsProductionSelected)
                    {
                        dosageLevel = ChemicalInjectionDosageLevel.Medium;
                    }
                    break;

                case TopsidesChemicalInjectionOtherSystemId.FlotationAidProducedWater:
                case TopsidesChemicalInjectionOtherSystemId.DemulsifierProducedWater:
                    // Both produced water systems share one condition, so they switch on or off
                    // together.
                    if (_topsidesChemicalInjectionAdapter.HasProducedWater)
                    {
                        dosageLevel = ChemicalInjectionDosageLevel.Medium;
                    }
                    break;

                case TopsidesChemicalInjectionOtherSystemId.DefoamerBallastWater:
                    if (_topsidesChemicalInjectionAdapter.IsOnFloater)
                    {
                        dosageLevel = ChemicalInjectionDosageLevel.Medium;
                    }
                    break;

                default:
                    break;
            }

            return dosageLevel;
        }
    }
}
