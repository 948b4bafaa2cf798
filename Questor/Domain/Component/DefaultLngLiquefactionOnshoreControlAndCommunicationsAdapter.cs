/*
 * Supplies fixed plant capacities to the control and communications calculation: 0.1 thousand
 * barrels of LNG per day for the weight lookups and 1 MMscfd of gas for the power demand lookup.
 */
using Core = RalnoTo.Questor.Core;
using Lng = RalnoTo.Questor.Lng;

namespace RalnoTo.Questor.Domain.Component
{
    class DefaultLngLiquefactionOnshoreControlAndCommunicationsAdapter : ILngLiquefactionOnshoreControlAndCommunicationsAdapter
    {

        #region ILngLiquefactionOnshoreControlAndCommunicationsAdapter Members

        public double CapacityLngMbblPerDay { get { return 0.1; } }

        public double CapacityGasFlowrateMMScfd { get { return 1; } }

        #endregion

        #region ILngSubcomponentAdapter Members

        public SpecificType SpecificComponentType
        {
            get { return SpecificType.LngLiqOnshore; }
        }

        #endregion
    }
}
