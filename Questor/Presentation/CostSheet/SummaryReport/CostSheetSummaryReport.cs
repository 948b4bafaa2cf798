/*
 * Builds a print-ready cost summary sheet for a field development project, choosing one of several
 * column layouts from the report type. The constructor sets the report flags, profile and
 * project-cost figure first, because CreateReportTemplate and its render helpers read them while
 * filling the sheet from top to bottom. That order is title, project and currency rows, the column
 * header row, one row per component, a totals row, then the subtotal, contingency or scrap,
 * project costs and grand total rows. Component rows are bucketed by the layout's row order,
 * grouped with spacer rows and filled from each component's cost summary, and the totals are
 * spreadsheet formulas over those rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Presentation.CostSheet;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Presentation.CostSheet.SummaryReport {
	/// <summary>
	/// Class to generate the cost summary report that show up as summaries in cost sheet.
	/// </summary>
	/// 
	class CostSheetSummaryReport {
		/// <summary>
		/// First of the per-cost-type component columns; column 0 is a narrow margin, 1 holds
		/// labels, 2 (_START_COL - 2) the row totals and 3 a narrow spacer.
		/// </summary>
		const int _START_COL = 4;
		readonly FarPoint.Win.Spread.CellType.TextCellType _txtType = new FarPoint.Win.Spread.CellType.TextCellType();
		/// <summary>
		/// Zero-based index of the first component row; the rows above it (title, project data, the
		/// header row at 10 and a spacer at 11) stay frozen on screen.
		/// </summary>
		readonly int FirstComponentRow = 12;

		/// <summary>
		/// Report flags set by the constructor before the sheet is built; CostSummaryReportType and
		/// the render helpers derive the title text, currency source and component filtering from
		/// them.
		/// </summary>
		readonly bool _offshore;
		readonly bool _summaryOffOn;
		readonly bool _lngRegas;
		readonly bool _lngLiquefaction;
		readonly ProductionProfile _profile;
		/// <summary>
		/// Raw ProjectCost.MCosts value, written to the project costs row after scaling by one
		/// million.
		/// </summary>
		readonly double _projectCostsPercentage;

		/// <summary>
		/// _cols is the layout's component column count and _headerCols the first component column;
		/// both are set in CreateReportTemplate and bound the column loop in RenderCostCentres.
		/// </summary>
		int _cols;
		int _headerCols;
		readonly SheetView _sheet;

		/// <summary>
		/// Row indices of the closing block, computed in RenderComponentData from the totals row
		/// position and read by RenderTotals, so they are only valid after the component rows are
		/// laid out.
		/// </summary>
		int SubTotalRow;
		int ContingencyScrapRow;
		int ProjectCostsRow;
		int GrandTotalsRow;

		/// <summary>
		/// True for the decommissioning report types: components need a decommissioning cost
		/// engine, costs come from the decommissioning summaries, and the project costs row is left
		/// out.
		/// </summary>
		readonly bool _decomm;

		/// <summary>
		/// The constructor creates the various rows and columns in major sections fo the cost summary spreadsheet
		/// The content is left to another class.
		/// </summary>
		/// <param name="qproject"></param>
		/// <param name="ReportType"></param>
		public CostSheetSummaryReport(QFieldDevProject qproject, ReportTemplateType ReportType) {
			// initialise variables
			_decomm = false;
			_offshore = false;
			_summaryOffOn = false;
			_lngRegas = false;
			_lngLiquefaction = false;

			// _profile and _projectCostsPercentage must be set before the switch, since
			// CreateReportTemplate reads both.
			_profile = qproject.FieldDevProfile;
			_projectCostsPercentage = qproject.ProjectCost.MCosts;

			// Each decommissioning type sets _decomm plus the flag of its matching summary type,
			// so CostSummaryReportType maps it back to that type; OnshoreDecommissioningSummary
			// sets no other flag and maps to OnshoreSummary.
			switch (ReportType) {
				case ReportTemplateType.OffshoreSummary:
					_offshore = true;
					_sheet = CreateReportTemplate(qproject, new OffshoreCostSheetSummaryReport());
					break;
				case ReportTemplateType.OnshoreSummary:
					_sheet = CreateReportTemplate(qproject, new OnshoreCostSheetSummaryReport());
					break;
				case ReportTemplateType.OverallSummary:
					_summaryOffOn = true;
					_sheet = CreateReportTemplate(qproject, new OffOnCostSheetSummaryReport());
					break;
				case ReportTemplateType.LngRegasOnshoreSummary:
					_lngRegas = true;
					_sheet = CreateReportTemplate(qproject, new LngRegasOnshoreCostSheetSummaryReport());
					break;
				case ReportTemplateType.LngLiquefactionOnshoreSummary:
					_lngLiquefaction = true;
					_sheet = CreateReportTemplate(qproject, new LngLiquefactionOnshoreCostSheetSummaryReport());
					break;
				case ReportTemplateType.OnshoreDecommissioningSummary:
					_decomm = true;
					_sheet = CreateReportTemplate(qproject, new OnshoreDecommissioningSummaryReport());
					break;
				case ReportTemplateType.OffshoreDecommissioningSummary:
					_decomm = true;
					_offshore = true;
					_sheet = CreateReportTemplate(qproject, new OffshoreDecommissioningSummaryReport());
					break;
				case ReportTemplateType.LngRegasDecommissioningSummary:
					_decomm = true;
					_lngRegas = true;
					_sheet = CreateReportTemplate(qproject, new LngRegasOnshoreDecommissioningSummaryReport());
					break;
				case ReportTemplateType.LngLiquefactionDecommissioningSummary:
					_decomm = true;
					_lngLiquefaction = true;
					_sheet = CreateReportTemplate(qproject, new OnshoreDecommissioningSummaryReport());
					break;
				case ReportTemplateType.OverallDecommissioningSummary:
					_decomm = true;
					_summaryOffOn = true;
					_sheet = CreateReportTemplate(qproject, new CombinedDecommissioningSummaryReport());
					break;
			}

			// Prints landscape, scaled to one page wide and at most ten pages tall.
			_sheet.PrintInfo.Orientation = PrintOrientation.Landscape;
			_sheet.PrintInfo.SmartPrintPagesWide = 1;
			_sheet.PrintInfo.SmartPrintPagesTall = 10;
		}

		/// <summary>
		/// Get the spreadsheet containing all the cost summary info
		/// </summary>
		public SheetView CostSummarySheet {
			get { return _sheet; }
		}

		internal FpSpread CostSummarySpreadSheet {
			// Wraps the sheet in a new FpSpread on every access.
			get { return new FpSpread { Sheets = { _sheet } }; }
		}

		/// <summary>
		/// Collapses the flags to one of five summary types in the priority order combined,
		/// offshore, LNG regas, LNG liquefaction, else onshore; e.g. OffshoreDecommissioningSummary
		/// sets _decomm and _offshore and yields OffshoreSummary, so the switches below serve
		/// decommissioning reports too.
		/// </summary>
		ReportTemplateType CostSummaryReportType {
			get {
				if (_summaryOffOn)
					return ReportTemplateType.OverallSummary;

				if (_offshore)
					return ReportTemplateType.OffshoreSummary;

				if (_lngRegas)
					return ReportTemplateType.LngRegasOnshoreSummary;

				if (_lngLiquefaction)
					return ReportTemplateType.LngLiquefactionOnshoreSummary;

				return ReportTemplateType.OnshoreSummary;
			}
		}

		bool CaseTypeOffshore {
			// Reads the profile's OffOn property; in the combined report a true value puts the
			// offshore procurement row first.
			get { return _profile.Properties.Items("OffOn").ToBoolean(); }
		}

		/// <summary>
		/// Sets up the spreadsheet columns / rows and calls helpers to set them up
		/// </summary>
		/// <param name="qproject"></param>
		/// <param name="costSheetReport"></param>
		private SheetView CreateReportTemplate(QFieldDevProject qproject, CostSheetSummaryReportBase costSheetReport) {
			// Component columns start at _START_COL, so the sheet needs _START_COL plus the
			// layout's column count; e.g. ten layout columns give 14 columns.
			_headerCols = _START_COL;

			var costSheet = new SheetView();

			_cols = costSheetReport.ComponentHeaderCols;
			costSheet.ColumnCount = _START_COL + costSheetReport.ComponentHeaderCols;

			//Set the number of columns.  We need at least nine for the sub-headings so adjust accordingly
			if (costSheet.ColumnCount < 8) {
				costSheet.ColumnCount = 9;
				costSheet.Columns[8].Width = 80f;
				costSheet.Columns[7].Width = 80f;
			}

			// Applies the background to the columns counted so far, so it must follow the
			// column-count adjustment; it sets row 0 to height 4, which is overridden to 5 below.
			SetCostSheetOverall(costSheet);
			costSheet.FrozenRowCount = FirstComponentRow;

			costSheet.Rows[0].Height = 5f;
			costSheet.Columns[0].Width = 5f;
			costSheet.Columns[3].Width = 5f;

			// Order matters: RenderComponentData also computes the closing row positions and calls
			// RenderTotals, so it runs last.
			RenderHeader(costSheet);
			RenderProjectData(costSheet, _profile);
			RenderCostDatabasesData(costSheet, _profile);
			RenderComponentHeader(costSheet, costSheetReport);
			RenderComponentData(costSheet, costSheetReport, qproject);

			return costSheet;
		}

		/// <summary>
		/// Render the header info at the top of the sheet
		/// </summary>
		/// <param name="costSheet"></param>
		private void RenderHeader(SheetView costSheet) {
			// The title sits in row 1 and spans columns 1 to 4.
			costSheet.Cells[1, 1].ColumnSpan = 4;
			costSheet.Cells[1, 1].ParentStyleName = "MainTitle";

			string development;
			// Builds titles such as OFFSHORE DECOMMISSIONING COST SUMMARY; combined takes priority
			// over the other flags, matching CostSummaryReportType.
			if (_summaryOffOn)
				development = "COMBINED";
			else if (_offshore)
				development = "OFFSHORE";
			else if (_lngRegas)
				development = "LNG REGAS";
			else if (_lngLiquefaction)
				development = "LNG LIQUEFACTION";
			else
				development = "ONSHORE";

			if(_decomm) 
				development += " DECOMMISSIONING";

			costSheet.Cells[1, 1].Value = string.Format("{0} COST SUMMARY", development);
			costSheet.Cells[1, 1].CellType = _txtType;
			costSheet.Cells[1, 2].ColumnSpan = 2;
		}

		/// <summary>
		/// Render the project data into the spreadsheet
		/// </summary>
		/// <param name="costSheet"></param>
		/// <param name="profile"></param>
		private void RenderProjectData(SheetView costSheet, ProductionProfile profile) {
			// Rows 3 to 5 hold label and value pairs in columns 1 and 2; currency and strategy
			// rows follow in rows 6 to 8.
			costSheet.Cells[3, 1].ParentStyleName = "ReportHeading_Title";
			costSheet.Cells[3, 1].Value = "Project";

			costSheet.Cells[3, 2].ParentStyleName = "ReportHeading_Value";
			costSheet.Cells[3, 2].Value = profile.Properties.Items("ProjectName").ToString();

			costSheet.Cells[4, 1].ParentStyleName = "ReportHeading_Title";
			costSheet.Cells[4, 1].Value = "Location";

			costSheet.Cells[4, 2].ParentStyleName = "ReportHeading_Value";
			costSheet.Cells[4, 2].Value = profile.Properties.Items("Region").ToString();

			costSheet.Cells[5, 1].ParentStyleName = "ReportHeading_Title";
			costSheet.Cells[5, 1].Value = "Development type";

			costSheet.Cells[5, 2].ParentStyleName = "ReportHeading_Value";
			// A true MainProduct shows Oil, anything else shows Gas.
			if (_profile.Properties.Items("MainProduct").ToBoolean())
				costSheet.Cells[5, 2].Value = "Oil";
			else
				costSheet.Cells[5, 2].Value = "Gas";
		}

		/// <summary>
		/// Set the row labels on the left of the spreadsheet
		/// </summary>
		/// <param name="costSheet"></param>
		private void RenderTotals(SheetView costSheet) {
			// Labels for the closing block; the values in column 2 are formulas set by
			// RenderComponentData.
			costSheet.Cells[SubTotalRow, 1].ParentStyleName = "ReportHeading_Title";
			costSheet.Cells[SubTotalRow, 1].Value = _decomm ? "Sub total" : "CAPEX sub total";

			costSheet.Cells[SubTotalRow, 2].ParentStyleName = "ReportHeading_Number";

			costSheet.Cells[ContingencyScrapRow, 1].ParentStyleName = "ReportHeading_Title";
			costSheet.Cells[ContingencyScrapRow, 1].Value = _decomm ? "Scrap" : "CAPEX contingency";

			costSheet.Cells[ContingencyScrapRow, 2].ParentStyleName = "ReportHeading_Number";

			// In decommissioning reports GrandTotalsRow equals ProjectCostsRow, so that row holds
			// only the grand total.
			if (!_decomm) {
				costSheet.Cells[ProjectCostsRow, 1].ParentStyleName = "ReportHeading_Title";
				costSheet.Cells[ProjectCostsRow, 1].Value = "Project costs";

				costSheet.Cells[ProjectCostsRow, 2].ParentStyleName = "ReportHeading_Number";
			}

			costSheet.Cells[GrandTotalsRow, 1].ParentStyleName = "ReportHeading_Title";
			costSheet.Cells[GrandTotalsRow, 1].Value = "GRAND TOTAL";

			costSheet.Cells[GrandTotalsRow, 2].ParentStyleName = "ReportHeading_Number";
		}

		private void RenderCostDatabasesData(SheetView costSheet, ProductionProfile profile) {
			costSheet.Cells[6, 1].ParentStyleName = "ReportHeading_Title";
			costSheet.Cells[6, 1].Value = "Currency";

			costSheet.Cells[6, 2].ParentStyleName = "ReportHeading_Value";
			// Only the offshore flag selects the offshore cost database currency, so combined
			// reports use the onshore currency.
			if (_offshore) {
				costSheet.Cells[6, 2].Value = JetDBReader.Cost.GetCurrencyName();
			} else {
				costSheet.Cells[6, 2].Value = JetDBReader.CostOnshore.GetCurrencyName();
			}

			string offshoreContractingStrategy = "";
			// A null strategy property leaves an empty string.
			QValue tempQValue = profile.Properties.Items("OffshoreContractingStrategy");
			if (!tempQValue.IsNull)
				offshoreContractingStrategy = tempQValue.ToString();

			string onshoreContractingStrategy = "";
			tempQValue = profile.Properties.Items("OnshoreContractingStrategy");
			if (!tempQValue.IsNull)
				onshoreContractingStrategy = tempQValue.ToString();

			string procurementStrategyText = "Procurement strategy";
			// Offshore writes the offshore strategy in row 7, onshore and LNG regas write the
			// onshore one, combined writes both in rows 7 and 8, and LNG liquefaction writes no
			// strategy row.
			switch (CostSummaryReportType) {
				case ReportTemplateType.OffshoreSummary:
					FormatProcurementStrategyCells(7, procurementStrategyText, offshoreContractingStrategy, costSheet);
					break;
				case ReportTemplateType.OnshoreSummary:
					FormatProcurementStrategyCells(7, procurementStrategyText, onshoreContractingStrategy, costSheet);
					break;
				case ReportTemplateType.LngRegasOnshoreSummary:
					FormatProcurementStrategyCells(7, procurementStrategyText, onshoreContractingStrategy, costSheet);
					break;
				case ReportTemplateType.OverallSummary:
					procurementStrategyText = procurementStrategyText + ": ";
					var row1title = procurementStrategyText + "Offshore";
					var row2title = procurementStrategyText + "Onshore";

					string firstRowText;
					string secondRowText;
					string firstRowStrategy;
					string secondRowStrategy;
					// Offshore cases list the offshore strategy first, e.g. row 7 reads
					// Procurement strategy: Offshore; onshore cases swap the two rows.
					if (CaseTypeOffshore) {
						firstRowText = row1title;
						secondRowText = row2title;
						firstRowStrategy = offshoreContractingStrategy;
						secondRowStrategy = onshoreContractingStrategy;
					} else {
						firstRowText = row2title;
						secondRowText = row1title;
						firstRowStrategy = onshoreContractingStrategy;
						secondRowStrategy = offshoreContractingStrategy;
					}

					FormatProcurementStrategyCells(7, firstRowText, firstRowStrategy, costSheet);
					FormatProcurementStrategyCells(8, secondRowText, secondRowStrategy, costSheet);
					break;
			}
		}

		private void FormatProcurementStrategyCells(int row, string title, string strategyName, SheetView costSheet) {
			costSheet.Cells[row, 1].ParentStyleName = "ReportHeading_Title";
			costSheet.Cells[row, 1].Value = title;

			costSheet.Cells[row, 2].ParentStyleName = "ReportHeading_Value";
			costSheet.Cells[row, 2].Value = strategyName;
		}

		/// <summary>
		/// Helper function to render out the header rows for the spreadsheet
		/// </summary>
		/// <param name="costSheet"></param>
		/// <param name="costSheetSummaryReport"></param>
		private void RenderComponentHeader(SheetView costSheet, CostSheetSummaryReportBase costSheetSummaryReport) {
			// The header row is two above the first component row (row 10), leaving row 11 as the
			// spacer RenderComponentData uses first; its height is doubled.
			int headerRow = FirstComponentRow - 2;
			const int startCol = 4;
			costSheet.Rows[headerRow].Height *= 2;

			costSheet.Cells[headerRow, 1].ParentStyleName = "ReportHeading_Table_NoRight";
			costSheet.Cells[headerRow, 1].Value = "Cost centre"; 

			costSheet.Cells[headerRow, startCol - 2].ParentStyleName = "ReportHeading_Table";
			costSheet.Cells[headerRow, startCol - 2].Value = "Totals"; 

			for (int col = 0; col < costSheetSummaryReport.ComponentHeaderCols; col++) {
				// Only the last caption cell gets the style without the _NoRight suffix.
				if (col == costSheetSummaryReport.ComponentHeaderCols - 1)
					costSheet.Cells[headerRow, col + startCol].ParentStyleName = "ReportHeading_Table"; 
				else
					costSheet.Cells[headerRow, col + startCol].ParentStyleName = "ReportHeading_Table_NoRight"; 
				costSheet.Cells[headerRow, col + startCol].Value = costSheetSummaryReport.ComponentHeaderCaption(col);
			}
		}

		/// <summary>
		/// Render all the component data into the spreadsheet
		/// </summary>
		/// <param name="costSheet"></param>
		/// <param name="costSheetSummaryReport"></param>
		/// <param name="project"></param>
		private void RenderComponentData(SheetView costSheet, CostSheetSummaryReportBase costSheetSummaryReport, QFieldDevProject project) {
			// Fifty buckets indexed by the layout's row order; a component's position must fall in
			// 0 to 49, and components that share a position keep their ComponentsSorted order.
			var headerLists = new ArrayList[50];

			foreach (QFieldDevComponent qfdc in project.ComponentsSorted) {
				if (qfdc is IQCostEngine) {
					// Decommissioning reports keep only components with a detailed or default
					// decommissioning cost engine; other reports keep every cost engine component.
					if (!(_decomm && !(qfdc is IQDecommCostEngine || qfdc is IQDecommDefaultCostEngine)))
					{
						// Row order is computed before the type filter below, so it is also
						// evaluated for components that are then skipped.
						var row = costSheetSummaryReport.ComponentRowOrder(qfdc);
						// A continue inside this switch moves to the next component, so each
						// single-type report keeps only components of its own CostSummaryType,
						// while the combined report keeps all of them.
						switch (CostSummaryReportType) {
							case ReportTemplateType.OffshoreSummary:
								{
									if (qfdc.CostSummaryType() != RalnoTo.Questor.Domain.Component.CostSummaryReportType.Offshore)
										continue;

									if (headerLists[row] == null)
										headerLists[row] = new System.Collections.ArrayList();

									headerLists[row].Add(qfdc);
								}
							break;
							case ReportTemplateType.OnshoreSummary:
								{
									if (qfdc.CostSummaryType() != RalnoTo.Questor.Domain.Component.CostSummaryReportType.Onshore)
										continue;

									if (headerLists[row] == null)
										headerLists[row] = new System.Collections.ArrayList();

									headerLists[row].Add(qfdc);
								}
							break;
							case ReportTemplateType.OverallSummary: {
								if (headerLists[row] == null)
									headerLists[row] = new ArrayList();

									headerLists[row].Add(qfdc);
							}
							break;
							case ReportTemplateType.LngRegasOnshoreSummary: {
								if (qfdc.CostSummaryType() != RalnoTo.Questor.Domain.Component.CostSummaryReportType.LngRegasOnshore)
									continue;

									if (headerLists[row] == null)
										headerLists[row] = new ArrayList();

									headerLists[row].Add(qfdc);
							}
							break;
							case ReportTemplateType.LngLiquefactionOnshoreSummary: {
								if (qfdc.CostSummaryType() != RalnoTo.Questor.Domain.Component.CostSummaryReportType.LngLiquefactionOnshore)
									continue;

								if (headerLists[row] == null)
									headerLists[row] = new ArrayList();

								headerLists[row].Add(qfdc);
							}
							break;
						}
					}
				}
			}

			// Flattens the buckets in index order, giving the final top-to-bottom order of the
			// component rows.
			var headers = new ArrayList();
			foreach (ArrayList masterList in headerLists)
				if (masterList != null)
					headers.AddRange(masterList);

			headers.TrimToSize();

			// Starts one row above FirstComponentRow because the first component always opens a
			// group and first uses a 5-high spacer row, which puts it at row 12.
			int headerStartRow = FirstComponentRow - 1;
			int lastHeaderStartRow = headerStartRow - 1;

			QFieldDevComponent prev = null;

			foreach (QFieldDevComponent header in headers) {
				if (!(_decomm && !(header is IQDecommCostEngine || header is IQDecommDefaultCostEngine))) {
					string rowStyle = "";
					string dataStyle = "";
					bool indent = false;

					// A new group starts at the first component or on a change of ComponentType,
					// except between two substructure components; e.g. one substructure type
					// followed by another stays in one group, while a substructure followed by a
					// non-substructure starts a new one.
					if (prev == null) {
						indent = true;
					} else if (header.ComponentType != prev.ComponentType) {
						if (!header.IsSubstructure() || (header.IsSubstructure() && !prev.IsSubstructure()))
							indent = true;
					}

					// A group start inserts a 5-high spacer row and uses the Top styles; the
					// page-break count below skips such spacers on the first page.
					if (indent) {
						rowStyle = "RowHeader_Top_NoRight";
						dataStyle = "LIData_Total_Top";
						costSheet.Rows[headerStartRow].Height = 5;
						headerStartRow++;
					} else {
						rowStyle = "RowHeader_NoRight";
						dataStyle = "LIData_Total";
					}

					costSheet.Cells[headerStartRow, 1].ParentStyleName = rowStyle;
					costSheet.Cells[headerStartRow, 1].Value = header.Alias;
					costSheet.Cells[headerStartRow, _START_COL - 2].ParentStyleName = dataStyle;

					IDictionary<SummaryCostType, CostSummaryInfo> costSummary;
					bool ghosted;
					// Capex summary and ghost flag for normal reports; decommissioning uses the
					// detailed engine when UseDetailedDecommissioning is set, which requires the
					// component to implement IQDecommCostEngine, and otherwise the default engine.
					if (!_decomm) {
						costSummary = ((IQCostEngine)header).CapexCostSummary;
						ghosted = header.GhostedCapex;
					} else if (header.UseDetailedDecommissioning)
					{
						costSummary = ((IQDecommCostEngine)header).DecomCostSummary;
						ghosted = header.GhostedDecomm;
					} else {
						costSummary = ((IQDecommDefaultCostEngine)header).DecomCostSummary;
						ghosted = header.GhostedDecomm;
					}

					RenderCostCentres(costSheetSummaryReport, costSheet, headerStartRow, dataStyle, costSummary, ghosted);
					// lastHeaderStartRow ends as the last component row, or 10 when no component
					// is shown.
					lastHeaderStartRow = headerStartRow;
					headerStartRow++;
					prev = header;
				}
			}

			int endCol = costSheetSummaryReport.ComponentHeaderCols;

			// Totals go two rows below the last component with a 5-high spacer between; e.g.
			// components in rows 12 to 20 put the totals in row 22.
			lastHeaderStartRow = lastHeaderStartRow + 2;
			costSheet.Rows[lastHeaderStartRow - 1].Height = 5;

			//Write the Totals
			costSheet.Cells[lastHeaderStartRow, 1].ParentStyleName = "RowHeader_Top_NoRight";
			costSheet.Cells[lastHeaderStartRow, 1].Value = _decomm? "DECOMMISSIONING TOTALS" : "CAPEX TOTALS";

			// A1 row numbers are one-based, so with FirstComponentRow 12 and totals in row 22,
			// SUM(C12:C21) covers zero-based rows 11 to 20: the leading spacer and every component
			// row.
			SpreadHelper.SetFormula(costSheet.Cells[lastHeaderStartRow, _START_COL - 2], "SUM(C" + FirstComponentRow + ":C" + (lastHeaderStartRow - 1) + ")");
			// Sums component column E the same way, then FillRange copies that formula across the
			// remaining component columns.
			SpreadHelper.SetFormula(costSheet.Cells[lastHeaderStartRow, _START_COL], "SUM(E" + FirstComponentRow + ":E" + (lastHeaderStartRow - 1) + ")");
			costSheet.FillRange(lastHeaderStartRow, _START_COL, 1, 1, costSheetSummaryReport.ComponentHeaderCols - 1, FillDirection.Right);
			costSheet.Cells[lastHeaderStartRow, _START_COL - 1].Value = ""; //clear cell because it is merged

			// The total column and the last component column get the full style, and the columns
			// between them get the _NoRight variant.
			costSheet.Cells[lastHeaderStartRow, _START_COL - 2].ParentStyleName = "LIData_Total_Top";
			costSheet.Cells[lastHeaderStartRow, endCol + _START_COL - 1].ParentStyleName = "LIData_Total_Top";
			for (int col = _START_COL; col < endCol + _START_COL - 1; col++) {
				costSheet.Cells[lastHeaderStartRow, col].ParentStyleName = "LIData_Total_Top_NoRight";
			}

			// E.g. totals in row 22 give subtotal 24, contingency or scrap 25, project costs 26
			// and grand total 27, or 26 in decommissioning, where no project costs row exists.
			SubTotalRow = lastHeaderStartRow + 2;
			ContingencyScrapRow = SubTotalRow + 1;
			ProjectCostsRow = ContingencyScrapRow + 1;
			GrandTotalsRow = _decomm ? ContingencyScrapRow + 1 : ProjectCostsRow + 1;

			RenderTotals(costSheet);

			// The contingency or scrap total references the totals-row cell of the last component
			// column.
			SpreadHelper.SetFormula(costSheet.Cells[ContingencyScrapRow, _START_COL - 2], costSheet.Cells[lastHeaderStartRow, costSheetSummaryReport.ComponentHeaderCols + _START_COL - 1].ToString(ReferenceStyle.A1));

			if (!_decomm) {
				// MCosts is scaled by one million before Maths.Round, e.g. 2.5 becomes 2,500,000.
				costSheet.Cells[ProjectCostsRow, _START_COL - 2].Value = Maths.Round(_projectCostsPercentage * 1000000, -3);

				// The grand total is the capex totals cell plus project costs, and the subtotal is
				// derived back from it; with the rows above this gives C23 + C27 and C28-C27-C26,
				// each index plus one for A1.
				SpreadHelper.SetFormula(costSheet.Cells[GrandTotalsRow, _START_COL - 2], string.Format("C{0} + C{1}", lastHeaderStartRow + 1, ProjectCostsRow + 1));
				SpreadHelper.SetFormula(costSheet.Cells[SubTotalRow, _START_COL - 2], string.Format("C{0}-C{1}-C{2}", GrandTotalsRow + 1, ProjectCostsRow + 1, ContingencyScrapRow + 1));
			} else {
				// Decommissioning: the grand total equals the totals row, and the subtotal is that
				// minus scrap.
				SpreadHelper.SetFormula(costSheet.Cells[GrandTotalsRow, _START_COL - 2], string.Format("C{0}", lastHeaderStartRow + 1));
				SpreadHelper.SetFormula(costSheet.Cells[SubTotalRow, _START_COL - 2], string.Format("C{0}-C{1}", GrandTotalsRow + 1, ContingencyScrapRow + 1));
			}

			// Trims the sheet to end at the grand total row, which the combined-report pass below
			// reads through Rows.Count.
			costSheet.RowCount = GrandTotalsRow + 1;
			// Column 1 is sized to its preferred width for the labels, capped at 400.
			costSheet.Columns[1].Width = 10;
			float colWidth = costSheet.GetPreferredColumnWidth(1);

			if (colWidth > 400)
				colWidth = 400;

			costSheet.Columns[1].Width = colWidth;
			costSheet.Columns[2].Width = 200;

			// Component column widths come from the layout, offset by _headerCols.
			for (int col = _headerCols; col < costSheetSummaryReport.ComponentHeaderCols + _headerCols; col++)
				costSheet.Columns[col].Width = costSheetSummaryReport.ComponentHeaderWidth(col - _headerCols); 

			// Rows per printed page are 24, or 30 for the combined report; decommissioning types
			// reach these cases through CostSummaryReportType.
			const int maxRowCount = 24;
			int rowsLeft;

			switch (CostSummaryReportType) {
				case ReportTemplateType.OffshoreSummary:
					rowsLeft = maxRowCount;
					break;
				case ReportTemplateType.OnshoreSummary:
					rowsLeft = maxRowCount;
					break;
				case ReportTemplateType.OverallSummary:
					rowsLeft = maxRowCount + 6;
					break;
				case ReportTemplateType.LngRegasOnshoreSummary:
					rowsLeft = maxRowCount;
					break;
				case ReportTemplateType.LngLiquefactionOnshoreSummary:
					rowsLeft = maxRowCount;
					break;
				default:
					throw new ApplicationException("Unknown report type to generate component data for: " + CostSummaryReportType);
			}

			bool first = true;
			int count = 0;

			// Until the first break only rows taller than 5.1 count, so 5-high spacers are
			// ignored; after it every row counts, and the row where the count reaches the limit
			// gets a page break and restarts the count.
			for (int row = FirstComponentRow; row <= lastHeaderStartRow; row++) {
				if (first == false || costSheet.Rows[row].Height > 5.1) {
					count++;
				}

				if (count == rowsLeft) {
					costSheet.Rows[row].PageBreak = true;
					count = 0;
					first = false;
				}
			}

			// Combined reports clear page breaks from the last eleven rows so no break falls
			// inside them; the sheet always has at least 17 rows, so firstRow stays non-negative.
			if (CostSummaryReportType == ReportTemplateType.OverallSummary) {
				var lastRow = costSheet.Rows.Count - 1;
				var firstRow = lastRow - 10;

				for (int row = firstRow; row <= lastRow; row++) {
					if (costSheet.Rows[row].PageBreak)
						costSheet.Rows[row].PageBreak = false;
				}
			}
		}

		/// <summary>
		/// Writes one component row: the total in column 2 (zero when ghosted) and, unless ghosted,
		/// each layout column whose cost type exists in the summary, leaving missing types blank; a
		/// non-ghosted summary needs a Total entry.
		/// </summary>
		private void RenderCostCentres(CostSheetSummaryReportBase costSheetSummaryReport, SheetView costSheet, int row, string valueStyle, IDictionary<SummaryCostType, CostSummaryInfo> costSummary, bool ghosted) {
			//Total
			costSheet.Cells[row, _START_COL - 2].Value = ghosted ? 0 : costSummary[SummaryCostType.Total].Cost;

			// Iterates the layout's columns using _headerCols and _cols from CreateReportTemplate;
			// only the last column gets the plain style, the others the _NoRight variant.
			for (int col = _START_COL; col < _headerCols + _cols; col++) {
				if (!ghosted) {
					SummaryCostType type = costSheetSummaryReport.GetColumnType(col - _START_COL);
					if (costSummary.ContainsKey(type)) {
						var ii = costSummary[type].Cost;
						costSheet.Cells[row, col].Value = ii;
					}
				}

				if (col == _headerCols + _cols - 1)
					costSheet.Cells[row, col].ParentStyleName = valueStyle;
				else
					costSheet.Cells[row, col].ParentStyleName = valueStyle + "_NoRight";
			}
		}

		/// <summary>
		/// Main function to set up the cpoe cost sheet spreadsheet with defaults.
		/// </summary>
		/// <param name="CostSheet"></param>
		private void SetCostSheetOverall(SheetView CostSheet) {
			// Styles every cell of the sheet's current size with the background, so it must run
			// after the column count is final.
			CostSheet.Cells[0, 0, CostSheet.RowCount - 1, CostSheet.ColumnCount - 1].ParentStyleName = "MainBackground";
			CostSheet.ColumnHeaderVisible = false;
			CostSheet.RowHeaderVisible = false;
			CostSheet.HorizontalGridLine = new GridLine(GridLineType.None);
			CostSheet.VerticalGridLine = new GridLine(GridLineType.None);
			CostSheet.Rows[0].Height = 4;
		}
	}
}
