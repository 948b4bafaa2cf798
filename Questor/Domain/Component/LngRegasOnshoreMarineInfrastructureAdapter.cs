using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Lng;

namespace RalnoTo.Questor.Domain.Component
{
    #region LngRegasOnshoreMarineInfrastructureAdapter

    /// <summary>
    /// Gives the marine infrastructure model the terminal's inlet LNG capacity and site elevation,
    /// and passes the component's specific type through.
    /// </summary>
    internal class LngRegasOnshoreMarineInfrastructureAdapter : IMarineInfrastructureAdapter
    {
        private LngRegasOnshore _RegasOnshore;
        private IQTechnicalEngine _RegasOnshore_TE;

        /// <summary>
        /// Constructor
        /// </summary>
        public LngRegasOnshoreMarineInfrastructureAdapter(LngRegasOnshore Component)
        {
            _RegasOnshore = Component;
            _RegasOnshore_TE = Component;
        }

        #region IMarineInfrastructureAdapter Member

        /// <summary>
        /// The specific type of the subcomponent model 
        /// </summary>
        public SpecificType SpecificComponentType => _RegasOnshore.SpecificType;

        /// <summary>
        /// The Inlet Capcity of LNG in thousand barrels per day
        /// </summary>
        public double InletCapacityLngMbblPerDay => _RegasOnshore_TE.Properties["InletCapacityLng"].ToDouble(QUnitID.Liquid_volume_flow_Million_barrels_per_day);

        /// <summary>
        /// The elevation above sea level of the onshore regasification facility (m)
        /// </summary>
        public double RegasOnshoreFacilityElevationM => _RegasOnshore.Elevation_m;

        #endregion IMarineInfrastructureAdapter Member
    }

    #endregion LngRegasOnshoreMarineInfrastructureAdapter
}
