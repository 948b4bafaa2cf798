/*
 * Drags freshly made node copies into place. EnterState starts duplication from OriginalNodes to
 * DuplicateNodes, and mouse moves drag the copies. A mouse release or Escape ends it and returns
 * to StateNormal. Both lists must be set before the state is entered.
 */
using System.Drawing;
using System.Windows.Forms;

namespace RalnoTo.Questor.Presentation
{
    class StateDuplicateNodes : ISchematicState
    {
        private static StateDuplicateNodes _Instance;
        public static StateDuplicateNodes GetInstance(SchematicData DataToUse)
        {
            if (_Instance == null)
            {
                _Instance = new StateDuplicateNodes(DataToUse);
            }
            else if (_Instance._SchematicData != DataToUse)
            {
                _Instance = new StateDuplicateNodes(DataToUse);
            }
            else
            {
                _Instance.Data = DataToUse;
            }
            return _Instance;
        }

        public NodeList OriginalNodes { get; set; }
        public NodeList DuplicateNodes { get; set; }

        private StateDuplicateNodes(SchematicData DataToUse)
            : base()
        {
            _SchematicData = DataToUse;
        }

        public override void EnterState()
        {
            _SchematicData.NodeDuplicationStart(OriginalNodes, DuplicateNodes);
        }

        public override void MouseMove(MouseButtons ButtonPressed, Point Location)
        {
            // Only the duplicate list is passed to the move.
            _SchematicData.SelectedNodeMove(DuplicateNodes, Location);
        }

        public override void MouseUp(MouseButtons ButtonPressed, Point Location)
        {
            // Unlike StateAddNode, this finishes on release rather than press. A left release
            // gives the drop point; any other button, or Escape, passes Point.Empty.
            if (ButtonPressed == MouseButtons.Left)
            {
                _SchematicData.NodeDuplicationEnd(OriginalNodes, DuplicateNodes, Location);
            }
            else
            {
                _SchematicData.NodeDuplicationEnd(OriginalNodes, DuplicateNodes, Point.Empty);
            }
            ChangeState(StateNormal.GetInstance(_SchematicData));
        }

        public override void KeyDown(Keys KeyPressed)
        {
            if (KeyPressed == Keys.Escape)
            {
                _SchematicData.NodeDuplicationEnd(OriginalNodes, DuplicateNodes, Point.Empty);
                ChangeState(StateNormal.GetInstance(_SchematicData));
            }
        }
    }
}
