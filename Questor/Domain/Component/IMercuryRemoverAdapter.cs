using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by GasProcessingMercuryAdapter.
    /// </summary>
    public interface IMercuryRemoverAdapter : ICompAdapter
    {
        double InletHg_ug_nm3 { get; }
        QStream InputStream { get; }
        int LifeCycle_yr { get; }
        double Spec_ug_nm3 { get; }
        double Onstream_day_yr { get; }
    }
}
