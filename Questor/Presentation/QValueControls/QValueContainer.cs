/*
 * Acts as a value control with no value of its own: it finds the QValueControls nested under it by
 * walking ordinary child controls breadth-first, then passes refresh, validation, locking,
 * reset-modified and diagnostic requests down to them, recursing where a child is itself a
 * container. On Load it hooks the lock, value and modified events of the leaf controls found at
 * its level and raises its own events with the leaf as sender. When a value changes or is
 * unlocked, the optional ComponentForSynchronisation recalculates and returns the affected
 * QValues. Only the other controls showing those QValues are refreshed, and
 * _IgnoreValueChangedEvents silences change events during that refresh. Unlocking all raises
 * PreUnlockAll, unlocks the children, optionally recalculates ComponentForUnlockAll and refreshes,
 * then raises PostUnlockAll.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Presentation.QValueControls
{
    /////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// A QValueContainer that contains QValueControls and
    /// other QValueContainers and offers to recursively
    /// act upon them
    /// </summary>
    /////////////////////////////////////////////////////////////////////////
    [DefaultEvent("ValueChanged")]
    [Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(IDesigner))]
    public class QValueContainer : QValueControl
    {
        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Occurs just before an unlock all operation starts.
        /// </summary>
        /////////////////////////////////////////////////////////////////////////
        [Category("QValue"), Description("Occurs just before an unlock all operation starts.")]
        public event EventHandler PreUnlockAll;
        /////////////////////////////////////////////////////////////////////////
        private void RaisePreUnlockAll()
        {
            if (this.PreUnlockAll != null) this.PreUnlockAll(this, EventArgs.Empty);
        }

        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Occurs just after an unlock all operation finishes.
        /// </summary>
        /////////////////////////////////////////////////////////////////////////
        [Category("QValue"), Description("Occurs just after an unlock all operation finishes.")]
        public event EventHandler PostUnlockAll;
        /////////////////////////////////////////////////////////////////////////
        private void RaisePostUnlockAll()
        {
            if (this.PostUnlockAll != null) this.PostUnlockAll(this, EventArgs.Empty);
        }

        #region Constructor & Destructor
        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Create an instance of QValueContainer.
        /// </summary>
        /////////////////////////////////////////////////////////////////////////
        public QValueContainer()
        {
            this.InitializeComponent();
            // ResizeRedraw makes the whole control repaint on every resize, so the design-time
            // border drawn by QValueContainer_Paint follows the new Size instead of leaving stale
            // edges.
            this.ResizeRedraw = true;
        }
        /////////////////////////////////////////////////////////////////////////
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null) this.components.Dispose();
            }
            base.Dispose(disposing);
        }/////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Only Load and Paint are hooked here; the child event wiring waits for
        /// QValueContainer_Load, because QValueControls can only find children that have been added
        /// by then.
        /// </summary>
        private void InitializeComponent()
        {
            this.Name = "QValueContainer";
            this.Size = new System.Drawing.Size(272, 284);
            this.Load += new System.EventHandler(this.QValueContainer_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.QValueContainer_Paint);
        }
        #endregion

        #region Public Methods
        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Refresh the QValueContainer's QValueControls
        /// </summary>
        /////////////////////////////////////////////////////////////////////////
        public void RefreshValues()
        {
            // Each child refreshes through its own RefreshValue; for a nested QValueContainer that
            // override calls RefreshValues again, so the refresh reaches every level.
            foreach (QValueControl QValueCtl in this.QValueControls)
            {
                QValueCtl.RefreshValue();
            }
        }
        /////////////////////////////////////////////////////////////////////////
        public override void RefreshValue()
        {
            // A container has no value of its own, so refreshing it means refreshing its children.
            this.RefreshValues();
        }
        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Refresh ALL of the QValueContainer's QValueControls, but one.
        /// </summary>
        /// <param name="currentQValueCtl">this QValueControl will be ignored</param>
        /////////////////////////////////////////////////////////////////////////
        public void RefreshValue(QValueControl currentQValueCtl)
        {
            this.RefreshValues(currentQValueCtl);
        }
        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Refresh ALL of the QValueContainer's QValueControls, but one.
        /// </summary>
        /// <param name="currentQValueCtl">this QValueControl will be ignored</param>
        /////////////////////////////////////////////////////////////////////////
        public void RefreshValues(QValueControl currentQValueCtl)
        {
            foreach (QValueControl QValueCtl in this.QValueControls)
            {
                // Nested containers receive currentQValueCtl too, so the skipped control is left
                // out by reference comparison wherever it sits in the tree.
                if (QValueCtl != currentQValueCtl)
                {
                    if (QValueCtl is QValueContainer)
                    {
                        ((QValueContainer)QValueCtl).RefreshValue(currentQValueCtl);
                    }
                    else
                    {
                        QValueCtl.RefreshValue();
                    }
                }
            }
        }
        /////////////////////////////////////////////////////////////////////////
        public QValueStatusLevel Validate(out QValueControl[] InvalidControls)
        {
            // maxLevel starts at Information and is only raised by a greater level, so a container
            // with no controls, or only null-valued ones, returns Information and an empty array.
            QValueStatusLevel maxLevel = QValueStatusLevel.Information;
            ArrayList _invalidControls = new ArrayList();

            foreach (QValueControl QValueCtl in this.QValueControls)
            {
                if (QValueCtl is QValueContainer)
                {
                    //If the control is a container, cycle through subcontainers and their controls
                    QValueControl[] subInvalidControls;
                    QValueStatusLevel level = ((QValueContainer)QValueCtl).Validate(out subInvalidControls);
                    // A sub-container's invalid controls are merged only when its own result is
                    // Critical, but its level is folded into maxLevel either way.
                    if (level == QValueStatusLevel.Critical)
                    {
                        foreach (QValueControl ctrl in subInvalidControls)
                        {
                            _invalidControls.Add(ctrl);
                        }
                    }
                    if (level > maxLevel)
                    {
                        maxLevel = level;
                    }
                }
                else
                {
                    //Validation expects a valid QValue, so force validation for this control
                    //Once validation has been forced, the Valid flag will be set accordingly
                    QValueCtl.ValidateQValue();

                    //Ignore null items (don't require validation on them)
                    if (QValueCtl.QValue != null)
                    {
                        //Make sure this control has been validated
                        if (!QValueCtl.IsValid)
                        {
                            // An invalid leaf forces Critical at once; the Status check below can
                            // only raise maxLevel further, never lower it.
                            _invalidControls.Add(QValueCtl);
                            maxLevel = QValueStatusLevel.Critical;
                        }

                        //Record the maximum status level encountered
                        if (QValueCtl.Status.Level > maxLevel)
                        {
                            maxLevel = QValueCtl.Status.Level;
                        }
                    }
                }
            }
            //Return the invalid controls in an array
            InvalidControls = (QValueControl[])_invalidControls.ToArray(typeof(QValueControl));

            return maxLevel;
        }
        /////////////////////////////////////////////////////////////////////////
        public override bool IsValid
        {
            get
            {
                QValueControl[] InvalidControls;
                // Every read runs a full Validate, forcing ValidateQValue on all leaf controls
                // beneath, so reading IsValid repeatedly repeats that work.
                return (this.Validate(out InvalidControls) != QValueStatusLevel.Critical);
            }
        }
        #endregion

        #region Private Members
        /////////////////////////////////////////////////////////////////////////
        private IContainer components;
        /// <summary>
        /// True only while RefreshControls runs; QValueControl_ValueChanged drops events while it
        /// is set, so refreshing dependent controls does not start another recalculation. The flag
        /// gates this container's handler alone, not the handlers of nested containers.
        /// </summary>
        private Boolean _IgnoreValueChangedEvents = false;
        /////////////////////////////////////////////////////////////////////////
        //Recalculates after a value change; the returned list is used to determine
        //if any controls need their values updated
        private IRecalculable _ComponentForSynchronisation = null;
        //Component that recalculates itself after an unlock is done on any control
        //within the container
        private QFieldDevComponent _ComponentForUnlockAll = null;
        #endregion

        #region QValueContainer Methods
        /////////////////////////////////////////////////////////////////////////
        [Browsable(false)]
        public QValueControl[] QValueControls
        {
            get
            {
                ArrayList childrenQValueControls = new ArrayList();

                //Maintain a queue of sibling controls while breadth-first enumerating child controls
                Queue siblingControlsCollections = new Queue();

                //Kick start the queue by enqueuing the controls in this container
                siblingControlsCollections.Enqueue(this.Controls);
                // The walk stops descending at each QValueControl, so a nested QValueContainer is
                // returned but not the controls inside it. Example: this holds panel P and then
                // control A, and P holds B; P's children are queued, A is added, then B, giving
                // [A, B].
                while (siblingControlsCollections.Count > 0)
                {
                    Control.ControlCollection siblingControls = (Control.ControlCollection)siblingControlsCollections.Dequeue();

                    if (siblingControls != null && siblingControls.Count > 0)
                    {
                        foreach (Control siblingControl in siblingControls)
                        {
                            //Check whether the control is QValueControl
                            //Add it to the children controls if so
                            //Otherwise, enqueue its children to search through later
                            if (siblingControl is QValueControl)
                            {
                                childrenQValueControls.Add(siblingControl);
                            }
                            else
                            {
                                siblingControlsCollections.Enqueue(siblingControl.Controls);
                            }
                        }
                    }
                }
                //If no QValueControls have been found, just return an empty array
                return (QValueControl[])childrenQValueControls.ToArray(typeof(QValueControl));
            }
        }
        /////////////////////////////////////////////////////////////////////////
        [Browsable(false)]
        [DefaultValue(null)]
        public IRecalculable ComponentForSynchronisation
        {
            get { return this._ComponentForSynchronisation; }
            // Read on each ValueChanged and LockStatusChanged event, so setting it to null
            // switches recalculation off without unhooking anything.
            set { this._ComponentForSynchronisation = value; }
        }
        /////////////////////////////////////////////////////////////////////////
        [Browsable(false)]
        [DefaultValue(null)]
        public QFieldDevComponent ComponentForUnlockAll
        {
            get { return this._ComponentForUnlockAll; }
            // Only used when Lock unlocks; when it is null the recalculation and refresh are
            // skipped, but PostUnlockAll is still raised.
            set { this._ComponentForUnlockAll = value; }
        }
        /////////////////////////////////////////////////////////////////////////
        public override QValueStatus Status
        {
            get
            {
                // A fresh Normal status with empty text is built on every read whatever the
                // children hold, so a container's Status never reflects them; Validate does.
                QValueStatus valueStatus = new QValueStatus();
                valueStatus.Level = QValueStatusLevel.Normal;
                valueStatus.Text = string.Empty;
                return valueStatus;
            }
        }
        /////////////////////////////////////////////////////////////////////////
        public override void ResetModified()
        {
            // Children are reset before base.ResetModified clears the container's own flag; after
            // this, the next modification of any hooked child raises the container's ValueModified
            // again.
            foreach (QValueControl QValueCtl in this.QValueControls)
            {
                QValueCtl.ResetModified();
            }
            base.ResetModified();
        }
        /////////////////////////////////////////////////////////////////////////
        public override void Lock(Boolean bLock, Boolean suppressEvent)
        {
            //Ignore the request if the container or its parent is disabled
            if (!this.Enabled || !(this.Parent.Enabled))
            {
                // this.Enabled is the shadowing QValueControl.Enabled flag, while Parent.Enabled
                // is the plain Control property; if either is false nothing is locked and no
                // unlock events are raised.
                return;
            }

            if (!bLock)
            {
                // Subscribers see PreUnlockAll before any child's lock state changes.
                this.RaisePreUnlockAll();
            }

            foreach (QValueControl QValueCtl in this.QValueControls)
            {
                // Every child receives suppressEvent as true, whatever value this call was given.
                QValueCtl.Lock(bLock, true);
            }


            if (!bLock)
            {
                if (this._ComponentForUnlockAll != null)
                {
                    // The unlock-all component recalculates first and the children are refreshed
                    // afterwards so they display the recalculated values; PostUnlockAll fires only
                    // after both.
                    this._ComponentForUnlockAll.CalculateMeOnly();
                    this.RefreshValues();
                }

                this.RaisePostUnlockAll();
            }
        }
        /////////////////////////////////////////////////////////////////////////
        public override String GetDiagnosticText()
        {
            String diagnosticText = string.Empty;
            foreach (QValueControl QValueCtl in this.QValueControls)
            {
                string singleQControlDiagnosticText = QValueCtl.GetDiagnosticText();
                // Blank or whitespace texts are dropped and the rest joined by newlines with none
                // leading or trailing; children giving "a", " " and "b" yield "a", a newline, then
                // "b". A nested container contributes its own joined text.
                if (!string.IsNullOrWhiteSpace(singleQControlDiagnosticText))
                {
                    if (diagnosticText != string.Empty)
                    {
                        diagnosticText +=
                            Environment.NewLine +
                            singleQControlDiagnosticText;
                    }
                    else
                    {
                        diagnosticText += singleQControlDiagnosticText;
                    }
                }
            }
            return diagnosticText;
        }
        #endregion

        #region Private Methods
        /////////////////////////////////////////////////////////////////////////
        private void QValueContainer_Load(object sender, System.EventArgs e)
        {
            foreach (QValueControl QValueCtl in this.QValueControls)
            {
                // Only the leaf controls found at this level are hooked; a nested QValueContainer
                // hooks its own leaves in its own Load, and its events are not hooked here.
                // Controls added after Load are not hooked.
                if (!(QValueCtl is QValueContainer))
                {
                    QValueCtl.LockStatusChanged +=
                        new LockStatusChangedEventHandler(this.QValueControl_LockStatusChanged);

                    QValueCtl.ValueChanged +=
                        new ValueChangedEventHandler(this.QValueControl_ValueChanged);

                    QValueCtl.ValueModified +=
                        new ValueModifiedEventHandler(this.QValueControl_ValueModified);
                }
            }
        }
        /////////////////////////////////////////////////////////////////////////
        private void QValueControl_LockStatusChanged(Object sender, System.EventArgs e)
        {
            QValueControl qValueControl = sender as QValueControl;

            if (qValueControl != null)
            {
                // Recalculation runs only when the value is now unlocked and a synchronisation
                // component is set.
                if (!qValueControl.QValue.IsLocked &&
                    this._ComponentForSynchronisation != null)
                {
                    //Recalculate
                    QValue changedQValue = qValueControl.QValue;
                    QValueList changedList = this._ComponentForSynchronisation.Recalculate(changedQValue);
                    // The sender is refreshed here because RefreshControls always skips the
                    // control that started the change.
                    qValueControl.RefreshValue();

                    RefreshControls(this, qValueControl, changedList);
                }

                // Raised with the leaf control as sender, whether or not a recalculation ran.
                this.RaiseLockStatusChanged(qValueControl);
            }
        }
        /////////////////////////////////////////////////////////////////////////
        private void QValueControl_ValueChanged(Object sender, System.EventArgs e)
        {
            // While RefreshControls is refreshing, events are dropped entirely, including the
            // re-raise below.
            if (!_IgnoreValueChangedEvents)
            {
                QValueControl qValueControl = sender as QValueControl;

                if (qValueControl != null)
                {
                    // Invalid values are not passed to Recalculate, but ValueChanged is still
                    // raised; unlike the unlock path, the sender itself is not refreshed.
                    if (qValueControl.IsValid && this._ComponentForSynchronisation != null)
                    {
                        QValue changedQValue = qValueControl.QValue;
                        QValueList changedList = this._ComponentForSynchronisation.Recalculate(changedQValue);

                        RefreshControls(this, qValueControl, changedList);
                    }

                    this.RaiseValueChanged(qValueControl);
                }
            }
        }
        /////////////////////////////////////////////////////////////////////////
        private void RefreshControls(QValueContainer qvalcnt, QValueControl controlChanged, QValueList ChangedList)
        {
            // A null or empty changed list leaves every control untouched and the flag unchanged.
            if (ChangedList != null && ChangedList.Count > 0)
            {
                _IgnoreValueChangedEvents = true;

                //Get all the QValueControls on this container
                var listOfControls = new System.Collections.Generic.List<QValueControl>();
                // GetQValueControls flattens nested containers, so leaves at any depth are
                // candidates, not just those at this level; qvalcnt is this container at both call
                // sites.
                GetQValueControls(qvalcnt, listOfControls);

                //Refresh the controls in this container to reflect the effects of the newly
                //changed quantity - except for the control that initiated this process
                foreach (QValueControl qvalctrl in listOfControls)
                {
                    //Get the qvalue from the control
                    QValue qv = qvalctrl.QValue;
                    //If its not the same control as the changed control, but the changed list has this
                    //qvalue in it, then refresh it
                    if (controlChanged != qvalctrl && IsQValueInList(ChangedList, qv))
                    {
                        // Example: changed list [q1, q3] and leaves A(q1), B(q2), C(q3) with A
                        // starting the change; A is skipped as the sender, B is not listed, so
                        // only C is refreshed.
                        qvalctrl.RefreshValue();
                    }
                }
                _IgnoreValueChangedEvents = false;
            }
        }
        /////////////////////////////////////////////////////////////////////////
        private static bool IsQValueInList(QValueList listToSearch, QValue valueToFind)
        {
            foreach (QValue qv in listToSearch)
            {
                // Linear scan comparing with ==; the first match ends it, so duplicates in the
                // list make no difference.
                if (qv == valueToFind)
                {
                    return true;
                }
            }
            return false;
        }
        /////////////////////////////////////////////////////////////////////////
        private static void GetQValueControls(QValueContainer container, System.Collections.Generic.List<QValueControl> controlsOnContainer)
        {
            //Go through all the controls on the container
            foreach (var control in container.QValueControls)
            {
                // If this is a qvalue container, then recurse to get controls from the child container
                if (control is QValueContainer)
                {
                    // Containers themselves are never added, only their leaves, at any depth.
                    GetQValueControls(control as QValueContainer, controlsOnContainer);
                }
                else
                {
                    //Otherwise, just add this control
                    controlsOnContainer.Add(control);
                }
            }
        }
        /////////////////////////////////////////////////////////////////////////
        private void QValueControl_ValueModified(Object sender, System.EventArgs e)
        {
            QValueControl qValueControl = sender as QValueControl;

            if (qValueControl != null)
            {
                // The container's RaiseValueModified raises ValueModified only on the change from
                // unmodified to modified, so further child edits stay silent until ResetModified
                // clears the container's flag.
                this.RaiseValueModified(qValueControl);
            }
        }


        private void QValueContainer_Paint(object sender, PaintEventArgs e)
        {
            // Drawing happens only in the designer, so at run time the container paints nothing of
            // its own.
            if (DesignMode)
            {
                using ((Graphics)(e.Graphics))
                {
                    using (Font font = new Font("Arial", 10))
                    {
                        using (Pen pen = new Pen(Color.Black))
                        {
                            // Subtracting one keeps the right and bottom edges visible: at 272 by
                            // 284 the rectangle is 271 by 283, so its outline ends on pixel column
                            // 271 and row 283, the last ones inside the control.
                            e.Graphics.DrawRectangle(
                                pen
                                , new Rectangle(new Point(0, 0), this.Size - new Size(1, 1)));
                            e.Graphics.DrawString("QValueContainer: " + this.Name, font, Brushes.Black, ClientRectangle);
                        }
                    }
                }
            }
        }
        #endregion
    }
}
