/*
 * Computes the technical values of a once-through steam generator (OTSG) that recovers electrical
 * power from gas turbine waste heat, and derives onshore cost-per-weight rates from them. Each
 * private calculation method is registered by a QValueCalculation attribute that names its output
 * property and the inputs it reads, and the base calculation manager runs them against the shared
 * _qPropTE store. Selected comes first, design recovered power second, and the unit, plant, steam
 * turbine weights and civils area follow from those two. Location, fixed at construction, switches
 * between offshore and onshore lookup tables and rules. CalculateOnshoreUnitRateForOtsg reads
 * stored values, so the technical calculation must have run before it.
 */
using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.Calculation;
using RalnoTo.Questor.Domain.Component.PipeSize;

namespace RalnoTo.Questor.QuestorShared
{
    /// <summary>
    /// Acts as both a technical engine and a recalculable component. The public accessors below
    /// expose whatever the last run left in _qPropTE.
    /// </summary>
    public class OnceThruSteamGen : QFieldDevSubComponent, IQTechnicalEngine, IRecalculable
    {
        /// <summary>
        /// These three factors are shared by the forward formula in
        /// CalculateDesignElectricalPowerRecoveredPerUnit and its inverse in
        /// GetBackCalculatedActualPowerGenFromGen. The inverse divides by the two lower constants
        /// but uses a fixed 1.857 literal for the gas turbine term, so changing
        /// GasTurbineEfficiency also needs that literal changed to keep the round trip exact.
        /// </summary>
        private const double OtsgEfficiency = 0.58;
        private const double SteamTurbineEfficiency = 0.51;
        private const double GasTurbineEfficiency = 0.35;

        /// <summary>
        /// Set once in the constructor. Every weight calculation tests it to pick offshore or
        /// onshore tables, and the civils area is produced only for onshore.
        /// </summary>
        private DevelopmentLocation Location { get; }

        /// <summary>
        /// The adapter goes to the base and is also kept here under its specific interface, so the
        /// calculations can read OTSG-specific members such as the duty percent and generator
        /// count.
        /// </summary>
        public OnceThruSteamGen(string name, IOnceThruSteamGenAdapter adapter, DevelopmentLocation developmentLocation) : base(name, adapter)
        {
            Adapter = adapter;
            Location = developmentLocation;
            // PropertyName is the class whose attributed string constants define this component's
            // values.
            InitCapexPropertiesFromAttributes(typeof(PropertyName));
            // The lambda supplies the adapter that each calculation receives as args.Adapter.
            InitTechnicalCalculations(() => Adapter);
        }

        /// <summary>
        /// Returns an onshore cost divided by a weight converted into the Qunid unit, so the rate
        /// is cost per that mass unit. Example for OtsgUnitWeight with 5.493 MW recovered: the
        /// weight key is 10 MW, which gives 102.0 t onshore, so in tonnes the result is the table
        /// cost at 5.493 MW divided by 102.0.
        /// </summary>
        public double CalculateOnshoreUnitRateForOtsg(DataItem dataItem, QUnitID Qunid)
        {
            var unitCost = 0.0;
            // An unselected OTSG contributes no cost, so each data item returns 0 before any
            // lookup.
            if(!IsSelected)
                return unitCost;

            // The recovered power is back-calculated to generator MW, because the weight tables
            // are keyed on gas turbine power, not recovered power.
            var powerRecovered = _qPropTE[OnceThruSteamGen.PropertyName.DesignElectricalPowerRecovered].ToDouble(QUnitID.Mechanical_power_Megawatts);
            var backCalculatedActualPowerGen = GetBackCalculatedActualPowerGenFromGen(powerRecovered);

            // Holds the looked-up weight after conversion from tonnes into the Qunid unit.
            double Qtty_te;
            switch(dataItem)
            {
                case DataItem.OtsgUnitWeight:
                    var lookupOnshoreWeightPerUnit_te = OtsgLookups.LookupOnshoreOtsgWeightPerUnit_te(backCalculatedActualPowerGen);
                    Qtty_te = CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, Qunid, lookupOnshoreWeightPerUnit_te);
            
                    // The cost table is keyed on recovered power, while the weight uses
                    // back-calculated power, so both axes must stay in these units.
                    unitCost= base.CostOnshoreDatabase.GetItemFromTable<tblOnOtsgUnit>(dataItem, powerRecovered, tblOnOtsgUnit.Power, QUnitID.Mechanical_power_Megawatts, tblOnOtsgUnit.Cost, QUnitID.Dimensionless_Dimensionless);
                    // A zero or NaN weight returns 0 rather than dividing. The negated test also
                    // catches NaN.
                    if (!(Qtty_te > 0))
                        return 0;

                    return unitCost / Qtty_te;
                case DataItem.OtsgPlantWeight:
                    // Read from the adapter on every call rather than from the stored values, so
                    // it reflects the adapter's current duty.
                    var percentageDesignDuty = Adapter.DesignDutyPerGenerator_Percent;
                    // Dividing by the duty fraction scales to full generator rating. Example: at
                    // 50% duty, 10 MW becomes 20 MW. A zero duty percent gives infinity here.
                    var lookupOnshorePlantWeightPerUnit_te = OtsgLookups.LookupOnshorePlantWeightPerUnit_Te(backCalculatedActualPowerGen / ( percentageDesignDuty/ 100.0));
                    // With 5.493 MW recovered at 50% duty, the key is 10 / 0.5 = 20 MW, which
                    // gives 85.36 t onshore before conversion.
                    Qtty_te = CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, Qunid, lookupOnshorePlantWeightPerUnit_te);            
                    unitCost = base.CostOnshoreDatabase.GetItemFromTable<tblOnOtsgPlant>(dataItem, powerRecovered, tblOnOtsgPlant.Power, QUnitID.Mechanical_power_Megawatts, tblOnOtsgPlant.Cost, QUnitID.Dimensionless_Dimensionless);
                    if (!(Qtty_te > 0))
                        return 0;

