// Stand-in for DevExpress XtraTreeList nodes, written from the project's callers.
using System;
using System.Collections.Generic;
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList.Nodes
{
	/// <summary>A row of a tree list: its cell values, child nodes and state.</summary>
	public class TreeListNode
	{
		private readonly Dictionary<int, object> _values = new Dictionary<int, object>();
		private bool _expanded;

		internal TreeListNode(TreeList treeList, TreeListNode parent)
		{
			TreeList = treeList;
			ParentNode = parent;
			Nodes = new TreeListNodes(treeList, this);
		}

		public TreeList TreeList { get; }
		public TreeListNode ParentNode { get; internal set; }
		public TreeListNodes Nodes { get; }
		public object Tag { get; set; }
		public int ImageIndex { get; set; } = -1;
		public int SelectImageIndex { get; set; } = -1;
		public bool HasChildren { get { return Nodes.Count > 0; } }
		public int Level { get { return ParentNode == null ? 0 : ParentNode.Level + 1; } }

		public bool Visible { get; set; } = true;

		public bool Expanded
		{
			get { return _expanded; }
			set
			{
				if (_expanded == value) return;
				if (!value && !TreeList.CanCollapse(this)) return;
				_expanded = value;
				TreeList.Invalidate();
			}
		}

		public bool Selected
		{
			get { return TreeList.Selection.Contains(this); }
			set
			{
				if (value == Selected) return;
				// Without multiple selection the selected node is the focused one.
				if (value && !TreeList.OptionsSelection.MultiSelect) TreeList.FocusedNode = this;
				else if (value) TreeList.Selection.Add(this); else TreeList.Selection.Remove(this);
			}
		}

		/// <summary>The cell value of a column given by position, field name/name/caption or column object.</summary>
		public object GetValue(object columnID)
		{
			object value;
			return _values.TryGetValue(TreeList.ColumnIndex(columnID), out value) ? value : null;
		}

		public void SetValue(object columnID, object value)
		{
			_values[TreeList.ColumnIndex(columnID)] = value;
			TreeList.Invalidate();
		}

		public string GetDisplayText(object columnID)
		{
			return Convert.ToString(GetValue(columnID)) ?? "";
		}

		public void ExpandAll()
		{
			Expanded = true;
			foreach (TreeListNode child in Nodes) child.ExpandAll();
		}
	}

	/// <summary>The child nodes of a node, or the top nodes of a tree list.</summary>
	public class TreeListNodes : IEnumerable<TreeListNode>
	{
		private readonly List<TreeListNode> _nodes = new List<TreeListNode>();
		private readonly TreeList _treeList;

		internal TreeListNodes(TreeList treeList, TreeListNode owner)
		{
			_treeList = treeList;
			ParentNode = owner;
		}

		public TreeListNode ParentNode { get; }
		public int Count { get { return _nodes.Count; } }
		public TreeListNode this[int index] { get { return _nodes[index]; } }
		public TreeListNode FirstNode { get { return _nodes.Count > 0 ? _nodes[0] : null; } }
		public TreeListNode LastNode { get { return _nodes.Count > 0 ? _nodes[_nodes.Count - 1] : null; } }

		public int IndexOf(TreeListNode node) { return _nodes.IndexOf(node); }

		/// <summary>Takes a node and its children out of the tree, from whichever level holds it.</summary>
		public void Remove(TreeListNode node)
		{
			TreeListNodes owner = node.ParentNode == null ? _treeList.Nodes : node.ParentNode.Nodes;
			if (owner._nodes.Remove(node)) _treeList.NodeRemoved(node);
		}

		public void Clear()
		{
			foreach (TreeListNode node in _nodes.ToArray()) Remove(node);
		}

		internal void Add(TreeListNode node) { _nodes.Add(node); }

		internal void Move(TreeListNode node, int index)
		{
			_nodes.Remove(node);
			_nodes.Insert(Math.Max(0, Math.Min(index, _nodes.Count)), node);
		}

		internal void Sort(Comparison<TreeListNode> comparison)
		{
			var sorted = new List<TreeListNode>(_nodes);
			// A stable sort, so equal nodes keep their order.
			sorted.Sort((a, b) => { int r = comparison(a, b); return r != 0 ? r : _nodes.IndexOf(a).CompareTo(_nodes.IndexOf(b)); });
			_nodes.Clear();
			_nodes.AddRange(sorted);
			foreach (TreeListNode node in _nodes) node.Nodes.Sort(comparison);
		}

		public IEnumerator<TreeListNode> GetEnumerator() { return _nodes.GetEnumerator(); }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}
}
