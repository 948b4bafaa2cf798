// Stand-in for FarPoint Spread (the sheet: cells, headers, selection, custom names, printing
// settings), written from the project's callers. Only the members the project calls are here.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using FarPoint.CalcEngine;
using FarPoint.Win.Spread.Model;

namespace FarPoint.Win.Spread
{
	public enum OperationMode { Normal, RowMode, SingleSelect }
	public enum GridLineType { None, Flat }
	public enum ClipboardCopyOptions { None }
	public enum NonEmptyItemFlag { Data, Style }
	public enum FillDirection { Right }

	/// <summary>How the lines between cells are drawn.</summary>
	public class GridLine
	{
		internal GridLineType Type { get; }
		internal Color Color { get; } = Color.LightGray;
		public GridLine(GridLineType type) { Type = type; }
		public GridLine(GridLineType type, Color color) { Type = type; Color = color; }
	}

	/// <summary>One sheet of a spread: the data area with its headers.</summary>
	public class SheetView : SheetArea, ISupportInitialize
	{
		FpSpread owner;
		internal readonly Dictionary<string, Expression> CustomNames = new Dictionary<string, Expression>(StringComparer.OrdinalIgnoreCase);
		internal readonly List<CellRange> Selections = new List<CellRange>();
		int activeRow, activeColumn;

		public SheetView() { Reset(); }
		public SheetView(string name) : this() { SheetName = name; }

		internal override SheetView Sheet { get { return this; } }

		internal FpSpread Owner { get { return owner; } set { owner = value; } }
		public FpSpread FpSpread { get { return owner; } }

		/// <summary>Raised (to the owning control) whenever what is shown may have changed.</summary>
		internal void Changed() { CalcCache.Clear(); owner?.Invalidate(); }

		/// <summary>Formula results worked out since the sheet last changed.</summary>
		internal readonly Dictionary<long, object> CalcCache = new Dictionary<long, object>();

		NamedStyleCollection ownStyles;

		/// <summary>The named styles cells take by name: the sheet's own set if given one, else its spread's.</summary>
		public NamedStyleCollection NamedStyles
		{
			get { return ownStyles ?? owner?.NamedStyles ?? (ownStyles = new NamedStyleCollection()); }
			set { ownStyles = value; Changed(); }
		}

		/// <summary>A named style from the sheet's own set, else from its spread's.</summary>
		internal NamedStyle FindStyle(string name) { return ownStyles?.Find(name) ?? owner?.NamedStyles.Find(name); }
		public bool AllowNoteEdit { get; set; }
		public bool AllowGroup { get; set; }
		public object Tag { get; set; }

		public string SheetName { get; set; } = "Sheet1";
		public ColumnHeader ColumnHeader { get; private set; }
		public ColumnHeader ColumnFooter { get; private set; }
		public ColumnHeader FilterBar { get; private set; }
		public RowHeader RowHeader { get; private set; }
		public NamedStyle DefaultStyle { get { return defaultStyle; } set { defaultStyle = value ?? new NamedStyle(); Changed(); } }
		public NamedStyle SheetCornerStyle { get; private set; }
		public NamedStyle ColumnFooterSheetCornerStyle { get; private set; }
		public NamedStyle FilterBarHeaderStyle { get; private set; }
		public ReferenceStyle ReferenceStyle { get; set; }
		public GridLine HorizontalGridLine { get; set; }
		public GridLine VerticalGridLine { get; set; }
		public int FrozenRowCount { get; set; }
		public int FrozenColumnCount { get; set; }
		public bool Protect { get; set; }
		public bool AutoCalculation { get; set; } = true;
		public OperationMode OperationMode { get; set; }
		public Color GrayAreaBackColor { get; set; } = SystemColors.ControlDark;
		public PrintInfo PrintInfo { get; set; } = new PrintInfo();
		SheetSkin skin;

