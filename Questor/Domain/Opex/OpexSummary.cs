using System.Collections.Generic;
using System.Linq;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Domain.Opex
{
	/// <summary>
	/// The combined OPEX of all facility sheets: each item and year is the sum of the sheets'
	/// values. It holds no edits of its own; UpdateOverallSummary takes in the edits made on the
	/// other sheets since.
	/// </summary>
	public class OpexSummary : OpexBase
	{
		private readonly IEnumerable<OpexBase> _segments;

		public OpexSummary(Opex owner, IEnumerable<OpexBase> segments)
			: base(owner, "Summary", "Summary", CostSummaryReportType.None)
		{
			_segments = segments;
		}

		protected override IEnumerable<QFieldDevComponent> Components
		{
			get { return Enumerable.Empty<QFieldDevComponent>(); }
		}

		protected override int ItemRowCount
		{
			get { return Items.Length; }
		}

		protected override void WriteItems(OpexNode segmentNode)
		{
			int row = FirstItemRow;
			foreach (var item in Items)
			{
				WriteLabels(item.Item2, item.Item3, row);
				SetItemRow(item.Item1, row);
				WriteRowTotal(row++);
			}
			UpdateOverallSummary();
		}

		public void UpdateOverallSummary()
		{
			for (int i = 0; i < Items.Length; i++)
			{
				for (int year = 1; year <= FieldLife; year++)
				{
					var cell = OpexSheet.Cells[FirstItemRow + i, FirstYearColumn + year - 1];
					cell.StyleName = "Value";
					cell.Value = _segments.Sum(s => s.GetValue(Items[i].Item1, year));
				}
			}
		}
	}
}
