using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Offshore;
using static RalnoTo.Questor.Offshore.OffshoreInstallation;
using Core = RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.Metrics;
using RalnoTo.Questor.Domain.Component.Licensing;
using RalnoTo.Questor.QuestorShared.PipelinesAndFlowlines.ElectricalHeating;

namespace RalnoTo.Questor.Domain.Component
{
		/// <summary>
		/// Subsea System class
		/// </summary>
	public partial class Subsea : QFieldDevComponent, IQTechnicalEngine, IQCostEngine, IContainerComponent, IComponentGasLift, IComponentSubsea, IComponentMetricsSectionProvider, IScheduleComponent, ILicensedComponent, IVersionCompatibilityMissingQValue, IQDecommDefaultCostEngine, IRecalculable, ISubComponentCostSheetHost
		{
			/// <summary>
			/// Calculates the quantity for a TopsidesEquipment MppProcessControlModule
			/// </summary>
			/// <param name="args"></param>
			/// <returns></returns>
			private double CalculateCostQuantityMppProcessControlModule(CostCalculationArgs args)
			{
				double costQuantity;
				var multiphasePumps = GetSubseaMultiphasePumps();
				if (multiphasePumps.Any())
				{
					// One master control station is sized on the summed power of all pumps. The
					// other topsides items are summed pump by pump.
					var masterControlStationWeight_unit = SubseaMultiphasePump.TopsidesMasterControlStationWeight_unit(multiphasePumps.Sum(mpp => mpp.TotalPumpPower_MW), args.RequiredUnit);
					var hydraulicPowerUnitWeight_unit = multiphasePumps.Select(mpp => mpp.TopsidesHydraulicPowerUnitWeight_unit(args.RequiredUnit)).Sum();
					var umbilicalTerminationUnitWeight_unit = multiphasePumps.Select(mpp => mpp.TopsidesUmbilicalTerminationUnitWeight_unit(args.RequiredUnit)).Sum();
					var stepUpTransformerWeight_unit = multiphasePumps.Select(mpp => mpp.TopsidesStepUpTransformerWeight_unit(args.RequiredUnit)).Sum();
					var variableSpeedDriveWeight_unit = multiphasePumps.Select(mpp => mpp.TopsidesVariableSpeedDriveWeight_unit(args.RequiredUnit)).Sum();
					costQuantity = masterControlStationWeight_unit + hydraulicPowerUnitWeight_unit + umbilicalTerminationUnitWeight_unit
					+ stepUpTransformerWeight_unit + variableSpeedDriveWeight_unit;
				}
				else
				{
					costQuantity = 0;
				}
				// The weight is stored so that CalculateCostUnitRateMppProcessControlModule can
				// turn the pump capex into a rate per unit weight.
				_qPropTE["TopsidesEquipmentMppProcessControlModuleWeight"].Parse(costQuantity, args.RequiredUnit);							
				return costQuantity;
			}
			/// <summary>
			/// Calculates the quantity for a TopsidesEquipment Risersystems
			/// </summary>
			/// <param name="args"></param>
			/// <returns></returns>
			private double CalculateCostQuantityRiserSystems(CostCalculationArgs args)
			{
				// The quantity is the number of riser systems. The unit rate then prices each
				// system by its risers per system.
				return GetNumberOfRiserSystemsFromRootComponentM();
			}

			private double CalculateCostQuantitySemiSubmersibleCraneVessel(CostCalculationArgs args)
			{
				return InstallationSubComponent.TotalSscvInstallationDuration_days;
			}

			private double CalculateCostQuantitySemiSubmersibleDrillingVessel(CostCalculationArgs args)
			{
				return InstallationSubComponent.TotalSsdvInstallationDuration_days;
			}

			private double CalculateCostQuantityReelLayVessel(CostCalculationArgs args)
			{
				// Each lay vessel row takes the installation days for its own vessel type only.
				return InstallationSubComponent.TotalLayVesselInstallationDuration_days(LinePipeLayVessel.ReelShipSteel);
			}

			private double CalculateCostQuantitySLayVessel(CostCalculationArgs args)
			{
				return InstallationSubComponent.TotalLayVesselInstallationDuration_days(LinePipeLayVessel.SLay);
			}

			private double CalculateCostQuantitySLayWithDpVessel(CostCalculationArgs args)
			{
				return InstallationSubComponent.TotalLayVesselInstallationDuration_days(LinePipeLayVessel.SLayDP);
			}

			private double CalculateCostQuantityJLayVessel(CostCalculationArgs args)
			{
				return InstallationSubComponent.TotalLayVesselInstallationDuration_days(LinePipeLayVessel.JLay);
			}

			private double CalculateCostQuantityUltraDeepVessel(CostCalculationArgs args)
			{
				return InstallationSubComponent.TotalLayVesselInstallationDuration_days(LinePipeLayVessel.Solitaire);
			}

			private double CalculateCostQuantityDivingSupportVesselTieIn(CostCalculationArgs args)
			{
				return InstallationSubComponent.TotalDsvTieInsDurationDays;
			}

