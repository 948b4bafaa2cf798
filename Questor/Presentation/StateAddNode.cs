/*
 * Places one new node interactively. EnterState starts the add through SchematicData, mouse moves
 * drag the node, and the next mouse press or Escape finishes it and returns to StateNormal.
 * NodeToAdd must be set before the state is entered.
 */
using System.Drawing;
using System.Windows.Forms;

namespace RalnoTo.Questor.Presentation
{
    class StateAddNode : ISchematicState
    {
        private static StateAddNode _Instance;
        public static StateAddNode GetInstance(SchematicData DataToUse)
        {
            if (_Instance == null)
            {
                _Instance = new StateAddNode(DataToUse);
            }
            else if (_Instance._SchematicData != DataToUse)
            {
                _Instance = new StateAddNode(DataToUse);
            }
            else
            {
                _Instance.Data = DataToUse;
            }
            return _Instance;
        }

        private Node _NodeToAdd;
        private NodeList _NodeToAddList = new NodeList();

        private StateAddNode(SchematicData DataToUse)
            : base()
        {
            _SchematicData = DataToUse;
        }

        public override void EnterState()
        {
            _NodeToAddList.Clear();
            // SelectedNodeMove takes a list, so the single node is wrapped in one list that is
            // reused on every move.
            _NodeToAddList.Add(_NodeToAdd);
            _SchematicData.InteractiveNodeAddStart(_NodeToAdd);
        }

        public override void MouseDown(MouseButtons ButtonPressed, Point Location)
        {
            if (ButtonPressed == MouseButtons.Left)
            {
                // A left press places the node at the cursor. Any other button, like Escape,
                // passes Point.Empty instead of a location.
                _SchematicData.InteractiveNodeAddEnd(_NodeToAdd, Location);
            }
            else
            {
                _SchematicData.InteractiveNodeAddEnd(_NodeToAdd, Point.Empty);
            }
            // Any button press ends this state.
            ChangeState(StateNormal.GetInstance(_SchematicData));
        }

        public override void MouseMove(MouseButtons ButtonPressed, Point Location)
        {
            _SchematicData.SelectedNodeMove(_NodeToAddList, Location);
        }

        public override void KeyDown(Keys KeyPressed)
        {
            if (KeyPressed == Keys.Escape)
            {
                _SchematicData.InteractiveNodeAddEnd(_NodeToAdd, Point.Empty);
                ChangeState(StateNormal.GetInstance(_SchematicData));
            }
        }

        public Node NodeToAdd
        {
            get { return _NodeToAdd; }
            set { _NodeToAdd = value; }
        }
    }
}
