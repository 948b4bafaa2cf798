using System.Windows.Forms;

namespace RalnoTo.Questor.CoreUI.UserNotes
{
    /// <summary>
    /// Lets the user read and edit the notes of a project.
    /// </summary>
    public class frmProjectNotes : frmQuestorDialog
    {
        private System.Windows.Forms.TextBox txtNotes;

        private void InitializeComponent()
        {
            this.txtNotes = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtNotes
            // 
            this.txtNotes.AcceptsReturn = true;
            this.txtNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNotes.TabIndex = 0;
            // 
            // frmProjectNotes
            // 
            this.AcceptButton = null;
            this.ClientSize = new System.Drawing.Size(480, 360);
            this.Controls.Add(this.txtNotes);
            this.txtNotes.BringToFront();
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MinimumSize = new System.Drawing.Size(320, 240);
            this.Name = "frmProjectNotes";
            this.Text = "Project notes";
            this.ResumeLayout(false);
        }

        private frmProjectNotes()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the notes of the named project for editing. On OK the edited text is in notes
        /// (the caller saves them to the project); on Cancel notes is unchanged.
        /// </summary>
        public static DialogResult Display(IWin32Window owner, string projectName, ProjectNotes notes)
        {
            using (frmProjectNotes form = new frmProjectNotes())
            {
                if (!string.IsNullOrEmpty(projectName))
                {
                    form.Text = "Project notes - " + projectName;
                }
                form.txtNotes.Text = notes.Text;

                DialogResult result = form.ShowDialog(owner);
                if (result == DialogResult.OK)
                {
                    notes.Text = form.txtNotes.Text;
                }
                return result;
            }
        }
    }
}
