using System;
using System.Collections;
using System.IO;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Xml;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Presentation
{
	#region SubseaGraphics

	// ****************************************************************
	// *********************** SubseaGraphics *************************
	// ****************************************************************

	/// <summary>
	/// Provides graphical support for subsea nodes and connection points.
	/// </summary>
	internal static class SubseaGraphics
	{
		#region SubseaGraphics constants

		// *** DEFAULTS ***

		public const string DEFAULT_NAMESPACE = "RalnoTo.Questor.Presentation";

		// *** ELEMENTS ***

		public const string ELEMENT_NODE_GRAPHICS = "NodeGraphics";
		public const string ELEMENT_NODE = "Node";
		public const string ELEMENT_CONNECTION_POINTS = "ConnectionPoints";
		public const string ELEMENT_UPSTREAM_NODES = "UpstreamNodes";

		// *** ITEM KEYS ***

		public const string PREFIX_WELL_CLUSTER = "WellCluster_";
		public const string PREFIX_WELL_TEMPLATE = "WellTemplate_";
		public const string PREFIX_WELL_SATELLITE = "WellSatellite_";
		public const string PREFIX_MANIFOLD_COMMINGLING = "Manifold_Commingling";
		public const string PREFIX_RISER_BASE = "RiserBase";
		public const string PREFIX_EQUIPMENT = "Equipment";
		public const string PREFIX_SIMPLENODE = "SimpleNode";


		public const string SUFFIX_WELL_CLUSTER = " Well Cluster";
		public const string SUFFIX_WELL_TEMPLATE = " Well Template";
		public const string SUFFIX_WELL_SATELLITE = " Satellite Well";

		// *** TIEBACK KEYS ***

		public const string TIEBACK_JK_3LEG = "TieBack_JK3leg";
		public const string TIEBACK_JK_4LEG = "TieBack_JK4leg";
		public const string TIEBACK_JK_6LEG = "TieBack_JK6leg";
		public const string TIEBACK_JK_8LEG = "TieBack_JK8leg";
		public const string TIEBACK_BARGE = "TieBack_Barge";
		public const string TIEBACK_BRACED_MONOTOWER = "TieBack_BracedMonotower";
		public const string TIEBACK_SPAR_CAISSON = "TieBack_CaissonSpar";
		public const string TIEBACK_SPAR_CELL = "TieBack_CellSpar";
		public const string TIEBACK_GBS_CONV = "TieBack_ConvGBS";
		public const string TIEBACK_EXISTING_SUBSEA = "TieBack_ExistingSubsea";
		public const string TIEBACK_GBS_MONO = "TieBack_GBSMono";
		public const string TIEBACK_JK_GUYED_CAISSON = "TieBack_GuyedCaisson";
		public const string TIEBACK_JK_LIGHTWEIGHT = "TieBack_LightweightJacket";
		public const string TIEBACK_LANDFALL = "TieBack_Landfall";
		public const string TIEBACK_TLP_MINI = "TieBack_MiniTLP";
		public const string TIEBACK_SEMI_SUB = "TieBack_SemiSub";
		public const string TIEBACK_SINK = "TieBack_Sink";
		public const string TIEBACK_TANKER_EXT = "TieBack_TankerExt";
		public const string TIEBACK_TANKER_INT = "TieBack_TankerInt";
		public const string TIEBACK_TLP = "TieBack_TLP";
		public const string TIEBACK_SPAR_TRUSS = "TieBack_TrussSpar";
		public const string TIEBACK_CYLINDRICAL_HULL = "TieBack_CylindricalHull";

		#endregion

		#region SubseaGraphics static fields

		/// <summary>
		/// This maps a node definition Name to its ImageInfo and is built by
		/// ReadSchematicImageInfo.
		/// </summary>
		private static Hashtable _ImageInfoList;
		
		/// <summary>
		/// This holds the catalogue of placeable items, keyed by display name, and is filled by
		/// InitItemData.
		/// </summary>
		private static readonly Hashtable _ItemData = new Hashtable(15);

		#endregion

		#region SubseaGraphics static public methods

		/// <summary>
		/// Adds a new subsea node for the passed in sub component and position of the schematic
		/// </summary>
		/// <param name="sch">Schematic the subsea node is to be added to</param>
		/// <param name="SubseaSubComponent">Sub Component the subsea node will represent</param>
		/// <param name="Location">Position of the subsea node on the schematic</param>
		/// <returns>Newly created subsea node, or the existing node for the sub component</returns>
		public static Node AddSubseaItemNode(Schematic sch, QFieldDevSubComponent SubseaSubComponent, Point Location)
		{
			// Returns the node already tagged with this sub-component, so calling this twice for
			// the same sub-component adds no second node and ignores the new Location.
			foreach (Node n in sch.Nodes)
				if((QFieldDevSubComponent)n.Tag == SubseaSubComponent)
					return n;
			Node nd = CreateSubseaItemNode(sch, SubseaSubComponent);
			sch.AddNode(nd, Location);
			return nd;
		}


		/// <summary>
		/// Read the node definitions in the schematic graphics file.
		/// </summary>
		/// <param name="Filename">Schematic graphics file containing the node definitions.</param>
		public static void ReadSchematicImageInfo(string Filename)
		{
			// The catalogue is filled only while it is empty, so calling this again does not hit
			// duplicate keys in Hashtable.Add.
			InitItemData();

			Assembly asm = Assembly.GetExecutingAssembly();
			string ns = DEFAULT_NAMESPACE;
			XmlNode _xndGraphics = GetEmbeddedResourceXMLDoc(asm, ns + "." + Filename);
					
			XmlNode _xndNodeGraphics = _xndGraphics.SelectSingleNode(ELEMENT_NODE_GRAPHICS);

			// Every call replaces the whole image table. This method must have run before any node
			// is created, because until then the table is null.
			_ImageInfoList = new Hashtable();
			foreach(XmlNode _xndImageInfo in _xndNodeGraphics.SelectNodes(ELEMENT_NODE))
			{
				ImageInfo _Info = new ImageInfo(_xndImageInfo);
				// Hashtable.Add throws ArgumentException if two Node definitions share a Name, so
				// names in the graphics file must be unique.
				_ImageInfoList.Add(_Info.Name, _Info);
			}

		}


		/// <summary>
		/// Create a subsea node for the passed in sub component.
		/// </summary>
		/// <param name="sch">Schematic the subsea node is to be added to.</param>
		/// <param name="SubseaSubComponent">Sub Component the subsea node will represent.</param>
		/// <returns>Newly created subsea node.</returns>
		public static Node CreateSubseaItemNode(Schematic sch, QFieldDevSubComponent SubseaSubComponent)
		{
			// This stays null until a branch below creates the node.
			Node _Node = null;

			if (SubseaSubComponent is SubseaItem)
			{
				// The Size, WIWells and GIWells properties read below are converted with ToInt.
				SubseaItem _SubseaItem = SubseaSubComponent as SubseaItem;
				SubseaConfigItemType _Type = (SubseaConfigItemType)SubseaSubComponent.Properties["Type"].ToInt();
				switch (_Type)
				{
					case SubseaConfigItemType.WellCluster:
						int well_slots = _SubseaItem.Properties["Size"].ToInt();
						// A size of zero or less skips node creation in this branch.
						if (well_slots <= 0)
							break;
						// The image key is the prefix plus the slot count padded to two digits,
						// e.g. 6 slots gives "WellCluster_06". If no node definition has that
						// name, the lookup returns null, and unboxing null to the ImageInfo struct
						// throws NullReferenceException.
						_Node = CreateNode(sch, (ImageInfo)_ImageInfoList[PREFIX_WELL_CLUSTER+well_slots.ToString("00")]);
						_Node.Tag = SubseaSubComponent;
						// The label is anchored to the "Centre" connection point, so every node
						// definition used here must declare a point with that name.
						NodeInfoBox box1 = _Node.AddInfoBox(_Node.GetConnectionPoint("Centre"));
						box1.Text = _SubseaItem.Alias;
						box1.Offset = new Size(-15,15);
						box1.Visible = true;
						break;
						
					case SubseaConfigItemType.WellTemplate:
						int temp_slots = _SubseaItem.Properties["Size"].ToInt();
						if(temp_slots <= 0)
							break;
						_Node = CreateNode(sch, (ImageInfo)_ImageInfoList[PREFIX_WELL_TEMPLATE + temp_slots.ToString("00")]);
						_Node.Tag = SubseaSubComponent;
						NodeInfoBox box2 = _Node.AddInfoBox(_Node.GetConnectionPoint("Centre"));
						box2.Text = _SubseaItem.Alias;
						box2.Offset = new Size(-15,15);
						box2.Visible = true;
						break;

					case SubseaConfigItemType.WellSatellite:
						// Water injection takes precedence over gas injection. A satellite with
						// neither count above zero is drawn as an oil well, giving the key
						// "WellSatellite_Oil", "WellSatellite_Water" or "WellSatellite_Gas".
						int producing_slots_wi = _SubseaItem.Properties["WIWells"].ToInt();
						int producing_slots_gi = _SubseaItem.Properties["GIWells"].ToInt();
						string well_type = "Oil";
						if (producing_slots_wi > 0)
							well_type = "Water";
						else if (producing_slots_gi > 0)
							well_type = "Gas";
						_Node = CreateNode(sch, (ImageInfo)_ImageInfoList[PREFIX_WELL_SATELLITE + well_type]);
						_Node.Tag = SubseaSubComponent;
						NodeInfoBox box3 = _Node.AddInfoBox(_Node.GetConnectionPoint("Centre"));
						box3.Text = _SubseaItem.Alias;
						box3.Offset = new Size(-15,15);
						box3.Visible = true;
						break;

					default:
						// Only cluster, template and satellite are valid types for a SubseaItem.
						throw new ApplicationException(string.Format("Unknown type of installation ({0}).", _Type));
				}
			}
			else if (SubseaSubComponent is SubseaEquipment)
			{
				// All equipment shares a single image, keyed "Equipment".
				_Node = CreateNode(sch, (ImageInfo)_ImageInfoList[PREFIX_EQUIPMENT]);
				_Node.Tag = SubseaSubComponent;
				NodeInfoBox box4 = _Node.AddInfoBox(_Node.GetConnectionPoint("Centre"));
				box4.Text = SubseaSubComponent.Alias;
				box4.Offset = new Size(-15,15);
				box4.Visible = true;
			}
			else if (SubseaSubComponent is SubseaSimpleNode)
			{
				_Node = CreateNode(sch, (ImageInfo)_ImageInfoList[PREFIX_SIMPLENODE]);
				_Node.Tag = SubseaSubComponent;
				NodeInfoBox box5 = _Node.AddInfoBox(_Node.GetConnectionPoint("Centre"));
				box5.Text = SubseaSubComponent.Alias;
				box5.Offset = new Size(-15,15);
				box5.Visible = true;
			}
			else if (SubseaSubComponent is SubseaManifold)
			{
				var _SubseaManifold = SubseaSubComponent as SubseaManifold;
				SubseaConfigItemType _Type = (SubseaConfigItemType)SubseaSubComponent.Properties["Type"].ToInt();
				switch (_Type)
				{
					case SubseaConfigItemType.ComminglingManifold:
						_Node = CreateNode(sch, (ImageInfo)_ImageInfoList[PREFIX_MANIFOLD_COMMINGLING]);
						_Node.Tag = SubseaSubComponent;
						NodeInfoBox commingling = _Node.AddInfoBox(_Node.GetConnectionPoint("Centre"));
						commingling.Text = _SubseaManifold.Alias;
						commingling.Offset = new Size(-15,15);
						commingling.Visible = true;
						break;
					case SubseaConfigItemType.RiserBase:
					case SubseaConfigItemType.TieBack:
						// A riser base is chosen by SpecificType before the tie-back lookup, so it
						// never reaches the tie-back switch below.
						if (_SubseaManifold.SpecificType == SpecificType.SubseaRiser)
						{
							_Node = CreateNode(sch, (ImageInfo)_ImageInfoList[PREFIX_RISER_BASE]);
							_Node.Tag = SubseaSubComponent;
							NodeInfoBox riserbase = _Node.AddInfoBox(_Node.GetConnectionPoint("Centre"));
							riserbase.Text = _SubseaManifold.Alias;
							riserbase.Offset = new Size(-15,15);
							riserbase.Visible = true;
							break;
						}
						string draw_filename;
						SpecificType td = _SubseaManifold.TieBackType;
						// A tie-back with no type is drawn as a 4-leg jacket, and that choice is
						// written back to the manifold's SpecificType, so this call can change the
						// component.
						if (td == SpecificType.NotApplicable)
						{
							td = SpecificType.FourLeggedJacket;
							_SubseaManifold.SpecificType = td;
						}
						int x = -15;
						int y = 15;
						switch(td)
						{
							case SpecificType.ThreeLeggedJacket:
								draw_filename = TIEBACK_JK_3LEG;
								break;
							case SpecificType.FourLeggedJacket:
								draw_filename = TIEBACK_JK_4LEG;
								break;
							case SpecificType.SixLeggedJacket:
								draw_filename = TIEBACK_JK_6LEG;
								break;
							case SpecificType.EightLeggedJacket:
								draw_filename = TIEBACK_JK_8LEG;
								break;
							case SpecificType.Barge:
								draw_filename = TIEBACK_BARGE;
								break;
							case SpecificType.BracedMonotower:
								draw_filename = TIEBACK_BRACED_MONOTOWER;
								break;
							case SpecificType.CaissonSpar:
								draw_filename = TIEBACK_SPAR_CAISSON;
								break;
							case SpecificType.CellSpar:
								draw_filename = TIEBACK_SPAR_CELL;
								break;
							case SpecificType.CylindricalHull:
								draw_filename = TIEBACK_CYLINDRICAL_HULL;
								break;
							case SpecificType.ExistingSubsea:
								draw_filename = TIEBACK_EXISTING_SUBSEA;
								break;
							case SpecificType.GBSConv:
								draw_filename = TIEBACK_GBS_CONV;
								break;
							case SpecificType.GBSMono:
								draw_filename = TIEBACK_GBS_MONO;
								break;							
							case SpecificType.GuyedCaisson:
								draw_filename = TIEBACK_JK_GUYED_CAISSON;
								break;
							case SpecificType.TiebackToLandfall:
								draw_filename = TIEBACK_LANDFALL;
								// Landfall and sink images put their label at (25,25) instead of
								// the usual (-15,15).
								x = 25;
								y = 25;
								break;
							case SpecificType.LightWeightJacket:
								draw_filename = TIEBACK_JK_LIGHTWEIGHT;
								break;								
							case SpecificType.MiniTLP:
								draw_filename = TIEBACK_TLP_MINI;
								break;
							case SpecificType.SemiSub:
								draw_filename = TIEBACK_SEMI_SUB;
								break;
							case SpecificType.TankerExt:
								draw_filename = TIEBACK_TANKER_EXT;
								break;
							case SpecificType.TankerInt:
								draw_filename = TIEBACK_TANKER_INT;
								break;
							case SpecificType.TiebackToSink:
								draw_filename = TIEBACK_SINK;
								x = 25;
								y = 25;
								break;
							case SpecificType.TLP:
								draw_filename = TIEBACK_TLP;
								break;
							case SpecificType.TrussSpar:
								draw_filename = TIEBACK_SPAR_TRUSS;
								break;
							default:
								throw new ApplicationException(string.Format("Unknown type of tie-back substructure ({0}).", td));
						}
						// The image is looked up by the tie-back key, e.g. SEMI_SUB gives
						// "TieBack_SemiSub". Unknown substructure types throw before this line.
						_Node = CreateNode(sch, GetImageInfo(draw_filename));
						_Node.Tag = SubseaSubComponent;
						NodeInfoBox tieback = _Node.AddInfoBox(_Node.GetConnectionPoint("Centre"));
						tieback.Text = _SubseaManifold.Alias;
						tieback.Offset = new Size(x,y);
						tieback.Visible = true;
						break;	
					default:
						// A manifold type of Transit or Well goes to the riser base or a tie-back.
						// Commingling has its own image, and any other type throws.
						throw new ApplicationException(string.Format("Unknown type of manifold ({0}).", _Type));
				}
					
			}
			else
				throw new ApplicationException(string.Format("Unknown subsea sub-component type ({0}).", SubseaSubComponent.GetType().ToString()));

			// Runs after the type switch so that offsets stored on the component replace the
			// per-type defaults (-15,15 or 25,25) set above.
			if(_Node != null && _Node.Tag is IComponentSubseaSubComponent)
			{
				var _Item = (IComponentSubseaSubComponent)_Node.Tag;
				int x = _Item.InfoBoxOffsetWidth;
				int y = _Item.InfoBoxOffsetHeight;
				_Node.InfoBox.Offset = new Size(x, y);
			}

			return _Node;
		}


		/// <summary>
		/// Create a Node on the schematic with the schematic image and connection points as defined in the passed in ImageInfo struc
		/// </summary>
		/// <param name="sch">Schematic where node is to be created</param>
		/// <param name="imginfo">ImageInfo holding the graphics for the node</param>
		/// <returns>Newly created subsea node</returns>
		public static Node CreateNode(Schematic sch, ImageInfo imginfo)
		{
			// Connection points are added in file order, after the node is created from the image.
			Node _Node = sch.CreateNode(imginfo.ImageBitmap);
			foreach (ImageInfoConnectionPoint _ConnectionPoint in imginfo.ConnectionPointList)
			{
				// Only "Link" and "Dock" types create connection points, with "Dock" mapped to
				// ConnectionPointType.Dock. Any other type string is skipped without error.
				switch(_ConnectionPoint.Type)
				{
					case "Link":
						_Node.AddConnectionPoint(_ConnectionPoint.Name,_ConnectionPoint.Offset,ConnectionPointType.Link);
						break;
					case "Dock":
						_Node.AddConnectionPoint(_ConnectionPoint.Name,_ConnectionPoint.Offset,ConnectionPointType.Dock);
						break;
				}
			}
			return _Node;
		}


		#endregion

		#region SubseaGraphics static private methods

		/// <summary>
		/// Retrieves an embedded stream.
		/// </summary>
		/// <param name="assembly">Assembly holding the embedded stream.</param>
		/// <param name="Identifier">Manifest resource name of the embedded stream.</param>
		/// <returns>Stream for the embedded resource of the passed in name and assembly.</returns>
		static private Stream GetEmbeddedResourceStream(Assembly assembly, string Identifier)
		{
			StreamReader resourceStreamReader;

			// GetManifestResourceStream returns null for an unknown name, and the StreamReader
			// constructor then throws ArgumentNullException. Only the underlying stream is
			// returned.
			resourceStreamReader = new StreamReader(assembly.GetManifestResourceStream(Identifier));

			return resourceStreamReader.BaseStream;
		}


		/// <summary>
		/// Returns a bitmap for the embedded Stream.
		/// </summary>
		/// <param name="assembly">Assembly holding the embedded image.</param>
		/// <param name="Identifier">Manifest resource name of the embedded image.</param>
		/// <returns>Bitmap for the embedded resource of the passed in name and assembly.</returns>
		static private Bitmap GetEmbeddedResourceBitmap(Assembly assembly, string Identifier)
		{
			// The stream is not closed here. A GDI+ Bitmap built from a stream needs that stream
			// for the bitmap's lifetime.
			return new Bitmap(GetEmbeddedResourceStream(assembly, Identifier));
		}


		/// <summary>
		/// Retrieves an XmlDocument from an embedded stream.
		/// </summary>
		/// <param name="assembly">Assembly holding the embedded stream.</param>
		/// <param name="Identifier">Manifest resource name of the embedded stream.</param>
		/// <returns>XmlDocument from the embedded stream.</returns>
		static private XmlDocument GetEmbeddedResourceXMLDoc(Assembly assembly, string Identifier)
		{
			Stream imageFile;
			XmlDocument xmlDoc;

			xmlDoc = new XmlDocument();

			imageFile = GetEmbeddedResourceStream(assembly, Identifier);
			// Load reads the whole document into memory, so the stream can be closed straight
			// after.
			xmlDoc.Load(imageFile);
			imageFile.Close();

			return xmlDoc;
		}


		/// <summary>
		/// Registers clusters and templates, then the fixed items. Equipment has the value 24 and
		/// Simple Node has 25.
		/// </summary>
		static private void InitItemData()
		{
			if (_ItemData.Count == 0)
			{
				// Sizes run 4, 6, 8, 10, 12. Size 8, for example, gives the keys "8 Well Cluster"
				// and "8 Well Template", the images "WellCluster_08" and "WellTemplate_08", and
				// the values 4 and 12 (size/2 and size/2 + 8).
				for (int size = 4; size <= 12; size += 2)
				{
					_ItemData.Add(size.ToString() + SUFFIX_WELL_CLUSTER,  new SubseaItemData(PREFIX_WELL_CLUSTER + size.ToString("00"), size.ToString() + SUFFIX_WELL_CLUSTER, size/2));
					_ItemData.Add(size.ToString() + SUFFIX_WELL_TEMPLATE, new SubseaItemData(PREFIX_WELL_TEMPLATE + size.ToString("00"), size.ToString() + SUFFIX_WELL_TEMPLATE, size/2 + 8));
				}
				_ItemData.Add("Riser Base",							   new SubseaItemData(PREFIX_RISER_BASE, "Riser Base", 1));
				_ItemData.Add("Commingling Manifold",				   new SubseaItemData(PREFIX_MANIFOLD_COMMINGLING, "Commingling Manifold", 0));
				_ItemData.Add("Oil Satellite Well",			   new SubseaItemData("WellSatellite_Oil", "Oil Satellite Well", 7));
				_ItemData.Add("Gas Satellite Well", 		   new SubseaItemData("WellSatellite_Gas", "Gas Satellite Well", 8));
				_ItemData.Add("Water Satellite Well", 		   new SubseaItemData("WellSatellite_Water", "Water Satellite Well", 9));
				_ItemData.Add(PREFIX_EQUIPMENT,								   new SubseaItemData(PREFIX_EQUIPMENT, PREFIX_EQUIPMENT, 24));
				_ItemData.Add("Simple Node",									   new SubseaItemData(PREFIX_SIMPLENODE, "Simple Node", 25));
			}
		}


		/// <summary>
		/// Returns null for a key that is not in the catalogue.
		/// </summary>
		static public SubseaItemData GetSubseaItemData(string Key)
		{
			return (SubseaItemData)_ItemData[Key];
		}


		/// <summary>
		/// Returns null for an unknown key, and unboxing that null to ImageInfo throws
		/// NullReferenceException.
		/// </summary>
		static public ImageInfo GetImageInfo(string Key)
		{
			return (ImageInfo)_ImageInfoList[Key];
		}


		#endregion

		#region Struct ImageInfo

		// ****************************************************************
		// ************************** ImageInfo ***************************
		// ****************************************************************
		/// <summary>
		/// Information about an image to be displayed on schematic nodes.
		/// </summary>
		public struct ImageInfo
		{
			#region Struct Constants

			// *** ATTRIBUTES ***

			private const string _cATTRIBUTE_NAME = "Name";

			// *** ELEMENTS ***

			private const string _cELEMENT_IMAGE_FILE = "ImageFile";
			private const string _cELEMENT_CONNECTION_POINTS = "ConnectionPoints";
			private const string _cELEMENT_CONNECTION_POINT = "ConnectionPoint";

			#endregion

			#region Struct attributes

			public readonly string Name;
			public readonly string ImageFilename;
			private Bitmap _ImageBitmap;
			public readonly ArrayList ConnectionPointList;

			#endregion

			#region ImageInfo public methods

			/// <summary>
			/// Creates the ImageInfo structure from the passed in xml node read from an xml technology file.
			/// </summary>
			/// <param name="xmlNode">Xml node holding information about the ImageInfo structure</param>
			public ImageInfo(XmlNode xmlNode)
			{
				// The Name attribute and the ImageFile element are required. If either is missing,
				// GetNamedItem or SelectSingleNode returns null and this line throws.
				Name = xmlNode.Attributes.GetNamedItem(_cATTRIBUTE_NAME).Value;

				ImageFilename = xmlNode.SelectSingleNode(_cELEMENT_IMAGE_FILE).InnerText;

				_ImageBitmap = null;

				ConnectionPointList = new ArrayList();
				
				// A Node element with no connection points gives an empty list, and the node is
				// then created without any points.
				foreach(XmlNode _xndConnectionPoint in xmlNode.SelectNodes("ConnectionPoints/ConnectionPoint"))
				{
					ImageInfoConnectionPoint _ConnectionPoint = new ImageInfoConnectionPoint(_xndConnectionPoint);
					ConnectionPointList.Add(_ConnectionPoint);
				}
			}

			#endregion

			#region ImageInfo properties

			public Bitmap ImageBitmap
			{
				get
				{
					if(_ImageBitmap==null)
					{
						// The bitmap is loaded on first access from the resource named namespace +
						// ".gfx.Schematic." + ImageFilename. For example, "a.png" resolves to
						// "RalnoTo.Questor.Presentation.gfx.Schematic.a.png".
						_ImageBitmap = GetEmbeddedResourceBitmap(Assembly.GetExecutingAssembly(),
							DEFAULT_NAMESPACE + ".gfx.Schematic." + ImageFilename);
					}
					return _ImageBitmap;
				}
			}

			#endregion
		}

		#endregion

		#region Struct ImageInfoConnectionPoint

		// ****************************************************************
		// ********************ImageInfoConnectionPoint********************
		// ****************************************************************
		/// <summary>
		/// Information about a connection point.
		/// </summary>
		private struct ImageInfoConnectionPoint
		{
			#region Struct Constants

			// *** ATTRIBUTES ***

			private const string _cATTRIBUTE_TYPE = "Type";

			
			// *** ELEMENTS ***

			private const string _cELEMENT_NAME = "Name";
			private const string _cELEMENT_OFFSET = "Offset";
			private const string _cATTRIBUTE_X = "X";
			private const string _cATTRIBUTE_Y = "Y";

			#endregion

			#region Struct attributes

			public readonly string Type;
			public readonly string Name;
			public readonly Size Offset;

			#endregion

			#region ImageInfoConnectionPoint public methods

			/// <summary>
			/// Create a ImageInfoConnectionPoint struct from the passed in xml node
			/// </summary>
			/// <param name="xmlNode">Xml node from technology file holding information about the schematic connection point.</param>
			public ImageInfoConnectionPoint(XmlNode  xmlNode)
			{
				// The Type attribute and the Name and Offset elements are all required here.
				Type = xmlNode.Attributes.GetNamedItem(_cATTRIBUTE_TYPE).Value;

				Name = xmlNode.SelectSingleNode(_cELEMENT_NAME).InnerText;

				XmlNode _xndOffset = xmlNode.SelectSingleNode(_cELEMENT_OFFSET);

				// Offsets are parsed with the invariant culture, so the file reads the same under
				// any locale. Values that are not integers throw FormatException.
				Offset = new Size(int.Parse(_xndOffset.Attributes.GetNamedItem(_cATTRIBUTE_X).Value, CultureInfo.InvariantCulture),
					int.Parse(_xndOffset.Attributes.GetNamedItem(_cATTRIBUTE_Y).Value, CultureInfo.InvariantCulture));
			}

			#endregion
		}
		#endregion
	}

	#endregion
}
