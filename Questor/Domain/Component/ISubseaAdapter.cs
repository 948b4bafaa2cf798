using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by SubseaAdapter.
    /// </summary>
    public interface ISubseaAdapter : ICompAdapter
    {
        double Co2Content_pct { get; }
        IFluidTemperatureAdapter FluidTemperatureInfo { get; }
        double H2sContent_pct { get; }
    }
}
