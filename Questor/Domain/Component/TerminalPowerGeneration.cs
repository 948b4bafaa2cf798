/*
 * Works out a terminal's electrical demand and passes it to one PowerShared sub-component, which
 * sizes generation and distribution from it. On Calculate, LoadDefaults runs CalculatePower, which
 * sets the power generation type and then the requirement chain: pump powers, utilities, control
 * and communications, base load with total demand, and emergency power. The results are written
 * into this component's properties in kW, and after each step the matching PowerShared property is
 * recalculated. The PowerShared lives alone in a sub-project that CreateConfiguration rebuilds.
 * ProvideMissingQValue can create that PowerShared early and park it in a field, so values loaded
 * into it survive the next CreateConfiguration.
 */
using System;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.Onshore;

namespace RalnoTo.Questor.Domain.Component
{
	public class TerminalPowerGeneration : QFieldDevSubComponent, IQTechnicalEngine, IRecalculable, IContainerComponent, IVersionCompatibilityMissingQValue, IGasTurbineCount
	{
		
		/// <summary>
		/// Loaded once by the static constructor from an embedded resource and shared by every
		/// instance; each instance only refreshes its unit categories from it.
		/// </summary>
		private static QProperties _PropertyListForType;
		/// <summary>
		/// Supplies every outside input (pump powers, utility weights, production rates, control
		/// type, main product). Either constructor sets it, and LoadDefaults fills it in if it is
		/// still null.
		/// </summary>
		private ITerminalPowerGenerationAdapter _Adapter;
		/// <summary>
		/// A PowerShared created by ProvideMissingQValue before a configuration is built;
		/// CreateConfiguration adopts it and clears this field, so it is adopted at most once.
		/// </summary>
		private PowerShared _VersionCompatibilityPowerShared;

		#region Constructors

		static TerminalPowerGeneration()
			{
			_PropertyListForType = QFieldDevComponent.GetPropertiesFromResource("RalnoTo.Questor.Domain.Component.SubComponents.PowerGeneration.QProperties.xml", typeof(PropertyName));
			}



		/// <summary>
		/// Must run before CreateConfiguration so the property units are in place before any
		/// sub-component is built.
		/// </summary>
		private void InitPropertiesInstance()
			{
			RefreshUnitCategoriesForProperties(_PropertyListForType, null);
			}


		public TerminalPowerGeneration(string DisplayName)
			: base(DisplayName)
			{
			_Adapter = new DefaultTerminalPowerGenerationAdapter();

			this.Init(DisplayName);
			}

		/// <summary>
		/// Unlike the public constructor, this one also passes the adapter to the base class.
		/// </summary>
		internal TerminalPowerGeneration(string DisplayName, ITerminalPowerGenerationAdapter Adapter)
			: base(DisplayName, Adapter)
			{

			_Adapter = Adapter;

			this.Init(DisplayName);
			}

		private void Init(string DisplayName)
			{
			// Initialize the list of properties for this technical engine instance
			InitPropertiesInstance();

			// Create the configuration
			CreateConfiguration();
			}

		/// <summary>
		/// Runs at the start of every Calculate, so power values are recomputed from the adapter
		/// each time rather than kept from a previous run.
		/// </summary>
		private void LoadDefaults()
			{
			// The public constructor sets the default adapter. It is also put in place here if
			// the adapter is still null on Calculate.
			if (_Adapter == null)
				{
				_Adapter = new DefaultTerminalPowerGenerationAdapter();
				}

			CalculatePower();
			}

		#endregion


		#region Private Methods

		private void CalculatePower()
		{
			// A pending compatibility PowerShared means values were loaded into it; rebuilding the
			// configuration puts that instance in the sub-project before anything reads
			// PowerGenerationAndDistribution.
			if(_VersionCompatibilityPowerShared != null)
			{
				CreateConfiguration();
			}

			// Type is set first so PowerShared sees the current generation type before the
			// requirement values push their recalculations into it.
			this.CalculateType(_qPropTE[PropertyName.Type]);
			CalculatePowerRequirement();
		}

