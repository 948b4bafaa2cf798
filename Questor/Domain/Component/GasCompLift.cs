/*
 * Sizes a gas lift compression package from process values supplied by an adapter: compressor
 * power, driver choice, turbine model, scrubber and cooler weights, total weight and plot area.
 * Calculate runs a fixed sequence. It copies adapter values into the property set, then derives
 * pressures, power and trains, then weights and area, and finally refreshes ranges and the derated
 * power validator. Every input and result is held as a named entry in the shared property
 * collection, which the constructor creates and fills with defaults. A failure anywhere in the
 * sequence zeroes the component and reports the exception message instead of propagating it.
 */
using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Exceptions;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.QuestorShared;
using System.Linq;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Gas lift compressor component; ValidateLink places it downstream of a flash or export gas
    /// compressor and upstream of an injection gas compressor.
    /// </summary>
    public class GasCompLift : GasCompGeneral, IQTechnicalEngine
    {
        /// <summary>
        /// Kept alongside the copy handed to the base constructor; nearly every calculation step
        /// reads process inputs and preferences from it.
        /// </summary>
        private ILiftGasCompressionAdapter _adapter;
        /// <summary>
        /// The order of steps matters: SetUpIntermediateProperties reads what ReadAdapterValues
        /// stored, and it sets Power, DeratedPower, the driver, the turbine model and
        /// _TemperatureOut, which the weight and area steps below depend on.
        /// </summary>
        void IQTechnicalEngine.Calculate()
        {
            try
            {
                ReadAdapterValues();

                SetUpIntermediateProperties();

                // The compressor weight is stored in the same unit it is calculated in.
                _qPropTE["CompressorWeight"].Parse(CalculateCompressorsWeight(), _WeightCalculationUnit);

                // Fills the cooler weights, aftercooler heat duty, electrical load and foundation
                // area properties, using the outlet temperature saved during setup.
                CalculateCoolersWeight();

                _qPropTE["ScrubbersWeight"].Parse(CalculateScrubbersSizeTe(), QUnitID.Mass_Tonnes);

                // Runs only after the compressor, cooler and scrubber weights above have been
                // stored.
                _qPropTE["TotalWeight"].Parse(CalculateTotalWeight(_WeightCalculationUnit), _WeightCalculationUnit);

                // TurbineCost is a per-train figure, so it is scaled by the train count; for
                // example, 3.0 with 2 trains stores 6.0.
                _qPropTE["TurbineCost"].Parse(TurbineCost * NumberOfTrains, QUnitID.Dimensionless_Dimensionless);

                double surface = CalculateArea(CompressorDriverType,
                    _qPropTE["TurbineID"].ToInt(),
                    _qPropTE["Power"].ToDouble(QUnitID.Mechanical_power_Kilowatts),
                    NumberOfTrains,
                    _qPropTE["ScrubberArea"].ToDouble(QUnitID.Area_Square_metre));
                // Cooler foundations are added to the equipment area; for example, 120 m² from
                // CalculateArea plus 30 m² of foundations stores 150 m².
                surface += _qPropTE["CoolersFoundationArea"].ToDouble(QUnitID.Area_Square_metre);
                _qPropTE["Area"].Parse(surface, QUnitID.Area_Square_metre);
                // Ranges and the validator are refreshed last, so they reflect the newly computed
                // DutyPerCompressor and DeratedPower.
                SetQValueRanges();

                SetCustomDeratedPowerValidator();
            }
            catch (Exception ex)
            {
                //"turn off" this component 
                ZeroThisComponent();
                // Any exception, including the unknown compressor type thrown during setup, ends
                // up here rather than reaching the caller.
                RaiseCalculationFailureMessage(ex.Message);
            }
        }

        /// <summary>
        /// The setter swaps the entire property collection, which is all of this component's input
        /// and result state.
        /// </summary>
        QProperties IQTechnicalEngine.Properties
        {
            get { return _qPropTE; }
            set { _qPropTE = value; }
        }

        /// <summary>
        /// The base constructor runs first, and ResetProperties relies on what it provides:
        /// Turbine, the enum option lists and the calculation units.
        /// </summary>
        public GasCompLift(string Name, ILiftGasCompressionAdapter adapter, bool isOffshore) : base(Name, adapter, isOffshore)
        {
            _adapter = adapter;
            ResetProperties();
        }

        /// <summary>
        /// Each property must be created before its default is parsed, because the indexer looks
        /// entries up by name.
        /// </summary>
        private void ResetProperties()
        {
            _qPropTE.CreateProperty("DesignQuantity", QValueType.Real, QUnitCategoryID.GasStandardFlow);
            _qPropTE.CreateProperty("SuctionPressure", QValueType.Real, QUnitCategoryID.Pressure);
            _qPropTE.CreateProperty("DischargePressure", QValueType.Real, QUnitCategoryID.Pressure);
            _qPropTE.CreateProperty("CompressorType", _enumOptionListCompressorType);
            _qPropTE.CreateProperty("Power", QValueType.Real, QUnitCategoryID.PowerLarge);
            _qPropTE.CreateProperty("DeratedPower", QValueType.Real, QUnitCategoryID.PowerLarge).DisplayName = "Derated power";
            _qPropTE.CreateProperty("DeratingFactor", QValueType.Real, QUnitCategoryID.Dimensionless);
            _qPropTE.CreateProperty("DriverType", _enumOptionListDriverTypeCentrifugal);
            _qPropTE.CreateProperty("DriverTypeReciprocating", _enumOptionListDriverTypeReciprocating);
            // Turbine must be a TurbineData here; otherwise the cast throws during construction.
            var turbines = ((TurbineData)Turbine).GetTurbineEnumOptionsList();
            _qPropTE.CreateProperty("TurbineID", turbines);
            _qPropTE.CreateProperty("CompressorWeight", QValueType.Real, QUnitCategoryID.MassLarge);
            _qPropTE.CreateProperty("ScrubbersWeight", QValueType.Real, QUnitCategoryID.MassLarge);
            QValueEnumOption[] coolerTypes = { new QValueEnumOption(0, "Fin fan"), new QValueEnumOption(1, "Shell & tube") };
            _qPropTE.CreateProperty("CoolerType", coolerTypes);
            _qPropTE.CreateProperty("CoolersWeight", QValueType.Real, QUnitCategoryID.MassLarge);
            _qPropTE["CoolersWeight"].DisplayName = "Shell & tube cooler weight";
            _qPropTE.CreateProperty("CoolersACHEWeight", QValueType.Real, QUnitCategoryID.MassLarge);
            _qPropTE["CoolersACHEWeight"].DisplayName = "Fin fan cooler weight";
            _qPropTE.CreateProperty("CoolersElectricalLoad", QValueType.Real, QUnitCategoryID.PowerLarge);
            _qPropTE.CreateProperty("CoolersFoundationArea", QValueType.Real, QUnitCategoryID.AreaMedium);
            _qPropTE.CreateProperty("TotalWeight", QValueType.Real, QUnitCategoryID.MassLarge);
            _qPropTE.CreateProperty("TurbineCost", QValueType.Real, QUnitCategoryID.Dimensionless);
            _qPropTE.CreateProperty("NumberOfCompressors", QValueType.Integer);
            _qPropTE.CreateProperty("DutyPerCompressor", QValueType.Real);
            _qPropTE.CreateProperty("CompressorsXCapPerCompressor", QValueType.Text);
            _qPropTE.CreateProperty("OPStage1Temperature", QValueType.Real, QUnitCategoryID.Temperature);
            _qPropTE.CreateProperty("Wellhead", QValueType.Boolean);
            _qPropTE.CreateProperty("ManifoldingOPPressureGasInjection", QValueType.Real, QUnitCategoryID.Pressure);
            _qPropTE.CreateProperty("GasInjectionCapacity", QValueType.Real, QUnitCategoryID.GasStandardFlow);
            _qPropTE.CreateProperty("GasInjectionPressure", QValueType.Real, QUnitCategoryID.Pressure);
            _qPropTE.CreateProperty("ExportGasSuctionPressure", QValueType.Real, QUnitCategoryID.Pressure);
            _qPropTE.CreateProperty("AmbiantTemperature", QValueType.Real, QUnitCategoryID.Temperature);
            _qPropTE.CreateProperty("Area", QValueType.Real, QUnitCategoryID.AreaMedium);
            _qPropTE.CreateProperty("ScrubberArea", QValueType.Real, QUnitCategoryID.AreaMedium);
            _qPropTE.CreateProperty("NumberOfCompressionStages", QValueType.Integer).DisplayName = "Number of stages";

            _qPropTE["DesignQuantity"].Parse(0.0);
            _qPropTE["SuctionPressure"].Parse(0.0, QUnitID.Pressure_Bars_absolute);
            _qPropTE["DischargePressure"].Parse(0, QUnitID.Pressure_Bars_absolute);
            _qPropTE["DeratedPower"].Parse(0);
            _qPropTE["Power"].Parse(0);
            _qPropTE["DeratingFactor"].Parse(0.0, QUnitID.Dimensionless_Dimensionless);
            _qPropTE["CompressorWeight"].Parse(0.0, QUnitID.Mass_Tonnes);
            _qPropTE["ScrubbersWeight"].Parse(0.0, QUnitID.Mass_Tonnes);
            // The default cooler type follows the adapter's AirCooler flag through
            // GetDefaultHeatExchangerType.
            _qPropTE["CoolerType"].Parse((int)GetDefaultHeatExchangerType(), QUnitID.Dimensionless_Dimensionless);
            _qPropTE["CoolersWeight"].Parse(0.0, _WeightCalculationUnit);
            _qPropTE["CoolersACHEWeight"].Parse(0.0, _WeightCalculationUnit);
            _qPropTE["CoolersElectricalLoad"].Parse(0.0, _PowerCalculationUnit);
            _qPropTE["TurbineCost"].Parse(0.0);
            _qPropTE["NumberOfCompressors"].Parse(0);
            _qPropTE["DutyPerCompressor"].Parse(0.0);
            _qPropTE["CompressorsXCapPerCompressor"].Parse("-");

            _qPropTE["OPStage1Temperature"].Parse(0.0, _TemperatureCalculationUnit);
            _qPropTE["Wellhead"].Parse(true);
            _qPropTE["ManifoldingOPPressureGasInjection"].Parse(0.0, _PressureCalculationUnit);
            _qPropTE["GasInjectionCapacity"].Parse(0.0, _GasFlowCalculationUnit);
            _qPropTE["GasInjectionPressure"].Parse(0.0, _PressureCalculationUnit);
            _qPropTE["ExportGasSuctionPressure"].Parse(0.0, _PressureCalculationUnit);
            _qPropTE["AmbiantTemperature"].Parse(0.0, _TemperatureCalculationUnit);
            _qPropTE["Area"].Parse(0, QUnitID.Area_Square_metre);
            _qPropTE["ScrubberArea"].Parse(0, QUnitID.Area_Square_metre);
            // A single compression stage is the default until it is changed.
            _qPropTE["NumberOfCompressionStages"].Parse(1, QUnitID.Dimensionless_Dimensionless);
            // This registration is skipped when no adapter was supplied.
            if (_adapter != null) _qPropTE.AddQValueByRef(_adapter.DeratingFactor);
            // Created after the other properties; CalculateCoolersWeight writes the heat duty into
            // it.
            _qPropTE.CreateProperty("AftercoolerHeatDuty", QValueType.Real, QUnitCategoryID.HeatDuty);
            _qPropTE["AftercoolerHeatDuty"].Parse(0);
            SetQValueRanges();

            //default
            SetCustomDeratedPowerValidator();
        }

        /// <summary>
        /// When the adapter supplies a driver rating, DeratedPower is checked against that rating
        /// together with DutyPerCompressor and is validated immediately; without a rating, any
        /// earlier validator is removed.
        /// </summary>
        internal void SetCustomDeratedPowerValidator()
        {
            if (_adapter.GasLiftDriverRating != null)
            {
                _qPropTE["DeratedPower"].Validator = new TotalCompressorPowerQValueValidator(_qPropTE["DutyPerCompressor"], _adapter.GasLiftDriverRating);
                _qPropTE["DeratedPower"].Validate();
            }
            else
                _qPropTE["DeratedPower"].Validator = null;
        }

        /// <summary>
        /// Maps adapter values onto this component's names: temperature becomes the stage 1
        /// temperature, discharge pressure becomes the gas injection manifold pressure, gas flow
        /// becomes the injection capacity, and suction pressure becomes the export gas suction
        /// pressure.
        /// </summary>
        private void ReadAdapterValues()
        {
            _qPropTE["OPStage1Temperature"].Assign(_adapter.Temperature);
            _qPropTE["ManifoldingOPPressureGasInjection"].Assign(_adapter.DischargePressure);
            _qPropTE["GasInjectionCapacity"].Assign(_adapter.GasFlow);
            _qPropTE["ExportGasSuctionPressure"].Assign(_adapter.SuctionPressure);
            _qPropTE["AmbiantTemperature"].Assign(_adapter.AmbientTemperature);
        }

        /// <summary>
        /// Turns the copied inputs into design values, power, train sizing and the driver choice,
        /// which the later weight and area steps use.
        /// </summary>
        private void SetUpIntermediateProperties()
        {
            double gasInjectionCapacity = _qPropTE["GasInjectionCapacity"].ToDouble(_GasFlowCalculationUnit);
            double AmbiantTemperature = _qPropTE["AmbiantTemperature"].ToDouble(_TemperatureCalculationUnit);
            double exportGasSuctionPressure = _qPropTE["ExportGasSuctionPressure"].ToDouble(_PressureCalculationUnit);

            _qPropTE["DesignQuantity"].Parse(gasInjectionCapacity, _GasFlowCalculationUnit);
            // Negative suction pressures are clamped to zero.
            double p1 = Math.Max(exportGasSuctionPressure, 0);
            _qPropTE["SuctionPressure"].Parse(p1, _PressureCalculationUnit);
            _qPropTE["DischargePressure"].Parse(_adapter.GasLiftDischargePressure(_PressureCalculationUnit), _PressureCalculationUnit);
            // Discharge is never left below suction. For example, a suction of 30 bar and a
            // discharge of 25 bar both become 30, giving a compression ratio of 1.
            if (_qPropTE["SuctionPressure"].ToDouble(_PressureCalculationUnit) > _qPropTE["DischargePressure"].ToDouble(_PressureCalculationUnit))
            {
                _qPropTE["DischargePressure"].Parse(_qPropTE["SuctionPressure"].ToDouble(_PressureCalculationUnit), _PressureCalculationUnit);
            }

            double tempOut;
            double power;
            // Returns the shaft power and the gas outlet temperature through the out parameters.
            GasCompressor(_adapter.gas_dewpointing,
                _qPropTE["DesignQuantity"].ToDouble(_GasFlowCalculationUnit),
                _adapter.GasMW.ToDouble(QUnitID.Dimensionless_Dimensionless),
                _qPropTE["SuctionPressure"].ToDouble(_PressureCalculationUnit),
                _qPropTE["DischargePressure"].ToDouble(_PressureCalculationUnit),
                AmbiantTemperature, out power, out tempOut);
            _qPropTE["Power"].Parse(power, _PowerCalculationUnit);
            // Re-reads the stored value, so the derating and driver comparisons use power exactly
            // as the property holds it.
            power = _qPropTE["Power"].ToDouble(_PowerCalculationUnit);
            // Derated power is the shaft power divided by the derating factor, for example 9 MW
            // at a factor of 0.9 gives 10 MW. A zero factor makes this infinite or NaN.
            _qPropTE["DeratedPower"].Parse((power / _qPropTE["DeratingFactor"].ToDouble()), _PowerCalculationUnit);
            // Saved for CalculateCoolersWeight, which takes it as the cooler inlet condition.
            _TemperatureOut = tempOut;
            // The sparing factor is truncated to an integer.
            int CompressorSparing = (int)TechnicalGlobalDatabase.GetItem(DataItem.PowerSparingFactor);
            
            // Train sizing takes the flow in million standard cubic feet per day, whatever unit
            // the property is stored in.
            double designQuantity = _qPropTE["DesignQuantity"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
            
            // Must run before TrainPercentage and NumberOfTrains are read further down.
            SetNumberOfTrainsAndSparing(PowerRequired, designQuantity, CompressorSparing);
            CompressorType compressorType = (CompressorType)_qPropTE["CompressorType"].ToInt();
            // An electric driver preference always wins; otherwise power above the electric motor
            // limit selects a turbine (centrifugal) or a gas engine (reciprocating). For example,
            // a 15000 kW limit and 20000 kW of power selects the non-electric driver. Only the
            // property for the active compressor type keeps a value.
            switch (compressorType)
            {
                case CompressorType.Centrifugal:
                    _qPropTE["DriverTypeReciprocating"].ResetToNull();
                    if (_adapter.PreferElectricDriver)
                    {
                        _qPropTE["DriverType"].Parse((int)GasCompression.DriverType.Electric);
                    }
                    else if (power > TechnicalGlobalDatabase.GetItem(DataItem.EMDriverMaxPowerKW, _PowerCalculationUnit))
                    {
                        _qPropTE["DriverType"].Parse((int)GasCompression.DriverType.Turbine);
                    }
                    else
                    {
                        _qPropTE["DriverType"].Parse((int)GasCompression.DriverType.Electric);
                    }
                    if (CompressorDriverType == GasCompression.DriverType.Turbine)
                    {
                        // The turbine is sized for one train's share of the derated power; for
                        // example, 10 MW at a TrainPercentage of 50 gives 5 MW.
                        double designPower = _qPropTE["DeratedPower"].ToDouble(_PowerCalculationUnit) * (TrainPercentage / 100.0);
                        int model = ((TurbineData)Turbine).SelectModel(designPower, _PowerCalculationUnit);
                        _qPropTE["TurbineID"].Parse(model);
                    }
                    break;
                case CompressorType.Reciprocating:
                    _qPropTE["DriverType"].ResetToNull();
                    if (_adapter.PreferElectricDriver)
                    {
                        _qPropTE["DriverTypeReciprocating"].Parse((int)GasCompression.DriverType.Electric);
                        // Leaves the switch early, so the power comparison below is skipped.
                        break;
                    }
                    if (power > TechnicalGlobalDatabase.GetItem(DataItem.EMDriverMaxPowerKW, _PowerCalculationUnit))
                        _qPropTE["DriverTypeReciprocating"].Parse((int)GasCompression.DriverType.GasEngine);
                    else
                        _qPropTE["DriverTypeReciprocating"].Parse((int)GasCompression.DriverType.Electric);
                    break;
                default:
                    // Caught in Calculate, which zeroes the component.
                    throw new ArgumentException("Unknown compressor type " + compressorType, "compressorType");
            }
        }

        /// <summary>
        /// The adapter's factor replaces the base class value in power calculations.
        /// </summary>
        protected override double CompressionPowerFactor { get { return _adapter.CompressionPowerFactor; } }
        /// <summary>
        /// Sizes one scrubber for one train's share of the flow, then scales by trains and stages.
        /// For example, 60 MMSCFD at 50 percent gives 30 MMSCFD per scrubber; with 2 trains and 3
        /// stages the single scrubber's weight and area are multiplied by 6.
        /// </summary>
        private double CalculateScrubbersSizeTe()
        {
            //Calculated base on one compressor
            double designQuantity = _qPropTE["DesignQuantity"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day) / (100.0 / TrainPercentage);
            double suctionPressure = _qPropTE["SuctionPressure"].ToDouble(_PressureCalculationUnit);
            double dischargePressure = _qPropTE["DischargePressure"].ToDouble(_PressureCalculationUnit);
            double numberOfCompressorStages = NumberOfCompressionStages;
            double mW = _adapter.GasMW.ToDouble(QUnitID.Dimensionless_Dimensionless);
            double area;
            double weight = CalculateOneScrubberWeightAndArea(_adapter.gas_dewpointing, designQuantity, suctionPressure, dischargePressure, numberOfCompressorStages, mW, out area);

            // The total scrubber area is stored as a side effect and later added into the
            // component's plot area.
            double totalArea = area * NumberOfTrains * numberOfCompressorStages;
            _qPropTE["ScrubberArea"].Parse(totalArea, QUnitID.Area_Square_metre);

            return weight * NumberOfTrains * numberOfCompressorStages;
        }

        /// <summary>
        /// Results are written into the property objects passed in, not returned.
        /// </summary>
        public void CalculateCoolersWeight()
        {
            CalculateCoolerWeight("Gas lift", _qPropTE["CoolerType"], GetDefaultHeatExchangerType(), _adapter.AmbientTemperature.ToDouble(QUnitID.Temperature_Degrees_Centigrade), _adapter.CoolantInletTemperature_C, false, _qPropTE["DischargePressure"], _qPropTE["SuctionPressure"], _qPropTE["DesignQuantity"], _adapter.GasMW, _TemperatureOut, _qPropTE["CoolersWeight"], _qPropTE["CoolersACHEWeight"], _qPropTE["AftercoolerHeatDuty"], _qPropTE["CoolersElectricalLoad"], _qPropTE["CoolersFoundationArea"]);
        }

        /// <summary>
        /// The AirCooler flag selects fin fan coolers; otherwise shell and tube coolers are used.
        /// </summary>
        private HeatExchanger.HeatExchangerType GetDefaultHeatExchangerType()
        {
            return _adapter.AirCooler ? HeatExchanger.HeatExchangerType.FinFan : HeatExchanger.HeatExchangerType.ShellAndTube;
        }

        /// <summary>
        /// Only one input and one output link are allowed; a second link in the same direction
        /// throws instead of returning false. The component names are matched exactly, and any
        /// other name, or any other direction, returns false.
        /// </summary>
        protected override bool ValidateLink(QFieldDevComponent component, LinkDirection direction)
        {
            bool result = false;
            if (direction == LinkDirection.INPUT)
            {
                if (_inNeighbourComponents.Count != 0)
                    throw new QInvalidLinkException("Invalid Link");
                switch (component.Name)
                {
                    case "Flash gas compressor":
                    case "Export gas compressor":
                        result = true;
                        break;
                }
            }
            else if (direction == LinkDirection.OUTPUT)
            {
                if (_outNeighbourComponents.Count != 0)
                    throw new QInvalidLinkException("Invalid Link");
                switch (component.Name)
                {
                    case "Injection gas compressor":
                        result = true;
                        break;
                }
            }
            return result;
        }
    }
}
