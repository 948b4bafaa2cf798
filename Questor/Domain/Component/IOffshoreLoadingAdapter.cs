using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Offshore;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by DefaultOffshoreLoadingAdapter, OffshoreLoadingAdapter.
    /// </summary>
    public interface IOffshoreLoadingAdapter : ICompAdapter
    {
        double WaterDepth_m { get; }
        double WaterDepthAtPlatform_m { get; }
        bool HasFlexiblePipeline { get; }
        int FlexibleNumber { get; }
        double OilProdDesignRate_Mbbl_per_day { get; }
        double DistanceToPlatform_metres { get; }
        double DaysStorage { get; }
    }
}
