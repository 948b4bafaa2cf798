namespace RalnoTo.Questor.Domain.Component
{
    /// <remarks>
    /// The following implementation returns constant values
    /// for all of the methods defined by the holed interface
    /// in order to support device testing.
    /// </remarks>
    internal class DefaultProductionFacilityProducedWaterAdapter : IProductionFacilityProducedWaterAdapter, ICompAdapter
    {
        #region Constructor

        public DefaultProductionFacilityProducedWaterAdapter()
        {}

        #endregion


        #region IProductionFacilityProducedWaterAdapter Members

        public double DesignCapacityMbpd
        {
            // A fixed design capacity in Mbpd that ignores any facility data.
            get { return 20.0; }
        }

        #endregion
    }
}
