/*
 * Collects the electrical power demands of the onshore regasification site in kW, drawing them
 * from the subcomponents of an LngRegasOnshore component. Most getters fetch one subcomponent,
 * return 0.0 when it is null, and otherwise read a named property or an interface value. Liquid
 * export figures arrive in MW and are scaled to kW. The three LNG pump loads share one helper that
 * reads power, pump count and duty per pump. Elevation and air temperature come from the
 * component's own properties. Storage capacity comes from its LNG storage subcomponent. Nothing is
 * cached, so every call reflects the current model values.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Lng;
using RalnoTo.Questor.Onshore;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
    #region LngRegasOnshorePowerAdapter

    internal class LngRegasOnshorePowerAdapter : ILngRegasOnshorePowerAdapter
    {
        /// <summary>
        /// Both fields hold the constructor's component: the concrete type gives subcomponent
        /// access, and the interface type gives named properties.
        /// </summary>
        private LngRegasOnshore _RegasOnshore;
        private IQTechnicalEngine _RegasOnshore_TE;

        /// <summary>
        /// Constructor
        /// </summary>
        public LngRegasOnshorePowerAdapter(LngRegasOnshore Component)
        {
            // The constructor only keeps references, so later changes to the component's
            // subcomponents show up in the next getter call.
            _RegasOnshore = Component;
            _RegasOnshore_TE = Component;
        }

        #region ILngSubcomponentAdapter Member

        /// <summary>
        /// The specific type of the subcomponent model
        /// </summary>
        public SpecificType SpecificComponentType => _RegasOnshore.SpecificType;

        #endregion

        #region ILngRegasOnshorePowerAdapter

        /// <summary>
        /// LNG Processing air separator electrical power demand (kW)
        /// </summary>
        public double LngProcessingAirSeparatorsKw
        {
            get
            {
                // Returns 0.0 when no processing subcomponent exists; otherwise it multiplies
                // per-unit air separation power by unit count, for example 250 kW × 3 units = 750
                // kW.
                QFieldDevSubComponent processingSubComp = _RegasOnshore.LngProcessing;

                if (processingSubComp != null)
                {
                    // The subcomponent is cast to ILngRegasLngProcessing for each value it reads.
                    double airSeparationPerUnitPowerKw = (processingSubComp as ILngRegasLngProcessing).AirSeparationPerUnitPowerKw;
                    int airSeparationUnitCount = (processingSubComp as ILngRegasLngProcessing).AirSeparationUnitCount;

                    return airSeparationPerUnitPowerKw * airSeparationUnitCount;
                }

                return 0.0;
            }
        }

        /// <summary>
        /// LNG Processing demethaniser electrical power demand (kW)
        /// </summary>
        public double LngProcessingDemethaniserKw
        {
            get
            {
                // Uses the same null rule as the air separators: 0.0 without processing, or else
                // the processing demethaniser power as it is.
                QFieldDevSubComponent processingSubComp = _RegasOnshore.LngProcessing;

                if (processingSubComp != null)
                {
                    return (processingSubComp as ILngRegasLngProcessing).DemethaniserPowerKw;
                }

                return 0.0;
            }
        }

        /// <summary>
        /// LNG Processing deethaniser electrical power demand (KW)
        /// </summary>
        public double LngProcessingDeethaniserKw
        {
            get
            {
                // Returns the deethaniser power read directly from processing, or 0.0 when
                // processing is absent.
                QFieldDevSubComponent processingSubComp = _RegasOnshore.LngProcessing;

                if (processingSubComp != null)
                {
                    return (processingSubComp as ILngRegasLngProcessing).DeethaniserPowerKw;
                }

                return 0.0;
            }
        }

        /// <summary>
        /// LNG Processing stabiliser electrical power demand (kW)
        /// </summary>
        public double LngProcessingStabiliserKw
        {
            get
            {
                // Follows the same pattern for the stabiliser: its power from processing, or 0.0.
                QFieldDevSubComponent processingSubComp = _RegasOnshore.LngProcessing;

                if (processingSubComp != null)
                {
                    return (processingSubComp as ILngRegasLngProcessing).StabiliserPowerKw;
                }

                return 0.0;
            }
        }

        /// <summary>
        /// Gas vapour handlers' electrical power demand (kW)
        /// </summary>
        public double VapourHandlersKw
        {
            get
            {
                // Starts at 0.0 and stays there unless vapour handling, its gas compression and an
                // export gas case all exist.
                double electricalPower = 0.0;

                QFieldDevSubComponent vapourHandlingSubComp = _RegasOnshore.LngVapourHandling;

                if (vapourHandlingSubComp != null)
                {
                    // Vapour handling is cast to LngVapourHandling to reach its GasCompression
                    // subcomponent.
                    GasCompression gasCompressionSubComp = (vapourHandlingSubComp as LngVapourHandling).GasCompression;

                    if (gasCompressionSubComp != null)
                    {
                        QProperties gasCompSubCompProperties = (gasCompressionSubComp as IQTechnicalEngine).Properties;

                        // ExportGas() only acts as a gate here; the power value itself comes from
                        // the compression subcomponent's "ExportElectricPower" property, not from
                        // the returned object.
                        GasCompGeneral exportGasCompGeneral = gasCompressionSubComp.ExportGas();

                        if (exportGasCompGeneral != null)
                        {
                            QProperties gasCompGeneralProperties = (exportGasCompGeneral as IQTechnicalEngine).Properties;

                            electricalPower = gasCompSubCompProperties["ExportElectricPower"].ToDouble(QUnitID.Mechanical_power_Kilowatts);
                        }
                    }
                }

                return electricalPower;
            }
        }

        /// <summary>
        /// Vapour return blowers' electrical power demand (kW)
        /// </summary>
        public double VapourReturnBlowersKw
        {
            get
            {
                QFieldDevSubComponent vapourHandlingSubComp = _RegasOnshore.LngVapourHandling;
                // Stays at zero unless vapour handling holds a vapour return blowers subcomponent
                // whose LiftGas() result is non-null.
                double electricalPower = 0.0;

                if (vapourHandlingSubComp != null)
                {
                    // The blowers are looked up by subcomponent type on the LngVapourHandling
                    // instance.
                    QFieldDevSubComponent liftGasSubComp = (vapourHandlingSubComp as LngVapourHandling).GetSubComponent(VapourHandlingSubComponentType.VapourHandlingVapourReturnBlowers);

                    if (liftGasSubComp != null)
                    {
                        GasCompGeneral liftGas = (liftGasSubComp as GasCompression).LiftGas();

                        if (liftGas != null)
                        {
                            // The value is the blower subcomponent's "LiftElectricPower" property,
                            // read in kW.
                            electricalPower = (liftGasSubComp as IQTechnicalEngine).Properties["LiftElectricPower"].ToDouble(QUnitID.Mechanical_power_Kilowatts);
                        }
                    }
                }

                return electricalPower;
            }
        }

        /// <summary>
        /// Seawater lift pumps power demand (kW)
        /// </summary>
        public double SeawaterLiftPumpsKw
        {
            get
            {
                // Seawater lift pump power is the vaporisation subcomponent's
                // "SeawaterTotalPumpPower" property, or 0.0 when vaporisation is absent.
                QFieldDevSubComponent vapourisationSubComp = _RegasOnshore.Vapourisation;
                if (vapourisationSubComp != null)
                {
                    return (vapourisationSubComp as IQTechnicalEngine).Properties["SeawaterTotalPumpPower"].ToDouble(QUnitID.Mechanical_power_Kilowatts);
                }
                return 0.0;
            }
        }

        /// <summary>
        /// LNG in tank pumps power demand (kW)
        /// </summary>
        public double LngPumpInTankKw
        {
            get
            {
                // In-tank pumps go through the shared helper, using the "InTank_" property names
                // for total power, pump count and duty per pump.
                QFieldDevSubComponent lngPumpingSubComp = _RegasOnshore.LngPumping;

                if (lngPumpingSubComp != null)
                {
                    return GetPumpPowerElectricalRequirementsKw(lngPumpingSubComp, "InTank_TotalPumpPower", "InTank_NumberOfPumps", "InTank_DutyPerPump");
                }
                return 0.0;
            }
        }

        /// <summary>
        /// LNG pumps -> Processing feed electrical power demand (kW)
        /// </summary>
        public double LngPumpLngProcessingFeedKw
        {
            get
            {
                // Processing feed pumps use the "LngProcessingFeed_" property set through the same
                // helper, or 0.0 without pumping.
                QFieldDevSubComponent lngPumpingSubComp = _RegasOnshore.LngPumping;

                if (lngPumpingSubComp != null)
                {
                    return GetPumpPowerElectricalRequirementsKw(lngPumpingSubComp, "LngProcessingFeed_TotalPumpPower",
                        "LngProcessingFeed_NumberOfPumps", "LngProcessingFeed_DutyPerPump");
                }
                return 0.0;
            }
        }

        /// <summary>
        /// LNG send-out pumps electrical power demand (kW)
        /// </summary>
        public double LngPumpSendOutLngKw
        {
            get
            {
                // Send-out pumps use the "SendOut_" property set, or 0.0 without a pumping
                // subcomponent.
                QFieldDevSubComponent lngPumpingSubComp = _RegasOnshore.LngPumping;

                if (lngPumpingSubComp != null)
                {
                    return GetPumpPowerElectricalRequirementsKw(lngPumpingSubComp, "SendOut_TotalPumpPower", "SendOut_NumberOfPumps",
                        "SendOut_DutyPerPump");
                }
                return 0.0;
            }
        }

        /// <summary>
        /// NGL product export pumps electrical power demand (kW)
        /// </summary>
        public double LiquidExportNglPumpsKw
        {
            get
            {
                // Liquid export reports MW, so the value is multiplied by 1000 to give kW; for
                // example, 1.5 MW becomes 1500 kW. With no export subcomponent the result is 0.0.
                IProductExport productExportSubComp = _RegasOnshore.LiquidExport;
                double power = 0.0;

                if (productExportSubComp != null)
                {
                    power = productExportSubComp.NglElectricalRequirement_MW * 1000.0;
                }

                return power;
            }
        }

        /// <summary>
        /// LPG product export pumps electrical power demand (kW)
        /// </summary>
        public double LiquidExportLpgPumpsKw
        {
            get
            {
                // LPG uses the same MW to kW scaling and zero default as NGL.
                IProductExport productExportSubComp = _RegasOnshore.LiquidExport;
                double power = 0.0;

                if (productExportSubComp != null)
                {
                    power = productExportSubComp.LpgElectricalRequirement_MW * 1000.0;
                }

                return power;
            }
        }

        /// <summary>
        /// Gasoline product export pumps electrical power demand (kW)
        /// </summary>
        public double LiquidExportGasolinePumpsKw
        {
            get
            {
                // Gasoline uses the same MW to kW scaling and zero default.
                IProductExport productExportSubComp = _RegasOnshore.LiquidExport;
                double power = 0.0;

                if (productExportSubComp != null)
                {
                    power = productExportSubComp.GasolineElectricalRequirement_MW * 1000.0;
                }

                return power;
            }
        }

        /// <summary>
        /// Shared by the three pump getters. It reads three properties whose names the caller
        /// supplies: power in kW, count as an integer and duty per pump as dimensionless. It passes
        /// them in that order to PowerRequirementsCalculations.GetElectricalPowerRequirement and
        /// returns that result unchanged.
        /// </summary>
        private double GetPumpPowerElectricalRequirementsKw(QFieldDevSubComponent pumpingSubComponent, string pumpPower, string pumpTrains, string pumpCapacity)
        {
            QProperties pumpingSubComptProperties = (pumpingSubComponent as IQTechnicalEngine).Properties;
            QValue pumpPowerQProperty=  pumpingSubComptProperties[pumpPower];
            QValue pumpCountQProperty=  pumpingSubComptProperties[pumpTrains];
            QValue pumpCapacityQProperty=  pumpingSubComptProperties[pumpCapacity];

            double powerPerPump = pumpPowerQProperty.ToDouble(QUnitID.Mechanical_power_Kilowatts);
            int numPumps = pumpCountQProperty.ToInt();
            double pumpCapacityPerPump = pumpCapacityQProperty.ToDouble(QUnitID.Dimensionless_Dimensionless);

            return PowerRequirementsCalculations.GetElectricalPowerRequirement(powerPerPump, numPumps, pumpCapacityPerPump);
        }

        /// <summary>
        /// Control and communication electrical power demand (kW)
        /// </summary>
        public double ControlAndCommsKw
        {
            get
            {
                // Control and communications demand is that subcomponent's "PowerDemand" property
                // in kW, or 0.0 without it.
                QFieldDevSubComponent controlCommsSubComp = _RegasOnshore.ControlAndCommunications;

                if (controlCommsSubComp != null)
                {
                    return (controlCommsSubComp as IQTechnicalEngine).Properties["PowerDemand"].ToDouble(QUnitID.Mechanical_power_Kilowatts);
                }

                return 0.0;
            }
        }

        /// <summary>
        /// All other power demands
        /// </summary>
        public double UtilitiesKw
        {
            get
            {
                // Utilities report one "TotalPower" property that stands for all remaining
                // demands, or 0.0 without a utilities subcomponent.
                QFieldDevSubComponent utilitiesSubComp = _RegasOnshore.Utilities;

                if (utilitiesSubComp != null)
                {
                    return (utilitiesSubComp as IQTechnicalEngine).Properties["TotalPower"].ToDouble(QUnitID.Mechanical_power_Kilowatts);
                }

                return 0.0;
            }
        }

        /// <summary>
        /// Elevation (m)
        /// </summary>
        public double ElevationMetres
        {
            get
            {
                // Elevation is read in metres from the component's own "Elevation" property, not
                // from a subcomponent.
                return _RegasOnshore_TE.Properties["Elevation"].ToDouble(QUnitID.Length_Metres);
            }
        }

        /// <summary>
        /// Ambient temperature - Weather Condition (Deg C)
        /// </summary>
        public double AmbientTemperatureDegC
        {
            get
            {
                // Air temperature is read through Properties.Items rather than the indexer, in
                // degrees Celsius.
                return _RegasOnshore_TE.Properties.Items("TemperatureAir").ToDouble(QUnitID.Temperature_Degrees_Centigrade);
            }
        }

        /// <summary>
        /// When electric power is generated at the field (on-site generation) to drive the boosters - TRUE generation
        /// </summary>
        public bool PowerGenerationType => true;

        /// <summary>
        /// Total on shore storage (m3)
        /// </summary>
        public double TotalStorage_m3
        {
            get
            {
                // Storage is 0.0 when there is no LNG storage subcomponent; otherwise it is that
                // subcomponent's "StorageCapacity" property in cubic metres.
                double totalStorage = 0.0;

                // LngStorage is held as IQTechnicalEngine, so Properties is used without a cast.
                IQTechnicalEngine lngStorageSubComp = _RegasOnshore.LngStorage;

                if (lngStorageSubComp != null)
                {
                    totalStorage = lngStorageSubComp.Properties["StorageCapacity"].ToDouble(QUnitID.Liquid_volume_Cubic_metre);
                }

                return totalStorage;
            }
        }

        #endregion
    }

    #endregion
}
