#region Using Directives

using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.Presentation.CustomControl;

#endregion

namespace RalnoTo.Questor.Presentation.QValueControls
{
	/// <summary>
	/// Simple combobox based QValueControl
	/// </summary>
	public class MultiQValueComboBox : MultiQValueUnitizedControl
	{
		#region Fields

		int _CurrentSelectedIndex = -1;
		private System.Windows.Forms.Label lblCaption;
		private System.Windows.Forms.Label lblUnit;
		private System.ComponentModel.IContainer components;
		private ContextMenu ctxUnitList;		
		private ComboBox cboValue; 
		private const int _c_nDEFAULT_MARGIN1 = 150;
		private const int _c_nDEFAULT_MARGIN2 = 250; 		
		private IDictionaryEnumerator _comboitems;
		private int _nMargin1 = _c_nDEFAULT_MARGIN1;
		private int _nMargin2 = _c_nDEFAULT_MARGIN2;		
		private Hashtable _htbUnitMenu;

		private Precision _precision = new Precision();

		private bool _bUseIndex; 
		private bool _useEnumeration;
		private bool _useTextKey;
		private ListDictionary _items; 
		protected QUnitID _displayQUnit;

		private string _sValue = "";
		private static readonly Font _FONT_UNLOCKED  = new Font(FontFamily.GenericSansSerif, 8.0f);
		private static readonly Font _FONT_LOCKED    = new Font(FontFamily.GenericSansSerif, 8.0f, FontStyle.Bold);
		private ToolTip ttpUnit; 
		private bool _bStart = true; // per combo box: do not synch when starting. 

		#endregion // Fields
		
		#region constructor

		/// <summary>
		/// Creates a new instance of <see cref="MultiQValueComboBox"/>.
		/// </summary>
		public MultiQValueComboBox()
		{
			// Call designer generated code
			InitializeComponent();
			_bStart = true; 
		} // MultiQValueComboBox()
		#endregion // constructor
 	
		#region Properties

		/// <summary>
		/// The actual combo box [for settings its font color]
		/// </summary>
		internal ComboBox ComboControl
		{
			get
			{
				return this.cboValue; 
			} // get
		} // ComboControl

		#endregion // Properties

