using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;

namespace RalnoTo.Questor.Domain.Factory
{
    /// <summary>
    /// The values the component reads from its owner; implemented by PowerCableOffshoreAdapter.
    /// </summary>
    public interface IPowerCableOffshoreAdapter : ICompAdapter
    {
        double WaterDepth_m { get; }
        double DistanceToOperationsBase_km { get; }
    }
}
