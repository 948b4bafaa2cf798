// Stand-in for DevExpress XtraTreeList, written from the project's callers: the painter that
// draws a tree list's header, rows, tree buttons, images and cells.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraTreeList.Printing
{
	/// <summary>Draws a tree list onto a surface.</summary>
	internal static class TreeListPainter
	{
		internal static void Paint(TreeList treeList, Graphics g, List<TreeListNode> shown, int top, int rows)
		{
			AppearanceObject empty = treeList.Appearance.Empty;
			g.Clear(empty.Options.UseBackColor ? empty.BackColor : treeList.BackColor);
			int rowHeight = treeList.RowHeight;
			if (treeList.OptionsView.ShowColumns)
				PaintHeader(treeList, g, treeList.ColumnBounds(0, treeList.HeaderHeight));
			TreeListColumn treeColumn = treeList.Columns.Shown().Count > 0 ? treeList.Columns.Shown()[0] : null;
			Color lineColor = treeList.Appearance.HorzLine.Options.UseForeColor ? treeList.Appearance.HorzLine.ForeColor : SystemColors.ControlLight;
			for (int row = top; row < shown.Count && row < top + rows; row++)
			{
				TreeListNode node = shown[row];
				int y = treeList.HeaderHeight + (row - top) * rowHeight;
				foreach (var cell in treeList.ColumnBounds(y, rowHeight))
				{
					Rectangle bounds = cell.Value;
					if (cell.Key == treeColumn)
					{
						int indent = treeList.NodeIndent(node);
						if (node.HasChildren && treeList.OptionsView.ShowButtons)
							PaintButton(g, new Rectangle(bounds.Left + indent - TreeList.Indent + 4, y + (rowHeight - 9) / 2, 9, 9), node.Expanded);
						bounds = new Rectangle(bounds.Left + indent, y, bounds.Width - indent, rowHeight);
						int image = treeList.ImageIndex(node);
						ImageList images = treeList.SelectImageList;
						if (images != null && image >= 0 && image < images.Images.Count)
						{
							images.Draw(g, bounds.Left, y + (rowHeight - images.ImageSize.Height) / 2, image);
							bounds = new Rectangle(bounds.Left + images.ImageSize.Width + 2, y, bounds.Width - images.ImageSize.Width - 2, rowHeight);
						}
					}
					PaintCell(treeList, g, node, cell.Key, bounds, row);
				}
				if (treeList.OptionsView.ShowHorzLines)
					using (var pen = new Pen(lineColor))
						g.DrawLine(pen, treeList.IndicatorWidth, y + rowHeight - 1, treeList.ClientSize.Width, y + rowHeight - 1);
			}
		}

		private static void PaintHeader(TreeList treeList, Graphics g, List<KeyValuePair<TreeListColumn, Rectangle>> columns)
		{
			AppearanceObject header = treeList.Appearance.HeaderPanel;
			Font font = header.Options.UseFont && header.Font != null ? header.Font : treeList.Font;
			Color color = header.Options.UseForeColor ? header.ForeColor : SystemColors.ControlText;
			g.FillRectangle(SystemBrushes.Control, 0, 0, treeList.ClientSize.Width, treeList.HeaderHeight);
			foreach (var column in columns)
			{
				ControlPaint.DrawBorder3D(g, column.Value, Border3DStyle.Etched);
				// The sort order shows as a triangle character after the caption text, where
				// DevExpress draws a sort glyph in the header.
				string caption = column.Key.Caption + (column.Key.SortOrder == SortOrder.Ascending ? " \u25B2" : column.Key.SortOrder == SortOrder.Descending ? " \u25BC" : "");
				TextRenderer.DrawText(g, caption, font, Rectangle.Inflate(column.Value, -3, 0), color, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
			}
		}

		private static void PaintButton(Graphics g, Rectangle box, bool expanded)
		{
			g.FillRectangle(Brushes.White, box);
			g.DrawRectangle(Pens.Gray, box);
			int mid = box.Top + box.Height / 2;
			g.DrawLine(Pens.Black, box.Left + 2, mid, box.Right - 2, mid);
			if (!expanded) g.DrawLine(Pens.Black, box.Left + box.Width / 2, box.Top + 2, box.Left + box.Width / 2, box.Bottom - 2);
		}

		private static void PaintCell(TreeList treeList, Graphics g, TreeListNode node, TreeListColumn column, Rectangle bounds, int row)
		{
			if (bounds.Width <= 0) return;
			AppearanceObject a = treeList.CellAppearance(node, column, row);
			object value = node.GetValue(column);
			using (var back = new SolidBrush(a.BackColor))
				g.FillRectangle(back, bounds);
			if (treeList.OwnerDraws(new CustomDrawNodeCellEventArgs(g, bounds, node, column, value, a))) return;
			if (treeList.CellEdit(node, column) is RepositoryItemCheckEdit)
			{
				var box = new Rectangle(bounds.Left + (bounds.Width - 13) / 2, bounds.Top + (bounds.Height - 13) / 2, 13, 13);
				ControlPaint.DrawCheckBox(g, box, value is bool && (bool)value ? ButtonState.Checked | ButtonState.Flat : ButtonState.Flat);
				return;
			}
			TextRenderer.DrawText(g, node.GetDisplayText(column), a.Font ?? treeList.Font, Rectangle.Inflate(bounds, -2, 0), a.ForeColor,
				TextAlign.Flags(a.TextOptions.HAlignment) | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
		}
	}
}
