/*
 * Supplies constant marine infrastructure values for the onshore LNG regasification component type
 * through the adapter interface.
 */
namespace RalnoTo.Questor.Lng
{
    using RalnoTo.Questor.Domain.Component;

    internal class DefaultMarineInfrastructureAdapter : IMarineInfrastructureAdapter
    {   
        public DefaultMarineInfrastructureAdapter()
        {
        }

        public SpecificType SpecificComponentType { get { return SpecificType.LngRegasOnshore; } }

        /// <summary>
        /// Both values are fixed constants, and the constructor sets no state that could change
        /// them.
        /// </summary>
        public double InletCapacityLngMbblPerDay => 0.1;

        public double RegasOnshoreFacilityElevationM => 0;
    }
}
