using FarPoint.Win.Spread;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
	/// <summary>
	/// A node of the tree that names the editable cells of an OPEX-style sheet (opex, investment
	/// profile, GHG emissions). Its path below the root is the key its edited values are stored
	/// under (see OpexKey); the cells of a value node carry an OpexCellData pointing back at it.
	/// </summary>
	public class OpexNode : TreeDictionaryNode<string, OpexItem, OpexNode>
	{
		public OpexNode()
		{
		}

		public OpexNode(OpexItem item)
			: base(item.Key, item)
		{
		}

		/// <summary>
		/// Adds a child node for the item, keyed by the item's key.
		/// </summary>
		public OpexNode Add(OpexItem item)
		{
			return Add(item.Key, item);
		}

		/// <summary>
		/// Adds a grouping node under the parent.
		/// </summary>
		public static OpexNode Create(OpexNode parent, string key, string name)
		{
			return parent.Add(new OpexItem(key, name));
		}

		/// <summary>
		/// Adds a node for the value in one cell of the sheet and tags that cell with it.
		/// </summary>
		public static OpexNode CreateValue(SheetView sheet, OpexNode parent, string key, string name, QValueType type, int row, int column, string units = null)
		{
			OpexNode node = parent.Add(new OpexItemValue(key, name, type, row, column, units));
			sheet.Cells[row, column].Tag = new OpexCellData(node);
			return node;
		}

		/// <summary>
		/// Adds a node for a value per year, the years running down the column from the given row,
		/// and tags each of those cells with it.
		/// </summary>
		public static OpexNode CreateYearlyValueVertical(SheetView sheet, OpexNode parent, string key, string name, QValueType type, int row, int column, int years, string units)
		{
			OpexNode node = parent.Add(new OpexItemYearlyValue(key, name, type, row, column, years, units));
			for (int year = 0; year < years; year++)
			{
				sheet.Cells[row + year, column].Tag = new OpexCellData(node);
			}
			return node;
		}
	}
}
