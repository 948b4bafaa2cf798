namespace RalnoTo.Common.Persistence.Version {
    using System;

    /// <summary>
    /// The exception thrown when a persisted instance can't be migrated between versions.
    /// </summary>
    [Serializable]
    public class VersionMigrationException : PersistenceException {
        /// <summary>
        /// Instantiates an instance of this class.
        /// </summary>
        /// <param name="message">what went wrong</param>
        public VersionMigrationException(string message) : base(message) {}

        /// <summary>
        /// Instantiates an instance of this class.
        /// </summary>
        /// <param name="message">what went wrong</param>
        /// <param name="innerException">the exception that caused it</param>
        public VersionMigrationException(string message, Exception innerException) : base(message, innerException) {}
    }
}
