/*
 * Builds the schmMain canvas from the project's networks, then saves and restores its layout. Each
 * Create…GUIBlocks method sorts the components of every network into column lists and skips
 * components it has already taken. It then passes the lists to a Draw… method, which places the
 * columns left to right through DrawBlock and stores each node's component in its Tag. The link
 * builders look nodes up by that Tag, so the nodes must be on the canvas before any links are
 * made. The persistence methods turn nodes, links and free info boxes into lists keyed by
 * component ID and later apply such lists to a drawn canvas.
 */
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Licensing;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// frmSchematic
	/// </summary>
	internal partial class frmSchematic : QuestorForm
	{
		//----------------------------------------------------------------------------------------------
		// CreatePipelineOnshoreLink
		//----------------------------------------------------------------------------------------------
		/// <summary>
		/// CreatePipelineOnshoreLink
		/// </summary>
		/// <param name="component"></param>
		private void CreatePipelineOnshoreLink( QFieldDevComponent component )
		{
			// Puts an onshore pipeline on the link between its upstream and downstream components
			// instead of giving it a node of its own. Only the first inbound and the first
			// outbound link are read, so the component needs at least one of each, and both ends
			// must already have nodes. An existing link between the two nodes is reused, so
			// pipelines between the same pair share one OnshoreLinkContent. For example, a second
			// pipeline A→B finds the link made by the first and is appended to that link's
			// Pipeline list.
			QFieldDevComponent qStartComponent = component.InboundLinks[0];
			QFieldDevComponent qEndComponent = component.OutboundLinks[0];

			Node nodeStart = FindComponentNode( qStartComponent );
			Node nodeEnd = FindComponentNode( qEndComponent );

			Connection connLink = schMain.LinkExists( nodeStart, nodeEnd );

			OnshoreLinkContent linkContent;
			if ( connLink == null )
			{
				ConnectionPoint cpStart = PickConnectionPointForStartNode( nodeStart, nodeEnd );
				ConnectionPoint cpEnd = PickConnectionPointForEndNode( nodeStart, nodeEnd );
				connLink = schMain.AddLink( LinkType.HthenV, cpStart, cpEnd );
				linkContent = new OnshoreLinkContent();

				// A new link gets its content in Tag here. The cast below then reads Tag for both
				// new and reused links, so any link between such a pair must carry an
				// OnshoreLinkContent.
				connLink.Tag = linkContent;
			}

			linkContent = ( OnshoreLinkContent ) connLink.Tag;
			linkContent.Pipeline.Add( ( PipelineOnshore ) component );

			// The pipeline still gets a tree-list entry, although it has no node on the canvas.
			AddToTreeList( component );
		}

		//----------------------------------------------------------------------------------------------
		// CreateSubseaLinks
		//----------------------------------------------------------------------------------------------
		/// <summary>
		/// CreateSubseaLinks
		/// </summary>
		private void CreateSubseaLinks()
		{
			// Draws one link with the subsea style from every SUBSEA component to each component
			// it feeds. Components of all networks are visited. The LinkExists check stops a
			// second link from being added when the same pair comes up again.
			foreach ( FieldDevelopmentNetwork network in _qproject.NetworkList )
			{
				foreach ( QFieldDevComponent component in network.ComponentsSorted )
				{
					if ( component.ComponentType == ComponentType.SUBSEA )
					{
						foreach ( QFieldDevComponent compNext in component.OutboundLinks )
						{
							Node nodeStart = FindComponentNode( component );
							Node nodeEnd = FindComponentNode( compNext );
							if ( schMain.LinkExists( nodeStart, nodeEnd ) == null )
							{
								ConnectionPoint cpStart = PickConnectionPointForStartNode( nodeStart, nodeEnd );
								ConnectionPoint cpEnd = PickConnectionPointForEndNode( nodeStart, nodeEnd );
								// Start and end connection points are picked from the relative
								// placement of the two nodes, and the link is routed horizontally
								// then vertically.
								LinkConnection c2 = schMain.AddLink( LinkType.HthenV, cpStart, cpEnd );
								SetSubseaLinkStyle( c2 );
							}
						}
					}
				}
			}
		}

		//----------------------------------------------------------------------------------------------
		// CreateOnshoreDrillingLinks
		//----------------------------------------------------------------------------------------------
		/// <summary>
		/// CreateOnshoreDrillingLinks
		/// </summary>
		private void CreateOnshoreDrillingLinks()
		{
			// Draws two kinds of link for each onshore well. Links to its inbound components get
			// the drilling style, and links to its outbound components get the wellpad style. In
			// the drilling case the well is the start node and its parent is the end node, so the
			// line runs from the well to the parent, the reverse of the data link.
			foreach ( FieldDevelopmentNetwork network in _qproject.NetworkList )
			{
				foreach ( QFieldDevComponent component in network.ComponentsSorted )
				{
					if ( component.ComponentType == ComponentType.ONSHOREWELL )
					{
						// Find the drilling parent
						foreach ( QFieldDevComponent compNext in component.InboundLinks )
						{
							Node node = FindComponentNode( component );
							Node nodeNext = FindComponentNode( compNext );
							if ( schMain.LinkExists( node, nodeNext ) == null )
							{
								ConnectionPoint cpStart = PickConnectionPointForStartNode( nodStart: node, nodEnd: nodeNext );
								ConnectionPoint cpEnd = PickConnectionPointForEndNode( nodStart: node, nodEnd: nodeNext );
								LinkConnection connLink = schMain.AddLink( LinkType.HthenV, cpStart, cpEnd );
								SetDrillingLinkStyle( connLink );
							}
						}

						// Find the drilling child (drill wells)
						foreach ( QFieldDevComponent compNext in component.OutboundLinks )
						{
							// Here the well is the start node, matching the direction of its
							// outbound data links.
							Node nodeStart = FindComponentNode( component );
							Node nodeEnd = FindComponentNode( compNext );
							if ( schMain.LinkExists( nodeStart, nodeEnd ) == null )
							{
								ConnectionPoint cpStart = PickConnectionPointForStartNode( nodeStart, nodeEnd );
								ConnectionPoint cpEnd = PickConnectionPointForEndNode( nodeStart, nodeEnd );
								LinkConnection connLink = schMain.AddLink( LinkType.HthenV, cpStart, cpEnd );
								SetWellpadLinkStyle( connLink );
							}
						}
					}
				}
			}
		}

		//----------------------------------------------------------------------------------------------
		// CreateBridgeLinkLinks
		//----------------------------------------------------------------------------------------------
		/// <summary>
		/// CreateBridgeLinkLinks
		/// </summary>
		private void CreateBridgeLinkLinks()
		{
			// Links each BRIDGELINK component to every component that links into it, with the
			// bridge-link style. As with drilling parents, the bridge link is the start node and
			// its inbound neighbour is the end node.
			foreach ( FieldDevelopmentNetwork network in _qproject.NetworkList )
			{
				foreach ( QFieldDevComponent component in network.ComponentsSorted )
				{
					if ( component.ComponentType == ComponentType.BRIDGELINK )
					{
						foreach ( QFieldDevComponent compNext in component.InboundLinks )
						{
							Node nodeStart = FindComponentNode( component );
							Node nodeEnd = FindComponentNode( compNext );
							if ( schMain.LinkExists( nodeStart, nodeEnd ) == null )
							{
								ConnectionPoint cpStart = PickConnectionPointForStartNode( nodeStart, nodeEnd );
								ConnectionPoint cpEnd = PickConnectionPointForEndNode( nodeStart, nodeEnd );
								LinkConnection connLink = schMain.AddLink( LinkType.HthenV, cpStart, cpEnd );
								SetBridgeLinkLinkStyle( connLink );
							}
						}
					}
				}
			}
		}

		//----------------------------------------------------------------------------------------------
		// FindComponentNode
		//----------------------------------------------------------------------------------------------
		/// <summary>
		/// FindComponentNode
		/// </summary>
		/// <param name="component"></param>
		/// <returns></returns>
		private Node FindComponentNode( QFieldDevComponent component )
		{
			// Finds the canvas node whose Tag is this exact component object, comparing references
			// and not IDs. The loop does not stop on a hit, so if several nodes carried the same
			// component the last one is returned. Null is returned when no node matches.
			Node nodeFound = null;

			foreach ( Node nodeSearch in schMain.Nodes )
			{
				if ( nodeSearch.Tag == ( object ) component )
				{
					nodeFound = nodeSearch;
				}
			}

			return nodeFound;
		}
		//----------------------------------------------------------------------------------------------
		// CreateGUIBlocks
		//----------------------------------------------------------------------------------------------
		/// <summary>
		/// CreateGUIBlocks
		/// </summary>
		private void CreateGUIBlocks()
		{
			// Sorts offshore components into four columns: wellhead, production facility, sink and
			// other. processedCompotList is shared by all networks, so a component taken once gets
			// no second block even if a later network lists it again. The same list is also handed
			// to ConstructTopsideBlock and ConstructSubseaBlock.
			ArrayList processedCompotList = new ArrayList();

			ArrayList wellheadComponentList = new ArrayList();
			ArrayList prodFacilityComponentList = new ArrayList();
			ArrayList sinkComponentList = new ArrayList();
			ArrayList dummyComponentList = new ArrayList();

			bool bProcessed = false;

			foreach ( FieldDevelopmentNetwork network in _qproject.NetworkList )
			{
				foreach ( QFieldDevComponent component in network.ComponentsSorted )
				{
					// bProcessed is reset for every component, so only the cases that actually
					// create a block mark the component. A SOURCE with outbound links, or a
					// substructure with inbound links, stays unmarked and creates nothing.
					bProcessed = false;

					if ( !IsProcessed( component, processedCompotList ) )
					{
						GUIBlock guiBlock;
						switch ( component.ComponentType )
						{
							case ComponentType.TOPSIDES:
								guiBlock = ConstructTopsideBlock( component, processedCompotList );
								// Topsides are split by IsWellhead. Wellhead topsides share the
								// first column with subsea blocks, and the rest go to the
								// production column.
								if ( IsWellhead( component ) )
								{
									wellheadComponentList.Add( guiBlock );
								}
								else
								{
									prodFacilityComponentList.Add( guiBlock );
								}
								bProcessed = true;

								break;
							case ComponentType.SUBSEA:
								guiBlock = ConstructSubseaBlock( component, processedCompotList );
								wellheadComponentList.Add( guiBlock );
								bProcessed = true;

								break;
							case ComponentType.OFFSHORELOADING:
							case ComponentType.USERDEFINED:
								guiBlock = new GUIBlock();
								guiBlock.MainComponent = component;
								sinkComponentList.Add( guiBlock );
								bProcessed = true;

								break;
							case ComponentType.SINK:
							case ComponentType.LANDFALL:
								guiBlock = new GUIBlock();
								guiBlock.MainComponent = component;
								sinkComponentList.Add( guiBlock );
								bProcessed = true;

								break;
							case ComponentType.SOURCE:

								// A source gets a standalone block in the "other" column only when
								// it links to nothing.
								if ( component.OutboundLinks.Count == 0 )
								{
									guiBlock = new GUIBlock();
									guiBlock.MainComponent = component;
									dummyComponentList.Add( guiBlock );
									bProcessed = true;
								}
								break;
							// An offshore pipeline or power cable is no node: CreatePipelineOffshoreLink draws it on its link and gives it its cost row.
							case ComponentType.SPARBUOY:
							case ComponentType.TLP:
							case ComponentType.SEMISUB:
							case ComponentType.GBS:
							case ComponentType.SubseaManifold:
							case ComponentType.JACKET:
							case ComponentType.TANKER:
							case ComponentType.CYLINDRICALHULL:
							case ComponentType.GasCompressor:
							case ComponentType.BRIDGELINK:
							case ComponentType.WINDFARMOFFSHORE:


								// select source or device components without any inbound links 
								// (don't create blocks for drilling components)
								if ( component.IsSubstructure() )
								{
									// substructures do not have drilling children
									if ( component.InboundLinks.Count == 0 )
									{
										guiBlock = new GUIBlock();
										guiBlock.MainComponent = component;
										dummyComponentList.Add( guiBlock );
										bProcessed = true;
									}
								}
								else
								{
									// Types in this group that are not substructures always get a
									// standalone block in the "other" column.
									guiBlock = new GUIBlock();
									guiBlock.MainComponent = component;
									dummyComponentList.Add( guiBlock );
									bProcessed = true;
								}

								break;
							// Types not listed here, such as the pipelines named in the note
							// above, create no block and are not marked as processed.
							default:
								break;

						}
						if ( bProcessed )
						{
							processedCompotList.Add( component );
						}
					}
				}
			}

			DrawGUIBlocks( wellheadComponentList, prodFacilityComponentList, sinkComponentList, dummyComponentList );
		}

		//----------------------------------------------------------------------------------------------
		// DrawGUIBlocks
		//----------------------------------------------------------------------------------------------
		/// <summary>
		/// DrawGUIBlocks
		/// </summary>
		/// <param name="wellhead"></param>
		/// <param name="production"></param>
		/// <param name="sink"></param>
		/// <param name="other"></param>
		private void DrawGUIBlocks( ArrayList wellhead, ArrayList production, ArrayList sink, ArrayList other )
		{
			// draw wellhead first
			Rectangle totalRect = new Rectangle( 0, 0, 1, 1 );
			// Lays the four lists out as columns, each stacked downward from y = 0. Each column's
			// bounding rectangle starts as a 1×1 square at its origin, so even an empty column has
			// a Right edge, and the next column starts 100 past it. For example, wellhead blocks
			// ending at x = 240 put the production column at x = 340, while an empty wellhead list
			// puts it at x = 101.
			int nextX = 0; // x goes left to right
			const int GroupMargin = 100;
			Point nextPoint = new Point( nextX, 0 );

			foreach ( GUIBlock block in wellhead )
			{
				totalRect = Rectangle.Union( totalRect, DrawBlock( block, nextPoint ) );
				// The next block goes directly below everything drawn so far in this column, with
				// no gap, at the column's left edge.
				nextPoint = new Point( nextX, totalRect.Bottom );
			}

			// draw production
			nextX = totalRect.Right + GroupMargin;
			// totalRect is reset only after nextX has been taken from the previous column's Right.
			// Doing it the other way round would measure the new, empty rectangle instead.
			totalRect = new Rectangle( nextX, 0, 1, 1 );
			nextPoint = new Point( nextX, 0 );

			foreach ( GUIBlock block in production )
			{
				totalRect = Rectangle.Union( totalRect, DrawBlock( block, nextPoint ) );
				nextPoint = new Point( nextX, totalRect.Bottom );
			}

			// draw sink
			nextX = totalRect.Right + GroupMargin;
			totalRect = new Rectangle( nextX, 0, 1, 1 );
			nextPoint = new Point( nextX, 0 );

			foreach ( GUIBlock block in sink )
			{
				totalRect = Rectangle.Union( totalRect, DrawBlock( block, nextPoint ) );
				nextPoint = new Point( nextX, totalRect.Bottom );
			}

			// draw others
			nextX = totalRect.Right + GroupMargin;
			totalRect = new Rectangle( nextX, 0, 1, 1 );
			nextPoint = new Point( nextX, 0 );

			foreach ( GUIBlock block in other )
			{
				totalRect = Rectangle.Union( totalRect, DrawBlock( block, nextPoint ) );
				nextPoint = new Point( nextX, totalRect.Bottom );
			}
		}

		//----------------------------------------------------------------------------------------------
		// CreateOnshoreGUIBlocks
		//----------------------------------------------------------------------------------------------
		/// <summary>
		/// CreateOnshoreGUIBlocks
		/// </summary>
		private void CreateOnshoreGUIBlocks()
		{
			// Sorts onshore components into five columns: drilling, wellpad group, manifold,
			// production and sink. The same shared processed list keeps a component that appears
			// in several networks to one block.
			ArrayList processedCompotList = new ArrayList();

			ArrayList drillingComponentList = new ArrayList();
			ArrayList wellpadGroupComponentList = new ArrayList();
			ArrayList manifoldComponentList = new ArrayList();
			ArrayList prodFacilityComponentList = new ArrayList();
			ArrayList sinkComponentList = new ArrayList();

			bool bProcessed = false;

			foreach ( FieldDevelopmentNetwork network in _qproject.NetworkList )
			{
				foreach ( QFieldDevComponent component in network.ComponentsSorted )
				{
					bProcessed = false;

					if ( !IsProcessed( component, processedCompotList ) )
					{
						GUIBlock guiBlock;

						switch ( component.ComponentType )
						{
							case ComponentType.ONSHOREDRILL:
								guiBlock = new GUIBlock();
								guiBlock.MainComponent = component;
								drillingComponentList.Add( guiBlock );
								bProcessed = true;

								break;
							case ComponentType.ONSHOREWELL:
								guiBlock = new GUIBlock();
								guiBlock.MainComponent = component;
								wellpadGroupComponentList.Add( guiBlock );
								bProcessed = true;

								break;
							case ComponentType.ONSHOREPRODFAC:
								{
									guiBlock = new GUIBlock();
									guiBlock.MainComponent = component;
									// A production facility always goes to the manifold list. If
									// its FunctionProduction property is true, it is also inserted
									// at the front of the production list, ahead of user-defined
									// components. Because Insert(0) is used, several such
									// facilities come out in reverse visiting order: A then B
									// gives B, A.
									bool link = ( component as IQTechnicalEngine ).Properties[ "FunctionProduction" ].ToBoolean();

									if ( link == true )
										prodFacilityComponentList.Insert( 0, guiBlock );

									manifoldComponentList.Add( guiBlock );
									bProcessed = true;

									break;
								}
							case ComponentType.ONSHOREUSER:
								guiBlock = new GUIBlock();
								guiBlock.MainComponent = component;
								prodFacilityComponentList.Add( guiBlock );
								bProcessed = true;

								break;

							// An onshore pipeline is no node: CreatePipelineOnshoreLink draws it on its link and gives it its cost row.
							case ComponentType.ONSHORESINK:
							case ComponentType.ONSHORETERMFAC:
							case ComponentType.OnshorePumpStation:
							case ComponentType.UtilityGeneratorSet:
								guiBlock = new GUIBlock();
								guiBlock.MainComponent = component;
								sinkComponentList.Add( guiBlock );
								bProcessed = true;

								break;
						}
						if ( bProcessed )
						{
							processedCompotList.Add( component );
						}
					}
				}
			}

			DrawOnshoreGUIBlocks( drillingComponentList, wellpadGroupComponentList, manifoldComponentList, prodFacilityComponentList, sinkComponentList );
		}

		//----------------------------------------------------------------------------------------------
		// DrawOnshoreGUIBlocks
		//----------------------------------------------------------------------------------------------
		/// <summary>
		/// DrawOnshoreGUIBlocks
		/// </summary>
		/// <param name="drilling"></param>
		/// <param name="wellpadGroup"></param>
		/// <param name="manifold"></param>
		/// <param name="production"></param>
		/// <param name="sink"></param>
		private void DrawOnshoreGUIBlocks( ArrayList drilling, ArrayList wellpadGroup, ArrayList manifold, ArrayList production, ArrayList sink )
		{
			// draw drilling first
			Rectangle totalRect = new Rectangle( 0, 0, 1, 1 );
			// Column margins are 30 here. spacingHeight becomes the height of the first drilling
			// block, since the union of the 1×1 start square and a block at (0,0) is just that
			// block. It then fixes the row pitch of the wellpad and manifold columns.
			int nextX = 0; // x goes left to right
			const int GroupMargin = 30;
			Point nextPoint = new Point( nextX, 0 );

			int spacingHeight = 0;
			// draw left portion
			foreach ( GUIBlock block in drilling )
			{
				totalRect = Rectangle.Union( totalRect, DrawBlock( block, nextPoint ) );
				nextPoint = new Point( nextX, totalRect.Bottom );
				// Only the first drilling block sets the pitch. With no drilling blocks it stays
				// 0, and every wellpad and manifold block is placed at y = 0, on top of each
				// other.
				if ( spacingHeight == 0 )
					spacingHeight = totalRect.Height;
			}

			// draw wellpadGroup
			nextX = totalRect.Right + GroupMargin;
			totalRect = new Rectangle( nextX, 0, 1, 1 );
			nextPoint = new Point( nextX, 0 );

			// Wellpad blocks sit on a fixed grid: block i goes at y = i × spacingHeight. A pitch
			// of 80 gives rows at 0, 80 and 160, whatever each block's own height.
			int y = 0;
			foreach ( GUIBlock block in wellpadGroup )
			{
				totalRect = Rectangle.Union( totalRect, DrawBlock( block, nextPoint ) );
				y += spacingHeight;
				nextPoint = new Point( nextX, y );
			}

			// draw manifold
			if ( manifold.Count > 0 )
			{
				// The manifold column is started only when its list has entries. Otherwise
				// totalRect stays the wellpad rectangle, and the next column is measured from it.
				nextX = totalRect.Right + GroupMargin;

				totalRect = new Rectangle( nextX, 0, 1, 1 );
				nextPoint = new Point( nextX, 0 );

				y = 0;

				foreach ( GUIBlock block in manifold )
				{
					// Facilities whose FunctionProduction is true are not drawn in this column,
					// but y still advances past them. Their row is left empty: for example, rows 0
					// and 2 are drawn and row 1 is blank.
					if ( !(( ProductionFacility )block.MainComponent).FunctionProduction )
						totalRect = Rectangle.Union( totalRect, DrawBlock( block, nextPoint ) );

					y += spacingHeight;
					nextPoint = new Point( nextX, y );
				}
			}

			// draw production
			if ( production.Count > 0 )
			{
				nextX = totalRect.Right + GroupMargin;
				totalRect = new Rectangle( nextX, 0, 1, 1 );
				nextPoint = new Point( nextX, 0 );

				foreach ( GUIBlock block in production )
				{
					totalRect = Rectangle.Union( totalRect, DrawBlock( block, nextPoint ) );
					// Each later production block is placed 75 right of the column origin and 50
					// below the column's current bottom. A first block 100 high at y = 0 puts the
					// next one at (nextX + 75, 150). Since nextX does not change, every block
					// after the first has the same 75 indent.
					nextPoint = new Point( nextX + 75, totalRect.Bottom + 50 );
				}
			}

			// draw sink
			nextX = totalRect.Right + ( int ) ( totalRect.Width * 0.7 ) + GroupMargin;
			// The sink column's start adds 70% of the previous column's width as extra space. A
			// production column at x = 400 with width 200 puts the sinks at 600 + 140 + 30 = 770.
			// The previous column is whichever was started last: production, manifold or wellpad.
			totalRect = new Rectangle( nextX, 0, 1, 1 );
			nextPoint = new Point( nextX, 0 );

			foreach ( GUIBlock block in sink )
			{
				totalRect = Rectangle.Union( totalRect, DrawBlock( block, nextPoint ) );
				nextPoint = new Point( nextX, totalRect.Bottom );
			}
		}

		//----------------------------------------------------------------------------------------------
		// CreateLNGGUIBlocks
		//----------------------------------------------------------------------------------------------
		/// <summary>
		/// CreateLNGGUIBlocks
		/// </summary>
		private void CreateLNGGUIBlocks()
		{
			// Only the two onshore LNG types, regasification and liquefaction, get blocks here.
			// Every other component type is passed over without being marked.
			ArrayList processedCompotList = new ArrayList();

			ArrayList regasComponentList = new ArrayList();
			ArrayList liqfnComponentList = new ArrayList();

			bool bProcessed = false;

			foreach ( FieldDevelopmentNetwork network in _qproject.NetworkList )
			{
				foreach ( QFieldDevComponent component in network.ComponentsSorted )
				{
					bProcessed = false;

					if ( !IsProcessed( component, processedCompotList ) )
					{
						GUIBlock guiBlock;
						switch ( component.ComponentType )
						{
							case ComponentType.LNGREGASONSHORE:
								guiBlock = new GUIBlock();
								guiBlock.MainComponent = component;
								regasComponentList.Add( guiBlock );
								bProcessed = true;

								break;
							case ComponentType.LNGLIQONSHORE:
								guiBlock = new GUIBlock();
								guiBlock.MainComponent = component;
								liqfnComponentList.Add( guiBlock );
								bProcessed = true;

								break;
						}
						if ( bProcessed )
						{
							processedCompotList.Add( component );
						}
					}
				}
			}

			DrawLNGGUIBlocks( regasComponentList, liqfnComponentList );
		}

		//----------------------------------------------------------------------------------------------
		// DrawLNGGUIBlocks
		//----------------------------------------------------------------------------------------------
		/// <summary>
		/// DrawLNGGUIBlocks
		/// </summary>
		/// <param name="regas"></param>
		/// <param name="liqfn"></param>
		private void DrawLNGGUIBlocks( ArrayList regas, ArrayList liqfn )
		{
			// draw Regas first
			Rectangle totalRect = new Rectangle( 0, 0, 1, 1 );
			// Uses the same column logic as DrawGUIBlocks with a margin of 30. A regas column
			// ending at x = 180 puts the liquefaction column at x = 210.
			int nextX = 0; // x goes left to right
			const int GroupMargin = 30;
			Point nextPoint = new Point( nextX, 0 );

			foreach ( GUIBlock block in regas )
			{
				totalRect = Rectangle.Union( totalRect, DrawBlock( block, nextPoint ) );
				nextPoint = new Point( nextX, totalRect.Bottom );
			}

			// draw Liquefaction
			nextX = totalRect.Right + GroupMargin;
			totalRect = new Rectangle( nextX, 0, 1, 1 );
			nextPoint = new Point( nextX, 0 );

			foreach ( GUIBlock block in liqfn )
			{
				totalRect = Rectangle.Union( totalRect, DrawBlock( block, nextPoint ) );
				nextPoint = new Point( nextX, totalRect.Bottom );
			}
		}

		//----------------------------------------------------------------------------------------------
		// DrawBlock
		//----------------------------------------------------------------------------------------------
		/// <summary>
		/// DrawBlock
		/// </summary>
		/// <param name="block"></param>
		/// <param name="point"></param>
		/// <returns></returns>
		private Rectangle DrawBlock( frmSchematic.GUIBlock block, Point point )
		{
			// Adds the nodes of one block at point and returns the rectangle that covers them,
			// which the Draw… methods union into their column bounds. Every node added gets its
			// component in Tag, a tree-list entry and an info box. The result starts as a 1×1
			// square at point, so it always includes point.
			ImageInfo imageInfo;
			Node nodeMain;
			Point nextPoint = point;
			Rectangle totalRect = new Rectangle( point.X, point.Y, 1, 1 );
            QFieldDevComponent linkedComponent;

            switch ( block.MainComponent.ComponentType )
			{
				case ComponentType.SUBSEA:
					imageInfo = GetImageInfo( block.MainComponent );
					nodeMain = CreateNode( imageInfo );
					nodeMain.Tag = block.MainComponent;
					AddToTreeList( block.MainComponent );

					schMain.AddNode( nodeMain, nextPoint );

					AddInfoBox( nodeMain, block.MainComponent );

					totalRect = Rectangle.Union( totalRect, nodeMain.Region );

					// Drilling components stack below the main node at the block's left edge. Each
					// one is linked from the main node with the drilling style.
					nextPoint = new Point( totalRect.Left, totalRect.Bottom );

					//add drilling to block
					foreach ( QFieldDevComponent component in block.LinkedDrilling )
					{
						imageInfo = GetImageInfo( component );
						Node nodeDrilling = CreateNode( imageInfo );
						nodeDrilling.Tag = component;
						AddToTreeList( component );

						schMain.AddNode( nodeDrilling, nextPoint );

						AddInfoBox( nodeDrilling, component );

						totalRect = Rectangle.Union( totalRect, nodeDrilling.Region );

						nextPoint = new Point( totalRect.Left, totalRect.Bottom );

						ConnectionPoint cpStart = PickConnectionPointForStartNode( nodeMain, nodeDrilling );
						ConnectionPoint cpEnd = PickConnectionPointForEndNode( nodeMain, nodeDrilling );
						LinkConnection connLink = schMain.AddLink( LinkType.HthenV, cpStart, cpEnd );

						SetDrillingLinkStyle( connLink );
					}

					break;
				case ComponentType.TOPSIDES:

					imageInfo = GetImageInfo( block.MainComponent );
					nodeMain = CreateNode( imageInfo );
					nodeMain.Tag = block.MainComponent;
					AddToTreeList( block.MainComponent );

					schMain.AddNode( nodeMain, nextPoint );

					AddInfoBox( nodeMain, block.MainComponent );

					// Create facility stubs
					AddTopsidesStub( nodeMain );

					// The topsides node's region is added to the bounds before its substructure is
					// placed directly underneath it.
					totalRect = Rectangle.Union( totalRect, nodeMain.Region );

					nextPoint = new Point( nodeMain.Region.Left, nodeMain.Region.Bottom );

					//add substructure to block
					linkedComponent = block.LinkedSubstructure;
					if ( linkedComponent != null )
					{
						imageInfo = GetImageInfo( linkedComponent );
						Node nodeSubstructure = CreateNode( imageInfo );
						nodeSubstructure.Tag = linkedComponent;
						AddToTreeList( linkedComponent );

						schMain.AddNode( nodeSubstructure, nextPoint );

						AddInfoBox( nodeSubstructure, linkedComponent );

						// The substructure is docked rather than linked. The topsides'
						// "Substructure" point is joined to the substructure's "Topsides" point,
						// and the topsides is made the fore node. Drilling nodes then go below the
						// substructure if there is one, and below the topsides otherwise.
						ConnectionPoint cpStart = nodeMain.GetConnectionPoint( "Substructure" );
						ConnectionPoint cpEnd = nodeSubstructure.GetConnectionPoint( "Topsides" );

						schMain.DockNodes( cpStart, cpEnd ).ForeNode = nodeMain;

						totalRect = Rectangle.Union( totalRect, nodeSubstructure.Region );

						nextPoint = new Point( totalRect.Left, totalRect.Bottom );
					}

					//add drilling wellpadGroup to block
					foreach ( QFieldDevComponent component in block.LinkedDrilling )
					{
						imageInfo = GetImageInfo( component );
						Node nodeDrilling = CreateNode( imageInfo );
						nodeDrilling.Tag = component;
						AddToTreeList( component );

						schMain.AddNode( nodeDrilling, nextPoint );

						AddInfoBox( nodeDrilling, component );

						totalRect = Rectangle.Union( totalRect, nodeDrilling.Region );

						nextPoint = new Point( totalRect.Left, totalRect.Bottom );

						ConnectionPoint cpStart = PickConnectionPointForStartNode( nodeMain, nodeDrilling );
						ConnectionPoint cpEnd = PickConnectionPointForEndNode( nodeMain, nodeDrilling );
						LinkConnection connLink = schMain.AddLink( LinkType.HthenV, cpStart, cpEnd );

						SetDrillingLinkStyle( connLink );
					}

					break;
				default:

					QFieldDevComponent main = block.MainComponent;

					imageInfo = GetImageInfo( main );
					nodeMain = CreateNode( imageInfo );
					nodeMain.Tag = main;
					AddToTreeList( main );

					// An ONSHORESINK node is moved down by its own height before it is placed. A
					// sink 60 high at y = 0 is placed at y = 60, and because of the initial 1×1
					// square the returned rectangle spans y = 0 to 120. The next sink in that
					// column therefore starts at 120.
					if ( main.ComponentType == ComponentType.ONSHORESINK )
					{
						nextPoint.Y += nodeMain.Region.Height;
					}

					schMain.AddNode( nodeMain, nextPoint );

					AddInfoBox( nodeMain, main );

					totalRect = Rectangle.Union( totalRect, nodeMain.Region );

					break;
			}

			return totalRect;
		}

		//----------------------------------------------------------------------------------------------
		// CreateSchematicElementList
		//----------------------------------------------------------------------------------------------
		/// <summary>
		/// CreateSchematicElementList
		/// </summary>
		private SchematicPersisterElementList CreateSchematicElementList()
		{
			// Records every node tagged with a component under its component ID. It saves the
			// node's region and, if the node has an info box, the box's offset and requested
			// visibility. Nodes whose Tag is not a component are left out. HideLabels saves the
			// canvas-wide setting for hiding labels.
			SchematicPersisterElementList elementList = new SchematicPersisterElementList();
			elementList.HideLabels = schMain.HideAllInfoBoxes;

			foreach ( Node node in schMain.Nodes )
			{
				if ( node.Tag is QFieldDevComponent )
				{
					string guid = ( ( QFieldDevComponent ) node.Tag ).ID;

					SchematicPersisterElement element;
					if ( node.InfoBox == null )
					{
						element = new SchematicPersisterElement( node.Region, guid );
					}
					else
					{
						element = new SchematicPersisterElement( node.Region, node.InfoBox.Offset, guid );
						element.InfoBoxPresent = node.InfoBox.VisibilityRequested;
					}
					elementList.Add( guid, element );
				}
			}
			return elementList;
		}

		//----------------------------------------------------------------------------------------------
		// CreateSchematicLinkList
		//----------------------------------------------------------------------------------------------
		/// <summary>
		/// CreateSchematicLinkList
		/// </summary>
		private SchematicPersisterLinkList CreateSchematicLinkList()
		{
			// Records each LinkConnection between two tagged nodes by its start and end component
			// IDs. The key is the two IDs joined start-first, so A→B and B→A get different keys.
			// Links without an info box are saved with visibility false.
			SchematicPersisterLinkList linkList = new SchematicPersisterLinkList();

			foreach ( Connection connection in schMain.Connections )
			{
				if ( connection is LinkConnection )
				{
					LinkConnection linkConnection = connection as LinkConnection;

					QFieldDevComponent qStartComponent = ( QFieldDevComponent ) linkConnection.StartNode.Tag;
					QFieldDevComponent qEndComponent = ( QFieldDevComponent ) linkConnection.EndNode.Tag;

					if ( ( qStartComponent != null ) && ( qEndComponent != null ) )
					{
						SchematicPersisterLink link;
						if ( linkConnection.InfoBox != null )
						{
							link = new SchematicPersisterLink( qStartComponent.ID, qEndComponent.ID, linkConnection.InfoBox.Offset, linkConnection.InfoBox.VisibilityRequested );
						}
						else
						{
							link = new SchematicPersisterLink( qStartComponent.ID, qEndComponent.ID, false );
						}
						linkList.Add( qStartComponent.ID + qEndComponent.ID, link );
					}
				}
			}

			return linkList;
		}

		//----------------------------------------------------------------------------------------------
		// CreateSchematicInfoBoxList
		//----------------------------------------------------------------------------------------------
		/// <summary>
		/// CreateSchematicInfoBoxList
		/// </summary>
		private SchematicPersisterInfoBoxList CreateSchematicInfoBoxList()
		{
			// Free canvas info boxes keep only their offset and text, in canvas order and with no
			// key.
			SchematicPersisterInfoBoxList infoBoxList = new SchematicPersisterInfoBoxList();

			foreach ( CanvasInfoBox box in schMain.CanvasInfoBoxes )
			{
				SchematicPersisterInfoBox persistedInfoBox = new SchematicPersisterInfoBox( box.Offset, box.Text );
				infoBoxList.Add( persistedInfoBox );
			}

			return infoBoxList;
		}

		//----------------------------------------------------------------------------------------------
		// ApplySchematicElementList
		//----------------------------------------------------------------------------------------------
		/// <summary>
		/// ApplySchematicElementList
		/// </summary>
		/// <param name="elementList"></param>
		private void ApplySchematicElementList( SchematicPersisterElementList elementList )
		{
			// Applies the saved label setting first, then restores positions onto nodes already on
			// the canvas. No nodes are created, so saved elements whose ID matches no node are
			// ignored, and nodes with no saved element keep their drawn position. Info-box
			// visibility and offset are restored only for nodes that have an info box.
			SetHideLabels( elementList.HideLabels );

			foreach ( SchematicPersisterElement element in elementList.SchematicElements.Values )
			{
				Node node = FindNodeByComponentID( element.ComponentID );

				if ( node != null )
				{
					node.SetPosition( new Point( element.TopLeftX, element.TopLeftY ) );
					if ( node.InfoBox != null )
					{
						node.InfoBox.Visible = element.InfoBoxPresent;
						node.InfoBox.Offset = new Size( element.InfoBoxOffsetX, element.InfoBoxOffsetY );
					}
				}
			}
		}

		//----------------------------------------------------------------------------------------------
		// ApplySchematicLinkList
		//----------------------------------------------------------------------------------------------
		/// <summary>
		/// ApplySchematicLinkList
		/// </summary>
		/// <param name="linkList"></param>
		private void ApplySchematicLinkList( SchematicPersisterLinkList linkList )
		{
			// For each saved link, looks for a connection with the same start and end IDs. If
			// there is none, it draws one when both nodes exist and no link joins them yet, and
			// tags it with content that depends on the pair of component types.
			foreach ( SchematicPersisterLink link in linkList.SchematicLinks.Values )
			{
				Connection connLink = FindConnectionByComponentID( link.StartComponentID, link.EndComponentID );
				if ( connLink == null )
				{
					//create connection, if not already present
					Node nodeStart = FindNodeByComponentID( link.StartComponentID );
					Node nodeEnd = FindNodeByComponentID( link.EndComponentID );

					if ( ( nodeStart != null ) && ( nodeEnd != null ) )
					{
						if ( schMain.LinkExists( nodeStart, nodeEnd ) == null )
						{
							ConnectionPoint cpStart = PickConnectionPointForStartNode( nodeStart, nodeEnd );
							ConnectionPoint cpEnd = PickConnectionPointForEndNode( nodeStart, nodeEnd );
							connLink = schMain.AddLink( LinkType.HthenV, cpStart, cpEnd );

							QFieldDevComponent qStartComponent = ( QFieldDevComponent ) nodeStart.Tag;
							QFieldDevComponent qEndComponent = ( QFieldDevComponent ) nodeEnd.Tag;

							// An offshore-loading pair also gets a data link in the project
							// through _qproject.CreateLink. The other two kinds only get canvas
							// content.
							if ( QFieldDevProject.IsOffshoreLoadingLink( qStartComponent.ComponentType, qEndComponent.ComponentType ) )
							{
								_qproject.CreateLink( qStartComponent, qEndComponent );
								connLink.Tag = new OffshoreLinkContent();
							}
							else if ( QFieldDevProject.IsPipelineOnshoreLink( qStartComponent.ComponentType, qEndComponent.ComponentType ) )
							{
								connLink.Tag = new OnshoreLinkContent();
							}
							else
							{
								connLink.Tag = new OffshoreLinkContent();
							}
						}
					}
				}

				// When no connection was found or created, connLink is still null here and the
				// label step is skipped.
				LinkConnection linkConnection = connLink as LinkConnection;
				if ( ( linkConnection != null ) && ( linkConnection.InfoBox != null ) )
				{
					// A hidden label with offset (0,0) falls back to InitLinkLabel's defaults, and
					// every other combination applies the saved values. A hidden label at (0,20)
					// stays hidden at (0,20), and a shown label at (0,0) is shown at (0,0).
					if ( !link.InfoBoxPresent && ( link.InfoBoxOffsetX == 0 && link.InfoBoxOffsetY == 0 ) )
					{
						// If label is not visible and iboffset is 0,0
						// drop back to standard offset settings
						InitLinkLabel( linkConnection.InfoBox );
					}
					else
					{
						linkConnection.InfoBox.Visible = link.InfoBoxPresent;
						linkConnection.InfoBox.Offset = new Size( link.InfoBoxOffsetX, link.InfoBoxOffsetY );
					}
				}
			}
		}

		//----------------------------------------------------------------------------------------------
		// ApplySchematicInfoBoxList
		//----------------------------------------------------------------------------------------------
		/// <summary>
		/// ApplySchematicInfoBoxList
		/// </summary>
		/// <param name="infoBoxList"></param>
		private void ApplySchematicInfoBoxList( SchematicPersisterInfoBoxList infoBoxList )
		{
			foreach ( SchematicPersisterInfoBox box in infoBoxList.SchematicInfoBoxes )
			{
				// Each saved entry becomes a new canvas info box placed at its saved offset.
				// Existing canvas boxes are not removed here, so every call adds more boxes.
				CanvasInfoBox infoBox = schMain.CreateCanvasInfoBox();
				// A null comment becomes empty text.
				if ( box.Comment == null )
				{
					infoBox.Text = "";
				}
				else
				{
					infoBox.Text = box.Comment;
				}
				schMain.AddCanvasInfoBox( infoBox, new Point( box.OffsetX, box.OffsetY ) );
			}
		}

		//----------------------------------------------------------------------------------------------
		// FindNodeByComponentID
		//----------------------------------------------------------------------------------------------
		/// <summary>
		/// FindNodeByComponentID
		/// </summary>
		/// <param name="ID"></param>
		/// <returns></returns>
		private Node FindNodeByComponentID( string ID )
		{
			// Linear search that returns the first node whose component ID equals ID, or null.
			// Unlike FindComponentNode it compares IDs rather than references, and it casts every
			// node's Tag to a component.
			Node nodeFound = null;

			foreach ( Node node in schMain.Nodes )
			{
				if ( ID == ( ( QFieldDevComponent ) node.Tag ).ID )
				{
					nodeFound = node;
					break;
				}
			}

			return nodeFound;
		}

		//----------------------------------------------------------------------------------------------
		// FindConnectionByComponentID
		//----------------------------------------------------------------------------------------------
		/// <summary>
		/// FindConnectionByComponentID
		/// </summary>
		/// <param name="startID"></param>
		/// <param name="endID"></param>
		/// <returns></returns>
		private Connection FindConnectionByComponentID( string startID, string endID )
		{
			// Direction-sensitive search: a saved A→B matches only a connection that starts at A
			// and ends at B. Connections of every type are checked, and one with a null Tag at
			// either end is skipped.
			Connection connFound = null;

			foreach ( Connection connSearch in schMain.Connections )
			{
				QFieldDevComponent qStartComponent = ( QFieldDevComponent ) connSearch.StartNode.Tag;
				QFieldDevComponent qEndComponent = ( QFieldDevComponent ) connSearch.EndNode.Tag;

				if ( ( qStartComponent != null ) && ( qEndComponent != null ) )
				{
					if ( ( qStartComponent.ID == startID ) && ( qEndComponent.ID == endID ) )
					{
						connFound = connSearch;
						break;
					}
				}
			}

			return connFound;
		}
	}
}
