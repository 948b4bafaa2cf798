/*
 * Dialog that gathers what a new unit set needs: a title, a description, and a source, either a
 * BuiltInUnitSet value or a path to a unit set file. The constructor fills the combo and checks
 * the built-in option. RefreshControls runs on every change to the title, either option or the
 * custom path. It enables only the controls of the chosen source, and enables OK only when the
 * input can be used. The caller reads the public properties once the dialog closes.
 */
using System;
using System.IO;
using System.Windows.Forms;

using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Application;

namespace RalnoTo.Questor.UserTools.UnitEditor
{
    /// <summary>
    /// Asks for the title and description of a new unit set and the set it starts from: one of the
    /// built-in sets or a custom unit set file.
    /// </summary>
    internal class frmNewUnitSet : QuestorForm
    {
        private Label lblTitle;
        private TextBox txtTitle;
        private Label lblDescription;
        private TextBox txtDescription;
        private GroupBox grpBasedOn;
        private RadioButton optBuiltIn;
        private ComboBox cboBuiltIn;
        private RadioButton optCustom;
        private TextBox txtCustom;
        private Button cmdBrowse;
        private Button cmdOK;
        private Button cmdCancel;

        public frmNewUnitSet()
        {
            InitializeComponent();

            // NotSet is no set to start from.
            foreach (BuiltInUnitSet set in Enum.GetValues(typeof(BuiltInUnitSet)))
            {
                if (set != BuiltInUnitSet.NotSet)
                    cboBuiltIn.Items.Add(set);
            }
            // Selecting index 0 needs at least one BuiltInUnitSet other than NotSet; with an empty
            // combo this assignment throws.
            cboBuiltIn.SelectedIndex = 0;
            // The option starts unchecked, so checking it raises CheckedChanged and runs
            // RefreshControls. That sets the first enabled state, and with an empty title OK
            // starts disabled.
            optBuiltIn.Checked = true;
        }

        public string Title
        {
            get { return txtTitle.Text; }
            set { txtTitle.Text = value; }
        }

        public string Description
        {
            get { return txtDescription.Text; }
            set { txtDescription.Text = value; }
        }

        public bool UseBuiltInUnitSet
        {
            get { return optBuiltIn.Checked; }
        }

        public BuiltInUnitSet BuiltInUnitSet
        {
            // The cast holds because the combo stores the enum values themselves. The DropDownList
            // style keeps SelectedItem to one of those items.
            get { return (BuiltInUnitSet)cboBuiltIn.SelectedItem; }
        }

        public string CustomUnitSetPath
        {
            // The path is returned as typed or picked. Only RefreshControls checks that the file
            // exists, and only to enable OK.
            get { return txtCustom.Text; }
        }

        /// <summary>
        /// OK needs a title, and for a custom set an existing file.
        /// </summary>
        private void RefreshControls(object sender, EventArgs e)
        {
            cboBuiltIn.Enabled = optBuiltIn.Checked;
            txtCustom.Enabled = optCustom.Checked;
            cmdBrowse.Enabled = optCustom.Checked;
            // For example, a title of two spaces trims to empty, so OK stays off whatever the
            // source. A title with the custom option and a path that File.Exists rejects also
            // leaves OK off. File.Exists returns false for an empty path rather than throwing.
            cmdOK.Enabled = txtTitle.Text.Trim().Length > 0 && (optBuiltIn.Checked || File.Exists(txtCustom.Text));
        }

        private void cmdBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                // The filter and default extension are shared constants of frmMain.
                dlg.Filter = frmMain._cFILE_FILTER;
                dlg.DefaultExt = frmMain._cDEFAULT_EXTENSION;
                try
                {
                    // Any failure to get the unit set folder is swallowed, and the dialog opens in
                    // its default folder.
                    dlg.InitialDirectory = UserData.GetUnitSetFolder();
                }
                catch (Exception)
                {
                }

