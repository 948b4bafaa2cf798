namespace RalnoTo.Questor.Onshore
{
    /// <summary>
    /// The kinds of onshore sink.
    /// </summary>
    public enum OnshoreSinkTypes
    {
        Generic,
        GasGrid,
        ProductionFacility,
        TerminalFacility,
        Refinery,
        StabilisedSink
    }
}
