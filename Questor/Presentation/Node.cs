/*
 * Holds one schematic node: an image, a bounding rectangle, a list of connection points, an
 * optional info box, and selection and highlight flags. Rendering draws the image, then each
 * connection point whose type bits all fall inside the visible mask, then a red frame when
 * selected. Queries build on each other: GetConnectionPoints filters points by a type mask,
 * GetConnections gathers those points' connections, GetConnectedNodes gathers the nodes at their
 * ends, and GetRegion unions the chosen areas into one rectangle. SetPosition moves the info box
 * by the same delta as the node.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace RalnoTo.Questor.Presentation
{
	#region constructors
	/// <summary>
	/// Represents a node in the schematic - each independent item that will appear in the schematic
	/// is represented as a selectable node.
	/// </summary>
	public class Node : ICloneable, IDraggable, ILayeredObject
	{
		private SchematicData _Parent;
		private int _ID;
		private object _Tag;
		private Bitmap _NodeImage;
		protected Rectangle _rect;
		protected bool _bSelected;
		protected bool _Highlighted;
		protected int _ConnectionPointsVisible;
		protected NodeInfoBox _InfoBox;
		private SchematicTooltip _TooltipData;
		protected int _NextConnectionPointID = 1;
		private ConnectionPointList _ConnectionPoints = new ConnectionPointList();

		internal Node(SchematicData Parent, int ID, Bitmap Image)
		{
			Init(Parent, ID, Image, new Point(0, 0));
		}

		internal Node(SchematicData Parent, int ID, Bitmap Image, Point InitialPosition)
		{
			Init(Parent, ID, Image, InitialPosition);
		}

		private void Init(SchematicData Parent, int ID, Bitmap Image, Point InitialPosition)
		{
			_Parent = Parent;
			_ID = ID;
			_NodeImage = Image;
			// The rectangle takes the image's pixel size and starts at the given point, so Image
			// must not be null here.
			_rect = new Rectangle(InitialPosition, _NodeImage.Size);
		}

		public ConnectionPoint AddConnectionPoint(string Name, Size Position, ConnectionPointType Type)
		{
			ConnectionPoint NewPoint = new ConnectionPoint(this, Name, Position, Type);
			_ConnectionPoints.Add(NewPoint);
			return NewPoint;
		}

		public void RemoveConnectionPoint(string ID)
		{
			_ConnectionPoints.Remove(ID);
		}

		public void Render(Graphics gfx)
		{
			RenderAtLocation(gfx, _rect.Location);
		}

		public void RenderWithoutSelection(Graphics gfx)
		{
			// Selection flags on the node and its info box are cleared only for this one draw and
			// then restored, so the picture carries no red frame.
			bool WasSelected = Selected;
			bool InfoBoxWasSelected = false;
			if (_InfoBox != null)
			{
				InfoBoxWasSelected = _InfoBox.Selected;
				_InfoBox.Selected = false;
			}
			Selected = false;
			RenderAtLocation(gfx, _rect.Location);
			if (_InfoBox != null)
			{
				_InfoBox.Selected = InfoBoxWasSelected;
			}
			Selected = WasSelected;
		}

		public void RenderAtLocation(Graphics gfx, Point Location)
		{
			Rectangle DrawRect = new Rectangle(Location, _rect.Size);
			if (_NodeImage != null)
			{
				if (_Highlighted)
				{
					ImageAttributes Attributes = new ImageAttributes();
					// Highlighting draws the same image through a gamma correction of 0.35 instead
					// of changing the bitmap.
					Attributes.SetGamma(0.35f);
					// The three points are the destination's upper-left, upper-right and
					// lower-left corners, which this DrawImage overload takes in place of a
					// rectangle.
					Point[] DestPoints = new Point[] {
						new Point(DrawRect.Left, DrawRect.Top),
						new Point(DrawRect.Right, DrawRect.Top),
						new Point(DrawRect.Left, DrawRect.Bottom) };
					// The node rectangle moved to the origin selects the whole bitmap at its own
					// size as the source.
					Rectangle SourceRect = _rect;
					SourceRect.X = 0;
					SourceRect.Y = 0;
					gfx.DrawImage(_NodeImage, DestPoints, SourceRect, GraphicsUnit.Pixel, Attributes);
				}
				else
				{
					gfx.DrawImage(_NodeImage, DrawRect);
				}

				if (_ConnectionPointsVisible != 0)
				{
					foreach (ConnectionPoint cp in _ConnectionPoints)
					{
						// A point is drawn only when every bit of its type is set in the mask;
						// with a mask of 3, types 1 and 2 are drawn, and with a mask of 2 only
						// type 2 is.
						if (((int)cp.Type & _ConnectionPointsVisible) == (int)cp.Type)
						{
							// Points are placed relative to the given location rather than the
							// stored one, so they follow the node when it is drawn elsewhere.
							cp.RenderAtLocation(gfx, Location);
						}
					}
				}
			}

			if (_bSelected)
			{
				Pen SelectionPen = new Pen(Color.Red);
				SelectionPen.Width = 1f;
				SelectionPen.LineJoin = LineJoin.Round;
				SelectionPen.Alignment = PenAlignment.Inset;
				// The frame starts one pixel above and left of the image so the outline surrounds
				// it.
				Rectangle SelectionRect = new Rectangle(DrawRect.X - 1, DrawRect.Y - 1, DrawRect.Width + 1, DrawRect.Height + 1);
				gfx.DrawRectangle(SelectionPen, SelectionRect);
			}
		}

		public void SetPosition(Point pt)
		{
			if (_InfoBox != null)
			{
				// The delta must be taken from the old location before it is overwritten; moving
				// from (10,10) to (15,30) shifts the box by (5,20).
				_InfoBox.ChangePosition(new Size(pt.X - _rect.Location.X, pt.Y - _rect.Location.Y));
			}
			_rect.Location = pt;
		}

		public ConnectionPoint GetConnectionPoint(string ID)
		{
			// Points are looked up by node ID, a colon and the point ID, so node 7 with point
			// "out" uses "7:out"; a missing point throws instead of returning null.
			string Key = _ID.ToString() + ":" + ID;
			if (_ConnectionPoints.Contains(Key))
			{
				return _ConnectionPoints[_ID.ToString() + ":" + ID];
			}
			throw new ApplicationException(string.Format("Node {0} does not contain connection point {1}.", _ID, ID));
		}

		public ConnectionPointList GetConnectionPoints(int ConnectionPointTypeMask)
		{
			ConnectionPointList RetVal = new ConnectionPointList();
			foreach (ConnectionPoint cp in _ConnectionPoints)
			{
				if (((int)cp.Type & ConnectionPointTypeMask) == (int)cp.Type)
				{
					RetVal.Add(cp);
				}
			}
			return RetVal;
		}

		public ConnectionList GetConnections(int ConnectionTypeMask)
		{
			ConnectionList RetVal = new ConnectionList();
			foreach (ConnectionPoint cp in GetConnectionPoints(ConnectionTypeMask))
			{
				foreach (Connection c in cp.Connections)
				{
					RetVal.Add(c);
				}
			}
			return RetVal;
		}

		public Rectangle GetRegion(NodeArea Area, Graphics gfx)
		{
			Rectangle RetVal = _rect;

			if ((Area & NodeArea.DockedNode) == NodeArea.DockedNode)
			{
				// Docked nodes are those reached through connection points of type mask 2, and
				// their rectangles are added whole.
				foreach (Node n in GetConnectedNodes(2))
				{
					RetVal = Rectangle.Union(RetVal, n.Region);
				}
			}

			if ((Area & NodeArea.InfoBox) == NodeArea.InfoBox && _InfoBox != null && _InfoBox.Visible)
			{
				// Without a Graphics the info box is not refreshed, so its last computed region is
				// used.
				if (gfx != null)
				{
					_InfoBox.Refresh(gfx);
				}
				RetVal = Rectangle.Union(RetVal, _InfoBox.Region);
			}

			if ((Area & NodeArea.DockConnection) == NodeArea.DockConnection || (Area & NodeArea.LinkConnection) == NodeArea.LinkConnection)
			{
				foreach (ConnectionPoint cp in _ConnectionPoints)
				{
					// Link points count only with the LinkConnection flag and dock points only
					// with the DockConnection flag; other point types are never added.
					if (cp.Type == ConnectionPointType.Link)
					{
						if ((Area & NodeArea.LinkConnection) == NodeArea.LinkConnection)
						{
							RetVal = Rectangle.Union(RetVal, cp.ActualRegion(_rect.Location));
						}
					}
					else if (cp.Type == ConnectionPointType.Dock && (Area & NodeArea.DockConnection) == NodeArea.DockConnection)
					{
						RetVal = Rectangle.Union(RetVal, cp.ActualRegion(_rect.Location));
					}
				}
			}

			if ((Area & NodeArea.Link) == NodeArea.Link)
			{
				// Connections found through mask 1 are cast to LinkConnection, and each one adds
				// the region of its own info box.
				foreach (LinkConnection lc in GetConnections(1))
				{
					RetVal = Rectangle.Union(RetVal, lc.GetRegion(LinkArea.InfoBox, gfx));
				}
			}

			return RetVal;
		}

		public Rectangle GetRegion(NodeArea Area)
		{
			return GetRegion(Area, null);
		}

		public NodeList GetConnectedNodes(int ConnectionPointTypeMask)
		{
			NodeList RetVal = new NodeList();
			foreach (Connection c in GetConnections(ConnectionPointTypeMask))
			{
				// Both ends are checked so the node at the other end is found whichever way the
				// connection runs, while this node and repeated IDs are skipped.
				if (c.StartNode != null && !RetVal.Contains(c.StartNode.ID) && c.StartNode.ID != _ID)
				{
					RetVal.Add(c.StartNode);
				}
				if (c.EndNode != null && !RetVal.Contains(c.EndNode.ID) && c.EndNode.ID != _ID)
				{
					RetVal.Add(c.EndNode);
				}
			}
			return RetVal;
		}

		public bool PointInItem(Point pt)
		{
			return _rect.Contains(pt);
		}

		public NodeInfoBox AddInfoBox(ConnectionPoint cp)
		{
			_InfoBox = new NodeInfoBox(cp);
			return _InfoBox;
		}

		public void Refresh()
		{
			_Parent.RefreshNode(this);
		}

		public bool Selected
		{
			get { return _bSelected; }
			set { _bSelected = value; }
		}

		public bool Highlighted
		{
			get { return _Highlighted; }
			set { _Highlighted = value; }
		}

		public int ConnectionPointsVisible
		{
			get { return _ConnectionPointsVisible; }
			set { _ConnectionPointsVisible = value; }
		}

		/// <summary>
		/// Returns the first point in list order that contains the position, or null when none
		/// does.
		/// </summary>
		public ConnectionPoint PointOverConnectionPoint(Point pt)
		{
			ConnectionPoint RetVal = null;
			foreach (ConnectionPoint cp in _ConnectionPoints)
			{
				if (cp.PointInItem(pt))
				{
					RetVal = cp;
					break;
				}
			}
			return RetVal;
		}

		public int ID
		{
			get { return _ID; }
		}

		public object Tag
		{
			get { return _Tag; }
			set { _Tag = value; }
		}

		public Rectangle Region
		{
			get { return _rect; }
		}

		public Image Image
		{
			get { return _NodeImage; }
		}

		public NodeInfoBox InfoBox
		{
			get { return _InfoBox; }
		}

		public bool Visible
		{
			get { return true; }
		}

		internal ISchematicData SchematicData
		{
			get { return _Parent; }
		}

		public object Clone()
		{
			// The copy is shallow: it shares the connection point list, info box, image and parent
			// with the original.
			return MemberwiseClone();
		}

		public void DrawDragImage(Graphics gfx)
		{
			int OldConnectionPointsVisible = _ConnectionPointsVisible;
			// While dragging, only mask-2 points are shown, and the info box is drawn first so the
			// node paints over it.
			_ConnectionPointsVisible = 2;
			if (_InfoBox != null && _InfoBox.Visible)
			{
				_InfoBox.Render(gfx);
			}
			RenderWithoutSelection(gfx);
			_ConnectionPointsVisible = OldConnectionPointsVisible;
		}

		public Rectangle GetDragRegion()
		{
			// The drag area covers the node, its visible info box and its dock points, but not
			// docked nodes or links.
			return GetRegion(NodeArea.InfoBox | NodeArea.DockConnection);
		}

		public SchematicTooltip Tooltip
		{
			get { return _TooltipData; }
			set { _TooltipData = value; }
		}
	}
	#endregion
}
