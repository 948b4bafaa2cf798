using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Exceptions;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.QuestorShared;
using System.Linq;

namespace RalnoTo.Questor.Domain.Component
{
    public class GasCompLift : GasCompGeneral, IQTechnicalEngine
    {
        private ILiftGasCompressionAdapter _adapter;
        void IQTechnicalEngine.Calculate()
        {
            try
            {
                // The steps run in a fixed order. Adapter values feed the intermediate properties,
                // which set power, trains and driver. Weights, scrubber area and cooler area are
                // then read when the area and total are formed.
                ReadAdapterValues();

                SetUpIntermediateProperties();

                _qPropTE[nameof(CompressorWeight)].Parse(CalculateCompressorsWeight(), _WeightCalculationUnit);

                // This must run before TotalWeight and before the area sum, because it fills
                // CoolersFoundationArea and the cooler weights that both of them read.
                CalculateCoolersWeight();

                // This also writes ScrubberArea, which CalculateArea reads below, so the call must
                // come first.
                _qPropTE[nameof(ScrubbersWeight)].Parse(CalculateScrubbersSizeTe(), QUnitID.Mass_Tonnes);

                _qPropTE[nameof(TotalWeight)].Parse(CalculateTotalWeight(_WeightCalculationUnit), _WeightCalculationUnit);

                // The turbine cost is per train, so it is multiplied by the number of trains for
                // the package.
                _qPropTE[nameof(TurbineCost)].Parse(TurbineCost * NumberOfTrains, QUnitID.Dimensionless_Dimensionless);

                double surface = CalculateArea(CompressorDriverType,
                    _qPropTE["TurbineID"].ToInt(),
                    _qPropTE["Power"].ToDouble(QUnitID.Mechanical_power_Kilowatts),
                    NumberOfTrains,
                    _qPropTE[nameof(ScrubberArea)].ToDouble(QUnitID.Area_Square_metre));
                // The cooler foundation area is added on top of the footprint from driver, turbine
                // and scrubbers.
                surface += _qPropTE[nameof(CoolersFoundationArea)].ToDouble(QUnitID.Area_Square_metre);
                _qPropTE[nameof(Area)].Parse(surface, QUnitID.Area_Square_metre);
                SetQValueRanges();

                // The validator is rebuilt after each calculation so that it checks the current
                // DutyPerCompressor against the adapter's driver rating.
                SetCustomDeratedPowerValidator();
            }
            catch (Exception ex)
            {
                //"turn off" this component 
                ZeroThisComponent();
                // Any failure leaves the component zeroed rather than partly calculated, and its
                // message is passed on.
                RaiseCalculationFailureMessage(ex.Message);
            }
        }

        QProperties IQTechnicalEngine.Properties
        {
            get { return _qPropTE; }
            set { _qPropTE = value; }
        }

        public GasCompLift(string Name, ILiftGasCompressionAdapter adapter, bool isOffshore) : base(Name, adapter, isOffshore)
        {
            _adapter = adapter;
            // This needs _adapter to be set first, because it reads AirCooler, DeratingFactor and
            // GasLiftDriverRating through it.
            ResetProperties();
        }

