// Stand-in for DevExpress.Data, written from the project's callers: the default comparison of
// cell values that tree list sorting uses when no CompareNodeValues handler decides.
using System;
using System.Collections;

namespace DevExpress.Data
{
	internal static class ValueComparer
	{
		/// <summary>Nulls first, numbers by value, other values by their text.</summary>
		internal static int Compare(object a, object b)
		{
			if (a == null || b == null) return a == null ? (b == null ? 0 : -1) : 1;
			if (a is IConvertible && b is IConvertible && !(a is string) && !(b is string))
			{
				try { return Convert.ToDouble(a).CompareTo(Convert.ToDouble(b)); }
				catch (Exception) { }
			}
			return a.GetType() == b.GetType() && a is IComparable ? Comparer.Default.Compare(a, b) : string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture);
		}
	}
}
