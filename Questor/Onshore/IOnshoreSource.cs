namespace RalnoTo.Questor.Onshore
{
    /// <summary>
    /// An onshore source of well fluids or water.
    /// </summary>
    public interface IOnshoreSource
    {
        /// <summary>
        /// Gets the type of the onshore source.
        /// </summary>
        OnshoreSourceTypes OnshoreSource { get; }
    }
}
