using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Presentation
{
    /// <summary>
    /// The subsea development that the subsea schematic form (frmMain) and its dialogs edit.
    /// Written from the callers (004 frmMain, 055 QInputSheetSubsea and ReportTools).
    /// </summary>
    public class SubseaUI
    {
        public SubseaUI(Subsea subseaData)
        {
            SubseaData = subseaData;
        }

        /// <summary>
        /// Gets the subsea development shown.
        /// </summary>
        public Subsea SubseaData { get; }
    }
}
