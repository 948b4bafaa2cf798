/*
 * Lets the user edit the flowlines of a bridge-link process that joins two pipeline endpoints.
 * Init resolves the left and right endpoints from the process's endpoint ids, then appends one
 * tree row per flowline, each holding a private Flowline wrapper. Focusing a row, changing the
 * flow type or unlocking it all lead to RefreshFlowlineDetails, which binds the detail controls to
 * the focused flowline's QValues and sets ComponentForSynchronisation. Each row is custom-painted
 * as a pipe with coloured arrow stubs. The arrow direction depends on whether the flowline's inlet
 * component is the left endpoint.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.Presentation.QValueControls;
using System.Drawing;
using RalnoTo.Questor.Core;
using DevExpress.XtraTreeList.Nodes;

namespace RalnoTo.Questor.Presentation
{
    public partial class frmProcess : frmQValueSubComponentBase
    {
        /// <summary>
        /// Holds the same sub-component handed to the base constructor, under its concrete
        /// BridgeLinkProcess type.
        /// </summary>
        private BridgeLinkProcess _process;
        /// <summary>
        /// Null when the first endpoint id is not among the adapter's pipeline endpoints; the row
        /// painter compares flowline inlets against it to choose arrow direction.
        /// </summary>
        private IPipelineEndpoint _leftEndpoint;
        private IPipelineEndpoint _rightEndpoint;

        public frmProcess(BridgeLinkProcess SubComponent, QFieldDevComponent Component)
            : base(SubComponent, Component)
        {
            _process = SubComponent;

            Init();
        }

        /// <summary>
        /// InitializeComponent has to run first, because every later step configures controls that
        /// it creates.
        /// </summary>
        private void Init()
        {
            InitializeComponent();

            xtlFlowlines.LookAndFeel.UseDefaultLookAndFeel = false;
            xtlFlowlines.LookAndFeel.UseWindowsXPTheme = true;
            xtlFlowlines.OptionsBehavior.Editable = false;
            xtlFlowlines.OptionsMenu.EnableColumnMenu = false;
            xtlFlowlines.OptionsMenu.EnableFooterMenu = false;
            xtlFlowlines.OptionsView.ShowIndicator = false;
            xtlFlowlines.OptionsView.ShowRoot = false;
            // With x = 2 this leaves a 28 pixel image height; the custom painter likewise insets
            // its pipe outline and ellipses by 2 pixels at the top and bottom.
            xtlFlowlines.RowHeight = 32;            // Must be of the form y + 2*x, where y is the height of a node where the displayed value is represented by an image and x >= 2

            // The only column. Its cell value is the Flowline wrapper, which is why every handler
            // reads node.GetValue(0).
            DevExpress.XtraTreeList.Columns.TreeListColumn tlc = xtlFlowlines.Columns.Add();
            tlc.Name = "FlowlineOverview";
            tlc.Caption = "Flowline overview";
            tlc.OptionsColumn.ReadOnly = true;
            tlc.VisibleIndex = 0;

            // Runs after InitializeComponent, so it replaces the designer's false; the items come
            // from the same PipelineSizing.UIFlowTypes() that Flowline.ToString indexes.
            qvalcboFlowType.UseEnumeration = true;
            qvalcboFlowType.Items = PipelineSizing.UIFlowTypes();

            // Set component caption and image
            string[] epIds = _process.EndpointIds;
            // Index 0 of EndpointIds is taken as the left-hand endpoint and index 1 as the
            // right-hand one, so at least two ids are expected.
            SortedDictionary<string, IPipelineEndpoint> endpoints = _process.Adapter.PipelineEndpoints;
            if (endpoints.ContainsKey(epIds[0]))
            {
                _leftEndpoint = endpoints[epIds[0]];
                lblLefthandComponentAlias.Text = _leftEndpoint.ComponentAlias;
            }
            else
            {
                // An unresolved endpoint keeps a null reference, which also makes
                // SetComponentImage clear the label's image.
                _leftEndpoint = null;
                lblLefthandComponentAlias.Text = "Unknown component";
            }
            // If the endpoint is not a QFieldDevComponent, the cast yields null and the label
            // shows text only.
            SetComponentImage(lblLefthandComponentAlias, _leftEndpoint as QFieldDevComponent);
            
            if (endpoints.ContainsKey(epIds[1]))
            {
                _rightEndpoint = endpoints[epIds[1]];
                lblRighthandComponentAlias.Text = _rightEndpoint.ComponentAlias;
            }
            else
            {
                _rightEndpoint = null;
                lblRighthandComponentAlias.Text = "Unknown component";
            }
            SetComponentImage(lblRighthandComponentAlias, _rightEndpoint as QFieldDevComponent);

            // The button shows when at least one endpoint is resolved; with both unknown, the
            // painter always draws forward arrows.
            cmdChangeFlowDirection.Visible = (_leftEndpoint != null || _rightEndpoint != null); // Change flow direction only applies to process - storage, not process - process

            // AddFlowlineToList focuses each node it appends, so when this loop ends the last
            // flowline is focused.
            foreach (BridgeLinkFlowline flowline in _process.GetFlowlines())
            {
                AddFlowlineToList(flowline);
            }

            // With no flowlines the tree has no focused node, and RefreshFlowlineDetails(null)
            // blanks the detail group.
            Flowline defaultFlowline = null;
            TreeListNode node = xtlFlowlines.FocusedNode;
            if (node != null)
            {
                defaultFlowline = node.GetValue(0) as Flowline;
            }
            RefreshFlowlineDetails(defaultFlowline);
        }

        /// <summary>
        /// Paints the whole cell: a coloured stub with an arrowhead at each end, ellipses as pipe
        /// ends, and a white body with top and bottom rules between Left+35 and Right-35. The cell
        /// text is centred in that body.
        /// </summary>
        private void xtlFlowlines_CustomDrawNodeCell(object sender, DevExpress.XtraTreeList.CustomDrawNodeCellEventArgs e)
        {
            Pen bluePen = new Pen(Color.Black);
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

            RectangleF ellipseRect;

            Flowline flowline = e.CellValue as Flowline;

            FlowDirection dir;

            // Forward means the inlet component is the left endpoint. If both endpoints are
            // unknown, forward is used regardless of the flowline.
            if (_leftEndpoint == null && _rightEndpoint == null)
            {
                dir = FlowDirection.Forward;
            }
            else if (flowline.RealFlowline.InletComponent == _leftEndpoint)
            {
                dir = FlowDirection.Forward;
            }
            else
            {
                dir = FlowDirection.Backward;
            }

            // Oil is green, gas red and condensate blue; any other flow type keeps black.
            Color cr = Color.Black;
            if (flowline != null)
            {
                switch (flowline.FlowType)
                {
                    case FlowType.Oil:
                        cr = Color.Green;
                        break;
                    case FlowType.Gas:
                        cr = Color.Red;
                        break;
                    case FlowType.Condensate:
                        cr = Color.Blue;
                        break;
                }
            }
            Pen pn = new Pen(cr, 2);

            // For example, bounds with Top 0 and Bottom 32 give a stub height of 16.
            int midHeight = (e.Bounds.Top + e.Bounds.Bottom) / 2;
            Point start, end;
            // The right-hand stub covers the last 35 pixels of the cell.
            start = new Point(e.Bounds.Right - 35, midHeight);
            end = new Point(e.Bounds.Right, midHeight);
            e.Graphics.DrawLine(pn, start, end);
            // For backward flow the points are swapped, so the arrowhead sits at the stub's left
            // end and points left.
            if (dir == FlowDirection.Backward)
            {
                DrawArrowHead(e.Graphics, end, start, pn);
            }
            else
            {
                DrawArrowHead(e.Graphics, start, end, pn);
            }

            // x = Right-40 with width 10 centres this ellipse on Right-35, where the pipe body
            // ends.
            ellipseRect = new RectangleF(e.Bounds.Right - 40, e.Bounds.Top + 2, 10, e.Bounds.Height - 4);
            e.Graphics.DrawEllipse(bluePen, ellipseRect);
            e.Graphics.FillEllipse(Brushes.White, ellipseRect);

            // The body spans the cell minus 35 pixels on each side; a cell 406 wide gives a body
            // 336 wide.
            RectangleF rect = new RectangleF(e.Bounds.Left + 35, e.Bounds.Top + 2, e.Bounds.Width - 70, e.Bounds.Height - 4);
            e.Graphics.FillRectangle(Brushes.White, rect);
            e.Graphics.DrawLine(bluePen, e.Bounds.Left + 35, e.Bounds.Top + 2, e.Bounds.Right - 35, e.Bounds.Top + 2);
            e.Graphics.DrawLine(bluePen, e.Bounds.Left + 35, e.Bounds.Bottom - 2, e.Bounds.Right - 35, e.Bounds.Bottom - 2);

            // Centred on Left+35, the start of the body, and filled dark grey to tell it from the
            // white right-hand end.
            ellipseRect = new RectangleF(e.Bounds.Left + 30, e.Bounds.Top + 2, 10, e.Bounds.Height - 4);
            e.Graphics.DrawEllipse(bluePen, ellipseRect);
            e.Graphics.FillEllipse(Brushes.DarkGray, ellipseRect);

            start = new Point(e.Bounds.Left, midHeight);
            end = new Point(e.Bounds.Left + 35, midHeight);
            e.Graphics.DrawLine(pn, start, end);
            if (dir == FlowDirection.Backward)
            {
                DrawArrowHead(e.Graphics, end, start, pn);
            }
            else
            {
                DrawArrowHead(e.Graphics, start, end, pn);
            }

            StringFormat textFormat = new StringFormat();
            textFormat.Alignment = StringAlignment.Center;
            textFormat.LineAlignment = StringAlignment.Center;
            e.Graphics.DrawString(e.CellText, Font, Brushes.Black, rect, textFormat);
            // Marks the cell as drawn, so the tree list does not paint its default content over
            // this drawing.
            e.Handled = true;
        }

        /// <summary>
        /// A null focused node clears the detail controls instead of leaving the previous flowline
        /// shown.
        /// </summary>
        private void xtlFlowlines_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            TreeListNode node = xtlFlowlines.FocusedNode;
            if (node != null)
            {
                Flowline flowline = node.GetValue(0) as Flowline;
                RefreshFlowlineDetails(flowline);
            }
            else
            {
                RefreshFlowlineDetails(null);
            }
        }

        /// <summary>
        /// Creates the flowline in the process first, then adds its row; focusing the new row
        /// passes detail display to the focus-changed handler.
        /// </summary>
        private void cmdAddFlowline_Click(object sender, EventArgs e)
        {
            BridgeLinkFlowline newEntity = _process.CreateFlowline();
            AddFlowlineToList(newEntity);
        }

        /// <summary>
        /// Does nothing unless a node holding a Flowline is focused. The flowline is removed from
        /// the process before its row is deleted from the tree.
        /// </summary>
        private void cmdRemoveFlowline_Click(object sender, EventArgs e)
        {
            TreeListNode node = xtlFlowlines.FocusedNode;
            if (node != null)
            {
                Flowline flowline = node.GetValue(0) as Flowline;
                if (flowline != null)
                {
                    _process.DeleteFlowline(flowline.RealFlowline);

                    this.xtlFlowlines.DeleteNode(node);
                }
            }
        }

        /// <summary>
        /// SwapEndpoints changes which component is the inlet, so Refresh repaints the arrows; the
        /// detail controls are then rebound to the same flowline.
        /// </summary>
        private void cmdChangeFlowDirection_Click(object sender, EventArgs e)
        {
            TreeListNode node = xtlFlowlines.FocusedNode;
            if (node != null)
            {
                Flowline flowline = node.GetValue(0) as Flowline;
                if (flowline != null)
                {
                    flowline.RealFlowline.SwapEndpoints();
                    xtlFlowlines.Refresh();
                    RefreshFlowlineDetails(flowline);
                }
            }
        }

        /// <summary>
        /// A flow type change affects row colour, row text, read-only flags, the oil caption and
        /// which pressure is shown, so it repaints and rebinds. Every other control goes to the
        /// flowrate check.
        /// </summary>
        private void qvalcntMain_ValueChanged(object sender, EventArgs e)
        {
            QValueControl control = sender as QValueControl;
            if (control == qvalcboFlowType)
            {
                xtlFlowlines.Refresh();

                TreeListNode node = xtlFlowlines.FocusedNode;
                if (node != null)
                {
                    Flowline flowline = node.GetValue(0) as Flowline;
                    RefreshFlowlineDetails(flowline);
                }
            }
            else
            {
                CheckForFlowrateChange(control);
            }
        }

        /// <summary>
        /// When the oil, water or gas flowrate of the focused flowline changes, the diameter combo
        /// is re-initialised from that flowline's Diameter value. Other controls are ignored.
        /// </summary>
        private void CheckForFlowrateChange(QValueControl control)
        {
            TreeListNode node = xtlFlowlines.FocusedNode;
            if (node != null)
            {
                if (control == qvaltxtOilFlowrate || control == qvaltxtWaterFlowrate || control == qvaltxtGasFlowrate)
                {
                    Flowline flowline = (Flowline)node.GetValue(0);
                    qvalcboDiameter.Initialize(flowline.Diameter);
                }
            }
        }

        /// <summary>
        /// Only the flow type unlocking triggers work here: the tree is repainted and the focused
        /// flowline's details are rebound.
        /// </summary>
        private void qvalcntMain_LockStatusChanged(object sender, EventArgs e)
        {
            QValueControl control = sender as QValueControl;
            if (control == qvalcboFlowType && !control.QValue.IsLocked)
            {
                xtlFlowlines.Refresh();

                TreeListNode node = xtlFlowlines.FocusedNode;
                if (node != null)
                {
                    Flowline flowline = node.GetValue(0) as Flowline;
                    RefreshFlowlineDetails(flowline);
                }
            }
        }

        /// <summary>
        /// Works out the angle of the start-to-end direction and draws two 8-pixel barbs meeting at
        /// end. For example, start (0,16) and end (35,16) give angle 0, so the barbs run from
        /// (27,20) and (27,12) to (35,16). A leftward line with equal Y gives atan(0) = 0, which
        /// becomes PI.
        /// </summary>
        private static void DrawArrowHead(Graphics gfx, Point start, Point end, Pen pn)
        {
            double Angle = 0.0;
            // A vertical segment would divide by zero in atan, so it gets plus or minus PI/2
            // depending on whether end lies below start.
            if (end.X - start.X == 0)
            {
                if (end.Y > start.Y)
                {
                    Angle = (Math.PI / 2);
                }
                else
                {
                    Angle = -(Math.PI / 2);
                }
            }
            else if (end.X < start.X)
            {
                Angle = Math.Atan((double)(Math.Abs(end.Y - start.Y)) / (double)(Math.Abs(end.X - start.X)));
                if (end.Y < start.Y)
                {
                    Angle = -(Math.PI - Angle);
                }
                else
                {
                    Angle = (Math.PI - Angle);
                }
            }
            else
            {
                Angle = Math.Atan((double)(Math.Abs(end.Y - start.Y)) / (double)(Math.Abs(end.X - start.X)));
                if (end.Y < start.Y)
                {
                    Angle = -Angle;
                }
            }
            // The barb offsets are defined around the origin pointing along +X, rotated to the
            // line's angle, then shifted onto end.
            Point newEnd = end;
			Point P2 = RotatePoint(new Point(-8, 4), Angle);
			Point P3 = RotatePoint(new Point(-8, -4), Angle);
			Point lineEnd = new Point(0, 0);

			P2 = TranslatePoint(P2, newEnd);
			P3 = TranslatePoint(P3, newEnd);
			lineEnd = TranslatePoint(lineEnd, newEnd);
			
		    gfx.DrawLine(pn, P2, lineEnd);
		    gfx.DrawLine(pn, P3, lineEnd);
        }

        /// <summary>
        /// Rotates a point by a specified angle
        /// </summary>
        private static Point RotatePoint(Point point, double Angle)
        {
            // A standard 2D rotation; Convert.ToInt32 rounds each coordinate to the nearest
            // integer.
            return new Point(Convert.ToInt32(point.X * Math.Cos(Angle) - point.Y * Math.Sin(Angle)), Convert.ToInt32(point.X * Math.Sin(Angle) + point.Y * Math.Cos(Angle)));
        }

        /// <summary>
        /// Translates point by a specified distance
        /// </summary>
        private static Point TranslatePoint(Point point, Point translate)
        {
            return new Point(point.X + translate.X, point.Y + translate.Y);
        }

        /// <summary>
        /// Appends the wrapped flowline as a root node (parent null) and focuses it.
        /// </summary>
        private void AddFlowlineToList(BridgeLinkFlowline flowline)
        {
            Flowline flowlineWrapper = new Flowline();
            flowlineWrapper.RealFlowline = flowline;

            TreeListNode node = xtlFlowlines.AppendNode(new object[] { flowlineWrapper }, null);
            xtlFlowlines.FocusedNode = node;
        }

        /// <summary>
        /// Binds each detail control to the live QValue of the flowline's properties. A null
        /// flowline blanks the controls and resets the oil caption to its generic text.
        /// </summary>
        private void RefreshFlowlineDetails(Flowline flowline)
        {
            if (flowline != null)
            {
                grpFlowlineDetail.Text = flowline.Name;
                qvalcboFlowType.QValue = flowline.Type;
                qvaltxtOilFlowrate.QValue = flowline.OilFlowrate;
                qvaltxtWaterFlowrate.QValue = flowline.WaterFlowrate;
                qvaltxtGasFlowrate.QValue = flowline.GasFlowrate;
                qvalcboDiameter.Initialize(flowline.Diameter);
                // Injection and gas export lines show inlet pressure; all other lines show
                // outlet pressure.
                FlowType type = (FlowType)flowline.Type.ToInt();
                if (flowline.IsInjectionFlow || type == FlowType.Gas)
                {
                    qvaltxtPressure.QValue = flowline.PressureIn;
                }
                else
                {
                    qvaltxtPressure.QValue = flowline.PressureOut;
                }
                // Each flowrate is editable only when PipelineSizing says the flow type carries
                // that phase.
                qvaltxtOilFlowrate.ReadOnly = !PipelineSizing.IsHCLiquidType(type);
                qvaltxtWaterFlowrate.ReadOnly = !PipelineSizing.IsWaterType(type);
                qvaltxtGasFlowrate.ReadOnly = !PipelineSizing.IsGasType(type);
                qvaltxtOilFlowrate.Caption = flowline.OilFlowrateCaption;

                // Points the base form's synchronisation at the underlying flowline. The null
                // branch below sets it to null when nothing is selected.
                ComponentForSynchronisation = flowline.RealFlowline;
            }
            else
            {
                grpFlowlineDetail.Text = "No flowline selected";
                qvalcboFlowType.QValue = null;
                qvaltxtOilFlowrate.QValue = null;
                qvaltxtWaterFlowrate.QValue = null;
                qvaltxtGasFlowrate.QValue = null;
                qvalcboDiameter.QValue = null;
                qvaltxtPressure.QValue = null;
                qvaltxtOilFlowrate.Caption = "Liquid flowrate";
                ComponentForSynchronisation = null;
            }
        }

        /// <summary>
        /// A resolved component gets its schematic image from frmSchematic.Instance, and the text
        /// moves to the bottom to sit under the image; otherwise the image is cleared and the text
        /// centred.
        /// </summary>
        private void SetComponentImage(Label lblImage, QFieldDevComponent component)
        {
            if (component != null)
            {
                frmSchematic.ImageInfo imageInfo = frmSchematic.Instance.GetImageInfo(component);
                lblImage.Image = imageInfo.ImageBitmap;
                lblImage.TextAlign = ContentAlignment.BottomCenter;
            }
            else
            {
                lblImage.Image = null;
                lblImage.TextAlign = ContentAlignment.MiddleCenter;
            }
        }

        /// <summary>
        /// Tree cell value wrapping a BridgeLinkFlowline. Each property reads the current entry
        /// from RealFlowline.Properties by key, and ToString supplies the row text.
        /// </summary>
        private class Flowline
        {
            public BridgeLinkFlowline RealFlowline;

            public string Name
            {
                get { return RealFlowline.Alias; }
            }

            public QValue Type
            {
                get { return RealFlowline.Properties["FlowType"]; }
            }

            /// <summary>
            /// Converts the Type QValue's integer into the FlowType enum, which the painter uses
            /// for row colour.
            /// </summary>
            public FlowType FlowType
            {
                get { return (FlowType)Type.ToInt(); }
            }

            public QValue OilFlowrate
            {
                get { return RealFlowline.Properties["HCLiquidFlow"]; }
            }

            public QValue WaterFlowrate
            {
                get { return RealFlowline.Properties["WaterFlow"]; }
            }

            public QValue GasFlowrate
            {
                get { return RealFlowline.Properties["GasFlow"]; }
            }

            public QValue PressureIn
            {
                get { return RealFlowline.Properties["PressureIn"]; }
            }

            public QValue PressureOut
            {
                get { return RealFlowline.Properties["PressureOut"]; }
            }

            public QValue Diameter
            {
                get { return RealFlowline.Properties["Diameter"]; }
            }

            public string OilFlowrateCaption
            {
                get { return RealFlowline.HCLiquidFlowrateCaption; }
            }

            public bool IsInjectionFlow
            {
                get { return RealFlowline.IsInjectionFlow; }
            }
            
            public override string ToString()
            {
                // Indexes the flow type items by the current type, so the text takes the form
                // "name (flow type label)" and updates after a Refresh.
                string cpnName = PipelineSizing.UIFlowTypes()[(FlowType)Type.ToInt()].ToString();
                return this.Name + " (" + cpnName + ")";
            }
        }
        
        /// <summary>
        /// Used only by the row painter to decide which way the arrowheads point.
        /// </summary>
        private enum FlowDirection
        {
            Forward,
            Backward
        }
    }
}
