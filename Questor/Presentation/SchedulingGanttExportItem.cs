using RalnoTo.Questor.Domain.Scheduling;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// A class that is used to group the ganttworksheet for the schedule XLS export
	/// </summary>
	internal class SchedulingGanttExportItem : SchedulingExportItem
	{
		public SchedulingGanttExportItem(string name, Domain.Scheduling.Schedule schedule) : base(name, schedule) {}
		
		public override FarPoint.Win.Spread.SheetView Worksheet
		{
			get
			{
				// A new Gantt worksheet is built from the schedule on every read, so repeated
				// reads repeat the work.
				FarPoint.Win.Spread.SheetView ganttWorksheet = Domain.Scheduling.ScheduleDisplay.CreateGanttWorksheet(_schedule);

				return ganttWorksheet;
			}
		}

    }
}
