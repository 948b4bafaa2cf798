/*
 * Answers the power-requirements interface for one Topside. Each property is worked out afresh on
 * every read, and nothing is cached. Values come from four places: the topside's subcomponents
 * (through GetSubComponent or GetQuantityFromSubComponent), the topside's own property set, the
 * topside's Adapter, and its inbound links. Most properties return 0 when the subcomponent or
 * quantity they need is absent. Electric pump loads go through
 * GetElectricalLoadFromMechanicalDuty_MW. Downhole ESP power comes from a recursive walk of
 * inbound links in InspectConnectedComponent.
 */
using System;
using System.Linq;
using RalnoTo.Common.Persistence.Attribute.Xml;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Excluded from XML persistence; the adapter is rebuilt from its Topside.
    /// </summary>
    [XmlDefaultAttribute(Ignore = true)]
    internal class TopsidesPowerRequirementsAdapter : SubComponentDataAdapter, IPowerRequirementsAdapter
    {
        /// <summary>
        /// Only the IContainerComponent constructor sets this field, and every read goes through
        /// it.
        /// </summary>
        private readonly Topside _topside;
        /// <summary>
        /// A zero-megawatt value used as the default when a gas-processing power quantity is
        /// missing, so those properties return 0 rather than failing.
        /// </summary>
        private readonly RalnoTo.Questor.Core.QValue QValueNoPower;
        /// <summary>
        /// A zero-tonne value, built alongside QValueNoPower with the same pattern.
        /// </summary>
        private readonly RalnoTo.Questor.Core.QValue QValueNoWeight;
        /// <summary>
        /// The topside's own property set, read for the maximum air temperature and the two
        /// electrical selection flags.
        /// </summary>
        private readonly RalnoTo.Questor.Core.QProperties _topsideProp;

        /// <summary>
        /// The casts throw InvalidCastException unless c is both a Topside and an
        /// IQTechnicalEngine.
        /// </summary>
        public TopsidesPowerRequirementsAdapter(IContainerComponent c)
        {
            _topside = (Topside)c;
            _topsideProp = ((IQTechnicalEngine) c).Properties;

            // A fresh QProperties serves only to create the two zero defaults, so they belong to
            // it and not to the topside's property set.
            var qprop = new Core.QProperties();
            QValueNoPower = qprop.CreateProperty("NoPower", Core.QValueType.Real,
                                                 Core.QUnitCategoryID.PowerLarge);
            QValueNoPower.Parse(0.0, Core.QUnitID.Mechanical_power_Megawatts);

            QValueNoWeight = qprop.CreateProperty("NoWeight", Core.QValueType.Real,
                                                 Core.QUnitCategoryID.MassLarge);
            QValueNoWeight.Parse(0.0, Core.QUnitID.Mass_Tonnes);
        }

        /// <summary>
        /// Leaves all fields null, so the properties throw until fields are set some other way.
        /// </summary>
        public TopsidesPowerRequirementsAdapter()
        {
        }

        #region Implementation of IPowerRequirementsAdapter
        public double OilCondProcessing_MW
        {
            get
            {
                // A null default lets a missing duty come back as null, which the check below
                // turns into 0.
                QValue electricalDuty = _topside.GetQuantityFromSubComponent(Topside.TopsidesSubComponent.OilProcessing, "ElectricalDuty", null);
                if (electricalDuty != null)
                    return electricalDuty.ToDouble(Core.QUnitID.Mechanical_power_Megawatts);

                return 0;
            }
        }

        public double OilCondExportPump_MW
        {
            get 
            {
                double val = 0;
                // With no OilExport subcomponent, val stays 0.
                var subComponent = _topside.GetSubComponent(Topside.TopsidesSubComponent.OilExport);
                if (subComponent != null)
                {
                    var oilExport = (OilExport) subComponent;
                    var prop = ((IQTechnicalEngine) oilExport).Properties;
                    // The stored integer is cast straight to the enum, and any integer casts. A
                    // value with no named member reaches the default branch.
                    var driverType = (OilExport.DriverType) prop["DriverType"].ToInt();
                    // Only electric drivers draw topsides electrical load; gas-driven pumps
                    // contribute 0. Any other driver value throws.
                    switch (driverType)
                    {
                        case OilExport.DriverType.Electric:
                            // Passes the names of the pump duty, train count and sparing
                            // percentage properties. The helper reads them and converts them to
                            // electrical demand.
                            val = GetElectricalLoadFromMechanicalDuty_MW(prop, "TotalPumpPower", "Training", "Sparing");
                            break;
                        case OilExport.DriverType.GasEngine:
                        case OilExport.DriverType.GasTurbine:
                            val = 0;
                            break;
                        default:
                            throw new ArgumentOutOfRangeException("driverType", driverType,
                                                                  "Unknown oil export driver type in power calculation.");
                    }
                }
                return val;
            }
        }

        public double WaterInjectionPower_MW
        {
            get
            {
                double waterInjectionPower = 0;
                // A direct cast, so a WaterInjection subcomponent of another type throws instead
                // of yielding null.
                var subComponent = (TopsideWaterInjection)_topside.GetSubComponent(Topside.TopsidesSubComponent.WaterInjection);
                if (subComponent != null)
                {
                    var subProperties = ((IQTechnicalEngine) subComponent).Properties;
                    if (TopsideWaterInjection.IsElectricDriver(subProperties["DriverType"]))
                    {
                        // Here the duty, pump count and per-pump design percentage go to the same
                        // helper that the oil export pumps use.
                        waterInjectionPower = GetElectricalLoadFromMechanicalDuty_MW(subProperties,
                                                                        "PumpDuty",
                                                                        "NumberOfPumps",
                                                                        "DesignDutyPerPump");
                    }
                    // Sulphate removal power is added whether or not the pumps are electrically
                    // driven.
                    var sulphateRemovalSelected = subProperties["SulphateRemoval"].ToBoolean();

                    if (sulphateRemovalSelected)
                        waterInjectionPower += subComponent.SulphateRemovalPowerRequirements_MW();
                }
                return waterInjectionPower;
            }
        }

        public double CustomEquipment_MW
        {
            get 
            {
                double customEquipmentPower = 0;
                // A direct cast, as above: a missing subcomponent gives 0, but a subcomponent of
                // another type throws.
                var subComponent = (RalnoTo.Questor.Domain.Component.CustomEquipment.CustomEquipmentContainer)_topside.GetSubComponent(Topside.TopsidesSubComponent.CustomEquipmentContainer);
                if (subComponent != null)
                {
                    customEquipmentPower = subComponent.PowerRequirement_MW;
                }
                return customEquipmentPower;
            }
        }

        public double GasCooling_MW
        {
            // The gas-processing getters pass the shared zero value itself, while the utilities
            // getters further down pass a clone of it.
            get { return _topside.GetQuantityFromSubComponent(Topside.TopsidesSubComponent.GasProcessing, "CoolingPower", QValueNoPower).ToDouble(Core.QUnitID.Mechanical_power_Megawatts); }
        }

        public double GasDehydration_MW
        {
            get { return _topside.GetQuantityFromSubComponent(Topside.TopsidesSubComponent.GasProcessing, "DehydrationPower", QValueNoPower).ToDouble(Core.QUnitID.Mechanical_power_Megawatts); }
        }

        public double AcidGasRemoval_MW
        {
            get { return _topside.GetQuantityFromSubComponent(Topside.TopsidesSubComponent.GasProcessing, "AcidGasRemovalPower", QValueNoPower).ToDouble(Core.QUnitID.Mechanical_power_Megawatts);}
        }

        public double DewpointControl_MW
        {
            get { return _topside.GetQuantityFromSubComponent(Topside.TopsidesSubComponent.GasProcessing, "DewpointControlPower", QValueNoPower).ToDouble(Core.QUnitID.Mechanical_power_Megawatts); }
        }

        public double Stabilisation_MW
        {
            get { return _topside.GetQuantityFromSubComponent(Topside.TopsidesSubComponent.GasProcessing, "Stabiliserpower", QValueNoPower).ToDouble(Core.QUnitID.Mechanical_power_Megawatts); }
        }

        public bool hasGasCompression
        {
            // The cast throws InvalidCastException if the topside does not implement
            // IComponentSuperstructure.
            get { return ((IComponentSuperstructure)_topside).functionCompression(); }
        }

        public double GasCompressionDeratingFactor
        {
            get 
            {
                // Without a compression function the result is 0, and the subcomponent is never
                // looked up.
                if ( hasGasCompression )
                {
                    // A throwaway default, so a missing derating factor is read through an unset
                    // dimensionless value.
                    Core.QValue GasCompDeratingFactor = new QProperties().CreateProperty("Dummy", Core.QValueType.Real, Core.QUnitCategoryID.Dimensionless);
                    // A new dimensionless default is created on every read that reaches this
                    // point.
                    return _topside.GetQuantityFromSubComponent(Topside.TopsidesSubComponent.GasCompression,
                                                                                      "DeratingFactor",
                                                                                      GasCompDeratingFactor).ToDouble(Core.QUnitID.Dimensionless_Dimensionless);
                }

                return 0;
            }
        }


        public double ExportCompression_MW
        {
            get
            {
                double exportPower = 0;
                // The same null checks are repeated in each of the three compression getters that
                // follow.
                GasCompression gasCompression = (GasCompression) _topside.GetSubComponent(Topside.TopsidesSubComponent.GasCompression);
                // Each compression duty counts only when its gas stream is defined on the
                // GasCompression subcomponent; otherwise it is 0.
                if (gasCompression != null && gasCompression.ExportGas() != null)
                {
                    // The power is read as already stored on the GasCompression subcomponent, in
                    // megawatts; nothing is calculated here.
                    exportPower = ((IQTechnicalEngine) gasCompression).Properties["ExportElectricPower"].ToDouble(Core.QUnitID.Mechanical_power_Megawatts);
                }
                return exportPower;
            }
        }

        public double FlashGasCompression_MW
        {
            get
            {
                double flashGasPower = 0;
                GasCompression gasCompression = (GasCompression)_topside.GetSubComponent(Topside.TopsidesSubComponent.GasCompression);
                if (gasCompression != null && gasCompression.FlashGas() != null)
                {
                    flashGasPower = ((IQTechnicalEngine)gasCompression).Properties["FlashElectricPower"].ToDouble(Core.QUnitID.Mechanical_power_Megawatts);
                }
                return flashGasPower;
            }
        }

        public double GasInjectionCompression_MW
        {
            get
            {
                double injectionPower = 0;
                GasCompression gasCompression = (GasCompression)_topside.GetSubComponent(Topside.TopsidesSubComponent.GasCompression);
                if (gasCompression != null && gasCompression.InjectionGas() != null)
                {
                    injectionPower = ((IQTechnicalEngine)gasCompression).Properties["InjectionElectricPower"].ToDouble(Core.QUnitID.Mechanical_power_Megawatts);
                }
                return injectionPower;
            }
        }

        public double GasLiftCompression_MW
        {
            get
            {
                double liftPower = 0;
                GasCompression gasCompression = (GasCompression)_topside.GetSubComponent(Topside.TopsidesSubComponent.GasCompression);
                if (gasCompression != null && gasCompression.LiftGas() != null)
                {
                    liftPower = ((IQTechnicalEngine)gasCompression).Properties["LiftElectricPower"].ToDouble(Core.QUnitID.Mechanical_power_Megawatts);
                }
                return liftPower;
            }
        }

        public double Co2Processing_MW
        {
            get
            {
                // A null Co2Processing on the topside means no CO2 processing power, so 0 is
                // returned.
                var co2Processing = _topside.Co2Processing;
                if ( co2Processing != null )
                    return co2Processing.PowerRequirement_MW;
                return 0;
            }
        }

        public int NumberOfBedsRequiringPower
        {
            get
            {
                // The quarters getters each cast and null-check independently; without quarters,
                // bed count, power and solar panel area are all 0.
                var quarters = (TopsideQuarters)_topside.GetSubComponent( Topside.TopsidesSubComponent.Quarters );

                if ( quarters == null )
                    return 0;

                return quarters.NumberOfBedsRequiringPower;
            }
        }

        public double Quarters_MW
        {
            get {
                var quarters = (TopsideQuarters)_topside.GetSubComponent(Topside.TopsidesSubComponent.Quarters);

                if (quarters == null)
                    return 0;

                return quarters.Power_MW;
            }
        }

        public double AreaForSolarPanels_m2
        {
            get {
                var quarters = (TopsideQuarters)_topside.GetSubComponent(Topside.TopsidesSubComponent.Quarters);

                if (quarters == null)
                    return 0;

                return quarters.AreaForSolarPanels_m2;                
            }
        }

        public double AmbientTemperature_degC
        {
            get { return _topsideProp["MaxAirTemp"].ToDouble(Core.QUnitID.Temperature_Degrees_Centigrade); }
        }

        public double Drilling_MW
        {
            get
            {
                // A null default, so when there are no drilling facilities or no DrillPower
                // quantity the result is 0 rather than an error.
                QValue drillPower = _topside.GetQuantityFromSubComponent(Topside.TopsidesSubComponent.DrillingFacilities, "DrillPower", null);
                if (drillPower != null)
                    return drillPower.ToDouble(Core.QUnitID.Mechanical_power_Megawatts);

                return 0;
            }
        }

        public double DownholeEquipment_MW
        {
            get 
            {
                double espPower_MW = 0;
                // The total starts at 0 on every read and is accumulated through the ref parameter
                // across the recursive walk.
                InspectConnectedComponent(_topside, ref espPower_MW);
                return espPower_MW; 
            }
        }

        public double UtilityWeight_tonnes
        {
            get
            {
                // The utilities weight is read in tonnes, and a missing quantity gives 0.
                QValue utilityWeight = _topside.GetQuantityFromSubComponent(Topside.TopsidesSubComponent.Utilities, "Weight", null);
                if (utilityWeight != null)
                    return utilityWeight.ToDouble(Core.QUnitID.Mass_Tonnes);

                return 0;
            }
        }

        public double ProcessEquipmentWeightTe
        {
            get { return _topside.ProcessEquipmentWeightTe; }
        }

        public double SeawaterLiftPower
        {
            // The shared zero value is cloned before being passed as the default, so the call
            // cannot alter the field.
            get{return _topside.GetQuantityFromSubComponent(Topside.TopsidesSubComponent.Utilities, "SeawaterLiftPower", (Core.QValue)QValueNoPower.Clone()).ToDouble(Core.QUnitID.Mechanical_power_Megawatts);}
        }
       
        public double UtilitiesPower
        {
            get { return _topside.GetQuantityFromSubComponent(Topside.TopsidesSubComponent.Utilities, "UtilityPower", (Core.QValue)QValueNoPower.Clone()).ToDouble(Core.QUnitID.Mechanical_power_Megawatts);}
        }

        public bool HasSparePowerGenerationCapacity
        {
            // Spare generation capacity is reported from the IntegrateExistingSystems selection on
            // the topside.
            get { return _topsideProp["IntegrateExistingSystems"].ToBoolean(); }
        }

        public bool HasElectricalBuildings
        {
            get { return _topsideProp["ElectricalBuildingsSelection"].ToBoolean(); }
        }

        public double SubseaPower_MW
        {
            get
            {
                // Sums continuous electrical heating and multiphase pumping demand over all
                // inbound subsea links; with none the sum is 0.
                return _topside.InboundLinks.OfType<IComponentSubsea>().Sum(s => s.ElectricalHeatingContinuousPowerDemand_MW + s.MultiphasePumpingPowerDemand_MW);
            }
        }

        public double ExternalPower_MW
        {
            // This and the remaining power-supply properties pass straight through to the
            // topside's Adapter.
            get { return _topside.Adapter.ExternalPowerDemand_MW; }
        }

        public bool IsGenerationRequired
        {
            // Generation is required only when no external power supply is connected.
            get { return !_topside.Adapter.HasExternalPowerSupply; }
        }

        public double PowerCableDcIncoming_MW
        {
            get { return _topside.Adapter.PowerCableDcIncoming_MW; }
        }

        public double PowerCableAcIncoming_MW
        {
            get { return _topside.Adapter.PowerCableAcIncoming_MW; }
        }

        public bool HasAnyPowerCableDcIncoming
        {
            get { return _topside.Adapter.HasAnyPowerCableDcIncoming; }
        }

        public bool HasAnyPowerCableAcIncoming
        {
            get { return _topside.Adapter.HasAnyPowerCableAcIncoming; }
        }

        public bool HasWindFarmConnected
        {
            get { return _topside.Adapter.HasWindFarmConnected; }
        }

        public double OffshoreWindFarmPowerSuppliedMW
        {
            get { return _topside.Adapter.OffshoreWindFarmPowerSuppliedMW; }
        }

        #endregion
        #region Private Methods

        /// <summary>
        /// Reads mechanical duty, train count and design-capacity percentage from the named
        /// properties and converts them to electrical demand.
        /// </summary>
        private double GetElectricalLoadFromMechanicalDuty_MW(RalnoTo.Questor.Core.QProperties Properties, string PropertyNameMechanicalDutyId, string PropertyNameTrainingId, string PropertyNameDesignCapacacityPercentId)
        {
            // The mechanical duty is read in megawatts, so the helper's result follows the units
            // of PowerRequirementsCalculations.
            double mechanicalPowerDuty_MW = Properties[PropertyNameMechanicalDutyId].ToDouble(Core.QUnitID.Mechanical_power_Megawatts);
            // The train count is read as an integer whatever the property holds.
            int numberOfTrainsTrainingId = Properties[PropertyNameTrainingId].ToInt();
            // The capacity percentage is read as a plain dimensionless number and passed on as-is;
            // it is not scaled here.
            double designCapacityPercent = Properties[PropertyNameDesignCapacacityPercentId].ToDouble(Core.QUnitID.Dimensionless_Dimensionless);
            // The conversion formula itself lives in PowerRequirementsCalculations; this method
            // only gathers the three inputs.
            return PowerRequirementsCalculations.GetElectricalPowerRequirement( mechanicalPowerDuty_MW, numberOfTrainsTrainingId, designCapacityPercent );
        }

        /// <summary>
        /// Calculated the amout of topside power gen associated with connected seabed and downhole equipment.
        /// </summary>
        /// <param name="component">Component to search for links. Recursively called for subsea links.</param>
        /// <param name="espPower_MW">Electric power associated with all downhole ESP's</param>
        private void InspectConnectedComponent(QFieldDevComponent component, ref double espPower_MW)
        {
            // Only inbound links are scanned. Offshore drilling links add ESP count times power
            // per ESP, and subsea links are searched recursively. For example, 4 ESPs at 0.5 MW
            // add 2 MW.
            foreach (QFieldDevComponent childComponent in component.InboundLinks)
            {
                //// subsea drilling required power allocated to process platform topsides wells electric power
                if (childComponent.ComponentType == ComponentType.DRILLING)
                {
                    // A drilling-type link that does not implement IComponentOffshoreDrilling
                    // gives null here and throws on the next line.
                    var drilling = childComponent as IComponentOffshoreDrilling;
                    // The ESP count and the power per ESP are both taken from the drilling
                    // component itself.
                    int numberOfESPs = drilling.ProductionWellsDownholeESP();
                    double powerPerESP_MW = drilling.PowerPerESP_MW();
                    // A link with zero ESPs adds 0 MW, so drilling links without downhole pumps
                    // leave the total unchanged.
                    double totalPowerDrillingESP = numberOfESPs * powerPerESP_MW;
                    espPower_MW += totalPowerDrillingESP;
                }

                //// tertiary level connect components
                if (childComponent.ComponentType == ComponentType.SUBSEA)
                {
                    // The same ref total is passed down, so ESP power from drilling links behind a
                    // subsea link adds to the topside's total. The nesting depth follows the chain
                    // of subsea links.
                    InspectConnectedComponent( childComponent, ref espPower_MW );
                    continue;   // child component handled here.
                }
            }
        }
        #endregion
    }
}
