/*
 * Works out the electrical power demand of a production facility and hands generation sizing to
 * one PowerShared subcomponent kept in a private subproject. Calculate first supplies a default
 * adapter if none was given, then sets the station type and computes demand, then runs the
 * subproject's own calculation. Recalculate sends one changed property to the matching step and
 * returns every value that changed, including those the PowerShared reports. During load,
 * ProvideMissingQValue sends old value names into a PowerShared held in
 * _VersionCompatibilityPowerShared. The next CreateConfiguration takes that object into the
 * subproject in place of the one built at construction, so loading must finish before the next
 * calculation.
 */
using System;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Domain.Component.EquipmentList;

namespace RalnoTo.Questor.Domain.Component
{
	/// <summary>
	/// The Production Facility Power Generation and Distribution SubComponent.
	/// </summary>
	public class ProductionFacilityPowerGeneration : QFieldDevSubComponent, IQTechnicalEngine, RalnoTo.Questor.Core.IRecalculable, IContainerComponent, RalnoTo.Questor.Core.IVersionCompatibilityMissingQValue, RalnoTo.Questor.Domain.Component.EquipmentList.IEquipmentSystem, IGasTurbineCount
	{
		/// <summary>
		/// Source of all demand inputs and of the manifold flag. It stays null after the public
		/// constructor until LoadDefaults supplies the default adapter.
		/// </summary>
		private IProductionFacilityPowerGenerationAdapter _Adapter;
		/// <summary>
		/// A PowerShared filled by ProvideMissingQValue while loading. While it is non-null, a swap
		/// is pending: CreateConfiguration takes it into the subproject and clears this field.
		/// </summary>
		private PowerShared _VersionCompatibilityPowerShared;
		/// <summary>
		/// Set when a DriverType value is asked for during load, and cleared in CreateConfiguration
		/// after the driver type has been remapped once.
		/// </summary>
		private bool _UpgradingFrom93OrEarlier;

		#region Version Compatibility
		/// <summary>
		/// Names of values this component no longer holds itself. ProvideMissingQValue matches
		/// loaded names against them and sends most of them to a PowerShared property.
		/// </summary>
		private class VersionCompatibilityPropertyName
		{
			//Keep strings private to prevent naming collisions.
			public const string DeratingFactor = "DeratingFactor";
			public const string DesignDuty = "DesignDuty";
			public const string NumberOfSets = "NumberOfSets";
			public const string DesignPower = "DesignPower";
			public const string TotalDemand = "TotalDemand";
			public const string Rating = "Rating";
			public const string DriverType = "DriverType";
			public const string ModelID = "ModelID";
			public const string ModelName = "ModelName";
			public const string DistributionWeight = "DistributionWeight";
			public const string GeneratorSetWeight = "GeneratorSetWeight";
			public const string EmergencyPowerWeight = "EmergencyPowerWeight";
			public const string PowerDistributionArea = "PowerDistributionArea";
			public const string PowerGenerationArea = "PowerGenerationArea";
		}
		#endregion

		/// <summary>
		/// The SubComponents of the PowerGeneration.
		/// </summary>
		public enum SubComponent
		{
			/// <summary>
			/// Passed to CreateSubComponent and stored as SubComponentSubType; CreateSubComponent
			/// builds a component only for this value.
			/// </summary>
			GenerationAndDistribution = 1000
		}

		#region Properties
		/// <summary>
		/// Shared by all instances and filled once in the static constructor; each instance builds
		/// its own property set from it in InitPropertiesInstance.
		/// </summary>
		private static QProperties _PropertyListForType;


