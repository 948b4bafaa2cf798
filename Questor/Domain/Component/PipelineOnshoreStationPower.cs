/*
 * Computes the power demand of an onshore pipeline station and keeps one PowerShared
 * generation-and-distribution component in a private sub-project. The constructor registers the
 * properties declared on PropertyName and wires the calculation methods to the adapter. Each
 * attributed method fills one property: pumping and compression come straight from the adapter,
 * utilities and safety come from database coefficients and tables, and base load, total and
 * emergency are built from the earlier results. CalculateTechnical and Recalculate first run this
 * component's calculations and then append the results of the sub-component's own calculation. The
 * base-load step also makes the sub-component recompute its capacity design power, so the
 * generation side follows the demand figures.
 */
using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component.Calculation;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// On-shore pipeline station power component.
    /// </summary>
    public class PipelineOnshoreStationPower : QFieldDevSubComponent, IQTechnicalEngine, IRecalculable, IContainerComponent, IGasTurbineCount
    {
        /// <summary>
        /// CreateSubComponent accepts this integer as a second code for the
        /// generation-and-distribution case, so both 1 and 23 produce the same PowerShared
        /// sub-component.
        /// </summary>
        private const int LegacyGenerationAndDistributionType = 23;

        /// <summary>
        /// Initializes a new instance of the <see cref="PipelineOnshoreStationPower"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="adapter">The adapter.</param>
        public PipelineOnshoreStationPower(string name, IPipelineOnshoreStationPowerAdapter adapter)
            : base(name, adapter)
        {
            // Set before the calculations are initialised, because the lambda passed below reads
            // this property whenever a calculation asks for its adapter.
            Adapter = adapter;

            // PropertyName is the source of property definitions because its constants carry the
            // QValueDefinition and PowerValidator attributes that describe each value, its units
            // and its limits.
            InitCapexPropertiesFromAttributes(typeof(PropertyName));

            // A lambda rather than the adapter itself, so each calculation gets the adapter
            // through the Adapter property at the time it runs.
            InitTechnicalCalculations(() => Adapter);

            SubProject = new QFieldDevSubProject("Onshore pipeline power components");

            // The sub-project holds only this one component, and the GenerationAndDistribution
            // property later finds it by type.
            var generationAndDistribution = CreateSubComponent(PipelineOnshoreStationPowerSubComponentType.GenerationAndDistribution, "Generation and distribution");

            SubProject.AddComponent(generationAndDistribution);
        }

        /// <summary>
        /// Gets the adapter.
        /// </summary>
        public IPipelineOnshoreStationPowerAdapter Adapter { get; }

        /// <summary>
        /// Gets the generation and distribution component.
        /// </summary>
        public PowerShared GenerationAndDistribution
        {
            get
            {
                // Found by type on each access rather than kept in a field, so this returns
                // whatever PowerShared component the sub-project holds at that moment.
                return SubProject.FindComponentByType<PowerShared>();
            }
        }

        /// <summary>
        /// Gets the type of power generation.
        /// </summary>
        /// <value>
        /// The type.
        /// </value>
        public PowerGenerationType Type
        {
            get
            {
                // Reads back the integer that CalculateType stored and casts it to the enum, so
                // the value only has meaning after that calculation has run.
                return (PowerGenerationType)_qPropTE[PropertyName.GenerationAndDistribution].ToInt();
            }
        }

        #region calculations

        /// <summary>
        /// Calculates the pumping power.
        /// </summary>
        /// <param name="args">The arguments.</param>
        [QValueCalculation(PropertyName.LiquidPumping)]
        private void CalculatePumpingPower(IQValueCalculationArgs<IPipelineOnshoreStationPowerAdapter> args)
        {
            var power = args.Adapter.BoosterPumpingPower_kW;
            // A missing adapter value resets the result to null rather than storing zero, so "no
            // booster pumping" stays distinct from "zero power".
            if (power == null)
            {
                args.Result.ResetToNull();
            }
            else
            {
                // The adapter value is parsed in kilowatts, which is the same unit the later sums
                // read it back in.
                args.Result.Parse(power.Value, QUnitID.Mechanical_power_Kilowatts);
            }
        }

        /// <summary>
        /// Calculates the compression power.
        /// </summary>
        /// <param name="args">The arguments.</param>
        [QValueCalculation(PropertyName.GasCompression)]
        private void CalculateCompressionPower(IQValueCalculationArgs<IPipelineOnshoreStationPowerAdapter> args)
        {
            var power = args.Adapter.BoosterCompressionPower_kW;
            // Handles nulls the same way as the pumping calculation: no compression power from the
            // adapter leaves the property null.
            if (power == null)
            {
                args.Result.ResetToNull();
            }
            else
            {
                args.Result.Parse(power.Value, QUnitID.Mechanical_power_Kilowatts);
            }
        }

        /// <summary>
        /// Calculates the utilities power.
        /// </summary>
        /// <param name="args">The arguments.</param>
        [QValueCalculation(PropertyName.Utilities)]
        private void CalculateUtilitiesPower(IQValueCalculationArgs<IPipelineOnshoreStationPowerAdapter> args)
        {
            // Each of the six utility weights from the adapter is multiplied by its own
            // coefficient from the technical database, and sizeCoefficient is reused for each
            // lookup in turn.
            var sizeCoefficient = TechnicalGlobalDatabase.GetItem(DataItem.PLOnStationPowerWeightEfficiencyFlareAndVent, QUnitID.Mass_per_power_Kilograms_per_Watt);
            var flarePower = args.Adapter.UtilityWeightFlareAndVent_te * sizeCoefficient;

            sizeCoefficient = TechnicalGlobalDatabase.GetItem(DataItem.PLOnStationPowerWeightEfficiencyFuelGas, QUnitID.Mass_per_power_Kilograms_per_Watt);
            var fuelGasCompSuctionPower = args.Adapter.UtilityWeightFuelGas_te * sizeCoefficient;

            sizeCoefficient = TechnicalGlobalDatabase.GetItem(DataItem.PLOnStationPowerWeightEfficiencyClosedDrains, QUnitID.Mass_per_power_Kilograms_per_Watt);
            var dwellerDrainPower = args.Adapter.UtilityWeightClosedDrains_te * sizeCoefficient;

            sizeCoefficient = TechnicalGlobalDatabase.GetItem(DataItem.PLOnStationPowerWeightEfficiencyOpenDrains, QUnitID.Mass_per_power_Kilograms_per_Watt);
            var openDrainPower = args.Adapter.UtilityWeightOpenDrains_te * sizeCoefficient;

            sizeCoefficient = TechnicalGlobalDatabase.GetItem(DataItem.PLOnStationPowerWeightEfficiencyInstrumentAndPlantAir, QUnitID.Mass_per_power_Kilograms_per_Watt);
            var plantAirPower = args.Adapter.UtilityWeightInstrumentAndPlantAir_te * sizeCoefficient;

            sizeCoefficient = TechnicalGlobalDatabase.GetItem(DataItem.PLOnStationPowerWeightEfficiencyDieselStorage, QUnitID.Mass_per_power_Kilograms_per_Watt);
            var dieselFuelStoragePower = args.Adapter.UtilityWeightDieselStorage_te * sizeCoefficient;

            // The six products are added. For example, weights of 2 and 1 with coefficients of 0.5
            // and 0.4 give 1.0 + 0.4 = 1.4, plus whatever the other four terms add.
            var utilitiesPower = flarePower + fuelGasCompSuctionPower + dwellerDrainPower + openDrainPower + plantAirPower + dieselFuelStoragePower;

            // Only the plain sum of the products is stored, parsed as kilowatts.
            args.Result.Parse(utilitiesPower, QUnitID.Mechanical_power_Kilowatts);
        }

        /// <summary>
        /// Calculates the control and communications power.
        /// </summary>
        /// <param name="args">The arguments.</param>
        [QValueCalculation(PropertyName.ControlAndCommunications)]
        private void CalculateControlAndCommunicationsPower(IQValueCalculationArgs<IPipelineOnshoreStationPowerAdapter> args)
        {
            double controlAndCommunications_w;
            // Manual control gives no power for control and communications; any other control type
            // gives a fixed 20.
            if (args.Adapter.ControlType == StationControlType.Manual)
            {
                controlAndCommunications_w = 0;
            }
            else
            {
                controlAndCommunications_w = 20;
            }

            // The 20 is parsed as kilowatts even though the local variable carries a _w suffix.
            args.Result.Parse(controlAndCommunications_w, QUnitID.Mechanical_power_Kilowatts);
        }

        /// <summary>
        /// Calculates the safety power.
        /// </summary>
        /// <param name="args">The arguments.</param>
        [QValueCalculation(PropertyName.Safety)]
        private void CalculateSafetyPower(IQValueCalculationArgs<IPipelineOnshoreStationPowerAdapter> args)
        {
            var safetyArea_m2 = args.Adapter.SafetyRelatedArea_m2;
            // Looks up the tblPLOnStationSafety table using the safety area, with AreaFrom_m2 as
            // the area column and Power_kW as the value taken. The extra out value is discarded.
            var safetyPower = WeightLookupCalculations.SkidWeightCalculation
                    <tblPLOnStationSafety>(TechnicalGlobalDatabase, DataItem.PLOnStationSafety, safetyArea_m2, tblPLOnStationSafety.AreaFrom_m2, QUnitID.Area_Square_metre,
                        tblPLOnStationSafety.Power_kW, QUnitID.Mechanical_power_Kilowatts, out _);

            args.Result.Parse(safetyPower, QUnitID.Mechanical_power_Kilowatts);
        }

        /// <summary>
        /// Calculates the base load power.
        /// </summary>
        /// <param name="args">The arguments.</param>
        [QValueCalculation(PropertyName.BaseLoad, PropertyName.LiquidPumping, PropertyName.GasCompression, PropertyName.Utilities, PropertyName.ControlAndCommunications, PropertyName.Safety)]
        private void CalculateBaseLoadPower(IQValueCalculationArgs<IPipelineOnshoreStationPowerAdapter> args)
        {
            // LocalInputs holds the properties named after BaseLoad in the attribute, so those
            // five values are what this sum can read.
            var total = 0.0;
            total += args.LocalInputs[PropertyName.LiquidPumping].ToDouble(QUnitID.Mechanical_power_Kilowatts);
            total += args.LocalInputs[PropertyName.GasCompression].ToDouble(QUnitID.Mechanical_power_Kilowatts);
            total += args.LocalInputs[PropertyName.Utilities].ToDouble(QUnitID.Mechanical_power_Kilowatts);
            total += args.LocalInputs[PropertyName.ControlAndCommunications].ToDouble(QUnitID.Mechanical_power_Kilowatts);
            total += args.LocalInputs[PropertyName.Safety].ToDouble(QUnitID.Mechanical_power_Kilowatts);

            // Base load is ten per cent of the five demands, capped at 500 kW. For example, a sum
            // of 3000 gives 300, and a sum of 8000 gives 800, which is capped to 500.
            var baseLoadDemand_kW = Math.Min(500, total * 0.1);

            args.Result.Parse(baseLoadDemand_kW, QUnitID.Mechanical_power_Kilowatts);

            // The sub-component's adapter is built from this component, so its design capacity is
            // recomputed straight after base load changes in order to pick up the new figure.
            var generationAndDistribution = GenerationAndDistribution;
            generationAndDistribution.Recalculate(((IQTechnicalEngine)generationAndDistribution).Properties["CapacityDesignPower"]);
        }

        /// <summary>
        /// Calculates the total power.
        /// </summary>
        /// <param name="args">The arguments.</param>
        [QValueCalculation(PropertyName.Total, PropertyName.LiquidPumping, PropertyName.GasCompression, PropertyName.Utilities, PropertyName.ControlAndCommunications, PropertyName.Safety, PropertyName.BaseLoad)]
        private void CalculateTotalPower(IQValueCalculationArgs<IPipelineOnshoreStationPowerAdapter> args)
        {
            // Adds the same five demands as base load and then base load itself. For example, 3000
            // + 300 gives a total of 3300 kW.
            var total_kW = 0.0;
            total_kW += args.LocalInputs[PropertyName.LiquidPumping].ToDouble(QUnitID.Mechanical_power_Kilowatts);
            total_kW += args.LocalInputs[PropertyName.GasCompression].ToDouble(QUnitID.Mechanical_power_Kilowatts);
            total_kW += args.LocalInputs[PropertyName.Utilities].ToDouble(QUnitID.Mechanical_power_Kilowatts);
            total_kW += args.LocalInputs[PropertyName.ControlAndCommunications].ToDouble(QUnitID.Mechanical_power_Kilowatts);
            total_kW += args.LocalInputs[PropertyName.Safety].ToDouble(QUnitID.Mechanical_power_Kilowatts);
            total_kW += args.LocalInputs[PropertyName.BaseLoad].ToDouble(QUnitID.Mechanical_power_Kilowatts);

            args.Result.Parse(total_kW, QUnitID.Mechanical_power_Kilowatts);
        }

        /// <summary>
        /// Calculates the emergency power.
        /// </summary>
        /// <param name="args">The arguments.</param>
        [QValueCalculation(PropertyName.Emergency, PropertyName.Utilities, PropertyName.ControlAndCommunications, PropertyName.Safety)]
        private void CalculateEmergencyPower(IQValueCalculationArgs<IPipelineOnshoreStationPowerAdapter> args)
        {
            // Read as a dimensionless factor although the variable name says kW. It scales only
            // the utilities term.
            var turbineRating_kW = TechnicalGlobalDatabase.GetItem(DataItem.PLOnStationPowerStandbyPowerSetpoint, QUnitID.Dimensionless_Dimensionless);

            var utilitiesPower_kW = args.LocalInputs[PropertyName.Utilities].ToDouble(QUnitID.Mechanical_power_Kilowatts);
            var controlAndCommunicationsPower_kW = args.LocalInputs[PropertyName.ControlAndCommunications].ToDouble(QUnitID.Mechanical_power_Kilowatts);
            var safetyPower_kW = args.LocalInputs[PropertyName.Safety].ToDouble(QUnitID.Mechanical_power_Kilowatts);

            // Control, communications and safety count in full. For example, utilities of 400 with
            // a factor of 0.5, control of 20 and safety of 100 give 200 + 20 + 100 = 320 kW.
            var emergencyPower_kW = (utilitiesPower_kW * turbineRating_kW) + controlAndCommunicationsPower_kW + safetyPower_kW;

            args.Result.Parse(emergencyPower_kW, QUnitID.Mechanical_power_Kilowatts);
        }

        /// <summary>
        /// Calculates the type of the enum.
        /// </summary>
        /// <param name="args">The arguments.</param>
        [QValueCalculation(PropertyName.GenerationAndDistribution)]
        private void CalculateType(IQValueCalculationArgs<IPipelineOnshoreStationPowerAdapter> args)
        {
            // A booster function selects generation and distribution; without one, only
            // distribution is chosen. The enum is stored as an integer, and the Type property
            // reads it back.
            var type = args.Adapter.HasFunctionBooster ? PowerGenerationType.GenerationAndDistribution : PowerGenerationType.DistributionOnly;
            args.Result.Parse((int)type);
        }

        #endregion calculations

        #region IQTechnicalEngine

        /// <summary>
        /// Calculates the technical.
        /// The Q value are calculated using the "technical" calculations i.e. not report.
        /// </summary>
        /// <returns></returns>
        public QValueList CalculateTechnical()
        {
            // Runs every technical calculation of this component first, then adds the
            // sub-component's results to the same list.
            QValueList calculatedQVaues = TechnicalCalculationManager.Calculate();

            calculatedQVaues.Append(CalculateGenerationAndDistribution());

            return calculatedQVaues;
        }

        /// <summary>
        /// Calculates the generation and distribution sub-component.
        /// </summary>
        /// <returns></returns>
        private QValueList CalculateGenerationAndDistribution()
        {
            // The null-conditional gives null when the sub-project holds no PowerShared component.
            return GenerationAndDistribution?.CalculateTechnical();
        }

        /// <summary>
        /// Gets or sets the technical properties.
        /// </summary>
        QProperties IQTechnicalEngine.Properties
        {
            // Exposes the same _qPropTE store that the Type property reads, so replacing it
            // through the interface changes what Type returns.
            get { return _qPropTE; }
            set { _qPropTE = value; }
        }

        /// <summary>
        /// Calculates the technical values.
        /// </summary>
        void IQTechnicalEngine.Calculate()
        {
            // Runs the full calculation and discards the returned list.
            CalculateTechnical();
        }

        #endregion IQTechnicalEngine

        #region IRecalculable

        /// <summary>
        /// Recalculates the specified value and its dependants.
        /// </summary>
        /// <param name="ValueToRecalculate">The value to recalculate.</param>
        /// <returns></returns>
        public QValueList Recalculate(QValue ValueToRecalculate)
        {
            // Recalculates only the named value and its dependants in this component. The
            // sub-component, by contrast, is recalculated in full every time.
            QValueList calculatedQValues = TechnicalCalculationManager.Calculate(ValueToRecalculate.Name);

            calculatedQValues.Append(CalculateGenerationAndDistribution());

            return calculatedQValues;
        }

        #endregion IRecalculable

        /// <summary>
        /// Enumerates the sub-components of the pipeline power station.
        /// </summary>
        public enum PipelineOnshoreStationPowerSubComponentType
        {
            /// <summary>
            /// The generation and distribution
            /// </summary>
            GenerationAndDistribution = 1
        }

        /// <summary>
        /// Creates a new sub-component of the specified type.
        /// </summary>
        /// <param name="subComponentType">Type of the sub component.</param>
        /// <param name="name">The name.</param>
        /// <returns></returns>
        public QFieldDevSubComponent CreateSubComponent(PipelineOnshoreStationPowerSubComponentType subComponentType, string name)
        {
            // Any value other than the two generation-and-distribution codes falls through to the
            // default branch and throws.
            switch (subComponentType)
            {
                case PipelineOnshoreStationPowerSubComponentType.GenerationAndDistribution:
                case (PipelineOnshoreStationPowerSubComponentType)LegacyGenerationAndDistributionType:
                    {
                        // The new adapter wraps this component, which is how the PowerShared
                        // sub-component reads the demand values calculated here.
                        var generationAndDistributionAdapter = new PipelineOnshoreStationPowerSharedAdapter(this);
                        // SubComponentSubType is taken from a different enum,
                        // PipelineOnshoreStationSubComponentType, not from the enum passed in.
                        var powerShared = new PowerShared(name, generationAndDistributionAdapter)
                        { SubComponentSubType = (int)PipelineOnshoreStationSubComponentType.GenerationAndDistribution };
                        return powerShared;
                    }
                default:
                    throw new ArgumentOutOfRangeException(nameof(subComponentType), subComponentType, "Invalid station power sub-component.");
            }
        }

        #region IContainerComponent

        /// <summary>
        /// A callback to the container component to allow it to do any advanced recalculation.
        /// </summary>
        /// <param name="subComponents">The sub-components.</param>
        void IContainerComponent.SubProjectCalculatedHandler(QFieldDevComponent[] subComponents)
        {
            // Advanced recalculation after the sub-project is calculated is not supported here,
            // and calling this throws.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Creates the user requested configuration of sub-components.
        /// </summary>
        void IContainerComponent.CreateConfiguration()
        {
            // Configuration is built in the constructor instead, so this interface entry throws.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Creates a GenericFieldDevSubComponent sub-component and sets the containers's adapter to the result.
        /// </summary>
        /// <param name="subComponentType">Type of the sub component.</param>
        /// <param name="name">The name.</param>
        /// <returns></returns>
        QFieldDevSubComponent IContainerComponent.CreateSubComponent(int subComponentType, string name)
        {
            // The integer is cast without a check, so an unknown code reaches the switch default
            // and raises ArgumentOutOfRangeException there.
            return CreateSubComponent((PipelineOnshoreStationPowerSubComponentType)subComponentType, name);
        }

        /// <summary>
        /// Removes the invalid sub component proxies.
        /// </summary>
        void IContainerComponent.RemoveInvalidSubComponentProxies()
        {
            // Removing proxies is not supported, and calling this throws.
            throw new NotSupportedException();
        }

        #endregion IContainerComponent

        #region IGasTurbineCount

        /// <summary>
        /// Gets the number of gas turbines in this component
        /// </summary>
        /// <value>
        /// The gas turbine count.
        /// </value>
        int IGasTurbineCount.GasTurbineCount => MachineCounter.GasTurbineCount(this);

        #endregion IGasTurbineCount

        /// <summary>
        /// Every power property shares a hard lower limit of zero kW, rejected with "Cannot be
        /// negative", plus its own upper warning limit. For example, LiquidPumping warns above
        /// 50000 kW, and the limit value fills the #limit# placeholder in the message.
        /// </summary>
        private class PowerValidatorAttribute : QValueStaticRangeValidatorAttribute
        {
            public PowerValidatorAttribute(double upperWarningLimit_kW)
                : base(QUnitID.Mechanical_power_Kilowatts, 0.0D, "Cannot be negative", upperWarningLimit_kW, "Value should be #limit# or less")
            {
            }
        }

        /// <summary>
        /// The property names.
        /// </summary>
        public static class PropertyName
        {
            /// <summary>
            /// The liquid pumping
            /// </summary>
            [QValueDefinition(nameof(LiquidPumping), "Liquid pumping", QValueType.Real, QUnitCategoryID.PowerLarge)]
            [PowerValidator(50000.0)]
            public const string LiquidPumping = "LiquidPumping";

            /// <summary>
            /// The gas compression
            /// </summary>
            [QValueDefinition(nameof(GasCompression), "Gas compression", QValueType.Real, QUnitCategoryID.PowerLarge)]
            [PowerValidator(50000.0)]
            public const string GasCompression = "GasCompression";

            /// <summary>
            /// The utilities
            /// </summary>
            [QValueDefinition(nameof(Utilities), "Utilities", QValueType.Real, QUnitCategoryID.PowerLarge)]
            [PowerValidator(10000.0)]
            public const string Utilities = "Utilities";

            /// <summary>
            /// The control and communications
            /// </summary>
            [QValueDefinition(nameof(ControlAndCommunications), "Control and communications", QValueType.Real, QUnitCategoryID.PowerLarge)]
            [PowerValidator(10000.0)]
            public const string ControlAndCommunications = "ControlAndCommunications";

            /// <summary>
            /// The safety
            /// </summary>
            [QValueDefinition(nameof(Safety), "Safety", QValueType.Real, QUnitCategoryID.PowerLarge)]
            [PowerValidator(10000.0)]
            public const string Safety = "Safety";

            /// <summary>
            /// The base load demand
            /// </summary>
            [QValueDefinition(nameof(BaseLoad), "Base load", QValueType.Real, QUnitCategoryID.PowerLarge)]
            [PowerValidator(10000.0)]
            public const string BaseLoad = "BaseLoad";

            /// <summary>
            /// The total
            /// </summary>
            [QValueDefinition(nameof(Total), "Total demand", QValueType.Real, QUnitCategoryID.PowerLarge)]
            [PowerValidator(100000.0)]
            public const string Total = "Total";

            /// <summary>
            /// The emergency power generation
            /// </summary>
            [QValueDefinition(nameof(Emergency), "Emergency power", QValueType.Real, QUnitCategoryID.PowerLarge)]
            [PowerValidator(100000.0)]
            public const string Emergency = "Emergency";

            /// <summary>
            /// The generation and distribution
            /// </summary>
            [QValueDefinition(nameof(GenerationAndDistribution), "Type", typeof(PowerGenerationType))]
            public const string GenerationAndDistribution = "GenerationAndDistribution";
        }
    }

}
