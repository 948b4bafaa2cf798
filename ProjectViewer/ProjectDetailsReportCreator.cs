using System;
using System.Collections.Generic;
using System.Linq;
using RalnoTo.Questor.Core;
using FarPoint.Win.Spread;
using FarPoint.Excel;

namespace RalnoTo.Questor.ProjectViewer
{
    /// <summary>
    /// Fills the report structures built by the ReportCreator base type with the data of one
    /// ProjectSummary; each section method returns null when the summary has no data for that
    /// section, so the section can be left out.
    /// </summary>
    internal sealed class ProjectDetailsReportCreator : ReportCreator
    {
        /// <summary>
        /// The associated summary
        /// </summary>
        private ProjectSummary _summary;

        /// <summary>
        /// Creates a new instance of the <see cref="ProjectDetailsReportCreator"/> class.
        /// </summary>
        /// <param name="projectSummary">The project summary to which this creator creates reports from</param>
        public ProjectDetailsReportCreator(ProjectSummary projectSummary)
        {
            // The summary is kept by reference, so the report reads whatever values the summary
            // holds when each section is built.
            _summary = projectSummary;
        }

        /// <summary>
        /// Creates a report sheet for this creator.
        /// </summary>
        /// <returns>The created <see cref="ReportSheet"/>.</returns>
        /// <remarks>
        /// Most of the logic including creating sections is already in this base type (the <see cref="ReportCreator"/> type),
        /// this method only has to modify the basic structures.
        /// </remarks>
        protected override ReportSheet CreateReportSheet()
        {
            ReportSheet reportSheet = base.CreateReportSheet();
            reportSheet.AssociatedSummary = _summary;
            reportSheet.Title = _summary.Title;
            reportSheet.MainProduct = _summary.DevelopmentType;
            // ProjectType is given the primary location, which Parse fills from the numeric Type
            // element, and MainProduct is given the development type.
            reportSheet.ProjectType = _summary.PrimaryLocation;
            return reportSheet;
        }

        /// <summary>
        /// Creates a section which represents the titles (the section that describes project details like name and location).
        /// </summary>
        /// <returns>The created <see cref="ReportSection"/>.</returns>
        protected override ReportSection CreateTitleSection()
        {
            ReportSection section = new ReportSection();
            // Marking the section as the titles section sets it apart from the data sections that
            // follow it.
            section.IsTitlesSection = true;

            section.Add(CreateRow("Title", _summary.Title));
            section.Add(CreateRow("Primary location", _summary.PrimaryLocation));
            section.Add(CreateRow("Development type", _summary.DevelopmentType));
            section.Add(CreateRow("Concept", _summary.Concept));

            return section;
        }

        /// <summary>
        /// Creates a section which contains the technical details, starting with the title row "Technical details".
        /// </summary>
        protected override ReportSection CreateTechicalDetailsSection()
        {
            ReportSection section = new ReportSection();
            section.Add(ReportCreator.CreateSectionTitleRow("Technical details"));
            // Every name here must exist in TechnicalDetails, because the indexer lookup below
            // reads .UnitAbbr and .Value from the result with no check for a missing entry.
            section.AddRange(CreateTechDetailsRows("Recoverable reserves", "GOR/LGR", "Well flow", "Productivity", "Reservoir depth",
                                                   "Reservoir pressure", "Reservoir width", "Reservoir length", "Crude API", "H2S",
                                                   "CO2", "Water depth", "Maximum drilling stepout", "Distance to infrastructure",
                                                   "Number of onstream days", "Field life", "Years to plateau", "Plateau duration",
                                                   "Plateau rate", "Design production flowrate", "Associated flowrate", "Gas injection flowrate",
                                                   "Water injection flowrate", "Production wells", "Gas injection wells", "Water injection wells"));

            return section;
        }

