/*
 * Prints input variables as a spreadsheet built from a template, either from a field development
 * component with a decommissioning flag or from a cost report extra. BeginSection generates the
 * sheet only once, records its row page breaks as a list of row ranges and sets the shared print
 * settings. Each PrintPage call then prints the next range on a white page. _page counts the
 * current range from 1 and is reset on every BeginSection.
 */
using System;
using System.Collections;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.QuestorShared;
using System.Drawing.Printing;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using RalnoTo.Questor.Core.Reporting;

namespace RalnoTo.Questor.Presentation
{
    /// <summary>
    /// A report section which will list the input variables
    /// contained in the Questor object
    /// </summary>
    public class InputSheetReportSection : ReportDocumentSection
    {
        protected QFieldDevComponent _qfdc;
        private ICostReportExtra _extra;

        protected bool _Decommissioning; //flag to print the decommissioning costs

        /// <summary>
        /// 1-based index of the next entry of _PageArea to print.
        /// </summary>
        private int _page = 1;
        /// <summary>
        /// One Rectangle per printed page: X spans the columns, and Y spans the rows between page
        /// breaks.
        /// </summary>
        private ArrayList _PageArea;
        private FpSpread _spread;

        /// <summary>
        /// Splits the active sheet at every row flagged with a page break and clears each flag once
        /// it is recorded. For example, 30 rows with breaks on rows 9 and 19 give areas for rows 0
        /// to 9, 10 to 19 and 20 to 30. A sheet with no breaks gives one area covering every row.
        /// </summary>
        private void SetPagination(FpSpread SheetControl)
        {
            _PageArea = new ArrayList(10);

            int iCurrentStart = 0;
            for (int i = 0; i < SheetControl.ActiveSheet.RowCount; i++)
            {
                Row r = SheetControl.ActiveSheet.Rows[i];
                if (r.PageBreak)
                {
                    Rectangle o = Rectangle.FromLTRB(0, iCurrentStart, SheetControl.ActiveSheet.ColumnCount, i);
                    _PageArea.Add(o);
                    iCurrentStart = i + 1;
                    r.PageBreak = false;
                }
            }

            Rectangle p = Rectangle.FromLTRB(0, iCurrentStart, SheetControl.ActiveSheet.ColumnCount,
                SheetControl.ActiveSheet.RowCount);
            _PageArea.Add(p);

            _PageArea.TrimToSize();
        }

        #region Public Construcors

        /// <summary>
        /// Construct the input sheet report section
        /// </summary>
        /// <param name="qfdc"></param>
        /// <param name="Decommissioning"></param>
        public InputSheetReportSection(QFieldDevComponent qfdc, bool Decommissioning)
        {
            _qfdc = qfdc;
            _Decommissioning = Decommissioning;
        }

        public InputSheetReportSection(ICostReportExtra extra)
        {
            _extra = extra;
            _Decommissioning = false;
        }

        #endregion Public Construcors

        /// <summary>
        /// BeginSection is called once before report printing starts
        /// </summary>
        public override void BeginSection()
        {
            // The sheet is generated only on the first call, so later report runs reuse it and its
            // pagination.
            if (_qfdc != null && _spread == null)
            {
                _spread = ReportTools.GenerateSpreadsheetFromTemplate(_qfdc, true, _Decommissioning);
                SetPagination(_spread);
            }
            else if (_extra != null && _spread == null)
            {
                _spread = ReportTools.GenerateSpreadsheetFromTemplate(_extra, true);
                SetPagination(_spread);
            }

            _page = 1;

            //  we will use these settings throughout the whole report generation process
            // prepare our settings
            var margin = new PrintMargin(0, 0, 0, 0, 0, 0);
            var info = new PrintInfo
            {
                Header = "",
                Footer = "",
                JobName = "",
                Margin = margin,
                Orientation = PrintOrientation.Auto,
                PageOrder = PrintPageOrder.Auto,
                ShowBorder = false,
                ShowColumnHeader = PrintHeader.FirstPage,
                ShowColor = false,
                ShowGrid = false,
                ShowRowHeader = PrintHeader.FirstPage,
                ShowShadows = false,
                UseMax = false,
                PrintType = PrintType.CurrentPage,
                ColStart = 0,
                ColEnd = _spread.ActiveSheet.ColumnCount,
                RowStart = 0,
                RowEnd = _spread.ActiveSheet.RowCount,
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
                ZoomFactor = 1f
            };
            _spread.ActiveSheet.PrintInfo = info;
        }

        public override void QueryPageSettings(PageSettings settings)
        {
            base.QueryPageSettings(settings);
            // Forces portrait after the base settings have been applied.
            settings.Landscape = false;
        }

        /// <summary>
        /// Request to print an individual page
        /// </summary>
        /// <param name="gfx">The graphics context</param>
        /// <returns> True to continue printing, false to stop</returns>
        public override bool PrintPage(Graphics gfx)
        {


            bool res;
            //  wipe the page out
            var pageArea =
                new Rectangle((int) gfx.ClipBounds.Left, (int) gfx.ClipBounds.Top
                    , (int) gfx.ClipBounds.Width, (int) gfx.ClipBounds.Height);
            gfx.FillRectangle(Brushes.White, pageArea);

            // The row range of the current page replaces the whole-sheet range before printing.
            var areaToPrint = (Rectangle)_PageArea[_page - 1];
            //  now the row start and row end settings
            _spread.ActiveSheet.PrintInfo.RowStart = areaToPrint.Top;
            _spread.ActiveSheet.PrintInfo.RowEnd = areaToPrint.Bottom;
            SpreadHelper.PrintOnSinglePage(gfx, _spread, 0, pageArea);

            // Returns false and moves to the next area while more areas remain, and returns true
            // once the last area has been printed.
            if (_page >= _PageArea.Count)
            {
                res = true;
            }
            else
            {
                _page++;
                res = false;
            }

            return res;
        }
    } // InputSheetReportSection class
}
