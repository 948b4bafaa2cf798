/*
 * Sizes one gas injection compression unit as an engineering component: it builds a named set of
 * typed quantities, fills them from an injection adapter, and derives pressures, power, driver and
 * turbine choice, equipment weights and plot area. Construction creates every property with a
 * default value, links the adapter's derating factor when an adapter is present, and applies value
 * ranges. Each Calculate run reads the adapter inputs, sets up pressures and power, then computes
 * weights, cost and area in a fixed order, because later steps read properties written by earlier
 * ones. Any exception during a run zeroes the component and reports a failure message instead of
 * propagating.
 */
using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Exceptions;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.QuestorShared;





namespace RalnoTo.Questor.Domain.Component
{
    public class GasCompInjection : GasCompGeneral, IQTechnicalEngine
    {
        /// <summary>
        /// Source of all process inputs; it stays null for the internal constructor until the
        /// Adapter property sets it, and Calculate dereferences it from its first step.
        /// </summary>
        private IInjectionGasCompressionAdapter _adapter;
        
        #region IQTechnicalEngine Members

        /// <summary>
        /// Order matters: the cooler step fills CoolersFoundationArea and the scrubber step fills
        /// ScrubberArea, and both are read later when the area is summed, while the cooler step
        /// also needs the discharge temperature stored during setup.
        /// </summary>
        void IQTechnicalEngine.Calculate()
        {
            try
            {
                // With no adapter this step throws a NullReferenceException, which the catch below
                // turns into a zeroed component and a failure message.
                ReadAdapterValues();

                SetUpIntermediateProperties();

                // Compressor weight is stored in the shared weight calculation unit, the same unit
                // used for the total below.
                _qPropTE["CompressorWeight"].Parse(CalculateCompressorsWeight(), _WeightCalculationUnit);

                CalculateCoolersWeight();

                // The scrubber calculation returns its weight in pounds and, as a side effect,
                // writes ScrubberArea, which the area step below reads.
                _qPropTE["ScrubbersWeight"].Parse(CalculateScrubbersSizeTe(), QUnitID.Mass_Pounds);

                // Runs after the compressor, cooler and scrubber weights are all set, so the total
                // sees the values from this run.
                _qPropTE["TotalWeight"].Parse(CalculateTotalWeight(_WeightCalculationUnit), _WeightCalculationUnit);

                // The per-train turbine cost is multiplied by the train count, so a cost of 2 with
                // 3 trains stores 6, as a dimensionless value.
                _qPropTE["TurbineCost"].Parse(TurbineCost * NumberOfTrains, QUnitID.Dimensionless_Dimensionless);
                // Power is passed in imperial horsepower and the scrubber area in square metres,
                // so the returned area is treated as square metres.
                double sizedArea = CalculateArea(CompressorDriverType, _qPropTE["TurbineID"].ToInt(), _qPropTE["Power"].ToDouble(QUnitID.Mechanical_power_Horse_power_Imperial_550_ft_lbs), NumberOfTrains,
                    _qPropTE["ScrubberArea"].ToDouble(QUnitID.Area_Square_metre));
                // Cooler foundation area, written by the cooler step, is added on top, so 120 m²
                // sized plus 30 m² of foundation stores 150 m².
                sizedArea += _qPropTE["CoolersFoundationArea"].ToDouble(QUnitID.Area_Square_metre);
                _qPropTE["Area"].Parse(sizedArea, QUnitID.Area_Square_metre);

                // Ranges and the derated power validator are re-applied after every run so they
                // check the freshly computed values.
                SetQValueRanges();
                SetCustomDeratedPowerValidator();

            }
            catch (Exception ex)
            {
                // Exceptions never leave Calculate; the component is zeroed and the message is
                // raised instead, so callers must watch for that message rather than catch errors.
                ZeroThisComponent();
                RaiseCalculationFailureMessage(ex.Message);
            }
        }

        /// <summary>
        /// Calculate looks every property up by name, so a replacement set must hold the same names
        /// or later runs will fail.
        /// </summary>
        QProperties IQTechnicalEngine.Properties
        {
            get { return _qPropTE; }
            set { _qPropTE = value; }
        }
        
