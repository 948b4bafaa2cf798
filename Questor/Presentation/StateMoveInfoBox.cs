/*
 * Drags one info box with the mouse and, on release, commits the new position by adding to the
 * box's Offset. StatePrimaryMouseDownOnInfoBox sets InfoBoxToMove and InitialMouseDownLocation
 * before the change to this state, and EnterState needs both. EnterState captures the mouse, clips
 * the cursor to the visible canvas on screen, and opens a frmDragImage window that follows the
 * pointer. Every exit goes through EndDrag, which disposes that window and restores the clip and
 * capture. A left release inside the visible area moves the box. Any other release, or Escape,
 * drops the drag without moving anything, and both return to StateNormal.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace RalnoTo.Questor.Presentation
{
    // State where an information box is being moved
    // Indirect Access from StatePrimaryMouseDownOnInfoBox.MouseMove
    // Cursor is set to SizeAll inside the visible area; Clipped tightly to the visible area
    internal class StateMoveInfoBox : ISchematicState
    {
        private static StateMoveInfoBox _Instance;
        /// <summary>
        /// Keeps one cached instance per class. It is rebuilt whenever a different SchematicData is
        /// passed, so values such as InfoBoxToMove are lost when control switches between data
        /// objects. With the same data object, Data is only reassigned.
        /// </summary>
        public static StateMoveInfoBox GetInstance(SchematicData DataToUse)
        {
            if (_Instance == null)
            {
                _Instance = new StateMoveInfoBox(DataToUse);
            }
            else if (_Instance._SchematicData != DataToUse)
            {
                _Instance = new StateMoveInfoBox(DataToUse);
            }
            else
            {
                _Instance.Data = DataToUse;
            }
            return _Instance;
        }

        private StateMoveInfoBox(SchematicData DataToUse)
        {
            _SchematicData = DataToUse;
        }

        private InfoBox _InfoBoxToMove;
        public InfoBox InfoBoxToMove
        {
            get {return _InfoBoxToMove;}
            set {_InfoBoxToMove = value;}
        }

        /// <summary>
        /// The distance from the box's top-left corner to the point where the mouse went down.
        /// Subtracting it from a mouse location gives the matching top-left position of the box.
        /// </summary>
        private Size _DragOffset;

        private frmDragImage _drgimg = null;

        private Point _MouseDownPosition = Point.Empty;
        public Point InitialMouseDownLocation
        {
            get { return _MouseDownPosition; }
            set { _MouseDownPosition = value; }
        }

        public override void EnterState()
        {
            // Example: mouse down at (50,40) on a box whose region starts at (30,30) gives an
            // offset of (20,10).
            _DragOffset = (Size)_MouseDownPosition - (Size)_InfoBoxToMove.Region.Location;
            _SchematicData.SchematicControl.Capture = true;
            System.Drawing.Rectangle SchematicControlClip = _SchematicData.CanvasToScreen(_SchematicData.VisibleArea);
            // The old clip is saved before it is narrowed, so that EndDrag can put it back.
            _PrevCursorClipArea = Cursor.Clip;
            Cursor.Clip = SchematicControlClip;

            System.Drawing.Point InfoBoxLocation = _SchematicData.CanvasToScreen(_InfoBoxToMove.Region.Location - _DragOffset);

            // Start the drag
            _drgimg = new frmDragImage();
            // Key presses that reach the drag window are passed to this state's KeyDown, so Escape
            // still cancels while that window has focus.
            _drgimg.KeyDown += new KeyEventHandler(_drgimg_KeyDown);
            _drgimg.BackColor = _SchematicData.SchematicControl.BackColor;
            // Using the control's background colour as the transparency key makes the drag
            // window's background see-through, so only the dragged box shows.
            _drgimg.TransparencyKey = _SchematicData.SchematicControl.BackColor;
            DragList ObjectsToDrag = new DragList();
            ObjectsToDrag.Add(_InfoBoxToMove);
            _drgimg.StartDrag(_SchematicData.SchematicControl, ObjectsToDrag, InfoBoxLocation);
        }

        public override void MouseMove(MouseButtons ButtonPressed, System.Drawing.Point Location)
        {
            if (_SchematicData.VisibleArea.Contains(Location)) Cursor.Current = Cursors.SizeAll;
            else Cursor.Current = Cursors.No;
            // The drag image moves even when the pointer is outside the visible area. Only the
            // cursor changes, to No, there.
            _drgimg.MoveDrag(_SchematicData.CanvasToScreen(Location - _DragOffset));
        }

        public override void MouseUp(MouseButtons ButtonPressed, System.Drawing.Point Location)
        {
            // The drag window, clip and capture are released before the button is checked, so they
            // are undone for every button.
            EndDrag();
            if (ButtonPressed == MouseButtons.Left)
            {
                if (_SchematicData.VisibleArea.Contains(Location))
                {
                    System.Drawing.Point NewLocation = Location - _DragOffset;
                    // Example: offset (20,10), release at (80,70), box at (30,30). The new
                    // location is (60,60), so (30,30) is added to Offset.
                    Size OffsetToAdd = new Size(NewLocation.X - _InfoBoxToMove.Region.Location.X, NewLocation.Y - _InfoBoxToMove.Region.Location.Y);
                    _InfoBoxToMove.Offset += OffsetToAdd;

                    _SchematicData.RefreshAreas();
                    _SchematicData.SchematicControl.Invalidate();
                }
            }
            ChangeState(StateNormal.GetInstance(_SchematicData));
        }

        public override void KeyDown(Keys KeyPressed)
        {
            if (KeyPressed == Keys.Escape)
            {
                EndDrag();
                ChangeState(StateNormal.GetInstance(_SchematicData));
            }
        }

        /// <summary>
        /// The null check lets EndDrag run more than once without repeating the restore. After the
        /// first call _drgimg is null.
        /// </summary>
        private void EndDrag()
        {
            if (_drgimg != null)
            {
                _drgimg.EndDrag();
                _drgimg.Dispose();
                _drgimg = null;
                Cursor.Clip = _PrevCursorClipArea;
                _SchematicData.SchematicControl.Capture = false;
            }
        }

        private Rectangle _PrevCursorClipArea;

        private void _drgimg_KeyDown(object sender, KeyEventArgs e)
        {
            this.KeyDown(e.KeyCode);
        }
    }
}
