/*
 * Two-option welcome dialog: the constructor preselects a radio button, the OK and Cancel buttons
 * set the form's DialogResult, and the caller reads Choice afterwards to learn which option was
 * picked.
 */
using System;
using System.Windows.Forms;

using RalnoTo.Questor.CoreUI;

namespace RalnoTo.Questor.UserTools.UnitEditor
{
    /// <summary>
    /// What the user chose to do first in the welcome dialog.
    /// </summary>
    internal enum WelcomeChoices
    {
        NewUnitSet,
        OpenUnitSet,
    }

    /// <summary>
    /// Shown at start when no unit set was loaded: asks whether to create a new unit set or open
    /// an existing one. Cancel leaves the editor empty.
    /// </summary>
    internal class frmWelcome : QuestorForm
    {
        private Label lblPrompt;
        private RadioButton optNewUnitSet;
        private RadioButton optOpenUnitSet;
        private Button cmdOK;
        private Button cmdCancel;

        public frmWelcome(WelcomeChoices initialChoice)
        {
            // Must run before the Checked assignments, because the radio button fields are null
            // until it creates them.
            InitializeComponent();

            optNewUnitSet.Checked = (initialChoice == WelcomeChoices.NewUnitSet);
            optOpenUnitSet.Checked = (initialChoice == WelcomeChoices.OpenUnitSet);
        }

        public WelcomeChoices Choice
        {
            // Anything other than the open option being checked, including neither button checked,
            // reports NewUnitSet.
            get { return optOpenUnitSet.Checked ? WelcomeChoices.OpenUnitSet : WelcomeChoices.NewUnitSet; }
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.lblPrompt = new Label();
            this.optNewUnitSet = new RadioButton();
            this.optOpenUnitSet = new RadioButton();
            this.cmdOK = new Button();
            this.cmdCancel = new Button();
            this.SuspendLayout();
            // 
            // lblPrompt
            // 
            this.lblPrompt.Location = new System.Drawing.Point(12, 12);
            this.lblPrompt.Size = new System.Drawing.Size(296, 20);
            this.lblPrompt.Text = "What would you like to do?";
            // 
            // optNewUnitSet
            // 
            this.optNewUnitSet.Location = new System.Drawing.Point(24, 40);
            this.optNewUnitSet.Size = new System.Drawing.Size(280, 20);
            this.optNewUnitSet.TabIndex = 0;
            this.optNewUnitSet.Text = "Create a new unit set";
            // 
            // optOpenUnitSet
            // 
            this.optOpenUnitSet.Location = new System.Drawing.Point(24, 64);
            this.optOpenUnitSet.Size = new System.Drawing.Size(280, 20);
            this.optOpenUnitSet.TabIndex = 1;
            this.optOpenUnitSet.Text = "Open an existing unit set";
            // 
            // cmdOK
            // 
            this.cmdOK.DialogResult = DialogResult.OK;
            this.cmdOK.Location = new System.Drawing.Point(152, 100);
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 2;
            this.cmdOK.Text = "OK";
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(233, 100);
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 3;
            this.cmdCancel.Text = "Cancel";
            // 
            // frmWelcome
            // 
            this.AcceptButton = this.cmdOK;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(320, 134);
            this.Controls.AddRange(new Control[] { this.lblPrompt, this.optNewUnitSet, this.optOpenUnitSet, this.cmdOK, this.cmdCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Welcome to the QUE$TOR Unit editor";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
