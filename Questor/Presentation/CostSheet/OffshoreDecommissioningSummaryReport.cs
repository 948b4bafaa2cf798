/*
 * Sets up the offshore decommissioning summary with eight columns. It fills the same four
 * inherited per-column arrays as the other summary reports, with captions, cost types, header
 * names and widths aligned by index. Compared with the offshore cost sheet, it drops Equipment,
 * Installation and hook-up columns and adds DecommissioningRemoval and Scrap.
 */
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Presentation.CostSheet
{
	internal class OffshoreDecommissioningSummaryReport : SummaryReport.CostSheetSummaryReportBase
	{
		public OffshoreDecommissioningSummaryReport()
		{
			_headerCaptions = new string[8];
			_headerNames = new string[8];
			_headerWidths = new int[8];

			_headerCaptions[0] = "Materials";
			_headerCaptions[1] = "Fabrication";
			// The \n splits this caption over two lines. The header name at index 2 holds the same
			// words on one line without it.
			_headerCaptions[2] = "Decommissioning\n / removal";
			_headerCaptions[3] = "Design";
			_headerCaptions[4] = "Project management";
			_headerCaptions[5] = "Insurance & certification";
			_headerCaptions[6] = "Contingency";
			_headerCaptions[7] = "Scrap";

			_columnTypes = new SummaryCostType[]
		    {
				SummaryCostType.Materials,
				SummaryCostType.Fabrication,
				SummaryCostType.DecommissioningRemoval,
				SummaryCostType.Design,
				SummaryCostType.ProjectManagement,
				SummaryCostType.InsuranceAndCertification,
				SummaryCostType.Contingency,
				SummaryCostType.Scrap
		    }; 

			_headerNames[0] = "Materials";
			_headerNames[1] = "Fabrication";
			_headerNames[2] = "Decommissioning / removal";
			_headerNames[3] = "DesignProjMan/Design";
			_headerNames[4] = "DesignProjMan/ProjMan";
			_headerNames[5] = "InsCert";
			_headerNames[6] = "ContingTot";
			_headerNames[7] = "Scrap";

			_headerWidths[0] = 100;
			_headerWidths[1] = 100;
			_headerWidths[2] = 100;
			_headerWidths[3] = 100;
			_headerWidths[4] = 100;
			_headerWidths[5] = 100;
			_headerWidths[6] = 100;
			_headerWidths[7] = 100;			
		}
	}
}
