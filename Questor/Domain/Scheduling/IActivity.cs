using System.Collections.Specialized;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Scheduling
{
	/// <summary>
	/// One bar of the schedule: a component activity or a project cost item, with its timing, cost
	/// and cost distribution.
	/// </summary>
	public interface IActivity
	{
		RalnoTo.Questor.Domain.Component.SchedulingActivityCode ActivityType { get; }
		string ActivityName { get; }

		QValue Start { get; }
		QValue Duration { get; }
		QValue End { get; }

		double Cost { get; }
		/// <summary>The share of Cost that falls between the two days.</summary>
		double CostPeriod(double startDay, double endDay);

		QValue Distribution { get; }
		/// <summary>The distribution types the user may choose, keyed by type.</summary>
		ListDictionary UIDistributionTypes();

		QProperties Properties { get; }
		bool IsLocked { get; }
	}
}
