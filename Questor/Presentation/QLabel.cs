using System.Windows.Forms;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// A label of a process diagram (a product or stream name at the end of an arrow). The gas
	/// processing report prints every visible QLabel of a diagram form as boxed, centred text.
	/// </summary>
	public class QLabel : Label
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
