/*
 * Rolls a set of ProjectCostItemBar rows into one summary activity named "Total costs".
 * Recalculate recomputes every item, then sets this bar's Start to the earliest item start and End
 * to the latest item end, and derives Duration from the span between them; Cost is the sum of the
 * item costs. SetNewStart shifts every item by one offset, writes their start and end, then calls
 * Recalculate. ItemBars must be assigned and non-empty before Cost, Recalculate, SetNewStart or
 * ResetComponent run, because foreach throws on null and Max or Min throw on an empty sequence.
 * Expanded raises Expanded_Changed on each set, and NumberOfViewableRows depends on it.
 */
using System;
using System.Linq;
using System.Text;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Domain.Scheduling
{
    /// <summary>
    /// Raised by the project cost bar when its expanded flag is toggled.
    /// </summary>
    internal delegate void ProjectCostExpanded_ChangedEvent(ProjectCostBar componentbar);

    internal class ProjectCostBar : ScheduleLineItem, IActivity
    {
        // Constructor
        public ProjectCostBar(ProjectCostsSchedule projectCost, int seriesIndex, int pointIndex)
            : base(ScheduleLineItem.BarType.ProjectCost)
        {
            SeriesIndex = seriesIndex;
            PointIndex = pointIndex;
            ProjectCosts = projectCost;
            _expanded = false;
            // This bar owns its own property set; Start, End and Duration are written only through
            // ForceParse in Recalculate.
            Properties = new QProperties();
            Duration = Properties.CreateProperty("Duration", QValueType.Real, QUnitCategoryID.Dimensionless);
            Start = Properties.CreateProperty("Start", QValueType.Real, QUnitCategoryID.Dimensionless);
            End = Properties.CreateProperty("End", QValueType.Real, QUnitCategoryID.Dimensionless);
        }

        private bool _expanded;
        private ProjectCostItemBar[] _itemBars;

        #region Public Events
        /// <summary>
        /// Fires on every assignment to Expanded, even when the value does not change.
        /// </summary>
        public event ProjectCostExpanded_ChangedEvent Expanded_Changed;
        #endregion

        #region Internal Properties
        internal ProjectCostsSchedule ProjectCosts { get; private set; }

        internal ProjectCostItemBar[] ItemBars
        {
            get { return _itemBars; }
            set { _itemBars = value; }
        }

        internal int NumberOfActivities
        {
            get
            {
                return this.ProjectCosts.Activities.Length;
            }
        }

        internal bool Expanded
        {
            get { return _expanded; }
            set
            {
                _expanded = value;
                if (Expanded_Changed != null)
                    Expanded_Changed(this);
            }
        }

        internal int NumberOfViewableRows
        {
            get 
            {
                // The count comes from ProjectCosts.Activities, not ItemBars: with 5 activities,
                // expanded gives 6 rows and collapsed always gives 2.
                if (Expanded)
                    return NumberOfActivities + 1;
                else
                    return 2;
            }
        }
        #endregion

     
        #region IActivity Members
        /// <summary>
        /// Component and Distribution are always null for the summary bar, so callers reading them
        /// through IActivity must handle null.
        /// </summary>
        public Component Component
        {
            get { return null; }
        }

        public QValue Start { get; private set; }

        public QValue Duration { get; private set; }

        public QValue End { get; private set; }

        public double Cost
        {
            get { return ItemBars.Sum(i => i.BarActivity.Cost); }
        }

        public QValue Distribution
        {
            get
            {
                return null;
            }
        }

        public QProperties Properties { get; private set; }

        public string ActivityName
        {
            get { return "Total costs"; }
        }

        public SchedulingActivityCode ActivityType
        {
            get { return SchedulingActivityCode.ProjectCost; }
        }  

        /// <summary>
        /// CostPeriod and UIDistributionTypes always throw NotSupportedException for the summary
        /// bar.
        /// </summary>
        public double CostPeriod(double startDay, double endDay)
        {
            throw new NotSupportedException();
        }

        public System.Collections.Specialized.ListDictionary UIDistributionTypes()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Always reports locked, whatever the lock states of the items are.
        /// </summary>
        public bool IsLocked
        {
            get { return true; }
        }
        #endregion

        /// <summary>
        /// Each item is reset before Recalculate, so the totals are rebuilt from the reset values.
        /// </summary>
        internal void ResetComponent()
        {
            foreach (ProjectCostItemBar item in _itemBars)
                item.ResetItem();
            Recalculate();
        }

        internal void Recalculate()
        {
            // Items are recalculated first so that the Max and Min below read fresh starts and
            // ends.
            foreach (ProjectCostItemBar item in ItemBars)
                item.Calculate();
           double max= ItemBars.Max(item => item.BarActivity.End.ToDouble());
            double min=ItemBars.Min(item=>item.BarActivity.Start.ToDouble());
            End.ForceParse(max);
            Start.ForceParse(min);
            // The summary start counts as locked only when every item start is locked.
            Start.IsLocked = ItemBars.All(i => i.BarActivity.Start.IsLocked);
            // Span is in days, shown as whole months; for example 45 days converts to 1.48 months
            // and is rounded before the cast to int.
            Duration.ForceParse((int)Maths.Round(CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Days, QUnitID.Time_Months, max - min),0));
        }

        internal void SetNewStart(double start)
        {
            // The one-argument overload always forces.
            SetNewStart(start, true);
        }

        internal void SetNewStart(double start, bool force)
        {
            // oldStart is the earliest start over all items; min takes only unlocked starts, so it
            // is never below oldStart, and it is double.MaxValue when every start is locked.
            double oldStart = ItemBars.Min(item => item.BarActivity.Start.ToDouble());
            double min = ItemBars.Min(item => item.BarActivity.Start.IsLocked ? double.MaxValue : item.BarActivity.Start.ToDouble());
            // When not forcing and all starts are locked, the items are recalculated first, and
            // min falls back to the earliest start.
            if (!force && min == double.MaxValue)
            {
                Recalculate();
                min = oldStart;
            }
            // Returns early when the start is unchanged but the earliest unlocked start lies
            // later; for example oldStart 10, min 20 and start 10 return here.
            if (oldStart == start && oldStart != min)
                return;
            // When not forcing, every item moves by the offset from min, the earliest unlocked
            // start, so the earliest unlocked item lands on the new start.
            if (!force)
                oldStart = Math.Max(min, oldStart);
            foreach (ProjectCostItemBar item in ItemBars)
            {
                int dist = item.BarActivity.Distribution.ToInt();
                double itemEnd;
                // For example, start 40, offset base 10 and an item start of 15 give 45. This uses
                // the item start read before the Calculate below.
                double itemStart = start + item.BarActivity.Start.ToDouble() - oldStart;
                // For distribution code 5, the item is recalculated first. Its end is kept from
                // Calculate when its duration is unlocked, or when not forcing and its start is
                // locked. Otherwise the end is the new start plus the duration, converted from
                // months to days.
                if (5 == dist)
                {
                    item.Calculate();
                    if (!item.BarActivity.Duration.IsLocked)
                        itemEnd = item.BarActivity.End.ToDouble();
                    else if (!force && item.BarActivity.Start.IsLocked)
                        itemEnd = item.BarActivity.End.ToDouble();
                    else
                        itemEnd = itemStart + CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Months, QUnitID.Time_Days, item.BarActivity.Duration.ToDouble());
                }
                else
                    itemEnd = start + item.BarActivity.End.ToDouble() - oldStart;
                // A forced move writes through ForceParse and then locks the item's start and
                // duration; otherwise Parse is used and no locks change.
                if (force)
                {
                    item.BarActivity.Start.ForceParse(itemStart);
                    item.BarActivity.End.ForceParse(itemEnd);
                    item.BarActivity.Start.IsLocked = item.BarActivity.Duration.IsLocked = true;
                }
                else
                {
                    item.BarActivity.Start.Parse(itemStart);
                    item.BarActivity.End.Parse(itemEnd);
                }
            }
            // Rebuilds the summary start, end and duration from the moved items.
            Recalculate();
        }
    }
}
