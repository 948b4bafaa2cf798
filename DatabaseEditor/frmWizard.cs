/*
 * Shows a modal choice of two options and turns the dialog result and the checked radio button
 * into a WizardResult.
 */
using System;
using System.Windows.Forms;

namespace RalnoTo.Questor.UserTools.DatabaseEditor
{
	/// <summary>
	/// What the user chose to do in the start wizard.
	/// </summary>
	internal enum WizardResult
	{
		CreateNewDb,
		OpenDb,
		Cancel,
	}

	/// <summary>
	/// The first dialog of the editor: create a new database from a template, open an existing
	/// one, or do neither.
	/// </summary>
	internal class frmWizard : RalnoTo.Questor.CoreUI.QuestorForm
	{
		private Label lblPrompt;
		private RadioButton optNew;
		private RadioButton optOpen;
		private Button cmdOK;
		private Button cmdCancel;

		private frmWizard()
		{
			InitializeComponent();
			// Preselected, so pressing OK straight away opens an existing database.
			optOpen.Checked = true;
		}

		/// <summary>
		/// Shows the wizard over the owner and returns the choice; closing it cancels.
		/// </summary>
		public static WizardResult ShowWizard( IWin32Window owner )
		{
			using ( frmWizard wizard = new frmWizard() )
			{
				// Any result but OK, including the close box, maps to Cancel; the using block
				// disposes the form after its choice is read.
				if ( wizard.ShowDialog( owner ) != DialogResult.OK )
					return WizardResult.Cancel;

				return wizard.optNew.Checked ? WizardResult.CreateNewDb : WizardResult.OpenDb;
			}
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblPrompt = new Label();
			this.optNew = new RadioButton();
			this.optOpen = new RadioButton();
			this.cmdOK = new Button();
			this.cmdCancel = new Button();
			this.SuspendLayout();
			// 
			// lblPrompt
			// 
			this.lblPrompt.Location = new System.Drawing.Point( 12, 12 );
			this.lblPrompt.Size = new System.Drawing.Size( 296, 20 );
			this.lblPrompt.Text = "What would you like to do?";
			// 
			// optNew
			// 
			this.optNew.Location = new System.Drawing.Point( 24, 40 );
			this.optNew.Size = new System.Drawing.Size( 280, 20 );
			this.optNew.TabIndex = 0;
			this.optNew.Text = "Create a new database from a template";
			// 
			// optOpen
			// 
			this.optOpen.Location = new System.Drawing.Point( 24, 64 );
			this.optOpen.Size = new System.Drawing.Size( 280, 20 );
			this.optOpen.TabIndex = 1;
			this.optOpen.Text = "Open an existing database";
			// 
			// cmdOK
			// 
			this.cmdOK.DialogResult = DialogResult.OK;
			this.cmdOK.Location = new System.Drawing.Point( 152, 100 );
			this.cmdOK.Size = new System.Drawing.Size( 75, 23 );
			this.cmdOK.TabIndex = 2;
			this.cmdOK.Text = "OK";
			// 
			// cmdCancel
			// 
			this.cmdCancel.DialogResult = DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point( 233, 100 );
			this.cmdCancel.Size = new System.Drawing.Size( 75, 23 );
			this.cmdCancel.TabIndex = 3;
			this.cmdCancel.Text = "Cancel";
			// 
			// frmWizard
			// 
			this.AcceptButton = this.cmdOK;
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size( 320, 134 );
			this.Controls.AddRange( new Control[] { this.lblPrompt, this.optNew, this.optOpen, this.cmdOK, this.cmdCancel } );
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "QUE$TOR database editor";
			this.ResumeLayout( false );
		}
		#endregion
	}
}
