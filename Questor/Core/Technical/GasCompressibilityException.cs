/*
 * Exception type for gas compressibility failures; it carries only a message and an optional inner
 * exception.
 */
using System;
using RalnoTo.Questor.Core.Technical.Calculations;

namespace RalnoTo.Questor.Core.Technical
{
    public class GasCompressibilityException : ApplicationException
    {
        public GasCompressibilityException() { }
        public GasCompressibilityException(string message) : base(message) { }
        public GasCompressibilityException(string message, Exception innerEx) : base(message, innerEx) { }
    }
}
