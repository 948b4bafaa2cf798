/*
 * Re-routes an existing link: one end node stays fixed, and the user drags a rubber band from it
 * to a new node for the other end. EnterState checks every other node as a replacement end and
 * highlights the allowed ones. MouseMove and PostDrawPaint work as when adding a link, and a left
 * release on an allowed node ends the state. LeaveState then adds a new link in the old link's
 * direction, raises MoveLinkFinished with the old and new links, and deletes whichever of the two
 * the handlers did not keep.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace RalnoTo.Questor.Presentation
{
    class StateMoveLink : ISchematicState, ISchematicStateDecorator
    {
        private static StateMoveLink _Instance;
        /// <summary>
        /// One shared instance, rebuilt for a different SchematicData, so LinkBeingMoved, FixedNode
        /// and Type must be set after this call.
        /// </summary>
        public static StateMoveLink GetInstance(SchematicData DataToUse)
        {
            if (_Instance == null)
            {
                _Instance = new StateMoveLink(DataToUse);
            }
            else if (_Instance._SchematicData != DataToUse)
            {
                _Instance = new StateMoveLink(DataToUse);
            }
            else
            {
                _Instance.Data = DataToUse;
            }
            return _Instance;
        }

        private Node _EndNode;
        private Node _fixedNode;
        private NodeList _AvailableDestinationNodes = new NodeList();
        private LinkType _Type;

        private Point _CurrentLinkRubberBandEnd = Point.Empty;
        private Point _PreviousLinkRubberBandEnd = Point.Empty;
        private Point _RubberBandStart;
        private Node _NodeHighlighted;

        private StateMoveLink(SchematicData DataToUse)
        {
            _SchematicData = DataToUse;
        }

        private void HighlightNode(Node NodeToHighlight, bool Highlight)
        {
            // Highlight node.
            NodeToHighlight.Highlighted = Highlight;
            _SchematicData.SchematicControl.Invalidate(_SchematicData.CanvasToControl(NodeToHighlight.Region));
        }

        private Rectangle GetBoundingRectangle(IEnumerable<Point> points)
        {
            return Rectangle.FromLTRB(
                points.Min(p => p.X),
                points.Min(p => p.Y),
                points.Max(p => p.X),
                points.Max(p => p.Y)
            );
        }

        const int _lineWidth = 3;
        private Pen _pen;

        public override void EnterState()
        {
            _SchematicData.SchematicControl.Cursor = Cursors.Cross;
            // Semi-transparent black band pen, three pixels wide, which lives only between
            // EnterState and LeaveState.
            _pen = new Pen(Color.FromArgb(50, Color.Black), _lineWidth);
            // Cleared so that Escape, which never sets it, leaves the existing link untouched.
            _EndNode = null;
            if (_fixedNode == null)
            {
                // FixedNode must be assigned before the state is entered.
                throw new ApplicationException("Link source not set.");
            }

            // Set up available nodes.
            _AvailableDestinationNodes.Clear();
            foreach (Node n in _SchematicData.Nodes)
            {
                if (n != _fixedNode)
                {
                    ValidateConnectionEventArgs e;
                    // Direction is preserved. If the fixed node is the link's start, each
                    // candidate is tested as the new end; otherwise it is tested as the new start.
                    // Validation passes true as an extra argument, which the add-link states do
                    // not.
                    if (_fixedNode == LinkBeingMoved.StartNode)
                    {
                        e = new ValidateConnectionEventArgs(ConnectionType.Link, _fixedNode, n, true);
                    }
                    else
                    {
                        e = new ValidateConnectionEventArgs(ConnectionType.Link, n, _fixedNode, true);
                    }

                    _SchematicData.SchematicControl.RaiseValidateConnection(e);
                    if (e.IsValid)
                    {
                        _AvailableDestinationNodes.Add(n);
                        HighlightNode(n, true);
                    }
                }
            }

            // Line start point.
            Rectangle NodeRect = _fixedNode.Region;
            // The band starts at the fixed node's centre, for example 60, 45 for a region at 10,
            // 20 sized 100 by 50.
            _RubberBandStart = new Point(
                NodeRect.Left + NodeRect.Width / 2,
                NodeRect.Top + NodeRect.Height / 2);
        }

        public override void LeaveState()
        {
            _SchematicData.SchematicControl.Cursor = Cursors.Default;
            foreach (Node n in _SchematicData.Nodes)
            {
                HighlightNode(n, false);
            }
            if (_EndNode != null)
            {
                PickNodeConnectionPointsForLinkEventArgs e;
                // Start and end go to the pick event in the link's own direction. Each chosen
                // point must be one of that node's CP_OUT points, or an ApplicationException is
                // thrown before anything changes.
                if (_fixedNode == LinkBeingMoved.StartNode)
                {
                    e = new PickNodeConnectionPointsForLinkEventArgs(_fixedNode, _EndNode);
                    _SchematicData.SchematicControl.RaisePickNodeConnectionPointsForLink(e);
                    if (!_fixedNode.GetConnectionPoints(NodeConnectionPoint.CP_OUT).Contains(e.ConnectionPointOnStartNode))
                        throw new ApplicationException("Connection point is not present on link start node.");
                    if (!_EndNode.GetConnectionPoints(NodeConnectionPoint.CP_OUT).Contains(e.ConnectionPointOnEndNode))
                        throw new ApplicationException("Connection point is not present on link end node.");
                }
                else
                {
                    e = new PickNodeConnectionPointsForLinkEventArgs(_EndNode, _fixedNode);
                    _SchematicData.SchematicControl.RaisePickNodeConnectionPointsForLink(e);
                    if (!_EndNode.GetConnectionPoints(NodeConnectionPoint.CP_OUT).Contains(e.ConnectionPointOnStartNode))
                        throw new ApplicationException("Connection point is not present on link start node.");
                    if (!_fixedNode.GetConnectionPoints(NodeConnectionPoint.CP_OUT).Contains(e.ConnectionPointOnEndNode))
                        throw new ApplicationException("Connection point is not present on link end node.");
                }

                // The new link uses this state's Type, which is not read from LinkBeingMoved.
                LinkConnection m = _SchematicData.AddLink(Type,
                    e.ConnectionPointOnStartNode, e.ConnectionPointOnEndNode);

                // Raise move link finished before actually deleting the move link.
                MoveLinkFinishedEventArgs e2 = new MoveLinkFinishedEventArgs(LinkBeingMoved, m);
                // Both links exist while the handlers run. Setting AbortOperation deletes the new
                // link and keeps the old one; otherwise the old link is deleted.
                _SchematicData.SchematicControl.RaiseMoveLinkFinished(e2);
                if (e2.AbortOperation)
                {
                    _SchematicData.DeleteConnection(m.ID);
                }
                else
                {
                    _SchematicData.DeleteConnection(LinkBeingMoved.ID);
                }
                _SchematicData.RefreshAreas();
            }
            else
            {
                // No end node was chosen, so the event carries null as the new link and nothing is
                // added or deleted.
                _SchematicData.SchematicControl.RaiseMoveLinkFinished(
                    new MoveLinkFinishedEventArgs(LinkBeingMoved, null));
            }
            _SchematicData.SchematicControl.Invalidate();
            if (_pen != null)
            {
                _pen.Dispose();
            }
            _pen = null;
        }

        public override void MouseMove(MouseButtons ButtonPressed, Point Location)
        {
            // The previous end is kept so that the old band's area is repainted along with the new
            // one.
            _PreviousLinkRubberBandEnd = _CurrentLinkRubberBandEnd;
            _CurrentLinkRubberBandEnd = Location;

            // Highlight node when hovering over top.  Keeps any previous link node's highlight.
            Node nodeUnderMouse = _SchematicData.FrontmostNodeAtPoint(Location);
            // Allowed nodes are shown highlighted and the hovered one unhighlighted; its highlight
            // returns when the mouse leaves it.
            if (_NodeHighlighted != null && _NodeHighlighted != nodeUnderMouse)
            {
                HighlightNode(_NodeHighlighted, true);
                _NodeHighlighted = null;
            }
            if (nodeUnderMouse != null && _AvailableDestinationNodes.Contains(nodeUnderMouse.ID) && _NodeHighlighted != nodeUnderMouse)
            {
                _NodeHighlighted = nodeUnderMouse;
                HighlightNode(_NodeHighlighted, false);
            }

            Rectangle prevrubberbbox = GetBoundingRectangle(new[] { _PreviousLinkRubberBandEnd, _RubberBandStart });
            Rectangle currubberbbox = GetBoundingRectangle(new[] { _CurrentLinkRubberBandEnd, _RubberBandStart });
            // The union of the old and new band boxes, grown by the line width. From a start of
            // 60, 45, ends of 100, 80 and then 120, 60 give 60, 45 to 120, 80, which grows to 57,
            // 42 to 123, 83.
            var rect = Rectangle.Union(prevrubberbbox, currubberbbox);
            rect.Inflate(_lineWidth, _lineWidth);
            _SchematicData.SchematicControl.Invalidate(_SchematicData.CanvasToControl(rect));
        }

        public override void MouseUp(MouseButtons ButtonPressed, Point Location)
        {
            if (ButtonPressed == MouseButtons.Left)
            {
                Node nodeUnderCursor = _SchematicData.FrontmostNodeAtPoint(Location);

                // Any other release keeps the state active.
                if (nodeUnderCursor != null && _AvailableDestinationNodes.Contains(nodeUnderCursor.ID))
                {
                    // Set before ChangeState because LeaveState reads it to decide whether to
                    // replace the link.
                    _EndNode = nodeUnderCursor;
                    ChangeState(StateNormal.GetInstance(_SchematicData));
                }
            }
        }
        public override void KeyDown(Keys KeyPressed)
        {
            if (KeyPressed == Keys.Escape)
            {
                // Escape leaves _EndNode null, so LeaveState reports MoveLinkFinished with no new
                // link.
                ChangeState(StateNormal.GetInstance(_SchematicData));
            }
        }

        public LinkConnection LinkBeingMoved { get; set; }

        public Node FixedNode 
        {
            get { return _fixedNode; } 
            set { _fixedNode = value; } 
        }

        public LinkType Type
        {
            get { return _Type; }
            set { _Type = value; }
        }

        void ISchematicStateDecorator.PreDrawPaint(Graphics gfx)
        {
        }

        void ISchematicStateDecorator.PostDrawPaint(Graphics gfx)
        {
            if (_pen != null)
            {
                // Drawn after the schematic, so the band sits above the nodes.
                gfx.DrawLine(_pen, _RubberBandStart, _CurrentLinkRubberBandEnd);
            }
        }
    }
}
