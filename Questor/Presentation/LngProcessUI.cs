/*
 * Shows one LNG process, looked up by its process type in a process container, as a bordered panel
 * whose header check box is bound to the process's Enabled value. Subclasses add their own value
 * controls to qvalcntMain and bind them in InitialiseQValueControls. Refresh rebinds all controls
 * only when the looked-up process instance has changed, then validates and reloads the values.
 * Painting hides the panel when there is no process and shows or hides the other controls to match
 * the check box. Value edits and unlocks inside the container are passed on as LngProcessChanged.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.Presentation;
using RalnoTo.Questor.Presentation.QValueControls;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Lng;

namespace RalnoTo.Questor.Presentation
{
    [Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(System.ComponentModel.Design.IDesigner))]
    [DefaultEvent("LngProcessChanged")]
    internal class LngProcessUI : UserControl
    {
        public LngProcessUI()
        {
            InitializeComponent();

            // The designer gives fixed locations and sizes, so docking here makes the border panel
            // fill this control and the container fill the panel at any size.
            pnlBorder.Dock = DockStyle.Fill;
            qvalcntMain.Dock = DockStyle.Fill;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // QValue Event
        [Category("Action")]
        [Description("Occurs when the process is changed (user entry or locking/unlocking.")]
        public event LngProcessChangedEventHandler LngProcessChanged;
        /// <summary>
        /// Nothing is raised without subscribers; the argument is null when the change came from
        /// unlocking a value.
        /// </summary>
        protected void RaiseLngProcessChanged(QValueControl QValueCtlChanged)
        {
            if (LngProcessChanged != null)
            {
                LngProcessChangedEventArgs e = new LngProcessChangedEventArgs(QValueCtlChanged);
                LngProcessChanged(this, e);
            }
        }

        const string _DEFAULT_TITLE = "";
        const ILngProcessContainer _DEFAULT_PROCESS_CONTAINER = null;
        const LngProcessing.LngProcessingSubComponent _DEFAULT_PROCESS_ID = LngProcessing.LngProcessingSubComponent.ProcessDemethaniser;

        string _Title = _DEFAULT_TITLE;
        ILngProcessContainer _ProcessContainer; // no default for interfaces
        LngProcessing.LngProcessingSubComponent _ProcessType = _DEFAULT_PROCESS_ID;
        ILngProcess _ProcessAttached;

        public override void Refresh()
        {
            Refresh(null);
        }
        /// <summary>
        /// InitControls must run first so the controls are bound to the current process before the
        /// container validates and reloads them. The parameterless Refresh passes null here, and
        /// the list of invalid controls is not used.
        /// </summary>
        public void Refresh(QValueControl QValueCtlToIgnore)
        {
            InitControls();

            QValueControl[] aQValueCtlInvalid;
            qvalcntMain.Validate(out aQValueCtlInvalid);

            qvalcntMain.RefreshValues(QValueCtlToIgnore);
            Invalidate();
        }
        private void InitControls()
        {
            ILngProcess process = this.Process;

            // The check is by reference, so repeated refreshes of the same process do not rebind
            // the controls; a removed process, where Process is now null, counts as a change and
            // clears the bindings.
            if (process != _ProcessAttached)
            {
                if (process == null)
                {
                    // the process has been disabled or removed from some other process container, so disable controls on the panel
                    qvalchkEnabled.QValue = null;
                }
                else
                {
                    qvalchkEnabled.QValue = process.Enabled;
                }

                InitialiseQValueControls();


                _ProcessAttached = process;
            }
        }

        protected virtual void InitialiseQValueControls()
        {
        }

        private void InitializeComponent()
        {
            this.qvalchkEnabled = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.qvalcntMain = new QValueControls.QValueContainer();
            this.pnlBorder = new System.Windows.Forms.Panel();
            this.qvalcntMain.SuspendLayout();
            this.pnlBorder.SuspendLayout();
            this.SuspendLayout();
            // 
            // qvalchkEnabled
            // 
            this.qvalchkEnabled.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.qvalchkEnabled.Caption = "Title";
            this.qvalchkEnabled.Dock = System.Windows.Forms.DockStyle.Top;
            this.qvalchkEnabled.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.qvalchkEnabled.Location = new System.Drawing.Point(0, 0);
            this.qvalchkEnabled.Name = "qvalchkEnabled";
            this.qvalchkEnabled.QValue = null;
            this.qvalchkEnabled.Size = new System.Drawing.Size(152, 18);
            this.qvalchkEnabled.TabIndex = 0;
            // 
            // qvalcntMain
            // 
            this.qvalcntMain.ComponentForSynchronisation = null;
            this.qvalcntMain.Controls.Add(this.qvalchkEnabled);
            this.qvalcntMain.Location = new System.Drawing.Point(20, 8);
            this.qvalcntMain.Name = "qvalcntMain";
            this.qvalcntMain.QValue = null;
            this.qvalcntMain.Size = new System.Drawing.Size(152, 72);
            this.qvalcntMain.TabIndex = 1;
            this.qvalcntMain.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalcntMain_ValueChanged);
            this.qvalcntMain.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvalcntMain_LockStatusChanged);
            // 
            // pnlBorder
            // 
            this.pnlBorder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBorder.Controls.Add(this.qvalcntMain);
            this.pnlBorder.Location = new System.Drawing.Point(16, 8);
            this.pnlBorder.Name = "pnlBorder";
            this.pnlBorder.Size = new System.Drawing.Size(196, 92);
            this.pnlBorder.TabIndex = 2;
            // 
            // LngProcessUI
            // 
            this.Controls.Add(this.pnlBorder);
            this.Name = "LngProcessUI";
            this.Size = new System.Drawing.Size(208, 112);
            this.Resize += new System.EventHandler(this.LngProcessUI_Resize);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.LngProcessUI_Paint);
            this.qvalcntMain.ResumeLayout(false);
            this.pnlBorder.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void qvalcntMain_ValueChanged(object sender, EventArgs e)
        {
            QValueControl qvalCtlChanged = sender as QValueControl;
            this.RaiseLngProcessChanged(qvalCtlChanged);
        }

        private void qvalcntMain_LockStatusChanged(object sender, EventArgs e)
        {
            QValueControl qvalCtlChanged = sender as QValueControl;

            // Only a change that leaves the value unlocked is passed on, with a null control;
            // locking raises nothing.
            if (qvalCtlChanged != null && !qvalCtlChanged.QValue.IsLocked)
            {
                this.RaiseLngProcessChanged(null);
            }
        }

        private void LngProcessUI_Paint(object sender, PaintEventArgs e)
        {
            Graphics gfx = e.Graphics;

            // In design mode the panel stays visible even though no container is set, so the
            // layout can still be edited.
            if (this.Process == null && !this.DesignMode)
            {
                // cannot do anything as process is defunct
                pnlBorder.Visible = false;
                gfx.Clear(this.BackColor);
            }
            else
            {
                // The title is copied into the caption here, which is why the Title setter only
                // invalidates.
                qvalchkEnabled.Caption = this._Title;

                // With a null check box value, the other controls keep whatever visibility they
                // already had.
                if (!qvalchkEnabled.QValueIsNull())
                {
                    bool bEnabled = qvalchkEnabled.QValue.ToBoolean();
                    foreach (Control c in qvalcntMain.Controls)
                    {
                        // The check box stays visible so a disabled process can be enabled again.
                        if (c != qvalchkEnabled)
                        {
                            c.Visible = bEnabled;
                        }
                    }
                }

                pnlBorder.Visible = true;
            }
        }

        private void LngProcessUI_Resize(object sender, EventArgs e)
        {
            Invalidate();
        }

        [Category("Appearance")]
        [DefaultValue(_DEFAULT_TITLE)]
        public string Title
        {
            get { return _Title; }
            set { _Title = value; Invalidate(); }
        }

        [Browsable(false)]
        public ILngProcess Process // readonly
        {
            // The lookup runs on every read, so the result follows the current container and type;
            // it is null when either is missing or the type is not in the container.
            get
            {
                ILngProcess oProcess = null;

                if (_ProcessContainer != null && _ProcessContainer.ProcessExists(_ProcessType))
                {
                    oProcess = _ProcessContainer.GetProcess(_ProcessType);
                }

                return oProcess;
            }
        }
        [Browsable(false)]
        [DefaultValue((string)null)]
        public ILngProcessContainer ProcessContainer
        {
            get { return _ProcessContainer; }
            // Setting this only repaints; the controls are rebound to the new process on the next
            // Refresh.
            set { _ProcessContainer = value; Invalidate(); }
        }
        [Browsable(false)]
        [DefaultValue(_DEFAULT_PROCESS_ID)]
        public LngProcessing.LngProcessingSubComponent ProcessType
        {
            get { return _ProcessType; }
            // As with ProcessContainer, the new type takes effect for the bindings only on the
            // next Refresh.
            set { _ProcessType = value; Invalidate(); }
        }

        #region Windows Form Designer generated code

        QValueControls.QValueCheckBox qvalchkEnabled;

        private System.ComponentModel.Container components = null;
        private Panel pnlBorder;
        protected QValueControls.QValueContainer qvalcntMain;

        #endregion
    }

    /// <summary>
    /// Raised by an LngProcessUI when the user changes, locks or unlocks one of its values.
    /// </summary>
    internal delegate void LngProcessChangedEventHandler(object sender, LngProcessChangedEventArgs e);

    /// <summary>
    /// Carries the value control that changed, or null when the event came from unlocking a value.
    /// </summary>
    internal class LngProcessChangedEventArgs : EventArgs
    {
        QValueControls.QValueControl   _QValueCtlChanged;

        public LngProcessChangedEventArgs(QValueControls.QValueControl QValueCtlChanged)
        {
            this._QValueCtlChanged = QValueCtlChanged;
        }

        public QValueControls.QValueControl ControlChanged
        {
            get { return _QValueCtlChanged; }
        }
    }
}
