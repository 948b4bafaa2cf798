using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Core.Reporting;

namespace RalnoTo.Questor.Presentation
{
    /// <summary>
    /// Report holding a single section built by CostSheetReportSectionFactory; the two constructors
    /// differ only in which factory overload picks the section.
    /// </summary>
    public class CostSheetReport : ReportDocument
    {
        /// <summary>
        /// Default Constructor for general component Cost Sheet Reporting functionality.
        /// </summary>
        /// <param name="qfdc">The component.</param>
        /// <param name="Monochrome">If print is in monochrome.</param>
        /// <param name="Decommissioning">If decommissioning applies.</param>
        public CostSheetReport(QFieldDevComponent qfdc, bool Monochrome, bool Decommissioning)
        {
            // Decommissioning selects the decommissioning layout of the section instead of the
            // normal cost sheet.
            _SectionList = new ReportDocumentSection[]{CostSheetReportSectionFactory.CreateSection(qfdc, Monochrome, Decommissioning)};
        }

        /// <summary>
        /// Constructor for user defined component Cost Sheet Reporting functionality.
        /// </summary>
        /// <param name="qfdc">The component.</param>
        /// <param name="Monochrome">If print is in monochrome.</param>
        /// <param name="subSectionTitle">The sub section title.</param>
        public CostSheetReport(QFieldDevComponent qfdc, bool Monochrome, string subSectionTitle)
        {
            // For user-defined components the caller supplies the sub-section title, as there is
            // no fixed layout to take it from.
            _SectionList = new ReportDocumentSection[] { CostSheetReportSectionFactory.CreateSection(qfdc, Monochrome, subSectionTitle) };
        }
    }
}
