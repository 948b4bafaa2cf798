/*
 * Second step of adding a link: the source node is already chosen, and the user drags a
 * rubber-band line from its centre and releases on a destination. EnterState asks the control,
 * through ValidateConnection, which nodes may take a link from the source, and highlights them.
 * MouseMove tracks the hovered node and repaints the band, and PostDrawPaint draws the band over
 * the schematic. A left release on an allowed node records it and switches to StateNormal.
 * LeaveState then adds the link and raises AddLinkFinished, or raises it with null when no
 * destination was chosen.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace RalnoTo.Questor.Presentation
{
    class StateAddLinkDestination : ISchematicState, ISchematicStateDecorator
    {
        private static StateAddLinkDestination _Instance;
        /// <summary>
        /// One shared instance, replaced when a different SchematicData arrives, so SourceNode and
        /// Type must be set after this call.
        /// </summary>
        public static StateAddLinkDestination GetInstance(SchematicData DataToUse)
        {
            if (_Instance == null)
            {
                _Instance = new StateAddLinkDestination(DataToUse);
            }
            else if (_Instance._SchematicData != DataToUse)
            {
                _Instance = new StateAddLinkDestination(DataToUse);
            }
            else
            {
                _Instance.Data = DataToUse;
            }
            return _Instance;
        }

        private Node _EndNode;
        private Node _StartNode;
        private NodeList _AvailableDestinationNodes = new NodeList();
        private LinkType _Type;

        private Point _CurrentLinkRubberBandEnd = Point.Empty;
        private Point _PreviousLinkRubberBandEnd = Point.Empty;
        private Point _RubberBandStart;
        private Node _NodeHighlighted;

        private StateAddLinkDestination(SchematicData DataToUse)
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
            // Smallest rectangle covering all the points; for 60, 45 and 100, 80 it spans 60, 45
            // to 100, 80.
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
            // Semi-transparent black, alpha 50 of 255, three pixels wide. It exists only between
            // EnterState and LeaveState, which is what PostDrawPaint checks before drawing.
            _pen = new Pen(Color.FromArgb(50, Color.Black), _lineWidth); 
            // Cleared so that leaving by Escape, which never sets it, reports no link.
            _EndNode = null;
            if (_StartNode == null)
            {
                // SourceNode must be assigned before the state is entered.
                throw new ApplicationException("Link source not set.");
            }

            // Set up available nodes.
            _AvailableDestinationNodes.Clear();
            foreach (Node n in _SchematicData.Nodes)
            {
                // The source node itself is never offered as a destination.
                if (n != _StartNode)
                {
                    ValidateConnectionEventArgs e = new ValidateConnectionEventArgs(ConnectionType.Link, _StartNode, n);
                    // The control's handlers decide through IsValid whether a link from the source
                    // to this candidate is allowed; allowed nodes are highlighted.
                    _SchematicData.SchematicControl.RaiseValidateConnection(e);
                    if (e.IsValid)
                    {
                        _AvailableDestinationNodes.Add(n);
                        HighlightNode(n, true);
                    }
                }
            }

            // Line start point.
            Rectangle NodeRect = _StartNode.Region;
            // Centre of the source node: a region at 10, 20 sized 100 by 50 starts the band at 60,
            // 45.
            _RubberBandStart = new Point(
                NodeRect.Left + NodeRect.Width / 2,
                NodeRect.Top + NodeRect.Height / 2);
        }

        public override void LeaveState()
        {
            _SchematicData.SchematicControl.Cursor = Cursors.Default;
            // Every node is unhighlighted, not just the candidates, so no highlight outlives the
            // state.
            foreach (Node n in _SchematicData.Nodes)
            {
                HighlightNode(n, false);
            }
            if (_EndNode != null)
            {
                // The control picks the connection point on each node. Each must be one of that
                // node's CP_OUT points, or an ApplicationException is thrown before any link is
                // added.
                PickNodeConnectionPointsForLinkEventArgs e = new PickNodeConnectionPointsForLinkEventArgs(_StartNode, _EndNode);
                _SchematicData.SchematicControl.RaisePickNodeConnectionPointsForLink(e);
                if (!_StartNode.GetConnectionPoints(NodeConnectionPoint.CP_OUT).Contains(e.ConnectionPointOnStartNode))
                    throw new ApplicationException("Connection point is not present on link start node.");
                if (!_EndNode.GetConnectionPoints(NodeConnectionPoint.CP_OUT).Contains(e.ConnectionPointOnEndNode)) 
                    throw new ApplicationException("Connection point is not present on link end node.");
                LinkConnection LinkAdded = _SchematicData.AddLink(Type,
                    e.ConnectionPointOnStartNode, e.ConnectionPointOnEndNode);
                _SchematicData.SchematicControl.RaiseAddLinkFinished(new AddLinkFinishedEventArgs(LinkAdded));
                _SchematicData.RefreshAreas();
            }
            else
            {
                _SchematicData.SchematicControl.RaiseAddLinkFinished(new AddLinkFinishedEventArgs(null));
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
            // Candidates are shown highlighted, and the hovered one is shown unhighlighted so it
            // stands out. Moving off it therefore restores its highlight.
            if (_NodeHighlighted != null && _NodeHighlighted != nodeUnderMouse)
            {
                HighlightNode(_NodeHighlighted, true);
                _NodeHighlighted = null;
            }
            // Only an allowed destination gets the hover treatment, and only once while the mouse
            // stays over it.
            if (nodeUnderMouse != null && _AvailableDestinationNodes.Contains(nodeUnderMouse.ID) && _NodeHighlighted != nodeUnderMouse)
            {
                _NodeHighlighted = nodeUnderMouse;
                HighlightNode(_NodeHighlighted, false);
            }

            Rectangle prevrubberbbox = GetBoundingRectangle(new[] { _PreviousLinkRubberBandEnd, _RubberBandStart });
            Rectangle currubberbbox = GetBoundingRectangle(new[] { _CurrentLinkRubberBandEnd, _RubberBandStart });
            // The repaint area covers the old and new band, grown by the line width. From a start
            // of 60, 45, ends of 100, 80 and then 120, 60 unite to 60, 45 to 120, 80, which grows
            // to 57, 42 to 123, 83. On the first move the previous end is Point.Empty, so the area
            // reaches the canvas origin.
            var rect = Rectangle.Union(prevrubberbbox, currubberbbox);
            rect.Inflate(_lineWidth, _lineWidth);
            _SchematicData.SchematicControl.Invalidate(_SchematicData.CanvasToControl(rect));
        }

        public override void MouseUp(MouseButtons ButtonPressed, Point Location)
        {
            if (ButtonPressed == MouseButtons.Left)
            {
                Node nodeUnderCursor = _SchematicData.FrontmostNodeAtPoint(Location);

                // A release elsewhere, or with another button, leaves the state active so the user
                // can try again.
                if (nodeUnderCursor != null && _AvailableDestinationNodes.Contains(nodeUnderCursor.ID))
                {
                    // Set before ChangeState because LeaveState reads it to decide whether to add
                    // the link.
                    _EndNode = nodeUnderCursor;
                    ChangeState(StateNormal.GetInstance(_SchematicData));
                }
            }
        }
        public override void KeyDown(Keys KeyPressed)
        {
            if (KeyPressed == Keys.Escape)
            {
                ChangeState(StateNormal.GetInstance(_SchematicData));
            }
        }

        public Node SourceNode 
        {
            get { return _StartNode; } 
            set { _StartNode = value; } 
        }

        public LinkType Type
        {
            get { return _Type; }
            set { _Type = value; }
        }

        void ISchematicStateDecorator.PreDrawPaint(Graphics gfx)
        {
        }

        /// <summary>
        /// Drawn after the schematic, so the band lies on top of the nodes.
        /// </summary>
        void ISchematicStateDecorator.PostDrawPaint(Graphics gfx)
        {
            if (_pen != null)
            {
                gfx.DrawLine(_pen, _RubberBandStart, _CurrentLinkRubberBandEnd);
            }
        }
    }
}