                    return unitCost / Qtty_te;
                case DataItem.NumberOfSteamTurbine:
                    // Reads the stored turbine count written by CalculateNumberOfSteamTurbine
                    // rather than recomputing it.
                    var numberOfSteamTurbines = _qPropTE[OnceThruSteamGen.PropertyName.NumberOfSteamTurbine].ToDouble();

                    // This guards the divisions below. A zero turbine count would make the
                    // per-turbine power infinite.
                    if (numberOfSteamTurbines == 0 || powerRecovered == 0)
                        return 0;

                    // Recomputes the default from the current duty, so the ratio below is 1 when
                    // the stored count equals the default. The cost key is then just the recovered
                    // power.
                    var defaultNumberOfSteamTurbines = CalculateDefaultNumberOfSteamTurbinesForOnshore(Adapter.DesignDutyPerGenerator_Percent);
                    // This divides recovered power by the ratio of actual turbines to the default
                    // count. Example: 20 MW recovered, 4 turbines, default 2 gives 10 MW per
                    // turbine for the cost lookup.
                    var totalDesignPowerGenerationPerSteamTurbine = powerRecovered / (numberOfSteamTurbines / defaultNumberOfSteamTurbines);

                    unitCost = base.CostOnshoreDatabase.GetItemFromTable<tblOnOtsgTurbine>(dataItem, totalDesignPowerGenerationPerSteamTurbine, tblOnOtsgTurbine.Power, QUnitID.Mechanical_power_Megawatts, tblOnOtsgTurbine.Cost, QUnitID.Dimensionless_Dimensionless);

                    // The weight uses generator power per turbine at full duty, unlike the cost
                    // key above, which uses recovered power.
                    var lookupOnshoreSteamTurbineWeightPerUnit_te = OtsgLookups.LookupOnshoreSteamTPerUnit_te(backCalculatedActualPowerGen / (Adapter.DesignDutyPerGenerator_Percent / 100.0) / numberOfSteamTurbines);
                    var steamGenWeight_te = CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, Qunid, lookupOnshoreSteamTurbineWeightPerUnit_te);
                    if (!(steamGenWeight_te > 0))
                        return 0;

