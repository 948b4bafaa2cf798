/*
 * Shows the options of a QValue as a grid of WinForms radio buttons and writes the user's choice
 * back into that QValue. DimensionQRadioButton must run first. It binds the QValue, the items and
 * the layout, creates the buttons, places them column by column, checks the button that matches
 * the value and hooks up the events. After that, RefreshValue re-checks a button from the QValue
 * with the change handlers detached. A user click goes through RadioButton_CheckedChanged, which
 * parses the button's key into the QValue and locks it, and LockIt keeps the lock flag, the bold
 * font and the tooltips in step.
 */
namespace RalnoTo.Questor.Presentation.QValueControls
{
    #region Using Directives

    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using RalnoTo.Questor.Core;

    #endregion

    /// <summary>
    /// Each configured button keeps its item key in Tag and the item value in Text; while the value
    /// is locked, the checked button is drawn bold.
    /// </summary>
    public class QValueRadioButton : QValueControl
    {
        #region Auto Generated Containers/Components
        private System.ComponentModel.IContainer components;
        #endregion Auto Generated Containers/Components

        #region Fields 

        /// <summary>
        /// Both fonts are static, so every instance and every button shares them; the bold face
        /// marks the button whose value is locked.
        /// </summary>
        private static readonly Font _FONT_UNLOCKED = new Font(FontFamily.GenericSansSerif, 8.0F);
        private static readonly Font _FONT_LOCKED = new Font(FontFamily.GenericSansSerif, 8.0F, FontStyle.Bold);
        /// <summary>
        /// Holds the buttons created by the last DimensionQRadioButton call, in item order; for a
        /// boolean value the first and second entries stand for true and false.
        /// </summary>
        private List<RadioButton> _qradList = new List<RadioButton>();


        /// <summary>
        /// GridX times GridY is the number of buttons created, and GridY is how many buttons are
        /// stacked in each column before the layout moves right.
        /// </summary>
        private int _nGridX;
        private int _nGridY;
        private int _nItems;
        /// <summary>
        /// Holds the items passed to DimensionQRadioButton; their keys must be boxed ints, because
        /// the handlers unbox Tag with (int).
        /// </summary>
        private ListDictionary _itemList;
        private int _nRadW;
        private int _nRadH;
        private int _nSpaceX;
        private int _nSpaceY;
        private System.Windows.Forms.ToolTip ttpRadioButton;
        /// <summary>
        /// Taken fresh in DimensionQRadioButton and read only once, while the buttons are
        /// configured.
        /// </summary>
        private System.Collections.IDictionaryEnumerator _radioitems;
        #endregion Fields

        #region Constructors


        public QValueRadioButton()
        {
            InitializeComponent();
        }

        #endregion Constructors

