/*
 * Prices a topside and ties it to the components around it. The cost engine first runs each
 * sub-component's cost engine. It then reprices every line item of the root cost sheet held in
 * _qcvalRoot, and four times repeats a pass of HUC percentages, bulks, fabrication weights and
 * design work so that values depending on one another can settle. Unit-rate helpers feed that
 * sheet from the cost database, the man-hour sub-cost sheets and the gas compression
 * sub-component, using acid-gas data items when AcidGas is set. Further members validate links,
 * map older cost value names onto current ones through migrators, run a default decommissioning
 * engine, and zero or adjust cost summaries for a leased topside.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using RalnoTo.Common.Persistence.Attribute.Xml;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component.EquipmentList;
using RalnoTo.Questor.Domain.Component.Licensing;
using RalnoTo.Questor.Domain.Component.Metrics;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.Offshore;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
	public partial class Topside : QFieldDevComponent, IQTechnicalEngine, IQCostEngine, IContainerComponent,
		IComponentGasLift, IComponentSuperstructure, IComponentOperatingWeight,
		IScheduleComponent, ILicensedComponent, IQDecommTechnicalEngine, IQDecommCostEngine, IComponentHasManHoursSubCostSheetsGeneral,
		IQDecommContainerComponent, IRecalculable, IQDecommDefaultCostEngine, IPipelineEndpoint, IPowerCableEndpoint, IEquipmentList, IComponentMetricsSectionProvider,
		ILease, IVersionCompatibilityMissingQValue, ISubComponentCostSheetHost,
		IGasTurbineCount, ICompressorCount, IEquipmentCount
	{
		/// <summary>
		/// Returns the rate per unit for one bulk type in one section. Materials rates come from
		/// the cost database in the unit of the matching ...Materials technical property.
		/// Fabrication rates come from the named man-hour sub-cost sheet. A section or type not
		/// matched below leaves the result at 0.
		/// </summary>
		private double GetBulkUnitRate(TopsideBulkType type, BulkSection section)
		{
			var unitRate = 0.0;

			switch (section)
			{
				case BulkSection.Materials:
				{
					switch (type)
					{
						case TopsideBulkType.PrimarySteel:
							// For example, PrimarySteel materials with AcidGas set reads the unit
							// of the PrimarySteelMaterials property, then looks up the acid-gas
							// data item in that unit; without AcidGas the normal item is used in
							// the same unit.
							if (AcidGas)
							{
								unitRate = GetLineItemUnitRate("PrimarySteelMaterials", DataItem.PrimarySteelMaterialAcidGasCase);
							}
							else
							{
								unitRate = GetLineItemUnitRate("PrimarySteelMaterials", DataItem.PrimarySteelMaterial);
							}
							break;

						case TopsideBulkType.SecondarySteel:
							if (AcidGas)
							{
								unitRate = GetLineItemUnitRate("SecondarySteelMaterials", DataItem.SecondarySteelMaterialAcidGasCase);
							}
							else
							{
								unitRate = GetLineItemUnitRate("SecondarySteelMaterials", DataItem.SecondarySteelMaterial);
							}
							break;

						case TopsideBulkType.Piping:
							if (AcidGas)
							{
								unitRate = GetLineItemUnitRate("PipingMaterials", DataItem.PipingMaterialAcidGasCase);
							}
							else
							{
								unitRate = GetLineItemUnitRate("PipingMaterials", DataItem.PipingMaterial);
							}
							break;

						case TopsideBulkType.Electrical:
							if (AcidGas)
							{
								unitRate = GetLineItemUnitRate("ElectricalMaterials", DataItem.ElectricalMaterialAcidGasCase);
							}
							else
							{
								unitRate = GetLineItemUnitRate("ElectricalMaterials", DataItem.ElectricalMaterial);
							}
							break;

						case TopsideBulkType.Instruments:
							if (AcidGas)
							{
								unitRate = GetLineItemUnitRate("InstrumentMaterials", DataItem.InstrumentsMaterialAcidGasCase);
							}
							else
							{
								unitRate = GetLineItemUnitRate("InstrumentMaterials", DataItem.InstrumentsMaterial);
							}
							break;

						case TopsideBulkType.Others:
							if (AcidGas)
							{
								unitRate = GetLineItemUnitRate("OtherMaterials", DataItem.OtherMaterialAcidGasCase);
							}
							else
							{
								unitRate = GetLineItemUnitRate("OtherMaterials", DataItem.OtherMaterial);
							}
							break;

						case TopsideBulkType.Equipment:
							// Equipment has no materials rate, so asking for one throws rather
							// than returning 0; in this method equipment is priced only under
							// Fabrication.
							throw new ApplicationException("Equipment materials unit rate does not exist.");
					}
					break;
				}
				case BulkSection.Fabrication:
				{
					switch (type)
					{
						case TopsideBulkType.PrimarySteel:
							// Each fabrication type maps to its own ...Fab sheet name, and
							// CalculateUnitRate is reached through the
							// IComponentHasManHoursSubCostSheetsGeneral interface.
							unitRate = ((IComponentHasManHoursSubCostSheetsGeneral)this).CalculateUnitRate("PrimarySteelFab");
							break;
						case TopsideBulkType.SecondarySteel:
							unitRate = ((IComponentHasManHoursSubCostSheetsGeneral)this).CalculateUnitRate("SecondarySteelFab");
							break;
						case TopsideBulkType.Equipment:
							unitRate = ((IComponentHasManHoursSubCostSheetsGeneral)this).CalculateUnitRate("EquipmentFab");
							break;
						case TopsideBulkType.Piping:
							unitRate = ((IComponentHasManHoursSubCostSheetsGeneral)this).CalculateUnitRate("PipingFab");
							break;
						case TopsideBulkType.Electrical:
							unitRate = ((IComponentHasManHoursSubCostSheetsGeneral)this).CalculateUnitRate("ElectricalFab");
							break;
						case TopsideBulkType.Instruments:
							unitRate = ((IComponentHasManHoursSubCostSheetsGeneral)this).CalculateUnitRate("InstrumentsFab");
							break;
						case TopsideBulkType.Others:
							unitRate = ((IComponentHasManHoursSubCostSheetsGeneral)this).CalculateUnitRate("OthersFab");
							break;
					}
					break;
				}
			}
			return unitRate;
		}

		/// <summary>
		/// Looks up one compression system of the gas compression sub-component and hands it to the
		/// overload below. defaultValue comes back unchanged when the topside has no gas
		/// compression sub-component.
		/// </summary>
		private QValue GetGasCompressionCompressorsAndDriversQuantity(GasCompression.GasCompressionSubType gasCompressionSystem, QValue defaultValue)
		{
			QValue qValue = defaultValue;
			var gasCompression = (GasCompression)GetSubComponent(TopsidesSubComponent.GasCompression);
			if (gasCompression != null)
			{
				var compressionSystem = gasCompression.GetCompressionSystem(gasCompressionSystem);
				qValue = this.GetGasCompressionCompressorsAndDriversQuantity(compressionSystem, defaultValue);
			}

			return qValue;
		}

		/// <summary>
		/// The compressors-and-drivers quantity is the system's CompressorWeight technical
		/// property, so this line item is measured by weight. A null system yields defaultValue.
		/// </summary>
		private QValue GetGasCompressionCompressorsAndDriversQuantity(GasCompGeneral compressionSystem, QValue defaultValue)
		{
			QValue qValue = defaultValue;

			if (compressionSystem != null)
			{
				qValue = ((IQTechnicalEngine)compressionSystem).Properties["CompressorWeight"];
			}

			return qValue;
		}

		private QValue GetGasCompressionScrubbersQuantity(GasCompression.GasCompressionSubType gasCompressionSystem, QValue defaultValue)
		{
			QValue qValue = defaultValue;
			var gasCompression = (GasCompression)GetSubComponent(TopsidesSubComponent.GasCompression);
			if (gasCompression != null)
			{
				var compressionSystem = gasCompression.GetCompressionSystem(gasCompressionSystem);
				qValue = this.GetGasCompressionScrubbersQuantity(compressionSystem, defaultValue);
			}

			return qValue;
		}

		/// <summary>
		/// Scrubber quantity is likewise a weight, read from the system's ScrubbersWeight technical
		/// property.
		/// </summary>
		private QValue GetGasCompressionScrubbersQuantity(GasCompGeneral compressionSystem, QValue defaultValue)
		{
			QValue qValue = defaultValue;

			if (compressionSystem != null)
			{
				qValue = ((IQTechnicalEngine)compressionSystem).Properties["ScrubbersWeight"];
			}

			return qValue;
		}

		private QValue GetGasCompressionCoolersQuantity(GasCompression.GasCompressionSubType gasCompressionSystem, QValue defaultValue)
		{
			QValue qValue = defaultValue;
			var gasCompression = (GasCompression)GetSubComponent(TopsidesSubComponent.GasCompression);
			if (gasCompression != null)
			{
				var compressionSystem = gasCompression.GetCompressionSystem(gasCompressionSystem);
				qValue = GetGasCompressionCoolersQuantity(compressionSystem, defaultValue);
			}

			return qValue;
		}

		/// <summary>
		/// Cooler quantity comes from the system's own CoolersQuantityProperty, not from its
		/// technical property list.
		/// </summary>
		private QValue GetGasCompressionCoolersQuantity(GasCompGeneral compressionSystem, QValue defaultValue)
		{
			QValue qValue = defaultValue;

			if (compressionSystem != null)
			{
				qValue = compressionSystem.CoolersQuantityProperty;
			}

			return qValue;
		}

		/// <summary>
		/// Gives the rate per unit of compressor weight for one compression system, or 0 when there
		/// is no gas compression sub-component. Injection and lift compressors carry
		/// GasInjectionPackageCostFactor from the cost database, and every other system carries a
		/// factor of 1.
		/// </summary>
		private double GetGasCompressionCompressorsAndDriversUnitRate(GasCompression.GasCompressionSubType gasCompressionSystem, QUnitID unit)
		{
			double unitRate = 0.0;
			var gasCompression = (GasCompression)GetSubComponent(TopsidesSubComponent.GasCompression);
			if (gasCompression != null)
			{
				double costFactor;
				if (gasCompressionSystem == GasCompression.GasCompressionSubType.InjectionGasCompressor
					|| gasCompressionSystem == GasCompression.GasCompressionSubType.LiftGasCompressor)
				{
					costFactor = CostDatabase.GetItem(DataItem.GasInjectionPackageCostFactor);
				}
				else
				{
					costFactor = 1;
				}
				var compressionSystem = gasCompression.GetCompressionSystem(gasCompressionSystem);
				unitRate = GetGasCompressionCompressorsAndDriversUnitRate(compressionSystem, costFactor, unit);
			}

			return unitRate;
		}

		private double GetGasCompressionCompressorsAndDriversUnitRate(GasCompGeneral compressionSystem, double costFactor, QUnitID unit)
		{
			double unitRate = 0.0;

			if (compressionSystem != null)
			{
				QProperties properties = ((IQTechnicalEngine)compressionSystem).Properties;

				// Turbine and gas engine rates are a total cost divided by compressor weight in
				// the requested unit. For example, a TurbineCost of 4,000,000 over a
				// CompressorWeight of 200 gives 20,000 per unit. A weight of 0 or less gives 0
				// instead of dividing.
				switch (compressionSystem.CompressorDriverType)
				{
					case GasCompression.DriverType.Turbine:
						{
							var cost = properties["TurbineCost"].ToDouble();
							var weight = properties["CompressorWeight"].ToDouble(unit);
							unitRate = weight > 0.0 ? cost / weight : 0.0;
							break;
						}

					case GasCompression.DriverType.Electric:
						{
							// Electric drivers take a rate straight from the cost database. The
							// first argument is the centrifuge item and the second the
							// reciprocating item, each in its acid-gas or normal form, and the
							// system chooses between them.
							var item = compressionSystem.SelectItemBasedOnCompressorType(
								AcidGas ? DataItem.GasCompressionCostPerKWCentrifugeAcidGasCase :
								DataItem.GasCompressionCostPerKWCentrifuge,
								AcidGas ? DataItem.GasCompressionCostPerKWReciprocatingAcidGasCase :
								DataItem.GasCompressionCostPerKWReciprocating);

							unitRate = CostDatabase.GetItem(item, unit);
							// costFactor is applied only on this branch, so the injection and lift
							// package factor scales electric-driven systems alone.
							unitRate *= costFactor;
							break;
						}

					case GasCompression.DriverType.GasEngine:
						{
							var gasEngineCost = compressionSystem.GasEngineCost;
							var weight = properties["CompressorWeight"].ToDouble(unit);
							unitRate = weight > 0.0 ? gasEngineCost / weight : 0.0;
							break;
						}

					// A driver type other than the three handled stops the costing with an
					// exception rather than yielding 0.
					default:
						throw new InvalidOperationException("Unknown gas compression driver type.");
				}
			}

			return unitRate;
		}

		/// <summary>
		/// Scrubber rates depend only on the acid-gas case, not on which compression system is
		/// being priced.
		/// </summary>
		private double GetGasCompressionScrubbersUnitRate(QUnitID unit)
		{
			return AcidGas ?
				CostDatabase.GetItem(DataItem.GasCompressionCostPerKgScrubbersAcidGasCase, unit) :
				CostDatabase.GetItem(DataItem.GasCompressionCostPerKgScrubbers, unit);
		}

		private double GetGasCompressionCoolersUnitRate(GasCompression.GasCompressionSubType gasCompressionSystem, QUnitID unit)
		{
			double unitRate = 0.0;
			var gasCompression = (GasCompression)GetSubComponent(TopsidesSubComponent.GasCompression);
			if (gasCompression != null)
			{
				var compressionSystem = gasCompression.GetCompressionSystem(gasCompressionSystem);
				unitRate = GetGasCompressionCoolersUnitRate(compressionSystem, unit);
			}

			return unitRate;
		}

		/// <summary>
		/// Shell-and-tube and fin-fan coolers each map to their own pair of cost data items, with
		/// the acid-gas item used when AcidGas is set. Any other cooler type throws, and a null
		/// system gives 0.
		/// </summary>
		private double GetGasCompressionCoolersUnitRate(GasCompGeneral compressionSystem, QUnitID unit)
		{
			double unitRate = 0.0;

			if (compressionSystem != null)
			{
				switch (compressionSystem.CoolerType)
				{
					case HeatExchanger.HeatExchangerType.ShellAndTube:
						unitRate = AcidGas ?
							CostDatabase.GetItem(DataItem.GasCompressionCostPerKgCoolersShellAndTubeAirAcidGasCase, unit) :
							CostDatabase.GetItem(DataItem.GasCompressionCostPerKgCoolersShellAndTubeAir, unit);
						break;
					case HeatExchanger.HeatExchangerType.FinFan:
						unitRate = AcidGas ?
							CostDatabase.GetItem(DataItem.GasCompressionCostPerKgCoolersPlateAcidGasCase, unit) :
							CostDatabase.GetItem(DataItem.GasCompressionCostPerKgCoolersPlate, unit);
						break;
					default:
						throw new InvalidOperationException("Unknown gas compression cooler type.");
				}
			}

			return unitRate;
		}

		/// <summary>
		/// Sums the driver weights read from the cost sheet for the CO2 membrane interstage
		/// compression and for the flash, export, lift and injection systems. Only systems whose
		/// driver type and compressor type both match the arguments contribute, and absent systems
		/// add nothing.
		/// </summary>
		private double GetGasCompressionTotalDriversWeight_te(GasCompression.DriverType driverType, GasCompGeneral.CompressorType compressorType)
		{
			var weight = 0.0;

			var co2MemCompression = GetCO2MembraneInterstageCompression();
			if (co2MemCompression != null)
			{
				weight += GetGasCompressionDriversWeight_te(co2MemCompression, "AcidGasRemovalMemCompressorsAndDrivers",
					driverType, compressorType);
			}

			var gasCompression = (GasCompression)GetSubComponent(TopsidesSubComponent.GasCompression);
			if (gasCompression != null)
			{
				weight += GetGasCompressionDriversWeight_te(gasCompression.FlashGas(), "GasCompressionFlashCompressorsAndDrivers",
					driverType, compressorType);

				weight += GetGasCompressionDriversWeight_te(gasCompression.ExportGas(), "GasCompressionExportCompressorsAndDrivers",
					driverType, compressorType);

				weight += GetGasCompressionDriversWeight_te(gasCompression.LiftGas(), "GasCompressionLiftCompressorsAndDrivers",
					driverType, compressorType);

				weight += GetGasCompressionDriversWeight_te(gasCompression.InjectionGas(), "GasCompressionInjectionCompressorsAndDrivers",
					driverType, compressorType);
			}

			return weight;
		}

		/// <summary>
		/// A null system, or a mismatch in either type, leaves 0. Otherwise the weight is read from
		/// the named cost value on the cost sheet.
		/// </summary>
		private double GetGasCompressionDriversWeight_te(GasCompGeneral compressionSystem, string costValueName,
			GasCompression.DriverType driverType, GasCompGeneral.CompressorType compressorType)
		{
			var weight = 0.0;

			if (compressionSystem != null &&
				compressionSystem.CompressorDriverType == driverType &&
				compressionSystem.CompressorTypeSelected == compressorType)
			{
				weight = GetWeightFromCostSheet(costValueName);
			}

			return weight;
		}

		#region IQCostEngine Member

		/// <summary>
		/// Sub-component cost engines run first. _qTE, which GetLineItemUnitRate reads for its
		/// units, is set before the first cost sheet update.
		/// </summary>
		void IQCostEngine.Calculate()
		{
			CalculateSubComponentCostEngines();

			_qTE = this;

			UpdateCostSheet();

			// We have to perform the following calculations in a loop because the Bulks and Design & Project Management cost sheets are
			// dependant on the installation HUC percentages QValues which aren't known until after the first iteration.
			for (var i = 1; i <= 4; ++i)
			{
				// Each pass runs the same steps in this order: HUC percentages, bulks, fabrication
				// weights from the fresh material quantities, design and project management, then
				// repricing. The count is fixed at four, with no convergence test.
				CalculateInstallationHucPercentages();

				var bulks = new Bulks(this);
				bulks.Calculate();

				// This must follow bulks.Calculate so that the fabrication properties take the
				// newest material quantities before design and project management run.
				UpdateFabricationWeights();

				var designAndProjMan = new DesignProjMan(this);
				designAndProjMan.Calculate();

				// Recalculate the cost sheet.
				UpdateCostSheet();
			}
		}

		/// <summary>
		/// Every sub-component that implements IQCostEngine is calculated; the others in
		/// SubProject.SubComponents are skipped.
		/// </summary>
		private void CalculateSubComponentCostEngines()
		{
			foreach (QFieldDevSubComponent sub in SubProject.SubComponents)
			{
				var subEngine = sub as IQCostEngine;

				if (subEngine != null)
				{
					subEngine.Calculate();
				}
			}
		}

		/// <summary>
		/// Reprices each top-level line item of the root cost sheet through CostLineItem, passing
		/// the root by reference.
		/// </summary>
		private void UpdateCostSheet()
		{
			foreach (QCostValue qVal in _qcvalRoot.LineItems.Values)
			{
				CostLineItem(qVal, ref _qcvalRoot);
			}
		}

		private void UpdateFabricationWeights()
		{
			UpdateFabricationWeight("PrimarySteelMat", "PrimarySteelFabrication", "PrimarySteelFab");
			UpdateFabricationWeight("SecondarySteelMat", "SecondarySteelFabrication", "SecondarySteelFab");
			UpdateFabricationWeight("PipingMat", "PipingFabrication", "PipingFab");
			UpdateFabricationWeight("ElectricalMat", "ElectricalFabrication", "ElectricalFab");
			UpdateFabricationWeight("InstrumentsMat", "InstrumentFabrication", "InstrumentsFab");
			UpdateFabricationWeight("OthersMat", "OtherFabrication", "OthersFab");
		}

		/// <summary>
		/// Copies the quantity and unit of a material cost value, found anywhere in the sheet, into
		/// the named fabrication technical property. For example, a PrimarySteelMat quantity of 850
		/// makes PrimarySteelFabrication 850 in that same unit.
		/// </summary>
		private void UpdateFabricationWeight(string materialCostValueItem, string fabricationQPropertyItem,
			string fabricationCostValueItem)
		{
			QCostValue material = ReturnQCostValue(_qcvalRoot, materialCostValueItem);
			((IQTechnicalEngine)this).Properties.Items(fabricationQPropertyItem).Parse(material.Quantity, material.QuantityUnit.ID);
		}

		/// <summary>
		/// Depth-first search by name through nested line items, where the first match wins. A
		/// match found in a child's subtree is kept, and the loop stops at the next item. qcval
		/// itself is never compared, and null means no item below it has that name.
		/// </summary>
		private QCostValue ReturnQCostValue(QCostValue qcval, string name)
		{
			QCostValue retVal = null;
			foreach (QCostValue qval in qcval.LineItems.Values)
			{
				if (retVal != null)
				{
					break;
				}
				else if (qval.Name == name)
				{
					retVal = qval;
				}
				else
				{
					retVal = ReturnQCostValue(qval, name);
				}
			}

			return retVal;
		}

		/// <summary>
		/// Looks up the cost data item in the unit of the named technical property of _qTE, so the
		/// rate and the property's quantity share a unit. The overload below takes the unit from
		/// the given value instead.
		/// </summary>
		private double GetLineItemUnitRate(string qValueName, DataItem dataItem)
		{
			QValue qV = _qTE.Properties[qValueName];
			
			return CostDatabase.GetItem(dataItem, qV.QUnit.ID);
		}

		private double GetLineItemUnitRate(QValue qVal, DataItem dataItem)
		{
			return CostDatabase.GetItem(dataItem, qVal.QUnit.ID);
		}

		/// <summary>
		/// This is the same _qcvalRoot that UpdateCostSheet walks and that the proxy-name lookups
		/// search.
		/// </summary>
		RalnoTo.Questor.Core.QCostValue IQCostEngine.RootCostValue
		{
			get
			{
				return _qcvalRoot;
			}

			set
			{
				_qcvalRoot = value;
			}
		}

		/// <summary>
		/// Default decommissioning costs live in defaultDecommEngine, which is created lazily by
		/// Calculate below.
		/// </summary>
		RalnoTo.Questor.Core.QCostValue IQDecommDefaultCostEngine.RootCostValue
		{
			get
			{
				return defaultDecommEngine.DecommCosts;
			}

			set
			{
				defaultDecommEngine.DecommCosts = value;
			}
		}

		/// <summary>
		/// The adapter and engine are built on the first call and reused afterwards. The adapter is
		/// reattached before every CostEngineCalculate.
		/// </summary>
		void IQDecommDefaultCostEngine.Calculate()
		{
			if (_DecommAdapter == null)
			{
				_DecommAdapter = new DecommissionDefaultAdapter();
			}

			if (defaultDecommEngine == null)
			{
				defaultDecommEngine = new Decommission(Name, true, true, false, true, true, false, true);
			}

			defaultDecommEngine.Adapter = _DecommAdapter;
			defaultDecommEngine.CostEngineCalculate();
		}

		#endregion IQCostEngine Member


		#region IComponent Member

		/// <summary>
		/// Scans incoming neighbours in order and stops at the first one that decides. A pipeline
		/// carrying gas, water or two-phase flow gives true. An offshore power cable gives true,
		/// unless Adapter reports cyclic power cabling. Pipelines with other flow types and all
		/// other component types are passed over, so with none of these the result is false.
		/// </summary>
		public override bool CheckSpecialCases()
		{
			var retVal = false;
			foreach (QFieldDevComponent component in _inNeighbourComponents)
			{
				if (component.ComponentType == ComponentType.PIPELINE)
				{
					IComponentPipeline pipeline = (component as IComponentPipeline);
					
					var flowType = (FlowType)pipeline.FlowType();
					
					if (flowType == FlowType.Gas || flowType == FlowType.Water || flowType == FlowType.TwoPhase)
					{
						retVal = true;
						break;
					}
				}

				if (component.ComponentType == ComponentType.POWERCABLEOFFSHORE)
				{
					if (Adapter.IsPowerCablingCyclic)
					{
						retVal = false;
						break;
					}

					retVal = true;
					break;
				}
			}

			return retVal;
		}

		public override ComponentLocationType ComponentLocation
		{
			get
			{
				return ComponentLocationType.LocationTypeOffshore;
			}
		}

		/// <summary>
		/// Any cost sheet change reruns the whole cost calculation, including the sub-component
		/// engines and all four passes.
		/// </summary>
		public override void CostSheetChanged()
		{
			((IQCostEngine)this).Calculate();
		}

		// Helper method to take care of the Substructure Join problem.
		bool HasSubstructure()
		{
			if (GetSubStructure() != null)
				return true;

			return false;
		}

		/// <summary>
		/// Test valid components to join with a Topside.
		/// </summary>
		protected override bool ValidateLink(QFieldDevComponent component, LinkDirection direction)
		{
			// Subsea and drilling links are accepted only as incoming. Substructure types are
			// accepted only as outgoing, and only while this topside has no substructure. The ends
			// of its pipeline, offshore loading and bridge links are accepted either way. Riser and
			// any type not listed are rejected.
			bool retVal = false;

			switch (component.ComponentType)
			{
				case ComponentType.SUBSEA:
				{
					if (direction == LinkDirection.INPUT)
					{
						retVal = true;
					}

					break;
				}
				case ComponentType.DRILLING:
				{
					if (direction == LinkDirection.INPUT)
					{
						retVal = true;
					}

					break;
				}
				// Power cable, user-defined, sink, source, landfall and wind farm links are
				// accepted in either direction as well.
				case ComponentType.PIPELINE:
				case ComponentType.POWERCABLEOFFSHORE:
				case ComponentType.USERDEFINED:
				case ComponentType.SINK:
				case ComponentType.SOURCE:
				case ComponentType.LANDFALL:
				case ComponentType.OFFSHORELOADING:
				case ComponentType.BRIDGELINK:
				case ComponentType.WINDFARMOFFSHORE:
				{
					retVal = true;
					break;
				}
				case ComponentType.TOPSIDES:
				case ComponentType.JACKET:
				case ComponentType.BARGE:
				case ComponentType.GBS:
				case ComponentType.SEMISUB:
				case ComponentType.TANKER:
				case ComponentType.TLP:
				case ComponentType.SPARBUOY:
				case ComponentType.CYLINDRICALHULL:
				{
					if (direction == LinkDirection.OUTPUT)
					{
						retVal = !HasSubstructure();
					}

					break;
				}
				case ComponentType.Riser:
				{
					break;
				}
			}

			return retVal;
		}

		/// <summary>
		/// Resolves names from older saved cost sheets to current cost values, registering
		/// migrators where values must be renamed or combined. Any name not handled here, or
		/// resolved to null, goes to the base class.
		/// </summary>
		protected override RalnoTo.Questor.Core.QCostValue ReturnQCostValueByProxyName(RalnoTo.Questor.Core.QCostValue parentCostValue, string proxyName)
		{
			RalnoTo.Questor.Core.QCostValue retVal = null;
			switch (proxyName)
			{
				// GasCompression names map to the export or flash system, and GasInjection names
				// map to the injection or lift system. Coolers means shell-and-tube, and
				// ACHECoolers means fin-fan.
				case "GasCompressionTurbine":
					retVal = GasCompressionDriverBackCompat(GasCompression.DriverType.Turbine,
						GasCompression.GasCompressionSubType.ExportGasCompressor, GasCompression.GasCompressionSubType.FlashGasCompressor,
						"GasCompressionExportCompressorsAndDrivers", "GasCompressionFlashCompressorsAndDrivers");
					break;

				case "GasCompressionElectric":
					retVal = GasCompressionDriverBackCompat(GasCompression.DriverType.Electric,
						GasCompression.GasCompressionSubType.ExportGasCompressor, GasCompression.GasCompressionSubType.FlashGasCompressor,
						"GasCompressionExportCompressorsAndDrivers", "GasCompressionFlashCompressorsAndDrivers");
					break;

				case "GasCompressionScrubbers":
					retVal = GasCompressionScrubberBackCompat(
						GasCompression.GasCompressionSubType.ExportGasCompressor, GasCompression.GasCompressionSubType.FlashGasCompressor,
						"GasCompressionExportScrubbers", "GasCompressionFlashScrubbers");
					break;

				case "GasCompressionCoolers":
					retVal = GasCompressionCoolerBackCompat(HeatExchanger.HeatExchangerType.ShellAndTube,
						GasCompression.GasCompressionSubType.ExportGasCompressor, GasCompression.GasCompressionSubType.FlashGasCompressor,
						"GasCompressionExportCoolers", "GasCompressionFlashCoolers");
					break;

				case "GasCompressionACHECoolers":
					retVal = GasCompressionCoolerBackCompat(HeatExchanger.HeatExchangerType.FinFan,
						GasCompression.GasCompressionSubType.ExportGasCompressor, GasCompression.GasCompressionSubType.FlashGasCompressor,
						"GasCompressionExportCoolers", "GasCompressionFlashCoolers");
					break;

				case "GasInjectionTurbine":
					retVal = GasCompressionDriverBackCompat(GasCompression.DriverType.Turbine,
						GasCompression.GasCompressionSubType.InjectionGasCompressor, GasCompression.GasCompressionSubType.LiftGasCompressor,
						"GasCompressionInjectionCompressorsAndDrivers", "GasCompressionLiftCompressorsAndDrivers");
					break;

				case "GasInjectionElectric":
					retVal = GasCompressionDriverBackCompat(GasCompression.DriverType.Electric,
						GasCompression.GasCompressionSubType.InjectionGasCompressor, GasCompression.GasCompressionSubType.LiftGasCompressor,
						"GasCompressionInjectionCompressorsAndDrivers", "GasCompressionLiftCompressorsAndDrivers");
					break;

				case "GasInjectionScrubbers":
					retVal = GasCompressionScrubberBackCompat(
						GasCompression.GasCompressionSubType.InjectionGasCompressor, GasCompression.GasCompressionSubType.LiftGasCompressor,
						"GasCompressionInjectionScrubbers", "GasCompressionLiftScrubbers");
					break;

				case "GasInjectionCoolers":
					retVal = GasCompressionCoolerBackCompat(HeatExchanger.HeatExchangerType.ShellAndTube,
						GasCompression.GasCompressionSubType.InjectionGasCompressor, GasCompression.GasCompressionSubType.LiftGasCompressor,
						"GasCompressionInjectionCoolers", "GasCompressionLiftCoolers");
					break;

				case "GasInjectionACHECoolers":
					retVal = GasCompressionCoolerBackCompat(HeatExchanger.HeatExchangerType.FinFan,
						GasCompression.GasCompressionSubType.InjectionGasCompressor, GasCompression.GasCompressionSubType.LiftGasCompressor,
						"GasCompressionInjectionCoolers", "GasCompressionLiftCoolers");
					break;

				// These cases keep the cost value under its stored name and register a migrator
				// that gives it its current display name.
				case "AcidGasRemovalMemPre":
					retVal = AddDisplayNameMigrator("AcidGasRemovalMemPre", GasProcessingLineItem.Description(GasProcessingLineItem.Id.AcidGasRemovalMemPreTreat));
					break;

				case "AcidGasRemovalMemMem":
					retVal = AddDisplayNameMigrator("AcidGasRemovalMemMem", GasProcessingLineItem.Description(GasProcessingLineItem.Id.AcidGasRemovalMemMembrane));
					break;

				case "OilExport":
					retVal = AddDisplayNameMigrator("OilExport", OilExportCostValueDisplayName);
					break;

				case "Heating":
					retVal = AddDisplayNameMigrator("Heating", ShellAndTubeHeatingCostValueDisplayName);
					break;

				case "OtsgSteamGen":
					retVal = AddDisplayNameMigrator("OtsgSteamGen", SteamTurbineWeightDisplayName);
					break;

				case "Manifolding":
					// Manifolding resolves to Manifolds. A migrator given Accessories and
					// Manifolds is registered only when an Accessories cost value exists.
					retVal = _qcvalRoot.ReturnQCostValue("Manifolds");
					var accessories = _qcvalRoot.ReturnQCostValue("Accessories");
					if (accessories == null)
					{
						break;
					}

					var migrator = new AccessoriesCostValueMigrator(accessories, retVal);
					this.AddMigrator(migrator);
					break;

				case "WaterInjectionPumpElectricDrive":
					retVal = AddDisplayNameMigrator("WaterInjectionPumpElectricDrive", WaterInjectionPumpCostValueDisplayName);
					break;

				case "InstallTransportFromFab":
					// The old transport name resolves to InstallTransportFromFabWithoutMobDemob. A
					// migrator given both values is registered only when
					// InstallTransportFromFabMobDemob exists.
					retVal = this._qcvalRoot.ReturnQCostValue("InstallTransportFromFabWithoutMobDemob");
					var marineMobDemobCostValue = this._qcvalRoot.ReturnQCostValue("InstallTransportFromFabMobDemob");

					if (marineMobDemobCostValue != null)
					{
						var migratorInstall = new RalnoTo.Questor.Offshore.MarineTransportMobDemobCostValueMigrator(marineMobDemobCostValue, retVal);
						this.AddMigrator(migratorInstall);
					}
					break;
			}

			// Also reached when a back-compat lookup finds neither system, or when the named cost
			// value is absent.
			if (retVal == null)
			{
				return base.ReturnQCostValueByProxyName(parentCostValue, proxyName);
			}

			return retVal;
		}

		/// <summary>
		/// Finds the cost value under its stored name, registers a migrator that gives it newName
		/// as its display name, and returns it.
		/// </summary>
		private RalnoTo.Questor.Core.QCostValue AddDisplayNameMigrator(string costValueName, string newName)
		{
			RalnoTo.Questor.Core.QCostValue costValue = _qcvalRoot.ReturnQCostValue(costValueName);
			this.AddMigrator(new CostValueDisplayNameMigrator(costValue, newName));
			return costValue;
		}

		/// <summary>
		/// Checks whether each of the two systems exists with the given driver type, then lets
		/// GasCompressionBackCompatDecision pick the cost value.
		/// </summary>
		private RalnoTo.Questor.Core.QCostValue GasCompressionDriverBackCompat(GasCompression.DriverType driverType, GasCompression.GasCompressionSubType system1, GasCompression.GasCompressionSubType system2, string option1, string option2)
		{
			bool isSystem1 = GasCompressionIsDriverOfType(system1, driverType);
			bool isSystem2 = GasCompressionIsDriverOfType(system2, driverType);
			return GasCompressionBackCompatDecision(isSystem1, isSystem2, option1, option2);
		}

		/// <summary>
		/// For scrubbers only the presence of each system counts, not its driver or cooler type.
		/// </summary>
		private RalnoTo.Questor.Core.QCostValue GasCompressionScrubberBackCompat(RalnoTo.Questor.Domain.Component.GasCompression.GasCompressionSubType system1, RalnoTo.Questor.Domain.Component.GasCompression.GasCompressionSubType system2, string option1, string option2)
		{
			bool isSystem1 = false;
			bool isSystem2 = false;
			var gasCompression = (GasCompression)GetSubComponent(TopsidesSubComponent.GasCompression);
			if (gasCompression != null)
			{
				isSystem1 = (gasCompression.GetCompressionSystem(system1) != null);
				isSystem2 = gasCompression.GetCompressionSystem(system2) != null;
			}

			return GasCompressionBackCompatDecision(isSystem1, isSystem2, option1, option2);
		}

		private RalnoTo.Questor.Core.QCostValue GasCompressionCoolerBackCompat(HeatExchanger.HeatExchangerType coolerType, RalnoTo.Questor.Domain.Component.GasCompression.GasCompressionSubType system1, RalnoTo.Questor.Domain.Component.GasCompression.GasCompressionSubType system2, string option1, string option2)
		{
			bool isSystem1 = GasCompressionIsCoolerOfType(system1, coolerType);
			bool isSystem2 = GasCompressionIsCoolerOfType(system2, coolerType);
			return GasCompressionBackCompatDecision(isSystem1, isSystem2, option1, option2);
		}

		/// <summary>
		/// Picks the cost value for whichever system applies. Only system1 gives option1, only
		/// system2 gives option2, and both give option1. Neither gives null, so the caller falls
		/// back to the base lookup.
		/// </summary>
		private RalnoTo.Questor.Core.QCostValue GasCompressionBackCompatDecision(bool isSystem1, bool isSystem2, string option1, string option2)
		{
			if (isSystem1 && !isSystem2)
			{
				return _qcvalRoot.ReturnQCostValue(option1);
			}
			else if (!isSystem1 && isSystem2)
			{
				return _qcvalRoot.ReturnQCostValue(option2);
			}
			else if (!isSystem1 && !isSystem2)
			{
				return null;
			}
			else
			{
				return _qcvalRoot.ReturnQCostValue(option1);
			}
		}

		/// <summary>
		/// False when the gas compression sub-component or the requested system is absent; the
		/// cooler check below follows the same rule.
		/// </summary>
		private bool GasCompressionIsDriverOfType(GasCompression.GasCompressionSubType compressionSystemType, GasCompression.DriverType driverType)
		{
			var gasCompression = (GasCompression)GetSubComponent(TopsidesSubComponent.GasCompression);
			if (gasCompression != null)
			{
				var compressionSystem = gasCompression.GetCompressionSystem(compressionSystemType);
				if (compressionSystem != null)
				{
					return compressionSystem.CompressorDriverType == driverType;
				}
			}

			return false;
		}

		private bool GasCompressionIsCoolerOfType(GasCompression.GasCompressionSubType compressionSystemType, HeatExchanger.HeatExchangerType coolerType)
		{
			var gasCompression = (GasCompression)GetSubComponent(TopsidesSubComponent.GasCompression);
			if (gasCompression != null)
			{
				var compressionSystem = gasCompression.GetCompressionSystem(compressionSystemType);
				if (compressionSystem != null)
				{
					return compressionSystem.CoolerType == coolerType;
				}
			}

			return false;
		}

		#region Leasing

		/// <summary>
		/// A leased topside reports every capex summary entry at zero, keeping the base keys and
		/// names.
		/// </summary>
		protected override IDictionary<SummaryCostType, CostSummaryInfo> OnCapexCostSummary()
		{
			var costSummary = base.OnCapexCostSummary();
			return ((ILease)this).IsLeased ? ZeroCostSummary(costSummary) : costSummary;
		}

		/// <summary>
		/// Leased decommissioning costs go through LeaseAdjustedDecomSummary instead of being
		/// zeroed.
		/// </summary>
		protected override IDictionary<SummaryCostType, CostSummaryInfo> OnDecomCostSummary()
		{
			var costSummary = base.OnDecomCostSummary();
			return ((ILease)this).IsLeased ? LeaseAdjustedDecomSummary(costSummary) : costSummary;
		}

		/// <summary>
		/// Builds a new dictionary and leaves costSummary as it is. For example, an entry worth 3.2
		/// million keeps its key and Name but becomes 0.
		/// </summary>
		private IDictionary<SummaryCostType, CostSummaryInfo> ZeroCostSummary(
			IDictionary<SummaryCostType, CostSummaryInfo> costSummary)
		{
			var dict = new Dictionary<SummaryCostType, CostSummaryInfo>();
			foreach (var kvp in costSummary)
			{
				dict.Add(kvp.Key, new CostSummaryInfo(kvp.Value.Name, 0d));
			}

			return dict;
		}

		#endregion

		#endregion
	}
}
