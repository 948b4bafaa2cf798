/*
 * Shows a QValue as a caption, a drop-down list of choices and a clickable unit label, and writes
 * the user's choice back into that QValue. Setting QValue stores it and, when enumeration is on
 * and there are no items, builds the list from the enum options. It also records the unit the list
 * values are defined in and calls RefreshValue to select the entry that matches the value. A user
 * selection runs through cboValue_SelectedIndexChanged, which locks the value, parses the chosen
 * text back with RetrieveValue and raises change events. The _bStart flag is raised around
 * programmatic selection changes so they aren't taken as user edits, and the unit menu converts
 * the value to another allowed unit, after which the list is rebuilt in that unit.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

using RalnoTo.Questor.Core;
using CustomControl = RalnoTo.Questor.Presentation.CustomControl;

namespace RalnoTo.Questor.Presentation.QValueControls
{
    /// <summary>
    /// Lays out three columns: a caption ending at Margin1, the combo box ending at Margin2, and
    /// the unit label filling whatever width is left.
    /// </summary>
    public class QValueComboBox : QValueUnitizedControl
    {
        #region Constants

        /// <summary>
        /// Bold marks a locked value in the combo box and the regular font marks an unlocked one;
        /// both fonts are static and shared by every instance.
        /// </summary>
        private static readonly Font _FONT_UNLOCKED = new Font(FontFamily.GenericSansSerif, 8);
        private static readonly Font _FONT_LOCKED = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Bold);

        /// <summary>
        /// Default column edges in pixels, used until the Margin1 and Margin2 properties are set.
        /// </summary>
        private const int _c_nDEFAULT_MARGIN1 = 150;
        private const int _c_nDEFAULT_MARGIN2 = 250;
        private const bool _c_DEFAULT_READONLY = false;

        #endregion

        #region Fields

        private Label lblCaption;
        private Label lblUnit;
        private System.ComponentModel.Container components = null;
        private ContextMenu ctxUnitList;
        private ComboBox cboValue;

        private bool _ReadOnly;
        /// <summary>
        /// Maps a context-menu item index to the QUnit it stands for; lblUnit_MouseDown rebuilds it
        /// on every click on the unit label.
        /// </summary>
        private Hashtable _htbUnitMenu;
        private ToolTip ttpUnit;
        /// <summary>
        /// When true, integer values are stored as the combo's zero-based selected index rather
        /// than parsed from the item text.
        /// </summary>
        private bool _bUseIndex;
        /// <summary>
        /// When true, integer and enum values are matched against the _items keys and shown by
        /// their item text.
        /// </summary>
        private bool _useEnumeration;
        /// <summary>
        /// Keys are enum IDs or other keys given by callers, and values are the shown entries; for
        /// real values the entries are numbers in _displayQUnit, parsed with the invariant culture.
        /// </summary>
        private ListDictionary _items;
        /// <summary>
        /// Last index seen by cboValue_SelectedIndexChanged, so events that leave the index
        /// unchanged are ignored.
        /// </summary>
        private int _CurrentSelectedIndex = -1;
        private int _nMargin1 = _c_nDEFAULT_MARGIN1;
        private int _nMargin2 = _c_nDEFAULT_MARGIN2;
        private Precision _precision = new Precision();
        /// <summary>
        /// Text of the last committed or shown value; RetrieveValue compares the selected text item
        /// with it so an unchanged text value isn't parsed again.
        /// </summary>
        private string _sValue = "";
        /// <summary>
        /// Set while the control changes the selection itself; the next real SelectedIndexChanged
        /// clears it instead of treating the change as a user edit.
        /// </summary>
        private bool _bStart = true;

        /// <summary>
        /// Used to temporarily keep the displayed QUnit enabled.
        /// i.e. data read from a string has no QUnit...
        /// </summary>
        protected QUnitID _displayQUnit;

        #endregion

        #region Constructors

        public QValueComboBox()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // The first selection change after construction is treated as programmatic.
            _bStart = true;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Guive direct access to combobox to support
        /// LineTypes.
        /// </summary>
        internal System.Windows.Forms.ComboBox ComboControl
        {
            get
            {
                return this.cboValue;
            }
        }

        #endregion

        #region Methods

        public void RefreshControl()
        {
            this.RefreshValue();
        }

        /// <summary>
        /// Drops the stored items and enumeration mode, then redisplays the value against the now
        /// empty item set.
        /// </summary>
        public void ClearList()
        {
            _useEnumeration = false;
            _items = null;
            this.RefreshControl();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Release managed resources.
                // Reverse what was done in RefreshControl
                this.cboValue.Font = null;
                this.lblUnit.Font = null;

                // Let the base class handle the rest of the disposing.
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
            this.lblCaption = new Label();
            this.lblUnit = new Label();
            this.ctxUnitList = new ContextMenu();
            this.cboValue = new System.Windows.Forms.ComboBox();
            this.ttpUnit = new ToolTip(components);
            this.SuspendLayout();
            // 
            // lblCaption
            // 
            this.lblCaption.Anchor = ((AnchorStyles)(AnchorStyles.Top));
            this.lblCaption.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblCaption.Location = new System.Drawing.Point(0, 4);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(136, 16);
            this.lblCaption.TabIndex = 0;
            this.lblCaption.Text = "lblCaption";
            // 
            // lblUnit
            // 
            this.lblUnit.Anchor = ((AnchorStyles)(AnchorStyles.Top));
            this.lblUnit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUnit.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblUnit.Location = new System.Drawing.Point(268, 4);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(36, 16);
            this.lblUnit.TabIndex = 0;
            this.lblUnit.Text = "lblUnit";
            this.lblUnit.UseMnemonic = false;
            this.lblUnit.MouseLeave += new System.EventHandler(this.lblUnit_MouseLeave);
            this.lblUnit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblUnit_MouseDown);
            this.lblUnit.MouseEnter += new System.EventHandler(this.lblUnit_MouseEnter);
            // 
            // cboValue
            // 
            this.cboValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboValue.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.cboValue.Location = new System.Drawing.Point(144, 0);
            this.cboValue.Name = "cboValue";
            this.cboValue.Size = new System.Drawing.Size(120, 21);
            this.cboValue.TabIndex = 1;
            this.cboValue.SelectedIndexChanged += new System.EventHandler(this.cboValue_SelectedIndexChanged);
            this.cboValue.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboValue_MouseDown);
            // 
            // QValueComboBox
            // 
            this.Controls.Add(this.cboValue);
            this.Controls.Add(this.lblCaption);
            this.Controls.Add(this.lblUnit);
            this.Name = "QValueComboBox";
            this.Size = new System.Drawing.Size(324, 24);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.QUnitDropDown_MouseDown);
            this.Resize += new System.EventHandler(this.QUnitDropDown_Resize);
            this.ResumeLayout(false);
        }

        private double ConvertItemToDouble(object item)
        {
            // Items may be boxed numbers or strings; both are turned into invariant-culture text
            // and parsed back, so "2.5" and 2.5 give the same double, while a non-numeric item
            // throws FormatException.
            return Double.Parse(Convert.ToString(item, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// This is to address the situation where VFCP changes qunits from the points page but then
        /// cancels.  Then we change the existing units back out from underneath the feedrates page
        /// leaving it out of sync.
        /// </summary>
        private void SetDropDownUnits()
        {
            // Only real values with a non-dimensionless display unit are rebuilt; in every other
            // case the list and the unit label stay as they are.
            if (this._QValue.IsReal && _displayQUnit != QUnitID.Dimensionless_Dimensionless)
            {
                QUnitCategory unitCategory = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(_QValue.QUnitCategory.ID);

                List<object> itemsInDisplayQUnit = new List<object>();

                // A null item set is treated as empty, which leaves the combo box with no entries
                // after the rebuild.
                foreach (object item in (_items ?? new ListDictionary()).Values)
                {
                    double oldValue = ConvertItemToDouble(item);
                    // Each item is defined in _displayQUnit and converted to the value's current
                    // unit, then rounded to the control precision, so one item list keeps matching
                    // after the unit changes.
                    double value = unitCategory.Convert(_displayQUnit, _QValue.QUnit.ID, oldValue);
                    double formattedValue = _precision.Round(value);
                    itemsInDisplayQUnit.Add(formattedValue);
                }
                // Replacing the entries clears the selection; RefreshValue selects the matching
                // entry again right after this call.
                cboValue.Items.Clear();
                cboValue.Items.AddRange(itemsInDisplayQUnit.ToArray());
                lblUnit.Text = _QValue.QUnit.Abbr;
            }
        }

        /// <summary>
        /// Selects the entry matching the current value, or clears the selection when there is no
        /// value, then reapplies lock styling, status and enabling.
        /// </summary>
        public override void RefreshValue()
        {
            //if we are showing a units dropdown list, update the list to be accurate based on the current
            // value selected
            if (QValueIsNull())
            {
                // _bStart brackets the programmatic clear so the SelectedIndexChanged it causes
                // isn't taken as a user edit.
                _bStart = true;
                this.cboValue.SelectedIndex = -1;
                _bStart = false;
                // An empty value is shown unlocked, and no lock-changed event is raised.
                LockIt(false, true);
            }
            else
            {
                // The list has to be rebuilt in the current unit before matching, or the text set
                // below might not be one of its entries.
                this.SetDropDownUnits();
                try
                {
                    _bStart = true;
                    // Format to closest match

                    if (_QValue.IsReal)
                    {
                        double qValue = _QValue.ToDouble(_QValue.QUnit.ID);

                        IDictionaryEnumerator enumerator = (_items ?? new ListDictionary()).GetEnumerator();
                        QUnitCategory unitCategory = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(_QValue.QUnitCategory.ID);
                        double val = 0;
                        while (enumerator.MoveNext())
                        {
                            // Items are used as they are when the display unit is dimensionless;
                            // otherwise they are converted the same way as in SetDropDownUnits.
                            if (_displayQUnit == QUnitID.Dimensionless_Dimensionless)
                            {
                                val = ConvertItemToDouble(enumerator.Value);
                            }
                            else
                            {
                                val = unitCategory.Convert(_displayQUnit, _QValue.QUnit.ID, Convert.ToDouble(ConvertItemToDouble(enumerator.Value)));
                            }
                            // Both sides are rounded to the control precision before comparing, so
                            // if the precision rounds to one decimal then 2.4999 and 2.5 both
                            // become 2.5 and match; the first match wins and its rounded text
                            // becomes the combo text.
                            if (Maths.Round(val, _precision) == Maths.Round(qValue, _precision))
                            {
                                _sValue = Maths.Round(val, _precision).ToString();
                                this.cboValue.Text = _sValue;
                                break;
                            }
                        }
                    }
                    else if (_QValue.IsInteger || _QValue.IsEnum)
                    {
                        // Get QValueEnum text for display instead of the value
                        if (this._useEnumeration)
                        {
                            // Each key is converted to int and compared with the value; the loop
                            // doesn't stop, so every matching entry sets the text in turn.
                            IDictionaryEnumerator enumerator = _items.GetEnumerator();
                            while (enumerator.MoveNext())
                            {
                                if (Convert.ToInt32(enumerator.Key) == _QValue.ToInt())
                                {
                                    this.cboValue.Text = enumerator.Value.ToString();
                                }
                            }
                        }
                        else
                        {
                            if (_bUseIndex)
                            {
                                // In index mode the integer value is the zero-based position in
                                // the list, so 2 selects the third entry.
                                int parsedIndex = _QValue.ToInt();

                                this.cboValue.SelectedIndex = parsedIndex;
                            }
                            else
                            {
                                // Otherwise the integer's own text is used to pick the entry with
                                // that text.
                                this.cboValue.Text = _QValue.ToInt().ToString();
                            }
                        }
                    }
                    else
                    {
                        // Text
                        string s = _QValue.ToString();
                        try
                        {
                            cboValue.SelectedItem = s;
                        }
                        catch { } // we can't always contain, it's okay. Go on.
                    }
                }
                finally
                {
                    // Runs even if matching threw, so the lock styling, the status and the _bStart
                    // reset always happen; the lock is reapplied without raising an event.
                    this.LockIt(_QValue.IsLocked, true);

                    this.RefreshStatus();
                    _bStart = false;
                }
            }
            this.RefreshEnabling();
        }

        /// <summary>
        /// Writes the combo's current text or selection back into _QValue, taking a different path
        /// for each kind of value; parse failures for real values go into _ParseError instead of
        /// being thrown.
        /// </summary>
        private void RetrieveValue()
        {
            if (!this.QValueIsNull())
            {
                if (_QValue.IsReal)
                {
                    // Text that isn't a number sets _ParseError to "Must be a number.", and an
                    // overflow sets it to "Number is out of range."
                    try
                    {
                        double value;
                        double val = 0;
                        // The shown text is rounded, so the loop looks for the item whose
                        // converted value rounds to the same number and stores that unrounded
                        // converted value instead; if no item matches, the parsed text itself is
                        // stored.
                        if (_displayQUnit != QUnitID.Dimensionless_Dimensionless)
                        {
                            IDictionaryEnumerator enumerator = (_items ?? new ListDictionary()).GetEnumerator();
                            QUnitCategory unitCategory = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(_QValue.QUnitCategory.ID);
                            value = Convert.ToDouble(cboValue.Text);
                            while (enumerator.MoveNext())
                            {
                                val = unitCategory.Convert(_displayQUnit, this._QValue.QUnit.ID, ConvertItemToDouble(enumerator.Value));
                                if (Maths.Round(val, _precision) == Maths.Round(value, _precision))
                                {
                                    value = val;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            value = Convert.ToDouble(cboValue.Text);
                        }
                        // The value is forced in its current unit, which is the unit the list is
                        // shown in.
                        _QValue.ForceParse(value, this._QValue.QUnit.ID);

                        _sValue = this._QValue.ToString();
                        this.lblUnit.Enabled = true;
                    }
                    catch (System.FormatException) { _ParseError = "Must be a number."; }
                    catch (System.OverflowException) { _ParseError = "Number is out of range."; }
                }
                else // Integer or Text
                {
                    if (this._QValue.IsInteger || this._QValue.IsEnum)
                    {
                        if (_useEnumeration)
                        {
                            // Finds the entry whose text equals the combo text and stores its key
                            // as the integer value; when nothing matches the value stays
                            // unchanged.
                            IDictionaryEnumerator enumerator = _items.GetEnumerator();
                            while (enumerator.MoveNext())
                            {
                                if (enumerator.Value.ToString() == cboValue.Text)
                                {
                                    _QValue.ForceParse(Convert.ToInt32(enumerator.Key));
                                    _sValue = enumerator.Value.ToString();
                                }
                            }
                        }
                        else
                        {
                            if (_bUseIndex)
                            {
                                // In index mode the zero-based selected index becomes the value.
                                _QValue.ForceParse(cboValue.SelectedIndex);
                            }
                            else
                            {
                                _QValue.ForceParse(Convert.ToInt32(cboValue.Text));
                            }
                            _sValue = cboValue.SelectedItem.ToString();
                        }
                    }
                    else if (_QValue.IsText)
                    {
                        // A text value is parsed again only when the selected item differs from
                        // the last committed text.
                        if ((string)cboValue.SelectedItem != _sValue)
                        {
                            _QValue.ForceParse(cboValue.Text);
                            _sValue = _QValue.ToString();
                        }
                        this.lblUnit.Enabled = true;
                    }
                    else if (_QValue.IsBoolean)
                    {
                        _QValue.Parse(cboValue.Text);
                        this.lblUnit.Enabled = true;
                    }
                }
            }

            // Status is refreshed on every path, including when there is no value.
            this.RefreshStatus();
        }

        private void RefreshLayout()
        {
            //
            // Caption
            //
            this.lblCaption.Location = new Point(0, (this.ClientSize.Height - this.lblCaption.Height) - 4);
            // The caption is Margin1 minus an 8-pixel gap wide, so the default 150 gives 142.
            this.lblCaption.Size = new Size(this._nMargin1 - 8, this.lblCaption.Height);
            //
            // Value
            //
            this.cboValue.Location = new Point(this._nMargin1 + 4, 0);
            // The combo starts 4 pixels after Margin1 and ends at Margin2; the defaults give left
            // 154 and width 96.
            this.cboValue.Size = new Size(this._nMargin2 - this.cboValue.Left, this.cboValue.Height);
            //
            // Bolding
            //
            this.RefreshEnabling();
            //
            // Unit
            //
            this.lblUnit.Location = new Point(this._nMargin2 + 4, this.ClientSize.Height - lblCaption.Height);
            // The unit label starts 4 pixels after Margin2 (254 by default) and takes the rest of
            // the width, 70 pixels at the designer width of 324.
            this.lblUnit.Size = new Size(this.ClientSize.Width - lblUnit.Left, this.lblUnit.Height);
        }

        private void CreateItemsFromQValueEnum()
        {
            // Builds the items only while none exist, and only if enumeration was turned on before
            // QValue was set; each option's ID becomes a key and its text the shown entry.
            if (_QValue != null && _items == null && _useEnumeration && _QValue.IsEnum)
            {
                ListDictionary items = new ListDictionary();

                foreach (QValueEnumOption option in _QValue.EnumOptions)
                {
                    items.Add(option.ID, option.Text);
                }

                // Goes through the Items setter so the combo list is filled as well; an enum with
                // no options leaves everything unchanged there.
                this.Items = items;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Returns the currently selected item text in the combo box
        /// </summary>
        public string SelectedText
        {
            get
            {
                // Returns the whole combo Text, not ComboBox.SelectedText, which holds only the
                // highlighted part.
                return this.cboValue.Text;
            }
        }

        [Category("Appearance")]
        public string Caption
        {
            get { return lblCaption.Text; }
            set
            {
                this.lblCaption.Text = value;
                this.RefreshLayout();
            }
        }

        [Category("Behavior"), DefaultValue(_c_DEFAULT_READONLY)
        , Description("Value cannot be altered. Unit can still be changed.")]
        public bool ReadOnly
        {
            get { return this._ReadOnly; }
            set
            {
                this._ReadOnly = value;
                // RefreshLayout also runs RefreshEnabling, which disables the combo when it is
                // read-only.
                this.RefreshLayout();
            }
        }

        [Category("Appearance"), DefaultValue(_c_nDEFAULT_MARGIN1)]
        public int Margin1
        {
            get { return this._nMargin1; }
            set
            {
                this._nMargin1 = value;
                this.RefreshLayout();
            }
        }

        [Category("Appearance"), DefaultValue(_c_nDEFAULT_MARGIN2)]
        public int Margin2
        {
            get { return this._nMargin2; }
            set
            {
                this._nMargin2 = value;
                this.RefreshLayout();
            }
        }

        [Category("Behavior"), DefaultValue(8)]
        public int MaxDropDownItems
        {
            get { return this.cboValue.MaxDropDownItems; }
            set { this.cboValue.MaxDropDownItems = value; }
        }

        [Browsable(false)]
        public override QValue QValue
        {
            get { return this._QValue; }
            set
            {
                // Raised before anything else because building the enum items can fire
                // SelectedIndexChanged, and raised again at 512 because that event clears it.
                _bStart = true;

                this._QValue = value;

                this.CreateItemsFromQValueEnum();

                _bStart = true;
                if (this._QValue != null)
                {
                    QUnit unit = this._QValue.QUnit;
                    // The unit at assignment time becomes the unit the item list is defined in;
                    // later unit changes convert from it.
                    this._displayQUnit = unit.ID;
                }

                if (this.QValueIsNull())
                {
                    this.cboValue.SelectedIndex = -1;
                }
                else
                {
                    // The lock state is read before RefreshValue and applied again afterwards
                    // without raising an event.
                    bool lockStatus = this._QValue.IsLocked;
                    this.RefreshValue();
                    this.LockIt(lockStatus, true);
                }

                this.RefreshLayout();
                this.RefreshStatus();
                // Records the selected entry's text as the last committed value.
                if (cboValue.SelectedItem != null)
                {
                    _sValue = cboValue.SelectedItem.ToString();
                }

                _bStart = false;
            }
        }

        [Browsable(false)]
        public bool UseIndex
        {
            set
            {
                _bUseIndex = value;
            }
        }

        [Browsable(false)]
        public bool UseEnumeration
        {
            get
            {
                return _useEnumeration;
            }
            set
            {
                // Must be set before QValue for enum items to be built automatically.
                _useEnumeration = value;
            }
        }

        /// <summary>
        /// Sets the items shown in the drop down list; an empty list is ignored.
        /// </summary>
        [Browsable(false)]
        public ListDictionary Items
        {
            set
            {
                // An empty dictionary is ignored, so it never replaces the current list; a null
                // value throws NullReferenceException here.
                if (value.Count > 0)
                {
                    _items = value;
                    // Raised so the selection set below isn't treated as a user edit.
                    _bStart = true;
                    // Populate the cboValue with the new values
                    cboValue.Items.Clear();
                    // Need to cast to an object here so the AddRange picks the right one :)
                    cboValue.Items.AddRange(_items.Values.Cast<object>().ToArray());
                    try
                    {
                        cboValue.SelectedIndex = 0;
                    }
                    catch
                    {
                        cboValue.Text = "";
                    }
                }
            }
        }

        /// <summary>
        /// This was added to allow the results of a QValueEnum to
        /// be parsed.
        /// </summary>
        public int SelectedItemKey
        {
            get
            {
                // Returns 1 when no entry text matches, when nothing is selected or when _items is
                // null, because any exception is swallowed; a key that isn't a boxed int also ends
                // in 1 through the failed cast.
                int id = 1;
                try
                {
                    foreach (DictionaryEntry de in _items)
                    {
                        if (de.Value.ToString() == cboValue.SelectedItem.ToString())
                        {
                            id = (int)de.Key;
                            break;
                        }
                    }
                }
                catch (Exception)
                {
                }
                return id;
            }
        }

        public bool HasItems
        {
            get
            {
                // Counts the entries really in the combo, which can differ from _items after
                // ClearList.
                return (cboValue.Items.Count > 0);
            }
        }

        [Category("Units")]
        public Precision Precision
        {
            get { return this._precision; }
            set
            {
                this._precision = value;
                this.RefreshLayout();
            }
        }

        private bool ShouldSerializePrecision()
        {
            // The designer writes Precision only when it differs from no rounding with zero
            // digits, which is the value ResetPrecision restores.
            return this._precision.Type != QPrecisionType.None ||
              this._precision.Digits != 0;
        }

        private void ResetPrecision()
        {
            this.Precision = new Precision(QPrecisionType.None, 0);
        }

        /// <summary>
        /// Doesn't actually write it into this value, just shows it.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctxUnitList_Click(object sender, EventArgs e)
        {
            // The menu item's index finds the unit stored by lblUnit_MouseDown; the value's unit
            // is changed, listeners get the old and new units, and RefreshValue rebuilds the list
            // in the new unit.
            MenuItem mi = (MenuItem)sender;
            QUnit oldQUnit = _QValue.QUnit;
            QUnit newQUnit = (QUnit)_htbUnitMenu[mi.Index];

            _QValue.ChangeUnit(newQUnit.ID);
            _sValue = _QValue.ToString();
            lblUnit.Text = newQUnit.Abbr;

            RaiseUnitChanged(this, oldQUnit, newQUnit);
            RefreshValue();
        }

        private void lblUnit_MouseDown(object sender, MouseEventArgs e)
        {
            // The menu is rebuilt on each press from the value category's allowed units, and the
            // current unit is marked as the default item.
            this._htbUnitMenu = new Hashtable(this._QValue.QUnitCategory.AllowedUnits.Length);
            this.ctxUnitList.MenuItems.Clear();

            foreach (QUnit unit in this._QValue.QUnitCategory.AllowedUnits)
            {
                MenuItem mi = this.ctxUnitList.MenuItems.Add(unit.ToString(), new EventHandler(ctxUnitList_Click));
                mi.DefaultItem = unit.ID == this._QValue.QUnit.ID;
                this._htbUnitMenu.Add(mi.Index, unit);
            }

            this.ctxUnitList.Show(lblUnit, new Point(e.X, e.Y));
        }

        private void lblUnit_MouseEnter(object sender, System.EventArgs e)
        {
            lblUnit.ForeColor = SystemColors.HotTrack;
            lblUnit.Font = new Font(lblUnit.Font, FontStyle.Underline);
        }

        private void lblUnit_MouseLeave(object sender, System.EventArgs e)
        {
            lblUnit.ForeColor = SystemColors.WindowText;
            lblUnit.Font = new Font(lblUnit.Font, FontStyle.Regular);
        }

        private void QUnitDropDown_Resize(object sender, System.EventArgs e)
        {
            // Layout is suspended so the repositioning of all three children is applied in one
            // pass.
            this.SuspendLayout();
            this.RefreshLayout();
            this.ResumeLayout();
        }

        private void cboValue_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Events that leave the index unchanged only clear _bStart. A real change counts as a
            // user edit only when _bStart is clear: it locks the value, parses the selection and
            // raises both the changed and the modified events.
            if (cboValue.SelectedIndex != _CurrentSelectedIndex)
            {
                _CurrentSelectedIndex = cboValue.SelectedIndex;
                if (!_bStart)
                {
                    this.LockIt(true);
                    this.RetrieveValue();
                    this.RaiseValueChanged(this);
                    this.RaiseValueModified(this);
                }
                else
                {
                    // A programmatic change uses up the flag, so only that one event is skipped.
                    _bStart = false;
                }
            }
            else
                _bStart = false;
        }

        private void cboValue_MouseDown(object sender, MouseEventArgs e)
        {
            // The right-click menu is offered only when there is a value and the control isn't
            // read-only.
            if (e.Button == MouseButtons.Right && !this.QValueIsNull() && !this.ReadOnly)
            {
                this.ShowContextMenu(this.cboValue, new Point(e.X, e.Y));
            }
        }

        private void QUnitDropDown_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && !this.QValueIsNull() && !this.ReadOnly)
            {
                this.ShowContextMenu(this.cboValue, new Point(e.X / 5, e.Y));
            }
        }

        private void LockIt(bool bLock)
        {
            this.LockIt(bLock, false);
        }

        /// <summary>
        /// Stores the lock flag on the value and shows the combo in bold when it is locked;
        /// unlocking clears the user comment of values that carry one. When the flag really changed
        /// and events aren't suppressed, listeners are told, and an unlock also reads the combo
        /// back into the value.
        /// </summary>
        private void LockIt(bool bLock, bool SuppressLockChangedEvent)
        {
            bool lockChange = false;

            if (this._QValue != null)
            {
                lockChange = this._QValue.IsLocked != bLock;

                this._QValue.IsLocked = bLock;

                if (bLock)
                {
                    this.cboValue.Font = _FONT_LOCKED;
                    this.cboValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                }
                else
                {
                    this.cboValue.Font = _FONT_UNLOCKED;
                    this.cboValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                    if (_QValue is IUserComment)
                    {
                        ((IUserComment)_QValue).UserComment = null;
                    }
                }
            }

            // The tooltip is refreshed even when there is no value, since it reflects the lock
            // state.
            RefreshTooltip();

            if (lockChange && !SuppressLockChangedEvent)
            {
                this.RaiseLockStatusChanged(this);

                if (!bLock)
                {
                    this.RetrieveValue();
                }
            }

            RefreshStatus();
        }

        protected override Control GetControlForStatusIcon()
        {
            return this.cboValue;
        }

        protected override void SetControlColor()
        {
            // A missing value takes priority over a disabled control, which takes priority over
            // the editable colors.
            if (this.QValueIsNull())
            {
                this.cboValue.BackColor = CustomControl.ControlColor.NullBackground;
                this.cboValue.ForeColor = CustomControl.ControlColor.NullForeground;
                return;
            }

            if (!this.Enabled)
            {
                this.cboValue.BackColor = CustomControl.ControlColor.DisabledBackground;
                this.cboValue.ForeColor = CustomControl.ControlColor.DisabledForeground;
                return;
            }

            this.cboValue.BackColor = CustomControl.ControlColor.EditableBackground;
            this.cboValue.ForeColor = CustomControl.ControlColor.EditableForeGround;
        }

        protected override void RefreshEnabling()
        {
            base.RefreshEnabling();
            if (this.QValueIsNull())
            {
                this.lblUnit.Visible = false;
            }
            else
            {
                if (!this.Enabled)
                {
                    this.cboValue.BackColor = SystemColors.Window;
                }
                else
                {
                    this.cboValue.Enabled = !this._ReadOnly;
                    // The unit label is hidden for dimensionless categories, where there is no
                    // unit to choose.
                    this.lblUnit.Visible = this._QValue.QUnitCategory.ID != QUnitCategoryID.Dimensionless;
                }
            }
            SetControlColor();
        }

        public override void Lock(bool bLock, bool suppressEvent)
        {
            // Locks only when this control, its parent and the Control base are all enabled and it
            // isn't read-only; otherwise the call does nothing.
            if (this.Enabled && this.Parent.Enabled && !ReadOnly && ((Control)this).Enabled)
            {
                this.LockIt(bLock, suppressEvent);
            }
        }

        protected override string GetTooltipPrecisionText()
        {
            string s = string.Empty;

            // Integers never get a rounding note, and no note is given when no precision is set.
            if (this._QValue != null && this._precision.Type != QPrecisionType.None && !this._QValue.IsInteger)
            {
                s = string.Format("Rounded to {0}", this._precision);
            }

            return s;
        }

        protected override void OnRefreshTooltip(EventArgs e)
        {
            // The tooltip is attached to the combo box, the control that shows the value.
            this.ttpUnit.SetToolTip(this.cboValue, GetTooltipText());
        }

        protected override void OnLockMenu_Clicked(EventArgs e)
        {
            if (this._QValue != null)
            {
                // The lock menu toggles the current lock state and raises the lock-changed event
                // if the state changes.
                this.LockIt(!this._QValue.IsLocked);
            }
        }

        #endregion
    }
}
