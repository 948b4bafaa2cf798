using System;
using System.Windows.Forms;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// Summary description for ContextMenuRequestEventArgs.
	/// </summary>
	public class ContextMenuRequestEventArgs : EventArgs
	{
		/// <summary>
		/// Null until a handler assigns a menu; a null menu means none was supplied.
		/// </summary>
		protected ContextMenu _ContextMenu;

		public ContextMenuRequestEventArgs()
		{
		}

		/// <summary>
		/// Context menu to display for this event. (Right-click menu)
		/// </summary>
		public ContextMenu ContextMenu
		{
			get
			{
				return this._ContextMenu;
			}
			set
			{
				this._ContextMenu = value;
			}
		}
	}

	/// <summary>
	/// Summary description for NodeContextMenuRequestEventArgs.
	/// </summary>
	public class NodeContextMenuRequestEventArgs : ContextMenuRequestEventArgs
	{
		/// <summary>
		/// Defaults to an empty list, so the parameterless constructor never yields null. Passing
		/// null to the other constructor does make NodesSelected null.
		/// </summary>
		protected NodeList _NodesSelected = new NodeList();

		public NodeContextMenuRequestEventArgs()
		{
		}
		public NodeContextMenuRequestEventArgs(NodeList NodesSelected)
		{
			this._NodesSelected = NodesSelected;
		}

		/// <summary>
		/// The Schematic nodes that have been selected.
		/// </summary>
		public NodeList NodesSelected
		{
			get
			{
				return this._NodesSelected;
			}
		}
	}

	/// <summary>
	/// Summary description for LinkContextMenuRequestEventArgs.
	/// </summary>
	public class LinkContextMenuRequestEventArgs : ContextMenuRequestEventArgs
	{
		protected LinkConnection _LinkSelected;

		/// <summary>
		/// The parameterless constructor leaves LinkSelected null.
		/// </summary>
		public LinkContextMenuRequestEventArgs()
		{
		}
		public LinkContextMenuRequestEventArgs(LinkConnection LinkSelected)
		{
			this._LinkSelected = LinkSelected;
		}
		
		/// <summary>
		/// The Schematic link that has been selected.
		/// </summary>
		public LinkConnection LinkSelected
		{
			get
			{
				return this._LinkSelected;
			}
		}
	}

	/// <summary>
	/// Summary description for InfoBoxContextMenuRequestEventArgs.
	/// </summary>
	public class InfoBoxContextMenuRequestEventArgs : ContextMenuRequestEventArgs
	{
		protected InfoBox _InfoBoxSelected;

		/// <summary>
		/// The parameterless constructor leaves InfoBoxSelected null.
		/// </summary>
		public InfoBoxContextMenuRequestEventArgs()
		{
		}
		public InfoBoxContextMenuRequestEventArgs(InfoBox InfoBoxSelected)
		{
			this._InfoBoxSelected = InfoBoxSelected;
		}
		
		/// <summary>
		/// The Schematic infobox that has been selected.
		/// </summary>
		public InfoBox InfoBoxSelected
		{
			get
			{
				return this._InfoBoxSelected;
			}
		}
	}
}
