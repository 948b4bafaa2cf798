/*
 * Builds the offshore part of an investment profile as a spreadsheet and reads it back as an XML
 * summary. The sheet holds top-level cost totals, design production, and per-year columns for
 * costs, production and CO2. BuildWorksheet lays out fixed rows 0 to 17 and writes Spread formulas
 * that total the yearly rows. It then fills one row per project year from scheduling components,
 * production profiles, opex arrays and decommissioning cost engines. GetSummaryXml reads the
 * finished cells as invariant text, so it needs a sheet already built. Both methods use the
 * OffshoreColumnMapper for column positions and the same hard-coded row numbers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Globalization;
using System.Xml;
using System.Linq;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Domain.Scheduling;

namespace RalnoTo.Questor.Domain.Economics
{
    /// <summary>
    /// Section of type Offshore. The Worksheet, _Project, _Schedule, _Opex and the life and month
    /// values it reads are used unqualified and come from the base class, so they must be set
    /// before BuildWorksheet runs.
    /// </summary>
    class InvestmentProfileOffshoreSection : InvestmentProfileSection
    {
        /// <summary>
        /// Adds a new "Offshore" item under structureRoot and passes the node that Add returns to
        /// the base as this section's structure. Each construction therefore adds one such item to
        /// structureRoot. BuildWorksheet later clears and refills the node it reads through
        /// Structure.
        /// </summary>
        public InvestmentProfileOffshoreSection( OpexNode structureRoot ) : base( InvestmentProfileSectionType.Offshore, structureRoot.Add( new OpexItem( "Offshore", "Offshore") ) ) 
        {}
        
        /// <summary>
        /// Hides the base property with a typed view. The getter uses 'as', so if the base holds a
        /// mapper of another type it returns null, and every column lookup in this class then
        /// throws NullReferenceException. The setter stores the mapper on the base unchanged.
        /// </summary>
        protected new OffshoreColumnMapper ColumnMapper
        {
            get { return base.ColumnMapper as OffshoreColumnMapper; }
            set { base.ColumnMapper = value; }
        }

        /// <summary>
        /// Returns a fragment with two sibling elements. Summary carries the lifecycle cost and its
        /// cost per BOE as attributes. YearlyData holds one semicolon-terminated value per year row
        /// for each cost, production and CO2 column. The fragment is created by xmldoc, but the
        /// caller must attach it.
        /// </summary>
        public override XmlDocumentFragment GetSummaryXml( XmlDocument xmldoc )
        {
            var sheet = Worksheet;
            var xmlFragment = xmldoc.CreateDocumentFragment();

            var root = xmlFragment.AppendChild( xmldoc.CreateElement( "Summary" ) );

            var lifecycle = root.AppendChild( xmldoc.CreateElement( "Lifecycle" ) );
            XmlAttribute attr = xmldoc.CreateAttribute( "TotalCost" );
            // Row 2 of top-section column 5 holds the lifecycle cost formula written by
            // BuildWorksheet. Row 3 of the same column holds that cost divided by the BOE total.
            // The values are read as computed text, not as formulas.
            attr.Value = GetCellValueAsInvariantText(sheet, 2, ColumnMapper.TopSectionColumn5_Value);
            lifecycle.Attributes.Append(attr);
            attr = xmldoc.CreateAttribute( "CostPerBoe" );
            attr.Value = GetCellValueAsInvariantText(sheet, 3, ColumnMapper.TopSectionColumn5_Value);
            lifecycle.Attributes.Append( attr );

            // YearlyData gets its children in creation order. Costs is appended first, before the
            // loop, so it precedes Production and CO2EmissionQuantities in the output even though
            // those are filled from the same pass.
            var data = xmlFragment.AppendChild( xmldoc.CreateElement( "YearlyData" ) );

            // Yearly data: Costs
            var costs = data.AppendChild( xmldoc.CreateElement( "Costs" ) );
            // There is one builder per output element. Each collects its column's value for every
            // year during a single pass over the rows, so the element text can be assigned once
            // after the loop.
            StringBuilder yearly_projectcosts = new StringBuilder();
            StringBuilder yearly_oilvolume = new StringBuilder();
            StringBuilder yearly_condvolume = new StringBuilder();
            StringBuilder yearly_gasvolume = new StringBuilder();
            StringBuilder yearly_costs_opex = new StringBuilder();
            StringBuilder yearly_costs_opex_tariffs = new StringBuilder();
            StringBuilder yearly_costs_opex_leases = new StringBuilder();
            StringBuilder yearly_costs_opex_co2emission = new StringBuilder();
            StringBuilder yearly_costs_exploration = new StringBuilder();
            StringBuilder yearly_costs_appraisal = new StringBuilder();
            StringBuilder yearly_costs_seismic = new StringBuilder();
            StringBuilder yearly_costs_drilling_tangible = new StringBuilder();
            StringBuilder yearly_costs_drilling_intangible = new StringBuilder();
            StringBuilder yearly_costs_capex_subsea = new StringBuilder();
            StringBuilder yearly_costs_capex_pipeline = new StringBuilder();
            StringBuilder yearly_costs_capex_topsides = new StringBuilder();
            StringBuilder yearly_costs_capex_structures = new StringBuilder();
            StringBuilder yearly_costs_capex_floaters = new StringBuilder();
            StringBuilder yearly_costs_capex_other = new StringBuilder();
            StringBuilder yearly_costs_decomm = new StringBuilder();
            StringBuilder yearly_costs_co2_emission = new StringBuilder();
            // i is the index of the last row, the thin spacer row that BuildWorksheet adds below
            // the years, so the loop stops before it. For a 20-year life including
            // decommissioning, RowCount is 39 and i is 38. Rows 18 to 37 then give 20 values, each
            // followed by ';', so every string ends with a trailing separator and an empty cell
            // yields an empty slot.
            for ( int i = sheet.RowCount - 1, row = 18; row < i; ++row )
            {
                yearly_oilvolume.Append( GetCellValueAsInvariantText(sheet, row, ColumnMapper.YearlyOilProfile) ).Append( ";" );
                yearly_gasvolume.Append( GetCellValueAsInvariantText(sheet, row, ColumnMapper.YearlyGasProfile) ).Append(";");
                yearly_condvolume.Append( GetCellValueAsInvariantText(sheet, row, ColumnMapper.YearlyCondProfile) ).Append(";");
                
                // The year's single operating value is built from both the fixed and the variable
                // column by Get2ColumnValuesAsInvariantText. That combined text is later written
                // to the element named Fixed.
                yearly_costs_opex.Append(Get2ColumnValuesAsInvariantText(sheet, row, ColumnMapper.YearlyOpexFixed, ColumnMapper.YearlyOpexVariable)).Append(";");
                yearly_costs_opex_tariffs.Append(GetCellValueAsInvariantText(sheet, row, ColumnMapper.YearlyOpexTariffs)).Append(";");
                yearly_costs_opex_leases.Append(GetCellValueAsInvariantText(sheet, row, ColumnMapper.YearlyOpexLeases)).Append(";");
                yearly_costs_opex_co2emission.Append(GetCellValueAsInvariantText(sheet, row, ColumnMapper.YearlyOpexCO2Emissions)).Append(";");

                yearly_costs_exploration.Append(GetCellValueAsInvariantText(sheet, row, ColumnMapper.YearlyEAExplore)).Append(";");
                yearly_costs_seismic.Append(GetCellValueAsInvariantText(sheet, row, ColumnMapper.YearlyEASeismic)).Append(";");
                yearly_costs_appraisal.Append(GetCellValueAsInvariantText(sheet, row, ColumnMapper.YearlyEAAppraisal)).Append(";");
                yearly_costs_drilling_tangible.Append(GetCellValueAsInvariantText(sheet, row, ColumnMapper.YearlyDRTangible)).Append(";");
                yearly_costs_drilling_intangible.Append(GetCellValueAsInvariantText(sheet, row, ColumnMapper.YearlyDRIntangible)).Append(";");
                yearly_costs_capex_subsea.Append(GetCellValueAsInvariantText(sheet, row, ColumnMapper.YearlyCapexSubsea)).Append(";");
                yearly_costs_capex_pipeline.Append(GetCellValueAsInvariantText(sheet, row, ColumnMapper.YearlyCapexPipelines)).Append(";");
                yearly_costs_capex_topsides.Append(GetCellValueAsInvariantText(sheet, row, ColumnMapper.YearlyCapexTopsides)).Append(";");
                yearly_costs_capex_structures.Append(GetCellValueAsInvariantText(sheet, row, ColumnMapper.YearlyCapexStructures)).Append(";");
                yearly_costs_capex_floaters.Append(GetCellValueAsInvariantText(sheet, row, ColumnMapper.YearlyCapexFloaters)).Append(";");
                yearly_costs_capex_other.Append(GetCellValueAsInvariantText(sheet, row, ColumnMapper.YearlyCapexOther)).Append(";");
                yearly_costs_decomm.Append(GetCellValueAsInvariantText(sheet, row, ColumnMapper.YearlyDecomm)).Append( ";" );
                // Only the CO2 quantity column is read with the extra 1000 argument. Every cost
                // and production column uses the two-argument overload.
                yearly_costs_co2_emission.Append(GetCellValueAsInvariantText(sheet, row, ColumnMapper.YearlyCO2Emissions, 1000)).Append(";");
                yearly_projectcosts.Append( GetCellValueAsInvariantText(Worksheet, row, ColumnMapper.YearlyProjectCosts) ).Append( ";" );
            }

            // Production sits under YearlyData beside Costs, not inside it. The values are copied
            // unchanged from the yearly cells; no unit conversion happens here, whatever unit the
            // element names carry.
            var production = data.AppendChild( xmldoc.CreateElement( "Production" ) );
            production.AppendChild( xmldoc.CreateElement( "Liquid_MMbblyr" ) ).InnerText = yearly_oilvolume.ToString();
            production.AppendChild( xmldoc.CreateElement( "Cond_MMbblyr" ) ).InnerText = yearly_condvolume.ToString();
            production.AppendChild( xmldoc.CreateElement( "Gas_Bscfyr" ) ).InnerText = yearly_gasvolume.ToString();
            
            var opex = costs.AppendChild( xmldoc.CreateElement( "Opex" ) );
            // Opex has no separate Variable child. The variable OPEX column reaches the XML only
            // through the combined value written to Fixed.
            opex.AppendChild( xmldoc.CreateElement( "Fixed" ) ).InnerText = yearly_costs_opex.ToString();
            opex.AppendChild( xmldoc.CreateElement( "Tariffs" ) ).InnerText = yearly_costs_opex_tariffs.ToString();
            opex.AppendChild( xmldoc.CreateElement( "Leases" ) ).InnerText = yearly_costs_opex_leases.ToString();
            opex.AppendChild( xmldoc.CreateElement( "CO2Emissions" ) ).InnerText = yearly_costs_opex_co2emission.ToString();

            // This group has three children, mirroring the three E&A columns of the sheet.
            var ResearchAndAppraisal = costs.AppendChild( xmldoc.CreateElement( "ExplorationAndAppraisal" ) );
            ResearchAndAppraisal.AppendChild( xmldoc.CreateElement( "Exploration" ) ).InnerText = yearly_costs_exploration.ToString();
            ResearchAndAppraisal.AppendChild( xmldoc.CreateElement( "Seismic" ) ).InnerText = yearly_costs_seismic.ToString();
            ResearchAndAppraisal.AppendChild( xmldoc.CreateElement( "Appraisal" ) ).InnerText = yearly_costs_appraisal.ToString();

            // The tangible and intangible split here matches the split made by activity type when
            // the yearly drilling costs are accumulated in BuildWorksheet.
            var drilling = costs.AppendChild( xmldoc.CreateElement( "ProductionDrilling" ) );
            drilling.AppendChild( xmldoc.CreateElement( "Tangible" ) ).InnerText = yearly_costs_drilling_tangible.ToString();
            drilling.AppendChild( xmldoc.CreateElement( "Intangible" ) ).InnerText = yearly_costs_drilling_intangible.ToString();

            // Capex
            var capex = costs.AppendChild( xmldoc.CreateElement( "CapitalCosts" ) );
            capex.AppendChild( xmldoc.CreateElement( "Subsea" ) ).InnerText = yearly_costs_capex_subsea.ToString();
            capex.AppendChild( xmldoc.CreateElement( "Pipelines" ) ).InnerText = yearly_costs_capex_pipeline.ToString();
            capex.AppendChild( xmldoc.CreateElement( "Topsides" ) ).InnerText = yearly_costs_capex_topsides.ToString();
            capex.AppendChild( xmldoc.CreateElement( "Structures" ) ).InnerText = yearly_costs_capex_structures.ToString();
            capex.AppendChild( xmldoc.CreateElement( "Floaters" ) ).InnerText = yearly_costs_capex_floaters.ToString();
            capex.AppendChild( xmldoc.CreateElement( "OtherFacilities" ) ).InnerText = yearly_costs_capex_other.ToString();
            
            // Decomm
            var decomm = costs.AppendChild( xmldoc.CreateElement( "Decommissioning" ) );
            // Decommissioning is nested twice: a group element holds a child of the same name,
            // which carries the yearly text.
            decomm.AppendChild( xmldoc.CreateElement( "Decommissioning" ) ).InnerText = yearly_costs_decomm.ToString();

            // CO2 Emissions
            var co2_emissions = data.AppendChild(xmldoc.CreateElement("CO2EmissionQuantities"));
            // CO2 quantities go under YearlyData rather than Costs. The CO2 tax stays under Opex
            // as a cost.
            co2_emissions.AppendChild(xmldoc.CreateElement("CO2Emissions_TeYr")).InnerText = yearly_costs_co2_emission.ToString();

            // Project costs
            var projectCostData = costs.AppendChild( xmldoc.CreateElement( "ProjectCosts" ) );
            // ProjectCosts is appended to Costs after Decommissioning, so it is the last child of
            // Costs even though its column is read first in the loop.
            projectCostData.AppendChild( xmldoc.CreateElement( "ProjectCosts" ) ).InnerText = yearly_projectcosts.ToString();

            return xmlFragment;
        }

        /// <summary>
        /// Builds the whole sheet in one pass: header rows 1 to 6, hidden helper rows 10 and 15,
        /// headings in rows 12 and 13, totals in row 16, then one row per project year from row 18.
        /// Formulas use fixed row numbers chosen here, so shifting a row means updating every
        /// GetFormulaReference call and GetSummaryXml. Each call clears Structure and recreates its
        /// nodes.
        /// </summary>
        protected override void BuildWorksheet(SheetView Worksheet)
        {
            // A MainProduct value of true means oil is the main product; false selects condensate.
            // This decides which liquid design rate appears in row 9 and which column receives the
            // main production profile in every year row.
            bool condensateMainProduct_bln = !_Project.FieldDevProfile.Properties[ "MainProduct" ].ToBoolean(); // Oil or Condensate?
            int mainProductProfileColumn_int = condensateMainProduct_bln ? ColumnMapper.YearlyCondProfile : ColumnMapper.YearlyOilProfile;
            // Every number written as a plain value from computed data passes through this
            // precision, which is set to two significant figures. Formulas themselves are not
            // rounded.
            QPrecision precision_qp = new QPrecision(QPrecisionType.SignificantFigures, 2);

            Worksheet.VerticalGridLine = new GridLine( GridLineType.None );
            Worksheet.HorizontalGridLine = new GridLine( GridLineType.None );

            // Setup worksheet size, with one extra row at the bottom.
            Worksheet.RowCount = 18 + _ProjectLifeIncDecomm + 1;
            // The gas profile column is the last column of the sheet, so every mapped column must
            // lie at or left of it to exist.
            Worksheet.ColumnCount = ColumnMapper.YearlyGasProfile + 1;

            // These defaults (background style, 15-point rows, 65-point columns) are set first.
            // The individual rows and cells below then override them, so the order matters.
            Worksheet.Cells[ 0, 0, Worksheet.RowCount - 1, Worksheet.ColumnCount - 1 ].StyleName = "MainBackground";
            Worksheet.Rows[ 0, Worksheet.RowCount - 1 ].Height = 15f;
            Worksheet.Columns[ 0, Worksheet.ColumnCount - 1 ].Width = 65f;

            // Setup the section title and information about the section
            Worksheet.Rows[0].Height = 3f;
            Worksheet.Cells[1, ColumnMapper.TopSectionColumn1_Label].Text = "OFFSHORE INVESTMENT AND PRODUCTION PROFILES";
            Worksheet.Cells[1, ColumnMapper.TopSectionColumn1_Label].StyleName = "Title";

            // Label and value cells span two and five columns. Later text in the cells they cover
            // stays hidden under the span.
            Worksheet.Cells[2, ColumnMapper.TopSectionColumn1_Label].ColumnSpan = 2;
            Worksheet.Cells[2, ColumnMapper.TopSectionColumn1_Label].Text = "Project name";
            Worksheet.Cells[2, ColumnMapper.TopSectionColumn1_Label].StyleName = "TopSectionTitleUpper";
            Worksheet.Cells[2, ColumnMapper.TopSectionColumn1_Value].ColumnSpan = 5;
            Worksheet.Cells[2, ColumnMapper.TopSectionColumn1_Value].Text = _Project.FieldDevProfile.Properties[ "ProjectName" ].ToString();
            Worksheet.Cells[2, ColumnMapper.TopSectionColumn1_Value].StyleName = "TopSectionDataUpperText";

            Worksheet.Cells[2, ColumnMapper.TopSectionColumn4_Label].ColumnSpan = 2;
            Worksheet.Cells[2, ColumnMapper.TopSectionColumn4_Label].Text = "Capital cost";
            Worksheet.Cells[2, ColumnMapper.TopSectionColumn4_Label].StyleName = "TopSectionTitleUpper";

            // Capital cost adds the E&A, drilling and facilities totals in row 5 and the
            // project-costs total in row 16. It excludes operating and decommissioning costs. The
            // number passed to StringBuilder is only an initial capacity; the builder grows as
            // references are appended.
            StringBuilder FormulaBuilder = new StringBuilder( "SUM(", 13 );
            FormulaBuilder.Append( GetFormulaReference( 5, ColumnMapper.TopSectionColumn1_Value ) ).Append( "," )
                          .Append( GetFormulaReference( 5, ColumnMapper.TopSectionColumn2_Value ) ).Append( "," )
                          .Append( GetFormulaReference( 5, ColumnMapper.TopSectionColumn3_Value ) ).Append( "," )
                          .Append( GetFormulaReference( 16, ColumnMapper.YearlyProjectCosts ) ).Append( ")" );
            SetSpreadFormula( Worksheet.Cells[ 2, ColumnMapper.TopSectionColumn4_Value ], FormulaBuilder.ToString() );                      

            Worksheet.Cells[2, ColumnMapper.TopSectionColumn4_Value].StyleName = "TopSectionDataUpper";

            Worksheet.Cells[2, ColumnMapper.TopSectionColumn5_Label].ColumnSpan = 2;
            Worksheet.Cells[2, ColumnMapper.TopSectionColumn5_Label].Text = "Lifecycle cost";
            Worksheet.Cells[2, ColumnMapper.TopSectionColumn5_Label].StyleName = "TopSectionTitleUpper";
            
            // Lifecycle cost sums row 16 across the column range from project costs to
            // decommissioning. It therefore includes every column the mapper places between those
            // two, so moving a production or CO2 column into that range would add it to the total.
            FormulaBuilder = new StringBuilder( "SUM(", 0 + 10 );
            FormulaBuilder.Append( GetFormulaReference( 16, ColumnMapper.YearlyProjectCosts ) ).Append( ":" )
                          .Append( GetFormulaReference( 16, ColumnMapper.YearlyDecomm ) ).Append( ")" );
            SetSpreadFormula( Worksheet.Cells[ 2, ColumnMapper.TopSectionColumn5_Value ], FormulaBuilder.ToString() );

            Worksheet.Cells[2, ColumnMapper.TopSectionColumn5_Value].StyleName = "TopSectionDataUpper";

            Worksheet.Cells[3, ColumnMapper.TopSectionColumn1_Label].ColumnSpan = 2;
            string currencySymbol_str, currencyName_str;
            // When OffOn is true, currency comes from JetDBReader.Cost; otherwise from
            // CostOnshore. The symbol builds the "millions" label, which is also passed below as
            // the unit text of every cost column.
            if ( _Project.FieldDevProfile.Properties.Items( "OffOn" ).ToBoolean() )
            {
                currencySymbol_str = JetDBReader.Cost.GetCurrencySymbol();
                currencyName_str = JetDBReader.Cost.GetCurrencyName();
            }
            else
            {
                currencySymbol_str = JetDBReader.CostOnshore.GetCurrencySymbol();
                currencyName_str = JetDBReader.CostOnshore.GetCurrencyName();
            }
            string scaleAndCurrency_str = string.Format("millions {0}", currencySymbol_str);
            Worksheet.Cells[ 3,  ColumnMapper.TopSectionColumn1_Label ].Text = string.Format( "Currency ({0})", scaleAndCurrency_str );
            Worksheet.Cells[ 3, ColumnMapper.TopSectionColumn1_Label ].StyleName = "TopSectionTitleLower";
            Worksheet.Cells[ 3, ColumnMapper.TopSectionColumn1_Value ].ColumnSpan = 5;
            Worksheet.Cells[ 3, ColumnMapper.TopSectionColumn1_Value ].Text = currencyName_str;
            Worksheet.Cells[3, ColumnMapper.TopSectionColumn1_Value].StyleName = "TopSectionDataLowerText";

            Worksheet.Cells[ 3, ColumnMapper.TopSectionColumn4_Label ].ColumnSpan = 2;
            Worksheet.Cells[ 3, ColumnMapper.TopSectionColumn4_Label ].Text = "Cost/BOE";
            Worksheet.Cells[3, ColumnMapper.TopSectionColumn4_Label].StyleName = "TopSectionTitleLower";
            // Row 10 of the oil column holds the summed field volume and row 10 of the condensate
            // column the BOE total, both written further down. The IF yields 0 when no volume is
            // produced; otherwise it gives cost per BOE. For example, a capital cost of 500 over
            // 250 million BOE gives 2.
            FormulaBuilder = new StringBuilder("IF(");
            FormulaBuilder.Append( GetFormulaReference( 10, ColumnMapper.YearlyOilProfile) ).Append( ">0," )
                          .Append( GetFormulaReference( 2, ColumnMapper.TopSectionColumn4_Value ) ).Append( "/" )
                          .Append( GetFormulaReference( 10, ColumnMapper.YearlyCondProfile ) ).Append( ",0)" ); // Division by zero safety
            SetSpreadFormula( Worksheet.Cells[3, ColumnMapper.TopSectionColumn4_Value], FormulaBuilder.ToString());
            Worksheet.Cells[3, ColumnMapper.TopSectionColumn4_Value].StyleName = "TopSectionDataLower";
            
            Worksheet.Cells[ 3, ColumnMapper.TopSectionColumn5_Label ].ColumnSpan = 2;
            Worksheet.Cells[ 3, ColumnMapper.TopSectionColumn5_Label ].Text = "Cost/BOE";
            Worksheet.Cells[3, ColumnMapper.TopSectionColumn5_Label].StyleName = "TopSectionTitleLower";
            // Same construction for the lifecycle cost in row 2, column 5. GetSummaryXml reads
            // this cell back as CostPerBoe.
            FormulaBuilder = new StringBuilder("IF(");
            FormulaBuilder.Append(GetFormulaReference(10, ColumnMapper.YearlyOilProfile)).Append(">0,")
                          .Append(GetFormulaReference(2, ColumnMapper.TopSectionColumn5_Value)).Append("/")
                          .Append(GetFormulaReference(10, ColumnMapper.YearlyCondProfile)).Append(",0)"); // Division by zero safety
            SetSpreadFormula(Worksheet.Cells[3, ColumnMapper.TopSectionColumn5_Value], FormulaBuilder.ToString());
            Worksheet.Cells[3, ColumnMapper.TopSectionColumn5_Value].StyleName = "TopSectionDataLower";
            
            Worksheet.Cells[5, ColumnMapper.TopSectionColumn1_Label].ColumnSpan = 2;
            Worksheet.Cells[5, ColumnMapper.TopSectionColumn1_Label].Text = "E & A cost";
            Worksheet.Cells[5, ColumnMapper.TopSectionColumn1_Label].StyleName = "TopSectionTitleUpper";

            FormulaBuilder = new StringBuilder("SUM(", 10);
            // The range runs from the explore column to the appraisal column, so it covers
            // whatever columns the mapper places between them. The row 12 heading gives this group
            // three columns.
            FormulaBuilder.Append( GetFormulaReference( 16, ColumnMapper.YearlyEAExplore ) ).Append( ":" )
                          .Append( GetFormulaReference( 16, ColumnMapper.YearlyEAAppraisal ) ).Append( ")" );
            SetSpreadFormula(Worksheet.Cells[5, ColumnMapper.TopSectionColumn1_Value], FormulaBuilder.ToString());

            Worksheet.Cells[5, ColumnMapper.TopSectionColumn1_Value].StyleName = "TopSectionDataUpper";

            Worksheet.Cells[5, ColumnMapper.TopSectionColumn2_Label].ColumnSpan = 2;
            Worksheet.Cells[5, ColumnMapper.TopSectionColumn2_Label].Text = "Drilling cost";
            Worksheet.Cells[5, ColumnMapper.TopSectionColumn2_Label].StyleName = "TopSectionTitleUpper";
            
            FormulaBuilder = new StringBuilder("SUM(", 10);
            // Tangible to intangible, matching the two-column drilling heading in row 12.
            FormulaBuilder.Append( GetFormulaReference( 16, ColumnMapper.YearlyDRTangible ) ).Append( ":" )
                          .Append( GetFormulaReference( 16, ColumnMapper.YearlyDRIntangible ) ).Append( ")" );
            SetSpreadFormula(Worksheet.Cells[5, ColumnMapper.TopSectionColumn2_Value], FormulaBuilder.ToString());

            Worksheet.Cells[5, ColumnMapper.TopSectionColumn2_Value].StyleName = "TopSectionDataUpper";

            Worksheet.Cells[5, ColumnMapper.TopSectionColumn3_Label].ColumnSpan = 2;
            Worksheet.Cells[5, ColumnMapper.TopSectionColumn3_Label].Text = "Facilities cost";
            Worksheet.Cells[5, ColumnMapper.TopSectionColumn3_Label].StyleName = "TopSectionTitleUpper";
            
            FormulaBuilder = new StringBuilder("SUM(", 10);
            // Subsea to other facilities. The range relies on the six facility columns being
            // contiguous, as the six-column heading in row 12 assumes.
            FormulaBuilder.Append( GetFormulaReference( 16, ColumnMapper.YearlyCapexSubsea ) ).Append( ":" )
                          .Append( GetFormulaReference( 16, ColumnMapper.YearlyCapexOther ) ).Append( ")" );
            SetSpreadFormula(Worksheet.Cells[5, ColumnMapper.TopSectionColumn3_Value], FormulaBuilder.ToString());

            Worksheet.Cells[5, ColumnMapper.TopSectionColumn3_Value].StyleName = "TopSectionDataUpper";
            
            Worksheet.Cells[5, ColumnMapper.TopSectionColumn4_Label].ColumnSpan = 2;
            Worksheet.Cells[5, ColumnMapper.TopSectionColumn4_Label].Text = "Operating cost";
            Worksheet.Cells[5, ColumnMapper.TopSectionColumn4_Label].StyleName = "TopSectionTitleUpper";
            
            FormulaBuilder = new StringBuilder("SUM(", 10);
            // Fixed OPEX through the CO2 tax column, matching the five-column operating heading in
            // row 12.
            FormulaBuilder.Append( GetFormulaReference( 16, ColumnMapper.YearlyOpexFixed ) ).Append( ":" )
                          .Append( GetFormulaReference( 16, ColumnMapper.YearlyOpexCO2Emissions ) ).Append( ")" );
            SetSpreadFormula(Worksheet.Cells[5, ColumnMapper.TopSectionColumn4_Value], FormulaBuilder.ToString());

            Worksheet.Cells[5, ColumnMapper.TopSectionColumn4_Value].StyleName = "TopSectionDataUpper";
            
            Worksheet.Cells[5, ColumnMapper.TopSectionColumn5_Label].ColumnSpan = 2;
            Worksheet.Cells[5, ColumnMapper.TopSectionColumn5_Label].Text = "Decommission cost";
            Worksheet.Cells[5, ColumnMapper.TopSectionColumn5_Label].StyleName = "TopSectionTitleUpper";

            // The decommission total is a plain reference to the row 16 decommissioning total. The
            // builder only carries that reference text into SetSpreadFormula.
            FormulaBuilder = new StringBuilder( GetFormulaReference( 16, ColumnMapper.YearlyDecomm ), 20);
            SetSpreadFormula(Worksheet.Cells[ 5, ColumnMapper.TopSectionColumn5_Value ], FormulaBuilder.ToString());
            Worksheet.Cells[5, ColumnMapper.TopSectionColumn5_Value].StyleName = "TopSectionDataUpper";

            // The abbreviations come from each category's default unit, so the column labels
            // follow whatever default the unit database holds. The production profiles below are
            // read in the same default units.
            string volume_unitText = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory( QUnitCategoryID.LiquidVolume ).DefaultQUnit.Abbr;
            string volumelarge_unitText = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory( QUnitCategoryID.GasStandardVolume ).DefaultQUnit.Abbr;
            string mass_unitText = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory( QUnitCategoryID.MassLarge ).DefaultQUnit.Abbr;

            Worksheet.Cells[1,  ColumnMapper.TopSectionColumn3_Label ].ColumnSpan = 2;
            Worksheet.Cells[ 1,  ColumnMapper.TopSectionColumn3_Label ].Text = "BOE/bbl Oil";
            Worksheet.Cells[1, ColumnMapper.TopSectionColumn3_Label].StyleName = "TopSectionTitleUpper";
            Worksheet.Cells[ 2, ColumnMapper.TopSectionColumn3_Label ].ColumnSpan = 2;
            Worksheet.Cells[ 2, ColumnMapper.TopSectionColumn3_Label ].Text = "BOE/bbl Condensate";
            Worksheet.Cells[2, ColumnMapper.TopSectionColumn3_Label].StyleName = "TopSectionTitleMiddle";
            Worksheet.Cells[ 3, ColumnMapper.TopSectionColumn3_Label ].ColumnSpan = 2;
            Worksheet.Cells[ 3, ColumnMapper.TopSectionColumn3_Label ].Text = "BOE/Mscf Gas";
            Worksheet.Cells[3, ColumnMapper.TopSectionColumn3_Label].StyleName = "TopSectionTitleLower";

            // BOE factors are written as invariant-culture numbers so the sheet always sees '.' as
            // the decimal mark, regardless of UI culture. Rows 1 to 3 of column 3 feed the BOE
            // formula in row 10.
            SetSpreadFormula(Worksheet.Cells[ 1, ColumnMapper.TopSectionColumn3_Value ], _Project.FieldDevProfile.Properties[ "BoeOilEquivalent" ].ToDouble( QUnitID.Dimensionless_Dimensionless ).ToString(CultureInfo.InvariantCulture) );
            Worksheet.Cells[1, ColumnMapper.TopSectionColumn3_Value].StyleName = "TopSectionDataUpper";
            SetSpreadFormula(Worksheet.Cells[ 2, ColumnMapper.TopSectionColumn3_Value ], _Project.FieldDevProfile.Properties[ "BoeCondensateEquivalent" ].ToDouble( QUnitID.Dimensionless_Dimensionless ).ToString(CultureInfo.InvariantCulture) );
            Worksheet.Cells[2, ColumnMapper.TopSectionColumn3_Value].StyleName = "TopSectionDataMiddle";
            SetSpreadFormula(Worksheet.Cells[ 3, ColumnMapper.TopSectionColumn3_Value ], _Project.FieldDevProfile.Properties[ "BoeGasEquivalent" ].ToDouble( QUnitID.Dimensionless_Dimensionless ).ToString(CultureInfo.InvariantCulture) );
            Worksheet.Cells[3, ColumnMapper.TopSectionColumn3_Value].StyleName = "TopSectionDataLower";

            Worksheet.Cells[6, ColumnMapper.TopSectionColumn1_Label].ColumnSpan = 2;
            Worksheet.Cells[6, ColumnMapper.TopSectionColumn1_Label].Text = "Cost/BOE";
            Worksheet.Cells[6, ColumnMapper.TopSectionColumn1_Label].StyleName = "TopSectionTitleLower";
            // Row 6 gives each row-5 category total per BOE. It divides by the BOE total in row 10
            // under the same zero-volume test as the headline figures.
            FormulaBuilder = new StringBuilder( "IF(" );
            FormulaBuilder.Append( GetFormulaReference(10, ColumnMapper.YearlyOilProfile) ).Append( ">0," )
                          .Append( GetFormulaReference(5, ColumnMapper.TopSectionColumn1_Value) ).Append( "/" )
                          .Append( GetFormulaReference( 10, ColumnMapper.YearlyCondProfile ) ).Append(",0)"); // Division by zero safety
            SetSpreadFormula( Worksheet.Cells[ 6, ColumnMapper.TopSectionColumn1_Value ], FormulaBuilder.ToString() );
            Worksheet.Cells[6, ColumnMapper.TopSectionColumn1_Value].StyleName = "TopSectionDataLower";

            Worksheet.Cells[6, ColumnMapper.TopSectionColumn2_Label].ColumnSpan = 2;
            Worksheet.Cells[6, ColumnMapper.TopSectionColumn2_Label].Text = "Cost/BOE";
            Worksheet.Cells[6, ColumnMapper.TopSectionColumn2_Label].StyleName = "TopSectionTitleLower";
            FormulaBuilder = new StringBuilder("IF(");
            FormulaBuilder.Append(GetFormulaReference(10, ColumnMapper.YearlyOilProfile)).Append(">0,")
                          .Append(GetFormulaReference(5, ColumnMapper.TopSectionColumn2_Value)).Append("/")
                          .Append(GetFormulaReference(10, ColumnMapper.YearlyCondProfile)).Append(",0)"); // Division by zero safety
            SetSpreadFormula(Worksheet.Cells[6, ColumnMapper.TopSectionColumn2_Value], FormulaBuilder.ToString());
            Worksheet.Cells[6, ColumnMapper.TopSectionColumn2_Value].StyleName = "TopSectionDataLower";

            Worksheet.Cells[6, ColumnMapper.TopSectionColumn3_Label].ColumnSpan = 2;
            Worksheet.Cells[6, ColumnMapper.TopSectionColumn3_Label].Text = "Cost/BOE";
            Worksheet.Cells[6, ColumnMapper.TopSectionColumn3_Label].StyleName = "TopSectionTitleLower";
            FormulaBuilder = new StringBuilder("IF(");
            FormulaBuilder.Append(GetFormulaReference(10, ColumnMapper.YearlyOilProfile)).Append(">0,")
                          .Append(GetFormulaReference(5, ColumnMapper.TopSectionColumn3_Value)).Append("/")
                          .Append(GetFormulaReference(10, ColumnMapper.YearlyCondProfile)).Append(",0)"); // Division by zero safety
            SetSpreadFormula(Worksheet.Cells[6, ColumnMapper.TopSectionColumn3_Value], FormulaBuilder.ToString());
            Worksheet.Cells[6, ColumnMapper.TopSectionColumn3_Value].StyleName = "TopSectionDataLower";
            
            Worksheet.Cells[6, ColumnMapper.TopSectionColumn4_Label].ColumnSpan = 2;
            Worksheet.Cells[6, ColumnMapper.TopSectionColumn4_Label].Text = "Cost/BOE";
            Worksheet.Cells[6, ColumnMapper.TopSectionColumn4_Label].StyleName = "TopSectionTitleLower";
            FormulaBuilder = new StringBuilder("IF(");
            FormulaBuilder.Append(GetFormulaReference(10, ColumnMapper.YearlyOilProfile)).Append(">0,")
                          .Append(GetFormulaReference(5, ColumnMapper.TopSectionColumn4_Value)).Append("/")
                          .Append(GetFormulaReference(10, ColumnMapper.YearlyCondProfile)).Append(",0)"); // Division by zero safety
            SetSpreadFormula(Worksheet.Cells[6, ColumnMapper.TopSectionColumn4_Value], FormulaBuilder.ToString());
            Worksheet.Cells[6, ColumnMapper.TopSectionColumn4_Value].StyleName = "TopSectionDataLower";

            Worksheet.Cells[6, ColumnMapper.TopSectionColumn5_Label].ColumnSpan = 2;
            Worksheet.Cells[6, ColumnMapper.TopSectionColumn5_Label].Text = "Cost/BOE";
            Worksheet.Cells[6, ColumnMapper.TopSectionColumn5_Label].StyleName = "TopSectionTitleLower";
            FormulaBuilder = new StringBuilder("IF(");
            FormulaBuilder.Append(GetFormulaReference(10, ColumnMapper.YearlyOilProfile)).Append(">0,")
                          .Append(GetFormulaReference(5, ColumnMapper.TopSectionColumn5_Value)).Append("/")
                          .Append(GetFormulaReference(10, ColumnMapper.YearlyCondProfile)).Append(",0)"); // Division by zero safety
            SetSpreadFormula(Worksheet.Cells[6, ColumnMapper.TopSectionColumn5_Value], FormulaBuilder.ToString());
            Worksheet.Cells[6, ColumnMapper.TopSectionColumn5_Value].StyleName = "TopSectionDataLower";

            // Setup the yearly profiles
            Worksheet.Rows[7].Height = 3;

            // The "Design production" heading spans the three production columns; their one-year
            // design volumes go in row 9 below it.
            Worksheet.Cells[8, ColumnMapper.YearlyOilProfile].ColumnSpan = 3;
            Worksheet.Cells[8, ColumnMapper.YearlyOilProfile].StyleName = "HeadingLeft";
            Worksheet.Cells[8, ColumnMapper.YearlyOilProfile].Text = "Design production";
            
            Worksheet.Cells[9, ColumnMapper.YearlyOilProfile, 9, ColumnMapper.YearlyGasProfile].StyleName = "TopSectionDataLower"; // Divide input area

            // OnstreamDays turns daily design rates into annual volumes. For example, 10000 Mscf/d
            // over 350 days gives 3,500,000 Mscf, before display conversion and rounding.
            int TotalDays_int = _Project.FieldDevProfile.Properties[ "OnstreamDays" ].ToInt();

            double YearGasVolume_dbl = 0;
	        double YearGasVolumeMscf_dbl = 0;

            // Only the main product's liquid volume is written; the other liquid cell in row 9
            // stays empty. Gas uses the rate paired with the main product: GasProductionDesignRate
            // for condensate, AssociatedGasDesignRate for oil.
            if ( condensateMainProduct_bln )
            {
                double CondProductionRate_dbl = _Project.FieldDevProfile.Properties[ "AssociatedLiquidDesignRate" ].ToDouble( QUnitID.Liquid_volume_flow_Cubic_metres_per_day );
                YearGasVolume_dbl = _Project.FieldDevProfile.Properties[ "GasProductionDesignRate" ].ToDouble( QUnitID.Gas_standard_flow_Thousand_standard_cubic_feet_per_day );
                // The rate is read in cubic metres per day, so rate times days gives cubic metres
                // per year. Convert then turns that cubic-metre value into the number shown in the
                // liquid-volume category.
                double YearCondVolume_dbl = CondProductionRate_dbl * TotalDays_int;
                double displayValue_dbl = CoreUnitDatabase.Convert( QUnitCategoryID.LiquidVolume, QUnitID.Liquid_volume_Cubic_metre, YearCondVolume_dbl );
                SetSpreadFormula( Worksheet.Cells[ 9, ColumnMapper.YearlyCondProfile ], precision_qp.Round(displayValue_dbl).ToString(CultureInfo.InvariantCulture) );
            }
            else
            {
                double OilProductionRate_dbl = _Project.FieldDevProfile.Properties[ "OilProductionDesignRate" ].ToDouble( QUnitID.Liquid_volume_flow_Cubic_metres_per_day );
                YearGasVolume_dbl = _Project.FieldDevProfile.Properties[ "AssociatedGasDesignRate" ].ToDouble( QUnitID.Gas_standard_flow_Thousand_standard_cubic_feet_per_day );
                double YearOilVolume_dbl = OilProductionRate_dbl * TotalDays_int;
                double displayValue_dbl = CoreUnitDatabase.Convert( QUnitCategoryID.LiquidVolume, QUnitID.Liquid_volume_Cubic_metre, YearOilVolume_dbl );
                SetSpreadFormula( Worksheet.Cells[ 9, ColumnMapper.YearlyOilProfile ], precision_qp.Round(displayValue_dbl).ToString( CultureInfo.InvariantCulture ) );
            }

            YearGasVolumeMscf_dbl = YearGasVolume_dbl * TotalDays_int;
	        // Annual gas in thousand standard cubic feet is converted in the gas-volume category
	        // for display, then rounded to the section precision.
	        double YearGasVolumeDisplay_dbl = CoreUnitDatabase.Convert(QUnitCategoryID.GasStandardVolume, QUnitID.Gas_standard_volume_Thousand_standard_cubic_feet, YearGasVolumeMscf_dbl);
            SetSpreadFormula( Worksheet.Cells[9, ColumnMapper.YearlyGasProfile]
                   , precision_qp.Round(YearGasVolumeDisplay_dbl).ToString(CultureInfo.InvariantCulture) ); // Using invariant to avoid thousands separators in number string

            // Row 10 is hidden but still calculated. The cost-per-BOE formulas in rows 3 and 6
            // depend on its two cells.
            Worksheet.Rows[10].Height = 0;

            // Generate the total field volume set to the right of the field volume divider.
            FormulaBuilder = new StringBuilder( "SUM(" );
            // This SUM adds the oil, condensate and gas totals of row 16 in their own units. The
            // result is used only as the nonzero-production test in the IF formulas.
            FormulaBuilder.Append( GetFormulaReference( 16, ColumnMapper.YearlyOilProfile ) ).Append( ":" )
                          .Append( GetFormulaReference( 16, ColumnMapper.YearlyGasProfile)).Append( ")" );
            SetSpreadFormula( Worksheet.Cells[ 10, ColumnMapper.YearlyOilProfile ], FormulaBuilder.ToString());

            // Generate the boe sum, in millions of BOE as the costs are in millions
            // boe = (oil MMbbl * boe/bbl) + (cond MMbbl * boe/bbl) + (gas Bscf * boe/Mscf)
            FormulaBuilder = new StringBuilder(GetFormulaReference( 1, ColumnMapper.TopSectionColumn3_Value ) );
            // The factors in column 3, rows 1 to 3, multiply the converted totals in hidden row
            // 15. For example, 100 MMbbl oil at 1 BOE/bbl plus 600 Bscf gas at 0.17 BOE/Mscf gives
            // 100 + 102 = 202 million BOE.
            FormulaBuilder.Append( "*" ).Append( GetFormulaReference( 15, ColumnMapper.YearlyOilProfile ) ).Append( "+" )
                          .Append( GetFormulaReference( 2, ColumnMapper.TopSectionColumn3_Value ) ).Append( "*" ).Append( GetFormulaReference( 15, ColumnMapper.YearlyCondProfile ) ).Append( "+" )
                          .Append( GetFormulaReference( 3, ColumnMapper.TopSectionColumn3_Value ) ).Append( "*" ).Append( GetFormulaReference( 15, ColumnMapper.YearlyGasProfile ) )
                ;
            SetSpreadFormula( Worksheet.Cells[ 10, ColumnMapper.YearlyCondProfile ], FormulaBuilder.ToString() );

            Worksheet.Rows[11].Height = 3;

            // Rows 12 and 13 form a two-level heading. Single-level columns get RowSpan 2, while
            // group headings span their detail columns and leave row 13 for the detail labels.
            Worksheet.Cells[ 12, ColumnMapper.YearlyHeading ].RowSpan = 2;
            Worksheet.Cells[12, ColumnMapper.YearlyHeading].StyleName = "HeadingLeft";
            Worksheet.Cells[12, ColumnMapper.YearlyHeading].Text = "Year";
            
            Worksheet.Cells[12, ColumnMapper.YearlyProjectCosts, 12, ColumnMapper.YearlyGasProfile].StyleName = "GroupHeadingRight";

            // Create the structure for the direct upstream (input) lines.
            OpexNode UpstreamFacilities_opn = Structure;
            // Clearing first keeps repeated builds from duplicating nodes. Group nodes from
            // OpexNode.Create get their yearly columns from the CreateYearlyValueVertical calls
            // made with row 13 labels. Project costs, decommissioning and CO2 are attached
            // directly to the root.
            UpstreamFacilities_opn.Clear();
            
            // Write the "opex" headings from above the various summed up yearly data columns.
            Worksheet.Cells[ 12, ColumnMapper.YearlyProjectCosts ].RowSpan = 2;
            Worksheet.Cells[12, ColumnMapper.YearlyProjectCosts].Text = "PROJECT COSTS";
            Worksheet.Cells[12, ColumnMapper.YearlyProjectCosts].StyleName = "ProjectCostHeading";
            // Each CreateYearlyValueVertical call ties a node to one sheet column starting at row
            // 18 and covering _ProjectLifeIncDecomm rows, with the unit text passed last.
            OpexNode.CreateYearlyValueVertical(Worksheet, UpstreamFacilities_opn, "ProjectCosts", "Project costs", QValueType.Real, 18, ColumnMapper.YearlyProjectCosts, _ProjectLifeIncDecomm, scaleAndCurrency_str);

            // Exploration & appraisal
            Worksheet.Cells[ 12, ColumnMapper.YearlyEAExplore ].Text = "EXPLORATION & APPRAISAL";
            // Each group's ColumnSpan must equal the number of detail columns placed under it in
            // row 13: 3 for E&A, 2 for drilling, 6 for facilities, 5 for operating and 3 for
            // production.
            Worksheet.Cells[ 12, ColumnMapper.YearlyEAExplore ].ColumnSpan = 3;
            OpexNode Prod_EA_opn = OpexNode.Create(UpstreamFacilities_opn, "E&A", "Exploration & appraisal"); // Top level value

            // Production drilling
            Worksheet.Cells[ 12, ColumnMapper.YearlyDRTangible ].Text = "PROD. DRILLING";
            Worksheet.Cells[ 12, ColumnMapper.YearlyDRTangible ].ColumnSpan = 2;
            OpexNode Prod_drilling_opn = OpexNode.Create(UpstreamFacilities_opn, "ProdDrill", "Production drilling"); // Top level value

            // Facilities
            Worksheet.Cells[ 12, ColumnMapper.YearlyCapexSubsea ].Text = "FACILITIES COSTS";
            Worksheet.Cells[ 12, ColumnMapper.YearlyCapexSubsea ].ColumnSpan = 6;
            OpexNode Facilities_opn = OpexNode.Create(UpstreamFacilities_opn, "Facilities", "Facilities costs"); // Top level value

            // Opex
            Worksheet.Cells[12, ColumnMapper.YearlyOpexFixed].Text = "OPERATING COSTS";
            Worksheet.Cells[12, ColumnMapper.YearlyOpexFixed].ColumnSpan = 5;
            OpexNode Opex_opn = OpexNode.Create(UpstreamFacilities_opn, "Opex", "Operating costs"); // Top level value

            // Decommissioning
            Worksheet.Cells[ 12, ColumnMapper.YearlyDecomm ].Text = "DECOMM.";
            Worksheet.Cells[ 12, ColumnMapper.YearlyDecomm ].RowSpan = 2;
            OpexNode.CreateYearlyValueVertical(Worksheet, UpstreamFacilities_opn, "Decomm","Decommissioning", QValueType.Real, 18, ColumnMapper.YearlyDecomm, _ProjectLifeIncDecomm, scaleAndCurrency_str);

            // CO2Emission
            Worksheet.Cells[12, ColumnMapper.YearlyCO2Emissions].Text = "CO2 emitted";
            // Unlike the cost columns, the CO2 column's unit text is built from the default
            // large-mass abbreviation rather than the currency label.
            Worksheet.Cells[13, ColumnMapper.YearlyCO2Emissions].Text = "000s "+ mass_unitText + "/yr";
            OpexNode.CreateYearlyValueVertical(Worksheet, UpstreamFacilities_opn, "CO2 emitted", "CO2 emitted", QValueType.Real, 18, ColumnMapper.YearlyCO2Emissions, _ProjectLifeIncDecomm, "000s " + mass_unitText + "/yr");

            // Upstream input
            Worksheet.Cells[ 12, ColumnMapper.YearlyOilProfile ].Text = "PRODUCTION";
            Worksheet.Cells[ 12, ColumnMapper.YearlyOilProfile ].ColumnSpan = 3;
            OpexNode Production_opn = OpexNode.Create(UpstreamFacilities_opn, "Production", "Production"); // Top level value
           
            Worksheet.Rows[13].Height = 30;

            // 2nd level headings & column for the opex sums to the right of each group of opex detail columns.
            Worksheet.Cells[ 13, ColumnMapper.YearlyEAExplore, 13, ColumnMapper.YearlyGasProfile ].StyleName = "DetailHeading";
            
            Worksheet.Cells[ 13, ColumnMapper.YearlyEAExplore ].Text = "Expl.";
            OpexNode.CreateYearlyValueVertical(Worksheet, Prod_EA_opn, "Exploration", "Exploration", QValueType.Real, 18, ColumnMapper.YearlyEAExplore, _ProjectLifeIncDecomm, scaleAndCurrency_str);

            Worksheet.Cells[ 13, ColumnMapper.YearlyEASeismic ].Text = "Seismic";
            OpexNode.CreateYearlyValueVertical(Worksheet, Prod_EA_opn, "Seismic", "Seismic", QValueType.Real, 18, ColumnMapper.YearlyEASeismic, _ProjectLifeIncDecomm, scaleAndCurrency_str);

            Worksheet.Cells[ 13, ColumnMapper.YearlyEAAppraisal ].Text = "Apprsl.";
            OpexNode.CreateYearlyValueVertical(Worksheet, Prod_EA_opn, "Appraisal", "Appraisal", QValueType.Real, 18, ColumnMapper.YearlyEAAppraisal, _ProjectLifeIncDecomm, scaleAndCurrency_str);

            Worksheet.Cells[ 13, ColumnMapper.YearlyDRTangible ].Text = "Tangible";
            OpexNode.CreateYearlyValueVertical(Worksheet, Prod_drilling_opn, "Tangible", "Tangible", QValueType.Real, 18, ColumnMapper.YearlyDRTangible, _ProjectLifeIncDecomm, scaleAndCurrency_str);

            Worksheet.Cells[ 13, ColumnMapper.YearlyDRIntangible ].Text = "Intangible";
            OpexNode.CreateYearlyValueVertical(Worksheet, Prod_drilling_opn, "Intangible", "Intangible", QValueType.Real, 18, ColumnMapper.YearlyDRIntangible, _ProjectLifeIncDecomm, scaleAndCurrency_str);

            Worksheet.Cells[ 13, ColumnMapper.YearlyCapexSubsea ].Text = "Subsea";
            OpexNode.CreateYearlyValueVertical(Worksheet, Facilities_opn, "Subsea", "Subsea", QValueType.Real, 18, ColumnMapper.YearlyCapexSubsea, _ProjectLifeIncDecomm, scaleAndCurrency_str);

            Worksheet.Cells[ 13, ColumnMapper.YearlyCapexPipelines ].Text = "Pipelines";
            OpexNode.CreateYearlyValueVertical(Worksheet, Facilities_opn, "Pipelines", "Pipelines", QValueType.Real, 18, ColumnMapper.YearlyCapexPipelines, _ProjectLifeIncDecomm, scaleAndCurrency_str);

            Worksheet.Cells[ 13, ColumnMapper.YearlyCapexTopsides ].Text = "Topsides";
            OpexNode.CreateYearlyValueVertical(Worksheet, Facilities_opn, "Topsides", "Topsides", QValueType.Real, 18, ColumnMapper.YearlyCapexTopsides, _ProjectLifeIncDecomm, scaleAndCurrency_str);

            Worksheet.Cells[ 13, ColumnMapper.YearlyCapexStructures ].Text = "Structures";
            OpexNode.CreateYearlyValueVertical(Worksheet, Facilities_opn, "Structures", "Structures", QValueType.Real, 18, ColumnMapper.YearlyCapexStructures, _ProjectLifeIncDecomm, scaleAndCurrency_str);

            Worksheet.Cells[ 13, ColumnMapper.YearlyCapexFloaters ].Text = "Floaters";
            OpexNode.CreateYearlyValueVertical(Worksheet, Facilities_opn, "Floaters", "Floaters", QValueType.Real, 18, ColumnMapper.YearlyCapexFloaters, _ProjectLifeIncDecomm, scaleAndCurrency_str);

            Worksheet.Cells[ 13, ColumnMapper.YearlyCapexOther ].Text = "Other facilities";
            OpexNode.CreateYearlyValueVertical(Worksheet, Facilities_opn, "Other", "Other facilities", QValueType.Real, 18, ColumnMapper.YearlyCapexOther, _ProjectLifeIncDecomm, scaleAndCurrency_str);

            Worksheet.Cells[ 13, ColumnMapper.YearlyOpexFixed ].Text = "Fixed OPEX";
            // Node names such as FixedValues and VariableValues differ from the displayed labels.
            // The names are what the structure stores; the labels are only display text.
            OpexNode.CreateYearlyValueVertical(Worksheet, Opex_opn, "FixedValues", "Fixed OPEX", QValueType.Real, 18, ColumnMapper.YearlyOpexFixed, _ProjectLifeIncDecomm, scaleAndCurrency_str);

            Worksheet.Cells[ 13, ColumnMapper.YearlyOpexVariable ].Text = "Variable OPEX";
            OpexNode.CreateYearlyValueVertical(Worksheet, Opex_opn, "VariableValues", "Variable OPEX", QValueType.Real, 18, ColumnMapper.YearlyOpexVariable, _ProjectLifeIncDecomm, scaleAndCurrency_str);

            Worksheet.Cells[ 13, ColumnMapper.YearlyOpexTariffs ].Text = "Tariffs";
            OpexNode.CreateYearlyValueVertical(Worksheet, Opex_opn, "Tariffs", "Tariffs", QValueType.Real, 18, ColumnMapper.YearlyOpexTariffs, _ProjectLifeIncDecomm, scaleAndCurrency_str);

            Worksheet.Cells[ 13, ColumnMapper.YearlyOpexLeases ].Text = "Leases";
            OpexNode.CreateYearlyValueVertical(Worksheet, Opex_opn, "Leases", "Leases", QValueType.Real, 18, ColumnMapper.YearlyOpexLeases, _ProjectLifeIncDecomm, scaleAndCurrency_str);

            Worksheet.Cells[13, ColumnMapper.YearlyOpexCO2Emissions].Text = "CO2 tax";
            OpexNode.CreateYearlyValueVertical(Worksheet, Opex_opn, "CO2 tax", "CO2 tax", QValueType.Real, 18, ColumnMapper.YearlyOpexCO2Emissions, _ProjectLifeIncDecomm, scaleAndCurrency_str);

            Worksheet.Cells[13, ColumnMapper.YearlyOilProfile].Text = "Oil " + volume_unitText;
            // Production columns are labelled with the default unit abbreviations, which are also
            // the units the profile arrays are requested in further down.
            OpexNode.CreateYearlyValueVertical(Worksheet, Production_opn, "Oil", "Oil", QValueType.Real, 18, ColumnMapper.YearlyOilProfile, _ProjectLifeIncDecomm, volume_unitText);

            Worksheet.Cells[13, ColumnMapper.YearlyCondProfile].Text = "Cond. " + volume_unitText;
            OpexNode.CreateYearlyValueVertical(Worksheet, Production_opn, "Condensate", "Condensate", QValueType.Real, 18, ColumnMapper.YearlyCondProfile, _ProjectLifeIncDecomm, volume_unitText);

            Worksheet.Cells[13, ColumnMapper.YearlyGasProfile].Text = "Gas " + volumelarge_unitText;
            OpexNode.CreateYearlyValueVertical(Worksheet, Production_opn, "Gas", "Gas", QValueType.Real, 18, ColumnMapper.YearlyGasProfile, _ProjectLifeIncDecomm, volumelarge_unitText);

            Worksheet.Rows[14].Height = 3;

            // Convert the yearly field volume totals into the units used for the boe sum: MMbbl and Bscf.
            Worksheet.Rows[15].Height = 0.0f;
            QUnitCategory VolumeUnitCategory = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory( QUnitCategoryID.LiquidVolume );
            QUnitCategory VolumeLargeUnitCategory = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory( QUnitCategoryID.GasStandardVolume );
            // NB the QBaseUnit is managed by Quantz - not the model. No matter where the source comes from the destination
            // accepts units measured against the Quantz base units (as determined by the specific unit category) in this case
            // m3/d (volumen) and Mscf (volumelarge)
            QUnit fromVolumeUnit = VolumeUnitCategory.GetQUnit(QUnitID.Liquid_volume_Millions_of_barrels); // MMbbl
            // Row 16 totals are in the category's default unit, so that is the source of the
            // conversion even though it is stored in the variable named toVolumeUnit.
            QUnit toVolumeUnit = VolumeUnitCategory.DefaultQUnit;
            // When the default volume unit is already MMbbl, row 15 simply references row 16
            // without any conversion.
            if (fromVolumeUnit.ID == toVolumeUnit.ID) // No conversion needed for Oil/Condensate. 
            {
                SetSpreadFormula(Worksheet.Cells[15, ColumnMapper.YearlyOilProfile], GetFormulaReference(16, ColumnMapper.YearlyOilProfile));
                SetSpreadFormula(Worksheet.Cells[15, ColumnMapper.YearlyCondProfile], GetFormulaReference(16, ColumnMapper.YearlyCondProfile));
            }
            else
            {
                // Converts a row 16 total from the default unit to MMbbl through the base unit:
                // ((value + toOffset) * toMultiplier) / fromMultiplier - fromOffset. For example,
                // with a default multiplier of 1, an MMbbl multiplier of 158987.3 and zero
                // offsets, 1589873 becomes 10.
                FormulaBuilder = new StringBuilder(20); 
                FormulaBuilder.Append("((").Append(GetFormulaReference(16, ColumnMapper.YearlyOilProfile)).Append("+")
                              .Append(toVolumeUnit.Offset.ToString(CultureInfo.InvariantCulture))
                              .Append(")*")
                              .Append(toVolumeUnit.Multiplier.ToString(CultureInfo.InvariantCulture))
                              .Append(")/").Append(fromVolumeUnit.Multiplier.ToString(CultureInfo.InvariantCulture))
                              .Append("-").Append(fromVolumeUnit.Offset.ToString(CultureInfo.InvariantCulture));
                SetSpreadFormula(Worksheet.Cells[ 15, ColumnMapper.YearlyOilProfile ], FormulaBuilder.ToString());
                // The condensate formula reuses the oil text by replacing every occurrence of the
                // oil row-16 reference with the condensate one. The conversion factors are
                // identical because both are liquid volumes.
                FormulaBuilder.Replace(GetFormulaReference(16, ColumnMapper.YearlyOilProfile),
                                       GetFormulaReference(16, ColumnMapper.YearlyCondProfile));
                SetSpreadFormula(Worksheet.Cells[ 15, ColumnMapper.YearlyCondProfile ], FormulaBuilder.ToString());                           
            }
            // Gas follows the same rule, converting the default gas volume to Bscf, or referencing
            // row 16 directly when the default already is Bscf.
            fromVolumeUnit = VolumeLargeUnitCategory.GetQUnit( QUnitID.Gas_standard_volume_Billions_standard_cubic_feet );
            toVolumeUnit = VolumeLargeUnitCategory.DefaultQUnit;
            if (fromVolumeUnit.ID == toVolumeUnit.ID) // No conversion needed for Gas.
            {
                SetSpreadFormula(Worksheet.Cells[ 15, ColumnMapper.YearlyGasProfile ], GetFormulaReference(16, ColumnMapper.YearlyGasProfile));
            }
            else
            {
                FormulaBuilder = new StringBuilder(20); 
                FormulaBuilder.Append("((").Append(GetFormulaReference(16, ColumnMapper.YearlyGasProfile)).Append("+")
                              .Append(toVolumeUnit.Offset.ToString(CultureInfo.InvariantCulture))
                              .Append(")*")
                              .Append(toVolumeUnit.Multiplier.ToString(CultureInfo.InvariantCulture))
                              .Append(")/").Append(fromVolumeUnit.Multiplier.ToString(CultureInfo.InvariantCulture))
                              .Append("-").Append(fromVolumeUnit.Offset.ToString(CultureInfo.InvariantCulture));
                SetSpreadFormula(Worksheet.Cells[15, ColumnMapper.YearlyGasProfile], FormulaBuilder.ToString());
            }
            
            // Add the totals for the yearly input.
            Worksheet.Cells[ 16, ColumnMapper.YearlyHeading ].StyleName = "HeadingLeft";
            Worksheet.Cells[ 16, ColumnMapper.YearlyHeading ].Text = "TOTAL";
            Worksheet.Cells[ 16, ColumnMapper.YearlyHeading + 1, 16, ColumnMapper.YearlyGasProfile ].StyleName = "YearlyTotals";
            
            // Totals cover rows 18 to 18 + _ProjectLifeIncDecomm - 1, the same year rows filled
            // below. The end-row text goes through int.Parse, so GetRowFormulaReference must
            // return digits only or a FormatException is thrown.
            string beginReferenceRow_str = GetRowFormulaReference( 18 );
            string lastReferenceRow_str = GetRowFormulaReference( 18 + _ProjectLifeIncDecomm - 1 );
            // One SUM per column, from just right of the year heading through gas. The production
            // columns are totalled too, and rows 10 and 15 build on those totals.
            for ( int col = ColumnMapper.YearlyHeading + 1; col <= ColumnMapper.YearlyGasProfile; ++col )
            {   
                string columnReference_str = GetColFormulaReference( col );
                FormulaBuilder = new StringBuilder("SUM(", 10);
                int endReference_int = int.Parse(lastReferenceRow_str);
                FormulaBuilder.Append( columnReference_str ).Append( beginReferenceRow_str ).Append( ":" ).Append( columnReference_str ).Append(endReference_int).Append(")");
                SetSpreadFormula( Worksheet.Cells[16, col], FormulaBuilder.ToString() );
            }

            // Create individual year lines
            Worksheet.Rows[17].Height = 3;

            // Start year: = Start Modelling + Front-End Schedule + Preproduction Schedule
            // In case year one already production
            int counter = 1;
            int scheduleStartMonth_int = ScheduleStartMonth();    // Start beginning of modelling
            // Gives the calendar month in which production starts. For example, schedule start
            // month 3 and production start month 30 give 33 % 12 = 9. The first production year
            // then fills only the last 0.25 of that calendar year, and its remaining 0.75 falls
            // into the next.
            int firstProductionMonth_int = ( _ProductionStartMonth + scheduleStartMonth_int ) % 12;
            double monthOverlapYearStart_dbl = firstProductionMonth_int / 12.0;
            double monthOverlapYearEnd_dbl = 1 - monthOverlapYearStart_dbl; // Part of the production in the first year.

            // Get the oil profiles as fed into the economic model as the basis for yearly profile summaries.
            double[] _oilProduction_dbl_ary = (double[])_Project.FieldDevProfile.Properties["OilProfile"].ToArray(CoreUnitDatabase.QUnitDatabase.GetQUnitCategory( QUnitCategoryID.LiquidVolume ).DefaultQUnit.ID);
            QUnitCategory GasUnitCategory = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.GasStandardVolume);
            double[] gasDestination_dbl_ary = (double[])_Project.FieldDevProfile.Properties["GasProfile"].ToArray(GasUnitCategory.DefaultQUnit.ID);
	        // Each gas profile value is scaled by this sales-gas factor and then passed with the
	        // year's fuel-gas quantity to RemoveFuelGas_display, whose result is the displayed
	        // volume.
	        double salesGasFactor_dbl = SalesGasFactor.Calculate(_Project.FieldDevProfile);

            // Get all necessary opex data
            double[] OpexFixed_dbl_ary = _Opex.OpexFixed();
            double[] OpexVariable_dbl_ary = _Opex.OpexVariable();
            double[] OpexTariff_dbl_ary = _Opex.OpexTariff();
            double[] OpexLeases_dbl_ary = _Opex.OpexLeases();
            double[] OpexCO2Emission_dbl_ary = _Opex.OpexCO2Emissions();
            double[] OpexCO2Emissionmass_dbl_ary = _Opex.OpexCO2EmissionsWeight();
            double[] FuelGas_mscfyr_dbl_ary = _Opex.OwnFuelGasQuantity_Mscfyr();

            FarPoint.Win.Spread.Cell cell;
            int productionStartRow_int = 0;
            int productionYear_int = 0;
            // i is the 1-based project year including decommissioning; its sheet row is 17 + i.
            for ( int i = 1; i <= _ProjectLifeIncDecomm; i++ )
            {
                productionStartRow_int = 18 + i - 1;
                cell = Worksheet.Cells[ productionStartRow_int, ColumnMapper.YearlyHeading ];
                if ( i == 1 ) // First year
                {
                    cell.StyleName = "YearlyHeadingTopRow";
                }
                else if ( i == _ProjectLifeIncDecomm ) // Last year
                {
                    cell.StyleName = "YearlyHeadingBottomRow";
                }
                else
                {
                    cell.StyleName = "YearlyHeading";
                }
                
                // With counter fixed at 1, the label reduces to ScheduleStartYear() + i - 1, so
                // row 18 shows the schedule's start year.
                cell.Value = counter + i - 1 + ScheduleStartYear() - 1;

                cell = Worksheet.Cells[ productionStartRow_int, ColumnMapper.YearlyHeading + 1, productionStartRow_int, ColumnMapper.YearlyGasProfile ];
                if ( i == 1 ) // First year
                {
                    cell.StyleName = "YearlyDataTopRow";
                }
                else if ( i == _ProjectLifeIncDecomm ) // Last year
                {
                    cell.StyleName = "YearlyDataBottomRow";
                }
                else if ( ( i % 5 ) == 0 )
                {
                    cell.StyleName = "YearlyDataSeparator";
                }
                else
                {
                    cell.StyleName = "YearlyDataNormal";
                }

                // Decommissioning-only years beyond _ProjectLifeExcDecomm are left blank here. The
                // decommissioning block after the loop fills their decommissioning cells.
                if ( i <= _ProjectLifeExcDecomm ) // Only compute capex values for the project timeframe.
                { 
                
                    // Compute the correct date window for the year we are processing (annual date window)
                    Scheduling.Component[] components = _Schedule.AllComponents();
                    double annualStartDay, annualEndDay;
                    // The window is measured in months from the start of the first calendar year.
                    // The first year starts at the schedule start month and later years at 12 * (i
                    // - 1); for example, i = 3 gives months 24 to 36. CorrectCostPeriodDates may
                    // adjust both bounds before they are converted to days for CostPeriod.
                    if ( i == 1 )
                    {
                        annualStartDay = scheduleStartMonth_int;
                        annualEndDay = 12;
                    }
                    else
                    {
                        annualStartDay = 12 * ( i - 1 );
                        annualEndDay = annualStartDay + 12;
                    }

                    CorrectCostPeriodDates( ref annualStartDay, ref annualEndDay );

                    double StartDay = CoreUnitDatabase.Convert( CoreUnitCategoryID.Time, QUnitID.Time_Months, QUnitID.Time_Days, annualStartDay );
                    double EndDay = CoreUnitDatabase.Convert( CoreUnitCategoryID.Time, QUnitID.Time_Months, QUnitID.Time_Days, annualEndDay );

                    double TangibleDrilling_dbl = 0;
                    double IntangibleDrilling_dbl = 0;
                    double Subsea_dbl = 0;
                    double Pipeline_dbl = 0;
                    double Topsides_dbl = 0;
                    double Structures_dbl = 0;
                    double Floaters_dbl = 0;
                    double Other_dbl = 0;
                    double E_A_Explore_dbl = 0;
                    double E_A_Appraisal_dbl = 0;

                    // Project costs are summed for this section type and written only when
                    // positive. Unlike the component costs below, the sum is rounded and written
                    // without dividing by 1e6.
                    ProjectCostsSchedule[] ProjectCostComponents_ary = _Schedule.AllProjectCosts();
                    if ( ProjectCostComponents_ary.Length > 0 )
                    {
                        double ProjectCost = ProjectCostComponents_ary.Sum( ( c ) => { return c.CostPeriod( StartDay, EndDay, _sectionType ); } );
                        if ( ProjectCost > 0 )
                        {
                            SetSpreadFormula( Worksheet.Cells[ productionStartRow_int, ColumnMapper.YearlyProjectCosts ], precision_qp.Round(ProjectCost).ToString(CultureInfo.InvariantCulture) );
                        }
                    }

                    // Each component's cost within the window adds to one bucket chosen by
                    // component type. Types not listed fall to the default case and add nothing.
                    foreach ( Scheduling.Component component in components )
                    {
                        switch ( component.ComponentType )
                        {
                            case Component.ComponentType.DRILLING:
                                // Drilling phase 10 goes to exploration and phase 15 to appraisal.
                                // Any other phase counts as production drilling and is split per
                                // activity: equipment and materials are tangible, and every other
                                // activity type is intangible.
                                switch ( component.Phase.ToInt() )
                                {
                                    case 10: // Exploration
                                        E_A_Explore_dbl += component.CostPeriod( StartDay, EndDay );
                                        break;
                                    case 15: // Appraisal
                                        E_A_Appraisal_dbl += component.CostPeriod( StartDay, EndDay );
                                        break;
                                    default:
                                        foreach ( Activity activity in component.Activities )
                                            switch ( activity.ActivityType )
                                            {
                                                case Component.SchedulingActivityCode.Equipment: // Production drilling
                                                case Component.SchedulingActivityCode.Materials:
                                                    TangibleDrilling_dbl += activity.CostPeriod( StartDay, EndDay );
                                                    break;
                                                default:
                                                    IntangibleDrilling_dbl += activity.CostPeriod( StartDay, EndDay );
                                                    break;
                                            }
                                        break;
                                } // outer switch
                                break;
                            case Component.ComponentType.SUBSEA: 
                                Subsea_dbl += component.CostPeriod( StartDay, EndDay );
                                break;
                            case Component.ComponentType.PIPELINE: 
                                Pipeline_dbl += component.CostPeriod( StartDay, EndDay );
                                break;
                            case Component.ComponentType.TOPSIDES:
                                Topsides_dbl += component.CostPeriod( StartDay, EndDay );
                                break;
                            case Component.ComponentType.JACKET:
                            case Component.ComponentType.GBS:
                                Structures_dbl += component.CostPeriod( StartDay, EndDay );
                                break;
                            case Component.ComponentType.SEMISUB:
                            case Component.ComponentType.SPARBUOY:
                            case Component.ComponentType.TANKER:
                            case Component.ComponentType.TLP:
                            case Component.ComponentType.CYLINDRICALHULL:
                            case Component.ComponentType.BARGE:
                                Floaters_dbl += component.CostPeriod( StartDay, EndDay );
                                break;
                            case Component.ComponentType.OFFSHORELOADING:
                            case Component.ComponentType.BRIDGELINK:
                            case Component.ComponentType.POWERCABLEOFFSHORE:
                            case Component.ComponentType.WINDFARMOFFSHORE:
                            case Component.ComponentType.USERDEFINED: // "Any..."
                                Other_dbl += component.CostPeriod( StartDay, EndDay );
                                break;
                            default:
                                break;
                        }
                    }

                    // The listed scheduling components have been accumulated, update the worksheet as required.
                    if (E_A_Explore_dbl > 0)
                    {
                        SetSpreadFormula(Worksheet.Cells[ productionStartRow_int, ColumnMapper.YearlyEAExplore ], precision_qp.Round(E_A_Explore_dbl / 1e6).ToString(CultureInfo.InvariantCulture));
                    }
                    if (E_A_Appraisal_dbl > 0)
                    {
                        SetSpreadFormula(Worksheet.Cells[ productionStartRow_int, ColumnMapper.YearlyEAAppraisal ], precision_qp.Round(E_A_Appraisal_dbl / 1e6).ToString(CultureInfo.InvariantCulture));
                    }
                    if (TangibleDrilling_dbl > 0)
                    {
                        SetSpreadFormula(Worksheet.Cells[ productionStartRow_int, ColumnMapper.YearlyDRTangible ], precision_qp.Round(TangibleDrilling_dbl / 1e6).ToString(CultureInfo.InvariantCulture));
                    }
                    if (IntangibleDrilling_dbl > 0)
                    {
                        SetSpreadFormula(Worksheet.Cells[ productionStartRow_int, ColumnMapper.YearlyDRIntangible ], precision_qp.Round(IntangibleDrilling_dbl / 1e6).ToString(CultureInfo.InvariantCulture));
                    }
                    if (Subsea_dbl > 0)
                    {
                        SetSpreadFormula(Worksheet.Cells[productionStartRow_int, ColumnMapper.YearlyCapexSubsea], precision_qp.Round(Subsea_dbl / 1e6).ToString(CultureInfo.InvariantCulture));
                    }
                    if (Pipeline_dbl > 0)
                    {
                        SetSpreadFormula(Worksheet.Cells[productionStartRow_int, ColumnMapper.YearlyCapexPipelines], precision_qp.Round(Pipeline_dbl / 1e6).ToString(CultureInfo.InvariantCulture));
                    }
                    if (Topsides_dbl > 0)
                    {
                        SetSpreadFormula(Worksheet.Cells[productionStartRow_int, ColumnMapper.YearlyCapexTopsides], precision_qp.Round(Topsides_dbl / 1e6).ToString(CultureInfo.InvariantCulture));
                    }
                    if (Structures_dbl > 0)
                    {
                        SetSpreadFormula(Worksheet.Cells[productionStartRow_int, ColumnMapper.YearlyCapexStructures], precision_qp.Round(Structures_dbl / 1e6).ToString(CultureInfo.InvariantCulture));
                    }
                    if (Floaters_dbl > 0)
                    {
                        SetSpreadFormula(Worksheet.Cells[productionStartRow_int, ColumnMapper.YearlyCapexFloaters], precision_qp.Round(Floaters_dbl / 1e6).ToString(CultureInfo.InvariantCulture));
                    }
                    if (Other_dbl > 0)
                    {
                        SetSpreadFormula(Worksheet.Cells[productionStartRow_int, ColumnMapper.YearlyCapexOther], precision_qp.Round(Other_dbl / 1e6).ToString(CultureInfo.InvariantCulture));
                    }

                    // Production has started once the window end, i * 12 minus the schedule start
                    // month, passes the production start month. With start month 3 and production
                    // start 30, i = 2 gives 21 (not yet) and i = 3 gives 33, so calendar row 3
                    // becomes production year 1.
                    if ( ( _ProductionStartMonth < ( i * 12 ) - scheduleStartMonth_int ) )
                    {
                        productionYear_int++;
                        if ( productionYear_int == 1 ) // First production year
                        {
                            if ( _ProductionProfilePresent )
                            {
                                // The first production year gets only the end share of production
                                // year 1, both for production and for opex; that share is 0.25 in
                                // the example above. The production arrays are read at index 0
                                // here.
                                SetYearlyFormula(Worksheet, productionStartRow_int, mainProductProfileColumn_int, (_oilProduction_dbl_ary[productionYear_int - 1]) * monthOverlapYearEnd_dbl); // Set main production profile
                                double gasToDisplay = gasDestination_dbl_ary[productionYear_int - 1] * salesGasFactor_dbl;
                                double displayVolume = RemoveFuelGas_display(GasUnitCategory, gasToDisplay, FuelGas_mscfyr_dbl_ary[productionYear_int - 1]);
                                SetYearlyFormula(Worksheet, productionStartRow_int, ColumnMapper.YearlyGasProfile, displayVolume * monthOverlapYearEnd_dbl);
                            }

                            // Fill in the yearly opex values
                            SetYearlyFormula(Worksheet, productionStartRow_int, ColumnMapper.YearlyOpexFixed, (OpexFixed_dbl_ary[productionYear_int]) / 1e6 * monthOverlapYearEnd_dbl);
                            SetYearlyFormula(Worksheet, productionStartRow_int, ColumnMapper.YearlyOpexVariable, (OpexVariable_dbl_ary[productionYear_int]) / 1e6 * monthOverlapYearEnd_dbl);
                            SetYearlyFormula(Worksheet, productionStartRow_int, ColumnMapper.YearlyOpexTariffs, (OpexTariff_dbl_ary[productionYear_int]) / 1e6 * monthOverlapYearEnd_dbl);
                            SetYearlyFormula(Worksheet, productionStartRow_int, ColumnMapper.YearlyOpexLeases, (OpexLeases_dbl_ary[productionYear_int]) / 1e6 * monthOverlapYearEnd_dbl);
                            SetYearlyFormula(Worksheet, productionStartRow_int, ColumnMapper.YearlyOpexCO2Emissions, (OpexCO2Emission_dbl_ary[productionYear_int]) / 1e6 * monthOverlapYearEnd_dbl);
                            SetYearlyFormula(Worksheet, productionStartRow_int, ColumnMapper.YearlyCO2Emissions, (OpexCO2Emissionmass_dbl_ary[productionYear_int] * (monthOverlapYearEnd_dbl))/ 1000); // kg to tonnes
                        }
                        else if ( productionYear_int <= _FieldLife )
                        {
                            if ( _ProductionProfilePresent )
                            {
                                SetYearlyFormula(Worksheet, productionStartRow_int, mainProductProfileColumn_int, monthOverlapYearEnd_dbl * (_oilProduction_dbl_ary[productionYear_int - 1])
                                    + monthOverlapYearStart_dbl * (_oilProduction_dbl_ary[productionYear_int - 2]));
                                double gasToDisplay = gasDestination_dbl_ary[productionYear_int - 2] * salesGasFactor_dbl;
                                double displayVolume = RemoveFuelGas_display(GasUnitCategory, gasToDisplay, FuelGas_mscfyr_dbl_ary[productionYear_int - 2]);
                                gasToDisplay = gasDestination_dbl_ary[productionYear_int - 1] * salesGasFactor_dbl;
                                double displayVolumeEnd = RemoveFuelGas_display(GasUnitCategory, gasToDisplay, FuelGas_mscfyr_dbl_ary[productionYear_int - 1]);
                                SetYearlyFormula(Worksheet, productionStartRow_int, ColumnMapper.YearlyGasProfile, displayVolumeEnd * monthOverlapYearEnd_dbl + displayVolume * monthOverlapYearStart_dbl);
                            }

                            // Opex is blended the same way, but only while the production year is
                            // within _Opex.FieldLife, which may differ from _FieldLife. Past it,
                            // the opex and CO2 cells stay empty.
                            if ( productionYear_int <= _Opex.FieldLife )
                            {
                                SetYearlyFormula(Worksheet, productionStartRow_int, ColumnMapper.YearlyOpexFixed, (OpexFixed_dbl_ary[productionYear_int]) / 1e6 * monthOverlapYearEnd_dbl + (OpexFixed_dbl_ary[productionYear_int - 1]) / 1e6 * monthOverlapYearStart_dbl);
                                SetYearlyFormula(Worksheet, productionStartRow_int, ColumnMapper.YearlyOpexVariable, (OpexVariable_dbl_ary[productionYear_int]) / 1e6 * monthOverlapYearEnd_dbl + (OpexVariable_dbl_ary[productionYear_int - 1]) / 1e6 * monthOverlapYearStart_dbl);
                                SetYearlyFormula(Worksheet, productionStartRow_int, ColumnMapper.YearlyOpexTariffs, (OpexTariff_dbl_ary[productionYear_int]) / 1e6 * monthOverlapYearEnd_dbl + (OpexTariff_dbl_ary[productionYear_int - 1]) / 1e6 * monthOverlapYearStart_dbl);
                                SetYearlyFormula(Worksheet, productionStartRow_int, ColumnMapper.YearlyOpexLeases, (OpexLeases_dbl_ary[productionYear_int]) / 1e6 * monthOverlapYearEnd_dbl + (OpexLeases_dbl_ary[productionYear_int - 1]) / 1e6 * monthOverlapYearStart_dbl);
                                SetYearlyFormula(Worksheet, productionStartRow_int, ColumnMapper.YearlyOpexCO2Emissions, (OpexCO2Emission_dbl_ary[productionYear_int]) / 1e6 * monthOverlapYearEnd_dbl + (OpexCO2Emission_dbl_ary[productionYear_int - 1]) / 1e6 * monthOverlapYearStart_dbl);
                                SetYearlyFormula(Worksheet, productionStartRow_int, ColumnMapper.YearlyCO2Emissions, ((OpexCO2Emissionmass_dbl_ary[productionYear_int] * monthOverlapYearEnd_dbl)+ (OpexCO2Emissionmass_dbl_ary[productionYear_int - 1])*monthOverlapYearStart_dbl)/1000); // kg to tonnes
                            }
                        }

                        else // End of life year: include all opex costs in the last year of life
                        {
                            // The _FieldLife test holds only for the first year after field life
                            // (productionYear_int = _FieldLife + 1). That row receives the start
                            // share of the last production year; later years get no production.
                            if ( _ProductionProfilePresent )
                            {
                                if ( _FieldLife > (productionYear_int - 2) )
                                {
                                    SetYearlyFormula(Worksheet, productionStartRow_int, mainProductProfileColumn_int, _oilProduction_dbl_ary[productionYear_int - 2] * monthOverlapYearStart_dbl);
                                    double gasToDisplay = gasDestination_dbl_ary[productionYear_int - 2] * salesGasFactor_dbl;
                                    double displayVolume = RemoveFuelGas_display( GasUnitCategory, gasToDisplay, FuelGas_mscfyr_dbl_ary[productionYear_int - 2] );
                                    SetYearlyFormula(Worksheet, productionStartRow_int, ColumnMapper.YearlyGasProfile, displayVolume * monthOverlapYearStart_dbl);
                                }
                            }

                            // Fill in the yearly opex and co2 emissions values if required here..
                            if ( ( productionYear_int - 1 ) <= _Opex.FieldLife )
                            {
                                SetYearlyFormula(Worksheet, productionStartRow_int, ColumnMapper.YearlyOpexFixed, (OpexFixed_dbl_ary[productionYear_int - 1]) / 1e6 * monthOverlapYearStart_dbl);
                                SetYearlyFormula(Worksheet, productionStartRow_int, ColumnMapper.YearlyOpexVariable, (OpexVariable_dbl_ary[productionYear_int - 1]) / 1e6 * monthOverlapYearStart_dbl);
                                SetYearlyFormula(Worksheet, productionStartRow_int, ColumnMapper.YearlyOpexTariffs, (OpexTariff_dbl_ary[productionYear_int - 1]) / 1e6 * monthOverlapYearStart_dbl);
                                SetYearlyFormula(Worksheet, productionStartRow_int, ColumnMapper.YearlyOpexLeases, (OpexLeases_dbl_ary[productionYear_int - 1]) / 1e6 * monthOverlapYearStart_dbl);
                                SetYearlyFormula(Worksheet, productionStartRow_int, ColumnMapper.YearlyOpexCO2Emissions, (OpexCO2Emission_dbl_ary[productionYear_int - 1]) / 1e6 * monthOverlapYearStart_dbl);
                                SetYearlyFormula(Worksheet, productionStartRow_int, ColumnMapper.YearlyCO2Emissions, (OpexCO2Emissionmass_dbl_ary[productionYear_int - 1] * monthOverlapYearStart_dbl) / 1000); // kg to tonnes
                            }
                        }

                    } // end if production started
                } // if ( i <= _ProjectLifeExcDecomm )
            } // for i... rows

            // Calculate the total Decommissioning costs here and insert into the final years of the worksheet. 
            IEnumerable<QFieldDevComponent> fieldDevComponents = _Project.Components.Where( ( QFieldDevComponent component ) => { return component.GhostedDecomm == false && component.ComponentLocation.Equals( ComponentLocationType.LocationTypeOffshore ); } );
            
            // Components without detailed decommissioning contribute through
            // IQDecommDefaultCostEngine, and those with it through IQDecommCostEngine. A component
            // that does not implement the matching interface is dropped by the null check and adds
            // nothing. Both sums use the Total entry of DecomCostSummary.
            double decommissioningSummaryNotDetailed_dbl = fieldDevComponents.Select( ( component ) => { return new { component, decomEngine = component as IQDecommDefaultCostEngine }; } )
                                                                              .Where( ( c ) => { return c.component.UseDetailedDecommissioning == false && c.decomEngine != null; } )
                                                                              .Select( ( c ) => { return c.decomEngine; } )
                                                                              .Sum( ( c ) => { return c.DecomCostSummary[SummaryCostType.Total].Cost; } );

            double decommissioningSummaryDetailed_dbl = fieldDevComponents.Select( ( component ) => { return new { component, decomEngine = component as IQDecommCostEngine }; } )
                                                                          .Where( ( c ) => { return c.component.UseDetailedDecommissioning && c.decomEngine != null; } )
                                                                          .Select( ( c ) => { return c.decomEngine; } )
                                                                          .Sum( ( c ) => { return c.DecomCostSummary[SummaryCostType.Total].Cost; } );

            // The combined total is spread evenly over _Decomm_months, so with 21 months each
            // month carries one twenty-first. If _Decomm_months is 0 the double division gives
            // infinity or NaN, but the loop below then writes nothing.
            double totalDecomm_dbl = decommissioningSummaryNotDetailed_dbl + decommissioningSummaryDetailed_dbl;

            // The decommissioning costs are spread linearly over the decommissioning months.
            double totalDecomm_months = _Decomm_months;
            double perMonthDecomm_dbl = totalDecomm_dbl / totalDecomm_months;

            // Precondition: both the actual post-production decommissioning costs and the production itself can be distributed over parts of a year 
            int firstDecommMonth_int = ( _ProductionStartMonth + scheduleStartMonth_int + _DecommDelay_months) % 12;
            // Finds the row of the first decommissioning year: months from model start to
            // decommissioning start, divided by 12 and rounded up, then moved back one row when
            // the start falls mid-year. Example: production start 30, schedule start 3, delay 6
            // and field life 10 give 159 months. 159 / 12 = 13.25 rounds to 14, row 32; 159 % 12 =
            // 3 is nonzero, so the row is 31, project year 14.
            productionStartRow_int = 18 + Maths.RoundUp((_ProductionStartMonth + scheduleStartMonth_int + _DecommDelay_months + (_FieldLife) * 12) / 12.0);
            if (firstDecommMonth_int > 0)
            {
                productionStartRow_int -= 1;
            }

            int totalDecommMonths_int = _Decomm_months; 
            // Months of decommissioning in the first year, capped by the year end. For example, a
            // start month of 3 with 21 months gives min(24, 12) - 3 = 9. The next year then takes
            // 12 and the loop stops with none left.
            int newDecomPeriodInFirstYear_int = System.Math.Min(totalDecommMonths_int + firstDecommMonth_int, 12) - firstDecommMonth_int; // for a 1,75y handover period from 06/20xx to 12/20(xx+2) we get 6 first

            // Each pass writes one year's share in millions, rounded, then moves down a row and
            // subtracts the months used. Cells already holding values are overwritten.
            while (newDecomPeriodInFirstYear_int > 0)
            {
                double costToDisplay = (newDecomPeriodInFirstYear_int * perMonthDecomm_dbl);
                SetSpreadFormula(Worksheet.Cells[productionStartRow_int, ColumnMapper.YearlyDecomm], precision_qp.Round(costToDisplay / 1e6).ToString(CultureInfo.InvariantCulture));
                ++productionStartRow_int;
                totalDecommMonths_int -= newDecomPeriodInFirstYear_int;
                newDecomPeriodInFirstYear_int = System.Math.Min(totalDecommMonths_int, 12); // Next year
            }

            // Resize the Total CO2 column to cater for large numbers in the Total row.
        
            // Get the preferred cell size for the heading cell in the Total CO2 column
            Size singleCO2TotalTextSize = Worksheet.GetPreferredCellSize( 12, ColumnMapper.YearlyCO2Emissions );

            // Determine the totals row cell's preferred size too.
            Size totalCO2TotalTextSize = Worksheet.GetPreferredCellSize( 16, ColumnMapper.YearlyCO2Emissions );

            // Adjust column to fit the text if required.
            Worksheet.Columns[ ColumnMapper.YearlyCO2Emissions ].Width = (float) Math.Max( singleCO2TotalTextSize.Width, ( totalCO2TotalTextSize.Width * 1.2 ) );
            // The extra row reserved when sizing the sheet becomes a thin closing line.
            // GetSummaryXml stops its loop just before this row.
            Worksheet.Rows[Worksheet.RowCount - 1].Height = 3;
        } // Worksheet
    }
}
