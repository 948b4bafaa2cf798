/*
 * Prints the active sheet of a spreadsheet control as landscape pages, each covering a range of
 * rows. DatabaseTablesReport takes its single section from DatabaseTablesReportSectionFactory. The
 * section divides the first control's rows into page areas when it is constructed. BeginSection
 * sets a cell-range PrintInfo with no headers, footers, grid or margins. Each PrintPage narrows
 * the row range to the next area and draws it with SpreadHelper.PrintOnSinglePage.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System.Collections;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Reporting;
using RalnoTo.Questor.QuestorShared;


namespace RalnoTo.Questor.UserTools.DatabaseEditor
{
	public class DatabaseTablesReport : RalnoTo.Questor.Core.Reporting.ReportDocument
	{
		#region Constructor
		public	DatabaseTablesReport(FpSpread[] sheets, bool firstDataTable) : base()
		{
			_SectionList = new ReportDocumentSection[] 
			{
				DatabaseTablesReportSectionFactory.CreateSection(sheets, firstDataTable)
			};
		}
		#endregion
	}

	public class DatabaseTablesReportSection : ReportDocumentSection
	{
		#region Private Members
		private int _page = 0;
		private ArrayList _PageArea;
		protected FpSpread[] _tables;
		private FpSpread _thisTable = null;
		protected bool _firstDataTable;
		#endregion
		#region Constructor

		public DatabaseTablesReportSection( FpSpread[] tables, bool firstDataTable) : base()
		{
			_tables					= tables;
			_firstDataTable	= firstDataTable;
			// Only the first control in the array is printed here, so the array needs at least one
			// element; rows added after construction are not paged.
			_thisTable			= _tables[0];
			SetPagination();
		}

		/// <summary>
		/// Splits the rows into areas of about 30 rows. For 70 rows the areas are 0 to 29, 30 to 59
		/// and 60 to 70; from then becomes 71 and the loop stops. The do-while always adds at least
		/// one area, so a sheet with no rows gets a single 0 to 0 area.
		/// </summary>
		private void SetPagination()
		{
			_PageArea = new ArrayList(4);

			int	from = 0;
			int	to	 = _thisTable.ActiveSheet.RowCount;
			if (to > 29)
				to = 29;
			do
			{
				Rectangle r = new Rectangle();
				r = Rectangle.FromLTRB (0, from, _thisTable.ActiveSheet.ColumnCount, to);
				_PageArea.Add(r);
				from = to + 1;

				to = _thisTable.ActiveSheet.RowCount - from;
				if (to > 29 )
					to = from + 29;
				else
					to = _thisTable.ActiveSheet.RowCount;
			}
			while (from < _thisTable.ActiveSheet.RowCount );
		}
		#endregion
		#region Public Functions
		public override void BeginSection()
		{
			// PrintPage indexes areas with _page - 1, so this reset to 1 is needed before the
			// first page.
			_page = 1;

			PrintMargin pm = new PrintMargin(0,0,0,0,0,0);
			PrintInfo	pi = new PrintInfo();
			pi.Header						="";
			pi.Footer						="";
			pi.JobName					="";
			pi.Margin						=pm;
			pi.Orientation			=FarPoint.Win.Spread.PrintOrientation.Auto;
			pi.PageOrder				=FarPoint.Win.Spread.PrintPageOrder.Auto;
			pi.ShowBorder				=false;
			pi.ShowColumnHeader	=FarPoint.Win.Spread.PrintHeader.AsRequired;
			pi.ShowColor				=false;
			pi.ShowGrid					=false;
			pi.ShowRowHeader		=FarPoint.Win.Spread.PrintHeader.AsRequired;
			pi.ShowShadows			=false;
			pi.UseMax						=false;
			pi.PrintType				=FarPoint.Win.Spread.PrintType.CellRange;
			pi.ColStart					=0;
			pi.ColEnd						=_thisTable.ActiveSheet.ColumnCount;
			pi.RowStart					=0;
			pi.RowEnd						=_thisTable.ActiveSheet.RowCount;
			pi.PageStart				=1;
			pi.PageEnd					=1;
			pi.UseSmartPrint		=false;
			pi.BestFitCols			=false;
			pi.BestFitRows			=false;
			pi.Preview					=false;
			pi.Printer					="";
			pi.FirstPageNumber	=1;
			pi.ShowPrintDialog	=false;
			pi.AbortMessage			= null;
			pi.ZoomFactor				= 1.0F;

			_thisTable.ActiveSheet.PrintInfo = pi;
		}

		public override void QueryPageSettings(System.Drawing.Printing.PageSettings settings)
		{
			base.QueryPageSettings(settings);
			settings.Landscape = true;
		}

		public override bool PrintPage(System.Drawing.Graphics gfx)
		{
			bool result;
			System.Drawing.Rectangle VisibleClipBounds = 
				new System.Drawing.Rectangle((int)gfx.ClipBounds.Left,(int)gfx.ClipBounds.Top, (int)gfx.ClipBounds.Width,(int)gfx.ClipBounds.Height);

			// Only RowStart and RowEnd change per page; the rest of the PrintInfo set in
			// BeginSection stays as it is.
			Rectangle r = (Rectangle)_PageArea[_page-1];
			_thisTable.ActiveSheet.PrintInfo.RowStart=r.Top;
			_thisTable.ActiveSheet.PrintInfo.RowEnd=r.Bottom;
			SpreadHelper.PrintOnSinglePage(gfx, _thisTable, 0,VisibleClipBounds);

			// Returns true after the last area so the section ends; otherwise moves on to the next
			// area.
			if(_page >= _PageArea.Count)
				result = true;
			else
			{
				_page++;
				result = false;
			}

			return result;
		}

		#endregion
	}
}
