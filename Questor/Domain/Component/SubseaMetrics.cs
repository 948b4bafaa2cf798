/*
 * Builds the Subsea metrics section. An optional block of totals across all subsea components
 * comes first, then each component's own metrics sub-section. The totals pass sums capex cost,
 * well count and flow over the components, and keeps the largest water depth and tie-back length
 * in the first component's units. It then turns these into four cost ratios, each falling back to
 * 0 when a divisor is not positive. The args must hold only Subsea components, since each is cast
 * to Subsea, and to IScheduleComponent for its cost.
 */
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.Metrics;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.QuestorShared;
using static RalnoTo.Questor.QuestorShared.UnitHandler;
using static RalnoTo.Questor.Core.Maths;

namespace RalnoTo.Questor.Domain.Component
{
    class SubseaMetrics : IComponentMetricsSection
    {
        /// <summary>
        /// Totals are added before the per-component sub-sections, so they come first in the
        /// section.
        /// </summary>
        public MetricsSection GetSection(ComponentMetricsSectionArgs args)
        {
            var section = new MetricsSection("Subsea");

            AddTotalSubseaMetricsSection(section, args);

            foreach (var component in args.Components)
            {
                var subseaMetricsSection =
                    ((Subsea)component).GetMetrics(args);
                section.AddMetricsSection(subseaMetricsSection);
            }

            return section;
        }

        static void AddTotalSubseaMetricsSection(MetricsSection section, ComponentMetricsSectionArgs args)
        {
            // set minimum count to 1 because there would be a sub-section for each subsea component that will contain the same total metric items
            if (args.Components.Count() > 1)
            {
                // Cost, wells and flow are summed, while water depth and tie-back length keep the
                // largest value seen across components.
                double totalCapexCost = 0;
                int totalNumberOfWells = 0;
                double totalFlow_BPD = 0;
                double totalMaximumWaterDepth = 0;
                double totalTiebackLength = 0;

                // Units are taken from the first component and used to read every component's
                // depth and length, so all maxima are compared in one unit.
                var first = (Subsea)args.Components.First();
                var defaultWaterDepthUnit = first.DefaultWaterDepthUnit;
                var defaultLinkLengthUnit = first.DefaultLinkLengthUnit;

                foreach (var component in args.Components)
                {
                    totalCapexCost += ((IScheduleComponent)component).ComponentCost();

                    var subsea = (Subsea)component;
                    totalNumberOfWells += subsea.GetTotalNumberOfWells();
                    totalFlow_BPD += subsea.GetTotalFlowBPD(args);
                    totalMaximumWaterDepth = System.Math.Max(totalMaximumWaterDepth, subsea.GetMaximumWaterDepth(defaultWaterDepthUnit.ID));
                    totalTiebackLength = System.Math.Max(totalTiebackLength, subsea.GetMaximumTiebackLength(defaultLinkLengthUnit.ID));
                }

                var totalCostPerBPDMetricItem = GetTotalCostPerBPDMetricItem(totalCapexCost, totalFlow_BPD, args);
                var totalCostPerWellWaterDepthMetricItem = GetTotalCostPerWellWaterDepthMetricItem(totalCapexCost, totalNumberOfWells, totalMaximumWaterDepth, defaultWaterDepthUnit, args);
                var totalCapexCostPerWaterDepthMetricItem = GetTotalCostPerWaterDepthMetricItem(totalCapexCost, totalMaximumWaterDepth, defaultWaterDepthUnit, args);
                var totalCostPerTiebackLengthWaterDepthMetricItem = GetTotalCostPerTiebackLengthWaterDepthMetricItem(totalCapexCost, totalMaximumWaterDepth, defaultWaterDepthUnit, totalTiebackLength, defaultLinkLengthUnit, args);

                section.AddMetricsItem(totalCostPerBPDMetricItem);
                section.AddMetricsItem(totalCostPerWellWaterDepthMetricItem);
                section.AddMetricsItem(totalCapexCostPerWaterDepthMetricItem);
                section.AddMetricsItem(totalCostPerTiebackLengthWaterDepthMetricItem);
            }
        }

