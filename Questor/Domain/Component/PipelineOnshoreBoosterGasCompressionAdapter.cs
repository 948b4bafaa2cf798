/*
 * Presents a pipeline booster station to gas compression calculations as an
 * IGasCompressionAdapter. The constructor builds one private QProperties bag, creating each typed
 * entry and then seeding its default value. Getters either return a stored entry as it is, or
 * first overwrite that entry from the station, the upstream section (through FeedProperties) or
 * the downstream section, and then return it. Callers therefore always get the same shared QValue
 * object for a key, and any later read of a refreshing getter changes it. Reading
 * GasExportPipelineLength_Kilometres or GasMW makes the downstream section recalculate itself
 * first. Some members return fixed constants or null instead of reading the bag.
 */
using System;
using System.CodeDom;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Onshore;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>A metadata adapter injected into an <see cref="PipelineOnshoreBooster"/> component.</summary>
    internal class PipelineOnshoreBoosterGasCompressionAdapter : IGasCompressionAdapter, ICompAdapter
    {
        /// <summary>
        /// The keys of the adapter's own values (named after the gas compression adapter members)
        /// and of the section values it reads (the same keys as PipelineOnshoreSection.PropertyName).
        /// </summary>
        private static class PropertyName
        {
            /// <summary>
            /// These keys name the entries in the adapter's own bag. PressureIn, PressureOut,
            /// Length and GasMW are also used to look up values on the downstream or upstream
            /// sections. The reservoir pressure entry has no constant here and is keyed by a
            /// literal string.
            /// </summary>
            public const string AmbiantTemperature = "AmbiantTemperature";
            public const string BoosterCompressionFlag = "BoosterCompressionFlag";
            public const string DevelopmentTypeOil = "DevelopmentTypeOil";
            public const string DistanceToGasExport = "DistanceToGasExport";
            public const string Elevation = "Elevation";
            public const string ExportGasSuctionPressure = "ExportGasSuctionPressure";
            public const string FunctionWellhead = "FunctionWellhead";
            public const string GPOutletPressure = "GPOutletPressure";
            public const string GasInjectionPressure = "GasInjectionPressure";
            public const string GasMW = "GasMW";
            public const string Gas_export_capacity = "Gas_export_capacity";
            public const string Gas_export_method = "Gas_export_method";
            public const string Gas_inj_capacity = "Gas_inj_capacity";
            public const string Gas_lift_capacity = "Gas_lift_capacity";
            public const string Gas_pipeline_capacity = "Gas_pipeline_capacity";
            public const string Length = "Length";
            public const string ManifoldingOPPressureGasInjection = "ManifoldingOPPressureGasInjection";
            public const string ManifoldingOPPressureGasLift = "ManifoldingOPPressureGasLift";
            public const string No_stg_sep = "No_stg_sep";
            public const string OPStg1Pressure = "OPStg1Pressure";
            public const string OPStg2Pressure = "OPStg2Pressure";
            public const string OPStg3Pressure = "OPStg3Pressure";
            public const string PressureIn = "PressureIn";
            public const string PressureOut = "PressureOut";
            public const string PreviousPressureOut = "PreviousPressureOut";
            public const string PrimaryDistanceToDP = "PrimaryDistanceToDP";
            public const string Stg1Q = "Stg1Q";
            public const string Stg1Temp = "Stg1Temp";
            public const string Stg2Mwt = "Stg2Mwt";
            public const string Stg2Q = "Stg2Q";
            public const string Stg2Temp = "Stg2Temp";
            public const string Stg3Mwt = "Stg3Mwt";
            public const string Stg3Q = "Stg3Q";
            public const string Stg3Temp = "Stg3Temp";
            public const string compression = "compression";
            public const string dPipeline_input_pressure = "dPipeline_input_pressure";
            public const string dPipeline_output_pressure = "dPipeline_output_pressure";
            public const string gas_metering = "gas_metering";
        }

        /// <summary>Private instance members</summary>
        private PipelineOnshoreStation Station { get; }

        /// <summary>
        /// Evaluates to null when the station has no upstream section, so every caller uses a
        /// null-conditional read with its own fallback value. An upstream section that is not an
        /// IQTechnicalEngine makes the cast throw instead.
        /// </summary>
        private QProperties FeedProperties => ((IQTechnicalEngine)Station.UpstreamSection)?.Properties;

        /// <summary>
        /// This is the only store of adapter values. Every QValue that a getter returns belongs to
        /// this bag, so a value a caller holds can change when a refreshing getter is read later.
        /// </summary>
        private readonly QProperties _prop = new QProperties();

        /// <summary>
        /// Gas flows are parsed and converted in million standard cubic feet per day, and most
        /// pressures in bar gauge. These units only govern how numbers are written and read; each
        /// entry keeps the unit category it was created with.
        /// </summary>
        private static readonly QUnitID _GasFlowCalculationUnit = QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day;
        private static readonly QUnitID _PressureCalculationUnit = QUnitID.Design_pressure_Bar_gauge;
        /// <summary>
        /// Every entry must be created before it is parsed, because the parse calls below index the
        /// bag by key. A new key therefore needs a CreateProperty line before any default is set
        /// for it.
        /// </summary>
        public PipelineOnshoreBoosterGasCompressionAdapter(PipelineOnshoreStation station)
        {

            Station = station;


            _prop.CreateProperty(PropertyName.Stg2Q, QValueType.Real, QUnitCategoryID.GasStandardFlow);
            _prop.CreateProperty(PropertyName.Stg3Q, QValueType.Real, QUnitCategoryID.GasStandardFlow);
            _prop.CreateProperty(PropertyName.Elevation, QValueType.Real, QUnitCategoryID.LengthMedium);
            // This entry is keyed by the literal "ReservoirPressure", and ResevoirPressure reads
            // it by that same literal, so the two strings must stay identical.
            _prop.CreateProperty("ReservoirPressure", QValueType.Real, QUnitCategoryID.Pressure);
            _prop.CreateProperty(PropertyName.Gas_export_capacity, QValueType.Real, QUnitCategoryID.GasStandardFlow);

            // Each option pairs the integer code of a SelectedGasExportMethod member with its
            // display label. The integer code is what Parse stores at the default step below.
            var gasExportMethodOptions = new[]
            {
                new QValueEnumOption((int)SelectedGasExportMethod.FlareFuelTwoPhase, "Flare / fuel / two phase"),
                new QValueEnumOption((int)SelectedGasExportMethod.InjectIntoReservoir, "Inject into reservoir"),
                new QValueEnumOption((int)SelectedGasExportMethod.Shore, "Shore"),
                new QValueEnumOption((int)SelectedGasExportMethod.ExistingPlatform, "Existing platform"),
                new QValueEnumOption((int)SelectedGasExportMethod.PipelineTieIn, "Pipeline tie-in"),
                new QValueEnumOption((int)SelectedGasExportMethod.LNG, "LNG"),
                new QValueEnumOption((int)SelectedGasExportMethod.Industrial, "Industrial")
            };
            _prop.CreateProperty(PropertyName.Gas_export_method, gasExportMethodOptions);


            _prop.CreateProperty(PropertyName.Gas_lift_capacity, QValueType.Real, QUnitCategoryID.GasStandardFlow);
            _prop.CreateProperty(PropertyName.Gas_inj_capacity, QValueType.Real, QUnitCategoryID.GasStandardFlow);
            _prop.CreateProperty(PropertyName.compression, QValueType.Boolean, QUnitCategoryID.Dimensionless);
            // Unlike the other Boolean entries, this flag is created with no unit category.
            _prop.CreateProperty(PropertyName.BoosterCompressionFlag, QValueType.Boolean);
            _prop.CreateProperty(PropertyName.OPStg1Pressure, QValueType.Real, QUnitCategoryID.Pressure);
            _prop.CreateProperty(PropertyName.Stg1Temp, QValueType.Real, QUnitCategoryID.Temperature);
            _prop.CreateProperty(PropertyName.dPipeline_input_pressure, QValueType.Real, QUnitCategoryID.Pressure);
            _prop.CreateProperty(PropertyName.dPipeline_output_pressure, QValueType.Real, QUnitCategoryID.Pressure);
            _prop.CreateProperty(PropertyName.AmbiantTemperature, QValueType.Real, QUnitCategoryID.Temperature);
            _prop.CreateProperty(PropertyName.GPOutletPressure, QValueType.Real, QUnitCategoryID.Pressure);
            _prop.CreateProperty(PropertyName.ExportGasSuctionPressure, QValueType.Real, QUnitCategoryID.Pressure);
            _prop.CreateProperty(PropertyName.gas_metering, QValueType.Boolean, QUnitCategoryID.Dimensionless);
            _prop.CreateProperty(PropertyName.DevelopmentTypeOil, QValueType.Boolean, QUnitCategoryID.Dimensionless);

            _prop.CreateProperty(PropertyName.Gas_pipeline_capacity, QValueType.Real, QUnitCategoryID.GasStandardFlow);
            _prop.CreateProperty(PropertyName.Stg1Q, QValueType.Real, QUnitCategoryID.GasStandardFlow);
            _prop.CreateProperty(PropertyName.Stg2Mwt, QValueType.Real);
            _prop.CreateProperty(PropertyName.OPStg2Pressure, QValueType.Real, QUnitCategoryID.Pressure);
            _prop.CreateProperty(PropertyName.Stg2Temp, QValueType.Real, QUnitCategoryID.Temperature);
            _prop.CreateProperty(PropertyName.Stg3Mwt, QValueType.Real);
            _prop.CreateProperty(PropertyName.OPStg3Pressure, QValueType.Real, QUnitCategoryID.Pressure);
            _prop.CreateProperty(PropertyName.Stg3Temp, QValueType.Real, QUnitCategoryID.Temperature);
            // This is the only Integer entry in the bag.
            _prop.CreateProperty(PropertyName.No_stg_sep, QValueType.Integer);
            _prop.CreateProperty(PropertyName.PreviousPressureOut, QValueType.Real, QUnitCategoryID.Pressure);
            _prop.CreateProperty(PropertyName.ManifoldingOPPressureGasInjection, QValueType.Real, QUnitCategoryID.Pressure);//Pipeline Riser New
            _prop.CreateProperty(PropertyName.GasInjectionPressure, QValueType.Real, QUnitCategoryID.Pressure);//Pipeline Riser New
            _prop.CreateProperty(PropertyName.FunctionWellhead, QValueType.Boolean);
            _prop.CreateProperty(PropertyName.ManifoldingOPPressureGasLift, QValueType.Real, QUnitCategoryID.Pressure);//Pipeline Riser New

            _prop.CreateProperty(PropertyName.GasMW, QValueType.Real, QUnitCategoryID.Dimensionless);
            // Only this entry is given a display name that differs from its key.
            _prop[PropertyName.GasMW].DisplayName = "Gas molecular weight";
            _prop.CreateProperty(PropertyName.PrimaryDistanceToDP, QValueType.Real, QUnitCategoryID.LengthMedium);
            _prop.CreateProperty(PropertyName.DistanceToGasExport, QValueType.Real, QUnitCategoryID.LengthMedium);


            _prop[PropertyName.Stg2Q].Parse(0, _GasFlowCalculationUnit);
            _prop[PropertyName.Stg3Q].Parse(0, _GasFlowCalculationUnit);
            // The default export method is InjectIntoReservoir, stored as its integer option code.
            _prop[PropertyName.Gas_export_method].Parse((int)SelectedGasExportMethod.InjectIntoReservoir);
            _prop[PropertyName.Gas_inj_capacity].Parse(155, _GasFlowCalculationUnit);
            _prop[PropertyName.compression].Parse(true);
            _prop[PropertyName.FunctionWellhead].Parse(false);

            // The flag becomes true if at least one inbound link is an ONSHOREWELL; the loop stops
            // at the first match. This only reflects the links at construction, and the WellHead
            // getter repeats the same scan on every read.
            foreach (var machine in Station.InboundLinks)
            {
                if (machine.ComponentType == ComponentType.ONSHOREWELL)
                {
                    _prop[PropertyName.FunctionWellhead].Parse(true);
                    break;
                }
            }

            _prop[PropertyName.BoosterCompressionFlag].Parse(false);
            // With 35 barg, BoosterCompressionFlag evaluates to false, because 35 is not below
            // 34.999.
            _prop[PropertyName.OPStg1Pressure].Parse(35, _PressureCalculationUnit);
            _prop[PropertyName.Stg1Temp].Parse(70, QUnitID.Temperature_Degrees_Centigrade);

            // These 135 barg defaults only last until the matching getters are read. Each getter
            // replaces its value with the downstream section's pressure, or with 80 barg when that
            // pressure is missing.
            _prop[PropertyName.dPipeline_input_pressure].Parse(135, QUnitID.Design_pressure_Bar_gauge);
            _prop[PropertyName.dPipeline_output_pressure].Parse(135, QUnitID.Design_pressure_Bar_gauge);
            _prop[PropertyName.GPOutletPressure].Parse(70, _PressureCalculationUnit);
            _prop[PropertyName.ExportGasSuctionPressure].Parse(70, _PressureCalculationUnit);
            _prop[PropertyName.gas_metering].Parse(true);
            _prop[PropertyName.DevelopmentTypeOil].Parse(true);
            _prop[PropertyName.Gas_pipeline_capacity].Parse(200, _GasFlowCalculationUnit);
            // Stage defaults: stage 1 flow is 355 MMscf/d, and the stage outlet pressures fall
            // from 35 to 7.25 to 1.5 barg, each stage at 70 °C.
            _prop[PropertyName.Stg1Q].Parse(355, _GasFlowCalculationUnit);
            _prop[PropertyName.Stg2Mwt].Parse(33);
            _prop[PropertyName.OPStg2Pressure].Parse(7.25, _PressureCalculationUnit);
            _prop[PropertyName.Stg2Temp].Parse(70, QUnitID.Temperature_Degrees_Centigrade);
            _prop[PropertyName.Stg3Mwt].Parse(46.58);
            _prop[PropertyName.OPStg3Pressure].Parse(1.5, _PressureCalculationUnit);
            _prop[PropertyName.Stg3Temp].Parse(70, QUnitID.Temperature_Degrees_Centigrade);
            _prop[PropertyName.No_stg_sep].Parse(3);
            _prop[PropertyName.PreviousPressureOut].Parse(0, _PressureCalculationUnit);
            _prop[PropertyName.ManifoldingOPPressureGasInjection].Parse(0, _PressureCalculationUnit);
            _prop[PropertyName.GasMW].Parse(19, QUnitID.Dimensionless_Dimensionless);
        }

        /// <summary>
        /// The export gas pipeline is the station's downstream section, so this is false exactly
        /// when the downstream section is null.
        /// </summary>
        private bool ExportGasPipelineExists()
        {
            return ExportGasPipeline != null;
        }

        public QFieldDevComponent ExportGasPipeline => Station.DownstreamSection;

        public bool SuppressNoExportGasPipelineWarning => false;

        /// <summary>Gas to second stage separation in Gas processing with gas export, Gas rate cascading into the second to third stage (gas compression)</summary>
        public QValue Stg2Q => _prop["Stg2Q"];

        /// <summary>Gas to third stage separation in Gas processing with gas export, Gas rate cascading into the last stage (gas compression)</summary>
        public QValue Stg3Q => _prop["Stg3Q"];

        /// <summary>Gas export capacity in gas processing with gas export (from metering)</summary>
        public QValue Gas_export_capacity
        {
            get
            {
                // Each read overwrites the stored capacity with the upstream GasFlow in MMscf/d.
                // For example, an upstream flow of 120 MMscf/d gives 120. With no upstream section
                // the whole chain is null, and the capacity becomes 0.
                var value = _prop["Gas_export_capacity"];
                var gasFlow = FeedProperties?["GasFlow"].ToDouble(_GasFlowCalculationUnit) ?? 0;
                value.Parse(gasFlow, _GasFlowCalculationUnit);
                return value;
            }
        }

        /// <summary>Additional cost for gas process operation with gas export</summary>
        public QValue Gas_export_method => _prop["Gas_export_method"];

        /// <summary>What is the gas for gas lift </summary>
        public QValue Gas_lift_capacity
        {
            get
            {
                // Each read resets the capacity to 0 MMscf/d, so the stored value is always 0 when
                // it is returned.
                var value = _prop["Gas_lift_capacity"];
                value.Parse(0, _GasFlowCalculationUnit);
                return value;
            }
        }

        /// <summary>Decides when to look at the gas process module for gas lift</summary>
        public QValue compression => _prop["compression"];

        /// <summary>Gas compression stage one outlet pressure, Pipeline pressure power and cost, Gas compression with a drive</summary>
        public QValue OPStg1Pressure => _prop["OPStg1Pressure"];

        /// <summary>Gas compression stage one flow, Pipeline pressure power and cost, Gas compression with a drive</summary>
        public QValue Stg1Q => _prop["Stg1Q"];

        /// <summary>Getting the correct viscosity of the gas to second stage separation</summary>
        public QValue Stg1Temp => _prop["Stg1Temp"];

        /// <summary>Getting the correct viscosity of the gas to third stage separation</summary>
        public QValue Stg2Mwt => _prop["Stg2Mwt"];

        /// <summary>Separator pressure for gas processing with gas export (needed in pressure temperature relation), and for pipeline pressure profile </summary>
        public QValue OPStg2Pressure => _prop["OPStg2Pressure"];

        /// <summary>Getting the correct viscosity of the gas to last stage separation</summary>
        public QValue Stg2Temp => _prop["Stg2Temp"];

        /// <summary>Getting the correct viscosity of the gas to last stage separation</summary>
        public QValue Stg3Mwt => _prop["Stg3Mwt"];

        /// <summary>Separator for gas processing with gas export (needed in pressure temperature relation), and for pipeline pressure profile (Gas processing with gas export)</summary>
        public QValue OPStg3Pressure => _prop["OPStg3Pressure"];

        /// <summary>Getting the correct viscosity of the gas to last stage separation</summary>
        public QValue Stg3Temp => _prop["Stg3Temp"];

        /// <summary>
        /// Returns a fixed 0 and does not read the No_stg_sep entry stored in the bag.
        /// </summary>
        public int No_stg_sep => 0;

        /// <summary>Aircooling allowed flag</summary>
        public bool  AirCooler => Station.TechnicalOnshoreDatabase.GetItemAsBool(DataItem.PlatformAirCoolerYn);
        
        /// <summary>
        /// Each read refreshes the value from the station adapter's maximum ambient air temperature
        /// in °C.
        /// </summary>
        public QValue AmbiantTemperature
        {
            get
            {
                var value = _prop["AmbiantTemperature"];
                value.Parse(Station.Adapter.MaxAmbientAirTemperature_degC, QUnitID.Temperature_Degrees_Centigrade);
                return value;
            }
        }

        /// <summary>
        /// The coolant inlet temperature is 2 degrees below the maximum ambient air temperature;
        /// for example, 40 °C gives 38 °C.
        /// </summary>
        public double CoolantInletTemperature_C => Station.Adapter.MaxAmbientAirTemperature_degC - 2;

        /// <summary>
        /// Each read copies the station elevation into the bag, in metres.
        /// </summary>
        public QValue Elevation
        {
            get
            {
                var value = _prop["Elevation"];
                value.Parse(Station.Elevation_m, QUnitID.Length_Metres);
                return value;
            }
        }

        /// <summary>Get the pipeline WaterDepth_m</summary>
        public double WaterDepth_m => 0;

        /// <summary>
        /// The flag is recomputed on every read from OPStg1Pressure converted to bar gauge. For
        /// example, 30 barg sets it to true, while the 35 barg default sets it to false. Whatever
        /// was stored before is overwritten.
        /// </summary>
        public QValue BoosterCompressionFlag
        {
            get
            {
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
                // DownstreamSection is cast and dereferenced with no null guard, so this getter
                // needs a downstream section to exist. A missing PressureIn entry falls back to 80
                // barg; otherwise Assign takes the section's value.
                var temp = ((IQTechnicalEngine)Station.DownstreamSection).Properties[PropertyName.PressureIn];
                if (temp == null)
                    _prop[PropertyName.dPipeline_input_pressure].Parse(80, QUnitID.Design_pressure_Bar_gauge);
                else
                    _prop[PropertyName.dPipeline_input_pressure].Assign(temp);

                return _prop[PropertyName.dPipeline_input_pressure];
            }
        }

        public QValue dPipeline_output_pressure
        {
            get
            {
                // This works like dPipeline_input_pressure, but reads the downstream PressureOut
                // entry; it has the same 80 barg fallback and the same need for a downstream
                // section.
                var temp = ((IQTechnicalEngine)Station.DownstreamSection).Properties[PropertyName.PressureOut];
                if (temp == null)
                    _prop[PropertyName.dPipeline_output_pressure].Parse(80, QUnitID.Design_pressure_Bar_gauge);
                else
                    _prop[PropertyName.dPipeline_output_pressure].Assign(temp);

                return _prop[PropertyName.dPipeline_output_pressure];
            }
        }

        /// <summary>
        /// Returns the downstream section's Length converted to kilometres, or 0.0 when there is no
        /// downstream section.
        /// </summary>
        public double GasExportPipelineLength_Kilometres
        {
            get
            {
                if (ExportGasPipelineExists())
                {
                    // The section is recalculated before its Length is read, so that the value
                    // reflects its current inputs.
                    ExportGasPipeline.CalculateMeOnly();//To get all properties
                    return ((IQTechnicalEngine)ExportGasPipeline).Properties[PropertyName.Length].ToDouble(QUnitID.Length_Kilometres);
                }

                return 0.0;
            }
        }

        public bool gas_dewpointing => false;

        /// <summary>
        /// This getter simply returns ExportGasSuctionPressure. The GPOutletPressure entry seeded
        /// to 70 barg in the constructor is never returned.
        /// </summary>
        public QValue GPOutletPressure => ExportGasSuctionPressure;
        
        /// <summary>Export Pipeline Separator Pressure 2/3, define through upstream component</summary>
        public QValue ExportGasSuctionPressure
        {
            get
            {
                // Uses the upstream section's PressureOut. The value falls back to 80 barg both
                // when there is no upstream section and when that section has no PressureOut
                // entry.
                var temp = FeedProperties?[PropertyName.PressureOut];
                if (temp == null)
                    _prop[PropertyName.ExportGasSuctionPressure].Parse(80, QUnitID.Design_pressure_Bar_gauge);
                else
                    _prop[PropertyName.ExportGasSuctionPressure].Assign(temp);

                return _prop[PropertyName.ExportGasSuctionPressure];
            }
        }

        public QValue gas_metering => _prop["gas_metering"];

        public QValue ResevoirPressure
        {
            get
            {
                var value = _prop["ReservoirPressure"];
                // Uses the upstream PressureOut in bar gauge. Unlike ExportGasSuctionPressure, the
                // fallback here is 100 barg, and it applies only when there is no upstream
                // section.
                var Press_P = FeedProperties?["PressureOut"].ToDouble(_PressureCalculationUnit) ?? 100;
                value.Parse(Press_P, _PressureCalculationUnit);
                return value;
            }
        }

        /// <summary>
        /// This returns the same refreshed QValue as Gas_export_capacity, so reading either one
        /// also updates the other.
        /// </summary>
        public QValue Gas_pipeline_capacity => Gas_export_capacity;

        /// <summary>
        /// Nothing in this class writes this entry after the constructor sets it to 0.
        /// </summary>
        public QValue PreviousPressureOut => _prop["PreviousPressureOut"];
        public QValue ManifoldingOPPressureGasLift => null;

        public QValue Gas_inj_capacity
        {
            get
            {
                // Each read resets the value to 0, which replaces the 155 MMscf/d default from the
                // constructor.
                var value = _prop["Gas_inj_capacity"];
                value.Parse(0, _GasFlowCalculationUnit);
                return value;
            }
        }

        public QValue WellHead
        {
            get
            {
                // The flag is reset first so that a well link removed since the last read no
                // longer counts. It then becomes true on the first inbound ONSHOREWELL link.
                _prop[PropertyName.FunctionWellhead].Parse(false);

                foreach (var machine in Station.InboundLinks)
                {
                    if (machine.ComponentType == ComponentType.ONSHOREWELL)
                    {
                        _prop[PropertyName.FunctionWellhead].Parse(true);
                        break;
                    }
                }

                return _prop[PropertyName.FunctionWellhead];
            }
        }

        public QValue ManifoldingOPPressureGasInjection => null;

        public QValue GasInjectionPressure => null;

        public QValue GasMW
        {
            get
            {
                // When a downstream pipeline exists, the getter recalculates it and returns that
                // section's own GasMW QValue rather than the adapter's entry. Changing the
                // returned object therefore changes the section's value.
                if (ExportGasPipelineExists())
                {
                    ExportGasPipeline.CalculateMeOnly();//To get all properties
                    return ((IQTechnicalEngine)ExportGasPipeline).Properties.Items(PropertyName.GasMW);
                }
                else
                {
                    // Without an export pipeline, the stored entry is reset to 0, replacing the
                    // default of 19.
                    _prop[PropertyName.GasMW].Parse(0, QUnitID.Design_pressure_Bar_gauge);
                    return _prop[PropertyName.GasMW];
                }
            }
        }

        public QValue PipelineGasMW => null;

        public QValue PrimaryDistanceToDP
        {
            get
            {
                // Each read resets the distance to 0 km. DistanceToGasExport below does the same.
                var value = _prop["PrimaryDistanceToDP"];
                value.Parse(0, QUnitID.Length_Kilometres);
                return value;
            }
        }

        public QValue DistanceToGasExport
        {
            get
            {
                var value = _prop["DistanceToGasExport"];
                value.Parse(0, QUnitID.Length_Kilometres);
                return value;
            }
        }

        public double GasLiftDischargePressure(QUnitID unit)
        {
            // Any call throws InvalidOperationException, so callers must not use this member
            // through this adapter.
            throw new InvalidOperationException("ILiftGasCompressionAdapter.GasLiftDischargePressure property should not be accessed in this adapter");
        }

        #region IGasCompressionAdapter Members

        /// <summary>
        /// This is an explicit interface implementation, so it is reachable only through an
        /// IGasCompressionAdapter reference.
        /// </summary>
        bool IGasCompressionAdapter.PreferElectricDriver => false;
        #endregion
    }
}