			internal double CalculateSupportVesselTestAndCommDays()
			{
				var subseaWellDays = InstallationSubComponent.SupportVesselTestAndCommDays;
				var hippsDays = CalculateHippsSupportVesselTestAndCommDays();
				// Support vessel days are the subsea well days plus the HIPPS days.
				return subseaWellDays + hippsDays;
				}

			private double CalculateHippsSupportVesselTestAndCommDays()
			{
				// Diverless connections replace the standard inspection and maintenance time; they
				// are not added to it.
				DataItem hippsTestAndCommTimeDataItem = DataItem.SubseaWellHippsInspectionMaintenanceTime;
				if(IsDiverlessConnectionsSelected) 
				{
					hippsTestAndCommTimeDataItem = DataItem.SubseaWellHippsDiverlessInspectionMaintenanceTime;
				}
				var hippsTestAndCommTimeHours = TechnicalDatabase.GetItem(hippsTestAndCommTimeDataItem, QUnitID.Time_Hours);
				// Hours per HIPPS are converted to vessel days. Example: 4 HIPPS * 12 h / 24 = 2
				// days.
				return TotalNumberOfHipps * hippsTestAndCommTimeHours / 24.0;
			}

			private double CalculateCostQuantityConstructionSupportVessel(CostCalculationArgs args)
			{
				return InstallationSubComponent.TotalCsvDurationDays;
			}

			private double CalculateCostQuantityTestingAndCommissioningEquipment(CostCalculationArgs args)
			{
				return InstallationSubComponent.TestingAndCommissioningEquipmentDurationDays();
			}

			private double CalculateCostQuantityDredgeVessel(CostCalculationArgs args)
			{
				return InstallationSubComponent.TotalDredgeVesselInstallationDuration_days;
			}
			private double CalculateCostQuantityRockDumpVessel(CostCalculationArgs args)
			{
				return InstallationSubComponent.TotalRockDumpVesselInstallationDuration_days;
			}

			private double CalculateCostQuantityTrenchVessel(CostCalculationArgs args)
			{
				return InstallationSubComponent.TotalTrenchInstallationDuration_days;
			}

			private double CalculateCostQuantitySurveyVessel(CostCalculationArgs args)
			{
				return InstallationSubComponent.TotalSurveyInstallationDuration_days;
			}

			private double CalculateCostQuantitySupplyVessel(CostCalculationArgs args)
			{
				return InstallationSubComponent.TotalSupplyVesselInstallationDuration_days;
			}
			private double CalculateCostQuantityBarge(CostCalculationArgs args)
			{
				return InstallationSubComponent.TotalBargeInstallationDuration_days;
			}
			private double CalculateCostQuantityMediumAhtsVessel(CostCalculationArgs args)
			{
				return InstallationSubComponent.TotalMediumAhtsInstallationDuration_days;
			}

			private double CalculateCostQuantityDesign(CostCalculationArgs args)
			{
				// The design quantity comes from the Design property, converted to the unit the
				// cost sheet asks for.
				return _qPropTE["Design"].ToDouble(args.RequiredUnit);
			}

			private double CalculateCostQuantityProjectManagement(CostCalculationArgs args)
			{
				// The project management quantity comes from the ProjMan property, converted to
				// the unit the cost sheet asks for.
				return _qPropTE["ProjMan"].ToDouble(args.RequiredUnit);
			}

		#region Cost Engine
		 
			internal int NumberOfRiserSystemsOnCostSheet
			{ 
			get 
			{
				QCostValue qcvr = _qcvalRoot.ReturnQCostValue("RiserSystems");

				// A locked cost sheet quantity takes priority. Otherwise the RiserSystems property
				// of the root component is used.
				return qcvr != null && qcvr.LockQuantity ? (int)qcvr.Quantity : ((IQTechnicalEngine)GetRootComponent()).Properties["RiserSystems"].ToInt();
			} 
			}

		// Calculate Cost for this object
		void IQCostEngine.Calculate()
		{	
			// Locked values are saved before the reset, or ResetQCostValues would discard
			// quantities the user fixed.
			_costValueHandler.StoreLockedValues();
		
			ResetQCostValues();

			InitCostCalculations();
			CalculateSubComponentCostEngines();

			// Locked values are restored after all sub-components are calculated and before
			// CostComponent totals the sheet. This way the locked figures override the calculated
			// ones.
			_costValueHandler.RestoreLockedValues();
			_costValueHandler.CostComponent();
			AssignAliasNames();
		}

