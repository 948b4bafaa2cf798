using System;
using System.Collections.Generic;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Offshore;
using RalnoTo.Questor.QuestorShared.PipelinesAndFlowlines.ElectricalHeating;

namespace RalnoTo.Questor.Domain.Component
{
	/// <summary>
	/// Subsea development: the calculation steps its technical and cost engines call (well and
	/// flow totals, flow through manifolds, drilling data, tie-in point conditions, electrical
	/// heating, control system suitability, design and project management hours, equipment and
	/// platform control quantities).
	/// </summary>
	public partial class Subsea
	{
		/// <summary>
		/// Atmospheric pressure, to turn absolute pressures into gauge pressures.
		/// </summary>
		private const double AtmosphericPressure_bar = 1.01325;

		/// <summary>
		/// Longest distance from the host over which a direct hydraulic control system still
		/// opens and closes the subsea valves in reasonable time.
		/// </summary>
		private const double DirectHydraulicMaximumDistance_km = 15.0;

		private const double StandardCubicMetresPerStandardCubicFoot = 0.0283168466;

		#region Wells and flowrates

		/// <summary>
		/// Reads the wells and flowrates of the drilling components linked into this subsea
		/// development (summed over them); with none linked, the drilling data are not used.
		/// </summary>
		private void GetDataFromAttachedDrillingComponents()
		{
			List<IComponentOffshoreDrilling> drillings = InboundLinks.OfType<IComponentOffshoreDrilling>().ToList();
			bool anyDrilling = drillings.Any();

			_drillingInformation.IsDrillingWellDataToBeUsed = anyDrilling;
			_drillingInformation.IsDrillingFlowrateDataToBeUsed = anyDrilling;
			_drillingInformation.TotalProductionWells = drillings.Sum(d => d.WellsProductionAll());
			_drillingInformation.TotalWaterInjectionWells = drillings.Sum(d => d.WellsWaterInjection());
			_drillingInformation.TotalGasInjectionWells = drillings.Sum(d => d.WellsGasInjection());
			_drillingInformation.TotalHcLiquidFlowrateMbblPerDay = drillings.Sum(d => d.OilFlowBblPerDay()) / 1000.0;
			_drillingInformation.TotalGasFlowrateMmScfPerDay = drillings.Sum(d => d.GasProductionMMscfd());
			_drillingInformation.TotalWaterInjectionFlowrateMbblPerDay = drillings.Sum(d => d.WaterInjectionBblPerDay()) / 1000.0;
			_drillingInformation.TotalGasInjectionFlowrateMmScfPerDay = drillings.Sum(d => d.GasInjectionMMscfd());
			_drillingInformation.IsAnyDrillingProfileVertical = drillings.Any(d => d.ProfileType() == DrillingProfileType.Vertical);
			_drillingInformation.IsPowerRequiredForElectricSubmersiblePumps = drillings.Any(d => d.UseESP() && d.ProductionWellsDownholeESP() > 0);
			_drillingInformation.MaximumWaterDepthM = anyDrilling ? drillings.Max(d => d.WaterDepthM()) : 0d;
		}

		/// <summary>
		/// In a protected (user-drawn) configuration the wells and spare slots of the development
		/// are those of its items; otherwise the items follow the development and nothing changes.
		/// </summary>
		private void CalculateNumberOfWellsOfEachType()
		{
			if (!((IComponentSubsea)this).IsConfigurationProtected)
				return;

			List<SubseaItem> items = SubProject.SubComponents.OfType<SubseaItem>().ToList();
			_qPropTE["ProductionWells"].Parse(items.Sum(i => i.NumberOfProductionWells));
			_qPropTE["WaterInjectionWells"].Parse(items.Sum(i => i.NumberOfWellsByFluidType(FlowlineFluidType.WaterInjection)));
			_qPropTE["GasInjectionWells"].Parse(items.Sum(i => i.NumberOfWellsByFluidType(FlowlineFluidType.GasInjection)));
			_qPropTE["SpareSlots"].Parse(items.Sum(i => i.WellsServiced - i.NumberOfActiveWells));
		}

