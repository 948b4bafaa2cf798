using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Lng
{
    /// <summary>
    /// The values the component reads from its owner; implemented by DefaultLngProcessingStreamLiquidAdapter, LngProcessingFirstStreamLiquidAdapter.
    /// </summary>
    public interface ILngProcessingStreamLiquidAdapter : ICompAdapter
    {
        LngProcessingStreamLiquid SourceStream { get; }
    }
}
