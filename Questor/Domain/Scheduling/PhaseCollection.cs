/*
 * Groups a schedule's components by phase type, with one ComponentCollection for each phase, and
 * answers questions across all phases. It gives the earliest start and the latest finish of all
 * collections, and it finds a component by ID in whichever phase holds it.
 */
using RalnoTo.Questor.Domain.Component;
using System.Collections.Generic;

namespace RalnoTo.Questor.Domain.Scheduling
{
    internal class PhaseCollection : Dictionary<PhaseTypes, ComponentCollection>
    {
        public PhaseCollection() : base()
        { }

       /// <summary>
       /// Minimum of each collection's earliest start; with no phases it stays double.MaxValue.
       /// </summary>
       internal double EarliestStart
        {
            get
            {
                double value = double.MaxValue;
                foreach (ComponentCollection coll in this.Values)
                {
                    double start = coll.EarliestStart;
                    if (start < value)
                    {
                        value = start;
                    }
                }
                return value;
            }
        }
        /// <summary>
        /// Maximum of each collection's latest finish; with no phases it stays double.MinValue.
        /// </summary>
        internal double LatestFinish
        {
            get
            {
                double value = double.MinValue;
                foreach (ComponentCollection coll in this.Values)
                {
                    double finish = coll.LatestFinish;
                    if (finish > value)
                    {
                        value = finish;
                    }
                }
                return value;
            }
        }

        /// <summary>
        /// Searches the collections in the dictionary's enumeration order and stops at the first
        /// one whose lookup gives a non-null component. It returns null when no phase holds the ID.
        /// </summary>
        internal Component FindComponent(string componentID)
        {
            Component oForLink = null;
            foreach (ComponentCollection coll in this.Values)
            {
                coll.TryGetValue(componentID, out oForLink);
                if (oForLink != null)
                {
                    break;
                }
            }
            return oForLink;
        }
    }
}