                // Setting the path raises TextChanged, so RefreshControls re-checks the new file
                // at once.
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    txtCustom.Text = dlg.FileName;
            }
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.txtTitle = new TextBox();
            this.lblDescription = new Label();
            this.txtDescription = new TextBox();
            this.grpBasedOn = new GroupBox();
            this.optBuiltIn = new RadioButton();
            this.cboBuiltIn = new ComboBox();
            this.optCustom = new RadioButton();
            this.txtCustom = new TextBox();
            this.cmdBrowse = new Button();
            this.cmdOK = new Button();
            this.cmdCancel = new Button();
            this.grpBasedOn.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(8, 11);
            this.lblTitle.Size = new System.Drawing.Size(72, 16);
            this.lblTitle.Text = "Title:";
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(88, 8);
            this.txtTitle.Size = new System.Drawing.Size(312, 20);
            this.txtTitle.TabIndex = 0;
            this.txtTitle.TextChanged += new EventHandler(this.RefreshControls);
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(8, 37);
            this.lblDescription.Size = new System.Drawing.Size(72, 16);
            this.lblDescription.Text = "Description:";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(88, 34);
            this.txtDescription.Multiline = true;
            this.txtDescription.Size = new System.Drawing.Size(312, 56);
            this.txtDescription.TabIndex = 1;
            // 
            // grpBasedOn
            // 
            this.grpBasedOn.Controls.AddRange(new Control[] { this.optBuiltIn, this.cboBuiltIn, this.optCustom, this.txtCustom, this.cmdBrowse });
            this.grpBasedOn.Location = new System.Drawing.Point(8, 98);
            this.grpBasedOn.Size = new System.Drawing.Size(392, 80);
            this.grpBasedOn.TabIndex = 2;
            this.grpBasedOn.Text = "Based on";
            // 
            // optBuiltIn
            // 
            this.optBuiltIn.Location = new System.Drawing.Point(12, 20);
            this.optBuiltIn.Size = new System.Drawing.Size(120, 20);
            this.optBuiltIn.Text = "Built-in unit set";
            this.optBuiltIn.CheckedChanged += new EventHandler(this.RefreshControls);
            // 
            // cboBuiltIn
            // 
            this.cboBuiltIn.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboBuiltIn.Location = new System.Drawing.Point(140, 20);
            this.cboBuiltIn.Size = new System.Drawing.Size(160, 21);
            // 
            // optCustom
            // 
            this.optCustom.Location = new System.Drawing.Point(12, 48);
            this.optCustom.Size = new System.Drawing.Size(120, 20);
            this.optCustom.Text = "Custom unit set";
            this.optCustom.CheckedChanged += new EventHandler(this.RefreshControls);
            // 
            // txtCustom
            // 
            this.txtCustom.Location = new System.Drawing.Point(140, 48);
            this.txtCustom.Size = new System.Drawing.Size(208, 20);
            this.txtCustom.TextChanged += new EventHandler(this.RefreshControls);
            // 
            // cmdBrowse
            // 
            this.cmdBrowse.Location = new System.Drawing.Point(352, 47);
            this.cmdBrowse.Size = new System.Drawing.Size(28, 22);
            this.cmdBrowse.Text = "...";
            this.cmdBrowse.Click += new EventHandler(this.cmdBrowse_Click);
            // 
            // cmdOK
            // 
            this.cmdOK.DialogResult = DialogResult.OK;
            this.cmdOK.Location = new System.Drawing.Point(244, 188);
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 3;
            this.cmdOK.Text = "OK";
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(325, 188);
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 4;
            this.cmdCancel.Text = "Cancel";
            // 
            // frmNewUnitSet
            // 
            this.AcceptButton = this.cmdOK;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(408, 220);
            this.Controls.AddRange(new Control[] { this.lblTitle, this.txtTitle, this.lblDescription, this.txtDescription,
                this.grpBasedOn, this.cmdOK, this.cmdCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "New unit set";
            this.grpBasedOn.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