        private void ResetProperties()
        {
            _qPropTE.CreateProperty<double>(nameof(DesignQuantity), QValueType.Real, QUnitCategoryID.GasStandardFlow);
            _qPropTE.CreateProperty<double>(nameof(SuctionPressure), QValueType.Real, QUnitCategoryID.Pressure);
            _qPropTE.CreateProperty<double>(nameof(DischargePressure), QValueType.Real, QUnitCategoryID.Pressure);
            _qPropTE.CreateProperty<int>(nameof(CompressorType), _enumOptionListCompressorType);
            _qPropTE.CreateProperty<double>(nameof(Power), QValueType.Real, QUnitCategoryID.PowerLarge);
            _qPropTE.CreateProperty<double>(nameof(DeratedPower), QValueType.Real, QUnitCategoryID.PowerLarge).DisplayName = "Derated power";
            _qPropTE.CreateProperty<double>(nameof(DeratingFactor), QValueType.Real, QUnitCategoryID.Dimensionless);
            _qPropTE.CreateProperty<int>(nameof(DriverType), _enumOptionListDriverTypeCentrifugal);
            _qPropTE.CreateProperty<int>(nameof(DriverTypeReciprocating), _enumOptionListDriverTypeReciprocating);
            var turbines = ((TurbineData)Turbine).GetTurbineEnumOptionsList();
            _qPropTE.CreateProperty<int>("TurbineID", turbines);
            _qPropTE.CreateProperty<double>(nameof(CompressorWeight), QValueType.Real, QUnitCategoryID.MassLarge);
            _qPropTE.CreateProperty<double>(nameof(ScrubbersWeight), QValueType.Real, QUnitCategoryID.MassLarge);
            QValueEnumOption[] coolerTypes = { new QValueEnumOption(0, "Fin fan"), new QValueEnumOption(1, "Shell & tube") };
            _qPropTE.CreateProperty<int>(nameof(CoolerType), coolerTypes);
            _qPropTE.CreateProperty<double>(nameof(CoolersWeight), QValueType.Real, QUnitCategoryID.MassLarge);
            _qPropTE[nameof(CoolersWeight)].DisplayName = "Shell & tube cooler weight";
            _qPropTE.CreateProperty<double>(nameof(CoolersACHEWeight), QValueType.Real, QUnitCategoryID.MassLarge);
            _qPropTE[nameof(CoolersACHEWeight)].DisplayName = "Fin fan cooler weight";
            _qPropTE.CreateProperty<double>(nameof(CoolersElectricalLoad), QValueType.Real, QUnitCategoryID.PowerLarge);
            _qPropTE.CreateProperty<double>(nameof(CoolersFoundationArea), QValueType.Real, QUnitCategoryID.AreaMedium);
            _qPropTE.CreateProperty<double>(nameof(TotalWeight), QValueType.Real, QUnitCategoryID.MassLarge);
            _qPropTE.CreateProperty<double>(nameof(TurbineCost), QValueType.Real, QUnitCategoryID.Dimensionless);
            _qPropTE.CreateProperty<int>(nameof(NumberOfCompressors), QValueType.Integer);
            _qPropTE.CreateProperty<int>(nameof(DutyPerCompressor), QValueType.Real);
            _qPropTE.CreateProperty<string>(nameof(CompressorsXCapPerCompressor), QValueType.Text);
            _qPropTE.CreateProperty<double>(nameof(OPStage1Temperature), QValueType.Real, QUnitCategoryID.Temperature);
            _qPropTE.CreateProperty<bool>(nameof(Wellhead), QValueType.Boolean);
            _qPropTE.CreateProperty<double>(nameof(ManifoldingOPPressureGasInjection), QValueType.Real, QUnitCategoryID.Pressure);
            _qPropTE.CreateProperty<double>(nameof(GasInjectionCapacity), QValueType.Real, QUnitCategoryID.GasStandardFlow);
            _qPropTE.CreateProperty<double>(nameof(GasInjectionPressure), QValueType.Real, QUnitCategoryID.Pressure);
            _qPropTE.CreateProperty<double>(nameof(ExportGasSuctionPressure), QValueType.Real, QUnitCategoryID.Pressure);
            _qPropTE.CreateProperty<double>(nameof(AmbiantTemperature), QValueType.Real, QUnitCategoryID.Temperature);
            _qPropTE.CreateProperty<double>(nameof(Area), QValueType.Real, QUnitCategoryID.AreaMedium);
            _qPropTE.CreateProperty<double>(nameof(ScrubberArea), QValueType.Real, QUnitCategoryID.AreaMedium);
            _qPropTE.CreateProperty<int>(nameof(NumberOfCompressionStages), QValueType.Integer).DisplayName = "Number of stages";

            _qPropTE[nameof(DesignQuantity)].Parse(0.0);
            _qPropTE[nameof(SuctionPressure)].Parse(0.0, QUnitID.Pressure_Bars_absolute);
            _qPropTE[nameof(DischargePressure)].Parse(0, QUnitID.Pressure_Bars_absolute);
            _qPropTE[nameof(DeratedPower)].Parse(0);
            _qPropTE[nameof(Power)].Parse(0);
            _qPropTE[nameof(DeratingFactor)].Parse(0.0, QUnitID.Dimensionless_Dimensionless);
            _qPropTE[nameof(CompressorWeight)].Parse(0.0, QUnitID.Mass_Tonnes);
            _qPropTE[nameof(ScrubbersWeight)].Parse(0.0, QUnitID.Mass_Tonnes);
            _qPropTE[nameof(CoolerType)].Parse((int)GetDefaultHeatExchangerType(), QUnitID.Dimensionless_Dimensionless);
            _qPropTE[nameof(CoolersWeight)].Parse(0.0, _WeightCalculationUnit);
            _qPropTE[nameof(CoolersACHEWeight)].Parse(0.0, _WeightCalculationUnit);
            _qPropTE[nameof(CoolersElectricalLoad)].Parse(0.0, _PowerCalculationUnit);
            _qPropTE[nameof(TurbineCost)].Parse(0.0);
            _qPropTE[nameof(NumberOfCompressors)].Parse(0);
            _qPropTE[nameof(DutyPerCompressor)].Parse(0.0);
            _qPropTE[nameof(CompressorsXCapPerCompressor)].Parse("-");

            _qPropTE[nameof(OPStage1Temperature)].Parse(0.0, _TemperatureCalculationUnit);
            _qPropTE[nameof(Wellhead)].Parse(true);
            _qPropTE[nameof(ManifoldingOPPressureGasInjection)].Parse(0.0, _PressureCalculationUnit);
            _qPropTE[nameof(GasInjectionCapacity)].Parse(0.0, _GasFlowCalculationUnit);
            _qPropTE[nameof(GasInjectionPressure)].Parse(0.0, _PressureCalculationUnit);
            _qPropTE[nameof(ExportGasSuctionPressure)].Parse(0.0, _PressureCalculationUnit);
            _qPropTE[nameof(AmbiantTemperature)].Parse(0.0, _TemperatureCalculationUnit);
            _qPropTE[nameof(Area)].Parse(0, QUnitID.Area_Square_metre);
            _qPropTE[nameof(ScrubberArea)].Parse(0, QUnitID.Area_Square_metre);
            _qPropTE[nameof(NumberOfCompressionStages)].Parse(1, QUnitID.Dimensionless_Dimensionless);
            // The derating factor is shared by reference with the adapter, so edits on either side
            // show on both.
            if (_adapter != null) _qPropTE.AddQValueByRef(_adapter.DeratingFactor);
            _qPropTE.CreateProperty<int>(nameof(AftercoolerHeatDuty), QValueType.Real, QUnitCategoryID.HeatDuty);
            _qPropTE[nameof(AftercoolerHeatDuty)].Parse(0);
            SetQValueRanges();

            //default
            SetCustomDeratedPowerValidator();
        }

