/*
 * Presents an LNG vapour handling component to the gas compression calculation through the
 * IGasCompressionAdapter members, backed by a private property set that the constructor creates
 * and fills with defaults. Most getters return those stored entries. Others read live values from
 * the container's properties, such as ambient temperature, elevation, reservoir pressure, design
 * quantity and gas molecular weight, or recompute and store a value on every read, as the booster,
 * wellhead, suction pressure and pipeline pressure getters do. Several members return fixed
 * constants or null, so the adapter reports no export pipeline, no gas lift and no injection
 * pressures. The constructor needs a container that is a LngVapourHandling exposing
 * IQTechnicalEngine properties.
 */
using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Lng;


namespace RalnoTo.Questor.Domain.Component
{
    public class LngVapourHandlingGasCompressionAdapter : SubComponentDataAdapter, IGasCompressionAdapter, ICompAdapter
    {
        /// <summary>
        /// Holds this adapter's own values. Every name that a getter reads with the indexer is
        /// created in the constructor before any getter can run.
        /// </summary>
        private QProperties _prop = new QProperties();
        private QFieldDevComponent _ContainerComponent;
        /// <summary>
        /// Flow defaults passed with this unit, such as 200 for export capacity, are in million
        /// standard cubic feet per day.
        /// </summary>
        private QUnitID _GasFlowCalculationUnit = QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day;
        /// <summary>
        /// Pressure defaults passed with this unit, such as 35 for stage 1, are in bar gauge.
        /// </summary>
        private QUnitID _PressureCalculationUnit = QUnitID.Design_pressure_Bar_gauge;
        /// <summary>
        /// The container's properties, read on each call by getters such as AmbiantTemperature,
        /// Elevation and Gas_pipeline_capacity, so they follow later changes to the container.
        /// </summary>
        private QProperties _propContainer;
        private LngVapourHandling _LngVapourHandling;
       /// <summary>
       /// Set by CalculateExportPipeline so the export pipeline is calculated at most once for each
       /// adapter instance.
       /// </summary>
       bool _exportPipelineCalculated;

