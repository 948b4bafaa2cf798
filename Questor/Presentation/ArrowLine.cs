/*
 * Draws a line across a user control, either straight through its centre or bent at a right angle
 * at the centre, with an optional open arrowhead at one edge. Painting and the public Draw method
 * both go through DrawLine. DrawLine lays out its points from ClientRectangle, shifted by the
 * stored offsets, and then calls DrawArrow when the arrow is shown. Each property setter stores
 * its value and calls Invalidate so that the next paint uses it, and a resize does the same.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace RalnoTo.Questor.Presentation
{
	public class ArrowLine : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.Container components = null;
		private LineDirection _direction;
		private ArrowDirection _arrowDirection = ArrowDirection.Right;
		private System.Drawing.Color _color = System.Drawing.Color.Black;
		private int _penWidth = 1;
		/// <summary>
		/// Length in pixels of each arrowhead arm along both axes, so each arm runs 5 pixels across
		/// and 5 pixels up or down from the tip.
		/// </summary>
		private int arrowOffset = 5;
		private bool _arrowVisible = true;
		private bool _visible = true;
		/// <summary>
		/// Added to every computed x and y coordinate. Both start at zero and only Draw changes
		/// them, and the new values stay in place for later OnPaint calls too.
		/// </summary>
		private int _offsetX = 0;
		private int _offsetY = 0;

		public ArrowLine()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Name = "ArrowLine";
			this.Size = new System.Drawing.Size(150, 108);
			this.Resize += new System.EventHandler(this.ArrowLine_Resize);

		}
		#endregion

		protected override void OnPaint(PaintEventArgs e)
		{
			DrawLine(e.Graphics);
		}

		/// <summary>
		/// Every point is computed from the current ClientRectangle, so without this repaint the
		/// picture would keep the old centre and edges after a resize.
		/// </summary>
		private void ArrowLine_Resize(object sender, System.EventArgs e)
		{
			this.Invalidate();
		}

		private void DrawLine(Graphics g)
		{
			Pen p = new Pen(this._color, this._penWidth);

			int startX = this.ClientRectangle.Left+_offsetX;
			int endX = this.ClientRectangle.Right+_offsetX;
			// Centre row: at the default 150 by 108 size with no offset, 108 - 54 gives 54, and
			// middleX below gives 150 - 75 = 75.
			int middleY = this.ClientRectangle.Bottom - (this.ClientRectangle.Height / 2)+_offsetY;
			int startY = this.ClientRectangle.Top + _offsetY;
			int bottomY = this.ClientRectangle.Bottom + _offsetY;
			int middleX = this.ClientRectangle.Right - (this.ClientRectangle.Width / 2)+_offsetX;

			Point middlePoint = new Point(middleX, middleY);

			switch (_direction)
			{
				case LineDirection.Horizontal:
					g.DrawLine(p, new Point(startX, middleY), new Point(endX, middleY));
					break;
				case LineDirection.Vertical:
					g.DrawLine(p, new Point(middleX, startY), new Point(middleX, bottomY));
					break;
				// Each elbow case draws from the centre of the named top or bottom edge to the
				// middle point, then out to the named side. At the default size, BottomLeft runs
				// from (75,108) up to (75,54) and then across to (0,54).
				case LineDirection.RightAngleBottomLeft:
					g.DrawLine(p, new Point(middleX, bottomY), middlePoint);
					g.DrawLine(p, middlePoint, new Point(startX, middleY));
					break;
				case LineDirection.RightAngleBottomRight:
					g.DrawLine(p, new Point(middleX, bottomY), middlePoint);
					g.DrawLine(p, middlePoint, new Point(endX, middleY));
					break;
				case LineDirection.RightAngleTopLeft:
					g.DrawLine(p, new Point(middleX, startY), middlePoint);
					g.DrawLine(p, middlePoint, new Point(startX, middleY));
					break;
				case LineDirection.RightAngleTopRight:
					g.DrawLine(p, new Point(middleX, startY), middlePoint);
					g.DrawLine(p, middlePoint, new Point(endX, middleY));
					break;
			}

			if (_arrowVisible) 
			{
				DrawArrow(g);
			}
		}

		private void DrawArrow(Graphics g)
		{
			if (ArrowVisible)
			{
				Pen p = new Pen(this._color, this._penWidth);

				// Half the pen width, by integer division, pulls the tip of Down and Right arrows
				// inside the bottom and right edges, which ClientRectangle reports as one past the
				// last pixel. A width of 3 moves the tip 1 pixel, and a width of 1 does not move
				// it.
				int borderOffset = _penWidth / 2;
		
				int startX = this.ClientRectangle.Left+_offsetX;
				int endX = this.ClientRectangle.Right+_offsetX;
				int middleY = this.ClientRectangle.Bottom - (this.ClientRectangle.Height / 2)+_offsetY;
				int startY = this.ClientRectangle.Top + _offsetY;
				int bottomY = this.ClientRectangle.Bottom + _offsetY;
				int middleX = this.ClientRectangle.Right - (this.ClientRectangle.Width / 2)+_offsetX;

				switch(_arrowDirection)
				{
					case ArrowDirection.Up:
						Point drawArrowUpFrom = new Point(middleX, startY);
						g.DrawLine(p, drawArrowUpFrom, OffsetPoint(drawArrowUpFrom, -arrowOffset, arrowOffset));
						g.DrawLine(p, drawArrowUpFrom, OffsetPoint(drawArrowUpFrom, arrowOffset, arrowOffset));
						break;
					case ArrowDirection.Down:
						Point drawArrowDownFrom = new Point(middleX, bottomY-borderOffset);
						g.DrawLine(p, drawArrowDownFrom, OffsetPoint(drawArrowDownFrom, -arrowOffset, -arrowOffset));
						g.DrawLine(p, drawArrowDownFrom, OffsetPoint(drawArrowDownFrom, arrowOffset, -arrowOffset));
						break;
					case ArrowDirection.Left:
						Point drawArrowLeftFrom = new Point(startX, middleY);
						g.DrawLine(p, drawArrowLeftFrom, OffsetPoint(drawArrowLeftFrom, arrowOffset, arrowOffset));
						g.DrawLine(p, drawArrowLeftFrom, OffsetPoint(drawArrowLeftFrom, arrowOffset, -arrowOffset));
						break;
					case ArrowDirection.Right:
						Point drawArrowRightFrom = new Point(endX-borderOffset, middleY);
						g.DrawLine(p, drawArrowRightFrom, OffsetPoint(drawArrowRightFrom, -arrowOffset, arrowOffset));
						g.DrawLine(p, drawArrowRightFrom, OffsetPoint(drawArrowRightFrom, -arrowOffset, -arrowOffset));
						break;
				}
			}
		}

		/// <summary>
		/// Point is a struct, so result is a copy and Offset moves only that copy, leaving the
		/// caller's point unchanged.
		/// </summary>
		private Point OffsetPoint(Point p, int dx, int dy)
		{
			Point result = p;
			result.Offset(dx, dy);
			return result;
		}

		/// <summary>
		/// Paints onto a Graphics supplied by the caller, shifted by offX and offY, outside the
		/// control's own paint cycle. The offsets are kept after the call returns.
		/// </summary>
		public void Draw(Graphics gfx, int offX, int offY)
		{
			_offsetX = offX;
			_offsetY = offY;
			DrawLine(gfx);
			DrawArrow(gfx);
		}

		public LineDirection Direction
		{
			get
			{
				return this._direction;
			}
			set
			{
				this._direction = value;
				this.Invalidate();
			}
		}
		
		public ArrowDirection DirectionArrow
		{
			get
			{
				return this._arrowDirection;
			}
			set
			{
				this._arrowDirection = value;
				this.Invalidate();
			}
		}

		public System.Drawing.Color LineColor
		{
			get
			{
				return _color;
			}
			set
			{
				_color = value;
				this.Invalidate();
			}
		}

		public int PenWidth
		{
			get
			{
				return _penWidth;
			}
			set
			{
				_penWidth = value;
				this.Invalidate();
			}
		}

		public bool ArrowVisible
		{
			get 
			{
				return _arrowVisible;
			}
			set
			{
				_arrowVisible = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Hides the inherited Visible. It stores the flag in _visible, which only this getter
		/// reads, and still forwards the value to the base control so showing and hiding behave as
		/// usual.
		/// </summary>
		public new bool Visible
		{
			get
			{
				return _visible;
			}
			set
			{
				_visible = value;
				base.Visible=value;
			}
		}
	}
}
