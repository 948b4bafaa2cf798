using System;

namespace RalnoTo.Questor.Presentation.CustomControl
{
    /// <summary>
    /// Cost sheet specified event arguments.
    /// </summary>
    internal class CostSheetPreApplyEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets a value indicating whether to cancel the data entry.
        /// </summary>
        public bool Cancel { get; set; }
    }
}
