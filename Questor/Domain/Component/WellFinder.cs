/*
 * Counts the wells and sums the flows that one topside handles by walking the components linked to
 * it, and returns the results through the out parameters of CalculateWellNumbers. Drilling that
 * feeds the topside directly is counted as platform wells. Subsea components are followed upstream
 * recursively and counted as remote wells. Pipelines and bridges lead to neighbouring topsides,
 * whose wells and capacities are added according to each line's flow type. Taken lists make each
 * neighbour contribute a category once, two flags correct gas export at the end, and none of this
 * instance state is reset between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalnoTo.ExceptionUtils;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Extensions;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.Domain.Geography;
using RalnoTo.Questor.Domain.LOV;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.ExceptionUtils;
using RalnoTo.Questor.BusinessFacade;
using RalnoTo.Questor.Domain.Offshore;
using RalnoTo.Questor.Domain.Subsea;


namespace RalnoTo.Questor.Domain.Component
{
	/// <summary>
	/// Construct with the topside to inspect, call CalculateWellNumbers, then read
	/// ArrivalFluidCollection and GasLiftFlowingToTopsides from the same instance.
	/// </summary>
	internal class WellFinder
	{
		/// <summary>
		/// The topside at the centre of the search; its ID decides which end of a bridge flowline
		/// belongs to it, and its wellhead temperature is used for directly attached drilling.
		/// </summary>
		Topside thisComponent;

		/// <summary>
		/// Arrival fluid per component name, keyed by Name rather than ID; only the first entry for
		/// a name is kept.
		/// </summary>
		Dictionary<string, ArrivalFluid> _arrivalFluidCollection = new Dictionary<string, ArrivalFluid>();

		/// <summary>
		/// Set when a gas lift line arrives from a neighbouring topside; at the end of
		/// CalculateWellNumbers it makes the summed gas lift count toward gas export.
		/// </summary>
		bool _hasGasLiftFlowingToTopsides = false;

		/// <summary>
		/// Set when a gas injection line arrives from a neighbouring topside; while it stays false,
		/// the summed gas injection is deducted from gas export.
		/// </summary>
		bool _hasGasInjFlowingToTopsides = false;

		/// <summary>
		/// Neighbours whose oil export capacity has already been added, so a topside linked by
		/// several hydrocarbon lines contributes its capacity once.
		/// </summary>
		List<QFieldDevComponent> _takenOilCapFromTopsides = new List<QFieldDevComponent>();

		/// <summary>
		/// Neighbours whose water injection requirement has already been added.
		/// </summary>
		List<QFieldDevComponent> _takenWInjCapFromTopsides = new List<QFieldDevComponent>();

		/// <summary>
		/// Neighbours whose gas injection requirement has already been added.
		/// </summary>
		List<QFieldDevComponent> _takenGInjCapFromTopsides = new List<QFieldDevComponent>();

		/// <summary>
		/// Neighbours whose gas lift requirement has already been added and deducted from export.
		/// </summary>
		List<QFieldDevComponent> _takenGasLiftCapFromTopsides = new List<QFieldDevComponent>();

		/// <summary>
		/// Neighbours whose gas export capacity has already been added, shared by the HcRilAndHP
		/// and TrunkGasFlare cases.
		/// </summary>
		List<QFieldDevComponent> _takenGasExportCapFromTopsides = new List<QFieldDevComponent>();

		/// <summary>
		/// Neighbours whose production wells have been counted; riser counters rise per line, but
		/// wells are counted once per topside.
		/// </summary>
		List<QFieldDevComponent> _takenRemProdWellsFromTopsides = new List<QFieldDevComponent>();

		/// <summary>
		/// Neighbours whose water injection wells have been counted as remote wells.
		/// </summary>
		List<QFieldDevComponent> _takenRemWinjWellsFromTopsides = new List<QFieldDevComponent>();

		/// <summary>
		/// Neighbours whose gas injection wells have been counted as remote wells.
		/// </summary>
		List<QFieldDevComponent> _takenRemGinjWellsFromTopsides = new List<QFieldDevComponent>();

		/// <summary>
		/// Neighbours whose gas lift wells have been counted as remote wells.
		/// </summary>
		List<QFieldDevComponent> _takenRemGasLiftWellsFromTopsides = new List<QFieldDevComponent>();

		/// <summary>
		/// Only stores the topside; nothing is computed until CalculateWellNumbers runs.
		/// </summary>
		public WellFinder(Topside thisTopsides)
		{
			thisComponent = thisTopsides;
		}

		/// <summary>
		/// Inspects inbound links first and then outbound links, sharing one visited list so a
		/// component reached both ways is handled once. Counts and flows build up in the out
		/// values, and the gas export total is then corrected by the flags set during the walk.
		/// </summary>
		internal void CalculateWellNumbers(out int platformProd, out int platformWInj, out int platformGInj, out int platformGLift,
			out int remoteProd, out int remoteWInj, out int remoteGInj, out int remoteGLift,
			out int remoteRiserProd, out int remoteRiserWInj, out int remoteRiserGInj, out int remoteRiserGLift,
			out double oilFlowBblPerDay, out double waterInjectionBblPerDay, out double gasInjectionMMscfd, out double gasLiftMMscfd, out double gasExportMMscfd, out double reservoirPressureBars)
        {
			// Each out value starts at zero because the inspect methods add to them by ref rather
			// than assigning them.
			platformProd = 0;
			platformWInj = 0;
			platformGInj = 0;
			platformGLift = 0;
			remoteProd = 0;
			remoteWInj = 0;
			remoteGInj = 0;
			remoteGLift = 0;
			remoteRiserProd = 0;
			remoteRiserWInj = 0;
			remoteRiserGInj = 0;
			remoteRiserGLift = 0;
			oilFlowBblPerDay = 0;
			waterInjectionBblPerDay = 0;
			gasInjectionMMscfd = 0;
			gasLiftMMscfd = 0;
			reservoirPressureBars = 0;
			gasExportMMscfd = 0;

			// Compared by ID, so a component appearing twice in the link lists is handled once;
			// the same list is passed down into the subsea recursion.
			List<QFieldDevComponent> visitedComponents = new List<QFieldDevComponent>();
			foreach (QFieldDevComponent qPredecessor in thisComponent.InboundLinks)
			{
				if (ComponentAlreadyVisited(qPredecessor, visitedComponents))
					continue;

				// Added before the switch, so links of any other component type are marked visited
				// and otherwise ignored.
				visitedComponents.Add(qPredecessor);

				switch (qPredecessor.ComponentType)
				{
					// Drilling that feeds this topside directly: passing false puts its wells into
					// the platform counters and also adds its flows and an arrival fluid entry.
					case ComponentType.Drilling:
						InspectDrillingComponent(qPredecessor, 
						                         ref remoteProd, 
						                         ref remoteGInj, 
						                         ref remoteWInj, 
						                         ref platformProd, 
						                         ref platformGInj, 
						                         ref platformWInj, 
						                         ref platformGLift, 
						                         ref oilFlowBblPerDay, 
						                         ref waterInjectionBblPerDay, 
						                         ref gasInjectionMMscfd, 
						                         ref gasLiftMMscfd, 
						                         ref gasExportMMscfd, 
						                         ref reservoirPressureBars, 
						                         false);
						break;
					
					// A subsea predecessor: its upstream subsea chain is followed, and its wells
					// that terminate at a topside go into the remote counters.
					case ComponentType.Subsea:
						InspectSubseaComponent(qPredecessor, 
						                       visitedComponents, 
						                       true,
						                       ref remoteProd, 
						                       ref remoteGInj, 
						                       ref remoteWInj, 
						                       ref remoteGLift, 
						                       ref remoteRiserProd, 
						                       ref remoteRiserGInj, 
						                       ref remoteRiserWInj, 
						                       ref remoteRiserGLift, 
						                       ref oilFlowBblPerDay, 
						                       ref waterInjectionBblPerDay, 
						                       ref gasInjectionMMscfd, 
						                       ref gasLiftMMscfd, 
						                       ref gasExportMMscfd, 
						                       ref reservoirPressureBars);
						break;
					
					// An incoming pipeline: true means the topside at its inbound end is examined
					// as a source of flow into this one.
					case ComponentType.Pipeline:
						InspectPipeline(qPredecessor, 
						                ref remoteProd, 
						                ref remoteGInj, 
						                ref remoteWInj, 
						                ref remoteGLift, 
						                ref remoteRiserProd, 
						                ref remoteRiserGInj, 
						                ref remoteRiserWInj, 
						                ref remoteRiserGLift, 
						                ref oilFlowBblPerDay, 
						                ref waterInjectionBblPerDay, 
						                ref gasInjectionMMscfd, 
						                ref gasLiftMMscfd, 
						                ref gasExportMMscfd, 
						                ref reservoirPressureBars, 
						                true);
						break;
				}
			}

			// On the outbound side, only pipelines and bridges are followed; they lead to
			// neighbours that this topside supplies or that send flow back over a bridge.
			foreach (QFieldDevComponent qSuccessor in thisComponent.OutboundLinks)
			{
				if (ComponentAlreadyVisited(qSuccessor, visitedComponents))
					continue;

				visitedComponents.Add(qSuccessor);

				switch (qSuccessor.ComponentType)
				{
					// false means the topside at the pipeline's outbound end is examined as a
					// receiver of injection or gas lift from this topside.
					case ComponentType.Pipeline:
						InspectPipeline(qSuccessor, 
						                ref remoteProd, 
						                ref remoteGInj, 
						                ref remoteWInj, 
						                ref remoteGLift, 
						                ref remoteRiserProd, 
						                ref remoteRiserGInj, 
						                ref remoteRiserWInj, 
						                ref remoteRiserGLift, 
						                ref oilFlowBblPerDay, 
						                ref waterInjectionBblPerDay, 
						                ref gasInjectionMMscfd, 
						                ref gasLiftMMscfd, 
						                ref gasExportMMscfd, 
						                ref reservoirPressureBars, 
						                false);
						break;

					// A bridge can carry several flowlines, and each one is given a direction
					// separately inside InspectBridgeFlowlines.
					case ComponentType.Bridge:
						InspectBridgeFlowlines((BridgeLink)qSuccessor, 
						                       ref remoteProd, 
						                       ref remoteGInj, 
						                       ref remoteWInj, 
						                       ref remoteGLift, 
						                       ref remoteRiserProd, 
						                       ref remoteRiserGInj, 
						                       ref remoteRiserWInj, 
						                       ref remoteRiserGLift, 
						                       ref oilFlowBblPerDay, 
						                       ref waterInjectionBblPerDay, 
						                       ref gasInjectionMMscfd, 
						                       ref gasLiftMMscfd, 
						                       ref gasExportMMscfd, 
						                       ref reservoirPressureBars);
						break;
				}
			}

			// Gas injection is taken out of export unless another topside supplies it. Example:
			// export 50 and injection 12, with no gas injection arriving, gives 38.
			if (!_hasGasInjFlowingToTopsides)
			{
				gasExportMMscfd = gasExportMMscfd - gasInjectionMMscfd;
			}

			// Gas lift arriving from another topside is added back to export; continuing the
			// example with 5 MMscfd of gas lift gives 43.
			if (_hasGasLiftFlowingToTopsides)
			{
				gasExportMMscfd = gasExportMMscfd + gasLiftMMscfd;
			}

			// Rounded to three decimals, then negative results are clamped to zero, so a deficit
			// is reported as no export.
			gasExportMMscfd = Maths.Round(gasExportMMscfd, 3);
			gasExportMMscfd = Math.Max(gasExportMMscfd, 0);
		}

		/// <summary>
		/// Linear search by ID; it serves both the traversal's visited list and the per-category
		/// taken lists.
		/// </summary>
		bool ComponentAlreadyVisited(QFieldDevComponent componentToCheck, List<QFieldDevComponent> visitedComponents)
		{
			foreach (QFieldDevComponent qThisComponent in visitedComponents)
			{
				if (qThisComponent.ID == componentToCheck.ID)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Reads the pipeline's FlowType property as an integer and casts it to FlowType. It then
		/// passes each topside at the chosen end of the pipeline to the matching handler; ends that
		/// are not topsides are ignored.
		/// </summary>
		void InspectPipeline(QFieldDevComponent pipelineComponent,
		                     ref int remoteProd, 
		                     ref int remoteGInj, 
		                     ref int remoteWInj, 
		                     ref int remoteGLift, 
		                     ref int remoteRiserProd, 
		                     ref int remoteRiserGInj, 
		                     ref int remoteRiserWInj, 
		                     ref int remoteRiserGLift, 
		                     ref double oilFlowBblPerDay, 
		                     ref double waterInjectionBblPerDay, 
		                     ref double gasInjectionMMscfd, 
		                     ref double gasLiftMMscfd, 
		                     ref double gasExportMMscfd, 
		                     ref double reservoirPressureBars,
		                     bool connectedToTopside)
		{
			FlowType flowType = (FlowType)((IQTechnicalEngine)pipelineComponent).Properties["FlowType"].ToInt();

			if (connectedToTopside)
			{
				// Inbound pipeline: the upstream topside sends flow here.
				foreach (QFieldDevComponent qInboundComponent in pipelineComponent.InboundLinks)
				{
					if (qInboundComponent.ComponentType == ComponentType.Topside)
					{
						InspectFlowsFromConnectedTopside((Topside)qInboundComponent, 
						                                 flowType, 
						                                 ref remoteProd, 
						                                 ref remoteGInj, 
						                                 ref remoteWInj, 
						                                 ref remoteGLift, 
						                                 ref remoteRiserProd, 
						                                 ref remoteRiserGInj, 
						                                 ref remoteRiserWInj, 
						                                 ref remoteRiserGLift, 
						                                 ref oilFlowBblPerDay, 
						                                 ref waterInjectionBblPerDay, 
						                                 ref gasInjectionMMscfd, 
						                                 ref gasLiftMMscfd, 
						                                 ref gasExportMMscfd, 
						                                 ref reservoirPressureBars);
					}
				}
			}
			else
			{
				// Outbound pipeline: the downstream topside receives flow from here.
				foreach (QFieldDevComponent qOutboundComponent in pipelineComponent.OutboundLinks)
				{
					if (qOutboundComponent.ComponentType == ComponentType.Topside)
					{
						InspectFlowsToConnectedTopside((Topside)qOutboundComponent, 
						                               flowType, 
						                               ref remoteProd, 
						                               ref remoteGInj, 
						                               ref remoteWInj, 
						                               ref remoteGLift, 
						                               ref remoteRiserProd, 
						                               ref remoteRiserGInj, 
						                               ref remoteRiserWInj, 
						                               ref remoteRiserGLift, 
						                               ref oilFlowBblPerDay, 
						                               ref waterInjectionBblPerDay, 
						                               ref gasInjectionMMscfd, 
						                               ref gasLiftMMscfd, 
						                               ref gasExportMMscfd, 
						                               ref reservoirPressureBars);
					}
				}
			}
		}

		/// <summary>
		/// Finds the topside on the other side of the bridge, then classifies each flowline in the
		/// bridge's sub-project by its outlet: ending at this topside means flow from the
		/// neighbour, and any other outlet means flow to it.
		/// </summary>
		void InspectBridgeFlowlines(BridgeLink bridge, 
		                            ref int remoteProd, 
		                            ref int remoteGInj, 
		                            ref int remoteWInj, 
		                            ref int remoteGLift, 
		                            ref int remoteRiserProd, 
		                            ref int remoteRiserGInj, 
		                            ref int remoteRiserWInj, 
		                            ref int remoteRiserGLift, 
		                            ref double oilFlowBblPerDay, 
		                            ref double waterInjectionBblPerDay, 
		                            ref double gasInjectionMMscfd, 
		                            ref double gasLiftMMscfd, 
		                            ref double gasExportMMscfd, 
		                            ref double reservoirPressureBars)
		{
			Topside bridgeInboundTx = null;

			// The first inbound link that is not this topside is taken. If that link is not a
			// Topside, the as-cast gives null and the bridge adds nothing, because the loop has
			// already stopped.
			foreach (QFieldDevComponent qTx in bridge.InboundLinks)
			{
				if (qTx.ID != thisComponent.ID)
				{
					bridgeInboundTx = qTx as Topside;
					break;
				}
			}

			if (bridgeInboundTx != null)
			{
				// Without a BridgeLinkProcess there are no flowlines to inspect, so the bridge
				// contributes nothing.
				BridgeLinkProcess qFluidPath = bridge.Process as BridgeLinkProcess;
				if (qFluidPath != null)
				{
					foreach (QFieldDevComponent qFluidPathComponent in qFluidPath.SubProject.Components)
					{
						// Sub-project components other than flowlines are skipped.
						BridgeLinkFlowline qBridgeLinkFlowline = qFluidPathComponent as BridgeLinkFlowline;
						if (qBridgeLinkFlowline != null)
						{
							FlowType flowType = (FlowType)((IQTechnicalEngine)qBridgeLinkFlowline).Properties["FlowType"].ToInt();

							var outlet = qBridgeLinkFlowline.OutletComponent;
							// A flowline with no outlet cannot be given a direction and is
							// skipped.
							if (outlet != null)
							{
								if (outlet.ComponentId == thisComponent.ID)
								{
									InspectFlowsFromConnectedTopside(bridgeInboundTx, 
									                                 flowType, 
									                                 ref remoteProd, 
									                                 ref remoteGInj, 
									                                 ref remoteWInj, 
									                                 ref remoteGLift, 
									                                 ref remoteRiserProd, 
									                                 ref remoteRiserGInj, 
									                                 ref remoteRiserWInj, 
									                                 ref remoteRiserGLift, 
									                                 ref oilFlowBblPerDay, 
									                                 ref waterInjectionBblPerDay, 
									                                 ref gasInjectionMMscfd, 
									                                 ref gasLiftMMscfd, 
									                                 ref gasExportMMscfd, 
									                                 ref reservoirPressureBars);
								}
								else
								{
									InspectFlowsToConnectedTopside(bridgeInboundTx, 
									                               flowType, 
									                               ref remoteProd, 
									                               ref remoteGInj, 
									                               ref remoteWInj, 
									                               ref remoteGLift, 
									                               ref remoteRiserProd, 
									                               ref remoteRiserGInj, 
									                               ref remoteRiserWInj, 
									                               ref remoteRiserGLift, 
									                               ref oilFlowBblPerDay, 
									                               ref waterInjectionBblPerDay, 
									                               ref gasInjectionMMscfd, 
									                               ref gasLiftMMscfd, 
									                               ref gasExportMMscfd, 
									                               ref reservoirPressureBars);
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Handles a neighbour that sends flow to this topside. Hydrocarbon lines add the
		/// neighbour's production wells and its oil and/or gas export capacity as remote
		/// contributions. Gas lift and gas injection lines only set the flags used by the final gas
		/// export correction, and water injection lines add nothing.
		/// </summary>
		void InspectFlowsFromConnectedTopside(Topside connectedTX, 
		                                      FlowType flowType, 
		                                      ref int remoteProd, 
		                                      ref int remoteGInj, 
		                                      ref int remoteWInj, 
		                                      ref int remoteGLift, 
		                                      ref int remoteRiserProd, 
		                                      ref int remoteRiserGInj, 
		                                      ref int remoteRiserWInj, 
		                                      ref int remoteRiserGLift, 
		                                      ref double oilFlowBblPerDay, 
		                                      ref double waterInjectionBblPerDay, 
		                                      ref double gasInjectionMMscfd, 
		                                      ref double gasLiftMMscfd, 
		                                      ref double gasExportMMscfd, 
		                                      ref double reservoirPressureBars)
		{
			// These absorb the InspectDownstreamTopsides outputs that a given case does not want,
			// so each case keeps only its own category; reservoir pressure is always kept.
			double dummyOilCap = 0;
			double dummyWInjCap = 0;
			double dummyGInjCap = 0;
			double dummyGasLiftCap = 0;
			double dummyGasExportCap = 0;

			// Production wells, including gas-lifted production wells, are counted for these three
			// hydrocarbon flow types, once per neighbour.
			if (flowType == FlowType.HcOnly || flowType == FlowType.HcRilAndHP || flowType == FlowType.HcAndFlare)
			{
				if (!ComponentAlreadyVisited(connectedTX, _takenRemProdWellsFromTopsides))
				{
					remoteProd += GetDownstreamTopsidesWells(connectedTX, TopsideWellTypes.Production);
					remoteProd += GetDownstreamTopsidesWells(connectedTX, TopsideWellTypes.GlProduction);
					_takenRemProdWellsFromTopsides.Add(connectedTX);
				}
			}

			switch (flowType)
			{
				case FlowType.HcOnly:
				case FlowType.HcAndFlare:
					// Each line adds a riser even when the neighbour's capacity was already taken:
					// two HcOnly pipelines from one topside give two risers but only one oil
					// capacity.
					remoteRiserProd++;
					if (!ComponentAlreadyVisited(connectedTX, _takenOilCapFromTopsides))
					{
						InspectDownstreamTopsides(connectedTX, 
						                          ref oilFlowBblPerDay, 
						                          ref dummyWInjCap, 
						                          ref dummyGInjCap, 
						                          ref dummyGasLiftCap, 
						                          ref dummyGasExportCap, 
						                          ref reservoirPressureBars);
						_takenOilCapFromTopsides.Add(connectedTX);
					}
					break;
				// Both gas export and oil capacity are taken, each guarded by its own list, so a
				// neighbour already reached by a gas-only line still adds its oil here.
				case FlowType.HcRilAndHP:
					remoteRiserProd++;
					if (!ComponentAlreadyVisited(connectedTX, _takenGasExportCapFromTopsides))
					{
						InspectDownstreamTopsides(connectedTX, 
						                          ref dummyOilCap,
						                          ref dummyWInjCap, 
						                          ref dummyGInjCap, 
						                          ref dummyGasLiftCap, 
						                          ref gasExportMMscfd, 
						                          ref reservoirPressureBars);
						_takenGasExportCapFromTopsides.Add(connectedTX);
					}
					if (!ComponentAlreadyVisited(connectedTX, _takenOilCapFromTopsides))
					{
						InspectDownstreamTopsides(connectedTX, 
						                          ref oilFlowBblPerDay, 
						                          ref dummyWInjCap, 
						                          ref dummyGInjCap, 
						                          ref dummyGasLiftCap, 
						                          ref dummyGasExportCap, 
						                          ref reservoirPressureBars);
						_takenOilCapFromTopsides.Add(connectedTX);
					}
					break;
				// Gas only: adds the neighbour's gas export capacity and a riser, but unlike the
				// hydrocarbon cases above it counts no production wells.
				case FlowType.TrunkGasFlare:
					remoteRiserProd++;
					if (!ComponentAlreadyVisited(connectedTX, _takenGasExportCapFromTopsides))
					{
						InspectDownstreamTopsides(connectedTX, 
						                          ref dummyOilCap, 
						                          ref dummyWInjCap, 
						                          ref dummyGInjCap, 
						                          ref dummyGasLiftCap, 
						                          ref gasExportMMscfd, 
						                          ref reservoirPressureBars);
						_takenGasExportCapFromTopsides.Add(connectedTX);
					}
					break;
				// Incoming gas lift and gas injection add no wells, risers or flows here; only the
				// flags change.
				case FlowType.GasLift:
					_hasGasLiftFlowingToTopsides = true;
					break;
				case FlowType.WaterInj:
					break;
				case FlowType.GasInj:
					_hasGasInjFlowingToTopsides = true;
					break;
			}
		}

		/// <summary>
		/// Handles a neighbour that this topside supplies. For water injection, gas injection and
		/// gas lift lines, it counts the neighbour's wells of that service (including the WAG or
		/// supply variant) as remote wells, adds one riser per line, and adds the neighbour's
		/// requirement once. Hydrocarbon flow types are ignored here.
		/// </summary>
		void InspectFlowsToConnectedTopside(Topside connectedTX, 
		                                    FlowType flowType, 
		                                    ref int remoteProd, 
		                                    ref int remoteGInj, 
		                                    ref int remoteWInj, 
		                                    ref int remoteGLift, 
		                                    ref int remoteRiserProd, 
		                                    ref int remoteRiserGInj, 
		                                    ref int remoteRiserWInj, 
		                                    ref int remoteRiserGLift, 
		                                    ref double oilFlowBblPerDay, 
		                                    ref double waterInjectionBblPerDay, 
		                                    ref double gasInjectionMMscfd, 
		                                    ref double gasLiftMMscfd, 
		                                    ref double gasExportMMscfd, 
		                                    ref double reservoirPressureBars)
		{
			double dummyOilCap = 0;
			double dummyWInjCap = 0;
			double dummyGInjCap = 0;
			double dummyGasLiftCap = 0;
			double dummyGasExportCap = 0;

			switch (flowType)
			{
				case FlowType.WaterInj:
					// The neighbour's wells are taken once, even if several water injection lines
					// reach it.
					if (!ComponentAlreadyVisited(connectedTX, _takenRemWinjWellsFromTopsides))
					{
						remoteWInj += GetDownstreamTopsidesWells(connectedTX, TopsideWellTypes.WaterInjection);
						remoteWInj += GetDownstreamTopsidesWells(connectedTX, TopsideWellTypes.WagWaterInjection);
						_takenRemWinjWellsFromTopsides.Add(connectedTX);
					}

					// One riser per water injection line, counted even when the neighbour was
					// already taken.
					remoteRiserWInj++;
					if (!ComponentAlreadyVisited(connectedTX, _takenWInjCapFromTopsides))
					{
						InspectDownstreamTopsides(connectedTX, 
						                          ref dummyOilCap, 
						                          ref waterInjectionBblPerDay, 
						                          ref dummyGInjCap, 
						                          ref dummyGasLiftCap, 
						                          ref dummyGasExportCap, 
						                          ref reservoirPressureBars);
						_takenWInjCapFromTopsides.Add(connectedTX);
					}
					break;
					
				case FlowType.GasInj:
					if (!ComponentAlreadyVisited(connectedTX, _takenRemGinjWellsFromTopsides))
					{
						remoteGInj += GetDownstreamTopsidesWells(connectedTX, TopsideWellTypes.GasInjection);
						remoteGInj += GetDownstreamTopsidesWells(connectedTX, TopsideWellTypes.WagGasInjection);
						_takenRemGinjWellsFromTopsides.Add(connectedTX);
					}

					remoteRiserGInj++;
					// Only the neighbour's gas injection requirement is kept, and
					// InspectDownstreamTopsides adds it only when that neighbour has no gas
					// injection compression of its own.
					if (!ComponentAlreadyVisited(connectedTX, _takenGInjCapFromTopsides))
					{
						InspectDownstreamTopsides(connectedTX, 
						                          ref dummyOilCap, 
						                          ref dummyWInjCap, 
						                          ref gasInjectionMMscfd, 
						                          ref dummyGasLiftCap, 
						                          ref dummyGasExportCap, 
						                          ref reservoirPressureBars);
						_takenGInjCapFromTopsides.Add(connectedTX);
					}
					break;
				case FlowType.GasLift:
					if (!ComponentAlreadyVisited(connectedTX, _takenRemGasLiftWellsFromTopsides))
					{
						remoteGLift += GetDownstreamTopsidesWells(connectedTX, TopsideWellTypes.GasLift);
						remoteGLift += GetDownstreamTopsidesWells(connectedTX, TopsideWellTypes.GasLiftSupply);
						_takenRemGasLiftWellsFromTopsides.Add(connectedTX);
					}

					remoteRiserGLift++;
					// Gas lift goes through a temporary so the same amount can be added to gas
					// lift and removed from export: sending 10 MMscfd of lift gas raises
					// gasLiftMMscfd by 10 and lowers gasExportMMscfd by 10.
					if (!ComponentAlreadyVisited(connectedTX, _takenGasLiftCapFromTopsides))
					{
						dummyGasExportCap = 0;
						double tmpGasLiftMMscfd = 0;
						InspectDownstreamTopsides(connectedTX, 
						                          ref dummyOilCap, 
						                          ref dummyWInjCap, 
						                          ref dummyGInjCap, 
						                          ref tmpGasLiftMMscfd, 
						                          ref dummyGasExportCap, 
						                          ref reservoirPressureBars);
						_takenGasLiftCapFromTopsides.Add(connectedTX);

						gasLiftMMscfd += tmpGasLiftMMscfd;
						gasExportMMscfd -= tmpGasLiftMMscfd;
					}
					break;
			}
		}

		/// <summary>
		/// Adds one topside's oil export capacity, water injection requirement and gas export
		/// capacity to the ref totals. Its gas injection and gas lift needs are added only when
		/// that topside cannot compress them itself. The component must implement
		/// IComponentSuperstructure, because the as-cast result is used without a check.
		/// </summary>
		void InspectDownstreamTopsides(QFieldDevComponent topsideComponent, 
		                               ref double oilFlowBblPerDay, 
		                               ref double waterInjectionBblPerDay, 
		                               ref double gasInjectionMMscfd, 
		                               ref double gasLiftMMscfd, 
		                               ref double gasExportMMscfd, 
		                               ref double reservoirPressureBars)
		{
			IComponentSuperstructure qSuperStructure = topsideComponent as IComponentSuperstructure;

			oilFlowBblPerDay += qSuperStructure.OilExportCapacityBblPerDay();
			waterInjectionBblPerDay += qSuperStructure.WaterInjectionReqBblPerDay();
			gasExportMMscfd += qSuperStructure.GasExportCapacityMMscfd();

			if (!qSuperStructure.HasGasInjCompression())
			{
				gasInjectionMMscfd += qSuperStructure.GasInjectionReqMMscfd();
			}

			if (!qSuperStructure.HasGasLiftCompression())
			{
				gasLiftMMscfd += qSuperStructure.GasLiftMMscfd();
			}

			// Reservoir pressure is the maximum seen, not a sum, and it is updated whatever
			// category the caller wanted.
			reservoirPressureBars = Math.Max(qSuperStructure.ReservoirPressureBars(), reservoirPressureBars);

			// Only the first call for a given topside name records its fluid, so calling twice for
			// one neighbour, as the HcRilAndHP case does, leaves one entry.
			AddToArrivalFluidCollection(topsideComponent.Name, 
			                            qSuperStructure.OilExportCapacityBblPerDay(), 
			                            qSuperStructure.GasExportCapacityMMscfd(), 
			                            qSuperStructure.ArrivalTopsidesFluidTemperatureDegC() - 5.0 /*Cooling*/);
		}

		/// <summary>
		/// Count of wells of one type selected on a topside; the component must be a Topside
		/// implementing IComponentSuperstructure, or the casts throw InvalidCastException.
		/// </summary>
		int GetDownstreamTopsidesWells(QFieldDevComponent topsideComponent, TopsideWellTypes wellType)
		{
			return ((IComponentSuperstructure)((Topside)topsideComponent)).NumberOfSelectedTopsideWell(wellType);
		}

		/// <summary>
		/// Walks upstream depth first. It recurses into subsea predecessors and reads reservoir
		/// pressure from drilling predecessors, then adds this subsea component's own wells, risers
		/// and flows, all filtered to those terminating at a topside.
		/// </summary>
		void InspectSubseaComponent(QFieldDevComponent subseaComponent, 
		                            List<QFieldDevComponent> visitedComponents, 
		                            bool directlyAttached, 
		                            ref int remoteProd, 
		                            ref int remoteGInj, 
		                            ref int remoteWInj, 
		                            ref int remoteGLift, 
		                            ref int remoteRiserProd, 
		                            ref int remoteRiserGInj, 
		                            ref int remoteRiserWInj, 
		                            ref int remoteRiserGLift, 
		                            ref double oilFlowBblPerDay, 
		                            ref double waterInjectionBblPerDay, 
		                            ref double gasInjectionMMscfd, 
		                            ref double gasLiftMMscfd, 
		                            ref double gasExportMMscfd, 
		                            ref double reservoirPressureBars)
		{
			// Shares the caller's visited list, so a subsea component reachable by two paths, or
			// through a loop, is processed once.
			foreach (QFieldDevComponent qPredecessor in subseaComponent.InboundLinks)
			{
				if (ComponentAlreadyVisited(qPredecessor, visitedComponents))
					continue;

				visitedComponents.Add(qPredecessor);

				switch (qPredecessor.ComponentType)
				{
					case ComponentType.Drilling:
						// The three-argument overload discards the drilling component's well
						// counts and flows; only this subsea component's own counts below reach
						// the remote counters.
						InspectDrillingComponent(qPredecessor, ref reservoirPressureBars, true);
						break;

					case ComponentType.Subsea:
						InspectSubseaComponent(qPredecessor, 
						                       visitedComponents, 
						                       true, 
						                       ref remoteProd, 
						                       ref remoteGInj, 
						                       ref remoteWInj, 
						                       ref remoteGLift, 
						                       ref remoteRiserProd, 
						                       ref remoteRiserGInj, 
						                       ref remoteRiserWInj, 
						                       ref remoteRiserGLift, 
						                       ref oilFlowBblPerDay, 
						                       ref waterInjectionBblPerDay, 
						                       ref gasInjectionMMscfd, 
						                       ref gasLiftMMscfd, 
						                       ref gasExportMMscfd, 
						                       ref reservoirPressureBars);
						break;
				}
			}

			// Total number of remote wells landing onto this topside 
			IComponentSubsea qIComponentSubsea = subseaComponent as IComponentSubsea;
			remoteProd += qIComponentSubsea.WellsProduction(SubseaTerminationType.Topside);
			remoteGInj += qIComponentSubsea.WellsGasInjection(SubseaTerminationType.Topside);
			remoteWInj += qIComponentSubsea.WellsWaterInjection(SubseaTerminationType.Topside);
			remoteGLift += qIComponentSubsea.WellsGasLift(SubseaTerminationType.Topside);

			// Risers come from the subsea component itself, not per line as they do for
			// neighbouring topsides.
			remoteRiserProd += qIComponentSubsea.RemoteProdRisers();
			remoteRiserWInj += qIComponentSubsea.RemoteWaterInjRisers();
			remoteRiserGInj += qIComponentSubsea.RemoteGasInjRisers();
			remoteRiserGLift += qIComponentSubsea.RemoteGasLiftRisers();

			// Read once and reused for both the running totals and the arrival fluid entry.
			double subseaOilFlowBblPerDay = qIComponentSubsea.FlowOilBblPerDay(SubseaTerminationType.Topside);
			double subseaGasExportMMscfd = qIComponentSubsea.FlowGasMMscfd(SubseaTerminationType.Topside);

			oilFlowBblPerDay += subseaOilFlowBblPerDay;
			gasExportMMscfd += subseaGasExportMMscfd;

			AddToArrivalFluidCollection(subseaComponent.Name, 
			                            subseaOilFlowBblPerDay, 
			                            subseaGasExportMMscfd, 
			                            qIComponentSubsea.ProductionFluidTieInPointTemperatureDegC());

			// Injection and gas lift flows use the same topside termination filter as the well
			// counts.
			waterInjectionBblPerDay += qIComponentSubsea.FlowWaterInjectionBblPerDay(SubseaTerminationType.Topside);
			gasInjectionMMscfd += qIComponentSubsea.FlowGasInjectionMMscfd(SubseaTerminationType.Topside);
			gasLiftMMscfd += qIComponentSubsea.FlowGasLiftMMscfd(SubseaTerminationType.Topside);
		}

		/// <summary>
		/// Runs the full overload with LinkedToSubsea passed through and throwaway counters and
		/// flows. With true, the only effect that escapes is the reservoir pressure maximum; with
		/// false, an arrival fluid entry would also be added.
		/// </summary>
		void InspectDrillingComponent(QFieldDevComponent drillingComponent, ref double reservoirPressureBars, bool LinkedToSubsea)
		{
			int dummyRemoteProd = 0, dummyRemoteGInj = 0, dummyRemoteWInj = 0, platformProd = 0, platformWInj = 0, platformGInj = 0, platformGLift = 0;
			double dummyoilFlowBblPerDay = 0, dummywaterInjectionBblPerDay = 0, dummygasInjectionMMscfd = 0, dummygasLiftMMscd = 0, dummygasExportMMscfd = 0;
			InspectDrillingComponent(drillingComponent, 
			                         ref dummyRemoteProd, 
			                         ref dummyRemoteGInj, 
			                         ref dummyRemoteWInj, 
			                         ref platformProd, 
			                         ref platformGInj, 
			                         ref platformWInj, 
			                         ref platformGLift, 
			                         ref dummyoilFlowBblPerDay, 
			                         ref dummywaterInjectionBblPerDay, 
			                         ref dummygasInjectionMMscfd, 
			                         ref dummygasLiftMMscd, 
			                         ref dummygasExportMMscfd, 
			                         ref reservoirPressureBars,
			                         LinkedToSubsea);
		}


		/// <summary>
		/// LinkedToSubsea selects the remote or the platform counters, while flows and reservoir
		/// pressure build up either way. Production counts include host wells. The component must
		/// implement IComponentOffshoreDrilling, because the as-cast result is used without a
		/// check.
		/// </summary>
		void InspectDrillingComponent(QFieldDevComponent drillingComponent, 
		                              ref int remoteProd, 
		                              ref int remoteGInj, 
		                              ref int remoteWInj, 
		                              ref int platformProd, 
		                              ref int platformGInj, 
		                              ref int platformWInj, 
		                              ref int platformGLift, 
		                              ref double oilFlowBblPerDay, 
		                              ref double waterInjectionBblPerDay, 
		                              ref double gasInjectionMMscfd, 
		                              ref double gasLiftMMscd, 
		                              ref double gasExportMMscfd, 
		                              ref double reservoirPressureBars,
		                              bool LinkedToSubsea)
		{
			IComponentOffshoreDrilling qIComponentDrilling = drillingComponent as IComponentOffshoreDrilling;

			if (LinkedToSubsea)
			{
				remoteProd += qIComponentDrilling.WellsProductionOnly() + qIComponentDrilling.WellsHost();
				remoteWInj += qIComponentDrilling.WellsWaterInjection();
				remoteGInj += qIComponentDrilling.WellsGasInjection();
			}
			else
			{
				platformProd += qIComponentDrilling.WellsProductionOnly() + qIComponentDrilling.WellsHost();
				platformWInj += qIComponentDrilling.WellsWaterInjection();
				platformGInj += qIComponentDrilling.WellsGasInjection();
				// With gas lift service, every production-only and host well counts as a gas lift
				// well, otherwise none do; for example, 4 production-only and 2 host wells give 6.
				platformGLift += qIComponentDrilling.GasLiftService ? (qIComponentDrilling.WellsProductionOnly() + qIComponentDrilling.WellsHost()) : 0;

				// Only platform drilling records arrival fluid, and it uses this topside's
				// wellhead temperature.
				AddToArrivalFluidCollection(drillingComponent.Name, 
				                            qIComponentDrilling.OilFlowBblPerDay(), 
				                            qIComponentDrilling.GasProductionMMscfd(), 
				                            thisComponent.PlatformWellheadTemperatureDegC);
			}

			// These flows are added for subsea-linked drilling too, but the three-argument caller
			// then throws them away.
			oilFlowBblPerDay += qIComponentDrilling.OilFlowBblPerDay();
			waterInjectionBblPerDay += qIComponentDrilling.WaterInjectionBblPerDay();
			gasInjectionMMscfd += qIComponentDrilling.GasInjectionMMscfd();
			// Converts scf/d to MMscfd: 2,500,000 scf/d becomes 2.5.
			gasLiftMMscd += qIComponentDrilling.GasLiftFlowrateScfPerDay / 1000000.0;
			gasExportMMscfd += qIComponentDrilling.GasProductionMMscfd();

			reservoirPressureBars = Math.Max(qIComponentDrilling.ReservoirPressureBars(), reservoirPressureBars);
		}

		/// <summary>
		/// Meaningful only after CalculateWellNumbers, and never cleared afterwards.
		/// </summary>
		public bool GasLiftFlowingToTopsides()
		{
			return _hasGasLiftFlowingToTopsides;
		}

		/// <summary>
		/// Keeps the first value for each name; later calls with the same name are ignored rather
		/// than summed or replaced.
		/// </summary>
		void AddToArrivalFluidCollection(string componentName, 
		                                 double oilFlow_bbl_per_day, 
		                                 double gasFlow_MMscf_per_day, 
		                                 double fluidArrivalTemperature_degC)
		{
			if (!_arrivalFluidCollection.ContainsKey(componentName))
			{
				_arrivalFluidCollection.Add(componentName, 
				                            new ArrivalFluid(oilFlow_bbl_per_day, 
				                                             gasFlow_MMscf_per_day, 
				                                             fluidArrivalTemperature_degC));
			}
		}

		/// <summary>
		/// Returns the instance's own dictionary, which is filled as a side effect of
		/// CalculateWellNumbers.
		/// </summary>
		internal Dictionary<string, ArrivalFluid> ArrivalFluidCollection
		{
			get { return _arrivalFluidCollection; }
		}
	}
}
