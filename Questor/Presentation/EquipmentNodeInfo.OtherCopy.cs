/*
 * Describes one kind of equipment read from XML: its ID, the name of its embedded image, its named
 * connection points and, from a separate link list, which equipment types may follow it and with
 * what link style and placement offset. The constructor reads both XML fragments once, and
 * everything except the cached bitmap is fixed after that. AddToSchematic turns the description
 * into a Node on a Schematic, loading the bitmap on first use and attaching an info box to the
 * connection point named InfoBox. OffsetToNode and LinkTypeToNode answer layout questions about a
 * following node and reject any type not listed as a permitted downstream node.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Xml;
using System.IO;
using System.Reflection;

namespace RalnoTo.Questor.Presentation
{
	// Stores information about each piece of eguipment loaded from the XML documents.
	internal class EquipmentNodeInfo
	{
		#region Private Fields
		private const string _cDEFAULT_NAMESPACE = @"RalnoTo.Questor.Presentation";
		private const string _cATTRIBUTE_NAME = @"Name";
		private const string _cELEMENT_IMAGE_FILE = @"ImageFile";
		private const string _cELEMENT_CONNECTION_POINTS = @"ConnectionPoints";
		private const string _cELEMENT_CONNECTION_POINT = @"ConnectionPoint";
		private const string _cELEMENT_UPSTREAM_NODE = @"UpstreamNode";
		private const string _cATTRIBUTE_TYPE = @"Type";
		private const string _cELEMENT_DOWNSTREAM_NODE = @"DownstreamNode";
		private const string _cELEMENT_CONNECTOR = @"Connector";
		private const string _cCONNECTOR_INFOBOX = @"InfoBox";

		/// <summary>
		/// One font and one minimum size are shared by every info box this instance creates.
		/// </summary>
		private readonly Font _cFONT_NODE_LABEL = new Font(FontFamily.GenericSansSerif, 7);
		private readonly Size _cMINSIZE_NODE_LABEL = new Size(4, 4);
		#endregion

		#region Private Structs
		/// <summary>
		/// Read from a ConnectionPoint element: a Type attribute, a Name child element, and an
		/// Offset child element with integer X and Y attributes.
		/// </summary>
		private struct EquipmentNodeConnectionPoint
		{
			private const string _cELEMENT_NAME = @"Name";
			private const string _cELEMENT_OFFSET = @"Offset";
			private const string _cATTRIBUTE_X = @"X";
			private const string _cATTRIBUTE_Y = @"Y";

			public readonly string Type;
			public readonly string Name;
			public readonly Size Offset;

			public EquipmentNodeConnectionPoint(XmlNode xmlConnectionPointNode)
			{
				Type = xmlConnectionPointNode.Attributes.GetNamedItem(_cATTRIBUTE_TYPE).Value;
				Name = xmlConnectionPointNode.SelectSingleNode(_cELEMENT_NAME).InnerText;

				XmlNode offsetNode = xmlConnectionPointNode.SelectSingleNode(_cELEMENT_OFFSET);
				// Parsing with the invariant culture keeps the result independent of the machine's
				// regional settings; a non-integer value throws FormatException.
				Offset = new Size(int.Parse(offsetNode.Attributes.GetNamedItem(_cATTRIBUTE_X).Value, System.Globalization.CultureInfo.InvariantCulture), int.Parse(offsetNode.Attributes.GetNamedItem(_cATTRIBUTE_Y).Value, System.Globalization.CultureInfo.InvariantCulture));
			}
		}

		/// <summary>
		/// Read from a DownstreamNode element: the permitted following type, how the link is drawn,
		/// and where the following node sits relative to this node's outbound connector.
		/// </summary>
		private struct DownstreamNodeInfo
		{
			private const string _cELEMENT_LINKTYPE = @"LinkType";
			private const string _cELEMENT_OFFSET = @"Offset";
			private const string _cATTRIBUTE_X = @"X";
			private const string _cATTRIBUTE_Y = @"Y";
			private const string _cLINKTYPE_DIRECT = @"Direct";
			private const string _cLINKTYPE_V_THEN_H = @"VthenH";
			private const string _cLINKTYPE_H_THEN_V = @"HthenV";

			public readonly string DownstreamNodeType;
			public readonly LinkType LinkType;
			public readonly Size Offset;

			public DownstreamNodeInfo(XmlNode xmlDownstreamNode)
			{
				DownstreamNodeType = xmlDownstreamNode.Attributes.GetNamedItem(_cATTRIBUTE_TYPE).Value;

				// The match is exact and case-sensitive, so only Direct, VthenH and HthenV are
				// accepted; any other text stops construction with an exception.
				switch (xmlDownstreamNode.SelectSingleNode(_cELEMENT_LINKTYPE).InnerText)
				{
					case _cLINKTYPE_DIRECT: LinkType = LinkType.Direct; break;
					case _cLINKTYPE_V_THEN_H: LinkType = LinkType.VerticalThenHorizontal; break;
					case _cLINKTYPE_H_THEN_V: LinkType = LinkType.HorizontalThenVertical; break;
					default: throw new InvalidOperationException(@"Unknown link type encountered.");
				}

				XmlNode offsetNode = xmlDownstreamNode.SelectSingleNode(_cELEMENT_OFFSET);
				Offset = new Size(int.Parse(offsetNode.Attributes.GetNamedItem(_cATTRIBUTE_X).Value, System.Globalization.CultureInfo.InvariantCulture), int.Parse(offsetNode.Attributes.GetNamedItem(_cATTRIBUTE_Y).Value, System.Globalization.CultureInfo.InvariantCulture));
			}
		}
		#endregion

		#region Private Fields
		private readonly string _ID;
		private readonly string _ImageFilename;
		private Bitmap _ImageBitmap;
		/// <summary>
		/// Keyed by connection point name, so each name must be unique within one equipment
		/// element, or Dictionary.Add throws.
		/// </summary>
		private readonly Dictionary<string, EquipmentNodeConnectionPoint> _ConnectionPointList;
		/// <summary>
		/// Like the dictionary below, this is set only when the link list has an UpstreamNode whose
		/// Type equals this ID, and otherwise stays null.
		/// </summary>
		private readonly string _OutboundConnectionPointID;
		private readonly Dictionary<string, DownstreamNodeInfo> _PermissableDownstreamNodes;
		#endregion

		#region Public Methods
		public Node AddToSchematic(Schematic sch, Point Location)
		{
			Node n = sch.CreateNode(this.ImageBitmap);

			// Points whose Type is neither Link nor Dock fall through the switch and are not added
			// to the node.
			foreach (EquipmentNodeConnectionPoint cp in _ConnectionPointList.Values)
				switch (cp.Type)
				{
					case(@"Link"):
						n.AddConnectionPoint(cp.Name, cp.Offset, ConnectionPointType.Link);
						break;
					case(@"Dock"):
						n.AddConnectionPoint(cp.Name, cp.Offset, ConnectionPointType.Dock);
						break;
				}

			// This must come after the loop, because the info box is anchored to the connection
			// point named InfoBox, which exists only once the points above have been added.
			NodeInfoBox niBox = n.AddInfoBox(n.GetConnectionPoint(_cCONNECTOR_INFOBOX));
			niBox.BaseFont = _cFONT_NODE_LABEL;
			niBox.BackColor = Color.White;
			niBox.MinimumSize = _cMINSIZE_NODE_LABEL;
			niBox.Movable = false;
			niBox.Visible = true;

			// The node is added to the schematic only after its connection points and info box are
			// set up.
			sch.AddNode(n, Location);
			return n;
		}

		public Size OffsetToNode(EquipmentNodeInfo NextNode)
		{
			// Uses the next node's connection point named GasCo2inEnd as its input.
			return OffsetToNode(NextNode, @"GasCo2inEnd");
		}

		public Size OffsetToNode(EquipmentNodeInfo NextNode, string NextNodeInputID)
		{
			if (NextNode != null)
			{
				if (_PermissableDownstreamNodes.ContainsKey(NextNode.ID))
				{
					Size currentNodeOutboundConnector = this[_OutboundConnectionPointID].Offset;
					Size nextNodeConnectorOffset = NextNode[NextNodeInputID].Offset;
					Size downstreamNodeOffset = _PermissableDownstreamNodes[NextNode.ID].Offset;

					// The result places the next node so that its input connector lands at this
					// node's outbound connector plus the configured offset. For example, an
					// outbound offset of (10,20), a downstream offset of (50,0) and an input
					// offset of (5,20) give (10+50-5, 20+0-20) = (55,0).
					return (currentNodeOutboundConnector + downstreamNodeOffset - nextNodeConnectorOffset);
				}
				else
					throw new InvalidOperationException(string.Format(@"{0} cannot be connected to {1}.", _ID, NextNode.ID));
			}
			else
				throw new InvalidOperationException(@"Cannot determine offset to next node.");
		}

		public LinkType LinkTypeToNode(EquipmentNodeInfo NextNode)
		{
			if (NextNode != null)
			{
				if (_PermissableDownstreamNodes.ContainsKey(NextNode.ID))
					return _PermissableDownstreamNodes[NextNode.ID].LinkType;
				else
					throw new InvalidOperationException(string.Format(@"{0} cannot be connected to {1}.", _ID, NextNode.ID));
			}
			else
				throw new ArgumentNullException(@"NextNode", @"Cannot determine link type to next node.");
		}
		#endregion

		#region Private Accessors and Methods
		private static Stream GetEmbeddedResourceStream(Assembly assembly, string Identifier)
		{
			// Returns the manifest resource stream itself, taken back from the reader's
			// BaseStream.
			return new StreamReader(assembly.GetManifestResourceStream(Identifier)).BaseStream;
		}

		private static Bitmap GetEmbeddedResourceBitmap(Assembly assembly, string Identifier)
		{
			return new Bitmap(GetEmbeddedResourceStream(assembly, Identifier));
		}

		/// <summary>
		/// A name not present in the connection point list throws KeyNotFoundException, both for
		/// the outbound connector and for the next node's input.
		/// </summary>
		private EquipmentNodeConnectionPoint this [string ConnectionPointID]
		{
			get
			{
				return _ConnectionPointList[ConnectionPointID];
			}
		}
		#endregion

		#region Public Accessors
		public string ID
		{
			get
			{
				return _ID;
			}
		}

		public Bitmap ImageBitmap
		{
			get
			{
				// Loaded on first use from the embedded resource
				// RalnoTo.Questor.Presentation.gfx.Schematic.<ImageFile> and then cached.
				if (_ImageBitmap == null)
				{
					// The resource is looked up in the assembly that contains this class.
					Assembly thisExe = System.Reflection.Assembly.GetExecutingAssembly();
					_ImageBitmap = GetEmbeddedResourceBitmap(thisExe, string.Concat(_cDEFAULT_NAMESPACE, @".gfx.Schematic.", _ImageFilename));
				}

				return _ImageBitmap;
			}
		}
		#endregion

		#region Constructor
		public EquipmentNodeInfo(XmlNode xmlEquipmentNode, XmlNode xmlEquipmentLinkList)
		{
			_ID = xmlEquipmentNode.Attributes.GetNamedItem(_cATTRIBUTE_NAME).Value;
			_ImageFilename = xmlEquipmentNode.SelectSingleNode(_cELEMENT_IMAGE_FILE).InnerText;
			_ImageBitmap = null;

			// Only ConnectionPoint elements directly under ConnectionPoints are read. If there are
			// none, the node has no connection points.
			XmlNodeList xmlConnectorPointNodes = xmlEquipmentNode.SelectNodes(string.Concat(_cELEMENT_CONNECTION_POINTS, @"/", _cELEMENT_CONNECTION_POINT));
			_ConnectionPointList = new Dictionary<string, EquipmentNodeConnectionPoint>(xmlConnectorPointNodes.Count);

			foreach (XmlNode xmlConnectionPointNode in xmlConnectorPointNodes)
			{
				EquipmentNodeConnectionPoint ncp = new EquipmentNodeConnectionPoint(xmlConnectionPointNode);
				_ConnectionPointList.Add(ncp.Name, ncp);
			}

			// The XPath picks the first UpstreamNode whose Type attribute equals this equipment's
			// ID. If there is none, this type has no outbound connector and no permitted
			// downstream nodes.
			XmlNode xmlDownstreamNodeList = xmlEquipmentLinkList.SelectSingleNode(string.Concat(_cELEMENT_UPSTREAM_NODE, @"[@", _cATTRIBUTE_TYPE, "='", _ID, "']"));
			if (xmlDownstreamNodeList != null)
			{
				XmlNodeList xmlAvailableDownstreamTypes = xmlDownstreamNodeList.SelectNodes(_cELEMENT_DOWNSTREAM_NODE);
				_OutboundConnectionPointID = xmlDownstreamNodeList.SelectSingleNode(_cELEMENT_CONNECTOR).InnerText;
				_PermissableDownstreamNodes = new Dictionary<string, DownstreamNodeInfo>(xmlAvailableDownstreamTypes.Count);

				foreach(XmlNode n in xmlAvailableDownstreamTypes)
				{
					DownstreamNodeInfo dni = new DownstreamNodeInfo(n);
					// Keyed by downstream type, so a type listed twice under one UpstreamNode
					// makes Add throw.
					_PermissableDownstreamNodes.Add(dni.DownstreamNodeType, dni);
				}
			}
		}
		#endregion
	}
}
