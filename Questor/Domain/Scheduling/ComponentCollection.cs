/*
 * Groups scheduling components of one phase type, keyed by string, and derives the group's time
 * span from its members' non-project-management activities. Setting EarliestStart moves the whole
 * group by the difference between the requested and the current earliest start, through each
 * component's ShiftForward.
 */
using System;
using System.Collections.Generic;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Domain.Scheduling
{
    internal class ComponentCollection : Dictionary<String, Component>
    {
        private RalnoTo.Questor.Domain.Component.PhaseTypes phaseType;

        internal ComponentCollection(PhaseTypes phaseType)
            : base()
        {
            this.phaseType = phaseType;
        }

        internal PhaseTypes PhaseType
        {
            get { return phaseType; }
        }

        internal double EarliestStart
        {
            get 
            {
                // An empty collection reports 0. A non-empty one whose components hold only
                // project management activities also falls back to 0 through the MaxValue check
                // below.
                if (this.Count == 0)
                    return 0;
                double startDay = double.MaxValue;

                foreach (Component component in this.Values)
                {
                    foreach (Activity activity in component.Activities)
                    {
                        if (activity.ActivityType != SchedulingActivityCode.ProjManage)
                        {
                            double start = activity.Start.ToDouble();
                            if (start < startDay)
                                startDay = start;
                        }
                    }
                }

                return startDay == double.MaxValue ? 0 : startDay;
            }
            // The delta is computed once before the loop, so moving components does not change it.
            // Example: a current earliest start of 40 and a value of 30 ask each component to
            // shift by -10. ShiftForward may shift less or not at all where starts or precedents
            // are locked, so the result need not equal value.
            set 
            {
                double earliestStart = value;
                double currentEarliestStart = EarliestStart;
                double value1 = earliestStart - currentEarliestStart;

                foreach (Component component in this.Values)
                {
                    // Brings project management up to date first, since ShiftForward measures its
                    // lock cap from project management's start.
                    component.SetProjectManagement();
                    component.ShiftForward(value1);
                    component.SetProjectManagement();

                }
            }
        } 
        
        internal double LatestFinish
        {
            get
            {
                // Uses each activity's stored End, with the same zero fallbacks as EarliestStart.
                if (this.Count == 0)
                    return 0;
                double endDay = double.MinValue;

                foreach (Component component in this.Values)
                {
                    foreach (Activity activity in component.Activities)
                    {
                        if (activity.ActivityType != SchedulingActivityCode.ProjManage)
                        {
                            double end = activity.End.ToDouble();
                            if (end > endDay)
                                endDay = end;
                        }
                    }
                }

                return endDay == double.MinValue ? 0 : endDay;
            }
        }
    }
}
