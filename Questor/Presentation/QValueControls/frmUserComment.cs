/*
 * Modal dialog for entering one user comment, reachable only through the static Show because the
 * constructor is private. Show fills the text box, runs the dialog and returns the dialog result
 * with the text, which is null unless OK was chosen. OK is disabled while the box is empty.
 */
namespace RalnoTo.Questor.Presentation.QValueControls
{
	public class frmUserComment : RalnoTo.Questor.CoreUI.QuestorForm
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.TextBox txtComment;

		private frmUserComment()
		{
			//This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		public static Output Show(System.Windows.Forms.IWin32Window owner, string initialComment)
		{
			// The using block disposes the form only after its text has been read, so the comment
			// is returned even though the form is gone.
			using(frmUserComment frm = new frmUserComment())
			{
				frm.txtComment.Text = initialComment;
				System.Windows.Forms.DialogResult result = frm.ShowDialog(owner);

				string comment = null;
				if(result == System.Windows.Forms.DialogResult.OK)
					comment = frm.txtComment.Text;

				Output output = new Output();
				output.Result = result;
				output.Comment = comment;
				return output;
			}
		}

		public struct Output
		{
			public System.Windows.Forms.DialogResult Result;
			public string Comment;
		}

		/// <summary>
		/// Called from TextChanged and from Shown; the Shown call covers an empty initial comment,
		/// where setting the text raised no change and OK would otherwise start enabled.
		/// </summary>
		private void RefreshEnabling()
		{
			cmdOK.Enabled = (txtComment.Text.Length > 0);
		}

		private void txtComment_TextChanged(object sender, System.EventArgs e)
		{
			RefreshEnabling();
		}

		private void frmUserComment_Shown(object sender, System.EventArgs e)
		{
			RefreshEnabling();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.cmdCancel = new System.Windows.Forms.Button();
			this.cmdOK = new System.Windows.Forms.Button();
			this.txtComment = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// cmdCancel
			// 
			this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(232, 38);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(75, 23);
			this.cmdCancel.TabIndex = 8;
			this.cmdCancel.Text = "Cancel";
			// 
			// cmdOK
			// 
			this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdOK.Location = new System.Drawing.Point(151, 38);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(75, 23);
			this.cmdOK.TabIndex = 7;
			this.cmdOK.Text = "OK";
			// 
			// txtComment
			// 
			this.txtComment.AcceptsReturn = true;
			this.txtComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtComment.Location = new System.Drawing.Point(12, 12);
			this.txtComment.MaxLength = 1024;
			this.txtComment.Name = "txtComment";
			this.txtComment.Size = new System.Drawing.Size(295, 20);
			this.txtComment.TabIndex = 6;
			this.txtComment.TextChanged += new System.EventHandler(this.txtComment_TextChanged);
			// 
			// frmUserComment
			// 
			this.AcceptButton = this.cmdOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(319, 70);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.cmdCancel,
																		  this.cmdOK,
																		  this.txtComment});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmUserComment";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "User comment";
			this.Shown += new System.EventHandler(this.frmUserComment_Shown);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
