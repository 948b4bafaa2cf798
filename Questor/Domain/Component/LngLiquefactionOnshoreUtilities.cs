namespace RalnoTo.Questor.Domain.Component
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using RalnoTo.Questor.Core;
    using RalnoTo.Questor.DataAccess;
    using RalnoTo.Questor.Lng;
    using RalnoTo.Questor.QuestorShared;

    /// <summary>
    /// Represents Utilities Costing Component for LNG On-shore Liquefaction.
    /// </summary>
    public class LngLiquefactionOnshoreUtilities : QFieldDevSubComponent, IQTechnicalEngine, IQCostEngine, IRecalculable
    {
        /// <summary>
        /// For use with calculation engine.
        /// </summary>
        public static class PropertyName
        {
            /// <summary>
            /// Fuel Gas definition type
            /// </summary>
            public const string FuelGasDefType = "FuelGasDefType";

            /// <summary>
            /// Fuel Gas Rate
            /// </summary>
            public const string FuelGasRate = "FuelGasRate";

            /// <summary>
            /// Fuel Gas Percent
            /// </summary>
            public const string FuelGasPercent = "FuelGasPercent";

            /// <summary>
            /// Heating medium
            /// </summary>
            public const string HeatingMedium = "HeatingMedium";

            /// <summary>
            /// The fuel gas present
            /// </summary>
            public const string FuelGasPresent = "FuelGasPresent";

            /// <summary>
            /// The fuel gas weight
            /// </summary>
            public const string FuelGasWeight = "FuelGasWeight";

            /// <summary>
            /// The relief flare present
            /// </summary>
            public const string ReliefFlarePresent = "ReliefFlarePresent";

            /// <summary>
            /// The relief flare weight
            /// </summary>
            public const string ReliefFlareWeight = "ReliefFlareWeight";

            /// <summary>
            /// The closed drains present
            /// </summary>
            public const string ClosedDrainsPresent = "ClosedDrainsPresent";

            /// <summary>
            /// The closed drains weight
            /// </summary>
            public const string ClosedDrainsWeight = "ClosedDrainsWeight";

            /// <summary>
            /// The open drains present
            /// </summary>
            public const string OpenDrainsPresent = "OpenDrainsPresent";

            /// <summary>
            /// The open drains weight
            /// </summary>
            public const string OpenDrainsWeight = "OpenDrainsWeight";

            /// <summary>
            /// The instrument plant air present
            /// </summary>
            public const string InstrumentPlantAirPresent = "InstrumentPlantAirPresent";

            /// <summary>
            /// The instrument plant air weight
            /// </summary>
            public const string InstrumentPlantAirWeight = "InstrumentPlantAirWeight";

            /// <summary>
            /// The inert gas present
            /// </summary>
            public const string InertGasPresent = "InertGasPresent";

            /// <summary>
            /// The inert gas weight
            /// </summary>
            public const string InertGasWeight = "InertGasWeight";

            /// <summary>
            /// The plant water present
            /// </summary>
            public const string PlantWaterPresent = "PlantWaterPresent";

            /// <summary>
            /// The plant water weight
            /// </summary>
            public const string PlantWaterWeight = "PlantWaterWeight";

            /// <summary>
            /// The cooling medium present
            /// </summary>
            public const string CoolingMediumPresent = "CoolingMediumPresent";

            /// <summary>
            /// The cooling medium weight
            /// </summary>
            public const string CoolingMediumWeight = "CoolingMediumWeight";

            /// <summary>
            /// The heating medium present
            /// </summary>
            public const string HeatingMediumPresent = "HeatingMediumPresent";

            /// <summary>
            /// The heating medium weight
            /// </summary>
            public const string HeatingMediumWeight = "HeatingMediumWeight";

            /// <summary>
            /// The chem inj storage present
            /// </summary>
            public const string ChemInjStoragePresent = "ChemInjStoragePresent";

            /// <summary>
            /// The chem inj storage weight
            /// </summary>
            public const string ChemInjStorageWeight = "ChemInjStorageWeight";

            /// <summary>
            /// The diesel fuel storage present
            /// </summary>
            public const string DieselFuelStoragePresent = "DieselFuelStoragePresent";

            /// <summary>
            /// The diesel fuel storage weight
            /// </summary>
            public const string DieselFuelStorageWeight = "DieselFuelStorageWeight";

            /// <summary>
            /// The firefighting present
            /// </summary>
            public const string FirefightingPresent = "FirefightingPresent";

            /// <summary>
            /// The firefighting weight
            /// </summary>
            public const string FirefightingWeight = "FirefightingWeight";

            /// <summary>
            /// The other present
            /// </summary>
            public const string OtherPresent = "OtherPresent";

            /// <summary>
            /// The other weight
            /// </summary>
            public const string OtherWeight = "OtherWeight";

            /// <summary>
            /// The total weight
            /// </summary>
            public const string TotalWeight = "TotalWeight";

            /// <summary>
            /// The total area
            /// </summary>
            public const string TotalArea = "TotalArea";

            /// <summary>
            /// The total power
            /// </summary>
            public const string TotalPower = "TotalPower";
        }

        /// <summary>
        /// Defines how the fuel gas demand is specified.
        /// </summary>
        public enum UtilitiesFuelGasSpecificationType
        {
            /// <summary>
            /// Specified as a fuel gas rate
            /// </summary>
            FuelGasRate = 1001,

            /// <summary>
            /// Specified as a percentage of the gas throughput
            /// </summary>
            Percent = 2001,
        }

        /// <summary>
        /// The Property List for this component type
        /// </summary>
        private static QProperties _PropertyListForType;

        /// <summary>
        /// The adapter
        /// </summary>
        private ILngLiquefactionOnshoreUtilitiesAdapter _Adapter;

        /// <summary>
        /// The line items
        /// </summary>
        private string[] _lineItems;

        /// <summary>
        /// Initializes the <see cref="LngLiquefactionOnshoreUtilities"/> class.
        /// </summary>
        static LngLiquefactionOnshoreUtilities()
        {
            _PropertyListForType = QFieldDevComponent.GetPropertiesFromResource("RalnoTo.Questor.Domain.Component.SubComponents.Utilities.QProperties.xml", typeof(PropertyName));
        }

        /// <summary>
        /// Refreshes the unit categories for properties.
        /// </summary>
        private void InitPropertiesInstance()
        {
            this.RefreshUnitCategoriesForProperties(_PropertyListForType, null);
        }

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="LngLiquefactionOnshoreUtilities" /> class.
        /// </summary>
        /// <param name="displayName">Display name of the component.</param>
        public LngLiquefactionOnshoreUtilities(string displayName)
            : base(displayName)
        {
            this.Init();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LngLiquefactionOnshoreUtilities" /> class.
        /// </summary>
        /// <param name="displayName">The display name.</param>
        /// <param name="adapter">The adapter.</param>
        internal LngLiquefactionOnshoreUtilities(string displayName, ILngLiquefactionOnshoreUtilitiesAdapter adapter)
            : base(displayName, adapter as ICompAdapter)
        {
            this._Adapter = adapter;

            this.Init();
        }

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        private void Init()
        {
            this.SetInitItems();
            this.InitPropertiesInstance();
            this.ResetQCostValues();
        }

        /// <summary>
        /// Sets the init items.
        /// </summary>
        private void SetInitItems()
        {
            this.ComponentType = ComponentType.jetLngOnshoreLiqUtilities;
            this.Name = "Process utilities";
            this.QuantityDP = 1;
        }

        #region  User Interface Dropdown Lists ***************

        /// <summary>
        /// UIs the fuel gas definition type en.
        /// </summary>
        /// <returns>ListDictionary.</returns>
        public static ListDictionary UIFuelGasDefinitionTypeEN()
        {
            var defTypeList = new ListDictionary
            {
                { UtilitiesFuelGasSpecificationType.FuelGasRate, string.Empty },
                { UtilitiesFuelGasSpecificationType.Percent, string.Empty },
            };
            return defTypeList;
        }
        #endregion  ******************************************

        #endregion Constructors

        /// <summary>
        /// Regional readers are resolved through the adapter on each access, so the adapter must be
        /// set before use.
        /// </summary>
        private DBReader CostRegional => DataReader.Cost(this._Adapter.SpecificComponentType);

        private DBReader TechRegional => DataReader.Technical(this._Adapter.SpecificComponentType);

        /// <summary>
        /// Ensures the adapter ready.
        /// </summary>
        private void EnsureAdapterReady()
        {
            if (this._Adapter == null)
            {
                this._Adapter = new DefaultLngLiquefactionOnshoreUtilitiesAdapter();
            }
        }

        /// <summary>
        /// Calculates the component technical.
        /// </summary>
        private void CalculateComponentTechnical()
        {
            // The order matters here. The definition type and heating medium must be settled
            // before the fuel gas rate, and the rate before the weights, because each weight
            // lookup reads the values set earlier.
            this.CalculateFuelGasDefType();
            this.CalculateHeatingMedium();
            this.CalculateFuelGasRate();
            this.CalculateUtilityWeights();
        }

        #region Recalculation methods

        /// <summary>
        /// Calculates the fuel gas definition type.
        /// Includes as a recalculation for affected properties
        /// </summary>
        /// <returns>QValueList.</returns>
        private QValueList CalculateFuelGasDefType()
        {
            var fuelGasDefType = this._qPropTE[PropertyName.FuelGasDefType];
            // Parse appears to supply a default when no type is set. Any later change still
            // cascades into the fuel gas rate and weight.
            fuelGasDefType.Parse((int)UtilitiesFuelGasSpecificationType.FuelGasRate);
            var recalcs = new QValueList(fuelGasDefType);
            recalcs.Append(this.CalculateFuelGasRate());
            return recalcs;
        }

        /// <summary>
        /// Calculates the fuel gas rate.
        /// </summary>
        /// <returns>QValueList.</returns>
        private QValueList CalculateFuelGasRate()
        {
            QValue fuelGasRateMMscfd = this._qPropTE[PropertyName.FuelGasRate];
            QValue fuelGasPercent = this._qPropTE[PropertyName.FuelGasPercent];
            var fuelGasDefType = (UtilitiesFuelGasSpecificationType)this._qPropTE[PropertyName.FuelGasDefType].ToInt();

            // Clears whichever field is derived from the chosen definition type, so that only the
            // user-specified field keeps its entered value.
            switch (fuelGasDefType)
            {
                case UtilitiesFuelGasSpecificationType.FuelGasRate:
                    fuelGasPercent.ResetToNull();
                    break;
                case UtilitiesFuelGasSpecificationType.Percent:
                    fuelGasRateMMscfd.ResetToNull();
                    break;
            }

            // The rate is always rebuilt from the heating and turbine estimate, so it overwrites
            // any entered rate before the type-specific branch runs.
            var fuelGasEstimated_MMscfd = this.GetFuelGasRate_MMscfd();
            fuelGasRateMMscfd.Parse(fuelGasEstimated_MMscfd, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);

            var fuelGasPercentPre = this.CalculateFuelGasPercentageFromRate();

            // Make sure common unit is used
            fuelGasPercent.Parse(fuelGasPercentPre);

            // The second pass makes the derived field consistent with the specified one. For the
            // rate type, the percentage follows the rate. For the percent type, the rate follows
            // the percentage.
            switch (fuelGasDefType)
            {
                case UtilitiesFuelGasSpecificationType.FuelGasRate:
                    fuelGasPercentPre = this.CalculateFuelGasPercentageFromRate();

                    fuelGasPercent.ResetToNull();
                    fuelGasPercent.Parse(fuelGasPercentPre);
                    break;
                case UtilitiesFuelGasSpecificationType.Percent:
                    fuelGasEstimated_MMscfd = this.CalculateFuelGasRateFromPercentage_MMscfd();

                    fuelGasRateMMscfd.ResetToNull();
                    fuelGasRateMMscfd.Parse(fuelGasEstimated_MMscfd, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                    break;
                default:
                    // Unknown definition types leave both fields as set by the first pass. The
                    // percentage computed here is discarded.
                    this.CalculateFuelGasPercentageFromRate();
                    break;
            }

            var recalculations = new QValueList(fuelGasRateMMscfd, fuelGasPercent);

            // Add weight recalc affected by gas demand change
            recalculations.Append(this.CalculateFuelGasWeight());

            return recalculations;
        }

        /// <summary>
        /// Calculates the fuel gas percentage from rate.
        /// </summary>
        /// <returns>System.Double.</returns>
        private double CalculateFuelGasPercentageFromRate()
        {
            var fuelGasEstimated_MMscfd = this._qPropTE[PropertyName.FuelGasRate];
            var gasThroughPut = this._Adapter.GasThroughputMMscfd;
            double fuelGasPercentage;
            // A zero or negative throughput gives 0% instead of dividing by zero or returning a
            // negative share.
            if (gasThroughPut <= 0)
            {
                fuelGasPercentage = 0;
            }
            else
            {
                // A percentage of throughput. For example, 1.056 MMscfd out of 100 MMscfd gives
                // 1.056%.
                fuelGasPercentage = (fuelGasEstimated_MMscfd.ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day) * 100) / gasThroughPut;
            }

            return fuelGasPercentage;
        }

        /// <summary>
        /// Calculates the fuel gas rate from percentage.
        /// </summary>
        /// <returns>System.Double.</returns>
        private double CalculateFuelGasRateFromPercentage_MMscfd()
        {
            var fuelGasPercentage = this._qPropTE[PropertyName.FuelGasPercent];
            // This is the inverse of the percentage calculation. A percentage of 2% on 100 MMscfd
            // gives 2 MMscfd.
            return this._Adapter.GasThroughputMMscfd * (fuelGasPercentage.ToDouble(QUnitID.Dimensionless_Dimensionless) / 100);
        }

        /// <summary>
        /// Gets the fuel gas rate MMscfd.
        /// </summary>
        /// <returns>System.Double.</returns>
        private double GetFuelGasRate_MMscfd()
        {
            double rate = 0;
            if (this._qPropTE[PropertyName.HeatingMediumPresent].ToBoolean())
            {
                // The heating medium term only counts when heating medium is present. The duty is
                // read in kg/s per hour units and scaled by 0.1017 into MMscfd.
                rate += 0.1017 * this._qPropTE[PropertyName.HeatingMedium].ToDouble(QUnitID.Mass_flow_Kilograms_per_hour);
            }

            // Turbine power is zero whenever gas engines are chosen, so only turbine-driven
            // generation adds fuel gas demand.
            rate += this.EstimatedPowerGenerationTurbinePower_MW * 0.23;
            // A 10% margin is applied to the combined demand. For example, 0.5 MMscfd from heating
            // plus 2 MW * 0.23 = 0.46 gives 0.96, and 0.96 * 1.10 = 1.056 MMscfd.
            rate *= 1.10;
            return rate;
        }

        #region Heating medium

        /// <summary>
        /// Calculates the heating medium.
        /// Resets to null if not present.
        /// </summary>
        /// <returns>QValueList.</returns>
        private QValueList CalculateHeatingMedium()
        {
            QValue heatingMedium_kgsh = this._qPropTE[PropertyName.HeatingMedium];

            double defaultValue = 0;
            // The zero passed here acts as a default, and the heating medium stays in the common
            // mass-rate unit that the fuel gas and weight lookups read.
            heatingMedium_kgsh.Parse(defaultValue, QUnitID.Mass_flow_Kilograms_per_hour);
            var recalcs = new QValueList(heatingMedium_kgsh);

            // Fuel gas is affected by heating medium demand
            recalcs.Append(this.CalculateFuelGasRate());

            // Add heating medium weight recalc
            recalcs.Append(this.CalculateHeatingMediumWeight());

            return recalcs;
        }
        #endregion Heating medium

        #region Weights

        /// <summary>
        /// Calculates the utility weights.
        /// </summary>
        private void CalculateUtilityWeights()
        {
            this.CalculateFuelGasWeight();
            this.CalculateReliefFlareWeight();
            this.CalculateClosedDrainsWeight();
            this.CalculateOpenDrainsWeight();

            // Plant and instrument air have very similar equipment compositions.
            // To save reinventing the wheel, they are combined into one section, but are still displayed separately.
            this.CalculateInstrumentPlantAirWeight();

            this.CalculateInertGasWeight();
            this.CalculatePlantWaterWeight();
            this.CalculateCoolingMediumWeight();
            this.CalculateChemInjStorageWeight();
            this.CalculateHeatingMediumWeight();
            this.CalculateDieselFuelStorageWeight();
            this.CalculateFirefightingWeight();
            this.CalculateOtherWeight();
            this.CalculateTotalWeight();
        }

        /// <summary>
        /// Calculates the fuel gas weight.
        /// </summary>
        /// <returns>QValueList.</returns>
        private QValueList CalculateFuelGasWeight()
        {
            QValue fuelGasPresent = this._qPropTE[PropertyName.FuelGasPresent];
            QValue fuelGasWeight = this._qPropTE[PropertyName.FuelGasWeight];
            fuelGasPresent.Parse(true);
            if (fuelGasPresent.ToBoolean())
            {
                // Effectively a single line lookup for the total skid weight
                JetDBReader techGlobal = JetDBReader.TechnicalGlobal;
                // A throwaway property used only to receive the train count from the lookup. It is
                // not stored on the component.
                QValue numberOfTrains = new QProperties().CreateProperty("NoTrains", QValueType.Integer);

                double fuelGasRate_MMscfd = this._qPropTE[PropertyName.FuelGasRate].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                WeightLookupCalculations.SkidWeightCalculation(
                    techGlobal,
                    DataItem.RtfOnUtilFG_VarRange,
                    fuelGasRate_MMscfd,
                    tblRtfOnUtilFG.FieldMMscfdFuelGasUse,
                    QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day,
                    tblRtfOnUtilFG.FieldTeFuelGasUtils,
                    QUnitID.Mass_Tonnes,
                    fuelGasWeight,
                    numberOfTrains);

                // Raises the looked-up weight to the utility minimum whenever the system is
                // present.
                this.WeightQValueTrim(fuelGasWeight);
            }
            else
            {
                fuelGasWeight.ResetToNull();
            }

            var recalculations = new QValueList(fuelGasPresent, fuelGasWeight);

            recalculations.Append(this.CalculateTotalWeight());

            return recalculations;
        }

        /// <summary>
        /// Calculates the relief flare weight.
        /// </summary>
        /// <returns>QValueList.</returns>
        private QValueList CalculateReliefFlareWeight()
        {
            return CalculateUtilityWeight(PropertyName.ReliefFlarePresent, PropertyName.ReliefFlareWeight, this.CalculateWeight_ReliefFlare);
        }

        /// <summary>
        /// Calculates the closed drains weight.
        /// </summary>
        /// <returns>QValueList.</returns>
        private QValueList CalculateClosedDrainsWeight()
        {
            return CalculateUtilityWeight(PropertyName.ClosedDrainsPresent, PropertyName.ClosedDrainsWeight, this.CalculateWeight_ClosedDrains);
        }

        /// <summary>
        /// Calculates the open drains weight.
        /// </summary>
        /// <returns>QValueList.</returns>
        private QValueList CalculateOpenDrainsWeight()
        {
            return this.CalculateUtilityWeight(PropertyName.OpenDrainsPresent, PropertyName.OpenDrainsWeight, this.CalculateWeight_OpenDrains);
        }

        /// <summary>
        /// Calculates the instrument plant air weight.
        /// Plant and instrument air have very similar equipment compositions.
        /// To save reinventing the wheel, they are combined into one section, but are still displayed separately.
        /// </summary>
        /// <returns>QValueList.</returns>
        private QValueList CalculateInstrumentPlantAirWeight()
        {
            return this.CalculateUtilityWeight(PropertyName.InstrumentPlantAirPresent, PropertyName.InstrumentPlantAirWeight, this.CalculateWeight_InstrPlantAir);
        }

        /// <summary>
        /// Calculates the inert gas weight.
        /// </summary>
        /// <returns>QValueList.</returns>
        private QValueList CalculateInertGasWeight()
        {
            return this.CalculateUtilityWeight(PropertyName.InertGasPresent, PropertyName.InertGasWeight, this.CalculateWeight_InertGas);
        }

        /// <summary>
        /// Calculates the plant water weight.
        /// </summary>
        /// <returns>QValueList.</returns>
        private QValueList CalculatePlantWaterWeight()
        {
            return this.CalculateUtilityWeight(PropertyName.PlantWaterPresent, PropertyName.PlantWaterWeight, this.CalculateWeight_PlantWater);
        }

        /// <summary>
        /// Calculates the cooling medium weight.
        /// </summary>
        /// <returns>QValueList.</returns>
        private QValueList CalculateCoolingMediumWeight()
        {
            return this.CalculateUtilityWeight(PropertyName.CoolingMediumPresent, PropertyName.CoolingMediumWeight, this.CalculateWeight_CoolingMedium);
        }

        /// <summary>
        /// Calculates the heating medium weight.
        /// </summary>
        /// <returns>QValueList.</returns>
        private QValueList CalculateHeatingMediumWeight()
        {
            QValue heatingMediumPresent = this._qPropTE[PropertyName.HeatingMediumPresent];
            QValue heatingMediumWeight = this._qPropTE[PropertyName.HeatingMediumWeight];
            heatingMediumPresent.Parse(true);
            if (heatingMediumPresent.ToBoolean())
            {
                double heatingMedium = this._qPropTE[PropertyName.HeatingMedium].ToDouble(QUnitID.Mass_flow_Kilograms_per_hour);

                // Effectively a single line lookup for the total skid weight
                JetDBReader techGlobal = JetDBReader.TechnicalGlobal;
                QValue numberOfTrains = new QProperties().CreateProperty("NoTrains", QValueType.Integer);

                // The heating medium value is read in kg/s per hour units but passed with an MW
                // unit for the table lookup column.
                WeightLookupCalculations.SkidWeightCalculation(
                    techGlobal,
                    DataItem.RtfOnUtilHM_VarLimit,
                    heatingMedium,
                    tblRtfOnUtilHM.FieldHeatingMedium,
                    QUnitID.Mechanical_power_Megawatts,
                    tblRtfOnUtilHM.FieldTeHMUtils,
                    QUnitID.Mass_Tonnes,
                    heatingMediumWeight,
                    numberOfTrains);

                this.WeightQValueTrim(heatingMediumWeight);
            }
            else
            {
                heatingMediumWeight.ResetToNull();
            }

            var recalculations = new QValueList(heatingMediumPresent, heatingMediumWeight);

            recalculations.Append(this.CalculateTotalWeight());

            return recalculations;
        }

        /// <summary>
        /// Calculates the chem inj storage weight.
        /// </summary>
        /// <returns>QValueList.</returns>
        private QValueList CalculateChemInjStorageWeight()
        {
            return this.CalculateUtilityWeight(PropertyName.ChemInjStoragePresent, PropertyName.ChemInjStorageWeight, this.CalculateWeight_ChemInjStorage);
        }

        /// <summary>
        /// Calculates the diesel fuel storage weight.
        /// </summary>
        /// <returns>QValueList.</returns>
        private QValueList CalculateDieselFuelStorageWeight()
        {
            return this.CalculateUtilityWeight(PropertyName.DieselFuelStoragePresent, PropertyName.DieselFuelStorageWeight, this.CalculateWeight_DieselStorage);
        }

        /// <summary>
        /// Calculates the firefighting weight.
        /// </summary>
        /// <returns>QValueList.</returns>
        private QValueList CalculateFirefightingWeight()
        {
            return this.CalculateUtilityWeight(PropertyName.FirefightingPresent, PropertyName.FirefightingWeight, this.CalculateWeight_Firefighting);
        }

        /// <summary>
        /// Calculates the weight of a utility that is always present.
        /// </summary>
        /// <param name="presentName">Name of the present property.</param>
        /// <param name="weightName">Name of the weight property.</param>
        /// <param name="calculateWeight_te">Calculates the weight, te.</param>
        /// <returns>QValueList.</returns>
        private QValueList CalculateUtilityWeight(string presentName, string weightName, Func<double> calculateWeight_te)
        {
            QValue present = this._qPropTE[presentName];
            QValue weight = this._qPropTE[weightName];
            // Parse(true) appears to default presence to true for these utilities. When the flag
            // is false, the weight is nulled instead of calculated.
            present.Parse(true);
            if (present.ToBoolean())
            {
                weight.Parse(calculateWeight_te(), QUnitID.Mass_Tonnes);
                this.WeightQValueTrim(weight);
            }
            else
            {
                weight.ResetToNull();
            }

            var recalculations = new QValueList(present, weight);

            // Every single-utility change cascades to the total weight, and from there to area and
            // power.
            recalculations.Append(this.CalculateTotalWeight());

            return recalculations;
        }

        /// <summary>
        /// Calculates the other weight.
        /// </summary>
        /// <returns>QValueList.</returns>
        private QValueList CalculateOtherWeight()
        {
            // Other, manually entered value
            QValue otherPresent = this._qPropTE[PropertyName.OtherPresent];
            QValue otherWeight = this._qPropTE[PropertyName.OtherWeight];

            // Other defaults to absent. When present with a zero weight, it is switched back to
            // absent so an empty manual entry does not count as a system.
            otherPresent.Parse(false);
            if (otherPresent.ToBoolean())
            {
                otherWeight.Parse(0, QUnitID.Mass_Tonnes);
            }

            if (otherPresent.ToBoolean() == false)
            {
                otherWeight.ResetToNull();
            }
            else
            {
                if (otherWeight.ToDouble(QUnitID.Mass_Tonnes) == 0)
                {
                    otherPresent.Parse(false);
                }
            }

            var recalculations = new QValueList(otherPresent, otherWeight);

            recalculations.Append(this.CalculateTotalWeight());

            return recalculations;
        }

        /// <summary>
        /// Calculates the total weight.
        /// </summary>
        /// <returns>QValueList.</returns>
        public QValueList CalculateTotalWeight()
        {
            // Set weight sheet property
            QValue[] qvalsSystemWeight = new QValueList(
                this._qPropTE[PropertyName.FuelGasWeight],
                this._qPropTE[PropertyName.ReliefFlareWeight],
                this._qPropTE[PropertyName.ClosedDrainsWeight],
                this._qPropTE[PropertyName.OpenDrainsWeight],
                this._qPropTE[PropertyName.InstrumentPlantAirWeight],
                this._qPropTE[PropertyName.InertGasWeight],
                this._qPropTE[PropertyName.PlantWaterWeight],
                this._qPropTE[PropertyName.CoolingMediumWeight],
                this._qPropTE[PropertyName.HeatingMediumWeight],
                this._qPropTE[PropertyName.ChemInjStorageWeight],
                this._qPropTE[PropertyName.DieselFuelStorageWeight],
                this._qPropTE[PropertyName.FirefightingWeight],
                this._qPropTE[PropertyName.OtherWeight]).ToArray();

            // Null weights from absent systems are expected to add nothing when read as doubles.
            var total = 0.0;
            for (var i = 0; i < qvalsSystemWeight.Length; i++)
            {
                var qval = qvalsSystemWeight[i];
                var weight = qval.ToDouble(QUnitID.Mass_Tonnes);
                total = total + weight;
            }

            // Write the total weight to propertybag
            var totalWeight = this._qPropTE[PropertyName.TotalWeight];
            totalWeight.Parse(total, QUnitID.Mass_Tonnes);
            var recalcs = new QValueList(totalWeight);

            // will need recalculated
            recalcs.Append(this.CalculateTotalArea());
            recalcs.Append(this.CalculateTotalPower());

            return recalcs;
        }

        /// <summary>
        /// Weights the q value trim.
        /// </summary>
        /// <param name="weightQValue">The weight q value.</param>
        private void WeightQValueTrim(QValue weightQValue)
        {
            UtilityWeight.EnsureAtLeastMinimumWeight(weightQValue);
        }

        /// <summary>
        /// Calculates the total area.
        /// </summary>
        /// <returns>QValueList.</returns>
        private QValueList CalculateTotalArea()
        {
            var unitAreaPerUnitWeight = new ListDictionary
            {
                {
                    "FuelGas", 1d
                },
                {
                    "ReliefFlare", 2d
                },
                {
                    "ClosedDrains", 5d
                },
                {
                    "OpenDrains", 5d
                },
                {
                    "InstrumentPlantAir", 3d
                },
                {
                    "InertGas", 2d
                },
                {
                    "PlantWater", 5d
                },
                {
                    "CoolingMedium", 1d
                },
                {
                    "HeatingMedium", 3d
                },
                {
                    "ChemInjStorage", 3d
                },
                {
                    "DieselFuelStorage", 5d
                }
            };

            double area = 0;
            // Keys must match the PropertyName prefixes exactly, because the property names are
            // built as key + "Present" and key + "Weight". Firefighting and Other are not included
            // in the area.
            foreach (var key in unitAreaPerUnitWeight.Keys)
            {
                if (this._qPropTE[key + "Present"].ToBoolean())
                {
                    // For example, a relief flare at 10 te present adds 10 * 2 = 20 area units.
                    area = area + (this._qPropTE[key + "Weight"].ToDouble(QUnitID.Mass_Tonnes) * (double)unitAreaPerUnitWeight[key]);
                }
            }

            var totalArea = this._qPropTE[PropertyName.TotalArea];
            totalArea.Parse(area, QUnitID.Area_Square_metre);
            return new QValueList(totalArea);
        }

        /// <summary>
        /// Calculates the total power.
        /// </summary>
        /// <returns>QValueList.</returns>
        private QValueList CalculateTotalPower()
        {
            var unitPowerPerUnitWeight = new ListDictionary
            {
                {
                    "FuelGas", 10d
                },
                {
                    "ReliefFlare", 0.7
                },
                {
                    "ClosedDrains", 2d
                },
                {
                    "OpenDrains", 2d
                },
                {
                    "InstrumentPlantAir", 9d
                },
                {
                    "InertGas", 1d
                },
                {
                    "PlantWater", 1d
                },
                {
                    "CoolingMedium", 10d
                },
                {
                    "HeatingMedium", 10d
                },
                {
                    "ChemInjStorage", 1d
                },
                {
                    "DieselFuelStorage", 2d
                }
            };
            double power = 0;

            // Firefighting and Other contribute no power. ReliefFlare uses 0.7 per unit weight.
            foreach (var key in unitPowerPerUnitWeight.Keys)
            {
                if (this._qPropTE[key + "Present"].ToBoolean())
                {
                    power = power + (this._qPropTE[key + "Weight"].ToDouble(QUnitID.Mass_Tonnes) * (double)unitPowerPerUnitWeight[key]);
                }
            }

            var totalPower = this._qPropTE[PropertyName.TotalPower];
            totalPower.Parse(power, QUnitID.Mechanical_power_Kilowatts);
            return new QValueList(totalPower);
        }

        #endregion

        #region Weight  calcs

        /// <summary>
        /// Calculates the relief flare weight, te.
        /// </summary>
        /// <returns>System.Double.</returns>
        private double CalculateWeight_ReliefFlare()
        {
            double weight = 0;
            weight += 0.06 * this._Adapter.MarineInfrastructureLoadingArmsWt_Te;
            weight += 0.06 * this._Adapter.MarineInfrastructureVapourReturnArmsWt_Te;
            weight += 0.02 * this._Adapter.LngMeteringWt_Te;
            weight += 0.0001 * this._Adapter.LngStorageVol_m3;
            weight += 0.05 * this.EstimatedPowerGenerationWt_Te;
            weight += 0.05 * this.EstimatedPowerEmergencyWt_Te;
            return weight;
        }

        /// <summary>
        /// Calculates the closed drains weight, te.
        /// </summary>
        /// <returns>System.Double.</returns>
        private double CalculateWeight_ClosedDrains()
        {
            double weight = 0;
            weight += 0.05 * this._Adapter.MarineInfrastructureLoadingArmsWt_Te;
            weight += 0.05 * this._Adapter.MarineInfrastructureVapourReturnArmsWt_Te;
            weight += 0.02 * this._Adapter.LngMeteringWt_Te;
            weight += 0.00002 * this._Adapter.LngStorageVol_m3;
            weight += 0.03 * this.EstimatedPowerGenerationWt_Te;
            weight += 0.03 * this.EstimatedPowerEmergencyWt_Te;
            return weight;
        }

        /// <summary>
        /// Calculates the open drains weight, te.
        /// </summary>
        /// <returns>System.Double.</returns>
        private double CalculateWeight_OpenDrains()
        {
            return 0.008 * this.TotalEquipmentWeight_te;
        }

        /// <summary>
        /// Calculates the instrument and plant air weight, te.
        /// </summary>
        /// <returns>System.Double.</returns>
        private double CalculateWeight_InstrPlantAir()
        {
            return 0.01 * this.TotalEquipmentWeight_te;
        }

        /// <summary>
        /// Calculates the inert gas weight, te.
        /// </summary>
        /// <returns>System.Double.</returns>
        private double CalculateWeight_InertGas()
        {
            return 0.025 * this.TotalEquipmentWeight_te;
        }

        /// <summary>
        /// Calculates the plant water weight, te.
        /// </summary>
        /// <returns>System.Double.</returns>
        private double CalculateWeight_PlantWater()
        {
            return 0.012 * this.TotalEquipmentWeight_te;
        }

        /// <summary>
        /// Calculates the cooling medium weight, te.
        /// </summary>
        /// <returns>System.Double.</returns>
        private double CalculateWeight_CoolingMedium()
        {
            double weight = 0;
            weight += 0.02 * this.EstimatedPowerGenerationWt_Te;
            weight += 0.02 * this.EstimatedPowerEmergencyWt_Te;
            return weight;
        }

        /// <summary>
        /// Calculates the chemical injection and storage weight, te.
        /// </summary>
        /// <returns>System.Double.</returns>
        private double CalculateWeight_ChemInjStorage()
        {
            // Chemical injection is always zero before the minimum trim, so any non-zero weight
            // comes from the minimum.
            return 0;
        }

        /// <summary>
        /// Calculates the diesel storage weight, te.
        /// </summary>
        /// <returns>System.Double.</returns>
        private double CalculateWeight_DieselStorage()
        {
            double weight = 0;
            weight += 0.05 * this.EstimatedPowerEmergencyWt_Te;
            return weight;
        }

        /// <summary>
        /// Calculates the firefighting weight, te.
        /// </summary>
        /// <returns>System.Double.</returns>
        private double CalculateWeight_Firefighting()
        {
            // A fixed 1 te before the minimum weight trim is applied.
            return 1;
        }

        /// <summary>
        /// Gets the estimated power generation wt te.
        /// </summary>
        /// <value>The estimated power generation wt te.</value>
        private double EstimatedPowerGenerationWt_Te
        {
            get
            {
                var powerDemandMW = this.EstimatedPowerDemand_MW;
                double weight;
                if (this.UseTurbine(powerDemandMW))
                {
                    var tgDriver = new TurbineGeneratorDriveData(DevelopmentLocation.Onshore);
                    int number = PowerGenerationCommon.NumberOfTurbineDrivers(powerDemandMW, tgDriver);
                    var model = ((TurbineData)tgDriver).SelectModel(powerDemandMW, QUnitID.Mechanical_power_Megawatts);
                    double massModel = tgDriver.GetGeneratorSetWeight(model, QUnitID.Mass_Tonnes);
                    // For example, 2 turbine drivers of a 50 te generator set give 100 te.
                    weight = number * massModel;
                }
                else
                {
                    // The gas engine path uses the regional cost database for both the engine
                    // count and the model mass.
                    int number = PowerGenerationCommon.NumberOfGasEngineDrivers(powerDemandMW, false, this.CostRegional);
                    var massModel = this.CostRegional.GetItemFromTable(
                        DataItems.PnPowerGeneratorModelMass,
                        powerDemandMW,
                        DataItems.iPnPowerGeneratorModel,
                        QUnitID.Mechanical_power_Megawatts,
                        DataItems.iPnPowerGeneratorWeights,
                        QUnitID.Mass_Tonnes);
                    weight = number * massModel;
                }

                return weight;
            }
        }

        /// <summary>
        /// Gets the estimated power emergency wt te.
        /// </summary>
        /// <value>The estimated power emergency wt te.</value>
        private double EstimatedPowerEmergencyWt_Te
        {
            get
            {
                var adThis = this._Adapter.LngLiquefactionOnshorePowerAdapter;

                var heliDeckPowerFactor = this.TechnicalGlobalDatabase.GetItem(DataItems.PmRtfpEmerGeneratorHelideck);
                var totalPower = this.EstimateUtilitiesPower_kW;
                // Emergency load is the helideck factor applied to utilities power plus control
                // and comms power, all in kW. For example, with a factor of 0.5, 800 kW utilities
                // and 200 kW control and comms, the result is 0.5 * 800 + 200 = 600 kW.
                var totalEquipPower = (heliDeckPowerFactor * totalPower) + adThis.RequirementControlAndComms_kW;

                var emergencyPowerFactor = this.TechnicalGlobalDatabase.GetItem(DataItems.PmRtfpEmerGeneratorLevel);
                var emergencyPowerDemandkW = totalEquipPower * emergencyPowerFactor;
                // The kW to MW conversion must happen before the emergency mass lookup, which
                // takes MW.
                var emergencyPowerMW = emergencyPowerDemandkW / 1000;

                var weight = PowerGenerationCommon.EmergencyPowerMassTe(emergencyPowerMW, this.TechnicalGlobalDatabase);

                return weight;
            }
        }

        /// <summary>
        /// Gets the estimated power distribution wt te.
        /// </summary>
        /// <value>The estimated power distribution wt te.</value>
        private double EstimatedPowerDistributionWt_Te
        {
            get
            {
                var powerDemandMW = this.EstimatedPowerDemandForDistribution_MW;

                return this.TechnicalGlobalDatabase.GetItemFromTable(
                    DataItems.PnPowerSwitchBoardMass,
                    powerDemandMW,
                    DataItems.iPnPowerSwitchBoardModel,
                    QUnitID.Mechanical_power_Megawatts,
                    DataItems.iPnPowerSwitchBoardWeights,
                    QUnitID.Mass_Tonnes);
            }
        }

        /// <summary>
        /// Gets the estimated power demand mw.
        /// </summary>
        /// <value>The estimated power demand mw.</value>
        private double EstimatedPowerDemand_MW
        {
            get
            {
                double powerDemand = 0;
                // Without power generation on the adapter, the demand is zero, so the generation
                // weight and the turbine fuel share both fall to their zero or no-turbine path.
                if (this._Adapter.HasPowerGeneration == true)
                {
                    powerDemand = this.EstimatedPowerDemandForDistribution_MW;
                }
                else
                {
                    powerDemand = 0;
                }
                return powerDemand;
            }
        }

        /// <summary>
        /// Get the MW based on power demand for distribution.
        /// </summary>
        /// <value>Power Demand, MW.</value>
        private double EstimatedPowerDemandForDistribution_MW
        {
            get
            {
                var adThis = this._Adapter.LngLiquefactionOnshorePowerAdapter;

                // 14.07.18  Calculate total power requirement - The totals are not auto summed in lng onshore.
                // 14.51   Total power required equals utilities and control and comms
                double power = 0;

                // Utilities
                power += adThis.RequirementControlAndComms_kW;

                // Misc plant power
                var powerMisc = 500;
                power += powerMisc;

                // 2.38
                var powerLighting = Math.Min(500, power * 0.1);
                power += powerLighting;

                // calculations occur in kW, convert to MW here
                var powerDemand = power / 1000;

                // The turbine decision is made on the demand before the efficiency uplift, so a
                // demand just below the turbine threshold is not pushed over it by the division.
                if (this.UseTurbine(powerDemand))
                {
                    var turbineEfficiency = 0.9;
                    // Dividing by 0.9 raises the required shaft power. For example, 1.87 MW
                    // becomes about 2.08 MW.
                    powerDemand /= turbineEfficiency;
                }

                return powerDemand;
            }
        }

        /// <summary>
        /// Uses the turbine.
        /// </summary>
        /// <param name="powerDemandMW">The power demand mw.</param>
        /// <returns><c>true</c> if [use turbine] [the specified power demand mw]; otherwise, <c>false</c>.</returns>
        private bool UseTurbine(double powerDemandMW)
        {
            return PowerGenerationCommon.UseTurbine(powerDemandMW);
        }

        /// <summary>
        /// Gets the estimated power generation turbine power mw.
        /// </summary>
        /// <value>The estimated power generation turbine power mw.</value>
        private double EstimatedPowerGenerationTurbinePower_MW
        {
            get
            {
                double turbinePower = 0;
                var demand = this.EstimatedPowerDemand_MW;
                // The demand is read twice here, and both reads come from the same adapter state,
                // so they give the same value.
                if (this.UseTurbine(this.EstimatedPowerDemand_MW))
                {
                    turbinePower = demand;
                }
                else
                {
                    turbinePower = 0;
                }

                return turbinePower;
            }
        }

        /// <summary>
        /// Gets the estimate utilities power kw.
        /// </summary>
        /// <value>The estimate utilities power kw.</value>
        private double EstimateUtilitiesPower_kW
        {
            get
            {
                // Recomputes TotalPower as a side effect before reading it, so the value returned
                // always reflects the current utility weights rather than a stale property value.
                this.CalculateTotalPower();
                var recalcs = ((IQTechnicalEngine)this).Properties;

                // Power in kW to match the equipment file
                return recalcs[PropertyName.TotalPower].ToDouble(QUnitID.Mechanical_power_Kilowatts);
            }
        }

        /// <summary>
        /// Gets the total equipment weight, te.
        /// </summary>
        /// <value>The total equipment weight te.</value>
        private double TotalEquipmentWeight_te
        {
            get
            {
                var weightTeTotal = this._Adapter.TotalEquipmentWt_Te;
                // The total includes the generation, emergency and distribution power skids on top
                // of the adapter's equipment weight, so the percentage-based utility weights also
                // scale with the power plant size.
                var powerWeight = this.EstimatedPowerGenerationWt_Te + this.EstimatedPowerEmergencyWt_Te + this.EstimatedPowerDistributionWt_Te;
                return weightTeTotal + powerWeight;
            }
        }
        #endregion

        #endregion

        #region IQTechnicalEngine Members

        void IQTechnicalEngine.Calculate()
        {
            this.EnsureAdapterReady();
            this.CalculateComponentTechnical();
        }

        QProperties IQTechnicalEngine.Properties
        {
            get
            {
                return this._qPropTE;
            }

            set
            {
                this._qPropTE = value;
            }
        }

        #endregion

        #region IRecalculable Members

        /// <summary>
        /// Recalculates the specified value to recalculate.
        /// See parent for more details.
        /// </summary>
        /// <param name="ValueToRecalculate">The value to recalculate.</param>
        /// <returns>QValueList.</returns>
        /// <exception cref="ArgumentOutOfRangeException">ValueToRecalculate;Unknown value for recalculation.</exception>
        public QValueList Recalculate(QValue ValueToRecalculate)
        {
            // Recalculations can arrive before an adapter is injected, so a default adapter is
            // created on first use.
            this.EnsureAdapterReady();
            QValueList recalcs = null;

            switch (ValueToRecalculate.Name)
            {
                #region Fuel gas

                case PropertyName.FuelGasDefType:
                    recalcs = this.CalculateFuelGasDefType();
                    break;
                case PropertyName.FuelGasPercent:
                case PropertyName.FuelGasRate:
                    recalcs = this.CalculateFuelGasRate();
                    break;
                #endregion Fuel gas

                #region Heating medium

                case PropertyName.HeatingMedium:
                    recalcs = this.CalculateHeatingMedium();
                    break;
                #endregion Heating medium

                #region Utility weights and totals

                case PropertyName.FuelGasPresent:
                case PropertyName.FuelGasWeight:
                    recalcs = this.CalculateFuelGasWeight();
                    break;
                case PropertyName.ReliefFlarePresent:
                case PropertyName.ReliefFlareWeight:
                    recalcs = this.CalculateReliefFlareWeight();
                    break;
                case PropertyName.ClosedDrainsWeight:
                case PropertyName.ClosedDrainsPresent:
                    recalcs = this.CalculateClosedDrainsWeight();
                    break;
                case PropertyName.OpenDrainsPresent:
                case PropertyName.OpenDrainsWeight:
                    recalcs = this.CalculateOpenDrainsWeight();
                    break;
                case PropertyName.InstrumentPlantAirPresent:
                case PropertyName.InstrumentPlantAirWeight:
                    recalcs = this.CalculateInstrumentPlantAirWeight();
                    break;
                case PropertyName.InertGasWeight:
                case PropertyName.InertGasPresent:
                    recalcs = this.CalculateInertGasWeight();
                    break;
                case PropertyName.PlantWaterPresent:
                case PropertyName.PlantWaterWeight:
                    recalcs = this.CalculatePlantWaterWeight();
                    break;
                case PropertyName.CoolingMediumWeight:
                case PropertyName.CoolingMediumPresent:
                    recalcs = this.CalculateCoolingMediumWeight();
                    break;
                case PropertyName.HeatingMediumWeight:
                case PropertyName.HeatingMediumPresent:
                    recalcs = this.CalculateHeatingMediumWeight();
                    break;
                case PropertyName.ChemInjStorageWeight:
                case PropertyName.ChemInjStoragePresent:
                    recalcs = this.CalculateChemInjStorageWeight();
                    break;
                case PropertyName.DieselFuelStoragePresent:
                case PropertyName.DieselFuelStorageWeight:
                    recalcs = this.CalculateDieselFuelStorageWeight();
                    break;
                case PropertyName.FirefightingWeight:
                case PropertyName.FirefightingPresent:
                    recalcs = this.CalculateFirefightingWeight();
                    break;
                case PropertyName.OtherWeight:
                case PropertyName.OtherPresent:
                    recalcs = this.CalculateOtherWeight();
                    break;
                case PropertyName.TotalWeight:
                    recalcs = this.CalculateTotalWeight();
                    break;
                case PropertyName.TotalArea:
                    recalcs = this.CalculateTotalArea();
                    break;
                case PropertyName.TotalPower:
                    recalcs = this.CalculateTotalPower();
                    break;
                #endregion Utility weights and totals

                default:
                    // Any property not listed here is rejected. New PropertyName entries need a
                    // case here, or recalculating them will throw.
                    throw new ArgumentOutOfRangeException(nameof(ValueToRecalculate), ValueToRecalculate.Name, @"Unknown value for recalculation.");
            }

            return recalcs;
        }

        #endregion

        /// <summary>
        /// Gets the location of the component within the system.
        /// Can be OffShore, OnShore or not defined.
        /// </summary>
        public override ComponentLocationType ComponentLocation => ComponentLocationType.LocationTypeOnshore;

        #region Costing

        /// <summary>
        /// Defines the items on the Cost sheet for lookup.
        /// </summary>
        public enum LngLiqOnULineItems
        {
            /// <summary>
            /// The main
            /// </summary>
            Main,

            /// <summary>
            /// The process support
            /// </summary>
            ProcessSupport,

            /// <summary>
            /// The heating medium
            /// </summary>
            HeatingMedium,

            /// <summary>
            /// The cooling medium
            /// </summary>
            CoolingMedium,

            /// <summary>
            /// The flare and vent
            /// </summary>
            FlareAndVent,

            /// <summary>
            /// Fuel gas
            /// </summary>
            FuelGas,

            /// <summary>
            /// Chemical injection
            /// </summary>
            ChemicalInjectionAndStorage,

            /// <summary>
            /// The utilities
            /// </summary>
            Utilities,

            /// <summary>
            /// The closed drains
            /// </summary>
            ClosedDrains,

            /// <summary>
            /// The open drains
            /// </summary>
            OpenDrains,

            /// <summary>
            /// The diesel storage
            /// </summary>
            DieselStorage,

            /// <summary>
            /// The instrument and plant air
            /// </summary>
            InstrumentAndPlantAir,

            /// <summary>
            /// The inert gas
            /// </summary>
            InertGas,

            /// <summary>
            /// The plant water
            /// </summary>
            PlantWater,
            /// <summary>
            /// The firefighting
            /// </summary>
            Firefighting,
            /// <summary>
            /// The other
            /// </summary>
            Other,

            /// <summary>
            /// The total cost
            /// </summary>
            TotalCost
        }

        /// <summary>
        /// Contains the line items of the cost for
        /// the utilities component
        /// </summary>
        public static class CostItems
        {
            /// <summary>
            /// The main
            /// </summary>
            public const string Main = "Main";

            /// <summary>
            /// The process support
            /// </summary>
            public const string ProcessSupport = "ProcessSupport";

            /// <summary>
            /// The heating medium
            /// </summary>
            public const string HeatingMedium = "HeatingMedium";

            /// <summary>
            /// The cooling medium
            /// </summary>
            public const string CoolingMedium = "CoolingMedium";

            /// <summary>
            /// The flare and vent
            /// </summary>
            public const string FlareAndVent = "FlareAndVent";

            /// <summary>
            /// The fuel gas
            /// </summary>
            public const string FuelGas = "FuelGas";

            /// <summary>
            /// The chemical injection and storage
            /// </summary>
            public const string ChemicalInjectionAndStorage = "ChemicalInjectionAndStorage";

            /// <summary>
            /// The utilities
            /// </summary>
            public const string Utilities = "Utilities";

            /// <summary>
            /// The closed drains
            /// </summary>
            public const string ClosedDrains = "ClosedDrains";

            /// <summary>
            /// The open drains
            /// </summary>
            public const string OpenDrains = "OpenDrains";

            /// <summary>
            /// The diesel storage
            /// </summary>
            public const string DieselStorage = "DieselStorage";

            /// <summary>
            /// The instrument and plant air
            /// </summary>
            public const string InstrumentAndPlantAir = "InstrumentAndPlantAir";

            /// <summary>
            /// The inert gas
            /// </summary>
            public const string InertGas = "InertGas";

            /// <summary>
            /// The plant water
            /// </summary>
            public const string PlantWater = "PlantWater";

            /// <summary>
            /// The firefighting
            /// </summary>
            public const string Firefighting = "Firefighting";

            /// <summary>
            /// The other
            /// </summary>
            public const string Other = "Other";
        }

        /// <summary>
        /// Calculates the cost sheet and the total weight.
        /// </summary>
        void IQCostEngine.Calculate()
        {
            // The cost sheet is rebuilt from the current weight properties before the total weight
            // is refreshed.
            this.UpdateCostSheet();
            this.CalculateTotalWeight();
        }

        /// <summary>
        /// Gets or sets the root cost value.
        /// </summary>
        /// <value>The root cost value.</value>
        QCostValue IQCostEngine.RootCostValue
        {
            get
            {
                return this._qcvalRoot;
            }

            set
            {
                this._qcvalRoot = value;
            }
        }

        /// <summary>
        /// Resets the q cost values.
        /// </summary>
        private void ResetQCostValues()
        {
            // Indices must follow the LngLiqOnULineItems order, because the line items are looked
            // up by casting enum values to int. Slot 16 (TotalCost) is left unset, and the root is
            // named directly instead.
            this._lineItems = new string[17];
            this._lineItems[0] = CostItems.Main;
            this._lineItems[1] = CostItems.ProcessSupport;
            this._lineItems[2] = CostItems.HeatingMedium;
            this._lineItems[3] = CostItems.CoolingMedium;
            this._lineItems[4] = CostItems.FlareAndVent;
            this._lineItems[5] = CostItems.FuelGas;
            this._lineItems[6] = CostItems.ChemicalInjectionAndStorage;
            this._lineItems[7] = CostItems.Utilities;
            this._lineItems[8] = CostItems.ClosedDrains;
            this._lineItems[9] = CostItems.OpenDrains;
            this._lineItems[10] = CostItems.DieselStorage;
            this._lineItems[11] = CostItems.InstrumentAndPlantAir;
            this._lineItems[12] = CostItems.InertGas;
            this._lineItems[13] = CostItems.PlantWater;
            this._lineItems[14] = CostItems.Firefighting;
            this._lineItems[15] = CostItems.Other;

            this._qcvalRoot = new QCostValue();
            var tempQCV = new QCostValue();

            this.CostValueIndexedListClear();

            #region Define line items

            // Only cvtQValue entries carry a quantity and cost. cvtLeaf nodes just group their
            // children.
            this._qcvalRoot.Init("TotalCost", "TOTAL COST", QCostValue.QCostValueType.GroupTotal);

            // Define LineItem 0
            var childLI = this._qcvalRoot.AddLineItem(
                this._lineItems[(int)LngLiqOnULineItems.Main],
                "Process support utilities",
                QCostValue.QCostValueType.GroupTotal,
                QUnitCategoryID.MassLarge);

            // Sub line items
            tempQCV = childLI.AddLineItem(
                this._lineItems[(int)LngLiqOnULineItems.HeatingMedium],
                "Heating medium",
                QCostValue.QCostValueType.UnitRateQuantity,
                QUnitCategoryID.MassLarge);
            tempQCV.RoundToDP = 1;
            this.CostValueIndexedListAdd(tempQCV);

            tempQCV = childLI.AddLineItem(
                this._lineItems[(int)LngLiqOnULineItems.CoolingMedium],
                "Cooling medium",
                QCostValue.QCostValueType.UnitRateQuantity,
                QUnitCategoryID.MassLarge);
            tempQCV.RoundToDP = 1;
            this.CostValueIndexedListAdd(tempQCV);

            tempQCV = childLI.AddLineItem(
                this._lineItems[(int)LngLiqOnULineItems.FlareAndVent],
                "Flare and vent",
                QCostValue.QCostValueType.UnitRateQuantity,
                QUnitCategoryID.MassLarge);
            tempQCV.RoundToDP = 1;
            this.CostValueIndexedListAdd(tempQCV);

            tempQCV = childLI.AddLineItem(
                this._lineItems[(int)LngLiqOnULineItems.FuelGas],
                "Fuel gas",
                QCostValue.QCostValueType.UnitRateQuantity,
                QUnitCategoryID.MassLarge);
            tempQCV.RoundToDP = 1;
            this.CostValueIndexedListAdd(tempQCV);

            tempQCV = childLI.AddLineItem(
                this._lineItems[(int)LngLiqOnULineItems.ChemicalInjectionAndStorage],
                "Chemical injection and storage",
                QCostValue.QCostValueType.UnitRateQuantity,
                QUnitCategoryID.MassLarge);
            tempQCV.RoundToDP = 1;
            this.CostValueIndexedListAdd(tempQCV);

            var child2LI = this._qcvalRoot.AddLineItem(
                this._lineItems[(int)LngLiqOnULineItems.Utilities],
                "General utilities",
                QCostValue.QCostValueType.GroupTotal,
                QUnitCategoryID.MassLarge);

            // Sub line items
            tempQCV = child2LI.AddLineItem(
                this._lineItems[(int)LngLiqOnULineItems.ClosedDrains],
                "Closed drains",
                QCostValue.QCostValueType.UnitRateQuantity,
                QUnitCategoryID.MassLarge);
            tempQCV.RoundToDP = 1;
            this.CostValueIndexedListAdd(tempQCV);

            tempQCV = child2LI.AddLineItem(
                this._lineItems[(int)LngLiqOnULineItems.OpenDrains],
                "Open drains",
                QCostValue.QCostValueType.UnitRateQuantity,
                QUnitCategoryID.MassLarge);
            tempQCV.RoundToDP = 1;
            this.CostValueIndexedListAdd(tempQCV);

            tempQCV = child2LI.AddLineItem(
                this._lineItems[(int)LngLiqOnULineItems.DieselStorage],
                "Diesel storage",
                QCostValue.QCostValueType.UnitRateQuantity,
                QUnitCategoryID.MassLarge);
            tempQCV.RoundToDP = 1;
            this.CostValueIndexedListAdd(tempQCV);

            tempQCV = child2LI.AddLineItem(
                this._lineItems[(int)LngLiqOnULineItems.InstrumentAndPlantAir],
                "Instrument and plant air",
                QCostValue.QCostValueType.UnitRateQuantity,
                QUnitCategoryID.MassLarge);
            tempQCV.RoundToDP = 1;
            this.CostValueIndexedListAdd(tempQCV);

            tempQCV = child2LI.AddLineItem(
                this._lineItems[(int)LngLiqOnULineItems.InertGas],
                "Inert gas",
                QCostValue.QCostValueType.UnitRateQuantity,
                QUnitCategoryID.MassLarge);
            tempQCV.RoundToDP = 1;
            this.CostValueIndexedListAdd(tempQCV);

            tempQCV = child2LI.AddLineItem(
                this._lineItems[(int)LngLiqOnULineItems.PlantWater],
                "Plant water",
                QCostValue.QCostValueType.UnitRateQuantity,
                QUnitCategoryID.MassLarge);
            tempQCV.RoundToDP = 1;
            this.CostValueIndexedListAdd(tempQCV);

            tempQCV = child2LI.AddLineItem(
                this._lineItems[(int)LngLiqOnULineItems.Firefighting],
                "Firefighting",
                QCostValue.QCostValueType.UnitRateQuantity,
                QUnitCategoryID.MassLarge);
            tempQCV.RoundToDP = 1;
            this.CostValueIndexedListAdd(tempQCV);

            tempQCV = child2LI.AddLineItem(
                this._lineItems[(int)LngLiqOnULineItems.Other],
                "Other",
                QCostValue.QCostValueType.UnitRateQuantity,
                QUnitCategoryID.MassLarge);
            tempQCV.RoundToDP = 1;
            this.CostValueIndexedListAdd(tempQCV);

            #endregion
        }

        /// <summary>
        /// Gets the cost weights te.
        /// </summary>
        /// <returns>System.Double.</returns>
        public double GetCostWeights_te()
        {
            return this.GetSubCostWeights_te(this._qcvalRoot);
        }

        /// <summary>
        /// Gets the weight of the sub cost weights te.
        /// </summary>
        /// <param name="lineItem">The line item.</param>
        /// <returns>System.Double.</returns>
        private double GetSubCostWeights_te(QCostValue lineItem)
        {
            var totalWt_te = 0.0;
            // Only utility-weight line items add to the total. Their quantity is converted from
            // its stored unit to the common weight before it is summed, and child items are added
            // recursively.
            if (lineItem.QuantityUnitCategoryID.Equals(QUnitCategoryID.MassLarge))
            {
                var valueInStoredUnit = lineItem.Quantity;
                var valueinTe = CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, lineItem.QuantityUnit.ID, QUnitID.Mass_Tonnes, valueInStoredUnit);

                totalWt_te += valueinTe;
            }

            foreach (QCostValue qcValChild in lineItem.LineItems.Values)
            {
                totalWt_te += this.GetSubCostWeights_te(qcValChild);
            }

            return totalWt_te;
        }

        /// <summary>
        /// Gets the weight from cost sheet.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <returns>System.Double.</returns>
        public double GetWeightFromCostSheet(LngLiqOnULineItems item)
        {
            double weight = 0;

            switch (item)
            {
                case LngLiqOnULineItems.HeatingMedium:
                    {
                        weight = this.GetWeightFromCostSheetTe(CostItems.HeatingMedium);
                        break;
                    }

                case LngLiqOnULineItems.CoolingMedium:
                    {
                        weight = this.GetWeightFromCostSheetTe(CostItems.CoolingMedium);
                        break;
                    }

                case LngLiqOnULineItems.FlareAndVent:
                    {
                        weight = this.GetWeightFromCostSheetTe(CostItems.FlareAndVent);
                        break;
                    }

                case LngLiqOnULineItems.FuelGas:
                    {
                        weight = this.GetWeightFromCostSheetTe(CostItems.FuelGas);
                        break;
                    }

                case LngLiqOnULineItems.ChemicalInjectionAndStorage:
                    {
                        weight = this.GetWeightFromCostSheetTe(CostItems.ChemicalInjectionAndStorage);
                        break;
                    }

                case LngLiqOnULineItems.ClosedDrains:
                    {
                        weight = this.GetWeightFromCostSheetTe(CostItems.ClosedDrains);
                        break;
                    }

                case LngLiqOnULineItems.OpenDrains:
                    {
                        weight = this.GetWeightFromCostSheetTe(CostItems.OpenDrains);
                        break;
                    }

                case LngLiqOnULineItems.DieselStorage:
                    {
                        weight = this.GetWeightFromCostSheetTe(CostItems.DieselStorage);
                        break;
                    }

                case LngLiqOnULineItems.InstrumentAndPlantAir:
                    {
                        weight = this.GetWeightFromCostSheetTe(CostItems.InstrumentAndPlantAir);
                        break;
                    }

                case LngLiqOnULineItems.InertGas:
                    {
                        weight = this.GetWeightFromCostSheetTe(CostItems.InertGas);
                        break;
                    }

                case LngLiqOnULineItems.PlantWater:
                    {
                        weight = this.GetWeightFromCostSheetTe(CostItems.PlantWater);
                        break;
                    }

                case LngLiqOnULineItems.Firefighting:
                    {
                        weight = this.GetWeightFromCostSheetTe(CostItems.Firefighting);
                        break;
                    }

                case LngLiqOnULineItems.Other:
                    {
                        weight = this.GetWeightFromCostSheetTe(CostItems.Other);
                        break;
                    }

                // Items without a priced weight, such as Main, Utilities, ProcessSupport and
                // TotalCost, return 0.
                default:
                    break;
            }

            return weight;
        }

        /// <summary>
        /// Gets the cost sheet te.
        /// </summary>
        /// <param name="costValue">The cost value.</param>
        /// <returns>System.Double.</returns>
        internal double GetWeightFromCostSheetTe(string costValue)
        {
            return this.GetCostValueQuantity(costValue, QUnitID.Mass_Tonnes);
        }

        /// <summary>
        /// Updates the cost sheet current items.
        /// </summary>
        private void UpdateCostSheet()
        {
            foreach (QCostValue qcvalChild in this._qcvalRoot.LineItems.Values)
            {
                this.CostLineItem(qcvalChild, ref this._qcvalRoot);
            }
        }

        /// <summary>
        /// Costs the line item.
        /// </summary>
        /// <param name="qcvalChild">The qcval child.</param>
        /// <param name="qcvalParent">The qcval parent.</param>
        private void CostLineItem(QCostValue qcvalChild, ref QCostValue qcvalParent)
        {
            var valName = qcvalChild.Name;
            QValue qval;

            switch (qcvalChild.Type)
            {
                case QCostValue.QCostValueType.GroupTotal:
                    {
                        foreach (QCostValue qcvalGrandChild in qcvalChild.LineItems.Values)
                        {
                            this.CostLineItem(qcvalGrandChild, ref qcvalChild);
                        }

                        break;
                    }

                case QCostValue.QCostValueType.UnitRateQuantity:
                    {
                        qval = this.GetQuantity(valName);
                        // The quantity is rounded to QuantityDP (1) in the line item's own unit,
                        // and this rounded value is used for pricing.
                        qcvalChild.Quantity = Maths.Round(qval.ToDouble(qcvalChild.QuantityUnit.ID), this.QuantityDP);

                        qcvalChild.UnitRate = Maths.Round(this.GetUnitRate(valName), 0);
                        qcvalChild.QuantityUnitOfMeasureCategory = qval.QUnitCategory.ToString();
                        qcvalChild.QuantityUnitCategory = qval.QUnitCategory;
                        // The cost is rounded to the nearest thousand. For example, 12.3 te at a
                        // rate of 45,600 gives 560,880, which becomes 561,000.
                        qcvalChild.CostValue = Maths.Round(qcvalChild.Quantity * qcvalChild.UnitRate, -3);
                        break;
                    }
            }
        }

        /// <summary>
        /// Gets the quantity.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <returns>QValue.</returns>
        private QValue GetQuantity(string name)
        {
            QValue qval;
            switch (name)
            {
                case CostItems.HeatingMedium:
                    qval = this._qPropTE[PropertyName.HeatingMediumWeight];
                    break;
                case CostItems.CoolingMedium:
                    qval = this._qPropTE[PropertyName.CoolingMediumWeight];
                    break;
                case CostItems.FlareAndVent:
                    qval = this._qPropTE[PropertyName.ReliefFlareWeight];
                    break;
                case CostItems.FuelGas:
                    qval = this._qPropTE[PropertyName.FuelGasWeight];
                    break;
                case CostItems.ChemicalInjectionAndStorage:
                    qval = this._qPropTE[PropertyName.ChemInjStorageWeight];
                    break;
                case CostItems.ClosedDrains:
                    qval = this._qPropTE[PropertyName.ClosedDrainsWeight];
                    break;
                case CostItems.OpenDrains:
                    qval = this._qPropTE[PropertyName.OpenDrainsWeight];
                    break;
                case CostItems.DieselStorage:
                    qval = this._qPropTE[PropertyName.DieselFuelStorageWeight];
                    break;
                case CostItems.InstrumentAndPlantAir:
                    qval = this._qPropTE[PropertyName.InstrumentPlantAirWeight];
                    break;
                case CostItems.InertGas:
                    qval = this._qPropTE[PropertyName.InertGasWeight];
                    break;
                case CostItems.PlantWater:
                    qval = this._qPropTE[PropertyName.PlantWaterWeight];
                    break;
                case CostItems.Firefighting:
                    qval = this._qPropTE[PropertyName.FirefightingWeight];
                    break;
                case CostItems.Other:
                    qval = this._qPropTE[PropertyName.OtherWeight];
                    break;
                default:
                    // Names with no mapping get a zero utility weight, so they cost nothing rather
                    // than failing.
                    var newQProps = new QProperties();
                    var thirdPartyQValue = newQProps.CreateProperty("test", QValueType.Real, QUnitCategoryID.MassLarge);
                    thirdPartyQValue.Parse(0, QUnitID.Mass_Tonnes);
                    qval = thirdPartyQValue;
                    break;
            }

            return qval;
        }

        /// <summary>
        /// Gets the unit rate.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <returns>System.Double.</returns>
        private double GetUnitRate(string name)
        {
            const QUnitCategoryID Category = QUnitCategoryID.MassLarge;
            var qProps = new QProperties();
            // The placeholder property only provides a utility-weight unit for the rate lookup.
            // Its value is never used.
            var qValDummyRate = qProps.CreateProperty("DummyRate", QValueType.Real, Category);

            double rate = 0;

            switch (name)
            {
                case CostItems.HeatingMedium:
                    rate = this.GetLineItemUnitRate(qValDummyRate, DataItems.PCostOffUtilitiesHM);
                    break;
                case CostItems.CoolingMedium:
                    rate = this.GetLineItemUnitRate(qValDummyRate, DataItems.PCostOffUtilitiesCM);
                    break;
                case CostItems.FlareAndVent:
                    rate = this.GetLineItemUnitRate(qValDummyRate, DataItems.PCostOffUtilitiesFAV);
                    break;
                case CostItems.FuelGas:
                    rate = this.GetLineItemUnitRate(qValDummyRate, DataItems.PCostOffUtilitiesFG);
                    break;
                case CostItems.ChemicalInjectionAndStorage:
                    rate = this.GetLineItemUnitRate(qValDummyRate, DataItems.PCostOffUtilitiesCIS);
                    break;
                case CostItems.ClosedDrains:
                    rate = this.GetLineItemUnitRate(qValDummyRate, DataItems.PCostOffUtilitiesCD);
                    break;
                case CostItems.OpenDrains:
                    rate = this.GetLineItemUnitRate(qValDummyRate, DataItems.PCostOffUtilitiesOD);
                    break;
                case CostItems.DieselStorage:
                    rate = this.GetLineItemUnitRate(qValDummyRate, DataItems.PCostOffUtilitiesDS);
                    break;
                case CostItems.InstrumentAndPlantAir:
                    rate = this.GetLineItemUnitRate(qValDummyRate, DataItems.PCostOffUtilitiesIPA);
                    break;
                case CostItems.InertGas:
                    rate = this.GetLineItemUnitRate(qValDummyRate, DataItems.PCostOffUtilitiesInG);
                    break;
                case CostItems.PlantWater:
                    rate = this.GetLineItemUnitRate(qValDummyRate, DataItems.PCostOffUtilitiesPW);
                    break;
                case CostItems.Firefighting:
                    rate = this.GetLineItemUnitRate(qValDummyRate, DataItems.PCostOffUtilitiesFF);
                    break;
                case CostItems.Other:
                    rate = this.GetLineItemUnitRate(qValDummyRate, DataItems.PCostOffUtilitiesO);
                    break;
            }

            // Rates under 10,000 keep 3 significant figures (1,234 becomes 1,230). Larger rates
            // round to the nearest hundred (123,456 becomes 123,500).
            if (rate < 10000)
            {
                rate = Maths.RoundSigFig(rate, 3);
            }
            else
            {
                rate = Maths.Round(rate, -2);
            }

            return rate;
        }

        /// <summary>
        /// Gets the line item unit rate.
        /// </summary>
        /// <param name="qVal">The q value.</param>
        /// <param name="dataItem">The data item.</param>
        /// <returns>System.Double.</returns>
        private double GetLineItemUnitRate(QValue qVal, DataItem dataItem)
        {
            // The rate is read from the onshore cost database per unit of the given weight unit.
            return this.CostOnshoreDatabase.GetItem(dataItem, qVal.QUnit.ID);
        }

        #endregion

        /// <summary>
        /// Gets the capital cost summary.
        /// </summary>
        IDictionary<SummaryCostType, CostSummaryInfo> IQCostEngine.CapexCostSummary => this.CapexCostSummary;
    }
}
