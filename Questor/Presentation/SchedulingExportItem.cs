using FarPoint.Win.Spread;
using RalnoTo.Questor.Domain.Scheduling;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// A class that is used to group the worksheets for the schedule XLS export
	/// </summary>
	internal abstract class SchedulingExportItem : SchedulingReportItem
	{
		protected readonly Domain.Scheduling.Schedule _schedule;

		#region Constructor
		/// <summary>
		/// The base receives null as its second argument; export items carry their schedule in
		/// _schedule instead.
		/// </summary>
		protected SchedulingExportItem(string name, Domain.Scheduling.Schedule schedule) : base(name, null)
		{
			_schedule = schedule;
		}
		#endregion

		#region Properties
		public abstract SheetView Worksheet { get; }
		#endregion
	}
}
