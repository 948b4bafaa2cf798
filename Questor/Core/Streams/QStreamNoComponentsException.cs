/*
 * Exception type for a stream with no components; it holds no state beyond the message and inner
 * exception.
 */
using System;

#pragma warning disable 1591

namespace RalnoTo.Questor.Core.Streams
{
    public class QStreamNoComponentsException : ApplicationException
    {
        public QStreamNoComponentsException() { }
        public QStreamNoComponentsException(string message) : base(message) { }
        public QStreamNoComponentsException(string message, Exception innerEx) : base(message, innerEx) { }
    }
}
