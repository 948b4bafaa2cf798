// Stand-in for FarPoint Spread (print settings, and the painter that draws a sheet on screen and on
// printed pages), written from the project's callers. Only the members the project calls are here.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;

namespace FarPoint.Win.Spread
{
	public enum PrintHeader { UseSpreadDefault, UseSpreadSetting, Show, Hide, AsRequired, FirstPage }
	public enum PrintOrientation { Auto, Landscape }
	public enum PrintPageOrder { Auto }
	public enum PrintType { All, CellRange, CurrentPage }

	/// <summary>Page margins in hundredths of an inch.</summary>
	public class PrintMargin
	{
		/// <summary>The header and footer margins are not kept (nothing reads them).</summary>
		public PrintMargin(int top, int left, int right, int bottom, int header, int footer)
		{
			Top = top; Left = left; Right = right; Bottom = bottom;
		}
		public int Top { get; set; }
		public int Left { get; set; }
		public int Right { get; set; }
		public int Bottom { get; set; }
	}

	/// <summary>How a sheet prints: which block, at what zoom, with which parts.</summary>
	public class PrintInfo
	{
		public string Header { get; set; }
		public string Footer { get; set; }
		public string JobName { get; set; }
		public string AbortMessage { get; set; }
		public string Printer { get; set; }
		public string PdfFileName { get; set; }
		public PrintMargin Margin { get; set; } = new PrintMargin(0, 0, 0, 0, 0, 0);
		public PrintOrientation Orientation { get; set; }
		public PrintPageOrder PageOrder { get; set; }
		public PrintType PrintType { get; set; }
		public PrintHeader ShowColumnHeader { get; set; }
		public PrintHeader ShowRowHeader { get; set; }
		public bool ShowBorder { get; set; } = true;
		public bool ShowColor { get; set; } = true;
		public bool ShowGrid { get; set; } = true;
		public bool ShowShadows { get; set; }
		public bool ShowPrintDialog { get; set; }
		public bool Preview { get; set; }
		public bool UseMax { get; set; } = true;
		public bool UseSmartPrint { get; set; }
		public bool BestFitRows { get; set; }
		public bool BestFitCols { get; set; }
		public int SmartPrintPagesWide { get; set; } = 1;
		public int SmartPrintPagesTall { get; set; } = 1;
		public int RowStart { get; set; }
		public int RowEnd { get; set; }
		public int ColStart { get; set; }
		public int ColEnd { get; set; }
		public int RepeatColStart { get; set; } = -1;
		public int RepeatColEnd { get; set; } = -1;
		public int PageStart { get; set; }
		public int PageEnd { get; set; }
		public int FirstPageNumber { get; set; } = 1;
		public float ZoomFactor { get; set; } = 1f;
	}

	/// <summary>How a cell's content is drawn: colour, font and alignment after inheritance.</summary>
	public class Appearance
	{
		internal Appearance(Color foreColor, Font font, CellHorizontalAlignment horizontalAlignment, CellVerticalAlignment verticalAlignment)
		{
			ForeColor = foreColor; Font = font; HorizontalAlignment = horizontalAlignment; VerticalAlignment = verticalAlignment;
		}
		internal Color ForeColor { get; }
		internal Font Font { get; }
		internal CellHorizontalAlignment HorizontalAlignment { get; }
		internal CellVerticalAlignment VerticalAlignment { get; }
	}

