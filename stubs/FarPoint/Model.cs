// Stand-in for FarPoint Spread (the sheet's data and style model: cells, rows, columns, headers,
// named styles), written from the project's callers. Only the members the project calls are here.
using System;
using System.Collections.Generic;
using System.Drawing;
using FarPoint.Win.Spread.CellType;

namespace FarPoint.Win.Spread
{
	public enum CellHorizontalAlignment { General, Left, Center, Right }
	public enum CellVerticalAlignment { General, Center, Bottom }
	public enum HeaderAutoText { Blank, Numbers, Letters }
	public enum NoteStyle { Hidden, Floating }

	/// <summary>What one cell, row, column or named style holds; null fields inherit.</summary>
	internal sealed class CellData
	{
		internal object Value, Tag;
		internal string Formula, Note, StyleName, ParentStyleName, Label, ParseFormat;
		internal Color? BackColor, ForeColor;
		internal Font Font;
		internal CellHorizontalAlignment? HAlign;
		internal CellVerticalAlignment? VAlign;
		internal bool? Locked;
		internal ICellType CellType;
		internal Border Border;
		internal int ColumnSpan = 1, RowSpan = 1;
		internal float? Size;
		internal bool Visible = true, PageBreak, Resizable = true;
		internal VisualStyles VisualStyles;
		internal bool? CanFocus, TabStop;
		internal NoteStyle? NoteStyle;
		internal int? TextIndent;
		internal object Renderer;

		internal CellData Clone() { return (CellData)MemberwiseClone(); }
	}

	/// <summary>
	/// A block of cells with its own rows and columns: the sheet's data area and its headers.
	/// </summary>
	public abstract class SheetArea
	{
		internal readonly Dictionary<long, CellData> CellMap = new Dictionary<long, CellData>();
		internal readonly Dictionary<int, CellData> RowMap = new Dictionary<int, CellData>();
		internal readonly Dictionary<int, CellData> ColumnMap = new Dictionary<int, CellData>();
		internal NamedStyle defaultStyle = new NamedStyle();
		internal CellData DefaultData { get { return defaultStyle.Data; } }
		internal int rowCount, columnCount;
		internal float defaultRowHeight = 20, defaultColumnWidth = 60;

		internal SheetArea() { }
		internal abstract SheetView Sheet { get; }

		public virtual int RowCount { get { return rowCount; } set { SetCount(ref rowCount, value, true); } }
		public virtual int ColumnCount { get { return columnCount; } set { SetCount(ref columnCount, value, false); } }

		/// <summary>A smaller count drops the cells past the new end.</summary>
		void SetCount(ref int count, int value, bool rows)
		{
			int old = count;
			count = Math.Max(0, value);
			if (count < old) RemoveRange(count, old - count, rows, false);
			Sheet?.Changed();
		}

		public Cells Cells { get { return new Cells(this); } }
		public Rows Rows { get { return new Rows(this); } }
		public Columns Columns { get { return new Columns(this); } }

		static long Key(int r, int c) { return ((long)r << 32) | (uint)c; }

		internal CellData Find(int r, int c) { CellMap.TryGetValue(Key(r, c), out var d); return d; }

		internal CellData Get(int r, int c)
		{
			var k = Key(r, c);
			if (!CellMap.TryGetValue(k, out var d)) CellMap[k] = d = new CellData();
			return d;
		}

		internal CellData Line(bool row, int i)
		{
			var map = row ? RowMap : ColumnMap;
			if (!map.TryGetValue(i, out var d)) map[i] = d = new CellData();
			return d;
		}

		internal CellData FindLine(bool row, int i) { (row ? RowMap : ColumnMap).TryGetValue(i, out var d); return d; }