		 public LngVapourHandlingGasCompressionAdapter(IContainerComponent c) : base(c)
        {
            // The same container is held under three views. Each 'as' cast gives null for a
            // container of another type, and the later Properties and InboundLinks accesses depend
            // on these casts succeeding.
            _ContainerComponent = c as QFieldDevComponent;
            _propContainer = (_ContainerComponent as IQTechnicalEngine).Properties;
            _LngVapourHandling = _ContainerComponent as LngVapourHandling;

            // Every property is created first and given its default afterwards, because Parse and
            // Assign act on an entry that already exists.
            _prop.CreateProperty("Stg2Q", QValueType.Real, QUnitCategoryID.GasStandardFlow);
            _prop.CreateProperty("Stg3Q", QValueType.Real, QUnitCategoryID.GasStandardFlow);
            _prop.CreateProperty("Gas_export_capacity", QValueType.Real, QUnitCategoryID.GasStandardFlow);
            _prop.CreateProperty("Gas_export_method", new QValueEnumOption[] {
                new QValueEnumOption(1, "Flare / fuel / two phase"),
                new QValueEnumOption(2, "Inject into reservoir"),
                new QValueEnumOption(3, "Shore"),
                new QValueEnumOption(4, "Existing platform"),
                new QValueEnumOption(5, "Pipeline tie-in"),
                new QValueEnumOption(6, "LNG"),
                new QValueEnumOption(7, "Industrial") });

            _prop.CreateProperty("Gas_lift_capacity", QValueType.Real, QUnitCategoryID.GasStandardFlow);
            _prop.CreateProperty("Gas_inj_capacity", QValueType.Real, QUnitCategoryID.GasStandardFlow);
            _prop.CreateProperty("compression", QValueType.Boolean, QUnitCategoryID.Dimensionless);
            _prop.CreateProperty("BoosterCompressionFlag", QValueType.Boolean, QUnitCategoryID.Dimensionless);
            _prop.CreateProperty("OPStg1Pressure", QValueType.Real, QUnitCategoryID.DesignPressure);
            _prop.CreateProperty("Stg1Temp", QValueType.Real, QUnitCategoryID.Temperature);
            _prop.CreateProperty("dPipeline_input_pressure", QValueType.Real, QUnitCategoryID.DesignPressure);
            _prop.CreateProperty("dPipeline_output_pressure", QValueType.Real, QUnitCategoryID.DesignPressure);
            _prop.CreateProperty("AmbiantTemperature", QValueType.Real, QUnitCategoryID.Temperature);
            _prop.CreateProperty("GPOutletPressure", QValueType.Real, QUnitCategoryID.DesignPressure);
            _prop.CreateProperty("ExportGasSuctionPressure", QValueType.Real, QUnitCategoryID.DesignPressure);
            _prop.CreateProperty("gas_metering", QValueType.Boolean, QUnitCategoryID.Dimensionless);
            _prop.CreateProperty("ResevoirPressure", QValueType.Real, QUnitCategoryID.DesignPressure);
            _prop.CreateProperty("DevelopmentTypeOil", QValueType.Boolean, QUnitCategoryID.Dimensionless);
            _prop.CreateProperty("Gas_pipeline_capacity", QValueType.Real, QUnitCategoryID.GasStandardFlow);
            _prop.CreateProperty("Stg1Q", QValueType.Real, QUnitCategoryID.GasStandardFlow);
            _prop.CreateProperty("Stg2Mwt", QValueType.Real, QUnitCategoryID.Dimensionless);
            _prop.CreateProperty("OPStg2Pressure", QValueType.Real, QUnitCategoryID.DesignPressure);
            _prop.CreateProperty("Stg2Temp", QValueType.Real, QUnitCategoryID.Temperature);
            _prop.CreateProperty("Stg3Mwt", QValueType.Real, QUnitCategoryID.Dimensionless);
            _prop.CreateProperty("OPStg3Pressure", QValueType.Real, QUnitCategoryID.DesignPressure);
            _prop.CreateProperty("Stg3Temp", QValueType.Real, QUnitCategoryID.Temperature);
            _prop.CreateProperty("No_stg_sep", QValueType.Integer, QUnitCategoryID.Dimensionless);
            _prop.CreateProperty("PreviousPressureOut", QValueType.Real, QUnitCategoryID.DesignPressure);
            _prop.CreateProperty("ManifoldingOPPressureGasInjection", QValueType.Real, QUnitCategoryID.DesignPressure);
            _prop.CreateProperty("GasInjectionPressure", QValueType.Real, QUnitCategoryID.DesignPressure);
            _prop.CreateProperty("FunctionWellhead", QValueType.Boolean, QUnitCategoryID.Dimensionless);
            _prop.CreateProperty("ManifoldingOPPressureGasLift", QValueType.Real, QUnitCategoryID.DesignPressure);

            _prop.CreateProperty("GasMW", QValueType.Real, QUnitCategoryID.Dimensionless);
            _prop["GasMW"].DisplayName = "Gas molecular weight";
            _prop.CreateProperty("PrimaryDistanceToDP", QValueType.Real, QUnitCategoryID.LengthMedium); 

            _prop["Stg2Q"].Parse(0, _GasFlowCalculationUnit);
            _prop["Stg3Q"].Parse(0, _GasFlowCalculationUnit);
            _prop["Gas_export_capacity"].Parse(200.0, _GasFlowCalculationUnit);
            // Option 2 selects reservoir injection from the enumeration just defined.
            _prop["Gas_export_method"].Parse(2);
            _prop["Gas_lift_capacity"].Parse(0.0, _GasFlowCalculationUnit);
            _prop["Gas_lift_capacity"].ToDouble(_GasFlowCalculationUnit);
            _prop["Gas_inj_capacity"].Parse(0.0, _GasFlowCalculationUnit);
            _prop["compression"].Parse(true);
            // Starts false and becomes true only when an onshore well links into the vapour
            // handling. The WellHead getter repeats the same scan on every read.
            _prop["FunctionWellhead"].Parse(false);


            // loop back round ports and set the vapour section of the LNG to be 
            // Functionwellhead so that it doesn't complain about compression
            // and to make sure it displays as expected in ports diagrams
            foreach (QFieldDevComponent comp in _LngVapourHandling.InboundLinks)
            {

                // Find vapour handling.
                if (comp.ComponentType == ComponentType.ONSHOREWELL)
                {
                    _prop["FunctionWellhead"].Parse(true);
                    break;
                }
            }
            
            // Initial value only. The BoosterCompressionFlag getter overwrites it from
            // OPStg1Pressure each time it is read.
            _prop["BoosterCompressionFlag"].Parse(false);
            _prop["OPStg1Pressure"].Parse(35.0, _PressureCalculationUnit);   //  supply gas should be ~ 30bar as default (and could be up to 40bar)
            _prop["Stg1Temp"].Parse(70, QUnitID.Temperature_Degrees_Centigrade);
            // Both 135 bar gauge defaults are replaced with 11 bar gauge whenever the dPipeline
            // getters are read.
            _prop["dPipeline_input_pressure"].Parse(135.0, QUnitID.Design_pressure_Bar_gauge); 
            _prop["dPipeline_output_pressure"].Parse(135.0, QUnitID.Design_pressure_Bar_gauge);

            _prop["GPOutletPressure"].Parse(70, _PressureCalculationUnit);
            // Replaced by the vapour handling's SuctionPressure whenever ExportGasSuctionPressure
            // is read. GPOutletPressure returns that same entry.
            _prop["ExportGasSuctionPressure"].Parse(70, _PressureCalculationUnit); 
            _prop["gas_metering"].Parse(true);
            _prop["DevelopmentTypeOil"].Parse(true);
            // Callers of Gas_pipeline_capacity get the container's DesignQuantity, not this stored
            // entry.
            _prop["Gas_pipeline_capacity"].Parse(200.0, _GasFlowCalculationUnit);        // value controlled from the export model
            _prop["Stg1Q"].Parse(355.0, _GasFlowCalculationUnit);         // should be equal to boil off + loading rate
            _prop["Stg2Mwt"].Parse(33);                                 // MW of Q02 (33.9)
            _prop["OPStg2Pressure"].Parse(7.25, _PressureCalculationUnit);
            _prop["Stg2Temp"].Parse(70.0, QUnitID.Temperature_Degrees_Centigrade);
            _prop["Stg3Mwt"].Parse(46.58);                              // MW of Q18 (46.58 measured experimentally)
            _prop["OPStg3Pressure"].Parse(1.5, _PressureCalculationUnit);
            _prop["Stg3Temp"].Parse(70.0, QUnitID.Temperature_Degrees_Centigrade);
            // The No_stg_sep getter returns 0 without reading this entry.
            _prop["No_stg_sep"].Parse(3);
            _prop["PreviousPressureOut"].Parse(0, _PressureCalculationUnit);
            _prop["ManifoldingOPPressureGasInjection"].Parse(0, _PressureCalculationUnit);

            // Overwritten with the container's GasMW item whenever the GasMW getter is read.
            _prop["GasMW"].Parse(19,QUnitID.Dimensionless_Dimensionless);
            // Both PrimaryDistanceToDP and DistanceToGasExport return this entry, so they report 1
            // km unless it is changed.
            _prop["PrimaryDistanceToDP"].Parse(1, QUnitID.Length_Kilometres); 
        }

