/*
 * Four remote riser types numbered 1 to 4, in the same service order as the remote well types.
 */
namespace RalnoTo.Questor.Domain.Component
{
    public enum TopsideRiserTypes
    {
        RemoteProduction = 1,
        RemoteWaterInjection = 2,
        RemoteGasInjection = 3,
        RemoteGasLift = 4
    }
}
