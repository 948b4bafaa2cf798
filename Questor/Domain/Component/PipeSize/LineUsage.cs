namespace RalnoTo.Questor.Domain.Component.PipeSize {
    /// <summary>
    /// Where a line runs; it sets the erosional velocity constant and the heat loss of the line.
    /// </summary>
    public enum LineUsage {
        Offshore,
        Onshore,
        Riser,

        OffshorePipeline = Offshore,
        OnshorePipeline = Onshore
    }
}
