using System;
using System.Windows.Forms;

namespace RalnoTo.Questor.UserTools.QProjectEditor
{
	/// <summary>
	/// A small window with a progress bar, shown while the project editor works through a run of
	/// steps.
	/// </summary>
	internal class frmProgress : RalnoTo.Questor.CoreUI.QuestorForm
	{
		private ProgressBar pbrProgress;

		public frmProgress(int maximum)
		{
			InitializeComponent();
			pbrProgress.Maximum = Math.Max(maximum, 0);
		}

		/// <summary>
		/// The number of steps done; values beyond the range are held at its ends.
		/// </summary>
		public int UpdateProgress
		{
			set
			{
				pbrProgress.Value = Math.Min(Math.Max(value, pbrProgress.Minimum), pbrProgress.Maximum);
				pbrProgress.Refresh();
			}
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.pbrProgress = new ProgressBar();
			this.SuspendLayout();
			// 
			// pbrProgress
			// 
			this.pbrProgress.Location = new System.Drawing.Point(12, 12);
			this.pbrProgress.Size = new System.Drawing.Size(296, 20);
			// 
			// frmProgress
			// 
			this.ClientSize = new System.Drawing.Size(320, 44);
			this.ControlBox = false;
			this.Controls.Add(this.pbrProgress);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Please wait...";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