		/// <summary>
		/// Reads a boolean item from the onshore database. True sets Type to DistributionOnly and
		/// false to GenerationAndDistribution. It then has PowerShared recalculate
		/// DeratingAmbientTemperature and returns Type followed by everything that recalculation
		/// changed.
		/// </summary>
		private QValueList CalculateType(QValue Type )
		{
			int powerGenerationType;
			if (this.TechnicalOnshoreDatabase.GetItemAsBool((DataItem)24101401))
			{
				powerGenerationType = (int)PowerGenerationType.DistributionOnly;
			}
			else
			{
				powerGenerationType = (int)PowerGenerationType.GenerationAndDistribution;
			}
			Type.Parse(powerGenerationType);
			QValueList calcs = new QValueList(Type);
			PowerShared powerShared = this.PowerGenerationAndDistribution;
			QProperties properties = ((IQTechnicalEngine)powerShared).Properties;
			calcs.Append(powerShared.Recalculate(properties["DeratingAmbientTemperature"]));
			return calcs;
		}

		/// <summary>
		/// Order matters: base load sums the pump, utilities and control values computed just
		/// before it, and emergency power reads utilities and control. The returned list starts
		/// with base load and total demand, then the emergency chain and the
		/// CapacityTotalPowerDerated recalculation in PowerShared; the pump, utilities and control
		/// values are updated but not listed.
		/// </summary>
		private QValueList CalculatePowerRequirement()
		{
			#region Power Requirement Items

			QValueList calcs = null;
			this.CalculatePumpPowers();
			this.CalculateUtilitiesPower(_qPropTE[TerminalPowerGeneration.PropertyName.RequirementUtilities]);
			this.CalculateControlAndCommunicationsPower(this._Adapter.Control, _qPropTE[TerminalPowerGeneration.PropertyName.RequirementControlAndComms], _qPropTE[TerminalPowerGeneration.PropertyName.RequirementControlAndCommsCount]);
			this.CalculateBaseLoadAndTotalDemand(_qPropTE[TerminalPowerGeneration.PropertyName.RequirementBaseLoad], _qPropTE[TerminalPowerGeneration.PropertyName.RequirementTotalDemand]);
			calcs = new QValueList(_qPropTE[TerminalPowerGeneration.PropertyName.RequirementBaseLoad], _qPropTE[TerminalPowerGeneration.PropertyName.RequirementTotalDemand]);
			calcs.Append(this.CalculateEmergencyPower(_qPropTE[TerminalPowerGeneration.PropertyName.EmergencyPower]));
			PowerShared powerShared = this.PowerGenerationAndDistribution;
			QProperties properties = ((IQTechnicalEngine)powerShared).Properties;
			calcs.Append(powerShared.Recalculate(properties["CapacityTotalPowerDerated"]));


			#endregion

			return calcs;
		}

		private void CalculatePumpPowers()
		{
			#region Pump Power

			// The adapter gives these directly in kW, so they are copied with no calculation.
			_qPropTE[TerminalPowerGeneration.PropertyName.RequirementPumpingOil].Parse(_Adapter.PumpPowerOil_kW, QUnitID.Mechanical_power_Kilowatts);
			_qPropTE[TerminalPowerGeneration.PropertyName.RequirementPumpingNGL].Parse(_Adapter.PumpPowerNgl_kW, QUnitID.Mechanical_power_Kilowatts);
			_qPropTE[TerminalPowerGeneration.PropertyName.RequirementPumpingLPG].Parse(_Adapter.PumpPowerLpg_kW, QUnitID.Mechanical_power_Kilowatts);
			_qPropTE[TerminalPowerGeneration.PropertyName.RequirementPumpingGasoline].Parse(_Adapter.PumpPowerGasoline_kW, QUnitID.Mechanical_power_Kilowatts);

			#endregion
		}