		/// <summary>A skin gives the sheet its header and data-area styles, grid lines and row header.</summary>
		public SheetSkin ActiveSkin
		{
			get { return skin; }
			set
			{
				skin = value;
				if (value == null || value.ColumnHeaderStyle == null) return;
				ColumnHeader.DefaultStyle.Parent = value.ColumnHeaderStyle;
				RowHeader.DefaultStyle.Parent = value.RowHeaderStyle;
				DefaultStyle.Parent = value.DataAreaStyle;
				SheetCornerStyle.Parent = value.CornerStyle;
				RowHeader.Visible = value.ShowRowHeader;
				var lines = new GridLine(value.GridLines == GridLines.Both ? GridLineType.Flat : GridLineType.None, value.GridLineColor.IsEmpty ? Color.LightGray : value.GridLineColor);
				HorizontalGridLine = VerticalGridLine = lines;
			}
		}
		public VisualStyles VisualStyles { get; set; }
		public bool RowHeaderVisible { get { return RowHeader.Visible; } set { RowHeader.Visible = value; } }
		public bool ColumnHeaderVisible { get { return ColumnHeader.Visible; } set { ColumnHeader.Visible = value; } }

		public int ActiveRowIndex { get { return activeRow; } set { activeRow = value; Changed(); } }
		public int ActiveColumnIndex { get { return activeColumn; } set { activeColumn = value; Changed(); } }
		public Cell ActiveCell { get { return activeRow < 0 || activeColumn < 0 ? null : Cells[activeRow, activeColumn]; } }
		public Row ActiveRow { get { return activeRow < 0 ? null : Rows[activeRow]; } }

		/// <summary>Empties the sheet and puts every setting back to its start.</summary>
		public void Reset()
		{
			CellMap.Clear(); RowMap.Clear(); ColumnMap.Clear(); CustomNames.Clear(); Selections.Clear();
			rowCount = 500; columnCount = 26;
			ColumnHeader = new ColumnHeader(this, 1);
			ColumnFooter = new ColumnHeader(this, 0) { Visible = false };
			FilterBar = new ColumnHeader(this, 0) { Visible = false };
			RowHeader = new RowHeader(this);
			defaultStyle = new NamedStyle();
			SheetCornerStyle = new NamedStyle();
			ColumnFooterSheetCornerStyle = new NamedStyle();
			FilterBarHeaderStyle = new NamedStyle();
			HorizontalGridLine = VerticalGridLine = new GridLine(GridLineType.Flat);
			FrozenRowCount = FrozenColumnCount = 0;
			Protect = true;
			AutoCalculation = true;
			activeRow = activeColumn = 0;
			Changed();
		}

		public void BeginInit() { }
		public void EndInit() { Changed(); }

		public void SetActiveCell(int row, int column) { activeRow = row; activeColumn = column; Changed(); }
		public void SetActiveCell(int row, int column, bool clearSelection) { SetActiveCell(row, column); if (clearSelection) ClearSelection(); }

		public object GetValue(int row, int column) { return ValueAt(row, column); }
		public void SetValue(int row, int column, object value) { Put(row, column, value); Changed(); }

		public void AddRows(int row, int count) { AddRange(row, count, true); }
		public void RemoveRows(int row, int count) { RemoveRange(row, count, true); }
		public void SetRowVisible(int row, bool visible) { Rows[row].Visible = visible; }
		public void SetRowHeight(int row, float height) { Rows[row].Height = height; }
		public void SetColumnWidth(int column, float width) { Columns[column].Width = width; }
		public void SetRowPageBreak(int row, bool pageBreak) { Rows[row].PageBreak = pageBreak; }
		/// <summary>
		/// Does nothing in this stub; in FarPoint it sets whether the user may resize the column by
		/// dragging its header edge.
		/// </summary>
		public void SetColumnSizeable(int column, bool sizeable) { }

		/// <summary>Unmerges every spanned block of the sheet.</summary>
		public void ClearSpanCells() { foreach (var d in CellMap.Values) d.ColumnSpan = d.RowSpan = 1; Changed(); }

		/// <summary>Clears the data (and, unless dataOnly, the formatting) of a block.</summary>
		public void ClearRange(int row, int column, int rowCount, int columnCount, bool dataOnly)
		{
			for (int r = row; r < row + rowCount; r++)
				for (int c = column; c < column + columnCount; c++)
				{
					var d = Find(r, c);
					if (d == null) continue;
					if (dataOnly) { d.Value = null; d.Formula = null; }
					else CellMap.Remove(((long)r << 32) | (uint)c);
				}
			Changed();
		}

