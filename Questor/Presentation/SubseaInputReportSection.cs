using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Presentation
{
	#region SubseaInputReportSection
	/// <summary>
	/// The subsea development's input sheet, printed from the subsea schematic form. Its report
	/// template carries the schematic picture and the item, link and manifold tables
	/// (ReportTools.ResizeSubseaReport).
	/// </summary>
	public class SubseaInputReportSection : InputSheetReportSection
	{
		/// <summary>
		/// SubseaInputReportSection constructor.
		/// </summary>
		/// <param name="qfdc">The subsea development to print.</param>
		public SubseaInputReportSection(Subsea qfdc)
			: base(qfdc, false)
		{
		}
	}
	#endregion
}
