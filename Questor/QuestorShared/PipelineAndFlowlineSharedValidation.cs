/*
 * Checks entered pipeline and flowline values. Each nested validator is given its context
 * (insulation choice, line material, wall thickness or flow type) at construction, and when
 * Validate runs it converts the entered value to a base unit, tests it against limits in a fixed
 * order and sets a status level and text on the options object. Null entries are skipped. Each
 * limit is converted back into the entered unit before it appears in a message, so the text reads
 * in the user's unit. Because every chain is if/else, the first failing check is the only one
 * reported.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.PipeSize;

namespace RalnoTo.Questor.QuestorShared
{
    public static class PipelineAndFlowlineSharedValidation
    {
        /// <summary>
        /// Warns about inner pipe diameters outside the typical pipe-in-pipe range; when
        /// pipe-in-pipe insulation is not selected, nothing is reported.
        /// </summary>
        public class DiameterQValueValidator : IQValueValidator
        {
            private readonly bool _isPipeInPipeInsulationSelected;
            private readonly bool _isRequiredCarrierPipeDiameterTooLarge;
            private readonly double _maximumDiameterIn;
            private readonly QPrecision _precision;

            /// <summary>
            /// maximumDiameterIn is in inches and caps both upper warnings: a diameter at or above
            /// it gets no upper warning when unflagged, and one above it gets none when flagged.
            /// </summary>
            public DiameterQValueValidator(
                bool isPipeInPipeInsulationSelected,
                bool isRequiredCarrierPipeDiameterTooLarge,
                double maximumDiameterIn)
            {
                _isPipeInPipeInsulationSelected = isPipeInPipeInsulationSelected;
                _isRequiredCarrierPipeDiameterTooLarge = isRequiredCarrierPipeDiameterTooLarge;
                _maximumDiameterIn = maximumDiameterIn;

                // The diameter is taken at zero decimal places in inches before it is compared.
                _precision = new QPrecision(QPrecisionType.DecimalPlaces, 0);
            }

            public void Validate(QValueValidatorOptions e)
            {
                // Validate sets StatusLevel and StatusText only when a check fails and otherwise
                // leaves them untouched.
                if (!e.QValueToValidate.IsNull)
                {
                    double diameter = e.QValueToValidate.ToDouble(_precision, QUnitID.Length_Inches);
                    var unit = e.QValueToValidate.QUnit;

                    if (_isPipeInPipeInsulationSelected)
                    {
                        // 450/75 is 6 inches; below that the lower-limit warning is given and
                        // neither upper check runs.
                        if (diameter < 450.0 / 75.0)
                        {
                            // The limit is converted from inches to the entered unit so the
                            // message matches what was typed.
                            double minDiameter = CoreUnitDatabase.Convert(CoreUnitCategoryID.Length, QUnitID.Length_Inches, unit.ID, 450.0 / 75.0); // Minimum suggested inner pipe diameter for pipe-in-pipe insulation in inches

                            e.StatusLevel = QValueStatusLevel.Warning;
                            e.StatusText = $"Typical minimum diameter for pipe-in-pipe insulation is {minDiameter} {unit.Abbr}";
                        }
                        else if (diameter > 24.0 && !_isRequiredCarrierPipeDiameterTooLarge &&
                                 diameter < _maximumDiameterIn)
                        {
                            // Reached for diameters above 24 in and below the maximum when the
                            // carrier pipe is not flagged too large; for example, 30 in with a 72
                            // in maximum gives this warning.
                            double maxDiameter = CoreUnitDatabase.Convert(CoreUnitCategoryID.Length, QUnitID.Length_Inches, unit.ID, 24); // Maximum suggested inner pipe diameter for pipe-in-pipe insulation in inches

                            e.StatusLevel = QValueStatusLevel.Warning;
                            e.StatusText = $"Typical maximum diameter for pipe-in-pipe insulation is {maxDiameter} {unit.Abbr}";
                        }
                        else if (_isRequiredCarrierPipeDiameterTooLarge && diameter <= _maximumDiameterIn)
                        {
                            // Reached only when the carrier pipe is flagged too large and the
                            // diameter is at least 6 in and no more than the maximum; the message
                            // quotes the fixed 72 in figure and the 24 in typical limit, both in
                            // the entered unit.
                            double maxDiameter = CoreUnitDatabase.Convert(CoreUnitCategoryID.Length, QUnitID.Length_Inches,
                                unit.ID, 24); // Maximum suggested inner pipe diameter for pipe-in-pipe insulation in inches.
                            double requiredMaxDiameter = CoreUnitDatabase.Convert(CoreUnitCategoryID.Length,
                                QUnitID.Length_Inches, unit.ID, 72); // Required inner pipe diameter for QUE$TOR in inches.

                            e.StatusLevel = QValueStatusLevel.Warning;
                            e.StatusText =
                                $"Pipe-in-pipe carrier pipe diameter has been limited to the QUE$TOR maximum {requiredMaxDiameter} {unit.Abbr}. Typical maximum inner pipe diameter for pipe-in-pipe insulation is {maxDiameter} {unit.Abbr}";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Marks the PipItpIzoflex insulation choice as critical when the line material is Duplex;
        /// any other choice or material passes.
        /// </summary>
        public class InsulationGeneralTypeQValueValidator : IQValueValidator
        {
            private readonly Material _lineMaterial;

            public InsulationGeneralTypeQValueValidator(Material lineMaterial)
            {
                _lineMaterial = lineMaterial;
            }

            public void Validate(QValueValidatorOptions e)
            {
                // Validate if the ITP Insulation has been selected and its the wrong CRA
                if (!e.QValueToValidate.IsNull)
                {
                    // The entered value is the integer of an InsulationGeneralType member, so it
                    // is compared with (int)PipItpIzoflex, which is 551.
                    var option = e.QValueToValidate.ToInt();
                    var isRightCra = _lineMaterial == Material.Duplex;

                    if (option == (int)InsulationGeneralType.PipItpIzoflex && isRightCra)
                    {
                        e.StatusLevel = QValueStatusLevel.Critical;
                        e.StatusText = "The ITP system cannot be applied to Duplex or Super Duplex (CRA) linepipe because of potential corrosion issues due to the swage process.";
                    }
                }
            }
        }

        /// <summary>
        /// Checks a corrosion allowance in millimetres against zero and the wall thickness, and for
        /// carbon steel grades against 10 mm (warning) and 100 mm (critical).
        /// </summary>
        public class CorrosionAllowanceQValueValidator : IQValueValidator
        {
            /// <summary>
            /// The material is read from this QValue on each Validate call and cast to Material.
            /// </summary>
            private readonly QValue _material;
            private QValue _wallThicknessQValue;
            private readonly QPrecision _precision;

            public CorrosionAllowanceQValueValidator(QValue FlowlineMaterial, QValue wallThicknessQValue)
            {
                _material = FlowlineMaterial;
                _wallThicknessQValue = wallThicknessQValue;
                // Three decimal places are used only to round the limits shown in messages.
                _precision = new QPrecision(QPrecisionType.DecimalPlaces, 3);
            }


            public void Validate(QValueValidatorOptions e)
            {
                if (!e.QValueToValidate.IsNull)
                {
                    var corrAllowance = e.QValueToValidate.ToDouble(QUnitID.Length_Millimetres);
                    var CorrAllowanceUnits = e.QValueToValidate.QUnit;
                    // The wall thickness is read in millimetres on each call, the same unit as the
                    // allowance.
                    var wallThickness = _wallThicknessQValue.ToDouble(QUnitID.Length_Millimetres);
                    var material = (Material)_material.ToInt();

                    // Negative values are critical; zero skips the material checks, which need a
                    // positive value.
                    if (corrAllowance < 0)
                    {
                        e.StatusLevel = QValueStatusLevel.Critical;
                        e.StatusText = "Corrosion allowance must be 0 " + CorrAllowanceUnits.Abbr + " or greater";
                    }
                    else if ((corrAllowance > wallThickness) && _wallThicknessQValue.IsLocked)
                    {
                        // The wall check applies only when the wall thickness value is locked;
                        // with an unlocked 10 mm wall, 12 mm on X65 reaches the carbon steel
                        // checks and gets the 10 mm warning instead.
                        e.StatusLevel = QValueStatusLevel.Critical;
                        e.StatusText = "Corrosion allowance can not be greater than the wall thickness";
                    }
                    else if (corrAllowance > 0)
                    {
                        //Most Carbon Steel linepipe materials and grades: 
                        if (material == Material.CarbonSteelX60 || // all CS grades go here
                            material == Material.CarbonSteelX65 ||
                            material == Material.CarbonSteelX70 ||
                            material == Material.CarbonSteelX80 ||
                            material == Material.CarbonSteelX52)
                        {
                            // Only the five listed carbon steel grades reach these limits: above
                            // 100 mm is critical, above 10 mm and up to 100 mm is a warning, and
                            // 10 mm or less passes.
                            if (corrAllowance > 100)
                            {
                                var MaxCorrTEC = CoreUnitDatabase.Convert(CoreUnitCategoryID.Length, QUnitID.Length_Millimetres, CorrAllowanceUnits.ID, 100.0);
                                e.StatusLevel = QValueStatusLevel.Critical;
                                e.StatusText = "Corrosion allowance must be " + RalnoTo.Questor.Core.Maths.Round(MaxCorrTEC, _precision) + " " + CorrAllowanceUnits.Abbr + " or less";
                            }
                            else if (corrAllowance > 10)
                            {
                                var maxCorrTEC = CoreUnitDatabase.Convert(CoreUnitCategoryID.Length, QUnitID.Length_Millimetres, CorrAllowanceUnits.ID, 10.0);
                                e.StatusLevel = QValueStatusLevel.Warning;
                                e.StatusText = "Corrosion allowance should be " + RalnoTo.Questor.Core.Maths.Round(maxCorrTEC, _precision) + " " + CorrAllowanceUnits.Abbr + " or less";
                            }
                        }
                        else
                        {
                            // Any positive allowance on another material gets a warning, not a
                            // critical status.
                            e.StatusLevel = QValueStatusLevel.Warning;
                            {
                                e.StatusText = "Corrosion allowance is only applicable to carbon steel lines";
                            }
                        }
                    }


                }
            }
        }

        /// <summary>
        /// Checks an onshore fluid temperature in degrees Celsius against absolute limits of -60
        /// and 200, a 2 degC floor when IsWaterTransported holds, and material limits for GRP and
        /// HDPE.
        /// </summary>
        public class OnshoreFluidTemperatureQValueValidator : IQValueValidator
        {
            private QValue _materialQValue;
            private readonly QValue _flowTypeQValue;
            private readonly QPrecision _precision;

            public OnshoreFluidTemperatureQValueValidator(QValue materialQValue, QValue flowTypeQValue)
            {
                _materialQValue = materialQValue;
                _flowTypeQValue = flowTypeQValue;
                _precision = new QPrecision(QPrecisionType.DecimalPlaces, 3);
            }

            public void Validate(QValueValidatorOptions e)
            {
                if (!e.QValueToValidate.IsNull)
                {
                    // Temperatures are compared in degrees Celsius whatever unit was entered.
                    var lineTemp = e.QValueToValidate.ToDouble(QUnitID.Temperature_Degrees_Centigrade);
                    var lineTempUnits = e.QValueToValidate.QUnit;

                    var material = (Material)_materialQValue.ToInt();
                    const double minimumTemp = -60.0; //degC
                    // Order matters: the -60 floor, then the 2 degC water floor, then the upper
                    // and material limits. For example, HDPE at -30 gives the HDPE warning, but
                    // with a Gas or Liquid flow type it gives the critical water message instead.
                    if (lineTemp < minimumTemp)
                    {
                        // The limit is shown in the entered unit, rounded to three decimals.
                        var MinTempTEC = CoreUnitDatabase.Convert(QUnitCategoryID.Temperature, QUnitID.Temperature_Degrees_Centigrade, lineTempUnits.ID, minimumTemp);
                        e.StatusLevel = QValueStatusLevel.Critical;
                        e.StatusText = string.Format("Fluid temperature must be {0} {1} or greater", (Maths.Round(MinTempTEC, _precision)), (lineTempUnits.Abbr));
                    }
                    else if (IsWaterTransported && lineTemp < 2)
                    {
                        var MinTempTEC = CoreUnitDatabase.Convert(QUnitCategoryID.Temperature, QUnitID.Temperature_Degrees_Centigrade, lineTempUnits.ID, 2);
                        e.StatusLevel = QValueStatusLevel.Critical;
                        e.StatusText = string.Format("As this pipeline transports water the temperature must be at least {0} {1}", (Maths.Round(MinTempTEC, _precision)), (lineTempUnits.Abbr));
                    }
                    else
                    {
                        const double maximumTemp = 200.0; //degC
                        // Above 200 is critical for every material and hides the GRP and HDPE
                        // warnings.
                        if (lineTemp > maximumTemp)
                        {
                            var MaxTempTEC = CoreUnitDatabase.Convert(QUnitCategoryID.Temperature, QUnitID.Temperature_Degrees_Centigrade, lineTempUnits.ID, maximumTemp);
                            e.StatusLevel = QValueStatusLevel.Critical;
                            e.StatusText = string.Format("Fluid temperature must be {0} {1} or less", (Maths.Round(MaxTempTEC, _precision)), (lineTempUnits.Abbr));
                        }
                        else if ((lineTemp > 70) && (material == Material.Grp))
                        {
                            // GRP warns above 70; HDPE warns below -20 or above 60; other
                            // materials get no warning within the -60 to 200 range.
                            var MaxTempTEC = CoreUnitDatabase.Convert(QUnitCategoryID.Temperature, QUnitID.Temperature_Degrees_Centigrade, lineTempUnits.ID, 70);
                            e.StatusLevel = QValueStatusLevel.Warning;
                            e.StatusText = string.Format("GRP linepipe is not suitable for fluid temperatures greater than {0} {1}", (Maths.Round(MaxTempTEC, _precision)), (lineTempUnits.Abbr));
                        }
                        else if ((lineTemp < -20) && (material == Material.HDPE))
                        {
                            var MinTempTEC = CoreUnitDatabase.Convert(QUnitCategoryID.Temperature, QUnitID.Temperature_Degrees_Centigrade, lineTempUnits.ID, -20);
                            e.StatusLevel = QValueStatusLevel.Warning;
                            e.StatusText = string.Format("HDPE linepipe is not suitable for fluid temperatures lower than {0} {1}", (Maths.Round(MinTempTEC, _precision)), (lineTempUnits.Abbr));
                        }
                        else if ((lineTemp > 60) && (material == Material.HDPE))
                        {
                            var MaxTempTEC = CoreUnitDatabase.Convert(QUnitCategoryID.Temperature, QUnitID.Temperature_Degrees_Centigrade, lineTempUnits.ID, 60);
                            e.StatusLevel = QValueStatusLevel.Warning;
                            e.StatusText = string.Format("HDPE linepipe is not suitable for fluid temperatures greater than {0} {1}", (Maths.Round(MaxTempTEC, _precision)), (lineTempUnits.Abbr));
                        }
                    }
                }
            }

            /// <summary>
            /// True for the single gas and single-phase liquid flow types.
            /// </summary>
            private bool IsWaterTransported
            {
                get
                {
                    bool result = false;
                    // The flow type is read on each call; only Gas and Liquid give true, and every
                    // other flow type gives false.
                    var flowType = (FlowType)_flowTypeQValue.ToInt();

                    if (flowType == FlowType.Gas || flowType == FlowType.Liquid)
                    {
                        result = true;
                    }

                    return result;
                }
            }
        }

        /// <summary>
        /// Onshore line pressure checks in bar absolute. Only the atmospheric floor is an error; every
        /// upper limit is a warning.
        /// </summary>
        public class OnshoreLinePressureQValueValidator : IQValueValidator
        {
            /// <summary>
            /// Only the material is kept; the limits are constants inside Validate.
            /// </summary>
            public OnshoreLinePressureQValueValidator(QValue materialQValue)
            {
                _material = materialQValue;                  
            }

            public void Validate(QValueValidatorOptions e)
            {
                if (!e.QValueToValidate.IsNull)
                {
                    // Entries in any pressure unit are converted to bar absolute before
                    // comparison.
                    var linePressure = e.QValueToValidate.ToDouble(QUnitID.Pressure_Bars_absolute);
                    var linePressureUnits = e.QValueToValidate.QUnit;
                    var material = (Material)_material.ToInt();

                    // The floor value is 1.01325 bar absolute. Values below it are reported as a
                    // choked line.
                    const double MINIMUM_PRESSURE = 1.01325;
                    if (linePressure < MINIMUM_PRESSURE)
                    {
                        var MinPressureTEC = CoreUnitDatabase.Convert(QUnitCategoryID.Pressure, QUnitID.Pressure_Bars_absolute, linePressureUnits.ID, MINIMUM_PRESSURE);
                        e.StatusLevel = QValueStatusLevel.Critical;
                        e.StatusText = string.Format("Line is choked. Value should be atmospheric pressure {0} {1} or greater", (Maths.Round(MinPressureTEC, _precision)), (linePressureUnits.Abbr));
                    }
                    else
                    {
                        // Material limits are tested before the general 700 bara limit, so GRP
                        // above 30 or HDPE above 16 shows only its material warning; for example,
                        // GRP at 800 bara gives the 30 bara message, while another material at 750
                        // gives the 700 message.
                        const double maximumPressure = 700.0;
                        if ((linePressure > 30) && (material == Material.Grp))
                        {
                            var MaxPressureTEC = CoreUnitDatabase.Convert(QUnitCategoryID.Pressure, QUnitID.Pressure_Bars_absolute, linePressureUnits.ID, 30.0);
                            e.StatusLevel = QValueStatusLevel.Warning;
                            e.StatusText = string.Format("GRP linepipe is not suitable for operating pressures greater than {0} {1}, equivalent to a design pressure of 32 barg (465 psig)", (Maths.Round(MaxPressureTEC, _precision)), (linePressureUnits.Abbr));
                        }
                        else if ((linePressure > 16.0) && (material == Material.HDPE))
                        {
                            var MaxPressureTEC = CoreUnitDatabase.Convert(QUnitCategoryID.Pressure, QUnitID.Pressure_Bars_absolute, linePressureUnits.ID, 16.0);
                            e.StatusLevel = QValueStatusLevel.Warning;
                            e.StatusText = string.Format("HDPE linepipe is not suitable for operating pressures greater than {0} {1}, equivalent to a design pressure of 19 barg (276 psig)", (Maths.Round(MaxPressureTEC, _precision)), (linePressureUnits.Abbr));
                        }
                        else if (linePressure > maximumPressure)
                        {
                            var MaxPressureTEC = CoreUnitDatabase.Convert(QUnitCategoryID.Pressure, QUnitID.Pressure_Bars_absolute, linePressureUnits.ID, maximumPressure);
                            e.StatusLevel = QValueStatusLevel.Warning;
                            e.StatusText = string.Format("Value should be {0} {1} or less", (Maths.Round(MaxPressureTEC, _precision)), (linePressureUnits.Abbr));
                        }
                    }
                }
            }

            private readonly QValue _material;
            /// <summary>
            /// Three decimal places for the limits shown in messages; it is set by its initializer
            /// because the constructor stores only the material.
            /// </summary>
            private readonly QPrecision _precision = new QPrecision(QPrecisionType.DecimalPlaces, 3);
        }
    }
}