		private void UpdateRiserComponent()
		{
			var numberOfProductionWellsM = _qPropTE["ProductionWells"].ToInt();
			var numberOfInjectionWellsWaterM = _qPropTE["WaterInjectionWells"].ToInt();
			var numberOfInjectionWellsGasM = _qPropTE["GasInjectionWells"].ToInt();
			// Production and both kinds of injection wells are summed. Any well at all, together
			// with a riser termination, calls for a riser.
			var numberOfWells = numberOfProductionWellsM + numberOfInjectionWellsWaterM + numberOfInjectionWellsGasM;
			
			// Find the value of umbilical risers.
			var numberOfUmbilicalRisers = GetRootComponent().NumberOfUmbilicalRisers;
			var umbilicalRiserLengthM = GetRootComponent().UmbilicalRiserLengthM;
			// Umbilical risers count only when both the number and the length are positive.
			var umbilicalRisersM = numberOfUmbilicalRisers > 0 && umbilicalRiserLengthM > 0;

			QFieldDevComponent riser = GetRiser();

			// && binds tighter than ||, so umbilical risers alone are enough to need a riser.
			// Wells count only together with a non-subsea-tree termination.
			if (numberOfWells > 0 && IsAnyTerminationOfType(TerminationTypeGeneral.Riser) || umbilicalRisersM)
			{
				// Ensure the riser exists.
				if (riser == null)
				{
					// A new riser must be linked to the root component in the sub project. Without
					// the link it is not connected to the layout.
					riser = _subseaConfiguration.CreateSubseaRiser();

					// Ensure the sub project link is created.
					var manifold = GetRootComponent();
					((QProject)SubProject).CreateLink(manifold, riser);
				}
			}
			else if (!(GetRootComponent()?.FlowlineTerminations == null && numberOfWells > 0 && riser != null))
			{
				// Ensure the riser does not exist.
				_subseaConfiguration.RemoveSubseaRiser();
			}
		}

		/// <summary>
		/// Component cost value
		/// </summary>
		QCostValue IQCostEngine.RootCostValue
		{
			get
			{
				return _qcvalRoot;
			}
			set
			{
				// Cost Value for the component
				_qcvalRoot = value;
			}
		}

		/// <summary>
		/// Component technical properties
		/// </summary>
		QProperties IQTechnicalEngine.Properties
		{
			get { return _qPropTE; }
			set { _qPropTE = value; }
		}

		/// <summary>
		/// Only items, non-stub links, manifolds and risers are calculated. The checks are
		/// independent ifs, so every matching type check triggers a Calculate call.
		/// </summary>
		private void CalculateSubComponentCostEngines()
		{
			// Calculate all the subcomponents that implement IQCostEngine
			foreach (QFieldDevComponent fieldDevComponent in SubProject.SubComponents)
			{
				if (fieldDevComponent is SubseaItem)
				    ((IQCostEngine) fieldDevComponent).Calculate();
				if (fieldDevComponent is SubseaLink && !((SubseaLink)fieldDevComponent).IsStub)
					((IQCostEngine)fieldDevComponent).Calculate();
				if (fieldDevComponent is SubseaManifold)
					((IQCostEngine)fieldDevComponent).Calculate();
				if (fieldDevComponent is SubseaRiser)
					((IQCostEngine)fieldDevComponent).Calculate();
			}	
		}

		/// <summary>
		/// Calculates a cost unit rate for a MainPlatformControls equipment costsheet row.
		/// </summary>
		/// <param name="args">The cost calculation arguments.</param>
		/// <returns>The cost quantity.</returns>
		private double CalculateCostUnitRateEquipment(CostCalculationArgs args)
		{
			return 0.0;
		}

		/// <summary>
		/// Calculates a cost unit rate for a MainPlatformControls Control system.
		/// </summary>
		/// <param name="args">The cost engine arguments.</param>
		/// <returns>The cost unit rate.</returns>
		private double CalculateCostUnitRateMainPlatformControls(CostCalculationArgs args)
		{
			double basicUnitRate = CalculatePlatformControlsBasicUnitRate();
			double diverlessUnitRate = CalculatePlatformControlsDiverlessInstallationUnitRate();
			double gasLiftFactor = CalculatePlatformControlsGasLiftFactor();
			double testServiceFactor = CalculatePlatformControlsTestServiceFactor();

			// The test service and gas lift factors scale only the basic rate. The diverless
			// amount is added unscaled after that.
			return Maths.Round(((basicUnitRate * testServiceFactor * gasLiftFactor) + diverlessUnitRate), -3);
		}

		private double CalculatePlatformControlsBasicUnitRate()
		{
			double basicUnitRate = 0.0;
			// A ControlSystem value of 1 selects electric; every other value falls through to
			// hydraulic.
			if (_qPropTE["ControlSystem"].ToInt() == 1)
			{
				//electric
				basicUnitRate = CostDatabase.GetItem(DataItem.PlatformControlsElectricBasicUnitRate);
			}
			else
			{
				//hydraulic
				basicUnitRate = CostDatabase.GetItem(DataItem.PlatformControlsHydraulicBasicUnitRate);
			}

			return basicUnitRate;
		}

		private double CalculatePlatformControlsDiverlessInstallationUnitRate()
		{
			// account for diverless installation
			if (IsDiverlessConnectionsSelected)
				return CostDatabase.GetItem(DataItem.PlatformControlsDiverlessOrHosFactor);

			// 0 means no diverless amount is added to the platform controls rate.
			return 0;
		}

		private double CalculatePlatformControlsTestServiceFactor()
		{
			// 1 is the neutral factor, so the rate is unchanged when there is no test service
			// line.
			double testServiceFactor = 1;
			if (_qPropTE["TestService"].ToBoolean())
			{
				//Test Service Line 
				testServiceFactor = CostDatabase.GetItem(DataItem.PlatformControlsTestServiceLineFactor);
			}

			return testServiceFactor;
		}

