// Stand-in for FarPoint Spread (namespace FarPoint.Excel, and the writer behind FpSpread.SaveExcel,
// which hands the writing of a real .xlsx workbook on to ClosedXML), written from the project's
// callers. Only the members the project calls are here.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using ClosedXML.Excel;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace FarPoint.Excel
{
	/// <summary>Why a save to Excel failed. The callers treat all three names as "the file is open elsewhere".</summary>
	public enum ExcelExceptionCode
	{
		FileInUse = 1,
		FileAlreadyOpenException = FileInUse,
		ResourceBusy = FileInUse,
		Unknown = 0
	}

	public class ExcelException : Exception
	{
		internal ExcelException(string message, ExcelExceptionCode code, Exception inner) : base(message, inner) { Code = code; }
		public ExcelExceptionCode Code { get; }
	}
}

namespace FarPoint.Win.Spread
{
	/// <summary>Writes a spread's sheets (values, formulas, spans, fonts, colours, widths) as .xlsx, also
	/// under the .xls names the program's save dialogs give.</summary>
	internal static class ExcelWriter
	{
		internal static void Save(FpSpread spread, string fileName)
		{
			using (var book = new XLWorkbook())
			{
				var styles = new Dictionary<object, IXLStyle>();
				foreach (var sheet in spread.Sheets) WriteSheet(book, sheet, styles);
				if (book.Worksheets.Count == 0) book.AddWorksheet("Sheet1");
				try { using (var file = File.Create(fileName)) using (var memory = new MemoryStream()) { book.SaveAs(memory); memory.WriteTo(file); } }
				catch (IOException ex) { throw new FarPoint.Excel.ExcelException(ex.Message, FarPoint.Excel.ExcelExceptionCode.FileInUse, ex); }
				catch (UnauthorizedAccessException ex) { throw new FarPoint.Excel.ExcelException(ex.Message, FarPoint.Excel.ExcelExceptionCode.Unknown, ex); }
			}
		}

		static void WriteSheet(XLWorkbook book, SheetView s, Dictionary<object, IXLStyle> styles)
		{
			var name = string.IsNullOrEmpty(s.SheetName) ? "Sheet" + (book.Worksheets.Count + 1) : s.SheetName;
			foreach (var bad in new[] { ':', '\\', '/', '?', '*', '[', ']' }) name = name.Replace(bad, '_');
			if (name.Length > 31) name = name.Substring(0, 31);
			while (book.Worksheets.Contains(name)) name = name.Substring(0, Math.Min(name.Length, 29)) + "_" + book.Worksheets.Count;
			var ws = book.AddWorksheet(name);
			int rows = Math.Min(s.RowCount, s.GetLastNonEmptyRow(NonEmptyItemFlag.Style) + 1);
			int cols = Math.Min(s.ColumnCount, s.GetLastNonEmptyColumn(NonEmptyItemFlag.Style) + 1);
			for (int c = 0; c < cols; c++)
			{
				var line = s.FindLine(false, c);
				ws.Column(c + 1).Width = s.Size(false, c) / 7.0;
				if (line != null && !line.Visible) ws.Column(c + 1).Hide();
			}
			for (int r = 0; r < rows; r++)
			{
				var line = s.FindLine(true, r);
				ws.Row(r + 1).Height = s.Size(true, r) * 0.75;
				if (line != null && !line.Visible) ws.Row(r + 1).Hide();
				for (int c = 0; c < cols; c++) WriteCell(ws.Cell(r + 1, c + 1), s, r, c, styles);
			}
			foreach (var custom in s.CustomNames)
				if (custom.Value is FarPoint.CalcEngine.ReferenceExpression re && IsExcelName(custom.Key))
					ws.NamedRanges.Add(custom.Key, ws.Range(re.Row + 1, re.Column + 1, re.Row + re.RowCount, re.Column + re.ColumnCount));
			foreach (var kv in s.CellMap)
			{
				var d = kv.Value;
				if (d.RowSpan <= 1 && d.ColumnSpan <= 1) continue;
				int r0 = (int)(kv.Key >> 32), c0 = (int)(uint)kv.Key;
				ws.Range(r0 + 1, c0 + 1, r0 + d.RowSpan, c0 + d.ColumnSpan).Merge();
			}
		}

