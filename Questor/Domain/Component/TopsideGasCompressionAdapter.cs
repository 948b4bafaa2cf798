/*
 * Supplies a gas compression calculation with its inputs, taken from the Topside that contains it.
 * The constructor builds a private property set, seeds it with default values and units, and keeps
 * a reference to the container's own properties. Some getters return the container's properties or
 * the topside profile's properties directly. Others read live values from the topside's oil
 * processing separation stages, gas processing facility, manifolding or outbound gas export
 * pipeline. They parse those values into the private entry and return it. When a subcomponent is
 * missing, these getters return zero, a stored default or the last value parsed, and which one
 * depends on the getter. Gas from the fourth separation stage is merged into the figures for stage
 * three.
 */
namespace RalnoTo.Questor.Domain.Component {
	using System;
	using System.Text;
	using RalnoTo.Questor.Core;
	using RalnoTo.Questor.DataAccess;
	using RalnoTo.Questor.QuestorShared;
	using RalnoTo.Common.Persistence.Attribute.Xml;
	using log4net;

	[XmlDefaultAttribute(Ignore = true)]
	public class TopsideGasCompressionAdapter : SubComponentDataAdapter
		, IGasCompressionAdapter, ICompAdapter {
		/// <summary>
		/// Container device which contains this sub component
		/// </summary>
		private QFieldDevComponent _ContainerComponent;
		/// <summary>
		/// Properties of the container itself; pass-through getters return these QValue objects
		/// directly, so callers see the container's values rather than anything held in _prop.
		/// </summary>
		private QProperties _propContainer;
		/// <summary>
		/// Private property set; each entry starts with a constructor default and is overwritten by
		/// the getter of the same name whenever that getter pulls a live value from a subcomponent.
		/// </summary>
		private QProperties _prop;
		/// <summary>
		/// The container cast to Topside; getters that reach subcomponents, the profile or outbound
		/// links dereference it, so the container must be a Topside for those getters to work.
		/// </summary>
		private Topside topside;
		private static readonly ILog log = log4net.LogManager.GetLogger(typeof(TopsideGasCompressionAdapter));
		/// <summary>
		/// Unit used when parsing the constructor's gas flow defaults and the zero flows set when
		/// oil processing is absent.
		/// </summary>
		private QUnitID _GasFlowCalculationUnit = QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day;
		private QUnitID _PressureCalculationUnit = QUnitID.Pressure_Bars_absolute;

		/// <summary>
		/// The container must be a QFieldDevComponent, because its Properties are read at once; the
		/// values parsed below are the results a getter returns when it keeps its stored value.
		/// </summary>
		public TopsideGasCompressionAdapter(IContainerComponent c) : base(c) {
			_ContainerComponent = c as QFieldDevComponent;
			_propContainer = _ContainerComponent.Properties;
			topside = _ContainerComponent as Topside;
			_prop = new QProperties();

			_prop.CreateProperty("Stg2Q", QValueType.Real, QUnitCategoryID.GasStandardFlow);
			_prop.CreateProperty("Stg3Q", QValueType.Real, QUnitCategoryID.GasStandardFlow);
			_prop.CreateProperty("Gas_export_capacity", QValueType.Real, QUnitCategoryID.GasStandardFlow);
			// Options for the export method property; the default parsed below selects option 2.
			QValueEnumOption[] str = {
										 new QValueEnumOption(1, "Flare / fuel / two phase")
										 , new QValueEnumOption(2, "Inject into reservoir")
										 , new QValueEnumOption(3, "Shore")
										 , new QValueEnumOption(4, "Existing platform")
										 , new QValueEnumOption(5, "Pipeline tie-in")
										 , new QValueEnumOption(6, "LNG")
										 , new QValueEnumOption(7, "Industrial")
									 };
			_prop.CreateProperty("Gas_export_method", str);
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
			_prop.CreateProperty("Stg2Mwt", QValueType.Real, QUnitCategoryID.Dimensionless);
			_prop.CreateProperty("OPStg2Pressure", QValueType.Real, QUnitCategoryID.Pressure);
			_prop.CreateProperty("Stg2Temp", QValueType.Real, QUnitCategoryID.Temperature);
			_prop.CreateProperty("Stg3Mwt", QValueType.Real, QUnitCategoryID.Dimensionless);
			_prop.CreateProperty("OPStg3Pressure", QValueType.Real, QUnitCategoryID.Pressure);
			_prop.CreateProperty("Stg3Temp", QValueType.Real, QUnitCategoryID.Temperature);
			_prop.CreateProperty("No_stg_sep", QValueType.Integer);
			_prop.CreateProperty("WellHead", QValueType.Boolean);
			_prop.CreateProperty("PreviousPressureOut", QValueType.Real, QUnitCategoryID.Pressure);
			_prop.CreateProperty("ManifoldingOPPressureGasInjection", QValueType.Real, QUnitCategoryID.Pressure);
			_prop.CreateProperty("GasInjectionPressure", QValueType.Real, QUnitCategoryID.Pressure);
			_prop.CreateProperty("ManifoldingOPPressureGasLift", QValueType.Real, QUnitCategoryID.Pressure);
			_prop.CreateProperty("GasMW", QValueType.Real);
			_prop["GasMW"].DisplayName = "Gas molecular weight";
			_prop.CreateProperty("PrimaryDistanceToDP", QValueType.Real, QUnitCategoryID.LengthLong);

			// Seed values; getters that find their source subcomponent overwrite these, while
			// getters that keep the stored value on a missing source fall back to them.
			_prop["Stg2Q"].Parse(0, _GasFlowCalculationUnit);
			_prop["Stg3Q"].Parse(0, _GasFlowCalculationUnit);
			_prop["Gas_export_capacity"].Parse(200, _GasFlowCalculationUnit);
			_prop["Gas_export_method"].Parse(2);
			_prop["Gas_lift_capacity"].Parse(50, _GasFlowCalculationUnit);
			_prop["Gas_lift_capacity"].ToDouble(_GasFlowCalculationUnit);
			_prop["Gas_inj_capacity"].Parse(155, _GasFlowCalculationUnit);
			_prop["compression"].Parse(true);
			_prop["BoosterCompressionFlag"].Parse(false);
			_prop["OPStg1Pressure"].Parse(35.0, _PressureCalculationUnit);
			_prop["Stg1Temp"].Parse(70, QUnitID.Temperature_Degrees_Centigrade);
			_prop["dPipeline_input_pressure"].Parse(135.0, QUnitID.Pressure_Bars_absolute);
			_prop["dPipeline_output_pressure"].Parse(0.0, QUnitID.Pressure_Bars_absolute);
			// Copies the container's maximum air temperature at construction time only; the
			// AmbiantTemperature getter reads the container directly instead.
			_prop["AmbiantTemperature"].Assign(_propContainer["MaxAirTemp"]);
			_prop["GPOutletPressure"].Parse(70, _PressureCalculationUnit);
			_prop["ExportGasSuctionPressure"].Parse(70, _PressureCalculationUnit);
			_prop["gas_metering"].Parse(true);
			_prop["ResevoirPressure"].Parse(405.0, _PressureCalculationUnit);
			_prop["DevelopmentTypeOil"].Parse(true);
			_prop["Gas_pipeline_capacity"].Parse(200, _GasFlowCalculationUnit);
			_prop["Stg1Q"].Parse(355, _GasFlowCalculationUnit);
			_prop["Stg2Mwt"].Parse(33);
			_prop["OPStg2Pressure"].Parse(7.25, _PressureCalculationUnit);
			_prop["Stg2Temp"].Parse(70.0, QUnitID.Temperature_Degrees_Centigrade);
			_prop["Stg3Mwt"].Parse(46.58);
			_prop["OPStg3Pressure"].Parse(1.5, _PressureCalculationUnit);
			_prop["Stg3Temp"].Parse(70.0, QUnitID.Temperature_Degrees_Centigrade);
			_prop["No_stg_sep"].Parse(3);
			_prop["WellHead"].Parse(true);
			_prop["PreviousPressureOut"].Parse(0, _PressureCalculationUnit);
			_prop["ManifoldingOPPressureGasInjection"].Parse(0, _PressureCalculationUnit);
			_prop["GasMW"].Parse(19, QUnitID.Dimensionless_Dimensionless);
			// Uses the same topside-based default that the GasInjectionPressure getter recomputes
			// on every read.
			double gasInjPBara = GasInjectionPressures.DefaultPressureBara(topside);
			log.Debug("GAS COMPRESSION ADAPTER");
			log.Debug("gasInjPBara: " + gasInjPBara);
			_prop["GasInjectionPressure"].Parse(gasInjPBara, QUnitID.Pressure_Bars_absolute);
			_prop["ManifoldingOPPressureGasLift"].Parse(203, _PressureCalculationUnit);
		}

		/// <summary>
		/// Evaluating ExportGasPipeline scans the topside's outbound links, so each call repeats
		/// that search.
		/// </summary>
		private bool ExportGasPipelineExists() {
			return ExportGasPipeline != null;
		}

		/// <summary>
		/// Get the pipeline used to export the gas on the platform.
		/// </summary>
		/// <returns>The export gas pipeline, or null if it can't be found.</returns>
		public QFieldDevComponent ExportGasPipeline {
			// Walks the outbound links in order and returns the first pipeline whose flow type is
			// gas; if several gas pipelines exist, link order decides which one is used.
			get {
				foreach(QFieldDevComponent link in topside.OutboundLinks) {
					if(link.ComponentType == ComponentType.PIPELINE) {
						if(((IComponentPipeline)link).FlowType() == (int) PipeSize.FlowType.Gas) return link;
					}
				}
				return null;
			}
		}

		/// <summary>
		/// Mechanism to suppress display, and validation warning, of the "no parent export gas pipeline" warning.
		/// </summary>
		public bool SuppressNoExportGasPipelineWarning {
			// Returns false unconditionally, so the missing-export-pipeline warning is never
			// suppressed through this property.
			get {
				return false;
			}
		}

		/// <summary>
		/// Gas flow from the second separation stage's gas outlet, in MMSCF/d; zero when there is
		/// no oil processing or no second stage.
		/// </summary>
		public QValue Stg2Q {
			get {
				QValue retVar = _prop["Stg2Q"];
				OilProcessing oilprocessingCompressor = ((_ContainerComponent as Topside).GetSubComponent(Topside.TopsidesSubComponent.OilProcessing)) as OilProcessing;
				if(oilprocessingCompressor != null) {
					SetSeparationGasFlowrate(oilprocessingCompressor.SecondSeparationStage(), retVar);
				} else {
					retVar.Parse(0.0, _GasFlowCalculationUnit);
				}

				return retVar;
			}
		}

		/// <summary>
		/// Stage-three flow includes the fourth stage when that stage has positive gas flow; for
		/// example, a third stage at 10 and a fourth at 2 MMSCF/d give 12.
		/// </summary>
		public QValue Stg3Q {
			get {
				QValue retVar = _prop["Stg3Q"];

				OilProcessing oilprocessingCompressor = ((_ContainerComponent as Topside).GetSubComponent(Topside.TopsidesSubComponent.OilProcessing)) as OilProcessing;
				if(oilprocessingCompressor != null) {
					if(FourthSeparationStage() == null) {
						SetSeparationGasFlowrate(oilprocessingCompressor.ThirdSeparationStage(), retVar);
					} else {
						double add = oilprocessingCompressor.ThirdSeparationStage().GasOut.GasStandardVolumeFlowMMSCFperDay + oilprocessingCompressor.FourthSeparationStage().GasOut.GasStandardVolumeFlowMMSCFperDay;
						retVar.Parse(add, _GasFlowCalculationUnit);
					}
				} else {
					retVar.Parse(0.0, _GasFlowCalculationUnit);
				}

				return retVar;
			}
		}

		/// <summary>
		/// Writes the stage's gas outlet flow in MMSCF/d into the given QValue, or zero when the
		/// stage is null, so callers need no null check of their own.
		/// </summary>
		private static void SetSeparationGasFlowrate(IOilProcessingStageOfSeparation separationStage, QValue gasFlowrate) {
			if(separationStage == null) {
				gasFlowrate.Parse(0, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
				return;
			}

			gasFlowrate.Parse(separationStage.GasOut.GasStandardVolumeFlowMMSCFperDay, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
		}

		/// <summary>
		/// Treats a fourth stage whose gas flow is zero or negative as absent, so the stage-three
		/// blends in Stg3Q, Stg3Mwt and Stg3Temp leave it out.
		/// </summary>
		private IOilProcessingStageOfSeparation FourthSeparationStage() {
			OilProcessing oilprocessingCompressor = ((_ContainerComponent as Topside).GetSubComponent(Topside.TopsidesSubComponent.OilProcessing)) as OilProcessing;

			if(oilprocessingCompressor == null) {
				return null;
			}
			IOilProcessingStageOfSeparation fourthSeparationStage = oilprocessingCompressor.FourthSeparationStage();
			if(fourthSeparationStage != null && fourthSeparationStage.GasOut.GasStandardVolumeFlowMMSCFperDay <= 0)
				fourthSeparationStage = null;
			return fourthSeparationStage;
		}

		/// <summary>
		/// Read from the same container property as Gas_pipeline_capacity, so both getters return
		/// the same value.
		/// </summary>
		public QValue Gas_export_capacity {
			get {
				return _propContainer["GasExportDisposeCapacity"];
			}
		}

		public QValue Gas_export_method {
			get {
				return _propContainer["GasExportDisposal"];
			}
		}

		public QValue Gas_lift_capacity {
			get {
				return _propContainer["GLCapacity"];
			}
		}

		public QValue compression {
			get {
				return _propContainer["Compression"];
			}
		}

		/// <summary>
		/// Refreshes from the first stage's gas outlet pressure in bara; without oil processing
		/// nothing is parsed, so the last value or the 35 bara default is returned.
		/// </summary>
		public QValue OPStg1Pressure {
			get {
				OilProcessing oilprocessingCompressor = ((_ContainerComponent as Topside).GetSubComponent(Topside.TopsidesSubComponent.OilProcessing)) as OilProcessing;
				if(oilprocessingCompressor != null) {
					IOilProcessingStageOfSeparation firstIOilProcessingStageOfSeparation = oilprocessingCompressor.FirstSeparationStage();
					if(firstIOilProcessingStageOfSeparation != null) {
						_prop["OPStg1Pressure"].Parse(firstIOilProcessingStageOfSeparation.GasOut.Pressure, QUnitID.Pressure_Bars_absolute);
					} else {
						_prop["OPStg1Pressure"].Parse(0, QUnitID.Pressure_Bars_absolute);
					}
				}
				return _prop["OPStg1Pressure"];
			}
		}

		/// <summary>
		/// Unlike the pressure and temperature getters, this resets to zero when oil processing is
		/// absent instead of keeping the old value.
		/// </summary>
		public QValue Stg1Q {
			get {
				QValue retVar = _prop["Stg1Q"];
				OilProcessing oilprocessingCompressor = ((_ContainerComponent as Topside).GetSubComponent(Topside.TopsidesSubComponent.OilProcessing)) as OilProcessing;
				if(oilprocessingCompressor != null) {
					IOilProcessingStageOfSeparation firstIOilProcessingStageOfSeparation = oilprocessingCompressor.FirstSeparationStage();
					SetSeparationGasFlowrate(firstIOilProcessingStageOfSeparation, retVar);
				} else {
					retVar.Parse(0.0, _GasFlowCalculationUnit);
				}
				return retVar;
			}
		}

		/// <summary>
		/// Keeps the previous value, 70 °C by default, when there is no oil processing, and parses
		/// zero when the first stage is missing.
		/// </summary>
		public QValue Stg1Temp {
			get {
				OilProcessing oilprocessingCompressor = ((_ContainerComponent as Topside).GetSubComponent(Topside.TopsidesSubComponent.OilProcessing)) as OilProcessing;
				if(oilprocessingCompressor != null) {
					IOilProcessingStageOfSeparation firstIOilProcessingStageOfSeparation = oilprocessingCompressor.FirstSeparationStage();
					if(firstIOilProcessingStageOfSeparation == null) {
						_prop["Stg1Temp"].Parse(0, QUnitID.Temperature_Degrees_Centigrade);
					} else {
						_prop["Stg1Temp"].Parse(firstIOilProcessingStageOfSeparation.GasOut.Temperature, QUnitID.Temperature_Degrees_Centigrade);
					}
				}
				return _prop["Stg1Temp"];
			}
		}

		/// <summary>
		/// Molecular weight of the second stage's outlet gas; keeps the previous value when there
		/// is no oil processing.
		/// </summary>
		public QValue Stg2Mwt {
			get {
				OilProcessing oilprocessingCompressor = ((_ContainerComponent as Topside).GetSubComponent(Topside.TopsidesSubComponent.OilProcessing)) as OilProcessing;
				if(oilprocessingCompressor != null) {
					IOilProcessingStageOfSeparation IOilProcessingStageOfSeparation = oilprocessingCompressor.SecondSeparationStage();
					if(IOilProcessingStageOfSeparation == null) {
						_prop["Stg2Mwt"].Parse(0, QUnitID.Dimensionless_Dimensionless);
					} else {
						_prop["Stg2Mwt"].Parse(IOilProcessingStageOfSeparation.GasOut.GasMW, QUnitID.Dimensionless_Dimensionless);
					}
				}
				return _prop["Stg2Mwt"];
			}
		}

		public QValue OPStg2Pressure {
			get {
				OilProcessing oilprocessingCompressor = ((_ContainerComponent as Topside).GetSubComponent(Topside.TopsidesSubComponent.OilProcessing)) as OilProcessing;
				if(oilprocessingCompressor != null) {
					IOilProcessingStageOfSeparation IOilProcessingStageOfSeparation = oilprocessingCompressor.SecondSeparationStage();
					if(IOilProcessingStageOfSeparation == null) {
						_prop["OPStg2Pressure"].Parse(0, QUnitID.Pressure_Bars_absolute);
					} else {
						_prop["OPStg2Pressure"].Parse(IOilProcessingStageOfSeparation.GasOut.Pressure, QUnitID.Pressure_Bars_absolute);
					}
				}
				return _prop["OPStg2Pressure"];
			}
		}

		public QValue Stg2Temp {
			get {
				OilProcessing oilprocessingCompressor = ((_ContainerComponent as Topside).GetSubComponent(Topside.TopsidesSubComponent.OilProcessing)) as OilProcessing;
				if(oilprocessingCompressor != null) {
					IOilProcessingStageOfSeparation IOilProcessingStageOfSeparation = oilprocessingCompressor.SecondSeparationStage();
					if(IOilProcessingStageOfSeparation == null) {
						_prop["Stg2Temp"].Parse(0, QUnitID.Temperature_Degrees_Centigrade);
					} else {
						_prop["Stg2Temp"].Parse(IOilProcessingStageOfSeparation.GasOut.Temperature, QUnitID.Temperature_Degrees_Centigrade);
					}
				}
				return _prop["Stg2Temp"];
			}
		}

		/// <summary>
		/// Stage-three molecular weight; with a fourth stage that has flow, this is the
		/// flow-weighted mean, for example 10 MMSCF/d at 30 and 2 at 42 give (300+84)/12 = 32.
		/// </summary>
		public QValue Stg3Mwt {
			get {
				double ret;
				OilProcessing oilprocessingCompressor = ((_ContainerComponent as Topside).GetSubComponent(Topside.TopsidesSubComponent.OilProcessing)) as OilProcessing;
				if(oilprocessingCompressor == null) {
					ret = 0;
				} else {
					IOilProcessingStageOfSeparation thirdIOilProcessingStageOfSeparation = oilprocessingCompressor.ThirdSeparationStage();
					if(thirdIOilProcessingStageOfSeparation == null) {
						ret = 0;
					} else {
						IOilProcessingStageOfSeparation fourthIOilProcessingStageOfSeparation = FourthSeparationStage();
						if(fourthIOilProcessingStageOfSeparation == null) {
							ret = thirdIOilProcessingStageOfSeparation.GasOut.GasMW;
						} else {
							double thirdGasFlow = thirdIOilProcessingStageOfSeparation.GasOut.GasStandardVolumeFlowMMSCFperDay;
							double fourthGasFlow = fourthIOilProcessingStageOfSeparation.GasOut.GasStandardVolumeFlowMMSCFperDay;

							double thirdGasMW = thirdIOilProcessingStageOfSeparation.GasOut.GasMW;
							double fourthGasMW = fourthIOilProcessingStageOfSeparation.GasOut.GasMW;

							// Falls back to the third stage's molecular weight when the combined
							// flow is negative.
							if(thirdGasFlow + fourthGasFlow >= 0) ret = (thirdGasFlow * thirdGasMW + fourthGasFlow * fourthGasMW) / (thirdGasFlow + fourthGasFlow); //weighted average
							else ret = thirdGasMW;
						}
					}
				}
				QValue retVar = _prop["Stg3Mwt"];
				retVar.Parse(ret, QUnitID.Dimensionless_Dimensionless);
				return retVar;
			}
		}

		/// <summary>
		/// Stage-three pressure is the lower of the third and fourth outlet pressures, for example
		/// 1.5 and 1.1 bara give 1.1. This getter takes the fourth stage straight from oil
		/// processing, so a fourth stage with no flow still counts here, unlike in Stg3Mwt and
		/// Stg3Temp.
		/// </summary>
		public QValue OPStg3Pressure {
			get {
				double ret;
				OilProcessing oilprocessingCompressor = ((_ContainerComponent as Topside).GetSubComponent(Topside.TopsidesSubComponent.OilProcessing)) as OilProcessing;
				if(oilprocessingCompressor == null) {
					ret = 0;
				} else {
					IOilProcessingStageOfSeparation thirdIOilProcessingStageOfSeparation = oilprocessingCompressor.ThirdSeparationStage();
					if(thirdIOilProcessingStageOfSeparation == null) {
						ret = 0;
					} else {
						IOilProcessingStageOfSeparation fourthIOilProcessingStageOfSeparation = oilprocessingCompressor.FourthSeparationStage();
						if(fourthIOilProcessingStageOfSeparation == null) {
							ret = thirdIOilProcessingStageOfSeparation.GasOut.Pressure;
						} else {
							ret = Math.Min(fourthIOilProcessingStageOfSeparation.GasOut.Pressure, thirdIOilProcessingStageOfSeparation.GasOut.Pressure);
						}
					}
				}
				QValue retVar = _prop["OPStg3Pressure"];
				retVar.Parse(ret, QUnitID.Pressure_Bars_absolute);
				return retVar;
			}
		}

		/// <summary>
		/// Flow-weighted like Stg3Mwt; for example, 10 MMSCF/d at 60 °C and 2 at 30 °C give
		/// (600+60)/12 = 55 °C.
		/// </summary>
		public QValue Stg3Temp {
			get {
				double ret;
				OilProcessing oilprocessingCompressor = ((_ContainerComponent as Topside).GetSubComponent(Topside.TopsidesSubComponent.OilProcessing)) as OilProcessing;
				if(oilprocessingCompressor == null) {
					ret = 0;
				} else {
					IOilProcessingStageOfSeparation thirdIOilProcessingStageOfSeparation = oilprocessingCompressor.ThirdSeparationStage();
					if(thirdIOilProcessingStageOfSeparation == null) {
						ret = 0;
					} else {
						IOilProcessingStageOfSeparation fourthIOilProcessingStageOfSeparation = FourthSeparationStage();
						if(fourthIOilProcessingStageOfSeparation == null) {
							ret = thirdIOilProcessingStageOfSeparation.GasOut.Temperature;
						} else {
							double thirdGasFlow = thirdIOilProcessingStageOfSeparation.GasOut.GasStandardVolumeFlowMMSCFperDay;
							double fourthGasFlow = fourthIOilProcessingStageOfSeparation.GasOut.GasStandardVolumeFlowMMSCFperDay;

							double thirdGasTemp = thirdIOilProcessingStageOfSeparation.GasOut.Temperature;
							double fourthGasTemp = fourthIOilProcessingStageOfSeparation.GasOut.Temperature;

							if(thirdGasFlow + fourthGasFlow >= 0) ret = (thirdGasFlow * thirdGasTemp + fourthGasFlow * fourthGasTemp) / (thirdGasFlow + fourthGasFlow); //weighted average
							else ret = thirdGasTemp;
						}
					}
				}
				QValue retVar = _prop["Stg3Temp"];
				retVar.Parse(ret, QUnitID.Temperature_Degrees_Centigrade);
				return retVar;
			}
		}

		/// <summary>
		/// Caps the count at 3, because a fourth stage is merged into the stage-three values; 4
		/// stages report 3, and no oil processing reports 0.
		/// </summary>
		public int No_stg_sep {
			get {
				OilProcessing oilprocessingCompressor = ((_ContainerComponent as Topside).GetSubComponent(Topside.TopsidesSubComponent.OilProcessing)) as OilProcessing;
				if(oilprocessingCompressor != null) {
					if(oilprocessingCompressor.NumberOfSeparationStages > 3) {
						return 3;
					} else {
						return oilprocessingCompressor.NumberOfSeparationStages;
					}
				} else {
					return 0;
				}
			}
		}

		#region Subcomponent common driver properties.
		public bool AirCooler {
			get {
				// Reads the base-class containerComponent rather than _ContainerComponent, and
				// looks up the air cooler flag in its technical database.
				return (containerComponent as QFieldDevComponent).TechnicalDatabase.GetItemAsBool(DataItems.GasCompressionCoolerTypeAir);
			}
		}

		public QValue AmbiantTemperature {
			get {
				return _propContainer["MaxAirTemp"];
			}
		}

		public double CoolantInletTemperature_C {
			get {
				// Coolant inlet is the seawater temperature from the technical database plus 5 °C;
				// for example, 10 °C gives 15 °C.
				return JetDBReader.Technical.GetItem(DataItem.QCoolingSeawaterTemperature, QUnitID.Temperature_Degrees_Centigrade) + 5.0;
			}
		}

		public QValue Elevation {
			get {
				// Always returns null, so callers of Elevation must handle a null QValue.
				return null;
			}
		}

		public double WaterDepth_m {
			get {
				// Water depth of the container, converted to metres.
				return _propContainer["WaterDepth"].ToDouble(QUnitID.Length_Metres);
			}
		}
		#endregion

		public QValue BoosterCompressionFlag {
			get {
				//checkbox for booster compression is set to true if pressure is less than 35 bar, 3.5 MPa and false if otherwise
				log.Debug("OPStg1Pressure.ToDouble(QUnitID.Pressure_Bars_absolute) : " + OPStg1Pressure.ToDouble(QUnitID.Pressure_Bars_absolute));
				// Reads OPStg1Pressure, which refreshes it from the first stage, then compares it
				// with 34.999 bara: 34.5 sets the flag true, while 35.0 sets it false.
				if(OPStg1Pressure.ToDouble(QUnitID.Pressure_Bars_absolute) < 34.999)
				 {
					log.Debug("<= 35");
					_prop["BoosterCompressionFlag"].Parse(true);
				} else {
					log.Debug("> 35");
					_prop["BoosterCompressionFlag"].Parse(false);
				}
				return _prop["BoosterCompressionFlag"];
			}
		}

		public QValue dPipeline_input_pressure {
			get {
				// CalculateMeOnly runs before the read so the pipeline's PressureIn is current;
				// the returned QValue belongs to the pipeline, not to _prop.
				if(ExportGasPipelineExists()) {
					ExportGasPipeline.CalculateMeOnly();
					return ExportGasPipeline.Properties["PressureIn"];
				} else {
					_prop["dPipeline_input_pressure"].Parse(0, QUnitID.Pressure_Bars_absolute);
					return _prop["dPipeline_input_pressure"];
				}
			}
		}

		public QValue dPipeline_output_pressure {
			get {
				// Same pattern as the input pressure, for the pipeline's PressureOut; zero bara
				// when no gas export pipeline is found.
				if(ExportGasPipelineExists()) {
					ExportGasPipeline.CalculateMeOnly();
					return ExportGasPipeline.Properties["PressureOut"];
				} else {
					_prop["dPipeline_output_pressure"].Parse(0, QUnitID.Pressure_Bars_absolute);
					return _prop["dPipeline_output_pressure"];
				}
			}
		}

		/// <summary>
		/// Recalculates the pipeline and returns its length in kilometres; 0 when there is no gas
		/// export pipeline.
		/// </summary>
		public double GasExportPipelineLength_Kilometres {
			get {
				if(ExportGasPipelineExists()) {
					ExportGasPipeline.CalculateMeOnly();
					return ExportGasPipeline.Properties["Length"].ToDouble(QUnitID.Length_Kilometres);
				} else {
					return 0;
				}
			}
		}

		public bool gas_dewpointing {
			get {
				// The direct cast throws if the gas processing subcomponent is of another type;
				// the result is false when the subcomponent is absent or its dewpoint control flag
				// is off.
				GasProcessing u = (GasProcessing) (_ContainerComponent as Topside).GetSubComponent(Topside.TopsidesSubComponent.GasProcessing);
				return u != null && u.Properties["ProcessDewpointControl"].ToBoolean();
			}
		}

		/// <summary>
		/// Returns the export gas suction pressure entry, so the separate GPOutletPressure default
		/// is not what callers receive.
		/// </summary>
		public QValue GPOutletPressure {
			get {
				return ExportGasSuctionPressure;
			}
		}

		/// <summary>
		/// Recomputed on every read from whichever source is available, then parsed in bara into
		/// the stored entry.
		/// </summary>
		public QValue ExportGasSuctionPressure {
			get {
				double	exportGasSuctionPressureBara	= 0.0;

				OilProcessing oilProcesssingCompressor = (_ContainerComponent as Topside).GetSubComponent(Topside.TopsidesSubComponent.OilProcessing) as OilProcessing;
				// With a first separation stage, suction is the lower of that stage's outlet
				// pressure and the gas processing stream 10 pressure when the latter is positive;
				// for example, 30 and 25 bara give 25, while 30 and 0 give 30.
				if(oilProcesssingCompressor != null && oilProcesssingCompressor.FirstSeparationStage() != null) {
					double firstLEPFDPressure = oilProcesssingCompressor.FirstSeparationStage().GasOut.Pressure;
					double inletGasProcessingFacility1Pressure = 0.0;
					GasProcessing gasProcessingFacility1Compressor = (_ContainerComponent as Topside).GetSubComponent(Topside.TopsidesSubComponent.GasProcessing) as GasProcessing;
					if(gasProcessingFacility1Compressor != null) {
						GasProcessingStream stream = gasProcessingFacility1Compressor.GetStream10;
						if(stream != null) {
							inletGasProcessingFacility1Pressure = stream.Properties["Pressure"].ToDouble(QUnitID.Pressure_Bars_absolute);
						}
					}

					if(inletGasProcessingFacility1Pressure > 0.0) {
						exportGasSuctionPressureBara = Math.Min(firstLEPFDPressure, inletGasProcessingFacility1Pressure);
					} else {
						exportGasSuctionPressureBara = firstLEPFDPressure;
					}
				} else {
					// Without oil processing or a first stage, the sources are tried in this
					// order: manifold production pressure, then arrival pressure of an inlet gas
					// stream, then 35 bara for an oil case, otherwise 80 bara.
					IManifolding manifolding = (_ContainerComponent as Topside).GetSubComponent(Topside.TopsidesSubComponent.Manifolding) as IManifolding;
					bool topsideHasProduction = false;
					if(manifolding != null) {
						topsideHasProduction = manifolding.HasProduction;
					}

					if(topsideHasProduction) {
						// From wells records and production manifold.
						exportGasSuctionPressureBara = manifolding.ProductionOperatingPressure_bara;
					} else if((_ContainerComponent as Topside).IsInletGasStreamPresent) {
						// Inbound inter-field pipeline.
						exportGasSuctionPressureBara = (_ContainerComponent as Topside).InletGasStreamArrivalPressureBara;
					} else if(_propContainer["OilCase"].ToBoolean()) {
						exportGasSuctionPressureBara = 35.0;		// Default value.
					} else {
						exportGasSuctionPressureBara = 80.0;		// Default value.
					}
				}

				_prop["ExportGasSuctionPressure"].Parse(exportGasSuctionPressureBara, QUnitID.Pressure_Bars_absolute);
				return _prop["ExportGasSuctionPressure"];
			}
		}

		public QValue gas_metering {
			get {
				// Copies the facility's gas metering flag when gas processing exists; otherwise it
				// keeps the previous value, which defaults to true.
				GasProcessing u = (GasProcessing) (_ContainerComponent as Topside).GetSubComponent(Topside.TopsidesSubComponent.GasProcessing);
				if(u != null) {
					_prop["gas_metering"].Assign(u.Properties["ProcessGasMetering"]);
				}
				return _prop["gas_metering"];
			}
		}

		public QValue ResevoirPressure {
			get {
				return _propContainer["ReservoirPressure"];
			}
		}

		public QValue Gas_pipeline_capacity {
			get {
				return _propContainer["GasExportDisposeCapacity"];
			}
		}

		/// <summary>
		/// This class never writes this entry after construction, so the getter returns the zero
		/// bara default unless another caller changes the returned QValue.
		/// </summary>
		public QValue PreviousPressureOut {
			get {
				return _prop["PreviousPressureOut"];
			}
		}

		/// <summary>
		/// Prefers the manifolding's gas lift pressure; when there is no manifolding, or it returns
		/// null, the stored 203 bara default is used.
		/// </summary>
		public QValue ManifoldingOPPressureGasLift {
			get {
				IManifolding manifolding = (_ContainerComponent as Topside).GetSubComponent(Topside.TopsidesSubComponent.Manifolding) as IManifolding;
				QValue retVal = null;
				if(manifolding != null) {
					retVal = manifolding.GasLiftPressure;
				}
				if(retVal != null) {
					return retVal;
				}
				return _prop["ManifoldingOPPressureGasLift"];
			}
		}

		public QValue Gas_inj_capacity {
			get {
				return _propContainer["GICapacity"];
			}
		}

		public QValue WellHead {
			get {
				return _propContainer["Wellhead"];
			}
		}

		/// <summary>
		/// Same fallback as for gas lift, but the stored default is zero bara.
		/// </summary>
		public QValue ManifoldingOPPressureGasInjection {
			get {
				IManifolding manifolding = (_ContainerComponent as Topside).GetSubComponent(Topside.TopsidesSubComponent.Manifolding) as IManifolding;
				QValue retVal = null;
				if(manifolding != null) {
					retVal = manifolding.GasInjectionPressure;
				}
				if(retVal != null) {
					return retVal;
				}
				return _prop["ManifoldingOPPressureGasInjection"];
			}
		}

		/// <summary>
		/// Recomputes the topside-based default pressure on each read, so any value written into
		/// the entry by a caller is overwritten.
		/// </summary>
		public QValue GasInjectionPressure {
			get {
				double defaultPressureBara = GasInjectionPressures.DefaultPressureBara(topside);
				_prop["GasInjectionPressure"].Parse(defaultPressureBara, QUnitID.Pressure_Bars_absolute);
				return _prop["GasInjectionPressure"];
			}
		}

		/// <summary>
		/// Starts from the topside's GasMW and replaces it with the gas processing outlet molecular
		/// weight when that is positive; for example, a topside at 19 and a facility at 21 give 21,
		/// while a facility at 0 leaves 19.
		/// </summary>
		public QValue GasMW {
			get {
				_prop["GasMW"].Parse(topside.Properties["GasMW"].ToDouble(QUnitID.Dimensionless_Dimensionless), QUnitID.Dimensionless_Dimensionless);
				GasProcessing facilityComponent = (GasProcessing) topside.GetSubComponent(Topside.TopsidesSubComponent.GasProcessing);
				if(facilityComponent != null) {
					double gasMW = facilityComponent.Properties["GasOutStreamMW"].ToDouble(QUnitID.Dimensionless_Dimensionless);
					if(gasMW > 0) {
						_prop["GasMW"].Parse(gasMW, QUnitID.Dimensionless_Dimensionless);
					}
				}
				return _prop["GasMW"];
			}
		}

		/// <summary>
		/// Refreshes GasMW and hands out a clone of it rather than the stored entry.
		/// </summary>
		public QValue PipelineGasMW {
			get {
				return GasMW.Clone() as QValue;
			}
		}

		public QValue PrimaryDistanceToDP {
			get {
				return topside.Profile.Properties["PrimaryDistanceToDP"];
			}
		}

		public QValue DistanceToGasExport {
			get {
				return topside.Profile.Properties["DistanceToGasExport"];
			}
		}
		/// <summary>
		/// When the manifolding gas lift QValue reports IsNull, this uses the topside's required
		/// gas lift pressure, converted from bara to the requested unit; for example, 180 bara
		/// requested in bara gives 180. Otherwise it converts the manifolding value.
		/// </summary>
		public double GasLiftDischargePressure(QUnitID unit) {
			double retVal;
			if(ManifoldingOPPressureGasLift.IsNull) {
				retVal = CoreUnitDatabase.Convert(QUnitCategoryID.Pressure, QUnitID.Pressure_Bars_absolute, unit, (topside.GasLiftRequiredPressureBara));
			} else {
				retVal = ManifoldingOPPressureGasLift.ToDouble(unit);
			}
			return retVal;
		}

		/// <summary>
		/// Explicit interface implementation, so it is reachable only through an
		/// IGasCompressionAdapter reference; it mirrors the topside's electric-power selection.
		/// </summary>
		bool IGasCompressionAdapter.PreferElectricDriver {
			get {
				return topside.HasElectricPoweredSelected;
			}
		}

	}
}