        #region Disposal

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The buttons' Font is reset to null, but the static fonts themselves are not
                // disposed, since every other instance shares them.
                if (_qradList != null)
                {
                    foreach (RadioButton radio in _qradList)
                    {
                        radio.Font = null;
                    }
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion Disposal

        #region Properties

        /// <summary>
        /// Null until DimensionQRadioButton has run.
        /// </summary>
        public ListDictionary ItemList { get { return this._itemList; } }

        /// <summary>
        /// The layout properties are read-only and report the values last passed to
        /// DimensionQRadioButton.
        /// </summary>
        [Category("Layout")]
        public int GridX
        {
            get
            {
                return _nGridX;
            }
        }

        [Category("Layout")]
        public int GridY
        {
            get
            {
                return _nGridY;
            }
        }

        [Category("Layout")]
        public int SpaceX
        {
            get
            {
                return _nSpaceX;
            }
        }

        [Category("Layout")]
        public int SpaceY
        {
            get
            {
                return _nSpaceY;
            }
        }

        [Category("Layout")]
        public int RadWidth
        {
            get
            {
                return _nRadW;
            }
        }

        [Category("Layout")]
        public int RadHeight
        {
            get
            {
                return _nRadH;
            }
        }

        /// <summary>
        /// The setter discards its value; within this class, _QValue is assigned only by
        /// DimensionQRadioButton.
        /// </summary>
        [Browsable(false)]
        public override QValue QValue
        {
            get { return _QValue; }
            set { }
        }

        #endregion Properties


        #region Methods

        /// <summary>
        /// Calling ResumeLayout() with no argument performs any pending layout; the buttons keep
        /// the bounds that DimensionQRadioButton gave them.
        /// </summary>
        private void QRadioButton_Resize(object sender, EventArgs e)
        {
            SuspendLayout();
            ResumeLayout();
        }

        /// <summary>
        /// Returns the first checked button in _qradList, or null when none is checked, for example
        /// while the value is null.
        /// </summary>
        private RadioButton SelectedOption
        {
            get
            {
                RadioButton selectedRadio = null;

                foreach (RadioButton radio in _qradList)
                {
                    if (radio.Checked)
                    {
                        selectedRadio = radio;
                        break;

                    }
                }
                return selectedRadio;
            }
        }

        /// <summary>
        /// Runs both for the newly checked button and for the sibling that WinForms unchecks, but
        /// only the checked one writes into the QValue, so one click gives one value change.
        /// </summary>
        private void RadioButton_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            RadioButton radio = (RadioButton)sender;
            if (radio.Checked)
            {
                // Tag holds the item key, so unboxing needs an int key; choosing an option also
                // locks the value before the value events are raised.
                _QValue.ForceParse((int)radio.Tag);
                LockIt(true, radio);
                RaiseValueChanged(this);
                RaiseValueModified(this);
            }
            RefreshStatus();
        }

        /// <summary>
        /// A right-click on a button opens the context menu at the click point, measured relative
        /// to that button.
        /// </summary>
        private void RadioButton_MouseDown(Object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                ShowContextMenu(((RadioButton)sender), new Point(e.X, e.Y));
            }
        }