		/// <summary>
		/// Definition of qPropertyNames for this Component
		/// </summary>
		public static class PropertyName
		{
			/// <summary>
			/// These strings are both the keys used with _qPropTE and the case labels in
			/// Recalculate, so renaming one changes both lookups.
			/// </summary>
			public const string Wellsites = "Wellsites";
			public const string OilProcessing = "OilProcessing";
			public const string NGLPumps = "NGLPumps";
			public const string OilPumps = "OilPumps";
			public const string OilAndWaterPumps = "OilAndWaterPumps";
			public const string WaterPumps = "WaterPumps";
			public const string GasDehydration = "GasDehydration";
			public const string GasCooling = "GasCooling";
			public const string GasolinePumps = "GasolinePumps";
			public const string LPGPumps = "LPGPumps";
			public const string GasInjCompressors = "GasInjCompressors";
			public const string GasLiftCompressors = "GasLiftCompressors";
			public const string ExportCompressors = "ExportCompressors";
			public const string FlashGasCompressors = "FlashGasCompressors";
			public const string LPGProduction = "LPGProduction";
			public const string NGLProduction = "NGLProduction";
			public const string DewpointControl = "DewpointControl";
			public const string AcidGasRemoval = "AcidGasRemoval";
			public const string WaterTreatment = "WaterTreatment";
			public const string WaterInjection = "WaterInjection";
			public const string CustomEquipment = "CustomEquipment";
			public const string ControlsAndComms = "ControlsAndComms";
			public const string Utilities = "Utilities";
			public const string BaseLoad = "BaseLoad";
			public const string RequirementTotalDemand = "RequirementTotalDemand";
			public const string EmergencyPower = "EmergencyPower";
			public const string Type = "Type";
		}

		/// <summary>
		/// Runs once for the type before first use, so every instance starts from the same property
		/// definitions read from the embedded resource.
		/// </summary>
		static ProductionFacilityPowerGeneration()
		{
			_PropertyListForType = GetPropertiesFromResource("RalnoTo.Questor.Domain.Component.SubComponents.PowerGeneration.QProperties.xml", typeof(PropertyName));
		}

		/// <summary>
		/// Method to clone the QProperties for this Component.
		/// </summary>
		private void InitPropertiesInstance()
		{
			// Builds this instance's properties from the shared type-level list, so each instance
			// gets its own values.
			RefreshUnitCategoriesForProperties(_PropertyListForType, null);
		}

		#endregion

		#region Constructors
		// The Component is always created via the factory method
		public ProductionFacilityPowerGeneration(string DisplayName) : base(DisplayName)
		{
			// Here _Adapter stays null; LoadDefaults fills it in before the first calculation
			// reads from it.
			Init();
		}

		internal ProductionFacilityPowerGeneration(string DisplayName, IProductionFacilityPowerGenerationAdapter Adapter) : base(DisplayName, Adapter)
		{
			_Adapter = Adapter;
			Init();
		}

		/// <summary>
		/// Properties are set up first, then the subproject, so the subproject exists before any
		/// property or calculation code reaches it.
		/// </summary>
		private void Init()
		{
			InitPropertiesInstance();
			// Builds a fresh PowerShared at construction, so PowerGenerationAndDistribution has
			// something to return even before anything is loaded.
			CreateConfiguration();
		}

		#endregion

		#region Calculations
		private void LoadDefaults()
		{
			// Only a missing adapter is replaced; an adapter passed to the internal constructor is
			// kept.
			if (_Adapter == null)
			{
				_Adapter = new DefaultProductionFacilityPowerGenerationAdapter();
			}

			CalculatePowerGeneration();
		}

		private void CalculatePowerGeneration()
		{
			// A pending legacy PowerShared from loading is swapped into the subproject here,
			// before any calculation reads the subproject.
			if (_VersionCompatibilityPowerShared != null)
			{
				CreateConfiguration();
			}

			CalculateType(_qPropTE["Type"]);
			CalculatePowerRequirement();

		}

