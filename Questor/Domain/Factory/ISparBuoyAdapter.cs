using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Factory
{
    /// <summary>
    /// The values the component reads from its owner; implemented by SparBuoyAdapter.
    /// </summary>
    public interface ISparBuoyAdapter : ICompAdapter
    {
        double WaterDepth_m { get; }
        double TopsidesOperatingWeightTe { get; }
        int NumberOfRisers { get; }
    }
}
