// Stand-in for the DevExpress XtraTreeList TreeList control, written from the project's callers:
// it holds its columns and nodes with their values, draws and expands them, focuses, selects,
// sorts and edits them, and raises the events the forms handle.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
	/// <summary>A tree of rows (nodes) shown in columns.</summary>
	public class TreeList : Control, ISupportInitialize
	{
		internal const int Indent = 18;
		private readonly VScrollBar _scroll = new VScrollBar { Dock = DockStyle.Right };
		private TreeListNode _focusedNode;
		private TextBox _editor;
		private TreeListNode _editNode;
		private TreeListColumn _editColumn;
		private int _updateCount;
		private int _sortCount;

		public TreeList()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.Selectable, true);
			Columns = new TreeListColumnCollection(this);
			Nodes = new TreeListNodes(this, null);
			Selection = new TreeListMultiSelection(this);
			BackColor = SystemColors.Window;
			_scroll.Scroll += (s, e) => { TopVisibleNodeIndex = _scroll.Value; };
			Controls.Add(_scroll);
		}

		#region Properties

		public TreeListColumnCollection Columns { get; }
		public TreeListNodes Nodes { get; }
		public TreeListMultiSelection Selection { get; }
		public TreeListAppearanceCollection Appearance { get; } = new TreeListAppearanceCollection();
		public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
		public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
		public TreeListOptionsCustomization OptionsCustomization { get; } = new TreeListOptionsCustomization();
		public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();
		public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
		public TreeListOptionsFind OptionsFind { get; } = new TreeListOptionsFind();
		public TreeListLookAndFeel LookAndFeel { get; } = new TreeListLookAndFeel();
		public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
		public BorderStyles BorderStyle { get; set; }
		/// <summary>The parent value of top nodes in bound mode (held; nodes are added unbound).</summary>
		public object RootValue { get; set; }
		public ImageList SelectImageList { get; set; }
		public TreeListColumn FocusedColumn { get; set; }

		private int _rowHeight = -1;

		public int RowHeight
		{
			get { return _rowHeight > 0 ? _rowHeight : Font.Height + 5; }
			set { _rowHeight = value; Invalidate(); }
		}

		public TreeListNode FocusedNode
		{
			get { return _focusedNode; }
			set
			{
				if (value == _focusedNode) return;
				CloseEditor(true);
				TreeListNode old = _focusedNode;
				_focusedNode = value;
				for (TreeListNode parent = value?.ParentNode; parent != null; parent = parent.ParentNode) parent.Expanded = true;
				if (!OptionsSelection.MultiSelect || value == null || !Selection.Contains(value))
				{
					Selection.Clear();
					Selection.Add(value);
				}
				MakeVisible(value);
				FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, value));
				Invalidate();
			}
		}

		private int _topIndex;

		/// <summary>The index, among the shown rows, of the top row in view.</summary>
		public int TopVisibleNodeIndex
		{
			get { return _topIndex; }
			set
			{
				_topIndex = Math.Max(0, Math.Min(value, ShownNodes().Count - RowsInView()));
				Invalidate();
			}
		}

		#endregion

		#region Events

		public event FocusedNodeChangedEventHandler FocusedNodeChanged;
		public event EventHandler SelectionChanged;
		public event GetCustomNodeCellStyleEventHandler NodeCellStyle;
		public event CustomDrawNodeCellEventHandler CustomDrawNodeCell;
		public event GetSelectImageEventHandler GetSelectImage;
		public event CompareNodeValuesEventHandler CompareNodeValues;
		public event GetCustomNodeCellEditEventHandler CustomNodeCellEdit;
		public event CellValueChangedEventHandler CellValueChanged;
		public event BeforeCollapseEventHandler BeforeCollapse;
		public event CancelEventHandler ShowingEditor;
		public event EventHandler HiddenEditor;

		internal void OnSelectionChanged()
		{
			SelectionChanged?.Invoke(this, EventArgs.Empty);
			Invalidate();
		}

		internal bool CanCollapse(TreeListNode node)
		{
			var e = new BeforeCollapseEventArgs(node);
			BeforeCollapse?.Invoke(this, e);
			return e.CanCollapse;
		}

		#endregion

		#region Nodes

		/// <summary>Adds a node with the given cell values (in column order) under a parent, or at the top for null.</summary>
		public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
		{
			return AppendNode(nodeData, parentNode, null);
		}

		/// <summary>Adds a node as AppendNode does, with <paramref name="tag"/> as its Tag.</summary>
		public TreeListNode AppendNode(object nodeData, TreeListNode parentNode, object tag)
		{
			var node = new TreeListNode(this, parentNode) { Tag = tag };
			var values = nodeData as object[];
			if (values != null)
				for (int i = 0; i < values.Length; i++) node.SetValue(i, values[i]);
			(parentNode == null ? Nodes : parentNode.Nodes).Add(node);
			if (_sortCount == 0) Sort();
			Invalidate();
			return node;
		}

		public void DeleteNode(TreeListNode node)
		{
			(node.ParentNode == null ? Nodes : node.ParentNode.Nodes).Remove(node);
		}

		public void ClearNodes()
		{
			Nodes.Clear();
		}

		/// <summary>Called when a node leaves the tree: it leaves the focus and the selection too.</summary>
		internal void NodeRemoved(TreeListNode node)
		{
			if (_focusedNode != null && IsWithin(_focusedNode, node))
			{
				CloseEditor(false);
				TreeListNode old = _focusedNode;
				_focusedNode = null;
				FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, null));
			}
			foreach (TreeListNode selected in Selection.Where(n => IsWithin(n, node)).ToList()) Selection.Remove(selected);
			TopVisibleNodeIndex = _topIndex;
		}

		private static bool IsWithin(TreeListNode node, TreeListNode ancestor)
		{
			for (; node != null; node = node.ParentNode)
				if (node == ancestor) return true;
			return false;
		}

		/// <summary>Moves a node to another place among its siblings.</summary>
		public void SetNodeIndex(TreeListNode node, int index)
		{
			(node.ParentNode == null ? Nodes : node.ParentNode.Nodes).Move(node, index);
			Invalidate();
		}

		public void SetFocusedNode(TreeListNode node)
		{
			FocusedNode = node;
		}

		public int GetVisibleIndexByNode(TreeListNode node)
		{
			return ShownNodes().IndexOf(node);
		}

		public void ExpandAll()
		{
			foreach (TreeListNode node in Nodes) node.ExpandAll();
		}

		public void CollapseAll()
		{
			foreach (TreeListNode node in AllNodes(Nodes)) node.Expanded = false;
			TopVisibleNodeIndex = _topIndex;
		}

		private static IEnumerable<TreeListNode> AllNodes(TreeListNodes nodes)
		{
			foreach (TreeListNode node in nodes)
			{
				yield return node;
				foreach (TreeListNode child in AllNodes(node.Nodes)) yield return child;
			}
		}

		/// <summary>The rows shown, top to bottom: visible nodes whose parents are all expanded.</summary>
		internal List<TreeListNode> ShownNodes()
		{
			var shown = new List<TreeListNode>();
			AddShown(Nodes, shown);
			return shown;
		}

		private static void AddShown(TreeListNodes nodes, List<TreeListNode> shown)
		{
			foreach (TreeListNode node in nodes)
			{
				if (!node.Visible) continue;
				shown.Add(node);
				if (node.Expanded) AddShown(node.Nodes, shown);
			}
		}

		/// <summary>The column index a GetValue/SetValue caller means: a position, a column, or a field name, name or caption.</summary>
		internal int ColumnIndex(object columnID)
		{
			var column = columnID as TreeListColumn;
			if (column != null) return column.AbsoluteIndex;
			var name = columnID as string;
			if (name != null)
			{
				TreeListColumn named = Columns[name];
				if (named == null) throw new ArgumentException("No column " + name + ".", nameof(columnID));
				return named.AbsoluteIndex;
			}
			return Convert.ToInt32(columnID);
		}

		#endregion

		#region Loading, updating and sorting

		public void BeginUnboundLoad() { BeginUpdate(); }
		public void EndUnboundLoad() { EndUpdate(); }

		/// <summary>
		/// The count is kept, but no code here reads it. EndUpdate and every change still call
		/// Invalidate, so the control repaints during an update. DevExpress holds off repainting
		/// until the matching EndUpdate, and BeginUnboundLoad and EndUnboundLoad share this
		/// behaviour here.
		/// </summary>
		public void BeginUpdate() { _updateCount++; }

		public void EndUpdate()
		{
			if (_updateCount > 0) _updateCount--;
			Invalidate();
		}

		public void BeginSort() { _sortCount++; }

		public void EndSort()
		{
			if (_sortCount > 0) _sortCount--;
			if (_sortCount == 0) Sort();
		}

		public void ClearSorting()
		{
			foreach (TreeListColumn column in Columns) column.SortOrder = SortOrder.None;
			Invalidate();
		}

		/// <summary>Orders the nodes of each level by the sorted column, asking CompareNodeValues when handled.</summary>
		internal void Sort()
		{
			// Only the first column with a sort order takes part. DevExpress can sort by several
			// columns at once, ordered by their SortIndex.
			TreeListColumn column = Columns.FirstOrDefault(c => c.SortOrder != SortOrder.None);
			if (column == null) return;
			SortOrder order = column.SortOrder;
			Nodes.Sort((a, b) =>
			{
				int result;
				if (CompareNodeValues != null)
				{
					var e = new CompareNodeValuesEventArgs(a, b, column, order);
					CompareNodeValues(this, e);
					result = e.Result;
				}
				else
					result = global::DevExpress.Data.ValueComparer.Compare(a.GetValue(column), b.GetValue(column));
				return order == SortOrder.Descending ? -result : result;
			});
			Invalidate();
		}

		#endregion

		#region Hit test and layout

		public TreeListHitInfo CalcHitInfo(Point pt)
		{
			int row = RowAt(pt.Y);
			List<TreeListNode> shown = ShownNodes();
			TreeListNode node = row >= 0 && row < shown.Count ? shown[row] : null;
			return new TreeListHitInfo(node, ColumnAt(pt.X));
		}

		internal int HeaderHeight { get { return OptionsView.ShowColumns ? RowHeight + 2 : 0; } }

		internal int IndicatorWidth { get { return OptionsView.ShowIndicator ? 12 : 0; } }

		private int RowsInView()
		{
			return Math.Max(1, (ClientSize.Height - HeaderHeight) / RowHeight);
		}

		private int RowAt(int y)
		{
			return y < HeaderHeight ? -1 : (y - HeaderHeight) / RowHeight + _topIndex;
		}

		/// <summary>Left edges and widths of the shown columns; with AutoWidth the columns share the width.</summary>
		internal List<KeyValuePair<TreeListColumn, Rectangle>> ColumnBounds(int top, int height)
		{
			List<TreeListColumn> shown = Columns.Shown();
			int width = ClientSize.Width - IndicatorWidth - (_scroll.Visible ? _scroll.Width : 0);
			int total = shown.Sum(c => c.Width), fixedWidth = shown.Where(c => c.OptionsColumn.FixedWidth).Sum(c => c.Width);
			var bounds = new List<KeyValuePair<TreeListColumn, Rectangle>>();
			int x = IndicatorWidth;
			for (int i = 0; i < shown.Count; i++)
			{
				TreeListColumn c = shown[i];
				int w = c.Width;
				if (OptionsView.AutoWidth && !c.OptionsColumn.FixedWidth && total > fixedWidth)
					w = Math.Max(10, c.Width * (width - fixedWidth) / (total - fixedWidth));
				if (i == shown.Count - 1 && OptionsView.AutoWidth) w = Math.Max(w, IndicatorWidth + width - x);
				bounds.Add(new KeyValuePair<TreeListColumn, Rectangle>(c, new Rectangle(x, top, w, height)));
				x += w;
			}
			return bounds;
		}

		private TreeListColumn ColumnAt(int x)
		{
			return ColumnBounds(0, 1).Where(b => x >= b.Value.Left && x < b.Value.Right).Select(b => b.Key).FirstOrDefault();
		}

		internal int NodeIndent(TreeListNode node)
		{
			return (node.Level + (OptionsView.ShowRoot ? 1 : 0)) * Indent;
		}

		private void MakeVisible(TreeListNode node)
		{
			int index = node == null ? -1 : ShownNodes().IndexOf(node);
			if (index < 0) return;
			if (index < _topIndex) TopVisibleNodeIndex = index;
			else if (index >= _topIndex + RowsInView()) TopVisibleNodeIndex = index - RowsInView() + 1;
		}

		#endregion

		#region Drawing

		/// <summary>The appearance of a cell after the row, selection and NodeCellStyle settings.</summary>
		internal AppearanceObject CellAppearance(TreeListNode node, TreeListColumn column, int row)
		{
			var a = new AppearanceObject { BackColor = BackColor, ForeColor = ForeColor, Font = Font };
			a = Appearance.Row.Over(a);
			if (OptionsView.EnableAppearanceEvenRow && row % 2 == 0) a = Appearance.EvenRow.Over(a);
			if (OptionsView.EnableAppearanceOddRow && row % 2 == 1) a = Appearance.OddRow.Over(a);
			a = column.AppearanceCell.Over(a);
			if (Selection.Contains(node) || node == _focusedNode)
			{
				AppearanceObject selected = !Focused ? Appearance.HideSelectionRow : node == _focusedNode ? Appearance.FocusedRow : Appearance.SelectedRow;
				if (node == _focusedNode && column == FocusedColumn && Focused && Appearance.FocusedCell.Options.UseBackColor) selected = Appearance.FocusedCell;
				if (selected.Options.UseBackColor) a = selected.Over(a);
				else
				{
					a.BackColor = Focused ? SystemColors.Highlight : SystemColors.ControlLight;
					a.ForeColor = Focused ? SystemColors.HighlightText : SystemColors.ControlText;
				}
			}
			NodeCellStyle?.Invoke(this, new GetCustomNodeCellStyleEventArgs(node, column, a));
			return a;
		}

		internal int ImageIndex(TreeListNode node)
		{
			bool focused = node == _focusedNode;
			var e = new GetSelectImageEventArgs(node, focused, focused ? node.SelectImageIndex : node.ImageIndex);
			GetSelectImage?.Invoke(this, e);
			return e.NodeImageIndex;
		}

		internal bool OwnerDraws(CustomDrawNodeCellEventArgs e)
		{
			CustomDrawNodeCell?.Invoke(this, e);
			return e.Handled;
		}

		internal RepositoryItem CellEdit(TreeListNode node, TreeListColumn column)
		{
			var e = new GetCustomNodeCellEditEventArgs(node, column, column.ColumnEdit);
			CustomNodeCellEdit?.Invoke(this, e);
			return e.RepositoryItem;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			List<TreeListNode> shown = ShownNodes();
			int inView = RowsInView();
			_scroll.Visible = shown.Count > inView;
			if (_scroll.Visible)
			{
				_scroll.Maximum = shown.Count - 1;
				_scroll.LargeChange = inView;
				_scroll.Value = Math.Min(_topIndex, _scroll.Maximum);
			}
			Printing.TreeListPainter.Paint(this, e.Graphics, shown, _topIndex, inView + 1);
		}

		#endregion

		#region Mouse, keys and editing

		protected override void OnMouseDown(MouseEventArgs e)
		{
			Focus();
			if (e.Y < HeaderHeight)
			{
				HeaderClicked(ColumnAt(e.X));
				base.OnMouseDown(e);
				return;
			}
			TreeListHitInfo hit = CalcHitInfo(e.Location);
			TreeListNode node = hit.Node;
			if (node != null)
			{
				int indent = IndicatorWidth + NodeIndent(node);
				bool onButton = node.HasChildren && OptionsView.ShowButtons && e.X >= indent - Indent && e.X < indent && hit.Column == Columns.Shown().FirstOrDefault();
				if (onButton)
					node.Expanded = !node.Expanded;
				else if (e.Button == MouseButtons.Left)
					ClickNode(node, hit.Column);
			}
			base.OnMouseDown(e);
		}

		private void HeaderClicked(TreeListColumn column)
		{
			if (column == null || !column.OptionsColumn.AllowSort) return;
			SortOrder order = column.SortOrder == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
			ClearSorting();
			column.SortOrder = order;
			Sort();
		}

		private void ClickNode(TreeListNode node, TreeListColumn column)
		{
			bool again = node == _focusedNode && column == FocusedColumn;
			if (OptionsSelection.MultiSelect && (ModifierKeys & Keys.Control) != 0)
			{
				if (Selection.Contains(node)) Selection.Remove(node); else Selection.Add(node);
			}
			else if (OptionsSelection.MultiSelect && (ModifierKeys & Keys.Shift) != 0 && _focusedNode != null)
			{
				List<TreeListNode> shown = ShownNodes();
				int a = shown.IndexOf(_focusedNode), b = shown.IndexOf(node);
				Selection.Clear();
				Selection.Add(shown.Skip(Math.Min(a, b)).Take(Math.Abs(a - b) + 1));
			}
			else if (!Selection.Contains(node) || Selection.Count > 1)
			{
				Selection.Clear();
				Selection.Add(node);
			}
			FocusedNode = node;
			if (column != null && column.OptionsColumn.AllowFocus) FocusedColumn = column;
			Invalidate();
			if (column != null && (again || CellEdit(node, column) is RepositoryItemCheckEdit)) ShowEditor();
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			TopVisibleNodeIndex = _topIndex - e.Delta / 40;
		}

		protected override bool IsInputKey(Keys keyData)
		{
			Keys key = keyData & Keys.KeyCode;
			return key == Keys.Up || key == Keys.Down || key == Keys.Left || key == Keys.Right || base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.Handled) return;
			List<TreeListNode> shown = ShownNodes();
			int index = shown.IndexOf(_focusedNode);
			// Only the arrow keys and F2 are handled here. The DevExpress tree list also moves the
			// focus by page and to the first or last row.
			switch (e.KeyCode)
			{
				case Keys.Up: if (index > 0) FocusedNode = shown[index - 1]; break;
				case Keys.Down: if (index < shown.Count - 1) FocusedNode = shown[index + 1]; break;
				case Keys.Left: if (_focusedNode != null) { if (_focusedNode.Expanded) _focusedNode.Expanded = false; else if (_focusedNode.ParentNode != null) FocusedNode = _focusedNode.ParentNode; } break;
				case Keys.Right: if (_focusedNode != null) _focusedNode.Expanded = true; break;
				case Keys.F2: ShowEditor(); break;
			}
		}

		/// <summary>Opens the in-place editor on the focused cell if the tree and the column allow it and ShowingEditor does not cancel.</summary>
		public void ShowEditor()
		{
			TreeListNode node = _focusedNode;
			TreeListColumn column = FocusedColumn;
			if (node == null || column == null || !OptionsBehavior.Editable || column.OptionsColumn.ReadOnly || _editor != null) return;
			var cancel = new CancelEventArgs();
			ShowingEditor?.Invoke(this, cancel);
			if (cancel.Cancel) return;
			_editNode = node;
			_editColumn = column;
			if (CellEdit(node, column) is RepositoryItemCheckEdit)
			{
				bool value = node.GetValue(column) is bool && (bool)node.GetValue(column);
				CommitValue(!value);
				HiddenEditor?.Invoke(this, EventArgs.Empty);
				return;
			}
			int row = ShownNodes().IndexOf(node) - _topIndex;
			Rectangle cell = ColumnBounds(HeaderHeight + row * RowHeight, RowHeight).First(b => b.Key == column).Value;
			// Every editable cell except a check edit gets a plain TextBox here. The
			// RepositoryItem only tells check cells apart, and a check cell is toggled at once
			// without an editor. DevExpress builds the in-place editor from the cell's
			// RepositoryItem, such as a combo or spin editor.
			_editor = new TextBox { Bounds = cell, Text = node.GetDisplayText(column), BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
			_editor.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) CloseEditor(true); else if (e.KeyCode == Keys.Escape) CloseEditor(false); };
			_editor.LostFocus += (s, e) => CloseEditor(true);
			Controls.Add(_editor);
			_editor.Focus();
			_editor.SelectAll();
		}

		private void CloseEditor(bool save)
		{
			TextBox editor = _editor;
			if (editor == null) return;
			_editor = null;
			if (save && editor.Text != _editNode.GetDisplayText(_editColumn)) CommitValue(editor.Text);
			Controls.Remove(editor);
			editor.Dispose();
			HiddenEditor?.Invoke(this, EventArgs.Empty);
			Focus();
		}

		private void CommitValue(object value)
		{
			_editNode.SetValue(_editColumn, value);
			CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(_editNode, _editColumn, value));
		}

		#endregion

		public void BeginInit() { }

		public void EndInit() { Invalidate(); }
	}
}