	/// <summary>Draws a sheet's cells and headers, on screen or on a printed page.</summary>
	internal static class SheetPainter
	{
		/// <summary>Draws the given rows and columns from the top-left corner of the graphics.</summary>
		internal static void Draw(Graphics g, SheetView s, FpSpread spread, IEnumerable<int> rows, IEnumerable<int> columns,
			float width, float height, bool rowHeader, bool columnHeader, Font baseFont)
		{
			float hw = rowHeader ? FpSpread.HeaderWidth(s) : 0, hh = columnHeader ? FpSpread.HeaderHeight(s) : 0;
			var xs = FpSpread.Lay(s, false, columns, hw, width);
			var ys = FpSpread.Lay(s, true, rows, hh, height);
			DrawBlock(g, s, xs, ys, spread, baseFont, false);
			if (columnHeader && s.ColumnHeader.Visible)
				DrawBlock(g, s.ColumnHeader, xs, FpSpread.Lay(s.ColumnHeader, true, Enumerable.Range(0, s.ColumnHeader.RowCount), 0, hh), spread, baseFont, true);
			if (rowHeader && s.RowHeader.Visible)
				DrawBlock(g, s.RowHeader, FpSpread.Lay(s.RowHeader, false, Enumerable.Range(0, s.RowHeader.ColumnCount), 0, hw), ys, spread, baseFont, true);
			if (hw > 0 && hh > 0)
			{
				g.FillRectangle(SystemBrushes.Control, 0, 0, hw, hh);
				g.DrawRectangle(SystemPens.ControlDark, 0, 0, hw - 1, hh - 1);
			}
		}

		/// <summary>Draws one area's cells at the given positions; spans cover the cells they hold, and a span set on a
		/// cell inside an earlier one (by row, then column) is not drawn: the grid keeps the first.</summary>
		static void DrawBlock(Graphics g, SheetArea area, List<Tuple<int, float, float>> xs, List<Tuple<int, float, float>> ys, FpSpread spread, Font baseFont, bool header)
		{
			if (xs.Count == 0 || ys.Count == 0) return;
			var sheet = area.Sheet;
			var xAt = xs.ToDictionary(t => t.Item1);
			var yAt = ys.ToDictionary(t => t.Item1);
			var covered = new HashSet<long>();
			var spans = new List<Tuple<int, int, RectangleF>>();
			foreach (var kv in area.CellMap.OrderBy(kv => kv.Key))
			{
				var d = kv.Value;
				if (d.RowSpan <= 1 && d.ColumnSpan <= 1 || covered.Contains(kv.Key)) continue;
				int r0 = (int)(kv.Key >> 32), c0 = (int)(uint)kv.Key;
				RectangleF? rect = null;
				for (int r = r0; r < r0 + d.RowSpan; r++)
					for (int c = c0; c < c0 + d.ColumnSpan; c++)
					{
						if (r != r0 || c != c0) covered.Add(((long)r << 32) | (uint)c);
						if (xAt.TryGetValue(c, out var x) && yAt.TryGetValue(r, out var y))
						{
							var cell = new RectangleF(x.Item2, y.Item2, x.Item3, y.Item3);
							rect = rect.HasValue ? RectangleF.Union(rect.Value, cell) : cell;
						}
					}
				if (rect.HasValue) spans.Add(Tuple.Create(r0, c0, rect.Value));
			}
			var hGrid = sheet.HorizontalGridLine; var vGrid = sheet.VerticalGridLine;
			foreach (var y in ys)
				foreach (var x in xs)
				{
					long key = ((long)y.Item1 << 32) | (uint)x.Item1;
					var anchor = area.Find(y.Item1, x.Item1);
					if (covered.Contains(key) || anchor != null && (anchor.RowSpan > 1 || anchor.ColumnSpan > 1)) continue;
					DrawCell(g, area, y.Item1, x.Item1, new RectangleF(x.Item2, y.Item2, x.Item3, y.Item3), spread, baseFont, header, hGrid, vGrid);
				}
			foreach (var sp in spans) DrawCell(g, area, sp.Item1, sp.Item2, sp.Item3, spread, baseFont, header, hGrid, vGrid);
		}