		#region Methods

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// The shared static fonts are detached so that disposing the child controls does
				// not dispose fonts that other instances still use.
				cboValue.Font = null; 
				lblUnit.Font = null; 
				if (components != null) 
				{
                    components.Dispose();
				}
			}
			base.Dispose( disposing );
		} // Dispose()
		#endregion // Dispose

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.lblCaption = new System.Windows.Forms.Label();
            this.lblUnit = new System.Windows.Forms.Label();
            this.ctxUnitList = new System.Windows.Forms.ContextMenu();
            this.cboValue = new System.Windows.Forms.ComboBox();
            this.ttpUnit = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // lblCaption
            // 
            this.lblCaption.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblCaption.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblCaption.Location = new System.Drawing.Point(0, 4);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(136, 16);
            this.lblCaption.TabIndex = 0;
            this.lblCaption.Text = "lblCaption";
            // 
            // lblUnit
            // 
            this.lblUnit.Anchor = System.Windows.Forms.AnchorStyles.Top;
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
            // MultiQValueComboBox
            // 
            this.Controls.Add(this.cboValue);
            this.Controls.Add(this.lblCaption);
            this.Controls.Add(this.lblUnit);
            this.Name = "MultiQValueComboBox";
            this.Size = new System.Drawing.Size(324, 24);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.QUnitDropDown_MouseDown);
            this.Resize += new System.EventHandler(this.QUnitDropDown_Resize);
            this.ResumeLayout(false);

		} // InitializeComponent()
		#endregion // Component Designer generated code

		#region private<Functions>
        /// <summary>
        /// Converts an unknown item to a double
        /// </summary>
        private double ConvertItemToDouble(object item)
        {
            // Items may be numbers or strings; both are round-tripped through invariant-culture
            // text so a decimal point parses the same under any regional setting.
            return double.Parse(Convert.ToString(item, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture); 
        }
        private void SetDropDownUnits()
		{
			if (_QValueList.IsReal && _displayQUnit != QUnitID.Dimensionless_Dimensionless)
			{
				// The drop-down is rebuilt from _items on every refresh, so _items must already be
				// set whenever a real value has a display unit.
				IDictionaryEnumerator units = this._items.GetEnumerator();
				QUnitCategory unitcategory = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(_QValueList.UnitCategory.ID);
				this.cboValue.Items.Clear(); 

				while (units.MoveNext())
				{
					double dblValue = ConvertItemToDouble(units.Value); 
					// Each stored item is converted from the display unit into the list's current
					// unit and rounded, so the drop-down always shows values in the unit named by
					// the label.
					cboValue.Items.Add(Maths.Round(unitcategory.Convert(_displayQUnit, _QValueList.Unit.ID, dblValue),_precision));
				} // while
			} // if
		} // SetDropDownUnits()

		#endregion // private<Functions>

		#region protected<Functions>

		/// <summary>
		/// Refreshes the control by refreshing its displayed value
		/// </summary>
		public void RefreshControl()
		{
			RefreshValue();
		} // RefreshControl()

		/// <summary>
		/// Refreshes the display value of the control
		/// </summary>
		public override void RefreshValue()
		{
			if (DisplayedAsNull)
			{
				// set index to -1 so that when RefreshValue is called again it is detected
				// as a change. Same applies for _bStart. NotifyChange() is not used here as 
				// it checks for _bStart!
				_bStart = true;
				cboValue.SelectedIndex = -1;
                _bStart = false;

				// Lock/Unlock selection to reflect status of QValueList							
				LockIt(MultiLockStatus.Unlocked, true); //suppress LockStatus event

				RefreshStatus();
				return;
			}

            // Lock/Unlock selection to reflect status of QValueList							
            LockIt(_QValueList.LockStatus, true); //suppress LockStatus event

			// if need to update the units 
			SetDropDownUnits();
						
			try
			{
				// Every branch below may set SelectedIndex or Text, which fires
				// SelectedIndexChanged; the flag makes the handler ignore those changes, and the
				// finally block clears it again even on the early returns.
				_bStart = true; //suppress events 
				//Enum, Integer and Text are treated the same
				if (_QValueList.IsText)
				{
					if (_useTextKey)
					{
                        if (_QValueList.AreValuesDifferent())
                        {
                            cboValue.SelectedIndex = -1;
                            return;
                        }
						foreach (DictionaryEntry lItem in _items)
						{
							if (lItem.Key.ToString() == _QValueList.ToString())
							{
								cboValue.Text = lItem.Value.ToString();
								break;
							}
						} // foreach
					} 
					// use the item itself
					else 
					{
                        if (_QValueList.AreValuesDifferent())
                        {
                            cboValue.SelectedIndex = -1;
                            return;
                        }
						string lItem = _QValueList.ToString();
						try
						{
							cboValue.SelectedItem = lItem;
						}
						catch
						{
							// do nothing ...
							// whomever is using this combobox can hookup the ExtendedValidation
							// event and handle updating the IUserComment interface and thereby
							// spit out the right message.
						}
					}
				}

				//Enum, Integer and Text are treated differently
				else if (_QValueList.IsInteger || _QValueList.IsEnum)
				{
                    if (_QValueList.AreValuesDifferent())
                    {
                        cboValue.SelectedIndex = -1;
                        return;
                    }
					if (_useEnumeration)
					{
						// naming collision with dictionary entry
						foreach (DictionaryEntry lItem in _items)
						{
							if (Convert.ToInt32(lItem.Key) == _QValueList.ToInt())
							{
                                cboValue.Text = lItem.Value.ToString();
                                break; 
							}
						} // foreach
						return; // success
					}
                    if (_bUseIndex)
                    {
                        // Assumes the integer value is a valid zero-based position in the list; a
                        // value outside 0..Count-1 makes SelectedIndex throw.
                        cboValue.SelectedIndex = _QValueList.ToInt();
                        return; 
                    }
                    cboValue.Text = _QValueList.ToInt().ToString();
                    return; 
				}
				// Treated as Reals...
				else if (_QValueList.IsReal)
				{
					// Unlike the other branches this does not return: the unit label and text are
					// still written after clearing the selection.
					if (_QValueList.AreValuesDifferent())
					{
						cboValue.SelectedIndex = -1;						
					}
                    lblUnit.Text = _QValueList.Unit.Abbr;
                    cboValue.Text = _QValueList.ToString(_precision);
                }
            } // try
            finally
            {
                RefreshEnabling();
                RefreshStatus();
                _bStart = false;
            }
        } // RefreshValue

		/// <summary>
		/// Retrieves the QValue using the Abbr property from the control.
		/// This will reflect changes in the control's text value to the QValue.
		/// </summary>
		private void RetrieveValue()
		{
			if (!QValueListIsNull())
			{
				if (_QValueList.IsReal)
				{	
					// Use the abbr
					_QValueList.ForceParse(cboValue.Text, _QValueList.Unit.ID);
				}
				else if (_QValueList.IsInteger || _QValueList.IsEnum)
				{				
					if (_useEnumeration)
					{
						// No break here, so if several items share the shown text the last
						// matching key wins.
						foreach (DictionaryEntry lItem in _items)
						{
							if (lItem.Value.ToString() == cboValue.Text)
							{
								_QValueList.ForceParse(Convert.ToInt32(lItem.Key));
                                _sValue = lItem.Value.ToString();
                            }
                        } // foreach
						return; 
					}
                    if (_bUseIndex)
                        _QValueList.ForceParse(cboValue.SelectedIndex); 
                    else
                        _QValueList.ForceParse(Convert.ToInt32(cboValue.Text)); 
                    // SelectedItem is null when nothing is selected, in which case this line
                    // throws a NullReferenceException.
                    _sValue = cboValue.SelectedItem.ToString(); 
                }
				// Treated the same
                else if (_QValueList.IsText)
				{
					try
					{
						if (_useTextKey)
						{	
							// look for the correct value			
							foreach (DictionaryEntry lTextItem in _items)
							{
								string lItem = lTextItem.Value.ToString();
								if (lItem == cboValue.Text)
								{
									_QValueList.ForceParse(lTextItem.Key.ToString(), _QValueList.Unit.ID);
									_sValue = lItem; 
									break; 
								}
							} // foreach
						}
						else // use the item itself
						{
							// Text is only re-parsed when the selection differs from the last
							// accepted value, avoiding a redundant parse of the same string.
							if ((string)cboValue.SelectedItem != _sValue)
							{
								_QValueList.ForceParse(cboValue.Text, _QValueList.Unit.ID);
								_sValue = _QValueList.ToString();
							}
						}
					}

					// unable to validate, disable Unit Button...
					catch (FormatException exc)
					{
						lblUnit.Enabled = false;
						throw exc;								
					}
					catch (OverflowException exc)
					{
                        lblUnit.Enabled = false;
						throw exc;
					} 
				} 
			} // if
		} // RetrieveValue()


		#endregion // protected

		#region private

		private void RefreshLayout()
		{
			// Shift captiom
			lblCaption.Location = new Point(0, ClientSize.Height - lblCaption.Height - 4);
			// Caption width ends 8 pixels before Margin1; with the default 150 this gives 142.
			lblCaption.Size = new Size(_nMargin1 - 8, lblCaption.Height);

			// Shift value
			cboValue.Location = new Point(_nMargin1 + 4, 0);
            // The combo box spans from Margin1 + 4 to Margin2; with the defaults, 154 to 250 gives
            // a width of 96.
            cboValue.Size = new Size(_nMargin2-cboValue.Left, cboValue.Height);

			RefreshEnabling();

			// Shift units
			lblUnit.Location = new Point(_nMargin2 + 4, ClientSize.Height - lblCaption.Height);
			// The unit label starts at Margin2 + 4 and fills the rest of the width; with a
			// 324-wide control and the default 250 this gives 70.
			lblUnit.Size = new Size(ClientSize.Width - lblUnit.Left, lblUnit.Height);
        } // RefreshLayout()

		private void ctxUnitList_Click(object sender, EventArgs e)
		{
			MenuItem clickedItem = (MenuItem) sender;
			QUnit prevUnit = _QValueList.Unit;
			// Menu item indices were mapped to units when the menu was built, so the clicked index
			// identifies the chosen unit.
			QUnit newUnit = (QUnit) _htbUnitMenu[clickedItem.Index];

            _QValueList.ChangeUnit(newUnit.ID);
			lblUnit.Text = newUnit.Abbr; 
			
			// Listeners are told about the unit change before the display is refreshed with the
			// converted value.
			RaiseUnitChanged(this, prevUnit, newUnit);
			// A parse error from the old unit no longer applies after conversion.
			_ParseError = string.Empty;
			RefreshValue(); 
		} // ctxUnitList_Click()

		private void lblUnit_MouseDown(object sender, MouseEventArgs e)
		{
			// The unit menu is rebuilt on every click so it always reflects the current allowed
			// units and marks the active one as default.
			_htbUnitMenu = new Hashtable(_QValueList.UnitCategory.AllowedUnits.Length);
			ctxUnitList.MenuItems.Clear();

			foreach (QUnit lUnit in _QValueList.UnitCategory.AllowedUnits)
			{
				MenuItem lChild = ctxUnitList.MenuItems.Add(lUnit.ToString(), new System.EventHandler(ctxUnitList_Click)); 
				lChild.DefaultItem = (lUnit.ID == _QValueList.Unit.ID);
				_htbUnitMenu.Add(lChild.Index, lUnit);
			}

			ctxUnitList.Show(lblUnit, new Point(e.X, e.Y));
		} // lblUnit_MouseDown()

		private void lblUnit_MouseEnter(object sender, EventArgs e)
		{
			lblUnit.ForeColor = SystemColors.HotTrack;
            lblUnit.Font = new Font(lblUnit.Font, FontStyle.Underline);
		} // lblUnit_MouseEnter()

		private void lblUnit_MouseLeave(object sender, EventArgs e)
		{
			lblUnit.ForeColor = SystemColors.WindowText;
			lblUnit.Font = new Font(lblUnit.Font, FontStyle.Regular);
		} // lblUnit_MouseLeave()

		private void QUnitDropDown_Resize(object sender, EventArgs e)
		{
			SuspendLayout();
			RefreshLayout();
			ResumeLayout(); 
		} // QUnitDropDown_Resize()

		/// <summary>
		/// event handler for combo boxes 
		/// </summary>
		private void cboValue_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			
			// SelectedIndexChanged also fires on programmatic changes; an unchanged index only
			// clears the start flag, so a repeated selection never re-raises ValueChanged.
			if (cboValue.SelectedIndex == (_CurrentSelectedIndex)) 
			{
				_bStart = false; 
				return; 
			} 
			_CurrentSelectedIndex = cboValue.SelectedIndex;
			// While _bStart is set the change comes from RefreshValue, the QValueList setter or
			// the Items setter, not the user; the flag is consumed here so only the next change is
			// treated as user input.
			if (_bStart == true) 
			{
				_bStart = false; 
				return; 
			} 
            // A user selection locks the value before it is read back, so the LockStatusChanged
            // event fires ahead of ValueChanged and ValueModified.
            LockIt(MultiLockStatus.Locked);
			RetrieveValue();
			RaiseValueChanged(this); 
			RaiseValueModified(this); 
		} // cboValue_SelectedIndexChanged

		#region ContextMenu

		private void cboValue_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
				ShowContextMenu(cboValue, new Point(e.X, e.Y)); 
		}
		private void QUnitDropDown_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
				ShowContextMenu(cboValue, new Point(e.X / 5, e.Y)); 
		}

		private void LockIt(MultiLockStatus LockStatus)
		{
			LockIt(LockStatus, false);
		}

		private void LockIt(MultiLockStatus LockStatus, bool SuppressLockChangedEvent)
		{
			bool bLockStatusChanged = false; 
			if(!QValueListIsNull()) 
			{
				// Compared before assignment so the event and status refresh fire only on a real
				// change.
				bLockStatusChanged = _QValueList.LockStatus != LockStatus;   
				// PartiallyLocked is only a display state; it is never written back to the value
				// list.
				if(LockStatus != MultiLockStatus.PartiallyLocked) 
				{
					_QValueList.LockStatus = LockStatus;;
				}
				// The status is only redrawn when no other status level is shown, so an existing
				// status message stays in place.
				if (bLockStatusChanged && this._QValueList.Status.Level == QValueStatusLevel.Normal)
				{					
					this.RefreshStatus(); 
				}
			}
			switch (LockStatus)
			{
				
				case (MultiLockStatus.Locked):
					this.cboValue.Font = _FONT_LOCKED; 
					break; 
				
				case (MultiLockStatus.Unlocked):
                    // Clear the user comment at single value level
                    IUserComment clist = this.SingleValue; 
                    if (clist != null)
                        clist.UserComment = null; 
					this.cboValue.Font = _FONT_UNLOCKED; 
					break;

				case MultiLockStatus.PartiallyLocked:
					// for PartiallyLocked the LockStatus icon has already been 
					// filled in the TooltipManager. 
					this.cboValue.Font = _FONT_UNLOCKED; 
                    break;					 
			} // switch LockStatus
            this.RefreshTooltip();

			// Refreshes driven by the value list pass true to suppress this event, so only user
			// actions raise it.
			if(bLockStatusChanged && !SuppressLockChangedEvent)
			{
				RaiseLockStatusChanged(this);
			} 

		} // LockIt


		#region ContextMenu event handlers

		protected override void OnLockMenu_Clicked()
		{
            LockIt(MultiLockStatus.Locked);
		} // OnLockMenu_Clicked

		protected override void OnUnlockMenu_Clicked()
		{
            LockIt(MultiLockStatus.Unlocked);
		} // OnUnlockMenu_Clicked

		#endregion // ContextMenu event handlers
		#endregion // ContextMenu

		protected override Control GetControlForStatusIcon()
		{
			return cboValue; 
		} // GetControlForStatusIcon()

		/// <summary>
		/// Sets text box color based on value status
		/// </summary>
		protected override void SetControlColor() 
		{
			if(DisplayedAsNull) 
			{
				this.cboValue.BackColor = RalnoTo.Questor.Presentation.CustomControl.ControlColor.NullBackground; 
				this.cboValue.ForeColor = RalnoTo.Questor.Presentation.CustomControl.ControlColor.NullForeground; 
				return; 
			}
			if (!this.Enabled) 
			{
				this.cboValue.BackColor = RalnoTo.Questor.Presentation.CustomControl.ControlColor.DisabledBackground; 
				this.cboValue.ForeColor = RalnoTo.Questor.Presentation.CustomControl.ControlColor.DisabledForeground;
			}
			else
			{
				this.cboValue.BackColor = RalnoTo.Questor.Presentation.CustomControl.ControlColor.EditableBackground; 
				this.cboValue.ForeColor = RalnoTo.Questor.Presentation.CustomControl.ControlColor.EditableForeGround; 
			}
		} // SetControlColor()

		protected override void RefreshEnabling()
		{
            base.RefreshEnabling();
			if (DisplayedAsNull)
			{
				lblUnit.Visible = false;
				
			}
			else if (!Enabled) 
			{
				cboValue.BackColor = SystemColors.Window;
			}
			// Enabled: display unit within a category
			else 
			{
                // The unit label is shown only for values that have a unit category.
                lblUnit.Visible = (_QValueList.UnitCategory.ID != QUnitCategoryID.Dimensionless);
            }
            SetControlColor(); 
		} // RefreshEnabling()
		
		protected override string GetTooltipPrecisionText()
		{
			string sPrecision= string.Empty; 
			// Integers are never rounded, so no precision note is added for them.
			if (!QValueListIsNull() && _precision.Type != QPrecisionType.None && !_QValueList.IsInteger)
			{
				sPrecision = string.Format("Rounded to {0}", _precision); 
			}
			return sPrecision; 
		}
		protected override void OnRefreshTooltip(EventArgs e)
		{			
			ttpUnit.SetToolTip(cboValue, GetTooltipText()); 		
		} // OnRefreshTooltip()



		#endregion // private 

		#endregion // Methods

		#region Properties

		/// <summary>
		/// The text currently shown in the combobox.
		/// </summary>
		public string SelectedText
		{
			get
			{
				return cboValue.Text;
			} // get
		} // SelectedText

		/// <summary>
		/// The caption ot the control.
		/// </summary>
		[Category("Appearance")]
		public string Caption
		{
			get
			{
				return lblCaption.Text;
			} // get

			set
			{
				lblCaption.Text = value;
				RefreshLayout();
			} // set
		} // Caption

		/// <summary>
		/// The left margin. This is the place where the Caption is drawn.
		/// </summary>
		[Category("Appearance"),
		 DefaultValue(_c_nDEFAULT_MARGIN1)]
		public int Margin1
		{
			get
			{
				return _nMargin1;
			} // get

			set
			{
				_nMargin1 = value;
				RefreshLayout();
			} // set
		} // Margin1

		/// <summary>
		/// The right margin. This is the place where the unit is drawn.
		/// </summary>
		[Category("Appearance"),
		 DefaultValue(_c_nDEFAULT_MARGIN2)]
		public int Margin2
		{
			get
			{
				return _nMargin2;
			} // get

			set
			{
				_nMargin2 = value;
				RefreshLayout();
			} // set
		} // Margin2

		/// <summary>
		/// MaxDropDownItems of the combobox control. See Microsoft documentation for
		/// comboboxes for a detailed description.
		/// </summary>
		[Category("Behavior"),
		 DefaultValue(8)]
		public int MaxDropDownItems
		{
			get
			{
				return this.cboValue.MaxDropDownItems; 
			} // get
			set
			{
				this.cboValue.MaxDropDownItems = value; 
			} // set
		} // MaxDropDownItems

        [Browsable(false)]
        public override QValue[] QValueList
        { 
            get 
            {
                if (_QValueList != null)
                {
                    return _QValueList.ToArray(); 
                }
                return null; 
            }
            set 
            {
                // Setting the list rebuilds items and refreshes the value, both of which change
                // the selection; the flag keeps those changes from being read back as user edits.
                this._bStart = true;         
                _QValueList = new MultiQValueList(value);
                CreateItemsFromQValueEnum(); 
				RefreshValue();
                if (!QValueListIsNull())
                {
                    // Applies the list's lock state with the event suppressed, since it reflects
                    // loaded data rather than a user action.
                    LockIt(_QValueList.LockStatus, true);
                }
				RefreshLayout();   

				// Stores the shown item as the last accepted value, so the first text comparison
				// in RetrieveValue has a baseline.
				if(this.cboValue.SelectedItem != null) 
				{
					_sValue = this.cboValue.SelectedItem.ToString(); 
				}
				this._bStart = false; 
            }
        }
        [Browsable(false)]
        public bool UseIndex
        {
            set
            {
                this._bUseIndex = value; 
            }
        }
        [Browsable(false)]
        public bool UseEnumeration
        {
            get
            {
                return this._useEnumeration;
            }
            set
            {
                this._useEnumeration = value; 
            }
        }
        [Browsable(false)]
        public bool UseTextKey
        {
            get
            {
                return this._useTextKey;
            }
            set
            {
                _useTextKey = value;
            }
        }
        [Browsable(false)]
        public ListDictionary Items
        {
            set 
            {
                // An empty dictionary is ignored, leaving the previous items and selection as they
                // were.
                if (value.Count > 0)
                {
                    this._items = value;
                    // Selecting index 0 below fires SelectedIndexChanged; the flag stops that from
                    // being taken as a user change.
                    this._bStart = true;
                    this.cboValue.Items.Clear(); 
                    this._comboitems = value.GetEnumerator();
					while (this._comboitems.MoveNext())
					{
						this.cboValue.Items.Add(this._comboitems.Value);
					}
                    
                    try 
					{
						this.cboValue.SelectedIndex = 0;  
					}
					catch
					{
						this.cboValue.Text = string.Empty;  
					}
                } // if
            }
        } // Items
        public int SelectedItemKey
        {
            get
            {
                // Falls back to 1 when no item matches or when the lookup throws, for example when
                // nothing is selected.
                int index = 1; // need to start at 1, not 0!
                try 
                {
                    this._comboitems.Reset();                     
                    while (_comboitems.MoveNext()) 
                    {    
						if (_comboitems.Value.ToString() == this.cboValue.SelectedItem.ToString()) 
						{
							// The key is cast directly to int, so the keys are expected to be
							// boxed ints; any other key type throws and the fallback is returned.
							index = (int)_comboitems.Key; 
						} // if
                    } //while
                }
                catch 
                {
                    // ignored
                } // try
                return index; 
            } // get
        } // SelectedItemKey
        public bool HasItems
        {
            get
            {
                return (this.cboValue.Items.Count > 0);
            }
        } // HasItems
		#region DownconvertingEditing  
		/// <summary>
		/// The precision used to round and display real values.
		/// </summary>
		[Category("Units")]
		public Precision Precision
		{
			get
			{
				return _precision; 
			} // get
			set
			{
				_precision = value;
				RefreshLayout(); 
			} // set
		} // Precision

		private bool ShouldSerializePrecision()
		{
			// The designer only writes Precision when it differs from type None with zero digits,
			// which is the value ResetPrecision restores.
			return (_precision.Type != QPrecisionType.None || _precision.Digits != 0); 
		} // ShouldSerializePrecision()

		private void ResetPrecision()
		{
			Precision = new Precision(QPrecisionType.None, 0); 
		} // ResetPrecision()
		
		#endregion// DownconvertingEditing 
		#endregion // Properties

		/// <summary>
		/// Method to setup items for drop down list if
		/// UseEnumeration == true
		/// </summary>
		private void CreateItemsFromQValueEnum()
		{
			// Enum options are only generated when no items were supplied explicitly, so items
			// given through Items take priority.
			if (!QValueListIsNull() && this._items == null && this._useEnumeration && _QValueList.IsEnum)
			{
				ListDictionary items = new ListDictionary();
				foreach (QValueEnumOption enumOption in _QValueList.EnumOptions)
				{
					items.Add(enumOption.ID, enumOption.Text); 
				} // foreach
				this.Items = items; 
			} // if
		} // CreateItemsFromQValueEnum()

	} // class MultiQValueComboBox
} // namespace
