/*
 * Exposes an LngRegasOnshore component to LNG composition code as a liquid LNG source, reporting a
 * fixed phase type and the wrapped component's own specific type.
 */
using RalnoTo.Questor.Lng;

namespace RalnoTo.Questor.Domain.Component
{
    #region LngRegasOnshoreLngCompositionAdapter

    internal class LngRegasOnshoreLngCompositionAdapter : ILngCompositionAdapter
    {
        /// <summary>
        /// Both fields refer to the same component object: one is typed for its members, the other
        /// as IQTechnicalEngine.
        /// </summary>
        private LngRegasOnshore _RegasOnshore;
        private IQTechnicalEngine _RegasOnshore_TE;

        /// <summary>
        /// Constructor
        /// </summary>
        public LngRegasOnshoreLngCompositionAdapter(LngRegasOnshore Component)
        {
            _RegasOnshore = Component;
            _RegasOnshore_TE = Component;
        }

        #region ILngCompositionAdapter Member

        /// <summary>
        /// Fixed to LiquidLng, so composition consumers treat this feed as the liquid phase.
        /// </summary>
        LngComposition.LngCompositionPhaseType ILngCompositionAdapter.PhaseType => LngComposition.LngCompositionPhaseType.LiquidLng;

        #endregion

        #region ILngSubcomponentAdapter Member

        /// <summary>
        /// The specific type of the subcomponent model 
        /// </summary>
        public SpecificType SpecificComponentType => _RegasOnshore.SpecificType;

        #endregion
    }

    #endregion LngRegasOnshoreLngCompositionAdapter
}