        /// <summary>
        /// Creates the range of <see cref="ReportSectionRow"/> for the given property names, which will be looked up in the associated
        /// <see cref="ProjectSummary.TechnicalDetails"/>.
        /// </summary>
        /// <param name="displayNames">The display names of the technical details to create rows for</param>
        /// <returns>The created rows</returns>
        /// <remarks>
        /// This will lookup the property for the given name, which should be a display name, from the TechnicalDetails collection in the associated
        /// project summary.
        /// </remarks>
        private IEnumerable<ReportSectionRow> CreateTechDetailsRows(params string[] displayNames)
        {
            // The three chained projections first pair each name with its property, then decide
            // the number style, then work out the unit text; the nested names c.row.row come from
            // this chaining.
            return from displayName in displayNames
                   select new
                   {
                       displayName,
                       property = _summary.TechnicalDetails[displayName]
                   } into c
                   select new
                   {
                       // A value is styled as an integer when it has no unit or an integer type;
                       // for example, a well count with no unit shows as an integer, and a depth
                       // in metres shows as a real.
                       row = c,
                       isInteger = string.IsNullOrEmpty(c.property.UnitAbbr) || c.property.Type == QValueType.Integer
                   } into c
                   select new
                   {
                       // The unit is shown only when there is a value, so an empty value never
                       // shows a lone unit; the final ?? turns a null abbreviation into an empty
                       // string.
                       row = c,
                       unitString = (c.row.property.Value.HasValue ? c.row.property.UnitAbbr : string.Empty) ?? string.Empty
                   } into c
                   select new ReportSectionRow
				   {
						// The first cell, containing the property title
						new ReportSectionCell()
						{
							Style = "PropertyTitleBold",
							Value = c.row.row.displayName,
							Colspan = 1
						},

						// The second cell - the value of the property
						new ReportSectionCell()
						{
							Style = c.row.isInteger ? "PropertyValueInteger" : "PropertyValueReal",
							Value = c.row.row.property.Value,
							Colspan = 1
						},

						// The third and last cell - the unit string of the property
						new ReportSectionCell()
						{
							Style = "PropertyValueUnit",
							Value = c.unitString,
							Colspan = 1
						}
					};
        }

        /// <summary>
        /// Creates the offshore procurement strategy report section for this creator.
        /// </summary>
        /// <returns>Created <see cref="ReportSection"/>.</returns>
        /// <remarks>
        /// This will create something like:
        /// Procurement strategy (offshore) - first row
        /// Currency EUR
        /// Exchage rate 0.92
        /// Procurement strategy name xxxxx
        /// Equipment 1500
        /// Materials 2200
        /// Fabrication 3600
        /// Installation 1032
        /// Linepipe 12342
        /// OPEX 1230
        /// Design & project management 4232
        /// Insurance and certification 231
        /// Contingency 2123
        /// Freight 2123
        /// </remarks>
        protected override ReportSection CreateOffshoreProcurementStrategySection()
        {
            // The offshore section is left out entirely when the project has no offshore strategy.
            ProcurementStrategySummary summary = _summary.ProcurementStrategyOffshore;
            if (summary == null)
                return null;

            ReportSection section = new ReportSection();

            // These header rows come before the cost rows, so the title row is always the first
            // row of the section.
            section.AddRange(
                new ReportSectionRow[]
				{
					ReportCreator.CreateSectionTitleRow("Procurement strategy (offshore)"), 
					CreateRow("Currency", summary.Currency),
					CreateRow("Exchange rate (per US $)", summary.CurrencyExchangeRate.ToString()),
					CreateRow("Procurement strategy name", summary.Name)
				}
            );

            // The offshore list has Fabrication, Installation and Freight, while the onshore list
            // has Prefabrication and Construction and no Freight; every name must exist in the
            // strategy, since the indexer result is read without a check.
            section.AddRange(CreateProcurementStrategyRows(true, "Equipment", "Materials", "Fabrication", "Installation", "Linepipe",
                                                           "OPEX", "Design & project management", "Insurance and certification", "Contingency", "Freight"));

            return section;
        }

