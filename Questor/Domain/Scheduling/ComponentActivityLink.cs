/*
 * Holds one link from an activity in one component to an activity in another, with a link type and
 * a lag, all fixed at construction. Component.ComponentLinkAdd stores these and shifts the
 * target's activities using From, To and LinkType, but not Lag.
 */
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Domain.Scheduling
{
    public class ComponentActivityLink
    {
        private Activity from;
        private Activity to;
        private ScheduleActivityLinkType linkType;
        private double lag;

        internal ComponentActivityLink(Activity ActivityFrom, Activity ActivityTo, ScheduleActivityLinkType LinkType, double Lag)
        {
            this.from = ActivityFrom;
            this.to = ActivityTo;
            this.linkType = LinkType;
            this.lag = Lag;
        }

        public Activity From
        {
            get { return from; }
        }

        public Activity To
        {
            get { return to; }
        }

        public ScheduleActivityLinkType LinkType
        {
            get { return linkType; }
        }

        public double Lag
        {
            get { return lag; }
        }
    }
}
