using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using RalnoTo.Questor.Core;
using CustomControl = RalnoTo.Questor.Presentation.CustomControl;

namespace RalnoTo.Questor.Presentation.QValueControls
{
    /// <summary>
    /// Shows a real, integer or text QValue as a caption, an edit box and a unit label.
    /// </summary>
    /// <remarks>
    /// What the user types is parsed into the QValue in the unit shown beside it, and the value is
    /// locked (shown bold) so that recalculation keeps it. Clicking the unit label converts the
    /// value to another unit of its category. A text that can't be read as a number, or a value
    /// its validator refuses, shows the critical icon with the reason and makes IsValid false.
    /// </remarks>
    public class QValueTextBox : QValueUnitizedControl
    {
        #region Constants

        private static readonly Font _FONT_UNLOCKED = new Font(FontFamily.GenericSansSerif, 8);
        private static readonly Font _FONT_LOCKED = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Bold);

        /// <summary>
        /// The default column edges in pixels: the caption ends at Margin1, the edit box at
        /// Margin2, and the unit label fills the rest. See RefreshLayout.
        /// </summary>
        private const int _c_nDEFAULT_MARGIN1 = 150;
        private const int _c_nDEFAULT_MARGIN2 = 225;
        private const bool _c_DEFAULT_READONLY = false;

        #endregion

        #region Fields

        private Label lblCaption;
        private TextBox txtValue;
        private Label lblUnit;
        private System.ComponentModel.IContainer components;
        private ContextMenu ctxUnitList;
        private ToolTip ttpUnit;

        private bool _ReadOnly = _c_DEFAULT_READONLY;
        private Hashtable _htbUnitMenu;
        private int _nMargin1 = _c_nDEFAULT_MARGIN1;
        private int _nMargin2 = _c_nDEFAULT_MARGIN2;
        private Precision _precision = new Precision();

        /// <summary>
        /// Set while the control writes the edit box itself, so that TextChanged is not taken
        /// for a user edit.
        /// </summary>
        private bool _bRefreshing;

        #endregion

        #region Constructors

