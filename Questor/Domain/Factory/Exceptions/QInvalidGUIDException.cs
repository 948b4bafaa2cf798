/*
 * Defines an ApplicationException subtype that only forwards a message, and optionally an inner
 * exception, to its base constructors.
 */
using System;

namespace RalnoTo.Questor.Domain.Factory.Exceptions
{
    public class QInvalidGUIDException : ApplicationException
    {
        public QInvalidGUIDException(string sMessage) : base(sMessage) { }
        public QInvalidGUIDException(string sMessage, Exception innerException) : base(sMessage, innerException) { }

    }

}
