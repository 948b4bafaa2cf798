/*
 * Propagates flows, service lines, temperatures and pressures through subsea items, manifolds and
 * links that are daisy-chained together, and sums PLET installation durations and filters
 * shore-approach terminations across the sub-project's links. UpdateDaisyChaining is the entry
 * point. It walks downstream from the start items to set service flags and inlet temperatures, and
 * upstream from the end items to build cumulative flows and copy pressures across each junction.
 * Every value is written into a named flowline component fetched from a link's SubProject, and
 * each temperature or pressure write immediately re-sizes that flowline. The order of passes
 * matters because later passes read what earlier ones wrote: flows before temperatures, and
 * service flags before gas-lift flows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.Domain.Component.Licensing;
using RalnoTo.Questor.Domain.Component.Metrics;
using RalnoTo.Questor.Offshore;
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Component
{
	/// <summary>
	/// This Subsea class contains all of the general properties associated with subsea system 
	/// for determining capex, opex and determining the technical solution.
	/// </summary>
	public partial class Subsea : QFieldDevComponent, IQTechnicalEngine, IQCostEngine,
		IContainerComponent, IComponentGasLift, IComponentSubsea, IComponentMetricsSectionProvider,
		IScheduleComponent, ILicensedComponent, IVersionCompatibilityMissingQValue, IQDecommDefaultCostEngine,
		IRecalculable, ISubComponentCostSheetHost
	{
		/// <summary>
		/// This method returns an enumeration of the flowline terminations specified as either pull-in or flex-leg or other types
		/// </summary>
		/// <param name="shoreApproachType"></param>
		/// <returns></returns>
		private IEnumerable<SubseaFlowlineTermination> GetShoreApproachTerminationsOfType(
			Offshore.TerminationTypeSpecific shoreApproachType)
		{
			// Without a SubProject an empty sequence is returned, so the termination collection is
			// never queried.
			if (SubProject == null) return Enumerable.Empty<SubseaFlowlineTermination>();
			// The Where filter is deferred, so it runs against the ordered list each time the
			// result is enumerated, not when this method is called.
			return GetFlowlineTerminationCollection().FlowlineTerminationsOrderedList
				.Where(ft => ft.SpecificTerminationType == shoreApproachType);
		}

		/// <summary>
		/// True only when a SubProject exists and at least one termination in the ordered list is
		/// RiserFlexibleLazyS. The expression is re-evaluated on every read of the property.
		/// </summary>
		private bool IsAnyTerminationFlexibleLazyS => SubProject != null && Enumerable
			                                              .Any(GetFlowlineTerminationCollection()
				                                              .FlowlineTerminationsOrderedList, ft =>
				                                              ft.SpecificTerminationType ==
				                                              Offshore.TerminationTypeSpecific.RiserFlexibleLazyS);

		internal double CalculatePletSupportVesselInstallationDurationDays()
		{
			// Sums over every SubseaLink among the sub-project's components and gives 0 when there
			// are none. This method has no SubProject null check, so callers must ensure one
			// exists.
			return SubProject.SubComponents.OfType<SubseaLink>()
				.Sum(link => link.CalculatePletSupportVesselInstallationDurationDays());
		}

		/// <summary>
		/// Calculate the PLET installation (lay) duration days of all links using a specific flowline lay vessel
		/// </summary>
		/// <param name="flowlineLayVessel"></param>
		/// <returns></returns>
		internal double CalculatePletLayVesselInstallationDurationDays(
			Offshore.LinePipeLayVessel flowlineLayVessel)
		{
			// Only links whose FlowlineLayVessel equals the argument contribute. For example, two
			// links on the given vessel reporting 2.5 and 1.5 days give 4.0, whatever other links
			// report.
			return SubProject.SubComponents.OfType<SubseaLink>()
				.Where(l => l.FlowlineLayVessel == flowlineLayVessel)
				.Sum(l => l.CalculatePletLayVesselInstallationDurationDays());
		}

		/// <summary>
		/// Method that updates the flowline flowrates, temperatures, sizes for any daisy chained link flowlines
		/// </summary>
		public void UpdateDaisyChaining()
		{
			// Items at the end of a chain decide whether daisy chaining is present at all.
			IList<QFieldDevComponent> daisyChainEndItems = ItemsAtEndOfDaisyChain();
			// Any end item sets the flag. With none, a flag still set from an earlier call is
			// cleared and one more full pass runs, so previously chained links are recalculated.
			// With none and the flag already clear, the method returns before doing anything.
			if (daisyChainEndItems.Count > 0) _isThisSubseaDaisyChained = true;
			else if (daisyChainEndItems.Count == 0)
			{
				if (_isThisSubseaDaisyChained) _isThisSubseaDaisyChained = false;
				else return;
			}

			// The cumulative-flow passes below read each node's downstream flowline as that node's
			// own contribution and then overwrite it with the total. These two calls therefore run
			// first, so that value is reset before it is read.
			CalculateDefaultFlowlineFlowrates();
			CalculateFlowThroughItemsActingAsManifolds();

			IList<QFieldDevComponent> daisyChainStartItems = ItemsAtStartOfDaisyChain();
			// Service flags must be set before the loop, because GetGasFlowMMScfPerDay counts an
			// item's gas-lift flow only when its link has HasAGasLiftLine.
			UpdateDaisyChainedItemAndManifoldServices(daisyChainStartItems);
			SetThroughPigging();
			// Upstream control tube numbers are worked out only for the DirectHydraulic control
			// system.
			if (_qPropTE["ControlSystem"].ToInt() == (int) ControlSystems.DirectHydraulic)
				CalculateDirectHydraulicControlUpstreamTubeNumbersForEachLink(daisyChainStartItems);
			// Design pressures and temperatures are reset before the loop and the two profile
			// passes overwrite them with chained values.
			ResetFlowlineMaximumPressureForDesign();
			ResetFlowlineTemperatures();
			// Each end item starts an upstream recursion per fluid type. A fluid type is skipped
			// when the end item acts only as a manifold for it.
			foreach (QFieldDevComponent daisyChainEndItem in daisyChainEndItems)
			{
				if (daisyChainEndItem == null) continue;
				if (!IsItemActingAsAManifoldOnly(daisyChainEndItem, FlowlineFluidType.Production))
				{
					CalculateDaisyChainCumulativeHCLiquidFlowMbblPerDay(daisyChainEndItem,
						FlowlineFluidType.Production);
					CalculateDaisyChainCumulativeWaterFlowMbblPerDay(daisyChainEndItem,
						FlowlineFluidType.Production);
					CalculateDaisyChainCumulativeGasFlowMMScfPerDay(daisyChainEndItem,
						FlowlineFluidType.Production);
				}

				if (!IsItemActingAsAManifoldOnly(daisyChainEndItem, FlowlineFluidType.WaterInjection))
					CalculateDaisyChainCumulativeWaterFlowMbblPerDay(daisyChainEndItem,
						FlowlineFluidType.WaterInjection);

				if (!IsItemActingAsAManifoldOnly(daisyChainEndItem, FlowlineFluidType.GasInjection))
					CalculateDaisyChainCumulativeGasFlowMMScfPerDay(daisyChainEndItem,
						FlowlineFluidType.GasInjection);

				if (!IsItemActingAsAManifoldOnly(daisyChainEndItem, FlowlineFluidType.GasLift))
					CalculateDaisyChainCumulativeGasFlowMMScfPerDay(daisyChainEndItem,
						FlowlineFluidType.GasLift);

				// For TestService the cumulative methods store the largest upstream flow rather
				// than a sum; see the CalculateMaximumUpstreamTestService methods.
				if (IsItemActingAsAManifoldOnly(daisyChainEndItem, FlowlineFluidType.TestService)) continue;
				CalculateDaisyChainCumulativeHCLiquidFlowMbblPerDay(daisyChainEndItem,
					FlowlineFluidType.TestService);
				CalculateDaisyChainCumulativeWaterFlowMbblPerDay(daisyChainEndItem,
					FlowlineFluidType.TestService);
				CalculateDaisyChainCumulativeGasFlowMMScfPerDay(daisyChainEndItem,
					FlowlineFluidType.TestService);
			}

			// Temperatures come after the flow loop because CalculateCombinedFlowTemperatureDegC
			// weights by the flows just written to each link. Pressures walk upstream from the end
			// items.
			UpdateDaisyChainingTemperatureProfile(daisyChainStartItems);
			UpdateDaisyChainingPressureProfile(daisyChainEndItems);
		}

		/// <summary>
		/// Method that updates the daisy chained items and manifolds services
		/// </summary>
		private void UpdateDaisyChainedItemAndManifoldServices()
		{
			IList<QFieldDevComponent> daisyChainStartItems = ItemsAtStartOfDaisyChain();
			// With no start items there is nothing to walk, so the recursive overload is never
			// entered.
			if (daisyChainStartItems.Count == 0) return;
			UpdateDaisyChainedItemAndManifoldServices(daisyChainStartItems);
		}

		/// <summary>
		/// Method that updates the daisy chained items and manifolds services
		/// </summary>
		/// <param name="daisyChainStartItems"></param>
		private void UpdateDaisyChainedItemAndManifoldServices(IList<QFieldDevComponent> daisyChainStartItems)
		{
			foreach (QFieldDevComponent daisyChainStartItem in daisyChainStartItems)
			{
				if (daisyChainStartItem == null) continue;
				// Assumes every start item has at least one outbound link. Index 0 is read without
				// a count check.
				QFieldDevComponent downstreamLink = daisyChainStartItem.OutboundLinks[0];
				// The walk begins at the component beyond the start item's link, so the start
				// item's own link flags are not changed here.
				if (!(downstreamLink is SubseaLink) || downstreamLink.OutboundLinks.Count <= 0) continue;
				QFieldDevComponent daisyChainItemOrManifold = downstreamLink.OutboundLinks[0];
				if (daisyChainItemOrManifold == null) continue;
				UpdateDaisyChainedItemAndManifoldServices(daisyChainItemOrManifold);
			}
		}

		/// <summary>
		/// Method that updates the daisy chained items and manifolds services
		/// </summary>
		/// <param name="ItemOrManifold"></param>
		private void UpdateDaisyChainedItemAndManifoldServices(QFieldDevComponent ItemOrManifold)
		{
			// Recursion stops at a component with no outbound links, or whose first outbound link
			// is not a SubseaLink or is a stub.
			if (ItemOrManifold.OutboundLinks.Count > 0)
			{
				QFieldDevComponent downstreamLink = ItemOrManifold.OutboundLinks[0];
				if (downstreamLink is SubseaLink && !((SubseaLink) downstreamLink).IsStub)
				{
					QProperties downstreamLinkProperties = ((IQTechnicalEngine) downstreamLink).Properties;
					bool TestServiceLine = false;
					bool GasLiftLine = false;
					bool ChemicalInjectionLine = false;

					// A SubseaItem seeds the flags from its own downstream link's current
					// settings. Any other component, such as a manifold, starts from false, so
					// only its inbound links count.
					if (ItemOrManifold is SubseaItem)
					{
						TestServiceLine = downstreamLinkProperties["TestService"].ToBoolean();
						GasLiftLine = downstreamLinkProperties["GasLift"].ToBoolean();
						ChemicalInjectionLine = downstreamLinkProperties["ChemicalInjection"].ToBoolean();
					}

					// The flags are ORed over all inbound links. For example, inbound A with
					// TestService and inbound B with GasLift give a downstream link carrying both
					// services. Each inbound link must implement IQTechnicalEngine or the cast
					// throws.
					foreach (QFieldDevComponent InboundLink in ItemOrManifold.InboundLinks)
					{
						QProperties InboundLinkProperties = ((IQTechnicalEngine) InboundLink).Properties;
						bool TestServiceValue = InboundLinkProperties["TestService"].ToBoolean();
						bool GasLiftValue = InboundLinkProperties["GasLift"].ToBoolean();
						bool ChemicalInjectionValue = InboundLinkProperties["ChemicalInjection"].ToBoolean();

						if (TestServiceValue == true) TestServiceLine = true;
						if (GasLiftValue == true) GasLiftLine = true;
						if (ChemicalInjectionValue == true) ChemicalInjectionLine = true;
					}

					// The flags are written to the non-stub downstream link before moving on, so
					// later components in the chain see them when they read this link's
					// properties.
					SubseaLink link = (SubseaLink) downstreamLink;
					link.HasATestServiceLine = TestServiceLine;
					link.HasAGasLiftLine = GasLiftLine;
					link.HasAChemicalInjectionLine = ChemicalInjectionLine;

					// A non-stub link is assumed to have an outbound component. The walk then
					// continues one step downstream with that component's inbound links, including
					// this one.
					QFieldDevComponent downstreamItemOrManifold = downstreamLink.OutboundLinks[0];
					UpdateDaisyChainedItemAndManifoldServices(downstreamItemOrManifold);
				}
			}
		}

		/// <summary>
		/// This method calculates and updates the daisy chaining pressure profile of each item acting as manifold when there is daisy chaining
		/// </summary>
		private void UpdateDaisyChainingPressureProfile(IList<QFieldDevComponent> daisyChainEndItems)
		{
			// The riser pressure drop is calculated once, before any junction pressures are copied
			// upstream.
			CalculateRiserPressureDrop(); //Calculate the riser pressure drop
			foreach (QFieldDevComponent daisyChainEndItem in daisyChainEndItems)
			{
				if (daisyChainEndItem == null) continue;
				UpdateDaisyChainingPressureProfile(daisyChainEndItem);
			}
		}

		/// <summary>
		/// This method recursively calculates and updates the flowline pressures for item acting as daisy chaining combinator of a daisy chaining arrangement
		/// </summary>
		/// <param name="Component">An item acting as daisy chaining combinator in a daisy chaining arrangement</param>
		private void UpdateDaisyChainingPressureProfile(QFieldDevComponent Component)
		{
			// Inlet and Outlet are named constants that make the Get/SetFlowlinePressureBara calls
			// below read clearly. useOutletPressure is reassigned for each fluid type.
			bool useOutletPressure = false;
			bool Inlet = true;
			bool Outlet = false;
			if (Component.OutboundLinks.Count > 0)
			{
				for (int i = 0; i < Component.OutboundLinks.Count; i++)
				{
					QFieldDevComponent componentDownstreamLink = Component.OutboundLinks[0];
					if (componentDownstreamLink != null)
					{
						// This is a direct cast, so a non-SubseaLink outbound component throws
						// InvalidCastException.
						SubseaLink downstreamLink = (SubseaLink) componentDownstreamLink;
						if (!downstreamLink.IsStub)
						{
							QFieldDevComponent upstreamItemOrManifold = downstreamLink.InboundLinks[0];
							// Only flow combiners with inbound links pass pressures upstream. Any
							// other component ends this branch.
							if (IsFlowCombiner(upstreamItemOrManifold) && upstreamItemOrManifold.InboundLinks.Count > 0)
							{
								for (int j = 0; j < upstreamItemOrManifold.InboundLinks.Count; j++)
								{
									QFieldDevComponent upstreamLink = upstreamItemOrManifold.InboundLinks[j];
									SubseaLink upstreamSubseaLink = (SubseaLink) upstreamLink;
									// Every value of FlowlineFluidType is visited. A value missing
									// from the switch reaches the default branch and throws.
									foreach (FlowlineFluidType flowlineFluidType in
										Enum.GetValues(typeof(FlowlineFluidType)))
									{
										// The design maximum pressure is set across the junction
										// before the operating pressure, and each of these setters
										// re-sizes the flowline.
										SetFlowlineMaximumPressureForDesign(upstreamSubseaLink, downstreamLink,
											flowlineFluidType);
										// The switch chooses which end of each link meets at the
										// junction. For Production and TestService the upstream
										// link's outlet takes the downstream link's inlet
										// pressure; for the other types the upstream link's inlet
										// takes the downstream link's outlet pressure.
										switch (flowlineFluidType)
										{
											case FlowlineFluidType.Production:
												useOutletPressure = true;
												break;
											case FlowlineFluidType.TestService:
												useOutletPressure = true;
												break;
											case FlowlineFluidType.WaterInjection:
												useOutletPressure = false;
												break;
											case FlowlineFluidType.GasInjection:
												useOutletPressure = false;
												break;
											case FlowlineFluidType.GasLift:
												useOutletPressure = false;
												break;
											case FlowlineFluidType.ChemicalInjection:
												useOutletPressure = false;
												break;
											default:
												throw new ArgumentOutOfRangeException(
													flowlineFluidType.ToString(),
													@"Unhandled fluid type parameter in UpdateDaisyChainingPressureProfile");
										}

										if (useOutletPressure)
										{
											// Example: a downstream production inlet of 45 bara
											// becomes the upstream link's outlet of 45 bara,
											// unless the pump override below applies.
											double newPressureVariable = GetFlowlinePressureBara(downstreamLink,
												flowlineFluidType, Inlet);

											//For manifold with multiphase pump, use suction pressure as supply pressure to the upstream flowlines
											if (flowlineFluidType == FlowlineFluidType.Production &&
											    upstreamItemOrManifold is IMultiphasePumpHost multiphasePumpHost)
											{
												IMultiphasePump multiPhasicPump = multiphasePumpHost.MultiphasePump;
												if (multiPhasicPump != null)
													newPressureVariable = multiPhasicPump.SuctionPressure_bara;
											}

											// SetFlowlinePressureBara also stores the value as the
											// default pressure, locks that end, and re-sizes the
											// flowline.
											SetFlowlinePressureBara(upstreamSubseaLink, flowlineFluidType, Outlet,
												newPressureVariable);
										}
										else
										{
											double newPressureVariable = GetFlowlinePressureBara(downstreamLink,
												flowlineFluidType, Outlet);
											SetFlowlinePressureBara(upstreamSubseaLink, flowlineFluidType, Inlet,
												newPressureVariable);
										}
									}

									// Recursion continues through the link's upstream component
									// only when that component is itself a flow combiner, so
									// pressures propagate all the way up the chain.
									if (upstreamLink.InboundLinks.Count <= 0) continue;
									QFieldDevComponent mostUpstreamItemManifold = upstreamLink.InboundLinks[0];
									if (IsFlowCombiner(mostUpstreamItemManifold))
										UpdateDaisyChainingPressureProfile(mostUpstreamItemManifold);
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// This method calculates and updates the daisy chaining temperature profile of each item acting as manifold when there is daisy chaining
		/// </summary>
		/// <param name="daisyChainStartItems"></param>
		private void UpdateDaisyChainingTemperatureProfile(IList<QFieldDevComponent> daisyChainStartItems)
		{
			// Only Production and TestService temperatures are propagated. Each start item begins
			// its own downstream walk.
			foreach (QFieldDevComponent daisyChainStartItem in daisyChainStartItems)
			{
				if (daisyChainStartItem == null) continue;
				UpdateDaisyChainingTemperatureProfile(daisyChainStartItem, true, FlowlineFluidType.Production);
				UpdateDaisyChainingTemperatureProfile(daisyChainStartItem, true, FlowlineFluidType.TestService);
			}
		}

		/// <summary>
		/// This method recursively calculates and updates the flowline temperature profiles for multiple flowlines of an item acting as manifold daisy chained to another
		/// </summary>
		/// <param name="upstreamItemOrManifold">The most upstream item taking part in the daisy chain</param>
		/// <param name="resetTemperature">True or false depending on whether the temperature profile should be reset</param>
		/// <param name="flowlineFluidType"></param>
		private void UpdateDaisyChainingTemperatureProfile(QFieldDevComponent upstreamItemOrManifold,
			bool resetTemperature, FlowlineFluidType flowlineFluidType)
		{
			// The start item's first outbound component is cast to SubseaLink, which throws if it
			// is anything else. A stub link ends the walk with no temperature set.
			if (!((SubseaLink) (upstreamItemOrManifold.OutboundLinks[0])).IsStub)
			{
				SubseaLink downstreamLink = (SubseaLink) (upstreamItemOrManifold.OutboundLinks[0]);
				// The mixed temperature at this node becomes the inlet temperature of its
				// downstream link.
				CalculateDownstreamInletTemperature(upstreamItemOrManifold, downstreamLink, flowlineFluidType);
				if (downstreamLink.OutboundLinks.Count > 0)
				{
					QFieldDevComponent daisyChainItemOrManifold = downstreamLink.OutboundLinks[0];
					// The walk continues only while the next component is a flow combiner, so a
					// chain stops at the first non-combiner.
					if (IsFlowCombiner(daisyChainItemOrManifold))
						UpdateDaisyChainingTemperatureProfile(daisyChainItemOrManifold, false, flowlineFluidType);
				}
			}
		}

		/// <summary>
		/// Method that calculates the inlet temperature of downstream daisy chained flowlines based on outlet temperatures from daisy chained flowlines upstream
		/// </summary>
		/// <param name="itemOrManifold"></param>
		/// <param name="downstreamLink"></param>
		/// <param name="flowlineFluidType"></param>
		private void CalculateDownstreamInletTemperature(QFieldDevComponent itemOrManifold,
			SubseaLink downstreamLink, FlowlineFluidType flowlineFluidType)
		{
			// SetFlowlineTemperatureDegC both writes the inlet temperature and re-sizes the
			// downstream flowline.
			double combinedTemperature_oC =
				CalculateCombinedFlowTemperatureDegC(itemOrManifold, flowlineFluidType);
			SetFlowlineTemperatureDegC(downstreamLink, flowlineFluidType, combinedTemperature_oC);
		}

		private double CalculateCombinedFlowTemperatureDegC(QFieldDevComponent itemOrManifold,
			FlowlineFluidType flowlineFluidType)
		{
			double oilDensityAtStp_kg_per_m3 = _qPropTE["OilDensity"].ToDouble(QUnitID.Liquid_density_Kilograms_per_cubic_metre);
			double waterCut = _ProductionProfileProperties["InitialWaterCut"].ToDouble();
			// InitialWaterCut is held as a percentage, so a 20 percent cut makes the liquid 0.2 water.
			double waterFraction = waterCut / 100;
			// The liquid density is a linear blend weighted by water fraction. With oil at 850
			// kg/m3 and a 20 percent cut: 850 × 0.8 + 999.1026 × 0.2 = 879.82 kg/m3.
			double oilWaterDensityAtStp_kg_per_m3 =
				oilDensityAtStp_kg_per_m3 * (1 - waterFraction) + 999.1026 * waterFraction;
			// Gas density at standard conditions is derived from the GasMW property.
			double gasDensityAtStp_kg_per_m3 =
				FluidProperties.CalculateGasDensityAtStpKgPerM3(_qPropTE["GasMW"].ToDouble());

			// The item's own wells enter the mix at WellheadTemperatureDegC. A non-item or an item
			// with no production wells contributes zero mass.
			double itemMassFlowRate_te_per_day = CalculateItemWellsMassFlowrateTePerDay(itemOrManifold,
				oilWaterDensityAtStp_kg_per_m3, gasDensityAtStp_kg_per_m3);
			double itemMassFlowRate_te_per_degC_per_day =
				itemMassFlowRate_te_per_day * WellheadTemperatureDegC;
			double flowlineMassFlowRate_te_per_day = 0.0;
			double flowlineMassFlowRate_te_per_degC_per_day = 0.0;
			// The foreach casts every inbound link to SubseaLink, so any other inbound type
			// throws. Links with no flowline of this fluid type are skipped.
			foreach (SubseaLink link in itemOrManifold.InboundLinks)
			{
				if (link.GetNumberOfFlowlines(flowlineFluidType) <= 0) continue;
				double flowlineLiquidFlowPerDayM3 = link.GetFlowlineLiquidFlowPerDayM3(flowlineFluidType);
				double flowlineGasFlowPerDayM3 = link.GetFlowlineGasFlowPerDayM3(flowlineFluidType);
				double flowlineOutletTemperatureDegC = link.GetFlowlineOutletTemperatureDegC(flowlineFluidType);
				// Volume per day times density gives kg per day, which is then converted to
				// tonnes. For example, 100 m3/d × 879.82 kg/m3 = 87,982 kg ≈ 87.98 te/d.
				double linkLiquidMassFlowrate = flowlineLiquidFlowPerDayM3 * oilWaterDensityAtStp_kg_per_m3;
				double linkGasMassFlowrate = flowlineGasFlowPerDayM3 * gasDensityAtStp_kg_per_m3;
				double linkMassFlowrate = linkLiquidMassFlowrate + linkGasMassFlowrate;
				double totalFlowlineMassFlowRatePerDay_tonnes =
					CoreUnitDatabase.Convert(QUnitCategoryID.MassSmall, QUnitID.Mass_Kilograms, QUnitID.Mass_Tonnes,
						linkMassFlowrate);
				flowlineMassFlowRate_te_per_day += totalFlowlineMassFlowRatePerDay_tonnes;
				// Mass times outlet temperature is summed so the overload can divide by total mass
				// to get a mass-weighted average.
				flowlineMassFlowRate_te_per_degC_per_day +=
					totalFlowlineMassFlowRatePerDay_tonnes * flowlineOutletTemperatureDegC;
			}

			return CalculateCombinedFlowTemperatureDegC(itemMassFlowRate_te_per_day,
				itemMassFlowRate_te_per_degC_per_day, flowlineMassFlowRate_te_per_day,
				flowlineMassFlowRate_te_per_degC_per_day);
		}

		private double CalculateItemWellsMassFlowrateTePerDay(QFieldDevComponent itemOrManifold,
			double liquidDensityAtStp_kg_per_m3, double gasDensityAtStp_kg_per_m3)
		{
			double itemMassFlowRatePerDayTonnes = 0.0;
			// Only a SubseaItem with at least one production well contributes its own mass.
			// Manifolds and other components return 0.
			if (itemOrManifold is SubseaItem)
			{
				SubseaItem item = (SubseaItem) itemOrManifold;
				int numberOfWells = item.NumberOfProductionWells;
				if (numberOfWells > 0)
				{
					// Per-well flows are scaled by well count and density. For example, 3 wells ×
					// 50 m3/d × 880 kg/m3 = 132,000 kg/d, which is 132 te/d.
					double liquidMassFlowratePerDay = item.LiquidFlowPerWellM3PerDay * numberOfWells *
					                                  liquidDensityAtStp_kg_per_m3;
					double gasMassFlowratePerDay =
						item.GasFlowPerWellM3PerDay * numberOfWells * gasDensityAtStp_kg_per_m3;
					double totalMassFlowratePerDay = liquidMassFlowratePerDay + gasMassFlowratePerDay;
					itemMassFlowRatePerDayTonnes = CoreUnitDatabase.Convert(QUnitCategoryID.MassSmall,
						QUnitID.Mass_Kilograms, QUnitID.Mass_Tonnes,
						totalMassFlowratePerDay);
				}
			}

			return itemMassFlowRatePerDayTonnes;
		}

		private double CalculateCombinedFlowTemperatureDegC(double itemMassFlowRate_te_per_day,
			double itemMassFlowRate_te_per_degC_per_day, double flowlineMassFlowRate_te_per_day,
			double flowlineMassFlowRate_te_per_degC_per_day)
		{
			double combinedFlowTemperatureDegC =
				WellheadTemperatureDegC; //Default temperature to wellhead temperature

			// This is a mass-weighted mean. Item 10 te/d at 60 °C (600) plus flowlines 30 te/d at
			// 40 °C (1200) gives 1800 / 40 = 45 °C. With zero total mass the wellhead temperature
			// is returned to avoid dividing by zero.
			if (itemMassFlowRate_te_per_day + flowlineMassFlowRate_te_per_day > 0.0)
				combinedFlowTemperatureDegC = (itemMassFlowRate_te_per_degC_per_day +
				                               flowlineMassFlowRate_te_per_degC_per_day) /
				                              (itemMassFlowRate_te_per_day + flowlineMassFlowRate_te_per_day);
			return combinedFlowTemperatureDegC;
		}

		/// <summary>
		/// This method recursively calculates the cumulative HC liquid flow for item representing the host platform of daisy chained subsea arrangement
		/// </summary>
		/// <param name="Component"></param>
		/// <param name="flowlineFluidType"></param>
		/// <returns></returns>
		private double CalculateDaisyChainCumulativeHCLiquidFlowMbblPerDay(
			QFieldDevComponent Component, FlowlineFluidType flowlineFluidType)
		{
			//This is a recursive function to calculate the total upstream oil flowrate of a daisy chained subsea system
			double flowrate = 0.0;
			// For TestService this method returns 0. The helper stores the largest upstream value
			// on the link instead of a sum.
			if (flowlineFluidType == FlowlineFluidType.TestService)
			{
				CalculateMaximumUpstreamTestServiceHCLiquidFlowMbblPerDay(Component);
			}
			else
			{
				// Each inbound SubseaLink is stepped across to the component on its upstream end.
				// Only flow combiners are recursed into, and their totals have already been
				// written to their own outbound links before this node adds them.
				if (Component.InboundLinks.Count > 0)
				{
					for (int i = 0; i < Component.InboundLinks.Count; i++)
					{
						QFieldDevComponent upstreamLink = Component.InboundLinks[i];
						if (upstreamLink is SubseaLink)
						{
							upstreamLink = ((SubseaLink) upstreamLink)
								.InboundLinks[0]; //Upstream component is an item or manifold item
							if (IsFlowCombiner(upstreamLink))
							{
								flowrate += CalculateDaisyChainCumulativeHCLiquidFlowMbblPerDay(upstreamLink,
									flowlineFluidType);
							}
						}
					}

					// A node acting only as a manifold passes flow through without adding its own.
					// Otherwise its own downstream flowline value is added before being
					// overwritten. Example: upstream totals 5 and 3 plus own 2 gives 10 Mbbl/d.
					if (!IsItemActingAsAManifoldOnly(Component, flowlineFluidType))
						flowrate += GetHCLiquidFlowMbblPerDay(Component, flowlineFluidType);
				}
				else
					flowrate += GetHCLiquidFlowMbblPerDay(Component, flowlineFluidType);

				// The total is written to the first outbound link of Component, which also marks
				// that link as daisy chained.
				SetDaisyChainCumulativeHCLiquidFlowMbblPerDay(Component, flowlineFluidType, flowrate);
			}

			return flowrate;
		}

		/// <summary>
		/// This method recursively calculates the cumulative Water flow for item representing the host platform of daisy chained subsea arrangement
		/// </summary>
		/// <param name="Component"></param>
		/// <param name="flowlineFluidType"></param>
		/// <returns></returns>
		private double CalculateDaisyChainCumulativeWaterFlowMbblPerDay(QFieldDevComponent Component,
			FlowlineFluidType flowlineFluidType)
		{
			//This is a recursive function to calculate the total upstream water flowrate of a daisy chained subsea system
			double flowrate = 0.0;
			// This mirrors the hydrocarbon-liquid method for water. TestService returns 0 and
			// stores a maximum instead of a sum.
			if (flowlineFluidType == FlowlineFluidType.TestService)
			{
				CalculateMaximumUpstreamTestServiceWaterFlowMbblPerDay(Component);
			}
			else
			{
				// A component with no inbound links is a chain leaf and contributes only its own
				// water flow.
				if (Component.InboundLinks.Count > 0)
				{
					for (int i = 0; i < Component.InboundLinks.Count; i++)
					{
						QFieldDevComponent upstreamLink = Component.InboundLinks[i];
						if (upstreamLink is SubseaLink)
						{
							upstreamLink = ((SubseaLink) upstreamLink)
								.InboundLinks[0]; //Upstream component is an item or manifold item
							if (IsFlowCombiner(upstreamLink))
							{
								flowrate += CalculateDaisyChainCumulativeWaterFlowMbblPerDay(upstreamLink,
									flowlineFluidType);
							}
						}
					}

					if (!IsItemActingAsAManifoldOnly(Component, flowlineFluidType))
						flowrate += GetWaterFlowMbblPerDay(Component, flowlineFluidType);
				}
				else
					flowrate += GetWaterFlowMbblPerDay(Component, flowlineFluidType);

				SetDaisyChainCumulativeWaterFlowMbblPerDay(Component, flowlineFluidType, flowrate);
			}

			return flowrate;
		}

		/// <summary>
		/// This method recursively calculates the cumulative Gas flow for item representing the host platform of daisy chained subsea arrangement
		/// </summary>
		/// <param name="Component"></param>
		/// <param name="flowlineFluidType"></param>
		/// <returns></returns>
		private double CalculateDaisyChainCumulativeGasFlowMMScfPerDay(QFieldDevComponent Component,
			FlowlineFluidType flowlineFluidType)
		{
			//This is a recursive function to calculate the total upstream gas flowrate of a daisy chained subsea system
			double flowrate = 0.0;
			// This mirrors the hydrocarbon-liquid method for gas. TestService returns 0 and stores
			// a maximum instead of a sum.
			if (flowlineFluidType == FlowlineFluidType.TestService)
			{
				CalculateMaximumUpstreamTestServiceGasFlowMMScfPerDay(Component);
			}
			else
			{
				if (Component.InboundLinks.Count > 0)
				{
					for (int i = 0; i < Component.InboundLinks.Count; i++)
					{
						QFieldDevComponent upstreamLink = Component.InboundLinks[i];
						if (upstreamLink is SubseaLink)
						{
							upstreamLink = ((SubseaLink) upstreamLink)
								.InboundLinks[0]; //Upstream component is an item or manifold item
							if (IsFlowCombiner(upstreamLink))
							{
								flowrate += CalculateDaisyChainCumulativeGasFlowMMScfPerDay(upstreamLink,
									flowlineFluidType);
							}
						}
					}


					// Gas-lift flow from an item is added only if its link carries a gas-lift
					// line; see GetGasFlowMMScfPerDay.
					if (!IsItemActingAsAManifoldOnly(Component, flowlineFluidType))
						flowrate += GetGasFlowMMScfPerDay(Component, flowlineFluidType);
				}
				else
					flowrate += GetGasFlowMMScfPerDay(Component, flowlineFluidType);

				SetDaisyChainCumulativeGasFlowMMScfPerDay(Component, flowlineFluidType, flowrate);
			}

			return flowrate;
		}

		private double CalculateMaximumUpstreamTestServiceHCLiquidFlowMbblPerDay(
			QFieldDevComponent Component)
		{
			// The method starts from Component's own test-service flow and raises the value to any
			// larger upstream branch maximum or link value. Example: own 4, upstream branch 6,
			// link 5 gives 6.
			double maxUpstreamTestServiceFlowrate =
				GetHCLiquidFlowMbblPerDay(Component, FlowlineFluidType.TestService);
			foreach (QFieldDevComponent upstreamLink in Component.InboundLinks)
			{
				// Assumes every inbound link has an upstream component. Recursion happens only
				// when that component has inbound links of its own.
				QFieldDevComponent upstreamComponent = upstreamLink.InboundLinks[0];
				if (upstreamComponent.InboundLinks.Count > 0)
				{
					double upstreamMaxTestServiceHCLiquidFlow =
						CalculateMaximumUpstreamTestServiceHCLiquidFlowMbblPerDay(upstreamComponent);
					if (upstreamMaxTestServiceHCLiquidFlow > maxUpstreamTestServiceFlowrate)
						maxUpstreamTestServiceFlowrate = upstreamMaxTestServiceHCLiquidFlow;
				}

				// The link's TestServiceFlowline component is looked up by name in the link's
				// SubProject, and its HCLiquidFlow property is read in barrels per day.
				double valueOfLink =
					((IQTechnicalEngine) upstreamLink.SubProject.FindComponentByName("TestServiceFlowline"))
					.Properties["HCLiquidFlow"].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);
				if (valueOfLink > maxUpstreamTestServiceFlowrate)
					maxUpstreamTestServiceFlowrate = valueOfLink;

				// The running maximum is written after each inbound link, so the last write holds
				// the overall maximum. With no inbound links nothing is written and only the
				// component's own value is returned.
				SetDaisyChainCumulativeHCLiquidFlowMbblPerDay(Component, FlowlineFluidType.TestService,
					maxUpstreamTestServiceFlowrate);
			}

			return maxUpstreamTestServiceFlowrate;
		}

		private double CalculateMaximumUpstreamTestServiceWaterFlowMbblPerDay(QFieldDevComponent Component)
		{
			// This is the water counterpart of the hydrocarbon-liquid maximum, reading the
			// WaterFlow property of each link's TestServiceFlowline.
			double maxUpstreamTestServiceFlowrate =
				GetWaterFlowMbblPerDay(Component, FlowlineFluidType.TestService);
			foreach (QFieldDevComponent upstreamLink in Component.InboundLinks)
			{
				QFieldDevComponent upstreamComponent = upstreamLink.InboundLinks[0];
				if (upstreamComponent.InboundLinks.Count > 0)
				{
					double upstreamMaxTestServiceWaterFlow =
						CalculateMaximumUpstreamTestServiceWaterFlowMbblPerDay(upstreamComponent);
					if (upstreamMaxTestServiceWaterFlow > maxUpstreamTestServiceFlowrate)
						maxUpstreamTestServiceFlowrate = upstreamMaxTestServiceWaterFlow;
				}

				double valueOfLink = ((IQTechnicalEngine) upstreamLink.SubProject
						.FindComponentByName("TestServiceFlowline")).Properties["WaterFlow"]
					.ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);
				if (valueOfLink > maxUpstreamTestServiceFlowrate)
					maxUpstreamTestServiceFlowrate = valueOfLink;

				SetDaisyChainCumulativeWaterFlowMbblPerDay(Component, FlowlineFluidType.TestService,
					maxUpstreamTestServiceFlowrate);
			}

			return maxUpstreamTestServiceFlowrate;
		}

		private double CalculateMaximumUpstreamTestServiceGasFlowMMScfPerDay(QFieldDevComponent Component)
		{
			// This is the gas counterpart, reading GasFlow in million standard cubic feet per day
			// and storing the running maximum on Component's outbound link.
			double maxUpstreamTestServiceFlowrate =
				GetGasFlowMMScfPerDay(Component, FlowlineFluidType.TestService);
			foreach (QFieldDevComponent upstreamLink in Component.InboundLinks)
			{
				QFieldDevComponent upstreamComponent = upstreamLink.InboundLinks[0];
				if (upstreamComponent.InboundLinks.Count > 0)
				{
					double upstreamMaxTestServiceGasFlow =
						CalculateMaximumUpstreamTestServiceGasFlowMMScfPerDay(upstreamComponent);
					if (upstreamMaxTestServiceGasFlow > maxUpstreamTestServiceFlowrate)
						maxUpstreamTestServiceFlowrate = upstreamMaxTestServiceGasFlow;
				}

				double valueOfLink = ((IQTechnicalEngine) upstreamLink.SubProject
						.FindComponentByName("TestServiceFlowline")).Properties["GasFlow"]
					.ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
				if (valueOfLink > maxUpstreamTestServiceFlowrate)
					maxUpstreamTestServiceFlowrate = valueOfLink;

				SetDaisyChainCumulativeGasFlowMMScfPerDay(Component, FlowlineFluidType.TestService,
					maxUpstreamTestServiceFlowrate);
			}

			return maxUpstreamTestServiceFlowrate;
		}

		/// <summary>
		/// This method gets the oil flowrate of the flowlines connected to a daisy chained subsea item or link
		/// </summary>
		/// <param name="Component"></param>
		/// <param name="flowlineFluidType"></param>
		/// <returns></returns>
		private double GetHCLiquidFlowMbblPerDay(QFieldDevComponent Component,
			FlowlineFluidType flowlineFluidType)
		{
			double flowrate = 0;
			// For an item, the flow is read from the flowline of its first outbound link. For a
			// link, it is read from that link's own flowline. Stubs and components of any other
			// type give 0.
			if (Component is SubseaItem)
			{
				QFieldDevComponent itemDownstreamLink = Component.OutboundLinks[0];
				if (itemDownstreamLink != null && itemDownstreamLink is SubseaLink)
				{
					SubseaLink link = (SubseaLink) itemDownstreamLink;
					if (!link.IsStub)
						flowrate = GetFlowlineFromLink(link,
								flowlineFluidType)
							.TotalHCLiquidFlow_Mbbl_day;
				}
			}
			else if (Component is SubseaLink)
			{
				SubseaLink link = (SubseaLink) Component;
				if (!link.IsStub)
					flowrate = GetFlowlineFromLink(link, flowlineFluidType)
						.TotalHCLiquidFlow_Mbbl_day;
			}

			return flowrate;
		}

		/// <summary>
		/// This method gets the water flowrate of the flowlines connected to a daisy chained subsea item or link
		/// </summary>
		/// <param name="Component"></param>
		/// <param name="flowlineFluidType"></param>
		/// <returns></returns>
		private double GetWaterFlowMbblPerDay(QFieldDevComponent Component,
			FlowlineFluidType flowlineFluidType)
		{
			double flowrate = 0;
			// Uses the same lookup as the hydrocarbon-liquid getter: an item reads its first
			// outbound link, a link reads itself, and stubs and other types give 0.
			if (Component is SubseaItem)
			{
				QFieldDevComponent itemDownstreamLink = Component.OutboundLinks[0];
				if (itemDownstreamLink != null && itemDownstreamLink is SubseaLink)
				{
					SubseaLink link = (SubseaLink) itemDownstreamLink;
					if (!link.IsStub)
						flowrate = GetFlowlineFromLink(link, flowlineFluidType)
							.TotalWaterFlow_Mbbl_day;
				}
			}
			else if (Component is SubseaLink)
			{
				SubseaLink link = (SubseaLink) Component;
				if (!link.IsStub)
					flowrate = GetFlowlineFromLink(link, flowlineFluidType).TotalWaterFlow_Mbbl_day;
			}

			return flowrate;
		}

		/// <summary>
		/// This method gets the gas flowrate of the flowlines connected to a daisy chained subsea item or link
		/// </summary>
		/// <param name="Component"></param>
		/// <param name="flowlineFluidType"></param>
		/// <returns></returns>
		private double GetGasFlowMMScfPerDay(QFieldDevComponent Component, FlowlineFluidType flowlineFluidType)
		{
			double flowrate = 0;
			if (Component is SubseaItem)
			{
				QFieldDevComponent itemDownstreamLink = Component.OutboundLinks[0];
				if (itemDownstreamLink != null && itemDownstreamLink is SubseaLink)
				{
					SubseaLink link = (SubseaLink) itemDownstreamLink;
					if (!link.IsStub)
					{
						SubseaFlowline flowline = GetFlowlineFromLink(link, flowlineFluidType);
						switch (flowlineFluidType)
						{
							// Gas-lift flow from an item counts only when HasAGasLiftLine is set.
							// That flag comes from the service pass in
							// UpdateDaisyChainedItemAndManifoldServices.
							case FlowlineFluidType.GasLift:
								if (link.HasAGasLiftLine)
									flowrate = flowline.TotalGasFlow_MMscf_day;
								break;
							default:
								flowrate = flowline.TotalGasFlow_MMscf_day;
								break;
						}
					}
				}
			}
			else if (Component is SubseaLink)
			{
				SubseaLink link = (SubseaLink) Component;
				if (!link.IsStub)
					flowrate = GetFlowlineFromLink(link, flowlineFluidType).TotalGasFlow_MMscf_day;
			}

			return flowrate;
		}

		private double GetFlowlinePressureBara(SubseaLink Link, FlowlineFluidType flowlineFluidType, bool Inlet)
		{
			double flowlinePressure_bara = 0.0;
			SubseaFlowline flowline = GetFlowlineFromLink(Link, flowlineFluidType);
			// Inlet selects the inlet pressure. Otherwise the outlet pressure of the same named
			// flowline is returned.
			if (Inlet) flowlinePressure_bara = flowline.InletPressure_bara;
			else flowlinePressure_bara = flowline.OutletPressure_bara;

			return flowlinePressure_bara;
		}

		private void SetDaisyChainCumulativeHCLiquidFlowMbblPerDay(QFieldDevComponent Component,
			FlowlineFluidType flowlineFluidType, double HCLiquidFlow_Mbbl_per_day)
		{
			// The value is written to the first outbound link of Component. Nothing is written if
			// that link is not a SubseaLink or is a stub.
			QFieldDevComponent itemDownstreamLink = Component.OutboundLinks[0];
			if (itemDownstreamLink != null && itemDownstreamLink is SubseaLink)
			{
				SubseaLink Link = (SubseaLink) itemDownstreamLink;
				if (!Link.IsStub)
				{
					// The link is flagged as daisy chained and its SubProject initialised before
					// the flowline is looked up by name in that SubProject.
					Link.IsDaisyChained = true;
					Link.InitialiseSubProject();
					GetFlowlineFromLink(Link, flowlineFluidType).TotalHCLiquidFlow_Mbbl_day =
						HCLiquidFlow_Mbbl_per_day;
				}
			}
		}

		/// <summary>
		/// This matches the liquid setter, with the same outbound-link target, stub skip and
		/// initialisation order, but writes TotalWaterFlow_Mbbl_day.
		/// </summary>
		private void SetDaisyChainCumulativeWaterFlowMbblPerDay(QFieldDevComponent Component,
			FlowlineFluidType flowlineFluidType, double WaterFlow_Mbbl_per_day)
		{
			QFieldDevComponent itemDownstreamLink = Component.OutboundLinks[0];
			if (itemDownstreamLink != null && itemDownstreamLink is SubseaLink)
			{
				SubseaLink Link = (SubseaLink) itemDownstreamLink;
				if (!Link.IsStub)
				{
					Link.IsDaisyChained = true;
					Link.InitialiseSubProject();
					GetFlowlineFromLink(Link, flowlineFluidType).TotalWaterFlow_Mbbl_day =
						WaterFlow_Mbbl_per_day;
				}
			}
		}

		/// <summary>
		/// This matches the liquid setter, with the same outbound-link target, stub skip and
		/// initialisation order, but writes TotalGasFlow_MMscf_day.
		/// </summary>
		private void SetDaisyChainCumulativeGasFlowMMScfPerDay(QFieldDevComponent Component,
			FlowlineFluidType flowlineFluidType, double gasFlow_MMScf_per_day)
		{
			QFieldDevComponent itemDownstreamLink = Component.OutboundLinks[0];
			if (itemDownstreamLink != null && itemDownstreamLink is SubseaLink)
			{
				SubseaLink Link = (SubseaLink) itemDownstreamLink;
				if (!Link.IsStub)
				{
					Link.IsDaisyChained = true;
					Link.InitialiseSubProject();
					GetFlowlineFromLink(Link, flowlineFluidType).TotalGasFlow_MMscf_day =
						gasFlow_MMScf_per_day;
				}
			}
		}

		private SubseaFlowline GetFlowlineFromLink(SubseaLink Link, FlowlineFluidType flowlineFluidType)
		{
			string GalName = "";
			// Every FlowlineFluidType value maps to a flowline component name. Any other value
			// throws ArgumentOutOfRangeException.
			switch (flowlineFluidType)
			{
				case FlowlineFluidType.Production:
					GalName = "ProductionFlowline";
					break;
				case FlowlineFluidType.WaterInjection:
					GalName = "WaterInjectionFlowline";
					break;
				case FlowlineFluidType.GasInjection:
					GalName = "GasInjectionFlowline";
					break;
				case FlowlineFluidType.GasLift:
					GalName = "GasLiftFlowline";
					break;
				case FlowlineFluidType.TestService:
					GalName = "TestServiceFlowline";
					break;
				case FlowlineFluidType.ChemicalInjection:
					GalName = "ChemicalInjectionFlowline";
					break;
				default:
					throw new ArgumentOutOfRangeException(flowlineFluidType.ToString(),
						@"Unhandled flowline fluid type in Subsea.GetFlowlineFromLink()");
			}

			// The found component is cast to SubseaFlowline, so a component of another type
			// throws. Callers dereference the result without checking it.
			return (SubseaFlowline) Link.SubProject.FindComponentByName(GalName);
		}

		private void SetFlowlineTemperatureDegC(SubseaLink Link, FlowlineFluidType flowlineFluidType,
			double temperature_oC)
		{
			SubseaFlowline flowline = GetFlowlineFromLink(Link, flowlineFluidType);
			// ResetTemperature is cleared before the inlet temperature is written.
			flowline.ResetTemperature = false;
			flowline.InletTemperature_degC = temperature_oC;

			// The flowline is re-sized straight after the new inlet temperature.
			CalculateDaisyChainedFlowlineSize(Link, flowline, flowlineFluidType);
		}

		private void SetFlowlinePressureBara(SubseaLink Link, FlowlineFluidType flowlineFluidType, bool Inlet,
			double pressure_bara)
		{
			SubseaFlowline flowline = GetFlowlineFromLink(Link, flowlineFluidType);
			// The chosen end gets the new value as both its current and default pressure. Its own
			// lock flag is cleared, and DefaultPressureLocked is set to that end.
			if (Inlet)
			{
				flowline.InletPressure_bara = pressure_bara;
				flowline.DefaultInletPressureLocked = false;
				flowline.DefaultInletPressure_bara = pressure_bara;
				flowline.DefaultPressureLocked = (int) PipeSize.PipelinePressureLocked.Inlet;
			}
			else
			{
				flowline.OutletPressure_bara = pressure_bara;
				flowline.DefaultOutletPressureLocked = false;
				flowline.DefaultOutletPressure_bara = pressure_bara;
				flowline.DefaultPressureLocked = (int) PipeSize.PipelinePressureLocked.Outlet;
			}

			CalculateDaisyChainedFlowlineSize(Link, flowline, flowlineFluidType);
		}

		private void CalculateDaisyChainedFlowlineSize(SubseaLink link, SubseaFlowline flowline,
			FlowlineFluidType flowlineFluidType)
		{
			bool isPigging = _qPropTE["Pigging"].ToBoolean();
			// The pigging-aware sizing path applies only to Production flowlines on links
			// downstream of a pigging loop, and only when the Pigging property is set.
			bool isThisLinkDownstreamFromPiggingLoop = IsLinkDownstreamFromPiggingLoop(link);
			//Flowline size calculation dependent on host platform producing a piggable product
			if (isPigging && flowlineFluidType == FlowlineFluidType.Production &&
			    isThisLinkDownstreamFromPiggingLoop)
			{
				// The test-pressure check is skipped for links connected to the riser.
				bool doTestPressureCheck = !CalculateIsLinkConnectedToRiser(link);
				flowline.CalculateFlowlineSize(true, doTestPressureCheck);
			}
			else
				flowline.CalculateFlowlineSize();
		}

		private void SetFlowlineMaximumPressureForDesign(SubseaLink upstreamLink,
			SubseaLink downstreamLink, FlowlineFluidType flowlineFluidType)
		{
			// Production and TestService design pressures depend on HIPPS. All other fluid types
			// copy the downstream link's maximum onto the upstream link.
			if (flowlineFluidType == FlowlineFluidType.Production ||
			    flowlineFluidType == FlowlineFluidType.TestService)
			{
				SetNonHippsFlowlineMaximumPressureForDesign(flowlineFluidType, downstreamLink, upstreamLink);
			}
			else
			{
				double downstreamMaxPressure_bara =
					GetFlowlineMaximumPressureForDesignBara(downstreamLink, flowlineFluidType);
				SetFlowlineMaximumPressureForDesignBara(upstreamLink, flowlineFluidType,
					downstreamMaxPressure_bara);
			}
		}

		private void SetNonHippsFlowlineMaximumPressureForDesign(FlowlineFluidType flowlineFluidType,
			SubseaLink downstreamLink, SubseaLink upstreamLink)
		{
			// When the downstream link has HIPPS selected nothing changes. Otherwise the upstream
			// link's maximum design pressure is written onto the downstream link.
			if (!downstreamLink.IsHippsSelected)
			{
				double downstreamMaxPressure_bara =
					GetFlowlineMaximumPressureForDesignBara(upstreamLink, flowlineFluidType);
				SetFlowlineMaximumPressureForDesignBara(downstreamLink, flowlineFluidType,
					downstreamMaxPressure_bara);
			}
		}
	}
}
