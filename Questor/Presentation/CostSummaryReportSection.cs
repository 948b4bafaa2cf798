/*
 * Prints a project's cost sheet as a report section, one page for each block of rows between
 * page-break rows. BeginSection builds a spreadsheet control from the project once, lets
 * SetPagination split its rows into page ranges, and installs print settings for a plain cell
 * range with no headers, grid, borders, colour or margins. Each later PrintPage call narrows the
 * printed rows to the current range, draws them and advances the page counter, returning true
 * after the last range. BeginSection must run before PrintPage, which reads the control and ranges
 * it sets up.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;

using FarPoint.Win.Spread;

using RalnoTo.Questor.Core.Reporting;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Presentation.CostSheet.SummaryReport;
using RalnoTo.Questor.Presentation.CustomControl;
using RalnoTo.Questor.QuestorShared;
namespace RalnoTo.Questor.Presentation
{
    /// <summary>
    /// Prints the existing cost sheet
    /// </summary>
    public class CostSummaryReportSection : ReportDocumentSection
    {
        /// <summary>
        /// One-based index of the next page in _PageArea.
        /// </summary>
        private Int32 _page = 0;

        /// <summary>
        /// Passed to the cost sheet builder along with the project and report type.
        /// </summary>
        protected Boolean _Monochrome;
        private FpSpread _spread = null;
        protected QFieldDevProject _qproject = null;
        private ReportTemplateType _reportType;

        /// <summary>
        /// Rectangles whose Top is a page's first row and whose Bottom is that page's page-break
        /// row, or RowCount for the final page; X spans all columns.
        /// </summary>
        private ArrayList _PageArea = null;

        /// <summary>
        /// Constructor, holds the project and sets members
        /// </summary>
        /// <param name="qproject">QFieldDevProject</param>
        /// <param name="Monochrome">Boolean</param>
        /// <param name="reportType">ReportTemplateType</param>
        internal CostSummaryReportSection(QFieldDevProject qproject, Boolean Monochrome, ReportTemplateType reportType)
        {
            _qproject = qproject;
            _Monochrome = Monochrome;
            _reportType = reportType;
        }

        /// <summary>
        /// Same splitting as the cost sheet: each page-break row ends a page and is excluded from
        /// the printed rows, and its flag is cleared.
        /// </summary>
        private void SetPagination(FpSpread SheetControl)
        {
            _PageArea = new ArrayList();
            // First row of the page being collected.
            int start = 0;

            for (int i = 0; i < SheetControl.ActiveSheet.RowCount; i++)
            {
                Row row = SheetControl.ActiveSheet.Rows[i];

                if (row.PageBreak)
                {
                    Rectangle rect = Rectangle.FromLTRB(0, start, SheetControl.ActiveSheet.ColumnCount, i);

                    _PageArea.Add(rect);

                    start = i + 1;
                    // Clearing the flag means a second pass over the same control finds no breaks
                    // and yields one range for the whole sheet.
                    row.PageBreak = false;
                }
            }

            // The final range is always added, so the list is never empty; if the last row is
            // itself a break, start equals RowCount and this range has zero height.
            Rectangle rectLast = Rectangle.FromLTRB(0, start, SheetControl.ActiveSheet.ColumnCount, SheetControl.ActiveSheet.RowCount);
            _PageArea.Add(rectLast);
            _PageArea.TrimToSize();
        }

        /// <summary>
        /// Initialize print job
        /// </summary>
        public override void BeginSection()
        {
            // The sheet is built only once; a second BeginSection reuses it and just rewinds to
            // page 1.
            if (_qproject != null && _spread == null)
            {
                // Pagination runs right after creation so the ranges match this control's rows.
                _spread = QCostSheet.CreateCostSheetControl(_qproject, _Monochrome, _reportType);
                SetPagination(_spread);
            }

            _page = 1;
            PrintMargin margins = new PrintMargin(0, 0, 0, 0, 0, 0);

            PrintInfo printInfo = new PrintInfo();
            printInfo.Header = "";
            printInfo.Footer = "";
            printInfo.JobName = "";
            printInfo.Margin = margins;
            printInfo.Orientation = PrintOrientation.Auto;
            printInfo.PageOrder = PrintPageOrder.Auto;
            printInfo.ShowBorder = false;
            printInfo.ShowColumnHeader = PrintHeader.Hide;
            printInfo.ShowColor = false;
            printInfo.ShowGrid = false;
            printInfo.ShowRowHeader = PrintHeader.Hide;
            printInfo.ShowShadows = false;
            printInfo.UseMax = false;
            // Starts as the whole sheet; PrintPage overwrites RowStart and RowEnd for each page
            // before drawing.
            printInfo.PrintType = PrintType.CellRange;
            printInfo.ColStart = 0;
            printInfo.ColEnd = _spread.ActiveSheet.ColumnCount;
            printInfo.RowStart = 0;
            printInfo.RowEnd = _spread.ActiveSheet.RowCount;
            printInfo.PageStart = 1;
            printInfo.PageEnd = 1;
            printInfo.UseSmartPrint = false;
            printInfo.BestFitCols = false;
            printInfo.BestFitRows = false;
            printInfo.Preview = false;
            printInfo.Printer = "";
            printInfo.FirstPageNumber = 1;
            printInfo.ShowPrintDialog = false;
            printInfo.AbortMessage = null;
            printInfo.ZoomFactor = 1.0f;

            _spread.ActiveSheet.PrintInfo = printInfo;
        }

        public override void QueryPageSettings(System.Drawing.Printing.PageSettings settings)
        {
            base.QueryPageSettings(settings);
            // Summaries always print landscape.
            settings.Landscape = true;
        }

        public override bool PrintPage(Graphics gfx)
        {
            bool ret;

            // Clip bounds are truncated to whole units for the drawing call.
            Rectangle cliprect = new Rectangle((Int32)gfx.ClipBounds.Left, (Int32)gfx.ClipBounds.Top,
                                          (Int32)gfx.ClipBounds.Width, (Int32)gfx.ClipBounds.Height);

            // Points the print range at this page's rows; printing stops after the last range
            // recorded by SetPagination.
            Rectangle printrect = (Rectangle)_PageArea[_page - 1];
            _spread.ActiveSheet.PrintInfo.RowStart = printrect.Top;
            _spread.ActiveSheet.PrintInfo.RowEnd = printrect.Bottom;

            SpreadHelper.PrintOnSinglePage(gfx, _spread, 0, cliprect);
            // True signals that no pages remain; otherwise the counter moves to the next range for
            // the following call.
            if (_page >= _PageArea.Count)
            {
                ret = true;
            }
            else
            {

                _page++;
                ret = false;
            }

            return ret;
        }
    }
}
