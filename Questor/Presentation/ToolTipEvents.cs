/*
 * Event argument types for tooltip requests on a node, a link or an info box. The abstract base
 * holds the tooltip data and a cancel flag. Its Title and Text properties read and write straight
 * through to that data, so a handler's edits land on the same SchematicTooltip object that Tooltip
 * returns. Each subclass adds the diagram element the request is about.
 */
using System;

namespace RalnoTo.Questor.Presentation
{
	public abstract class TooltipRequestEventArgs : EventArgs
	{
		/// <summary>
		/// Starts false; a handler can set it to true.
		/// </summary>
		private bool _Cancel = false;
		protected SchematicTooltip _TooltipData;

		/// <summary>
		/// Leaves _TooltipData null, and Title and Text dereference it, so tooltip data must exist
		/// before they are used.
		/// </summary>
		protected TooltipRequestEventArgs()
		{ }

		internal TooltipRequestEventArgs(SchematicTooltip TooltipData)
		{
			_TooltipData = TooltipData;
		}

		/// <summary>
		/// Builds a new SchematicTooltip from the two strings, whereas the other constructor keeps
		/// the reference it is passed.
		/// </summary>
		internal TooltipRequestEventArgs(string Title, string Text)
		{
			_TooltipData = new SchematicTooltip(Title, Text);
		}

		public bool Cancel
		{
			get => _Cancel;
			set => _Cancel = value;
		}

		public string Title
		{
			get => _TooltipData.Title;
			set => _TooltipData.Title = value;
		}

		public string Text
		{
			get => _TooltipData.Text;
			set => _TooltipData.Text = value;
		}

		public SchematicTooltip Tooltip => _TooltipData;
	}

	public class NodeTooltipRequestEventArgs : TooltipRequestEventArgs
	{
		private Node _Node;

		/// <summary>
		/// Private, so outside code cannot create one without tooltip data.
		/// </summary>
		private NodeTooltipRequestEventArgs() : base()
		{ }

		internal NodeTooltipRequestEventArgs(SchematicTooltip TooltipData, Node nod)
			: base(TooltipData)
		{
			_Node = nod;
		}

		internal NodeTooltipRequestEventArgs(string Title, string Text, Node nod)
			: base(Title, Text)
		{
			_Node = nod;
		}

		public Node Node => _Node;
	}

	public class LinkTooltipRequestEventArgs : TooltipRequestEventArgs
	{
		private LinkCustomArrow _arrow;
		private LinkConnection _Link;

		private LinkTooltipRequestEventArgs() : base()
		{ }

		internal LinkTooltipRequestEventArgs(SchematicTooltip TooltipData, LinkConnection lnk)
			: base(TooltipData)
		{
			_Link = lnk;
		}

		/// <summary>
		/// Chains to the two-argument constructor; Arrow stays null when only that one is used.
		/// </summary>
		internal LinkTooltipRequestEventArgs(SchematicTooltip TooltipData, LinkConnection lnk, LinkCustomArrow arrow)
			: this(TooltipData, lnk)
		{
			_arrow = arrow;
		}

		public LinkCustomArrow Arrow => _arrow;

		public LinkConnection Link => _Link;
	}

	public class InfoBoxTooltipRequestEventArgs : TooltipRequestEventArgs
	{
		private InfoBox _InfoBox;

		/// <summary>
		/// Private, like the matching node and link constructors, so every instance starts with
		/// tooltip data.
		/// </summary>
		private InfoBoxTooltipRequestEventArgs() : base()
		{ }

		internal InfoBoxTooltipRequestEventArgs(SchematicTooltip TooltipData, InfoBox ibx)
			: base(TooltipData)
		{
			_InfoBox = ibx;
		}

		internal InfoBoxTooltipRequestEventArgs(string Title, string Text, InfoBox ibx)
			: base(Title, Text)
		{
			_InfoBox = ibx;
		}

		public InfoBox InfoBox => _InfoBox;
	}
}
