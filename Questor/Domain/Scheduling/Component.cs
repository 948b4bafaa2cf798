/*
 * Builds and maintains the schedule of one component. It turns the component's scheduled
 * activities into Activity objects with cost shares, wires each activity's link to a sibling, and
 * keeps a project management activity spanning all the others. The component's Start, Duration and
 * End are read from that project management activity, so one must exist. ComponentLinkAdd records
 * a link between components, sets the target's precedent activity and moves the target's
 * activities. ShiftForward checks that chain of precedents and the locks on activities before
 * moving anything, then recomputes project management. Refresh rebuilds the activities from fresh
 * component data and carries over values that were locked on the old ones.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;

namespace RalnoTo.Questor.Domain.Scheduling
{
    [DebuggerDisplay("{name}: Start={Start} End={End}")]
    public class Component
    {
        /// <summary>
        /// Source of the StartMonth property read by DateStartMonth.
        /// </summary>
        private Schedule _scheduling;
        private const string PHASE = "Phase";
        private string name;
        private string id;
        private double cost;
        private ComponentType componentType;
        private Activity[] activities;
        private QFieldDevComponent qfdc;
        private QProperties qProp = new QProperties();
        /// <summary>
        /// Set on this component when another component's ComponentLinkAdd links to one of its
        /// activities. HasAnyPrecedentActivityLocked follows these back through components and may
        /// reset this one to null.
        /// </summary>
        private Activity precedentComponentActivity = null;
        /// <summary>
        /// Links added by ComponentLinkAdd on this component. IsNewLink also reads the target
        /// component's list to reject the reverse pairing.
        /// </summary>
        private List<ComponentActivityLink> componentActivityLinks = new List<ComponentActivityLink>();

        /// <summary>
        /// Shared by every instance: each constructor takes the current value as its order and
        /// advances it, wrapping to 0 after Int32.MaxValue instead of overflowing.
        /// </summary>
        private static int defaultOrder = 0;
        private int order;

        #region Construction

        internal Component(RalnoTo.Questor.Domain.Component.IScheduleComponent scheduleComponent, 
                            RalnoTo.Questor.Domain.Project.QFieldDevProject project, Schedule scheduling)
        {
            this.id = scheduleComponent.ID();
            this.name = scheduleComponent.ComponentName();
            this.componentType = scheduleComponent.ComponentType();
            this.cost = scheduleComponent.ComponentCost();
            this.qfdc = FindComponent(scheduleComponent.ID(), project);
            this._scheduling = scheduling;

            this.order = defaultOrder;
            if (defaultOrder == System.Int32.MaxValue)
                defaultOrder = 0;
            else
                defaultOrder++;

            PhaseTypes phaseType = scheduleComponent.SchedulePhaseType();
            QValueEnumOption[] m_PhaseOptions = new QValueEnumOption[] {
                                                   new QValueEnumOption((int)PhaseTypes.Exploration , "Exploration (Phase 0)"),
                                                   new QValueEnumOption((int)PhaseTypes.Appraisal, "Appraisal"),
                                                   new QValueEnumOption((int)PhaseTypes.Main, "Main (Phase 1)"),
                                                   new QValueEnumOption((int)PhaseTypes.Deferred, "Deferred (Phase 2)")
                                               };
            // The phase is stored as an enum property with these four options, which lets Refresh
            // later reparse it through Phase.
            qProp.CreateProperty(PHASE, m_PhaseOptions).Parse((int)phaseType);

            // Runs last, after id, name and cost are set, since each new Activity receives this
            // component.
            AddComponentActivities(scheduleComponent);
        }

        private void AddComponentActivities(RalnoTo.Questor.Domain.Component.IScheduleComponent scheduleComponent)
        {
            // Costs not tied to an activity are spread over the activities in proportion to their
            // bare cost. Example: total 1000 and unassociated 200 give activityCost 800. An
            // activity with bare cost 400 then gets 400 + (200/800)*400 = 500, so bare costs
            // summing to 800 end up summing to 1000.
            double totalCost = scheduleComponent.ComponentCost();
            double unassociatedCost = scheduleComponent.UnassociatedCosts();
            double activityCost = totalCost - unassociatedCost;

            // The array is sized from the dictionary count and filled in its enumeration order.
            activities = new Activity[scheduleComponent.ScheduleActivities().Count];
            int i = 0;
            foreach (KeyValuePair<SchedulingActivityCode, ScheduleActivity> activityPair in scheduleComponent.ScheduleActivities())
            {
                ScheduleActivity scheduleActivity = activityPair.Value;
                SchedulingActivityCode activityCode = activityPair.Key;

                double bareActivityCost = scheduleComponent.ActivityBareCost(activityCode);
                double allocatedCost;
                // With no associated cost the ratio would divide by zero, so each activity keeps
                // its bare cost.
                if (activityCost == 0)
                    allocatedCost = bareActivityCost;
                else
                    allocatedCost = bareActivityCost + ((unassociatedCost / activityCost) * bareActivityCost);

                Activity activity = new Activity(this, activityCode, scheduleActivity.StartDay,
                                                 scheduleActivity.Duration, scheduleActivity.EndDay,
                                                 allocatedCost, scheduleActivity.CostDistribution,
                                                 scheduleActivity.LinkedToActivity);
                activities[i] = activity;
                i++;
            }

            // Links name an activity type, so they can only be resolved to objects once all
            // activities exist. The first sibling with the matching type is used; if none matches,
            // LinkedToActivity is left as the Activity constructor set it.
            foreach (Activity activityFrom in activities)
            {
                if (activityFrom.ActivityLink != null)
                {
                    foreach (Activity activityTo in activities)
                    {
                        if (activityFrom.ActivityLink.LinkedActivityType == activityTo.ActivityType)
                        {
                            activityFrom.ActivityLink.LinkedToActivity = activityTo;
                            break;
                        }
                    }
                }
            }

            SetComponentDuration();
        }

        /// <summary>
        /// Stretches the project management activity from the earliest start to the latest stored
        /// end of the other activities. Only Start and End are written here and its Duration is
        /// left as it was, whereas SetProjectManagement writes all three. With no other activities
        /// the parsed values are double.MaxValue and double.MinValue.
        /// </summary>
        private void SetComponentDuration()
        {
            double startDay = double.MaxValue;
            double endDay = double.MinValue;

            foreach (Activity activity in Activities)
            {
                if (activity.ActivityType != SchedulingActivityCode.ProjManage)
                {
                    if (activity.Start.ToDouble() < startDay)
                        startDay = activity.Start.ToDouble();
                    if (activity.End.ToDouble() > endDay)
                        endDay = activity.End.ToDouble();
                }
            }

            foreach (Activity activity in Activities)
            {
                if (activity.ActivityType == SchedulingActivityCode.ProjManage)
                {
                    activity.Start.Parse(startDay);
                    activity.End.Parse(endDay);
                }
            }
        }
        
        /// <summary>
        /// Linear search by ID. It returns null when the project has no match, which leaves
        /// FieldComponent null and Cost unaffected by ghosting.
        /// </summary>
        private QFieldDevComponent FindComponent(string ID, QFieldDevProject project)
        {
            foreach (QFieldDevComponent qfdc in project.Components)
            {
                if (qfdc.ID == ID)
                    return qfdc;
            }
            return null;
        }
        #endregion

        #region Public Properties

        public double DateStartMonth
        {
            get { return _scheduling.Properties["StartMonth"].ToDouble() - 1 ; }  //Convert to zero based index
        }

        public ComponentType ComponentType
        {
            get { return componentType; }
        }

        public string ID
        {
            get { return id; }
        }

        public string Name
        {
            get { return name; }
        }
        
        public double Cost
        {
            get 
            {
                // A component whose field component has GhostedCapex set reports no cost, though
                // the stored cost is kept.
                if (qfdc != null && qfdc.GhostedCapex == true)
                    return 0;
                return cost; 
            }
        }

        public Activity[] Activities
        {
            get { return activities; }
        }

        internal bool HasActivity(SchedulingActivityCode activityCode)
        {
            foreach (Activity activity in Activities)
            {
                if (activity.ActivityType == activityCode)
                    return true;
            }
            return false;
        }

        public QFieldDevComponent FieldComponent
        {
            get { return qfdc; }
        }

        public List<ComponentActivityLink> ComponentLink
        {
             get { return componentActivityLinks; }
        }

        internal Activity PrecedentComponentActivity
        {
            get { return precedentComponentActivity; }
        }
        
        /// <summary>
        /// Records the link if IsNewLink accepts it and makes its From activity the precedent of
        /// the target component. The shift below is applied whether or not the link was new.
        /// </summary>
        internal void ComponentLinkAdd(ComponentActivityLink componentActivityLink)
        {

            if (this.IsNewLink(componentActivityLink))
            {
                this.componentActivityLinks.Add(componentActivityLink);

                componentActivityLink.To.Component.precedentComponentActivity = componentActivityLink.From;
            }

            // This is the shift needed for the target activity To to meet the link rule; Lag is
            // not used here.
            double sumToShift = 0;
            double startTo = 0;

            switch (componentActivityLink.LinkType)
            {
                case ScheduleActivityLinkType.StartToStart:

                    startTo = componentActivityLink.To.Start.ToDouble();
                    sumToShift = componentActivityLink.From.Start.ToDouble() - startTo;
                    break;

                case ScheduleActivityLinkType.EndToEnd:

                    startTo = componentActivityLink.To.Start.ToDouble();
                    // With EndToEnd, To must end where From ends, so its start becomes From.End
                    // minus To's duration. Example: From.End 100, To duration 20 and To.Start 60
                    // give a shift of 20.
                    sumToShift = componentActivityLink.From.End.ToDouble() - componentActivityLink.To.Duration.ToDouble() - startTo; 
                    break;

                case ScheduleActivityLinkType.EndToStart:

                    startTo = componentActivityLink.To.Start.ToDouble();
                    // Example: From.End 100 and To.Start 60 give a shift of 40, so To starts when
                    // From ends.
                    sumToShift = componentActivityLink.From.End.ToDouble() - startTo;
                    break;

                case ScheduleActivityLinkType.StartToEnd:

                    startTo = componentActivityLink.To.Start.ToDouble();
                    sumToShift = componentActivityLink.From.Start.ToDouble() - componentActivityLink.To.Duration.ToDouble() - startTo;
                    break;

                // NoLink and unknown types leave the shift at 0, so the loop below only recomputes
                // End.
                case ScheduleActivityLinkType.NoLink: break;
                default:
                    break;
            }

            // Every activity of the target component, project management included, moves by the
            // same amount, which keeps their spacing. End is rebuilt from the parsed Start plus
            // Duration, and a negative shift moves them earlier.
            foreach (Activity activity in componentActivityLink.To.Component.Activities)
            {
                startTo = activity.Start.ToDouble();
                activity.Start.Parse(startTo + sumToShift);
                activity.End.Parse(activity.Start.ToDouble() + activity.Duration.ToDouble());

            }

        }

        /// <summary>
        /// Returns true only when this component's links hold no link with the same From and To
        /// component IDs and the target's links hold no link with the reverse pair. The comparison
        /// is by component, not by activity, so a second link between the same two components is
        /// never stored.
        /// </summary>
        private bool IsNewLink(ComponentActivityLink componentActivityLink)
        {
            bool isNewLink = false;

            foreach (ComponentActivityLink componentActivityLinkAdded in this.ComponentLink)
            {
                if ((componentActivityLink.From.Component.ID == componentActivityLinkAdded.From.Component.ID) && 
                        (componentActivityLink.To.Component.ID == componentActivityLinkAdded.To.Component.ID ) )
                {
                    isNewLink = true;
                    break;
                }
            }

            foreach (ComponentActivityLink componentActivityLinkAdded in componentActivityLink.To.Component.componentActivityLinks)
            {
                if ((componentActivityLink.From.Component.ID == componentActivityLinkAdded.To.Component.ID) && 
                       (componentActivityLink.To.Component.ID == componentActivityLinkAdded.From.Component.ID)) 
                {
                       isNewLink = true;
                       break;
                 }
            }
            return !isNewLink;
        }

        /// <summary>
        /// Returns the first activity of that type, or throws ArgumentOutOfRangeException naming
        /// the component. Start, Duration, End, SetProjectManagement and ShiftForward all rely on a
        /// project management activity being present.
        /// </summary>
        public Activity Activity(SchedulingActivityCode activityCode)
        {
            foreach (Activity activity in Activities)
            {
                if (activity.ActivityType == activityCode)
                    return activity;
            }
            throw new ArgumentOutOfRangeException("activityCode", activityCode, "This activity does not exist in " + Name);
        }

        public Activity FinalActivity
        {
            // Returns the element second from the end of the array, which is filled in dictionary
            // order. With fewer than two activities this throws IndexOutOfRangeException.
            get { return activities[activities.Length - 2]; }
        }

        public double Start
        {
            get { return Activity(SchedulingActivityCode.ProjManage).Start.ToDouble(); }
        }

        public double Duration
        {
            get { return Activity(SchedulingActivityCode.ProjManage).Duration.ToDouble(); }
        }

        public double End
        {
            get { return Activity(SchedulingActivityCode.ProjManage).End.ToDouble(); }
        }

        internal int Order
        {
            get { return order; }
            set { order = value; }
        }
        
        #endregion

        /// <summary>
        /// Unlike SetComponentDuration, this takes each activity's end as Start plus Duration
        /// rather than its stored End, and a locked project management start can pull the span
        /// earlier. Example: activities starting at 10 for 20 days and at 20 for 30 days, with a
        /// locked start of 5, give start 5, duration 45 and end 50.
        /// </summary>
        internal void SetProjectManagement()
        {
            Activity projectManagementActivity = Activity(SchedulingActivityCode.ProjManage);

            double startDay = double.MaxValue;
            double endDay = double.MinValue;

            foreach (Activity activity in Activities)
            {
                if (activity.ActivityType != SchedulingActivityCode.ProjManage)
                {
                    double start = activity.Start.ToDouble();
                    if (start < startDay)
                        startDay = start;
                    double end = activity.Start.ToDouble() + activity.Duration.ToDouble();
                    if (end > endDay)
                        endDay = end;
                }
                else
                {
                    if (activity.Start.IsLocked)
                    {
                        double dLockedStart = activity.Start.ToDouble();
                        if (dLockedStart < startDay)
                            startDay = dLockedStart;
                    }
                }
                
            }
            projectManagementActivity.Start.Parse(startDay);
            projectManagementActivity.Duration.Parse(endDay - startDay);
            projectManagementActivity.End.Parse(projectManagementActivity.Start.ToDouble() + projectManagementActivity.Duration.ToDouble());
        }
 
        internal void Refresh(IScheduleComponent baseComponent)
        {
            // Marks the component as no longer new, so later ShiftForward calls respect locks on
            // precedent activities.
            this.newComponent = false;

            this.name = baseComponent.ComponentName();
            this.cost = baseComponent.ComponentCost();
            this.Phase.Parse((int)baseComponent.SchedulePhaseType());
            double unassociatedCost = baseComponent.UnassociatedCosts();
            // The copy is at least as long as the new activity count. When the new set is larger,
            // slots past the old activities stay null.
            Activity[] oldActivities = new Activity[Math.Max(baseComponent.ScheduleActivities().Count, activities.Length)];
            activities.CopyTo(oldActivities, 0);
            this.activities = null;
            AddComponentActivities(baseComponent);

            // Each new activity is matched to the old one of the same type. Old activities fill
            // the front of the array, so reaching a null slot means the type is new, and that
            // activity is refreshed only with its own values. If the new set is not larger there
            // are no null slots, and an unmatched new activity is left as built.
            foreach (Activity newActivity in this.Activities)
            {
                foreach (Activity oldActivity in oldActivities)
                {
                    if (oldActivity == null)
                    {
                        ScheduleActivityLink scheduleLinkedTo = baseComponent.ScheduleActivities()[newActivity.ActivityType].LinkedToActivity;
                        double currentStart = newActivity.Start.ToDouble();
                        double currentDuration = newActivity.Duration.ToDouble();
                        newActivity.Refresh(currentStart, currentDuration, newActivity.Cost, scheduleLinkedTo);
                        break;
                    }
                    
                    if (oldActivity.ActivityType == newActivity.ActivityType)
                    {
                        // Locked values from the old activity override the freshly built ones
                        // before the refresh reads Start and Duration.
                        CopyLockedActivityValues(oldActivity, newActivity);

                        ScheduleActivityLink scheduleLinkedTo = baseComponent.ScheduleActivities()[oldActivity.ActivityType].LinkedToActivity;
                        double currentStart = newActivity.Start.ToDouble();
                        double currentDuration = newActivity.Duration.ToDouble();
                        newActivity.Refresh(currentStart, currentDuration, newActivity.Cost, scheduleLinkedTo);
                        break;
                    }
                }
            }
            
            // Recomputes the project management start and end from the refreshed activities.
            this.SetComponentDuration();
        }

        /// <summary>
        /// Copies only values that were locked, looking each one up on the new activity by name,
        /// then rederives the third period shares.
        /// </summary>
        private void CopyLockedActivityValues(Activity oldActivity,Activity newActivity)
        {
            foreach(QValue oldQValue in oldActivity.Properties)
            {
                CopyLockedActivityValue(oldQValue, newActivity.Properties[oldQValue.Name]);
            }

            SetPeriodThreeCostAndTime(newActivity);
        }

        /// <summary>
        /// The three period shares of cost and of time are percentages summing to 100, so the third
        /// is the remainder. Example: PeriodOneCost 30 and PeriodTwoCost 50 give PeriodThreeCost
        /// 20.
        /// </summary>
        private void SetPeriodThreeCostAndTime(Activity activity)
        {
            int p1Cost = activity.Properties["PeriodOneCost"].ToInt();
            int p2Cost = activity.Properties["PeriodTwoCost"].ToInt();
            activity.Properties["PeriodThreeCost"].Parse( 100 - p1Cost - p2Cost);
           
            int p1Time = activity.Properties["PeriodOneTime"].ToInt();
            int p2Time = activity.Properties["PeriodTwoTime"].ToInt();
            activity.Properties["PeriodThreeTime"].Parse(  100 - p1Time - p2Time);
        }

        private void CopyLockedActivityValue(QValue oldQValue, QValue newQValue)
        {
            if(oldQValue.IsLocked)
            {
                // Real values are read in the new value's unit, so a change of unit keeps the same
                // quantity. Types outside these three are not copied, but the new value is still
                // marked locked.
                switch(oldQValue.Type)
                {
                    case QValueType.Real: newQValue.Parse(oldQValue.ToDouble(newQValue.UnitID), newQValue.UnitID);break;
                    case QValueType.Integer: newQValue.Parse(oldQValue.ToInt());break;
                    case QValueType.Enum: newQValue.Parse(oldQValue.ToInt());break;       

                }
                newQValue.IsLocked = true;
            }
        }

        internal void ShiftForward(double daysToShift)
        {
            ShiftForward(daysToShift, false);
        }

        internal void ShiftForward(double daysToShift, bool ignorePrecedentLocks)
        {
           
            Activity projectManagementActivity = Activity(SchedulingActivityCode.ProjManage);
            
            // Nothing moves when project management's start is locked. Nothing moves either when a
            // precedent chain is locked, unless the caller asks to ignore it or the component has
            // not been refreshed yet. Project management is recomputed at the end in every case.
            if (!projectManagementActivity.Start.IsLocked
                && (!HasAnyPrecedentActivityLocked || ignorePrecedentLocks || newComponent))
            {
                // A locked start on any other activity caps the shift at the distance from project
                // management's start to the earliest locked start. Example: project management at
                // 10, earliest locked start 25 and a request of 40 give a shift of 15. A smaller
                // request, including a negative one, is kept.
                double lowestLockedStart = Double.MaxValue;
                bool hasLockedActivity = false;
                foreach (Activity activity in Activities)
                {
                    if ((activity.ActivityType != SchedulingActivityCode.ProjManage)
                        && (activity.Start.IsLocked))
                    {
                        double activityStart = activity.Start.ToDouble();
                        if (activityStart < lowestLockedStart)
                        {
                            lowestLockedStart = activityStart;
                            hasLockedActivity = true;
                        }
                    }
                }

                double distanceToLowestLock = lowestLockedStart - this.Activity(SchedulingActivityCode.ProjManage).Start.ToDouble();

                if (hasLockedActivity && distanceToLowestLock < daysToShift)
                    daysToShift = distanceToLowestLock; 
                
                // This is the new project management start. Project management itself is only
                // updated by SetProjectManagement at the end, so activities linked directly to it
                // use this value in place of its stored start.
                double start = projectManagementActivity.Start.ToDouble() + daysToShift;
                
                // Move each activity to the correct new start time, after the one it links to (the
                // subsea's installation follows its well completion, a drilling's equipment its
                // drilling, whose codes are later).
                foreach (Activity activity in Activities.OrderBy(LinkDepth))
                {
                    if (activity.ActivityType != SchedulingActivityCode.ProjManage)
                    {
                        // The link is dereferenced without a null check, so every activity other
                        // than project management is expected to carry one.
                        Activity activityLinkedTo = activity.ActivityLink.LinkedToActivity;
                        double linkedToStart = activityLinkedTo.Start.ToDouble();

                        if (activityLinkedTo.ActivityType == SchedulingActivityCode.ProjManage)
                            linkedToStart = start;

                        // NoLink keeps this default, the old project management start.
                        double activityStart = projectManagementActivity.Start.ToDouble();
                        switch (activity.ActivityLink.LinkType)
                        {
                            // Example: linked start 20, linked duration 30 and lag 5 give a start
                            // of 55.
                            case ScheduleActivityLinkType.EndToStart: activityStart = linkedToStart + activityLinkedTo.Duration.ToDouble() + activity.ActivityLink.Lag; break;
                            case ScheduleActivityLinkType.StartToStart: activityStart = linkedToStart + activity.ActivityLink.Lag; break;
                            case ScheduleActivityLinkType.EndToEnd: activityStart = linkedToStart + activityLinkedTo.Duration.ToDouble() - activity.Duration.ToDouble() + activity.ActivityLink.Lag; break;
                            case ScheduleActivityLinkType.StartToEnd: activityStart = linkedToStart + activityLinkedTo.Duration.ToDouble() + activity.ActivityLink.Lag; break;
                            case ScheduleActivityLinkType.NoLink: break;
                        }
                        double duration = activity.Duration.ToDouble();
                        activity.Start.Parse(activityStart);
                        // End is built from the value Start holds after parsing, and the duration
                        // is kept.
                        activityStart = activity.Start.ToDouble();
                        activity.End.Parse(activityStart + duration);
                    }
                }
            }
            SetProjectManagement();
        }

        /// <summary>
        /// The number of links from the activity up to project management, which has none.
        /// </summary>
        private static int LinkDepth(Activity activity)
        {
            // Follows links until one has none, as with project management; the chain must end
            // there for this to return. Sorting by this depth puts each activity after the one it
            // links to.
            int depth = 0;
            for (Activity linked = activity; linked.ActivityLink != null; linked = linked.ActivityLink.LinkedToActivity)
                depth++;
            return depth;
        }

        /// <summary>
        /// True when AnyPrecedentActivityIsLocked returns true for any precedent activity met while
        /// walking back through precedent components.
        /// </summary>
        private bool HasAnyPrecedentActivityLocked
        {
            get
            {
                bool result =false;

                Component iteratorComponent = this;
                
                string lastIterComponentId = string.Empty;
                string currIterComponentID = string.Empty;
                
                while (iteratorComponent.PrecedentComponentActivity != null)
                {
                    if (iteratorComponent.PrecedentComponentActivity.AnyPrecedentActivityIsLocked(iteratorComponent.PrecedentComponentActivity))
                    {
                        result = true;
                        break;
                    }

                    //The component still has a previous activity so loop to the previous activity
                    iteratorComponent = iteratorComponent.PrecedentComponentActivity.Component;

                    //Half hearted attempt to stop infinite loops
                    if (iteratorComponent.ID == lastIterComponentId)
                    {
                        // When the walk reaches the component seen two hops earlier, as when two
                        // components precede each other, the walk stops and this component's own
                        // precedent is cleared. Later calls then find no precedent.
                        precedentComponentActivity = null;
                        break;
                    }
                    // lastIterComponentId trails one hop behind currIterComponentID, so the check
                    // above compares with the component two hops back.
                    lastIterComponentId = currIterComponentID;
                    currIterComponentID = iteratorComponent.ID;

                }//End while
                
                return result;
            }
        }

        public QValue Phase
        {
            get { return qProp.Items(PHASE); }
        }

        public QProperties Properties
        {
            get { return qProp; }
        }

        /// <summary>
        /// Sums each activity's cost within the given day range.
        /// </summary>
        public double CostPeriod(double startDay, double endDay)
        {
            double totalWork = 0;
            foreach (Activity activity in Activities)
            {
                totalWork += activity.CostPeriod(startDay, endDay);
            }
            return totalWork;
        } 

        /// <summary>
        /// True when any activity has a locked start or duration.
        /// </summary>
        public bool ComponentConnectionBroken()
        {
            foreach(Activity activity in this.Activities)
            {
                if(activity.Start.IsLocked || activity.Duration.IsLocked)
                    return true;     
   
            }
            return false;
        }

        /// <summary>
        /// True when any activity reports itself locked.
        /// </summary>
        public bool IsLocked
        {
            get
            {
                foreach(Activity activity in this.Activities)
                {
                    if(activity.IsLocked )
                                return true;     
   
                }
                return false;
            }
        }
        #region SchedulingClassProperties
        private const string PERIODONETIME = "PeriodOneTime";
        private const string PERIODTWOTIME = "PeriodTwoTime";
        private const string PERIODTHREETIME = "PeriodThreeTime";

        private const string PERIODONECOST = "PeriodOneCost";
        private const string PERIODTWOCOST = "PeriodTwoCost";
        private const string PERIODTHREECOST = "PeriodThreeCost";

        /// <summary>
        /// True from construction until Refresh. While it is true, ShiftForward moves the component
        /// even when a precedent activity is locked.
        /// </summary>
        private bool newComponent = true;
        #endregion
    }
}