		/// <summary>Inserts (count &gt; 0) or removes rows/columns at index, moving the later ones.</summary>
		internal void Shift(int index, int count, bool rows)
		{
			var cells = new Dictionary<long, CellData>();
			foreach (var kv in CellMap)
			{
				int r = (int)(kv.Key >> 32), c = (int)(uint)kv.Key;
				int i = rows ? r : c;
				if (count < 0 && i >= index && i < index - count) continue;
				if (i >= index) i += count;
				cells[rows ? Key(i, c) : Key(r, i)] = kv.Value;
			}
			CellMap.Clear();
			foreach (var kv in cells) CellMap[kv.Key] = kv.Value;
			var map = rows ? RowMap : ColumnMap;
			var lines = new Dictionary<int, CellData>();
			foreach (var kv in map)
			{
				if (count < 0 && kv.Key >= index && kv.Key < index - count) continue;
				lines[kv.Key >= index ? kv.Key + count : kv.Key] = kv.Value;
			}
			map.Clear();
			foreach (var kv in lines) map[kv.Key] = kv.Value;
		}

		internal void AddRange(int index, int count, bool rows)
		{
			Shift(index, count, rows);
			if (rows) rowCount += count; else columnCount += count;
			Sheet?.Changed();
		}

		internal void RemoveRange(int index, int count, bool rows, bool adjustCount = true)
		{
			Shift(index, -count, rows);
			if (adjustCount) { if (rows) rowCount -= count; else columnCount -= count; }
			Sheet?.Changed();
		}

		internal float Size(bool row, int i)
		{
			var d = FindLine(row, i);
			if (d != null && !d.Visible) return 0;
			return d?.Size ?? (row ? defaultRowHeight : defaultColumnWidth);
		}

		/// <summary>The named style a cell, row or column draws with, and what it inherits.</summary>
		internal IEnumerable<CellData> Chain(int r, int c)
		{
			var cell = Find(r, c);
			var row = FindLine(true, r);
			var col = FindLine(false, c);
			foreach (var d in new[] { cell, row, col })
			{
				if (d == null) continue;
				yield return d;
				foreach (var s in StyleChain(d.StyleName)) yield return s;
				foreach (var s in StyleChain(d.ParentStyleName)) yield return s;
			}
			yield return DefaultData;
			foreach (var s in StyleChain(defaultStyle.Parent)) yield return s;
		}

		IEnumerable<CellData> StyleChain(string name)
		{
			var sheet = Sheet;
			for (int depth = 0; name != null && sheet != null && depth < 10; depth++)
			{
				var s = sheet.FindStyle(name);
				if (s == null) yield break;
				yield return s.Data;
				name = s.Parent;
			}
		}

		internal T Resolve<T>(int r, int c, Func<CellData, T?> pick, T fallback = default(T)) where T : struct
		{
			foreach (var d in Chain(r, c)) { var v = pick(d); if (v.HasValue) return v.Value; }
			return fallback;
		}

		internal T ResolveRef<T>(int r, int c, Func<CellData, T> pick) where T : class
		{
			foreach (var d in Chain(r, c)) { var v = pick(d); if (v != null) return v; }
			return null;
		}

		internal ICellType CellTypeAt(int r, int c) { return ResolveRef(r, c, d => d.CellType); }
		internal bool LockedAt(int r, int c) { return Resolve(r, c, d => d.Locked); }

		/// <summary>The value shown in a cell: a formula's result, else the stored value.</summary>
		internal virtual object ValueAt(int r, int c) { return Find(r, c)?.Value; }

		internal string TextAt(int r, int c)
		{
			var v = ValueAt(r, c);
			var ct = CellTypeAt(r, c);
			return ct != null ? ct.Format(v) : CellType.GeneralCellType.FormatGeneral(v);
		}

		internal void SetText(int r, int c, string text)
		{
			var ct = CellTypeAt(r, c);
			Put(r, c, ct != null ? ct.Parse(text) : text);
		}

		/// <summary>Stores a value (dropping any formula) and hands it on to a bound data table.</summary>
		internal void Put(int r, int c, object value)
		{
			var d = Get(r, c);
			d.Value = value;
			d.Formula = null;
			Stored(r, c, value);
		}

		internal virtual void Stored(int r, int c, object value) { }
	}

	/// <summary>A cell or a block of cells (all setters apply to every cell of the block).</summary>
	public class Cell
	{
		readonly SheetArea area;
		readonly int row, col, row2, col2;

		internal Cell(SheetArea area, int row, int col, int row2, int col2)
		{
			this.area = area; this.row = row; this.col = col; this.row2 = row2; this.col2 = col2;
		}

		void Each(Action<CellData> set)
		{
			for (int r = row; r <= row2; r++)
				for (int c = col; c <= col2; c++) set(area.Get(r, c));
			area.Sheet?.Changed();
		}

