/*
 * A ListView that, once its background has been erased while it holds no items, draws a settable
 * message centred across its width near the top.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RalnoTo.Questor.Presentation
{
    internal class ListViewWithEmptyMessage : ListView
    {
        private string _messageWhenEmpty;

        public ListViewWithEmptyMessage() : base() { }

        [System.ComponentModel.DefaultValue(null)]
        [System.ComponentModel.Description("The message to display in the list when it is empty.")]
        public string MessageWhenEmpty
        {
            get
            {
                return _messageWhenEmpty;
            }
            set
            {
                _messageWhenEmpty = value;
                // Invalidate forces a repaint so a changed message shows at once.
                Invalidate();
            }
        }

        protected override void WndProc(ref Message m)
        {
            // Base handling runs first so the default erase happens before the text is drawn over
            // it.
            base.WndProc(ref m);
            const int WM_ERASEBKGND = 0x0014;
            if (m.Msg == WM_ERASEBKGND
                && !String.IsNullOrWhiteSpace(this.MessageWhenEmpty)
                && this.Items.Count == 0
                )
            {
                using (Graphics g = this.CreateGraphics())
                {
                    // For example, width 300 and text 100 wide give x = 100; text wider than the
                    // control gives a negative x.
                    int x = ((int)this.Width - g.MeasureString(this.MessageWhenEmpty, this.Font).ToSize().Width) / 2;
                    int y = 30;
                    g.DrawString(this.MessageWhenEmpty, this.Font, SystemBrushes.ControlText, x, y);
                }
            }
        }
    }
}
