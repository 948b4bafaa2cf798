/*
 * Handles a right press on a link or one of its custom arrows. On release over that link it
 * selects the link, redraws, raises the control's link context-menu request and shows any menu a
 * handler returns. It then always returns to StateNormal.
 */
using System.Windows.Forms;
using System.Drawing;

namespace RalnoTo.Questor.Presentation
{
    // State where the right mouse button is down on a link
    // Indirect access from StateNormal.MouseDown where a link is clicked
    // Default Cursor
    // StateNormal - Mouse is released
    internal class StateSecondaryMouseDownOnLink : ISchematicState
    {
        private static StateSecondaryMouseDownOnLink _Instance;
        public static StateSecondaryMouseDownOnLink GetInstance(SchematicData DataToUse)
        {
            if (_Instance == null)
            {
                _Instance = new StateSecondaryMouseDownOnLink(DataToUse);
            }
            else if (_Instance._SchematicData != DataToUse)
            {
                _Instance = new StateSecondaryMouseDownOnLink(DataToUse);
            }
            else
            {
                _Instance.Data = DataToUse;
            }
            return _Instance;
        }

        private LinkConnection _Link;
        public LinkConnection Link
        {
            get { return _Link; }
            set { _Link = value; }
        }

        private Point _InitialMouseDownLocation = Point.Empty;
        public Point InitialMouseDownLocation
        {
            get { return _InitialMouseDownLocation; }
            set { _InitialMouseDownLocation = value; }
        }
        
        private StateSecondaryMouseDownOnLink(SchematicData DataToUse)
        {
            _SchematicData = DataToUse;
        }

        /// <summary>
        /// Selects and draws before raising the request, so handlers see the link as selected. The
        /// menu appears at Location converted from canvas to control coordinates.
        /// </summary>
        private void SelectLink(Point Location)
        {
            _SchematicData.SelectLink(_Link);
            _SchematicData.Draw();
            LinkContextMenuRequestEventArgs e = new LinkContextMenuRequestEventArgs(_Link);
            // A handler may leave ContextMenu null, and then no menu is shown.
            _SchematicData.SchematicControl.RaiseLinkContextMenuRequest(e);
            if (e.ContextMenu != null)
                e.ContextMenu.Show(_SchematicData.SchematicControl, _SchematicData.CanvasToControl(Location));
        }

        public override void MouseUp(MouseButtons ButtonPressed, Point Location)
        {
            // Releasing away from both the link body and its custom arrows gives no selection and
            // no menu.
            if (_Link.PointInLink(Location))
            {
                SelectLink(Location);
            }
            else if (_Link.GetCustomArrowAtPoint(Location) != null)
            {
                SelectLink(Location);
            }
            ChangeState(StateNormal.GetInstance(_SchematicData));
        }
    }
}
