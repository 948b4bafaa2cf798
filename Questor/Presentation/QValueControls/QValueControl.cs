using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Extensions;
using RalnoTo.Questor.SharedResources;

namespace RalnoTo.Questor.Presentation.QValueControls
{
    /////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// The base QValueControl
    /// </summary>
    /// <remarks>
    /// Provides a base for all value-holding controls.
    /// Concrete controls are expected to implement QValue interaction.
    /// </remarks>
    /////////////////////////////////////////////////////////////////////////
    [DefaultEvent("ValueChanged")]
    public class QValueControl : UserControl
    {
        #region Class Variables and Constructor
        /// <summary>
        /// These icons are loaded once, when the class is first used. They are shared by every
        /// instance and never disposed.
        /// </summary>
        protected static readonly Icon _CriticalIcon;
        protected static readonly Icon _WarningIcon;
        protected static readonly Icon _InformationIcon;
        protected static readonly Icon _LockedIcon;

        protected static readonly Icon _CriticalCommentedIcon;
        protected static readonly Icon _WarningCommentedIcon;
        protected static readonly Icon _InformationCommentedIcon;
        protected static readonly Icon _LockedCommentedIcon;

        static QValueControl()
        {
            _CriticalIcon = ResourceRetriever.GetIcon16x16("Critical_32bpp.ico");
            _WarningIcon = ResourceRetriever.GetIcon16x16("Warning_32bpp.ico");
            _InformationIcon = ResourceRetriever.GetIcon16x16("Information_32bpp.ico");
            _LockedIcon = ResourceRetriever.GetIcon16x16("Locked.ico");

            _CriticalCommentedIcon = ResourceRetriever.GetIcon16x16("CriticalCommented.ico");
            _WarningCommentedIcon = ResourceRetriever.GetIcon16x16("WarningCommented.ico");
            _InformationCommentedIcon = ResourceRetriever.GetIcon16x16("InformationCommented.ico");
            _LockedCommentedIcon = ResourceRetriever.GetIcon16x16("LockedCommented.ico");
        }

        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Create an instance of QValueControl.
        /// </summary>
        /////////////////////////////////////////////////////////////////////////
        protected QValueControl()
        {
            // This must come first, because the error providers assigned below are created inside
            // InitializeComponent.
            this.InitializeComponent();

            this.eprCritical.Icon = _CriticalIcon;
            this.eprWarning.Icon = _WarningIcon;
            this.eprInformation.Icon = _InformationIcon;
            this.eprLocked.Icon = _LockedIcon;

            this.eprCriticalCommented.Icon = _CriticalCommentedIcon;
            this.eprWarningCommented.Icon = _WarningCommentedIcon;
            this.eprInformationCommented.Icon = _InformationCommentedIcon;
            this.eprLockedCommented.Icon = _LockedCommentedIcon;

            // The base Enabled value is copied so the shadowing Enabled property starts out the
            // same as the underlying control.
            this._Enabled = base.Enabled;
        }
        /////////////////////////////////////////////////////////////////////////
        // QValueControl
        /////////////////////////////////////////////////////////////////////////
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.eprLocked = new System.Windows.Forms.ErrorProvider(this.components);
            this.eprWarning = new System.Windows.Forms.ErrorProvider(this.components);
            this.eprCritical = new System.Windows.Forms.ErrorProvider(this.components);
            this.eprInformation = new System.Windows.Forms.ErrorProvider(this.components);
            this.eprLockedCommented = new System.Windows.Forms.ErrorProvider(this.components);
            this.ctxMain = new System.Windows.Forms.ContextMenu();
            this.ctxLock = new System.Windows.Forms.MenuItem();
            this.ctxInsertComment = new System.Windows.Forms.MenuItem();
            this.ctxEditComment = new System.Windows.Forms.MenuItem();
            this.ctxDeleteComment = new System.Windows.Forms.MenuItem();
            this.eprInformationCommented = new System.Windows.Forms.ErrorProvider(this.components);
            this.eprWarningCommented = new System.Windows.Forms.ErrorProvider(this.components);
            this.eprCriticalCommented = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.eprLocked)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eprWarning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eprCritical)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eprInformation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eprLockedCommented)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eprInformationCommented)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eprWarningCommented)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eprCriticalCommented)).BeginInit();
            this.SuspendLayout();
            // 
            // eprLocked
            // 
            this.eprLocked.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.eprLocked.ContainerControl = this;
            // 
            // eprWarning
            // 
            this.eprWarning.ContainerControl = this;
            // 
            // eprCritical
            // 
            this.eprCritical.ContainerControl = this;
            // 
            // eprInformation
            // 
            this.eprInformation.ContainerControl = this;
            // 
            // eprLockedCommented
            // 
            this.eprLockedCommented.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.eprLockedCommented.ContainerControl = this;
            // 
            // ctxMain
            // 
            this.ctxMain.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.ctxLock,
            this.ctxInsertComment,
            this.ctxEditComment,
            this.ctxDeleteComment});
            this.ctxMain.Popup += new System.EventHandler(this.ctxMain_Popup);
            // 
            // ctxLock
            // 
            this.ctxLock.Index = 0;
            this.ctxLock.Text = "Locked";
            this.ctxLock.Click += new System.EventHandler(this.ctxLock_Click);
            // 
            // ctxInsertComment
            // 
            this.ctxInsertComment.Index = 1;
            this.ctxInsertComment.Text = "Insert comment";
            this.ctxInsertComment.Click += new System.EventHandler(this.ctxInsertComment_Click);
            // 
            // ctxEditComment
            // 
            this.ctxEditComment.Index = 2;
            this.ctxEditComment.Text = "Edit comment";
            this.ctxEditComment.Click += new System.EventHandler(this.ctxEditComment_Click);
            // 
            // ctxDeleteComment
            // 
            this.ctxDeleteComment.Index = 3;
            this.ctxDeleteComment.Text = "Delete comment";
            this.ctxDeleteComment.Click += new System.EventHandler(this.ctxDeleteComment_Click);
            // 
            // eprInformationCommented
            // 
            this.eprInformationCommented.ContainerControl = this;
            // 
            // eprWarningCommented
            // 
            this.eprWarningCommented.ContainerControl = this;
            // 
            // eprCriticalCommented
            // 
            this.eprCriticalCommented.ContainerControl = this;
            // 
            // QValueControl
            // 
            this.Name = "QValueControl";
            this.Size = new System.Drawing.Size(276, 32);
            ((System.ComponentModel.ISupportInitialize)(this.eprLocked)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eprWarning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eprCritical)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eprInformation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eprLockedCommented)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eprInformationCommented)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eprWarningCommented)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eprCriticalCommented)).EndInit();
            this.ResumeLayout(false);
        }

        /////////////////////////////////////////////////////////////////////////
        private string GetTooltipLockText()
        {
            // The unlock hint is shown only while the value is locked; otherwise the empty string
            // adds no tooltip line.
            if (this._QValue != null && this._QValue.IsLocked)
            {
                return "Right click value to unlock";
            }
            else
            {
                return "";
            }
        }
        private string GetTooltipUserCommentText()
        {
            // QValue is assigned straight to IUserComment here without a cast, so QValue must
            // implement that interface.
            IUserComment x = this._QValue;
            if (x != null && x.UserComment != null)
            {
                return x.UserComment.ToString();
            }
            else
            {
                return "";
            }
        }

        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Pops up a dialog box for the user to insert a comment
        /// </summary>
        /////////////////////////////////////////////////////////////////////////
        private void InsertComment()
        {
            // The dialog starts with empty text. A cancelled dialog changes nothing.
            frmUserComment.Output output = frmUserComment.Show(this, string.Empty);

            if (output.Result == DialogResult.OK)
            {
                ((IUserComment)this._QValue).UserComment =
                    new UserComment(output.Comment);

                this.RefreshTooltip();
            }
        }
        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Pops up a dialog box for the user to edit the comment
        /// </summary>
        /////////////////////////////////////////////////////////////////////////
        private void EditComment()
        {
            IUserComment x = this._QValue;
            if (x != null)
            {
                // This is reached only from the Edit menu item, which is shown only when a comment
                // exists, so UserComment is not null here.
                frmUserComment.Output output = frmUserComment.Show(this, x.UserComment.CommentText);

                if (output.Result == DialogResult.OK)
                {
                    x.UserComment =
                        new UserComment(output.Comment);

                    this.RefreshTooltip();
                }
            }
        }
        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Deletes the comment associated with this value
        /// </summary>
        /////////////////////////////////////////////////////////////////////////
        private void DeleteComment()
        {
            ((IUserComment)this._QValue).UserComment = null;

            // The tooltip and status refresh switch the icon from its commented form back to the
            // plain form.
            this.RefreshTooltip();
        }
        #endregion

        #region IQValueControl Events

        #region ValueChanged Event
        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Occurs when the user causes the value of the control to change.
        /// </summary>
        /////////////////////////////////////////////////////////////////////////
        [Category("QValue"), Description("Occurs when the user causes the value of the control to change.")]
        public event ValueChangedEventHandler ValueChanged;
        /////////////////////////////////////////////////////////////////////////
        protected void RaiseValueChanged(QValueControl QValueCtl)
        {
            if (this.ValueChanged != null) this.ValueChanged(QValueCtl, EventArgs.Empty);
        }
        #endregion

        #region ValueModified Event
        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Occurs when the user causes the value of the control to become
        /// modified (i.e. when state goes from unmodified to modified).
        /// </summary>
        /////////////////////////////////////////////////////////////////////////
        [Category("QValue"), Description("Occurs when the user causes the value of the control to become modified (i.e. when state goes from unmodified to modified).")]
        public event ValueModifiedEventHandler ValueModified;
        /////////////////////////////////////////////////////////////////////////
        private void RaiseModified(QValueControl QValueCtl)
        {
            if (this.ValueModified != null) this.ValueModified(QValueCtl, EventArgs.Empty);
        }
        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Marks the control as modified and raises ValueModified
        /// only when the state goes from unmodified to modified.
        /// </summary>
        /////////////////////////////////////////////////////////////////////////
        protected void RaiseValueModified(QValueControl QValueCtl)
        {
            // ValueModified is raised only when the state goes from unmodified to modified. It
            // will not be raised again until ResetModified clears the flag.
            if (!this._Modified)
            {
                this._Modified = true;
                this.RaiseModified(QValueCtl);
            }
        }
        #endregion

        #region LockStatusChanged
        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Occurs when the lock status of the control changes.
        /// </summary>
        /////////////////////////////////////////////////////////////////////////
        [Category("QValue"), Description("Occurs when the lock status of the control changes.")]
        public event LockStatusChangedEventHandler LockStatusChanged;
        /////////////////////////////////////////////////////////////////////////
        protected void RaiseLockStatusChanged(QValueControl QValueCtl)
        {
            if (this.LockStatusChanged != null) this.LockStatusChanged(QValueCtl, EventArgs.Empty);
        }
        #endregion

        #endregion

        #region QValueControl Properties
        /////////////////////////////////////////////////////////////////////////
        public new Boolean Enabled
        {
            // This hides Control.Enabled. It returns the requested state, while base.Enabled may
            // still be false because there is no QValue.
            get { return this._Enabled; }
            set
            {
                this._Enabled = value;
                // base.Enabled comes from both this flag and whether a QValue is present; see
                // RefreshEnabling.
                this.RefreshEnabling();
            }
        }

        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Determines whether the control has been modified or not.
        /// </summary>
        /// <remarks>
        /// IsModified is only set when the user of the control modifies 
        /// it (i.e. calls RaiseValueModified) and is not affected by 
        /// the RefreshValue method. IsModified is reset when ResetModified
        /// is called.
        /// </remarks>
        /////////////////////////////////////////////////////////////////////////
        [Browsable(false)]
        public Boolean IsModified
        {
            get { return this._Modified; }
        }

        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Determines whether the control has valid value or not.
        /// </summary>
        /// <remarks>
        /// If this property is true then Status.Level will not be StatusLevel.Critical.
        /// </remarks>
        /////////////////////////////////////////////////////////////////////////
        [Browsable(false)]
        public virtual Boolean IsValid
        {
            // This assumes a QValue is set; with none, reading it throws.
            get { return this._QValue.IsValid; }
        }

        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Determines the QValue to be displayed.
        /// </summary>
        /// <remarks>
        /// Derived classes must implement.
        /// </remarks>
        /////////////////////////////////////////////////////////////////////////
        [Browsable(false)]
        [DefaultValue(null)]
        public virtual QValue QValue
        {
            get { return this._QValue; }
            set { this._QValue = value; }
        }
        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Determines the status of the QValueControl.
        /// </summary>
        /// <remarks>
        /// Derived classes must implement.
        /// </remarks>
        /////////////////////////////////////////////////////////////////////////
        [Browsable(false)]
        public virtual QValueStatus Status
        {
            // Like IsValid, this dereferences _QValue without a null check.
            get { return this._QValue.Status; }
        }
        #endregion

        #region QValueContainer Protected Methods
        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Refreshes the tooltip text and QValue status
        /// </summary>
        /// <remarks>
        /// Should be called by derived classes whenever the value's precision changes
        /// </remarks>
        /////////////////////////////////////////////////////////////////////////
        protected void RefreshTooltip()
        {
            //Forces the tooltips to refresh
            this.RefreshStatus();

            //Notify derived classes of the change
            this.OnRefreshTooltip(EventArgs.Empty);
        }

        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Returns a tooltip text based on the lock status and user comment.
        /// </summary>
        /// <remarks>
        /// If both lock status and user comment are displayed, they are displayed
        /// in separate lines
        /// </remarks>
        /////////////////////////////////////////////////////////////////////////
        protected string GetTooltipText()
        {
            string tooltipUserCommentText = this.GetTooltipUserCommentText();
            string tooltipLockText = this.GetTooltipLockText();
            string tooltipPrecisionText = this.GetTooltipPrecisionText();
            // Each part is joined by AppendLine, an extension from Core.Extensions. Empty parts
            // are expected to add no separator, so that only the set lines appear.
            return tooltipUserCommentText.AppendLine(tooltipLockText).AppendLine(tooltipPrecisionText);
        }
        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Pops up a context menu
        /// </summary>
        /////////////////////////////////////////////////////////////////////////
        protected void ShowContextMenu(
            Control control,
            Point position
            )
        {
            this.ctxMain.Show(control, position);
        }



        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// A Convenience method to determine if the underlying
        /// QValue is null
        /// </summary>
        /// <returns>True if the QValue is not set, false if it is</returns>
        /////////////////////////////////////////////////////////////////////////
        public Boolean QValueIsNull()
        {
            Boolean IsNull = true;

            // A control with no QValue, and a QValue that reports IsNull, are both treated as
            // null.
            if (this._QValue != null && !this._QValue.IsNull)
            {
                IsNull = false;
            }
            return IsNull;
        }
        /////////////////////////////////////////////////////////////////////////
        public void RefreshStatus()
        {
            //Get the error provider control - turns off others
            Control ctlWithStatusIcon = this.GetControlForStatusIcon();

            //Clear old status on undesired controls
            // A copy of the children is walked: under Mono an ErrorProvider adds its icon windows
            // to this control's children as messages are set, and those windows are skipped.
            Control[] children = new Control[this.Controls.Count];
            this.Controls.CopyTo(children, 0);
            foreach (Control ctl in children)
            {
                // Each ErrorProvider keeps one message per control, so stale icons on other
                // children must be cleared one by one.
                if (ctl != ctlWithStatusIcon && ctl.GetType().DeclaringType != typeof(ErrorProvider))
                {
                    this.SetMessage(ctl, this.eprCritical, string.Empty);
                    this.SetMessage(ctl, this.eprWarning, string.Empty);
                    this.SetMessage(ctl, this.eprInformation, string.Empty);
                    this.SetMessage(ctl, this.eprLocked, string.Empty);

                    this.SetMessage(ctl, this.eprCriticalCommented, string.Empty);
                    this.SetMessage(ctl, this.eprWarningCommented, string.Empty);
                    this.SetMessage(ctl, this.eprInformationCommented, string.Empty);
                    this.SetMessage(ctl, this.eprLockedCommented, string.Empty);
                }
            }
            //Set new status on the desired control
            if (ctlWithStatusIcon != null)
            {
                QValueStatus status;

                this.eprCritical.SetIconAlignment(ctlWithStatusIcon, ErrorIconAlignment.MiddleLeft);
                this.eprWarning.SetIconAlignment(ctlWithStatusIcon, ErrorIconAlignment.MiddleLeft);
                this.eprInformation.SetIconAlignment(ctlWithStatusIcon, ErrorIconAlignment.MiddleLeft);
                this.eprLocked.SetIconAlignment(ctlWithStatusIcon, ErrorIconAlignment.MiddleLeft);

                this.eprCriticalCommented.SetIconAlignment(ctlWithStatusIcon, ErrorIconAlignment.MiddleLeft);
                this.eprWarningCommented.SetIconAlignment(ctlWithStatusIcon, ErrorIconAlignment.MiddleLeft);
                this.eprInformationCommented.SetIconAlignment(ctlWithStatusIcon, ErrorIconAlignment.MiddleLeft);
                this.eprLockedCommented.SetIconAlignment(ctlWithStatusIcon, ErrorIconAlignment.MiddleLeft);

                // All eight providers are cleared first so that at most one icon shows, since each
                // status sets only one provider below.
                this.SetMessage(ctlWithStatusIcon, this.eprCritical, string.Empty);
                this.SetMessage(ctlWithStatusIcon, this.eprWarning, string.Empty);
                this.SetMessage(ctlWithStatusIcon, this.eprInformation, string.Empty);
                this.SetMessage(ctlWithStatusIcon, this.eprLocked, string.Empty);

                this.SetMessage(ctlWithStatusIcon, this.eprCriticalCommented, string.Empty);
                this.SetMessage(ctlWithStatusIcon, this.eprWarningCommented, string.Empty);
                this.SetMessage(ctlWithStatusIcon, this.eprInformationCommented, string.Empty);
                this.SetMessage(ctlWithStatusIcon, this.eprLockedCommented, string.Empty);

                if (this.QValueIsNull())
                {
                    // A value that has become null throws away any parse error left from earlier
                    // input.
                    this._ParseError = string.Empty;
                }
                else
                {
                    IUserComment x = this._QValue;
                    // A pending parse error takes priority over the QValue's own status and is
                    // always shown as Critical.
                    if (this._ParseError != string.Empty)
                    {
                        if (x.UserComment == null)
                        {
                            this.SetMessage(ctlWithStatusIcon, this.eprCritical, this._ParseError);
                        }
                        else
                        {
                            this.SetMessage(ctlWithStatusIcon, this.eprCriticalCommented, this._ParseError);
                        }
                    }
                    else
                    {
                        status = this._QValue.Status;

                        switch (status.Level)
                        {
                            // OK shows an icon only when the value is locked, and then the tooltip
                            // text is the combined comment, lock and precision text rather than
                            // the status text.
                            case QValueStatusLevel.Normal:
                                {
                                    if (this._QValue.IsLocked)
                                    {
                                        if (x.UserComment == null)
                                        {
                                            this.SetMessage(ctlWithStatusIcon, this.eprLocked, this.GetTooltipText());
                                        }
                                        else
                                        {
                                            this.SetMessage(ctlWithStatusIcon, this.eprLockedCommented, this.GetTooltipText());
                                        }
                                    }
                                    break;
                                }
                            case QValueStatusLevel.Information:
                                {
                                    if (x.UserComment == null)
                                    {
                                        this.SetMessage(ctlWithStatusIcon, this.eprInformation, status.Text);
                                    }
                                    else
                                    {
                                        this.SetMessage(ctlWithStatusIcon, this.eprInformationCommented, status.Text);
                                    }
                                    break;
                                }
                            case QValueStatusLevel.Warning:
                                {
                                    if (x.UserComment == null)
                                    {
                                        this.SetMessage(ctlWithStatusIcon, this.eprWarning, status.Text);
                                    }
                                    else
                                    {
                                        this.SetMessage(ctlWithStatusIcon, this.eprWarningCommented, status.Text);
                                    }
                                    break;
                                }
                            case QValueStatusLevel.Critical:
                                {
                                    if (x.UserComment == null)
                                    {
                                        this.SetMessage(ctlWithStatusIcon, this.eprCritical, status.Text);
                                    }
                                    else
                                    {
                                        this.SetMessage(ctlWithStatusIcon, this.eprCriticalCommented, status.Text);
                                    }
                                    break;
                                }
                        }
                    }
                }
            }
        }
        /////////////////////////////////////////////////////////////////////////
        private void SetMessage(
            Control control,
            ErrorProvider errorProvider,
            string message
            )
        {
            // Make sure the ampersandOverride is on when using the ampersand as that is
            // used to define keycombinations
            String altMessage = message.Replace("&", "&&");
            // An empty message removes the provider's icon from the control.
            errorProvider.SetError(control, altMessage);
        }

        #endregion

        #region QValueControl Public Methods
        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Reset the controls modified status.
        /// </summary>
        /// <remarks>
        /// Indicates that the value being displayed by the control has been saved.
        /// </remarks>
        /////////////////////////////////////////////////////////////////////////
        public virtual void ResetModified()
        {
            // Only the flag is cleared. No event is raised, and the next user modification raises
            // ValueModified again.
            this._Modified = false;
        }

        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Get all diagnostic text fro this control;
        /// Relies on the underlying qvalue to provide that text, if set.
        /// </summary>
        /// <returns>Text containing the diagnostic text from all qvalues in this
        /// container - or current qvalue if it is a single qvalue control</returns>
        /////////////////////////////////////////////////////////////////////////
        public virtual string GetDiagnosticText()
        {
            string diagnosticText = string.Empty;
            QValue qv = QValue;
            if (qv != null)
            {
                // Concatenating onto an empty string returns the QValue's own text. The result is
                // empty when there is no QValue.
                diagnosticText += qv.GetDiagnosticText();
            }
            return diagnosticText;
        }
        #endregion

        #region QValueControl Protected Virtual Methods
        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Derived classes provide the control next to which the status icon is displayed.
        /// </summary>
        /// <remarks>
        /// The status icons are cleared on all other child controls.
        /// </remarks>
        /////////////////////////////////////////////////////////////////////////
        protected virtual Control GetControlForStatusIcon()
        {
            return null;
        }
        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Sets the back color of this control according to locking
        /// and visibility.
        /// </summary>
        /// <remarks>
        /// Derived classes override this method to provide custom behavior.
        /// </remarks>
        /////////////////////////////////////////////////////////////////////////
        protected virtual void SetControlColor()
        {
        }
        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Refreshes whether value editing is allowed.
        /// </summary>
        /// <remarks>
        /// Derived classes can further refine this method to support
        /// additional conditions like parent Enabling.
        /// </remarks>
        /////////////////////////////////////////////////////////////////////////
        protected virtual void RefreshEnabling()
        {
            // Editing is disabled whenever there is no value, even if Enabled was set to true.
            if (this.QValueIsNull() || !this._Enabled)
            {
                base.Enabled = false;
            }
            else
            {
                base.Enabled = true;
            }
        }
        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Gets the precision text to be used in the tooltip.
        /// </summary>
        /////////////////////////////////////////////////////////////////////////
        protected virtual string GetTooltipPrecisionText()
        {
            return string.Empty;
        }
        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Refreshes the value of the QValueControl.       
        /// </summary>
        /// <remarks>
        /// Derived classes must implement.
        /// </remarks>      
        /////////////////////////////////////////////////////////////////////////
        public virtual void RefreshValue()
        {

        }
        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Forces validation on the QValue associated with this control
        /// </summary>
        /////////////////////////////////////////////////////////////////////////
        public virtual void ValidateQValue()
        {
            if (this._QValue != null)
            {
                this._QValue.Validate();
            }
        }
        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Locks or unlocks the value of the QValueControl.       
        /// </summary>
        /// <remarks>
        /// Derived classes must implement.
        /// </remarks>      
        /////////////////////////////////////////////////////////////////////////
        public virtual void Lock(Boolean bLock, Boolean suppressEvent)
        {
            // The base class cannot lock, so every concrete control must override this.
            // QValueContainer.Lock calls it on every control it holds.
            throw new NotImplementedException("Should be implemented in derived classes");
        }
        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Notifies the derived classes of a change in the tooltip - such as change in
        /// accuracy which results in a new text.  The derived classes may override to
        /// take actions.
        /// </summary>
        /////////////////////////////////////////////////////////////////////////
        protected virtual void OnRefreshTooltip(EventArgs e)
        {
        }
        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// A hook method to indicate that the user wants to lock the value. 
        /// The derived classes may override to act upon user request. 
        /// </summary>
        /////////////////////////////////////////////////////////////////////////
        protected virtual void OnLockMenu_Clicked(EventArgs e)
        {
        }
        #endregion

        #region QValueControl Event Handlers
        /////////////////////////////////////////////////////////////////////////
        private void ctxMain_Popup(object sender, EventArgs e)
        {
            // Comment items are offered only for locked values; an unlocked value shows just the
            // Lock item, unchecked.
            if (this._QValue != null && this._QValue.IsLocked)
            {
                this.ctxLock.Checked = true;

                IUserComment x = this._QValue;
                // Insert and Edit/Delete exclude each other: Insert when there is no comment, Edit
                // and Delete when there is one.
                if (x.UserComment == null)
                {
                    this.ctxInsertComment.Visible = true;
                    this.ctxEditComment.Visible = false;
                    this.ctxDeleteComment.Visible = false;
                }
                else
                {
                    this.ctxInsertComment.Visible = false;
                    this.ctxEditComment.Visible = true;
                    this.ctxDeleteComment.Visible = true;
                }
            }
            else
            {
                this.ctxLock.Checked = false;
                this.ctxInsertComment.Visible = false;
                this.ctxEditComment.Visible = false;
                this.ctxDeleteComment.Visible = false;
            }
        }
        /////////////////////////////////////////////////////////////////////////
        private void ctxLock_Click(object sender, EventArgs e)
        {
            // The base only signals the request; the derived class decides whether to lock or
            // unlock and whether to raise LockStatusChanged.
            this.OnLockMenu_Clicked(EventArgs.Empty);
        }
        /////////////////////////////////////////////////////////////////////////
        private void ctxInsertComment_Click(object sender, EventArgs e)
        {
            this.InsertComment();
        }
        /////////////////////////////////////////////////////////////////////////
        private void ctxEditComment_Click(object sender, EventArgs e)
        {
            this.EditComment();
        }
        /////////////////////////////////////////////////////////////////////////
        private void ctxDeleteComment_Click(object sender, EventArgs e)
        {
            this.DeleteComment();
        }
        #endregion

        #region QValueControl Members
        /////////////////////////////////////////////////////////////////////////
        protected QValue _QValue;
        /// <summary>
        /// Empty means no parse error. RefreshStatus compares against string.Empty, so derived
        /// classes should use empty, not null, to clear it.
        /// </summary>
        protected string _ParseError = string.Empty;
        private Boolean _Modified = false;
        private Boolean _Enabled = false;
        /////////////////////////////////////////////////////////////////////////
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ErrorProvider eprCritical;
        private System.Windows.Forms.ErrorProvider eprWarning;
        private System.Windows.Forms.ErrorProvider eprInformation;
        private System.Windows.Forms.ErrorProvider eprLocked;
        private System.Windows.Forms.ErrorProvider eprCriticalCommented;
        private System.Windows.Forms.ErrorProvider eprWarningCommented;
        private System.Windows.Forms.ErrorProvider eprInformationCommented;
        private System.Windows.Forms.ErrorProvider eprLockedCommented;
        private System.Windows.Forms.ContextMenu ctxMain;
        private System.Windows.Forms.MenuItem ctxLock;
        private System.Windows.Forms.MenuItem ctxInsertComment;
        private System.Windows.Forms.MenuItem ctxEditComment;
        private System.Windows.Forms.MenuItem ctxDeleteComment;
        /////////////////////////////////////////////////////////////////////////
        #endregion
    }
}
