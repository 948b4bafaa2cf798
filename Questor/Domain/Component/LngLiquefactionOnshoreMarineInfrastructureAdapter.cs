/*
 * Feeds the marine infrastructure calculation from an onshore liquefaction component: the
 * component type and elevation come from the component, while the inlet capacity is fixed at
 * 0.111.
 */
using Core = RalnoTo.Questor.Core;
using Lng = RalnoTo.Questor.Lng;


namespace RalnoTo.Questor.Domain.Component
{
    class LngLiquefactionOnshoreMarineInfrastructureAdapter : Lng.IMarineInfrastructureAdapter
    {
        private LngLiquefactionOnshore _LiquefactionOnshore;
        private IQTechnicalEngine _LiquefactionOnshore_TE;

        public LngLiquefactionOnshoreMarineInfrastructureAdapter(LngLiquefactionOnshore Component)
        {
            _LiquefactionOnshore       = Component;
            _LiquefactionOnshore_TE    = Component;
        }        

        //IMarineInfrastructureAdapter interface
        public SpecificType SpecificComponentType
        {
            get { return _LiquefactionOnshore.SpecificType; }
        }

        public double InletCapacityLngMbblPerDay
        {
            get { return 0.111; }
        }

        /// <summary>
        /// Read from the liquefaction component on every access, so a changed Elevation_m shows up
        /// without rebuilding the adapter.
        /// </summary>
        public double RegasOnshoreFacilityElevationM
        {
            get { return _LiquefactionOnshore.Elevation_m; }
        }
    }
}