		private double CalculatePlatformControlsGasLiftFactor()
		{
			// 1 is the neutral factor, so the rate is unchanged when there is no gas lift line.
			double gasLiftFactor = 1;
			if (_qPropTE["GasLiftService"].ToBoolean())
			{
				//gas lift line
				gasLiftFactor = CostDatabase.GetItem(DataItem.PlatformControlsGasLiftLineFactor);
			}

			return gasLiftFactor;
		}

		/// <summary>
		/// Calculates a cost unit rate for a AdditionalPlatformControls Control system.
		/// </summary>
		/// <param name="args">The cost engine arguments.</param>
		/// <returns>The cost unit rate.</returns>
		private double CalculateCostUnitRateAdditionalPlatformControls(CostCalculationArgs args)
		{
			double testServiceFactor = CalculateTestServiceFactorAdditional();
			return Maths.Round(CostDatabase.GetItem(DataItem.AdditionalPlatformControlsBasicUnitRate) * testServiceFactor, -2);
		}

		/// <summary>
		/// Calculates a cost unit rate for a DehPowerControlUnit.
		/// </summary>
		/// <param name="args">The cost engine arguments.</param>
		/// <returns>The cost unit rate.</returns>
		private double CalculateCostUnitRateDehPowerControlUnit(CostCalculationArgs args)
		{
			double unitRate = 0;

			if (HasElectricalFlowlineHeating && ElectricalFlowlineTechnology == HeatedFlowlineTechnology.DehElectrical)
			{
				double weight_kg = _qPropTE["TopsidesEquipmentDehPowerControlUnitWeight"].ToDouble(args.RequiredUnit);
				// A zero weight leaves the rate at 0 instead of dividing by zero.
				if (weight_kg > 0)
				{
					IComponentSubsea component = this;
					double powerDemand_MW = component.ElectricalHeatingContinuousPowerDemand_MW + component.ElectricalHeatingIntermittentPowerDemand_MW;
					double powerDemand_kW = CoreUnitDatabase.Convert(QUnitCategoryID.PowerLarge, QUnitID.Mechanical_power_Megawatts, QUnitID.Mechanical_power_Kilowatts, powerDemand_MW);

					double costPerElectricTransformer_kW = CostDatabase.GetItem(DataItem.ElectricalHeatingTransformerCost, QUnitID.Mechanical_power_Kilowatts);
					double controlUnitConstant_GBP = CostDatabase.GetItem(DataItem.ElectricalHeatingElectricDehPowerControlUnitConstant, default(QUnitID));
					// Transformer cost scales with power, the control unit is a fixed cost, and
					// the sum is spread over the unit weight. Example: 2 MW is 2000 kW. 2000 * 100
					// + 50000 gives 250000, and over 5000 kg that is 50 per kg.
					unitRate = ((powerDemand_kW * costPerElectricTransformer_kW) + controlUnitConstant_GBP) / weight_kg;
				}
			}

			return GetRoundedUnitRate(unitRate);
		}

		/// <summary>
		/// Calculates a cost unit rate for an EhtfPowerControlUnit.
		/// </summary>
		/// <param name="args">The cost engine arguments.</param>
		/// <returns>The cost unit rate.</returns>
		private double CalculateCostUnitRateEhtfPowerControlUnit(CostCalculationArgs args)
		{
			double unitRate = 0;

			if (HasElectricalFlowlineHeating && ElectricalFlowlineTechnology == HeatedFlowlineTechnology.EhtfElectrical)
			{
				double weight_kg = _qPropTE["TopsidesEquipmentEhtfPowerControlUnitWeight"].ToDouble(args.RequiredUnit);
				// A zero weight leaves the rate at 0 instead of dividing by zero.
				if (weight_kg > 0)
				{
					IComponentSubsea component = this;
					double powerDemand_MW = component.ElectricalHeatingContinuousPowerDemand_MW + component.ElectricalHeatingIntermittentPowerDemand_MW;
					double powerDemand_kW = CoreUnitDatabase.Convert(QUnitCategoryID.PowerLarge, QUnitID.Mechanical_power_Megawatts, QUnitID.Mechanical_power_Kilowatts, powerDemand_MW);

					double costPerConditioningTransformer_kW = CostDatabase.GetItem(DataItem.ElectricalHeatingEhtfTransformerCost, QUnitID.Mechanical_power_Kilowatts);
					double controlUnitConstant_GBP = CostDatabase.GetItem(DataItem.ElectricalHeatingEhtfPowerControlUnitConstant, default(QUnitID));
					double switchPanelTransformerConstant_GBP = CostDatabase.GetItem(DataItem.ElectricalHeatingEhtfSwitchPanelConstant, default(QUnitID));
					// Same as the DEH rate, plus two switch panel constants.
					unitRate = ((powerDemand_kW * costPerConditioningTransformer_kW) + controlUnitConstant_GBP + (2 * switchPanelTransformerConstant_GBP)) / weight_kg;
				}
			}

			return GetRoundedUnitRate(unitRate);
		}

