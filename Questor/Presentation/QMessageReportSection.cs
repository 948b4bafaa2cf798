/*
 * Prints the project's message list as a two-column sheet: a title row followed by two rows per
 * message, the first with its type and path, the second with its text. BeginSection rebuilds the
 * workbook each time, trims it and sets its print range. PrintPage has the spread count its own
 * pages on the first call and draws one page per call. EndSection disposes the workbook, so each
 * print run must start with BeginSection.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;

using RalnoTo.Questor.Core.Reporting;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace RalnoTo.Questor.Presentation
{
    public class QMessageReportSection : ReportDocumentSection
    {
        private QFieldDevProject _Project = null;
        private QMessageList _MessageList = null;
        private FpSpread _Workbook = null;

        private Int32 _PageCount = 0;
        private Int32 _PageNo = 0;

        public QMessageReportSection(QFieldDevProject project)
        {
            _Project = project;
            // The explicit cast throws if the project's message list is not a QMessageList.
            _MessageList = (QMessageList)_Project.MessageList;
        }

        /// <summary>
        /// Builds a standalone workbook for the project and hands back its only sheet, for use
        /// apart from printing.
        /// </summary>
        public static SheetView BuildWorksheet(QFieldDevProject project)
        {
            FpSpread spread = null;
            QMessageReportSection.BuildWorkbook(ref spread, (QMessageList)project.MessageList);
            return spread.Sheets[0];
        }

        /// <summary>
        /// Creates a new spread through the ref parameter, replacing whatever it held. Rows are
        /// sized for the layout: row 0 stays empty, row 1 holds the title and each message takes
        /// two rows, so 3 messages give 8 rows, the last message ending on row 7.
        /// </summary>
        private static void BuildWorkbook(ref FpSpread workbook, QMessageList messageList)
        {
            workbook = new FpSpread();
            SheetView worksheet = new SheetView();
            workbook.Sheets.Add(worksheet);
            worksheet.RowCount = messageList.MessageCount * 2 + 2;
            worksheet.ColumnCount = 2;
            worksheet.AutoCalculation = false;
            DefineNamedStyles(worksheet);

            int row = 1;
            worksheet.Columns[0].Width = 70.0f;
            worksheet.Columns[1].Width = 600.0f;
            worksheet.Cells[row, 0].Text = "Message list";
            worksheet.Cells[row, 0].StyleName = "Bold";
            row += 1;

            // Column 0 holds the type; path and text both go in the wider column 1.
            foreach (QMessageDetails item in messageList)
            {
                worksheet.Cells[row, 0].Text = item.Type.ToString();
                worksheet.Cells[row, 0].StyleName = "Normal";
                worksheet.Cells[row, 1].Text = item.Path;
                worksheet.Cells[row, 1].StyleName = "Normal";
                row++;
                worksheet.Cells[row, 1].Text = item.Text;
                worksheet.Cells[row, 1].StyleName = "Normal";
                row++;
            }

            // Lets text too long for its cell spill into empty neighbouring cells, such as the
            // title in the narrow column 0.
            workbook.AllowCellOverflow = true;
        }

        /// <summary>
        /// Styles looked up by StyleName in BuildWorkbook; Normal uses a word-wrapping edit cell
        /// type, so long message text wraps within its column.
        /// </summary>
        private static void DefineNamedStyles(SheetView sheet)
        {
            NamedStyle style = new NamedStyle("MainBackground");
            style.BackColor = System.Drawing.Color.White;
            style.ForeColor = System.Drawing.Color.Black;
            style.Locked = true;
            sheet.NamedStyles.Add(style);

            style = new NamedStyle("Bold");
            style.BackColor = System.Drawing.Color.White;
            style.ForeColor = System.Drawing.Color.Black;
            style.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif.Name, 9, System.Drawing.FontStyle.Bold);
            style.Locked = true;
            sheet.NamedStyles.Add(style);
            EditBaseCellType text = new EditBaseCellType() { WordWrap = true };
            style = new NamedStyle("Normal");
            style.BackColor = System.Drawing.Color.White;
            style.ForeColor = System.Drawing.Color.Black;
            style.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif.Name, 8, System.Drawing.FontStyle.Regular);
            style.Locked = true;
            style.CellType = text;
            sheet.NamedStyles.Add(style);
        }

        public override void BeginSection()
        {
            base.BeginSection();

            // -1 marks the page count as not yet known; it is computed in PrintPage, where a
            // Graphics is available.
            _PageCount = -1;
            _PageNo = 0;

            BuildWorkbook(ref _Workbook, _MessageList);
            this.BuildReport();
        }

        public override bool PrintPage(Graphics gfx)
        {
            Rectangle pageBounds = new Rectangle((int)gfx.ClipBounds.Left, (int)gfx.ClipBounds.Top, (int)gfx.ClipBounds.Width, (int)gfx.ClipBounds.Height);

            if (_PageCount == -1)
            {
                // Counted once from the first page's clip bounds; later pages are drawn against
                // that count.
                _PageCount = _Workbook.GetOwnerPrintPageCount(gfx, pageBounds, 0);
            }

            // Incremented before drawing, so the first call draws page 1 and the call that reaches
            // _PageCount draws the last page and returns true; a count of 1 finishes on the first
            // call.
            _PageNo++;

            if (_PageNo < _PageCount)
            {
                _Workbook.OwnerPrintDraw(gfx, pageBounds, 0, _PageNo);
                return false;
            }
            else
            {
                _Workbook.OwnerPrintDraw(gfx, pageBounds, 0, _PageNo);
                return true;
            }
        }

        public override void EndSection()
        {
            base.EndSection();
            // The next BeginSection builds a fresh workbook, so this one is not used again.
            _Workbook.Dispose();
        }

        private void BuildReport()
        {
            SheetView worksheet = _Workbook.Sheets[0];

            // Sets the counts to one past the last column and row that carry a style, and the
            // print range below is taken from them.
            worksheet.ColumnCount = worksheet.GetLastNonEmptyColumn(NonEmptyItemFlag.Style) + 1;
            worksheet.RowCount = worksheet.GetLastNonEmptyRow(NonEmptyItemFlag.Style) + 1;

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
            printInfo.ColEnd = worksheet.ColumnCount;
            printInfo.RowStart = 0;
            printInfo.RowEnd = worksheet.RowCount;
            printInfo.PageStart = 1;
            printInfo.PageEnd = 1;
            printInfo.UseSmartPrint = false;
            printInfo.BestFitCols = false;
            // The one print setting that differs from the cost and equipment sheets; it fits row
            // heights when printing, which matters for the wrapped message text.
            printInfo.BestFitRows = true;
            printInfo.Preview = false;
            printInfo.Printer = "";
            printInfo.FirstPageNumber = 1;
            printInfo.ShowPrintDialog = false;
            printInfo.AbortMessage = null;
            printInfo.ZoomFactor = 1.0f;
            worksheet.PrintInfo = printInfo;
        }
    }
}
