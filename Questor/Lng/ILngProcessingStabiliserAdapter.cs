using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Lng
{
    /// <summary>
    /// The values the component reads from its owner; implemented by DefaultLngProcessingStabiliserAdapter, LngProcessingStabiliserAdapter.
    /// </summary>
    public interface ILngProcessingStabiliserAdapter : ICompAdapter
    {
        LngProcessingStreamLiquid InletStream { get; }
        Domain.Component.SpecificType SpecificComponentType { get; }
    }
}
