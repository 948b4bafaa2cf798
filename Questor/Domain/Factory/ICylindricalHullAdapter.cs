using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;

namespace RalnoTo.Questor.Domain.Factory
{
    /// <summary>
    /// The values the component reads from its owner; implemented by CylindricalHullAdapter.
    /// </summary>
    public interface ICylindricalHullAdapter : ICompAdapter
    {
        double WaterDepth_m { get; }
        double ProductionRate_Mbbld { get; }
        double OffloadingHoseRate_Mbbld { get; }
        double TopsidesOperatingWeight_te { get; }
    }
}