		/// <summary>
		/// Whatever Type held before is overwritten from the adapter's manifold flag. The result is
		/// Type followed by every value the PowerShared recalculates from
		/// DeratingAmbientTemperature.
		/// </summary>
		private QValueList CalculateType(QValue Type)
		{
			PowerGenerationType newPowerGenerationType;

			// Set type based on whether or not it's a manifold
			if (_Adapter.IsManifoldStation == true)
			{
				newPowerGenerationType = PowerGenerationType.DistributionOnly;
			}
			else
			{
				newPowerGenerationType = PowerGenerationType.GenerationAndDistribution;
			}
			// Stored as an int; isTypeDistribution reads it back and compares it with
			// DistributionOnly.
			Type.Parse((int)newPowerGenerationType);

			QValueList calculatedValues = new QValueList(Type);

			PowerShared powerGenerationAndDistribution = this.PowerGenerationAndDistribution;
			QProperties powerProps = ((IQTechnicalEngine)powerGenerationAndDistribution).Properties;

			calculatedValues.Append(powerGenerationAndDistribution.Recalculate(powerProps["DeratingAmbientTemperature"]));
			
			return calculatedValues;
		}

		/// <summary>
		/// Perform calculations; input: power demand specifications; output: design power
		/// </summary>
		private QValueList CalculatePowerRequirement()
		{
			// The fill steps must run before CalculateDemandBaseLoadAndTotal, which sums what they
			// stored. CalculateDemandEmergency reads Utilities and ControlsAndComms, so it must
			// come after CalculateDemandOther.
			CalculateDemandWellpads();
			CalculateDemandOilProcessing();
			CalculateDemandPumpPowers();
			CalculateDemandGasProcessing();
			CalculateDemandGasCompression();
			CalculateDemandOther();
			CalculateDemandBaseLoadAndTotal();
			QValueList calculatedValues = new QValueList(
				_qPropTE["BaseLoad"],
				_qPropTE["RequirementTotalDemand"]);
			calculatedValues.Append(CalculateDemandEmergency());
			
			PowerShared powerGenerationAndDistribution = this.PowerGenerationAndDistribution;
			QProperties powerProps = ((IQTechnicalEngine)powerGenerationAndDistribution).Properties;
			
			// With the demand updated, the PowerShared recalculates its derated total capacity,
			// and every value it reports is added to the result.
			calculatedValues.Append(powerGenerationAndDistribution.Recalculate(powerProps["CapacityTotalPowerDerated"]));

			return calculatedValues;
		}

		/// <summary>
		/// Adapter members without a _MW suffix are passed whole to Assign; the _MW members are
		/// parsed with an explicit megawatt unit.
		/// </summary>
		private void CalculateDemandWellpads()
		{
			// Set the list assigned value
			_qPropTE.Items("Wellsites").Assign(_Adapter.Wellsites);
		}

		private void CalculateDemandOilProcessing()
		{
			_qPropTE.Items("OilProcessing").Assign(_Adapter.OilCondProcessing);
		}

		private void CalculateDemandPumpPowers()
		{
			_qPropTE["OilPumps"].Parse(_Adapter.OilPumps_MW, QUnitID.Mechanical_power_Megawatts);
			_qPropTE["OilAndWaterPumps"].Parse(_Adapter.OilAndWaterPumps_MW, QUnitID.Mechanical_power_Megawatts);
			_qPropTE["WaterPumps"].Parse(_Adapter.WaterPumps_MW, QUnitID.Mechanical_power_Megawatts);
			_qPropTE["NGLPumps"].Parse(_Adapter.NglPumps_MW, QUnitID.Mechanical_power_Megawatts);
			_qPropTE["LPGPumps"].Parse(_Adapter.LpgPumps_MW, QUnitID.Mechanical_power_Megawatts);
			_qPropTE["GasolinePumps"].Parse(_Adapter.GasolinePumps_MW, QUnitID.Mechanical_power_Megawatts);
		}