		public void CopyRange(int fromRow, int fromColumn, int toRow, int toColumn, int rowCount, int columnCount, bool dataOnly)
		{
			var copies = new List<Tuple<int, int, CellData>>();
			for (int r = 0; r < rowCount; r++)
				for (int c = 0; c < columnCount; c++)
				{
					var d = Find(fromRow + r, fromColumn + c);
					copies.Add(Tuple.Create(toRow + r, toColumn + c, d?.Clone()));
				}
			foreach (var t in copies)
			{
				if (t.Item3 == null) { CellMap.Remove(((long)t.Item1 << 32) | (uint)t.Item2); continue; }
				if (dataOnly) { var d = Get(t.Item1, t.Item2); d.Value = t.Item3.Value; d.Formula = t.Item3.Formula; }
				else CellMap[((long)t.Item1 << 32) | (uint)t.Item2] = t.Item3;
			}
			Changed();
		}

		/// <summary>Index of the last row (or column) holding a value, -1 when none.</summary>
		public int GetLastNonEmptyRow(NonEmptyItemFlag flag) { return LastNonEmpty(flag, true); }
		public int GetLastNonEmptyColumn(NonEmptyItemFlag flag) { return LastNonEmpty(flag, false); }

		int LastNonEmpty(NonEmptyItemFlag flag, bool rows)
		{
			int last = -1;
			foreach (var kv in CellMap)
			{
				var d = kv.Value;
				bool has = flag == NonEmptyItemFlag.Style || d.Value != null || d.Formula != null;
				if (has) last = Math.Max(last, rows ? (int)(kv.Key >> 32) : (int)(uint)kv.Key);
			}
			return last;
		}

		/// <summary>Puts tab- and line-separated text into the block, from its top-left cell.</summary>
		public void SetClip(int row, int column, int rowCount, int columnCount, string value)
		{
			var lines = (value ?? "").Replace("\r\n", "\n").Split('\n');
			for (int i = 0; i < lines.Length && i < Math.Max(1, rowCount); i++)
			{
				var parts = lines[i].Split('\t');
				for (int j = 0; j < parts.Length && j < Math.Max(1, columnCount); j++) base.SetText(row + i, column + j, parts[j]);
			}
			Changed();
		}

		/// <summary>
		/// Repeats a block (its values, formulas with relative references moved along, and styles)
		/// count times to its right.
		/// </summary>
		public void FillRange(int row, int column, int rowCount, int columnCount, int count, FillDirection direction)
		{
			for (int k = 1; k <= count; k++)
				for (int r = row; r < row + rowCount; r++)
					for (int c = column; c < column + columnCount; c++)
					{
						var from = Find(r, c);
						if (from == null) continue;
						var to = from.Clone();
						to.ColumnSpan = to.RowSpan = 1;
						if (to.Formula != null) to.Formula = Evaluator.Move(to.Formula, 0, k * columnCount);
						CellMap[((long)r << 32) | (uint)(c + k * columnCount)] = to;
					}
			Changed();
		}

		#region Data binding
		System.Data.DataTable bound;

		/// <summary>Shows a data table: one row per table row, one column per table column, captions from the column names.</summary>
		internal void Bind(System.Data.DataTable table)
		{
			bound = null;
			CellMap.Clear();
			if (table == null) { Changed(); return; }
			RowCount = table.Rows.Count;
			ColumnCount = table.Columns.Count;
			for (int c = 0; c < table.Columns.Count; c++)
			{
				ColumnHeader.Columns[c].Label = table.Columns[c].Caption;
				for (int r = 0; r < table.Rows.Count; r++)
				{
					var v = table.Rows[r][c];
					Get(r, c).Value = v is DBNull ? null : v;
				}
			}
			bound = table;
			Changed();
		}

		/// <summary>A value put into a bound sheet goes to the table's row, in the column's type.</summary>
		internal override void Stored(int r, int c, object value)
		{
			if (bound == null || r >= bound.Rows.Count || c >= bound.Columns.Count) return;
			var type = bound.Columns[c].DataType;
			object v = value ?? DBNull.Value;
			if (value != null && !type.IsInstanceOfType(value))
			{
				try { v = Convert.ChangeType(value, type, System.Globalization.CultureInfo.CurrentCulture); }
				catch (FormatException) { return; }
				catch (InvalidCastException) { return; }
				catch (OverflowException) { return; }
			}
			bound.Rows[r][c] = v;
		}
		#endregion

