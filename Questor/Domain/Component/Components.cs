using QTECH = RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    ///  Specific component adapter for LngRegasOnshoreUtilities.
    ///  Implements ILngRegasOnshoreUtilitiesAdapter interface.
    /// </summary>
    class LngRegasOnshoreUtilitiesAdapter : Lng.ILngRegasOnshoreUtilitiesAdapter, Lng.ILngSubcomponentAdapter
    {
        /// <summary>
        /// The wrapped component, used for typed access to its subcomponents. Most getters below
        /// check the needed subcomponent for null and fall back to 0.
        /// </summary>
        LngRegasOnshore _RegasOnshore;
        /// <summary>
        /// The same object as _RegasOnshore, seen as a technical engine. It is used for the
        /// component's own named Properties such as GasEquivalent.
        /// </summary>
        QTECH.IQTechnicalEngine _RegasOnshore_TE;

        /// <summary>
        /// Stores the component in both forms. The explicit cast throws InvalidCastException if the
        /// component does not implement IQTechnicalEngine, so the adapter is never built with only
        /// one form set.
        /// </summary>
        public LngRegasOnshoreUtilitiesAdapter(LngRegasOnshore Component)
        {
            _RegasOnshore = Component;
            _RegasOnshore_TE = (QTECH.IQTechnicalEngine)Component;
        }


        /// <summary>
        /// Reads the component-level GasEquivalent property, converted to million standard cubic
        /// feet per day.
        /// </summary>
        public double LngThroughputMMscfd { get { return _RegasOnshore_TE.Properties["GasEquivalent"].ToDouble(Core.QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day); } }

        public double VapourisationHeatingMediumKW
        {
            get
            {
                double returnVal = 0;
                // With no vapouriser the duty stays 0. Otherwise the heating medium duty comes
                // from the vapouriser's own properties, converted to kilowatts.
                if (_RegasOnshore.Vapourisation != null)
                {
                    returnVal = ((QTECH.IQTechnicalEngine)(_RegasOnshore.Vapourisation)).Properties["HeatingMediumRequirementDuty"].ToDouble(Core.QUnitID.Heat_duty_Kilowatts);
                }
                return returnVal;
            }

        }

        public double LngProcessingHeatingMediumKW
        {
            get
            {
                double returnVal = 0;
                // Without an LNG processing subcomponent there are no reboiler duties, so the
                // result stays 0.
                if (_RegasOnshore.LngProcessing != null)
                {
                    double NGL1DutyKW = _RegasOnshore.LngProcessing.DemethaniserReboilerDutyMW;
                    double NGL2DutyKW = _RegasOnshore.LngProcessing.DeethaniserReboilerDutyMW;
                    double CondensateDutyKW = _RegasOnshore.LngProcessing.StabiliserReboilerDutyMW;
                    // The three reboiler duties are read in megawatts and summed, and the factor
                    // 1000 turns the total into kilowatts. For example, 2.0 + 1.5 + 0.5 MW gives
                    // 4.0 MW, returned as 4000.
                    returnVal = (NGL1DutyKW + NGL2DutyKW + CondensateDutyKW) * 1000;
                }
                return returnVal;
            }

        }

        public double VapourisationSubCombFuelGas_MMScfd
        {
            get
            {
                double returnVal = 0.0;
                if (_RegasOnshore.Vapourisation != null)
                {
                    var VapourisationTE = (QTECH.IQTechnicalEngine)_RegasOnshore.Vapourisation;
                    // Fuel gas is counted only when the vapouriser flags submerged combustion as
                    // required. Otherwise the getter returns 0, even if a fuel gas requirement
                    // value is stored.
                    if (VapourisationTE.Properties["SubmergedCombustionRequired"].ToBoolean())
                    {
                        returnVal = VapourisationTE.Properties["SubmergedCombustionFuelGasRequirement"].ToDouble(Core.QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                    }
                }
                return returnVal;
            }
        }

        public double VapourHandlingCompressionTurbinePower_MW
        {
            get
            {
                double nippower = 0;
                // Every level must be present: vapour handling, its gas compression child and that
                // child's export gas stage. A missing level leaves the result at 0.
                if (_RegasOnshore.LngVapourHandling != null)
                {
                    if (_RegasOnshore.LngVapourHandling.GasCompression != null)
                    {
                        var GasCompTe = (QTECH.IQTechnicalEngine)_RegasOnshore.LngVapourHandling.GasCompression;
                        var exportGas = _RegasOnshore.LngVapourHandling.GasCompression.ExportGas();
                        if (exportGas != null)
                        {
                            var GasCompExpTe = exportGas as QTECH.IQTechnicalEngine;
                            // The compressor count comes from the export gas stage, while the
                            // driver rating is read from the parent gas compression subcomponent.
                            var uptimeCompressors = GasCompExpTe.Properties["NumberOfCompressors"].ToInt();
                            // Only turbine-driven export compression contributes. Any other driver
                            // type leaves the result at 0.
                            if (exportGas.CompressorDriverType == GasCompression.DriverType.Turbine)
                            {
                                var driverSizeKW = GasCompTe.Properties["ExportGasDriverRating"];
                                // An unset rating is skipped rather than converted, leaving 0.
                                if (!driverSizeKW.IsNull)
                                    nippower = GasCompTe.Properties["ExportGasDriverRating"].ToDouble(Core.QUnitID.Mechanical_power_Kilowatts) * (uptimeCompressors - 1);
                            }
                        }
                    }
                }
                return nippower;
            }

        }
        public double MarineInfrastructureLoadingArmsWt_Te
        {
            get
            {
                double liquidArmsWeight = 0.0;
                // Both arm weights come from typed properties on the marine infrastructure
                // subcomponent and are 0 when it is absent.
                if (_RegasOnshore.MarineInfrastructure != null)
                {
                    liquidArmsWeight = _RegasOnshore.MarineInfrastructure.LoadingArmsWeightTe;
                }
                return liquidArmsWeight;
            }

        }

        public double MarineInfrastructureVapourReturnArmsWt_Te
        {
            get
            {
                double vapourArmsWeight = 0.0;
                if (_RegasOnshore.MarineInfrastructure != null)
                {
                    vapourArmsWeight = _RegasOnshore.MarineInfrastructure.VapourReturnArmsWeightTe;
                }
                return vapourArmsWeight;
            }

        }


        public double LngMeteringWt_Te
        {
            get
            {
                double LngMeteringWt = 0.0;
                if (_RegasOnshore.MarineInfrastructure != null)
                {
                    // Metering weight is read from the marine infrastructure's named properties in
                    // tonnes, not from a typed property like the arm weights.
                    LngMeteringWt = ((QTECH.IQTechnicalEngine)_RegasOnshore.MarineInfrastructure).Properties["MeteringWeight"].ToDouble(Core.QUnitID.Mass_Tonnes);
                }
                return LngMeteringWt;
            }
        }

        public double LngStorageVol_m3
        {
            get
            {
                double volume = 0.0;
                if (_RegasOnshore.LngStorage != null)
                {
                    var storageCapacityValue = ((QTECH.IQTechnicalEngine)_RegasOnshore.LngStorage).Properties["StorageCapacity"];
                    // Capacity is read in thousands of cubic metres and scaled by 1000 to cubic
                    // metres, so 160 becomes 160000. TankCapacityM3 in the vapour handling adapter
                    // reads the same property directly in cubic metres.
                    volume = ((double)1000) * storageCapacityValue.ToDouble(Core.QUnitID.Liquid_volume_Thousands_of_cubic_metres);
                }
                return volume;
            }
        }

        public double VapourHandlingTurbineDriversWt_Te
        {
            get
            {
                double weight = 0.0;
                if (_RegasOnshore.LngVapourHandling != null)
                {
                    // This getter and the three after it need both the vapour handling
                    // subcomponent and its gas compression child. Each reads a different named
                    // weight from that child, and either level missing gives 0.
                    if (_RegasOnshore.LngVapourHandling.GasCompression != null)
                    {
                        weight = ((QTECH.IQTechnicalEngine)_RegasOnshore.LngVapourHandling.GasCompression).Properties["TurbineWeight"].ToDouble(Core.QUnitID.Mass_Tonnes);
                    }
                }
                return weight;
            }

        }

        public double VapourHandlingElectricDriversWt_Te
        {
            get
            {
                double weight = 0.0;
                if (_RegasOnshore.LngVapourHandling != null)
                {
                    if (_RegasOnshore.LngVapourHandling.GasCompression != null)
                    {
                        weight = ((QTECH.IQTechnicalEngine)_RegasOnshore.LngVapourHandling.GasCompression).Properties["ElectricWeight"].ToDouble(Core.QUnitID.Mass_Tonnes);
                    }
                }
                return weight;
            }

        }

        public double VapourHandlingScrubbersWt_Te
        {
            get
            {
                double weight = 0.0;
                if (_RegasOnshore.LngVapourHandling != null)
                {
                    if (_RegasOnshore.LngVapourHandling.GasCompression != null)
                    {
                        weight = ((QTECH.IQTechnicalEngine)_RegasOnshore.LngVapourHandling.GasCompression).Properties["ScrubbersWeight"].ToDouble(Core.QUnitID.Mass_Tonnes);
                    }
                }
                return weight;
            }

        }

        public double VapourHandlingCoolersWt_Te
        {
            get
            {
                double weight = 0.0;
                if (_RegasOnshore.LngVapourHandling != null)
                {
                    if (_RegasOnshore.LngVapourHandling.GasCompression != null)
                    {
                        weight = ((QTECH.IQTechnicalEngine)_RegasOnshore.LngVapourHandling.GasCompression).Properties["CoolersWeight"].ToDouble(Core.QUnitID.Mass_Tonnes);
                    }
                }
                return weight;
            }

        }

        public double VapourHandlingRecondensersWt_Te
        {
            get
            {
                double weight = 0.0;
                if (_RegasOnshore.LngVapourHandling != null)
                {
                    // Recondenser weight is a property of the vapour handling subcomponent itself,
                    // so only that one null check applies.
                    weight = ((QTECH.IQTechnicalEngine)_RegasOnshore.LngVapourHandling).Properties["RecondenserWeight"].ToDouble(Core.QUnitID.Mass_Tonnes);
                }
                return weight;
            }

        }

        public double VapourHandlingVapourReturnBlowersWt_Te
        {
            get
            {
                double weight = 0.0;
                if (_RegasOnshore.LngVapourHandling != null)
                {
                    // Blowers are found by subcomponent type and used as a GasCompression. The
                    // compressor weight comes from its lift gas stage, and a missing blower or
                    // lift gas stage leaves 0.
                    var blower = _RegasOnshore.LngVapourHandling.GetSubComponent(Lng.VapourHandlingSubComponentType.VapourHandlingVapourReturnBlowers);
                    if (blower != null)
                    {
                        var gc = (blower as GasCompression).LiftGas();
                        if (gc != null)
                        {
                            weight = ((QTECH.IQTechnicalEngine)gc).Properties["CompressorWeight"].ToDouble(Core.QUnitID.Mass_Tonnes);
                        }
                    }
                }
                return weight;
            }

        }

        public double LngPumpingInTankPumpsWt_Te
        {
            get
            {
                double weight = 0.0;
                var LngPumping = _RegasOnshore.LngPumping;
                // The three pumping weights read different named properties of the same pumping
                // subcomponent: in-tank, processing feed and send-out. Each is 0 when pumping is
                // absent.
                if (LngPumping != null)
                {
                    weight = ((QTECH.IQTechnicalEngine)LngPumping).Properties["InTank_PumpWeight"].ToDouble(Core.QUnitID.Mass_Tonnes);
                }
                return weight;
            }
        }

        public double LngPumpingLngProcessingPumpsWt_Te
        {
            get
            {
                double weight = 0.0;
                var LngPumping = _RegasOnshore.LngPumping;
                if (LngPumping != null)
                {
                    weight = ((QTECH.IQTechnicalEngine)LngPumping).Properties["LngProcessingFeed_PumpWeight"].ToDouble(Core.QUnitID.Mass_Tonnes);
                }
                return weight;
            }
        }

        public double LngPumpingSendOutPumpsWt_Te
        {
            get
            {
                double weight = 0.0;
                var LngPumping = _RegasOnshore.LngPumping;
                if (LngPumping != null)
                {
                    weight = ((QTECH.IQTechnicalEngine)LngPumping).Properties["SendOut_PumpWeight"].ToDouble(Core.QUnitID.Mass_Tonnes);
                }
                return weight;
            }
        }

        public double LngProcessingAirSeparatorWt_Te
        {
            get
            {
                double ngPre;
                // Weight is per-unit weight times unit count, so 40 t per unit with 3 units gives
                // 120. With no processing subcomponent the result is 0.
                if (_RegasOnshore.LngProcessing != null)
                {
                    var weightPerUnit = _RegasOnshore.LngProcessing.AirSeparationPerUnitWeightTe;
                    var numberOfUnits = _RegasOnshore.LngProcessing.AirSeparationUnitCount;
                    ngPre = weightPerUnit * numberOfUnits;
                }
                else
                {
                    ngPre = 0;
                }
                return ngPre;
            }
        }

        public double LngProcessingDemethaniserWt_Te
        {
            get
            {
                double weight = 0;
                // Column weights come from typed properties on LngProcessing, already in tonnes,
                // so no unit conversion is applied.
                if (_RegasOnshore.LngProcessing != null)
                {
                    weight = _RegasOnshore.LngProcessing.DemethaniserWeightTe;
                }
                return weight;
            }
        }

        public double LngProcessingDeethaniserWt_Te
        {
            get
            {
                double weight = 0;
                if (_RegasOnshore.LngProcessing != null)
                {
                    weight = _RegasOnshore.LngProcessing.DeethaniserWeightTe;
                }
                return weight;
            }
        }

        public double LngProcessingStabiliserWt_Te
        {
            get
            {
                double weight = 0;
                if (_RegasOnshore.LngProcessing != null)
                {
                    weight = _RegasOnshore.LngProcessing.StabiliserWeightTe;
                }
                return weight;
            }
        }

        public double LiquidsStorageNglWt_Te
        {
            get
            {
                double weight = 0.0;
                // Liquids storage weights are read per product from the storage subcomponent's
                // named properties and are 0 when it is absent.
                if (_RegasOnshore.LiquidStorage != null)
                {
                    weight = ((QTECH.IQTechnicalEngine)_RegasOnshore.LiquidStorage).Properties["NGLStorageWeight"].ToDouble(Core.QUnitID.Mass_Tonnes);
                }
                return weight;
            }

        }

        public double LiquidsStorageGasolineWt_Te
        {
            get
            {
                double weight = 0.0;
                if (_RegasOnshore.LiquidStorage != null)
                {
                    weight = ((QTECH.IQTechnicalEngine)_RegasOnshore.LiquidStorage).Properties["GasolineStorageWeight"].ToDouble(Core.QUnitID.Mass_Tonnes);
                }
                return weight;
            }

        }

        public double LiquidsExportNglWt_Te
        {
            get
            {
                double weight = 0.0;
                // Export weights are the per-product totals held on the liquids export
                // subcomponent, each converted to tonnes.
                if (_RegasOnshore.LiquidExport != null)
                {
                    weight = ((QTECH.IQTechnicalEngine)_RegasOnshore.LiquidExport).Properties["NGL_TotalWeight"].ToDouble(Core.QUnitID.Mass_Tonnes);
                }
                return weight;
            }

        }

        public double LiquidsExportLpgWt_Te
        {
            get
            {
                double weight = 0.0;
                if (_RegasOnshore.LiquidExport != null)
                {
                    weight = ((QTECH.IQTechnicalEngine)_RegasOnshore.LiquidExport).Properties["LPG_TotalWeight"].ToDouble(Core.QUnitID.Mass_Tonnes);
                }
                return weight;
            }

        }

        public double LiquidsExportGasolineWt_Te
        {
            get
            {
                double weight = 0.0;
                if (_RegasOnshore.LiquidExport != null)
                {
                    weight = ((QTECH.IQTechnicalEngine)_RegasOnshore.LiquidExport).Properties["Gasoline_TotalWeight"].ToDouble(Core.QUnitID.Mass_Tonnes);
                }
                return weight;
            }

        }

        public double LiquidsExportMeteringWt_Te
        {
            get
            {
                double weight = 0.0;
                // Unlike the other liquids export weights, metering weight finds the subcomponent
                // with GetSubcomponentFromType and the LiquidsExport type rather than through the
                // LiquidExport property.
                var LngRegasSubComp = _RegasOnshore.GetSubcomponentFromType(LngRegasOnshore.LngRegasOnshoreSubcomponent.LiquidsExport);
                if (LngRegasSubComp != null)
                {
                    weight = ((QTECH.IQTechnicalEngine)LngRegasSubComp).Properties["Oil_MeteringWeight"].ToDouble(Core.QUnitID.Mass_Tonnes);
                }
                return weight;
            }
        }

        public double VapourisationSCChambersWt_Te
        {
            get
            {
                double weight = 0.0;
                // The vapourisation equipment weights each read a different named property from
                // the vapouriser. Each is 0 only when the vapouriser itself is absent, whatever
                // the individual property holds.
                if (_RegasOnshore.Vapourisation != null)
                {
                    weight = ((QTECH.IQTechnicalEngine)_RegasOnshore.Vapourisation).Properties["SubmergedCombustionWeight"].ToDouble(Core.QUnitID.Mass_Tonnes);
                }
                return weight;
            }

        }

        public double VapourisationSCAirBlowersWt_Te
        {
            get
            {
                double weight = 0.0;
                if (_RegasOnshore.Vapourisation != null)
                {
                    weight = ((QTECH.IQTechnicalEngine)_RegasOnshore.Vapourisation).Properties["AirBlowersWeight"].ToDouble(Core.QUnitID.Mass_Tonnes);
                }
                return weight;
            }

        }

        public double VapourisationORWaterSupplyPumpWt_Te
        {
            get
            {
                double weight = 0.0;
                if (_RegasOnshore.Vapourisation != null)
                {
                    weight = ((QTECH.IQTechnicalEngine)_RegasOnshore.Vapourisation).Properties["SeawaterPumpWeight"].ToDouble(Core.QUnitID.Mass_Tonnes);
                }
                return weight;
            }

        }

        public double VapourisationORHeatExchangersWt_Te
        {
            get
            {
                double weight = 0.0;
                if (_RegasOnshore.Vapourisation != null)
                {
                    weight = ((QTECH.IQTechnicalEngine)_RegasOnshore.Vapourisation).Properties["OpenRackWeight"].ToDouble(Core.QUnitID.Mass_Tonnes);
                }
                return weight;
            }

        }

        public double VapourisationORIntAndTreatStationWt_Te
        {
            get
            {
                double weight = 0.0;
                if (_RegasOnshore.Vapourisation != null)
                {
                    weight = ((QTECH.IQTechnicalEngine)_RegasOnshore.Vapourisation).Properties["IntakeStationFilterWeight"].ToDouble(Core.QUnitID.Mass_Tonnes);
                }
                return weight;
            }

        }

        public double VapourisationIFHeatExchangersWt_Te
        {
            get
            {
                double weight = 0.0;
                if (_RegasOnshore.Vapourisation != null)
                {
                    weight = ((QTECH.IQTechnicalEngine)_RegasOnshore.Vapourisation).Properties["HeatExchangerWeight"].ToDouble(Core.QUnitID.Mass_Tonnes);
                }
                return weight;
            }

        }

        public double VapourisationGasMeteringWt_Te
        {
            get
            {
                double weight = 0.0;
                if (_RegasOnshore.Vapourisation != null)
                {
                    weight = ((QTECH.IQTechnicalEngine)_RegasOnshore.Vapourisation).Properties["GasMeteringWeight"].ToDouble(Core.QUnitID.Mass_Tonnes);
                }
                return weight;
            }
        }

        public double OdourisationUnitWt_Te
        {
            get
            {
                double weight = 0.0;
                // Odourisation has no typed accessor here, so it is found by subcomponent type and
                // its generic Weight property is used.
                var LngRegasSubComp = _RegasOnshore.GetSubcomponentFromType(LngRegasOnshore.LngRegasOnshoreSubcomponent.Odourisation);
                if (LngRegasSubComp != null)
                {
                    weight = ((QTECH.IQTechnicalEngine)LngRegasSubComp).Properties["Weight"].ToDouble(Core.QUnitID.Mass_Tonnes);
                }
                return weight;
            }
        }

        public double ControlAndCommunicationsWt_te
        {
            get
            {
                // There is no null guard here, so the component must have a
                // ControlAndCommunications subcomponent whenever this runs. Both weights are read
                // straight from it.
                var control = _RegasOnshore.ControlAndCommunications.ControlWeightTe;
                var comms = _RegasOnshore.ControlAndCommunications.CommunicationsWeightTe;
                return (control + comms);
            }
        }

        public Lng.ILngRegasOnshorePowerAdapter LngRegasOnshorePowerAdapter
        {
            get
            {
                // Builds a new power adapter around the same component on every access, so two
                // reads return different instances.
                return new LngRegasOnshorePowerAdapter(_RegasOnshore) as Lng.ILngRegasOnshorePowerAdapter;
            }
        }

        public bool HasPowerGeneration
        {
            get
            {
                var powerGeneration = (_RegasOnshore as Component.IComponentPowerGenAndDist).PowerGenerationAndDistribution();
                bool result = false;
                // Only GenerationAndDistribution counts as having power generation; any other
                // PowerGenerationType value returns false.
                if (powerGeneration == PowerGenerationType.GenerationAndDistribution)
                    result = true;
                return result;
            }
        }

        public double TotalEquipmentWt_Te
        {
            get
            {
                double TotalWt = 0.0;

                // The total is the sum of every other weight getter in this class, so each access
                // re-evaluates all of them. Absent subcomponents add 0, and the total carries the
                // control and communications precondition. A new weight getter is included only if
                // it is added to this sum.
                TotalWt = TotalWt
                    + MarineInfrastructureLoadingArmsWt_Te + MarineInfrastructureVapourReturnArmsWt_Te + LngMeteringWt_Te
                    + LngProcessingAirSeparatorWt_Te + LngProcessingDemethaniserWt_Te + LngProcessingDeethaniserWt_Te + LngProcessingStabiliserWt_Te
                    + LngPumpingInTankPumpsWt_Te + LngPumpingLngProcessingPumpsWt_Te + LngPumpingSendOutPumpsWt_Te
                    + LiquidsStorageNglWt_Te + LiquidsStorageGasolineWt_Te
                    + LiquidsExportNglWt_Te + LiquidsExportLpgWt_Te + LiquidsExportGasolineWt_Te + LiquidsExportMeteringWt_Te
                    + VapourHandlingTurbineDriversWt_Te + VapourHandlingElectricDriversWt_Te + VapourHandlingScrubbersWt_Te + VapourHandlingCoolersWt_Te + VapourHandlingRecondensersWt_Te + VapourHandlingVapourReturnBlowersWt_Te
                    + VapourisationORHeatExchangersWt_Te + VapourisationORWaterSupplyPumpWt_Te + VapourisationORIntAndTreatStationWt_Te
                    + VapourisationSCChambersWt_Te + VapourisationSCAirBlowersWt_Te
                    + VapourisationIFHeatExchangersWt_Te + VapourisationGasMeteringWt_Te
                    + OdourisationUnitWt_Te
                    + ControlAndCommunicationsWt_te
                    ;
                return TotalWt;
            }
        }

        public SpecificType SpecificComponentType { get { return _RegasOnshore.SpecificType; } }

        //LngRegasOnshoreUtilitiesAdapter
    }

    /// <summary>
    /// Specific component adapter for LngRegasVapourHandling
    /// Implements ILngVapourHandlingAdapter interface.
    /// </summary>
    class LngRegasOnshoreVapourHandlingAdapter : Lng.ILngVapourHandlingAdapter, Lng.ILngSubcomponentAdapter
    {
        /// <summary>
        /// The wrapped component; this adapter reads both typed subcomponents and component-level
        /// properties from it.
        /// </summary>
        LngRegasOnshore _RegasOnshore;
        /// <summary>
        /// The same component as a technical engine, for component-level named properties.
        /// </summary>
        QTECH.IQTechnicalEngine _RegasOnshore_TE;

        public LngRegasOnshoreVapourHandlingAdapter(LngRegasOnshore Component)
        {
            _RegasOnshore = Component;
            // The explicit cast throws if the component does not implement IQTechnicalEngine.
            _RegasOnshore_TE = (QTECH.IQTechnicalEngine)Component;
        }
        public double ElevationMetres
        {
            get
            {
                // Elevation comes from the component's onshore interface, and the cast throws if
                // the component does not implement IOnshoreComponent.
                return ((Onshore.IOnshoreComponent)_RegasOnshore).Elevation_m;
            }
        }
        public double AmbientTemperatureDegC
        {
            get
            {
                // Ambient air temperature from the component's properties, converted to degrees
                // Celsius.
                return _RegasOnshore_TE.Properties.Items("TemperatureAir").ToDouble(Core.QUnitID.Temperature_Degrees_Centigrade);
            }
        }
        public PipelineOnshore GasExportPipeline
        {
            get
            {
                // Scans outbound links in order and returns the first onshore pipeline whose flow
                // type is gas and whose direction reads Forward. Later matches are ignored, and
                // null means no link qualified.
                foreach (Domain.Component.QFieldDevComponent link in _RegasOnshore.OutboundLinks)
                {
                    if (link.ComponentType == ComponentType.ONSHOREPIPE)
                    {
                        var gasExport = link as PipelineOnshore;
                        var te = gasExport as QTECH.IQTechnicalEngine;
                        var e = te.Properties;
                        // FlowType is stored as an integer and compared with the
                        // PipeSize.FlowType.Gas enum value. FlowDirection is compared as text with
                        // ordinal, case-sensitive equality.
                        if (e.Items("FlowType").ToInt() == (int)PipeSize.FlowType.Gas &&
                            e.Items("FlowDirection").ToString() == "Forward")
                        {
                            return gasExport;
                        }
                    }
                }
                return null;
            }
        }
        public SpecificType SpecificComponentType { get { return _RegasOnshore.SpecificType; } }

        /// <summary>
        /// Reservoir pressure and, on the next line, send-out capacity come from the component's
        /// own properties, not from a subcomponent.
        /// </summary>
        public double ReservoirPressureBara { get { return _RegasOnshore_TE.Properties.Items("ReservoirPressure").ToDouble(Core.QUnitID.Pressure_Bars_absolute); } }
        public double GasSendoutCapacityMMScfD { get { return _RegasOnshore_TE.Properties.Items("GasEquivalent").ToDouble(Core.QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day); } }

        public double SuctionPressureBara
        {
            get
            {
                double val = 0;
                var storage = _RegasOnshore.LngStorage;
                // Suction pressure is the LNG storage pressure from PressureBara; with no storage
                // it is 0.
                if (storage != null)
                {
                    val = storage.PressureBara();
                }
                return val;
            }
        }
        public double GasMW
        {
            get
            {
                var LngComp = _RegasOnshore.LngComposition;
                if (LngComp != null)
                {
                    // Molecular weight is the composition subcomponent's CalculatedMW, read
                    // without a unit argument. With no composition the result is 0.
                    return ((QTECH.IQTechnicalEngine)LngComp).Properties.Items("CalculatedMW").ToDouble();
                }
                else
                {
                    return 0;
                }
            }
        }
        public int VapourReturnArms
        {
            get
            {
                int arms = 0;
                // The arm count is 0 when there is no marine infrastructure.
                if (_RegasOnshore.MarineInfrastructure != null)
                {
                    arms = _RegasOnshore.MarineInfrastructure.NumberOfVapourReturnArms;
                }
                return arms;
            }
        }
        public double N2FlowMMScfDay
        {
            get
            {
                double n2FlowMMScfDay = 0;
                var LNGP = _RegasOnshore.LngProcessing;
                if (LNGP != null)
                {
                    // Nitrogen injection flow is read through the ILngRegasLngProcessing
                    // interface, and the cast throws if the processing object does not implement
                    // it.
                    n2FlowMMScfDay = ((Lng.ILngRegasLngProcessing)LNGP).NitrogenInjectionFlowMMscfd;
                }
                return n2FlowMMScfDay;
            }
        }
        public double TankCapacityM3
        {
            get
            {
                var storage = _RegasOnshore.LngStorage;
                double tankCapacity = 0;
                if (storage != null)
                {
                    // This is the same StorageCapacity property that LngStorageVol_m3 reads, here
                    // converted straight to cubic metres.
                    tankCapacity = ((QTECH.IQTechnicalEngine)storage).Properties["StorageCapacity"].ToDouble(Core.QUnitID.Liquid_volume_Cubic_metre);
                }
                return tankCapacity;
            }
        }
        public double LineDiameterInch
        {
            get
            {
                if (_RegasOnshore.MarineInfrastructure != null)
                {
                    // Diameter is taken from the marine infrastructure's flowline, so that
                    // flowline must be set whenever marine infrastructure exists.
                    return ((QTECH.IQTechnicalEngine)_RegasOnshore.MarineInfrastructure.Flowline).Properties["Diameter"].ToDouble(Core.QUnitID.Length_Inches);
                }
                else
                {
                    return 0;
                }
            }
        }
        public double LineLengthM
        {
            get
            {
                if (_RegasOnshore.MarineInfrastructure != null)
                {
                    // Line length is a property of the marine infrastructure itself, not of its
                    // flowline, and is converted to metres.
                    return ((QTECH.IQTechnicalEngine)_RegasOnshore.MarineInfrastructure).Properties["FlowlineLength"].ToDouble(Core.QUnitID.Length_Metres);
                }
                else
                {
                    return 0;
                }
            }
        }
        public double UnloadingRateMm3
        {
            get
            {
                if (_RegasOnshore.MarineInfrastructure != null)
                {
                    // Unloading rate is converted to cubic metres per hour and is 0 without marine
                    // infrastructure.
                    return ((QTECH.IQTechnicalEngine)_RegasOnshore.MarineInfrastructure).Properties["UnloadingRate"].ToDouble(Core.QUnitID.Liquid_volume_flow_Cubic_metres_per_hour);
                }
                else
                {
                    return 0;
                }
            }
        }

        public bool MarineInfrastructurePresent
        {
            get
            {
                return ((_RegasOnshore.MarineInfrastructure != null));
            }
        }
        //LngRegasOnshoreVapourHandlingAdapter
    }

    /// <summary>
    ///  Specific component adapter for LngRegasOnshoreVapourisation.
    ///  Implements IVapourisationAdapter interface.
    /// </summary>
    class LngRegasOnshoreVapourisationAdapter : Lng.IVapourisationAdapter, Lng.ILngSubcomponentAdapter
    {
        /// <summary>
        /// The wrapped component; LngProcessing, pumping and terrain are read from it live on each
        /// call.
        /// </summary>
        LngRegasOnshore _RegasOnshore;
        QTECH.IQTechnicalEngine _RegasOnshore_TE;

        /// <summary>
        /// The composition subcomponent and its technical engine view, resolved once in the
        /// constructor. Composition subcomponents attached to the component later are not seen by
        /// this adapter.
        /// </summary>
        QFieldDevSubComponent _Composition;
        QTECH.IQTechnicalEngine _Composition_Te;

        /// <summary>
        /// Reads LngProcessing from the component on every access, unlike the composition fields,
        /// which are cached.
        /// </summary>
        private Lng.LngProcessing LngProcessing
        {
            get
            {
                return _RegasOnshore.LngProcessing;
            }
        }


        /// <summary>
        /// Resolves the composition subcomponent up front so the mole percent getters can fall back
        /// to it without a lookup each time.
        /// </summary>
        public LngRegasOnshoreVapourisationAdapter(LngRegasOnshore Component)
        {
            _RegasOnshore = Component;
            _RegasOnshore_TE = (QTECH.IQTechnicalEngine)Component;
            // The explicit cast above passes a null component through as null. This guard then
            // skips the composition lookup, leaving all four fields null.
            if (_RegasOnshore != null)
            {
                _Composition = _RegasOnshore.GetSubcomponentFromType(LngRegasOnshore.LngRegasOnshoreSubcomponent.Composition);
                if (_Composition != null)
                {
                    // The as cast leaves _Composition_Te null if the subcomponent is not a
                    // technical engine. The mole percent getters then treat this as having no
                    // composition and return 0.
                    _Composition_Te = (_Composition as QTECH.IQTechnicalEngine);

                }
            }
        }
        /// <summary>
        /// Explicit interface members like this one are reachable only through an
        /// IVapourisationAdapter reference. Capacity is the pumping send-out capacity in cubic
        /// metres per day, or 0 without pumping.
        /// </summary>
        double Lng.IVapourisationAdapter.CapacityLngM3Day
        {
            get
            {
                var LngPumping = _RegasOnshore.LngPumping;
                if (LngPumping != null)
                {
                    return ((QTECH.IQTechnicalEngine)LngPumping).Properties["LngSendOutCapacity"].ToDouble(Core.QUnitID.Liquid_volume_flow_Cubic_metres_per_day);
                }
                else
                {
                    return 0;
                }
            }
        }
        double Lng.IVapourisationAdapter.C1MolePercent
        {
            get
            {
                // Source order for this and each following mole percent: first the LNG processing
                // output stream composition if processing exists, then the cached composition
                // subcomponent, otherwise 0. For example, with processing present, its C1 value is
                // returned even if a composition subcomponent also exists.
                if (LngProcessing == null)
                {
                    if (_Composition_Te == null)
                    {
                        return 0;
                    }
                    else
                    {
                        return (_Composition_Te.Properties["CompositionCarbonC1Percent"].ToDouble());
                    }
                }
                else
                {
                    return LngProcessing.OutputLngStreamCompositionC1Percent;
                }
            }

        }
        double Lng.IVapourisationAdapter.C2MolePercent
        {
            get
            {
                if (LngProcessing == null)
                {
                    if (_Composition_Te == null)
                    {
                        return 0;
                    }
                    else
                    {
                        return (_Composition_Te.Properties["CompositionCarbonC2Percent"].ToDouble());
                    }
                }
                else
                {
                    return LngProcessing.OutputLngStreamCompositionC2Percent;
                }
            }

        }
        double Lng.IVapourisationAdapter.C3MolePercent
        {
            get
            {
                if (LngProcessing == null)
                {
                    if (_Composition_Te == null)
                    {
                        return 0;
                    }
                    else
                    {
                        return (_Composition_Te.Properties["CompositionCarbonC3Percent"].ToDouble());
                    }
                }
                else
                {
                    return LngProcessing.OutputLngStreamCompositionC3Percent;
                }
            }

        }
        double Lng.IVapourisationAdapter.C4MolePercent
        {
            get
            {
                if (LngProcessing == null)
                {
                    if (_Composition_Te == null)
                    {
                        return 0;
                    }
                    else
                    {
                        return (_Composition_Te.Properties["CompositionCarbonC4Percent"].ToDouble());
                    }
                }
                else
                {
                    return LngProcessing.OutputLngStreamCompositionC4Percent;
                }
            }

        }
        double Lng.IVapourisationAdapter.C5MolePercent
        {
            get
            {
                if (LngProcessing == null)
                {
                    if (_Composition_Te == null)
                    {
                        return 0;
                    }
                    else
                    {
                        return (_Composition_Te.Properties["CompositionCarbonC5Percent"].ToDouble());
                    }
                }
                else
                {
                    return LngProcessing.OutputLngStreamCompositionC5Percent;
                }
            }

        }
        /// <summary>
        /// Inerts follow the same source order as the carbon fractions, reading the
        /// CompositionInertsPercent property in the fallback case.
        /// </summary>
        double Lng.IVapourisationAdapter.InertsMolePercent
        {
            get
            {
                if (LngProcessing == null)
                {
                    if (_Composition_Te == null)
                    {
                        return 0;
                    }
                    else
                    {
                        return (_Composition_Te.Properties["CompositionInertsPercent"].ToDouble());
                    }
                }
                else
                {
                    return LngProcessing.OutputLngStreamCompositionInertsPercent;
                }
            }
        }
        double Lng.IVapourisationAdapter.GasMW
        {
            get
            {
                // Molecular weight always comes from the cached composition subcomponent, even
                // when LNG processing supplies the mole percents. It is 0 with no composition.
                if (_Composition != null)
                {
                    return _Composition_Te.Properties.Items("CalculatedMW").ToDouble();
                }
                else
                {
                    return 0;
                }
            }
        }
        double Lng.IVapourisationAdapter.ReservoirPressureBara
        {
            get
            {
                // Reservoir pressure comes from the component's own properties, converted to bar
                // absolute.
                return _RegasOnshore_TE.Properties.Items("ReservoirPressure").ToDouble(Core.QUnitID.Pressure_Bars_absolute);
            }
        }
        double Lng.IVapourisationAdapter.ExportPumpOutletPressureBara
        {
            get
            {
                // Pumping is found by subcomponent type and read as Lng.LngPumping for its final
                // stage exit pressure in bar absolute. There is no null guard, so such a pumping
                // subcomponent must exist.
                return ((_RegasOnshore.GetSubcomponentFromType(LngRegasOnshore.LngRegasOnshoreSubcomponent.LngPumping)) as Lng.LngPumping).FinalPumpingStageExitPressure.ToDouble(Core.QUnitID.Pressure_Bars_absolute);
            }
        }
        Onshore.TerrainType Lng.IVapourisationAdapter.Terrain
        {
            // Terrain is passed through unchanged from the wrapped component.
            get { return _RegasOnshore.Terrain; }
        }

        public SpecificType SpecificComponentType { get { return _RegasOnshore.SpecificType; } }
    }
}
