using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Gives the control and communications of an onshore liquefaction plant the plant capacities
    /// it is sized by: the LNG equivalent in mbbl/d (weights) and the inlet gas in MMscfd (power).
    /// </summary>
    class LngLiquefactionOnshoreControlAndCommunicationsAdapter : ILngLiquefactionOnshoreControlAndCommunicationsAdapter
    {
        private readonly IQTechnicalEngine _LiquefactionOnshore_TE;
        private readonly LngLiquefactionOnshore _LiquefactionOnshore;

        public LngLiquefactionOnshoreControlAndCommunicationsAdapter(LngLiquefactionOnshore Component)
        {
            _LiquefactionOnshore = Component;
            _LiquefactionOnshore_TE = Component;
        }

        #region ILngLiquefactionOnshoreControlAndCommunicationsAdapter Members

        public double CapacityLngMbblPerDay
        {
            get { return _LiquefactionOnshore_TE.Properties[LngLiquefactionOnshore.PropertyName.InletLngEquivalent].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day); }
        }

        public double CapacityGasFlowrateMMScfd
        {
            get { return _LiquefactionOnshore_TE.Properties[LngLiquefactionOnshore.PropertyName.InletCapacityGas].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day); }
        }

        public SpecificType SpecificComponentType { get { return SpecificType.LngLiqOnshore; } }

        #endregion
    }
}