		/// <summary>
		/// Sums each utility weight times a fixed kW factor, then adds firefighting power as it
		/// stands. Example: fuel gas weight 2, plant air weight 1, all other weights 0 and
		/// firefighting 50 kW gives 10×2 + 9×1 + 50 = 79 kW.
		/// </summary>
		private void CalculateUtilitiesPower(QValue UtilitiesPower)
		{
			#region Utilities Power (kW)

			double result = 0.0;
			double item = 0.0;
			
			item = 10.0;
			result += item * this._Adapter.UtilityWeight_FuelGas;
			
			item = 0.7;
			result += item * this._Adapter.UtilityWeight_Flare;
			
			item = 2.0;
			result += item * this._Adapter.UtilityWeight_ClosedDrains;
			
			item = 2.0;
			result += item * this._Adapter.UtilityWeight_OpenDrains;
			
			item = 9.0;
			result += item * this._Adapter.UtilityWeight_PlantAir;
			
			item = 1.0;
			result += item * this._Adapter.UtilityWeight_InertGas;
			
			item = 1.0;
			result += item * this._Adapter.UtilityWeight_PlantWater;
			
			item = 1.0;
			result += item * this._Adapter.UtilityWeight_PlantSteam;
			
			item = 2.0;
			result += item * this._Adapter.UtilityWeight_Chemicals;
			
			item = 2.0;
			result += item * this._Adapter.UtilityWeight_DieselFuel;
			
			result += this._Adapter.UtilityPower_Firefighting_kW;

			UtilitiesPower.Parse(result, QUnitID.Mechanical_power_Kilowatts);

			#endregion
		}

		private void CalculateControlAndCommunicationsPower(RalnoTo.Questor.Onshore.ControlType Control, QValue ControlAndCommunicationsPower, QValue ControlAndCommunicationsPowerCount)
		{
			#region Control and Comminications Power (kW)

			// Basic selects the first table column and DCS the third; any other control type keeps
			// this default second column.
			TabTFControlCommPowerDemand controlType = TabTFControlCommPowerDemand.secondAvailablePositionControlAndCommunicationsDemandTableOption;
			switch(Control )
			{
				case ControlType.Basic:
				{
					controlType = TabTFControlCommPowerDemand.firstAvailablePositionControlAndCommunicationsDemandTableOption;
					break;
				}
				case ControlType.DCS:
				{
					controlType = TabTFControlCommPowerDemand.thirdAvailablePositionControlAndCommunicationsDemandTableOption;
					break;
				}
			}
			
			TabTFControlCommPowerDemand throughput;
			double dbThroughput;
			QUnitID unitId;
			// When MainProduct is false, throughput is the gas rate in thousand standard cubic
			// feet per day and the third throughput column is used; when it is true, the oil rate
			// in barrels per day and the second column are used.
			if (!this._Adapter.MainProduct)
			{
				unitId = QUnitID.Gas_standard_flow_Thousand_standard_cubic_feet_per_day;
				dbThroughput = this._Adapter.GasProductionRate.ToDouble(unitId);
				throughput = TabTFControlCommPowerDemand.thirdItemControlAndCommunicationsDemandTableThroughput;
			}
			else
			{
				unitId = QUnitID.Liquid_volume_flow_Barrels_per_day;
				dbThroughput = this._Adapter.OilProductionRate.ToDouble(unitId);
				throughput = TabTFControlCommPowerDemand.secondItemControlAndCommunicationsDemandTableThroughput;
			}

			// Looks up power in a global database table by throughput and control column. The
			// count QValue is passed into the lookup, and the result is read back in kW.
			double totalPower = WeightLookupCalculations.SkidWeightCalculation(this.TechnicalGlobalDatabase, (DataItem)614000, dbThroughput, throughput, unitId, controlType, QUnitID.Mechanical_power_Kilowatts, ControlAndCommunicationsPowerCount);
			ControlAndCommunicationsPower.Parse(totalPower, QUnitID.Mechanical_power_Kilowatts);

			#endregion

		}

