using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;

namespace RalnoTo.Questor.Domain.Component
{
	/// <summary>
	/// Information describing links to other activities.
	/// </summary>
	public class ScheduleActivityLink
	{
		/// <summary>
		/// Its StartDay and EndDay are read once, when this link is assigned to
		/// ScheduleActivity.LinkedToActivity.
		/// </summary>
		private ScheduleActivity activity;
		private ScheduleActivityLinkType linkType;
		private SchedulingActivityCode activityType;
		/// <summary>
		/// Days added to the linked activity's start or end day; 0 means no gap.
		/// </summary>
		private double lag;

		/// <summary>
		/// Creates a ScheduleActivityLink for use in creating a Schedule Activity.
		/// </summary>
		/// <param name="scheduleActivity"></param>
		/// <param name="activityType"></param>
		/// <param name="scheduleActivityLinkType"></param>
		/// <param name="lagTime"></param>
		public ScheduleActivityLink(ScheduleActivity scheduleActivity, SchedulingActivityCode activityType, ScheduleActivityLinkType scheduleActivityLinkType, double lagTime)
		{
			this.activity = scheduleActivity;
			this.linkType = scheduleActivityLinkType;
			this.activityType = activityType;
			this.lag = lagTime;
		}

		/// <summary>
		/// Obtains/Sets the Activity Type.
		/// </summary>
		public SchedulingActivityCode ActivityType
		{
			get
			{
				return activityType;
			}
			set
			{
				activityType = value;
			}
		}

		/// <summary>
		/// Obtains/Sets the Activity Link Type.
		/// </summary>
		public ScheduleActivity ActivityLinkedTo
		{
			get
			{
				return ActivityLinkedTo = this.activity;
			}
			set
			{
				this.activity = value;
			}
		}

		/// <summary>
		/// Obtains/Sets the Schedule Activity Link Type.
		/// </summary>
		public ScheduleActivityLinkType ActivityLinkType
		{
			get
			{
				return ActivityLinkType = this.linkType;
			}
			set
			{
				this.linkType = value;
			}
		}

		/// <summary>
		/// Obtains/Sets the Lag days from the previous Activity Ending.
		/// </summary>
		public double Lag
		{
			get
			{
				return this.lag;
			}
			set
			{
				this.lag = value;
			}
		}
	}

	/// <summary>
	/// Set of information desribing scheduling for each activity
	/// </summary>
	public class ScheduleActivity
	{
		/// <summary>
		/// EndDay is recomputed only when LinkedToActivity is set. Setting StartDay or Duration
		/// directly leaves EndDay as it was.
		/// </summary>
		private double startDay;
		private double durationDay;
		private double endDay;
		private ScheduleActivityCostDistributionType costDistributionType;
		private ScheduleActivityLink linkedToActivity;
		private IScheduleComponent thisComponent;
		private SchedulingActivityCode thisActivity;

		/// <summary>
		/// Create activity scheduling for a component for a specific activity code
		/// </summary>
		/// <param name="myComponent"></param>
		/// <param name="activityCode"></param>
		public ScheduleActivity(IScheduleComponent myComponent, SchedulingActivityCode activityCode)
		{
			this.thisComponent = myComponent;
			this.thisActivity = activityCode;
			this.costDistributionType = ScheduleActivityCostDistributionType.NoneDefined;
		}

		/// <summary>
		/// Obtains/Sets the StartDay for this Activity Schedule.
		/// </summary>
		public double StartDay
		{
			get
			{
				return startDay;
			}
			set
			{
				startDay = value;
			}
		}

		/// <summary>
		/// Obtains/Sets the Duration for this Activity Schedule.
		/// </summary>
		public double Duration
		{
			get
			{
				return this.durationDay;
			}
			set
			{
				this.durationDay = value;
			}
		}

		/// <summary>
		/// Obtains/Sets the EndDay for this Activity Schedule.
		/// </summary>
		public double EndDay
		{
			get
			{
				return endDay;
			}
			set
			{
				endDay = value;
			}
		}

		/// <summary>
		/// Obtains/Sets the CostDisribution type for this Activity Schedule.
		/// </summary>
		public ScheduleActivityCostDistributionType CostDistribution
		{
			get
			{
				return this.costDistributionType;
			}
			set
			{
				this.costDistributionType = value;
			}
		}

