/*
 * Bundles the given report sections, in order, into a scheduling report document.
 */
using RalnoTo.Questor.Core.Reporting;

namespace RalnoTo.Questor.Domain.Scheduling
{
	public class SchedulingReportDocument : ReportDocument
	{
		public SchedulingReportDocument(params ReportDocumentSection[] SectionList)
		{
			_SectionList = SectionList;
		}
	}
}
