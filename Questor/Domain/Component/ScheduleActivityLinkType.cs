/*
 * How two schedule activities link, by the start or end of each, with NoLink as zero.
 */
namespace RalnoTo.Questor.Domain.Component
{
    public enum ScheduleActivityLinkType
    {
        NoLink = 0,
        StartToEnd = 1,
        StartToStart = 2,
        EndToEnd = 3,        
        EndToStart = 4,
    }
}
