namespace RalnoTo.Questor.CoreUI.FaultHandling
{
    /// <summary>
    /// Called by frmUnhandledException on an unhandled exception, so the application can offer a
    /// diagnostic file through e.DiagnosticFile.
    /// </summary>
    public delegate void UnrecoverableErrorEventHandler(object sender, UnrecoverableErrorEventArgs e);
}
