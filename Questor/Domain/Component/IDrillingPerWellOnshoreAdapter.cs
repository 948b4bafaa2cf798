using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by DrillingPerWellOnshoreAdapter.
    /// </summary>
    public interface IDrillingPerWellOnshoreAdapter : ICompAdapter
    {
        double BuildLength_m { get; }
        double BuildRate_deg_per_30m { get; }
        string ExplorationAppraisalReportString { get; }
        double GetDrillingCurveFactor(double depth_m, DrillingOnshoreCurveType curveType);
        double GetLearningCurveFactor(int wellCount, DrillingOnshoreCurveType curveType);
    }
}
