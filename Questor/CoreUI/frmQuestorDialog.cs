using System;
using System.ComponentModel;
using System.Windows.Forms;
using RalnoTo.Questor.Core.Application;

namespace RalnoTo.Questor.CoreUI
{
    /// <summary>
    /// The base of the program's dialogs: a button panel along the bottom with OK and Cancel, and
    /// an optional help topic shown on F1.
    /// </summary>
    /// <remarks>
    /// Closing the dialog with OK (a button whose DialogResult is OK) calls OnOK first; a derived
    /// dialog cancels the close by setting e.Cancel, and the dialog then stays open. Any other
    /// close (Cancel, Escape, the window's close box) calls OnCancel, where derived dialogs undo
    /// their edits.
    /// </remarks>
    public class frmQuestorDialog : QuestorForm
    {
        #region Designer generated code

        protected internal System.Windows.Forms.Panel pnlButtons;
        protected internal System.Windows.Forms.Button cmdOK;
        protected internal System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.HelpProvider hlpProvider;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.hlpProvider = new System.Windows.Forms.HelpProvider();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.cmdOK);
            this.pnlButtons.Controls.Add(this.cmdCancel);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 228);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(310, 38);
            this.pnlButtons.TabIndex = 100;
            // 
            // cmdOK
            // 
            this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdOK.Location = new System.Drawing.Point(148, 8);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 0;
            this.cmdOK.Text = "OK";
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdCancel.Location = new System.Drawing.Point(228, 8);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 1;
            this.cmdCancel.Text = "Cancel";
            // 
            // frmQuestorDialog
            // 
            this.AcceptButton = this.cmdOK;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(310, 266);
            this.Controls.Add(this.pnlButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmQuestorDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Construction

        public frmQuestorDialog()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// The button that accepts the dialog when the user presses Enter.
        /// </summary>
        [Browsable(false)]
        public Button OKButton
        {
            get { return this.AcceptButton as Button; }
            set { this.AcceptButton = value; }
        }

        /// <summary>
        /// The help file topic (a path inside the help set) that F1 opens for this dialog.
        /// </summary>
        [Browsable(false)]
        [DefaultValue(null)]
        public string HelpTopic
        {
            get { return this.hlpProvider.GetHelpKeyword(this); }
            set { HelpProperty.Topic(this, this.hlpProvider, value); }
        }

        #endregion

        #region Overridables

        /// <summary>
        /// Called when the dialog is about to close with OK. Set e.Cancel to keep it open.
        /// </summary>
        protected virtual void OnOK(CancelEventArgs e)
        {
        }

        /// <summary>
        /// Called when the dialog closes any other way than OK.
        /// </summary>
        protected virtual void OnCancel(CancelEventArgs e)
        {
        }

        #endregion

        #region Event Handling

        /// <summary>
        /// The base places its own OK and Cancel at the right of the button panel; the locations
        /// the derived dialogs' designers give them belong to other layouts.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            this.cmdCancel.Location = new System.Drawing.Point(this.pnlButtons.ClientSize.Width - this.cmdCancel.Width - 7, 8);
            this.cmdOK.Location = new System.Drawing.Point(this.cmdCancel.Left - this.cmdOK.Width - 5, 8);
            base.OnLoad(e);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK)
            {
                this.OnOK(e);
                if (e.Cancel)
                {
                    // Staying open: a later close starts afresh.
                    this.DialogResult = DialogResult.None;
                }
            }
            else
            {
                this.OnCancel(e);
            }

            base.OnFormClosing(e);
        }

        #endregion
    }
}
