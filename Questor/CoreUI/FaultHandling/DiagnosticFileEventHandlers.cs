using System;

namespace RalnoTo.Questor.CoreUI.FaultHandling
{
    /// <summary>
    /// Asked to write the diagnostic file into e.PathForFile and set e.Filename, for the fault
    /// report e-mail.
    /// </summary>
    public delegate void DiagnosticEmailAttachmentEventHandler(object sender, DiagnosticFileEventArgs e);

    /// <summary>
    /// Asked to save the diagnostic file wherever the user chooses.
    /// </summary>
    public delegate void DiagnosticSavedFileEventHandler(object sender, EventArgs e);
}
