/*
 * A Spread grid that turns off its automatic clipboard handling once created. Its own key handler
 * instead copies the active sheet on Ctrl+C or Ctrl+Insert, and other key releases go to the base
 * handler.
 */
using System.Windows.Forms;
using FarPoint.Win.Spread;

namespace RalnoTo.Questor.CoreUI
{
    public class FpSpreadWithClipboardFix : FarPoint.Win.Spread.FpSpread
    {
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            AutoClipboard = false;
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            if (!ProcessCopyKeys(ActiveSheet, e))
            {
                base.OnKeyUp(e);
            }
        }

        public static bool ProcessCopyKeys(SheetView sheet, KeyEventArgs e)
        {
            // The && terms bind before ||, so a sheet is required for either shortcut, and a null
            // sheet never matches. A true result tells the caller to skip base handling.
            if (sheet is SheetView && (e.Control && (e.KeyCode == Keys.C) || (e.Control && e.KeyCode == Keys.Insert)))
            {
                // Apply workaround for broken AutoClipboard (c.f. issue logged with FarPoint as http://support.farpoint.com/issue_view.aspx?issue_id=2802)
                Clipboard.Clear();
                sheet.ClipboardCopy(ClipboardCopyOptions.None);
                return true;
            }
            else return false;
        }
    }
}
