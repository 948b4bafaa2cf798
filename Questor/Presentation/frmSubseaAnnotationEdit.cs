using System.Windows.Forms;
using RalnoTo.Questor.CoreUI;

namespace RalnoTo.Questor.Presentation
{
    /// <summary>
    /// Edits the text of an annotation on the subsea schematic. Written from its caller (frmMain):
    /// it opens with the annotation's text and, on OK, gives the edited text back.
    /// </summary>
    internal class frmSubseaAnnotationEdit : frmQuestorDialog
    {
        private TextBox txtAnnotation;

        public frmSubseaAnnotationEdit(string annotationText)
        {
            InitializeComponent();
            txtAnnotation.Text = annotationText;
        }

        /// <summary>
        /// Gets the annotation text as edited.
        /// </summary>
        public string AnnotationText => txtAnnotation.Text;

        private void InitializeComponent()
        {
            this.txtAnnotation = new System.Windows.Forms.TextBox();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            this.txtAnnotation.AcceptsReturn = true;
            this.txtAnnotation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAnnotation.Multiline = true;
            this.txtAnnotation.Name = "txtAnnotation";
            this.txtAnnotation.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtAnnotation.TabIndex = 0;
            this.Controls.Add(this.txtAnnotation);
            this.Controls.SetChildIndex(this.txtAnnotation, 0);
            this.Name = "frmSubseaAnnotationEdit";
            this.Text = "Annotation";
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
