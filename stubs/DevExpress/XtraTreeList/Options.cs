// Stand-in for DevExpress XtraTreeList options, appearances, selection and event arguments,
// written from the project's callers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
	public enum DrawFocusRectStyle { None, CellFocus, RowFocus }

	public class TreeListOptionsView
	{
		public bool ShowColumns { get; set; } = true;
		public bool ShowIndicator { get; set; } = true;
		public bool ShowRoot { get; set; } = true;
		public bool ShowButtons { get; set; } = true;
		public bool ShowHorzLines { get; set; } = true;
		public bool AutoWidth { get; set; } = true;
		public bool EnableAppearanceEvenRow { get; set; }
		public bool EnableAppearanceOddRow { get; set; }
		public DrawFocusRectStyle FocusRectStyle { get; set; } = DrawFocusRectStyle.CellFocus;
	}

	public class TreeListOptionsBehavior
	{
		public bool Editable { get; set; } = true;
		public bool PopulateServiceColumns { get; set; }
		public bool ResizeNodes { get; set; } = true;
		public bool ShowToolTips { get; set; } = true;
	}

	/// <summary>Customization, menu and find-panel switches (held; the stand-in has no such menus).</summary>
	public class TreeListOptionsCustomization
	{
		public bool AllowFilter { get; set; } = true;
		public bool AllowQuickHideColumns { get; set; } = true;
	}

	public class TreeListOptionsMenu
	{
		public bool EnableColumnMenu { get; set; } = true;
		public bool EnableFooterMenu { get; set; } = true;
		public bool EnableNodeMenu { get; set; } = true;
		public bool ShowAutoFilterRowItem { get; set; } = true;
		public bool ShowExpandCollapseItems { get; set; } = true;
	}

	public class TreeListOptionsSelection
	{
		public bool MultiSelect { get; set; }
	}

	public class TreeListOptionsFind
	{
		public bool AllowFindPanel { get; set; } = true;
	}

	public class TreeListLookAndFeel
	{
		public bool UseDefaultLookAndFeel { get; set; } = true;
		public bool UseWindowsXPTheme { get; set; }
	}

	/// <summary>The appearances of the parts of a tree list.</summary>
	public class TreeListAppearanceCollection
	{
		public AppearanceObject Empty { get; } = new AppearanceObject();
		public AppearanceObject EvenRow { get; } = new AppearanceObject();
		public AppearanceObject OddRow { get; } = new AppearanceObject();
		public AppearanceObject Row { get; } = new AppearanceObject();
		public AppearanceObject FocusedCell { get; } = new AppearanceObject();
		public AppearanceObject FocusedRow { get; } = new AppearanceObject();
		public AppearanceObject SelectedRow { get; } = new AppearanceObject();
		public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
		public AppearanceObject FooterPanel { get; } = new AppearanceObject();
		public AppearanceObject GroupButton { get; } = new AppearanceObject();
		public AppearanceObject GroupFooter { get; } = new AppearanceObject();
		public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
		public AppearanceObject HorzLine { get; } = new AppearanceObject();
		public AppearanceObject VertLine { get; } = new AppearanceObject();
		public AppearanceObject TreeLine { get; } = new AppearanceObject();
		public AppearanceObject Preview { get; } = new AppearanceObject();
	}

	/// <summary>The selected nodes, in the order they were selected.</summary>
	public class TreeListMultiSelection : IEnumerable<TreeListNode>
	{
		private readonly List<TreeListNode> _nodes = new List<TreeListNode>();
		private readonly TreeList _treeList;

		/// <summary>A selection of the given tree list's nodes; only the tree list's own Selection raises its SelectionChanged.</summary>
		public TreeListMultiSelection(TreeList treeList) { _treeList = treeList; }

		public int Count { get { return _nodes.Count; } }
		public TreeListNode this[int index] { get { return _nodes[index]; } }

		public void Add(TreeListNode node)
		{
			if (node == null || _nodes.Contains(node)) return;
			_nodes.Add(node);
			Changed();
		}

		public void Add(IEnumerable<TreeListNode> nodes)
		{
			foreach (TreeListNode node in nodes) Add(node);
		}

		public void Remove(TreeListNode node)
		{
			if (_nodes.Remove(node)) Changed();
		}

		public void Clear()
		{
			if (_nodes.Count == 0) return;
			_nodes.Clear();
			Changed();
		}

		private void Changed()
		{
			if (_treeList.Selection == this) _treeList.OnSelectionChanged();
		}

		public bool Contains(TreeListNode node) { return _nodes.Contains(node); }

		public IEnumerator<TreeListNode> GetEnumerator() { return _nodes.GetEnumerator(); }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	/// <summary>What lies under a point of a tree list.</summary>
	public class TreeListHitInfo
	{
		internal TreeListHitInfo(TreeListNode node, TreeListColumn column)
		{
			Node = node;
			Column = column;
		}

		/// <summary>
		/// Only the node and the column under the point are held. The DevExpress hit info also
		/// reports which part of the tree list was hit, through its HitInfoType.
		/// </summary>
		public TreeListNode Node { get; }
		public TreeListColumn Column { get; }
	}

	#region Event arguments

	public class NodeEventArgs : EventArgs
	{
		public NodeEventArgs(TreeListNode node) { Node = node; }

		public TreeListNode Node { get; }
	}

	public class FocusedNodeChangedEventArgs : NodeEventArgs
	{
		public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) : base(node) { OldNode = oldNode; }

		public TreeListNode OldNode { get; }
	}

	public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

	public class BeforeCollapseEventArgs : NodeEventArgs
	{
		public BeforeCollapseEventArgs(TreeListNode node) : base(node) { }

		public bool CanCollapse { get; set; } = true;
	}

	public delegate void BeforeCollapseEventHandler(object sender, BeforeCollapseEventArgs e);

	public class CellValueChangedEventArgs : NodeEventArgs
	{
		public CellValueChangedEventArgs(TreeListNode node, TreeListColumn column, object value) : base(node)
		{
			Column = column;
			Value = value;
		}

		public TreeListColumn Column { get; }
		public object Value { get; }
	}

	public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

	public class GetCustomNodeCellEditEventArgs : NodeEventArgs
	{
		public GetCustomNodeCellEditEventArgs(TreeListNode node, TreeListColumn column, RepositoryItem item) : base(node)
		{
			Column = column;
			RepositoryItem = item;
		}

		public TreeListColumn Column { get; }
		public RepositoryItem RepositoryItem { get; set; }
	}

	public delegate void GetCustomNodeCellEditEventHandler(object sender, GetCustomNodeCellEditEventArgs e);

	public class GetCustomNodeCellStyleEventArgs : NodeEventArgs
	{
		public GetCustomNodeCellStyleEventArgs(TreeListNode node, TreeListColumn column, AppearanceObject appearance) : base(node)
		{
			Column = column;
			Appearance = appearance;
		}

		public TreeListColumn Column { get; }
		public AppearanceObject Appearance { get; }
	}

	public delegate void GetCustomNodeCellStyleEventHandler(object sender, GetCustomNodeCellStyleEventArgs e);

	public class CustomDrawNodeCellEventArgs : NodeEventArgs
	{
		public CustomDrawNodeCellEventArgs(Graphics graphics, Rectangle bounds, TreeListNode node, TreeListColumn column, object cellValue, AppearanceObject appearance) : base(node)
		{
			Graphics = graphics;
			Bounds = bounds;
			Column = column;
			CellValue = cellValue;
			CellText = node.GetDisplayText(column);
			Appearance = appearance;
		}

		public Graphics Graphics { get; }
		public Rectangle Bounds { get; }
		public TreeListColumn Column { get; }
		public object CellValue { get; }
		public string CellText { get; }
		public AppearanceObject Appearance { get; }
		/// <summary>True when the handler has drawn the cell itself.</summary>
		public bool Handled { get; set; }
	}

	public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);

	public class GetSelectImageEventArgs : NodeEventArgs
	{
		public GetSelectImageEventArgs(TreeListNode node, bool focused, int imageIndex) : base(node)
		{
			FocusedNode = focused;
			NodeImageIndex = imageIndex;
		}

		public bool FocusedNode { get; }
		public int NodeImageIndex { get; set; }
	}

	public delegate void GetSelectImageEventHandler(object sender, GetSelectImageEventArgs e);

	public class CompareNodeValuesEventArgs : EventArgs
	{
		public CompareNodeValuesEventArgs(TreeListNode node1, TreeListNode node2, TreeListColumn column, SortOrder sortOrder)
		{
			Node1 = node1;
			Node2 = node2;
			Column = column;
			SortOrder = sortOrder;
			NodeValue1 = node1.GetValue(column);
			NodeValue2 = node2.GetValue(column);
		}

		public TreeListNode Node1 { get; }
		public TreeListNode Node2 { get; }
		public object NodeValue1 { get; }
		public object NodeValue2 { get; }
		public TreeListColumn Column { get; }
		public SortOrder SortOrder { get; }
		/// <summary>Below 0 puts Node1 first in ascending order, above 0 puts Node2 first.</summary>
		public int Result { get; set; }
	}

	public delegate void CompareNodeValuesEventHandler(object sender, CompareNodeValuesEventArgs e);

	#endregion
}
