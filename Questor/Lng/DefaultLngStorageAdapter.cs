/*
 * Supplies constant storage inputs for an onshore component through explicit interface
 * implementations, so callers always get 0.1 inlet capacity and tanker size 1, independent of any
 * state.
 */
namespace RalnoTo.Questor.Lng
{
    using RalnoTo.Questor.Domain.Component;

    class DefaultLngStorageAdapter : ILngStorageAdapter, ILngSubcomponentAdapter
    {
        public DefaultLngStorageAdapter()
        {

        }

        double ILngStorageAdapter.InletCapacityLngMbblPerDay
        {
            get { return 0.1; }
        }
        
        double ILngStorageAdapter.TankerSizeMm3
        {
            get { return 1; }
        }

        public SpecificType SpecificComponentType
        {
            get { return SpecificType.LngRegasOnshore; }
        }   
    }
}