        #endregion
    
        /// <summary>
        /// The adapter is stored before ResetProperties because that method branches on it for the
        /// derating factor link, the validator and the default cooler type.
        /// </summary>
        public GasCompInjection(string Name, IInjectionGasCompressionAdapter adapter, bool isOffshore)
			: base( Name, adapter, isOffshore  )
        {
            _adapter = adapter;
            ResetProperties();
        }
        /// <summary>
        /// Without an adapter no derating link or validator is set up and the default cooler type
        /// is shell and tube; Calculate needs Adapter to be assigned first.
        /// </summary>
        internal GasCompInjection(string Name, bool isOffshore)
            : base(Name, null, isOffshore)
        {
            ResetProperties();
        }
        private void ResetProperties()
        {
            // These names are the keys used by every other method here, so renaming one means
            // changing every lookup.
            _qPropTE.CreateProperty("DesignQuantity", QValueType.Real, QUnitCategoryID.GasStandardFlow);
            _qPropTE.CreateProperty("SuctionPressure", QValueType.Real, QUnitCategoryID.Pressure);
            _qPropTE.CreateProperty("DischargePressure", QValueType.Real, QUnitCategoryID.Pressure);
            _qPropTE.CreateProperty("CompressorType", GasCompGeneral._enumOptionListCompressorType);
            _qPropTE.CreateProperty("Power", QValueType.Real, QUnitCategoryID.PowerSmall);
            _qPropTE.CreateProperty("DeratedPower", QValueType.Real, QUnitCategoryID.PowerSmall).DisplayName = "Derated power";
            _qPropTE.CreateProperty("DeratingFactor", QValueType.Real, QUnitCategoryID.Dimensionless);
            _qPropTE.CreateProperty("DriverType", GasCompGeneral._enumOptionListDriverTypeCentrifugal);
            _qPropTE.CreateProperty("DriverTypeReciprocating", GasCompGeneral._enumOptionListDriverTypeReciprocating);
            // The TurbineID options come from the turbine data, and the model later chosen by
            // SelectModel is parsed into this same property.
            QValueEnumOption[] turbineEnumOptions = ((TurbineData)(Turbine)).GetTurbineEnumOptionsList(); //TurbineID Changed to comply with questorpro standards
            _qPropTE.CreateProperty("TurbineID" , turbineEnumOptions);
            _qPropTE.CreateProperty("CompressorWeight", QValueType.Real, QUnitCategoryID.MassLarge);
            _qPropTE.CreateProperty("ScrubbersWeight", QValueType.Real, QUnitCategoryID.MassLarge);
            // Cooler type values 0 and 1 are the stored options; the default below comes from the
            // adapter's air cooler flag.
            QValueEnumOption[] coolerTypeOptions = new QValueEnumOption[] {
                new QValueEnumOption(0, "Fin fan"),
                new QValueEnumOption(1, "Shell & tube")
            };
            _qPropTE.CreateProperty("CoolerType", coolerTypeOptions);
            _qPropTE.CreateProperty("CoolersWeight", QValueType.Real, QUnitCategoryID.MassLarge);
            _qPropTE["CoolersWeight"].DisplayName = "Shell & tube cooler weight";
            _qPropTE.CreateProperty("CoolersACHEWeight", QValueType.Real, QUnitCategoryID.MassLarge);
            _qPropTE["CoolersACHEWeight"].DisplayName = "Fin fan cooler weight";
            _qPropTE.CreateProperty("CoolersElectricalLoad", QValueType.Real, QUnitCategoryID.PowerSmall);
            _qPropTE.CreateProperty("CoolersFoundationArea", QValueType.Real, QUnitCategoryID.AreaMedium);
            _qPropTE.CreateProperty("TotalWeight", QValueType.Real, QUnitCategoryID.MassLarge);
            _qPropTE.CreateProperty("TurbineCost", QValueType.Real, QUnitCategoryID.Dimensionless);
            _qPropTE.CreateProperty("NumberOfCompressors", QValueType.Integer, QUnitCategoryID.Dimensionless);
            // DutyPerCompressor is also handed to the derated power validator, which reads this
            // property.
            _qPropTE.CreateProperty("DutyPerCompressor", QValueType.Real, QUnitCategoryID.Dimensionless);
            _qPropTE.CreateProperty("ResevoirPressure", QValueType.Real, QUnitCategoryID.Pressure);
            _qPropTE.CreateProperty("OPStage1Pressure", QValueType.Real, QUnitCategoryID.Pressure);
            _qPropTE.CreateProperty("OPStage1Temperature", QValueType.Real, QUnitCategoryID.Temperature);
            _qPropTE.CreateProperty("Wellhead", QValueType.Boolean, QUnitCategoryID.Dimensionless);
            _qPropTE.CreateProperty("ManifoldingOPPressureGasInjection", QValueType.Real, QUnitCategoryID.Pressure);
            _qPropTE.CreateProperty("GasInjectionCapacity", QValueType.Real, QUnitCategoryID.GasStandardFlow);
            _qPropTE.CreateProperty("GasInjectionPressure", QValueType.Real, QUnitCategoryID.Pressure);
            _qPropTE.CreateProperty("ExportGasSuctionPressure", QValueType.Real, QUnitCategoryID.Pressure);
            _qPropTE.CreateProperty("PreviousPressureOut", QValueType.Real, QUnitCategoryID.Pressure);
            _qPropTE.CreateProperty("AmbiantTemperature", QValueType.Real, QUnitCategoryID.Temperature);
            _qPropTE.CreateProperty("Elevation", QValueType.Real, QUnitCategoryID.LengthMedium);
            _qPropTE.CreateProperty("CompressorsXCapPerCompressor", QValueType.Text, QUnitCategoryID.Dimensionless);
            _qPropTE.CreateProperty("Area", QValueType.Real, QUnitCategoryID.AreaMedium);
            _qPropTE.CreateProperty("ScrubberArea", QValueType.Real, QUnitCategoryID.AreaMedium);
            _qPropTE.CreateProperty("NumberOfCompressionStages", QValueType.Integer, QUnitCategoryID.Dimensionless).DisplayName = "Number of stages";

            // Set default values to the quantity values
            _qPropTE["DesignQuantity"].Parse((double)0);
            _qPropTE["SuctionPressure"].Parse((double)0, QUnitID.Pressure_Pounds_per_square_inch_absolute);
            _qPropTE["DischargePressure"].Parse((double)0, QUnitID.Pressure_Pounds_per_square_inch_absolute);
            _qPropTE["DeratedPower"].Parse((double)0);
            _qPropTE["Power"].Parse((double)0);
            _qPropTE["DeratingFactor"].Parse((double)0, QUnitID.Dimensionless_Dimensionless);
            _qPropTE["CompressorWeight"].Parse((double)0, QUnitID.Mass_Pounds);
            _qPropTE["ScrubbersWeight"].Parse((double)0, QUnitID.Mass_Pounds);
            // The default depends on the adapter at construction time: fin fan only when an
            // adapter exists and reports an air cooler.
            _qPropTE["CoolerType"].Parse((int)GetDefaultHeatExchangerType(), QUnitID.Dimensionless_Dimensionless);
            _qPropTE["CoolersWeight"].Parse((double)0, _WeightCalculationUnit);
            _qPropTE["CoolersACHEWeight"].Parse((double)0, _WeightCalculationUnit);
            _qPropTE["CoolersElectricalLoad"].Parse((double)0, _PowerCalculationUnit);
            _qPropTE["TurbineCost"].Parse((double)0);
            _qPropTE["NumberOfCompressors"].Parse((int)0);
            _qPropTE["DutyPerCompressor"].Parse((double)0);
            // The text field starts as a single dash until a run fills it.
            _qPropTE["CompressorsXCapPerCompressor"].Parse("-");
            _qPropTE["ResevoirPressure"].Parse((double)0, _PressureCalculationUnit);
            _qPropTE["OPStage1Pressure"].Parse((double)0, _PressureCalculationUnit);
            _qPropTE["OPStage1Temperature"].Parse((double)0, _TemperatureCalculationUnit);
            // Wellhead defaults to true, which lets a positive manifold pressure become the
            // discharge pressure.
            _qPropTE["Wellhead"].Parse((bool)true);
            _qPropTE["ManifoldingOPPressureGasInjection"].Parse((double)0, _PressureCalculationUnit);
            _qPropTE["GasInjectionCapacity"].Parse((double)0, _GasFlowCalculationUnit);
            _qPropTE["GasInjectionPressure"].Parse((double)0, _PressureCalculationUnit);
            _qPropTE["ExportGasSuctionPressure"].Parse((double)0, _PressureCalculationUnit);
            _qPropTE["PreviousPressureOut"].Parse((double)0, _PressureCalculationUnit);
            _qPropTE["AmbiantTemperature"].Parse((double)0, _TemperatureCalculationUnit);
            _qPropTE["Elevation"].Parse((double)0, QUnitID.Length_Metres);
            _qPropTE["Area"].Parse((int)0, QUnitID.Area_Square_metre);
            _qPropTE["ScrubberArea"].Parse((int)0, QUnitID.Area_Square_metre);
            // One compression stage is the default; the scrubber count is multiplied by the stage
            // count.
            _qPropTE["NumberOfCompressionStages"].Parse((int)1, QUnitID.Dimensionless_Dimensionless);

            if (_adapter != null)
            {
                // Registers the adapter's derating factor with the property set, replacing the
                // zero default for the DeratingFactor entry.
                _qPropTE.AddQValueByRef(_adapter.DeratingFactor);
            }

            // Created after the derating link; the cooler calculation writes the aftercooler heat
            // duty into it.
            _qPropTE.CreateProperty("AftercoolerHeatDuty", QValueType.Real, QUnitCategoryID.HeatDuty);
            _qPropTE["AftercoolerHeatDuty"].Parse((int)0);

            // Ranges are applied once the defaults exist, and again after each Calculate run.
            SetQValueRanges();
            if (_adapter != null)
            {
                SetCustomDeratedPowerValidator();
            }
        }

