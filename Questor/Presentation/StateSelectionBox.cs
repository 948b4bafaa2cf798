using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace RalnoTo.Questor.Presentation
{
    // State where a selection box is dragged over empty canvas
    // Access from StateNormal.MouseDown when the left button is pressed on empty space
    // Cursor.Current = Cursors.Cross
    // StateNormal - upon mouse up and escape key
    internal class StateSelectionBox : ISchematicState, ISchematicStateDecorator
    {
        private static StateSelectionBox _Instance;
        public static StateSelectionBox GetInstance(SchematicData DataToUse)
        {
            if (_Instance == null)
            {
                _Instance = new StateSelectionBox(DataToUse);
            }
            else if (_Instance._SchematicData != DataToUse)
            {
                _Instance = new StateSelectionBox(DataToUse);
            }
            else
            {
                _Instance.Data = DataToUse;
            }
            return _Instance;
        }

        private StateSelectionBox(SchematicData DataToUse)
        {
            _SchematicData = DataToUse;
        }

        private Point _Origin;
        private Point _Corner;

        /// <summary>
        /// The canvas point the box is dragged from. Must be set before ChangeState.
        /// </summary>
        public Point Origin
        {
            get { return _Origin; }
            set { _Origin = value; }
        }

        /// <summary>
        /// The box between the origin and the mouse, in canvas coordinates.
        /// </summary>
        private Rectangle Box
        {
            get
            {
                return Rectangle.FromLTRB(Math.Min(_Origin.X, _Corner.X), Math.Min(_Origin.Y, _Corner.Y),
                    Math.Max(_Origin.X, _Corner.X), Math.Max(_Origin.Y, _Corner.Y));
            }
        }

        private void InvalidateBox()
        {
            Rectangle rect = Box;
            rect.Inflate(1, 1);
            _SchematicData.SchematicControl.Invalidate(_SchematicData.CanvasToControl(rect));
        }

        public override void EnterState()
        {
            _Corner = _Origin;
            _SchematicData.SetCursor(Cursors.Cross);
        }

        public override void LeaveState()
        {
            InvalidateBox();
            _Corner = _Origin;
            _SchematicData.SetCursor(Cursors.Default);
        }

        public override void MouseMove(MouseButtons ButtonPressed, Point Location)
        {
            InvalidateBox();
            _Corner = Location;
            InvalidateBox();
        }

        /// <summary>
        /// Every node the box touches is added to the selection; nodes selected before stay
        /// selected (StateNormal has already cleared them unless Ctrl was held).
        /// </summary>
        public override void MouseUp(MouseButtons ButtonPressed, Point Location)
        {
            _Corner = Location;
            Rectangle rect = Box;
            if (rect.Width > 0 || rect.Height > 0)
            {
                foreach (Node nod in _SchematicData.Nodes)
                {
                    if (nod.Visible && rect.IntersectsWith(nod.Region))
                    {
                        _SchematicData.SelectNode(nod, true);
                    }
                }
            }
            ChangeState(StateNormal.GetInstance(_SchematicData));
        }

        public override void KeyDown(Keys KeyPressed)
        {
            if (KeyPressed == Keys.Escape)
            {
                ChangeState(StateNormal.GetInstance(_SchematicData));
            }
        }

        void ISchematicStateDecorator.PreDrawPaint(Graphics gfx)
        {
        }

        void ISchematicStateDecorator.PostDrawPaint(Graphics gfx)
        {
            Rectangle rect = Box;
            if (rect.Width > 0 || rect.Height > 0)
            {
                using (Pen pen = new Pen(Color.Black))
                {
                    pen.DashStyle = DashStyle.Dot;
                    gfx.DrawRectangle(pen, rect);
                }
            }
        }
    }
}
