/*
 * Lays out a CO2 processing unit as a flow diagram on a Schematic. Each main processing unit
 * becomes a node, placed and linked using layout data from two embedded XML resources. Each CO2
 * stream becomes an arrowed link with a running number. BuildSchematic clears the schematic, lays
 * out the chain from the origin and then sets the visible area. The layout data is read once, when
 * the static fields initialise. A missing resource therefore fails on first use of the class, as a
 * TypeInitializationException.
 */
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Collections.Generic;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Presentation {
	public static class Co2ProcessingSchematic {
		public static void Draw(Co2Processing co2Processing, Schematic sch) {
			BuildSchematic(co2Processing, sch);
		}

		/// <summary>
		/// Returns a newly built schematic rather than reusing an existing one.
		/// </summary>
		public static Schematic GetSchematic(Co2Processing co2Processing) {
			var resultSch = new Schematic();
			Draw(co2Processing, resultSch);
			return resultSch;
		}


		/// <summary>
		/// Resource names are namespace-qualified, for example
		/// "RalnoTo.Questor.Presentation.SchematicNodeData.xml". SelectSingleNode with a bare name
		/// matches only the document's root element.
		/// </summary>
		private static EquipmentNodeList ReadSchematicImageInfo(string NodeDataFilename, string LinkDataFilename) {
			var assembly = Assembly.GetExecutingAssembly();
			var strNamespace = _cDEFAULT_NAMESPACE;
			var nodeGraphics = GetEmbeddedResourceXMLDoc(assembly, strNamespace + "." + NodeDataFilename).SelectSingleNode(_cELEMENT_NODE_GRAPHICS);
			var upstreamGraphics = GetEmbeddedResourceXMLDoc(assembly, strNamespace + "." + LinkDataFilename).SelectSingleNode(_cELEMENT_UPSTREAM_NODES);
			return new EquipmentNodeList(nodeGraphics, upstreamGraphics);
		}

		private static Stream GetEmbeddedResourceStream(Assembly assembly, string Identifier) {
			// GetManifestResourceStream returns null for an unknown name, which makes the
			// StreamReader constructor throw ArgumentNullException. Only the underlying stream is
			// returned.
			var resource = new StreamReader(assembly.GetManifestResourceStream(Identifier));

			return resource.BaseStream;
		}

		private static XmlDocument GetEmbeddedResourceXMLDoc(Assembly assembly, string Identifier) {
			var stream = GetEmbeddedResourceStream(assembly, Identifier);
			var doc = new XmlDocument();
			doc.Load(stream);
			// The stream can be closed here because XmlDocument.Load has already read everything
			// into memory.
			stream.Close();
			return doc;
		}

		private static void BuildSchematic(Co2Processing co2Processing, Schematic sch) {
			sch.Clear();

			// The stream counter starts at 1 and is passed by ref so every link gets the next
			// number. Three units give inlet links 1, 2 and 3, and outlet link 4.
			var currentStreamId = 1;
			BuildEquipmentChain(sch, co2Processing.GetMainProcessingEquipment(), new Point(0, 0), ref currentStreamId);

			// Sets the visible top-left corner 20 units above and to the left of the used area,
			// leaving a margin.
			sch.SetVisibleAreaTopLeft(sch.UsedArea.Location - new Size(20, 20));
		}

		private static readonly Font _cFONT_STREAM_LABEL = new Font(FontFamily.GenericSansSerif, 7.0F);
		private static readonly Size _cMINSIZE_STREAM_LABEL = new Size(4, 4);

		/// <summary>
		/// Places each unit in the chain and links it in. The first unit sits at startLocation and
		/// gets a straight inlet link between its own inlet points. Each later unit sits at the
		/// previous location plus OffsetToNode, with a link from the previous outlet using that
		/// pair's link type. Every inlet link carries the current unit's InputCo2Stream. An empty
		/// chain adds nothing and leaves the counter unchanged.
		/// </summary>
		private static void BuildEquipmentChain(Schematic sch, IEnumerable<QFieldDevSubComponent> equipmentChain, Point startLocation, ref int currentStreamId) {
			var normalColor = Color.Goldenrod;
			// The selected colour is the same hue with alpha 70, which makes it translucent.
			var selectedColor = Color.FromArgb(70, normalColor);
			EquipmentNodeInfo lastNodeInfo = null;
			Point? lastLocation = null;
			Node lastNode = null;
			ICo2Equipment common = null;

			foreach(var processingComponent in equipmentChain) {
				// A sub-type without an entry in _equipmentMapping, or an ID missing from the node
				// list, throws here.
				var currentNodeInfo = _EquipmentNodeInfoList[_equipmentMapping[(Co2ProcessingSubComponent)processingComponent.SubComponentSubType]];
				var currentLocation = lastLocation != null && lastNodeInfo != null ? lastLocation.Value + lastNodeInfo.OffsetToNode(currentNodeInfo) : startLocation;
				// The current number is taken before incrementing, so this inlet link gets it.
				var streamId = currentStreamId++;

				var currentNode = AddNodeToSchematic(sch, processingComponent, currentNodeInfo, currentLocation);
				// The cast requires ICo2Equipment. The last unit assigned here supplies the final
				// outlet stream.
				common = (ICo2Equipment)processingComponent;
				if(lastNode != null && lastNodeInfo != null) {
					AddLinkToSchematic(sch, lastNodeInfo.LinkTypeToNode(currentNodeInfo), lastNode.GetConnectionPoint(_cCONNID_GAS_CO2_OUT_START), currentNode.GetConnectionPoint(_cCONNID_GAS_CO2_IN_END), normalColor, selectedColor, streamId, common.InputCo2Stream);
				} else {
					AddLinkToSchematic(sch, LinkType.StraightLine, currentNode.GetConnectionPoint(_cCONNID_GAS_CO2_IN_START), currentNode.GetConnectionPoint(_cCONNID_GAS_CO2_IN_END), normalColor, selectedColor, streamId, common.InputCo2Stream);
				}

				lastNodeInfo = currentNodeInfo;
				lastNode = currentNode;
				lastLocation = currentLocation;
			}

			// lastNode and common are set together in the loop, so common is non-null here.
			if(lastNode != null) {
				AddLinkToSchematic(sch, LinkType.StraightLine, lastNode.GetConnectionPoint(_cCONNID_GAS_CO2_OUT_START), lastNode.GetConnectionPoint(_cCONNID_GAS_CO2_OUT_END), normalColor, selectedColor, currentStreamId++, common.OutputCo2Stream);
			}
		}

		/// <summary>
		/// Adds a node tagged with its equipment and labelled with its alias. Liquefaction nodes
		/// also get an extra red link between their G outlet points, with no number and no stream
		/// tag.
		/// </summary>
		private static Node AddNodeToSchematic(Schematic sch, QFieldDevSubComponent equipment, EquipmentNodeInfo nodeToAdd, Point location) {
			var node = nodeToAdd.AddToSchematic(sch, location);
			node.Tag = equipment;
			var infoBox = node.InfoBox;
			infoBox.Text = equipment.Alias;

			if(nodeToAdd.ID == _cEQUIPID_CO2_LIQUEFACTION) {
				AddLinkToSchematic(sch, LinkType.StraightLine, node.GetConnectionPoint(_cCONNID_G_OUT_START), node.GetConnectionPoint(_cCONNID_G_OUT_END), Color.Red, Color.LightSalmon);
			}

			using(var g = sch.CreateGraphics()) {
				infoBox.Refresh(g);
			}

			// The offset is computed after Refresh, which runs with a graphics context. It shifts
			// the box left by half its width.
			infoBox.Offset = new Size(-infoBox.Width / 2, 0);
			infoBox.Visible = true;

			return node;
		}

		/// <summary>
		/// Creates an arrowed link tagged with the stream, which is null when none is given. A
		/// fixed-size white label that cannot be moved is added only when streamNumber is supplied.
		/// </summary>
		private static void AddLinkToSchematic(Schematic sch, LinkType lnktype, ConnectionPoint start, ConnectionPoint end, Color unselectedColor, Color selectedColor, int? streamNumber = null, Co2Stream stream = null) {
			var link = sch.AddLink(lnktype, start, end);
			link.DirectionArrowhead = Arrowhead.Arrow;
			link.Color = unselectedColor;
			link.ColorWhenSelected = selectedColor;
			link.Tag = stream;

			if(streamNumber != null) {
				var label = link.AddInfoBox();
				label.BaseFont = _cFONT_STREAM_LABEL;
				label.BackColor = Color.White;
				label.MinimumSize = _cMINSIZE_STREAM_LABEL;
				label.Text = streamNumber.ToString();
				label.Movable = false;
				label.Visible = true;
			}
		}
		/// <summary>
		/// Loaded once during static initialisation and shared by all calls.
		/// </summary>
		private static readonly EquipmentNodeList _EquipmentNodeInfoList = ReadSchematicImageInfo(_cSCHEMATIC_NODE_DATA_FILE, _cSCHEMATIC_LINK_DATA_FILE);

		/// <summary>
		/// Maps each processing sub-type to the equipment ID that keys its node layout in
		/// _EquipmentNodeInfoList.
		/// </summary>
		private static readonly IReadOnlyDictionary<Co2ProcessingSubComponent, string> _equipmentMapping = new Dictionary<Co2ProcessingSubComponent, string> {
			{Co2ProcessingSubComponent.Co2Cooling, _cEQUIPID_CO2_COOLING},
			{Co2ProcessingSubComponent.Co2Compression, _cEQUIPID_CO2_COMPRESSION},
			{Co2ProcessingSubComponent.Co2Liquefaction, _cEQUIPID_CO2_LIQUEFACTION},
			{Co2ProcessingSubComponent.Co2Pumping, _cEQUIPID_CO2_PUMPING}
		};

		private const string _cSCHEMATIC_NODE_DATA_FILE = "SchematicNodeData.xml";
		private const string _cSCHEMATIC_LINK_DATA_FILE = "SchematicLinkData.xml";
		private const string _cELEMENT_NODE_GRAPHICS = "NodeGraphics";
		private const string _cDEFAULT_NAMESPACE = "RalnoTo.Questor.Presentation";
		private const string _cELEMENT_UPSTREAM_NODES = "UpstreamNodes";
		private const string _cCONNID_GAS_CO2_IN_START = "GasCo2inStart";
		private const string _cCONNID_GAS_CO2_IN_END = "GasCo2inEnd";
		private const string _cCONNID_GAS_CO2_OUT_START = "GasCo2outStart";
		private const string _cCONNID_GAS_CO2_OUT_END = "GasCo2outEnd";
		private const string _cCONNID_G_OUT_START = "GoutStart";
		private const string _cCONNID_G_OUT_END = "GoutEnd";
		private const string _cEQUIPID_CO2_COOLING = "CO2_Cooling";
		private const string _cEQUIPID_CO2_COMPRESSION = "CO2_Compression";
		private const string _cEQUIPID_CO2_LIQUEFACTION = "CO2_Liquefaction";
		private const string _cEQUIPID_CO2_PUMPING = "CO2_Pumping";
	}
}
