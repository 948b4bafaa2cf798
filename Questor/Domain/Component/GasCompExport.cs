/*
 * Models an export gas compressor. It builds a property set of inputs and results, and on
 * Calculate fills that set from an external adapter, works out flow, pressures, power, train count
 * and driver choice, and then computes weights and plot area. Calculate runs ReadAdapterValues,
 * SetUpIntermediateProperties, the weight steps and the area step in that order, because each
 * later step reads properties that the earlier ones wrote. Any exception zeroes the component and
 * raises a failure message instead of propagating. The component owns a sub-project with one
 * pigging sub-component, whose adapter reads discharge pressure and export line diameter back from
 * this compressor.
 */
using System;
using System.Collections.Generic;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Exceptions;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
	/// <summary>
	/// Gas Compression Export Export Compressor Component/model used in Gas Compression Project.
	/// </summary>
	/// 
	public class GasCompExport : GasCompGeneral, IQTechnicalEngine, IContainerComponent
	{
		#region Fields
		/// <summary>
		/// External source of inputs; null when built with the name-only constructor, in which case
		/// ReadAdapterValues copies nothing and ResetProperties skips its adapter-only steps.
		/// </summary>
		private IExportGasCompressionAdapter _adapter;
		#endregion

		#region Constructors
		/// <summary>
		/// Constructs an Export Compressor Component for use as a stand-alone Component in a Project when the calculation is based on the properties it owns.
		/// It only provides an intialisation GetEvent. The Calculate() method must be overriden depending on the modelling required or perhaps event handlers must be attached.
		/// </summary>
		/// <param name="Name">Component name</param>
		/// <param name="isOffshore">Indicates whether onshore or offshore data set is in use.</param>
		internal GasCompExport(string Name, bool isOffshore) : base(Name, null, isOffshore)
		{
			// Kept in step with the null adapter handed to the base constructor.
			_adapter = null;
			Init();
		}

		/// <summary>
		/// Constructs an export gas compressor for use as a stand-alone Component in a Project when the calculation is based on an external data source, such as that provided by an adapted parent component (Block).
		/// </summary>
		/// <param name="Name">Component name</param>
		/// <param name="adapter">Export gas compressor data supplied by an external source.</param>
		/// <param name="isOffshore">Indicates whether onshore or offshore data set is in use.</param>
		internal GasCompExport(string Name, IExportGasCompressionAdapter adapter, bool isOffshore) : base(Name, adapter, isOffshore)
		{
			// Assigned before Init so that ResetProperties sees the adapter and wires its derating
			// factor and the derated power validator.
			_adapter = adapter;
			Init();
		}

		/// <summary>
		/// Both constructors end here: the pigging sub-project is created first, then the property
		/// set.
		/// </summary>
		private void Init()
		{
			((IContainerComponent) this).CreateConfiguration();
			ResetProperties();
		}
		#endregion

		#region QComponent memebers
		/// <summary>
		/// Creates every property with its unit category, then sets starting values: zero for
		/// numbers, one compression stage, "-" for the capacity text, no metering and a cooler type
		/// taken from GetDefaultHeatExchangerType.
		/// </summary>
		private void ResetProperties()
		{
			_qPropTE.CreateProperty("DesignQuantity", QValueType.Real, QUnitCategoryID.GasStandardFlow);
			_qPropTE.CreateProperty("SuctionPressure", QValueType.Real, QUnitCategoryID.Pressure);
			_qPropTE.CreateProperty("DischargePressure", QValueType.Real, QUnitCategoryID.Pressure);
			_qPropTE.CreateProperty("CompressorType", _enumOptionListCompressorType);
			_qPropTE.CreateProperty("Power", QValueType.Real, QUnitCategoryID.PowerLarge);
			QValue qprop = _qPropTE.CreateProperty("DeratedPower", QValueType.Real, QUnitCategoryID.PowerLarge);
			qprop.DisplayName = "Derated power";
			_qPropTE.CreateProperty("DeratingFactor", QValueType.Real, QUnitCategoryID.Dimensionless);
			_qPropTE.CreateProperty("DriverType", _enumOptionListDriverTypeCentrifugal);
			_qPropTE.CreateProperty("DriverTypeReciprocating", _enumOptionListDriverTypeReciprocating);
			// TurbineID offers the models known to the turbine data; SetUpIntermediateProperties
			// later stores the index chosen by SelectModel.
			QValueEnumOption[] turbineOptionList = ((TurbineData) Turbine).GetTurbineEnumOptionsList();
			_qPropTE.CreateProperty("TurbineID", turbineOptionList);
			_qPropTE.CreateProperty("CompressorWeight", QValueType.Real, QUnitCategoryID.MassLarge);
			_qPropTE.CreateProperty("ScrubbersWeight", QValueType.Real, QUnitCategoryID.MassLarge);
			// The two cooler options store HeatExchangerType values as integers, so CoolerType
			// holds the enum cast to int, as in the default set below.
			QValueEnumOption[] heatExchangerTypeList = new QValueEnumOption[]
				{
					new QValueEnumOption((int) HeatExchanger.HeatExchangerType.FinFan, "Fin fan"),
					new QValueEnumOption((int) HeatExchanger.HeatExchangerType.ShellAndTube, "Shell & tube")
				};
			_qPropTE.CreateProperty("CoolerType", heatExchangerTypeList);
			_qPropTE.CreateProperty("CoolersWeight", QValueType.Real, QUnitCategoryID.MassLarge);
			_qPropTE["CoolersWeight"].DisplayName = "Shell & tube cooler weight";
			_qPropTE.CreateProperty("CoolersACHEWeight", QValueType.Real, QUnitCategoryID.MassLarge);
			_qPropTE["CoolersACHEWeight"].DisplayName = "Fin fan cooler weight";
			_qPropTE.CreateProperty("CoolersElectricalLoad", QValueType.Real, QUnitCategoryID.PowerLarge);
			_qPropTE.CreateProperty("CoolersFoundationArea", QValueType.Real, QUnitCategoryID.AreaMedium);
			_qPropTE.CreateProperty("TotalWeight", QValueType.Real, QUnitCategoryID.MassLarge);
			_qPropTE.CreateProperty("TurbineCost", QValueType.Real, QUnitCategoryID.Dimensionless);
			_qPropTE.CreateProperty("NumberOfCompressors", QValueType.Integer, QUnitCategoryID.Dimensionless);
			_qPropTE.CreateProperty("DutyPerCompressor", QValueType.Real, QUnitCategoryID.Dimensionless);
			_qPropTE.CreateProperty("CompressorsXCapPerCompressor", QValueType.Text, QUnitCategoryID.Dimensionless);
			_qPropTE.CreateProperty("ResevoirPressure", QValueType.Real, QUnitCategoryID.Pressure);
			_qPropTE.CreateProperty("OPStage1Pressure", QValueType.Real, QUnitCategoryID.Pressure);
			_qPropTE.CreateProperty("OPStage1Temperature", QValueType.Real, QUnitCategoryID.Temperature);
			_qPropTE.CreateProperty("GasMetering", QValueType.Boolean, QUnitCategoryID.Dimensionless);
			_qPropTE.CreateProperty("ExportGasSuctionPressure", QValueType.Real, QUnitCategoryID.Pressure);
			_qPropTE.CreateProperty("GasPipelineCapacity", QValueType.Real, QUnitCategoryID.GasStandardFlow);
			_qPropTE.CreateProperty("GasInjectionCapacity", QValueType.Real, QUnitCategoryID.GasStandardFlow);
			_qPropTE.CreateProperty("GasLiftCapacity", QValueType.Real, QUnitCategoryID.GasStandardFlow);
			_qPropTE.CreateProperty("PipelineInputPressure", QValueType.Real, QUnitCategoryID.Pressure);
			_qPropTE.CreateProperty("AmbiantTemperature", QValueType.Real, QUnitCategoryID.Temperature);
			_qPropTE.CreateProperty("Elevation", QValueType.Real, QUnitCategoryID.LengthMedium);
			_qPropTE.CreateProperty("Area", QValueType.Real, QUnitCategoryID.AreaMedium);
			_qPropTE.CreateProperty("ScrubberArea", QValueType.Real, QUnitCategoryID.AreaMedium);
			_qPropTE.CreateProperty("NumberOfCompressionStages", QValueType.Integer, QUnitCategoryID.Dimensionless).DisplayName = "Number of stages";
			_qPropTE["NumberOfCompressors"].Parse(0);
			_qPropTE["DutyPerCompressor"].Parse(0.0);
			_qPropTE["DesignQuantity"].Parse(0.0, _GasFlowCalculationUnit);
			_qPropTE["SuctionPressure"].Parse(0.0, _PressureCalculationUnit);
			_qPropTE["DischargePressure"].Parse(0.0, _PressureCalculationUnit);
			_qPropTE["Power"].Parse(0.0, _PowerCalculationUnit);
			_qPropTE["DeratedPower"].Parse(0.0, _PowerCalculationUnit);
			_qPropTE["DeratingFactor"].Parse(0.0, QUnitID.Dimensionless_Dimensionless);
			_qPropTE["CompressorWeight"].Parse(0.0, _WeightCalculationUnit);
			_qPropTE["ScrubbersWeight"].Parse(0.0, _WeightCalculationUnit);
			_qPropTE["CoolerType"].Parse((int) GetDefaultHeatExchangerType(), QUnitID.Dimensionless_Dimensionless);
			_qPropTE["CoolersWeight"].Parse(0.0, _WeightCalculationUnit);
			_qPropTE["CoolersACHEWeight"].Parse(0.0, _WeightCalculationUnit);
			_qPropTE["CoolersElectricalLoad"].Parse(0.0, _PowerCalculationUnit);
			_qPropTE["TurbineCost"].Parse(0.0, QUnitID.Dimensionless_Dimensionless);
			_qPropTE["ResevoirPressure"].Parse(0.0, _PressureCalculationUnit);
			_qPropTE["OPStage1Pressure"].Parse(0.0, _PressureCalculationUnit);
			_qPropTE["OPStage1Temperature"].Parse(0.0, _TemperatureCalculationUnit);
			_qPropTE["GasMetering"].Parse(false);
			_qPropTE["ExportGasSuctionPressure"].Parse(0.0, _PressureCalculationUnit);
			_qPropTE["GasPipelineCapacity"].Parse(0.0, _GasFlowCalculationUnit);
			_qPropTE["GasInjectionCapacity"].Parse(0.0, _GasFlowCalculationUnit);
			_qPropTE["GasLiftCapacity"].Parse(0, _GasFlowCalculationUnit);
			_qPropTE["PipelineInputPressure"].Parse(0.0, _PressureCalculationUnit);
			_qPropTE["AmbiantTemperature"].Parse(0.0, _TemperatureCalculationUnit);
			_qPropTE["Elevation"].Parse(0.0, QUnitID.Length_Metres);
			_qPropTE["CompressorsXCapPerCompressor"].Parse("-");
			_qPropTE["Area"].Parse(0, QUnitID.Area_Square_metre);
			_qPropTE["ScrubberArea"].Parse(0, QUnitID.Area_Square_metre);
			_qPropTE["NumberOfCompressionStages"].Parse(1, QUnitID.Dimensionless_Dimensionless);
			// Only an adapter supplies the external derating factor and the driver rating used by
			// the validator, so these steps are skipped without one.
			if (_adapter != null)
			{
				_qPropTE.AddQValueByRef(_adapter.DeratingFactor);
			}
			_qPropTE.CreateProperty("AftercoolerHeatDuty", QValueType.Real, QUnitCategoryID.HeatDuty);
			_qPropTE["AftercoolerHeatDuty"].Parse(0.0);
			// Ranges are applied once all properties exist, and again at the end of each
			// calculation.
			SetQValueRanges();
			if (_adapter != null)
			{
				SetCustomDeratedPowerValidator();
			}
		}

		/// <summary>
		/// Copies the adapter's site and capacity inputs into the matching properties so the
		/// calculation reads them from one place; it does nothing without an adapter.
		/// </summary>
		private void ReadAdapterValues()
		{
			if (_adapter == null) return;
			_qPropTE["ResevoirPressure"].Assign(_adapter.ResevoirPressure);
			_qPropTE["OPStage1Pressure"].Assign(_adapter.OPStg1Pressure);
			_qPropTE["OPStage1Temperature"].Assign(_adapter.Stg1Temp);
			_qPropTE["GasMetering"].Assign(_adapter.gas_metering);
			_qPropTE["ExportGasSuctionPressure"].Assign(_adapter.ExportGasSuctionPressure);
			_qPropTE["GasPipelineCapacity"].Assign(_adapter.Gas_pipeline_capacity);
			_qPropTE["GasInjectionCapacity"].Assign(_adapter.Gas_inj_capacity);
			_qPropTE["GasLiftCapacity"].Assign(_adapter.Gas_lift_capacity);
			_qPropTE["PipelineInputPressure"].Assign(_adapter.dPipeline_input_pressure);
			_qPropTE["AmbiantTemperature"].Assign(_adapter.AmbiantTemperature);
			// A missing or null elevation is stored as 0 m rather than left null.
			if (_adapter.Elevation == null || _adapter.Elevation.IsNull)
			{
				_qPropTE["Elevation"].Parse(0.0, QUnitID.Length_Metres);
			}
			else
			{
				_qPropTE["Elevation"].Assign(_adapter.Elevation);
			}
		}
		#endregion

		/// <summary>
		/// Runs the whole calculation; afterwards the sub-project is created if missing and
		/// recalculated, whether or not this part failed.
		/// </summary>
		void IQTechnicalEngine.Calculate()
		{
			try
			{
				ReadAdapterValues();
				//calculate properties
				SetUpIntermediateProperties();
				// Runs after SetUpIntermediateProperties, which writes the DesignQuantity,
				// pressures and outlet temperature that the scrubber and cooler steps read.
				_qPropTE["CompressorWeight"].Parse(CalculateCompressorsWeight(), _WeightCalculationUnit);
				// Cooler weights are worked out only when the adapter asks for coolers; otherwise
				// the cooler properties keep their earlier values.
				if (Adapter.CoolerRequired)
				{
					CalculateCoolersWeight();
				}
				// The scrubber result is taken as kilograms, and the call also writes
				// ScrubberArea, which the area step below reads.
				_qPropTE["ScrubbersWeight"].Parse(CalculateScrubbersSizeTe(), QUnitID.Mass_Kilograms);
				_qPropTE["TotalWeight"].Parse(CalculateTotalWeight(_WeightCalculationUnit), _WeightCalculationUnit);
				// Per-train turbine cost scaled by the train count, e.g. 3 × 2 trains = 6.
				_qPropTE["TurbineCost"].Parse(TurbineCost * NumberOfTrains, QUnitID.Dimensionless_Dimensionless);
				// Area comes from driver type, turbine, power in kW, train count and total
				// scrubber area; the cooler foundation area is then added, e.g. 120 + 30 = 150 m².
				double area = CalculateArea(CompressorDriverType, 
					_qPropTE["TurbineID"].ToInt(),
					_qPropTE["Power"].ToDouble(QUnitID.Mechanical_power_Kilowatts),
					NumberOfTrains,
                    _qPropTE["ScrubberArea"].ToDouble(QUnitID.Area_Square_metre));
				area += _qPropTE["CoolersFoundationArea"].ToDouble(QUnitID.Area_Square_metre);

				_qPropTE["Area"].Parse(area, QUnitID.Area_Square_metre);

				// Ranges and the derated power validator are refreshed against the new results.
				SetQValueRanges();
				SetCustomDeratedPowerValidator();
			}
			catch (Exception exc)
			{
				// A failure anywhere above zeroes the results and reports the exception message
				// instead of throwing.
				ZeroThisComponent();
				RaiseCalculationFailureMessage(exc.Message);
			}
            
			//call sub-project calculate
			if (SubProject == null) ((IContainerComponent)this).CreateConfiguration();
			((QProject)SubProject).CalculateAll();
		}

		/// <summary>
		/// Exposes the property set to the technical engine; the setter replaces the whole set.
		/// </summary>
		QProperties IQTechnicalEngine.Properties
		{
			get { return _qPropTE; }
			set { _qPropTE = value; }
		}

		/// <summary>
		/// Works out design flow, suction and discharge pressures, power, derated power, outlet
		/// temperature, train count and driver type from the copied inputs. It reads several
		/// adapter members directly, so it needs an adapter.
		/// </summary>
		private void SetUpIntermediateProperties()
		{
			double suctionPressure;
			double duty, temperatureOut;
			//Assign rules.
			double resevoirPressure = _qPropTE["ResevoirPressure"].ToDouble(_PressureCalculationUnit);
			double op_stage1_temp = _qPropTE["OPStage1Temperature"].ToDouble(_TemperatureCalculationUnit);
			var isDewpointDepressed = _adapter.gas_dewpointing;
			var meteringEnabled = _qPropTE["GasMetering"].ToBoolean();
			var gasPipelineCapacity = _qPropTE["GasPipelineCapacity"].ToDouble(_GasFlowCalculationUnit);
			var gasInjectionCapacity = _qPropTE["GasInjectionCapacity"].ToDouble(_GasFlowCalculationUnit);
			var gasLiftCapacity = _qPropTE["GasLiftCapacity"].ToDouble(_GasFlowCalculationUnit);
			var pipelineInputPressure = _qPropTE["PipelineInputPressure"].ToDouble(_PressureCalculationUnit);
			var ambientTemperature = _qPropTE["AmbiantTemperature"].ToDouble(_TemperatureCalculationUnit);
			//Calculate props.
			double gasMW = _adapter.GasMW.ToDouble(QUnitID.Dimensionless_Dimensionless);
			var density = GasHCDensity.Calculate(gasMW, op_stage1_temp, resevoirPressure, CompressibilityCalculationType.Method448);
			GasVolumetricFlow.ConvertStandardToActual(0.0, op_stage1_temp, resevoirPressure, gasMW, CompressibilityCalculationType.Method448);
			suctionPressure = _qPropTE["ExportGasSuctionPressure"].ToDouble(_PressureCalculationUnit);
			double lift = gasPipelineCapacity;
			double inj = gasInjectionCapacity;
			double exp = gasLiftCapacity;
			// Design flow is the sum of the three capacities, e.g. 100 + 50 + 20 = 170 in the flow
			// calculation unit.
			_qPropTE["DesignQuantity"].Parse(lift + inj + exp, _GasFlowCalculationUnit);
			_qPropTE["SuctionPressure"].Parse(suctionPressure, _PressureCalculationUnit);
			_qPropTE["DischargePressure"].Parse(pipelineInputPressure, _PressureCalculationUnit);
			// Metering adds a fixed extra pressure from the global database to the pipeline input
			// pressure.
			if (meteringEnabled)
			{
				double meteringAP = TechnicalGlobalDatabase.GetItem(DataItem.ExportMeteringExtraPressure, _PressureCalculationUnit);
				_qPropTE["DischargePressure"].Parse(meteringAP + _qPropTE["DischargePressure"].ToDouble(_PressureCalculationUnit), _PressureCalculationUnit);
			}
			// Discharge is not left below suction: with suction 30 and discharge 25, discharge
			// becomes 30.
			if (_qPropTE["DischargePressure"].ToDouble(_PressureCalculationUnit) < _qPropTE["SuctionPressure"].ToDouble(_PressureCalculationUnit))
			{
				_qPropTE["DischargePressure"].Parse(_qPropTE["SuctionPressure"].ToDouble(_PressureCalculationUnit), _PressureCalculationUnit);
			}
			// GasCompressor returns the duty, stored as Power, and the outlet temperature, kept in
			// _TemperatureOut for the cooler step.
			GasCompressor(isDewpointDepressed,
						  _qPropTE["DesignQuantity"].ToDouble(_GasFlowCalculationUnit),
						  _adapter.GasMW.ToDouble(QUnitID.Dimensionless_Dimensionless),
						  _qPropTE["SuctionPressure"].ToDouble(_PressureCalculationUnit),
						  _qPropTE["DischargePressure"].ToDouble(_PressureCalculationUnit),
						  ambientTemperature,
						  out duty,
						  out temperatureOut);
			_qPropTE["Power"].Parse(duty, _PowerCalculationUnit);
			// Duty is read back from the property, so the later comparisons use the stored value.
			duty = _qPropTE["Power"].ToDouble(_PowerCalculationUnit);
			// DeratedPower = Power / DeratingFactor, e.g. 10 / 0.8 = 12.5 MW. DeratingFactor
			// starts at 0.0, which gives a non-finite result until a factor is set.
			_qPropTE["DeratedPower"].Parse((duty / _qPropTE["DeratingFactor"].ToDouble()), _PowerCalculationUnit);
			_TemperatureOut = temperatureOut;
			// Trains and sparing are set from the required power, the design flow in MMscfd and a
			// global train-control item.
			int trainsControl = (int) TechnicalGlobalDatabase.GetItem(DataItem.ExportCompressorTrainControl, QUnitID.Dimensionless_Dimensionless);
			double designQ = _qPropTE["DesignQuantity"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
			SetNumberOfTrainsAndSparing(PowerRequired, designQ, trainsControl);
			// Each compressor type sets one driver property and nulls the other, so only the
			// relevant one carries a value.
			CompressorType compressorType = (CompressorType)_qPropTE["CompressorType"].ToInt();
			switch (compressorType)
			{
				case CompressorType.Centrifugal:
					_qPropTE["DriverTypeReciprocating"].ResetToNull();
					// Electric drive is used when preferred; otherwise a duty above the global
					// turbine limit picks a turbine, and anything else stays electric.
					if (_adapter.PreferElectricDriver)
					{
						_qPropTE["DriverType"].Parse((int) GasCompression.DriverType.Electric);
					}
					else if (duty > TechnicalGlobalDatabase.GetItem(DataItem.DriverTurbineLimit, _PowerCalculationUnit))
					{
						_qPropTE["DriverType"].Parse((int) GasCompression.DriverType.Turbine);
					}
					else
					{
						_qPropTE["DriverType"].Parse((int) GasCompression.DriverType.Electric);
					}
					// For a turbine, the model is chosen for one train's share of derated power,
					// e.g. 20 MW × 50 / 100 = 10 MW.
					if (CompressorDriverType == GasCompression.DriverType.Turbine)
					{
						double trainDuty = _qPropTE["DeratedPower"].ToDouble(_PowerCalculationUnit) *
						                   ((double) TrainPercentage / 100.0);
						int turbineIndex = ((TurbineData) Turbine).SelectModel(trainDuty, _PowerCalculationUnit);
						_qPropTE["TurbineID"].Parse(turbineIndex);
					}
					break;
				case CompressorType.Reciprocating:
					_qPropTE["DriverType"].ResetToNull();
					// Same rule as for centrifugal units, but the high-duty choice is a gas
					// engine.
					if (_adapter.PreferElectricDriver)
					{
						_qPropTE["DriverTypeReciprocating"].Parse((int) GasCompression.DriverType.Electric);
					}
					else if (duty > TechnicalGlobalDatabase.GetItem(DataItem.DriverTurbineLimit, _PowerCalculationUnit))
					{
						_qPropTE["DriverTypeReciprocating"].Parse((int) GasCompression.DriverType.GasEngine);
					}
					else
					{
						_qPropTE["DriverTypeReciprocating"].Parse((int) GasCompression.DriverType.Electric);
					}
					break;
				// Any other type throws, which Calculate turns into zeroed results and a failure
				// message.
				default:
					throw new ArgumentException("Unknown compressor type " + compressorType, "compressorType");
			}
		}

		/// <summary>
		/// Replaces the derated power validator with one built from DutyPerCompressor and the
		/// adapter's driver rating, then validates at once so the current value is checked. It
		/// dereferences the adapter.
		/// </summary>
		internal void SetCustomDeratedPowerValidator()
		{
			_qPropTE["DeratedPower"].Validator = new TotalCompressorPowerQValueValidator(
				_qPropTE["DutyPerCompressor"], _adapter.ExportGasDriverRating);
			_qPropTE["DeratedPower"].Validate();
		}
		#region internal properties
		internal IExportGasCompressionAdapter Adapter
		{
			get { return _adapter; }
			set { _adapter = value; }
		}

		/// <summary>
		/// True exactly when the adapter reports an export gas pipeline.
		/// </summary>
		internal bool IsPiggingAvailable
		{
			get
			{
				return _adapter.HasExportGasPipeline;
			}
		}

		/// <summary>
		/// Discharge pressure in bar absolute, which the pigging adapter turns into a design
		/// pressure.
		/// </summary>
		internal double DischargePressureBara
		{
			get 
			{
				return _qPropTE["DischargePressure"].ToDouble(QUnitID.Pressure_Bars_absolute);
			}
		}

		/// <summary>
		/// Nominal steel size of the export line in inches, or 0.0 when there is no export
		/// pipeline.
		/// </summary>
		internal double ExportLineDiameterInch
		{
			get
			{
				double inchDiameter;
				if (IsPiggingAvailable)
				{
					inchDiameter = DiameterHandler.GetNominalSteelDiameterInches(_adapter.GasExportLineDiameter);
				}
				else
				{
					inchDiameter = 0.0;
				}
				return inchDiameter;
			}
		}
		#endregion
		/// <summary>
		/// Scrubbers are sized for one train's share of the flow, e.g. 150 MMscfd / (100 / 50) = 75
		/// MMscfd. Weight and area are then multiplied by trains × stages, e.g. 2 × 3 = 6
		/// scrubbers.
		/// </summary>
		private double CalculateScrubbersSizeTe()
		{
			double designQuantity = _qPropTE["DesignQuantity"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day) / (100.0/ TrainPercentage);
			double r_inlet_pressure = _qPropTE["SuctionPressure"].ToDouble(_PressureCalculationUnit);
			double r_outlet_pressure = _qPropTE["DischargePressure"].ToDouble(_PressureCalculationUnit);
			double r_n_stages = NumberOfCompressionStages;
			double r_gas_mw = _adapter.GasMW.ToDouble(QUnitID.Dimensionless_Dimensionless);
			//Calculate scrubber weight
            double scrubberArea;
			double scrubberWeight = CalculateOneScrubberWeightAndArea(_adapter.gas_dewpointing, designQuantity, r_inlet_pressure,
				r_outlet_pressure, r_n_stages, r_gas_mw, out scrubberArea);
            double totalScrubberArea = scrubberArea * NumberOfTrains * r_n_stages;
            _qPropTE["ScrubberArea"].Parse(totalScrubberArea, QUnitID.Area_Square_metre);
			return scrubberWeight * NumberOfTrains * r_n_stages;
        }

		/// <summary>
		/// Calculates weight of coolers.
		/// </summary>
		public void CalculateCoolersWeight()
		{
			// Cooler sizing uses the discharge and suction pressures, design flow, GasMW and the
			// outlet temperature saved by SetUpIntermediateProperties, so it must run after that
			// method.
			CalculateCoolerWeight("Gas export",
				_qPropTE["CoolerType"],
				GetDefaultHeatExchangerType(),
				Adapter.AmbiantTemperature.ToDouble(QUnitID.Temperature_Degrees_Centigrade),
				Adapter.CoolantInletTemperature_C,
				false,
				_qPropTE["DischargePressure"],
				_qPropTE["SuctionPressure"],
				_qPropTE["DesignQuantity"],
				_adapter.GasMW,
				_TemperatureOut,
				_qPropTE["CoolersWeight"],
				_qPropTE["CoolersACHEWeight"],
				_qPropTE["AftercoolerHeatDuty"],
				_qPropTE["CoolersElectricalLoad"],
                _qPropTE["CoolersFoundationArea"]);
		}

		/// <summary>
		/// Fin fan when an adapter asks for an air cooler; shell and tube otherwise, including when
		/// there is no adapter.
		/// </summary>
		private HeatExchanger.HeatExchangerType GetDefaultHeatExchangerType()
		{
			if(Adapter != null && Adapter.AirCooler) return HeatExchanger.HeatExchangerType.FinFan;
			return HeatExchanger.HeatExchangerType.ShellAndTube;
		}

		#region Overridden methods

		/// <summary>
		/// Validates link (whether to allow certain type of neighbouring components).....
		/// </summary>
		/// <param name="component">Component to validate link with</param>
		/// <param name="direction">Direction of link (can be Out or In)</param>
		/// <returns>False: Link marked invalid</returns>
		protected override bool ValidateLink(QFieldDevComponent component, LinkDirection direction)
		{
			// Allows one input neighbour named "Flash gas compressor" and one output neighbour
			// named "Lift gas compressor" or "Injection gas compressor". A second link in the same
			// direction throws; any other name or direction returns false.
			bool linkValid = false;
			if (direction == LinkDirection.INPUT)
			{
				if (_inNeighbourComponents.Count != 0)
					throw new QInvalidLinkException("Invalid Link");			
				if (component.Name == "Flash gas compressor")
				{
					linkValid = true;
				}
			}
			else if (direction == LinkDirection.OUTPUT) 
			{
				if (_outNeighbourComponents.Count != 0)
					throw new QInvalidLinkException("Invalid Link");
				string name = component.Name;
				switch (name)
				{
					case "Lift gas compressor":
					case "Injection gas compressor":
						linkValid = true;
						break;
				}
			}
			return linkValid;
		}
		#endregion


		
		#region IContainerComponent Members

		/// <summary>
		/// Types of Sub Components available for this component, if any.
		/// </summary>
		public enum SubComponent
		{
			/// <summary>
			/// Type id passed to CreateSubComponent and stored as SubComponentSubType.
			/// </summary>
			Pigging = 1001,
		}

		/// <summary>
		/// Pigging data for this gas export compressor.
		/// </summary>
		public Pigging Pigging
		{
			get 
			{
				// Looks up the pigging sub-component by type in the sub-project built by
				// CreateConfiguration.
				return (Pigging)SubProject.FindComponentByType(typeof(Pigging));
				
			}
		}
		/// <summary>
		/// Handling the calculation event fired from sub project.
		/// </summary>
		/// <param name="subComponents">The components in the sub project that have been calculated.</param>
		void IContainerComponent.SubProjectCalculatedHandler(QFieldDevComponent[] subComponents)
		{
		}

		/// <summary>
		/// Create a new default configuration.
		/// </summary>
		void IContainerComponent.CreateConfiguration()
		{
			// Replaces any existing sub-project with a new one, named from the component name and
			// ID, that holds one pigging sub-component.
			SubProject = new QFieldDevSubProject(Name + ID + "SubProject");
			QFieldDevSubComponent pigging = ((IContainerComponent)this).CreateSubComponent((int)SubComponent.Pigging,"Pigging");
			((QProject)SubProject).AddComponent(pigging);
		}

		/// <summary>
		/// Create a configurable sub component for the sub project.
		/// </summary>
		/// <param name="subComponentType">Type of sub component to be created.</param>
		/// <param name="name">Name of the sub component.</param>
		/// <returns>the created sub component</returns>
		QFieldDevSubComponent IContainerComponent.CreateSubComponent(int subComponentType, string name)
		{
			QFieldDevSubComponent subComponent = null;
			// Only the pigging type is accepted, and it gets an adapter that reads this
			// compressor's values; any other id throws.
			if (subComponentType == (int)SubComponent.Pigging)
			{
				GasCompressionExportPiggingAdapter gasCompExportPigAdapter = new GasCompressionExportPiggingAdapter(this);
				subComponent = new Pigging(name,gasCompExportPigAdapter);
			}
			else
			{
				throw new ArgumentException("Invalid gas export sub component","subComponentType");
			}
			if (subComponent !=null)
			{
				// Tags the sub-component with the type id it was created for.
				subComponent.SubComponentSubType = subComponentType;

			}
			return subComponent;
			
		}

		/// <summary>
		/// Removes sub component proxies that aren't valid anymore.
		/// </summary>
		void IContainerComponent.RemoveInvalidSubComponentProxies()
		{
			// No sub components, no need to fix any proxies.
		}
		#endregion
	}

	/// <summary>
	/// Feeds the pigging sub-component from its owning export compressor: availability, design
	/// pressure and line diameter are read from it on each access, and the remaining members are
	/// fixed values for an export gas pig launcher.
	/// </summary>
	internal class GasCompressionExportPiggingAdapter : IPiggingAdapter, ICompAdapter
	{
		private GasCompExport _gasCompExport;

		internal GasCompressionExportPiggingAdapter(GasCompExport gasCompExport)
		{
			_gasCompExport = gasCompExport;
		}

		bool IPiggingAdapter.IsPiggingAvailable
		{
			get
			{
				return _gasCompExport.IsPiggingAvailable;
			}
		}

		bool IPiggingAdapter.IsPiggingSelected
		{
			get
			{
				// A pig launcher is not preselected for this compressor.
				return false;
			}
		}

		string IPiggingAdapter.PiggingSelectedDisplayName
		{
			get
			{
				return "Pig launcher";
			}
		}

		string IPiggingAdapter.PiggingWeightDisplayName
		{
			get
			{
				return "Pig launcher weight";
			}
		}

		string IPiggingAdapter.EquipmentListDescription
		{
			get
			{
				return "Export gas pig launcher";
			}
		}

		string IPiggingAdapter.EquipmentListRemarks
		{
			get
			{
				return string.Empty;
			}
		}

		bool IPiggingAdapter.IsFlowOil
		{
			get
			{
				return false; // No oil with these components.
			}
		}

		bool IPiggingAdapter.HasReceiver
		{
			get
			{
				return false; // No receivers with these components.
			}
		}

		double IPiggingAdapter.DesignPressureBarg
		{
			get
			{
				// Design pressure in barg, derived from the compressor's current discharge
				// pressure in bara.
				return DesignPressure.CalculateDesignPressure_barg(_gasCompExport.DischargePressureBara);
			}
		}
		IEnumerable<double> IPiggingAdapter.LineDiametersInch
		{
			get
			{
				// A single line diameter, which is 0.0 when there is no export pipeline.
				double[] lineDiametersInch = 
					{
						_gasCompExport.ExportLineDiameterInch
					};
				return lineDiametersInch;
			}
		}
	}
}