		private double CalculateCostUnitRateMppProcessControlModule(CostCalculationArgs args)
		{
			// Divide the total cost of the capex by the weight*.
			// * - This weight is a cumulative weight of all multiphase pumps.
			double unitRate;
			var multiphasePumps = GetSubseaMultiphasePumps();
			if (multiphasePumps.Any())
			{
				// As with the weight, the master control station cost uses the total pump power.
				// The remaining costs are per-pump sums.
				var costOfMasterControlStation = SubseaMultiphasePump.TopsidesMasterControlStationCost(multiphasePumps.Sum(mpp => mpp.TotalPumpPower_MW));
				var costOfHydraulicPowerUnit = multiphasePumps.Select(mpp => mpp.TopsidesHydraulicPowerUnitCost).Sum();
				var costOfUmbilicalTerminationUnit = multiphasePumps.Select(mpp => mpp.TopsidesUmbilicalTerminationUnitCost).Sum();
				var costOfStepUpTransformer = multiphasePumps.Select(mpp => mpp.TopsidesStepUpTransformerCost).Sum();
				var costOfVariableSpeedDrive = multiphasePumps.Select(mpp => mpp.TopsidesVariableSpeedDriveCost).Sum();
				
				var capex = costOfMasterControlStation + costOfHydraulicPowerUnit + costOfUmbilicalTerminationUnit
				            + costOfStepUpTransformer + costOfVariableSpeedDrive;
				// This reads the weight stored by CalculateCostQuantityMppProcessControlModule. It
				// matches the current pumps only if that quantity was calculated first in the same
				// run.
				var weightkg = _qPropTE["TopsidesEquipmentMppProcessControlModuleWeight"].ToDouble(args.RequiredUnit);
				
				// The rate is the total capex spread over the total module weight, so the quantity
				// times the rate gives back the capex.
				unitRate = capex / weightkg;
			}
			else
			{
				unitRate = 0;
			}
			
			return GetRoundedUnitRate(unitRate);
		}

		/// <summary>
		/// This multiplier takes into account the effect of dedicated wells on the overall test service cost
		/// </summary>
		private double CalculateTestServiceFactorAdditional()
		{
			//Get all production wells with Test Service
			double totalNumWells = CalculateTotalNumberOfActiveWellsOnSubseaItems();

			//get total number of wells with a test service line
			double numWithTestService = CalculateTotalNumberOfWellsWithTestService();

			double ratio = 1.0; //default so that the ratio multiplier will have no effect

			// With no active wells the ratio stays 1, so the full test service factor applies.
			if (totalNumWells > 0.0)
				ratio = numWithTestService / totalNumWells;
			
			// Only the part of the test service factor above 1 is scaled, by the share of wells
			// that have a test service line. Example: factor 1.2 and 3 of 4 wells gives (0.2 *
			// 0.75) + 1 = 1.15.
			return ((CalculatePlatformControlsTestServiceFactor() - 1) * ratio) + 1;
		}

		private double CalculateTotalNumberOfActiveWellsOnSubseaItems()
		{
			return SubProject.SubComponents.OfType<SubseaItem>().Select(subseaItem => subseaItem)
				.Sum(subseaItem => subseaItem.NumberOfActiveWells);
		}

		private double CalculateTotalNumberOfWellsWithTestService()
		{
			return SubProject.SubComponents.OfType<SubseaItem>().Select(subseaItem => subseaItem)
				.Where(subseaItem => subseaItem.HasATestServiceLine).Sum(subseaItem => subseaItem.NumberOfProductionWells);
		}

		/// <summary>
		/// Calculates a cost unit rate for a RiserSystems.
		/// </summary>
		/// <param name="args">The cost calculation arguments.</param>
		/// <returns>The cost quantity.</returns>
		private double CalculateCostUnitRateRiserSystems(CostCalculationArgs args)
		{
			// With no riser systems the rate is 0, and the per-system division is skipped.
			double numberOfRiserSystems = GetNumberOfRiserSystemsFromRootComponentM();
			if (numberOfRiserSystems > 0)
			{
				return CalculateRiserSystemUnitRate(numberOfRiserSystems);
			}

			return 0;
		}

		private double CalculateRiserSystemUnitRate(double numberOfRiserSystems)
		{
			// The caller only calls this when numberOfRiserSystems > 0, so this division cannot be
			// by zero.
			double risersPerRiserSystem = GetRootComponent().NumberOfRisersUsingRiserSystem / numberOfRiserSystems;
			// Above 5 risers per system, the table is read at 5. The rate stops rising, and any
			// extra risers are left out of the rate.
			if (risersPerRiserSystem > 5)
			{
				// Where the risers per riserSystem > 5 apply maximum (and generate a cost penalty)
				return CostDatabase.GetItemFromTable<int>(DataItem.RiserSystemCostUnitRateCostVsRisersX, 5.0, (int)DataItem.RiserSystemCostUnitRateCostVsRisersY, (int)DataItem.RiserSystemCostUnitRateCostVsRisersZ);
			}

			return CalculateRiserSystemUnitRate(numberOfRiserSystems, risersPerRiserSystem);
		}

