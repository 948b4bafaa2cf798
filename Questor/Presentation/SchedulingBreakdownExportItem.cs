/*
 * Produces the capital cost breakdown worksheet for the schedule export. Each read of Worksheet
 * rebuilds a CapexBreakdown from the schedule's components, project costs, duration, start date,
 * date style and offshore case, then returns the first sheet of the rendered result.
 */
using RalnoTo.Questor.Domain.Scheduling;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// A class for grouping the component and project cost data sheets from the CapexBreakdown class.
	/// </summary>
	internal class SchedulingBreakdownExportItem : SchedulingExportItem
	{
		public SchedulingBreakdownExportItem(string name, Domain.Scheduling.Schedule schedule) : base(name, schedule) {}

		public override FarPoint.Win.Spread.SheetView Worksheet
		{
			get
			{
				FarPoint.Win.Spread.SheetView view = null;

				Domain.Scheduling.CapexBreakdown breakdown = Domain.Scheduling.CapexBreakdown.CreateBreakdown(_schedule.AllComponents(),
					_schedule.AllProjectCosts(), _schedule.Properties["ScheduleDurationDays"].ToInt(),
					_schedule.Properties["StartYear"].ToInt(), _schedule.Properties["StartMonth"].ToInt(),
					_schedule.Properties["DateStyle"].ToBoolean(), _schedule.OffshoreCase);
				// Only the first sheet of the generated result is returned.
				view = Domain.Scheduling.CapexBreakdown.CreateBreakdownSheet(breakdown).Sheets[0];
				return view;
			}
		}
	}
}
