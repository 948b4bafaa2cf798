namespace RalnoTo.Questor.Onshore
{
    /// <summary>
    /// An onshore sink receiving the products.
    /// </summary>
    public interface IOnshoreSink
    {
        /// <summary>
        /// Gets the type of the onshore sink.
        /// </summary>
        OnshoreSinkTypes OnshoreSink { get; }
    }
}