		CellData Own { get { return area.Find(row, col) ?? new CellData(); } }

		/// <summary>The row and column the cell (the block's top-left cell) stands in.</summary>
		public Row Row { get { return new Row(area, row, row); } }
		public Column Column { get { return new Column(area, col, col); } }
		public Cells Parent { get { return new Cells(area); } }

		/// <summary>The open editor of this cell, null when the cell is not being edited.</summary>
		public ICellEditor Editor { get { return area.Sheet?.Owner?.EditorOf(area.Sheet, row, col); } }

		/// <summary>The cell's A1 reference, as formulas name it (e.g. "E2").</summary>
		public override string ToString() { return ToString(Model.ReferenceStyle.A1); }

		/// <summary>The cell's reference in A1 ("E2") or R1C1 ("R2C5") style.</summary>
		public string ToString(Model.ReferenceStyle style)
		{
			return style == Model.ReferenceStyle.R1C1 ? "R" + (row + 1) + "C" + (col + 1) : Model.CellRange.ColumnLetters(col) + (row + 1);
		}

		public object Value
		{
			get { return area.ValueAt(row, col); }
			set
			{
				for (int r = row; r <= row2; r++)
					for (int c = col; c <= col2; c++) area.Put(r, c, value);
				area.Sheet?.Changed();
			}
		}

		public string Text
		{
			get { return area.TextAt(row, col); }
			set
			{
				for (int r = row; r <= row2; r++)
					for (int c = col; c <= col2; c++) area.SetText(r, c, value);
				area.Sheet?.Changed();
			}
		}

		public string Formula
		{
			get { return Own.Formula ?? ""; }
			set { Each(d => d.Formula = string.IsNullOrEmpty(value) ? null : value); }
		}

		public object Tag { get { return Own.Tag; } set { Each(d => d.Tag = value); } }
		/// <summary>The format typed text is read with (kept; text is read in the current culture).</summary>
		public string ParseFormatString { get { return Own.ParseFormat; } set { Each(d => d.ParseFormat = value); } }
		public string Note { get { return Own.Note ?? ""; } set { Each(d => d.Note = value); } }
		public string StyleName { get { return Own.StyleName; } set { Each(d => d.StyleName = value); } }
		public string ParentStyleName { get { return Own.ParentStyleName; } set { Each(d => d.ParentStyleName = value); } }
		public Color BackColor { get { return area.Resolve(row, col, d => d.BackColor); } set { Each(d => d.BackColor = value); } }
		public Color ForeColor { get { return area.Resolve(row, col, d => d.ForeColor); } set { Each(d => d.ForeColor = value); } }
		public Font Font { get { return area.ResolveRef(row, col, d => d.Font); } set { Each(d => d.Font = value); } }
		public CellHorizontalAlignment HorizontalAlignment { get { return area.Resolve(row, col, d => d.HAlign); } set { Each(d => d.HAlign = value); } }
		public CellVerticalAlignment VerticalAlignment { get { return area.Resolve(row, col, d => d.VAlign); } set { Each(d => d.VAlign = value); } }
		public bool Locked { get { return area.LockedAt(row, col); } set { Each(d => d.Locked = value); } }
		public ICellType CellType { get { return area.CellTypeAt(row, col); } set { Each(d => d.CellType = value); } }
		public IBorder Border { get { return area.ResolveRef(row, col, d => d.Border); } set { Each(d => d.Border = (Border)value); } }
		public NoteStyle NoteStyle { get { return area.Resolve(row, col, d => d.NoteStyle); } set { Each(d => d.NoteStyle = value); } }
		public bool CanFocus { get { return area.Resolve(row, col, d => d.CanFocus, true); } set { Each(d => d.CanFocus = value); } }
		public bool TabStop { get { return area.Resolve(row, col, d => d.TabStop, true); } set { Each(d => d.TabStop = value); } }

		/// <summary>A span is kept on the block's top-left cell.</summary>
		public int ColumnSpan { get { return Own.ColumnSpan; } set { area.Get(row, col).ColumnSpan = Math.Max(1, value); area.Sheet?.Changed(); } }
		public int RowSpan { get { return Own.RowSpan; } set { area.Get(row, col).RowSpan = Math.Max(1, value); area.Sheet?.Changed(); } }
	}

