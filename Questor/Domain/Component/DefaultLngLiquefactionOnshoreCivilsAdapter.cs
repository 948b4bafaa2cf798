/*
 * Supplies fixed site areas to the onshore liquefaction civils calculation when no adapter is
 * passed in, with LngLiqOnshore as the component type.
 */
using Core = RalnoTo.Questor.Core;
using Lng = RalnoTo.Questor.Lng;

namespace RalnoTo.Questor.Domain.Component
{
    class DefaultLngLiquefactionOnshoreCivilsAdapter : ILngLiquefactionOnshoreCivilsAdapter
    {
        #region ILngLiquefactionOnshoreCivilsAdapter Members

        /// <summary>
        /// With every area at 1, the civils foundation total comes to 5 square metres, because the
        /// slipway is left out of that sum.
        /// </summary>
        public double SlipwayAreaSqM { get { return 1; } }

        public double LngMeteringAreaSqM { get { return 1; } }

        public double LngStorageAreaSqM { get { return 1; } }

        public double PowerDistributionAreaSqM { get { return 1; } }

        public double PowerGenerationAreaSqM { get { return 1; } }

        public double UtilitiesAreaSqM { get { return 1; } }

        #endregion

        #region ILngSubcomponentAdapter Members

        public SpecificType SpecificComponentType
        {
            get { return SpecificType.LngLiqOnshore; }
        }

        #endregion
    }
}
