using System.Linq;

namespace RalnoTo.Questor.Domain.Component
{
	/// <summary>
	/// The schematic layout of a subsea component: adds, removes and relinks the nodes (items,
	/// commingling manifolds, equipment, simple nodes, the riser) and the links between them in
	/// the owner's sub project. A link is a sub-component of its own, linked from its upstream
	/// node and to its downstream node; a stub link has no downstream node.
	/// </summary>
	public class SubseaConfiguration
	{
		private readonly Subsea _subsea;

		public SubseaConfiguration(Subsea subsea)
		{
			_subsea = subsea;
		}

		private IContainerComponent Container => _subsea;

		#region Nodes

		/// <summary>
		/// Creates the node a schematic tool button names ("WellCluster_06", "WellTemplate_08",
		/// "WellSatellite_Oil", "WellSatellite_Gas", "WellSatellite_Water", "Manifold_Commingling",
		/// "Equipment", "SimpleNode") and adds it to the sub project.
		/// </summary>
		public QFieldDevSubComponent AddSubseaNodeComponent(string nodeTag)
		{
			if (nodeTag == "Equipment")
			{
				return AddSubComponent(SpecificType.SubseaEquipment, InternalConstants.EquipmentName, InternalConstants.EquipmentDisplayName);
			}
			if (nodeTag == "SimpleNode")
			{
				return AddSubComponent(SpecificType.SubseaSimpleNode, InternalConstants.SimpleNodeName, InternalConstants.SimpleNodeDisplayName);
			}
			if (nodeTag == "Manifold_Commingling")
			{
				return AddSubComponent(SpecificType.SubseaManifold, InternalConstants.ComminglingManifoldName, InternalConstants.ComminglingManifoldDisplayName);
			}

			var item = AddSubComponent(SpecificType.SubseaItem, InternalConstants.ItemName, InternalConstants.ItemDisplayName);
			var properties = item.Properties;
			string[] parts = nodeTag.Split('_');
			switch (parts[0])
			{
				case "WellCluster":
					properties[SubseaItem.PropertyName.Type].Parse((int)SubseaConfigItemType.WellCluster);
					properties[SubseaItem.PropertyName.Size].Parse(int.Parse(parts[1]));
					break;
				case "WellTemplate":
					properties[SubseaItem.PropertyName.Type].Parse((int)SubseaConfigItemType.WellTemplate);
					properties[SubseaItem.PropertyName.Size].Parse(int.Parse(parts[1]));
					break;
				default:
					// A satellite holds one well: water or gas injection, else production.
					properties[SubseaItem.PropertyName.Type].Parse((int)SubseaConfigItemType.WellSatellite);
					properties[SubseaItem.PropertyName.Size].Parse(1);
					properties[SubseaItem.PropertyName.ProductionWells].Parse(parts[1] == "Oil" ? 1 : 0);
					properties[SubseaItem.PropertyName.WIWells].Parse(parts[1] == "Water" ? 1 : 0);
					properties[SubseaItem.PropertyName.GIWells].Parse(parts[1] == "Gas" ? 1 : 0);
					break;
			}
			return item;
		}

		/// <summary>
		/// Removes a node and every link attached to it.
		/// </summary>
		public void RemoveSubseaNodeComponent(QFieldDevComponent node, bool refreshMessages)
		{
			foreach (var link in node.InboundLinks.Concat(node.OutboundLinks).OfType<SubseaLink>().ToList())
			{
				RemoveSubseaLink(link);
			}
			_subsea.SubProject.RemoveComponent(node);
		}

		#endregion

		#region Links

		/// <summary>
		/// Creates a link from one node to another.
		/// </summary>
		public QFieldDevSubComponent AddSubseaLink(QFieldDevComponent from, QFieldDevComponent to)
		{
			var link = AddSubComponent(SpecificType.SubseaLink, InternalConstants.LinkName, InternalConstants.LinkDisplayName);
			_subsea.SubProject.CreateLink(from, link);
			_subsea.SubProject.CreateLink(link, to);
			return link;
		}

		public void RemoveSubseaLink(QFieldDevComponent link)
		{
			_subsea.SubProject.RemoveComponent(link);
		}

		/// <summary>Detaches a link from its upstream node.</summary>
		public void BreakLinkage(QFieldDevComponent start, QFieldDevComponent link)
		{
			_subsea.SubProject.RemoveLink(start, link);
		}

		/// <summary>Attaches a link to an upstream node.</summary>
		public void CreateLinkage(QFieldDevComponent start, QFieldDevComponent link)
		{
			_subsea.SubProject.CreateLink(start, link);
		}

		/// <summary>
		/// Hangs a link with no downstream node on a node, so the node keeps an outgoing link while
		/// the real one is being moved.
		/// </summary>
		public void CreateStubLink(QFieldDevComponent start)
		{
			var link = AddSubComponent(SpecificType.SubseaLink, InternalConstants.LinkName, InternalConstants.LinkDisplayName);
			_subsea.SubProject.CreateLink(start, link);
		}

		public void RemoveStubLink(QFieldDevComponent start)
		{
			foreach (var stub in start.OutboundLinks.OfType<SubseaLink>().Where(l => l.IsStub).ToList())
			{
				_subsea.SubProject.RemoveComponent(stub);
			}
		}

		public void MoveSubseaLinkDestination(QFieldDevComponent link, QFieldDevComponent oldEnd, QFieldDevComponent newEnd)
		{
			_subsea.SubProject.RemoveLink(link, oldEnd);
			_subsea.SubProject.CreateLink(link, newEnd);
		}

		#endregion

		#region Riser

		public QFieldDevSubComponent CreateSubseaRiser()
		{
			return AddSubComponent(SpecificType.SubseaRiser, InternalConstants.RiserName, InternalConstants.RiserDisplayName);
		}

		/// <summary>Removes every riser of the layout.</summary>
		public void RemoveSubseaRiser()
		{
			foreach (var riser in _subsea.SubProject.SubComponents.OfType<SubseaRiser>().ToList())
			{
				_subsea.SubProject.RemoveComponent(riser);
			}
		}

		#endregion

		/// <summary>
		/// Creates a sub-component named prefix + the first number no sibling of that prefix uses,
		/// with the alias display prefix + the same number ("Item 3"), and adds it to the sub project.
		/// </summary>
		private QFieldDevSubComponent AddSubComponent(SpecificType type, string namePrefix, string aliasPrefix)
		{
			int number = 1;
			while (_subsea.SubProject.FindComponentByName(namePrefix + number) != null)
			{
				number++;
			}
			var component = Container.CreateSubComponent((int)type, namePrefix + number);
			_subsea.SubProject.AddComponent(component);
			component.Alias = aliasPrefix + number;
			return component;
		}
	}
}
