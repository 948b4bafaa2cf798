/*
 * Narrows the components passed in to semi-subs and nests each one's own metrics section under a
 * single parent section. The parent is returned empty when the list holds no semi-sub.
 */
using System.Linq;
using RalnoTo.Questor.Domain.Component.Metrics;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Metrics section of the semi-submersibles: one sub-section per semi-sub.
    /// </summary>
    internal class SemisubMetrics : IComponentMetricsSection
    {
        public MetricsSection GetSection(ComponentMetricsSectionArgs args)
        {
            var section = new MetricsSection("Semi-submersibles");
            foreach (var semisub in args.Components.OfType<Semisub>())
            {
                section.AddMetricsSection(semisub.GetMetrics(args));
            }
            return section;
        }
    }
}