        /// <summary>
        /// Example: a capex of 500,000,000 over 100,000 BPD gives 5,000 per BPD. Zero flow leaves
        /// the value at 0.
        /// </summary>
        static MetricsItem GetTotalCostPerBPDMetricItem(double totalCapexCost, double totalFlow_BPD, ComponentMetricsSectionArgs args)
        {
            double totalCostPerBPD = 0;

            if (totalFlow_BPD > 0)
            {// skip divide by 0
                totalCostPerBPD = totalCapexCost / totalFlow_BPD;
            }

            return new MetricsItem(
                name: "TotalSubseaCostPerBPD",
                displayName: "Total subsea cost/BPD total processing capacity",
                value: totalCostPerBPD,
                units: $"{args.CurrencySymbol}/BPD",
                description: "Total cost of all subsea components / total design capacity of produced oil, gas, and water, plus gas injection, gas lift and water injection of all subsea components in BPD");
        }

        /// <summary>
        /// Cost per well is divided by the deepest water depth. Example: 600,000,000 over 10 wells
        /// at a depth of 1,500 gives 40,000. Both divisors must be positive, otherwise the result
        /// is 0.
        /// </summary>
        static MetricsItem GetTotalCostPerWellWaterDepthMetricItem(double totalCapexCost, int totalNumberOfWells, double maximumWaterDepth, QUnit waterDepthDefaultUnit, ComponentMetricsSectionArgs args)
        {
            double totalCostPerWell = 0;

            if (totalNumberOfWells > 0 && maximumWaterDepth > 0)
            {// skip divide by 0
                totalCostPerWell = (totalCapexCost / totalNumberOfWells) / maximumWaterDepth;
            }

            return new MetricsItem(
                name: "TotalSubseaCostPerWellWaterDepth",
                displayName: $"Total subsea cost/well/{waterDepthDefaultUnit.Name}",
                value: totalCostPerWell,
                units: $"{args.CurrencySymbol}/well/{waterDepthDefaultUnit.Abbr}",
                description: "Total cost of all subsea components / total number of wells / maximum water depth");
        }

        /// <summary>
        /// A zero or negative depth yields 0 rather than a division result.
        /// </summary>
        static MetricsItem GetTotalCostPerWaterDepthMetricItem(double totalCapexCost, double maximumWaterDepth, QUnit waterDepthDefaultUnit, ComponentMetricsSectionArgs args)
        {
            double costPerWaterDepth = 0;

            if (maximumWaterDepth > 0)
            {// skip divide by 0
                costPerWaterDepth = totalCapexCost / maximumWaterDepth;
            }

            return new MetricsItem(
                name: "TotalSubseaCostPerWaterDepth",
                displayName: $"Total subsea cost/{waterDepthDefaultUnit.Name}",
                value: costPerWaterDepth,
                units: $"{args.CurrencySymbol}/{waterDepthDefaultUnit.Abbr}",
                description: "Total cost of all subsea components / maximum water depth");
        }

        /// <summary>
        /// Divides the cost by tie-back length, then by depth. Example: 300,000,000 / 50 / 1,000 =
        /// 6,000. The names and abbreviations of both default units make up the label and units
        /// text.
        /// </summary>
        static MetricsItem GetTotalCostPerTiebackLengthWaterDepthMetricItem(double totalCapexCost, double maximumWaterDepth, QUnit waterDepthDefaultUnit, double maximumTiebackLength, QUnit linkLengthDefaultUnit, ComponentMetricsSectionArgs args)
        {
            double costPerTiebackLengthWaterDepth = 0;

            if (maximumTiebackLength > 0 && maximumWaterDepth > 0)
            {// skip divide by 0
                costPerTiebackLengthWaterDepth = totalCapexCost / maximumTiebackLength / maximumWaterDepth;
            }

            return new MetricsItem(
                name: "TotalSubseaCostPerTiebackLengthWaterDepth",
                displayName: $"Total subsea cost/{linkLengthDefaultUnit.Name}/{waterDepthDefaultUnit.Name}",
                value: costPerTiebackLengthWaterDepth,
                units: $"{args.CurrencySymbol}/{linkLengthDefaultUnit.Abbr}/{waterDepthDefaultUnit.Abbr}",
                description: "Total cost of all subsea components / maximum tie-back length / maximum water depth");
        }
    }
}
