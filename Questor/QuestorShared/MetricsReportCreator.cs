/*
 * Builds a metrics report for a project. The report has headings taken from project names, a
 * "Project" section holding total CAPEX per BOE of recoverable reserves, and a "Components"
 * section with one subsection per component type. Only components that implement
 * IComponentMetricsSectionProvider and are not GhostedCapex take part. Those components are
 * ordered by cost summary type in a fixed list, then by cost summary position, then by their order
 * in ComponentsSorted. The BOE reserves figure is computed once and shared by the project metric
 * and every component subsection.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.Metrics;
using RalnoTo.Questor.Domain.Project;
using System.Collections.Generic;
using System.Linq;

namespace RalnoTo.Questor.QuestorShared
{
    public static class MetricsReportCreator
    {
        /// <summary>
        /// Returns true at the first qualifying component, and false when the project has no
        /// components or none qualify.
        /// </summary>
        public static bool MetricsReportIsAvailable(QFieldDevProject project)
        {
            foreach (QFieldDevComponent c in project.Components)
            {
                if (DoesComponentSupportMetrics(c))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The same test is used for availability and for choosing report components, so both
        /// always agree.
        /// </summary>
        private static bool DoesComponentSupportMetrics(QFieldDevComponent component)
        {
            return component is IComponentMetricsSectionProvider
                && !component.GhostedCapex;
        }

        public static MetricsReport CreateMetricsReport(QFieldDevProject project)
        {
            MetricsReport report = new MetricsReport();
            report.AddHeading(Headings.ProjectName, project.ProjectName);
            report.AddHeading(Headings.Location, project.RegionName);
            report.AddHeading(Headings.DevelopmentType, project.MainProductName);
            report.AddHeading(Headings.Currency, project.CurrencyName);

            // Procurement strategy headings are added only when the name is non-empty.
            if (project.OffshoreContractingStrategyName.Length > 0)
            {
                report.AddHeading(Headings.OffshoreProcurementStrategy, project.OffshoreContractingStrategyName);
            }

            if (project.OnshoreContractingStrategyName.Length > 0)
            {
                report.AddHeading(Headings.OnshoreProcurementStrategy, project.OnshoreContractingStrategyName);
            }

            // Computed once here and reused for the cost-per-BOE item and for every component
            // section's arguments.
            double boeEstimatedReserves = CalculateBoeEstimatedReserves(project);

            MetricsSection projectSection = report.AddSection("Project");
            MetricsItem costPerBoe = GetProjectCostPerBOEMetric(project, boeEstimatedReserves);
            projectSection.AddMetricsItem(costPerBoe);

            MetricsSection componentsSection = report.AddSection("Components");


            // Within each type and position, components keep the order they have in
            // ComponentsSorted.
            Ordering ordering = new Ordering(project.ComponentsSorted.Where(c => DoesComponentSupportMetrics(c)));
                
            // Components whose cost summary type is not in this list are left out of the report.
            IEnumerable<QFieldDevComponent> components = ordering.GetOrderedComponents(
                new List<CostSummaryReportType>
            {
                CostSummaryReportType.Offshore,
                CostSummaryReportType.Onshore,
                CostSummaryReportType.LngRegasOnshore,
                CostSummaryReportType.LngLiquefactionOnshore
            });

            // Holds one section builder per ComponentType. It comes from the first component of
            // that type in the ordered sequence, so later components of the same type never call
            // GetMetricsSectionProvider.
            Dictionary<ComponentType, IComponentMetricsSection> sectionProviders = new Dictionary<ComponentType, IComponentMetricsSection>();
            foreach (QFieldDevComponent component in components)
            {
                if (component is IComponentMetricsSectionProvider provider)
                {
                    ComponentType type = component.ComponentType;
                    if (!sectionProviders.ContainsKey(type))
                    {
                        IComponentMetricsSection section = provider.GetMetricsSectionProvider();
                        sectionProviders.Add(type, section);
                    }
                }
            }

            // These field-level values are read once and passed unchanged to every component
            // section.
            bool mainProductIsOil = project.FieldDevProfile.Properties["MainProduct"].ToBoolean();
            string currencySymbol = project.CurrencySymbol;
            double boeOilEquivFactor = project.FieldDevProfile.Properties["BoeOilEquivalent"].ToDouble(QUnitID.Dimensionless_Dimensionless);
            double boeGasEquivFactor = project.FieldDevProfile.Properties["BoeGasEquivalent"].ToDouble(QUnitID.Dimensionless_Dimensionless);
            double boeCondensateEquivFactor = project.FieldDevProfile.Properties["BoeCondensateEquivalent"].ToDouble(QUnitID.Dimensionless_Dimensionless);

            foreach (KeyValuePair<ComponentType, IComponentMetricsSection> type in sectionProviders)
            {
                // Each section receives only the components of its own type, sorted by Alias,
                // taken from the already ordered list.
                ComponentMetricsSectionArgs sectionArgs = new ComponentMetricsSectionArgs(components.Where(c => c.ComponentType == type.Key).OrderBy(c => c.Alias),
                    mainProductIsOil, currencySymbol, boeEstimatedReserves, boeOilEquivFactor, boeGasEquivFactor, boeCondensateEquivFactor);

                MetricsSection section = type.Value.GetSection(sectionArgs);
                componentsSection.AddMetricsSection(section);
            }

            return report;
        }

        /// <summary>
        /// For an oil main product, the result is oil reserves times (oil factor + GOR in Mscf/bbl
        /// times gas factor). For example, 100 bbl, factor 1, GOR 2000 scf/bbl (2 Mscf/bbl) and gas
        /// factor 0.2 give 100 * (1 + 2 * 0.2) = 140. For gas, the result is gas reserves in Mscf
        /// times (gas factor + LGR in bbl/Mscf times condensate factor). For example, 1000 Mscf,
        /// gas factor 0.2, LGR 50 bbl/MMscf (0.05) and condensate factor 1 give 1000 * 0.25 = 250.
        /// </summary>
        internal static double CalculateBoeEstimatedReserves(QFieldDevProject project)
        {
            double boeEstimatedReserves = 0;
            QProperties fieldDevProperties = project.FieldDevProfile.Properties;

            if (fieldDevProperties["MainProduct"].ToBoolean())
            {
                double oilReserves = fieldDevProperties["OilReserves"].ToDouble(QUnitID.Liquid_volume_Oil_barrels);
                double boeOilEquiv = fieldDevProperties["BoeOilEquivalent"].ToDouble(QUnitID.Dimensionless_Dimensionless);
                double gor = fieldDevProperties["GOR"].ToDouble(QUnitID.Gas_oil_ratio_Standard_cubic_feet_per_barrel) / 1000; // scf/bbl -> mscf/bbl
                double boeGasEquiv = fieldDevProperties["BoeGasEquivalent"].ToDouble(QUnitID.Dimensionless_Dimensionless);
                boeEstimatedReserves
                    = oilReserves
                    * (boeOilEquiv + gor * boeGasEquiv);
            }
            else
            {
                // In Mscf, as the gas BOE factor is per Mscf.
                double gasReserves = fieldDevProperties["GasReserves"].ToDouble(QUnitID.Gas_standard_volume_Thousand_standard_cubic_feet);
                double boeGasEquiv = fieldDevProperties["BoeGasEquivalent"].ToDouble(QUnitID.Dimensionless_Dimensionless);
                double boeCondensateEquiv = fieldDevProperties["BoeCondensateEquivalent"].ToDouble(QUnitID.Dimensionless_Dimensionless);
                double lgr = fieldDevProperties["LGR"].ToDouble(QUnitID.Liquid_gas_ratio_Barrels_per_million_standard_cubic_feet) / 1000; // bbl/mmscf -> bbl/mscf
                boeEstimatedReserves
                    = gasReserves
                    * (boeGasEquiv + lgr * boeCondensateEquiv);
            }
            return boeEstimatedReserves;
        }

        /// <summary>
        /// Total CAPEX adds the project cost MCosts, scaled by 1e6, to the component capex total.
        /// Zero reserves yield 0 instead of a division by zero. Otherwise, for example, 7,000,000
        /// over 140 BOE gives 50,000 per BOE.
        /// </summary>
        private static MetricsItem GetProjectCostPerBOEMetric(QFieldDevProject project, double BoeEquiv)
        {
            double totalCapex
                = project.GetTotalCapexCosts()
                + project.ProjectCost.MCosts * 1e6;
            double boeFactor = 0;
            if (BoeEquiv == 0)
            {
                boeFactor = 0;
            }
            else
            {
                boeFactor = totalCapex / BoeEquiv;
            }
            return new MetricsItem("CostPerBOE", "Total project CAPEX/BOE of recoverable reserves",
                boeFactor, project.CurrencySymbol + "/BOE", "Total project CAPEX (including project costs) / BOE recoverable reserves (based on field level inputs)");
        }


        /// <summary>
        /// These are the label texts written as report headings.
        /// </summary>
        private static class Headings
        {
            public const string ProjectName = "Project name";
            public const string Location = "Location";
            public const string DevelopmentType = "Development type";
            public const string Currency = "Currency name";
            public const string OffshoreProcurementStrategy = "Offshore procurement strategy";
            public const string OnshoreProcurementStrategy = "Onshore procurement strategy";
        }

        /// <summary>
        /// Groups components into two levels, first by cost summary type and then by cost summary
        /// position, so they can be read back in a chosen type order.
        /// </summary>
        private class Ordering
        {
            public Ordering(IEnumerable<QFieldDevComponent> components)
            {
                foreach (QFieldDevComponent component in components)
                {
                    CostSummaryReportType type = component.CostSummaryType();
                    if (!_groups.ContainsKey(type))
                    {
                        _groups.Add(type, new Group());
                    }

                    _groups[type].AddComponent(component);
                }
            }

            /// <summary>
            /// Types with no components are skipped. A type listed twice would have its components
            /// added twice.
            /// </summary>
            public IEnumerable<QFieldDevComponent> GetOrderedComponents(List<CostSummaryReportType> typeOrder)
            {
                List<QFieldDevComponent> components = new List<QFieldDevComponent>();
                foreach (CostSummaryReportType type in typeOrder)
                {
                    if (_groups.ContainsKey(type))
                    {
                        Group group = _groups[type];
                        components.AddRange(group.OrderedComponents);
                    }
                }

                return components;
            }

            private class Group
            {
                /// <summary>
                /// Buckets are read in ascending position order, and each bucket returns its
                /// components in the order they were added.
                /// </summary>
                public IEnumerable<QFieldDevComponent> OrderedComponents
                {
                    get
                    {
                        return _buckets
                            .OrderBy(b => b.Key)
                            .Select(b => b.Value)
                            .SelectMany(b => b.OrderedComponents);
                    }
                }

                /// <summary>
                /// Components with equal positions share one bucket and stay in arrival order.
                /// </summary>
                public void AddComponent(QFieldDevComponent component)
                {
                    int position = component.CostSummaryPosition();
                    if (!_buckets.ContainsKey(position))
                    {
                        _buckets.Add(position, new Bucket());
                    }
                    _buckets[position].AddComponent(component);
                }

                private Dictionary<int, Bucket> _buckets = new Dictionary<int, Bucket>();

                /// <summary>
                /// Keeps the components of a single position in insertion order, with no sorting.
                /// </summary>
                private class Bucket
                {
                    public IEnumerable<QFieldDevComponent> OrderedComponents
                    {
                        get { return _components; }
                    }

                    public void AddComponent(QFieldDevComponent component)
                    {
                        _components.Add(component);
                    }

                    private List<QFieldDevComponent> _components = new List<QFieldDevComponent>();
                }
            }

            /// <summary>
            /// Filled only by the constructor, with one group per cost summary type that appears.
            /// </summary>
            private Dictionary<CostSummaryReportType, Group> _groups = new Dictionary<CostSummaryReportType, Group>();
        }
    }
}
