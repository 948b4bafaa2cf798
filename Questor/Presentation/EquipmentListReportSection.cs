/*
 * Prints an equipment list in landscape, one page per block of rows between the row page breaks of
 * its sheet. BeginSection builds the workbook from the component's equipment list once and splits
 * it into row areas; each PrintPage call draws the next area and returns true after the last.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

using RalnoTo.Questor.Core.Reporting;
using RalnoTo.Questor.Domain.Component.EquipmentList;
using RalnoTo.Questor.QuestorShared;

using FarPoint.Win.Spread;

namespace RalnoTo.Questor.Presentation
{
    public class EquipmentListReportSection : ReportDocumentSection
    {
        private IEquipmentList _Component = null;
        private FarPoint.Win.Spread.FpSpread _Workbook = null;
        private List<Rectangle> _PageArea = null;
        /// <summary>
        /// 1-based index into _PageArea of the next page to print.
        /// </summary>
        private Int32 _CurrentPage = 1;

        public EquipmentListReportSection(IEquipmentList Component)
        {
            _Component = Component;
        }

        /// <summary>
        /// Areas run between rows flagged PageBreak, plus a final area to RowCount, and each flag
        /// is cleared once recorded. Example: 6 rows with a break on row 2 give Top/Bottom pairs
        /// 0/2 and 3/6.
        /// </summary>
        private void SetPagination(FpSpread SheetControl)
        {
            SheetView sheet = SheetControl.ActiveSheet;

            _PageArea = new List<Rectangle>();
            int start = 0;

            for (int i = 0; i < sheet.RowCount; i++)
            {
                Row row = sheet.Rows[i];

                if (row.PageBreak)
                {
                    Rectangle rect = Rectangle.FromLTRB(0, start, sheet.ColumnCount, i);

                    _PageArea.Add(rect);

                    start = i + 1;
                    row.PageBreak = false;
                }
            }

            Rectangle rectLast = Rectangle.FromLTRB(0, start, sheet.ColumnCount, sheet.RowCount);
            _PageArea.Add(rectLast);
        }

        public override void BeginSection()
        {
            // Built only once; a repeated BeginSection reuses the workbook and its page areas and
            // only restarts at page 1.
            if (_Component != null && _Workbook == null)
            {
                _Workbook = EquipmentListSheet.CreateWorkbook(_Component.GetEquipmentList(), true);

                this.SetPagination(_Workbook);
            }

            _CurrentPage = 1;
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
            printInfo.PrintType = PrintType.CellRange;
            printInfo.ColStart = 0;
            printInfo.ColEnd = _Workbook.ActiveSheet.ColumnCount;
            printInfo.RowStart = 0;
            printInfo.RowEnd = _Workbook.ActiveSheet.RowCount;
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

            _Workbook.ActiveSheet.PrintInfo = printInfo;
        }

        public override void QueryPageSettings(System.Drawing.Printing.PageSettings settings)
        {
            base.QueryPageSettings(settings);
            settings.Landscape = true;
        }

        public override bool PrintPage(Graphics gfx)
        {
            Boolean ret;

            //Whole page
            Rectangle cliprect = new Rectangle((Int32)gfx.ClipBounds.Left, (Int32)gfx.ClipBounds.Top, (Int32)gfx.ClipBounds.Width, (Int32)gfx.ClipBounds.Height);
            // The page is cleared to white before the sheet is drawn.
            gfx.FillRectangle(Brushes.White, cliprect);
            // Moving the area one unit right while narrowing it by one keeps its right edge in
            // place: 0,0,800,600 becomes 1,0,799,600, still ending at 800.
            cliprect.Offset(1, 0);
            cliprect.Width = cliprect.Width - 1;
            Rectangle printrect = _PageArea[_CurrentPage - 1];
            // Only the rows of the current area are printed; the column range set in BeginSection
            // stays.
            _Workbook.ActiveSheet.PrintInfo.RowStart = printrect.Top;
            _Workbook.ActiveSheet.PrintInfo.RowEnd = printrect.Bottom;

            SpreadHelper.PrintOnSinglePage(gfx, _Workbook, 0, cliprect);
            // Returning false tells the caller another page follows.
            if (_CurrentPage >= _PageArea.Count)
            {
                ret = true;
            }
            else
            {

                _CurrentPage++;
                ret = false;
            }

            return ret;
        }
    }
}
