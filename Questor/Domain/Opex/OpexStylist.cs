using System.Drawing;
using FarPoint.Win.Spread;

namespace RalnoTo.Questor.Domain.Opex
{
	/// <summary>
	/// The look of the OPEX sheets: the named styles of their cells (editable values, locked and
	/// commented overrides, calculated totals), the rows shown and the column widths.
	/// </summary>
	public static class OpexStylist
	{
		public enum ColumnWidthMode
		{
			Default,
			Fixed,
			Relaxed
		}

		private static readonly string[] _StyleNames = { "EdValue", "Value", "Total" };

		/// <summary>
		/// Colour styles for the screen; black and white ones for printing.
		/// </summary>
		public static void SetSheetViewStyles(bool blackAndWhite, SheetView sheet)
		{
			var label = new NamedStyle("Label");
			label.BackColor = Color.White;
			label.ForeColor = Color.Black;
			label.Locked = true;
			sheet.NamedStyles.Add(label);
			foreach (string name in _StyleNames)
			{
				bool editable = name.StartsWith("E");
				sheet.NamedStyles.Add(Style(name, blackAndWhite || !editable ? Color.White : Color.LightYellow, name == "Total"));
				sheet.NamedStyles.Add(Style(name + "_Locked", blackAndWhite ? Color.White : Color.LightSalmon, false));
				sheet.NamedStyles.Add(Style(name + "_CLocked", blackAndWhite ? Color.White : Color.Salmon, false));
			}
		}

		private static NamedStyle Style(string name, Color backColor, bool bold)
		{
			var style = new NamedStyle(name);
			style.BackColor = backColor;
			style.ForeColor = Color.Black;
			style.HorizontalAlignment = CellHorizontalAlignment.Right;
			style.Locked = !name.StartsWith("E");
			if (bold)
			{
				style.Font = new Font(FontFamily.GenericSansSerif, 8.25f, FontStyle.Bold);
			}
			return style;
		}

		/// <summary>
		/// Shows the heading rows and the rows from topRow to btmRow, and hides the other item
		/// rows; the shown section's top row goes into Cells[0, 0].Tag.
		/// </summary>
		public static void DisplayRows(SheetView sheet, int topRow, int btmRow)
		{
			for (int row = OpexBase.FirstItemRow; row < sheet.RowCount; row++)
			{
				sheet.Rows[row].Visible = row >= topRow && row <= btmRow;
			}
			sheet.Cells[0, 0].Tag = topRow;
		}

		/// <summary>
		/// Name column as wide as its text in the relaxed mode; value columns as the mode sets them.
		/// </summary>
		public static void SetColumnWidths(SheetView sheet, ColumnWidthMode mode)
		{
			float valueWidth = mode == ColumnWidthMode.Fixed ? 60 : mode == ColumnWidthMode.Relaxed ? 90 : 75;
			sheet.Columns[0].Width = 0;
			sheet.Columns[OpexBase.ColName].Width = mode == ColumnWidthMode.Relaxed
				? sheet.GetPreferredColumnWidth(OpexBase.ColName) : 220;
			for (int column = OpexBase.ColUnits; column < sheet.ColumnCount; column++)
			{
				sheet.Columns[column].Width = valueWidth;
			}
			// The spacer columns before the units and before year 1.
			sheet.Columns[OpexBase.ColUnits - 1].Width = 10;
			sheet.Columns[OpexBase.FirstYearColumn - 1].Width = 10;
		}

		/// <summary>
		/// A new workbook with copies of the sheets from sheetStart to sheetEnd of the spread,
		/// their values without formulas, styled as printed with all rows shown.
		/// </summary>
		public static FpSpread ExportToExcelWorkbook(FpSpread spread, int sheetStart, int sheetEnd, ColumnWidthMode mode)
		{
			var book = new FpSpread();
			for (int i = sheetStart; i <= sheetEnd && i < spread.Sheets.Count; i++)
			{
				SheetView sheet = spread.Sheets[i];
				var copy = new SheetView(sheet.SheetName);
				book.Sheets.Add(copy);
				copy.RowCount = sheet.RowCount;
				copy.ColumnCount = sheet.ColumnCount;
				for (int row = 0; row < sheet.RowCount; row++)
				{
					for (int column = 0; column < sheet.ColumnCount; column++)
					{
						copy.SetValue(row, column, sheet.GetValue(row, column));
						copy.Cells[row, column].StyleName = sheet.Cells[row, column].StyleName;
					}
				}
				SetSheetViewStyles(true, copy);
				DisplayRows(copy, OpexBase.FirstItemRow, copy.RowCount - 1);
				SetColumnWidths(copy, mode);
			}
			return book;
		}
	}
}
