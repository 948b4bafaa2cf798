/*
 * Builds the LNG regasification page of an investment profile as a spreadsheet, then reads its
 * results back as XML. BuildWorksheet lays out a fixed grid: cost totals, Cost/BOE ratios, BOE
 * factors and design production in rows 1 to 10; group headings in rows 12 and 13; a hidden unit
 * row 15; a totals row 16; and one row per project year from row 18. It fills that grid from
 * project properties, scheduled components and project costs, the opex arrays and the
 * decommissioning cost engines. The top-section formulas point at those fixed rows, so the summary
 * figures follow whatever the yearly rows hold. GetSummaryXml reads the same row and column
 * positions into attributes and semicolon-separated yearly lists, so it needs a completed build.
 * The constructor adds an "LngRegasOnshore" item under the supplied root and passes it to the base
 * constructor, and each build clears the section's Structure node and recreates its yearly value
 * items.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Xml;
using System.Text;
using System.Linq;
using System.Drawing;
using FarPoint.Win.Spread;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Scheduling;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;

namespace RalnoTo.Questor.Domain.Economics
{
    /// <summary>
    /// Summary description for InvestmentProfileLngRegasSection.
    /// </summary>
    class InvestmentProfileLngRegasSection : InvestmentProfileSection
    {
        //------------------------------ LIFECYCLE ------------------------------

        public InvestmentProfileLngRegasSection(OpexNode structureRoot)
            : base(InvestmentProfileSectionType.LngRegas,
            structureRoot.Add(new OpexItem("LngRegasOnshore", "LNG regasification")))
        { }

        //------------------------------ SPECIFIC ------------------------------

        protected LngRegasColumnMapper ColumnMapper
        {
            // The base class holds the mapper under its own type. This as cast yields null when
            // that mapper is not an LngRegasColumnMapper, and every column lookup in this class
            // would then throw a NullReferenceException.
            get { return base.ColumnMapper as LngRegasColumnMapper; }
            // Any mapper can be stored through this setter, but the getter only sees an
            // LngRegasColumnMapper. That type must therefore be assigned before BuildWorksheet or
            // GetSummaryXml runs.
            set { base.ColumnMapper = value; }
        }

        //------------------------------ METHODS ------------------------------

        public override XmlDocumentFragment GetSummaryXml(XmlDocument xmldoc)
        {
            // Every value is read from cells that BuildWorksheet has already filled, so this is
            // only meaningful after the sheet has been built.
            SheetView WorkSheet = Worksheet;
            // The fragment gets two top-level elements, Summary and YearlyData. A caller that
            // inserts the fragment adds both as siblings at that point in its document.
            XmlDocumentFragment xmlFragment = xmldoc.CreateDocumentFragment();

            XmlNode summary = xmlFragment.AppendChild(xmldoc.CreateElement("Summary"));
            // Lifecycle carries the two single figures as attributes. They are taken from the
            // sheet's lifecycle column rather than recomputed here, so they match what the user
            // sees.
            XmlNode lifecycle = summary.AppendChild(xmldoc.CreateElement("Lifecycle"));
            // One attribute variable is reused for both attributes. Each new attribute is created
            // from xmldoc, so it belongs to the document whose element it is appended to.
            XmlAttribute att;
            att = xmldoc.CreateAttribute("TotalCost");
            // Row 2 of the fifth top-section column holds the lifecycle cost formula built in
            // BuildWorksheet.
            att.Value = GetCellValueAsInvariantText(WorkSheet, 2, ColumnMapper.TopSectionColumn5_Value);
            lifecycle.Attributes.Append(att);
            att = xmldoc.CreateAttribute("CostPerBoe");
            // Row 3 of the fifth top-section column holds the Cost/BOE formula for the lifecycle
            // cost.
            att.Value = GetCellValueAsInvariantText(WorkSheet, 3, ColumnMapper.TopSectionColumn5_Value);
            lifecycle.Attributes.Append(att);

            // Get yearly data
            //
            XmlNode yearlydata = xmlFragment.AppendChild(xmldoc.CreateElement("YearlyData"));
            // Costs holds the opex, E&A, drilling, capital, decommissioning and project-cost
            // groups. Production and CO2EmissionQuantities are appended later as its siblings
            // under YearlyData, so the output order is Costs, Production, CO2EmissionQuantities.
            XmlNode costs = yearlydata.AppendChild(xmldoc.CreateElement("Costs"));

            // Each builder collects one column's yearly values: one entry per yearly row, each
            // followed by a semicolon. A list for n years therefore has n entries and ends in a
            // trailing semicolon.
            StringBuilder pcListBuilder = new StringBuilder();

            // The gas and condensate columns hold the summed regas production that
            // SetProductionProfileCells writes during the build.
            StringBuilder prodListOil = new StringBuilder();
            StringBuilder prodListGas = new StringBuilder();
            StringBuilder prodListCond = new StringBuilder();

            // Opex has no separate variable list, because the loop writes the variable column into
            // the fixed list as a pair.
            StringBuilder opexFixedList = new StringBuilder();
            StringBuilder opexTariffList = new StringBuilder();
            StringBuilder opexLeaseList = new StringBuilder();
            StringBuilder opexCO2EmissionTaxList = new StringBuilder();

            StringBuilder expList = new StringBuilder();
            StringBuilder seismicList = new StringBuilder();
            StringBuilder appList = new StringBuilder();

            StringBuilder drTangList = new StringBuilder();
            StringBuilder drIntangList = new StringBuilder();

            // The CO2 quantity list is built beside the cost lists, but it is placed under
            // YearlyData instead of Costs.
            StringBuilder capexFacilitiesList = new StringBuilder();
            StringBuilder capexOtherList = new StringBuilder();
            StringBuilder decommList = new StringBuilder();
            StringBuilder co2EmissionQtyList = new StringBuilder();

            // The bound is RowCount - 1 because BuildWorksheet sets RowCount to 18 +
            // _ProjectLifeIncDecomm + 1 and the last row is a spacer. For example, a 25-year life
            // gives RowCount 44, so rows 18 to 42 are read and each list gets 25 entries. If
            // RowCount changes between the build and this call, every list changes length with it.
            for (int row = WorkSheet.RowCount - 1, index = 18; index < row; index++)
            {
                // Every list is appended on every row, so all lists stay the same length and entry
                // k of each one belongs to the same year.
                seismicList.Append(GetCellValueAsInvariantText(WorkSheet, index, ColumnMapper.YearlyEASeismic)).Append(";");
                expList.Append(GetCellValueAsInvariantText(WorkSheet, index, ColumnMapper.YearlyEAExplore)).Append(";");
                appList.Append(GetCellValueAsInvariantText(WorkSheet, index, ColumnMapper.YearlyEAAppraisal)).Append(";");
                drTangList.Append(GetCellValueAsInvariantText(WorkSheet, index, ColumnMapper.YearlyDRTangible)).Append(";");
                drIntangList.Append(GetCellValueAsInvariantText(WorkSheet, index, ColumnMapper.YearlyDRIntangible)).Append(";");
                capexFacilitiesList.Append(GetCellValueAsInvariantText(WorkSheet, index, ColumnMapper.CapexFacilities)).Append(";");
                prodListOil.Append(GetCellValueAsInvariantText(WorkSheet, index, ColumnMapper.YearlyOilProfile)).Append(";");
                prodListGas.Append(GetCellValueAsInvariantText(WorkSheet, index, ColumnMapper.YearlyGasProfile)).Append(";");
                prodListCond.Append(GetCellValueAsInvariantText(WorkSheet, index, ColumnMapper.YearlyCondProfile)).Append(";");
                // Fixed and variable opex are merged into the one "Fixed" list, so each entry
                // holds both columns read together for that year.
                opexFixedList.Append(Get2ColumnValuesAsInvariantText(WorkSheet, index, ColumnMapper.YearlyOpexFixed, ColumnMapper.YearlyOpexVariable)).Append(";");
                opexTariffList.Append(GetCellValueAsInvariantText(WorkSheet, index, ColumnMapper.YearlyOpexTariffs)).Append(";");
                opexLeaseList.Append(GetCellValueAsInvariantText(WorkSheet, index, ColumnMapper.YearlyOpexLeases)).Append(";");
                opexCO2EmissionTaxList.Append(GetCellValueAsInvariantText(WorkSheet, index, ColumnMapper.YearlyOpexCO2Emissions)).Append(";");
                capexOtherList.Append(GetCellValueAsInvariantText(WorkSheet, index, ColumnMapper.YearlyCapexOther)).Append(";");
                decommList.Append(GetCellValueAsInvariantText(WorkSheet, index, ColumnMapper.YearlyDecomm)).Append(";");
                // CO2 quantities are read through the overload that takes a factor of 1000,
                // because the sheet shows them in thousands per year.
                co2EmissionQtyList.Append(GetCellValueAsInvariantText(WorkSheet, index, ColumnMapper.YearlyCO2Emissions, 1000)).Append(";");

                // This reads through the Worksheet property, while every other column above reads
                // through the local WorkSheet copy taken at the start.
                pcListBuilder.Append(GetCellValueAsInvariantText(Worksheet, index, ColumnMapper.YearlyProjectCosts)).Append(";");
            }

            // Production sits directly under YearlyData, beside Costs. The values go into its
            // unit-tagged elements exactly as read from the sheet, with no conversion here.
            XmlNode production = yearlydata.AppendChild(xmldoc.CreateElement("Production"));
            production.AppendChild(xmldoc.CreateElement("Liquid_MMbblyr")).InnerText = prodListOil.ToString();
            production.AppendChild(xmldoc.CreateElement("Cond_MMbblyr")).InnerText = prodListCond.ToString();
            production.AppendChild(xmldoc.CreateElement("Gas_Bscfyr")).InnerText = prodListGas.ToString();

            // Opex has four children. Fixed holds the combined fixed-and-variable entries built in
            // the loop.
            XmlNode opex = costs.AppendChild(xmldoc.CreateElement("Opex"));
            opex.AppendChild(xmldoc.CreateElement("Fixed")).InnerText = opexFixedList.ToString();
            opex.AppendChild(xmldoc.CreateElement("Tariffs")).InnerText = opexTariffList.ToString();
            opex.AppendChild(xmldoc.CreateElement("Leases")).InnerText = opexLeaseList.ToString();
            opex.AppendChild(xmldoc.CreateElement("CO2Emissions")).InnerText = opexCO2EmissionTaxList.ToString();

            // The children appear as Exploration, Seismic, Appraisal. Element order follows these
            // append calls, not the order in which the lists were filled.
            XmlNode ea = costs.AppendChild(xmldoc.CreateElement("ExplorationAndAppraisal"));
            ea.AppendChild(xmldoc.CreateElement("Exploration")).InnerText = expList.ToString();
            ea.AppendChild(xmldoc.CreateElement("Seismic")).InnerText = seismicList.ToString();
            ea.AppendChild(xmldoc.CreateElement("Appraisal")).InnerText = appList.ToString();

            XmlNode pdrill = costs.AppendChild(xmldoc.CreateElement("ProductionDrilling"));
            pdrill.AppendChild(xmldoc.CreateElement("Tangible")).InnerText = drTangList.ToString();
            pdrill.AppendChild(xmldoc.CreateElement("Intangible")).InnerText = drIntangList.ToString();

            // RegasFacilities takes the CapexFacilities column, which the build fills from the
            // regas components' scheduled costs divided into millions.
            XmlNode capex = costs.AppendChild(xmldoc.CreateElement("CapitalCosts"));
            capex.AppendChild(xmldoc.CreateElement("RegasFacilities")).InnerText = capexFacilitiesList.ToString();
            capex.AppendChild(xmldoc.CreateElement("OtherFacilities")).InnerText = capexOtherList.ToString();

            // Decommissioning is nested twice: a Decommissioning group with a single
            // Decommissioning child that holds the yearly list.
            XmlNode decomm = costs.AppendChild(xmldoc.CreateElement("Decommissioning"));
            decomm.AppendChild(xmldoc.CreateElement("Decommissioning")).InnerText = decommList.ToString();

            // CO2 quantities sit under YearlyData, which keeps them apart from the CO2 tax list
            // under Costs/Opex.
            XmlNode co2emissions = yearlydata.AppendChild(xmldoc.CreateElement("CO2EmissionQuantities"));
            co2emissions.AppendChild(xmldoc.CreateElement("CO2Emissions_TeYr")).InnerText = co2EmissionQtyList.ToString();

            // ProjectCosts is appended to Costs last, so it follows Decommissioning in the output
            // even though its column comes first on the sheet.
            XmlNode pcNode = costs.AppendChild(xmldoc.CreateElement("ProjectCosts"));
            pcNode.AppendChild(xmldoc.CreateElement("ProjectCosts")).InnerText = pcListBuilder.ToString();
            // The fragment is returned unattached, so nothing appears in xmldoc's tree until the
            // caller appends it.
            return xmlFragment;
        }

        //------------------------------ OVERRIDES ------------------------------

        protected override void BuildWorksheet(SheetView Worksheet)
        {
            // MainProduct true takes the oil branch further down and false takes the gas branch.
            // That choice decides whether the oil or the condensate design cell on row 9 is
            // filled.
            bool gasField = !_Project.FieldDevProfile.Properties["MainProduct"].ToBoolean();
            // This one builder variable is reused: each formula below starts from a new
            // StringBuilder. Any capacity argument only sizes the initial buffer, and the builder
            // grows past it.
            StringBuilder formula;
            // Every number this method writes into the sheet is rounded to two decimals here, then
            // turned into invariant-culture text.
            QPrecision p2DP = new QPrecision(QPrecisionType.DecimalPlaces, 2);

            // Onstream days are read as a whole number for the capacity and design volumes. The
            // yearly production section reads the same property again as a double in days.
            int onstreamDays = _Project.FieldDevProfile.Properties["OnstreamDays"].ToInt();

            // Adds up the send-out rates of every regas component in the project, so several regas
            // units count as one combined capacity.
            double totalLngSendOutrate = GetCombinedLngSendOutRate_MMsm3d();
            // The combined send-out rate is multiplied by the onstream days and divided by 1000.
            // For example, 10 MMm3/d over 350 days gives 3.5.
            double regasCapacity_MMm3d = totalLngSendOutrate * onstreamDays / 1000;

            // Ensure gridlines are off
            //
            Worksheet.VerticalGridLine = new GridLine(GridLineType.None);
            Worksheet.HorizontalGridLine = new GridLine(GridLineType.None);

            // Size and format the cells
            //
            Worksheet.RowCount = 18 + _ProjectLifeIncDecomm + 1;
            // The gas profile must stay the last mapped column, because the column count, the
            // styled ranges and the totals loop all stop at it.
            Worksheet.ColumnCount = ColumnMapper.YearlyGasProfile + 1;
            // The background style goes on the whole grid first. The StyleName assignments on
            // single cells and ranges further down override it.
            Worksheet.Cells[0, 0, Worksheet.RowCount - 1, Worksheet.ColumnCount - 1].StyleName = "MainBackground";

            // Uniform row heights and column widths are set first. The spacer rows, the hidden
            // rows and the CO2 column then get their own sizes further down.
            Worksheet.Rows[0, Worksheet.RowCount - 1].Height = 15;
            Worksheet.Columns[0, Worksheet.ColumnCount - 1].Width = 65;

            // Specify empty spacer rows
            //
            Worksheet.Rows[0].Height = 3;

            // Page heading
            //
            Worksheet.Cells[1, ColumnMapper.TopSectionColumn1_Label].Text = "REGAS INVESTMENT AND PRODUCTION PROFILES";
            Worksheet.Cells[1, ColumnMapper.TopSectionColumn1_Label].StyleName = "Title";

            // Project name
            //
            Worksheet.Cells[2, ColumnMapper.TopSectionColumn1_Label].ColumnSpan = 2;
            Worksheet.Cells[2, ColumnMapper.TopSectionColumn1_Label].Text = "Project name";
            Worksheet.Cells[2, ColumnMapper.TopSectionColumn1_Label].StyleName = "TopSectionTitleUpper";
            Worksheet.Cells[2, ColumnMapper.TopSectionColumn1_Value].ColumnSpan = 4;
            // The project name is shown as plain text over four merged columns.
            Worksheet.Cells[2, ColumnMapper.TopSectionColumn1_Value].Text = _Project.FieldDevProfile.Properties["ProjectName"].ToString();
            Worksheet.Cells[2, ColumnMapper.TopSectionColumn1_Value].StyleName = "TopSectionDataUpperText";

            // Capital cost
            //
            Worksheet.Cells[2, ColumnMapper.TopSectionColumn4_Label].ColumnSpan = 2;
            Worksheet.Cells[2, ColumnMapper.TopSectionColumn4_Label].Text = "Capital cost";
            Worksheet.Cells[2, ColumnMapper.TopSectionColumn4_Label].StyleName = "TopSectionTitleUpper";
            // Capital cost leaves out operating and decommissioning cost. It is the row-5 E&A,
            // drilling and facilities figures plus the project-costs total.
            formula = new StringBuilder("SUM(", 13);
            // This adds row 5's E&A, drilling and facilities totals to the project-costs total on
            // row 16. It depends on those columns keeping their row-5 positions.
            formula.Append(GetFormulaReference(5, ColumnMapper.TopSectionColumn1_Value)).Append(",")
                   .Append(GetFormulaReference(5, ColumnMapper.TopSectionColumn2_Value)).Append(",")
                   .Append(GetFormulaReference(5, ColumnMapper.TopSectionColumn3_Value)).Append(",")
                   .Append(GetFormulaReference(16, ColumnMapper.YearlyProjectCosts))
                   .Append(")");
            // Rows 5 and 16 are only filled further down in this method. The formula reads
            // whatever those cells hold when the sheet evaluates it, so the order of writing does
            // not matter.
            SetSpreadFormula(Worksheet.Cells[2, ColumnMapper.TopSectionColumn4_Value], formula.ToString());
            Worksheet.Cells[2, ColumnMapper.TopSectionColumn4_Value].StyleName = "TopSectionDataUpper";

            // Lifecycle cost
            //
            Worksheet.Cells[2, ColumnMapper.TopSectionColumn5_Label].ColumnSpan = 2;
            Worksheet.Cells[2, ColumnMapper.TopSectionColumn5_Label].Text = "Lifecycle cost";
            Worksheet.Cells[2, ColumnMapper.TopSectionColumn5_Label].StyleName = "TopSectionTitleUpper";
            formula = new StringBuilder("SUM(", 10);
            // This range runs across row 16 from project costs to decommissioning, so any column
            // mapped between those two is included in the lifecycle cost.
            formula.Append(GetFormulaReference(16, ColumnMapper.YearlyProjectCosts)).Append(":")
                   .Append(GetFormulaReference(16, ColumnMapper.YearlyDecomm)).Append(")");
            // This result sits in row 2 of the fifth top column, which GetSummaryXml reads as
            // TotalCost. The row-3 Cost/BOE in the same column divides it.
            SetSpreadFormula(Worksheet.Cells[2, ColumnMapper.TopSectionColumn5_Value], formula.ToString());
            Worksheet.Cells[2, ColumnMapper.TopSectionColumn5_Value].StyleName = "TopSectionDataUpper";

            // Currency
            //
            Worksheet.Cells[3, ColumnMapper.TopSectionColumn1_Label].ColumnSpan = 2;
            string currencySymbol, currencyName;
            // Both branches read the onshore cost database, so the OffOn property does not change
            // the currency shown.
            if (_Project.FieldDevProfile.Properties.Items("OffOn").ToBoolean())
            {
                currencySymbol = ((DBReader)JetDBReader.CostOnshore).GetCurrencySymbol();
                currencyName = ((DBReader)JetDBReader.CostOnshore).GetCurrencyName();
            }
            else
            {   // Onshore cost currency
                currencySymbol = ((DBReader)JetDBReader.CostOnshore).GetCurrencySymbol();
                currencyName = ((DBReader)JetDBReader.CostOnshore).GetCurrencyName();
            }
            // Every yearly cost cell is in millions of this currency, which is why the yearly
            // values below are divided by 1e6.
            string detailDescriptor = String.Format("millions {0}", currencySymbol);
            // For example, a currency symbol of € produces the label "Currency (millions €)", with
            // the currency name in the merged value cell beside it.
            Worksheet.Cells[3, ColumnMapper.TopSectionColumn1_Label].Text = String.Format("Currency ({0})", detailDescriptor);
            Worksheet.Cells[3, ColumnMapper.TopSectionColumn1_Label].StyleName = "TopSectionTitleLower";
            Worksheet.Cells[3, ColumnMapper.TopSectionColumn1_Value].ColumnSpan = 4;
            Worksheet.Cells[3, ColumnMapper.TopSectionColumn1_Value].Text = currencyName;
            Worksheet.Cells[3, ColumnMapper.TopSectionColumn1_Value].StyleName = "TopSectionDataLowerText";

            // Cost/BOE
            //
            Worksheet.Cells[3, ColumnMapper.TopSectionColumn4_Label].ColumnSpan = 2;
            Worksheet.Cells[3, ColumnMapper.TopSectionColumn4_Label].Text = "Cost/BOE";
            Worksheet.Cells[3, ColumnMapper.TopSectionColumn4_Label].StyleName = "TopSectionTitleLower";
            // This is the Cost/BOE for the capital cost in row 2 of column 4. For example, a
            // capital cost of 500 with 100 in row 10 of the condensate column shows 5, and no
            // production shows 0.
            formula = new StringBuilder("IF(");
            // The test is on row 10 of the oil column, which holds the sum of all production, but
            // the divisor is row 10 of the condensate column, which holds BOE. When production is
            // zero the result is 0, so no division by zero is evaluated.
            formula.Append(GetFormulaReference(10, ColumnMapper.YearlyOilProfile)).Append(">0,")
                   .Append(GetFormulaReference(2, ColumnMapper.TopSectionColumn4_Value)).Append("/")
                   .Append(GetFormulaReference(10, ColumnMapper.YearlyCondProfile))
                   .Append(",0)");
            SetSpreadFormula(Worksheet.Cells[3, ColumnMapper.TopSectionColumn4_Value], formula.ToString());
            Worksheet.Cells[3, ColumnMapper.TopSectionColumn4_Value].StyleName = "TopSectionDataLower";

            // Cost/BOE
            //
            Worksheet.Cells[3, ColumnMapper.TopSectionColumn5_Label].ColumnSpan = 2;
            Worksheet.Cells[3, ColumnMapper.TopSectionColumn5_Label].Text = "Cost/BOE";
            Worksheet.Cells[3, ColumnMapper.TopSectionColumn5_Label].StyleName = "TopSectionTitleLower";
            formula = new StringBuilder("IF(");
            // This is the same ratio for the lifecycle cost. GetSummaryXml reads this cell as
            // CostPerBoe.
            formula.Append(GetFormulaReference(10, ColumnMapper.YearlyOilProfile)).Append(">0,")
                   .Append(GetFormulaReference(2, ColumnMapper.TopSectionColumn5_Value)).Append("/")
                   .Append(GetFormulaReference(10, ColumnMapper.YearlyCondProfile))
                   .Append(",0)");
            SetSpreadFormula(Worksheet.Cells[3, ColumnMapper.TopSectionColumn5_Value], formula.ToString());
            Worksheet.Cells[3, ColumnMapper.TopSectionColumn5_Value].StyleName = "TopSectionDataLower";

            // E&A cost
            //
            Worksheet.Cells[5, ColumnMapper.TopSectionColumn1_Label].ColumnSpan = 2;
            Worksheet.Cells[5, ColumnMapper.TopSectionColumn1_Label].Text = "E & A cost";
            Worksheet.Cells[5, ColumnMapper.TopSectionColumn1_Label].StyleName = "TopSectionTitleUpper";
            formula = new StringBuilder("SUM(", 10);
            // E&A is a range from the Explore total to the Appraisal total. Seismic is counted
            // only while the mapper keeps its column between those two.
            formula.Append(GetFormulaReference(16, ColumnMapper.YearlyEAExplore)).Append(":")
                   .Append(GetFormulaReference(16, ColumnMapper.YearlyEAAppraisal)).Append(")");
            SetSpreadFormula(Worksheet.Cells[5, ColumnMapper.TopSectionColumn1_Value], formula.ToString());
            Worksheet.Cells[5, ColumnMapper.TopSectionColumn1_Value].StyleName = "TopSectionDataUpper";

            // Drilling cost
            //
            Worksheet.Cells[5, ColumnMapper.TopSectionColumn2_Label].Text = "Drilling cost";
            Worksheet.Cells[5, ColumnMapper.TopSectionColumn2_Label].StyleName = "TopSectionTitleUpper";
            formula = new StringBuilder("SUM(", 10);
            // Drilling uses the totals-row range from Tangible to Intangible. It matches the
            // two-column PROD. DRILLING heading set on row 12.
            formula.Append(GetFormulaReference(16, ColumnMapper.YearlyDRTangible)).Append(":")
                   .Append(GetFormulaReference(16, ColumnMapper.YearlyDRIntangible)).Append(")");
            SetSpreadFormula(Worksheet.Cells[5, ColumnMapper.TopSectionColumn2_Value], formula.ToString());
            Worksheet.Cells[5, ColumnMapper.TopSectionColumn2_Value].StyleName = "TopSectionDataUpper";

            // Facilities cost
            //
            Worksheet.Cells[5, ColumnMapper.TopSectionColumn3_Label].ColumnSpan = 2;
            Worksheet.Cells[5, ColumnMapper.TopSectionColumn3_Label].Text = "Facilities cost";
            Worksheet.Cells[5, ColumnMapper.TopSectionColumn3_Label].StyleName = "TopSectionTitleUpper";
            formula = new StringBuilder("SUM(", 10);
            // Facilities cost covers the totals from the regas facilities column through other
            // facilities. Both columns are filled from scheduled component costs.
            formula.Append(GetFormulaReference(16, ColumnMapper.CapexFacilities)).Append(":")
                   .Append(GetFormulaReference(16, ColumnMapper.YearlyCapexOther)).Append(")");
            SetSpreadFormula(Worksheet.Cells[5, ColumnMapper.TopSectionColumn3_Value], formula.ToString());
            Worksheet.Cells[5, ColumnMapper.TopSectionColumn3_Value].StyleName = "TopSectionDataUpper";

            // Operating cost
            //
            Worksheet.Cells[5, ColumnMapper.TopSectionColumn4_Label].ColumnSpan = 2;
            Worksheet.Cells[5, ColumnMapper.TopSectionColumn4_Label].Text = "Operating cost";
            Worksheet.Cells[5, ColumnMapper.TopSectionColumn4_Label].StyleName = "TopSectionTitleUpper";
            formula = new StringBuilder("SUM(", 10);
            // Operating cost spans from fixed opex to CO2 tax. When mapped contiguously, that
            // range is the five columns under the OPERATING COSTS heading.
            formula.Append(GetFormulaReference(16, ColumnMapper.YearlyOpexFixed)).Append(":")
                   .Append(GetFormulaReference(16, ColumnMapper.YearlyOpexCO2Emissions)).Append(")");
            SetSpreadFormula(Worksheet.Cells[5, ColumnMapper.TopSectionColumn4_Value], formula.ToString());
            Worksheet.Cells[5, ColumnMapper.TopSectionColumn4_Value].StyleName = "TopSectionDataUpper";

            // Decommission cost
            //
            Worksheet.Cells[5, ColumnMapper.TopSectionColumn5_Label].ColumnSpan = 2;
            Worksheet.Cells[5, ColumnMapper.TopSectionColumn5_Label].Text = "Decommission cost";
            Worksheet.Cells[5, ColumnMapper.TopSectionColumn5_Label].StyleName = "TopSectionTitleUpper";
            // Decommissioning has a single column, so its value is a plain reference to that
            // column's total rather than a SUM.
            SetSpreadFormula(Worksheet.Cells[5, ColumnMapper.TopSectionColumn5_Value],
                             GetFormulaReference(16, ColumnMapper.YearlyDecomm));
            Worksheet.Cells[5, ColumnMapper.TopSectionColumn5_Value].StyleName = "TopSectionDataUpper";

            // Units
            //
            string baseProdUnit = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.OilFlow).DefaultQUnit.Abbr;
            // The default unit abbreviations from the unit database only label the production and
            // CO2 headings. The numbers themselves are converted separately in row 15.
            string baseProdGasUnit = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.GasStandardFlow).DefaultQUnit.Abbr;
            string co2MassUnit = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.MassLarge).DefaultQUnit.Abbr;

            // BOE/bbl Oil
            //
            Worksheet.Cells[1, ColumnMapper.TopSectionColumn3_Label].ColumnSpan = 2;
            // Rows 1 to 3 of the third top column hold the BOE factor labels. The matching value
            // cells hold the factors that row 10's BOE formula multiplies.
            Worksheet.Cells[1, ColumnMapper.TopSectionColumn3_Label].Text = "BOE/bbl Oil";
            Worksheet.Cells[1, ColumnMapper.TopSectionColumn3_Label].StyleName = "TopSectionTitleUpper";

            // BOE/bbl Cond
            //
            Worksheet.Cells[2, ColumnMapper.TopSectionColumn3_Label].ColumnSpan = 2;
            Worksheet.Cells[2, ColumnMapper.TopSectionColumn3_Label].Text = "BOE/bbl Condensate";
            Worksheet.Cells[2, ColumnMapper.TopSectionColumn3_Label].StyleName = "TopSectionTitleMiddle";

            // BOE/Mscf Gas
            //
            Worksheet.Cells[3, ColumnMapper.TopSectionColumn3_Label].ColumnSpan = 2;
            Worksheet.Cells[3, ColumnMapper.TopSectionColumn3_Label].Text = "BOE/Mscf Gas";
            Worksheet.Cells[3, ColumnMapper.TopSectionColumn3_Label].StyleName = "TopSectionTitleLower";

            // These are written as constant formulas in invariant culture so that the BOE formula
            // on row 10 can refer to them regardless of the machine's decimal separator.
            SetSpreadFormula(
                Worksheet.Cells[1, ColumnMapper.TopSectionColumn3_Value],
                _Project.FieldDevProfile.Properties["BoeOilEquivalent"].ToDouble(QUnitID.Dimensionless_Dimensionless).ToString(CultureInfo.InvariantCulture));
            Worksheet.Cells[1, ColumnMapper.TopSectionColumn3_Value].StyleName = "TopSectionDataUpper";

            SetSpreadFormula(
                Worksheet.Cells[2, ColumnMapper.TopSectionColumn3_Value],
                _Project.FieldDevProfile.Properties["BoeCondensateEquivalent"].ToDouble(QUnitID.Dimensionless_Dimensionless).ToString(CultureInfo.InvariantCulture));
            Worksheet.Cells[2, ColumnMapper.TopSectionColumn3_Value].StyleName = "TopSectionDataMiddle";

            SetSpreadFormula(
                Worksheet.Cells[3, ColumnMapper.TopSectionColumn3_Value],
                _Project.FieldDevProfile.Properties["BoeGasEquivalent"].ToDouble(QUnitID.Dimensionless_Dimensionless).ToString(CultureInfo.InvariantCulture));
            Worksheet.Cells[3, ColumnMapper.TopSectionColumn3_Value].StyleName = "TopSectionDataLower";

            // Cost/BOE
            //
            Worksheet.Cells[6, ColumnMapper.TopSectionColumn1_Label].ColumnSpan = 2;
            // Each row-6 cell divides the row-5 cost above it by the BOE total in row 10, behind
            // the same production test. For example, an E&A cost of 120 against 40 BOE shows 3.
            Worksheet.Cells[6, ColumnMapper.TopSectionColumn1_Label].Text = "Cost/BOE";
            Worksheet.Cells[6, ColumnMapper.TopSectionColumn1_Label].StyleName = "TopSectionTitleLower";
            formula = new StringBuilder("IF(");
            formula.Append(GetFormulaReference(10, ColumnMapper.YearlyOilProfile)).Append(">0,")
                   .Append(GetFormulaReference(5, ColumnMapper.TopSectionColumn1_Value)).Append("/")
                   .Append(GetFormulaReference(10, ColumnMapper.YearlyCondProfile))
                   .Append(",0)");
            SetSpreadFormula(Worksheet.Cells[6, ColumnMapper.TopSectionColumn1_Value], formula.ToString());
            Worksheet.Cells[6, ColumnMapper.TopSectionColumn1_Value].StyleName = "TopSectionDataLower";

            // Cost/BOE
            //
            Worksheet.Cells[6, ColumnMapper.TopSectionColumn2_Label].Text = "Cost/BOE";
            Worksheet.Cells[6, ColumnMapper.TopSectionColumn2_Label].StyleName = "TopSectionTitleLower";
            formula = new StringBuilder("IF(");
            formula.Append(GetFormulaReference(10, ColumnMapper.YearlyOilProfile)).Append(">0,")
                   .Append(GetFormulaReference(5, ColumnMapper.TopSectionColumn2_Value)).Append("/")
                   .Append(GetFormulaReference(10, ColumnMapper.YearlyCondProfile))
                   .Append(",0)");
            SetSpreadFormula(Worksheet.Cells[6, ColumnMapper.TopSectionColumn2_Value], formula.ToString());
            Worksheet.Cells[6, ColumnMapper.TopSectionColumn2_Value].StyleName = "TopSectionDataLower";

            // Cost/BOE
            //
            Worksheet.Cells[6, ColumnMapper.TopSectionColumn3_Label].ColumnSpan = 2;
            Worksheet.Cells[6, ColumnMapper.TopSectionColumn3_Label].Text = "Cost/BOE";
            Worksheet.Cells[6, ColumnMapper.TopSectionColumn3_Label].StyleName = "TopSectionTitleLower";
            formula = new StringBuilder("IF(");
            formula.Append(GetFormulaReference(10, ColumnMapper.YearlyOilProfile)).Append(">0,")
                   .Append(GetFormulaReference(5, ColumnMapper.TopSectionColumn3_Value)).Append("/")
                   .Append(GetFormulaReference(10, ColumnMapper.YearlyCondProfile))
                   .Append(",0)");
            SetSpreadFormula(Worksheet.Cells[6, ColumnMapper.TopSectionColumn3_Value], formula.ToString());
            Worksheet.Cells[6, ColumnMapper.TopSectionColumn3_Value].StyleName = "TopSectionDataLower";

            // Cost/BOE
            //
            Worksheet.Cells[6, ColumnMapper.TopSectionColumn4_Label].ColumnSpan = 2;
            Worksheet.Cells[6, ColumnMapper.TopSectionColumn4_Label].Text = "Cost/BOE";
            Worksheet.Cells[6, ColumnMapper.TopSectionColumn4_Label].StyleName = "TopSectionTitleLower";
            formula = new StringBuilder("IF(");
            formula.Append(GetFormulaReference(10, ColumnMapper.YearlyOilProfile)).Append(">0,")
                   .Append(GetFormulaReference(5, ColumnMapper.TopSectionColumn4_Value)).Append("/")
                   .Append(GetFormulaReference(10, ColumnMapper.YearlyCondProfile))
                   .Append(",0)");
            SetSpreadFormula(Worksheet.Cells[6, ColumnMapper.TopSectionColumn4_Value], formula.ToString());
            Worksheet.Cells[6, ColumnMapper.TopSectionColumn4_Value].StyleName = "TopSectionDataLower";

            // Cost/BOE
            //
            Worksheet.Cells[6, ColumnMapper.TopSectionColumn5_Label].ColumnSpan = 2;
            Worksheet.Cells[6, ColumnMapper.TopSectionColumn5_Label].Text = "Cost/BOE";
            Worksheet.Cells[6, ColumnMapper.TopSectionColumn5_Label].StyleName = "TopSectionTitleLower";
            formula = new StringBuilder("IF(");
            formula.Append(GetFormulaReference(10, ColumnMapper.YearlyOilProfile)).Append(">0,")
                   .Append(GetFormulaReference(5, ColumnMapper.TopSectionColumn5_Value)).Append("/")
                   .Append(GetFormulaReference(10, ColumnMapper.YearlyCondProfile))
                   .Append(",0)");
            SetSpreadFormula(Worksheet.Cells[6, ColumnMapper.TopSectionColumn5_Value], formula.ToString());
            Worksheet.Cells[6, ColumnMapper.TopSectionColumn5_Value].StyleName = "TopSectionDataLower";

            // Row 7 is a thin spacer between the cost block and the design production block.
            Worksheet.Rows[7].Height = 3f;

            // The design production block uses the yearly production columns, so its values line
            // up with the Oil, Cond. and Gas columns below.
            Worksheet.Cells[8, ColumnMapper.YearlyOilProfile].ColumnSpan = 3;
            Worksheet.Cells[8, ColumnMapper.YearlyOilProfile].StyleName = "HeadingLeft";
            Worksheet.Cells[8, ColumnMapper.YearlyOilProfile].Text = "Design production";
            // Row 9 is styled across all three production columns, but only the gas cell and one
            // of the oil or condensate cells get a value.
            Worksheet.Cells[9, ColumnMapper.YearlyOilProfile, 9, ColumnMapper.YearlyGasProfile].StyleName = "TopSectionDataLower";

            double gasRate;
            // gasField is the inverse of MainProduct. Only one of the oil or condensate design
            // cells is filled, and the other stays blank.
            if (!gasField)
            {
                // Oil-led projects take the oil design rate and the associated gas design rate.
                // Each is requested in the daily unit named in its call.
                double oilRate = _Project.FieldDevProfile.Properties["OilProductionDesignRate"].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);
                gasRate = _Project.FieldDevProfile.Properties["AssociatedGasDesignRate"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);

                // The daily design rate times the onstream days gives a yearly volume. For
                // example, 10,000 STB/d over 350 days is 3.5 million bbl, which is then converted
                // and rounded to two decimals.
                double oilVol = oilRate * onstreamDays;
                double oilVol_MSTBD = CoreUnitDatabase.Convert(QUnitCategoryID.OilFlow, QUnitID.Liquid_volume_flow_Barrels_per_day, oilVol);
                Worksheet.Cells[9, ColumnMapper.YearlyOilProfile].Value = p2DP.Round(oilVol_MSTBD).ToString(CultureInfo.InvariantCulture);
            }
            else
            {
                // Gas-led projects take the associated liquid rate as condensate and use the gas
                // design rate for gas.
                double condRate = _Project.FieldDevProfile.Properties["AssociatedLiquidDesignRate"].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);
                gasRate = _Project.FieldDevProfile.Properties["GasProductionDesignRate"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);

                // For example, 2,000 bbl/d over 350 days gives 700,000. The unit database then
                // converts that within the oil flow category before it is rounded.
                double condVol = condRate * onstreamDays;
                double condVol_MSTBD = CoreUnitDatabase.Convert(QUnitCategoryID.OilFlow, QUnitID.Liquid_volume_flow_Barrels_per_day, condVol);
                SetSpreadFormula(Worksheet.Cells[9, ColumnMapper.YearlyCondProfile], p2DP.Round(condVol_MSTBD).ToString(CultureInfo.InvariantCulture));
            }

            // gasRate is assigned in both branches above, so the gas design cell is filled for
            // either product type. For example, 100 MMscf/d over 350 days gives 35,000 before
            // conversion.
            double gasVol = gasRate * onstreamDays;
            double gasVol_MMscfd = CoreUnitDatabase.Convert(QUnitCategoryID.GasStandardFlow, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day, gasVol);
            Worksheet.Cells[9, ColumnMapper.YearlyGasProfile].Value = p2DP.Round(gasVol_MMscfd).ToString(CultureInfo.InvariantCulture);

            // Row 10 is hidden but still used. The oil column sums all production on row 16, and
            // the condensate column turns row 15's converted totals into millions of BOE, as the
            // costs are in millions: MMbbl, and MMscf / 1000 = Bscf against the factor per Mscf.
            Worksheet.Rows[10].Height = 0;
            formula = new StringBuilder("SUM(");
            formula.Append(GetFormulaReference(16, ColumnMapper.YearlyOilProfile)).Append(":")
                   .Append(GetFormulaReference(16, ColumnMapper.YearlyGasProfile)).Append(")");
            // This cell is the >0 test in every Cost/BOE formula. It adds the oil, condensate and
            // gas totals in their own units, so it only shows whether there is any production.
            SetSpreadFormula(Worksheet.Cells[10, ColumnMapper.YearlyOilProfile], formula.ToString());

            // BOE is oil factor × oil + condensate factor × condensate + gas factor × gas / 1000,
            // and the division applies only to the gas term. For example, factors 1, 1 and 0.2
            // with totals 10, 2 and 5000 give 10 + 2 + 1 = 13.
            formula = new StringBuilder(GetFormulaReference(1, ColumnMapper.TopSectionColumn3_Value));
            formula.Append("*").Append(GetFormulaReference(15, ColumnMapper.YearlyOilProfile))
                   .Append("+")
                   .Append(GetFormulaReference(2, ColumnMapper.TopSectionColumn3_Value)).Append("*")
                   .Append(GetFormulaReference(15, ColumnMapper.YearlyCondProfile))
                   .Append("+")
                   .Append(GetFormulaReference(3, ColumnMapper.TopSectionColumn3_Value)).Append("*")
                   .Append(GetFormulaReference(15, ColumnMapper.YearlyGasProfile)).Append("/1000");
            // This condensate-column cell on row 10 is the divisor of every Cost/BOE formula in
            // rows 3 and 6.
            SetSpreadFormula(Worksheet.Cells[10, ColumnMapper.YearlyCondProfile], formula.ToString());

            // Spacer row between design production and yearly data
            Worksheet.Rows[11].Height = 3;

            // Format heading row
            //
            Worksheet.Cells[12, ColumnMapper.YearlyHeading].RowSpan = 2;
            Worksheet.Cells[12, ColumnMapper.YearlyHeading].StyleName = "HeadingLeft";
            Worksheet.Cells[12, ColumnMapper.YearlyHeading].Text = "Year";
            // Row 12 takes the group heading style across the data columns. The headings set below
            // change only the text and spans of individual cells.
            Worksheet.Cells[12, ColumnMapper.YearlyEAExplore, 12, ColumnMapper.YearlyGasProfile].StyleName = "GroupHeadingRight";

            // The structure node is cleared before the yearly value items are recreated, so
            // repeated builds do not add duplicate children.
            OpexNode opexNode = Structure;
            opexNode.Clear();

            // Create rows of yearly data.
            // We use them in formulas, so fill them starting with project costs.
            //
            Worksheet.Cells[12, ColumnMapper.YearlyProjectCosts].RowSpan = 2;
            Worksheet.Cells[12, ColumnMapper.YearlyProjectCosts].Text = "PROJECT COSTS";
            Worksheet.Cells[12, ColumnMapper.YearlyProjectCosts].StyleName = "ProjectCostHeading";
            Worksheet.Cells[12, ColumnMapper.YearlyProjectCosts].RowSpan = 2;
            // Creates the project-costs value item with start row 18 and _ProjectLifeIncDecomm
            // values. That matches the yearly rows the fill loop writes, and the item is tagged
            // with the currency descriptor.
            OpexNode.CreateYearlyValueVertical(Worksheet, opexNode, "ProjectCosts", "Project costs",
                                               QValueType.Real, 18,
                                               ColumnMapper.YearlyProjectCosts, _ProjectLifeIncDecomm, detailDescriptor);

            Worksheet.Cells[12, ColumnMapper.YearlyEAExplore].Text = "EXPLORATION & APPRAISAL";
            Worksheet.Cells[12, ColumnMapper.YearlyEAExplore].ColumnSpan = 3;
            // Group nodes are created here for E&A, drilling, facilities, opex and production, and
            // they get their child columns in the row-13 block below. Project costs,
            // decommissioning and CO2 attach directly to the section node instead.
            OpexNode eaNode = OpexNode.Create(opexNode, "E&A", "Exploration & appraisal");
            Worksheet.Cells[12, ColumnMapper.YearlyDRTangible].Text = "PROD. DRILLING";
            Worksheet.Cells[12, ColumnMapper.YearlyDRTangible].ColumnSpan = 2;
            OpexNode prodDrillNode = OpexNode.Create(opexNode, "ProdDrill", "Production drilling");
            Worksheet.Cells[12, ColumnMapper.CapexFacilities].Text = "FACILITIES COSTS";
            Worksheet.Cells[12, ColumnMapper.CapexFacilities].ColumnSpan = 2;
            OpexNode facNode = OpexNode.Create(opexNode, "Facilities", "Facilities costs");
            Worksheet.Cells[12, ColumnMapper.YearlyOpexFixed].Text = "OPERATING COSTS";
            // OPERATING COSTS spans five columns, matching the five children added under opexNode2
            // below: fixed, variable, tariffs, leases and CO2 tax.
            Worksheet.Cells[12, ColumnMapper.YearlyOpexFixed].ColumnSpan = 5;
            OpexNode opexNode2 = OpexNode.Create(opexNode, "Opex", "Operating costs");
            Worksheet.Cells[12, ColumnMapper.YearlyDecomm].Text = "DECOMM.";
            Worksheet.Cells[12, ColumnMapper.YearlyDecomm].RowSpan = 2;
            OpexNode.CreateYearlyValueVertical(Worksheet, opexNode, "Decomm", "Decommissioning",
                                               QValueType.Real, 18,
                                               ColumnMapper.YearlyDecomm, _ProjectLifeIncDecomm, detailDescriptor);
            Worksheet.Cells[12, ColumnMapper.YearlyCO2Emissions].Text = "CO2 emitted";
            // The CO2 unit text is "000s" plus the default large-mass abbreviation. To match it,
            // the yearly CO2 values are divided by 1000 before they are written.
            Worksheet.Cells[13, ColumnMapper.YearlyCO2Emissions].Text = "000s " + co2MassUnit + "/yr";
            OpexNode.CreateYearlyValueVertical(Worksheet, opexNode, "CO2 emitted", "CO2 emitted",
                 QValueType.Real, 18,
                 ColumnMapper.YearlyCO2Emissions, _ProjectLifeIncDecomm, "000s " + co2MassUnit + "/yr");
            // PRODUCTION spans three columns: oil, condensate and gas, in the order their detail
            // headings are set below.
            Worksheet.Cells[12, ColumnMapper.YearlyOilProfile].Text = "PRODUCTION";
            Worksheet.Cells[12, ColumnMapper.YearlyOilProfile].ColumnSpan = 3;
            OpexNode midNode = OpexNode.Create(opexNode, "Production", "Production");

            // Row 13 is made taller so the two-word detail headings and unit texts fit.
            Worksheet.Rows[13].Height = 30;
            Worksheet.Cells[13, ColumnMapper.YearlyEAExplore, 13, ColumnMapper.YearlyGasProfile].StyleName = "DetailHeading";
            Worksheet.Cells[13, ColumnMapper.YearlyEAExplore].Text = "Expl.";
            // Each CreateYearlyValueVertical call follows the detail heading for its column. The
            // name passed is the item's name in the structure, and the last argument is its unit
            // text.
            OpexNode.CreateYearlyValueVertical(Worksheet, eaNode, "Exploration", "Exploration", QValueType.Real, 18, ColumnMapper.YearlyEAExplore, _ProjectLifeIncDecomm, detailDescriptor);
            Worksheet.Cells[13, ColumnMapper.YearlyEASeismic].Text = "Seismic";
            OpexNode.CreateYearlyValueVertical(Worksheet, eaNode, "Seismic", "Seismic", QValueType.Real, 18, ColumnMapper.YearlyEASeismic, _ProjectLifeIncDecomm, detailDescriptor);
            Worksheet.Cells[13, ColumnMapper.YearlyEAAppraisal].Text = "Apprsl.";
            OpexNode.CreateYearlyValueVertical(Worksheet, eaNode, "Appraisal", "Appraisal", QValueType.Real, 18, ColumnMapper.YearlyEAAppraisal, _ProjectLifeIncDecomm, detailDescriptor);
            Worksheet.Cells[13, ColumnMapper.YearlyDRTangible].Text = "Tangible";
            OpexNode.CreateYearlyValueVertical(Worksheet, prodDrillNode, "Tangible", "Tangible", QValueType.Real, 18, ColumnMapper.YearlyDRTangible, _ProjectLifeIncDecomm, detailDescriptor);
            Worksheet.Cells[13, ColumnMapper.YearlyDRIntangible].Text = "Intangible";
            OpexNode.CreateYearlyValueVertical(Worksheet, prodDrillNode, "Intangible", "Intangible", QValueType.Real, 18, ColumnMapper.YearlyDRIntangible, _ProjectLifeIncDecomm, detailDescriptor);
            Worksheet.Cells[13, ColumnMapper.CapexFacilities].Text = "Regas";
            OpexNode.CreateYearlyValueVertical(Worksheet, facNode, "Regas", "Regas", QValueType.Real, 18, ColumnMapper.CapexFacilities, _ProjectLifeIncDecomm, detailDescriptor);
            Worksheet.Cells[13, ColumnMapper.YearlyCapexOther].Text = "Other facilities";
            OpexNode.CreateYearlyValueVertical(Worksheet, facNode, "Other", "Other facilities", QValueType.Real, 18, ColumnMapper.YearlyCapexOther, _ProjectLifeIncDecomm, detailDescriptor);
            Worksheet.Cells[13, ColumnMapper.YearlyOpexFixed].Text = "Fixed OPEX";
            // Fixed and variable opex get separate items here, although GetSummaryXml merges them
            // into one list.
            OpexNode.CreateYearlyValueVertical(Worksheet, opexNode2, "FixedValues", "Fixed OPEX", QValueType.Real, 18, ColumnMapper.YearlyOpexFixed, _ProjectLifeIncDecomm, detailDescriptor);
            Worksheet.Cells[13, ColumnMapper.YearlyOpexVariable].Text = "Variable OPEX";
            OpexNode.CreateYearlyValueVertical(Worksheet, opexNode2, "VariableValues", "Variable OPEX", QValueType.Real, 18, ColumnMapper.YearlyOpexVariable, _ProjectLifeIncDecomm, detailDescriptor);
            Worksheet.Cells[13, ColumnMapper.YearlyOpexTariffs].Text = "Tariffs";
            OpexNode.CreateYearlyValueVertical(Worksheet, opexNode2, "Tariffs", "Tariffs", QValueType.Real, 18, ColumnMapper.YearlyOpexTariffs, _ProjectLifeIncDecomm, detailDescriptor);
            Worksheet.Cells[13, ColumnMapper.YearlyOpexLeases].Text = "Leases";
            OpexNode.CreateYearlyValueVertical(Worksheet, opexNode2, "Leases", "Leases", QValueType.Real, 18, ColumnMapper.YearlyOpexLeases, _ProjectLifeIncDecomm, detailDescriptor);
            Worksheet.Cells[13, ColumnMapper.YearlyOpexCO2Emissions].Text = "CO2 tax";
            OpexNode.CreateYearlyValueVertical(Worksheet, opexNode2, "CO2 tax", "CO2 tax", QValueType.Real, 18, ColumnMapper.YearlyOpexCO2Emissions, _ProjectLifeIncDecomm, detailDescriptor);
            // The production items carry the default oil or gas flow unit instead of the currency
            // descriptor.
            Worksheet.Cells[13, ColumnMapper.YearlyOilProfile].Text = "Oil " + baseProdUnit;
            OpexNode.CreateYearlyValueVertical(Worksheet, midNode, "Oil", "Oil", QValueType.Real, 18, ColumnMapper.YearlyOilProfile, _ProjectLifeIncDecomm, baseProdUnit);
            Worksheet.Cells[13, ColumnMapper.YearlyCondProfile].Text = "Cond. " + baseProdUnit;
            OpexNode.CreateYearlyValueVertical(Worksheet, midNode, "Condensate", "Condensate", QValueType.Real, 18, ColumnMapper.YearlyCondProfile, _ProjectLifeIncDecomm, baseProdUnit);
            Worksheet.Cells[13, ColumnMapper.YearlyGasProfile].Text = "Gas " + baseProdGasUnit;
            OpexNode.CreateYearlyValueVertical(Worksheet, midNode, "Gas", "Gas", QValueType.Real, 18, ColumnMapper.YearlyGasProfile, _ProjectLifeIncDecomm, baseProdGasUnit);

            // Add a spacing row for the totals
            //
            Worksheet.Rows[14].Height = 3;

            // Remember totals row
            //
            Worksheet.Rows[15].Height = 0;

            // Convert the units for oil and condensate if necessary. The yearly volumes are held in
            // the default production (flow) units, so the per-day units read them as volumes.
            //
            QUnitCategory volCategory = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.OilFlow);
            // These categories decide whether row 15 needs a conversion formula or can simply
            // mirror row 16.
            QUnitCategory prodGasCat = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.GasStandardFlow);

            // Oil and condensate on row 15 target million barrels per day, which row 10 treats as
            // yearly millions of barrels.
            QUnit oilUnit = volCategory.GetQUnit(QUnitID.Liquid_volume_flow_Million_barrels_per_day);
            QUnit baseProdUnit2 = volCategory.DefaultQUnit;
            // When the default oil unit already is that unit, row 15 only refers to the row-16
            // totals.
            if (oilUnit.ID == baseProdUnit2.ID)
            {
                SetSpreadFormula(Worksheet.Cells[15, ColumnMapper.YearlyOilProfile], GetFormulaReference(16, ColumnMapper.YearlyOilProfile));
                SetSpreadFormula(Worksheet.Cells[15, ColumnMapper.YearlyCondProfile], GetFormulaReference(16, ColumnMapper.YearlyCondProfile));
            }
            else
            {
                // For example, a base multiplier of 1, both offsets 0 and a target multiplier of
                // 1,000,000 give ((3,500,000 + 0) × 1) / 1,000,000 - 0 = 3.5.
                formula = new StringBuilder(20);
                // The base unit is converted to the target unit as ((x + baseOffset) *
                // baseMultiplier) / targetMultiplier - targetOffset, with invariant-culture
                // numbers so the formula parses.
                formula.Append("((").Append(GetFormulaReference(16, ColumnMapper.YearlyOilProfile)).Append("+")
                       .Append(baseProdUnit2.Offset.ToString(CultureInfo.InvariantCulture)).Append(")*")
                       .Append(baseProdUnit2.Multiplier.ToString(CultureInfo.InvariantCulture)).Append(")/")
                       .Append(oilUnit.Multiplier.ToString(CultureInfo.InvariantCulture)).Append("-")
                       .Append(oilUnit.Offset.ToString(CultureInfo.InvariantCulture));
                SetSpreadFormula(Worksheet.Cells[15, ColumnMapper.YearlyOilProfile], formula.ToString());
                // The condensate formula reuses the oil text with only the cell reference swapped,
                // so both use identical conversion factors.
                formula.Replace(GetFormulaReference(16, ColumnMapper.YearlyOilProfile), GetFormulaReference(16, ColumnMapper.YearlyCondProfile));
                SetSpreadFormula(Worksheet.Cells[15, ColumnMapper.YearlyCondProfile], formula.ToString());
            }

            // Convert the gas production units if necessary
            //
            QUnit gasUnit = prodGasCat.GetQUnit(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
            // Gas on row 15 is converted the same way into million standard cubic feet per day,
            // and row 10's BOE formula then divides it by 1000.
            QUnit baseProdUnit3 = prodGasCat.DefaultQUnit;
            if (gasUnit.ID == baseProdUnit3.ID)
            {
                SetSpreadFormula(Worksheet.Cells[15, ColumnMapper.YearlyGasProfile], GetFormulaReference(16, ColumnMapper.YearlyGasProfile));
            }
            else
            {
                formula = new StringBuilder(20);
                formula.Append("((").Append(GetFormulaReference(16, ColumnMapper.YearlyGasProfile)).Append("+")
                       .Append(baseProdUnit3.Offset.ToString(CultureInfo.InvariantCulture)).Append(")*")
                       .Append(baseProdUnit3.Multiplier.ToString(CultureInfo.InvariantCulture)).Append(")/")
                       .Append(gasUnit.Multiplier.ToString(CultureInfo.InvariantCulture)).Append("-")
                       .Append(gasUnit.Offset.ToString(CultureInfo.InvariantCulture));
                SetSpreadFormula(Worksheet.Cells[15, ColumnMapper.YearlyGasProfile], formula.ToString());
            }

            // Fill the total row
            //
            Worksheet.Cells[16, ColumnMapper.YearlyHeading].StyleName = "HeadingLeft";
            Worksheet.Cells[16, ColumnMapper.YearlyHeading].Text = "TOTAL";
            // The totals style covers every column after the year column, up to the gas column.
            Worksheet.Cells[16, ColumnMapper.YearlyHeading + 1, 16, ColumnMapper.YearlyGasProfile].StyleName = "YearlyTotals";

            // The row references for the first and last yearly rows are built once and reused for
            // every column's SUM.
            string firstRowRef = GetRowFormulaReference(18);
            // The total covers rows 18 to 18 + life - 1, which is exactly the yearly rows and
            // excludes the trailing spacer row.
            string lastRowRef = GetRowFormulaReference(18 + _ProjectLifeIncDecomm - 1);

            // Every column from the one after the year heading to the gas column gets a SUM,
            // including project costs and CO2. The formulas in rows 2, 5, 10 and 15 all read these
            // totals.
            for (int i = ColumnMapper.YearlyHeading + 1; i <= ColumnMapper.YearlyGasProfile; i++)
            {
                // The column reference is joined with each row reference, giving one contiguous
                // range per column.
                string strColRef = GetColFormulaReference(i);
                formula = new StringBuilder("SUM(", 10);
                formula.Append(strColRef).Append(firstRowRef).Append(":")
                       .Append(strColRef).Append(lastRowRef).Append(")");

                SetSpreadFormula(Worksheet.Cells[16, i], formula.ToString());
            }

            // Spacer row between yearly heading and yearly data
            Worksheet.Rows[17].Height = 3;

            // Create the yearly rows
            //
            int startYear = 1;
            // The schedule's start month is used both for the production split and as the start of
            // the first year's cost period.
            int startMonth = ScheduleStartMonth();
            // The first production month is taken modulo 12, so the split depends only on the
            // calendar month. For example, a start at month 15 with a schedule start month of 0
            // gives 3/12 = 0.25 in the first proportion and 0.75 in the rest.
            int firstProductionMonth = (_ProductionStartMonth + startMonth) % 12;
            double firstProductionProportion = firstProductionMonth / 12.0;
            double restProductionProportion = 1.0 - firstProductionProportion;

            // The array is taken from GasProfile only to get a length of one entry per profile
            // year; every entry is then overwritten with the regas capacity.
            double[] gasProd = (double[])_Project.FieldDevProfile.Properties["GasProfile"].ToArray(CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.GasWellPeakFlowYearly).DefaultQUnit.ID);

            // Fill in gas production
            //
            for (int ix = 0; ix < gasProd.Length; ix++)
            { gasProd[ix] = regasCapacity_MMm3d; }

            // Components and opex arrays are fetched once and reused for every year. The opex
            // arrays are indexed by production year, and index productionYear - 1 supplies the
            // carried-over share.
            Scheduling.Component[] components = _Schedule.AllComponents();
            double[] opexFixed = _Opex.OpexFixed();
            double[] opexVariable = _Opex.OpexVariable();
            double[] opexTariff = _Opex.OpexTariff();
            double[] opexLeases = _Opex.OpexLeases();
            double[] opexCO2EmissionTax = _Opex.OpexCO2Emissions();

            // CO2 emission weights are not divided by 1e6 like the cost arrays. They are divided
            // by 1000 when written, to match the "000s" heading.
            double[] opexCO2EmissionWeight = _Opex.OpexCO2EmissionsWeight();
            // Onstream days are read here as a double in days; they scale each regas unit's daily
            // rates into yearly volumes.
            double onstreamDays_Days = _Project.FieldDevProfile.Properties["OnstreamDays"].ToDouble(QUnitID.Time_Days);

            // Holds a regas component while its send-out and condensate rates are read. It is
            // reassigned for every match in the loop.
            IComponentLngRegasOnshore regasComponent = null;

            // Extract production details
            //
            ArrayList productionInfo = new ArrayList();

            // Builds one RegasProductionInfo for each scheduled regas component found in the
            // project. SetProductionProfileCells later sums these per row.
            foreach (Scheduling.Component comp in components)
            {
                if (comp.ComponentType == ComponentType.LNGREGASONSHORE)
                {
                    // Schedule components are matched to project components by ID. A scheduled
                    // regas component with no project match adds no production.
                    QFieldDevComponent fieldDevComponent = ((QProject)_Project).FindComponent(comp.ID);
                    if (fieldDevComponent != null)
                    {
                        // Only the last matching component stays in regasComponent after the loop,
                        // but each match adds its own production info entry.
                        regasComponent = fieldDevComponent as IComponentLngRegasOnshore;

                        // regasComponent is dereferenced below without a null check. Every project
                        // component of regas type must therefore implement
                        // IComponentLngRegasOnshore.
                        RegasProductionInfo ri = new RegasProductionInfo();

                        // The component's end day is treated as the production start. It is
                        // converted to months and rounded, then one month is added and the month
                        // is offset by the schedule start month.
                        double startDays = comp.End;
                        double startDays_D = CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Days, QUnitID.Time_Months, startDays);
                        int roundedStartDays = Maths.Round(startDays_D);

                        // For example, if the conversion gives 11.6 months, rounding gives 12,
                        // adding one gives 13, and a schedule start month of 3 makes it 16.
                        ri.ProductionStartMonth = roundedStartDays + 1;
                        ri.ProductionStartMonth = ri.ProductionStartMonth + startMonth;

                        QUnitDatabase db = CoreUnitDatabase.QUnitDatabase;
                        QUnitCategory gasCat = db.GetQUnitCategory(QUnitCategoryID.GasStandardFlow);
                        // The daily send-out rate is multiplied by the onstream days to give a
                        // yearly gas volume, which is then converted into the default gas
                        // production unit.
                        double gasProductionRate = onstreamDays_Days * regasComponent.GasSendOutRate_MMscfd;
                        // For example, a 100 MMscfd send-out over 350 days gives 35,000, passed as
                        // a value in MMscf/d and converted into the default gas flow unit.
                        ri.GasProduction = gasCat.Convert(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day, gasCat.DefaultQUnit.ID, gasProductionRate);

                        double condensateExportRate_Mbbld = regasComponent.ExportRateCondensate_Mbbld;

                        // For example, 5 thousand bbl/d over 350 days gives 1,750. It is passed as
                        // thousand barrels per day and converted into the default oil flow unit.
                        double condensateProductionRate = onstreamDays_Days * condensateExportRate_Mbbld;
                        QUnitCategory volCat = db.GetQUnitCategory(QUnitCategoryID.OilFlow);
                        ri.CondProduction = volCat.Convert(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day, volCat.DefaultQUnit.ID, condensateProductionRate);

                        productionInfo.Add(ri);
                    }
                }
            }

            // With no matching regas component the array is empty. The production sums then stay 0
            // and no production cell is written.
            RegasProductionInfo[] productionList = (RegasProductionInfo[])productionInfo.ToArray(typeof(RegasProductionInfo));


            // row keeps its value after this loop, but the decommissioning code below sets it
            // again before using it.
            int row = 0;
            // productionYear counts the yearly rows since production began and selects the opex
            // array entries. Costs, opex and production are filled only for years up to
            // _ProjectLifeExcDecomm; later rows get just their year heading and style here.
            int productionYear = 0;

            // Create the yearly items
            //
            for (int index = startYear; index <= _ProjectLifeIncDecomm; index++)
            {
                // Determine cost row
                //
                row = 18 + index - 1;

                // Create year header data
                //
                Cell cell = Worksheet.Cells[row, ColumnMapper.YearlyHeading];
                // With a one-year life, the first test matches, so the single row gets the top-row
                // style.
                if (index == startYear)
                    cell.StyleName = "YearlyHeadingTopRow";
                else if (index == _ProjectLifeIncDecomm)
                    cell.StyleName = "YearlyHeadingBottomRow";
                else
                    cell.StyleName = "YearlyHeading";
                // Yearly headings count up from the schedule start year. For example, a start year
                // of 2030 gives 2030 for index 1.
                cell.Value = startYear + index - 1 + ScheduleStartYear() - 1;

                // Set Row style
                //
                cell = Worksheet.Cells[row, ColumnMapper.YearlyHeading + 1, row, ColumnMapper.YearlyGasProfile];
                // Every fifth year gets a separator style, unless it is the first or last row,
                // whose styles take precedence.
                if (index == startYear)
                    cell.StyleName = "YearlyDataTopRow";
                else if (index == _ProjectLifeIncDecomm)
                    cell.StyleName = "YearlyDataBottomRow";
                else if (index % 5 == 0)
                    cell.StyleName = "YearlyDataSeparator";
                else
                    cell.StyleName = "YearlyDataNormal";

                // Fill in data
                //
                if (index <= _ProjectLifeExcDecomm)
                {
                    // Determine start end end month
                    //
                    double startMonthNo;
                    double endMonthNo;
                    // For example, with a schedule start month of 3, the first year covers months
                    // 3 to 12 and the second year months 12 to 24.
                    if (index == startYear)
                    {
                        // The first year starts at the schedule start month and ends at month 12.
                        // Later years cover whole 12-month blocks counted from month 0.
                        startMonthNo = startMonth;
                        endMonthNo = 12;
                    }
                    else
                    {
                        // Later years are counted from month 0, so index 3 covers months 24 to 36
                        // whatever the start month is.
                        startMonthNo = 12 * (index - 1);
                        endMonthNo = startMonthNo + 12;
                    }

                    // Correct dates if adjusting to cost periods
                    //
                    CorrectCostPeriodDates(ref startMonthNo, ref endMonthNo);

                    // Convert month to days
                    //
                    double StartDay = CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Months, QUnitID.Time_Days, startMonthNo);
                    // Month numbers become day numbers here, because the CostPeriod calls take a
                    // start day and an end day.
                    double EndDay = CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Months, QUnitID.Time_Days, endMonthNo);

                    // This is reset each year, so it holds only the current year's regas facility
                    // cost.
                    double facilitiesCosts = 0.0;

                    // Sum all project cost components
                    //
                    ProjectCostsSchedule[] projCostSchedule = _Schedule.AllProjectCosts();

                    // With no project-cost schedules, the project-costs cell stays blank. The
                    // schedules are fetched again for every year.
                    if (projCostSchedule.Length > 0)
                    {
                        // Project costs are only written when they are positive, so zero years
                        // stay blank rather than showing 0.
                        double projectCosts = projCostSchedule.Sum(c => c.CostPeriod(StartDay, EndDay, _sectionType));

                        if (projectCosts > 0)
                        { SetSpreadFormula(Worksheet.Cells[row, ColumnMapper.YearlyProjectCosts], p2DP.Round(projectCosts).ToString(CultureInfo.InvariantCulture)); }
                    }

                    // Every scheduled component of regas type adds its cost for the period, so
                    // several regas units combine into one facilities figure.
                    foreach (Scheduling.Component comp in components)
                    {
                        if (comp.ComponentType == ComponentType.LNGREGASONSHORE)
                        {
                            // Facilities costs come in base currency units and are divided by 1e6
                            // to give millions.
                            facilitiesCosts += comp.CostPeriod(StartDay, EndDay);
                        }
                    }

                    // Fill in values
                    //
                    if (facilitiesCosts > 0)
                        SetSpreadFormula(Worksheet.Cells[row, ColumnMapper.CapexFacilities], p2DP.Round(facilitiesCosts / 1e6).ToString(CultureInfo.InvariantCulture));

                    // Production
                    //
                    if (_ProductionStartMonth < index * 12 - startMonth)
                    {
                        // The month determines whether we have to divide
                        // two years between if the production start month
                        //
                        productionYear++;
                        // productionYear is incremented before this test, so the first production
                        // row uses index 1 and only its remaining-months share. For example,
                        // schedule start month 3 and production start month 15 first pass the
                        // production test at index 2. The first month is (15 + 3) % 12 = 6, so
                        // that row carries 0.5 of opexFixed[1].
                        if (productionYear == 1)
                        {
                            // Array index productionYear starts at 1, so entry 0 of each opex
                            // array is only used as the "previous year" share in the second
                            // production year.
                            SetYearlyFormula(Worksheet, row, ColumnMapper.YearlyOpexFixed, opexFixed[productionYear] / 1e6 * restProductionProportion);
                            SetYearlyFormula(Worksheet, row, ColumnMapper.YearlyOpexVariable, opexVariable[productionYear] / 1e6 * restProductionProportion);
                            SetYearlyFormula(Worksheet, row, ColumnMapper.YearlyOpexTariffs, opexTariff[productionYear] / 1e6 * restProductionProportion);
                            SetYearlyFormula(Worksheet, row, ColumnMapper.YearlyOpexLeases, (opexLeases[productionYear] / 1e6 * restProductionProportion));
                            SetYearlyFormula(Worksheet, row, ColumnMapper.YearlyOpexCO2Emissions, (opexCO2EmissionTax[productionYear] / 1e6 * restProductionProportion));
                            // CO2 weight is divided by 1000 rather than 1e6, which gives thousands
                            // for the "000s" column.
                            SetYearlyFormula(Worksheet, row, ColumnMapper.YearlyCO2Emissions, (opexCO2EmissionWeight[productionYear] * restProductionProportion / 1000));

                            // ProductionProfileLngRegas
                            //
                            SetProductionProfileCells(row, productionList, restProductionProportion);
                        }
                        else
                        {
                            // Each full year blends this year's value by the remaining proportion
                            // with the previous year's value by the first proportion. For example,
                            // 0.75 × year n + 0.25 × year n-1.
                            if (productionYear <= _FieldLife)
                            {
                                // Full years are written only while productionYear is within both
                                // _FieldLife and _Opex.FieldLife. If _Opex.FieldLife is shorter,
                                // the years between get no opex or production.
                                if (productionYear <= _Opex.FieldLife)
                                {
                                    // Opex
                                    //
                                    SetYearlyFormula(Worksheet, row, ColumnMapper.YearlyOpexFixed,
                                        opexFixed[productionYear] / 1e6 * restProductionProportion +
                                        opexFixed[productionYear - 1] / 1e6 * firstProductionProportion);
                                    SetYearlyFormula(Worksheet, row, ColumnMapper.YearlyOpexVariable,
                                        opexVariable[productionYear] / 1e6 * restProductionProportion +
                                        opexVariable[productionYear - 1] / 1e6 * firstProductionProportion);
                                    SetYearlyFormula(Worksheet, row, ColumnMapper.YearlyOpexTariffs,
                                        opexTariff[productionYear] / 1e6 * restProductionProportion +
                                        opexTariff[productionYear - 1] / 1e6 * firstProductionProportion);
                                    SetYearlyFormula(Worksheet, row, ColumnMapper.YearlyOpexLeases,
                                        (opexLeases[productionYear] / 1e6 * restProductionProportion +
                                        opexLeases[productionYear - 1] / 1e6 * firstProductionProportion));
                                    SetYearlyFormula(Worksheet, row, ColumnMapper.YearlyOpexCO2Emissions,
                                        (opexCO2EmissionTax[productionYear] / 1e6 * restProductionProportion +
                                         opexCO2EmissionTax[productionYear - 1] / 1e6 * firstProductionProportion));
                                    SetYearlyFormula(Worksheet, row, ColumnMapper.YearlyCO2Emissions,
                                        (opexCO2EmissionWeight[productionYear] * restProductionProportion +
                                         opexCO2EmissionWeight[productionYear - 1] * firstProductionProportion) / 1000);

                                    // Production
                                    //
                                    SetProductionProfileCells(row, productionList, 1.0); // x1.0
                                }
                            }
                            else
                            {
                                // Opex
                                //
                                if (productionYear - 1 <= _Opex.FieldLife)
                                {
                                    // Opex
                                    //
                                    SetYearlyFormula(Worksheet, row, ColumnMapper.YearlyOpexFixed,
                                         opexFixed[productionYear - 1] / 1e6 * firstProductionProportion);
                                    // The year after field life carries only the previous year's
                                    // value, for the months before the start month. For example,
                                    // with both lives 10 and a first proportion of 0.5, production
                                    // year 11 gets 0.5 × opexFixed[10]. Year 12 fails
                                    // productionYear - 1 <= 10 and stays blank.
                                    SetYearlyFormula(Worksheet, row, ColumnMapper.YearlyOpexVariable,
                                        opexVariable[productionYear - 1] / 1e6 * firstProductionProportion);
                                    SetYearlyFormula(Worksheet, row, ColumnMapper.YearlyOpexTariffs,
                                        opexTariff[productionYear - 1] / 1e6 * firstProductionProportion);
                                    SetYearlyFormula(Worksheet, row, ColumnMapper.YearlyOpexLeases,
                                        (opexLeases[productionYear - 1] / 1e6 * firstProductionProportion));
                                    SetYearlyFormula(Worksheet, row, ColumnMapper.YearlyOpexCO2Emissions,
                                        (opexCO2EmissionTax[productionYear - 1] / 1e6 * firstProductionProportion));
                                    // Production in this last year is scaled by the same first
                                    // proportion as the opex above.
                                    SetYearlyFormula(Worksheet, row, ColumnMapper.YearlyCO2Emissions,
                                        opexCO2EmissionWeight[productionYear - 1] * firstProductionProportion / 1000);

                                    // Production
                                    //
                                    SetProductionProfileCells(row, productionList, firstProductionProportion);
                                }
                            }
                        }
                    }
                }
            }

            // Collects the decommissioning cost of every regas project component; that total is
            // then spread over the decommissioning months.
            double totalDecommCost = 0;

            // Determine total decommissioning cost
            //
            foreach (QFieldDevComponent myComponent in ((QProject)_Project).Components)
            {
                // Decommissioning cost is only taken from regas components that provide a default
                // decommissioning cost engine. Components with GhostedDecomm contribute 0.
                if (myComponent is IQDecommDefaultCostEngine && myComponent.ComponentType == ComponentType.LNGREGASONSHORE)
                {
                    // Components set for detailed decommissioning count only if they also
                    // implement IQDecommCostEngine. The others use the default engine's root cost.
                    if (myComponent.UseDetailedDecommissioning)
                    {
                        if (myComponent is IQDecommCostEngine)
                        {
                            // The root cost value is cast to double, and a component with
                            // GhostedDecomm set adds nothing.
                            double decommCost = myComponent.GhostedDecomm ? 0.0 : (double)((IQDecommCostEngine)myComponent).RootCostValue.CostValue;
                            totalDecommCost += decommCost;
                        }
                    }
                    else
                    {
                        double decommCost = myComponent.GhostedDecomm ? 0.0 : (double)((IQDecommDefaultCostEngine)myComponent).RootCostValue.CostValue;
                        totalDecommCost += decommCost;
                    }
                }
            }

            // Determine cost per year
            //
            double decommCostPerYear = totalDecommCost / _Decomm_months;

            // Determine decommisioning year row and number of months in first year
            //
            int firstYearDecommOffsetInMonths = (_ProductionStartMonth + startMonth + _DecommDelay_months) % 12;
            // For example, production start 6, schedule start 2, no delay and a 10-year field life
            // give 128 months. Then 128 / 12 = 10.67 rounds up to 11, giving row 29, and the
            // nonzero offset (6 + 2) % 12 = 8 moves it back to row 28.
            row = 18 + Maths.RoundUp((_ProductionStartMonth + startMonth + _DecommDelay_months + _FieldLife * 12) / 12.0);
            if (firstYearDecommOffsetInMonths > 0)
                row--;
            // This counts down as each year's months are written. If _Decomm_months is 0,
            // monthsInYear starts at 0 and no decommissioning cell is written.
            int monthsRemainingInDecomm = _Decomm_months;
            // The first year only gets the months left after the offset. For example, with an
            // offset of 8 and 30 months of decommissioning, the first year gets 4 months, then 12,
            // 12 and 2.
            int monthsInYear = Math.Min(monthsRemainingInDecomm + firstYearDecommOffsetInMonths, 12) - firstYearDecommOffsetInMonths;

            // Fill in years while there is remaining decommissioning
            //
            while (monthsInYear > 0)
            {
                // decommCostPerYear is the total divided by _Decomm_months, so this is the cost of
                // the months that fall in this year. For example, 60,000,000 over 30 months is
                // 2,000,000 a month, so a 4-month first year gets 8,000,000, written as 8.
                double decommCostInYear = monthsInYear * decommCostPerYear;

                // Fill in 'Decommissioning' value
                //
                SetSpreadFormula(Worksheet.Cells[row, ColumnMapper.YearlyDecomm], p2DP.Round(decommCostInYear / 1e6).ToString(CultureInfo.InvariantCulture));

                // Move to next year
                //
                row++;
                monthsRemainingInDecomm -= monthsInYear;
                // After the first year, each year takes either a full 12 months or whatever
                // remains, so the last partial year ends the loop.
                monthsInYear = Math.Min(monthsRemainingInDecomm, 12);
            }

            // Compensate for any wider CO2 emission column text header
            //
            Size co2EmissionHeaderSize = Worksheet.GetPreferredCellSize(12, ColumnMapper.YearlyCO2Emissions);
            // The preferred sizes of the header cell on row 12 and the total on row 16 are
            // measured after all content and styles are set. The width therefore fits what is
            // actually shown.
            Size co2EmissionValueSize = Worksheet.GetPreferredCellSize(16, ColumnMapper.YearlyCO2Emissions);
            // The column takes the wider of the header and 1.2 times the total cell's preferred
            // width, so neither is clipped.
            Worksheet.Columns[ColumnMapper.YearlyCO2Emissions].Width = (float)Math.Max(co2EmissionHeaderSize.Width, ((double)co2EmissionValueSize.Width) * 1.2);

            // Spacer row after totals row
            Worksheet.Rows[Worksheet.RowCount - 1].Height = 3;
        }


        /// <summary>
        /// Iterates every project component, not only scheduled ones, and adds the send-out rate of
        /// each regas component. The as cast yields null for a regas-type component without
        /// IComponentLngRegasOnshore, and the rate read then throws. No regas components give 0.
        /// For example, two units of 100 MMscfd give 200 MMscfd before the single conversion.
        /// </summary>
        private double GetCombinedLngSendOutRate_MMsm3d()
        {
            double combinedRate = 0;
            foreach (QFieldDevComponent comp in ((QProject)_Project).Components)
            {
                if (comp.ComponentType == ComponentType.LNGREGASONSHORE)
                {
                    double compRate = (comp as IComponentLngRegasOnshore).GasSendOutRate_MMscfd;
                    combinedRate += compRate;
                }
            }

            // Send-out rates from all regas components are summed in MMscfd and converted once to
            // MMm3/d.
            return CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.GasStandardFlow).Convert(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day, QUnitID.Gas_standard_flow_Million_standard_cubic_metres_per_day, combinedRate);
        }

        /// <summary>
        /// This function applies the production profile cells for the current period.
        /// </summary>
        private void SetProductionProfileCells(int Row, RegasProductionInfo[] RegasProduction, double FractionOfYear)
        {
            // Each summed value is rounded to two decimals, as BuildWorksheet does for its own
            // cells.
            QPrecision p2DP = new QPrecision(QPrecisionType.DecimalPlaces, 2);
            double gasProd = 0.0;
            double condProd = 0.0;

            // The same fraction applies to every component. For example, 36,500 and 18,250 of gas
            // with a fraction of 0.5 give 27,375.
            foreach (RegasProductionInfo rp in RegasProduction)
            {
                gasProd += rp.GasProduction * FractionOfYear;
                condProd += rp.CondProduction * FractionOfYear;
            }

            // Only positive totals are written, so zero leaves the cell blank. The cells are
            // reached through the Worksheet property, which must return the sheet BuildWorksheet
            // is filling.
            if (gasProd > 0)
            {
                SetSpreadFormula(
                    Worksheet.Cells[Row, ColumnMapper.YearlyGasProfile],
                    p2DP.Round(gasProd).ToString(CultureInfo.InvariantCulture));
            }

            if (condProd > 0)
            {
                SetSpreadFormula(
                    Worksheet.Cells[Row, ColumnMapper.YearlyCondProfile],
                    p2DP.Round(condProd).ToString(CultureInfo.InvariantCulture));
            }
        }


        /// <summary>
        /// This holds one entry per regas component, with its yearly gas and condensate in the
        /// default production units. ProductionStartMonth is set but not read here.
        /// </summary>
        struct RegasProductionInfo
        {
            /// <summary>
            /// Set from the component's end day in months plus the schedule start month.
            /// </summary>
            public int ProductionStartMonth;
            /// <summary>
            /// Yearly volumes in the default gas and oil flow units. SetProductionProfileCells
            /// scales them by the fraction of the year before summing.
            /// </summary>
            public double GasProduction, CondProduction;

        }
    }
}