		#region Selection
		public CellRange GetSelection(int index) { return index >= 0 && index < Selections.Count ? Selections[index] : null; }
		public CellRange[] GetSelections() { return Selections.ToArray(); }
		public void AddSelection(int row, int column, int rowCount, int columnCount) { Selections.Add(new CellRange(row, column, rowCount, columnCount)); Owner?.RaiseSelectionChanged(); Changed(); }
		public void ClearSelection() { Selections.Clear(); Changed(); }
		#endregion

		#region Clipboard
		/// <summary>Copies the selection (or the active cell) as tab-separated text.</summary>
		public void ClipboardCopy() { ClipboardCopy(ClipboardCopyOptions.None); }

		public void ClipboardCopy(ClipboardCopyOptions options)
		{
			var r = SelectionOrActive();
			if (r == null) return;
			var sb = new System.Text.StringBuilder();
			for (int i = 0; i < r.RowCount; i++)
			{
				for (int j = 0; j < r.ColumnCount; j++) { if (j > 0) sb.Append('\t'); sb.Append(TextAt(r.Row + i, r.Column + j)); }
				sb.Append("\r\n");
			}
			System.Windows.Forms.Clipboard.SetText(sb.ToString());
		}

		public void ClipboardCut()
		{
			var r = SelectionOrActive();
			if (r == null) return;
			ClipboardCopy();
			ClearRange(r.Row, r.Column, r.RowCount, r.ColumnCount, true);
		}

		/// <summary>Pastes tab-separated text from the active cell on, into unlocked cells.</summary>
		public void ClipboardPaste()
		{
			if (!System.Windows.Forms.Clipboard.ContainsText()) return;
			var lines = System.Windows.Forms.Clipboard.GetText().Replace("\r\n", "\n").TrimEnd('\n').Split('\n');
			for (int i = 0; i < lines.Length; i++)
			{
				var parts = lines[i].Split('\t');
				for (int j = 0; j < parts.Length; j++)
				{
					int r = activeRow + i, c = activeColumn + j;
					if (r < RowCount && c < ColumnCount && !(Protect && LockedAt(r, c))) base.SetText(r, c, parts[j]);
				}
			}
			Changed();
		}

		CellRange SelectionOrActive()
		{
			if (Selections.Count > 0) return Selections[Selections.Count - 1];
			return activeRow >= 0 && activeColumn >= 0 ? new CellRange(activeRow, activeColumn, 1, 1) : null;
		}
		#endregion

		#region Sorting
		/// <summary>Sorts the rows by the values of one column.</summary>
		public void SortRows(int column, bool ascending, bool showIndicator)
		{
			// The showIndicator argument is ignored here; FarPoint draws a sort indicator in the
			// sorted column's header when it is true.
			var order = Enumerable.Range(0, RowCount).OrderBy(r => ValueAt(r, column), ValueComparer.Instance).ToList();
			if (!ascending) order.Reverse();
			Reorder(order, true);
		}

		/// <summary>Sorts columns [column, column+count) by the keys the SortInfo list names (rows).</summary>
		public void SortColumns(int column, int count, SortInfo[] sortInfo)
		{
			var cols = Enumerable.Range(column, count).ToList();
			IOrderedEnumerable<int> sorted = null;
			foreach (var si in sortInfo)
			{
				Func<int, object> key = c => ValueAt(si.Index, c);
				IComparer<object> cmp = si.Comparer == null ? (IComparer<object>)ValueComparer.Instance : Comparer<object>.Create(si.Comparer.Compare);
				sorted = sorted == null ? (si.Ascending ? cols.OrderBy(key, cmp) : cols.OrderByDescending(key, cmp))
					: (si.Ascending ? sorted.ThenBy(key, cmp) : sorted.ThenByDescending(key, cmp));
			}
			if (sorted == null) return;
			var order = Enumerable.Range(0, column).Concat(sorted).Concat(Enumerable.Range(column + count, Math.Max(0, ColumnCount - column - count))).ToList();
			Reorder(order, false);
		}

