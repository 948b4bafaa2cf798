/*
 * Holds a summary layout as parallel per-column arrays read by index, with component row order
 * defaulting to the component's CostSummaryPosition.
 */
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Presentation.CostSheet.SummaryReport {
	/// <summary>
	/// This class holds generic implementation details for cost sheet reports
	/// </summary>
	abstract class CostSheetSummaryReportBase {
		protected string[] _headerCaptions;
		protected string[] _headerNames;
		protected int[] _headerWidths;
		protected SummaryCostType[] _columnTypes;

		public string ComponentHeaderCaption(int col) {
			return _headerCaptions[col];
		}

		public int ComponentHeaderWidth(int col) {
			return _headerWidths[col];
		}

		/// <summary>
		/// The column count comes from _headerNames, so captions, widths and column types need at
		/// least that many entries.
		/// </summary>
		public int ComponentHeaderCols {
			get { return _headerNames.Length; }
		}

		public SummaryCostType GetColumnType(int col) {
			return _columnTypes[col];
		}

		public virtual int ComponentRowOrder(QFieldDevComponent qfdc) {
			return qfdc.CostSummaryPosition();
		}
	}
}
