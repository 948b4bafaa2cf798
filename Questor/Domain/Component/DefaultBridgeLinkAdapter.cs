
/*
 * Reports no attached topside and zero tug, barge and install unit rates.
 */
namespace RalnoTo.Questor.Domain.Component;

internal class DefaultBridgeLinkAdapter : IBridgeLinkAdapter
{
    public bool HasAttachedTopside => false;

    public InstallationUnitRates UnitRatesFromTopsides => new InstallationUnitRates
    {
        Tugs = 0,
        Barge = 0,
        Install = 0,
    };
}