		private void CalculateDemandGasProcessing()
		{
			_qPropTE.Items("GasCooling").Assign(_Adapter.GasCooling);
			_qPropTE.Items("GasDehydration").Assign(_Adapter.GasDehydration);
			_qPropTE.Items("AcidGasRemoval").Assign(_Adapter.AcidGasRemoval);
			_qPropTE.Items("DewpointControl").Assign(_Adapter.DewpointControl);
			_qPropTE.Items("NGLProduction").Assign(_Adapter.NGLProduction);
			_qPropTE.Items("LPGProduction").Assign(_Adapter.LPGProduction);
		}

		private void CalculateDemandGasCompression()
		{
			_qPropTE.Items("FlashGasCompressors").Parse(_Adapter.FlashGasCompressors_MW, QUnitID.Mechanical_power_Megawatts);
			_qPropTE.Items("ExportCompressors").Parse(_Adapter.ExportCompressors_MW, QUnitID.Mechanical_power_Megawatts);
			_qPropTE.Items("GasLiftCompressors").Parse(_Adapter.GasLiftCompressors_MW, QUnitID.Mechanical_power_Megawatts);
			_qPropTE.Items("GasInjCompressors").Parse(_Adapter.GasInjCompressors_MW, QUnitID.Mechanical_power_Megawatts);
		}

		private void CalculateDemandOther()
		{
			_qPropTE.Items("WaterInjection").Parse(_Adapter.WaterInjectionElectricalPower_MW, QUnitID.Mechanical_power_Megawatts);
			_qPropTE.Items("CustomEquipment").Parse(_Adapter.CustomEquipment_MW, QUnitID.Mechanical_power_Megawatts);
			_qPropTE.Items("WaterTreatment").Assign(_Adapter.WaterTreatment);
			_qPropTE.Items("Utilities").Assign(_Adapter.Utilities);
			_qPropTE.Items("ControlsAndComms").Assign(_Adapter.ControlsAndComms);
		}

		/// <summary>
		/// Sums every demand item in MW, clamps the sum at zero, and adds a base load of 10 percent
		/// capped at 0.5 MW. Example: a 3 MW sum gives a base of 0.3 and a total of 3.3; an 8 MW
		/// sum gives 0.8, capped to 0.5, for a total of 8.5.
		/// </summary>
		private void CalculateDemandBaseLoadAndTotal()
		{
			double totalMW = 0;

			totalMW += _qPropTE.Items("Wellsites").ToDouble(QUnitID.Mechanical_power_Megawatts);
			totalMW += _qPropTE.Items("OilProcessing").ToDouble(QUnitID.Mechanical_power_Megawatts);
			totalMW += _qPropTE.Items("OilPumps").ToDouble(QUnitID.Mechanical_power_Megawatts);
			totalMW += _qPropTE.Items("OilAndWaterPumps").ToDouble(QUnitID.Mechanical_power_Megawatts);
			totalMW += _qPropTE.Items("WaterPumps").ToDouble(QUnitID.Mechanical_power_Megawatts);
			totalMW += _qPropTE.Items("NGLPumps").ToDouble(QUnitID.Mechanical_power_Megawatts);
			totalMW += _qPropTE.Items("LPGPumps").ToDouble(QUnitID.Mechanical_power_Megawatts);
			totalMW += _qPropTE.Items("GasolinePumps").ToDouble(QUnitID.Mechanical_power_Megawatts);
			totalMW += _qPropTE.Items("GasCooling").ToDouble(QUnitID.Mechanical_power_Megawatts);
			totalMW += _qPropTE.Items("GasDehydration").ToDouble(QUnitID.Mechanical_power_Megawatts);
			totalMW += _qPropTE.Items("AcidGasRemoval").ToDouble(QUnitID.Mechanical_power_Megawatts);
			totalMW += _qPropTE.Items("DewpointControl").ToDouble(QUnitID.Mechanical_power_Megawatts);
			totalMW += _qPropTE.Items("NGLProduction").ToDouble(QUnitID.Mechanical_power_Megawatts);
			totalMW += _qPropTE.Items("LPGProduction").ToDouble(QUnitID.Mechanical_power_Megawatts);
			totalMW += _qPropTE.Items("FlashGasCompressors").ToDouble(QUnitID.Mechanical_power_Megawatts);
			totalMW += _qPropTE.Items("ExportCompressors").ToDouble(QUnitID.Mechanical_power_Megawatts);
			totalMW += _qPropTE.Items("GasLiftCompressors").ToDouble(QUnitID.Mechanical_power_Megawatts);
			totalMW += _qPropTE.Items("GasInjCompressors").ToDouble(QUnitID.Mechanical_power_Megawatts);
			totalMW += _qPropTE.Items("WaterInjection").ToDouble(QUnitID.Mechanical_power_Megawatts);
			totalMW += _qPropTE.Items("CustomEquipment").ToDouble(QUnitID.Mechanical_power_Megawatts);
			totalMW += _qPropTE.Items("WaterTreatment").ToDouble(QUnitID.Mechanical_power_Megawatts);
			totalMW += _qPropTE.Items("Utilities").ToDouble(QUnitID.Mechanical_power_Megawatts);
			totalMW += _qPropTE.Items("ControlsAndComms").ToDouble(QUnitID.Mechanical_power_Megawatts);

			// A negative sum becomes zero, so both the base load and the total are zero instead of
			// negative.
			if (totalMW < 0)
			{
				totalMW = 0;
			}

			double baseLoad = Math.Min(.5, totalMW * .1);
			_qPropTE["BaseLoad"].Parse(baseLoad, QUnitID.Mechanical_power_Megawatts);
			// Adds the stored BaseLoad value read back in MW, not the local variable.
			totalMW += _qPropTE.Items("BaseLoad").ToDouble(QUnitID.Mechanical_power_Megawatts);
			_qPropTE["RequirementTotalDemand"].Parse(totalMW, QUnitID.Mechanical_power_Megawatts);
		}

