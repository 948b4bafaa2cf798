using System;
using System.Collections.Generic;
using System.Drawing;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// The saved place of one component's node on the schematic, and of its label.
	/// </summary>
	[Serializable]
	public class SchematicPersisterElement
	{
		public SchematicPersisterElement(Rectangle region, string componentID)
			: this(region, Size.Empty, componentID)
		{
		}

		public SchematicPersisterElement(Rectangle region, Size infoBoxOffset, string componentID)
		{
			ComponentID = componentID;
			TopLeftX = region.X;
			TopLeftY = region.Y;
			InfoBoxOffsetX = infoBoxOffset.Width;
			InfoBoxOffsetY = infoBoxOffset.Height;
		}

		public string ComponentID { get; set; }
		public int TopLeftX { get; set; }
		public int TopLeftY { get; set; }
		public int InfoBoxOffsetX { get; set; }
		public int InfoBoxOffsetY { get; set; }

		/// <summary>
		/// Whether the node's label is to be shown.
		/// </summary>
		public bool InfoBoxPresent { get; set; }
	}

	/// <summary>
	/// The saved places of the schematic's nodes, keyed by component ID.
	/// </summary>
	[Serializable]
	public class SchematicPersisterElementList
	{
		private Dictionary<string, SchematicPersisterElement> _SchematicElements = new Dictionary<string, SchematicPersisterElement>();

		/// <summary>
		/// Whether all labels of the schematic are hidden.
		/// </summary>
		public bool HideLabels { get; set; }

		public void Add(string componentID, SchematicPersisterElement element)
		{
			_SchematicElements.Add(componentID, element);
		}

		public Dictionary<string, SchematicPersisterElement> SchematicElements
		{
			get { return _SchematicElements; }
		}
	}

	/// <summary>
	/// The saved label of the link between two components.
	/// </summary>
	[Serializable]
	public class SchematicPersisterLink
	{
		public SchematicPersisterLink(string startComponentID, string endComponentID, bool infoBoxPresent)
			: this(startComponentID, endComponentID, Size.Empty, infoBoxPresent)
		{
		}

		public SchematicPersisterLink(string startComponentID, string endComponentID, Size infoBoxOffset, bool infoBoxPresent)
		{
			StartComponentID = startComponentID;
			EndComponentID = endComponentID;
			InfoBoxOffsetX = infoBoxOffset.Width;
			InfoBoxOffsetY = infoBoxOffset.Height;
			InfoBoxPresent = infoBoxPresent;
		}

		public string StartComponentID { get; set; }
		public string EndComponentID { get; set; }
		public int InfoBoxOffsetX { get; set; }
		public int InfoBoxOffsetY { get; set; }
		public bool InfoBoxPresent { get; set; }
	}

	/// <summary>
	/// The saved links of the schematic, keyed by their start and end component IDs.
	/// </summary>
	[Serializable]
	public class SchematicPersisterLinkList
	{
		private Dictionary<string, SchematicPersisterLink> _SchematicLinks = new Dictionary<string, SchematicPersisterLink>();

		public void Add(string key, SchematicPersisterLink link)
		{
			_SchematicLinks.Add(key, link);
		}

		public Dictionary<string, SchematicPersisterLink> SchematicLinks
		{
			get { return _SchematicLinks; }
		}
	}

	/// <summary>
	/// A saved free-standing comment box of the schematic.
	/// </summary>
	[Serializable]
	public class SchematicPersisterInfoBox
	{
		public SchematicPersisterInfoBox(Size offset, string comment)
		{
			OffsetX = offset.Width;
			OffsetY = offset.Height;
			Comment = comment;
		}

		public int OffsetX { get; set; }
		public int OffsetY { get; set; }
		public string Comment { get; set; }
	}

	/// <summary>
	/// The saved comment boxes of the schematic, in the order they were added.
	/// </summary>
	[Serializable]
	public class SchematicPersisterInfoBoxList
	{
		private List<SchematicPersisterInfoBox> _SchematicInfoBoxes = new List<SchematicPersisterInfoBox>();

		public void Add(SchematicPersisterInfoBox infoBox)
		{
			_SchematicInfoBoxes.Add(infoBox);
		}

		public IEnumerable<SchematicPersisterInfoBox> SchematicInfoBoxes
		{
			get { return _SchematicInfoBoxes; }
		}
	}
}
