/*
 * Event data whose DiagnosticFile field a handler sets to offer diagnostic options.
 */
using System;

namespace RalnoTo.Questor.CoreUI.FaultHandling
{
    public class UnrecoverableErrorEventArgs : EventArgs
    {
        public DiagnosticFileDetails DiagnosticFile;
    }
}
