/*
 * Answers a Utilities component's questions about one Topside: function flags, duties and powers
 * in megawatts, weights in tonnes, flow capacities and counts. Each value is computed when it is
 * read, from the Topside's own property set, its subcomponents, its inbound links and a production
 * profile, and nothing is cached, so later edits to the Topside show up on the next read. Most
 * subcomponent reads go through private helpers that return zero or false when the subcomponent is
 * missing. Several weight totals also add the matching category from the custom equipment
 * container. The constructor stores the Topside, its property set and the profile, and every
 * getter then reads through them.
 */
using System;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.CustomEquipment;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Defines an adapter that provides access to Topsides information that can be used by a Utilities component.
    /// </summary>
    internal class TopsideUtilitiesAdapter : ITopsideUtilitiesAdapter
    {
        #region FIELDS
        /// <summary>
        /// The Topside that every subcomponent lookup and inbound link scan runs against. It is set
        /// once in the constructor and never replaced.
        /// </summary>
        private Topside _Topside = null;  // reference to Topsides component
        /// <summary>
        /// Property set of the Topside itself, taken once in the constructor through
        /// IQTechnicalEngine. Top-level flags and values such as Wellhead, WICapacity and the well
        /// counts are read from it, not from a subcomponent.
        /// </summary>
        private QProperties _TopsideProp = null;
        /// <summary>
        /// Production profile. Only DesignProducedWater_Mbbld reads it, for its maximum produced
        /// water percentage.
        /// </summary>
        private ProductionProfile _profile;
        #endregion FIELDS

        #region CONSTRUCTORS
        /// <summary>
        /// Neither argument is checked. The component must implement IQTechnicalEngine or the cast
        /// throws InvalidCastException, and a null component throws NullReferenceException when
        /// Properties is read. A null profile is accepted here and only fails when
        /// DesignProducedWater_Mbbld is read.
        /// </summary>
        public TopsideUtilitiesAdapter(Topside component, ProductionProfile profile) 
        {
            _Topside = component;
            _TopsideProp = ((IQTechnicalEngine)component).Properties;
            _profile = profile;
        }
        #endregion CONSTRUCTORS



        /// <summary>
        /// Reads one numeric property of a subcomponent, converted to the given unit. The as-cast
        /// yields null both for a missing subcomponent and for one that does not implement
        /// IQTechnicalEngine, and both cases give 0. Callers therefore cannot tell an absent
        /// subcomponent from a stored zero. Each call looks the subcomponent up again.
        /// </summary>
        private double GetSubComponentValue(Topside.TopsidesSubComponent subComponentType, string propertyName, QUnitID unit)
        {
            double value = 0;
            var subComponent = _Topside.GetSubComponent(subComponentType) as IQTechnicalEngine;
            if (subComponent != null)
            {
                value = subComponent.Properties[propertyName].ToDouble(unit);
            }
            return value;
        }

        /// <summary>
        /// Integer form of the same lookup, with no unit conversion. It also gives 0 when the
        /// subcomponent is absent.
        /// </summary>
        private int GetSubComponentValueInteger(Topside.TopsidesSubComponent subComponentType, string propertyName)
        {
            int value = 0;
            var subComponent = _Topside.GetSubComponent(subComponentType) as IQTechnicalEngine;
            if (subComponent != null)
            {
                value = subComponent.Properties[propertyName].ToInt();
            }
            return value;
        }

        /// <summary>
        /// Boolean form of the lookup. An absent subcomponent gives false, so selection flags on a
        /// missing GasProcessing or Quarters read as not selected.
        /// </summary>
        private bool GetSubComponentBoolean(Topside.TopsidesSubComponent subComponentType, string propertyName)
        {
            bool value = false;
            var subComponent = _Topside.GetSubComponent(subComponentType) as IQTechnicalEngine;
            if (subComponent != null)
            {
                value = subComponent.Properties[propertyName].ToBoolean();
            }
            return value;
        }

        /// <summary>
        /// Uses a direct cast, so it returns null when there is no container but throws
        /// InvalidCastException if the lookup returns a subcomponent of another type.
        /// </summary>
        private CustomEquipmentContainer GetCustomEquipmentContainer()
        {
            return (CustomEquipmentContainer)_Topside.GetSubComponent(Topside.TopsidesSubComponent.CustomEquipmentContainer);
        }

        /// <summary>
        /// Weight in tonnes of one custom equipment category. The enum is passed to the container
        /// as its integer value, and the result is 0 when the Topside has no custom equipment
        /// container.
        /// </summary>
        private double GetCustomEquipmentWeight_te(TopsideEquipmentItems category)
        {
            double weight = 0;
            CustomEquipmentContainer container = GetCustomEquipmentContainer();
            if (container != null)
            {
                weight = container.GetWeight_te((int)category);
            }
            return weight;
        }

        /// <summary>
        /// True only when the container exists and holds at least one item. Any stops at the first
        /// item instead of counting them all.
        /// </summary>
        private bool GetHasAnyCustomEquipment()
        {
            bool value = false;
            CustomEquipmentContainer container = GetCustomEquipmentContainer();
            if (container != null)
            {
                value = container.Any();
            }
            return value;
        }

        #region ITopsideUtilitiesAdapter members

        /// <summary>
        /// The five function flags Wellhead, Production, Drilling, Compression and Quarters are
        /// read straight from the Topside's own properties. QuartersOnly combines them.
        /// </summary>
        public bool Wellhead { get { return _TopsideProp["Wellhead"].ToBoolean(); } }

        public bool Production { get { return _TopsideProp["Production"].ToBoolean(); } }

        public bool Drilling { get { return _TopsideProp["Drilling"].ToBoolean(); } }

        public bool Compression { get { return _TopsideProp["Compression"].ToBoolean(); } }

        public bool Quarters { get { return _TopsideProp["Quarters"].ToBoolean(); } }

        /// <summary>
        /// True only when Quarters is set and the other four functions are all off. For example,
        /// Quarters and Wellhead both set gives false.
        /// </summary>
        public bool QuartersOnly
        {
            get { return Quarters && !Production && !Compression && !Drilling && !Wellhead; }
        }

        /// <summary>
        /// Checks four sources in a fixed order: the water injection driver, the oil export driver,
        /// the gas compression drivers, then the power generation type. Once one source needs fuel
        /// gas, each later block is skipped and its subcomponent is not even fetched. The result is
        /// false only when none of the four applies.
        /// </summary>
        public bool FuelGasRequired
        {
            get
            {
                bool fuelGasRequired = false;
                var waterInjection = _Topside.GetSubComponent(Topside.TopsidesSubComponent.WaterInjection);
                if (waterInjection != null)
                {
                    // Water injection needs fuel gas only for a GasTurbine driver. The as-cast
                    // result is dereferenced directly, so a subcomponent that does not implement
                    // IQTechnicalEngine throws NullReferenceException.
                    if ((waterInjection as IQTechnicalEngine).Properties["DriverType"].ToInt() == (int)TopsideWaterInjection.DriverTypes.GasTurbine)
                    {
                        fuelGasRequired = true;
                    }
                }

                if (!fuelGasRequired)
                {
                    var oilExport = _Topside.GetSubComponent(Topside.TopsidesSubComponent.OilExport);
                    if (oilExport != null)
                    {
                        // The test here runs the other way round: any oil export driver other than
                        // Electric counts as needing fuel gas.
                        if ((oilExport as IQTechnicalEngine).Properties["DriverType"].ToInt() != (int)OilExport.DriverType.Electric)
                        {
                            fuelGasRequired = true;
                        }
                    }
                }

                if (!fuelGasRequired)
                {
                    var gasCompression = _Topside.GetSubComponent(Topside.TopsidesSubComponent.GasCompression);
                    if (gasCompression != null)
                    {
                        // Direct cast, which throws InvalidCastException if the GasCompression
                        // slot holds another type.
                        GasCompression compressor = (GasCompression)gasCompression;
                        // The four compression systems are flash, export, lift and injection gas.
                        // Because || short-circuits, once one system needs fuel gas the later
                        // systems are not looked up at all.
                        fuelGasRequired = GetCompressionSystemFuelGasRequired(compressor.GetCompressionSystem(GasCompression.GasCompressionSubType.FlashGasCompressor));
                        fuelGasRequired = fuelGasRequired || GetCompressionSystemFuelGasRequired(compressor.GetCompressionSystem(GasCompression.GasCompressionSubType.ExportGasCompressor));
                        fuelGasRequired = fuelGasRequired || GetCompressionSystemFuelGasRequired(compressor.GetCompressionSystem(GasCompression.GasCompressionSubType.LiftGasCompressor));
                        fuelGasRequired = fuelGasRequired || GetCompressionSystemFuelGasRequired(compressor.GetCompressionSystem(GasCompression.GasCompressionSubType.InjectionGasCompressor));
                    }
                }

                if (!fuelGasRequired)
                {
                    var powerRequirements = _Topside.GetSubComponent(Topside.TopsidesSubComponent.Power);
                    if (powerRequirements != null)
                    {
                        // Power generation and distribution on the Topside needs fuel gas. Any
                        // other power type leaves the flag false.
                        if ((powerRequirements as IQTechnicalEngine).Properties["Type"].ToInt() == (int)PowerGenerationType.GenerationAndDistribution)
                        {
                            fuelGasRequired = true;
                        }
                    }
                }
                
                return fuelGasRequired;
            }
        }

        /// <summary>
        /// A missing compression system needs no fuel gas. A present one needs it for any driver
        /// other than Electric, so Turbine and GasEngine both count.
        /// </summary>
        private bool GetCompressionSystemFuelGasRequired(GasCompGeneral compressionSystem)
        {
            bool fuelGasRequired = false;

            if (compressionSystem != null)
            {
                if (compressionSystem.CompressorDriverType != GasCompression.DriverType.Electric)
                {
                    fuelGasRequired = true;
                }
            }
            return fuelGasRequired;
        }


        /// <summary>
        /// Scans the Topside's inbound links for a pipeline whose flow type is water injection.
        /// Links of other component types are skipped, and a Topside with no inbound links gives
        /// false.
        /// </summary>
        public bool HasWaterInjectionSupplyPipeline
        {
            get
            {
                bool hasWaterInjectionSupplyPipeLine = false;

                foreach (QFieldDevComponent inboundLink in _Topside.InboundLinks)
                {
                    if (inboundLink.ComponentType == ComponentType.PIPELINE)
                    {
                        // The direct cast relies on a Pipeline component type always being a
                        // pipeline. The first water injection pipeline found is enough.
                        if (((IComponentPipeline)inboundLink).FlowType() == (int)PipeSize.FlowType.WaterInjection)
                        {
                            hasWaterInjectionSupplyPipeLine = true;
                            break;
                        }
                    }
                }

                return hasWaterInjectionSupplyPipeLine;
            }
        }

        /// <summary>
        /// WICapacity converted to thousand barrels per day.
        /// </summary>
        public double WaterInjectionCapacity_Mbbld
        {
            get { return _TopsideProp["WICapacity"].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day); }
        }

        /// <summary>
        /// A new TopsideFlareDesign is created on each read and asked for this Topside's flare flow
        /// rate, so the value is recomputed every time.
        /// </summary>
        public double TopsidesFlareCapacity_MMscfd
        {
            get
            {
                TopsideFlareDesign flareDesign = new TopsideFlareDesign();
                return flareDesign.Flowrate_MMscfd(_Topside);
            }
        }

        /// <summary>
        /// The stored cooler duty is negated. A stored -3 MW reads as 3 MW, and a positive stored
        /// value reads as negative.
        /// </summary>
        public double CrudeDutyCooling_MW
        {
            get { return -1 * GetSubComponentValue(Topside.TopsidesSubComponent.OilProcessing, "CoolerDuty", QUnitID.Mechanical_power_Megawatts); }
        }

        /// <summary>
        /// Heater duty from oil processing, not negated. It is 0 without an oil processing
        /// subcomponent.
        /// </summary>
        public double CrudeDutyHeating_MW
        {
            get { return GetSubComponentValue(Topside.TopsidesSubComponent.OilProcessing, "HeaterDuty", QUnitID.Mechanical_power_Megawatts); }
        }

        public double GasProcessingHeatingMediumDuty_MW
        {
            // Utility heating medium duty of gas processing, read in heat duty megawatts rather
            // than mechanical power megawatts.
            get { return GetSubComponentValue(Topside.TopsidesSubComponent.GasProcessing, "UtilityHeatingMediumDuty", QUnitID.Heat_duty_Megawatts); }
        }

        public double DrillingPower_MW
        {
            get { return GetSubComponentValue(Topside.TopsidesSubComponent.DrillingFacilities, "DrillPower", QUnitID.Mechanical_power_Megawatts); }
        }

        /// <summary>
        /// Sums the power of the non-electric compressor drivers. That covers the CO2 membrane
        /// interstage compression in gas processing plus the flash, export, lift and injection gas
        /// systems. Electric-driven systems add 0, and each missing part is skipped.
        /// </summary>
        public double GasCompressionPower_MW
        {
            get
            {
                double power = 0.0;
                GasProcessing gasProcessing = _Topside.GasProcessing;
                if (gasProcessing != null) { power += GetCompressionNonElectricPower_MW(gasProcessing.CO2MembraneInterstageCompression); }

                // Direct cast, which gives null for a missing subcomponent but throws
                // InvalidCastException for a different type.
                GasCompression gasCompression = (GasCompression)_Topside.GetSubComponent(Topside.TopsidesSubComponent.GasCompression);
                if (gasCompression != null)
                {
                    power += GetCompressionNonElectricPower_MW(gasCompression.FlashGas());
                    power += GetCompressionNonElectricPower_MW(gasCompression.ExportGas());
                    power += GetCompressionNonElectricPower_MW(gasCompression.LiftGas());
                    power += GetCompressionNonElectricPower_MW(gasCompression.InjectionGas());
                }
                return power;
            }
        }

        /// <summary>
        /// Turbines report their DeratedPower, gas engines their Power, and electric drives 0. A
        /// null system gives 0. Any other driver type throws ArgumentOutOfRangeException, so a new
        /// driver type also needs a case here or GasCompressionPower_MW will fail.
        /// </summary>
        private double GetCompressionNonElectricPower_MW(GasCompGeneral compressionSystem)
        {
            double power = 0.0;
            if (compressionSystem != null)
            {
                var properties = ((IQTechnicalEngine)compressionSystem).Properties;
                switch (compressionSystem.CompressorDriverType)
                {
                    case GasCompression.DriverType.Turbine:
                        power = properties["DeratedPower"].ToDouble(QUnitID.Mechanical_power_Megawatts);
                        break;
                    case GasCompression.DriverType.GasEngine:
                        power = properties["Power"].ToDouble(QUnitID.Mechanical_power_Megawatts);
                        break;
                    case GasCompression.DriverType.Electric:
                        power = 0.0;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException("CompressorDriverType", compressionSystem.CompressorDriverType, "Unknown compressor driver type in GetCompressionNonElectricPower_MW");
                }
            }
            return power;
        }

        /// <summary>
        /// Adds two aftercooler heat duties: one from the CO2 membrane interstage compression and
        /// one from the GasCompression subcomponent. Either part is 0 when it is absent.
        /// </summary>
        public double AfterCoolerDuty_MW
        {
            get
            {
                double duty = 0.0;
                GasProcessing gasProcessing = _Topside.GasProcessing;
                if (gasProcessing != null)
                {
                    // The pattern match skips a null system and one that does not implement
                    // IQTechnicalEngine instead of throwing.
                    if (gasProcessing.CO2MembraneInterstageCompression is IQTechnicalEngine compressionSystem)
                    {
                        duty += compressionSystem.Properties["AftercoolerHeatDuty"].ToDouble(QUnitID.Heat_duty_Megawatts);
                    }
                }
                duty += GetSubComponentValue(Topside.TopsidesSubComponent.GasCompression, "AftercoolerHeatDuty", QUnitID.Heat_duty_Megawatts);

                return duty;
            }
        }

        /// <summary>
        /// Reads the same property in the same unit as OilExportPump_MW, so the two always return
        /// the same value.
        /// </summary>
        public double OilCondensateExportPump_MW
        {
            get
            {
                return GetSubComponentValue(Topside.TopsidesSubComponent.OilExport, "TotalPumpPower", QUnitID.Mechanical_power_Megawatts);
            }
        }

        /// <summary>
        /// Returns OilExportPump_MW, the oil export total pump power, and no other pump.
        /// </summary>
        public double PumpPower_MW
        {
            get
            {
                return OilExportPump_MW;
            }
        }

        /// <summary>
        /// StabiliserDuty from oil processing, in mechanical power megawatts. It is 0 without an
        /// oil processing subcomponent.
        /// </summary>
        public double StabiliserDuty_MW
        {
            get
            {
                return GetSubComponentValue(Topside.TopsidesSubComponent.OilProcessing, "StabiliserDuty", QUnitID.Mechanical_power_Megawatts);
            }
        }

        /// <summary>
        /// PumpDuty of the water injection subcomponent in megawatts, whatever the driver type.
        /// </summary>
        public double WaterInjectionPower_MW
        {
            get { return GetSubComponentValue(Topside.TopsidesSubComponent.WaterInjection, "PumpDuty", QUnitID.Mechanical_power_Megawatts); }
        }

        /// <summary>
        /// InjectionLiftPower of the gas compression subcomponent in megawatts.
        /// </summary>
        public double GasInjectionPower_MW
        {
            get { return GetSubComponentValue(Topside.TopsidesSubComponent.GasCompression, "InjectionLiftPower", QUnitID.Mechanical_power_Megawatts); }
        }

        public double GasProcessingWaterCoolerDuty_MW
        {
            // Negated like CrudeDutyCooling_MW, so a stored -2 MW water cooler duty reads as 2 MW.
            get { return -1 * GetSubComponentValue(Topside.TopsidesSubComponent.GasProcessing, "WaterCoolerDuty", QUnitID.Heat_duty_Megawatts); }
        }

        public double OilExportPump_MW
        {
            get { return GetSubComponentValue(Topside.TopsidesSubComponent.OilExport, "TotalPumpPower", QUnitID.Mechanical_power_Megawatts); }
        }

        /// <summary>
        /// 0 when the Topside has no custom equipment container, otherwise the container's total
        /// cooling medium duty. The direct cast throws if the slot holds another type.
        /// </summary>
        public double CustomEquipmentCoolingMediumDuty_MW
        {
            get
            {
                var container = (CustomEquipmentContainer)_Topside.GetSubComponent(Topside.TopsidesSubComponent.CustomEquipmentContainer);
                if (container == null)
                {
                    return 0;
                }
                return container.CoolingMediumDuty_MW;
            }
        }

        /// <summary>
        /// Heating medium counterpart of the cooling getter above, with the same null and cast
        /// behaviour.
        /// </summary>
        public double CustomEquipmentHeatingMediumDuty_MW
        {
            get
            {
                var container = (CustomEquipmentContainer)_Topside.GetSubComponent(Topside.TopsidesSubComponent.CustomEquipmentContainer);
                if (container == null)
                {
                    return 0;
                }
                return container.HeatingMediumDuty_MW;
            }
        }

        /// <summary>
        /// Reports whether the power generation and distribution part of the Power subcomponent
        /// uses microturbines.
        /// </summary>
        public bool IsMicroturbineUsed
        {
            get
            {
                PowerRequirements powerType = (PowerRequirements) _Topside.GetSubComponent(Topside.TopsidesSubComponent.Power);
                // A missing Power subcomponent reads as false. It fails if the Power
                // subcomponent is not a PowerRequirements.
                return powerType != null && powerType.PowerGenerationAndDistribution.IsMicroturbine;
            }
        }
        
        /// <summary>
        /// Only generation and distribution without microturbines gets a design power; every other
        /// case, including a missing Power part, returns 0. The total demand has utilities,
        /// seawater lift and base load removed, then 0.5 MW is added and the result is scaled by
        /// 1.5.
        /// </summary>
        public double DesignPower_MW
        {
            get
            {
                double designPower = 0.0;
                PowerRequirements power = _Topside.Power;
                if (power !=null)
                {
                    QProperties properties = ((IQTechnicalEngine)power).Properties;
                    if ((PowerGenerationType) properties["Type"].ToInt() == PowerGenerationType.GenerationAndDistribution)
                    {
                        if (!power.PowerGenerationAndDistribution.IsMicroturbine)
                        {
                            double designableTotal = properties["RequirementTotalDemand"].ToDouble(QUnitID.Mechanical_power_Megawatts);
                            double utilities = properties["Utilities"].ToDouble(QUnitID.Mechanical_power_Megawatts);
                            double seawaterLift = properties["SeawaterLift"].ToDouble(QUnitID.Mechanical_power_Megawatts);
                            double baseLoad = properties["BaseLoad"].ToDouble(QUnitID.Mechanical_power_Megawatts);

                            // Example: total 10 MW, utilities 2, seawater lift 1 and base load 1
                            // give (10 - 2 - 1 - 1 + 0.5) * 1.5 = 9.75 MW. The result is not
                            // clamped, so large deductions give a negative value.
                            designPower = designableTotal - utilities - seawaterLift - baseLoad + 0.5;
                            designPower *= 1.5;
                        }
                    }
                }
                return designPower;
            }
        }

        /// <summary>
        /// A non-electric oil export driver reports the larger of total pump power and derated
        /// power. For example, a 4 MW pump with 5 MW derated power gives 5 MW. Electric drivers and
        /// a missing oil export give 0.
        /// </summary>
        public double OilExportNonElectricDuty_MW
        {
            get
            {
                double duty = 0.0;
                // Direct cast to IQTechnicalEngine, which throws InvalidCastException if the
                // subcomponent does not implement it.
                IQTechnicalEngine oilExport = (IQTechnicalEngine)_Topside.GetSubComponent(Topside.TopsidesSubComponent.OilExport);
                if (oilExport != null)
                {
                    if ((OilExport.DriverType)oilExport.Properties["DriverType"].ToInt() != OilExport.DriverType.Electric)
                    {
                        double totalPumpPower = oilExport.Properties["TotalPumpPower"].ToDouble(QUnitID.Mechanical_power_Megawatts);
                        double deratedPower = oilExport.Properties["DeratedPower"].ToDouble(QUnitID.Mechanical_power_Megawatts);
                        duty = Math.Max(totalPumpPower, deratedPower);
                    }
                }
                return duty;
            }
        }

        /// <summary>
        /// Only a GasTurbine water injection driver contributes, using its DeratedPower. This
        /// differs from oil export, where any non-electric driver counts; here every other driver
        /// gives 0.
        /// </summary>
        public double WaterInjectionNonElectricDuty_MW
        {
            get
            {
                double duty = 0.0;
                TopsideWaterInjection waterInjection = (TopsideWaterInjection)_Topside.GetSubComponent(Topside.TopsidesSubComponent.WaterInjection);
                if (waterInjection != null)
                {
                    var properties = ((IQTechnicalEngine)waterInjection).Properties;
                    if ((TopsideWaterInjection.DriverTypes)properties["DriverType"].ToInt() == TopsideWaterInjection.DriverTypes.GasTurbine)
                    {
                        duty = properties["DeratedPower"].ToDouble(QUnitID.Mechanical_power_Megawatts);
                    }
                }
                return duty;
            }
        }

        /// <summary>
        /// AcidGasAminePhysicalSolvWeight of gas processing in tonnes, 0 without gas processing.
        /// The as-cast is dereferenced directly.
        /// </summary>
        public double GasProcAmineWeightTe
        {
            get
            {
                double weight = 0.0;
                QFieldDevSubComponent gasProcessing = _Topside.GetSubComponent(Topside.TopsidesSubComponent.GasProcessing);
                if (gasProcessing != null)
                {
                    weight = (gasProcessing as IQTechnicalEngine).Properties["AcidGasAminePhysicalSolvWeight"].ToDouble(QUnitID.Mass_Tonnes);
                }
                return weight;
            }
        }

        /// <summary>
        /// Sum of the molecular sieve vessel and bed weights. For example, a 12 te vessel and a 3
        /// te bed give 15 te. It is 0 without gas processing.
        /// </summary>
        public double GasProcMoleWeightTe
        {
            get
            {
                double weight = 0.0;
                QFieldDevSubComponent gasProcessing = _Topside.GetSubComponent(Topside.TopsidesSubComponent.GasProcessing);
                if (gasProcessing != null)
                {
                    weight = (gasProcessing as IQTechnicalEngine).Properties["DehyMolecularSieveVesselWeight"].ToDouble(QUnitID.Mass_Tonnes);
                    weight += (gasProcessing as IQTechnicalEngine).Properties["DehyMolecularSieveBedWeight"].ToDouble(QUnitID.Mass_Tonnes);
                }
                return weight;
            }
        }

        /// <summary>
        /// Adds thirteen gas processing weight properties, the mercury remover unit weight and the
        /// GPStabilisation custom equipment weight. Each property is looked up separately through
        /// GetSubComponentValue. Every gas processing term is 0 when gas processing is absent, but
        /// the custom equipment term is still added.
        /// </summary>
        public double GasProcessingWeight_te
        {
            get
            {
                double weight = 0.0;

                weight += GetSubComponentValue(Topside.TopsidesSubComponent.GasProcessing, "StabiliserWeight", QUnitID.Mass_Tonnes);
                weight += GetSubComponentValue(Topside.TopsidesSubComponent.GasProcessing, "AirCoolerWeight", QUnitID.Mass_Tonnes);
                weight += GetSubComponentValue(Topside.TopsidesSubComponent.GasProcessing, "WaterCoolerWeight", QUnitID.Mass_Tonnes);
                // The null-conditional chain gives 0 instead of throwing when either the gas
                // processing part or its mercury remover unit is missing.
                weight += _Topside.GasProcessing?.MercuryRemoverUnit()?.Weight_te ?? 0.0;
                weight += GetSubComponentValue(Topside.TopsidesSubComponent.GasProcessing, "AcidGasAminePhysicalSolvWeight", QUnitID.Mass_Tonnes);
                weight += GetSubComponentValue(Topside.TopsidesSubComponent.GasProcessing, "AcidGasZincOxideVesselWeight", QUnitID.Mass_Tonnes);
                weight += GetSubComponentValue(Topside.TopsidesSubComponent.GasProcessing, "AcidGasZincOxideBedWeight", QUnitID.Mass_Tonnes);
                weight += GetSubComponentValue(Topside.TopsidesSubComponent.GasProcessing, "DehyGlycolWeight", QUnitID.Mass_Tonnes);
                weight += GetSubComponentValue(Topside.TopsidesSubComponent.GasProcessing, "DehyMolecularSieveVesselWeight", QUnitID.Mass_Tonnes);
                weight += GetSubComponentValue(Topside.TopsidesSubComponent.GasProcessing, "DehyMolecularSieveBedWeight", QUnitID.Mass_Tonnes);
                weight += GetSubComponentValue(Topside.TopsidesSubComponent.GasProcessing, "DewpointLTSExchangerWeight", QUnitID.Mass_Tonnes);
                weight += GetSubComponentValue(Topside.TopsidesSubComponent.GasProcessing, "DewpointRefrigerationWeight", QUnitID.Mass_Tonnes);
                weight += GetSubComponentValue(Topside.TopsidesSubComponent.GasProcessing, "DewpointTurboExpanderWeight", QUnitID.Mass_Tonnes);
                weight += GetSubComponentValue(Topside.TopsidesSubComponent.GasProcessing, "MeteringWeight", QUnitID.Mass_Tonnes);

                //Add Custom Equipment weight
                weight += GetCustomEquipmentWeight_te(TopsideEquipmentItems.GPStabilisation);

                return weight;
            }
        }

        /// <summary>
        /// The gas processing selection flags below all read as false when there is no gas
        /// processing subcomponent.
        /// </summary>
        public bool GasProcAgrSelected
        {
            get { return GetSubComponentBoolean(Topside.TopsidesSubComponent.GasProcessing, "ProcessAcidGasRemoval"); }
        }

        public bool GasProcAgrConventionalSelected
        {
            get
            {
                return GetSubComponentBoolean(Topside.TopsidesSubComponent.GasProcessing, "ConventionalSelection");
            }
        }

        /// <summary>
        /// Number of conventional acid gas removal trains, or 0 without gas processing. It is read
        /// whether or not the conventional option is selected.
        /// </summary>
        public int GasProcAgrConventionalTrains
        {
            get
            {
                return  GetSubComponentValueInteger(Topside.TopsidesSubComponent.GasProcessing, "AcidGasRemovalTrains");
            }
        }

        public bool GasProcAgrMembraneSelected
        {
            get
            {
                return  GetSubComponentBoolean(Topside.TopsidesSubComponent.GasProcessing, "CO2MembraneSelection");
            }
        }

        public bool GasProcMercuryRemovalSelected
        {
            get { return GetSubComponentBoolean(Topside.TopsidesSubComponent.GasProcessing, "ProcessMercuryRemoval"); }
        }

        public bool GasProcDewpointRefrigSelected
        {
            get
            {
                bool dewpointSelected = GetSubComponentBoolean(Topside.TopsidesSubComponent.GasProcessing, "ProcessDewpointControl");
                DewpointProcess processSelected = (DewpointProcess)GetSubComponentValueInteger(Topside.TopsidesSubComponent.GasProcessing, "DewpointProcess");
                // This is true only when dewpoint control is on and the refrigeration process is
                // chosen. Other dewpoint processes return false.
                return dewpointSelected && processSelected == DewpointProcess.Refrigeration;
            }
        }

        /// <summary>
        /// Read from the Topside's own properties rather than from a subcomponent.
        /// </summary>
        public bool HasElectricalBuildingsSelected
        {
            get { return _TopsideProp["ElectricalBuildingsSelection"].ToBoolean(); }
        }

        /// <summary>
        /// BlastWall flag of the quarters subcomponent, false when there are no quarters.
        /// </summary>
        public bool HasBlastWallSelected
        {
            get { return GetSubComponentBoolean(Topside.TopsidesSubComponent.Quarters, "BlastWall"); }
        }

        /// <summary>
        /// True only when a custom equipment container exists and holds at least one item.
        /// </summary>
        public bool HasAnyCustomEquipment
        {
            get { return GetHasAnyCustomEquipment(); }
        }

        /// <summary>
        /// Adds the manifold and accessory weights from manifolding, the Topside's combined pigging
        /// weight and the Wellhead custom equipment category. For example, 20 + 5 + 8 + 2 gives 35
        /// te.
        /// </summary>
        public double WellheadItemsWeight_te
        {
            get {
                double manifolds = GetSubComponentValue(Topside.TopsidesSubComponent.Manifolding, "ManifoldsWeight", QUnitID.Mass_Tonnes);
                double accessories = GetSubComponentValue(Topside.TopsidesSubComponent.Manifolding, "AccessoriesWeight", QUnitID.Mass_Tonnes);
                double piggingCombinedWeight = _Topside.PiggingCombinedWeight_te;
                double custom = GetCustomEquipmentWeight_te(TopsideEquipmentItems.Wellhead);
                return manifolds + accessories + piggingCombinedWeight + custom;
            }
            
        }

        /// <summary>
        /// TotalWeight of the comms and control subcomponent in tonnes, 0 when absent.
        /// </summary>
        public double CommsControlWeight_te
        {
            get { return GetSubComponentValue(Topside.TopsidesSubComponent.CommsControl, "TotalWeight", QUnitID.Mass_Tonnes); }
        }

        public double DrillingFacilitiesWeight_te
        {
            get { return GetSubComponentValue(Topside.TopsidesSubComponent.DrillingFacilities, "TotalWeight", QUnitID.Mass_Tonnes);}
        }
        
        /// <summary>
        /// Export compression weight plus the GCCentrifugalTurbine custom equipment category. The
        /// flash and injection weights below add no custom equipment.
        /// </summary>
        public double GasExportWeight_te
        {
            get { return GetSubComponentValue(Topside.TopsidesSubComponent.GasCompression, "ExportWeight", QUnitID.Mass_Tonnes) + GetCustomEquipmentWeight_te(TopsideEquipmentItems.GCCentrifugalTurbine); }
        }

        public double GasFlashWeight_te
        {
            get { return GetSubComponentValue(Topside.TopsidesSubComponent.GasCompression, "FlashWeight", QUnitID.Mass_Tonnes); }
        }

        public double GasInjectWeight_te
        {
            get
            {
                return GetSubComponentValue(Topside.TopsidesSubComponent.GasCompression, "InjectionWeight", QUnitID.Mass_Tonnes);
            }
        }

        /// <summary>
        /// Oil processing weight: separation, dehydration, the SAT and PHE heaters, and the FF, SAT
        /// and PHE coolers. Four custom equipment categories are then added, and one of them is
        /// OilExport.
        /// </summary>
        public double OilProcessingWeight_te
        {
            get
            {
                double separation = GetSubComponentValue(Topside.TopsidesSubComponent.OilProcessing, "SeparationWeight", QUnitID.Mass_Tonnes);
                double dehydration = GetSubComponentValue(Topside.TopsidesSubComponent.OilProcessing, "DehydrationWeight", QUnitID.Mass_Tonnes);

                double heaterSatWeight = GetSubComponentValue(Topside.TopsidesSubComponent.OilProcessing, "SATHeaterWeight", QUnitID.Mass_Tonnes);
                double heaterPheWeight = GetSubComponentValue(Topside.TopsidesSubComponent.OilProcessing, "PHEHeaterWeight", QUnitID.Mass_Tonnes);
                double heaterWeight = heaterSatWeight + heaterPheWeight;

                double final = GetSubComponentValue(Topside.TopsidesSubComponent.OilProcessing, "FFCoolerWeight", QUnitID.Mass_Tonnes);
                double satCooler = GetSubComponentValue(Topside.TopsidesSubComponent.OilProcessing, "SATCoolerWeight", QUnitID.Mass_Tonnes);
                double pheCooler = GetSubComponentValue(Topside.TopsidesSubComponent.OilProcessing, "PHECoolerWeight", QUnitID.Mass_Tonnes);
                double coolerWeight = final + satCooler + pheCooler;

                double total = separation + dehydration + heaterWeight + coolerWeight;

                //Add Custom Equipment weight
                total += GetCustomEquipmentWeight_te(TopsideEquipmentItems.OPSeparation);
                total += GetCustomEquipmentWeight_te(TopsideEquipmentItems.OPFFCooling);
                total += GetCustomEquipmentWeight_te(TopsideEquipmentItems.OPSATCooling);
                total += GetCustomEquipmentWeight_te(TopsideEquipmentItems.OilExport);
                return total;
            }
        }

        public double QuartersWeight_te
        {
            get { return GetSubComponentValue(Topside.TopsidesSubComponent.Quarters, "TotalWeight", QUnitID.Mass_Tonnes); }
        }

        public double WaterInjectionWeight_te
        {
            get { return GetSubComponentValue(Topside.TopsidesSubComponent.WaterInjection, "TotalWeight", QUnitID.Mass_Tonnes); }
        }
        /// <summary>
        /// Sum of three subsea facility weights read from the Topside's own properties, all in
        /// tonnes.
        /// </summary>
        public double FacilitiesForSubseaWeight_te
        {
            get
            {
                return _TopsideProp["FacilitiesForSubseaDehWeight"].ToDouble(QUnitID.Mass_Tonnes) +
                    _TopsideProp["FacilitiesForSubseaEhtfWeight"].ToDouble(QUnitID.Mass_Tonnes) +
                    _TopsideProp["FacilitiesForSubseaMppWeight"].ToDouble(QUnitID.Mass_Tonnes);
            }
        }
        
        public bool OilCase
        {
            get { return (bool)_TopsideProp["OilCase"].ToBoolean(); }
        }

        /// <summary>
        /// The bed count is read as a dimensionless double and the int cast truncates it toward
        /// zero, so 12.9 becomes 12. It is 0 without quarters.
        /// </summary>
        public int NumberOfRequiredBeds
        {
            get
            {
                return (int)GetSubComponentValue(Topside.TopsidesSubComponent.Quarters, "NumRequiredBeds", QUnitID.Dimensionless_Dimensionless);
            }
        }

        public int NumberOfExistingBeds
        {
            get
            {
                return (int)GetSubComponentValue(Topside.TopsidesSubComponent.Quarters, "NumExistingBeds", QUnitID.Dimensionless_Dimensionless);
            }
        }

        /// <summary>
        /// Adds the four platform well counts WellsPlatGL, WellsPlatGinj, WellsPlatProd and
        /// WellsPlatWinj. For example, 2 + 1 + 6 + 3 gives 12.
        /// </summary>
        public int NumberOfWells
        {
            get
            {
                return 0 + _TopsideProp["WellsPlatGL"].ToInt() + _TopsideProp["WellsPlatGinj"].ToInt() + _TopsideProp["WellsPlatProd"].ToInt() + _TopsideProp["WellsPlatWinj"].ToInt();
            }
        }

        /// <summary>
        /// The raw integer stored under SubstructureType1 is cast to the enum with no range check.
        /// </summary>
        public Topside.TopsideSubstructureType SubstructureType
        {
            get { return (Topside.TopsideSubstructureType)_TopsideProp["SubstructureType1"].ToInt(); }
        }

        public Topside.TopsideSubstructureSubType SubstructureSubType
        {
            get
            { return (Topside.TopsideSubstructureSubType)_TopsideProp["SubstructureSubType"].ToInt(); }
        }
        
        /// <summary>
        /// A null stored value gives false rather than the result of ToBoolean on it, so a Topside
        /// without this value set reads as not integrating.
        /// </summary>
        public bool IntegrateExistingSystems
        {
            get
            {
                QValue prop = _TopsideProp["IntegrateExistingSystems"];
                if (prop.IsNull)
                {
                    return false;
                }
                return prop.ToBoolean();
            }
        }

        /// <summary>
        /// Multiplies oil processing capacity by the profile's maximum produced water percentage.
        /// For example, 100 Mbbl/d and 30 give 30 Mbbl/d. An infinite product is reset to 0.
        /// </summary>
        public double DesignProducedWater_Mbbld
        {
            get
            {
                double designProducedWaterPercentage = _profile.Properties["MaximumProducedWaterPercentage"].ToDouble();
                double designProducedWater_Mbbld = _TopsideProp["OilProcCapacity"].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day) * designProducedWaterPercentage / 100.0;
                if (double.IsInfinity(designProducedWater_Mbbld))
                {
                    designProducedWater_Mbbld = 0.0;
                }

                // An oil processing part that is not producing water forces 0. A missing oil
                // processing part keeps the computed value. The direct cast throws
                // InvalidCastException for another type.
                OilProcessing oilProcessing = (OilProcessing)_Topside.GetSubComponent(Topside.TopsidesSubComponent.OilProcessing);
                double value = designProducedWater_Mbbld;
                if (oilProcessing != null && !oilProcessing.IsProducingWater) { value = 0.0; }
                
                return value;
            }
        }

        /// <summary>
        /// The is-test gives false both for a missing water injection subcomponent and for one of
        /// another type, so this getter does not fail on the type.
        /// </summary>
        public bool WaterInjectionSulphateRemovalSelected
        {
            get
            {
                bool selected = false;
                var waterInjection = _Topside.GetSubComponent(Topside.TopsidesSubComponent.WaterInjection);
                if (waterInjection is TopsideWaterInjection)
                {
                    selected = ((IQTechnicalEngine)(TopsideWaterInjection)waterInjection).Properties["SulphateRemoval"].ToBoolean();
                }
                return selected;
            }
        }

        /// <summary>
        /// True when any inbound link is a subsea component. With no inbound links it is false.
        /// </summary>
        public bool IsSubseaConnected => _Topside.InboundLinks.Any(c => c.ComponentType == ComponentType.SUBSEA);
        public Topside Topsides => _Topside;

        /// <summary>
        /// Reads the driver type and VFD cooler type from water injection, and gives 0 when water
        /// injection is missing. For example, a 40 te pump weight gives 4 te.
        /// </summary>
        public double VfdAdditionalHvac_Te
        {
            get
            {
                const double HVAC_PERCENTAGE_OF_PUMP_WEIGHT = 0.1;
                double additionalWeightTe = 0.0;
                TopsideWaterInjection waterInjection = (TopsideWaterInjection)_Topside.GetSubComponent(Topside.TopsidesSubComponent.WaterInjection);
                if (waterInjection != null)
                {
                    QProperties properties = ((IQTechnicalEngine)waterInjection).Properties;
                    TopsideWaterInjection.DriverTypes pumpDriverType = (TopsideWaterInjection.DriverTypes)properties["DriverType"].ToInt();
                    VFDCoolerType vfdAdditionalCoolingMedium = (VFDCoolerType)properties["VFDCoolerType"].ToInt();

                    if ((pumpDriverType == TopsideWaterInjection.DriverTypes.ElectricVFD) &&
                        (vfdAdditionalCoolingMedium == VFDCoolerType.AirCooled))
                    {
                        // A tenth of the water injection pump weight. It is non-zero only for an
                        // electric VFD driver with air cooling.
                        additionalWeightTe = HVAC_PERCENTAGE_OF_PUMP_WEIGHT * properties["PumpWeight"].ToDouble(QUnitID.Mass_Tonnes);
                    }
                }
                return additionalWeightTe;
            }
        }

        /// <summary>
        /// Counterpart of the HVAC weight above. An electric VFD driver with water cooling sends 1
        /// - 0.952 = 0.048 of the rating from CalculateVfdPumpRating_MW to the cooling medium, so a
        /// 5 MW rating gives 0.24 MW. Any other driver or cooler type, or no water injection, gives
        /// 0.
        /// </summary>
        public double VfdAdditionalCoolingMedium_MW
        {
            get
            {
                const double VFD_PERCENTAGE_OF_PUMP_POWER = 0.952;
                double vfdAdditionalCoolingMedium_MW = 0.0;
                TopsideWaterInjection waterInjection = (TopsideWaterInjection)_Topside.GetSubComponent(Topside.TopsidesSubComponent.WaterInjection);
                if (waterInjection != null)
                {
                    QProperties properties = ((IQTechnicalEngine)waterInjection).Properties;
                    TopsideWaterInjection.DriverTypes pumpDriverType = (TopsideWaterInjection.DriverTypes)properties["DriverType"].ToInt();
                    VFDCoolerType vfdAdditionalCoolingMedium = (VFDCoolerType)properties["VFDCoolerType"].ToInt();

                    if ((pumpDriverType == TopsideWaterInjection.DriverTypes.ElectricVFD) &&
                        (vfdAdditionalCoolingMedium == VFDCoolerType.WaterCooled))
                    {
                        vfdAdditionalCoolingMedium_MW = (1.0 - VFD_PERCENTAGE_OF_PUMP_POWER) * waterInjection.CalculateVfdPumpRating_MW();
                    }
                }

                return vfdAdditionalCoolingMedium_MW;
            }
        }
        #endregion ITopsideUtilitiesAdapter members
    }
}
