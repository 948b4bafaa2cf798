/*
 * Defines two exception types, one for install vessel types a day-rate lookup cannot handle and
 * one for unmapped lay vessels. Each offers the empty, message and message-with-inner
 * constructors, passing straight to ApplicationException.
 */
using System;


namespace RalnoTo.Questor.Offshore {
    /// <summary>
    /// Thrown by the mass-dependent and largest-vessel day-rate lookups.
    /// </summary>
    public class OffshoreInstallationInvalidVesselException : ApplicationException {
        public OffshoreInstallationInvalidVesselException() { }
        public OffshoreInstallationInvalidVesselException(string message) : base(message) { }
        public OffshoreInstallationInvalidVesselException(string message, Exception innerEx) : base(message, innerEx) { }
    }


    /// <summary>
    /// Thrown when a lay vessel has no day-rate data item mapped.
    /// </summary>
    public class OffshoreInstallationInvalidLayVesselException : ApplicationException {
        public OffshoreInstallationInvalidLayVesselException() { }
        public OffshoreInstallationInvalidLayVesselException(string message) : base(message) { }
        public OffshoreInstallationInvalidLayVesselException(string message, Exception innerEx) : base(message, innerEx) { }
    }
}
