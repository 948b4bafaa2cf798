/*
 * Exception type for gas compression ratio failures; it carries only a message and an optional
 * inner exception.
 */
using System;
using RalnoTo.Questor.Core.Technical.Calculations;

namespace RalnoTo.Questor.Core.Technical
{
    public class GasCompressionRatioException : ApplicationException
    {
        public GasCompressionRatioException() { }
        public GasCompressionRatioException(string message) : base(message) { }
        public GasCompressionRatioException(string message, Exception innerEx) : base(message, innerEx) { }
    }
}
