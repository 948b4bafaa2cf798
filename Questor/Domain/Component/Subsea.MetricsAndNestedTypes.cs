/*
 * Holds part of the Subsea component: helpers that rerun calculations and collect the affected
 * property values, the reporting metrics, gas-lift queries, cost-summary forwarding, two
 * migrators, and the string keys used to index its tables. The *MayHaveChanged methods call
 * recalculation methods and return a QValueList of property values read from the _qPropTE table.
 * GetMetrics builds four ratios that each divide IScheduleComponent.ComponentCost() by a flow,
 * well count, water depth or tie-back length. Those figures come from _qPropTE or from a scan of
 * SubProject's sub-components, and lengths are converted into the default unit of a named
 * property. The PropertyName and CostValue constants supply most of the keys used in these
 * lookups.
 */
using System;
/********************************************************************************************
* TITLE:	Subsea.MetricsAndNestedTypes
* PURPOSE:	Contains the calculation functions for Subsea.
********************************************************************************************/

namespace RalnoTo.Questor.Domain.Component
{
	#region Library References
	using System.Collections;
	using System.Collections.Generic;
	#endregion
	
	#region Library References
	using System.Collections.Generic;
	#endregion
	
	#region Library References
	using System.Linq;
	#endregion
	
	#region RalnoTo References
	using RalnoTo.Questor.Core;
	using RalnoTo.Questor.Domain.Project;
	using RalnoTo.Questor.Domain.Component.Licensing;
	using RalnoTo.Questor.Domain.Component.Metrics;
	#endregion

