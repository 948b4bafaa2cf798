/*
 * Prints each sheet of a spreadsheet control as one report section, in sheet order, with a "Page
 * %p" footer whose left text names the sheet being printed. Each print starts on the first sheet's
 * title, and the title changes only when the base class moves to a later section.
 */
using System.Linq;
using System.Drawing.Printing;

using FarPoint.Win.Spread;
using RalnoTo.Questor.Core.Reporting;

namespace RalnoTo.Questor.ProjectViewer {

    public class ProjectViewerReportDocument : ReportDocument {

        #region Constructors

        public ProjectViewerReportDocument(FpSpread spread) {
            _SectionList = spread.Sheets.Cast<SheetView>().Select(s => new ProjectViewerReportSection(spread, s)).ToArray();

            _Footer = new ReportHeaderFooter {
                Centre = "Page %p",
                Right = string.Empty,
                Left = (_SectionList[_previousSectionIndex] as ProjectViewerReportSection).Title
            };
        }

        #endregion Constructors

        #region Fields

        private int _previousSectionIndex = 0;

        #endregion Fields

        #region Methods

        protected override void OnBeginPrint(PrintEventArgs e) {
            base.OnBeginPrint(e);
            _previousSectionIndex = 0;
            _Footer.Left = (_SectionList[_previousSectionIndex] as ProjectViewerReportSection).Title;
        }

        protected override void OnPrintPage(PrintPageEventArgs e) {
            base.OnPrintPage(e);
            // The upper bound keeps the lookup inside the section list if the current index points
            // past the last section.
            if (_previousSectionIndex < _CurrentSectionIndex && _CurrentSectionIndex < _SectionList.Length) {
                _Footer.Left = (_SectionList[_CurrentSectionIndex] as ProjectViewerReportSection).Title;
                _previousSectionIndex = _CurrentSectionIndex;
            }
        }

        #endregion Methods
    }
}
