namespace RalnoTo.Questor.Core
{
    /// <summary>
    /// The IDs of the built-in unit sets.
    /// </summary>
    public enum BuiltInUnitSet
    {
        /// <summary>
        /// No built-in set has been chosen (the value read when none is saved).
        /// </summary>
        NotSet = 0,
        /// <summary>
        /// These IDs are spaced by 1000, following the same numbering style as the unit category
        /// IDs.
        /// </summary>
        Oilfield = 1000,
        Imperial = 2000,
        Metric = 3000
    }
}
