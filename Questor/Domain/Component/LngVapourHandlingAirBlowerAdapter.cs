/*
 * Presents an LNG vapour handling component to gas compression calculations through the
 * IGasCompressionAdapter and ICompAdapter members. The constructor builds a private QProperties
 * set of stage, pressure, flow and pipeline values and fills it with defaults. Most getters hand
 * back those stored QValue objects. Others read the container's properties (BlowerDesignQuantity,
 * DeratingAmbientTemperature, Elevation, ReservoirPressure, GasMW), read BlowerSuctionPressure
 * from the vapour handling component, or return fixed constants or null. Several getters rewrite
 * their stored value on every read, so the returned QValue is a shared instance whose content
 * reflects the latest read. The export pipeline accessor returns null, so pipeline-dependent
 * values fall back to zero.
 */
using System.Linq;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Lng;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Gas compression data adapter for the LNG vapour handling air blower
    /// </summary>
    public class LngVapourHandlingAirBlowerAdapter : SubComponentDataAdapter, IGasCompressionAdapter, ICompAdapter
    {
        /// <summary>
        /// The container cast to QFieldDevComponent; it is the same object that _LngVapourHandling
        /// holds with a different static type.
        /// </summary>
        private QFieldDevComponent _ContainerComponent;
        /// <summary>
        /// The container's technical property set, read by the getters that forward container
        /// values instead of this adapter's own defaults.
        /// </summary>
        private QProperties _propContainer;
        private LngVapourHandling _LngVapourHandling;

        /// <summary>
        /// Guards CalculateExportPipeline so the pipeline calculation runs at most once per adapter
        /// instance; nothing in this class resets it.
        /// </summary>
        private bool _exportPipelineCalculated = false;

        /// <summary>
        /// Adapter-owned values created once in the constructor; getters return these same
        /// instances, so a caller that changes a returned QValue changes what later callers see.
        /// </summary>
        private QProperties _prop = new QProperties();
        /// <summary>
        /// Units used when parsing the flow and pressure defaults; each value keeps its unit, so
        /// readers may convert to any unit of the same category.
        /// </summary>
        private QUnitID _GasFlowCalculationUnit = QUnitID.Gas_standard_flow_Thousand_standard_cubic_metres_per_day;
        private QUnitID _PressureCalculationUnit = QUnitID.Pressure_Bars_absolute;

        /// <summary>
        /// Creates new LngVapourHandlingAirBlowerAdapter instance
        /// </summary>
        /// <param name="c">
        ///   Container LNG vapour handling component
        /// </param>
        public LngVapourHandlingAirBlowerAdapter(IContainerComponent c)
            : base(c)
        {
            // The container must be a QFieldDevComponent that implements IQTechnicalEngine,
            // otherwise the next line dereferences null; it must also be an LngVapourHandling for
            // the InboundLinks scan below.
            _ContainerComponent = c as QFieldDevComponent;
            _propContainer = (_ContainerComponent as IQTechnicalEngine).Properties;
            _LngVapourHandling = _ContainerComponent as LngVapourHandling;
            // Every name later read through _prop[...] must be created here first, since the
            // getters index the set by these exact strings.
            _prop.CreateProperty("Stg2Q", QValueType.Real, QUnitCategoryID.GasStandardFlow);
            _prop.CreateProperty("Stg3Q", QValueType.Real, QUnitCategoryID.GasStandardFlow);
            _prop.CreateProperty("Gas_export_capacity", QValueType.Real, QUnitCategoryID.GasStandardFlow);
            // Enumerated option codes 1 to 7; the default chosen below is code 2.
            _prop.CreateProperty("Gas_export_method", new QValueEnumOption[] { new QValueEnumOption(1, "Flare / fuel / two phase"), new QValueEnumOption(2, "Inject into reservoir"), new QValueEnumOption(3, "Shore"), new QValueEnumOption(4, "Existing platform"), new QValueEnumOption(5, "Pipeline tie-in"), new QValueEnumOption(6, "LNG"), new QValueEnumOption(7, "Industrial") });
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
            // GasMW is the only property given a display name here.
            _prop["GasMW"].DisplayName = "Gas molecular weight";
            _prop.CreateProperty("PrimaryDistanceToDP", QValueType.Real, QUnitCategoryID.LengthLong);
            //Value Assignment
            _prop["Stg2Q"].Parse(0, _GasFlowCalculationUnit);
            _prop["Stg3Q"].Parse(0, _GasFlowCalculationUnit);
            _prop["Gas_export_capacity"].Parse(0, _GasFlowCalculationUnit);
            _prop["Gas_export_method"].Parse(2);
            _prop["Gas_lift_capacity"].Parse(200, _GasFlowCalculationUnit);
            double liftcapacity = _prop["Gas_lift_capacity"].ToDouble(_GasFlowCalculationUnit);
            _prop["Gas_inj_capacity"].Parse(0, _GasFlowCalculationUnit);
            _prop["compression"].Parse(true);
            _prop["FunctionWellhead"].Parse(false);
            // The foreach casts each inbound link to QFieldDevComponent, so a link of another type
            // throws InvalidCastException; the scan stops at the first onshore well and is
            // repeated on every WellHead read.
            foreach (QFieldDevComponent lngComp in _LngVapourHandling.InboundLinks)
            {
                if (lngComp.ComponentType == ComponentType.ONSHOREWELL)
                {
                    _prop["FunctionWellhead"].Parse(true);
                    break;
                }
            }
            _prop["BoosterCompressionFlag"].Parse(false);
            // 35 bara sits just above the 34.999 bara threshold in BoosterCompressionFlag, so the
            // default stage 1 pressure gives a false booster flag.
            _prop["OPStg1Pressure"].Parse(35, _PressureCalculationUnit);
            _prop["Stg1Temp"].Parse(70, QUnitID.Temperature_Degrees_Centigrade);
            _prop["dPipeline_input_pressure"].Parse(1.5, QUnitID.Pressure_Bars_absolute);
            _prop["dPipeline_output_pressure"].Parse(1.5, QUnitID.Pressure_Bars_absolute);
            _prop["GPOutletPressure"].Parse(70, _PressureCalculationUnit);
            _prop["ExportGasSuctionPressure"].Parse(70, _PressureCalculationUnit);
            _prop["gas_metering"].Parse(false);
            _prop["DevelopmentTypeOil"].Parse(true);
            _prop["Gas_pipeline_capacity"].Parse(200, _GasFlowCalculationUnit);
            _prop["Stg1Q"].Parse(355, _GasFlowCalculationUnit);
            _prop["Stg2Mwt"].Parse(33);
            _prop["OPStg2Pressure"].Parse(7.25, _PressureCalculationUnit);
            _prop["Stg2Temp"].Parse(70,QUnitID.Temperature_Degrees_Centigrade);
            _prop["Stg3Mwt"].Parse(46.58);
            _prop["OPStg3Pressure"].Parse(1.5, _PressureCalculationUnit);
            _prop["Stg3Temp"].Parse(70, QUnitID.Temperature_Degrees_Centigrade);
            _prop["No_stg_sep"].Parse(3);
            _prop["PreviousPressureOut"].Parse(0, _PressureCalculationUnit);
            _prop["ManifoldingOPPressureGasInjection"].Parse(0, _PressureCalculationUnit);
            _prop["GasMW"].Parse(19);
            _prop["PrimaryDistanceToDP"].Parse(1, QUnitID.Length_Kilometres);
            _prop["ManifoldingOPPressureGasLift"].Parse(1.5, QUnitID.Pressure_Bars_absolute);
        }
        #region Private methods .......................................
        private bool ExportGasPipelineExists()
        {
            // True only when ExportGasPipeline returns an object; with the accessor below
            // returning null, this is false.
            return ExportGasPipeline != null;
        }

        private void CalculateExportPipeline()
        {
            // The flag makes repeated calls cheap: only the first call triggers CalculateMeOnly on
            // the pipeline.
            if (!_exportPipelineCalculated)
            {
                ExportGasPipeline.CalculateMeOnly();
                _exportPipelineCalculated = true;
            }
        }
        #endregion

        /// <summary>
        /// Returns null, so ExportGasPipelineExists is false and GasExportPipelineLength_Kilometres
        /// returns 0.
        /// </summary>
        public QFieldDevComponent ExportGasPipeline
        {
            get
            {
                return null;
            }
        }
        /// <summary>
        /// This property did not previously exist. It was not needed, because there are no supported import scenarios where you could have a 
        /// vapour handling air blower without a corresponding export pipeline.  The new import functionality makes this reachable.  The long term
        /// fix is to ensure that any import scenario that requires an export pipeline has one (e.g. add a warning and stop if one is missing), but
        /// while this is unsupported we need to allow the missing pipeline to maintain the previous functionality.
        /// </summary>
        public bool SuppressNoExportGasPipelineWarning
            {
            get { return true; }
            }
        public QValue Stg2Q
        {
            get
            {
                return _prop["Stg2Q"];
            }
        }

        public QValue Stg3Q
        {
            get
            {
                return _prop["Stg3Q"];
            }
        }
        public QValue Gas_export_capacity
        {
            get { return _prop["Gas_export_capacity"]; }
        }
        public QValue Gas_export_method
        {
            get { return _prop["Gas_export_method"]; }
        }
        public QValue Gas_lift_capacity
        {
            get
            {
                // Reads the container's BlowerDesignQuantity rather than the 200 default stored in
                // _prop; Gas_pipeline_capacity returns the same container value.
                return _propContainer["BlowerDesignQuantity"];
            }
        }
        public QValue compression
        {
            get
            {
                // Creates a fresh property set and value on every read, so each caller gets a new
                // QValue holding true, and changing it has no effect on later reads.
                QValue txt = new QProperties().CreateProperty("CompressionRequired", QValueType.Boolean, QUnitCategoryID.Dimensionless);
                txt.Parse(true);
                return txt;
            }
        }
        public QValue OPStg1Pressure
        {
            get { return _prop["OPStg1Pressure"]; }
        }
        public QValue Stg1Q
        {
            get { return _prop["Stg1Q"]; }
        }
        public QValue Stg1Temp
        {
            get { return _prop["Stg1Temp"]; }
        }
        public QValue Stg2Mwt
        {
            get { return _prop["Stg2Mwt"]; }
        }
        public QValue OPStg2Pressure
        {
            get { return _prop["OPStg2Pressure"]; }
        }
        public QValue Stg2Temp
        {
            get { return _prop["Stg2Temp"]; }
        }
        public QValue Stg3Mwt
        {
            get { return _prop["Stg3Mwt"]; }
        }
        public QValue OPStg3Pressure
        {
            get { return _prop["OPStg3Pressure"]; }
        }
        public QValue Stg3Temp
        {
            get { return _prop["Stg3Temp"]; }
        }
        public int No_stg_sep
        {
            // Constant 0, independent of the No_stg_sep property set to 3 in the constructor.
            get { return 0; }
        }

        public bool AirCooler
        {
            get
            {
                // Uses the base class containerComponent and reads the AirCoolerExists flag from
                // that component's onshore technical database on each access.
                return (this.containerComponent as QFieldDevComponent).TechnicalOnshoreDatabase.GetItemAsBool(DataItem.AirCoolerExists);
            }
        }
        public QValue AmbiantTemperature
        {
            get { return _propContainer["DeratingAmbientTemperature"]; }
        }
        public double CoolantInletTemperature_C
        {
            // Coolant is taken as 2 degrees below the derating ambient temperature, for example 25
            // °C ambient gives 23 °C.
            get { return _propContainer["DeratingAmbientTemperature"].ToDouble(QUnitID.Temperature_Degrees_Centigrade) - 2; }
        }
        public QValue Elevation
        {
            get { return _propContainer["Elevation"]; }
        }
        public double WaterDepth_m
        {
            get { return 0.0; }
        }
        public QValue BoosterCompressionFlag
        {
            get
            {
                // Recomputed on every read from the stage 1 outlet pressure in bara: 30 bara sets
                // true, while the default 35 bara sets false.
                if (this.OPStg1Pressure.ToDouble(QUnitID.Pressure_Bars_absolute) < 34.999)
                {
                    _prop["BoosterCompressionFlag"].Parse(true);
                }
                else
                {
                    _prop["BoosterCompressionFlag"].Parse(false);
                }
                return _prop["BoosterCompressionFlag"];
            }
        }
        public QValue dPipeline_input_pressure
        {
            get { return _prop["dPipeline_input_pressure"]; }
        }
        public QValue dPipeline_output_pressure
        {
            get
            {
                // Every read resets the stored value to 80 bara, so the 1.5 bara constructor
                // default is never returned here.
                _prop["dPipeline_output_pressure"].Parse(80, QUnitID.Pressure_Bars_absolute);

                return _prop["dPipeline_output_pressure"];
            }
        }
        public double GasExportPipelineLength_Kilometres
        {
            get
            {
                if (ExportGasPipelineExists())
                {
                    // Unlike CalculateExportPipeline, this recalculates the pipeline on every read
                    // before reading its Length in kilometres.
                    ExportGasPipeline.CalculateMeOnly();
                    return (ExportGasPipeline as IQTechnicalEngine).Properties["Length"].ToDouble(QUnitID.Length_Kilometres);
                }
                return 0;
            }
        }
        public bool gas_dewpointing
        {
            get { return false; }
        }
        public QValue GPOutletPressure
        {
            // Same shared QValue that ExportGasSuctionPressure returns, so both report the blower
            // suction pressure.
            get { return ExportGasSuctionPressure; }
        }
        public QValue ExportGasSuctionPressure
        {
            get
            {
                QValue wStreamOutletPres = _prop["ExportGasSuctionPressure"];
                // Copies the vapour handling component's BlowerSuctionPressure into the stored
                // value on every read, replacing the 70 bara default.
                wStreamOutletPres.Assign((_LngVapourHandling as IQTechnicalEngine).Properties["BlowerSuctionPressure"]);   
                // When the component has no suction pressure, 1 bara is used so callers always
                // receive a non-null number.
                if (wStreamOutletPres.IsNull)
                {
                    wStreamOutletPres.Parse(1, QUnitID.Pressure_Bars_absolute);
                }
                return wStreamOutletPres;
            }
        }
        public QValue gas_metering
        {
            get { return _prop["gas_metering"]; }
        }
        public QValue ResevoirPressure
        {
            get { return _propContainer["ReservoirPressure"]; }
        }
        public QValue Gas_pipeline_capacity
        {
            get
            {
                // Same container BlowerDesignQuantity as Gas_lift_capacity, so both capacities
                // always match.
                return _propContainer["BlowerDesignQuantity"];
            }
        }
        public QValue PreviousPressureOut
        {
            get { return _prop["PreviousPressureOut"]; }
        }
        public QValue ManifoldingOPPressureGasLift
        {
            get { return _prop["ManifoldingOPPressureGasLift"]; }
        }
        public QValue Gas_inj_capacity
        {
            get { return _prop["Gas_inj_capacity"]; }
        }
        public QValue WellHead
        {
            //Building componentInv object to know if it is wellhead
            get
            {
                // Cleared before each scan so that a removed onshore well link no longer marks
                // this as a wellhead.
                _prop["FunctionWellhead"].Parse(false);
                foreach (QFieldDevComponent lngComp in _LngVapourHandling.InboundLinks)
                {
                    if (lngComp.ComponentType == ComponentType.ONSHOREWELL)
                    {
                        _prop["FunctionWellhead"].Parse(true);
                        break;
                    }
                }
                return _prop["FunctionWellhead"];
            }
        }
        public QValue ManifoldingOPPressureGasInjection
        {
            // Returns null even though a ManifoldingOPPressureGasInjection property exists in
            // _prop; callers must handle null.
            get { return null; }
        }
        public QValue GasInjectionPressure
        {
            // Returns null; the GasInjectionPressure property created in the constructor is not
            // used here.
            get { return null; }
        }
        public QValue GasMW
        {
            get
            {
                // Copies the container's GasMW into the stored value on each read, replacing the
                // default of 19 while keeping its display name.
                _prop["GasMW"].Assign(_propContainer.Items("GasMW"));
                return _prop["GasMW"];
            }
        }
        public QValue PipelineGasMW
        {
            get
            {
                // Returns null; callers must handle the absence of a pipeline gas molecular
                // weight.
                return null; 
            }
        }
        public QValue PrimaryDistanceToDP
        {
            get
            {
                return _prop["PrimaryDistanceToDP"];
            }
        }
        /// <summary>
        /// Alias for PrimaryDistanceToDP, whose default is 1 km.
        /// </summary>
        public QValue DistanceToGasExport { get { return this.PrimaryDistanceToDP; } }

        /// <summary>
        /// Disharged Pressure from compressor
        /// </summary>
        public double GasLiftDischargePressure(QUnitID unit)
        {
            // Converts the stored manifolding gas lift pressure to the requested unit; with the
            // 1.5 bara default and bars absolute requested, this returns 1.5.
            return ManifoldingOPPressureGasLift.ToDouble(unit);
        }

        /// <summary>
        /// Explicit interface implementation, so the value is visible only through an
        /// IGasCompressionAdapter reference; this adapter never prefers an electric driver.
        /// </summary>
        bool IGasCompressionAdapter.PreferElectricDriver { get { return false; } }
    }
}
