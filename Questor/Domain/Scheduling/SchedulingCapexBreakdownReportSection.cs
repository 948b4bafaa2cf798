/*
 * Prints a capex breakdown as a report section: first the chart on one landscape page, then the
 * spreadsheet on portrait pages. The chart and sheet are either passed in or built from a schedule
 * in BeginSection. The sheet's data columns are printed in bands of twelve, with several bands
 * stacked on each page. The caller must call BeginSection first, then QueryPageSettings and
 * PrintPage for each page until PrintPage returns true.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using RalnoTo.Questor.Core.Reporting;
using SoftwareFX.ChartFX;
using FarPoint.Win.Spread;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Scheduling
{
	public class SchedulingCapexBreakdownReportSection : ReportDocumentSection
	{

		/// <summary>
		/// Records which phase the next page belongs to; PrintPage moves it from Chart to Sheet.
		/// </summary>
		private enum ePrintType
		{
			Chart,
			Sheet
		}

		private readonly Schedule _schedule;
		private Chart _chart;
		private FpSpread _sheet;
		private int _currentRow;
		private int _rowsPerPage;
		private int _page;
		private ePrintType _printType;


		#region Constants
		/// <summary>
		/// Used to work out how many column bands fit on a page, floor(70 / sheet rows) with a
		/// minimum of 1, e.g. 20 rows give 3 bands and 100 rows give 1.
		/// </summary>
		const int MAX_ROWS_PER_PAGE = 70;
		#endregion Constants

		/// <summary>
		/// Capex Report Type=Schedule
		/// </summary>
		/// <param name="breakdownChart">Breakdown chart</param>
		/// <param name="breakdownSheet">Breakdown sheet</param>
		public SchedulingCapexBreakdownReportSection(Chart breakdownChart, FpSpread breakdownSheet)
		{
			_chart = breakdownChart;
			_sheet = breakdownSheet;
		}

		/// <summary>
		/// Capex Report Type=Study
		/// </summary>
		/// <param name="schedule">The schedule</param>
		public SchedulingCapexBreakdownReportSection(Schedule schedule)
		{
			_schedule = schedule;
		}

		public override void BeginSection()
		{
			base.BeginSection();

			// The chart-and-sheet constructor leaves _schedule null, so building happens only for
			// the schedule constructor.
			if (_chart == null ||
				 _sheet == null)
			{
				if (_schedule != null)
				{
					CapexBreakdown capexBreakdown = CapexBreakdown.CreateBreakdown(_schedule.AllComponents(),
																											 _schedule.AllProjectCosts(),
																											 _schedule.Properties["ScheduleDurationDays"].ToInt(),
																											 _schedule.Properties["StartYear"].ToInt(),
																											 _schedule.Properties["StartMonth"].ToInt(),
																											 _schedule.Properties["DateStyle"].ToBoolean(), _schedule.OffshoreCase);
					_chart = CapexBreakdown.CreateBreakdownChart(capexBreakdown);
					_sheet = CapexBreakdown.CreateBreakdownSheet(capexBreakdown);
				}
			}

			// This is reached when neither source supplied both objects.
			if (_chart == null || _sheet == null)
			{
				throw new System.InvalidOperationException("_chart and/or _sheet should never be null.");
			}
			
			// The whole sheet is set as a cell range with no margins, headers, grid or colour.
			// PrintPage later overrides ColStart and ColEnd for each band.
			PrintMargin printMargin = new PrintMargin(0, 0, 0, 0, 0, 0);
			PrintInfo printInfo = new PrintInfo();
			printInfo.Header = "";
			printInfo.Footer = "";
			printInfo.JobName = "";
			printInfo.Margin = printMargin;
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
			printInfo.ColEnd = _sheet.ActiveSheet.ColumnCount;
			printInfo.RowStart = 0;
			printInfo.RowEnd = _sheet.ActiveSheet.RowCount;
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
			printInfo.ZoomFactor = 1f;
     
			_sheet.ActiveSheet.PrintInfo = printInfo;

			int rows = _sheet.ActiveSheet.RowCount;

			_currentRow = 0;
			_rowsPerPage = (int)(Math.Max(Math.Floor((double)MAX_ROWS_PER_PAGE / (double)rows), 1.0));
			_page = 0;

			// The first page is always the chart.
			_printType = ePrintType.Chart;
		}

		public override void QueryPageSettings(PageSettings settings)
		{
			base.QueryPageSettings(settings);

			// This relies on PrintPage having already updated _printType for the page about to be
			// set up.
			if (_printType == ePrintType.Chart)
			{
				settings.Landscape = true;
			}
			else
			{
				settings.Landscape = false;
			}

		}

		public override bool PrintPage(Graphics gfx)
		{
			bool done;

			#region Constants
			const int COLUMNS_PER_PAGE = 12;
			#endregion

			int numcols;
			int numrows;

			// The first two columns are left out of the count, and numrows is the number of
			// 12-column bands, e.g. 30 data columns give ceil(30/12) = 3 bands.
			numcols = _sheet.ActiveSheet.ColumnCount - 2;
			numrows = (int)Math.Ceiling((double)numcols / (double)COLUMNS_PER_PAGE);

			if (_printType == ePrintType.Chart)
			{
				RectangleF chartRect = RectangleF.FromLTRB(gfx.ClipBounds.Left + 10, gfx.ClipBounds.Top + 10, gfx.ClipBounds.Right - 10, gfx.ClipBounds.Top + gfx.ClipBounds.Height - 10);

				System.Drawing.Drawing2D.GraphicsState graphics_state = gfx.Save();

        _chart.Paint(gfx, Rectangle.Round(chartRect), PaintFlags.NoHotspots);

				gfx.Restore(graphics_state);

				// _page is set to 1 so that the band offset in pgEndRow is zero on the first sheet
				// page.
				_printType = ePrintType.Sheet;
				_currentRow = 0;
				int rows = _sheet.ActiveSheet.RowCount;
				_rowsPerPage = (int) (Math.Max(Math.Floor((double) MAX_ROWS_PER_PAGE/(double) rows), 1.0));
				_page = 1;

				done = false;
			}
			else
			{
				// Print the 'sheet' data
				RectangleF printRect = RectangleF.FromLTRB(gfx.ClipBounds.Left + 10, gfx.ClipBounds.Top + 10, gfx.ClipBounds.Right - 10, gfx.ClipBounds.Top + gfx.ClipBounds.Height - 10);
				// Gives the end of the band range for this page. For example, with 3 bands and 2
				// per page, page 1 gives min(3,2)+0 = 2 (bands 0 and 1) and page 2 gives
				// min(1,2)+2 = 3 (band 2).
				int pgEndRow = Math.Min(numrows - _currentRow, _rowsPerPage) + (_page - 1) * _rowsPerPage;

				for (int row = _currentRow; row < pgEndRow; row++)
				{
					// Each band gets an equal slice of the page height.
					int pgHeight = (int)printRect.Height / _rowsPerPage;
					int pgRow = row - _currentRow;
					RectangleF rowRect = RectangleF.FromLTRB(printRect.Left,
																									 printRect.Top + pgHeight * pgRow,
																									 printRect.Right,
																									 printRect.Top + pgHeight * (pgRow + 1));

					// Band 0 covers columns 2 to 13 and band 1 covers 14 to 25; the last band is
					// cut off at column numcols + 1.
					int pgColStart = 2 + row * COLUMNS_PER_PAGE;
					int pgColEnd = 2 + Math.Min((row + 1) * COLUMNS_PER_PAGE, numcols) - 1;

					_sheet.ActiveSheet.PrintInfo.ColStart = pgColStart;
					_sheet.ActiveSheet.PrintInfo.ColEnd = pgColEnd;

					System.Drawing.Drawing2D.GraphicsState graphics_state2 = gfx.Save();

					SpreadHelper.PrintOnSinglePage(gfx, _sheet, 0, Rectangle.Round(rowRect));

					gfx.Restore(graphics_state2);
				}

				_currentRow = pgEndRow;
				_page++;

				// When there are no data columns, numrows is 0, so the first sheet page ends the
				// section.
				if (_currentRow == numrows)
				{
					done = true;
				}
				else
				{
					done = false;
				}
			}

			return done;
		}
	}
}
