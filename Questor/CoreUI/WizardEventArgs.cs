using System;

namespace RalnoTo.Questor.CoreUI
{
    /// <summary>
    /// Tells the wizard whether the page shown can now be accepted (Next/Finish enabled).
    /// </summary>
    public class CanAcceptChangedEventArgs : EventArgs
    {
        public CanAcceptChangedEventArgs(bool canAccept)
        {
            this.CanAccept = canAccept;
        }

        public bool CanAccept { get; private set; }
    }

    /// <summary>
    /// Tells the wizard whether the page shown is the last one (Finish instead of Next).
    /// </summary>
    public class LastPageChangedEventArgs : EventArgs
    {
        public LastPageChangedEventArgs(bool isLastPage)
        {
            this.IsLastPage = isLastPage;
        }

        public bool IsLastPage { get; private set; }
    }
}
