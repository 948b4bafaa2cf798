using RalnoTo.Questor.Core;
using RalnoTo.Questor.Lng;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by DefaultLngProcessingAdapter, LngRegasOnshoreLngProcessingAdapter.
    /// </summary>
    public interface ILngProcessingAdapter : ICompAdapter
    {
        SalesGasSpecification SalesGasSpecificationType { get; }
        double SalesGasSpecWobbeNumber_BtuScf { get; }
        double SalesGasSpecHHV_BtuScf { get; }
        double MaximumNitrogenContent { get; }
        LngProcessingStreamLiquid InletStream { get; }
        SpecificType SpecificComponentType { get; }
    }
}
