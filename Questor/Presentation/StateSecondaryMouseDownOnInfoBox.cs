/*
 * On right-button release over an info box it selects the box, redraws, and asks the control's
 * handlers for a context menu. If one is supplied it is shown at the release point, converted from
 * canvas to control coordinates, and the state then returns to StateNormal.
 */
using System.Windows.Forms;
using System.Drawing;

namespace RalnoTo.Questor.Presentation
{
    // State where the right mouse button is down on an info box
    // Indirect access from StateNormal.MouseDown where an infobox is clicked
    // Default Cursor
    // StateNormal - Mouse is released
    internal class StateSecondaryMouseDownOnInfoBox : ISchematicState
    {
        private static StateSecondaryMouseDownOnInfoBox _Instance;
        public static StateSecondaryMouseDownOnInfoBox GetInstance(SchematicData DataToUse)
        {
            if (_Instance == null)
            {
                _Instance = new StateSecondaryMouseDownOnInfoBox(DataToUse);
            }
            else if (_Instance._SchematicData != DataToUse)
            {
                _Instance = new StateSecondaryMouseDownOnInfoBox(DataToUse);
            }
            else
            {
                _Instance.Data = DataToUse;
            }
            return _Instance;
        }

        private InfoBox _InfoBox;
        public InfoBox InfoBox
        {
        	get { return _InfoBox; }
        	set { _InfoBox = value; }
        }

        private Point _InitialMouseDownLocation = Point.Empty;
        public Point InitialMouseDownLocation
        {
            get { return _InitialMouseDownLocation; }
            set { _InitialMouseDownLocation = value; }
        }
        
        private StateSecondaryMouseDownOnInfoBox(SchematicData DataToUse)
        {
            _SchematicData = DataToUse;
        }

        /// <summary>
        /// The menu is placed at the release location, not at the press location stored in
        /// InitialMouseDownLocation.
        /// </summary>
        public override void MouseUp(MouseButtons ButtonPressed, System.Drawing.Point Location)
        {
            _SchematicData.SelectInfoBox(_InfoBox);
            _SchematicData.Draw();
            InfoBoxContextMenuRequestEventArgs e = new InfoBoxContextMenuRequestEventArgs(_InfoBox);
            _SchematicData.SchematicControl.RaiseInfoBoxContextMenuRequest(e);
            // Handlers supply the menu through the event arguments. When none is set, nothing is
            // shown, but the state still changes.
            if(e.ContextMenu != null)
                e.ContextMenu.Show(_SchematicData.SchematicControl, _SchematicData.CanvasToControl(Location));
            ChangeState(StateNormal.GetInstance(_SchematicData));
        }
    }
}