        /// <summary>
        /// Creates the onshore procurement strategy report section for this creator.
        /// </summary>
        /// <returns>Created <see cref="ReportSection"/>.</returns>
        /// <remarks>
        /// This will create something like:
        /// Procurement strategy (onshore) - first row
        /// Currency EUR
        /// Exchage rate 0.92
        /// Procurement strategy name xxxxx
        /// Equipment 1500
        /// Materials 2200
        /// Prefabrication 3600
        /// Construction 1032
        /// Linepipe 12342
        /// OPEX 1230
        /// Design & project management 4232
        /// Insurance and certification 231
        /// Contingency 2123
        /// </remarks>
        protected override ReportSection CreateOnshoreProcurementStrategySection()
        {
            // The onshore section is left out entirely when the project has no onshore strategy.
            ProcurementStrategySummary summary = _summary.ProcurementStrategyOnshore;
            if (summary == null)
                return null;

            ReportSection section = new ReportSection();

            section.AddRange(new ReportSectionRow[]{
                ReportCreator.CreateSectionTitleRow("Procurement strategy (onshore)"), 
				CreateRow("Currency", summary.Currency),
				CreateRow("Exchange rate (per US $)", summary.CurrencyExchangeRate.ToString()),
				CreateRow("Procurement strategy name", summary.Name)
			});

            section.AddRange(CreateProcurementStrategyRows(false, "Equipment", "Materials", "Prefabrication", "Construction", "Linepipe", "OPEX",
                                                           "Design & project management", "Insurance and certification", "Contingency"));

            return section;
        }

        /// <summary>
        /// Create the <see cref="ReportSectionRow"/> instances for the given procurement strategy summary for the given display names.
        /// </summary>
        /// <param name="offshore">Whether to create rows for the offshore part of the summary or the onshore</param>
        /// <param name="displayNames">The display names for the procurement strategy; for example Equipment, Materials, Fabrication, Installation etc</param>
        /// <returns>The created <see cref="ReportSectionRow"/> instances</returns>
        private IEnumerable<ReportSectionRow> CreateProcurementStrategyRows(bool offshore, params string[] displayNames)
        {
            // This reads the strategy from the summary again rather than taking the one the caller
            // has already checked, so the flag must match the section being built.
            var strategy = offshore
							? _summary.ProcurementStrategyOffshore
							: _summary.ProcurementStrategyOnshore;
            // With no entries an empty array is returned, so the section holds only its header
            // rows and the name lookups below never run.
            if (strategy.Count == 0)
            {
                return new ReportSectionRow[0];
            }

			// The query is deferred, so strategy[displayName] runs when the caller's AddRange
			// enumerates it. The value spans two columns so that it lines up under the Totals
			// column of the tabular sections.
			return from displayName in displayNames
                   select new ReportSectionRow
				          {
					            // The first cell, containing the display name
					            new ReportSectionCell()
					            {
						            Style = "PropertyTitle",
						            Value = displayName,
						            Colspan = 1
					            },

					            new ReportSectionCell()
					            {
						            Style = "PropertyValueString",
						            Value = strategy[displayName].Value,
						            Colspan = 2
					            }
				           };
        }

        /// <summary>
        /// Creates the CAPEX section for this report creator.
        /// </summary>
        /// <returns>The created <see cref="ReportSection"/>.</returns>
        /// <remarks>
        /// This will create something like the following table:
        /// 
        /// Component CAPEX
        /// Component | Totals | Pre-drill | Lines | ... | DECOM
        /// Platform  |  55000 | 12550     | 25222 | ... | 32123
        /// Lines     | 122222 | 22222     | 5222  | ... | 2222
        /// Totals:	  | 177222 | 34772     | 30444 | ... | 34345
        /// CAPEX cost / BOE 22,23
        /// </remarks>
        protected override ReportSection CreateCapexSection()
        {
            // CAPEX and decommissioning share one builder; it tells the two apart by comparing
            // references against _summary.Capex.
            return CreateComponentsSection(_summary.Capex);
        }

