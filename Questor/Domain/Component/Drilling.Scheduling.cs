/*
 * Builds the schedule activities and their costs for a drilling component. Rig days are read from
 * its time properties in days, with missing ones counting as zero. Predrilling exists only when
 * both platform and mobile rig days are positive. Every activity is linked start-to-start,
 * directly or through drilling, to project management, which starts at day zero. Costs are taken
 * from the cost tree so that predrilling and drilling together add up to the installation cost.
 */
using System;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The drilling campaign in the project schedule: the wells are drilled over the rig days the
    /// cost sheet prices. Where a platform rig drills and mobile
    /// rigs (jack-up, floater) work too, the mobile rigs' days are predrilling before it.
    /// </summary>
    public partial class Drilling : IScheduleComponent
    {
        #region IScheduleComponent

        ScheduleActivitiesDictionary IScheduleComponent.ScheduleActivities()
        {
            var activities = new ScheduleActivitiesDictionary();
            // Project management spans the campaign, as for every component; predrilling (mobile
            // rigs) opens it and drilling follows.
            var projManage = new ScheduleActivity(this, SchedulingActivityCode.ProjManage) { StartDay = 0 };
            activities.Add(SchedulingActivityCode.ProjManage, projManage);

            double platformDays = RigDays(DrillProperties.PlatformRigDays);
            double mobileDays = MobileRigDays();
            if (HasPreDrilling)
            {
                var preDrilling = new ScheduleActivity(this, SchedulingActivityCode.PreDrilling)
                {
                    Duration = mobileDays,
                    LinkedToActivity = new ScheduleActivityLink(projManage, projManage.ThisActivity, ScheduleActivityLinkType.StartToStart, 0)
                };
                activities.Add(SchedulingActivityCode.PreDrilling, preDrilling);
            }
            // Drilling starts once predrilling ends. With 60 platform days and 30 mobile days,
            // predrilling runs from day 0 to 30 and drilling runs 60 days from day 30. With no
            // platform days and 40 mobile days, there is no predrilling, and drilling lasts 40
            // days from day 0.
            var drilling = new ScheduleActivity(this, SchedulingActivityCode.Drilling)
            {
                Duration = platformDays > 0 ? platformDays : mobileDays,
                LinkedToActivity = new ScheduleActivityLink(projManage, projManage.ThisActivity, ScheduleActivityLinkType.StartToStart, HasPreDrilling ? mobileDays : 0)
            };
            activities.Add(SchedulingActivityCode.Drilling, drilling);
            // The wells' equipment is bought alongside the drilling.
            activities.Add(SchedulingActivityCode.Equipment, new ScheduleActivity(this, SchedulingActivityCode.Equipment)
            {
                Duration = drilling.Duration,
                LinkedToActivity = new ScheduleActivityLink(drilling, drilling.ThisActivity, ScheduleActivityLinkType.StartToStart, 0)
            });
            return activities;
        }

        ComponentType IScheduleComponent.ComponentType() => ComponentType;

        string IScheduleComponent.ComponentName() => Alias;

        /// <summary>
        /// Exploration and appraisal rig types map to their own phases; every other rig type falls
        /// to the main phase.
        /// </summary>
        PhaseTypes IScheduleComponent.SchedulePhaseType()
        {
            switch (RigSpecificType)
            {
                case DrillingRigSpecificType.ExplorationFloater:
                case DrillingRigSpecificType.ExplorationJU:
                    return PhaseTypes.Exploration;
                case DrillingRigSpecificType.AppraisalFloater:
                case DrillingRigSpecificType.AppraisalJU:
                    return PhaseTypes.Appraisal;
                default:
                    return PhaseTypes.Main;
            }
        }

        /// <summary>
        /// Predrilling carries the mobile rigs' charter, equipment the well equipment and drilling the
        /// rest of the installation.
        /// </summary>
        double IScheduleComponent.ActivityBareCost(SchedulingActivityCode activityCode)
        {
            // Charters are split out only when predrilling exists; otherwise they stay inside
            // drilling's installation cost. With installation 100 and charters 30, predrilling
            // gets 30 and drilling gets 70.
            double mobileRigs = HasPreDrilling
                ? _qcvalRoot.ExtractCost(CostValue.FromJackupBareRigCharter) + _qcvalRoot.ExtractCost(CostValue.FromFloatingBareRigCharter)
                : 0.0;
            switch (activityCode)
            {
                case SchedulingActivityCode.PreDrilling:
                    return mobileRigs;
                case SchedulingActivityCode.Equipment:
                    return _qcvalRoot.ExtractCost(CostValue.Equipment);
                case SchedulingActivityCode.Drilling:
                    return _qcvalRoot.ExtractCost(CostValue.Installation) - mobileRigs;
                default:
                    return 0.0;
            }
        }

        /// <summary>
        /// Costs that no single activity carries: design and project management, insurance and
        /// certification, and total contingency.
        /// </summary>
        double IScheduleComponent.UnassociatedCosts() =>
            _qcvalRoot.ExtractCost("DesignProjMan") + _qcvalRoot.ExtractCost(CostValue.InsuranceAndCertification) + _qcvalRoot.ExtractCost("ContingTot");

        /// <summary>
        /// A null cost value counts as zero; any other value is converted to double.
        /// </summary>
        double IScheduleComponent.ComponentCost() => _qcvalRoot.CostValue == null ? 0.0 : Convert.ToDouble(_qcvalRoot.CostValue);

        string IScheduleComponent.ID() => ID;

        #endregion

        /// <summary>
        /// Both must be positive, because mobile rigs alone are the drilling itself, not a lead-in
        /// to it.
        /// </summary>
        private bool HasPreDrilling => RigDays(DrillProperties.PlatformRigDays) > 0 && MobileRigDays() > 0;

        private double MobileRigDays() => RigDays(DrillProperties.JackupRigDays) + RigDays(DrillProperties.FloaterRigDays);

        /// <summary>
        /// A null property yields zero, so a missing rig type drops out of the sums above.
        /// </summary>
        private double RigDays(string name) => _qPropTE[name].IsNull ? 0.0 : _qPropTE[name].ToDouble(Core.QUnitID.Time_Days);
    }
}
