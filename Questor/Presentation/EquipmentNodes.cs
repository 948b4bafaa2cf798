using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections;
using System.Globalization;
using System.Xml;
using System.Xml.XPath;

using System.IO;
using System.Reflection;

using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// Describes one schematic equipment type read from XML: its image, named connection points and
	/// the downstream types it may link to. Built once per type by EquipmentNodeList and shared by
	/// every node of that type.
	/// </summary>
	internal class EquipmentNodeInfo
	{
		// our default namespace is based on our root namespace
		private const string _cDEFAULT_NAMESPACE	         = "RalnoTo.Questor.Presentation";
		// node attributes
		private const string _cATTRIBUTE_NAME	             = "Name";
		// node elements
		private const string _cELEMENT_IMAGE_FILE            = "ImageFile";
		private const string _cELEMENT_CONNECTION_POINTS     = "ConnectionPoints";
		private const string _cELEMENT_CONNECTION_POINT      = "ConnectionPoint";
		private const string _cELEMENT_UPSTREAM_NODE         = "UpstreamNode";
		private const string _cATTRIBUTE_TYPE	             = "Type";
		private const string _cELEMENT_DOWNSTREAM_NODE	     = "DownstreamNode";
		private const string _cELEMENT_CONNECTOR             = "Connector";
		// default elements for a node
		private const string _cCONNECTOR_INFOBOX             = "InfoBox";
		// connection point types
		private const string _cCONNECTION_POINT_LINK         = "Link";
		private const string _cCONNECTION_POINT_DOCK         = "Dock";

	    /// <summary>
	    /// Shared by every infobox this instance creates, so it is never disposed per node.
	    /// </summary>
	    private readonly Font _cFONT_NODE_LABEL = new Font("Arial", 7);
		private readonly Size _cMINSIZE_NODE_LABEL = new Size(4, 4);			// just enough to allow user to see something in design mode

		// info elements
		private readonly string _ID;
		private readonly string _ImageFilename;
		private Bitmap _ImageBitmap;
		private readonly Hashtable _ConnectionPointList;
		/// <summary>
		/// Stays null when the link list has no UpstreamNode for this type, and so does
		/// _PermissableDownstreamNodes.
		/// </summary>
		private string _OutboundConnectionPointID;
		private Hashtable _PermissableDownstreamNodes;

		/// <summary>
		/// Any required attribute or element missing from the XML makes this throw a
		/// NullReferenceException, and a duplicate connection point name or downstream type makes
		/// Hashtable.Add throw an ArgumentException.
		/// </summary>
		public EquipmentNodeInfo(XmlNode xmlEquipmentNode, XmlNode xmlEquipmentLinkList)
		{
			// load node info
			this._ID = xmlEquipmentNode.Attributes.GetNamedItem(_cATTRIBUTE_NAME).Value;
			this._ImageFilename = xmlEquipmentNode.SelectSingleNode(_cELEMENT_IMAGE_FILE).InnerText;
			this._ImageBitmap = null;

			// retrieve the list of connection points for this node
			XmlNodeList xmlConnectionPointList = xmlEquipmentNode.SelectNodes(_cELEMENT_CONNECTION_POINTS + "/" + _cELEMENT_CONNECTION_POINT);
			this._ConnectionPointList = new Hashtable(xmlConnectionPointList.Count);

			// load up the list of connection points for this node
			foreach (XmlNode xmlConnectionPoint in xmlConnectionPointList)
			{
				EquipmentNodeConnectionPoint nodeConnectionPoint = new EquipmentNodeConnectionPoint(xmlConnectionPoint);
				this._ConnectionPointList.Add(nodeConnectionPoint.Name, nodeConnectionPoint);
			}

			// if this node has defined downstream nodes then retieve and load them
			XmlNode xmlUpstreamNode = xmlEquipmentLinkList.SelectSingleNode(_cELEMENT_UPSTREAM_NODE + "[@" + _cATTRIBUTE_TYPE + "='" + this._ID + "']");
			if (xmlUpstreamNode != null)
			{
				XmlNodeList xmlDownstreamNodeList = xmlUpstreamNode.SelectNodes(_cELEMENT_DOWNSTREAM_NODE);
				// Each upstream entry has one outbound connector, which all of its downstream
				// links share.
				this._OutboundConnectionPointID = xmlUpstreamNode.SelectSingleNode(_cELEMENT_CONNECTOR).InnerText;
				this._PermissableDownstreamNodes = new Hashtable(xmlDownstreamNodeList.Count);
				foreach (XmlNode xmlDownstreamNode in xmlDownstreamNodeList)
				{
					DownstreamNodeInfo downstreamNodeInfo = new DownstreamNodeInfo(xmlDownstreamNode);
					this._PermissableDownstreamNodes.Add(downstreamNodeInfo.DownstreamNodeType, downstreamNodeInfo);
				}
			}
		}

		private static Stream GetEmbeddedResourceStream(Assembly assembly, string Identifier)
		{
			// The reader only exposes the manifest stream. A wrong resource name makes
			// GetManifestResourceStream return null and the StreamReader constructor throw.
			StreamReader ResReader = new StreamReader(assembly.GetManifestResourceStream(Identifier));
			return (ResReader.BaseStream);
		}

		private static Bitmap GetEmbeddedResourceBitmap(Assembly assembly, string Identifier)
		{
			// GDI+ needs the stream to stay open for the whole life of the Bitmap, so it is not
			// disposed here.
			return new Bitmap(GetEmbeddedResourceStream(assembly, Identifier));
		}

		/// <summary>
		/// Needs a connection point named "InfoBox" in the definition. If there is none, the
		/// infobox is given whatever GetConnectionPoint returns for a missing name.
		/// </summary>
		public Node AddToSchematic(Schematic sch, Point Location)
		{
			Node node = sch.CreateNode(this.ImageBitmap);

			foreach (DictionaryEntry pair in this._ConnectionPointList)
			{
				EquipmentNodeConnectionPoint nodeConnectionPoint = (EquipmentNodeConnectionPoint) pair.Value;
				// Any type other than Link or Dock is skipped silently, and that point never
				// reaches the node.
				switch (nodeConnectionPoint.Type)
				{					
					case _cCONNECTION_POINT_LINK:
						node.AddConnectionPoint(nodeConnectionPoint.Name, nodeConnectionPoint.Offset, ConnectionPointType.Link);
						break;
					case _cCONNECTION_POINT_DOCK:
						node.AddConnectionPoint(nodeConnectionPoint.Name, nodeConnectionPoint.Offset, ConnectionPointType.Dock);
						break;
				}
			}
			// add our infobox and order it's creation (infobox places itself at any dock point)
			InfoBox infoBox = (InfoBox) node.AddInfoBox(node.GetConnectionPoint(_cCONNECTOR_INFOBOX));
			infoBox.BaseFont = this._cFONT_NODE_LABEL;
			infoBox.BackColor = Color.White;
			infoBox.MinimumSize = this._cMINSIZE_NODE_LABEL;
			infoBox.Movable = false;
			infoBox.Visible = true;

			// the order of addition to the schematic must match the order that removal will take
			// in Node,OnPropertyChanged() - we add the node after the we create any dependencies
			sch.AddNode(node, Location);
			return node;
		}

		/// <summary>
		/// Assumes the next node takes its input at a connection point named "HCinEnd".
		/// </summary>
		public Size OffsetToNode(EquipmentNodeInfo NextNode)
		{
			return this.OffsetToNode(NextNode, "HCinEnd");
		}              

		/// <summary>
		/// Gives the displacement from this node to the next one: our outbound point plus the
		/// per-pair offset minus the next node's input point. For example, outbound (40,10), type
		/// offset (30,0) and input (0,10) give (70,0). If this type has no downstream links the
		/// dictionary is null and Contains throws.
		/// </summary>
		public Size OffsetToNode(EquipmentNodeInfo NextNode, string NextNodeInputID)
		{
			// insure we were passed a node
			if (NextNode != null)
			{
				// insure the relationship exists
				if (this._PermissableDownstreamNodes.Contains(NextNode.ID) == true)
				{
					// retrieve the offset from the current to next nodes connection point
					Size offsetFromCurrent = this[this._OutboundConnectionPointID].Offset;
					// retrieve the offset from the next nodes connection input
					Size offsetFromNext = NextNode[NextNodeInputID].Offset;
					// retrieve the offset from this type of node to the next type of node
					Size offsetFromType = ((EquipmentNodeInfo.DownstreamNodeInfo) this._PermissableDownstreamNodes[NextNode.ID]).Offset;
					// return the offset from this to the next node
					return (offsetFromCurrent + offsetFromType - offsetFromNext);
				}	// if(this._PermissableDownstreamNodes.Contains(NextNode.ID) == true)
				else
				{
					// throw an exception
					throw new ApplicationException(string.Format("{0} cannot be connected to {1}.", this._ID, NextNode.ID));
				}
			}
			else
			{
				// throw an exception
				throw new System.NullReferenceException("Cannot determine offset to next node.");
			}
		}

		public LinkType LinkTypeToNode(EquipmentNodeInfo NextNode)
		{
			// insure we were passed a node
			if (NextNode != null)
			{
				// insure the relationship exists
				if (this._PermissableDownstreamNodes.Contains(NextNode.ID) == true)
				{
					// retrieve the link type of the downstream node
					return ((EquipmentNodeInfo.DownstreamNodeInfo) this._PermissableDownstreamNodes[NextNode.ID]).LinkType;
				}	// if(this._PermissableDownstreamNodes.Contains(NextNode.ID) == true)
				else
				{
					// throw an exception
					throw new ApplicationException(string.Format("{0} cannot be connected to {1}.", this._ID, NextNode.ID));
				}
			}
			else
			{
				// throw an exception
				throw new System.NullReferenceException("Cannot determine link type to next node.");
			}
		}

		/// <summary>
		/// A missing ID gives a zeroed struct, because unboxing a null value type is not allowed
		/// here, so the indexer does not return null.
		/// </summary>
		private EquipmentNodeConnectionPoint this[string ConnectionPointID]
		{
			get
			{
				return (EquipmentNodeConnectionPoint) this._ConnectionPointList[ConnectionPointID];
			}
		}

		public string ID
		{
			get
			{
				return this._ID;
			}
		}

		/// <summary>
		/// The bitmap is created lazily and then cached. The resource name is the root namespace
		/// plus ".gfx.Schematic." plus the file name from the XML, so the image must be embedded
		/// under that folder path.
		/// </summary>
		public Bitmap ImageBitmap
		{
			get
			{
				// load the node image from our embedded resources on first use
				if (this._ImageBitmap == null)
				{
					Assembly assembly = Assembly.GetExecutingAssembly();
					string resourceNamespace = _cDEFAULT_NAMESPACE;
					this._ImageBitmap = GetEmbeddedResourceBitmap(assembly, resourceNamespace + ".gfx.Schematic." + this._ImageFilename);
				}
				return this._ImageBitmap;
			}
		}

		/// <summary>
		/// A value type read once from XML. Type is kept as raw text and only compared against
		/// "Link" and "Dock" at the point where it is placed.
		/// </summary>
		private struct EquipmentNodeConnectionPoint
		{
			// connection point attributes
			private const string _cATTRIBUTE_TYPE	             = "Type";
			// connection point elements
			private const string _cELEMENT_NAME                  = "Name";
			private const string _cELEMENT_OFFSET                = "Offset";
			private const string _cATTRIBUTE_X                   = "X";
			private const string _cATTRIBUTE_Y                   = "Y";
			
			// connection point info elements
			public readonly string Type;
			public readonly string Name;
			public readonly Size Offset;
			
			public EquipmentNodeConnectionPoint(XmlNode xmlConnectionPointNode)
			{
				// load the connection point info
				this.Type = xmlConnectionPointNode.Attributes.GetNamedItem(_cATTRIBUTE_TYPE).Value;
				this.Name = xmlConnectionPointNode.SelectSingleNode(_cELEMENT_NAME).InnerText;
				XmlNode xmlConnectionPointOffsetNode = xmlConnectionPointNode.SelectSingleNode(_cELEMENT_OFFSET);
                CultureInfo nfi = CultureInfo.InvariantCulture;
				// Offsets are whole pixels. The invariant culture keeps parsing the same under any
				// user locale, and a decimal value throws a FormatException.
				this.Offset = new Size(int.Parse(xmlConnectionPointOffsetNode.Attributes.GetNamedItem(_cATTRIBUTE_X).Value, nfi),
					int.Parse(xmlConnectionPointOffsetNode.Attributes.GetNamedItem(_cATTRIBUTE_Y).Value, nfi));
			}
		}

		/// <summary>
		/// One allowed link from the enclosing type to another type: which inbound connector it
		/// uses, how the line is routed, and the extra offset between the two nodes.
		/// </summary>
		private struct DownstreamNodeInfo
		{
			// downstream node attributes
			private const string _cATTRIBUTE_TYPE	             = "Type";
			// downstream node elements
			private const string _cELEMENT_NAME                  = "Name";
			private const string _cELEMENT_CONNECTOR             = "Connector";
			private const string _cELEMENT_LINKTYPE              = "LinkType";
			private const string _cELEMENT_OFFSET                = "Offset";
			private const string _cATTRIBUTE_X                   = "X";
			private const string _cATTRIBUTE_Y                   = "Y";
			// downstream link types
			private const string _cLINKTYPE_DIRECT               = "Direct";
			private const string _cLINKTYPE_V_THEN_H             = "VthenH";
			private const string _cLINKTYPE_H_THEN_V             = "HthenV";
			// downstream node info elelments
			public readonly string DownstreamNodeType;
			public readonly string InboundConnectionPointID;
			public readonly RalnoTo.Questor.Presentation.LinkType LinkType;
			public readonly Size Offset;
			
			public DownstreamNodeInfo(XmlNode xmlDownstreamNode)
			{
				// retrieve the downstream node type
				this.DownstreamNodeType = xmlDownstreamNode.Attributes.GetNamedItem(_cATTRIBUTE_TYPE).Value;
				// retrieve the inbound connection point ID
				this.InboundConnectionPointID = xmlDownstreamNode.SelectSingleNode(_cELEMENT_CONNECTOR).InnerText;
				// retrieve the link type setting
				switch (xmlDownstreamNode.SelectSingleNode(_cELEMENT_LINKTYPE).InnerText)
				{
					case _cLINKTYPE_DIRECT:
						this.LinkType = RalnoTo.Questor.Presentation.LinkType.Direct;
						break;
					case _cLINKTYPE_V_THEN_H:
						this.LinkType = RalnoTo.Questor.Presentation.LinkType.VertThenHoriz;
						break;
					case _cLINKTYPE_H_THEN_V:
						this.LinkType = RalnoTo.Questor.Presentation.LinkType.HorzThenVert;
						break;
					// The link text must match exactly, including case. Anything else stops the
					// whole equipment list from loading.
					default:
						throw new ApplicationException("Unknown link type encountered.");
				}
				// load the connection point info
				XmlNode xmlDownstreamNodeOffset = xmlDownstreamNode.SelectSingleNode(_cELEMENT_OFFSET);
                CultureInfo nfi = CultureInfo.InvariantCulture;
                this.Offset = new Size(int.Parse(xmlDownstreamNodeOffset.Attributes.GetNamedItem(_cATTRIBUTE_X).Value, nfi),
					                   int.Parse(xmlDownstreamNodeOffset.Attributes.GetNamedItem(_cATTRIBUTE_Y).Value, nfi));
			}
		}
	}

	/// <summary>
	/// Lookup of equipment definitions by their Name attribute. An unknown ID returns null, which
	/// OffsetToNode and LinkTypeToNode then reject.
	/// </summary>
	internal class EquipmentNodeList
	{            
		private const string _cELEMENT_NODE = "Node";

		private readonly Hashtable _EquipmentNodeList;
		/// <summary>
		/// Every node definition is checked against the same link list, so each one finds its own
		/// UpstreamNode entry.
		/// </summary>
		public EquipmentNodeList(XmlNode xmlEquipmentNodeList, XmlNode xmlEquipmentLinkList)
		{
			// retrieve a list of downstream node definitions
			XmlNodeList xmlEquipmentNodeDefList = xmlEquipmentNodeList.SelectNodes(_cELEMENT_NODE);
			this._EquipmentNodeList = new Hashtable(xmlEquipmentNodeDefList.Count);

			foreach (XmlNode xmlEquipmentNode in xmlEquipmentNodeDefList)
			{
				// create, load and add an equipment node list member
				EquipmentNodeInfo nodeInfo = new EquipmentNodeInfo(xmlEquipmentNode, xmlEquipmentLinkList);
				this._EquipmentNodeList.Add(nodeInfo.ID, nodeInfo);
			}
		}

		public EquipmentNodeInfo this[string ID]
		{
			get
			{
				return (EquipmentNodeInfo) this._EquipmentNodeList[ID];
			}
		}
	}
}
