// Stand-in for DevExpress XtraTreeList columns, written from the project's callers.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraTreeList.Columns
{
	/// <summary>A tree list column: caption, field, width, place and options.</summary>
	public class TreeListColumn
	{
		private int _visibleIndex = -1;
		internal TreeList TreeList;

		public string Name { get; set; } = "";
		public string Caption { get; set; } = "";
		public string FieldName { get; set; } = "";
		public object Tag { get; set; }
		public int Width { get; set; } = 75;
		public int AbsoluteIndex { get; set; }
		public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
		public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
		public RepositoryItem ColumnEdit { get; set; }
		internal SortOrder SortOrder { get; set; }

		/// <summary>The place among the shown columns; -1 hides the column.</summary>
		public int VisibleIndex
		{
			get { return _visibleIndex; }
			set { _visibleIndex = value; TreeList?.Invalidate(); }
		}

		public bool Visible
		{
			get { return _visibleIndex >= 0; }
			set
			{
				if (value == Visible) return;
				_visibleIndex = value ? (TreeList == null ? 0 : TreeList.Columns.Max(c => c.VisibleIndex) + 1) : -1;
				TreeList?.Invalidate();
			}
		}
	}

	public class TreeListOptionsColumn
	{
		public bool AllowFocus { get; set; } = true;
		public bool ReadOnly { get; set; }
		public bool AllowMove { get; set; } = true;
		public bool AllowMoveToCustomizationForm { get; set; } = true;
		public bool ShowInCustomizationForm { get; set; } = true;
		public bool AllowSize { get; set; } = true;
		public bool AllowSort { get; set; } = true;
		public bool FixedWidth { get; set; }
	}

	/// <summary>The columns of a tree list, by position, or by field name, name or caption.</summary>
	public class TreeListColumnCollection : IEnumerable<TreeListColumn>
	{
		private readonly List<TreeListColumn> _columns = new List<TreeListColumn>();
		private readonly TreeList _treeList;

		internal TreeListColumnCollection(TreeList treeList) { _treeList = treeList; }

		public int Count { get { return _columns.Count; } }

		public TreeListColumn this[int index] { get { return _columns[index]; } }

		/// <summary>
		/// The lookup falls back to Name and then to Caption when no FieldName matches. The
		/// DevExpress string indexer matches FieldName only and gives null otherwise.
		/// </summary>
		public TreeListColumn this[string name]
		{
			get
			{
				return _columns.FirstOrDefault(c => c.FieldName == name) ?? _columns.FirstOrDefault(c => c.Name == name)
					?? _columns.FirstOrDefault(c => c.Caption == name);
			}
		}

		/// <summary>Adds a new, hidden column at the end.</summary>
		public TreeListColumn Add()
		{
			var column = new TreeListColumn();
			Add(column);
			return column;
		}

		public void Add(TreeListColumn column)
		{
			column.AbsoluteIndex = _columns.Count;
			column.TreeList = _treeList;
			_columns.Add(column);
			_treeList.Invalidate();
		}

		public void AddRange(TreeListColumn[] columns)
		{
			foreach (TreeListColumn column in columns) Add(column);
		}

		public void Clear()
		{
			_columns.Clear();
			_treeList.Invalidate();
		}

		/// <summary>The shown columns, left to right.</summary>
		internal List<TreeListColumn> Shown()
		{
			return _columns.Where(c => c.VisibleIndex >= 0).OrderBy(c => c.VisibleIndex).ToList();
		}

		public IEnumerator<TreeListColumn> GetEnumerator() { return _columns.GetEnumerator(); }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}
}