	/// <summary>Indexes a sheet area's cells: [row, column] or a block [row, column, row2, column2].</summary>
	public class Cells
	{
		readonly SheetArea area;
		internal Cells(SheetArea area) { this.area = area; }

		public Cell this[int row, int column] { get { return new Cell(area, row, column, row, column); } }
		public Cell this[int row, int column, int row2, int column2] { get { return new Cell(area, row, column, row2, column2); } }
		public Cell Get(int row, int column) { return this[row, column]; }
		/// <summary>The sheet (or header) the cells belong to.</summary>
		public SheetArea Parent { get { return area; } }
	}

	/// <summary>A row or column (or a run of them); setters apply to the whole run.</summary>
	public abstract class RowOrColumn
	{
		internal readonly SheetArea area;
		internal readonly int index, index2;
		readonly bool isRow;

		internal RowOrColumn(SheetArea area, int index, int index2, bool isRow) { this.area = area; this.index = index; this.index2 = index2; this.isRow = isRow; }

		internal void Each(Action<CellData> set)
		{
			for (int i = index; i <= index2; i++) set(area.Line(isRow, i));
			area.Sheet?.Changed();
		}

		internal CellData Own { get { return area.FindLine(isRow, index) ?? new CellData(); } }

		public int Index { get { return index; } }
		public object Tag { get { return Own.Tag; } set { Each(d => d.Tag = value); } }
		/// <summary>A column header's columns are the sheet's columns: hiding one hides the column.</summary>
		public bool Visible { get { return Shared.Own.Visible; } set { Shared.Each(d => d.Visible = value); } }
		RowOrColumn Shared { get { return !isRow && area is ColumnHeader && area.Sheet != null ? new Column(area.Sheet, index, index2) : this; } }
		public bool Locked { get { return Own.Locked ?? area.DefaultData.Locked ?? false; } set { Each(d => d.Locked = value); } }
		public Color BackColor { get { return Own.BackColor ?? Color.Empty; } set { Each(d => d.BackColor = value); } }
		public Color ForeColor { get { return Own.ForeColor ?? Color.Empty; } set { Each(d => d.ForeColor = value); } }
		public Font Font { get { return Own.Font; } set { Each(d => d.Font = value); } }
		public CellHorizontalAlignment HorizontalAlignment { get { return Own.HAlign ?? CellHorizontalAlignment.General; } set { Each(d => d.HAlign = value); } }
		public CellVerticalAlignment VerticalAlignment { get { return Own.VAlign ?? CellVerticalAlignment.General; } set { Each(d => d.VAlign = value); } }
		public ICellType CellType { get { return Own.CellType; } set { Each(d => d.CellType = value); } }
		public Border Border { get { return Own.Border; } set { Each(d => d.Border = value); } }
		public string StyleName { get { return Own.StyleName; } set { Each(d => d.StyleName = value); } }
		public string ParentStyleName { get { return Own.ParentStyleName; } set { Each(d => d.ParentStyleName = value); } }
		public bool PageBreak { get { return Own.PageBreak; } set { Each(d => d.PageBreak = value); } }
		public VisualStyles VisualStyles { get { return Own.VisualStyles; } set { Each(d => d.VisualStyles = value); } }

		/// <summary>The widest (row) or tallest (column) text of the line, in pixels.</summary>
		internal float Preferred()
		{
			float best = 0;
			int n = isRow ? area.ColumnCount : area.RowCount;
			for (int i = 0; i < n; i++)
			{
				var s = area.Sheet.PreferredCellSize(area, isRow ? index : i, isRow ? i : index);
				best = Math.Max(best, isRow ? s.Height : s.Width);
			}
			return best;
		}
	}

	public class Row : RowOrColumn
	{
		internal Row(SheetArea area, int index, int index2) : base(area, index, index2, true) { }
		public float Height { get { return area.Size(true, index); } set { Each(d => d.Size = value); } }
		public float GetPreferredHeight() { return Preferred(); }
		public void Remove() { area.RemoveRange(index, index2 - index + 1, true); }
	}