        public QValueTextBox()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            this.RefreshLayout();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The fonts are shared by every instance, so they are unlinked, not disposed.
                this.txtValue.Font = null;

                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblCaption = new System.Windows.Forms.Label();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.lblUnit = new System.Windows.Forms.Label();
            this.ctxUnitList = new System.Windows.Forms.ContextMenu();
            this.ttpUnit = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // lblCaption
            // 
            this.lblCaption.Location = new System.Drawing.Point(0, 4);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(142, 16);
            this.lblCaption.TabIndex = 0;
            this.lblCaption.Text = "Caption";
            // 
            // txtValue
            // 
            this.txtValue.Font = _FONT_UNLOCKED;
            this.txtValue.Location = new System.Drawing.Point(154, 0);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(71, 20);
            this.txtValue.TabIndex = 1;
            this.txtValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtValue.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtValue_MouseDown);
            this.txtValue.TextChanged += new System.EventHandler(this.txtValue_TextChanged);
            // 
            // lblUnit
            // 
            this.lblUnit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUnit.Location = new System.Drawing.Point(229, 4);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(36, 16);
            this.lblUnit.TabIndex = 2;
            this.lblUnit.Text = "Unit";
            this.lblUnit.UseMnemonic = false;
            this.lblUnit.MouseEnter += new System.EventHandler(this.lblUnit_MouseEnter);
            this.lblUnit.MouseLeave += new System.EventHandler(this.lblUnit_MouseLeave);
            this.lblUnit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblUnit_MouseDown);
            // 
            // QValueTextBox
            // 
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.lblCaption);
            this.Controls.Add(this.lblUnit);
            this.Name = "QValueTextBox";
            this.Size = new System.Drawing.Size(324, 20);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.QValueTextBox_MouseDown);
            this.Resize += new System.EventHandler(this.QValueTextBox_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Shows the QValue again (value, unit, lock and status), e.g. after a recalculation.
        /// </summary>
        public void RefreshControl()
        {
            this.RefreshValue();
        }

        /// <summary>
        /// Writes the QValue into the edit box, in the value's unit and to the control's precision.
        /// Any pending parse error is dropped.
        /// </summary>
        public override void RefreshValue()
        {
            this._ParseError = string.Empty;

            if (this.QValueIsNull())
            {
                this.SetText(string.Empty);
                this.LockIt(false, true);
            }
            else
            {
                if (this._QValue.IsReal)
                {
                    this.txtValue.TextAlign = HorizontalAlignment.Right;
                    this.SetText(this._QValue.ToString(this._precision));
                }
                else if (this._QValue.IsInteger)
                {
                    this.txtValue.TextAlign = HorizontalAlignment.Right;
                    this.SetText(this._QValue.ToString());
                }
                else
                {
                    this.txtValue.TextAlign = HorizontalAlignment.Left;
                    this.SetText(this._QValue.ToString());
                }

                this.lblUnit.Text = this._QValue.QUnit.Abbr;

                // Showing the stored lock is no user change, so no event.
                this.LockIt(this._QValue.IsLocked, true);
            }

            this.RefreshStatus();
            this.RefreshEnabling();
        }

        /// <summary>
        /// Parses the edit box into the QValue, in the unit shown. A text that can't be read
        /// leaves the QValue as it was and is kept as the parse error.
        /// </summary>
        internal void RetrieveValue()
        {
            this._ParseError = string.Empty;

            if (!this.QValueIsNull())
            {
                try
                {
                    // The user's edit wins over the lock: the value was locked just before.
                    this._QValue.ForceParse(this.txtValue.Text);
                }
                catch (FormatException)
                {
                    if (this._QValue.IsInteger)
                    {
                        this._ParseError = "Value must be a whole number.";
                    }
                    else
                    {
                        this._ParseError = "Value must be a number.";
                    }
                }
                catch (OverflowException)
                {
                    this._ParseError = "Number is out of range.";
                }
                catch (Exception exError)
                {
                    // Typing never throws out of TextChanged; the reason is shown as the status.
                    this._ParseError = "Invalid value." + Environment.NewLine + exError.Message;
                }
            }

            this.RefreshStatus();
        }

        /// <summary>
        /// Sets the edit box text without it counting as a user edit.
        /// </summary>
        private void SetText(string text)
        {
            this._bRefreshing = true;
            try
            {
                this.txtValue.Text = text;
            }
            finally
            {
                this._bRefreshing = false;
            }
        }

        /// <summary>
        /// Margin1 is the caption column width and Margin2 the right edge of the edit box. With
        /// the defaults 150 and 225 the caption is 142 wide, the box starts at 154 and is 71 wide,
        /// and the unit label starts at 229 and fills the rest.
        /// </summary>
        private void RefreshLayout()
        {
            this.lblCaption.Location = new Point(0, (this.ClientSize.Height - this.lblCaption.Height) - 4);
            this.lblCaption.Size = new Size(Math.Max(0, this._nMargin1 - 8), this.lblCaption.Height);

            this.txtValue.Location = new Point(this._nMargin1 + 4, 0);
            this.txtValue.Size = new Size(Math.Max(0, this._nMargin2 - this.txtValue.Left), this.txtValue.Height);

            this.lblUnit.Location = new Point(this._nMargin2 + 4, this.ClientSize.Height - this.lblCaption.Height);
            this.lblUnit.Size = new Size(Math.Max(0, this.ClientSize.Width - this.lblUnit.Left), this.lblUnit.Height);

            this.RefreshEnabling();
        }

        private void LockIt(bool bLock)
        {
            this.LockIt(bLock, false);
        }

        /// <summary>
        /// The lock is stored on the QValue itself; the bold font shows it. Unlocking drops the
        /// user comment and, when the user asked for it, reads the edit box again.
        /// </summary>
        private void LockIt(bool bLock, bool SuppressLockChangedEvent)
        {
            bool lockChange = false;

            if (this._QValue != null)
            {
                lockChange = this._QValue.IsLocked != bLock;
                this._QValue.IsLocked = bLock;

                if (!bLock)
                {
                    ((IUserComment)this._QValue).UserComment = null;
                }
            }

            this.txtValue.Font = bLock ? _FONT_LOCKED : _FONT_UNLOCKED;

            this.RefreshTooltip();

            if (lockChange && !SuppressLockChangedEvent)
            {
                this.RaiseLockStatusChanged(this);

                if (!bLock)
                {
                    this.RetrieveValue();
                }
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// The title shown to the left of the edit box.
        /// </summary>
        [Category("Appearance")]
        public string Caption
        {
            get { return this.lblCaption.Text; }
            set
            {
                this.lblCaption.Text = value;
                this.RefreshLayout();
            }
        }

        [Category("Behavior"), DefaultValue(_c_DEFAULT_READONLY)
        , Description("Text can be selected and copied, but cannot be altered. Unit can still be changed.")]
        public bool ReadOnly
        {
            get { return this._ReadOnly; }
            set
            {
                this._ReadOnly = value;
                this.RefreshLayout();
            }
        }

        [Category("Appearance"), DefaultValue(_c_nDEFAULT_MARGIN1)
        , Description("The number of pixels the text box is offset from the left of the control.")]
        public int Margin1
        {
            get { return this._nMargin1; }
            set
            {
                this._nMargin1 = value;
                this.RefreshLayout();
            }
        }

        [Category("Appearance"), DefaultValue(_c_nDEFAULT_MARGIN2)
        , Description("The number of pixels the right edge of the text box is from the left of the control.")]
        public int Margin2
        {
            get { return this._nMargin2; }
            set
            {
                this._nMargin2 = value;
                this.RefreshLayout();
            }
        }

        /// <summary>
        /// The precision real values are shown to. The stored value is never rounded.
        /// </summary>
        [Category("Units")]
        public Precision Precision
        {
            get { return this._precision; }
            set
            {
                this._precision = value ?? new Precision();
                this.RefreshValue();
            }
        }

        private bool ShouldSerializePrecision()
        {
            return this._precision.Type != QPrecisionType.None || this._precision.Digits != 0;
        }

        private void ResetPrecision()
        {
            this.Precision = new Precision(QPrecisionType.None, 0);
        }

        /// <summary>
        /// The QValue shown and edited. Assigning one shows it with its own lock, raising no event.
        /// </summary>
        [Browsable(false)]
        [DefaultValue(null)]
        public override QValue QValue
        {
            get { return this._QValue; }
            set
            {
                this._QValue = value;
                this.RefreshValue();
                this.RefreshLayout();
            }
        }

        /// <summary>
        /// False while the edit box holds text that can't be read, or the QValue is invalid.
        /// </summary>
        [Browsable(false)]
        public override bool IsValid
        {
            get { return this._ParseError == string.Empty && base.IsValid; }
        }

        /// <summary>
        /// A pending parse error, as a critical status; else the QValue's own status.
        /// </summary>
        [Browsable(false)]
        public override QValueStatus Status
        {
            get
            {
                if (this._ParseError != string.Empty)
                {
                    QValueStatus status = new QValueStatus();
                    status.Level = QValueStatusLevel.Critical;
                    status.Text = this._ParseError;
                    return status;
                }
                return base.Status;
            }
        }

        #endregion

        #region Overrides

        protected override Control GetControlForStatusIcon()
        {
            return this.txtValue;
        }

        protected override void SetControlColor()
        {
            if (this.QValueIsNull())
            {
                this.txtValue.BackColor = CustomControl.ControlColor.NullBackground;
                this.txtValue.ForeColor = CustomControl.ControlColor.NullForeground;
            }
            else if (this._ReadOnly || !this.Enabled)
            {
                this.txtValue.BackColor = CustomControl.ControlColor.DisabledBackground;
                this.txtValue.ForeColor = CustomControl.ControlColor.DisabledForeground;
            }
            else
            {
                this.txtValue.BackColor = CustomControl.ControlColor.EditableBackground;
                this.txtValue.ForeColor = CustomControl.ControlColor.EditableForeGround;
            }
        }

        protected override void RefreshEnabling()
        {
            base.RefreshEnabling();

            this.txtValue.ReadOnly = this._ReadOnly;
            if (this.QValueIsNull())
            {
                this.lblUnit.Visible = false;
            }
            else
            {
                // Values without a unit show no unit label.
                this.lblUnit.Visible = this._QValue.QUnitCategory.ID != QUnitCategoryID.Dimensionless;
            }

            this.SetControlColor();
        }

        public override void Lock(bool bLock, bool suppressEvent)
        {
            // Lock requests are ignored while the control is disabled or read-only.
            if (this.Enabled && !this._ReadOnly)
            {
                this.LockIt(bLock, suppressEvent);
            }
        }

        protected override string GetTooltipPrecisionText()
        {
            // Integers and text are not rounded, so they get no rounding note.
            if (this._QValue != null && this._QValue.IsReal && this._precision.Type != QPrecisionType.None)
            {
                return string.Format("Rounded to {0}", this._precision);
            }
            return string.Empty;
        }

        protected override void OnRefreshTooltip(EventArgs e)
        {
            this.ttpUnit.SetToolTip(this.txtValue, this.GetTooltipText());
        }

        protected override void OnLockMenu_Clicked(EventArgs e)
        {
            if (this._QValue != null)
            {
                this.LockIt(!this._QValue.IsLocked);
                this.RefreshStatus();
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// A user edit locks the value, parses it and raises ValueChanged and ValueModified.
        /// </summary>
        private void txtValue_TextChanged(object sender, EventArgs e)
        {
            if (this._bRefreshing || this._ReadOnly || this.QValueIsNull())
            {
                return;
            }

            this.LockIt(true);
            this.RetrieveValue();
            this.RaiseValueChanged(this);
            this.RaiseValueModified(this);
        }

        /// <summary>
        /// Converts the value to the chosen unit and shows it again.
        /// </summary>
        private void ctxUnitList_Click(object sender, EventArgs e)
        {
            MenuItem mi = (MenuItem)sender;
            QUnit oldQUnit = this._QValue.QUnit;
            QUnit newQUnit = (QUnit)this._htbUnitMenu[mi.Index];

            this._QValue.ChangeUnit(newQUnit.ID);

            this.RaiseUnitChanged(this, oldQUnit, newQUnit);
            this.RefreshValue();
        }

        private void lblUnit_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.QValueIsNull())
            {
                return;
            }

            // The menu is rebuilt on every click and marks the current unit as the default item.
            this._htbUnitMenu = new Hashtable(this._QValue.QUnitCategory.AllowedUnits.Length);
            this.ctxUnitList.MenuItems.Clear();

            foreach (QUnit unit in this._QValue.QUnitCategory.AllowedUnits)
            {
                MenuItem mi = this.ctxUnitList.MenuItems.Add(unit.ToString(), new EventHandler(this.ctxUnitList_Click));
                mi.DefaultItem = unit.ID == this._QValue.QUnit.ID;
                this._htbUnitMenu.Add(mi.Index, unit);
            }

            this.ctxUnitList.Show(this.lblUnit, new Point(e.X, e.Y));
        }

        private void lblUnit_MouseEnter(object sender, EventArgs e)
        {
            this.lblUnit.ForeColor = SystemColors.HotTrack;
            this.lblUnit.Font = new Font(this.lblUnit.Font, FontStyle.Underline);
        }

        private void lblUnit_MouseLeave(object sender, EventArgs e)
        {
            this.lblUnit.ForeColor = SystemColors.WindowText;
            this.lblUnit.Font = new Font(this.lblUnit.Font, FontStyle.Regular);
        }

        private void QValueTextBox_Resize(object sender, EventArgs e)
        {
            this.SuspendLayout();
            this.RefreshLayout();
            this.ResumeLayout();
        }

        private void txtValue_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && !this.QValueIsNull() && !this._ReadOnly)
            {
                this.ShowContextMenu(this.txtValue, new Point(e.X, e.Y));
            }
        }

        private void QValueTextBox_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && !this.QValueIsNull() && !this._ReadOnly)
            {
                this.ShowContextMenu(this.txtValue, new Point(e.X / 5, e.Y));
            }
        }

        #endregion
    }
}
