using System;
using System.Drawing;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// Fixed point in an item where connections come in contact with that item.
	/// </summary>
	/// <remarks>
	/// Does not know its location (i.e. absolute coordinates) since it doesn't store a
	/// reference to its parent node.  Instead, its parent node must be asked for this information.
	/// </remarks>
	public class ConnectionPoint : ICloneable
	{
		// Private ReadOnly data members
		/// <summary>
		/// Stores a unique string ID for the ConnectionPoint.
		/// </summary>
		private readonly string _ID;
	
		/// <summary>
		/// Stores a unique string generated from the node's ID and the connection point name.
		/// </summary>
		/// <remarks>
		/// This value should be unique in any complete schematic, as 2 connection points on the same
		/// node must have different names and the node IDs should each be unique.
		/// </remarks>
		private readonly string _UniqueID;
	
		/// <summary>
		/// Stores a reference to the node this connection point is a part of.
		/// </summary>
		private readonly Node _ParentNode;
	
		/// <summary>
		/// Stores the name of the connection point.
		/// </summary>
		/// <remarks>
		/// This value should be uniqye for each connection point in a given node.
		/// </remarks>
		private readonly string _Name;

		// Member fields
		/// <summary>
		/// Stores the Position (offset) of the ConnectionPoint from the Parent Node's origin.
		/// </summary>
		private Size _Position;
	
		/// <summary>
		/// Stores the ConnectionPointType flags of this ConnectionPoint.
		/// </summary>
		private ConnectionPointType _Type;
	
		/// <summary>
		/// Indicates whether this ConnectionPoint is highlighted or not.
		/// </summary>
		/// <remarks>
		/// Used during debugging.
		/// </remarks>
		private bool _Highlighted;
	
		/// <summary>
		/// Indicates whether this ConnectionPoint is allowed to appear or accept Connections.
		/// </summary>
		private bool _Active = true;
	
		/// <summary>
		/// Stores a list of Connection objects that connect to this ConnectionPoint.
		/// </summary>
		private ConnectionList _Connections = new ConnectionList();

		// Constructors
		/// <summary>
		/// Initializes a new ConnectionPoint object from the specified components.
		/// </summary>
		public ConnectionPoint(Node ParentNode, string Name, Size Position, ConnectionPointType Type)
		{
			_ParentNode = ParentNode;
			_Name = Name;
			// ID is just the Name, so it is unique only within one node. UniqueID adds the node ID
			// in front.
			_ID = _Name;
			// For example, node ID 12 and name "In" give "12:In". ParentNode must not be null, or
			// this line throws NullReferenceException.
			_UniqueID = _ParentNode.ID.ToString() + ":" + _Name;
			_Position = Position;
			_Type = Type;
			_Highlighted = false;
		}

		/// <summary>
		/// Renders a ConnectionPoint as part of a compound rectangle, giving the origin.
		/// </summary>
		public void Render(Graphics gfx)
		{
			// Uses the parent's current region, so the point is drawn wherever the node now is.
			RenderAtLocation(gfx,_ParentNode.Region.Location);
		}
		
		/// <summary>
		/// Renders a ConnectionPoint as part of a compound rectangle, giving the origin.
		/// </summary>
		public void RenderAtLocation(Graphics gfx, Point Location)
		{
			// if active, otherwise do not draw it
			if (_Active)
			{
				// Location is the node origin. The point's own offset is added inside
				// ActualRegion.
				Rectangle rectRegion = ActualRegion(Location);
                gfx.DrawRectangle(new Pen(Color.Black), rectRegion);

				if (_Highlighted)
					gfx.FillRectangle(Brushes.White,rectRegion);
				else
					gfx.FillRectangle(Brushes.Yellow,rectRegion);
			}
		}

		/// <summary>
		/// Gets the region occupied by the ConnectionPoint.
		/// </summary>
		/// <remarks>
		/// The resulting point returned is in absolute coordinates.
		/// </remarks>
		public Rectangle ActualRegion(Point Origin)
		{
			// Link points take up a single pixel at their exact position. All other points get an
			// 8x8 box starting 3 px up and left. For example, position (10,10) gives the box (7,7)
			// to (15,15), so it extends 3 px before the position and 5 px after.
			if ((_Type & ConnectionPointType.Link) == ConnectionPointType.Link)
				return new Rectangle(Origin + _Position, new Size(1,1));
			else
				return new Rectangle(Origin + _Position - new Size(3,3), new Size(8,8));
		}
		
		/// <summary>
		/// Gets or sets the active state of a connection point.
		/// </summary>
		/// <remarks>
		/// Inactive connections can not renderthemselves, nor be seen.  They also
		/// never accept Connections, so you can never drag a Connection to/from them.
		/// </remarks>
		public bool Active
		{
			get
			{
				return _Active;
			}
			set
			{
				// This flag only decides whether RenderAtLocation draws. Connections already in
				// Connections are kept.
				_Active = value;
			}
		}

		/// <summary>
		/// Returns a unique ID identifying the connection in the parent node.
		/// </summary>
		public string ID
		{
			get
			{
				return _ID;
			}
		}

		/// <summary>
		/// Returns a globally unique ID for this ConnectionPoint.
		/// </summary>
		public string UniqueID
		{
			get
			{
				return _UniqueID;
			}
		}

		/// <summary>
		/// Gets the Connection Point's textual name.
		/// </summary>
		public string Name
		{
			get
			{
				return _Name;
			}
		}

		/// <summary>
		/// Gets the ConnectionPoint's parent node
		/// </summary>
		public Node ParentNode
		{
			get
			{
				return _ParentNode;
			}
		}
	
		/// <summary>
		/// Gets or sets a flag indicating whether the ConnectionPoint is highlighted or not.
		/// </summary>
		public bool Highlighted
		{
			get
			{
				return _Highlighted;
			}
			set
			{
				_Highlighted = value;
			}
		}

		/// <summary>
		/// Gets the offset of the ConnectionPoint within the node.
		/// </summary>
		public Size Offset
		{
			get
			{
				return _Position;
			}
		}

		/// <summary>
		/// Gets the location of the ConnectionPoint
		/// </summary>
		public Point Location
		{
			get
			{
				// Absolute position, recalculated from the parent node on each read, so it follows
				// node moves.
				return _ParentNode.Region.Location + _Position;
			}
		}

		/// <summary>
		/// Gets or sets the ConnectionPointType flags for the ConnectionPoint.
		/// </summary>
		public ConnectionPointType Type
		{
			get
			{
				return _Type;
			}
			set
			{
				_Type = value;
			}
		}

		/// <summary>
		/// Determines if a point lies within the ConnectionPoint.
		/// </summary>
		/// <remarks>
		/// ConnectionPoint contains node-based coordinates, whereas absolute
		/// coordinates are required to check for the point, so the node's
		/// location must be used to adjust the point.
		/// </remarks>
		public bool PointInItem(Point pt)
		{
			Rectangle rectRegion = ActualRegion(_ParentNode.Region.Location);
			// Right and Bottom are tested inclusively, unlike Rectangle.Contains. A 1x1 Link
			// region therefore accepts a 2x2 pixel area, and an 8x8 box accepts 9x9.
			return (pt.X >= rectRegion.Left && pt.X <= rectRegion.Right && pt.Y >= rectRegion.Top && pt.Y <= rectRegion.Bottom);
		}

		/// <summary>
		/// Gets the actual region of the ConnectionPoint relative to the Node and not absolute coordinates.
		/// </summary>
		public Rectangle Region
		{
			get
			{
				// Origin (0,0) gives the region relative to the node instead of in absolute
				// coordinates.
				return ActualRegion(new Point(0,0));
			}
		}

		/// <summary>
		/// Gets the ConnectionList collection that contains all connections to the ConnectionPoint.
		/// </summary>
		public ConnectionList Connections
		{
			get
			{
				return _Connections;
			}
		}

		// ICloneable Members

		public object Clone()
		{
			// Shallow copy: the clone shares the same ConnectionList and ParentNode as the
			// original, so connections added through either one appear in both.
			return this.MemberwiseClone();
		}

		// Private constants
		private const int _cWIDTH = 8;
		private const int _cHEIGHT = 8;
	
	}
}
