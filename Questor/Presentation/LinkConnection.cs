/*
 * Draws and hit-tests one link between two connection points on a schematic. A link takes one of
 * three shapes: a straight line (Direct), an elbow that goes vertical then horizontal (VthenH), or
 * one that goes horizontal then vertical (HthenV). Render picks a pen from the selection state and
 * draws the shape. It then adds either an open chevron at the start, middle or end, or a set of
 * filled, labelled custom arrows, and finally the optional info box. CalculateCustomArrowPositions
 * splits the custom arrows between the two halves of the path and spaces them evenly on each. A
 * call to it with a Graphics caches the result, and GetCustomArrowAtPoint searches that cache, so
 * clicks find arrows where the last such call put them. PointInLink gives the clickable area and
 * GetRegion the repaint bounds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Runtime.CompilerServices;

namespace RalnoTo.Questor.Presentation
{
    public class LinkConnection : Connection, ILayeredObject
    {
        private const int _CLICK_TOLERANCE = 6;
        private const int _ARROWHEAD_SIZE = 4;
        /// <summary>
        /// Start, Middle and End draw an open chevron with the link's pen, Custom draws the
        /// CustomArrows collection instead, and any other value draws no arrow.
        /// </summary>
        private Arrowhead _DirectionArrowhead;
        /// <summary>
        /// Selects the path shape in PointInLink, Render, MidPoint and arrow placement; a value
        /// other than Direct, VthenH or HthenV draws no line and is never hit.
        /// </summary>
        private LinkType _Type;
        private bool _Selected;
        /// <summary>
        /// Null until AddInfoBox and again after RemoveInfoBox; the box is drawn or measured only
        /// while its Visible is true.
        /// </summary>
        private LinkInfoBox _InfoBox;
        private SchematicTooltip _TooltipData;
        private bool _Active = true;
        private Color _Color = Color.Black;
        private Color _ColorWhenSelected = Color.Red;
        private int _Width = 2;
        private int _WidthWhenSelected = 3;
        /// <summary>
        /// Slack added to half the current pen width in PointInLink; with the defaults that is 6 +
        /// 2/2 = 7 unselected and 6 + 3/2 = 7 selected, by integer division.
        /// </summary>
        private int _ClickTolerance = 6;
        /// <summary>
        /// Arrow placements from the last CalculateCustomArrowPositions call made with a Graphics;
        /// GetCustomArrowAtPoint reads only this list.
        /// </summary>
        private List<CustomArrowPositionInfo> _customArrowsLastRendered = new List<CustomArrowPositionInfo>();

        public LinkConnection(int ID, ConnectionPoint Start, ConnectionPoint End)
          : base(ID, Start, End)
        {
            // The property setter is private, so callers add arrows to this instance rather than
            // replacing it.
            this.CustomArrows = new LinkCustomArrowCollection();
        }

        /// <summary>
        /// Hit-tests pt against the drawn path widened by num1 on every side; Between is strict, so
        /// a point lying exactly on the padded edge of an axis band is a miss.
        /// </summary>
        public bool PointInLink(Point pt)
        {
            int num1;
            if (this._Selected)
            {
                num1 = this._ClickTolerance + this._WidthWhenSelected / 2;
            }
            else
            {
                num1 = this._ClickTolerance + this._Width / 2;
            }

            switch (this._Type)
            {
                case LinkType.Direct:
                    // Starting above num1 makes the test fail for any point outside the padded
                    // bounding box of the segment, where the distance is never computed.
                    double d2 = num1 + 1;
                    if ((LinkConnection.Between(pt.X, Math.Min(this.StartPoint.X, this.EndPoint.X) - num1, Math.Max(this.StartPoint.X, this.EndPoint.X) + num1)) && (LinkConnection.Between(pt.Y, Math.Min(this.StartPoint.Y, this.EndPoint.Y) - num1, Math.Max(this.StartPoint.Y, this.EndPoint.Y) + num1)))
                    {
                        // Cross product of (End - Start) and (pt - Start); dividing it by the
                        // segment length gives the perpendicular distance to the line. Example:
                        // Start (0,0), End (10,0), pt (5,3) gives num2 = 0*5 - 10*3 = -30 and num3
                        // = 10, so the distance is 3, a hit with tolerance 7. When Start equals
                        // End both values are 0, and the NaN result makes the comparison false.
                        double num2 = (double)((this.EndPoint.Y - this.StartPoint.Y) * (pt.X - this.StartPoint.X)) - (double)((this.EndPoint.X - this.StartPoint.X) * (pt.Y - this.StartPoint.Y));
                        double num3 = Math.Sqrt(Math.Pow((double)(this.EndPoint.X - this.StartPoint.X), 2.0) + Math.Pow((double)(this.EndPoint.Y - this.StartPoint.Y), 2.0));
                        d2 = Math.Abs(num2 / num3);
                    }

                    return d2 <= (double)num1;

                // The first leg is a vertical band around StartPoint.X spanning the Y range, and
                // the second is a horizontal band around EndPoint.Y spanning the X range. They
                // meet at the corner (StartPoint.X, EndPoint.Y), the same corner Render draws
                // through.
                case LinkType.VthenH:
                    if ((LinkConnection.Between(pt.X, this.StartPoint.X - num1, this.StartPoint.X + num1)) && (LinkConnection.Between(pt.Y, Math.Min(this.StartPoint.Y, this.EndPoint.Y) - num1, Math.Max(this.StartPoint.Y, this.EndPoint.Y) + num1)))
                    {
                        return true;
                    }

                    if ((LinkConnection.Between(pt.X, Math.Min(this.StartPoint.X, this.EndPoint.X) - num1, Math.Max(this.StartPoint.X, this.EndPoint.X) + num1)) && (LinkConnection.Between(pt.Y, this.EndPoint.Y - num1, this.EndPoint.Y + num1)))
                    {
                        return true;
                    }
                    break;

                // Mirror of VthenH: a horizontal band along StartPoint.Y, then a vertical band
                // along EndPoint.X, meeting at (EndPoint.X, StartPoint.Y).
                case LinkType.HthenV:
                    if ((LinkConnection.Between(pt.X, Math.Min(this.StartPoint.X, this.EndPoint.X) - num1, Math.Max(this.StartPoint.X, this.EndPoint.X) + num1)) && (LinkConnection.Between(pt.Y, this.StartPoint.Y - num1, this.StartPoint.Y + num1)))
                    {
                        return true;
                    }

                    if ((LinkConnection.Between(pt.X, this.EndPoint.X - num1, this.EndPoint.X + num1)) && (LinkConnection.Between(pt.Y, Math.Min(this.StartPoint.Y, this.EndPoint.Y) - num1, Math.Max(this.StartPoint.Y, this.EndPoint.Y) + num1)))
                    {
                        return true;
                    }
                    break;
            }

            return false;
        }

        /// <summary>
        /// Clears Selected for the duration of Render so the unselected pen is used, then puts the
        /// previous value back.
        /// </summary>
        public void RenderWithoutSelection(Graphics gfx)
        {
            bool flag = this.Selected;
            this.Selected = false;
            this.Render(gfx);
            this.Selected = flag;
        }

        /// <summary>
        /// Pen colour and width follow Selected. Round caps let the two elbow legs meet in a
        /// rounded corner. Anti-aliasing is on only while the line and arrows are drawn, after
        /// which the caller's smoothing mode is restored.
        /// </summary>
        public void Render(Graphics gfx)
        {
            Pen pen;
            if (this._Selected)
            {
                pen = new Pen(this._ColorWhenSelected, (float)this._WidthWhenSelected);
            }
            else
            {
                pen = new Pen(this._Color, (float)this._Width);
            }

            try
            {
                pen.EndCap = LineCap.Round;
                pen.StartCap = LineCap.Round;
                SmoothingMode smoothingMode = gfx.SmoothingMode;
                gfx.SmoothingMode = SmoothingMode.AntiAlias;

                switch (this._Type)
                {
                    case LinkType.Direct:
                        gfx.DrawLine(pen, this.StartPoint, this.EndPoint);
                        break;

                    case LinkType.VthenH:
                        Point point1 = new Point(this.StartPoint.X, this.EndPoint.Y);
                        gfx.DrawLine(pen, this.StartPoint, point1);
                        gfx.DrawLine(pen, point1, this.EndPoint);
                        break;

                    case LinkType.HthenV:
                        Point point2 = new Point(this.EndPoint.X, this.StartPoint.Y);
                        gfx.DrawLine(pen, this.StartPoint, point2);
                        gfx.DrawLine(pen, point2, this.EndPoint);
                        break;
                }

                switch (this._DirectionArrowhead)
                {
                    case Arrowhead.Start:
                    case Arrowhead.Middle:
                    case Arrowhead.End:
                        // DrawArrowHead gets the same pen, so the chevron also takes the selection
                        // colour and width.
                        this.DrawArrowHead(gfx, this._Start.Location, this._End.Location, pen);
                        break;
                    case Arrowhead.Custom:
                        // Passing gfx both measures the labels and refreshes
                        // _customArrowsLastRendered, which keeps click hit-testing in step with
                        // what is drawn.
                        LinkConnection.DrawCustomArrows(gfx, this.CalculateCustomArrowPositions(gfx));
                        break;
                }

                gfx.SmoothingMode = smoothingMode;
            }
            finally
            {
                // The pen is created per call and disposed here even if drawing throws.
                pen.Dispose();
            }

            // The info box is drawn last, on top of the link, with the caller's smoothing mode.
            if ((this._InfoBox != null) && (this._InfoBox.Visible))
            {
                this._InfoBox.Render(gfx);
            }
        }

        /// <summary>
        /// Replaces any existing info box with a new one tied to this link; the returned box is the
        /// one Render and GetRegion use.
        /// </summary>
        public LinkInfoBox AddInfoBox()
        {
            this._InfoBox = new LinkInfoBox(this);
            return this._InfoBox;
        }

        /// <summary>
        /// Only drops the reference; from then on the box is neither drawn nor included in
        /// GetRegion.
        /// </summary>
        public void RemoveInfoBox()
        {
            this._InfoBox = null;
        }

        public bool PointInItem(Point pt)
        {
            return this.PointInLink(pt);
        }

        /// <summary>
        /// Repaint bounds are built in three parts. The first is the rectangle spanned by the two
        /// endpoints, without pen width or click tolerance. It is joined with the visible info box
        /// when Area includes the InfoBox flag, and then with every custom arrow's triangle and
        /// label, whatever Area and DirectionArrowhead are.
        /// </summary>
        public Rectangle GetRegion(LinkArea Area, Graphics gfx)
        {
            Point startPoint = this.StartPoint;
            Point endPoint = this.EndPoint;
            Rectangle rectangle1 = Rectangle.FromLTRB(Math.Min(startPoint.X, endPoint.X), Math.Min(startPoint.Y, endPoint.Y), Math.Max(startPoint.X, endPoint.X), Math.Max(startPoint.Y, endPoint.Y));
            if ((Area & LinkArea.InfoBox) == LinkArea.InfoBox && this._InfoBox != null && this._InfoBox.Visible)
            {
                if (gfx != null)
                {
                    // The box can only be refreshed with a Graphics; with null, its Region is used
                    // as it stands.
                    this._InfoBox.Refresh(gfx);
                }

                rectangle1 = Rectangle.Union(rectangle1, this._InfoBox.Region);
            }

            // With a non-null gfx this call also replaces _customArrowsLastRendered. With null,
            // labels are not measured, so the arrow triangles give the only size.
            foreach (CustomArrowPositionInfo arrowPositionInfo in this.CalculateCustomArrowPositions(gfx))
            {
                rectangle1 = Rectangle.Union(rectangle1, arrowPositionInfo.GetArrowAndLabelBounds());
            }

            return rectangle1;
        }

        /// <summary>
        /// Searches the placements cached by the last CalculateCustomArrowPositions call that had a
        /// Graphics. The first arrow, in list order, whose triangle (inflated 5 px) or label
        /// contains the point is returned. Null means no arrow matched or nothing has been cached
        /// yet.
        /// </summary>
        public LinkCustomArrow GetCustomArrowAtPoint(Point location)
        {
            foreach (CustomArrowPositionInfo arrowPositionInfo in this._customArrowsLastRendered)
            {
                if (arrowPositionInfo.GetClickableArrowAndLabelBounds().Contains(location))
                {
                    return arrowPositionInfo.Arrow;
                }
            }

            return (LinkCustomArrow)null;
        }

        /// <summary>
        /// True when a lies strictly between b and c, in either order. Example: Between(5, 0, 10)
        /// and Between(5, 10, 0) are true; Between(0, 0, 10) is false, and so is any call where b
        /// equals c.
        /// </summary>
        private static bool Between(int a, int b, int c)
        {
            return a < b && a > c || a > b && a < c;
        }

        /// <summary>
        /// Smallest rectangle enclosing all the points, built from their minimum and maximum
        /// coordinates; an empty array gives Rectangle.Empty. Example: (42,54), (50,50), (42,46)
        /// give left 42, top 46, width 8, height 8.
        /// </summary>
        private static Rectangle GetBoundingRectangle(Point[] points)
        {
            if (points.Length > 0)
            {
                int num1 = int.MaxValue;
                int num2 = int.MaxValue;
                int num3 = int.MinValue;
                int num4 = int.MinValue;
                foreach (Point point in points)
                {
                    num1 = Math.Min(num1, point.X);
                    num2 = Math.Min(num2, point.Y);
                    num3 = Math.Max(num3, point.X);
                    num4 = Math.Max(num4, point.Y);
                }

                return Rectangle.FromLTRB(num1, num2, num3, num4);
            }

            return Rectangle.Empty;
        }

        /// <summary>
        /// Draws an open chevron of two strokes meeting at the tip. The angle is that of the whole
        /// line for Direct and of the final leg for the elbow types, and it is the same whether
        /// Start, Middle or End places the tip.
        /// </summary>
        private void DrawArrowHead(Graphics gfx, Point start, Point end, Pen pn)
        {
            double Angle = 0.0;

            switch (this._Type)
            {
                case LinkType.Direct:
                    Angle = LinkConnection.GetAngle_radians(new StraightLine(start, end));
                    break;

                // The final VthenH leg is horizontal: 0 points right and -π points left.
                case LinkType.VthenH:
                    if (end.X > start.X)
                    { Angle = 0.0; }
                    else
                    { Angle = -Math.PI; }
                    break;

                // The final HthenV leg is vertical; with screen Y growing downward, π/2 points
                // down and -π/2 points up.
                case LinkType.HthenV:
                    if (end.Y > start.Y)
                    { Angle = Math.PI / 2.0; }
                    else
                    { Angle = -(Math.PI / 2.0); }
                    break;
            }

            Point tip = end;

            switch (this._DirectionArrowhead)
            {
                // Middle puts the tip at the midpoint of a Direct line, using truncating integer
                // division, and at the corner of an elbow link.
                case Arrowhead.Middle:
                    switch (this._Type)
                    {
                        case LinkType.Direct:
                            tip = new Point((start.X + end.X) / 2, (start.Y + end.Y) / 2);
                            break;

                        case LinkType.VthenH:
                            tip = new Point(this.StartPoint.X, this.EndPoint.Y);
                            break;

                        case LinkType.HthenV:
                            tip = new Point(this.EndPoint.X, this.StartPoint.Y);
                            break;
                    }
                    break;

                case Arrowhead.End:
                    tip = end;
                    break;

                case Arrowhead.Start:
                    tip = start;
                    break;
            }

            gfx.DrawLines(pn, LinkConnection.GetArrowVertices(tip, Angle));
        }

        /// <summary>
        /// Rotates about the origin by Angle radians. Convert.ToInt32 rounds to the nearest
        /// integer, ties to even. Example: (-8, 4) rotated by π/2 becomes (-4, -8).
        /// </summary>
        private static Point RotatePoint(Point point, double Angle)
        {
            return new Point(Convert.ToInt32((double)point.X * Math.Cos(Angle) - (double)point.Y * Math.Sin(Angle)), Convert.ToInt32((double)point.X * Math.Sin(Angle) + (double)point.Y * Math.Cos(Angle)));
        }

        /// <summary>
        /// Adds the offsets component by component, moving vertices built around the origin onto
        /// the tip.
        /// </summary>
        private static Point TranslatePoint(Point point, Point translate)
        {
            return new Point((int)point.X + (int)translate.X, (int)point.Y + (int)translate.Y);
        }

        /// <summary>
        /// Without a Graphics, no label sizes are measured and the hit-test cache is left as it is.
        /// </summary>
        private IEnumerable<CustomArrowPositionInfo> CalculateCustomArrowPositions()
        {
            return this.CalculateCustomArrowPositions((Graphics)null);
        }

        /// <summary>
        /// Sorts CustomArrows by whether From is the start node or the end node, picks a segment
        /// for each group, and spaces the group evenly along it so that each arrow points along its
        /// segment.
        /// </summary>
        private IEnumerable<CustomArrowPositionInfo> CalculateCustomArrowPositions(Graphics gfx)
        {
            List<CustomArrowPositionInfo> customArrowPositionInfoList = new List<CustomArrowPositionInfo>();
            Point startPoint = this.StartPoint;
            Point endPoint = this.EndPoint;
            List<LinkCustomArrow> linkCustomArrowList1 = new List<LinkCustomArrow>();
            List<LinkCustomArrow> linkCustomArrowList2 = new List<LinkCustomArrow>();
            // An arrow whose From is neither node joins no list. The elbow branch below still
            // places it, because that branch redistributes the whole collection; the other
            // branches leave it out.
            foreach (LinkCustomArrow customArrow in (IEnumerable<LinkCustomArrow>)this.CustomArrows)
            {
                if (customArrow.From == this.StartNode)
                {
                    linkCustomArrowList1.Add(customArrow);
                }
                else if (customArrow.From == this.EndNode)
                {
                    linkCustomArrowList2.Add(customArrow);
                }
            }

            LinkConnection.StraightLine lineSegment = new LinkConnection.StraightLine(startPoint, endPoint);
            LinkConnection.StraightLine secondHalf;
            LinkConnection.StraightLine firstHalf;
            // Arrows run in both directions. Each group gets a half that runs outward from the
            // midpoint or corner: start-node arrows head towards End and end-node arrows towards
            // Start. The outer 20% of each half is cut off. Example: Direct from (0,0) to (100,0)
            // gives (50,0)-(90,0) and (50,0)-(10,0).
            if (linkCustomArrowList1.Count > 0 && linkCustomArrowList2.Count > 0)
            {
                secondHalf = LinkConnection.GetSecondHalf(startPoint, endPoint, this.Type).TrimLine(0.0, 0.2);
                firstHalf = LinkConnection.GetFirstHalf(startPoint, endPoint, this.Type).TrimLine(0.0, 0.2);
            }
            else
            {
                switch (this.Type)
                {
                    case LinkType.VthenH:
                    case LinkType.HthenV:
                        LinkConnection.StraightLine straightLine1 = LinkConnection.GetFirstHalf(startPoint, endPoint, this.Type);
                        LinkConnection.StraightLine straightLine2 = LinkConnection.GetSecondHalf(startPoint, endPoint, this.Type);
                        // The legs are axis-aligned, so |dx| + |dy| is each leg's length; num3 is
                        // the first leg's share of the total, or 0.5 when both legs are zero.
                        int num1 = Math.Abs(straightLine1.End.X - straightLine1.Start.X) + Math.Abs(straightLine1.End.Y - straightLine1.Start.Y);
                        int num2 = Math.Abs(straightLine2.End.X - straightLine2.Start.X) + Math.Abs(straightLine2.End.Y - straightLine2.Start.Y);
                        double num3 = num1 + num2 == 0 ? 0.5 : (double)num1 / (double)(num1 + num2);
                        int count = this.CustomArrows.Count;
                        // Arrows are shared out by leg length in collection order, and all of them
                        // point from Start towards End regardless of From. Math.Round rounds
                        // halves to even. Example: Start (0,0), End (100,300), VthenH gives legs
                        // of 300 and 100 and num3 = 0.75. With 3 arrows capacity1 =
                        // Math.Round(2.25) = 2, so arrows 1 and 2 sit at (0,100) and (0,200) and
                        // arrow 3 at (50,300).
                        int capacity1 = (int)Math.Round((double)count * num3);
                        int capacity2 = count - capacity1;
                        List<LinkCustomArrow> linkCustomArrowList3 = new List<LinkCustomArrow>(capacity1);
                        List<LinkCustomArrow> linkCustomArrowList4 = new List<LinkCustomArrow>(capacity2);
                        int num4 = 0;
                        foreach (LinkCustomArrow customArrow in (IEnumerable<LinkCustomArrow>)this.CustomArrows)
                        {
                            ++num4;
                            if (num4 > capacity1)
                            {
                                linkCustomArrowList4.Add(customArrow);
                            }
                            else
                            {
                                linkCustomArrowList3.Add(customArrow);
                            }
                        }

                        // straightLine1 runs from corner to start, so it is reversed to point from
                        // start to corner. The lists swap because list1 is placed on secondHalf
                        // and list2 on firstHalf below.
                        secondHalf = straightLine2;
                        firstHalf = straightLine1.ReverseDirection;
                        linkCustomArrowList1 = linkCustomArrowList4;
                        linkCustomArrowList2 = linkCustomArrowList3;
                        break;
                    // Any type other than the two elbows, with arrows in one direction only. Both
                    // groups use the middle 60% of the line: start-node arrows run towards End and
                    // end-node arrows towards Start. Example: (0,0)-(100,0) gives (20,0)-(80,0)
                    // and its reverse.
                    default:
                        secondHalf = lineSegment.TrimLine(0.2, 0.2);
                        firstHalf = lineSegment.ReverseDirection.TrimLine(0.2, 0.2);
                        break;
                }
            }

            customArrowPositionInfoList.AddRange(LinkConnection.CalculateCustomArrowPositionsOnLineSegment(gfx, secondHalf, (IEnumerable<LinkCustomArrow>)linkCustomArrowList1));
            customArrowPositionInfoList.AddRange(LinkConnection.CalculateCustomArrowPositionsOnLineSegment(gfx, firstHalf, (IEnumerable<LinkCustomArrow>)linkCustomArrowList2));
            // Only a call with a Graphics replaces the cache, so a null-gfx call from GetRegion
            // leaves the last rendered hit-test placements in place.
            if (gfx != null)
            {
                this._customArrowsLastRendered.Clear();
                this._customArrowsLastRendered.AddRange((IEnumerable<CustomArrowPositionInfo>)customArrowPositionInfoList);
            }

            return (IEnumerable<CustomArrowPositionInfo>)customArrowPositionInfoList;
        }

        private static IEnumerable<CustomArrowPositionInfo> CalculateCustomArrowPositionsOnLineSegment(LinkConnection.StraightLine lineSegment, IEnumerable<LinkCustomArrow> arrows)
        {
            return LinkConnection.CalculateCustomArrowPositionsOnLineSegment((Graphics)null, lineSegment, arrows);
        }

        /// <summary>
        /// Places n arrows at fractions 1/(n+1) through n/(n+1) of the segment, all sharing the
        /// segment's angle. With a Graphics, each label is also measured and placed beside its tip.
        /// </summary>
        private static IEnumerable<CustomArrowPositionInfo> CalculateCustomArrowPositionsOnLineSegment(Graphics gfx, LinkConnection.StraightLine lineSegment, IEnumerable<LinkCustomArrow> arrows)
        {
            List<CustomArrowPositionInfo> customArrowPositionInfoList = new List<CustomArrowPositionInfo>();
            // The sequence is counted once here and then enumerated in the same order as
            // arrowLocations is indexed.
            int n = arrows.Count<LinkCustomArrow>();
            if (n > 0)
            {
                Point[] arrowLocations = LinkConnection.GetArrowLocations(n, lineSegment);
                int index = 0;
                foreach (LinkCustomArrow arrow in arrows)
                {
                    LinkConnection.CustomArrowPositionInfo positionInfo = new LinkConnection.CustomArrowPositionInfo(arrow);
                    positionInfo.ArrowTip = arrowLocations[index];
                    positionInfo.Angle = LinkConnection.GetAngle_radians(lineSegment);
                    positionInfo.ArrowVertices = LinkConnection.GetArrowVertices(positionInfo.ArrowTip, positionInfo.Angle);
                    if (gfx != null)
                    {
                        double num1 = (double)lineSegment.End.X - (double)lineSegment.Start.X;
                        double num2 = (double)lineSegment.End.Y - (double)lineSegment.Start.Y;
                        double num3 = Math.Sqrt(Math.Pow(num1, 2.0) + Math.Pow(num2, 2.0));
                        // A zero-length segment has no direction, so its arrows get no label
                        // bounds.
                        if (num3 > 0.0)
                        {
                            double num4 = num1 / num3;
                            double num5 = num2 / num3;
                            // Offsets the tip by 4 px along (uy, -ux), which is perpendicular to
                            // the segment; for a segment pointing right (ux 1, uy 0) that lands 4
                            // px above the tip.
                            Point location = new Point((int)((double)arrowLocations[index].X + 4.0 * num5), (int)((double)arrowLocations[index].Y - 4.0 * num4));
                            SizeF sizeF = gfx.MeasureString(arrow.Label, arrow.LabelFont);
                            int num6 = 0;
                            int num7 = 0;
                            // The label moves by its own width or height whenever the offset point
                            // is left of or above the tip, so the text grows away from the line.
                            // Example: for a segment pointing right, (x, y-4) is above the tip, so
                            // the label shifts up by its height and its bottom edge sits 4 px
                            // above the line.
                            if ((double)location.X < (double)arrowLocations[index].X)
                            {
                                num6 = (int)Math.Round((double)-sizeF.Width);
                            }

                            if ((double)location.Y < (double)arrowLocations[index].Y)
                            {
                                num7 = (int)Math.Round((double)-sizeF.Height);
                            }

                            Point point = location;
                            point.Offset(num6, num7);
                            positionInfo.LabelBounds = new Rectangle(point, sizeF.ToSize());
                        }
                    }

                    customArrowPositionInfoList.Add(positionInfo);
                    ++index;
                }
            }

            return (IEnumerable<CustomArrowPositionInfo>)customArrowPositionInfoList;
        }

        /// <summary>
        /// One black brush shared by every label; the arrow fill comes from each arrow's own Brush.
        /// </summary>
        private static readonly Brush _labelBrush = (Brush)new SolidBrush(Color.Black);

        /// <summary>
        /// Fills each arrow's triangle, then writes its label with the top-left corner at
        /// LabelBounds.Location.
        /// </summary>
        private static void DrawCustomArrows(Graphics gfx, IEnumerable<CustomArrowPositionInfo> arrowsToDraw)
        {
            foreach (CustomArrowPositionInfo arrowToDraw in arrowsToDraw)
            {
                LinkConnection.DrawFilledArrow(gfx, arrowToDraw.Arrow.Brush, arrowToDraw.ArrowVertices);
                gfx.DrawString(arrowToDraw.Arrow.Label, arrowToDraw.Arrow.LabelFont, LinkConnection._labelBrush, (PointF)arrowToDraw.LabelBounds.Location);
            }
        }

        private static void DrawFilledArrow(Graphics gfx, Brush arrowBrush, Point[] arrowVertices)
        {
            gfx.FillPolygon(arrowBrush, arrowVertices);
        }

        /// <summary>
        /// Builds a triangle 8 px long and 8 px wide at the back, pointing along +X with its tip at
        /// the origin, then rotates it and moves it onto the tip. The order back, tip, back lets
        /// DrawLines draw an open chevron while FillPolygon closes it into a solid triangle.
        /// Example: angle 0 and tip (50,50) give (42,54), (50,50), (42,46).
        /// </summary>
        private static Point[] GetArrowVertices(Point tipLocation, double angle_radians)
        {
            Point loc1 = RotatePoint(new Point(-8, 4), angle_radians);
            Point loc2 = RotatePoint(new Point(-8, -4), angle_radians);
            Point loc3 = new Point(0, 0);
            Point point1 = LinkConnection.TranslatePoint(loc1, tipLocation);
            Point point2 = LinkConnection.TranslatePoint(loc2, tipLocation);
            Point point3 = LinkConnection.TranslatePoint(loc3, tipLocation);
            return new Point[3] { point1, point3, point2 };
        }

        /// <summary>
        /// Positions are 1-based, so no arrow sits on either end of the segment.
        /// </summary>
        private static Point[] GetArrowLocations(int arrowCount, LinkConnection.StraightLine line)
        {
            Point[] points = new Point[arrowCount];
            for (int index = 0; index < arrowCount; ++index)
            {
                points[index] = LinkConnection.GetArrowLocation(line, index + 1, arrowCount);
            }

            return points;
        }

        /// <summary>
        /// Returns point arrowPosition of totalArrows equally spaced points, rounded with
        /// Math.Round. Example: (0,0)-(100,0) with 3 arrows gives X = 25, 50 and 75.
        /// </summary>
        private static Point GetArrowLocation(LinkConnection.StraightLine line, int arrowPosition, int totalArrows)
        {
            double x1 = (double)line.Start.X;
            double y1 = (double)line.Start.Y;
            double x2 = (double)line.End.X;
            double y2 = (double)line.End.Y;
            return new Point((int)Math.Round(x1 + (x2 - x1) / (double)(totalArrows + 1) * (double)arrowPosition), (int)Math.Round(y1 + (y2 - y1) / (double)(totalArrows + 1) * (double)arrowPosition));
        }

        /// <summary>
        /// Direction of the segment in radians, within (-π, π], in screen coordinates where
        /// positive angles turn clockwise because Y grows downward. For any non-zero vector this
        /// equals Math.Atan2(dy, dx); a zero-length segment takes the dx == 0 branch and gives
        /// -π/2.
        /// </summary>
        private static double GetAngle_radians(LinkConnection.StraightLine line)
        {
            double num = 0.0;
            Point start = line.Start;
            Point end = line.End;
            if (end.X - start.X == 0)
            {
                if (end.Y > start.Y)
                {
                    num = Math.PI / 2.0;
                }
                else
                {
                    num = -(Math.PI / 2.0);
                }
            }
            else if (end.X < start.X)
            {
                // For left-pointing vectors, num is first the angle from the negative X axis, and
                // the result then lies beyond ±π/2. Example: dx -10, dy -10 gives π/4 and then
                // -3π/4.
                num = Math.Atan(Math.Abs((double)(end.Y - start.Y)) / Math.Abs((double)(end.X - start.X)));
                num = end.Y >= start.Y ? Math.PI - num : -(Math.PI - num);
            }
            else
            {
                num = Math.Atan(Math.Abs((double)(end.Y - start.Y)) / Math.Abs((double)(end.X - start.X)));
                if (end.Y < start.Y)
                {
                    num = -num;
                }
            }

            return num;
        }

        /// <summary>
        /// Both halves start at the middle of the path, which is the truncated midpoint for Direct
        /// and the corner for the elbows, and run outward; this half ends at start. Any other type
        /// gets the whole line from start to end.
        /// </summary>
        private static LinkConnection.StraightLine GetFirstHalf(Point start, Point end, LinkType type)
        {
            switch (type)
            {
                case LinkType.Direct:
                    return new LinkConnection.StraightLine(new Point((start.X + end.X) / 2, (start.Y + end.Y) / 2), start);
                case LinkType.HthenV:
                    return new LinkConnection.StraightLine(new Point(end.X, start.Y), start);
                case LinkType.VthenH:
                    return new LinkConnection.StraightLine(new Point(start.X, end.Y), start);
                default:
                    return new LinkConnection.StraightLine(start, end);
            }
        }

        /// <summary>
        /// Counterpart of GetFirstHalf that ends at end; the corner points match the ones Render
        /// draws through.
        /// </summary>
        private static LinkConnection.StraightLine GetSecondHalf(Point start, Point end, LinkType type)
        {
            switch (type)
            {
                case LinkType.Direct:
                    return new LinkConnection.StraightLine(new Point((start.X + end.X) / 2, (start.Y + end.Y) / 2), end);
                case LinkType.HthenV:
                    return new LinkConnection.StraightLine(new Point(end.X, start.Y), end);
                case LinkType.VthenH:
                    return new LinkConnection.StraightLine(new Point(start.X, end.Y), end);
                default:
                    return new LinkConnection.StraightLine(start, end);
            }
        }

        public bool Active
        {
            get
            {
                return this._Active;
            }
            set
            {
                this._Active = value;
            }
        }

        /// <summary>
        /// Widens only the hit area in PointInLink, not the drawing or GetRegion.
        /// </summary>
        public int ClickTolerance
        {
            get
            {
                return this._ClickTolerance;
            }
            set
            {
                this._ClickTolerance = value;
            }
        }

        public Color Color
        {
            get
            {
                return this._Color;
            }
            set
            {
                this._Color = value;
            }
        }

        public Color ColorWhenSelected
        {
            get
            {
                return this._ColorWhenSelected;
            }
            set
            {
                this._ColorWhenSelected = value;
            }
        }

        public LinkCustomArrowCollection CustomArrows { get; private set; }

        public LinkInfoBox InfoBox
        {
            get
            {
                return this._InfoBox;
            }
        }

        public Arrowhead DirectionArrowhead
        {
            get
            {
                return this._DirectionArrowhead;
            }
            set
            {
                this._DirectionArrowhead = value;
            }
        }

        public LinkType Type
        {
            get
            {
                return this._Type;
            }
            set
            {
                this._Type = value;
            }
        }

        public int Width
        {
            get
            {
                return this._Width;
            }
            set
            {
                this._Width = value;
            }
        }

        public int WidthWhenSelected
        {
            get
            {
                return this._WidthWhenSelected;
            }
            set
            {
                this._WidthWhenSelected = value;
            }
        }

        public Point StartPoint
        {
            get
            {
                return this._Start.Location;
            }
        }

        /// <summary>
        /// Halfway along the first leg for the elbow types and along the line for Direct; any other
        /// type gives Point.Empty. LinkInfoBox anchors itself here.
        /// </summary>
        public Point MidPoint
        {
            get
            {
                Point midPoint = Point.Empty;
                switch (this._Type)
                {
                    case LinkType.Direct:
                        // >> 1 halves with rounding toward negative infinity, so the result can
                        // differ by a pixel from the (a + b) / 2 midpoint in GetFirstHalf.
                        // Example: start 0 and end -3 give -2 here but -1 there.
                        int x = this.StartPoint.X + ((this.EndPoint.X - this.StartPoint.X) >> 1);
                        int y = this.StartPoint.Y + ((this.EndPoint.Y - this.StartPoint.Y) >> 1);
                        midPoint = new Point(x, y);
                        break;

                    case LinkType.VthenH:
                        midPoint = new Point(this.StartPoint.X, this.StartPoint.Y + ((this.EndPoint.Y - this.StartPoint.Y) >> 1));
                        break;

                    case LinkType.HthenV:
                        midPoint = new Point(this.StartPoint.X + ((this.EndPoint.X - this.StartPoint.X) >> 1), this.StartPoint.Y);
                        break;
                }

                return midPoint;
            }
        }

        public Point EndPoint
        {
            get
            {
                return this._End.Location;
            }
        }

        public bool Selected
        {
            get
            {
                return this._Selected;
            }
            set
            {
                this._Selected = value;
            }
        }

        /// <summary>
        /// Always Rectangle.Empty; the link's extent comes from GetRegion.
        /// </summary>
        public Rectangle Region
        {
            get
            {
                return Rectangle.Empty;
            }
        }

        /// <summary>
        /// Always true, whatever Active holds.
        /// </summary>
        public bool Visible
        {
            get
            {
                return true;
            }
        }

        public SchematicTooltip Tooltip
        {
            get
            {
                return this._TooltipData;
            }
            set
            {
                this._TooltipData = value;
            }
        }

        /// <summary>
        /// A directed pair of points. ReverseDirection and TrimLine return new lines and leave this
        /// one unchanged.
        /// </summary>
        private struct StraightLine
        {
            public StraightLine(Point start, Point end)
            {
                // Assigning this first satisfies the struct definite-assignment rule before the
                // property setters run.
                this = new LinkConnection.StraightLine();
                this.Start = start;
                this.End = end;
            }

            public Point Start { get; private set; }

            public Point End { get; private set; }

            public LinkConnection.StraightLine ReverseDirection
            {
                get
                {
                    return new LinkConnection.StraightLine(this.End, this.Start);
                }
            }

            /// <summary>
            /// Moves Start forward by startFraction and End back by endFraction of the full length,
            /// rounding to whole pixels; fractions that sum past 1 make the ends cross. Example:
            /// (0,0)-(100,0) with (0.2, 0.2) gives (20,0)-(80,0).
            /// </summary>
            public LinkConnection.StraightLine TrimLine(double startFraction, double endFraction)
            {
                double num1 = (double)this.Start.X + (double)(this.End.X - this.Start.X) * startFraction;
                double num2 = (double)this.Start.Y + (double)(this.End.Y - this.Start.Y) * startFraction;
                double num3 = (double)this.End.X - (double)(this.End.X - this.Start.X) * endFraction;
                double num4 = (double)this.End.Y - (double)(this.End.Y - this.Start.Y) * endFraction;
                return new LinkConnection.StraightLine(new Point((int)Math.Round(num1), (int)Math.Round(num2)), new Point((int)Math.Round(num3), (int)Math.Round(num4)));
            }

            public static LinkConnection.StraightLine Empty
            {
                get
                {
                    return new LinkConnection.StraightLine();
                }
            }
        }

        /// <summary>
        /// Placement of one custom arrow: tip, angle, triangle vertices and label rectangle.
        /// LabelBounds stays Rectangle.Empty unless a Graphics was supplied when it was computed.
        /// </summary>
        private class CustomArrowPositionInfo
        {
            public LinkCustomArrow Arrow { get; private set; }

            public Point ArrowTip { get; set; }

            public double Angle { get; set; }

            public Point[] ArrowVertices { get; set; }

            public Rectangle LabelBounds { get; set; }

            /// <summary>
            /// Hidden so that every instance carries its arrow.
            /// </summary>
            private CustomArrowPositionInfo()
            {
            }

            public CustomArrowPositionInfo(LinkCustomArrow arrow)
            {
                this.Arrow = arrow;
            }

            /// <summary>
            /// Inflate(5, 5) grows each side by 5 px, so an 8 x 8 triangle box becomes 18 x 18 and
            /// easier to click.
            /// </summary>
            public Rectangle GetClickableArrowBounds()
            {
                Rectangle result = GetBoundingRectangle(this.ArrowVertices);
                result.Inflate(5, 5);
                return result;
            }

            public Rectangle GetArrowBounds()
            {
                return LinkConnection.GetBoundingRectangle(this.ArrowVertices);
            }

            public Rectangle GetArrowAndLabelBounds()
            {
                return Rectangle.Union(this.GetArrowBounds(), this.LabelBounds);
            }

            public Rectangle GetClickableArrowAndLabelBounds()
            {
                return Rectangle.Union(this.GetClickableArrowBounds(), this.LabelBounds);
            }
        }
    }
}