        /// <summary>
        /// Creates the decommissioning section for this report creator.
        /// </summary>
        /// <returns>The created <see cref="ReportSection"/>.</returns>
        /// <remarks>
        /// This will create something like the following table
        /// Decommissioning
        /// Component | Totals | Pre-drill | Lines | ... | DECOM
        /// Platform  |  55000 | 12550     | 25222 | ... | 32123
        /// Lines     | 122222 | 22222     | 5222  | ... | 2222
        /// Totals:	  | 177222 | 34772     | 30444 | ... | 34345
        /// Decommissioning cost / BOE 22,23
        /// </remarks>
        protected override ReportSection CreateDecommissioningSection()
        {
            return CreateComponentsSection(_summary.Decommissioning);
        }

        // Common functionality for the capex and decommissioning sections.
        private ReportSection CreateComponentsSection(ComponentsSummary summary)
        {
            // Returns null when the project has no data of this kind, so the section is left out.
            if (summary == null)
                return null;

            var section = new ReportSection();
            // This is a reference comparison, so a summary passed in that is not the same instance
            // as _summary.Capex is treated as decommissioning.
            var isCapex = summary == _summary.Capex;
            // Each key becomes one column caption, and its list holds the cost names that may fill
            // that column.
            var columnCaptionMapping = ComponentSummaryCaptionsHelper.GetCaptionsMappings(summary, isCapex);
            var title = isCapex ? "Component CAPEX" : "Decommissioning";
            section.Add(ReportCreator.CreateSectionTitleRow(title));

            // The first row in the summary. Something like
            //          Component | Totals | Pre-drill | Lines
            var captionRow = new ReportSectionRow();
            // The caption row is added before it is filled; the section holds the row object
            // itself, so the cells added afterwards still appear in it.
            section.Add(captionRow);

            // The first cell - containing the captions (which at this point is only "Components")
            captionRow.Add(new ReportSectionCell() { Colspan = 1, Style = "ColumnTitle", Value = "Component" });
            // The second cell - containing totals, which is the same across all projects
            captionRow.Add(new ReportSectionCell() { Colspan = 2, Style = "ColumnTitle", Value = "Totals" });

            // The remaining cells - containing the unique component groups for the projects
            foreach (var keyValue in columnCaptionMapping)
            {
                var caption = keyValue.Key;
                // The captions are written in dictionary enumeration order, and the cost cells and
                // total cells below must follow the same order so the columns line up.
                captionRow.Add(new ReportSectionCell() { Colspan = 1, Style = "ColumnTitle", Value = caption });
            }

            // There is one running total per caption column, each starting at 0.0.
            var totals = columnCaptionMapping.ToDictionary(pair => pair.Key, pair => 0.0);

            foreach (var component in summary.Values)
            {
                var componentRow = new ReportSectionRow();
                section.Add(componentRow);

                // The first column contains a description of the component/equipment, like "Platform" or "Lines" etc - the second column contains the total costs
                // of this component
                componentRow.Add(new ReportSectionCell() { Colspan = 1, Style = "PropertyTitleBold", Value = component.Alias });
                // The total spans two columns to sit under the two-column Totals caption.
                componentRow.Add(new ReportSectionCell() { Colspan = 2, Style = "PropertyValueInteger", Value = component.TotalCost });

                foreach (var keyValue in columnCaptionMapping)
                {
                    string key = keyValue.Key;
                    IList<string> possibleCostNames = keyValue.Value;

                    //from the list of caption data, we have a key for
                    //each column; for each key there can be multiple names
                    //the value we need for the column is the only one whose
                    //name equals at least one name in key

                    ComponentCost cost = component.Values.SingleOrDefault(_ => possibleCostNames.Contains(_.Name));
                    double? value = (cost != null) ? (double?)cost.Value : null;
                    // A missing cost adds 0 to the column total but is still shown as an empty
                    // cell rather than 0.
                    totals[key] += value.HasValue ? value.Value : 0;

                    componentRow.Add(new ReportSectionCell() { Colspan = 1, Style = "PropertyValueInteger", Value = value.HasValue ? value : null });
                }
            }

            var summaryRow = new ReportSectionRow();
            section.Add(summaryRow);
            // The grand total is the sum of the column totals, not of component.TotalCost, so
            // costs outside every mapped column are left out of it; for example, columns summing
            // to 34772 and 30444 give 65216.
            var totalCost = totals.Values.Sum();
            summaryRow.Add(new ReportSectionCell() { Colspan = 1, Style = "PropertyTitleBold", Value = isCapex ? "Total CAPEX" : "Total Decommissioning" });
            summaryRow.Add(new ReportSectionCell() { Colspan = 2, Style = "PropertyValueInteger", Value = totalCost });

            // The totals are written in the dictionary's Values order, which for a dictionary
            // built from columnCaptionMapping follows the same order as the captions as long as no
            // key is removed.
            foreach (var total in totals.Values)
            {
                summaryRow.Add(new ReportSectionCell() { Colspan = 1, Style = "PropertyValueInteger", Value = total });
            }

            // The last row in the capex or decommissioning section is the one containing CAPEX cost / BOE or Decommissioning cost / BOE
            if (_summary.HasBoe)
            {
                var costPerBoeRow = new ReportSectionRow();
                section.Add(costPerBoeRow);
                costPerBoeRow.Add(new ReportSectionCell() { Colspan = 1, Style = "PropertyTitleBold", Value = isCapex ? "CAPEX cost / BOE" : "Decommissioning cost / BOE" });

                // The BOE row is added only when the project has a BOE figure, since cost per BOE
                // depends on it.
                costPerBoeRow.Add(new ReportSectionCell() { Colspan = 2, Style = "PropertyValueReal", Value = summary.CostBoe });
            }

            return section;
        }

