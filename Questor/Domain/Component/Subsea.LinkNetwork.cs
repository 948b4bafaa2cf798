/*
 * Walks a subsea network of items, manifolds, simple nodes and links, which point to each other
 * through inbound and outbound lists, to derive per-link values. Recursive walks do several jobs:
 * they set flowline design pressures, count wells and slots, add up control tubes along daisy
 * chains and measure distances to the root component. For design pressure, production and test
 * service follow inbound lists and other fluid types follow outbound lists. Pigging support copies
 * flowline counts and diameters from an item with a loop out to its riser link. Pressure-profile
 * passes rerun the riser, daisy-chaining and end-node calculations a counted number of times and
 * clear the two reiteration flags at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
	public partial class Subsea : QFieldDevComponent, IComponentGasLift, IComponentSubsea
	{
		/// <summary>
		/// Gets a link's design pressure by first recursing through every upstream item or
		/// manifold. Production and test service use inbound nodes as upstream, and other types use
		/// outbound nodes. Each recursive call sets the values on the links further upstream, so
		/// the whole upstream branch is filled in before this link.
		/// </summary>
		private double GetFlowlineMaximumPressureForDesignBara(SubseaLink link, FlowlineFluidType flowlineFluidType)
		{
			// 'upstreamMaximumPressureForDesign_bara' is irrelevant here as it will be calculated from downstream manifolds anyway
			double upstreamMaximumPressureForDesign_bara = 0.0;

			// Each call sets the upstream links' flowlines as a side effect. Only the value from
			// the last call is kept.
			foreach (var itemOrManifold in GetUpstreamItemsOrManifolds(link, flowlineFluidType))
				upstreamMaximumPressureForDesign_bara = GetFlowlineMaximumPressureForDesignBara(itemOrManifold, flowlineFluidType);

			return GetFlowlineMaximumPressureForDesignBara(link, flowlineFluidType, upstreamMaximumPressureForDesign_bara);
		}

		/// <summary>
		/// Writes the given pressure to the link's flowline for this fluid type. It then returns
		/// what the flowline holds afterwards, not the argument itself.
		/// </summary>
		private double GetFlowlineMaximumPressureForDesignBara(SubseaLink link, FlowlineFluidType flowlineFluidType, double upstreamMaximumPressureForDesign_bara)
		{
			SetFlowlineMaximumPressureForDesignBara(link, flowlineFluidType, upstreamMaximumPressureForDesign_bara);
			return GetFlowlineFromLink(link, flowlineFluidType).MaximumPressureForDesignBara;
		}

		/// <summary>
		/// Returns nodes of any kind, unfiltered. The overload at GetUpstreamLinks applies the same
		/// direction rule but keeps only SubseaLink entries.
		/// </summary>
		private static IEnumerable<QFieldDevComponent> GetUpstreamItemsOrManifolds(SubseaLink link, FlowlineFluidType flowlineFluidType)
		{
			if (flowlineFluidType == FlowlineFluidType.Production || flowlineFluidType == FlowlineFluidType.TestService)
				return link.InboundLinks;

			return link.OutboundLinks;
		}

		/// <summary>
		/// Yields nothing when the link has no umbilical connections. Otherwise, for each inbound
		/// node, it yields the node and then, depth first, the nodes reached through that node's
		/// inbound SubseaLinks. A branch stops at any link without umbilical connections.
		/// </summary>
		internal IEnumerable<QFieldDevComponent> GetAllDownstreamUmbilicalNodes(SubseaLink link)
		{
			if (!link.UmbilicalConnections) yield break;

			foreach (var node in link.InboundLinks)
			{
				yield return node;

				foreach (var inboundLink in node.InboundLinks.OfType<SubseaLink>())
				{
					var itemsDownstream = GetAllDownstreamUmbilicalNodes(inboundLink);
					foreach (var subsea in itemsDownstream)
					{
						yield return subsea;
					}
				}
			}
		}

		/// <summary>
		/// Requires startLink to have at least one inbound node, because element 0 is read
		/// directly, and only that first node is followed. The walk is depth first in pre-order:
		/// with A fed by item X, X fed by links B and C, and B's item fed by D, it yields B, D, C.
		/// </summary>
		internal IEnumerable<SubseaLink> GetAllUpstreamLinks(SubseaLink startLink)
		{
			var upstreamLinks = startLink.InboundLinks[0].InboundLinks.OfType<SubseaLink>();

			foreach (var upstreamLink in upstreamLinks)
			{
				yield return upstreamLink;

				var allUpstreamLinks = GetAllUpstreamLinks(upstreamLink);

				foreach (var link in allUpstreamLinks)
				{
					yield return link;
				}
			}
		}

		private IEnumerable<SubseaLink> GetAllUpstreamUmbilicalLinks(QFieldDevComponent node)
		{
			foreach (var link in GetAllUpstreamUmbilicalLinksRecursive(node))
			{
				yield return link;
			}
		}

		/// <summary>
		/// Sums umbilical lengths only when the last upstream umbilical link ends at the root
		/// component. For example, links of 2.5 and 4.0 km give 6.5. In every other case, including
		/// no upstream links, it falls back to the configured infield plus tie-back length.
		/// </summary>
		internal double GetUmbilicalDistanceToTieBack_km(QFieldDevComponent node)
		{
			var upstreamLinks = GetAllUpstreamUmbilicalLinks(node);

			if (upstreamLinks.Any())
			{
				// The enumerable is lazy, so Any, Last and Sum each run the recursive walk again.
				// The ?. operator guards only a null list, not an empty one.
				if (upstreamLinks.Last()
					.OutboundLinks?[0] == GetRootComponent())
				{
					return upstreamLinks.Sum(link =>
																	link.UmbilicalLengthKm);
				}

				return InfieldLength_km();
			}
			return InfieldLength_km();
		}

		/// <summary>
		/// Both properties are converted to kilometres before being added.
		/// </summary>
		private double InfieldLength_km()
		{
			return _qPropTE["InfieldFlowlineLength"].ToDouble(QUnitID.Length_Kilometres) + _qPropTE["TieBackLength"].ToDouble(QUnitID.Length_Kilometres);
		}

		/// <summary>
		/// Follows a single chain: the first outbound node of the link, then the first non-stub
		/// SubseaLink leaving that node, and so on. The chain ends at a stub or at a node with no
		/// such link. The start link itself is never yielded.
		/// </summary>
		private IEnumerable<SubseaLink> GetAllDownstreamLinks(SubseaLink startLink)
		{
			if (startLink.IsStub) yield break;

			var downstreamMultiPhaseCombiner = startLink.OutboundLinks[0];
			var nextDownstreamLink = downstreamMultiPhaseCombiner.OutboundLinks.OfType<SubseaLink>()
				.FirstOrDefault(l => !l.IsStub);
			if (nextDownstreamLink != null)
			{
				yield return nextDownstreamLink;
				var eventualDownstreamLinks = GetAllDownstreamLinks(nextDownstreamLink);

				foreach (var link in eventualDownstreamLinks)
				{
					yield return link;
				}
			}
		}

		/// <summary>
		/// Returns 0 when the link itself ends at the root. Otherwise it sums the flowline lengths
		/// of the links after this one, only if the chain reaches the root. For example, L leads to
		/// M (3 km), which leads to N (5 km), which ends at the root, giving 8 km. Chains that stop
		/// elsewhere use the infield plus tie-back length.
		/// </summary>
		internal double GetDistanceToTieBack_km(SubseaLink link)
		{
			if (link.OutboundLinks?[0] == GetRootComponent()) return 0;

			var downstreamLinks = GetAllDownstreamLinks(link);
			if (downstreamLinks.Any())
			{
				if (downstreamLinks.Last()
					.OutboundLinks?[0] == GetRootComponent())
				{
					return downstreamLinks.Sum(l =>
																			l.FlowlineLengthKm);
				}

				return InfieldLength_km();
			}
			return InfieldLength_km();
		}

		/// <summary>
		/// Takes the maximum design pressure over the component's upstream links, recursing through
		/// each one. For example, links at 150 and 210 bara give 210. A component with no upstream
		/// links gives 0.
		/// </summary>
		private double GetFlowlineMaximumPressureForDesignBara(QFieldDevComponent itemOrManifold, FlowlineFluidType flowlineFluidType)
		{
			double maxPressureForDesign_bara = 0.0;

			var links = GetUpstreamLinks(itemOrManifold, flowlineFluidType);
			foreach (var link in links)
			{
				maxPressureForDesign_bara = Math.Max(GetFlowlineMaximumPressureForDesignBara(link, flowlineFluidType), maxPressureForDesign_bara);
			}

			return maxPressureForDesign_bara;
		}

		private static IEnumerable<SubseaLink> GetUpstreamLinks(QFieldDevComponent itemOrManifold, FlowlineFluidType flowlineFluidType)
		{
			if (flowlineFluidType == FlowlineFluidType.Production || flowlineFluidType == FlowlineFluidType.TestService)
				return itemOrManifold.InboundLinks.OfType<SubseaLink>();

			return itemOrManifold.OutboundLinks.OfType<SubseaLink>();
		}

		private void SetFlowlineMaximumPressureForDesignBara(SubseaLink link, FlowlineFluidType flowlineFluidType, double maximumPressureForDesign_bara)
		{
			GetFlowlineFromLink(link, flowlineFluidType).SetMaximumPressureForDesignBara(maximumPressureForDesign_bara);
		}

		/// <summary>
		/// Applies to every link in the sub-project. keepTyped is passed through to each link
		/// unchanged.
		/// </summary>
		private void ResetFlowlineMaximumPressureForDesign(bool keepTyped = false)
		{
			foreach (var subseaLink in SubProject.SubComponents.OfType<SubseaLink>())
			{
				subseaLink.ResetFlowlineMaximumPressureForDesign(keepTyped);
			}
		}

		private void ResetFlowlineTemperatures()
		{
			foreach (var subseaLink in SubProject.SubComponents.OfType<SubseaLink>())
			{
				subseaLink.ResetFlowlineTemperature();
			}
		}

		/// <summary>
		/// A daisy chain starts at a flow combiner that has outgoing links but nothing coming in.
		/// </summary>
		private IList<QFieldDevComponent> ItemsAtStartOfDaisyChain()
		{
			List<QFieldDevComponent> results = new List<QFieldDevComponent>();

			foreach (QFieldDevSubComponent component in SubProject.SubComponents)
			{
				if (IsFlowCombiner(component) && component.OutboundLinks.Count > 0 && component.InboundLinks.Count == 0)
				{
					results.Add(component);
				}
			}

			return results;
		}

		/// <summary>
		/// A component counts as a chain end when three things hold. It is a flow combiner, and its
		/// first outbound link (if not a stub) does not lead to another combiner. At least one of
		/// its inbound links starts at a combiner. Only the first outbound link is examined, and
		/// each inbound link must have an inbound node.
		/// </summary>
		private IList<QFieldDevComponent> ItemsAtEndOfDaisyChain()
		{
			List<QFieldDevComponent> results = new List<QFieldDevComponent>();
			bool foundInboundLinkFlag;
			bool foundOutboundItemFlag;

			foreach (QFieldDevSubComponent component in SubProject.SubComponents)
			{
				foundInboundLinkFlag = false;
				foundOutboundItemFlag = false;

				if (IsFlowCombiner(component))
				{
					// Check to see if there is another SubseaItem that this one connects to, if so it isn't the last one
					if (component.OutboundLinks.Count > 0 && component.OutboundLinks[0] is SubseaLink link && !link.IsStub)
					{
						// The first outbound node of a non-stub link is expected to exist here.
						QFieldDevComponent nextItem = link.OutboundLinks[0];

						if (IsFlowCombiner(nextItem))
							foundOutboundItemFlag = true;
					}

					// Last one happens to be subsea item but doesn't connect to another subsea item ie just Links or Manifolds upstream
					if (!foundOutboundItemFlag)
					{
						// Look upstream until you find it or don't find it
						if (component.InboundLinks.Count > 0)
						{
							foreach (QFieldDevComponent inboundLink in component.InboundLinks)
							{
								// Takes the node at the far end of the inbound link.
								QFieldDevComponent inboundItem = inboundLink.InboundLinks[0];

								if (IsFlowCombiner(inboundItem))
								{
									foundInboundLinkFlag = true;
									break;
								}
							}
						}

						// Looked upstream for an inbound item - if there was one this must be the last one of a daisy chain
						if (foundInboundLinkFlag)
						{
							if (!foundOutboundItemFlag)
							{
								results.Add(component);
							}
						}
					}
				}
			}

			return results;
		}

		/// <summary>
		/// Both upstream tube counters are zeroed first, because the recursive pass adds to them
		/// with +=. Running it twice without this reset would double the counts. Tube sizes are not
		/// reset here; they can only grow through Math.Max.
		/// </summary>
		private void CalculateDirectHydraulicControlUpstreamTubeNumbersForEachLink(IList<QFieldDevComponent> daisyChainStartItems)
		{
			// Set default values for all links
			foreach (QFieldDevComponent node in SubProject.SubComponents)
			{
				if (node is SubseaLink)
				{
					(node as SubseaLink).NumberOfControlTubesUpstreamFromThisLink = 0;
					(node as SubseaLink).NumberOfSecondaryControlTubesUpstreamFromThisLink = 0;
				}
			}

			// Machinery to propagate Control tube sizes and numbers through the daisy chain.
			foreach (QFieldDevComponent item in daisyChainStartItems)
			{
				// The typed foreach casts each outbound entry, so every outbound entry of a start
				// item must be a SubseaLink.
				foreach (SubseaLink startLink in item.OutboundLinks)
				{
					CalculateDirectHydraulicControlUpstreamTubeNumbersFromThisLink(startLink);
				}
			}
		}

		/// <summary>
		/// Passes this link's running tube total on to the links that leave each flow combiner at
		/// its outbound end, then recurses from those links. Tube sizes are passed on as a maximum,
		/// so a downstream link never ends up with a smaller tube than a link that feeds it.
		/// </summary>
		private void CalculateDirectHydraulicControlUpstreamTubeNumbersFromThisLink(SubseaLink Link)
		{
			// Pick up values from current link, they will cascade upwards
			double childLinkControlTubeSizeIn = Link.ControlTubeSizeIn;
			// For example, with 0 tubes counted so far and 3 direct tubes on this link, the total
			// of 3 is added to each next link. A next link with 2 direct tubes then passes 5
			// further on.
			int childLinkControlTubesFromThisLink = Link.NumberOfControlTubesUpstreamFromThisLink + Link.NumberDirectHydraulicControlTubes;   // count this link plus what has been already calculated through this link upstream

			double childLinkSecondaryControlTubeSizeIn = Link.SecondaryControlTubeSizeIn;
			int childLinkSecondaryControlTubesFromThisLink = Link.NumberOfSecondaryControlTubesUpstreamFromThisLink + Link.NumberDirectHydraulicSecondaryControlTubes;   // count this link plus what has been already calculated through this link upstream

			foreach (QFieldDevComponent inboundMultiPhaseCombiner in Link.OutboundLinks) // because multiple links can meet at this point
			{
				if (IsFlowCombiner(inboundMultiPhaseCombiner))
				{
					// As at the start items, every outbound entry of the combiner is cast to
					// SubseaLink.
					foreach (SubseaLink aInboundLink in inboundMultiPhaseCombiner.OutboundLinks)
					{
						// sum my tubes
						aInboundLink.NumberOfControlTubesUpstreamFromThisLink += childLinkControlTubesFromThisLink;
						// then increase my control tube size to allow for the flow that I won't carry from this link upstream
						double thisLinkControlTubeSize = aInboundLink.DirectHydraulicControlTubeSizeToUseIn;
						aInboundLink.DirectHydraulicControlTubeSizeToUseIn = Math.Max(childLinkControlTubeSizeIn, thisLinkControlTubeSize);

						// Same for Secondary tubes
						aInboundLink.NumberOfSecondaryControlTubesUpstreamFromThisLink += childLinkSecondaryControlTubesFromThisLink;
						// then increase my control tube size to allow for the flow that I won't carry from this link upstream
						double thisLinkSecondaryControlTubeSize = aInboundLink.DirectHydraulicSecondaryControlTubeSizeToUseIn;
						aInboundLink.DirectHydraulicSecondaryControlTubeSizeToUseIn = Math.Max(childLinkSecondaryControlTubeSizeIn, thisLinkSecondaryControlTubeSize);

						// Note:- have to recalculate all the Umbilicals upstream as we go along
						aInboundLink.CalculateUmbilicals();

						// The recursion runs after the counts and sizes are updated, so the next
						// link passes on totals that already include this contribution.
						CalculateDirectHydraulicControlUpstreamTubeNumbersFromThisLink(aInboundLink);
					}
				}
			}
		}

		/// <summary>
		/// Fills two counts on every link. The first uses each item's Size. The second passes
		/// false, so it uses ProductionWellsAndSpareSlots instead.
		/// </summary>
		private void CalculateNumberOfWellsAndSlotsDownstreamFromEachLink()
		{
			foreach (QFieldDevComponent node in SubProject.SubComponents)
			{
				if (node is SubseaLink)
				{
					SubseaLink tmpLink = (SubseaLink)node;

					bool includeInjectionWells = true;
					tmpLink.NumberOfWellsAndSlotsUpstreamFromThisLink = CalculateNumberOfWellsAndSlotsUpstreamFromALink(tmpLink, includeInjectionWells);

					bool includeProductionWells = false;
					tmpLink.NumberOfProductionWellsAndSlotsUpstreamFromThisLink = CalculateNumberOfWellsAndSlotsUpstreamFromALink(tmpLink, includeProductionWells);
				}
			}
		}

		/// <summary>
		/// A stub link counts 0. For each inbound node, it adds the counts from the SubseaLinks
		/// feeding that node, then the node's own figure if it is a SubseaItem. Manifolds
		/// contribute only through the links that feed them. For example, item Size 4 fed by a link
		/// from an item of Size 2 gives 6.
		/// </summary>
		private int CalculateNumberOfWellsAndSlotsUpstreamFromALink(SubseaLink LinkSubComponent, bool includeInjectionWells)
		{
			int wellsSlots = 0;

			if (!LinkSubComponent.IsStub)
			{
				foreach (QFieldDevComponent node in LinkSubComponent.InboundLinks) // note there can be only one (should be). Unless some one resets canvas and doesnt recalculate
				{
					if (node.InboundLinks.Count > 0)
					{
						foreach (QFieldDevComponent upstreamNodeLink in node.InboundLinks)
						{
							if (upstreamNodeLink is SubseaLink)
							{
								SubseaLink tmpUpstreamLink = (SubseaLink)upstreamNodeLink;
								wellsSlots += CalculateNumberOfWellsAndSlotsUpstreamFromALink(tmpUpstreamLink, includeInjectionWells);
							}
						}
					}

					if (node is SubseaItem)
					{
						SubseaItem tmpItem = (SubseaItem)node;

						if (includeInjectionWells)
							wellsSlots += tmpItem.Size;
						else
							wellsSlots += tmpItem.ProductionWellsAndSpareSlots;
					}
				}
			}

			return wellsSlots;
		}

		/// <summary>
		/// Uses the same walk as the wells and slots count, but adds each item's WellsServiced.
		/// </summary>
		internal int CalculateNumberOfServicedWellsAndSlotsServicedUpstreamFromALink(SubseaLink linkSubComponent)
		{
			int wellsSlots = 0;

			if (!linkSubComponent.IsStub)
			{
				foreach (QFieldDevComponent node in linkSubComponent.InboundLinks)
				{
					wellsSlots += node
						.InboundLinks
						.OfType<SubseaLink>()
						.Sum(subseaLink =>
										CalculateNumberOfServicedWellsAndSlotsServicedUpstreamFromALink(subseaLink)); // note there can be only one (should be). Unless some one resets canvas and doesnt recalculate

					if (node is SubseaItem)
					{
						SubseaItem tmpItem = (SubseaItem)node;

						wellsSlots += tmpItem.WellsServiced;
					}
				}
			}

			return wellsSlots;
		}

		/// <summary>
		/// Injection wells are the sum of water injection and gas injection wells.
		/// </summary>
		internal int CalculateNumberOfInjectionWellsUpstreamFromALink(SubseaLink link)
		{
			return CalculateNumberOfWellsUpstreamFromALink(link, FlowlineFluidType.WaterInjection) + CalculateNumberOfWellsUpstreamFromALink(link, FlowlineFluidType.GasInjection);
		}

		/// <summary>
		/// Follows the same recursive walk as the wells and slots count, summing
		/// NumberOfWellsByFluidType for each item. Asked for gas lift, an item that has a gas lift
		/// line also adds its production well count.
		/// </summary>
		internal int CalculateNumberOfWellsUpstreamFromALink(SubseaLink link, FlowlineFluidType fluidType)
		{
			int count = 0;

			if (!link.IsStub)
			{
				foreach (QFieldDevComponent node in link.InboundLinks)
				{
					count += node
							.InboundLinks
							.OfType<SubseaLink>()
							.Sum(l =>
											CalculateNumberOfWellsUpstreamFromALink(l, fluidType));

					switch (node )
					{
						case SubseaItem subseaItem :
							{
								count += subseaItem.NumberOfWellsByFluidType(fluidType);

								if (subseaItem.HasAGasLiftLine && (fluidType == FlowlineFluidType.GasLift))
								{
									count += subseaItem.NumberOfWellsByFluidType(FlowlineFluidType.Production);
								}

							}
							break;
					}
				}
			}

			return count;
		}

		/// <summary>
		/// Repeats the passes as many times as the three counters add up to; 0 means no pass runs.
		/// Each pass runs, in this order: the commingling flow (only while the HIPPS flag is set),
		/// the riser part 1, the daisy chaining, the riser part 2 and the end nodes. Both flags are
		/// cleared afterwards, even when no pass ran.
		/// </summary>
		private void CheckIfPressureProfileReiterationIsRequired()
		{
			int numberOfIterations = CalculateNumberOfPressureProfileReiterations();
			for (var i = 0; i < numberOfIterations; i++)
			{
				if (_isHippsPressureProfileReiterationRequired)
					CalculateFlowThroughComminglingManifolds();

				CalculateRiserPart1();
				UpdateDaisyChaining();
				CalculateRiserPart2();
				CalculateLinkEndNodes();
			}

			_isPressureProfileReiterationRequired = false;
			_isHippsPressureProfileReiterationRequired = false;
		}

		private int CalculateNumberOfPressureProfileReiterations()
		{
			return NumberOfReiterationsDueToCommingling +
						 NumberOfReiterationsDueToUserChanges +
						 NumberOfReiterationsDueToHipps;
		}

		/// <summary>
		/// HIPPS selection is refreshed on both ends of the link before any pressure work. One
		/// riser part 1 and daisy-chaining pass runs before the counted reiterations. The general
		/// flag set here is cleared again before this call returns.
		/// </summary>
		internal void CalculatePressureProfileDueToUserChanges(SubseaLink link)
		{
			CalculateHippsInItemOrManifolds(link);

			_isPressureProfileReiterationRequired = true;
			_isHippsPressureProfileReiterationRequired = link.IsHippsSelected;

			CalculateRiserPart1();
			UpdateDaisyChaining();
			CheckIfPressureProfileReiterationIsRequired();
		}

		/// <summary>
		/// Refreshes the inbound ends first, then the outbound ends. Ends that are not
		/// IItemOrManifold are skipped.
		/// </summary>
		private static void CalculateHippsInItemOrManifolds(SubseaLink link)
		{
			CalculateHippsInUpstreamItemOrManifold(link);
			CalculateHippsInDownstreamItemOrManifold(link);
		}

		private static void CalculateHippsInUpstreamItemOrManifold(SubseaLink link)
		{
			foreach (IItemOrManifold itemOrManifold in link.InboundLinks.OfType<IItemOrManifold>())
			{
				itemOrManifold.CalculateIsHippsSelected();
			}
		}

		private static void CalculateHippsInDownstreamItemOrManifold(SubseaLink link)
		{
			foreach (IItemOrManifold itemOrManifold in link.OutboundLinks.OfType<IItemOrManifold>())
			{
				itemOrManifold.CalculateIsHippsSelected();
			}
		}

		private void SetHippsFlagToCurrentSelection()
		{
			// The HIPPS reiteration flag simply mirrors the current "Hipps" property.
			_isHippsPressureProfileReiterationRequired = _qPropTE["Hipps"].ToBoolean();
			// The flags can't be reset here because this gets called prior to the actual calculation. They need to be reset once the calculation has happened.
		}

		/// <summary>
		/// Counts only SubseaItem components whose pigging loop flag is set.
		/// </summary>
		internal int CalculateNumberOfPiggingLoops()
		{
			int PiggingLoops = 0;
			foreach (SubseaItem item in SubProject.SubComponents.OfType<SubseaItem>())
			{
				if (item.IsPiggingLoopPresent)
				{
					PiggingLoops++;
				}
			}
			return PiggingLoops;
		}

		/// <summary>
		/// Returns false at a commingling manifold. Only the first outbound SubseaLink is examined,
		/// because the loop returns on its first pass. That link must have an outbound node and at
		/// least one production flowline, and then the walk recurses into that node; otherwise the
		/// result is false. A node with no outbound SubseaLink ends the walk with true.
		/// </summary>
		internal bool IsLoopToRiserThroughPiggingPossible(QFieldDevComponent itemOrManifold)
		{
			if (Manifolding.IsComminglingManifold(itemOrManifold))
				return false;

			foreach (SubseaLink link in itemOrManifold.OutboundLinks.OfType<SubseaLink>())
			{
				if (link.OutboundLinks.Any() && link.GetNumberOfFlowlines(FlowlineFluidType.Production) > 0)
				{
					var nextItemOrManifold = link.OutboundLinks.FirstOrDefault();
					return IsLoopToRiserThroughPiggingPossible(nextItemOrManifold); // recurse through the blue line
				}

				return false;
			}

			return true;
		}

		/// <summary>
		/// Does nothing unless the sub-project's "Pigging" property is true. Each item with a loop
		/// is handled separately.
		/// </summary>
		private void SetThroughPigging()
		{
			if (_qPropTE["Pigging"].ToBoolean())
			{
				foreach (SubseaItem item in SubProject.SubComponents.OfType<SubseaItem>())
				{
					if (item.IsPiggingLoopPresent)
					{
						SetThroughPiggingLoopToRiser(item);
					}
				}
			}
		}

		/// <summary>
		/// The set is built first, so the riser link can be picked from the complete collection
		/// before any flowline is changed.
		/// </summary>
		private void SetThroughPiggingLoopToRiser(SubseaItem itemWithLoop)
		{
			HashSet<SubseaLink> piggableLinks = new HashSet<SubseaLink>();
			BuildThroughPiggableLinksCollection(piggableLinks, itemWithLoop);

			ThroughPigLinks(piggableLinks);
		}

		/// <summary>
		/// Walks outbound depth first from the node, adding each SubseaLink and recursing into
		/// every ILinkEndNode at its outbound end. The HashSet keeps a link reached along two paths
		/// only once. The node must be a QFieldDevComponent for the cast.
		/// </summary>
		private void BuildThroughPiggableLinksCollection(HashSet<SubseaLink> piggableLinks, ILinkEndNode linkEndNode)
		{
			foreach (SubseaLink link in ((QFieldDevComponent)linkEndNode).OutboundLinks.OfType<SubseaLink>())
			{
				piggableLinks.Add(link);
				foreach (ILinkEndNode node in link.OutboundLinks.OfType<ILinkEndNode>())
				{
					BuildThroughPiggableLinksCollection(piggableLinks, node);
				}
			}
		}

		private void ThroughPigLinks(IEnumerable<SubseaLink> piggableLinks)
		{
			// The last link enumerated from the set is taken as the link to the riser. Last throws
			// InvalidOperationException when the item with the loop has no outbound SubseaLink.
			SubseaLink linkToRiser = piggableLinks.Last();

			foreach (SubseaLink pl in piggableLinks)
			{
				// Set the minimum flowline number for the links between the item with the loop and the link to the riser because a bypass loop is present.
				if (pl != linkToRiser)
				{
					// The riser link keeps its own flowline count. Every other link in the set
					// gets the minimum count.
					SetMinimumProductionFlowlineNumber(pl);
				}

				// Set the diameter to the one of the link to the riser
				SetProductionFlowlineDiameter(pl, linkToRiser);
			}
		}

		/// <summary>
		/// For example, a link with a test service line gets 1 production flowline, and one without
		/// gets 2.
		/// </summary>
		private static void SetMinimumProductionFlowlineNumber(SubseaLink throughPiggableLink)
		{
			SubseaFlowline flowline = throughPiggableLink.GetFlowlineFromFluidType(FlowlineFluidType.Production);

			const int onlyOneLineOfProductionFlowlinePerLink_cb = 1;
			const int twoProductionFlowlinesForLoop_cb = 2;

			// without a test service line a second production flowline is needed to close the loop
			int numberOfFlowlines = onlyOneLineOfProductionFlowlinePerLink_cb;
			if (!throughPiggableLink.HasATestServiceLine)
			{
				numberOfFlowlines = twoProductionFlowlinesForLoop_cb;
			}

			flowline.NumberOfFlowlines = numberOfFlowlines;
		}

		/// <summary>
		/// Also runs for the riser link itself, which leaves its own diameter unchanged. The test
		/// service line, when present, takes the same diameter as production.
		/// </summary>
		private static void SetProductionFlowlineDiameter(SubseaLink throughPiggableLink, SubseaLink linkToRiser)
		{
			double diameter_in = linkToRiser.GetFlowlineFromFluidType(FlowlineFluidType.Production).Diameter_in;
			throughPiggableLink.GetFlowlineFromFluidType(FlowlineFluidType.Production).Diameter_in = diameter_in;

			if (throughPiggableLink.HasATestServiceLine)
			{
				throughPiggableLink.GetFlowlineFromFluidType(FlowlineFluidType.TestService).Diameter_in = diameter_in;
			}
		}

		/// <summary>
		/// Checks the link's own inbound nodes first. It then checks every link returned by
		/// GetAllUpstreamLinks, which reads the link's first inbound node directly.
		/// </summary>
		private bool IsLinkDownstreamFromPiggingLoop(SubseaLink link)
		{
			bool InspectOneLink(SubseaLink l)
			{
				foreach (ILinkEndNode node in l.InboundLinks.OfType<ILinkEndNode>())
				{
					if (IsPiggingLoopPresent(node))
						return true;
				}

				return false;
			}

			if (InspectOneLink(link)) return true;

			var allUpstreamLinks = GetAllUpstreamLinks(link);

			foreach (var l in allUpstreamLinks)
			{
				if (InspectOneLink(l))
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Returns false for any node that is not a SubseaItem.
		/// </summary>
		private bool IsPiggingLoopPresent(ILinkEndNode linkEndNode)
		{
			bool isPiggingLoopPresent = false;

			if (linkEndNode is SubseaItem)
			{
				SubseaItem subseaItem = (SubseaItem)linkEndNode;
				isPiggingLoopPresent = subseaItem.IsPiggingLoopPresent;
			}

			return isPiggingLoopPresent;
		}

		/// <summary>
		/// Recalculates every item, manifold and simple node in the sub-project. Each of them must
		/// implement IQTechnicalEngine for the cast.
		/// </summary>
		private void CalculateLinkEndNodes()
		{
			foreach (
				var component in
					SubProject.SubComponents.Where(
						component =>
							(component is SubseaItem || component is SubseaManifold || component is SubseaSimpleNode)))
			{
				((IQTechnicalEngine)component).Calculate();
			}
		}

		/// <summary>
		/// Adds up the flow of each inbound link in thousand barrels per day and converts the total
		/// to barrels per day. For example, 1.2 plus 0.8 gives 2.0, which becomes 2000 bbl/d. Fluid
		/// types other than production and water injection throw, but only when at least one
		/// inbound SubseaLink exists; otherwise the result is 0.
		/// </summary>
		internal double CalculateInboundLiquidFlowlBblPerDay(SubseaItem item, FlowlineFluidType flowlineFluidType)
		{
			double totalInboundLiquidFlowratePerDay = 0;
			foreach (SubseaLink link in item.InboundLinks.OfType<SubseaLink>())
			{
				switch (flowlineFluidType)
				{
					case FlowlineFluidType.Production:
						totalInboundLiquidFlowratePerDay += link.GetTotalHCLiquidFlowMbblPerDay(FlowlineFluidType.Production);
						break;
					case FlowlineFluidType.WaterInjection:
						totalInboundLiquidFlowratePerDay += link.GetTotalWaterFlowMbblPerDay(FlowlineFluidType.WaterInjection);
						break;

					default:
						throw new ArgumentOutOfRangeException(flowlineFluidType.ToString(), "Unhandled flowline fluid type in Subsea CalculateLiquidFlowPerWellMbblPerDay()");
				}
			}
			return CoreUnitDatabase.Convert(CoreUnitCategoryID.LiquidVolumeFlow, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day, QUnitID.Liquid_volume_flow_Barrels_per_day, totalInboundLiquidFlowratePerDay);
		}

		/// <summary>
		/// Adds up each inbound link's gas flow in MMscf/d, with no unit conversion. As with the
		/// liquid version, an unhandled type throws only if there is an inbound SubseaLink.
		/// </summary>
		internal double CalculateInboundGasFlowMmScfPerDay(SubseaItem item, FlowlineFluidType flowlineFluidType)
		{
			double totalInboundGasFlowratePerDay = 0;
			foreach (SubseaLink link in item.InboundLinks.OfType<SubseaLink>())
			{
				switch (flowlineFluidType)
				{
					case FlowlineFluidType.Production:
						totalInboundGasFlowratePerDay += link.GetTotalGasFlowMMScfPerDay(flowlineFluidType);
						break;

					case FlowlineFluidType.GasInjection:
						totalInboundGasFlowratePerDay += link.GetTotalGasFlowMMScfPerDay(flowlineFluidType);
						break;

					default:
						throw new ArgumentOutOfRangeException(flowlineFluidType.ToString(), "Unhandled flowline fluid type in Subsea CalculateGasFlowPerWellMMScfPerDay()");
				}
			}
			return totalInboundGasFlowratePerDay;
		}

		/// <summary>
		/// For a commingling manifold, the total comes from its related link when one is found.
		/// Otherwise the sub-project's flow property is used. The total is split evenly over the
		/// wells of the required type upstream; for example, 12 Mbbl/d over 4 wells gives 3. With
		/// no such wells the result is 0. Unhandled types throw before wells are counted.
		/// </summary>
		internal double CalculateLiquidFlowPerWellForAManifoldMbblPerDay(QFieldDevComponent manifold, FlowlineFluidType flowlineFluidType)
		{
			SubseaLink relatedLink = null;
			if (Manifolding.IsComminglingManifold(manifold))
			{
				relatedLink = GetRelatedLink(manifold);
			}

			double totalHCLiquidFlowRatePerDay;
			switch (flowlineFluidType)
			{
				case FlowlineFluidType.Production:
					if (relatedLink != null)
					{
						totalHCLiquidFlowRatePerDay = relatedLink.GetTotalHCLiquidFlowMbblPerDay(FlowlineFluidType.Production);
					}
					else
					{
						totalHCLiquidFlowRatePerDay = _qPropTE["ProductionHCLiquidFlow"].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
					}
					break;

				case FlowlineFluidType.WaterInjection:
					if (relatedLink != null)
					{
						totalHCLiquidFlowRatePerDay = relatedLink.GetTotalWaterFlowMbblPerDay(FlowlineFluidType.WaterInjection);
					}
					else
					{
						totalHCLiquidFlowRatePerDay = _qPropTE["WaterInjectionFlow"].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
					}
					break;

				default:
					throw new ArgumentOutOfRangeException(flowlineFluidType.ToString(), "Unhandled flowline fluid type in CalculateLiquidFlowPerWellForAManifoldMbblPerDay()");
			}

			double flowRateDividedBetweenWells = 0;
			double numberOfWellsOfTheRequiredType = Manifolding.CalculateNumberOfWellsOfRequiredTypeUpstreamFromItemOrManifold(manifold, flowlineFluidType);
			if (numberOfWellsOfTheRequiredType > 0)
			{
				flowRateDividedBetweenWells = totalHCLiquidFlowRatePerDay / numberOfWellsOfTheRequiredType;
			}

			return flowRateDividedBetweenWells;
		}

		/// <summary>
		/// Follows the same pattern as the liquid version, in MMscf/d. The total comes from the
		/// related link or from the gas flow properties, and is divided by the well count, with 0
		/// when there are no wells.
		/// </summary>
		internal double CalculateGasFlowPerWellForAManifoldMmScfPerDay(QFieldDevComponent manifold, FlowlineFluidType flowlineFluidType)
		{
			SubseaLink relatedLink = null;
			if (Manifolding.IsComminglingManifold(manifold))
			{
				relatedLink = GetRelatedLink(manifold);
			}

			double totalGasFlowRatePerDay = 0;

			switch (flowlineFluidType)
			{
				case FlowlineFluidType.Production:
					if (relatedLink != null)
					{
						totalGasFlowRatePerDay = relatedLink.GetTotalGasFlowMMScfPerDay(flowlineFluidType);
					}
					else
					{
						totalGasFlowRatePerDay = _qPropTE["ProductionGasFlow"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
					}
					break;

				case FlowlineFluidType.GasInjection:
					if (relatedLink != null)
					{
						totalGasFlowRatePerDay = relatedLink.GetTotalGasFlowMMScfPerDay(flowlineFluidType);
					}
					else
					{
						totalGasFlowRatePerDay = _qPropTE["GasInjectionFlow"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
					}
					break;

				default:
					throw new ArgumentOutOfRangeException(flowlineFluidType.ToString(), "Unhandled flowline fluid type in CalculateLiquidFlowPerWellForAManifoldMbblPerDay()");
			}

			double flowRateDividedBetweenWells = 0;
			double numberOfWellsOfTheRequiredType = Manifolding.CalculateNumberOfWellsOfRequiredTypeUpstreamFromItemOrManifold(manifold, flowlineFluidType);
			if (numberOfWellsOfTheRequiredType > 0)
			{
				flowRateDividedBetweenWells = totalGasFlowRatePerDay / numberOfWellsOfTheRequiredType;
			}

			return flowRateDividedBetweenWells;
		}

		/// <summary>
		/// True only for a SubseaItem whose first outbound link is a non-stub SubseaLink and which
		/// has an inbound SubseaLink carrying the given fluid that the item itself lacks. The first
		/// outbound entry must exist and be a SubseaLink for the cast. The search stops at the
		/// first match, and unknown types throw only once an inbound link is reached.
		/// </summary>
		private bool IsItemActingAsAManifoldOnly(QFieldDevComponent Component, FlowlineFluidType FluidType)
		{
			bool hasnot = false;

			if (Component is SubseaItem)
			{
				SubseaItem item = (SubseaItem)Component;
				if (!((SubseaLink)item.OutboundLinks[0]).IsStub)
				{
					foreach (QFieldDevComponent node in item.InboundLinks)
					{
						if (node is SubseaLink)
						{
							SubseaLink link = (SubseaLink)node;

							switch (FluidType)
							{
								case FlowlineFluidType.Production: // if there is any CH or HC production flow and this item doesn't produce then we think it may be a manifold
									if (link.LinkHasProductionFlow && item.HasProduction == false)
									{
										hasnot = true;
									}
									break;
								case FlowlineFluidType.WaterInjection:
									if (link.LinkHasWaterInjectionFlow && item.HasWaterInjection == false)
									{
										hasnot = true;
									}
									break;
								case FlowlineFluidType.GasInjection:
									if (link.LinkHasGasInjectionFlow && item.HasGasInjection == false)
									{
										hasnot = true;
									}
									break;
								case FlowlineFluidType.TestService:
									if (link.HasATestServiceLine && item.HasATestServiceLine == false)
									{
										hasnot = true;
									}
									break;
								case FlowlineFluidType.GasLift:
									if (link.HasAGasLiftLine && item.HasAGasLiftLine == false)
									{
										hasnot = true;
									}
									break;
								default:
									throw new ArgumentOutOfRangeException(FluidType.ToString(), "Unhandled flowline fluid type in Subsea.IsItemActingAsAManifoldOnly()");
							}

							if (hasnot)
							{
								break;
							}
						}
					}
				}
			}
			return hasnot;
		}

		/// <summary>
		/// Returns false for anything that is not a SubseaItem.
		/// </summary>
		private bool IsItemASatellite(QFieldDevComponent Item)
		{
			bool yes = false;
			if (Item is SubseaItem)
			{
				// item type 2 is a satellite
				if (((SubseaItem)Item as IQTechnicalEngine).Properties["Type"].ToInt() == 2)
				{
					yes = true;
				}
				else
				{
					yes = false;
				}
			}
			else
			{
				yes = false;
			}

			return yes;
		}

		/// <summary>
		/// Looks only at the first inbound node. A component with no inbound nodes gives false.
		/// </summary>
		private bool IsLinkFromComminglingManifold(QFieldDevComponent Link)
		{
			bool isComminglingManifold = false;
			if (Link.InboundLinks.Count > 0)
			{
				if (Manifolding.IsComminglingManifold(Link.InboundLinks[0]))
				{
					isComminglingManifold = true;
				}
				else
				{
					isComminglingManifold = false;
				}
			}
			else
			{
				isComminglingManifold = false;
			}

			return isComminglingManifold;
		}

		/// <summary>
		/// Both the first inbound and the first outbound node must be commingling manifolds or
		/// simple nodes. A link missing either end gives false.
		/// </summary>
		internal bool IsLinkBetweenManifoldsAndOrSimpleNodes(SubseaLink link)
		{
			if (link.InboundLinks.Count > 0 && link.OutboundLinks.Count > 0)
			{
				QFieldDevComponent inboundSubComponent = link.InboundLinks[0];
				QFieldDevComponent outboundSubComponent = link.OutboundLinks[0];

				return IsComminglingManifoldOrSimpleNode(inboundSubComponent) && IsComminglingManifoldOrSimpleNode(outboundSubComponent);
			}

			return false;
		}

		/// <summary>
		/// The outbound end is matched against the root by Name, not by reference, so any component
		/// with the same name as the root also matches.
		/// </summary>
		private bool IsLinkFromComminglingManifoldToRootComponent(QFieldDevComponent Link)
		{
			// Set initial condition to false
			bool bRsltFromChldNd = false;

			// Is the inbound from a Commingling Manifold and is anything still mapped outbound
			if (IsLinkFromComminglingManifold(Link) == true && Link.OutboundLinks.Count > 0)
			{
				// Access 'root' component for comparison
				SubseaManifold rootComponent = GetRootComponent();

				// Access link's outbound component for comparison
				QFieldDevComponent linksOutbound = Link.OutboundLinks[0];

				// Check to see if these links match with respect to component names
				if (rootComponent.Name == linksOutbound.Name)
				{
					bRsltFromChldNd = true;
				}
			}

			return bRsltFromChldNd;
		}

		/// <summary>
		/// True only when the related item is a SubseaItem and the whole sub-project holds exactly
		/// one SubseaItem.
		/// </summary>
		private bool IsLinkFromOnlyItem(QFieldDevComponent SubComponent)
		{
			// Set initial condition to false
			bool bRslt = false;

			// Retrieve item related to subcomponent
			QFieldDevComponent relatedItem = GetRelatedItem(SubComponent);

			// Condition that this is a only link from a single item into the root component
			if (relatedItem is SubseaItem && (CalculateNumberOfSubseaItems() == 1))
			{
				bRslt = true;
			}

			return bRslt;
		}

		/// <summary>
		/// Counts every SubseaItem in the sub-project, whether or not it is connected.
		/// </summary>
		private int CalculateNumberOfSubseaItems()
		{
			return SubProject.SubComponents.OfType<SubseaItem>().Count();
		}
	}
}
