using System.Drawing;
using System.Windows.Forms;

namespace RalnoTo.Questor.Presentation.CustomControl
{
    /// <summary>
    /// The colours input controls are drawn in: editable, read-only/disabled, and showing no value.
    /// </summary>
    public static class ControlColor
    {
        public static readonly Color EditableBackground = SystemColors.Window;
        public static readonly Color EditableForeGround = SystemColors.WindowText;
        public static readonly Color DisabledBackground = SystemColors.Control;
        public static readonly Color DisabledForeground = SystemColors.ControlText;
        public static readonly Color NullBackground = SystemColors.Control;
        public static readonly Color NullForeground = SystemColors.GrayText;

        /// <summary>
        /// Gives the plain text boxes and combo boxes of a form (at any depth) the editable or
        /// disabled colours, as their ReadOnly and Enabled state say. QValue controls colour
        /// themselves and are left alone.
        /// </summary>
        public static void SetControlColors(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                if (control is QValueControls.QValueControl || control is QValueControls.MultiQValueControl)
                {
                    continue;
                }

                TextBoxBase textBox = control as TextBoxBase;
                if (textBox != null)
                {
                    bool editable = textBox.Enabled && !textBox.ReadOnly;
                    textBox.BackColor = editable ? EditableBackground : DisabledBackground;
                    textBox.ForeColor = editable ? EditableForeGround : DisabledForeground;
                }
                else if (control is ComboBox)
                {
                    control.BackColor = control.Enabled ? EditableBackground : DisabledBackground;
                    control.ForeColor = control.Enabled ? EditableForeGround : DisabledForeground;
                }

                SetControlColors(control);
            }
        }
    }
}
