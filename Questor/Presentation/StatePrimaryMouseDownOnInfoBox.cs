using System;
using System.Windows.Forms;
using System.Drawing;

namespace RalnoTo.Questor.Presentation
{
    // State where the left mouse button is down on an info box
    // Indirect access from StateNormal.MouseDown where an info box of some sort is clicked
    // Default Cursor
    // StateMoveInfoBox - Mouse moves over sensitivity threshold (Indirect access)
    // StateNormal - Mouse is released
    internal class StatePrimaryMouseDownOnInfoBox : ISchematicState
    {
        private static StatePrimaryMouseDownOnInfoBox _Instance;
        public static StatePrimaryMouseDownOnInfoBox GetInstance(SchematicData DataToUse)
        {
            if (_Instance == null)
            {
                _Instance = new StatePrimaryMouseDownOnInfoBox(DataToUse);
            }
            else if (_Instance._SchematicData != DataToUse)
            {
                _Instance = new StatePrimaryMouseDownOnInfoBox(DataToUse);
            }
            else
            {
                _Instance.Data = DataToUse;
            }
            return _Instance;
        }

        private Point _InitialMouseDownLocation = Point.Empty;
        public Point InitialMouseDownLocation
        {
            get { return _InitialMouseDownLocation; }
            set { _InitialMouseDownLocation = value; }
        }

        /// <summary>
        /// Movement must pass the system drag size on either axis before it counts as a drag, so
        /// small jitter while clicking stays a click.
        /// </summary>
        readonly private Size _DRAG_SENSITIVITY = System.Windows.Forms.SystemInformation.DragSize;

        private InfoBox _InfoBox;
        public InfoBox InfoBox
        {
        	get { return _InfoBox; }
        	set { _InfoBox = value; }
        }

        private StatePrimaryMouseDownOnInfoBox(SchematicData DataToUse)
        {
            _SchematicData = DataToUse;
        }

        public override void DoubleClick(MouseButtons ButtonPressed, System.Drawing.Point Location)
        {
            _SchematicData.SchematicControl.RaiseInfoBoxDoubleClick(new InfoBoxDoubleClickEventArgs(_InfoBox));
        }

        public override void MouseMove(MouseButtons ButtonPressed, System.Drawing.Point Location)
        {
            // When moving is disabled or the box is fixed, movement never starts a drag and
            // release still selects as a click.
            if (_SchematicData.AllowInteractiveMoving && _InfoBox.Movable)
            {
                // Check distance between the next movement and the initial mouse movement to determine
                // if we need to move onto the StateMoveInfoBox state
                int X_Dist = Math.Abs(_InitialMouseDownLocation.X - Location.X);
                int Y_Dist = Math.Abs(_InitialMouseDownLocation.Y - Location.Y);
                if (X_Dist > _DRAG_SENSITIVITY.Width || Y_Dist > _DRAG_SENSITIVITY.Height)
                {
                    _SchematicData.SelectInfoBox(_InfoBox); // Make sure the info box is selected first
                    _SchematicData.Draw();

                    StateMoveInfoBox NextState = StateMoveInfoBox.GetInstance(_SchematicData);
                    NextState.InfoBoxToMove = _InfoBox;
                    NextState.InitialMouseDownLocation = _InitialMouseDownLocation;
                    ChangeState(NextState);
                }
            }
        }

        /// <summary>
        /// A fixed info box selects the link or node it belongs to; an info box of any other type
        /// that is not movable selects nothing.
        /// </summary>
        public override void MouseUp(MouseButtons ButtonPressed, System.Drawing.Point Location)
        {
            if (_InfoBox.Movable)
                _SchematicData.SelectInfoBox(_InfoBox);
            else if (_InfoBox is LinkInfoBox)
            {
                LinkInfoBox theBox = _InfoBox as LinkInfoBox;
                _SchematicData.SelectLink(theBox.AssociatedLink);
            }
            else if (_InfoBox is NodeInfoBox)
            {
                NodeInfoBox theBox = _InfoBox as NodeInfoBox;
                _SchematicData.SelectNode(theBox.AssociatedConnectionPoint.ParentNode, false);
            }

            _SchematicData.Draw();
            ChangeState(StateNormal.GetInstance(_SchematicData));
        }
    }
}
