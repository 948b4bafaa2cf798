/*
 * Sizes a floating offshore wind farm from the power it must supply and prices its steel, cable
 * and fabrication. The technical pass fills defaults and pulls water depth, power demands and
 * distance from the attached adapter. It then runs one chain: required power, turbine count, rated
 * capacity, hub-height air density, Weibull energy yield and array cables, each step calling the
 * next and collecting the values it set. Recalculate enters the same chain at the step that owns
 * an edited property, so only downstream values are refreshed. The cost engine reads the count,
 * size, substructure type, mooring weight and cable list left by that pass, so the technical
 * calculation must run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component.Metrics;
using RalnoTo.Questor.Offshore;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Floating offshore wind farm. The turbine count follows from the power it must supply and
    /// the design capacity factor; the annual energy from a Weibull wind distribution, a generic
    /// turbine power curve and the losses; the array cables from the layout. Costs are the
    /// substructure, tower, mooring and cable steel and their fabrication.
    /// </summary>
    public class WindFarmOffshore : QFieldDevComponent, IQTechnicalEngine, IQCostEngine, IRecalculable, IComponentMetricsSectionProvider, IQDecommDefaultCostEngine
    {
        #region Turbine sizes

        /// <summary>The turbine sizes on offer and their rotor diameters.</summary>
        public static class TurbineSize
        {
            /// <summary>
            /// Pairs must stay in ascending size order, because SelectRotorDiameter_unit takes the
            /// first entry at or above the requested size; a row out of order would be skipped or
            /// picked too early.
            /// </summary>
            private static readonly (double Size_MW, double RotorDiameter_m)[] Sizes =
            {
                (2.5, 100), (3.6, 120), (5, 126), (6, 154), (8, 164), (10, 178), (12, 220), (15, 240)
            };

            /// <summary>
            /// Offered sizes converted from MW to the caller's unit, in table order.
            /// </summary>
            public static IEnumerable<double> GetList(QUnitID unit) =>
                Sizes.Select(s => CoreUnitDatabase.Convert(QUnitCategoryID.PowerLarge, QUnitID.Mechanical_power_Megawatts, unit, s.Size_MW));

            /// <summary>Rotor diameter of the nearest offered size at or above the turbine size.</summary>
            public static double SelectRotorDiameter_unit(QValue turbineSize, QUnitID unit)
            {
                // The comparison with the table is done in MW whatever unit the QValue carries.
                double size_MW = turbineSize.ToDouble(QUnitID.Mechanical_power_Megawatts);
                // The 1e-9 tolerance lets a size that converts back to 7.9999999999 MW still match
                // the 8 MW row. A 7 MW turbine matches the 8 MW row (164 m); anything at or below
                // 2.5 MW, zero included, matches the first row.
                var match = Sizes.FirstOrDefault(s => s.Size_MW >= size_MW - 1e-9);
                // FirstOrDefault returns a (0, 0) tuple when nothing matches, so a zero Size_MW
                // means larger than every offered size and the largest rotor is used, e.g. 240 m
                // for 20 MW.
                double diameter_m = match.Size_MW > 0 ? match.RotorDiameter_m : Sizes[Sizes.Length - 1].RotorDiameter_m;
                // Metres converted to the requested length unit.
                return CoreUnitDatabase.Convert(QUnitCategoryID.LengthMedium, QUnitID.Length_Metres, unit, diameter_m);
            }
        }

        /// <summary>
        /// Extra lift time of a turbine against one of the base size: two hours per MW larger
        /// (less for a smaller turbine).
        /// </summary>
        public static double GetTurbineInstallationAdjustment_hrs(double turbineSize_MW, double baseTurbineSize_MW) =>
            2.0 * (turbineSize_MW - baseTurbineSize_MW);

        #endregion

        /// <summary>
        /// Property keys whose values equal their own names, so the Recalculate switch can match on
        /// QValue.Name; the attributes give each key its display text, value type and unit
        /// category, and Init passes this class to InitCapexPropertiesFromAttributes to create the
        /// properties.
        /// </summary>
        public static class PropertyName
        {
            /// <summary>
            /// Only PercentageToReplace of this demand counts toward the required wind power.
            /// </summary>
            [QValueDefinition(nameof(TopsidesPowerDemand), "Topsides power demand", QValueType.Real, QUnitCategoryID.PowerLarge)]
            public const string TopsidesPowerDemand = nameof(TopsidesPowerDemand);
            /// <summary>
            /// Held as 0–100; defaulted to 100 and turned into a fraction by Percent.
            /// </summary>
            [QValueDefinition(nameof(PercentageToReplace), "Percentage to replace", QValueType.Real)]
            public const string PercentageToReplace = nameof(PercentageToReplace);
            /// <summary>
            /// Added in full to the required wind power, not scaled by PercentageToReplace.
            /// </summary>
            [QValueDefinition(nameof(OtherPowerDemand), "Other power demand", QValueType.Real, QUnitCategoryID.PowerLarge)]
            public const string OtherPowerDemand = nameof(OtherPowerDemand);
            /// <summary>
            /// Set by CalculateRequiredPower but also handled as an edited input: changing it
            /// restarts the chain at the turbine count.
            /// </summary>
            [QValueDefinition(nameof(RequiredWindPower), "Required wind power", QValueType.Real, QUnitCategoryID.PowerLarge)]
            public const string RequiredWindPower = nameof(RequiredWindPower);
            /// <summary>
            /// Percent of its size a turbine is expected to deliver on average; with the default 45
            /// an 8 MW turbine counts as 3.6 MW.
            /// </summary>
            [QValueDefinition(nameof(DesignCapacityFactor), "Design capacity factor", QValueType.Real)]
            public const string DesignCapacityFactor = nameof(DesignCapacityFactor);
            /// <summary>
            /// Also selects the rotor diameter, and so the hub height used for air density.
            /// </summary>
            [QValueDefinition(nameof(TurbineSize), "Turbine size", QValueType.Real, QUnitCategoryID.PowerLarge)]
            public const string TurbineSize = nameof(TurbineSize);
            /// <summary>
            /// Derived and never below 1; editing it directly reruns capacity, density, energy and
            /// cables without touching the required power.
            /// </summary>
            [QValueDefinition(nameof(TurbineCount), "Number of turbines", QValueType.Integer)]
            public const string TurbineCount = nameof(TurbineCount);
            [QValueDefinition(nameof(RatedCapacity), "Rated capacity", QValueType.Real, QUnitCategoryID.PowerLarge)]
            public const string RatedCapacity = nameof(RatedCapacity);
            /// <summary>
            /// Stored as the integer value of WindFarmLayout and cast back when the array cables
            /// are calculated.
            /// </summary>
            [QValueDefinition(nameof(Layout), "Layout", typeof(WindFarmLayout))]
            public const string Layout = nameof(Layout);
            /// <summary>
            /// Average net output of the whole farm after availability and losses.
            /// </summary>
            [QValueDefinition(nameof(AvgAnnualPowerGenerated), "Average power generated", QValueType.Real, QUnitCategoryID.PowerLarge)]
            public const string AvgAnnualPowerGenerated = nameof(AvgAnnualPowerGenerated);
            /// <summary>
            /// Passed to the array cable calculation in metres.
            /// </summary>
            [QValueDefinition(nameof(WaterDepth), "Water depth", QValueType.Real, QUnitCategoryID.LengthMarine)]
            public const string WaterDepth = nameof(WaterDepth);
            /// <summary>
            /// Stored as an integer; SteelSpar selects the spar steel formula, every other value
            /// the semi-sub one.
            /// </summary>
            [QValueDefinition(nameof(SubstructureType), "Substructure type", typeof(WindFarmSubstructureType))]
            public const string SubstructureType = nameof(SubstructureType);
            /// <summary>
            /// Converted to kelvin for the ideal-gas density; a null or non-positive kelvin value
            /// falls back to the standard 1.225 kg/m3.
            /// </summary>
            [QValueDefinition(nameof(AvgAirTemperatureSeaLevel), "Average air temperature at sea level", QValueType.Real, QUnitCategoryID.Temperature)]
            public const string AvgAirTemperatureSeaLevel = nameof(AvgAirTemperatureSeaLevel);
            /// <summary>
            /// Computed from temperature and hub height, but an edited value is used as entered by
            /// the energy calculation.
            /// </summary>
            [QValueDefinition(nameof(AvgAirDensityHubHeight), "Average air density at hub height", QValueType.Real, QUnitCategoryID.DensityGas)]
            public const string AvgAirDensityHubHeight = nameof(AvgAirDensityHubHeight);
            /// <summary>
            /// Multiplies the gross yield directly, so a null value makes the yield zero.
            /// </summary>
            [QValueDefinition(nameof(TurbineAvailability), "Turbine availability", QValueType.Real)]
            public const string TurbineAvailability = nameof(TurbineAvailability);
            /// <summary>
            /// Each of the four loss percents reduces the yield as (1 − loss), multiplied together
            /// rather than summed; a null loss counts as no loss.
            /// </summary>
            [QValueDefinition(nameof(WakeEffectLosses), "Wake effect losses", QValueType.Real)]
            public const string WakeEffectLosses = nameof(WakeEffectLosses);
            [QValueDefinition(nameof(EnvironmentalLosses), "Environmental losses", QValueType.Real)]
            public const string EnvironmentalLosses = nameof(EnvironmentalLosses);
            [QValueDefinition(nameof(ElectricalTransmissionLosses), "Electrical transmission losses", QValueType.Real)]
            public const string ElectricalTransmissionLosses = nameof(ElectricalTransmissionLosses);
            [QValueDefinition(nameof(OtherLosses), "Other losses", QValueType.Real)]
            public const string OtherLosses = nameof(OtherLosses);
            /// <summary>
            /// Average power times 8760 hours, in MWh.
            /// </summary>
            [QValueDefinition(nameof(TotalAnnualEnergyProduction), "Total annual energy production", QValueType.Real, QUnitCategoryID.Energy)]
            public const string TotalAnnualEnergyProduction = nameof(TotalAnnualEnergyProduction);
            /// <summary>
            /// Percent of rated capacity produced on average; zero when the farm has no rated
            /// capacity.
            /// </summary>
            [QValueDefinition(nameof(AvgCapacityFactor), "Average capacity factor", QValueType.Real)]
            public const string AvgCapacityFactor = nameof(AvgCapacityFactor);
            /// <summary>
            /// Passed to the array cable calculation with the layout, turbines per row and row
            /// spacing.
            /// </summary>
            [QValueDefinition(nameof(TurbineSpacing), "Turbine spacing", QValueType.Real, QUnitCategoryID.LengthMedium)]
            public const string TurbineSpacing = nameof(TurbineSpacing);
            /// <summary>
            /// Values below 1 are raised to 1 before they reach the cable calculation.
            /// </summary>
            [QValueDefinition(nameof(TurbineCountPerRow), "Turbines per row", QValueType.Integer)]
            public const string TurbineCountPerRow = nameof(TurbineCountPerRow);
            [QValueDefinition(nameof(RowSpacing), "Row spacing", QValueType.Real, QUnitCategoryID.LengthMedium)]
            public const string RowSpacing = nameof(RowSpacing);
            /// <summary>
            /// Together with the conductor size this sets each cable string's rating, and so how
            /// many turbines share a string.
            /// </summary>
            [QValueDefinition(nameof(CableVoltage), "Array cable voltage", QValueType.Real, QUnitCategoryID.Voltage)]
            public const string CableVoltage = nameof(CableVoltage);
            [QValueDefinition(nameof(CableConductorSize), "Array cable conductor size", QValueType.Real, QUnitCategoryID.AreaSmall)]
            public const string CableConductorSize = nameof(CableConductorSize);
            /// <summary>
            /// Sum of the lengths in the array cable list.
            /// </summary>
            [QValueDefinition(nameof(CableLength), "Total array cable length", QValueType.Real, QUnitCategoryID.LengthLong)]
            public const string CableLength = nameof(CableLength);
            [QValueDefinition(nameof(CableBurial), "Cable burial", QValueType.Boolean)]
            public const string CableBurial = nameof(CableBurial);
            [QValueDefinition(nameof(CableRockInstallation), "Rock installation", QValueType.Boolean)]
            public const string CableRockInstallation = nameof(CableRockInstallation);
            [QValueDefinition(nameof(DistanceToOperationsBase), "Distance to operations base", QValueType.Real, QUnitCategoryID.LengthLong)]
            public const string DistanceToOperationsBase = nameof(DistanceToOperationsBase);
            /// <summary>
            /// Defaulted to zero kilometres like the transport distances.
            /// </summary>
            [QValueDefinition(nameof(DistanceToInfrastructure), "Distance to infrastructure", QValueType.Real, QUnitCategoryID.LengthLong)]
            public const string DistanceToInfrastructure = nameof(DistanceToInfrastructure);
            /// <summary>
            /// Stored as the integer value of WindFarmSubstructureMarineTransportMethod; defaults
            /// to towing.
            /// </summary>
            [QValueDefinition(nameof(TransportSubstructureMethod), "Substructure transport method", typeof(WindFarmSubstructureMarineTransportMethod))]
            public const string TransportSubstructureMethod = nameof(TransportSubstructureMethod);
            [QValueDefinition(nameof(TransportSubstructureDistance), "Substructure transport distance", QValueType.Real, QUnitCategoryID.LengthLong)]
            public const string TransportSubstructureDistance = nameof(TransportSubstructureDistance);
            [QValueDefinition(nameof(TransportSubstructureTripCount), "Substructure transport trips", QValueType.Integer)]
            public const string TransportSubstructureTripCount = nameof(TransportSubstructureTripCount);
            [QValueDefinition(nameof(TransportTowerDistance), "Tower transport distance", QValueType.Real, QUnitCategoryID.LengthLong)]
            public const string TransportTowerDistance = nameof(TransportTowerDistance);
            [QValueDefinition(nameof(TransportTowerTripCount), "Tower transport trips", QValueType.Integer)]
            public const string TransportTowerTripCount = nameof(TransportTowerTripCount);
            [QValueDefinition(nameof(TransportRotorDistance), "Rotor transport distance", QValueType.Real, QUnitCategoryID.LengthLong)]
            public const string TransportRotorDistance = nameof(TransportRotorDistance);
            [QValueDefinition(nameof(TransportRotorTripCount), "Rotor transport trips", QValueType.Integer)]
            public const string TransportRotorTripCount = nameof(TransportRotorTripCount);
            [QValueDefinition(nameof(TransportNacelleDistance), "Nacelle transport distance", QValueType.Real, QUnitCategoryID.LengthLong)]
            public const string TransportNacelleDistance = nameof(TransportNacelleDistance);
            [QValueDefinition(nameof(TransportNacelleTripCount), "Nacelle transport trips", QValueType.Integer)]
            public const string TransportNacelleTripCount = nameof(TransportNacelleTripCount);
            /// <summary>
            /// Mean of the Weibull distribution; the scale parameter is derived from it and the
            /// shape.
            /// </summary>
            [QValueDefinition(nameof(PowerCurve_MeanWindSpeed), "Mean wind speed", QValueType.Real, QUnitCategoryID.WindSpeed)]
            public const string PowerCurve_MeanWindSpeed = nameof(PowerCurve_MeanWindSpeed);
            [QValueDefinition(nameof(PowerCurve_ShapeParameter), "Weibull shape parameter", QValueType.Real)]
            public const string PowerCurve_ShapeParameter = nameof(PowerCurve_ShapeParameter);
            /// <summary>
            /// Output only: CalculateEnergy sets it from mean speed and shape on every run.
            /// </summary>
            [QValueDefinition(nameof(PowerCurve_ScaleParameter), "Weibull scale parameter", QValueType.Real, QUnitCategoryID.WindSpeed)]
            public const string PowerCurve_ScaleParameter = nameof(PowerCurve_ScaleParameter);
            /// <summary>
            /// The three power curve arrays are parallel, 31 entries for 0–30 m/s in steps of 1:
            /// each index holds a speed, its bin probability in percent and the turbine output.
            /// </summary>
            [QValueDefinition(nameof(PowerCurve_WindSpeed), "Wind speed", QValueType.Real | QValueType.Array, QUnitCategoryID.WindSpeed)]
            public const string PowerCurve_WindSpeed = nameof(PowerCurve_WindSpeed);
            [QValueDefinition(nameof(PowerCurve_WindProbability), "Wind probability", QValueType.Real | QValueType.Array)]
            public const string PowerCurve_WindProbability = nameof(PowerCurve_WindProbability);
            [QValueDefinition(nameof(PowerCurve_OutputPower), "Turbine output power", QValueType.Real | QValueType.Array, QUnitCategoryID.PowerLarge)]
            public const string PowerCurve_OutputPower = nameof(PowerCurve_OutputPower);
            [QValueDefinition(nameof(MooringType), "Mooring line type", QValueType.Text)]
            public const string MooringType = nameof(MooringType);
            [QValueDefinition(nameof(MooringAnchorType), "Anchor type", QValueType.Text)]
            public const string MooringAnchorType = nameof(MooringAnchorType);
            [QValueDefinition(nameof(MooringSoil), "Soil conditions", QValueType.Text)]
            public const string MooringSoil = nameof(MooringSoil);
            /// <summary>
            /// Defaulted to the text Offshore.Environment gives for moderate conditions.
            /// </summary>
            [QValueDefinition(nameof(MooringEnvConditions), "Environmental conditions", QValueType.Text)]
            public const string MooringEnvConditions = nameof(MooringEnvConditions);
            [QValueDefinition(nameof(MooringEnvWaveHeight), "Wave height", QValueType.Real, QUnitCategoryID.LengthMedium)]
            public const string MooringEnvWaveHeight = nameof(MooringEnvWaveHeight);
            [QValueDefinition(nameof(MooringEnvWindSpeed), "Wind speed", QValueType.Real, QUnitCategoryID.WindSpeed)]
            public const string MooringEnvWindSpeed = nameof(MooringEnvWindSpeed);
            [QValueDefinition(nameof(MooringEnvTidalCurrent), "Tidal current", QValueType.Real, QUnitCategoryID.SpeedFluid)]
            public const string MooringEnvTidalCurrent = nameof(MooringEnvTidalCurrent);
            [QValueDefinition(nameof(MooringChainLength), "Chain length", QValueType.Real, QUnitCategoryID.LengthMedium)]
            public const string MooringChainLength = nameof(MooringChainLength);
            [QValueDefinition(nameof(MooringWireLength), "Wire length", QValueType.Real, QUnitCategoryID.LengthMedium)]
            public const string MooringWireLength = nameof(MooringWireLength);
            [QValueDefinition(nameof(MooringRopeLength), "Rope length", QValueType.Real, QUnitCategoryID.LengthMedium)]
            public const string MooringRopeLength = nameof(MooringRopeLength);
            [QValueDefinition(nameof(MooringChainSize), "Chain size", QValueType.Real, QUnitCategoryID.LengthShort)]
            public const string MooringChainSize = nameof(MooringChainSize);
            [QValueDefinition(nameof(MooringRopeOrWireSize), "Rope or wire size", QValueType.Real, QUnitCategoryID.LengthShort)]
            public const string MooringRopeOrWireSize = nameof(MooringRopeOrWireSize);
            /// <summary>
            /// Defaults to 3; multiplied by the turbine count for MooringTotalLineCount, a null
            /// value counting as zero.
            /// </summary>
            [QValueDefinition(nameof(MooringLineCount), "Mooring lines per turbine", QValueType.Integer)]
            public const string MooringLineCount = nameof(MooringLineCount);
            [QValueDefinition(nameof(MooringAnchorQuantity), "Anchor weight", QValueType.Real, QUnitCategoryID.MassSmall)]
            public const string MooringAnchorQuantity = nameof(MooringAnchorQuantity);
            [QValueDefinition(nameof(MooringTerminationCount), "Mooring terminations", QValueType.Real)]
            public const string MooringTerminationCount = nameof(MooringTerminationCount);
        }

        /// <summary>
        /// Node keys shared by CreateCostValues, which builds the cost tree, and Init, which
        /// attaches quantity and rate calculations to the nodes; both must use the same strings.
        /// </summary>
        private static class CostValue
        {
            /// <summary>
            /// Group node only; quantities and rates sit on its children.
            /// </summary>
            internal const string Materials = "Materials";
            internal const string MatSubstructure = "MatSubstructure";
            internal const string MatTower = "MatTower";
            internal const string MatMooring = "MatMooring";
            internal const string MatArrayCable = "MatArrayCable";
            /// <summary>
            /// Fabrication prices the same substructure steel mass again, at the structure
            /// fabrication rate.
            /// </summary>
            internal const string Fabrication = "Fabrication";
            internal const string FabSubstructure = "FabSubstructure";
        }

        /// <summary>Generic power curve: cut-in, rated and cut-out wind speeds in m/s.</summary>
        private const double CutIn_mps = 3.0, Rated_mps = 12.0, CutOut_mps = 25.0;
        /// <summary>Air density of the standard power curve, kg/m3.</summary>
        private const double StandardAirDensity = 1.225;
        /// <summary>Array cable mass per metre, in tonnes.</summary>
        private const double CableTePerMetre = 0.03;

        /// <summary>
        /// Holds the quantity, unit-rate and percentage calculations registered in Init and runs
        /// them when the cost engine calculates.
        /// </summary>
        private readonly CostValueHandler _costValueHandler = new CostValueHandler();
        /// <summary>
        /// Recalculated on every CalculateArrayCables call; its list feeds cable length, cable mass
        /// and the cable scrap figures.
        /// </summary>
        private readonly ArrayCableConfiguration _arrayCables = new ArrayCableConfiguration();
        /// <summary>
        /// Created in Init with this component, so it exists before any cost or scrap method reads
        /// MooringWeight_tonnes.
        /// </summary>
        private WindFarmOffshoreMooringAdapter _mooringAdapter;
        /// <summary>
        /// Created on first use of InstallationSubComponent.
        /// </summary>
        private WindFarmOffshoreInstallation _installation;
        /// <summary>
        /// Created on the first decommissioning cost run.
        /// </summary>
        private DecommissionWindFarmOffshore _defaultDecommEngine;

        /// <summary>
        /// Both constructors end in Init, so properties, the mooring adapter and cost calculations
        /// exist before anything else is called.
        /// </summary>
        public WindFarmOffshore(string DisplayName)
            : base(DisplayName)
        {
            Init();
        }

        public WindFarmOffshore(string DisplayName, string ID)
            : base(DisplayName, ID)
        {
            Init();
        }

        private void Init()
        {
            // Must come first: every later read of _qPropTE expects the properties defined by
            // PropertyName.
            InitCapexPropertiesFromAttributes(typeof(PropertyName));
            _mooringAdapter = new WindFarmOffshoreMooringAdapter(this);

            // Builds the cost tree through CreateCostValues before calculations are attached to
            // its named nodes.
            _costValueHandler.ResetQCostValues(this, CreateCostValues);
            // Each quantity lambda works in tonnes and converts to the unit the cost node asks
            // for; it reads the component's state when the cost engine runs, not when registered
            // here.
            _costValueHandler.AddCostQuantityCalculations(CostValue.MatSubstructure, a => CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, a.RequiredUnit, SubstructureSteelTe()));
            _costValueHandler.AddCostQuantityCalculations(CostValue.MatTower, a => CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, a.RequiredUnit, TowerSteelTe()));
            // Mooring mass per turbine times the turbine count.
            _costValueHandler.AddCostQuantityCalculations(CostValue.MatMooring, a => CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, a.RequiredUnit, _mooringAdapter.MooringWeight_tonnes * NumberOfTurbines));
            _costValueHandler.AddCostQuantityCalculations(CostValue.MatArrayCable, a => CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, a.RequiredUnit, CableTe()));
            // Same mass as the substructure material line: fabrication is priced per tonne of
            // substructure steel.
            _costValueHandler.AddCostQuantityCalculations(CostValue.FabSubstructure, a => CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, a.RequiredUnit, SubstructureSteelTe()));
            // All four material lines share the structural material rate.
            foreach (var name in new[] { CostValue.MatSubstructure, CostValue.MatTower, CostValue.MatMooring, CostValue.MatArrayCable })
            {
                _costValueHandler.AddCostUnitRateCalculations(name, a => CostDatabase.GetItem(CostDataItems.MaterialUnitRateStructure, a.RequiredUnit));
            }
            _costValueHandler.AddCostUnitRateCalculations(CostValue.FabSubstructure, a => CostDatabase.StructureFabricationRate(a.RequiredUnit));
            // Contingency is a percentage on the subtotal created by AddSubTotalAndContingency.
            _costValueHandler.AddCostPercentageCalculations(StructureCostSheet.Contingency, a => ProjectContingency().Calculate(CostDatabase, CostDataItems.Contingency));
        }

        private void CreateCostValues()
        {
            // Both groups hang under the subtotal, so the contingency covers materials and
            // fabrication alike.
            QCostValue subTotal = _qcvalRoot.AddSubTotalAndContingency();
            subTotal.AddGroup(CostValue.Materials, "Materials",
                (CostValue.MatSubstructure, "Substructures", QUnitCategoryID.MassLarge),
                (CostValue.MatTower, "Towers", QUnitCategoryID.MassLarge),
                (CostValue.MatMooring, "Moorings", QUnitCategoryID.MassLarge),
                (CostValue.MatArrayCable, "Array cables", QUnitCategoryID.MassLarge));
            subTotal.AddGroup(CostValue.Fabrication, "Fabrication",
                (CostValue.FabSubstructure, "Substructures", QUnitCategoryID.MassLarge));
        }

        #region Public members

        /// <summary>
        /// Source of water depth, power demands and distance to the operations base; those four
        /// properties are written from it only while it is set.
        /// </summary>
        public IWindFarmOffshoreAdapter Adapter { get; set; }

        /// <summary>
        /// Filled with a DecommissionDefaultAdapter on the first decommissioning run if still null.
        /// </summary>
        public ICompDecommValuesAdapter DecommAdapter { get; set; }

        public override ComponentLocationType ComponentLocation => ComponentLocationType.LocationTypeOffshore;

        public IMooringAdapter MooringAdapter => _mooringAdapter;

        public ConductorArea ConductorArea { get; } = new ArrayCableConductorArea();

        /// <summary>
        /// Built once and reused; its name is taken from Name at first access.
        /// </summary>
        public WindFarmOffshoreInstallation InstallationSubComponent =>
            _installation ?? (_installation = new WindFarmOffshoreInstallation(Name + " installation", new WindFarmOffshoreInstallationAdapter(this)));

        /// <summary>
        /// Read in MW whichever unit the size was entered in.
        /// </summary>
        public double TurbineSizeMW => _qPropTE[PropertyName.TurbineSize].ToDouble(QUnitID.Mechanical_power_Megawatts);

        /// <summary>
        /// A null count gives 0, which zeroes every steel, mooring and rated-capacity figure.
        /// </summary>
        public int NumberOfTurbines => _qPropTE[PropertyName.TurbineCount].IsNull ? 0 : _qPropTE[PropertyName.TurbineCount].ToInt();

        public WindFarmSubstructureType SubstructureType => (WindFarmSubstructureType)_qPropTE[PropertyName.SubstructureType].ToInt();

        public IEnumerable<ArrayCable> ArrayCableList => _arrayCables.CableList;

        public int MooringTotalLineCount => NumberOfTurbines * (_qPropTE[PropertyName.MooringLineCount].IsNull ? 0 : _qPropTE[PropertyName.MooringLineCount].ToInt());

        #endregion

        #region Weights

        /// <summary>Substructure steel per turbine: a semi-sub 3000 te plus 300 te per MW, a spar 2000 te plus 250 te per MW.</summary>
        private double SubstructureSteelTe() =>
            NumberOfTurbines * (SubstructureType == WindFarmSubstructureType.SteelSpar ? 2000.0 + 250.0 * TurbineSizeMW : 3000.0 + 300.0 * TurbineSizeMW);

        /// <summary>Tower steel: 60 te per MW of turbine.</summary>
        private double TowerSteelTe() => NumberOfTurbines * 60.0 * TurbineSizeMW;

        /// <summary>
        /// At 0.03 te per metre, 10 km of cable weighs 300 te.
        /// </summary>
        private double CableTe() => ArrayCableList.Sum(c => c.Length_m) * CableTePerMetre;

        /// <summary>
        /// Scrap steel covers substructures, towers and moorings; cable mass is reported separately
        /// by GetScrapPowerCable_unit.
        /// </summary>
        public double GetScrapSteel_unit(QUnitID unit) =>
            CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, unit, SubstructureSteelTe() + TowerSteelTe() + _mooringAdapter.MooringWeight_tonnes * NumberOfTurbines);

        public double GetScrapPowerCable_unit(QUnitID unit) =>
            CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, unit, CableTe());

        /// <summary>
        /// Steel scrap rate from the cost database, in the requested unit.
        /// </summary>
        public double GetScrapSteelUnitRate(QUnitID unit) => CostDatabase.GetItem(DataItem.ConstructionRateSteelScrap1, unit);

        /// <summary>Scrapped cable is credited at the scrap steel rate.</summary>
        public double GetScrapPowerCableUnitRate(QUnitID unit) => CostDatabase.GetItem(DataItem.ConstructionRateSteelScrap1, unit);

        #endregion

        #region IQTechnicalEngine Members

        /// <summary>
        /// Order matters: defaults are filled first, adapter values written next, then the sizing
        /// chain runs from required power down, and the mooring calculation runs last, after
        /// turbine count and water depth are current.
        /// </summary>
        void IQTechnicalEngine.Calculate()
        {
            // Percentages are held as 0–100 numbers; Percent divides them by 100.
            _qPropTE.Default(PropertyName.PercentageToReplace, q => q.Parse(100.0));
            _qPropTE.Default(PropertyName.DesignCapacityFactor, q => q.Parse(45.0));
            // The 8 MW default is one of the offered sizes.
            _qPropTE.Default(PropertyName.TurbineSize, q => q.Parse(8.0, QUnitID.Mechanical_power_Megawatts));
            _qPropTE.Default(PropertyName.Layout, q => q.Parse((int)WindFarmLayout.Line));
            _qPropTE.Default(PropertyName.SubstructureType, q => q.Parse((int)WindFarmSubstructureType.SteelSemiSub));
            _qPropTE.Default(PropertyName.AvgAirTemperatureSeaLevel, q => q.Parse(10.0, QUnitID.Temperature_Degrees_Centigrade));
            _qPropTE.Default(PropertyName.TurbineAvailability, q => q.Parse(95.0));
            _qPropTE.Default(PropertyName.WakeEffectLosses, q => q.Parse(5.0));
            _qPropTE.Default(PropertyName.EnvironmentalLosses, q => q.Parse(1.0));
            _qPropTE.Default(PropertyName.ElectricalTransmissionLosses, q => q.Parse(2.0));
            _qPropTE.Default(PropertyName.OtherLosses, q => q.Parse(1.0));
            _qPropTE.Default(PropertyName.TurbineSpacing, q => q.Parse(1500.0, QUnitID.Length_Metres));
            _qPropTE.Default(PropertyName.TurbineCountPerRow, q => q.Parse(5));
            _qPropTE.Default(PropertyName.RowSpacing, q => q.Parse(1500.0, QUnitID.Length_Metres));
            _qPropTE.Default(PropertyName.CableVoltage, q => q.Parse(ArrayCableVoltage.Value_kV.v066, QUnitID.Voltage_kiloVolts));
            _qPropTE.Default(PropertyName.CableConductorSize, q => q.Parse(630.0, QUnitID.Area_Square_millimetre));
            _qPropTE.Default(PropertyName.CableBurial, q => q.Parse(false));
            _qPropTE.Default(PropertyName.CableRockInstallation, q => q.Parse(false));
            // Mean 9 m/s with shape 2 gives a Weibull scale of about 10.16 m/s.
            _qPropTE.Default(PropertyName.PowerCurve_MeanWindSpeed, q => q.Parse(9.0, QUnitID.Speed_Metres_per_second));
            _qPropTE.Default(PropertyName.PowerCurve_ShapeParameter, q => q.Parse(2.0));
            _qPropTE.Default(PropertyName.MooringLineCount, q => q.Parse(3));
            _qPropTE.Default(PropertyName.MooringEnvConditions, q => q.Parse(Offshore.Environment.ConditionsTypeStringEn(Offshore.Environment.Conditions.Moderate)));
            _qPropTE.Default(PropertyName.TransportSubstructureMethod, q => q.Parse((int)WindFarmSubstructureMarineTransportMethod.Towing));
            // One shared default of zero kilometres for the transport and infrastructure
            // distances.
            foreach (var distance in new[] { PropertyName.TransportSubstructureDistance, PropertyName.TransportTowerDistance, PropertyName.TransportRotorDistance, PropertyName.TransportNacelleDistance, PropertyName.DistanceToInfrastructure })
            {
                _qPropTE.Default(distance, q => q.Parse(0.0, QUnitID.Length_Kilometres));
            }
            // Without an adapter, a standalone component is sized from whatever demand, depth and
            // distance values the properties already hold.
            if (Adapter != null)
            {
                _qPropTE.Set(PropertyName.WaterDepth, q => q.Parse(Adapter.WaterDepth_m, QUnitID.Length_Metres));
                // The adapter gets this component to work out the topsides demand; the other
                // demand comes from a separate call.
                _qPropTE.Set(PropertyName.TopsidesPowerDemand, q => q.Parse(Adapter.TopsidesPowerDemand_MW(this), QUnitID.Mechanical_power_Megawatts));
                _qPropTE.Set(PropertyName.OtherPowerDemand, q => q.Parse(Adapter.NonTopsidesPowerDemand_MW(this), QUnitID.Mechanical_power_Megawatts));
                _qPropTE.Set(PropertyName.DistanceToOperationsBase, q => q.Parse(Adapter.DistanceToOperationsBase_km, QUnitID.Length_Kilometres));
            }
            // Starts the sizing chain; its list of changed values is not needed here since the
            // full run refreshes everything.
            CalculateRequiredPower();
            ((IQTechnicalEngine)new MooringCalc(Name, _mooringAdapter)).Calculate();
        }

        /// <summary>
        /// Replacing this set replaces every value the calculations read and write.
        /// </summary>
        QProperties IQTechnicalEngine.Properties
        {
            get => _qPropTE;
            set => _qPropTE = value;
        }

        /// <summary>
        /// A null value counts as 0 in the requested unit.
        /// </summary>
        private double Value(string name, QUnitID unit) => _qPropTE[name].IsNull ? 0.0 : _qPropTE[name].ToDouble(unit);

        /// <summary>
        /// Turns a 0–100 percent into a fraction; null counts as 0, so a null PercentageToReplace
        /// drops the topsides share entirely.
        /// </summary>
        private double Percent(string name) => _qPropTE[name].IsNull ? 0.0 : _qPropTE[name].ToDouble() / 100.0;

        /// <summary>
        /// The wind power asked for is the share of topsides demand to replace plus the other
        /// demand; the turbine count delivers it at the design capacity factor.
        /// </summary>
        private QValueList CalculateRequiredPower()
        {
            var list = new QValueList();
            // Example: 60 MW topsides demand at 50% plus 10 MW other demand asks for 60 × 0.5 + 10
            // = 40 MW.
            double required_MW = Value(PropertyName.TopsidesPowerDemand, QUnitID.Mechanical_power_Megawatts) * Percent(PropertyName.PercentageToReplace)
                                 + Value(PropertyName.OtherPowerDemand, QUnitID.Mechanical_power_Megawatts);
            // Each step appends the values it set and those of the steps it triggers, so the
            // returned list covers everything downstream.
            list.Append(_qPropTE.Set(PropertyName.RequiredWindPower, q => q.Parse(required_MW, QUnitID.Mechanical_power_Megawatts)));
            list.Append(CalculateTurbineCount());
            return list;
        }

        /// <summary>
        /// The wind power this farm supplies to a topsides through one power cable: the share to
        /// replace of the topsides demand, bounded by the demand and the cable's power.
        /// </summary>
        public double GetWindFarmPowerSuppliedToTopsidesMW(double topsidesDemand_MW, double cablePower_MW) =>
            Math.Max(0.0, Math.Min(topsidesDemand_MW, cablePower_MW)) * Percent(PropertyName.PercentageToReplace);

        private QValueList CalculateTurbineCount()
        {
            var list = new QValueList();
            // Expected average output per turbine: with defaults 8 MW × 0.45 = 3.6 MW.
            double perTurbine_MW = TurbineSizeMW * Percent(PropertyName.DesignCapacityFactor);
            // Rounded up so the farm meets the requirement: 40 / 3.6 = 11.1 gives 12 turbines. The
            // 1e-9 keeps an exact quotient such as 36 / 3.6, which floating point may give as
            // 10.000000001, at 10 rather than 11. A zero size or capacity factor gives 0 here.
            int count = perTurbine_MW > 0 ? (int)Math.Ceiling(Value(PropertyName.RequiredWindPower, QUnitID.Mechanical_power_Megawatts) / perTurbine_MW - 1e-9) : 0;
            // At least one turbine is kept, even when no power is required.
            list.Append(_qPropTE.Set(PropertyName.TurbineCount, q => q.Parse(Math.Max(count, 1))));
            // Dependents read NumberOfTurbines from the property just set, so they must follow it.
            list.Append(CalculateTurbineDependents());
            return list;
        }

        /// <summary>Rated capacity, air density, energy yield and array cables all follow the turbine count and size.</summary>
        private QValueList CalculateTurbineDependents()
        {
            var list = new QValueList();
            // 12 turbines × 8 MW = 96 MW rated.
            list.Append(_qPropTE.Set(PropertyName.RatedCapacity, q => q.Parse(NumberOfTurbines * TurbineSizeMW, QUnitID.Mechanical_power_Megawatts)));
            // Density continues into the energy yield; the cables run afterwards and do not depend
            // on density.
            list.Append(CalculateAirDensity());
            list.Append(CalculateArrayCables());
            return list;
        }

        /// <summary>
        /// Ideal gas density at sea level (101325 Pa), reduced with an 8434 m scale height to the
        /// hub, taken as 0.7 rotor diameters plus 30 m above the sea.
        /// </summary>
        private QValueList CalculateAirDensity()
        {
            var list = new QValueList();
            // The 10 °C default is 283.15 K.
            double temperature_K = Value(PropertyName.AvgAirTemperatureSeaLevel, QUnitID.Temperature_Kelvin);
            // Hub height from the offered rotor at or above the turbine size: 8 MW gives 0.7 × 164
            // + 30 = 144.8 m.
            double hubHeight_m = 0.7 * TurbineSize.SelectRotorDiameter_unit(_qPropTE[PropertyName.TurbineSize], QUnitID.Length_Metres) + 30.0;
            // 287.05 J/(kg·K) is the specific gas constant of dry air. At 283.15 K the sea-level
            // density is 101325 / (287.05 × 283.15) ≈ 1.2467 kg/m3, and exp(−144.8 / 8434) ≈
            // 0.9830 brings it to about 1.2254 at the hub.
            double density = temperature_K > 0 ? 101325.0 / (287.05 * temperature_K) * Math.Exp(-hubHeight_m / 8434.0) : StandardAirDensity;
            list.Append(_qPropTE.Set(PropertyName.AvgAirDensityHubHeight, q => q.Parse(density, QUnitID.Gas_density_Kilograms_per_cubic_metre)));
            // Energy reads the density just stored, so it must run after it.
            list.Append(CalculateEnergy());
            return list;
        }

        /// <summary>
        /// Weibull wind distribution (scale = mean / Γ(1 + 1/shape)) over 0–30 m/s, the generic
        /// power curve scaled by air density, then the availability and losses.
        /// </summary>
        private QValueList CalculateEnergy()
        {
            var list = new QValueList();
            // A shape of 2 makes the distribution a Rayleigh distribution.
            double shape = _qPropTE[PropertyName.PowerCurve_ShapeParameter].ToDouble();
            // Γ(1 + 1/2) = Γ(1.5) ≈ 0.8862, so a 9 m/s mean gives a scale of 9 / 0.8862 ≈ 10.16
            // m/s.
            double scale_mps = Value(PropertyName.PowerCurve_MeanWindSpeed, QUnitID.Speed_Metres_per_second) / Gamma(1.0 + 1.0 / shape);
            list.Append(_qPropTE.Set(PropertyName.PowerCurve_ScaleParameter, q => q.Parse(scale_mps, QUnitID.Speed_Metres_per_second)));

            // Ratio to the 1.225 kg/m3 of the generic curve; about 1.0003 at the defaults, so the
            // curve barely changes.
            double densityRatio = Value(PropertyName.AvgAirDensityHubHeight, QUnitID.Gas_density_Kilograms_per_cubic_metre) / StandardAirDensity;
            // Integer wind speeds from 0 to 30 m/s.
            var speeds = Enumerable.Range(0, 31).Select(v => (double)v).ToArray();
            // Stored in percent; the bins end at 30.5 m/s, so the chance of stronger wind is left
            // out of the total.
            var probability = speeds.Select(v => 100.0 * WeibullBinProbability(v, shape, scale_mps)).ToArray();
            var output = speeds.Select(v => TurbineOutput_MW(v, densityRatio)).ToArray();
            list.Append(_qPropTE.Set(PropertyName.PowerCurve_WindSpeed, q => q.Parse(speeds, QUnitID.Speed_Metres_per_second)));
            list.Append(_qPropTE.Set(PropertyName.PowerCurve_WindProbability, q => q.Parse(probability)));
            list.Append(_qPropTE.Set(PropertyName.PowerCurve_OutputPower, q => q.Parse(output, QUnitID.Mechanical_power_Megawatts)));

            // Expected output of one turbine: each bin's output weighted by its probability, the
            // percent turned back into a fraction.
            double grossPerTurbine_MW = speeds.Select((v, i) => output[i] * probability[i] / 100.0).Sum();
            // Default factor: 0.95 × 0.95 × 0.99 × 0.98 × 0.99 ≈ 0.867.
            double netFactor = Percent(PropertyName.TurbineAvailability)
                               * (1 - Percent(PropertyName.WakeEffectLosses)) * (1 - Percent(PropertyName.EnvironmentalLosses))
                               * (1 - Percent(PropertyName.ElectricalTransmissionLosses)) * (1 - Percent(PropertyName.OtherLosses));
            // Farm average is the net per-turbine output times the turbine count; wake losses act
            // as one factor for every turbine.
            double avgPower_MW = grossPerTurbine_MW * netFactor * NumberOfTurbines;
            double rated_MW = NumberOfTurbines * TurbineSizeMW;
            list.Append(_qPropTE.Set(PropertyName.AvgAnnualPowerGenerated, q => q.Parse(avgPower_MW, QUnitID.Mechanical_power_Megawatts)));
            // 8760 hours per year turns average MW into annual MWh.
            list.Append(_qPropTE.Set(PropertyName.TotalAnnualEnergyProduction, q => q.Parse(avgPower_MW * 8760.0, QUnitID.Energy_Megawatt_hour)));
            // Percent of the same rated capacity stored in RatedCapacity.
            list.Append(_qPropTE.Set(PropertyName.AvgCapacityFactor, q => q.Parse(rated_MW > 0 ? 100.0 * avgPower_MW / rated_MW : 0.0)));
            return list;
        }

        /// <summary>Cubic rise from cut-in to rated speed, rated output to cut-out, nothing outside.</summary>
        private double TurbineOutput_MW(double speed_mps, double densityRatio)
        {
            // Zero below 3 m/s and above 25 m/s; exactly 25 m/s still gives rated output.
            if (speed_mps < CutIn_mps || speed_mps > CutOut_mps) return 0.0;
            // Rated output from 12 m/s upward, whatever the air density.
            if (speed_mps >= Rated_mps) return TurbineSizeMW;
            // Cubic fraction between cut-in and rated: at 8 m/s (512 − 27) / (1728 − 27) ≈ 0.285,
            // so an 8 MW turbine gives about 2.28 MW before the density ratio.
            double fraction = (Math.Pow(speed_mps, 3) - Math.Pow(CutIn_mps, 3)) / (Math.Pow(Rated_mps, 3) - Math.Pow(CutIn_mps, 3));
            // Denser air scales the output up, but never above the turbine's size.
            return Math.Min(TurbineSizeMW, TurbineSizeMW * fraction * densityRatio);
        }

        /// <summary>Share of the year the wind blows within half a metre per second of the speed given.</summary>
        private static double WeibullBinProbability(double speed_mps, double shape, double scale_mps)
        {
            // Weibull cumulative probability, zero at or below 0 m/s, so the 0 m/s bin only covers
            // 0 to 0.5 m/s.
            double Cdf(double v) => v <= 0 ? 0.0 : 1.0 - Math.Exp(-Math.Pow(v / scale_mps, shape));
            // Difference of the CDF across the bin edges; the 8 m/s bin covers 7.5 to 8.5 m/s.
            return Cdf(speed_mps + 0.5) - Cdf(speed_mps - 0.5);
        }

        /// <summary>Lanczos approximation of the gamma function (g = 7).</summary>
        private static double Gamma(double x)
        {
            // Coefficients of the approximation named in the summary; the loop below relies on
            // c[0] coming first.
            double[] c = { 0.99999999999980993, 676.5203681218851, -1259.1392167224028, 771.32342877765313, -176.61502916214059, 12.507343278686905, -0.13857109526572012, 9.9843695780195716e-6, 1.5056327351493116e-7 };
            // The reflection formula extends the approximation to arguments below 0.5;
            // CalculateEnergy only passes 1 + 1/shape, which is above 1 for a positive shape.
            if (x < 0.5) return Math.PI / (Math.Sin(Math.PI * x) * Gamma(1 - x));
            // The series is written for Γ(x + 1), so x is shifted down by one first.
            x -= 1;
            double a = c[0];
            // t = x + g + 0.5 with g = 7.
            double t = x + 7.5;
            for (int i = 1; i < 9; i++) a += c[i] / (x + i);
            return Math.Sqrt(2 * Math.PI) * Math.Pow(t, x + 0.5) * Math.Exp(-t) * a;
        }

        /// <summary>
        /// Array cables from the layout. A string carries as many turbines as its cable rating
        /// allows (2 kW per kV·mm² of conductor).
        /// </summary>
        private QValueList CalculateArrayCables()
        {
            var list = new QValueList();
            // For example 66 kV with 630 mm² gives 0.002 × 66 × 630 = 83.16 MW per string.
            double cableRating_MW = 0.002 * Value(PropertyName.CableVoltage, QUnitID.Voltage_kiloVolts) * Value(PropertyName.CableConductorSize, QUnitID.Area_Square_millimetre);
            // 83.16 / 8 = 10.4, so 10 turbines per string; at least one per string even when a
            // single turbine exceeds the rating, and 1 when the size is zero.
            int maxPerGroup = TurbineSizeMW > 0 ? Math.Max(1, (int)Math.Floor(cableRating_MW / TurbineSizeMW)) : 1;
            // A turbines-per-row value below 1 is passed as 1; the cable configuration builds its
            // list from these inputs.
            _arrayCables.Calculate(NumberOfTurbines, Value(PropertyName.WaterDepth, QUnitID.Length_Metres),
                Value(PropertyName.TurbineSpacing, QUnitID.Length_Metres), maxPerGroup,
                (WindFarmLayout)_qPropTE[PropertyName.Layout].ToInt(), Math.Max(1, _qPropTE[PropertyName.TurbineCountPerRow].ToInt()),
                Value(PropertyName.RowSpacing, QUnitID.Length_Metres));
            // The same sum CableTe weighs, stored in metres.
            list.Append(_qPropTE.Set(PropertyName.CableLength, q => q.Parse(ArrayCableList.Sum(c => c.Length_m), QUnitID.Length_Metres)));
            return list;
        }

        #endregion

        #region IRecalculable Members

        /// <summary>
        /// Entry point for an edited property: returns only the values changed from that point of
        /// the chain down, or null when the property drives no calculation here.
        /// </summary>
        public QValueList Recalculate(QValue ValueToRecalculate)
        {
            switch (ValueToRecalculate.Name)
            {
                // Demand inputs restart at the required power, which then recounts turbines and
                // reruns everything after.
                case PropertyName.TopsidesPowerDemand:
                case PropertyName.PercentageToReplace:
                case PropertyName.OtherPowerDemand:
                    return CalculateRequiredPower();
                case PropertyName.RequiredWindPower:
                case PropertyName.DesignCapacityFactor:
                // A new size also changes rotor diameter, hub height and cable strings, all
                // reached through the turbine count step.
                case PropertyName.TurbineSize:
                    return CalculateTurbineCount();
                // An edited count is kept rather than recomputed from demand; only its dependents
                // rerun.
                case PropertyName.TurbineCount:
                    return CalculateTurbineDependents();
                // Temperature starts at density, which reruns the energy yield; cables are
                // untouched.
                case PropertyName.AvgAirTemperatureSeaLevel:
                    return CalculateAirDensity();
                // An edited density is used as entered; only the energy reruns.
                case PropertyName.AvgAirDensityHubHeight:
                case PropertyName.PowerCurve_MeanWindSpeed:
                case PropertyName.PowerCurve_ShapeParameter:
                case PropertyName.TurbineAvailability:
                case PropertyName.WakeEffectLosses:
                case PropertyName.EnvironmentalLosses:
                case PropertyName.ElectricalTransmissionLosses:
                case PropertyName.OtherLosses:
                    return CalculateEnergy();
                // Layout and cable inputs rerun only the array cables; energy and turbine count
                // stay as they are.
                case PropertyName.WaterDepth:
                case PropertyName.Layout:
                case PropertyName.TurbineSpacing:
                case PropertyName.TurbineCountPerRow:
                case PropertyName.RowSpacing:
                case PropertyName.CableVoltage:
                case PropertyName.CableConductorSize:
                    return CalculateArrayCables();
            }
            // Unlisted properties, the mooring inputs among them, return null.
            return null;
        }

        #endregion

        #region IQCostEngine Members

        /// <summary>
        /// Runs the quantity, rate and contingency calculations registered in Init against the
        /// current technical state.
        /// </summary>
        void IQCostEngine.Calculate() => _costValueHandler.CostComponent();

        QCostValue IQCostEngine.RootCostValue
        {
            get => _qcvalRoot;
            set => _qcvalRoot = value;
        }

        #endregion

        #region IQDecommDefaultCostEngine Members

        QCostValue IQDecommDefaultCostEngine.RootCostValue
        {
            get => _defaultDecommEngine?.DecommCosts;
            set => _defaultDecommEngine.DecommCosts = value;
        }

        /// <summary>
        /// The engine is created once and reused, but its adapter is reassigned on every run, so a
        /// DecommAdapter set later takes effect.
        /// </summary>
        void IQDecommDefaultCostEngine.Calculate()
        {
            if (DecommAdapter == null)
            {
                DecommAdapter = new DecommissionDefaultAdapter();
            }
            if (_defaultDecommEngine == null)
            {
                _defaultDecommEngine = new DecommissionWindFarmOffshore(this);
            }
            _defaultDecommEngine.Adapter = DecommAdapter;
            _defaultDecommEngine.CostEngineCalculate();
        }

        #endregion

        #region Metrics

        /// <summary>
        /// A new provider for each call.
        /// </summary>
        public IComponentMetricsSection GetMetricsSectionProvider() => new WindFarmOffshoreMetrics();

        internal MetricsSection GetMetrics(ComponentMetricsSectionArgs args)
        {
            var section = new MetricsSection(Alias);
            // Same rated capacity as the RatedCapacity property, recomputed from the current count
            // and size.
            double rated_MW = NumberOfTurbines * TurbineSizeMW;
            // A cost tree with no calculated value counts as zero cost.
            double cost = _qcvalRoot.CostValue == null ? 0.0 : Convert.ToDouble(_qcvalRoot.CostValue);
            // Cost per rated MW, e.g. 480 million over 96 MW gives 5 million per MW; zero when
            // there is no rated capacity.
            section.AddMetricsItem(new MetricsItem("CostPerRatedCapacity", "Cost/MW", rated_MW > 0 ? cost / rated_MW : 0.0,
                string.Format("{0}/MW", args.CurrencySymbol), "Total cost / rated capacity"));
            return section;
        }

        #endregion
    }
}