        /// <summary>
        /// This dereferences the adapter, so calling it on an instance built without an adapter
        /// throws a NullReferenceException. ResetProperties calls it only when an adapter is
        /// present, so the internal constructor does not reach it while the adapter is null.
        /// </summary>
        internal void SetCustomDeratedPowerValidator()
        {
            // The validator is built over the DutyPerCompressor property and the adapter's driver
            // rating, then the current derated power is checked at once.
            _qPropTE["DeratedPower"].Validator = new TotalCompressorPowerQValueValidator(_qPropTE["DutyPerCompressor"], _adapter.GasInjectionDriverRating);
            _qPropTE["DeratedPower"].Validate();
        }

        private void ReadAdapterValues()
        {
            // Each adapter input is assigned to a local property so later steps read everything
            // from the property set in a chosen unit.
            _qPropTE["ResevoirPressure"].Assign(_adapter.ResevoirPressure);
            _qPropTE["OPStage1Pressure"].Assign(_adapter.OPStg1Pressure);
            _qPropTE["OPStage1Temperature"].Assign(_adapter.Stg1Temp);
            _qPropTE["Wellhead"].Assign(_adapter.WellHead);

            //This is a special component... ManifoldingOPPressureGasInjection
            _qPropTE["ManifoldingOPPressureGasInjection"].Assign(_adapter.ManifoldingOPPressureGasInjection);
            //This is a special component...
            _qPropTE["GasInjectionCapacity"].Assign(_adapter.Gas_Inj_capacity);
            _qPropTE["GasInjectionPressure"].Assign(_adapter.GasInjectionPressure);
            _qPropTE["ExportGasSuctionPressure"].Assign(_adapter.ExportGasSuctionPressure);
            _qPropTE["PreviousPressureOut"].Assign(_adapter.PreviousPressureOut);
            _qPropTE["AmbiantTemperature"].Assign(_adapter.AmbiantTemperature);
            // A missing or null elevation becomes 0 m; returning early skips nothing since
            // elevation is the last input read.
            if (_adapter.Elevation == null || _adapter.Elevation.IsNull)
            {
                _qPropTE["Elevation"].Parse((double)0, QUnitID.Length_Metres);
                return;
            }
            _qPropTE["Elevation"].Assign(_adapter.Elevation);
        }

