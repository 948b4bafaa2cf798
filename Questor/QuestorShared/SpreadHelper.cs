/*
 * Builds rounding formulas for the FarPoint Spread grid, prints one sheet shrunk onto a single
 * page, and sets or reads cell formulas under the invariant culture. The rounding helpers write
 * their digit count with invariant formatting, the same culture the formula accessors pass.
 */
using System.Globalization;
using FarPoint.Win.Spread;

namespace RalnoTo.Questor.QuestorShared
{
    public static class SpreadHelper
    {
        /// <summary>
        /// Wraps the formula text as given, e.g. Round("A1*B1", 2) gives "ROUND(A1*B1,2)".
        /// </summary>
        public static string Round(string formula, int rounding)
        {
            var roundingString = rounding.ToString(CultureInfo.InvariantCulture);
            return string.Format("ROUND({0},{1})", formula, roundingString);
        }

        public static string RoundUp(string formula, int rounding)
        {
            var roundingString = rounding.ToString(CultureInfo.InvariantCulture);
            return string.Format("ROUNDUP({0},{1})", formula, roundingString);
        }

        public static string RoundDown(string formula, int rounding)
        {
            var roundingString = rounding.ToString(CultureInfo.InvariantCulture);
            return string.Format("ROUNDDOWN({0},{1})", formula, roundingString);
        }

        public static void PrintOnSinglePageZoomRestore(System.Drawing.Graphics gfx, FpSpread workbook,
            int sheetIndex, System.Drawing.Rectangle drawArea)
        {
            PrintOnSinglePage(gfx, workbook, sheetIndex, drawArea, true);
        }

        public static void PrintOnSinglePage(System.Drawing.Graphics gfx, FpSpread workbook, int sheetIndex, System.Drawing.Rectangle drawArea)
        {
            PrintOnSinglePage(gfx, workbook, sheetIndex, drawArea, false);
        }

        private static void PrintOnSinglePage(System.Drawing.Graphics gfx, FpSpread workbook, int sheetIndex, System.Drawing.Rectangle drawArea, bool restoreZoomFactor)
        {
            var sheetView = workbook.Sheets[sheetIndex];
            float printZoomfactorRestore = sheetView.PrintInfo.ZoomFactor;
            float printZoomfactorAdjusted = printZoomfactorRestore;
            int count;
            // Each pass applies the zoom, counts pages, then prepares a zoom 0.01 lower. The loop
            // ends once the sheet fits on one page or once a zoom at or below 0.5 has been tried.
            do
            {
                sheetView.PrintInfo.ZoomFactor = printZoomfactorAdjusted;
                // Fit sheets to width of page, and lower print zoom factor if the entire sheet won't fit on one page
                count = workbook.GetOwnerPrintPageCount(gfx, drawArea, sheetIndex);
                printZoomfactorAdjusted = printZoomfactorAdjusted - 0.01f;
            } while (count > 1 && sheetView.PrintInfo.ZoomFactor > 0.5f);
            // Only page 1 is drawn, at the last zoom the loop applied.
            workbook.OwnerPrintDraw(gfx, drawArea, sheetIndex, 1);
            // Without a restore, the sheet keeps the reduced zoom for later prints.
            if (restoreZoomFactor)
            {
                sheetView.PrintInfo.ZoomFactor = printZoomfactorRestore;
            }
        }

        /// <summary>
        /// Passes the invariant culture to PerformAction around the assignment, matching the
        /// invariant digits the Round helpers write.
        /// </summary>
        public static void SetFormula(this Cell cell, string formula)
        {
            Core.Application.Culture.PerformAction(CultureInfo.InvariantCulture,
                () => { cell.Formula = formula; });
        }

        /// <summary>
        /// Concatenates onto the existing text, so the caller must supply any operator between the
        /// old and the new parts.
        /// </summary>
        public static void AppendFormula(this Cell cell, string formula)
        {
            Core.Application.Culture.PerformAction(CultureInfo.InvariantCulture,
                () => { cell.Formula += formula; });
        }
        public static string GetFormula(this Cell cell)
        {
            return Core.Application.Culture.PerformFunction(CultureInfo.InvariantCulture,
                () => cell.Formula);
        }
    }
}