        internal void SetCustomDeratedPowerValidator()
        {
            // With no driver rating there is nothing to check against, so the derated power
            // validator is removed.
            if (_adapter.GasLiftDriverRating != null)
            {
                // A null _adapter would throw here, even though ResetProperties guards the
                // DeratingFactor line against it.
                _qPropTE[nameof(DeratedPower)].Validator = new TotalCompressorPowerQValueValidator(_qPropTE["DutyPerCompressor"], _adapter.GasLiftDriverRating);
                _qPropTE[nameof(DeratedPower)].Validate();
            }
            else
                _qPropTE[nameof(DeratedPower)].Validator = null;
        }

        private void ReadAdapterValues()
        {
            _qPropTE["OPStage1Temperature"].Assign(_adapter.Temperature);
            _qPropTE["ManifoldingOPPressureGasInjection"].Assign(_adapter.DischargePressure);
            _qPropTE["GasInjectionCapacity"].Assign(_adapter.GasFlow);
            _qPropTE["ExportGasSuctionPressure"].Assign(_adapter.SuctionPressure);
            _qPropTE["AmbiantTemperature"].Assign(_adapter.AmbientTemperature);
        }

        private void SetUpIntermediateProperties()
        {
            double gasInjectionCapacity = _qPropTE["GasInjectionCapacity"].ToDouble(_GasFlowCalculationUnit);
            double AmbiantTemperature = _qPropTE["AmbiantTemperature"].ToDouble(_TemperatureCalculationUnit);
            double exportGasSuctionPressure = _qPropTE["ExportGasSuctionPressure"].ToDouble(_PressureCalculationUnit);

            _qPropTE["DesignQuantity"].Parse(gasInjectionCapacity, _GasFlowCalculationUnit);
            // Negative suction pressure from the adapter is clamped to zero before it is used in
            // the compressor calculation.
            double p1 = Math.Max(exportGasSuctionPressure, 0);
            _qPropTE["SuctionPressure"].Parse(p1, _PressureCalculationUnit);
            _qPropTE["DischargePressure"].Parse(_adapter.GasLiftDischargePressure(_PressureCalculationUnit), _PressureCalculationUnit);
            // Discharge is raised to suction when it would be lower, so the pressure ratio passed
            // to GasCompressor is never below one.
            if (_qPropTE["SuctionPressure"].ToDouble(_PressureCalculationUnit) > _qPropTE["DischargePressure"].ToDouble(_PressureCalculationUnit))
            {
                _qPropTE["DischargePressure"].Parse(_qPropTE["SuctionPressure"].ToDouble(_PressureCalculationUnit), _PressureCalculationUnit);
            }

            double tempOut;
            double power;
            GasCompressor(_adapter.gas_dewpointing,
                _qPropTE["DesignQuantity"].ToDouble(_GasFlowCalculationUnit),
                _adapter.GasMW.ToDouble(QUnitID.Dimensionless_Dimensionless),
                _qPropTE["SuctionPressure"].ToDouble(_PressureCalculationUnit),
                _qPropTE["DischargePressure"].ToDouble(_PressureCalculationUnit),
                AmbiantTemperature, out power, out tempOut);
            _qPropTE["Power"].Parse(power, _PowerCalculationUnit);
            // Power is read back from the property so that the value used below has gone through
            // Parse in the calculation unit, the same path other callers use.
            power = _qPropTE["Power"].ToDouble(_PowerCalculationUnit);
            // Derated power is the shaft power divided by the derating factor, for example 9000 kW
            // at a factor of 0.9 gives 10000 kW. A zero factor makes this infinite or NaN.
            _qPropTE[nameof(DeratedPower)].Parse((power / _qPropTE["DeratingFactor"].ToDouble()), QUnitID.Mechanical_power_Kilowatts);
            _TemperatureOut = tempOut;
            int CompressorSparing = (int)TechnicalGlobalDatabase.GetItem(DataItem.PowerSparingFactor);
            
            double designQuantity = _qPropTE["DesignQuantity"].ToDouble(QUnitID.Massm3day);
            
            // Train count and TrainPercentage are set here, so the turbine selection, scrubber
            // sizing and turbine cost that read them must run after this call.
            SetNumberOfTrainsAndSparing(PowerRequired, designQuantity, CompressorSparing);
            CompressorType compressorType = (CompressorType)_qPropTE["CompressorType"].ToInt();
            switch (compressorType)
            {
                case CompressorType.Centrifugal:
                    // Only one of the two driver properties holds a value at a time. The one for
                    // the other compressor type is reset to null.
                    _qPropTE["DriverTypeReciprocating"].ResetToNull();
                    // An electric driver preference overrides the power limit, so a motor is
                    // chosen even above EMDriverMaxPowerKW.
                    if (_adapter.PreferElectricDriver)
                    {
                        _qPropTE["DriverType"].Parse((int)GasCompression.DriverType.ElectricMotor);
                    }
                    else if (power > TechnicalGlobalDatabase.GetItem(DataItem.EMDriverMaxPowerKW, _PowerCalculationUnit))
                    {
                        _qPropTE["DriverType"].Parse((int)GasCompression.DriverType.Turbine);
                    }
                    else
                    {
                        _qPropTE["DriverType"].Parse((int)GasCompression.DriverType.ElectricMotor);
                    }
                    // CompressorDriverType is read after DriverType is parsed above, so the
                    // turbine model is only picked when this pass chose a turbine.
                    if (CompressorDriverType == GasCompression.DriverType.Turbine)
                    {
                        // The turbine is chosen for one train's share of derated power, for
                        // example 10000 kW at a TrainPercentage of 50 gives 5000 kW per turbine.
                        double designPower = _qPropTE["DeratedPower"].ToDouble(_PowerCalculationUnit) * (TrainPercentage / 100.0);
                        int model = ((TurbineData)Turbine).SelectModel(designPower, _PowerCalculationUnit);
                        _qPropTE["TurbineID"].Parse(model);
                    }
                    break;
                case CompressorType.Reciprocating:
                    _qPropTE["DriverType"].ResetToNull();
                    // The break leaves the switch at once, so the power limit check below is
                    // skipped when an electric driver is preferred.
                    if (_adapter.PreferElectricDriver)
                    {
                        _qPropTE["DriverTypeReciprocating"].Parse((int)GasCompression.DriverTypeReciprocating.ElectricMotor);
                        break;
                    }
                    if (power > TechnicalGlobalDatabase.GetItem(DataItem.EMDriverMaxPowerKW, _PowerCalculationUnit))
                        _qPropTE["DriverTypeReciprocating"].Parse((int)GasCompression.DriverTypeReciprocating.Turbine);
                    else
                        _qPropTE["DriverTypeReciprocating"].Parse((int)GasCompression.DriverTypeReciprocating.ElectricMotor);
                    break;
                default:
                    // Any compressor type other than the two handled aborts the calculation.
                    // Calculate catches this and zeroes the component.
                    throw new ArgumentException("Unknown compressor type " + compressorType, nameof(compressorType));
            }
        }

