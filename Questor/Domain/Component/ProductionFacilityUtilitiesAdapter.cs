using System;
using System.Collections.Generic;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.CustomEquipment;
using RalnoTo.Questor.Onshore;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>Adapter from the capacity list processing utilities required to measure/define facility size and power.</summary>
    public class ProductionFacilityUtilitiesAdapter : IProductionFacilityUtilitiesAdapter, ICompAdapter
    {
        private readonly ProductionFacility _ProductionFacility;
        private readonly IQTechnicalEngine _ProductionFacility_TE;

        public ProductionFacilityUtilitiesAdapter(ProductionFacility Component)
        {
            this._ProductionFacility = Component;
            this._ProductionFacility_TE = Component;
        }

        /// <summary> Utility to help do the simple getting of a property from a specified subcomponent type </summary>
        private double GetSubComponentValue(ProductionFacility.ProductionFacilitySubComponent subComponentType, string propertyName, QUnitID unit)
        {
            double result = 0;
            QFieldDevSubComponent subComponent = this._ProductionFacility.GetSubComponent(subComponentType);
            // The subcomponent must implement IQTechnicalEngine, or the as-cast yields null and
            // the indexer throws. NaN is passed through unchanged, so callers apply CheckForNaN
            // where needed.
            if (subComponent != null)
                result = (subComponent as IQTechnicalEngine).Properties[propertyName].ToDouble(unit);
            return result;
        }

        /// <summary>Some of the utilities are returning NaN if they haven't been evaluated.
        /// This will sort that out, returning zero if NaN</summary>
        private double CheckForNaN(double checkValue)
        {
            double result = 0.0;
            // NaN is the only value replaced. Infinities and negative numbers pass through
            // unchanged.
            if (!double.IsNaN(checkValue))
                result = checkValue;
            return result;
        }

        /// <summary>Retrieve the weight of custom equipment in tonnes for a given Treat As category.</summary>
        private double GetCustomEquipmentWeight_te(ProductionFacilityCustomEquipmentTreatAsOption category)
        {
            double result = 0.0;
            var customEquipmentContainer = (CustomEquipmentContainer)_ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.CustomEquipmentContainer);
            if (customEquipmentContainer != null)
            {
                // The category's enum option is passed as an int index into the container's
                // weights.
                result = customEquipmentContainer.GetWeight_te((int)category.EnumOption);
            }

            return result;
        }

        /// <summary>Helper to retrieve an area property from a subcomponent in m2 and turn NaN  into zero.</summary>
        private double AreaTryToDouble_m2(QFieldDevSubComponent Subcomponent, string PropertyName)
        {
            // Need the ' as IQTechnicalEngine' because down casting to QFieldDevSubComponent does not give access to the .Properties property - only IQTechnicalEngine gets that.
            double result = (Subcomponent as IQTechnicalEngine).Properties[PropertyName].ToDouble(QUnitID.Area_Square_metre);
            // An unevaluated area comes back as NaN and would poison the footprint sum. Mapping it
            // to zero keeps the total finite.
            if (Double.IsNaN(result))
                result = 0;
            return result;
        }

        private double FoundationAreaHeatExchangerTryToDouble_m2 (HeatExchanger heatExchanger)
        {
            double result = heatExchanger.FoundationAream2AllTrains;
            if (Double.IsNaN(result))
                result = 0;
            return result;
        }
        #region IProductionFacilityUtilitiesAdapter Members

        public int Terrain
        {
            get { return _ProductionFacility_TE.Properties["Terrain"].ToInt(); }
        }

        /// <summary>Returns AfterCooler Duty in MW based on GasCompression duty</summary>
        public double AfterCoolerDuty_MW
        {
            get { return GetSubComponentValue(ProductionFacility.ProductionFacilitySubComponent.GasCompression, "AftercoolerHeatDuty", QUnitID.Heat_duty_Megawatts); }
        }

        /// <summary>Atmospheric tank capacity (m3)</summary>
        public double AtmosphericStorageM3
        {
            get { return this._ProductionFacility.AtmosphericStorage_m3; }
        }

        /// <summary>Returns the total weight of CO2 Removal (placeholder)</summary>
        public double CO2WeightTe
        {
            get { return 0; }
        }

        /// <summary>Determines whether to include facility's compression-equipment weight in the total weight or not.</summary>
        public bool Compression
        {
            get { return (this._ProductionFacility as IQTechnicalEngine).Properties.Items("FunctionCompression").ToBoolean(); }
        }

        /// <summary>Determines whether to include facility's production weight in the total weight or not.</summary>
        public bool Production
        {
            get { return (this._ProductionFacility as IQTechnicalEngine).Properties.Items("FunctionProduction").ToBoolean(); }
        }

        /// <summary>Determines whether to include facility's manifolding weight in the total weight or not.</summary>
        public bool Manifolding
        {
            get { return (this._ProductionFacility as IQTechnicalEngine).Properties.Items("FunctionManifold").ToBoolean(); }
        }
        /// <summary>Returns if any FuelGas is needed</summary>
        public bool FuelGasRequired
        {
            get
            {
                QFieldDevComponent wis = this._ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.WaterInjection);
                // Checks return early on the first match. Order does not change the result, only
                // how much is evaluated.
                if (wis != null && ((wis as IQTechnicalEngine).Properties["DriverType"].ToInt() == (int)ProductionFacilityWaterInjection.DriverTypes.GasTurbine))
                    return true;
                // Product Export
                QFieldDevComponent pes = this._ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.ProductExport);
                if (pes != null)
                {
                    if (GetProductExportFuelGasRequired((ProductExport)pes, ProductType.Oil) == true)
                        return true;
                    if (GetProductExportFuelGasRequired((ProductExport)pes, ProductType.NGL) == true)
                        return true;
                    if (GetProductExportFuelGasRequired((ProductExport)pes, ProductType.LPG) == true)
                        return true;
                    if (GetProductExportFuelGasRequired((ProductExport)pes, ProductType.Gasoline) == true)
                        return true;
                    if (GetProductExportFuelGasRequired((ProductExport)pes, ProductType.Water) == true)
                        return true;
                    if (GetProductExportFuelGasRequired((ProductExport)pes, ProductType.OilAndWater) == true)
                        return true;
                }
                // Gas Compression
                QFieldDevComponent gce = this._ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.GasCompression);
                if (gce != null)
                {
                    GasCompression comp = (GasCompression)gce;
                    if (GetCompressionSystemFuelGasRequired(comp.GetCompressionSystem(GasCompression.GasCompressionSubType.FlashGasCompressor)) == true)
                        return true;
                    if (GetCompressionSystemFuelGasRequired(comp.GetCompressionSystem(GasCompression.GasCompressionSubType.ExportGasCompressor)) == true)
                        return true;
                    if (GetCompressionSystemFuelGasRequired(comp.GetCompressionSystem(GasCompression.GasCompressionSubType.InjectionGasCompressor)) == true)
                        return true;
                    if (GetCompressionSystemFuelGasRequired(comp.GetCompressionSystem(GasCompression.GasCompressionSubType.LiftGasCompressor)) == true)
                        return true;
                }
                // Power 
                QFieldDevComponent pwe = this._ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.Power);
                if (pwe != null)
                {
                    // Only gas turbine generation counts as a fuel gas user, and microturbines are
                    // not excluded here.
                    if ((pwe as IQTechnicalEngine).Properties["Type"].ToInt() == (int)PowerGenerationType.GenerationAndDistribution)
                        return true;
                }

                return false;
            }
        }

        private bool GetProductExportFuelGasRequired (ProductExport productExportSystem, ProductType product)
        {
            if (productExportSystem != null)
            {
                ProductExport.ProductExportQValueManager productExportQValueManager = new ProductExport.ProductExportQValueManager((productExportSystem as IQTechnicalEngine).Properties);
                // A product with no driver type set is treated as needing no fuel gas.
                if (productExportQValueManager.DriverTypeQValue(product).IsNull == false)
                {
                    int driverType = productExportQValueManager.DriverTypeQValue(product).ToInt();
                    // Every driver other than an electric motor is assumed to burn fuel gas.
                    if (driverType != (int)ProductExport.DriverType.Electric)
                        return true;
                }
            }
            return false;
        }

        private bool GetCompressionSystemFuelGasRequired(GasCompGeneral compressionSystem)
        {
            bool result = false;
            if (compressionSystem != null)
            {
                // Every compressor driver other than electric is taken to need fuel gas, including
                // steam turbines.
                if (compressionSystem.CompressorDriverType != GasCompression.DriverType.Electric)
                    result = true;
            }
            return result;
        }

        /// <summary> Returns heat duty of coolers in the oil process</summary>
        public double CrudeDutyCooling_MW
        {
            // Cooler duty may be stored as a negative heat flow, so its magnitude is reported.
            get { return Math.Abs(GetSubComponentValue(ProductionFacility.ProductionFacilitySubComponent.OilProcessing, "CoolerDuty", QUnitID.Heat_duty_Megawatts)); }
        }
        /// <summary>Returns the heat duty resulting from the cooling medium demand of the custom equipment. Returns 0 if there is no custom equipment container on the facility.</summary>
        public double CustomEquipmentCoolingMediumDuty_MW
        {
            get 
            {
                CustomEquipmentContainer customEquipmentContainer = (CustomEquipmentContainer)_ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.CustomEquipmentContainer);
                // No container means there is no custom equipment, so it contributes no cooling
                // demand.
                if (customEquipmentContainer == null)
                    return 0;

                return customEquipmentContainer.CoolingMediumDuty_MW;
            }
        }

        /// <summary>Returns the facility's design power (MW) - used to decide which powerphile will be chosen for this facility.  Includes a 50 percent margin.</summary>
        /// <remarks>Calculated as: 1.5 * (TotalDemand - Utilities_Demand - BaseLoad + 0.5).
        /// Micro turbine generators only supply a fixed amount of power to a facility regardless of power requirement.
        /// Therefore the function returns zero if the facility has a power generation system driven by micro turbines.</remarks>
        public double DesignPower_MW
        {
            get
            {
                double power = 0.0;
                ProductionFacilityPowerGeneration powerGeneration = this._ProductionFacility.PowerGeneration; // Power Generation system
                if (powerGeneration != null)
                {
                    QProperties properties = (powerGeneration as IQTechnicalEngine).Properties;
                    // Any power source other than gas turbines also leaves the design power at
                    // zero.
                    if (properties["Type"].ToInt() == (int)PowerGenerationType.GenerationAndDistribution) // Power is generated on-site by gas turbines
                    {
                        // Microturbines deliver a fixed output whatever the demand, so the design
                        // power stays zero for them.
                        if (powerGeneration.PowerGenerationAndDistribution.IsMicroturbine == false)
                        {
                            double TotalDemand = properties["RequirementTotalDemand"].ToDouble(QUnitID.Mechanical_power_Megawatts);
                            double UtilityDemand = properties["Utilities"].ToDouble(QUnitID.Mechanical_power_Megawatts);
                            double BaseLoad = properties["BaseLoad"].ToDouble(QUnitID.Mechanical_power_Megawatts);
                            // Worked example: TotalDemand 10, Utilities 2 and BaseLoad 3 give 10 -
                            // 2 - 3 + 0.5 = 5.5 MW, and the margin below raises this to 8.25 MW.
                            power = TotalDemand - UtilityDemand - BaseLoad + 0.5; // 0.5 is defined in code to increase the margin over the rounded up integer application of base load.
                            power *= 1.5; // Power requirements include a 50 percent design margin
                        }
                    }
                }
                return power;
            }
        }

        /// <summary>Returns weight of gasoline export pump, if any</summary>
        public double ExportPumpGasWeightTe
        {
            get
            {
                QFieldDevSubComponent sc = this._ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.ProductExport);
                double result = 0;
                if (sc != null)
                {
                    result = (sc as IQTechnicalEngine).Properties["Gasoline_PumpWeight"].ToDouble(QUnitID.Mass_Tonnes);
                }
                return CheckForNaN(result);
            }
        }

        /// <summary>Returns weight of LPG export pump, if any</summary>
        public double ExportPumpLPGWeightTe
        {
            get
            {
                QFieldDevSubComponent sc = this._ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.ProductExport);
                double result = 0;
                if (sc != null)
                {
                    result = (sc as IQTechnicalEngine).Properties["LPG_PumpWeight"].ToDouble(QUnitID.Mass_Tonnes);
                }
                return CheckForNaN(result);
            }
        }

        /// <summary>Returns weight of NGL export pump, if any</summary>
        public double ExportPumpNGLWeightTe
        {
            get
            {
                QFieldDevSubComponent sc = this._ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.ProductExport);
                double result = 0;
                if (sc != null)
                {
                    result = (sc as IQTechnicalEngine).Properties["NGL_PumpWeight"].ToDouble(QUnitID.Mass_Tonnes);
                }
                return CheckForNaN(result);
            }
        }

        /// <summary>Returns weight of crude export pump, if any, plus weight for pumps from custom equipment</summary>
        public double ExportPumpOilWeightTe
        {
            get
            {
                QFieldDevSubComponent sc = this._ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.ProductExport);
                double weightOil = 0;
                if (sc != null)
                {
                    weightOil = (sc as IQTechnicalEngine).Properties["Oil_PumpWeight"].ToDouble(QUnitID.Mass_Tonnes);
                }
                // Add the pump weight from custom equipment
                double weightFromCustomEquipment = GetCustomEquipmentWeight_te(ProductionFacilityCustomEquipmentBulks.GetByEnumOption(ProductionFacilityCustomEquipmentType.Pumps));
                weightOil += weightFromCustomEquipment;
                // NaN is checked after adding the custom pump weight, so a NaN pump weight drops
                // the custom weight too.
                return CheckForNaN(weightOil);
            }
        }

        /// <summary>Returns weight of oil+water export pump, if any</summary>
        public double ExportPumpOilAndWaterWeightTe
        {
            get
            {
                QFieldDevSubComponent sc = this._ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.ProductExport);
                double result = 0;
                if (sc != null)
                {
                    result = (sc as IQTechnicalEngine).Properties["OilAndWater_PumpWeight"].ToDouble(QUnitID.Mass_Tonnes);
                }
                return CheckForNaN(result);
            }
        }

        /// <summary>Returns weight of water export pump, if any</summary>
        public double ExportPumpWaterWeightTe
        {
            get
            {
                QFieldDevSubComponent sc = this._ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.ProductExport);
                double result = 0;
                if (sc != null)
                {
                    result = (sc as IQTechnicalEngine).Properties["Water_PumpWeight"].ToDouble(QUnitID.Mass_Tonnes);
                }
                return CheckForNaN(result);
            }
        }

        /// <summary>Returns weight of any manifolding equipment + accessories, if any, plus weights from custom equipment.</summary>
        public double FlowlineManifoldWeightTe
        {
            get 
            {
                double weightEquipment = 0;
                Manifolding manifold = (Manifolding)this._ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.Manifolding);

                if (manifold != null)
                {
                    weightEquipment += manifold.ManifoldsWeightTe;
                    weightEquipment += manifold.AccessoriesWeightTe;
                }

                // Add manifolding weights from custom equipment
                double weightFromCustomEquipment = GetCustomEquipmentWeight_te(ProductionFacilityCustomEquipmentBulks.GetByEnumOption(ProductionFacilityCustomEquipmentType.Manifolding));
                weightEquipment += weightFromCustomEquipment;

                return weightEquipment;
            }
        }

        /// <summary>Returns weight of Zinc Removal, if any</summary>
        public double GasProcZincWeightTe
        {
            get
            {
                double result = 0;
                QFieldDevSubComponent sc = this._ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.GasProcessing);
                if (sc != null)
                {
                    result = (sc as IQTechnicalEngine).Properties["AcidGasZincOxideBedWeight"].ToDouble(QUnitID.Mass_Tonnes);
                    result += (sc as IQTechnicalEngine).Properties["AcidGasZincOxideVesselWeight"].ToDouble(QUnitID.Mass_Tonnes);
                }
                return CheckForNaN(result);
            }
        }

        /// <summary> Returns MW electric power required for compression</summary>
        public double GasCompressionPowerElectric_MW
        {
            get { return GetSubComponentValue(ProductionFacility.ProductionFacilitySubComponent.GasCompression, "ElectricPower", QUnitID.Mechanical_power_Megawatts); }
        }

        /// <summary>Returns weight of Compression equipment</summary>
        public double GasCompressionWeightTe
        {
            get
            {
                double result = 0;
                if (_ProductionFacility.GasProcessing != null)
                {
                    // The membrane interstage compressor's weight is counted with compression
                    // equipment, not with gas processing.
                    IQTechnicalEngine co2MembraneInterstageCompression = _ProductionFacility.GasProcessing.CO2MembraneInterstageCompression as IQTechnicalEngine;
                    if (co2MembraneInterstageCompression != null)
                        result += co2MembraneInterstageCompression.Properties["TotalWeight"].ToDouble(QUnitID.Mass_Tonnes);
                }

                QFieldDevSubComponent sc = this._ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.GasCompression);
                // This checks that the TotalWeight property exists before reading it. The other
                // getters in this class index properties without such a check.
                if (sc != null && (sc as IQTechnicalEngine).Properties["TotalWeight"] != null)
                {
                    result += (sc as IQTechnicalEngine).Properties["TotalWeight"].ToDouble(QUnitID.Mass_Tonnes);
                }
                // Add any weight from custom equipment
                double weightFromCustomEquipment = GetCustomEquipmentWeight_te(ProductionFacilityCustomEquipmentBulks.GetByEnumOption(ProductionFacilityCustomEquipmentType.Compressors));
                result += weightFromCustomEquipment;

                // CheckForNaN runs after the custom equipment weight is added. A NaN in any part
                // therefore zeroes the whole total rather than just that part.
                return CheckForNaN(result);
            }
        }

        /// <summary> Returns the MW power resulting from the gas compressions demand (not weight to resulting from coal fired systems)</summary>
        public double GasCompressionPower_MW
        {
            get 
            {
                // Unlike most totals in this class, this sum is not passed through CheckForNaN, so
                // a NaN from any compressor reaches the caller.
                double result = 0;
                if(_ProductionFacility.GasProcessing != null)
                {
                    // The CO2 membrane interstage compressor sits under gas processing, not gas
                    // compression, so it is added separately.
                    result += GetCompressionNonElectricPower_MW(_ProductionFacility.GasProcessing.CO2MembraneInterstageCompression);
                }
                GasCompression gasCompression = (GasCompression)this._ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.GasCompression);
                if (gasCompression != null)
                {
                    result += GetCompressionNonElectricPower_MW(gasCompression.FlashGas());
                    result += GetCompressionNonElectricPower_MW(gasCompression.ExportGas());
                    result += GetCompressionNonElectricPower_MW(gasCompression.LiftGas());
                    result += GetCompressionNonElectricPower_MW(gasCompression.InjectionGas());
                }

                return result;
            }
        }

        /// <summary>Method to decide what value for the gas compression power to return based on the compressor driver</summary>
        private double GetCompressionNonElectricPower_MW(GasCompGeneral compressionSystem)
        {
            double result = 0;
            if (compressionSystem != null)
            {
                QProperties properties = (compressionSystem as IQTechnicalEngine).Properties;
                // A new driver type must be added to this switch, or computing
                // GasCompressionPower_MW throws ArgumentOutOfRangeException.
                switch (compressionSystem.CompressorDriverType) 
                {
                    case (GasCompression.DriverType.GasEngine):
                        // Gas engines are charged at their derated power, while steam turbines
                        // below are charged at their nominal power.
                        result = properties["DeratedPower"].ToDouble(QUnitID.Mechanical_power_Megawatts);
                        break;
                    case (GasCompression.DriverType.Turbine):
                        result = properties["Power"].ToDouble(QUnitID.Mechanical_power_Megawatts);
                        break;
                    case (GasCompression.DriverType.Electric):
                        // Electric drivers are counted in the electric generation demand, and
                        // adding them here would count them twice.
                        result = (0.0); // Nothing to return as the power is from electric power generation - account for this power in electric power generation system
                        break;
                    default:
                        throw new ArgumentOutOfRangeException("CompressorDriverType", compressionSystem.CompressorDriverType, "Unknown compressor driver type in GetCompressionNonElectricPower_MW");
                }
            }
            return result;
        }

        /// <summary>Returns weight of Gas Metering if any</summary>
        public double GasMeteringWeightTe
        {
            get
            {
                double result = 0;
                QFieldDevSubComponent sc = this._ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.GasProcessing);
                if (sc != null)
                {
                    result = (sc as IQTechnicalEngine).Properties["MeteringWeight"].ToDouble(QUnitID.Mass_Tonnes);
                }
                return CheckForNaN(result);
            }
        }

        /// <summary> Returns MW power resulting from the gas processings demand(not weight (to resulting from coal fired systems))</summary>
        public double GasProcessingPower_MW
        {
            get { return GetSubComponentValue(ProductionFacility.ProductionFacilitySubComponent.GasProcessing, "TotalPower", QUnitID.Mechanical_power_Megawatts); }

        }

        /// <summary>Returns GasProcessing subcomponent WaterCoolerDuty in MW</summary>
        public double GasProcessingWaterCoolerDuty_MW
        {
            // Abs is applied for the same reason as for CrudeDutyCooling_MW, giving a positive
            // duty.
            get { return Math.Abs(GetSubComponentValue(ProductionFacility.ProductionFacilitySubComponent.GasProcessing, "WaterCoolerDuty", QUnitID.Heat_duty_Megawatts)); }
        }

        /// <summary> Cooling medium demand in MW</summary>
        public double GasProcessingSulphurPlantCoolingDuty_MW
        {
            get { return this._ProductionFacility?.GasProcessing?.SulphurRemoverUnit()?.Plant?.CoolingMedium_MW ?? 0; }
        }

        /// <summary>Returns weight of Amine Solvent for acid gas removal, if any</summary>
        public double GasProcAmineWeightTe
        {
            get
            {
                double result = 0;
                QFieldDevSubComponent sc = this._ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.GasProcessing);
                if (sc != null)
                {
                    result = (sc as IQTechnicalEngine).Properties["AcidGasAminePhysicalSolvWeight"].ToDouble(QUnitID.Mass_Tonnes);
                }
                return CheckForNaN(result);
            }
        }

        /// <summary>Returns weight of cooling, if any</summary>
        public double GasProcCoolWeightTe
        {
            get
            {
                double result = 0;
                QFieldDevSubComponent sc = this._ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.GasProcessing);
                if (sc != null)
                {
                    result = (sc as IQTechnicalEngine).Properties["WaterCoolerWeight"].ToDouble(QUnitID.Mass_Tonnes);
                }
                return CheckForNaN(result);
            }
        }

        /// <summary>Returns the weight of the Assets Mercury Removal Unit contribution to the capacity list weight</summary>
        public double GasProcMercuryRemovalWeightTe
        {
            get 
            {
                return this._ProductionFacility.GasProcessing?.MercuryRemoverUnit()?.Weight_te ?? 0;
            }
        }

        /// <summary>Returns weight of CO2 Membrane Heater if any</summary>
        public double GasProcCO2MembraneHeaterWeightTe
        {
            get
            {
                double result = 0;
                QFieldDevSubComponent sc = this._ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.GasProcessing);
                if (sc != null)
                {
                    result = ((GasProcessing)sc).CO2MembraneHeaterWeightTe;
                }
                return CheckForNaN(result);
            }
        }

        /// <summary>Returns weight of gas dehydration, if any</summary>
        public double GasProcDehyWeightTe
        {
            get
            {
                double result = 0;
                QFieldDevSubComponent sc = this._ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.GasProcessing);
                if (sc != null)
                {
                    result += (sc as IQTechnicalEngine).Properties["DehyMolecularSieveBedWeight"].ToDouble(QUnitID.Mass_Tonnes);
                    result += (sc as IQTechnicalEngine).Properties["DehyMolecularSieveVesselWeight"].ToDouble(QUnitID.Mass_Tonnes);
                }
                return CheckForNaN(result);
            }
        }

        /// <summary>Returns weight of glycol, if any</summary>
        public double GasProcGlycolWeightTe
        {
            get
            {
                double result = 0;
                QFieldDevSubComponent sc = this._ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.GasProcessing);
                if (sc != null)
                {
                    result = (sc as IQTechnicalEngine).Properties["DehyGlycolWeight"].ToDouble(QUnitID.Mass_Tonnes);
                }
                return CheckForNaN(result);
            }
        }

        /// <summary>Returns weight of LPG Removal, if any</summary>
        public double GasProcLPGWeightTe
        {
            get
            {
                double result = 0;
                QFieldDevSubComponent sc = this._ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.GasProcessing);
                if (sc != null)
                {
                    result = (sc as IQTechnicalEngine).Properties["StabiliserWeight"].ToDouble(QUnitID.Mass_Tonnes);
                }
                // Add stabilisers weight from custom equipment
                double weightFromCustomEquipment = GetCustomEquipmentWeight_te(ProductionFacilityCustomEquipmentBulks.GetByEnumOption(ProductionFacilityCustomEquipmentType.Columns));
                result += weightFromCustomEquipment;

                return CheckForNaN(result);
            }
        }

        /// <summary>Returns weight of LTS if any</summary>
        public double GasProcLTSWeightTe
        {
            get
            {
                double result = 0;
                QFieldDevSubComponent sc = this._ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.GasProcessing);
                if (sc != null)
                {
                    result = (sc as IQTechnicalEngine).Properties["DewpointLTSExchangerWeight"].ToDouble(QUnitID.Mass_Tonnes);
                }
                return CheckForNaN(result);
            }
        }

        /// <summary>Returns weight of Molecular Sieve dehydration, if any</summary>
        public double GasProcMoleWeightTe
        {
            get
            {
                double result = 0;
                QFieldDevSubComponent sc = this._ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.GasProcessing);
                if (sc != null)
                {
                    result = (sc as IQTechnicalEngine).Properties["DehyMolecularSieveVesselWeight"].ToDouble(QUnitID.Mass_Tonnes);
                    result += (sc as IQTechnicalEngine).Properties["DehyMolecularSieveBedWeight"].ToDouble(QUnitID.Mass_Tonnes);
                }
                return CheckForNaN(result);
            }
        }

        /// <summary>Returns weight of NGL Removal, if any</summary>
        public double GasProcNGLWeightTe
        {
            get
            {
                double result = 0;
                QFieldDevSubComponent sc = this._ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.GasProcessing);
                if (sc != null)
                {
                    result = (sc as IQTechnicalEngine).Properties["DeethaniserWeight"].ToDouble(QUnitID.Mass_Tonnes);
                }
                return CheckForNaN(result);
            }
        }

        /// <summary>Returns weight of Refrigeration and Joule-Thomson, if any</summary>
        public double GasProcReFridgeWeightTe
        {
            get
            {
                double result = 0;
                QFieldDevSubComponent sc = this._ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.GasProcessing);
                if (sc != null)
                {
                    result = (sc as IQTechnicalEngine).Properties["DewpointRefrigerationWeight"].ToDouble(QUnitID.Mass_Tonnes);
                }
                return CheckForNaN(result);
            }
        }

        /// <summary>Returns weight of any gas Separation, if any</summary>
        // There is no tonnage Separation in the Gas Processing component so return 0.0
        public double GasProcSepWeightTe
        {
            get { return 0.0; }
        }

        /// <summary>Returns weight of any gas Sulphur Removal, if any</summary>
        public double GasProcSulphurWeightTe
        {
            get
            {
                double result = 0;
                double result1 = 0;
                QFieldDevSubComponent sc = this._ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.GasProcessing);
                if (sc != null)
                {
                    result = (sc as IQTechnicalEngine).Properties["SulphurRemoverWeight"].ToDouble(QUnitID.Mass_Tonnes);
                    result1 = (sc as IQTechnicalEngine).Properties["IncinerationWeight"].ToDouble(QUnitID.Mass_Tonnes);
                }
                // Each part is NaN-checked separately, so an unevaluated incinerator does not hide
                // the sulphur remover weight.
                return CheckForNaN(result) + CheckForNaN(result1);
            }
        }

        /// <summary>Returns weight of Tail Gas, if any</summary>
        public double GasProcTailGasWeightTe
        {
            get
            {
                double result = 0;
                QFieldDevSubComponent sc = this._ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.GasProcessing);
                if (sc != null)
                {
                    result = (sc as IQTechnicalEngine).Properties["TailGasUnitWeight"].ToDouble(QUnitID.Mass_Tonnes);
                }
                return CheckForNaN(result);
            }
        }

        /// <summary>Returns the weight of gas processings sulphur plant</summary>
        public double GasProcSulphurPlantWeightTe
        {
            get 
            {
                return this._ProductionFacility?.GasProcessing?.SulphurRemoverUnit()?.Plant?.TotalWeight_te ?? 0;
            }
        }

        /// <summary>Returns weight of Turbo Expander if any</summary>
        public double GasProcTurboWeightTe
        {
            get
            {
                double result = 0;
                QFieldDevSubComponent sc = this._ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.GasProcessing);
                if (sc != null)
                {
                    result = (sc as IQTechnicalEngine).Properties["DewpointTurboExpanderWeight"].ToDouble(QUnitID.Mass_Tonnes);
                }
                return CheckForNaN(result);
            }
        }

        /// <summary>Returns total heating required in Oil Process, Gas Process and any custom equipment containers, in MW</summary>
        public double HeatingDuty_MW
        {
            get
            {
                double result = 0;
                result += GetSubComponentValue(ProductionFacility.ProductionFacilitySubComponent.OilProcessing, "HeaterDuty", QUnitID.Heat_duty_Megawatts);
                result += GetSubComponentValue(ProductionFacility.ProductionFacilitySubComponent.OilProcessing, "StabiliserDuty", QUnitID.Heat_duty_Megawatts);
                result += GetSubComponentValue(ProductionFacility.ProductionFacilitySubComponent.GasProcessing, "UtilityHeatingMediumDuty", QUnitID.Heat_duty_Megawatts);

                // Add heating medium demands from custom equipment
                var customEquipmentContainer = (CustomEquipmentContainer)_ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.CustomEquipmentContainer);
                if (customEquipmentContainer != null)
                {
                    result += customEquipmentContainer.HeatingMediumDuty_MW;
                }

                return result;
            }
        }

        /// <summary> Returns weight of liquid export tanks and export pumps, if any.</summary> 
        public double LiquidExportWeightTe
        {
            get
            {
                double result = 0;
                // No weights available as yet
                this._ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.ProductExport);
                return CheckForNaN(result);
            }
        }

        /// <summary>Returns weight required for N2 productions (placeholder)</summary>
        public double N2ProdWeightTe
        {
            get { return 0; }
        }

        /// <summary>Returns MW power required for product export pumps with non-electric drivers</summary>
        public double ProductExportPumps_MW
        {
            get
            {
                double TotalPumpPower = 0;
                TotalPumpPower += GetExportPumpNonElectricPower_kW(ProductType.Oil);
                TotalPumpPower += GetExportPumpNonElectricPower_kW(ProductType.LPG);
                TotalPumpPower += GetExportPumpNonElectricPower_kW(ProductType.NGL);
                TotalPumpPower += GetExportPumpNonElectricPower_kW(ProductType.Gasoline);
                TotalPumpPower += GetExportPumpNonElectricPower_kW(ProductType.OilAndWater);
                TotalPumpPower += GetExportPumpNonElectricPower_kW(ProductType.Water);
                // Worked example: 1500 kW in total gives 1.5 MW.
                return TotalPumpPower / 1000; // Convert from KW to MW
            }
        }

        /// <summary>Returns the power demand of a product export pump that is not driven by an electric motor, otherwise zero.
        /// The larger of the total pump power and the derated power is used.</summary>
        private double GetExportPumpNonElectricPower_kW(ProductType productType)
        {
            double result = 0;
            ProductExport productExport = (ProductExport)_ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.ProductExport);
            // Products absent from the export system contribute nothing, even when a driver type
            // is stored for them.
            if (productExport != null && productExport.IsProductPresent(productType) == true)
            {
                if (productExport.QValueManager.DriverTypeQValue(productType).ToInt() != (int)ProductExport.DriverType.Electric)
                {
                    double TotalPumpPower = productExport.QValueManager.TotalPumpPowerQValue(productType).ToDouble(QUnitID.Mechanical_power_Kilowatts);
                    double DeratedPower = productExport.QValueManager.DeratedPowerQValue(productType).ToDouble(QUnitID.Mechanical_power_Kilowatts);
                    // The larger of the two values is taken so that the demand is never
                    // understated. For example, 800 kW total against 900 kW derated gives 900 kW.
                    result = Math.Max(TotalPumpPower, DeratedPower);
                }
            }
            return result;
        }

        /// <summary>Returns weight of a flash-cool, if any plus weights for HEX's from custom equipment</summary>
        public double OilProcFFCoolWeightTe
        {
            get 
            {
                double result = 0;
                QFieldDevSubComponent sc = this._ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.OilProcessing);
                if (sc != null)
                {
                    result = (sc as IQTechnicalEngine).Properties["FFCoolerWeight"].ToDouble(QUnitID.Mass_Tonnes);
                }
                // Add HEX-FinFan weights from custom equipment
                double weightFromCustomEquipment = GetCustomEquipmentWeight_te(ProductionFacilityCustomEquipmentBulks.GetByEnumOption(ProductionFacilityCustomEquipmentType.HeatExchangersFinFan));
                result += weightFromCustomEquipment;

                return CheckForNaN(result);
            }
        }

        /// <summary>Returns weight of a SAT cool, if any</summary>
        public double OilProcSATCoolWeightTe
        {
            get
            {
                double result = 0;
                QFieldDevSubComponent sc = this._ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.OilProcessing);
                if (sc != null)
                {
                    result = (sc as IQTechnicalEngine).Properties["SATCoolerWeight"].ToDouble(QUnitID.Mass_Tonnes);
                }
                // Add HEX-SAT weights from custom equipment
                double weightFromCustomEquipment = GetCustomEquipmentWeight_te(ProductionFacilityCustomEquipmentBulks.GetByEnumOption(ProductionFacilityCustomEquipmentType.HeatExchangersShellAndTube));
                result += weightFromCustomEquipment;

                return CheckForNaN(result);
            }
        }

        /// <summary>Returns weight of a PHE cool, if any</summary>
        public double OilProcPHECoolWeightTe
        {
            get 
            {
                double result = GetSubComponentValue(ProductionFacility.ProductionFacilitySubComponent.OilProcessing, "PHECoolerWeight", QUnitID.Mass_Tonnes);
                return CheckForNaN(result);
            }
        }

        /// <summary>Returns weight of a dehydration tank, if any</summary>
        public double OilProcDehyTankWeightTe
        {
            get
            {
                double result = 0;
                QFieldDevSubComponent sc = this._ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.OilProcessing);
                if (sc != null)
                {
                    result = (sc as IQTechnicalEngine).Properties["DehydrationWeight"].ToDouble(QUnitID.Mass_Tonnes);
                }
                return CheckForNaN(result);
            }
        }

        /// <summary>Returns weight of a dehydration vessel, if any</summary>
        public double OilProcDehyVesselWeightTe
        {
            get
            {
                double result = 0;
                QFieldDevSubComponent sc = this._ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.OilProcessing);
                if (sc != null)
                {
                    result = (sc as IQTechnicalEngine).Properties["DehydrationWeight"].ToDouble(QUnitID.Mass_Tonnes);
                }
                return CheckForNaN(result);
            }
        }

        /// <summary>Returns weight of a desalting tank, if any</summary>
        public double OilProcDesaltTankWeightTe
        {
            get
            {
                double result = 0;
                QFieldDevSubComponent sc = this._ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.OilProcessing);
                if (sc != null)
                {
                    result = (sc as IQTechnicalEngine).Properties["DesalterWeight"].ToDouble(QUnitID.Mass_Tonnes);
                }
                return CheckForNaN(result);
            }
        }

        /// <summary>Returns weight of a desalting vessel, if any</summary>
        public double OilProcDesaltVesselWeightTe
        {
            get
            {
                double result = 0;
                QFieldDevSubComponent sc = this._ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.OilProcessing);
                if (sc != null)
                {
                    result = (sc as IQTechnicalEngine).Properties["DesalterWeight"].ToDouble(QUnitID.Mass_Tonnes);
                }
                return CheckForNaN(result);
            }
        }

        /// <summary>Returns weight of a SAT heating, if any</summary>
        public double OilProcSATHeatWeightTe
        {
            get
            {
                double result = 0;
                QFieldDevSubComponent sc = this._ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.OilProcessing);
                if (sc != null)
                {
                    result = (sc as IQTechnicalEngine).Properties["SATHeaterWeight"].ToDouble(QUnitID.Mass_Tonnes);
                }
                return CheckForNaN(result);
            }
        }
        /// <summary>Returns weight of a PHE heating, if any</summary>
        public double OilProcPHEHeatWeightTe
        {
            get
            {
                double result = GetSubComponentValue(ProductionFacility.ProductionFacilitySubComponent.OilProcessing, "PHEHeaterWeight", QUnitID.Mass_Tonnes);
                return CheckForNaN(result);
            }
        }

        /// <summary>Returns weight of separation vessels, if any plus weights from custom equipment.</summary>
        public double OilProcSepWeightTe
        {
            get
            {
                double result = 0;
                QFieldDevSubComponent sc = this._ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.OilProcessing);
                if (sc != null)
                {
                    result = (sc as IQTechnicalEngine).Properties["SeparationWeight"].ToDouble(QUnitID.Mass_Tonnes);
                }

                // Add any weight from custom equipment
                double weightFromCustomEquipment = GetCustomEquipmentWeight_te(ProductionFacilityCustomEquipmentBulks.GetByEnumOption(ProductionFacilityCustomEquipmentType.Vessels));
                result += weightFromCustomEquipment;

                return CheckForNaN(result);
            }
        }

        /// <summary>Returns the facilities power generation equipment weight</summary>
        public double PowerGenWeightTe
        {
            get 
            {
                double result = 0;
                ProductionFacilityPowerGeneration powerGeneration = this._ProductionFacility.PowerGeneration;
                if (powerGeneration != null)
                    result = (powerGeneration.PowerGenerationAndDistribution as IQTechnicalEngine).Properties["WeightGeneratorSet"].ToDouble(QUnitID.Mass_Tonnes);

                return CheckForNaN(result);
            }
        }

        /// <summary>Returns weight of pressurised NGL and LPG storage, if any</summary>
        public double PressureStorageWeightTe
        {
            get 
            {
                IQTechnicalEngine productStorage = (IQTechnicalEngine)this._ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.ProductStorage);
                if (productStorage != null)
                {
                    double lpgWeight = productStorage.Properties["NGLStorageWeight"].ToDouble(QUnitID.Mass_Tonnes);
                    // The two reads are summed, so the swapped labels do not change the returned
                    // weight. The sum is not NaN-checked, though.
                    double nglWeight = productStorage.Properties["LPGStorageWeight"].ToDouble(QUnitID.Mass_Tonnes);
                    return lpgWeight + nglWeight;
                }
                else
                    return 0;
            }
        }

        /// <summary>Returns weight required for steam productions (placeholder)</summary>
        public double SteamProdWeightTe
        {
            get { return 0; }
        }

        /// <summary>Returns weight of equipment for removing/disposing waste water, if any</summary>
        public double WaterDisposalWeightTe
        {
            get
            {
                QFieldDevSubComponent sc = this._ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.ProducedWater);
                double result = 0;
                if (sc != null)
                {
                    result = (sc as IProductionFacilityProducedWater).TotalEquipmentWeightTe;
                }
                return CheckForNaN(result);
            }
        }

        /// <summary>Returns MW power required for water injection when the pumps are not electrically driven</summary>
        public double WaterInjectionPower_MW
        {
            get
            {
                double result = 0;
                // The cast throws if the WaterInjection slot holds a different type. It does not
                // return null.
                ProductionFacilityWaterInjection production = (ProductionFacilityWaterInjection)_ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.WaterInjection);
                if (production != null)
                {
                    QProperties prop = (production as IQTechnicalEngine).Properties;
                    var driverType = prop["DriverType"];
                    // The electric-driver test is delegated to the water injection class, so all
                    // electric driver variants are excluded from non-electric power.
                    if (!ProductionFacilityWaterInjection.IsElectricDriver(driverType))
                        result = prop["PumpDuty"].ToDouble(QUnitID.Mechanical_power_Megawatts);
                }
                return result;
            }
        }

        /// <summary>Returns weight of water injection equipment, if any</summary>
        public double WaterInjectionWeightTe
        {
            get
            {
                QFieldDevSubComponent sc = this._ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.WaterInjection);
                double result = 0;
                if (sc != null)
                {
                    result = (sc as IQTechnicalEngine).Properties["TotalWeight"].ToDouble(QUnitID.Mass_Tonnes);
                }
                return CheckForNaN(result);
            }
        }
        public bool IsMicroturbineUsed
        {
            get
            {
                // A facility without a Power subcomponent reports false, in line with the other
                // members, which fall back to zero.
                ProductionFacilityPowerGeneration powerGeneration = this._ProductionFacility.PowerGeneration;
                return powerGeneration != null && powerGeneration.PowerGenerationAndDistribution.IsMicroturbine;
            }
        }

        /// <summary>return the total floor area of all of the facility's process equipment within their housings in m2</summary>
        public double FootprintAreaSqM
        {
            get
            {
                double footPrint = 0;
                // Only OilProcessing and GasProcessing children are walked here. Storage and
                // manifolding areas are added after the loop from facility-level values.
                foreach (QFieldDevSubComponent sc in _ProductionFacility.SubProject.SubComponents)
                {
                    #region OilProcessing
                    if (sc is OilProcessing)
                    {
                        foreach (QFieldDevSubComponent subSc in (sc as OilProcessing).SubProject.SubComponents)
                        {
                            QProperties prop = (subSc as IQTechnicalEngine).Properties;
                            // Desalter-Dehydrators
                            if (subSc is DesaltingDehydrator)
                            {
                                // Get area for one unit
                                double foundationArea = AreaTryToDouble_m2(subSc, "FoundationArea");
                                // Multiply by the number of units
                                int numberOfTrains = prop["NumberOfTrains"].ToInt();
                                // The foundation area covers a single unit, so it is scaled by the
                                // train count. For example, 40 m2 with 3 trains adds 120 m2.
                                footPrint += (foundationArea * numberOfTrains);
                            }
                            // Dehydrators
                            else if (subSc is Dehydrator)
                            {
                                // Get area for one unit
                                double foundationArea = AreaTryToDouble_m2(subSc, "FoundationArea");
                                // Multiply by the number of units
                                int numberOfTrains = prop["NumberOfTrains"].ToInt();
                                footPrint += (foundationArea * numberOfTrains);
                            }
                            // Stabilisers
                            else if (subSc is ReboiledStabiliser)
                            {
                                // Get area for one unit
                                double foundationArea = AreaTryToDouble_m2(subSc, "FoundationArea");
                                // Multiply by the number of units
                                int numberOfTrains = prop["NumberOfTrains"].ToInt();
                                footPrint += (foundationArea * numberOfTrains);
                            }
                            // Separators
                            else if (subSc as Separator != null)
                            {
                                footPrint += (subSc as Separator).TotalFoundationArea_m2;
                            }
                            // Heat Exchangers
                            else if (subSc is HeatExchanger)
                            {
                                // This helper turns a NaN foundation area into zero, so one
                                // unevaluated exchanger cannot make the whole footprint NaN.
                                footPrint += FoundationAreaHeatExchangerTryToDouble_m2(subSc as HeatExchanger);
                            }
                        }
                    }
                    #endregion OilProcessing

                    #region GasProcessing
                    else if (sc is GasProcessing)
                    {
                        foreach (QFieldDevSubComponent subSc in (sc as GasProcessing).SubProject.SubComponents)
                        {
                            // Sulphur Remover
                            if (subSc as SulphurRemover != null)
                            {
                                footPrint += AreaTryToDouble_m2(subSc, "SulphurRemovalArea");
                                footPrint += AreaTryToDouble_m2(subSc, "TailGasUnitArea");
                                footPrint += AreaTryToDouble_m2(subSc, "IncineratorUnitArea");
                                // The plant area is added on top of the three named unit areas. A
                                // missing Plant contributes zero.
                                footPrint += ((subSc as SulphurRemover)?.Plant?.TotalFootprintArea_m2 ?? 0);
                            }
                            // MercuryRemoval
                            else if (subSc as MercuryRemover != null)
                            {
                                footPrint += (subSc as MercuryRemover)?.FootprintArea_m2 ?? 0;
                            }
                            // AcidGas Removal
                            else if (subSc is AcidGasRemover)
                            {
                                footPrint += AreaTryToDouble_m2(subSc, "SweeteningContactorArea");
                                footPrint += AreaTryToDouble_m2(subSc, "SweeteningInletScrubberArea");
                                footPrint += AreaTryToDouble_m2(subSc, "SweeteningRegenerationArea");
                                footPrint += AreaTryToDouble_m2(subSc, "ZincOxideVesselArea");
                                footPrint += AreaTryToDouble_m2(subSc, "ZincOxideOutletArea");
                            }
                            // Heat Exchangers
                            else if (subSc is HeatExchanger)
                            {
                                footPrint += FoundationAreaHeatExchangerTryToDouble_m2(subSc as HeatExchanger);
                            }
                            // Deethaniser
                            else if (subSc is Deethaniser)
                            {
                                footPrint += AreaTryToDouble_m2(subSc, "TotalArea");
                            }
                            // Gas Dehydrator
                            else if (subSc is GasDehydrator)
                            {
                                footPrint += AreaTryToDouble_m2(subSc, "AdsorberArea");
                                footPrint += AreaTryToDouble_m2(subSc, "ContactorArea");
                                footPrint += AreaTryToDouble_m2(subSc, "MolSieveRegenerationArea");
                                footPrint += AreaTryToDouble_m2(subSc, "RegenerationArea");
                                footPrint += AreaTryToDouble_m2(subSc, "ScrubberArea");
                            }
                            // Dewpoint Control
                            else if (subSc is DewpointControl)
                            {
                                footPrint += AreaTryToDouble_m2(subSc, "LTS1_Area");
                                footPrint += AreaTryToDouble_m2(subSc, "LTS2_Area");
                                footPrint += AreaTryToDouble_m2(subSc, "RefrigeratorArea");
                                footPrint += AreaTryToDouble_m2(subSc, "TurboExpanderArea");
                            }
                            // Stabiliser
                            else if (subSc is GasStabiliser)
                            {
                                footPrint += AreaTryToDouble_m2(subSc, "TotalArea");
                            }
                        } 
                    }
                    #endregion GasProcessing
                }
                // Add facility included storage options
                footPrint += _ProductionFacility.AtmosphericStorage_m2;
                footPrint += _ProductionFacility.PressurisedStorageArea_m2;

                // Add manifolding equipment or facility included manifolding
                Manifolding manifold = (Manifolding)this._ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.Manifolding); // May or may not exist.
                if (manifold != null)
                {
                    footPrint += manifold.TotalArea_m2;
                }
                return footPrint;
            }
        }

        /// <summary>Sum of the production flow for steam generation over the attached wellpad groups.</summary>
        public double OilCapacityForSteamGeneration_m3day
        {
            // Sum over an empty sequence is zero, so a facility with no inbound wellpad groups
            // reports zero flow.
            get { return _ProductionFacility.InboundLinks.OfType<IComponentWellpadGroup>().Sum(w => { return w.ProductionFlowForSteamGeneration_m3day(_ProductionFacility.ID); }); }
        }

        public double ReservoirPressure_bara
        {
            get { return _ProductionFacility_TE.Properties["ReservoirPressure"].ToDouble(QUnitID.Pressure_Bars_absolute); }
        }

        /// <summary>Highest steam injection target pressure of the attached wellpad groups, zero if there are none.</summary>
        public double SteamInjectionTargetPressure_bara
        {
            get 
            {
                IEnumerable<IComponentWellpadGroup> wellpads = _ProductionFacility.InboundLinks.OfType<IComponentWellpadGroup>();

                // Max on an empty sequence throws, so the Any check is what makes zero the result
                // when no wellpad groups are linked.
                return wellpads.Any()
                  ? wellpads.Max(w => { return w.SteamInjectionTargetPressure_bara(_ProductionFacility.ID); })
                  : 0;
            } 
        }

        public double AmbientWaterTemperature_degC
        {
            get { return _ProductionFacility.Adapter.AmbientWaterTemperature_degC; }
        }

        public double ProducedWaterTemperature_degC
        {
            get
            {
                OilProcessing oilProcessing = _ProductionFacility.ProductionFacilityOilProcessing;
                if (oilProcessing != null)
                {
                    Separator firstProductionSeparator = oilProcessing.FirstProductionSeparator();
                    if (firstProductionSeparator != null)
                    {
                        return firstProductionSeparator.WaterStream.Temperature;
                    }
                    else
                        return 25;
                }
                else
                    return 25;
            }
        }

        public ProductionFacility ProductionFacility
        {
            get { return _ProductionFacility; }
        }

        #endregion IProductionFacilityUtilitiesAdapter Members
        #region CoolingDutyCalculations
        /// <summary>Return the amount of additional heat due to inefficiencies introduced by the use of a variable frequency drive.</summary>
        public double VfdAdditionalCoolingMedium_MW
        {
            get
            {
                // The following value is given in pg 291 of ISO 13631, 2002 (E), and also in draft revision, 2007
                double estimatedVariableFrequencyEfficiency_AssumedNotDerated = 0.952;

                double result = 0;
                ProductionFacilityWaterInjection pwi = (ProductionFacilityWaterInjection)_ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.WaterInjection);
                if (pwi != null)
                {
                    QProperties prop = (pwi as IQTechnicalEngine).Properties;
                    // The stored driver and cooler codes are cast straight to enums, so an
                    // unrecognised code gives an undefined enum value that matches neither test
                    // below, and the result stays zero.
                    ProductionFacilityWaterInjection.DriverTypes DriverType = (ProductionFacilityWaterInjection.DriverTypes)prop["DriverType"].ToInt();
                    VFDCoolerType coolerType = (VFDCoolerType)prop["VFDCoolerType"].ToInt();
                    // Only an electric VFD driver whose losses go to the cooling medium adds duty
                    // here. Any other driver or cooler type leaves the result at zero.
                    if (DriverType == ProductionFacilityWaterInjection.DriverTypes.ElectricVFD && coolerType == VFDCoolerType.WaterCooled)
                    {
                        //In the original definitions of the order of operations, this was 0.96 x BrakePower.  The brakepower was estimated from the pump speed, which was assumed to be 80%.
                        // Consequently this means that the motor is sized on the assumption of operating at 80% speed, and hence consuming only 51.2% of its normal rating 
                        // The observation is then that for a 2000 kW brake power pump needing a 2580 kw power hungry motor, the derating factor was 423.  
                        // From experimentation, the derating factor appears to be multiplied by the pump rating, not the brakepower requirement.  At least, this gives comparable derating factors to the spreadsheet.
                        // Therefore, the factor of 0.96 is not applied to the brake power calculation, but simply to the rated power.
                        result = (1 - estimatedVariableFrequencyEfficiency_AssumedNotDerated) * pwi.GetPumpRatingForVFDSelection_MW();
                    }
                }
                return result;
            }
        }
        #endregion CoolingDutyCalculations
    }
}
