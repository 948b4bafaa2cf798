/*
 * Lets the LNG storage calculation take its inputs from an onshore liquefaction component: a fixed
 * inlet capacity of 0.111, the tanker size from the component's marine infrastructure, and the
 * LngLiqOnshore type.
 */
using QUnitID = RalnoTo.Questor.Core.QUnitID;

namespace RalnoTo.Questor.Domain.Component
{
    class LngLiquefactionOnshoreLngStorageAdapter : RalnoTo.Questor.Lng.ILngStorageAdapter
    {
        private LngLiquefactionOnshore _LiquefactionOnshore;
        private IQTechnicalEngine _LiquefactionOnshore_TE;

        public LngLiquefactionOnshoreLngStorageAdapter(LngLiquefactionOnshore Component)
        {
            _LiquefactionOnshore = Component;
            _LiquefactionOnshore_TE = Component;
        }        

        double Lng.ILngStorageAdapter.InletCapacityLngMbblPerDay
        {
            get { return 0.111; }
        }

        double Lng.ILngStorageAdapter.TankerSizeMm3
        {
            get
            {
                // Reads the marine infrastructure's LngTankerSize in thousands of cubic metres at
                // call time; without marine infrastructure the tanker size is 0.
                var mi = _LiquefactionOnshore.MarineInfrastructure;
                if (mi != null)
                    return (mi as IQTechnicalEngine).Properties["LngTankerSize"].ToDouble(QUnitID.Liquid_volume_Thousands_of_cubic_metres);
                return 0;
            }
        }        

        public SpecificType SpecificComponentType
        {
            get { return SpecificType.LngLiqOnshore; }
        }
    }
}
