/*
 * Shows one check box with a caption for a list of Questor values held in a MultiQValueList,
 * mapping the list's shared boolean to Checked or Unchecked and differing values to Indeterminate.
 * Assigning QValueList or calling RefreshValue pushes the list into the box while the change
 * handler is detached. A user change runs that handler, which locks the list, writes the box state
 * back through RetrieveValue and raises the change events. LockIt keeps lock status, status
 * display, user comment and tooltip in step, and the context menu lock and unlock items route into
 * it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime;
using System.Windows.Forms;

namespace RalnoTo.Questor.Presentation.QValueControls
{
	/// <summary>
	/// Summary description for MultiQValueCheckBox.
	/// </summary>
	public class MultiQValueCheckBox : MultiQValueControl
	{
		/// <summary>
		/// Owns the tooltip, so Dispose releases it along with this container.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.CheckBox chkValue;
		private System.Windows.Forms.Label lblCaption;
		private System.Windows.Forms.ToolTip ttpCheckBox;

		public MultiQValueCheckBox()
		{
			//This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null) components.Dispose();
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

		// chkValue
		this.chkValue.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
		this.chkValue.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.chkValue.Location = new System.Drawing.Point(128, 8);
		this.chkValue.Name = "chkValue";
		this.chkValue.Size = new System.Drawing.Size(24, 16);
		this.chkValue.TabIndex = 0;
		this.chkValue.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chkValue_MouseDown);
		this.chkValue.CheckedChanged += new System.EventHandler(this.chkValue_CheckedChanged);

		// lblCaption
		this.lblCaption.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.lblCaption.Location = new System.Drawing.Point(8, 8);
		this.lblCaption.Name = "lblCaption";
		this.lblCaption.Size = new System.Drawing.Size(176, 16);
		this.lblCaption.TabIndex = 1;
		this.lblCaption.Text = "label1";
		this.lblCaption.Click += new System.EventHandler(this.lblCaption_Click);
		this.lblCaption.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblCaption_MouseDown);

		// MultiQValueCheckBox
		this.Controls.Add(this.chkValue);
		this.Controls.Add(this.lblCaption);
		this.Name = "MultiQValueCheckBox";
		this.Size = new System.Drawing.Size(200, 32);
		this.Enter += new System.EventHandler(this.QCheckBox_Enter);
		this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.QCheckBox_MouseDown);
		this.Leave += new System.EventHandler(this.QCheckBox_Leave);
		this.Resize += new System.EventHandler(this.QUnitCheckBox_Resize);
		this.Paint += new System.Windows.Forms.PaintEventHandler(this.QCheckBox_Paint);
		this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Detaching the handler stops the state writes below from being read as a user edit, which
		/// would lock the list and write the value back; it is reattached before the enabling and
		/// status refresh.
		/// </summary>
		public override void RefreshValue()
		{
			chkValue.CheckedChanged -= new EventHandler(this.chkValue_CheckedChanged);

			chkValue.CheckedChanged -= new EventHandler(this.chkValue_CheckedChanged);
			// A null display unlocks without raising LockStatusChanged and shows the box
			// unchecked.
			if(this.DisplayedAsNull)
			{
				LockIt(MultiLockStatus.Unlocked, true);
				chkValue.Checked = false;
			}
			else
			{
				// Taken before CheckState changes, so it compares the old display with the list;
				// ValueChanged is raised only when the shown boolean really moves, e.g. old
				// Checked false and list true.
				bool boolsDontMatch = (chkValue.Checked != _QValueList.ToBoolean());
				if(this._QValueList.AreValuesDifferent())
					chkValue.CheckState = CheckState.Indeterminate;
				else
				{
					if(this._QValueList.ToBoolean())
						chkValue.CheckState = CheckState.Checked;
					else
						chkValue.CheckState = CheckState.Unchecked;
				}
				if(boolsDontMatch)
					RaiseValueChanged(this);
			}
			chkValue.CheckedChanged += new EventHandler(this.chkValue_CheckedChanged);

			RefreshEnabling();
			RefreshStatus();
		}

		/// <summary>
		/// Writes the box state into the list only when a list exists and holds booleans;
		/// Indeterminate matches no case and leaves the values as they were. A failed ForceParse is
		/// kept as a message in _ParseError rather than thrown, and the status is refreshed in
		/// every case.
		/// </summary>
		private void RetrieveValue()
		{
			_ParseError = string.Empty;
			if(!QValueListIsNull() && this._QValueList.IsBoolean)
			{
				try
				{
					switch(chkValue.CheckState)
					{
						case CheckState.Checked:
							this._QValueList.ForceParse(true);
							break;
						case CheckState.Unchecked:
							this._QValueList.ForceParse(false);
							break;
					}
				}
				catch(Exception e)
				{
					_ParseError = "Invalid value." + System.Environment.NewLine + e.Message;
				}
			}
			RefreshStatus();
		}

		/// <summary>
		/// Keeps the box 5 pixels from the right edge and gives the caption the rest less an 8
		/// pixel gap; with Width 200 and a box 24 wide, the box sits at 171 and the caption is 162
		/// wide.
		/// </summary>
		private void RefreshLayout()
		{
			this.SuspendLayout();
			lblCaption.Top = 1;
			lblCaption.Left = 1;
			lblCaption.Height = this.Height - 2;
			chkValue.Top = 1;
			chkValue.Left = this.Width - chkValue.Width - 5;
		
			//widths
			lblCaption.Width = chkValue.Left - lblCaption.Left - 8;
			this.ResumeLayout();
		}

		[Category("Appearance")]
		public string Caption
		{
			get{return lblCaption.Text;}
			set
			{
				lblCaption.Text = value;
				RefreshLayout();
			}
		}

		public override RalnoTo.Questor.Core.QValue[] QValueList
		{
			get
			{
				if(this._QValueList != null)
					return this._QValueList.ToArray();
				else
					return null;
			}
			set
			{
				// The array is wrapped in a new list, so the refreshes that follow are what bring
				// the display, layout and status in line with it.
				_QValueList = new MultiQValueList(value);

				this.RefreshValue();
				this.RefreshLayout();
				this.RefreshStatus();
			}
		}

		private void QUnitCheckBox_Resize(object sender, System.EventArgs e)
		{
			this.SuspendLayout();
			this.RefreshLayout();
			this.ResumeLayout();
		}

		/// <summary>
		/// Set by Enter and cleared by Leave; each change invalidates so Paint draws or drops the
		/// focus rectangle, which is drawn only while enabled.
		/// </summary>
		private bool _HasFocus;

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
			if(_HasFocus && this.Enabled)
			{
				System.Windows.Forms.ControlPaint.DrawFocusRectangle(e.Graphics, this.ClientRectangle);
			}
		}

		/// <summary>
		/// Locking comes first so the value written by RetrieveValue is held as a user choice
		/// before ValueChanged and ValueModified are raised.
		/// </summary>
		private void chkValue_CheckedChanged(object sender, System.EventArgs e)
		{
			this.LockIt(MultiLockStatus.Locked);

			RetrieveValue();
			RaiseValueChanged(this);
			RaiseValueModified(this);
		}

		private void chkValue_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button == System.Windows.Forms.MouseButtons.Right)
				ShowContextMenu(chkValue, new System.Drawing.Point(e.X, e.Y));
		}

		private void lblCaption_Click(object sender, System.EventArgs e)
		{
			// Setting Checked fires CheckedChanged, so a caption click takes the same lock and
			// write path as a click on the box; as Checked reads true while indeterminate, a click
			// there clears the box.
			chkValue.Checked = !chkValue.Checked;
		}

		private void lblCaption_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button == System.Windows.Forms.MouseButtons.Right)
				ShowContextMenu(lblCaption, new System.Drawing.Point(e.X, e.Y));
			
			// The box takes the focus after any button press, not only the right one.
			chkValue.Focus();
		}

		private void LockIt(MultiLockStatus LockStatus)
		{
			LockIt(LockStatus, false);
		}

		/// <summary>
		/// lockChanged is measured before the assignment; PartiallyLocked is never written to the
		/// list, yet can still count as a change and raise the event. The status is refreshed only
		/// at level Normal, an unlock clears the comment on SingleValue, and the tooltip is
		/// refreshed whenever a list exists.
		/// </summary>
		private void LockIt(MultiLockStatus LockStatus, bool SuppressLockChangedEvent)
		{
			if(!this.QValueListIsNull())
			{
				// Locking/unlocking may potentially change the status icon
				// Notify the user/reference tracker when this happens
				bool lockChanged = (_QValueList.LockStatus != LockStatus);

				if(LockStatus != MultiLockStatus.PartiallyLocked)
					_QValueList.LockStatus = LockStatus;

				if(lockChanged && _QValueList.Status.Level == RalnoTo.Questor.Core.QValueStatusLevel.Normal)
				{
					RefreshStatus();
				}

				// Remove user comment if we're unlocking
				if(LockStatus == MultiLockStatus.Unlocked)
				{
					RalnoTo.Questor.Core.IUserComment comment = this.SingleValue;
					if(comment != null)
						comment.UserComment = null;
				}

				RefreshTooltip();
				if(lockChanged && !SuppressLockChangedEvent) 
					RaiseLockStatusChanged(this);
			}
		}

		private void QCheckBox_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Right && !QValueListIsNull())
				ShowContextMenu(chkValue, new Point(e.X / 5, e.Y));
		}

		protected override void OnLockMenu_Clicked()
		{
			LockIt(MultiLockStatus.Locked);
		}

		protected override void OnUnlockMenu_Clicked()
		{
			LockIt(MultiLockStatus.Unlocked);
		}

		protected override System.Windows.Forms.Control GetControlForStatusIcon()
		{
			return this.chkValue;
		}

		/// <summary>
		/// The tooltip hangs on the box alone, the same control that GetControlForStatusIcon
		/// returns.
		/// </summary>
		protected override void OnRefreshTooltip(System.EventArgs e)
		{
			ttpCheckBox.SetToolTip(this.chkValue, GetTooltipText());
		}
	}
}
