/*
 * Sets up the offshore cost sheet summary with nine columns. The constructor fills four inherited
 * per-column arrays: display captions, the SummaryCostType each column reports, a header name and
 * a width. The arrays are parallel, so index i in each array describes the same column. All four
 * must keep the same order and length.
 */
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Presentation.CostSheet
{
	internal class OffshoreCostSheetSummaryReport : SummaryReport.CostSheetSummaryReportBase
	{
		public OffshoreCostSheetSummaryReport()
		{
			// The three arrays are sized to nine to match the nine entries in _columnTypes. Adding
			// or removing a column means changing every array and its size together.
			_headerCaptions = new string[9];
			_headerNames = new string[9];
			_headerWidths = new int[9];

			_headerCaptions[0] = "Equipment";
			_headerCaptions[1] = "Materials";
			_headerCaptions[2] = "Fabrication";
			_headerCaptions[3] = "Installation";
			_headerCaptions[4] = "Hook-up & commissioning";
			_headerCaptions[5] = "Design";
			_headerCaptions[6] = "Project management";
			_headerCaptions[7] = "Insurance & certification";
			_headerCaptions[8] = "Contingency";

			_columnTypes = new SummaryCostType[]
		    {
				SummaryCostType.Equipment,
				SummaryCostType.Materials,
				SummaryCostType.Fabrication,
				SummaryCostType.InstallationConstruction,
				SummaryCostType.HookupAndCommissioning,
				SummaryCostType.Design,
				SummaryCostType.ProjectManagement,
				SummaryCostType.InsuranceAndCertification,
				SummaryCostType.Contingency
		    }; 

			_headerNames[0] = "Equipment";
			_headerNames[1] = "Materials";
			_headerNames[2] = "Fabrication";
			_headerNames[3] = "Installation";
			_headerNames[4] = "HUC";
			_headerNames[5] = "DesignProjMan/Design";
			_headerNames[6] = "DesignProjMan/ProjMan";
			_headerNames[7] = "InsCert";
			_headerNames[8] = "ContingTot";

			// Every column gets the same width of 100.
			_headerWidths[0] = 100;
			_headerWidths[1] = 100;
			_headerWidths[2] = 100;
			_headerWidths[3] = 100;
			_headerWidths[4] = 100;
			_headerWidths[5] = 100;
			_headerWidths[6] = 100;
			_headerWidths[7] = 100;
			_headerWidths[8] = 100;
		}
	}
}
