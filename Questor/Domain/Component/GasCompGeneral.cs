/*
 * Sizes a gas compression package: multistage compressor power and discharge temperature, scrubber
 * and cooler weights and footprints, compressor and driver weights, train counts with sparing, and
 * the equipment-list rows. Most inputs and results sit in the shared _qPropTE property bag, so
 * methods pass data through named properties such as "CompressorType",
 * "NumberOfCompressionStages", "NumberOfCompressors" and "DutyPerCompressor" rather than through
 * return values. GasCompressor writes the stage count that the cooler, scrubber validation and
 * equipment-list code read back, so it needs to run before them. SetNumberOfTrainsAndSparing
 * writes the train count and duty percentage that the weight, cost, cooler and electric-load code
 * then read. The offshore or onshore data source is fixed in the constructor and reused by every
 * _dataDiff and Turbine lookup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.Core.Technical.Calculations;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component.EquipmentList;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Base for the gas compression components; the constructor is protected, so only derived types
    /// create instances. Both interface counts are derived from the driver type and the duty
    /// percentage held in _qPropTE.
    /// </summary>
    public class GasCompGeneral : QFieldDevSubComponent, IGasTurbineCount, ICompressorCount
    {
        /// <summary>
        /// Stored as an int in the "CompressorType" property. CompressorTypeSelected rejects any
        /// stored value other than 1 or 2, and GasCompressor replaces such a value with Centrifugal
        /// before it computes anything.
        /// </summary>
        public enum CompressorType
        {
            Centrifugal = 1,
            Reciprocating = 2
        }

        /// <summary>
        /// Chooses the offshore or onshore cost and technical readers once, from isOffshore, and
        /// hands them to DataDifferentiation; the turbine data gets the same flag. The gas-engine
        /// tables and the scrubber K design factor are read through _dataDiff, so they follow this
        /// choice.
        /// </summary>
        protected GasCompGeneral(string Name, ICompAdapter adapter, bool isOffshore)
            : base(Name, adapter)
        {
#pragma warning disable SA1517 // Code should not contain blank lines at start of block

            DBReader costReader;
            DBReader technicalReader;

            if (isOffshore)
            {
                costReader = CostDatabase;
                technicalReader = TechnicalDatabase;
            }
            else
            {
                costReader = CostOnshoreDatabase;
                technicalReader = TechnicalOnshoreDatabase;
            }

            Turbine = new TurbineMechanicalDriveData(isOffshore);
            _dataDiff = new DataDifferentiation(isOffshore, costReader, technicalReader);
        }

        /// <summary>
        /// Choices for the "CompressorType" property. The integer values equal the enum values, so
        /// a stored choice casts straight back in CompressorTypeSelected.
        /// </summary>
        protected static readonly QValueEnumOption[] _enumOptionListCompressorType = new[]
        {
            new QValueEnumOption((int)CompressorType.Centrifugal, "Centrifugal"),
            new QValueEnumOption((int)CompressorType.Reciprocating, "Reciprocating"),
        };

        /// <summary>
        /// Centrifugal machines offer electric or turbine drivers. Reciprocating machines get a
        /// separate list with a gas engine in place of the turbine, matching the separate
        /// "DriverType" and "DriverTypeReciprocating" properties that DriverTypeProperty picks
        /// between.
        /// </summary>
        protected static readonly QValueEnumOption[] _enumOptionListDriverTypeCentrifugal = new[] {
            new QValueEnumOption((int)GasCompression.DriverType.Electric, "Electric"),
            new QValueEnumOption((int)GasCompression.DriverType.Turbine, "Turbine")
        };

        protected static readonly QValueEnumOption[] _enumOptionListDriverTypeReciprocating = new[] {
            new QValueEnumOption((int)GasCompression.DriverType.Electric, "Electric"),
            new QValueEnumOption((int)GasCompression.DriverType.GasEngine, "Gas engine")
        };

        /// <summary>
        /// Turbine catalogue built for the offshore or onshore case. It is queried by "TurbineID"
        /// for set weight, area, cost and power, and for the largest available power when turbine
        /// trains are sized.
        /// </summary>
        protected TurbineMechanicalDriveData Turbine { get; }

        /// <summary>
        /// Time constants for turning daily and hourly flows into per-second flows.
        /// </summary>
        private static class Calculations
        {
            public const double SecondsInDay = 86400.0;
            public const double SecondsInHour = 3600.0;
        }

// Constants to convert units from QEnvironment to Questor.Core:
#pragma warning disable SA1401, SA1649
        protected QUnitID _PressureCalculationUnit = QUnitID.Pressure_Bars_absolute;
        /// <summary>
        /// Units in which this class asks the data sources for values. For example,
        /// _TemperatureCalculationUnit makes the after-cooling temperature lookups return degrees
        /// Celsius, and _PowerCalculationUnit makes PowerRequired return megawatts.
        /// </summary>
        protected QUnitID _GasFlowCalculationUnit = QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day;
        protected QUnitID _TemperatureCalculationUnit = QUnitID.Temperature_Degrees_Centigrade;
        protected QUnitID _PowerCalculationUnit = QUnitID.Mechanical_power_Megawatts;
        /// <summary>
        /// Unit in which CompressorWeight returns table weights and in which ZeroThisComponent
        /// writes its zero weights.
        /// </summary>
        protected QUnitID _WeightCalculationUnit = QUnitID.Mass_Tonnes;
        protected QUnitID _DensityCalculationUnit = QUnitID.Liquid_density_Kilograms_per_cubic_metre;
        protected QUnitID _LengthCalculationUnit = QUnitID.Length_Metres;
#pragma warning restore SA1401, SA1649

        #region Compressor Type
        /// <summary>
        /// Reads the stored integer and accepts only the two enum values. Anything else, such as 0,
        /// throws, so every caller (SelectItemBasedOnCompressorType, DriverTypeProperty, the
        /// remarks text) fails instead of computing with an unknown type.
        /// </summary>
        public CompressorType CompressorTypeSelected
        {
            get
            {
                var compressorType = (CompressorType)_qPropTE["CompressorType"].ToInt();
                switch (compressorType)
                {
                    case CompressorType.Centrifugal:
                    case CompressorType.Reciprocating:
                        return compressorType;

                    default:
                        throw new InvalidOperationException("Unknown compressor type " + compressorType.ToString());
                }
            }
        }

#pragma warning disable SA1311, SA1649
        protected double _TemperatureOut;
#pragma warning restore SA1311, SA1649

        /// <summary>
        /// Holds the offshore or onshore readers chosen in the constructor. It maps generic item
        /// names (the gas engine table, its columns, the scrubber design factor) to the items for
        /// that case.
        /// </summary>
        protected DataDifferentiation _dataDiff;

        /// <summary>
        /// Each compressor type keeps its own driver property, so switching between centrifugal and
        /// reciprocating leaves the other type's driver choice untouched. CompressorDriverType and
        /// the equipment remarks read the driver through this property.
        /// </summary>
        public QValue DriverTypeProperty
        {
            get
            {
                string driverTypeName = SelectItemBasedOnCompressorType(
                    centrifugalItem: "DriverType",
                    reciprocatingItem: "DriverTypeReciprocating");

                return _qPropTE[driverTypeName];
            }
        }
        #endregion

        #region Calculations

        /// <summary>
        /// Picks the post-cooling suction temperature from the global technical data, using a
        /// separate value when gas dewpointing is on. It then runs the staged calculation with that
        /// temperature and returns false if any stage fails.
        /// </summary>
        protected bool GasCompressor(bool GasDewpointing, double FlowRate, double GasMW, double InletPressure, double OutletPressure, double AmbiantTemperature, out double Power, out double TempDischarge)
        {
            double Tsuction;
            //determine temperature after cooling
            double MolWeight = GasMW;
            if (GasDewpointing == false)
            {
                Tsuction = TechnicalGlobalDatabase.GetItem(DataIndices.TechGlobalParaId_PF_Gas_Comp_Temp_After_Cooling, _TemperatureCalculationUnit);
            }
            else
            {
                Tsuction = TechnicalGlobalDatabase.GetItem(DataIndices.TechGlobalParaId_PF_Gas_Comp_Temp_After_Cooling_with_Dewpoint, _TemperatureCalculationUnit);
            }
            return GasCompressor(FlowRate, InletPressure, OutletPressure, MolWeight, Tsuction, AmbiantTemperature, out Power, out TempDischarge);
        }

        /// <summary>
        /// Single-stage centrifugal model. It converts the standard flow to actual m3/s at suction
        /// to look up the polytropic efficiency, iterates the discharge temperature until it
        /// settles, then derives the polytropic head and the power. Bad pressures return a failed
        /// result instead of throwing.
        /// </summary>
        private CompressorOutputs CalculateCompressorCentrifugal(CompressorInputs inputs)
        {
            // A fully idle stage (no pressures and no flow) passes the suction temperature through
            // with zero power and does not count as a failure.
            if (inputs.PressureIn_bara == 0.0 && inputs.PressureOut_bara == 0.0 && inputs.GasFlow_MMsm3day == 0.0)
            {
                return new CompressorOutputs
                {
                    TemperatureOut_degC = inputs.TemperatureIn_degC,
                    PowerRequirement_kW = 0,
                };
            }

            // A negative suction pressure, or a discharge pressure not above suction, marks the
            // stage as failed. GasCompressor then stops and returns false.
            if (inputs.PressureIn_bara < 0.0)
            {
                return new CompressorOutputs
                {
                    TemperatureOut_degC = 0,
                    PowerRequirement_kW = 0,
                    CalculationFailed = true,
                };
            }
            if (inputs.PressureOut_bara <= inputs.PressureIn_bara)
            {
                return new CompressorOutputs
                {
                    TemperatureOut_degC = 0,
                    PowerRequirement_kW = 0,
                    CalculationFailed = true,
                };
            }

            // Suction temperature in kelvin, used in the temperature-rise and head formulas. The
            // compressibility and property calls below take Celsius.
            var inTemp = inputs.TemperatureIn_degC + 273.15;
            double Rp = inputs.PressureOut_bara / inputs.PressureIn_bara; // Compression ratio for one stage
            // Suction compressibility. It is used both in the actual-flow conversion and as half
            // of the mean Z in the head formula.
            double Z1 = GasHCCompressibility.Calculate(
                inputs.MolecularWeight, inputs.TemperatureIn_degC, inputs.PressureIn_bara,
                CompressibilityCalculationType.Density);

            // The standard flow in million sm3/day becomes an actual volume per day at suction
            // conditions. It is then scaled by 1e6 and divided by seconds per day to give m3/s,
            // the unit that indexes the efficiency table.
            double actualFlowRate_m3ps = GasVolumetricFlow.ConvertStandardToActual(
                standardFlowRate: inputs.GasFlow_MMsm3day,
                temperatureC: inputs.TemperatureIn_degC,
                pressureBara: inputs.PressureIn_bara,
                compressibilityFactor: Z1)
                * 1000000.0 / Calculations.SecondsInDay;

            // Mass flow in kg/h from the standard flow and the molecular weight; it multiplies the
            // head in the final power formula.
            var mass_kghr = CompressorCalculations.GasMassFlow_kghr(inputs.GasFlow_MMsm3day, inputs.MolecularWeight);

            //Solve for the polytropic efficiency using a look up:
            var polytropicEfficiency = TechnicalGlobalDatabase.GetItemFromTable<TabCompressors>(
                DataItem.TechGlobalTabCompressors,
                actualFlowRate_m3ps,
                TabCompressors.q_m3s,
                QUnitID.Gas_volume_flow_Cubic_metres_per_second,
                TabCompressors.PolytropicEfficiency_percent,
                QUnitID.Dimensionless_Dimensionless);

            // Determine the polytropic exponent from the adiabatic coefficient and the polytropic efficiency,
            // then compute the Temperature out. Iterate till convergence.
            int iterations = 20;
            // The first guess is 100 degrees above suction. The loop makes at most 21 passes,
            // because the body runs before each of the 20 decrements is tested. It stops early
            // when Maths.Equal reports two successive estimates equal; otherwise the last estimate
            // is kept.
            double TOutIter = inputs.TemperatureIn_degC + 100;
            double TOutOld = TOutIter;

            double k = 0;
            double poly_head = 0;
            do
            {
                TOutOld = TOutIter;
                // Adiabatic coefficient (gamma - 1)/gamma, evaluated between suction and the
                // current discharge guess. Dividing it by the polytropic efficiency gives the
                // polytropic exponent k.
                double adiabaticCoefficient = CompressorCalculations.AdiabaticCoefficient(
                    inputs.MolecularWeight, inputs.PressureIn_bara, inputs.PressureOut_bara,
                    inputs.TemperatureIn_degC, TOutOld);
                k = adiabaticCoefficient / polytropicEfficiency;
                // temp1 divided by temp2 reduces to Rp^k - 1, so the new discharge temperature is
                // suction plus T_in(K) × (Rp^k - 1). Example: a 300 K suction and Rp^k = 1.3 give
                // a rise of 90 degrees.
                double temp1 = Math.Pow(Rp, adiabaticCoefficient) - 1;
                double temp2 = temp1 / (Math.Pow(Rp, k) - 1);
                double temp3 = Math.Abs(inTemp * temp1 / temp2);
                TOutIter = inputs.TemperatureIn_degC + temp3;
                if (Maths.Equal(TOutOld, TOutIter))
                {
                    break;
                }
            } while (iterations-- > 0);

            // Discharge compressibility at the final temperature; the head uses the mean of the
            // suction and discharge Z.
            double Z2 = RalnoTo.Questor.Core.Technical.GasHCCompressibility.Calculate(
                inputs.MolecularWeight, TOutIter, inputs.PressureOut_bara,
                CompressibilityCalculationType.Density);
            double GasConstant = 8.3145; // kJ/kmol k
            // Polytropic head from the mean Z, the gas constant scaled by 1000, the suction
            // temperature in kelvin, the molecular weight and the exponent k.
            poly_head = (Z1 + Z2) / 2 * GasConstant * inTemp * 1000 / (inputs.MolecularWeight * k) * (Math.Pow(Rp, k) - 1);

            // Power is mass flow times head over efficiency, divided by 1000 and by seconds per
            // hour. A further term, that result raised to 0.4, is then added: a result of 10
            // becomes about 10 + 2.51 = 12.51.
            var powerRequirement_MW = mass_kghr * poly_head / (polytropicEfficiency * 1000 * Calculations.SecondsInHour);
            var costFactorRatio_percent = Math.Pow(powerRequirement_MW, 0.4);
            var Power = (powerRequirement_MW + costFactorRatio_percent);
            var TempDischarge = TOutIter;

            return new CompressorOutputs
            {
                TemperatureOut_degC = TempDischarge,
                PowerRequirement_kW = Power,
            };
        }

        /// <summary>
        /// Multiplier applied to the summed stage power at the end of GasCompressor. It is 1.0
        /// here, and derived components can override it.
        /// </summary>
        protected virtual double CompressionPowerFactor => 1.0;

        /// <summary>
        /// Unit power table for reciprocating machines: seven rows, one per adiabatic index in
        /// AdiabaticIndices, each holding eleven values lined up with CompressionRatios.
        /// </summary>
        private static class ReciprocatingCompressorUnitPower
        {
            private static readonly double[] AdiabaticIndices = new[] { 1.1, 1.2, 1.3, 1.4, 1.5, 1.6, 1.7 };

            private static readonly double[] CompressionRatios = new[] { 1.1, 1.5, 2.0, 2.5, 3.0, 3.5, 4.0, 4.5, 5.0, 5.5, 6.0 };

            /// <summary>
            /// Row order must match AdiabaticIndices and column order must match CompressionRatios.
            /// Adding a ratio means adding a value to every row; adding an index means adding a
            /// whole row.
            /// </summary>
            private static readonly double[][] Powers_Wperm3perHour = new[] {
                new[] { 6.0, 16.0, 25.5, 32.8, 39.2, 44.6, 49.3, 53.6, 57.5, 61.0, 64.4 },
                new[] { 6.0, 16.24, 26.05, 34.0, 40.9, 46.8, 52.1, 56.9, 61.3, 65.3, 69.1 },
                new[] { 6.0, 16.48, 26.59, 35.0, 42.4, 48.8, 54.6, 59.8, 64.6, 69.2, 73.5 },
                new[] { 6.0, 16.71, 27.12, 36.0, 43.8, 50.6, 56.9, 62.5, 67.8, 72.7, 77.4 },
                new[] { 6.0, 16.94, 27.65, 36.9, 45.0, 52.2, 58.9, 65.0, 70.7, 76.0, 81.1 },
                new[] { 6.0, 17.17, 28.18, 37.6, 46.1, 53.7, 60.8, 67.2, 73.3, 79.1, 84.5 },
                new[] { 6.0, 17.4, 28.7, 38.3, 47.1, 55.0, 62.4, 69.3, 75.7, 81.9, 87.7 },
            };

            /// <summary>
            /// Two-way interpolation: the compression ratio runs along the columns and the
            /// adiabatic index along the rows.
            /// </summary>
            public static double LookupPower_Wperm3perHour(double compressionRatio, double adiabaticIndex)
            {
                return Interpolation.TwoDimensional(compressionRatio, CompressionRatios, adiabaticIndex, AdiabaticIndices, Powers_Wperm3perHour);
            }
        }

        /// <summary>
        /// Single-stage reciprocating model with the same guards and the same iteration limit as
        /// the centrifugal case. The returned power is the table-based shaft power from the last
        /// pass. The isentropic power serves only to update the discharge temperature.
        /// </summary>
        private CompressorOutputs CalculateCompressorReciprocating(CompressorInputs inputs)
        {
            if (inputs.PressureIn_bara == 0.0 && inputs.PressureOut_bara == 0.0 && inputs.GasFlow_MMsm3day == 0.0)
            {
                return new CompressorOutputs
                {
                    TemperatureOut_degC = inputs.TemperatureIn_degC,
                    PowerRequirement_kW = 0,
                };
            }

            if (inputs.PressureIn_bara < 0.0)
            {
                return new CompressorOutputs
                {
                    TemperatureOut_degC = 0,
                    PowerRequirement_kW = 0,
                    CalculationFailed = true,
                };
            }
            if (inputs.PressureOut_bara <= inputs.PressureIn_bara)
            {
                return new CompressorOutputs
                {
                    TemperatureOut_degC = 0,
                    PowerRequirement_kW = 0,
                    CalculationFailed = true,
                };
            }

            var inTemp = inputs.TemperatureIn_degC + 273.15;
            double Rp = inputs.PressureOut_bara / inputs.PressureIn_bara; // Compression ratio for one stage

            // Suction compressibility, averaged with the discharge value on every pass.
            double Z1 = GasHCCompressibility.Calculate(
                inputs.MolecularWeight,
                inputs.TemperatureIn_degC, inputs.PressureIn_bara,
                CompressibilityCalculationType.Density);

            var mass_kghr = CompressorCalculations.GasMassFlow_kghr(inputs.GasFlow_MMsm3day, inputs.MolecularWeight);

            //determine temperature out
            int iterations = 20;
            // Same first guess and pass limit as the centrifugal loop: at most 21 passes, stopping
            // early when two successive discharge temperatures are equal by Maths.Equal.
            double TOutOld = inputs.TemperatureIn_degC + 100;
            double TOutIter;

            double powerPerUnitFlow_Wm3hr;
            double shaftPower_MW;

            do
            {
                TOutIter = TOutOld;

                // Adiabatic index between suction and the current discharge guess. It selects the
                // table row and also gives the exponent k.
                var adiabaticIndex = CompressorCalculations.AdiabaticIndex(
                    inputs.MolecularWeight,
                    inputs.PressureIn_bara, inputs.PressureOut_bara,
                    inputs.TemperatureIn_degC, TOutIter);

                double k = CompressorCalculations.AdiabaticCoefficient(adiabaticIndex);
                double Z2 = GasHCCompressibility.Calculate(
                    inputs.MolecularWeight, TOutIter, inputs.PressureOut_bara,
                    CompressibilityCalculationType.Density);

                //calculate power
                double GasConst = 8314 / inputs.MolecularWeight;   //J/kg.K
                double avgCompressibility = (Z1 + Z2) / 2;

                // The unit power is calculated using the correlations presented in the 22nd edition
                // of the Engineering Data Book, volume 1, page 7-21. The specifics of these correlations
                // have not been published, but we can get reasonable approximations by looking up the
                // isentropic power in figure 7-23.
                powerPerUnitFlow_Wm3hr = ReciprocatingCompressorUnitPower.LookupPower_Wperm3perHour(Rp, adiabaticIndex);

                // Hourly standard flow: the MMsm3/day input is converted to million standard cubic
                // feet per hour and multiplied by SecondsInHour.
                var millionCubicFeetPerHour = Calculations.SecondsInHour * CoreUnitDatabase.Convert(QUnitCategoryID.GasStandardFlow, QUnitID.Gas_standard_flow_Million_standard_cubic_metres_per_day, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_hour, inputs.GasFlow_MMsm3day);
                // The table unit power is scaled by the suction temperature over the fixed 288.73
                // divisor, by the mean compressibility and by the flow above, then divided by
                // 1000.
                shaftPower_MW = powerPerUnitFlow_Wm3hr * inTemp / 288.73 * avgCompressibility * millionCubicFeetPerHour / 1000.0;

                // Isentropic power per unit mass, from the specific gas constant 8314/MW, the mean
                // Z, the suction temperature in kelvin and k. Its ratio to the shaft power drives
                // the temperature update below.
                var isentropicPower = GasConst * avgCompressibility * inTemp / k * (Math.Pow(Rp, k) - 1);
                double powerRequirement_MW = mass_kghr / 3600.0 * isentropicPower / 1000.0 / shaftPower_MW;

                var TempToPutIn = Math.Pow(Rp, k) - 1;
                // The discharge estimate is suction plus |T_in(K) × (Rp^k - 1)| divided by the
                // ratio above. A higher shaft power relative to the isentropic power therefore
                // gives a larger temperature rise.
                var temp2 = Math.Abs(inTemp * TempToPutIn / powerRequirement_MW);
                TOutOld = inputs.TemperatureIn_degC + temp2;

                if (Maths.Equal(TOutIter, TOutOld))
                {
                    break;
                }
            } while (iterations-- > 0);

            // After the loop, TOutOld holds the newest estimate.
            double TempDischarge = TOutOld;
            return new CompressorOutputs
            {
                TemperatureOut_degC = TempDischarge,
                PowerRequirement_kW = shaftPower_MW,
            };
        }

        /// <summary>
        /// Thermodynamic helpers shared by the two compressor models.
        /// </summary>
        private static class CompressorCalculations
        {
            /// <summary>
            /// kg/h from MMsm3/day: multiplying by 1e6 and dividing by 24 gives standard cubic
            /// metres per hour. That is then multiplied by the molecular weight and divided by the
            /// fixed 23.646 factor.
            /// </summary>
            public static double GasMassFlow_kghr(double gasFlow_MMsm3day, double molecularWeight)
            {
                return gasFlow_MMsm3day * 1000000.0 / 24 * molecularWeight / 23.646;
            }

            /// <summary>
            /// Cp/Cv ratio. Cp comes from GasHCSpecificHeat at the mean temperature and the
            /// discharge pressure, and Cv is Cp minus 8.314/MW. For light gases (MW below 20) above
            /// the suction-pressure threshold, Cv is raised linearly with suction pressure, which
            /// lowers the ratio.
            /// </summary>
            public static double AdiabaticIndex(double molecularWeight, double pressureIn_bara, double pressureOut_bara, double temperatureIn_degC, double temperatureOut_degC)
            {
                var averageTemperature = (temperatureIn_degC + temperatureOut_degC) / 2d;
                double CP3 = GasHCSpecificHeat.SpecificHeatCapacityCalculate(
                    molecularWeight, averageTemperature, pressureOut_bara);
                // A 1000 cancels out in the fraction CP3 over Cv
                CP3 /= 1000.0;
                double Cv = CP3 - 8.314 / molecularWeight;
                //Adjust Cv for high pressure to take Cp/Cv >= 1.27
                if (molecularWeight < 20 && pressureIn_bara > 68.02721088435375)
                {
                    Cv += 0.05 * ((pressureIn_bara - 68.02721088435375) / 34.013605442176875);
                }
                return CP3 / Cv;
            }

            public static double AdiabaticCoefficient(double molecularWeight, double pressureIn_bara, double pressureOut_bara, double temperatureIn_degC, double temperatureOut_degC)
            {
                return AdiabaticCoefficient(
                    AdiabaticIndex(molecularWeight, pressureIn_bara, pressureOut_bara, temperatureIn_degC, temperatureOut_degC));
            }

            /// <summary>
            /// Computes (gamma - 1)/gamma: a gamma of 1.3 gives 0.3/1.3 ≈ 0.2308. The centrifugal
            /// model divides this by the efficiency, while the reciprocating model uses it directly
            /// as k.
            /// </summary>
            public static double AdiabaticCoefficient(double adiabaticIndex)
            {
                return (adiabaticIndex - 1) / adiabaticIndex;
            }
        }

        /// <summary>
        /// Per-stage inputs built by GasCompressor: pressures in bara, suction temperature in
        /// Celsius, flow in million standard cubic metres per day.
        /// </summary>
        private struct CompressorInputs
        {
            public double MolecularWeight;
            public double PressureIn_bara;
            public double PressureOut_bara;
            public double TemperatureIn_degC;
            public double GasFlow_MMsm3day;
        }

        /// <summary>
        /// Per-stage result. CalculationFailed is set only by the pressure guards, and then
        /// temperature and power are zero.
        /// </summary>
        private struct CompressorOutputs
        {
            public double TemperatureOut_degC;
            public double PowerRequirement_kW;
            public bool CalculationFailed;
        }

        /// <summary>
        /// Splits the overall pressure ratio into equal stages, runs the selected compressor model
        /// for each stage and sums the stage powers. On a failed stage it returns false with Power
        /// still zero and TempDischarge holding the previous stage's outlet, or zero for the first
        /// stage. On success, TempDischarge is the last stage's outlet temperature.
        /// </summary>
        protected bool GasCompressor(double FlowRate, double InletPressure, double OutletPressure, double MolWeight, double SuctionTemperature, double AmbiantTemperature,
                                   out double Power, out double TempDischarge)
        {
            long i;
            double powerWatts = 0;
            double powerOneStage = 0;
            double Rp = 0;

            Power = 0.0;
            TempDischarge = 0.0;

            // CompressorType defaults to Centrifugal before the stage loop only when no known type
            // is set, so the switch below follows the selected compressor type.
            var currentCompressorType = (CompressorType)_qPropTE["CompressorType"].ToInt();
            if (currentCompressorType != CompressorType.Centrifugal && currentCompressorType != CompressorType.Reciprocating)
            {
                _qPropTE["CompressorType"].Parse((int)CompressorType.Centrifugal);
            }

            // The stage count is written back to the property only for a positive flow, so the
            // later cooler, scrubber and equipment-list code reads the same count. With no flow
            // the property is cleared, and the count read below comes from that cleared value.
            if (FlowRate > 0)
            {
                double MaximumCompressionRatioPerStage = 3;
                // Example: 10 to 90 bara is a ratio of 9, and log 9 / log 3 = 2, so two stages.
                var stages = CalculateNumberOfCompressionStages(InletPressure, OutletPressure, MaximumCompressionRatioPerStage);
                _qPropTE["NumberOfCompressionStages"].Parse(stages);
            }
            else
            {
                _qPropTE["NumberOfCompressionStages"].ResetToNull();
            }
            var NumberOfCompressionStages = _qPropTE["NumberOfCompressionStages"].ToInt();

            // Equal per-stage ratio, the n-th root of the overall ratio. For 10 to 90 bara in two
            // stages Rp = 3, so stage 1 runs from 10 to 30 bara and stage 2 from 30 to 90.
            Rp = Math.Pow(OutletPressure / InletPressure, 1.0 / NumberOfCompressionStages);
            powerWatts = 0;
            for (i = 1; i <= NumberOfCompressionStages; i++)
            {
                double PressureIn = InletPressure * Math.Pow(Rp, i - 1);
                double PressureOut = InletPressure * Math.Pow(Rp, i);

                // Every stage sees the full flow. The value is only converted from MMscfd to
                // MMsm3/day for the stage model.
                double MMscfdFlow = FlowRate;

                // Estimate the gas flow through the stage.
                var actualFlowRate_Accf = CoreUnitDatabase.Convert(QUnitCategoryID.GasStandardFlow, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day, QUnitID.Gas_standard_flow_Million_standard_cubic_metres_per_day, MMscfdFlow);

                var inputs = new CompressorInputs
                {
                    MolecularWeight = MolWeight,
                    PressureIn_bara = PressureIn,
                    PressureOut_bara = PressureOut,
                    TemperatureIn_degC = SuctionTemperature,
                    GasFlow_MMsm3day = actualFlowRate_Accf,
                };

                CompressorOutputs outputs;
                switch (CompressorTypeSelected)
                {
                    case CompressorType.Centrifugal:
                        outputs = CalculateCompressorCentrifugal(inputs);
                        break;

                    case CompressorType.Reciprocating:
                        outputs = CalculateCompressorReciprocating(inputs);
                        break;

                    default:
                        throw new InvalidOperationException("Unknown compressor type detected.");
                }

                // One failed stage abandons the whole calculation; no partial power is returned.
                if (outputs.CalculationFailed)
                {
                    return false;
                }

                //Convert to MW and sum them
                powerOneStage = outputs.PowerRequirement_kW / 1000;
                // Overwritten on each stage, so only the last stage's outlet temperature remains.
                TempDischarge = outputs.TemperatureOut_degC;
                powerWatts += powerOneStage;

                // Stages after the first take gas at the post-cooling temperature. This is always
                // the non-dewpointing value, whatever suction temperature the first stage used.
                SuctionTemperature = TechnicalGlobalDatabase.GetItem(DataIndices.TechGlobalParaId_PF_Gas_Comp_Temp_After_Cooling, _TemperatureCalculationUnit);
            }

            // Now set the outputs:
            Power = powerWatts * CompressionPowerFactor;

            return true;
        }

        /// <summary>
        /// Number of stages needed so that no stage exceeds the maximum ratio, clamped to 1..4. A
        /// ratio of 100 gives log 100 / log 3 ≈ 4.19, which is capped at 4. A ratio of 1 or less
        /// gives a non-positive log and falls back to 1.
        /// </summary>
        private int CalculateNumberOfCompressionStages(double pressureIn, double pressureOut, double maximumCompressionRatioPerStage)
        {
            return (int)Math.Min(
                Math.Max(
                    Maths.RoundUp(Math.Log(pressureOut / pressureIn) / Math.Log(maximumCompressionRatioPerStage)),
                    1),
                4);
        }

        /// <summary>
        /// Sums the compressor, scrubber, shell-and-tube cooler and fin-fan cooler weights, each
        /// converted to the requested unit.
        /// </summary>
        protected double CalculateTotalWeight(QUnitID qunid)
        {
            var compressorWeight = _qPropTE["CompressorWeight"];
            var scrubbersWeight = _qPropTE["ScrubbersWeight"];
            var coolersWeight = _qPropTE["CoolersWeight"];
            var coolersACHEWeight = _qPropTE["CoolersACHEWeight"];

            return compressorWeight.ToDouble(qunid)
                + scrubbersWeight.ToDouble(qunid)
                + coolersWeight.ToDouble(qunid)
                + coolersACHEWeight.ToDouble(qunid);
        }

        #region HeatExchanger
        /// <param name="enthalpyJPerKg">Kj/kg</param>
        /// <param name="flowRateMMscfd">MMscfd</param>
        /// <param name="gasMW">kg/kmol</param>
        protected double CalculateDuty(double enthalpyJPerKg, double flowRateMMscfd, double gasMW)
        {
            double lbPerScf;
            double kgPerSec;
            double CalculatedCoolingDuty;

            // Mass per standard cubic foot from the molecular weight and fixed factors; the next
            // line turns MMscfd into kg/s.
            lbPerScf = gasMW / 379.5 * 0.4536;
            kgPerSec = flowRateMMscfd * lbPerScf * 1000000.0 / 86400.0; //convert this to kg/s

            // Duty is the enthalpy input times the mass rate. Any negative product, which comes
            // from a negative enthalpy input, becomes zero.
            CalculatedCoolingDuty = enthalpyJPerKg * kgPerSec;
            if (CalculatedCoolingDuty < 0)
            {
                return 0;
            }
            else
            {
                return CalculatedCoolingDuty;
            }
        }
        #endregion

        #region Scrubber
        /// <summary>
        /// Sizes the scrubbers of one train at a representative pressure. It returns zero weight
        /// and zero area when there is no flow or no pressure rise. Otherwise it calls
        /// ScrubberSizeTe at the post-cooling temperature, using the dewpointing variant when
        /// requested.
        /// </summary>
        protected double CalculateOneScrubberWeightAndArea(
            bool gasDewpointing,
            double flowRatePerTrain_MMscf_per_day,
            double pressureSuction_bara,
            double pressureDischarge_bara,
            double numberOfCompressionStages,
            double GasMoleWeight,
            out double oneScrubberArea_m2)
        {
            double scrubbersWeight_Te = 0;
            double pressure = 0;

            double temperature;
            if (gasDewpointing)
            {
                temperature = TechnicalGlobalDatabase.GetItem(
                    DataIndices.TechGlobalParaId_PF_Gas_Comp_Temp_After_Cooling_with_Dewpoint,
                    QUnitID.Temperature_Degrees_Centigrade);
            }
            else
            {
                temperature = TechnicalGlobalDatabase.GetItem(
                    DataIndices.TechGlobalParaId_PF_Gas_Comp_Temp_After_Cooling,
                    QUnitID.Temperature_Degrees_Centigrade);
            }

            oneScrubberArea_m2 = 0;
            if (flowRatePerTrain_MMscf_per_day > 0 && pressureDischarge_bara > pressureSuction_bara)
            {
                // Average of the suction pressure and the suction pressure of the last stage
                double RpOneStage = Math.Pow(pressureDischarge_bara / pressureSuction_bara, 1d / numberOfCompressionStages);
                // Example: 10 to 90 bara over 2 stages gives RpOneStage = 3 and a pressure of 10 ×
                // (1 + 3) / 2 = 20 bara. That is the mean of the first-stage and last-stage
                // suction pressures.
                pressure = pressureSuction_bara * (1d + Math.Pow(RpOneStage, numberOfCompressionStages - 1d)) / 2d;
                scrubbersWeight_Te = ScrubberSizeTe(flowRatePerTrain_MMscf_per_day, temperature, pressure, GasMoleWeight, out oneScrubberArea_m2);
            }
            return scrubbersWeight_Te;
        }

        /// <summary>
        /// Sizes scrubbers from a maximum gas velocity. It counts the scrubbers so that none needs
        /// more than 6 ft diameter, sizes diameter and length, then estimates the shell weight from
        /// a design-pressure wall thickness. A non-positive flow or pressure gives zero weight and
        /// area.
        /// </summary>
        protected double ScrubberSizeTe(double Flowrate_MMScfd, double Temperature_degC, double Pressure_bara, double MolWeight, out double ScrubberArea_m2)
        {
            if (Flowrate_MMScfd <= 0 || Pressure_bara <= 0)
            {
                ScrubberArea_m2 = 0;
                return 0;
            }

            // Design inputs come from the global technical data, in the US units that the formulas
            // below use.
            double LiquidDensity_lbft3 = TechnicalGlobalDatabase.GetItem(DataIndices.TechGlobalParaId_PF_Scrubber_Liquid_Density, QUnitID.Liquid_density_Pounds_per_cubic_foot);
            double CorrosionAllowance_in = TechnicalGlobalDatabase.GetItem(DataIndices.TechGlobalParaId_PF_Corrosion_Allowance, QUnitID.Length_Inches);
            double DesignPressureFactor = TechnicalGlobalDatabase.GetItem(DataIndices.TechGlobalParaId_PF_Design_Pressure_Factor, QUnitID.Dimensionless_Dimensionless);
            double MinimumDesignPressure_psig = TechnicalGlobalDatabase.GetItem(DataIndices.TechGlobalParaId_PF_Minimum_Design_Pressure, QUnitID.Design_pressure_Pounds_per_square_inch_gauge);
            double MinimumDiameter_ft = TechnicalGlobalDatabase.GetItem(DataIndices.TechGlobalParaId_PF_Scrubber_Minimum_Diameter, QUnitID.Length_Feet);
            double MinimumLength_ft = TechnicalGlobalDatabase.GetItem(DataIndices.TechGlobalParaId_PF_Scrubber_Minimum_Length, QUnitID.Length_Feet);
            double AllowableStress_psig = TechnicalGlobalDatabase.GetItem(DataIndices.TechGlobalParaId_PF_Allowable_Stress, QUnitID.Design_pressure_Pounds_per_square_inch_gauge);
            double JointEfficiency = TechnicalGlobalDatabase.GetItem(DataIndices.TechGlobalParaId_PF_Joint_Efficiency, QUnitID.Dimensionless_Dimensionless);
            double SteelDensity_lbft3 = TechnicalGlobalDatabase.GetItem(DataIndices.TechGlobalParaId_PF_Steel_Density, QUnitID.Liquid_density_Pounds_per_cubic_foot);
            double WeightFactor = TechnicalGlobalDatabase.GetItem(DataIndices.TechGlobalParaId_PF_Vessel_Weight_Factor, QUnitID.Dimensionless_Dimensionless);
            double LengthDiameterRatio = TechnicalGlobalDatabase.GetItem(DataIndices.TechGlobalParaId_PF_Scrubber_Length_Diameter_Ratio, QUnitID.Dimensionless_Dimensionless);

            double psiPerBar = CoreUnitDatabase.Convert(QUnitCategoryID.Pressure, QUnitID.Pressure_Bars_absolute, QUnitID.Pressure_Pounds_per_square_inch_absolute, 1.0);
            // Gauge and absolute pressures in psi, using the psi-per-bar factor obtained by
            // converting 1 bar absolute.
            double Pressure_psig = Pressure.ConvertBaraToBarg(Pressure_bara) * psiPerBar;
            double Pressure_psia = Pressure_bara * psiPerBar;
            double CorrosionAllowance_ft = CorrosionAllowance_in / 12.0;

            double GasDensity_kgm3 = GasHCDensity.Calculate(MolWeight, Temperature_degC, Pressure_bara, CompressibilityCalculationType.Density);
            // Actual gas flow at scrubber conditions: the per-day result is scaled by 1e6 and
            // divided by seconds per day.
            double ActualGasFlow_ft3ps = GasVolumetricFlow.ConvertStandardToActual(Flowrate_MMScfd, Temperature_degC, Pressure_bara, MolWeight, CompressibilityCalculationType.Density)
                * 1000000.0 / Calculations.SecondsInDay;
            double GasDensity_lbft3 = GasDensity_kgm3 / 16.018;

            // The K design factor differs offshore and onshore, so it comes from the reader chosen
            // in the constructor rather than from the global data.
            DataItem designFactorItem = _dataDiff.GasCompDataItem(DataDifferentiation.GasCompItem.K_Scrubber_design_factor);
            double DesignFactorK_fts = _dataDiff.TechReader.GetItem(designFactorItem, QUnitID.Length_Feet);
            // Quadratic pressure correction, as a fraction: at 1000 psia it is (20 - 50 + 100)/100
            // = 0.70.
            double PressureCorrection = (2e-05 * Math.Pow(Pressure_psia, 2) - 0.05 * Pressure_psia + 100) / 100;
            double DemisterFactor = 0.7;
            // The allowed velocity grows with the liquid-to-gas density contrast through the
            // square-root term. It is reduced by the pressure correction and by the fixed 0.7
            // demister factor.
            double MaximumVelocity_fts = DesignFactorK_fts * PressureCorrection * DemisterFactor
                * Math.Pow((LiquidDensity_lbft3 - GasDensity_lbft3) / GasDensity_lbft3, 0.5);

            // Number of scrubbers needed when none exceeds a diameter of 6 ft
            int NumberOfScrubbers = Math.Max((int)Maths.RoundUp(ActualGasFlow_ft3ps * 4 / (Math.Pow(6, 2) * Math.PI * MaximumVelocity_fts), 0), 0);

            double ScrubberDiameter_ft;
            double ScrubberLength_ft;
            // A count of zero leaves diameter and length at zero, so wall area, weight and
            // footprint all come out zero.
            if (NumberOfScrubbers < 1)
            {
                ScrubberDiameter_ft = 0;
                ScrubberLength_ft = 0;
            }
            else
            {
                // The flow is shared equally over the scrubbers, with area = flow / velocity, and
                // the diameter never goes below the minimum. The length follows from the
                // length/diameter ratio and never goes below the minimum length.
                ScrubberDiameter_ft = Math.Max(Math.Pow(ActualGasFlow_ft3ps / NumberOfScrubbers * 4 / (Math.PI * MaximumVelocity_fts), 0.5), MinimumDiameter_ft);
                ScrubberLength_ft = Math.Max(LengthDiameterRatio * ScrubberDiameter_ft, MinimumLength_ft);
            }

            // Design pressure is 1.5 times the factor times the operating gauge pressure, with a
            // floor at the minimum design pressure.
            double DesignPressure_psig = Math.Max(1.5 * DesignPressureFactor * Pressure_psig, MinimumDesignPressure_psig);
            // Thin-shell wall thickness plus the corrosion allowance. The 0.6 term shrinks the
            // denominator as design pressure rises, so thickness grows faster than linearly.
            double WallThickness_ft = DesignPressure_psig * ScrubberDiameter_ft / (2 * (AllowableStress_psig * JointEfficiency - 0.6 * DesignPressure_psig)) + CorrosionAllowance_ft;
            double ShellArea_ft2 = Math.PI * ScrubberDiameter_ft * (ScrubberLength_ft + 0.8 * ScrubberDiameter_ft);
            // Shell area (length plus 0.8 diameter) times thickness times steel density gives
            // pounds. Dividing by 2000 and multiplying by the scrubber count gives US tons for all
            // scrubbers.
            double Weight_ton = WeightFactor * ShellArea_ft2 * WallThickness_ft * SteelDensity_lbft3 / 2000 * NumberOfScrubbers;
            double Weight_Te = CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_US_Tons, QUnitID.Mass_Kilograms, Weight_ton);
            double ScrubberDiameter_m = CoreUnitDatabase.Convert(CoreUnitCategoryID.Length, QUnitID.Length_Feet, QUnitID.Length_Metres, ScrubberDiameter_ft);

            // The footprint is a square with side equal to the diameter plus 2 m, per scrubber:
            // one 1 m scrubber gives 9 m2, two give 18 m2.
            ScrubberArea_m2 = Math.Pow(ScrubberDiameter_m + 2, 2) * NumberOfScrubbers;
            return Weight_Te;
        }

        #endregion
        #endregion

        #region Equipment List

        /// <summary>
        /// Gathers power, driver type, train count and duty percentage from the properties. It
        /// passes trains × percent / 100 as the sparing argument; for example, 3 trains at 33% pass
        /// 0.99.
        /// </summary>
        protected double CalculateCompressorsWeight()
        {
            double PowerRequired = this.PowerRequired;
            GasCompression.DriverType DriverType = CompressorDriverType;
            double Sparing = TrainPercentage;
            int NumberOfCompressors = NumberOfTrains;
            double trains = NumberOfCompressors * Sparing / 100;
            int TurbineID = _qPropTE["TurbineID"].ToInt();

            return CompressorWeight(DriverType, NumberOfCompressors, trains, PowerRequired, TurbineID);
        }

        /// <summary>
        /// Calculate the weight of the compressors to be used in gas injection or export or lift.
        /// </summary>
        private double CompressorWeight(GasCompression.DriverType DriverType, int NumberOfDrivers, double Sparing, double PowerRequired, int TurbineID)
        {
            double TotalWeight;

            // Looks up the weight of one compressor set for the driver type; the total is
            // multiplied by the driver count at the end.
            switch (DriverType)
            {
                case GasCompression.DriverType.Electric:
                    var tableToSelect = GetElectricCompressorGlobalTechTable();
                    double powerMWPerDriver = 0;
                    if (NumberOfDrivers > 0)
                    {
                        // Sparing here is count × percent / 100, so dividing by the count leaves
                        // power × percent / 100. Example: 30 MW at 33% gives 9.9 MW per driver.
                        powerMWPerDriver = PowerRequired * (Sparing / NumberOfDrivers);
                    }

                    TotalWeight = TechnicalGlobalDatabase.GetItemFromTable<TabElectricComp>(
                        tableToSelect,
                        powerMWPerDriver,
                        TabElectricComp.Power,
                        QUnitID.Mechanical_power_Megawatts,
                        TabElectricComp.Weight,
                        _WeightCalculationUnit);
                    break;

                case GasCompression.DriverType.Turbine:
                    // Turbine sets are looked up by catalogue id, whatever power is required.
                    TotalWeight = Turbine.GetCompressorSetWeight(TurbineID, _WeightCalculationUnit);
                    break;

                case GasCompression.DriverType.GasEngine:
                    var genSetDataItem = _dataDiff.GasCompDataItem(DataDifferentiation.GasCompItem.GasEngines);
                    var powerColumn = _dataDiff.ColumnItem(DataDifferentiation.GasEngineTable.IsoPowerRating);
                    var weightColumn = _dataDiff.ColumnItem(DataDifferentiation.GasEngineTable.GenSetWeight);
                    // Gas-engine sets are looked up in the cost reader's table by per-train power.
                    // This uses TrainPercentage directly rather than the Sparing argument.
                    double powerPerTrain = PowerRequired * (TrainPercentage / 100.0);
                    TotalWeight = _dataDiff.CostReader.GetItemFromTable<int>(
                            genSetDataItem,
                            powerPerTrain,   // X-axis: Value to lookup in power vs generating-set weight table.
                            powerColumn,     // X-axis column reference.
                            QUnitID.Mechanical_power_Megawatts,      // X-axis units.
                            weightColumn,    // Y-axis column reference.
                            _WeightCalculationUnit);
                    break;

                default:
                    throw new ArgumentOutOfRangeException(
                        "DriverNumber",
                        DriverType,
                        "Driver type unrecognised in CompressorWeight calcaulation.");
            }

            // Each driver type yields a per-set weight, multiplied here by the driver count passed
            // in. When called from CalculateCompressorsWeight, that count includes spares.
            return TotalWeight * NumberOfDrivers;
        }

        /// <summary>
        /// Electric compressor table (power against weight and area) for the selected compressor
        /// type; an unknown type throws.
        /// </summary>
        private DataItem GetElectricCompressorGlobalTechTable()
        {
            return SelectItemBasedOnCompressorType(
                DataItem.TechGlobalTabGasPropsElectricCompressorCentrifugal,
                DataItem.TechGlobalTabGasPropsElectricCompressorReciprocating);
        }

        /// <summary>
        /// Calculates the number of trains and sparing as integers, with multiple checks and obtains the train percentage, such that the compressors
        /// have roughly equal sizes.
        /// </summary>
        protected void SetNumberOfTrainsAndSparing(double PowerRequiredMW, double CapacityMMscfd, int NumberOfSpares)
        {
            // The train count is the larger of the count needed for power and the count needed for
            // capacity at 500 MMscfd per train, capped at maxTrainCount. Example: 30 MW at 10 MW
            // per train gives (int)(3 + 1) = 4, and 600 MMscfd gives (int)(1.2 + 1) = 2, so 4
            // trains under a cap of 8. An exact multiple still adds one: 20 MW at 10 MW gives 3.
            int GetTrainCount(double maxPowerPerTrain_MW, int maxTrainCount)
            {
                // Based on the rules set in 1.5.3 in Facility Masterfile (New.xls) Rev04
                int maxPowerToAchieveTrainCount = (int)(PowerRequiredMW / maxPowerPerTrain_MW + 1.0);
                int maxCapacityToAchieveTrainCount = (int)(CapacityMMscfd / 500.00 + 1);

                return Math.Min(
                    Math.Max(maxPowerToAchieveTrainCount, maxCapacityToAchieveTrainCount),
                    maxTrainCount);
            }

            // Gas-engine drives match neither case below, so they keep one duty train before
            // spares are added.
            int NumberOfTrains = 1;
            switch (CompressorDriverType)
            {
                case GasCompression.DriverType.Electric:
                    double maxPowerPerTrain_MW;
                    //Maximum electric centrifugal motor rating in Megawatt
                    double MaxSetPowerMW = PowerRequired;
                    // The band is chosen from the PowerRequired property, while GetTrainCount
                    // divides the PowerRequiredMW argument. The per-train motor limit steps up
                    // from 4.001 MW below 10 MW to 25 MW at 65 MW and above.
                    if (MaxSetPowerMW < 10.0)
                    {
                        maxPowerPerTrain_MW = 4.001;
                    }
                    else if (10.0 <= MaxSetPowerMW && MaxSetPowerMW < 24.0)
                    {
                        maxPowerPerTrain_MW = 8.0;
                    }
                    else if (24.0 <= MaxSetPowerMW && MaxSetPowerMW < 40.0)
                    {
                        maxPowerPerTrain_MW = 10.0;
                    }
                    else if (40.0 <= MaxSetPowerMW && MaxSetPowerMW < 65.0)
                    {
                        maxPowerPerTrain_MW = 15.0;
                    }
                    else
                    {
                        // 65 MW.
                        maxPowerPerTrain_MW = 25.0;
                    }

                    // Based on the rules set in 1.5.3 in Facility Masterfile (New.xls) Rev04
                    NumberOfTrains = GetTrainCount(maxPowerPerTrain_MW, 8);
                    break;

                case GasCompression.DriverType.Turbine:
                    // Turbine trains are sized by the largest catalogue turbine power and capped
                    // at 5.
                    NumberOfTrains = GetTrainCount(Turbine.GetMaximumPower(QUnitID.Mechanical_power_Megawatts), 5);
                    break;
            }
            // Spares are added on top, so the stored "NumberOfCompressors" counts both duty and
            // spare trains.
            NumberOfTrains += NumberOfSpares;

            _qPropTE["NumberOfCompressors"].Parse(
                NumberOfTrains,
                QUnitID.Dimensionless_Dimensionless);

            // Read back from the property, so the rest of the method uses the value as stored.
            NumberOfTrains = _qPropTE["NumberOfCompressors"].ToInt();
            int numberOfDrivers = NumberOfTrains - NumberOfSpares;
            int per;

            // Duty per train splits 100% across the duty trains only, truncated to an integer: 3
            // duty trains give 33, and one or none gives 100.
            if (numberOfDrivers <= 1)
            {
                per = 100;
            }
            else
            {
                per = (int)(100.0 / numberOfDrivers);
            }

            _qPropTE["DutyPerCompressor"].Parse(per, QUnitID.Dimensionless_Dimensionless);
            // TrainPercentage now reads the "DutyPerCompressor" value just written. The text
            // therefore becomes, for example, "4 x 33%" for 3 duty trains plus 1 spare.
            SetCompressorTrainingTimesDuty(
                NumberOfTrains,
                TrainPercentage,
                textualVersion: _qPropTE["CompressorsXCapPerCompressor"]);
        }

        /// <summary>
        /// Sets the compressor trains in X x Y% format, where X is the number of trains, and Y is the duty per train.
        /// </summary>
        private void SetCompressorTrainingTimesDuty(int NumberOfCompressors, double dutyPerCompressor, QValue textualVersion)
        {
            // The duty is truncated to an integer before formatting.
            string str = NumberOfCompressors.ToString() + " x " + ((int)dutyPerCompressor).ToString() + "%";
            textualVersion.Parse(str);
        }

        /// <summary>
        /// Attaches range validators to the main properties, scaling per-train limits by train
        /// count or duty percentage. The argument types choose the overload: the double percentage
        /// picks the percentage form, an int count picks the per-train form, and calls without
        /// either set a plain range. Power and NumberOfCompressors get no maximum.
        /// </summary>
        protected void SetQValueRanges()
        {
            int numberOfTrainsAndSpares = NumberOfTrains;
            double trainPercentage = TrainPercentage;
            SetQValueRange("DesignQuantity", 0, 500, trainPercentage, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day, "design quantity");
            SetQValueRange("SuctionPressure", 0, 300, QUnitID.Pressure_Bars_absolute, "suction pressure");
            SetQValueRange("DischargePressure", 0, 700, QUnitID.Pressure_Bars_absolute, "discharge pressure");
            SetQValueRange("Power", 0, null, QUnitID.Mechanical_power_Megawatts, "power");
            SetQValueRange("NumberOfCompressors", 0, null, QUnitID.Dimensionless_Dimensionless, "number of compressors");
            // Weight limits are per train, or per train and stage for scrubbers and coolers. The
            // count is floored at 1 so a zero count cannot shrink the limits to zero. Example: 750
            // t per compressor with 3 trains allows 2250 t in total.
            SetQValueRange("CompressorWeight", 0, 750, Math.Max(numberOfTrainsAndSpares, 1), QUnitID.Mass_Tonnes, "compressor weight");
            SetQValueRange("ScrubbersWeight", 0, 100, Math.Max(numberOfTrainsAndSpares * NumberOfCompressionStages, 1), QUnitID.Mass_Tonnes, "scrubber weight");
            SetQValueRange("CoolersWeight", 0, 100, Math.Max(numberOfTrainsAndSpares * NumberOfCompressionStages, 1), QUnitID.Mass_Tonnes, "shell and tube cooler weight");
            SetQValueRange("CoolersACHEWeight", 0, 300, Math.Max(numberOfTrainsAndSpares * NumberOfCompressionStages, 1), QUnitID.Mass_Tonnes, "fin fan cooler weight");
            SetQValueRange("DutyPerCompressor", 0, 200, QUnitID.Dimensionless_Dimensionless, "duty per compressor");
        }

        /// <summary>
        /// Set the Q value's validators for values of the single compressor.
        /// Refers to the qManageValidation function in the VBScript code.
        /// </summary>
        private void SetQValueRange(string qvalueName, double minOfRange, double? maxOfRange, QUnitID qUnitID, string DisplayName)
        {
            // Properties that do not exist on this component are skipped silently.
            QProperties qProperties = ((object)this as IQTechnicalEngine).Properties;
            if (qProperties.ItemExists(qvalueName))
            {
                StaticRangeQValueValidator qvalueValidator = new StaticRangeQValueValidator(qUnitID);
                string lowerMinValueErrMsg = "The " + DisplayName + " should be #limit# or larger";
                // The minimum is inclusive and Critical; the #limit# token stays in the message
                // text as given.
                qvalueValidator.AddLimit(
                    StaticRangeQValueValidator.LimitType.Minimum,
                    QValueStatusLevel.Critical,
                    StaticRangeQValueValidator.ComparisonType.Inclusive,
                    minOfRange,
                    lowerMinValueErrMsg);

                // A null maximum leaves the range open upward.
                if (maxOfRange.HasValue)
                {
                    string maxValueErrMsg = "The " + DisplayName + " should be #limit# or less.";
                    qvalueValidator.AddLimit(
                        StaticRangeQValueValidator.LimitType.Maximum,
                        QValueStatusLevel.Critical,
                        StaticRangeQValueValidator.ComparisonType.Inclusive,
                        maxOfRange.Value,
                        maxValueErrMsg);
                }
                // The new validator replaces any existing one, and the stored value is checked
                // against the new limits right away.
                qProperties[qvalueName].Validator = qvalueValidator;
                qProperties[qvalueName].Validate();
            }
        }

        /// <summary>
        /// Set the Q value's validators for all compressors.
        /// Refers to the qManageValidationWhenLK function in the VBScript code.
        /// </summary>
        private void SetQValueRange(string qvalueName, double minOfRange, double maxOfRange, int numberOfTrains, QUnitID qUnitID, string DisplayName)
        {
            string minErrMessage;
            string maxErrMessage;

            QProperties qProperties = ((object)this as IQTechnicalEngine).Properties;
            if (qProperties.ItemExists(qvalueName))
            {
                QValue qValue = qProperties.Items(qvalueName);
                // The total limits are the per-train limits times the count. The message also
                // shows the per-train limit, converted to the value's own unit and rounded to 4
                // decimal places.
                double minDefaultAllTrains = minOfRange * numberOfTrains;
                double maxDefaultAllTrains = maxOfRange * numberOfTrains;

                string totalName = "total " + DisplayName;

                // Create error message for lower limit for each compressor.
                double valueInOriginalUnit1 = CoreUnitDatabase.Convert(qValue.UnitCategoryID, qUnitID, qValue.QUnit.ID, minOfRange);
                string minValue = new QPrecision(QPrecisionType.DecimalPlaces, 4).Round(valueInOriginalUnit1).ToString();
                minValue += " " + qValue.QUnit.Abbr;

                // Create error message for higher limit for each compressor.
                double valueInOriginalUnit2 = CoreUnitDatabase.Convert(qValue.UnitCategoryID, qUnitID, qValue.QUnit.ID, maxOfRange);
                string maxValue = new QPrecision(QPrecisionType.DecimalPlaces, 4).Round(valueInOriginalUnit2).ToString();
                maxValue += " " + qValue.QUnit.Abbr;

                StaticRangeQValueValidator qManageValid = new StaticRangeQValueValidator(qUnitID);
                // With a zero minimum, only the short message is used, because a per-train minimum
                // of zero adds nothing.
                if (minOfRange == 0)
                {
                    minErrMessage = "The " + DisplayName + " should be larger than #limit#.";
                }
                else
                {
                    minErrMessage = "The " + totalName + " should be larger than #limit#. Each " + DisplayName + " should be larger than " + minValue + ".";
                }
                qManageValid.AddLimit(
                    StaticRangeQValueValidator.LimitType.Minimum,
                    QValueStatusLevel.Critical,
                    StaticRangeQValueValidator.ComparisonType.Inclusive,
                    minDefaultAllTrains,
                    minErrMessage);

                maxErrMessage = "The " + totalName + " should be less than #limit#. Each " + DisplayName + " should be less than " + maxValue + ".";
                qManageValid.AddLimit(
                    StaticRangeQValueValidator.LimitType.Maximum,
                    QValueStatusLevel.Critical,
                    StaticRangeQValueValidator.ComparisonType.Inclusive,
                    maxDefaultAllTrains,
                    maxErrMessage);

                // The validator is cleared before reassignment, then the value is checked against
                // the new limits.
                qValue.Validator = null;
                qValue.Validator = qManageValid;
                qValue.Validate();
            }
        }

        /// <summary>
        /// Set the Q value's validators for all compressors.
        /// Refers to the qManageValidation_percentage function in the VBScript code.
        /// </summary>
        private void SetQValueRange(string qvalueName, double minOfRange, double maxOfRange, double sparingPercent, QUnitID qUnitID, string DisplayName)
        {
            QProperties qProperties = ((object)this as IQTechnicalEngine).Properties;
            if (qProperties.ItemExists(qvalueName))
            {
                QValue qValue = qProperties.Items(qvalueName);

                // Per-train limits are scaled by 100 / percentage to give totals: 500 MMscfd per
                // train at 50% allows 1000 MMscfd. A zero percentage leaves the limits unscaled.
                double divideBy = 1;
                if (sparingPercent != 0)
                {
                    divideBy = 100.0 / sparingPercent;
                }

                double minDefaultAllTrains = minOfRange * divideBy;
                double maxDefaultAllTrains = maxOfRange * divideBy;
                // Capitalises the first letter for the second sentence of each message;
                // DisplayName must not be empty.
                string totalNameWithCapital = DisplayName.Substring(0, 1).ToUpper() + DisplayName.Substring(1);

                // Create error message for lower limit per train.
                double valueInOriginalUnit1 = CoreUnitDatabase.Convert(qValue.UnitCategoryID, qUnitID, qValue.QUnit.ID, minOfRange);
                string minValue = new QPrecision(QPrecisionType.DecimalPlaces, 4).Round(valueInOriginalUnit1).ToString();
                minValue += " " + qValue.QUnit.Abbr;

                // Create error message for higer limit per train.
                double valueInOriginalUnit2 = CoreUnitDatabase.Convert(qValue.UnitCategoryID, qUnitID, qValue.QUnit.ID, maxOfRange);
                string maxValue = new QPrecision(QPrecisionType.DecimalPlaces, 4).Round(valueInOriginalUnit2).ToString();
                maxValue += " " + qValue.QUnit.Abbr;

                StaticRangeQValueValidator qManageValid = new StaticRangeQValueValidator(qUnitID);
                string minErrMessage = "";
                if (minOfRange == 0)
                {
                    minErrMessage = "The " + DisplayName + " should be larger than #limit#.";
                }
                else
                {
                    minErrMessage = "The " + DisplayName + " should be larger than #limit#. "
                        + totalNameWithCapital + " per train should be larger than " + minValue + ".";
                }
                qManageValid.AddLimit(
                    StaticRangeQValueValidator.LimitType.Minimum,
                    QValueStatusLevel.Critical,
                    StaticRangeQValueValidator.ComparisonType.Inclusive,
                    minDefaultAllTrains,
                    minErrMessage);

                string maxErrMessage = "The " + DisplayName + " should be less than #limit#. "
                    + totalNameWithCapital + " per train should not exceed " + maxValue + ".";
                qManageValid.AddLimit(
                    StaticRangeQValueValidator.LimitType.Maximum,
                    QValueStatusLevel.Critical,
                    StaticRangeQValueValidator.ComparisonType.Inclusive,
                    maxDefaultAllTrains,
                    maxErrMessage);

                qValue.Validator = null;
                qValue.Validator = qManageValid;
                qValue.Validate();
            }
        }

        /// <summary>
        /// Footprint of all trains: one compressor package's area for the driver type, times the
        /// train count, plus the scrubber area passed in. Unknown driver types throw.
        /// </summary>
        protected double CalculateArea(
            GasCompression.DriverType DriverType,
            int TurbineId,
            double ElectricCompressorPower_MW,
            int NumberOfTrains,
            double ScrubbersArea_m2)
        {
            double OnePackageArea = 0;
            switch (DriverType)
            {
                case GasCompression.DriverType.Turbine:
                    OnePackageArea = Turbine.GetCompressorSetArea(TurbineId, QUnitID.Area_Square_metre);
                    break;
                case GasCompression.DriverType.Electric:
                    DataItem tableToSelect = GetElectricCompressorGlobalTechTable();
                    OnePackageArea = TechnicalGlobalDatabase.GetItemFromTable<TabElectricComp>(
                        tableToSelect,
                        ElectricCompressorPower_MW,
                        TabElectricComp.Power,
                        QUnitID.Mechanical_power_Megawatts,
                        TabElectricComp.Area,
                        QUnitID.Area_Square_metre);
                    break;
                case GasCompression.DriverType.GasEngine:
                    var genSetDataItem = _dataDiff.GasCompDataItem(DataDifferentiation.GasCompItem.GasEngines);
                    var powerColumn = _dataDiff.ColumnItem(DataDifferentiation.GasEngineTable.IsoPowerRating);
                    var areaColumn = _dataDiff.ColumnItem(DataDifferentiation.GasEngineTable.GenSetArea);
                    // The gas-engine area is looked up with the full PowerRequired, not a
                    // per-train share.
                    OnePackageArea = _dataDiff.CostReader.GetItemFromTable<int>(
                            genSetDataItem,
                            PowerRequired,   // X-axis: Value to lookup in power vs generating-set area table.
                            powerColumn,     // X-axis column reference.
                            QUnitID.Mechanical_power_Megawatts,      // X-axis units.
                            areaColumn,      // Y-axis column reference.
                            QUnitID.Area_Square_metre);
                    break;

                default:
                    throw new ArgumentOutOfRangeException(
                        "DriverType",
                        DriverType,
                        "Unknown compressor driver type in CalculateArea.");
            }

            var ret = OnePackageArea * NumberOfTrains + ScrubbersArea_m2;

            return ret;
        }

        /// <summary>
        /// Accepts a link only when this component has no outgoing neighbour yet, the other
        /// component is a pipeline and the link is an output. It can therefore have at most one
        /// outgoing pipeline, and this override rejects every input link.
        /// </summary>
        protected override bool ValidateLink(QFieldDevComponent component, LinkDirection direction)
        {
            bool isValid = false;
            if (_outNeighbourComponents.Count == 0 && component.ComponentType == ComponentType.PIPELINE && direction == LinkDirection.OUTPUT)
            {
                isValid = true;
            }
            return isValid;
        }
        #endregion

        #region Cooler Calculation

        /// <summary>
        /// Builds a temporary HeatExchanger for one cooler, feeds it the gas, coolant and pressure
        /// conditions of one train, then scales its weight, duty, electrical load and foundation
        /// area by trains × stages. Zero flow or no pressure rise skips the exchanger and writes
        /// zero results.
        /// </summary>
        protected void CalculateCoolerWeight(string CoolerService, QValue ExchangerType, HeatExchanger.HeatExchangerType HeDefaultType,
                                        double AcheInletTemp_C, double SatInletTemp_C, bool Kettle, QValue DischargePressure, QValue SuctionPressure, QValue Flowrate, QValue GasMw,
                                        double GasTempIn_C, QValue SATWeight, QValue ACHEWeight, QValue CoolingDuty, QValue ElectricalLoad, QValue FoundationArea)
        {
            double CoolingDutyAllTrains = 0;
            double PowerWatts = 0;
            double FoundationArea_m2 = 0;
            double DryWeightTeAllTrains = 0;
            double AcheDryWeightTeAllTrains = 0;

            double discharge = DischargePressure.ToDouble(QUnitID.Pressure_Pounds_per_square_inch_absolute);
            double suction = SuctionPressure.ToDouble(QUnitID.Pressure_Pounds_per_square_inch_absolute);

            // With no flow or no compression the results stay zero, but the output section below
            // still runs and clears or zeroes the target properties.
            if (Flowrate.ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day) == 0)
            {
                DryWeightTeAllTrains = 0.0;
            }
            else if (suction >= discharge)
            {
                DryWeightTeAllTrains = 0.0;
            }
            else
            {
                // The exchanger reads this component through the adapter; the exchanger's own
                // properties are fetched by name below.
                GasCompressionHeatExchangerAdapter adapter = new GasCompressionHeatExchangerAdapter(this);
                HeatExchanger heat = new HeatExchanger(
                    name: "Cooler",
                    adapter: adapter);

                QProperties _qPropHE = ((IQTechnicalEngine)heat).Properties;
                var _heHeatExchangerType = _qPropHE["HeatExchangerSubType"];
                var _heKettle = _qPropHE["Kettle"];
                var _heSATTinput = _qPropHE["SATTin_s"];
                var _heSATToutput = _qPropHE["SATTout_s"];
                var _heACHETin = _qPropHE["ACHETin_s"];
                var _heACHETout = _qPropHE["ACHETout_s"];
                var _heMultipleFluidMass = _qPropHE["W_t"];
                var _heMultipleFluidTin = _qPropHE["Tin_t"];
                var _heMultipleFluidTout = _qPropHE["Tout_t"];
                var _heseawaterheatload = _qPropHE["Q_s"];
                var _heMultipleFluidDensity = _qPropHE["Rho_t"];
                var _heMultipleFluidViscosity = _qPropHE["mu_t"];
                var _heMultipleFluidCp = _qPropHE["Cp_t"];
                var _heMultipleFluidPressure = _qPropHE["P_t"];
                var _hePressDropChange = _qPropHE["PressureDropChange"];
                var _hePressureIn = _qPropHE["InputStreamPressure"];
                var _heCoolingPower = _qPropHE["Power"];

                // ExchangerType is first set to the default type passed in, then copied into the
                // exchanger's subtype, which is unlocked for the copy and locked again.
                ExchangerType.Parse((int)HeDefaultType);
                _heHeatExchangerType.IsLocked = false;
                _heHeatExchangerType.Assign(ExchangerType);
                _heHeatExchangerType.IsLocked = true;

                double heTinput;
                double heToutput;
                // Fin-fan: air enters at AcheInletTemp_C and leaves 30 degrees warmer, and the gas
                // is cooled to the larger of 45 °C and air inlet + 10. Example: 20 °C air gives
                // air out at 50 and gas out at 45; 40 °C air gives gas out at 50.
                if (ExchangerType.ToInt() == (int)HeatExchanger.HeatExchangerType.FinFan)
                {
                    _heACHETin.Parse(AcheInletTemp_C, QUnitID.Temperature_Degrees_Centigrade);
                    _heACHETin.IsLocked = true;

                    heTinput = _heACHETin.ToDouble(QUnitID.Temperature_Degrees_Centigrade);

                    //NormalGasACHEApproach
                    _heACHETout.Parse(heTinput + 30.00, QUnitID.Temperature_Degrees_Centigrade);
                    _heACHETout.IsLocked = true;

                    heToutput = Math.Max(45.00, AcheInletTemp_C + 10.00);
                }
                else
                {
                    // Shell-and-tube: the coolant rises by 10 degrees from SatInletTemp_C, and the
                    // gas is cooled to 45 °C.
                    _heSATTinput.Parse(SatInletTemp_C, QUnitID.Temperature_Degrees_Centigrade);
                    _heSATTinput.IsLocked = true;

                    heTinput = _heSATTinput.ToDouble(QUnitID.Temperature_Degrees_Centigrade);

                    _heSATToutput.Parse(heTinput + 10.00, QUnitID.Temperature_Degrees_Centigrade);
                    _heSATToutput.IsLocked = true;

                    heToutput = 45.00;

                    _heKettle.Parse(Kettle);
                }

                _heMultipleFluidMass.IsLocked = false;

                double gasMw = GasMw.ToDouble(QUnitID.Dimensionless_Dimensionless);
                double temperature = GasTempIn_C;
                double dischargePressure = DischargePressure.ToDouble(QUnitID.Pressure_Bars_absolute);
                // Gas compressibility and density at the cooler inlet temperature and the
                // discharge pressure feed the exchanger's process-side inputs.
                double compressibility = GasHCCompressibility.Calculate(gasMw, temperature, dischargePressure, CompressibilityCalculationType.MolarVolume);
                double density = GasDensity.Calculate(gasMw, temperature, dischargePressure, compressibility);

                // Daily mass flow from the standard flow, the molecular weight and fixed factors,
                // then scaled to one train by the duty percentage.
                var massFlow = Flowrate.ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day) * 1000000.0 / 379.48 * gasMw / 2204.62; // te/day

                var massFlowPerTrain = massFlow * TrainPercentage / 100;
                _heMultipleFluidMass.Parse(massFlowPerTrain, QUnitID.Mass_flow_Tonnes_per_day);
                _heMultipleFluidMass.IsLocked = true;

                _heMultipleFluidTin.Parse(temperature, QUnitID.Temperature_Degrees_Centigrade);
                _heMultipleFluidTin.IsLocked = true;

                _heMultipleFluidTout.Parse(heToutput, QUnitID.Temperature_Degrees_Centigrade);
                _heMultipleFluidTout.IsLocked = true;

                _heMultipleFluidDensity.Parse(density, QUnitID.Liquid_density_Kilograms_per_cubic_metre);
                _heMultipleFluidDensity.IsLocked = true;

                double viscosity = GasViscosity.Calculate(density, temperature, gasMw);
                _heMultipleFluidViscosity.Parse(viscosity, QUnitID.Viscosity_Centipoise);
                _heMultipleFluidViscosity.IsLocked = true;

                // Specific heat per unit mass is the library result divided by the molecular
                // weight.
                double specificHeat = GasHCSpecificHeat.Calculate(gasMw, temperature, dischargePressure) / gasMw;
                _heMultipleFluidCp.Parse(specificHeat, QUnitID.Specific_heat_capacity_Joules_per_kilogram_per_Kelvin);
                _heMultipleFluidCp.IsLocked = true;

                var kgPerSecond = massFlowPerTrain * 1000.0 / Calculations.SecondsInDay;
                // Duty per train in MW is kg/s × Cp × (inlet - outlet temperature) / 1e6. Example:
                // 10 kg/s, 2500 J/kg·K and a 60 degree drop give 1.5 MW.
                double CoolingDuty_MW = kgPerSecond * specificHeat * (temperature - heToutput) / 1000000.0;
                _heseawaterheatload.IsLocked = false;
                _heseawaterheatload.Parse(CoolingDuty_MW, QUnitID.Mechanical_power_Megawatts);
                _heseawaterheatload.IsLocked = true;

                _heMultipleFluidPressure.IsLocked = false;
                var dischargePres = DischargePressure.ToDouble(QUnitID.Pressure_Bars_absolute);
                // Design pressure is 10% above the discharge pressure, given in gauge: 100 bara
                // becomes 110 bara and then its barg value.
                double coolerDesignPressure_barg = Pressure.ConvertBaraToBarg(dischargePres * 1.1);
                _heMultipleFluidPressure.Parse(coolerDesignPressure_barg, QUnitID.Design_pressure_Bar_gauge);
                _heMultipleFluidPressure.IsLocked = true;

                _hePressDropChange.Parse(1.00, QUnitID.Pressure_change_bar);
                _hePressDropChange.IsLocked = true;

                // beacuse the pressure drop guess is 1 bar in heat
                _hePressureIn.IsLocked = false;
                _hePressureIn.Parse(Pressure.ConvertBaraToBarg(dischargePres), QUnitID.Design_pressure_Bar_gauge);
                _hePressureIn.IsLocked = true;
                // The exchanger's weight, power and foundation area are read only after this call.
                heat.Calculate();

                // The split of results follows the component's "CoolerType" property, while the
                // output section below follows ExchangerType.
                if (_qPropTE["CoolerType"].ToInt() == (int)HeatExchanger.HeatExchangerType.FinFan)
                {
                    CoolingDutyAllTrains = 0;
                    // Fin-fan: the fan power and ACHE weight of one cooler are scaled by trains ×
                    // stages, and no coolant duty is reported.
                    PowerWatts = _heCoolingPower.ToDouble(QUnitID.Mechanical_power_Watts) * NumberOfTrains * NumberOfCompressionStages;
                    AcheDryWeightTeAllTrains = heat.DryWeightTeAllTrains * NumberOfTrains * NumberOfCompressionStages;
                }
                else
                {
                    // Shell-and-tube: the coolant duty and weight are scaled by trains × stages,
                    // and no fan power is reported.
                    CoolingDutyAllTrains = _heseawaterheatload.ToDouble(QUnitID.Mechanical_power_Megawatts) * NumberOfTrains * NumberOfCompressionStages;
                    PowerWatts = 0;
                    DryWeightTeAllTrains = heat.DryWeightTeAllTrains * NumberOfTrains * NumberOfCompressionStages;
                }
                FoundationArea_m2 = heat.FoundationAream2AllTrains * NumberOfTrains * NumberOfCompressionStages;
            }

            // Only one of the two weight properties is kept. A locked value on the other one is
            // carried across and locked; otherwise the computed weight is written, and the other
            // property is then cleared.
            if (ExchangerType.ToInt() == (int)HeatExchanger.HeatExchangerType.FinFan)
            {
                CoolingDuty.ResetToNull();

                //Electrical load for ACHE has to be calculated
                ElectricalLoad.Parse(PowerWatts / 1000000, QUnitID.Mechanical_power_Megawatts);

                //Weight
                if (SATWeight.IsLocked)
                {
                    ACHEWeight.Assign(SATWeight);
                    ACHEWeight.IsLocked = true;
                }
                else
                {
                    ACHEWeight.Parse(AcheDryWeightTeAllTrains, QUnitID.Mass_Tonnes);
                }
                SATWeight.ResetToNull();
            }
            else
            {
                CoolingDuty.Parse(CoolingDutyAllTrains, QUnitID.Heat_duty_Megawatts);

                //Electrical load for SAT has to be cleared
                ElectricalLoad.ResetToNull();

                //Weight
                if (ACHEWeight.IsLocked)
                {
                    SATWeight.Assign(ACHEWeight);
                    SATWeight.IsLocked = true;
                }
                else
                {
                    SATWeight.Parse(DryWeightTeAllTrains, QUnitID.Mass_Tonnes);
                }
                ACHEWeight.ResetToNull();
            }
            // Zero when the exchanger was skipped.
            FoundationArea.Parse(FoundationArea_m2, QUnitID.Area_Square_metre);
        }
        #endregion

        /// <summary>
        /// Resets the weights and turbine cost to zero and both driver properties to electric.
        /// </summary>
        protected void ZeroThisComponent()
        {
            _qPropTE["CompressorWeight"].Parse(0, _WeightCalculationUnit);
            _qPropTE["CoolersWeight"].Parse(0, _WeightCalculationUnit);
            _qPropTE["CoolersACHEWeight"].Parse(0, _WeightCalculationUnit);
            _qPropTE["ScrubbersWeight"].Parse(0, _WeightCalculationUnit);
            _qPropTE["TotalWeight"].Parse(0, QUnitID.Mass_Tonnes);

            _qPropTE["TurbineCost"].Parse(0, QUnitID.Dimensionless_Dimensionless);
            _qPropTE["DriverType"].Parse((int)GasCompression.DriverType.Electric);
            _qPropTE["DriverTypeReciprocating"].Parse((int)GasCompression.DriverType.Electric);
        }

        /// <summary>
        /// Returns the argument that matches the selected compressor type; CompressorTypeSelected
        /// itself throws for unknown types.
        /// </summary>
        public T SelectItemBasedOnCompressorType<T>(T centrifugalItem, T reciprocatingItem)
        {
            switch (CompressorTypeSelected)
            {
                case CompressorType.Centrifugal:
                    return centrifugalItem;
                case CompressorType.Reciprocating:
                    return reciprocatingItem;
                default:
                    throw new InvalidOperationException("Unknown compressor type.");
            }
        }

        #region Driver Type

        /// <summary>
        /// Catalogue power of the "TurbineID" turbine when the drive is a turbine, otherwise 0.
        /// </summary>
        public double GetTurbinePower_MW()
        {
            return CompressorDriverType == GasCompression.DriverType.Turbine
                ? Turbine.GetPower(_qPropTE["TurbineID"].ToInt(), QUnitID.Mechanical_power_Megawatts)
                : 0;
        }

        /// <summary>
        /// Driver type taken from whichever driver property belongs to the selected compressor
        /// type.
        /// </summary>
        public GasCompression.DriverType CompressorDriverType => (GasCompression.DriverType)DriverTypeProperty.ToInt();
        #endregion

        /// <summary>
        /// Shaft power in MW. For turbines it is grossed up by the derating factor: 9 MW with a 0.9
        /// factor gives 10 MW.
        /// </summary>
        protected double PowerRequired
        {
            get
            {
                if (CompressorDriverType == GasCompression.DriverType.Turbine)
                {
                    double power = _qPropTE["Power"].ToDouble(_PowerCalculationUnit);
                    double derating1 = _qPropTE["DeratingFactor"].ToDouble(QUnitID.Dimensionless_Dimensionless);

                    return power / (derating1);
                }
                else
                {
                    return _qPropTE["Power"].ToDouble(_PowerCalculationUnit);
                }
            }
        }

        /// <summary>
        /// Electric demand: electric motors take 1.02 × shaft power, and turbine or engine drives
        /// take 0.02 × shaft power. Each train's share of the cooler electrical load is added, and
        /// the total comes from the train count and duty percentage.
        /// </summary>
        public double ElectricPowerRequired_MW()
        {
            double powerToElectricMotorPerCooler_MW;
            switch (CompressorDriverType)
            {
                case GasCompression.DriverType.Electric:
                    powerToElectricMotorPerCooler_MW = 1.02 * _qPropTE["Power"].ToDouble(QUnitID.Mechanical_power_Megawatts);
                    break;

                case GasCompression.DriverType.Turbine:
                case GasCompression.DriverType.GasEngine:
                    powerToElectricMotorPerCooler_MW = 0.02 * _qPropTE["Power"].ToDouble(QUnitID.Mechanical_power_Megawatts);
                    break;

                default:
                    throw new ArgumentOutOfRangeException(
                        "DriverType",
                        CompressorDriverType,
                        "Driver type unrecognised in GasCompGeneral.ElectricPowerRequired_MW calculation.");
            }

            int numberOfTrains = _qPropTE["NumberOfCompressors"].ToInt();
            double trainPercentage = _qPropTE["DutyPerCompressor"].ToDouble(QUnitID.Dimensionless_Dimensionless);

            var coolersElectricalLoad = _qPropTE["CoolersElectricalLoad"];
            var coolerElectricalLoadPerTrain_kW = 0.0;
            // The cooler load is spread over the trains only when there is at least one; otherwise
            // nothing is added. Example: 400 kW over 2 trains adds 0.2 MW, so a 10 MW electric
            // drive gives 10.2 + 0.2 = 10.4 MW per train.
            if (numberOfTrains >= 1)
            {
                coolerElectricalLoadPerTrain_kW = coolersElectricalLoad.ToDouble(QUnitID.Mechanical_power_Kilowatts) / numberOfTrains;
            }

            powerToElectricMotorPerCooler_MW = powerToElectricMotorPerCooler_MW + coolerElectricalLoadPerTrain_kW / 1000.0;

            return PowerRequirementsCalculations.GetElectricalPowerRequirement(
                powerToElectricMotorPerCooler_MW,
                numberOfTrains,
                trainPercentage);
        }

        /// <summary>
        /// Stored compressor count; it includes spares when written by SetNumberOfTrainsAndSparing.
        /// </summary>
        public int NumberOfTrains => _qPropTE["NumberOfCompressors"].ToInt();

        /// <summary>
        /// Duty per train, in percent.
        /// </summary>
        protected double TrainPercentage => _qPropTE["DutyPerCompressor"].ToDouble(QUnitID.Dimensionless_Dimensionless);

        /// <summary>
        /// Catalogue cost of the turbine set when the drive is a turbine, otherwise 0.
        /// </summary>
        public double TurbineCost
        {
            get
            {
                return CompressorDriverType == GasCompression.DriverType.Turbine
                ? Turbine.GetCompressorSetCost(_qPropTE["TurbineID"].ToInt())
                : 0;
            }
        }

        /// <summary>
        /// Cost of one gas-engine set, looked up by per-train power in the cost reader's table,
        /// times the train count; zero for other drivers.
        /// </summary>
        public double GasEngineCost
        {
            get
            {
                if (CompressorDriverType == GasCompression.DriverType.GasEngine)
                {
                    var genSetDataItem = _dataDiff.GasCompDataItem(DataDifferentiation.GasCompItem.GasEngines);
                    var powerColumn = _dataDiff.ColumnItem(DataDifferentiation.GasEngineTable.IsoPowerRating);
                    var costColumn = _dataDiff.ColumnItem(DataDifferentiation.GasEngineTable.GenSetCost);
                    double powerPerTrain = PowerRequired * (TrainPercentage / 100.0);
                    double totalCost = _dataDiff.CostReader.GetItemFromTable<int>(
                            genSetDataItem,
                            powerPerTrain,    // X-axis: Value to lookup in power vs generating-set cost table.
                            powerColumn,      // X-axis column reference.
                            QUnitID.Mechanical_power_Megawatts,       // X-axis units.
                            costColumn,       // Y-axis column reference.
                            QUnitID.Dimensionless_Dimensionless);
                    return totalCost * NumberOfTrains;
                }
                return 0;
            }
        }

        /// <summary>
        /// Gets the flare rate in MMscfd.
        /// </summary>
        protected internal double FlareRate_MMscfd => _qPropTE["DesignQuantity"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day) * TrainPercentage / 100.0;

        /// <summary>
        /// Stage count stored by GasCompressor.
        /// </summary>
        public int NumberOfCompressionStages => _qPropTE["NumberOfCompressionStages"].ToInt();

        /// <summary>
        /// Cooler type, stored as an int in "CoolerType".
        /// </summary>
        public HeatExchanger.HeatExchangerType CoolerType
        {
            get
            {
                return (HeatExchanger.HeatExchangerType)_qPropTE["CoolerType"].ToInt();
            }
        }

        /// <summary>
        /// Weight property for the current cooler type; any type other than fin-fan or
        /// shell-and-tube throws.
        /// </summary>
        public QValue CoolersQuantityProperty
        {
            get
            {
                switch (CoolerType)
                {
                    case HeatExchanger.HeatExchangerType.FinFan:
                        return _qPropTE["CoolersACHEWeight"];

                    case HeatExchanger.HeatExchangerType.ShellAndTube:
                        return _qPropTE["CoolersWeight"];

                    default:
                        throw new InvalidOperationException("Invalid gas compression cooler type.");
                }
            }
        }

        /// <summary>
        /// Gets the equipment list items that match the specific Gas compression type.
        /// </summary>
        public virtual EquipmentList.EquipmentItem[] GetEquipmentItems()
        {
            // The description prefix comes from the concrete component type, and derived types can
            // override the whole list.
            var compressionName = GetEquipmentListName();
            return GetEquipmentItems(compressionName);
        }

        /// <summary>
        /// Adds three rows per stage (aftercooler, suction scrubber, compressor), all with the same
        /// count and duty, so 2 stages give 6 rows. Only the stage 1 compressor row is labelled
        /// with the driver and carries the power and remarks.
        /// </summary>
        public EquipmentList.EquipmentItem[] GetEquipmentItems(string compressionName)
        {
            List<EquipmentList.EquipmentItem> qEquipCompList = new List<EquipmentList.EquipmentItem>();
            string cpsName = compressionName;

            int numberOfCompressionStages = _qPropTE["NumberOfCompressionStages"].ToInt();
            int numberOfCompressors = _qPropTE["NumberOfCompressors"].ToInt();
            // Duty read as an integer for the capacity column.
            int dutyPerCompressor = _qPropTE["DutyPerCompressor"].ToInt();
            EquipmentList.EquipmentItem qEqipCols;
            for (int stage = 1; stage <= numberOfCompressionStages; stage++)
            {
                string Stage = stage.ToString();
                qEqipCols = CreateItem($"Stage {Stage} {cpsName} aftercooler", numberOfCompressors, dutyPerCompressor, qEquipCompList);
                AddCapacity(_qPropTE["DesignQuantity"], qEqipCols);

                qEqipCols = CreateItem($"Stage {Stage} {cpsName} suction scrubber", numberOfCompressors, dutyPerCompressor, qEquipCompList);
                AddCapacity(_qPropTE["DesignQuantity"], qEqipCols);

                if (stage == 1)
                {
                    qEqipCols = CreateItem(
                        $"Stage {Stage} {cpsName} compressor + driver",
                        numberOfCompressors,
                        dutyPerCompressor,
                        qEquipCompList);
                    AddCapacity(_qPropTE["DesignQuantity"], qEqipCols);
                    qEqipCols.AddData(EquipmentList.EquipmentListColumn.Power, _qPropTE["Power"]);
                    qEqipCols.AddData(EquipmentList.EquipmentListColumn.Remarks, GetEquipmentListRemarks());
                }
                else
                {
                    qEqipCols = CreateItem(
                        $"Stage {Stage} {cpsName} compressor",
                        numberOfCompressors,
                        dutyPerCompressor,
                        qEquipCompList);
                    AddCapacity(_qPropTE["DesignQuantity"], qEqipCols);
                }
            }

            return qEquipCompList.ToArray();
        }

        /// <summary>
        /// Remarks in the form "&lt;compressor type&gt;. &lt;driver&gt;", with ": &lt;turbine
        /// id&gt;" appended for turbine drives.
        /// </summary>
        protected string GetEquipmentListRemarks()
        {
            string compressionRemarks = CompressorTypeSelected.ToString();
            string driverTypeAndReference = DriverTypeProperty.ToString();

            if (CompressorDriverType == GasCompression.DriverType.Turbine)
            {
                driverTypeAndReference += ": " + _qPropTE["TurbineID"].ToString();
            }

            return $"{compressionRemarks}. {driverTypeAndReference}";
        }

        /// <summary>
        /// Leaves out the capacity column when no design quantity property is given.
        /// </summary>
        protected static void AddCapacity(QValue designQuantity, EquipmentList.EquipmentItem item)
        {
            if (designQuantity != null)
            {
                item.AddCapacityData(designQuantity);
            }
        }

        /// <summary>
        /// Maps the concrete component type to its equipment-list name; any other type throws.
        /// </summary>
        protected string GetEquipmentListName()
        {
            if (this is GasCompFlash)
            {
                return "flash gas";
            }
            if (this is GasCompExport)
            {
                return "export";
            }
            if (this is GasCompInjection)
            {
                return "gas injection";
            }
            if (this is GasCompLift)
            {
                return "gas lift";
            }

            throw new InvalidOperationException("Equipment list name for this gas compression type not available.");
        }

        /// <summary>
        /// Adds a row with description, count and capacity percent to the list and returns it, so
        /// callers can add more columns.
        /// </summary>
        protected static EquipmentList.EquipmentItem CreateItem(string description, int itemCount, double capacityPerItem, List<EquipmentList.EquipmentItem> itemList)
        {
            var item = new EquipmentList.EquipmentItem();
            item.AddData(EquipmentList.EquipmentListColumn.Description, description);
            item.AddData(EquipmentList.EquipmentListColumn.ItemCount, itemCount);
            item.AddData(EquipmentList.EquipmentListColumn.CapacityPerItem_pct, capacityPerItem);
            itemList.Add(item);
            return item;
        }

        #region Interface Members

        #region IGasTurbineCount Members

        /// <summary>
        /// One when the drive is a turbine, otherwise zero, whatever the number of trains.
        /// </summary>
        int IGasTurbineCount.GasTurbineCount
        {
            get
            {
                int compCount = 0;
                if (CompressorDriverType == GasCompression.DriverType.Turbine)
                {
                    compCount = 1;
                }
                return compCount;
            }
        }
        #endregion

        #region ICompressorCount Members

        /// <summary>
        /// Online compressor count, derived from the duty percentage by CountOnlineMachines.
        /// </summary>
        int ICompressorCount.CompressorCount
        {
            get { return CountOnlineMachines.Calculate(TrainPercentage); }
        }
        #endregion

        #endregion
    }
}