		private void CalculateBaseLoadAndTotalDemand(QValue BaseLoadPower, QValue TotalDemand)
		{
			#region Base Load and Total Demand (kW)

			double result = 0.0;
			double baseLoad = 0.0;
			double powerConsumptiuon = 0.0;
			
			powerConsumptiuon += this._qPropTE[TerminalPowerGeneration.PropertyName.RequirementPumpingOil].ToDouble(QUnitID.Mechanical_power_Kilowatts);
			powerConsumptiuon += this._qPropTE[TerminalPowerGeneration.PropertyName.RequirementPumpingNGL].ToDouble(QUnitID.Mechanical_power_Kilowatts);
			powerConsumptiuon += this._qPropTE[TerminalPowerGeneration.PropertyName.RequirementPumpingLPG].ToDouble(QUnitID.Mechanical_power_Kilowatts);
			powerConsumptiuon += this._qPropTE[TerminalPowerGeneration.PropertyName.RequirementPumpingGasoline].ToDouble(QUnitID.Mechanical_power_Kilowatts);
			powerConsumptiuon += this._qPropTE[TerminalPowerGeneration.PropertyName.RequirementUtilities].ToDouble(QUnitID.Mechanical_power_Kilowatts);
			powerConsumptiuon += this._qPropTE[TerminalPowerGeneration.PropertyName.RequirementControlAndComms].ToDouble(QUnitID.Mechanical_power_Kilowatts);

			// Base load is 10% of the summed consumption, capped at 500 kW. Example: 3000 kW gives
			// 300 kW of base load and 3300 kW total demand; 6000 kW gives 600, which is capped at
			// 500, so total demand is 6500 kW.
			result = Math.Min(500.0, powerConsumptiuon * 0.1);

			BaseLoadPower.Parse(result, QUnitID.Mechanical_power_Kilowatts);

			// Reads the value back from the QValue after Parse, so total demand uses base load
			// exactly as it is stored.
			baseLoad = BaseLoadPower.ToDouble(QUnitID.Mechanical_power_Kilowatts);

			TotalDemand.Parse(powerConsumptiuon + baseLoad, QUnitID.Mechanical_power_Kilowatts);

			#endregion
		}

		private QValueList CalculateEmergencyPower(QValue EmergencyPower)
		{
			#region Emergency Power (kW)

			double result = 0.0;
			// The ratio splits the weight between utilities and firefighting: emergency =
			// ratio×utilities + control + (1−ratio)×firefighting. Example: ratio 0.2, utilities
			// 100, control 30 and firefighting 50 give 20 + 30 + 40 = 90 kW.
			double fEmergencyRatio = TechnicalGlobalDatabase.GetItem((DataItem)617180);

			result += fEmergencyRatio * this._qPropTE[TerminalPowerGeneration.PropertyName.RequirementUtilities].ToDouble(QUnitID.Mechanical_power_Kilowatts);
			result += this._qPropTE[TerminalPowerGeneration.PropertyName.RequirementControlAndComms].ToDouble(QUnitID.Mechanical_power_Kilowatts);
			result += (1.0 - fEmergencyRatio) * this._Adapter.UtilityPower_Firefighting_kW;

			EmergencyPower.Parse(result, QUnitID.Mechanical_power_Kilowatts);

			QValueList calcs = new QValueList(EmergencyPower);
			PowerShared powerShared = this.PowerGenerationAndDistribution;
			QProperties properties = ((IQTechnicalEngine)powerShared).Properties;
			calcs.Append(powerShared.Recalculate(properties["WeightEmergency"]));

			return calcs;

			#endregion
		}

		#endregion

		#region Public Properties

		public ITerminalPowerGenerationAdapter Adapter
		{
			get { return _Adapter; }
		}

		/// <summary>
		/// Builds the configuration on first access, then returns the PowerShared in the
		/// sub-project, or null if the component found is not a PowerShared.
		/// </summary>
		public PowerShared PowerGenerationAndDistribution
			{
			get
			{
				if(subProject == null)
				{
					CreateConfiguration();
				}

				return subProject.FindComponentByType(typeof(PowerShared)) as PowerShared;
			}
		}

		#endregion

		#region IQTechnicalEngine Members

		/// <summary>
		/// LoadDefaults writes every requirement value before the sub-project is calculated, so
		/// PowerShared works from current demand figures.
		/// </summary>
		void IQTechnicalEngine.Calculate()
		{
			this.LoadDefaults();
			SubProject.CalculateAll();
         }

		QProperties IQTechnicalEngine.Properties
			{
			get { return _qPropTE;	}
			set { _qPropTE = value;	}
			}

		#endregion

		#region IRecalculable Members