        /// <summary>
        /// Depends only on ExportGasPipeline. Because that getter returns null here, the result is
        /// false.
        /// </summary>
        private bool ExportGasPipelineExists()
        {
            return null != ExportGasPipeline;
        }

        /// <summary>
        /// Guards a one-time calculation through _exportPipelineCalculated. ExportGasPipeline must
        /// be non-null when this runs.
        /// </summary>
        private void CalculateExportPipeline()
        {
			if (!_exportPipelineCalculated)
			{
	            ExportGasPipeline.CalculateMeOnly();
				_exportPipelineCalculated = true;
			}
        }

        #region IGasCompressionAdapter Members
        /// <summary>
        /// No pipeline is linked, so ExportGasPipelineExists is false and
        /// GasExportPipelineLength_Kilometres returns 0.
        /// </summary>
        public QFieldDevComponent ExportGasPipeline
        { get { return null; } }

        bool IGasCompressionAdapter.PreferElectricDriver
        { get { return false; } }

        /// <summary>
        /// True stops callers from warning that no export gas pipeline exists, which matches
        /// ExportGasPipeline returning null.
        /// </summary>
        public bool SuppressNoExportGasPipelineWarning
        { get { return true; } }

        public QValue Stg2Q { get { return _prop["Stg2Q"]; } }

