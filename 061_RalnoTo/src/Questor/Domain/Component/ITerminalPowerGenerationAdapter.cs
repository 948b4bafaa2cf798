using RalnoTo.Questor.Core;
using RalnoTo.Questor.Onshore;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by DefaultTerminalPowerGenerationAdapter, TerminalPowerGenerationAdapter.
    /// </summary>
    public interface ITerminalPowerGenerationAdapter : ICompAdapter
    {
        double PumpPowerOil_kW { get; }
        double PumpPowerNgl_kW { get; }
        double PumpPowerLpg_kW { get; }
        double PumpPowerGasoline_kW { get; }
    }
}
