using System;
using System.ComponentModel;
using System.Windows.Forms;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.CoreUI
{
    /// <summary>
    /// The base of the dialogs that edit further inputs of one component: the QValue controls sit
    /// in qvalcntMain, above the OK/Cancel buttons.
    /// </summary>
    /// <remarks>
    /// A value changed in a control makes ComponentForSynchronisation recalculate and the
    /// controls showing the values it changed refresh (see QValueContainer). The container's
    /// context menu locks or unlocks every value. OK is refused while a value is invalid, with a
    /// message naming the invalid values.
    /// </remarks>
    public class frmQValueComponentExtraInputBase : frmQuestorDialog
    {
        #region Designer generated code

        protected RalnoTo.Questor.Presentation.QValueControls.QValueContainer qvalcntMain;
        private System.Windows.Forms.ContextMenu mnuContext;
        private System.Windows.Forms.MenuItem mnuContext_LockAll;
        private System.Windows.Forms.MenuItem mnuContext_UnlockAll;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.qvalcntMain = new RalnoTo.Questor.Presentation.QValueControls.QValueContainer();
            this.mnuContext = new System.Windows.Forms.ContextMenu();
            this.mnuContext_LockAll = new System.Windows.Forms.MenuItem();
            this.mnuContext_UnlockAll = new System.Windows.Forms.MenuItem();
            this.SuspendLayout();
            // 
            // qvalcntMain
            // 
            this.qvalcntMain.ContextMenu = this.mnuContext;
            this.qvalcntMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qvalcntMain.Location = new System.Drawing.Point(0, 0);
            this.qvalcntMain.Name = "qvalcntMain";
            this.qvalcntMain.Size = new System.Drawing.Size(310, 228);
            this.qvalcntMain.TabIndex = 0;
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
            // frmQValueComponentExtraInputBase
            // 
            this.Controls.Add(this.qvalcntMain);
            this.qvalcntMain.BringToFront();
            this.Name = "frmQValueComponentExtraInputBase";
            this.ResumeLayout(false);
        }

        #endregion

        #region Construction

        /// <summary>
        /// The component whose inputs the dialog edits (null for the designer).
        /// </summary>
        protected QFieldDevComponent _qfdc;

        /// <summary>
        /// The component's properties, when it is a technical engine (else null).
        /// </summary>
        protected QProperties _Properties;

        public frmQValueComponentExtraInputBase()
        {
            InitializeComponent();
        }

        public frmQValueComponentExtraInputBase(QFieldDevComponent component)
            : this()
        {
            this._qfdc = component;
            this.qvalcntMain.ComponentForUnlockAll = component;

            IQTechnicalEngine engine = component as IQTechnicalEngine;
            if (engine != null)
            {
                this._Properties = engine.Properties;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Recalculates after the user changes or unlocks a value.
        /// </summary>
        [Browsable(false)]
        [DefaultValue(null)]
        public IRecalculable ComponentForSynchronisation
        {
            get { return this.qvalcntMain.ComponentForSynchronisation; }
            set { this.qvalcntMain.ComponentForSynchronisation = value; }
        }

        #endregion

        #region Overridables

        /// <summary>
        /// Refuses OK while a value is invalid, naming the invalid values.
        /// </summary>
        protected override void OnOK(CancelEventArgs e)
        {
            base.OnOK(e);

            string message;
            if (!e.Cancel && !this.ValidateValues(out message))
            {
                MessageBox.Show(this, message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
            }
        }

        protected virtual void OnLockAll()
        {
            this.qvalcntMain.Lock(true, false);
        }

        /// <summary>
        /// Unlocks every value; the component recalculates and the controls refresh.
        /// </summary>
        protected virtual void OnUnlockAll()
        {
            this.qvalcntMain.Lock(false, false);
        }

        #endregion

        #region Validation

        /// <summary>
        /// Validates every value shown. When one is invalid, message lists them ("The following
        /// values are invalid:", then each display name, or name, on its own line).
        /// </summary>
        /// <returns>True when no value is invalid.</returns>
        protected bool ValidateValues(out string message)
        {
            message = string.Empty;
            QValueControl[] invalidControls;
            if (this.qvalcntMain.Validate(out invalidControls) != QValueStatusLevel.Critical)
            {
                return true;
            }

            message = "The following values are invalid:" + Environment.NewLine;
            foreach (QValueControl control in invalidControls)
            {
                string displayName = control.QValue.DisplayName;
                message += "  " + (string.IsNullOrEmpty(displayName) ? control.QValue.Name : displayName) + Environment.NewLine;
            }
            return false;
        }

        #endregion

        #region Event Handling

        private void mnuContext_LockAll_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                this.OnLockAll();
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void mnuContext_UnlockAll_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                this.OnUnlockAll();
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        #endregion
    }
}