		static void WriteCell(IXLCell cell, SheetView s, int r, int c, Dictionary<object, IXLStyle> styles)
		{
			var d = s.Find(r, c);
			var value = s.ValueAt(r, c);
			// A formula that uses a name standing for a formula (not a cell block) goes out as its value.
			if (d?.Formula != null && !UsesFormulaName(s, d.Formula))
			{
				if (s.ReferenceStyle == Model.ReferenceStyle.A1) cell.FormulaA1 = d.Formula;
				else cell.FormulaR1C1 = d.Formula;
			}
			else if (value is Evaluator.Error) cell.Value = value.ToString();
			else if (value is bool b) cell.Value = b;
			else if (Evaluator.IsNumber(value)) cell.Value = Convert.ToDouble(value);
			else if (value is DateTime dt) cell.Value = dt;
			else if (value != null) cell.Value = s.TextAt(r, c);
			if (!string.IsNullOrEmpty(d?.Note)) cell.Comment.AddText(d.Note);
			// Cells of one look share one style: it is built once, on the first such cell, and
			// given whole to the others (setting each part on every cell is slow under Mono).
			var back = s.Resolve(r, c, x => x.BackColor);
			var fore = s.Resolve(r, c, x => x.ForeColor);
			var font = s.ResolveRef(r, c, x => x.Font);
			var align = s.Resolve(r, c, x => x.HAlign);
			var ct = s.CellTypeAt(r, c);
			var border = s.ResolveRef(r, c, x => x.Border);
			string format = null;
			if (ct is PercentCellType p) format = "0." .PadRight(2 + Math.Max(0, p.DecimalPlaces), '0').TrimEnd('.') + "%";
			else if (ct is NumberCellType n) format = (n.ShowSeparator ? "#,##0" : "0") + (n.DecimalPlaces > 0 ? "." + new string('0', n.DecimalPlaces) : "");
			bool wrap = ct is TextCellType t && (t.WordWrap || t.Multiline);
			var key = Tuple.Create(back, fore, font, align, format, wrap, border);
			if (styles.TryGetValue(key, out var shared)) { cell.Style = shared; return; }
			var style = cell.Style;
			if (!back.IsEmpty && back != Color.White) style.Fill.BackgroundColor = XLColor.FromColor(back);
			if (!fore.IsEmpty) style.Font.FontColor = XLColor.FromColor(fore);
			if (font != null)
			{
				style.Font.FontName = font.Name; style.Font.FontSize = font.SizeInPoints;
				style.Font.Bold = font.Bold; style.Font.Italic = font.Italic;
			}
			switch (align)
			{
				case CellHorizontalAlignment.Left: style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left; break;
				case CellHorizontalAlignment.Center: style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center; break;
				case CellHorizontalAlignment.Right: style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right; break;
			}
			if (format != null) style.NumberFormat.Format = format;
			if (wrap) style.Alignment.WrapText = true;
			if (border is LineBorder lb)
			{
				SetSide(lb.Left, lb.Color, x => style.Border.LeftBorder = x, x => style.Border.LeftBorderColor = x);
				SetSide(lb.Top, lb.Color, x => style.Border.TopBorder = x, x => style.Border.TopBorderColor = x);
				SetSide(lb.Right, lb.Color, x => style.Border.RightBorder = x, x => style.Border.RightBorderColor = x);
				SetSide(lb.Bottom, lb.Color, x => style.Border.BottomBorder = x, x => style.Border.BottomBorderColor = x);
			}
			else if (border is ComplexBorder cb)
			{
				SetSide(cb.Left != null, cb.Left?.Color ?? Color.Black, x => style.Border.LeftBorder = x, x => style.Border.LeftBorderColor = x);
				SetSide(cb.Top != null, cb.Top?.Color ?? Color.Black, x => style.Border.TopBorder = x, x => style.Border.TopBorderColor = x);
				SetSide(cb.Right != null, cb.Right?.Color ?? Color.Black, x => style.Border.RightBorder = x, x => style.Border.RightBorderColor = x);
				SetSide(cb.Bottom != null, cb.Bottom?.Color ?? Color.Black, x => style.Border.BottomBorder = x, x => style.Border.BottomBorderColor = x);
			}
			styles[key] = cell.Style;
		}

		static bool IsExcelName(string name)
		{
			return Regex.IsMatch(name, @"^[A-Za-z_\\][A-Za-z0-9_.]*$") && !Regex.IsMatch(name, @"^([A-Za-z]{1,3}\d+|[Rr]\d*[Cc]\d*)$");
		}

		static bool UsesFormulaName(SheetView s, string formula)
		{
			foreach (Match m in Regex.Matches(formula, @"[A-Za-z_][A-Za-z0-9_.]*"))
				if (s.CustomNames.TryGetValue(m.Value, out var e) && !(e is FarPoint.CalcEngine.ReferenceExpression)) return true;
			return false;
		}

		static void SetSide(bool on, Color color, Action<XLBorderStyleValues> setStyle, Action<XLColor> setColor)
		{
			if (!on) return;
			setStyle(XLBorderStyleValues.Thin);
			setColor(XLColor.FromColor(color));
		}
	}
}
