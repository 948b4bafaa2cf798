namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Enumeration of Bulk Commodity Types.
    /// </summary>
    internal enum BulkType
    {
        /// <summary>
        /// The steelwork
        /// </summary>
        Steelwork = 1,

        /// <summary>
        /// The piping
        /// </summary>
        Piping = 2,

        /// <summary>
        /// The electrical
        /// </summary>
        Electrical = 3,

        /// <summary>
        /// The instruments
        /// </summary>
        Instruments = 4,

        /// <summary>
        /// The others
        /// </summary>
        Others = 5,

        /// <summary>
        /// The piping cryo
        /// </summary>
        PipingCryo = 6
    };
}
