using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
	/// <summary>
	/// An OPEX tree item with one cell per year down a column: Location is the cell of year 1 and
	/// year N is N - 1 rows below it.
	/// </summary>
	public class OpexItemYearlyValue : OpexItemValue
	{
		public OpexItemYearlyValue(string key, string name, QValueType type, int row, int column, int years, string units)
			: base(key, name, type, row, column, units)
		{
			Years = years;
		}

		public int Years { get; private set; }
	}
}
