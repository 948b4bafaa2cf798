using RalnoTo.Questor.Core.Reporting;

namespace RalnoTo.Questor.Presentation
{
    /// <summary>
    /// Report document that the subsea schematic form prints: the one section its
    /// RequestReportSection handler supplies.
    /// </summary>
    public class SubseaReport : ReportDocument
    {
        public SubseaReport(ReportDocumentSection section)
        {
            _SectionList = new ReportDocumentSection[] { section };
        }
    }
}
