/*
 * Builds the "Production facilities" metrics section. It adds up the cost and the dry weight
 * (equipment plus material) of every component in args.Components, and nests each component's own
 * metrics section. When more than one nested section exists, it appends a cost-per-large-mass
 * ratio. Each component is cast to both IQCostEngine and ProductionFacility, so a component that
 * is not both makes the cast throw InvalidCastException.
 */
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.Metrics;

namespace RalnoTo.Questor.Domain.Component
{
    internal class ProductionFacilityMetrics : IComponentMetricsSection
    {
        public MetricsSection GetSection(ComponentMetricsSectionArgs args)
        {
            var section = new MetricsSection("Production facilities");
            // The default unit of the MassLarge category supplies the name and abbreviation used
            // in the ratio's label and unit text.
            QUnitCategory weightQUnitCategory = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.MassLarge);
            string weightUnitName = weightQUnitCategory.DefaultQUnit.Name;
            string weightUnitAbbr = weightQUnitCategory.DefaultQUnit.Abbr;
            var weightQUnitId = weightQUnitCategory.DefaultQUnit.ID;

            double totalCost = 0;
            double totalWeight = 0;

            foreach (var component in args.Components)
            {
                totalCost += (double)((IQCostEngine)component).RootCostValue.CostValue;

                // Weights are requested explicitly in kilograms so the sum passed to the
                // conversion below is in a known unit.
                double componentWeight = ((ProductionFacility) component).GetTotalEquipmentWeight(QUnitID.Mass_Kilograms) +
                                         ((ProductionFacility) component).GetTotalMaterialWeight(QUnitID.Mass_Kilograms);

                // The converted weight accumulates in totalWeight, the denominator of the ratio.
                totalWeight += CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Kilograms, componentWeight);

                MetricsSection fullComponentMetrics = ((ProductionFacility) component).GetMetrics(args);
                section.AddMetricsSection(fullComponentMetrics);
            }

            // Each component adds exactly one nested section, so the ratio appears only when there
            // are at least two components.
            if (section.Sections.Count() > 1)
            {
                // Cost per large mass calc
                double costPerLargeMass = 0.0;
                // A zero total weight leaves the ratio at 0 instead of dividing by zero;
                // otherwise, for example, a cost of 2,000,000 over a weight of 400 gives 5,000.
                if (totalWeight != 0)
                {
                    costPerLargeMass = totalCost / totalWeight;
                }

                MetricsItem item = new MetricsItem("CostPerLargeMass",
                    string.Format("Total production facilities cost/{0}", weightUnitName), costPerLargeMass,
                    string.Format("{0}/{1}",
                        args.CurrencySymbol, weightUnitAbbr),
                    "Total cost of all production facility components / sum of dry weight of all production facility components");
                section.AddMetricsItem(item);
            }

            return section;
        }
    }
}