        /// <summary>
        /// Builds the OPEX table: a title row, a caption row with one column per year, then one row
        /// for each cost name present in the OPEX data.
        /// </summary>
        protected override ReportSection CreateOpexSection()
        {
            OpexSummary opexSummary = _summary.Opex;
            // OPEX is left out when the project has none.
            if (opexSummary == null)
                return null;

            var section = new ReportSection();

            section.Add(ReportCreator.CreateSectionTitleRow("OPEX"));
            var captionRow = new ReportSectionRow();
            section.Add(captionRow);
            captionRow.Add(new ReportSectionCell() { Colspan = 1, Style = "ColumnTitle", Value = "Cost name" });
            captionRow.Add(new ReportSectionCell() { Colspan = 2, Style = "ColumnTitle", Value = "Totals" });
            // The number of year columns is taken from the first cost, so every cost is expected
            // to have the same number of years; an empty Values collection makes First() throw.
            int count = opexSummary.Values.First().CostPerYear.Count;
            for (int i = 1; i <= count; i++)
                captionRow.Add(new ReportSectionCell() { Colspan = 1, Style = "ColumnTitle", Value = "Year " + i.ToString() });

            // Names not found in the OPEX data are skipped without a row, so projects with fewer
            // cost kinds give shorter tables.
            section.AddRange(CreateOpexRows(
                "Personnel",
                "Inspection & maintenance",
                "Logistics & cons",
                "Well costs",
                "Insurance",
                "Sub total (direct costs)",
                "Field / project",
                "Tariffs paid",
                "Tariffs received",
                "CO2 emission taxes",
                "Leases",
                "Total OPEX expenditure"
            ));

            if (_summary.HasBoe)
            {
                // The cost per BOE row is added only when the project has a BOE figure.
                section.AddRange(CreateOpexRows("OPEX cost / BOE"));
            }

            return section;
        }