		private QValueList CalculateDemandEmergency()
		{
			// The factor comes from the technical global database and scales only the utilities
			// part below.
			double emergencyDemandFactor = base.TechnicalGlobalDatabase.GetItem(DataItem.EMERGENCY_DEMAND_FACTOR);

			// Each value is read in its own stored unit and turned into watts, so items stored in
			// other power units still add up correctly.
			double controlsAndCommsDemandWatts =
				ConvertPowerUnits(_qPropTE.Items("ControlsAndComms"), QUnitID.Mechanical_power_Watts);
			double utilitiesDemandWatts =
				ConvertPowerUnits(_qPropTE.Items("Utilities"), QUnitID.Mechanical_power_Watts);

			// Only utilities are scaled by the emergency demand factor, while controls and comms
			// count in full. The Watt sum is divided by 1,000,000 and then stored as MW.
			double emergencyDemandMW = (controlsAndCommsDemandWatts + utilitiesDemandWatts * emergencyDemandFactor) / 1000000;

			// Example: ControlsAndComms at 0.2 MW is 200,000 W and Utilities at 1 MW is 1,000,000
			// W. With a factor of 0.5 this gives (200,000 + 500,000) / 1,000,000 = 0.7 MW.
			_qPropTE["EmergencyPower"].Parse(emergencyDemandMW, QUnitID.Mechanical_power_Megawatts);

			QValueList calculatedValues = new QValueList(_qPropTE["EmergencyPower"]);

			PowerShared powerGenerationAndDistribution = this.PowerGenerationAndDistribution;
			QProperties powerProps = ((IQTechnicalEngine)powerGenerationAndDistribution).Properties;
			
			// The PowerShared recalculates its emergency weight, and the values it reports follow
			// EmergencyPower in the result.
			calculatedValues.Append(powerGenerationAndDistribution.Recalculate(powerProps["WeightEmergency"]));

			return calculatedValues;
		}

