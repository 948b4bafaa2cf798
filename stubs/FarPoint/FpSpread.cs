// Stand-in for FarPoint Spread (the FpSpread Windows Forms control: draws the active sheet with its
// headers, lets the user pick cells and type into unlocked ones, raises the events the forms
// handle, prints and saves to Excel), written from the project's callers. Only called members.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

namespace FarPoint.Win.Spread
{
	/// <summary>
	/// Imitates the Spread grid as a Windows Forms control. It draws the active sheet through
	/// SheetPainter and scrolls it by a single top row and left column. It opens a TextBox or
	/// ComboBox editor over the active cell and writes the text back on commit, and it raises the
	/// grid events from mouse and key input. Painting, hit testing and editing share the viewport,
	/// editor and sheet tab fields, so scrolling, switching sheets and moving the active cell first
	/// commit any open editor. Printing goes through SheetPainter, Excel output goes through
	/// ExcelWriter, and Open reads a plain XML sheet layout.
	/// </summary>
	public class FpSpread : Control, ISupportInitialize
	{
		const int TabHeight = 20;
		int activeSheetIndex;
		readonly SpreadVScrollBar vScroll = new SpreadVScrollBar();
		readonly SpreadHScrollBar hScroll = new SpreadHScrollBar();
		readonly ToolTip tip = new ToolTip();
		Control editor;
		int editRow, editColumn;
		bool committing;
		Point lastTipCell = new Point(-1, -1);