		/// <summary>
		/// Obtains/Sets the activity for which this activity is linked to to.
		/// </summary>
		public ScheduleActivityLink LinkedToActivity
		{
			get
			{
				return this.linkedToActivity;
			}
			set
			{
				// The value must not be null. For every type but NoLink, its ActivityLinkedTo must
				// not be null either. The linked activity's days should already be final, since
				// they are copied here and not tracked afterwards.
				linkedToActivity = value;

				// A link type not listed leaves StartDay and EndDay unchanged, and Duration is
				// then reset from them.
				switch (linkedToActivity.ActivityLinkType)
				{
					case ScheduleActivityLinkType.NoLink:
						{
							startDay = 0;
							// NoLink places the activity at day 0 with its current duration.
							endDay = startDay + durationDay;
							break;
						}
					case ScheduleActivityLinkType.StartToEnd:
						{
							// Example: linked end 100, lag 10, duration 30 gives start 110 and end
							// 140.
							startDay = linkedToActivity.ActivityLinkedTo.EndDay + linkedToActivity.Lag;
							endDay = startDay + durationDay;
							break;
						}
					case ScheduleActivityLinkType.StartToStart:
						{
							startDay = linkedToActivity.ActivityLinkedTo.StartDay + linkedToActivity.Lag;
							endDay = startDay + durationDay;
							break;
						}
					case ScheduleActivityLinkType.EndToEnd:
						{
							// The end is pinned and the start is worked back from it. Example:
							// linked end 100, lag 5, duration 20 gives start 85 and end 105.
							startDay = linkedToActivity.ActivityLinkedTo.EndDay + linkedToActivity.Lag - durationDay;
							endDay = linkedToActivity.ActivityLinkedTo.EndDay + linkedToActivity.Lag;
							break;
						}
					case ScheduleActivityLinkType.EndToStart:
						{
							startDay = linkedToActivity.ActivityLinkedTo.EndDay + linkedToActivity.Lag;
							endDay = startDay + durationDay;
							break;
						}
				}

				// reset the duration
				durationDay = endDay - startDay;
			}
		}

		/// <summary>
		/// Obtains the Component that this scheduling activity is for.
		/// </summary>
		public IScheduleComponent ThisComponent
		{
			get
			{
				return thisComponent;
			}
		}

		/// <summary>
		/// Obtains the Activity Code that this scheduling activity is for.
		/// </summary>
		public SchedulingActivityCode ThisActivity
		{
			get
			{
				return thisActivity;
			}
		}
	}

	/// <summary>
	/// Scheduling Activities
	/// <para>
	/// ISO 15663-2 - this class outlines the minimum set of activities required by
	/// the standard.
	/// </para>
	/// </summary>
	public class SchedulingActivityCodeDatabase
	{
		/// <summary>
		/// Match Activity code from enum to a string representation used in the brain.
		/// </summary>
		/// <param name="activityCode"></param>
		/// <returns></returns>
		public static string Match(SchedulingActivityCode activityCode)
		{
			// Every code needs a case here, or this throws. Each returned name maps back to the
			// same code through the string overload.
			switch (activityCode)
			{
				case SchedulingActivityCode.Design:
					return "Design";
				case SchedulingActivityCode.Equipment:
					return "Equipment";
				case SchedulingActivityCode.Materials:
					return "Materials";
				case SchedulingActivityCode.PreDrilling:
					return "Predrilling";
				case SchedulingActivityCode.Drilling:
					return "Drilling";
				case SchedulingActivityCode.Procurement:
					return "Procurement";
				case SchedulingActivityCode.Prefabrication:
					return "Prefabrication";
				case SchedulingActivityCode.Fabrication:
					return "Fabrication";
				case SchedulingActivityCode.Construction:
					return "Construction";
				case SchedulingActivityCode.Installation:
					return "Installation";
				case SchedulingActivityCode.HookUp:
					return "Hookup";
				case SchedulingActivityCode.TieIn:
					return "TieIn";
				case SchedulingActivityCode.InstallCommission:
					return "InstallCommissioning";
				case SchedulingActivityCode.ProjManage:
					return "ProjectManagement";
				case SchedulingActivityCode.MobilizeToSite:
					return "MobilizeToSite";
				case SchedulingActivityCode.ReadyForOperation:
					return "ReadyForOperation";
				default:
					throw new ArgumentOutOfRangeException("ActivityCode", activityCode, "Unknown activity code in SchedulingActivityCodeDatabase.Match");
			}
		}

		/// <summary>
		/// Match Activity code from a string name to the enum.
		/// </summary>
		/// <param name="activity"></param>
		/// <returns></returns>
		public static SchedulingActivityCode Match(string activity)
		{
			// convert to lower case
			activity = activity.ToLower(CultureInfo.InvariantCulture);

			// Prefixes are tested in order and the first match wins. A new prefix must not also
			// match a name caught by a later test. A null argument fails at ToLower; an empty
			// string matches nothing and throws.
			if (activity.StartsWith("pm") || activity.StartsWith("projectm"))
				return SchedulingActivityCode.ProjManage;
			if (activity.StartsWith("des"))
				return SchedulingActivityCode.Design;
			if (activity.StartsWith("equip"))
				return SchedulingActivityCode.Equipment;
			if (activity.StartsWith("mat"))
				return SchedulingActivityCode.Materials;
			if (activity.StartsWith("predrill"))
				return SchedulingActivityCode.PreDrilling;
			if (activity.StartsWith("drill"))
				return SchedulingActivityCode.Drilling;
			if (activity.StartsWith("proc"))
				return SchedulingActivityCode.Procurement;
			if (activity.StartsWith("prefab") || activity.StartsWith("pf"))
				return SchedulingActivityCode.Prefabrication;
			if (activity.StartsWith("fab"))
				return SchedulingActivityCode.Fabrication;
			if (activity.StartsWith("con") || activity.StartsWith("ct"))
				return SchedulingActivityCode.Construction;
			if (activity.StartsWith("installation"))
				return SchedulingActivityCode.Installation;
			if (activity.StartsWith("hookup") || activity.StartsWith("huc") || activity.StartsWith("h.u.c"))
				return SchedulingActivityCode.HookUp;
			if (activity.StartsWith("tiein"))
				return SchedulingActivityCode.TieIn;
			if (activity.StartsWith("installcomm") || activity.StartsWith("fc") || activity.StartsWith("iandc") || activity.StartsWith("i.c."))
				return SchedulingActivityCode.InstallCommission;
			if (activity.StartsWith("mob"))
				return SchedulingActivityCode.MobilizeToSite;
			if (activity.StartsWith("ready"))
				return SchedulingActivityCode.ReadyForOperation;

			// The value reported in the exception is the lower-cased input.
			throw new ArgumentOutOfRangeException("activity", activity, "Unknown activity for SchedulingActivityCodeDatabase.Match");
		}

