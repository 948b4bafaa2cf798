/*
 * Supplies what scheduling reads from a component: its activities, type, name, id and phase, plus
 * bare cost per SchedulingActivityCode, unassociated costs and component cost.
 */
namespace RalnoTo.Questor.Domain.Component
{
    public interface IScheduleComponent
    {
        ScheduleActivitiesDictionary ScheduleActivities();
        ComponentType ComponentType();
        string ComponentName();
        PhaseTypes SchedulePhaseType();
        double ActivityBareCost(SchedulingActivityCode activityCode);
        double UnassociatedCosts();
        double ComponentCost();
        string ID();
    }
}
