/*
 * Builds a protected FarPoint Spread worksheet that reports greenhouse-gas emissions, and beside
 * it a tree of OpexNode objects that binds editable cells to named values. ReportSheet writes the
 * sections from top to bottom: headings, a summary table, production and surface processing,
 * electricity generation, maintenance and the emissions factors. A zero-based row index is passed
 * through the section and row builders, and each one returns the row index it ended on. Values are
 * written as spreadsheet formulas whose A1 references add one to the zero-based row. Factors and
 * section totals become sheet custom names, so earlier formulas can name totals that later
 * sections define or define again. Integer cell tags record where each section starts and ends.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Drawing = System.Drawing;
using FarPoint.Win.Spread;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Opex;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Emissions
{
    /// <summary>
    /// Holds the sheet being built, the row positions of the summary buttons, and the cell
    /// addresses shared between sections. Each call to ReportSheet creates a new sheet and
    /// overwrites these shared fields, so the sections only make sense when written in the order
    /// ReportSheet uses.
    /// </summary>
    class GhgEmissionsReport
    {
        #region Constants

        /// <summary>
        /// Column letters for building A1-style references. They depend only on constants, so the
        /// order in which the static fields are initialised does not matter. With AsciiA at 65, the
        /// units column 3 gives "D", totals 4 gives "E", combustion 5 gives "F", flaring 6 gives
        /// "G" and venting 7 gives "H".
        /// </summary>
        static string ColLetter_ColUnits = ColLetterFromCount(ColUnits);
        static string ColLetter_ColTotals = ColLetterFromCount(ColTotals);
        static string ColLetter_ColCombustion = ColLetterFromCount(ColCombustion);
        static string ColLetter_ColFlaring = ColLetterFromCount(ColFlaring);
        static string ColLetter_ColVenting = ColLetterFromCount(ColVenting);
        /// <summary>
        /// CO2 and CH4 share the combustion and flaring columns, so these give "F" and "G" as well.
        /// The venting and fugitives tables reuse those two columns under CO2 and CH4 headings.
        /// </summary>
        static string ColLetter_ColCO2 = ColLetterFromCount(ColCO2);
        static string ColLetter_ColCH4 = ColLetterFromCount(ColCH4);

        /// <summary>
        /// Maps a zero-based column index to a single letter by adding it to the character code of
        /// 'A', so 4 becomes 'E'. Only indices 0 to 25 produce a letter, which covers every column
        /// this sheet uses (0 to 8).
        /// </summary>
        private static string ColLetterFromCount(int columnCount) { return ((char)(columnCount + AsciiA)).ToString(); }

        /// <summary>
        /// Row-count threshold for the page-break checks in the venting and fugitives tables. Once
        /// a table ends more than 50 rows below the current page top, a break is set above that
        /// table.
        /// </summary>
        private const int PageLength_rows = 50;

        /// <summary> Column index for first column of heading row </summary>
        private const int ColHead0 = 0;
        /// <summary> Column index for line item heading </summary>
        private const int ColHead1 = 1;
        /// <summary> Column index for everything that's not the line item heading </summary>
        private const int ColHead2 = 2;
        /// <summary> Column index for units </summary>
        private const int ColUnits = 3;
        /// <summary> Column index for the totals </summary>
        private const int ColTotals = 4;
        /// <summary> Column index for totals from various activities </summary>
        private const int ColCombustion = 5;
        /// <summary>
        /// Flaring column G. The gas tables also use it as the CH4 column through ColCH4.
        /// </summary>
        private const int ColFlaring = 6;
        /// <summary>
        /// Venting column H. It holds venting and fugitives amounts in the summary tables and is
        /// left empty in the combustion and flaring table.
        /// </summary>
        private const int ColVenting = 7;
        /// <summary> Column index for last column </summary>
        private const int ColLast = 8;

        /// <summary> Column index for CO2 in GHG section (same as combustion) </summary>
        private const int ColCO2 = ColCombustion;
        /// <summary> Column index for CH4 in GHG section (same as flaring) </summary>
        private const int ColCH4 = ColFlaring;

        /// <summary>
        /// Unit label written beside every emissions row. The formulas reach tonnes of CO2
        /// equivalent by dividing gram-based factors by 1000000, or by using tonne-based fuel
        /// factors, and then multiplying by a GWP custom name.
        /// </summary>
        private const string EmissionsUnits = "teCO2e";
        /// <summary>
        /// Matches AddIntensityTotal, which divides tonnes by 1000 times the BOE total in MMBOE.
        /// For example, 50000 te over 10 MMBOE gives 50000/(1000*10) = 5 kgCO2e/BOE.
        /// </summary>
        private const string EmissionsIntensityUnits = "kgCO2e/BOE";
        /// <summary>
        /// Unit labels shown beside the venting and fugitives factor rows. They are display text
        /// only and never enter a formula.
        /// </summary>
        private const string VentingGasEmissionUnits = "g/MMscf";   // "Gas emission"
        private const string WellMaintenanceUnits = "g/event";
        private const string TurbineCompressorVentingUnits = "g/event";
        private const string GasPipelineRepairUnits = "g/km.year";
        private const string GasPipelinePiggingUnits = "g/event";
        private const string FugitivesGasEmissionsUnits = "g/unit.year";
        private const string FugitivesGasOthersUnits = "g/year";

        /// <summary>
        /// Keys for OpexNode children. MaintenanceTableKey is also the visible title "Maintenance"
        /// in AddMaintenanceSummaryTable. ThirdPartyPowerTableKey is joined with
        /// "CombustionTotalEmissions" to form the custom name of the power table's total.
        /// </summary>
        private const string MaintenanceTableKey = "Maintenance";                                   // The worksheet table for the "Maintenance" section
        private const string ThirdPartyPowerTableKey = "ThirdPartyPower";                           // The worksheet table for the "Third party power" section

        private const string InspectionAndMaintenanceTableKey = "InspAndMaint";                     // The sheet table for "Inspection and maintenance".  (Note difference between it and the node name)
        private const string LogisticsAndConsumablesTableKey = "LogsAndCons";                       // The sheet table for "Logistics and consumables"
        private const string WellMaintenanceTableKey = "WellMaint";                                 // The sheet table for "Well maintenance"
        private const string GasPipelinesMaintenanceTableKey = "GasPipelinesMaint";                                 // The sheet table for "Gas pipelines"
        /// <summary>
        /// The combustion well table and the venting well table use different keys and hang under
        /// different parents (the maintenance node and its Venting child), so their value paths do
        /// not collide.
        /// </summary>
        private const string WellMaintenanceVentingTableKey = "WellMaintVent";                      // The sheet table for "Well maintenance"

        /// <summary>
        /// Character code of 'A', the base that ColLetterFromCount adds column indices to.
        /// </summary>
        private const int AsciiA = 65;

        public const double FlareCombustionEfficiency = 0.96;

        #endregion

        #region Members

        /// <summary>
        /// The sheet under construction. Every Add method writes to it, so ReportSheet must create
        /// it before any of them runs.
        /// </summary>
        private SheetView _reportSheet = null;
        /// <summary>
        /// Root node supplied by the caller. Each section passes it, or one of its children, to
        /// OpexNode.Create as the parent of its own subtree.
        /// </summary>
        private readonly OpexNode _reportNode = null;

        #endregion

        #region Construction

        /// <summary>
        /// Only stores its inputs; no sheet exists until ReportSheet is called.
        /// </summary>
        public GhgEmissionsReport(GhgExternalData externalData, OpexNode reportNode)
        {
            ExternalData = externalData;
            _reportNode = reportNode;
        }

        #endregion

        #region Properties

        /// <summary> Row index of the production and surface processing item in the summary table </summary>
        private int rowProdAndSurfaceProc { get; set; } = 0;
        /// <summary> Row index of the electricity generation item in the summary table </summary>
        private int rowThirdPartyPower { get; set; } = 0;
        /// <summary> Row index of the maintenance item in the summary table </summary>
        private int rowMaintenance { get; set; } = 0;
        /// <summary> Row index of the emissions factors button </summary>
        private int rowEmissionsFactors { get; set; } = 0;

        /// <summary>
        /// Absolute addresses, such as "$E$120", of the Total emissions cells of the venting and
        /// fugitives tables. SetPSVentAndFugitivesTotalName joins them into the
        /// PSVentAndFugitivesTotal name. While a table has not been written its address stays "0",
        /// so the sum falls back to that literal; for example, "0+$E$160" when there are no venting
        /// items.
        /// </summary>
        public string CellAddressPSP_PSVentingTotal = "0";
        public string CellAddressPSP_PSFugitivesTotal = "0";

        /// <summary>  External data </summary>
        private GhgExternalData ExternalData { get; }

        #endregion

        #region Methods

        /// <summary>
        /// Creates a new sheet on each call and writes the sections in a fixed order. The summary
        /// table must come first: it stores the button rows in which later sections record their
        /// start rows, and those fields are 0 before it runs. Returns the finished, protected
        /// sheet, trimmed to nine columns and to two rows below the last row index reached.
        /// </summary>
        public SheetView ReportSheet()
        {
            _reportSheet = new SheetView();
            _reportSheet.SheetName = "GHG emissions";
            // Grid lines and the row and column headers are switched off. Any borders come from
            // the named styles applied to each cell.
            _reportSheet.HorizontalGridLine = new GridLine(GridLineType.None);
            _reportSheet.VerticalGridLine = new GridLine(GridLineType.None);
            _reportSheet.ColumnHeaderVisible = false;
            _reportSheet.RowHeaderVisible = false;

            // Column 2 is the widest because it carries the item labels. Columns 4 to 7 share one
            // width for the numbers, and column 8 is a narrow margin after the venting column.
            _reportSheet.SetColumnWidth(ColHead0, 30.0f);
            _reportSheet.SetColumnWidth(ColHead1, 26.0f);
            _reportSheet.SetColumnWidth(ColHead2, 251.0f);
            _reportSheet.SetColumnWidth(ColUnits, 90.0f);
            _reportSheet.SetColumnWidth(ColTotals, 110.0f);
            _reportSheet.SetColumnWidth(ColCombustion, 110.0f);
            _reportSheet.SetColumnWidth(ColFlaring, 110.0f);
            _reportSheet.SetColumnWidth(ColVenting, 110.0f);
            _reportSheet.SetColumnWidth(ColLast, 12.0f);

            // Row capacity is grown before each section rather than calculated in advance. The
            // final RowCount set below replaces these estimates.
            ExpandReportRows();

            // Zero-based index of the last row written. Each builder starts one or more rows below
            // it and returns the row it ended on.
            Int32 row = 0;

            row = AddReportHeadings(row);

            ExpandReportRows();

            row = AddReportSummaryTable(row);

            ExpandReportRows();

            row = AddProductionAndSurfaceProcessingSection(row, _reportNode);

            ExpandReportRows();

            row = AddThirdPartyPowerSection(row, _reportNode);

            ExpandReportRows();

            row = AddMaintenanceSection(row, _reportNode);

            ExpandReportRows();

            row = AddEmissionsFactors(row, _reportNode);

            // Protection is switched on only once every cell has been written.
            _reportSheet.Protect = true;
            // Column 8 is the last one used, so the sheet has nine columns. This RowCount discards
            // any rows added by ExpandReportRows beyond two past the last row index.
            _reportSheet.ColumnCount = ColLast + 1;
            _reportSheet.RowCount = row + 2;

            // Runs after the final counts are set, so only the retained cells are visited.
            FloodSheetWithFiller(_reportSheet);

            return _reportSheet;
        }

        /// <summary>
        /// Adds 20 rows per component to RowCount; for example, 3 components add 60 rows on every
        /// call. With no components the count does not change. Count() enumerates Components again
        /// on each call.
        /// </summary>
        private void ExpandReportRows()
        {
            var rowCount = _reportSheet.RowCount + (ExternalData.Components.Count() * 20);
            _reportSheet.RowCount = rowCount;
        }

        /// <summary>
        /// Writes an Emissions row whose CH4 formula goes into column G, with a total in column E
        /// that just points at that cell. At zero-based row 40 the total reads "G41", because A1
        /// references are one-based. Returns the row it wrote, so callers refer to it as row + 1.
        /// </summary>
        private int AddItemEmissionsCh4(int row, String emissionsFormula, int headingTextIndent = 0)
        {
            ++row;
            _reportSheet.Cells[row, ColHead1].StyleName = "labelBoxedLeft";
            string indentString = new string(' ', headingTextIndent);
            var cell = _reportSheet.Cells[row, ColHead2];
            cell.Text = indentString + "Emissions";
            cell.StyleName = "labelBoxedRight";
            cell = _reportSheet.Cells[row, ColUnits];
            cell.Text = EmissionsUnits;
            cell.StyleName = "labelBoxed";

            cell = _reportSheet.Cells[row, ColFlaring];
            cell.StyleName = "No0dp";
            SpreadHelper.SetFormula(cell, emissionsFormula);

            cell = _reportSheet.Cells[row, ColTotals];
            cell.StyleName = "No0dp";
            var ch4 = ColLetterFromCount(ColCH4);
            var colLetterCH4CurrentRow = $"{ch4}{row + 1}";
            SpreadHelper.SetFormula(cell, colLetterCH4CurrentRow);

            return row;
        }


        /// <summary>
        /// Writes the title on the row passed in (0 from ReportSheet) and the project name on the
        /// row below, both spanning all nine columns. Returns the project-name row.
        /// </summary>
        private int AddReportHeadings(Int32 row)
        {
            var cell = _reportSheet.Cells[row, ColHead0];
            cell.Text = "GHG emissions";
            cell.StyleName = "bldBlkOnWht";
            cell.ColumnSpan = ColLast + 1;
      
            row++;
            cell = _reportSheet.Cells[row, ColHead0];
            cell.Text = ExternalData.ProjectName;
            cell.StyleName = "projectName";
            cell.ColumnSpan = ColLast + 1;

            return row;
        }

        /// <summary>
        /// Builds the report's top summary. It writes one button row per area, whose cells show
        /// custom names defined by later sections, then a Total emissions and intensity pair over
        /// those rows, the BOE production figure and the emissions-factors button. It records each
        /// button row so later sections can tag it with their start row, and stores the summary's
        /// own range in the tags of row 0.
        /// </summary>
        private int AddReportSummaryTable(Int32 row)
        {
            // One blank row below the project name, then the column-heading row on the next
            // increment.
            row++;

            row++;
            SetTotalsHeadingCells(row, new[] { "Combustion", "Flaring", "Venting & fugitives"});

            // Each builder collects "+Xn" references to the button rows' cells for one column,
            // later summed in the Total emissions row. Combustion gets three entries, venting two
            // and flaring one.
            StringBuilder combustionTotalCellReferences = new StringBuilder();
            StringBuilder flaringTotalCellReferences = new StringBuilder();
            StringBuilder ventingTotalCellReferences = new StringBuilder();// one bottom cell

            row = ReportSummarySectionHeading(row, "Production");
            // The names shown here are defined later in the build: PAndSCombustionTotalEmissions
            // in the production summary sub-table, PSFlaringTotal by the combustion and flaring
            // table, and PSVentAndFugitivesTotal by SetPSVentAndFugitivesTotalName. These literal
            // strings must stay equal to those constants.
            row = AddTableHyperlinkItem(row, "btnProdAndSurfaceProc", "PAndSCombustionTotalEmissions", "PSFlaringTotal", "PSVentAndFugitivesTotal");
            // row is zero-based, so row + 1 is its one-based A1 number. A button at index 5 adds
            // "+F6".
            combustionTotalCellReferences.Append($"+{ColLetter_ColCombustion}{row + 1}");
            flaringTotalCellReferences.Append($"+{ColLetter_ColFlaring}{row + 1}");
            ventingTotalCellReferences.Append($"+{ColLetter_ColVenting}{row + 1}");
            // Stored so AddProductionAndSurfaceProcessingSection can tag this button row with the
            // section's title row.
            rowProdAndSurfaceProc = row;

            row = ReportSummarySectionHeading(row, "Electricity generation");
            // The concatenation gives "ThirdPartyPowerCombustionTotalEmissions", the name
            // AddThirdPartyPowerTable defines on its total cell. Only the combustion column is
            // filled for this area.
            row = AddTableHyperlinkItem(row, "btnThirdPartyPower", ThirdPartyPowerTableKey + "CombustionTotalEmissions", null, null);
            combustionTotalCellReferences.Append($"+{ColLetter_ColCombustion}{row + 1}");
            rowThirdPartyPower = row;

            row = ReportSummarySectionHeading(row, "Operational");
            // Maintenance feeds both combustion and venting. Both names are defined by
            // AddSummaryTotalAndIntensity at the end of the maintenance summary table.
            row = AddTableHyperlinkItem(row, "btnMaintenance", CustomNames.TotalSummary.MaintCombustionTotalEmissions, null, CustomNames.TotalSummary.MaintVentingTotalEmissions);
            combustionTotalCellReferences.Append($"+{ColLetter_ColCombustion}{row + 1}");
            ventingTotalCellReferences.Append($"+{ColLetter_ColVenting}{row + 1}");
            rowMaintenance = row;

            row = InsertHalfRow(row);

            // Writes the Total emissions and Emissions intensity rows. The returned row is the
            // intensity row.
            row = ReportSummarySectionTotals(row, combustionTotalCellReferences.ToString(), flaringTotalCellReferences.ToString(), ventingTotalCellReferences.ToString());
            // Together with the next increment, this leaves one blank row before the BOE row.
            row++;

            row++;
            var heading = _reportSheet.Cells[row, ColHead1];
            heading.Text = "Total BOE equivalent production";
            heading.StyleName = "labelBoxed";
            heading.ColumnSpan = 2;
            var units = _reportSheet.Cells[row, ColUnits];
            units.Text = "MMBOE";
            units.StyleName = "labelBoxed";
            var totals = _reportSheet.Cells[row, ColTotals];
            // The BOE total is stored as a plain value. The intensity formulas embed the same
            // number as a literal instead of referring to this cell.
            totals.Value = ExternalData.TotalBoe_MMbbl;
            totals.StyleName = "No2dp";
            row++;

            row++;
            var btnEmissionsFactors = _reportSheet.Cells[row, ColHead1];
            // A boxed cell spanning both label columns, with the emissions-factors button style.
            // Its row is kept so AddEmissionsFactors can tag it with the factors' start row.
            btnEmissionsFactors.Border = new FarPoint.Win.LineBorder(Drawing.Color.Black, 1, true, true, true, true);
            btnEmissionsFactors.StyleName = "btnEmissionsFactors";
            btnEmissionsFactors.ColumnSpan = 2;
            rowEmissionsFactors = row;

            // Create tag for iterating through tables
            _reportSheet.Cells[0, ColTopOfSectionPointer].Tag = 0;
            // Tags hold row indices, not text. Column 0 of a button row holds the start row of its
            // section, and column 1 of that start row holds one past the section's last row. For
            // the summary itself, the button row and the start row are both row 0.
            _reportSheet.Cells[0, ColBottomOfSectionPointer].Tag = row + 1;

            return row;
        }

        /// <summary>
        /// Tag columns for section ranges. They coincide with ColHead0 and ColHead1, so the tags
        /// sit on cells that may also carry text and styles.
        /// </summary>
        private const int ColTopOfSectionPointer = 0;
        private const int ColBottomOfSectionPointer = 1;

        /// <summary>
        /// Writes a boxed title across the two label columns on the next row and returns that row.
        /// The units cell is boxed too, so the border runs on.
        /// </summary>
        private int ReportSummarySectionHeading(int row, string title)
        {
            ++row;
            var heading = _reportSheet.Cells[row, ColHead1];
            heading.Text = title;
            heading.StyleName = "labelBoxed";
            heading.ColumnSpan = 2;

            _reportSheet.Cells[row, ColUnits].StyleName = "labelBoxed";
            return row;
        }

        /// <summary>
        /// Writes a button cell, styled by name, in the label column of the next row, then fills
        /// its value columns through AddTableItemValues. A null name leaves its column blank.
        /// </summary>
        private int AddTableHyperlinkItem(int row, string buttonStyle, string combustionCustomName, string flaringCustomName, string ventingCustomName)
        {
            row++;
            _reportSheet.Cells[row, ColHead1].StyleName = "labelBoxedLeft";
            var btnReport = _reportSheet.Cells[row, ColHead2];
            btnReport.StyleName = buttonStyle;
            btnReport.ColumnSpan = 1;
            
            AddTableItemValues(row, combustionCustomName, flaringCustomName, ventingCustomName);
            
            return row;
        }

        /// <summary>
        /// Like AddTableHyperlinkItem, but with a text heading across both label columns instead of
        /// a button. The maintenance summary uses it.
        /// </summary>
        private int AddTableItem(int row, string heading, string combustionCustomName, string flaringCustomName, string ventingCustomName)
        {
            row++;

            var head = _reportSheet.Cells[row, ColHead1];
            head.Text = heading;
            head.StyleName = "labelBoxed";
            head.ColumnSpan = 2;

            AddTableItemValues(row, combustionCustomName, flaringCustomName, ventingCustomName);

            return row;
        }

        /// <summary>
        /// Fills the units cell and each of the combustion, flaring and venting cells that has a
        /// name, each set to a bare custom name, and sums the filled ones in the Totals column. At
        /// index 10 with combustion and venting names, the total reads "+F11+H11". With all three
        /// names null, the total formula is an empty string.
        /// </summary>
        private void AddTableItemValues(int row, string combustionCustomName, string flaringCustomName, string ventingCustomName)
        {
            var units = _reportSheet.Cells[row, ColUnits];
            units.Text = EmissionsUnits;
            units.StyleName = "labelBoxed";

            // Collects references only for the columns actually written, so unused columns never
            // enter the sum.
            StringBuilder entireEstimateForThisRow = new StringBuilder();
            
            // ---------- Combustion -----------------
            if (!string.IsNullOrEmpty(combustionCustomName))
            {
                var cell = _reportSheet.Cells[row, ColCombustion];
                SpreadHelper.SetFormula(cell, combustionCustomName);
                cell.StyleName = "No0dp";
                entireEstimateForThisRow.Append($"+{ColLetter_ColCombustion}{row + 1}");
            }

            // ---------- Flaring -----------------
            if (!string.IsNullOrEmpty(flaringCustomName))
            {
                var cell = _reportSheet.Cells[row, ColFlaring];
                SpreadHelper.SetFormula(cell, flaringCustomName);
                cell.StyleName = "No0dp";
                entireEstimateForThisRow.Append($"+{ColLetter_ColFlaring}{row + 1}");
            }

            // ---------- Venting -----------------
            if (!string.IsNullOrEmpty(ventingCustomName))
            {
                var cell = _reportSheet.Cells[row, ColVenting];
                SpreadHelper.SetFormula(cell, ventingCustomName);
                cell.StyleName = "No0dp";
                entireEstimateForThisRow.Append($"+{ColLetter_ColVenting}{row + 1}");
            }

            // Row total
            var totalCell = _reportSheet.Cells[row, ColTotals];
            SpreadHelper.SetFormula(totalCell, entireEstimateForThisRow.ToString()); 
            totalCell.StyleName = "No0dp";
        }

        /// <summary>
        /// Describes one production line item: its label, the column (combustion or flaring) its
        /// emissions go into, and its offshore and onshore CO2 amounts in Mscf.
        /// AddProductionAndSurfaceProcessingTableItem converts those amounts to tonnes.
        /// </summary>
        internal class TableItemValues
        {
            public TableItemValues(string title, int columnNumber, double cO2EmissionsOffshore_Mscf, double cO2EmissionsOnshore_Mscf)
            {
                Title = title;
                ColumnNumber = columnNumber;
                CO2EmissionsOffshore_Mscf = cO2EmissionsOffshore_Mscf;
                CO2EmissionsOnshore_Mscf = cO2EmissionsOnshore_Mscf;
            }

            public string Title { get; }
            public int ColumnNumber { get; }
            public double CO2EmissionsOffshore_Mscf { get; }
            public double CO2EmissionsOnshore_Mscf { get; }
        }

        /// <summary>
        /// Passes the three per-column reference lists to AddTotalAndIntensityRows in order, so
        /// they land in F, G and H. Returns the intensity row.
        /// </summary>
        internal int ReportSummarySectionTotals(int row, string combustionFormula, string flaringFormula, string ventingFormula)
        {
            row = AddTotalAndIntensityRows(row, new[] { combustionFormula, flaringFormula, ventingFormula });
            return row;
        }

        /// <summary>
        /// Production and surface processing (combustion, flaring, venting, fugitives)
        /// </summary>
        /// <param name="row">int</param>
        /// <param name="parentNode">OpexNode</param>
        /// <returns>Int32</returns>
        private int AddProductionAndSurfaceProcessingSection(int row, OpexNode parentNode)
        {
            // Two blank rows after the previous section's last row; the section title goes on the
            // third.
            row++;
            row++;
            string sectionName = "Production and surface processing";
            row++;
            var production = _reportSheet.Cells[row, ColHead0];
            production.Text = sectionName;
            production.StyleName = "flatText";
            production.ColumnSpan = ColHead2 + 1; // Columns [0], [1] joined for the heading rows

            //Add OpexNode for production and surface processing
            OpexNode productionAndSurfaceProcessing = OpexNode.Create(parentNode, "ProdAndSurfaceProc", sectionName);
            //Add Sheet tagging  for this section of the report
            int productionAndSurfaceProcessingTableStart = row;
            // Links the summary's production button row to this section by storing the title row
            // in the button row's column 0 tag.
            _reportSheet.Cells[rowProdAndSurfaceProc, ColTopOfSectionPointer].Tag = productionAndSurfaceProcessingTableStart;

            row = InsertHalfRow(row);

            // Order matters for the names. The sub-table below defines the PS names as "0". The
            // combustion, venting and fugitives tables that follow define them again on their real
            // total cells, and the combined name is set last.
            row = AddProductionAndSurfaceProcessingSectionSummary(row);

            row = AddProductionAndSurfaceProcessingTable(row);

            row = AddProductionAndSurfaceProcessingVenting(row, productionAndSurfaceProcessing);

            row = AddProductionAndSurfaceProcessingFugitives(row, productionAndSurfaceProcessing);

            // Column 1 of the title row gets one past the section's last row.
            _reportSheet.Cells[productionAndSurfaceProcessingTableStart, ColBottomOfSectionPointer].Tag = row + 1;

            // Both addresses are known only now, so the combined name is set again with them.
            // Before this call it held "0+0".
            SetPSVentAndFugitivesTotalName();

            return row;
        }

        /// <summary>
        /// Sets the custom name once we have both parts of the total.
        /// </summary>
        private void SetPSVentAndFugitivesTotalName()
        {
            // Builds the formula from the two absolute addresses, for example "$E$120+$E$185". A
            // part whose table was not written stays "0". Both call sites pass the same name to
            // AddCustomName.
            _reportSheet.AddCustomName($"{CustomNames.ProductionAndSurfaceProcessing.PSVentAndFugitivesTotal}",
                $"{CellAddressPSP_PSVentingTotal}" + "+" + $"{CellAddressPSP_PSFugitivesTotal}", 0, 0, true, string.Empty);
        }

        /// <summary>
        /// Writes a heading row, one row whose combustion, flaring and venting cells show the PS
        /// custom names, and a totals and intensity pair over that row. The names are defined as
        /// "0" here and defined again by the tables below, so this row can refer to tables written
        /// after it. It ends by naming the Total emissions cells PAndS…TotalEmissions for the
        /// report summary.
        /// </summary>
        private int AddProductionAndSurfaceProcessingSectionSummary(int row)
        {
            // Includes the venting and fugitives column, unlike the combustion and flaring table.
            row = AddProductionAndSurfaceProcessingTableHeading(row, true);
            StringBuilder combustionTotalCellReferences = new StringBuilder();
            StringBuilder flaringTotalCellReferences = new StringBuilder();
            StringBuilder ventingTotalCellReferences = new StringBuilder();// one bottom cell

            row++;
            var head = _reportSheet.Cells[row, ColHead1];
            head.Text = "Production and surface processing";
            head.StyleName = "labelBoxed";
            head.ColumnSpan = 2;
            var units = _reportSheet.Cells[row, ColUnits];
            units.Text = EmissionsUnits;
            units.StyleName = "labelBoxed";
            // -------------- Total
            var totalFormula = $"{ColLetter_ColCombustion}{row + 1}+{ColLetter_ColFlaring}{row + 1}+{ColLetter_ColVenting}{row + 1}";
            // The row total adds the three columns of this row; at index 30 it reads
            // "F31+G31+H31".
            var totalCell = _reportSheet.Cells[row, ColTotals];
            SpreadHelper.SetFormula(totalCell, totalFormula);
            totalCell.StyleName = "No0dp";

            // -------------- Combustion
            totalCell = _reportSheet.Cells[row, ColCombustion];
            // The cell shows only the name, so its value follows whatever PSCombustionTotal is
            // bound to when the sheet calculates.
            SpreadHelper.SetFormula(totalCell, $"{CustomNames.ProductionAndSurfaceProcessing.PSCombustionTotal}");
            totalCell.StyleName = "No0dp";
            combustionTotalCellReferences.Append($"+{ColLetter_ColCombustion}{row + 1}");

            // -------------- Flaring
            totalCell = _reportSheet.Cells[row, ColFlaring];
            SpreadHelper.SetFormula(totalCell, $"{CustomNames.ProductionAndSurfaceProcessing.PSFlaringTotal}");
            totalCell.StyleName = "No0dp";
            flaringTotalCellReferences.Append($"+{ColLetter_ColFlaring}{row + 1}");

            // -------------- Venting
            totalCell = _reportSheet.Cells[row, ColVenting];
            SpreadHelper.SetFormula(totalCell, $"{CustomNames.ProductionAndSurfaceProcessing.PSVentAndFugitivesTotal}");
            totalCell.StyleName = "No0dp";
            ventingTotalCellReferences.Append($"+{ColLetter_ColVenting}{row + 1}");

            // Define the custom names that back up the formulae in the  cells, 
            // but are used or referred to in the formulae of other worksheet tables to avoid circular reference errors.
            _reportSheet.AddCustomName($"{CustomNames.ProductionAndSurfaceProcessing.PSCombustionTotal}", "0", 0, 0);
            // These placeholders match the names the three value cells above already use.
            _reportSheet.AddCustomName($"{CustomNames.ProductionAndSurfaceProcessing.PSFlaringTotal}", "0", 0, 0);
            _reportSheet.AddCustomName($"{CustomNames.ProductionAndSurfaceProcessing.PSVentingTotal}", "0", 0, 0);
            // Reset to "0" on every build, so the combined name is "0+0" until the venting and
            // fugitives tables store their addresses.
            CellAddressPSP_PSVentingTotal = "0";
            _reportSheet.AddCustomName($"{CustomNames.ProductionAndSurfaceProcessing.PSFugitivesTotal}", "0", 0, 0);
            CellAddressPSP_PSFugitivesTotal = "0";
            // Gives PSVentAndFugitivesTotal its first definition of "0+0".
            SetPSVentAndFugitivesTotalName();


            row = InsertHalfRow(row);

            // Each reference list holds only this one row, so every total equals the row above it;
            // combustion, for example, is "+F31".
            row = AddTotalAndIntensityRows(row, new[] { combustionTotalCellReferences.ToString(), flaringTotalCellReferences.ToString(), ventingTotalCellReferences.ToString() });

            // AddTotalAndIntensityRows returns the intensity row, so row - 1 is the Total
            // emissions row whose cells these names denote.
            _reportSheet.AddCustomName($"{CustomNames.TotalSummary.PAndSCombustionTotalEmissions}", $"{this._reportSheet.Cells[row - 1, ColCombustion]}", 0, 0);
            _reportSheet.AddCustomName($"{CustomNames.TotalSummary.PAndSFlaringTotalEmissions}", $"{this._reportSheet.Cells[row - 1, ColFlaring]}", 0, 0);
            _reportSheet.AddCustomName($"{CustomNames.TotalSummary.PAndSVentingTotalEmissions}", $"{this._reportSheet.Cells[row - 1, ColVenting]}", 0, 0);

            return row;
        }

        /// <summary>
        /// Writes the combustion and flaring table: four fixed items, plus two named CO2 sources
        /// for each side present. Each row's emissions come from Mscf amounts multiplied by a GWP
        /// name. The table's Total emissions cells then become PSCombustionTotal and
        /// PSFlaringTotal, replacing the "0" placeholders.
        /// </summary>
        private int AddProductionAndSurfaceProcessingTable(int row)
        {
            // Three increments leave two blank rows before the subheading.
            row++;
            row++;
            row++;

            var head = _reportSheet.Cells[row, ColHead1];
            head.Text = "Combustion and flaring";
            head.StyleName = "flatText";
            head.ColumnSpan = 2;

            row = InsertHalfRow(row);

            row = AddProductionAndSurfaceProcessingTableHeading(row, false);

            StringBuilder itemTotalCellReferences = new StringBuilder();
            StringBuilder combustionTotalCellReferences = new StringBuilder();
            StringBuilder flaringTotalCellReferences = new StringBuilder();

            // The 'as' casts yield null when a side is absent or of another type; every amount for
            // that side then stays 0.0.
            OpexOffshore opexOffshore = ExternalData.Opex.Offshore as OpexOffshore;
            OpexOnshore opexOnshore = ExternalData.Opex.Onshore as OpexOnshore;

            double offshoreCO2EmissionsProcessFluids_Mscf = 0.0, offshoreCO2EmissionsFuelGas_Mscf = 0.0,
                offshoreCO2EmissionsDieselFuel_Mscf = 0.0, offshoreCO2EmissionsFlareLoad_Mscf = 0.0;

            if (opexOffshore != null)
            {
                offshoreCO2EmissionsProcessFluids_Mscf = opexOffshore.CO2EmissionsProcessFluids_Mscf;
                offshoreCO2EmissionsFuelGas_Mscf = opexOffshore.CO2EmissionsFuelGas_Mscf;
                offshoreCO2EmissionsDieselFuel_Mscf = opexOffshore.CO2EmissionsDieselFuel_Mscf;
                offshoreCO2EmissionsFlareLoad_Mscf = opexOffshore.CO2EmissionsFlareLoad_Mscf;
            }

            double onshoreCO2EmissionsProcessFluids_Mscf = 0.0, onshoreCO2EmissionsFuelGas_Mscf = 0.0,
                onshoreCO2EmissionsDieselFuel_Mscf = 0.0, onshoreCO2EmissionsFlareLoad_Mscf = 0.0;

            if (opexOnshore != null)
            {
                onshoreCO2EmissionsProcessFluids_Mscf = opexOnshore.CO2EmissionsProcessFluids_Mscf;
                onshoreCO2EmissionsFuelGas_Mscf = opexOnshore.CO2EmissionsFuelGas_Mscf;
                onshoreCO2EmissionsDieselFuel_Mscf = opexOnshore.CO2EmissionsDieselFuel_Mscf;
                onshoreCO2EmissionsFlareLoad_Mscf = opexOnshore.CO2EmissionsFlareLoad_Mscf;
            }

            // Flare load is the only item in the flaring column; the other three go to combustion.
            var psItemValues = new List<TableItemValues>
            {
                new TableItemValues("Process fluids", ColCombustion, offshoreCO2EmissionsProcessFluids_Mscf, onshoreCO2EmissionsProcessFluids_Mscf),
                new TableItemValues("Fuel gas", ColCombustion, offshoreCO2EmissionsFuelGas_Mscf, onshoreCO2EmissionsFuelGas_Mscf),
                new TableItemValues("Diesel fuel", ColCombustion, offshoreCO2EmissionsDieselFuel_Mscf, onshoreCO2EmissionsDieselFuel_Mscf),
                new TableItemValues("Flare load", ColFlaring, offshoreCO2EmissionsFlareLoad_Mscf, onshoreCO2EmissionsFlareLoad_Mscf)
            };

            // Named extra CO2 sources are added only for a side that exists, each carrying zero
            // for the other side.
            if (opexOffshore != null)
            {
                psItemValues.Add(new TableItemValues($"{opexOffshore.CO2Source1_Name} (Offshore)" , ColCombustion, opexOffshore.CO2EmissionsSource1_Mscf, 0.0));
                psItemValues.Add(new TableItemValues($"{opexOffshore.CO2Source2_Name} (Offshore)", ColCombustion, opexOffshore.CO2EmissionsSource2_Mscf, 0.0));
            }

            if (opexOnshore != null)
            {
                psItemValues.Add(new TableItemValues($"{opexOnshore.CO2Source1_Name} (Onshore)", ColCombustion, 0.0, opexOnshore.CO2EmissionsSource1_Mscf));
                psItemValues.Add(new TableItemValues($"{opexOnshore.CO2Source2_Name} (Onshore)", ColCombustion, 0.0, opexOnshore.CO2EmissionsSource2_Mscf));
            }

            // Each item's row reference goes into the list for the column it was written to, so
            // the totals split combustion from flaring.
            foreach (var item in psItemValues)
            {
                row = AddProductionAndSurfaceProcessingTableItem(row, item);
                itemTotalCellReferences.Append($"+{ColLetter_ColTotals}{row + 1}");
                if (item.ColumnNumber == ColCombustion)
                {
                    combustionTotalCellReferences.Append($"+{ColLetter_ColCombustion}{row + 1}");
                }
                else if (item.ColumnNumber == ColFlaring)
                {
                    flaringTotalCellReferences.Append($"+{ColLetter_ColFlaring}{row + 1}");
                }
            }

            row = InsertHalfRow(row);

            // Only two lists are passed, so totals land in F and G; H stays empty in this table.
            row = AddTotalAndIntensityRows(row, new[] { combustionTotalCellReferences.ToString(), flaringTotalCellReferences.ToString() });

            // Uses row - 1, the Total emissions row, because the returned row is the intensity
            // row. These calls replace the "0" definitions made in the summary sub-table.
            _reportSheet.AddCustomName($"{CustomNames.ProductionAndSurfaceProcessing.PSCombustionTotal}", $"{_reportSheet.Cells[row - 1, ColCombustion]}", 0, 0);
            _reportSheet.AddCustomName($"{CustomNames.ProductionAndSurfaceProcessing.PSFlaringTotal}", $"{_reportSheet.Cells[row - 1, ColFlaring]}", 0, 0);

            return row;
        }

        #region Venting

        /// <summary>
        /// Gathers venting items from each facility kind. If any exist, it writes one table per
        /// consecutive run of the same component type, grouped again by component id, with a
        /// tickable row and an emissions row per item. Type subtotals feed shared CO2 and CH4 lists
        /// that form the venting Total emissions row, which becomes PSVentingTotal. With no items,
        /// nothing is written and the name and address stay "0".
        /// </summary>
        private int AddProductionAndSurfaceProcessingVenting(int row, OpexNode parentNode)
        {
            List<VentingInformation> ventingInformationList = new List<VentingInformation>();
            // Collection order decides table order. The grouping below only notices a change from
            // the previous item, so items of one type must be adjacent; otherwise the type gets a
            // second table and heading.
            GhgEmissionsReportVenting.GetTopsidesData(ventingInformationList, ExternalData);
            GhgEmissionsReportVenting.GetTankerData(ventingInformationList, ExternalData);
            GhgEmissionsReportVenting.GetCylindricalHullData(ventingInformationList, ExternalData);
            GhgEmissionsReportVenting.GetOffshoreLoadingData(ventingInformationList, ExternalData);
            GhgEmissionsReportVenting.GetBargeData(ventingInformationList, ExternalData);
            GhgEmissionsReportVenting.GetGbsData(ventingInformationList, ExternalData);
            GhgEmissionsReportVenting.GetProductionFacilityData(ventingInformationList, ExternalData);
            GhgEmissionsReportVenting.GetTerminalsData(ventingInformationList, ExternalData);

            if (ventingInformationList.Count > 0)
            {
                // A page break is set on the blank row before the venting heading.
                ++row;

                // Each category needs to go on a new page.
                _reportSheet.SetRowPageBreak(row, true);
                ++row;

                // Add heading row for Venting section:
                string ventingSectionName = "Venting";
                var ventingHeadRow = _reportSheet.Cells[row, ColHead1];
                ventingHeadRow.Text = ventingSectionName;
                ventingHeadRow.StyleName = "flatText";
                ventingHeadRow.ColumnSpan = 2;

                // Create root node for venting output.
                OpexNode ventingNode = OpexNode.Create(parentNode, ventingSectionName, ventingSectionName);

                OpexNode componentTypeNode = null;  // Updated once per component type
                OpexNode componentNode = null;      // Updated once per component
                
                row = InsertHalfRow(row);

                // Running sums of each type's subtotal cells, appended to by SetSubTotalsCells.
                // They start empty, so a gas with no values anywhere gets no total formula in its
                // column.
                StringBuilder allItemsCO2EmissionsFormula = new StringBuilder();
                StringBuilder allItemsCH4EmissionsFormula = new StringBuilder();

                // Per-type lists of item cells, replaced whenever the type changes.
                StringBuilder componentTypeCO2EmissionsFormula = new StringBuilder();
                StringBuilder componentTypeCH4EmissionsFormula = new StringBuilder();

                string previousComponentType = "";
                string previousComponentId = "";
                // GWP names for the current type, picked from that type's first item. Every item
                // of the type therefore uses that item's offshore or onshore GWP.
                string ventingCO2EmissionsGwpSource = "";
                string ventingCH4EmissionsGwpSource = "";


                // topOfCurrentPageRow marks where the current printed page's content begins, and
                // topOfCurrentTable where the current type's table begins. Both drive the break
                // checks below.
                int topOfCurrentPageRow = row;
                int topOfCurrentTable = row;

                foreach (VentingInformation item in ventingInformationList)
                {
                    // Also true for the first item, because previousComponentType starts empty.
                    if (item.ComponentType != previousComponentType)
                    {
                        // The component type has changed, it's time to add a summary table for the previous items
                        if (previousComponentType.Length > 0)
                        {
                            // The type's own lists are passed as strings for its subtotal row. The
                            // shared builders are passed too, so SetSubTotalsCells can append that
                            // row's cells to the section totals.
                            row = AddVentingComponentTypeSummary(row, previousComponentType, componentTypeCO2EmissionsFormula.ToString(), componentTypeCH4EmissionsFormula.ToString(), allItemsCO2EmissionsFormula, allItemsCH4EmissionsFormula);
                            // Make sure we don't cross into a new page
                            if (row - topOfCurrentPageRow > PageLength_rows && topOfCurrentPageRow != topOfCurrentTable)
                            {
                                // Start a new page before this table.
                                _reportSheet.SetRowPageBreak(topOfCurrentTable - 1, true);
                                // The break is set only when the page holds earlier tables; a
                                // table that already starts the page is left where it is.
                                topOfCurrentPageRow = topOfCurrentTable;
                            }
                        }

                        // row is now the blank row after the subtotal, or the spacer for the first
                        // type, so the new table's top is that row.
                        topOfCurrentTable = row;

                        previousComponentType = item.ComponentType;
                        ventingCO2EmissionsGwpSource = item.ComponentOffshore ? CustomNames.EmissionsFactors.Common.Offshore.GwpFromCO2 : CustomNames.EmissionsFactors.Common.Onshore.GwpFromCO2;
                        ventingCH4EmissionsGwpSource = item.ComponentOffshore ? CustomNames.EmissionsFactors.Common.Offshore.GwpFromCH4 : CustomNames.EmissionsFactors.Common.Onshore.GwpFromCH4;
                        // A new type node and new lists are made for each run of a type.
                        componentTypeNode = OpexNode.Create(ventingNode, previousComponentType, previousComponentType);
                        componentTypeCO2EmissionsFormula = new StringBuilder();
                        componentTypeCH4EmissionsFormula = new StringBuilder();

                        // Add heading row for each component type:
                        ++row;
                        var componentTypeHeadRow = _reportSheet.Cells[row, ColHead1];
                        componentTypeHeadRow.Text = previousComponentType;
                        componentTypeHeadRow.StyleName = "labelBoxed";
                        componentTypeHeadRow.ColumnSpan = 2;

                        // The CO2 and CH4 headings land in F and G on the type's heading row.
                        SetTotalsHeadingCells(row, new[] { "CO2", "CH4" });
                    }

                    // Items of one component must be adjacent, because the id is compared only
                    // with the previous item's id.
                    if (item.ComponentID != previousComponentId)
                    {
                        previousComponentId = item.ComponentID;

                        string itemVentingName = item.ComponentAlias;
                        string title = itemVentingName;

                        // The node is still null here only when the first items have an empty
                        // component type, which never enters the type-change branch.
                        if (componentTypeNode == null)
                        {
                            componentTypeNode = OpexNode.Create(ventingNode, item.ComponentType, item.ComponentType);
                        }
                        componentNode = OpexNode.Create(componentTypeNode, previousComponentId, title);

                        if ((row - topOfCurrentTable > PageLength_rows))
                        {
                            // The table has grown too long, continue it on a new page.
                            _reportSheet.SetRowPageBreak(row, true);
                            topOfCurrentTable = row;
                            topOfCurrentPageRow = row;
                        }


                        // Component heading, indented one level.
                        ++row;
                        var heading = _reportSheet.Cells[row, ColHead1];
                        heading.Text = AddIndenting(1) + itemVentingName;
                        heading.StyleName = "labelBoxed";
                        heading.ColumnSpan = 2;
                    }

                    // Item row: the label, indented two levels, and a checkbox ticked by default.
                    ++row;
                    var button = _reportSheet.Cells[row, ColHead1];
                    button.Text = AddIndenting(2) + item.ReportItem;
                    button.StyleName = "labelBoxed";
                    button.ColumnSpan = 2;

                    button = _reportSheet.Cells[row, ColUnits];
                    button.StyleName = "EdCheckbox";
                    button.Value = true;

                    if (componentTypeNode == null)
                    {
                        componentTypeNode = OpexNode.Create(ventingNode, item.ComponentType, item.ComponentType);
                    }
                    // componentNode is still null only when the first item's id is empty, which
                    // equals the initial previousComponentId.
                    if (componentNode == null)
                    {
                        componentNode = OpexNode.Create(componentTypeNode, item.ComponentID, item.ComponentAlias);
                    }

                    // Binds the checkbox cell to a Boolean node keyed by the item's report label.
                    OpexNode.CreateValue(_reportSheet, componentNode, item.ReportItem, item.ReportItem, QValueType.Boolean, row, ColUnits);

                    // The emissions row directly below the checkbox. Its formulas refer to the
                    // checkbox as D{row}, which as a one-based number is the zero-based row above.
                    ++row;

                    button = _reportSheet.Cells[row, ColHead1];
                    button.StyleName = "labelBoxedLeft";
                    button = _reportSheet.Cells[row, ColHead2];
                    button.Text = "Emissions";
                    button.StyleName = "labelBoxedRight";
                    button = _reportSheet.Cells[row, ColUnits];
                    button.Text = EmissionsUnits;
                    button.StyleName = "labelBoxed";

                        // Starts at "0" so the total stays a valid formula when neither gas has a
                        // value.
                        StringBuilder itemEmissionsFormula = new StringBuilder("0");
                    
                        // Days of operation over the field life
                        string locationField_life = ExternalData.FieldLife_days.ToString(CultureInfo.InvariantCulture);

                        // A formula text for daily CO2 takes precedence over a plain number. With
                        // neither, the CO2 cell stays empty and adds nothing to the totals.
                        string itemCO2EmissionsFormula = null;
                        if (item.Co2EmissionsFormula_te_d != null)
                        {
                            itemCO2EmissionsFormula = item.Co2EmissionsFormula_te_d;
                        }
                        else if (item.Co2Emissions_te_d.HasValue)
                        {
                            itemCO2EmissionsFormula = item.Co2Emissions_te_d.Value.ToString(CultureInfo.InvariantCulture);
                        }

                        if (itemCO2EmissionsFormula != null)
                        {
                            // Example: checkbox at index 30 and emissions at index 31 give
                            // "IF(D31,<daily>*<days>*<GWP name>,0)". A daily 0.5 te over 7300 days
                            // with a GWP of 1 gives 3650 te.
                            var cell = _reportSheet.Cells[row, ColCO2];
                            // If ticked: CO2 emissions per day * field life days * GWP of CO2
                            string itemCO2EmissionsFormulaResult = $"IF({ColLetter_ColUnits}{row},"+ itemCO2EmissionsFormula + "*" + locationField_life + "*" + ventingCO2EmissionsGwpSource + ",0)";
                            SpreadHelper.SetFormula(cell, itemCO2EmissionsFormulaResult);
                            cell.StyleName = "No0dp";

                            // This is used for aggregation by component type!
                            string itemCO2EmissionsResult = $"+{ColLetter_ColCO2}{row + 1}";
                            itemEmissionsFormula.Append(itemCO2EmissionsResult);
                            componentTypeCO2EmissionsFormula.Append(itemCO2EmissionsResult);
                        }

                        string itemCH4EmissionsFormula = null;
                        if (item.Ch4EmissionsFormula_te_d != null)
                        {
                            itemCH4EmissionsFormula = item.Ch4EmissionsFormula_te_d;
                        }
                        else if (item.Ch4Emissions_te_d.HasValue)
                        {
                            itemCH4EmissionsFormula = item.Ch4Emissions_te_d.Value.ToString(CultureInfo.InvariantCulture);
                        }

                        if (itemCH4EmissionsFormula != null)
                        {
                            var cell = _reportSheet.Cells[row, ColCH4];
                            // If ticked: CH4 emissions per day * field life days * GWP of CH4
                            string itemCH4EmissionsFormulaResult = $"IF({ColLetter_ColUnits}{row}," + itemCH4EmissionsFormula + "*" + locationField_life + "*" + ventingCH4EmissionsGwpSource + ",0)";
                            SpreadHelper.SetFormula(cell, itemCH4EmissionsFormulaResult);
                            cell.StyleName = "No0dp";

                            // This is used for aggregation by component type!
                            string itemCH4EmissionsResult = $"+{ColLetter_ColCH4}{row + 1}";
                            itemEmissionsFormula.Append(itemCH4EmissionsResult);
                            componentTypeCH4EmissionsFormula.Append(itemCH4EmissionsResult);
                        }

                    // Item total
                    var cellItemTotal = _reportSheet.Cells[row, ColTotals];
                    // For example, "0+F32+G32" when both gases are present.
                    SpreadHelper.SetFormula(cellItemTotal, itemEmissionsFormula.ToString());
                    cellItemTotal.StyleName = "No0dp";
                }

                // Closes the last run of types, which the loop closes only when the type changes.
                row = AddVentingComponentTypeSummary(row, previousComponentType, componentTypeCO2EmissionsFormula.ToString(), componentTypeCH4EmissionsFormula.ToString(), allItemsCO2EmissionsFormula, allItemsCH4EmissionsFormula);
                // Make sure we don't cross into a new page
                if (row - topOfCurrentPageRow > PageLength_rows)
                {
                    // Start a new page before this table.
                    _reportSheet.SetRowPageBreak(topOfCurrentTable - 1, true);
                }

                // One row for the CO2 and CH4 headings, with the total and intensity rows directly
                // below.
                row++;
                // CO2, CH4 for totals
                SetTotalsHeadingCells(row, new[] { "CO2", "CH4" });
                // Sums the type subtotals for each gas, for example "+F60+F95" for two types.
                row = AddTotalAndIntensityRows(row, new[] { allItemsCO2EmissionsFormula.ToString(), allItemsCH4EmissionsFormula.ToString() });

                // row - 1 is the venting Total emissions row; PSVentingTotal denotes its Totals
                // cell.
                _reportSheet.AddCustomName($"{CustomNames.ProductionAndSurfaceProcessing.PSVentingTotal}", $"{this._reportSheet.Cells[row - 1, ColTotals]}", 0, 0);
                // The absolute address of that same cell. The returned intensity index, read as a
                // one-based number, is the total row, so intensity index 120 gives "$E$120".
                CellAddressPSP_PSVentingTotal = $"${ColLetterFromCount(ColTotals)}${row}";
            }

            return row;
        }

        /// <summary>
        /// Writes a spacer, then the type's subtotal row through SetSubTotalsCells, and returns the
        /// blank row after it. The two builders passed in are the section-wide lists, to which the
        /// subtotal cells are appended.
        /// </summary>
        private int AddVentingComponentTypeSummary(int row, string componentType, string componentTypeCO2Emissions_teCO2e, string componentTypeCH4Emissions_teCO2e, StringBuilder ventingCO2Emissions_teCO2e, StringBuilder ventingCH4Emissions_teCO2e)
        {
            row = InsertHalfRow(row);
            row++;
            
            SetSubTotalsCells(row, componentType + " emissions", new[] { new ColumnTotalData(componentTypeCO2Emissions_teCO2e, ventingCO2Emissions_teCO2e), new ColumnTotalData(componentTypeCH4Emissions_teCO2e, ventingCH4Emissions_teCO2e) });
            row++;

            return row;
        }

        #endregion // Venting

        #region Fugitives

        /// <summary>
        /// Writes the fugitives part on a new page: one table per equipment group and per drilling
        /// side, each with CH4 rows per component. A Total emissions row follows, whose Totals cell
        /// becomes PSFugitivesTotal. Unlike venting, this part is written even when there is no
        /// equipment.
        /// </summary>
        private int AddProductionAndSurfaceProcessingFugitives(int row, OpexNode parentNode)
        {
            row++;

            // Each category needs to go on a new page.
            _reportSheet.SetRowPageBreak(row, true);
            ++row;

            // Add heading row for Fugitives section:
            int topOfCurrentTable = row;
            // topOfCurrentTable starts at the heading row and is shared by ref with the table
            // writers, which move it when they set a break.
            string fugitivesSectionName = "Fugitives";
            var fugitivesHeadRow = _reportSheet.Cells[row, ColHead1];
            fugitivesHeadRow.Text = fugitivesSectionName;
            fugitivesHeadRow.StyleName = "flatText";
            fugitivesHeadRow.ColumnSpan = 2;

            OpexNode fugitivesNode = OpexNode.Create(parentNode, fugitivesSectionName, fugitivesSectionName);

            // All six lists are gathered up front, whether or not their tables are shown.
            List<FugitivesEquipmentInformation> topsidesFugitivesEquipment = FugitivesEquipmentInformationCollector.GetTopsidesFugitivesEquipment(ExternalData);
            List<FugitivesEquipmentInformation> productionFacilitiesFugitivesEquipment = FugitivesEquipmentInformationCollector.GetProductionFacilitiesFugitivesEquipment(ExternalData);
            List<FugitivesEquipmentInformation> terminalFacilitiesFugitivesEquipment = FugitivesEquipmentInformationCollector.GetTerminalFacilitiesFugitivesEquipment(ExternalData);
            List<FugitivesEquipmentInformation> pipelineOnshoreFugitivesEquipment = FugitivesEquipmentInformationCollector.GetPipelineOnshoreFugitivesEquipment(ExternalData);
            List<DrillingFugitivesInformation> offshoreDrillingFugitivesInformation = DrillingFugitivesInformationCollector.GetOffshoreDrillingFugitivesInformation(ExternalData);
            List<DrillingFugitivesInformation> onshoreDrillingFugitivesInformation = DrillingFugitivesInformationCollector.GetOnshoreDrillingFugitivesInformation(ExternalData);

            // Each table appends its CH4 total cell, for example "0+G70+G98".
            StringBuilder totalCH4FugitivesFormula = new StringBuilder("0");

            // The project's own side comes first and is always shown; the other side's groups
            // appear only when they have items. In this branch, Topsides and Offshore drilling
            // pass true and the rest pass false.
            if (ExternalData.IsOffshoreProject)
            {
                bool offshoreYes = ExternalData.IsOffshoreProject;
                row = AddProductionAndSurfaceProcessingFugitivesComponentType(row, "Topsides", topsidesFugitivesEquipment, fugitivesNode, offshoreYes, ref totalCH4FugitivesFormula, ref topOfCurrentTable);
                row = AddProductionAndSurfaceProcessingFugitivesComponentType(row, "Production facility", productionFacilitiesFugitivesEquipment, fugitivesNode, !offshoreYes, ref totalCH4FugitivesFormula, ref topOfCurrentTable);
                row = AddProductionAndSurfaceProcessingFugitivesComponentType(row, "Terminal facility", terminalFacilitiesFugitivesEquipment, fugitivesNode, !offshoreYes, ref totalCH4FugitivesFormula, ref topOfCurrentTable);
                row = AddProductionAndSurfaceProcessingFugitivesComponentType(row, "Onshore pipelines", pipelineOnshoreFugitivesEquipment, fugitivesNode, !offshoreYes, ref totalCH4FugitivesFormula, ref topOfCurrentTable);
                row = AddProductionAndSurfaceProcessingFugitivesDrilling(row, "Offshore drilling", offshoreDrillingFugitivesInformation, fugitivesNode, offshoreYes, ref totalCH4FugitivesFormula, ref topOfCurrentTable);
                row = AddProductionAndSurfaceProcessingFugitivesDrilling(row, "Onshore drilling", onshoreDrillingFugitivesInformation, fugitivesNode, !offshoreYes, ref totalCH4FugitivesFormula, ref topOfCurrentTable);
            }
            else
            {
                // Mirror of the offshore branch: onshore groups always show, while Topsides and
                // Offshore drilling show only with items.
                bool onshoreYes = !ExternalData.IsOffshoreProject;
                row = AddProductionAndSurfaceProcessingFugitivesComponentType(row, "Production facility", productionFacilitiesFugitivesEquipment, fugitivesNode, onshoreYes, ref totalCH4FugitivesFormula, ref topOfCurrentTable);
                row = AddProductionAndSurfaceProcessingFugitivesComponentType(row, "Terminal facility", terminalFacilitiesFugitivesEquipment, fugitivesNode, onshoreYes, ref totalCH4FugitivesFormula, ref topOfCurrentTable);
                row = AddProductionAndSurfaceProcessingFugitivesComponentType(row, "Onshore pipelines", pipelineOnshoreFugitivesEquipment, fugitivesNode, onshoreYes, ref totalCH4FugitivesFormula, ref topOfCurrentTable);
                row = AddProductionAndSurfaceProcessingFugitivesComponentType(row, "Topsides", topsidesFugitivesEquipment, fugitivesNode, !onshoreYes, ref totalCH4FugitivesFormula, ref topOfCurrentTable);
                row = AddProductionAndSurfaceProcessingFugitivesDrilling(row, "Onshore drilling", onshoreDrillingFugitivesInformation, fugitivesNode, onshoreYes, ref totalCH4FugitivesFormula, ref topOfCurrentTable);
                row = AddProductionAndSurfaceProcessingFugitivesDrilling(row, "Offshore drilling", offshoreDrillingFugitivesInformation, fugitivesNode, !onshoreYes, ref totalCH4FugitivesFormula, ref topOfCurrentTable);
            }
            row = InsertHalfRow(row);

            // The Totals cell points at G of its own row. After the spacer and increment inside
            // AddTableTotalAndIntensity, the total row is row + 2, which is row + 3 in one-based
            // terms. Column G receives the summed CH4 formula.
            row = AddTableTotalAndIntensity(row, $"{ColLetter_ColCH4}{row + 3}", $"{CustomNames.ProductionAndSurfaceProcessing.PSFugitivesTotal}", totalCH4FugitivesFormula.ToString(), ColCH4);

            // Add total tag pointer
            CellAddressPSP_PSFugitivesTotal = $"${ColLetterFromCount(ColTotals)}${row}";

            return row;
        }

        /// <summary>
        /// Writes one equipment group. Components are kept where AnyItemsToShow is true; if none
        /// remain and alwaysShow is false, nothing is written and row comes back unchanged. Each
        /// kept component gets a tickable heading and CH4 rows: Gas turbines always, the others
        /// when the count is positive or the Show flag is set. The group's CH4 total is appended to
        /// totalCh4EmissionsFormula, and a break goes above the table if it ends more than
        /// PageLength_rows below topOfPageRow.
        /// </summary>
        private int AddProductionAndSurfaceProcessingFugitivesComponentType(int row, string componentType, List<FugitivesEquipmentInformation> listComponents, OpexNode parentNode, bool alwaysShow, ref StringBuilder totalCh4EmissionsFormula, ref int topOfPageRow)
        {
            // A lazy filter, enumerated once by Any() and again by the loop.
            var itemComponents = listComponents.Where(t => t.AnyItemsToShow());

            if (!alwaysShow && !itemComponents.Any())
            {
                return row;
            }

            // A blank row before the table. fugitiveTableStart is that blank row, so a break goes
            // on the row before it.
            row++;
            OpexNode componentTypeNode = OpexNode.Create(parentNode, componentType, componentType);
            // Start row of this table, used for page breaks
            int fugitiveTableStart = row;

            row++;
            var head = _reportSheet.Cells[row, ColHead1];
            head.Text = componentType;
            head.StyleName = "labelBoxed";
            head.ColumnSpan = 2;
            var head2 = _reportSheet.Cells[row, ColTotals];
            head2.Text = "Totals";
            head2.StyleName = "labelBoxedCentered";
            var head3 = _reportSheet.Cells[row, ColCH4];
            head3.Text = "CH4";
            head3.StyleName = "labelBoxedCentered";

            StringBuilder allItemsEmissionsCO2Formula = new StringBuilder("0");
            StringBuilder allItemsEmissionsCH4Formula = new StringBuilder("0");

            foreach (FugitivesEquipmentInformation itemComponent in itemComponents)
            {
                OpexNode itemNode;
                // Component heading and checkbox, indented one level. Its row is the one every
                // formula below tests.
                row = AddItemHeadingAndCheckBox(row, itemComponent.Alias, true, componentTypeNode, itemComponent.Id, out itemNode, 1);
                //Add title row number for this item
                int itemTitleRow = row;

                string gwpCH4Source;
                string gasTurbineCustomName;
                string compressorsCustomName;
                string separatorsCustomName;
                string gasDehydrationCustomName;
                string oilDehydrationCustomName;
                string othersEtcCustomName;

                // Field life in years, formatted with invariant culture so it reads as a number
                // inside the formula.
                string locationField_life = ExternalData.FieldLife_years.ToString(CultureInfo.InvariantCulture);

                if (itemComponent.Offshore)
                {
                    gwpCH4Source = CustomNames.EmissionsFactors.Common.Offshore.GwpFromCH4;
                    gasTurbineCustomName = CustomNames.EmissionsFactors.Fugitives.Offshore.GasTurbines_g_unit_year;
                    compressorsCustomName = CustomNames.EmissionsFactors.Fugitives.Offshore.Compressors_g_unit_year;
                    // The separator factor depends on whether the project is an oil project, not
                    // on the component itself.
                    separatorsCustomName = ExternalData.IsOilProject
                        ? CustomNames.EmissionsFactors.Fugitives.Offshore.SeparatorsOil_g_unit_year
                        : CustomNames.EmissionsFactors.Fugitives.Offshore.SeparatorsGas_g_unit_year;
                    gasDehydrationCustomName = CustomNames.EmissionsFactors.Fugitives.Offshore.GasDehydration_g_unit_year;
                    oilDehydrationCustomName = CustomNames.EmissionsFactors.Fugitives.Offshore.OilDehydration_g_unit_year;
                    othersEtcCustomName = CustomNames.EmissionsFactors.Fugitives.Offshore.OthersEtc_g_year;
                }
                else
                {
                    gwpCH4Source = CustomNames.EmissionsFactors.Common.Onshore.GwpFromCH4;
                    gasTurbineCustomName = CustomNames.EmissionsFactors.Fugitives.Onshore.GasTurbines_g_unit_year;
                    compressorsCustomName = CustomNames.EmissionsFactors.Fugitives.Onshore.Compressors_g_unit_year;
                    separatorsCustomName = ExternalData.IsOilProject
                        ? CustomNames.EmissionsFactors.Fugitives.Onshore.SeparatorsOil_g_unit_year
                        : CustomNames.EmissionsFactors.Fugitives.Onshore.SeparatorsGas_g_unit_year;
                    gasDehydrationCustomName = CustomNames.EmissionsFactors.Fugitives.Onshore.GasDehydration_g_unit_year;
                    oilDehydrationCustomName = CustomNames.EmissionsFactors.Fugitives.Onshore.OilDehydration_g_unit_year;
                    othersEtcCustomName = CustomNames.EmissionsFactors.Fugitives.Onshore.OthersEtc_g_year;
                }

                // Gas turbines
                ++row;
                var item = _reportSheet.Cells[row, ColHead1];
                item.Text = AddIndenting(2) + "Gas turbines";
                item.StyleName = "labelBoxed";
                item.ColumnSpan = 2;
                // factor/1000000*count*years*GWP turns grams into tonnes. For example, 50000
                // g/unit.year, 2 turbines, 20 years and a GWP cell of 30 give 0.05*2*20*30 = 60.
                // D{itemTitleRow+1} is the component's checkbox in one-based form, and the count
                // is embedded as a literal.
                row = AddItemEmissionsCh4(row, $"IF({ColLetter_ColUnits}{itemTitleRow + 1}=true,{gasTurbineCustomName}" + "/1000000*" + itemComponent.CountGasTurbines + "*" + locationField_life + "*" + gwpCH4Source + ",0)");
                // Total formula with Zero
                allItemsEmissionsCO2Formula.Append($"+{ColLetter_ColTotals}{row+1}");
                allItemsEmissionsCH4Formula.Append($"+{ColLetter_ColCH4}{row + 1}");

                // Compressors
                if (itemComponent.ShowCompressors)
                {
                    // Unlike the rows below, compressors depend only on the Show flag, not on a
                    // positive count.
                    ++row;
                    var compressorsItem = _reportSheet.Cells[row, ColHead1];
                    compressorsItem.Text = AddIndenting(2) + "Compressors";
                    compressorsItem.StyleName = "labelBoxed";
                    compressorsItem.ColumnSpan = 2;
                    row = AddItemEmissionsCh4(row, $"IF({ColLetter_ColUnits}{itemTitleRow + 1}=true," + compressorsCustomName + "/1000000*" + itemComponent.CountCompressors + "*" + locationField_life + "*" + gwpCH4Source + ",0)");
                    // Total formula with Zero
                    allItemsEmissionsCO2Formula.Append($"+{ColLetter_ColTotals}{row + 1}");
                    allItemsEmissionsCH4Formula.Append($"+{ColLetter_ColCH4}{row + 1}");
                }

                // Separators
                if (itemComponent.CountOilProcessingSeparators > 0 || itemComponent.ShowOilProcessingSeparators)
                {
                    // Shown when separators exist, or when the Show flag asks for the row at a
                    // zero count; in that case the formula yields 0.
                    ++row;
                    var separatorsItem = _reportSheet.Cells[row, ColHead1];
                    separatorsItem.Text = AddIndenting(2) + "Separators";
                    separatorsItem.StyleName = "labelBoxed";
                    separatorsItem.ColumnSpan = 2;
                    row = AddItemEmissionsCh4(row, $"IF({ColLetter_ColUnits}{itemTitleRow + 1}=true,"+ separatorsCustomName + "/1000000*" + itemComponent.CountOilProcessingSeparators + "*" + locationField_life + "*" + gwpCH4Source + ",0)");
                    // Total formula with Zero
                    allItemsEmissionsCO2Formula.Append($"+{ColLetter_ColTotals}{row + 1}");
                    allItemsEmissionsCH4Formula.Append($"+{ColLetter_ColCH4}{row + 1}");
                }

                // Gas processing gas dehydrators
                if (itemComponent.CountGasProcessingGasDehydrators > 0 || itemComponent.ShowGasProcessingGasDehydrators)
                {
                    ++row;
                    var gasDehydrationItem = _reportSheet.Cells[row, ColHead1];
                    gasDehydrationItem.Text = AddIndenting(2) + "Gas dehydration";
                    gasDehydrationItem.StyleName = "labelBoxed";
                    gasDehydrationItem.ColumnSpan = 2;
                    row = AddItemEmissionsCh4(row, $"IF({ColLetter_ColUnits}{itemTitleRow + 1}=true,"+ gasDehydrationCustomName + "/1000000*" + itemComponent.CountGasProcessingGasDehydrators + "*" + locationField_life + "*" + gwpCH4Source + ",0)");
                    // Total formula with Zero
                    allItemsEmissionsCO2Formula.Append($"+{ColLetter_ColTotals}{row + 1}");
                    allItemsEmissionsCH4Formula.Append($"+{ColLetter_ColCH4}{row + 1}");
                }

                // Oil processing oil dehydrators
                if (itemComponent.CountOilProcessingOilDehydrators > 0 || itemComponent.ShowOilProcessingOilDehydrators)
                {
                    ++row;
                    var oilDehydrationItem = _reportSheet.Cells[row, ColHead1];
                    oilDehydrationItem.Text = AddIndenting(2) + "Oil dehydration";
                    oilDehydrationItem.StyleName = "labelBoxed";
                    oilDehydrationItem.ColumnSpan = 2;
                    row = AddItemEmissionsCh4(row, $"IF({ColLetter_ColUnits}{itemTitleRow + 1}=true,"+ oilDehydrationCustomName + "/1000000*" + itemComponent.CountOilProcessingOilDehydrators + "*" + locationField_life + "*" + gwpCH4Source + ",0)");
                    // Total formula with Zero
                    allItemsEmissionsCO2Formula.Append($"+{ColLetter_ColTotals}{row + 1}");
                    allItemsEmissionsCH4Formula.Append($"+{ColLetter_ColCH4}{row + 1}");
                }

                // Others, etc.
                if (itemComponent.CountPseudoOthers > 0 || itemComponent.ShowOthersEtc)
                {
                    ++row;
                    var othersItem = _reportSheet.Cells[row, ColHead1];
                    othersItem.Text = AddIndenting(2) + "Others (valves, connectors, flanges)";
                    othersItem.StyleName = "labelBoxed";
                    othersItem.ColumnSpan = 2;
                    // The others row multiplies its per-year factor by CountPseudoOthers in the
                    // same way as the per-unit rows.
                    row = AddItemEmissionsCh4(row, $"IF({ColLetter_ColUnits}{itemTitleRow + 1}=true,"+ othersEtcCustomName + "/1000000*" + itemComponent.CountPseudoOthers + "*" + locationField_life + "*" + gwpCH4Source + ",0)");
                    // Total formula with Zero
                    allItemsEmissionsCO2Formula.Append($"+{ColLetter_ColTotals}{row + 1}");
                    allItemsEmissionsCH4Formula.Append($"+{ColLetter_ColCH4}{row + 1}");
                }
            }

            // Spacer, then the group's total row.
            row = InsertHalfRow(row);

            // ---------- Total -----------------
            row++;
            var flaringHead1 = _reportSheet.Cells[row, ColHead1];
            flaringHead1.Text = componentType + " emissions";
            flaringHead1.StyleName = "labelBoxed";
            flaringHead1.ColumnSpan = 2;
            var flaringUnits = _reportSheet.Cells[row, ColUnits];
            flaringUnits.Text = EmissionsUnits;
            flaringUnits.StyleName = "labelBoxed";

            var flaringCell = _reportSheet.Cells[row, ColTotals];
            // The Totals cell refers to G of the same row; at index 80 it reads "G81".
            string refLocationFlareLoad = $"{ColLetter_ColCH4}{row + 1}";
            SpreadHelper.SetFormula(flaringCell, refLocationFlareLoad);
            flaringCell.StyleName = "No0dp";

            // ---------- CH4 -----------------
            var ventingCell = _reportSheet.Cells[row, ColCH4];
            // The CH4 total sums each emissions row's G cell, starting from "0" so a group with no
            // components shows 0.
            string locationFlareLoad = allItemsEmissionsCH4Formula.ToString();
            SpreadHelper.SetFormula(ventingCell, locationFlareLoad);
            ventingCell.StyleName = "No0dp";
            // Adds this group's CH4 total cell to the fugitives-wide sum.
            totalCh4EmissionsFormula.Append($"+{ColLetter_ColCH4}{row + 1}");

            // Make sure we don't cross into a new page
            if (row - topOfPageRow > PageLength_rows)
            {
                // Each category needs to go on a new page.
                _reportSheet.SetRowPageBreak(fugitiveTableStart-1, true);
                // Later tables now measure from this table's start, which begins the new page.
                topOfPageRow = fugitiveTableStart;
            }

            return row;
        }

        /// <summary>
        /// Same layout as the equipment groups, with one Wellheads row per drilling entry that has
        /// oil or gas wells. The heavy or light oil factor is chosen in C# from the field's API
        /// gravity when the report is built, not inside the formula.
        /// </summary>
        private int AddProductionAndSurfaceProcessingFugitivesDrilling(int row, string componentType, List<DrillingFugitivesInformation> listComponents, OpexNode parentNode, bool alwaysShow, ref StringBuilder totalCh4EmissionsFormula, ref int topOfPageRow)
        {
            var itemComponents = listComponents.Where(t => t.CountFugitiveOilWells > 0 || t.CountFugitiveGasWells > 0);

            if (!alwaysShow && !itemComponents.Any())
            {
                return row;
            }

            row++;
            OpexNode componentTypeNode = OpexNode.Create(parentNode, componentType, componentType);
            // Start row of this table, used for page breaks
            int fugitiveTableStart = row;
            row++;
            var head = _reportSheet.Cells[row, ColHead1];
            head.Text = componentType;
            head.StyleName = "labelBoxed";
            head.ColumnSpan = 2;

            var head2 = _reportSheet.Cells[row, ColTotals];
            head2.Text = "Totals";
            head2.StyleName = "labelBoxedCentered";

            var head3 = _reportSheet.Cells[row, ColCH4];
            head3.Text = "CH4";
            head3.StyleName = "labelBoxedCentered";

            StringBuilder allItemsEmissionsCO2Formula = new StringBuilder("0");
            StringBuilder allItemsEmissionsCH4Formula = new StringBuilder("0");

            string locationField_life_years = ExternalData.FieldLife_years.ToString(CultureInfo.InvariantCulture);
            // An API below 20 selects the heavy-oil factor; 20 or above selects light oil.
            double locationField_Api = ExternalData.FieldLevel_Api;

            foreach (DrillingFugitivesInformation item in itemComponents)
            {
                OpexNode itemNode;
                row = AddItemHeadingAndCheckBox(row, item.Alias, true, componentTypeNode, item.Id, out itemNode, 1);
                //Add title row number for this item
                int itemTitleRow = row;

                string gwpCH4Source;
                string rateOilHeavyCustomName;
                string rateOilLightCustomName;
                string rateGasCustomName;
                string wellHeadsText;

                if (item.Offshore)
                {
                    gwpCH4Source = CustomNames.EmissionsFactors.Common.Offshore.GwpFromCH4;
                    rateOilHeavyCustomName = CustomNames.EmissionsFactors.Fugitives.Offshore.WellheadsOilHeavy_g_unit_year;
                    rateOilLightCustomName = CustomNames.EmissionsFactors.Fugitives.Offshore.WellheadsOilLight_g_unit_year;
                    rateGasCustomName = CustomNames.EmissionsFactors.Fugitives.Offshore.WellheadsGas_g_unit_year;
                    // Offshore wellheads are labelled as dry trees; onshore ones just as
                    // Wellheads.
                    wellHeadsText = "Wellheads - dry trees";
                }
                else
                {
                    gwpCH4Source = CustomNames.EmissionsFactors.Common.Onshore.GwpFromCH4;
                    rateOilHeavyCustomName = CustomNames.EmissionsFactors.Fugitives.Onshore.WellheadsOilHeavy_g_unit_year;
                    rateOilLightCustomName = CustomNames.EmissionsFactors.Fugitives.Onshore.WellheadsOilLight_g_unit_year;
                    rateGasCustomName = CustomNames.EmissionsFactors.Fugitives.Onshore.WellheadsGas_g_unit_year;
                    wellHeadsText = "Wellheads";
                }

                // Wellheads
                ++row;
                var wellHeadsItem = _reportSheet.Cells[row, ColHead1];
                wellHeadsItem.Text = AddIndenting(2) + wellHeadsText;
                wellHeadsItem.StyleName = "labelBoxed";
                wellHeadsItem.ColumnSpan = 2;

                // If ticked: (oil wells * oil wellhead factor + gas wells * gas wellhead factor)
                // * field life years * GWP of CH4 / 1E6
                string itemCO2EmissionsFormula = $"IF({ColLetter_ColUnits}{itemTitleRow + 1}=true,"
                    + $"({item.CountFugitiveOilWells}*{(locationField_Api < 20.0 ? rateOilHeavyCustomName : rateOilLightCustomName)}"
                    + $"+{item.CountFugitiveGasWells}*{rateGasCustomName})"
                    + $"*{locationField_life_years}*{gwpCH4Source}"
                    + "/1000000,0)";

                // Example: 4 oil wells at 10000 g/unit.year plus 1 gas well at 20000, over 20
                // years with a GWP cell of 30, give (40000+20000)*20*30/1000000 = 36.
                row = AddItemEmissionsCh4(row, itemCO2EmissionsFormula);
                allItemsEmissionsCO2Formula.Append($"+{ColLetter_ColTotals}{row + 1}");
                allItemsEmissionsCH4Formula.Append($"+{ColLetter_ColCH4}{row + 1}");
            }

            row = InsertHalfRow(row);

            // ---------- Total -----------------
            row++;
            var head4 = _reportSheet.Cells[row, ColHead1];
            head4.Text = componentType + " emissions";
            head4.StyleName = "labelBoxed";
            head4.ColumnSpan = 2;
            var head5 = _reportSheet.Cells[row, ColUnits];
            head5.Text = EmissionsUnits;
            head5.StyleName = "labelBoxed";
            var head6 = _reportSheet.Cells[row, ColTotals];
            string locationFlareLoad = $"{ColLetter_ColCH4}{row + 1}";
            // The Totals cell mirrors G of this row.
            SpreadHelper.SetFormula(head6, locationFlareLoad);
            head6.StyleName = "No0dp";

            // ---------- CH4 -----------------
            var head7 = _reportSheet.Cells[row, ColCH4];
            string allItemsEmissionsCH4FormulaText = allItemsEmissionsCH4Formula.ToString();
            SpreadHelper.SetFormula(head7, allItemsEmissionsCH4FormulaText);
            head7.StyleName = "No0dp";
            // Adds this table's CH4 total to the fugitives sum.
            totalCh4EmissionsFormula.Append($"+{ColLetter_ColCH4}{row + 1}");

            // Make sure we don't cross into a new page
            if (row - topOfPageRow > PageLength_rows)
            {
                // Each category needs to go on a new page.
                _reportSheet.SetRowPageBreak(fugitiveTableStart-1, true);
                topOfPageRow = fugitiveTableStart;
            }

            return row;
        }

        #endregion // Fugitives

        #region Summary (3 emissions types)

        /// <summary>
        /// Writes the Totals heading plus Combustion and Flaring, and Venting &amp; fugitives only
        /// when asked.
        /// </summary>
        private int AddProductionAndSurfaceProcessingTableHeading(int row, bool includeVentingColumn)
        {
            ++row;
            // A null label still advances the column, so the labels that remain stay in F and G.
            SetTotalsHeadingCells(row, new[] { "Combustion", "Flaring", includeVentingColumn ? "Venting & fugitives" : null });
            return row;
        }

        #endregion // Summary (3 emissions types)

        
        /// <summary>
        /// Writes one production line item: label, units, a Totals cell pointing at the item's own
        /// column, and in that column a formula that multiplies each side's tonnes by that side's
        /// CO2 GWP name. The Mscf-to-tonnes conversion runs in C#, so the tonnes are literals, for
        /// example "+12.5*GwpFromOffshoreCO2+3*GwpFromOnshoreCO2". With neither side present, the
        /// formula is empty.
        /// </summary>
        private int AddProductionAndSurfaceProcessingTableItem(int row, TableItemValues itemValues)
        {
            ++row;
            _reportSheet.Cells[row, ColHead1].StyleName = "labelBoxedLeft";
            var cell = _reportSheet.Cells[row, ColHead2];
            cell.Text = itemValues.Title;
            cell.StyleName = "labelBoxedRight";
            cell.ColumnSpan = 1;
            var units = _reportSheet.Cells[row, ColUnits];
            units.Text = EmissionsUnits;
            units.StyleName = "labelBoxed";

            // Totals
            var total = _reportSheet.Cells[row, ColTotals];
            // A flaring item at index 60 gets "G61".
            SpreadHelper.SetFormula(total, $"{ColLetterFromCount(itemValues.ColumnNumber)}{row + 1}");
            total.StyleName = "No0dp";

            StringBuilder gwpEmissionFormula = new StringBuilder();
            // A side's term is included whenever the project has components on that side, even if
            // its amount is zero.
            if (ExternalData.HasOffshoreComponents)
            {
                double offshoreEmissions_te = GhgEmissionsConversions.CO2EmissionsConversion_te(itemValues.CO2EmissionsOffshore_Mscf);
                gwpEmissionFormula.Append($"+{offshoreEmissions_te.ToString(CultureInfo.InvariantCulture)}*{CustomNames.EmissionsFactors.Common.Offshore.GwpFromCO2}");
            }

            if (ExternalData.HasOnshoreComponents)
            {
                double onshoreEmissions_te = GhgEmissionsConversions.CO2EmissionsConversion_te(itemValues.CO2EmissionsOnshore_Mscf);
                gwpEmissionFormula.Append($"+{onshoreEmissions_te.ToString(CultureInfo.InvariantCulture)}*{CustomNames.EmissionsFactors.Common.Onshore.GwpFromCO2}");
            }

            var itemEmissions = _reportSheet.Cells[row, itemValues.ColumnNumber];
            SpreadHelper.SetFormula(itemEmissions, gwpEmissionFormula.ToString());
            itemEmissions.StyleName = "No0dp";

            return row;
        }

        #region Subsea

        /// <summary>
        /// Writes the Subsea block: checkbox, DSV days and fuel, CSV days and fuel, then Emissions.
        /// With the checkbox at index h, the CSV fuel row is h + 4. D{row-3} is then the checkbox,
        /// E{row-2} and E{row-1} are the DSV days and fuel, and E{row} and E{row+1} are the CSV
        /// days and fuel.
        /// </summary>
        private int AddInspAndMaintSubseaItem(int row, OpexNode parentNode)
        {
            OpexNode offshoreNode;
            row = AddItemHeadingAndCheckBox(row, "Subsea", true, parentNode, "Subsea", out offshoreNode);
            // Days and fuel rates are written as formula text in the Totals column, which the
            // emissions formula reads back.
            row = AddItemDuration(row, "Diving support vessel duration", ExternalData.Opex.Offshore.TotalSubseaDSVDays().ToString(CultureInfo.InvariantCulture), offshoreNode, "SubseaDSVDurations");
            row = AddItemConsumption(row, "Diving support vessel fuel consumption", "te/day", JetDBReader.Technical.GetItem(DataItem.DivingSupportVesselFuelConsumption, QUnitID.Mass_flow_Tonnes_per_day).ToString(CultureInfo.InvariantCulture), offshoreNode, "SubseaDSVConsumption");
            row = AddItemDuration(row, "Construction support vessel  duration", ExternalData.Opex.Offshore.TotalSubseaCSVDays().ToString(CultureInfo.InvariantCulture), offshoreNode, "SubseaCSVDurations");
            row = AddItemConsumption(row, "Construction support vessel fuel consumption", "te/day", JetDBReader.Technical.GetItem(DataItem.ConstructionSupportVesselFuelConsumption, QUnitID.Mass_flow_Tonnes_per_day).ToString(CultureInfo.InvariantCulture), offshoreNode, "SubseaCSVConsumption");
            // If ticked: (DSV days * DSV fuel + CSV days * CSV fuel) * CO2 per tonne of diesel * GWP of CO2
            row = AddItemEmissions(row, $"IF({ColLetter_ColUnits}{row - 3}=true,({ColLetter_ColTotals}{row - 2}*{ColLetter_ColTotals}{row - 1}+{ColLetter_ColTotals}{row}*{ColLetter_ColTotals}{row + 1}),0)*{CustomNames.EmissionsFactors.Common.Offshore.DieselFuel_te_te}*{CustomNames.EmissionsFactors.Common.Offshore.GwpFromCO2}");
            return row;
        }

        #endregion

        #region Summary Table

        /// <summary>
        /// Writes the maintenance summary's Total emissions row: combustion in F, venting in H and
        /// their sum in E. It names the F and H cells with the given custom names for the report
        /// summary, adds intensity for all three columns, and returns the intensity row.
        /// </summary>
        private int AddSummaryTotalAndIntensity(int row, string tableTotalCombustionString, string totalCombustionEmissionsCustomName, string tableTotalVentingString, string totalVentingEmissionsCustomName)
        {
            row = InsertHalfRow(row);

            row++;
            var tableEmissionsText = _reportSheet.Cells[row, ColHead1];
            tableEmissionsText.Text = "Total emissions";
            tableEmissionsText.StyleName = "labelBoxed";
            tableEmissionsText.ColumnSpan = 2;
            var tableEmissionsTextUnits = _reportSheet.Cells[row, ColUnits];
            tableEmissionsTextUnits.Text = EmissionsUnits;
            tableEmissionsTextUnits.StyleName = "labelBoxed";
            var tableTotalCell = _reportSheet.Cells[row, ColTotals];
            // There is no flaring column here, so the total adds only F and H.
            SpreadHelper.SetFormula(tableTotalCell, $"{ColLetter_ColCombustion}{row + 1}+{ColLetter_ColVenting}{row + 1}");
            tableTotalCell.StyleName = "No0dp";
            var combustionTotalCells = _reportSheet.Cells[row, ColCombustion];
            SpreadHelper.SetFormula(combustionTotalCells, tableTotalCombustionString);
            combustionTotalCells.StyleName = "No0dp";
            _reportSheet.AddCustomName($"{totalCombustionEmissionsCustomName}", $"{this._reportSheet.Cells[row, ColCombustion]}", 0, 0);
            var ventingTotalCell = _reportSheet.Cells[row, ColVenting];
            SpreadHelper.SetFormula(ventingTotalCell, tableTotalVentingString);
            ventingTotalCell.StyleName = "No0dp";
            _reportSheet.AddCustomName($"{totalVentingEmissionsCustomName}", $"{this._reportSheet.Cells[row, ColVenting]}", 0, 0);

            row++;
            var tableIntensityText = _reportSheet.Cells[row, ColHead1];
            tableIntensityText.Text = "Emissions intensity";
            tableIntensityText.StyleName = "labelBoxed";
            tableIntensityText.ColumnSpan = 2;
            var tableEmissionsIntensityUnits = _reportSheet.Cells[row, ColUnits];
            tableEmissionsIntensityUnits.Text = EmissionsIntensityUnits;
            tableEmissionsIntensityUnits.StyleName = "labelBoxed";
            AddIntensityTotal(row, ColTotals);
            AddIntensityTotal(row, ColCombustion);
            AddIntensityTotal(row, ColVenting);

            return row;
        }

        /// <summary>
        /// Divides the cell directly above by 1000 times the BOE total in MMBOE, giving kgCO2e/BOE
        /// from teCO2e; 50000 te over 10 MMBOE gives 5. The zero-based row, used as a one-based A1
        /// number, addresses the row above. With a zero or negative BOE total, the cell holds 0
        /// instead of a division.
        /// </summary>
        private void AddIntensityTotal(int row, int column)
        {
            var tableMaintenanceSummaryTotal = _reportSheet.Cells[row, column];
            if (ExternalData.TotalBoe_MMbbl > 0.0)
            {
                // BOE is embedded as a literal number, not as a reference to the BOE cell in the
                // summary.
                SpreadHelper.SetFormula(tableMaintenanceSummaryTotal, $"{ColLetterFromCount(column)}{row}/(1000*{ExternalData.TotalBoe_MMbbl.ToString(CultureInfo.InvariantCulture)})");
            }
            else
            {
                tableMaintenanceSummaryTotal.Value = 0;
            }
            tableMaintenanceSummaryTotal.StyleName = "No2dp";
        }
        #endregion // Summary table


        #region Third party power

        /// <summary>
        /// Writes the electricity generation section on a new page and tags its range. The start
        /// row is computed before any rows are added: the break goes on row + 1 and the title on
        /// row + 3, which is the value stored.
        /// </summary>
        private int AddThirdPartyPowerSection(int row, OpexNode parentNode)
        {
            const string sectionName = "Electricity generation";
            
            //Add Sheet tagging  for this section of the report
            int thirdPartyPowerTableStart = row + 3;
            // Tags the summary's electricity button row with the title row.
            _reportSheet.Cells[rowThirdPartyPower, ColTopOfSectionPointer].Tag = thirdPartyPowerTableStart;

            ++row;

            // Each category needs to go on a new page.
            _reportSheet.SetRowPageBreak(row, true);

            ++row;
            // A blank row after the break; the title goes on the next one.
            row++;
            var head = _reportSheet.Cells[row, ColHead0];
            head.Text = sectionName;
            head.StyleName = "flatText";
            head.ColumnSpan = ColHead2 + 1; // Columns [0], [1] joined for the heading rows

            row = InsertHalfRow(row);


            // Create the node by itself
            OpexNode thirdPartyPowerNode = OpexNode.Create(parentNode, ThirdPartyPowerTableKey, sectionName);

            // The checkbox node inside the table uses the same key, ThirdPartyPowerTableKey, one
            // level below this section node.
            row = AddThirdPartyPowerTable(row, thirdPartyPowerNode);
            _reportSheet.Cells[thirdPartyPowerTableStart, ColBottomOfSectionPointer].Tag = row + 1;

            return row;
        }

        /// <summary>
        /// Writes the power table: heading, a Third party power checkbox, one imported-power row,
        /// and a total whose combustion cell sums one IF term per side. Energy in kWh is computed
        /// in C# as MW * 24 * onstream days and then converted. The formula multiplies it by the
        /// side's g/kWh factor, divides by 1000000 and applies the CO2 GWP. The Totals cell becomes
        /// ThirdPartyPowerCombustionTotalEmissions.
        /// </summary>
        private int AddThirdPartyPowerTable(int row, OpexNode parentNode)
        {
            row++;
            SetTotalsHeadingCells(row, new[] { "Combustion" });

            OpexNode thirdPartyPowerNode;
            row = AddItemHeadingAndCheckBox(row, "Third party power", true, parentNode, ThirdPartyPowerTableKey, out thirdPartyPowerNode, 0);

            // Total for this and all below
            int titleRow = row;

            row = InsertHalfRow(row);

            // Both start at "0", so a project with neither side still gets valid formulas.
            StringBuilder combustionImportEmissionsTotal = new StringBuilder("0");
            StringBuilder powerImportedTotalString = new StringBuilder("0");

            // Offshore part
            if (ExternalData.Opex.IncludesOffshore)
            {
                // Example: 5 MW over 365 onstream days gives 5*24*365 = 43800 MWh, which becomes
                // 43800000 kWh. At 400 g/kWh the term is 400*43800000/1000000 = 17520 te before
                // the GWP.
                double offshorePower_MWh = ExternalData.Opex.Offshore.ThirdPartyPowerImported_MW() * 24.0 * ExternalData.Onstream_days;
                double powerImported_kWh = CoreUnitDatabase.Convert(QUnitCategoryID.Energy, QUnitID.Energy_Megawatt_hour, QUnitID.Energy_Kilowatt_hour, offshorePower_MWh);
                string powerImportedString = powerImported_kWh.ToString(CultureInfo.InvariantCulture);

                // If ticked: generation factor * power imported / 1000000 * GWP of CO2
                combustionImportEmissionsTotal.Append(
                      $"+IF({ColLetter_ColUnits}{titleRow+1}=TRUE, {CustomNames.EmissionsFactors.Common.Offshore.ElectricityGeneration_g_per_kWh}*{powerImportedString}/1000000*{CustomNames.EmissionsFactors.Common.Offshore.GwpFromCO2}, 0)");

                // The imported-power row shows the kWh sum, for example "0+43800000".
                powerImportedTotalString.Append("+" + powerImportedString);
            }

            // Onshore part
            if (ExternalData.Opex.IncludesOnshore)
            {
                double onshorePower_MWh = ExternalData.Opex.Onshore.ThirdPartyPowerImported_MW() * 24.0 * ExternalData.Onstream_days;
                double powerImported_kWh = CoreUnitDatabase.Convert(QUnitCategoryID.Energy, QUnitID.Energy_Megawatt_hour, QUnitID.Energy_Kilowatt_hour, onshorePower_MWh);
                string powerImportedString = powerImported_kWh.ToString(CultureInfo.InvariantCulture);

                // If ticked: generation factor * power imported / 1000000 * GWP of CO2
                combustionImportEmissionsTotal.Append(
                      $"+IF({ColLetter_ColUnits}{titleRow + 1}=TRUE, {CustomNames.EmissionsFactors.Common.Onshore.ElectricityGeneration_g_per_kWh}*{powerImportedString}/1000000*{CustomNames.EmissionsFactors.Common.Onshore.GwpFromCO2}, 0)");

                powerImportedTotalString.Append("+" + powerImportedString);
            }

            // The kWh sum goes into the combustion column of the imported row.
            row = AddThirdPartyPowerImportedRow(row, powerImportedTotalString.ToString(), 0);

            // The Totals cell refers to F of its own row: the spacer and increment put the total
            // row at row + 2, which is row + 3 in one-based terms.
            row = AddTableTotalAndIntensity(row, $"{ColLetter_ColCombustion}{row + 3}", $"{ThirdPartyPowerTableKey}CombustionTotalEmissions", combustionImportEmissionsTotal.ToString(), ColCombustion);

            return row;
        }

        /// <summary>
        /// Writes the imported-power row: label, the default unit abbreviation of the large-power
        /// category, the given formula in F, and a Totals cell that repeats F.
        /// </summary>
        private int AddThirdPartyPowerImportedRow(int row, string combustionsFormulaString, int headingTextIndent = 0)
        {
            row++;
            _reportSheet.Cells[row, ColHead1].StyleName = "labelBoxedLeft";
            string headingTextIndentString = new string(' ', headingTextIndent);
            var button = _reportSheet.Cells[row, ColHead2];
            button.Text = headingTextIndentString + "Third party power imported";
            button.StyleName = "labelBoxedRight";

            var unitCell = _reportSheet.Cells[row, ColUnits];
            // The unit label comes from the unit database's default for large power.
            QUnit powerImportedUnits = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.PowerLarge).DefaultQUnit;
            unitCell.Text = powerImportedUnits.Abbr;
            unitCell.StyleName = "labelBoxed";

            var cell = _reportSheet.Cells[row, ColCombustion];
            cell.StyleName = "No0dp";
            SpreadHelper.SetFormula(cell, combustionsFormulaString);

            var totalCell = _reportSheet.Cells[row, ColTotals];
            totalCell.StyleName = "No0dp";
            SpreadHelper.SetFormula(totalCell, $"{ColLetter_ColCombustion}{row + 1}");

            return row;
        }
        #endregion Third party power
        #region Maintenance

        /// <summary>
        /// Writes the maintenance section. It starts with the summary table, then the Combustion
        /// subtables: inspection and maintenance (only with offshore components), logistics, and
        /// well maintenance. On a new page follow the Venting subtables for gas pipelines and
        /// equipment and for wells. The summary at the top refers by name to totals these subtables
        /// define.
        /// </summary>
        private int AddMaintenanceSection(int row, OpexNode parentNode)
        {
            OpexNode maintenanceNode = OpexNode.Create(parentNode, MaintenanceTableKey, MaintenanceTableKey);
            
            //Add Sheet tagging  for this section of the report
            int maintenanceTableStart = row + 3;
            // The start row is computed before AddMaintenanceSummaryTable adds rows; that method
            // puts its break on row + 1 and its title on row + 3.
            _reportSheet.Cells[rowMaintenance, ColTopOfSectionPointer].Tag = maintenanceTableStart;

            row = AddMaintenanceSummaryTable(row);

            // Leaves two blank rows after the summary's intensity row; the Combustion heading goes
            // on the third.
            row += 3;

            var combustionHeading = _reportSheet.Cells[row, ColHead1];
            combustionHeading.Text = "Combustion";
            combustionHeading.StyleName = "flatText";
            combustionHeading.ColumnSpan = 2;

            row = InsertHalfRow(row);

            StringBuilder combustionTotalCellReferences = new StringBuilder("0");
            // The summary already refers to this name. Defining it as "0" first keeps it valued
            // when the offshore inspection table, which defines it on its total cell, is not
            // built.
            _reportSheet.AddCustomName($"{CustomNames.Maintenance.InspAndMaintCombustionTotalEmissions}", "0", 0, 0);

            if (ExternalData.HasOffshoreComponents)
            {
                // Two blank rows follow this table.
                row = AddInspectionAndMaintenanceTable(row, maintenanceNode);
                combustionTotalCellReferences.Append($"+{ColLetter_ColTotals}{row + 1}");
                row++;
                row++;
            }

            row = AddLogisticsAndConsumablesTable(row, maintenanceNode);
            combustionTotalCellReferences.Append($"+{ColLetter_ColTotals}{row + 1}");

            row = AddMaintenanceWellTable(row, maintenanceNode);
            combustionTotalCellReferences.Append($"+{ColLetter_ColTotals}{row + 1}");

            ++row;
            // Page break so Venting starts on a new page.
            _reportSheet.SetRowPageBreak(row, true);

            ++row;

            var ventingSubheading = _reportSheet.Cells[row, ColHead1];
            ventingSubheading.Text = "Venting";
            ventingSubheading.StyleName = "flatText";
            ventingSubheading.ColumnSpan = 2;

            row = InsertHalfRow(row);

            // The venting subtables hang under a Venting child of the maintenance node.
            OpexNode ventingMaintenanceNode = OpexNode.Create(maintenanceNode, "Venting", "Venting");
            row = AddMaintenanceVentingInspectionAndMaintenanceTable(row, ventingMaintenanceNode);
            combustionTotalCellReferences.Append($"+{ColLetter_ColTotals}{row + 1}");

            row++;
            row = AddMaintenanceVentingWellTable(row, ventingMaintenanceNode);
            combustionTotalCellReferences.Append($"+{ColLetter_ColTotals}{row + 1}");

            // The bottom tag goes on the section's start row.
            _reportSheet.Cells[maintenanceTableStart, ColBottomOfSectionPointer].Tag = row + 1;

            return row;
        }

        /// <summary>
        /// Writes the maintenance title on a new page, a heading row with Combustion, Flaring and
        /// Venting, and three item rows whose cells show custom names defined by the subtables
        /// below. Its totals go through AddSummaryTotalAndIntensity, which names them
        /// MaintCombustionTotalEmissions and MaintVentingTotalEmissions for the report summary.
        /// </summary>
        private int AddMaintenanceSummaryTable(int row)
        {
            ++row;
            // Each category needs to go on a new page.
            _reportSheet.SetRowPageBreak(row, true);

            ++row;

            row++;
            var head = _reportSheet.Cells[row, ColHead0];
            // The table key doubles as the title text.
            head.Text = MaintenanceTableKey;
            head.StyleName = "flatText";
            head.ColumnSpan = ColHead2 + 1; // Columns [0], [1] joined for the heading rows

            row = InsertHalfRow(row);

            row++;
            SetTotalsHeadingCells(row, new[] { "Combustion", "Flaring", "Venting" });

            // Both lists start with "0"; each item row appends its F or H cell.
            StringBuilder combustionTotalCellReferences = new StringBuilder("0");
            StringBuilder ventingTotalCellReferences = new StringBuilder("0");

            // Inspection and maintenance takes combustion from the offshore vessels table and
            // venting from PipelinesGasVentTotalEmissions, which the venting inspection table
            // defines.
            row = AddTableItem(row,
                "Inspection and maintenance",
                $"{CustomNames.Maintenance.InspAndMaintCombustionTotalEmissions}",
                null, CustomNames.Maintenance.PipelinesGasVentTotalEmissions);
            combustionTotalCellReferences.Append($"+{ColLetter_ColCombustion}{row + 1}");
            ventingTotalCellReferences.Append($"+{ColLetter_ColVenting}{row + 1}");

            row = AddTableItem(row,
                "Logistics and consumables",
                $"{CustomNames.Maintenance.LogsAndConsCombustionTotalEmissions}", null, null);
            combustionTotalCellReferences.Append($"+{ColLetter_ColCombustion}{row + 1}");

            row = AddTableItem(row,
                "Well maintenance",
                $"{CustomNames.Maintenance.WellMaintCombustionTotalEmissions}",
                null,
                $"{CustomNames.Maintenance.WellMaintVentTotalEmissions}");
            combustionTotalCellReferences.Append($"+{ColLetter_ColCombustion}{row + 1}");
            ventingTotalCellReferences.Append($"+{ColLetter_ColVenting}{row + 1}");

            row = AddSummaryTotalAndIntensity(row, combustionTotalCellReferences.ToString(), CustomNames.TotalSummary.MaintCombustionTotalEmissions, ventingTotalCellReferences.ToString(), CustomNames.TotalSummary.MaintVentingTotalEmissions);

            return row;
        }

        /// <summary>
        /// Writes the offshore inspection and maintenance table: platform, pipeline and power-cable
        /// vessels, the two-vessel subsea block, and wind-farm vessels. Each is a four-row item of
        /// days, te/day fuel and emissions. The Totals cell becomes
        /// InspAndMaintCombustionTotalEmissions, replacing the "0" definition.
        /// </summary>
        private int AddInspectionAndMaintenanceTable(int row, OpexNode parentNode)
        {
            // Node path: parent, then InspAndMaint, then Offshore.
            OpexNode climateChangeMaintenance = OpexNode.Create(OpexNode.Create(parentNode, InspectionAndMaintenanceTableKey, "Inspection and maintenance"), "Offshore", "Offshore");

            row++;
            var head = _reportSheet.Cells[row, ColHead1];
            head.Text = "Inspection and maintenance";
            head.StyleName = "labelBoxed";
            head.ColumnSpan = 2;

            var head2 = _reportSheet.Cells[row, ColTotals];
            head2.Text = "Totals";
            head2.StyleName = "labelBoxedCentered";

            StringBuilder totalFormula = new StringBuilder("0");

            // The factor names are passed as literals, which must equal
            // CustomNames.EmissionsFactors.Common.Offshore.DieselFuel_te_te and GwpFromCO2.
            row = AddTableFourRowItem(row, climateChangeMaintenance, "Platforms", true, "Diving support vessel", "Diving support vessel", ExternalData.Opex.Offshore.TotalPlatformsDSVDays(), JetDBReader.Technical.GetItem(DataItem.DivingSupportVesselFuelConsumption, QUnitID.Mass_flow_Tonnes_per_day), "CO2EmissionsFromOffshoreDieselFuel_te_te", "GwpFromOffshoreCO2");
            // Each item returns its Emissions row, so row + 1 is that row's one-based number.
            totalFormula.Append($"+{ColLetter_ColTotals}{row + 1}");
            row = AddTableFourRowItem(row, climateChangeMaintenance, "Pipelines", true, "Survey vessel", "Survey", ExternalData.Opex.Offshore.TotalPipelinesSurveyDays(), JetDBReader.Technical.GetItem(DataItem.SurveyVesselFuelConsumption, QUnitID.Mass_flow_Tonnes_per_day), "CO2EmissionsFromOffshoreDieselFuel_te_te", "GwpFromOffshoreCO2");
            totalFormula.Append($"+{ColLetter_ColTotals}{row + 1}");
            row = AddTableFourRowItem(row, climateChangeMaintenance, "Power cables", true, "Multipurpose service vessel", "MSV", ExternalData.Opex.Offshore.TotalPowerCablesSurveyDays(), JetDBReader.Technical.GetItem(DataItem.MultipurposeServiceVesselFuelConsumption, QUnitID.Mass_flow_Tonnes_per_day), "CO2EmissionsFromOffshoreDieselFuel_te_te", "GwpFromOffshoreCO2");
            totalFormula.Append($"+{ColLetter_ColTotals}{row + 1}");
            row = AddInspAndMaintSubseaItem(row, climateChangeMaintenance);
            totalFormula.Append($"+{ColLetter_ColTotals}{row + 1}");
            row = AddTableFourRowItem(row, climateChangeMaintenance, "Wind farms", true, "Service operation vessel", "SOV", ExternalData.Opex.Offshore.TotalWindFarmServiceOperationVesselDays(), JetDBReader.Technical.GetItem(DataItem.ServiceOperationVesselFuelConsumption, QUnitID.Mass_flow_Tonnes_per_day), "CO2EmissionsFromOffshoreDieselFuel_te_te", "GwpFromOffshoreCO2");
            totalFormula.Append($"+{ColLetter_ColTotals}{row + 1}");

            // An empty target keeps the total to the Totals column, so the ColCH4 argument has no
            // effect.
            row = AddTableTotalAndIntensity(row, totalFormula.ToString(), $"{CustomNames.Maintenance.InspAndMaintCombustionTotalEmissions}",
                "", ColCH4);

            return row;
        }

        /// <summary>
        /// Writes the logistics and consumables table. Offshore helicopters and vessels come first
        /// when offshore components exist; onshore personnel travel and vehicles follow when
        /// onshore components exist. Every item feeds one Totals sum named
        /// LogsAndConsCombustionTotalEmissions.
        /// </summary>
        private int AddLogisticsAndConsumablesTable(int row, OpexNode parentNode)
        {
            OpexNode logisticsAndConsumablesNode = OpexNode.Create(parentNode, LogisticsAndConsumablesTableKey, "Logistics and consumables");

            // With offshore components, the inspection table came before, and a page break
            // separates this table from it.
            if (ExternalData.HasOffshoreComponents)
            {
                _reportSheet.SetRowPageBreak(row, true);
            }

            row++;
            var head = _reportSheet.Cells[row, ColHead1];
            head.Text = "Logistics and consumables";
            head.StyleName = "labelBoxed";
            head.ColumnSpan = 2;
            var head2 = _reportSheet.Cells[row, ColTotals];
            head2.Text = "Totals";
            head2.StyleName = "labelBoxedCentered";

            StringBuilder totalFormula = new StringBuilder("0");

            // OFFSHORE
            if (ExternalData.HasOffshoreComponents)
            {
                OpexNode climateChangeMaintenance = OpexNode.Create(logisticsAndConsumablesNode, "Offshore", "Offshore");

                // Selection flags from the offshore opex data set each checkbox's initial tick;
                // the supply boat is always ticked.
                row = AddTableFourRowItem(row, climateChangeMaintenance, "Helicopter", ExternalData.Opex.Offshore.HelicopterSelected(), "Helicopter", "Helicopter", ExternalData.Opex.Offshore.HelicopterDurationDays(), JetDBReader.Technical.GetItem(DataItem.HelicopterFuelConsumption, QUnitID.Mass_flow_Tonnes_per_day), "CO2EmissionsFromOffshoreAviationFuel_te_te", "GwpFromOffshoreCO2");
                totalFormula.Append($"+{ColLetter_ColTotals}{row + 1}");
                // Helicopters use the aviation fuel factor; boats and vessels use diesel.
                row = AddTableFourRowItem(row, climateChangeMaintenance, "Helicopter (small)", ExternalData.Opex.Offshore.HelicopterSmallSelected(), "Helicopter (small)", "HelicopterSmall", ExternalData.Opex.Offshore.HelicopterSmallDurationDays(), JetDBReader.Technical.GetItem(DataItem.HelicopterSmallFuelConsumption, QUnitID.Mass_flow_Tonnes_per_day), "CO2EmissionsFromOffshoreAviationFuel_te_te", "GwpFromOffshoreCO2");
                totalFormula.Append($"+{ColLetter_ColTotals}{row + 1}");
                double personnelTransportBoatDurationFuelCons_te = JetDBReader.Technical.GetItem(DataItem.PersonnelTransportBoatFuelConsumption, QUnitID.Mass_flow_Tonnes_per_day);
                row = AddTableFourRowItem(row, climateChangeMaintenance, "Personnel transport boat", ExternalData.Opex.Offshore.PersonnelTransportBoatSelected(), "Vessel", "Vessel", ExternalData.Opex.Offshore.PersonnelTransportBoatDurationDays(), personnelTransportBoatDurationFuelCons_te, "CO2EmissionsFromOffshoreDieselFuel_te_te", "GwpFromOffshoreCO2");
                totalFormula.Append($"+{ColLetter_ColTotals}{row + 1}");
                row = AddTableFourRowItem(row, climateChangeMaintenance, "Crew transfer vessel", ExternalData.Opex.Offshore.CrewTransferVesselSelected(), "Vessel", "CrewTransferVessel", ExternalData.Opex.Offshore.CrewTransferVesselDurationDays(), JetDBReader.Technical.GetItem(DataItem.CrewTransferVesselFuelConsumption, QUnitID.Mass_flow_Tonnes_per_day), "CO2EmissionsFromOffshoreDieselFuel_te_te", "GwpFromOffshoreCO2");
                totalFormula.Append($"+{ColLetter_ColTotals}{row + 1}");
                double supplyBoatDurationFuelCons_te = JetDBReader.Technical.GetItem(DataItem.SupplyBoatFuelConsumption, QUnitID.Mass_flow_Tonnes_per_day);
                row = AddTableFourRowItem(row, climateChangeMaintenance, "Supply boat", true, "Vessel", "Vessel", ExternalData.Opex.Offshore.SupplyBoatDurationDays(), supplyBoatDurationFuelCons_te, "CO2EmissionsFromOffshoreDieselFuel_te_te", "GwpFromOffshoreCO2");
                totalFormula.Append($"+{ColLetter_ColTotals}{row + 1}");
                double rescueAndRecoveryBoatDurationFuelCons_te = JetDBReader.Technical.GetItem(DataItem.RescueAndRecoveryBoatFuelConsumption, QUnitID.Mass_flow_Tonnes_per_day);
                row = AddTableFourRowItem(row, climateChangeMaintenance, "Rescue and recovery boat", ExternalData.Opex.Offshore.RescueAndRecoveryBoatSelected(), "Vessel", "Vessel", ExternalData.Opex.Offshore.RescueAndRecoveryBoatDurationDays(), rescueAndRecoveryBoatDurationFuelCons_te, "CO2EmissionsFromOffshoreDieselFuel_te_te", "GwpFromOffshoreCO2");
                totalFormula.Append($"+{ColLetter_ColTotals}{row + 1}");
            }

            // ONSHORE
            if (ExternalData.HasOnshoreComponents)
            {
                OpexNode climateChangeMaintenance = OpexNode.Create(logisticsAndConsumablesNode, "Onshore", "Onshore");

                // When both sides exist, the onshore rows start on a new page.
                if (ExternalData.HasOffshoreComponents)
                {
                    _reportSheet.SetRowPageBreak(row, true);
                }

                row = AddPersonnelTravellingRows(row, climateChangeMaintenance, "Expatriates", "Expat", OpexOnshore.PersonnelType.Expatriate);
                totalFormula.Append($"+{ColLetter_ColTotals}{row + 1}");

                row = AddPersonnelTravellingRows(row, climateChangeMaintenance, "Management", "Mngt", OpexOnshore.PersonnelType.Management);
                totalFormula.Append($"+{ColLetter_ColTotals}{row + 1}");

                row = AddPersonnelTravellingRows(row, climateChangeMaintenance, "Other labour", "Other", OpexOnshore.PersonnelType.OtherLabour);
                totalFormula.Append($"+{ColLetter_ColTotals}{row + 1}");

                OpexNode vehicleNode;
                // One Vehicles checkbox governs all three vehicle blocks; its row is passed to
                // AddVehicleRows.
                row = AddItemHeadingAndCheckBox(row, "Vehicles", true, climateChangeMaintenance, "Vehicles", out vehicleNode, 0);
                int vehicleCheckRow = row;
                // Default distances per vehicle-year are 5000 km for cars, 10000 for pick-ups and
                // 20000 for trucks. Fuel comes from the onshore technical data in l/100km.
                row = AddVehicleRows(row, vehicleNode, vehicleCheckRow, "car", "Car", "Cars", "Cars", OpexOnshore.VehicleType.Car, 5000.0, JetDBReader.TechnicalOnshore.GetItem(DataItem.CarFuelConsumption, QUnitID.Fuel_consumption_volume_in_litres_per_100_kilometres));
                totalFormula.Append($"+{ColLetter_ColTotals}{row + 1}");

                row = AddVehicleRows(row, vehicleNode, vehicleCheckRow, "pick-up / 4WD", "Pick-up / 4WD", "Pickup4WDs", "Pick-ups / 4WDs", OpexOnshore.VehicleType.Pickup4WD, 10000.0, JetDBReader.TechnicalOnshore.GetItem(DataItem.Pickup4WDFuelConsumption, QUnitID.Fuel_consumption_volume_in_litres_per_100_kilometres));
                totalFormula.Append($"+{ColLetter_ColTotals}{row + 1}");

                row = AddVehicleRows(row, vehicleNode, vehicleCheckRow, "truck", "Truck", "Trucks", "Trucks", OpexOnshore.VehicleType.Truck, 20000.0, JetDBReader.TechnicalOnshore.GetItem(DataItem.TruckFuelConsumption, QUnitID.Fuel_consumption_volume_in_litres_per_100_kilometres));
                totalFormula.Append($"+{ColLetter_ColTotals}{row + 1}");
            }

            row = AddTableTotalAndIntensity(row, totalFormula.ToString(), $"{CustomNames.Maintenance.LogsAndConsCombustionTotalEmissions}",
                "", ColCH4);

            return row;
        }

        /// <summary>
        /// Writes one personnel block: checkbox heading, transport method, passenger-years,
        /// distance per passenger per year, fuel per passenger, and Emissions. The formula is built
        /// before any rows are added, using offsets from the heading row h. E{row+3}, E{row+4} and
        /// E{row+5} are the one-based numbers of indices h+2, h+3 and h+4.
        /// </summary>
        private int AddPersonnelTravellingRows(int row, OpexNode onshoreNode, string personnelTypeHeading, string personnelTypeLockedValueKeyNameComponent, OpexOnshore.PersonnelType personnelTypeEnum)
        {
            OpexNode personnelTypeNode;
            row = AddItemHeadingAndCheckBox(row, personnelTypeHeading, true, onshoreNode, personnelTypeLockedValueKeyNameComponent, out personnelTypeNode, 0);

            OpexOnshore.PersonnelTransportMethod transportMethod = ExternalData.Opex.Onshore.PersonnelTransportationMethod(personnelTypeEnum);
            string transportMethodDescription;
            string transportMethodConsumptionUnits;
            double transportMethodConsumptionValue;
            string transportMethodCo2EmissionsFormulaCustomName;
            string transportMethodDensityCorrectionDivisorCustomName;
            // Road fuel is in litres and needs the diesel density; rail and air are already in
            // kilograms, and air uses the aviation factor.
            switch (transportMethod)
            {
                case OpexOnshore.PersonnelTransportMethod.Road:
                    transportMethodDescription = "Road";
                    transportMethodConsumptionUnits = "l/100km";
                    transportMethodConsumptionValue = JetDBReader.TechnicalOnshore.GetItem(DataItem.RoadFuelConsumption, QUnitID.Fuel_consumption_volume_in_litres_per_100_kilometres);
                    transportMethodCo2EmissionsFormulaCustomName = $"{CustomNames.EmissionsFactors.Common.Onshore.DieselFuel_te_te}";
                    // Road consumption is in litres, so convert to mass of diesel using the diesel density.
                    transportMethodDensityCorrectionDivisorCustomName = $"{CustomNames.EmissionsFactors.Common.Onshore.DieselFuelDensity_kg_m3}/1000";
                    break;
                case OpexOnshore.PersonnelTransportMethod.Rail:
                    transportMethodDescription = "Rail";
                    transportMethodConsumptionUnits = "kg/100km";
                    transportMethodConsumptionValue = JetDBReader.TechnicalOnshore.GetItem(DataItem.RailFuelConsumption, QUnitID.Fuel_consumption_mass_in_kilograms_per_100_kilometres);
                    transportMethodCo2EmissionsFormulaCustomName = $"{CustomNames.EmissionsFactors.Common.Onshore.DieselFuel_te_te}";
                    // Fuel consumption is already in kilograms, so no conversion needed.
                    transportMethodDensityCorrectionDivisorCustomName = $"1";
                    break;
                case OpexOnshore.PersonnelTransportMethod.Air:
                    transportMethodDescription = "Air";
                    transportMethodConsumptionUnits = "kg/100km";
                    transportMethodConsumptionValue = JetDBReader.TechnicalOnshore.GetItem(DataItem.AirFuelConsumption, QUnitID.Fuel_consumption_mass_in_kilograms_per_100_kilometres);
                    transportMethodCo2EmissionsFormulaCustomName = $"{CustomNames.EmissionsFactors.Common.Onshore.AviationFuel_te_te}";
                    // Fuel consumption is already in kilograms, so no conversion needed.
                    transportMethodDensityCorrectionDivisorCustomName = $"1";
                    break;
                default:
                    // An unlisted transport method aborts the whole report build.
                    throw new InvalidOperationException($"Unknown transport method {transportMethod} in GHG emissions report");
            }

            // Emissions = Passenger-years * Density correction * Distance * Consumption / 100 / 1000 * CO2 per tonne of fuel
            string transportMethodCO2EmissionsFormula =
                $"{ColLetter_ColTotals}{row + 3}*{transportMethodDensityCorrectionDivisorCustomName}*{ColLetter_ColTotals}{row + 4}*{ColLetter_ColTotals}{row + 5}/100/1000*{transportMethodCo2EmissionsFormulaCustomName}";

            // The method row's Totals cell holds text, not a number, and no formula reads it.
            row++;
            _reportSheet.Cells[row, ColHead1].StyleName = "labelBoxedLeft";
            var cell = _reportSheet.Cells[row, ColHead2];
            cell.Text = "Method of transport";
            cell.StyleName = "labelBoxedRight";
            cell.ColumnSpan = 1;
            cell = _reportSheet.Cells[row, ColUnits];
            cell.StyleName = "labelBoxed";
            cell = _reportSheet.Cells[row, ColTotals];
            cell.Text = transportMethodDescription;
            cell.StyleName = "ValueText";

            // Example for road: 10 passenger-years, a density cell of 840, 5000 km and 8 l/100km
            // give 10*840/1000*5000*8/100/1000 = 3.36 te of diesel before the CO2 factor.
            row = AddItemUsage(row, "Number of passenger-years", ExternalData.Opex.Onshore.PersonnelNumberOfPersonYears(personnelTypeEnum).ToString(CultureInfo.InvariantCulture), "", personnelTypeNode, "NumberOf");
            row = AddItemUsage(row, "Transport distance per passenger per year", ExternalData.Opex.Onshore.PersonnelTransportDistancePerYear_km(personnelTypeEnum).ToString(CultureInfo.InvariantCulture), "km", personnelTypeNode, "Distance");
            row = AddItemConsumption(row, "Transport fuel consumption per passenger", transportMethodConsumptionUnits, transportMethodConsumptionValue.ToString(CultureInfo.InvariantCulture), personnelTypeNode, "Cons");

            // Work out the Co2 equivalencies from the results above
            string emissionFormula = $"IF({ColLetter_ColUnits}{row - 3},{transportMethodCO2EmissionsFormula},0)*{CustomNames.EmissionsFactors.Common.Onshore.GwpFromCO2}";
            
            // The Emissions row: row is the fuel index h+4, so D{row-3} is the heading checkbox.
            // The GWP multiplier sits outside the IF.
            row = AddItemEmissions(row, emissionFormula);
            return row;
        }

        /// <summary>
        /// Writes one vehicle block: a label row bound to its own Boolean node, vehicle-years,
        /// distance and fuel rows, and an Emissions row. The IF tests the shared Vehicles checkbox,
        /// not the label row.
        /// </summary>
        private int AddVehicleRows(int row, OpexNode onshoreNode, int vehicleCheckRow, string vehicleSingular, string vehicleSingularProper, string vehicleNodeName, string vehiclePluralProper, OpexOnshore.VehicleType vehicleTypeEnum, double distancePerYear_km, double fuelConsumption_l_100km)
        {
            ++row;
            _reportSheet.Cells[row, ColHead1].StyleName = "labelBoxedLeft";
            var cell = _reportSheet.Cells[row, ColHead2];
            cell.Text = vehiclePluralProper;
            cell.StyleName = "labelBoxedRight";
            cell.ColumnSpan = 1;
            _reportSheet.Cells[row, ColUnits].StyleName = "labelBoxed";

            // The vehicle node hangs on the label row's units cell; the three rows below store
            // their values under it.
            OpexNode vehicleNode = OpexNode.CreateValue(_reportSheet, onshoreNode, vehicleNodeName, vehiclePluralProper, QValueType.Boolean, row, ColUnits);
            row = AddItemUsage(row, "    Number of " + vehicleSingular + "-years", ExternalData.Opex.Onshore.NumberOfVehicleYears(vehicleTypeEnum).ToString(CultureInfo.InvariantCulture), "", vehicleNode, "NumberOf");
            row = AddItemUsage(row, "    Distance per " + vehicleSingular + " per year", distancePerYear_km.ToString(CultureInfo.InvariantCulture), "km", vehicleNode, "Distance");
            row = AddItemConsumption(row, "    " + vehicleSingularProper + " fuel consumption", "l/100km", fuelConsumption_l_100km.ToString(CultureInfo.InvariantCulture), vehicleNode, "Cons");

            // Work out the Co2 equivalencies from the results above. Consumption is in litres,
            // so it is converted to mass of diesel using the diesel density.
            string cellFormula = 
                $"IF({ColLetter_ColUnits}{vehicleCheckRow + 1}," +
                    $"{ColLetter_ColTotals}{row - 1}*{CustomNames.EmissionsFactors.Common.Onshore.DieselFuelDensity_kg_m3}/1000*{ColLetter_ColTotals}{row}*{ColLetter_ColTotals}{row + 1}" +
                        "/100/1000,0)*" +
                $"{CustomNames.EmissionsFactors.Common.Onshore.DieselFuel_te_te}*{CustomNames.EmissionsFactors.Common.Onshore.GwpFromCO2}";

            // With row at the fuel index r+3, E{row-1} is vehicle-years, E{row} the distance and
            // E{row+1} the fuel. For example, 2 vehicle-years, density 840, 5000 km and 10 l/100km
            // give 2*0.84*5000*10/100/1000 = 0.84 te of diesel. The Emissions label is indented
            // four spaces.
            row = AddItemEmissions(row, cellFormula, 4);
            return row;
        }

        #region Venting

        /// <summary>
        /// Writes the venting inspection table. It covers turbine and compressor startup and
        /// blowdown events per equipment group, then offshore and onshore gas-pipeline repair and
        /// pigging. Each Emissions row holds CH4 in G, mirrored in E. The Totals sum becomes
        /// PipelinesGasVentTotalEmissions, which the maintenance summary shows as venting.
        /// </summary>
        private int AddMaintenanceVentingInspectionAndMaintenanceTable(int row, OpexNode parentNode)
        {
            GasPipelineVentingInformation offshoreGasPipelines = GasPipelineVentingInformationCollector.GetOffshoreGasPipelines(ExternalData);
            int numberOfGasPipelinesOffshore = offshoreGasPipelines.CountOf;
            double totalLengthOfGasPipelinesOffshore = offshoreGasPipelines.Length_km;

            GasPipelineVentingInformation onshoreGasPipelines = GasPipelineVentingInformationCollector.GetOnshoreGasPipelines(ExternalData);
            int numberOfGasPipelinesOnshore = onshoreGasPipelines.CountOf;
            double totalLengthOfGasPipelinesOnshore = onshoreGasPipelines.Length_km;
            
            // Field life in years
            int locationField_life_years = ExternalData.FieldLife_years;

            ++row;

            var head = _reportSheet.Cells[row, ColHead1];
            head.Text = "Inspection and maintenance";
            head.StyleName = "labelBoxed";
            head.ColumnSpan = 2;

            var head2 = _reportSheet.Cells[row, ColTotals];
            head2.Text = "Totals";
            head2.StyleName = "labelBoxedCentered";

            var head3 = _reportSheet.Cells[row, ColCH4];
            head3.Text = "CH4";
            head3.StyleName = "labelBoxedCentered";

            StringBuilder totalFormula = new StringBuilder("0");
            StringBuilder totalCH4Formula = new StringBuilder("0");

            OpexNode turbinesAndCompressorsNode = OpexNode.Create(parentNode, "GasTurbinesAndCompressors", "Inspection and maintenance");

            // Topsides form one situation, and the onshore facilities and pipelines form another.
            // The project's own side is written first.
            List<List<FugitivesEquipmentInformation>> componentsInSituation = new List<List<FugitivesEquipmentInformation>>{ FugitivesEquipmentInformationCollector.GetTopsidesFugitivesEquipment(ExternalData) };
            List<List<FugitivesEquipmentInformation>> componentsNotInSituation = new List<List<FugitivesEquipmentInformation>> { FugitivesEquipmentInformationCollector.GetProductionFacilitiesFugitivesEquipment(ExternalData),
                                                                                                                                  FugitivesEquipmentInformationCollector.GetTerminalFacilitiesFugitivesEquipment(ExternalData),
                                                                                                                                  FugitivesEquipmentInformationCollector.GetPipelineOnshoreFugitivesEquipment(ExternalData) };

            if (ExternalData.IsOffshoreProject)
            {   
                row = AddMaintenanceVentingIMTurbinesAndCompressors(row, turbinesAndCompressorsNode, componentsInSituation, ref totalFormula, ref totalCH4Formula);
                row = AddMaintenanceVentingIMTurbinesAndCompressors(row, turbinesAndCompressorsNode, componentsNotInSituation, ref totalFormula, ref totalCH4Formula);
            }
            else
            {
                row = AddMaintenanceVentingIMTurbinesAndCompressors(row, turbinesAndCompressorsNode, componentsNotInSituation, ref totalFormula, ref totalCH4Formula);
                row = AddMaintenanceVentingIMTurbinesAndCompressors(row, turbinesAndCompressorsNode, componentsInSituation, ref totalFormula, ref totalCH4Formula);
            }

            OpexNode climateChangeMaintenanceGasPipelines = OpexNode.Create(parentNode, GasPipelinesMaintenanceTableKey, "Inspection and maintenance");
            // offshore gas pipelines
            if (ExternalData.IsOffshoreProject || numberOfGasPipelinesOffshore > 0)
            {
                // Offshore pipelines show for offshore projects, and otherwise only when offshore
                // gas pipelines exist.
                OpexNode gasPipelineOffshoreNode;
                row = AddItemHeadingAndCheckBox(row, "Gas pipelines - offshore", true, climateChangeMaintenanceGasPipelines, "GasPipelinesOffshore", out gasPipelineOffshoreNode);

                int checkRow = row;
                row = AddItemUsage(row, "Total length", $"IF({ColLetter_ColUnits}{checkRow + 1}=true,{totalLengthOfGasPipelinesOffshore.ToString(CultureInfo.InvariantCulture)},0)", "km", gasPipelineOffshoreNode, "TotalLength");
                // Six pigging events per year per pipeline by default. Both usage cells read 0
                // when the box is unticked.
                row = AddItemUsage(row, "Pigging events per year per pipeline", $"IF({ColLetter_ColUnits}{checkRow + 1}=true,{6.ToString(CultureInfo.InvariantCulture)},0)", "", gasPipelineOffshoreNode, "PigEventsPerYearPerPipeline");

                // Emissions:
                string emissionFormula = $"IF({ColLetter_ColUnits}{checkRow + 1}=true,"
                                            + $"(({ColLetter_ColTotals}{row}*{CustomNames.EmissionsFactors.Venting.Offshore.GasPipeRepair_g_km_year}) + "
                                                + $"({ColLetter_ColTotals}{row + 1}*{numberOfGasPipelinesOffshore.ToString(CultureInfo.InvariantCulture)}*{CustomNames.EmissionsFactors.Venting.Offshore.GasPipePigging_g_event})) * "
                                            + $"{CustomNames.EmissionsFactors.Common.Offshore.GwpFromCH4} * {locationField_life_years.ToString(CultureInfo.InvariantCulture)}/1000000 ,0)";

                // With the checkbox at h, length at h+1 and pigging at h+2, E{row} is the length
                // and E{row+1} the events. For example, 100 km at 2000 g/km.year plus 6 events * 2
                // pipelines * 50000 g/event, times a GWP of 30 and 20 years, divided by 1000000,
                // give (200000+600000)*30*20/1000000 = 480.
                row = AddItemEmissionsCh4(row, emissionFormula);
                totalFormula.Append($"+{ColLetter_ColTotals}{row + 1}");
                totalCH4Formula.Append($"+{ColLetter_ColCH4}{row + 1}");
            }

            // onshore gas pipelines
            if (!ExternalData.IsOffshoreProject || numberOfGasPipelinesOnshore > 0)
            {

                // Onshore pipelines show for onshore projects, and otherwise only when onshore gas
                // pipelines exist.
                OpexNode gasPipelineOnshoreNode;
                row = AddItemHeadingAndCheckBox(row, "Gas pipelines - onshore", true, climateChangeMaintenanceGasPipelines, "GasPipelinesOnshore", out gasPipelineOnshoreNode);

                int checkRow = row;
                row = AddItemUsage(row, "Total length", $"IF({ColLetter_ColUnits}{checkRow + 1}=true,{totalLengthOfGasPipelinesOnshore.ToString(CultureInfo.InvariantCulture)},0)", "km", gasPipelineOnshoreNode, "TotalLength");
                row = AddItemUsage(row, "Pigging events per year per pipeline", $"IF({ColLetter_ColUnits}{checkRow + 1}=true,{6.ToString(CultureInfo.InvariantCulture)},0)", "", gasPipelineOnshoreNode, "PigEventsPerYearPerPipeline");

                // Emissions:
                string emissionFormula = $"IF({ColLetter_ColUnits}{checkRow + 1}=true,"
                        + $"(({ColLetter_ColTotals}{row}*{CustomNames.EmissionsFactors.Venting.Onshore.GasPipeRepair_g_km_year}) + "
                        + $"({ColLetter_ColTotals}{row + 1}*{numberOfGasPipelinesOnshore.ToString(CultureInfo.InvariantCulture)}*{CustomNames.EmissionsFactors.Venting.Onshore.GasPipePigging_g_event})) * "
                        + $"{CustomNames.EmissionsFactors.Common.Onshore.GwpFromCH4} * {locationField_life_years.ToString(CultureInfo.InvariantCulture)}/1000000 ,0)";

                row = AddItemEmissionsCh4(row, emissionFormula);
                totalFormula.Append($"+{ColLetter_ColTotals}{row + 1}");
                totalCH4Formula.Append($"+{ColLetter_ColTotals}{row + 1}");
            }

            // Totals
            row = AddTableTotalAndIntensity(row, totalFormula.ToString(), $"{CustomNames.Maintenance.PipelinesGasVentTotalEmissions}",
                totalCH4Formula.ToString(), ColCH4);

            return row;
        }

        /// <summary>
        /// Writes one startup and blowdown block for a situation. The first item of the first
        /// non-empty list decides the offshore or onshore heading, factors and GWP for every item
        /// in all the lists. If every list is empty, nothing is written. Each item gets a checkbox,
        /// an events-per-unit row defaulting to 2, and a CH4 Emissions row.
        /// </summary>
        private int AddMaintenanceVentingIMTurbinesAndCompressors(int row,
            OpexNode parentNode,
            List<List<FugitivesEquipmentInformation>> componentsInSituation,
            ref StringBuilder totalEmissionsFormula,
            ref StringBuilder totalCh4EmissionsFormula)
        {

            FugitivesEquipmentInformation firstItemForNaming = null;
            foreach (var equipmentList in componentsInSituation)
            {
                if (equipmentList.Any())
                {
                    firstItemForNaming = equipmentList.First();
                    break;
                }
            }

            if (firstItemForNaming == null)
            {
                return row;
            }

            string environmentSuffix = firstItemForNaming.Offshore ? " - offshore" : " - onshore";
            string sectionName = "Turbines and compressors" + environmentSuffix;

            // Add the heading for this set of equipment
            row++;
            var head = _reportSheet.Cells[row, ColHead1];
            head.Text = sectionName;
            head.StyleName = "labelBoxed";
            head.ColumnSpan = 2;
            OpexNode climateChangeMaintenanceTurbinesCompressors = OpexNode.Create(parentNode, sectionName, sectionName);

            string turbineCompressorStartEvents;
            string turbineCompressorBlowdownEvents;
            string gwpCH4Source;

            int locationField_life_years = ExternalData.FieldLife_years;

            if (firstItemForNaming.Offshore)
            {
                turbineCompressorStartEvents = CustomNames.EmissionsFactors.Venting.Offshore.TurbineCompressor_Start_g_event;
                turbineCompressorBlowdownEvents = CustomNames.EmissionsFactors.Venting.Offshore.TurbineCompressor_Blowdown_g_event;
                gwpCH4Source = CustomNames.EmissionsFactors.Common.Offshore.GwpFromCH4;
            }
            else
            {
                turbineCompressorStartEvents = CustomNames.EmissionsFactors.Venting.Onshore.TurbineCompressor_Start_g_event;
                turbineCompressorBlowdownEvents = CustomNames.EmissionsFactors.Venting.Onshore.TurbineCompressor_Blowdown_g_event;
                gwpCH4Source = CustomNames.EmissionsFactors.Common.Onshore.GwpFromCH4;
            }
            
            // Go through the emissions for each instance
            foreach (List<FugitivesEquipmentInformation> itemComponents in componentsInSituation)
            {
                foreach (FugitivesEquipmentInformation item in itemComponents)
                {
                    OpexNode itemNode;
                    // A null alias becomes an empty label.
                    row = AddItemHeadingAndCheckBox(row, item.Alias ?? "", true, climateChangeMaintenanceTurbinesCompressors, item.Id, out itemNode, 1);
                    //Add title row number for this item
                    int itemTitleRow = row;

                    // Defaults to 2 events per unit per year, shown as 0 when the item is
                    // unticked.
                    row = AddItemUsage(row, "Startup-blowdown events per year per unit", $"IF({ColLetter_ColUnits}{itemTitleRow + 1}=true,{2.ToString(CultureInfo.InvariantCulture)},0)", "", itemNode, "StartupBlowdownEvents");
                    // The unit count is gas turbines plus compressors.
                    int itemCount = item.CountGasTurbines + item.CountCompressors;

                    string itemEmissionsCH4 = $"IF({ColLetter_ColUnits}{itemTitleRow + 1}=true,"
                                + $"(({ColLetter_ColTotals}{row + 1}*{itemCount.ToString(CultureInfo.InvariantCulture)}*{gwpCH4Source}*{locationField_life_years.ToString(CultureInfo.InvariantCulture)}) * "
                                + $"({turbineCompressorStartEvents} + {turbineCompressorBlowdownEvents})/1000000) ,0)";

                    // E{row+1} is the events row itself, since row is its zero-based index. For
                    // example, 2 events, 3 units, a GWP of 30, 20 years, and 1000 g per startup
                    // plus 4000 g per blowdown give 2*3*30*20*5000/1000000 = 18.
                    row = AddItemEmissionsCh4(row, itemEmissionsCH4);
                    // Total formula with Zero
                    totalEmissionsFormula.Append($"+{ColLetter_ColTotals}{row + 1}");
                    totalCh4EmissionsFormula.Append($"+{ColLetter_ColCH4}{row + 1}");
                }
            }

            return row;
        }

        /// <summary>
        /// Writes the venting well table: an Offshore and an Onshore block, each with oil and gas
        /// well event counts and a CH4 Emissions row. A block is shown for the project's own side,
        /// or when the other side has events. The Totals sum becomes WellMaintVentTotalEmissions.
        /// </summary>
        private int AddMaintenanceVentingWellTable(int row, OpexNode parentNode)
        {

            int offshoreOilWells = 0;
            int offshoreGasWells = 0;
            // A missing side counts as zero events.
            if (ExternalData.Opex.Offshore != null)
            {
                offshoreOilWells = ExternalData.Opex.Offshore.OilWellEvents();
                offshoreGasWells = ExternalData.Opex.Offshore.GasWellEvents();
            }

            int onshoreOilWells = 0;
            int onshoreGasWells = 0;
            if (ExternalData.Opex.Onshore != null)
            {
                onshoreOilWells = ExternalData.Opex.Onshore.OilWellEvents();
                onshoreGasWells = ExternalData.Opex.Onshore.GasWellEvents();
            }

            OpexNode climateChangeMaintenanceWellMaintenance = OpexNode.Create(parentNode, WellMaintenanceVentingTableKey, "Well maintenance");

            ++row;

            var head = _reportSheet.Cells[row, ColHead1];
            head.Text = "Well maintenance";
            head.StyleName = "labelBoxed";
            head.ColumnSpan = 2;

            var head2 = _reportSheet.Cells[row, ColTotals];
            head2.Text = "Totals";
            head2.StyleName = "labelBoxedCentered";

            var head3 = _reportSheet.Cells[row, ColCH4];
            head3.Text = "CH4";
            head3.StyleName = "labelBoxedCentered";

            StringBuilder totalFormula = new StringBuilder("0");
            StringBuilder totalCH4Formula = new StringBuilder("0");

            // OFFSHORE
            if (ExternalData.IsOffshoreProject || offshoreOilWells + offshoreGasWells > 0) {

                OpexNode climateChangeMaintenanceWellMaintenanceOffshore;
                // The offshore block shows for offshore projects, or when the offshore opex data
                // reports any oil or gas well events.
                row = AddItemHeadingAndCheckBox(row, "Offshore", true, climateChangeMaintenanceWellMaintenance, "offshore", out climateChangeMaintenanceWellMaintenanceOffshore);

                int offshoreTableCheckRow = row;
                row = AddItemUsage(row, "Oil production well events", $"IF({ColLetter_ColUnits}{offshoreTableCheckRow + 1}=true,{offshoreOilWells.ToString(CultureInfo.InvariantCulture)},0)", "", climateChangeMaintenanceWellMaintenanceOffshore, "OilProdWellEvents");
                row = AddItemUsage(row, "Gas production well events", $"IF({ColLetter_ColUnits}{offshoreTableCheckRow + 1}=true,{offshoreGasWells.ToString(CultureInfo.InvariantCulture)},0)", "", climateChangeMaintenanceWellMaintenanceOffshore, "GasProdWellEvents");

                string itemCH4EmissionsFormulaResult = $"IF({ColLetter_ColUnits}{offshoreTableCheckRow + 1}=true,"
                                    + $"(({ColLetter_ColTotals}{row}*{CustomNames.EmissionsFactors.Venting.Offshore.WellMaint_Oil_g_event})"
                                    + $"+({ColLetter_ColTotals}{row + 1}*{CustomNames.EmissionsFactors.Venting.Offshore.WellMaint_Gas_g_event}))"
                                        + $"*({CustomNames.EmissionsFactors.Common.Offshore.GwpFromCH4}/1000000)" +
                                   ",0)";

                // Oil and gas events sit at h+1 and h+2 with row = h+2, so E{row} is oil and
                // E{row+1} is gas. For example, 4 oil events at 5000 g and 1 gas event at 10000 g
                // with a GWP of 30 give (20000+10000)*30/1000000 = 0.9.
                row = AddItemEmissionsCh4(row, itemCH4EmissionsFormulaResult);
                totalFormula.Append($"+{ColLetter_ColTotals}{row + 1}");
                totalCH4Formula.Append($"+{ColLetter_ColCH4}{row + 1}");
            }

            // ONSHORE
            
            if (!ExternalData.IsOffshoreProject || onshoreOilWells + onshoreGasWells > 0)
            {
                OpexNode climateChangeMaintenanceWellMaintenanceOnshore;
                // The onshore block shows for onshore projects, or when the onshore opex data
                // reports any well events.
                row = AddItemHeadingAndCheckBox(row, "Onshore", true, climateChangeMaintenanceWellMaintenance, "onshore", out climateChangeMaintenanceWellMaintenanceOnshore);

                int onshoreTableCheckRow = row;
                row = AddItemUsage(row, "Oil production well events", $"IF({ColLetter_ColUnits}{onshoreTableCheckRow + 1}=true,{onshoreOilWells.ToString(CultureInfo.InvariantCulture)},0)", "", climateChangeMaintenanceWellMaintenanceOnshore, "OilProdWellEvents");
                row = AddItemUsage(row, "Gas production well events", $"IF({ColLetter_ColUnits}{onshoreTableCheckRow + 1}=true,{onshoreGasWells.ToString(CultureInfo.InvariantCulture)},0)", "", climateChangeMaintenanceWellMaintenanceOnshore, "GasProdWellEvents");

                string itemCH4EmissionsFormulaResult = $"IF({ColLetter_ColUnits}{onshoreTableCheckRow + 1}=true,"
                                    + $"(({ColLetter_ColTotals}{row}*{CustomNames.EmissionsFactors.Venting.Onshore.WellMaint_Oil_g_event})"
                                    + $"+({ColLetter_ColTotals}{row + 1}*{CustomNames.EmissionsFactors.Venting.Onshore.WellMaint_Gas_g_event}))"
                                        + $"*({CustomNames.EmissionsFactors.Common.Onshore.GwpFromCH4}/1000000)" +
                                   ",0)";

                row = AddItemEmissionsCh4(row, itemCH4EmissionsFormulaResult);
                totalFormula.Append($"+{ColLetter_ColTotals}{row + 1}");
                totalCH4Formula.Append($"+{ColLetter_ColCH4}{row + 1}");
            }

            // Totals
            row = AddTableTotalAndIntensity(row, totalFormula.ToString(), $"{CustomNames.Maintenance.WellMaintVentTotalEmissions}",
                totalCH4Formula.ToString(), ColCH4);

            return row;
        }

        #endregion // Venting

        /// <summary>
        /// Writes the combustion well-maintenance table on a new page. It has four offshore well
        /// types, each with platform, jackup and subsea rig durations and fuel, and three onshore
        /// well types with rig duration and fuel. The Totals sum becomes
        /// WellMaintCombustionTotalEmissions.
        /// </summary>
        private int AddMaintenanceWellTable(int row, OpexNode parentNode)
        {

            OpexNode climateChangeMaintenanceWellMaintenance = OpexNode.Create(parentNode, WellMaintenanceTableKey, "Well maintenance");

            row++;
            // Each category needs to go on a new page.
            _reportSheet.SetRowPageBreak(row, true);

            ++row;
            ++row;

            var head = _reportSheet.Cells[row, ColHead1];
            head.Text = "Well maintenance";
            head.StyleName = "labelBoxed";
            head.ColumnSpan = 2;
            var head2 = _reportSheet.Cells[row, ColTotals];
            head2.Text = "Totals";
            head2.StyleName = "labelBoxedCentered";

            StringBuilder totalFormula = new StringBuilder("0");

            // OFFSHORE

            if (ExternalData.HasOffshoreComponents)
            {
                // Offshore well types appear only when offshore components exist.
                OpexNode climateChangeMaintenanceWellMaintenanceOffshore = OpexNode.Create(climateChangeMaintenanceWellMaintenance, "Offshore", "Offshore");

                row = AddMaintenanceWellOffshoreWells(row, climateChangeMaintenanceWellMaintenanceOffshore, "Oil production", OpexOffshore.OffshoreWellType.OilProduction);
                totalFormula.Append($"+{ColLetter_ColTotals}{row + 1}");
                row = AddMaintenanceWellOffshoreWells(row, climateChangeMaintenanceWellMaintenanceOffshore, "Gas production", OpexOffshore.OffshoreWellType.GasProduction);
                totalFormula.Append($"+{ColLetter_ColTotals}{row + 1}");
                row = AddMaintenanceWellOffshoreWells(row, climateChangeMaintenanceWellMaintenanceOffshore, "Water injection", OpexOffshore.OffshoreWellType.WaterInjection);
                totalFormula.Append($"+{ColLetter_ColTotals}{row + 1}");
                row = AddMaintenanceWellOffshoreWells(row, climateChangeMaintenanceWellMaintenanceOffshore, "Gas injection", OpexOffshore.OffshoreWellType.GasInjection);
                totalFormula.Append($"+{ColLetter_ColTotals}{row + 1}");
            }

            // ONSHORE

            if (ExternalData.HasOnshoreComponents)
            {
                OpexNode climateChangeMaintenanceWellMaintenanceOnshore = OpexNode.Create(climateChangeMaintenanceWellMaintenance, "Onshore", "Onshore");

                // The onshore items pass the onshore diesel and GWP names as literals, which must
                // match CustomNames.EmissionsFactors.Common.Onshore.
                row = AddTableFourRowItem(row, climateChangeMaintenanceWellMaintenanceOnshore, "Production wells onshore", true, "Rig", "Rig", ExternalData.Opex.Onshore.WellMaintenanceDuration_days(OpexOnshore.OnshoreWellType.OilProduction), JetDBReader.TechnicalOnshore.GetItem(DataItem.OnshoreWellMaintenanceRigFuelConsumption, QUnitID.Mass_flow_Tonnes_per_day), "CO2EmissionsFromOnshoreDieselFuel_te_te", "GwpFromOnshoreCO2");
                totalFormula.Append($"+{ColLetter_ColTotals}{row + 1}");
                row = AddTableFourRowItem(row, climateChangeMaintenanceWellMaintenanceOnshore, "Water injection wells onshore", true, "Rig", "Rig", ExternalData.Opex.Onshore.WellMaintenanceDuration_days(OpexOnshore.OnshoreWellType.WaterInjection), JetDBReader.TechnicalOnshore.GetItem(DataItem.OnshoreWellMaintenanceRigFuelConsumption, QUnitID.Mass_flow_Tonnes_per_day), "CO2EmissionsFromOnshoreDieselFuel_te_te", "GwpFromOnshoreCO2");
                totalFormula.Append($"+{ColLetter_ColTotals}{row + 1}");
                row = AddTableFourRowItem(row, climateChangeMaintenanceWellMaintenanceOnshore, "Gas injection wells onshore", true, "Rig", "Rig", ExternalData.Opex.Onshore.WellMaintenanceDuration_days(OpexOnshore.OnshoreWellType.GasInjection), JetDBReader.TechnicalOnshore.GetItem(DataItem.OnshoreWellMaintenanceRigFuelConsumption, QUnitID.Mass_flow_Tonnes_per_day), "CO2EmissionsFromOnshoreDieselFuel_te_te", "GwpFromOnshoreCO2");
                totalFormula.Append($"+{ColLetter_ColTotals}{row + 1}");

            }

            row = AddTableTotalAndIntensity(row, totalFormula.ToString(), $"{CustomNames.Maintenance.WellMaintCombustionTotalEmissions}",
                "", ColCH4);

            return row;
        }

        /// <summary>
        /// Writes one offshore well type: a checkbox heading, three duration and fuel pairs for
        /// platform, jackup/TSV and subsea rigs, and Emissions. The fuel tonnes sum the three
        /// products; with the heading at h this reads "E{h+2}*E{h+3}+E{h+4}*E{h+5}+E{h+6}*E{h+7}".
        /// </summary>
        private int AddMaintenanceWellOffshoreWells(int row, OpexNode offshoreNode, string wellType, OpexOffshore.OffshoreWellType opexWellType)
        {
            OpexNode offshoreTableCheckRowNode;
            row = AddItemHeadingAndCheckBox(row, wellType + " wells offshore", true, offshoreNode, wellType + " wells offshore", out offshoreTableCheckRowNode);

            // Check to see if this is checked or not.
            int offshoreTableCheckRow = row;

            StringBuilder fuelTotalFormula = new StringBuilder();

            // Platform rig: duration * fuel consumption
            int platformRigDuration_days = ExternalData.Opex.Offshore.PlatformRigDuration_days(opexWellType);
            double platformRigFuelConsumption_te_day = JetDBReader.Technical.GetItem(DataItem.PlatformRigFuelConsumption, QUnitID.Mass_flow_Tonnes_per_day);
            // Durations are whole days from the opex data; the fuel rates are tonnes per day.
            row = AddItemDuration(row, "Platform rig duration", platformRigDuration_days.ToString(CultureInfo.InvariantCulture), offshoreTableCheckRowNode, "PlatDura");
            row = AddItemConsumption(row, "Platform rig fuel consumption", "te/day", platformRigFuelConsumption_te_day.ToString(CultureInfo.InvariantCulture), offshoreTableCheckRowNode, "PlatCons");
            fuelTotalFormula.Append($"{ColLetter_ColTotals}{row}*{ColLetter_ColTotals}{row + 1}");

            // Jackup / TSV rig: duration * fuel consumption
            int jackupRigDuration_days = ExternalData.Opex.Offshore.JackupRigDuration_days(opexWellType);
            double jackupRigFuelConsumption_te_day = JetDBReader.Technical.GetItem(DataItem.JackupRigFuelConsumption, QUnitID.Mass_flow_Tonnes_per_day);
            row = AddItemDuration(row, "Jackup / TSV rig duration", jackupRigDuration_days.ToString(CultureInfo.InvariantCulture), offshoreTableCheckRowNode, "JackupDura");
            row = AddItemConsumption(row, "Jackup / TSV rig fuel consumption", "te/day", jackupRigFuelConsumption_te_day.ToString(CultureInfo.InvariantCulture), offshoreTableCheckRowNode, "JackupCons");
            fuelTotalFormula.Append($"+{ColLetter_ColTotals}{row}*{ColLetter_ColTotals}{row + 1}");

            // Subsea rig: duration * fuel consumption
            int subseaRigDuration_days = ExternalData.Opex.Offshore.SubseaRigDuration_days(opexWellType);
            // Subsea rig fuel is derived from the project's components rather than read from the
            // technical table.
            double subseaRigFuelConsumption_te_day = GhgEmissionsProjectData.OffshoreSubseaDrillingRigFuelConsumption_te_day(ExternalData.Components);
            row = AddItemDuration(row, "Subsea rig duration", subseaRigDuration_days.ToString(CultureInfo.InvariantCulture), offshoreTableCheckRowNode, "SubsDura");
            row = AddItemConsumption(row, "Subsea rig fuel consumption", "te/day", subseaRigFuelConsumption_te_day.ToString(CultureInfo.InvariantCulture), offshoreTableCheckRowNode, "SubsCons");
            fuelTotalFormula.Append($"+{ColLetter_ColTotals}{row}*{ColLetter_ColTotals}{row + 1}");

            // Zero if the row isn't checked, otherwise the fuel total * CO2 per tonne of diesel * GWP of CO2.
            string locationWellheadsTotal = $"IF({ColLetter_ColUnits}{offshoreTableCheckRow + 1}=true,{fuelTotalFormula},0)*" +
                                            $"{CustomNames.EmissionsFactors.Common.Offshore.DieselFuel_te_te}*{CustomNames.EmissionsFactors.Common.Offshore.GwpFromCO2}";

            // Example: 20 platform days at 25 te/day, with no jackup or subsea days, give 500 te
            // of diesel, which is then multiplied by the diesel CO2 factor and the GWP; unticked
            // gives 0.
            row = AddItemEmissions(row, locationWellheadsTotal);
            return row;
        }

        #endregion // Maintenance

        #endregion

        #region Methods

        /// <summary>
        /// Writes a spacer, then a Total emissions row with tableTotalString in E and, when given,
        /// tableTargetColTotal in the target column. The E cell is named totalEmissionsCustomName.
        /// An intensity row follows for E and the target column. Returns the intensity row, so the
        /// total row is the returned row minus 1, or the returned row as a one-based number.
        /// </summary>
        private int AddTableTotalAndIntensity(int row, string tableTotalString, string totalEmissionsCustomName, string tableTargetColTotal = "", int targetColIndex = ColCH4)
        {
            row = InsertHalfRow(row);

            row++;
            var tableEmissionsText = _reportSheet.Cells[row, ColHead1];
            tableEmissionsText.Text = "Total emissions";
            tableEmissionsText.StyleName = "labelBoxed";
            tableEmissionsText.ColumnSpan = 2;
            var tableEmissionsTextUnits = _reportSheet.Cells[row, ColUnits];
            tableEmissionsTextUnits.Text = EmissionsUnits;
            tableEmissionsTextUnits.StyleName = "labelBoxed";
            var tableTotalCell = _reportSheet.Cells[row, ColTotals];
            SpreadHelper.SetFormula(tableTotalCell, tableTotalString);
            tableTotalCell.StyleName = "No0dp";

            if (!string.IsNullOrEmpty(tableTargetColTotal))
            {
                var targetTotalCell = _reportSheet.Cells[row, targetColIndex];
                SpreadHelper.SetFormula(targetTotalCell, tableTargetColTotal);
                targetTotalCell.StyleName = "No0dp";
            }

            // The name always denotes the Totals cell, never the target column.
            _reportSheet.AddCustomName($"{totalEmissionsCustomName}", $"{this._reportSheet.Cells[row, ColTotals]}", 0, 0);

            row++;
            var tableIntensityText = _reportSheet.Cells[row, ColHead1];
            tableIntensityText.Text = "Emissions intensity";
            tableIntensityText.StyleName = "labelBoxed";
            tableIntensityText.ColumnSpan = 2;
            var tableEmissionsIntensityUnits = _reportSheet.Cells[row, ColUnits];
            tableEmissionsIntensityUnits.Text = EmissionsIntensityUnits;
            tableEmissionsIntensityUnits.StyleName = "labelBoxed";
            AddIntensityTotal(row, ColTotals);
            if (!string.IsNullOrEmpty(tableTargetColTotal))
            {
                AddIntensityTotal(row, targetColIndex);
            }

            return row;
        }

        /// <summary>
        /// Writes a checkbox heading, a duration in days, fuel in te/day, and Emissions. With row
        /// at the fuel index h+2, D{row-1} is the checkbox, E{row} the days and E{row+1} the fuel.
        /// For example, 30 days * 20 te/day = 600 te of fuel, multiplied by the fuel's CO2 factor
        /// and the GWP; unticked gives 0. The heading doubles as the node key.
        /// </summary>
        private int AddTableFourRowItem(int row, OpexNode parentNode, string heading, bool selected, string workingItemType, string workingItemTypeAbbr, double workingItemDuration_days, double workingItemFuelConsumption_tePerday, string cO2EmissionsFromFuelCustomName, string GwpCO2SourceCustomName)
        {
            OpexNode itemNode;
            row = AddItemHeadingAndCheckBox(row, heading, selected, parentNode, heading, out itemNode, 0);
            row = AddItemDuration(row, workingItemType + " duration", workingItemDuration_days.ToString(CultureInfo.InvariantCulture), itemNode, workingItemTypeAbbr + "Durations");
            row = AddItemConsumption(row, workingItemType + " fuel consumption", "te/day", workingItemFuelConsumption_tePerday.ToString(CultureInfo.InvariantCulture), itemNode, workingItemTypeAbbr + "Consumption");

            // If ticked: duration * fuel consumption * CO2 per tonne of fuel * GWP of CO2
            row = AddItemEmissions(row, $"IF({ColLetter_ColUnits}{row - 1}=true,{ColLetter_ColTotals}{row}*{ColLetter_ColTotals}{row + 1},0)*{cO2EmissionsFromFuelCustomName}*{GwpCO2SourceCustomName}");
            return row;
        }

        /// <summary>
        /// Writes an indented heading and a checkbox in the units column set to selected, and binds
        /// that cell to a Boolean node keyed nodeKey. Returns the row and hands back the node for
        /// child values. Formulas refer to the box as D{row+1}.
        /// </summary>
        private int AddItemHeadingAndCheckBox(int row, string heading, bool selected, OpexNode parentNode, string nodeKey, out OpexNode itemOpexNode, int indenting = 0)
        {
            ++row;
            var head = _reportSheet.Cells[row, ColHead1];
            head.Text = AddIndenting(indenting) + heading;
            head.StyleName = "labelBoxed";
            head.ColumnSpan = 2;

            var checkBox = _reportSheet.Cells[row, ColUnits];
            checkBox.StyleName = "EdCheckbox";
            checkBox.Value = selected;

            itemOpexNode = OpexNode.CreateValue(_reportSheet, parentNode, nodeKey, heading, QValueType.Boolean, row, ColUnits);
            return row;
        }

        /// <summary>
        /// A usage row with "days" as the unit.
        /// </summary>
        private int AddItemDuration(int row, string itemDescription, string itemFormula, OpexNode itemOpexNode, string nodeKey)
        {
            return AddItemUsage(row, itemDescription, itemFormula, "days", itemOpexNode, nodeKey);
        }

        /// <summary>
        /// Writes a labelled row whose Totals cell holds itemFormula, either a literal or an IF
        /// expression, styled with no decimals. The cell is bound to an Integer node under
        /// itemOpexNode with the given units.
        /// </summary>
        private int AddItemUsage(int row, string itemDescription, string itemFormula, string itemUnits, OpexNode itemOpexNode, string nodeKey)
        {
            ++row;
            _reportSheet.Cells[row, ColHead1].StyleName = "labelBoxedLeft";
            var cell = _reportSheet.Cells[row, ColHead2];
            cell.Text = itemDescription;
            cell.StyleName = "labelBoxedRight";
            cell = _reportSheet.Cells[row, ColUnits];
            cell.Text = itemUnits;
            cell.StyleName = "labelBoxed";

            cell = _reportSheet.Cells[row, ColTotals];
            cell.StyleName = "EdtValue0dp";
            SpreadHelper.SetFormula(cell, itemFormula);

            OpexNode.CreateValue(_reportSheet, itemOpexNode, nodeKey, itemDescription, QValueType.Integer, row, ColTotals, itemUnits);
            return row;
        }

        /// <summary>
        /// Same as AddItemUsage, but with two decimals and a Real node. Note the argument order:
        /// units come before the formula.
        /// </summary>
        private int AddItemConsumption(int row, string itemDescription, string itemUnits, string itemConsumptionFormula, OpexNode itemOpexNode, string nodeKey)
        {
            ++row;
            _reportSheet.Cells[row, ColHead1].StyleName = "labelBoxedLeft";
            var cell = _reportSheet.Cells[row, ColHead2];
            cell.Text = itemDescription;
            cell.StyleName = "labelBoxedRight";
            cell = _reportSheet.Cells[row, ColUnits];
            cell.Text = itemUnits;
            cell.StyleName = "labelBoxed";

            cell = _reportSheet.Cells[row, ColTotals];
            cell.StyleName = "EdtValue2dp";
            SpreadHelper.SetFormula(cell, itemConsumptionFormula);

            OpexNode.CreateValue(_reportSheet, itemOpexNode, nodeKey, itemDescription, QValueType.Real, row, ColTotals, itemUnits);
            return row;
        }

        /// <summary>
        /// Emissions row with no indent.
        /// </summary>
        private int AddItemEmissions(int row, string emissionsFormula)
        {
            return AddItemEmissions(row, emissionsFormula, 0);
        }

        /// <summary>
        /// Writes the Emissions row with its formula in the Totals column only. Callers build the
        /// formula from offsets to the row they pass, which is their last input row; the row
        /// returned is this Emissions row.
        /// </summary>
        private int AddItemEmissions(int row, string emissionsFormula, int headingTextIndent)
        {
            ++row;
            _reportSheet.Cells[row, ColHead1].StyleName = "labelBoxedLeft";
            string indentString = headingTextIndent > 0 ? new string(' ', headingTextIndent) : "";
            var cell = _reportSheet.Cells[row, ColHead2];
            cell.Text = indentString + "Emissions";
            cell.StyleName = "labelBoxedRight";
            cell = _reportSheet.Cells[row, ColUnits];
            cell.Text = EmissionsUnits;
            cell.StyleName = "labelBoxed";

            cell = _reportSheet.Cells[row, ColTotals];
            cell.StyleName = "No0dp";
            SpreadHelper.SetFormula(cell, emissionsFormula);

            return row;
        }

        /// <summary>
        /// Advances one row and sets its height to 7, making a thin spacer. The returned row is the
        /// spacer, so the next writer starts below it.
        /// </summary>
        private int InsertHalfRow(int row)
        {
            ++row;
            _reportSheet.SetRowHeight(row, 7);
            return row;
        }

        /// <summary>
        /// Writes the emissions factors on a new page: the project's own side first, then the other
        /// side after a blank row, but only when the project has components there. Each factor cell
        /// defines the custom name that the formulas elsewhere use, so these values drive every
        /// emissions figure.
        /// </summary>
        private int AddEmissionsFactors(int row, OpexNode parentNode)
        {
            OpexNode projectNode = OpexNode.Create(parentNode, "EmissionsFactors", "Emissions factors");

            ++row;
            // Each category needs to go on a new page.
            _reportSheet.SetRowPageBreak(row, true);

            ++row;

            int emissionsFactorsStart = row;
            // Tags the summary's emissions-factors button row with this start row.
            _reportSheet.Cells[rowEmissionsFactors, ColTopOfSectionPointer].Tag = emissionsFactorsStart;

            var projectText = _reportSheet.Cells[row, ColHead0];
            projectText.Text = "Emissions factors";
            projectText.StyleName = "flatText";
            projectText.ColumnSpan = ColHead2 + 1;

            row = InsertHalfRow(row);

            // Offshore projects list offshore factors first.
            if (ExternalData.IsOffshoreProject)
            {
                row = AddOffshoreEmissionsFactors(row, projectNode);

                if (ExternalData.HasOnshoreComponents)
                {
                    ++row;
                    row = AddOnshoreEmissionsFactors(row, projectNode);
                }
            }
            else
            {
                row = AddOnshoreEmissionsFactors(row, projectNode);

                if (ExternalData.HasOffshoreComponents)
                {
                    ++row;
                    row = AddOffshoreEmissionsFactors(row, projectNode);
                }
            }

            // The bottom tag goes on the factors' start row.
            _reportSheet.Cells[emissionsFactorsStart, ColBottomOfSectionPointer].Tag = row + 1;

            return row;
        }

        /// <summary>
        /// Add offshore emissions factors
        /// </summary>
        /// <param name="row">int</param>
        /// <param name="parentNode">OpexNode</param>
        /// <returns>Int32</returns>
        private int AddOffshoreEmissionsFactors(int row, OpexNode parentNode)
        {
            // Offshore factors: common fuel, GWP and electricity factors first, then venting
            // (dehydration, turbines and compressors, gas pipelines, well maintenance) and
            // fugitives. Each row is one AddEmissionsFactor call, which defines the custom name
            // that other formulas refer to.
            OpexNode offshoreNode = OpexNode.Create(parentNode, "Offshore", "Common factors - offshore");

            ++row;
            var cell = _reportSheet.Cells[row, ColHead1];
            cell.Text = "Common factors - offshore";
            cell.StyleName = "labelBoxed";
            cell.ColumnSpan = 2;

            // Common values are read from the offshore technical data as dimensionless numbers.
            row = AddEmissionsFactor(row, offshoreNode, $"CO2 emissions from diesel fuel", "te/te", JetDBReader.Technical.GetItem(DataItem.CO2EmissionsFromOffshoreDieselFuel, QUnitID.Dimensionless_Dimensionless),
                CustomNames.EmissionsFactors.Common.Offshore.DieselFuel_te_te);
            row = AddEmissionsFactor(row, offshoreNode, "CO2 emissions from aviation fuel", "te/te", JetDBReader.Technical.GetItem(DataItem.CO2EmissionsFromOffshoreAviationFuel, QUnitID.Dimensionless_Dimensionless),
                CustomNames.EmissionsFactors.Common.Offshore.AviationFuel_te_te);
            row = AddEmissionsFactor(row, offshoreNode, "GWP of CO2 (100 year)", "", JetDBReader.Technical.GetItem(DataItem.GwpFromOffshoreCO2, QUnitID.Dimensionless_Dimensionless),
                CustomNames.EmissionsFactors.Common.Offshore.GwpFromCO2);
            row = AddEmissionsFactor(row, offshoreNode, "GWP of CH4 (100 year)", "", JetDBReader.Technical.GetItem(DataItem.GwpFromOffshoreCH4, QUnitID.Dimensionless_Dimensionless),
                CustomNames.EmissionsFactors.Common.Offshore.GwpFromCH4);
            // The electricity factor comes from the external data rather than the technical table,
            // and uses its own style.
            row = AddEmissionsFactor(row, offshoreNode, "Electricity generation (CO2)", "g/kW.hr", ExternalData.GhgEnergyEmissions_g_kWhr,
                CustomNames.EmissionsFactors.Common.Offshore.ElectricityGeneration_g_per_kWh, "EdtValue10KMax2dp");

            // Venting
            OpexNode ventingNode = OpexNode.Create(parentNode, "OffshoreVenting", "Venting - offshore");

            // Two increments leave a blank row before the venting heading.
            ++row;
            ++row;
            var ventingCell = _reportSheet.Cells[row, ColHead1];
            ventingCell.Text = "Venting - offshore";
            ventingCell.StyleName = "labelBoxed";
            ventingCell.ColumnSpan = 2;

            // Dehydration
            ++row;
            var cell2 = _reportSheet.Cells[row, ColHead1];
            cell2.Text = "Dehydration";
            cell2.StyleName = "labelBoxed";
            cell2.ColumnSpan = 2;
            var cell3 = _reportSheet.Cells[row, ColTotals];
            cell3.Text = "CH4";
            cell3.StyleName = "labelBoxedCentered";

            // The dehydration, turbine, pipeline and well nodes are children of the venting node,
            // which is itself a child of the factors node.
            OpexNode dehydrationVentingNode = OpexNode.Create(ventingNode, "Dehydration", "Dehydration");

            row = AddEmissionsFactor(row, dehydrationVentingNode, AddIndenting(1) + "Molecular sieve", VentingGasEmissionUnits, JetDBReader.Technical.GetItem(DataItem.OffshoreVentingMoleSieve, QUnitID.Emissions_per_gas_volume_in_grams_per_million_standard_cubic_feet),
                CustomNames.EmissionsFactors.Venting.Offshore.MoleSieve_g_MMscf);
            row = AddEmissionsFactor(row, dehydrationVentingNode,AddIndenting(1) + "Cold finger", VentingGasEmissionUnits, JetDBReader.Technical.GetItem(DataItem.OffshoreVentingColdFinger, QUnitID.Emissions_per_gas_volume_in_grams_per_million_standard_cubic_feet),
                CustomNames.EmissionsFactors.Venting.Offshore.ColdFinger_g_MMscf);
            row = AddEmissionsFactor(row, dehydrationVentingNode, AddIndenting(1) + "Conventional", VentingGasEmissionUnits, JetDBReader.Technical.GetItem(DataItem.OffshoreVentingConventional, QUnitID.Emissions_per_gas_volume_in_grams_per_million_standard_cubic_feet),
                CustomNames.EmissionsFactors.Venting.Offshore.Conventional_g_MMscf);
            row = AddEmissionsFactor(row, dehydrationVentingNode, AddIndenting(1) + "Drizo", VentingGasEmissionUnits, JetDBReader.Technical.GetItem(DataItem.OffshoreVentingDrizo, QUnitID.Emissions_per_gas_volume_in_grams_per_million_standard_cubic_feet),
                CustomNames.EmissionsFactors.Venting.Offshore.Drizo_g_MMscf);
            row = AddEmissionsFactor(row, dehydrationVentingNode, AddIndenting(1) + "Stripping gas", VentingGasEmissionUnits, JetDBReader.Technical.GetItem(DataItem.OffshoreVentingStrippingGas, QUnitID.Emissions_per_gas_volume_in_grams_per_million_standard_cubic_feet),
                CustomNames.EmissionsFactors.Venting.Offshore.StrippingGas_g_MMscf);

            // Turbines and compressors
            ++row;
            var turbinesHeading = _reportSheet.Cells[row, ColHead1];
            turbinesHeading.Text = "Turbines and compressors";
            turbinesHeading.StyleName = "labelBoxed";
            turbinesHeading.ColumnSpan = 2;

            OpexNode turbinesCompressorsNode = OpexNode.Create(ventingNode, "TurbinesCompressors", "Turbines and compressors");

            // Per-event startup and blowdown grams, used by
            // AddMaintenanceVentingIMTurbinesAndCompressors.
            row = AddEmissionsFactor(row, turbinesCompressorsNode, AddIndenting(1) + "Startups", TurbineCompressorVentingUnits, JetDBReader.Technical.GetItem(DataItem.OffshoreTurbineCompressorStart, QUnitID.Emissions_per_event_gram_per_event),
                CustomNames.EmissionsFactors.Venting.Offshore.TurbineCompressor_Start_g_event, "EdtValue0dp");
            row = AddEmissionsFactor(row, turbinesCompressorsNode, AddIndenting(1) + "Blowdowns", TurbineCompressorVentingUnits, JetDBReader.Technical.GetItem(DataItem.OffshoreTurbineCompressorBlowdown, QUnitID.Emissions_per_event_gram_per_event),
                CustomNames.EmissionsFactors.Venting.Offshore.TurbineCompressor_Blowdown_g_event, "EdtValue0dp");

            ++row;
            var gasPipelinesHeading = _reportSheet.Cells[row, ColHead1];
            gasPipelinesHeading.Text = "Gas pipelines";
            gasPipelinesHeading.StyleName = "labelBoxed";
            gasPipelinesHeading.ColumnSpan = 2;

            // Gas pipelines
            OpexNode gasPipelinesNode = OpexNode.Create(ventingNode, "GasPipelines", "Gas pipelines");

            // Repair is per km per year and pigging per event, matching the pipeline formulas in
            // the venting inspection table.
            row = AddEmissionsFactor(row, gasPipelinesNode, AddIndenting(1) + "Repair", GasPipelineRepairUnits, JetDBReader.Technical.GetItem(DataItem.OffshoreGasPipeRepair, QUnitID.Emissions_per_length_per_year_grams_per_kilometre_per_year),
                CustomNames.EmissionsFactors.Venting.Offshore.GasPipeRepair_g_km_year, "EdtLargeValue0dp");
            row = AddEmissionsFactor(row, gasPipelinesNode, AddIndenting(1) + "Pigging", GasPipelinePiggingUnits, JetDBReader.Technical.GetItem(DataItem.OffshoreGasPipePigging, QUnitID.Emissions_per_event_gram_per_event),
                CustomNames.EmissionsFactors.Venting.Offshore.GasPipePigging_g_event, "EdtLargeValue0dp");

            // Well maintenance
            ++row;
            var wellMaintWellsHeading = _reportSheet.Cells[row, ColHead1];
            wellMaintWellsHeading.Text = "Well maintenance";
            wellMaintWellsHeading.StyleName = "labelBoxed";
            wellMaintWellsHeading.ColumnSpan = 2;

            OpexNode wellMaintenanceNode = OpexNode.Create(ventingNode, "WellMaintenance", "Well maintenance");

            // Per-event well factors, used by AddMaintenanceVentingWellTable.
            row = AddEmissionsFactor(row, wellMaintenanceNode, AddIndenting(1) + "Oil well", WellMaintenanceUnits, JetDBReader.Technical.GetItem(DataItem.OffshoreWellMaintOil, QUnitID.Emissions_per_event_gram_per_event),
                CustomNames.EmissionsFactors.Venting.Offshore.WellMaint_Oil_g_event, "EdtValue0dp");
            row = AddEmissionsFactor(row, wellMaintenanceNode, AddIndenting(1) + "Gas well", WellMaintenanceUnits, JetDBReader.Technical.GetItem(DataItem.OffshoreWellMaintGas, QUnitID.Emissions_per_event_gram_per_event),
                CustomNames.EmissionsFactors.Venting.Offshore.WellMaint_Gas_g_event, "EdtValue0dp");

            // Fugitives
            OpexNode fugitivesNode = OpexNode.Create(parentNode, "OffshoreFugitives", "Fugitives - offshore");

            ++row;
            ++row;
            var fugitives = _reportSheet.Cells[row, ColHead1];
            fugitives.Text = "Fugitives - offshore";
            fugitives.StyleName = "labelBoxed";
            fugitives.ColumnSpan = 2;
            var fugitiveCell3 = _reportSheet.Cells[row, ColTotals];
            fugitiveCell3.Text = "CH4";
            fugitiveCell3.StyleName = "labelBoxedCentered";

            // Fugitive factors are in grams per unit per year; the report formulas divide them by
            // 1000000 to get tonnes.
            row = AddEmissionsFactor(row, fugitivesNode, AddIndenting(1) + "Gas turbines", FugitivesGasEmissionsUnits, JetDBReader.Technical.GetItem(DataItem.OffshoreGasTurbinesFugitives, QUnitID.Emissions_per_unit_per_year_grams_per_unit_per_year),
                CustomNames.EmissionsFactors.Fugitives.Offshore.GasTurbines_g_unit_year, "EdtLargeValue0dp");
            row = AddEmissionsFactor(row, fugitivesNode, AddIndenting(1) + "Compressors", FugitivesGasEmissionsUnits, JetDBReader.Technical.GetItem(DataItem.OffshoreCompressorsFugitives, QUnitID.Emissions_per_unit_per_year_grams_per_unit_per_year),
                CustomNames.EmissionsFactors.Fugitives.Offshore.Compressors_g_unit_year, "EdtLargeValue0dp");

            // Wellheads - dry trees
            OpexNode wellHeadsDryTreesNode = OpexNode.Create(fugitivesNode, "WellheadsDryTrees", "Wellheads - dry trees");

            ++row;
            var wellheads = _reportSheet.Cells[row, ColHead1];
            wellheads.Text = AddIndenting(1) + "Wellheads - dry trees";
            wellheads.StyleName = "labelBoxed";
            wellheads.ColumnSpan = 2;

            // An API below 20 selects the heavy-oil factor in the drilling fugitives.
            row = AddEmissionsFactor(row, wellHeadsDryTreesNode, AddIndenting(2) + "Heavy oil (API<20)", FugitivesGasEmissionsUnits, JetDBReader.Technical.GetItem(DataItem.OffshoreWellheadsOilHeavy, QUnitID.Emissions_per_unit_per_year_grams_per_unit_per_year),
                CustomNames.EmissionsFactors.Fugitives.Offshore.WellheadsOilHeavy_g_unit_year, "EdtLargeValue0dp");
            row = AddEmissionsFactor(row, wellHeadsDryTreesNode, AddIndenting(2) + "Light oil (API>20)", FugitivesGasEmissionsUnits, JetDBReader.Technical.GetItem(DataItem.OffshoreWellheadsOilLight, QUnitID.Emissions_per_unit_per_year_grams_per_unit_per_year),
                CustomNames.EmissionsFactors.Fugitives.Offshore.WellheadsOilLight_g_unit_year, "EdtLargeValue0dp");
            row = AddEmissionsFactor(row, wellHeadsDryTreesNode, AddIndenting(2) + "Gas", FugitivesGasEmissionsUnits, JetDBReader.Technical.GetItem(DataItem.OffshoreWellheadsGas, QUnitID.Emissions_per_unit_per_year_grams_per_unit_per_year),
                CustomNames.EmissionsFactors.Fugitives.Offshore.WellheadsGas_g_unit_year, "EdtLargeValue0dp");

            // Separators
            OpexNode separatorsNode = OpexNode.Create(fugitivesNode, "Separators", "Separators");

            ++row;
            var separators = _reportSheet.Cells[row, ColHead1];
            separators.Text = AddIndenting(1) + "Separators";
            separators.StyleName = "labelBoxed";
            separators.ColumnSpan = 2;

            // IsOilProject chooses which separator factor the fugitives rows use.
            row = AddEmissionsFactor(row, separatorsNode, AddIndenting(2) + "Oil", FugitivesGasEmissionsUnits, JetDBReader.Technical.GetItem(DataItem.OffshoreSeparatorsOil, QUnitID.Emissions_per_unit_per_year_grams_per_unit_per_year),
                CustomNames.EmissionsFactors.Fugitives.Offshore.SeparatorsOil_g_unit_year, "EdtLargeValue0dp");
            row = AddEmissionsFactor(row, separatorsNode, AddIndenting(2) + "Gas", FugitivesGasEmissionsUnits, JetDBReader.Technical.GetItem(DataItem.OffshoreSeparatorsGas, QUnitID.Emissions_per_unit_per_year_grams_per_unit_per_year),
                CustomNames.EmissionsFactors.Fugitives.Offshore.SeparatorsGas_g_unit_year, "EdtLargeValue0dp");

            // Gas Dehydration
            row = AddEmissionsFactor(row, fugitivesNode, AddIndenting(1) + "Gas dehydration", FugitivesGasEmissionsUnits, JetDBReader.Technical.GetItem(DataItem.OffshoreGasDehydration, QUnitID.Emissions_per_unit_per_year_grams_per_unit_per_year),
                CustomNames.EmissionsFactors.Fugitives.Offshore.GasDehydration_g_unit_year, "EdtLargeValue0dp");

            // Oil Dehydration
            row = AddEmissionsFactor(row, fugitivesNode, AddIndenting(1) + "Oil dehydration", FugitivesGasEmissionsUnits, JetDBReader.Technical.GetItem(DataItem.OffshoreOilDehydration, QUnitID.Emissions_per_unit_per_year_grams_per_unit_per_year),
                CustomNames.EmissionsFactors.Fugitives.Offshore.OilDehydration_g_unit_year, "EdtLargeValue0dp");

            // Others (valves, connectors, flanges):
            row = AddEmissionsFactor(row, fugitivesNode, AddIndenting(1) + "Others (valves, connectors, flanges)", FugitivesGasOthersUnits, JetDBReader.Technical.GetItem(DataItem.OffshoreOthersEtc, QUnitID.Emissions_per_year_grams_per_year),
                CustomNames.EmissionsFactors.Fugitives.Offshore.OthersEtc_g_year, "EdtLargeValue0dp");

            return row;
        }

        /// <summary>
        /// Add onshore emissions factors
        /// </summary>
        /// <param name="row">int</param>
        /// <param name="parentNode">OpexNode</param>
        /// <returns>Int32</returns>
        private int AddOnshoreEmissionsFactors(int row, OpexNode parentNode)
        {
            // Onshore counterpart of AddOffshoreEmissionsFactors, reading the onshore technical
            // data. It also adds the diesel density used to turn litres into kilograms. Every name
            // differs from its offshore counterpart, so both sets can be defined on the same
            // sheet.
            OpexNode onshoreNode = OpexNode.Create(parentNode, "Onshore", "Common factors - onshore");

            ++row;
            var cell = _reportSheet.Cells[row, ColHead1];
            cell.Text = "Common factors - onshore";
            cell.StyleName = "labelBoxed";
            cell.ColumnSpan = 2;

            row = AddEmissionsFactor(row, onshoreNode, $"CO2 emissions from diesel fuel", "te/te", JetDBReader.TechnicalOnshore.GetItem(DataItem.CO2EmissionsFromOnshoreDieselFuel, QUnitID.Dimensionless_Dimensionless),
                CustomNames.EmissionsFactors.Common.Onshore.DieselFuel_te_te);
            row = AddEmissionsFactor(row, onshoreNode, "CO2 emissions from aviation fuel", "te/te", JetDBReader.TechnicalOnshore.GetItem(DataItem.CO2EmissionsFromOnshoreAviationFuel, QUnitID.Dimensionless_Dimensionless),
                CustomNames.EmissionsFactors.Common.Onshore.AviationFuel_te_te);
            row = AddEmissionsFactor(row, onshoreNode, "GWP of CO2 (100 year)", "", JetDBReader.TechnicalOnshore.GetItem(DataItem.GwpFromOnshoreCO2, QUnitID.Dimensionless_Dimensionless),
                CustomNames.EmissionsFactors.Common.Onshore.GwpFromCO2);
            row = AddEmissionsFactor(row, onshoreNode, "GWP of CH4 (100 year)", "", JetDBReader.TechnicalOnshore.GetItem(DataItem.GwpFromOnshoreCH4, QUnitID.Dimensionless_Dimensionless),
                CustomNames.EmissionsFactors.Common.Onshore.GwpFromCH4);
            // Diesel density in kg/m³; the formulas divide it by 1000 to get kg per litre.
            row = AddEmissionsFactor(row, onshoreNode, "Diesel density", "kg/m³", JetDBReader.TechnicalOnshore.GetItem(DataItem.OnshoreDieselDensity, QUnitID.Liquid_density_Kilograms_per_cubic_metre),
                CustomNames.EmissionsFactors.Common.Onshore.DieselFuelDensity_kg_m3);
            row = AddEmissionsFactor(row, onshoreNode, "Electricity generation (CO2)", "g/kW.hr", ExternalData.GhgEnergyEmissions_g_kWhr,
                CustomNames.EmissionsFactors.Common.Onshore.ElectricityGeneration_g_per_kWh, "EdtValue10KMax2dp");

            // Venting
            OpexNode ventingNode = OpexNode.Create(parentNode, "OnshoreVenting", "Venting - onshore");

            ++row;
            ++row;
            var ventingCell = _reportSheet.Cells[row, ColHead1];
            ventingCell.Text = "Venting - onshore";
            ventingCell.StyleName = "labelBoxed";
            ventingCell.ColumnSpan = 2;

            // Dehydration
            ++row;
            var cell2 = _reportSheet.Cells[row, ColHead1];
            cell2.Text = "Dehydration";
            cell2.StyleName = "labelBoxed";
            cell2.ColumnSpan = 2;
            var cell3 = _reportSheet.Cells[row, ColTotals];
            cell3.Text = "CH4";
            cell3.StyleName = "labelBoxedCentered";

            OpexNode dehydrationVentingNode = OpexNode.Create(ventingNode, "Dehydration", "Dehydration");

            row = AddEmissionsFactor(row, dehydrationVentingNode, AddIndenting(1) + "Molecular sieve", VentingGasEmissionUnits, JetDBReader.TechnicalOnshore.GetItem(DataItem.OnshoreVentingMoleSieve, QUnitID.Emissions_per_gas_volume_in_grams_per_million_standard_cubic_feet),
                CustomNames.EmissionsFactors.Venting.Onshore.MoleSieve_g_MMscf);
            row = AddEmissionsFactor(row, dehydrationVentingNode, AddIndenting(1) + "Cold finger", VentingGasEmissionUnits, JetDBReader.TechnicalOnshore.GetItem(DataItem.OnshoreVentingColdFinger, QUnitID.Emissions_per_gas_volume_in_grams_per_million_standard_cubic_feet),
                CustomNames.EmissionsFactors.Venting.Onshore.ColdFinger_g_MMscf);
            row = AddEmissionsFactor(row, dehydrationVentingNode,AddIndenting(1) + "Conventional", VentingGasEmissionUnits, JetDBReader.TechnicalOnshore.GetItem(DataItem.OnshoreVentingConventional, QUnitID.Emissions_per_gas_volume_in_grams_per_million_standard_cubic_feet),
                CustomNames.EmissionsFactors.Venting.Onshore.Conventional_g_MMscf);
            row = AddEmissionsFactor(row, dehydrationVentingNode,AddIndenting(1) + "Drizo", VentingGasEmissionUnits, JetDBReader.TechnicalOnshore.GetItem(DataItem.OnshoreVentingDrizo, QUnitID.Emissions_per_gas_volume_in_grams_per_million_standard_cubic_feet),
                CustomNames.EmissionsFactors.Venting.Onshore.Drizo_g_MMscf);
            row = AddEmissionsFactor(row, dehydrationVentingNode, AddIndenting(1) + "Stripping gas", VentingGasEmissionUnits, JetDBReader.TechnicalOnshore.GetItem(DataItem.OnshoreVentingStrippingGas, QUnitID.Emissions_per_gas_volume_in_grams_per_million_standard_cubic_feet),
                CustomNames.EmissionsFactors.Venting.Onshore.StrippingGas_g_MMscf);

            // Turbines and compressors
            ++row;
            var turbinesHeading = _reportSheet.Cells[row, ColHead1];
            turbinesHeading.Text = "Turbines and compressors";
            turbinesHeading.StyleName = "labelBoxed";
            turbinesHeading.ColumnSpan = 2;

            OpexNode turbinesCompressorsNode = OpexNode.Create(ventingNode, "TurbinesCompressors", "Turbines and compressors");

            row = AddEmissionsFactor(row, turbinesCompressorsNode, AddIndenting(1) + "Startups", TurbineCompressorVentingUnits, JetDBReader.TechnicalOnshore.GetItem(DataItem.OnshoreTurbineCompressorStart, QUnitID.Emissions_per_event_gram_per_event),
                CustomNames.EmissionsFactors.Venting.Onshore.TurbineCompressor_Start_g_event, "EdtValue0dp");
            row = AddEmissionsFactor(row, turbinesCompressorsNode, AddIndenting(1) + "Blowdowns", TurbineCompressorVentingUnits, JetDBReader.TechnicalOnshore.GetItem(DataItem.OnshoreTurbineCompressorBlowdown, QUnitID.Emissions_per_event_gram_per_event),
                CustomNames.EmissionsFactors.Venting.Onshore.TurbineCompressor_Blowdown_g_event, "EdtValue0dp");

            ++row;
            var gasPipelinesHeading = _reportSheet.Cells[row, ColHead1];
            gasPipelinesHeading.Text = "Gas pipelines";
            gasPipelinesHeading.StyleName = "labelBoxed";
            gasPipelinesHeading.ColumnSpan = 2;

            // Gas pipelines
            OpexNode gasPipelinesNode = OpexNode.Create(ventingNode, "GasPipelines", "Gas pipelines");

            row = AddEmissionsFactor(row, gasPipelinesNode, AddIndenting(1) + "Repair", GasPipelineRepairUnits, JetDBReader.TechnicalOnshore.GetItem(DataItem.OnshoreGasPipeRepair, QUnitID.Emissions_per_length_per_year_grams_per_kilometre_per_year),
                CustomNames.EmissionsFactors.Venting.Onshore.GasPipeRepair_g_km_year, "EdtLargeValue0dp");
            row = AddEmissionsFactor(row, gasPipelinesNode, AddIndenting(1) + "Pigging", GasPipelinePiggingUnits, JetDBReader.TechnicalOnshore.GetItem(DataItem.OnshoreGasPipePigging, QUnitID.Emissions_per_event_gram_per_event),
                CustomNames.EmissionsFactors.Venting.Onshore.GasPipePigging_g_event, "EdtLargeValue0dp");

            // Well maintenance
            ++row;
            var wellMaintWellsHeading = _reportSheet.Cells[row, ColHead1];
            wellMaintWellsHeading.Text = "Well maintenance";
            wellMaintWellsHeading.StyleName = "labelBoxed";
            wellMaintWellsHeading.ColumnSpan = 2;

            OpexNode wellMaintenanceNode = OpexNode.Create(ventingNode, "WellMaintenance", "Well maintenance");

            row = AddEmissionsFactor(row, wellMaintenanceNode, AddIndenting(1) + "Oil well", WellMaintenanceUnits, JetDBReader.TechnicalOnshore.GetItem(DataItem.OnshoreWellMaintOil, QUnitID.Emissions_per_event_gram_per_event),
                CustomNames.EmissionsFactors.Venting.Onshore.WellMaint_Oil_g_event, "EdtValue0dp");
            row = AddEmissionsFactor(row, wellMaintenanceNode, AddIndenting(1) + "Gas well", WellMaintenanceUnits, JetDBReader.TechnicalOnshore.GetItem(DataItem.OnshoreWellMaintGas, QUnitID.Emissions_per_event_gram_per_event),
                CustomNames.EmissionsFactors.Venting.Onshore.WellMaint_Gas_g_event, "EdtValue0dp");

            // Fugitives
            OpexNode fugitivesNode = OpexNode.Create(parentNode, "OnshoreFugitives", "Fugitives - onshore");

            ++row;
            ++row;
            var fugitives = _reportSheet.Cells[row, ColHead1];
            fugitives.Text = "Fugitives - onshore";
            fugitives.StyleName = "labelBoxed";
            fugitives.ColumnSpan = 2;
            var fugitiveCell3 = _reportSheet.Cells[row, ColTotals];
            fugitiveCell3.Text = "CH4";
            fugitiveCell3.StyleName = "labelBoxedCentered";

            row = AddEmissionsFactor(row, fugitivesNode, AddIndenting(1) + "Gas turbines", FugitivesGasEmissionsUnits, JetDBReader.TechnicalOnshore.GetItem(DataItem.OnshoreGasTurbinesFugitives, QUnitID.Emissions_per_unit_per_year_grams_per_unit_per_year),
                CustomNames.EmissionsFactors.Fugitives.Onshore.GasTurbines_g_unit_year, "EdtLargeValue0dp");
            row = AddEmissionsFactor(row, fugitivesNode, AddIndenting(1) + "Compressors", FugitivesGasEmissionsUnits, JetDBReader.TechnicalOnshore.GetItem(DataItem.OnshoreCompressorsFugitives, QUnitID.Emissions_per_unit_per_year_grams_per_unit_per_year),
                CustomNames.EmissionsFactors.Fugitives.Onshore.Compressors_g_unit_year, "EdtLargeValue0dp");

            // Wellheads
            OpexNode wellHeadsNode = OpexNode.Create(fugitivesNode, "Wellheads", "Wellheads");

            ++row;
            var wellheads = _reportSheet.Cells[row, ColHead1];
            wellheads.Text = AddIndenting(1) + "Wellheads";
            wellheads.StyleName = "labelBoxed";
            wellheads.ColumnSpan = 2;

            // Onshore wellheads carry the same three factors as the offshore dry trees, under
            // onshore names.
            row = AddEmissionsFactor(row, wellHeadsNode, AddIndenting(2) + "Heavy oil (API<20)", FugitivesGasEmissionsUnits, JetDBReader.TechnicalOnshore.GetItem(DataItem.OnshoreWellheadsOilHeavy, QUnitID.Emissions_per_unit_per_year_grams_per_unit_per_year),
                CustomNames.EmissionsFactors.Fugitives.Onshore.WellheadsOilHeavy_g_unit_year, "EdtLargeValue0dp");
            row = AddEmissionsFactor(row, wellHeadsNode, AddIndenting(2) + "Light oil (API>20)", FugitivesGasEmissionsUnits, JetDBReader.TechnicalOnshore.GetItem(DataItem.OnshoreWellheadsOilLight, QUnitID.Emissions_per_unit_per_year_grams_per_unit_per_year),
                CustomNames.EmissionsFactors.Fugitives.Onshore.WellheadsOilLight_g_unit_year, "EdtLargeValue0dp");
            row = AddEmissionsFactor(row, wellHeadsNode, AddIndenting(2) + "Gas", FugitivesGasEmissionsUnits, JetDBReader.TechnicalOnshore.GetItem(DataItem.OnshoreWellheadsGas, QUnitID.Emissions_per_unit_per_year_grams_per_unit_per_year),
                CustomNames.EmissionsFactors.Fugitives.Onshore.WellheadsGas_g_unit_year, "EdtLargeValue0dp");

            // Separators
            OpexNode separatorsNode = OpexNode.Create(fugitivesNode, "Separators", "Separators");

            ++row;
            var separators = _reportSheet.Cells[row, ColHead1];
            separators.Text = AddIndenting(1) + "Separators";
            separators.StyleName = "labelBoxed";
            separators.ColumnSpan = 2;

            row = AddEmissionsFactor(row, separatorsNode, AddIndenting(2) + "Oil", FugitivesGasEmissionsUnits, JetDBReader.TechnicalOnshore.GetItem(DataItem.OnshoreSeparatorsOil, QUnitID.Emissions_per_unit_per_year_grams_per_unit_per_year),
                CustomNames.EmissionsFactors.Fugitives.Onshore.SeparatorsOil_g_unit_year, "EdtLargeValue0dp");
            row = AddEmissionsFactor(row, separatorsNode, AddIndenting(2) + "Gas", FugitivesGasEmissionsUnits, JetDBReader.TechnicalOnshore.GetItem(DataItem.OnshoreSeparatorsGas, QUnitID.Emissions_per_unit_per_year_grams_per_unit_per_year),
                CustomNames.EmissionsFactors.Fugitives.Onshore.SeparatorsGas_g_unit_year, "EdtLargeValue0dp");

            // Gas Dehydration
            row = AddEmissionsFactor(row, fugitivesNode, AddIndenting(1) + "Gas dehydration", FugitivesGasEmissionsUnits, JetDBReader.TechnicalOnshore.GetItem(DataItem.OnshoreGasDehydration, QUnitID.Emissions_per_unit_per_year_grams_per_unit_per_year),
                CustomNames.EmissionsFactors.Fugitives.Onshore.GasDehydration_g_unit_year, "EdtLargeValue0dp");

            // Oil Dehydration
            row = AddEmissionsFactor(row, fugitivesNode, AddIndenting(1) + "Oil dehydration", FugitivesGasEmissionsUnits, JetDBReader.TechnicalOnshore.GetItem(DataItem.OnshoreOilDehydration, QUnitID.Emissions_per_unit_per_year_grams_per_unit_per_year),
                CustomNames.EmissionsFactors.Fugitives.Onshore.OilDehydration_g_unit_year, "EdtLargeValue0dp");

            // Others (valves, connectors, flanges):
            row = AddEmissionsFactor(row, fugitivesNode, AddIndenting(1) + "Others (valves, connectors, flanges)", FugitivesGasOthersUnits, JetDBReader.TechnicalOnshore.GetItem(DataItem.OnshoreOthersEtc, QUnitID.Emissions_per_year_grams_per_year),
                CustomNames.EmissionsFactors.Fugitives.Onshore.OthersEtc_g_year, "EdtLargeValue0dp");

            return row;
        }

        /// <summary>
        /// Writes one factor row: label, units, and the value as formula text in the Totals column
        /// using invariant culture. It names that cell customName and binds it as a Real node keyed
        /// by the same name. Changing the cell changes every formula that uses the name.
        /// </summary>
        private int AddEmissionsFactor(int row, OpexNode parentNode, string emissionsFactorName, string units, double rtdValue, string customName, string styleName = "EdtValue2dp")
        {
            ++row;
            var cell = _reportSheet.Cells[row, ColHead1];
            cell.Text = emissionsFactorName;
            cell.StyleName = "labelBoxed";
            cell.ColumnSpan = 2;
            cell = _reportSheet.Cells[row, ColUnits];
            cell.Text = units;
            cell.StyleName = "labelBoxed";

            cell = _reportSheet.Cells[row, ColTotals];
            SpreadHelper.SetFormula(cell, $"{rtdValue.ToString(CultureInfo.InvariantCulture)}");
            cell.StyleName = styleName;

            _reportSheet.AddCustomName($"{customName}", $"{cell}", 0, 0);

            OpexNode.CreateValue(_reportSheet, parentNode, $"{customName}", emissionsFactorName, QValueType.Real, row, ColTotals, units);

            return row;
        }

        /// <summary>
        /// Gives every cell that still has no style the "filler" style. Every cell is visited, so
        /// the cost grows with rows times columns.
        /// </summary>
        private void FloodSheetWithFiller(SheetView worksheet)
        {
            for (int r = 0; r < worksheet.RowCount; r++)
            {
                for (int c = 0; c < worksheet.ColumnCount; c++)
                {
                    if (string.IsNullOrEmpty(worksheet.Cells[r, c].StyleName))
                    { worksheet.Cells[r, c].StyleName = "filler"; }
                }
            }
        }

        /// <summary>
        /// Sets the headings cells for any instance of a summary table
        /// </summary>
        /// <param name="row"></param>
        /// <param name="cellHeadings"></param>
        private void SetTotalsHeadingCells(int row, string[] cellHeadings)
        {
            // Totals always heads column E, and the labels follow from F. A null label leaves its
            // column blank but still advances, so {"Combustion", null, "Venting"} fills F and H.
            var column = ColTotals;
            var col3 = _reportSheet.Cells[row, column];
            col3.Text = "Totals";
            // Centred boxed style for every heading cell in this row.
            col3.StyleName = "labelBoxedCentered";
            foreach (var label in cellHeadings)
            {
                column++;
                if (label != null)
                {
                    var cell = _reportSheet.Cells[row, column];
                    cell.Text = label;
                    cell.StyleName = "labelBoxedCentered";
                }
            }
        }

        /// <summary>
        /// Writes a subtotal row: label and units, each non-empty formula in successive columns
        /// from F, and in E the sum of those cells. Each written cell's reference is also appended
        /// to its ColumnTotalData builder, so the caller's running totals gain this row; a CO2
        /// subtotal at index 50 appends "+F51". Empty formulas leave both the cell and the builders
        /// untouched.
        /// </summary>
        private void SetSubTotalsCells(int row, string rowLabel, ColumnTotalData[] cellTotals)
        {
            var summaryHead1 = _reportSheet.Cells[row, ColHead1];
            summaryHead1.Text = rowLabel;
            summaryHead1.StyleName = "labelBoxed";
            summaryHead1.ColumnSpan = 2;
            var summaryHead2 = _reportSheet.Cells[row, ColUnits];
            summaryHead2.Text = EmissionsUnits;
            summaryHead2.StyleName = "labelBoxed";

            var column = ColTotals;

            // Starts at "0" so E stays valid when no column is written.
            StringBuilder allColumnsSubtotal = new StringBuilder("0");

            foreach (var columnTotal in cellTotals)
            {
                column++;
                if (!string.IsNullOrEmpty(columnTotal.CellFormula))
                {
                    var cell = _reportSheet.Cells[row, column];
                    SpreadHelper.SetFormula(cell, columnTotal.CellFormula);
                    cell.StyleName = "No0dp";
                    var reference = $"+{ColLetterFromCount(column)}{row + 1}";
                    columnTotal.CellStringBuilder.Append(reference);
                    allColumnsSubtotal.Append(reference);
                }
            }

            var subcell = _reportSheet.Cells[row, ColTotals];
            SpreadHelper.SetFormula(subcell, allColumnsSubtotal.ToString());
            subcell.StyleName = "No0dp";
        }

        /// <summary>
        /// Writes Total emissions on the next row and Emissions intensity below it. Formulas go
        /// into successive columns from F; each is added to E's sum and gets its own intensity.
        /// Empty entries skip their column but still advance. Returns the intensity row, which
        /// callers use as row - 1 for the totals.
        /// </summary>
        private int AddTotalAndIntensityRows(int row, string[] cellTotals)
        {
            ++row;

            int emissionsAddress = row;
            int intensityAddress = row + 1;
            var tableEmissionsText = _reportSheet.Cells[emissionsAddress, ColHead1];
            tableEmissionsText.Text = "Total emissions";
            tableEmissionsText.StyleName = "labelBoxed";
            tableEmissionsText.ColumnSpan = 2;
            var tableEmissionUnits = _reportSheet.Cells[emissionsAddress, ColUnits];
            tableEmissionUnits.Text = EmissionsUnits;
            tableEmissionUnits.StyleName = "labelBoxed";

            var column = ColTotals;
            StringBuilder allColumnsSubtotal = new StringBuilder("0");

            ++row;
            var tableIntensityText = _reportSheet.Cells[intensityAddress, ColHead1];
            tableIntensityText.Text = "Emissions intensity";
            tableIntensityText.StyleName = "labelBoxed";
            tableIntensityText.ColumnSpan = 2;
            var tableIntensityUnits = _reportSheet.Cells[intensityAddress, ColUnits];
            tableIntensityUnits.Text = EmissionsIntensityUnits;
            tableIntensityUnits.StyleName = "labelBoxed";

            AddIntensityTotal(intensityAddress, ColTotals);

            foreach (var columnTotal in cellTotals)
            {
                column++;

                if (!string.IsNullOrEmpty(columnTotal))
                {
                    var tableMaintenanceSubTotal = _reportSheet.Cells[emissionsAddress, column];
                    SpreadHelper.SetFormula(tableMaintenanceSubTotal, columnTotal);
                    tableMaintenanceSubTotal.StyleName = "No0dp";
                    // Totals at index 119 with two columns give E = "0+F120+G120".
                    allColumnsSubtotal.Append($"+{ColLetterFromCount(column)}{emissionsAddress + 1}");

                    AddIntensityTotal(intensityAddress, column);
                }
            }

            var tableMaintenanceSummaryTotal2 = _reportSheet.Cells[emissionsAddress, ColTotals];
            SpreadHelper.SetFormula(tableMaintenanceSummaryTotal2, allColumnsSubtotal.ToString());
            tableMaintenanceSummaryTotal2.StyleName = "No0dp";

            return row;
        }

        /// <summary>
        /// Three spaces per level, so level 2 gives six.
        /// </summary>
        private string AddIndenting(int indenting) { return new string(' ', indenting * 3); }

        #endregion

        #region Class ColumnTotalData

        /// <summary>
        /// Pairs one subtotal formula with the running builder it feeds, so SetSubTotalsCells can
        /// write the cell and record its address in a wider total.
        /// </summary>
        internal class ColumnTotalData
        {
            public ColumnTotalData(string cellFormula, StringBuilder cellStringBuilder)
            {
                CellFormula = cellFormula;
                CellStringBuilder = cellStringBuilder;
            }

            public string CellFormula { get; }
            public StringBuilder CellStringBuilder { get; }
        }

        /// <summary>
        /// Sheet custom names shared by the formulas. Several are also spelt as literals in this
        /// class, such as "GwpFromOffshoreCO2" and "PSFlaringTotal", so a changed value must be
        /// changed in both places.
        /// </summary>
        internal static class CustomNames
        {
            public static class EmissionsFactors
            {
                public static class Common
                {
                    /// <summary>
                    /// Offshore common names; each one differs from its onshore counterpart.
                    /// </summary>
                    public static class Offshore
                    {
                        public const string DieselFuel_te_te = "CO2EmissionsFromOffshoreDieselFuel_te_te";
                        public const string AviationFuel_te_te = "CO2EmissionsFromOffshoreAviationFuel_te_te";
                        public const string GwpFromCO2 = "GwpFromOffshoreCO2";
                        public const string GwpFromCH4 = "GwpFromOffshoreCH4";
                        public const string ElectricityGeneration_g_per_kWh = "CO2EmissionsFromOffshoreElectricityGeneration_g_per_kWh";
                    }
                    public static class Onshore
                    {
                        public const string DieselFuel_te_te = "CO2EmissionsFromOnshoreDieselFuel_te_te";
                        public const string AviationFuel_te_te = "CO2EmissionsFromOnshoreAviationFuel_te_te";
                        public const string GwpFromCO2 = "GwpFromOnshoreCO2";
                        public const string GwpFromCH4 = "GwpFromOnshoreCH4";
                        public const string ElectricityGeneration_g_per_kWh = "CO2EmissionsFromOnshoreElectricityGeneration_g_per_kWh";
                        /// <summary>
                        /// Only the onshore set has a diesel density.
                        /// </summary>
                        public const string DieselFuelDensity_kg_m3 = "DieselFuelDensity_kg_m3";
                    }
                }

                public static class Fugitives
                {
                    public static class Offshore
                    {
                        /// <summary>
                        /// Fugitive factor names; the onshore ones carry an Onshore suffix to keep
                        /// them distinct.
                        /// </summary>
                        public const string GasTurbines_g_unit_year = "GasTurbinesFugitives_g_unit_year";
                        public const string Compressors_g_unit_year = "CompressorsFugitives_g_unit_year";
                        public const string WellheadsOilHeavy_g_unit_year = "WellheadsOilHeavy_g_unit_year";
                        public const string WellheadsOilLight_g_unit_year = "WellheadsOilLight_g_unit_year";
                        public const string WellheadsGas_g_unit_year = "WellheadsGas_g_unit_year";
                        public const string SeparatorsOil_g_unit_year = "SeparatorsOil_g_unit_year";
                        public const string SeparatorsGas_g_unit_year = "SeparatorsGas_g_unit_year";
                        public const string GasDehydration_g_unit_year = "GasDehydration_g_unit_year";
                        public const string OilDehydration_g_unit_year = "OilDehydration_g_unit_year";
                        public const string OthersEtc_g_year = "OthersEtc_g_year";
                    }
                    public static class Onshore
                    {
                        /// <summary>
                        /// Onshore fugitive names, bound by AddOnshoreEmissionsFactors.
                        /// </summary>
                        public const string GasTurbines_g_unit_year = "GasTurbinesFugitivesOnshore_g_unit_year";
                        public const string Compressors_g_unit_year = "CompressorsFugitivesOnshore_g_unit_year";
                        public const string WellheadsOilHeavy_g_unit_year = "WellheadsOilHeavyOnshore_g_unit_year";
                        public const string WellheadsOilLight_g_unit_year = "WellheadsOilLightOnshore_g_unit_year";
                        public const string WellheadsGas_g_unit_year = "WellheadsGasOnshore_g_unit_year";
                        public const string SeparatorsOil_g_unit_year = "SeparatorsOilOnshore_g_unit_year";
                        public const string SeparatorsGas_g_unit_year = "SeparatorsGasOnshore_g_unit_year";
                        public const string GasDehydration_g_unit_year = "GasDehydrationOnshore_g_unit_year";
                        public const string OilDehydration_g_unit_year = "OilDehydrationOnshore_g_unit_year";
                        public const string OthersEtc_g_year = "OthersEtcOnshore_g_year";
                    }
                }

                public static class Venting
                {
                    public static class Offshore
                    {
                        /// <summary>
                        /// Offshore venting factor names, bound by AddOffshoreEmissionsFactors.
                        /// </summary>
                        public const string MoleSieve_g_MMscf = "CO2EmissionsFromOffshoreVentingMoleSieve_g_MMscf";
                        public const string ColdFinger_g_MMscf = "CO2EmissionsFromOffshoreVentingColdFinger_g_MMscf";
                        public const string Conventional_g_MMscf = "CO2EmissionsFromOffshoreVentingConventional_g_MMscf";
                        public const string Drizo_g_MMscf = "CO2EmissionsFromOffshoreVentingDrizo_g_MMscf";
                        public const string StrippingGas_g_MMscf = "CO2EmissionsFromOffshoreVentingStrippingGas_g_MMscf";

                        public const string WellMaint_Oil_g_event = "WellMaintOffshore_Oil_g_event";
                        public const string WellMaint_Gas_g_event = "WellMaintOffshore_Gas_g_event";

                        public const string TurbineCompressor_Start_g_event = "TurbineCompressor_Start_g_event";
                        public const string TurbineCompressor_Blowdown_g_event = "TurbineCompressor_Blowdown_g_event";
                        
                        public const string GasPipeRepair_g_km_year = "GasPipeRepair_g_km_year";
                        public const string GasPipePigging_g_event = "GasPipePigging_g_event";
                    }
                    public static class Onshore
                    {
                        public const string MoleSieve_g_MMscf = "CO2EmissionsFromOnshoreVentingMoleSieve_g_MMscf";
                        public const string ColdFinger_g_MMscf = "CO2EmissionsFromOnshoreVentingColdFinger_g_MMscf";
                        public const string Conventional_g_MMscf = "CO2EmissionsFromOnshoreVentingConventional_g_MMscf";
                        public const string Drizo_g_MMscf = "CO2EmissionsFromOnshoreVentingDrizo_g_MMscf";
                        public const string StrippingGas_g_MMscf = "CO2EmissionsFromOnshoreVentingStrippingGas_g_MMscf";

                        public const string WellMaint_Oil_g_event = "WellMaintOnshore_Oil_g_event";
                        public const string WellMaint_Gas_g_event = "WellMaintOnshore_Gas_g_event";

                        public const string TurbineCompressor_Start_g_event = "TurbineCompressorOnshore_Start_g_event";
                        public const string TurbineCompressor_Blowdown_g_event = "TurbineCompressorOnshore_Blowdown_g_event";

                        public const string GasPipeRepair_g_km_year = "GasPipeRepairOnshore_g_km_year";
                        public const string GasPipePigging_g_event = "GasPipePiggingOnshore_g_event";
                    }
                }
            }
            /// <summary>
            /// Names of the maintenance subtables' Totals cells, shown by the maintenance summary
            /// table.
            /// </summary>
            public static class Maintenance
            {
                public const string InspAndMaintCombustionTotalEmissions = "InspAndMaintCombustionTotalEmissions";
                public const string InspAndMaintVentTotalEmissions = "InspAndMaintVentTotalEmissions";

                public const string LogsAndConsCombustionTotalEmissions = "LogsAndConsCombustionTotalEmissions";

                public const string WellMaintCombustionTotalEmissions = "WellMaintCombustionTotalEmissions";
                public const string WellMaintVentTotalEmissions = "WellMaintVentTotalEmissions";

                public const string PipelinesGasVentTotalEmissions = "PipelinesGasVentTotalEmissions";
            }
            /// <summary>
            /// Production and surface processing names. The first four are defined as "0" and later
            /// bound to the real total cells. PSVentAndFugitivesTotal is a formula adding the
            /// venting and fugitives addresses.
            /// </summary>
            public static class ProductionAndSurfaceProcessing
            {
                public const string PSCombustionTotal = "PSCombustionTotal";
                public const string PSFlaringTotal = "PSFlaringTotal";
                public const string PSVentingTotal = "PSVentingTotal";
                public const string PSFugitivesTotal = "PSFugitivesTotal";
                public const string PSVentAndFugitivesTotal = "PSVentAndFugitivesTotal";
            }


            /// <summary>
            /// Names of the production and maintenance summary cells, shown in the report summary
            /// table.
            /// </summary>
            public static class TotalSummary
            {
                public const string PAndSCombustionTotalEmissions = "PAndSCombustionTotalEmissions";
                public const string PAndSFlaringTotalEmissions = "PAndSFlaringTotalEmissions";
                public const string PAndSVentingTotalEmissions = "PAndSVentingTotalEmissions";

                /// <summary>
                /// Equal to ThirdPartyPowerTableKey + "CombustionTotalEmissions", the name the
                /// power table defines.
                /// </summary>
                public const string ThirdPartyPowerCombustionTotalEmissions = "ThirdPartyPowerCombustionTotalEmissions";
                public const string MaintCombustionTotalEmissions = "MaintCombustionTotalEmissions";
                public const string MaintVentingTotalEmissions = "MaintVentingTotalEmissions";
            }
        }
        #endregion
    }
}