        private void SetUpIntermediateProperties()
        {
            double Pdischarge;
            double StageDischargeTemperature, StagePower;

            QUnitID PressureUnit = _PressureCalculationUnit;

            //DESIGN PRESSURE AND DISCHARGE TEMPERATURES
            double reservoirPressure = _qPropTE["ResevoirPressure"].ToDouble(_PressureCalculationUnit);
            double st1temp = _qPropTE["OPStage1Temperature"].ToDouble(_TemperatureCalculationUnit);
            bool wellhead = _qPropTE["Wellhead"].ToBoolean();
            double InieactionManifoldPressure = _qPropTE["ManifoldingOPPressureGasInjection"].ToDouble(_PressureCalculationUnit); ;
            double gas_inj_capacity = _qPropTE["GasInjectionCapacity"].ToDouble(_GasFlowCalculationUnit);
            double InjectionGasPressure = _qPropTE["GasInjectionPressure"].ToDouble(_PressureCalculationUnit);
            double hpvpr = _qPropTE["ManifoldingOPPressureGasInjection"].ToDouble(_PressureCalculationUnit);
            // Dewpointing comes straight from the adapter and is passed on to the compressor and
            // scrubber calculations.
            bool dew_p = _adapter.gas_dewpointing;
            double InjgasSPres = _qPropTE["ExportGasSuctionPressure"].ToDouble(PressureUnit);
            double Opstg1 = _qPropTE["PreviousPressureOut"].ToDouble(PressureUnit);
            double ambiant_term = _qPropTE["AmbiantTemperature"].ToDouble(_TemperatureCalculationUnit);

            double Gas_MW_for_cap_to_vol = _adapter.GasMW.ToDouble(QUnitID.Dimensionless_Dimensionless);
            double gasden = GasHCDensity.Calculate(Gas_MW_for_cap_to_vol, st1temp, reservoirPressure, CompressibilityCalculationType.CZRK);
            double GVF = GasVolumetricFlow.ConvertStandardToActual(0, st1temp, reservoirPressure, Gas_MW_for_cap_to_vol, CompressibilityCalculationType.CZRK);

            // The net effect is that the manifold pressure is used only for a wellhead with a
            // manifold pressure above zero, for example manifold 3000 against injection 5000 gives
            // 3000; every other case uses the injection pressure.
            if (wellhead == true)
            {
                // A zero manifold pressure means the second test below would also fail, so both
                // roads lead to the injection pressure.
                if (InieactionManifoldPressure == 0 && gas_inj_capacity != 0)
                {
                    Pdischarge = InjectionGasPressure;
                }
                else if (hpvpr > 0)
                {
                    Pdischarge = hpvpr;
                }
                else
                {
                    Pdischarge = InjectionGasPressure;
                }
            }
            else
            {
                Pdischarge = InjectionGasPressure;
            }

            double Psuction1 = InjgasSPres;
            _qPropTE["DesignQuantity"].Parse(gas_inj_capacity, _GasFlowCalculationUnit);
            // Suction is the higher of the export gas suction pressure and the previous outlet
            // pressure, so 600 and 800 give 800.
            _qPropTE["SuctionPressure"].Parse(Math.Max(Psuction1, Opstg1), _PressureCalculationUnit);
            _qPropTE["DischargePressure"].Parse(Pdischarge, _PressureCalculationUnit);

            // Discharge is raised to suction when lower, so suction 800 and discharge 600 become
            // 800 on both sides and the compression ratio is never below 1.
            if (_qPropTE["SuctionPressure"].ToDouble(_PressureCalculationUnit) > _qPropTE["DischargePressure"].ToDouble(_PressureCalculationUnit))
                _qPropTE["DischargePressure"].Parse(_qPropTE["SuctionPressure"].ToDouble(_PressureCalculationUnit), _PressureCalculationUnit);

            double smw = _qPropTE["DesignQuantity"].ToDouble(_GasFlowCalculationUnit);
            // The compressor routine returns stage power and discharge temperature from
            // dewpointing, flow, molecular weight, both pressures and ambient temperature.
            GasCompressor(dew_p, smw, _adapter.GasMW.ToDouble(QUnitID.Dimensionless_Dimensionless), _qPropTE["SuctionPressure"].ToDouble(_PressureCalculationUnit), _qPropTE["DischargePressure"].ToDouble(_PressureCalculationUnit),
                ambiant_term, out StagePower, out StageDischargeTemperature);

            _qPropTE["Power"].Parse(StagePower, _PowerCalculationUnit);
            //try to do a power check, but the existing pressure outlet is set too high
            StagePower = _qPropTE["Power"].ToDouble(_PowerCalculationUnit);
            double nDeratingFactor = _qPropTE["DeratingFactor"].ToDouble();
            // Derated power is shaft power divided by the derating factor, so 4 MW at a factor
            // of 0.8 gives 5 MW. A derating factor of zero yields an infinite or NaN value
            // rather than an exception.
            _qPropTE["DeratedPower"].Parse(StagePower / nDeratingFactor, _PowerCalculationUnit);
            // Stored for the cooler calculation, which takes this discharge temperature as its
            // inlet temperature.
            _TemperatureOut = StageDischargeTemperature;

            // The compressors per train limit comes from the global technical database and is cast
            // to an integer.
            int pow_alloc_me = (int)this.TechnicalGlobalDatabase.GetItem(DataItem.COMPS_PER_TRAIN);
            double sm_wds = _qPropTE["DesignQuantity"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_metres_per_day);
            // Flow is passed in million standard cubic metres per day, together with the base's
            // required power, to set the train count and sparing used by the weight, cost and area
            // steps.
            SetNumberOfTrainsAndSparing(PowerRequired, sm_wds, pow_alloc_me);

            //flexible in my selection of compressor types.
            GasCompGeneral.CompressorType CompressorType = (GasCompGeneral.CompressorType)_qPropTE["CompressorType"].ToInt();
            switch (CompressorType)
            {
                case GasCompGeneral.CompressorType.Centrifugal:
                    // Only the driver property that matches the compressor type keeps a value; the
                    // other one is reset to null.
                    _qPropTE["DriverTypeReciprocating"].ResetToNull();
                    // low pressure injection gas... we don't allow low pressure, electric driver???
                    if (_adapter.PreferElectricDriver)
                    {
                        _qPropTE["DriverType"].Parse(1);
                    }
                    else
                    {
                        // The cutoff is compared against stage power, not derated power, and only
                        // a strictly greater value selects 2; power equal to the cutoff keeps 1.
                        if ((double)StagePower > (double)TechnicalGlobalDatabase.GetItem(DataItem.COMPRESSOR_HP_CUTOFF, _PowerCalculationUnit)) //HARDCODED UNIT
                        {
                            _qPropTE["DriverType"].Parse(2);
                        }
                        else
                        {
                            _qPropTE["DriverType"].Parse(1);
                        }
                    }

                    // For turbine drivers the model is chosen from derated power scaled to one
                    // train's share, so 10000 with a train percentage of 50 asks for 5000.
                    if (CompressorDriverType == GasCompression.DriverType.Turbine)
                    {
                        double powerRequired = _qPropTE["DeratedPower"].ToDouble(_PowerCalculationUnit) * (((double)TrainPercentage) / 100.0d);
                        int selectedModel = ((TurbineData)Turbine).SelectModel(powerRequired, _PowerCalculationUnit);
                        _qPropTE["TurbineID"].Parse(selectedModel);
                    }
                    break;
                case GasCompGeneral.CompressorType.Reciprocating:
                    _qPropTE["DriverType"].ResetToNull();
                    if (_adapter.PreferElectricDriver)
                    {
                        _qPropTE["DriverTypeReciprocating"].Parse(1);
                    }
                    else
                    {
                        // Same cutoff rule as the centrifugal case, but the higher option here is
                        // 3.
                        if (StagePower > (double)TechnicalGlobalDatabase.GetItem(DataItem.COMPRESSOR_HP_CUTOFF, _PowerCalculationUnit)) //HARDCODED UNIT
                        {
                            _qPropTE["DriverTypeReciprocating"].Parse(3);
                        }
                        else
                        {
                            _qPropTE["DriverTypeReciprocating"].Parse(1);
                        }
                    }
                    break;
                default:
                    // Any other type value throws, which Calculate catches and turns into a zeroed
                    // component.
                    throw new ArgumentException("Unknown compressor type " + CompressorType, "compressorType");
            }
        }

