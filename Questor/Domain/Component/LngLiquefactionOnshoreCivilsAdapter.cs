/*
 * Answers the onshore liquefaction civils' area queries by reading named area properties off the
 * plant's marine infrastructure, LNG storage, utilities and power sub-components, each converted
 * to square metres. Every area goes through GetArea. Power areas take one extra step through
 * GetPowerArea, because they sit on the generation and distribution part of the power
 * sub-component.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Lng;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Gives the civils of an onshore liquefaction plant the plot areas of its sub-components. An
    /// area whose sub-component is absent reads as 0, so a missing plant section adds no area.
    /// </summary>
    class LngLiquefactionOnshoreCivilsAdapter : ILngLiquefactionOnshoreCivilsAdapter
    {
        /// <summary>
        /// The plant is read again on every property access and nothing is cached, so each area
        /// reflects the plant's configuration at the moment of reading.
        /// </summary>
        private readonly LngLiquefactionOnshore _LiquefactionOnshore;

        public LngLiquefactionOnshoreCivilsAdapter(LngLiquefactionOnshore Component)
        {
            _LiquefactionOnshore = Component;
        }

        #region ILngLiquefactionOnshoreCivilsAdapter Members

        /// <summary>
        /// The slipway and metering areas both come from the marine infrastructure, so a plant
        /// without one reports 0 for both.
        /// </summary>
        public double SlipwayAreaSqM { get { return GetArea(_LiquefactionOnshore.MarineInfrastructure, "SlipwayArea"); } }

        public double LngMeteringAreaSqM { get { return GetArea(_LiquefactionOnshore.MarineInfrastructure, "MeteringArea"); } }

        public double LngStorageAreaSqM { get { return GetArea(_LiquefactionOnshore.LngStorage, "LngStorageArea"); } }

        public double PowerDistributionAreaSqM { get { return GetPowerArea("PowerDistributionArea"); } }

        public double PowerGenerationAreaSqM { get { return GetPowerArea("PowerGenerationArea"); } }

        public double UtilitiesAreaSqM { get { return GetArea(_LiquefactionOnshore.Utilities, "TotalArea"); } }

        public SpecificType SpecificComponentType { get { return SpecificType.LngLiqOnshore; } }

        #endregion

        /// <summary>
        /// The area name is looked up exactly as given, so it has to match the property name the
        /// sub-component defines.
        /// </summary>
        private static double GetArea(QFieldDevSubComponent SubComponent, string AreaName)
        {
            if (SubComponent == null)
            {
                return 0.0;
            }
            return ((IQTechnicalEngine)SubComponent).Properties[AreaName].ToDouble(QUnitID.Area_Square_metre);
        }

        private double GetPowerArea(string AreaName)
        {
            LngLiquefactionOnshorePower power = _LiquefactionOnshore.Power;
            // Two levels can be absent here: the power sub-component itself, or its generation and
            // distribution part. The second case reaches GetArea as null, which returns 0.
            return power == null ? 0.0 : GetArea(power.PowerGenerationAndDistribution, AreaName);
        }
    }
}
