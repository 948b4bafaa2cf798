/*
 * Gives dry and operating weight, both in the implementer's default unit.
 */
namespace RalnoTo.Questor.Domain.Component
{
    public interface IComponentOperatingWeight
    {
        double DryWeightInDefaultUnit();
        double OperatingWeightInDefaultUnit();
    }
}
