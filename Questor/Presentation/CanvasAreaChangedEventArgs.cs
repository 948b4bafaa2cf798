using System;
using System.Windows.Forms;

namespace RalnoTo.Questor.Presentation
{
    #region Canvas Area Changed Notification Event Arguments

    /// <summary>
    /// Canvas area changed notification event arguments.  This event occurs when the
    /// total area taken up by nodes and other drawing objects has changed.
    /// </summary>
    public class CanvasAreaChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor, initializes base event arguments class and members.
        /// </summary>
        public CanvasAreaChangedEventArgs()
            : base()
        {

        }
    }
    #endregion
}
