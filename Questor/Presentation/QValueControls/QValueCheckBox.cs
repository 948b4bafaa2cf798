/*
 * Binds a boolean QValue to a check box with a caption label. Setting QValue runs RefreshValue,
 * which copies the value into the box with the change handler detached, and then lays out the
 * caption and box. A user toggle, made on the box or by clicking the caption, runs
 * chkValue_CheckedChanged. That handler locks the value, parses the checked state back into the
 * QValue, and raises the changed and modified events. LockIt keeps the lock flag, the status, the
 * tooltip and the user comment in step, and raises LockStatusChanged unless told not to.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Presentation.QValueControls
{
  public class QValueCheckBox : RalnoTo.Questor.Presentation.QValueControls.QValueControl
  {
    private System.Windows.Forms.CheckBox chkValue;
    private System.Windows.Forms.Label lblCaption;
    private System.Windows.Forms.ToolTip ttpCheckBox;
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Set by Enter and Leave, and read in Paint to decide whether to draw the focus rectangle.
    /// </summary>
    private bool _HasFocus = false;

    #region QValueCheckBox Methods

    public QValueCheckBox()
    {
      InitializeComponent();
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if(components != null)
        {
          components.Dispose();
        }
      }

      base.Dispose( disposing );
    }

    #region Component Designer generated code

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.chkValue = new System.Windows.Forms.CheckBox();
      this.lblCaption = new System.Windows.Forms.Label();
      this.ttpCheckBox = new System.Windows.Forms.ToolTip(this.components);
      this.SuspendLayout();
      // 
      // chkValue
      // 
      this.chkValue.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.chkValue.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.chkValue.Location = new System.Drawing.Point(128, 4);
      this.chkValue.Name = "chkValue";
      this.chkValue.Size = new System.Drawing.Size(24, 16);
      this.chkValue.TabIndex = 0;
      this.chkValue.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chkValue_MouseDown);
      this.chkValue.CheckedChanged += new System.EventHandler(this.chkValue_CheckedChanged);
      // 
      // lblCaption
      // 
      this.lblCaption.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.lblCaption.Location = new System.Drawing.Point(8, 4);
      this.lblCaption.Name = "lblCaption";
      this.lblCaption.Size = new System.Drawing.Size(176, 16);
      this.lblCaption.TabIndex = 1;
      this.lblCaption.Text = "label1";
      this.lblCaption.Click += new System.EventHandler(this.lblCaption_Click);
      this.lblCaption.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblCaption_MouseDown);
      // 
      // QValueCheckBox
      // 
      this.Controls.Add(this.chkValue);
      this.Controls.Add(this.lblCaption);
      this.Name = "QValueCheckBox";
      this.Size = new System.Drawing.Size(200, 23);
      this.Enter += new System.EventHandler(this.QCheckBox_Enter);
      this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.QCheckBox_MouseDown);
      this.Leave += new System.EventHandler(this.QCheckBox_Leave);
      this.Resize += new System.EventHandler(this.QUnitCheckBox_Resize);
      this.Paint += new System.Windows.Forms.PaintEventHandler(this.QCheckBox_Paint);
      this.ResumeLayout(false);

    }
    #endregion

    public override void RefreshValue()
    {
      // When the value is reset, don't fire the change event.
      this.chkValue.CheckedChanged -= new System.EventHandler(chkValue_CheckedChanged);
      this.chkValue.CheckedChanged -= new System.EventHandler(chkValue_CheckedChanged);

      if (this.QValueIsNull() == true )
      {
        // A null value is unlocked without raising LockStatusChanged and is shown unchecked.
        LockIt(false, true);
        chkValue.Checked = false;
      }
      else
      {
        // The comparison is taken before assignment, so ValueChanged fires only when the shown
        // state really differs. For example, an unchecked box with a true value raises it once.
        bool bValueChanged = (chkValue.Checked != _QValue.ToBoolean());
        chkValue.Checked = _QValue.ToBoolean();
        if (bValueChanged) this.RaiseValueChanged(this);
      } //END else
      // The handler is reattached only after Checked is set, so this refresh is never treated as a
      // user edit.
      this.chkValue.CheckedChanged += new System.EventHandler(chkValue_CheckedChanged);

      RefreshStatus();                           
      RefreshEnabling();
    }
                            

    /// <summary>
    /// Sets the _ParseError and _QValue variables based on the value in chkValue.
    /// </summary>
    private void RetrieveValue()
    {
      // Cleared first so an earlier parse failure does not outlive a successful parse.
      this._ParseError = string.Empty;

      if (this.QValueIsNull()==false)
      {
        // For a non-boolean value the box state is not written back and no error is set.
        if(_QValue.IsBoolean)
        {
          try
          {
            _QValue.ForceParse(chkValue.Checked);
          }
          catch(Exception ex)
          {
            // The exception is turned into status text instead of being rethrown.
            this._ParseError = "Invalid value." + Environment.NewLine + ex.Message;
          }
        }
      }
      RefreshStatus();
    }

    /// <summary>
    /// Layout the caption label and the check box
    /// </summary>
    private void RefreshLayout()
    {
      this.SuspendLayout();
      lblCaption.Top    = 1;
      lblCaption.Left   = 1;
      // Sizes are divided by the form scale factor, with a zero factor treated as 1. With a height
      // of 23 and a factor of 1.25, (23-2)/1.25 = 16.8, which truncates to 16.
      lblCaption.Height = GetScaledHeightAsInt(this.Height - 2);

      chkValue.Top = 1;
      // The box is kept at the right edge. With a width of 200, a box width of 24 and a factor of
      // 1, the box sits at 171 and the caption is 171-9 = 162 wide.
      chkValue.Left = GetScaledWidthAsInt(this.Width - chkValue.Width - 5);
      lblCaption.Width = chkValue.Left - GetScaledWidthAsInt(9f);
      this.ResumeLayout();
    }

    private static int GetScaledWidthAsInt(float originalValue)
    {
      float Width = QuestorForm.ScaleFactor.Width == 0 ? 1 : QuestorForm.ScaleFactor.Width;
      return (int)(originalValue / Width);
    }

    private static int GetScaledHeightAsInt(float originalValue)
    {
      float Height = QuestorForm.ScaleFactor.Height == 0 ? 1 : QuestorForm.ScaleFactor.Height;
      return (int)(originalValue / Height);
    }
    #endregion

    #region Properties

    /// <summary>
    /// The Caption for this QValueCheckBox.
    /// </summary>
    [System.ComponentModel.Category("Appearance")]
    public string Caption
    {
      get {return lblCaption.Text;}
      set
      {
        lblCaption.Text = value;
        this.RefreshLayout();
      }
    }

    public override RalnoTo.Questor.Core.QValue QValue
    {
      get
      {
        return _QValue;
      }
      set
      {
        // The display is rebuilt from the new value, then the layout and status are refreshed.
        _QValue = value;
        this.RefreshValue();
        this.RefreshLayout();
        this.RefreshStatus();
      }
    }
    
    #endregion

    #region Event Handlers

    private void QUnitCheckBox_Resize(object sender, System.EventArgs e)
    {
      SuspendLayout();
      RefreshLayout();
      ResumeLayout();
    }

    private void QCheckBox_Enter(object sender, System.EventArgs e)
    {
      _HasFocus = true;
      this.Invalidate();
    }

    private void QCheckBox_Leave(object sender, System.EventArgs e)
    {
      _HasFocus = false;
      this.Invalidate();
    }

    private void QCheckBox_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
    {
      if (_HasFocus) ControlPaint.DrawFocusRectangle(e.Graphics, this.ClientRectangle);
    }

    private void chkValue_CheckedChanged(object sender, System.EventArgs e)
    {
      if(this.QValueIsNull()==false )
      {
        // Locking first means the RefreshStatus call inside RetrieveValue already sees the locked
        // state.
        LockIt(true);
        this.RetrieveValue();
        RaiseValueChanged(this);
        RaiseValueModified(this);
      }
    }

    private void chkValue_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      if(e.Button == MouseButtons.Right && this.QValueIsNull()==false)
      {
        this.ShowContextMenu(chkValue, new Point(e.X, e.Y));
      }
    }

    private void lblCaption_Click(object sender, System.EventArgs e)
    {
      // The caption click goes through chkValue_CheckedChanged exactly like a click on the box.
      this.chkValue.Checked = !(chkValue.Checked);
    }

    private void lblCaption_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      if (e.Button == MouseButtons.Right)
      {
        this.ShowContextMenu(lblCaption, new Point(e.X, e.Y));
      }
      // Any mouse button pressed on the caption moves focus to the box.
      this.chkValue.Focus();
    }

    private void LockIt(bool bLock)
    {
      LockIt(bLock,false);
    }

    private void LockIt(bool bLock, bool SuppressLockChangedEvent)
    {
      if (_QValue != null)
      {
        //only change things if the lock status has changed
        bool bLockStatusChanged = (_QValue.IsLocked != bLock);

        // Assigned even when unchanged; only the events and the status refresh depend on
        // bLockStatusChanged.
        _QValue.IsLocked = bLock;

        // refresh the status if the lock status changed with no previous status, or if there is no value
        if (bLockStatusChanged && _QValue.Status.Level == QValueStatusLevel.Normal || this.QValueIsNull())
          this.RefreshStatus();

        // if we just turned off locking, we need to clear comment
        if(bLock == false)
        {
          // Unlocking discards the user's comment when the value supports one.
          if(_QValue is IUserComment) ((IUserComment)_QValue).UserComment = null;
        }

        this.RefreshTooltip();
        // LockStatusChanged is raised only for a real change that the caller did not suppress.
        if( bLockStatusChanged && !SuppressLockChangedEvent )
        {
          RaiseLockStatusChanged(this);
        }//END if
      }
    }

    private void QCheckBox_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      if(e.Button == MouseButtons.Right && this.QValueIsNull()==false)
      {
        this.ShowContextMenu(chkValue, new Point(e.X/5, e.Y));
      }
    }

    #endregion

    #region Overridden Methods
    protected override Control GetControlForStatusIcon()
    {
      return chkValue;
    }

    public override void Lock(bool bLock, bool suppressEvent)
    {
      // Lock requests are ignored while this control or its parent is disabled.
      if(this.Enabled && Parent.Enabled && ((Control)this).Enabled)
      {
        LockIt(bLock,suppressEvent);
      }
    }

    protected override void OnRefreshTooltip(System.EventArgs e)
    {
      // The tooltip is attached to the box, not to the caption.
      ttpCheckBox.SetToolTip(chkValue, GetTooltipText());
    }


    protected override void OnLockMenu_Clicked(System.EventArgs e)
    {
      if(_QValue != null)
      {
        // The lock menu toggles the current lock and raises LockStatusChanged.
        LockIt(!_QValue.IsLocked);
      }
    }
    #endregion

  } // End Class
} // End namespace
