using System;
using System.Linq;
using System.Text;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.Calculation;
using RalnoTo.Questor.Core.Technical;

namespace RalnoTo.Questor.QuestorShared
{
    // Inherits from the domain class intended to structure technical engines.
    public abstract class MultiphasePump : QFieldDevSubComponent, IQTechnicalEngine, IRecalculable, IMultiphasePump
    {
        /// <summary>
        /// The backing method for the PumpStationWeight_te property.
        /// </summary>
        protected abstract double GetPumpStationWeight_te { get; }

        private static readonly QProperties _PropertyListForType;
        static MultiphasePump()
        {
            // This resource path must match the embedded resource name. The list is loaded once
            // per type and shared by every instance.
            _PropertyListForType =
                GetPropertiesFromResource("RalnoTo.Questor.QuestorShared" +
                    ".SubComponents.MultiphasePump.QProperties.xml",
                    typeof(PropertyName));
        }

        private void InitPropertiesInstance()
        {
            // Refresh any unit categories that are used for displaying this property.
            RefreshUnitCategoriesForProperties(_PropertyListForType, null);
        }

        // Initialise the properties and the general Technical Calculation Manager  
        // passing in the Properties list which we have this object
        public MultiphasePump(string displayName) : this(displayName, null) { }

        public MultiphasePump(string displayName, IMultiphasePumpAdapter adapter)
            : base(displayName, adapter)
        {
            // The lambda passed below reads Adapter when each calculation runs, so it must be
            // assigned before calculations start. It is null when the single-argument constructor
            // is used.
            Adapter = adapter;
            // Related to the Unit Management
            InitPropertiesInstance();
            // Related to the Technical Calculation Manager
            InitTechnicalCalculations<IMultiphasePumpAdapter>(typeof(TechnicalCalculations), 
                      () => Adapter);
        }

        public IMultiphasePumpAdapter Adapter { get; private set; }

        /// <summary>
        /// The ranked calculations run first, so the outlet pressure read below has already been
        /// refreshed from the adapter.
        /// </summary>
        void IQTechnicalEngine.Calculate()
        {
            // Perform all calculations in proper rank order. Property dependencies should be discoverable.
            TechnicalCalculationManager.Calculate();

            /*
             * Calculate the Pump Differential Pressure from the Inlet and Outlet Pressures.
             *
             * This is only done when the inlet pressure is locked (ie specified by the user).
             * The inlet pressure is then unlocked and the Pump Differential Pressure
             * is locked in its place.
             */
            var inletPressureYardstick = _qPropTE[PropertyName.InletPressure];
            // When the user fixed the inlet pressure, that choice is turned into a locked pump
            // differential and the inlet pressure is unlocked. The next Calculate then derives the
            // inlet pressure from the outlet pressure and this differential.
            if (inletPressureYardstick.IsLocked)
            {
                var inletPressure_bara = _qPropTE[PropertyName.InletPressure].ToDouble(QUnitID.Pressure_Bars_absolute);

                inletPressureYardstick.IsLocked = false;
                var diff = _qPropTE[PropertyName.OutletPressure]
                    .ToDouble(QUnitID.Pressure_Bars_absolute) - inletPressure_bara;

                // The outlet minus inlet difference is clamped to the range 0 to 200 before it is
                // stored. A difference of -3 is stored as 0 and 250 as 200.
                var differential_bar = Math.Min(200.0, Math.Max(0.0, diff));

                var pumpDiffPressure = _qPropTE[PropertyName.PumpDifferentialPressure];
                pumpDiffPressure.Parse(differential_bar, QUnitID.Pressure_change_bar);
                // Locking marks the differential as specified, in place of the inlet pressure that
                // was just unlocked.
                pumpDiffPressure.IsLocked = true;
            }
        }

        // Implemented Properties Accessor
        QProperties IQTechnicalEngine.Properties
        {
            get { return _qPropTE; }
            set { _qPropTE = value; }
        }

