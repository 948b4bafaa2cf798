/*
 * Holds everything drawn on a schematic canvas (nodes, link and dock connections, free-standing
 * canvas info boxes), the current selection, and the used, visible and available areas. Mouse and
 * key input from the control is converted from control to canvas coordinates and passed to the
 * current state object in _State, which calls back into the selection, drag, add and duplicate
 * methods here. The drag methods share _szDragOffset, _drgimg, _rectPrevCursorClipArea and
 * _ActiveConnectionPoints, so each ...Start call must be followed by its matching ...End call,
 * which reads and disposes _drgimg. Most content changes end with RefreshAreas and an Invalidate,
 * so the control repaints through Paint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace RalnoTo.Questor.Presentation
{
	internal class SchematicData : ISchematicData
	{
		/// <summary>
		/// Raised by RefreshAreas(true) and by SetVisibleAreaTopLeft, so listeners can re-read the
		/// area properties after they change.
		/// </summary>
		public event CanvasAreaChangedEventHandler CanvasAreaChanged;

		private readonly Schematic _Schematic;

		/// <summary>
		/// Node and connection IDs start at 1 and only ever increase; Clear does not reset them, so
		/// IDs are not reused after deletion. Links and docks share _NextLinkID, so IDs are unique
		/// across both kinds in the single _ConnectionList.
		/// </summary>
		private int _NextNodeID = 1;
		private int _NextLinkID = 1;

		/// <summary>
		/// _NodeList holds every placed node; _NodeListSelected is the selected subset, kept in
		/// step with each node's Selected flag by the select and deselect methods.
		/// </summary>
		private NodeList		_NodeList			= new NodeList();	
		private NodeList		_NodeListSelected	= new NodeList();	
		private ConnectionList	_ConnectionList		= new ConnectionList();
		private CanvasInfoBoxList _CanvasInfoBoxList= new CanvasInfoBoxList();

		private Point _PreviousLinkRubberBand	= Point.Empty;

		/// <summary>
		/// _DrawAreaSize supplies the width and height of _VisibleArea. _VisibleArea is the window
		/// onto the canvas in canvas coordinates, _UsedArea bounds all content, and _AvailableArea
		/// is derived from both in RefreshAvailableArea.
		/// </summary>
		private Size	_DrawAreaSize			= Size.Empty;

		private Rectangle	_AvailableArea		= Rectangle.Empty;	
		private Rectangle	_UsedArea			= Rectangle.Empty;
		private Rectangle	_VisibleArea		= Rectangle.Empty;

		/// <summary>
		/// At most one link and one info box can be selected; selecting either of them clears every
		/// other kind of selection.
		/// </summary>
		private LinkConnection	_SelectedLink	= null;
		private InfoBox _SelectedInfoBox		= null;

		/// <summary>
		/// Control-coordinate position and button of the last MouseDown; the drag start methods
		/// convert _ptMouseDown to canvas units to find the grab offset, and DoubleClick replays
		/// both.
		/// </summary>
		private Point	_ptMouseDown			= Point.Empty;
		private MouseButtons _ButtonPressed		= MouseButtons.None;

		/// <summary>
		/// Per-drag state: the floating drag image, the offset from the grab point to the dragged
		/// group's top-left in canvas units, and the cursor clip rectangle to put back when the
		/// drag ends.
		/// </summary>
		private frmDragImage	_drgimg			= null;
		private Size			_szDragOffset	= Size.Empty;
		private Rectangle		_rectPrevCursorClipArea;

		/// <summary>
		/// Free dock points on other nodes that the ValidateConnection event accepted for the
		/// current drag; FindSnapToConnectionPoint searches only this list. It is cleared at every
		/// drag start.
		/// </summary>
		private ConnectionPointList _ActiveConnectionPoints = new ConnectionPointList();

		/// <summary>
		/// When false, RefreshAvailableArea makes the available area equal to the used area, with
		/// no margin.
		/// </summary>
		private bool _AllowInteractiveMoving	= true;
		private bool _AllowNodeMultiSelect		= true;

		private bool _TooltipsActive			= true;

		private const int _c_nDRAG_SENSITIVITY	= 3;
		/// <summary>
		/// A dock point can snap only when both its horizontal and its vertical distance to the
		/// target are strictly under this many pixels.
		/// </summary>
		private const int _c_SNAP_TO_PROXIMITY	= 20;

		/// <summary>
		/// Current interaction state. It starts as the normal state and is swapped through
		/// _State.ChangeState by the methods that begin an interaction; all mouse and key input
		/// goes to it.
		/// </summary>
		public ISchematicState _State;

		private bool _hideAllInfoBoxes;


		public SchematicData(Schematic LinkedTo)
		{
			_Schematic = LinkedTo;
			_State = StateNormal.GetInstance(this);
		}

		/// <summary>
		/// Switches to the normal state first, so that any running interaction ends before the
		/// objects it refers to are emptied. Selections are cleared by setting fields directly, so
		/// no selection events are raised. Areas are recomputed but the control is not invalidated
		/// here.
		/// </summary>
		public void Clear()
		{
			_State.ChangeState(StateNormal.GetInstance(this));
			_SelectedInfoBox				= null;
			_CanvasInfoBoxList.Clear();
			_SelectedLink					= null;
			_ConnectionList.Clear();
			_NodeListSelected.Clear();
			_NodeList.Clear();

			RefreshAreas();
		}

		/// <summary>
		/// Gives the node the next node ID and binds it to this data, but does not add it to
		/// _NodeList; it stays off the canvas until AddNode or a drag places it.
		/// </summary>
		public Node CreateNode(Bitmap Image)
		{
			return new Node(this, _NextNodeID++, Image);
		}

		/// <summary>
		/// Registers the new connection in _ConnectionList but neither recomputes areas nor
		/// repaints; callers do that. Any ConnectionType other than Link or Dock creates nothing,
		/// returns null and consumes no ID.
		/// </summary>
		public Connection CreateConnection(ConnectionType Type, ConnectionPoint Start, ConnectionPoint End)
		{
			Connection conNew = null;

			switch(Type)
			{
				case ConnectionType.Link:
					conNew = new LinkConnection(_NextLinkID++, Start, End);
					break;
					
				case ConnectionType.Dock:
					conNew = new DockConnection(_NextLinkID++, Start, End);
					break;
			}
			if(conNew != null)
			{
				_ConnectionList.Add(conNew);
			}
			return conNew;
		}

		/// <summary>
		/// Clears the link selection if this is the selected link, detaches the connection from
		/// both end points, removes it from the master list, resets node z order, recomputes areas
		/// and repaints.
		/// </summary>
		public void DeleteConnection(int ID)
		{
			Connection con = _ConnectionList[ID];
			
			// Casting both sides to object forces a reference comparison, so any == overload on
			// the connection types is bypassed.
			if((object)_SelectedLink == (object)con) 
			{
				_SelectedLink = null;
			}

			con.StartConnectionPoint.Connections.Remove(ID);
			con.EndConnectionPoint.Connections.Remove(ID);
			_ConnectionList.Remove(ID);
			_NodeList.ResetZOrder();
			RefreshAreas();
			_Schematic.Invalidate();
		}

		/// <summary>
		/// Placement is not immediate: the node is handed to the add-node state, and where it lands
		/// is decided later through that state.
		/// </summary>
		public void AddNode(Node NodeToAdd)
		{
			StateAddNode sant = StateAddNode.GetInstance(this);
			sant.NodeToAdd = NodeToAdd;
			_State.ChangeState(sant);
		}

		/// <summary>
		/// Creates copies of the specified nodes.
		/// </summary>
		/// <param name="nodesToDuplicate">The nodes to be copied.</param>
		public void DuplicateNodes(NodeList nodesToDuplicate)
		{
			// create new nodes that are just like the ones specified
			NodeList newNodes = new NodeList();
			// Each copy reuses the original's image and keeps the original in Tag;
			// NodeDuplicationEnd reads Tag to place the copy relative to its original and to copy
			// its points and info box, then clears it. The copies are not added to _NodeList here.
			foreach(Node nodeOld in nodesToDuplicate)
			{
				// create new dummy instance of node
				Node nodeNew = CreateNode((Bitmap)nodeOld.Image);
				nodeNew.Tag = nodeOld;

				// add copy and remember correspondence between them
				newNodes.Add(nodeNew);
			}

			StateDuplicateNodes sdn = StateDuplicateNodes.GetInstance(this);
			sdn.OriginalNodes = nodesToDuplicate;
			sdn.DuplicateNodes = newNodes;
			_State.ChangeState(sdn);
		}

		/// <summary>
		/// Places a new node immediately at the given canvas position, without any interactive
		/// state or selection events.
		/// </summary>
		public Node AddNode(Bitmap Image, Point InitialPosition)
		{
			Node nodNew = new Node(this, _NextNodeID++, Image, InitialPosition);
			_NodeList.Add(nodNew);
			RefreshAreas();
			_Schematic.Invalidate();
			return nodNew;
		}

		/// <summary>
		/// A null node returns null and changes nothing. The node is added to the list before it is
		/// positioned; ReplaceNode relies on this to put its replacement in place.
		/// </summary>
		public Node AddNode(Node NodeToAdd, Point InitialPosition)
		{
			if(NodeToAdd == null)
			{
				return null;
			}

			_NodeList.Add(NodeToAdd);
			NodeToAdd.SetPosition(InitialPosition);
			RefreshAreas();
			_Schematic.Invalidate();
			return NodeToAdd;
		}

		public void DeleteNode(int NodeToDeleteID)
		{
			// Every link and dock connection goes through DeleteConnection, so both end points
			// drop it and the link selection is cleared. Each of those calls also refreshes and
			// repaints, so a node with 2 connections causes 3 RefreshAreas calls in all.
			foreach(Connection con in _NodeList[NodeToDeleteID].GetConnections(((int)(ConnectionType.Link | ConnectionType.Dock))))
			{
				DeleteConnection(con.ID);
			}

			// Removing the node from the selection here raises no selection events.
			if(_NodeListSelected.Contains(NodeToDeleteID))
			{
				_NodeListSelected.Remove(NodeToDeleteID);
			}
			
			_NodeList.Remove(NodeToDeleteID);
			RefreshAreas();
			_Schematic.Invalidate();
		}



		/// <summary>
		/// All connections are checked first, so if any point is missing on the replacement the
		/// exception is thrown before anything is changed. After that, links move to the
		/// replacement's points with the same IDs; a single dock connection moves too and fixes the
		/// position; finally the old node is deleted and the replacement added and, if needed,
		/// selected.
		/// </summary>
		public void ReplaceNode(Node NodeToBeReplaced, Node ReplacementNode)
		{
			// 1. get all links to this node, and redefine link ends to reference replacement node
			// 2. check connections for dock links, adjust positions, etc
			// 3. remove this node

			// check nodes seem to match
			foreach(Connection con in NodeToBeReplaced.GetConnections(((int)(ConnectionType.Link | ConnectionType.Dock))))
			{
				ConnectionPoint toCheckAgainst;
				// Picks the end of the connection that belongs to the old node; a connection from
				// the node to itself matches the start.
				if(object.ReferenceEquals(NodeToBeReplaced, con.StartNode))
				{
					toCheckAgainst = con.StartConnectionPoint;
				}
				else
				{
					toCheckAgainst = con.EndConnectionPoint;
				}

				// Point keys have the form "<node ID>:<point ID>"; for replacement node 7 and
				// point "out" the lookup key is "7:out".
				if(!ReplacementNode.GetConnectionPoints(((int)(ConnectionType.Link | ConnectionType.Dock))).Contains(ReplacementNode.ID + ":" + toCheckAgainst.ID))
				{
					throw new System.ApplicationException(string.Format("Connection point '{0}' cannot be found on replacement node.", toCheckAgainst.ID));
				}
			}

			
			// handle link connections on start or end, readjust layouts
			foreach(LinkConnection con in NodeToBeReplaced.GetConnections(((int)ConnectionType.Link)))
			{
				// Rehooking must come before DeleteNode below, which deletes every connection the
				// old node still reports; the link is removed from the old point by ID and added
				// to the matching point on the replacement.
				ConnectionPoint CPStart = con.StartConnectionPoint;
				ConnectionPoint CPEnd = con.EndConnectionPoint;
					
				if(Object.ReferenceEquals(CPStart.ParentNode, NodeToBeReplaced))
				{
					// hook up new one, replacing the node it attaches to
					con.StartConnectionPoint	= ReplacementNode.GetConnectionPoint(CPStart.ID);

					// get rid of reference from removed node
					CPStart.Connections.Remove(con.ID);

					// link
					con.StartConnectionPoint.Connections.Add(con);
				}
				else
				{
					// hook up new one, replacing the node it attaches to
					con.EndConnectionPoint		= ReplacementNode.GetConnectionPoint(CPEnd.ID);

					// get rid of reference from removed node
					CPEnd.Connections.Remove(con.ID);

					// link
					con.EndConnectionPoint.Connections.Add(con);
				}

			}

			// Point.Empty stands for "no position yet"; if a dock placement works out to exactly
			// (0,0), the centre-alignment fallback below is used instead.
			Point ptNodeForSrcCon = Point.Empty;

			ConnectionList connsToHandle = NodeToBeReplaced.GetConnections(((int)ConnectionType.Dock));
			// A dock is transferred only when the old node has exactly one; with none or several,
			// DeleteNode later removes them and the replacement is centred instead.
			if(connsToHandle.Count == 1)
			{
				DockConnection con = (DockConnection)connsToHandle.GetByIndex(0);
				ConnectionPoint CPStart = con.StartConnectionPoint;
				ConnectionPoint CPEnd = con.EndConnectionPoint;
				
				// When the old node is the start, its end of the dock is replaced, BackNode or
				// ForeNode is redirected to the new node, and the new node is placed so its dock
				// point lies on the other node's point.
				if(Object.ReferenceEquals(CPStart.ParentNode, NodeToBeReplaced))
				{
					// hook up new one, replacing the node it attaches to
					con.StartConnectionPoint	= ReplacementNode.GetConnectionPoint(CPStart.ID);

					// change what it connects to as well
					if(object.ReferenceEquals(con.BackNode, NodeToBeReplaced))
					{
						con.BackNode = ReplacementNode;
					}
					else
					{
						con.ForeNode = ReplacementNode;
					}

					// get rid of reference from removed node
					CPStart.Connections.Remove(con.ID);

					// link
					con.StartConnectionPoint.Connections.Add(con);

					// Top-left = other point's location minus the replacement point's offset;
					// other point at (200,150) and offset (10,40) give (190,110).
					ptNodeForSrcCon = CPEnd.Location - con.StartConnectionPoint.Offset;
				}
				else
				{
					// hook up new one, replacing the node it attaches to
					con.EndConnectionPoint	= ReplacementNode.GetConnectionPoint(CPEnd.ID);

					if(object.ReferenceEquals(con.BackNode, NodeToBeReplaced))
					{
						con.BackNode = ReplacementNode;
					}
					else
					{
						con.ForeNode = ReplacementNode;
					}

					// get rid of reference from removed node
					CPEnd.Connections.Remove(con.ID);

					// link
					con.EndConnectionPoint.Connections.Add(con);
				
					// Mirror of the start case, with the other node's start point fixing the
					// position.
					ptNodeForSrcCon = CPStart.Location - con.EndConnectionPoint.Offset;
				}
				
			}

			// Centres the replacement on the old node: old region (100,100) of 60x40 has centre
			// (130,120); an 80x20 replacement then goes at (90,110).
			if(ptNodeForSrcCon == Point.Empty)
			{
				// calculate new node position based on the node it is being replaced with.
				// take old node container center point and convert it to upper left coord
				// of the new node.
				ptNodeForSrcCon = new Point(NodeToBeReplaced.Region.Left + NodeToBeReplaced.Region.Width/2, NodeToBeReplaced.Region.Top + NodeToBeReplaced.Region.Height/2) - new Size(ReplacementNode.Region.Width/2, ReplacementNode.Region.Height/2);
			}


			// important to remember selection state of node if it is being removed
			bool fNodeWasSelected = NodeToBeReplaced.Selected;

			// clean out the current node
			DeleteNode(NodeToBeReplaced.ID);

			// place in this node
			AddNode(ReplacementNode, ptNodeForSrcCon);

			// select the new one if it was selected
			if(fNodeWasSelected)
			{
				// Passing false adds to the selection without clearing others and raises no
				// selection events.
				SelectNode(ReplacementNode, true, false);
			}

		}



		/// <summary>
		/// The box is visible but not yet in the canvas list.
		/// </summary>
		public CanvasInfoBox CreateCanvasInfoBox()
		{
			CanvasInfoBox cibx = new CanvasInfoBox();
			cibx.Visible = true;
			return cibx;
		}

		/// <summary>
		/// The box is refreshed against a Graphics already shifted to canvas coordinates (and
		/// disposed right after) before the add state takes over its placement.
		/// </summary>
		public void AddCanvasInfoBox(CanvasInfoBox cibx)
		{
			using(Graphics gfx = DrawingCanvas)
			{
				cibx.Refresh(gfx);
			}

			StateAddCanvasInfoBox sacib = StateAddCanvasInfoBox.GetInstance(this);
			sacib.InfoBoxToAdd = cibx;
			_State.ChangeState(sacib);
		}

		/// <summary>
		/// Places the box immediately by setting its Offset to the position; areas are recomputed
		/// but the control is not invalidated.
		/// </summary>
		public CanvasInfoBox AddCanvasInfoBox(CanvasInfoBox cibx, Point InitialPosition)
		{
			_CanvasInfoBoxList.Add(cibx);
			cibx.Offset = new Size(InitialPosition);
			RefreshAreas();

			return cibx;
		}

		public void DeleteCanvasInfoBox(int ID)
		{
			_CanvasInfoBoxList.Remove(ID);
			RefreshAreas();
			_Schematic.Invalidate();
		}

		/// <summary>
		/// Hit-test priority: info boxes first, then visible layered objects from front to back in
		/// z order, then active links. Returns null when nothing is hit.
		/// </summary>
		public ILayeredObject FrontmostObjectAtPoint(Point pt)
		{
			ILayeredObject objAtPoint = null;

			
			// check info box first
			if(null == objAtPoint)
			{
				objAtPoint = FrontmostInfoBoxAtPoint(pt);
			}

			// if no info box, go with the topmost node
			if(null == objAtPoint)
			{
				foreach(ILayeredObject lo in _NodeList.ZOrder.FrontToBackEnumerator())
				{
					if(lo.Visible && lo.PointInItem(pt))
					{
						objAtPoint = lo;
						break;
					}
					
				}
			}


			// if not a node, then last chance is a link
			if(null == objAtPoint)
			{
				objAtPoint =  FrontmostLinkAtPoint(pt);
			}


			return objAtPoint;
		}

		/// <summary>
		/// Only Node entries of the z order are tested, from front to back; unlike
		/// FrontmostObjectAtPoint, Visible is not checked.
		/// </summary>
		public Node FrontmostNodeAtPoint(Point pt)
		{
			Node nodAtPoint = null;
			foreach(ILayeredObject lo in _NodeList.ZOrder.FrontToBackEnumerator())
			{
				if(lo is Node)
				{
					if(lo.PointInItem(pt))
					{
						nodAtPoint = lo as Node;
						break;
					}
				}
			}

			return nodAtPoint;
		}

		/// <summary>
		/// Returns the first active link in list order (not z order) whose shape contains the
		/// point, or null.
		/// </summary>
		public LinkConnection FrontmostLinkAtPoint(Point pt)
		{
			LinkConnection con, conAtPoint = null;
			foreach(Connection conTemp in _ConnectionList)
			{
				con = conTemp as LinkConnection;
				if(con != null)
				{
					if(con.Active && con.PointInLink(pt))
					{
						conAtPoint = con;
						break;
					}
				}
			}

			return conAtPoint;
		}

		/// <summary>
		/// Each break leaves only its own loop, so a later pass overwrites an earlier hit: canvas
		/// boxes win over node boxes, which win over link boxes. A point over both a link's box and
		/// a canvas box returns the canvas box.
		/// </summary>
		public InfoBox FrontmostInfoBoxAtPoint(Point pt)
		{
			InfoBoxOperation op;
			InfoBox ib = null;

			// check link infoboxes
			LinkConnection lc;
			foreach(Connection conTemp in _ConnectionList)
			{
				lc = conTemp as LinkConnection;
				if(lc != null)
				{
					if(lc.InfoBox != null)
					{
						if(lc.InfoBox.Visible)
						{
							op = lc.InfoBox.InfoBoxOperationAtPoint(pt);
							if(op != InfoBoxOperation.None)
							{
								ib = lc.InfoBox;
								break;
							}
						}
					}
				}
			}

			// check for docked node infoboxes
			foreach(Node nod in _NodeList)
			{
				if(nod.InfoBox != null)
				{
					if(nod.InfoBox.Visible)
					{
						op = nod.InfoBox.InfoBoxOperationAtPoint(pt);
						if(op != InfoBoxOperation.None)
						{
							ib = nod.InfoBox;
							break;
						}
					}
				}
			}


			// check canvas infoboxes
			foreach(CanvasInfoBox nod in _CanvasInfoBoxList)
			{
				if(nod.Visible)
				{
					op = nod.InfoBoxOperationAtPoint(pt);
					if(op != InfoBoxOperation.None)
					{
						ib = nod;
						break;
					}
				}
			}


			return ib;
		}

		/// <summary>
		/// Starts interactive link creation by entering the source-picking state with the chosen
		/// link type.
		/// </summary>
		public void AddLink(LinkType Type)
		{
			StateAddLinkSource salsrcst = StateAddLinkSource.GetInstance(this);
			salsrcst.Type = Type;
			_State.ChangeState(salsrcst);
		}

		/// <summary>
		/// Repositions this link so that the specified connection end is no
		/// longer attached and will now be free to move.
		/// </summary>
		/// <param name="link">The link to be repositioned.</param>
		/// <param name="endToMove">The end to break free from that will now be free to move.</param>
		public void MoveLink(LinkConnection link, ConnectionPoint endToMove)
		{
			// The node that stays fixed is the end not being moved: if endToMove belongs to
			// EndNode, StartNode stays fixed, otherwise EndNode. For a link from a node to itself
			// both are the same node.
			StateMoveLink sml = StateMoveLink.GetInstance(this);
			Node fixedNode = null;
			if(!object.ReferenceEquals(endToMove.ParentNode, link.EndNode))
			{
				fixedNode = link.EndNode;
			}
			else
			{
				fixedNode = link.StartNode;
			}

			sml.LinkBeingMoved = link;
			sml.FixedNode = fixedNode;
			sml.Type = link.Type;
			_State.ChangeState(sml);
		}

		/// <summary>
		/// Creates and registers a link between two known points at once, without interactive
		/// states or selection events.
		/// </summary>
		public LinkConnection AddLink(LinkType Type, ConnectionPoint Start, ConnectionPoint End)
		{
			LinkConnection conNew = new LinkConnection(_NextLinkID++, Start, End);
			conNew.Type = Type;
			_ConnectionList.Add(conNew);
			RefreshAreas();
			_Schematic.Invalidate();
			return conNew;
		}

		/// <summary>
		/// Only returns to the normal state; this method performs no other cleanup.
		/// </summary>
		public void AddLinkAbort()
		{
			_State.ChangeState(StateNormal.GetInstance(this));
		}

		/// <summary>
		/// Moves the docking node so its point lies on the primary's point (primary point location
		/// minus docking point offset), registers the dock and puts the primary node at the front
		/// of the z order. The control is not invalidated here.
		/// </summary>
		public DockConnection DockNodes(ConnectionPoint cpPrimaryNode, ConnectionPoint cpNodeDockingToPrimary)
		{
			// create connection
			DockConnection conNew = new DockConnection(_NextLinkID++, cpPrimaryNode, cpNodeDockingToPrimary);

			// move into position based on primary node
			cpNodeDockingToPrimary.ParentNode.SetPosition(cpPrimaryNode.Location - cpNodeDockingToPrimary.Offset);

			_ConnectionList.Add(conNew);
			_NodeList.ZOrder.AddToFront(cpPrimaryNode.ParentNode);
			RefreshAreas();
			return conNew;
		}

		public void DeselectAllNodes()
		{
			DeselectAllNodes(true);
		}

		/// <summary>
		/// Does nothing when there are no nodes at all. With events on, a BeforeSelectionChange
		/// handler can veto; otherwise the selection is recorded before and after the change and
		/// SelectionChanged is raised once. Internal callers pass false so a compound change raises
		/// only one pair of events.
		/// </summary>
		private void DeselectAllNodes(bool FireSelectionChangedEvent)
		{
			if(_NodeList.Count > 0)
			{
				SelectionChangedEventArgs args = null;
				if(FireSelectionChangedEvent)
				{
					BeforeSelectionChangeEventArgs vargs = new BeforeSelectionChangeEventArgs();
					SetBeforeSelectionChangeArgs(vargs);
					_Schematic.RaiseBeforeSelectionChange(vargs);
					if(vargs.CancelSelectionChange)
					{
						return;
					}

					args = new SelectionChangedEventArgs();
					SetPreviousSelectionChangedArgs(args);
				}

				// Every node's flag is cleared, not only the selected ones.
				foreach(Node node in _NodeList)
				{
					node.Selected = false;
				}
				_NodeListSelected.Clear();

				if(args != null)
				{
					SetNewSelectionChangedArgs(args);
					_Schematic.RaiseSelectionChanged(args);
				}
			}
		}

		public void DeselectLink()
		{
			DeselectLink(true);
		}

		/// <summary>
		/// Same veto and event pattern as DeselectAllNodes; does nothing when no link is selected.
		/// </summary>
		private void DeselectLink(bool FireSelectionChangedEvent)
		{
			if(_SelectedLink != null)
			{
				SelectionChangedEventArgs args = null;
				if(FireSelectionChangedEvent)
				{
					BeforeSelectionChangeEventArgs vargs = new BeforeSelectionChangeEventArgs();
					SetBeforeSelectionChangeArgs(vargs);
					_Schematic.RaiseBeforeSelectionChange(vargs);
					if(vargs.CancelSelectionChange)
					{
						return;
					}

					args = new SelectionChangedEventArgs();
					SetPreviousSelectionChangedArgs(args);
				}
				
				_SelectedLink.Selected = false;
				_SelectedLink = null;

				if(args != null)
				{
					SetNewSelectionChangedArgs(args);
					_Schematic.RaiseSelectionChanged(args);
				}
			}
		}

		public bool SelectNode(Node NodeToSelect, bool AddToCurrentlySelectedNodes)
		{
			return SelectNode(NodeToSelect, AddToCurrentlySelectedNodes, true);
		}

		/// <summary>
		/// Returns false when the node is null or a handler vetoes. Link and info box are cleared
		/// silently; without the add flag other nodes are cleared too. AddIfNotPresent keeps a node
		/// that is selected again from being listed twice, and the node is brought to the front of
		/// the z order.
		/// </summary>
		private bool SelectNode(Node NodeToSelect, bool AddToCurrentlySelectedNodes, bool FireSelectionChangedEvent)
		{
			if(NodeToSelect != null)
			{
				SelectionChangedEventArgs args = null;
				if(FireSelectionChangedEvent)
				{
					BeforeSelectionChangeEventArgs vargs = new BeforeSelectionChangeEventArgs();
					SetBeforeSelectionChangeArgs(vargs);
					_Schematic.RaiseBeforeSelectionChange(vargs);
					if(vargs.CancelSelectionChange)
					{
						return false;
					}

					args = new SelectionChangedEventArgs();
					SetPreviousSelectionChangedArgs(args);
				}

				DeselectLink(false);
				DeselectInfoBox(false);
				
				if(!AddToCurrentlySelectedNodes)
				{
					DeselectAllNodes(false);
				}
				_NodeListSelected.AddIfNotPresent(NodeToSelect);

				NodeToSelect.Selected = true;

				// post change
				_NodeList.ZOrder.BringToFront(NodeToSelect);

				if(args != null)
				{
					SetNewSelectionChangedArgs(args);
					_Schematic.RaiseSelectionChanged(args);
				}

				return true;
			}

			return false; // no selection made
		}

		public void DeselectNode(Node NodeToDeselect)
		{
			DeselectNode(NodeToDeselect, true);
		}

		/// <summary>
		/// There is no null check, and nothing checks that the node was selected, so events are
		/// raised even when the selection does not change.
		/// </summary>
		private void DeselectNode(Node NodeToDeselect, bool FireSelectionChangedEvent)
		{
			SelectionChangedEventArgs args = null;
			if(FireSelectionChangedEvent)
			{
				BeforeSelectionChangeEventArgs vargs = new BeforeSelectionChangeEventArgs();
				SetBeforeSelectionChangeArgs(vargs);
				_Schematic.RaiseBeforeSelectionChange(vargs);
				if(vargs.CancelSelectionChange)
				{
					return;
				}

				args = new SelectionChangedEventArgs();
				SetPreviousSelectionChangedArgs(args);
			}

			_NodeListSelected.Remove(NodeToDeselect.ID);
			NodeToDeselect.Selected = false;

			if(args != null)
			{
				SetNewSelectionChangedArgs(args);
				_Schematic.RaiseSelectionChanged(args);
			}
		}

		public void SelectLink(LinkConnection LinkToSelect)
		{
			SelectLink(LinkToSelect, true);
		}

		/// <summary>
		/// The previous link is unselected silently before the new one is stored, so only one link
		/// ever carries Selected.
		/// </summary>
		private void SelectLink(LinkConnection LinkToSelect, bool FireSelectionChangedEvent)
		{
			if(LinkToSelect != null)
			{
				SelectionChangedEventArgs args = null;
				if(FireSelectionChangedEvent)
				{
					BeforeSelectionChangeEventArgs vargs = new BeforeSelectionChangeEventArgs();
					SetBeforeSelectionChangeArgs(vargs);
					_Schematic.RaiseBeforeSelectionChange(vargs);
					if(vargs.CancelSelectionChange)
					{
						return;
					}

					args = new SelectionChangedEventArgs();
					SetPreviousSelectionChangedArgs(args);
				}

				DeselectAllNodes(false);
				DeselectLink(false);
				DeselectInfoBox(false);

				_SelectedLink = LinkToSelect;
				_SelectedLink.Selected = true;

				if(args != null)
				{
					SetNewSelectionChangedArgs(args);
					_Schematic.RaiseSelectionChanged(args);
				}
			}
		}

		public void SelectInfoBox(InfoBox InfoBoxToSelect)
		{
			SelectInfoBox(InfoBoxToSelect, true);
		}

		/// <summary>
		/// The info box is brought to the front of the node z order, so that order holds info boxes
		/// as well as nodes; this is why the z order callers work with ILayeredObject.
		/// </summary>
		private void SelectInfoBox(InfoBox InfoBoxToSelect, bool FireSelectionChangedEvent)
		{
			if(InfoBoxToSelect != null)
			{
				SelectionChangedEventArgs args = null;
				if(FireSelectionChangedEvent)
				{
					BeforeSelectionChangeEventArgs vargs = new BeforeSelectionChangeEventArgs();
					SetBeforeSelectionChangeArgs(vargs);
					_Schematic.RaiseBeforeSelectionChange(vargs);
					if(vargs.CancelSelectionChange)
					{
						return;
					}

					args = new SelectionChangedEventArgs();
					SetPreviousSelectionChangedArgs(args);
				}

				DeselectLink(false);
				DeselectAllNodes(false);
				DeselectInfoBox(false);
				
				_SelectedInfoBox = InfoBoxToSelect;
				InfoBoxToSelect.Selected = true;

				// post change
				_NodeList.ZOrder.BringToFront(InfoBoxToSelect);

				if(args != null)
				{
					SetNewSelectionChangedArgs(args);
					_Schematic.RaiseSelectionChanged(args);
				}
			}
		}

		public void DeselectInfoBox()
		{
			DeselectInfoBox(true);
		}

		private void DeselectInfoBox(bool FireSelectionChangedEvent)
		{
			if(_SelectedInfoBox != null)
			{
				SelectionChangedEventArgs args = null;
				if(FireSelectionChangedEvent)
				{
					BeforeSelectionChangeEventArgs vargs = new BeforeSelectionChangeEventArgs();
					SetBeforeSelectionChangeArgs(vargs);
					_Schematic.RaiseBeforeSelectionChange(vargs);
					if(vargs.CancelSelectionChange)
					{
						return;
					}

					args = new SelectionChangedEventArgs();
					SetPreviousSelectionChangedArgs(args);
				}
				
				_SelectedInfoBox.Selected = false;
				_SelectedInfoBox = null;

				if(args != null)
				{
					SetNewSelectionChangedArgs(args);
					_Schematic.RaiseSelectionChanged(args);
				}
			}
		}

		/// <summary>
		/// These three helpers record the link, node and info box selection at the before, previous
		/// and new points of every select and deselect method; the node selection is passed through
		/// Clone.
		/// </summary>
		private void SetPreviousSelectionChangedArgs(SelectionChangedEventArgs Args)
		{
			Args.SetPreviousLinkSelection(_SelectedLink);
			Args.SetPreviousNodeSelection((NodeList)_NodeListSelected.Clone());
			Args.SetPreviousInfoBoxSelection(_SelectedInfoBox);
		}

		private void SetNewSelectionChangedArgs(SelectionChangedEventArgs Args)
		{
			Args.SetNewLinkSelection(_SelectedLink);
			Args.SetNewNodeSelection((NodeList)_NodeListSelected.Clone());
			Args.SetNewInfoBoxSelection(_SelectedInfoBox);
		}

		private void SetBeforeSelectionChangeArgs(BeforeSelectionChangeEventArgs Args)
		{
			Args.SetCurrentLinkSelection(_SelectedLink);
			Args.SetCurrentNodeSelection((NodeList)_NodeListSelected.Clone());
			Args.SetCurrentInfoBoxSelection(_SelectedInfoBox);
		}

		public void Draw()
		{
			_Schematic.Invalidate();
		}

		/// <summary>
		/// The area is given in canvas coordinates and is converted to control coordinates for
		/// Invalidate.
		/// </summary>
		public void Draw(Rectangle AreaToDraw)
		{
			_Schematic.Invalidate(CanvasToControl(AreaToDraw));
		}

		/// <summary>
		/// Moves the view without RefreshAreas; the area event is raised directly, then the control
		/// repaints.
		/// </summary>
		public void SetVisibleAreaTopLeft(Point TopLeftCoordinate)
		{
			_VisibleArea.Location = TopLeftCoordinate;
			if(this.CanvasAreaChanged != null)
			{
				this.CanvasAreaChanged(this, new CanvasAreaChangedEventArgs());
			}
			_Schematic.Invalidate();
		}

		public void SetCursor(Cursor NewCursor)
		{
			_Schematic.Cursor = NewCursor;
		}

		/// <summary>
		/// Grab offset = mouse-down point in canvas units minus the group's top-left, docked parts
		/// included. Mouse down at control (50,40) with the view at (100,0) gives canvas (150,40);
		/// with the group at (120,30) the offset is (30,10). The mouse is captured and the cursor
		/// is confined to the visible area until the matching End call.
		/// </summary>
		public void SelectedNodeMoveStart(NodeList NodesToMove)
		{
			// use first node to calc initial displacement
			Node nodUsing = NodesToMove.GetByIndex(0);

			_szDragOffset = (Size)(ControlToCanvas(_ptMouseDown)) - (Size)(NodesToMove.GetRegion((NodeArea.DockedNode | NodeArea.InfoBox | NodeArea.DockConnection)).Location);

			_Schematic.Capture = true;

			_rectPrevCursorClipArea = Cursor.Clip;
			Cursor.Clip = CanvasToScreen(_VisibleArea);
			Point ptStart = CanvasToScreen((nodUsing.GetRegion(NodeArea.DockedNode | NodeArea.InfoBox | NodeArea.DockConnection).Location - _szDragOffset));
			
			// prepare drag image
			_drgimg = new frmDragImage();
			_drgimg.KeyDown += new KeyEventHandler(this._drgimg_KeyDown);
			_drgimg.BackColor = _Schematic.BackColor;
			_drgimg.TransparencyKey = _Schematic.BackColor;

			DragList dl = new DragList();
			// The drag list is built back to front so the drag image stacks like the canvas;
			// entries that are not IDraggable are skipped.
			foreach(ILayeredObject lo in NodesToMove.ZOrder.BackToFrontEnumerator())
			{
				IDraggable drg = lo as IDraggable;
				if(drg != null)
				{
					dl.Add(drg);
				}
			}
			_drgimg.StartDrag(_Schematic, dl, ptStart);
			_ActiveConnectionPoints.Clear();
			// Snap targets are prepared only for single-node drags. The moving node hides its
			// points; each other node the ValidateConnection event accepts shows its dock points,
			// free ones become snap targets and occupied ones are marked inactive.
			if(NodesToMove.Count == 1)
			{
				foreach(Node nod in _NodeList)
				{
					if(NodesToMove.Contains(nod.ID))
					{
						nod.ConnectionPointsVisible = (int)ConnectionType.None;
					}
					else
					{
						// check if connections are valid
						ValidateConnectionEventArgs vargs = new ValidateConnectionEventArgs(ConnectionType.Dock, nodUsing, nod);
						
						_Schematic.RaiseValidateConnection(vargs);
						if(vargs.IsValid)
						{
							foreach(ConnectionPoint cp in nod.GetConnectionPoints(((int)ConnectionType.Dock)))
							{
								if(cp.Connections.Count == 0)
								{
									cp.Active = true;
									_ActiveConnectionPoints.Add(cp);
								}
								else
								{
									cp.Active = false;
								}
							}

							nod.ConnectionPointsVisible = (int)ConnectionType.Dock;
						}
					}
				}
			}

			_Schematic.Invalidate();

		
		}

		/// <summary>
		/// Only the drag image moves here; the nodes keep their positions until
		/// SelectedNodeMoveEnd. Multi-node drags never snap, because both points stay null.
		/// </summary>
		public void SelectedNodeMove(NodeList NodesToMove, Point NewLocation)
		{
			// use first node to calc initial displacement
			Node nod = NodesToMove.GetByIndex(0);
			
			ConnectionPoint cp1, cp2;
			if(NodesToMove.Count == 1)
			{
				// The proposed position of the first node is the cursor minus the grab offset,
				// corrected by the node's region location and the drag image's Offset.
				FindSnapConnectionPoints(nod, ((NewLocation - _szDragOffset) + ((Size)(nod.Region.Location) - (Size)(_drgimg.Offset))), out cp1, out cp2);
			}
			else
			{
				cp1 = null;
				cp2 = null;
			}

			// do not allow drop off the visible area as it will not show up because always covered by toolbox			
			if(!_VisibleArea.Contains(NewLocation))
			{
				Cursor.Current = Cursors.No;
			}
			else
			{
				Cursor.Current = Cursors.SizeAll;
			}

			Point ptMove = Point.Empty;
			if(cp2 != null)
			{
				// When snapping, the image is placed so the moving dock point lies on the target
				// point instead of following the cursor.
				ptMove = cp2.Location - ((Size)(cp1.ParentNode.Region.Location) - (Size)(_drgimg.Offset) + ((Size)(cp1.Offset)));
			}
			else
			{
				ptMove = NewLocation - _szDragOffset;
			}

			_drgimg.MoveDrag(CanvasToScreen(ptMove));

		}

		/// <summary>
		/// The drag image's Offset is read before disposal because the snap maths below needs it.
		/// Clip and capture are always restored. An empty or outside location leaves the nodes
		/// where they were, yet dock points are still hidden and areas refreshed. A location of
		/// (0,0) counts as empty.
		/// </summary>
		public void SelectedNodeMoveEnd(NodeList NodesToMove, Point FinalLocation)
		{
			// use first node to calc final displacement
			Node nodUsing = NodesToMove.GetByIndex(0);

			Size szDif = _drgimg.Offset;

			_drgimg.EndDrag();
			_drgimg.Dispose();
			_drgimg = null;

			// restore prior state
			Cursor.Clip = _rectPrevCursorClipArea;
			_Schematic.Capture = false;

			if(!FinalLocation.IsEmpty)
			{
				// make sure location is valid before processing
				if(_VisibleArea.Contains(FinalLocation))
				{
					// determine whether any docking at this point or not
					ConnectionPoint cp1, cp2;
					FindSnapConnectionPoints(nodUsing, ((FinalLocation - _szDragOffset) + ((Size)(nodUsing.Region.Location) - szDif)), out cp1, out cp2);
		
					// old position, will use for after docking to know how much to move other selected nodes
					Point ptMutated = NodesToMove.GetRegion(NodeArea.DockedNode | NodeArea.InfoBox | NodeArea.DockConnection).Location;

					Point ptNewPos;
					if(cp2 != null)
					{
						// create connection
						DockConnection conDock = (DockConnection)CreateConnection(ConnectionType.Dock, cp2, cp1);
						// The target point becomes the start of the dock and the moving point its
						// end; the moved node goes in front so it stays above the node it docked
						// to.
						_Schematic.RaiseDockConnectionCreated(new DockConnectionCreatedEventArgs(conDock));

						// ensure this docked node stays on top of said primary node
						_NodeList.ZOrder.AddToFront(nodUsing);

						ptNewPos = cp2.Location - ((Size)(cp1.ParentNode.Region.Location) - szDif + ((Size)(cp1.Offset)));
					}
					else
					{
						ptNewPos = FinalLocation - _szDragOffset;
					}

					// All nodes shift by the same delta from the group's old top-left; moving the
					// group from (120,30) to (200,90) moves each node by (80,60).
					Size szOverallDif = new Size(ptNewPos.X - ptMutated.X, ptNewPos.Y - ptMutated.Y);

					// update each of the selected nodes based on net change from before to after
					foreach(Node nod in NodesToMove)
					{
						// all are moved by the same amount
						Point ptLocNew = nod.Region.Location + (Size)szOverallDif;
						nod.SetPosition(ptLocNew);
					}

					// use actual move difference as a whole here to take into account
					// any docking change that occurred
					_Schematic.RaiseNodesMoved(new NodesMovedEventArgs(NodesToMove, szOverallDif));
				}
			}


			// remove this node type from list of those displaying dock points if any
			foreach(Node nod in _NodeList)
			{
				nod.ConnectionPointsVisible = (int)ConnectionType.None;
			}

			RefreshAreas();
			_Schematic.Invalidate();
		}

		/// <summary>
		/// Works like SelectedNodeMoveStart, but the region covers only node and info box areas,
		/// the drag list keeps only Node entries that belong to the set, and no snap targets are
		/// collected, so duplicates never dock.
		/// </summary>
		public void NodeDuplicationStart(NodeList nodesToDuplicate, NodeList newNodes)
		{
			// use first node to calc initial displacement
			Node nodUsing = nodesToDuplicate.GetByIndex(0);

			_szDragOffset = (Size)(ControlToCanvas(_ptMouseDown)) - (Size)(nodesToDuplicate.GetRegion(NodeArea.InfoBox).Location);

			_Schematic.Capture = true;

			_rectPrevCursorClipArea = Cursor.Clip;
			Cursor.Clip = CanvasToScreen(_VisibleArea);
			Point ptStart = CanvasToScreen((nodUsing.GetRegion(NodeArea.InfoBox).Location - _szDragOffset));
			
			// prepare drag image
			_drgimg = new frmDragImage();
			_drgimg.KeyDown += new KeyEventHandler(this._drgimg_KeyDown);
			_drgimg.BackColor = _Schematic.BackColor;
			_drgimg.TransparencyKey = _Schematic.BackColor;

			DragList dl = new DragList();
			foreach(ILayeredObject lo in nodesToDuplicate.ZOrder.BackToFrontEnumerator())
			{
				Node nod = lo as Node;
				if(nod != null && nodesToDuplicate.Contains(nod.ID))
				{
					IDraggable drg = lo as IDraggable;
					if(drg != null)
					{
						dl.Add(drg);
					}
				}
			}
			_drgimg.StartDrag(_Schematic, dl, ptStart);
			_ActiveConnectionPoints.Clear();

			_Schematic.Invalidate(); // causes drag image of nodes to all show up

		}

		/// <summary>
		/// A cancelled drop raises DuplicateNodesFinished with empty arguments and adds nothing.
		/// Otherwise each copy is placed at its original's location plus the group delta, added to
		/// the list, has its Tag cleared, gets connection points with the same name, offset and
		/// type, and gets a copy of the original's info box. Connections themselves are not copied.
		/// </summary>
		public void NodeDuplicationEnd(NodeList nodesToDuplicate, NodeList newNodes, Point Location)
		{
			Size szDif = _drgimg.Offset;

			_drgimg.EndDrag();
			_drgimg.Dispose();
			_drgimg = null;

			// restore prior state
			Cursor.Clip = _rectPrevCursorClipArea;
			_Schematic.Capture = false;

			if(Location.IsEmpty || !_VisibleArea.Contains(Location))
			{
				_Schematic.RaiseDuplicateNodesFinished(new DuplicateNodesFinishedEventArgs());
			}
			else // has to be here for a move
			{
				// old position, will use for after docking to know how much to move other selected nodes
				Point ptOld = nodesToDuplicate.GetRegion(NodeArea.InfoBox).Location;

				Point ptNewPos;
				Size szOverallDif;

				ptNewPos = Location - _szDragOffset;
				szOverallDif = new Size(ptNewPos.X - ptOld.X, ptNewPos.Y - ptOld.Y);

				foreach(Node nod in newNodes)
				{
					Node nodOriginal = (Node)nod.Tag;

					Point ptLocNew = nodOriginal.Region.Location + szOverallDif;
					nod.SetPosition(ptLocNew);

					// init as normal node
					_NodeList.Add(nod);
					nod.Tag = null;

					// link connection points
					foreach(ConnectionPoint cp in nodOriginal.GetConnectionPoints((int)ConnectionType.AllConnections))
					{
						nod.AddConnectionPoint(cp.Name, cp.Offset, cp.Type);
					}

					// clone original info box
					if(nodOriginal.InfoBox != null)
					{
						NodeInfoBox srcib = nodOriginal.InfoBox;
						// The copy's info box is attached to the copy's point that has the same ID
						// as the original box's point.
						NodeInfoBox dstib = nod.AddInfoBox(nod.GetConnectionPoint(nodOriginal.InfoBox.AssociatedConnectionPoint.ID));
						dstib.Movable = srcib.Movable;
						// Takes the requested visibility rather than the current one.
						dstib.Visible = srcib.VisibilityRequested;
						dstib.Offset = srcib.Offset;
						dstib.BackColor = srcib.BackColor;
						dstib.ForeColor = srcib.ForeColor;
					}
				}

				// The finished event is raised before RefreshNode brings each copy to the front.
				_Schematic.RaiseDuplicateNodesFinished(new DuplicateNodesFinishedEventArgs(nodesToDuplicate, newNodes));
				foreach(Node nod in newNodes)
				{
					RefreshNode(nod);
				}
				RefreshAreas();
			}

			_Schematic.Invalidate();
		}

		/// <summary>
		/// The grab offset is half the image size, so the cursor holds the image by its centre; a
		/// 64x48 image gives (32,24). The clip rectangle is saved so the End call can restore it,
		/// but this method does not change the clip. Every placed node is a dock candidate because
		/// the new node is not in _NodeList yet.
		/// </summary>
		public void InteractiveNodeAddStart(Node NodeToAdd)
		{
			_Schematic.Capture = true;

			_rectPrevCursorClipArea = Cursor.Clip;
			Point ptStart = Cursor.Position;
			_szDragOffset.Width = NodeToAdd.Image.Size.Width / 2;
			_szDragOffset.Height = NodeToAdd.Image.Size.Height / 2;

			_drgimg = new frmDragImage();
			_drgimg.KeyDown += new KeyEventHandler(this._drgimg_KeyDown);
			_drgimg.BackColor = _Schematic.BackColor;
			_drgimg.TransparencyKey = _Schematic.BackColor;

			DragList dl = new DragList();
			dl.Add(NodeToAdd);

			_drgimg.StartDrag(_Schematic, dl, ptStart - _szDragOffset);
			_ActiveConnectionPoints.Clear();			
			foreach(Node nod in _NodeList)
			{
				// check if connections are valid
				ValidateConnectionEventArgs vargs = new ValidateConnectionEventArgs(ConnectionType.Dock, NodeToAdd, nod);
						
				_Schematic.RaiseValidateConnection(vargs);
				if(vargs.IsValid)
				{
					foreach(ConnectionPoint cp in nod.GetConnectionPoints(((int)ConnectionType.Dock)))
					{
						if(cp.Connections.Count == 0)
						{
							cp.Active = true;
							_ActiveConnectionPoints.Add(cp);
						}
						else
						{
							cp.Active = false;
						}
					}
					nod.ConnectionPointsVisible = (int)ConnectionType.Dock;
				}
			}

			_Schematic.Invalidate();
		}

		/// <summary>
		/// A cancelled drop raises AddNodeFinished with null and adds nothing. When snapping, the
		/// node is positioned, added and reported before the dock connection is created, so it is
		/// already in the list when DockConnectionCreated fires.
		/// </summary>
		public void InteractiveNodeAddEnd(Node NodeToAdd, Point Location)
		{
			Size szDif = _drgimg.Offset;
	
			_drgimg.EndDrag();
			_drgimg.Dispose();
			_drgimg = null;

			// restore prior state
			Cursor.Clip = _rectPrevCursorClipArea;
			_Schematic.Capture = false;

			if(Location.IsEmpty || !_VisibleArea.Contains(Location))
			{
				_Schematic.RaiseAddNodeFinished(new AddNodeFinishedEventArgs(null));
			}
			else
			{
				// determine whether any docking at this point or not
				ConnectionPoint cp1, cp2;
				FindSnapConnectionPoints(NodeToAdd, ((Location - _szDragOffset) + ((Size)(NodeToAdd.Region.Location) - szDif)), out cp1, out cp2);
	
				Point ptLocNew;
				if(cp2 != null)
				{
					ptLocNew = cp2.Location - ((Size)(cp1.ParentNode.Region.Location) - szDif + ((Size)(cp1.Offset)));
					NodeToAdd.SetPosition(ptLocNew);
					_NodeList.Add(NodeToAdd);
					_Schematic.RaiseAddNodeFinished(new AddNodeFinishedEventArgs(NodeToAdd));

					// create connection
					DockConnection conDock = (DockConnection)CreateConnection(ConnectionType.Dock, cp2, cp1);
					_Schematic.RaiseDockConnectionCreated(new DockConnectionCreatedEventArgs(conDock));
				}
				else
				{
					ptLocNew = Location - _szDragOffset;
					NodeToAdd.SetPosition(ptLocNew);
					_NodeList.Add(NodeToAdd);
					_Schematic.RaiseAddNodeFinished(new AddNodeFinishedEventArgs(NodeToAdd));
				}

				RefreshNode(NodeToAdd);
				RefreshAreas();
			}

			// remove this node type from list of those displaying dock points if any
			foreach(Node nod in _NodeList)
			{
				nod.ConnectionPointsVisible = (int)ConnectionType.None;
			}

			_Schematic.Invalidate();

		}

		/// <summary>
		/// Returns the region of the node at index 0 of _NodeList, the full node list rather than
		/// the selection.
		/// </summary>
		public Rectangle SelectedNodeArea
		{
			get
			{
				return _NodeList.GetByIndex(0).Region;
			}
		}

		public Point PointToScreen(Point SchematicPoint)
		{
			return _Schematic.PointToScreen(SchematicPoint);
		}

		/// <summary>
		/// Draws in list order and skips nodes outside the clip; Paint uses z order instead.
		/// </summary>
		public void DrawNodes(Graphics gfx, Rectangle ClipRectangle, bool ShowSelection)
		{
			foreach(Node nod in _NodeList)
			{
				if(ClipRectangle.IntersectsWith(nod.Region))
				{
					if(ShowSelection)
					{
						nod.Render(gfx);
					}
					else
					{
						nod.RenderWithoutSelection(gfx);
					}
				}
			}
		}

		/// <summary>
		/// Every link is drawn with no clip test.
		/// </summary>
		public void DrawLinks(Graphics gfx, bool ShowSelection)
		{
			LinkConnection con;
			foreach(Connection conTemp in _ConnectionList)
			{
				con = conTemp as LinkConnection;
				if(con != null)
				{
					if(ShowSelection)
					{
						con.Render(gfx);
					}
					else
					{
						con.RenderWithoutSelection(gfx);
					}
				}
			}
		}

		public void DrawCanvasInfoBoxes(Graphics gfx, bool ShowSelection)
		{
			foreach(CanvasInfoBox cibx in _CanvasInfoBoxList)
			{
				if(cibx.Visible)
				{
					if(ShowSelection)
					{
						cibx.Render(gfx);
					}
					else
					{
						cibx.RenderWithoutSelection(gfx);
					}
				}
			}
		}

		/// <summary>
		/// Canvas = control + visible top-left: with the view at (300,200), control point (10,20)
		/// is canvas (310,220). Point and Rectangle are structs, so Offset changes only the local
		/// copy, never the caller's value.
		/// </summary>
		public Point ControlToCanvas(Point ControlPoint)
		{
			ControlPoint.Offset(_VisibleArea.Left, _VisibleArea.Top);
			return ControlPoint;
		}

		public Rectangle ControlToCanvas(Rectangle ControlRectangle)
		{
			ControlRectangle.Offset(_VisibleArea.Left, _VisibleArea.Top);
			return ControlRectangle;
		}

		public Point CanvasToControl(Point CanvasPoint)
		{
			CanvasPoint.Offset(-_VisibleArea.Left, -_VisibleArea.Top);
			return CanvasPoint;
		}

		public Rectangle CanvasToControl(Rectangle CanvasRectangle)
		{
			CanvasRectangle.Offset(-_VisibleArea.Left, -_VisibleArea.Top);
			return CanvasRectangle;
		}

		/// <summary>
		/// The screen result is multiplied by the scale factors and cut down to whole pixels:
		/// (101,51) with 1.5 becomes (151,76).
		/// </summary>
		public Point CanvasToScreen(Point CanvasPoint, double scaleX, double scaleY)
		{
			return ScalePoint(_Schematic.PointToScreen(CanvasToControl(CanvasPoint)), scaleX, scaleY);
		}
		
		public Rectangle CanvasToScreen(Rectangle CanvasRectangle, double scaleX, double scaleY)
		{
			return ScaleRectangle(_Schematic.RectangleToScreen(CanvasToControl(CanvasRectangle)), scaleX, scaleY);
		}
		
		public Point CanvasToScreen(Point CanvasPoint)
		{
			return _Schematic.PointToScreen(CanvasToControl(CanvasPoint));
		}
		
		public Rectangle CanvasToScreen(Rectangle CanvasRectangle)
		{
			return _Schematic.RectangleToScreen(CanvasToControl(CanvasRectangle));
		}

		/// <summary>
		/// Refreshes the usedarea and availablearea with updated info
		/// </summary>
		public void RefreshAreas()
		{
			RefreshAreas(true);
		}

		/// <summary>
		/// Order matters: used area first, then visible size, then the available area, which
		/// depends on both.
		/// </summary>
		public void RefreshAreas(bool FireCanvasChangedEvent)
		{
			RefreshUsedArea();
			RefreshVisibleArea();
			RefreshAvailableArea();
			RefreshVisiblePosition();
			if(FireCanvasChangedEvent && CanvasAreaChanged != null)
			{
				CanvasAreaChanged(this, new CanvasAreaChangedEventArgs());
			}
		}

		/// <summary>
		/// Matches either direction and any connection type, docks included; with several matches,
		/// the last one in list order is returned because the loop does not stop early.
		/// </summary>
		public Connection LinkExists(Node start, Node end)
		{
			Connection conFound = null;
			foreach(Connection conTest in _ConnectionList)
			{
				if(object.ReferenceEquals(conTest.StartNode, start) && object.ReferenceEquals(conTest.EndNode, end)
					|| object.ReferenceEquals(conTest.EndNode, start) && object.ReferenceEquals(conTest.StartNode, end))
				{
					conFound = conTest;
				}
			}
			return conFound;
		}


		/// <summary>
		/// Only moves the node to the front of the z order.
		/// </summary>
		public void RefreshNode(Node NodeToRefresh)
		{
			_NodeList.ZOrder.AddToFront(NodeToRefresh);
		}

		/// <summary>
		/// Pads the used area by half the visible size on each side, then unions it with the view.
		/// Used (0,0)-(400,300) with an 800x600 view at the origin gives (-400,-300)-(800,600).
		/// </summary>
		private void RefreshAvailableArea()
		{
			if(_AllowInteractiveMoving)
			{
				_AvailableArea = Rectangle.FromLTRB(_UsedArea.Left - (_VisibleArea.Width / 2), _UsedArea.Top - (_VisibleArea.Height / 2), _UsedArea.Right + (_VisibleArea.Width / 2), _UsedArea.Bottom + (_VisibleArea.Height / 2));
				_AvailableArea = Rectangle.Union(_AvailableArea, _VisibleArea);
			}
			else
			{
				_AvailableArea = _UsedArea;
			}
		}

		/// <summary>
		/// Unions node regions (with info boxes and link connections), link info boxes and visible
		/// canvas info boxes, each refreshed first. Rectangle.Empty marks "nothing yet", so with no
		/// content the used area stays empty.
		/// </summary>
		private void RefreshUsedArea()
		{
			Rectangle rectUsed = Rectangle.Empty;
			using(Graphics gfx = this.DrawingCanvas)
			{
				foreach(Node nod in _NodeList)
				{
					if(rectUsed == Rectangle.Empty)
					{
						rectUsed = nod.GetRegion(NodeArea.InfoBox | NodeArea.LinkConnection, gfx);
					}
					else
					{
						rectUsed = Rectangle.Union(rectUsed, nod.GetRegion(NodeArea.InfoBox | NodeArea.LinkConnection, gfx));
					}
				}
				foreach(Connection conTemp in _ConnectionList)
				{
					LinkConnection con = conTemp as LinkConnection;
					if(con != null)
					{
						if(rectUsed == Rectangle.Empty)
						{
							rectUsed = con.GetRegion(LinkArea.InfoBox, gfx);
						}
						else
						{
							rectUsed = Rectangle.Union(rectUsed, con.GetRegion(LinkArea.InfoBox, gfx));
						}
					}
				}
				foreach(CanvasInfoBox cibx in _CanvasInfoBoxList)
				{
					if(cibx.Visible)
					{
						cibx.Refresh(gfx);
						if(rectUsed == Rectangle.Empty)
						{
							rectUsed = cibx.Region;
						}
						else
						{
							rectUsed = Rectangle.Union(rectUsed, cibx.Region);
						}
					}
				}
			}
			_UsedArea = rectUsed;
		}

		/// <summary>
		/// Only the size follows the draw area; the scrolled position is kept.
		/// </summary>
		private void RefreshVisibleArea()
		{
			_VisibleArea.Width = _DrawAreaSize.Width;
			_VisibleArea.Height = _DrawAreaSize.Height;
		}

		private void RefreshVisiblePosition()
		{
			// unsupported using scrollbar
		}

		/// <summary>
		/// Each dock point of the moving node is placed at the proposed location plus its offset,
		/// and the nearest in-range target is found for it. The pair with the smallest distance
		/// wins, and on a tie the earlier point wins. Both outputs are null when nothing is in
		/// range.
		/// </summary>
		private void FindSnapConnectionPoints(Node NodeMoving, Point NodeMovingLocation, out ConnectionPoint NodeMovingDockPoint, out ConnectionPoint ClosestDockPointWithinRange)
		{
			ConnectionPointList cpl = NodeMoving.GetConnectionPoints(((int)ConnectionType.Dock));
			NodeMovingDockPoint = null;
			ClosestDockPointWithinRange = null;
			int nClosestDistance = Int32.MaxValue;

			foreach(ConnectionPoint cpCandidate in cpl)
			{
				ConnectionPoint cpClosest = FindSnapToConnectionPoint(NodeMovingLocation + (Size)cpCandidate.Offset);
				if(cpClosest != null)
				{
					// check for final flagging
					int nDist = DistanceBetweenPoints(cpClosest.Location, NodeMovingLocation + (Size)cpCandidate.Offset);
					if(nDist < nClosestDistance)
					{
						nClosestDistance = nDist;
						ClosestDockPointWithinRange = cpClosest;
						NodeMovingDockPoint = cpCandidate;
					}
				}
			}

		}

		/// <summary>
		/// Range is a per-axis box test, while ranking uses the sum of the two distances. For a
		/// point at (100,100), target (115,90) is in range with distance 25, but (120,100) is
		/// excluded because dx 20 is not below 20.
		/// </summary>
		private ConnectionPoint FindSnapToConnectionPoint(Point NodeDockPoint)
		{
			ConnectionPoint cpFound = null;
			int nCurrentClosestDistance = int.MaxValue;
			int nThisDistance;
			foreach(ConnectionPoint cp in _ActiveConnectionPoints)
			{
				nThisDistance = DistanceBetweenPoints(NodeDockPoint, cp.Location);
				if(PointsWithinSnapProximity(NodeDockPoint, cp.Location) && nThisDistance < nCurrentClosestDistance)
				{
					nCurrentClosestDistance = nThisDistance;
					cpFound = cp;
				}
			}
			return cpFound;

		}



		/// <summary>
		/// Returns |dx| + |dy|, not the straight-line distance.
		/// </summary>
		private int DistanceBetweenPoints(Point p1, Point p2)
		{
			int rx = Math.Abs(p1.X - p2.X);
			int ry = Math.Abs(p1.Y - p2.Y);
			return rx + ry;
		}

		private bool PointsWithinSnapProximity(Point p1, Point p2)
		{
			int rx = Math.Abs(p1.X - p2.X);
			int ry = Math.Abs(p1.Y - p2.Y);
			return (rx < _c_SNAP_TO_PROXIMITY && ry < _c_SNAP_TO_PROXIMITY);
		}

		private static Rectangle ScaleRectangle(Rectangle rectInApp, double scaleX, double scaleY)
		{
			return Rectangle.FromLTRB((int)(rectInApp.Left * scaleX), (int)(rectInApp.Top * scaleY), (int)(rectInApp.Right * scaleX), (int)(rectInApp.Bottom * scaleY));
		}

		private static Point ScalePoint(Point pointInApp, double scaleX, double scaleY)
		{
			return new Point((int)(pointInApp.X * scaleX), (int)(pointInApp.Y * scaleY));
		}

		#region Properties

		public bool AllowInteractiveMoving
		{
			set
			{
				_AllowInteractiveMoving = value;
			}
			get
			{
				return _AllowInteractiveMoving;
			}
		}

		public bool AllowNodeMultiSelect
		{
			set
			{
				_AllowNodeMultiSelect = value;
			}
			get
			{
				return _AllowNodeMultiSelect;
			}
		}

		public Rectangle AvailableArea
		{
			get
			{
				return _AvailableArea;
			}
		}

		public Rectangle UsedArea
		{
			get
			{
				return _UsedArea;
			}
		}

		/// <summary>
		/// Setting the area recomputes areas without raising CanvasAreaChanged.
		/// </summary>
		public Rectangle VisibleArea
		{
			get
			{
				return _VisibleArea;
			}
			set
			{
				_VisibleArea = value;
				this.RefreshAreas(false);
			}
		}

		public NodeList Nodes
		{
			get
			{
				return _NodeList;
			}
		}

		public ConnectionList Connections
		{
			get
			{
				return _ConnectionList;
			}
		}

		public CanvasInfoBoxList CanvasInfoBoxes
		{
			get
			{
				return _CanvasInfoBoxList;
			}
		}

		public Schematic SchematicControl
		{
			get
			{
				return _Schematic;
			}
		}

		public bool TooltipsActive
		{
			get
			{
				return _TooltipsActive;
			}
			set
			{
				_TooltipsActive = value;
			}
		}

		/// <summary>
		/// Sets the view size and recomputes areas, raising CanvasAreaChanged.
		/// </summary>
		public Size DrawAreaSize
		{
			set
			{
				_DrawAreaSize = value;
				_VisibleArea.Size = _DrawAreaSize;
				RefreshAreas();
			}
			get
			{
				return _DrawAreaSize;
			}
		}

		public LinkConnection SelectedLink
		{
			get
			{
				return _SelectedLink;
			}
		}

		public NodeList SelectedNodes
		{
			get
			{
				// avoid any external changing
				return (NodeList)_NodeListSelected.Clone();
			}
		}

		public InfoBox SelectedInfoBox
		{
			get
			{
				return _SelectedInfoBox;
			}
		}
		
		/// <summary>
		/// Each read creates a new Graphics, shifted so canvas coordinates land correctly; the
		/// caller must dispose it, as the using blocks here do.
		/// </summary>
		public System.Drawing.Graphics DrawingCanvas
		{
			get
			{
				Graphics gfx = _Schematic.CreateGraphics();
				gfx.TranslateTransform(-_VisibleArea.Left, -_VisibleArea.Top);
				return gfx;
			}
		}

		public Point GetVisibleAreaTopLeft
		{
			get
			{
				return _VisibleArea.Location;
			}
		}

		/// <summary>
		/// Gets or sets whether all info boxes should be hidden from view. Setting to true
		/// also hides any visible infoboxes.
		/// </summary>
		public bool HideAllInfoBoxes
		{
			get
			{
				return _hideAllInfoBoxes;
			}
			// Stores the flag, rebuilds the z order from the node list, recomputes areas and
			// repaints.
			set
			{
				_hideAllInfoBoxes = value;
				this._NodeList.ZOrder.Refresh(_NodeList);
				RefreshAreas();
				_Schematic.Invalidate();
			}
		}
		#endregion Properties

		/// <summary>
		/// Shifts the graphics so canvas coordinates map into the control and clips to the visible
		/// area. Drawing order sets stacking: state underlay, links, visible layered objects from
		/// back to front, canvas info boxes, then state overlay on top.
		/// </summary>
		public void Paint(Graphics gfx, Rectangle ClipRectangle)
		{
			gfx.TranslateTransform(-_VisibleArea.Left, -_VisibleArea.Top);
			ClipRectangle.Offset(_VisibleArea.Left, _VisibleArea.Top);
			gfx.SetClip(_VisibleArea);

			// draw pre state under stuff
			ISchematicStateDecorator decorator;
			decorator = _State as ISchematicStateDecorator;
			if(decorator != null)
			{
				decorator.PreDrawPaint(gfx);
			}

			// draw links
			DrawLinks(gfx, true);

			// draw nodes in reverse order using z ordering valuations
			foreach(ILayeredObject lo in _NodeList.ZOrder.BackToFrontEnumerator())
			{
				if(lo.Visible)
				{
					lo.Render(gfx);
				}
			}
			
			// draw infoboxes
			DrawCanvasInfoBoxes(gfx, true);

			// draw post state over stuff
			decorator = _State as ISchematicStateDecorator;
			if(decorator != null)
			{
				decorator.PostDrawPaint(gfx);
			}
			
		}

		/// <summary>
		/// No translation or clip is applied and selection highlights are left out; layered objects
		/// are drawn whether or not they are visible, while canvas boxes are still filtered by
		/// Visible.
		/// </summary>
		public void PaintUsedArea(Graphics gfx)
		{
			DrawLinks(gfx, false);
			// draw nodes in reverse order using z ordering valuations
			foreach(ILayeredObject lo in _NodeList.ZOrder.BackToFrontEnumerator())
			{
				lo.RenderWithoutSelection(gfx);
			}
			DrawCanvasInfoBoxes(gfx, false);
		}

		#region Events Received From Schematic Control

		public void DoubleClick()
		{
			// Uses the location and button stored by the last MouseDown, converted to canvas
			// units.
			_State.DoubleClick(_ButtonPressed, ControlToCanvas(_ptMouseDown));
		}


		public void MouseDown(MouseButtons Button, Point Location)
		{
			// The raw control location is kept, because the drag start methods convert it
			// themselves later.
			_ptMouseDown = Location;
			_ButtonPressed = Button;
			_State.MouseDown(Button, ControlToCanvas(Location));
		}

		public void MouseMove(MouseButtons Button, Point Location)
		{
			_State.MouseMove(Button, ControlToCanvas(Location));
		}

		public void MouseUp(MouseButtons Button, Point Location)
		{
			_State.MouseUp(Button, ControlToCanvas(Location));
		}

		public void KeyDown(Keys KeyCode)
		{
			// The state handles the key before the public key event is raised.
			_State.KeyDown(KeyCode);
			_Schematic.RaiseSchematicKeyDown(new KeyEventArgs(KeyCode));
		}

		#endregion Events Received From Schematic Control

		#region Events Received From Dragging Form

		private void _drgimg_KeyDown(object sender, KeyEventArgs e)
		{
			// While the drag image has focus it receives the keys, so they are forwarded to the
			// state to keep drags responsive; no public event is raised here.
			_State.KeyDown(e.KeyCode);
		}

		#endregion
	}
}
