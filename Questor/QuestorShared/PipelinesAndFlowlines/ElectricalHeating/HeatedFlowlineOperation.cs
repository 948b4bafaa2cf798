namespace RalnoTo.Questor.QuestorShared.PipelinesAndFlowlines.ElectricalHeating
{
    /// <summary>
    /// How a heated flowline's heating runs: all the time, or only to warm the line after a
    /// shutdown.
    /// </summary>
    public enum HeatedFlowlineOperation
    {
        Continuous,
        Intermittent
    }
}
