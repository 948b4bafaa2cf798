using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// Summary description for Schematic.
	/// </summary>
	public class Schematic : System.Windows.Forms.UserControl
	{
		#region Event definitions

		#region DisplayChanged - For reporting any events that make the schematic show on screen.
		// This is added to tell whether the Bitmap.Invalidate() method is actually called (and other custom painting
		// is done whenever the schematic repaints).

		internal event System.EventHandler DisplayChanged;
		/// <summary>
		/// Raised at the end of every paint outside design mode; with no handlers attached it does
		/// nothing.
		/// </summary>
		void RaiseDisplayChanged()
		{
			if (this.DisplayChanged != null)
			{
				this.DisplayChanged(this, EventArgs.Empty);
			}
		}
		#endregion DisplayChanged - For reporting any events that make the schematic show on screen.

		#region AddLinkFinished
		public event AddLinkFinishedEventHandler AddLinkFinished;
		internal void RaiseAddLinkFinished(AddLinkFinishedEventArgs e)
		{
			if (this.AddLinkFinished != null)
			{
				this.AddLinkFinished(this, e);
			}
		}
		#endregion AddLinkFinished

		#region MoveLinkFinished
		public event MoveLinkFinishedEventHandler MoveLinkFinished;
		internal void RaiseMoveLinkFinished(MoveLinkFinishedEventArgs e)
		{
			MoveLinkFinished?.Invoke(this, e);
		}
		#endregion MoveLinkFinished

		#region AddNodeFinished
		public event AddNodeFinishedEventHandler AddNodeFinished;
		internal void RaiseAddNodeFinished(AddNodeFinishedEventArgs e)
		{
			if (this.AddNodeFinished != null)
			{
				this.AddNodeFinished(this, e);
			}
		}
		#endregion AddNodeFinished

		#region DuplicateNodesFinished
		public event DuplicateNodesFinishedEventHandler DuplicateNodesFinished;
		internal void RaiseDuplicateNodesFinished(DuplicateNodesFinishedEventArgs e)
		{
			if (this.DuplicateNodesFinished != null)
			{
				this.DuplicateNodesFinished(this, e);
			}
		}
		#endregion DuplicateNodesFinishede

		#region AddCanvasInfoBoxFinished
		public event AddCanvasInfoBoxFinishedEventHandler AddCanvasInfoBoxFinished;
		internal void RaiseAddCanvasInfoBoxFinished(AddCanvasInfoBoxFinishedEventArgs e)
		{
			if (this.AddCanvasInfoBoxFinished != null)
			{
				this.AddCanvasInfoBoxFinished(this, e);
			}
		}
		#endregion AddCanvasInfoBoxFinished

		#region DockConnectionCreated
		public event DockConnectionCreatedEventHandler DockConnectionCreated;
		internal void RaiseDockConnectionCreated(DockConnectionCreatedEventArgs e)
		{
			if (this.DockConnectionCreated != null)
			{
				this.DockConnectionCreated(this, e);
			}
		}
		#endregion DockConnectionCreated

		#region NodeContextMenuRequest
		public event NodeContextMenuRequestEventHandler NodeContextMenuRequest;
		internal void RaiseNodeContextMenuRequest(NodeContextMenuRequestEventArgs e)
		{
			if (this.NodeContextMenuRequest != null)
			{
				this.NodeContextMenuRequest(this, e);
			}
		}
		#endregion NodeContextMenuRequest

		#region LinkContextMenuRequest
		public event LinkContextMenuRequestEventHandler LinkContextMenuRequest;
		internal void RaiseLinkContextMenuRequest(LinkContextMenuRequestEventArgs e)
		{
			if (this.LinkContextMenuRequest != null)
			{
				this.LinkContextMenuRequest(this, e);
			}
		}
		#endregion LinkContextMenuRequest

		#region InfoBoxContextMenuRequest
		public event InfoBoxContextMenuRequestEventHandler InfoBoxContextMenuRequest;
		internal void RaiseInfoBoxContextMenuRequest(InfoBoxContextMenuRequestEventArgs e)
		{
			if (this.InfoBoxContextMenuRequest != null)
			{
				this.InfoBoxContextMenuRequest(this, e);
			}
		}
		#endregion InfoBoxContextMenuRequest

		#region NodeDoubleClick
		public event NodeDoubleClickEventHandler NodeDoubleClick;
		internal void RaiseNodeDoubleClick(NodeDoubleClickEventArgs e)
		{
			if (this.NodeDoubleClick != null)
			{
				this.NodeDoubleClick(this, e);
			}
		}
		#endregion NodeDoubleClick

		#region LinkDoubleClick
		public event LinkDoubleClickEventHandler LinkDoubleClick;
		internal void RaiseLinkDoubleClick(LinkDoubleClickEventArgs e)
		{
			if (this.LinkDoubleClick != null)
			{
				this.LinkDoubleClick(this, e);
			}
		}
		#endregion LinkDoubleClick

		#region InfoBoxDoubleClick
		public event InfoBoxDoubleClickEventHandler InfoBoxDoubleClick;
		internal void RaiseInfoBoxDoubleClick(InfoBoxDoubleClickEventArgs e)
		{
			if (this.InfoBoxDoubleClick != null)
			{
				this.InfoBoxDoubleClick(this, e);
			}
		}
		#endregion InfoBoxDoubleClick

		#region NodesMoved
		public event NodesMovedEventHandler NodesMoved;
		internal void RaiseNodesMoved(NodesMovedEventArgs e)
		{
			if (this.NodesMoved != null)
			{
				this.NodesMoved(this, e);
			}
		}
		#endregion NodesMoved

		#region BeforeSelectionChange
		public event BeforeSelectionChangeEventHandler BeforeSelectionChange;
		internal void RaiseBeforeSelectionChange(BeforeSelectionChangeEventArgs e)
		{
			if (this.BeforeSelectionChange != null)
			{
				this.BeforeSelectionChange(this, e);
			}
		}
		#endregion BeforeSelectionChange

		#region SelectionChanged
		public event SelectionChangedEventHandler SelectionChanged;
		internal void RaiseSelectionChanged(SelectionChangedEventArgs e)
		{			
			if (this.SelectionChanged != null)
			{
				this.SelectionChanged(this, e);
			}
		}
		#endregion SelectionChanged

		#region ValidateConnection
		public event ValidateConnectionEventHandler ValidateConnection;
		internal void RaiseValidateConnection(ValidateConnectionEventArgs e)
		{
			if (this.ValidateConnection != null)
			{
				this.ValidateConnection(this, e);
			}
		}
		#endregion ValidateConnection

		#region PickNodeConnectionPointsForLink
		public event PickNodeConnectionPointsForLinkEventHandler PickNodeConnectionPointsForLink;
		internal void RaisePickNodeConnectionPointsForLink(PickNodeConnectionPointsForLinkEventArgs e)
		{
			if (this.PickNodeConnectionPointsForLink != null)
			{
				this.PickNodeConnectionPointsForLink(this, e);
			}
		}
		#endregion PickNodeConnectionPointsForLink

		#region SchematicKeyDown
		public event System.Windows.Forms.KeyEventHandler SchematicKeyDown;
		internal void RaiseSchematicKeyDown(KeyEventArgs e)
		{
			if (this.SchematicKeyDown != null)
			{
				this.SchematicKeyDown(this, e);
			}
		}
		#endregion SchematicKeyDown

		#region NodeTooltipRequest
		public event NodeTooltipRequestEventHandler NodeTooltipRequest;
		internal void RaiseNodeTooltipRequest(NodeTooltipRequestEventArgs e)
		{
			if (this.NodeTooltipRequest != null)
			{
				this.NodeTooltipRequest(this, e);
			}
		}
		#endregion NodeTooltipRequest

		#region LinkTooltipRequest
		public event LinkTooltipRequestEventHandler LinkTooltipRequest;
		internal void RaiseLinkTooltipRequest(LinkTooltipRequestEventArgs e)
		{
			if (this.LinkTooltipRequest != null)
			{
				this.LinkTooltipRequest(this, e);
			}
		}
		#endregion LinkTooltipRequest

		#region InfoBoxTooltipRequest
		public event InfoBoxTooltipRequestEventHandler InfoBoxTooltipRequest;
		internal void RaiseInfoBoxTooltipRequest(InfoBoxTooltipRequestEventArgs e)
		{
			if (this.InfoBoxTooltipRequest != null)
			{
				this.InfoBoxTooltipRequest(this, e);
			}
		}
		#endregion InfoBoxTooltipRequest

		#endregion Event definitions

		#region External variables
		/// <summary>
		/// Used by the scrollbar handlers to shift pixels that are already painted, so that only
		/// the newly exposed strip needs repainting.
		/// </summary>
		[DllImport("User32.dll", SetLastError=false, CharSet=System.Runtime.InteropServices.CharSet.Unicode, CallingConvention=CallingConvention.Winapi)]
		private static extern int ScrollWindowEx(IntPtr hWnd, int dx, int dy, IntPtr prcScroll, IntPtr prcClip, IntPtr hrgnUpdate, IntPtr prcUpdate, uint flags);

		[DllImport("User32.dll", SetLastError=false, CharSet=System.Runtime.InteropServices.CharSet.Unicode, CallingConvention=CallingConvention.Winapi)]
		private static extern int UpdateWindow(IntPtr hWnd);

		/// <summary>
		/// Flags that specify the type of scrolling that is occurring for the ScrollWindowEx api function.
		/// </summary>
		private const uint SW_ERASE = 0x0004;
		/// <summary>
		/// Flags that specify the type of scrolling that is occurring for the ScrollWindowEx api function.
		/// </summary>
		private const uint SW_INVALIDATE = 0x0002;

		#endregion External variables

		private System.Windows.Forms.ToolTip ttpSchematic;
		private System.Windows.Forms.HScrollBar hsb;
		private System.Windows.Forms.VScrollBar vsb;
		private System.ComponentModel.IContainer components;
		private SchematicData _Data;
		/// <summary>
		/// Set while this control pushes a new DrawAreaSize into _Data, so that the
		/// CanvasAreaChanged raised from inside that call is ignored instead of recursing.
		/// </summary>
		private bool _ChangingDrawArea = false;	//true if _Data is currently changing the draw area (so that the schematic doesn't try to change it too)

		#region Constructor and Dispose
		public Schematic()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// AllPaintingInWmPaint together with DoubleBuffer makes all drawing happen in the
			// Paint handler into an off-screen buffer, which avoids flicker. UpdateStyles applies
			// the new styles at once.
			this.SetStyle(	ControlStyles.UserPaint
				| ControlStyles.AllPaintingInWmPaint
				| ControlStyles.DoubleBuffer, true);
			this.UpdateStyles();

			// Set up canvas data
			this._Data = new SchematicData(this);
			// Subscribed before InitializeData, so any CanvasAreaChanged raised while the data is
			// cleared already reaches the scrollbars.
			this._Data.CanvasAreaChanged += _Data_CanvasAreaChanged;

			InitializeData();	//Note that InitializeData will schedule a refresh when the canvas is ready to show (after InitialSettings();)

		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.hsb = new System.Windows.Forms.HScrollBar();
			this.vsb = new System.Windows.Forms.VScrollBar();
			this.ttpSchematic = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// hsb
			// 
			this.hsb.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
							  | System.Windows.Forms.AnchorStyles.Right;
			this.hsb.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.hsb.Location = new System.Drawing.Point(0, 136);
			this.hsb.Name = "hsb";
			this.hsb.Size = new System.Drawing.Size(136, 16);
			this.hsb.TabIndex = 0;
			this.hsb.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hsb_Scroll);
			// 
			// vsb
			// 
			this.vsb.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
							  | System.Windows.Forms.AnchorStyles.Right;
			this.vsb.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.vsb.Location = new System.Drawing.Point(136, 0);
			this.vsb.Name = "vsb";
			this.vsb.Size = new System.Drawing.Size(16, 136);
			this.vsb.TabIndex = 1;
			this.vsb.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vsb_Scroll);
			// 
			// Schematic
			// 
			this.Controls.Add(this.vsb);
			this.Controls.Add(this.hsb);
			this.Name = "Schematic";
			this.Size = new System.Drawing.Size(152, 152);
			this.DoubleClick += new System.EventHandler(this.Schematic_DoubleClick);
			this.Load += new System.EventHandler(this.Schematic_Load);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Schematic_MouseDown);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Schematic_MouseMove);
			this.Resize += new System.EventHandler(this.Schematic_Resize);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.Schematic_Paint);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Schematic_MouseUp);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Schematic_KeyDown);
			this.ResumeLayout(false);

		}
		#endregion Component Designer generated code
		#endregion Constructor and Dispose

		#region Properties
		[Description("Indicates whether nodes can be moved by the user."), Category("Behavior"), DefaultValue(true)]
		public bool AllowInteractiveMoving
		{
			get
			{
				return this._Data.AllowInteractiveMoving;
			}
			set
			{
				this._Data.AllowInteractiveMoving = value;
			}
		}

		[Description("Indicates whether more than one node can be selected by the user (using Ctrl-click or selection box)."), Category("Behavior"), DefaultValue(true)]
		public bool AllowNodeMultiSelect
		{
			get
			{
				return this._Data.AllowNodeMultiSelect;
			}
			set
			{
				this._Data.AllowNodeMultiSelect = value;
			}
		}

		[Browsable(false)]
		internal System.Drawing.Rectangle AvailableArea
		{
			get
			{
				return this._Data.AvailableArea;
			}
		}

		[Browsable(false)]
		public NodeList Nodes
		{
			get
			{
				return this._Data.Nodes;
			}
		}

		[Browsable(false)]
		public ConnectionList Connections
		{
			get
			{
				return this._Data.Connections;
			}
		}

		[Browsable(false)]
		public CanvasInfoBoxList CanvasInfoBoxes
		{
			get
			{
				return this._Data.CanvasInfoBoxes;
			}
		}

		[Browsable(false)]
		public Point GetVisibleAreaTopLeft
		{
			get
			{
				return this._Data.GetVisibleAreaTopLeft;
			}
		}
		[Browsable(false), DefaultValue(null)]
		public LinkConnection SelectedLink
		{
			get
			{
				return this._Data.SelectedLink;
			}
			set
			{
				this._Data.SelectLink(value);
			}
		}

		[Browsable(false)]
		public NodeList SelectedNodes
		{
			get
			{
				// Callers get the result of Clone, not the live selection list. To change the
				// selection, assign this property instead.
				return (NodeList)this._Data.SelectedNodes.Clone();
			}
			set
			{
				// The first node replaces the current selection and every later node is added to
				// it. An empty list leaves the selection unchanged, and a null list throws
				// NullReferenceException here.
				int i = value.Count;
				if (i > 0)
				{
					this._Data.SelectNode(value.GetByIndex(0), false);
					for (int j = 1; j < i; j++)
					{
						this._Data.SelectNode(value.GetByIndex(j), true);
					}
				}
			}
		}

		[Browsable(false), DefaultValue(null)]
		public InfoBox SelectedInfoBox
		{
			get
			{
				return this._Data.SelectedInfoBox;
			}
			set
			{
				this._Data.SelectInfoBox(value);
			}
		}

        [Category("Appearance"), Description("Indicates whether tooltips will be shown for nodes, links and infoboxes."), DefaultValue(true)]
        public bool TooltipsActive
        {
            get
            {
                return this._Data.TooltipsActive;
            }
            set
            {
                this._Data.TooltipsActive = value;
            }
        }

        [Browsable(false)]
        public System.Drawing.Rectangle UsedArea
        {
            get
            {
                return this._Data.UsedArea;
            }
        }

        [Browsable(false)]
        public System.Drawing.Rectangle VisibleArea
        {
            get
            {
                return this._Data.VisibleArea;
            }
        }


        [Category("Appearance"), Description("Indicates whether all info boxes (except canvas info boxes) are hidden, or are shown according to their visibility."), DefaultValue(false)]
        public bool HideAllInfoBoxes
        {
            get
            {
                return this._Data.HideAllInfoBoxes;
            }
            set
            {
                this._Data.HideAllInfoBoxes = value;
            }
        }

		#endregion Properties

		#region Methods
		private void InitializeData()
		{
			//All variables used by the schematic are reset to their original value.  A call to InitialSettings()
			//is usually required to accurately refresh the schematic based on the new values.
			this._Data.Clear();
		}
		/// <summary>
		/// Centres the visible area on the canvas origin. With a 152x152 client area and 16-pixel
		/// scrollbars, the usable size is 136, which gives LTRB(-68, -68, 68, 68).
		/// </summary>
		private void InitialSettings()
		{
			// Runs first so that DrawAreaSize is already set when VisibleArea is assigned below.
			Schematic_Resize(this, new System.EventArgs());
			this._Data.VisibleArea = System.Drawing.Rectangle.FromLTRB(
				-(this.ClientRectangle.Width - this.vsb.Width) / 2,
				-(this.ClientSize.Height - this.hsb.Height) / 2,
				(this.ClientRectangle.Width - this.vsb.Width) / 2,
				(this.ClientSize.Height - this.hsb.Height) / 2);

			this._Data.RefreshAreas();
			this.Invalidate();
		}

		internal void SetTooltip(SchematicTooltip TooltipData)
		{
			// An empty tooltip leaves whatever tooltip was set before; UnsetTooltip is the way to
			// clear it.
			if (!TooltipData.IsEmpty)
			{
				this.ttpSchematic.ToolTipTitle = TooltipData.Title;
				this.ttpSchematic.SetToolTip(this, TooltipData.Text);
			}
		}

		internal void UnsetTooltip()
		{
			this.ttpSchematic.RemoveAll();
		}

		/// <summary>
		/// Clears all nodes, connections and canvasinfoboxes.
		/// </summary>
		public void Clear()
		{
			// Order matters: the data is reset first, then the view is recentred and repainted
			// against the empty data.
			InitializeData();
			InitialSettings();
		}

		/// <summary>
		/// Creates a new (unbounded) schematic node.
		/// </summary>
		/// <param name="Image">A schematic node image used for the default (non-shaped) appearance of the node.</param>
		/// <returns>The new node object.</returns>
		public Node CreateNode(System.Drawing.Bitmap Image)
		{
			return this._Data.CreateNode(Image);
		}

		/// <summary>
		/// Adds a schematic node to Schematic at default position of (0, 0).
		/// </summary>
		/// <param name="NodeToAdd">The schematic node to add.</param>
		public void AddNode(Node NodeToAdd)
		{
			this._Data.AddNode(NodeToAdd);
		}

		/// <summary>
		/// Adds duplicate copies of the specified nodes, and fires DuplicateNodesFinished when completed.
		/// </summary>
		/// <param name="nodesToDuplicate">The list of schematic nodes to duplicate.</param>
		public void DuplicateNodes(NodeList nodesToDuplicate)
		{
			_Data.DuplicateNodes(nodesToDuplicate);
		}

		/// <summary>
		/// Adds a new schematic node to the Schematic at the specified position.
		/// </summary>
		/// <param name="Image">The schematic node image to be used.</param>
		/// <param name="InitialPosition">The initial position of the schematic node</param>
		/// <returns>The new node object.</returns>
		public Node AddNode(System.Drawing.Bitmap Image, Point InitialPosition)
		{
			return this._Data.AddNode(Image, InitialPosition);
		}

		/// <summary>
		/// Adds the Schematic node to the Schematic at the specified position
		/// </summary>
		/// <param name="NodeToAdd">The Schematic Node to add</param>
		/// <param name="InitialPosition">The default position of the Schematic node</param>
		/// <returns>The Schematic node added.</returns>
		public Node AddNode(Node NodeToAdd, Point InitialPosition)
		{
			return this._Data.AddNode(NodeToAdd, InitialPosition);
		}

		/// <summary>
		/// Replaces the node in the schematic with a new node. Does not check any schematic rules regarding node types or allow concrete connections to node.
		/// </summary>
		/// <param name="NodeToBeReplaced"></param>
		/// <param name="ReplacementNode"></param>
		public void ReplaceNode(Node NodeToBeReplaced, Node ReplacementNode)
		{
			this._Data.ReplaceNode(NodeToBeReplaced, ReplacementNode);
		}

		/// <summary>
		/// Sets the schematic into the "add link" mode, where the next two schematic node objects clicked will be joined by a link connection object.
		/// </summary>
		/// <param name="Type">The type of link to be shown.</param>
		public void AddLink(LinkType Type)
		{
			this._Data.AddLink(Type);
		}

		/// <summary>
		/// Initiates a move link operation on the specified link.
		/// </summary>
		/// <param name="link">The link to move.</param>
		/// <param name="endToMove">The endpoint of the link to be moved. Only ConnectionPoint.Start/End supported.</param>
		public void MoveLink(LinkConnection link, ConnectionPoint endToMove)
		{
			this._Data.MoveLink(link, endToMove);
		}

		/// <summary>
		/// Method to abort any of the schematic AddLink operations. Useful if abortion is based upon function provided by AddLinkFinished event rather than user-initiated key-press or mouse-click events.
		/// </summary>
		public void AddLinkAbort()
		{
			this._Data.AddLinkAbort();
		}

		/// <summary>
		/// Given the start and the end nodes and the link type, adds a link connection between those two nodes.
		/// </summary>
		/// <param name="Type">The link type.</param>
		/// <param name="Start">The start node.</param>
		/// <param name="End">The end node.</param>
		/// <returns>The new link object.</returns>
		public LinkConnection AddLink(LinkType Type, ConnectionPoint Start, ConnectionPoint End)
		{
			return this._Data.AddLink(Type, Start, End);
		}

		/// <summary>
		/// Creates a new link connection between the specified nodes and connection points. The link is not added automatically to the schematic.
		/// </summary>
		/// <param name="Type">The link type</param>
		/// <param name="Start">The start connection point</param>
		/// <param name="End">The end connection point</param>
		/// <returns>The new link</returns>
		public Connection CreateConnection(ConnectionType Type, ConnectionPoint Start, ConnectionPoint End)
		{
			return this._Data.CreateConnection(Type, Start, End);
		}

		/// <summary>
		/// Deletes the connection with the specified connection ID from the schematic.
		/// </summary>
		/// <param name="ConnectionID">The connection ID of the connection to be deleted.</param>
		public void DeleteConnection(int ConnectionID)
		{
			this._Data.DeleteConnection(ConnectionID);
		}

		/// <summary>
		/// Deletes the node with the specified node ID from the Schematic.
		/// </summary>
		/// <param name="NodeToDeleteID">The node ID of the node to be deleted.</param>
		public void DeleteNode(int NodeToDeleteID)
		{
			this._Data.DeleteNode(NodeToDeleteID);
		}

		public void DeleteNode(Node NodeToDelete)
		{
			// A null node throws NullReferenceException when its ID is read.
			this.DeleteNode(NodeToDelete.ID);
		}

		public void DeleteNodes(NodeList NodesToDelete)
		{
			foreach (Node Node in NodesToDelete)
			{
				this.DeleteNode(Node.ID);
			}
		}

		/// <summary>
		/// Deletes the canvas info box with the specified canvas info box ID from the schematic.
		/// </summary>
		/// <param name="ID">The canvas info box ID of the canvas info box to be deleted.</param>
		public void DeleteCanvasInfoBox(int ID)
		{
			this._Data.DeleteCanvasInfoBox(ID);
		}

		/// <summary>
		/// Creates and adds a docked node object between a primary node and a docking node. The method does not attempt to move the other node to a position that makes sense semantically - that is the calling method's responsibility.
		/// </summary>
		/// <param name="cpPrimaryNode">The connectionpoint of the primary node</param>
		/// <param name="cpNodeDockingToPrimary">The connectionpoint of the connecting node</param>
		/// <returns></returns>
		public DockConnection DockNodes(ConnectionPoint cpPrimaryNode, ConnectionPoint cpNodeDockingToPrimary)
		{
			return this._Data.DockNodes(cpPrimaryNode, cpNodeDockingToPrimary);
		}

		/// <summary>
		/// Creates a new canvas info box. To initialize the canvas info box and add it to the schematic, use AddCanvasInfoBox(CanvasInfoBox CanvasInfoBoxToAdd, System.Drawing.Point InitialPosition).
		/// </summary>
		/// <returns>The new canvas info box.</returns>
		public CanvasInfoBox CreateCanvasInfoBox()
		{
			return this._Data.CreateCanvasInfoBox();
		}
		public void AddCanvasInfoBox(CanvasInfoBox cibx)
		{
			this._Data.AddCanvasInfoBox(cibx);
		}

		/// <summary>
		/// Initializes the specified canvas info box and adds the canvas info box to the schematic in at the specified position.
		/// </summary>
		/// <param name="cibx">The canvas info box.</param>
		/// <param name="InitialPosition">The initial position of the canvas info box.</param>
		/// <returns>The new canvas info box</returns>
		public CanvasInfoBox AddCanvasInfoBox(CanvasInfoBox cibx, System.Drawing.Point InitialPosition)
		{
			return this._Data.AddCanvasInfoBox(cibx, InitialPosition);
		}

		/// <summary>
		/// Draws the schematic to the specified graphics object at DrawArea. The overall scale of the drawing may be less than one "PixelOffset", depending on the ratio of the size of DrawArea and the schematic's UsedArea.
		/// </summary>
		/// <param name="gfx">The graphics object to draw the schematic to</param>
		/// <param name="DrawArea">The area of gfx to draw the schematic to</param>
		public void DrawToGraphics(System.Drawing.Graphics gfx, System.Drawing.Rectangle DrawArea, System.Drawing.Rectangle SchematicAreaToDraw)
		{
			// With an empty UsedArea nothing is drawn and gfx is left untouched. This also avoids
			// dividing by a zero width or height below.
			if (!this._Data.UsedArea.IsEmpty)
			{
				// The caller's transform and clip are restored afterwards, so the same Graphics
				// can be reused for several draws.
				System.Drawing.Drawing2D.GraphicsState State = gfx.Save();

				// This fits the area inside DrawArea while keeping its aspect ratio. For example,
				// a 400x200 area (ratio 0.5) drawn into 100x100 (ratio 1) scales to width:
				// GfxScale 0.25, giving a 100x50 image.
				float ImageRatio = (float)SchematicAreaToDraw.Height / (float)SchematicAreaToDraw.Width;
				float DrawAreaRatio = (float)DrawArea.Height / (float)DrawArea.Width;

				float GfxScale;
				if (ImageRatio > DrawAreaRatio)
				{
					// Scale to height
					GfxScale = (float)DrawArea.Height / (float)SchematicAreaToDraw.Height;
				}
				else
				{
					// Scale to width
					GfxScale = (float)DrawArea.Width / (float)SchematicAreaToDraw.Width;	
				}
				
				// The offset centres the rendered image. In the example above, GfxOffsetY = 0 + 50
				// - 25 = 25.
				int GfxOffsetX = DrawArea.Left + DrawArea.Width / 2 - (int)((float)SchematicAreaToDraw.Width * GfxScale)/2;//X offset is the left of the draw area + half the width of DrawArea - the rendered width of the zoomed image

				int GfxOffsetY = DrawArea.Top + DrawArea.Height / 2 - (int)((float)SchematicAreaToDraw.Height * GfxScale) / 2;

				// Because TranslateTransform is called before ScaleTransform (default Prepend
				// order), the scale is applied to points first. A canvas x therefore maps to (x -
				// Left) * GfxScale + GfxOffsetX, which puts Left at the offset.
				int TranslateX = (int)(-(float)SchematicAreaToDraw.Left * GfxScale);
				int TranslateY = (int)(-(float)SchematicAreaToDraw.Top * GfxScale);

				gfx.TranslateTransform(GfxOffsetX + TranslateX, GfxOffsetY + TranslateY);
				gfx.ScaleTransform(GfxScale, GfxScale);

				this._Data.PaintUsedArea(gfx);
				gfx.Restore(State);
			}
		}

		/// <summary>
		/// Draws the whole schematic to a predefined graphics object. Use this method you intend to draw the schematic multiple times.
		/// </summary>
		/// <param name="gfx"></param>
		/// <param name="DrawArea"></param>
		public void DrawToGraphics(System.Drawing.Graphics gfx, System.Drawing.Rectangle DrawArea)
		{
			DrawToGraphics(gfx, DrawArea, this._Data.UsedArea);
		}

		/// <summary>
		/// Creates an image of the schematic between the specified coordinates.
		/// </summary>
		/// <param name="CanvasAreaToDraw">The bounds of the canvas to be copied</param>
		/// <param name="ImageSize">The size of the image to be created (pixels).</param>
		/// <returns>The image</returns>
		public Image CreateImage(System.Drawing.Rectangle CanvasAreaToDraw, System.Drawing.Size ImageSize)
		{
			// The caller owns and must dispose the returned bitmap. A zero width or height makes
			// the Bitmap constructor throw ArgumentException.
			Bitmap bmp = new Bitmap(ImageSize.Width, ImageSize.Height);
		
			using (Graphics gBmp = Graphics.FromImage(bmp))
			{
				Rectangle DrawArea = new Rectangle(new Point(0,0), ImageSize);				
				// The background is filled first because a new Bitmap starts out transparent.
				gBmp.Clear(this.BackColor);
				
				DrawToGraphics(gBmp, DrawArea, CanvasAreaToDraw);
			}
			return bmp;
		}

		/// <summary>
		/// Checks if a connection exists that connects StartNode with EndNode.
		/// </summary>
		/// <param name="StartNode"></param>
		/// <param name="EndNode"></param>
		/// <returns></returns>
		public Connection LinkExists(Node StartNode, Node EndNode)
		{
			return this._Data.LinkExists(StartNode, EndNode);
		}

		/// <summary>
		/// Scrolls the Schematic display so that the specified coordinate becomes the top-left
		/// </summary>
		/// <remarks>
		/// If the actual visible area does not have the same aspect ratio as the control, the visible area may be bigger that the specified TopLeftCoordinate.
		/// To make sure that the TopLeftCoordinate is indeed the TopLeft of the visible area just call VisibleArea.Resize())
		/// </remarks>
		public void SetVisibleAreaTopLeft(System.Drawing.Point TopLeftCoordinate)
		{
			this._Data.SetVisibleAreaTopLeft(TopLeftCoordinate);
		} // SetVisibleAreaTopLeft()

		/// <summary>
		/// Copies an image of the schematic ("UsedArea", including info boxes) to the clipboard as a Bitmap object
		/// </summary>
		public void CopyToClipboard()
		{
			Bitmap bmp = CreateImageOfSchematic();
			// The bitmap is not disposed: under Mono the clipboard keeps this very bitmap (no copy)
			// and serializes it whenever the clipboard is next read, which fails on a disposed one.
			ClipboardCopyImage(new DataObject(DataFormats.Bitmap, bmp));
		}

		/// <summary>
		/// Creates an image of the whole schematic, including all nodes and info boxes
		/// </summary>
		public Bitmap CreateImageOfSchematic()
		{
			// The caller owns the returned bitmap. The +1 keeps pixels lying exactly on
			// UsedArea.Right and Bottom inside the image; an empty UsedArea yields a 1x1 image.
			System.Drawing.Rectangle area = this._Data.UsedArea;
			System.Drawing.Graphics temp = this.CreateGraphics();
			// The bitmap is created from the control's Graphics so that it takes the screen
			// resolution.
			Bitmap bmp = new Bitmap(area.Width + 1, area.Height + 1, temp);
			temp.Dispose();
			Graphics g = Graphics.FromImage(bmp);
			g.Clear(this.BackColor);
			// Shifts the canvas so that UsedArea's top-left corner lands on pixel (0, 0).
			g.TranslateTransform(-area.Left, -area.Top);
			this._Data.PaintUsedArea(g);

			return bmp;
		}

		/// <summary>
		/// SetDataObject retries up to 10 times, 10 ms apart, when the clipboard is busy. Failures
		/// are reported in a message box and never thrown to the caller.
		/// </summary>
		private static void ClipboardCopyImage(object data)
		{
			try
			{
				Clipboard.Clear();

				// bool copy == keep data after app exit
				Clipboard.SetDataObject(data, true, 10, 10);
			}
			catch (System.Runtime.InteropServices.ExternalException exc)
			{
				MessageBox.Show(
					"An error occurred copying image data to the clipboard. The clipboard may not contain the copied data." +
					Environment.NewLine + exc.ToString(),
					System.Windows.Forms.Application.ProductName);
			}
			catch (ArgumentNullException)
			{
				MessageBox.Show("There was no image data to copy to the clipboard. The clipboard may now be empty.",
					System.Windows.Forms.Application.ProductName);
			}
		}
		#endregion Methods

		public override void Refresh()
		{
			// The areas are recomputed before the repaint so that painting and scrollbars use
			// current bounds.
			this._Data.RefreshAreas();

			base.Refresh();
		}

		private void Schematic_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Graphics gfx = e.Graphics;

			// In the designer only a placeholder is drawn; the schematic data is never painted and
			// DisplayChanged is not raised.
			if (this.DesignMode)
			{
				gfx.DrawRectangle(new Pen(Color.Black), new Rectangle(new Point(0, 0), this.AutoScrollMinSize));
				gfx.DrawString("Schematic: " + this.Name, new Font("Arial", 14), Brushes.Black, this.ClientRectangle);
				return;
			}

			#region Draw the schematic canvas using SchematicIsland class
			this._Data.Paint(e.Graphics, e.ClipRectangle);
			#endregion Draw the schematic canvas using SchematicIsland class

			RaiseDisplayChanged();
		}

		private void Schematic_DoubleClick(object sender, System.EventArgs e)
		{
			this._Data.DoubleClick();
		}

		private void Schematic_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this._Data.MouseDown(e.Button, new System.Drawing.Point(e.X, e.Y));
		}

		private void Schematic_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this._Data.MouseMove(e.Button, new System.Drawing.Point(e.X, e.Y));
		}

		private void Schematic_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this._Data.MouseUp(e.Button, new System.Drawing.Point(e.X, e.Y));
		}

		private void Schematic_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			this._Data.KeyDown(e.KeyCode);
		}

		#region Form events
		private void Schematic_Load(object sender, System.EventArgs e)
		{
			this.InitialSettings();
		}
		private void Schematic_Resize(object sender, System.EventArgs e)
		{
			Size SchematicResized;
			// When interactive moving is allowed, both scrollbars are always shown (see
			// _Data_CanvasAreaChanged), so their space is always reserved. Otherwise space is
			// reserved only for visible bars.
			if (this._Data.AllowInteractiveMoving)
			{
				SchematicResized = new Size(
					this.ClientRectangle.Width - this.vsb.Width,
					this.ClientRectangle.Height - this.hsb.Height);
			}
			else
			{
				SchematicResized = new Size(
					this.ClientRectangle.Width - ((this.vsb.Visible) ? this.vsb.Width : 0),
					this.ClientRectangle.Height - ((this.hsb.Visible) ? this.hsb.Height : 0));
			}

			this._Data.DrawAreaSize = SchematicResized;
		}
		#endregion Form events

		#region _Data internal events
		/// <summary>
		/// Updates scrollbar visibility, ranges and positions whenever the canvas area changes.
		/// </summary>
		private void _Data_CanvasAreaChanged(object sender, CanvasAreaChangedEventArgs e)
		{
			// First set boolean so that _Data doesn't initiate a seperate Draw operation between assignments
			if (!this._ChangingDrawArea)
			{
				if (this._Data.AllowInteractiveMoving)
				{
					this.hsb.Visible = true;
					this.vsb.Visible = true;
				}
				else
				{
					// A bar is shown only when the used area sticks out of the visible area on
					// that axis.
					this.hsb.Visible = this._Data.UsedArea.Right > this._Data.VisibleArea.Right || this._Data.UsedArea.Left < this._Data.VisibleArea.Left;	// (1st or clause) Hide scrollbar if used area completely contained in visible area aka no need to scroll at all
					this.vsb.Visible = this._Data.UsedArea.Bottom > this._Data.VisibleArea.Bottom || this._Data.UsedArea.Top < this._Data.VisibleArea.Top;
				}

				this._ChangingDrawArea = true;
				this.Schematic_Resize(this, EventArgs.Empty);
				this._ChangingDrawArea = false;

				// The range spans both the visible and the available area, so the clamped Value
				// below always falls inside it.
				this.hsb.Minimum = Math.Min(this._Data.VisibleArea.Left, this._Data.AvailableArea.Left);
				this.hsb.Maximum = Math.Max(this._Data.VisibleArea.Right, this._Data.AvailableArea.Right);
				// LargeChange is kept at least 1. SmallChange is a tenth of it: 136 gives 13, and
				// anything under 10 gives 0.
				this.hsb.LargeChange = Math.Max(1, this._Data.VisibleArea.Width);
				this.vsb.Minimum = Math.Min(this._Data.VisibleArea.Top, this._Data.AvailableArea.Top);
				this.vsb.Maximum = Math.Max(this._Data.VisibleArea.Bottom, this._Data.AvailableArea.Bottom);
				this.vsb.LargeChange = Math.Max(1, this._Data.VisibleArea.Height);

				// smallchange scaled to largechange
				this.hsb.SmallChange = this.hsb.LargeChange/10;
				this.vsb.SmallChange = this.vsb.LargeChange/10;

				// The value is clamped because setting a ScrollBar.Value outside Minimum..Maximum
				// throws ArgumentOutOfRangeException.
				this.hsb.Value = Math.Max(this.hsb.Minimum, Math.Min(this.hsb.Maximum, this._Data.VisibleArea.Left));
				this.vsb.Value = Math.Max(this.vsb.Minimum, Math.Min(this.vsb.Maximum, this._Data.VisibleArea.Top));
			}
		}
		#endregion _Data internal events
		#region Scrollbar events
		private void vsb_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			// During the Scroll event, Value still holds the old position. For example, moving
			// from 100 to 130 gives a diff of 30, and the window content moves up 30 pixels.
			int diff = e.NewValue - this.vsb.Value;
			this._Data.VisibleArea = new System.Drawing.Rectangle(
				new System.Drawing.Point(this._Data.VisibleArea.Left, e.NewValue), this._Data.VisibleArea.Size);

			// Scroll while maintaining the lines "out of focus" (the area that is already paint on the backbuffer SchematicIsland has been clipped from the Paint area)
			ScrollWindowEx(this.Handle, 0, -diff, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, SW_ERASE | SW_INVALIDATE);
			// Paints the exposed strip immediately instead of waiting for the next queued
			// WM_PAINT.
			UpdateWindow(this.Handle);
		}
		private void hsb_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			int diff = e.NewValue - this.hsb.Value;
			this._Data.VisibleArea = new System.Drawing.Rectangle(
				new System.Drawing.Point(e.NewValue, this._Data.VisibleArea.Top), this._Data.VisibleArea.Size);

			// Scroll while maintaining the lines "out of focus" (the area that is already paint on the backbuffer SchematicIsland has been clipped from the Paint area)
			ScrollWindowEx(this.Handle, -diff, 0, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, SW_ERASE | SW_INVALIDATE);
			UpdateWindow(this.Handle);
		}
		#endregion Scrollbar events
	} // class
}