        // Required method for Designer support - do not modify
        // the contents of this method with the code editor.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ttpRadioButton = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // QValueRadioButton
            // 
            this.Name = "QValueRadioButton";
            this.Size = new System.Drawing.Size(160, 112);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.QRadioButton_MouseDown);
            this.Resize += new System.EventHandler(this.QRadioButton_Resize);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.QValueRadioButton_Paint);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Draws only in the designer: a border inset by one pixel and the control name, because no
        /// buttons exist until DimensionQRadioButton runs.
        /// </summary>
        private void QValueRadioButton_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            if (DesignMode)
            {
                using (Graphics g = e.Graphics)
                {
                    Rectangle r = ClientRectangle;
                    r.Inflate(-1, -1);
                    using (Pen pen = new Pen(Color.Black))
                    {
                        g.DrawRectangle(pen, r);

                        string s = "QValueRadioButton: " + Name;
                        g.DrawString(s, Font, Brushes.Black, ClientRectangle);
                    }
                }
            }
        }

        /// <summary>
        /// Pushes the current QValue onto the buttons without raising ValueChanged or
        /// ValueModified; LockIt may still raise LockStatusChanged.
        /// </summary>
        public override void RefreshValue()
        {
            // A null value unchecks and unlocks every button with LockStatusChanged suppressed;
            // the handlers stay attached, but an unchecked button only refreshes the status.
            if (QValueIsNull())
            {
                // NULL VALUE
                foreach (RadioButton radio in _qradList)
                {
                    // Suppress LockStatusChanged events here
                    LockIt(false, radio, true);
                    radio.Checked = false;
                }
            }
            else
            {
                // SET UP RADIO BUTTONS
                int cnt = 1;

                // Counts only radio buttons in cnt, so other child controls do not shift the
                // boolean positions, where cnt 1 is true and cnt 2 is false.
                foreach (Control ctl in this.Controls)
                {
                    // Enforce that only RadioButtons are in the Controls
                    if ((ctl as RadioButton) != null)
                    {
                        RadioButton rad = (RadioButton)ctl;

                        // Do not allow RadioButtons to raise events upon changed
                        foreach (RadioButton qRad in _qradList)
                        {
                            // The handlers are detached so that setting Checked below does not run
                            // RadioButton_CheckedChanged, which would parse into the QValue, lock
                            // it and raise value events.
                            qRad.CheckedChanged -= RadioButton_CheckedChanged;
                        }

                        // Real and text values are matched on the button text without regard to
                        // case, so the value "High" checks the button labelled "high".
                        if (_QValue.IsReal || _QValue.IsText)
                        {
                            if (rad.Text.ToLower() == _QValue.ToString().ToLower())
                            {
                                rad.Checked = true;

                                if (_QValue.IsLocked)
                                {
                                    // lock if value was locked
                                    LockIt(true, rad);
                                }
                            }
                        }
                        else if (_QValue.IsInteger || _QValue.IsEnum)
                        {
                            // Integer and enum values are matched on the key in Tag; this branch
                            // copies the value's lock state to the button even when the value is
                            // unlocked.
                            if ((int)rad.Tag == _QValue.ToInt())
                            {
                                rad.Checked = true;
                                LockIt(_QValue.IsLocked, rad);
                            }
                        }
                        else if (_QValue.IsBoolean)
                        {
                            // For a boolean, true checks the first radio button and false the
                            // second; the other buttons are left unchanged.
                            if (_QValue.ToBoolean())
                            {
                                if (cnt == 1)
                                {
                                    rad.Checked = true;
                                    if (_QValue.IsLocked)
                                    {
                                        LockIt(true, rad);
                                    }
                                }
                            }
                            else if (!_QValue.ToBoolean() && cnt == 2)
                            {
                                rad.Checked = true;
                                if (_QValue.IsLocked)
                                {
                                    LockIt(true, rad);
                                }
                            }
                        }

                        // Enable RadioButtons to raise events
                        foreach (RadioButton qRad in _qradList)
                        {
                            qRad.CheckedChanged += RadioButton_CheckedChanged;
                        }

                        cnt++;
                    }
                }
            }
            RefreshEnabling();
        }

        // Pass in a QValue and perform the enumeration internally via the QValue
        public void DimensionQRadioButton(int nGridX, int nGridY, int nSpaceX, int nSpaceY, int nRadWidth, int nRadHeight, QValue qval)
        {
            // Accepts only enum values, whose enum options become the items; a null qval throws
            // NullReferenceException before the type check.
            if (qval.IsEnum)
            {
                ListDictionary dict = qval.EnumOptions.ToListDictionary();
                DimensionQRadioButton(dict, nGridX, nGridY, nSpaceX, nSpaceY, nRadWidth, nRadHeight, qval);
            }
            else
            {
                throw new ArgumentException("Radio button value must be enum type.", "qval");
            }
        }

        /// <summary>
        /// Rebuilds the buttons from Items and binds qval; it can be called again, since the
        /// earlier buttons are removed from Controls first.
        /// </summary>
        public void DimensionQRadioButton(ListDictionary Items, int nGridX, int nGridY, int nSpaceX, int nSpaceY, int nRadWidth, int nRadHeight, QValue qval)
        {
            // RESET RADIO BUTTONS
            if (_qradList.Count > 0)
            {
                foreach (RadioButton button in _qradList)
                {
                    Controls.Remove(button);
                }
                _qradList.Clear();
            }

            // INITIALIZE
            int nRadioIndex = 0;
            int nPosX = 0;
            int nPosY = 0;
            bool bNewRow = false;

            // The QValue and layout are stored before any button exists, so RefreshEnabling and
            // LockIt below already see the new QValue.
            _itemList = Items;
            _nItems = Items.Count;
            _radioitems = Items.GetEnumerator();
            _nGridX = nGridX;
            _nGridY = nGridY;
            _nRadW = nRadWidth;
            _nRadH = nRadHeight;
            _nSpaceX = nSpaceX;
            _nSpaceY = nSpaceY;
            _QValue = qval;

            // ADD RADIO BUTTONS
            int nCount = nGridX * nGridY;
            // Creates GridX times GridY buttons whatever the item count, each with the unlocked
            // font.
            for (nRadioIndex = 0; nRadioIndex < nCount; ++nRadioIndex)
            {
                var btn = new RadioButton();
                btn.Font = _FONT_UNLOCKED;
                Controls.Add(btn);
                _qradList.Add(btn);
            }

            // CONFIGURE RADIO BUTTONS
            nRadioIndex = 1;
            // Starting Y one spacing above zero puts the first button at Y=0 after the first
            // increment; X starts at 15.
            nPosY = -nSpaceY;
            nPosX = 15;
            // Items are applied only when the grid holds exactly one button per item; a 2x3 grid
            // with 5 items leaves all six buttons without text, tag, bounds or handlers.
            if (_qradList.Count == _nItems && _nItems != 0)
            {
                while (_radioitems.MoveNext())
                {
                    // nRadioIndex is 1-based, so 1 is subtracted to index _qradList.
                    var btnRadio = _qradList[nRadioIndex - 1];
                    btnRadio.FlatStyle = FlatStyle.System;
                    btnRadio.Text = _radioitems.Value.ToString();
                    btnRadio.Tag = _radioitems.Key;

                    // Buttons fill each column from top to bottom: with GridY 2, SpaceX 80 and
                    // SpaceY 20, the items land at (15,0), (15,20), (95,0) and (95,20).
                    if (bNewRow)
                    {
                        nPosX += nSpaceX;
                        nPosY = -nSpaceY;

                        bNewRow = false;
                    }
                    nPosY += nSpaceY;

                    if (nRadioIndex % nGridY == 0)
                    {
                        bNewRow = true;
                    }

                    btnRadio.SetBounds(nPosX, nPosY, nRadWidth, nRadHeight);

                    // Applies the same matching rules as RefreshValue; this button's handler is
                    // attached only afterwards, so checking it here does not parse into the
                    // QValue.
                    if (!QValueIsNull())
                    {
                        if (_QValue.IsReal || _QValue.IsText)
                        {
                            if (btnRadio.Text.ToLower() == _QValue.ToString().ToLower())
                            {
                                btnRadio.Checked = true;
                                if (_QValue.IsLocked)
                                {
                                    // lock if value was locked
                                    LockIt(true, btnRadio);
                                }
                            }
                        }
                        else if (_QValue.IsInteger || _QValue.IsEnum)
                        {
                            if ((int)btnRadio.Tag == _QValue.ToInt())
                            {
                                btnRadio.Checked = true;
                                if (_QValue.IsLocked)
                                {
                                    // lock if value was locked
                                    LockIt(true, btnRadio);
                                }
                            }
                        }
                        else if (_QValue.IsBoolean)
                        {
                            if (_QValue.ToBoolean())
                            {
                                if (nRadioIndex == 1)
                                {
                                    btnRadio.Checked = true;

                                    if (_QValue.IsLocked)
                                    {
                                        // lock if value was locked
                                        LockIt(true, btnRadio);
                                    }
                                }
                            }
                            else if (!_QValue.ToBoolean() && nRadioIndex == 2)
                            {
                                btnRadio.Checked = true;
                                if (_QValue.IsLocked)
                                {
                                    // lock if value was locked
                                    LockIt(true, btnRadio);
                                }
                            }
                        }
                    }

                    RefreshEnabling();

                    // Hook up RadioButton CheckedChanged event
                    btnRadio.CheckedChanged += RadioButton_CheckedChanged;
                    // Hook up RadioButton MouseDown event
                    btnRadio.MouseDown += RadioButton_MouseDown;

                    ++nRadioIndex;
                }
            }
        }

        /// <summary>
        /// Removes the buttons from Controls and empties the list, but keeps the items, the layout
        /// values and the QValue.
        /// </summary>
        public void Reset()
        {
            foreach (RadioButton button in _qradList)
            {
                Controls.Remove(button);
            }
            _qradList.Clear();
        }


        #region Locking

        private void LockIt(bool bLock, RadioButton rad)
        {
            LockIt(bLock, rad, false);
        }

        /// <summary>
        /// Sets the lock flag, then gives rad the bold font when locking and every other button the
        /// regular one; with rad null, all buttons get the regular font. Unlocking also clears the
        /// user comment when the value supports one, and without a bound QValue the method does
        /// nothing.
        /// </summary>
        private void LockIt(bool bLock, RadioButton rad, bool SuppressLockChangedEvent)
        {
            if (_QValue != null)
            {
                // The flags are compared before the assignment, so locking a value that is already
                // locked raises no event.
                bool bLockStatusChanged = (_QValue.IsLocked != bLock);

                _QValue.IsLocked = bLock;
                RefreshStatus();

                if (bLockStatusChanged && !SuppressLockChangedEvent)
                {
                    RaiseLockStatusChanged(this);
                }

                foreach (RadioButton radio in _qradList)
                {
                    if (radio != rad)
                    {
                        radio.Font = _FONT_UNLOCKED;
                    }
                    else if(bLock)
                    {
                        radio.Font = _FONT_LOCKED;
                    }
                    else
                    {
                        if (_QValue is IUserComment)
                        {
                            ((IUserComment)_QValue).UserComment = null;
                        }
                        radio.Font = _FONT_UNLOCKED;
                    }
                }
                RefreshTooltip();
            }
        }

        /// <summary>
        /// A right-click on the control outside any button opens the menu for the checked button,
        /// with X halved; nothing happens while the value is null.
        /// </summary>
        private void QRadioButton_MouseDown(Object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (!QValueIsNull())
                {
                    for (int nIndex = 0; nIndex < _qradList.Count; ++nIndex)
                    {
                        var btn = _qradList[nIndex];
                        if (btn.Checked)
                        {
                            ShowContextMenu(btn, new Point(e.X / 2, e.Y));
                        }
                    }
                }
            }
        }

        #endregion Locking

        /// <summary>
        /// Null when no button is checked.
        /// </summary>
        protected override Control GetControlForStatusIcon()
        {
            return SelectedOption;
        }

        /// <summary>
        /// Locks/unlocks the value of the control.
        /// </summary>
        /// <param name="bLock">Pass true to lock; false to unlock.</param>
        /// <param name="suppressEvent">Pass true to suppress the LockStatusChanged event.</param> 
        public override void Lock(bool bLock, bool suppressEvent)
        {
            // Applies only while this control and its parent are enabled; with no checked button,
            // LockIt still sets the flag and leaves every font regular.
            if (Enabled && Parent.Enabled && ((Control)this).Enabled)
            {
                LockIt(bLock, SelectedOption, suppressEvent);
            }
        }

        //SET THE TOOLTIP
        protected override void OnRefreshTooltip(EventArgs e)
        {
            // Only the checked button carries the tooltip text; every other button gets an empty
            // tooltip.
            foreach (RadioButton radio in _qradList)
            {
                if (radio.Checked)
                {
                    ttpRadioButton.SetToolTip(radio, GetTooltipText());
                }
                else
                {
                    ttpRadioButton.SetToolTip(radio, "");
                }
            }
        }

        // Toggles the lock state of the checked radio button from the lock menu.
        protected override void OnLockMenu_Clicked(EventArgs e)
        {
            // An unlocked value becomes locked and a locked one unlocked; when no button is
            // checked, nothing changes.
            var bLock = _QValue != null && !_QValue.IsLocked;
            for (int nIndex = 0; nIndex < _qradList.Count; ++nIndex)
            {
                var btn = _qradList[nIndex];
                if (btn.Checked)
                {
                    LockIt(bLock, btn);
                    return;
                }
            }
        }
        #endregion Methods
    }
}