        public QValue Stg3Q { get { return _prop["Stg3Q"]; } }

        public QValue Gas_export_capacity { get { return _prop["Gas_export_capacity"]; } }

        public QValue Gas_export_method { get { return _prop["Gas_export_method"]; } }

        public QValue Gas_lift_capacity { get { return _prop["Gas_lift_capacity"]; } }

        public QValue compression
        {
            get
            {
                // Builds a fresh true value on every read instead of returning the stored
                // "compression" entry. Changes made to the returned value therefore do not
                // persist.
                QValue compression = new QProperties().CreateProperty("CompressionRequired", QValueType.Boolean, QUnitCategoryID.Dimensionless);
                compression.Parse(true);
                return compression;
            }
        }

        public QValue OPStg1Pressure { get { return _prop["OPStg1Pressure"]; } }

        public QValue Stg1Q { get { return _prop["Stg1Q"]; } }

        public QValue Stg1Temp { get { return _prop["Stg1Temp"]; } }

        public QValue Stg2Mwt { get { return _prop["Stg2Mwt"]; } }

        public QValue OPStg2Pressure { get { return _prop["OPStg2Pressure"]; } }

        public QValue Stg2Temp { get { return _prop["Stg2Temp"]; } }

        public QValue Stg3Mwt { get { return _prop["Stg3Mwt"]; } }

        public QValue OPStg3Pressure { get { return _prop["OPStg3Pressure"]; } }

        public QValue Stg3Temp { get { return _prop["Stg3Temp"]; } }

        /// <summary>
        /// Reports zero stages whatever the stored No_stg_sep holds.
        /// </summary>
        public int No_stg_sep { get { return 0; } }

        public bool AirCooler
        {
            get
            {
                // Reads the airCooled item from the container's onshore technical database on each
                // call. It is not cached.
                return (containerComponent as QFieldDevComponent).TechnicalOnshoreDatabase.GetItemAsBool(DataItem.airCooled);
            }
        }

        public QValue AmbiantTemperature { get { return _propContainer["DeratingAmbientTemperature"]; } }

        /// <summary>
        /// Coolant is taken as 2 °C below the derating ambient temperature. For an ambient of 25 °C
        /// this returns 23.
        /// </summary>
        public double CoolantInletTemperature_C
        { get { return _propContainer["DeratingAmbientTemperature"].ToDouble(QUnitID.Temperature_Degrees_Centigrade) - 2; } }

        public QValue Elevation
        { get { return _propContainer["Elevation"]; } }
        public double WaterDepth_m
        { get { return 0; } }