		void Reorder(List<int> order, bool rows)
		{
			var cells = CellMap.ToList();
			CellMap.Clear();
			var newIndex = new Dictionary<int, int>();
			for (int i = 0; i < order.Count; i++) newIndex[order[i]] = i;
			foreach (var kv in cells)
			{
				int r = (int)(kv.Key >> 32), c = (int)(uint)kv.Key;
				if (rows && newIndex.ContainsKey(r)) r = newIndex[r];
				if (!rows && newIndex.ContainsKey(c)) c = newIndex[c];
				CellMap[((long)r << 32) | (uint)c] = kv.Value;
			}
			Changed();
		}

		sealed class ValueComparer : IComparer<object>
		{
			internal static readonly ValueComparer Instance = new ValueComparer();
			public int Compare(object x, object y)
			{
				if (x == null || y == null) return x == null ? (y == null ? 0 : 1) : -1;
				if (Evaluator.IsNumber(x) && Evaluator.IsNumber(y)) return Convert.ToDouble(x).CompareTo(Convert.ToDouble(y));
				return string.Compare(x.ToString(), y.ToString(), StringComparison.CurrentCultureIgnoreCase);
			}
		}
		#endregion

		#region Custom names and formulas
		/// <summary>Names a cell, a block or a constant, so that formulas and callers can use it.</summary>
		public void AddCustomName(string name, string value, int baseRow, int baseColumn)
		{
			CustomNames[name] = Evaluator.ParseName(this, value, baseRow, baseColumn);
		}

		/// <summary>As the four-argument form; the flag and the comment are not kept.</summary>
		public void AddCustomName(string name, string value, int baseRow, int baseColumn, bool flag, string comment)
		{
			AddCustomName(name, value, baseRow, baseColumn);
		}

		public Expression GetCustomName(string name) { CustomNames.TryGetValue(name, out var e); return e; }
		public void ClearCustomNames() { CustomNames.Clear(); }

		internal override object ValueAt(int r, int c)
		{
			var d = Find(r, c);
			if (d?.Formula == null) return d?.Value;
			return new Evaluator(this).Cell(r, c);
		}
		#endregion

		#region Sizes
		public float GetPreferredRowHeight(int row) { return Rows[row].GetPreferredHeight(); }
		public float GetPreferredColumnWidth(int column) { return Columns[column].GetPreferredWidth(); }
		public float GetPreferredColumnWidth(int column, bool ignoreHeaders) { return GetPreferredColumnWidth(column, ignoreHeaders, false, false); }

		/// <summary>
		/// The ignoreSpans and ignoreFooters arguments are ignored in this stub, while FarPoint
		/// takes spanned cells and footer rows into account or leaves them out as asked.
		/// </summary>
		public float GetPreferredColumnWidth(int column, bool ignoreHeaders, bool ignoreSpans, bool ignoreFooters)
		{
			float w = Columns[column].GetPreferredWidth();
			if (!ignoreHeaders)
				for (int r = 0; r < ColumnHeader.RowCount; r++) w = Math.Max(w, PreferredCellSize(ColumnHeader, r, column).Width);
			return w;
		}

		public Size GetPreferredCellSize(int row, int column) { var s = PreferredCellSize(this, row, column); return new Size((int)Math.Ceiling(s.Width), (int)Math.Ceiling(s.Height)); }

		/// <summary>The size a cell's text takes in its font, with a small margin.</summary>
		internal SizeF PreferredCellSize(SheetArea area, int r, int c)
		{
			var text = area.TextAt(r, c);
			if (string.IsNullOrEmpty(text)) return SizeF.Empty;
			var font = area.ResolveRef(r, c, d => d.Font) ?? owner?.Font ?? System.Windows.Forms.Control.DefaultFont;
			var s = System.Windows.Forms.TextRenderer.MeasureText(text, font);
			return new SizeF(s.Width + 4, s.Height + 4);
		}
		#endregion

		#region Range groups
		/// <summary>
		/// Both range-group methods do nothing here; FarPoint adds or clears outline groups of rows
		/// or columns that the user can collapse and expand.
		/// </summary>
		public void AddRangeGroup(int index, int count, bool isRowGroup) { }
		public void ClearRangeGroup(bool isRowGroup) { }
		#endregion

