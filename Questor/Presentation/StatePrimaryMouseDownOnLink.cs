/*
 * Handles a left press on a link or one of its custom arrows, set up by StateNormal through Link
 * and InitialMouseDownLocation. A double click selects the link, redraws, and raises the control's
 * link double-click event together with the arrow under the pointer. On release the link is
 * selected only if the pointer is still on it, and the state always returns to StateNormal.
 */
using System.Drawing;
using System.Windows.Forms;

namespace RalnoTo.Questor.Presentation
{
    // State where the left mouse button is down on a link
    // Indirect access from StateNormal.MouseDown where a Link is clicked
    // Default Cursor
    // StateNormal - After mouse up; Escape - Implicit
    internal class StatePrimaryMouseDownOnLink : ISchematicState
    {
        private static StatePrimaryMouseDownOnLink _Instance;
        /// <summary>
        /// The instance is rebuilt for a different SchematicData. Otherwise the cached one is
        /// reused with Data reassigned.
        /// </summary>
        public static StatePrimaryMouseDownOnLink GetInstance(SchematicData DataToUse)
        {
            if (_Instance == null)
            {
                _Instance = new StatePrimaryMouseDownOnLink(DataToUse);
            }
            else if (_Instance._SchematicData != DataToUse)
            {
                _Instance = new StatePrimaryMouseDownOnLink(DataToUse);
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
        
        private StatePrimaryMouseDownOnLink(SchematicData DataToUse)
        {
            _SchematicData = DataToUse;
        }

        private void SelectLink()
        {
            _SchematicData.SelectLink(_Link);
            _SchematicData.Draw();
        }

        public override void DoubleClick(MouseButtons ButtonPressed, Point Location)
        {
            SelectLink();
            // The arrow is null when the double click is on the link body rather than on a custom
            // arrow. It is passed to the event either way.
            LinkCustomArrow arrow = _Link.GetCustomArrowAtPoint(Location);
            _SchematicData.SchematicControl.RaiseLinkDoubleClick(new LinkDoubleClickEventArgs(_Link, arrow));
        }

        public override void MouseUp(MouseButtons ButtonPressed, Point Location)
        {
            // Releasing on the link body or on one of its custom arrows selects the link.
            // Releasing elsewhere changes no selection, but the state still returns to
            // StateNormal.
            if (_Link.PointInLink(Location))
            {
                SelectLink();
            }
            else if (_Link.GetCustomArrowAtPoint(Location) != null)
            {
                SelectLink();
            }
            ChangeState(StateNormal.GetInstance(_SchematicData));
        }
    }
}
