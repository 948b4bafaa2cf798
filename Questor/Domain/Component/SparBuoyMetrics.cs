/*
 * Builds the "Spar buoys" metrics section. When more than one component is supplied, it first adds
 * two portfolio ratios: total cost per hull structure weight and total cost per mooring length. It
 * then appends each buoy's own metrics section in input order. Every component in args is cast to
 * SparBuoy, both in the explicit cast and in the typed foreach, so a component of any other type
 * throws InvalidCastException.
 */
using System;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.Metrics;

namespace RalnoTo.Questor.Domain.Component
{
	internal class SparBuoyMetrics : IComponentMetricsSection
	{
		public MetricsSection GetSection(ComponentMetricsSectionArgs args)
		{
			MetricsSection section = new MetricsSection("Spar buoys");

			// ================= SECTION SUMMARY ===========================
			AddTotalSparBuoyMetricsSection(section, args);

			foreach (var component in args.Components)
			{
				SparBuoy sparBuoy = (SparBuoy)component;
				MetricsSection compsection = (sparBuoy).GetMetrics(args);
				section.AddMetricsSection(compsection);
			}
			// ============================================================
			return section;
		}

		private static void AddTotalSparBuoyMetricsSection(MetricsSection section, ComponentMetricsSectionArgs args)
		{
			// With zero or one component, no summary items are added and the section holds only
			// the per-buoy subsections.
			if (args.Components.Count() > 1)
			{
				double totalCapexCost = 0.0;
				double totalHullStructureWeight = 0.0;
				double totalMooringLengths = 0.0;

				// Weights and lengths are summed in the default unit of the large-mass and
				// medium-length categories. The same unit objects label the resulting ratios, so
				// each figure and its displayed unit always match.
				QUnit weightUnit = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.MassLarge).DefaultQUnit;
				QUnit lengthUnit = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.LengthMedium).DefaultQUnit;

				foreach (SparBuoy sparBuoy in args.Components)
				{
					// Cost is taken through the IScheduleComponent view of the buoy, while weight
					// and mooring length come from SparBuoy members in the chosen units.
					totalCapexCost += ((IScheduleComponent)sparBuoy).ComponentCost();
					totalHullStructureWeight += sparBuoy.GetHullStructureWeight(weightUnit.ID);
					totalMooringLengths += sparBuoy.GetTotalMooringLengths(lengthUnit.ID);
				}

				MetricsItem totalCostPerHullStructureWeightMetric = GetTotalCostPerHullStructureWeightMetric(totalCapexCost, totalHullStructureWeight, weightUnit, args);
				MetricsItem totalCostPerMooringLengthsMetric = GetTotalCostPerMooringLengthsMetric(totalCapexCost, totalMooringLengths, lengthUnit, args);
					
				section.AddMetricsItem(totalCostPerHullStructureWeightMetric);
				section.AddMetricsItem(totalCostPerMooringLengthsMetric);
			}
		}

		private static MetricsItem GetTotalCostPerHullStructureWeightMetric(double totalCapexCost, double totalHullStructureWeight, QUnit weightUnit, ComponentMetricsSectionArgs args)
		{
			double totalCostPerHullStructureWeight = 0.0;

			// A zero or negative total weight leaves the ratio at 0 instead of dividing. For
			// example, a cost of 500 over a weight of 250 gives 2 per weight unit.
			if (totalHullStructureWeight > 0)
			{
				totalCostPerHullStructureWeight = totalCapexCost / totalHullStructureWeight;
			}

			return new MetricsItem
				(
					"CostPerTotalHullStructureWeight",
					$"Total spar buoy cost/{weightUnit.Name}",
					totalCostPerHullStructureWeight,
					$"{args.CurrencySymbol}/{weightUnit.Abbr}",
					"Total cost of all spar buoy components / sum of the hull structure weight of all spar buoy components"
				);
		}

		private static MetricsItem GetTotalCostPerMooringLengthsMetric(double totalCapexCost, double totalMooringLength, QUnit lengthUnit, ComponentMetricsSectionArgs args)
		{
			double totalCaptexPerMooringLength = 0.0;

			// A zero total length reports 0 rather than an infinite or NaN ratio. For example, a
			// cost of 900 over 300 length units gives 3.
			if (totalMooringLength > 0)
			{
				totalCaptexPerMooringLength = totalCapexCost / totalMooringLength;
			}

			return new MetricsItem
				(
					"CostPerTotalMooringLength",
					$"Total spar buoy cost/{lengthUnit.Name}",
					totalCaptexPerMooringLength,
					$"{args.CurrencySymbol}/{lengthUnit.Abbr}",
					"Total cost of all spar buoy components / sum of mooring chain, wire and rope quantities of all spar buoy components"
				);
		}
	}
}
