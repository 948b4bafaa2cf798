/*
 * Works out whether each utility system of an onshore pipeline station is present and what it
 * weighs, then sums the weights. Each utility has a Present calculation and a Weight calculation
 * that takes Present as its input. Present is true when the utility's default weight is above
 * zero. Weight then takes that default in tonnes, or is reset to null when Present is false.
 * Default weights come from GetDefaultWeight_te, which multiplies adapter equipment weights by
 * factors from TechnicalGlobalDatabase and keeps the largest product. The constructor sets up the
 * calculations, which run through TechnicalCalculationManager; results are held in _qPropTE, which
 * GetTotalWeight reads.
 */
using System;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component.Calculation;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Both IQTechnicalEngine.Calculate and IRecalculable.Recalculate delegate to the same
    /// TechnicalCalculationManager, so a full run and a single-value run follow the same
    /// calculation methods.
    /// </summary>
    public class PipelineOnshoreStationUtilities : QFieldDevSubComponent, IQTechnicalEngine, IRecalculable
    {
        #region Inner classes

        /// <summary>
        /// Property keys shared by the value definitions, the QValueCalculation attributes, the
        /// args.LocalInputs lookups and the _qPropTE reads in GetTotalWeight. Each utility comes as
        /// a Boolean Present and a Real Weight in the large-mass unit category, and the constructor
        /// hands this type to InitCapexPropertiesFromAttributes.
        /// </summary>
        public static class PropertyName
        {
            [QValueDefinition("CoolingMediumPresent", "Cooling medium present", QValueType.Boolean)]
            public const string CoolingMediumPresent = "CoolingMediumPresent";

            /// <summary>
            /// Each utility weight except OtherWeight warns above 100 tonnes; the zero lower bound
            /// comes from UtilityValidationAttribute.
            /// </summary>
            [QValueDefinition("CoolingMediumWeight", "Cooling medium weight", QValueType.Real, QUnitCategoryID.MassLarge)]
            [UtilityValidation(100)]
            public const string CoolingMediumWeight = "CoolingMediumWeight";

            [QValueDefinition("FlareAndVentPresent", "Flare and vent present", QValueType.Boolean)]
            public const string FlareAndVentPresent = "FlareAndVentPresent";

            [QValueDefinition("FlareAndVentWeight", "Flare and vent weight", QValueType.Real, QUnitCategoryID.MassLarge)]
            [UtilityValidation(100)]
            public const string FlareAndVentWeight = "FlareAndVentWeight";

            [QValueDefinition("FuelGasPresent", "Fuel gas present", QValueType.Boolean)]
            public const string FuelGasPresent = "FuelGasPresent";

            [QValueDefinition("FuelGasWeight", "Fuel gas weight", QValueType.Real, QUnitCategoryID.MassLarge)]
            [UtilityValidation(100)]
            public const string FuelGasWeight = "FuelGasWeight";

            [QValueDefinition("ClosedDrainsPresent", "Closed drains present", QValueType.Boolean)]
            public const string ClosedDrainsPresent = "ClosedDrainsPresent";

            [QValueDefinition("ClosedDrainsWeight", "Closed drains weight", QValueType.Real, QUnitCategoryID.MassLarge)]
            [UtilityValidation(100)]
            public const string ClosedDrainsWeight = "ClosedDrainsWeight";

            [QValueDefinition("OpenDrainsPresent", "Open drains present", QValueType.Boolean)]
            public const string OpenDrainsPresent = "OpenDrainsPresent";

            [QValueDefinition("OpenDrainsWeight", "Open drains weight", QValueType.Real, QUnitCategoryID.MassLarge)]
            [UtilityValidation(100)]
            public const string OpenDrainsWeight = "OpenDrainsWeight";

            [QValueDefinition("DieselStoragePresent", "Diesel storage present", QValueType.Boolean)]
            public const string DieselStoragePresent = "DieselStoragePresent";

            [QValueDefinition("DieselStorageWeight", "Diesel storage weight", QValueType.Real, QUnitCategoryID.MassLarge)]
            [UtilityValidation(100)]
            public const string DieselStorageWeight = "DieselStorageWeight";

            [QValueDefinition("InstrumentAndPlantAirPresent", "Instrument and plant air present", QValueType.Boolean)]
            public const string InstrumentAndPlantAirPresent = "InstrumentAndPlantAirPresent";

            [QValueDefinition("InstrumentAndPlantAirWeight", "Instrument and plant air weight", QValueType.Real, QUnitCategoryID.MassLarge)]
            [UtilityValidation(100)]
            public const string InstrumentAndPlantAirWeight = "InstrumentAndPlantAirWeight";

            [QValueDefinition("OtherPresent", "Other present", QValueType.Boolean)]
            public const string OtherPresent = "OtherPresent";

            /// <summary>
            /// The parameterless validator still flags negatives as "Cannot be negative" but sets
            /// no upper warning limit, so any non-negative Other weight passes without a warning.
            /// </summary>
            [QValueDefinition("OtherWeight", "Other weight", QValueType.Real, QUnitCategoryID.MassLarge)]
            [UtilityValidation]
            public const string OtherWeight = "OtherWeight";
        }

        /// <summary>
        /// Range check in tonnes with a lower limit of 0 and the message "Cannot be negative". The
        /// second constructor also adds an upper warning limit, whose message uses the #limit#
        /// placeholder.
        /// </summary>
        private class UtilityValidationAttribute : QValueStaticRangeValidatorAttribute
        {
            public UtilityValidationAttribute()
                : base(QUnitID.Mass_Tonnes, 0, "Cannot be negative")
            {
            }

            /// <summary>
            /// upperWarningLimit_te is given in tonnes, the same unit passed as
            /// QUnitID.Mass_Tonnes, so [UtilityValidation(100)] warns above 100 te.
            /// </summary>
            public UtilityValidationAttribute(double upperWarningLimit_te)
                : base(QUnitID.Mass_Tonnes, 0, "Cannot be negative", upperWarningLimit_te, "Value should be #limit# or less")
            {
            }
        }

        #endregion Inner classes

        public PipelineOnshoreStationUtilities(string name, IPipelineOnshoreStationUtilitiesAdapter adapter)
            : base(name, adapter)
        {
            // Adapter is assigned before InitTechnicalCalculations so that the () => Adapter
            // delegate cannot hand a null adapter to a calculation run during initialisation.
            Adapter = adapter;
            InitCapexPropertiesFromAttributes(typeof(PropertyName));
            InitTechnicalCalculations(() => Adapter);
        }

        /// <summary>
        /// Station-level inputs, read through args.Adapter in the calculation methods and directly
        /// by GetDefaultWeight_te.
        /// </summary>
        public IPipelineOnshoreStationUtilitiesAdapter Adapter { get; }

        #region Technical calculations

        /// <summary>
        /// Every Present calculation follows this pattern: it declares no inputs and derives its
        /// flag only from whether the utility's default weight is above zero.
        /// </summary>
        [QValueCalculation(PropertyName.CoolingMediumPresent)]
        private void CalculateCoolingMediumPresent(IQValueCalculationArgs<IPipelineOnshoreStationUtilitiesAdapter> args)
        {
            SetPresent(args.Result, () => GetCoolingMediumDefaultWeight_te);
        }

        /// <summary>
        /// Cooling medium has a fixed default of 0, so the calculated Present is false and the
        /// weight is reset to null. If Present reads true, the weight parses as 0 te.
        /// </summary>
        private const double GetCoolingMediumDefaultWeight_te = 0;
        /// <summary>
        /// Naming CoolingMediumPresent as an input makes it available in args.LocalInputs, and
        /// SetWeight uses it to choose between the default weight and null.
        /// </summary>
        [QValueCalculation(PropertyName.CoolingMediumWeight, new[] { PropertyName.CoolingMediumPresent })]
        private void CalculateCoolingMediumWeight(IQValueCalculationArgs<IPipelineOnshoreStationUtilitiesAdapter> args)
        {
            SetWeight(args.LocalInputs[PropertyName.CoolingMediumPresent], args.Result, () => GetCoolingMediumDefaultWeight_te);
        }

        [QValueCalculation(PropertyName.FlareAndVentPresent)]
        private void CalculateFlareAndVentPresent(IQValueCalculationArgs<IPipelineOnshoreStationUtilitiesAdapter> args)
        {
            SetPresent(args.Result, () => GetFlareAndVentDefaultWeight_te());
        }

        [QValueCalculation(PropertyName.FlareAndVentWeight, new[] { PropertyName.FlareAndVentPresent })]
        private void CalculateFlareAndVentWeight(IQValueCalculationArgs<IPipelineOnshoreStationUtilitiesAdapter> args)
        {
            SetWeight(args.LocalInputs[PropertyName.FlareAndVentPresent], args.Result, () => GetFlareAndVentDefaultWeight_te());
        }

        [QValueCalculation(PropertyName.FuelGasPresent)]
        private void CalculateFuelGasPresent(IQValueCalculationArgs<IPipelineOnshoreStationUtilitiesAdapter> args)
        {
            // Fuel gas depends on power generation; GetFuelGasDefaultWeight_te returns 0 without
            // it, and it applies a microturbine floor.
            SetPresent(args.Result, () => GetFuelGasDefaultWeight_te(args.Adapter.HasPowerGeneration, args.Adapter.IsPowerFromMicroturbine));
        }

        [QValueCalculation(PropertyName.FuelGasWeight, new[] { PropertyName.FuelGasPresent })]
        private void CalculateFuelGasWeight(IQValueCalculationArgs<IPipelineOnshoreStationUtilitiesAdapter> args)
        {
            // The adapter flags are read again when SetWeight calls the delegate, so the weight
            // follows the adapter state at that moment and not the state when Present was
            // calculated.
            SetWeight(args.LocalInputs[PropertyName.FuelGasPresent], args.Result,
                () => GetFuelGasDefaultWeight_te(args.Adapter.HasPowerGeneration, args.Adapter.IsPowerFromMicroturbine));
        }

        [QValueCalculation(PropertyName.ClosedDrainsPresent)]
        private void CalculateClosedDrainsPresent(IQValueCalculationArgs<IPipelineOnshoreStationUtilitiesAdapter> args)
        {
            SetPresent(args.Result, () => GetClosedDrainsDefaultWeight_te());
        }

        [QValueCalculation(PropertyName.ClosedDrainsWeight, new[] { PropertyName.ClosedDrainsPresent })]
        private void CalculateClosedDrainsWeight(IQValueCalculationArgs<IPipelineOnshoreStationUtilitiesAdapter> args)
        {
            SetWeight(args.LocalInputs[PropertyName.ClosedDrainsPresent], args.Result, () => GetClosedDrainsDefaultWeight_te());
        }

        [QValueCalculation(PropertyName.OpenDrainsPresent)]
        private void CalculateOpenDrainsPresent(IQValueCalculationArgs<IPipelineOnshoreStationUtilitiesAdapter> args)
        {
            SetPresent(args.Result, () => GetOpenDrainsDefaultWeight_te());
        }

        [QValueCalculation(PropertyName.OpenDrainsWeight, new[] { PropertyName.OpenDrainsPresent })]
        private void CalculateOpenDrainsWeight(IQValueCalculationArgs<IPipelineOnshoreStationUtilitiesAdapter> args)
        {
            SetWeight(args.LocalInputs[PropertyName.OpenDrainsPresent], args.Result, () => GetOpenDrainsDefaultWeight_te());
        }

        [QValueCalculation(PropertyName.InstrumentAndPlantAirPresent)]
        private void CalculateInstrumentAndPlantAirPresent(IQValueCalculationArgs<IPipelineOnshoreStationUtilitiesAdapter> args)
        {
            SetPresent(args.Result, () => GetInstrumentAndPlantAirDefaultWeight_te());
        }

        [QValueCalculation(PropertyName.InstrumentAndPlantAirWeight, new[] { PropertyName.InstrumentAndPlantAirPresent })]
        private void CalculateInstrumentAndPlantAirWeight(IQValueCalculationArgs<IPipelineOnshoreStationUtilitiesAdapter> args)
        {
            SetWeight(args.LocalInputs[PropertyName.InstrumentAndPlantAirPresent], args.Result, () => GetInstrumentAndPlantAirDefaultWeight_te());
        }

        [QValueCalculation(PropertyName.DieselStoragePresent)]
        private void CalculateDieselStoragePresent(IQValueCalculationArgs<IPipelineOnshoreStationUtilitiesAdapter> args)
        {
            // Diesel storage depends on the diesel fuel supply flag. With any other supply the
            // default is 0, so Present becomes false and the weight null.
            SetPresent(args.Result, () => GetDieselStorageDefaultWeight_te(args.Adapter.IsPowerFuelSupplyDiesel));
        }

        [QValueCalculation(PropertyName.DieselStorageWeight, new[] { PropertyName.DieselStoragePresent })]
        private void CalculateDieselStorageWeight(IQValueCalculationArgs<IPipelineOnshoreStationUtilitiesAdapter> args)
        {
            SetWeight(args.LocalInputs[PropertyName.DieselStoragePresent], args.Result, () => GetDieselStorageDefaultWeight_te(args.Adapter.IsPowerFuelSupplyDiesel));
        }

        /// <summary>
        /// Like cooling medium, Other defaults to 0, so its calculated Present is false and its
        /// calculated weight is null.
        /// </summary>
        private const double GetOtherDefaultWeight_te = 0;
        [QValueCalculation(PropertyName.OtherPresent)]
        private void CalculateOtherPresent(IQValueCalculationArgs<IPipelineOnshoreStationUtilitiesAdapter> args)
        {
            SetPresent(args.Result, () => GetOtherDefaultWeight_te);
        }

        [QValueCalculation(PropertyName.OtherWeight, new[] { PropertyName.OtherPresent })]
        private void CalculateOtherWeight(IQValueCalculationArgs<IPipelineOnshoreStationUtilitiesAdapter> args)
        {
            SetWeight(args.LocalInputs[PropertyName.OtherPresent], args.Result, () => GetOtherDefaultWeight_te);
        }

        #endregion Technical calculations

        #region Utility property methods

        /// <summary>
        /// Flare and vent default: the factored maximum over the station equipment weights, using
        /// the flare-and-vent factor set.
        /// </summary>
        private double GetFlareAndVentDefaultWeight_te()
        {
            // The factors are positional: each must sit in the slot of the equipment weight it
            // scales, ending with the overall factor, or it silently multiplies the wrong weight.
            double pumpDefaultWeight =
                GetDefaultWeight_te(
                    DataItem.PumpingEquipmentFlareAndVentFactor,
                    DataItem.CompressionEquipmentFlareAndVentFactor,
                    DataItem.ReducerSkidFlareAndVentFactor,
                    DataItem.MeteringSkidFlareAndVentFactor,
                    DataItem.PigLauncherSkidFlareAndVentFactor,
                    DataItem.PigReceiverSkidFlareAndVentFactor,
                    DataItem.SectioningSkidFlareAndVentFactor,
                    DataItem.SafetyFlareAndVentFactor,
                    DataItem.PowerGenerationFlareAndVentFactor,
                    DataItem.PowerDistributionFlareAndVentFactor,
                    DataItem.OverallFlareAndVentFactor);
            return pumpDefaultWeight;
        }

        /// <summary>
        /// Returns 0 without power generation, which makes FuelGasPresent false. With power
        /// generation, a microturbine guarantees at least 1.0 te. For example, a factored weight of
        /// 0.4 gives Max(1.0, 0.4) = 1.0 and a factored 2.3 gives 2.3. Without a microturbine the
        /// floor is 0.0, so the factored weight is used as it is.
        /// </summary>
        private double GetFuelGasDefaultWeight_te(bool hasPowerGeneration, bool microturbine)
        {
            if (hasPowerGeneration)
            {
                double microturbineFuelGasDefaultWeight = microturbine ? 1.0 : 0.0;

                double normalFuelGasDefaultWeight =
                    GetDefaultWeight_te(
                        DataItem.PumpingEquipmentFuelGasFactor,
                        DataItem.CompressionEquipmentFuelGasFactor,
                        DataItem.ReducerSkidFuelGasFactor,
                        DataItem.MeteringSkidFuelGasFactor,
                        DataItem.PigLauncherSkidFuelGasFactor,
                        DataItem.PigReceiverSkidFuelGasFactor,
                        DataItem.SectioningSkidFuelGasFactor,
                        DataItem.SafetyFuelGasFactor,
                        DataItem.PowerGenerationFuelGasFactor,
                        DataItem.PowerDistributionFuelGasFactor,
                        DataItem.OverallFuelGasFactor);

                return Math.Max(microturbineFuelGasDefaultWeight, normalFuelGasDefaultWeight);
            }

            return 0;
        }

        /// <summary>
        /// Closed drains default: the same factored maximum, using the closed-drains factor set.
        /// </summary>
        private double GetClosedDrainsDefaultWeight_te()
        {
            double pumpDefaultWeight =
                GetDefaultWeight_te(
                    DataItem.PumpingEquipmentClosedDrainsFactor,
                    DataItem.CompressionEquipmentClosedDrainsFactor,
                    DataItem.ReducerSkidClosedDrainsFactor,
                    DataItem.MeteringSkidClosedDrainsFactor,
                    DataItem.PigLauncherSkidClosedDrainsFactor,
                    DataItem.PigReceiverSkidClosedDrainsFactor,
                    DataItem.SectioningSkidClosedDrainsFactor,
                    DataItem.SafetyClosedDrainsFactor,
                    DataItem.PowerGenerationClosedDrainsFactor,
                    DataItem.PowerDistributionClosedDrainsFactor,
                    DataItem.OverallClosedDrainsFactor);
            return pumpDefaultWeight;
        }

        /// <summary>
        /// Open drains default: the same factored maximum, using the open-drains factor set.
        /// </summary>
        private double GetOpenDrainsDefaultWeight_te()
        {
            double pumpDefaultWeight =
                GetDefaultWeight_te(
                    DataItem.PumpingEquipmentOpenDrainsFactor,
                    DataItem.CompressionEquipmentOpenDrainsFactor,
                    DataItem.ReducerSkidOpenDrainsFactor,
                    DataItem.MeteringSkidOpenDrainsFactor,
                    DataItem.PigLauncherSkidOpenDrainsFactor,
                    DataItem.PigReceiverSkidOpenDrainsFactor,
                    DataItem.SectioningSkidOpenDrainsFactor,
                    DataItem.SafetyOpenDrainsFactor,
                    DataItem.PowerGenerationOpenDrainsFactor,
                    DataItem.PowerDistributionOpenDrainsFactor,
                    DataItem.OverallOpenDrainsFactor);
            return pumpDefaultWeight;
        }

        /// <summary>
        /// Instrument and plant air default: the same factored maximum, using the
        /// instrument-and-plant-air factor set.
        /// </summary>
        private double GetInstrumentAndPlantAirDefaultWeight_te()
        {
            double pumpDefaultWeight =
                GetDefaultWeight_te(
                    DataItem.PumpingEquipmentInstrumentAndPlantAirFactor,
                    DataItem.CompressionEquipmentInstrumentAndPlantAirFactor,
                    DataItem.ReducerSkidInstrumentAndPlantAirFactor,
                    DataItem.MeteringSkidInstrumentAndPlantAirFactor,
                    DataItem.PigLauncherSkidInstrumentAndPlantAirFactor,
                    DataItem.PigReceiverSkidInstrumentAndPlantAirFactor,
                    DataItem.SectioningSkidInstrumentAndPlantAirFactor,
                    DataItem.SafetyInstrumentAndPlantAirFactor,
                    DataItem.PowerGenerationInstrumentAndPlantAirFactor,
                    DataItem.PowerDistributionInstrumentAndPlantAirFactor,
                    DataItem.OverallInstrumentAndPlantAirFactor);
            return pumpDefaultWeight;
        }

        /// <summary>
        /// hasDieselStorage receives IsPowerFuelSupplyDiesel. When it is false, no factors are
        /// looked up and 0 is returned.
        /// </summary>
        private double GetDieselStorageDefaultWeight_te(bool hasDieselStorage)
        {
            if (!hasDieselStorage)
            {
                return 0;
            }

            return GetDefaultWeight_te(
                DataItem.PumpingEquipmentDieselStorageFactor,
                DataItem.CompressionEquipmentDieselStorageFactor,
                DataItem.ReducerSkidDieselStorageFactor,
                DataItem.MeteringSkidDieselStorageFactor,
                DataItem.PigLauncherSkidDieselStorageFactor,
                DataItem.PigReceiverSkidDieselStorageFactor,
                DataItem.SectioningSkidDieselStorageFactor,
                DataItem.SafetyDieselStorageFactor,
                DataItem.PowerGenerationDieselStorageFactor,
                DataItem.PowerDistributionDieselStorageFactor,
                DataItem.OverallDieselStorageFactor);
        }

        #endregion Utility property methods

        #region Support methods

        /// <summary>
        /// The flag comes from the sign of the default: any default above 0.0 gives true, while 0
        /// or a negative default gives false.
        /// </summary>
        private void SetPresent(QValue present, Func<double> getDefaultWeight_te)
        {
            double defaultWeight_te = getDefaultWeight_te();
            present.Parse(defaultWeight_te > 0.0);
        }

        /// <summary>
        /// The default weight is computed only when Present is true, so an absent utility triggers
        /// no factor lookups and gets a null weight, not 0.
        /// </summary>
        private void SetWeight(IReadOnlyQValue present, QValue weight, Func<double> getDefaultWeight_te)
        {
            if (present.ToBoolean())
            {
                double defaultWeight_te = getDefaultWeight_te();
                // The default is in tonnes, so it is parsed with QUnitID.Mass_Tonnes to keep the
                // unit consistent.
                weight.Parse(defaultWeight_te, QUnitID.Mass_Tonnes);
            }
            else
            {
                weight.ResetToNull();
            }
        }

        /// <summary>
        /// Computes the default weight of one utility. Each adapter equipment weight is multiplied
        /// by its own factor from TechnicalGlobalDatabase, and the overall factor is applied to the
        /// sum of those weights. The largest of the ten products is returned, not their sum.
        /// Example: an all-liquid station with pumping at 50 te and factor 0.02 gives 1.0, a
        /// reducer skid at 10 te and factor 0.05 gives 0.5, all other weights are 0, and the
        /// overall factor 0.01 × 60 gives 0.6, so the result is 1.0 te.
        /// </summary>
        private double GetDefaultWeight_te(
            DataItem pumpFactorDataItem,
            DataItem compressionFactorDataItem,
            DataItem reducerSkidFactorDataItem,
            DataItem meteringSkidFactorDataItem,
            DataItem pigLauncherSkidFactorDataItem,
            DataItem pigReceiverSkidFactorDataItem,
            DataItem sectioningSkidFactorDataItem,
            DataItem safetyFactorDataItem,
            DataItem powerGenFactorDataItem,
            DataItem powerDistFactorDataItem,
            DataItem overallFactorDataItem)
        {
            double eqWeight_te;
            double eqProp;
            // Only one of pumping or compression counts. IsAllLiquid picks liquid pumping and any
            // other case picks gas compression, and the weight not chosen is left out of the
            // overall sum too.
            if (Adapter.IsAllLiquid)
            {
                double factor = TechnicalGlobalDatabase.GetItem(pumpFactorDataItem);
                eqWeight_te = Adapter.EquipmentWeightLiquidPumping_te;
                eqProp = factor * eqWeight_te;
            }
            else
            {
                double factor = TechnicalGlobalDatabase.GetItem(compressionFactorDataItem);
                eqWeight_te = Adapter.EquipmentWeightGasCompression_te;
                eqProp = factor * eqWeight_te;
            }

            double eqWeightReducerSkid_te = Adapter.EquipmentWeightReducerSkid_te;
            double reducerSkidProp = TechnicalGlobalDatabase.GetItem(reducerSkidFactorDataItem) * eqWeightReducerSkid_te;

            double eqWeightMeteringSkid_te = Adapter.EquipmentWeightMeteringSkid_te;
            double meteringSkidProp = TechnicalGlobalDatabase.GetItem(meteringSkidFactorDataItem) * eqWeightMeteringSkid_te;

            double eqWeightPigLauncherSkid_te = Adapter.EquipmentWeightPigLauncherSkid_te;
            double pigLauncherSkidProp = TechnicalGlobalDatabase.GetItem(pigLauncherSkidFactorDataItem) * eqWeightPigLauncherSkid_te;

            double eqWeightPigReceiverSkid_te = Adapter.EquipmentWeightPigReceiverSkid_te;
            double pigReceiverSkidProp = TechnicalGlobalDatabase.GetItem(pigReceiverSkidFactorDataItem) * eqWeightPigReceiverSkid_te;

            double eqWeightSectioningSkid_te = Adapter.EquipmentWeightSectioningSkid_te;
            double sectioningSkidProp = TechnicalGlobalDatabase.GetItem(sectioningSkidFactorDataItem) * eqWeightSectioningSkid_te;

            double safetyEqWeight_te = Adapter.EquipmentWeightSafety_te;
            double safetyProp = TechnicalGlobalDatabase.GetItem(safetyFactorDataItem) * safetyEqWeight_te;

            double distEqWeight_te = Adapter.EquipmentWeightPowerDistribution_te;
            double distProp = TechnicalGlobalDatabase.GetItem(powerDistFactorDataItem) * distEqWeight_te;

            double powerEqWeight_te = Adapter.EquipmentWeightPowerGeneration_te;
            double powerProp = TechnicalGlobalDatabase.GetItem(powerGenFactorDataItem) * powerEqWeight_te;

            // The overall factor scales the combined weight of the nine equipment items counted
            // here, so it can give the largest value when no single item dominates.
            double overallProp = TechnicalGlobalDatabase.GetItem(overallFactorDataItem) * (
                eqWeight_te +
                eqWeightReducerSkid_te +
                eqWeightMeteringSkid_te +
                eqWeightPigLauncherSkid_te +
                eqWeightPigReceiverSkid_te +
                eqWeightSectioningSkid_te +
                safetyEqWeight_te +
                distEqWeight_te +
                powerEqWeight_te);

            // Taking the maximum of the ten values means that when all weights are 0 the result is
            // 0, which makes the matching Present false.
            return (new[] { eqProp, reducerSkidProp, meteringSkidProp, pigLauncherSkidProp,
                pigReceiverSkidProp, sectioningSkidProp, safetyProp, distProp, powerProp, overallProp }).Max();
        }

        #endregion Support methods

        /// <summary>
        /// Runs the registered calculations. Each Weight calculation declares its Present value as
        /// an input in its attribute, so both are produced in the same run.
        /// </summary>
        public QValueList CalculateTechnical()
        {
            return TechnicalCalculationManager.Calculate();
        }

        /// <summary>
        /// Sums the eight stored Weight values in the requested unit. It does not calculate
        /// anything itself, so the figures are only as current as the last calculation run.
        /// </summary>
        public double GetTotalWeight(QUnitID weightUnit)
        {
            return _qPropTE[PropertyName.CoolingMediumWeight].ToDouble(weightUnit)
                + _qPropTE[PropertyName.FlareAndVentWeight].ToDouble(weightUnit)
                + _qPropTE[PropertyName.FuelGasWeight].ToDouble(weightUnit)
                + _qPropTE[PropertyName.ClosedDrainsWeight].ToDouble(weightUnit)
                + _qPropTE[PropertyName.OpenDrainsWeight].ToDouble(weightUnit)
                + _qPropTE[PropertyName.DieselStorageWeight].ToDouble(weightUnit)
                + _qPropTE[PropertyName.InstrumentAndPlantAirWeight].ToDouble(weightUnit)
                + _qPropTE[PropertyName.OtherWeight].ToDouble(weightUnit);
        }

        /// <summary>
        /// Exposes the same _qPropTE store that the calculations fill and GetTotalWeight reads, so
        /// assigning a new set changes what later totals are computed from.
        /// </summary>
        QProperties IQTechnicalEngine.Properties
        {
            get { return _qPropTE; }
            set { _qPropTE = value; }
        }

        /// <summary>
        /// The QValueList returned by CalculateTechnical is discarded here; callers that need the
        /// changed values call CalculateTechnical directly.
        /// </summary>
        void IQTechnicalEngine.Calculate()
        {
            this.CalculateTechnical();
        }

        /// <summary>
        /// Only the Name of the given value is passed on; recalculation starts from that named
        /// value in the manager.
        /// </summary>
        public QValueList Recalculate(QValue ValueToRecalculate)
        {
            return TechnicalCalculationManager.Calculate(ValueToRecalculate.Name);
        }
    }
}