        private IEnumerable<ReportSectionRow> CreateOpexRows(params string[] displayNames)
        {
            var rows = new List<ReportSectionRow>();
            foreach (string displayName in displayNames)
            {
                if (_summary.Opex.ContainsKey(displayName))
                {
                    // The cost per BOE figure is a ratio, so it is styled as a real number while
                    // the plain costs are styled as integers.
                    bool isCostPerBoe = displayName == "OPEX cost / BOE";
                    OpexCost cost = _summary.Opex[displayName];
                    var addRow = new ReportSectionRow();
                    rows.Add(addRow);

                    addRow.Add(new ReportSectionCell() { Colspan = 1, Style = "PropertyTitleBold", Value = displayName });
                    addRow.Add(new ReportSectionCell() { Colspan = 2, Style = isCostPerBoe ? "PropertyValueReal" : "PropertyValueInteger", Value = cost.TotalCost });
                    for (int i = 0; i < cost.CostPerYear.Count; i++)
                        addRow.Add(new ReportSectionCell() { Colspan = 1, Style = isCostPerBoe ? "PropertyValueReal" : "PropertyValueInteger", Value = cost.CostPerYear[i] });
                }
            }

            return rows;
        }


        /// <summary>
        /// Creates the investment profile section for this report creator.
        /// </summary>
        /// <returns>The created <see cref="ReportSection"/>.</returns>
        /// <remarks>
        /// This will create something like:
        /// Investment profile
        /// Project costs
        /// Exploration & appraisal
        /// Production drilling
        /// Facilities costs
        /// Operating costs
        /// Decommissioning
        /// CO2 emitted
        /// Production
        /// </remarks>
        protected override ReportSection CreateInvestmentProfileSection()
        {
            // The investment profile is left out when the project has none.
            InvestmentProfileSummary investmentProfile = _summary.InvestmentProfile;
            if (investmentProfile == null)
                return null;

            var section = new ReportSection();
            section.Add(ReportCreator.CreateSectionTitleRow("Investment profile"));

            var captionRow = new ReportSectionRow();
            section.Add(captionRow);
            captionRow.Add(new ReportSectionCell() { Colspan = 1, Style = "ColumnTitle", Value = "Name" });
            captionRow.Add(new ReportSectionCell() { Colspan = 2, Style = "ColumnTitle", Value = "Totals" });
            // The year columns come from the first value of the Production category, or of the
            // first other category that has values; with none, no year columns are added.
            int count = investmentProfile.Values.OrderBy(c => c.Category != "Production").SelectMany(c => c.Values)
                .Select(v => v.ValuePerYear.Count).FirstOrDefault();
            for (int i = 1; i <= count; i++)
                captionRow.Add(new ReportSectionCell() { Colspan = 1, Style = "ColumnTitle", Value = "Year " + i.ToString() });

            section.AddRange(CreateInvestmentProfileRows(
                "Project costs",
                "Exploration & appraisal",
                "Production drilling",
                "Facilities costs",
                "Operating costs",
                "Decommissioning",
                "CO2 emitted",
                "Production"));

            return section;
        }

        /// <summary>
        /// For each category that is present, this writes a header row followed by one row per
        /// value in that category.
        /// </summary>
        private IEnumerable<ReportSectionRow> CreateInvestmentProfileRows(params string[] categories)
        {
            var rows = new List<ReportSectionRow>();
            foreach (string category in categories)
            {
                if (_summary.InvestmentProfile.ContainsKey(category) && _summary.InvestmentProfile[category].Values.Any())
                {
                    InvestmentProfileCategory profileCategory = _summary.InvestmentProfile[category];

                    var addRow = new ReportSectionRow();
                    rows.Add(addRow);
                    // The category header spans the name column, the two Totals columns and every
                    // year column; for example, 20 years gives 20 + 2 + 1 = 23.
                    int colSpan = profileCategory.Values.First().ValuePerYear.Count + 2 + 1;
                    addRow.Add(new ReportSectionCell() { Colspan = colSpan, Style = "PropertyTitleBold", Value = category });

                    bool isInteger = true;
                    if (category == "Production") // Production values are never integer
                        isInteger = false;

                    foreach (var profileValue in profileCategory.Values)
                    {
                        var title = profileValue.Name;
                        var productionValue = profileValue as InvestmentProfileProductionValue;
                        if (productionValue != null)
                        {
                            // Production values have the unit added to their title, because those
                            // rows are not money amounts.
                            title = title + " " + productionValue.Unit;
                        }

                        addRow = new ReportSectionRow();
                        rows.Add(addRow);
                        addRow.Add(new ReportSectionCell() { Colspan = 1, Style = "PropertyTitle", Value = title });
                        addRow.Add(new ReportSectionCell() { Colspan = 2, Style = isInteger ? "PropertyValueInteger" : "PropertyValueReal", Value = profileValue.Total });

                        foreach (var value in profileValue.ValuePerYear)
                        {
                            addRow.Add(new ReportSectionCell() { Colspan = 1, Style = isInteger ? "PropertyValueInteger" : "PropertyValueReal", Value = value });
                        }
                    }
                }
            }

            return rows;
        }

