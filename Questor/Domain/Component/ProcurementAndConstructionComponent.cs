using System;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// An onshore component that no schedule data times (the onshore pipeline, the terminal, the wellpad
    /// group, the LNG regas terminal): project management at day 0 anchors it in the schedule, which links the onshore components by it; its
    /// procurement and construction follow, the construction carrying its cost sheet's Construction
    /// group and the procurement the rest of its cost (equipment, materials, utilities).
    /// </summary>
    public abstract class ProcurementAndConstructionComponent : QFieldDevComponent, IScheduleComponent
    {
        private const string ConstructionCost = "Construction";

        protected ProcurementAndConstructionComponent(string DisplayName)
            : base(DisplayName)
        {
        }

        protected ProcurementAndConstructionComponent(string DisplayName, string ID)
            : base(DisplayName, ID)
        {
        }

        #region IScheduleComponent Members

        ScheduleActivitiesDictionary IScheduleComponent.ScheduleActivities() =>
            ScheduleActivitiesDictionary.InSequence(this, new[] { SchedulingActivityCode.Procurement, SchedulingActivityCode.Construction }, code => 0.0);

        ComponentType IScheduleComponent.ComponentType() => ComponentType;
        string IScheduleComponent.ComponentName() => Alias;
        PhaseTypes IScheduleComponent.SchedulePhaseType() => PhaseTypes.Main;

        double IScheduleComponent.ActivityBareCost(SchedulingActivityCode activityCode)
        {
            switch (activityCode)
            {
                case SchedulingActivityCode.Procurement:
                    return ((IScheduleComponent)this).ComponentCost() - _qcvalRoot.ExtractCost(ConstructionCost);
                case SchedulingActivityCode.Construction:
                    return _qcvalRoot.ExtractCost(ConstructionCost);
                default:
                    return 0.0;
            }
        }

        double IScheduleComponent.UnassociatedCosts() => 0.0;
        double IScheduleComponent.ComponentCost() => _qcvalRoot.CostValue == null ? 0.0 : Convert.ToDouble(_qcvalRoot.CostValue);
        string IScheduleComponent.ID() => ID;

        #endregion
    }
}
