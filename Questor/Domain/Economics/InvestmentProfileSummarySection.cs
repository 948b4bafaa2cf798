/*
 * Builds a "Combined" spreadsheet page that adds up the yearly costs, production and CO2 of
 * several other investment profile sections, then exports the result as XML. Create stores the
 * project, schedule and workbook, adds the sheet and lays it out. CalculateYearlyData then takes
 * the project life and start year from the sections, rebuilds the layout with one row per year,
 * and writes each year's summed values into the data rows. The top panes and the hidden helper
 * rows hold spreadsheet formulas over the totals row, so lifecycle figures and costs per BOE
 * follow the written cells without further code. GetSummaryXml reads the sheet back, so it
 * reflects whatever the last build and fill left there. Row positions come from three constants
 * and column positions from the SummaryColumnMapper, which every method shares.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.UndoRedo;
using System.Xml;
using System.Globalization;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Domain.Scheduling;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Economics
{
    /// <summary>
    /// Summary section whose yearly rows are filled from the other sections passed to
    /// CalculateYearlyData; only the design production and BOE factors come straight from project
    /// properties.
    /// </summary>
    internal class InvestmentProfileSummarySection : InvestmentProfileSection, IInvestmentProfileSummarySection
    {
        /// <summary>
        /// First row of the top panes; row 0 above it is a height-3 margin. Top-section cells sit
        /// at offsets +0 to +5 from this row.
        /// </summary>
        private const int TOP_START_ROW = 1;
        /// <summary>
        /// Anchor of the production block and yearly table. Offsets +0 to +9 from it hold the
        /// design production, a hidden BOE row, headings, a hidden conversion row, the totals row
        /// and spacers.
        /// </summary>
        private const int YEARLY_TABLE_START_ROW = 8;
        /// <summary>
        /// First year row, equal to YEARLY_TABLE_START_ROW + 10 so that it lands just below the
        /// spacer at offset +9. Year index n is written to row DATAROW_START + n, so this constant
        /// and the table offsets must move together.
        /// </summary>
        private const int DATAROW_START = 18;

        /// <summary>
        /// Longest ProjectLife_years among the summarised sections, which sets how many year rows
        /// BuildWorksheet creates. It stays 0 until CalculateYearlyData runs.
        /// </summary>
        private int _ProjectLife;
        /// <summary>
        /// Earliest start year among the sections, used only to label the year rows.
        /// </summary>
        private int _ProjectStartYear;

        #region Init/Term
        /// <summary>
        /// Registers this section as the Summary type; the worksheet and project state are set up
        /// later by Create.
        /// </summary>
        public InvestmentProfileSummarySection() :
            base(InvestmentProfileSectionType.Summary, null)
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// Typed view of the base mapper. The as-cast gives null if the base holds a mapper of
        /// another type, so Create must assign a SummaryColumnMapper before any layout code reads a
        /// column.
        /// </summary>
        protected internal new SummaryColumnMapper ColumnMapper
        {
            get { return base.ColumnMapper as SummaryColumnMapper; }
            set { base.ColumnMapper = value; }
        }
        #endregion

        #region Methods - Public
        /// <summary>
        /// The order of steps matters: the mapper must exist before BuildWorksheet reads columns,
        /// and the sheet is added to the workbook before it is built. On a new instance
        /// _ProjectLife is 0, so this first build makes only the top panes, headings and totals
        /// with no year rows. CalculateYearlyData later rebuilds the same sheet once the sections
        /// are known.
        /// </summary>
        public override void Create(QFieldDevProject Project, object Opex, Schedule Scheduling, FpSpread ContainerWorkbook)
        {
            _Project = Project;
            _Schedule = Scheduling;

            _ContainerWorkbook = ContainerWorkbook;

            this.ColumnMapper = SummaryColumnMapper.CreateMapper();

            //Create worksheet
            _Worksheet = new SheetView("Combined");
            _ContainerWorkbook.Sheets.Add(_Worksheet);

            // SetStyles runs last; it registers the read-only yearly styles whose names
            // BuildWorksheet has already put on the year rows.
            BuildWorksheet(_Worksheet);
            SetWorksheetProperties(_Worksheet);
            SetStyles(_Worksheet, _Style);
        }
        /// <summary>
        /// Exports the lifecycle totals and every year's values as an XML fragment with two
        /// top-level elements, Summary and YearlyData. Each yearly element holds one value per
        /// project year, each followed by a semicolon, so three years read as "a;b;c;".
        /// </summary>
        public override XmlDocumentFragment GetSummaryXml(XmlDocument xmldoc)
        {
            SheetView ws = Worksheet;

            XmlDocumentFragment xmlfrag = xmldoc.CreateDocumentFragment();
            // Summary and Lifecycle are created in one chain, and lifecyclenode is the inner
            // Lifecycle element that takes the two attributes.
            XmlNode lifecyclenode = xmlfrag.AppendChild(xmldoc.CreateElement("Summary")).AppendChild(xmldoc.CreateElement("Lifecycle"));
            XmlAttribute xmlattrib = xmldoc.CreateAttribute("TotalCost");
            // Sheet row 2 (TOP_START_ROW + 1) of the fifth top value column holds the lifecycle
            // cost formula, and row 3 holds its cost per BOE. These attributes therefore depend on
            // BuildWorksheet's layout, and moving those cells means changing these row numbers
            // too.
            xmlattrib.Value = GetCellValueAsInvariantText(ws, 2, ColumnMapper.TopSectionColumn5_Value);
            lifecyclenode.Attributes.Append(xmlattrib);
            xmlattrib = xmldoc.CreateAttribute("CostPerBoe");
            xmlattrib.Value = GetCellValueAsInvariantText(ws, 3, ColumnMapper.TopSectionColumn5_Value);
            lifecyclenode.Attributes.Append(xmlattrib);

            XmlNode yearlynode = xmlfrag.AppendChild(xmldoc.CreateElement("YearlyData"));
            // Costs is appended to YearlyData before Production, so it comes first in the output.
            XmlNode costnode = yearlynode.AppendChild(xmldoc.CreateElement("Costs"));

            // One builder per exported series, all filled in the single row loop below, so every
            // list ends up with the same number of entries.
            StringBuilder sValues = new StringBuilder();
            StringBuilder sOilProd = new StringBuilder();
            StringBuilder sGasProd = new StringBuilder();
            StringBuilder sCondProd = new StringBuilder();
            StringBuilder sOpexFixed = new StringBuilder();
            StringBuilder sOpexTariffs = new StringBuilder();
            StringBuilder sOpexLeases = new StringBuilder();
            StringBuilder sOpexCO2 = new StringBuilder();
            StringBuilder sExplorSeismic = new StringBuilder();
            StringBuilder sExplorExplore = new StringBuilder();
            StringBuilder sExplorApprais = new StringBuilder();
            StringBuilder sDrillTang = new StringBuilder();
            StringBuilder sDrillIntang = new StringBuilder();
            StringBuilder sFacil = new StringBuilder();
            StringBuilder sFacilPipe = new StringBuilder();
            StringBuilder sFacilOther = new StringBuilder();
            StringBuilder sDecomm = new StringBuilder();
            StringBuilder sCO2Emissions = new StringBuilder();

            // r is RowCount - 1, the bottom spacer row, so the loop visits rows DATAROW_START to
            // DATAROW_START + _ProjectLife - 1, one per year. With a life of 0 every list stays
            // empty.
            for (int r = ws.RowCount - 1, row = DATAROW_START; row < r; row++)
            {
                sOilProd.Append(GetCellValueAsInvariantText(ws, row, ColumnMapper.YearlyOilProfile)).Append(";");
                sGasProd.Append(GetCellValueAsInvariantText(ws, row, ColumnMapper.YearlyGasProfile)).Append(";");
                sCondProd.Append(GetCellValueAsInvariantText(ws, row, ColumnMapper.YearlyCondProfile)).Append(";");
                // The Fixed list reads both the fixed and the variable OPEX columns of the row,
                // and the XML has no separate element for variable OPEX.
                sOpexFixed.Append(Get2ColumnValuesAsInvariantText(ws, row, ColumnMapper.YearlyOpexFixed, ColumnMapper.YearlyOpexVariable)).Append(";");
                sOpexTariffs.Append(GetCellValueAsInvariantText(ws, row, ColumnMapper.YearlyOpexTariffs)).Append(";");
                sOpexLeases.Append(GetCellValueAsInvariantText(ws, row, ColumnMapper.YearlyOpexLeases)).Append(";");
                sOpexCO2.Append(GetCellValueAsInvariantText(ws, row, ColumnMapper.YearlyOpexCO2Emissions)).Append(";");
                sExplorSeismic.Append(GetCellValueAsInvariantText(ws, row, ColumnMapper.YearlyEASeismic)).Append(";");
                sExplorExplore.Append(GetCellValueAsInvariantText(ws, row, ColumnMapper.YearlyEAExplore)).Append(";");
                sExplorApprais.Append(GetCellValueAsInvariantText(ws, row, ColumnMapper.YearlyEAAppraisal)).Append(";");
                sDrillTang.Append(GetCellValueAsInvariantText(ws, row, ColumnMapper.YearlyDRTangible)).Append(";");
                sDrillIntang.Append(GetCellValueAsInvariantText(ws, row, ColumnMapper.YearlyDRIntangible)).Append(";");
                sFacil.Append(GetCellValueAsInvariantText(ws, row, ColumnMapper.CapexFacilities)).Append(";");
                sFacilPipe.Append(GetCellValueAsInvariantText(ws, row, ColumnMapper.CapexPipelines)).Append(";");
                sFacilOther.Append(GetCellValueAsInvariantText(ws, row, ColumnMapper.YearlyCapexOther)).Append(";");
                sDecomm.Append(GetCellValueAsInvariantText(ws, row, ColumnMapper.YearlyDecomm)).Append(";");
                // Only the CO2 quantity read passes the extra argument 1000; the sheet heading
                // labels this column in thousands ("000s").
                sCO2Emissions.Append(GetCellValueAsInvariantText(ws, row, ColumnMapper.YearlyCO2Emissions, 1000)).Append(";");
                // Reads through the Worksheet property, which is the same sheet held in ws.
                sValues.Append(GetCellValueAsInvariantText(Worksheet, row, ColumnMapper.YearlyProjectCosts)).Append(";");
            }

            // Production is appended to YearlyData after Costs and before CO2EmissionQuantities;
            // the oil column goes into the Liquid element.
            XmlNode prodnode = yearlynode.AppendChild(xmldoc.CreateElement("Production"));
            prodnode.AppendChild(xmldoc.CreateElement("Liquid_MMbblyr")).InnerText = sOilProd.ToString();
            prodnode.AppendChild(xmldoc.CreateElement("Cond_MMbblyr")).InnerText = sCondProd.ToString();
            prodnode.AppendChild(xmldoc.CreateElement("Gas_Bscfyr")).InnerText = sGasProd.ToString();

            XmlNode opexnode = costnode.AppendChild(xmldoc.CreateElement("Opex"));
            opexnode.AppendChild(xmldoc.CreateElement("Fixed")).InnerText = sOpexFixed.ToString();
            opexnode.AppendChild(xmldoc.CreateElement("Tariffs")).InnerText = sOpexTariffs.ToString();
            opexnode.AppendChild(xmldoc.CreateElement("Leases")).InnerText = sOpexLeases.ToString();
            opexnode.AppendChild(xmldoc.CreateElement("CO2Emissions")).InnerText = sOpexCO2.ToString();

            XmlNode cxnode = costnode.AppendChild(xmldoc.CreateElement("ExplorationAndAppraisal"));
            cxnode.AppendChild(xmldoc.CreateElement("Exploration")).InnerText = sExplorExplore.ToString();
            cxnode.AppendChild(xmldoc.CreateElement("Seismic")).InnerText = sExplorSeismic.ToString();
            cxnode.AppendChild(xmldoc.CreateElement("Appraisal")).InnerText = sExplorApprais.ToString();

            cxnode = costnode.AppendChild(xmldoc.CreateElement("ProductionDrilling"));
            cxnode.AppendChild(xmldoc.CreateElement("Tangible")).InnerText = sDrillTang.ToString();
            cxnode.AppendChild(xmldoc.CreateElement("Intangible")).InnerText = sDrillIntang.ToString();

            cxnode = costnode.AppendChild(xmldoc.CreateElement("CapitalCosts"));
            cxnode.AppendChild(xmldoc.CreateElement("Facilities")).InnerText = sFacil.ToString();
            cxnode.AppendChild(xmldoc.CreateElement("Pipelines")).InnerText = sFacilPipe.ToString();
            cxnode.AppendChild(xmldoc.CreateElement("OtherFacilities")).InnerText = sFacilOther.ToString();

            // Decommissioning and ProjectCosts each wrap a single child of the same name, which
            // keeps every cost group two levels deep under Costs.
            costnode.AppendChild(xmldoc.CreateElement("Decommissioning")).AppendChild(xmldoc.CreateElement("Decommissioning")).InnerText = sDecomm.ToString();

            // CO2 quantities sit directly under YearlyData, beside Costs, while the CO2 tax is
            // exported under Costs/Opex.
            yearlynode.AppendChild(xmldoc.CreateElement("CO2EmissionQuantities")).AppendChild(xmldoc.CreateElement("CO2Emissions_TeYr")).InnerText = sCO2Emissions.ToString();

            costnode.AppendChild(xmldoc.CreateElement("ProjectCosts")).AppendChild(xmldoc.CreateElement("ProjectCosts")).InnerText = sValues.ToString();

            return xmlfrag;
        }
        #endregion

        #region Methods - IInvestmentProfileSummarySection
        /// <summary>
        /// The summary's life is the maximum over the sections, set by CalculateYearlyData rather
        /// than taken from an input of its own.
        /// </summary>
        public override int ProjectLife_years
        {   get { return _ProjectLife; }
        }
        /// <summary>
        /// Always returns 0, whatever column and year are asked for; the summary's values live only
        /// in its worksheet cells.
        /// </summary>
        public override double GetYearlyData(SummaryColumn Col, int Year)
        {
            return 0;
        }
        #endregion

        #region Methods - Protected
        /// <summary>
        /// Lays out the whole sheet from scratch: top panes, design production, the hidden BOE and
        /// conversion rows, headings, totals and one styled row per project year. It writes values
        /// only where they come from project properties and leaves the yearly data cells for
        /// CalculateYearlyData. Most figures are formulas that point at the totals row,
        /// YEARLY_TABLE_START_ROW + 8.
        /// </summary>
        protected override void BuildWorksheet(SheetView Worksheet)
        {
            Boolean bmainOil;
            StringBuilder sb;
            // Design production values are rounded to two decimal places with this helper before
            // they are written.
            QPrecision Precision2 = new QPrecision(QPrecisionType.DecimalPlaces, 2);

            // True when the MainProduct property is false. In that case the branch below fills the
            // condensate design value; otherwise it fills the oil design value.
            bmainOil = !_Project.FieldDevProfile.Properties["MainProduct"].ToBoolean();

            Worksheet.VerticalGridLine = new GridLine(GridLineType.None);
            Worksheet.HorizontalGridLine = new GridLine(GridLineType.None);
            // The rows are the DATAROW_START fixed rows, one row per year, and a final spacer. For
            // example, a 20-year life gives 18 + 20 + 1 = 39 rows.
            Worksheet.RowCount = DATAROW_START + _ProjectLife + 1;
            // The gas profile column is the last one. The style ranges and the totals loop further
            // down run up to YearlyGasProfile and rely on that.
            Worksheet.ColumnCount = ColumnMapper.YearlyGasProfile + 1;

            // Every cell gets the background style first, and later StyleName assignments override
            // it per cell.
            Worksheet.Cells[0, 0, Worksheet.RowCount - 1, Worksheet.ColumnCount - 1].StyleName = "MainBackground";
            Worksheet.Rows[0, Worksheet.RowCount - 1].Height = 15;
            Worksheet.Columns[0, Worksheet.ColumnCount - 1].Width = 65;

            // Row 0 is a thin top margin above the title.
            Worksheet.Rows[TOP_START_ROW - 1].Height = 3;

            #region Top Summary
            // Row1
            Worksheet.Cells[TOP_START_ROW, ColumnMapper.TopSectionColumn1_Label].Text = "COMBINED INVESTMENT AND PRODUCTION PROFILES";
            Worksheet.Cells[TOP_START_ROW, ColumnMapper.TopSectionColumn1_Label].StyleName = "Title";
            Worksheet.Cells[TOP_START_ROW + 1, ColumnMapper.TopSectionColumn1_Label].ColumnSpan = 2;
            Worksheet.Cells[TOP_START_ROW + 1, ColumnMapper.TopSectionColumn1_Label].Text = "Project name";
            Worksheet.Cells[TOP_START_ROW + 1, ColumnMapper.TopSectionColumn1_Label].StyleName = "TopSectionTitleUpper";
            Worksheet.Cells[TOP_START_ROW + 1, ColumnMapper.TopSectionColumn1_Value].ColumnSpan = 4;
            Worksheet.Cells[TOP_START_ROW + 1, ColumnMapper.TopSectionColumn1_Value].Text = ((_Project.FieldDevProfile.Properties["ProjectName"]).ToString());
            Worksheet.Cells[TOP_START_ROW + 1, ColumnMapper.TopSectionColumn1_Value].StyleName = "TopSectionDataUpperText";

            Worksheet.Cells[TOP_START_ROW + 1, ColumnMapper.TopSectionColumn4_Label].ColumnSpan = 2;
            Worksheet.Cells[TOP_START_ROW + 1, ColumnMapper.TopSectionColumn4_Label].Text = "Capital cost";
            Worksheet.Cells[TOP_START_ROW + 1, ColumnMapper.TopSectionColumn4_Label].StyleName = "TopSectionTitleUpper";

            // capex equivalent to =SUM(B6+D6+F6+CS17)
            sb = new StringBuilder("SUM(", 13);
            // Capital cost is the E&A, drilling and facilities pane values in row TOP_START_ROW +
            // 4, plus the project costs total from the totals row. It leaves out operating and
            // decommissioning costs.
            sb.Append(GetFormulaReference(TOP_START_ROW + 4, ColumnMapper.TopSectionColumn1_Value)).Append(",")
                .Append(GetFormulaReference(TOP_START_ROW + 4, ColumnMapper.TopSectionColumn2_Value)).Append(",")
                .Append(GetFormulaReference(TOP_START_ROW + 4, ColumnMapper.TopSectionColumn3_Value)).Append(",")
                .Append(GetFormulaReference(YEARLY_TABLE_START_ROW + 8, ColumnMapper.YearlyProjectCosts)).Append(")");
            SetSpreadFormula(Worksheet.Cells[TOP_START_ROW + 1, ColumnMapper.TopSectionColumn4_Value], sb.ToString());
            Worksheet.Cells[TOP_START_ROW + 1, ColumnMapper.TopSectionColumn4_Value].StyleName = "TopSectionDataUpper";

            Worksheet.Cells[TOP_START_ROW + 1, ColumnMapper.TopSectionColumn5_Label].ColumnSpan = 2;
            Worksheet.Cells[TOP_START_ROW + 1, ColumnMapper.TopSectionColumn5_Label].Text = "Lifecycle cost";
            Worksheet.Cells[TOP_START_ROW + 1, ColumnMapper.TopSectionColumn5_Label].StyleName = "TopSectionTitleUpper";

            // lifecycle cost of ownership pane
            sb = new StringBuilder("SUM(", 10);
            // Lifecycle cost sums the totals row over a range from the project costs column to the
            // decommissioning column. It therefore covers every column the mapper places between
            // those two, and reordering the mapper changes what is added.
            sb.Append(GetFormulaReference(YEARLY_TABLE_START_ROW + 8, ColumnMapper.YearlyProjectCosts)).Append(":")
                .Append(GetFormulaReference(YEARLY_TABLE_START_ROW + 8, ColumnMapper.YearlyDecomm)).Append(")");
            SetSpreadFormula(Worksheet.Cells[TOP_START_ROW + 1, ColumnMapper.TopSectionColumn5_Value], sb.ToString());
            Worksheet.Cells[TOP_START_ROW + 1, ColumnMapper.TopSectionColumn5_Value].StyleName = "TopSectionDataUpper";

            // Row2
            Worksheet.Cells[TOP_START_ROW + 2, ColumnMapper.TopSectionColumn1_Label].ColumnSpan = 2;
            Boolean isOffShore;
            string currSymbol;
            string currName;
            // The offshore flag picks which cost database supplies the currency shown; both
            // branches set the symbol and the name.
            isOffShore = _Project.FieldDevProfile.Properties.Items("OffOn").ToBoolean();
            if (isOffShore)
            {
                currSymbol = JetDBReader.Cost.GetCurrencySymbol();
                currName = JetDBReader.Cost.GetCurrencyName();
            }
            else
            {
                currSymbol = JetDBReader.CostOnshore.GetCurrencySymbol();
                currName = JetDBReader.CostOnshore.GetCurrencyName();
            }
            // The label embeds the symbol, so a symbol "$" gives "Currency (millions $)", while
            // the value cell shows the currency name.
            Worksheet.Cells[TOP_START_ROW + 2, ColumnMapper.TopSectionColumn1_Label].Text = "Currency (millions " + currSymbol + ")";
            Worksheet.Cells[TOP_START_ROW + 2, ColumnMapper.TopSectionColumn1_Label].StyleName = "TopSectionTitleLower";
            Worksheet.Cells[TOP_START_ROW + 2, ColumnMapper.TopSectionColumn1_Value].ColumnSpan = 4;
            Worksheet.Cells[TOP_START_ROW + 2, ColumnMapper.TopSectionColumn1_Value].Text = currName;
            Worksheet.Cells[TOP_START_ROW + 2, ColumnMapper.TopSectionColumn1_Value].StyleName = "TopSectionDataLowerText";

            Worksheet.Cells[TOP_START_ROW + 2, ColumnMapper.TopSectionColumn4_Label].ColumnSpan = 2;
            Worksheet.Cells[TOP_START_ROW + 2, ColumnMapper.TopSectionColumn4_Label].Text = "Cost/BOE";
            Worksheet.Cells[TOP_START_ROW + 2, ColumnMapper.TopSectionColumn4_Label].StyleName = "TopSectionTitleLower";
            // Capital cost per BOE
            sb = new StringBuilder("IF(");
            // Cost per BOE works as follows. If the raw production sum in the hidden row
            // YEARLY_TABLE_START_ROW + 2 (oil column) is above 0, the cost is divided by the
            // BOE-weighted total in that row's condensate column; otherwise the result is 0. For
            // example, a capital cost of 500 and a weighted total of 20 give 25, and no production
            // gives 0 instead of a division by zero.
            sb.Append(GetFormulaReference(YEARLY_TABLE_START_ROW + 2, ColumnMapper.YearlyOilProfile)).Append(">0,")
                .Append(GetFormulaReference(TOP_START_ROW + 1, ColumnMapper.TopSectionColumn4_Value)).Append("/")
                .Append(GetFormulaReference(YEARLY_TABLE_START_ROW + 2, ColumnMapper.YearlyCondProfile)).Append(",0)");
            SetSpreadFormula(Worksheet.Cells[TOP_START_ROW + 2, ColumnMapper.TopSectionColumn4_Value], sb.ToString());
            Worksheet.Cells[TOP_START_ROW + 2, ColumnMapper.TopSectionColumn4_Value].StyleName = "TopSectionDataLower";

            Worksheet.Cells[TOP_START_ROW + 2, ColumnMapper.TopSectionColumn5_Label].ColumnSpan = 2;
            Worksheet.Cells[TOP_START_ROW + 2, ColumnMapper.TopSectionColumn5_Label].Text = "Cost/BOE";
            Worksheet.Cells[TOP_START_ROW + 2, ColumnMapper.TopSectionColumn5_Label].StyleName = "TopSectionTitleLower";
            // Lifecycle cost per BOE
            sb = new StringBuilder("IF(");
            // Same guard and divisor, applied to the lifecycle cost cell.
            sb.Append(GetFormulaReference(YEARLY_TABLE_START_ROW + 2, ColumnMapper.YearlyOilProfile)).Append(">0,")
                .Append(GetFormulaReference(TOP_START_ROW + 1, ColumnMapper.TopSectionColumn5_Value)).Append("/")
                .Append(GetFormulaReference(YEARLY_TABLE_START_ROW + 2, ColumnMapper.YearlyCondProfile)).Append(",0)");
            SetSpreadFormula(Worksheet.Cells[TOP_START_ROW + 2, ColumnMapper.TopSectionColumn5_Value], sb.ToString());
            Worksheet.Cells[TOP_START_ROW + 2, ColumnMapper.TopSectionColumn5_Value].StyleName = "TopSectionDataLower";

            // cost breakdown panes - E&A
            Worksheet.Cells[TOP_START_ROW + 4, ColumnMapper.TopSectionColumn1_Label].ColumnSpan = 2;
            Worksheet.Cells[TOP_START_ROW + 4, ColumnMapper.TopSectionColumn1_Label].Text = "E & A cost";
            Worksheet.Cells[TOP_START_ROW + 4, ColumnMapper.TopSectionColumn1_Label].StyleName = "TopSectionTitleUpper";
            // E and A equivalent to =SUM(CG17:CI17)
            sb = new StringBuilder("SUM(", 10);
            // Sums the totals row from the exploration column to the appraisal column, so the
            // range covers whatever columns the mapper sets between those two.
            sb.Append(GetFormulaReference(YEARLY_TABLE_START_ROW + 8, ColumnMapper.YearlyEAExplore)).Append(":")
                .Append(GetFormulaReference(YEARLY_TABLE_START_ROW + 8, ColumnMapper.YearlyEAAppraisal)).Append(")");
            SetSpreadFormula(Worksheet.Cells[TOP_START_ROW + 4, ColumnMapper.TopSectionColumn1_Value], sb.ToString());
            Worksheet.Cells[TOP_START_ROW + 4, ColumnMapper.TopSectionColumn1_Value].StyleName = "TopSectionDataUpper";

            // cost breakdown panes - Drilling
            Worksheet.Cells[TOP_START_ROW + 4, ColumnMapper.TopSectionColumn2_Label].Text = "Drilling cost";
            Worksheet.Cells[TOP_START_ROW + 4, ColumnMapper.TopSectionColumn2_Label].StyleName = "TopSectionTitleUpper";
            // Drilling equivalent to =SUM(CK17:CL17)
            sb = new StringBuilder("SUM(", 10);
            // Range from tangible to intangible drilling on the totals row.
            sb.Append(GetFormulaReference(YEARLY_TABLE_START_ROW + 8, ColumnMapper.YearlyDRTangible)).Append(":")
                .Append(GetFormulaReference(YEARLY_TABLE_START_ROW + 8, ColumnMapper.YearlyDRIntangible)).Append(")");
            SetSpreadFormula(Worksheet.Cells[TOP_START_ROW + 4, ColumnMapper.TopSectionColumn2_Value], sb.ToString());
            Worksheet.Cells[TOP_START_ROW + 4, ColumnMapper.TopSectionColumn2_Value].StyleName = "TopSectionDataUpper";

            // cost breakdown panes - Facilities
            sb = new StringBuilder("SUM(", 10);
            sb.Append(GetFormulaReference(YEARLY_TABLE_START_ROW + 8, ColumnMapper.CapexFacilities)).Append(":")
                .Append(GetFormulaReference(YEARLY_TABLE_START_ROW + 8, ColumnMapper.YearlyCapexOther)).Append(")");
            Worksheet.Cells[TOP_START_ROW + 4, ColumnMapper.TopSectionColumn3_Label].Text = "Facilities cost";
            Worksheet.Cells[TOP_START_ROW + 4, ColumnMapper.TopSectionColumn3_Label].ColumnSpan = 2;
            Worksheet.Cells[TOP_START_ROW + 4, ColumnMapper.TopSectionColumn3_Label].StyleName = "TopSectionTitleUpper";
            // Facilities equivalent to =SUM(CN17:CP17)
            sb = new StringBuilder("SUM(", 10);
            // Range from facilities to other facilities, the same three columns that the
            // FACILITIES COSTS heading spans from CapexFacilities.
            sb.Append(GetFormulaReference(YEARLY_TABLE_START_ROW + 8, ColumnMapper.CapexFacilities)).Append(":")
                .Append(GetFormulaReference(YEARLY_TABLE_START_ROW + 8, ColumnMapper.YearlyCapexOther)).Append(")");
            SetSpreadFormula(Worksheet.Cells[TOP_START_ROW + 4, ColumnMapper.TopSectionColumn3_Value], sb.ToString());
            Worksheet.Cells[TOP_START_ROW + 4, ColumnMapper.TopSectionColumn3_Value].StyleName = "TopSectionDataUpper";

            // cost breakdown panes - Operating
            Worksheet.Cells[TOP_START_ROW + 4, ColumnMapper.TopSectionColumn4_Label].Text = "Operating cost";
            Worksheet.Cells[TOP_START_ROW + 4, ColumnMapper.TopSectionColumn4_Label].ColumnSpan = 2;
            Worksheet.Cells[TOP_START_ROW + 4, ColumnMapper.TopSectionColumn4_Label].StyleName = "TopSectionTitleUpper";
            // Operating cost equivalent to =SUM(CQ17:CU17)
            sb = new StringBuilder("SUM(", 10);
            // Range from fixed OPEX to CO2 tax, which is the same five columns spanned by the
            // OPERATING COSTS heading as long as the mapper keeps them adjacent.
            sb.Append(GetFormulaReference(YEARLY_TABLE_START_ROW + 8, ColumnMapper.YearlyOpexFixed)).Append(":")
                .Append(GetFormulaReference(YEARLY_TABLE_START_ROW + 8, ColumnMapper.YearlyOpexCO2Emissions)).Append(")");
            SetSpreadFormula(Worksheet.Cells[TOP_START_ROW + 4, ColumnMapper.TopSectionColumn4_Value], sb.ToString());
            Worksheet.Cells[TOP_START_ROW + 4, ColumnMapper.TopSectionColumn4_Value].StyleName = "TopSectionDataUpper";

            // cost breakdown panes - Decomissioning
            Worksheet.Cells[TOP_START_ROW + 4, ColumnMapper.TopSectionColumn5_Label].ColumnSpan = 2;
            Worksheet.Cells[TOP_START_ROW + 4, ColumnMapper.TopSectionColumn5_Label].Text = "Decommission cost";
            Worksheet.Cells[TOP_START_ROW + 4, ColumnMapper.TopSectionColumn5_Label].StyleName = "TopSectionTitleUpper";
            // Decommission equivalent to =CW17
            SetSpreadFormula(Worksheet.Cells[TOP_START_ROW + 4, ColumnMapper.TopSectionColumn5_Value],
                GetFormulaReference(YEARLY_TABLE_START_ROW + 8, ColumnMapper.YearlyDecomm));
            Worksheet.Cells[TOP_START_ROW + 4, ColumnMapper.TopSectionColumn5_Value].StyleName = "TopSectionDataUpper";

            // BOE conversion factors
            string UnitLiqAbbr = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.OilVolume).DefaultQUnit.Abbr;
            string UnitGasAbbr = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.GasStandardVolume).DefaultQUnit.Abbr;
            string CO2Abbr = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.MassLarge).DefaultQUnit.Abbr;

            // The BOE factor pane takes the third top column in rows TOP_START_ROW to
            // TOP_START_ROW + 2, sharing those rows with the title, capital cost and currency
            // panes.
            Worksheet.Cells[TOP_START_ROW + 0, ColumnMapper.TopSectionColumn3_Label].ColumnSpan = 2;
            Worksheet.Cells[TOP_START_ROW + 0, ColumnMapper.TopSectionColumn3_Label].Text = "BOE/bbl Oil";
            Worksheet.Cells[TOP_START_ROW + 0, ColumnMapper.TopSectionColumn3_Label].StyleName = "TopSectionTitleUpper";
            Worksheet.Cells[TOP_START_ROW + 1, ColumnMapper.TopSectionColumn3_Label].ColumnSpan = 2;
            Worksheet.Cells[TOP_START_ROW + 1, ColumnMapper.TopSectionColumn3_Label].Text = "BOE/bbl Condensate";
            Worksheet.Cells[TOP_START_ROW + 1, ColumnMapper.TopSectionColumn3_Label].StyleName = "TopSectionTitleMiddle";
            Worksheet.Cells[TOP_START_ROW + 2, ColumnMapper.TopSectionColumn3_Label].ColumnSpan = 2;
            Worksheet.Cells[TOP_START_ROW + 2, ColumnMapper.TopSectionColumn3_Label].Text = "BOE/Mscf Gas";
            Worksheet.Cells[TOP_START_ROW + 2, ColumnMapper.TopSectionColumn3_Label].StyleName = "TopSectionTitleLower";

            // Each factor is read as a dimensionless number and written as an invariant-culture
            // constant formula, so it keeps a '.' decimal point in any locale. These cells feed
            // the hidden BOE-weighted total.
            SetSpreadFormula(Worksheet.Cells[TOP_START_ROW + 0, ColumnMapper.TopSectionColumn3_Value], _Project.FieldDevProfile.Properties["BoeOilEquivalent"].ToDouble(QUnitID.Dimensionless_Dimensionless).ToString(CultureInfo.InvariantCulture));
            Worksheet.Cells[TOP_START_ROW + 0, ColumnMapper.TopSectionColumn3_Value].StyleName = "TopSectionDataUpper";
            SetSpreadFormula(Worksheet.Cells[TOP_START_ROW + 1, ColumnMapper.TopSectionColumn3_Value], _Project.FieldDevProfile.Properties["BoeCondensateEquivalent"].ToDouble(QUnitID.Dimensionless_Dimensionless).ToString(CultureInfo.InvariantCulture));
            Worksheet.Cells[TOP_START_ROW + 1, ColumnMapper.TopSectionColumn3_Value].StyleName = "TopSectionDataMiddle";
            SetSpreadFormula(Worksheet.Cells[TOP_START_ROW + 2, ColumnMapper.TopSectionColumn3_Value], _Project.FieldDevProfile.Properties["BoeGasEquivalent"].ToDouble(QUnitID.Dimensionless_Dimensionless).ToString(CultureInfo.InvariantCulture));
            Worksheet.Cells[TOP_START_ROW + 2, ColumnMapper.TopSectionColumn3_Value].StyleName = "TopSectionDataLower";

            // Row 3 - details
            Worksheet.Cells[TOP_START_ROW + 5, ColumnMapper.TopSectionColumn1_Label].ColumnSpan = 2;
            Worksheet.Cells[TOP_START_ROW + 5, ColumnMapper.TopSectionColumn1_Label].Text = "Cost/BOE";
            Worksheet.Cells[TOP_START_ROW + 5, ColumnMapper.TopSectionColumn1_Label].StyleName = "TopSectionTitleLower";
            // E and A cost per BOE
            sb = new StringBuilder("IF(");
            // Each breakdown's cost per BOE uses the same guarded division as the top panes,
            // applied to its own pane value in row TOP_START_ROW + 4.
            sb.Append(GetFormulaReference(YEARLY_TABLE_START_ROW + 2, ColumnMapper.YearlyOilProfile)).Append(">0,")
                .Append(GetFormulaReference(TOP_START_ROW + 4, ColumnMapper.TopSectionColumn1_Value)).Append("/")
                .Append(GetFormulaReference(YEARLY_TABLE_START_ROW + 2, ColumnMapper.YearlyCondProfile)).Append(",0)");
            SetSpreadFormula(Worksheet.Cells[TOP_START_ROW + 5, ColumnMapper.TopSectionColumn1_Value], sb.ToString());
            Worksheet.Cells[TOP_START_ROW + 5, ColumnMapper.TopSectionColumn1_Value].StyleName = "TopSectionDataLower";

            Worksheet.Cells[TOP_START_ROW + 5, ColumnMapper.TopSectionColumn2_Label].Text = "Cost/BOE";
            Worksheet.Cells[TOP_START_ROW + 5, ColumnMapper.TopSectionColumn2_Label].StyleName = "TopSectionTitleLower";
            // Drilling cost per BOE
            sb = new StringBuilder("IF(");
            sb.Append(GetFormulaReference(YEARLY_TABLE_START_ROW + 2, ColumnMapper.YearlyOilProfile)).Append(">0,")
                .Append(GetFormulaReference(TOP_START_ROW + 4, ColumnMapper.TopSectionColumn2_Value)).Append("/")
                .Append(GetFormulaReference(YEARLY_TABLE_START_ROW + 2, ColumnMapper.YearlyCondProfile)).Append(",0)");
            SetSpreadFormula(Worksheet.Cells[TOP_START_ROW + 5, ColumnMapper.TopSectionColumn2_Value], sb.ToString());
            Worksheet.Cells[TOP_START_ROW + 5, ColumnMapper.TopSectionColumn2_Value].StyleName = "TopSectionDataLower";

            Worksheet.Cells[TOP_START_ROW + 5, ColumnMapper.TopSectionColumn3_Label].ColumnSpan = 2;
            Worksheet.Cells[TOP_START_ROW + 5, ColumnMapper.TopSectionColumn3_Label].Text = "Cost/BOE";
            Worksheet.Cells[TOP_START_ROW + 5, ColumnMapper.TopSectionColumn3_Label].StyleName = "TopSectionTitleLower";
            // Facilities cost per BOE
            sb = new StringBuilder("IF(");
            sb.Append(GetFormulaReference(YEARLY_TABLE_START_ROW + 2, ColumnMapper.YearlyOilProfile)).Append(">0,")
                .Append(GetFormulaReference(TOP_START_ROW + 4, ColumnMapper.TopSectionColumn3_Value)).Append("/")
                .Append(GetFormulaReference(YEARLY_TABLE_START_ROW + 2, ColumnMapper.YearlyCondProfile)).Append(",0)");
            SetSpreadFormula(Worksheet.Cells[TOP_START_ROW + 5, ColumnMapper.TopSectionColumn3_Value], sb.ToString());
            Worksheet.Cells[TOP_START_ROW + 5, ColumnMapper.TopSectionColumn3_Value].StyleName = "TopSectionDataLower";

            Worksheet.Cells[TOP_START_ROW + 5, ColumnMapper.TopSectionColumn4_Label].ColumnSpan = 2;
            Worksheet.Cells[TOP_START_ROW + 5, ColumnMapper.TopSectionColumn4_Label].Text = "Cost/BOE";
            Worksheet.Cells[TOP_START_ROW + 5, ColumnMapper.TopSectionColumn4_Label].StyleName = "TopSectionTitleLower";
            // Operating cost per BOE
            sb = new StringBuilder("IF(");
            sb.Append(GetFormulaReference(YEARLY_TABLE_START_ROW + 2, ColumnMapper.YearlyOilProfile)).Append(">0,")
                .Append(GetFormulaReference(TOP_START_ROW + 4, ColumnMapper.TopSectionColumn4_Value)).Append("/")
                .Append(GetFormulaReference(YEARLY_TABLE_START_ROW + 2, ColumnMapper.YearlyCondProfile)).Append(",0)");
            SetSpreadFormula(Worksheet.Cells[TOP_START_ROW + 5, ColumnMapper.TopSectionColumn4_Value], sb.ToString());
            Worksheet.Cells[TOP_START_ROW + 5, ColumnMapper.TopSectionColumn4_Value].StyleName = "TopSectionDataLower";

            Worksheet.Cells[TOP_START_ROW + 5, ColumnMapper.TopSectionColumn5_Label].ColumnSpan = 2;
            Worksheet.Cells[TOP_START_ROW + 5, ColumnMapper.TopSectionColumn5_Label].Text = "Cost/BOE";
            Worksheet.Cells[TOP_START_ROW + 5, ColumnMapper.TopSectionColumn5_Label].StyleName = "TopSectionTitleLower";
            // Decommission cost per BOE
            sb = new StringBuilder("IF(");
            sb.Append(GetFormulaReference(YEARLY_TABLE_START_ROW + 2, ColumnMapper.YearlyOilProfile)).Append(">0,")
                .Append(GetFormulaReference(TOP_START_ROW + 4, ColumnMapper.TopSectionColumn5_Value)).Append("/")
                .Append(GetFormulaReference(YEARLY_TABLE_START_ROW + 2, ColumnMapper.YearlyCondProfile)).Append(",0)");
            SetSpreadFormula(Worksheet.Cells[TOP_START_ROW + 5, ColumnMapper.TopSectionColumn5_Value], sb.ToString());
            Worksheet.Cells[TOP_START_ROW + 5, ColumnMapper.TopSectionColumn5_Value].StyleName = "TopSectionDataLower";


            #endregion
            // Separating row with standard height
            Worksheet.Rows[YEARLY_TABLE_START_ROW - 1].Height = 3;

            #region Production
            Worksheet.Cells[YEARLY_TABLE_START_ROW, ColumnMapper.YearlyOilProfile].ColumnSpan = 3;
            Worksheet.Cells[YEARLY_TABLE_START_ROW, ColumnMapper.YearlyOilProfile].StyleName = "HeadingLeft";
            Worksheet.Cells[YEARLY_TABLE_START_ROW, ColumnMapper.YearlyOilProfile].Text = "Design production";
            // Row YEARLY_TABLE_START_ROW + 1 holds the design plateau converted to a yearly
            // amount.
            Worksheet.Cells[YEARLY_TABLE_START_ROW + 1, ColumnMapper.YearlyOilProfile, YEARLY_TABLE_START_ROW + 1, ColumnMapper.YearlyGasProfile].StyleName = "TopSectionDataLower";

            // Onstream days turn each design daily rate into a yearly amount.
            int iOnstDays = _Project.FieldDevProfile.Properties["OnstreamDays"].ToInt();
            double dOilPlateau, dGasPlateau, dPlateuAnnGas;
            QUnitCategory qUnitCat;
            string sRef1, sRef2;

            // Only one liquid column is filled: the condensate column in this branch, using the
            // associated liquid rate, and the oil column otherwise. Gas is filled in both cases.
            if (bmainOil)
            {
                double dCond = _Project.FieldDevProfile.Properties["AssociatedLiquidDesignRate"].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day); //dCondensate
                dGasPlateau = _Project.FieldDevProfile.Properties["GasProductionDesignRate"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day); //dGasPlat

                // The rate in barrels per day times onstream days gives barrels a year, which are
                // then converted from barrels within the oil volume category and rounded. For
                // example, 20,000 bbl/d × 350 days gives 7,000,000 bbl before that conversion.
                double dPlateuAnnCond = dCond * iOnstDays;
                double dPlateuAnnCondBase = CoreUnitDatabase.Convert(QUnitCategoryID.OilVolume, QUnitID.Liquid_volume_Oil_barrels, dPlateuAnnCond);
                SetSpreadFormula(Worksheet.Cells[YEARLY_TABLE_START_ROW + 1, ColumnMapper.YearlyCondProfile], Precision2.Round(dPlateuAnnCondBase).ToString(CultureInfo.InvariantCulture));
            }
            else
            {
                dOilPlateau = _Project.FieldDevProfile.Properties["OilProductionDesignRate"].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day); //dOilPlat
                dGasPlateau = _Project.FieldDevProfile.Properties["AssociatedGasDesignRate"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day); //dGasPlat

                double dPlateuAnnOil = dOilPlateau * iOnstDays;
                double dPlateuAnnOilBase = CoreUnitDatabase.Convert(QUnitCategoryID.OilVolume, QUnitID.Liquid_volume_Oil_barrels, dPlateuAnnOil);
                SetSpreadFormula(Worksheet.Cells[YEARLY_TABLE_START_ROW + 1, ColumnMapper.YearlyOilProfile], Precision2.Round(dPlateuAnnOilBase).ToString(CultureInfo.InvariantCulture));
            }

            // The gas rate is in MMscf per day, so the yearly figure is in MMscf before
            // conversion; for example, 100 × 350 gives 35,000 MMscf.
            dPlateuAnnGas = dGasPlateau * iOnstDays;
            double dPlateuAnnGasBase = CoreUnitDatabase.Convert(QUnitCategoryID.GasStandardVolume, QUnitID.Gas_standard_volume_Millions_standard_cubic_feet, dPlateuAnnGas);
            SetSpreadFormula(Worksheet.Cells[YEARLY_TABLE_START_ROW + 1, ColumnMapper.YearlyGasProfile], Precision2.Round(dPlateuAnnGasBase).ToString(CultureInfo.InvariantCulture));

            // Row +2 is hidden with height 0 but keeps formulas that every Cost/BOE cell reads.
            Worksheet.Rows[YEARLY_TABLE_START_ROW + 2].Height = 0;

            // Total BOEs
            sb = new StringBuilder("SUM(");
            // The oil column holds the raw sum of the production totals from oil through gas, used
            // only as the >0 guard in the Cost/BOE formulas.
            sb.Append(GetFormulaReference(YEARLY_TABLE_START_ROW + 8, ColumnMapper.YearlyOilProfile)).Append(":")
                .Append(GetFormulaReference(YEARLY_TABLE_START_ROW + 8, ColumnMapper.YearlyGasProfile)).Append(")");
            SetSpreadFormula(Worksheet.Cells[YEARLY_TABLE_START_ROW + 2, ColumnMapper.YearlyOilProfile], sb.ToString());

            // The condensate column holds the BOE-weighted total: each factor from the top pane
            // times the matching value in hidden row +7. For example, factors 1, 1 and 0.2 with 10
            // oil, 2 condensate and 40 gas give 10 + 2 + 8 = 20.
            sb = new StringBuilder(GetFormulaReference(TOP_START_ROW + 0, ColumnMapper.TopSectionColumn3_Value));
            sb.Append("*").Append(GetFormulaReference(YEARLY_TABLE_START_ROW + 7, ColumnMapper.YearlyOilProfile)).Append("+")
                .Append(GetFormulaReference(TOP_START_ROW + 1, ColumnMapper.TopSectionColumn3_Value)).Append("*")
                .Append(GetFormulaReference(YEARLY_TABLE_START_ROW + 7, ColumnMapper.YearlyCondProfile)).Append("+")
                .Append(GetFormulaReference(TOP_START_ROW + 2, ColumnMapper.TopSectionColumn3_Value)).Append("*")
                .Append(GetFormulaReference(YEARLY_TABLE_START_ROW + 7, ColumnMapper.YearlyGasProfile));
            SetSpreadFormula(Worksheet.Cells[YEARLY_TABLE_START_ROW + 2, ColumnMapper.YearlyCondProfile], sb.ToString());

            // Thin spacer between the production block and the yearly table headings.
            Worksheet.Rows[YEARLY_TABLE_START_ROW + 3].Height = 3;
            #endregion

            #region Yearly cost breakdown
            // Header row +4 holds the group titles and row +5 the column titles. Year, PROJECT
            // COSTS and DECOMM. span both rows.
            Worksheet.Cells[YEARLY_TABLE_START_ROW + 4, ColumnMapper.YearlyHeading].RowSpan = 2;
            Worksheet.Cells[YEARLY_TABLE_START_ROW + 4, ColumnMapper.YearlyHeading].StyleName = "HeadingLeft";
            Worksheet.Cells[YEARLY_TABLE_START_ROW + 4, ColumnMapper.YearlyHeading].Text = "Year";
            Worksheet.Cells[YEARLY_TABLE_START_ROW + 4, ColumnMapper.YearlyEAExplore, YEARLY_TABLE_START_ROW + 4, ColumnMapper.YearlyGasProfile].StyleName = "GroupHeadingRight";

            Worksheet.Cells[YEARLY_TABLE_START_ROW + 4, ColumnMapper.YearlyProjectCosts].RowSpan = 2;
            Worksheet.Cells[YEARLY_TABLE_START_ROW + 4, ColumnMapper.YearlyProjectCosts].Text = "PROJECT COSTS";
            Worksheet.Cells[YEARLY_TABLE_START_ROW + 4, ColumnMapper.YearlyProjectCosts].StyleName = "ProjectCostHeading";
            Worksheet.Cells[YEARLY_TABLE_START_ROW + 4, ColumnMapper.YearlyEAExplore].Text = "EXPLORATION & APPRAISAL";
            Worksheet.Cells[YEARLY_TABLE_START_ROW + 4, ColumnMapper.YearlyEAExplore].ColumnSpan = 3;
            Worksheet.Cells[YEARLY_TABLE_START_ROW + 4, ColumnMapper.YearlyDRTangible].Text = "PROD. DRILLING";
            Worksheet.Cells[YEARLY_TABLE_START_ROW + 4, ColumnMapper.YearlyDRTangible].ColumnSpan = 2;
            Worksheet.Cells[YEARLY_TABLE_START_ROW + 4, ColumnMapper.CapexFacilities].Text = "FACILITIES  COSTS";
            Worksheet.Cells[YEARLY_TABLE_START_ROW + 4, ColumnMapper.CapexFacilities].ColumnSpan = 3;
            Worksheet.Cells[YEARLY_TABLE_START_ROW + 4, ColumnMapper.YearlyOpexFixed].Text = "OPERATING COSTS";
            Worksheet.Cells[YEARLY_TABLE_START_ROW + 4, ColumnMapper.YearlyOpexFixed].ColumnSpan = 5;
            Worksheet.Cells[YEARLY_TABLE_START_ROW + 4, ColumnMapper.YearlyDecomm].Text = "DECOMM.";
            Worksheet.Cells[YEARLY_TABLE_START_ROW + 4, ColumnMapper.YearlyDecomm].RowSpan = 2;
            Worksheet.Cells[YEARLY_TABLE_START_ROW + 4, ColumnMapper.YearlyCO2Emissions].Text = "CO2 emitted";
            Worksheet.Cells[YEARLY_TABLE_START_ROW + 4, ColumnMapper.YearlyOilProfile].Text = "PRODUCTION";
            Worksheet.Cells[YEARLY_TABLE_START_ROW + 4, ColumnMapper.YearlyOilProfile].ColumnSpan = 3;

            Worksheet.Rows[YEARLY_TABLE_START_ROW + 5].Height = 30;
            Worksheet.Cells[YEARLY_TABLE_START_ROW + 5, ColumnMapper.YearlyEAExplore, YEARLY_TABLE_START_ROW + 5, ColumnMapper.YearlyGasProfile].StyleName = "DetailHeading";

            Worksheet.Cells[YEARLY_TABLE_START_ROW + 5, ColumnMapper.YearlyEASeismic].Text = "Seismic";
            Worksheet.Cells[YEARLY_TABLE_START_ROW + 5, ColumnMapper.YearlyEAExplore].Text = "Expl.";
            Worksheet.Cells[YEARLY_TABLE_START_ROW + 5, ColumnMapper.YearlyEAAppraisal].Text = "Apprsl.";
            Worksheet.Cells[YEARLY_TABLE_START_ROW + 5, ColumnMapper.YearlyDRTangible].Text = "Tangible";
            Worksheet.Cells[YEARLY_TABLE_START_ROW + 5, ColumnMapper.YearlyDRIntangible].Text = "Intangible";
            Worksheet.Cells[YEARLY_TABLE_START_ROW + 5, ColumnMapper.CapexFacilities].Text = "Facilities";
            Worksheet.Cells[YEARLY_TABLE_START_ROW + 5, ColumnMapper.CapexPipelines].Text = "Pipelines";
            Worksheet.Cells[YEARLY_TABLE_START_ROW + 5, ColumnMapper.YearlyCapexOther].Text = "Other facilities";
            Worksheet.Cells[YEARLY_TABLE_START_ROW + 5, ColumnMapper.YearlyOpexFixed].Text = "Fixed OPEX";
            Worksheet.Cells[YEARLY_TABLE_START_ROW + 5, ColumnMapper.YearlyOpexVariable].Text = "Variable OPEX";
            Worksheet.Cells[YEARLY_TABLE_START_ROW + 5, ColumnMapper.YearlyOpexTariffs].Text = "Tariffs";
            Worksheet.Cells[YEARLY_TABLE_START_ROW + 5, ColumnMapper.YearlyOpexLeases].Text = "Leases";
            Worksheet.Cells[YEARLY_TABLE_START_ROW + 5, ColumnMapper.YearlyOpexCO2Emissions].Text = "CO2 tax";
            // Unit texts in these headings use the default unit abbreviations read above, so they
            // change with the unit database defaults.
            Worksheet.Cells[YEARLY_TABLE_START_ROW + 5, ColumnMapper.YearlyCO2Emissions].Text = "000s " + CO2Abbr + "/yr";
            Worksheet.Cells[YEARLY_TABLE_START_ROW + 5, ColumnMapper.YearlyOilProfile].Text = "Oil " + UnitLiqAbbr;
            Worksheet.Cells[YEARLY_TABLE_START_ROW + 5, ColumnMapper.YearlyCondProfile].Text = "Cond. " + UnitLiqAbbr;
            Worksheet.Cells[YEARLY_TABLE_START_ROW + 5, ColumnMapper.YearlyGasProfile].Text = "Gas " + UnitGasAbbr;
            #endregion

            // Row +6 is a spacer. Row +7, hidden next, holds the unit conversions that the
            // BOE-weighted total reads.
            Worksheet.Rows[YEARLY_TABLE_START_ROW + 6].Height = 3;
            Worksheet.Rows[YEARLY_TABLE_START_ROW + 7].Height = 0;

            #region Converssion Formula related to BOE
            // Row +7 turns the production totals of row +8, which are in default units, into MMbbl
            // and Bscf for the BOE-weighted total.
            QUnitCategory qUnitLiquidCat = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.OilVolume);
            qUnitCat = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.GasStandardVolume);
            QUnit SrcLiqUnit = qUnitLiquidCat.GetQUnit(QUnitID.Liquid_volume_Millions_of_barrels); //MMbbl
            QUnit DefLiqUnit = qUnitLiquidCat.DefaultQUnit; 

            // When the default liquid unit already is MMbbl, the cell simply references the total.
            // Otherwise the formula applies the units' offsets and multipliers as ((total +
            // default offset) × default multiplier) / MMbbl multiplier − MMbbl offset.
            if (SrcLiqUnit.ID == DefLiqUnit.ID)
            {
                SetSpreadFormula(Worksheet.Cells[YEARLY_TABLE_START_ROW + 7, ColumnMapper.YearlyOilProfile],
        GetFormulaReference(YEARLY_TABLE_START_ROW + 8, ColumnMapper.YearlyOilProfile));
                SetSpreadFormula(Worksheet.Cells[YEARLY_TABLE_START_ROW + 7, ColumnMapper.YearlyCondProfile],
                    GetFormulaReference(YEARLY_TABLE_START_ROW + 8, ColumnMapper.YearlyCondProfile));
            }
            else
            {
                sb = new StringBuilder(20);
                sb.Append("((").Append(GetFormulaReference(YEARLY_TABLE_START_ROW + 8, ColumnMapper.YearlyOilProfile)).Append("+")
                    .Append(DefLiqUnit.Offset.ToString(CultureInfo.InvariantCulture)).Append(")*").Append(DefLiqUnit.Multiplier.ToString(CultureInfo.InvariantCulture)).Append(")/")
                    .Append(SrcLiqUnit.Multiplier.ToString(CultureInfo.InvariantCulture)).Append("-").Append(SrcLiqUnit.Offset.ToString(CultureInfo.InvariantCulture));
                SetSpreadFormula(Worksheet.Cells[YEARLY_TABLE_START_ROW + 7, ColumnMapper.YearlyOilProfile], sb.ToString());
                // The condensate cell reuses the oil formula text with only the total reference
                // swapped, so both liquids share the same unit arithmetic.
                sb.Replace(GetFormulaReference(YEARLY_TABLE_START_ROW + 8, ColumnMapper.YearlyOilProfile), GetFormulaReference(YEARLY_TABLE_START_ROW + 8, ColumnMapper.YearlyCondProfile));
                SetSpreadFormula(Worksheet.Cells[YEARLY_TABLE_START_ROW + 7, ColumnMapper.YearlyCondProfile], sb.ToString());
            }

            // The gas conversion reuses SrcLiqUnit and DefLiqUnit, but here they hold gas units
            // from the gas standard volume category.
            SrcLiqUnit = qUnitCat.GetQUnit(QUnitID.Gas_standard_volume_Billions_standard_cubic_feet); //Bscf

            DefLiqUnit = qUnitCat.DefaultQUnit;

            // Same choice for gas: a direct reference when the default is Bscf, otherwise the
            // offset and multiplier formula.
            if (SrcLiqUnit.ID == DefLiqUnit.ID)
            {
                SetSpreadFormula(Worksheet.Cells[YEARLY_TABLE_START_ROW + 7, ColumnMapper.YearlyGasProfile],
                    GetFormulaReference(YEARLY_TABLE_START_ROW + 8, ColumnMapper.YearlyGasProfile));
            }
            else
            {
                sb = new StringBuilder(20);
                sb.Append("((").Append(GetFormulaReference(YEARLY_TABLE_START_ROW + 8, ColumnMapper.YearlyGasProfile)).Append("+")
                    .Append(DefLiqUnit.Offset.ToString(CultureInfo.InvariantCulture)).Append(")*").Append(DefLiqUnit.Multiplier.ToString(CultureInfo.InvariantCulture)).Append(")/")
                    .Append(SrcLiqUnit.Multiplier.ToString(CultureInfo.InvariantCulture)).Append("-").Append(SrcLiqUnit.Offset.ToString(CultureInfo.InvariantCulture));
                SetSpreadFormula(Worksheet.Cells[YEARLY_TABLE_START_ROW + 7, ColumnMapper.YearlyGasProfile], sb.ToString());
            }
            #endregion

            // Row +8 is the totals row that the top panes, hidden rows and lifecycle figures all
            // refer to.
            Worksheet.Cells[YEARLY_TABLE_START_ROW + 8, ColumnMapper.YearlyHeading].StyleName = "HeadingLeft";
            Worksheet.Cells[YEARLY_TABLE_START_ROW + 8, ColumnMapper.YearlyHeading].Text = "TOTAL";
            Worksheet.Cells[YEARLY_TABLE_START_ROW + 8, ColumnMapper.YearlyHeading + 1, YEARLY_TABLE_START_ROW + 8, ColumnMapper.YearlyGasProfile].StyleName = "YearlyTotals";

            // Start and end rows of the year block as formula row references; the end row is
            // DATAROW_START + _ProjectLife - 1.
            sRef1 = GetRowFormulaReference(DATAROW_START + 0);
            sRef2 = GetRowFormulaReference(DATAROW_START + _ProjectLife - 1);

            // One SUM per data column, from the column after Year through gas. For a 20-year life,
            // each SUM covers rows DATAROW_START to DATAROW_START + 19 of its column.
            for (int col = ColumnMapper.YearlyHeading + 1; col <= ColumnMapper.YearlyGasProfile; col++)
            {
                string colRef = GetColFormulaReference(col);
                sb = new StringBuilder("SUM(", 10);
                // The end reference is parsed back to an integer before it is appended, so it must
                // be plain digits or int.Parse throws.
                int temp = int.Parse(sRef2);
                sb.Append(colRef).Append(sRef1).Append(":").Append(colRef).Append(temp).Append(")");
                SetSpreadFormula(Worksheet.Cells[YEARLY_TABLE_START_ROW + 8, col], sb.ToString());
            }

            //Empty row
            Worksheet.Rows[YEARLY_TABLE_START_ROW + 9].Height = 3;

            // For each year row, count runs from 1 to _ProjectLife, the row is DATAROW_START +
            // count - 1, and the label is the start year plus count - 1. A start year Y therefore
            // labels the rows Y, Y + 1 and so on.
            int thisYear = _ProjectStartYear;
            for (int count = 1; count <= _ProjectLife; count++)
            {
                int row = DATAROW_START + count - 1;

                FarPoint.Win.Spread.Cell oCell = Worksheet.Cells[row, ColumnMapper.YearlyHeading];
                // The first and last rows get border styles. With a life of 1, the single row
                // takes only the top style, because the first test wins.
                if (count == 1)
                {
                    oCell.StyleName = "YearlyHeadingTopRow";
                }
                else if (count == _ProjectLife)
                {
                    oCell.StyleName = "YearlyHeadingBottomRow";
                }
                else
                {
                    oCell.StyleName = "YearlyHeading";
                }
                oCell.Value = (thisYear + count - 1);

                oCell = Worksheet.Cells[row, ColumnMapper.YearlyHeading + 1, row, ColumnMapper.YearlyGasProfile];
                if (count == 1)
                {
                    oCell.StyleName = "YearlyDataTopRow_ReadOnly";
                }
                else if (count == _ProjectLife)
                {
                    oCell.StyleName = "YearlyDataBottomRow_ReadOnly";
                }
                else if ((count % 5) == 0)
                {
                    oCell.StyleName = "YearlyDataSeparator_ReadOnly";
                }
                else
                {
                    oCell.StyleName = "YearlyDataNormal_ReadOnly";
                }
            }
            // The final row is the bottom spacer added by the + 1 in RowCount.
            Worksheet.Rows[Worksheet.RowCount - 1].Height = 3;
        }
        /// <summary>
        /// Adds locked, black-text read-only copies of the yearly data styles under the _ReadOnly
        /// names that BuildWorksheet uses. base.SetStyles must run first, because the three source
        /// styles are looked up by name in the sheet's NamedStyles.
        /// </summary>
        protected override void SetStyles(SheetView Worksheet, InvestmentProfileSheetStyle Style)
        {
            base.SetStyles(Worksheet, Style);

            Color numColor = Color.Black;

            NamedStyle dataNormStyle = Worksheet.NamedStyles.Find("YearlyDataNormal");
            NamedStyle dataSepStyle = Worksheet.NamedStyles.Find("YearlyDataSeparator");
            NamedStyle dataTopStyle = Worksheet.NamedStyles.Find("YearlyDataTopRow");

            NamedStyle YrDataReadOnlyNorm = InheritNamedStyle("YearlyDataNormal_ReadOnly", dataNormStyle);
            YrDataReadOnlyNorm.ForeColor = numColor;
            YrDataReadOnlyNorm.Locked = true;
            Worksheet.NamedStyles.Add(YrDataReadOnlyNorm);

            NamedStyle YrDataReadOnlySep = InheritNamedStyle("YearlyDataSeparator_ReadOnly", dataSepStyle);
            YrDataReadOnlySep.ForeColor = numColor;
            YrDataReadOnlySep.Locked = true;
            Worksheet.NamedStyles.Add(YrDataReadOnlySep);

            NamedStyle YrDataReadOnlyTop = InheritNamedStyle("YearlyDataTopRow_ReadOnly", dataTopStyle);
            YrDataReadOnlyTop.ForeColor = numColor;
            YrDataReadOnlyTop.Locked = true;
            Worksheet.NamedStyles.Add(YrDataReadOnlyTop);

            // The bottom row style is derived from the read-only separator style and gets no
            // changes of its own here.
            NamedStyle YrDataReadOnlyBottom = InheritNamedStyle("YearlyDataBottomRow_ReadOnly", YrDataReadOnlySep);
            Worksheet.NamedStyles.Add(YrDataReadOnlyBottom);
        }
        #endregion

        #region Methods - Internal
        /// <summary>
        /// Sets the life and start year from the sections, rebuilds the sheet for that many year
        /// rows, then fills every data cell by summing the sections. It must run after Create,
        /// since it writes into _Worksheet. With an empty array the life stays 0 and the start year
        /// stays int.MaxValue, so no year rows are built.
        /// </summary>
        public void CalculateYearlyData(IInvestmentProfileSection[] SectionsToSummarise)
        {
            _ProjectLife = 0;
            int startYear = int.MaxValue;

            foreach (IInvestmentProfileSection section in SectionsToSummarise)
            {
                // The life is the longest section's; shorter sections simply add nothing in their
                // later years.
                _ProjectLife = Math.Max(_ProjectLife, section.ProjectLife_years);
                // Each section's year-0 value in the Years column is taken as its start year.
                double projectStartYear = section.GetYearlyData(SummaryColumn.Years, 0);

                // Take advantage of Nan always returning false when comparing
                if ((int)projectStartYear != projectStartYear)
                {
                    // A non-whole value also fails the test above and falls back to the schedule's
                    // start year.
                    projectStartYear = ScheduleStartYear();
                }
                // The earliest start year among the sections is kept.
                startYear = Math.Min(startYear, (int)projectStartYear);
            }
            _ProjectStartYear = startYear;

            // The sheet is rebuilt before filling, because RowCount and the year rows depend on
            // the new life.
            BuildWorksheet(_Worksheet);

            // Calculate the values from the yearly section data
            Array columnNames = Enum.GetValues(typeof(SummaryColumn));
            // Every year index is paired with every SummaryColumn value except Years; columns with
            // no place on the sheet are skipped inside CalculateYearlyValue.
            for (int year = 0; year < _ProjectLife; year++)
            {
                foreach (SummaryColumn columnName in columnNames)
                {
                    if (columnName != SummaryColumn.Years)
                    {
                        // Sections are aligned by their own year index, so year n of every section
                        // goes to the same row whatever its start year.
                        CalculateYearlyValue(columnName, SectionsToSummarise, year);
                    }
                }
            }

            // Fix the column widths of the merged cells - The columns will follow as they are 'following merged cells'
            System.Drawing.Size s1 = Worksheet.GetPreferredCellSize(YEARLY_TABLE_START_ROW + 4, ColumnMapper.YearlyCO2Emissions);
            // The CO2 column width becomes the larger of the preferred widths of its heading cell
            // and its total cell.
            System.Drawing.Size s2 = Worksheet.GetPreferredCellSize(YEARLY_TABLE_START_ROW + 8, ColumnMapper.YearlyCO2Emissions);
            Worksheet.Columns[ColumnMapper.YearlyCO2Emissions].Width = Math.Max(s1.Width, s2.Width);

        }
        /// <summary>
        /// Adds up one logical column for one year index across the sections and writes the sum
        /// into row DATAROW_START + Year. A section counts only while Year is below its own life;
        /// for example, lives of 10 and 15 mean year 12 takes only the second section. A section
        /// that throws counts as 0, production values are first put into summary units, and a sum
        /// of exactly 0 clears the cell to null so it shows empty.
        /// </summary>
        private void CalculateYearlyValue(SummaryColumn Col, IInvestmentProfileSection[] Sections, int Year)
        {
            double Value = 0;

            foreach (IInvestmentProfileSection section in Sections)
            {
                // Consider if this section needs to include this year
                if (Year < section.ProjectLife_years)
                {
                    double SectionValue = 0;
                    try
                    {
                        SectionValue = section.GetYearlyData(Col, Year);
                    }
                    catch
                    {
                        // Specified value not available in this section, or use default
                    }
                    if (Col == SummaryColumn.PpOil || Col == SummaryColumn.PpCondensate || Col == SummaryColumn.PpGas)
                    {
                        // The conversion depends on the section's concrete type, so each section's
                        // value is converted before it is added.
                        SectionValue = ProductionInSummaryUnits(section, Col == SummaryColumn.PpGas, SectionValue);
                    }
                    Value += SectionValue;
                }
            }

            // Logical columns with no place on the sheet map to -1; their sum is computed but
            // never written.
            int col = MapLogicalColumnToPhysicalColumn(Col);
            if (col > -1)
            {
                // Update the value to the table
                FarPoint.Win.Spread.Cell cell = _Worksheet.Cells[DATAROW_START + Year, col];
                if (Value == 0)
                {
                    cell.Value = null;
                }
                else
                {
                    cell.Value = Value;
                }
            }
        }
        /// <summary>
        /// A section holds its production in its own units, the ones its hidden row 15 reads as
        /// MMbbl and Bscf (or MMscf for LNG regas): offshore in volumes, onshore in yearly flows, LNG
        /// regas in daily flows. The summary's are the default oil volume and gas volume units.
        /// </summary>
        private static double ProductionInSummaryUnits(IInvestmentProfileSection Section, bool Gas, double Value)
        {
            QUnitCategoryID cat;
            QUnitID sectionUnit;
            // volumeUnit is the target of the second conversion. Offshore sections already hold
            // this unit, so for them both steps use the same unit.
            QUnitID volumeUnit = Gas ? QUnitID.Gas_standard_volume_Billions_standard_cubic_feet : QUnitID.Liquid_volume_Millions_of_barrels;
            if (Section is InvestmentProfileOffshoreSection)
            {
                cat = Gas ? QUnitCategoryID.GasStandardVolume : QUnitCategoryID.LiquidVolume;
                sectionUnit = volumeUnit;
            }
            else if (Section is InvestmentProfileOnshoreSection)
            {
                // Onshore sections hold yearly flows, so a value per year stands for that year's
                // volume.
                cat = Gas ? QUnitCategoryID.GasWellPeakFlowYearly : QUnitCategoryID.OilWellPeakFlowYearly;
                sectionUnit = Gas ? QUnitID.Gas_well_peak_flow_Billions_of_standard_cubic_feet_per_year : QUnitID.Oil_well_peak_flow_Millions_of_barrels_per_year;
            }
            else
            {
                // Any other section type is treated as a daily flow. For gas the target becomes
                // MMscf instead of Bscf, while liquids keep MMbbl.
                cat = Gas ? QUnitCategoryID.GasStandardFlow : QUnitCategoryID.OilFlow;
                sectionUnit = Gas ? QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day : QUnitID.Liquid_volume_flow_Million_barrels_per_day;
                volumeUnit = Gas ? QUnitID.Gas_standard_volume_Millions_standard_cubic_feet : volumeUnit;
            }
            // The first step converts within the section's category, between that category's
            // default unit and the section's unit. The resulting number is then converted within
            // the oil or gas volume category using volumeUnit.
            double value = CoreUnitDatabase.Convert(cat, CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(cat).DefaultQUnit.ID, sectionUnit, Value);
            return CoreUnitDatabase.Convert(Gas ? QUnitCategoryID.GasStandardVolume : QUnitCategoryID.OilVolume, volumeUnit, value);
        }
        /// <summary>
        /// Maps each SummaryColumn to its sheet column through the mapper. Years and any value not
        /// listed give -1, which CalculateYearlyValue treats as not shown.
        /// </summary>
        private int MapLogicalColumnToPhysicalColumn(SummaryColumn LogicalColumn)
        {
            int col = -1;
            switch (LogicalColumn)
            {
                case SummaryColumn.ProjectCosts:                 // Only in summary
                    col = ColumnMapper.YearlyProjectCosts;
                    break;
                case SummaryColumn.EaSeismic:
                    col = ColumnMapper.YearlyEASeismic;
                    break;
                case SummaryColumn.EaExploration:
                    col = ColumnMapper.YearlyEAExplore;
                    break;
                case SummaryColumn.EaAppraisal:
                    col = ColumnMapper.YearlyEAAppraisal;
                    break;
                case SummaryColumn.DrTangible:
                    col = ColumnMapper.YearlyDRTangible;
                    break;
                case SummaryColumn.DrIntangible:
                    col = ColumnMapper.YearlyDRIntangible;
                    break;
                case SummaryColumn.CxFacilities:
                    col = ColumnMapper.CapexFacilities;
                    break;
                case SummaryColumn.CxPipelines:
                    col = ColumnMapper.CapexPipelines;
                    break;
                case SummaryColumn.CxOther:
                    col = ColumnMapper.YearlyCapexOther;
                    break;
                case SummaryColumn.OxFixed:
                    col = ColumnMapper.YearlyOpexFixed;
                    break;
                case SummaryColumn.OxVariable:
                    col = ColumnMapper.YearlyOpexVariable;
                    break;
                case SummaryColumn.OxTariffs:
                    col = ColumnMapper.YearlyOpexTariffs;
                    break;
                case SummaryColumn.OxLeases:
                    col = ColumnMapper.YearlyOpexLeases;
                    break;
                case SummaryColumn.OxCO2Emissions:
                    col = ColumnMapper.YearlyOpexCO2Emissions;
                    break;
                case SummaryColumn.DeAbandonment:
                    col = ColumnMapper.YearlyDecomm;
                    break;
                case SummaryColumn.EpCO2Emissions:
                    col = ColumnMapper.YearlyCO2Emissions;
                    break;
                case SummaryColumn.PpOil:                        // Only in summary
                    col = ColumnMapper.YearlyOilProfile;
                    break;
                case SummaryColumn.PpCondensate:                 // Only in summary
                    col = ColumnMapper.YearlyCondProfile;
                    break;
                case SummaryColumn.PpGas:                        // Only in summary
                    col = ColumnMapper.YearlyGasProfile;
                    break;
            }
            return col;
        }
        #endregion


    }
}
