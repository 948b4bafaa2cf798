/*
 * Sets up the onshore decommissioning summary with two columns, DecommissioningRemoval and Scrap.
 * It fills the inherited caption, cost type, header name and width arrays at matching indexes, and
 * each array holds exactly two entries.
 */
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Presentation.CostSheet
{
	internal class OnshoreDecommissioningSummaryReport : SummaryReport.CostSheetSummaryReportBase
	{
		public OnshoreDecommissioningSummaryReport()
		{
			_headerCaptions = new string[2];
			_headerNames = new string[2];
			_headerWidths = new int[2];

			_headerCaptions[0] = "Decommissioning\n / removal";
			_headerCaptions[1] = "Scrap";

			_columnTypes = new SummaryCostType[]
		    {
				SummaryCostType.DecommissioningRemoval,
				SummaryCostType.Scrap
		    }; 

			_headerNames[0] = "Decommissioning / removal";
			_headerNames[1] = "Scrap";

			_headerWidths[0] = 100;
			_headerWidths[1] = 100;
		}
	}
}