		static void DrawCell(Graphics g, SheetArea area, int r, int c, RectangleF rf, FpSpread spread, Font baseFont, bool header, GridLine hGrid, GridLine vGrid)
		{
			var rect = Rectangle.Round(rf);
			var sheet = area.Sheet;
			var back = area.Resolve(r, c, d => d.BackColor);
			if (back.IsEmpty) back = header ? SystemColors.Control : Color.White;
			using (var b = new SolidBrush(back)) g.FillRectangle(b, rect);
			if (header) g.DrawRectangle(SystemPens.ControlDark, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
			else
			{
				if (hGrid != null && hGrid.Type != GridLineType.None) using (var p = new Pen(hGrid.Color)) g.DrawLine(p, rect.Left, rect.Bottom - 1, rect.Right - 1, rect.Bottom - 1);
				if (vGrid != null && vGrid.Type != GridLineType.None) using (var p = new Pen(vGrid.Color)) g.DrawLine(p, rect.Right - 1, rect.Top, rect.Right - 1, rect.Bottom - 1);
			}
			var ct = area.CellTypeAt(r, c);
			(ct as BaseCellType)?.BackgroundImage?.Draw(g, rect);
			var value = area.ValueAt(r, c);
			var fore = area.Resolve(r, c, d => d.ForeColor);
			if (fore.IsEmpty) fore = Color.Black;
			var h = area.Resolve(r, c, d => d.HAlign);
			if (h == CellHorizontalAlignment.General) h = header ? CellHorizontalAlignment.Center : Evaluator.IsNumber(value) ? CellHorizontalAlignment.Right : CellHorizontalAlignment.Left;
			var font = area.ResolveRef(r, c, d => d.Font) ?? baseFont ?? Control.DefaultFont;
			var look = new Appearance(fore, font, h, area.Resolve(r, c, d => d.VAlign));
			var inner = Rectangle.Inflate(rect, -2, -1);
			int indent = area.Resolve(r, c, d => d.TextIndent) * TextRenderer.MeasureText("0", font).Width;
			if (indent > 0) { inner.X += indent; inner.Width -= indent; }
			bool locked = sheet.Protect && area.LockedAt(r, c);
			if (ct is BaseCellType bct) bct.PaintCell(g, inner, look, value, false, locked, 1f);
			else DrawText(g, inner, ct != null ? ct.Format(value) : area.TextAt(r, c), look, header);
			area.ResolveRef(r, c, d => d.Border)?.Draw(g, rect);
			// The indicator colour is fixed at red, and no NoteIndicatorColor of a cell or style
			// is read. In Spread that property sets the colour.
			if (!header && !string.IsNullOrEmpty(area.Find(r, c)?.Note) && (spread == null || spread.CellNoteIndicatorVisible))
				g.FillPolygon(Brushes.Red, new[] { new Point(rect.Right - 6, rect.Top), new Point(rect.Right, rect.Top), new Point(rect.Right, rect.Top + 6) });
			if (!header && spread != null && sheet.Owner == spread && spread.ActiveSheet == sheet && sheet.ActiveRowIndex == r && sheet.ActiveColumnIndex == c && spread.Focused)
				using (var p = new Pen(Color.Black, 2)) g.DrawRectangle(p, rect.X + 1, rect.Y + 1, rect.Width - 3, rect.Height - 3);
		}

		/// <summary>Draws a cell's text in its colour, font and alignment, on one line or wrapped.</summary>
		internal static void DrawText(Graphics g, Rectangle r, string text, Appearance look, bool wrap)
		{
			if (string.IsNullOrEmpty(text)) return;
			var flags = TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis | (wrap ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine);
			if (look.HorizontalAlignment == CellHorizontalAlignment.Center) flags |= TextFormatFlags.HorizontalCenter;
			else if (look.HorizontalAlignment == CellHorizontalAlignment.Right) flags |= TextFormatFlags.Right;
			flags |= look.VerticalAlignment == CellVerticalAlignment.Bottom ? TextFormatFlags.Bottom : TextFormatFlags.VerticalCenter;
			TextRenderer.DrawText(g, text, look.Font ?? Control.DefaultFont, r, look.ForeColor, flags);
		}

		#region Pages
		/// <summary>The printed pages of a sheet: (first row, first column, last row, last column) of each.</summary>
		internal static List<Tuple<int, int, int, int>> Pages(SheetView s, Rectangle area, FpSpread spread)
		{
			var pi = s.PrintInfo ?? new PrintInfo();
			float zoom = pi.ZoomFactor > 0 ? pi.ZoomFactor : 1;
			int r0, r1, c0, c1;
			Block(s, pi, out r0, out r1, out c0, out c1);
			// Only PrintHeader.Show prints a header here, and every other value prints none. In
			// Spread, UseSpreadSetting instead follows whether the sheet shows that header on
			// screen.
			bool rh = pi.ShowRowHeader == PrintHeader.Show, ch = pi.ShowColumnHeader == PrintHeader.Show;
			float width = area.Width / zoom - (rh ? FpSpread.HeaderWidth(s) : 0), height = area.Height / zoom - (ch ? FpSpread.HeaderHeight(s) : 0);
			var rowPages = Split(s, true, r0, r1, height);
			var colPages = Split(s, false, c0, c1, width);
			var pages = new List<Tuple<int, int, int, int>>();
			foreach (var cp in colPages)
				foreach (var rp in rowPages) pages.Add(Tuple.Create(rp.Item1, cp.Item1, rp.Item2, cp.Item2));
			return pages;
		}

		static void Block(SheetView s, PrintInfo pi, out int r0, out int r1, out int c0, out int c1)
		{
			bool range = pi.PrintType == PrintType.CellRange || pi.RowEnd > 0 || pi.ColEnd > 0;
			r0 = range ? Math.Max(0, pi.RowStart) : 0;
			c0 = range ? Math.Max(0, pi.ColStart) : 0;
			r1 = range && pi.RowEnd >= r0 ? Math.Min(pi.RowEnd, s.RowCount - 1) : Math.Max(s.GetLastNonEmptyRow(NonEmptyItemFlag.Style), 0);
			c1 = range && pi.ColEnd >= c0 ? Math.Min(pi.ColEnd, s.ColumnCount - 1) : Math.Max(s.GetLastNonEmptyColumn(NonEmptyItemFlag.Style), 0);
			r1 = Math.Min(r1, s.RowCount - 1); c1 = Math.Min(c1, s.ColumnCount - 1);
		}

		/// <summary>Splits rows (at page breaks and when full) or columns (when full) into pages.</summary>
		static List<Tuple<int, int>> Split(SheetView s, bool rows, int first, int last, float limit)
		{
			var list = new List<Tuple<int, int>>();
			int start = first;
			float used = 0;
			for (int i = first; i <= last; i++)
			{
				float size = s.Size(rows, i);
				if (i > start && (used + size > limit || rows && s.FindLine(true, i - 1)?.PageBreak == true))
				{
					list.Add(Tuple.Create(start, i - 1));
					start = i; used = 0;
				}
				used += size;
			}
			list.Add(Tuple.Create(start, Math.Max(start, last)));
			return list;
		}

		internal static void DrawPage(Graphics g, SheetView s, FpSpread spread, Rectangle area, Tuple<int, int, int, int> page)
		{
			var pi = s.PrintInfo ?? new PrintInfo();
			float zoom = pi.ZoomFactor > 0 ? pi.ZoomFactor : 1;
			var state = g.Save();
			g.SetClip(area);
			g.TranslateTransform(area.X, area.Y);
			g.ScaleTransform(zoom, zoom);
			Draw(g, s, spread, Enumerable.Range(page.Item1, page.Item3 - page.Item1 + 1), Enumerable.Range(page.Item2, page.Item4 - page.Item2 + 1),
				area.Width / zoom, area.Height / zoom, pi.ShowRowHeader == PrintHeader.Show, pi.ShowColumnHeader == PrintHeader.Show, spread?.Font);
			g.Restore(state);
		}
		#endregion
	}
}
