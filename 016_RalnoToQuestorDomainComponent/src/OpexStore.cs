using System.Collections.Generic;
using System.Diagnostics;

namespace RalnoTo.Questor.Domain.Component
{
	[DebuggerDisplay("Number of values: {_values.Count}")]
	public class OpexStore
	{
		/// <summary>
		/// Values keep insertion order; duplicates and null are accepted unchecked.
		/// </summary>
		private List<OpexValue> _values = new List<OpexValue>();

		public IEnumerable<OpexValue> Values
		{
			get { return _values; }
		}

		public bool IsEmpty
		{
			get { return _values.Count == 0; }
		}

		public void Add(OpexValue newOpexValue)
		{
			_values.Add(newOpexValue);
		}
	}
}
