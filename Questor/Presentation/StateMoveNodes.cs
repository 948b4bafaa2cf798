/*
 * Moves a set of nodes while the mouse is dragged. StatePrimaryMouseDownOnNode sets NodesToMove
 * before the change to this state. The move itself happens in SchematicData: EnterState starts it,
 * each mouse move passes the current location, and release or Escape ends it before returning to
 * StateNormal.
 */
using System.Drawing;
using System.Windows.Forms;

namespace RalnoTo.Questor.Presentation
{
    // State where Node operations take place
    // Implicit access from StatePrimaryMouseDownOnNode.MouseMove
    // Cursor.Current = Cursors.SizeAll
    // StateNormal - upon mouse up and escape key
    internal class StateMoveNodes : ISchematicState
    {
        private static StateMoveNodes _Instance;
        public static StateMoveNodes GetInstance(SchematicData DataToUse)
        {
            if (_Instance == null)
            {
                _Instance = new StateMoveNodes(DataToUse);
            }
            else if (_Instance._SchematicData != DataToUse)
            {
                _Instance = new StateMoveNodes(DataToUse);
            }
            else
            {
                _Instance.Data = DataToUse;
            }
            return _Instance;
        }

        private StateMoveNodes(SchematicData DataToUse)
        {
            _SchematicData = DataToUse;
        }
        
        private NodeList _NodesToMove;
        public NodeList NodesToMove
        {
            get { return _NodesToMove; }
            set { _NodesToMove = value; }
        }

        /// <summary>
        /// NodesToMove must already be set here, because the move is started with that list.
        /// </summary>
        public override void EnterState()
        {
            _SchematicData.SelectedNodeMoveStart(_NodesToMove);
        }

        /// <summary>
        /// The empty body means a mouse down during the move does nothing in this state.
        /// </summary>
        public override void MouseDown(MouseButtons ButtonPressed, Point Location)
        {
        }

        public override void MouseMove(MouseButtons ButtonPressed, Point Location)
        {
            _SchematicData.SelectedNodeMove(_NodesToMove, Location);
        }

        public override void MouseUp(MouseButtons ButtonPressed, Point Location)
        {
            // Only a left-button release passes the real location. Other buttons pass Point.Empty,
            // the same value that Escape passes.
            if (ButtonPressed == MouseButtons.Left)
                _SchematicData.SelectedNodeMoveEnd(_NodesToMove, Location);
            else
                _SchematicData.SelectedNodeMoveEnd(_NodesToMove, Point.Empty);

            ChangeState(StateNormal.GetInstance(_SchematicData));
        }

        public override void KeyDown(Keys KeyPressed)
        {
            if (KeyPressed == Keys.Escape)
            {
                // Escape ends the move with Point.Empty rather than a location, then returns to
                // StateNormal.
                _SchematicData.SelectedNodeMoveEnd(_NodesToMove, Point.Empty);
                ChangeState(StateNormal.GetInstance(_SchematicData));
            }
        }

        public override void KeyUp(Keys KeyPressed)
        {
        }
    }
}
