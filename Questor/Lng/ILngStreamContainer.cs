namespace RalnoTo.Questor.Lng
{
    /// <summary>
    /// An LNG process that holds liquid streams in its sub-project and hands them out by id.
    /// </summary>
    public interface ILngStreamContainer
    {
        LngProcessingStreamLiquid GetStream(string StreamId);
        LngProcessingStreamLiquid[] GetStreamList();
        bool StreamExists(string StreamId);
    }
}
