/*
 * Dialog for one unit set history entry. The Change setter copies the entry's user name, date and
 * comment into the text boxes. The getter writes the edited comment back into the stored entry and
 * returns it, so a caller reads Change after the dialog closes. ReadOnly switches the comment box
 * and the Cancel button together.
 */
using System;
using System.Windows.Forms;

using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.UserTools.UnitEditor
{
    /// <summary>
    /// Shows one history entry of a unit set: who made the change, when, and the comment. The user
    /// name and date are fixed; the comment is typed in unless ReadOnly is set. Written from the
    /// editor's save prompt.
    /// </summary>
    internal class frmChange : QuestorForm
    {
        private Label lblUserName;
        private TextBox txtUserName;
        private Label lblDate;
        private TextBox txtDate;
        private Label lblComment;
        private TextBox txtComment;
        private Button cmdOK;
        private Button cmdCancel;

        /// <summary>
        /// Holds the entry passed in through Change; the typed comment reaches it only when Change
        /// is read.
        /// </summary>
        private QUnitDatabaseHistory.Change _chng;

        public frmChange()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The entry shown. Reading it back takes the comment from the text box.
        /// </summary>
        public QUnitDatabaseHistory.Change Change
        {
            get
            {
                // Reading Change is the only step that moves the typed comment into the entry;
                // until then edits stay in the text box.
                _chng.Comment = txtComment.Text;
                return _chng;
            }
            set
            {
                _chng = value;
                txtUserName.Text = value.UserName;
                // The date is shown with the default ToString format; the box is read-only and
                // never read back, so this text is never parsed.
                txtDate.Text = value.Date.ToString();
                txtComment.Text = value.Comment;
            }
        }

        /// <summary>
        /// True shows the entry only: the comment cannot be edited and Cancel is hidden.
        /// </summary>
        public bool ReadOnly
        {
            // The state lives on the comment box itself, so there is no separate flag to keep in
            // step with it.
            get { return txtComment.ReadOnly; }
            set
            {
                txtComment.ReadOnly = value;
                cmdCancel.Visible = !value;
            }
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.lblUserName = new Label();
            this.txtUserName = new TextBox();
            this.lblDate = new Label();
            this.txtDate = new TextBox();
            this.lblComment = new Label();
            this.txtComment = new TextBox();
            this.cmdOK = new Button();
            this.cmdCancel = new Button();
            this.SuspendLayout();
            // 
            // lblUserName
            // 
            this.lblUserName.Location = new System.Drawing.Point(8, 11);
            this.lblUserName.Size = new System.Drawing.Size(72, 16);
            this.lblUserName.Text = "User name:";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(88, 8);
            this.txtUserName.ReadOnly = true;
            this.txtUserName.Size = new System.Drawing.Size(296, 20);
            this.txtUserName.TabStop = false;
            // 
            // lblDate
            // 
            this.lblDate.Location = new System.Drawing.Point(8, 37);
            this.lblDate.Size = new System.Drawing.Size(72, 16);
            this.lblDate.Text = "Date:";
            // 
            // txtDate
            // 
            this.txtDate.Location = new System.Drawing.Point(88, 34);
            this.txtDate.ReadOnly = true;
            this.txtDate.Size = new System.Drawing.Size(296, 20);
            this.txtDate.TabStop = false;
            // 
            // lblComment
            // 
            this.lblComment.Location = new System.Drawing.Point(8, 63);
            this.lblComment.Size = new System.Drawing.Size(72, 16);
            this.lblComment.Text = "Comment:";
            // 
            // txtComment
            // 
            this.txtComment.Location = new System.Drawing.Point(88, 60);
            this.txtComment.Multiline = true;
            this.txtComment.ScrollBars = ScrollBars.Vertical;
            this.txtComment.Size = new System.Drawing.Size(296, 96);
            this.txtComment.TabIndex = 0;
            // 
            // cmdOK
            // 
            this.cmdOK.DialogResult = DialogResult.OK;
            this.cmdOK.Location = new System.Drawing.Point(228, 168);
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 1;
            this.cmdOK.Text = "OK";
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(309, 168);
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 2;
            this.cmdCancel.Text = "Cancel";
            // 
            // frmChange
            // 
            this.AcceptButton = this.cmdOK;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(392, 200);
            this.Controls.AddRange(new Control[] { this.lblUserName, this.txtUserName, this.lblDate, this.txtDate,
                this.lblComment, this.txtComment, this.cmdOK, this.cmdCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Change comment";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
