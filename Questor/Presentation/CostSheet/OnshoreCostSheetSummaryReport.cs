/*
 * Sets up the onshore cost sheet summary with eight columns. It fills the inherited caption, cost
 * type, header name and width arrays, which stay aligned by index. It has a Prefabrication column
 * where the offshore sheet has Fabrication, and it has no hook-up and commissioning column.
 */
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Presentation.CostSheet
{
	internal class OnshoreCostSheetSummaryReport : SummaryReport.CostSheetSummaryReportBase
	{
		public OnshoreCostSheetSummaryReport()
		{
			_headerCaptions = new string[8];
			_headerNames = new string[8];
			_headerWidths = new int[8];

			_headerCaptions[0] = "Equipment";
			_headerCaptions[1] = "Materials";
			_headerCaptions[2] = "Prefabrication";
			// The "Construction" column uses SummaryCostType.InstallationConstruction, not a separate
			// construction type.
			_headerCaptions[3] = "Construction";
			_headerCaptions[4] = "Design";
			_headerCaptions[5] = "Project management";
			_headerCaptions[6] = "Insurance & certification";
			_headerCaptions[7] = "Contingency";

			_columnTypes = new SummaryCostType[]
		    {
				SummaryCostType.Equipment,
				SummaryCostType.Materials,
				SummaryCostType.Prefabrication,
				SummaryCostType.InstallationConstruction,
				SummaryCostType.Design,
				SummaryCostType.ProjectManagement,
				SummaryCostType.InsuranceAndCertification,
				SummaryCostType.Contingency
		    }; 

			_headerNames[0] = "Equipment"; 
			// The header names at indexes 1 and 3 each join two names with a pipe in one string.
			// The caption and cost type at those same indexes are single values.
			_headerNames[1] = "Materials|MaterialsAndConstruction"; 
			_headerNames[2] = "Prefabrication"; 
			_headerNames[3] = "Construction|Installation"; 
			_headerNames[4] = "DesignProjMan/Design"; 
			_headerNames[5] = "DesignProjMan/ProjMan"; 
			_headerNames[6] = "InsCert"; 
			_headerNames[7] = "ContingTot"; 

			// Every column gets the same width of 100.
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