		private double CalculateRiserSystemUnitRate(double numberOfRiserSystems, double risersPerRiserSystem)
		{
			double risers = GetRootComponent().NumberOfRisersUsingRiserSystem;
			// When the risers do not split evenly, the cost is a weighted average of two system
			// sizes. Example: 7 risers over 2 systems gives 3.5 per system. Round up to 4, which
			// fits 1 full system (7 / 4 = 1.75, rounded down). The remaining 3 risers are priced
			// as one more system, so the rate is (rate(4) * 1 + rate(3)) / 2.
			if (risers % numberOfRiserSystems > 0)
			{
				// If a particular combination of number of risers per riser system and number of riser
				// systems does not yield a whole number, round the number of risers per riser system
				// (as an indicator of expected design) and calculate the cost of a weighted average of
				// riser systems used to validate the design.
				double risersPerRiserSystemUp = Maths.RoundUp(risers / numberOfRiserSystems, 0);
				double numberOfRiserSystemsUp = Maths.RoundDown(risers / risersPerRiserSystemUp, 0);
				double riserSystemUnitRateUp = CostDatabase.GetItemFromTable<int>(DataItem.RiserSystemCostUnitRateCostVsRisersX, risersPerRiserSystemUp, (int)DataItem.RiserSystemCostUnitRateCostVsRisersY, (int)DataItem.RiserSystemCostUnitRateCostVsRisersZ);

				// Calculate the risers not accounted for with the risersPerRiserSystemUp value to get risersPerRiserSystemDown value and number of riser systems.
				double risersDownTotal = risers - (risersPerRiserSystemUp * numberOfRiserSystemsUp);

				double riserSystemUnitRateDown = CostDatabase.GetItemFromTable<int>(DataItem.RiserSystemCostUnitRateCostVsRisersX, risersDownTotal, (int)DataItem.RiserSystemCostUnitRateCostVsRisersY, (int)DataItem.RiserSystemCostUnitRateCostVsRisersZ);
				// Calculate the unit cost of the riser system based on the weighted average of systems
				return ((riserSystemUnitRateUp * numberOfRiserSystemsUp) + riserSystemUnitRateDown) / numberOfRiserSystems;
			}

			return CostDatabase.GetItemFromTable<int>(DataItem.RiserSystemCostUnitRateCostVsRisersX, risersPerRiserSystem, (int)DataItem.RiserSystemCostUnitRateCostVsRisersY, (int)DataItem.RiserSystemCostUnitRateCostVsRisersZ);
		}

		/// <summary>
		/// Calculates a cost unit rate for a SemiSubmersibleCraneVessel.
		/// </summary>
		/// <param name="args">The cost calculation arguments.</param>
		/// <returns>The cost quantity.</returns>
		private double CalculateCostUnitRateSemiSubmersibleCraneVessel(CostCalculationArgs args)
		{
			return CostDatabase.GetItemFromTable<tblInsSSCV>(DataItem.InsSSCV, 2500.0, tblInsSSCV.OPERCOSTRATEHIRE, QUnitID.Time_Days, tblInsSSCV.PRICINGYEAR, args.RequiredUnit);
		}

		private double CalculateCostUnitRateSemiSubmersibleDrillingVessel(CostCalculationArgs args)
		{
			return CostDatabase.GetItem(DataItem.InsSSDV, args.RequiredUnit);
		}

		/// <summary>
		/// Calculates a cost quantity for a ReelLayVessels.
		/// </summary>
		/// <param name="args">The cost calculation arguments.</param>
		/// <returns>The cost quantity.</returns>
		private double CalculateCostUnitRateReelLayVessel(CostCalculationArgs args)
		{
			return OffshoreInstallationCost.LayVesselEvenWhenInvalid(LinePipeLayVessel.ReelShipSteel);
		}

		/// <summary>
		/// Calculates the total quantity for a SLayVessels.
		/// </summary>
		/// <param name="args">The cost calculation arguments.</param>
		/// <returns>The cost quantity.</returns>
		private double CalculateCostUnitRateSLayVessel(CostCalculationArgs args)
		{
			return OffshoreInstallationCost.LayVesselEvenWhenInvalid(LinePipeLayVessel.SLay);
		}

		private double CalculateCostUnitRateSLayWithDpVessel(CostCalculationArgs args)
		{
			return OffshoreInstallationCost.LayVesselEvenWhenInvalid(LinePipeLayVessel.SLayDP);
		}

		/// <summary>
		/// Calculates the total quantity for a JLayVessels.
		/// </summary>
		/// <param name="args">The cost calculation arguments.</param>
		/// <returns>The cost quantity.</returns>
		private double CalculateCostUnitRateJLayVessel(CostCalculationArgs args)
		{
			return OffshoreInstallationCost.LayVesselEvenWhenInvalid(LinePipeLayVessel.JLay);
		}

		/// <summary>
		/// Calculates the total quantity for UltraDeepVessels.
		/// </summary>
		/// <param name="args">The cost calculation arguments.</param>
		/// <returns>The cost quantity.</returns>
		private double CalculateCostUnitRateUltraDeepVessel(CostCalculationArgs args)
		{
			return OffshoreInstallationCost.LayVesselEvenWhenInvalid(LinePipeLayVessel.Solitaire);
		}

		/// <summary>
		/// Calculates a cost  quantity for a DivingSupportVesselTieIn equipment costsheet row.
		/// </summary>
		/// <param name="args">The cost calculation arguments.</param>
		/// <returns>The cost quantity.</returns>
		private double CalculateCostUnitRateDivingSupportVesselTieIn(CostCalculationArgs args)
		{
			return CostDatabase.GetItem(DataItem.DiverSupportVesselTieInCostUnitRate, args.RequiredUnit);
		}

