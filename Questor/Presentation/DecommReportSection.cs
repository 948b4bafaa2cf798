/*
 * Prints a populated decommissioning spreadsheet as a landscape report section. The constructor
 * stores the decommissioning values and licence type. BeginSection builds the workbook from them
 * and attaches print settings covering the whole active sheet. PrintPage then draws that sheet
 * into the page's clip area, so BeginSection must run before PrintPage.
 */
using System.Drawing;
using System.Drawing.Printing;

using FarPoint.Win.Spread;

using RalnoTo.Questor.Core.Reporting;
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.Licensing;

namespace RalnoTo.Questor.Presentation
{
    public class DecommReportSection : ReportDocumentSection
    {
        /// <summary>
        /// Null until BeginSection fills it, and PrintPage reads it.
        /// </summary>
        private FpSpread _WorkbookToUse;
        private DecommTypeValues _DecomTypeValues;
        private LicenceType _LicType;

        public DecommReportSection(DecommTypeValues DTV, LicenceType LicType)
        {
            _DecomTypeValues = DTV;
            _LicType = LicType;

        }

        public override void BeginSection()
        {
            Decommissioning DecommHelper = new Decommissioning();
            _WorkbookToUse = DecommHelper.GetDecommBookPopulated(_LicType,_DecomTypeValues,true);

            PrintInfo PI = new PrintInfo();
            PI.Header = "";
            PI.Footer = "";
            PI.JobName = "";

            // All margins are zero, so none of the page is reserved for margins.
            PrintMargin PM = new PrintMargin(0, 0, 0,0, 0, 0);

            PI.Margin = PM;
            PI.Orientation = PrintOrientation.Auto;
            PI.PageOrder = PrintPageOrder.Auto;
            PI.ShowBorder = false;
            PI.ShowColumnHeader = PrintHeader.Hide;
            PI.ShowColor = false;
            PI.ShowGrid = false;
            PI.ShowRowHeader = PrintHeader.Hide;
            PI.ShowShadows = false;
            PI.UseMax = false;
            // The cell range runs from 0 to the column and row counts, so a sheet with 10 columns
            // and 40 rows gives columns 0 to 10 and rows 0 to 40.
            PI.PrintType = PrintType.CellRange;
            PI.ColStart = 0;                                             
            PI.ColEnd = _WorkbookToUse.ActiveSheet.ColumnCount;     
            PI.RowStart = 0;                                             
            PI.RowEnd = _WorkbookToUse.ActiveSheet.RowCount;        

            // Page start and end are both 1, which limits output to one page.
            PI.PageStart = 1;
            PI.PageEnd = 1;
            PI.UseSmartPrint = false;
            PI.BestFitCols = false;
            PI.BestFitRows = false;
            PI.Preview = true;
            PI.Printer = "";
            PI.FirstPageNumber = 1;
            PI.ShowPrintDialog = false;
            PI.AbortMessage = null;
            PI.ZoomFactor = 1f;

            _WorkbookToUse.ActiveSheet.PrintInfo = PI;

        }

        public override void QueryPageSettings(PageSettings settings)
        {
            // Landscape is set after the base call, so the base's settings cannot undo it.
            base.QueryPageSettings(settings);
            settings.Landscape = true;
        }

        public override bool PrintPage(System.Drawing.Graphics gfx)
        {
            Rectangle drawRect;
            // The clip bounds are floats and are truncated to whole pixels here.
            drawRect = new Rectangle((int)gfx.ClipBounds.Left, (int)gfx.ClipBounds.Top, (int)gfx.ClipBounds.Width, (int)gfx.ClipBounds.Height);

            // The row range is reset from the sheet's current size on each page, so rows added
            // after BeginSection are still printed.
            Rectangle srcRect = Rectangle.FromLTRB(0, 0, _WorkbookToUse.ActiveSheet.ColumnCount, _WorkbookToUse.ActiveSheet.RowCount);          
            _WorkbookToUse.ActiveSheet.PrintInfo.RowStart = srcRect.Top;
            _WorkbookToUse.ActiveSheet.PrintInfo.RowEnd = srcRect.Bottom;
            SpreadHelper.PrintOnSinglePage(gfx, _WorkbookToUse, 0, drawRect);
            return true;
        }
    }
}
