/*
 * Exception type for gas density failures; it carries only a message and an optional inner
 * exception.
 */
using System;
using RalnoTo.Questor.Core.Technical.Calculations;

namespace RalnoTo.Questor.Core.Technical
{
    public class GasDensityException : ApplicationException
    {
        public GasDensityException() { }
        public GasDensityException(string message) : base(message) { }
        public GasDensityException(string message, Exception innerEx) : base(message, innerEx) { }
    }
}
