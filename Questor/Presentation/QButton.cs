using System.Windows.Forms;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// A stream button of a process diagram: its Text is the stream number, and a click opens
	/// that stream's values. The gas processing report prints every visible QButton of a
	/// diagram form as a button with its text.
	/// </summary>
	public class QButton : Button
	{
		private bool _visible = true;

		/// <summary>
		/// Reports the last value set, even while the form is not shown (the report lays out a
		/// form that is never shown, where Control.Visible reads false).
		/// </summary>
		public new bool Visible
		{
			get { return _visible; }
			set
			{
				_visible = value;
				base.Visible = value;
			}
		}
	}
}