		/// <summary>
		/// In a protected configuration the flowrates of the development are the sums over its
		/// items of the flow per well times the wells of that kind.
		/// </summary>
		private void CalculateTotalFlowrates()
		{
			if (!((IComponentSubsea)this).IsConfigurationProtected)
				return;

			double hcLiquid_bbl_per_day = 0, gas_MMscf_per_day = 0, waterInjection_bbl_per_day = 0, gasInjection_MMscf_per_day = 0;
			foreach (SubseaItem item in SubProject.SubComponents.OfType<SubseaItem>())
			{
				QProperties properties = ((IQTechnicalEngine)item).Properties;
				int productionWells = item.NumberOfProductionWells;
				hcLiquid_bbl_per_day += productionWells * ValueOrZero(properties[SubseaItem.PropertyName.OilFlowratePerProductionWell], QUnitID.Liquid_volume_flow_Barrels_per_day);
				gas_MMscf_per_day += productionWells * item.GasFlowPerWellM3PerDay / StandardCubicMetresPerStandardCubicFoot / 1e6;
				waterInjection_bbl_per_day += item.NumberOfWellsByFluidType(FlowlineFluidType.WaterInjection)
					* ValueOrZero(properties[SubseaItem.PropertyName.FlowratePerWaterInjectionWell], QUnitID.Liquid_volume_flow_Barrels_per_day);
				gasInjection_MMscf_per_day += item.NumberOfWellsByFluidType(FlowlineFluidType.GasInjection)
					* ValueOrZero(properties[SubseaItem.PropertyName.FlowratePerGasInjectionWell], QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
			}

			_qPropTE["ProductionHCLiquidFlow"].Parse(hcLiquid_bbl_per_day, QUnitID.Liquid_volume_flow_Barrels_per_day);
			_qPropTE["ProductionGasFlow"].Parse(gas_MMscf_per_day, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
			_qPropTE["WaterInjectionFlow"].Parse(waterInjection_bbl_per_day, QUnitID.Liquid_volume_flow_Barrels_per_day);
			_qPropTE["GasInjectionFlow"].Parse(gasInjection_MMscf_per_day, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
		}

		/// <summary>
		/// Water carried by one link, in MBPD, shared out as CalculateHCLiquidFlowPerLinkMbblPerDay
		/// shares the liquid: the test service line an average production well's water times the
		/// flow factor; the production and water injection lines the share of the development's
		/// flow that the wells of the item upstream make; the other services none.
		/// </summary>
		internal double CalculateWaterFlowPerLinkMbblPerDay(SubseaLink link, FlowlineFluidType flowlineFluidType)
		{
			double productionWaterFlow_Mbbl_per_day = ValueOrZero(_qPropTE[PropertyName.ProductionWaterFlow], QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
			double productionWells = _qPropTE[PropertyName.ProductionWells].ToDouble();

			if (flowlineFluidType == FlowlineFluidType.TestService)
			{
				return productionWells > 0
					? productionWaterFlow_Mbbl_per_day / productionWells * CalculateEquivalentProductionFlowFactor(link)
					: 0;
			}

			if (!(GetRelatedItem(link) is SubseaItem item))
				return 0;

			QProperties itemProperties = ((IQTechnicalEngine)item).Properties;
			switch (flowlineFluidType)
			{
				case FlowlineFluidType.Production:
					return productionWells > 0
						? productionWaterFlow_Mbbl_per_day * itemProperties[SubseaItem.PropertyName.ProductionWells].ToDouble() / productionWells
						: 0;
				case FlowlineFluidType.WaterInjection:
					double waterInjectionWells = _qPropTE[PropertyName.WaterInjectionWells].ToDouble();
					return waterInjectionWells > 0
						? ValueOrZero(_qPropTE[PropertyName.WaterInjectionFlow], QUnitID.Liquid_volume_flow_Thousand_barrels_per_day)
						  * itemProperties[SubseaItem.PropertyName.WIWells].ToDouble() / waterInjectionWells
						: 0;
				case FlowlineFluidType.GasInjection:
				case FlowlineFluidType.GasLift:
				case FlowlineFluidType.ChemicalInjection:
					return 0;
				default:
					throw new ArgumentOutOfRangeException(flowlineFluidType.ToString(), "Unhandled flowline fluid type in Subsea.CalculateWaterFlowPerLinkMbblPerDay()");
			}
		}

		private static double ValueOrZero(QValue value, QUnitID unit)
		{
			return value.IsNull ? 0d : value.ToDouble(unit);
		}

		/// <summary>
		/// Number of subsea structures installed (items and commingling manifolds): the row of
		/// the subsea schedule tables.
		/// </summary>
		private int CalculateNumberOfSubseaInstallations()
		{
			return SubProject.SubComponents.OfType<SubseaItem>().Count()
				+ SubProject.SubComponents.OfType<SubseaManifold>().Count(m => m.Type == SubseaConfigItemType.ComminglingManifold);
		}

		#endregion

		#region Flow through manifolds

		private static readonly FlowlineFluidType[] FlowThroughFluidTypes =
		{
			FlowlineFluidType.Production, FlowlineFluidType.TestService, FlowlineFluidType.WaterInjection,
			FlowlineFluidType.GasInjection, FlowlineFluidType.GasLift
		};

		/// <summary>
		/// A commingling manifold passes on what reaches it: the flowlines of its outbound link
		/// carry the sum of those of its inbound links (upstream manifolds first), the test
		/// service line the largest of them, as one well is tested at a time.
		/// </summary>
		private void CalculateFlowThroughComminglingManifolds()
		{
			var done = new HashSet<QFieldDevComponent>();
			foreach (SubseaManifold manifold in SubProject.SubComponents.OfType<SubseaManifold>()
				.Where(m => m.Type == SubseaConfigItemType.ComminglingManifold))
			{
				CalculateFlowThroughComminglingManifold(manifold, done);
			}
		}

		private void CalculateFlowThroughComminglingManifold(QFieldDevComponent manifold, HashSet<QFieldDevComponent> done)
		{
			if (!done.Add(manifold))
				return;

			foreach (SubseaLink inboundLink in manifold.InboundLinks.OfType<SubseaLink>().Where(l => !l.IsStub))
			{
				if (inboundLink.InboundLinks.FirstOrDefault() is SubseaManifold upstream && upstream.Type == SubseaConfigItemType.ComminglingManifold)
				{
					CalculateFlowThroughComminglingManifold(upstream, done);
				}
			}

			foreach (FlowlineFluidType fluidType in FlowThroughFluidTypes)
			{
				SetFlowThrough(manifold, fluidType);
			}
		}

		/// <summary>
		/// An item that produces or injects nothing of a fluid but has inbound links carrying
		/// it acts as a manifold for that fluid: its outbound link carries what flows in.
		/// </summary>
		private void CalculateFlowThroughItemsActingAsManifolds()
		{
			foreach (SubseaItem item in SubProject.SubComponents.OfType<SubseaItem>())
			{
				if (!(item.OutboundLinks.FirstOrDefault() is SubseaLink) || !item.InboundLinks.OfType<SubseaLink>().Any())
					continue;

				foreach (FlowlineFluidType fluidType in FlowThroughFluidTypes)
				{
					if (IsItemActingAsAManifoldOnly(item, fluidType))
					{
						SetFlowThrough(item, fluidType);
					}
				}
			}
		}

		/// <summary>
		/// Sets the flowline of one fluid on the node's outbound link to the flow of the node's
		/// inbound links: their sum, or for the test service their largest.
		/// </summary>
		private void SetFlowThrough(QFieldDevComponent node, FlowlineFluidType fluidType)
		{
			if (!(node.OutboundLinks.FirstOrDefault() is SubseaLink outboundLink) || outboundLink.IsStub)
				return;

			List<SubseaFlowline> inboundFlowlines = node.InboundLinks.OfType<SubseaLink>()
				.Where(l => !l.IsStub)
				.Select(l => GetFlowlineFromLink(l, fluidType))
				.Where(f => f != null)
				.ToList();
			if (inboundFlowlines.Count == 0)
				return;

			outboundLink.InitialiseSubProject();
			SubseaFlowline outboundFlowline = GetFlowlineFromLink(outboundLink, fluidType);
			if (outboundFlowline == null)
				return;

			Func<Func<SubseaFlowline, double>, double> combine = fluidType == FlowlineFluidType.TestService
				? (Func<Func<SubseaFlowline, double>, double>)(flow => inboundFlowlines.Max(flow))
				: flow => inboundFlowlines.Sum(flow);
			outboundFlowline.TotalHCLiquidFlow_Mbbl_day = combine(f => f.TotalHCLiquidFlow_Mbbl_day);
			outboundFlowline.TotalWaterFlow_Mbbl_day = combine(f => f.TotalWaterFlow_Mbbl_day);
			outboundFlowline.TotalGasFlow_MMscf_day = combine(f => f.TotalGasFlow_MMscf_day);
		}

		#endregion

		#region Umbilicals

		/// <summary>
		/// The umbilical links from a node towards the host: the first umbilical-carrying link
		/// leaving the node, then those leaving the node it reaches, and so on.
		/// </summary>
		private IEnumerable<SubseaLink> GetAllUpstreamUmbilicalLinksRecursive(QFieldDevComponent node)
		{
			SubseaLink link = node.OutboundLinks.OfType<SubseaLink>().FirstOrDefault(l => !l.IsStub && l.UmbilicalConnections);
			if (link == null)
				yield break;

			yield return link;

			QFieldDevComponent nextNode = link.OutboundLinks.FirstOrDefault();
			if (nextNode == null || nextNode == GetRootComponent())
				yield break;

			foreach (SubseaLink upstreamLink in GetAllUpstreamUmbilicalLinksRecursive(nextNode))
			{
				yield return upstreamLink;
			}
		}

		#endregion

		#region Tie-in point

		/// <summary>
		/// The production and test service lines are designed at the tie-in point for the
		/// highest design pressure of those lines arriving at the riser base; without such lines,
		/// for the wellhead design pressure.
		/// </summary>
		private QValueList CalculateProdTestDesignPressureAtTieInPoint()
		{
			QValue designPressure = _qPropTE["ProdTsTieInPointDesignPressure"];

			List<double> lineDesignPressures_bara = new List<double>();
			SubseaManifold root = GetRootComponent();
			if (root != null)
			{
				foreach (SubseaLink link in root.InboundLinks.OfType<SubseaLink>().Where(l => !l.IsStub))
				{
					foreach (FlowlineFluidType fluidType in new[] { FlowlineFluidType.Production, FlowlineFluidType.TestService })
					{
						SubseaFlowline flowline = GetFlowlineFromLink(link, fluidType);
						if (flowline != null && flowline.MaximumPressureForDesignBara > 0)
						{
							lineDesignPressures_bara.Add(flowline.MaximumPressureForDesignBara);
						}
					}
				}
			}

			if (lineDesignPressures_bara.Any())
			{
				designPressure.Parse(lineDesignPressures_bara.Max() - AtmosphericPressure_bar, QUnitID.Design_pressure_Bar_gauge);
			}
			else
			{
				designPressure.Parse(_qPropTE["DesignPressure"].ToDouble(QUnitID.Design_pressure_Bar_gauge), QUnitID.Design_pressure_Bar_gauge);
			}
			return new QValueList(designPressure);
		}

		/// <summary>
		/// Clears the production tie-in point temperature (unless the user fixed it), so that the
		/// production lines met afterwards set it afresh.
		/// </summary>
		private void SetDefaultProductionFluidTieInPointDeliveryTemp()
		{
			QValue temperature = _qPropTE["ProductionTieInPointTemperature"];
			if (!temperature.IsLocked)
			{
				temperature.ResetToNull();
			}
		}

		/// <summary>
		/// The production fluid reaches the tie-in point at the highest outlet temperature of the
		/// production lines arriving there; called for each line arriving at the riser base.
		/// </summary>
		private void CalculateMaxProductionFluidTieInPointDeliveryTemp(QProperties flowlineProperties, QProperties terminationProperties, string flowlineName)
		{
			QValue temperature = _qPropTE["ProductionTieInPointTemperature"];
			QValue outletTemperature = flowlineProperties[SubseaFlowline.PropertyName.OutletTemperature];
			if (flowlineName != SubseaConstants.ProductionFlowlineName || temperature.IsLocked || outletTemperature.IsNull)
				return;

			double outlet_degC = outletTemperature.ToDouble(QUnitID.Temperature_Degrees_Centigrade);
			if (temperature.IsNull || outlet_degC > temperature.ToDouble(QUnitID.Temperature_Degrees_Centigrade))
			{
				temperature.Parse(outlet_degC, QUnitID.Temperature_Degrees_Centigrade);
			}
		}

		#endregion

		#region Electrical heating

		private QValueList CalculateElectricalHeatingContinuousPower()
		{
			return CalculateElectricalHeatingPower("ElectricalHeatingPowerContinuous", HeatedFlowlineOperation.Continuous);
		}

		private QValueList CalculateElectricalHeatingIntermittentPower()
		{
			return CalculateElectricalHeatingPower("ElectricalHeatingPowerIntermittent", HeatedFlowlineOperation.Intermittent);
		}

		/// <summary>
		/// The heating power of the heated flowlines run in the given way: each line makes good
		/// its heat loss to the sea bed at its target temperature, U x pi x outer diameter x
		/// length x (target - sea bed temperature), for each of its parallel lines.
		/// </summary>
		private QValueList CalculateElectricalHeatingPower(string propertyName, HeatedFlowlineOperation operation)
		{
			QValue power = _qPropTE[propertyName];
			double seabed_degC = TechnicalGlobalDatabase.GetItem(DataItem.AverageSeabedTemperature, QUnitID.Temperature_Degrees_Centigrade);

			double power_kW = 0;
			if (HasElectricalFlowlineHeating)
			{
				foreach (SubseaLink link in GetLinks().Where(l => !l.IsStub && ((QFieldDevComponent)l).SubProject != null))
				{
					foreach (SubseaFlowline flowline in ((QFieldDevComponent)link).SubProject.SubComponents.OfType<SubseaFlowline>())
					{
						QProperties properties = flowline.Properties;
						if (!properties[SubseaFlowline.PropertyName.ElectricalHeatingSelected].ToBoolean()
							|| properties[SubseaFlowline.PropertyName.ElectricalHeatingOperation].ToInt() != (int)operation
							|| properties[SubseaFlowline.PropertyName.ElectricalHeatingTargetTemperature].IsNull
							|| properties[SubseaFlowline.PropertyName.InsulationHeatTransferCoefficient].IsNull)
							continue;

						double u_W_per_m2K = properties[SubseaFlowline.PropertyName.InsulationHeatTransferCoefficient].ToDouble(QUnitID.Heat_transfer_coefficient_Watts_per_square_metre_Kelvin);
						double target_degC = properties[SubseaFlowline.PropertyName.ElectricalHeatingTargetTemperature].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
						double outerDiameter_m = flowline.OuterDiameterIn * 0.0254;
						double length_m = flowline.Length_km * 1000.0;
						double heatLoss_W = u_W_per_m2K * Math.PI * outerDiameter_m * length_m * Math.Max(0, target_degC - seabed_degC);
						power_kW += heatLoss_W / 1000.0 * Math.Max(1, flowline.NumberOfFlowlines);
					}
				}
			}

			power.Parse(power_kW, QUnitID.Mechanical_power_Kilowatts);
			return new QValueList(power);
		}

		#endregion

		#region Control system

		/// <summary>
		/// Electro-hydraulic and mass flow controls suit any layout; direct hydraulic control
		/// only wells within DirectHydraulicMaximumDistance_km of the host.
		/// </summary>
		private bool CalculateSuitabilityOfControlSystem()
		{
			if (_qPropTE["ControlSystem"].ToInt() != (int)ControlSystems.DirectHydraulic)
				return true;

			return InfieldLength_km() <= DirectHydraulicMaximumDistance_km;
		}

		private string CreateControlSystemSuitabilityWarning()
		{
			if (CalculateSuitabilityOfControlSystem())
				return string.Empty;

			return string.Format("Direct hydraulic control is not suited to wells more than {0} km from the host ({1:0.#} km here); consider an electro-hydraulic control system.",
				DirectHydraulicMaximumDistance_km, InfieldLength_km());
		}

		#endregion

		#region Flowline type

		/// <summary>
		/// Rigid steel flowlines unless the user chose otherwise.
		/// </summary>
		private void CalculateGeneralFlowlineType()
		{
			_qPropTE[PropertyName.GeneralFlowlineType].Parse((int)GeneralFlowlineType.Steel);
		}

		/// <summary>
		/// True when the flowlines of the fluid are flexible (they then take no insulation input).
		/// </summary>
		public bool IsLineFlexible(FlowlineFluidType flowlineFluidType)
		{
			return _qPropTE[flowlineFluidType + "FlowlineMaterial"].ToInt() == (int)PipeSize.Material.Flexible;
		}

		#endregion

		#region Installation

		/// <summary>
		/// A legacy vessel day array read by position (0 to 14); a shorter array from an older
		/// file is padded with zero days.
		/// </summary>
		private static double[] CheckForLegacyArray(double[] legacyArray)
		{
			const int legacyArrayLength = 15;
			double[] days = new double[Math.Max(legacyArrayLength, legacyArray?.Length ?? 0)];
			legacyArray?.CopyTo(days, 0);
			return days;
		}

		#endregion

		#region Design and project management

		/// <summary>
		/// Design man-hours from the weight of the subsea structures, piping and lines (the
		/// design rate per tonne looked up by that weight), and project management man-hours as
		/// a share of the design hours, as the topsides work them out.
		/// </summary>
		private void CalculateDesignAndProjectManagementDurationsManHours()
		{
			double weight_te = ScrapSteelWeightTe();
			double designHours = 0, projectManagementHours = 0;
			if (weight_te > 0)
			{
				designHours = TechnicalDatabase.GetItemFromTable(DataItem.Project_WeightRelationDesignAndProjMgmt, weight_te,
					tblTXDesignMgmtMeta.eDesignMgmtDesignDryWeightTE, QUnitID.Mass_Tonnes,
					tblTXDesignMgmtMeta.eDesignMgmtDesignDesignMhrsTE, QUnitID.Man_time_per_mass_Man_hours_per_tonne) * weight_te;
				double ratio = TechnicalDatabase.GetItemFromTable(DataItem.Project_WeightRelationDesignAndProjMgmt, weight_te,
					tblTXDesignMgmtMeta.eDesignMgmtDesignDryWeightTE, QUnitID.Mass_Tonnes,
					tblTXDesignMgmtMeta.eDesignMgmtDesignProjMgmtRatio, QUnitID.Dimensionless_Dimensionless);
				projectManagementHours = designHours * ratio;
			}

			_qPropTE["Design"].Parse(Math.Round(designHours));
			_qPropTE["ProjMan"].Parse(Math.Round(projectManagementHours));
		}

		#endregion

		#region Cost quantities

		/// <summary>
		/// One main set of platform controls serves a development with active wells.
		/// </summary>
		private double CalculateCostQuantityMainPlatformControls(CostCalculationArgs args)
		{
			return CalculateTotalNumberOfActiveWellsOnSubseaItems() > 0 ? 1 : 0;
		}

		/// <summary>
		/// Each active well adds its own platform controls.
		/// </summary>
		private double CalculateCostQuantityAdditionalPlatformControls(CostCalculationArgs args)
		{
			return CalculateTotalNumberOfActiveWellsOnSubseaItems();
		}

		private double CalculateCostQuantityDehPowerControlUnit(CostCalculationArgs args)
		{
			return CalculatePowerControlUnitWeight("TopsidesEquipmentDehPowerControlUnitWeight", HeatedFlowlineTechnology.DehElectrical, args.RequiredUnit);
		}

		private double CalculateCostQuantityEhtfPowerControlUnit(CostCalculationArgs args)
		{
			return CalculatePowerControlUnitWeight("TopsidesEquipmentEhtfPowerControlUnitWeight", HeatedFlowlineTechnology.EhtfElectrical, args.RequiredUnit);
		}

		/// <summary>
		/// The topsides power control unit of the electrical heating weighs what a subsea power
		/// supply transformer of the heating power does; none without heating of that technology.
		/// The weight is kept (a user-fixed weight stands) for the unit rate to spread the cost on.
		/// </summary>
		private double CalculatePowerControlUnitWeight(string weightPropertyName, HeatedFlowlineTechnology technology, QUnitID unit)
		{
			double weight = 0;
			if (HasElectricalFlowlineHeating && ElectricalFlowlineTechnology == technology)
			{
				IComponentSubsea component = this;
				double power_MW = component.ElectricalHeatingContinuousPowerDemand_MW + component.ElectricalHeatingIntermittentPowerDemand_MW;
				if (power_MW > 0)
				{
					weight = TechnicalDatabase.GetItemFromTable<TabSSTXMPPPowerSupply>(
						TabSSTXMPPPowerSupply.tblSuppliesWeightList,
						power_MW,
						TabSSTXMPPPowerSupply.PowerPerPump,
						QUnitID.Mechanical_power_Megawatts,
						TabSSTXMPPPowerSupply.tblStepUpTransformerWeightList,
						unit);
				}
			}

			QValue weightProperty = _qPropTE[weightPropertyName];
			weightProperty.Parse(weight, unit);
			return weightProperty.ToDouble(unit);
		}

		/// <summary>
		/// Each equipment node is one piece of equipment.
		/// </summary>
		private double CalculateCostQuantityEquipment(CostCalculationArgs args)
		{
			return 1;
		}

		#endregion
	}
}