        // This method below could be used to set value manually. Components typically do it this way
        // Another way for the calculations is to declare each calculation using the Attribute "QValueCalculation" 
        //  on static methods and they will be called by the calculation engine
        public QValueList Recalculate(QValue ValueToRecalculate)
        {
            // Only the calculation for the named value is requested. The result is whatever values
            // the manager reports back.
            return TechnicalCalculationManager.Calculate(ValueToRecalculate.Name);
        }

        // INTERNAL TECHNICAL CALCULATIONS FUNCTIONALITY
        #region Internal Technical Calculations

        private static class PumpCurve
        {
            // The surge line represents the minimum flow as a function of pressure differential
            // for which we may operate the pump safely.
            private const double surgeLineGradient_psi_per_bbld = 0.05;
            /// <summary>
            /// The surge line rises 0.05 psi per bbl/d from 800 psi. A pump is operated safely only
            /// at flows at or above its crossing with the pump curve.
            /// </summary>
            private const double surgeLineIntercept_psi = 800.0;

            // Coefficients for the linear regression equation coupling Head and Gradient
            // as functions of gas volume fraction. They act as the dependancy between its
            // percentage and the gradient/ slope of the Pump Curve.
            private const double A_a = -0.00016666666666666666;
            private const double B_a = -0.0175;

            // Coefficients for the linear regression coupling Delta P and Gradient
            // as functions of gas volume fraction.
            private const double A_b = -23.0;
            private const double B_b = 4200;

            // The gas volume fraction percentage below which the pump curve intercept is held constant
            private const double gvfEfficiencyFallPoint_pct = 40;

            /// <summary>
            /// Calculates the Pump Curve gradient as a function of the gas volume fraction, represented
            /// by the given percentage.
            /// </summary>
            /// <param name="gvf_pct">Gas volume fraction in percent</param>
            private static double PumpCurveGradient_psi_per_bbld(double gvf_pct)
            {
                // The gradient is negative for any non-negative fraction: 0 gives -0.0175, 40
                // gives about -0.024167 and 100 gives about -0.034167. It is zero only at -105, so
                // the division in FlowEnvelopeMax_bbld is well defined for real percentages.
                return gvf_pct * A_a + B_a;
            }

            /// <summary>
            /// Calculates the Pump Curve intercept as a function of the gas volume fraction, represented
            /// by the given percentage.
            /// </summary>
            /// <param name="gvf_pct">Gas volume fraction in percent</param>
            private static double PumpCurveIntercept_psi(double gvf_pct)
            {
                // Below 40% the intercept is held at the 40% value. Fractions of 10 and 40 both
                // give 3280 psi, and 60 gives 2820 psi.
                return A_b * Math.Max(gvf_pct, gvfEfficiencyFallPoint_pct) + B_b;
            }

            /// <summary>
            /// Calculates the minimum safe flowrate through the pump represented by
            /// the given function of gas volume fraction percentage.
            /// </summary>
            /// <param name="gvf_pct">Gas volume fraction in percent</param>
            private static double MinFlowThroughPump_bbld(double gvf_pct)
            {
                // The minimum safe flow is where the surge line meets the pump curve. At 40% gas
                // volume fraction the curve is 3280 psi with slope -0.024167, so (800 - 3280) /
                // (-0.024167 - 0.05) gives about 33,438 bbl/d. The divisor is negative for any
                // non-negative fraction, so it is never zero and the result stays positive up to
                // about 147%.
                return (surgeLineIntercept_psi - PumpCurveIntercept_psi(gvf_pct))
                    / (PumpCurveGradient_psi_per_bbld(gvf_pct) - surgeLineGradient_psi_per_bbld);
            }

