/*
 * Gathers the gas compression inputs for a production facility from the facility's own properties,
 * its oil processing, gas processing and manifolding sub-components, its project profile and an
 * export gas pipeline found among its outbound links. The constructor builds a private property
 * set with a default for each input. Most getters work the value out again on every access, write
 * it into that set and return the entry. Alias getters instead hand back the container's or
 * project profile's entry directly. The container passed in must be a ProductionFacility, since
 * the constructor and most getters dereference it through that type.
 */
using System;
using RalnoTo.Common.Persistence.Attribute.Xml;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.QuestorShared;
using log4net;

namespace RalnoTo.Questor.Domain.Component
{

    /// <summary>
    /// Implements both adapter interfaces on top of SubComponentDataAdapter, keeping three views of
    /// one container: as QFieldDevComponent, as ProductionFacility and through its technical-engine
    /// property set.
    /// </summary>
    [XmlDefault(Ignore = true)]
    public class ProductionFacilityGasCompressionAdapter : SubComponentDataAdapter, IGasCompressionAdapter, ICompAdapter
    {
        /// <summary>
        /// Written to only by BoosterCompressionFlag, which logs the first-stage pressure and the
        /// branch it took.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof(ProductionFacilityGasCompressionAdapter));

        /// <summary>
        /// All three container references come from the one constructor argument by 'as' casts, so
        /// each is null if the argument is not of that type.
        /// </summary>
        QFieldDevComponent _ContainerComponent;
        QProperties _propContainer;
        /// <summary>
        /// Holds this adapter's own values, separate from the container's _propContainer, which
        /// alias getters return from instead.
        /// </summary>
        QProperties _prop = new QProperties();
        ProductionFacility _ProductionFacility;

        /// <summary>
        /// Default units for the constructor's flow and pressure values: million standard cubic
        /// feet per day and bar absolute.
        /// </summary>
        QUnitID _GasFlowCalculationUnit = QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day;
        QUnitID _PressureCalculationUnit = QUnitID.Pressure_Bars_absolute;
        /// <summary>
        /// Set once by CalculateExportPipeline so that the pipeline's CalculateMeOnly runs at most
        /// once per adapter instance through that helper.
        /// </summary>
        bool _exportPipelineCalculated;

