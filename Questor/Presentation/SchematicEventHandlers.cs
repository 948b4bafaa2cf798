/*
 * Declares one delegate type per Schematic event. Each delegate takes the sender and that event's
 * own EventArgs class, so a handler written for one event cannot be attached to another.
 */
namespace RalnoTo.Questor.Presentation
{
	// Handlers of the events raised by the Schematic control and its data.
	public delegate void AddLinkFinishedEventHandler(object sender, AddLinkFinishedEventArgs e);
	/// <summary>
	/// Every Finished delegate has the same shape; only the argument class differs, and that class
	/// carries whatever result the event reports.
	/// </summary>
	public delegate void MoveLinkFinishedEventHandler(object sender, MoveLinkFinishedEventArgs e);
	public delegate void AddNodeFinishedEventHandler(object sender, AddNodeFinishedEventArgs e);
	public delegate void DuplicateNodesFinishedEventHandler(object sender, DuplicateNodesFinishedEventArgs e);
	public delegate void AddCanvasInfoBoxFinishedEventHandler(object sender, AddCanvasInfoBoxFinishedEventArgs e);
	public delegate void DockConnectionCreatedEventHandler(object sender, DockConnectionCreatedEventArgs e);
	/// <summary>
	/// The node, link and info box each get their own context-menu, double-click and tooltip
	/// delegate, so each kind of item is handled separately.
	/// </summary>
	public delegate void NodeContextMenuRequestEventHandler(object sender, NodeContextMenuRequestEventArgs e);
	public delegate void LinkContextMenuRequestEventHandler(object sender, LinkContextMenuRequestEventArgs e);
	public delegate void InfoBoxContextMenuRequestEventHandler(object sender, InfoBoxContextMenuRequestEventArgs e);
	public delegate void NodeDoubleClickEventHandler(object sender, NodeDoubleClickEventArgs e);
	public delegate void LinkDoubleClickEventHandler(object sender, LinkDoubleClickEventArgs e);
	public delegate void InfoBoxDoubleClickEventHandler(object sender, InfoBoxDoubleClickEventArgs e);
	public delegate void NodesMovedEventHandler(object sender, NodesMovedEventArgs e);
	/// <summary>
	/// Selection uses two delegates, one before the change and one after it, and a handler must
	/// subscribe to each separately.
	/// </summary>
	public delegate void BeforeSelectionChangeEventHandler(object sender, BeforeSelectionChangeEventArgs e);
	public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
	public delegate void ValidateConnectionEventHandler(object sender, ValidateConnectionEventArgs e);
	public delegate void PickNodeConnectionPointsForLinkEventHandler(object sender, PickNodeConnectionPointsForLinkEventArgs e);
	public delegate void NodeTooltipRequestEventHandler(object sender, NodeTooltipRequestEventArgs e);
	public delegate void LinkTooltipRequestEventHandler(object sender, LinkTooltipRequestEventArgs e);
	public delegate void InfoBoxTooltipRequestEventHandler(object sender, InfoBoxTooltipRequestEventArgs e);
	public delegate void CanvasAreaChangedEventHandler(object sender, CanvasAreaChangedEventArgs e);
}
