/*
 * Supplies the UPS base load, in MW, to a component.
 */
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.QuestorShared
{
    public interface IPowerUpsAdapter : ICompAdapter
    {
        double BaseLoad_MW { get; }
    }
}
