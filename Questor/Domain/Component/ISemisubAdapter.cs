using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Extensions;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by SemisubAdapter.
    /// </summary>
    public interface ISemisubAdapter : ICompAdapter
    {
        double WaterDepth_m { get; }
        double TopsidesOperatingWeight_te { get; }
        int NumberOfRisers { get; }
    }
}