                    return unitCost / steamGenWeight_te;
                default:
                    // Callers may pass only the three data items handled above. Any other item
                    // throws rather than returning a rate.
                    throw new InvalidOperationException($"Unknown unit rate requested in OTSG :{dataItem}");
            }
        }

        /// <summary>
        /// Enough turbines so their combined duty reaches 100%. Example: 40% duty gives
        /// RoundUp(2.5) = 3.
        /// </summary>
        private static int CalculateDefaultNumberOfSteamTurbinesForOnshore(double designDuty_Percent)
        {
            // Another example: 30% duty gives 100 / 30 = 3.33, rounded up to 4 turbines. 100% duty
            // gives 1.
            return Maths.RoundUp(100.0 / designDuty_Percent);
        }

        /// <summary>
        /// Each constant is both the key into _qPropTE and the name used in the QValueCalculation
        /// attributes below, which list the output first and then its inputs.
        /// </summary>
        public static class PropertyName
        {
            [QValueDefinition("Selected", "Selected", QValueType.Boolean)]
            public const string Selected = "Selected";

            [QValueDefinition(DesignElectricalPowerRecovered, "Design electrical power recovered", QValueType.Real, QUnitCategoryID.PowerLarge)]
            [QValueSharedValidator("Core", "RalnoTo.Questor.Core.QValue.Validation.QValueValidators.xml", "NonNegativePower")]
            public const string DesignElectricalPowerRecovered = "DesignElectricalPowerRecovered";
            [QValueDefinition(TotalElectricalPowerRecovered, "Total electrical power recovered", QValueType.Real, QUnitCategoryID.PowerLarge)]
            public const string TotalElectricalPowerRecovered = "TotalElectricalPowerRecovered";
            [QValueDefinition(OtsgUnitWeight, "OTSG unit weight", QValueType.Real, QUnitCategoryID.MassLarge)]
            public const string OtsgUnitWeight = "OtsgUnitWeight";
            [QValueDefinition(OtsgPlantWeight, "OTSG plant weight", QValueType.Real, QUnitCategoryID.MassLarge)]
            public const string OtsgPlantWeight = "OtsgPlantWeight";
            [QValueDefinition(NumberOfSteamTurbine, "Number of steam turbines", QValueType.Integer)]
            public const string NumberOfSteamTurbine = "NumberOfSteamTurbine";
            /// <summary>
            /// The key string differs from the constant name. Stored values use
            /// "SteamGeneratorWeight", so renaming the string breaks existing data.
            /// </summary>
            [QValueDefinition(SteamTurbineWeight, "Steam turbine weight", QValueType.Real, QUnitCategoryID.MassLarge)]
            public const string SteamTurbineWeight = "SteamGeneratorWeight";
            [QValueDefinition(TotalCivilsArea, "Total civils area", QValueType.Real, QUnitCategoryID.AreaMedium)]
            public const string TotalCivilsArea = "TotalCivilsArea";
        }

        /// <summary>
        /// Kept for the lifetime of the component. The unit rate, NumberOfUnits and the
        /// constructor's calculation lambda all read it.
        /// </summary>
        public IOnceThruSteamGenAdapter Adapter { get; }

        /// <summary>
        /// Lists no local inputs, so it depends only on the adapter. The result is true only when
        /// OTSG is valid and is the default recovery method, false when valid but not the default,
        /// and null when invalid.
        /// </summary>
        [QValueCalculation(OnceThruSteamGen.PropertyName.Selected)]
        private void CalculateSelected(IQValueCalculationArgs<IOnceThruSteamGenAdapter> args)
        {
            // When OTSG is not valid the value is nulled, which makes every dependent calculation
            // below reset to null as well.
            if (args.Adapter.IsOtsgValid)
                args.Result.Parse(args.Adapter.IsDefaultRecoveryMethodOtsg);
            else
                args.Result.ResetToNull();
        }

        /// <summary>
        /// The recovered power is computed per generator from the adapter's effective duty. Every
        /// later calculation reads this stored value rather than the adapter's MW figure.
        /// </summary>
        [QValueCalculation(OnceThruSteamGen.PropertyName.DesignElectricalPowerRecovered, OnceThruSteamGen.PropertyName.Selected)]
        private void CalculateDesignElectricalPowerRecoveredPerUnit(IQValueCalculationArgs<IOnceThruSteamGenAdapter> args)
        {
            if (args.LocalInputs[PropertyName.Selected].ToBoolean())
            {
                // This uses the effective per-generator MW, whereas the weight methods scale by
                // DesignDutyPerGenerator_Percent separately.
                var designPowerGen_MW = args.Adapter.EffectiveDesignDutyPerGenerator_MW;
                // Waste heat is fuel input minus shaft power (P/0.35 - P), and is then scaled by
                // the steam generator and steam turbine efficiencies. Example: 10 MW gives 18.571
                // * 0.2958 = 5.493 MW.
                var designElectricalPowerRecovered_MW = (designPowerGen_MW / GasTurbineEfficiency - designPowerGen_MW) * OtsgEfficiency * SteamTurbineEfficiency;

                args.Result.Parse(designElectricalPowerRecovered_MW, QUnitID.Mechanical_power_Megawatts);
            }
            else
            {
                args.Result.ResetToNull();
            }
        }

        /// <summary>
        /// Writes TotalElectricalPowerRecovered from the per-generator recovered power and the duty
        /// percent only. The generator count takes no part, and a zero duty percent makes the
        /// division infinite.
        /// </summary>
        [QValueCalculation(OnceThruSteamGen.PropertyName.TotalElectricalPowerRecovered, OnceThruSteamGen.PropertyName.Selected, OnceThruSteamGen.PropertyName.DesignElectricalPowerRecovered)]
        private void CalculateDesignPowerRecoveredPerUnit(IQValueCalculationArgs<IOnceThruSteamGenAdapter> args)
        {
            if (args.LocalInputs[PropertyName.Selected].ToBoolean())
            {
                // This divides by the duty fraction to scale to full rating. Example: 5 MW at 80%
                // gives 6.25 MW.
                var designPowerRecoveredPerUnit_MW = args.LocalInputs[PropertyName.DesignElectricalPowerRecovered].ToDouble(QUnitID.Mechanical_power_Megawatts) /
                                                     (args.Adapter.DesignDutyPerGenerator_Percent / 100);

                // This stored value is what TotalRecoverableElectricalPower_MW returns.
                args.Result.Parse(designPowerRecoveredPerUnit_MW, QUnitID.Mechanical_power_Megawatts);
            }
            else
            {
                args.Result.ResetToNull();
            }
        }

        /// <summary>
        /// Writes OtsgUnitWeight as the per-unit table weight times the generator count. Example:
        /// 5.493 MW recovered back-calculates to 10 MW, which gives 86 t offshore or 102.0 t
        /// onshore per unit, so 3 generators give 258 t or 306 t.
        /// </summary>
        [QValueCalculation(OnceThruSteamGen.PropertyName.OtsgUnitWeight, OnceThruSteamGen.PropertyName.Selected, OnceThruSteamGen.PropertyName.DesignElectricalPowerRecovered)]
        private void CalculateTotalWeight(IQValueCalculationArgs<IOnceThruSteamGenAdapter> args)
        {
            if (args.LocalInputs[PropertyName.Selected].ToBoolean())
            {
                var designPowerRecoveredPerUnit = args.LocalInputs[PropertyName.DesignElectricalPowerRecovered].ToDouble(QUnitID.Mechanical_power_Megawatts);
                double totalOtsgWeight;
                // This is an exact test for zero. Any other value, negative included, goes through
                // the back-calculation and lookup.
                if (designPowerRecoveredPerUnit == 0)
                {
                    totalOtsgWeight = 0;
                }
                else
                {
                    // The weight tables are keyed on this gas turbine MW, not on the recovered
                    // power read above.
                    var backCalculatedActualPowerGen = GetBackCalculatedActualPowerGenFromGen(designPowerRecoveredPerUnit);
                    
                    double otsgWeightPerUnit;
                    if (Location == DevelopmentLocation.Offshore)
                    {
                        otsgWeightPerUnit = OtsgLookups.LookupWeightPerUnit_Te(backCalculatedActualPowerGen);
                    }
                    else
                    {
                        otsgWeightPerUnit = OtsgLookups.LookupOnshoreOtsgWeightPerUnit_te(backCalculatedActualPowerGen);
                    }

                    // The per-unit weight is multiplied by the generator count. The plant weight
                    // below is not multiplied in this way.
                    totalOtsgWeight = otsgWeightPerUnit * NumberOfUnits;
                }
                args.Result.Parse(totalOtsgWeight, QUnitID.Mass_Tonnes);
            }
            else
            {
                args.Result.ResetToNull();
            }
        }

        /// <summary>
        /// The conversion is linear, so zero maps to zero and the result scales in proportion to
        /// the input. It is undone by the forward formula in
        /// CalculateDesignElectricalPowerRecoveredPerUnit.
        /// </summary>
        private double GetBackCalculatedActualPowerGenFromGen(double designPowerRecoveredPerUnit_MW)
        {
            // Inverse of the design-power formula with an effective efficiency of 0.35: 1/0.35 - 1
            // = 1.857142857. So recovered MW / 0.51 / 0.58 / 1.857 gives back the gas turbine MW
            // the lookup tables are keyed on. Example: 10 MW gas turbine gives (28.571 - 10) *
            // 0.58 * 0.51 = 5.493 MW recovered, and this method returns 10.
            return designPowerRecoveredPerUnit_MW / SteamTurbineEfficiency / OtsgEfficiency / 1.8571428571428572;
        }

        /// <summary>
        /// Unlike the unit weight, this key is scaled to full rating by the duty fraction, and the
        /// result is one plant weight, not multiplied by the count. Example: 5.493 MW at 50% duty
        /// gives 20 MW, so with 3 offshore generators it reads 81 t from the 3 to 4 band, and
        /// onshore it reads 85.36 t.
        /// </summary>
        [QValueCalculation(OnceThruSteamGen.PropertyName.OtsgPlantWeight, OnceThruSteamGen.PropertyName.DesignElectricalPowerRecovered, OnceThruSteamGen.PropertyName.Selected)]
        private void CalculateOtsgPlantWeight(IQValueCalculationArgs<IOnceThruSteamGenAdapter> args)
        {
            if(args.LocalInputs[PropertyName.Selected].ToBoolean())
            {
                var designPowerRecoveredPerUnit_MW = args.LocalInputs[PropertyName.DesignElectricalPowerRecovered].ToDouble(QUnitID.Mechanical_power_Megawatts);
                double totalOtsgPlantWeight;
                if (designPowerRecoveredPerUnit_MW == 0)
                {
                    totalOtsgPlantWeight = 0;
                }
                else
                {
                    // A zero duty percent makes this key infinite.
                    var backcalculatedActualPowerGen = GetBackCalculatedActualPowerGenFromGen(designPowerRecoveredPerUnit_MW) / (args.Adapter.DesignDutyPerGenerator_Percent / 100.0);

                    if (Location == DevelopmentLocation.Offshore)
                    {
                        // The offshore plant weight curve depends on the generator count band: 1
                        // to 2, 3 to 4, or 5 and more.
                        if (NumberOfUnits <= 2)
                        {
                            // NumberOfUnits comes from the adapter's generator count, so changing
                            // that count can move the result to another band table.
                            totalOtsgPlantWeight = OtsgLookups.LookupWeightFor1_2OtsgPerUnit_Te(backcalculatedActualPowerGen);
                        }
                        else if (NumberOfUnits <= 4)
                        {
                            totalOtsgPlantWeight = OtsgLookups.LookupWeightFor3_4OtsgPerUnit_Te(backcalculatedActualPowerGen);
                        }
                        else
                        {
                            totalOtsgPlantWeight = OtsgLookups.LookupWeightFor5PlusOtsgPerUnit_Te(backcalculatedActualPowerGen);
                        }
                    }
                    else
                    {
                        totalOtsgPlantWeight = OtsgLookups.LookupOnshorePlantWeightPerUnit_Te(backcalculatedActualPowerGen);
                    }
                }
                
                args.Result.Parse(totalOtsgPlantWeight, QUnitID.Mass_Tonnes);
            }
            else
            {
                args.Result.ResetToNull();
            }
        }

        /// <summary>
        /// Writes the turbine count that the steam turbine weight and the onshore unit rate both
        /// read. The result is an integer.
        /// </summary>
        [QValueCalculation(OnceThruSteamGen.PropertyName.NumberOfSteamTurbine, OnceThruSteamGen.PropertyName.Selected, OnceThruSteamGen.PropertyName.DesignElectricalPowerRecovered)]
        private void CalculateNumberOfSteamTurbine(IQValueCalculationArgs<IOnceThruSteamGenAdapter> args)
        {
            if (args.LocalInputs[PropertyName.Selected].ToBoolean())
            {
                int numberOfSteamTurbines;
                if (Location == DevelopmentLocation.Offshore)
                {
                    numberOfSteamTurbines = 1;
                }
                else
                {
                    // Offshore always uses one steam turbine. Onshore splits the duty across
                    // enough turbines to cover 100%.
                    numberOfSteamTurbines = CalculateDefaultNumberOfSteamTurbinesForOnshore(args.Adapter.DesignDutyPerGenerator_Percent);
                }
                // This stored count may later be read back through LocalInputs, so the steam
                // turbine weight calculation depends on it being produced first.
                args.Result.Parse(numberOfSteamTurbines);
            }
            else
            {
                args.Result.ResetToNull();
            }
        }

        /// <summary>
        /// Writes the total steam turbine weight under the SteamGeneratorWeight key. Example
        /// onshore: 5.493 MW at 50% duty gives 20 MW, the default count is 2, each turbine is keyed
        /// at 10 MW and weighs 104.77 t, so the total is 209.54 t.
        /// </summary>
        [QValueCalculation(OnceThruSteamGen.PropertyName.SteamTurbineWeight, OnceThruSteamGen.PropertyName.NumberOfSteamTurbine, OnceThruSteamGen.PropertyName.DesignElectricalPowerRecovered, OnceThruSteamGen.PropertyName.Selected)]
        private void CalculateSteamGeneratorWeight(IQValueCalculationArgs<IOnceThruSteamGenAdapter> args)
        {
            if (args.LocalInputs[PropertyName.Selected].ToBoolean())
            {
                var designPowerRecoveredPerUnit = args.LocalInputs[PropertyName.DesignElectricalPowerRecovered].ToDouble(QUnitID.Mechanical_power_Megawatts);
                // This is the stored count from CalculateNumberOfSteamTurbine, which is declared
                // as an input, so its value is already present.
                var numberOfSteamTurbines = args.LocalInputs[PropertyName.NumberOfSteamTurbine].ToInt();

                double singleSteamTurbineWeight;
                // Zero recovered power gives a zero weight and skips the lookups, whatever the
                // turbine count.
                if (designPowerRecoveredPerUnit == 0)
                {
                    singleSteamTurbineWeight = 0;
                }
                else
                {
                    // The same full-rating key as the plant weight. It is then divided among the
                    // turbines below.
                    var backCalculatedActualPowerGen = GetBackCalculatedActualPowerGenFromGen(designPowerRecoveredPerUnit) / (args.Adapter.DesignDutyPerGenerator_Percent / 100.0);

                    if (Location == DevelopmentLocation.Offshore)
                    {
                        // The lookup is per turbine, using power divided by the count. It is
                        // multiplied back by the count below.
                        singleSteamTurbineWeight = OtsgLookups.LookupWeightForSteamGeneratorOtsgPerUnit_te(backCalculatedActualPowerGen/numberOfSteamTurbines);
                    }
                    else
                    {
                        singleSteamTurbineWeight = OtsgLookups.LookupOnshoreSteamTPerUnit_te(backCalculatedActualPowerGen/numberOfSteamTurbines);
                    }
                }
                // Multiplying by the count restores the total after the per-turbine lookup.
                var totalSteamTurbineWeight = numberOfSteamTurbines * singleSteamTurbineWeight;
                args.Result.Parse(totalSteamTurbineWeight, QUnitID.Mass_Tonnes);
            }
            else
            {
                args.Result.ResetToNull();
            }
        }

        /// <summary>
        /// These area lookups are keyed on recovered power directly, not on back-calculated
        /// generator power. Example: 10 MW recovered with 2 generators gives 149.48 × 2 + 250.94 +
        /// 86.38 = 636.28 m².
        /// </summary>
        [QValueCalculation(PropertyName.TotalCivilsArea, PropertyName.Selected, PropertyName.DesignElectricalPowerRecovered)]
        private void CalculateTotalCivilsArea(IQValueCalculationArgs<IOnceThruSteamGenAdapter> args)
        {
            var selected = args.LocalInputs[PropertyName.Selected].ToBoolean();
            // A non-short-circuit AND, so both operands are always evaluated. Offshore, or not
            // selected, gives null.
            if (Location == DevelopmentLocation.Onshore & selected)
            {
                var designPowerRecoveredPerUnit = args.LocalInputs[PropertyName.DesignElectricalPowerRecovered].ToDouble(QUnitID.Mechanical_power_Megawatts);

                //[((OtsgUnitN x MW) + (OtsgPlantN x MW) + (SteamGenerationN x MW))]
                var unitAreaSum = OtsgLookups.LookupOnshoreCivilsAreaPerUnit_m2(designPowerRecoveredPerUnit) * NumberOfUnits;
                // Plant and steam turbine areas are taken once each. Only the unit area scales
                // with the generator count.
                var plantAreaSum = OtsgLookups.LookupOnshoreCivilsAreaPerPlant_m2(designPowerRecoveredPerUnit);
                var steamTurbineAreaSum = OtsgLookups.LookupOnshoreCivilsAreaPerSteamTurbine_m2(designPowerRecoveredPerUnit);

                double civilsArea = unitAreaSum + plantAreaSum + steamTurbineAreaSum;
                args.Result.Parse(civilsArea, QUnitID.Area_Square_metre);
            }
            else
            {
                args.Result.ResetToNull();
            }
        }

        /// <summary>
        /// Each lookup pairs a 13-point MW axis with a value table and interpolates through
        /// Interpolation.OneDimensional. Although the parameters are named powerRecovered_MW, the
        /// weight lookups receive back-calculated gas turbine MW, and only the civils area lookups
        /// receive recovered power.
        /// </summary>
        private static class OtsgLookups
        {
            /// <summary>
            /// All lookups share these 1 to 100 MW breakpoints. Each value array must stay 13 long
            /// and in the same order.
            /// </summary>
            private static readonly double[] PowerRecovered_MW = new[] {1d, 2d, 5d, 10d, 15d, 20d, 30d, 40d, 50d, 60d, 70d, 80d, 100d};
            /// <summary>
            /// These onshore axes hold the same breakpoints as PowerRecovered_MW, but each is
            /// paired with its own onshore table. Any edit to an axis must keep it the same length
            /// as its table.
            /// </summary>
            private static readonly double[] OnOtsg_MW = {1d, 2d, 5d, 10d, 15d, 20d, 30d, 40d, 50d, 60d, 70d, 80d, 100d};
            private static readonly double[] OnSteamTPower_MW = {1d, 2d, 5d, 10d, 15d, 20d, 30d, 40d, 50d, 60d, 70d, 80d, 100d};
            private static readonly double[] OnPlantPower_MW = {1d, 2d, 5d, 10d, 15d, 20d, 30d, 40d, 50d, 60d, 70d, 80d, 100d};

            /// <summary>
            /// Onshore plant weight, used both for OtsgPlantWeight and for the plant unit rate.
            /// </summary>
            private static readonly double[] OnPlantWeightPerUnit_te = { 38.74, 42.41, 50.76, 53.8, 62.89, 85.36, 106.95, 125.47, 148.83, 172.51, 183.14, 206.29, 221.19};
            /// <summary>
            /// Offshore per-unit OTSG weight, used only when Location is offshore.
            /// </summary>
            private static readonly double[] OtsgWeightPerUnit_te = { 11, 14, 38, 86, 105, 135, 215, 295, 320, 365, 420, 495, 605};
            /// <summary>
            /// Onshore per-unit OTSG weight, shared by OtsgUnitWeight and the unit-weight rate so
            /// both give the same tonnage.
            /// </summary>
            private static readonly double[] OnOtsgWeightPerUnit_te = {23.89, 27.43, 51.27, 102.0, 121.38, 153.54, 244.32, 322.33, 350.13, 400.1, 454.2, 533.95, 639.82};
            /// <summary>
            /// Onshore per-turbine weight, shared by the steam turbine weight and the turbine unit
            /// rate.
            /// </summary>
            private static readonly double[] OnSteamTWeightPerUnit_te = {37.12, 53.12, 66.93, 104.77, 124.01, 145.99, 174.81, 210.67, 249.35, 280.87, 301.41, 344.35, 395.55};
            /// <summary>
            /// Offshore plant weights for 1 to 2, 3 to 4, and 5 or more generators. At each
            /// breakpoint, a higher band is heavier.
            /// </summary>
            private static readonly double[] WeightFor1_2OtsgUnits_te = { 19.1, 20.4, 32.7, 51.0, 63.0, 74.1, 85.1, 91.4, 96.9, 109.6, 120.3, 131.3, 151.9};
            private static readonly double[] WeightFor3_4OtsgUnits_te = {21.8, 23.4, 37.3, 59.4, 72.3, 81, 92.7, 99.7, 105.5, 119.2, 131.0, 143.3, 166.3};
            private static readonly double[] WeightFor5PlusOtsgUnits_te = { 24.3, 26.1, 41.5, 68.5, 83.2, 87.6, 99.9, 107.6, 113.6, 128.3, 140.9, 154.3, 179.1};
            /// <summary>
            /// Offshore per-turbine weight. Offshore always keys it on the full power, because the
            /// turbine count there is 1.
            /// </summary>
            private static readonly double[] SteamGenerationWeight_te = { 36.6, 40.1, 66.4, 121.7, 123.9, 145.1, 150.4, 156.9, 171.4, 226.9, 253.8, 279.4, 311.7};

            /// <summary>
            /// Onshore civils areas in m² for a unit, a plant and a steam turbine, keyed on
            /// recovered MW.
            /// </summary>
            private static readonly double[] OtsgUnitCivilsAream_m2 = { 89.44, 104.78, 126.11, 149.48, 170.88, 193.46, 216.28, 241.36, 268.01, 325.88, 389.01, 459.42, 540.53};
            private static readonly double[] OtsgPlantCivilsAream_m2 = { 216.72, 218.04, 240.31, 250.94, 264.89, 286.22, 313.51, 330.85, 382.44, 402.15, 433.94, 466.47, 516.48};
            private static readonly double[] OtsgSteamTurbineCivilsAream_m2 = { 53.1, 59.94, 72.66, 86.38, 92.38, 104.44, 112.95, 126.9, 149.61, 175.83, 215.08, 275.27, 349.03};

            public static double LookupWeightPerUnit_Te(double powerRecovered_MW)
            {
                return Interpolation.OneDimensional(powerRecovered_MW, PowerRecovered_MW, OtsgWeightPerUnit_te);
            }

            public static double LookupOnshoreOtsgWeightPerUnit_te(double powerRecovered_MW)
            {
                return Interpolation.OneDimensional(powerRecovered_MW, OnOtsg_MW, OnOtsgWeightPerUnit_te);
            }

            public static double LookupOnshorePlantWeightPerUnit_Te(double powerRecovered_MW)
            {
                return Interpolation.OneDimensional(powerRecovered_MW, OnPlantPower_MW, OnPlantWeightPerUnit_te);
            }

            public static double LookupWeightFor1_2OtsgPerUnit_Te(double powerRecovered_MW)
            {
                return Interpolation.OneDimensional(powerRecovered_MW, PowerRecovered_MW, WeightFor1_2OtsgUnits_te);
            }

            public static double LookupWeightFor5PlusOtsgPerUnit_Te(double powerRecovered_MW)
            {
                return Interpolation.OneDimensional(powerRecovered_MW, PowerRecovered_MW, WeightFor5PlusOtsgUnits_te);
            }

            public static double LookupWeightFor3_4OtsgPerUnit_Te(double powerRecovered_MW)
            {
                return Interpolation.OneDimensional(powerRecovered_MW, PowerRecovered_MW, WeightFor3_4OtsgUnits_te);
            }

            public static double LookupWeightForSteamGeneratorOtsgPerUnit_te(double powerRecovered_MW)
            {
                return Interpolation.OneDimensional(powerRecovered_MW, PowerRecovered_MW, SteamGenerationWeight_te);
            }

            public static double LookupOnshoreSteamTPerUnit_te(double powerRecovered_MW)
            {
                return Interpolation.OneDimensional(powerRecovered_MW, OnSteamTPower_MW, OnSteamTWeightPerUnit_te);
            }

            public static double LookupOnshoreCivilsAreaPerUnit_m2(double powerRecovered_MW)
            {
                return Interpolation.OneDimensional(powerRecovered_MW, PowerRecovered_MW, OtsgUnitCivilsAream_m2);
            }

            public static double LookupOnshoreCivilsAreaPerPlant_m2(double powerRecovered_MW)
            {
                return Interpolation.OneDimensional(powerRecovered_MW, PowerRecovered_MW, OtsgPlantCivilsAream_m2);
            }

            public static double LookupOnshoreCivilsAreaPerSteamTurbine_m2(double powerRecovered_MW)
            {
                return Interpolation.OneDimensional(powerRecovered_MW, PowerRecovered_MW, OtsgSteamTurbineCivilsAream_m2);
            }
        }

        /// <summary>
        /// Runs every registered calculation through the base manager. IQTechnicalEngine.Calculate
        /// delegates here, and the accessors below read the results.
        /// </summary>
        public QValueList CalculateTechnical()
        {
            return base.TechnicalCalculationManager.Calculate();
        }

        /// <summary>
        /// The three weight accessors return the stored QValue, which may be null when the OTSG is
        /// not selected.
        /// </summary>
        public QValue OtsgUnitWeight => _qPropTE[PropertyName.OtsgUnitWeight];

        public QValue OtsgPlantWeight => _qPropTE[PropertyName.OtsgPlantWeight];

        public QValue OtsgSteamTurbineWeight => _qPropTE[PropertyName.SteamTurbineWeight];

        public bool IsSelected => _qPropTE[PropertyName.Selected].ToBoolean();

        /// <summary>
        /// The generator count supplied by the adapter, used as the OTSG unit count.
        /// </summary>
        internal int NumberOfUnits => Adapter.NumberOfGenerators;

        /// <summary>
        /// This is the full-rating per-generator figure from CalculateDesignPowerRecoveredPerUnit,
        /// converted to MW.
        /// </summary>
        public double TotalRecoverableElectricalPower_MW => _qPropTE[PropertyName.TotalElectricalPowerRecovered].ToDouble(QUnitID.Mechanical_power_Megawatts);

        public QValue TotalCivilsAreaQValue => _qPropTE[PropertyName.TotalCivilsArea];

        /// <summary>
        /// Replacing this store swaps what every calculation, accessor and unit rate reads.
        /// </summary>
        QProperties IQTechnicalEngine.Properties
        {
            get => _qPropTE;
            set => _qPropTE = value;
        }

        void IQTechnicalEngine.Calculate()
        {
            CalculateTechnical();
        }

        /// <summary>
        /// Passes only the value's name, so the manager works out what to recalculate from the
        /// dependencies that the attributes declare.
        /// </summary>
        public QValueList Recalculate(QValue ValueToRecalculate)
        {
            return base.TechnicalCalculationManager.Calculate(ValueToRecalculate.Name);
        }
    }
}
