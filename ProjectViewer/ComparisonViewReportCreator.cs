/*
 * Builds a side-by-side comparison report in which each project summary gets its own group of
 * columns and each row is one property, cost item or category. The section methods all read the
 * shared _summaries list in the same order, so the nth value cell in every row belongs to the nth
 * summary. Several section methods return null when no summary has the data they show. Rows are
 * built through CreateRow or private helpers that emit a bold title cell followed by cells for
 * each project. Cost values pass through the virtual GetCost, which returns them unchanged here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.ProjectViewer
{
    /// <summary>
    /// Creates comparison reports from <see cref="ProjectSummary"/> objects.
    /// </summary>
    class ComparisonViewReportCreator : ReportCreator
    {
        /// <summary>
        /// Projects being compared. List order fixes the column order in every row, and the
        /// constructor keeps the list reference it is given rather than a copy.
        /// </summary>
        protected IList<ProjectSummary> _summaries;


        public ComparisonViewReportCreator(IList<ProjectSummary> summaries)
        {
            _summaries = summaries;
        }


        #region Report sheet creation


        protected override ReportSheet CreateReportSheet()
        {
            // An empty list yields null instead of a sheet that would hold only title cells.
            if (_summaries.Count == 0)
                return null;

            ReportSheet reportSheet = base.CreateReportSheet();

            reportSheet.Title = ProjectSheetName;

            return reportSheet;
        }


        #endregion


        #region Section creation methods


        /// <summary>
        /// The four header rows hold one string cell per summary, and the section is marked
        /// IsTitlesSection. A project with a null field still gets its cell, because each Select
        /// runs over the whole list.
        /// </summary>
        protected override ReportSection CreateTitleSection()
        {
            ReportSection section = new ReportSection { IsTitlesSection = true };

            section.Add(CreateRow("Title", _summaries.Select(s => s.Title).ToArray()));
            section.Add(CreateRow("Primary location", _summaries.Select(s => s.PrimaryLocation).ToArray()));
            section.Add(CreateRow("Development type", _summaries.Select(s => s.DevelopmentType).ToArray()));
            section.Add(CreateRow("Concept", _summaries.Select(s => s.Concept).ToArray()));

            return section;
        }

        protected override ReportSection CreateOffshoreProcurementStrategySection()
        {
            // The section is skipped only when no project has an offshore strategy. If some do,
            // the others still get empty cells, so the columns stay aligned.
            if (_summaries.All(s => s.ProcurementStrategyOffshore == null))
                return null;

            ReportSection section = new ReportSection();

            section.AddRange(CreateProcurementStrategyMainInfoRows(true));
            
            // Offshore lists Fabrication, Installation and Freight, where onshore uses
            // Prefabrication and Construction and has no Freight. Each name is also the key looked
            // up on the strategy, so it must match an entry the strategy holds.
            section.AddRange(CreateProcurementStrategyRows(true, "Equipment", "Materials", "Fabrication", "Installation",
                                                           "Linepipe", "OPEX", "Design & project management",
                                                           "Insurance and certification", "Contingency", "Freight"));

            return section;
        }

        protected override ReportSection CreateOnshoreProcurementStrategySection()
        {
            if (_summaries.All(s => s.ProcurementStrategyOnshore == null))
                return null;

            ReportSection section = new ReportSection();

            section.AddRange(CreateProcurementStrategyMainInfoRows(false));

            section.AddRange(CreateProcurementStrategyRows(false, "Equipment", "Materials", "Prefabrication", "Construction",
                                                           "Linepipe", "OPEX", "Design & project management",
                                                           "Insurance and certification", "Contingency"));

            return section;
        }

        private IEnumerable<ReportSectionRow> CreateProcurementStrategyMainInfoRows(bool offshore)
        {
            // This is a lazy query that each of the three ToArray calls below enumerates again. It
            // yields null for a project with no strategy on this side, and such a project gets
            // empty strings rather than being dropped.
            IEnumerable<ProcurementStrategySummary> strategies = _summaries.Select(sum => offshore
                                                                                              ? sum.ProcurementStrategyOffshore
                                                                                              : sum.
                                                                                                    ProcurementStrategyOnshore);

            var rows = new List<ReportSectionRow>();

            // Format main procurement strategy info rows

            var currencies = strategies.Select(strategy => strategy != null ? strategy.Currency : string.Empty).ToArray();

            var rates = strategies.Select(strategy => strategy != null
                                ? strategy.CurrencyExchangeRate.ToString() : string.Empty).ToArray();

            var names = strategies.Select(strategy => strategy != null ? strategy.Name : string.Empty).ToArray();

            var title = offshore ? "Procurement strategy (offshore)" : "Procurement strategy (onshore)";

            rows.Add(CreateSectionTitleRow(title));
            rows.Add(CreateRow("Currency", currencies));
            rows.Add(CreateRow("Exchange rate (per US $)", rates));
            rows.Add(CreateRow("Procurement strategy name", names));

            return rows;
        }

        /// <summary>
        /// Emits one row per display name: a plain title cell, then one string cell spanning two
        /// columns for each project. That cell is filled from the strategy's entry of that name, or
        /// left empty when the project has no strategy on this side. Each row joins the list before
        /// its cells are added; because it is the same object, the list still ends up with the
        /// filled row.
        /// </summary>
        private IEnumerable<ReportSectionRow> CreateProcurementStrategyRows(bool offshore, params string[] displayNames)
        {
            var rows = new List<ReportSectionRow>();

            foreach (string displayName in displayNames)
            {
                var row = new ReportSectionRow { new ReportSectionCell { Style = "PropertyTitle", Value = displayName, Colspan = 1} };
                rows.Add(row);

                foreach (ProjectSummary summary in _summaries)
                {
                    ProcurementStrategySummary srategy = offshore ? summary.ProcurementStrategyOffshore : summary.ProcurementStrategyOnshore;
                    
                    string value = srategy != null ? srategy[displayName].Value : string.Empty;
                    row.Add(new ReportSectionCell { Style = "PropertyValueString", Value = value, Colspan = 2});
                }
            }

            return rows;
        }


        /// <summary>
        /// The technical details section is always built, even when every value is missing, unlike
        /// the cost sections.
        /// </summary>
        protected override ReportSection CreateTechicalDetailsSection()
        {
            ReportSection section = new ReportSection();

            section.Add(CreateSectionTitleRow("Technical details"));

            section.AddRange(CreateTechDetailsRows("Recoverable reserves", "GOR/LGR", "Well flow", "Productivity",
                                                   "Reservoir depth", "Reservoir pressure", "Reservoir width",
                                                   "Reservoir length", "Crude API", "H2S", "CO2",
                                                   "Water depth", "Maximum drilling stepout",
                                                   "Distance to infrastructure", "Number of onstream days",
                                                   "Field life", "Years to plateau", "Plateau duration",
                                                   "Plateau rate", "Design production flowrate",
                                                   "Associated flowrate", "Gas injection flowrate",
                                                   "Water injection flowrate", "Production wells",
                                                   "Gas injection wells", "Water injection wells"));

            return section;
        }

        /// <summary>
        /// Each project contributes two single-span cells, value then unit, instead of one
        /// double-span cell. This keeps the row as wide as rows elsewhere, which give each project
        /// two columns.
        /// </summary>
        protected virtual IEnumerable<ReportSectionRow> CreateTechDetailsRows(params string[] displayNames)
        {
            var rows = new List<ReportSectionRow>(displayNames.Length);

            foreach (string displayName in displayNames)
            {
                ReportSectionRow row = new ReportSectionRow();
                rows.Add(row);
                
                row.Add(new ReportSectionCell { Style = "PropertyTitleBold", Value = displayName, Colspan = 1 });

                foreach (ProjectSummary summary in _summaries)
                {
                    // The display name is used as the indexer key, so each name listed in
                    // CreateTechicalDetailsSection must be a key that the summary's technical
                    // details can resolve.
                    TechnicalProperty tepProp = summary.TechnicalDetails[displayName];
                    string unitAbbr = string.Empty;
                    // A property with no unit abbreviation, or of integer type, gets the integer
                    // style. For example, a real-typed value with unit "m" is styled as real.
                    bool isInteger = string.IsNullOrEmpty(tepProp.UnitAbbr) || tepProp.Type == Core.QValueType.Integer;

                    // The unit is shown only beside a present value, so a missing value leaves
                    // both cells blank.
                    if (tepProp.Value != null)
                        unitAbbr = tepProp.UnitAbbr ?? string.Empty;

                    row.Add(new ReportSectionCell { Style = isInteger ? "PropertyValueInteger" : "PropertyValueReal",
                                                    Value = tepProp.Value != null ? tepProp.Value.Value : (double?) null, Colspan = 1 });
                    row.Add(new ReportSectionCell { Style = "PropertyValueUnit", Value = unitAbbr, Colspan = 1 });
                }
            }

            return rows;
        }


        protected override ReportSection CreateCapexSection()
        {
            return CreateComponentsSection(true);
        }

        protected override ReportSection CreateDecommissioningSection()
        {
            return CreateComponentsSection(false);
        }

        /// <summary>
        /// Shared by CAPEX and decommissioning. It builds one row per distinct component type found
        /// in any project, then a total row and, when any project has BOE data, a cost per BOE row.
        /// </summary>
        private ReportSection CreateComponentsSection(bool capex)
        {
            if (_summaries.All(s => (capex ? s.Capex : s.Decommissioning) == null))
                return null;

            ReportSection section = new ReportSection();

            // This is a lazy query over _summaries, so iterating it yields each project's summary
            // for this side in column order, nulls included.
            var componentsSummaries = _summaries.Select(s => capex ? s.Capex : s.Decommissioning);
            string title = capex ? "Component CAPEX" : "Decommissioning";

            section.Add(CreateSectionTitleRow(title));

            // Types appear in order of first occurrence across projects. A type that exists in
            // only one project still gets a row, with empty cells in the other columns.
            foreach (string type in componentsSummaries.Where(cs => cs != null).SelectMany(cs => cs.Values).Select(c => c.Type).Distinct())
            {
                ReportSectionRow row = new ReportSectionRow();

                row.Add(new ReportSectionCell
                            {
                                Colspan = 1,
                                Style = "PropertyTitleBold",
                                Value = GetComponentDiplayName(type)
                            });

                foreach (ComponentsSummary componentSummary in componentsSummaries)
                {
                    double cost = 0.0;
                    // Filtering to a single type leaves at most one group, so SingleOrDefault
                    // yields the summed TotalCost, or 0 when the project has no component of that
                    // type. For example, two JACKET components costing 10 and 5 give 15.
                    if (componentSummary != null)
                        cost = componentSummary.Values.Where(comp => comp.Type == type).GroupBy(comp => comp.Type)
                            .Select(grp => grp.Sum(comp => comp.TotalCost)).SingleOrDefault();

                    // Looks up the project that owns this column so that GetCost receives its
                    // summary. The match compares against both the CAPEX and the decommissioning
                    // summary of each project.
                    var currentSummary = _summaries.First(s => s.Capex == componentSummary || s.Decommissioning == componentSummary);

                    // A zero cost is shown as an empty string, so a type that costs exactly 0 in a
                    // project reads the same as one the project lacks.
                    row.Add(new ReportSectionCell
                                {
                                    Colspan = 2,
                                    Style = "PropertyValueInteger",
                                    Value = cost == 0 ? string.Empty : GetCost(cost, currentSummary)
                                });
                }

                section.Add(row);
            }

            ReportSectionRow totalCostRow = new ReportSectionRow();
            ReportSectionRow totalCostBoeRow = new ReportSectionRow();

            // The total row is added before its cells are filled. The BOE row is added only when
            // at least one project has BOE, and projects without BOE then get a null cell in it.
            section.Add(totalCostRow);
            
            bool anySummaryHasBoe = _summaries.Any(s => s.HasBoe);

            totalCostRow.Add(new ReportSectionCell { Colspan = 1, Style = "PropertyTitleBold", Value = capex ? "Total CAPEX" : "Total Decommissioning"});
            
            if (anySummaryHasBoe)
            {
                section.Add(totalCostBoeRow);
                totalCostBoeRow.Add(new ReportSectionCell { Colspan = 1, Style = "PropertyTitleBold", Value = capex ? "CAPEX cost / BOE" : "Decommissioning cost / BOE" });
            }

            // This second pass adds one total cell per project, null where the project has no
            // summary on this side.
            foreach (ProjectSummary summary in _summaries)
            {
                var compSummary = capex ? summary.Capex : summary.Decommissioning;

                totalCostRow.Add(new ReportSectionCell
                                           {
                                               Colspan = 2,
                                               Style = "PropertyValueInteger",
                                               Value = compSummary != null ? GetCost(compSummary.Total, summary) : (double?) null
                                           });

                if (anySummaryHasBoe)
                {
                    object costBoe = null;
                    // Both a summary on this side and BOE data for the project are needed.
                    // Otherwise the cell stays null but still occupies the project's column.
                    if (compSummary != null && summary.HasBoe)
                        costBoe = GetCost(compSummary.CostBoe, summary);
                    
                    totalCostBoeRow.Add(new ReportSectionCell { Colspan = 2, Style = "PropertyValueReal", Value = costBoe});
                }
            }

            return section;
        }

        /// <summary>
        /// Turns a component type name, as stored in a summary, into the label shown in the first
        /// cell of a component row.
        /// </summary>
        public static string GetComponentDiplayName(string type)
        {
            // Parsing is case-insensitive, and a string that matches no ComponentType makes
            // Enum.Parse throw before the switch is reached. A type that parses but has no case
            // here throws InvalidOperationException, so adding an enum member needs a matching
            // case.
            // The cases name the main program's ComponentType members, whose names the summary holds.
            switch ((ComponentType)Enum.Parse(typeof(ComponentType), type, true))
            {
                case ComponentType.BARGE: return "Barge";
                case ComponentType.BRIDGELINK: return "Bridge link";
                case ComponentType.DRILLING: return "Offshore drilling";
                case ComponentType.GBS: return "GBS";
                case ComponentType.JACKET: return "Jacket";
                case ComponentType.OFFSHORELOADING: return "Offshore loading";
                case ComponentType.PIPELINE: return "Offshore pipeline";
                case ComponentType.POWERCABLEOFFSHORE: return "Offshore power cable";
                case ComponentType.SEMISUB: return "Semi-sub";
                case ComponentType.SINK: return "Offshore sink";
                case ComponentType.SOURCE: return "Offshore source";
                case ComponentType.SPARBUOY: return "Spar buoy";
                case ComponentType.SUBSEA: return "Subsea";
                case ComponentType.TANKER: return "Tanker";
                case ComponentType.CYLINDRICALHULL: return "Cylindrical hull";
                case ComponentType.TLP: return "TLP";
                case ComponentType.TOPSIDES: return "Topsides";
                case ComponentType.USERDEFINED: return "Offshore user defined";
                case ComponentType.WINDFARMOFFSHORE: return "Offshore wind farm";
                case ComponentType.ONSHOREDRILL: return "Onshore drilling";
                case ComponentType.ONSHOREWELL: return "Onshore wellpad groups";
                case ComponentType.ONSHOREPRODFAC: return "Onshore production facilities";
                case ComponentType.ONSHORETERMFAC: return "Onshore terminal facilities";
                case ComponentType.ONSHOREINFRA: return "Onshore infrastructure";
                case ComponentType.ONSHOREPIPE: return "Onshore pipeline";
                case ComponentType.ONSHOREUSER: return "Onshore user defined";
                case ComponentType.ONSHORESOURCE: return "Onshore source";
                case ComponentType.ONSHORESINK: return "Onshore sink";
                case ComponentType.LANDFALL: return "Landfall";
                case ComponentType.LNGREGASONSHORE: return "LNG regasification onshore terminal";
                case ComponentType.LNGLIQONSHORE: return "LNG liquefaction facility";
                default:
                    throw new InvalidOperationException("Not defined component type");
            }
        }

        protected override ReportSection CreateOpexSection()
        {
            // The section is skipped only when no project has OPEX data. Projects without it get
            // null cells in every OPEX row.
            if (_summaries.All(s => s.Opex == null))
                return null;

            ReportSection section = new ReportSection();

            section.Add(CreateSectionTitleRow("OPEX"));

            section.AddRange(CreateOpexRows("Personnel", "Inspection & maintenance", "Logistics & cons", "Well costs",
                                            "Insurance", "Sub total (direct costs)", "Field / project", "Tariffs paid",
                                            "Tariffs received", "CO2 emission taxes", "Leases", "Total OPEX expenditure", "OPEX cost / BOE"));

            return section;
        }

        /// <summary>
        /// Each display name is also the key into a project's OPEX entries. A project that lacks
        /// the key, or has no OPEX at all, gets a null cell. Only the per-BOE row uses the real
        /// style; all other rows use the integer style.
        /// </summary>
        private IEnumerable<ReportSectionRow> CreateOpexRows(params string[] displayNames)
        {
            var rows = new List<ReportSectionRow>();

            foreach (string displayName in displayNames)
            {
                var isBoeOpex = displayName == "OPEX cost / BOE";
                ReportSectionRow row = new ReportSectionRow();
                rows.Add(row);

                row.Add(new ReportSectionCell {Colspan = 1, Style = "PropertyTitleBold", Value = displayName });

                foreach (ProjectSummary summary in _summaries)
                {
                    double? totalCost = null;
                    
                    if (summary.Opex != null && summary.Opex.ContainsKey(displayName))
                        totalCost = summary.Opex[displayName].TotalCost;

                    row.Add(new ReportSectionCell
                                {
                                    Colspan = 2,
                                    Style = isBoeOpex ? "PropertyValueReal" : "PropertyValueInteger",
                                    Value = totalCost == null ? null : GetCost((double)totalCost, summary) 
                                });
                }
            }

            return rows;
        }

        protected override ReportSection CreateInvestmentProfileSection()
        {
            if (_summaries.All(s => s.InvestmentProfile == null))
                return null;

            ReportSection section = new ReportSection();
            section.Add(CreateSectionTitleRow("Investment profile"));
            section.AddRange(CreateInvestmentProfileRows("Project costs", "Exploration & appraisal",
                                                         "Production drilling", "Facilities costs",
                                                         "Operating costs", "Decommissioning",
                                                         "CO2 emitted", "Production"));
            return section;
        }

        private IEnumerable<ReportSectionRow> CreateInvestmentProfileRows(params string[] categories)
        {
            var rows = new List<ReportSectionRow>();

            foreach (var categoryName in categories)
            {
                var titleRow = new ReportSectionRow();
                rows.Add(titleRow);
                // The category title spans the full width, one title column plus two per project.
                // With three projects, for example, the span is 7.
                titleRow.Add(new ReportSectionCell { Colspan = _summaries.Count * 2 + 1, Style = "PropertyTitleBold", Value = categoryName });
                // Value names are gathered from every project that has this category, deduplicated
                // in order of first occurrence. Each name therefore gets exactly one row, even
                // when only some projects carry it.
                IEnumerable<string> names = _summaries
                    .Where(smry => smry.InvestmentProfile != null).SelectMany(smry => smry.InvestmentProfile.Values)
                    .Where(ctgry => ctgry.Category == categoryName).SelectMany(ctgry => ctgry.Values)
                    .Select(value => value.Name).Distinct();

                bool isProduction = categoryName == "Production";
                bool isCo2Emitted = categoryName == "CO2 emitted";

                foreach (var categoryValueName in names)
                {
                    // Production and CO2 emitted rows show a value and a unit for each project, so
                    // CreateInvestmentProfileRow builds them. It styles CO2 values as integers and
                    // production values as reals.
                    if (isProduction || isCo2Emitted)
                    {
                        rows.Add(CreateInvestmentProfileRow(categoryName, categoryValueName, isCo2Emitted));
                        continue;
                    }

                    ReportSectionRow valueRow = new ReportSectionRow();
                    rows.Add(valueRow);
                    valueRow.Add(new ReportSectionCell { Colspan = 1, Style = "PropertyTitle", Value = categoryValueName });

                    foreach (ProjectSummary summary in _summaries)
                    {
                        double? totalCost = null;

                        // All three checks are needed so that a project missing the profile, the
                        // category or the name gets a null cell instead of an indexer lookup on a
                        // missing key.
                        if (summary.InvestmentProfile != null &&
                            summary.InvestmentProfile.ContainsKey(categoryName) &&
                            summary.InvestmentProfile[categoryName].ContainsKey(categoryValueName))
                            totalCost = summary.InvestmentProfile[categoryName][categoryValueName].Total;

                        object totalCostValue;
                        if (isProduction)
                            totalCostValue = totalCost != null ? totalCost.Value : (object)null;
                        else
                            totalCostValue = totalCost != null ? GetCost(totalCost.Value, summary) : (object)null;

                        valueRow.Add(new ReportSectionCell
                                         {
                                            Colspan = 2,
                                            Style = isProduction ? "PropertyValueReal" : "PropertyValueInteger", 
                                            Value = totalCostValue
                                         });
                    }
                }
            }

            return rows;
        }
        
        /// <summary>
        /// The isInteger parameter only picks the value style. Entries found here are cast to
        /// InvestmentProfileProductionValue, so any other entry type in these categories throws
        /// InvalidCastException. A missing entry gives one empty cell spanning both columns, so the
        /// row width still matches.
        /// </summary>
        protected virtual ReportSectionRow CreateInvestmentProfileRow(string categoryName, string name, bool isInteger)
        {
            var valueRow = new ReportSectionRow();
           
            valueRow.Add(new ReportSectionCell { Colspan = 1, Style = "PropertyTitle", Value = name });

            foreach (ProjectSummary summary in _summaries)
            {
                if (summary.InvestmentProfile != null &&
                    summary.InvestmentProfile.ContainsKey(categoryName) &&
                    summary.InvestmentProfile[categoryName].ContainsKey(name))
                {
                    var prodValue = (InvestmentProfileProductionValue)summary.InvestmentProfile[categoryName][name];
                    valueRow.Add(new ReportSectionCell { Colspan = 1, Style = isInteger ? "PropertyValueInteger" : "PropertyValueReal", Value = prodValue.Total });
                    valueRow.Add(new ReportSectionCell { Colspan = 1, Style = "PropertyValueUnit", Value = prodValue.Unit });
                }
                else
                    valueRow.Add(new ReportSectionCell { Colspan = 2, Style = isInteger ? "PropertyValueInteger" : "PropertyValueReal" });
            }

            return valueRow;
        }

        protected override ReportSection CreateLifecycleSection()
        {
            ReportSection section = new ReportSection();

            section.Add(CreateSectionTitleRow("Lifecycle"));

            // The project costs row appears only when some project has a value. Each present value
            // goes through GetCost, and projects without one keep a null cell.
            if (_summaries.Any(s => s.ProjectCosts != null))
            {
                var projectCosts = _summaries.Select(s => s.ProjectCosts == null ? (double?) null : (double?)GetCost((double)s.ProjectCosts, s)).ToArray();
                section.Add(CreateRow("Project costs", projectCosts, true));
            }

            // Values that are not greater than zero count as missing; because the test is negated,
            // this covers zero, negatives and NaN. The row is added only if some project has a
            // positive value.
            var lifecycleExpenditure = _summaries.Select(s => !(s.LifecycleExpenditure > 0) ? (double?)null : (double?)GetCost(s.LifecycleExpenditure, s)).ToArray();
            if (lifecycleExpenditure.Any(lifeEx => lifeEx != null))
                section.Add(CreateRow("Lifecycle expenditure", lifecycleExpenditure, true));

            var cycleCostBoe = _summaries.Select(s => !(s.LifecycleCostBoe > 0) ? (double?)null : (double?)GetCost(s.LifecycleCostBoe, s)).ToArray();
            if (cycleCostBoe.Any(lifeBoe => lifeBoe != null))
                section.Add(CreateRow("Lifecycle cost / BOE", cycleCostBoe, false));

            // A count above 1 means at least one data row joined the title row. Otherwise the
            // whole section is dropped.
            return section.Count > 1 ? section : null;
        }

        /// <summary>
        /// Called with the summary that owns each cost value. Derived classes can override it to
        /// adjust a cost per project; this version returns the double unchanged, boxed as an
        /// object.
        /// </summary>
        protected virtual object GetCost(double cost, ProjectSummary summary)
        {
            return cost;
        }

        #endregion

        /// <summary>
        /// Builds one bold title cell, then one string cell spanning two columns per value. The
        /// array length should equal the number of projects for the columns to line up with other
        /// rows.
        /// </summary>
        protected static ReportSectionRow CreateRow(string title, string[] values)
        {
            ReportSectionRow row = new ReportSectionRow();

            row.Add(new ReportSectionCell { Style = "PropertyTitleBold", Value = title, Colspan = 1 });

            for (int i = 0; i < values.Length; ++i)
                row.Add(new ReportSectionCell { Style = "PropertyValueString", Value = values[i], Colspan = 2 });

            return row;
        }

        /// <summary>
        /// Same layout as the string overload, but with nullable numbers. A null entry gives an
        /// empty numeric cell, and isInteger only chooses the cell style.
        /// </summary>
        protected static ReportSectionRow CreateRow(string title, double?[] values, bool isInteger)
        {
            ReportSectionRow row = new ReportSectionRow();

            row.Add(new ReportSectionCell { Style = "PropertyTitleBold", Value = title, Colspan = 1 });

            for (int i = 0; i < values.Length; ++i)
                row.Add(new ReportSectionCell { Style = isInteger ? "PropertyValueInteger" : "PropertyValueReal", Value = values[i] != null ? values[i].Value : (double?) null, Colspan = 2 });

            return row;
        }
    }
}
