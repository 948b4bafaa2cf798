using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Core.Technical;

namespace RalnoTo.Questor.Lng
{
    /// <summary>
    /// The values the component reads from its owner; implemented by DefaultLngProcessingDeethaniserAdapter, LngProcessingDeethaniserAdapter.
    /// </summary>
    public interface ILngProcessingDeethaniserAdapter : ICompAdapter
    {
        LngProcessingStreamLiquid InletStream { get; }
        SpecificType SpecificComponentType { get; }
    }
}
