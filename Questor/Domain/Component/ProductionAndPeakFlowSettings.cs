namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Which of the basin's low, medium or high well productivity and peak well flow defaults a
    /// profile uses. Stored as an int; an empty setting counts as Medium.
    /// </summary>
    public enum ProductionAndPeakFlowSettings
    {
        Low,
        Medium,
        High
    }
}
