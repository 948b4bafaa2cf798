using System.Linq;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by DrillingPerWellAdapter.
    /// </summary>
    public interface IDrillingPerWellAdapter : ICompAdapter
    {
        double BuildLength_m { get; }
        double BuildRate_deg_per_30m { get; }
        string ExplorationAppraisalReportString { get; }
        double GetDrillingCurveFactor(double depth_m, DrillingCurveType curveType);
        double GetLearningCurveFactor(int wellCount, DrillingCurveType curveType);
        bool IsUseElectricSubmersiblePumpsSelected { get; }
    }
}