        private double CalculateScrubbersSizeTe()
        {
            double gas_inj_capacity = _qPropTE["DesignQuantity"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_metres_per_day);
            // Dividing by 100 over the train percentage gives one train's flow, so 10 MMSCMD at 50
            // percent gives 5.
            double capacityPercentage = gas_inj_capacity / (100.0d / TrainPercentage);

            double SuctionPressure = _qPropTE["SuctionPressure"].ToDouble(_PressureCalculationUnit);
            double Pdischarge = _qPropTE["DischargePressure"].ToDouble(_PressureCalculationUnit);
            double NoOfStages = NumberOfCompressionStages;
            double gas_mw = _adapter.GasMW.ToDouble(QUnitID.Dimensionless_Dimensionless);
            double areaPerScrubberTe;
            // The return value is used as the weight of one scrubber, and the out value as its
            // area.
            double oneScrubberArea = CalculateOneScrubberWeightAndArea(_adapter.gas_dewpointing, capacityPercentage, SuctionPressure, Pdischarge, NoOfStages, gas_mw, out areaPerScrubberTe);
            // One scrubber per stage per train, so 2 trains and 3 stages give 6 scrubbers' area.
            double totalScrubberArea = (areaPerScrubberTe * NumberOfTrains * NoOfStages);
            _qPropTE["ScrubberArea"].Parse(totalScrubberArea, QUnitID.Area_Square_metre);
            return (oneScrubberArea * NumberOfTrains * NoOfStages);
        }