		/// <summary>
		/// Reads the value in its current unit and converts it within the mechanical power category
		/// to the unit asked for.
		/// </summary>
		private double ConvertPowerUnits(QValue sourceQValue, QUnitID dest)
		{
			QUnitID src = sourceQValue.UnitID;
			return CoreUnitDatabase.Convert(CoreUnitCategoryID.MechanicalPower, src, dest, sourceQValue.ToDouble(src));
		}
		#endregion

		#region Properties
		public IProductionFacilityPowerGenerationAdapter Adapter
		{
			get { return _Adapter; }
		}

		public bool isTypeDistribution
		{
			// True only when Type holds DistributionOnly, which CalculateType sets when the
			// adapter reports a manifold station.
			get { return (_qPropTE["Type"].ToInt() == (int)PowerGenerationType.DistributionOnly); }
		}

		public PowerShared PowerGenerationAndDistribution
		{
			get
			{
				// continue to rebuild if necessary
				if (subProject == null)
				{
					// Builds the subproject again if it is missing, so this getter does not fail
					// before configuration.
					CreateConfiguration();
				}

				// Returns the PowerShared found in the subproject; the as cast gives null if the
				// component found is not a PowerShared.
				return subProject.FindComponentByType(typeof(PowerShared)) as PowerShared;
			}
		}

		#endregion

		#region IQTechnicalEngine methods

		/// <summary>
		/// Calculate all values contained in the Properties
		/// </summary>
		void IQTechnicalEngine.Calculate()
		{
			// Demand and type are brought up to date before the subproject's own calculation runs,
			// so its components see the new values.
			LoadDefaults();
			// do the subproject calculations
			SubProject.CalculateAll();																					
		}

		/// <summary>
		/// Provides a QPropertyCollection of QProperties.  Needs to implement getter and setter
		/// </summary>
		QProperties IQTechnicalEngine.Properties
		{
			get { return _qPropTE; }
			set { _qPropTE = value; }
		}
		#endregion

        #region IEquipment methods
        public EquipmentSystem GetEquipment()
        {
            // Wraps the PowerShared's equipment as the one subsystem under a top-level power
            // generation system.
            EquipmentSystem retVal = new EquipmentSystem("Power generation");

            retVal.AddEquipmentSubSystem(PowerGenerationAndDistribution.GetEquipment());

            return retVal;
        }
        #endregion

        #region IRecalculable members

        /// <summary>
		/// Expose the recalculation engine to external objects. Returns a list of QValues that were recalculated.
		/// </summary>
		public QValueList Recalculate(QValue ValueToRecalculate)
		{
			// Stays null for names that no case matches, so callers get null back for them.
			QValueList calculatedValues = null;

			switch(ValueToRecalculate.Name)
			{
				// Electrical power requirements
				case PropertyName.Wellsites:
				case PropertyName.Utilities:
				case PropertyName.OilProcessing:
				case PropertyName.GasolinePumps:
				case PropertyName.LPGProduction:
				case PropertyName.NGLProduction:
				case PropertyName.NGLPumps:
				case PropertyName.OilPumps:
				case PropertyName.LPGPumps:
				case PropertyName.BaseLoad:
				case PropertyName.OilAndWaterPumps:
				case PropertyName.ControlsAndComms:
				case PropertyName.WaterPumps:
				case PropertyName.GasCooling:
				case PropertyName.GasDehydration:
				case PropertyName.AcidGasRemoval:
				case PropertyName.WaterTreatment:
				case PropertyName.WaterInjection:
				case PropertyName.GasInjCompressors:
				case PropertyName.ExportCompressors:
				case PropertyName.GasLiftCompressors:
				case PropertyName.FlashGasCompressors:
				case PropertyName.DewpointControl:
				case PropertyName.CustomEquipment:
				case PropertyName.RequirementTotalDemand:
					// Any demand input, and even BaseLoad or RequirementTotalDemand, reruns the
					// whole requirement chain, which overwrites those two from the adapter inputs.
					calculatedValues = CalculatePowerRequirement();
					break;

				case PropertyName.Type: // Manifold Station y/n
					// Uses this component's own Type value instead of the argument, and the
					// adapter's manifold flag decides the result.
					calculatedValues = CalculateType(_qPropTE[PropertyName.Type]);
					break;

				case PropertyName.EmergencyPower:
					// Only emergency demand and the PowerShared's emergency weight are recomputed;
					// the total demand is left unchanged.
					calculatedValues = CalculateDemandEmergency();
					break;
			}

			return calculatedValues;

		}
		#endregion

