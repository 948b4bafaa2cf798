/*
 * Adds a yearly gas capacity to the inherited IComponentPowerGenAndDist members.
 */
namespace RalnoTo.Questor.Domain.Component
{
    public interface IComponentLngLiquefactionOnshore : IComponentPowerGenAndDist
    {
        double GasCapacityBScfPerYear { get; }
    }
}
