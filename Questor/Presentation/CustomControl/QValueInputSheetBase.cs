/*
 * Provides a base panel for editing a component's values: a QValueContainer filling the panel, an
 * Apply button, a hidden extra button and a Lock All / Unlock All context menu. Edits reported by
 * the container enable Apply. Applying lets a subclass cancel through PreApply, resets the
 * modified state, raises UpdateCost with the current component when the values are valid,
 * refreshes the display and calls PostApply. Opening a sub-component or extra-input dialog first
 * goes through the same validate-and-apply step, so a dialog never opens over values with Critical
 * status. Subclasses hook in through the virtual callbacks rather than the container's events.
 */
using System;
using System.Windows.Forms;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Presentation;
using RalnoTo.Questor.Presentation.QValueControls;
using System.ComponentModel;
namespace RalnoTo.Questor.Presentation.CustomControl
{
    /// <summary>
    /// Contains surrounding functions (apply with validation, OnLockChange...) for 
    /// QValueContainer, based on QValue Input Sheet
    /// </summary>
    public class QValueInputSheetBase : UserControl
    {
		#region Consruction and Disposal
		/// <summary>
		/// Parameterless construction builds the controls but leaves the component null, so
		/// UpdateCost is raised with null until ThisComponent is assigned, and the container's
		/// ComponentForUnlockAll stays unset.
		/// </summary>
		protected QValueInputSheetBase()
		{
			InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor first so qvalcntMain exists before it is given
        /// the component for unlock-all handling.
        /// </summary>
        protected QValueInputSheetBase(QFieldDevComponent qfdc)
            : this()
        {
            _qfdc = qfdc;
            qvalcntMain.ComponentForUnlockAll = qfdc;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		#endregion
		#region Designer generated code
		private System.Windows.Forms.Panel panApply;
		private System.Windows.Forms.Button cmdApply;
		private System.Windows.Forms.Button cmdExtraFunctionalityButton;
		protected RalnoTo.Questor.Presentation.QValueControls.QValueContainer qvalcntMain;
		private System.Windows.Forms.ContextMenu mnuContext;
		private System.Windows.Forms.MenuItem mnuContext_LockAll;
		private System.Windows.Forms.MenuItem mnuContext_UnlockAll;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.panApply = new System.Windows.Forms.Panel();
			this.cmdExtraFunctionalityButton = new System.Windows.Forms.Button();
			this.cmdApply = new System.Windows.Forms.Button();
			this.qvalcntMain = new RalnoTo.Questor.Presentation.QValueControls.QValueContainer();
			this.mnuContext = new System.Windows.Forms.ContextMenu();
			this.mnuContext_LockAll = new System.Windows.Forms.MenuItem();
			this.mnuContext_UnlockAll = new System.Windows.Forms.MenuItem();
			this.panApply.SuspendLayout();
			this.SuspendLayout();
			// 
			// panApply
			// 
			this.panApply.Controls.Add(this.cmdExtraFunctionalityButton);
			this.panApply.Controls.Add(this.cmdApply);
			this.panApply.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panApply.Location = new System.Drawing.Point(0, 264);
			this.panApply.Name = "panApply";
			this.panApply.Size = new System.Drawing.Size(224, 24);
			this.panApply.TabIndex = 1;
			// 
			// cmdExtraFunctionalityButton
			// 
			this.cmdExtraFunctionalityButton.AutoSize = true;
			this.cmdExtraFunctionalityButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdExtraFunctionalityButton.Location = new System.Drawing.Point(6, 0);
			this.cmdExtraFunctionalityButton.Name = "cmdExtraFunctionalityButton";
			this.cmdExtraFunctionalityButton.Size = new System.Drawing.Size(75, 23);
			this.cmdExtraFunctionalityButton.TabIndex = 0;
			this.cmdExtraFunctionalityButton.Text = "Extra";
			this.cmdExtraFunctionalityButton.Visible = false;
			this.cmdExtraFunctionalityButton.Click += new System.EventHandler(this.ExtraFunctionalityButtonClick);
			// 
			// cmdApply
			// 
			this.cmdApply.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdApply.Location = new System.Drawing.Point(144, 0);
			this.cmdApply.Name = "cmdApply";
			this.cmdApply.Size = new System.Drawing.Size(75, 23);
			this.cmdApply.TabIndex = 1;
			this.cmdApply.Text = "Apply";
			this.cmdApply.Click += new System.EventHandler(this.cmdApply_Click);
			// 
			// qvalcntMain
			// 
			this.qvalcntMain.ComponentForSynchronisation = null;
			this.qvalcntMain.ComponentForUnlockAll = null;
			this.qvalcntMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.qvalcntMain.Location = new System.Drawing.Point(0, 0);
			this.qvalcntMain.Name = "qvalcntMain";
			this.qvalcntMain.QValue = null;
			this.qvalcntMain.Size = new System.Drawing.Size(224, 264);
			this.qvalcntMain.TabIndex = 2;
			this.qvalcntMain.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalcntMain_ValueChanged);
			this.qvalcntMain.ValueModified += new RalnoTo.Questor.Presentation.QValueControls.ValueModifiedEventHandler(this.qvalcntMain_ValueModified);
			this.qvalcntMain.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvalcntMain_LockStatusChanged);
			// 
			// mnuContext
			// 
			this.mnuContext.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.mnuContext_LockAll,
			this.mnuContext_UnlockAll});
			// 
			// mnuContext_LockAll
			// 
			this.mnuContext_LockAll.Index = 0;
			this.mnuContext_LockAll.Text = "Lock All";
			this.mnuContext_LockAll.Click += new System.EventHandler(this.mnuContext_LockAll_Click);
			// 
			// mnuContext_UnlockAll
			// 
			this.mnuContext_UnlockAll.Index = 1;
			this.mnuContext_UnlockAll.Text = "Unlock All";
			this.mnuContext_UnlockAll.Click += new System.EventHandler(this.mnuContext_UnlockAll_Click);
			// 
			// QValueInputSheetBase
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.ContextMenu = this.mnuContext;
			this.Controls.Add(this.qvalcntMain);
			this.Controls.Add(this.panApply);
			this.Name = "QValueInputSheetBase";
			this.Size = new System.Drawing.Size(224, 288);
			this.Load += new System.EventHandler(this.QInputSheetBase_Load);
			this.panApply.ResumeLayout(false);
			this.panApply.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

        #region Member Variables

        /// <summary>
        /// Component passed to UpdateCost subscribers; the ThisComponent setter replaces it but
        /// does not update qvalcntMain.
        /// </summary>
        private QFieldDevComponent _qfdc;
        /// <summary>
        /// True only while Apply resets and refreshes values, so any ValueModified raised during
        /// that work does not re-enable the Apply button.
        /// </summary>
        private bool _Applying;

        #endregion

        #region Properties

        protected QFieldDevComponent ThisComponent { get { return _qfdc; } set { _qfdc = value; } }

        /// <summary>
        /// Warnings and other non-Critical levels count as valid; only a Critical result from the
        /// virtual Validate makes this false, and the list of failing controls is discarded.
        /// </summary>
        public virtual bool IsValid
        {
            get
            {
                QValueControl[] controls;
                return Validate(out controls) != QValueStatusLevel.Critical;
            }
        }

        #endregion

        #region Event

        /// <summary>
        /// Raised with the current component whenever UpdateCostSheet finds the values valid.
        /// </summary>
        public event UserUpdateCostEvent UpdateCost;

		protected void RaiseUpdateCost(QFieldDevComponent qfdc)
		{
			if(UpdateCost != null)
			{
				UpdateCost(qfdc);
			}
		}

		#endregion
	
        #region Functions

        /// <summary>
        /// Shared by Apply and RaiseUpdateCostEvent: does nothing when validation is Critical,
        /// otherwise notifies subscribers and disables Apply.
        /// </summary>
        private void UpdateCostSheet()
        {
            if(IsValid)
            {
                RaiseUpdateCost(_qfdc);
                cmdApply.Enabled = false;
            }
        }

        /// <summary>
        /// Validates controls' value
        /// </summary>
        /// <param name="InvalidControls">out: Invalid controls found</param>
        /// <returns>Global validation result of all controls</returns>
        protected virtual QValueStatusLevel Validate(out QValueControl[] InvalidControls)
        {
            // The default asks the container; every validation path here (IsValid,
            // ApplyWithValidation, the extra button) goes through this method, so an override
            // changes all of them.
            return qvalcntMain.Validate(out InvalidControls);
        }

        /// <summary>
        /// Show up the subcomponent editor form
        /// </summary>
        /// <typeparam name="TSubComponent">Subcomponent type</typeparam>
        /// <param name="subComponent">Function to retrieve curretly selected subcomponent</param>
        /// <param name="form">Function to create form instance</param>
        protected void ShowSubComponentForm<TSubComponent>(
            Func<TSubComponent> subComponent,
            Func<TSubComponent, frmQValueSubComponentBase> form)
            where TSubComponent : QFieldDevSubComponent
        {
            // Passes a null message, so a missing sub-component is ignored without any message
            // box.
            this.ShowSubComponentForm<TSubComponent>(
                subComponent,
                form,
                (string) null);
        }

        /// <summary>
        /// Show up the subcomponent editor form
        /// </summary>
        /// <typeparam name="TSubComponent">Subcomponent type</typeparam>
        /// <param name="subComponent">Function to retrieve curretly selected subcomponent</param>
        /// <param name="form">Function to create form instance</param>
        /// <param name="missingSubComponentMessage">The message to show if no subComponent is resolved</param>
        protected void ShowSubComponentForm<TSubComponent>(
            Func<TSubComponent> subComponent,
            Func<TSubComponent, frmQValueSubComponentBase> form,
            string missingSubComponentMessage)
            where TSubComponent : QFieldDevSubComponent
        {
            // Uses RaiseUpdateCostEvent as the OK action, so confirming the dialog re-validates
            // and raises UpdateCost.
            this.ShowSubComponentForm<TSubComponent>(
                subComponent,
                form,
                () => { this.RaiseUpdateCostEvent(); },
                missingSubComponentMessage);
        }

        /// <summary>
        /// Show up the subcomponent editor form
        /// </summary>
        /// <typeparam name="TSubComponent">Subcomponent type</typeparam>
        /// <param name="subComponent">Function to retrieve curretly selected subcomponent</param>
        /// <param name="form">Function to create form instance</param>
        /// <param name="actionOnOk">Action that being executed on Ok adter pipe type is changed</param>
        /// <param name="missingSubComponentMessage">The message to show if no subComponent is resolved</param>
        protected void ShowSubComponentForm<TSubComponent>(
            Func<TSubComponent> subComponent,
            Func<TSubComponent, frmQValueSubComponentBase> form,
            Action actionOnOk,
            string missingSubComponentMessage)
            where TSubComponent : QFieldDevSubComponent
        {
            // The wait cursor is restored in finally even if validation, the factory or the dialog
            // throws.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // Invalid input shows the error box inside ApplyWithValidation and stops the
                // dialog from opening.
                if (!this.ApplyWithValidation())
                {
                    return;
                }
                // The selector runs only after a successful apply; a null result means no
                // sub-component is available.
                TSubComponent subComponentInstance = subComponent();
                if (subComponentInstance != null)
                {
                    // The form is disposed when the dialog closes whatever the result; only OK
                    // runs actionOnOk, and a null action is allowed.
                    using (frmQValueSubComponentBase subComponentForm = form(subComponentInstance))
                    {
                        if (subComponentForm.ShowDialog(this) == DialogResult.OK)
                        {
                            if (actionOnOk != null)
                            {
                                actionOnOk();
                            }
                        }
                    }
                }
                else if (!string.IsNullOrEmpty(missingSubComponentMessage))
                {
                    // Shown only for a non-empty message; otherwise a null selection does nothing.
                    MessageBox.Show(this, missingSubComponentMessage, Application.ProductName);
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Show up a multi component editor form
        /// </summary>
        /// <param name="form">Function to create form instance</param>
        protected void ShowComponentExtraInputForm(
            Func<frmQValueComponentExtraInputBase> form)
        {
            // OK defaults to RaiseUpdateCostEvent; the next overload then adds a null cancel
            // action.
            this.ShowComponentExtraInputForm(
                form,
                () => { this.RaiseUpdateCostEvent(); });
        }

        /// <summary>
        /// Show up a multi component editor form
        /// </summary>
        /// <param name="form">Function to create form instance</param>
        /// <param name="actionOnOk">Action that being executed on Ok adter pipe type is changed</param>
        protected void ShowComponentExtraInputForm(
            Func<frmQValueComponentExtraInputBase> form,
            Action actionOnOk)
        {
            this.ShowComponentExtraInputForm(form, actionOnOk, (Action) null);
        }

        /// <summary>
        /// Show up a multi component editor form
        /// </summary>
        /// <param name="form">Function to create form instance</param>
        /// <param name="actionOnOk">Action that being executed on Ok adter pipe type is changed</param>
        protected void ShowComponentExtraInputForm(
            Func<frmQValueComponentExtraInputBase> form,
            Action actionOnOk,
            Action actionOnCancel)
        {
            // Shares ShowComponentForm with the multi-component variant; the form type matters
            // only to the factory.
            ShowComponentForm(form, actionOnOk, actionOnCancel);
        }

        /// <summary>
        /// Show up a multi component editor form
        /// </summary>
        /// <param name="form">Function to create form instance</param>
        /// <param name="actionOnOk">Action that being executed on Ok adter pipe type is changed</param>
        protected void ShowMultiComponentExtraInputForm(
            Func<frmMultiQValueComponentExtraInputBase> form,
            Action actionOnOk)
        {
            ShowComponentForm(form, actionOnOk, null);
        }

        /// <summary>
        /// Works like ShowSubComponentForm without the selection step. It applies with validation,
        /// builds the form from the factory, shows it modally and then disposes it.
        /// </summary>
        protected void ShowComponentForm(
            Func<Form> form,
            Action actionOnOk,
            Action actionOnCancel)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                if (!this.ApplyWithValidation())
                {
                    return;
                }

                using (Form extraInputForm = form())
                {
                    // Results other than OK and Cancel (for example Abort or Yes) run neither
                    // action.
                    switch (extraInputForm.ShowDialog(this))
                    {
                        case DialogResult.OK:
                            if (actionOnOk != null)
                            {
                                actionOnOk();
                            }                            
                            break;
                        case DialogResult.Cancel:
                            if (actionOnCancel != null)
                            {
                                actionOnCancel();
                            }
                            break;
                    }
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Returns whether the values were applied, so callers can stop on false.
        /// </summary>
        protected bool ApplyWithValidation()
        {
            string message;

            // Non-Critical levels pass, so values that only carry warnings are still applied.
            if (Validate(out message) != QValueStatusLevel.Critical)
            {
                Apply();
                return true;
            }
            // The message lists each invalid value by name, and nothing is applied.
            MessageBox.Show(this, message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);

            return false;
        }

        /// <summary>
        /// Apply the new value to all controls.
        /// </summary>
        protected void Apply()
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // PreApply can veto the apply by setting Cancel. A cancel leaves the modified
                // state, the Apply button and the display unchanged.
                CancelEventArgs eventArgs = new CancelEventArgs();
                PreApply(eventArgs);
                if (eventArgs.Cancel) return;

                // Set before resetting so OnValueModified ignores modifications raised while
                // values are reset and refreshed.
                _Applying = true;
                qvalcntMain.ResetModified();

                // Raises UpdateCost only when the values are valid, but the display is refreshed
                // and Apply disabled either way. A direct Apply call with Critical values
                // therefore clears the modified state without notifying subscribers.
                UpdateCostSheet();
                qvalcntMain.RefreshValues();
                cmdApply.Enabled = false;
                _Applying = false;

                // PostApply runs only when PreApply did not cancel.
                PostApply();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Lets a subclass label and show the extra button, which the designer leaves hidden.
        /// </summary>
        protected void DimensionExtraFunctionalityButton(string buttonText, bool isVisible)
        {
            cmdExtraFunctionalityButton.Text = buttonText;
            cmdExtraFunctionalityButton.Visible = isVisible;
        }

        #region callbacks

        /// <summary>
        /// Enables Apply on user edits; ignored while Apply itself is running.
        /// </summary>
        protected virtual void OnValueModified()
        {
            if(!_Applying)
            {
                cmdApply.Enabled = true;
            }
        }

        /// <summary>
        /// Unlocking a value applies at once, without the validation gate; locking one does nothing
        /// here. The handler has already filtered out null senders.
        /// </summary>
        protected virtual void OnLockStatusChanged(QValueControl QValueCtl)
        {
            if(QValueCtl != null && !QValueCtl.QValue.IsLocked)
            {
                this.Apply();
            }
        }

        protected virtual void OnValueChanged(QValueControl QValueCtl)
        {
            
        }

        /// <summary>
        /// Locks every value in the container; unlike unlock-all, nothing is applied afterwards.
        /// </summary>
        protected virtual void OnLockAll()
        {
            try 
            {
                this.Cursor = Cursors.WaitCursor;
                qvalcntMain.Lock(true, false);
            }
            finally 
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Unlocks all values and then calls Apply directly, skipping ApplyWithValidation. Critical
        /// values therefore suppress UpdateCost but show no error box.
        /// </summary>
        protected virtual void OnUnlockAll()
        {
            try 
            {
                this.Cursor = Cursors.WaitCursor;
                qvalcntMain.Lock(false, false);
                this.Apply();
            }
            finally 
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Hook run at the start of Apply; set args.Cancel to stop the apply.
        /// </summary>
        protected virtual void PreApply(CancelEventArgs args)
        {
            // No implementation
        }

        /// <summary>
        /// Hook run at the end of an apply that was not cancelled.
        /// </summary>
        protected virtual void PostApply()
        {
            // No implementation
        }

        /// <summary>
        /// Hook for the extra button, called only when validation is not Critical.
        /// </summary>
        protected virtual void ExtraFunctionalityOnClick()
        {
            // No implementation
        }

        #endregion
        #endregion

        #region Event Handling

        /// <summary>
        /// Apply starts disabled, and the first user modification enables it.
        /// </summary>
        private void QInputSheetBase_Load(object sender, EventArgs e)
        {
            cmdApply.Enabled = false;
        }

        /// <summary>
        /// The result is ignored because a failure has already shown its error box.
        /// </summary>
        private void cmdApply_Click(object sender, EventArgs e)
        {
            ApplyWithValidation();
        }

        /// <summary>
        /// A sender that is not a QValueControl casts to null and is dropped, so the callback
        /// always receives a control.
        /// </summary>
        private void qvalcntMain_LockStatusChanged(object sender, EventArgs e)
        {
            QValueControl qValueCtl = sender as QValueControl;

            if (qValueCtl != null)
            {
                OnLockStatusChanged(qValueCtl);
            }
        }

        private void qvalcntMain_ValueModified(object sender, EventArgs e)
        {
            this.OnValueModified();
        }

        private void qvalcntMain_ValueChanged(object sender, EventArgs e)
        {
            QValueControl qValueCtl = sender as QValueControl;

            if (qValueCtl != null)
            {
                this.OnValueChanged(qValueCtl);
            }
        }

        private void mnuContext_LockAll_Click(object sender, EventArgs e)
        {  
            this.OnLockAll();
        }

        private void mnuContext_UnlockAll_Click(object sender, EventArgs e)
        {
            this.OnUnlockAll();
        }

        /// <summary>
        /// Validates but, unlike the dialog helpers, does not apply pending edits before running
        /// the hook.
        /// </summary>
        private void ExtraFunctionalityButtonClick(object sender, EventArgs e)
        {
            string message;
            if(Validate(out message) == QValueStatusLevel.Critical)
            {
                MessageBox.Show(this, message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                ExtraFunctionalityOnClick();
            }
        }
        #endregion

        public QValueControl[] QValueControls()
        {
            return qvalcntMain.QValueControls;
        }

        // External interface: allow UI to force recalucation and refresh of the display.
        public void RaiseUpdateCostEvent()
        {
            // Uses the same validity check as Apply, so in a Critical state nothing is raised and
            // the Apply button keeps its state.
            UpdateCostSheet();
        }

        // External interface: allow UI to check whether any values are invalid.
        // Note: design decision: this call will NOT focus the control with the invalid content
        //       as this means that the caller has to get involved in the actions that result from
        //       a control losing focus.
        public QValueStatusLevel Validate(out string message)
        {
            // The message stays empty unless the status is Critical, so warnings produce no text.
            message = string.Empty;
            QValueControl[] invalidControls;
            QValueStatusLevel status = Validate(out invalidControls);
            if(status == QValueStatusLevel.Critical)
            {
                message = "The following values are invalid:" + Environment.NewLine;
                // Example: invalid controls named Length and Width give the header line, then "
                // Length" and "  Width" on separate lines. A control with an empty display name is
                // listed by its Name instead.
                foreach(QValueControl control in invalidControls)
                {
                    QValue qvalue = control.QValue;
                    string displayName = qvalue.DisplayName;
                    if(string.IsNullOrEmpty(displayName))
                    {
                        message += "  " + qvalue.Name + Environment.NewLine;
                    }
                    else
                    {
                        message += "  " + displayName + Environment.NewLine;
                    }
                }
            }
            return status;
        }
    }
}