		/// <summary>
		/// A change to any pumping, utilities, control or base load value reruns the whole
		/// requirement chain, because base load, total demand and emergency all depend on them.
		/// Type and EmergencyPower rerun only their own step, and any other name, including
		/// RequirementTotalDemand, returns null.
		/// </summary>
		QValueList IRecalculable.Recalculate(QValue ValueToRecalculate)
			{
				QValueList calcs = null;

				switch (ValueToRecalculate.Name)
				{
					case TerminalPowerGeneration.PropertyName.RequirementPumpingOil:
					case TerminalPowerGeneration.PropertyName.RequirementPumpingNGL:
					case TerminalPowerGeneration.PropertyName.RequirementPumpingLPG:
					case TerminalPowerGeneration.PropertyName.RequirementPumpingGasoline:
					case TerminalPowerGeneration.PropertyName.RequirementControlAndComms:
					case TerminalPowerGeneration.PropertyName.RequirementUtilities:
					case TerminalPowerGeneration.PropertyName.RequirementBaseLoad:
					{
						calcs = CalculatePowerRequirement();
						break;
					}

					case TerminalPowerGeneration.PropertyName.Type:
					{
						calcs = CalculateType(this._qPropTE[TerminalPowerGeneration.PropertyName.Type]);
						break;
					}

					case TerminalPowerGeneration.PropertyName.EmergencyPower:
					{
						calcs = CalculateEmergencyPower(this._qPropTE[TerminalPowerGeneration.PropertyName.EmergencyPower]);
						break;
					}
				}
				return calcs;
		}

		#endregion

		#region IContainerComponent Members

		public void SubProjectCalculatedHandler(QFieldDevComponent[] subComponents)
			{
			throw new Exception("The method or operation is not implemented.");
			}

		/// <summary>
		/// Each call throws away the previous sub-project and builds a new one holding a single
		/// PowerShared: the pending compatibility instance if there is one, otherwise a freshly
		/// created one.
		/// </summary>
		public void CreateConfiguration()
		{
			subProject = new QFieldDevSubProject("SubProject"); 
			subProject.Clear();
			QFieldDevSubComponent primary;
			if(_VersionCompatibilityPowerShared != null)
			{
				primary = _VersionCompatibilityPowerShared;
				_VersionCompatibilityPowerShared = null;
			}
			else
			{
				primary = this.CreateSubComponent((int)SubComponent.GenerationAndDistribution, "Power generation and distribution");
			}

			subProject.AddComponent(primary);

		}

		/// <summary>
		/// Only the GenerationAndDistribution type produces a component; any other value returns
		/// null. The PowerShared gets an adapter built on this object, which is how it reads the
		/// power values computed here.
		/// </summary>
		public QFieldDevSubComponent CreateSubComponent(int subComponentType, string name)
		{
			QFieldDevSubComponent subComponent = null;
			if(subComponentType == (int)SubComponent.GenerationAndDistribution)
			{
				var adapter = new TerminalPowerSharedAdapter(this);
				subComponent = new PowerShared(name, adapter);
				}

			if(subComponent != null)
				{
				subComponent.SubComponentSubType = subComponentType;
				}

			return subComponent;
		}

		public void RemoveInvalidSubComponentProxies()
		{
			throw new Exception("The method or operation is not implemented.");
		}
		#endregion

		#region IVersionCompatibilityMissingQValue Members

		#region Private Propeties

