using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
	/// <summary>
	/// An OPEX tree item held in one sheet cell: the value type of the cell, where it is, and the
	/// units shown beside it.
	/// </summary>
	public class OpexItemValue : OpexItem
	{
		/// <summary>
		/// The sheet cell of an item.
		/// </summary>
		public struct CellLocation
		{
			public CellLocation(int row, int column)
			{
				Row = row;
				Column = column;
			}

			public int Row { get; private set; }

			public int Column { get; private set; }
		}

		public OpexItemValue(string key, string name, QValueType type, int row, int column, string units)
			: base(key, name)
		{
			Type = type;
			Location = new CellLocation(row, column);
			Units = units;
		}

		public QValueType Type { get; private set; }

		public CellLocation Location { get; private set; }

		public string Units { get; private set; }
	}
}