        /// <summary>
        /// Builds the property set in two passes, first creating each entry with its value type and
        /// unit category, then parsing a default into it; an entry read by index before
        /// CreateProperty has run would not exist. The inbound-link loop needs _ProductionFacility
        /// to be non-null, so a container that is not a ProductionFacility makes this constructor
        /// throw.
        /// </summary>
        public ProductionFacilityGasCompressionAdapter(IContainerComponent c) : base(c)
        {
            _ContainerComponent = c as QFieldDevComponent;
            _propContainer = (_ContainerComponent as IQTechnicalEngine).Properties;
            _ProductionFacility = _ContainerComponent as ProductionFacility;

            _prop.CreateProperty("Stg2Q", QValueType.Real, QUnitCategoryID.GasStandardFlow);
            _prop.CreateProperty("Stg3Q", QValueType.Real, QUnitCategoryID.GasStandardFlow);
            _prop.CreateProperty("Gas_export_capacity", QValueType.Real, QUnitCategoryID.GasStandardFlow);
            // Option 2, "Inject into reservoir", is the default parsed further down; the integers
            // are the stored values and the strings their labels.
            QValueEnumOption[] Gas_export_method_Options = new QValueEnumOption[]
            {
                new QValueEnumOption(1, "Flare / fuel / two phase"),
                new QValueEnumOption(2, "Inject into reservoir"),
                new QValueEnumOption(3, "Shore"),
                new QValueEnumOption(4, "Existing platform"),
                new QValueEnumOption(5, "Pipeline tie-in"),
                new QValueEnumOption(6, "LNG"),
                new QValueEnumOption(7, "Industrial")
            };
            _prop.CreateProperty("Gas_export_method", Gas_export_method_Options);
            _prop.CreateProperty("Gas_lift_capacity", QValueType.Real, QUnitCategoryID.GasStandardFlow);
            _prop.CreateProperty("Gas_inj_capacity", QValueType.Real, QUnitCategoryID.GasStandardFlow);
            _prop.CreateProperty("compression", QValueType.Boolean);
            _prop.CreateProperty("BoosterCompressionFlag", QValueType.Boolean);
            _prop.CreateProperty("OPStg1Pressure", QValueType.Real, QUnitCategoryID.Pressure);
            _prop.CreateProperty("Stg1Temp", QValueType.Real, QUnitCategoryID.Temperature);
            _prop.CreateProperty("dPipeline_input_pressure", QValueType.Real, QUnitCategoryID.Pressure);
            _prop.CreateProperty("dPipeline_output_pressure", QValueType.Real, QUnitCategoryID.Pressure);
            _prop.CreateProperty("AmbiantTemperature", QValueType.Real, QUnitCategoryID.Temperature);
            _prop.CreateProperty("GPOutletPressure", QValueType.Real, QUnitCategoryID.Pressure);
            _prop.CreateProperty("ExportGasSuctionPressure", QValueType.Real, QUnitCategoryID.Pressure);
            _prop.CreateProperty("gas_metering", QValueType.Boolean);
            _prop.CreateProperty("ResevoirPressure", QValueType.Real, QUnitCategoryID.Pressure);
            _prop.CreateProperty("DevelopmentTypeOil", QValueType.Boolean);
            _prop.CreateProperty("Gas_pipeline_capacity", QValueType.Real, QUnitCategoryID.GasStandardFlow);
            _prop.CreateProperty("Stg1Q", QValueType.Real, QUnitCategoryID.GasStandardFlow);
            _prop.CreateProperty("Stg2Mwt", QValueType.Real);
            _prop.CreateProperty("OPStg2Pressure", QValueType.Real, QUnitCategoryID.Pressure);
            _prop.CreateProperty("Stg2Temp", QValueType.Real, QUnitCategoryID.Temperature);
            _prop.CreateProperty("Stg3Mwt", QValueType.Real);
            _prop.CreateProperty("OPStg3Pressure", QValueType.Real, QUnitCategoryID.Pressure);
            _prop.CreateProperty("Stg3Temp", QValueType.Real, QUnitCategoryID.Temperature);
            _prop.CreateProperty("No_stg_sep", QValueType.Integer);
            _prop.CreateProperty("PreviousPressureOut", QValueType.Real, QUnitCategoryID.Pressure);
            _prop.CreateProperty("ManifoldingOPPressureGasInjection", QValueType.Real, QUnitCategoryID.Pressure);
            _prop.CreateProperty("GasInjectionPressure", QValueType.Real, QUnitCategoryID.Pressure);
            _prop.CreateProperty("FunctionWellhead", QValueType.Boolean);
            _prop.CreateProperty("ManifoldingOPPressureGasLift", QValueType.Real, QUnitCategoryID.Pressure);
            _prop.CreateProperty("GasMW", QValueType.Real);
            // Only this entry is given a display name; the others keep whatever name
            // CreateProperty gives them.
            _prop["GasMW"].DisplayName = "Gas molecular weight";
            _prop.CreateProperty("PrimaryDistanceToDP", QValueType.Real, QUnitCategoryID.LengthMedium);

            _prop["Stg2Q"].Parse(0, _GasFlowCalculationUnit);
            _prop["Stg3Q"].Parse(0, _GasFlowCalculationUnit);
            _prop["Gas_export_capacity"].Parse(200.0, _GasFlowCalculationUnit);
            _prop["Gas_export_method"].Parse(2);
            _prop["Gas_lift_capacity"].Parse(50.0, _GasFlowCalculationUnit);
            _prop["Gas_lift_capacity"].ToDouble(_GasFlowCalculationUnit);
            _prop["Gas_inj_capacity"].Parse(155.0, _GasFlowCalculationUnit);

            // These constructor defaults are what the pass-through getters return when the
            // sub-component they read from is missing, because those getters leave the entry alone
            // in that case.
            _prop["compression"].Parse(true);

            _prop["FunctionWellhead"].Parse(false);
            // Same scan as the WellHead getter: the flag becomes true as soon as one inbound link
            // is an onshore well, and the break stops at the first match.
            foreach (QFieldDevComponent component in _ProductionFacility.InboundLinks)
            {
                if (component.ComponentType == ComponentType.ONSHOREWELL)
                {
                    _prop["FunctionWellhead"].Parse(true);
                    break;
                }
            }

            _prop["BoosterCompressionFlag"].Parse(false);
            _prop["OPStg1Pressure"].Parse(35.0, _PressureCalculationUnit);
            _prop["Stg1Temp"].Parse(70, QUnitID.Temperature_Degrees_Fahrenheit);
            _prop["dPipeline_input_pressure"].Parse(135.0, QUnitID.Pressure_Bars_absolute);
            // Copies the container's MaxAmbientTemp once at construction; the AmbiantTemperature
            // getter does not read this entry but returns the container's own value.
            _prop["AmbiantTemperature"].Assign(_propContainer.Items("MaxAmbientTemp"));
            _prop["GPOutletPressure"].Parse(70, _PressureCalculationUnit);
            _prop["ExportGasSuctionPressure"].Parse(70, _PressureCalculationUnit);
            _prop["gas_metering"].Parse(true);
            // Reads ResPressure from the project profile at construction time and stores it in bar
            // absolute; the ResevoirPressure getter returns the container's ReservoirPressure
            // instead of this entry.
            _prop["ResevoirPressure"].Parse(
                (c as ProductionFacility)._projectProfile.Properties.Items("ResPressure").ToDouble(_PressureCalculationUnit),
                _PressureCalculationUnit
            );
            _prop["DevelopmentTypeOil"].Parse(true);
            _prop["Gas_pipeline_capacity"].Parse(200.0, _GasFlowCalculationUnit);
            _prop["Stg1Q"].Parse(355.0, _GasFlowCalculationUnit);
            _prop["Stg2Mwt"].Parse(33);
            _prop["OPStg2Pressure"].Parse(7.25, _PressureCalculationUnit);
            _prop["Stg2Temp"].Parse(70.0, QUnitID.Temperature_Degrees_Fahrenheit);
            _prop["Stg3Mwt"].Parse(46.58);
            _prop["OPStg3Pressure"].Parse(1.5, _PressureCalculationUnit);
            _prop["Stg3Temp"].Parse(70.0, QUnitID.Temperature_Degrees_Fahrenheit);
            _prop["No_stg_sep"].Parse(3);
            _prop["PreviousPressureOut"].Parse(0, _PressureCalculationUnit);
            _prop["ManifoldingOPPressureGasInjection"].Parse(0, _PressureCalculationUnit);

            _prop["GasMW"].Parse(19);
        }

        /// <summary>
        /// Runs the full link scan of ExportGasPipeline, so callers that test this and then read
        /// ExportGasPipeline scan the outbound links twice or more.
        /// </summary>
        private bool ExportGasPipelineExists()
        {
            return ExportGasPipeline != null;
        }

