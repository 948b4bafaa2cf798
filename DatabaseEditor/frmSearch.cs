/*
 * Collects the search text and, on a first search, loads every table of the database while the
 * dialog is still open. The click handler attaches two progress handlers to the database only
 * while LoadAllTables runs, and those handlers drive the bar.
 */
using System;
using System.Windows.Forms;

namespace RalnoTo.Questor.UserTools.DatabaseEditor
{
	/// <summary>
	/// Asks for the text to search the database for. A first search needs every table of the
	/// database loaded, so OK loads them, showing the progress, before the dialog closes.
	/// </summary>
	internal class frmSearch : RalnoTo.Questor.CoreUI.QuestorForm
	{
		private Label lblSearch;
		internal TextBox txtSearch;
		private ProgressBar pbarLoad;
		private Button cmdOK;
		private Button cmdCancel;

		private bool _firstSearch;
		private QDBFile _database;

		public frmSearch( bool firstSearch, QDBFile database )
		{
			InitializeComponent();
			_firstSearch = firstSearch;
			_database = database;
		}

		private void cmdOK_Click( object sender, EventArgs e )
		{
			// Later searches have nothing to load; the button's DialogResult closes the dialog
			// either way.
			if ( !_firstSearch )
				return;

			Cursor.Current = Cursors.WaitCursor;
			pbarLoad.Visible = true;
			_database.SetProgressBarMaximum += new QSetProgBarMaxEventHandler( Database_SetProgressBarMaximum );
			_database.UpdateProgressBar += new QProgBarEventHandler( Database_UpdateProgressBar );
			try
			{
				_database.LoadAllTables();
			}
			finally
			{
				// Removed in finally, so even a failed load leaves the database holding no handler
				// on this form.
				_database.SetProgressBarMaximum -= new QSetProgBarMaxEventHandler( Database_SetProgressBarMaximum );
				_database.UpdateProgressBar -= new QProgBarEventHandler( Database_UpdateProgressBar );
				Cursor.Current = Cursors.Default;
			}
		}

		private void Database_SetProgressBarMaximum( int maximum )
		{
			pbarLoad.Value = 0;
			pbarLoad.Maximum = maximum;
		}

		private void Database_UpdateProgressBar( int value )
		{
			// Clamped because a Value above Maximum throws; with Maximum 10, a report of 12 shows
			// 10.
			pbarLoad.Value = Math.Min( value, pbarLoad.Maximum );
			// Repaints at once, since the UI thread is busy in LoadAllTables and handles no paint
			// messages until it returns.
			pbarLoad.Refresh();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblSearch = new Label();
			this.txtSearch = new TextBox();
			this.pbarLoad = new ProgressBar();
			this.cmdOK = new Button();
			this.cmdCancel = new Button();
			this.SuspendLayout();
			// 
			// lblSearch
			// 
			this.lblSearch.Location = new System.Drawing.Point( 8, 11 );
			this.lblSearch.Size = new System.Drawing.Size( 72, 16 );
			this.lblSearch.Text = "Find what:";
			// 
			// txtSearch
			// 
			this.txtSearch.Location = new System.Drawing.Point( 88, 8 );
			this.txtSearch.Size = new System.Drawing.Size( 224, 20 );
			this.txtSearch.TabIndex = 0;
			// 
			// pbarLoad
			// 
			this.pbarLoad.Location = new System.Drawing.Point( 8, 40 );
			this.pbarLoad.Size = new System.Drawing.Size( 304, 12 );
			this.pbarLoad.Visible = false;
			// 
			// cmdOK
			// 
			this.cmdOK.DialogResult = DialogResult.OK;
			this.cmdOK.Location = new System.Drawing.Point( 156, 60 );
			this.cmdOK.Size = new System.Drawing.Size( 75, 23 );
			this.cmdOK.TabIndex = 1;
			this.cmdOK.Text = "Search";
			this.cmdOK.Click += new EventHandler( this.cmdOK_Click );
			// 
			// cmdCancel
			// 
			this.cmdCancel.DialogResult = DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point( 237, 60 );
			this.cmdCancel.Size = new System.Drawing.Size( 75, 23 );
			this.cmdCancel.TabIndex = 2;
			this.cmdCancel.Text = "Cancel";
			// 
			// frmSearch
			// 
			this.AcceptButton = this.cmdOK;
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size( 320, 92 );
			this.Controls.AddRange( new Control[] { this.lblSearch, this.txtSearch, this.pbarLoad, this.cmdOK, this.cmdCancel } );
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Search";
			this.ResumeLayout( false );
			this.PerformLayout();
		}
		#endregion
	}
}