	public class Column : RowOrColumn
	{
		internal Column(SheetArea area, int index, int index2) : base(area, index, index2, false) { }
		public float Width { get { return area.Size(false, index); } set { Each(d => d.Size = value); } }
		/// <summary>Unset, the label is what the column header shows for the column (its letter or number, or blank).</summary>
		public string Label { get { return Own.Label ?? area.Sheet?.ColumnHeader.ValueAt(area.Sheet.ColumnHeader.RowCount - 1, index)?.ToString() ?? ""; } set { Each(d => d.Label = value); } }
		public float GetPreferredWidth() { return Preferred(); }
		public bool Resizable { get { return Own.Resizable; } set { Each(d => d.Resizable = value); } }
	}

	public class Rows : IEnumerable<Row>
	{
		readonly SheetArea area;
		internal Rows(SheetArea area) { this.area = area; }
		public Row this[int index] { get { return new Row(area, index, index); } }
		public Row this[int index, int index2] { get { return new Row(area, index, index2); } }
		public Row Get(int index) { return this[index]; }
		public IEnumerator<Row> GetEnumerator() { for (int i = 0; i < area.RowCount; i++) yield return this[i]; }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
		public int Count { get { return area.RowCount; } set { area.RowCount = value; } }
		/// <summary>The settings every row starts from.</summary>
		public Row Default { get { return new Row(area, -1, -1); } }
		public void Add(int index, int count) { area.AddRange(index, count, true); }
		public void Remove(int index, int count) { area.RemoveRange(index, count, true); }
	}

	public class Columns : IEnumerable<Column>
	{
		readonly SheetArea area;
		internal Columns(SheetArea area) { this.area = area; }
		public Column this[int index] { get { return new Column(area, index, index); } }
		public Column this[int index, int index2] { get { return new Column(area, index, index2); } }
		public Column Get(int index) { return this[index]; }
		public IEnumerator<Column> GetEnumerator() { for (int i = 0; i < area.ColumnCount; i++) yield return this[i]; }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
		public int Count { get { return area.ColumnCount; } set { area.ColumnCount = value; } }
		/// <summary>
		/// Settings given here go to column -1, which nothing reads when it resolves a cell's style
		/// or sizes a column. In Spread, Columns.Default sets what every column starts from, for
		/// example Columns.Default.Width sets the default column width. Here they change no other
		/// column. Rows.Default behaves the same way for rows.
		/// </summary>
		public Column Default { get { return new Column(area, -1, -1); } }
		public void Add(int index, int count) { area.AddRange(index, count, false); }
		public void Remove(int index, int count) { area.RemoveRange(index, count, false); }
	}

	/// <summary>The column header (rows of captions above the columns) or footer of a sheet.</summary>
	public class ColumnHeader : SheetArea
	{
		readonly SheetView sheet;
		internal ColumnHeader(SheetView sheet, int rows) { this.sheet = sheet; rowCount = rows; }
		internal override SheetView Sheet { get { return sheet; } }
		public override int ColumnCount { get { return sheet.ColumnCount; } set { sheet.ColumnCount = value; } }
		public bool Visible { get; set; } = true;
		public HeaderAutoText AutoText { get; set; } = HeaderAutoText.Letters;
		public NamedStyle DefaultStyle { get { return defaultStyle; } set { defaultStyle = value ?? new NamedStyle(); } }
		internal override object ValueAt(int r, int c)
		{
			var v = base.ValueAt(r, c);
			if (v != null || r != rowCount - 1) return v;
			var label = FindLine(false, c)?.Label ?? sheet.FindLine(false, c)?.Label;
			if (label != null) return label;
			return AutoText == HeaderAutoText.Numbers ? (object)(c + 1).ToString() : AutoText == HeaderAutoText.Letters ? Model.CellRange.ColumnLetters(c) : null;
		}
	}