        protected override double CompressionPowerFactor { get { return _adapter.CompressionPowerFactor; } }
        private double CalculateScrubbersSizeTe()
        {
            //Calculated base on one compressor
            double designQuantity = _qPropTE[nameof(DesignQuantity)].ToDouble(QUnitID.Massm3day) / (100.0 / TrainPercentage);
            double suctionPressure = _qPropTE["SuctionPressure"].ToDouble(_PressureCalculationUnit);
            double dischargePressure = _qPropTE["DischargePressure"].ToDouble(_PressureCalculationUnit);
            double numberOfCompressorStages = NumberOfCompressionStages;
            double mW = _adapter.GasMW.ToDouble(QUnitID.Dimensionless_Dimensionless);
            double area;
            double weight = CalculateOneScrubberWeightAndArea(_adapter.gas_dewpointing, designQuantity, suctionPressure, dischargePressure, numberOfCompressorStages, mW, out area);

            // Area and weight come back for one scrubber. They are multiplied by trains and
            // stages, so 2 trains of 3 stages give 6 scrubbers.
            double totalArea = area * NumberOfTrains * numberOfCompressorStages;
            _qPropTE["ScrubberArea"].Parse(totalArea, QUnitID.Area_Square_metre);

            return weight * NumberOfTrains * numberOfCompressorStages;
        }

