using System.Windows.Forms;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Presentation.CustomControl
{
	/// <summary>
	/// Raised when a cost sheet closes; Cancel is true when its changes were thrown away.
	/// </summary>
	internal delegate void ClosedEvent(QFieldDevComponent component, bool Cancel);

	/// <summary>
	/// Raised when the cost sheet of a sub-component, opened from a cost sheet, closes; Cancel is
	/// true when its changes were thrown away.
	/// </summary>
	internal delegate void SubComponentClosedEvent(QFieldDevComponent component, bool Cancel);

	/// <summary>
	/// Raised before a cost sheet applies its changes; a handler sets e.Cancel to stop them.
	/// </summary>
	internal delegate void CostSheetPreApplyEvent(object sender, CostSheetPreApplyEventArgs e);

	/// <summary>
	/// An input sheet that is told when a sub-component cost sheet opened from its cost sheet
	/// closes.
	/// </summary>
	internal interface ISubCostSheetNotifications
	{
		void Closed(QFieldDevComponent component, DialogResult result);
	}
}
