using System.Collections.Generic;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// A node of the locked values report's copy of an OPEX-style tree (opex, investment
	/// profile, GHG emissions): only the branches that lead to a stored (locked) value.
	/// </summary>
	public class LockedOpexNode : TreeDictionaryNode<string, LockedOpexItem, LockedOpexNode>
	{
		/// <summary>
		/// The branches of the value tree that hold the store's values, in the tree's order. A
		/// stored value whose key the tree no longer has is left out.
		/// </summary>
		public static LockedOpexNode Create(OpexStore store, OpexNode valueTree)
		{
			var root = new LockedOpexNode();
			var stored = store.Values.ToLookup(v => v.Key);
			AddChildren(root, valueTree, stored);
			return root;
		}

		private static void AddChildren(LockedOpexNode locked, OpexNode node, ILookup<string, OpexValue> stored)
		{
			foreach (OpexNode child in node.ChildNodes)
			{
				var item = child.Value as OpexItemValue;
				if (item != null)
				{
					var values = stored[child.Path.ToString()].ToList();
					if (values.Count > 0)
					{
						locked.Add(child.Key, item is OpexItemYearlyValue
							? new LockedOpexItemYearly(item, values)
							: (LockedOpexItem)new LockedOpexItemValue(item, values[0]));
					}
				}
				else if (HoldsStoredValue(child, stored))
				{
					AddChildren(locked.Add(child.Key, new LockedOpexItem(child.Value.Name)), child, stored);
				}
			}
		}

		private static bool HoldsStoredValue(OpexNode node, ILookup<string, OpexValue> stored)
		{
			return stored.Contains(node.Path.ToString()) || node.ChildNodes.Any(c => HoldsStoredValue(c, stored));
		}
	}

	/// <summary>
	/// A heading of the locked values report: a node above the locked values.
	/// </summary>
	public class LockedOpexItem
	{
		public LockedOpexItem(string description)
		{
			Description = description;
		}

		public string Description { get; private set; }
	}

	/// <summary>
	/// A locked value of a single cell.
	/// </summary>
	public class LockedOpexItemValue : LockedOpexItem
	{
		public LockedOpexItemValue(OpexItemValue item, OpexValue value)
			: base(item.Name)
		{
			Unit = item.Units;
			Value = value;
			NumberDecimalPlaces = item.Type == QValueType.Integer ? 0 : (int?)null;
		}

		public string Unit { get; private set; }

		public OpexValue Value { get; private set; }

		/// <summary>
		/// Null leaves the number as the cell formats it.
		/// </summary>
		public int? NumberDecimalPlaces { get; private set; }
	}

	/// <summary>
	/// The locked years of a yearly item, in year order.
	/// </summary>
	public class LockedOpexItemYearly : LockedOpexItem
	{
		public LockedOpexItemYearly(OpexItemValue item, IEnumerable<OpexValue> years)
			: base(item.Name)
		{
			Unit = item.Units;
			Years = years.OrderBy(v => v.Properties["Year"].ToInt()).ToList();
			NumberDecimalPlaces = item.Type == QValueType.Integer ? 0 : (int?)null;
		}

		public string Unit { get; private set; }

		public IEnumerable<OpexValue> Years { get; private set; }

		public int? NumberDecimalPlaces { get; private set; }
	}
}
