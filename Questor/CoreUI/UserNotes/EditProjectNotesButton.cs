using System;
using System.ComponentModel;
using System.Windows.Forms;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.SharedResources;

namespace RalnoTo.Questor.CoreUI.UserNotes
{
    /// <summary>
    /// A small button showing the notes icon that opens the notes of a project for editing and
    /// saves them back on OK. The project is the one given, else the one of the
    /// frmProjectNotesDialog the button sits on.
    /// </summary>
    public class EditProjectNotesButton : Button
    {
        private QFieldDevProject _Project;

        public EditProjectNotesButton()
        {
            this.Image = ResourceRetriever.GetIcon16x16(Constants.ImageName_ProjectNotes).ToBitmap();
            this.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// The project whose notes the button edits.
        /// </summary>
        [Browsable(false)]
        [DefaultValue(null)]
        public QFieldDevProject Project
        {
            get { return this._Project; }
            set { this._Project = value; }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);

            QFieldDevProject project = this._Project;
            if (project == null)
            {
                frmProjectNotesDialog dialog = this.FindForm() as frmProjectNotesDialog;
                if (dialog != null)
                {
                    project = dialog.SpecificProject;
                }
            }
            if (project == null)
            {
                return;
            }

            ProjectNotes notes = new ProjectNotes(project);
            string projectName = project.FieldDevProfile.Properties["ProjectName"].ToString();
            if (frmProjectNotes.Display(this.FindForm(), projectName, notes) == DialogResult.OK)
            {
                notes.SaveToProject(project);
            }
        }
    }
}