	/// <summary>The row header (columns of captions left of the rows) of a sheet.</summary>
	public class RowHeader : SheetArea
	{
		readonly SheetView sheet;
		internal RowHeader(SheetView sheet) { this.sheet = sheet; columnCount = 1; defaultColumnWidth = 40; }
		internal override SheetView Sheet { get { return sheet; } }
		public override int RowCount { get { return sheet.RowCount; } set { sheet.RowCount = value; } }
		public bool Visible { get; set; } = true;
		public HeaderAutoText AutoText { get; set; } = HeaderAutoText.Numbers;
		public NamedStyle DefaultStyle { get { return defaultStyle; } set { defaultStyle = value ?? new NamedStyle(); } }
		internal override object ValueAt(int r, int c)
		{
			var v = base.ValueAt(r, c);
			if (v != null || c != columnCount - 1) return v;
			return AutoText == HeaderAutoText.Blank ? null : (object)(r + 1).ToString();
		}
	}

	/// <summary>A named set of style settings that cells, rows and columns take by name.</summary>
	public class NamedStyle
	{
		internal CellData Data = new CellData();

		public NamedStyle() { }
		public NamedStyle(string name) { Name = name; }
		public NamedStyle(string name, string parent) { Name = name; Parent = parent; }

		public string Name { get; set; }
		/// <summary>The name of the style this one inherits unset settings from.</summary>
		public string Parent { get; set; }
		/// <summary>An empty colour or a General alignment leaves the setting to the parent style.</summary>
		public Color BackColor { get { return Data.BackColor ?? Color.Empty; } set { Data.BackColor = value.IsEmpty ? (Color?)null : value; } }
		public Color ForeColor { get { return Data.ForeColor ?? Color.Empty; } set { Data.ForeColor = value.IsEmpty ? (Color?)null : value; } }
		public Font Font { get { return Data.Font; } set { Data.Font = value; } }
		public CellHorizontalAlignment HorizontalAlignment { get { return Data.HAlign ?? CellHorizontalAlignment.General; } set { Data.HAlign = value == CellHorizontalAlignment.General ? (CellHorizontalAlignment?)null : value; } }
		public CellVerticalAlignment VerticalAlignment { get { return Data.VAlign ?? CellVerticalAlignment.General; } set { Data.VAlign = value == CellVerticalAlignment.General ? (CellVerticalAlignment?)null : value; } }
		public bool Locked { get { return Data.Locked ?? false; } set { Data.Locked = value; } }
		public ICellType CellType { get { return Data.CellType; } set { Data.CellType = value; } }
		public Border Border { get { return Data.Border; } set { Data.Border = value; } }
		public NoteStyle NoteStyle { get { return Data.NoteStyle ?? NoteStyle.Hidden; } set { Data.NoteStyle = value; } }
		public bool CanFocus { get { return Data.CanFocus ?? true; } set { Data.CanFocus = value; } }
		public bool TabStop { get { return Data.TabStop ?? true; } set { Data.TabStop = value; } }
		/// <summary>Indent of the text from the cell's edge, in character widths.</summary>
		public int TextIndent { get { return Data.TextIndent ?? 0; } set { Data.TextIndent = value; } }
		/// <summary>The cell type or header renderer that draws cells of this style.</summary>
		public object Renderer { get { return Data.Renderer; } set { Data.Renderer = value; if (value is ICellType ct) Data.CellType = ct; } }
		/// <summary>
		/// This value is kept on the style but not stored in Data, so drawing never uses it. The
		/// stub paints every note indicator red, while in Spread this property sets the indicator's
		/// colour.
		/// </summary>
		public Color NoteIndicatorColor { get; set; }
		public VisualStyles VisualStyles { get; set; }

		public void CopyFrom(NamedStyle style) { Data = style.Data.Clone(); Parent = style.Parent; }
	}

	public class NamedStyleCollection : IEnumerable<NamedStyle>
	{
		readonly List<NamedStyle> list = new List<NamedStyle>();
		public NamedStyle this[string name] { get { return Find(name); } }
		public NamedStyle Find(string name) { return list.Find(s => s.Name == name); }

		/// <summary>Adds a style; one of the same name is replaced.</summary>
		public int Add(NamedStyle style)
		{
			int i = list.FindIndex(s => s.Name == style.Name);
			if (i >= 0) { list[i] = style; return i; }
			list.Add(style);
			return list.Count - 1;
		}

		public void AddRange(NamedStyle[] styles) { foreach (var s in styles) Add(s); }
		public void Clear() { list.Clear(); }
		public IEnumerator<NamedStyle> GetEnumerator() { return list.GetEnumerator(); }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
	}
}
