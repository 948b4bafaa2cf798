/*
 * Idle state of the schematic, which turns mouse input into the more specific states. On mouse
 * down it finds the object under the pointer. The order of preference is node, then link
 * (including a custom arrow found by scanning all connections), then info box, then empty space.
 * It hands that object and the press location to the matching primary state (left button) or
 * secondary state (right button). Left presses on empty space clear the selection and may start a
 * selection box. On mouse move it picks the cursor and keeps the control's tooltip in line with
 * the object and custom arrow under the pointer. _CurrentTooltipObject and _arrowUnderCursor carry
 * that tooltip state from one move to the next.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RalnoTo.Questor.Presentation
{
    // Main state where normal (i.e. right click everything) operations occur
    // Default Cursor
    internal class StateNormal : ISchematicState
    {
        private static StateNormal _Instance;

        /// <summary>
        /// The instance is rebuilt when a different SchematicData is passed, which also resets the
        /// tooltip tracking fields. With the same data object only Data is reassigned.
        /// </summary>
        public static StateNormal GetInstance(SchematicData DataToUse)
        {
            if (_Instance == null)
            {
                _Instance = new StateNormal(DataToUse);
            }
            else if (_Instance._SchematicData != DataToUse)
            {
                _Instance = new StateNormal(DataToUse);
            }
            else
            {
                _Instance.Data = DataToUse;
            }
            return _Instance;
        }

        private StateNormal(SchematicData DataToUse)
        {
            _SchematicData = DataToUse;
        }
        
        /// <summary>
        /// The tracked tooltip object is cleared on leaving, so the first hover after returning to
        /// this state raises a fresh tooltip request even over the same object.
        /// </summary>
        public override void LeaveState()
        {
            base.LeaveState();
            _CurrentTooltipObject = null;
            _SchematicData.SchematicControl.UnsetTooltip();
        }

        public override void MouseDown(MouseButtons ButtonPressed, Point Location)
        {
            if (!_SchematicData.VisibleArea.Contains(Location)) return; // The mouse didn't go down on the schematic area, don't do anything

            // Only one object comes back from this lookup. Its type decides which of the three
            // locals below is set.
            ILayeredObject ObjectUnderCursor = _SchematicData.FrontmostObjectAtPoint(Location);

            Node NodeUnderCursor = null;
            InfoBox InfoBoxUnderCursor = null;
            LinkConnection ConnectionUnderCursor = null;

            if (ObjectUnderCursor is Node)
                NodeUnderCursor = ObjectUnderCursor as Node;
            else if (ObjectUnderCursor is LinkConnection)
                ConnectionUnderCursor = ObjectUnderCursor as LinkConnection;
            else if (ObjectUnderCursor is InfoBox)
                InfoBoxUnderCursor = ObjectUnderCursor as InfoBox;
            else if (ObjectUnderCursor == null) // maybe it was on a custom link? they don't return in the above check...
                foreach (object Conn in _SchematicData.Connections)
                {
                    // The scan stops at the first connection with a custom arrow at the point. The
                    // scan only runs when the lookup returned nothing.
                    LinkConnection Conn2 = Conn as LinkConnection;
                    if (Conn2 != null && Conn2.GetCustomArrowAtPoint(Location) != null)
                    {
                        ConnectionUnderCursor = Conn2;
                        break;
                    }
                }
            
            // For left presses the checks go node, then link, then info box, so a node wins if
            // more than one local were set. Buttons other than left and right do nothing.
            if (ButtonPressed == MouseButtons.Left)
            {
                if (NodeUnderCursor != null) // The left click was on a Node
                {
                    StatePrimaryMouseDownOnNode NextState = StatePrimaryMouseDownOnNode.GetInstance(_SchematicData);
                    NextState.Node = NodeUnderCursor;
                    NextState.InitialMouseDownLocation = Location;
                    ChangeState(NextState);
                }
                else if (ConnectionUnderCursor != null) // The left click was on a Link
                {
                    StatePrimaryMouseDownOnLink NextState = StatePrimaryMouseDownOnLink.GetInstance(_SchematicData);
                    NextState.Link = ConnectionUnderCursor;
                    NextState.InitialMouseDownLocation = Location;
                    ChangeState(NextState);
                }
                else if (InfoBoxUnderCursor != null)
                {
                    StatePrimaryMouseDownOnInfoBox NextState = StatePrimaryMouseDownOnInfoBox.GetInstance(_SchematicData);
                    NextState.InfoBox = InfoBoxUnderCursor;
                    NextState.InitialMouseDownLocation = Location;
                    ChangeState(NextState);
                }
                else // The left click was on empty space
                {
                    // Holding Ctrl keeps the existing selection, so a selection box can add to it.
                    if ((Control.ModifierKeys & Keys.Control) != Keys.Control)
                    {
                        _SchematicData.DeselectAllNodes();
                        _SchematicData.DeselectLink();
                        _SchematicData.DeselectInfoBox();
                    }
                    
                    // Without multi-select, a left click on empty space only clears the selection
                    // and stays in this state.
                    if (_SchematicData.AllowNodeMultiSelect)
                    {
                        StateSelectionBox NextState = StateSelectionBox.GetInstance(_SchematicData);
                        NextState.Origin = Location;
                        ChangeState(NextState);
                    }
                }
                // This Draw runs on every left-button path, including the ones that have just
                // changed state.
                _SchematicData.Draw(); // Draw to refresh the primary selection (the one that's white)
                return;
            }
            else if (ButtonPressed == MouseButtons.Right)
            {
                // Right presses pass the object and location to the secondary states, which act on
                // release.
                if (NodeUnderCursor != null)
                {
                    StateSecondaryMouseDownOnNode NextState = StateSecondaryMouseDownOnNode.GetInstance(_SchematicData);
                    NextState.Node = NodeUnderCursor;
                    NextState.InitialMouseDownLocation = Location;
                    ChangeState(NextState);
                }
                else if (ConnectionUnderCursor != null)
                {
                    StateSecondaryMouseDownOnLink NextState = StateSecondaryMouseDownOnLink.GetInstance(_SchematicData);
                    NextState.Link = ConnectionUnderCursor;
                    NextState.InitialMouseDownLocation = Location;
                    ChangeState(NextState);
                }
                else if (InfoBoxUnderCursor != null)
                {
                    StateSecondaryMouseDownOnInfoBox NextState = StateSecondaryMouseDownOnInfoBox.GetInstance(_SchematicData);
                    NextState.InfoBox = InfoBoxUnderCursor;
                    NextState.InitialMouseDownLocation = Location;
                    ChangeState(NextState);
                }
                else 
                {
                    // Unlike a left click, a right click on empty space leaves any info box
                    // selection in place and does not call Draw.
                    _SchematicData.DeselectAllNodes(); // The right click was on empty space
                    _SchematicData.DeselectLink();
                }
            }
        }

        public override void MouseMove(MouseButtons ButtonPressed, Point Location)
        {
            // Outside the visible area neither the cursor nor the tooltip is changed.
            if (_SchematicData.VisibleArea.Contains(Location))
            {
                ILayeredObject ObjectUnderCursor = _SchematicData.FrontmostObjectAtPoint(Location);

                // First, change the cursor set in the control based on the object under it
                _SchematicData.SetCursor(PickCursor(Location, ObjectUnderCursor));
                // Next, change the tooltips set in the control based on the object under it
                HandleTooltip(ObjectUnderCursor, Location);
            }
        }

        /// <summary>
        /// Starts from the default cursor and replaces it only for the cases below. A movable info
        /// box whose operation at the point is none of those listed keeps the default.
        /// </summary>
        private Cursor PickCursor(Point Location, ILayeredObject ObjectUnderCursor)
        {
            Cursor CursorToReturn = Cursors.Default;
            // SizeAll signals that the node can be dragged. Hand shows it can only be clicked,
            // because interactive moving is off.
            if (ObjectUnderCursor is Node)
            {
                if (_SchematicData.AllowInteractiveMoving)
                    CursorToReturn = Cursors.SizeAll;
                else
                    CursorToReturn = Cursors.Hand;
            }
            else if (ObjectUnderCursor is InfoBox)
            {
                InfoBox BoxUnderCursor = ObjectUnderCursor as InfoBox;
                if (BoxUnderCursor.Movable)
                {
                    switch (BoxUnderCursor.InfoBoxOperationAtPoint(Location))
                    {
                        case InfoBoxOperation.Move:
                            CursorToReturn = Cursors.SizeAll;
                            break;
                        case InfoBoxOperation.Inside:
                            CursorToReturn = Cursors.SizeAll;
                            break;
                        case InfoBoxOperation.Outside:
                            CursorToReturn = Cursors.SizeAll;
                            break;
                        case InfoBoxOperation.SizeHorizontally:
                            CursorToReturn = Cursors.SizeWE;
                            break;
                        case InfoBoxOperation.SizeVertically:
                            CursorToReturn = Cursors.SizeNS;
                            break;
                        default: //none
                            break;
                    }
                }
                else
                    CursorToReturn = Cursors.Hand;
            }
            else if (ObjectUnderCursor is LinkConnection)
                CursorToReturn = Cursors.Hand;
            else // Is it on a custom link? They don't return from the above call
            {
                // This fallback also runs when the frontmost object is some other type, so any
                // custom arrow under the point still shows the hand.
                foreach (object Conn in _SchematicData.Connections)
                {
                    LinkConnection Conn2 = Conn as LinkConnection;
                    if (Conn2 != null && Conn2.GetCustomArrowAtPoint(Location) != null)
                    {
                        CursorToReturn = Cursors.Hand;
                        break;
                    }
                }
            }
            return CursorToReturn;
        }

        /// <summary>
        /// Raises a tooltip request only when what is under the pointer has changed. It then shows
        /// or hides the tooltip from the request's result and finally records the object for the
        /// next call.
        /// </summary>
        private void HandleTooltip(ILayeredObject ObjectUnderCursor, Point location)
        {
            Schematic SchemControl = _SchematicData.SchematicControl;

            // With tooltips off, the tracking is reset and any shown tooltip is removed on every
            // move.
            if (_SchematicData.TooltipsActive)
            {
                TooltipRequestEventArgs e = null;
                if (ObjectUnderCursor != null)
                {
                    // Node and info box tooltips are requested once per object. Links are always
                    // re-examined, because different arrows on the same link can have their own
                    // tooltip.
                    if (_CurrentTooltipObject != ObjectUnderCursor || ObjectUnderCursor is LinkConnection)
                    {
                        if (ObjectUnderCursor is Node)
                        {
                            NodeTooltipRequestEventArgs e2 = new NodeTooltipRequestEventArgs(ObjectUnderCursor.Tooltip, (Node)ObjectUnderCursor);
                            SchemControl.RaiseNodeTooltipRequest(e2);
                            e = e2;
                        }
                        else if (ObjectUnderCursor is InfoBox)
                        {
                            InfoBoxTooltipRequestEventArgs e2 = new InfoBoxTooltipRequestEventArgs(ObjectUnderCursor.Tooltip, (InfoBox)ObjectUnderCursor);
                            SchemControl.RaiseInfoBoxTooltipRequest(e2);
                            e = e2;
                        }
                        else if (ObjectUnderCursor is LinkConnection)
                        {
                            // Example: moving from arrow A onto the body of the same link gives a
                            // null arrow. _arrowUnderCursor is still A, so the request is raised
                            // again. Staying on the body afterwards matches both checks and is
                            // skipped.
                            LinkCustomArrow arrow = ((LinkConnection)ObjectUnderCursor).GetCustomArrowAtPoint(location);
                            // skip updating when we are still hovering over the same arrow of the same link
                            if ((arrow == null && _CurrentTooltipObject != ObjectUnderCursor) || _arrowUnderCursor != arrow)
                            {
                                _arrowUnderCursor = arrow;
                                LinkTooltipRequestEventArgs e2 = new LinkTooltipRequestEventArgs(ObjectUnderCursor.Tooltip, (LinkConnection)ObjectUnderCursor, arrow);
                                SchemControl.RaiseLinkTooltipRequest(e2);
                                e = e2;
                            }
                        }
                        else
                        {
                            // Any other object type has no tooltip, so the current one is removed.
                            _arrowUnderCursor = null;
                            SchemControl.UnsetTooltip();
                        }
                    }
                }
                else if (ObjectUnderCursor == null) //still need to handle visibility changes for custom arrows
                {
                    // found records whether any arrow is under the pointer. It stays true even
                    // when that arrow is the one already tracked, and in that case no request is
                    // raised.
                    bool found = false;
                    foreach (object Conn in _SchematicData.Connections)
                    {
                        LinkConnection Conn2 = Conn as LinkConnection;
                        if (Conn2 != null)
                        {
                            LinkCustomArrow arrow = Conn2.GetCustomArrowAtPoint(location);
                            found |= arrow != null;
                            // A request is only raised for an arrow different from the tracked
                            // one. Only then does ObjectUnderCursor become that link; otherwise it
                            // stays null.
                            if (arrow != null && _arrowUnderCursor != arrow)
                            {
                                _arrowUnderCursor = arrow;
                                ObjectUnderCursor = Conn2;
                                LinkTooltipRequestEventArgs e2 = new LinkTooltipRequestEventArgs(ObjectUnderCursor.Tooltip, Conn2, arrow);
                                SchemControl.RaiseLinkTooltipRequest(e2);
                                e = e2;
                                break;
                            }
                        }
                    }
                    // When no connection has an arrow at the point, the tooltip is hidden and the
                    // arrow tracking is cleared.
                    if (!found) // dont hide if we are still hovering within the same object
                    {
                        _arrowUnderCursor = null;
                        SchemControl.UnsetTooltip();
                    }
                }
                if (e != null)
                {
                    // The handler can cancel the request or leave the tooltip empty, and either
                    // one hides the tooltip.
                    if (e.Cancel || e.Tooltip.IsEmpty)
                        SchemControl.UnsetTooltip();
                    else
                        SchemControl.SetTooltip(e.Tooltip);
                }
                // This is recorded even when no request was raised, so the comparisons on the next
                // move use this object.
                _CurrentTooltipObject = ObjectUnderCursor;
            }
            else
            {
                _CurrentTooltipObject = null;
                SchemControl.UnsetTooltip();
            }
        }

        /// <summary>
        /// The object whose tooltip was last handled, or null. It is compared with the next object
        /// under the pointer to skip repeated requests.
        /// </summary>
        private ILayeredObject _CurrentTooltipObject;
        /// <summary>
        /// The custom arrow whose tooltip was last requested. It lets moves between arrows of one
        /// link, or between links, be told apart.
        /// </summary>
        private LinkCustomArrow _arrowUnderCursor;
    }
}
