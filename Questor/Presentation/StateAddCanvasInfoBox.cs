/*
 * Lets the user drag a new canvas info box into place and then adds it to the schematic. A caller
 * gets the shared instance from GetInstance, sets InfoBoxToAdd and switches to it. EnterState
 * captures the mouse, clips the cursor to the visible canvas and shows a floating drag image.
 * Mouse moves slide that image. A left release inside the visible area moves the box and adds it.
 * Any release, or Escape, ends the drag, raises AddCanvasInfoBoxFinished and returns to
 * StateNormal.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RalnoTo.Questor.Presentation
{
    class StateAddCanvasInfoBox : ISchematicState
    {
        private static StateAddCanvasInfoBox _Instance;
        /// <summary>
        /// One shared instance is kept and is rebuilt whenever a different SchematicData is passed.
        /// That drops anything set on the old instance, such as InfoBoxToAdd, so set it after this
        /// call.
        /// </summary>
        public static StateAddCanvasInfoBox GetInstance(SchematicData DataToUse)
        {
            if (_Instance == null)
            {
                _Instance = new StateAddCanvasInfoBox(DataToUse);
            }
            else if (_Instance._SchematicData != DataToUse)
            {
                _Instance = new StateAddCanvasInfoBox(DataToUse);
            }
            else
            {
                _Instance.Data = DataToUse;
            }
            return _Instance;
        }

        private CanvasInfoBox _InfoBoxToAdd;
        private Size _DragOffset;
        private frmDragImage _drgimg;
        private Rectangle _PrevCursorClipArea;

        private StateAddCanvasInfoBox(SchematicData DataToUse)
            : base()
        {
            _SchematicData = DataToUse;
        }

        public override void EnterState()
        {
            // Half the box size, so the cursor holds the box by its centre: an 80 by 40 box gives
            // an offset of 40, 20.
            _DragOffset = new Size(_InfoBoxToAdd.Region.Size.Width / 2, _InfoBoxToAdd.Region.Size.Height / 2);
            _SchematicData.SchematicControl.Capture = true;
            // Saved so that EndDrag can put back the clip the cursor had before the drag.
            _PrevCursorClipArea = Cursor.Clip;
            Cursor.Clip = _SchematicData.CanvasToScreen(_SchematicData.VisibleArea);
            Point mLoc = _SchematicData.CanvasToScreen(_InfoBoxToAdd.Region.Location - _DragOffset);
            _drgimg = new frmDragImage();
            // Subscribed so that keys pressed while the drag image form has focus still reach this
            // state's KeyDown.
            _drgimg.KeyDown += new KeyEventHandler(_drgimg_KeyDown);
            _drgimg.BackColor = _SchematicData.SchematicControl.BackColor;
            // The background colour is also the transparency key, so only the dragged box shows on
            // screen.
            _drgimg.TransparencyKey = _SchematicData.SchematicControl.BackColor;
            DragList DList = new DragList();
            DList.Add(_InfoBoxToAdd);
            _drgimg.StartDrag(_SchematicData.SchematicControl, DList, mLoc);
        }

        public override void MouseMove(MouseButtons ButtonPressed, Point Location)
        {
            if (_SchematicData.VisibleArea.Contains(Location))
            {
                Cursor.Current = Cursors.SizeAll;
            } else {
                Cursor.Current = Cursors.No;
            }
            _drgimg.MoveDrag(_SchematicData.CanvasToScreen(Location - _DragOffset));
        }

        public override void MouseUp(MouseButtons ButtonPressed, Point Location)
        {
            AddCanvasInfoBoxFinishedEventArgs e = new AddCanvasInfoBoxFinishedEventArgs();
            // Restores the cursor clip and mouse capture first, so both are released whichever
            // button was used and wherever the release happened.
            EndDrag();
            if (ButtonPressed == MouseButtons.Left)
            {
                if (_SchematicData.VisibleArea.Contains(Location))
                {
                    // Move the info box to where the mouse was
                    Point TranslatedMouseLocation = Location - _DragOffset;
                    // The shift from the box's current place to the cursor-centred target. With
                    // the cursor at 200, 150 and an offset of 40, 20, the top-left goes to 160,
                    // 130. A box at 0, 0 therefore gets a vector of 160, 130, which is added to
                    // Offset.
                    Size MotionVector = new Size(TranslatedMouseLocation.X - _InfoBoxToAdd.Region.Location.X, TranslatedMouseLocation.Y - _InfoBoxToAdd.Region.Location.Y);
                    _InfoBoxToAdd.Offset += MotionVector;

                    _SchematicData.RefreshAreas();
                    _SchematicData.SchematicControl.Invalidate();

                    // Add the info box
                    _SchematicData.AddCanvasInfoBox(_InfoBoxToAdd, (Point)_InfoBoxToAdd.Offset);
                    e.CanvasInfoBoxAdded = _InfoBoxToAdd;
                }
            }
            // Raised on every release; CanvasInfoBoxAdded stays unset unless the box was actually
            // placed.
            _SchematicData.SchematicControl.RaiseAddCanvasInfoBoxFinished(e);
            ChangeState(StateNormal.GetInstance(_SchematicData));
        }

        public override void KeyDown(Keys KeyPressed)
        {
            if (KeyPressed == Keys.Escape)
            {
                EndDrag();
                AddCanvasInfoBoxFinishedEventArgs e = new AddCanvasInfoBoxFinishedEventArgs();
                _SchematicData.SchematicControl.RaiseAddCanvasInfoBoxFinished(e);
                ChangeState(StateNormal.GetInstance(_SchematicData));
            }
        }

        private void EndDrag()
        {
            // The null check makes every call after the first do nothing.
            if (_drgimg != null)
            {
                _drgimg.EndDrag();
                _drgimg.Dispose();
                _drgimg = null;
                Cursor.Clip = _PrevCursorClipArea;
                _SchematicData.SchematicControl.Capture = false;
            }
        }

        public CanvasInfoBox InfoBoxToAdd
        {
            get { return _InfoBoxToAdd; }
            set { _InfoBoxToAdd = value; }
        }

        void _drgimg_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDown(e.KeyCode); // Handles escape if used while dragging.
        }
    }
}
