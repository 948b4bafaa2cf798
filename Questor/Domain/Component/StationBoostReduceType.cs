namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Whether an onshore pipeline station raises the pressure of the line (booster) or lowers it
    /// (reducer).
    /// </summary>
    public enum StationBoostReduceType
    {
        Booster,
        Reducer
    }
}
