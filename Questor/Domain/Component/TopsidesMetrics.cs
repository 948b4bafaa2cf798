/*
 * Builds the "Topsides" metrics section. Each component in args is treated as a Topside, and its
 * own metrics section is nested inside this one. The loop also sums the components' root cost
 * values and their dry weights. After the loop, a cost-per-mass ratio is derived from those sums.
 * The ratio is added as an item only when more than one component was seen, so a single topsides
 * yields the nested sections alone.
 */
using System;
using RalnoTo.Questor.Domain.Component.Metrics;

namespace RalnoTo.Questor.Domain.Component
{
    class TopsidesMetrics : IComponentMetricsSection
    {
        #region Implementation of IComponentMetricsSection

        public MetricsSection GetSection(ComponentMetricsSectionArgs args)
        {
            var metricSection = new MetricsSection("Topsides");

            // The default unit of the MassLarge category supplies the name and abbreviation for
            // the ratio's label and units, e.g. the currency symbol, "/", then that abbreviation.
            var massUnitCategory =
                RalnoTo.Questor.Core.CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(
                                                                                       Core.QUnitCategoryID.MassLarge);

            var massUnitName = massUnitCategory.DefaultQUnit.Name;
            var massUnitAbbr = massUnitCategory.DefaultQUnit.Abbr;

            double totalCost = 0.0;
            double totalMass = 0;
            int alwaysTopsidesCounter = 0;
            foreach (QFieldDevComponent c in args.Components)
            {
                // Every component in args must be a Topside; any other type makes this cast throw.
                var topsides = (Topside) c;

                alwaysTopsidesCounter++;
                totalCost += Convert.ToDouble(((IQCostEngine)c).RootCostValue.CostValue);
                // Dry weight is passed through the MassLarge category with the tonnes unit before
                // being summed, so every component adds its weight on the same footing.
                totalMass += RalnoTo.Questor.Core.CoreUnitDatabase.Convert(
                                                                             Core.QUnitCategoryID.MassLarge,
                                                                             Core.QUnitID.Mass_Tonnes,
                                                                             topsides.DryWeight);

                var topsidesSection = topsides.GetMetrics(args);

                metricSection.AddMetricsSection(topsidesSection);
            }

            double costPerLargeMass = 0;
            // The zero guard keeps the ratio at 0 instead of dividing by zero when the list is
            // empty or the weights sum to nothing. For example, a cost of 200 and a mass of 50
            // give 4.
            if (totalMass != 0)
            {
                costPerLargeMass = totalCost/totalMass;
            }

            // The counter only counts loop passes, so the ratio item appears only with two or more
            // topsides.
            if (alwaysTopsidesCounter > 1)
            {
                var mi = new MetricsItem(
                                         "CostPerLargeMass",
                                         "Total topsides cost/" + massUnitName,
                                         costPerLargeMass,
                                         args.CurrencySymbol + "/" + massUnitAbbr,
                                         "Total cost of all topsides components / sum of dry weight of all topsides components");

                metricSection.AddMetricsItem(mi);
            }
            return metricSection;
        }

        #endregion
    }
}
