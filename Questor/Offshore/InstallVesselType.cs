/*
 * Two install vessel types with explicit integer values 90 and 120.
 */
namespace RalnoTo.Questor.Offshore
{
    public enum InstallVesselType : int
    {
        SSCV = 90,
        Barge = 120
    }
}