		/// <summary>
		/// Match the Cost Distribution Type for a scheduling Activity
		/// </summary>
		/// <param name="costDistributionType"></param>
		/// <returns></returns>
		public static ScheduleActivityCostDistributionType MatchCostDistributionType(string costDistributionType)
		{
			// convert to lower case
			costDistributionType = costDistributionType.ToLower(CultureInfo.InvariantCulture);

			// Matching is case-insensitive and by prefix. Anything else, including an empty
			// string, throws.
			if (costDistributionType.StartsWith("uni"))
				return ScheduleActivityCostDistributionType.Uniform;
			if (costDistributionType.StartsWith("dpd") || costDistributionType.StartsWith("downpay"))
				return ScheduleActivityCostDistributionType.DownpaymentDelivery;

			throw new ArgumentOutOfRangeException("costDistributionType", costDistributionType, "Unknown cost distribution type");
		}
	}

	/// <summary>
	/// Dictionary used to hold Schedule Activities.
	/// <para>
	/// Keeps a list of activities sorted by SchedulingActivity code. Using a SortedList would also be possible, but this is
	/// faster.
	/// </para>
	/// </summary>
	public class ScheduleActivitiesDictionary : SortedDictionary<SchedulingActivityCode, ScheduleActivity>
	{
		/// <summary>
		/// Creates a ScheduleActivitiesDirectionary for use by schedulable compoents.
		/// </summary>
		public ScheduleActivitiesDictionary()
			: base()
		{
		}

		/// <summary>
		/// Add a ScheduleActivity at the given SchedulingActivityCode.
		/// </summary>
		/// <param name="activityCode">The SchedulingActivity code to add.  This is typically given by ThisActivity from the ScheduleActivity class.</param>
		/// <param name="activity">The ScheduleActivity instance to add.</param>
		public void Add(SchedulingActivityCode activityCode, ScheduleActivity activity)
		{
			// SortedDictionary.Add throws on a duplicate code. The key is not checked against
			// activity.ThisActivity.
			base.Add(activityCode, activity);
		}

		/// <summary>
		/// Return a ScheduleActivity based on the ActivityCode
		/// </summary>
		/// <param name="ActivityCode">Activity Code - usually ScheduleActivity.ThisActivity</param>
		/// <returns></returns>
		public ScheduleActivity GetItem(SchedulingActivityCode ActivityCode)
		{
			ScheduleActivity activity;
			if (this.TryGetValue(ActivityCode, out activity))
			{
				return activity;
			}
			// Throws ArgumentOutOfRangeException rather than the indexer's KeyNotFoundException.
			throw new ArgumentOutOfRangeException("ActivityCode", ActivityCode, "Not a defined activity");
		}

		/// <summary>
		/// Project management at day 0, then the given activities: the first from the start of the
		/// project management (its end is its activities' end), each other when the one before it ends.
		/// </summary>
		/// <param name="component">The component the activities belong to.</param>
		/// <param name="activityCodes">The activities in their order.</param>
		/// <param name="duration">Each activity's duration in days.</param>
		public static ScheduleActivitiesDictionary InSequence(IScheduleComponent component, IEnumerable<SchedulingActivityCode> activityCodes, Func<SchedulingActivityCode, double> duration)
		{
			var activities = new ScheduleActivitiesDictionary();
			activities.Add(SchedulingActivityCode.ProjManage, new ScheduleActivity(component, SchedulingActivityCode.ProjManage) { StartDay = 0 });
			SchedulingActivityCode previous = SchedulingActivityCode.ProjManage;
			foreach (SchedulingActivityCode code in activityCodes)
			{
				activities.Add(code, new ScheduleActivity(component, code)
				{
					Duration = duration(code),
					LinkedToActivity = new ScheduleActivityLink(activities.GetItem(previous), previous, previous == SchedulingActivityCode.ProjManage ? ScheduleActivityLinkType.StartToStart : ScheduleActivityLinkType.EndToStart, 0.0)
				});
				previous = code;
			}
			return activities;
		}
	}
}
