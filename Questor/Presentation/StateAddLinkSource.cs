/*
 * First step of adding a link: the user clicks the node the link should start from. EnterState
 * asks the control, through ValidateConnection with no destination, which nodes may start a link.
 * MouseMove highlights an allowed node under the cursor. A left press on one hands that node and
 * the link type to StateAddLinkDestination and switches to it. Escape instead raises
 * AddLinkFinished with null and returns to StateNormal.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RalnoTo.Questor.Presentation
{
    class StateAddLinkSource : ISchematicState
    {
        private static StateAddLinkSource _Instance;
        /// <summary>
        /// Shared instance, rebuilt for a different SchematicData, so Type must be set after this
        /// call.
        /// </summary>
        public static StateAddLinkSource GetInstance(SchematicData DataToUse)
        {
            if (_Instance == null)
            {
                _Instance = new StateAddLinkSource(DataToUse);
            }
            else if (_Instance._SchematicData != DataToUse)
            {
                _Instance = new StateAddLinkSource(DataToUse);
            }
            else
            {
                _Instance.Data = DataToUse;
            }
            return _Instance;
        }

        private NodeList _PossibleStartNodes = new NodeList();
        private LinkType _Type;
        private Node _NodeHighlighted;

        private StateAddLinkSource(SchematicData DataToUse)
            : base()
        {
            _SchematicData = DataToUse;
        }

        private void HighlightNode(Node NodeToHighlight, bool Highlight)
        {
            // Highlight node.
            NodeToHighlight.Highlighted = Highlight;
            _SchematicData.SchematicControl.Invalidate(_SchematicData.CanvasToControl(NodeToHighlight.Region));
        }

        public override void EnterState()
        {
            _PossibleStartNodes.Clear();
            foreach (Node n in _SchematicData.Nodes)
            {
                // The destination is null because only the node's ability to start a link is being
                // checked.
                ValidateConnectionEventArgs e = new ValidateConnectionEventArgs(ConnectionType.Link, n, null);
                _SchematicData.SchematicControl.RaiseValidateConnection(e);
                if (e.IsValid)
                {
                    _PossibleStartNodes.Add(n);
                    // Allowed nodes start unhighlighted and refused nodes highlighted; hovering
                    // then highlights an allowed node.
                    HighlightNode(n, false);
                }
                else
                {
                    HighlightNode(n, true);
                }
            }
            _SchematicData.SchematicControl.Cursor = Cursors.Cross;
        }

        public override void LeaveState()
        {
            // All highlights are cleared on exit, whichever way the state is left.
            foreach (Node n in _SchematicData.Nodes)
            {
                HighlightNode(n, false);
            }
            _SchematicData.SchematicControl.Cursor = Cursors.Default;
        }

        public override void MouseDown(MouseButtons ButtonPressed, Point Location)
        {
            if (ButtonPressed == MouseButtons.Left)
            {
                Node nodeUnderCursor = _SchematicData.FrontmostNodeAtPoint(Location);

                if (nodeUnderCursor != null && _PossibleStartNodes.Contains(nodeUnderCursor.ID))
                {
                    if (_NodeHighlighted != null)
                    {
                        HighlightNode(_NodeHighlighted, false);
                        _NodeHighlighted = null;
                    }
                    // Fetched before SourceNode and Type are set, because GetInstance may replace
                    // the instance and drop earlier settings. Raising AddLinkFinished is left to
                    // the next state.
                    StateAddLinkDestination StAddLinkTo = StateAddLinkDestination.GetInstance(_SchematicData);
                    StAddLinkTo.SourceNode = nodeUnderCursor;
                    StAddLinkTo.Type = _Type;
                    ChangeState(StAddLinkTo);
                }
            }
        }

        public override void MouseMove(MouseButtons ButtonPressed, Point Location)
        {
            Node nodeUnderMouse = _SchematicData.FrontmostNodeAtPoint(Location);
            // The hover highlight follows the cursor. The node left behind is unhighlighted, and
            // only an allowed node not already hovered gets highlighted.
            if (_NodeHighlighted != null && _NodeHighlighted != nodeUnderMouse)
            {
                HighlightNode(_NodeHighlighted, false);
                _NodeHighlighted = null;
            }
            if (nodeUnderMouse != null && _PossibleStartNodes.Contains(nodeUnderMouse.ID) && _NodeHighlighted != nodeUnderMouse)
            {
                _NodeHighlighted = nodeUnderMouse;
                HighlightNode(_NodeHighlighted, true);
            }
        }

        public override void KeyDown(Keys KeyPressed)
        {
            if (KeyPressed == Keys.Escape)
            {
                if (_NodeHighlighted != null)
                {
                    HighlightNode(_NodeHighlighted, false);
                }
                // A cancelled link is reported as null.
                _SchematicData.SchematicControl.RaiseAddLinkFinished(new AddLinkFinishedEventArgs(null));
                ChangeState(StateNormal.GetInstance(_SchematicData));
            }
        }

        public LinkType Type
        {
            get { return _Type; }
            set { _Type = value; }
        }
    }
}
