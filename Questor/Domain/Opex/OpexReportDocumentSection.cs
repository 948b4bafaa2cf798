/*
 * Prints one section of an OPEX segment's sheet as a report section. BeginSection finds the
 * segment's sheet and the section's first and last rows, then switches the sheet to print styling.
 * Each PrintPage call prints up to RowsPerPage rows, moves the row cursor forward, and returns
 * true once the last row has been printed. EndSection restores the sheet's normal styling.
 * PrintPage depends on the sheet and row range that BeginSection sets.
 */
using System.Drawing;
using System.Drawing.Printing;
using FarPoint.Win.Spread;
using RalnoTo.Questor.Core.Reporting;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Opex
{
	/// <summary>
	/// Prints the rows of one section of an OPEX segment's sheet in black and white, on landscape
	/// pages of at most RowsPerPage rows.
	/// </summary>
	public class OpexReportDocumentSection : ReportDocumentSection
	{
		private const int RowsPerPage = 40;

		private readonly Opex _opex;
		private readonly OpexSegmentType _segmentType;
		private readonly OpexReportSectionType _sectionType;
		private SheetView _sheet;
		private int _nextRow;
		private int _lastRow;

		public OpexReportDocumentSection(Opex opex, OpexSegmentType segmentType, OpexReportSectionType sectionType)
		{
			_opex = opex;
			_segmentType = segmentType;
			_sectionType = sectionType;
		}

		public override void BeginSection()
		{
			OpexBase segment = _opex.GetSegment(_segmentType);
			_sheet = segment.OpexSheet;
			var rows = segment.GetRows(_sectionType);
			_nextRow = rows.Item1;
			_lastRow = rows.Item2;
			OpexStylist.SetSheetViewStyles(true, _sheet);
		}

		public override void QueryPageSettings(PageSettings settings)
		{
			base.QueryPageSettings(settings);
			settings.Landscape = true;
		}

		public override bool PrintPage(Graphics gfx)
		{
			// For rows 10 to 95, the pages cover rows 10–49, 50–89 and 90–95, and only the third
			// call returns true.
			int last = System.Math.Min(_lastRow, _nextRow + RowsPerPage - 1);
			PrintInfo info = _sheet.PrintInfo;
			info.PrintType = PrintType.CellRange;
			info.ShowColumnHeader = PrintHeader.Hide;
			info.ShowRowHeader = PrintHeader.Hide;
			info.ShowColor = false;
			info.ColStart = 0;
			info.ColEnd = _sheet.ColumnCount - 1;
			info.RowStart = _nextRow;
			info.RowEnd = last;

			// The graphics clip bounds are truncated to whole numbers to give the area the page is
			// printed into.
			var clip = new Rectangle((int)gfx.ClipBounds.Left, (int)gfx.ClipBounds.Top, (int)gfx.ClipBounds.Width, (int)gfx.ClipBounds.Height);
			FpSpread workbook = _sheet.FpSpread;
			// The sheet is passed by its index in its own workbook, so it must belong to that
			// workbook.
			SpreadHelper.PrintOnSinglePage(gfx, workbook, workbook.Sheets.IndexOf(_sheet), clip);

			_nextRow = last + 1;
			return _nextRow > _lastRow;
		}

		public override void EndSection()
		{
			// Passing false undoes the print styling that BeginSection applied with true.
			OpexStylist.SetSheetViewStyles(false, _sheet);
			base.EndSection();
		}
	}
}
