/*
 * A GroupBox drawn with the system flat style that answers the print-client window message itself
 * instead of painting. Every other message goes to the base handler.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace RalnoTo.Questor.CoreUI
{
    public class FixedGroupBox : GroupBox
    {
        public FixedGroupBox()
        {
            FlatStyle = FlatStyle.System;
        }

        // See MSDN2 http://msdn2.microsoft.com/en-us/library/ms937598.aspx
		private const int WM_PRINTCLIENT = 0x0318;

		protected override void WndProc(ref Message m)
        {
            // Fake painting is all we want
            if (m.Msg == WM_PRINTCLIENT)
            {
                // A result of 1 reports the message as handled, and returning early keeps the base
                // class from drawing.
                m.Result = (IntPtr)1;
                return;
            }
            base.WndProc(ref m);
        }

    }

}
