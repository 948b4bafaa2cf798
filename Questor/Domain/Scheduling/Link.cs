/*
 * Holds one dependency between scheduling activities: the activity it points to, a lag, the kind
 * of link, and the code of the linked activity type.
 */
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Domain.Scheduling
{
    public class Link
    {
        /// <summary>
        /// Set only through LinkedToActivity; it stays null until a caller assigns it, because the
        /// constructor does not take it.
        /// </summary>
        private Activity linkedToActivity;
        /// <summary>
        /// Lag between the two activities, in the same units the scheduler uses for activity times;
        /// a negative or zero value is kept as given.
        /// </summary>
        private double lag;
        private ScheduleActivityLinkType linkType;
        private SchedulingActivityCode linkedActivityType;

        internal Link(double lag, ScheduleActivityLinkType linkType, SchedulingActivityCode linkedActivityType)
        {
            this.lag = lag;
            this.linkType = linkType;
            this.linkedActivityType = linkedActivityType;
        }

        public Activity LinkedToActivity
        {
            set
            {
                linkedToActivity = value;
            }
            get
            {
                return linkedToActivity;
            }
        }

        public double Lag
        {
            set
            {
                lag = value;
            }
            get
            {
                return lag;
            }
        }

        public ScheduleActivityLinkType LinkType
        {
            set
            {
                linkType = value;
            }
            get
            {
                return linkType;
            }
        }

        /// <summary>
        /// Read-only and internal: only the constructor sets the linked activity type, so it cannot
        /// change after the link is built.
        /// </summary>
        internal SchedulingActivityCode LinkedActivityType
        {
            get
            {
                return linkedActivityType;
            }
        }
    }
}
