#region Using Directives

using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Onshore;
using RalnoTo.Questor.QuestorShared;
using System;

#endregion Using Directives

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Represents a Production Facility component Design in Questor.
    /// It acts as a container component and owns the following subcomponets
    /// 1 Gas Compression, Export Facility, Gas Handling, Gravity Base Structure, Oil Processing
    /// </summary>
    public partial class ProductionFacility
    {
        #region Data Adapters
        /// <summary>
        /// Data Adapter injected within the Production Facility's Oil Processing subcomponent
        /// </summary>
        public class ProductionFacilityOilProcessingAdaptor : SubComponentDataAdapter, IOilProcessingAdaptor
        {
            #region Instance Fields

            private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(ProductionFacility));
            private IContainerComponent _parentComponent;
            private ProductionProfile _projectProfile;

            #endregion Instance Fields

            #region Constructors

            /// <summary>
            /// The container is kept twice: as the parent for property reads and, through the base,
            /// as containerComponent. The profile supplies the design rates and the well count.
            /// </summary>
            public ProductionFacilityOilProcessingAdaptor(IContainerComponent c, ProductionProfile profile) : base(c)
            {
                _parentComponent = c;
                _projectProfile = profile;
            }

            #endregion Constructors

            /// <summary>
            /// Is Oil Processing Desired to be active on this component
            /// </summary>
            bool IOilProcessingAdaptor.OilProcessingEnabled
            {
                // Assumes the parent is an IQTechnicalEngine, as every property read in this
                // adaptor does.
                get { return (_parentComponent as IQTechnicalEngine).Properties["FunctionProduction"].ToBoolean(); }
            }

            /// <summary>
            /// Is the component onshore - added for offshore templates, ignore umbrella setting for onshore
            /// </summary>
            bool IOilProcessingAdaptor.Onshore
            {
                // Always true for this adaptor, whatever the umbrella setting.
                get { return true; }
            }

            /// <summary>
            /// Is an Oil Case
            /// </summary>
            QValue IOilProcessingAdaptor.OilField
            {
                get { return (_parentComponent as IQTechnicalEngine).Properties["OilCase"]; }
            }

            /// <summary>
            /// Oil Density from the Parent Component
            /// </summary>
            QValue IOilProcessingAdaptor.OilGravity
            {
                get { return (_parentComponent as IQTechnicalEngine).Properties["OilDensity"]; }
            }

            /// <summary>
            /// Gas Molecular weight from the Parent Component
            /// </summary>
            QValue IOilProcessingAdaptor.GasMolWeight
            {
                get { return (_parentComponent as IQTechnicalEngine).Properties["GasMW"]; }
            }

            /// <summary>
            /// Oil Production from the Parent Component
            /// </summary>
            QValue IOilProcessingAdaptor.OilRate
            {
                get
                {
                    // Logs on every read of the rate, not only when it changes.
                    log.Debug("Oil Rate: " + (_parentComponent as IQTechnicalEngine).Properties["TotalOilCond"].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day).ToString() + " Mbbl/d");
                    return (_parentComponent as IQTechnicalEngine).Properties["TotalOilCond"];
                }
            }

            /// <summary>
            /// User specified % of Oil Rate
            /// </summary>
            QValue IOilProcessingAdaptor.WaterRate
            {
                get
                {
                    double waterRatioPercent = _projectProfile.Properties["DesignOilWaterPercentage"].ToDouble();
                    // Water is a user percentage of total oil/condensate. Both values stay in
                    // Mbbl/d despite the variable name. Example: 50 Mbbl/d at 20 % gives 10
                    // Mbbl/d.
                    double waterRateM3ph = (_parentComponent as IQTechnicalEngine).Properties["TotalOilCond"].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day) * waterRatioPercent / 100;
                    // A new standalone QValue is built on every read, so callers never share or
                    // change a property of the parent.
                    QValue waterRate = new QProperties().CreateProperty("WaterRate", QValueType.Real, QUnitCategoryID.LiquidVolumeFlow);
                    waterRate.Parse(waterRateM3ph, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
                    return waterRate;
                }
            }

            /// <summary>
            /// Carbondioxide content from the Parent Component
            /// </summary>
            QValue IOilProcessingAdaptor.CO2Content
            {
                get { return (_parentComponent as IQTechnicalEngine).Properties["CO2Content"]; }
            }

            /// <summary>
            /// Hydrogen sulphide content from the Parent Component
            /// </summary>
            QValue IOilProcessingAdaptor.H2SContent
            {
                get { return (_parentComponent as IQTechnicalEngine).Properties["H2SContent"]; }
            }

            /// <summary>
            /// Production Arrival temperature. If all flow assigned to high pressure this will remain as originally specified; Otherwise this is adjusted to
            /// account for the liquid [i.e. assumes MPT inlet temperature] that is assigned as medium pressure.
            /// </summary>
            double IOilProcessingAdaptor.ArrivalTemperatureC
            {
                get
                {
                    double highPressureTemperature_degC = (_parentComponent as IQTechnicalEngine).Properties["HighArrivalTemperature"].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
                    double wellStreamOilCond_Mbbld = (_parentComponent as IQTechnicalEngine).Properties["WellStreamOilCond"].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
                    double mediumPressureTemperature_degC = (_parentComponent as IQTechnicalEngine).Properties["MediumArrivalTemperature"].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
                    double partialStreamOilCond_Mbbld = (_parentComponent as IQTechnicalEngine).Properties["PartialStreamOilCond"].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);

                    double result = 0;
                    // Weights each arrival temperature by its oil/condensate rate. With no flow on
                    // either stream the high pressure temperature is kept, which avoids a division
                    // by zero. A negative total matches neither branch, so 0 is returned.
                    if (wellStreamOilCond_Mbbld + partialStreamOilCond_Mbbld == 0)
                    {
                        result = highPressureTemperature_degC;
                    }
                    else if (wellStreamOilCond_Mbbld + partialStreamOilCond_Mbbld > 0)
                    {
                        // Example: HP 60 degC at 30 Mbbl/d and MP 40 degC at 10 Mbbl/d give (60*30
                        // + 40*10) / 40 = 55 degC.
                        result = (highPressureTemperature_degC * wellStreamOilCond_Mbbld + mediumPressureTemperature_degC * partialStreamOilCond_Mbbld) / (wellStreamOilCond_Mbbld + partialStreamOilCond_Mbbld);
                    }
                    return result;
                }
            }

            /// <summary>
            /// Production arrival pressure for the oil processing subcomponent.  Takes manifold into account.
            /// </summary>
            double IOilProcessingAdaptor.ArrivalPressureBar
            {
                get
                {
                    QProperties parentProperties = (_parentComponent as IQTechnicalEngine).Properties;
                    double HighArrivalPressure_barg = RalnoTo.Questor.Core.Technical.Pressure.ConvertAbsoluteToDesign(parentProperties["HighArrivalPressure"].ToDouble(QUnitID.Pressure_Bars_absolute), QUnitID.Pressure_Bars_absolute, QUnitID.Design_pressure_Bar_gauge);
                    double MediumArrivalPressure_barg = RalnoTo.Questor.Core.Technical.Pressure.ConvertAbsoluteToDesign(parentProperties["MediumArrivalPressure"].ToDouble(QUnitID.Pressure_Bars_absolute), QUnitID.Pressure_Bars_absolute, QUnitID.Design_pressure_Bar_gauge);

                    /*
                     * Due to mass balance convergence the medium pressure may reach 0.
                     * In this case we need to use the design pressure to set the oil processing arrival pressure.
                     */
                    double arrivalPressure_barg = 0;
                    // A medium pressure of exactly 0 is taken as unset, so the high pressure alone
                    // is used. Otherwise the lower of the two arrival pressures governs.
                    if (MediumArrivalPressure_barg == 0)
                    {
                        arrivalPressure_barg = HighArrivalPressure_barg;
                    }
                    else
                    {
                        // Example: HP 50 barg and MP 20 barg give 20 barg before the manifold or
                        // design cap is applied.
                        arrivalPressure_barg = Math.Min(HighArrivalPressure_barg, MediumArrivalPressure_barg);
                    }

                    // determine design pressure
                    bool OilCase = parentProperties["OilCase"].ToBoolean();
                    double designPressure = 0;
                    // The design pressure comes from the global technical data, picked by oil or
                    // gas case. It caps the arrival pressure when no selected total stream
                    // manifold exists. It is also the fallback whenever the result is 0.
                    if (OilCase)
                    {
                        designPressure = ((DBReader)JetDBReader.TechnicalGlobal).GetItem((DataItem)TechnicalGlobalGlobalGlobalNumberValues.OilDesignPressureBarg, QUnitID.Design_pressure_Bar_gauge);
                    }
                    else
                    {
                        designPressure = ((DBReader)JetDBReader.TechnicalGlobal).GetItem((DataItem)TechnicalGlobalGlobalGlobalNumberValues.GasDesignPressureBarg, QUnitID.Design_pressure_Bar_gauge);
                    }

                    // Use manifold operating pressure if available
                    QFieldDevComponent manifoldTotalStream = (_parentComponent as ProductionFacility).GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.Manifolding);
                    // A selected total stream manifold replaces the design pressure as the cap, so
                    // its operating pressure can only lower the arrival pressure. It never raises
                    // it.
                    if (manifoldTotalStream != null)
                    {
                        if ((manifoldTotalStream as RalnoTo.Questor.QuestorShared.Manifolding).ManifoldProperty(RalnoTo.Questor.QuestorShared.Manifolding.ManifoldingSubType.Production, "Selected").ToBoolean())
                        {
                            double manifoldPressure = (manifoldTotalStream as RalnoTo.Questor.QuestorShared.Manifolding).ManifoldProperty(RalnoTo.Questor.QuestorShared.Manifolding.ManifoldingSubType.Production, "OperatingPressure").ToDouble(QUnitID.Design_pressure_Bar_gauge);
                            // Example: 20 barg arrival with a 15 barg manifold gives 15 barg.
                            arrivalPressure_barg = Math.Min(arrivalPressure_barg, manifoldPressure);
                        }
                        else
                        {
                            // Manifolding exists but its total stream is not selected, so the
                            // design pressure caps the result as if no manifold were present.
                            arrivalPressure_barg = Math.Min(arrivalPressure_barg, designPressure);
                        }
                    }
                    else
                    {
                        arrivalPressure_barg = Math.Min(arrivalPressure_barg, designPressure);
                    }

                    // A zero result, for example from a zero manifold operating pressure, falls
                    // back to the design pressure so oil processing never sees 0 barg.
                    if (0 == arrivalPressure_barg)
                    {
                        arrivalPressure_barg = designPressure;
                    }

                    return arrivalPressure_barg;
                }
            }

            /// <summary>
            /// The entrance slug size to the compression system PFC based on HP arrival conditions only
            /// </summary>
            double IOilProcessingAdaptor.SlugVolume
            {
                get
                {
                    return 0.5;
                }
            }

            /// <summary>
            /// Maximum ambient temperature from the Parent Component
            /// </summary>
            QValue IOilProcessingAdaptor.AirTemperature
            {
                get
                {
                    return (_parentComponent as IQTechnicalEngine).Properties["MaxAmbientTemp"];
                }
            }

            /// <summary>
            /// Water Inlet Temperature from the Onshore technical data
            /// </summary>
            double IOilProcessingAdaptor.WaterTemperatureC
            {
                get
                {
                    // Water Inlet Temp is Onshore only parameter. so refer technical onshore.
                    return ((DBReader)JetDBReader.TechnicalOnshore).GetItem((DataItem)TechnicalOnshoreGlobalOilProcessingNumberValues.WaterInletTempC, QUnitID.Temperature_Degrees_Centigrade);
                }
            }

            /// <summary>
            /// Max Ambient temperature - approach temperature
            /// </summary>
            double IOilProcessingAdaptor.CoolantInletTemperatureC
            {
                get
                {
                    // Coolant inlet is the maximum ambient less a fixed 2 degree approach.
                    // Example: 40 degC ambient gives 38 degC.
                    return (_parentComponent as IQTechnicalEngine).Properties["MaxAmbientTemp"].ToDouble(QUnitID.Temperature_Degrees_Centigrade) - 2;
                }
            }

            /// <summary>
            /// Number of total producing wells in connected wellpad group(s)
            /// </summary>
            int IOilProcessingAdaptor.NumberOfProductionWellsInField
            {
                get
                {
                    // Taken from the project profile, not from the parent component.
                    return _projectProfile.Properties["NumberProducingWells"].ToInt();
                }
            }

            /// <summary>
            /// True if the production facility has a partial stream associated with a manifold
            /// </summary>
            bool IOilProcessingAdaptor.TestSeparatorRequired
            {
                get
                {
                    bool TestSeparatorRequired = false;
                    QFieldDevComponent manifoldPartialStream = (_parentComponent as ProductionFacility).GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.Manifolding);
                    // A separator is needed only when the manifold has a selected partial stream
                    // that is not metered by a multiphase meter. Without manifolding it returns
                    // false.
                    if (manifoldPartialStream != null
                        && (manifoldPartialStream as RalnoTo.Questor.QuestorShared.Manifolding).ManifoldProperty(RalnoTo.Questor.QuestorShared.Manifolding.ManifoldingSubType.Test, "Selected").ToBoolean()
                        && !(manifoldPartialStream as RalnoTo.Questor.QuestorShared.Manifolding).ManifoldProperty(RalnoTo.Questor.QuestorShared.Manifolding.ManifoldingSubType.Test, "MultiphaseMeterSelected").ToBoolean())
                    {                        
                        TestSeparatorRequired = true;
                    }
                    return TestSeparatorRequired;
                }
            }

            /// <summary>
            /// Returns fluid oil, diluent, spike and liquid rates, excluding injection (eg MEG / MeOH) depending on energy case and main/associated designation.
            /// </summary>
            double IOilProcessingAdaptor.TestSeparatorOilRate_Mbblpd
            {
                get
                {
                    var profile = _projectProfile.Properties;

                    var isMainProduct = profile["MainProduct"].ToBoolean();

                    // An oil main product uses the oil design rate. Otherwise the associated
                    // liquid design rate is used.
                    return isMainProduct ? profile["OilProductionDesignRate"].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day) : profile["AssociatedLiquidDesignRate"].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
                }
            }

            /// <summary>
            /// Returns fluid gas rate, excluding injection (eg MEG / MeOH) depending on energy case and main/associated designation.
            /// </summary>
            double IOilProcessingAdaptor.TestSeparatorGasRate_MMscfpd
            {
                get
                {
                    var profile = _projectProfile.Properties;

                    var isMainProduct = profile["MainProduct"].ToBoolean();

                    // This is the reverse of the oil rate choice: an oil main product uses the
                    // associated gas rate, otherwise the gas production rate.
                    return isMainProduct ? profile["AssociatedGasDesignRate"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day) : profile["GasProductionDesignRate"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                }
            }

            /// <summary>
            /// Returns amount of water produced
            /// </summary>
            double IOilProcessingAdaptor.TestSeparatorWaterRate_Mbblpd
            {
                get
                {
                    var totalLiquidRate = _projectProfile.Properties["GrossLiquidsDesignRate"].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);

                    // Water is what is left of gross liquids after the test separator oil rate, so
                    // it follows the same main/associated choice. Example: 80 - 50 = 30 Mbbl/d.
                    return totalLiquidRate - ((IOilProcessingAdaptor)this).TestSeparatorOilRate_Mbblpd;
                }
            }

            /// <summary>
            /// Returns TRUE if there's only one gas export stream - (ie combined gas streams)
            /// </summary>
            bool IOilProcessingAdaptor.CombinedGasAndCondensate
            {
                get
                {
                    // Read from the container component, which must be a ProductionFacility for
                    // these concept flags to resolve.
                    return (containerComponent as ProductionFacility).IsCombinedGasAndCondensateFromProfile;
                }
            }

            bool IOilProcessingAdaptor.FullyStabilised
            {
                get
                {
                    return (containerComponent as ProductionFacility).UseFullyStabilisedConcept;
                }
            }

            bool IOilProcessingAdaptor.RefineryFullyStabilised
            {
                get
                {
                    return (containerComponent as ProductionFacility).UseRefineryFullyStabilisedConcept;
                }
            }

            bool IOilProcessingAdaptor.PartiallyStabilised
            {
                get
                {
                    return (containerComponent as ProductionFacility).UsePartiallyStabilisedConcept;
                }
            }

            bool IOilProcessingAdaptor.LiveExport
            {
                get
                {
                    return (containerComponent as ProductionFacility).UseLiveExportConcept;
                }
            }

            /// <summary>
            /// Returns gas available for export after GL and GI demands have been subtracted from Well Stream Gas
            /// </summary>
            QValue IOilProcessingAdaptor.GasExportRate
            {
                get
                {
                    QProperties prop = (containerComponent as IQTechnicalEngine).Properties;
                    double GasLift = prop["CapacityGasLift"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                    double GasInj = prop["CapacityGasInj"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                    // Lift and injection demands are taken off well stream gas with no floor at
                    // zero. Example: 100 - 10 - 5 = 85 MMscf/d.
                    double WellstreamGas = prop["WellStreamGas"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day) - GasLift - GasInj;
                    QValue gasExportRate = new QProperties().CreateProperty("GasExportRate", QValueType.Real, QUnitCategoryID.GasStandardFlow);
                    gasExportRate.Parse(WellstreamGas, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                    return gasExportRate;
                }
            }

            /// <summary>
            /// Gas Lift demand
            /// </summary>
            QValue IOilProcessingAdaptor.GasLiftRate
            {
                get
                {
                    QProperties prop = (containerComponent as IQTechnicalEngine).Properties;
                    return prop["CapacityGasLift"];
                }
            }

            /// <summary>
            /// Gas Injection demand
            /// </summary>
            QValue IOilProcessingAdaptor.GasInjectionRate
            {
                get
                {
                    QProperties prop = (containerComponent as IQTechnicalEngine).Properties;
                    return prop["CapacityGasInj"];
                }
            }

            /// <summary>
            /// Returns false - gets full design pressure from Oil Processing stream 1 heat exchanger
            /// </summary>
            /// <remarks>
            /// Placeholder for possible future use.
            /// </remarks>
            bool IOilProcessingAdaptor.UseSpecificDesignPressureForStream1HeatEx { get { return false; } }

            /// <summary>
            /// Returns specific design pressure if set in Oil Processing GUI
            /// </summary>
            /// <remarks>
            /// Placeholder for possible future use.  Currently both returns and input are disabled.
            /// </remarks>
            double IOilProcessingAdaptor.SpecificDesignPressureForStream1HeatEx_barg { get { return 0; } }

            /// <summary>
            /// Returns true if acid gas present in feed to oil processing subcomponent
            /// </summary>
            bool IOilProcessingAdaptor.IsAcidGas { get { return ((IQTechnicalEngine)((IContainerComponent)_parentComponent)).Properties["AcidGas"].ToBoolean(); } }
        }

        /// <summary>
        /// Gathers each electrical load of the production facility and its subcomponents for power
        /// generation sizing. Any absent subcomponent or product contributes zero.
        /// </summary>
        internal class ProductionFacilityPowerGenerationAdapter : IProductionFacilityPowerGenerationAdapter
        {
            #region Instance Fields

            private IQTechnicalEngine _ProductionFacility_TE = null;
            private ProductionFacility _ProductionFacility = null;
            private QValue QValueNoPower;

            #endregion Instance Fields

            #region Constructors

            public ProductionFacilityPowerGenerationAdapter(ProductionFacility Component)
            {
                _ProductionFacility = Component;
                _ProductionFacility_TE = Component;
                QProperties qp = new QProperties();
                // This zero power value is the default that GetQuantityFromSubComponent returns
                // when a subcomponent or quantity is missing.
                QValueNoPower = qp.CreateProperty("NoPower", RalnoTo.Questor.Core.QValueType.Real, RalnoTo.Questor.Core.QUnitCategoryID.PowerLarge);
            }

            #endregion Constructors

            #region IProductionFacilityPowerGenerationAdapter Members

            /// <summary>
            /// Indicates if the production facility has no Oil Processing, no Water Injection and no
            /// Gas Compression selected in the Production Facility's Design > Templates tab.
            /// This indicates to the QuestorPSAC that compute power duties are attributed to this
            /// component type
            /// </summary>
            public bool IsManifoldStation
            {
                get
                {
                    // True when no oil processing, water injection or gas compression is selected.
                    // In that case the compute power duties are attributed to this component.
                    return _ProductionFacility.IsManifoldStation();
                }
            }

            /// <summary>
            /// Production Facility Elevation for environment adjustment
            /// </summary>
            public double Elevation_m
            {
                get
                {
                    return _ProductionFacility_TE.Properties["Elevation"].ToDouble(QUnitID.Length_Metres);
                }
            }

            /// <summary>
            /// Tie-in Wellsites generated electric power from its parent component
            /// </summary>
            public QValue Wellsites
            {
                get
                {
                    string prodFacilityID = _ProductionFacility.ID;
                    double Wellpads = 0;
                    // Adds the power that each inbound wellpad group generates for this facility,
                    // found by the facility ID. With no wellpad groups the result is 0 MW.
                    foreach (QFieldDevComponent child in _ProductionFacility.InboundLinks)
                    {
                        if (child.ComponentType == ComponentType.ONSHOREWELL)
                        {
                            IComponentWellpadGroup WG = (IComponentWellpadGroup)child;
                            Wellpads += WG.PowerGeneratedAtProductionFacility_megawatts(prodFacilityID);
                        }
                    }
                    QValue qv = new QProperties().CreateProperty("WellpadPower", QValueType.Real, QUnitCategoryID.PowerLarge);
                    qv.Parse(Wellpads, QUnitID.Mechanical_power_Megawatts);
                    return qv;
                }
            }

            /// <summary>
            /// Oil Processing components electrical equipment power requirement [excluding the produced water pump]
            /// </summary>
            public QValue OilCondProcessing
            {
                get
                {
                    return _ProductionFacility.GetQuantityFromSubComponent(ProductionFacility.ProductionFacilitySubComponent.OilProcessing, "ElectricalDuty", QValueNoPower);
                }
            }

            /// <summary>
            /// Product Export's oil electrical equipment demand
            /// </summary>
            public double OilPumps_MW
            {
                get
                {
                    double oilPumps = 0;
                    QFieldDevSubComponent pe = GetProductExportSubComponent();

                    // A pump load counts only when the export subcomponent exists and carries that
                    // product. This same pattern applies to each product export load below.
                    if (pe != null && (pe as RalnoTo.Questor.Onshore.ProductExport).OilPresent)
                    {
                        oilPumps = (pe as RalnoTo.Questor.Onshore.IProductExport).OilElectricalRequirement_MW;
                    }
                    return oilPumps;
                }
            }

            /// <summary>
            /// Product Export's oil and water electrical equipment demand
            /// </summary>
            public double OilAndWaterPumps_MW
            {
                get
                {
                    double oilAndWaterPumps = 0;
                    QFieldDevSubComponent pe = GetProductExportSubComponent();

                    if (pe != null && (pe as RalnoTo.Questor.Onshore.ProductExport).OilAndWaterPresent)
                    {
                        oilAndWaterPumps = (pe as RalnoTo.Questor.Onshore.IProductExport).OilAndWaterElectricalRequirement_MW;
                    }
                    return oilAndWaterPumps;
                }
            }

            /// <summary>
            /// Product Export's water electrical equipment demand
            /// </summary>
            public double WaterPumps_MW
            {
                get
                {
                    double WaterPumps_MW = 0;
                    QFieldDevSubComponent pe = GetProductExportSubComponent();

                    if (pe != null && (pe as RalnoTo.Questor.Onshore.ProductExport).WaterPresent)
                    {
                        WaterPumps_MW = (pe as RalnoTo.Questor.Onshore.IProductExport).WaterElectricalRequirement_MW;
                    }
                    return WaterPumps_MW;
                }
            }

            /// <summary>
            /// Product Export's NGL electrical equipment demand
            /// </summary>
            public double NglPumps_MW
            {
                get
                {
                    double nglPumps_MW = 0;
                    QFieldDevSubComponent pe = GetProductExportSubComponent();

                    if (pe != null && (pe as RalnoTo.Questor.Onshore.ProductExport).NGLPresent)
                    {
                        nglPumps_MW = (pe as RalnoTo.Questor.Onshore.IProductExport).NglElectricalRequirement_MW;
                    }
                    return nglPumps_MW;
                }
            }

            /// <summary>
            /// Product Export's LPG electrical equipment demand
            /// </summary>
            public double LpgPumps_MW
            {
                get
                {
                    double lpgPumps_MW = 0;
                    QFieldDevSubComponent pe = GetProductExportSubComponent();

                    if (pe != null && (pe as RalnoTo.Questor.Onshore.ProductExport).LPGPresent)
                    {
                        lpgPumps_MW = (pe as RalnoTo.Questor.Onshore.IProductExport).LpgElectricalRequirement_MW;
                    }
                    return lpgPumps_MW;
                }
            }

            /// <summary>
            /// Product Export's gasoline electrical equipment demand
            /// </summary>
            public double GasolinePumps_MW
            {
                get
                {
                    double gasolinePumps_MW = 0;
                    QFieldDevSubComponent pe = GetProductExportSubComponent();

                    if (pe != null && (pe as RalnoTo.Questor.Onshore.ProductExport).GasolinePresent)
                    {
                        gasolinePumps_MW = (pe as RalnoTo.Questor.Onshore.IProductExport).GasolineElectricalRequirement_MW;
                    }

                    return gasolinePumps_MW;
                }
            }

            private QFieldDevSubComponent GetProductExportSubComponent()
            {
                return _ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.ProductExport);
            }

            /// <summary>
            /// Gas Dehydration electric power requirements from Gas Handling's Dehydration Unit subcomponent
            /// </summary>
            public QValue GasDehydration
            {
                get
                {
                    return _ProductionFacility.GetQuantityFromSubComponent(ProductionFacility.ProductionFacilitySubComponent.GasProcessing, "DehydrationPower", QValueNoPower);
                }
            }

            /// <summary>
            /// Gas Cooling electric power requirements from Gas Handling's Dehydration Unit subcomponent
            /// </summary>
            public QValue GasCooling
            {
                get
                {
                    return _ProductionFacility.GetQuantityFromSubComponent(ProductionFacility.ProductionFacilitySubComponent.GasProcessing, "CoolingPower", QValueNoPower);
                }
            }

            /// <summary>
            /// Gas Compressors electric power requirement in MW
            /// </summary>
            public double FlashGasCompressors_MW
            {
                get
                {
                    double elecPowerReqForFlashGaCompressor_MW = 0;
                    GasCompression GC = (GasCompression)_ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.GasCompression);
                    // Flash compressor power counts only when gas compression exists and has a
                    // flash gas duty. The export, injection and lift loads follow the same rule.
                    if (GC != null && GC.FlashGas() != null)
                    {
                        elecPowerReqForFlashGaCompressor_MW = (GC as IQTechnicalEngine).Properties["FlashElectricPower"].ToDouble(QUnitID.Mechanical_power_Megawatts);
                    }
                    return elecPowerReqForFlashGaCompressor_MW;
                }
            }

            // Compute the electrical power requirement for GasCoolers. Normally, the coolers are modelled as passive coolers.
            // Only the electrical power requirement of the cooling fans are considered as consumptions.
            private double CalculateCoolerElectricalPower_MW(QValue CoolerElectricalPower, int NumberOfTrains)
            {
                double electricalPower = 0;
                if (0 >= NumberOfTrains)
                {
                    electricalPower = 0;
                }
                else
                {
                    electricalPower = CoolerElectricalPower.ToDouble(QUnitID.Mechanical_power_Megawatts) / NumberOfTrains;
                }
                return electricalPower;
            }

            /// <summary>
            /// Export Compressor electric power requirement from Gas Handling's Compression subcomponent 
            /// </summary>        
            public double ExportCompressors_MW
            {
                get
                {
                    double exportCompressorPower_MW = 0;
                    GasCompression GC = (GasCompression)_ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.GasCompression);
                    if (GC != null && GC.ExportGas() != null)
                    {
                        exportCompressorPower_MW = (GC as IQTechnicalEngine).Properties["ExportElectricPower"].ToDouble(QUnitID.Mechanical_power_Megawatts);
                    }
                    return exportCompressorPower_MW;
                }
            }

            /// <summary>
            /// Gas Injection Compressor electric power requirement from Gas Handling's Compression subcomponent
            /// </summary>        
            public double GasInjCompressors_MW
            {
                get
                {
                    double gasInjCompressorPower_MW = 0;
                    GasCompression GC = (GasCompression)_ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.GasCompression);
                    if (GC != null && GC.InjectionGas() != null)
                    {
                        gasInjCompressorPower_MW = (GC as IQTechnicalEngine).Properties["InjectionElectricPower"].ToDouble(QUnitID.Mechanical_power_Megawatts);
                    }
                    return gasInjCompressorPower_MW;
                }
            }

            /// <summary>
            /// Gas Lift Compressor electric power requirement from Gas Handling's Compression subcomponent
            /// </summary>        
            public double GasLiftCompressors_MW
            {
                get
                {
                    double gasLiftCompressorPower_MW = 0;
                    GasCompression GC = (GasCompression)_ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.GasCompression);
                    if (GC != null && GC.LiftGas() != null)
                    {
                        gasLiftCompressorPower_MW = (GC as IQTechnicalEngine).Properties["LiftElectricPower"].ToDouble(QUnitID.Mechanical_power_Megawatts);
                    }
                    return gasLiftCompressorPower_MW;
                }
            }

            /// <summary>
            /// Return electric load required by an individual gas compressor. 
            /// </summary>
            private double GetElectricalLoadForCompression_MW(double electricPower_MW, GasCompGeneral Compression)
            {
                QProperties qp = (Compression as IQTechnicalEngine).Properties;

                var WorkingCompressors = qp["NumberOfCompressors"].ToInt();
                var DutyPerCompressor_kW = qp["DutyPerCompressor"].ToDouble(QUnitID.Dimensionless_Dimensionless);

                return PowerRequirementsCalculations.GetElectricalPowerRequirement(electricPower_MW, WorkingCompressors, DutyPerCompressor_kW);
            }

            /// <summary>
            /// LPG Production equipment electric power requirement in MW from Gas Handling Stablizus Process subcomponent
            ///</summary>
            public QValue LPGProduction
            {
                get
                {
                    return _ProductionFacility.GetQuantityFromSubComponent(ProductionFacility.ProductionFacilitySubComponent.GasProcessing, "Stabiliserpower", QValueNoPower);
                }
            }

            /// <summary>
            /// NGL Production equipment electric power requirement in MW from Gas Handling Deethaniser Process subcomponent
            ///</summary>        
            public QValue NGLProduction
            {
                get
                {
                    return _ProductionFacility.GetQuantityFromSubComponent(ProductionFacility.ProductionFacilitySubComponent.GasProcessing, "DeethaniserPower", QValueNoPower);
                }
            }

            /// <summary>
            /// Dewpoint electric power requirement in MW from Gas Handling Dewpoint Control subcomponent
            /// </summary>        
            public QValue DewpointControl
            {
                get
                {
                    return _ProductionFacility.GetQuantityFromSubComponent(ProductionFacility.ProductionFacilitySubComponent.GasProcessing, "DewpointControlPower", QValueNoPower);
                }
            }

            /// <summary>
            /// Acid Gas Removal electric power requirement in MW from Gas Handling Acid Gas Removal subcomponent
            /// </summary>        
            public QValue AcidGasRemoval
            {
                get
                {
                    return _ProductionFacility.GetQuantityFromSubComponent(ProductionFacility.ProductionFacilitySubComponent.GasProcessing, "AcidGasRemovalPower", QValueNoPower);
                }
            }

            /// <summary>
            /// Water Treatment electric power requirement from Production Facility ProducedWater Treatment
            /// </summary>
            public QValue WaterTreatment
            {
                get
                {
                    QValue waterTreatmentPowerKw = new QProperties().CreateProperty("WaterTreatmentPower", QValueType.Real, QUnitCategoryID.PowerLarge);
                    double prodWaterTreatmentInKw = 0;
                    //If there's no produced water is available, do not calculate it's electric usage for WaterTreatment
                    if (_ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.ProducedWater) is ProductionFacilityProducedWater)
                    {
                        prodWaterTreatmentInKw = ((IProductionFacilityProducedWater)((ProductionFacilityProducedWater)_ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.ProducedWater))).TotalEquipmentPowerKw;
                    }
                    // The subcomponent reports kW. Example: 1500 kW becomes 1.5 MW.
                    double waterTreatment_MW = CoreUnitDatabase.Convert(CoreUnitCategoryID.Energy, QUnitID.Mechanical_power_Kilowatts, QUnitID.Mechanical_power_Megawatts, prodWaterTreatmentInKw);
                    waterTreatmentPowerKw.Parse(waterTreatment_MW, QUnitID.Mechanical_power_Megawatts);
                    return waterTreatmentPowerKw;
                }
            }

            /// <summary>
            /// Water Injection pump electrical power requirement in MW from Waterflooding electric driven pump
            /// </summary>
            public double WaterInjectionElectricalPower_MW
            {
                get
                {
                    double waterInjectionElectricalPower_MW = 0;
                    ProductionFacilityWaterInjection WI = (ProductionFacilityWaterInjection)_ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.WaterInjection);
                    if (WI != null)
                    {
                        QProperties qp = (WI as IQTechnicalEngine).Properties;

                        // Pump duty is an electrical load only for an electric driver.
                        if (ProductionFacilityWaterInjection.IsElectricDriver(qp["DriverType"]))
                        {
                            waterInjectionElectricalPower_MW = qp["PumpDuty"].ToDouble(QUnitID.Mechanical_power_Megawatts);
                        }

                        // Check if water injection has removal
                        if (qp["SulphateRemoval"].ToBoolean())
                        {
                            // Add removal electricity requirement
                            waterInjectionElectricalPower_MW += qp["SulphateRemovalElectLoad"].ToDouble(QUnitID.Mechanical_power_Megawatts);
                        }
                    }

                    return waterInjectionElectricalPower_MW;
                }
            }

            /// <summary>
            /// Custom Equipment electric power requirement from Custom Equipment subcomponent
            /// </summary>
            public double CustomEquipment_MW
            {
                get
                {
                    double customEquimentPower_MW = 0;
                    RalnoTo.Questor.Domain.Component.CustomEquipment.CustomEquipmentContainer customEquipment = (RalnoTo.Questor.Domain.Component.CustomEquipment.CustomEquipmentContainer)_ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.CustomEquipmentContainer);
                    if (customEquipment != null)
                    {
                        customEquimentPower_MW = customEquipment.PowerRequirement_MW;
                    }
                    return customEquimentPower_MW;
                }
            }

            /// <summary>
            /// Production Facility Controls And Communication electric power requirement 
            /// </summary>
            public QValue ControlsAndComms
            {
                get
                {
                    return _ProductionFacility.GetQuantityFromSubComponent(ProductionFacility.ProductionFacilitySubComponent.ControlComms, "PowerDemand", QValueNoPower);
                }
            }

            /// <summary>
            /// Production Facility Utilities electric power requirement summation in MW
            /// </summary>
            public QValue Utilities
            {
                get
                {
                    QValue utilitiesPower_MW = new QProperties().CreateProperty("UtilsPower", QValueType.Real, QUnitCategoryID.PowerLarge);
                    // Utilities total power is read in kW and returned in MW. Example: 2500 kW
                    // gives 2.5 MW.
                    QValue utilitiesPower_kW = _ProductionFacility.GetQuantityFromSubComponent(ProductionFacility.ProductionFacilitySubComponent.Utilities, "TotalPower", QValueNoPower);
                    double utilTotalPow_MW = CoreUnitDatabase.Convert(CoreUnitCategoryID.Energy, QUnitID.Mechanical_power_Kilowatts, QUnitID.Mechanical_power_Megawatts, utilitiesPower_kW.ToDouble(QUnitID.Mechanical_power_Kilowatts));
                    utilitiesPower_MW.Parse(utilTotalPow_MW, QUnitID.Mechanical_power_Megawatts);
                    return utilitiesPower_MW;
                }
            }

            /// <summary>
            /// Deration Factor taking into account of compressor efficiency
            /// </summary>
            public QValue GasCompressionDeratingFactor
            {
                get
                {
                    // Without gas compression the factor is 0. The same zero value is also the
                    // default if the compression subcomponent lacks the property.
                    QValue value = new QProperties().CreateProperty("Dummy", QValueType.Real, QUnitCategoryID.Dimensionless);
                    value.Parse(0, QUnitID.Dimensionless_Dimensionless);

                    if (this.HasGasCompression)
                    {
                        return _ProductionFacility.GetQuantityFromSubComponent(ProductionFacility.ProductionFacilitySubComponent.GasCompression, "DeratingFactor", value);
                    }
                    return value;
                }
            }

            /// <summary>
            /// Production Facility maximum ambient temperature
            /// </summary>
            public QValue AmbientTemperature
            {
                get
                {
                    // Read through Items rather than the indexer.
                    return _ProductionFacility_TE.Properties.Items("MaxAmbientTemp");
                }
            }

            /// <summary>
            /// Indcates if the component design has gas compression component
            /// </summary>
            public bool HasGasCompression
            {
                get
                {
                    return _ProductionFacility_TE.Properties.Items("FunctionCompression").ToBoolean();
                }
            }

            #endregion IProductionFacilityPowerGenerationAdapter Members
        }

        /// <summary>
        /// Supplies the produced water design capacity to the produced water subcomponent.
        /// </summary>
        internal class ProductionFacilityProducedWaterAdapter : IProductionFacilityProducedWaterAdapter
        {
            #region Instance Fields

            private IQTechnicalEngine _ProductionFacility_TE = null;
            private ProductionFacility _ProductionFacility = null;

            #endregion Instance Fields

            #region Constructors

            public ProductionFacilityProducedWaterAdapter(ProductionFacility Component)
            {
                _ProductionFacility = Component;
                _ProductionFacility_TE = Component;
            }

            #endregion Constructors

            #region IProductionFacilityProducedWaterAdapter Members

            /// <summary>
            /// Production facility produced water
            /// </summary>
            public double DesignCapacityMbpd
            {
                get
                {
                    double prodWater = _ProductionFacility_TE.Properties["TotalProducedWater"].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
                    var POP = _ProductionFacility.ProductionFacilityOilProcessing;
                    var result = prodWater;

                    // Capacity is zeroed only when oil processing exists and reports no water.
                    // Without oil processing the full produced water rate is used.
                    if (POP != null && !POP.IsProducingWater)
                        result = 0;

                    return result;
                }
            }

            #endregion IProductionFacilityProducedWaterAdapter Members
        }

        #endregion Data Adapters
    }
}
