using System;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// Parts of a node that Node.GetRegion adds to the node's own rectangle.
	/// </summary>
	[Flags]
	public enum NodeArea
	{
		DockedNode = 1,
		InfoBox = 2,
		DockConnection = 4,
		LinkConnection = 8,
		Link = 16
	}

	/// <summary>
	/// Parts of a link that LinkConnection.GetRegion adds to the box spanned by its end points.
	/// </summary>
	[Flags]
	public enum LinkArea
	{
		InfoBox = 1
	}

	/// <summary>
	/// Kinds of connection point. The values are bits: a mask of them (see ConnectionType) picks
	/// the points whose type lies wholly inside the mask.
	/// </summary>
	[Flags]
	public enum ConnectionPointType
	{
		Link = 1,
		Dock = 2
	}

	/// <summary>
	/// Kinds of connection between nodes. The values match ConnectionPointType, so that
	/// (int)ConnectionType serves as the mask of Node.GetConnections and GetConnectionPoints.
	/// </summary>
	[Flags]
	public enum ConnectionType
	{
		None = 0,
		Link = ConnectionPointType.Link,
		Dock = ConnectionPointType.Dock,
		AllConnections = Link | Dock
	}

	/// <summary>
	/// Connection point masks used when a link is drawn between two nodes.
	/// </summary>
	internal static class NodeConnectionPoint
	{
		/// <summary>
		/// The points a link may start or end on.
		/// </summary>
		public const int CP_OUT = (int)ConnectionPointType.Link;
	}

	/// <summary>
	/// How a link is routed between its end points: one straight line, or two legs at a right
	/// angle, horizontal first or vertical first.
	/// </summary>
	public enum LinkType
	{
		Direct,
		HthenV,
		VthenH,

		// The names other versions of the program give the same three routes.
		Straight = Direct,
		StraightLine = Direct,
		HorizontalThenVertical = HthenV,
		HorzThenVert = HthenV,
		VerticalThenHorizontal = VthenH,
		VertThenHoriz = VthenH,
		VerticalHorizontal = VthenH
	}

	/// <summary>
	/// Where the direction arrow of a link is drawn.
	/// </summary>
	public enum Arrowhead
	{
		None,
		Start,
		Middle,
		End,
		Custom,

		// The names other versions of the program give the same places.
		NoArrow = None,
		Arrow = End,
		ArrowOnEnd = End,
		HeadOnEnd = End
	}

	/// <summary>
	/// What a mouse action at a point does to an info box. A point outside the box is no
	/// operation, so Outside and None are one value.
	/// </summary>
	public enum InfoBoxOperation
	{
		None = 0,
		Outside = None,
		Inside,
		Move,
		SizeHorizontally,
		SizeVertically
	}

	/// <summary>
	/// The dimension of an info box that keeps its size when the text changes.
	/// </summary>
	public enum InfoBoxDimension
	{
		None,
		Width,
		Height
	}
}
