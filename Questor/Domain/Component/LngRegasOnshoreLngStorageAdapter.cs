/*
 * Gives the LNG storage model two values: the regasification site's LNG inlet capacity and the
 * tanker size set on its marine infrastructure subcomponent.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Lng;

namespace RalnoTo.Questor.Domain.Component
{
    #region LngRegasOnshoreLngStorageAdapter

    internal class LngRegasOnshoreLngStorageAdapter : ILngStorageAdapter
    {
        /// <summary>
        /// Both fields hold the constructor's component; the second is used for property lookups by
        /// name.
        /// </summary>
        private LngRegasOnshore _RegasOnshore;
        private IQTechnicalEngine _RegasOnshore_TE;

        /// <summary>
        /// Constructor
        /// </summary>
        public LngRegasOnshoreLngStorageAdapter(LngRegasOnshore Component)
        {
            _RegasOnshore = Component;
            _RegasOnshore_TE = Component;
        }

        #region ILngStorageAdapter Members

        double ILngStorageAdapter.InletCapacityLngMbblPerDay
        {
            get
            {
                return _RegasOnshore_TE.Properties["InletCapacityLng"].ToDouble(QUnitID.Liquid_volume_flow_Million_barrels_per_day);
            }
        }

        /// <summary>
        /// Size of types of ship that ar in service.
        /// </summary>
        double ILngStorageAdapter.TankerSizeMm3
        {
            get
            {
                // With no marine infrastructure subcomponent, the tanker size is 0.0; otherwise
                // its "LngTankerSize" property is read in thousands of cubic metres.
                MarineInfrastructure MarineInfrastructure = _RegasOnshore.MarineInfrastructure;
                if (MarineInfrastructure != null)
                {
                    return (MarineInfrastructure as IQTechnicalEngine).Properties["LngTankerSize"].ToDouble(QUnitID.Liquid_volume_Thousands_of_cubic_metres);
                }
                return 0.0;
            }
        }

        #endregion

        #region ILngSubcomponentAdapter Member

        /// <summary>
        /// The specific type of the subcomponent model
        /// </summary>
        public SpecificType SpecificComponentType => SpecificType.LngRegasOnshore;

        #endregion
    }

    #endregion
}
