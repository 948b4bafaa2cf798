using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;

namespace RalnoTo.Questor.Domain.Factory
{
    /// <summary>
    /// The values the component reads from its owner; implemented by BargeAdapter.
    /// </summary>
    public interface IBargeAdapter : ICompAdapter
    {
        double WaterDepth_m { get; }
        bool HasLinkedTopsides { get; }
        double OilProductionRate_bpd { get; }
        double TopsidesOperatingWeightTe { get; }
    }
}