		#region IContainerComponent members
		/// <summary>
		/// Method for input of components within the sub-system.
		/// </summary>
		/// <param name="subComponents">The list of subComponents contained by the container.</param>
		public void SubProjectCalculatedHandler(QFieldDevComponent[] subComponents)
		{
			throw new NotImplementedException("SubProjectCalculatedHandler is not implemented for production facility power.");
		}

        /// <summary>
        /// Create the SubProject for this Component.
        /// </summary>
        public void CreateConfiguration()
        {
            // Every call makes a new subproject in place of the old one, so the PowerShared placed
            // in it below is the only component.
            subProject = new QFieldDevSubProject("SubProject");

            //Ensure no stale components are getting built into the new subproject.
            subProject.Clear();

            QFieldDevSubComponent createdSubComponent;

            // A PowerShared filled during load is taken in here; clearing the field means it is
            // taken in only once.
            if (_VersionCompatibilityPowerShared != null)
            {
                createdSubComponent = _VersionCompatibilityPowerShared;
                _VersionCompatibilityPowerShared = null;

                if (_UpgradingFrom93OrEarlier)
                {
                    // 9.3 and earlier had an issue where Driver Type was missing from the file.  In those cases, it defaulted to electric motor on save.  
                    // This resulted in the Driver Type as always being electric motor.  This little piece of randomness corrects it.
                    QValue driverType = (createdSubComponent as IQTechnicalEngine).Properties["DriverType"];
                    // A stored 0 becomes Turbine and any other value becomes DieselOrGas; the
                    // value is force-parsed.
                    driverType.ForceParse((driverType.ToInt() == 0) ? (int)PowerDriverType.Turbine : (int)PowerDriverType.DieselOrGas);
                    // Cleared so the remap runs at most once for the loaded component.
                    _UpgradingFrom93OrEarlier = false;
                }
            }
            else
            {
                // Without legacy data, a fresh PowerShared is built through the factory method.
                createdSubComponent = CreateSubComponent((int)SubComponent.GenerationAndDistribution, "Power generation and distribution");
            }

            subProject.AddComponent(createdSubComponent);
        }

		/// <summary>
		/// Factory method called for construction of subcomponents.
		/// </summary>
		/// <param name="subComponentType"></param>
		/// <param name="name"></param>
		/// <returns></returns>
		public QFieldDevSubComponent CreateSubComponent(int subComponentType, string name)
		{
            QFieldDevSubComponent addComponent = null;

            // Any other subComponentType leaves addComponent null, and null is returned.
            if (subComponentType == (int)SubComponent.GenerationAndDistribution)
            {
                // The adapter is given this component, which links the PowerShared to this
                // component's values.
                ProductionFacilityPowerSharedAdapter pfPowerSharedAdapter = new ProductionFacilityPowerSharedAdapter(this);
                addComponent = new PowerShared(name, pfPowerSharedAdapter);
            }

            if(addComponent != null)
            { 
                // Records the type number on the new component so it can be identified later.
                addComponent.SubComponentSubType = subComponentType;
            }

            return addComponent;
		}

		/// <summary>
		/// Method to clean up any leftover sub-components from version errors
		/// </summary>
		public void RemoveInvalidSubComponentProxies()
		{
			throw new NotImplementedException("RemoveInvalidSubComponentProxies is not implemented for production facility power.");
		}
        #endregion

