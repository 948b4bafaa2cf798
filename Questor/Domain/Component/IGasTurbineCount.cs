/*
 * Exposes a read-only count of gas turbines as an int.
 */
namespace RalnoTo.Questor.Domain.Component
{
    public interface IGasTurbineCount
    {
        int GasTurbineCount { get; }
    }
}
