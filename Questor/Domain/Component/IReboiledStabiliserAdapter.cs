using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by OilProcessingReboiledStabiliserAdapter.
    /// </summary>
    public interface IReboiledStabiliserAdapter : ICompAdapter
    {
        QStream InputStream { get; }
        ReboiledStabiliser ChildComponent { set; }
    }
}
