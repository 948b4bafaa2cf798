/*
 * Builds one EquipmentNodeInfo for each Node child of the equipment list and passes every one of
 * them the same link list. The results are indexed by equipment ID for later lookup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace RalnoTo.Questor.Presentation
{
	// Maintains a list of schematic nodes generated from xml documents.
	internal class EquipmentNodeList
	{
		#region Private Fields
		private const string _cELEMENT_NODE = @"Node";
		private readonly Dictionary<string, EquipmentNodeInfo> _EquipmentNodeList;
		#endregion

		#region Public Properties
		/// <summary>
		/// An ID that was not loaded throws KeyNotFoundException.
		/// </summary>
		public EquipmentNodeInfo this[string ID]
		{
			get
			{
				return _EquipmentNodeList[ID];
			}
		}
		#endregion

		#region Constructors
		public EquipmentNodeList(XmlNode xmlEquipmentNodeList, XmlNode xmlEquipmentLinkList)
		{
			XmlNodeList xmlEquipmentNodes = xmlEquipmentNodeList.SelectNodes(_cELEMENT_NODE);

			_EquipmentNodeList = new Dictionary<string, EquipmentNodeInfo>(xmlEquipmentNodes.Count);
			foreach (XmlNode xmlEquipmentNode in xmlEquipmentNodes)
			{
				EquipmentNodeInfo eni = new EquipmentNodeInfo(xmlEquipmentNode, xmlEquipmentLinkList);
				// Two Node elements with the same Name make Add throw ArgumentException.
				_EquipmentNodeList.Add(eni.ID, eni);
			}
		}
		#endregion
	}
}
