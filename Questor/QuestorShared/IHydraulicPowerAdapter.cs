/*
 * Supplies hydraulic power need and flowline count to a component.
 */
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.QuestorShared
{
    public interface IHydraulicPowerAdapter : ICompAdapter
    {
        bool Required { get; }
        int NumberOfFlowlines { get; }
    }
}
