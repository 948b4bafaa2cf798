/*
 * Info box tied to one link and placed relative to the link's MidPoint: its rectangle is centred
 * on that point, then moved by Offset. The position is recomputed whenever Offset is set, Region
 * is read or the box is rendered, so it follows the link's current endpoints. Render draws a grey
 * leader line from the box corner to the midpoint, then lets the base class draw the contents in
 * box-local coordinates.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;

namespace RalnoTo.Questor.Presentation
{
    public class LinkInfoBox : InfoBox
    {
        private LinkConnection _AssociatedLink;
        private double _DistanceAlongLink = 0.5;

        public LinkInfoBox(LinkConnection AssociatedLink)
          : base(AssociatedLink.StartNode.SchematicData)
        {
            this._AssociatedLink = AssociatedLink;
        }

        /// <summary>
        /// Example: midpoint (100,50), Offset (20,-10) and size 40 x 20 give top-left (100,30),
        /// which puts the box centre at (120,40).
        /// </summary>
        private Point LocationFromOffset
        {
            get
            {
                Point startPoint = this._AssociatedLink.MidPoint;
                Size size = this._rect.Size;
                return new Point(startPoint.X + this._Offset.Width - size.Width / 2, startPoint.Y + this._Offset.Height - size.Height / 2);
            }
        }

        public override void Render(Graphics gfx)
        {
            Matrix transform = gfx.Transform;
            Point startPoint = this._AssociatedLink.MidPoint;
            // LocationFromOffset reads _rect.Size, so the location is set only after
            // GetCurrentSize has run.
            this.GetCurrentSize(gfx);
            this._rect.Location = this.LocationFromOffset;
            Pen pen = new Pen(Color.Gray);
            SmoothingMode smoothingMode = gfx.SmoothingMode;
            gfx.SmoothingMode = SmoothingMode.AntiAlias;
            gfx.DrawLine(pen, this._rect.Location, startPoint);
            gfx.SmoothingMode = smoothingMode;
            // Translating to the box corner lets the base Render draw in local coordinates; the
            // transform saved at the start is restored afterwards.
            gfx.TranslateTransform((float)this._rect.Left, (float)this._rect.Top);
            base.Render(gfx);
            gfx.Transform = transform;
        }

        public LinkConnection AssociatedLink
        {
            get
            {
                return this._AssociatedLink;
            }
        }

        public double DistanceAlongLink
        {
            get
            {
                return this._DistanceAlongLink;
            }
            set
            {
                this._DistanceAlongLink = value;
            }
        }

        public override Size Offset
        {
            get
            {
                return this._Offset;
            }
            set
            {
                this._Offset = value;
                this._rect.Location = this.LocationFromOffset;
            }
        }

        /// <summary>
        /// Recomputes the location on every read, so callers such as LinkConnection.GetRegion get
        /// the position for the link's current midpoint.
        /// </summary>
        public override Rectangle Region
        {
            get
            {
                this._rect.Location = this.LocationFromOffset;
                return this._rect;
            }
        }
    }
}