		/// <summary>
		/// Calculates a cost unit rate for a ConstructionSupportVessel.
		/// </summary>
		/// <param name="args">The cost calculation arguments.</param>
		/// <returns>The cost quantity.</returns>
		private double CalculateCostUnitRateConstructionSupportVessel(CostCalculationArgs args)
		{
			return CostDatabase.GetItem(DataItem.ConstructionSupportVesselCostUnitRate, args.RequiredUnit);
			
		}

		/// <summary>
		/// Calculates the cost unit rate of a TestingAndCommissioningEquipment vessel.
		/// </summary>
		/// <param name="args">The cost calculation arguments.</param>
		/// <returns>The cost unit rate.</returns>
		private double CalculateCostUnitRateTestingAndCommissioningEquipment(CostCalculationArgs args)
		{
			return CostDatabase.GetItem(DataItem.TestingAndCommissioningEquipmentCost, args.RequiredUnit);			
		}

		/// <summary>
		/// Calculates the total quantity for a DredgeVessel.
		/// </summary>
		/// <param name="args">The cost calculation arguments.</param>
		/// <returns>The cost quantity.</returns>
		private double CalculateCostUnitRateDredgeVessel(CostCalculationArgs args)
		{
			return CostDatabase.GetItem(DataItem.DredgeVesselCost, args.RequiredUnit);	
		}

		/// <summary>
		/// Calculates the total quantity for a RockDumpVessel.
		/// </summary>
		/// <param name="args">The cost calculation arguments.</param>
		/// <returns>The cost quantity.</returns>
		private double CalculateCostUnitRateRockDumpVessel(CostCalculationArgs args)
		{
			return CostDatabase.GetItem(DataItem.RockDumpVesselCost, args.RequiredUnit);	
		}

		/// <summary>
		/// Calculates the total quantity for a TrenchVessel.
		/// </summary>
		/// <param name="args">The cost calculation arguments.</param>
		/// <returns>The cost quantity.</returns>
		private double CalculateCostUnitRateTrenchVessel(CostCalculationArgs args)
		{
			// Stub links are left out, so they add no length to the weighted average.
			IEnumerable<SubseaLink> links = GetLinks().Where(l => !l.IsStub);
			
			// 'reel'
			var reelLengthEven = links.Where(v => v.FlowlineLayVessel == LinePipeLayVessel.ReelShipSteel).Sum(l => l.FlowlineLengthKm);
			// 'slay'
			var slayLengthEven = links.Where(v => v.FlowlineLayVessel == LinePipeLayVessel.SLay).Sum(l => l.FlowlineLengthKm);
			// 'slaydp'
			var slayDpLengthEven = links.Where(v => v.FlowlineLayVessel == LinePipeLayVessel.SLayDP).Sum(l => l.FlowlineLengthKm);
			// 'jlay'
			var jlayLengthEven = links.Where(v => v.FlowlineLayVessel == LinePipeLayVessel.JLay).Sum(l => l.FlowlineLengthKm);
			// 'ultra'
			var ultraLengthEven = links.Where(v => v.FlowlineLayVessel == LinePipeLayVessel.Solitaire).Sum(l => l.FlowlineLengthKm);
			
			// Only links on the five listed lay vessel types count toward this total. Links on any
			// other type are left out of both the weighted sum and the divisor.
			var lengthEven = reelLengthEven + slayLengthEven + slayDpLengthEven + jlayLengthEven + ultraLengthEven;
			
			double unitRate;
			if (lengthEven > 0)
			{
				var trenchVesselReel = OffshoreInstallationCost.TrenchVessel(LinePipeLayVessel.ReelShipSteel);
				var trenchVesselSLay = OffshoreInstallationCost.TrenchVessel(LinePipeLayVessel.SLay);
				var trenchVesselSLayDp = OffshoreInstallationCost.TrenchVessel(LinePipeLayVessel.SLayDP);
				var trenchVesselJLay = OffshoreInstallationCost.TrenchVessel(LinePipeLayVessel.JLay);
				var trenchVesselUltraDeep = OffshoreInstallationCost.TrenchVessel(LinePipeLayVessel.Solitaire);
				
				var costYearCurrency = (reelLengthEven * trenchVesselReel) + 
				                       (slayLengthEven * trenchVesselSLay) +
				                       (slayDpLengthEven * trenchVesselSLayDp) +
				                       (jlayLengthEven * trenchVesselJLay) +
				                       (ultraLengthEven * trenchVesselUltraDeep);
				
				// Length-weighted average of the trench vessel rates. Example: 10 km reel at rate
				// A plus 30 km S-lay at rate B gives (10A + 30B) / 40.
				unitRate = costYearCurrency / lengthEven;
			}
			else
			{
				// With no qualifying flowline length, the project-level lay vessel setting chooses
				// the trench vessel rate instead.
				var layVessel = (LinePipeLayVessel)_qPropTE["LayVessel"].ToInt();
				unitRate = OffshoreInstallationCost.TrenchVessel(layVessel);
			}
			
			return unitRate;
		}