		/// <summary>
		/// Names of values that ProvideMissingQValue serves from the PowerShared properties of the
		/// same name.
		/// </summary>
		private class VersionCompatibilityPropertyName
        {
			public const string WeightGeneratorSet = "WeightGeneratorSet";
			public const string WeightDistribution = "WeightDistribution";
			public const string WeightEmergency = "WeightEmergency";
			public const string DeratingAmbientTemperature = "DeratingAmbientTemperature";
			public const string DeratingFactor = "DeratingFactor";
			public const string CapacityTotalPowerDerated = "CapacityTotalPowerDerated";
			public const string CapacityDesignPower = "CapacityDesignPower";
			public const string CapacityTraining = "CapacityTraining";
			public const string CapacitySparing = "CapacitySparing";
			public const string DriverType = "DriverType";
			public const string DriverTurbineType = "DriverTurbineType";
			public const string DriverPower = "DriverPower";
			public const string PowerDistributionArea = "PowerDistributionArea";
			public const string PowerGenerationArea = "PowerGenerationArea";
		}
		#endregion
		/// <summary>
		/// Answers requests for values that are not properties of this component. A known name is
		/// mapped to the PowerShared property of the same name, creating and parking one
		/// PowerShared on the first request; later requests reuse it, so all returned values belong
		/// to the instance CreateConfiguration adopts. Unknown names return null.
		/// </summary>
		public QValue ProvideMissingQValue(string QValueName)
		{
			QValue qValue = null;
			string componentKey = null;
			switch(QValueName)
			{
				case VersionCompatibilityPropertyName.WeightGeneratorSet: componentKey = "WeightGeneratorSet"; break;
				case VersionCompatibilityPropertyName.WeightDistribution: componentKey = "WeightDistribution"; break;
				case VersionCompatibilityPropertyName.WeightEmergency: componentKey = "WeightEmergency"; break;
				case VersionCompatibilityPropertyName.DeratingAmbientTemperature: componentKey = "DeratingAmbientTemperature"; break;
				case VersionCompatibilityPropertyName.DeratingFactor: componentKey = "DeratingFactor"; break;
				case VersionCompatibilityPropertyName.CapacityTotalPowerDerated: componentKey = "CapacityTotalPowerDerated"; break;
				case VersionCompatibilityPropertyName.CapacityDesignPower: componentKey = "CapacityDesignPower"; break;
				case VersionCompatibilityPropertyName.CapacityTraining: componentKey = "CapacityTraining"; break;
				case VersionCompatibilityPropertyName.CapacitySparing: componentKey = "CapacitySparing"; break;
				case VersionCompatibilityPropertyName.DriverType: componentKey = "DriverType"; break;
				case VersionCompatibilityPropertyName.DriverTurbineType: componentKey = "DriverTurbineType"; break;
				case VersionCompatibilityPropertyName.DriverPower: componentKey = "DriverPower"; break;
				case VersionCompatibilityPropertyName.PowerDistributionArea: componentKey = "PowerDistributionArea"; break;
				case VersionCompatibilityPropertyName.PowerGenerationArea: componentKey = "PowerGenerationArea"; break;
			}

			if(componentKey != null)
			{
				if(_VersionCompatibilityPowerShared == null)
				{
					var cmp = CreateSubComponent((int)SubComponent.GenerationAndDistribution, "Power generation and distribution");
					_VersionCompatibilityPowerShared = (PowerShared)cmp;
				}
				qValue = ((IQTechnicalEngine)_VersionCompatibilityPowerShared).Properties[componentKey];
			}
			return qValue;
		}

		#endregion

		#region IGasTurbineCount Members
		int IGasTurbineCount.GasTurbineCount
		{
			// Gas turbine counting is left to MachineCounter, which is given this whole component.
			get { return MachineCounter.GasTurbineCount(this); }
		}
		#endregion IGasTurbineCount Members

		/// <summary>
		/// The value is stored on each created sub-component's SubComponentSubType and is what
		/// CreateSubComponent checks for.
		/// </summary>
		public enum SubComponent
			{
			GenerationAndDistribution = 1000
			}

		/// <summary>
		/// Keys into this component's property list and the names Recalculate switches on.
		/// </summary>
		public static class PropertyName
			{
			public const string Type = "Type";
			public const string RequirementPumpingOil = "RequirementPumpingOil";
			public const string RequirementPumpingNGL = "RequirementPumpingNGL";
			public const string RequirementPumpingLPG = "RequirementPumpingLPG";
			public const string RequirementPumpingGasoline = "RequirementPumpingGasoline";
			public const string RequirementUtilities = "RequirementUtilities";
			public const string RequirementControlAndComms = "RequirementControlAndComms";
			public const string RequirementControlAndCommsCount = "RequirementControlAndCommsCount";
			public const string RequirementBaseLoad = "RequirementBaseLoad";
			public const string RequirementTotalDemand = "RequirementTotalDemand";
			public const string EmergencyPower = "EmergencyPower";
		}
	}
}
