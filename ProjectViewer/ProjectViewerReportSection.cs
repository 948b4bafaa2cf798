/*
 * Prints one sheet of a spreadsheet control page by page. It cuts the sheet into rectangular cell
 * ranges and draws each range with the control's owner-print call. On the first PrintPage call the
 * ranges are built from two sets of breaks: column breaks worked out here by adding column widths
 * against the printable width, and row breaks supplied by the control. BeginSection resets the
 * page counter and installs cell-range print settings, which PrintPage then narrows to one page's
 * range before drawing. Pages run down all row bands of one column band before moving on to the
 * next column band.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;

using FarPoint.Win.Spread;
using RalnoTo.Questor.Core.Reporting;

namespace RalnoTo.Questor.ProjectViewer {

    public class ProjectViewerReportSection : ReportDocumentSection {

        #region Constructors

        public ProjectViewerReportSection(FpSpread spread, SheetView sheet) {
            _spread = spread;
            this._sheet = sheet;

            // Position of this sheet in the control, so the owner-print calls draw and paginate
            // only this sheet.
            this._currentSheetIndex = this._spread.Sheets.IndexOf(this._sheet);
        }

        #endregion Constructors

        #region Properties

        public string Title { get { return _sheet.SheetName; } }

        #endregion Properties

        #region Fields

        private FpSpread _spread;
        private SheetView _sheet;
        private int _currentPage;
        private int _currentSheetIndex;
        /// <summary>
        /// Each rectangle holds cell indices, not pixels: Left and Right are the first and last
        /// columns of a page, Top and Bottom its first and last rows. The list is built on the
        /// first printed page.
        /// </summary>
        private List<Rectangle> _pagesBounds;

        #endregion Fields

        #region Methods

        public override void QueryPageSettings(PageSettings settings) {
            base.QueryPageSettings(settings);
            settings.Landscape = false;
        }

        public override void BeginSection() {
            _currentPage = 0;

            // For Print Options
            _sheet.PrintInfo = new PrintInfo {
                Header = string.Empty,
                Footer = string.Empty,
                JobName = string.Empty,
                Margin = new PrintMargin(0, 0, 0, 0, 0, 0),
                Orientation = PrintOrientation.Auto,
                PageOrder = PrintPageOrder.Auto,
                ShowBorder = false,
                ShowColumnHeader = PrintHeader.UseSpreadDefault,
                ShowColor = false,
                ShowGrid = false,
                ShowRowHeader = PrintHeader.UseSpreadDefault,
                ShowShadows = false,
                UseMax = false,
                PrintType = PrintType.CellRange,
                PageStart = 1,
                PageEnd = 1,
                UseSmartPrint = false,
                BestFitCols = false,
                BestFitRows = false,
                Preview = true,
                Printer = string.Empty,
                FirstPageNumber = 1,
                ShowPrintDialog = false,
                AbortMessage = null,
                ZoomFactor = 1
            };
        }

        /// <summary>
        /// Draws the next page and returns true once the page just drawn was the last; with three
        /// pages, the third call raises _currentPage to 3 and returns true.
        /// </summary>
        public override bool PrintPage(Graphics gfx) {
            if (_pagesBounds == null) {
                SetPagination(gfx);
            }

            var pageBounds = _pagesBounds[_currentPage];
            _sheet.PrintInfo.ColStart = pageBounds.Left;
            _sheet.PrintInfo.ColEnd = pageBounds.Right;
            _sheet.PrintInfo.RowStart = pageBounds.Top;
            _sheet.PrintInfo.RowEnd = pageBounds.Bottom;

            //  Only print the current sheet
            _spread.OwnerPrintDraw(gfx, Rectangle.Ceiling(gfx.ClipBounds), this._currentSheetIndex, 1);
            return ++_currentPage >= _pagesBounds.Count;
        }

        /// <summary>
        /// Pairs every column band with every row band. With column breaks {5, 9}, row breaks {40}
        /// and 100 rows, the pages are columns 0–5 with rows 0–40 and 41–100, then columns 6–9 with
        /// rows 1–40 and 41–100, because column bands after the first begin at row 1.
        /// </summary>
        private void SetPagination(Graphics gfx) {
            _pagesBounds = new List<Rectangle>();

            var columnBreaks = GetOwnerPrintColumnPageBreaks(gfx);

            var rowBreaks = _spread.GetOwnerPrintRowPageBreaks(gfx, Rectangle.Ceiling(gfx.ClipBounds), this._currentSheetIndex, true);
            // Add out-of-bounds row break for convenience
            var breaks = new int[rowBreaks.Length + 1];
            System.Array.Copy(rowBreaks, breaks, rowBreaks.Length);
            // The appended row count makes the last row band reach the bottom of the sheet.
            breaks[breaks.Length - 1] = _sheet.Rows.Count;

            int startCol = 0;
            foreach (int columnBreak in columnBreaks) {

                int startRow = 0;
                if (startCol > 0) {
                    startRow = 1;
                }
                foreach (int rowBreak in breaks) {
                    _pagesBounds.Add(Rectangle.FromLTRB(left: startCol, top: startRow, right: columnBreak, bottom: rowBreak));
                    startRow = rowBreak + 1;
                }
                startCol = columnBreak + 1;
            }
        }

        // Based on http://www.fpspread.com/Support/Versions/Scripts/FarPoint_Spread_CSharp_Scripts_Samples_03_Print_Preview.aspx
        private int[] GetOwnerPrintColumnPageBreaks(Graphics gfx) {
            // Packs columns from left to right into bands that fit the printable width and returns
            // the last column index of each band. Each band's width counts column 1 plus the
            // columns after the previous break. A logical column is taken together with the column
            // after it, so that pair stays on one page.
            var columnBreaks = new List<int>();

            int lastColumnIndex = _sheet.ColumnCount - 2; // Exclude last 2 logical column
            float gfxWidth = gfx.ClipBounds.Width - 15; // Vertical scrollbar width
            float startColumnWidth = _sheet.Columns[1].Width; // The first column is the component type code

            int startColumn = 1;
            int endColumn = 1;
            // Example on a "Projects" sheet with width 500 and every column 100 wide: columns 2–3
            // bring the total to 300 and columns 4–5 to 500, which still fits, so endColumn is 5.
            // Columns 6–7 would reach 700, so the break is 5 and the next band is measured from
            // column 6.
            while (endColumn < lastColumnIndex) {
                float totalColumnsWidth = startColumnWidth;
                for (int columnId = endColumn + 1; columnId <= lastColumnIndex; ++columnId) {
                    totalColumnsWidth += _sheet.Columns[columnId].Width;

                    if (CheckIfLogicalColumn(columnId)) {
                        ++columnId;
                        totalColumnsWidth += _sheet.Columns[columnId].Width;
                    }

                    if (totalColumnsWidth > gfxWidth) {
                        break;
                    } else {
                        endColumn = columnId;
                    }
                }

                if (endColumn == startColumn) {
                    // This is the case when the gfxWidth less then the width of the start column + a data column
                    // (a situation in which endColumn was not changed in the cycle abowe)
                    // In this case expand the data column to full gfxWidth
                    int columnId = startColumn + 1;
                    bool isLogicalColumn = CheckIfLogicalColumn(columnId);
                    float colWidthNew;
                    // Example: width 300, column 1 at 100, and a logical column 2 followed by a
                    // column 50 wide gives column 2 a new width of 300 − 100 − 50 − 2 = 148. The
                    // new width is written to the sheet itself and stays after printing.
                    if (isLogicalColumn) {
                        colWidthNew = gfxWidth - startColumnWidth - _sheet.Columns[columnId + 1].Width;
                    } else {
                        colWidthNew = gfxWidth - startColumnWidth;
                    }
                    _sheet.Columns[columnId].Width = colWidthNew - 2;
                    // Stepping past the widened column, and its partner when it is logical, moves
                    // endColumn forward on this pass, so the while loop ends.
                    endColumn += isLogicalColumn ? 2 : 1;
                }

                startColumn = endColumn;
                columnBreaks.Add(startColumn);
            }

            return columnBreaks.ToArray();
        }

        /// <summary>
        /// Check if a column is empty in the project comparison sheets (see explanation in ProjectViewModel::GetExportCellAttributesForProjectSheets).
        /// Only applied for sheets 'Projects' and 'Comparison'.
        /// </summary>
        /// <param name="columnId">Zero-based sheet column ID</param>
        /// <returns>True if column is empty, false otherwise</returns>
        private bool CheckIfLogicalColumn(int columnId) {
            if (_sheet.SheetName == "Projects" || _sheet.SheetName == "Comparison") {
                // For example, with 9 columns this is true for columns 0, 2, 4 and 6; column 8 is
                // even but is the last column.
                return (columnId < _sheet.ColumnCount - 1) && (columnId % 2) == 0;
            } else {
                return columnId == 2;
            }
        }

        #endregion Methods
    }
}