		/// <summary>The sheet's models; only the style model is called.</summary>
		public SheetModels Models { get { return new SheetModels(this); } }
	}

	public class SheetModels
	{
		readonly SheetView sheet;
		internal SheetModels(SheetView sheet) { this.sheet = sheet; }
		public StyleModel Style { get { return new StyleModel(sheet); } }
	}

	/// <summary>Gives the settings a cell draws with, after inheritance.</summary>
	public class StyleModel
	{
		readonly SheetView sheet;
		internal StyleModel(SheetView sheet) { this.sheet = sheet; }
		/// <summary>
		/// Only the border is resolved in this stub; zIndex and the passed-in info are ignored,
		/// whereas FarPoint fills the composite with every style setting of the cell.
		/// </summary>
		public StyleInfo GetCompositeInfo(int row, int column, int zIndex, StyleInfo info)
		{
			return new StyleInfo { Border = sheet.ResolveRef(row, column, d => d.Border) };
		}
	}

	public class StyleInfo
	{
		internal StyleInfo() { }
		public Border Border { get; set; }
	}

	/// <summary>A sort key for <see cref="SheetView.SortColumns"/>: a row index and direction.</summary>
	public class SortInfo
	{
		internal int Index { get; }
		internal bool Ascending { get; }
		internal System.Collections.IComparer Comparer { get; }
		public SortInfo(int index, bool ascending) { Index = index; Ascending = ascending; }
		public SortInfo(int index, bool ascending, System.Collections.IComparer comparer) : this(index, ascending) { Comparer = comparer; }
	}

	public enum GridLines { None, Both }

	/// <summary>
	/// A sheet's look: grid lines, whether the row header shows, and the named styles of its
	/// headers, data area and corner. The colours and flags the callers pass are kept as given.
	/// </summary>
	public sealed class SheetSkin
	{
		internal SheetSkin() { }

		public SheetSkin(string name, Color backColor, Color color2, Color color3, Color gridLineColor, GridLines gridLines,
			Color color6, Color color7, Color color8, Color color9, Color color10, Color color11,
			bool flag1, bool flag2, bool flag3, bool appendColorNameToStyleName, bool showRowHeader,
			string columnHeaderStyle, string rowHeaderStyle, string dataAreaStyle, string cornerStyle)
		{
			GridLineColor = gridLineColor; GridLines = gridLines; ShowRowHeader = showRowHeader;
			ColumnHeaderStyle = columnHeaderStyle; RowHeaderStyle = rowHeaderStyle; DataAreaStyle = dataAreaStyle; CornerStyle = cornerStyle;
		}

		internal Color GridLineColor;
		internal GridLines GridLines;
		internal bool ShowRowHeader;
		internal string ColumnHeaderStyle, RowHeaderStyle, DataAreaStyle, CornerStyle;
	}
	/// <summary>
	/// Classic is an empty skin here, so assigning it to ActiveSkin changes no style, unlike
	/// FarPoint's Classic skin, which carries its own header and data-area styles.
	/// </summary>
	public static class DefaultSkins { public static readonly SheetSkin Classic = new SheetSkin(); }

	/// <summary>The sheets of a spread.</summary>
	public class SheetViewCollection : IEnumerable<SheetView>
	{
		readonly FpSpread owner;
		readonly List<SheetView> list = new List<SheetView>();
		internal SheetViewCollection(FpSpread owner) { this.owner = owner; }

		public int Count { get { return list.Count; } }
		public SheetView this[int index] { get { return list[index]; } }

		public int Add(SheetView sheet) { sheet.Owner = owner; list.Add(sheet); owner.SheetsChanged(); return list.Count - 1; }
		public void AddRange(SheetView[] sheets) { foreach (var s in sheets) Add(s); }
		public void Remove(SheetView sheet) { list.Remove(sheet); sheet.Owner = null; owner.SheetsChanged(); }
		public void Clear() { foreach (var s in list) s.Owner = null; list.Clear(); owner.SheetsChanged(); }
		public int IndexOf(SheetView sheet) { return list.IndexOf(sheet); }
		public IEnumerator<SheetView> GetEnumerator() { return list.GetEnumerator(); }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
	}
}
