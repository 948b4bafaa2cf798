/*
 * Presents an Lng.Vapourisation container to gas compression calculations as an
 * IGasCompressionAdapter. Values come from two property sets. The first is a private _prop filled
 * with defaults in the constructor. The second is the container's own properties, which several
 * getters hand back directly. Some getters recompute their value on every read and write it into
 * _prop before returning it (BoosterCompressionFlag, ExportGasSuctionPressure, WellHead, GasMW),
 * so the result reflects the container at the moment of the call. The export pipeline getter
 * always returns null, so pipeline length comes out as 0. The manifolding and injection pressures
 * return null, and the gas lift pressure method throws.
 */
using System;
using System.Linq;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    public class VapourisationGasCompressionAdapter : SubComponentDataAdapter, IGasCompressionAdapter, ICompAdapter
    {

        #region Declarations

        /// <summary>
        /// Set by an as-cast in the constructor, so it is null if the container is not a
        /// QFieldDevComponent.
        /// </summary>
        private QFieldDevComponent _ContainerComponent;
        private QProperties _propContainer;
        private Lng.Vapourisation _Vapouriser;
        /// <summary>
        /// Lets CalculateExportPipeline run the pipeline calculation at most once per adapter
        /// instance.
        /// </summary>
        private bool _exportPipelineCalculated;

        /// <summary>
        /// Holds the compression inputs this adapter owns; parsing into it does not change the
        /// container's properties.
        /// </summary>
        private QProperties _prop = new QProperties();
        //The next Flow rate calculation units are defined for use with GASCOMP
        //The calculation units are for Standard volumetric flow of EGAS NOT Volumetric Flow at compressor suction of EGAS
        //which can be in different units
        private QUnitID _GasFlowCalculationUnit = QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day;
        /// <summary>
        /// Bar gauge is the unit for the pressure defaults parsed in the constructor and for the 35
        /// barg booster threshold.
        /// </summary>
        private QUnitID _PressureCalculationUnit = QUnitID.Design_pressure_Bar_gauge;


        #endregion


        #region VapourisationGasCompressionAdapter

        /// <summary>
        /// The container must be a QFieldDevComponent that implements IQTechnicalEngine and is an
        /// Lng.Vapourisation. Otherwise the as-casts give null, and the constructor throws at the
        /// Properties read or at the InboundLinks loop.
        /// </summary>
        public VapourisationGasCompressionAdapter(IContainerComponent c): base(c)
        {         

            this._ContainerComponent = c as QFieldDevComponent;
            _propContainer = (this._ContainerComponent as IQTechnicalEngine).Properties;
            this._Vapouriser = this._ContainerComponent as Lng.Vapourisation;


            // Every name later read through _prop's indexer is declared here with its value type
            // and unit category; the default values parsed below go into these properties.
            _prop.CreateProperty("Stg2Q", QValueType.Real, QUnitCategoryID.MassFlow);
            _prop.CreateProperty("Stg3Q", QValueType.Real, QUnitCategoryID.MassFlow);
            _prop.CreateProperty("Gas_export_capacity", QValueType.Real, QUnitCategoryID.MassFlow);
            // Option numbers for Gas_export_method; the default Parse(2) further down selects
            // "Inject into reservoir".
            QValueEnumOption[] ge = new QValueEnumOption[] { new QValueEnumOption(1, "Flare / fuel / two phase"),
                                                             new QValueEnumOption(2, "Inject into reservoir"),
                                                             new QValueEnumOption(3, "Shore"),
                                                             new QValueEnumOption(4, "Existing platform"),
                                                             new QValueEnumOption(5, "Pipeline tie-in"),
                                                             new QValueEnumOption(6, "LNG"),
                                                             new QValueEnumOption(7, "Industrial")};
            _prop.CreateProperty("Gas_export_method", ge);
            _prop.CreateProperty("Gas_lift_capacity", QValueType.Real, QUnitCategoryID.MassFlow);
            _prop.CreateProperty("Gas_inj_capacity", QValueType.Real, QUnitCategoryID.MassFlow);
            _prop.CreateProperty("compression", QValueType.Boolean);
            _prop.CreateProperty("BoosterCompressionFlag", QValueType.Boolean);
            _prop.CreateProperty("OPStg1Pressure", QValueType.Real, QUnitCategoryID.Pressure);
            _prop.CreateProperty("Stg1Temp", QValueType.Real, QUnitCategoryID.Temperature);
            _prop.CreateProperty("dPipeline_input_pressure", QValueType.Real, QUnitCategoryID.Pressure);
            _prop.CreateProperty("AmbiantTemperature", QValueType.Real, QUnitCategoryID.Temperature);
            _prop.CreateProperty("GPOutletPressure", QValueType.Real, QUnitCategoryID.Pressure);
            _prop.CreateProperty("ExportGasSuctionPressure", QValueType.Real, QUnitCategoryID.Pressure);
            _prop.CreateProperty("gas_metering", QValueType.Boolean);
            _prop.CreateProperty("ResevoirPressure", QValueType.Real, QUnitCategoryID.Pressure); //for GlobalDataMarshaller
            _prop.CreateProperty("DevelopmentTypeOil", QValueType.Boolean); //for GlobalDataMarshaller
            _prop.CreateProperty("Gas_pipeline_capacity", QValueType.Real, QUnitCategoryID.MassFlow);
            _prop.CreateProperty("Stg1Q", QValueType.Real, QUnitCategoryID.MassFlow);
            _prop.CreateProperty("Stg2Mwt", QValueType.Real, QUnitCategoryID.Dimensionless);
            _prop.CreateProperty("OPStg2Pressure", QValueType.Real, QUnitCategoryID.Pressure);
            _prop.CreateProperty("Stg2Temp", QValueType.Real, QUnitCategoryID.Temperature);
            _prop.CreateProperty("Stg3Mwt", QValueType.Real, QUnitCategoryID.Dimensionless);
            _prop.CreateProperty("OPStg3Pressure", QValueType.Real, QUnitCategoryID.Pressure);
            _prop.CreateProperty("Stg3Temp", QValueType.Real, QUnitCategoryID.Temperature);
            _prop.CreateProperty("No_stg_sep", QValueType.Integer);
            //Manifolding Specific
            _prop.CreateProperty("PreviousPressureOut", QValueType.Real, QUnitCategoryID.Pressure);
            _prop.CreateProperty("ManifoldingOPPressureGasInjection", QValueType.Real, QUnitCategoryID.Pressure);
            _prop.CreateProperty("GasInjectionPressure", QValueType.Real, QUnitCategoryID.Pressure);
            _prop.CreateProperty("FunctionWellhead", QValueType.Boolean);
            _prop.CreateProperty("ManifoldingOPPressureGasLift", QValueType.Real, QUnitCategoryID.Pressure);
            _prop.CreateProperty("GasMW", QValueType.Real);
            _prop["GasMW"].DisplayName = "Gas molecular weight";
            _prop.CreateProperty("PrimaryDistanceToDP", QValueType.Real, QUnitCategoryID.LengthLong);

            // Flow defaults are parsed in million standard cubic feet per day, although the
            // properties are in the MassFlow category. For example, Stg1Q starts at 355 in that
            // unit and readers convert from it.
            _prop["Stg2Q"].Parse(0, _GasFlowCalculationUnit);
            _prop["Stg3Q"].Parse(0, _GasFlowCalculationUnit);
            _prop["Gas_export_capacity"].Parse(200.0, _GasFlowCalculationUnit);
            _prop["Gas_export_method"].Parse(2);
            _prop["Gas_lift_capacity"].Parse(0.0, _GasFlowCalculationUnit);
            double DebugGasLiftCapacityInMMSCFD = _prop["Gas_lift_capacity"].ToDouble(_GasFlowCalculationUnit);
            _prop["Gas_inj_capacity"].Parse(0.0, _GasFlowCalculationUnit);
            _prop["compression"].Parse(true);
            //default as false
            _prop["FunctionWellhead"].Parse(false);
            // foreach casts each inbound link to QFieldDevComponent, so a link of another type
            // throws InvalidCastException. The first ONSHOREWELL link sets the flag and ends the
            // scan.
            foreach (QFieldDevComponent qfd in _Vapouriser.InboundLinks)
            {
                if (qfd.ComponentType == ComponentType.ONSHOREWELL)
                {
                    _prop["FunctionWellhead"].Parse(true);
                    break;
                }
            }
          
            _prop["BoosterCompressionFlag"].Parse(false);
            // 35 barg sits exactly at the BoosterCompressionFlag threshold: 35 is not below
            // 34.999, so the booster flag reads false with defaults.
            _prop["OPStg1Pressure"].Parse(35.0, _PressureCalculationUnit);
            _prop["Stg1Temp"].Parse(70, QUnitID.Temperature_Degrees_Fahrenheit);
            _prop["dPipeline_input_pressure"].Parse(135.0, QUnitID.Design_pressure_Bar_gauge); //This is pressure of gas leaving the top and the bottom of the vapouriser
            _prop["GPOutletPressure"].Parse(70.0, _PressureCalculationUnit);
            // This default never reaches callers; the ExportGasSuctionPressure getter assigns the
            // vapouriser's pressure over it on every read.
            _prop["ExportGasSuctionPressure"].Parse(70.0, _PressureCalculationUnit);
            _prop["gas_metering"].Parse(true);
            _prop["DevelopmentTypeOil"].Parse(true);
            _prop["Gas_pipeline_capacity"].Parse(200.0, _GasFlowCalculationUnit);
            _prop["Stg1Q"].Parse(355.0, _GasFlowCalculationUnit);
            _prop["Stg2Mwt"].Parse(33);
            _prop["OPStg2Pressure"].Parse(7.25, _PressureCalculationUnit);
            _prop["Stg2Temp"].Parse(70.0, QUnitID.Temperature_Degrees_Fahrenheit);
            _prop["Stg3Mwt"].Parse(46.58);
            _prop["OPStg3Pressure"].Parse(1.50, _PressureCalculationUnit);
            _prop["Stg3Temp"].Parse(70.0, QUnitID.Temperature_Degrees_Fahrenheit);
            _prop["No_stg_sep"].Parse(3);
            //Manifolding Specific
            _prop["PreviousPressureOut"].Parse(0.0, _PressureCalculationUnit);
            _prop["ManifoldingOPPressureGasInjection"].Parse(0.0, _PressureCalculationUnit);
            // Replaced on every GasMW read by the container's GasMW value.
            _prop["GasMW"].Parse(19.0, QUnitID.Dimensionless_Dimensionless);

            // One value serves both PrimaryDistanceToDP and DistanceToGasExport.
            _prop["PrimaryDistanceToDP"].Parse(1.0, QUnitID.Length_Kilometres);
        }
        #endregion

        #region ExportGasPipelinePrivateMethods

        /// <summary>
        /// Determines if the ExportGasPipeline exists
        /// </summary>
        /// <returns>True if the ExportGasPipeline exists</returns>
        private bool ExportGasPipelineExists()
        {
            bool exportGasPipelineExists = (ExportGasPipeline != null);
            return exportGasPipelineExists;
        }

        /// <summary>
        /// If the ExportGasPipeline has not been calculated yet, it is calculated
        /// </summary>
        private void CalculateExportPipeline()
        {
            // Once the flag is set it is never cleared, so later calls skip the calculation even
            // if the pipeline's inputs change.
            if (!_exportPipelineCalculated)
            {
                ExportGasPipeline.CalculateMeOnly();

                _exportPipelineCalculated = true;
            }
        }
        #endregion

        #region IGasCompressionAdapter Members
        /// <summary>
        /// Returns the export gas pipeline
        /// </summary>
        public QFieldDevComponent ExportGasPipeline
        {
            // Always null, so ExportGasPipelineExists is false and
            // GasExportPipelineLength_Kilometres returns 0.
            get
            {
                QFieldDevComponent exportGasPipeline = null;

                return exportGasPipeline;
            }
        }

        public bool SuppressNoExportGasPipelineWarning
        {
            get
            {
                return false;
            }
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
            get
            {
                return _prop["Gas_export_capacity"];
            }
        }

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
                return _prop["Gas_lift_capacity"];
            }
        }

        public QValue compression
        {
            get
            {
                // Builds a new QProperties and a true value on each read; the "compression"
                // property in _prop is not consulted, and changes a caller makes to the returned
                // value are lost.
                QValue v = (new QProperties()).CreateProperty("CompressionRequired", QValueType.Boolean);
                v.Parse(true);
                return v;
            }
        }

        public QValue OPStg1Pressure
        {
            get
            {
                return _prop["OPStg1Pressure"];
            }
        }        

        public QValue Stg1Q
        {
            get
            {
                return _prop["Stg1Q"];
            }
        }

        public QValue Stg1Temp
        {
            get
            {
                return _prop["Stg1Temp"];
            }
        }

        public QValue Stg2Mwt
        {
            get
            {
                return _prop["Stg2Mwt"];
            }
        }

        public QValue OPStg2Pressure
        {
            get
            {
                return _prop["OPStg2Pressure"];
            }
        }

        public QValue Stg2Temp
        {
            get
            {
                return _prop["Stg2Temp"];
            }
        }

        public QValue Stg3Mwt
        {
            get
            {
                return _prop["Stg3Mwt"];
            }
        }

        public QValue OPStg3Pressure
        {
            get
            {
                return _prop["OPStg3Pressure"];
            }
        }

        public QValue Stg3Temp
        {
            get
            {
                return _prop["Stg3Temp"];
            }
        }

        /// <summary>
        /// Always 0, whatever No_stg_sep holds in _prop.
        /// </summary>
        public int No_stg_sep
        {
            get
            {
                //hard coded to 0 as no need to calc separation system
                return 0;                
            }
        }

        public bool AirCooler
        {
            get
            {
                // Reads the airCooled item from the container's technical onshore database through
                // the base class's containerComponent rather than _ContainerComponent.
                return (this.containerComponent as QFieldDevComponent).TechnicalOnshoreDatabase.GetItemAsBool(DataAccess.DataItem.airCooled);
            }
        }

        public QValue AmbiantTemperature
        {
            get
            {
                // Reads the container's DeratingAmbientTemperature; the AmbiantTemperature
                // property created in _prop is not used here.
                return _propContainer["DeratingAmbientTemperature"];
            }
        }

        public double CoolantInletTemperature_C
        {
            get
            {
                // The ambient value is converted to degrees Fahrenheit before 2 is subtracted. For
                // example, an ambient of 95 °F returns 93.
                return _propContainer["DeratingAmbientTemperature"].ToDouble(QUnitID.Temperature_Degrees_Fahrenheit)-2.0;
            }
        }

        /// <summary>
        /// Get/Set the Elevation above sea level of the source export gas plant
        /// </summary>
        public QValue Elevation
        {
            get
            {
                return _propContainer["Elevation"];
            }
        }

        public double WaterDepth_m
        {
            get
            {
                //no water depth requirement
                return 0.0;
            }
        }

        public QValue BoosterCompressionFlag
        {
            get
            {
                // The 0.001 tolerance gives a cutoff of 34.999 barg. For example, 30 barg sets the
                // flag true, and 34.9995 barg leaves it false. The flag is rewritten on every
                // read, so it follows OPStg1Pressure.
                if (OPStg1Pressure.ToDouble(QUnitID.Design_pressure_Bar_gauge) < 35 - 0.001)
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
                // Returns the container's AirBlowersSuctionPressure, not the
                // dPipeline_input_pressure default held in _prop.
                return _propContainer["AirBlowersSuctionPressure"];
            }
        }

        public QValue dPipeline_output_pressure
        {
            get
            {
                //Output pressure is hardcoded to 80 barg
                //required for some of the calculation units however has no effect on WHP
                _prop["dPipeline_output_pressure"].Parse(80, QUnitID.Design_pressure_Bar_gauge);
                return _prop["dPipeline_output_pressure"];
            }
        }

        public double GasExportPipelineLength_Kilometres
        {
            get
            {
                //no gas export pipeline, but calculation units requires a route length, use 0 to eliminate and impact compression calcualtion
                if (ExportGasPipelineExists())
                {
                    // Recalculates the pipeline on every read instead of going through
                    // CalculateExportPipeline's once-only flag.
                    ExportGasPipeline.CalculateMeOnly();
                    return (ExportGasPipeline as IQTechnicalEngine).Properties["Length"].ToDouble(QUnitID.Length_Kilometres);
                }
                // With ExportGasPipeline returning null, this branch is the one taken.
                return 0.0;
            }
        }

        public bool gas_dewpointing
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Get the Outlet pressure of the export gas plant in barg
        /// </summary>
        /// <value></value>
        public QValue GPOutletPressure
        {
            get
            {
                // Both properties return the same _prop value, so reading either one refreshes it
                // from the vapouriser.
                return ExportGasSuctionPressure;
            }
        }       

        /// <summary>
        /// On every read, assigns the vapouriser's AirBlowersSuctionPressure into _prop and returns
        /// it. The suction pressure therefore follows the vapouriser pressure rather than the 70
        /// barg default.
        /// </summary>
        public QValue ExportGasSuctionPressure
        {
            get
            {
                //gas is extract from top of vapouriser to allow the storage tank to handle its own boil off gas
                //so this pressures build prior to compressors should be the vapouriser pressure
                _prop["ExportGasSuctionPressure"].Assign((_Vapouriser as IQTechnicalEngine).Properties["AirBlowersSuctionPressure"]);

                return _prop["ExportGasSuctionPressure"];
            }
        }


        public QValue gas_metering
        {
            get
            {
                return _prop["gas_metering"];
            }
        }


        public QValue ResevoirPressure
        {
            get
            {

                // Returns the container's ReservoirPressure, not the ResevoirPressure property
                // created in _prop.
                return _propContainer["ReservoirPressure"];

            }
        }

        public QValue Gas_pipeline_capacity
        {
            get
            {
                // Pipeline capacity is the container's AirBlowersDesignQuantity; the 200 default
                // in _prop is not returned.
                return _propContainer["AirBlowersDesignQuantity"];
            }
        }

        public QValue PreviousPressureOut
        {
            get
            {
                return _prop["PreviousPressureOut"];
            }
        }

        public QValue ManifoldingOPPressureGasLift
        {
            get
            {
                // Callers must handle null here and in the other null-returning getters below.
                return null;
            }
        }

        public QValue Gas_inj_capacity
        {
            get
            {
                return _prop["Gas_inj_capacity"];
            }
        }

        public QValue WellHead
        {
            get
            {
                // Resetting to false before the scan means a reading with no ONSHOREWELL link
                // reports false, even if an earlier read reported true.
                _prop["FunctionWellhead"].Parse(false);
                foreach (QFieldDevComponent qfd in _Vapouriser.InboundLinks)
                {
                    if (qfd.ComponentType == ComponentType.ONSHOREWELL)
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
            get
            {
                return null;
            }
        }

        public QValue GasInjectionPressure
        {
            get
            {
                return null;
            }
        }

        public QValue GasMW
        {
            get
            {
                // Copies the container's GasMW into _prop on each read, so callers see the
                // container's value under the display name set in the constructor.
                _prop["GasMW"].Assign(_propContainer.Items("GasMW"));
                return _prop["GasMW"];
            }
        }

        public QValue PipelineGasMW
        {
            get
            {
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

        public QValue DistanceToGasExport
        {
            get
            {
                // Returns the same property as PrimaryDistanceToDP, so a change made through
                // either one shows in both.
                return _prop["PrimaryDistanceToDP"];
            }
        }

        #endregion

        #region ILiftGasCompressionAdapter Members

        /// <summary>
        /// Always throws InvalidOperationException, so nothing using this adapter may ask for a gas
        /// lift discharge pressure.
        /// </summary>
        public double GasLiftDischargePressure(QUnitID unit)
        {
            //should not be called in LNG tool as gas lift from Vapouriser is not being calculated
            throw new InvalidOperationException("ILiftGasCompressionAdapter.GasLiftDischargePressure property should not be accessed in this adapter");
        }
        #endregion

        #region IGasCompressionAdapter Members


        bool IGasCompressionAdapter.PreferElectricDriver
        {
            get {
                // Always false. As an explicit interface member, it is reached only through an
                // IGasCompressionAdapter reference.
                bool use_electric_primary_drivers = false;
                return use_electric_primary_drivers; }
         
        }    
        #endregion
    }
}
