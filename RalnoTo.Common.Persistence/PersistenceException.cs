namespace RalnoTo.Common.Persistence {
    using System;

    /// <summary>
    /// The exception thrown when an object can't be persisted or restored.
    /// </summary>
    [Serializable]
    public class PersistenceException : Exception {
        /// <summary>
        /// Instantiates an instance of this class.
        /// </summary>
        /// <param name="message">what went wrong</param>
        public PersistenceException(string message) : base(message) {}

        /// <summary>
        /// Instantiates an instance of this class.
        /// </summary>
        /// <param name="message">what went wrong</param>
        /// <param name="innerException">the exception that caused it</param>
        public PersistenceException(string message, Exception innerException) : base(message, innerException) {}
    }
}