            /// <summary>
            /// Calculates and returns the maximum flowrate that the pump can dispatch,
            /// based on the given function of the gas volume fraction percentage.
            /// </summary>
            /// <param name="gvf_pct">Gas volume fraction in percent</param>
            /// <param name="pressureDifferentialPerPump_psi">Pressure differential of a single pump</param>
            public static double FlowEnvelopeMax_bbld(double gvf_pct, double pressureDifferentialPerPump_psi)
            {
                // This solves intercept + gradient * Q = differential for Q. At 40% with 100 psi
                // per pump, (3280 - 100) / 0.024167 gives about 131,586 bbl/d. A differential
                // above the intercept gives a negative flow.
                return -(PumpCurveIntercept_psi(gvf_pct) - pressureDifferentialPerPump_psi)
                    / PumpCurveGradient_psi_per_bbld(gvf_pct);
            }

            /// <summary>
            /// Calculates the maximum differential pressure per pump, under the given function
            /// of gas volume fraction percentage, whilst operating at the minimum throughput.
            /// </summary>
            /// <param name="gvf_pct">Gas volume fraction in percent</param>
            public static double MaxDeltaPAtMinFlow_psi(double gvf_pct)
            {
                // This evaluates the surge line at the minimum flow, which equals the pump curve
                // at that point. At 40% this is 0.05 * 33,438 + 800, about 2,472 psi.
                return surgeLineGradient_psi_per_bbld * MinFlowThroughPump_bbld(gvf_pct) + surgeLineIntercept_psi;
            }
        }

