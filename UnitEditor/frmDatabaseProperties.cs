/*
 * Dialog for a unit set's name, description and history. The constructor fills the boxes and the
 * history list from the QUnitDatabase it is given and keeps that object. cmdOK_Click then writes
 * the two boxes into it; Cancel writes nothing back.
 */
using System;
using System.Windows.Forms;

using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.UserTools.UnitEditor
{
    /// <summary>
    /// Shows the name, description and change history of a unit set. OK writes the name and
    /// description back to the set; the history is only shown.
    /// </summary>
    internal class frmDatabaseProperties : QuestorForm
    {
        private Label lblName;
        private TextBox txtName;
        private Label lblDescription;
        private TextBox txtDescription;
        private Label lblHistory;
        private ListView lvwHistory;
        private Button cmdOK;
        private Button cmdCancel;

        /// <summary>
        /// The set being shown; cmdOK_Click writes the name and description into it.
        /// </summary>
        private QUnitDatabase _qud;

        public frmDatabaseProperties(QUnitDatabase qud)
        {
            InitializeComponent();

            _qud = qud;
            txtName.Text = qud.Name;
            txtDescription.Text = qud.Description;

            // A read-only set can be looked at but not changed.
            txtName.ReadOnly = qud.ReadOnly;
            txtDescription.ReadOnly = qud.ReadOnly;
            cmdOK.Enabled = !qud.ReadOnly;

            // One row per entry, in the order History yields them, filling the Date, User and
            // Comment columns; the date uses the default ToString format.
            foreach (QUnitDatabaseHistory.Change chng in qud.History)
            {
                lvwHistory.Items.Add(new ListViewItem(new string[] { chng.Date.ToString(), chng.UserName, chng.Comment }));
            }
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            // Runs before the dialog closes, because cmdOK carries DialogResult.OK; for a
            // read-only set the button is disabled.
            _qud.Name = txtName.Text;
            _qud.Description = txtDescription.Text;
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.lblName = new Label();
            this.txtName = new TextBox();
            this.lblDescription = new Label();
            this.txtDescription = new TextBox();
            this.lblHistory = new Label();
            this.lvwHistory = new ListView();
            this.cmdOK = new Button();
            this.cmdCancel = new Button();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(8, 11);
            this.lblName.Size = new System.Drawing.Size(72, 16);
            this.lblName.Text = "Name:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(88, 8);
            this.txtName.Size = new System.Drawing.Size(392, 20);
            this.txtName.TabIndex = 0;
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
            this.txtDescription.Size = new System.Drawing.Size(392, 56);
            this.txtDescription.TabIndex = 1;
            // 
            // lblHistory
            // 
            this.lblHistory.Location = new System.Drawing.Point(8, 98);
            this.lblHistory.Size = new System.Drawing.Size(72, 16);
            this.lblHistory.Text = "History:";
            // 
            // lvwHistory
            // 
            this.lvwHistory.Columns.Add("Date", 120);
            this.lvwHistory.Columns.Add("User", 90);
            this.lvwHistory.Columns.Add("Comment", 170);
            this.lvwHistory.FullRowSelect = true;
            this.lvwHistory.Location = new System.Drawing.Point(88, 98);
            this.lvwHistory.Size = new System.Drawing.Size(392, 140);
            this.lvwHistory.TabIndex = 2;
            this.lvwHistory.View = View.Details;
            // 
            // cmdOK
            // 
            this.cmdOK.DialogResult = DialogResult.OK;
            this.cmdOK.Location = new System.Drawing.Point(324, 248);
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 3;
            this.cmdOK.Text = "OK";
            this.cmdOK.Click += new EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(405, 248);
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 4;
            this.cmdCancel.Text = "Cancel";
            // 
            // frmDatabaseProperties
            // 
            this.AcceptButton = this.cmdOK;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(488, 280);
            this.Controls.AddRange(new Control[] { this.lblName, this.txtName, this.lblDescription, this.txtDescription,
                this.lblHistory, this.lvwHistory, this.cmdOK, this.cmdCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Unit set properties";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
