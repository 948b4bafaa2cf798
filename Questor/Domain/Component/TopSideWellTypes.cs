/*
 * Eight well types: platform wells 1 to 4 and remote wells 5 to 8 in the same service order, so
 * each remote value equals its platform value plus 4, e.g. RemoteGasLift 8 from PlatformGasLift 4.
 */
namespace RalnoTo.Questor.Domain.Component
{
    public enum TopsideWellTypes
    {
        PlatformProduction = 1,
        PlatformWaterInjection = 2,
        PlatformGasInjection = 3,
        PlatformGasLift = 4,
        RemoteProduction = 5,
        RemoteWaterInjection = 6,
        RemoteGasInjection = 7,
        RemoteGasLift = 8
    }
}