        /// <summary>
        /// Depends on the discharge temperature and pressures stored by the setup step, so calling
        /// it before Calculate uses whatever values those properties hold.
        /// </summary>
        public void CalculateCoolersWeight()
        {
            // Ambient temperature is converted to degrees Fahrenheit here, and the cooler weights,
            // heat duty, electrical load and foundation area properties are passed in to receive
            // the results.
            CalculateCoolerWeight("Gas injection",
                _qPropTE["CoolerType"],
                GetDefaultHeatExchangerType(),
                Adapter.AmbiantTemperature.ToDouble(QUnitID.Temperature_Degrees_Fahrenheit),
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

        private HeatExchanger.HeatExchangerType GetDefaultHeatExchangerType()
        {
            // The null check lets ResetProperties call this for the internal constructor, where no
            // adapter exists yet.
            if (Adapter != null && Adapter.AirCooler)
            {
                return HeatExchanger.HeatExchangerType.FinFan;
            }
            else
            {
                return HeatExchanger.HeatExchangerType.ShellAndTube;
            }
        }

        /// <summary>
        /// Outbound links are always rejected: injection ends the chain. An inbound link is allowed
        /// only while this component has no inbound neighbours. A link from a component named
        /// "Injection gas compressor" returns false, while any other name returns true.
        /// </summary>
        protected override bool ValidateLink(QFieldDevComponent component, LinkDirection direction)
        {
            // Starts true so an inbound link from any other name passes.
            bool validateGasCompressor = true;
            if (direction == LinkDirection.OUTPUT)
            {
                throw new QInvalidLinkException("Invalid Link");
            }
            else // IN
            {
                // A second inbound link is rejected with an exception rather than a false result,
                // so false means only the named compressor case.
                if (this._inNeighbourComponents.Count == 0)
                {
                    if (component.Name == "Injection gas compressor")
                    {
                        validateGasCompressor = false;
                    }
                }
                else
                {
                    throw new QInvalidLinkException("Invalid Link");
                }
            }
            return validateGasCompressor;
        }

        /// <summary>
        /// Setting this is how an instance from the internal constructor gets the adapter that
        /// Calculate and the cooler step require; it does not rebuild the derating link or
        /// validator.
        /// </summary>
        internal IInjectionGasCompressionAdapter Adapter
        {
            get { return _adapter; }
            set { _adapter = value; }
        }
    }

}
