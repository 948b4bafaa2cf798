/*
 * Feeds the odourisation model the site's LNG design capacity and its gas capacity, both read by
 * property name from the wrapped component.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Lng;

namespace RalnoTo.Questor.Domain.Component
{
    #region LngRegasOnshoreOdourisationAdapter

    internal class LngRegasOnshoreOdourisationAdapter : ILngRegasOdourisationAdapter
    {
        /// <summary>
        /// Both fields hold the constructor's component, and the second one gives named property
        /// access.
        /// </summary>
        private LngRegasOnshore _RegasOnshore;
        private IQTechnicalEngine _RegasOnshore_TE;

        /// <summary>
        /// Constructor
        /// </summary>
        public LngRegasOnshoreOdourisationAdapter(LngRegasOnshore Component)
        {
            _RegasOnshore = Component;
            _RegasOnshore_TE = Component;
        }

        #region ILngRegasOdourisationAdapter Member

        /// <summary>
        /// Design capacity comes from the same "InletCapacityLng" property that the storage and
        /// marine adapters read, so odourisation follows the inlet capacity.
        /// </summary>
        double ILngRegasOdourisationAdapter.DesignCapacityLngMbblPerDay => _RegasOnshore_TE.Properties.Items("InletCapacityLng").ToDouble(QUnitID.Liquid_volume_flow_Million_barrels_per_day);
        /// <summary>
        /// Gas capacity is the "GasEquivalent" property, converted to million standard cubic feet
        /// per day.
        /// </summary>
        double ILngRegasOdourisationAdapter.CapacityGasMMscfd => _RegasOnshore_TE.Properties.Items("GasEquivalent").ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);

        #endregion ILngRegasOdourisationAdapter Member

        #region ILngSubcomponentAdapter Member

        public SpecificType SpecificComponentType => _RegasOnshore.SpecificType;

        #endregion ILngSubcomponentAdapter Member
    }

    #endregion LngRegasOnshoreOdourisationAdapter
}