		public FpSpread()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.Selectable, true);
			BackColor = SystemColors.Window;
			Sheets = new SheetViewCollection(this);
			vScroll.Dock = DockStyle.Right;
			hScroll.Dock = DockStyle.Bottom;
			vScroll.Scroll += (s, e) => SetViewportTopRow(0, vScroll.Value);
			hScroll.Scroll += (s, e) => SetViewportLeftColumn(0, hScroll.Value);
			Controls.Add(vScroll);
			Controls.Add(hScroll);
		}

		#region Sheets and settings
		public SheetViewCollection Sheets { get; }
		public NamedStyleCollection NamedStyles { get; } = new NamedStyleCollection();

		public int ActiveSheetIndex
		{
			get { return activeSheetIndex; }
			set { StopCellEditing(); activeSheetIndex = value; SheetsChanged(); }
		}

		public SheetView ActiveSheet
		{
			get { return activeSheetIndex >= 0 && activeSheetIndex < Sheets.Count ? Sheets[activeSheetIndex] : null; }
			set { int i = Sheets.IndexOf(value); if (i >= 0) ActiveSheetIndex = i; }
		}

		public SpreadView GetRootWorkbook() { return new SpreadView(this); }

		public bool AutoClipboard { get; set; } = true;
		public bool EditModeReplace { get; set; }
		public bool EditModePermanent { get; set; }
		public bool MoveActiveOnFocus { get; set; } = true;
		public bool RetainSelectionBlock { get; set; } = true;
		public bool AllowCellOverflow { get; set; }
		public bool AllowEditOverflow { get; set; }
		public bool CellNoteIndicatorVisible { get; set; } = true;
		public bool EnableCrossSheetReference { get; set; } = true;
		public bool TabStripInsertTab { get; set; } = true;
		public BorderStyle BorderStyle { get; set; } = BorderStyle.Fixed3D;
		public BorderCollapse BorderCollapse { get; set; }
		public SplitBoxPolicy ColumnSplitBoxPolicy { get; set; }
		public SplitBoxPolicy RowSplitBoxPolicy { get; set; }
		public ScrollBarPolicy VerticalScrollBarPolicy { get { return vPolicy; } set { vPolicy = value; LayoutScrollBars(); } }
		public ScrollBarPolicy HorizontalScrollBarPolicy { get { return hPolicy; } set { hPolicy = value; LayoutScrollBars(); } }
		ScrollBarPolicy vPolicy, hPolicy;
		public ScrollBarTrackPolicy ScrollBarTrackPolicy { get; set; }
		public SpreadVScrollBar VerticalScrollBar { get { return vScroll; } }
		public SpreadHScrollBar HorizontalScrollBar { get { return hScroll; } }
		public VisualStyles VisualStyles { get; set; }
		public bool AllowDragFill { get; set; }

		/// <summary>A data table shown in (and edited through) the active sheet.</summary>
		public object DataSource
		{
			get { return dataSource; }
			set
			{
				dataSource = value;
				if (Sheets.Count == 0) Sheets.Add(new SheetView());
				ActiveSheet.Bind(value as System.Data.DataTable);
			}
		}
		object dataSource;
		public TabStrip TabStrip { get; } = new TabStrip();
		public TabStripPolicy TabStripPolicy { get; set; }
		public TextTipPolicy TextTipPolicy { get; set; }
		public SelectionBlockOptions SelectionBlockOptions { get; set; } = SelectionBlockOptions.Cells;
		public DefaultFocusIndicatorRenderer FocusRenderer { get; set; }
		public SpreadSkin Skin { get; set; }

		readonly InputMap inputMap = new InputMap();
		/// <summary>
		/// The mode is ignored and one map serves every mode, unlike Spread, which keeps a separate
		/// input map for each mode.
		/// </summary>
		public InputMap GetInputMap(InputMapMode mode) { return inputMap; }

		public void BeginInit() { }
		public void EndInit() { SheetsChanged(); }

		internal void SheetsChanged()
		{
			if (activeSheetIndex >= Sheets.Count) activeSheetIndex = Math.Max(0, Sheets.Count - 1);
			LayoutScrollBars();
			Invalidate();
		}

		/// <summary>Replaces the sheets with those of a plain sheet file (the program's report templates):
		/// &lt;Spread&gt;&lt;Sheet Name Rows Columns&gt; holding &lt;Column Index Width/&gt;, &lt;Row Index Height PageBreak/&gt; and
		/// &lt;Cell Row Column Text Style ColumnSpan&gt;, whose child elements, if any, are the cell's note.</summary>
		public void Open(string fileName)
		{
			// Only the plain layout described above is read, not the XML file format that Spread
			// itself saves and loads.
			var doc = new System.Xml.XmlDocument { XmlResolver = null };
			doc.Load(fileName);
			Sheets.Clear();
			foreach (System.Xml.XmlElement e in doc.DocumentElement.SelectNodes("Sheet"))
			{
				var sheet = new SheetView(e.GetAttribute("Name"));
				sheet.RowCount = int.Parse(e.GetAttribute("Rows"));
				sheet.ColumnCount = int.Parse(e.GetAttribute("Columns"));
				foreach (System.Xml.XmlElement c in e.SelectNodes("Column"))
					sheet.Columns[int.Parse(c.GetAttribute("Index"))].Width = float.Parse(c.GetAttribute("Width"), System.Globalization.CultureInfo.InvariantCulture);
				foreach (System.Xml.XmlElement r in e.SelectNodes("Row"))
				{
					var row = sheet.Rows[int.Parse(r.GetAttribute("Index"))];
					if (r.HasAttribute("Height")) row.Height = float.Parse(r.GetAttribute("Height"), System.Globalization.CultureInfo.InvariantCulture);
					row.PageBreak = r.GetAttribute("PageBreak") == "true";
				}
				foreach (System.Xml.XmlElement c in e.SelectNodes("Cell"))
				{
					var cell = sheet.Cells[int.Parse(c.GetAttribute("Row")), int.Parse(c.GetAttribute("Column"))];
					if (c.HasAttribute("Text")) cell.Text = c.GetAttribute("Text");
					if (c.HasAttribute("Style")) cell.StyleName = c.GetAttribute("Style");
					if (c.HasAttribute("ColumnSpan")) cell.ColumnSpan = int.Parse(c.GetAttribute("ColumnSpan"));
					if (c.HasChildNodes) cell.Note = c.InnerXml.Trim();
				}
				Sheets.Add(sheet);
			}
		}

		/// <summary>Writes every sheet to an Excel workbook (.xlsx).</summary>
		public bool SaveExcel(string fileName) { ExcelWriter.Save(this, fileName); return true; }
		#endregion

		#region Events
		public event CellClickEventHandler CellClick, CellDoubleClick;
		public event ChangeEventHandler Change;
		public event EditorNotifyEventHandler EditChange, ComboCloseUp, ButtonClicked;
		public event EnterCellEventHandler EnterCell;
		public event TextTipFetchEventHandler TextTipFetch;
		public event EditModeStartingEventHandler EditModeStarting;
		public event EventHandler EditModeOn, EditModeOff;
		public event EditErrorEventHandler EditError;
		public event TopChangeEventHandler TopChange;
		public event SheetTabClickEventHandler SheetTabClick;
		public event SelectionChangedEventHandler SelectionChanged;
		public event ColumnWidthChangedEventHandler ColumnWidthChanged;
		public event ClipboardPastingEventHandler ClipboardPasting;
		public event ClipboardPastedEventHandler ClipboardPasted;

		internal void RaiseSelectionChanged() { SelectionChanged?.Invoke(this, new SelectionChangedEventArgs()); }
		#endregion

		#region Viewport
		int topRow, leftColumn;

		/// <summary>
		/// The viewport index is ignored: this stub keeps one top row and one left column for the
		/// whole control, unlike Spread, where each split viewport scrolls on its own.
		/// </summary>
		public int GetViewportTopRow(int rowViewportIndex) { return topRow; }
		public int GetViewportLeftColumn(int columnViewportIndex) { return leftColumn; }
		public void SetViewportTopRow(int rowViewportIndex, int row) { SetViewportTopRow(0, rowViewportIndex, row); }

		public void SetViewportTopRow(int sheetIndex, int rowViewportIndex, int row)
		{
			var sheet = ActiveSheet;
			int old = topRow;
			topRow = Math.Max(sheet?.FrozenRowCount ?? 0, Math.Min(row, Math.Max(0, (sheet?.RowCount ?? 1) - 1)));
			if (sheet != null)
			{
				// The last row stays aligned with the bottom edge (ScrollBarMaxAlign): the view scrolls no
				// further than the rows below the top row fill it, so a sheet that fits shows every row.
				float room = GridArea.Height - HeaderHeight(sheet);
				for (int r = 0; r < sheet.FrozenRowCount; r++) room -= sheet.Size(true, r);
				int fit = sheet.RowCount;
				while (fit > sheet.FrozenRowCount && (room -= sheet.Size(true, fit - 1)) >= 0) fit--;
				topRow = Math.Max(sheet.FrozenRowCount, Math.Min(topRow, fit));
			}
			if (old != topRow) { StopCellEditing(); TopChange?.Invoke(this, new TopChangeEventArgs(rowViewportIndex)); }
			LayoutScrollBars();
			Invalidate();
		}

		public void SetViewportLeftColumn(int columnViewportIndex, int column) { SetViewportLeftColumn(0, columnViewportIndex, column); }

		public void SetViewportLeftColumn(int sheetIndex, int columnViewportIndex, int column)
		{
			var sheet = ActiveSheet;
			StopCellEditing();
			leftColumn = Math.Max(sheet?.FrozenColumnCount ?? 0, Math.Min(column, Math.Max(0, (sheet?.ColumnCount ?? 1) - 1)));
			LayoutScrollBars();
			Invalidate();
		}

		/// <summary>
		/// Empty body, so the call has no effect here, unlike Spread, which makes the given
		/// viewport the active one.
		/// </summary>
		public void SetActiveViewport(int sheetIndex, int rowViewportIndex, int columnViewportIndex) { }

		void LayoutScrollBars()
		{
			var s = ActiveSheet;
			vScroll.Visible = s != null && vPolicy != ScrollBarPolicy.Never && (vPolicy == ScrollBarPolicy.Always || s.RowCount > 1);
			hScroll.Visible = s != null && hPolicy != ScrollBarPolicy.Never && (hPolicy == ScrollBarPolicy.Always || s.ColumnCount > 1);
			if (s == null) return;
			vScroll.Minimum = s.FrozenRowCount; vScroll.Maximum = Math.Max(s.FrozenRowCount, s.RowCount - 1); vScroll.LargeChange = 1;
			vScroll.Value = Math.Max(vScroll.Minimum, Math.Min(vScroll.Maximum, topRow));
			hScroll.Minimum = s.FrozenColumnCount; hScroll.Maximum = Math.Max(s.FrozenColumnCount, s.ColumnCount - 1); hScroll.LargeChange = 1;
			hScroll.Value = Math.Max(hScroll.Minimum, Math.Min(hScroll.Maximum, leftColumn));
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			SetViewportTopRow(0, topRow - Math.Sign(e.Delta) * 3);
		}
		#endregion

		#region Layout
		/// <summary>Positions of the drawn rows or columns (index, start, size), from a start offset.</summary>
		internal static List<Tuple<int, float, float>> Lay(SheetArea area, bool rows, IEnumerable<int> indices, float start, float limit)
		{
			var list = new List<Tuple<int, float, float>>();
			float p = start;
			foreach (int i in indices)
			{
				if (p >= limit) break;
				float size = area.Size(rows, i);
				if (size <= 0) continue;
				list.Add(Tuple.Create(i, p, size));
				p += size;
			}
			return list;
		}

		internal static IEnumerable<int> Run(int frozen, int first, int count)
		{
			for (int i = 0; i < Math.Min(frozen, count); i++) yield return i;
			for (int i = Math.Max(first, frozen); i < count; i++) yield return i;
		}

		internal static float HeaderWidth(SheetView s)
		{
			if (!s.RowHeader.Visible) return 0;
			float w = 0;
			for (int c = 0; c < s.RowHeader.ColumnCount; c++) w += s.RowHeader.Size(false, c);
			return w;
		}

		internal static float HeaderHeight(SheetView s)
		{
			if (!s.ColumnHeader.Visible) return 0;
			float h = 0;
			for (int r = 0; r < s.ColumnHeader.RowCount; r++) h += s.ColumnHeader.Size(true, r);
			return h;
		}

		bool TabStripShown { get { return TabStripPolicy == TabStripPolicy.Always || TabStripPolicy == TabStripPolicy.AsNeeded && Sheets.Count > 1; } }

		Rectangle GridArea
		{
			get
			{
				var r = ClientRectangle;
				if (vScroll.Visible) r.Width -= vScroll.Width;
				if (hScroll.Visible) r.Height -= hScroll.Height;
				if (TabStripShown) r.Height -= TabHeight;
				return r;
			}
		}

		/// <summary>Finds the cell under a point: row/column -1 on a header, null outside the grid.</summary>
		Point? HitTest(Point pt, out bool columnHeader, out bool rowHeader)
		{
			columnHeader = rowHeader = false;
			var s = ActiveSheet;
			if (s == null || !GridArea.Contains(pt)) return null;
			float hw = HeaderWidth(s), hh = HeaderHeight(s);
			int row = -1, col = -1;
			rowHeader = pt.X < hw;
			columnHeader = pt.Y < hh;
			foreach (var c in Lay(s, false, Run(s.FrozenColumnCount, leftColumn, s.ColumnCount), hw, Width))
				if (pt.X >= c.Item2 && pt.X < c.Item2 + c.Item3) col = c.Item1;
			foreach (var r in Lay(s, true, Run(s.FrozenRowCount, topRow, s.RowCount), hh, Height))
				if (pt.Y >= r.Item2 && pt.Y < r.Item2 + r.Item3) row = r.Item1;
			if (!rowHeader && col < 0 || !columnHeader && row < 0) return null;
			return new Point(col, row);
		}

		/// <summary>The on-screen rectangle of a cell (with its span), empty when scrolled away.</summary>
		Rectangle CellBounds(SheetView s, int row, int col)
		{
			var d = s.Find(row, col);
			int rs = d?.RowSpan ?? 1, cs = d?.ColumnSpan ?? 1;
			RectangleF? r = null;
			foreach (var x in Lay(s, false, Run(s.FrozenColumnCount, leftColumn, s.ColumnCount), HeaderWidth(s), Width))
				foreach (var y in Lay(s, true, Run(s.FrozenRowCount, topRow, s.RowCount), HeaderHeight(s), Height))
					if (x.Item1 >= col && x.Item1 < col + cs && y.Item1 >= row && y.Item1 < row + rs)
					{
						var cell = new RectangleF(x.Item2, y.Item2, x.Item3, y.Item3);
						r = r.HasValue ? RectangleF.Union(r.Value, cell) : cell;
					}
			return r.HasValue ? Rectangle.Round(r.Value) : Rectangle.Empty;
		}
		#endregion

		#region Painting
		protected override void OnPaint(PaintEventArgs e)
		{
			var g = e.Graphics;
			var s = ActiveSheet;
			g.Clear(s?.GrayAreaBackColor ?? SystemColors.ControlDark);
			if (s != null)
			{
				var area = GridArea;
				g.SetClip(area);
				SheetPainter.Draw(g, s, this, Run(s.FrozenRowCount, topRow, s.RowCount), Run(s.FrozenColumnCount, leftColumn, s.ColumnCount),
					area.Width, area.Height, true, true, Font);
				g.ResetClip();
			}
			if (TabStripShown) DrawTabs(g);
			if (BorderStyle != BorderStyle.None) ControlPaint.DrawBorder(g, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
		}

		void DrawTabs(Graphics g)
		{
			int y = ClientRectangle.Bottom - TabHeight - (hScroll.Visible ? hScroll.Height : 0);
			g.FillRectangle(SystemBrushes.Control, 0, y, Width, TabHeight);
			int x = 2;
			for (int i = 0; i < Sheets.Count; i++)
			{
				var w = TextRenderer.MeasureText(Sheets[i].SheetName ?? "", Font).Width + 12;
				var r = new Rectangle(x, y, w, TabHeight - 2);
				g.FillRectangle(i == activeSheetIndex ? SystemBrushes.Window : SystemBrushes.ControlLight, r);
				g.DrawRectangle(SystemPens.ControlDark, r);
				TextRenderer.DrawText(g, Sheets[i].SheetName, Font, r, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
				tabRects[i] = r;
				x += w;
			}
		}

		readonly Dictionary<int, Rectangle> tabRects = new Dictionary<int, Rectangle>();
		#endregion

		#region Mouse and keys
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Focus();
			foreach (var t in tabRects)
				if (TabStripShown && t.Value.Contains(e.Location) && t.Key < Sheets.Count)
				{
					SheetTabClick?.Invoke(this, new SheetTabClickEventArgs(t.Key));
					ActiveSheetIndex = t.Key;
					return;
				}
			var hit = HitTest(e.Location, out bool ch, out bool rh);
			if (hit == null || ch || rh) return;
			var s = ActiveSheet;
			var click = new CellClickEventArgs(new SpreadView(this), hit.Value.Y, hit.Value.X, e.X, e.Y, e.Button);
			CellClick?.Invoke(this, click);
			if (click.Cancel) return;
			MoveTo(hit.Value.Y, hit.Value.X);
			if (e.Button == MouseButtons.Left && !IsLocked(s, hit.Value.Y, hit.Value.X))
			{
				var ct = s.CellTypeAt(hit.Value.Y, hit.Value.X);
				if (ct is CheckBoxCellType check)
				{
					check.SetEditorValue(s.GetValue(hit.Value.Y, hit.Value.X));
					check.ToggleEditor();
					s.SetValue(hit.Value.Y, hit.Value.X, check.GetEditorValue());
					ButtonClicked?.Invoke(this, new EditorNotifyEventArgs(null, hit.Value.Y, hit.Value.X));
					RaiseChange(hit.Value.Y, hit.Value.X);
				}
				else if (ct is ComboBoxCellType) StartEditing(null);
			}
		}

		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			base.OnMouseDoubleClick(e);
			var hit = HitTest(e.Location, out bool ch, out bool rh);
			if (hit == null || ch || rh) return;
			var args = new CellClickEventArgs(new SpreadView(this), hit.Value.Y, hit.Value.X, e.X, e.Y, e.Button);
			CellDoubleClick?.Invoke(this, args);
			if (!args.Cancel) StartEditing(null);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (TextTipPolicy == TextTipPolicy.Off || TextTipFetch == null) return;
			var hit = HitTest(e.Location, out bool ch, out bool rh);
			var cell = hit == null || ch || rh ? new Point(-1, -1) : hit.Value;
			if (cell == lastTipCell) return;
			lastTipCell = cell;
			tip.Hide(this);
			if (cell.X < 0) return;
			var args = new TextTipFetchEventArgs(cell.Y, cell.X);
			TextTipFetch(this, args);
			if (args.ShowTip && !string.IsNullOrEmpty(args.TipText)) tip.Show(args.TipText, this, e.X + 12, e.Y + 12);
		}

		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right: case Keys.Enter: case Keys.Tab: return true;
			}
			return base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			var s = ActiveSheet;
			if (e.Handled || s == null) return;
			if (inputMap.Map.TryGetValue(e.KeyData, out var action) && action == SpreadActions.None)
			{
				e.Handled = true;
				return;
			}
			int r = s.ActiveRowIndex, c = s.ActiveColumnIndex;
			switch (e.KeyCode)
			{
				case Keys.Up: MoveTo(r - 1, c); break;
				case Keys.Down: case Keys.Enter: MoveTo(r + 1, c); break;
				case Keys.Left: MoveTo(r, c - 1); break;
				case Keys.Right: case Keys.Tab: MoveTo(r, c + (e.Shift ? -1 : 1)); break;
				case Keys.F2: StartEditing(null); break;
				case Keys.C when e.Control && AutoClipboard: s.ClipboardCopy(); break;
				case Keys.X when e.Control && AutoClipboard: s.ClipboardCut(); break;
				case Keys.V when e.Control && AutoClipboard: Paste(s); break;
				case Keys.Delete:
					if (!IsLocked(s, r, c)) { s.SetValue(r, c, null); RaiseChange(r, c); }
					break;
				default: return;
			}
			e.Handled = true;
		}

		void Paste(SheetView s)
		{
			ClipboardPasting?.Invoke(this, new ClipboardPastingEventArgs());
			s.ClipboardPaste();
			ClipboardPasted?.Invoke(this, new ClipboardPastedEventArgs(s, new CellRange(s.ActiveRowIndex, s.ActiveColumnIndex, 1, 1)));
			RaiseChange(s.ActiveRowIndex, s.ActiveColumnIndex);
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			if (!e.Handled && !char.IsControl(e.KeyChar)) { StartEditing(e.KeyChar.ToString()); e.Handled = true; }
		}

		/// <summary>Makes (row, column) the active cell, raising EnterCell.</summary>
		void MoveTo(int row, int column)
		{
			var s = ActiveSheet;
			if (s == null || row < 0 || column < 0 || row >= s.RowCount || column >= s.ColumnCount) return;
			StopCellEditing();
			if (row == s.ActiveRowIndex && column == s.ActiveColumnIndex || !s.Cells[row, column].CanFocus) return;
			s.SetActiveCell(row, column);
			if (!RetainSelectionBlock) s.Selections.Clear();
			s.AddSelection(row, column, 1, 1);
			if (s.Selections.Count > 1) s.Selections.RemoveAt(0);
			if (row >= s.FrozenRowCount && row < topRow) SetViewportTopRow(0, row);
			EnterCell?.Invoke(this, new EnterCellEventArgs(row, column));
		}

		static bool IsLocked(SheetView s, int row, int column)
		{
			return s.OperationMode == OperationMode.RowMode || s.Protect && s.LockedAt(row, column);
		}

		void RaiseChange(int row, int column) { Change?.Invoke(this, new ChangeEventArgs(new SpreadView(this), row, column)); }
		#endregion

		#region Editing
		/// <summary>Whether a cell editor is open; setting false closes it and keeps what was typed.</summary>
		public bool EditMode
		{
			get { return editor != null; }
			set { if (value) StartEditing(null); else StopCellEditing(); }
		}

		/// <summary>Opens an editor over the active cell when it is not locked.</summary>
		void StartEditing(string typed)
		{
			var s = ActiveSheet;
			if (s == null || editor != null) return;
			int r = s.ActiveRowIndex, c = s.ActiveColumnIndex;
			if (r < 0 || c < 0 || IsLocked(s, r, c)) return;
			var ct = s.CellTypeAt(r, c);
			if (ct is CheckBoxCellType) return;
			EditModeStarting?.Invoke(this, new EditModeStartingEventArgs());
			var bounds = CellBounds(s, r, c);
			if (bounds.IsEmpty) return;
			editRow = r; editColumn = c;
			var font = s.ResolveRef(r, c, d => d.Font) ?? Font;
			if (ct is ComboBoxCellType combo)
			{
				var box = new ComboEditor { DropDownStyle = combo.Editable ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList, Font = font, Bounds = bounds };
				box.Items.AddRange(combo.Items);
				box.SelectedItem = s.TextAt(r, c);
				box.DropDownClosed += (o, e) => { var ed = box; BeginInvoke((Action)(() => { if (editor == ed) { Commit(); ComboCloseUp?.Invoke(this, new EditorNotifyEventArgs(ed, editRow, editColumn)); } })); };
				box.TextChanged += (o, e) => EditChange?.Invoke(this, new EditorNotifyEventArgs(box, editRow, editColumn));
				editor = box;
			}
			else
			{
				var box = new TextEditor { BorderStyle = BorderStyle.None, Font = font, Bounds = bounds, Text = typed ?? EditText(s, r, c) };
				box.TextChanged += (o, e) => EditChange?.Invoke(this, new EditorNotifyEventArgs(box, editRow, editColumn));
				editor = box;
			}
			editor.KeyDown += EditorKeyDown;
			editor.Leave += (o, e) => StopCellEditing();
			Controls.Add(editor);
			editor.BringToFront();
			editor.Focus();
			if (editor is TextBox tb)
			{
				// Replace mode and a SelectAll focus position start with the old text selected, so typing replaces it.
				if (typed == null && (EditModeReplace || (ct as EditBaseCellType)?.FocusPosition == EditorFocusCursorPosition.SelectAll)) tb.SelectAll();
				else tb.SelectionStart = tb.Text.Length;
			}
			if (editor is ComboBox cb && typed == null) cb.DroppedDown = true;
			EditModeOn?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>The text an editor starts with: a number in full, not as formatted.</summary>
		static string EditText(SheetView s, int r, int c)
		{
			var v = s.GetValue(r, c);
			return Evaluator.IsNumber(v) && s.CellTypeAt(r, c) is NumberCellType ? Convert.ToString(v) : s.TextAt(r, c);
		}

		void EditorKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				var ed = editor;
				CloseEditor();
				(ed as TextEditor)?.RaiseCanceled();
				(ed as ComboEditor)?.RaiseCanceled();
				e.Handled = true;
			}
			else if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
			{
				var s = ActiveSheet;
				StopCellEditing();
				if (s != null) MoveTo(s.ActiveRowIndex + (e.KeyCode == Keys.Enter ? 1 : 0), s.ActiveColumnIndex + (e.KeyCode == Keys.Tab ? 1 : 0));
				e.Handled = e.SuppressKeyPress = true;
			}
		}

		/// <summary>The editor open on a cell, if any.</summary>
		internal ICellEditor EditorOf(SheetView sheet, int row, int column)
		{
			return editor != null && sheet == ActiveSheet && row == editRow && column == editColumn ? editor as ICellEditor : null;
		}

		sealed class TextEditor : TextBox, ICellEditor
		{
			public event EventHandler EditingCanceled;
			internal void RaiseCanceled() { EditingCanceled?.Invoke(this, EventArgs.Empty); }
		}

		sealed class ComboEditor : ComboBox, ICellEditor
		{
			public event EventHandler EditingCanceled;
			internal void RaiseCanceled() { EditingCanceled?.Invoke(this, EventArgs.Empty); }
		}

		/// <summary>Closes the cell editor, keeping what was typed.</summary>
		public void StopCellEditing() { if (editor != null) Commit(); }

		void Commit()
		{
			if (committing || editor == null) return;
			committing = true;
			try
			{
				var s = ActiveSheet;
				var text = editor.Text;
				var old = s.TextAt(editRow, editColumn);
				CloseEditor();
				if (text == old) return;
				var ct = s.CellTypeAt(editRow, editColumn);
				if (ct is NumberCellType && !string.IsNullOrWhiteSpace(text) && ct.Parse(text) == null)
				{
					EditError?.Invoke(this, new EditErrorEventArgs(FarPoint.Win.Spread.EditError.ValidationFailed));
					return;
				}
				// A typed entry in a cell with no cell type of its own is read as a general cell reads
				// it: numbers become doubles.
				if (ct == null) s.Put(editRow, editColumn, new GeneralCellType().Parse(text)); else s.SetText(editRow, editColumn, text);
				s.Changed();
				RaiseChange(editRow, editColumn);
			}
			finally { committing = false; }
		}

		void CloseEditor()
		{
			var ed = editor;
			if (ed == null) return;
			editor = null;
			Controls.Remove(ed);
			ed.Dispose();
			Focus();
			EditModeOff?.Invoke(this, EventArgs.Empty);
			Invalidate();
		}
		#endregion

		#region Search
		/// <summary>
		/// Looks through a block of a sheet, row by row, for a cell whose text (or, when asked, note
		/// or tag) matches; gives its row and column.
		/// </summary>
		public SearchFoundFlags Search(int sheetIndex, string searchString, bool matchCase, bool exactMatch, bool useRegex,
			bool searchNotes, bool searchTags, bool searchFormulas, int rowStart, int columnStart, int rowEnd, int columnEnd,
			ref int foundRow, ref int foundColumn)
		{
			var s = Sheets[sheetIndex];
			var cmp = matchCase ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase;
			Func<string, bool> match = text =>
			{
				if (text == null) return false;
				if (useRegex) return System.Text.RegularExpressions.Regex.IsMatch(text, searchString, matchCase ? System.Text.RegularExpressions.RegexOptions.None : System.Text.RegularExpressions.RegexOptions.IgnoreCase);
				return exactMatch ? string.Equals(text, searchString, cmp) : text.IndexOf(searchString, cmp) >= 0;
			};
			for (int r = rowStart; r <= Math.Min(rowEnd, s.RowCount - 1); r++)
				for (int c = columnStart; c <= Math.Min(columnEnd, s.ColumnCount - 1); c++)
				{
					var d = s.Find(r, c);
					if (d == null) continue;
					if (!match(s.TextAt(r, c)) && !(searchNotes && match(d.Note)) && !(searchTags && match(d.Tag?.ToString())) && !(searchFormulas && match(d.Formula))) continue;
					foundRow = r; foundColumn = c;
					// Whether the match came from the text, note, tag or formula, this stub
					// reports CellText, unlike Spread, whose returned flags tell which of these
					// matched.
					return SearchFoundFlags.CellText;
				}
			foundRow = foundColumn = -1;
			return SearchFoundFlags.None;
		}

		public SearchFoundFlags Search(int sheetIndex, string searchString, bool matchCase, bool exactMatch, bool useRegex,
			bool searchNotes, int rowStart, int columnStart, int rowEnd, int columnEnd, ref int foundRow, ref int foundColumn)
		{
			return Search(sheetIndex, searchString, matchCase, exactMatch, useRegex, searchNotes, false, false, rowStart, columnStart, rowEnd, columnEnd, ref foundRow, ref foundColumn);
		}
		#endregion

		#region Printing
		/// <summary>Number of pages the sheet takes when printed into the area at its zoom.</summary>
		public int GetOwnerPrintPageCount(Graphics g, Rectangle area, int sheetIndex)
		{
			return SheetPainter.Pages(Sheets[sheetIndex], area, this).Count;
		}

		/// <summary>The rows each printed page after the first starts with.</summary>
		public int[] GetOwnerPrintRowPageBreaks(Graphics g, Rectangle area, int sheetIndex, bool all)
		{
			var pages = SheetPainter.Pages(Sheets[sheetIndex], area, this);
			var breaks = new List<int>();
			foreach (var p in pages) if (p.Item1 > 0 && !breaks.Contains(p.Item1) && p.Item2 == pages[0].Item2) breaks.Add(p.Item1);
			return breaks.ToArray();
		}

		/// <summary>Draws one page (from 1) of the sheet into the area.</summary>
		public void OwnerPrintDraw(Graphics g, Rectangle area, int sheetIndex, int page)
		{
			var s = Sheets[sheetIndex];
			var pages = SheetPainter.Pages(s, area, this);
			if (page < 1 || page > pages.Count) return;
			SheetPainter.DrawPage(g, s, this, area, pages[page - 1]);
		}
		#endregion
	}

	/// <summary>The editor of a cell being edited.</summary>
	public interface ICellEditor
	{
		event EventHandler EditingCanceled;
	}
}
