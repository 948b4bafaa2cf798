/*
 * Draws a stream connector as a Windows Forms user control: an optional label at each chosen side,
 * a black line between them with an optional arrowhead, and a button on the line that raises
 * StreamButtonClick. Every property setter and every resize invalidates the control. The Paint
 * handler then rebuilds the whole layout in a fixed order: place the start label, shrink the
 * drawing area by it, place the end label, shrink again, draw the line, and put the button at the
 * point the line returns. The stream is looked up through the container and id on each access.
 * When no stream resolves, or it reports IsNull, painting outside design mode hides all child
 * controls and clears the surface.
 */
using System;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// Raised by an LngStreamUI when its detail button is clicked.
	/// </summary>
	internal delegate void StreamButtonClickEventHandler(object sender, System.EventArgs e);

	/// <summary>
	/// Owns three designer-created children, the button and two labels, which are moved and shown
	/// or hidden during painting rather than by layout.
	/// </summary>
	internal class LngStreamUI : System.Windows.Forms.UserControl
	{
		#region Constants

		private const LngStreamUI.Position _DEFAULT_START_POSITION  = LngStreamUI.Position.Left;
		private const LngStreamUI.Position _DEFAULT_END_POSITION    = LngStreamUI.Position.Right;
		private const string _DEFAULT_LABEL                         = "";
		private const string _DEFAULT_BUTTON_TEXT                   = "";
		private const bool _DEFAULT_SHOW_ARROWHEAD                  = true;
		private const RalnoTo.Questor.Lng.ILngStreamContainer _DEFAULT_STREAM_CONTAINER = null;
		private const string _DEFAULT_STREAM_ID                     = "";

		#endregion
	
		#region Inner Types

		/// <summary>
		/// Side of the control that one end of the stream attaches to; used both to place a label
		/// and to pick the line's end point.
		/// </summary>
		public enum Position { Left = 1, Right = 2, Top = 3, Bottom = 4 }

		#endregion
		#region Private Fields

		/// <summary>
		/// Together with _StreamId, identifies the stream; the Stream property queries it on every
		/// read, so nothing is cached.
		/// </summary>
		private RalnoTo.Questor.Lng.ILngStreamContainer _StreamContainer;

		#endregion
		#region Components Fields

		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Button cmdStreamDetail;
		private System.Windows.Forms.Label lblStart;
		private System.Windows.Forms.Label lblEnd;
	
		#endregion
			
		#region Constructors

		public LngStreamUI()
		{
			InitializeComponent();
		}

		#endregion
		#region IDisposable Members
	
		/// <summary>
		/// Disposes the components container only when disposing is true; the base class then
		/// releases the control itself.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion IDisposable Members
		#region Drawing

		/// <summary>
		/// Places an auto-sized label against the given side, centred along that side, and returns
		/// the rectangle it occupies. It returns Rectangle.Empty and hides the label when the text
		/// is empty. Example: on a 200×40 control, a 42×19 label at Left lands at (0, 11).
		/// </summary>
		private System.Drawing.Rectangle DrawLabel(System.Windows.Forms.Label lbl, LngStreamUI.Position pos, string txt)
		{
			System.Drawing.Rectangle LabelArea = System.Drawing.Rectangle.Empty;
			if(txt != String.Empty)
			{
				// Text is set before the size is read, so the auto-sized label's dimensions
				// already reflect the new text when it is centred.
				lbl.Text = txt;
				
				System.Drawing.Point P = System.Drawing.Point.Empty;
				switch(pos)
				{
					case LngStreamUI.Position.Left:
						P.X = 0;
						P.Y = this.Height / 2 - lbl.Height/2;
						break;;
					case LngStreamUI.Position.Right:
						P.X = this.Width - lbl.Width;
						P.Y = this.Height / 2 - lbl.Height/2;
						break;;
					case LngStreamUI.Position.Top:
						P.X = this.Width / 2 - lbl.Width/2;
						P.Y = 0;
						break;;
					case LngStreamUI.Position.Bottom:
						P.X = this.Width / 2 - lbl.Width/2;
						P.Y = this.Height - lbl.Height;
						break;;
				}
				lbl.Location = P;
				lbl.Visible = true;
				
				LabelArea = new System.Drawing.Rectangle(lbl.Location, lbl.Size);
			}
			else
			{
				lbl.Visible = false;
			}
			return LabelArea;
		}
		/// <summary>
		/// Draws the connector inside DrawArea and returns where the button's centre should go.
		/// Opposite sides get one straight segment with the button at its midpoint. Any other pair,
		/// including two identical sides, is drawn as two segments meeting at the control's centre,
		/// with the arrowhead on the second leg and the button at the midpoint of the first.
		/// </summary>
		private System.Drawing.Point DrawLine(System.Drawing.Graphics gfx, System.Drawing.Rectangle DrawArea, LngStreamUI.Position posStart, LngStreamUI.Position posEnd)
		{
			System.Drawing.Point ButtonCentre = System.Drawing.Point.Empty;

			System.Drawing.Pen linePen = new System.Drawing.Pen(System.Drawing.Color.Black,2.0F);
			linePen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
			linePen.StartCap = System.Drawing.Drawing2D.LineCap.Round;

			System.Drawing.Point PositionStart = GetPointFromPosition(posStart, DrawArea);
			System.Drawing.Point PositionEnd = GetPointFromPosition(posEnd, DrawArea);

			// Example: on a 200×40 control with a 42-wide start label at Left and a 38-wide end
			// label at Right, the area runs from x=42 to x=162. The line goes from (42,20) to
			// (162,20), and the button centre is (102,20).
			if(	(posStart == LngStreamUI.Position.Left)         && (posEnd == LngStreamUI.Position.Right)	||
				(posStart == LngStreamUI.Position.Right)        && (posEnd == LngStreamUI.Position.Left)		||
				
				(posStart == LngStreamUI.Position.Top)          && (posEnd == LngStreamUI.Position.Bottom)	||
				(posStart == LngStreamUI.Position.Bottom)       && (posEnd == LngStreamUI.Position.Top)			)
			{
				gfx.DrawLine(linePen, PositionStart, PositionEnd);

				if(_ShowArrowhead)
					DrawArrowHead(gfx, PositionStart, PositionEnd, linePen);
				
				ButtonCentre = new System.Drawing.Point( (PositionEnd.X + PositionStart.X) / 2, (PositionEnd.Y + PositionStart.Y) / 2);
			}
			else
			{
				// The join point is the whole control's centre, not the centre of the shrunken
				// area, so it sits off the area's middle when the two labels differ in size.
				System.Drawing.Point joinPoint = new System.Drawing.Point(this.Width/2, this.Height/2);
				gfx.DrawLine(linePen, PositionStart, joinPoint);
				gfx.DrawLine(linePen, joinPoint, PositionEnd);

				if(_ShowArrowhead)
					DrawArrowHead(gfx, joinPoint, PositionEnd, linePen);
				
				ButtonCentre = new System.Drawing.Point( (joinPoint.X + PositionStart.X) / 2, (joinPoint.Y + PositionStart.Y) / 2);
			}
			
			return ButtonCentre;
		}
		/// <summary>
		/// Maps a side to the midpoint of that edge. The coordinate across the edge comes from Area
		/// and the one along it from the full control size, so labels shorten the line only in its
		/// direction of travel.
		/// </summary>
		private System.Drawing.Point GetPointFromPosition(LngStreamUI.Position pos, System.Drawing.Rectangle Area)
		{
			System.Drawing.Point Position = System.Drawing.Point.Empty;
			switch(pos)
			{
				case LngStreamUI.Position.Left :
					Position.X = Area.Left;
					Position.Y = this.Height/2;
					break;;
				case LngStreamUI.Position.Right :
					Position.X = Area.Right;
					Position.Y = this.Height/2;
					break;;
				case LngStreamUI.Position.Top :
					Position.X = this.Width/2;
					Position.Y = Area.Top;
					break;;
				case LngStreamUI.Position.Bottom :
					Position.X = this.Width/2;
					Position.Y = Area.Bottom;
					break;;
			}
			
			return Position;
		}
		/// <summary>
		/// Works out the direction of the final segment, which the callers here always pass as
		/// horizontal or vertical. Equal X means vertical, with down as π/2 and up as −π/2;
		/// otherwise right is 0 and left is −π.
		/// </summary>
		private void DrawArrowHead(System.Drawing.Graphics gfx, System.Drawing.Point start, System.Drawing.Point end, System.Drawing.Pen pn)
		{
			double angle = 0;
			if(start.X == end.X)
			{
				if(end.Y > start.Y)
				{
					angle = Math.PI/2;
				}
				else
				{
					angle = -Math.PI/2;
				}
			}
			else
			{
				if(end.X > start.X)
				{
					angle = 0;
				}
				else
				{
					angle = -Math.PI;
				}
			}

			// Two barbs are built around the origin pointing along +X, 8 pixels back and 4 to each
			// side, then rotated to the segment's direction and moved onto the tip. Example: angle
			// 0 and tip (162,20) give barbs from (154,24) and (154,16) to (162,20).
			System.Drawing.Point p1 = end;
			
			System.Drawing.Point p2 = RotatePoint(new System.Drawing.Point(-8,  4), angle);
			System.Drawing.Point p3 = RotatePoint(new System.Drawing.Point(-8, -4), angle);
			System.Drawing.Point p4 = new System.Drawing.Point(0,  0);

			p2 = TranslatePoint(p2, p1);
			p3 = TranslatePoint(p3, p1);
			p4 = TranslatePoint(p4, p1);

			gfx.DrawLine(pn, p2, p4);
			gfx.DrawLine(pn, p3, p4);
		}
		/// <summary>
		/// Rotation about the origin by Angle radians; the integer casts truncate toward zero
		/// rather than round.
		/// </summary>
		private System.Drawing.Point RotatePoint(System.Drawing.Point point, double Angle)
		{
			return new System.Drawing.Point
				(
				(int)((double)point.X * Math.Cos(Angle) - (double)point.Y * Math.Sin(Angle)),
				(int)((double)point.X * Math.Sin(Angle) + (double)point.Y * Math.Cos(Angle))
				);
		}
		private System.Drawing.Point TranslatePoint(System.Drawing.Point point, System.Drawing.Point translate)
		{
			return new System.Drawing.Point(point.X + translate.X, point.Y + translate.Y );
		}
		/// <summary>
		/// Centres the detail button on the given point and shows it, or hides it when the text is
		/// empty; the text is assigned in both cases.
		/// </summary>
		private void DrawButton(System.Drawing.Point Centre, string Label)
		{
			if(Label != String.Empty)
			{
				cmdStreamDetail.Visible = true;
				cmdStreamDetail.Location = new System.Drawing.Point(Centre.X - cmdStreamDetail.Width/2, Centre.Y - cmdStreamDetail.Height/2);
			}
			else
			{
				cmdStreamDetail.Visible = false;
			}
			cmdStreamDetail.Text = Label;
		}
		/// <summary>
		/// Cuts the label's extent off the side the label is on. A Left or Top label moves the
		/// area's origin inward, while a Right or Bottom one only shortens it. An empty label
		/// rectangle has zero size, so the area is unchanged.
		/// </summary>
		private System.Drawing.Rectangle RemoveLabelAreaFromDrawArea(System.Drawing.Rectangle DrawArea, System.Drawing.Rectangle LabelArea, LngStreamUI.Position pos)
		{
			System.Drawing.Rectangle NewDrawArea = System.Drawing.Rectangle.Empty;
			
			switch(pos)
			{
				case LngStreamUI.Position.Left :
					NewDrawArea = new System.Drawing.Rectangle(new System.Drawing.Point(DrawArea.X + LabelArea.Width, DrawArea.Y), new System.Drawing.Size(DrawArea.Width - LabelArea.Width, DrawArea.Height));
					break;;
				case LngStreamUI.Position.Right :
					NewDrawArea = new System.Drawing.Rectangle(new System.Drawing.Point(DrawArea.X, DrawArea.Y), new System.Drawing.Size(DrawArea.Width - LabelArea.Width, DrawArea.Height));
					break;;
				case LngStreamUI.Position.Top :
					NewDrawArea = new System.Drawing.Rectangle(new System.Drawing.Point(DrawArea.X, DrawArea.Y + LabelArea.Height), new System.Drawing.Size(DrawArea.Width, DrawArea.Height - LabelArea.Height));
					break;;
				case LngStreamUI.Position.Bottom :
					NewDrawArea = new System.Drawing.Rectangle(new System.Drawing.Point(DrawArea.X, DrawArea.Y), new System.Drawing.Size(DrawArea.Width, DrawArea.Height - LabelArea.Height));
					break;;
			}
			
			return NewDrawArea;
		}
		/// <summary>
		/// Treats both a missing stream (no container, or an id the container does not have) and a
		/// stream reporting IsNull as absent.
		/// </summary>
		private bool IsStreamNull()
		{
            Lng.LngProcessingStreamLiquid S = Stream;
			
			bool StreamIsNull = false;
			if(S == null)
			{
				StreamIsNull = true;
			}
			else if(S.IsNull)
			{
				StreamIsNull = true;
			}
			return StreamIsNull;
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Each appearance setter stores the value and invalidates, so the next Paint redoes the
		/// layout with it.
		/// </summary>
		[System.ComponentModel.Category("Appearance")]
		[System.ComponentModel.DefaultValue(LngStreamUI.Position.Left)]
		[System.ComponentModel.Description("The direction that the stream will start from.")]

		public LngStreamUI.Position StartPosition
		{
			get{return _StartPosition;}
			set{_StartPosition = value; this.Invalidate();}
		}
		[System.ComponentModel.Category("Appearance")]
		[System.ComponentModel.DefaultValue(LngStreamUI.Position.Right)]
		[System.ComponentModel.Description("The direction that the stream will end at.")]

		public LngStreamUI.Position EndPosition
		{
			get{return _EndPosition;}
			set{_EndPosition = value; this.Invalidate();}
		}
		[System.ComponentModel.Category("Appearance")]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Description("The label displayed at the start of the stream.")]

		public string StartLabel
		{
			get{return _StartLabel;}
			set{_StartLabel = value; this.Invalidate();}
		}
		[System.ComponentModel.Category("Appearance")]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Description("The label displayed at the end of the stream.")]

		public string EndLabel
		{
			get{return _EndLabel;}
			set{_EndLabel = value; this.Invalidate();}
		}
		[System.ComponentModel.Category("Appearance")]
		[System.ComponentModel.DefaultValue("")]
		[System.ComponentModel.Description("The label of the button that will display the stream detail form.")]

		public string ButtonText
		{
			get{return _ButtonText;}
			set{_ButtonText = value; this.Invalidate();}
		}
		[System.ComponentModel.Category("Appearance")]
		[System.ComponentModel.DefaultValue(true)]
		[System.ComponentModel.Description("Should line arrowhead be shown.")]

		public bool ShowArrowhead
		{
			get{return _ShowArrowhead;}
			set{_ShowArrowhead = value; this.Invalidate();}
		}
		/// <summary>
		/// Resolved afresh on each read. It is null when no container is set or when the container
		/// reports no stream for _StreamId.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public Lng.LngProcessingStreamLiquid Stream
		{
			get
			{
                Lng.LngProcessingStreamLiquid stream = null;

				if(_StreamContainer != null)
				{
					if(_StreamContainer.StreamExists(_StreamId))
					{
						stream = _StreamContainer.GetStream(_StreamId);
					}
				}
				
				return stream;
			}
		}
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DefaultValue(_DEFAULT_STREAM_CONTAINER)]

		public RalnoTo.Questor.Lng.ILngStreamContainer StreamContainer
		{
			get{return _StreamContainer;}
			set{_StreamContainer = value; this.Invalidate();}
		}
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DefaultValue(_DEFAULT_STREAM_ID)]
		
		public string StreamId
		{
			get{return _StreamId;}
			set{_StreamId = value; this.Invalidate();}
		}
		
		/// <summary>
		/// Backing fields whose initial values match the DefaultValue attributes above, so the
		/// designer treats untouched properties as defaults.
		/// </summary>
		private LngStreamUI.Position _StartPosition = LngStreamUI.Position.Left;
		private LngStreamUI.Position _EndPosition = LngStreamUI.Position.Right;
		private string _StartLabel = "";
		private string _EndLabel = "";
		private string _ButtonText = "";
		private bool _ShowArrowhead = true;
		private string _StreamId = "";
		
		#endregion

		#region Events

		[System.ComponentModel.Category("Action")]
		[System.ComponentModel.Description("Occurs when the stream button is clicked.")]
		
		public event StreamButtonClickEventHandler StreamButtonClick;
		
		/// <summary>
		/// With no subscribers the click is ignored; otherwise handlers receive this control and
		/// EventArgs.Empty.
		/// </summary>
		internal void RaiseStreamButtonClick()
		{
			if(StreamButtonClick != null)
			{
				StreamButtonClick(this, System.EventArgs.Empty);
			}
		}

		#endregion

		#region Component Designer Generated Code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.cmdStreamDetail = new System.Windows.Forms.Button();
			this.lblStart = new System.Windows.Forms.Label();
			this.lblEnd = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// cmdStreamDetail
			// 
			this.cmdStreamDetail.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdStreamDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmdStreamDetail.Location = new System.Drawing.Point(56, 12);
			this.cmdStreamDetail.Name = "cmdStreamDetail";
			this.cmdStreamDetail.Size = new System.Drawing.Size(20, 16);
			this.cmdStreamDetail.TabIndex = 0;
			this.cmdStreamDetail.Text = "ID";
			this.cmdStreamDetail.Visible = false;
			this.cmdStreamDetail.Click += new System.EventHandler(this.cmdStreamDetail_Click);
			// 
			// lblStart
			// 
			this.lblStart.AutoSize = true;
			this.lblStart.BackColor = System.Drawing.SystemColors.Window;
			this.lblStart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblStart.Location = new System.Drawing.Point(44, 40);
			this.lblStart.Name = "lblStart";
			this.lblStart.Size = new System.Drawing.Size(42, 19);
			this.lblStart.TabIndex = 1;
			this.lblStart.Text = "lblStart";
			this.lblStart.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblStart.UseMnemonic = false;
			this.lblStart.Visible = false;
			// 
			// lblEnd
			// 
			this.lblEnd.AutoSize = true;
			this.lblEnd.BackColor = System.Drawing.SystemColors.Window;
			this.lblEnd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblEnd.Location = new System.Drawing.Point(44, 72);
			this.lblEnd.Name = "lblEnd";
			this.lblEnd.Size = new System.Drawing.Size(38, 19);
			this.lblEnd.TabIndex = 2;
			this.lblEnd.Text = "lblEnd";
			this.lblEnd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblEnd.UseMnemonic = false;
			this.lblEnd.Visible = false;
			// 
			// LngStreamUI
			// 
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.lblEnd);
			this.Controls.Add(this.lblStart);
			this.Controls.Add(this.cmdStreamDetail);
			this.Name = "LngStreamUI";
			this.Resize += new System.EventHandler(this.LngStreamUI_Resize);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.LngStreamUI_Paint);
			this.ResumeLayout(false);
		}
		#endregion
		#region Eventds

		/// <summary>
		/// Lays the control out in order. Each label must shrink the area before the next step uses
		/// it, because the end label's cut and the line's end points depend on the area left over.
		/// </summary>
		private void LngStreamUI_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			System.Drawing.Graphics gfx=e.Graphics; 

			// Design mode skips this early exit, so the connector stays visible in the designer
			// even without a stream.
			if(this.IsStreamNull() && !this.DesignMode)
			{
				this.cmdStreamDetail.Visible = false;
				this.lblStart.Visible = false;
				this.lblEnd.Visible = false;
				gfx.Clear(this.BackColor);
				return;
			}

			gfx.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

			// Create the initial drawing Area for the Start Label, End Label, Line Connection, and Button.
			System.Drawing.Rectangle DrawArea = new System.Drawing.Rectangle(new System.Drawing.Point(0,0), this.Size);

			// Draw Label
			System.Drawing.Rectangle StartLabelDrawArea = DrawLabel(this.lblStart, this._StartPosition, this._StartLabel);
			// Redefine Drawing Area
			DrawArea = this.RemoveLabelAreaFromDrawArea(DrawArea, StartLabelDrawArea, this._StartPosition);

			// Draw Label
			System.Drawing.Rectangle EndLabelDrawArea = DrawLabel(this.lblEnd, this._EndPosition, this._EndLabel);
			// Redefine Drawing Area
			DrawArea = this.RemoveLabelAreaFromDrawArea(DrawArea, EndLabelDrawArea, this._EndPosition);
			
			// Draw Line and Set Button Position
			System.Drawing.Point ButtonCentre = DrawLine(gfx, DrawArea, this._StartPosition, this._EndPosition);

			DrawButton(ButtonCentre, this._ButtonText);
		}
		/// <summary>
		/// Positions depend on the control's size, so a resize forces a full repaint.
		/// </summary>
		private void LngStreamUI_Resize(object sender, System.EventArgs e)
		{
			this.Invalidate();
		}
		/// <summary>
		/// Forwards the child button's click as the control's own StreamButtonClick event.
		/// </summary>
		private void cmdStreamDetail_Click(object sender, System.EventArgs e)
		{
			this.RaiseStreamButtonClick();
		}
		#endregion
	}
}
