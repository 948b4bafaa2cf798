using System;
using System.Collections.Generic;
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

		#region Generated layout

		/// <summary>
		/// Replaces the layout (items, manifolds, simple nodes, links, risers; loose equipment and
		/// the installation stay) by one generated from the development's inputs: a root manifold
		/// (a riser base under a topsides host, else a tie-back) and as many items of the chosen
		/// type as the wells and spare slots need at the maximum wells per item, each linked to
		/// the root. The wells fill the items in turn: production, water injection, gas
		/// injection, then spare slots.
		/// </summary>
		public void GenerateNewConfiguration(ComponentType outboundComponentType)
		{
			foreach (var component in _subsea.SubProject.SubComponents
				.Where(c => c is SubseaItem || c is SubseaManifold || c is SubseaSimpleNode || c is SubseaLink || c is SubseaRiser)
				.ToList())
			{
				_subsea.SubProject.RemoveComponent(component);
			}

			var root = outboundComponentType == ComponentType.TOPSIDES
				? AddSubComponent(SpecificType.SubseaManifold, InternalConstants.RiserBaseName, InternalConstants.RiserBaseDisplayName)
				: AddSubComponent(SpecificType.SubseaManifold, InternalConstants.TiebackName, InternalConstants.TiebackDisplayName);
			root.Properties[SubseaManifold.PropertyName.Type].Parse((int)(outboundComponentType == ComponentType.TOPSIDES
				? SubseaConfigItemType.RiserBase
				: SubseaConfigItemType.TieBack));

			var properties = ((IQTechnicalEngine)_subsea).Properties;
			Func<string, int> count = name => properties[name].IsNull ? 0 : Math.Max(0, properties[name].ToInt());
			int[] wells = { count("ProductionWells"), count("WaterInjectionWells"), count("GasInjectionWells"), count("SpareSlots") };
			string[] itemWellProperties =
			{
				SubseaItem.PropertyName.ProductionWells, SubseaItem.PropertyName.WIWells,
				SubseaItem.PropertyName.GIWells, SubseaItem.PropertyName.SpareSlots
			};

			var itemType = (SubseaConfigItemType)count("ItemType");
			int wellsPerItem = itemType == SubseaConfigItemType.WellSatellite ? 1 : Math.Max(1, count("MaximumWellsPerItem"));
			int itemCount = (wells.Sum() + wellsPerItem - 1) / wellsPerItem;

			int kind = 0;
			for (int i = 0; i < itemCount; i++)
			{
				var item = AddSubComponent(SpecificType.SubseaItem, InternalConstants.ItemName, InternalConstants.ItemDisplayName);
				var itemProperties = item.Properties;
				itemProperties[SubseaItem.PropertyName.Type].Parse((int)itemType);
				itemProperties[SubseaItem.PropertyName.Size].Parse(wellsPerItem);

				int[] itemWells = new int[wells.Length];
				for (int free = wellsPerItem; free > 0 && kind < wells.Length;)
				{
					int taken = Math.Min(free, wells[kind]);
					itemWells[kind] += taken;
					wells[kind] -= taken;
					free -= taken;
					if (wells[kind] == 0)
					{
						kind++;
					}
				}
				for (int k = 0; k < itemWells.Length; k++)
				{
					itemProperties[itemWellProperties[k]].Parse(itemWells[k]);
				}

				AddSubseaLink(item, root);
			}
		}

		#endregion

		#region Duplication

		private readonly List<QFieldDevComponent> _duplicates = new List<QFieldDevComponent>();

		/// <summary>Starts a duplication of nodes and their links by the schematic.</summary>
		public void PrepareDuplication()
		{
			_duplicates.Clear();
		}

		/// <summary>
		/// Creates an empty component of the original's kind in the sub project; the caller then
		/// copies the original's inputs into it.
		/// </summary>
		public QFieldDevComponent CreateDuplicateComponent(QFieldDevComponent original)
		{
			QFieldDevSubComponent duplicate;
			switch (original)
			{
				case SubseaLink _:
					duplicate = AddSubComponent(SpecificType.SubseaLink, InternalConstants.LinkName, InternalConstants.LinkDisplayName);
					break;
				case SubseaEquipment _:
					duplicate = AddSubComponent(SpecificType.SubseaEquipment, InternalConstants.EquipmentName, InternalConstants.EquipmentDisplayName);
					break;
				case SubseaSimpleNode _:
					duplicate = AddSubComponent(SpecificType.SubseaSimpleNode, InternalConstants.SimpleNodeName, InternalConstants.SimpleNodeDisplayName);
					break;
				case SubseaManifold _:
					duplicate = AddSubComponent(SpecificType.SubseaManifold, InternalConstants.ComminglingManifoldName, InternalConstants.ComminglingManifoldDisplayName);
					break;
				case SubseaItem _:
					duplicate = AddSubComponent(SpecificType.SubseaItem, InternalConstants.ItemName, InternalConstants.ItemDisplayName);
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(original), original.GetType().Name, "A subsea node or link is expected.");
			}
			_duplicates.Add(duplicate);
			return duplicate;
		}

		/// <summary>
		/// Gives a duplicate (whose inputs, alias included, were copied from its original) the
		/// alias its own name numbers it by, such as "Item 4" for SubseaItem4.
		/// </summary>
		public void SetDuplicateComponentAlias(QFieldDevComponent duplicate)
		{
			var prefixes = new[]
			{
				Tuple.Create(InternalConstants.LinkName, InternalConstants.LinkDisplayName),
				Tuple.Create(InternalConstants.EquipmentName, InternalConstants.EquipmentDisplayName),
				Tuple.Create(InternalConstants.SimpleNodeName, InternalConstants.SimpleNodeDisplayName),
				Tuple.Create(InternalConstants.ComminglingManifoldName, InternalConstants.ComminglingManifoldDisplayName),
				Tuple.Create(InternalConstants.ItemName, InternalConstants.ItemDisplayName)
			};
			foreach (var prefix in prefixes)
			{
				if (duplicate.Name.StartsWith(prefix.Item1, StringComparison.Ordinal)
					&& int.TryParse(duplicate.Name.Substring(prefix.Item1.Length), out int number))
				{
					duplicate.Alias = prefix.Item2 + number;
					return;
				}
			}
		}

		/// <summary>Places a duplicate node where the schematic drew it.</summary>
		public void SetDuplicateComponentPosition(QFieldDevComponent duplicate, int x, int y)
		{
			if (duplicate is IComponentSubseaNode node)
			{
				node.NodePositionX = x;
				node.NodePositionY = y;
				node.IsPositionStored = true;
			}
		}

		/// <summary>
		/// Ends each duplicated link where its original ends: at the copy of that node when the
		/// node was duplicated too, else at the node itself. The map is keyed by original ID.
		/// </summary>
		public void LinkDuplicateComponents(Dictionary<string, Tuple<QFieldDevComponent, QFieldDevComponent>> duplicateComponents)
		{
			foreach (var pair in duplicateComponents.Values.Where(p => p.Item1 is SubseaLink).ToList())
			{
				var originalEnd = pair.Item1.OutboundLinks.FirstOrDefault();
				if (originalEnd == null || pair.Item2.OutboundLinks.Count > 0)
				{
					continue;
				}
				var end = duplicateComponents.TryGetValue(originalEnd.ID, out var copies) ? copies.Item2 : originalEnd;
				_subsea.SubProject.CreateLink(pair.Item2, end);
			}
		}

		/// <summary>
		/// Ends a duplication: the drawn layout is the user's, so the development recalculates
		/// from it.
		/// </summary>
		public void FinalizeDuplication()
		{
			if (_duplicates.Count > 0)
			{
				_subsea.UpdateUserSubseaGUIActions();
			}
			_duplicates.Clear();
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
