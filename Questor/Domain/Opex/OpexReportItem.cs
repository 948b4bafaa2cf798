using RalnoTo.Questor.Core.Reporting;

namespace RalnoTo.Questor.Domain.Opex
{
	/// <summary>
	/// A report wizard item printing one section of an OPEX sheet.
	/// </summary>
	public class OpexReportItem : ReportItem
	{
		public OpexReportItem(string name, ReportDocumentSection section)
			: base(name)
		{
			Section = section;
		}

		public ReportDocumentSection Section { get; private set; }
	}
}
