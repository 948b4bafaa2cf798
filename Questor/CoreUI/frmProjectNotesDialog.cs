using System.ComponentModel;
using System.Text;
using log4net;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.CoreUI
{
    /// <summary>
    /// A dialog that works on one project: it carries that project (SpecificProject), shows a
    /// button for the project's notes beside OK/Cancel, and offers to write the values shown to
    /// the log, so a user's inputs can be traced.
    /// </summary>
    public class frmProjectNotesDialog : frmQuestorDialog
    {
        private static readonly ILog _Log = LogManager.GetLogger(typeof(frmProjectNotesDialog));

        private QFieldDevProject _SpecificProject;
        private RalnoTo.Questor.CoreUI.UserNotes.EditProjectNotesButton cmdprjnotesEdit;

        public frmProjectNotesDialog()
        {
            this.cmdprjnotesEdit = new RalnoTo.Questor.CoreUI.UserNotes.EditProjectNotesButton();
            this.cmdprjnotesEdit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.cmdprjnotesEdit.Location = new System.Drawing.Point(8, 6);
            this.cmdprjnotesEdit.Name = "cmdprjnotesEdit";
            this.cmdprjnotesEdit.Size = new System.Drawing.Size(26, 26);
            this.cmdprjnotesEdit.TabIndex = 2;
            this.cmdprjnotesEdit.UseVisualStyleBackColor = true;
            this.cmdprjnotesEdit.Visible = false;
            this.pnlButtons.Controls.Add(this.cmdprjnotesEdit);
        }

        /// <summary>
        /// The project this dialog edits.
        /// </summary>
        [Browsable(false)]
        [DefaultValue(null)]
        public QFieldDevProject SpecificProject
        {
            get { return this._SpecificProject; }
            set
            {
                this._SpecificProject = value;
                // The notes button is offered only once there is a project to keep notes for.
                this.cmdprjnotesEdit.Visible = value != null;
            }
        }

        /// <summary>
        /// Writes the values of every QValue control in the container to the log.
        /// </summary>
        protected void LogFormData(QValueContainer container)
        {
            QValueList values = new QValueList();
            AddValues(container, values);
            this.LogFormData(values);
        }

        /// <summary>
        /// Writes the given values to the log, one line each: name, value, unit and lock.
        /// </summary>
        protected void LogFormData(QValueList values)
        {
            if (!_Log.IsInfoEnabled || values == null)
            {
                return;
            }

            StringBuilder text = new StringBuilder();
            text.Append(this.Text);
            foreach (QValue value in values)
            {
                if (value == null)
                {
                    continue;
                }
                text.AppendLine();
                text.Append("  ").Append(value.Name).Append(" = ").Append(value.ToString());
                if (value.QUnit != null && !string.IsNullOrEmpty(value.QUnit.Abbr))
                {
                    text.Append(' ').Append(value.QUnit.Abbr);
                }
                if (value.IsLocked)
                {
                    text.Append(" (locked)");
                }
            }
            _Log.Info(text.ToString());
        }

        private static void AddValues(QValueContainer container, QValueList values)
        {
            foreach (QValueControl control in container.QValueControls)
            {
                QValueContainer inner = control as QValueContainer;
                if (inner != null)
                {
                    AddValues(inner, values);
                }
                else if (control.QValue != null)
                {
                    values.Append(control.QValue);
                }
            }
        }
    }
}