        /// <summary>
        /// ExportGasPipeline must be non-null here, since CalculateMeOnly is called on it without a
        /// check.
        /// </summary>
        private void CalculateExportPipeline()
        {
            if (!_exportPipelineCalculated)
            {
                ExportGasPipeline.CalculateMeOnly();
                _exportPipelineCalculated = true;
            }
        }

        /// <summary>
        /// Returns the first outbound link that is a PIPELINE whose FlowType is 5 and whose
        /// FlowDirection text is exactly "Forward", or null if none matches. The search runs again
        /// on every read, and the cast assumes each PIPELINE link is a PipelineOnshore.
        /// </summary>
        public QFieldDevComponent ExportGasPipeline
        {
            get
            {
                foreach (QFieldDevComponent component in _ProductionFacility.OutboundLinks)
                {
                    if (component.ComponentType == ComponentType.PIPELINE)
                    {
                        PipelineOnshore pipeline = (PipelineOnshore)component;
                        QProperties properties = (pipeline as IQTechnicalEngine).Properties;

                        if (properties.Items("FlowType").ToInt() == 5 &&
                            properties.Items("FlowDirection").ToString() == "Forward")
                        {
                            return pipeline;
                        }
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Always false, so the warning about a missing export gas pipeline is never suppressed by
        /// this adapter.
        /// </summary>
        public bool SuppressNoExportGasPipelineWarning { get { return false; } }

        /// <summary>
        /// Writes the stage's gas-out standard flow into the given value in MMSCF per day, or 0
        /// when the stage is null. Example: a stage whose gas out carries 12.5 MMSCFD leaves the
        /// value at 12.5.
        /// </summary>
        private static void SetSeparationGasFlowrate(
            IOilProcessingStageOfSeparation separationStage, QValue gasFlowrate)
        {
            if (separationStage == null)
            {
                gasFlowrate.Parse(0.0, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
            }
            else
            {
                gasFlowrate.Parse(
                    separationStage.GasOut.GasStandardVolumeFlowMMSCFperDay, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
            }
        }

        /// <summary>
        /// Always overwrites the stored entry: 0 when there is no oil processing or no second
        /// stage, else that stage's gas-out flow. The constructor default of 0 is therefore never
        /// returned unchanged.
        /// </summary>
        public QValue Stg2Q
        {
            get
            {
                QValue val = _prop["Stg2Q"];
                OilProcessing oilProcessing = (OilProcessing)(_ContainerComponent as ProductionFacility).GetSubComponent(
                    ProductionFacility.ProductionFacilitySubComponent.OilProcessing);
                if (oilProcessing != null)
                {
                    SetSeparationGasFlowrate(oilProcessing.SecondSeparationStage(), val);
                }
                else
                {
                    val.Parse(0.0, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                }

                return val;
            }
        }

        /// <summary>
        /// Gas from the third and fourth stages is treated as one stream. When
        /// FourthSeparationStage reports a fourth stage with positive flow, the two gas-out flows
        /// are added, e.g. 2.0 + 0.5 gives 2.5 MMSCFD. That branch reads the third stage without a
        /// null check.
        /// </summary>
        public QValue Stg3Q
        {
            get
            {
                QValue val = _prop["Stg3Q"];
                OilProcessing oilProcessing = (OilProcessing)(_ContainerComponent as ProductionFacility).GetSubComponent(
                    ProductionFacility.ProductionFacilitySubComponent.OilProcessing);
                if (oilProcessing != null)
                {
                    if (FourthSeparationStage() == null)
                    {
                        SetSeparationGasFlowrate(oilProcessing.ThirdSeparationStage(), val);
                    }
                    else
                    {
                        double flowrate =
                            oilProcessing.ThirdSeparationStage().GasOut.GasStandardVolumeFlowMMSCFperDay +
                            oilProcessing.FourthSeparationStage().GasOut.GasStandardVolumeFlowMMSCFperDay;

                        val.Parse(flowrate, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                    }
                }
                else
                {
                    val.Parse(0.0, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                }

                return val;
            }
        }

        /// <summary>
        /// Returns the fourth separation stage only when it exists and its gas-out flow is above
        /// zero; a stage with 0 or negative flow is reported as null, so callers fall back to the
        /// third stage alone.
        /// </summary>
        private IOilProcessingStageOfSeparation FourthSeparationStage()
        {
            OilProcessing oilProcessing = (OilProcessing)(_ContainerComponent as ProductionFacility).GetSubComponent(
                    ProductionFacility.ProductionFacilitySubComponent.OilProcessing);

            if (oilProcessing == null)
            {
                return null;
            }

            IOilProcessingStageOfSeparation separationStage = oilProcessing.FourthSeparationStage();
            if (separationStage != null && separationStage.GasOut.GasStandardVolumeFlowMMSCFperDay <= 0.0)
            {
                separationStage = null;
            }
            return separationStage;
        }

        /// <summary>
        /// Gas_pipeline_capacity returns this same container entry.
        /// </summary>
        public QValue Gas_export_capacity
        {
            get
            {
                /// Alias property.
                return _propContainer["CapacityExportGas"];
            }
        }

        /// <summary>
        /// Unlike the capacity getters, the method is read from this adapter's own set, so it stays
        /// at the constructor's option 2 unless something else assigns it.
        /// </summary>
        public QValue Gas_export_method
        {
            get
            {
                return _prop["Gas_export_method"];
            }
        }

        public QValue Gas_lift_capacity
        {
            get
            {
                /// Alias property.
                return _propContainer["CapacityGasLift"];
            }
        }

        public QValue compression
        {
            get
            {
                /// Alias property.
                return this._propContainer["FunctionCompression"];
            }
        }

        /// <summary>
        /// With oil processing present the entry becomes the first stage's gas-out pressure, or 0
        /// bara if there is no first stage. Without oil processing it is left untouched, so the
        /// constructor's 35 bara or the last written value is returned.
        /// </summary>
        public QValue OPStg1Pressure
        {
            get
            {
                OilProcessing oilProcessing = (OilProcessing)(_ContainerComponent as ProductionFacility).GetSubComponent(
                    ProductionFacility.ProductionFacilitySubComponent.OilProcessing);
                if (oilProcessing != null)
                {
                    IOilProcessingStageOfSeparation separationStage = oilProcessing.FirstSeparationStage();
                    if (separationStage != null)
                    {
                        _prop["OPStg1Pressure"].Parse(separationStage.GasOut.Pressure, QUnitID.Pressure_Bars_absolute);
                    }
                    else
                    {
                        _prop["OPStg1Pressure"].Parse(0, QUnitID.Pressure_Bars_absolute);
                    }
                }
                return _prop["OPStg1Pressure"];
            }
        }

        /// <summary>
        /// Always overwrites the entry, giving 0 without oil processing or a first stage, so the
        /// constructor's 355 default never reaches a caller.
        /// </summary>
        public QValue Stg1Q
        {
            get
            {
                QValue val = _prop["Stg1Q"];
                OilProcessing oilProcessing = (OilProcessing)(_ContainerComponent as ProductionFacility).GetSubComponent(
                    ProductionFacility.ProductionFacilitySubComponent.OilProcessing);
                if (oilProcessing != null)
                {
                    SetSeparationGasFlowrate(oilProcessing.FirstSeparationStage(), val);
                }
                else
                {
                    val.Parse(0.0, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                }

                return val;
            }
        }

        /// <summary>
        /// Same pattern as OPStg1Pressure: without oil processing the entry keeps its last value,
        /// starting from the constructor's 70 °F.
        /// </summary>
        public QValue Stg1Temp
        {
            get
            {
                OilProcessing oilProcessing = (OilProcessing)(_ContainerComponent as ProductionFacility).GetSubComponent(
                    ProductionFacility.ProductionFacilitySubComponent.OilProcessing);
                if (oilProcessing != null)
                {
                    IOilProcessingStageOfSeparation separationStage = oilProcessing.FirstSeparationStage();
                    if (separationStage == null)
                    {
                        _prop["Stg1Temp"].Parse(0, QUnitID.Temperature_Degrees_Fahrenheit);
                    }
                    else
                    {
                        _prop["Stg1Temp"].Parse(separationStage.GasOut.Temperature, QUnitID.Temperature_Degrees_Fahrenheit);
                    }
                }
                return _prop["Stg1Temp"];
            }
        }

        /// <summary>
        /// Without oil processing the entry keeps its last value, starting from the constructor's
        /// 33; with oil processing but no second stage it becomes 0.
        /// </summary>
        public QValue Stg2Mwt
        {
            get
            {
                OilProcessing oilProcessing = (OilProcessing)(_ContainerComponent as ProductionFacility).GetSubComponent(
                    ProductionFacility.ProductionFacilitySubComponent.OilProcessing);
                if (oilProcessing != null)
                {
                    IOilProcessingStageOfSeparation separationStage = oilProcessing.SecondSeparationStage();
                    if (separationStage == null)
                    {
                        _prop["Stg2Mwt"].Parse(0);
                    }
                    else
                    {
                        _prop["Stg2Mwt"].Parse(separationStage.GasOut.GasMW);
                    }
                }
                return _prop["Stg2Mwt"];
            }
        }

        /// <summary>
        /// Without oil processing the entry keeps its last value, starting from 7.25 bara; a
        /// missing second stage writes 0 bara.
        /// </summary>
        public QValue OPStg2Pressure
        {
            get
            {
                OilProcessing oilProcessing = (OilProcessing)(_ContainerComponent as ProductionFacility).GetSubComponent(
                    ProductionFacility.ProductionFacilitySubComponent.OilProcessing);
                if (oilProcessing != null)
                {
                    IOilProcessingStageOfSeparation separationStage = oilProcessing.SecondSeparationStage();
                    if (separationStage == null)
                    {
                        _prop["OPStg2Pressure"].Parse(0, QUnitID.Pressure_Bars_absolute);
                    }
                    else
                    {
                        _prop["OPStg2Pressure"].Parse(separationStage.GasOut.Pressure, QUnitID.Pressure_Bars_absolute);
                    }
                }
                return _prop["OPStg2Pressure"];
            }
        }

        /// <summary>
        /// Without oil processing the entry keeps its last value, starting from 70 °F; a missing
        /// second stage writes 0 °F.
        /// </summary>
        public QValue Stg2Temp
        {
            get
            {
                OilProcessing oilProcessing = (OilProcessing)(_ContainerComponent as ProductionFacility).GetSubComponent(
                    ProductionFacility.ProductionFacilitySubComponent.OilProcessing);
                if (oilProcessing != null)
                {
                    IOilProcessingStageOfSeparation separationStage = oilProcessing.SecondSeparationStage();
                    if (separationStage == null)
                    {
                        _prop["Stg2Temp"].Parse(0, QUnitID.Temperature_Degrees_Fahrenheit);
                    }
                    else
                    {
                        _prop["Stg2Temp"].Parse(separationStage.GasOut.Temperature, QUnitID.Temperature_Degrees_Fahrenheit);
                    }
                }
                return _prop["Stg2Temp"];
            }
        }

        /// <summary>
        /// Merges the third and fourth stages into one molecular weight weighted by gas flow, and
        /// always writes the result, so it is 0 when there is no oil processing or no third stage.
        /// Example: flows 3 and 1 MMSCFD with weights 40 and 52 give (3·40 + 1·52) / 4 = 43.
        /// </summary>
        public QValue Stg3Mwt
        {
            get
            {
                OilProcessing oilProcessing = (OilProcessing)(_ContainerComponent as ProductionFacility).GetSubComponent(
                    ProductionFacility.ProductionFacilitySubComponent.OilProcessing);
                double mw = 0;

                if (oilProcessing != null)
                {
                    IOilProcessingStageOfSeparation separationStage = oilProcessing.ThirdSeparationStage();
                    if (separationStage != null)
                    {
                        IOilProcessingStageOfSeparation separationStage2 = FourthSeparationStage();
                        if (separationStage2 == null)
                        {
                            mw = separationStage.GasOut.GasMW;
                        }
                        else
                        {
                            double flowrate1 = separationStage.GasOut.GasStandardVolumeFlowMMSCFperDay;
                            double flowrate2 = separationStage2.GasOut.GasStandardVolumeFlowMMSCFperDay;
                            double mw1 = separationStage.GasOut.GasMW;
                            double mw2 = separationStage2.GasOut.GasMW;

                            // FourthSeparationStage has already ensured flowrate2 is above zero,
                            // so the weighted branch is the one normally taken.
                            if (flowrate1 + flowrate2 >= 0.0)
                            {
                                mw = (flowrate1 * mw1 + flowrate2 * mw2) / (flowrate1 + flowrate2);
                            }
                            else
                            {
                                mw = mw1;
                            }
                        }
                    }
                }

                QValue val = _prop["Stg3Mwt"];
                val.Parse(mw);
                return val;
            }
        }

        /// <summary>
        /// Takes the lower of the third and fourth stage gas-out pressures, e.g. 1.5 and 1.2 bara
        /// give 1.2. The fourth stage comes straight from oil processing rather than through the
        /// flow-filtered helper, so a fourth stage with no gas flow still counts in the minimum.
        /// </summary>
        public QValue OPStg3Pressure
        {
            get
            {
                OilProcessing oilProcessing = (OilProcessing)(_ContainerComponent as ProductionFacility).GetSubComponent(
                    ProductionFacility.ProductionFacilitySubComponent.OilProcessing);

                double pressure = 0;

                if (oilProcessing != null)
                {
                    IOilProcessingStageOfSeparation separationStage = oilProcessing.ThirdSeparationStage();
                    if (separationStage != null)
                    {
                        IOilProcessingStageOfSeparation separationStage2 = oilProcessing.FourthSeparationStage();
                        if (separationStage2 == null)
                        {
                            pressure = separationStage.GasOut.Pressure;
                        }
                        else
                        {
                            pressure = Math.Min(separationStage2.GasOut.Pressure, separationStage.GasOut.Pressure);
                        }
                    }
                }
                QValue val = _prop["OPStg3Pressure"];
                val.Parse(pressure, QUnitID.Pressure_Bars_absolute);
                return val;
            }
        }

        /// <summary>
        /// Flow-weighted average of the third and fourth stage gas-out temperatures, using the
        /// filtered fourth stage. Example: 3 MMSCFD at 80 °F and 1 MMSCFD at 60 °F give (240 + 60)
        /// / 4 = 75 °F. The result is 0 °F without oil processing or a third stage.
        /// </summary>
        public QValue Stg3Temp
        {
            get
            {
                OilProcessing oilProcessing = (OilProcessing)(_ContainerComponent as ProductionFacility).GetSubComponent(
                    ProductionFacility.ProductionFacilitySubComponent.OilProcessing);
                double temperature = 0;

                if (oilProcessing != null)
                {
                    IOilProcessingStageOfSeparation separationStage = oilProcessing.ThirdSeparationStage();
                    if (separationStage == null)
                    {
                        temperature = 0;
                    }
                    else
                    {
                        IOilProcessingStageOfSeparation separationStage2 = FourthSeparationStage();
                        if (separationStage2 == null)
                        {
                            temperature = separationStage.GasOut.Temperature;
                        }
                        else
                        {
                            double flowrate1 = separationStage.GasOut.GasStandardVolumeFlowMMSCFperDay;
                            double flowrate2 = separationStage2.GasOut.GasStandardVolumeFlowMMSCFperDay;
                            double temperature1 = separationStage.GasOut.Temperature;
                            double temperature2 = separationStage2.GasOut.Temperature;

                            if (flowrate1 + flowrate2 >= 0.0)
                            {
                                temperature = (flowrate1 * temperature1 + flowrate2 * temperature2) / (flowrate1 + flowrate2);
                            }
                            else
                            {
                                temperature = temperature1;
                            }
                        }
                    }
                }

                QValue val = _prop["Stg3Temp"];
                val.Parse(temperature, QUnitID.Temperature_Degrees_Fahrenheit);
                return val;
            }
        }

        /// <summary>
        /// Caps the stage count at 3 because stages three and four are reported together as stage 3
        /// by the Stg3 getters; 4 stages gives 3, and no oil processing gives 0.
        /// </summary>
        public int No_stg_sep
        {
            get
            {
                OilProcessing oilProcessing = (OilProcessing)(_ContainerComponent as ProductionFacility).GetSubComponent(
                    ProductionFacility.ProductionFacilitySubComponent.OilProcessing);
                if (oilProcessing != null)
                {
                    if (oilProcessing.NumberOfSeparationStages > 3)
                    {
                        return 3;
                    }
                    return oilProcessing.NumberOfSeparationStages;
                }
                return 0;
            }
        }

        /// <summary>
        /// Read from the container's technical onshore database each time rather than from either
        /// property set.
        /// </summary>
        public bool AirCooler
        {
            get
            {
                return (containerComponent as QFieldDevComponent).TechnicalOnshoreDatabase.GetItemAsBool(DataItems.ProductionFacility_Compression_Cooler);
            }
        }

        public QValue AmbiantTemperature
        {
            get
            {
                return _propContainer["MaxAmbientTemp"];
            }
        }

        /// <summary>
        /// Takes the container's maximum ambient temperature expressed in degrees Fahrenheit and
        /// subtracts 2.0, so 90 gives 88.
        /// </summary>
        public double CoolantInletTemperature_C
        {
            get
            {
                return
                    _propContainer["MaxAmbientTemp"].ToDouble(QUnitID.Temperature_Degrees_Fahrenheit) - 2.0;
            }
        }

        public QValue Elevation
        {
            get
            {
                return _propContainer["Elevation"];
            }
        }

        /// <summary>
        /// Constant 0.0 for this facility; nothing here reads a water depth from the container.
        /// </summary>
        public double WaterDepth_m
        {
            get
            {
                return 0.0;
            }
        }

        /// <summary>
        /// True when the first-stage gas-out pressure is below 34.999 bara, e.g. 30 bara gives true
        /// and 35 bara gives false. It reads OPStg1Pressure, so without oil processing the result
        /// follows that getter's stored value, which starts at 35 bara and gives false.
        /// </summary>
        public QValue BoosterCompressionFlag
        {
            get
            {
                log.Debug("OPStg1Pressure.ToDouble(QUnitID.Pressure_Bars_absolute) : " + OPStg1Pressure.ToDouble(QUnitID.Pressure_Bars_absolute));

                if (OPStg1Pressure.ToDouble(QUnitID.Pressure_Bars_absolute) < 34.999)
                {
                    log.Debug("<= 35");
                    _prop["BoosterCompressionFlag"].Parse(true);
                }
                else
                {
                    log.Debug("> 35");
                    _prop["BoosterCompressionFlag"].Parse(false);
                }
                return _prop["BoosterCompressionFlag"];
            }
        }

        /// <summary>
        /// Runs the pipeline's CalculateMeOnly on every read, not through the once-only
        /// CalculateExportPipeline, and then returns the pipeline's own PressureIn entry. Without a
        /// matching pipeline it returns this adapter's entry set to 0 bara.
        /// </summary>
        public QValue dPipeline_input_pressure
        {
            get
            {
                if (ExportGasPipelineExists())
                {
                    ExportGasPipeline.CalculateMeOnly();
                    return (ExportGasPipeline as IQTechnicalEngine).Properties.Items("PressureIn");
                }
                _prop["dPipeline_input_pressure"].Parse(0, QUnitID.Pressure_Bars_absolute);
                return
                    _prop["dPipeline_input_pressure"];
            }
        }

        /// <summary>
        /// The pipeline only decides between the two branches; the pressure itself comes from the
        /// facility's gas export stream in bara, read through IComponentExport.
        /// </summary>
        public QValue dPipeline_output_pressure
        {
            get
            {
                if (ExportGasPipelineExists())
                {
                    double output_p = (_ProductionFacility as IComponentExport).GasExportStream().Pressure_bara;
                    _prop["dPipeline_output_pressure"].Parse(output_p, QUnitID.Pressure_Bars_absolute);
                    return _prop["dPipeline_output_pressure"];
                }
                _prop["dPipeline_output_pressure"].Parse(0, QUnitID.Pressure_Bars_absolute);
                return _prop["dPipeline_output_pressure"];
            }
        }

        /// <summary>
        /// Like dPipeline_input_pressure, recalculates the pipeline before reading its Length in
        /// kilometres; 0 when there is no export gas pipeline.
        /// </summary>
        public double GasExportPipelineLength_Kilometres
        {
            get
            {
                if (ExportGasPipelineExists())
                {
                    ExportGasPipeline.CalculateMeOnly();
                    return (ExportGasPipeline as IQTechnicalEngine).Properties["Length"].ToDouble(QUnitID.Length_Kilometres);
                }
                return 0;
            }
        }

        /// <summary>
        /// False when there is no gas processing sub-component; otherwise that sub-component's
        /// ProcessDewpointControl flag.
        /// </summary>
        public bool gas_dewpointing
        {
            get
            {
                GasProcessing proc = (GasProcessing)(_ContainerComponent as ProductionFacility).GetSubComponent(
                    ProductionFacility.ProductionFacilitySubComponent.GasProcessing);
                return proc != null && (proc as IQTechnicalEngine).Properties["ProcessDewpointControl"].ToBoolean();
            }
        }

        /// <summary>
        /// Returns exactly what ExportGasSuctionPressure computes, so the constructor default
        /// stored under GPOutletPressure is never returned.
        /// </summary>
        public QValue GPOutletPressure
        {
            get
            {
                return ExportGasSuctionPressure;
            }
        }

        /// <summary>
        /// With a first separation stage, the result is that stage's gas-out pressure, lowered to
        /// the pressure of gas processing stream 10 when that is positive. Example: 40 bara and 30
        /// bara give 30, and a stream pressure of 0 leaves 40. Without a first stage the
        /// container's OilCase flag chooses 35 bara if true or 80 bara if false.
        /// </summary>
        public QValue ExportGasSuctionPressure
        {
            get
            {
                OilProcessing oilProcessing = (OilProcessing)(_ContainerComponent as ProductionFacility).GetSubComponent(
                        ProductionFacility.ProductionFacilitySubComponent.OilProcessing);

                if (oilProcessing != null && oilProcessing.FirstSeparationStage() != null)
                {
                    double p_from_oil = oilProcessing.FirstSeparationStage().GasOut.Pressure;
                    double p_from_gp10 = 0.0;
                    double resultP = 0.0;

                    GasProcessing gpc = (GasProcessing)(_ContainerComponent as ProductionFacility).GetSubComponent(
                        ProductionFacility.ProductionFacilitySubComponent.GasProcessing);
                    if (gpc != null)
                    {
                        GasProcessingStream gpc_stream = gpc.GetStream10;
                        if (gpc_stream != null)
                        {
                            p_from_gp10 = (gpc_stream as IQTechnicalEngine).Properties.Items("Pressure").ToDouble(QUnitID.Pressure_Bars_absolute);
                        }
                    }

                    if (p_from_gp10 > 0)
                    {
                        resultP = Math.Min(p_from_oil, p_from_gp10); // Must not exceed p_from_oil to emulate MGT for oil dev case.
                    }
                    else
                    {
                        resultP = p_from_oil;
                    }

                    _prop["ExportGasSuctionPressure"].Parse(resultP, QUnitID.Pressure_Bars_absolute);
                }
                else if (_propContainer["OilCase"].ToBoolean())
                {
                    _prop["ExportGasSuctionPressure"].Parse(35, QUnitID.Pressure_Bars_absolute);
                }
                else
                {
                    _prop["ExportGasSuctionPressure"].Parse(80, QUnitID.Pressure_Bars_absolute);
                }
                return _prop["ExportGasSuctionPressure"];
            }
        }

        /// <summary>
        /// Copies the gas processing ProcessGasMetering value when that sub-component exists;
        /// otherwise the entry keeps its last value, starting from the constructor's true.
        /// </summary>
        public QValue gas_metering
        {
            get
            {
                GasProcessing gpc = (GasProcessing)(_ContainerComponent as ProductionFacility).GetSubComponent(
                        ProductionFacility.ProductionFacilitySubComponent.GasProcessing);

                if (gpc != null)
                {
                    _prop["gas_metering"].Assign(
                        (gpc as IQTechnicalEngine).Properties["ProcessGasMetering"]);
                }

                return _prop["gas_metering"];
            }
        }

        /// <summary>
        /// The getter reads the container's ReservoirPressure, not the project profile ResPressure
        /// that the constructor stored in this adapter's own entry.
        /// </summary>
        public QValue ResevoirPressure
        {
            get
            {
                return _propContainer["ReservoirPressure"];
            }
        }

        public QValue Gas_pipeline_capacity
        {
            get
            {
                return _propContainer["CapacityExportGas"];
            }
        }

        /// <summary>
        /// Only the constructor sets this entry, to 0 bara, so reads return that unless a caller
        /// changes the returned value.
        /// </summary>
        public QValue PreviousPressureOut
        {
            get
            {
                return _prop["PreviousPressureOut"];
            }
        }

        /// <summary>
        /// A selected gas-lift manifold supplies its operating pressure directly. Otherwise the
        /// project profile's GasLiftPressure is converted from a pressure change to absolute, and
        /// when an onshore well feeds the facility a positive maximum gas-lift inlet pressure
        /// replaces it. The result is stored in bara.
        /// </summary>
        public QValue ManifoldingOPPressureGasLift
        {
            get
            {
                double manifolding_op_gaslift = 0.0;
                bool selected = false;

                QuestorShared.Manifolding manifolding = (QuestorShared.Manifolding)_ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.Manifolding);
                if (manifolding != null)
                {
                    selected = manifolding.ManifoldProperty(QuestorShared.Manifolding.ManifoldingSubType.GasLift, "Selected").ToBoolean();
                }

                // selected can only be true when manifolding was found, so manifolding is non-null
                // inside this branch.
                if (selected)
                {
                    manifolding_op_gaslift = manifolding.ManifoldProperty(QuestorShared.Manifolding.ManifoldingSubType.GasLift, "OperatingPressure").ToDouble(QUnitID.Pressure_Bars_absolute);
                }
                else
                {
                    manifolding_op_gaslift = Pressure.ConvertDesignToAbsolute(
                        _ProductionFacility._projectProfile.Properties.Items("GasLiftPressure").ToDouble(QUnitID.Pressure_change_bar),
                        QUnitID.Pressure_change_bar, QUnitID.Pressure_Bars_absolute);

                    if (WellHead.ToBoolean())
                    {
                        double max_well_gaslift_inlet = _ProductionFacility.MaximumGasLiftInletPressure_bara;

                        if (max_well_gaslift_inlet > 0)
                        {
                            manifolding_op_gaslift = max_well_gaslift_inlet;
                        }
                    }
                }

                _prop["ManifoldingOPPressureGasLift"].Parse(manifolding_op_gaslift, QUnitID.Pressure_Bars_absolute);
                return _prop["ManifoldingOPPressureGasLift"];
            }
        }

        /// <summary>
        /// Converts the ManifoldingOPPressureGasLift result to the requested unit, so all of that
        /// getter's rules apply here as well.
        /// </summary>
        public double GasLiftDischargePressure(QUnitID unit)
        {
            return ManifoldingOPPressureGasLift.ToDouble(unit);
        }

        public QValue Gas_inj_capacity
        {
            get
            {
                return _propContainer["CapacityGasInj"];
            }
        }

        /// <summary>
        /// Resets the flag to false and scans the inbound links on every read, so the result
        /// follows the facility's current links rather than those present at construction.
        /// </summary>
        public QValue WellHead
        {
            get
            {
                _prop["FunctionWellhead"].Parse(false);
                foreach (QFieldDevComponent component in _ProductionFacility.InboundLinks)
                {
                    if (component.ComponentType == ComponentType.ONSHOREWELL)
                    {
                        _prop["FunctionWellhead"].Parse(true);
                        break;
                    }
                }
                return _prop["FunctionWellhead"];
            }
        }

        /// <summary>
        /// When the gas-injection manifold is selected, returns the manifold's own
        /// OperatingPressure value. Otherwise it returns this adapter's entry, which this class
        /// only sets in the constructor, to 0 bara.
        /// </summary>
        public QValue ManifoldingOPPressureGasInjection
        {
            get
            {
                bool selected = false;

                QuestorShared.Manifolding manifolding = (QuestorShared.Manifolding)_ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.Manifolding);
                if (manifolding != null)
                {
                    selected = manifolding.ManifoldProperty(QuestorShared.Manifolding.ManifoldingSubType.GasInjection, "Selected").ToBoolean();
                }

                if (selected)
                {
                    return manifolding.ManifoldProperty(QuestorShared.Manifolding.ManifoldingSubType.GasInjection, "OperatingPressure");
                }

                return _prop["ManifoldingOPPressureGasInjection"];
            }
        }

        /// <summary>
        /// Same rules as ManifoldingOPPressureGasLift but for gas injection. A selected manifold
        /// gives its operating pressure in bara. Otherwise the project profile's
        /// GasInjectionPressure goes through ConvertDesignToAbsolute, and a positive maximum
        /// gas-injection inlet pressure replaces it when an onshore well feeds the facility.
        /// </summary>
        public QValue GasInjectionPressure
        {
            get
            {
                double manifolding_op_gasinj = 0.0;
                bool selected = false;

                QuestorShared.Manifolding manifolding = (QuestorShared.Manifolding)_ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.Manifolding);
                if (manifolding != null)
                {
                    selected = manifolding.ManifoldProperty(QuestorShared.Manifolding.ManifoldingSubType.GasInjection, "Selected").ToBoolean();
                }

                if (selected)
                {
                    manifolding_op_gasinj = ManifoldingOPPressureGasInjection.ToDouble(QUnitID.Pressure_Bars_absolute);
                }
                else
                {
                    manifolding_op_gasinj = Pressure.ConvertDesignToAbsolute(
                        _ProductionFacility._projectProfile.Properties.Items("GasInjectionPressure").ToDouble(QUnitID.Pressure_Bars_absolute),
                        QUnitID.Pressure_change_bar,
                        QUnitID.Pressure_Bars_absolute);

                    if (WellHead.ToBoolean())
                    {
                        double max_well_gasinj_inlet = _ProductionFacility.MaximumGasInjectionInletPressure_bara;

                        if (max_well_gasinj_inlet > 0)
                        {
                            manifolding_op_gasinj = max_well_gasinj_inlet;
                        }
                    }
                }

                _prop["GasInjectionPressure"].Parse(manifolding_op_gasinj, QUnitID.Pressure_Bars_absolute);

                return _prop["GasInjectionPressure"];
            }
        }

        /// <summary>
        /// Starts from the facility's own GasMW and replaces it with the gas processing
        /// GasOutStreamMW when that is positive. Example: facility 19 and gas processing 21.5 give
        /// 21.5, while a gas processing value of 0 leaves 19.
        /// </summary>
        public QValue GasMW
        {
            get
            {
                QProperties prodprops = ((_ProductionFacility as IQTechnicalEngine).Properties);
                _prop["GasMW"].Parse(prodprops.Items("GasMW").ToDouble(QUnitID.Dimensionless_Dimensionless));

                GasProcessing gp = (GasProcessing)_ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.GasProcessing);

                if (gp != null)
                {
                    double gp_gasmw = (gp as IQTechnicalEngine).Properties.Items("GasOutStreamMW").ToDouble(QUnitID.Dimensionless_Dimensionless);

                    if (gp_gasmw > 0)
                    {
                        _prop["GasMW"].Parse(gp_gasmw);
                    }
                }

                return _prop["GasMW"];
            }
        }

        /// <summary>
        /// Returns a Clone of the GasMW result rather than the stored entry itself.
        /// </summary>
        public QValue PipelineGasMW
        {
            get
            {
                return GasMW.Clone() as QValue;
            }
        }

        /// <summary>
        /// Both distance getters return the project profile's entry directly, found through the
        /// base class's ContainerComponent rather than the cached _ProductionFacility.
        /// </summary>
        public QValue PrimaryDistanceToDP
        {
            get
            {
                return (base.ContainerComponent as ProductionFacility)._projectProfile.Properties["PrimaryDistanceToDP"];
            }
        }

        public QValue DistanceToGasExport
        {
            get
            {
                return (base.ContainerComponent as ProductionFacility)._projectProfile.Properties["DistanceToGasExport"];
            }
        }

        /// <summary>
        /// Explicit interface member, reachable only through IGasCompressionAdapter, and it always
        /// reports false.
        /// </summary>
        bool IGasCompressionAdapter.PreferElectricDriver
        {
            get
            {
                return false;
            }
        }
    }
}
