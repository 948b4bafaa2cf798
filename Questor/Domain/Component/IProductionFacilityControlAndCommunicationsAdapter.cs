using RalnoTo.Questor.Core;
using RalnoTo.Questor.Onshore;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by ProductionFacilityControlAndCommunicationsAdapter.
    /// </summary>
    public interface IProductionFacilityControlAndCommunicationsAdapter : ICompAdapter
    {
        bool OilCase { get; }
        double OilDesignRateBBlPerDay { get; }
        double GasDesignRateMMScfd { get; }
        bool IsManifoldStation { get; }
    }
}
