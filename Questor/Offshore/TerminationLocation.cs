/*
 * Three termination locations with fixed explicit values from 1034 to 1036.
 */
namespace RalnoTo.Questor.Offshore
{
    public enum TerminationLocation
    {
        ExportEnd = 1034,
        ReceivingEnd = 1035,
        Subsea = 1036
    }
}
