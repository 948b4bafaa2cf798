using System;
using RalnoTo.Questor.Core.Reporting;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Presentation
{
    /// <summary>
    /// Handles the subsea schematic form's request for the report section to print.
    /// </summary>
    public delegate void SubseaPrintReportDelegate(object sender, SubseaPrintReportEventArgs e);

    /// <summary>
    /// Event data of the subsea schematic form's print request: it names the subsea to report,
    /// and the handler hands back the section to print (none means nothing is printed).
    /// </summary>
    public class SubseaPrintReportEventArgs : EventArgs
    {
        public SubseaPrintReportEventArgs(Subsea subseaComponent)
        {
            SubseaComponent = subseaComponent;
        }

        /// <summary>
        /// Gets the subsea development to report.
        /// </summary>
        public Subsea SubseaComponent { get; }

        /// <summary>
        /// Gets or sets the report section the handler supplies.
        /// </summary>
        public ReportDocumentSection ReportSection { get; set; }
    }
}
