/*
 * Event argument types for double clicks on a node, a link or an info box, and for moving a group
 * of nodes. Each object is filled by its constructor and exposes only read-only properties.
 */
using System;
using System.Drawing;

namespace RalnoTo.Questor.Presentation
{
	public class NodeDoubleClickEventArgs : System.EventArgs
	{
		protected Node _NodeSelected;

		public NodeDoubleClickEventArgs(Node NodeSelected)
		{
			_NodeSelected = NodeSelected;
		}

		public Node NodeSelected => _NodeSelected;
	}

	public class LinkDoubleClickEventArgs : System.EventArgs
	{
		/// <summary>
		/// Stays null when the one-argument constructor is used.
		/// </summary>
		private LinkCustomArrow _arrow;
		protected LinkConnection _LinkSelected;

		public LinkDoubleClickEventArgs(LinkConnection LinkSelected)
		{
			_LinkSelected = LinkSelected;
		}

		/// <summary>
		/// Chains to the single-argument constructor first, so the link is set before the arrow is
		/// stored.
		/// </summary>
		public LinkDoubleClickEventArgs(LinkConnection LinkSelected, LinkCustomArrow arrow)
			: this(LinkSelected)
		{
			_arrow = arrow;
		}

		public LinkCustomArrow Arrow => _arrow;

		public LinkConnection LinkSelected => _LinkSelected;
	}

	public class InfoBoxDoubleClickEventArgs : EventArgs
	{
		protected InfoBox _InfoBoxSelected;

		public InfoBoxDoubleClickEventArgs(InfoBox InfoBoxSelected)
		{
			_InfoBoxSelected = InfoBoxSelected;
		}

		public InfoBox InfoBoxSelected => _InfoBoxSelected;
	}

	public class NodesMovedEventArgs : System.EventArgs
	{
		protected NodeList _NodesMoved;
		/// <summary>
		/// One Size covers every node in the list rather than one per node.
		/// </summary>
		protected Size _Offset;

		public NodesMovedEventArgs(NodeList NodesMoved, Size Offset)
		{
			_NodesMoved = NodesMoved;
			_Offset = Offset;
		}

		public NodeList NodesMoved => _NodesMoved;

		public Size Offset => _Offset;
	}
}
