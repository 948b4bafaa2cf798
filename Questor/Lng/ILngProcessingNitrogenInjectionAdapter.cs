using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Lng
{
    /// <summary>
    /// The values the component reads from its owner; implemented by DefaultLngProcessingNitrogenInjectionAdapter, LngProcessingNitrogenInjectionAdapter.
    /// </summary>
    public interface ILngProcessingNitrogenInjectionAdapter : ICompAdapter
    {
        bool ForceEnabled { get; }
        SalesGasSpecification SalesGasSpecificationType { get; }
        double SalesGasSpecHHV_BtuScf { get; }
        double SalesGasSpecWobbeNumber_BtuScf { get; }
        double MaximumNitrogenContent { get; }
        LngProcessingStreamLiquid InletStream { get; }
    }
}
