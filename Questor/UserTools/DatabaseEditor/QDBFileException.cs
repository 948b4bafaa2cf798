using System;

namespace RalnoTo.Questor.UserTools.DatabaseEditor
{
    /// <summary>
    /// Exception thrown by the database file editor operations.
    /// </summary>
    public class QDBFileException : System.ApplicationException
    {
        public QDBFileException(String sMessage) : base(sMessage)
        {
        }

        /// <summary>
        /// Keeps the underlying failure as InnerException so its details and stack trace stay
        /// available.
        /// </summary>
        public QDBFileException(String sMessage, Exception innerException)
            : base(sMessage, innerException)
        {
        }
    }
}
