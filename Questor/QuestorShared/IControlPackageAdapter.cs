/*
 * Supplies control package need and flowline count to a component.
 */
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.QuestorShared
{
    internal interface IControlPackageAdapter : ICompAdapter
    {
        bool Required { get; }
        int NumberOfFlowlines { get; }
    }
}
