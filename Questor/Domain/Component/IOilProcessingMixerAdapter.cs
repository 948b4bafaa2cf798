using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by OilProcessingMixerAdapter.
    /// </summary>
    public interface IOilProcessingMixerAdapter : ICompAdapter
    {
        OilProcessing HostOilProcessing { get; }
        QStream MainInput { get; }
        QStream StreamletInput { get; }
    }
}