	public  partial class Subsea:
	    QFieldDevComponent
	   , IQTechnicalEngine
	   , IQCostEngine
	   , IContainerComponent
	   , IComponentGasLift
	   , IComponentSubsea
	   , IComponentMetricsSectionProvider
	   , IScheduleComponent
		, ILicensedComponent
		, IVersionCompatibilityMissingQValue
		, IQDecommDefaultCostEngine
		, IRecalculable
		, ISubComponentCostSheetHost
	{
		#region Functions

#region Calculation Functions
		/// <summary>
		/// Reads 24 flowline values, six services by four property kinds, then reruns the flowline
		/// default, PLET and link-dimension calculations. It returns one list made of what
		/// LayVesselMayHaveChanged reports, the electrical-heating result, the GeneralFlowlineType
		/// value and the 24 values read at the start.
		/// </summary>
		private QValueList FlowlineDefaultsMayHaveChanged()
		{
			// All 24 lookups happen before any of the Calculate calls below. The keys come from
			// the nested PropertyName classes, so renaming a constant there changes which property
			// is read here.
			QValue oldProdFlowlineMaterial = _qPropTE[$"{PropertyName.FlowlineMaterial.Production}"];
			QValue oldWaterInjFlowlineMaterial = _qPropTE[$"{PropertyName.FlowlineMaterial.WaterInjection}"];
			QValue oldGasInjFlowlineMaterial = _qPropTE[$"{PropertyName.FlowlineMaterial.GasInjection}"];
			QValue oldTestServiceFlowlineMaterial = _qPropTE[$"{PropertyName.FlowlineMaterial.TestService}"];
            QValue oldGasLiftFlowlineMaterial = _qPropTE[$"{PropertyName.FlowlineMaterial.GasLift}"];
			QValue oldChemicalInjFlowlineMaterial = _qPropTE[$"{PropertyName.FlowlineMaterial.ChemicalInjection}"];
			
			QValue oldProdFlowlineInsulationType = _qPropTE[$"{PropertyName.FlowlineInsulationGeneralType.Production}"];
			QValue oldWaterInjFlowlineInsulationType = _qPropTE[$"{PropertyName.FlowlineInsulationGeneralType.WaterInjection}"];
			QValue oldGasInjFlowlineInsulationType = _qPropTE[$"{PropertyName.FlowlineInsulationGeneralType.GasInjection}"];
			QValue oldTestServiceFlowlineInsulationType = _qPropTE[$"{PropertyName.FlowlineInsulationGeneralType.TestService}"];
			QValue oldGasLiftFlowlineInsulationType = _qPropTE[$"{PropertyName.FlowlineInsulationGeneralType.GasLift}"];
			QValue oldChemicalInjFlowlineInsulationType = _qPropTE[$"{PropertyName.FlowlineInsulationGeneralType.ChemicalInjection}"];
			
			QValue oldProdFlowlineInsulationHeatTransferCoefficient = _qPropTE[$"{PropertyName.FlowlineInsulationHeatTransferCoefficient.Production}"];
			QValue oldWaterInjFlowlineInsulationHeatTransferCoefficient = _qPropTE[$"{PropertyName.FlowlineInsulationHeatTransferCoefficient.WaterInjection}"];
			QValue oldGasInjFlowlineInsulationHeatTransferCoefficient = _qPropTE[$"{PropertyName.FlowlineInsulationHeatTransferCoefficient.GasInjection}"];
			QValue oldTestServiceFlowlineInsulationHeatTransferCoefficient = _qPropTE[$"{PropertyName.FlowlineInsulationHeatTransferCoefficient.TestService}"];
			QValue oldGasLiftFlowlineInsulationHeatTransferCoefficient = _qPropTE[$"{PropertyName.FlowlineInsulationHeatTransferCoefficient.GasLift}"];
			QValue oldChemicalInjFlowlineInsulationHeatTransferCoefficient = _qPropTE[$"{PropertyName.FlowlineInsulationHeatTransferCoefficient.ChemicalInjection}"];
			
			QValue oldProdFlowlinePletSelection = _qPropTE[$"{PropertyName.FlowlinePletSelection.Production}"];
			QValue oldWaterInjFlowlinePletSelection = _qPropTE[$"{PropertyName.FlowlinePletSelection.WaterInjection}"];
			QValue oldGasInjFlowlinePletSelection = _qPropTE[$"{PropertyName.FlowlinePletSelection.GasInjection}"];
			QValue oldTestServiceFlowlinePletSelection = _qPropTE[$"{PropertyName.FlowlinePletSelection.TestService}"];
			QValue oldGasLiftFlowlinePletSelection = _qPropTE[$"{PropertyName.FlowlinePletSelection.GasLift}"];
			QValue oldChemicalInjFlowlinePletSelection = _qPropTE[$"{PropertyName.FlowlinePletSelection.ChemicalInjection}"];

			// These calculations run in this fixed sequence: type defaults first, then PLET
			// defaults, then link dimensions. LayVesselMayHaveChanged is called only after all
			// three.
			CalculateFlowlineDefaultsByType();
			CalculateDefaultFlowlinePletSelection();
			CalculateLinkDimensions();
			// The list returned by LayVesselMayHaveChanged becomes the result, and every later
			// Append call extends it in place.
			QValueList modifiedValues = LayVesselMayHaveChanged();
			modifiedValues.Append(CalculateElectricalHeatingSelected());
			modifiedValues.Append(_qPropTE[PropertyName.GeneralFlowlineType]);

			// Each of the four arrays lists the services in the same order: Production,
			// WaterInjection, GasInjection, TestService, GasLift, ChemicalInjection. As a result,
			// the tail of the returned list repeats that six-service pattern four times.
			QValue[] oldFlowlineMaterials = 
			{
				oldProdFlowlineMaterial,
				oldWaterInjFlowlineMaterial,
				oldGasInjFlowlineMaterial,
				oldTestServiceFlowlineMaterial,
				oldGasLiftFlowlineMaterial,
				oldChemicalInjFlowlineMaterial
            };
			
			QValue[] oldFlowlineInsulationTypes =
			{
				oldProdFlowlineInsulationType,
				oldWaterInjFlowlineInsulationType,
				oldGasInjFlowlineInsulationType,
				oldTestServiceFlowlineInsulationType,
				oldGasLiftFlowlineInsulationType,
				oldChemicalInjFlowlineInsulationType
            };
			
			QValue[] oldFlowlineHeatTransferCoefficients = 
			{
				oldProdFlowlineInsulationHeatTransferCoefficient,
				oldWaterInjFlowlineInsulationHeatTransferCoefficient,
				oldGasInjFlowlineInsulationHeatTransferCoefficient,
				oldTestServiceFlowlineInsulationHeatTransferCoefficient,
				oldGasLiftFlowlineInsulationHeatTransferCoefficient,
				oldChemicalInjFlowlineInsulationHeatTransferCoefficient
            };
			
			QValue[] oldFlowlinePletSelections = 
			{
				oldProdFlowlinePletSelection,
				oldWaterInjFlowlinePletSelection,
				oldGasInjFlowlinePletSelection,
				oldTestServiceFlowlinePletSelection,
				oldGasLiftFlowlinePletSelection,
				oldChemicalInjFlowlinePletSelection
            };
			
			// The arrays are appended in the order material, insulation type, heat-transfer
			// coefficient, PLET selection. Any code that reads the result by position depends on
			// this order.
			modifiedValues.Append(oldFlowlineMaterials);
			modifiedValues.Append(oldFlowlineInsulationTypes);
			modifiedValues.Append(oldFlowlineHeatTransferCoefficients);
			modifiedValues.Append(oldFlowlinePletSelections);
			
			return modifiedValues;
		}

		/// <summary>
		/// Unlike the flowline method, this one reads the property only after
		/// CalculateControlSystem has run. It returns a one-element list. The literal key equals
		/// PropertyName.Inputs.ControlSystem.
		/// </summary>
		private QValueList ControlSystemMayHaveChanged()
		{
			CalculateControlSystem();
			QValue oldControlSystem = _qPropTE["ControlSystem"];
			return new QValueList(oldControlSystem);
		}

		/// <summary>
		/// Reruns the inhibitor calculation, then wraps the InhibitorChemicals value in a
		/// one-element list. The literal key equals PropertyName.Inputs.InhibitorChemicals.
		/// </summary>
		private QValueList InhibitorChemicalsMayHaveChanged()
		{
			CalculateInhibitorChemicals();
			QValue oldInhibitorChemicals = _qPropTE["InhibitorChemicals"];
			
			return new QValueList(oldInhibitorChemicals);
		}

        #endregion

        /// <summary>
        /// Gets the Subsea metrics section provider.
        /// </summary>
        /// <returns>The Subsea metrics section provider.</returns>
        public IComponentMetricsSection GetMetricsSectionProvider()
        {
            // A new SubseaMetrics instance is created on every call, so callers never share a
            // provider object.
            return new SubseaMetrics();
        }

        /// <summary>
        /// The result is true when gas lift is selected on this component or when the root
        /// component has riser-base gas lift. For example, GasLiftService off with RiserBaseGasLift
        /// on still gives true.
        /// </summary>
        bool IComponentGasLift.RequiresExternalFlow
        {
            get
            {
                bool isDirectlyInjectingGas = _qPropTE[PropertyName.Inputs.GasLiftService].ToBoolean();
                // Both flags are evaluated on every get, so GetRootComponent runs even when the
                // local gas-lift input is already true.
                bool isRiserBaseGasLift = GetRootComponent().RiserBaseGasLift;
                return isDirectlyInjectingGas || isRiserBaseGasLift;
            }
        }

        /// <summary>
        /// The top-of-riser pressure is converted to bar absolute whatever unit it is stored in.
        /// The property is looked up by a literal name rather than a PropertyName constant.
        /// </summary>
        double IComponentGasLift.RequiredPressureBara =>
		  _qPropTE["GasLiftTopOfRiserPressure"].ToDouble( QUnitID.Pressure_Bars_absolute );

		/// <summary>
		/// Gets the subsea reporting metrics.
		/// </summary>
		/// <returns>The subsea reporting metrics.</returns>
		internal MetricsSection GetMetrics( ComponentMetricsSectionArgs args )
		{
			// The section is named after the component's Alias. The four items are added in a
			// fixed order: per flow, per well and depth, per depth, and per tie-back length and
			// depth.
			MetricsSection metricsSection = new MetricsSection( Alias );
			MetricsItem costPerBpdItem = GetCostPerBPDMetricItem( args );
			// The water-depth unit is read once and passed to the three depth-based items, so
			// their labels and values all use the same unit.
			QUnit defaultWaterDepthUnit = DefaultWaterDepthUnit;
			MetricsItem costPerWellWaterDepthItem = GetCostPerWellWaterDepthMetricItem( args, defaultWaterDepthUnit );
			MetricsItem costPerWaterDepthItem = GetCostPerWaterDepthMetricItem( args, defaultWaterDepthUnit );
			MetricsItem costPerTiebackLengthWaterDepthItem = GetCostPerTiebackLengthWaterDepthMetricItem( args,
				defaultWaterDepthUnit );

			metricsSection.AddMetricsItem( costPerBpdItem );
			metricsSection.AddMetricsItem( costPerWellWaterDepthItem );
			metricsSection.AddMetricsItem( costPerWaterDepthItem );
			metricsSection.AddMetricsItem( costPerTiebackLengthWaterDepthItem );

			return metricsSection;
		}

		/// <summary>
		/// Divides total component cost by GetTotalFlowBPD. When the flow is zero or negative the
		/// value stays 0 instead of dividing. For example, a cost of 10,000,000 over a total flow
		/// of 40 gives 250,000.
		/// </summary>
		private MetricsItem GetCostPerBPDMetricItem( ComponentMetricsSectionArgs args )
		{
			double totalCost = ( this as IScheduleComponent ).ComponentCost();
			double totalFlow = GetTotalFlowBPD( args );
			double resultValue = 0.0;
			if( totalFlow > 0 )
			{
				resultValue = totalCost / totalFlow;
			}

			return new MetricsItem( "CostPerBPDFlow", "Cost/BPD processing capacity", resultValue,
				string.Format( "{0}/BPD", args.CurrencySymbol ),
				"Total cost / total design capacity of produced oil, gas, and water, plus gas injection, gas lift and water injection in BPD" );
		}

		/// <summary>
		/// Divides cost by the well count and then by the maximum water depth, with depth expressed
		/// in the given unit. For example, 12,000,000 with 4 wells and 300 of depth gives 10,000.
		/// If either divisor is not positive the value is 0.
		/// </summary>
		private MetricsItem GetCostPerWellWaterDepthMetricItem( ComponentMetricsSectionArgs args,
			QUnit waterDepthDefaultUnit )
		{
			double totalCost = ( this as IScheduleComponent ).ComponentCost();
			double numWells = GetTotalNumberOfWells();
			double maxWaterDepth = GetMaximumWaterDepth( waterDepthDefaultUnit.ID );
			double resultValue = 0.0;
			if( numWells > 0 && maxWaterDepth > 0.0 )
			{
				resultValue = totalCost / numWells / maxWaterDepth;
			}

			return new MetricsItem( "CostPerTotalWellsWaterDepth",
				string.Format( "Cost/well/{0}", waterDepthDefaultUnit.Name ), resultValue,
				string.Format( "{0}/well/{1}", args.CurrencySymbol, waterDepthDefaultUnit.Abbr ),
				"Total cost / total number of wells / maximum water depth" );
		}

		/// <summary>
		/// Divides cost by the maximum water depth only. For example, 9,000,000 at a depth of 450
		/// gives 20,000. A depth of 0, such as when no link-end nodes exist, yields 0.
		/// </summary>
		private MetricsItem GetCostPerWaterDepthMetricItem( ComponentMetricsSectionArgs args,
			QUnit waterDepthDefaultUnit )
		{
			double totalCost = ( this as IScheduleComponent ).ComponentCost();
			double maxWaterDepth = GetMaximumWaterDepth( waterDepthDefaultUnit.ID );
			double resultValue = 0.0;
			if( maxWaterDepth > 0.0 )
			{
				resultValue = totalCost / maxWaterDepth;
			}

			return new MetricsItem( "CostPerWaterDepth", string.Format( "Cost/{0}", waterDepthDefaultUnit.Name ),
				resultValue, string.Format( "{0}/{1}", args.CurrencySymbol, waterDepthDefaultUnit.Abbr ),
				"Total cost / maximum water depth" );
		}

		/// <summary>
		/// Divides cost by the longest riser-connected tie-back and then by the maximum water
		/// depth, each in its property's default unit. For example, 60,000,000 with a length of 20
		/// and a depth of 1,500 gives 2,000. If either value is not positive the result is 0.
		/// </summary>
		private MetricsItem GetCostPerTiebackLengthWaterDepthMetricItem( ComponentMetricsSectionArgs args,
			QUnit waterDepthDefaultUnit )
		{
			double totalCost = ( this as IScheduleComponent ).ComponentCost();
			double maxWaterDepth = GetMaximumWaterDepth( waterDepthDefaultUnit.ID );
			QUnit linkLengthDefaultUnit = DefaultLinkLengthUnit;
			double maxLinkLength = GetMaximumTiebackLength( linkLengthDefaultUnit.ID );
			double resultValue = 0.0;
			if( maxWaterDepth > 0.0 && maxLinkLength > 0.0 )
			{
				resultValue = totalCost / maxLinkLength / maxWaterDepth;
			}

			return new MetricsItem( "CostPerTieBackLength",
				string.Format( "Cost/{0}/{1}", linkLengthDefaultUnit.Name, waterDepthDefaultUnit.Name ), resultValue,
				string.Format( "{0}/{1}/{2}", args.CurrencySymbol, linkLengthDefaultUnit.Abbr,
					waterDepthDefaultUnit.Abbr ),
				"Total cost / maximum tie-back length / maximum water depth" );
		}

		/// <summary>
		/// Adds liquid terms read in thousand barrels per day to gas terms read in MMscf/day. The
		/// gas terms are scaled by args.BoeGas. Water injection and the derived production water
		/// are added at the end.
		/// </summary>
		internal double GetTotalFlowBPD(ComponentMetricsSectionArgs args)
		{
			double hcLiquidFlowrateMbblDay =
				_qPropTE[PropertyName.ProductionHCLiquidFlow].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
			double gasFlowrateMMscfDay = _qPropTE[PropertyName.ProductionGasFlow].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
			double gasInjFlowrateMMscfDay = _qPropTE[PropertyName.GasInjectionFlow].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
			double waterInjFlowrateMbblDay = _qPropTE[PropertyName.WaterInjectionFlow].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
			double gasLiftFlowrateMMscfDay = 0;
			// The gas-lift term is nonzero only when the GasLiftService input is on. Even then, it
			// counts in the total only when MainProduct is true.
			if (_qPropTE[PropertyName.Inputs.GasLiftService].ToBoolean())
			{
				int numProdWells = _qPropTE[PropertyName.ProductionWells].ToInt();
				// The per-well gas lift rate is read in MMscf/day, as the other gas terms are. So
				// 1 MMscf/day per well and four producers add 4 MMscf/day.
				double gasPerWell = WellGasLiftFlowRatePerWellMMScfPerDay;
				gasLiftFlowrateMMscfDay = numProdWells * gasPerWell;
			}

			// InitialWaterCut is read as a percentage and divided by 100 to get a fraction.
			double initialWaterCut = _ProductionProfileProperties["InitialWaterCut"].ToDouble() / 100;
			// Production water is derived from the oil-side liquid rate as hc × wc / (1 − wc). For
			// example, 30 at a 25% cut gives 30 × 0.25 / 0.75 = 10. A cut of 100% makes the
			// denominator zero, so the double division gives infinity, or NaN when the liquid rate
			// is also zero.
			double productionWaterFlowrateMbblDay = ( hcLiquidFlowrateMbblDay * initialWaterCut ) / ( 1 - initialWaterCut );
			bool isMainProduct = _qPropTE[PropertyName.MainProduct].ToBoolean();
			double totalFlowBPD = 0.0;
			// The two branches differ only in whether gas lift is counted. For example, with
			// BoeGas 0.2, liquid 30, gas 50 and lift 4, the main-product branch gives 30 + 54 ×
			// 0.2 = 40.8, while the other branch gives 30 + 50 × 0.2 = 40.
			if (isMainProduct)
			{
				totalFlowBPD = hcLiquidFlowrateMbblDay + ((gasFlowrateMMscfDay + gasInjFlowrateMMscfDay + gasLiftFlowrateMMscfDay) * args.BoeGas);
			} 
			else
			{
				totalFlowBPD = hcLiquidFlowrateMbblDay + ((gasFlowrateMMscfDay + gasInjFlowrateMMscfDay) * args.BoeGas);
			}
			// For example, 40.8 plus water injection 5 plus production water 10 returns 55.8.
			return totalFlowBPD + waterInjFlowrateMbblDay + productionWaterFlowrateMbblDay;
		}

		/// <summary>
		/// Counts producers, water injectors and gas injectors read from the property table. For
		/// example, 4 + 2 + 1 gives 7. No other well type is included.
		/// </summary>
		internal int GetTotalNumberOfWells()
		{
			int prodWells = _qPropTE[PropertyName.ProductionWells].ToInt();
			int waterInjWells = _qPropTE[PropertyName.WaterInjectionWells].ToInt();
			int gasInjWells = _qPropTE[PropertyName.GasInjectionWells].ToInt();
			return prodWells + waterInjWells + gasInjWells;
		}

		/// <summary>
		/// Scans every sub-component that implements ILinkEndNode and keeps the largest
		/// WaterDepthM. The running maximum starts at 0, so an empty sub-project, or one with only
		/// negative depths, returns 0.
		/// </summary>
		internal double GetMaximumWaterDepth( QUnitID waterDepthDefaultUnitId )
		{
			double maxWaterDepth = 0.0;
			foreach( ILinkEndNode upstreamEnd in SubProject.SubComponents.OfType<ILinkEndNode>() )
			{
				maxWaterDepth = Math.Max( maxWaterDepth, upstreamEnd.WaterDepthM );
			}
			// Depths are held in metres and converted in the LengthMedium category. For example, a
			// maximum of 400 m requested in feet returns about 1312.3.
			double result = CoreUnitDatabase.Convert( QUnitCategoryID.LengthMedium, QUnitID.Length_Metres, waterDepthDefaultUnitId,
				maxWaterDepth );
			return result;
		}

		/// <summary>
		/// Only SubseaLink sub-components for which CalculateIsLinkConnectedToRiser is true are
		/// considered. The longest FlowlineLengthKm is then converted from kilometres in the
		/// LengthLong category. With no qualifying link the result is 0.
		/// </summary>
		internal double GetMaximumTiebackLength( QUnitID linkLengthDefaultUnitId )
		{
			double maxLinkLength = 0.0;
			foreach( SubseaLink link in SubProject.SubComponents.OfType<SubseaLink>() )
			{
				if( CalculateIsLinkConnectedToRiser( link ) )
				{
					maxLinkLength = Math.Max( maxLinkLength, link.FlowlineLengthKm );
				}
			}
			double result = CoreUnitDatabase.Convert( QUnitCategoryID.LengthLong, QUnitID.Length_Kilometres,
				linkLengthDefaultUnitId, maxLinkLength );
			return result;
		}

		/// <summary>
		/// The unit comes from the WaterDepth property's unit category default, so changing that
		/// default changes both the metric values and their labels.
		/// </summary>
		internal QUnit DefaultWaterDepthUnit
		{
			get { return _qPropTE[PropertyName.WaterDepth].QUnitCategory.DefaultQUnit; }
		}

		/// <summary>
		/// The unit comes from the InfieldFlowlineLength property's category default and is used
		/// for tie-back length in the metrics.
		/// </summary>
		internal QUnit DefaultLinkLengthUnit
		{
			get { return _qPropTE[PropertyName.InfieldFlowlineLength].QUnitCategory.DefaultQUnit; }
		}

		/// <summary>
		/// The wellhead shut-in pressure is converted to psig before the comparison.
		/// </summary>
		private bool IsHighPressureFactorApplicableForDesAndProjManTime
		{
			get
			{
				double wellheadShutinPressurePsi =
					_qPropTE[PropertyName.Inputs.WellheadShutInPressure].ToDouble( QUnitID.Design_pressure_Pounds_per_square_inch_gauge );

				// The threshold is inclusive: exactly 5000 psig gives true, and 4999.9 gives
				// false.
				return wellheadShutinPressurePsi >= 5000;
			}
		}

		/// <summary>
		/// The line-item name is passed directly to FindSubComponentByName.
		/// </summary>
		QFieldDevSubComponent
			ISubComponentCostSheetHost.GetSubComponent( string lineItemName, out string missingMessage )
		{
			// The message is always set to empty, whether or not a sub-component is found.
			missingMessage = "";
			return SubProject.FindSubComponentByName( lineItemName );
		}

		/// <summary>
		/// Exposes the class's CapexCostSummary through the IQCostEngine interface without altering
		/// it.
		/// </summary>
		IDictionary<SummaryCostType, CostSummaryInfo> IQCostEngine.CapexCostSummary
		{
			get { return CapexCostSummary; }
		}

		/// <summary>
		/// Exposes the class's DecomCostSummary through the IQDecommDefaultCostEngine interface in
		/// the same way.
		/// </summary>
		IDictionary<SummaryCostType, CostSummaryInfo> IQDecommDefaultCostEngine.DecomCostSummary
		{
			get { return DecomCostSummary; }
		}

		/// <summary>
		/// Walks outward from a node, first yielding its non-stub SubseaLinks that carry umbilical
		/// connections. It then recurses into the components those links lead to. No visited set is
		/// kept, so the walk assumes no cycle of such links. A component reachable by two paths has
		/// its links yielded twice.
		/// </summary>
		internal static IEnumerable<SubseaLink> GetUpstreamUmbilicalLinks( QFieldDevComponent node )
		{
			// This query is lazy and is re-evaluated by Any, by the foreach, and by SelectMany
			// below. The node's OutboundLinks must therefore not change during the walk.
			IEnumerable<SubseaLink> upstreamUmbilicalLinks = node.OutboundLinks.OfType<SubseaLink>()
				.Where( link => !link.IsStub && link.UmbilicalConnections );
			if( upstreamUmbilicalLinks.Any() )
			{
				// All of a node's direct links are yielded before any deeper link. After that,
				// each branch is walked depth-first in turn.
				foreach( SubseaLink link in upstreamUmbilicalLinks )
				{
					yield return link;
				}

				IEnumerable<QFieldDevComponent> upstreamNodes = upstreamUmbilicalLinks.SelectMany( link => link.OutboundLinks );
				foreach( QFieldDevComponent upstreamNode in upstreamNodes )
				{
					foreach( SubseaLink link in GetUpstreamUmbilicalLinks( upstreamNode ) )
					{
						yield return link;
					}
				}
			}
		}
		
		#endregion
		
		#region Nested Class Definition(s)
    /// <summary>
    /// A migrator for projects whose labels are hidden. When HideAllLabels is on and no subsea
    /// sub-component shows its info box, it makes every info box visible. It does not change the
    /// HideAllLabels value itself.
    /// </summary>
    private class LabelButtonPushedMigrator : IComponentMigrator {

      public LabelButtonPushedMigrator(Subsea subsea) {
        SubseaToMigrate = subsea;
      }
      
      private Subsea SubseaToMigrate { get; set; }

      void IComponentMigrator.Execute() {
        bool hideLabels = (SubseaToMigrate as IQTechnicalEngine).Properties[Subsea.PropertyName.HideAllLabels].ToBoolean();
        if (hideLabels) {
          // SubProject must be a QProject. The as cast gives null otherwise, and reading
          // Components would then throw.
          IEnumerable<IComponentSubseaSubComponent> subs = (SubseaToMigrate.SubProject as QProject).Components.OfType<IComponentSubseaSubComponent>();
          // All returns true for an empty sequence, but the ForEach below then has nothing to
          // change. If even one info box is already visible, the migrator leaves them all as they
          // are.
          bool noLabelIsVisible = subs.All(i => !i.InfoBoxVisible);
          if (noLabelIsVisible) {
            subs.ToList().ForEach(i => { i.InfoBoxVisible = true;});
          }
        }
      }
    }
    #endregion
    
    #region Support Definition(s)
		/// <summary>
		/// Copies a locked "ControlTubeMaterial" value into each of the given new values and locks
		/// them too. If that value is not locked, the new values are left alone.
		/// </summary>
		private class TubeMaterialMigrator :IComponentMigrator
		{
			public TubeMaterialMigrator( QValue[] newValues )
			{
				NewValues = newValues;
				// The value is created in its own new QProperties with four enum options, numbered
				// 0 to 3 and with empty text. Its key "ControlTubeMaterial" differs from
				// Inputs.ControlTubeMaterial, which is "MaterialControlTube".
				QProperties qp = new QProperties();
				QValueEnumOption[] options =
				{
					new QValueEnumOption( 0, "" ),
					new QValueEnumOption( 1, "" ),
					new QValueEnumOption( 2, "" ),
					new QValueEnumOption( 3, "" )
				};
				OldValue = qp.CreateProperty( "ControlTubeMaterial", options );
			}
			public QValue OldValue { get; private set; }
			public QValue[] NewValues { get; private set; }
			void IComponentMigrator.Execute()
			{
				if( OldValue.IsLocked )
				{
					// Each new value receives the same source value through Assign and is then
					// locked. An empty array does nothing.
					foreach( QValue val in NewValues )
					{
						val.Assign( OldValue );
						val.IsLocked = true;
					}
				}
			}
		}
		
		/// <summary>
		/// A plain holder with internal fields and no behaviour. Flows are kept in the units their
		/// names carry, thousand barrels or MMscf per day, and depth in metres.
		/// </summary>
		private class DrillingInformation
		{
			internal bool IsDrillingWellDataToBeUsed;
			internal bool IsDrillingFlowrateDataToBeUsed;
			internal double TotalHcLiquidFlowrateMbblPerDay;
			internal double TotalGasFlowrateMmScfPerDay;
			internal double TotalWaterInjectionFlowrateMbblPerDay;
			internal double TotalGasInjectionFlowrateMmScfPerDay;
			internal int TotalProductionWells;
			internal int TotalWaterInjectionWells;
			internal int TotalGasInjectionWells;
			internal bool IsAnyDrillingProfileVertical;
			internal bool IsPowerRequiredForElectricSubmersiblePumps;
			internal double MaximumWaterDepthM;
		}
		
		/// <summary>
		/// String keys for cost line items. For several entries the string differs from the
		/// constant name: TrenchVessel is "Trench", SurveyVessel is "Surveying", DesignProjMgt is
		/// "DesignProjMan", ProjectManagement is "ProjMan", InsuranceAndCertification is "InsCert",
		/// Certification is "Cert" and ContingencyTotal is "ContingTot". The string value is the
		/// actual key.
		/// </summary>
		private static class CostValue
    {
        public const string Equipment = "Equipment";
        public const string InterventionTools = "InterventionTools";
        public const string PlatformControlsMain = "PlatformControlsMain";
        public const string PlatformControlsAdditional = "PlatformControlsAdditional";
        public const string TopsidesEquipment = "TopsidesEquipment";
        public const string TopsidesEquipmentDehPowerControlUnit = "TopsidesEquipmentDehPowerControlUnit";
        public const string TopsidesEquipmentEhtfPowerControlUnit = "TopsidesEquipmentEhtfPowerControlUnit";
        public const string TopsidesEquipmentMppProcessControlModule = "TopsidesEquipmentMppProcessControlModule";
        public const string SubTotalEquipment = "SubTotalEquipment";
        public const string FreightEquipment = "FreightEquipment";
        public const string Materials = "Materials";
        public const string RiserSystems = "RiserSystems";
        public const string ShoreApproachMaterialsShelvingBeach = "ShoreApproachMaterialsShelvingBeach";
        public const string ShoreApproachMaterialsCliffSeaWall = "ShoreApproachMaterialsCliffSeaWall";
        public const string ShoreApproachMaterialsFjord = "ShoreApproachMaterialsFjord";
        public const string SubTotalMaterials = "SubTotalMaterials";
        public const string FreightMaterials = "FreightMaterials";
        public const string Installation = "Installation";
		/// <summary>
		/// The vessel-type keys from SSCV to MediumAhts sit between Installation and the
		/// shore-approach construction keys. Their string values match their names except for
		/// TrenchVessel and SurveyVessel.
		/// </summary>
		public const string SSCV = "SSCV";
		public const string SSDV = "SSDV";
		public const string ReelLay = "ReelLay";
		public const string SLay = "SLay";
		public const string SLayWithDp = "SLayWithDp";
		public const string JLay = "JLay";
		public const string UltraDeep = "UltraDeep";
		public const string DSVTieIns = "DSVTieIns";
		public const string CSV = "CSV";
		public const string TestCommEquip = "TestCommEquip";
		public const string DredgeVessel = "DredgeVessel";
		public const string RockDumpVessel = "RockDumpVessel";
		public const string TrenchVessel = "Trench";
		public const string SurveyVessel = "Surveying";
		public const string SupplyVessel = "SupplyVessel";
		public const string Barge = "Barge";
		public const string MediumAhts = "MediumAhts";
        public const string ShoreApproachOnConstrShelvingBeach = "ShoreApproachOnConstrShelvingBeach";
        public const string ShoreApproachOnConstrCliffSeaWall = "ShoreApproachOnConstrCliffSeaWall";
        public const string ShoreApproachOnConstrFjord = "ShoreApproachOnConstrFjord";
        public const string DesignProjMgt = "DesignProjMan";
        public const string Design = "Design";
        public const string ProjectManagement = "ProjMan";
        /// <summary>
        /// SubTotalMinusContingCert, SubTotalMinusConting and the insurance, certification and
        /// contingency keys are separate strings. Each must match its own line-item name exactly.
        /// </summary>
        public const string SubTotalMinusContingCert = "SubTotalMinusContingCert";
        public const string InsuranceAndCertification = "InsCert";
        public const string Certification = "Cert";
        public const string Insurance = "Insurance";
        public const string SubTotalMinusConting = "SubTotalMinusConting";
        public const string ContingencyTotal = "ContingTot";
        public const string Contingency = "Contingency";
    
    	/// <summary>
    	/// Reached as CostValue.Legacy.DredgingAndRockDumping, separate from the DredgeVessel and
    	/// RockDumpVessel keys above.
    	/// </summary>
    	internal static class Legacy
    	{
    		public const string DredgingAndRockDumping = "DredgingAndRockDumping";
    	}
    }

		/// <summary>
		/// Gets the property names.
		/// </summary>
		public static partial class PropertyName
		{
			/// <summary>
			/// The name of the IsTieBackConfiguration property.
			/// </summary>
			public const string IsTieBackConfiguration = "IsTieBackConfiguration"; // Type:Boolean, IsHidden:True, IsReadOnly:True 
			/// <summary>
			/// The name of the TieBackLength property.
			/// </summary>
			public const string TieBackLength = "TieBackLength"; // Type:Double, IsHidden:True, IsReadOnly:True 
			/// <summary>
			/// The name of the SubseaOutboundLink property.
			/// </summary>
			public const string SubseaOutboundLink = "SubseaOutboundLink"; // Type:Reference, IsHidden:True 
			/// <summary>
			/// The name of the Infield flowline length property.
			/// </summary>
			public const string InfieldFlowlineLength = "InfieldFlowlineLength"; // Type:Double
			/// <summary>
			/// The name of the ProtectedConfiguration property.
			/// </summary>
			public const string ProtectedConfiguration = "ProtectedConfiguration"; // Type:Boolean, IsHidden:True 
			/// <summary>
			/// The name of the ProductionWells property.
			/// </summary>
			public const string ProductionWells = "ProductionWells"; // Type:Integer
			/// <summary>
			/// The name of the ProductionHCLiquidFlow property.
			/// </summary>
			public const string ProductionHCLiquidFlow = "ProductionHCLiquidFlow"; // Type:Double, IsReadOnly:True 
			/// <summary>
			/// The name of the ProductionWaterFlow property.
			/// </summary>
			public const string ProductionWaterFlow = "ProductionWaterFlow"; // Type:Double, IsReadOnly:True 
			/// <summary>
			/// The name of the ProductionGasFlow property.
			/// </summary>
			public const string ProductionGasFlow = "ProductionGasFlow"; // Type:Double, IsReadOnly:True 
			/// <summary>
			/// The name of the WaterInjectionWells property.
			/// </summary>
			public const string WaterInjectionWells = "WaterInjectionWells"; // Type:Integer
			/// <summary>
			/// The name of the WaterInjectionFlow property.
			/// </summary>
			public const string WaterInjectionFlow = "WaterInjectionFlow"; // Type:Double, IsReadOnly:True 
			/// <summary>
			/// The name of the GasInjectionWells property.
			/// </summary>
			public const string GasInjectionWells = "GasInjectionWells"; // Type:Integer
			/// <summary>
			/// The name of the GasInjectionFlow property.
			/// </summary>
			public const string GasInjectionFlow = "GasInjectionFlow"; // Type:Double, IsReadOnly:True 
			/// <summary>
			/// The name of the SpareSlots property.
			/// </summary>
			public const string SpareSlots = "SpareSlots"; // Type:Double
			/// <summary>
			/// The name of the SpareSlotsType property.
			/// </summary>
			public const string SpareSlotsType = "SpareSlotsType"; // Type:Enum 
			/// <summary>
			/// The name of the Water Depth property.
			/// </summary>
			public const string WaterDepth = "WaterDepth"; // Type:Double, IsHidden:True, IsReadOnly:True 
			/// <summary>
			/// The name of the Hipps property.
			/// </summary>
			public const string Hipps = "Hipps"; // Type:Reference, IsHidden:True 
			/// <summary>
			/// The name of the HippsMinimumFlowlineLength property.
			/// </summary>
			public const string HippsMinimumFlowlineLength = "HippsMinimumFlowlineLength"; // Type:Double, IsReadOnly:True 
			/// <summary>
			/// The name of the MainProduct property.
			/// </summary>
			public const string MainProduct = "MainProduct"; // Type:Boolean, IsHidden:True 
			/// <summary>
			/// The name of the ReservoirLength property.
			/// </summary>
			public const string ReservoirLength = "ResLength"; // Type:Double, IsHidden:True 
			/// <summary>
			/// The name of the ReservoirWidth property.
			/// </summary>
			public const string ReservoirWidth = "ResWidth"; // Type:Double, IsHidden:True 
			
			/// <summary>
			/// The name of the DrillingCentres property.
			/// </summary>
			public const string DrillingCentres = "DrillingCentres"; // Type:Double, IsHidden:True 
			
			/// <summary>
			/// The name of the DrillingCentresCols property.
			/// </summary>
			public const string DrillingCentresCols = "DrillingCentresCols"; // Type:Integer, IsHidden:True 
			
			/// <summary>
			/// The name of the DrillingCentresRows property.
			/// </summary>
			public const string DrillingCentresRows = "DrillingCentresRows"; // Type:Integer, IsHidden:True 
			
			/// <summary>
			/// The name of the MaximumDrillingStepout property.
			/// </summary>
			public const string MaximumDrillingStepout = "MaximumDrillingStepout"; // Type:Double, IsHidden:True 
			/// <summary>
			/// The name of the OilDensity property.
			/// </summary>
			public const string OilDensity = "OilDensity"; // Type:Double
			/// <summary>
			/// The name of the GasMolecularWeight property.
			/// </summary>
			public const string GasMolecularWeight = "GasMW"; // Type:Double
			/// <summary>
			/// The name of the GasOilRatio property.
			/// </summary>
			public const string GasOilRatio = "GOR"; // Type:Double, IsHidden:True 
			/// <summary>
			/// The name of the LiquidGasRatio property.
			/// </summary>
			public const string LiquidGasRatio = "LGR"; // Type:Double, IsHidden:True 
            /// <summary>
            /// The name of the PrimaryDistanceToDP property.
            /// </summary>
            public const string PrimaryDistanceToDP = "PrimaryDistanceToDP"; // Type:Double, IsReadOnly:True 
            /// <summary>
            /// The name of the GeneralFlowlineType property.
            /// </summary>
            public const string GeneralFlowlineType = "GeneralFlowlineType"; // Type:Enum
            /// <summary>
            /// General Property Name(s)
            /// </summary>
            public const string NumberOfAnnotations = "NumberOfAnnotations";
            /// <summary>
            /// Read by LabelButtonPushedMigrator to decide whether info boxes should be forced
            /// visible.
            /// </summary>
            public const string HideAllLabels       = "HideAllLabels";

            /// <summary>
            /// Keys for tie-in conditions, electrical heating, topsides power-unit weights and
            /// multiphase pumping. Each string equals its constant name.
            /// </summary>
            public const string ProdTsTieInPointDesignPressure = "ProdTsTieInPointDesignPressure";
            public const string ProductionTieInPointTemperature = "ProductionTieInPointTemperature";
            public const string ElectricalHeatingSelected = "ElectricalHeatingSelected";
            public const string ElectricalHeatingTechnology = "ElectricalHeatingTechnology";
            public const string ElectricalHeatingPowerContinuous = "ElectricalHeatingPowerContinuous";
            public const string ElectricalHeatingPowerIntermittent = "ElectricalHeatingPowerIntermittent";
            public const string ElectricalHeatingVoltageDeh = "ElectricalHeatingVoltageDeh";
            public const string TopsidesEquipmentDehPowerControlUnitWeight = "TopsidesEquipmentDehPowerControlUnitWeight";
            public const string TopsidesEquipmentEhtfPowerControlUnitWeight = "TopsidesEquipmentEhtfPowerControlUnitWeight";
            public const string TopsidesEquipmentMppProcessControlModuleWeight = "TopsidesEquipmentMppProcessControlModuleWeight";
            public const string MultiphasePumpingPower = "MultiphasePumpingPower";
            public const string MultiphasePumpingVoltage = "MultiphasePumpingVoltage";
            /// <summary>
            /// These strings equal CostValue.Design and CostValue.ProjectManagement, so property
            /// keys and cost keys coincide for design and project management.
            /// </summary>
            public const string Design = "Design";
            public const string ProjMan = "ProjMan";
            
            #region Annotation
            /// <summary>
            /// Annotation keys each carry an "Annotation" prefix, which keeps them distinct from
            /// keys such as Text or position names used elsewhere.
            /// </summary>
            public static class Annotation {
              // Annotation items
              public const string Text = "AnnotationText";
              public const string XPosition = "AnnotationXPosition";
              public const string YPosition = "AnnotationYPosition";
            }
            #endregion
            
			#region FlowlineInsulationGeneralType
			/// <summary>
			/// One enum key per service. FlowlineDefaultsMayHaveChanged reads all six.
			/// </summary>
			public static class FlowlineInsulationGeneralType
			{
				public const string Production = "ProductionFlowlineInsulationGeneralType"; // Type:Enum
				public const string WaterInjection = "WaterInjectionFlowlineInsulationGeneralType"; // Type:Enum
				public const string GasInjection = "GasInjectionFlowlineInsulationGeneralType"; // Type:Enum
				public const string GasLift = "GasLiftFlowlineInsulationGeneralType"; // Type:Enum
				public const string TestService = "TestServiceFlowlineInsulationGeneralType"; // Type:Enum
				public const string ChemicalInjection = "ChemicalInjectionFlowlineInsulationGeneralType"; // Type:Enum
			}
			#endregion
			
            #region FlowlineInsulationHeatTransferCoefficient
            /// <summary>
            /// One double key per service. FlowlineDefaultsMayHaveChanged reads all six.
            /// </summary>
            public static class FlowlineInsulationHeatTransferCoefficient
            {
                public const string Production = "ProductionFlowlineInsulationHeatTransferCoefficient"; // Type:Double
                public const string WaterInjection = "WaterInjectionFlowlineInsulationHeatTransferCoefficient"; // Type:Double
                public const string GasInjection = "GasInjectionFlowlineInsulationHeatTransferCoefficient"; // Type:Double
                public const string GasLift = "GasLiftFlowlineInsulationHeatTransferCoefficient"; // Type:Double
                public const string TestService = "TestServiceFlowlineInsulationHeatTransferCoefficient"; // Type:Double
                public const string ChemicalInjection = "ChemicalInjectionFlowlineInsulationHeatTransferCoefficient"; // Type:Double
            }
            #endregion

            #region FlowlineInsulationSpecificType
            /// <summary>
            /// Service-specific insulation keys that follow the same six-service pattern as the
            /// general insulation type.
            /// </summary>
            public static class FlowlineInsulationSpecificType
            {
                public const string Production = "ProductionFlowlineInsulationSpecificType"; // Type:Enum
                public const string WaterInjection = "WaterInjectionFlowlineInsulationSpecificType"; // Type:Enum
                public const string GasInjection = "GasInjectionFlowlineInsulationSpecificType"; // Type:Enum
                public const string GasLift = "GasLiftFlowlineInsulationSpecificType"; // Type:Enum
                public const string TestService = "TestServiceFlowlineInsulationSpecificType"; // Type:Enum
                public const string ChemicalInjection = "ChemicalInjectionFlowlineInsulationSpecificType"; // Type:Enum
            }
            #endregion

            #region FlowlineMaterial
            /// <summary>
            /// One enum key per service. FlowlineDefaultsMayHaveChanged reads all six before
            /// recalculating defaults.
            /// </summary>
            public static class FlowlineMaterial
            {
                public const string Production = "ProductionFlowlineMaterial";  // Type:Enum
                public const string WaterInjection = "WaterInjectionFlowlineMaterial"; // Type:Enum
                public const string GasInjection = "GasInjectionFlowlineMaterial"; // Type:Enum
                public const string GasLift = "GasLiftFlowlineMaterial"; // Type:Enum
                public const string TestService = "TestServiceFlowlineMaterial"; // Type:Enum
                public const string ChemicalInjection = "ChemicalInjectionFlowlineMaterial"; // Type:Enum
            }
            #endregion

            #region FlowlinePletSelection
            /// <summary>
            /// PLET selection keys per service. FlowlineDefaultsMayHaveChanged reads all six before
            /// CalculateDefaultFlowlinePletSelection runs.
            /// </summary>
            public static class FlowlinePletSelection
            {
                public const string Production = "ProductionFlowlinePletSelection"; // Type:Enum
                public const string WaterInjection = "WaterInjectionFlowlinePletSelection"; // Type:Enum
                public const string GasInjection = "GasInjectionFlowlinePletSelection"; // Type:Enum
                public const string GasLift = "GasLiftFlowlinePletSelection"; // Type:Enum
                public const string TestService = "TestServiceFlowlinePletSelection"; // Type:Enum
                public const string ChemicalInjection = "ChemicalInjectionFlowlinePletSelection";
            }
            #endregion

            /// <summary>
            /// Input property keys. Some strings differ from their names: TrawlProtect is
            /// "Trawlprot", AcidGas is "Acidgas", ControlTubeMaterial is "MaterialControlTube",
            /// ChemicalTubeMaterial is "MaterialChemicalTube" and HighLoadPowerCablesSelected is
            /// "PowerCable".
            /// </summary>
            public static class Inputs
			{
				public const string MaximumWellsPerItem = "MaximumWellsPerItem";
				public const string ItemType = "ItemType";
				public const string SubseaTerminationTypeSpecific = "SubseaTerminationTypeSpecific";
        public const string MultiphaseMetering = "MultiphaseMetering";
        public const string TestService = "TestService";
        /// <summary>
        /// Read by RequiresExternalFlow and by GetTotalFlowBPD, where it switches the gas-lift flow
        /// term on.
        /// </summary>
        public const string GasLiftService = "GasLiftService";
        public const string GasLiftRatio = "GasLiftRatio";
				public const string WellGasLiftFlowratePerWell = "WellGasLiftFlowratePerWell";
				public const string ChemicalInjectionService = "ChemicalInjectionService";
				public const string LayVessel = "LayVessel";
				public const string TrawlProtect = "Trawlprot";
				public const string AcidGas = "Acidgas";
				public const string Diverless = "Diverless";
				public const string DesignPressure = "DesignPressure";
        /// <summary>
        /// Read in psig by IsHighPressureFactorApplicableForDesAndProjManTime and compared against
        /// 5000.
        /// </summary>
        public const string WellheadShutInPressure = "WellheadShutInPressure";
				public const string WellheadTemperature = "WellheadTemperature";
				/// <summary>
				/// These strings equal PropertyName.GasOilRatio and PropertyName.LiquidGasRatio, so
				/// both pairs of constants address the same properties.
				/// </summary>
				public const string GOR = "GOR";
				public const string LGR = "LGR";
				public const string Pigging = "Pigging";
				public const string InterventionTools = "InterventionTools";
				public const string RetrievableModules = "RetrievableModules";
				public const string AllLinesBuried = "AllLinesBuried";
				public const string SoilCondition = "SoilCondition";
				public const string UmbilicalLayVessel = "UmbilicalLayVessel";
				public const string ControlSystem = "ControlSystem";
				public const string ControlTubeMaterial = "MaterialControlTube";
		        public const string ChemicalTubeMaterial = "MaterialChemicalTube";
		        public const string InhibitorChemicals = "InhibitorChemicals";
				public const string ElectricalSignalCablesSelected = "ElectricalSignalCablesSelected";
				public const string OpticalSignalCablesSelected = "OpticalSignalCablesSelected";
				public const string StandardPowerCablesSelected = "StandardPowerCablesSelected";
				public const string HighLoadPowerCablesSelected = "PowerCable";
			}
		
		}
		
          
		#endregion
	}
}