        // Decorate a class with TechnicalCalculations' attribute, and call InitTechnicalCalculations
        // in the Component's constructor with that type as a parameter.
        private static class TechnicalCalculations
        {
            [QValueCalculation(PropertyName.OilFlowrate)]
            private static void CalculateOilFlowrate(IQValueCalculationArgs<IMultiphasePumpAdapter> args)
            {
                args.Result.Parse(args.Adapter.OilFlowrate_Mbbld, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
            }

            [QValueCalculation(PropertyName.WaterFlowrate)]
            private static void CalculateWaterFlowrate(IQValueCalculationArgs<IMultiphasePumpAdapter> args)
            {
                // Water uses the same unit as oil, so LiquidFlowrate can add the two streams
                // directly.
                args.Result.Parse(args.Adapter.WaterFlowrate_Mbbld, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
            }

            [QValueCalculation(PropertyName.GasFlowrate)]
            private static void CalculateGasFlowrate(IQValueCalculationArgs<IMultiphasePumpAdapter> args)
            {
                args.Result.Parse(args.Adapter.GasFlowrate_MMscfd, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
            }

            [QValueCalculation(PropertyName.InletTemperature)]
            private static void CalculateInletTemperature(IQValueCalculationArgs<IMultiphasePumpAdapter> args)
            {
                args.Result.Parse(args.Adapter.SuctionTemperature_degC, QUnitID.Temperature_Degrees_Centigrade);
            }

            [QValueCalculation(PropertyName.InletPressure,
                new string[] { PropertyName.OutletPressure,
                               PropertyName.PumpDifferentialPressure})]
            private static void CalculateInletPressure(IQValueCalculationArgs<IMultiphasePumpAdapter> args)
            {
                var pumpDeltaP_bar = args.LocalInputs[PropertyName.PumpDifferentialPressure]
                    .ToDouble(QUnitID.Pressure_change_bar);
                // The inlet pressure is floored at 5.0. An outlet of 30 with a differential of 20
                // gives 10, while an outlet of 20 with a differential of 20 gives 5.
                var inletPress_barg = Math.Max(
                            args.LocalInputs[PropertyName.OutletPressure]
                            .ToDouble(QUnitID.Pressure_Bars_absolute) - pumpDeltaP_bar, 5.0);
                args.Result.Parse(inletPress_barg, QUnitID.Pressure_Bars_absolute);
            }

            [QValueCalculation(PropertyName.LiquidFlowrate,
                new string[] { PropertyName.OilFlowrate,
                               PropertyName.WaterFlowrate})]
            private static void CalculateLiquidFlowrate(IQValueCalculationArgs<IMultiphasePumpAdapter> args)
            {
                var totalFlowrate_mbbld = args.LocalInputs[PropertyName.OilFlowrate]
                    .ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day)
                    + args.LocalInputs[PropertyName.WaterFlowrate]
                    .ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);

                args.Result.Parse(totalFlowrate_mbbld, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
            }

            /// <summary>
            /// The fraction depends on the inlet pressure, and through it on the pump differential.
            /// Its value in percent is stored as a plain number.
            /// </summary>
            [QValueCalculation(PropertyName.GasVolumeFraction,
                new string[] { PropertyName.OilFlowrate,
                               PropertyName.WaterFlowrate,
                               PropertyName.GasFlowrate,
                               PropertyName.InletTemperature,
                               PropertyName.InletPressure})]
            private static void CalculateGasVolumeFraction(IQValueCalculationArgs<IMultiphasePumpAdapter> args)
            {
                var oilVolumeFlowRate = args.LocalInputs[PropertyName.OilFlowrate]
                    .ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
                var waterVolumeFlowRate = args.LocalInputs[PropertyName.WaterFlowrate]
                    .ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
                var gasVolumeFlowRate = args.LocalInputs[PropertyName.GasFlowrate]
                    .ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                var sampleTemp = args.LocalInputs[PropertyName.InletTemperature]
                    .ToDouble(QUnitID.Temperature_Degrees_Centigrade);
                var samplePress = args.LocalInputs[PropertyName.InletPressure]
                    .ToDouble(QUnitID.Pressure_Bars_absolute);

                var gasVolFrac =
                    GasVolumeFraction.Calculate_pct(oilVolumeFlowRate,  // Mbbld
                        waterVolumeFlowRate,  // Mbbld
                        gasVolumeFlowRate,    // MMscfd
                        args.Adapter.OilDensity_API,
                        args.Adapter.GasMolecularWeight,
                        args.Adapter.Co2Content_pct,
                        args.Adapter.H2sContent_pct,
                        sampleTemp,
                        samplePress);

                args.Result.Parse(gasVolFrac, QUnitID.Dimensionless_Dimensionless);
            }

            [QValueCalculation(PropertyName.OutletPressure)]
            private static void CalculateOutletPressure(IQValueCalculationArgs<IMultiphasePumpAdapter> args)
            {
                args.Result.Parse(args.Adapter.DischargePressure_bara, QUnitID.Pressure_Bars_absolute);
            }

            [QValueCalculation(PropertyName.PumpDifferentialPressure)]
            private static void CalculatePumpDifferentialPressure(IQValueCalculationArgs<IMultiphasePumpAdapter> args)
            {
                // We require initial estimates of PumpsPerTrainCount
                // and TrainCount to calc the initial estimate of PumpDifferentialPressure.
                // However PumpDifferentialPressure is a dependancy of both
                // PumpsPerTrainCount and TrainCount.
                // As such, set the PumpDifferentialPressure to a constant
                // at the start to initiate the calcs.
                args.Result.Parse(20.0, QUnitID.Pressure_change_pound_per_square_inch);
            }

            [QValueCalculation(PropertyName.TotalPumpPower,
                new string[] { PropertyName.GasVolumeFraction,
                               PropertyName.LiquidFlowrate,
                               PropertyName.PumpDifferentialPressure})]
            private static void CalculateTotalPumpPower(IQValueCalculationArgs<IMultiphasePumpAdapter> args)
            {
                var liquidFlowRate_Mbbld = args.LocalInputs[PropertyName.LiquidFlowrate].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
                double prelimLiquidFlowrate_M3perH = CoreUnitDatabase.Convert(CoreUnitCategoryID.LiquidVolumeFlow, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day, QUnitID.Liquid_volume_flow_Cubic_metres_per_hour, liquidFlowRate_Mbbld);
                var pumpDeltaP_bar = args.LocalInputs[PropertyName.PumpDifferentialPressure].ToDouble(QUnitID.Pressure_change_bar);
                var gvf_pct = args.LocalInputs[PropertyName.GasVolumeFraction].ToDouble(QUnitID.Dimensionless_Dimensionless);

                // Follow the common equation for calculating liquid pump power in kW.
                var pumpEff_frac = args.Adapter.GetPumpEfficiency(gvf_pct);
                const double legacyInflationFactor = 1.1;
                const double legacyEqPower = 1.15;

                // The two constant factors together multiply the result by 1.265. For 100 m3/h, a
                // differential of 20 bar and an efficiency of 0.5, the result is 100 * 20 / 36 / 0.5
                // * 1.265, about 140.6 kW. A zero efficiency gives infinity in double arithmetic
                // rather than an exception.
                var shaftPower_kW = prelimLiquidFlowrate_M3perH
                    * pumpDeltaP_bar / 36 / pumpEff_frac
                    * legacyInflationFactor
                    * legacyEqPower;
                args.Result.Parse(shaftPower_kW, QUnitID.Mechanical_power_Kilowatts);
            }

            [QValueCalculation(PropertyName.PumpsPerTrainCount,
                new string[] { PropertyName.GasVolumeFraction,
                               PropertyName.PumpDifferentialPressure})]
            private static void CalculatePumpsPerTrainCount(IQValueCalculationArgs<IMultiphasePumpAdapter> args)
            {
                var gvf_pct = args.LocalInputs[PropertyName.GasVolumeFraction].ToDouble(QUnitID.Dimensionless_Dimensionless);
                var deltaP_psi = args.LocalInputs[PropertyName.PumpDifferentialPressure].ToDouble(QUnitID.Pressure_change_pound_per_square_inch);

                // Round the result up to an integer as it's not feasible to have a partial pump.
                var numPumpsPerTrain = Maths.RoundUp(deltaP_psi / PumpCurve.MaxDeltaPAtMinFlow_psi(gvf_pct));
                args.Result.Parse(numPumpsPerTrain);
            }

            [QValueCalculation(PropertyName.TrainCount,
                new string[] { PropertyName.PumpsPerTrainCount,
                               PropertyName.TotalPumpPower,
                               PropertyName.PumpDifferentialPressure,
                               PropertyName.GasVolumeFraction,
                               PropertyName.LiquidFlowrate})]
            private static void CalculateTrainCount(IQValueCalculationArgs<IMultiphasePumpAdapter> args)
            {
                var maxAllowedPowerPerPump_MW = args.Adapter.MaxPumpPower_MW;
                var pumpsPerTrain = args.LocalInputs[PropertyName.PumpsPerTrainCount].ToInt();
                int num;
                // With no pumps per train or no positive power limit, the train count is 0. This
                // also keeps both divisions by pumpsPerTrain below from dividing by zero.
                if (pumpsPerTrain > 0 && maxAllowedPowerPerPump_MW > 0)
                {
                    var totalPumpPower_MW = args.LocalInputs[PropertyName.TotalPumpPower].ToDouble(QUnitID.Mechanical_power_Megawatts);

                    // Evaluate what the minimum train count should be based
                    // on the overall required power divided by the max allowable power per pump.
                    // Rounding up as we don't want a train count of 1.2 or similar.
                    var minNumber = Maths.RoundUp(totalPumpPower_MW / pumpsPerTrain / maxAllowedPowerPerPump_MW);

                    // Consider now the flow envelope over the entire pump.
                    var liquidFlowRate_bbld = args.LocalInputs[PropertyName.LiquidFlowrate].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);
                    var deltaP_psi = args.LocalInputs[PropertyName.PumpDifferentialPressure].ToDouble(QUnitID.Pressure_change_pound_per_square_inch);
                    // The train's total differential is shared evenly among its pumps. For
                    // example, 40 over 2 pumps gives 20 per pump.
                    var deltaPPerPump_psi = deltaP_psi / pumpsPerTrain;
                    var gvf_pct = args.LocalInputs[PropertyName.GasVolumeFraction].ToDouble(QUnitID.Dimensionless_Dimensionless);

                    var maxFlowPerPump_bbld = PumpCurve.FlowEnvelopeMax_bbld(gvf_pct, deltaPPerPump_psi);

                    // Round the result up to an integer as it's not feasible to have a partial train.
                    var numTrains = Math.Max(Maths.RoundUp(liquidFlowRate_bbld / maxFlowPerPump_bbld),
                        minNumber);

                    num = numTrains;
                }
                else
                {
                    num = 0;
                }

                args.Result.Parse(num, QUnitID.Dimensionless_Dimensionless);
            }

            [QValueCalculation(PropertyName.SparePumpCount,
                new string[] { PropertyName.PumpsPerTrainCount})]
            private static void CalculateSparePumpCount(IQValueCalculationArgs<IMultiphasePumpAdapter> args)
            {
                // One spare is provided for the whole station, not per train, whenever trains have
                // at least one pump.
                var spareCount = args.LocalInputs[PropertyName.PumpsPerTrainCount].ToInt() > 0 ? 1 : 0;
                args.Result.Parse(spareCount, QUnitID.Dimensionless_Dimensionless);
            }

            [QValueCalculation(PropertyName.TotalPumpCount,
                new string[] { PropertyName.SparePumpCount,
                                PropertyName.PumpsPerTrainCount,
                                PropertyName.TrainCount})]
            private static void CalculateTotalPumpCount(IQValueCalculationArgs<IMultiphasePumpAdapter> args)
            {
                var spareCount = args.LocalInputs[PropertyName.SparePumpCount].ToInt();
                var nonSpareCount = args.LocalInputs[PropertyName.PumpsPerTrainCount].ToInt()
                    * args.LocalInputs[PropertyName.TrainCount].ToInt();
                // Total pumps are the duty pumps plus the spare. For example, 2 per train times 3
                // trains plus 1 spare gives 7.
                args.Result.Parse(nonSpareCount + spareCount, QUnitID.Dimensionless_Dimensionless);
            }

            [QValueCalculation(PropertyName.DesignDutyPerPump,
                new string[] { PropertyName.PumpsPerTrainCount,
                                PropertyName.TrainCount})]
            private static void CalculateDesignDutyPerPump(IQValueCalculationArgs<IMultiphasePumpAdapter> args)
            {
                double dutyPerPump_Pct;

                var totalDutyPumps = args.LocalInputs[PropertyName.PumpsPerTrainCount].ToInt()
                    * args.LocalInputs[PropertyName.TrainCount].ToInt();

                // Spares take no share of the duty, so 6 duty pumps each carry 16.67%. With no
                // duty pumps, 100 is reported instead of dividing by zero.
                if (totalDutyPumps > 0)
                {
                    dutyPerPump_Pct = 100.0 / totalDutyPumps;
                }
                else
                {
                    dutyPerPump_Pct = 100.0;
                }

                args.Result.Parse(dutyPerPump_Pct, QUnitID.Dimensionless_Dimensionless);
            }
        }

