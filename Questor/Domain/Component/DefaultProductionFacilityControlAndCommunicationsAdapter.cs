namespace RalnoTo.Questor.Domain.Component
{
    /// <remarks>
    /// The following implementation returns constant values
    /// for all of the methods defined by the holed interface
    /// in order to support device testing.
    /// </remarks>
    internal class DefaultProductionFacilityControlAndCommunicationsAdapter : IProductionFacilityControlAndCommunicationsAdapter, ICompAdapter
    {
        #region IProductionFacilityControlAndCommunicationsAdapter Members

        /// <summary>
        /// An oil production station of fixed design rates that ignores any facility data.
        /// </summary>
        public bool OilCase
        {
            get { return true; }
        }

        public double OilDesignRateBBlPerDay
        {
            get { return 20000.0; }
        }

        public double GasDesignRateMMScfd
        {
            get { return 20.0; }
        }

        public bool IsManifoldStation
        {
            get { return false; }
        }

        #endregion
    }
}
