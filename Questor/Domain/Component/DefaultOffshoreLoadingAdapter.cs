/*
 * Supplies a fixed set of offshore loading inputs through explicit interface members, so the
 * values can only be reached through an IOffshoreLoadingAdapter reference. Both water depths are
 * 132 and storage is 10 days.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Offshore;
using static RalnoTo.Questor.Offshore.MooringCalc;

namespace RalnoTo.Questor.Domain.Component
{
    class DefaultOffshoreLoadingAdapter: IOffshoreLoadingAdapter, ICompAdapter
    {
        #region IOffshoreLoadingAdapter Members

        double IOffshoreLoadingAdapter.WaterDepth_m
        {
            get { return 132; }
        }

        double IOffshoreLoadingAdapter.WaterDepthAtPlatform_m
        {
            get { return 132; }
        }

        bool IOffshoreLoadingAdapter.HasFlexiblePipeline
        {
            get { return false; }
        }

        /// <summary>
        /// The count is 1 even though HasFlexiblePipeline reports false. The production rate and
        /// the distance to the platform are both 0.
        /// </summary>
        int IOffshoreLoadingAdapter.FlexibleNumber
        {
            get { return 1; }
        }

        double IOffshoreLoadingAdapter.OilProdDesignRate_Mbbl_per_day
        {
            get { return 0; }
        }

        double IOffshoreLoadingAdapter.DistanceToPlatform_metres
        {
            get { return 0; }
        }

        double IOffshoreLoadingAdapter.DaysStorage
        {
            get { return 10; }
        }

        #endregion

    }

}