        public void CalculateCoolersWeight()
        {
            CalculateCoolerWeight("Gas lift", _qPropTE[nameof(CoolerType)], GetDefaultHeatExchangerType(), _adapter.AmbientTemperature.ToDouble(QUnitID.Temperature_Degrees_Centigrade), _adapter.CoolantInletTemperature_C, false, _qPropTE["DischargePressure"], _qPropTE["SuctionPressure"], _qPropTE["DesignQuantity"], _adapter.GasMW, _TemperatureOut, _qPropTE[nameof(CoolersWeight)], _qPropTE[nameof(CoolersACHEWeight)], _qPropTE[nameof(AftercoolerHeatDuty)], _qPropTE[nameof(CoolersElectricalLoad)], _qPropTE[nameof(CoolersFoundationArea)]);
        }

        private HeatExchangerType GetDefaultHeatExchangerType()
        {
            return _adapter.AirCooler ? HeatExchangerType.FinFan : HeatExchangerType.ShellTube;
        }

        protected override bool ValidateLink(QFieldDevComponent component, LinkDirection direction)
        {
            bool result = false;
            if (direction == LinkDirection.INPUT)
            {
                // Only one inbound link is allowed. A second one throws instead of returning
                // false.
                if (_inNeighbourComponents.Count != 0)
                    throw new QInvalidLinkException("Invalid Link");
                // Only flash gas and export gas compressors may feed this unit, matched by exact
                // component name.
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
                // Only one outbound link is allowed, and only to the injection gas compressor.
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
