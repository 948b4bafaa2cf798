/*
 * Represents one component line in the schedule, owning the activity bars listed under it. Setting
 * Expanded raises Expanded_Changed so listeners can react. The expanded flag also sets how many
 * rows the component takes up. ResetComponent passes a reset to every activity bar. BarActivities
 * must be assigned before ResetComponent or ProjectManagementBar is used.
 */
using RalnoTo.Questor.QuestorShared;
using FarPoint.Win.Spread;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Scheduling
{
	/// <summary>
	/// Raised by a component bar when its expanded flag is toggled.
	/// </summary>
	internal delegate void Expanded_ChangedEvent(ComponentBar selectedComponent);

	internal class ComponentBar : ScheduleLineItem
	{
		///////////////////////////////////////////////////////////////////////////////
		///////////////////////////////////////////////////////////////////////////////
		///
		private Component _component;
		private bool _expanded;
		/// <summary>
		/// Assigned only through BarActivities; a foreach over a null array throws, so it must be
		/// set first.
		/// </summary>
		private ActivityBar[] _activityBar;
		private ActivityBar _projMan;

		public event Expanded_ChangedEvent Expanded_Changed;

		///////////////////////////////////////////////////////////////////////////////
		///////////////////////////////////////////////////////////////////////////////
		///
		public ComponentBar(Component component, int SeriesIndex, int PointIndex) :
			base(BarType.Component)
		{
			this.SeriesIndex = SeriesIndex;
			this.PointIndex = PointIndex;
			this.Row = Row;
			_component = component;
			_expanded = false;
		}

		///////////////////////////////////////////////////////////////////////////////
		///////////////////////////////////////////////////////////////////////////////
		///
		internal void ResetComponent()
		{
			foreach (ActivityBar ab in _activityBar)
				ab.ResetActivity();
		}

		///////////////////////////////////////////////////////////////////////////////
		///////////////////////////////////////////////////////////////////////////////
		///
		internal ActivityBar ProjectManagementBar
		{
			get
			{
				// The result is cached after the first match and kept even if BarActivities is
				// reassigned. The loop does not stop early, so with several project-management
				// bars the last one wins. When none matches, the field stays null and the search
				// runs again on the next get.
				if (_projMan == null)
				{
					foreach (ActivityBar bar in _activityBar)
					{
						if (bar.BarActivity.ActivityType == Domain.Component.SchedulingActivityCode.ProjManage)
							_projMan = bar;
					}
				}
				return _projMan;
			}
		}

		///////////////////////////////////////////////////////////////////////////////
		///////////////////////////////////////////////////////////////////////////////
		///
		internal Component BarComponent
		{
			set { _component = value; }
			get { return _component; }
		}

		///////////////////////////////////////////////////////////////////////////////
		///////////////////////////////////////////////////////////////////////////////
		///
		internal ActivityBar[] BarActivities
		{
			set { _activityBar = value; }
			get { return _activityBar; }
		}

		///////////////////////////////////////////////////////////////////////////////
		///////////////////////////////////////////////////////////////////////////////
		///
		internal int NumberOfActivities
		{
			// Counted from the component's activities, not from the bar array.
			get { return _component.Activities.Length; }
		}

		///////////////////////////////////////////////////////////////////////////////
		///////////////////////////////////////////////////////////////////////////////
		///
		internal bool Expanded
		{
			set 
			{
				// The event fires on every set, even when the value does not change, and handlers
				// receive this bar.
				_expanded = value;
				if (Expanded_Changed != null)
					Expanded_Changed(this);
			}
			get { return _expanded; }
		}

		///////////////////////////////////////////////////////////////////////////////
		///////////////////////////////////////////////////////////////////////////////
		///
		internal int NumberOfViewableRows
		{
			get
			{
				// Expanded shows one row per activity plus one, e.g. 4 activities give 5 rows;
				// collapsed always gives 2.
				if (Expanded)
					return NumberOfActivities + 1;
				else
					return 2;
			}
		}
	}
}