		/// <summary>
		/// Calculates a cost quantity for a SurveyVessels.
		/// </summary>
		/// <param name="args">The cost calculation arguments.</param>
		/// <returns>The cost quantity.</returns>
		private double CalculateCostUnitRateSurveyVessel(CostCalculationArgs args)
		{
			return CostDatabase.GetItem(DataItem.SurveyVesselCostUnitRate, args.RequiredUnit);
		}

		/// <summary>
		/// Calculates a cost quantity for a SupplyVessel equipment costsheet row.
		/// </summary>
		/// <param name="args">The cost calculation arguments.</param>
		/// <returns>The cost quantity.</returns>
		private double CalculateCostUnitRateSupplyVessel(CostCalculationArgs args)
		{
			return CostDatabase.GetItem(DataItem.SupplyVesselCostUnitRate, args.RequiredUnit);
		}

		/// <summary>
		/// Calculates a cost quantity for a Barge equipment costsheet row.
		/// </summary>
		/// <param name="args">The cost calculation arguments.</param>
		/// <returns>The cost quantity.</returns>
		private double CalculateCostUnitRateBarge(CostCalculationArgs args)
		{
			var dayRate = new Cost(CostDatabase).GetDayRateForLargest(InstallVesselType.Barge);
			return CoreUnitDatabase.Convert(QUnitCategoryID.DurationDays, args.RequiredUnit, QUnitID.Time_Days, dayRate);
		}

		/// <summary>
		/// Calculates a cost quantity for a MediumAhtsVessel equipment costsheet row.
		/// </summary>
		/// <param name="args">The cost calculation arguments.</param>
		/// <returns>The cost quantity.</returns>
		private double CalculateCostUnitRateMediumAhtsVessel(CostCalculationArgs args)
		{
			return CostDatabase.GetItem(DataItem.MediumAhtsVesselCostUnitRate, args.RequiredUnit);
		}

		/// <summary>
		/// Calculates a cost quantity for a Design equipment costsheet row.
		/// </summary>
		/// <param name="args">The cost calculation arguments.</param>
		/// <returns>The cost quantity.</returns>
		private double CalculateCostUnitRateDesign(CostCalculationArgs args)
		{
			return CostDatabase.GetItem(DataItem.Design, args.RequiredUnit);
		}

		/// <summary>
		/// Calculates a cost quantity for a ProjectManagement equipment costsheet row.
		/// </summary>
		/// <param name="args">The cost calculation arguments.</param>
		/// <returns>The cost quantity.</returns>
		private double CalculateCostUnitRateProjectManagement(CostCalculationArgs args)
		{
			return CostDatabase.GetItem(DataItem.ProjectManagement, args.RequiredUnit);
		}

		/// <summary>
		/// Calculates the capital cost of a set of intervention tools.
		/// </summary>
		/// <param name="args">The cost calculation arguments.</param>
		/// <returns>The cost of the item.</returns>
		private double CalculateCostOnlyInterventionTools(CostCalculationArgs args)
		{
			var numberOfProductionWellsM = _qPropTE["ProductionWells"].ToInt();
			var numberOfInjectionWellsWaterM = _qPropTE["WaterInjectionWells"].ToInt();
			var numberOfInjectionWellsGasM = _qPropTE["GasInjectionWells"].ToInt();
			// The intervention tool cost is looked up by the total well count across production
			// and both injection types.
			var qTotalWells = (double)(numberOfProductionWellsM + numberOfInjectionWellsWaterM + numberOfInjectionWellsGasM);

			return CostDatabase.GetItemFromTable<int>(DataItem.InterventionToolCost, qTotalWells,
			                                                  (int)tblInterventionTool.ColumnWells, default(QUnitID), 
			                                                  (int)tblInterventionTool.Index, default(QUnitID));
		}

        /// <summary>
        /// Calculates the cost of shore approach materials for ending at Shelving beach.
        /// </summary>
        /// <param name="args">The cost calculation arguments.</param>
        /// <returns>The cost of 1 item.</returns>
        private double CalculateCostOnlyShoreApproachMaterialsShelvingBeach(CostCalculationArgs args)
		{
            return CalculateCostOnlyShoreApproachMaterials(TerminationTypeSpecific.ShoreApproachShelvingBeach);
		}

        /// <summary>
        /// Calculates the cost of shore approach materials for ending at Seawall/Cliff top.
        /// </summary>
        /// <param name="args">The cost calculation arguments.</param>
        /// <returns>The cost of 1 item.</returns>
        private double CalculateCostOnlyShoreApproachMaterialsCliffSeaWall(CostCalculationArgs args)
		{
            return CalculateCostOnlyShoreApproachMaterials(TerminationTypeSpecific.ShoreApproachCliffSeaWall);
		}

        /// <summary>
        /// Calculates the cost of shore approach materials for ending at Fjord.
        /// </summary>
        /// <param name="args">The cost calculation arguments.</param>
        /// <returns>The cost of 1 item.</returns>
        private double CalculateCostOnlyShoreApproachMaterialsFjord(CostCalculationArgs args)
		{
            return CalculateCostOnlyShoreApproachMaterials(TerminationTypeSpecific.ShoreApproachFjord);
		}
	}		
	#endregion		
}
