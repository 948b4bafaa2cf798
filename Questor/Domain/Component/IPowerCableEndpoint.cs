/*
 * Reports the power demand, in MW, at one end of a power cable.
 */
namespace RalnoTo.Questor.Domain.Component
{
    public interface IPowerCableEndpoint
    {
        double PowerDemand_MW { get; }
    }
}