        #endregion


        #region Stable Properties

        public int NonSparePumpCount
        {
            get { return PumpsPerTrainCount * TrainCount; }
        }

        /// <summary>
        /// Gets the Per Pump Power in MW
        /// </summary>
        /// <value>The power per non-spare pump in MW.</value>
        public double PowerPerPump_MW
        {
            get
            {
                // Power is split only over the non-spare pumps, so the spare adds no divisor. For
                // example, 6 MW over 3 duty pumps gives 2 MW each.
                var totalPumpCount = NonSparePumpCount;
                // Zero divisor guard
                if (totalPumpCount > 0)
                {
                    // This string must match PropertyName.TotalPumpPower.
                    return _qPropTE["TotalPumpPower"].ToDouble(QUnitID.Mechanical_power_Megawatts) / totalPumpCount;
                }
                else
                {
                    return 0.0;
                }
            }
        }

        /// <summary>
        /// Gets PumpsPerTrainCount
        /// </summary>
        /// <value>The number of pumps per train.</value>
        public int PumpsPerTrainCount
        {
            get { return _qPropTE[PropertyName.PumpsPerTrainCount].ToInt(); }
        }

        /// <summary>
        /// Gets total weight of the pumping station in tonnes
        /// </summary>
        /// <value>The pump station weight in tonnes.</value>
        public double PumpStationWeight_te
        {
            get { return GetPumpStationWeight_te; }
        }

