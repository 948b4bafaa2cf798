/*
 * Exception type for gas enthalpy failures; it carries only a message and an optional inner
 * exception.
 */
using System;
using RalnoTo.Questor.Core.Technical.Calculations;

namespace RalnoTo.Questor.Core.Technical
{
    public class GasEnthalpyException : ApplicationException
    {
        public GasEnthalpyException() { }
        public GasEnthalpyException(string message) : base(message) { }
        public GasEnthalpyException(string message, Exception innerEx) : base(message, innerEx) { }
    }
}
