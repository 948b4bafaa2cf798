using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.Metrics;
using System.Linq;
using System.Text;

namespace RalnoTo.Questor.Domain.Component
{
	/// <summary>
	/// Adds metrics which are specific for pipeline components to the base class.
	/// </summary>
    class PipelineMetrics : IComponentMetricsSection
    {
		/// <summary>
		/// Gets the section of metrics for the components which use this section.
		/// </summary>
		/// <param name="args">Arguments needed for getting the metrics.</param>
		/// <returns>A section of metrics.</returns>
        public MetricsSection GetSection(ComponentMetricsSectionArgs args)
        {
			// Holds one child section per pipeline, and a total cost-per-length-diameter item when
			// more than one pipeline is present.
			MetricsSection metricsSection = new MetricsSection("Offshore pipelines");
			QUnitCategory lengthCategory = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.LengthMedium);
			string lengthUnitName = lengthCategory.DefaultQUnit.Name;
			string lengthUnitAbbr = lengthCategory.DefaultQUnit.Abbr;
			QUnitCategory diameterCategory = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.PipelineDiameter);
			string diameterUnitName = diameterCategory.DefaultQUnit.Name;
			string diameterUnitAbbr = diameterCategory.DefaultQUnit.Abbr;
			double totalCost = 0;
			double totalLengthTimesDiameter = 0;
			// Every component must be a Pipeline. A different type in args.Components throws an
			// invalid cast inside the foreach.
			foreach (Pipeline pipeline in args.Components)
			{
				IComponentPipeline flowline = pipeline;
				totalCost += (double)((IQCostEngine)pipeline).RootCostValue.CostValue;
				// Length is taken in km and converted to the default length unit, so the ratio
				// matches the unit names in the metric label.
				double pipelineLength = CoreUnitDatabase.Convert(QUnitCategoryID.LengthLong, QUnitID.Length_Kilometres, flowline.LengthKm());
				double pipelineDiameter = flowline.DiameterNominal();
				// Example: pipelines of 10 km at 12 in and 5 km at 8 in give 120 + 40 = 160 km.in.
				totalLengthTimesDiameter += (pipelineLength * pipelineDiameter);
				MetricsSection section = pipeline.GetMetrics(args);
				metricsSection.AddMetricsSection(section);
			}

			// A single pipeline already reports its own metrics, so the total is only added when
			// there are two or more sections.
			if (metricsSection.Sections.Count() > 1)
			{
				// Add total costs per length times diameter
				double costPerLengthDiameter = 0;
				// Leaves the metric at 0 instead of producing infinity or NaN when every length or
				// diameter is zero.
				if(totalLengthTimesDiameter != 0)
				{
					costPerLengthDiameter = totalCost / totalLengthTimesDiameter;
				}
				MetricsItem item = new MetricsItem("CostPerLengthDiameter", $"Total offshore pipeline cost/{lengthUnitName}.{diameterUnitName}", costPerLengthDiameter, $"{args.CurrencySymbol}/{lengthUnitAbbr}.{diameterUnitAbbr}", "Total cost of all offshore pipeline components / sum of length times diameter for all offshore pipeline components");
				metricsSection.AddMetricsItem(item);
			}

			return metricsSection;
		}
	}
}