        /// <summary>
        /// Gets TotalPumpCount
        /// </summary>
        /// <value>Total number of pumps.</value>
        public int TotalPumpCount
        {
            get { return _qPropTE[PropertyName.TotalPumpCount].ToInt(); }
        }

        /// <summary>
        /// Gets TotalPumpPower in MW
        /// </summary>
        /// <value>The total pump power MW.</value>
        public double TotalPumpPower_MW
        {
            get { return _qPropTE[PropertyName.TotalPumpPower].ToDouble(QUnitID.Mechanical_power_Megawatts); }
        }

        /// <summary>
        /// Gets the TrainCount
        /// </summary>
        /// <value>The number of trains.</value>
        public int TrainCount
        {
            get { return _qPropTE[PropertyName.TrainCount].ToInt(); }
        }


        /// <summary>
        /// The incoming suction pressure after processing the calculations.
        /// </summary>
        public double SuctionPressure_bara
        {
            get
            {
                // This string must match PropertyName.InletPressure. The value reflects the last
                // Calculate, either user-set or derived from the outlet pressure and differential.
                return _qPropTE["InletPressure"]
                    .ToDouble(QUnitID.Pressure_Bars_absolute);
            }
        }
        #endregion


        #region PropertyNames

        /// <summary>
        /// The property names associated with the Calculation Engine. They are also used in the Calculate procedures
        /// in the local classes.
        /// </summary>
        public static class PropertyName
        {
            /// <summary>
            /// Oil mainstream flowrate
            /// </summary>
            public const string OilFlowrate = "OilFlowrate";

