/*
 * Read-only station control and communications inputs: a booster function flag and the total
 * function count.
 */
using RalnoTo.Questor.Onshore;

namespace RalnoTo.Questor.Domain.Component
{
    public interface IPipelineOnshoreStationControlAndCommsAdapter : ICompAdapter
    {
        bool HasFunctionBooster { get; }

        int FunctionCount { get; }
    }
}
