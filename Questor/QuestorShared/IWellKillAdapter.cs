using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.QuestorShared
{
    /// <summary>
    /// Supplies well kill inputs: requirement flag, platform well, flowline and well bay counts,
    /// and operating and design wellhead pressures in bara.
    /// </summary>
    internal interface IWellKillAdapter : ICompAdapter
    {
        bool Required { get; }
        int PlatformWellCount { get; }
        double OperatingPressureBara { get; }
        double DesignWellheadPressureBara { get; }
        int ProductionFlowlineCount { get; }
        int WellBayCount { get; }
    }
}
