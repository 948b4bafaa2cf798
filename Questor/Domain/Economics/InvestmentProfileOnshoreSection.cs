/*
 * Builds the onshore investment and production profile worksheet for a project and exports its
 * results as an XML fragment. BuildWorksheet lays out a fixed header block in rows 0 to 17: cost
 * totals, Cost/BOE formulas, design rates, and hidden helper rows 10 and 15. It then writes one
 * row per project year from row 18, filling scheduled component costs, project costs, opex,
 * production and CO2 values, and finally spreads decommissioning cost over months after field
 * life. Most header cells are spreadsheet formulas that point at total row 16 and the hidden rows,
 * so they recalculate from the yearly cells. It also rebuilds the section's OpexNode tree, one
 * node per yearly column. GetSummaryXml reads the same cells back, so it gives meaningful data
 * only after BuildWorksheet has run, and both methods take every column position from the
 * OnshoreColumnMapper.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml;
using FarPoint.Win.Spread;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Scheduling;

namespace RalnoTo.Questor.Domain.Economics
{
    /// <summary>
    /// Onshore section of the investment profile. Every column index comes from an
    /// OnshoreColumnMapper, and every row index is a fixed number shared by BuildWorksheet and
    /// GetSummaryXml, so moving a row in one method means updating the other to match.
    /// </summary>
    internal class InvestmentProfileOnshoreSection : InvestmentProfileSection
    {
        /// <summary>
        /// Used both as the detail heading text and as the OpexNode display name of the
        /// wellpad-groups column, so the heading and the node always read the same.
        /// </summary>
        private const string _TEXT_HEADING_WELLPAD_GROUPS = "Wellpad groups";

        /// <summary>
        /// Adds an "Onshore" OpexItem under the given structure root, then hands what Add returns,
        /// together with the Onshore section type, to the base constructor.
        /// </summary>
        public InvestmentProfileOnshoreSection(OpexNode structureRoot)
            : base(InvestmentProfileSectionType.Onshore, structureRoot.Add(new OpexItem("Onshore", "Onshore")))
        {
        }

        /// <summary>
        /// The getter casts with as, so if the base holds a mapper of another type it returns null,
        /// and every ColumnMapper member access in this class then throws a NullReferenceException.
        /// The setter stores any mapper on the base.
        /// </summary>
        protected OnshoreColumnMapper ColumnMapper
        {
            get { return base.ColumnMapper as OnshoreColumnMapper; }
            set { base.ColumnMapper = value; }
        }

        /// <summary>
        /// Serialises the built worksheet into an XML fragment with two top-level elements:
        /// Summary, holding lifecycle totals, and YearlyData, holding one semicolon-separated
        /// string per cost, production or CO2 column. Each string has one entry per yearly row, in
        /// row order, and every entry, the last included, is followed by a semicolon. For example,
        /// 25 project years give 25 values and 25 semicolons. It only reads cell values, so
        /// BuildWorksheet must have filled the sheet first.
        /// </summary>
        public override XmlDocumentFragment GetSummaryXml(XmlDocument xmldoc)
        {
            SheetView Worksheet = this.Worksheet;
            XmlDocumentFragment xmldf = xmldoc.CreateDocumentFragment();
            // Summary and Lifecycle are created and nested in one statement; xNodelifecycle is the
            // inner Lifecycle element, which receives both attributes.
            XmlNode xNodelifecycle = xmldf.AppendChild(xmldoc.CreateElement("Summary")).AppendChild(xmldoc.CreateElement("Lifecycle"));
            XmlAttribute xmlAttr = xmldoc.CreateAttribute("TotalCost");
            // Row 2 of the fifth top-section column holds the lifecycle cost formula that
            // BuildWorksheet writes there.
            xmlAttr.Value = GetCellValueAsInvariantText(Worksheet, 2, ColumnMapper.TopSectionColumn5_Value);
            xNodelifecycle.Attributes.Append(xmlAttr);
            xmlAttr = xmldoc.CreateAttribute("CostPerBoe");
            // Row 3 of the fifth column holds the lifecycle Cost/BOE formula, which yields 0
            // rather than a division error when the project produces nothing.
            xmlAttr.Value = GetCellValueAsInvariantText(Worksheet, 3, ColumnMapper.TopSectionColumn5_Value);
            xNodelifecycle.Attributes.Append(xmlAttr);

            // Costs is appended to YearlyData here, before Production and CO2EmissionQuantities,
            // so it comes first among YearlyData's children. Every cost group built below is
            // nested inside Costs.
            XmlNode xmlCostsData = xmldf.AppendChild(xmldoc.CreateElement("YearlyData"));
            XmlNode xNodeCosts = xmlCostsData.AppendChild(xmldoc.CreateElement("Costs"));
            // One builder per exported series. Each one collects the values of a single column
            // down all yearly rows during the single loop below.
            StringBuilder sbTotalCosts = new StringBuilder();
            StringBuilder sbOilProf = new StringBuilder();
            StringBuilder sbGasProf = new StringBuilder();
            StringBuilder sbConProf = new StringBuilder();
            StringBuilder sbOpexFixed = new StringBuilder();
            StringBuilder sbOpexTariff = new StringBuilder();
            StringBuilder sbOpexLease = new StringBuilder();
            StringBuilder sbOpexCO2 = new StringBuilder();
            StringBuilder sbExplore = new StringBuilder();
            StringBuilder sbSeismic = new StringBuilder();
            StringBuilder sbAppraisal = new StringBuilder();
            StringBuilder sbProdDrillT = new StringBuilder();
            StringBuilder sbProdDrillI = new StringBuilder();
            StringBuilder sbPF = new StringBuilder();
            StringBuilder sbWPG = new StringBuilder();
            StringBuilder sbPipelines = new StringBuilder();
            StringBuilder sbTerminals = new StringBuilder();
            StringBuilder sbInfra = new StringBuilder();
            StringBuilder sbOther = new StringBuilder();
            StringBuilder oDecomm = new StringBuilder();
            StringBuilder oCO2 = new StringBuilder();

            // The last sheet row is the blank padding row that BuildWorksheet adds, so using it as
            // an exclusive bound stops the loop at the final project year.
            int lastRow = Worksheet.RowCount - 1;

            // Yearly data starts at row 18, the first row after the header block. Because RowCount
            // is 18 + years + 1, the loop visits exactly one row per project year, decommissioning
            // years included.
            for (int i = 18; i < lastRow; i++)
            {
                sbSeismic.Append(GetCellValueAsInvariantText(Worksheet, i, ColumnMapper.YearlyEASeismic) + ";");
                sbExplore.Append(GetCellValueAsInvariantText(Worksheet, i, ColumnMapper.YearlyEAExplore) + ";");
                sbAppraisal.Append(GetCellValueAsInvariantText(Worksheet, i, ColumnMapper.YearlyEAAppraisal) + ";");
                sbProdDrillT.Append(GetCellValueAsInvariantText(Worksheet, i, ColumnMapper.YearlyDRTangible) + ";");
                sbProdDrillI.Append(GetCellValueAsInvariantText(Worksheet, i, ColumnMapper.YearlyDRIntangible) + ";");
                sbPF.Append(GetCellValueAsInvariantText(Worksheet, i, ColumnMapper.CapexProdfacils) + ";");
                sbWPG.Append(GetCellValueAsInvariantText(Worksheet, i, ColumnMapper.CapexWPGroups) + ";");
                sbOilProf.Append(GetCellValueAsInvariantText(Worksheet, i, ColumnMapper.YearlyOilProfile) + ";");
                sbGasProf.Append(GetCellValueAsInvariantText(Worksheet, i, ColumnMapper.YearlyGasProfile) + ";");
                sbConProf.Append(GetCellValueAsInvariantText(Worksheet, i, ColumnMapper.YearlyCondProfile) + ";");
                // The Fixed series is read through Get2ColumnValuesAsInvariantText from both the
                // fixed and the variable opex columns. Every other opex series here reads a single
                // column.
                sbOpexFixed.Append(Get2ColumnValuesAsInvariantText(Worksheet, i, ColumnMapper.YearlyOpexFixed,ColumnMapper.YearlyOpexVariable) + ";");
                sbOpexTariff.Append(GetCellValueAsInvariantText(Worksheet, i, ColumnMapper.YearlyOpexTariffs) + ";");
                sbOpexLease.Append(GetCellValueAsInvariantText(Worksheet, i, ColumnMapper.YearlyOpexLeases) + ";");
                sbOpexCO2.Append(GetCellValueAsInvariantText(Worksheet, i, ColumnMapper.YearlyOpexCO2Emissions) + ";");
                sbTerminals.Append(GetCellValueAsInvariantText(Worksheet, i, ColumnMapper.CapexTerminals) + ";");
                sbPipelines.Append(GetCellValueAsInvariantText(Worksheet, i, ColumnMapper.CapexPipelines) + ";");
                sbInfra.Append(GetCellValueAsInvariantText(Worksheet, i, ColumnMapper.CapexInfrastructure) + ";");
                sbOther.Append(GetCellValueAsInvariantText(Worksheet, i, ColumnMapper.YearlyCapexOther) + ";");
                oDecomm.Append(GetCellValueAsInvariantText(Worksheet, i, ColumnMapper.YearlyDecomm) + ";");
                // Only the CO2 quantity series passes the extra argument 1000. Its sheet column is
                // headed as thousands of mass units per year, and the yearly loop in
                // BuildWorksheet divides its values by 1000.
                oCO2.Append(GetCellValueAsInvariantText(Worksheet, i, ColumnMapper.YearlyCO2Emissions, 1000) + ";");

                // The project-costs column is read last in each row, but it ends up in its own
                // ProjectCosts group inside Costs.
                sbTotalCosts.Append(GetCellValueAsInvariantText(base.Worksheet, i, ColumnMapper.YearlyProjectCosts) + ";");
            }

            // Production hangs off YearlyData, not Costs. Liquid_MMbblyr takes the oil column and
            // Cond_MMbblyr the condensate column. BuildWorksheet fills only one of those two
            // columns yearly, depending on the main product, so the other series exports empty
            // entries.
            XmlNode xNodeProduction = xmlCostsData.AppendChild(xmldoc.CreateElement("Production"));
            xNodeProduction.AppendChild(xmldoc.CreateElement("Liquid_MMbblyr")).InnerText = sbOilProf.ToString();
            xNodeProduction.AppendChild(xmldoc.CreateElement("Cond_MMbblyr")).InnerText = sbConProf.ToString();
            xNodeProduction.AppendChild(xmldoc.CreateElement("Gas_Bscfyr")).InnerText = sbGasProf.ToString();

            XmlNode xNodeOpex = xNodeCosts.AppendChild(xmldoc.CreateElement("Opex"));
            xNodeOpex.AppendChild(xmldoc.CreateElement("Fixed")).InnerText = sbOpexFixed.ToString();
            xNodeOpex.AppendChild(xmldoc.CreateElement("Tariffs")).InnerText = sbOpexTariff.ToString();
            xNodeOpex.AppendChild(xmldoc.CreateElement("Leases")).InnerText = sbOpexLease.ToString();
            xNodeOpex.AppendChild(xmldoc.CreateElement("CO2Emissions")).InnerText = sbOpexCO2.ToString();

            XmlNode xNodeEnA = xNodeCosts.AppendChild(xmldoc.CreateElement("ExplorationAndAppraisal"));
            xNodeEnA.AppendChild(xmldoc.CreateElement("Exploration")).InnerText = sbExplore.ToString();
            xNodeEnA.AppendChild(xmldoc.CreateElement("Seismic")).InnerText = sbSeismic.ToString();
            xNodeEnA.AppendChild(xmldoc.CreateElement("Appraisal")).InnerText = sbAppraisal.ToString();

            XmlNode xNodeProdrill = xNodeCosts.AppendChild(xmldoc.CreateElement("ProductionDrilling"));
            xNodeProdrill.AppendChild(xmldoc.CreateElement("Tangible")).InnerText = sbProdDrillT.ToString();
            xNodeProdrill.AppendChild(xmldoc.CreateElement("Intangible")).InnerText = sbProdDrillI.ToString();

            XmlNode xNodeCapex = xNodeCosts.AppendChild(xmldoc.CreateElement("CapitalCosts"));
            xNodeCapex.AppendChild(xmldoc.CreateElement("ProductionFacilities")).InnerText = sbPF.ToString();
            xNodeCapex.AppendChild(xmldoc.CreateElement("WellpadGroups")).InnerText = sbWPG.ToString();
            xNodeCapex.AppendChild(xmldoc.CreateElement("Terminals")).InnerText = sbTerminals.ToString();
            xNodeCapex.AppendChild(xmldoc.CreateElement("Pipelines")).InnerText = sbPipelines.ToString();
            xNodeCapex.AppendChild(xmldoc.CreateElement("Infrastructure")).InnerText = sbInfra.ToString();
            xNodeCapex.AppendChild(xmldoc.CreateElement("OtherFacilities")).InnerText = sbOther.ToString();

            XmlNode xNodeDecom = xNodeCosts.AppendChild(xmldoc.CreateElement("Decommissioning"));
            xNodeDecom.AppendChild(xmldoc.CreateElement("Decommissioning")).InnerText = oDecomm.ToString();

            // CO2 quantities are a sibling of Costs under YearlyData. The CO2 tax money series is
            // the separate CO2Emissions element inside Opex.
            XmlNode xNodeCO2Emissions = xmlCostsData.AppendChild(xmldoc.CreateElement("CO2EmissionQuantities"));
            xNodeCO2Emissions.AppendChild(xmldoc.CreateElement("CO2Emissions_TeYr")).InnerText = oCO2.ToString();

            XmlNode xNodeProjectCosts = xNodeCosts.AppendChild(xmldoc.CreateElement("ProjectCosts"));
            xNodeProjectCosts.AppendChild(xmldoc.CreateElement("ProjectCosts")).InnerText = sbTotalCosts.ToString();

            // The fragment is not attached to xmldoc; the caller decides where it goes.
            return xmldf;
        }

        /// <summary>
        /// Rebuilds the whole onshore sheet and the section's OpexNode tree from the project. Row
        /// plan: rows 1–6 are the top section, 8–9 design production, 10 hidden totals for the
        /// Cost/BOE formulas, 12–13 headings, 15 hidden unit conversions, 16 column totals, and 18
        /// onward one row per year through decommissioning, plus a final padding row. Header cells
        /// hold formulas built with GetFormulaReference, so they depend on these row numbers
        /// staying fixed. Yearly costs are written as rounded constants in millions of the cost
        /// currency.
        /// </summary>
        protected override void BuildWorksheet(SheetView Worksheet)
        {
            // MainProduct is read as a boolean: true shows oil as the liquid, false shows
            // condensate. This choice switches the design-rate properties read below and the
            // yearly liquid column that gets profile values.
            bool showCondensate = !_Project.FieldDevProfile.Properties["MainProduct"].ToBoolean();
            StringBuilder sb;

            // Only this one of the two liquid columns receives yearly profile values. The other
            // column still gets its node, heading and total, but its yearly cells stay empty.
            int iLiquidProfileCol = showCondensate ? ColumnMapper.YearlyCondProfile : ColumnMapper.YearlyOilProfile;

            QPrecision Precision2_Number = new QPrecision(QPrecisionType.DecimalPlaces, 2);			// Number precision of 2 decimal places


            Worksheet.VerticalGridLine = new GridLine(GridLineType.None);
            Worksheet.HorizontalGridLine = new GridLine(GridLineType.None);

            // 18 header rows (0–17), one row per year of project life including decommissioning,
            // and one trailing padding row. For 25 years this gives 44 rows, with the years on
            // rows 18–42.
            Worksheet.RowCount = 18 + _ProjectLifeIncDecomm + 1;
            // The gas profile column is treated as the rightmost column, both here and in the
            // styling and total loops below.
            Worksheet.ColumnCount = ColumnMapper.YearlyGasProfile + 1;
            // Sets the background style on every cell first; the later, more specific StyleName
            // assignments override it.
            Worksheet.Cells[0, 0, Worksheet.RowCount - 1, Worksheet.ColumnCount - 1].StyleName = "MainBackground";
            // Sets one height for all rows. The padding rows (3), hidden rows (0) and detail
            // heading row (30) are set after this line, so it must stay ahead of them.
            Worksheet.Rows[0, Worksheet.RowCount - 1].Height = 15;

            Worksheet.Columns[0, Worksheet.ColumnCount - 1].Width = 65;

            // Blank row
            Worksheet.Rows[0].Height = 3;

            // Title
            Worksheet.Cells[1, ColumnMapper.TopSectionColumn1_Label].Text = "ONSHORE INVESTMENT AND PRODUCTION PROFILES";
            Worksheet.Cells[1, ColumnMapper.TopSectionColumn1_Label].StyleName = "Title";

            // Project name & Total project cost
            Worksheet.Cells[2, ColumnMapper.TopSectionColumn1_Label].ColumnSpan = 2;
            Worksheet.Cells[2, ColumnMapper.TopSectionColumn1_Label].Text = "Project name";
            Worksheet.Cells[2, ColumnMapper.TopSectionColumn1_Label].StyleName = "TopSectionTitleUpper";
            Worksheet.Cells[2, ColumnMapper.TopSectionColumn1_Value].ColumnSpan = 4;
            Worksheet.Cells[2, ColumnMapper.TopSectionColumn1_Value].Text = _Project.FieldDevProfile.Properties["ProjectName"].ToString();
            Worksheet.Cells[2, ColumnMapper.TopSectionColumn1_Value].StyleName = "TopSectionDataUpperText";

            Worksheet.Cells[2, ColumnMapper.TopSectionColumn4_Label].ColumnSpan = 2;
            Worksheet.Cells[2, ColumnMapper.TopSectionColumn4_Label].Text = "Capital cost";
            Worksheet.Cells[2, ColumnMapper.TopSectionColumn4_Label].StyleName = "TopSectionTitleUpper";
            // Capital cost is the E&A, drilling and facilities totals from row 5 plus the
            // project-costs column total from row 16. Opex and decommissioning are left out,
            // unlike the lifecycle cost next to it.
            sb = new StringBuilder("SUM(", 13);
            sb.Append(GetFormulaReference(5, ColumnMapper.TopSectionColumn1_Value)).Append(",")
                .Append(GetFormulaReference(5, ColumnMapper.TopSectionColumn2_Value)).Append(",")
                .Append(GetFormulaReference(5, ColumnMapper.TopSectionColumn3_Value)).Append(",")
                .Append(GetFormulaReference(16, ColumnMapper.YearlyProjectCosts)).Append(")");
            SetSpreadFormula(Worksheet.Cells[2, ColumnMapper.TopSectionColumn4_Value], sb.ToString());
            Worksheet.Cells[2, ColumnMapper.TopSectionColumn4_Value].StyleName = "TopSectionDataUpper";

            Worksheet.Cells[2, ColumnMapper.TopSectionColumn5_Label].ColumnSpan = 2;
            Worksheet.Cells[2, ColumnMapper.TopSectionColumn5_Label].Text = "Lifecycle cost";
            Worksheet.Cells[2, ColumnMapper.TopSectionColumn5_Label].StyleName = "TopSectionTitleUpper";
            // Lifecycle cost sums total row 16 across the column range from project costs to
            // decommissioning. It therefore includes every column the mapper places between those
            // two, so reordering columns changes what is summed.
            sb = new StringBuilder("SUM(", 10);
            sb.Append(GetFormulaReference(16, ColumnMapper.YearlyProjectCosts)).Append(":")
                .Append(GetFormulaReference(16, ColumnMapper.YearlyDecomm)).Append(")");
            SetSpreadFormula(Worksheet.Cells[2, ColumnMapper.TopSectionColumn5_Value], sb.ToString());
            Worksheet.Cells[2, ColumnMapper.TopSectionColumn5_Value].StyleName = "TopSectionDataUpper";

            // Currency & Cost per BOE
            Worksheet.Cells[3, ColumnMapper.TopSectionColumn1_Label].ColumnSpan = 2;

            string strCurrencySymbol;
            string strCurrencyName;

            #region 3.3 LE as standard Allow to use different LE currency
            if (_Project.FieldDevProfile.Properties.Items("OffOn").ToBoolean())
            {
                strCurrencySymbol = ((DBReader)JetDBReader.CostOnshore).GetCurrencySymbol();
                strCurrencyName = ((DBReader)JetDBReader.CostOnshore).GetCurrencyName();
            }
            else
            {
                strCurrencySymbol = ((DBReader)JetDBReader.CostOnshore).GetCurrencySymbol();
                strCurrencyName = ((DBReader)JetDBReader.CostOnshore).GetCurrencyName();
            }
            #endregion
            // This label, "millions" followed by the currency symbol, is also passed as the unit
            // of every cost node created below.
            string strMillions = String.Format("millions {0}", strCurrencySymbol);
            Worksheet.Cells[3, ColumnMapper.TopSectionColumn1_Label].Text = String.Format("Currency ({0})", strMillions);
            Worksheet.Cells[3, ColumnMapper.TopSectionColumn1_Label].StyleName = "TopSectionTitleLower";
            Worksheet.Cells[3, ColumnMapper.TopSectionColumn1_Value].ColumnSpan = 4;
            Worksheet.Cells[3, ColumnMapper.TopSectionColumn1_Value].Text = strCurrencyName;
            Worksheet.Cells[3, ColumnMapper.TopSectionColumn1_Value].StyleName = "TopSectionDataLowerText";

            Worksheet.Cells[3, ColumnMapper.TopSectionColumn4_Label].ColumnSpan = 2;
            Worksheet.Cells[3, ColumnMapper.TopSectionColumn4_Label].Text = "Cost/BOE";
            Worksheet.Cells[3, ColumnMapper.TopSectionColumn4_Label].StyleName = "TopSectionTitleLower";
            // Cost/BOE divides the capital cost by the total BOE in hidden row 10 of the
            // condensate column. The test reads the row 10 oil cell, which holds the sum of all
            // production totals, so the result is 0 instead of a division error when the project
            // produces nothing.
            sb = new StringBuilder("IF(");
            sb.Append(GetFormulaReference(10, ColumnMapper.YearlyOilProfile)).Append(">0,")
                .Append(GetFormulaReference(2, ColumnMapper.TopSectionColumn4_Value)).Append("/")
                .Append(GetFormulaReference(10, ColumnMapper.YearlyCondProfile))
                .Append(",0)");
            SetSpreadFormula(Worksheet.Cells[3, ColumnMapper.TopSectionColumn4_Value], sb.ToString());
            Worksheet.Cells[3, ColumnMapper.TopSectionColumn4_Value].StyleName = "TopSectionDataLower";

            Worksheet.Cells[3, ColumnMapper.TopSectionColumn5_Label].ColumnSpan = 2;
            Worksheet.Cells[3, ColumnMapper.TopSectionColumn5_Label].Text = "Cost/BOE";
            Worksheet.Cells[3, ColumnMapper.TopSectionColumn5_Label].StyleName = "TopSectionTitleLower";
            sb = new StringBuilder("IF(");
            sb.Append(GetFormulaReference(10, ColumnMapper.YearlyOilProfile)).Append(">0,")
                .Append(GetFormulaReference(2, ColumnMapper.TopSectionColumn5_Value)).Append("/")
                .Append(GetFormulaReference(10, ColumnMapper.YearlyCondProfile))
                .Append(",0)");
            SetSpreadFormula(Worksheet.Cells[3, ColumnMapper.TopSectionColumn5_Value], sb.ToString());
            Worksheet.Cells[3, ColumnMapper.TopSectionColumn5_Value].StyleName = "TopSectionDataLower";

            // Explore costs & cost schedule
            Worksheet.Cells[5, ColumnMapper.TopSectionColumn1_Label].ColumnSpan = 2;
            Worksheet.Cells[5, ColumnMapper.TopSectionColumn1_Label].Text = "E & A cost";
            Worksheet.Cells[5, ColumnMapper.TopSectionColumn1_Label].StyleName = "TopSectionTitleUpper";
            // The E&A total is a range from the exploration column to the appraisal column, so the
            // seismic column counts only if the mapper places it between them. The same range rule
            // applies to the drilling, facilities and operating totals below.
            sb = new StringBuilder("SUM(", 10);
            sb.Append(GetFormulaReference(16, ColumnMapper.YearlyEAExplore)).Append(":")
                .Append(GetFormulaReference(16, ColumnMapper.YearlyEAAppraisal)).Append(")");
            SetSpreadFormula(Worksheet.Cells[5, ColumnMapper.TopSectionColumn1_Value], sb.ToString());
            Worksheet.Cells[5, ColumnMapper.TopSectionColumn1_Value].StyleName = "TopSectionDataUpper";

            Worksheet.Cells[5, ColumnMapper.TopSectionColumn2_Label].Text = "Drilling cost";
            Worksheet.Cells[5, ColumnMapper.TopSectionColumn2_Label].StyleName = "TopSectionTitleUpper";
            sb = new StringBuilder("SUM(", 10);
            sb.Append(GetFormulaReference(16, ColumnMapper.YearlyDRTangible)).Append(":")
                .Append(GetFormulaReference(16, ColumnMapper.YearlyDRIntangible)).Append(")");
            SetSpreadFormula(Worksheet.Cells[5, ColumnMapper.TopSectionColumn2_Value], sb.ToString());
            Worksheet.Cells[5, ColumnMapper.TopSectionColumn2_Value].StyleName = "TopSectionDataUpper";

            Worksheet.Cells[5, ColumnMapper.TopSectionColumn3_Label].ColumnSpan = 2;
            Worksheet.Cells[5, ColumnMapper.TopSectionColumn3_Label].Text = "Facilities cost";
            Worksheet.Cells[5, ColumnMapper.TopSectionColumn3_Label].StyleName = "TopSectionTitleUpper";
            // Facilities cost spans production facilities through other facilities, the six detail
            // columns under the FACILITIES COSTS heading in row 12.
            sb = new StringBuilder("SUM(", 10);
            sb.Append(GetFormulaReference(16, ColumnMapper.CapexProdfacils)).Append(":")
                .Append(GetFormulaReference(16, ColumnMapper.YearlyCapexOther)).Append(")");
            SetSpreadFormula(Worksheet.Cells[5, ColumnMapper.TopSectionColumn3_Value], sb.ToString());
            Worksheet.Cells[5, ColumnMapper.TopSectionColumn3_Value].StyleName = "TopSectionDataUpper";

            Worksheet.Cells[5, ColumnMapper.TopSectionColumn4_Label].ColumnSpan = 2;
            Worksheet.Cells[5, ColumnMapper.TopSectionColumn4_Label].Text = "Operating cost";
            Worksheet.Cells[5, ColumnMapper.TopSectionColumn4_Label].StyleName = "TopSectionTitleUpper";
            // Operating cost spans fixed opex through the CO2 tax column, the five detail columns
            // under the OPERATING COSTS heading.
            sb = new StringBuilder("SUM(", 10);
            sb.Append(GetFormulaReference(16, ColumnMapper.YearlyOpexFixed)).Append(":")
                .Append(GetFormulaReference(16, ColumnMapper.YearlyOpexCO2Emissions)).Append(")");
            SetSpreadFormula(Worksheet.Cells[5, ColumnMapper.TopSectionColumn4_Value], sb.ToString());
            Worksheet.Cells[5, ColumnMapper.TopSectionColumn4_Value].StyleName = "TopSectionDataUpper";

            Worksheet.Cells[5, ColumnMapper.TopSectionColumn5_Label].ColumnSpan = 2;
            Worksheet.Cells[5, ColumnMapper.TopSectionColumn5_Label].Text = "Decommission cost";
            Worksheet.Cells[5, ColumnMapper.TopSectionColumn5_Label].StyleName = "TopSectionTitleUpper";
            // Decommission cost is a plain reference to the decommissioning column total rather
            // than a SUM, because it is a single column.
            SetSpreadFormula(Worksheet.Cells[5, ColumnMapper.TopSectionColumn5_Value],
                GetFormulaReference(16, ColumnMapper.YearlyDecomm));
            Worksheet.Cells[5, ColumnMapper.TopSectionColumn5_Value].StyleName = "TopSectionDataUpper";

            // Some variables
            string strLiquidVolUnitAbbr = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.OilWellPeakFlowYearly).DefaultQUnit.Abbr;
            // These default-unit abbreviations label the production and CO2 headings. Yearly
            // production values are read in the same default units, which is why hidden row 15
            // converts them before the BOE sum.
            string strGasVolUnitAbbr = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.GasWellPeakFlowYearly).DefaultQUnit.Abbr;
            string strMassUnitAbbr = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.MassLarge).DefaultQUnit.Abbr;

            // BOE for liquids and gas
            Worksheet.Cells[1, ColumnMapper.TopSectionColumn3_Label].ColumnSpan = 2;
            Worksheet.Cells[1, ColumnMapper.TopSectionColumn3_Label].Text = "BOE/bbl Oil";
            Worksheet.Cells[1, ColumnMapper.TopSectionColumn3_Label].StyleName = "TopSectionTitleUpper";
            Worksheet.Cells[2, ColumnMapper.TopSectionColumn3_Label].ColumnSpan = 2;
            Worksheet.Cells[2, ColumnMapper.TopSectionColumn3_Label].Text = "BOE/bbl Condensate";
            Worksheet.Cells[2, ColumnMapper.TopSectionColumn3_Label].StyleName = "TopSectionTitleMiddle";
            Worksheet.Cells[3, ColumnMapper.TopSectionColumn3_Label].ColumnSpan = 2;
            Worksheet.Cells[3, ColumnMapper.TopSectionColumn3_Label].Text = "BOE/Mscf Gas";
            Worksheet.Cells[3, ColumnMapper.TopSectionColumn3_Label].StyleName = "TopSectionTitleLower";
            // The BOE factors are written as constant formulas in invariant culture, so the
            // decimal separator is always a dot. The Cost/BOE and total BOE formulas reference
            // these cells, so a changed factor flows through when the sheet recalculates.
            SetSpreadFormula(Worksheet.Cells[1, ColumnMapper.TopSectionColumn3_Value],
                _Project.FieldDevProfile.Properties["BoeOilEquivalent"].ToDouble(QUnitID.Dimensionless_Dimensionless).ToString(CultureInfo.InvariantCulture));
            Worksheet.Cells[1, ColumnMapper.TopSectionColumn3_Value].StyleName = "TopSectionDataUpper";

            SetSpreadFormula(Worksheet.Cells[2, ColumnMapper.TopSectionColumn3_Value],
                _Project.FieldDevProfile.Properties["BoeCondensateEquivalent"].ToDouble(QUnitID.Dimensionless_Dimensionless).ToString(CultureInfo.InvariantCulture));
            Worksheet.Cells[2, ColumnMapper.TopSectionColumn3_Value].StyleName = "TopSectionDataMiddle";
            SetSpreadFormula(Worksheet.Cells[3, ColumnMapper.TopSectionColumn3_Value],
                _Project.FieldDevProfile.Properties["BoeGasEquivalent"].ToDouble(QUnitID.Dimensionless_Dimensionless).ToString(CultureInfo.InvariantCulture));
            Worksheet.Cells[3, ColumnMapper.TopSectionColumn3_Value].StyleName = "TopSectionDataLower";

            // Cost/BOE per shown category
            Worksheet.Cells[6, ColumnMapper.TopSectionColumn1_Label].ColumnSpan = 2;
            Worksheet.Cells[6, ColumnMapper.TopSectionColumn1_Label].Text = "Cost/BOE";
            Worksheet.Cells[6, ColumnMapper.TopSectionColumn1_Label].StyleName = "TopSectionTitleLower";
            // Row 6 repeats the Cost/BOE formula under each category total of row 5, dividing that
            // category by total BOE with the same zero-production guard.
            sb = new StringBuilder("IF(");
            sb.Append(GetFormulaReference(10, ColumnMapper.YearlyOilProfile)).Append(">0,")
                .Append(GetFormulaReference(5, ColumnMapper.TopSectionColumn1_Value)).Append("/")
                .Append(GetFormulaReference(10, ColumnMapper.YearlyCondProfile))
                .Append(",0)");
            SetSpreadFormula(Worksheet.Cells[6, ColumnMapper.TopSectionColumn1_Value], sb.ToString());
            Worksheet.Cells[6, ColumnMapper.TopSectionColumn1_Value].StyleName = "TopSectionDataLower";

            Worksheet.Cells[6, ColumnMapper.TopSectionColumn2_Label].Text = "Cost/BOE";
            Worksheet.Cells[6, ColumnMapper.TopSectionColumn2_Label].StyleName = "TopSectionTitleLower";
            sb = new StringBuilder("IF(");
            sb.Append(GetFormulaReference(10, ColumnMapper.YearlyOilProfile)).Append(">0,")
                .Append(GetFormulaReference(5, ColumnMapper.TopSectionColumn2_Value)).Append("/")
                .Append(GetFormulaReference(10, ColumnMapper.YearlyCondProfile))
                .Append(",0)");
            SetSpreadFormula(Worksheet.Cells[6, ColumnMapper.TopSectionColumn2_Value], sb.ToString());
            Worksheet.Cells[6, ColumnMapper.TopSectionColumn2_Value].StyleName = "TopSectionDataLower";

            Worksheet.Cells[6, ColumnMapper.TopSectionColumn3_Label].ColumnSpan = 2;
            Worksheet.Cells[6, ColumnMapper.TopSectionColumn3_Label].Text = "Cost/BOE";
            Worksheet.Cells[6, ColumnMapper.TopSectionColumn3_Label].StyleName = "TopSectionTitleLower";
            sb = new StringBuilder("IF(");
            sb.Append(GetFormulaReference(10, ColumnMapper.YearlyOilProfile)).Append(">0,")
                .Append(GetFormulaReference(5, ColumnMapper.TopSectionColumn3_Value)).Append("/")
                .Append(GetFormulaReference(10, ColumnMapper.YearlyCondProfile))
                .Append(",0)");
            SetSpreadFormula(Worksheet.Cells[6, ColumnMapper.TopSectionColumn3_Value], sb.ToString());
            Worksheet.Cells[6, ColumnMapper.TopSectionColumn3_Value].StyleName = "TopSectionDataLower";

            Worksheet.Cells[6, ColumnMapper.TopSectionColumn4_Label].ColumnSpan = 2;
            Worksheet.Cells[6, ColumnMapper.TopSectionColumn4_Label].Text = "Cost/BOE";
            Worksheet.Cells[6, ColumnMapper.TopSectionColumn4_Label].StyleName = "TopSectionTitleLower";
            sb = new StringBuilder("IF(");
            sb.Append(GetFormulaReference(10, ColumnMapper.YearlyOilProfile)).Append(">0,")
                .Append(GetFormulaReference(5, ColumnMapper.TopSectionColumn4_Value)).Append("/")
                .Append(GetFormulaReference(10, ColumnMapper.YearlyCondProfile))
                .Append(",0)");
            SetSpreadFormula(Worksheet.Cells[6, ColumnMapper.TopSectionColumn4_Value], sb.ToString());
            Worksheet.Cells[6, ColumnMapper.TopSectionColumn4_Value].StyleName = "TopSectionDataLower";

            Worksheet.Cells[6, ColumnMapper.TopSectionColumn5_Label].ColumnSpan = 2;
            Worksheet.Cells[6, ColumnMapper.TopSectionColumn5_Label].Text = "Cost/BOE";
            Worksheet.Cells[6, ColumnMapper.TopSectionColumn5_Label].StyleName = "TopSectionTitleLower";
            sb = new StringBuilder("IF(");
            sb.Append(GetFormulaReference(10, ColumnMapper.YearlyOilProfile)).Append(">0,")
                .Append(GetFormulaReference(5, ColumnMapper.TopSectionColumn5_Value)).Append("/")
                .Append(GetFormulaReference(10, ColumnMapper.YearlyCondProfile))
                .Append(",0)");
            SetSpreadFormula(Worksheet.Cells[6, ColumnMapper.TopSectionColumn5_Value], sb.ToString());
            Worksheet.Cells[6, ColumnMapper.TopSectionColumn5_Value].StyleName = "TopSectionDataLower";

            // Blank row
            Worksheet.Rows[7].Height = 3;

            // Group heading for design production
            Worksheet.Cells[8, ColumnMapper.YearlyOilProfile].ColumnSpan = 3;
            // The design production heading spans three columns starting at oil, so it assumes the
            // oil, condensate and gas columns are adjacent.
            Worksheet.Cells[8, ColumnMapper.YearlyOilProfile].StyleName = "HeadingLeft";
            Worksheet.Cells[8, ColumnMapper.YearlyOilProfile].Text = "Design production";

            // Input-row Design production row
            Worksheet.Cells[9, ColumnMapper.YearlyOilProfile, 9, ColumnMapper.YearlyGasProfile]
                .StyleName = "TopSectionDataLower";

            // Fill in the design rates.
            int onstreamDaysEconomics = _Project.FieldDevProfile.Properties["OnstreamDays"].ToInt();

            // Despite its suffix, this holds a rate read in million standard cubic metres per day.
            double dblDesignGasRate_m3h;

            // In the condensate case, the liquid design rate comes from the associated-liquid
            // property and the gas design rate from the gas-production property. The oil case
            // below swaps these roles.
            if (showCondensate)
            {
                double dblDesignLiquidRate_m3d = _Project.FieldDevProfile.Properties["AssociatedLiquidDesignRate"].ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_day);
                dblDesignGasRate_m3h = _Project.FieldDevProfile.Properties["GasProductionDesignRate"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_metres_per_day);

                // Yearly volume is the daily rate times onstream days, divided by 1e6 to give
                // millions of cubic metres per year, then converted within the yearly oil flow
                // category. For example, 1,000 m3/d over 350 days is 350,000 m3, which is passed
                // as 0.35.
                double dblYearlyDesignLiquidVol_m3y = dblDesignLiquidRate_m3d * onstreamDaysEconomics;
                double dblYearlyDesignLiquidVol_Mbbly = CoreUnitDatabase.Convert(QUnitCategoryID.OilWellPeakFlowYearly,
                    QUnitID.Oil_well_peak_flow_Millions_of_cubic_metres_per_year, dblYearlyDesignLiquidVol_m3y / 1e6);

                // The condensate design value is set as a formula constant in the condensate
                // column, while the oil case below assigns the cell Value in the oil column. Both
                // are rounded to 2 decimals.
                SetSpreadFormula(Worksheet.Cells[9, ColumnMapper.YearlyCondProfile], Precision2_Number.Round(dblYearlyDesignLiquidVol_Mbbly).ToString(CultureInfo.InvariantCulture));
            }
            else
            {
                double dblDesignLiquidRate_m3d = _Project.FieldDevProfile.Properties["OilProductionDesignRate"].ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_day);
                dblDesignGasRate_m3h = _Project.FieldDevProfile.Properties["AssociatedGasDesignRate"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_metres_per_day);

                double dblYearlyDesignLiquidVol_m3y = dblDesignLiquidRate_m3d * onstreamDaysEconomics;
                double dblYearlyDesignLiquidVol_Mbbly = CoreUnitDatabase.Convert(QUnitCategoryID.OilWellPeakFlowYearly,
                    QUnitID.Oil_well_peak_flow_Millions_of_cubic_metres_per_year, dblYearlyDesignLiquidVol_m3y / 1e6);
    
                Worksheet.Cells[9, ColumnMapper.YearlyOilProfile].Value = Precision2_Number.Round(dblYearlyDesignLiquidVol_Mbbly).ToString(CultureInfo.InvariantCulture);
            }

            // The gas rate is already in millions of standard cubic metres per day, so rate times
            // days is already millions per year and needs no /1e6. For example, 2 × 350 = 700.
            double dblYearlyDesignGasVol_m3y = dblDesignGasRate_m3h * onstreamDaysEconomics;
            double dblYearlyDesignGasVol_MMm3y = CoreUnitDatabase.Convert(QUnitCategoryID.GasWellPeakFlowYearly,
              QUnitID.Gas_well_peak_flow_Millions_of_standard_cubic_metres_per_year, dblYearlyDesignGasVol_m3y);
        
            Worksheet.Cells[9, ColumnMapper.YearlyGasProfile].Value = Precision2_Number.Round(dblYearlyDesignGasVol_MMm3y).ToString(CultureInfo.InvariantCulture);

            // Now we are finish with designrates rows.

            // Fill in the total production and total BOE
            Worksheet.Rows[10].Height = 0;
            // Hidden row 10, oil column: the sum of the oil, condensate and gas totals across row
            // 16. It is used only as the greater-than-zero test in every Cost/BOE formula, so
            // adding mixed units there does no harm.
            sb = new StringBuilder("SUM(");
            sb.Append(GetFormulaReference(16, ColumnMapper.YearlyOilProfile)).Append(":")
                .Append(GetFormulaReference(16, ColumnMapper.YearlyGasProfile)).Append(")");
            SetSpreadFormula(Worksheet.Cells[10, ColumnMapper.YearlyOilProfile], sb.ToString());
            // Total BOE is the sum over oil, condensate and gas of each BOE factor times that
            // product's total from the hidden unit row 15, in millions of BOE as the costs are in millions.
            sb = new StringBuilder(GetFormulaReference(1, ColumnMapper.TopSectionColumn3_Value));
            sb.Append("*").Append(GetFormulaReference(15, ColumnMapper.YearlyOilProfile))
                .Append("+")
                .Append(GetFormulaReference(2, ColumnMapper.TopSectionColumn3_Value)).Append("*")
                .Append(GetFormulaReference(15, ColumnMapper.YearlyCondProfile))
                .Append("+")
                .Append(GetFormulaReference(3, ColumnMapper.TopSectionColumn3_Value)).Append("*")
                .Append(GetFormulaReference(15, ColumnMapper.YearlyGasProfile));
            SetSpreadFormula(Worksheet.Cells[10, ColumnMapper.YearlyCondProfile],
                sb.ToString());

            ////////////////
            // Project Life
            ////////////////
            // Padding
            Worksheet.Rows[11].Height = 3;

            // Heading row
            Worksheet.Cells[12, ColumnMapper.YearlyHeading].RowSpan = 2;
            Worksheet.Cells[12, ColumnMapper.YearlyHeading].StyleName = "HeadingLeft";
            Worksheet.Cells[12, ColumnMapper.YearlyHeading].Text = "Year";
            Worksheet.Cells[12, ColumnMapper.YearlyEAExplore, 12, ColumnMapper.YearlyGasProfile].StyleName = "GroupHeadingRight";

            // The structure tree is cleared before the nodes below are created, so after each
            // build it holds only the nodes made in that build.
            OpexNode root = Structure;
            root.Clear();

            Worksheet.Cells[12, ColumnMapper.YearlyProjectCosts].RowSpan = 2;
            Worksheet.Cells[12, ColumnMapper.YearlyProjectCosts].Text = "PROJECT COSTS";
            Worksheet.Cells[12, ColumnMapper.YearlyProjectCosts].StyleName = "ProjectCostHeading";
            // Each CreateYearlyValueVertical call links a node to one sheet column, starting at
            // row 18 and running for _ProjectLifeIncDecomm rows, with the given unit label.
            // Project costs, decommissioning and CO2 emitted hang straight off the root; every
            // other column hangs under a group node.
            OpexNode.CreateYearlyValueVertical(
                    Worksheet,
                    root,
                    "ProjectCosts",
                    "Project costs",
                    QValueType.Real,
                    18,
                    ColumnMapper.YearlyProjectCosts,
                    _ProjectLifeIncDecomm, strMillions);

            Worksheet.Cells[12, ColumnMapper.YearlyEAExplore].Text = "EXPLORATION & APPRAISAL";
            Worksheet.Cells[12, ColumnMapper.YearlyEAExplore].ColumnSpan = 3;
            // Group nodes have no column of their own. Each group heading's ColumnSpan must equal
            // the number of detail columns that follow it, here 3 for E&A.
            OpexNode oEA = OpexNode.Create(root, "E&A", "Exploration & appraisal");

            Worksheet.Cells[12, ColumnMapper.YearlyDRTangible].Text = "PROD. DRILLING";
            Worksheet.Cells[12, ColumnMapper.YearlyDRTangible].ColumnSpan = 2;
            OpexNode oPD = OpexNode.Create(root, "ProdDrill", "Production drilling");

            Worksheet.Cells[12, ColumnMapper.CapexProdfacils].Text = "FACILITIES COSTS";
            // Six facilities columns follow: production facilities, wellpad groups, terminals,
            // infrastructure, pipelines and other facilities.
            Worksheet.Cells[12, ColumnMapper.CapexProdfacils].ColumnSpan = 6;
            OpexNode oCapex = OpexNode.Create(root, "Facilities", "Facilities costs");

            Worksheet.Cells[12, ColumnMapper.YearlyOpexFixed].Text = "OPERATING COSTS";
            // Five operating columns follow: fixed, variable, tariffs, leases and CO2 tax.
            Worksheet.Cells[12, ColumnMapper.YearlyOpexFixed].ColumnSpan = 5;
            OpexNode oOpex = OpexNode.Create(root, "Opex", "Operating costs");

            Worksheet.Cells[12, ColumnMapper.YearlyDecomm].Text = "DECOMM.";
            Worksheet.Cells[12, ColumnMapper.YearlyDecomm].RowSpan = 2;
            OpexNode.CreateYearlyValueVertical(
                Worksheet,
                root,
                "Decomm",
                "Decommissioning",
                QValueType.Real,
                18, ColumnMapper.YearlyDecomm,
                _ProjectLifeIncDecomm, strMillions);

            Worksheet.Cells[12, ColumnMapper.YearlyCO2Emissions].Text = "CO2 emitted";
            Worksheet.Cells[13, ColumnMapper.YearlyCO2Emissions].Text = "000s " + strMassUnitAbbr + "/yr";
            // CO2 emitted is a quantity labelled in thousands of the mass unit per year, so the
            // yearly values below are divided by 1000 to match.
            OpexNode.CreateYearlyValueVertical(
                Worksheet,
                root,
                "CO2 emitted",
                "CO2 emitted",
                QValueType.Real,
                18,
                ColumnMapper.YearlyCO2Emissions,
                _ProjectLifeIncDecomm, "000s " + strMassUnitAbbr + "/yr");

            Worksheet.Cells[12, ColumnMapper.YearlyOilProfile].Text = "PRODUCTION";
            Worksheet.Cells[12, ColumnMapper.YearlyOilProfile].ColumnSpan = 3;
            OpexNode oProd = OpexNode.Create(root, "Production", "Production");

            // Row 13, the detail heading row under the group headings, is set to 30, twice the
            // standard row height.
            Worksheet.Rows[13].Height = 30;
            Worksheet.Cells[13, ColumnMapper.YearlyEAExplore, 13, ColumnMapper.YearlyGasProfile].StyleName = "DetailHeading";
            Worksheet.Cells[13, ColumnMapper.YearlyEAExplore].Text = "Expl.";
            OpexNode.CreateYearlyValueVertical(
                Worksheet,
                oEA,
                "Exploration",
                "Exploration",
                QValueType.Real,
                18, ColumnMapper.YearlyEAExplore,
                _ProjectLifeIncDecomm, strMillions);

            Worksheet.Cells[13, ColumnMapper.YearlyEASeismic].Text = "Seismic";
            OpexNode.CreateYearlyValueVertical(
            Worksheet,
            oEA,
            "Seismic",
            "Seismic",
            QValueType.Real,
            18, ColumnMapper.YearlyEASeismic,
            _ProjectLifeIncDecomm, strMillions);

            Worksheet.Cells[13, ColumnMapper.YearlyEAAppraisal].Text = "Apprsl.";
            OpexNode.CreateYearlyValueVertical(
                Worksheet,
                oEA,
                "Appraisal",
                "Appraisal",
                QValueType.Real,
                18, ColumnMapper.YearlyEAAppraisal,
                _ProjectLifeIncDecomm, strMillions);

            Worksheet.Cells[13, ColumnMapper.YearlyDRTangible].Text = "Tangible";
            OpexNode.CreateYearlyValueVertical(
                Worksheet,
                oPD,
                "Tangible",
                "Tangible",
                QValueType.Real,
                18, ColumnMapper.YearlyDRTangible,
                _ProjectLifeIncDecomm, strMillions);

            Worksheet.Cells[13, ColumnMapper.YearlyDRIntangible].Text = "Intangible";
            OpexNode.CreateYearlyValueVertical(
                Worksheet,
                oPD,
                "Intangible",
                "Intangible",
                QValueType.Real,
                18, ColumnMapper.YearlyDRIntangible,
                _ProjectLifeIncDecomm, strMillions);

            Worksheet.Cells[13, ColumnMapper.CapexProdfacils].Text = "Production facilities";
            OpexNode.CreateYearlyValueVertical(
                Worksheet,
                oCapex,
                "PF",
                "Production facilities",
                QValueType.Real,
                18, ColumnMapper.CapexProdfacils,
                _ProjectLifeIncDecomm, strMillions);

            Worksheet.Cells[13, ColumnMapper.CapexWPGroups].Text = _TEXT_HEADING_WELLPAD_GROUPS;
            OpexNode.CreateYearlyValueVertical(
                Worksheet,
                oCapex,
                "WG",
                _TEXT_HEADING_WELLPAD_GROUPS,
                QValueType.Real,
                18, ColumnMapper.CapexWPGroups,
                _ProjectLifeIncDecomm, strMillions);

            Worksheet.Cells[13, ColumnMapper.CapexTerminals].Text = "Terminals";
            OpexNode.CreateYearlyValueVertical(
                Worksheet,
                oCapex,
                "TF",
                "Terminals",
                QValueType.Real,
                18, ColumnMapper.CapexTerminals,
                _ProjectLifeIncDecomm, strMillions);

            Worksheet.Cells[13, ColumnMapper.CapexInfrastructure].Text = "Infra-structure";
            OpexNode.CreateYearlyValueVertical(
                Worksheet,
                oCapex,
                "IN",
                "Infrastructure",
                QValueType.Real,
                18, ColumnMapper.CapexInfrastructure,
                _ProjectLifeIncDecomm, strMillions);

            Worksheet.Cells[13, ColumnMapper.CapexPipelines].Text = "Pipelines";
            OpexNode.CreateYearlyValueVertical(
                Worksheet,
                oCapex,
                "PL",
                "Pipelines",
                QValueType.Real,
                18, ColumnMapper.CapexPipelines,
                _ProjectLifeIncDecomm, strMillions);

            Worksheet.Cells[13, ColumnMapper.YearlyCapexOther].Text = "Other facilities";
            OpexNode.CreateYearlyValueVertical(
                Worksheet,
                oCapex,
                "Other",
                "Other facilities",
                QValueType.Real,
                18, ColumnMapper.YearlyCapexOther,
                _ProjectLifeIncDecomm, strMillions);

            Worksheet.Cells[13, ColumnMapper.YearlyOpexFixed].Text = "Fixed OPEX";
            OpexNode.CreateYearlyValueVertical(
                Worksheet,
                oOpex,
                "FixedValues",
                "Fixed OPEX",
                QValueType.Real,
                18, ColumnMapper.YearlyOpexFixed,
                _ProjectLifeIncDecomm, strMillions);

            Worksheet.Cells[13, ColumnMapper.YearlyOpexVariable].Text = "Variable OPEX";
            OpexNode.CreateYearlyValueVertical(
                Worksheet,
                oOpex,
                "VariableValues",
                "Variable OPEX",
                QValueType.Real,
                18, ColumnMapper.YearlyOpexVariable,
                _ProjectLifeIncDecomm, strMillions);

            Worksheet.Cells[13, ColumnMapper.YearlyOpexTariffs].Text = "Tariffs";
            OpexNode.CreateYearlyValueVertical(
                Worksheet,
                oOpex,
                "Tariffs",
                "Tariffs",
                QValueType.Real,
                18, ColumnMapper.YearlyOpexTariffs,
                _ProjectLifeIncDecomm, strMillions);

            Worksheet.Cells[13, ColumnMapper.YearlyOpexLeases].Text = "Leases";
            OpexNode.CreateYearlyValueVertical(
                Worksheet,
                oOpex,
                "Leases",
                "Leases",
                QValueType.Real,
                18, ColumnMapper.YearlyOpexLeases,
                _ProjectLifeIncDecomm, strMillions);

            Worksheet.Cells[13, ColumnMapper.YearlyOpexCO2Emissions].Text = "CO2 tax";
            OpexNode.CreateYearlyValueVertical(
                Worksheet,
                oOpex,
                "CO2 tax",
                "CO2 tax",
                QValueType.Real,
                18, ColumnMapper.YearlyOpexCO2Emissions,
                _ProjectLifeIncDecomm, strMillions);

            Worksheet.Cells[13, ColumnMapper.YearlyOilProfile].Text = "Oil " + strLiquidVolUnitAbbr;
            OpexNode.CreateYearlyValueVertical(
                Worksheet,
                oProd,
                "Oil",
                "Oil",
                QValueType.Real,
                18, ColumnMapper.YearlyOilProfile,
                _ProjectLifeIncDecomm, strLiquidVolUnitAbbr);

            Worksheet.Cells[13, ColumnMapper.YearlyCondProfile].Text = "Cond. " + strLiquidVolUnitAbbr;
            OpexNode.CreateYearlyValueVertical(
                Worksheet,
                oProd,
                "Condensate",
                "Condensate",
                QValueType.Real,
                18, ColumnMapper.YearlyCondProfile,
                _ProjectLifeIncDecomm, strLiquidVolUnitAbbr);

            Worksheet.Cells[13, ColumnMapper.YearlyGasProfile].Text = "Gas " + strGasVolUnitAbbr;
            OpexNode.CreateYearlyValueVertical(
                Worksheet,
                oProd,
                "Gas",
                "Gas",
                QValueType.Real,
                18, ColumnMapper.YearlyGasProfile,
                _ProjectLifeIncDecomm, strGasVolUnitAbbr);

            // Blank row
            Worksheet.Rows[14].Height = 3;

            // Units row
            Worksheet.Rows[15].Height = 0;
            // Hidden row 15 converts the row 16 liquid totals from the display default unit into
            // millions of barrels per year, and the gas total into billions of standard cubic feet
            // per year. These are the units the BOE factors apply to in the row 10 total BOE
            // formula.
            QUnitCategory liquidFlowCat = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.OilWellPeakFlowYearly);
            QUnitCategory gasFlowCat = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.GasWellPeakFlowYearly);
            QUnit liqUnitFrom = liquidFlowCat.GetQUnit(QUnitID.Oil_well_peak_flow_Millions_of_barrels_per_year);
            QUnit liqUnitTo = liquidFlowCat.DefaultQUnit;
            // When the default unit already is millions of barrels per year, row 15 just
            // references the total. Otherwise the conversion is done on the sheet by a formula
            // built from both units' Offset and Multiplier.
            if (liqUnitFrom.ID == liqUnitTo.ID)
            {
                SetSpreadFormula(Worksheet.Cells[15, ColumnMapper.YearlyOilProfile],
                    GetFormulaReference(16, ColumnMapper.YearlyOilProfile));
                SetSpreadFormula(Worksheet.Cells[15, ColumnMapper.YearlyCondProfile],
                    GetFormulaReference(16, ColumnMapper.YearlyCondProfile));
            }
            else
            {
                // Build a formula for: ((oil_mscfy+offset)*multiplier)/fromMultiplier-fromOffset
                sb = new StringBuilder(20);
                sb.Append("((")
                    .Append(GetFormulaReference(16, ColumnMapper.YearlyOilProfile))
                    .Append("+").Append(liqUnitTo.Offset.ToString(CultureInfo.InvariantCulture))
                    .Append(")*").Append(liqUnitTo.Multiplier.ToString(CultureInfo.InvariantCulture))
                    .Append(")/").Append(liqUnitFrom.Multiplier.ToString(CultureInfo.InvariantCulture))
                    .Append("-").Append(liqUnitFrom.Offset.ToString(CultureInfo.InvariantCulture));
                SetSpreadFormula(Worksheet.Cells[15, ColumnMapper.YearlyOilProfile], sb.ToString());

                // Only need to change the column heading and it works for other column as well
                sb.Replace(GetFormulaReference(16, ColumnMapper.YearlyOilProfile),
                    GetFormulaReference(16, ColumnMapper.YearlyCondProfile));
                SetSpreadFormula(Worksheet.Cells[15, ColumnMapper.YearlyCondProfile], sb.ToString());
            }
            // Gas follows the same pattern, targeting billions of standard cubic feet per year.
            // Combined with a BOE/Mscf factor this gives millions of BOE, since 1 Bscf is 1e6
            // Mscf.
            QUnit gasUnitFrom = gasFlowCat.GetQUnit(QUnitID.Gas_well_peak_flow_Billions_of_standard_cubic_feet_per_year);
            QUnit gasUnitTo = gasFlowCat.DefaultQUnit;
            if (gasUnitFrom.ID == gasUnitTo.ID)
            {
                SetSpreadFormula(Worksheet.Cells[15, ColumnMapper.YearlyGasProfile],
                    GetFormulaReference(16, ColumnMapper.YearlyGasProfile));
            }
            else
            {
                sb = new StringBuilder(20);
                sb.Append("((")
                    .Append(GetFormulaReference(16, ColumnMapper.YearlyGasProfile))
                    .Append("+").Append(gasUnitTo.Offset.ToString(CultureInfo.InvariantCulture))
                    .Append(")*").Append(gasUnitTo.Multiplier.ToString(CultureInfo.InvariantCulture))
                    .Append(")/").Append(gasUnitFrom.Multiplier.ToString(CultureInfo.InvariantCulture))
                    .Append("-").Append(gasUnitFrom.Offset.ToString(CultureInfo.InvariantCulture));
                SetSpreadFormula(Worksheet.Cells[15, ColumnMapper.YearlyGasProfile],
                    sb.ToString());
            }

            // Total row
            Worksheet.Cells[16, ColumnMapper.YearlyHeading].StyleName = "HeadingLeft";
            Worksheet.Cells[16, ColumnMapper.YearlyHeading].Text = "TOTAL";
            Worksheet.Cells[16, ColumnMapper.YearlyHeading + 1, 16, ColumnMapper.YearlyGasProfile].StyleName = "YearlyTotals";
            // The total row sums each column from the first yearly row to the last, for example
            // rows 18 to 42 for 25 years, so decommissioning-only years are included.
            string rowFrom = GetRowFormulaReference(18);
            string rowTo = GetRowFormulaReference(18 + _ProjectLifeIncDecomm - 1);
            // Every column from just right of the year heading through the gas column gets its own
            // SUM formula.
            for (int i = ColumnMapper.YearlyHeading + 1; i <= ColumnMapper.YearlyGasProfile; i++)
            {
                string colRef = GetColFormulaReference(i);
                sb = new StringBuilder("SUM(", 10);
                sb.Append(colRef).Append(rowFrom).Append(":")
                    .Append(colRef).Append(rowTo).Append(")");
                SetSpreadFormula(Worksheet.Cells[16, i], sb.ToString());
            }

            // Blank row
            Worksheet.Rows[17].Height = 3;

            // Yearly values
            int year = 1;

            // Project starts oil production at m1. Find m1-12 and m1-24
            int m1_0 = ScheduleStartMonth();
            // The month within the calendar year in which production starts. _ProductionStartMonth
            // counts from the schedule start, which itself begins m1_0 months into the first year.
            // For example, start month 30 and m1_0 = 3 give 33 % 12 = 9.
            int m1_12 = (_ProductionStartMonth + m1_0) % 12;
            // With 9 as above, m1_fraction is 0.75 and m1_prev_fraction is 0.25. The first
            // calendar production row gets 0.25 of profile year 1, and each later row blends 0.25
            // of the current profile year with 0.75 of the previous one, shifting profile years
            // onto calendar rows.
            double m1_fraction = (double)m1_12 / 12;
            double m1_prev_fraction = 1.0 - m1_fraction;

            // Create yearly profile for Oil/Gas/Condensate
            double[] oilProfile = (double[])_Project.FieldDevProfile.Properties["OilProfile"].ToArray(CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.OilWellPeakFlowYearly).DefaultQUnit.ID);
            QUnitCategory gasVolCat = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.GasWellPeakFlowYearly);
            double[] gasPipelineProfile = (double[])_Project.FieldDevProfile.Properties["GasProfile"].ToArray(gasVolCat.DefaultQUnit.ID);
            // Each gas profile value is scaled by this one project-wide factor before own fuel gas
            // is taken out.
            double salesGasFactor = SalesGasFactor.Calculate(_Project.FieldDevProfile);

            // The opex arrays are indexed directly by production year, so the first production
            // year is at index 1. Costs are divided by 1e6 when written, and CO2 weights by 1000.
            double[] oOpexFixed = _Opex.OpexFixed();
            double[] oOpexVariable = _Opex.OpexVariable();
            double[] oOpexTariff = _Opex.OpexTariff();
            double[] oOpexLease = _Opex.OpexLeases();
            double[] oOpexCO2Emission = _Opex.OpexCO2Emissions();
            double[] oOpexCO2EmissionWeight = _Opex.OpexCO2EmissionsWeight();
            double[] ownFuelGasQuantity_Mscfyr = _Opex.OwnFuelGasQuantity_Mscfyr();

            int yearRow = 0;
            int productionYear = 0;
            // One pass per yearly sheet row. Rows past _ProjectLifeExcDecomm get only styles and
            // headings here; their decommissioning values are written after the loop.
            for (int fieldLifeIncDecomm = 1; fieldLifeIncDecomm <= _ProjectLifeIncDecomm; fieldLifeIncDecomm++)
            {
                yearRow = 18 + fieldLifeIncDecomm - 1;

                // Heading row
                Cell heading = Worksheet.Cells[yearRow, ColumnMapper.YearlyHeading];

                if (fieldLifeIncDecomm == 1)
                {
                    heading.StyleName = "YearlyHeadingTopRow";
                }
                else if (fieldLifeIncDecomm == _ProjectLifeIncDecomm)
                {
                    heading.StyleName = "YearlyHeadingBottomRow";
                }
                else
                {
                    heading.StyleName = "YearlyHeading";
                }

                // Because year is 1, this simplifies to ScheduleStartYear() + fieldLifeIncDecomm -
                // 1: the first row shows the schedule start year and each later row adds one.
                heading.Value = year + fieldLifeIncDecomm - 1 + ScheduleStartYear() - 1;

                // Yearly info
                Cell yearlyData = Worksheet.Cells[yearRow, ColumnMapper.YearlyHeading + 1, yearRow, ColumnMapper.YearlyGasProfile];

                // Every fifth row gets the separator style, but the first-row and last-row styles
                // take precedence over it.
                if (fieldLifeIncDecomm == 1)
                {
                    yearlyData.StyleName = "YearlyDataTopRow";
                }
                else if (fieldLifeIncDecomm == _ProjectLifeIncDecomm)
                {
                    yearlyData.StyleName = "YearlyDataBottomRow";
                }
                else if (fieldLifeIncDecomm % 5 == 0)
                {
                    yearlyData.StyleName = "YearlyDataSeparator";
                }
                else
                {
                    yearlyData.StyleName = "YearlyDataNormal";
                }

                Scheduling.Component[] allComponents = _Schedule.AllComponents();

                // Costs, opex and production are filled only up to the end of project life
                // excluding decommissioning.
                if (fieldLifeIncDecomm <= _ProjectLifeExcDecomm)
                {
                    double startDate;
                    double endDate;
                    // The first year's window runs from the schedule start month to month 12;
                    // later years cover whole 12-month blocks on the same axis. For example, with
                    // m1_0 = 3, year 1 is months 3–12 and year 2 is months 12–24.
                    if (fieldLifeIncDecomm == 1)
                    {
                        startDate = m1_0;
                        endDate = 12;
                    }
                    else
                    {
                        startDate = 12 * (fieldLifeIncDecomm - 1);
                        endDate = startDate + 12;
                    }
                    // CorrectCostPeriodDates may adjust the window first. The result is then
                    // converted from months to days, the unit CostPeriod takes.
                    CorrectCostPeriodDates(ref startDate, ref endDate);
                    double startNoDay = CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Months, QUnitID.Time_Days, startDate);
                    double endNoDay = CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Months, QUnitID.Time_Days, endDate);

                    // Sum up all costs for all componets that falls inside this period
                    double expCost = 0;
                    double appCost = 0;
                    double prodTCost = 0;
                    double prodICost = 0;
                    double fpCost = 0;
                    double wpCost = 0;
                    double tmCost = 0;
                    double imCost = 0;
                    double pipeCost = 0;
                    double offCost = 0;

                    // Project costs are summed over every schedule for this section type and
                    // written as returned, without the /1e6 applied to component costs.
                    ProjectCostsSchedule[] pc = _Schedule.AllProjectCosts();

                    if (pc.Length > 0)
                    {
                        double cost = pc.Sum(c => c.CostPeriod(startNoDay, endNoDay, _sectionType));

                        // Only a positive total is written. A zero or negative year leaves the
                        // cell empty, which the SUM totals add as nothing.
                        if (cost > 0)
                        {
                            SetSpreadFormula(Worksheet.Cells[yearRow, ColumnMapper.YearlyProjectCosts], Precision2_Number.Round(cost).ToString(CultureInfo.InvariantCulture));
                        }
                    }

                    #region period costs
                    // Each component adds its cost inside the window to one bucket chosen by its
                    // type. Types without a case add nothing.
                    for (int domainTable = 0; domainTable < allComponents.Length; domainTable++)
                    {
                        switch (allComponents[domainTable].ComponentType)
                        {
                            case ComponentType.ONSHOREDRILL:
                                {
                                    // Drill components are split by phase: exploration and
                                    // appraisal each go to their own column, and any other phase
                                    // counts as production drilling.
                                    if (allComponents[domainTable].Phase.ToInt() == (int)PhaseTypes.Exploration) // Exploration drilling
                                        expCost += allComponents[domainTable].CostPeriod(startNoDay,
                                            endNoDay);
                                    else if (allComponents[domainTable].Phase.ToInt() == (int)PhaseTypes.Appraisal) // Appraisal drilling
                                        appCost += allComponents[domainTable].CostPeriod(startNoDay,
                                            endNoDay);
                                    else // Production drilling
                                    {
                                        // Production drilling is split per activity: equipment and
                                        // materials activities are tangible, and every other
                                        // activity type is intangible.
                                        foreach (Activity activity1 in allComponents[domainTable].Activities)
                                        {
                                            if (activity1.ActivityType == SchedulingActivityCode.Equipment || activity1.ActivityType == SchedulingActivityCode.Materials)
                                                prodTCost += activity1.CostPeriod(startNoDay, endNoDay);
                                            else
                                                prodICost += activity1.CostPeriod(startNoDay, endNoDay);
                                        }
                                    }
                                    break;
                                }

                            // ONSHOREWELL components fill the wellpad groups column.
                            case ComponentType.ONSHOREWELL:
                                wpCost += allComponents[domainTable].CostPeriod(startNoDay,
                                    endNoDay);
                                break;

                            case ComponentType.ONSHOREPIPE:
                                pipeCost += allComponents[domainTable].CostPeriod(startNoDay, endNoDay);
                                break;

                            case ComponentType.ONSHORETERMFAC:
                                tmCost += allComponents[domainTable].CostPeriod(startNoDay,
                                    endNoDay);
                                break;

                            case ComponentType.ONSHOREPRODFAC:
                                fpCost += allComponents[domainTable].CostPeriod(startNoDay,
                                    endNoDay);
                                break;

                            case ComponentType.ONSHOREINFRA:
                                imCost += allComponents[domainTable].CostPeriod(startNoDay, endNoDay);
                                break;

                            // User defined onshore cost goes into the "Other facilities" column.
                            // Component types without a case here are not shown on the sheet.
                            case ComponentType.ONSHOREUSER:
                                {
                                    offCost += allComponents[domainTable].CostPeriod(startNoDay, endNoDay);
                                    break;
                                }
                        }
                    }

                    // Each bucket is converted to millions, rounded to 2 decimals and written only
                    // when positive. For example, 12,345,678 becomes 12.35.
                    if (expCost > 0)
                    {
                        SetSpreadFormula(Worksheet.Cells[yearRow, ColumnMapper.YearlyEAExplore], Precision2_Number.Round(expCost / 1e6).ToString(CultureInfo.InvariantCulture));
                    }

                    if (appCost > 0)
                    {
                        SetSpreadFormula(Worksheet.Cells[yearRow, ColumnMapper.YearlyEAAppraisal], Precision2_Number.Round(appCost / 1e6).ToString(CultureInfo.InvariantCulture));
                    }

                    if (prodTCost > 0)
                    {
                        SetSpreadFormula(Worksheet.Cells[yearRow, ColumnMapper.YearlyDRTangible], Precision2_Number.Round(prodTCost / 1e6).ToString(CultureInfo.InvariantCulture));
                    }

                    if (prodICost > 0)
                    {
                        SetSpreadFormula(Worksheet.Cells[yearRow, ColumnMapper.YearlyDRIntangible], Precision2_Number.Round(prodICost / 1e6).ToString(CultureInfo.InvariantCulture));
                    }

                    if (fpCost > 0)
                    {
                        SetSpreadFormula(Worksheet.Cells[yearRow, ColumnMapper.CapexProdfacils], Precision2_Number.Round(fpCost / 1e6).ToString(CultureInfo.InvariantCulture));
                    }

                    if (wpCost > 0)
                    {
                        SetSpreadFormula(Worksheet.Cells[yearRow, ColumnMapper.CapexWPGroups], Precision2_Number.Round(wpCost / 1e6).ToString(CultureInfo.InvariantCulture));
                    }

                    if (pipeCost > 0)
                    {
                        SetSpreadFormula(Worksheet.Cells[yearRow, ColumnMapper.CapexPipelines], Precision2_Number.Round(pipeCost / 1e6).ToString(CultureInfo.InvariantCulture));
                    }

                    if (tmCost > 0)
                    {
                        SetSpreadFormula(Worksheet.Cells[yearRow, ColumnMapper.CapexTerminals], Precision2_Number.Round(tmCost / 1e6).ToString(CultureInfo.InvariantCulture));
                    }

                    if (imCost > 0)
                    {
                        SetSpreadFormula(Worksheet.Cells[yearRow, ColumnMapper.CapexInfrastructure], Precision2_Number.Round(imCost / 1e6).ToString(CultureInfo.InvariantCulture));
                    }

                    if (offCost > 0)
                    {
                        SetSpreadFormula(Worksheet.Cells[yearRow, ColumnMapper.YearlyCapexOther], Precision2_Number.Round(offCost / 1e6).ToString(CultureInfo.InvariantCulture));
                    }
                    #endregion

                    // A row becomes a production row once the production start month lies before
                    // the row's end on the schedule axis, where row n ends at n*12 - m1_0 months.
                    // With start month 30 and m1_0 = 3, the rows end at 9, 21 and 33, so row 3 is
                    // the first production year.
                    if (_ProductionStartMonth < fieldLifeIncDecomm * 12 - m1_0)
                    {
                        productionYear++;

                        // Each row from the first production row on increments productionYear, so
                        // it counts calendar rows since production began.
                        if (productionYear == 1)
                        {
                            // Production values are written only when a profile exists, while the
                            // opex values below are written either way.
                            if (_ProductionProfilePresent)
                            {
                                // First year of production
                                SetYearlyFormula(Worksheet, yearRow, iLiquidProfileCol,
                                    oilProfile[productionYear - 1] * m1_prev_fraction);
                                // The gas shown is the profile value times the sales gas factor,
                                // passed with the same year's own fuel gas quantity through
                                // RemoveFuelGas_display. The partial-year fraction is applied
                                // after that.
                                double mscfdOnshore = gasPipelineProfile[productionYear - 1] * salesGasFactor;
                                double mscfdOnshoreRempvedOwnFuelGas =
                                    RemoveFuelGas_display(gasVolCat, mscfdOnshore,
                                    ownFuelGasQuantity_Mscfyr[productionYear - 1]);
                                SetYearlyFormula(Worksheet, yearRow, ColumnMapper.YearlyGasProfile,
                                    mscfdOnshoreRempvedOwnFuelGas * m1_prev_fraction);
                            }

                            // The first production row gets only the part of production year 1
                            // that falls in this calendar year. For example, it gets 0.25 of year
                            // 1's opex when production starts in month 9.
                            SetYearlyFormula(Worksheet, yearRow, ColumnMapper.YearlyOpexFixed, oOpexFixed[productionYear] / 1e6 * m1_prev_fraction);
                            SetYearlyFormula(Worksheet, yearRow, ColumnMapper.YearlyOpexVariable, oOpexVariable[productionYear] / 1e6 * m1_prev_fraction);
                            SetYearlyFormula(Worksheet, yearRow, ColumnMapper.YearlyOpexTariffs, oOpexTariff[productionYear] / 1e6 * m1_prev_fraction);
                            SetYearlyFormula(Worksheet, yearRow, ColumnMapper.YearlyOpexLeases, oOpexLease[productionYear] / 1e6 * m1_prev_fraction);
                            SetYearlyFormula(Worksheet, yearRow, ColumnMapper.YearlyOpexCO2Emissions, oOpexCO2Emission[productionYear] / 1e6 * m1_prev_fraction);
                            // CO2 weight is divided by 1000 to match the thousands heading, while
                            // the money columns use 1e6 for millions.
                            SetYearlyFormula(Worksheet, yearRow, ColumnMapper.YearlyCO2Emissions, oOpexCO2EmissionWeight[productionYear] * m1_prev_fraction / 1000);
                        }
                        else if (productionYear <= _FieldLife)
                        {
                            if (_ProductionProfilePresent)
                            {
                                // Middle rows blend two profile years: m1_prev_fraction of the
                                // current profile year plus m1_fraction of the year before. With
                                // fractions 0.25 and 0.75 and profile years of 100 and then 80,
                                // row 2 shows 0.25×80 + 0.75×100 = 95.
                                SetYearlyFormula(Worksheet, yearRow, iLiquidProfileCol,
                                oilProfile[productionYear - 1] * m1_prev_fraction + oilProfile[productionYear - 2] * m1_fraction);
                                double mscfdOnshore_prevyear = gasPipelineProfile[productionYear - 2] * salesGasFactor;
                                double mscfdOnshoreRempvedOwnFuelGas_prevyear = RemoveFuelGas_display(gasVolCat, mscfdOnshore_prevyear, ownFuelGasQuantity_Mscfyr[productionYear - 2]);
                                double mscfdOnshore = gasPipelineProfile[productionYear - 1] * salesGasFactor;
                                double mscfdOnshoreRempvedOwnFuelGas = RemoveFuelGas_display(gasVolCat,
                                    mscfdOnshore, ownFuelGasQuantity_Mscfyr[productionYear - 1]);
                                SetYearlyFormula(Worksheet, yearRow, ColumnMapper.YearlyGasProfile, mscfdOnshoreRempvedOwnFuelGas * m1_prev_fraction + mscfdOnshoreRempvedOwnFuelGas_prevyear * m1_fraction);
                            }

                            // Opex is blended the same way, but only while productionYear is
                            // within _Opex.FieldLife, which is checked separately from _FieldLife.
                            if (productionYear <= _Opex.FieldLife)
                            {
                                SetYearlyFormula(Worksheet, yearRow, ColumnMapper.YearlyOpexFixed, oOpexFixed[productionYear] / 1e6 * m1_prev_fraction + oOpexFixed[productionYear - 1] / 1e6 * m1_fraction);
                                SetYearlyFormula(Worksheet, yearRow, ColumnMapper.YearlyOpexVariable, oOpexVariable[productionYear] / 1e6 * m1_prev_fraction + oOpexVariable[productionYear - 1] / 1e6 * m1_fraction);
                                SetYearlyFormula(Worksheet, yearRow, ColumnMapper.YearlyOpexTariffs, oOpexTariff[productionYear] / 1e6 * m1_prev_fraction + oOpexTariff[productionYear - 1] / 1e6 * m1_fraction);
                                SetYearlyFormula(Worksheet, yearRow, ColumnMapper.YearlyOpexLeases, oOpexLease[productionYear] / 1e6 * m1_prev_fraction + oOpexLease[productionYear - 1] / 1e6 * m1_fraction);
                                SetYearlyFormula(Worksheet, yearRow, ColumnMapper.YearlyOpexCO2Emissions, oOpexCO2Emission[productionYear] / 1e6 * m1_prev_fraction + oOpexCO2Emission[productionYear - 1] / 1e6 * m1_fraction);
                                SetYearlyFormula(Worksheet, yearRow, ColumnMapper.YearlyCO2Emissions, (oOpexCO2EmissionWeight[productionYear] * m1_prev_fraction + oOpexCO2EmissionWeight[productionYear - 1] * m1_fraction) / 1000);
                            }
                        }
                        else
                        {
                            // Start regressing
                            // Step 1. Production goes to 0
                            if (_ProductionProfilePresent && _FieldLife > productionYear - 2)
                            {
                                // Only the row right after the last profile year passes this test,
                                // where productionYear is _FieldLife + 1. It gets the remaining
                                // m1_fraction of the final profile year, for example 0.75 of year
                                // 20 when _FieldLife is 20. Later rows get no production.
                                SetYearlyFormula(Worksheet, yearRow, iLiquidProfileCol,
                                    oilProfile[productionYear - 2] * m1_fraction);
                                double mscfdOnshore_prevyear = gasPipelineProfile[productionYear - 2] * salesGasFactor;
                                double mscfdOnshoreRempvedOwnFuelGas_prevyear = RemoveFuelGas_display(gasVolCat, mscfdOnshore_prevyear, ownFuelGasQuantity_Mscfyr[productionYear - 1 - 1]);
                                SetYearlyFormula(Worksheet, yearRow, ColumnMapper.YearlyGasProfile, mscfdOnshoreRempvedOwnFuelGas_prevyear * m1_fraction);
                            }

                            // Just to delete error we alwayes allow to use range elements by reducing
                            // -1 if we penetration in next year range, otherwise index range error
                            // but we compensate by using fraction
                            if (productionYear - 1 <= _Opex.FieldLife)
                            {
                                // Tail opex takes the m1_fraction share of the previous production
                                // year, and keeps going only while productionYear - 1 is within
                                // the opex field life.
                                SetYearlyFormula(Worksheet, yearRow, ColumnMapper.YearlyOpexFixed, oOpexFixed[productionYear - 1] / 1e6 * m1_fraction);
                                SetYearlyFormula(Worksheet, yearRow, ColumnMapper.YearlyOpexVariable, oOpexVariable[productionYear - 1] / 1e6 * m1_fraction);
                                SetYearlyFormula(Worksheet, yearRow, ColumnMapper.YearlyOpexTariffs, oOpexTariff[productionYear - 1] / 1e6 * m1_fraction);
                                SetYearlyFormula(Worksheet, yearRow, ColumnMapper.YearlyOpexLeases, oOpexLease[productionYear - 1] / 1e6 * m1_fraction);
                                SetYearlyFormula(Worksheet, yearRow, ColumnMapper.YearlyOpexCO2Emissions, oOpexCO2Emission[productionYear - 1] / 1e6 * m1_fraction);
                                SetYearlyFormula(Worksheet, yearRow, ColumnMapper.YearlyCO2Emissions, oOpexCO2EmissionWeight[productionYear - 1] * m1_fraction / 1000);
                            }
                        }
                    }
                }
            }

           // Decomm profile
            double total = 0;

            // Decommissioning cost is totalled only from onshore components that carry a
            // decommissioning cost engine. Drilling components are excluded, and so is the LNG
            // regas terminal, whose decommissioning (as its capex) is in the regasification section.
            foreach (QFieldDevComponent component in _Project.Components)
            {
                // Besides the type exclusions, a component counts only if it has a default
                // decommissioning cost engine and is located onshore.
                if (component is IQDecommDefaultCostEngine && component.ComponentLocation == ComponentLocationType.LocationTypeOnshore &&
                    component.ComponentType != ComponentType.ONSHOREDRILL &&
                    component.ComponentType != ComponentType.LNGREGASONSHORE)
                {
                    // With detailed decommissioning, the value comes from the IQDecommCostEngine
                    // root cost. A detailed component without that interface adds nothing to the
                    // total.
                    if (component.UseDetailedDecommissioning)
                    {
                        if (component is IQDecommCostEngine)
                        {
                            double value;
                            // GhostedDecomm forces the contribution to 0 in both the detailed and
                            // the default branch.
                            if (component.GhostedDecomm)
                            {
                                value = 0;
                            }
                            else
                            {
                                value = (double)(component as IQDecommCostEngine).RootCostValue.CostValue;
                            }
                            total += value;
                        }
                    }

                    else
                    {
                        double value;
                        if (component.GhostedDecomm)
                        {
                            value = 0;
                        }
                        else
                        {
                            // Otherwise the default engine's root cost is added, cast to double.
                            value = (double)(component as IQDecommDefaultCostEngine).RootCostValue.CostValue;
                        }
                        total += value;
                    }
                }
            }

            // Decommisioning spend per month
            double monthlycost = total / _Decomm_months;

            // calculate in which month the decomm starts
            int decommissioingStartmonth = (_ProductionStartMonth + m1_0 + _DecommDelay_months) % 12;

            // Calculate in which row decommissioning should start
            yearRow = 18 + Maths.RoundUp((_ProductionStartMonth + m1_0 + _DecommDelay_months + _FieldLife * 12) / 12d);

            // start one row later if decomm wasn't at start of the year
            if (decommissioingStartmonth > 0)
            {
                // yearRow ends on the row whose months contain the decommissioning start. For
                // example, take production start 30, m1_0 = 3, delay 6 and field life 20: that is
                // 279 months, or 23.25 years, which RoundUp takes to 24, giving row 42. The start
                // month 39 % 12 = 3 is not zero, so the row drops to 41, which covers months
                // 276–288.
                yearRow--;
            }

            // Months still to spread. With zero decommissioning months the first chunk below is 0,
            // so the loop never runs and nothing is written.
            double decommmonthtodo = _Decomm_months;
            // The first chunk is the months left in the start year, capped by the total. With
            // start month 3 and 30 months, min(33, 12) - 3 = 9.
            double decommmonthtoaccount = Math.Min(decommmonthtodo + decommissioingStartmonth, 12) - decommissioingStartmonth;

            // Each pass writes one row's share, rounded to millions, and moves down a row.
            // Continuing the example, 30 months split as 9, 12 and 9, and the loop ends when no
            // months remain.
            while (decommmonthtoaccount > 0)
            {
                // Each row's cost is the months it holds times the monthly cost, so the total is
                // spread evenly by month.
                double decommyearcost = decommmonthtoaccount * monthlycost;
                SetSpreadFormula(Worksheet.Cells[yearRow, ColumnMapper.YearlyDecomm], Precision2_Number.Round(decommyearcost / 1e6).ToString(CultureInfo.InvariantCulture));
                yearRow++;
                decommmonthtodo -= (int)decommmonthtoaccount;
                decommmonthtoaccount = Math.Min(decommmonthtodo, 12);
            }

            // Adjust column width for CO2 Emission column to fit text in both heading and total cells
            Size size1 = Worksheet.GetPreferredCellSize(12, ColumnMapper.YearlyCO2Emissions);
            Size size2 = Worksheet.GetPreferredCellSize(16, ColumnMapper.YearlyCO2Emissions);
            // The CO2 column width is the larger of its heading cell's preferred width and 1.2
            // times its total cell's preferred width.
            Worksheet.Columns[ColumnMapper.YearlyCO2Emissions].Width = (float)Math.Max(size1.Width, size2.Width * 1.2);

            // End spreadsheet with nice blank cells
            Worksheet.Rows[Worksheet.RowCount - 1].Height = 3;
        }
    }
}
