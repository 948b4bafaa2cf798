namespace RalnoTo.Questor.Domain.Component.Metrics
{
    /// <summary>
    /// Builds the metrics report section for the components of one type.
    /// </summary>
    public interface IComponentMetricsSection
    {
        /// <summary>
        /// Returns the section for the components (all of one type) that the args hold.
        /// </summary>
        MetricsSection GetSection(ComponentMetricsSectionArgs args);
    }
}
