/*
 * Prints a greenhouse-gas emissions worksheet as a report section, one page per block of rows.
 * BeginSection builds the worksheet from the project, the opex and the optional user changes, then
 * splits the rows into page ranges at its page-break rows and sets the print options. Each
 * PrintPage call prints the next range and reports whether it was the last. EndSection disposes
 * the spreadsheet control, so the calls must come in that order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using RalnoTo.Questor.Core.Reporting;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Emissions;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.QuestorShared;
using FarPoint.Win.Spread;

namespace RalnoTo.Questor.Presentation
{
    public class GhgEmissionsReportSection : ReportDocumentSection
    {
        /// <summary>
        /// Spreadsheet control owned by this section: it is created in the constructor and disposed
        /// in EndSection.
        /// </summary>
        private readonly FpSpread _workBook;
        private readonly QFieldDevProject _project;
        private readonly RalnoTo.Questor.Domain.Opex.Opex _opex;
        private readonly OpexStore _userChanges;
        private readonly bool _monochrome;

        /// <summary>
        /// Row range for each page, built by SetPagination: Top and Bottom hold the start and end
        /// rows, and Left and Right hold the column span.
        /// </summary>
        private List<Rectangle> _pageArea;

        public GhgEmissionsReportSection(QFieldDevProject project, RalnoTo.Questor.Domain.Opex.Opex opex, bool monochrome)
            : this(project, opex, null, monochrome) { }

        public GhgEmissionsReportSection(QFieldDevProject project, RalnoTo.Questor.Domain.Opex.Opex opex, OpexStore changes, bool monochrome)
        {
            _workBook = new FpSpread { BorderCollapse = BorderCollapse.Collapse };
            _project = project;
            _opex = opex;
            _userChanges = changes;
            _monochrome = monochrome;
        }

        public override void BeginSection()
        {
            var emissions = new GhgEmissions(_project, _opex, _userChanges);
            var reportSheet = emissions.GetReportWorksheet(_monochrome);

            _workBook.Sheets.Add(reportSheet);

            SetPagination(_workBook);

            // Printing restarts at the first page range each time the section begins.
            _currentPage = 1;

            var printMargin = new PrintMargin(0, 0, 0, 0, 0, 0);
            // These are whole-sheet print settings; PrintPage overwrites RowStart and RowEnd for
            // each page.
            var pageSetting = new PrintInfo
            {
                Header = "",
                Footer = "",
                JobName = "",
                Margin = printMargin,
                Orientation = PrintOrientation.Auto,
                PageOrder = PrintPageOrder.Auto,
                ShowBorder = false,
                ShowColumnHeader = PrintHeader.UseSpreadSetting,
                ShowColor = false,
                ShowGrid = false,
                ShowRowHeader = PrintHeader.UseSpreadSetting,
                ShowShadows = false,
                UseMax = false,
                PrintType = PrintType.CurrentPage,
                ColStart = 0,
                ColEnd = _workBook.ActiveSheet.ColumnCount,
                RowStart = 0,
                RowEnd = _workBook.ActiveSheet.RowCount,
                PageStart = 1,
                PageEnd = 1,
                UseSmartPrint = false,
                BestFitCols = false,
                BestFitRows = false,
                Preview = false,
                Printer = "",
                FirstPageNumber = 1,
                ShowPrintDialog = false,
                AbortMessage = null,
                ZoomFactor = 1
            };
            _workBook.ActiveSheet.PrintInfo = pageSetting;
        }

        private int _currentPage = 1;

        public override bool PrintPage(Graphics gfx)
        {
            bool lastPage;
            // The whole clip area is painted white first; the sheet is then drawn into a copy
            // shifted one pixel right and narrowed by one pixel, so its right edge stays in place.
            var bounds = new Rectangle((int)gfx.ClipBounds.Left, (int)gfx.ClipBounds.Top, (int)gfx.ClipBounds.Width, (int)gfx.ClipBounds.Height);
            gfx.FillRectangle(Brushes.White, bounds);

            bounds.Offset(1, 0);
            bounds.Width -= 1;

            Rectangle pageArea = _pageArea[_currentPage - 1];

            _workBook.ActiveSheet.PrintInfo.RowStart = pageArea.Top;
            _workBook.ActiveSheet.PrintInfo.RowEnd = pageArea.Bottom;

            SpreadHelper.PrintOnSinglePage(gfx, _workBook, 0, bounds);

            // Returns true once the final range has been printed; otherwise it advances to the
            // next range for the following call.
            if (_currentPage >= _pageArea.Count)
                lastPage = true;
            else
            {
                _currentPage++;
                lastPage = false;
            }

            return lastPage;
        }

        public override void EndSection()
        {
            _workBook.Dispose();
        }

        private void SetPagination(FpSpread sheetControl)
        {
            SheetView sheetView = sheetControl.ActiveSheet;
            _pageArea = new List<Rectangle>();

            int start = 0;
            for (int i = 0; i < sheetView.RowCount; i++)
            {
                Row row = sheetView.Rows[i];
                // A break row ends the current range at that row, and the next range starts on the
                // row after it.
                if (row.PageBreak)
                {
                    Rectangle range = Rectangle.FromLTRB(0, start, sheetView.ColumnCount, i);
                    _pageArea.Add(range);

                    start = i + 1;
                    row.PageBreak = false; //reset page break for report object
                }
            }
            // and the rest:
            var lastRange = Rectangle.FromLTRB(0, start, sheetView.ColumnCount, sheetView.RowCount);
            // Adds the rows after the last break, so a sheet with no breaks becomes a single page.
            // For example, a 10-row sheet with a break at row 3 yields ranges 0–3 and 4–10.
            _pageArea.Add(lastRange);
        }
    }
}
