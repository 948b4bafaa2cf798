/*
 * Models the onshore LNG regasification terminal as a container. Its technical inputs are
 * defaulted from the project adapter, and a sub-project of plant sub-components is then created,
 * linked and calculated in enum order. The send-out rate is taken from the result. The cost sheet
 * is laid out once in CreateCostValues and quantified by lambdas registered in
 * AddCostCalculations, which read weights from the sub-components at cost time. The
 * prefabrication, construction and metrics figures read the quantities that earlier lines hold on
 * the sheet rather than recomputing them. Recalculate maps each changed input to the narrowest
 * recalculation it needs.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component.Licensing;
using RalnoTo.Questor.Domain.Component.Metrics;
using RalnoTo.Questor.Domain.Factory;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Lng;
using RalnoTo.Questor.Offshore;
using RalnoTo.Questor.Onshore;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The onshore LNG regasification terminal: its inputs, its plant sub-components (LNG
    /// storage, pumping, processing, vapour handling, vapourisation, liquids storage and export,
    /// control and communications, utilities, power and civils), and a cost sheet built from
    /// them. The man-hours per cost line stand in LngRegasOnshore.cs, the metrics and the civils,
    /// control and communications and liquid export adapters in LngRegasOnshore.MetricsAndAdapters.cs.
    /// </summary>
    public partial class LngRegasOnshore
        : ProcurementAndConstructionComponent, IQTechnicalEngine, IQCostEngine, IQDecommDefaultCostEngine, IRecalculable,
          IContainerComponent, IOnshoreComponent, IPrefabricatedComponent, IComponentHasManHoursSubCostSheetsGeneral,
          IComponentLngRegasOnshore, ILicensedComponent, ISubComponentCostSheetHost
    {
        #region Enums and names

        /// <summary>
        /// The sub-components of the terminal. Enum.GetValues returns them in ascending order,
        /// which is the order they are linked and calculated in: each one reads only those before
        /// it (pumping reads processing, control and communications reads vapourisation, power
        /// and civils read them all).
        /// </summary>
        public enum LngRegasOnshoreSubcomponent
        {
            /// <summary>
            /// Only the relative order of these values matters to the code here:
            /// CreateConfiguration sorts by them, and CreateSubComponent stores them as the
            /// sub-component sub-type.
            /// </summary>
            Composition = 10000,
            MarineInfrastructure = 27000,
            LngStorage = 32000,
            LngVapourHandling = 38000,
            LngProcessing = 42000,
            LngPumping = 45000,
            Vapourisation = 51000,
            /// <summary>
            /// Odourisation has no entry in _SubComponentTypes. GetSubcomponentFromType therefore
            /// returns null for it without searching, and CreateConfiguration never visits it.
            /// </summary>
            Odourisation = 54000,
            LiquidsStorage = 61000,
            LiquidsExport = 64000,
            ControlAndCommunications = 78000,
            Utilities = 81000,
            Power = 87000,
            Civils = 96000,

            // Names the report paths use for the same sub-components.
            MarineInfrastruture = MarineInfrastructure,
            /// <summary>
            /// These aliases share numeric values with the main names, so Enum.GetValues yields
            /// duplicates and ToString may return either name. CreateConfiguration iterates the
            /// dictionary keys instead, which hold each kind once.
            /// </summary>
            VapourHandling = LngVapourHandling,
            ProductStorage = LiquidsStorage,
            ProductExport = LiquidsExport
        }

        /// <summary>
        /// The terminal's own inputs and results.
        /// </summary>
        public static class PropertyName
        {
            /// <summary>
            /// Each attribute gives the value's display text and its type or unit category. Init
            /// hands typeof(PropertyName) to InitCapexPropertiesFromAttributes to create the
            /// inputs, so a new input needs both the constant and its attribute.
            /// </summary>
            [QValueDefinition(nameof(Terrain), "Terrain", typeof(TerrainType))]
            public const string Terrain = "Terrain";
            [QValueDefinition(nameof(Elevation), "Elevation", QValueType.Real, QUnitCategoryID.LengthMedium)]
            public const string Elevation = "Elevation";
            [QValueDefinition(nameof(TemperatureAir), "Maximum ambient air temperature", QValueType.Real, QUnitCategoryID.Temperature)]
            public const string TemperatureAir = "TemperatureAir";
            [QValueDefinition(nameof(ReservoirPressure), "Reservoir pressure", QValueType.Real, QUnitCategoryID.Pressure)]
            public const string ReservoirPressure = "ReservoirPressure";
            [QValueDefinition(nameof(FunctionMarine), "Marine infrastructure", QValueType.Boolean)]
            public const string FunctionMarine = "FunctionMarine";
            [QValueDefinition(nameof(FunctionLngProcessing), "LNG processing", QValueType.Boolean)]
            public const string FunctionLngProcessing = "FunctionLngProcessing";
            /// <summary>
            /// InletCapacityLng and GasEquivalent are two views of one quantity: Recalculate
            /// updates the other whenever either one changes.
            /// </summary>
            [QValueDefinition(nameof(InletCapacityLng), "Inlet LNG capacity", QValueType.Real, QUnitCategoryID.LiquidVolumeFlow)]
            public const string InletCapacityLng = "InletCapacityLng";
            [QValueDefinition(nameof(GasEquivalent), "Gas equivalent", QValueType.Real, QUnitCategoryID.GasStandardFlow)]
            public const string GasEquivalent = "GasEquivalent";
            /// <summary>
            /// SendOutRate is a result. CalculateSubComponents sets it after the sub-project has
            /// calculated, and it is read back through
            /// IComponentLngRegasOnshore.GasSendOutRate_MMscfd.
            /// </summary>
            [QValueDefinition(nameof(SendOutRate), "Gas send-out rate", QValueType.Real, QUnitCategoryID.GasStandardFlow)]
            public const string SendOutRate = "SendOutRate";
            [QValueDefinition(nameof(SalesGasSpec), "Sales gas specification", typeof(SalesGasSpecification))]
            public const string SalesGasSpec = "SalesGasSpec";
            [QValueDefinition(nameof(HigherHeatingValue), "Higher heating value", QValueType.Real, QUnitCategoryID.HeatingValueStandardVolumeGas)]
            public const string HigherHeatingValue = "HigherHeatingValue";
            [QValueDefinition(nameof(WobbeNumber), "Wobbe number", QValueType.Real, QUnitCategoryID.HeatingValueStandardVolumeGas)]
            public const string WobbeNumber = "WobbeNumber";
            [QValueDefinition(nameof(MaximumNitrogenContent), "Maximum nitrogen content (mol%)", QValueType.Real)]
            public const string MaximumNitrogenContent = "MaximumNitrogenContent";
            /// <summary>
            /// Changing any of the six Prefab inputs reruns only Prefabrication.Calculate in
            /// Recalculate. PrefabPct reads them through the IPrefabricatedComponent members
            /// further down.
            /// </summary>
            [QValueDefinition(nameof(Prefab_Type), "Prefabrication type", typeof(PrefabricationType))]
            public const string Prefab_Type = "Prefab_Type";
            [QValueDefinition(nameof(Prefab_ModulePct), "Module prefabrication (%)", QValueType.Integer)]
            public const string Prefab_ModulePct = "Prefab_ModulePct";
            [QValueDefinition(nameof(Prefab_OtherPipingSpoolsPresent), "Piping spools prefabricated", QValueType.Boolean)]
            public const string Prefab_OtherPipingSpoolsPresent = "Prefab_OtherPipingSpoolsPresent";
            [QValueDefinition(nameof(Prefab_OtherSteelworkPresent), "Steelwork prefabricated", QValueType.Boolean)]
            public const string Prefab_OtherSteelworkPresent = "Prefab_OtherSteelworkPresent";
            [QValueDefinition(nameof(Prefab_OtherPipingSpoolsPct), "Piping spools prefabrication (%)", QValueType.Integer)]
            public const string Prefab_OtherPipingSpoolsPct = "Prefab_OtherPipingSpoolsPct";
            [QValueDefinition(nameof(Prefab_OtherSteelworkPct), "Steelwork prefabrication (%)", QValueType.Integer)]
            public const string Prefab_OtherSteelworkPct = "Prefab_OtherSteelworkPct";
            /// <summary>
            /// Both winterisation flags default to false, but CalculateWinterisation then sets them
            /// from the terrain on every technical calculation, so an entered value lasts only
            /// until the next Calculate.
            /// </summary>
            [QValueDefinition(nameof(Winterisation_Foundations), "Winterisation of foundations", QValueType.Boolean)]
            public const string Winterisation_Foundations = "Winterisation_Foundations";
            [QValueDefinition(nameof(Winterisation_Facilities), "Winterisation of facilities", QValueType.Boolean)]
            public const string Winterisation_Facilities = "Winterisation_Facilities";
        }

        /// <summary>
        /// These keys are the full set of kinds the terminal can hold. Lookups, creation and the
        /// configuration loop all go through them, so a kind missing here never appears in the
        /// sub-project.
        /// </summary>
        private static readonly Dictionary<LngRegasOnshoreSubcomponent, Type> _SubComponentTypes = new Dictionary<LngRegasOnshoreSubcomponent, Type>
        {
            { LngRegasOnshoreSubcomponent.Composition, typeof(LngComposition) },
            { LngRegasOnshoreSubcomponent.MarineInfrastructure, typeof(MarineInfrastructure) },
            { LngRegasOnshoreSubcomponent.LngStorage, typeof(LngStorage) },
            { LngRegasOnshoreSubcomponent.LngVapourHandling, typeof(LngVapourHandling) },
            { LngRegasOnshoreSubcomponent.LngProcessing, typeof(LngProcessing) },
            { LngRegasOnshoreSubcomponent.LngPumping, typeof(LngPumping) },
            { LngRegasOnshoreSubcomponent.Vapourisation, typeof(Vapourisation) },
            { LngRegasOnshoreSubcomponent.LiquidsStorage, typeof(ProductStorage) },
            { LngRegasOnshoreSubcomponent.LiquidsExport, typeof(ProductExport) },
            { LngRegasOnshoreSubcomponent.ControlAndCommunications, typeof(LngRegasOnshoreControlAndCommunications) },
            { LngRegasOnshoreSubcomponent.Utilities, typeof(LngRegasOnshoreUtilities) },
            { LngRegasOnshoreSubcomponent.Power, typeof(LngRegasOnshorePower) },
            { LngRegasOnshoreSubcomponent.Civils, typeof(LngRegasOnshoreCivils) }
        };

        /// <summary>
        /// Display names; the utilities name is also its cost line, which the cost sheet finds the
        /// sub-component by.
        /// </summary>
        private static readonly Dictionary<LngRegasOnshoreSubcomponent, string> _SubComponentNames = new Dictionary<LngRegasOnshoreSubcomponent, string>
        {
            { LngRegasOnshoreSubcomponent.Composition, "LNG composition" },
            { LngRegasOnshoreSubcomponent.MarineInfrastructure, "Marine infrastructure" },
            { LngRegasOnshoreSubcomponent.LngStorage, "LNG storage" },
            { LngRegasOnshoreSubcomponent.LngVapourHandling, "Vapour handling" },
            { LngRegasOnshoreSubcomponent.LngProcessing, "LNG processing" },
            { LngRegasOnshoreSubcomponent.LngPumping, "LNG pumping" },
            { LngRegasOnshoreSubcomponent.Vapourisation, "Vapourisation" },
            { LngRegasOnshoreSubcomponent.LiquidsStorage, "Liquids storage" },
            { LngRegasOnshoreSubcomponent.LiquidsExport, "Liquids export" },
            { LngRegasOnshoreSubcomponent.ControlAndCommunications, "Control and communications" },
            { LngRegasOnshoreSubcomponent.Utilities, "Process utilities" },
            { LngRegasOnshoreSubcomponent.Power, "Power" },
            { LngRegasOnshoreSubcomponent.Civils, "Civils" }
        };

        /// <summary>The bulk material lines, the bulk each weighs and its material rate.</summary>
        private static readonly (string Name, string Text, BulkType Bulk, DataItem Rate, string Prefab, DataItem PrefabRate, string Construction, DataItem ConstructionRate)[] _Bulk =
        {
            ("MatSteelwork", "Steelwork", BulkType.Steelwork, DataItem.MaterialsCostSteelwork, "PfbSteel", DataItem.PrefabricationLabourRatePerManHourSteel, "ConstrSteel", DataItem.ConstructionLabourUnitRateSteelwork),
            ("MatPiping", "Piping", BulkType.Piping, DataItem.MaterialsCostPiping, "PfbPipe", DataItem.PrefabricationLabourRatePerManHourPiping, "ConstrPipe", DataItem.ConstructionLabourUnitRatePiping),
            ("MatPipingCryo", "Piping (cryogenic)", BulkType.PipingCryo, DataItem.MaterialsCostPipingCryogenic, "PfbPipeCryo", DataItem.PrefabricationLabourRatePerManHourPipingCryogenic, "ConstrPipeCryo", DataItem.ConstructionLabourUnitRatePipingCryogenic),
            ("MatElectrical", "Electrical", BulkType.Electrical, DataItem.MaterialsCostElectrical, "PfbElec", DataItem.PrefabricationLabourRatePerManHourElectrical, "ConstrElec", DataItem.ConstructionLabourUnitRateElectrical),
            ("MatInstrument", "Instruments", BulkType.Instruments, DataItem.MaterialsCostInstruments, "PfbInstrument", DataItem.PrefabricationLabourRatePerManHourInstruments, "ConstrInstrument", DataItem.ConstructionLabourUnitRateInstruments),
            ("MatOthers", "Others", BulkType.Others, DataItem.MaterialsCostOthers, "PfbOthers", DataItem.PrefabricationLabourRatePerManHourOthers, "ConstrOthers", DataItem.ConstructionLabourUnitRateOthers)
        };

        /// <summary>
        /// The equipment lines and their quantity: a weight in tonnes, or for the two tank lines a
        /// volume in cubic metres (the bulks read those per hundred cubic metres).
        /// </summary>
        private static readonly (string Name, string Text, Func<LngRegasOnshore, double> Quantity)[] _Equipment =
        {
            ("EqpMarineLoadingArm", "Marine loading arms", r => r.Weights.MarineInfrastructureLoadingArmsWt_Te),
            ("EqpMarineVapourReturnArm", "Marine vapour return arms", r => r.Weights.MarineInfrastructureVapourReturnArmsWt_Te),
            ("EqpLngMeter", "LNG metering", r => r.Weights.LngMeteringWt_Te),
            ("EqpLngStorage", "LNG storage", r => r.Weights.LngStorageVol_m3),
            ("EqpVapourHandlingGCCompressorsAndDrivers", "Boil-off gas compressors and drivers", r => r.Weights.VapourHandlingTurbineDriversWt_Te + r.Weights.VapourHandlingElectricDriversWt_Te),
            ("EqpVapourHandlingGCScrubbers", "Boil-off gas scrubbers and coolers", r => r.Weights.VapourHandlingScrubbersWt_Te + r.Weights.VapourHandlingCoolersWt_Te),
            ("EqpVapourHandlingRecondenser", "Recondenser", r => r.Weights.VapourHandlingRecondensersWt_Te),
            ("EqpVapourHandlingBlowers", "Vapour return blowers", r => r.Weights.VapourHandlingVapourReturnBlowersWt_Te),
            ("EqpLngPumpInTank", "In-tank LNG pumps", r => r.Weights.LngPumpingInTankPumpsWt_Te),
            ("EqpLngPumpLngProcessingFeed", "LNG processing feed pumps", r => r.Weights.LngPumpingLngProcessingPumpsWt_Te),
            ("EqpLngPumpSendOut", "LNG send-out pumps", r => r.Weights.LngPumpingSendOutPumpsWt_Te),
            ("EqpLngProcessingAirSepUnit", "Air separation units", r => r.LngProcessing == null ? 0 : r.LngProcessing.AirSeparationPerUnitWeightTe * r.LngProcessing.AirSeparationUnitCount),
            ("EqpLngProcessingDemethaniser", "Demethaniser", r => r.Weights.LngProcessingDemethaniserWt_Te),
            ("EqpLngProcessingDeethaniser", "Deethaniser", r => r.Weights.LngProcessingDeethaniserWt_Te),
            ("EqpLngProcessingStabiliser", "Stabiliser", r => r.Weights.LngProcessingStabiliserWt_Te),
            ("EqpVapourisationSubmergedCombustionChamber", "Submerged combustion vapourisers", r => r.Weights.VapourisationSCChambersWt_Te),
            ("EqpVapourisationSubmergedCombustionAirBlowers", "Submerged combustion air blowers", r => r.VapourisationValue("AirBlowersWeight")),
            ("EqpVapourisationORWaterPump", "Open rack seawater pumps", r => r.Weights.VapourisationORWaterSupplyPumpWt_Te),
            ("EqpVapourisationORHeatEx", "Open rack vapourisers", r => r.Weights.VapourisationORHeatExchangersWt_Te),
            ("EqpVapourisationORIntake", "Seawater intake and treatment", r => r.Weights.VapourisationORIntAndTreatStationWt_Te),
            ("EqpVapourisationIfvExchangers", "Intermediate fluid vapourisers", r => r.Weights.VapourisationIFHeatExchangersWt_Te),
            ("EqpGasMeter", "Gas export metering", r => r.Weights.VapourisationGasMeteringWt_Te),
            ("EqpOdourisation", "Odourisation", r => r.Weights.OdourisationUnitWt_Te),
            ("EqpLiquidsStoragePressurised", "Pressurised liquids storage", r => r.Weights.LiquidsStorageNglWt_Te),
            ("EqpLiquidsStorageGasoline", "Gasoline storage", r => r.LiquidStorageValue(ProductStorage.PropertyName.GasolineStorageCapacity, QUnitID.Liquid_volume_Cubic_metre)),
            ("EqpLiquidsExportNgl", "NGL export pumps", r => r.Weights.LiquidsExportNglWt_Te),
            ("EqpLiquidsExportLpg", "LPG export pumps", r => r.Weights.LiquidsExportLpgWt_Te),
            ("EqpLiquidsExportGasoline", "Gasoline export pumps", r => r.Weights.LiquidsExportGasolineWt_Te),
            ("EqpLiquidsMeter", "Liquids metering", r => r.Weights.LiquidsExportMeteringWt_Te),
            ("EqpPowerGeneration", "Power generation", r => r.PowerValue(PowerShared.PropertyName.WeightGeneratorSet)),
            ("EqpPowerDistribution", "Power distribution", r => r.PowerValue(PowerShared.PropertyName.WeightDistribution)),
            ("EqpPowerEmergency", "Emergency power", r => r.PowerValue(PowerShared.PropertyName.WeightEmergency)),
            ("EqpPowerUps", "Uninterruptible power supply", r => r.Ups == null ? 0 : r.Ups.UpsWeight_te),
            ("EqpPowerBattery", "Battery system", r => r.Ups == null ? 0 : r.Ups.BatterySystemWeight_te)
        };

        /// <summary>
        /// Lines in this set are quantified in cubic metres under the LiquidVolume category instead
        /// of tonnes. CreateCostValues, AddCostCalculations and EquipmentWeight_te all test it, so
        /// a new volume line must be listed here to get volume units and be kept out of the weight
        /// total.
        /// </summary>
        private static readonly HashSet<string> _TankLines = new HashSet<string> { "EqpLngStorage", "EqpLiquidsStorageGasoline" };

        #endregion

        #region Fields and construction

        /// <summary>
        /// The project design basis. Calculate's defaults and several pass-through properties read
        /// it, so it has to be set before the first calculation, which Init does first.
        /// </summary>
        private ILngRegasOnshoreAdapter _Adapter;
        private ICompDecommValuesAdapter _DecommAdapter;
        /// <summary>
        /// Created on the first decommissioning calculation. Until then the decommissioning
        /// RootCostValue getter returns null.
        /// </summary>
        private Decommission _DefaultDecommEngine;
        /// <summary>
        /// Estimates bulk weights per BulkType from the terminal as it stands. It is built in Init
        /// before the first calculation, and the material quantity lambdas call it.
        /// </summary>
        private LngRegasOnshoreBulks _Bulks;
        /// <summary>
        /// Holds the per-line quantity, rate and percentage lambdas registered in
        /// AddCostCalculations and runs them when the cost engine calculates.
        /// </summary>
        private readonly CostValueHandler _CostValueHandler = new CostValueHandler();

        /// <summary>
        /// Both constructors differ only in whether the base receives an explicit ID. Init builds
        /// the sub-project name from the ID either way.
        /// </summary>
        public LngRegasOnshore(string DisplayName, ILngRegasOnshoreAdapter Adapter)
            : base(DisplayName)
        {
            Init(DisplayName, Adapter);
        }

        public LngRegasOnshore(string DisplayName, string ID, ILngRegasOnshoreAdapter Adapter)
            : base(DisplayName, ID)
        {
            Init(DisplayName, Adapter);
        }

        /// <summary>
        /// Creates the inputs, the sub-project and the cost sheet, then calculates. The handler
        /// that recalculates the terminal when a sub-component changes is attached last, so the
        /// first calculation does not reach it.
        /// </summary>
        private void Init(string DisplayName, ILngRegasOnshoreAdapter Adapter)
        {
            // Set first, because the technical calculation below reads the adapter for nearly
            // every defaulted input.
            _Adapter = Adapter;
            ComponentType = ComponentType.LNGREGASONSHORE;
            SpecificType = SpecificType.LngRegasOnshore;
            // The inputs have to exist before Calculate, whose Default calls fill them by name.
            InitCapexPropertiesFromAttributes(typeof(PropertyName));
            _Bulks = new LngRegasOnshoreBulks(TechnicalOnshoreDatabase);
            // The sub-project name joins the display name and the ID; for example "Terminal" and
            // "A1" give "TerminalA1SubProject".
            subProject = new QFieldDevSubProject(DisplayName + ID + "SubProject");

            ((IQTechnicalEngine)this).Calculate();
            // The cost sheet is laid out only after the first calculation, with CreateCostValues
            // as the layout builder. AddCostCalculations then attaches its lambdas to the line
            // names that layout created.
            _CostValueHandler.ResetQCostValues(this, CreateCostValues);
            AddCostCalculations();

            subProject.SubProjectCalculated += ((IContainerComponent)this).SubProjectCalculatedHandler;
        }

        #endregion

        #region Properties

        /// <summary>The terminal's design basis from the project.</summary>
        public ILngRegasOnshoreAdapter Adapter
        {
            get { return _Adapter; }
            set { _Adapter = value; }
        }

        /// <summary>Decommissioning values of the terminal, set by its factory.</summary>
        public ICompDecommValuesAdapter DecommAdapter
        {
            get { return _DecommAdapter; }
            set { _DecommAdapter = value; }
        }

        public override ComponentLocationType ComponentLocation => ComponentLocationType.LocationTypeOnshore;

        /// <summary>
        /// Setting either flag changes which sub-components CreateConfiguration keeps or removes.
        /// The change takes effect the next time the sub-components are calculated.
        /// </summary>
        public bool FunctionLngProcessing { get => _qPropTE[PropertyName.FunctionLngProcessing].ToBoolean(); set => _qPropTE[PropertyName.FunctionLngProcessing].Parse(value); }

        public bool FunctionMarineInfrastructure { get => _qPropTE[PropertyName.FunctionMarine].ToBoolean(); set => _qPropTE[PropertyName.FunctionMarine].Parse(value); }

        /// <summary>The berth type of the marine infrastructure; 0 without one.</summary>
        public int MarineInfrastructureBerthType =>
            MarineInfrastructure == null ? 0 : ((IQTechnicalEngine)MarineInfrastructure).Properties[MarineInfrastructure.PropertyName.BerthType].ToInt();

        /// <summary>
        /// Each accessor searches the sub-project by type on every call. It returns null when the
        /// kind is not required or not yet created, which is why the readers below guard against
        /// null.
        /// </summary>
        public LngComposition LngComposition => GetSubcomponentFromType(LngRegasOnshoreSubcomponent.Composition) as LngComposition;
        public MarineInfrastructure MarineInfrastructure => GetSubcomponentFromType(LngRegasOnshoreSubcomponent.MarineInfrastructure) as MarineInfrastructure;
        public LngStorage LngStorage => GetSubcomponentFromType(LngRegasOnshoreSubcomponent.LngStorage) as LngStorage;
        public LngVapourHandling LngVapourHandling => GetSubcomponentFromType(LngRegasOnshoreSubcomponent.LngVapourHandling) as LngVapourHandling;
        public LngProcessing LngProcessing => GetSubcomponentFromType(LngRegasOnshoreSubcomponent.LngProcessing) as LngProcessing;
        public LngPumping LngPumping => GetSubcomponentFromType(LngRegasOnshoreSubcomponent.LngPumping) as LngPumping;
        public Vapourisation Vapourisation => GetSubcomponentFromType(LngRegasOnshoreSubcomponent.Vapourisation) as Vapourisation;
        public ProductStorage LiquidStorage => GetSubcomponentFromType(LngRegasOnshoreSubcomponent.LiquidsStorage) as ProductStorage;
        public ProductExport LiquidExport => GetSubcomponentFromType(LngRegasOnshoreSubcomponent.LiquidsExport) as ProductExport;
        public LngRegasOnshoreControlAndCommunications ControlAndCommunications => GetSubcomponentFromType(LngRegasOnshoreSubcomponent.ControlAndCommunications) as LngRegasOnshoreControlAndCommunications;
        public LngRegasOnshoreUtilities Utilities => GetSubcomponentFromType(LngRegasOnshoreSubcomponent.Utilities) as LngRegasOnshoreUtilities;
        public LngRegasOnshorePower Power => GetSubcomponentFromType(LngRegasOnshoreSubcomponent.Power) as LngRegasOnshorePower;
        public LngRegasOnshoreCivils Civils => GetSubcomponentFromType(LngRegasOnshoreSubcomponent.Civils) as LngRegasOnshoreCivils;

        /// <summary>
        /// Terrain is stored as an int and cast back. It drives winterisation, the labour cost per
        /// man-hour and the terrain productivity factor.
        /// </summary>
        public TerrainType Terrain => (TerrainType)_qPropTE[PropertyName.Terrain].ToInt();

        public double Elevation_m => _qPropTE[PropertyName.Elevation].ToDouble(QUnitID.Length_Metres);

        /// <summary>The LNG the terminal receives.</summary>
        public double LngFlowRate_MbblPerDay => _qPropTE[PropertyName.InletCapacityLng].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);

        /// <summary>The gas the received LNG gives when vapourised.</summary>
        public double GasSendOutRate_MMscfd => _qPropTE[PropertyName.GasEquivalent].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);

        /// <summary>
        /// These three values pass straight through from the project adapter and are not stored as
        /// inputs, so they cannot be overridden on the terminal.
        /// </summary>
        public double GasMolecularWeight => _Adapter.GasMolecularWeight;

        public double Density_API => _Adapter.DensityAPI;

        public double ExportPipelineOutletElevation_m => _Adapter.ExportPipelineOutletElevationM;

        /// <summary>
        /// Reads the tank count from the LNG storage sub-component's own inputs; 0 when there is no
        /// storage.
        /// </summary>
        public int StorageNumberOfTanks =>
            LngStorage == null ? 0 : ((IQTechnicalEngine)LngStorage).Properties[LngStorage.PropertyName.NumberOfTanks].ToInt();

        /// <summary>
        /// False both without LNG processing and when processing has no demethaniser selected.
        /// </summary>
        public bool ProcessDemethaniserSelected => LngProcessing != null && LngProcessing.DemethaniserSelected;

        /// <summary>Length of the longest gas pipeline leaving the terminal; 0 without one.</summary>
        public double GasExportPipelineLength_km => GasExportPipeline?.LengthKm() ?? 0.0;

        /// <summary>
        /// Falls back to 0, like the length, when no outbound gas pipeline with a positive length
        /// exists.
        /// </summary>
        public int GasExportPipelineMaterial => GasExportPipeline?.Material() ?? 0;

        /// <summary>The longest gas pipeline leaving the terminal, or null.</summary>
        private IComponentPipeline GasExportPipeline =>
            OutboundLinks.OfType<IComponentPipeline>()
                .Where(p => p.FlowType() == (int)PipeSize.FlowType.Gas && p.LengthKm() > 0)
                .OrderByDescending(p => p.LengthKm())
                .FirstOrDefault();

        /// <summary>The weights the utilities are sized from, read from the sub-components.</summary>
        private ILngRegasOnshoreUtilitiesAdapter Weights => new LngRegasOnshoreUtilitiesAdapter(this);

        /// <summary>
        /// Null when there is no power sub-component or it has no generation and distribution part.
        /// The UPS and battery equipment lines then weigh 0.
        /// </summary>
        private PowerUps Ups => Power?.PowerGenerationAndDistribution?.UpsSystem;

        private double PowerValue(string name)
        {
            // Every value is converted to tonnes, so callers pass only mass properties, such as
            // the generator set, distribution and emergency weights.
            PowerShared power = Power?.PowerGenerationAndDistribution;
            return power == null ? 0.0 : ((IQTechnicalEngine)power).Properties[name].ToDouble(QUnitID.Mass_Tonnes);
        }

        private double VapourisationValue(string name)
        {
            // Held as IQTechnicalEngine so the property lookup needs no cast. A missing
            // vapourisation sub-component gives 0.
            IQTechnicalEngine vapourisation = Vapourisation;
            return vapourisation == null ? 0.0 : vapourisation.Properties[name].ToDouble(QUnitID.Mass_Tonnes);
        }

        private double LiquidStorageValue(string name, QUnitID unit)
        {
            IQTechnicalEngine storage = LiquidStorage;
            // Unlike the other readers, this one also returns 0 for an unset value. A liquids
            // storage without a gasoline capacity therefore puts no volume on the gasoline storage
            // line.
            return storage == null || storage.Properties[name].IsNull ? 0.0 : storage.Properties[name].ToDouble(unit);
        }

        /// <summary>The sub-component of the given kind, or null where the terminal has none.</summary>
        public QFieldDevSubComponent GetSubcomponentFromType(LngRegasOnshoreSubcomponent subcomponentType)
        {
            Type type;
            // A kind missing from the dictionary, such as Odourisation or an alias value with no
            // entry, returns null without searching the sub-project.
            return _SubComponentTypes.TryGetValue(subcomponentType, out type) ? subProject.FindComponentByType(type) as QFieldDevSubComponent : null;
        }

        /// <summary>The steel scrapped at decommissioning: the steelwork bulk of the last cost calculation.</summary>
        public double ScrapSteelWeightTe()
        {
            // Reads the quantity held on the steelwork material line, so it reflects the last cost
            // calculation rather than the current sub-component weights.
            return GetCostValueQuantity("MatSteelwork", QUnitID.Mass_Tonnes);
        }

        #endregion

        #region Technical calculation

        /// <summary>
        /// Gas standard volume given per cubic metre of LNG per year and tonne per cubic metre of
        /// density, as vapourisation converts its capacity into gas.
        /// </summary>
        private const double LngToGasConversionFactor = 134.0;

        /// <summary>
        /// The database density in kg/m3 is divided by 1000 to give t/m3; for example, 450 kg/m3
        /// gives 0.45 t/m3.
        /// </summary>
        private static double LngDensity_tPerM3 =>
            JetDBReader.TechnicalGlobal.GetItem(DataItem.LNGDensity, QUnitID.Liquid_density_Kilograms_per_cubic_metre) / 1000.0;

        void IQTechnicalEngine.Calculate()
        {
            // Each Default supplies a value from the project adapter or a fixed setting. The
            // explicit Set calls made later in this method and its helpers overwrite values rather
            // than default them.
            _qPropTE.Default(PropertyName.Terrain, q => q.Parse((int)_Adapter.Terrain));
            _qPropTE.Default(PropertyName.Elevation, q => q.Parse(_Adapter.ElevationM, QUnitID.Length_Metres));
            _qPropTE.Default(PropertyName.ReservoirPressure, q => q.Parse(_Adapter.ReservoirPressureBara, QUnitID.Pressure_Bars_absolute));
            _qPropTE.Default(PropertyName.TemperatureAir, q => q.Parse(_Adapter.MaxMonthlyAmbientTemperature_DegC, QUnitID.Temperature_Degrees_Centigrade));
            _qPropTE.Default(PropertyName.FunctionMarine, q => q.Parse(true));
            _qPropTE.Default(PropertyName.FunctionLngProcessing, q => q.Parse(false));
            // The adapter's flow in scf/d is divided by a million to give MMscfd; for example,
            // 250,000,000 scf/d gives 250 MMscfd.
            _qPropTE.Default(PropertyName.GasEquivalent, q => q.Parse(_Adapter.GasDesignFlowScfDay / 1.0e6, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day));
            _qPropTE.Default(PropertyName.SalesGasSpec, q => q.Parse((int)SalesGasSpecification.HigherHeatingValue));
            // The sales gas specification LNG processing works to when no other is given.
            _qPropTE.Default(PropertyName.HigherHeatingValue, q => q.Parse(1100.0, QUnitID.Heating_value_standard_volume_gas_British_thermal_unit_per_standard_cubic_foot));
            _qPropTE.Default(PropertyName.WobbeNumber, q => q.Parse(1300.0, QUnitID.Heating_value_standard_volume_gas_British_thermal_unit_per_standard_cubic_foot));
            _qPropTE.Default(PropertyName.MaximumNitrogenContent, q => q.Parse(4.0));
            _qPropTE.Default(PropertyName.Winterisation_Foundations, q => q.Parse(false));
            _qPropTE.Default(PropertyName.Winterisation_Facilities, q => q.Parse(false));
            // The inlet capacity is worked out from the gas equivalent only when it is empty, so
            // an entered LNG capacity survives later calculations. GasEquivalent must already hold
            // its default when this runs.
            if (_qPropTE[PropertyName.InletCapacityLng].IsNull)
            {
                CalculateInletCapacityLng();
            }
            // Winterisation is reset from the terrain on every pass. The sub-components are
            // calculated last, so they see the terminal's inputs already settled.
            CalculateWinterisation();
            CalculatePrefabrication();
            CalculateSubComponents();
        }

        QProperties IQTechnicalEngine.Properties
        {
            get { return _qPropTE; }
            set { _qPropTE = value; }
        }

        /// <summary>
        /// Gas (MMscm/d) = LNG (m3/d) x density (t/m3) x 365.25 x 134 / 1000, the relation
        /// vapourisation uses; the LNG capacity is worked back from the gas equivalent.
        /// </summary>
        private QValueList CalculateInletCapacityLng()
        {
            double gas_MMscmd = _qPropTE[PropertyName.GasEquivalent].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_metres_per_day);
            // The same constants as CalculateGasEquivalent, applied in reverse, so converting one
            // way and back restores the starting value.
            double lng_m3d = gas_MMscmd * 1000.0 / (LngDensity_tPerM3 * 365.25 * LngToGasConversionFactor);
            // Set returns the changed value. It is wrapped in a list so Recalculate can report it
            // to its caller.
            return new QValueList(_qPropTE.Set(PropertyName.InletCapacityLng, q => q.Parse(lng_m3d, QUnitID.Liquid_volume_flow_Cubic_metres_per_day)));
        }

        private QValueList CalculateGasEquivalent()
        {
            double lng_m3d = _qPropTE[PropertyName.InletCapacityLng].ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_day);
            // The LNG volume flow is turned into a gas flow by density, days per year and the
            // conversion factor, then divided by 1000 to give MMscm/d.
            double gas_MMscmd = lng_m3d * LngDensity_tPerM3 * 365.25 * LngToGasConversionFactor / 1000.0;
            return new QValueList(_qPropTE.Set(PropertyName.GasEquivalent, q => q.Parse(gas_MMscmd, QUnitID.Gas_standard_flow_Million_standard_cubic_metres_per_day)));
        }

        /// <summary>Arctic terrain needs winterised foundations and facilities.</summary>
        private QValueList CalculateWinterisation()
        {
            // Only ArcticTundra switches winterisation on. Every other terrain switches both flags
            // off, replacing any entered value.
            bool arctic = Terrain == TerrainType.ArcticTundra;
            return new QValueList(new[]
            {
                _qPropTE.Set(PropertyName.Winterisation_Foundations, q => q.Parse(arctic)),
                _qPropTE.Set(PropertyName.Winterisation_Facilities, q => q.Parse(arctic))
            });
        }

        private QValueList CalculatePrefabrication()
        {
            return Prefabrication.Calculate(this);
        }

        /// <summary>
        /// Builds the sub-components the functions ask for, calculates them in order, then sets
        /// the send-out rate: the pumps' where the terminal pumps, else the gas equivalent.
        /// </summary>
        private QValueList CalculateSubComponents()
        {
            ((IContainerComponent)this).CreateConfiguration();
            ((QProject)subProject).CalculateAll();
            // IsSubComponentRequired always requires LNG pumping, so the gas-equivalent fallback
            // applies only when the sub-project holds no pumping sub-component.
            double sendOut_MMscfd = LngPumping == null ? GasSendOutRate_MMscfd
                : LngPumping.GasSendOutRate.ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
            return new QValueList(_qPropTE.Set(PropertyName.SendOutRate, q => q.Parse(sendOut_MMscfd, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day)));
        }

        #endregion

        #region IRecalculable Members

        public QValueList Recalculate(QValue ValueToRecalculate)
        {
            QValueList changed = new QValueList();
            // Each case returns the values it changed so the caller can pass them on. Cases that
            // break go on to the sub-component recalculation after the switch, while the
            // prefabrication and winterisation cases return early and leave the sub-components
            // untouched.
            switch (ValueToRecalculate.Name)
            {
                // Capacity and gas equivalent each update the other. The sub-components are then
                // recalculated from the pair.
                case PropertyName.InletCapacityLng:
                    changed.Append(CalculateGasEquivalent());
                    break;
                case PropertyName.GasEquivalent:
                    changed.Append(CalculateInletCapacityLng());
                    break;
                // A terrain change resets winterisation and prefabrication and then, by breaking,
                // also recalculates the sub-components.
                case PropertyName.Terrain:
                    changed.Append(CalculateWinterisation());
                    changed.Append(CalculatePrefabrication());
                    break;
                case PropertyName.Prefab_Type:
                case PropertyName.Prefab_ModulePct:
                case PropertyName.Prefab_OtherPipingSpoolsPresent:
                case PropertyName.Prefab_OtherSteelworkPresent:
                case PropertyName.Prefab_OtherPipingSpoolsPct:
                case PropertyName.Prefab_OtherSteelworkPct:
                    return CalculatePrefabrication();
                case PropertyName.Winterisation_Foundations:
                case PropertyName.Winterisation_Facilities:
                    // Plain inputs: the cost lines read them.
                    return changed;
            }
            // Every other input feeds the sub-components.
            changed.Append(CalculateSubComponents());
            return changed;
        }

        #endregion

        #region IContainerComponent Members

        void IContainerComponent.SubProjectCalculatedHandler(QFieldDevComponent[] subComponents)
        {
        }

        /// <summary>
        /// Marine infrastructure comes with the marine function, LNG processing and the liquids
        /// it yields with the processing function. Odourisation has no sub-component class.
        /// </summary>
        private bool IsSubComponentRequired(LngRegasOnshoreSubcomponent type)
        {
            switch (type)
            {
                case LngRegasOnshoreSubcomponent.MarineInfrastructure:
                    return FunctionMarineInfrastructure;
                case LngRegasOnshoreSubcomponent.LngProcessing:
                case LngRegasOnshoreSubcomponent.LiquidsStorage:
                case LngRegasOnshoreSubcomponent.LiquidsExport:
                    return FunctionLngProcessing;
                default:
                    // Every other kind is required as long as it has a type. Composition, LNG
                    // storage, vapour handling, pumping, vapourisation, control and
                    // communications, utilities, power and civils are therefore always present.
                    return _SubComponentTypes.ContainsKey(type);
            }
        }

        /// <summary>
        /// Creates the required sub-components that do not exist yet, removes those no longer
        /// required, and links the rest in enum order.
        /// </summary>
        void IContainerComponent.CreateConfiguration()
        {
            // Tracks the last kept sub-component, so the chain skips kinds that are not required;
            // without marine infrastructure, for example, Composition links straight to LNG
            // storage.
            QFieldDevSubComponent previous = null;
            // All links are broken first and the chain is rebuilt from scratch, so a removed kind
            // leaves no link behind.
            subProject.BreakLinks();

            // Sorting by the numeric value fixes the link and calculation order independently of
            // the dictionary's key order.
            foreach (LngRegasOnshoreSubcomponent type in _SubComponentTypes.Keys.OrderBy(t => (int)t))
            {
                QFieldDevSubComponent current = GetSubcomponentFromType(type);
                if (!IsSubComponentRequired(type))
                {
                    if (current != null)
                    {
                        (subProject as QProject).RemoveComponent(current);
                    }
                    continue;
                }

                if (current == null)
                {
                    // A new sub-component is named from _SubComponentNames. For utilities this is
                    // also the cost line name that GetSubComponent searches by.
                    current = ((IContainerComponent)this).CreateSubComponent((int)type, _SubComponentNames[type]);
                    (subProject as QProject).AddComponent(current);
                }

                if (previous != null)
                {
                    (subProject as QProject).CreateLink(previous, current);
                }
                previous = current;
            }
        }

        QFieldDevSubComponent IContainerComponent.CreateSubComponent(int subComponentType, string name)
        {
            // Kinds without a type, Odourisation included, yield null. CreateConfiguration never
            // passes one, because it iterates the dictionary keys.
            if (!_SubComponentTypes.ContainsKey((LngRegasOnshoreSubcomponent)subComponentType))
            {
                return null;
            }

            QFieldDevSubComponent subComponent;
            switch ((LngRegasOnshoreSubcomponent)subComponentType)
            {
                // Each sub-component is given an adapter built on this terminal, through which it
                // reads the terminal's inputs and the sub-components before it.
                case LngRegasOnshoreSubcomponent.Composition:
                    subComponent = new LngComposition(name, new LngRegasOnshoreLngCompositionAdapter(this));
                    break;
                case LngRegasOnshoreSubcomponent.MarineInfrastructure:
                    subComponent = new MarineInfrastructure(name, new LngRegasOnshoreMarineInfrastructureAdapter(this));
                    break;
                case LngRegasOnshoreSubcomponent.LngStorage:
                    subComponent = new LngStorage(name, new LngRegasOnshoreLngStorageAdapter(this));
                    break;
                case LngRegasOnshoreSubcomponent.LngVapourHandling:
                    subComponent = new LngVapourHandling(name, new LngRegasOnshoreVapourHandlingAdapter(this));
                    break;
                case LngRegasOnshoreSubcomponent.LngProcessing:
                    subComponent = new LngProcessing(name, new LngRegasOnshoreLngProcessingAdapter(this));
                    break;
                case LngRegasOnshoreSubcomponent.LngPumping:
                    subComponent = new LngPumping(name, new LngRegasOnshoreLngPumpingAdapter(this));
                    break;
                case LngRegasOnshoreSubcomponent.Vapourisation:
                    subComponent = new Vapourisation(name, new LngRegasOnshoreVapourisationAdapter(this));
                    break;
                case LngRegasOnshoreSubcomponent.LiquidsStorage:
                    subComponent = new ProductStorage(name, new LngRegasOnshoreLiquidStorageAdapter(this));
                    break;
                case LngRegasOnshoreSubcomponent.LiquidsExport:
                    subComponent = new ProductExport(name, new LngRegasOnshoreLiquidExportAdapter(this));
                    break;
                case LngRegasOnshoreSubcomponent.ControlAndCommunications:
                    subComponent = new LngRegasOnshoreControlAndCommunications(name, new LngRegasOnshoreControlAndCommunicationsAdapter(this));
                    break;
                case LngRegasOnshoreSubcomponent.Utilities:
                    subComponent = new LngRegasOnshoreUtilities(name, new LngRegasOnshoreUtilitiesAdapter(this));
                    break;
                case LngRegasOnshoreSubcomponent.Power:
                    subComponent = new LngRegasOnshorePower(name, new LngRegasOnshorePowerAdapter(this));
                    break;
                // Civils is the only kind that reaches the default, because the dictionary check
                // above turns away the rest.
                default:
                    subComponent = new LngRegasOnshoreCivils(name, new LngRegasOnshoreCivilsAdapter(this));
                    break;
            }

            // The numeric kind is stored on the sub-component as its sub-type.
            subComponent.SubComponentSubType = subComponentType;
            return subComponent;
        }

        void IContainerComponent.RemoveInvalidSubComponentProxies()
        {
            // The terminal always shows its whole configuration: no proxies to remove.
        }

        QFieldDevSubComponent ISubComponentCostSheetHost.GetSubComponent(string lineItemName, out string missingMessage)
        {
            // The message is always left empty. The cost line name is used directly as the
            // sub-component name, so the "Process utilities" line finds the utilities
            // sub-component created under that name.
            missingMessage = "";
            return SubProject.FindSubComponentByName(lineItemName);
        }

        #endregion

        #region Cost sheet

        /// <summary>
        /// Equipment weighed from the sub-components (and the utilities' own cost), the bulk
        /// materials weighed from the equipment, their prefabrication and site construction, the
        /// design and project management hours, and the contingency.
        /// </summary>
        private void CreateCostValues()
        {
            // The equipment, materials, prefabrication, construction and design groups all sit
            // under the one subtotal that AddSubTotalAndContingency pairs with the contingency
            // line.
            QCostValue subTotal = _qcvalRoot.AddSubTotalAndContingency();

            QCostValue equipment = subTotal.AddLineItem("Equipment", "Equipment", QCostValue.QCostValueType.GroupTotal);
            foreach (var line in _Equipment)
            {
                // Tank lines take the liquid volume category so their quantities are shown and
                // converted in volume units. AddCostCalculations picks the matching base unit.
                QUnitCategoryID category = _TankLines.Contains(line.Name) ? QUnitCategoryID.LiquidVolume : QUnitCategoryID.MassLarge;
                CostValueIndexedListAdd(equipment.AddLineItem(line.Name, line.Text, QCostValue.QCostValueType.UnitRateQuantity, category));
            }
            string utilities = _SubComponentNames[LngRegasOnshoreSubcomponent.Utilities];
            // This line's type takes its quantity and cost from a sub-component, which
            // GetSubComponent finds under this same name.
            CostValueIndexedListAdd(equipment.AddLineItem(utilities, utilities, QCostValue.QCostValueType.QuantityAndCostOnlySubComponent, QUnitCategoryID.MassLarge));

            QCostValue materials = subTotal.AddLineItem("Materials", "Materials", QCostValue.QCostValueType.GroupTotal);
            QCostValue prefabrication = subTotal.AddLineItem("Prefabrication", "Prefabrication", QCostValue.QCostValueType.GroupTotal);
            QCostValue construction = subTotal.AddLineItem("Construction", "Construction", QCostValue.QCostValueType.GroupTotal);
            // Equipment prefabrication and installation are single lines over the total weighed
            // equipment, while tank installation is a volume line.
            CostValueIndexedListAdd(prefabrication.AddLineItem("PfbEquip", "Equipment", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge));
            CostValueIndexedListAdd(construction.AddLineItem("ConstrEquipInstallation", "Equipment installation", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge));
            CostValueIndexedListAdd(construction.AddLineItem("ConstrTankInstallation", "Tank installation", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.LiquidVolume));
            // Each bulk adds one line to each of the three groups. The names in _Bulk are what tie
            // its material, prefabrication and construction lines together.
            foreach (var bulk in _Bulk)
            {
                CostValueIndexedListAdd(materials.AddLineItem(bulk.Name, bulk.Text, QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge));
                CostValueIndexedListAdd(prefabrication.AddLineItem(bulk.Prefab, bulk.Text, QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge));
                CostValueIndexedListAdd(construction.AddLineItem(bulk.Construction, bulk.Text, QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge));
            }

            // Both lines are man-hour lines inside their own group.
            subTotal.AddGroup("DesignProjMan", "Design & project management",
                ("Design", "Design", QUnitCategoryID.ManHours),
                ("ProjMan", "Project management", QUnitCategoryID.ManHours));
        }

        /// <summary>Registers how each cost line is quantified and rated.</summary>
        private void AddCostCalculations()
        {
            foreach (var line in _Equipment)
            {
                // The quantity function runs at cost time against the terminal's current
                // sub-components. Its result is then converted from tonnes, or cubic metres for
                // tanks, to the unit the sheet asks for.
                var quantity = line.Quantity;
                QUnitCategoryID category = _TankLines.Contains(line.Name) ? QUnitCategoryID.LiquidVolume : QUnitCategoryID.MassLarge;
                // The base unit has to pair with the category chosen for the same line in
                // CreateCostValues, since the conversion goes from the base unit within that
                // category.
                QUnitID baseUnit = _TankLines.Contains(line.Name) ? QUnitID.Liquid_volume_Cubic_metre : QUnitID.Mass_Tonnes;
                _CostValueHandler.AddCostQuantityCalculations(line.Name, a => CoreUnitDatabase.Convert(category, baseUnit, a.RequiredUnit, quantity(this)));
                // The regional equipment rates are entered on the cost sheet.
                _CostValueHandler.AddCostUnitRateCalculations(line.Name, a => 0.0);
            }

            foreach (var bulk in _Bulk)
            {
                BulkType type = bulk.Bulk;
                DataItem rate = bulk.Rate;
                // _Bulks recomputes the bulk weight for the line's type from the terminal as it
                // stands, then converts it from tonnes.
                _CostValueHandler.AddCostQuantityCalculations(bulk.Name, a => Tonnes(a.RequiredUnit, _Bulks.CalculateBulks(this, type)));
                // Material rates come from the onshore cost database in the unit the sheet
                // requests.
                _CostValueHandler.AddCostUnitRateCalculations(bulk.Name, a => CostOnshoreDatabase.GetItem(rate, a.RequiredUnit));
            }

            // Prefabricated share of each bulk: the steelwork and piping spool percentages where
            // they are prefabricated, the module percentage of everything in a module build.
            AddManHourLine("PfbEquip", a => Tonnes(a.RequiredUnit, EquipmentWeight_te * PrefabPct(null)), DataItem.PrefabricationLabourRatePerManHourEquipment);
            // Equipment installation takes the whole equipment weight whatever the prefabricated
            // share, while PfbEquip above uses PrefabPct(null), which is nonzero only in a module
            // build.
            AddManHourLine("ConstrEquipInstallation", a => Tonnes(a.RequiredUnit, EquipmentWeight_te), DataItem.ConstructionLabourUnitRateEquipInstallation);
            // Tank installation is quantified by the LNG storage volume in cubic metres, converted
            // to the requested volume unit.
            AddManHourLine("ConstrTankInstallation", a => CoreUnitDatabase.Convert(QUnitCategoryID.LiquidVolume, QUnitID.Liquid_volume_Cubic_metre, a.RequiredUnit, Weights.LngStorageVol_m3),
                DataItem.ConstructionLabourUnitRateTankInstallation);
            foreach (var bulk in _Bulk)
            {
                string name = bulk.Name;
                BulkType type = bulk.Bulk;
                // Prefabrication and construction split each bulk's material tonnage between them.
                // For example, 200 t of steelwork at 30% prefabricated gives 60 t to PfbSteel and
                // 140 t to ConstrSteel. Both read the material line's stored quantity, not a fresh
                // bulk estimate.
                AddManHourLine(bulk.Prefab, a => Tonnes(a.RequiredUnit, GetCostValueQuantity(name, QUnitID.Mass_Tonnes) * PrefabPct(type)), bulk.PrefabRate);
                AddManHourLine(bulk.Construction, a => Tonnes(a.RequiredUnit, GetCostValueQuantity(name, QUnitID.Mass_Tonnes) * (1.0 - PrefabPct(type))), bulk.ConstructionRate);
            }

            // The design and project management quantities are registered as 0. Only their hourly
            // rates come from the onshore database.
            _CostValueHandler.AddCostQuantityCalculations("Design", a => 0.0);
            _CostValueHandler.AddCostUnitRateCalculations("Design", a => CostOnshoreDatabase.GetItem(DataItem.DesignUnitRate, QUnitID.Man_time_Man_hours));
            _CostValueHandler.AddCostQuantityCalculations("ProjMan", a => 0.0);
            _CostValueHandler.AddCostUnitRateCalculations("ProjMan", a => CostOnshoreDatabase.GetItem(DataItem.ProjectManagementUnitRate, QUnitID.Man_time_Man_hours));
            // The contingency percentage comes from the project contingency settings evaluated
            // against the onshore cost database.
            _CostValueHandler.AddCostPercentageCalculations(StructureCostSheet.Contingency, a => ProjectContingency().Calculate(CostOnshoreDatabase, CostDataItems.Contingency));
        }

        /// <summary>
        /// A line costed by the hour: man-hours per unit (GetManHoursPerUnit) times the labour
        /// rate per man-hour in the terminal's terrain.
        /// </summary>
        private void AddManHourLine(string name, CostValueHandler.CostCalculation quantity, DataItem labourRate)
        {
            // Unit rate is man-hours per unit times the labour cost per man-hour. For example, 20
            // man-hours per tonne at 50 per man-hour gives 1,000 per tonne.
            _CostValueHandler.AddCostQuantityCalculations(name, quantity);
            _CostValueHandler.AddCostUnitRateCalculations(name, a =>
                GetManHoursPerUnit(name, a.RequiredUnit) * ((IComponentHasManHoursSubCostSheetsOnshore)this).CalculateUnitRatePerManHour(name, labourRate));
        }

        private static double Tonnes(QUnitID unit, double tonnes)
        {
            // A dimensionless request returns the tonnes unchanged; any other unit is converted
            // from tonnes within the large-mass category.
            return unit == QUnitID.Dimensionless_Dimensionless ? tonnes : CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, unit, tonnes);
        }

        /// <summary>Weighed equipment of the last cost calculation (the tank lines are volumes).</summary>
        private double EquipmentWeight_te =>
            _Equipment.Where(l => !_TankLines.Contains(l.Name)).Sum(l => GetCostValueQuantity(l.Name, QUnitID.Mass_Tonnes));

        /// <summary>
        /// The prefabricated fraction of a bulk (null: the equipment): the module percentage in a
        /// module build, else the steelwork or spool percentage for steelwork and piping.
        /// </summary>
        private double PrefabPct(BulkType? bulk)
        {
            IPrefabricatedComponent prefab = this;
            // A module build overrides everything else: the module percentage applies alike to
            // every bulk and to the equipment.
            if ((PrefabricationType)prefab.PrefabType.ToInt() == PrefabricationType.Module)
            {
                // Percentages are stored as whole numbers, so 40 gives 0.4; an unset value gives
                // 0.
                return prefab.ModulePct.IsNull ? 0.0 : prefab.ModulePct.ToDouble() / 100.0;
            }
            switch (bulk)
            {
                case BulkType.Steelwork:
                    return prefab.SteelworkPct.IsNull ? 0.0 : prefab.SteelworkPct.ToDouble() / 100.0;
                case BulkType.Piping:
                // Cryogenic piping shares the spool percentage with ordinary piping.
                case BulkType.PipingCryo:
                    return prefab.PipingSpoolsPct.IsNull ? 0.0 : prefab.PipingSpoolsPct.ToDouble() / 100.0;
                // Outside a module build, electrical, instruments, others and the equipment (null)
                // are not prefabricated.
                default:
                    return 0.0;
            }
        }

        #endregion

        #region IQCostEngine Members

        void IQCostEngine.Calculate()
        {
            // Runs every lambda registered in AddCostCalculations against the sheet built in
            // CreateCostValues.
            _CostValueHandler.CostComponent();
        }

        QCostValue IQCostEngine.RootCostValue
        {
            get { return _qcvalRoot; }
            set { _qcvalRoot = value; }
        }

        IDictionary<SummaryCostType, CostSummaryInfo> IQCostEngine.CapexCostSummary => CapexCostSummary;

        #endregion

        #region IQDecommDefaultCostEngine Members

        void IQDecommDefaultCostEngine.Calculate()
        {
            // The engine is created once, but its adapter is reassigned on every call, so a
            // DecommAdapter replaced after the first calculation is still used.
            if (_DefaultDecommEngine == null)
            {
                // Onshore: nothing is fabricated or installed offshore.
                _DefaultDecommEngine = new Decommission(Name, true, true, true, false, false, true, true);
            }
            _DefaultDecommEngine.Adapter = _DecommAdapter;
            _DefaultDecommEngine.CostEngineCalculate();
        }

        QCostValue IQDecommDefaultCostEngine.RootCostValue
        {
            // Null until the first decommissioning calculation has created the engine.
            get { return _DefaultDecommEngine?.DecommCosts; }
            set { _DefaultDecommEngine.DecommCosts = value; }
        }

        IDictionary<SummaryCostType, CostSummaryInfo> IQDecommDefaultCostEngine.DecomCostSummary => DecomCostSummary;

        #endregion

        #region IOnshoreComponent, IPrefabricatedComponent and man-hour Members

        /// <summary>
        /// Both totals sum quantity times hours per unit over their group's lines, so they reflect
        /// the last cost calculation.
        /// </summary>
        double IOnshoreComponent.Prefab_Manhours => ManHours("Pfb");

        double IOnshoreComponent.Construction_Manhours => ManHours("Constr");

        /// <summary>Hours of the cost lines whose names start so: quantity times hours per unit.</summary>
        private double ManHours(string prefix)
        {
            // The "Pfb" prefix searches the Prefabrication group and any other prefix searches
            // Construction. Lines without a quantity unit add nothing.
            return _qcvalRoot.ReturnQCostValue(prefix == "Pfb" ? "Prefabrication" : "Construction").LineItems.Values.Cast<QCostValue>()
                .Where(c => c.Name.StartsWith(prefix) && c.QuantityUnit != null)
                .Sum(c => c.ToDoubleQuantity(c.QuantityUnit.ID) * GetManHoursPerUnit(c.Name, c.QuantityUnit.ID));
        }

        /// <summary>
        /// These members map IPrefabricatedComponent onto the terminal's own Prefab inputs.
        /// PrefabPct, and any code handed the terminal through that interface, therefore see the
        /// same values.
        /// </summary>
        QValue IPrefabricatedComponent.PipingSpoolsPct => _qPropTE[PropertyName.Prefab_OtherPipingSpoolsPct];
        QValue IPrefabricatedComponent.SteelworkPresent => _qPropTE[PropertyName.Prefab_OtherSteelworkPresent];
        QValue IPrefabricatedComponent.PipingSpoolsPresent => _qPropTE[PropertyName.Prefab_OtherPipingSpoolsPresent];
        QValue IPrefabricatedComponent.PrefabType => _qPropTE[PropertyName.Prefab_Type];
        QValue IPrefabricatedComponent.SteelworkPct => _qPropTE[PropertyName.Prefab_OtherSteelworkPct];
        QValue IPrefabricatedComponent.ModulePct => _qPropTE[PropertyName.Prefab_ModulePct];

        /// <summary>
        /// No fabrication sheet: the terminal's man-hours fall under prefabrication and site
        /// construction only.
        /// </summary>
        bool IComponentHasManHoursSubCostSheetsGeneral.Fabrication => false;
        bool IComponentHasManHoursSubCostSheetsGeneral.Prefabrication => true;
        bool IComponentHasManHoursSubCostSheetsGeneral.Construction => true;

        double IComponentHasManHoursSubCostSheetsGeneral.CalculateUnitRate(string costValueName)
        {
            return ManHoursCostBreakdownCommon.CalculateUnitRate(_qcvalRoot.ReturnQCostValue(costValueName));
        }

        double IComponentHasManHoursSubCostSheetsGeneral.CalculateManHoursPerUnit(string costValueName, DataItem TimePerUnit, QUnitID qunid, int manHoursPerUnitType)
        {
            var type = (ManHoursCostBreakdownCommon.ManHoursPerUnitType)manHoursPerUnitType;
            // The int from the interface is cast to the shared man-hours-per-unit enum before the
            // database lookup.
            return ManHoursCostBreakdownCommon.CalculateManHoursPerUnit(CostOnshoreDatabase, _qcvalRoot.ReturnQCostValue(costValueName), TimePerUnit, qunid, type);
        }

        double IComponentHasManHoursSubCostSheetsOnshore.CalculateUnitRatePerManHour(string costValueName, DataItem CostDataItem)
        {
            // The labour cost per man-hour depends on terrain, so a terrain change alters the rate
            // of every man-hour line.
            return ManHoursCostBreakdownOnshore.CalculateUnitRatePerManHour(CostOnshoreDatabase, Terrain, _qcvalRoot.ReturnQCostValue(costValueName), CostDataItem);
        }

        /// <summary>
        /// The station civils rate works from the station's own areas; the terminal's civils are
        /// costed by its civils sub-component.
        /// </summary>
        double IComponentHasManHoursSubCostSheetsOnshore.CalculateCivilsUnitRatePerManHour()
        {
            return 0;
        }

        /// <summary>
        /// Man-hours per unit of a construction line, scaled by the terrain productivity factor
        /// where asked and by the winter gravel base factor for increased foundations.
        /// </summary>
        double IComponentHasManHoursSubCostSheetsOnshore.CalculateConstructionManHoursPerUnit(string costValueName, DataItem TimePerUnit, QUnitID qunid, int manHoursPerUnitType,
            bool applyProductivityFactor, bool sitePreparation, bool increasedFoundation, DataItem WinterGravelBaseFactor)
        {
            QCostValue costValue = _qcvalRoot.ReturnQCostValue(costValueName);
            double manHours = ((IComponentHasManHoursSubCostSheetsGeneral)this).CalculateManHoursPerUnit(costValueName, TimePerUnit, qunid, manHoursPerUnitType);
            // The factors multiply: for example, 10 man-hours per unit with a terrain factor of
            // 1.2 and a gravel base factor of 1.5 gives 18.
            if (applyProductivityFactor)
            {
                manHours *= ManHoursCostBreakdownOnshore.CalculateProductivityTerrainFactor(CostOnshoreDatabase, costValue, Terrain, sitePreparation);
            }
            if (increasedFoundation)
            {
                manHours *= CostOnshoreDatabase.GetItem(WinterGravelBaseFactor);
            }
            return manHours;
        }

        #endregion

        #region IComponentLngRegasOnshore Members

        QFieldDevComponent IComponentLngRegasOnshore.GasExport => GasExportPipeline as QFieldDevComponent;

        /// <summary>
        /// NGL, LPG and gasoline rates exist only with LNG processing; without it, all three are 0.
        /// </summary>
        double IComponentLngRegasOnshore.ExportRateNgl_Mbbld => LngProcessing == null ? 0.0 : LngProcessing.NglFlowrateMbblPerDay;

        double IComponentLngRegasOnshore.ExportRateLpg_Mbbld => LngProcessing == null ? 0.0 : LngProcessing.LpgFlowrateMbblPerDay;

        double IComponentLngRegasOnshore.ExportRateGasoline_Mbbld => LngProcessing == null ? 0.0 : LngProcessing.GasolineFlowrateMbblPerDay;

        /// <summary>The stabilised condensate of the terminal is its gasoline.</summary>
        double IComponentLngRegasOnshore.ExportRateCondensate_Mbbld => ((IComponentLngRegasOnshore)this).ExportRateGasoline_Mbbld;

        /// <summary>The power demand met by generators burning the send-out gas; 0 where power is only distributed.</summary>
        double IComponentLngRegasOnshore.ExportGasFueledPower_MW =>
            ((IComponentPowerGenAndDist)this).PowerGenerationAndDistribution() == PowerGenerationType.DistributionOnly ? 0.0
                : ((IQTechnicalEngine)Power).Properties[LngRegasOnshorePower.PropertyName.RequirementTotalDemand].ToDouble(QUnitID.Mechanical_power_Megawatts);

        /// <summary>
        /// Thousand barrels per day times 365.25 days, divided by 1000, gives million barrels per
        /// year; for example, 100 Mbbl/d gives 36.525 MMbbl a year.
        /// </summary>
        double IComponentLngRegasOnshore.LngCapacityMMbblPerYear => LngFlowRate_MbblPerDay * 365.25 / 1000.0;

        /// <summary>
        /// Reports the stored SendOutRate from the last sub-component calculation, which differs
        /// from the gas equivalent whenever pumping sets it.
        /// </summary>
        double IComponentLngRegasOnshore.GasSendOutRate_MMscfd => _qPropTE[PropertyName.SendOutRate].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);

        // The terminal has no manning model: its staff are costed in opex.
        int IComponentLngRegasOnshore.OperatingCrew => 0;

        int IComponentLngRegasOnshore.MaintenanceCrew => 0;

        PowerGenerationType IComponentPowerGenAndDist.PowerGenerationAndDistribution()
        {
            // Without a power sub-component the terminal counts as distribution only. The
            // gas-fuelled power is then 0 without Power ever being read.
            if (Power == null)
            {
                return PowerGenerationType.DistributionOnly;
            }
            return (PowerGenerationType)((IQTechnicalEngine)Power).Properties[LngRegasOnshorePower.PropertyName.PowerGenerationType].ToInt();
        }

        /// <summary>
        /// The terminal requires only its own regasification licence.
        /// </summary>
        LicenceType[] ILicensedComponent.LicencesRequired => new[] { LicenceType.LngRegasOnshore };

        #endregion

        #region Metrics

        /// <summary>Cost per tonne of dry weight and per MMscfd of send-out.</summary>
        internal MetricsSection GetMetrics(ComponentMetricsSectionArgs args)
        {
            double capex = System.Convert.ToDouble(_qcvalRoot.CostValue);
            // Dry weight is the weighed equipment plus all six bulk material lines, both from the
            // last cost calculation. Tank volumes are left out because they are not weights.
            double weight_te = EquipmentWeight_te + _Bulk.Sum(b => GetCostValueQuantity(b.Name, QUnitID.Mass_Tonnes));
            double sendOut = ((IComponentLngRegasOnshore)this).GasSendOutRate_MMscfd;

            var section = new MetricsSection(Alias);
            // A zero weight or send-out gives 0 instead of dividing. For example, a capex of 500
            // million over 250 MMscfd gives 2 million per MMscfd.
            section.AddMetricsItem(new MetricsItem("CostPerTonne", "Cost/tonne", weight_te > 0 ? capex / weight_te : 0.0,
                args.CurrencySymbol + "/te", "Total cost / total dry weight"));
            section.AddMetricsItem(new MetricsItem("CostPerSendOut", "Cost/MMscfd", sendOut > 0 ? capex / sendOut : 0.0,
                args.CurrencySymbol + "/MMscfd", "Total cost / gas send-out rate"));
            return section;
        }

        #endregion
    }
}
