/*
 * Handles a right press on a node. On release it makes sure the node is selected, redraws, and
 * requests a context menu for all selected nodes. Any returned menu is shown at the release point,
 * and the state then returns to StateNormal.
 */
using System.Windows.Forms;
using System.Drawing;

namespace RalnoTo.Questor.Presentation
{
    // State where the Right mouse button is held down on a select node
    // Indirect access from StateNormal.MouseDown where a Node is clicked
    // Default Cursor
    // StateNormal - Mouse is release
    internal class StateSecondaryMouseDownOnNode : ISchematicState
    {
        private static StateSecondaryMouseDownOnNode _Instance;
        public static StateSecondaryMouseDownOnNode GetInstance(SchematicData DataToUse)
        {
            if (_Instance == null)
            {
                _Instance = new StateSecondaryMouseDownOnNode(DataToUse);
            }
            else if (_Instance._SchematicData != DataToUse)
            {
                _Instance = new StateSecondaryMouseDownOnNode(DataToUse);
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
        public Point InitialMouseDownLocation
        {
            get { return _InitialMouseDownLocation; }
            set { _InitialMouseDownLocation = value; }
        }

        private StateSecondaryMouseDownOnNode(SchematicData DataToUse)
        {
            _SchematicData = DataToUse;
        }

        public override void MouseUp(MouseButtons ButtonPressed, System.Drawing.Point Location)
        {
            // If the node is unselected and SelectNode returns false, the method returns before
            // ChangeState. The control then stays in this state with no draw and no menu.
            if (!_Node.Selected && !_SchematicData.SelectNode(_Node, false)) return; // Make sure the node is selected first
            _SchematicData.Draw();
            // The request carries every selected node, not only the one that was right-clicked.
            NodeContextMenuRequestEventArgs e = new NodeContextMenuRequestEventArgs(_SchematicData.SelectedNodes);
            _SchematicData.SchematicControl.RaiseNodeContextMenuRequest(e);
            // The menu is placed at the release location converted from canvas to control
            // coordinates, and only when a handler has supplied one.
            if (e.ContextMenu != null) e.ContextMenu.Show(_SchematicData.SchematicControl, _SchematicData.CanvasToControl(Location));
            ChangeState(StateNormal.GetInstance(_SchematicData));
        }
    }
}
