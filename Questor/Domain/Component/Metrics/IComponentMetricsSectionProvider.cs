namespace RalnoTo.Questor.Domain.Component.Metrics
{
    /// <summary>
    /// A component that has a section in the metrics report.
    /// </summary>
    public interface IComponentMetricsSectionProvider
    {
        /// <summary>
        /// Returns the object that builds the section for components of this type.
        /// </summary>
        IComponentMetricsSection GetMetricsSectionProvider();
    }
}
