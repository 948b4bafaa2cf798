/*
 * Prints an investment profile section's worksheet as a sequence of landscape pages, each showing
 * at most fifty rows of its yearly data area. BeginSection copies the worksheet into a private
 * workbook once, splits the yearly area into page rectangles and sets a bare cell-range print
 * setup with no headers, grid, borders or colour. Each PrintPage call then narrows that print
 * range to the current page's rectangle and draws it into the clip bounds of the supplied
 * graphics. BeginSection must run before PrintPage, because PrintPage reads the workbook, the page
 * list and the page counter that BeginSection sets.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using FarPoint.Win.Spread;
using RalnoTo.Questor.Core.Reporting;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Economics
{
	public class InvestmentProfileSectionReportSection : ReportDocumentSection
	{
		/// <summary>
		/// Row count per printed page; SetPagination uses it to split the yearly data area.
		/// </summary>
		private const Int32	_YEARS_PER_PAGE = 50;

		private IInvestmentProfileSection	_IProfileSection;
		private FpSpread					_Workbook;
		/// <summary>
		/// One Rectangle per page, in print order, built by SetPagination and indexed by _Page - 1
		/// in PrintPage.
		/// </summary>
		private ArrayList					_PageArea;
		/// <summary>
		/// One-based number of the page PrintPage prints next; BeginSection resets it to 1.
		/// </summary>
		private Int32						_Page;

		public InvestmentProfileSectionReportSection(IInvestmentProfileSection IProfileSection)
		{
			_IProfileSection = IProfileSection;
		}

		/// <summary>
		/// Top and Bottom of each rectangle are used as inclusive row numbers; for example, Top 10
		/// and Bottom 130 give pages 10–59, 60–109 and 110–130. The do-while always adds at least
		/// one page, even when Top equals Bottom.
		/// </summary>
		private void SetPagination()
		{
			_PageArea = new ArrayList(4);

			Rectangle LogicalArea = _IProfileSection.YearlyDataArea;
			Int32 Start, End;
			Start = LogicalArea.Top;
			End	  = LogicalArea.Bottom;

			do
			{
				Int32 Final = System.Math.Min(End, Start + _YEARS_PER_PAGE - 1);
				_PageArea.Add(Rectangle.FromLTRB(LogicalArea.Left, Start, LogicalArea.Right, Final));
				Start = Final + 1;
			} while (Start <= End);
				
			_PageArea.TrimToSize();
		}
		
		public IInvestmentProfileSection InvestmentProfileSection
		{
			get { return _IProfileSection; }
		}

		public override void BeginSection()
		{
			// The workbook is built only on the first BeginSection, and later sections reuse it;
			// pagination and the page counter are reset on every call.
			if (null == _Workbook)
			{
				// Setup workbook for printing
				_Workbook = new FpSpread();
				_Workbook.Sheets.Add(_IProfileSection.Worksheet);
				InvestmentProfile.SetWorkbookProperties(_Workbook);
			}
			SetPagination();

			_Page = 1;

			PrintMargin _IMargin = new PrintMargin(0, 0, 0, 0, 0, 0);
			PrintInfo InfoReport = new PrintInfo();
			InfoReport.Header = "";
			InfoReport.Footer = "";
			InfoReport.JobName = "";
			InfoReport.Margin = _IMargin;
			InfoReport.Orientation = PrintOrientation.Auto;
			InfoReport.PageOrder = PrintPageOrder.Auto;
			InfoReport.ShowBorder = false;
			InfoReport.ShowColumnHeader = PrintHeader.Hide;
			InfoReport.ShowColor = false;
			InfoReport.ShowGrid = false;
			InfoReport.ShowRowHeader = PrintHeader.Hide;
			InfoReport.ShowShadows = false;
			InfoReport.UseMax = false;
			InfoReport.PrintType = PrintType.CellRange;
			InfoReport.ColStart = 0;
			// The initial range covers the whole sheet; PrintPage replaces these bounds with each
			// page's rectangle before drawing.
			InfoReport.ColEnd = _Workbook.Sheets[0].ColumnCount;
			InfoReport.RowStart = 0;
			InfoReport.RowEnd = _Workbook.Sheets[0].RowCount;
			InfoReport.PageStart = 1;
			InfoReport.PageEnd = 1;
			InfoReport.UseSmartPrint = false;
			InfoReport.BestFitCols = false;
			InfoReport.BestFitRows = false;
			InfoReport.Preview = false;
			InfoReport.Printer = "";
			InfoReport.FirstPageNumber = 1;
			InfoReport.ShowPrintDialog = false;
			InfoReport.AbortMessage = null;
			InfoReport.ZoomFactor = 1.0f;
			_Workbook.ActiveSheet.PrintInfo = InfoReport;

		}

		public override void QueryPageSettings(PageSettings settings)
		{
			base.QueryPageSettings(settings);
			// Overrides whatever orientation the base class chose, so every page of this section
			// prints landscape.
			settings.Landscape = true;
		}

		public override bool PrintPage(Graphics gfx)
		{
			bool MorePages;

			// Integer copy of the clip bounds, which sets the target area that PrintOnSinglePage
			// draws into.
			Rectangle ClipRect = new Rectangle((Int32) gfx.ClipBounds.Left, (Int32) gfx.ClipBounds.Top, 
				(Int32) gfx.ClipBounds.Width, (Int32) gfx.ClipBounds.Height);

			// _Page is one-based, so the page list is read at _Page - 1.
			Rectangle PageArea = (Rectangle) _PageArea[_Page - 1];
			_Workbook.ActiveSheet.PrintInfo.ColStart = PageArea.Left;
			_Workbook.ActiveSheet.PrintInfo.ColEnd = PageArea.Right;
			_Workbook.ActiveSheet.PrintInfo.RowStart = PageArea.Top;
			_Workbook.ActiveSheet.PrintInfo.RowEnd = PageArea.Bottom;

			SpreadHelper.PrintOnSinglePage(gfx, _Workbook, 0, ClipRect);

			if (_Page >= _PageArea.Count)
				MorePages = true;
			else
			{
				_Page++;
				MorePages = false;
			}

			return MorePages;
		}

		public override void EndSection()
		{
			base.EndSection();
		}
	}
}
