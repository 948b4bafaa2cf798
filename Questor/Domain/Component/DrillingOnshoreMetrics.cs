/*
 * Builds an onshore drilling metrics section where each component adds its own subsection, while
 * cost, well count and measured depth are summed across all components. With several subsections,
 * two aggregate items (cost per well and cost per length) are appended from those sums.
 */
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.Metrics;

namespace RalnoTo.Questor.Domain.Component
{
	class DrillingOnshoreMetrics : IComponentMetricsSection
	{
		#region IComponentMetricsSection
		public MetricsSection GetSection(ComponentMetricsSectionArgs args)
		{
			var drillingsSec = new MetricsSection("Onshore drilling");

			// Depths are summed in the default medium-length unit, so the per-length ratio and its
			// label share one unit.
			var unitLength = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.LengthMedium).DefaultQUnit;
			var unitLengthName = unitLength.Name;
			var unitLengthAbbr = unitLength.Abbr;
			var unitLengthId = unitLength.ID;

			double costTotal = 0;
			int wellCountTotal = 0;
			double depthTotal = 0;

			// Each component is cast to DrillingOnshore, so a component of another type fails the
			// cast.
			foreach (DrillingOnshore drilling in args.Components)
			{
				costTotal += ((IScheduleComponent)drilling).ComponentCost();
				wellCountTotal += drilling.TotalWellCount;
				depthTotal += drilling.TotalMeasuredDepth(unitLengthId);
				var drillingSec = drilling.GetMetrics(args); 
				drillingsSec.AddMetricsSection(drillingSec);
			}

			// Aggregate items are added only when there is more than one subsection.
			if (drillingsSec.Sections.Count() > 1)
			{
				double totalPerWell = 0;
				// A zero divisor leaves the ratio at 0; cost 1000 over 4 wells gives 250.
				if (wellCountTotal != 0)
					totalPerWell = costTotal / wellCountTotal;
				var mi = new MetricsItem(
					"CostPerWell",
					"Total onshore drilling cost/well",
					totalPerWell,
					string.Format("{0}/well", args.CurrencySymbol),
					"Total cost of all onshore drilling components / sum of the number of wells in all onshore drilling components"
				);
				drillingsSec.AddMetricsItem(mi);

				// The variable is reset and reused for cost per length, which stays 0 when total
				// depth is 0.
				totalPerWell = 0;
				if (depthTotal != 0)
					totalPerWell = costTotal / depthTotal;
				mi = new MetricsItem(
					"CostPerLength",
					string.Format("Total onshore drilling cost/{0}", unitLengthName),
					totalPerWell,
					string.Format("{0}/{1}", args.CurrencySymbol, unitLengthAbbr),
					"Total cost of all onshore drilling components / sum of measured depth for all wells in all onshore drilling components"
				);
				drillingsSec.AddMetricsItem(mi);
			}

			return drillingsSec;
		}
		#endregion
	}
}
