using System.Windows.Forms;

namespace RalnoTo.Questor.CoreUI
{
    /// <summary>
    /// One page of a WizardForm. A page tells its wizard whether it can be accepted yet and
    /// whether it is the last page, through the events below.
    /// </summary>
    public class WizardPage : UserControl
    {
        /// <summary>
        /// Raised when the page can or can no longer be accepted.
        /// </summary>
        public event CanAcceptChangedEventHandler CanAcceptChanged;

        /// <summary>
        /// Raised when the page becomes, or stops being, the last page.
        /// </summary>
        public event LastPageChangedEventHandler LastPageChanged;

        /// <summary>
        /// Called by the wizard each time the page is shown.
        /// </summary>
        public virtual void PageOpened()
        {
        }

        protected void RaiseCanAcceptChanged(object sender, CanAcceptChangedEventArgs e)
        {
            if (this.CanAcceptChanged != null)
            {
                this.CanAcceptChanged(sender, e);
            }
        }

        protected void RaiseLastPageChanged(object sender, LastPageChangedEventArgs e)
        {
            if (this.LastPageChanged != null)
            {
                this.LastPageChanged(sender, e);
            }
        }
    }
}