            /// <summary>
            /// Water mainstream flowrate
            /// </summary>
            public const string WaterFlowrate = "WaterFlowrate";

            /// <summary>
            /// Gas mainstream flowrate
            /// </summary>
            public const string GasFlowrate = "GasFlowrate";

            /// <summary>
            /// Suction temperature
            /// </summary>
            public const string InletTemperature = "InletTemperature";

            /// <summary>
            /// Suction pressure
            /// </summary>
            public const string InletPressure = "InletPressure";

            /// <summary>
            /// Combined Oil and Water flowrate
            /// </summary>
            public const string LiquidFlowrate = "LiquidFlowrate";

            /// <summary>
            /// Gas Volume Fraction percentage
            /// </summary>
            public const string GasVolumeFraction = "GasVolumeFraction";

            /// <summary>
            /// Discharge pressure
            /// </summary>
            public const string OutletPressure = "OutletPressure";

            /// <summary>
            /// Pressure Differential of each pump
            /// </summary>
            public const string PumpDifferentialPressure = "PumpDifferentialPressure";

            /// <summary>
            /// Total pump shaft power
            /// </summary>
            public const string TotalPumpPower = "TotalPumpPower";

            /// <summary>
            /// The number of pumps per train
            /// </summary>
            public const string PumpsPerTrainCount = "PumpsPerTrainCount";

            /// <summary>
            /// Train count
            /// </summary>
            public const string TrainCount = "TrainCount";

            /// <summary>
            /// Number of Spare pumps
            /// </summary>
            public const string SparePumpCount = "SparePumpCount";

            /// <summary>
            /// Total number of pumps across all trains AND spares.
            /// </summary>
            public const string TotalPumpCount = "TotalPumpCount";

            /// <summary>
            /// How much percentage of the design flow is dealt with by each pump.
            /// </summary>
            public const string DesignDutyPerPump = "DesignDutyPerPump";
        }

        #endregion
    }
}