        /// <summary>
        /// Creates the lifecycle section for this report creator.
        /// </summary>
        /// <returns>The created <see cref="ReportSection"/>.</returns>
        /// <remarks>
        /// This will create something like:
        /// Lifecycle
        /// Lifecycle expenditure 20300000
        /// Lifecycle cost/BOE 2,05
        /// </remarks>
        protected override ReportSection CreateLifecycleSection()
        {
            // The section starts with only its title row; the Count check at the end uses this to
            // tell whether any figure was added.
            var section = new ReportSection();

            section.Add(ReportCreator.CreateSectionTitleRow("Lifecycle"));

            // GetValueOrDefault already gives 0 for null, so the later null check adds nothing;
            // the row is shown only for a positive cost.
            if (     _summary.ProjectCosts.GetValueOrDefault() > 0
				&&   _summary.ProjectCosts != null)
            {
                var summaryRow = new ReportSectionRow();
                section.Add(summaryRow);
                summaryRow.Add(new ReportSectionCell() { Colspan = 1, Value = "Project costs", Style = "PropertyTitleBold" });
                summaryRow.Add(new ReportSectionCell() { Colspan = 1, Value = _summary.ProjectCosts, Style = "PropertyValueInteger" });
            }

            if (_summary.LifecycleExpenditure > 0)
            {
                var summaryRow = new ReportSectionRow();
                section.Add(summaryRow);
                summaryRow.Add(new ReportSectionCell() { Colspan = 1, Value = "Lifecycle expenditure", Style = "PropertyTitleBold" });
                summaryRow.Add(new ReportSectionCell() { Colspan = 1, Value = _summary.LifecycleExpenditure, Style = "PropertyValueInteger" });
            }

            if (_summary.LifecycleCostBoe > 0)
            {
                var summaryRow = new ReportSectionRow();
                section.Add(summaryRow);
                summaryRow.Add(new ReportSectionCell() { Colspan = 1, Value = "Lifecycle cost / BOE", Style = "PropertyTitleBold" });
                summaryRow.Add(new ReportSectionCell() { Colspan = 1, Value = _summary.LifecycleCostBoe, Style = "PropertyValueReal" });
            }


            // A section holding only its title row has no figures, so null is returned and the
            // section is left out.
            return section.Count > 1 ? section : null;
        }

        /// <summary>
        /// Create a new report section row with the given title and values.
        /// </summary>
        /// <param name="title">The title of the row</param>
        /// <param name="values">The column values. Please note that values which are empty strings will "break up" the sheet; meaning if there is, for example, three
        /// items in the array and the second is empty then the last one will not be displayed.</param>
        /// <returns>The created <see cref="ReportSectionRow"/>.</returns>
        private static ReportSectionRow CreateRow(string title, params string[] values)
        {
            var row = new ReportSectionRow();
            row.Add(new ReportSectionCell() { Style = "PropertyTitleBold", Value = title, Colspan = 1 });

            for (int i = 0; i < values.Length; i++)
            {
                // The first value spans two columns so that it lines up with the Totals column of
                // the tabular sections; any further values take one column each.
                row.Add(new ReportSectionCell() { Style = "PropertyValueString", Value = values[i], Colspan = i == 0 ? 2 : 1 });
            }

            return row;
        }
    }
}