        #region IVersionCompatibilityMissingQValue members
        /// <summary>
		/// Called during component load to build a list of previously missing items owned by this component.
		/// </summary>
		/// <param name="QValueName">Missing QValue being loaded.</param>
		/// <returns>A QValue to load with data from the file, or null if the missing QValue is not meant for this component.</returns>
		public QValue ProvideMissingQValue(string QValueName)
		{
			// Names outside the switch, including ModelName, give null, meaning the value does not
			// belong here.
			QValue returnValue = null;

			string qPropName = null;

			switch (QValueName)
			{
				// IProductionFacilityPowerGeneration missing properties
				case VersionCompatibilityPropertyName.GeneratorSetWeight:
					qPropName = PowerShared.PropertyName.WeightGeneratorSet;
					break;

				case VersionCompatibilityPropertyName.DistributionWeight:
					qPropName = PowerShared.PropertyName.WeightDistribution;
					break;

				case VersionCompatibilityPropertyName.EmergencyPowerWeight:
					qPropName = PowerShared.PropertyName.WeightEmergency;
					break;

				case VersionCompatibilityPropertyName.DeratingFactor:
					qPropName = PowerShared.PropertyName.DeratingFactor;
					break;

				case VersionCompatibilityPropertyName.TotalDemand:
					qPropName = PowerShared.PropertyName.CapacityTotalPowerDerated;
					break;

				case VersionCompatibilityPropertyName.DesignPower:
					qPropName = PowerShared.PropertyName.CapacityDesignPower;
					break;

				case VersionCompatibilityPropertyName.NumberOfSets:
					qPropName = PowerShared.PropertyName.CapacityTraining;
					break;

				case VersionCompatibilityPropertyName.DesignDuty:
					qPropName = PowerShared.PropertyName.CapacitySparing;
					break;

				case VersionCompatibilityPropertyName.DriverType:
					// Asking for DriverType marks the load for the later driver type remap in
					// CreateConfiguration.
					_UpgradingFrom93OrEarlier = true;
					qPropName = PowerShared.PropertyName.DriverType;
					break;

				case VersionCompatibilityPropertyName.ModelID:
					qPropName = PowerShared.PropertyName.DriverTurbineType;
					break;

				case VersionCompatibilityPropertyName.Rating:
					qPropName = PowerShared.PropertyName.DriverPower;
					break;

				case VersionCompatibilityPropertyName.PowerDistributionArea:
					qPropName = PowerShared.PropertyName.PowerDistributionArea;
					break;

				case VersionCompatibilityPropertyName.PowerGenerationArea:
					qPropName = PowerShared.PropertyName.PowerGenerationArea;
					break;
			}

			if (qPropName != null)
			{
				// This component didn't track missing qValues before, since it never recalculated, but now it does.  
				// Create a component to track missing properties for set up.  If the component was just created
				// (because we couldn't load it because the version is too old) properly set this component up with
				// values.
				if(_VersionCompatibilityPowerShared == null)
				{
					// One PowerShared is created per load, on the first mapped name, and every
					// later mapped name goes into the same object.
					QFieldDevSubComponent newComponent = CreateSubComponent((int)SubComponent.GenerationAndDistribution, "Power generation and distribution");
					_VersionCompatibilityPowerShared = (PowerShared)newComponent;
				}

				// The property object inside that PowerShared is returned, so data read from the
				// file goes into the component that CreateConfiguration later takes in.
				returnValue = ((IQTechnicalEngine)_VersionCompatibilityPowerShared).Properties[qPropName];
			}

			return returnValue;
		}
		#endregion IVersionCompatibilityMissingQValue members

		int IGasTurbineCount.GasTurbineCount
		{
			get
			{
				// Counting is handed to MachineCounter, which receives this component.
				return MachineCounter.GasTurbineCount(this);
			}
		}
	}
}
