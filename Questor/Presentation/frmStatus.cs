using System.Drawing;
using System.Windows.Forms;
using RalnoTo.Questor.CoreUI;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// A small borderless window that tells the user what a long-running task is doing. It is
	/// shown modeless and closed (disposed) by its owner when the task ends.
	/// </summary>
	internal class frmStatus : QuestorForm
	{
		private Label lblMessage;

		public frmStatus(string message)
		{
			lblMessage = new Label();
			lblMessage.Dock = DockStyle.Fill;
			lblMessage.TextAlign = ContentAlignment.MiddleCenter;
			lblMessage.Text = message;

			FormBorderStyle = FormBorderStyle.FixedSingle;
			ControlBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(320, 80);
			Text = Application.ProductName;
			Controls.Add(lblMessage);
		}
	}
}
