/*
 * Handles a left press on a node, set up by StateNormal through Node and InitialMouseDownLocation.
 * If interactive moving is allowed and the pointer moves past the system drag size, the node is
 * selected. The state then builds the list of nodes to move and hands it to StateMoveNodes. A
 * release without such a move updates the selection (Ctrl toggles the node), redraws and returns
 * to StateNormal. A double click selects and draws the node before raising the control's node
 * double-click event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RalnoTo.Questor.Presentation
{
    // State where the left mouse button is down on a node
    // Indirect access from StateNormal.MouseDown where a Node is clicked
    // Default Cursor
    // StateMoveNodes - Mouse moves over sensitivity threshold (Indirect access)
    // StateNormal - Mouse is released
    internal class StatePrimaryMouseDownOnNode : ISchematicState
    {
        private static StatePrimaryMouseDownOnNode _Instance;
        public static StatePrimaryMouseDownOnNode GetInstance(SchematicData DataToUse)
        {
            if (_Instance == null)
            {
                _Instance = new StatePrimaryMouseDownOnNode(DataToUse);
            }
            else if (_Instance._SchematicData != DataToUse)
            {
                _Instance = new StatePrimaryMouseDownOnNode(DataToUse);
            }
            else
            {
                _Instance.Data = DataToUse;
            }
            return _Instance;
        }

        private Node _Node;
        public Node Node
        {
            get { return _Node; }
            set { _Node = value; }
        }

        private Point _InitialMouseDownLocation = Point.Empty;
        public System.Drawing.Point InitialMouseDownLocation
        {
            get { return _InitialMouseDownLocation; }
            set { _InitialMouseDownLocation = value; }
        }

        /// <summary>
        /// The system drag rectangle, read once per instance. Movement must exceed its width or
        /// height before a drag begins.
        /// </summary>
        readonly private Size _DRAG_SENSITIVITY = System.Windows.Forms.SystemInformation.DragSize;

        private StatePrimaryMouseDownOnNode(SchematicData DataToUse)
        {
            _SchematicData = DataToUse;
        }

        public override void DoubleClick(MouseButtons ButtonPressed, System.Drawing.Point Location)
        {
            // Selecting and drawing first means double-click handlers see this node as selected.
            _SchematicData.SelectNode(_Node, false); // Select it first...
            _SchematicData.Draw();
            _SchematicData.SchematicControl.RaiseNodeDoubleClick(new NodeDoubleClickEventArgs(_Node));
        }

        public override void MouseMove(MouseButtons ButtonPressed, System.Drawing.Point Location)
        {
            if (_SchematicData.AllowInteractiveMoving)
            {
                // Check distance between the next movement and the initial mouse movement to determine
                // if we need to move onto the StateMoveNodes state
                int X_Dist = Math.Abs(_InitialMouseDownLocation.X - Location.X);
                int Y_Dist = Math.Abs(_InitialMouseDownLocation.Y - Location.Y);
                // Example: with a drag size of 4 by 4 and a press at (100,100), a move to
                // (103,105) gives distances 3 and 5. The 5 exceeds 4, so the move starts.
                if (X_Dist > _DRAG_SENSITIVITY.Width || Y_Dist > _DRAG_SENSITIVITY.Height)
                {
                    if (!_Node.Selected) _SchematicData.SelectNode(_Node, false); // Make sure the node is selected first
                    
                    Rectangle AllNodesToMove = _SchematicData.SelectedNodeArea;

                    StateMoveNodes NextState = StateMoveNodes.GetInstance(_SchematicData);
                    // The pressed node goes first, then the other selected nodes. AddIfNotPresent
                    // keeps each node in the list once.
                    NodeList NewNodeList = new NodeList();
                    NewNodeList.Add(_Node);
                    NewNodeList.AddIfNotPresent(_SchematicData.SelectedNodes);

                    // Add all connected nodes and set them to move as well
                    foreach (Node n in _SchematicData.SelectedNodes)
                    {
                        // Nodes returned by GetConnectedNodes(2) for every selected node are added
                        // too, again without duplicates.
                        foreach (Node nTmp in n.GetConnectedNodes(2))
                        {
                            NewNodeList.AddIfNotPresent(nTmp);
                        }
                    }

                    NextState.NodesToMove = NewNodeList;

                    ChangeState(NextState);
                }
            }
        }

        public override void MouseUp(MouseButtons ButtonPressed, System.Drawing.Point Location)
        {
            // With Ctrl held, the release toggles this node. Adding it passes the multi-select
            // setting to SelectNode.
            if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                if (_Node.Selected)
                    _SchematicData.DeselectNode(_Node);
                else
                    _SchematicData.SelectNode(_Node, _SchematicData.AllowNodeMultiSelect);
            }
            else
            {
                // Without Ctrl, a node that is already selected keeps the whole current selection,
                // and only an unselected node is selected on its own.
                if (!_Node.Selected) _SchematicData.SelectNode(_Node, false);
            }
            
            _SchematicData.Draw();
            ChangeState(StateNormal.GetInstance(_SchematicData));
        }
    }
}
