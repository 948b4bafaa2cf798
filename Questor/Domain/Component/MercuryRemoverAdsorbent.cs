namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Sizes adsorbent per train over its life: 10 kg adsorbent per kg mercury, bulk density 0.85
    /// t/m3.
    /// </summary>
    public class MercuryRemoverAdsorbent
    {
        private const double AdsorbentMercuryRatio = 10;
        private const double AdsorbentBulkDensity_te_m3 = 0.85;

        internal MercuryRemoverAdsorbent(IMercuryRemoverAdsorbentAdapter adapter)
        {
            Adapter = adapter;
        }

        private IMercuryRemoverAdsorbentAdapter Adapter { get; }

        #region Calculation members

        /// <summary>
        /// Lifecycle duration in years
        /// </summary>
        public int LifeCycleDuration_yr
        {
            get { return Adapter.LifeCycleDuration_yr; }
        }

        /// <summary>
        /// Mercury removed from the gas in µg/nm3
        /// </summary>
        private double MercuryRemoved_ug_nm3
        {
            get { return Adapter.RemovedHg_ug_nm3; }
        }

        /// <summary>
        /// Mercury removed from the gas in µg/day
        /// </summary>
        private double MercuryRemoved_ug_day
        {
            get { return MercuryRemoved_ug_nm3 * Adapter.Flow_nm3_day; }
        }

        /// <summary>
        /// Mercury removed from the gas in kg/day
        /// </summary>
        private double MercuryRemoved_kg_day
        {
            // 1e9 micrograms per kilogram.
            get { return MercuryRemoved_ug_day / 1000000000; }
        }

        /// <summary>
        /// Mercury removed from the gas in kg over LifeCycleDuration duration
        /// </summary>
        private double MercuryRemovedDuringLifeCycle_kg
        {
            get { return MercuryRemoved_kg_day * Adapter.Onstream_day_yr * LifeCycleDuration_yr; }
        }

        /// <summary>
        /// Mercury removed from the gas in tonnes over LifeCycleDuration duration
        /// </summary>
        public double MercuryRemovedDuringLifeCycle_te
        {
            get { return MercuryRemovedDuringLifeCycle_kg / 1000; }
        }

        /// <summary>
        /// Adsorbent required per day in kg/day
        /// </summary>
        private double AdsorbentRequired_kg_day
        {
            get { return MercuryRemoved_kg_day * AdsorbentMercuryRatio; }
        }

        /// <summary>
        /// Adsorbent required per LifeCycleDuration 
        /// </summary>
        public double AdsorbentRequiredOverLifeCycle_te
        {
            // Example: 100 µg/nm3 removed at 1e6 nm3/day is 0.1 kg Hg/day, 1 kg adsorbent/day;
            // over 5 years at 350 days that is 1.75 t, about 2.06 m3.
            get { return AdsorbentRequired_kg_day * LifeCycleDuration_yr * Adapter.Onstream_day_yr / 1000; }
        }

        /// <summary>
        /// Mercury  removal adsorbent volume in m3
        /// </summary>
        public double AdsorbentVolume_m3
        {
            get { return AdsorbentRequiredOverLifeCycle_te / AdsorbentBulkDensity_te_m3; }
        }     

        #endregion Calculation members
    }
}