        public QValue BoosterCompressionFlag
        {
            get
            {
                // Booster compression is flagged when the stage 1 outlet pressure is below 34.999
                // bar gauge. The default 35 gives false and 30 gives true. The result is stored
                // before it is returned, so the entry always reflects the latest read.
                if (OPStg1Pressure.ToDouble(QUnitID.Design_pressure_Bar_gauge) < 34.999)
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
            get
            {
                // Every read resets the stored value to 11 bar gauge, so the constructor's 135
                // never reaches a caller through this getter.
                _prop["dPipeline_input_pressure"].Parse(11, QUnitID.Design_pressure_Bar_gauge); // already taken into account pipeline loss in the user enter max pressure
                return _prop["dPipeline_input_pressure"];
            }
        }

        public QValue dPipeline_output_pressure
        {
            get
            {
                // As with the input pressure, every read resets this to 11 bar gauge.
                _prop["dPipeline_output_pressure"].Parse(11, QUnitID.Design_pressure_Bar_gauge);   // already taken into account pipeline loss in the user enter min pressure
                return _prop["dPipeline_output_pressure"];
            }
        }

        public double GasExportPipelineLength_Kilometres
        {
            get
            {
                // A present pipeline is recalculated on every read here, unlike the once-only
                // CalculateExportPipeline. With no pipeline, the length is 0.
                if (ExportGasPipelineExists())
                {
                    ExportGasPipeline.CalculateMeOnly();
                    // Change to 10^3 m
                    return (ExportGasPipeline as IQTechnicalEngine).Properties["Length"].ToDouble(QUnitID.Length_Kilometres);
                }
                else
                {
                    return 0.0;
                }
            }
        }

        public bool gas_dewpointing { get { return false; } }

        public QValue GPOutletPressure { get { return ExportGasSuctionPressure; } }

        public QValue ExportGasSuctionPressure
        {
            get
            {
                // Copies the vapour handling's SuctionPressure into the stored entry on each read,
                // so the returned value follows the component.
                _prop["ExportGasSuctionPressure"].Assign(((IQTechnicalEngine)_LngVapourHandling).Properties["SuctionPressure"]);
                return _prop["ExportGasSuctionPressure"];
            }

        }

        public QValue gas_metering { get { return _prop["gas_metering"]; } }

        public QValue ResevoirPressure { get { return _propContainer["ReservoirPressure"]; } }

        public QValue PreviousPressureOut { get { return _prop["PreviousPressureOut"]; } }

        /// <summary>
        /// Gas lift does not apply to this adapter, so no manifolding pressure is offered.
        /// </summary>
        public QValue ManifoldingOPPressureGasLift { get { return null; } }

        /// <summary>
        /// Callers must not ask this adapter for a gas lift discharge pressure. The call throws
        /// InvalidOperationException with no other effect.
        /// </summary>
        public double GasLiftDischargePressure(QUnitID unit) { throw new InvalidOperationException("ILiftGasCompressionAdapter.GasLiftDischargePressure property should not be accessed in this adapter"); }

        public QValue Gas_inj_capacity { get { return _prop["Gas_inj_capacity"]; } }

        /// <summary>
        /// Capacity comes from the container's DesignQuantity on each read.
        /// </summary>
        public QValue Gas_pipeline_capacity { get { return _propContainer["DesignQuantity"]; } }

        public QValue WellHead
        {
            get
            {
                //  Only set the LNG vapour handling header to a wellhead if the LNG loading system IS a wellhead
                // (See QLNG 1848)
                _prop["FunctionWellhead"].Parse(false);

                // loop back round ports and set the Function wellhead to be 
                // correct and  doesn't complain about compression
                // and to make sure it displays as expected in ports diagrams
                foreach (QFieldDevComponent comp in _LngVapourHandling.InboundLinks)
                {

                    // Find arms linked to this vapour handling.
                    if (comp.ComponentType == ComponentType.ONSHOREWELL)
                    {
                        // One onshore well link is enough, and the loop stops at the first match.
                        _prop["FunctionWellhead"].Parse(true);
                        break;
                    }
                }
                return _prop["FunctionWellhead"];

            }
        }

        public QValue ManifoldingOPPressureGasInjection { get { return null; } }

        public QValue GasInjectionPressure { get { return null; } }

        public QValue GasMW
        {
            get
            {
                // Copies the container's GasMW item into the stored entry on each read, so callers
                // always get the same entry object carrying the current value.
                _prop["GasMW"].Assign(_propContainer.Items("GasMW"));
                return _prop["GasMW"];
            }
        }

        public QValue PipelineGasMW { get { return null; } }

        public QValue PrimaryDistanceToDP
        {
            get
            {
                return _prop["PrimaryDistanceToDP"];
            }
        }

        public QValue DistanceToGasExport
        {
            get
            {
                // Reads the same entry as PrimaryDistanceToDP, so the two always report the same
                // distance.
                return _prop["PrimaryDistanceToDP"];
            }
        }



        #endregion
    }
}
