using System.Drawing;
using System.Windows.Forms;
using RalnoTo.Questor.CoreUI;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// Edits the text of a schematic annotation. The edited text is read from AnnotationText
	/// after the dialog returns OK.
	/// </summary>
	internal class frmAnnotationEdit : QuestorForm
	{
		private TextBox txtAnnotation;
		private Button btnOK;
		private Button btnCancel;

		public frmAnnotationEdit(string annotationText)
		{
			txtAnnotation = new TextBox();
			txtAnnotation.Multiline = true;
			txtAnnotation.AcceptsReturn = true;
			txtAnnotation.ScrollBars = ScrollBars.Vertical;
			txtAnnotation.Location = new Point(8, 8);
			txtAnnotation.Size = new Size(304, 120);
			txtAnnotation.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			txtAnnotation.Text = annotationText;

			btnOK = new Button();
			btnOK.Text = "OK";
			btnOK.DialogResult = DialogResult.OK;
			btnOK.Location = new Point(156, 136);
			btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

			btnCancel = new Button();
			btnCancel.Text = "Cancel";
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(237, 136);
			btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

			CancelButton = btnCancel;
			FormBorderStyle = FormBorderStyle.Sizable;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(320, 168);
			Controls.Add(txtAnnotation);
			Controls.Add(btnOK);
			Controls.Add(btnCancel);
		}

		/// <summary>
		/// The title of the dialog.
		/// </summary>
		public string Caption
		{
			get { return Text; }
			set { Text = value; }
		}

		/// <summary>
		/// The annotation text as edited.
		/// </summary>
		public string AnnotationText
		{
			get { return txtAnnotation.Text; }
		}
	}
}
