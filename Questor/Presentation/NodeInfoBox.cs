/*
 * Places an info box beside one connection point, keeping its position as an offset from that
 * point's location. Render draws a gray anti-aliased leader line, places the box at point plus
 * offset, and shifts the Graphics origin to the box so the base InfoBox draws in local
 * coordinates; the old transform is then restored. Setting Visible asks the owning node to refresh
 * through its schematic.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// The info box attached to the connection point of a node.
	/// </summary>
	public class NodeInfoBox : InfoBox
	{
		private ConnectionPoint _AssociatedConnectionPoint;

		/// <summary>
		/// Create an info box associated with a particular connection point.
		/// </summary>
		/// <param name="AssociatedConnectionPoint">The associated connection point.</param>
		public NodeInfoBox(ConnectionPoint AssociatedConnectionPoint)
			: base(AssociatedConnectionPoint.ParentNode.SchematicData)
		{
			_AssociatedConnectionPoint = AssociatedConnectionPoint;
		}

		public void ChangePosition(Size Offset)
		{
			// Called by Node.SetPosition with the node's movement, so the box travels with its
			// node.
			_rect.Offset(Offset.Width, Offset.Height);
		}

		public override void Render(Graphics gfx)
		{
			Pen LinePen = new Pen(Color.Gray);
			SmoothingMode OldSmoothingMode = gfx.SmoothingMode;
			gfx.SmoothingMode = SmoothingMode.AntiAlias;
			// The line runs from the box's stored corner back by the offset, which is where the
			// connection point was when the box was last placed.
			gfx.DrawLine(LinePen, _rect.Location, _rect.Location - _Offset);
			gfx.SmoothingMode = OldSmoothingMode;

			Matrix OldTransform = gfx.Transform;
			GetCurrentSize(gfx);
			// The location is rebuilt from the point; with the point at (100,50) and an offset of
			// (20,-30), the box goes to (120,20).
			_rect.Location = new Point(_AssociatedConnectionPoint.Location.X + _Offset.Width, _AssociatedConnectionPoint.Location.Y + _Offset.Height);
			gfx.TranslateTransform(_rect.Left, _rect.Top);
			base.Render(gfx);
			gfx.Transform = OldTransform;
		}

		public ConnectionPoint AssociatedConnectionPoint
		{
			get { return _AssociatedConnectionPoint; }
		}

		public override Size Offset
		{
			get { return _Offset; }
			set
			{
				_Offset = value;
				// The location is updated with the offset so the region is right before the next
				// render.
				_rect.Location = _AssociatedConnectionPoint.Location + _Offset;
			}
		}

		public override bool Visible
		{
			get { return base.Visible; }
			set
			{
				base.Visible = value;
				_AssociatedConnectionPoint.ParentNode.Refresh();
			}
		}
	}
}
