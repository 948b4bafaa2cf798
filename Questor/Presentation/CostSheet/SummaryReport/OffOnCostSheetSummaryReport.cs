/*
 * Defines the combined offshore and onshore layout: ten cost columns of width 100, each with a
 * caption, a name and the SummaryCostType read for it. Its row order stacks offshore, onshore, LNG
 * regas and LNG liquefaction positions one after another.
 */
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation.CostSheet.SummaryReport;

namespace RalnoTo.Questor.Presentation.CostSheet.SummaryReport {
	/// <summary>
	/// This class hold the details for the CostSheetSummaryReport class
	/// It holds info specific to combined offshore and onshore costs
	/// </summary>
	class OffOnCostSheetSummaryReport : CostSheetSummaryReportBase {
		public OffOnCostSheetSummaryReport() {
			_headerCaptions = new string[10];
			_headerNames = new string[10];
			_headerWidths = new int[10];
			_headerCaptions[0] = "Equipment";
			_headerCaptions[1] = "Materials";
			_headerCaptions[2] = "Fabrication";
			_headerCaptions[3] = "Prefabrication";
			_headerCaptions[4] = "Installation/ Construction";
			_headerCaptions[5] = "Hook-up & commissioning";
			_headerCaptions[6] = "Design";
			_headerCaptions[7] = "Project management";
			_headerCaptions[8] = "Insurance & certification";
			_headerCaptions[9] = "Contingency";
			// Column k reads the cost type at index k, in the same order as the captions, so the
			// last column is Contingency, which the main report's contingency row references.
			_columnTypes = new SummaryCostType[] { SummaryCostType.Equipment, SummaryCostType.Materials, SummaryCostType.Fabrication, SummaryCostType.Prefabrication, SummaryCostType.InstallationConstruction, SummaryCostType.HookupAndCommissioning, SummaryCostType.Design, SummaryCostType.ProjectManagement, SummaryCostType.InsuranceAndCertification, SummaryCostType.Contingency };
			_headerNames[0] = "Equipment";
			_headerNames[1] = "Materials|MaterialsAndConstruction";
			_headerNames[2] = "Fabrication";
			_headerNames[3] = "Prefabrication";
			_headerNames[4] = "Installation|Construction";
			_headerNames[5] = "HUC";
			_headerNames[6] = "DesignProjMan/Design";
			_headerNames[7] = "DesignProjMan/ProjMan";
			_headerNames[8] = "InsCert";
			_headerNames[9] = "ContingTot";
			_headerWidths[0] = 100;
			_headerWidths[1] = 100;
			_headerWidths[2] = 100;
			_headerWidths[3] = 100;
			_headerWidths[4] = 100;
			_headerWidths[5] = 100;
			_headerWidths[6] = 100;
			_headerWidths[7] = 100;
			_headerWidths[8] = 100;
			_headerWidths[9] = 100;
		}

		/// <summary>
		/// Delegates to the single-type layout and adds the position counts of the types placed
		/// before it; e.g. an onshore component at position 3 lands at 3 plus the offshore count,
		/// below every offshore row. Other types return 0, and the result must stay under the main
		/// report's 50 buckets.
		/// </summary>
		public override int ComponentRowOrder(QFieldDevComponent qfdc) {
			int row = 0;
			switch (qfdc.CostSummaryType()) {
				case CostSummaryReportType.Offshore:
					row = new OffshoreCostSheetSummaryReport().ComponentRowOrder(qfdc);
					break;
				case CostSummaryReportType.Onshore:
					// A new layout object is created on each call just to read its row order.
					row = new OnshoreCostSheetSummaryReport().ComponentRowOrder(qfdc) + CostSummaryDetails.OffshoreReportPositionCount();
					break;
				case CostSummaryReportType.LngRegasOnshore:
					row = new LngRegasOnshoreCostSheetSummaryReport().ComponentRowOrder(qfdc) + CostSummaryDetails.OffshoreReportPositionCount() + CostSummaryDetails.OnshoreReportPositionCount();
					break;
				case CostSummaryReportType.LngLiquefactionOnshore:
					row = new LngLiquefactionOnshoreCostSheetSummaryReport().ComponentRowOrder(qfdc) + CostSummaryDetails.OffshoreReportPositionCount() + CostSummaryDetails.OnshoreReportPositionCount() + CostSummaryDetails.LngRegasReportPositionCount();
					break;
			}
			return row;
		}
	}
}
