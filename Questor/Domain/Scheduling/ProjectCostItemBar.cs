/*
 * Wraps one activity of a project-cost phase for ProjectCostBar, which calls Calculate from
 * Recalculate and SetNewStart and reads the activity through BarActivity. The constructor stores
 * the phase with two callbacks that give the phase's start and end, and snapshots the activity's
 * duration, distribution and six period values. Calculate always sets the activity start from the
 * start callback and then derives the end and duration by distribution code. ResetDistribution
 * restores the snapshotted distribution and period values. The activity's properties must contain
 * the six period names, because the constructor reads them all.
 */
using System;
using System.Text;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Domain.Scheduling
{
    internal class ProjectCostItemBar : ScheduleLineItem 
    {
        #region Private Attributes   
        /// <summary>
        /// Only the activity can be replaced after construction; every other field is fixed by the
        /// constructor.
        /// </summary>
        private IActivity _activity;
        private readonly ProjectCostBar _componentBar;
        private readonly int _defaultDist;
        private readonly double _defaultDuration;
        /// <summary>
        /// Both callbacks run on each Calculate, so every call uses the phase bounds as they are at
        /// that moment; _maxEnd holds defaultEnd and _minStart holds defaultStart.
        /// </summary>
        private readonly Func<PhaseTypes, double> _maxEnd;
        private readonly Func<PhaseTypes, double> _minStart;
        private readonly PhaseTypes _phase;
        /// <summary>
        /// Period values snapshotted at construction and written back by ResetDistribution.
        /// </summary>
        private readonly int _costOne;
        private readonly int _costTwo;
        private readonly int _costThr;
        private readonly int _timeOne;
        private readonly int _timeTwo;
        private readonly int _timeThr;
        private const string PERIODONECOST = "PeriodOneCost";
        private const string PERIODTWOCOST = "PeriodTwoCost";
        private const string PERIODTHREECOST = "PeriodThreeCost";
        private const string PERIODONETIME = "PeriodOneTime";
        private const string PERIODTWOTIME = "PeriodTwoTime";
        private const string PERIODTHREETIME = "PeriodThreeTime";
        #endregion

        #region Public Constructor
        public ProjectCostItemBar(IActivity activity, ProjectCostBar componentBar, Func<PhaseTypes, double> defaultStart, Func<PhaseTypes, double> defaultEnd, PhaseTypes phase)
            : base(ScheduleLineItem.BarType.ProjectCostItem)
        {
            _phase = phase;
            _activity = activity;
            Displayed = false;
            _componentBar = componentBar;
            _minStart = defaultStart;
            // The duration is read as a dimensionless number; Calculate writes it back after each
            // run that is not distribution code 5.
            _defaultDuration = activity.Duration.ToDouble(QUnitID.Dimensionless_Dimensionless);
            _defaultDist = activity.Distribution.ToInt();
            _maxEnd = defaultEnd;
            _costOne = activity.Properties[PERIODONECOST].ToInt();
            _costTwo = activity.Properties[PERIODTWOCOST].ToInt();
            _costThr = activity.Properties[PERIODTHREECOST].ToInt();
            _timeOne = activity.Properties[PERIODONETIME].ToInt();
            _timeTwo = activity.Properties[PERIODTWOTIME].ToInt();
            _timeThr = activity.Properties[PERIODTHREETIME].ToInt();                                               
        }      
        #endregion

        #region Internal Properties
        internal IActivity BarActivity
        {
            get { return _activity; }
            set { _activity = value; }
        }

        internal ProjectCostBar ComponentBar
        {
            get { return _componentBar; }
        }

        internal bool Displayed { get; set; }
        #endregion

        #region Public Methods       
        public void Calculate()
        {
            _activity.Start.Parse(_minStart(_phase));
            // For distribution code 5, the end follows the phase end only when the duration is
            // unlocked. It is clamped so it never falls before the start: a start of 100 with a
            // phase end of 90 gives an end of 100.
            if (5 == _activity.Distribution.ToInt())
            {
                _activity.Start.Parse(_minStart(_phase), QUnitID.Dimensionless_Dimensionless);
                double end = _maxEnd(_phase);
                if (!_activity.Duration.IsLocked)
                {
                    if (_activity.Start.ToDouble() > end)
                        end = _activity.Start.ToDouble();
                    _activity.End.Parse(end,QUnitID.Dimensionless_Dimensionless);
                }
                // Duration is the phase span from days to whole months, set even when the end
                // was not changed.
                _activity.Duration.Parse(Maths.Round(CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Days, QUnitID.Time_Months,
                  _maxEnd(_phase) - _minStart(_phase))));
            }
            else
            {
                // End is the start plus the current duration in months converted to days; only
                // after that is the default duration restored.
                _activity.End.Parse(_activity.Start.ToDouble(QUnitID.Dimensionless_Dimensionless) + CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Months, QUnitID.Time_Days, _activity.Duration.ToDouble()));
                // Because of this order, a duration changed between calls moves the end once, and
                // the next call then computes with the default again.
                _activity.Duration.Parse(_defaultDuration, QUnitID.Dimensionless_Dimensionless);
            }
        }

        /// <summary>
        /// Resetting an item is the same as recalculating it from its phase bounds.
        /// </summary>
        internal void ResetItem()
        {
            Calculate();
        }

        internal void ResetDistribution()
        {
            _activity.Distribution.Parse(_defaultDist);
            // With a default distribution code of 4, the lock states stay as they are; any other
            // code unlocks all six period values before the snapshots are parsed back in.
            if (4 != _defaultDist)
            {
                _activity.Properties[PERIODONECOST].IsLocked = false;
                _activity.Properties[PERIODTWOCOST].IsLocked = false;
                _activity.Properties[PERIODTHREECOST].IsLocked = false;
                _activity.Properties[PERIODONETIME].IsLocked = false;
                _activity.Properties[PERIODTWOTIME].IsLocked = false;
                _activity.Properties[PERIODTHREETIME].IsLocked = false;
            }
            _activity.Properties[PERIODONECOST].Parse(_costOne);
            _activity.Properties[PERIODTWOCOST].Parse(_costTwo);
            _activity.Properties[PERIODTHREECOST].Parse(_costThr);
            _activity.Properties[PERIODONETIME].Parse(_timeOne);
            _activity.Properties[PERIODTWOTIME].Parse(_timeTwo);
            _activity.Properties[PERIODTHREETIME].Parse(_timeThr);
        }
        #endregion
    }
}
