/*
 * Keeps one schedule activity together with its parent component bar, plus copies of the
 * activity's start, duration, distribution and six period cost and time properties taken when the
 * bar is built. ResetActivity writes the timing copies back onto the activity, and
 * ResetDistribution writes back the distribution and period values. Any change made to the
 * activity after construction can therefore be undone to that first state.
 */
using System.Diagnostics;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Scheduling
{
	internal class ActivityBar : ScheduleLineItem
	{
		///////////////////////////////////////////////////////////////////////////////
		///////////////////////////////////////////////////////////////////////////////
		///
		private IActivity _activity;
		private ComponentBar _componentBar;
		private bool _displayed;
		/// <summary>
		/// Filled only in the constructor, so both reset methods restore the values held at
		/// construction, not any later ones.
		/// </summary>
		private double defaultStart, defaultDuration;
		private int defaultDist, costOne, costTwo, costThr, timeOne, timeTwo, timeThr;
		private const string PERIODONETIME = "PeriodOneTime";
		private const string PERIODTWOTIME = "PeriodTwoTime";
		private const string PERIODTHREETIME = "PeriodThreeTime";
		private const string PERIODONECOST = "PeriodOneCost";
		private const string PERIODTWOCOST = "PeriodTwoCost";
		private const string PERIODTHREECOST = "PeriodThreeCost";
		private const string DISTRIBUTIONTYPE = "DistributionType";

		///////////////////////////////////////////////////////////////////////////////
		///////////////////////////////////////////////////////////////////////////////
		///
		public ActivityBar(IActivity activity, ComponentBar componentBar) :
			base(BarType.Activity)
		{
			// Each value below is read from the activity at this point, so the activity and its
			// period properties must already hold their starting values.
			_activity = activity;
			_displayed = false;
			_componentBar = componentBar;

			defaultStart = activity.Start.ToDouble();
			defaultDuration = activity.Duration.ToDouble();
			defaultDist = activity.Distribution.ToInt();
			costOne = activity.Properties[PERIODONECOST].ToInt();
			costTwo = activity.Properties[PERIODTWOCOST].ToInt();
			costThr = activity.Properties[PERIODTHREECOST].ToInt();
			timeOne = activity.Properties[PERIODONETIME].ToInt();
			timeTwo = activity.Properties[PERIODTWOTIME].ToInt();
			timeThr = activity.Properties[PERIODTHREETIME].ToInt();
		}

		///////////////////////////////////////////////////////////////////////////////
		///////////////////////////////////////////////////////////////////////////////
		///
		internal void ResetActivity()
		{
			_activity.Start.Parse(defaultStart);
			// The duration is restored exactly, including any fractional part.
			_activity.Duration.Parse(defaultDuration);
			// End is derived from the restored values rather than stored, e.g. a start of 10 and a
			// duration of 5 give an end of 15.
			_activity.End.Parse(_activity.Start.ToDouble() + _activity.Duration.ToDouble());
		}

		///////////////////////////////////////////////////////////////////////////////
		///////////////////////////////////////////////////////////////////////////////
		///
		internal void ResetDistribution()
		{
			_activity.Distribution.Parse(defaultDist);
			// The six period properties are unlocked only when the restored distribution is not
			// DPD; for DPD their lock flags stay as they are when the values below are written.
			if ((int)Activity.DistributionType.DPD != defaultDist)
			{				
				_activity.Properties[PERIODONECOST].IsLocked = false;
				_activity.Properties[PERIODTWOCOST].IsLocked = false;
				_activity.Properties[PERIODTHREECOST].IsLocked = false;
				_activity.Properties[PERIODONETIME].IsLocked = false;
				_activity.Properties[PERIODTWOTIME].IsLocked = false;
				_activity.Properties[PERIODTHREETIME].IsLocked = false;			
			}
			_activity.Properties[PERIODONECOST].Parse(costOne);
			_activity.Properties[PERIODTWOCOST].Parse(costTwo);
			_activity.Properties[PERIODTHREECOST].Parse(costThr);
			_activity.Properties[PERIODONETIME].Parse(timeOne);
			_activity.Properties[PERIODTWOTIME].Parse(timeTwo);
			_activity.Properties[PERIODTHREETIME].Parse(timeThr);
		}

		///////////////////////////////////////////////////////////////////////////////
		///////////////////////////////////////////////////////////////////////////////
		///
		internal IActivity BarActivity
		{
			// Replacing the activity does not refresh the stored defaults, so a later reset writes
			// the first activity's values onto the new one.
			set { _activity = value; }
			get { return _activity; }
		}

		///////////////////////////////////////////////////////////////////////////////
		///////////////////////////////////////////////////////////////////////////////
		///
		internal ComponentBar ComponentBar
		{
			get { return _componentBar; }
		}

		///////////////////////////////////////////////////////////////////////////////
		///////////////////////////////////////////////////////////////////////////////
		///
		internal bool Displayed
		{
			// Starts false and is only changed through this setter; nothing in this class reads
			// it.
			set { _displayed = value; }
			get { return _displayed; }
		}
	}
}
