/*
 * Models an onshore drilling campaign as a component whose wells are DrillingPerWellOnshore
 * objects in its subproject. The technical Calculate fills unlocked inputs from the project's
 * production profile and from the other development drillings, fills default curves, flows and
 * pump type, and rebuilds the wells in a fixed order unless the profile is protected; it then
 * calculates each well. The cost Calculate counts quantities from those wells and walks the cost
 * tree built at construction. Unit rates come from the onshore cost database, and percentage lines
 * apply to named lines. Wells must be built and calculated before costing, because depths and rig
 * days come from them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component.Metrics;
using RalnoTo.Questor.Domain.Factory;
using RalnoTo.Questor.Domain.Project;
using ProductionProfileProperties = RalnoTo.Questor.Domain.Component.ProductionProfile.PropertyName;
using DrillingOnshorePumpType = RalnoTo.Questor.Domain.Component.ProductionProfile.DrillingOnshorePumpType;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Onshore drilling: the wells of a land campaign (production, host and multilateral,
    /// injection, disposal, exploration/appraisal) as DrillingPerWellOnshore sub-components, drilled
    /// and completed by rig classes A to E. Its cost sheet prices the well equipment, the casing and
    /// tubing materials, the rig days per class and the well services.
    /// </summary>
    public partial class DrillingOnshore : QFieldDevComponent, IQTechnicalEngine, IQCostEngine, IScheduleComponent, IComponentOnshoreDrilling
    {
        #region Property names

        public static partial class PropertyName
        {
            /// <summary>
            /// This value drives the whole campaign: Exploration or Appraisal makes it an
            /// exploration campaign, and for development the lift type selects pump handling and
            /// the ByLift figures.
            /// </summary>
            [QValueDefinition("ProductionWellType2", "Production well type", typeof(DrillingOnshoreProductionType))]
            public const string ProductionWellType2 = "ProductionWellType2";
            [QValueDefinition("RigClassType", "Rig class", typeof(DrillingOnshoreRigClass))]
            public const string RigClassType = "RigClassType";
            [QValueDefinition("WellProfile", "Well geometry", typeof(DrillingProfileType))]
            public const string WellProfile = "WellProfile";
            [QValueDefinition("PumpType", "Pump type", typeof(DrillingOnshorePumpType), 85, 95, 105)]
            public const string PumpType = "PumpType";
            [QValueDefinition("ProtectedDrillingProfile", "Protect drilling profile", QValueType.Boolean)]
            public const string ProtectedDrillingProfile = "ProtectedDrillingProfile";
            [QValueDefinition("ReservoirDepth", "Reservoir depth", QValueType.Real, QUnitCategoryID.LengthMedium)]
            public const string ReservoirDepth = "ReservoirDepth";
            [QValueDefinition("ReservoirPressure", "Reservoir pressure", QValueType.Real, QUnitCategoryID.Pressure)]
            public const string ReservoirPressure = "ReservoirPressure";
            [QValueDefinition("ReservoirTemperature", "Reservoir temperature", QValueType.Real, QUnitCategoryID.Temperature)]
            public const string ReservoirTemperature = "ReservoirTemperature";
            [QValueDefinition("LongestStepout", "Longest stepout", QValueType.Real, QUnitCategoryID.LengthMedium)]
            public const string LongestStepout = "LongestStepout";
            /// <summary>
            /// Entered in degrees per 30 m; LoadDefaults fills 3 when it is blank.
            /// </summary>
            [QValueDefinition("BuildRate", "Build rate (deg/30 m)", QValueType.Real)]
            public const string BuildRate = "BuildRate";
            [QValueDefinition("AcidGas", "Acid gas", QValueType.Boolean)]
            public const string AcidGas = "AcidGas";
            [QValueDefinition("TubingMaterial", "Tubing material", typeof(TubingMaterialType))]
            public const string TubingMaterial = "TubingMaterial";
            [QValueDefinition("SteamInjection", "Steam injection", QValueType.Boolean)]
            public const string SteamInjection = "SteamInjection";
            [QValueDefinition("PowerPerPump", "Power per pump", QValueType.Real, QUnitCategoryID.PowerLarge)]
            public const string PowerPerPump = "PowerPerPump";
            [QValueDefinition("Winterisation", "Winterisation", QValueType.Boolean)]
            public const string Winterisation = "Winterisation";
            [QValueDefinition("WinterisationFactor", "Winterisation factor", QValueType.Real)]
            public const string WinterisationFactor = "WinterisationFactor";
            /// <summary>
            /// The well counts are read through Count, which turns a negative entry into 0.
            /// </summary>
            [QValueDefinition("ProductionWells", "Production wells", QValueType.Integer)]
            public const string ProductionWells = "ProductionWells";
            [QValueDefinition("MultiLateralsPerHost", "Multilaterals per host", QValueType.Integer)]
            public const string MultiLateralsPerHost = "MultiLateralsPerHost";
            [QValueDefinition("WIWells", "Water injection wells", QValueType.Integer)]
            public const string WIWells = "WIWells";
            [QValueDefinition("GIWells", "Gas injection wells", QValueType.Integer)]
            public const string GIWells = "GIWells";
            [QValueDefinition("Disposal", "Disposal wells", QValueType.Integer)]
            public const string Disposal = "Disposal";
            [QValueDefinition("ExplorationAppraisalWells", "Exploration / appraisal wells", QValueType.Integer)]
            public const string ExplorationAppraisalWells = "ExplorationAppraisalWells";
            [QValueDefinition("HostWells", "Host wells", QValueType.Integer)]
            public const string HostWells = "HostWells";
            /// <summary>
            /// BuildWells writes this with every planned well, multilaterals included.
            /// </summary>
            [QValueDefinition("AllWells", "All wells", QValueType.Integer)]
            public const string AllWells = "AllWells";
            [QValueDefinition("Tranches", "Tranches", QValueType.Integer)]
            public const string Tranches = "Tranches";
            [QValueDefinition("MainProduct", "Main product is oil", QValueType.Boolean)]
            public const string MainProduct = "MainProduct";
            [QValueDefinition("ProductionFlow", "Oil production", QValueType.Real, QUnitCategoryID.LiquidVolumeFlow)]
            public const string ProductionFlow = "ProductionFlow";
            [QValueDefinition("GasProductionFlow", "Gas production", QValueType.Real, QUnitCategoryID.GasStandardFlow)]
            public const string GasProductionFlow = "GasProductionFlow";
            [QValueDefinition("WIFlow", "Water injection", QValueType.Real, QUnitCategoryID.LiquidVolumeFlow)]
            public const string WIFlow = "WIFlow";
            [QValueDefinition("GIFlow", "Gas injection", QValueType.Real, QUnitCategoryID.GasStandardFlow)]
            public const string GIFlow = "GIFlow";

            // Days-versus-depth curves (and the learning curve), one array per DrillingOnshoreCurveType,
            // named as DrillingCurveAdjustmentProperties gives them.
            [QValueDefinition("ClassAVerticalDrillingArray", "Class A vertical drilling curve", QValueType.Real | QValueType.Array)] public const string ClassAVerticalDrillingArray = "ClassAVerticalDrillingArray";
            [QValueDefinition("ClassAVerticalCompletionArray", "Class A vertical completion curve", QValueType.Real | QValueType.Array)] public const string ClassAVerticalCompletionArray = "ClassAVerticalCompletionArray";
            [QValueDefinition("ClassADeviatedDrillingArray", "Class A deviated drilling curve", QValueType.Real | QValueType.Array)] public const string ClassADeviatedDrillingArray = "ClassADeviatedDrillingArray";
            [QValueDefinition("ClassADeviatedCompletionArray", "Class A deviated completion curve", QValueType.Real | QValueType.Array)] public const string ClassADeviatedCompletionArray = "ClassADeviatedCompletionArray";
            [QValueDefinition("ClassAHorizontalDrillingArray", "Class A horizontal drilling curve", QValueType.Real | QValueType.Array)] public const string ClassAHorizontalDrillingArray = "ClassAHorizontalDrillingArray";
            [QValueDefinition("ClassAHorizontalCompletionArray", "Class A horizontal completion curve", QValueType.Real | QValueType.Array)] public const string ClassAHorizontalCompletionArray = "ClassAHorizontalCompletionArray";
            [QValueDefinition("ClassBVerticalDrillingArray", "Class B vertical drilling curve", QValueType.Real | QValueType.Array)] public const string ClassBVerticalDrillingArray = "ClassBVerticalDrillingArray";
            [QValueDefinition("ClassBVerticalCompletionArray", "Class B vertical completion curve", QValueType.Real | QValueType.Array)] public const string ClassBVerticalCompletionArray = "ClassBVerticalCompletionArray";
            [QValueDefinition("ClassBDeviatedDrillingArray", "Class B deviated drilling curve", QValueType.Real | QValueType.Array)] public const string ClassBDeviatedDrillingArray = "ClassBDeviatedDrillingArray";
            [QValueDefinition("ClassBDeviatedCompletionArray", "Class B deviated completion curve", QValueType.Real | QValueType.Array)] public const string ClassBDeviatedCompletionArray = "ClassBDeviatedCompletionArray";
            [QValueDefinition("ClassBHorizontalDrillingArray", "Class B horizontal drilling curve", QValueType.Real | QValueType.Array)] public const string ClassBHorizontalDrillingArray = "ClassBHorizontalDrillingArray";
            [QValueDefinition("ClassBHorizontalCompletionArray", "Class B horizontal completion curve", QValueType.Real | QValueType.Array)] public const string ClassBHorizontalCompletionArray = "ClassBHorizontalCompletionArray";
            [QValueDefinition("ClassCVerticalDrillingArray", "Class C vertical drilling curve", QValueType.Real | QValueType.Array)] public const string ClassCVerticalDrillingArray = "ClassCVerticalDrillingArray";
            [QValueDefinition("ClassCVerticalCompletionArray", "Class C vertical completion curve", QValueType.Real | QValueType.Array)] public const string ClassCVerticalCompletionArray = "ClassCVerticalCompletionArray";
            [QValueDefinition("ClassCDeviatedDrillingArray", "Class C deviated drilling curve", QValueType.Real | QValueType.Array)] public const string ClassCDeviatedDrillingArray = "ClassCDeviatedDrillingArray";
            [QValueDefinition("ClassCDeviatedCompletionArray", "Class C deviated completion curve", QValueType.Real | QValueType.Array)] public const string ClassCDeviatedCompletionArray = "ClassCDeviatedCompletionArray";
            [QValueDefinition("ClassCHorizontalDrillingArray", "Class C horizontal drilling curve", QValueType.Real | QValueType.Array)] public const string ClassCHorizontalDrillingArray = "ClassCHorizontalDrillingArray";
            [QValueDefinition("ClassCHorizontalCompletionArray", "Class C horizontal completion curve", QValueType.Real | QValueType.Array)] public const string ClassCHorizontalCompletionArray = "ClassCHorizontalCompletionArray";
            [QValueDefinition("ClassDVerticalDrillingArray", "Class D vertical drilling curve", QValueType.Real | QValueType.Array)] public const string ClassDVerticalDrillingArray = "ClassDVerticalDrillingArray";
            [QValueDefinition("ClassDVerticalCompletionArray", "Class D vertical completion curve", QValueType.Real | QValueType.Array)] public const string ClassDVerticalCompletionArray = "ClassDVerticalCompletionArray";
            [QValueDefinition("ClassDDeviatedDrillingArray", "Class D deviated drilling curve", QValueType.Real | QValueType.Array)] public const string ClassDDeviatedDrillingArray = "ClassDDeviatedDrillingArray";
            [QValueDefinition("ClassDDeviatedCompletionArray", "Class D deviated completion curve", QValueType.Real | QValueType.Array)] public const string ClassDDeviatedCompletionArray = "ClassDDeviatedCompletionArray";
            [QValueDefinition("ClassDHorizontalDrillingArray", "Class D horizontal drilling curve", QValueType.Real | QValueType.Array)] public const string ClassDHorizontalDrillingArray = "ClassDHorizontalDrillingArray";
            [QValueDefinition("ClassDHorizontalCompletionArray", "Class D horizontal completion curve", QValueType.Real | QValueType.Array)] public const string ClassDHorizontalCompletionArray = "ClassDHorizontalCompletionArray";
            [QValueDefinition("ClassEVerticalDrillingArray", "Class E vertical drilling curve", QValueType.Real | QValueType.Array)] public const string ClassEVerticalDrillingArray = "ClassEVerticalDrillingArray";
            [QValueDefinition("ClassEVerticalCompletionArray", "Class E vertical completion curve", QValueType.Real | QValueType.Array)] public const string ClassEVerticalCompletionArray = "ClassEVerticalCompletionArray";
            [QValueDefinition("ClassEDeviatedDrillingArray", "Class E deviated drilling curve", QValueType.Real | QValueType.Array)] public const string ClassEDeviatedDrillingArray = "ClassEDeviatedDrillingArray";
            [QValueDefinition("ClassEDeviatedCompletionArray", "Class E deviated completion curve", QValueType.Real | QValueType.Array)] public const string ClassEDeviatedCompletionArray = "ClassEDeviatedCompletionArray";
            [QValueDefinition("ClassEHorizontalDrillingArray", "Class E horizontal drilling curve", QValueType.Real | QValueType.Array)] public const string ClassEHorizontalDrillingArray = "ClassEHorizontalDrillingArray";
            [QValueDefinition("ClassEHorizontalCompletionArray", "Class E horizontal completion curve", QValueType.Real | QValueType.Array)] public const string ClassEHorizontalCompletionArray = "ClassEHorizontalCompletionArray";
            [QValueDefinition("ClassAExplorationArray", "Class A exploration curve", QValueType.Real | QValueType.Array)] public const string ClassAExplorationArray = "ClassAExplorationArray";
            [QValueDefinition("ClassBExplorationArray", "Class B exploration curve", QValueType.Real | QValueType.Array)] public const string ClassBExplorationArray = "ClassBExplorationArray";
            [QValueDefinition("ClassCExplorationArray", "Class C exploration curve", QValueType.Real | QValueType.Array)] public const string ClassCExplorationArray = "ClassCExplorationArray";
            [QValueDefinition("ClassDExplorationArray", "Class D exploration curve", QValueType.Real | QValueType.Array)] public const string ClassDExplorationArray = "ClassDExplorationArray";
            [QValueDefinition("ClassEExplorationArray", "Class E exploration curve", QValueType.Real | QValueType.Array)] public const string ClassEExplorationArray = "ClassEExplorationArray";
            [QValueDefinition("OnshoreLearningArray", "Learning curve", QValueType.Real | QValueType.Array)] public const string OnshoreLearningArray = "OnshoreLearningArray";
        }

        #endregion

        #region Constants and fields

        /// <summary>Depths (m) at which the drilling, completion and exploration curves give their days.</summary>
        public static readonly double[] CurveDrillingDepth_m = { 500, 1000, 1500, 2000, 2500, 3000, 3500, 4000, 4500, 5000, 5500, 6000 };

        /// <summary>Well numbers at which the learning curve gives its factor.</summary>
        public static readonly double[] CurveLearningWellCount = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 15, 20 };

        /// <summary>Days one rig takes to move between two well sites of the campaign.</summary>
        private const double InfieldRigMoveDays = 2.0;

        /// <summary>Days to mobilise and demobilise one rig class to and from the field.</summary>
        private const double MobDemobDaysPerRig = 4.0;

        /// <summary>Plot area of one beam pump unit and of one downhole pump's surface unit, m².</summary>
        private const double BeamPumpArea_m2 = 50.0;
        /// <summary>
        /// PumpedWellsArea_m2 uses this for every pumped well whose pump type is not beam.
        /// </summary>
        private const double DownholePumpArea_m2 = 10.0;

        /// <summary>
        /// Casing strings by the measured depth (m) beyond which a well needs them; the conductor,
        /// surface casing and 7" liner go in every well, the 5" liner only in horizontal wells.
        /// </summary>
        private static readonly Dictionary<string, double> CasingFromDepth_m = new Dictionary<string, double>
        {
            { "ThirtyTwoInchCasing", 5000 }, { "ThirtyInchCasing", 4000 }, { "TwentySixInchCasing", 3000 },
            { "TwentyFourInchCasing", 2500 }, { "TwentyInchCasing", 0 }, { "SixteenInchCasing", 2000 },
            { "ThirteenAndThreeEightsCasing", 0 }, { "NineAndFiveEightsCasing", 1000 }, { "SevenInchLining", 0 },
        };

        /// <summary>
        /// Each rig class gets one cost line for each item plus one for infield moves. All five
        /// items take the same rig-day quantity and differ only by unit rate.
        /// </summary>
        private static readonly string[] RigDayItems = { "RigHire", "DrillCrew", "Consumables", "DrillCamp", "Transportation" };

        /// <summary>
        /// The project profile supplies the reservoir values, well counts, design rates, main
        /// product and default pump type, so it must be set before Calculate.
        /// </summary>
        private ProductionProfile _projectProfile;

        #endregion

        #region Construction

        public DrillingOnshore(string DisplayName, ProductionProfile profile)
            : base(DisplayName)
        {
            // Both constructors share Init, so the properties, default enums and cost tree are set
            // up in one place.
            Init(profile);
        }

        public DrillingOnshore(string DisplayName, string ID, ProductionProfile profile)
            : base(DisplayName, ID)
        {
            Init(profile);
        }

        /// <summary>
        /// Order matters here: the properties must exist before their enum defaults are parsed, and
        /// the cost root must exist before CreateCostValues adds lines to it.
        /// </summary>
        private void Init(ProductionProfile profile)
        {
            _ct = ComponentType.ONSHOREDRILL;
            _projectProfile = profile;
            // The wells are the sub project's components.
            subProject = new QFieldDevSubProject(Name + ID + "SubProject");
            // Because PropertyName is a partial class, the reflection also sees the curve factor
            // and NPT definitions declared in the forms part.
            InitCapexPropertiesFromAttributes(typeof(PropertyName));
            // An enum value starts at its first option, never null, so its default is set here.
            _qPropTE[PropertyName.ProductionWellType2].Parse((int)DrillingOnshoreProductionType.NaturalFlow);
            _qPropTE[PropertyName.RigClassType].Parse((int)DrillingOnshoreRigClass.ClassC);
            _qPropTE[PropertyName.WellProfile].Parse((int)DrillingProfileType.BuildAndHold);
            _qPropTE[PropertyName.TubingMaterial].Parse((int)TubingMaterialType.CarbonSteel);
            // The cost tree is rebuilt from scratch: the indexed list is cleared, a new root is
            // created, and every line is added below it.
            CostValueIndexedListClear();
            _qcvalRoot = new QCostValue();
            _qcvalRoot.Init("TotalCost", "TOTAL COST", QCostValue.QCostValueType.GroupTotal);
            CreateCostValues();
        }

        public override ComponentLocationType ComponentLocation => ComponentLocationType.LocationTypeOnshore;

        /// <summary>Project inputs, set by the factory.</summary>
        public IDrillingOnshoreAdapter Adapter { get; set; }

        /// <summary>Decommissioning adapter, set by the factory.</summary>
        public ICompDecommValuesAdapter DecommAdapter { get; set; }

        /// <summary>Wells leave no steel to scrap: casing stays in the plugged hole.</summary>
        public double ScrapSteelWeightTe()
        {
            // A campaign always reports 0 steel for decommissioning.
            return 0;
        }

        #endregion

        #region Curves and display strings

        public QValue CurveArrayQValue(DrillingOnshoreCurveType curveType)
        {
            // The array name for each curve type comes from DrillingCurveAdjustmentProperties, so
            // it must match a constant declared in PropertyName.
            return _qPropTE[DrillingCurveAdjustmentProperties.CurveDataPropertyName(curveType)];
        }

        /// <summary>The curve depths in the given length unit, rounded to tens.</summary>
        public static double[] CurveDrillingDepths(QUnitID QUnitLengthId)
        {
            // Each depth is converted from metres and rounded to tens of the target unit. In feet,
            // for example, 500 m is about 1640.4 ft and shows as 1640.
            return CurveDrillingDepth_m
                .Select(depth => Maths.Round(CoreUnitDatabase.Convert(CoreUnitCategoryID.Length, QUnitID.Length_Metres, QUnitLengthId, depth), -1))
                .ToArray();
        }

        /// <summary>
        /// Any type other than Exploration or Appraisal gets the combined label.
        /// </summary>
        public static string ExplorationAppraisalDisplayString(DrillingOnshoreProductionType productionType)
        {
            switch (productionType)
            {
                case DrillingOnshoreProductionType.Exploration: return "Exploration";
                case DrillingOnshoreProductionType.Appraisal: return "Appraisal";
                default: return "Exploration / Appraisal";
            }
        }

        /// <summary>
        /// This is the stored integer cast back to the enum, with no range check.
        /// </summary>
        private DrillingOnshoreProductionType ProductionType => (DrillingOnshoreProductionType)_qPropTE[PropertyName.ProductionWellType2].ToInt();

        public bool IsExplorationType =>
            ProductionType == DrillingOnshoreProductionType.Exploration || ProductionType == DrillingOnshoreProductionType.Appraisal;

        /// <summary>
        /// Default curves where none is entered: drilling at 200 m/day vertical, completion 2 days
        /// plus 1 day per 1000 m, deviated wells 25 % and horizontal wells 50 % longer, exploration
        /// adding 1 day per 500 m of logging and testing; learning takes 5 % off per doubling of the
        /// well number.
        /// </summary>
        private void DefaultCurves()
        {
            // Only null arrays are filled, so entered or locked curves survive. This is also why
            // Recalculate resets an array to null before calling this method.
            foreach (DrillingOnshoreCurveType curve in Enum.GetValues(typeof(DrillingOnshoreCurveType)))
            {
                var array = CurveArrayQValue(curve);
                if (!array.IsNull)
                {
                    continue;
                }
                var name = curve.ToString();
                double[] values;
                if (curve == DrillingOnshoreCurveType.OnshoreLearning)
                {
                    // The factor is 0.95 to the power log₂ n: 1 for the first well, 0.95 for the
                    // second, 0.9025 for the fourth, and about 0.80 for the twentieth.
                    values = CurveLearningWellCount.Select(n => Math.Pow(0.95, Math.Log(n, 2))).ToArray();
                }
                else if (name.EndsWith("Exploration"))
                {
                    // Exploration curves are matched before the geometry factors, so they never
                    // take the deviated or horizontal multiplier. At 1000 m, for example, the
                    // curve gives 2 days.
                    values = CurveDrillingDepth_m.Select(d => d / 500.0).ToArray();
                }
                else
                {
                    // "Horizontal" is tested before "Deviated". As a worked example, the Class A
                    // horizontal completion curve at 2000 m gives (2 + 2) × 1.5 = 6 days, and the
                    // deviated drilling curve gives 2000 / 200 × 1.25 = 12.5 days.
                    double geometry = name.Contains("Horizontal") ? 1.5 : name.Contains("Deviated") ? 1.25 : 1.0;
                    values = name.EndsWith("Completion")
                        ? CurveDrillingDepth_m.Select(d => (2.0 + d / 1000.0) * geometry).ToArray()
                        : CurveDrillingDepth_m.Select(d => d / 200.0 * geometry).ToArray();
                }
                array.Parse(values);
            }
        }

        #endregion

        #region Technical engine

        void IQTechnicalEngine.Calculate()
        {
            // LoadDefaults must come first, because SetFlowRates multiplies by the well counts it
            // sets. CalculatePumpType then divides the flow that SetFlowRates produced by the
            // producer count.
            LoadDefaults();
            DefaultCurves();
            SetFlowRates();
            CalculatePumpType(_qPropTE[PropertyName.ProductionWells], _qPropTE[PropertyName.PumpType]);

            var protectedProfile = _qPropTE[PropertyName.ProtectedDrillingProfile];
            if (protectedProfile.IsNull)
            {
                protectedProfile.Parse(false);
            }
            // The lock follows the flag: once the profile is protected, the flag itself is locked
            // as well.
            protectedProfile.IsLocked = protectedProfile.ToBoolean();
            if (!protectedProfile.ToBoolean())
            {
                // The wells are copied into a list before removal so that the subproject's
                // collection is not changed while it is being enumerated. An unprotected profile
                // is always rebuilt from the inputs, which discards any edits made on the profiles
                // form.
                foreach (QFieldDevSubComponent well in SubProject.SubComponents.Cast<QFieldDevSubComponent>().ToList())
                {
                    ((QProject)SubProject).RemoveComponent((QFieldDevComponent)well);
                }
                BuildWells();
            }

            // Every well is recalculated in both cases, so a protected profile keeps its wells but
            // still refreshes their results.
            foreach (QFieldDevSubComponent well in SubProject.SubComponents)
            {
                ((QFieldDevComponent)well).CalculateMeOnly();
            }
        }

        private void LoadDefaults()
        {
            var field = _projectProfile.Properties;
            // The reservoir values follow the project profile on every Calculate, except where the
            // user has locked them.
            SetUnlocked(PropertyName.ReservoirDepth, field[ProductionProfileProperties.ResDepthTop].ToDouble(QUnitID.Length_Metres), QUnitID.Length_Metres);
            SetUnlocked(PropertyName.ReservoirPressure, field[ProductionProfileProperties.ResPressure].ToDouble(QUnitID.Pressure_Bars_absolute), QUnitID.Pressure_Bars_absolute);
            SetUnlocked(PropertyName.ReservoirTemperature, field[ProductionProfileProperties.ResTemperature].ToDouble(QUnitID.Temperature_Degrees_Centigrade), QUnitID.Temperature_Degrees_Centigrade);
            SetUnlocked(PropertyName.LongestStepout, field[ProductionProfileProperties.LongestDrillingStepout].ToDouble(QUnitID.Length_Metres), QUnitID.Length_Metres);
            // These inputs are filled only when blank, so a user value is kept even while
            // unlocked.
            Default(PropertyName.BuildRate, q => q.Parse(3.0));
            Default(PropertyName.AcidGas, q => q.Parse(false));
            // Without an adapter the default is false.
            Default(PropertyName.SteamInjection, q => q.Parse(Adapter != null && Adapter.SteamInjection));
            Default(PropertyName.PowerPerPump, q => q.Parse(0.0, QUnitID.Mechanical_power_Megawatts));
            Default(PropertyName.Winterisation, q => q.Parse(false));
            Default(PropertyName.WinterisationFactor, q => q.Parse(1.0));
            Default(PropertyName.MultiLateralsPerHost, q => q.Parse(0));
            // An exploration campaign defaults to one exploration or appraisal well.
            if (IsExplorationType)
            {
                Default(PropertyName.ExplorationAppraisalWells, q => q.Parse(1));
            }
            else
            {
                // Development well counts are reparsed on every Calculate. Each is the field's
                // count passed to Share together with the project's development drillings.
                var drillings = DevelopmentDrillings();
                _qPropTE[PropertyName.ProductionWells].Parse(Share(field[ProductionProfileProperties.NumberProducingWells].ToInt(), drillings));
                _qPropTE[PropertyName.WIWells].Parse(Share(field[ProductionProfileProperties.NumberWaterInjectors].ToInt(), drillings));
                _qPropTE[PropertyName.GIWells].Parse(Share(field[ProductionProfileProperties.NumberGasInjectors].ToInt(), drillings));
                Default(PropertyName.Disposal, q => q.Parse(0));
            }
        }

        /// <summary>
        /// The action runs only on a null value, which lets one helper give each property its own
        /// default.
        /// </summary>
        private void Default(string name, Action<QValue> parse)
        {
            if (_qPropTE[name].IsNull)
            {
                parse(_qPropTE[name]);
            }
        }

        private void SetFlowRates()
        {
            // MainProduct is recopied from the project profile on every Calculate.
            _qPropTE[PropertyName.MainProduct].Parse(IsOilField);
            if (IsExplorationType)
            {
                // An exploration campaign clears the development counts and flows and stops there.
                // A development campaign instead clears the exploration count below.
                SetProductionWellsAndFlowQValuesToNull();
                return;
            }
            SetExplorationWellsQValuesToNull();
            var field = _projectProfile.Properties;
            // This drilling's producer share scales the field design rates. Injection rates are
            // scaled by the matching injector shares from WellShare.
            double producers = WellShare(PropertyName.ProductionWells, field[ProductionProfileProperties.NumberProducingWells]);
            // A gas field's liquid is its condensate, the profile's associated liquid rate (its oil rate is 0).
            SetUnlocked(PropertyName.ProductionFlow, field[IsOilField ? ProductionProfileProperties.OilProductionDesignRate : ProductionProfileProperties.AssociatedLiquidDesignRate].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day) * producers, QUnitID.Liquid_volume_flow_Barrels_per_day);
            SetUnlocked(PropertyName.GasProductionFlow, field[ProductionProfileProperties.GasProductionDesignRate].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day) * producers, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
            SetUnlocked(PropertyName.WIFlow, field[ProductionProfileProperties.WaterInjectionRate].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day) * WellShare(PropertyName.WIWells, field[ProductionProfileProperties.NumberWaterInjectors]), QUnitID.Liquid_volume_flow_Barrels_per_day);
            SetUnlocked(PropertyName.GIFlow, field[ProductionProfileProperties.GasInjectionRate].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day) * WellShare(PropertyName.GIWells, field[ProductionProfileProperties.NumberGasInjectors]), QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
        }

        /// <summary>The project's development drillings, among which the field's wells and design rates are shared.</summary>
        private List<DrillingOnshore> DevelopmentDrillings() => FieldSharers<DrillingOnshore>(d => !d.IsExplorationType);

        /// <summary>
        /// A locked value keeps the user's figure; any other value is overwritten.
        /// </summary>
        private void SetUnlocked(string name, double value, QUnitID unit)
        {
            if (!_qPropTE[name].IsLocked)
            {
                _qPropTE[name].Parse(value, unit);
            }
        }

        /// <summary>Clears the development well counts and flows (exploration/appraisal campaigns).</summary>
        public void SetProductionWellsAndFlowQValuesToNull()
        {
            foreach (var name in new[] { PropertyName.ProductionWells, PropertyName.WIWells, PropertyName.GIWells, PropertyName.Disposal,
                PropertyName.ProductionFlow, PropertyName.GasProductionFlow, PropertyName.WIFlow, PropertyName.GIFlow })
            {
                _qPropTE[name].ResetToNull();
            }
        }

        /// <summary>Clears the exploration/appraisal well count (development campaigns).</summary>
        public void SetExplorationWellsQValuesToNull()
        {
            _qPropTE[PropertyName.ExplorationAppraisalWells].ResetToNull();
        }

        /// <summary>
        /// For pumped wells with no pump type entered, the profile's default pump for the reservoir
        /// depth and the flow per well.
        /// </summary>
        public void CalculatePumpType(QValue productionWells, QValue pumpType)
        {
            // For any lift other than pumped, the pump type is cleared unless the user locked it.
            if (ProductionType != DrillingOnshoreProductionType.Pumped)
            {
                if (!pumpType.IsLocked)
                {
                    pumpType.ResetToNull();
                }
                return;
            }
            // A locked, non-null pump type is the user's choice. An unlocked one is recomputed on
            // every Calculate.
            if (!pumpType.IsNull && pumpType.IsLocked)
            {
                return;
            }
            // Clamping the count to at least 1 avoids dividing by zero. For example, 3000 bbl/d
            // with 0 producers is taken as 3000 bbl/d per well.
            int wells = Math.Max(1, productionWells.ToInt());
            pumpType.Parse((int)_projectProfile.GetDefaultPumpedWellType(SafeDouble(PropertyName.ReservoirDepth, QUnitID.Length_Metres), OilFlowBblPerDay() / wells));
        }

        /// <summary>
        /// Builds the wells in order: exploration/appraisal, gas injectors, producers (as hosts
        /// with their multilaterals when multilaterals are set), water injectors, disposal wells.
        /// </summary>
        private void BuildWells()
        {
            // The plan lists one well type per well in drilling order. Quantities and
            // CountHostsMultilaterals rely on each host's multilaterals following it directly.
            int multilaterals = Math.Max(0, _qPropTE[PropertyName.MultiLateralsPerHost].ToInt());
            var plan = new List<DrillingWellType>();
            plan.AddRange(Enumerable.Repeat(DrillingWellType.Exploration, Count(PropertyName.ExplorationAppraisalWells)));
            plan.AddRange(Enumerable.Repeat(DrillingWellType.GasInjection, Count(PropertyName.GIWells)));
            // For example, 1 gas injector, 2 producers with 2 multilaterals per host, and 1 water
            // injector give GI, Host, ML, ML, Host, ML, ML, WI: 8 wells.
            for (int i = 0; i < Count(PropertyName.ProductionWells); i++)
            {
                if (multilaterals == 0)
                {
                    plan.Add(DrillingWellType.Production);
                    continue;
                }
                plan.Add(DrillingWellType.ProductionHost);
                plan.AddRange(Enumerable.Repeat(DrillingWellType.ProductionMultilateral, multilaterals));
            }
            plan.AddRange(Enumerable.Repeat(DrillingWellType.WaterInjection, Count(PropertyName.WIWells)));
            plan.AddRange(Enumerable.Repeat(DrillingWellType.Disposal, Count(PropertyName.Disposal)));

            // Multilaterals count as wells here, so the 8-well example gives 2 tranches.
            int allWells = plan.Count;
            _qPropTE[PropertyName.AllWells].Parse(allWells);
            // Wells are laid out in rings of tranches around the pad: n(n+1)*3+1 wells fill n rings.
            double tranches = allWells > 1 ? Maths.RoundUp((-3 + Math.Sqrt(Math.Abs(9 - 12 * allWells))) / 6, 0) : 1;
            _qPropTE[PropertyName.Tranches].Parse((int)tranches);

            // The rig class is used as it stands; Calculate does not call SetRigClass, so the
            // wells get whatever class the form or the user last set.
            var rig = _qPropTE[PropertyName.RigClassType].ToInt();
            // One adapter is shared by every well built here.
            var adapter = new DrillingPerWellOnshoreAdapter(this);
            for (int i = 0; i < plan.Count; i++)
            {
                var well = new DrillingPerWellOnshore("Well " + (i + 1), adapter);
                var p = well.Properties;
                p[DrillingPerWellOnshore.PropertyName.WellNo].Parse(i + 1);
                p[DrillingPerWellOnshore.PropertyName.OriginalWellType].Parse((int)plan[i]);
                p[DrillingPerWellOnshore.PropertyName.WellType].Parse((int)plan[i]);
                p[DrillingPerWellOnshore.PropertyName.AllWells].Parse(allWells);
                p[DrillingPerWellOnshore.PropertyName.Tranches].Parse((int)tranches);
                p[DrillingPerWellOnshore.PropertyName.ReservoirDepth].Assign(_qPropTE[PropertyName.ReservoirDepth]);
                p[DrillingPerWellOnshore.PropertyName.LongestStepout].Assign(_qPropTE[PropertyName.LongestStepout]);
                // The first well and exploration wells are drilled vertically to prove the reservoir.
                var profile = i == 0 || plan[i] == DrillingWellType.Exploration
                    ? (int)DrillingProfileType.Vertical
                    : _qPropTE[PropertyName.WellProfile].ToInt();
                p[DrillingPerWellOnshore.PropertyName.OriginalWellProfile].Parse(profile);
                p[DrillingPerWellOnshore.PropertyName.WellProfile].Parse(profile);
                p[DrillingPerWellOnshore.PropertyName.OriginalDrillingRig].Parse(rig);
                p[DrillingPerWellOnshore.PropertyName.OriginalCompletionRig].Parse(rig);
                p[DrillingPerWellOnshore.PropertyName.OriginalCompletionType].Parse((int)ProductionProfile.DrillingCompletionType.CasedHole);
                // Only host wells carry a multilateral count; every other well gets 0.
                p[DrillingPerWellOnshore.PropertyName.Multilaterals].Parse(plan[i] == DrillingWellType.ProductionHost ? multilaterals : 0);
                ((QProject)subProject).AddComponent(well);
            }
        }

        /// <summary>
        /// A negative count becomes 0, which keeps Enumerable.Repeat and the loops free of negative
        /// counts.
        /// </summary>
        private int Count(string name) => Math.Max(0, _qPropTE[name].ToInt());

        /// <summary>Takes the well counts from the wells of a protected profile, its locked counts too, as the offshore drilling does.</summary>
        public void SetWellsFromDrillingProfile()
        {
            // An exploration campaign takes only its exploration count from the wells.
            if (IsExplorationType)
            {
                _qPropTE[PropertyName.ExplorationAppraisalWells].ForceParse(CountOf(DrillingWellType.Exploration));
                return;
            }
            // Hosts count as producers but multilaterals do not, so the count matches the
            // ProductionWells input that BuildWells expands. For example, 2 hosts with 2
            // multilaterals each plus 1 plain producer give 3.
            _qPropTE[PropertyName.ProductionWells].ForceParse(CountOf(DrillingWellType.Production) + CountOf(DrillingWellType.ProductionHost));
            _qPropTE[PropertyName.WIWells].ForceParse(CountOf(DrillingWellType.WaterInjection));
            _qPropTE[PropertyName.GIWells].ForceParse(CountOf(DrillingWellType.GasInjection));
            _qPropTE[PropertyName.Disposal].ForceParse(CountOf(DrillingWellType.Disposal));
        }

        QProperties IQTechnicalEngine.Properties
        {
            // The interface exposes the same _qPropTE that this class uses, so replacing it
            // replaces every input.
            get => _qPropTE;
            set => _qPropTE = value;
        }

        #endregion

        #region Wells

        /// <summary>
        /// A missing subproject reads as no wells, and components of other types in it are skipped.
        /// </summary>
        public IEnumerable<DrillingPerWellOnshore> AllWells =>
            SubProject == null ? new List<DrillingPerWellOnshore>(0) : SubProject.SubComponents.OfType<DrillingPerWellOnshore>();

        public int TotalWellCount => AllWells.Count();

        private int CountOf(DrillingWellType type) => AllWells.Count(well => well.DrillWellType == type);

        public double TotalMeasuredDepth(QUnitID lengthUnit) => AllWells.Sum(well => well.TotalMeasuredDepth(lengthUnit));

        /// <summary>
        /// Sums the measured depths, in metres, of the wells that pass the filter; Quantities uses
        /// it for the per-metre materials.
        /// </summary>
        private double MeasuredDepth_m(Func<DrillingPerWellOnshore, bool> filter) =>
            AllWells.Where(filter).Sum(well => well.TotalMeasuredDepth(QUnitID.Length_Metres));

        #endregion

        #region Cost engine

        /// <summary>Well equipment lines, priced per item.</summary>
        private static readonly string[] EquipmentItems =
        {
            "ProductionWellsWellhead", "ProductionWellsXmasTree", "ProductionWellsCompletion", "ExpAppWellheadCount",
            "HostFourWellsWellhead", "HostFourWellsXmasTree", "HostFourWellsCompletion",
            "HostThreeWellsWellhead", "HostThreeWellsXmasTree", "HostThreeWellsCompletion",
            "HostTwoWellsWellhead", "HostTwoWellsXmasTree", "HostTwoWellsCompletion",
            "HostOneWellsWellhead", "HostOneWellsXmasTree", "HostOneWellsCompletion",
            "HostNoneWellsWellhead", "HostNoneWellsXmasTree", "HostNoneWellsCompletion",
            "WaterInjectionWellsWellhead", "WaterInjectionWellsXmasTree", "WaterInjectionWellsCompletion",
            "GasInjectionWellsWellhead", "GasInjectionWellsXmasTree", "GasInjectionWellsCompletion",
            "DisposalWellsWellhead", "DisposalWellsXmasTree", "SteamInjectionValves", "BeamPumps", "DownholePumps",
        };

        /// <summary>Materials: casing strings per well, the rest per metre drilled or completed.</summary>
        private static readonly string[] MaterialPerMetreItems = { "Cement", "Mud", "Brine", "Bits", "FiveInchTubing", "ThreeAndAHalfInchTubing" };

        /// <summary>
        /// Logging and testing are counted per exploration well and cementing per well.
        /// </summary>
        private static readonly string[] ServiceItems = { "DrillingServicesLogging", "DrillingServicesCementing", "DrillingServicesTesting" };

        /// <summary>
        /// Indexed by a host's multilateral count; Quantities caps the index at the last entry, so
        /// four or more branches share the HostFour lines.
        /// </summary>
        private static readonly string[] HostGroups = { "HostNone", "HostOne", "HostTwo", "HostThree", "HostFour" };

        /// <summary>
        /// The sheet: equipment and materials (each with freight) and installation (rig days per
        /// class, moves, mobilisation, services, other costs) make the sub total before insurance,
        /// with design and project management; then insurance and certification, and contingency.
        /// </summary>
        private void CreateCostValues()
        {
            var equipment = _qcvalRoot.AddLineItem("Equipment", "Equipment", QCostValue.QCostValueType.GroupTotal);
            var equipmentItems = equipment.AddLineItem("WellEquipment", "Well equipment", QCostValue.QCostValueType.GroupTotal);
            foreach (var name in EquipmentItems)
            {
                // The line name is the same string that Quantities uses as its key.
                equipmentItems.AddLineItem(name, name, QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless);
            }
            // Freight applies only to the well equipment group above it.
            equipment.AddLineItem("EquipmentFreight", "Equipment freight", QCostValue.QCostValueType.Percent).PercentageOf = "WellEquipment";

            var materials = _qcvalRoot.AddLineItem("Materials", "Materials", QCostValue.QCostValueType.GroupTotal);
            // The printed sheet breaks after the materials: installation, design, insurance and contingency print on a page of their own.
            materials.PageBreak = true;
            var materialItems = materials.AddLineItem("WellMaterials", "Well materials", QCostValue.QCostValueType.GroupTotal);
            foreach (var name in CasingFromDepth_m.Keys.Concat(new[] { "FiveInchLining" }))
            {
                // Casing and liner lines count wells, whereas the per-metre lines below count
                // length.
                materialItems.AddLineItem(name, name, QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless);
            }
            foreach (var name in MaterialPerMetreItems)
            {
                materialItems.AddLineItem(name, name, QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.LengthMedium);
            }
            materials.AddLineItem("MaterialsFreight", "Materials freight", QCostValue.QCostValueType.Percent).PercentageOf = "WellMaterials";

            var installation = _qcvalRoot.AddLineItem("Installation", "Installation", QCostValue.QCostValueType.GroupTotal);
            foreach (DrillingOnshoreRigClass rigClass in Enum.GetValues(typeof(DrillingOnshoreRigClass)))
            {
                foreach (var item in RigDayItems.Concat(new[] { "InfieldRigMovement" }))
                {
                    // The line names are the rig class plus the item, such as "ClassARigHire".
                    // CostLine relies on the "Class" prefix to price them per day.
                    installation.AddLineItem(rigClass + item, rigClass + " " + item, QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.DurationDays);
                }
            }
            installation.AddLineItem("MobDemob", "Mobilisation and demobilisation", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.DurationDays);
            foreach (var name in ServiceItems)
            {
                installation.AddLineItem(name, name, QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless);
            }
            installation.AddLineItem("OtherCosts", "Other costs", QCostValue.QCostValueType.CostOnly);

            var design = _qcvalRoot.AddLineItem("DesignProjMan", "Design and project management", QCostValue.QCostValueType.GroupTotal);
            // Design and project management are percentages of installation only, not of equipment
            // or materials.
            design.AddLineItem("Design", "Design", QCostValue.QCostValueType.Percent).PercentageOf = "Installation";
            design.AddLineItem("ProjMan", "Project management", QCostValue.QCostValueType.Percent).PercentageOf = "Installation";

            // This hidden subtotal, like the one before contingency, sits after the lines it
            // totals; CostLine fills it from SubOrdinateCostsUpTo with its own name. The
            // percentage lines after it use it as their base.
            _qcvalRoot.AddLineItem("SubTotalMinusContingCert", "", QCostValue.QCostValueType.CostOnlyInvisible);
            var insCert = _qcvalRoot.AddLineItem("InsCert", "Insurance and certification", QCostValue.QCostValueType.GroupTotal);
            insCert.AddLineItem("Cert", "Certification", QCostValue.QCostValueType.Percent).PercentageOf = "SubTotalMinusContingCert";
            insCert.AddLineItem("Insurance", "Insurance", QCostValue.QCostValueType.Percent).PercentageOf = "SubTotalMinusContingCert";

            _qcvalRoot.AddLineItem("SubTotalMinusConting", "", QCostValue.QCostValueType.CostOnlyInvisible);
            var contingency = _qcvalRoot.AddLineItem("ContingTot", "Contingency", QCostValue.QCostValueType.GroupTotal);
            contingency.AddLineItem("Conting", "Contingency", QCostValue.QCostValueType.Percent).PercentageOf = "SubTotalMinusConting";
        }

        /// <summary>The quantity of each unit-rate line, from the wells and the inputs.</summary>
        private Dictionary<string, double> Quantities()
        {
            // Quantities come from the wells as built, with their current types, profiles, rigs
            // and durations, not from the input counts.
            var q = new Dictionary<string, double>();
            var wells = AllWells.ToList();
            bool pumped = ProductionType == DrillingOnshoreProductionType.Pumped;
            bool beam = pumped && _qPropTE[PropertyName.PumpType].ToInt() == (int)DrillingOnshorePumpType.Beam;

            // Only plain producers go in the ProductionWells lines; hosts are counted by branch
            // group below.
            int production = CountOf(DrillingWellType.Production);
            SetGroup(q, "ProductionWells", production, production);
            q["ExpAppWellheadCount"] = CountOf(DrillingWellType.Exploration);
            int completions = production;
            // Each host is scanned forward to count the multilaterals that follow it directly. A
            // host with 2 branches adds 1 wellhead and tree and 3 completions to HostTwoWells; a
            // host with 6 branches adds 1 and 7 to HostFourWells.
            for (int i = 0; i < wells.Count; i++)
            {
                if (wells[i].DrillWellType != DrillingWellType.ProductionHost)
                {
                    continue;
                }
                int branches = 0;
                while (i + branches + 1 < wells.Count && wells[i + branches + 1].DrillWellType == DrillingWellType.ProductionMultilateral)
                {
                    branches++;
                }
                var group = HostGroups[Math.Min(branches, HostGroups.Length - 1)] + "Wells";
                // Get adds to earlier hosts of the same group, starting from 0.
                SetGroup(q, group, Get(q, group + "Wellhead") + 1, Get(q, group + "Completion") + branches + 1);
                completions += branches + 1;
            }
            int waterInjection = CountOf(DrillingWellType.WaterInjection);
            int gasInjection = CountOf(DrillingWellType.GasInjection);
            SetGroup(q, "WaterInjectionWells", waterInjection, waterInjection);
            SetGroup(q, "GasInjectionWells", gasInjection, gasInjection);
            q["DisposalWellsWellhead"] = q["DisposalWellsXmasTree"] = CountOf(DrillingWellType.Disposal);
            // Steam valves and pumps are counted per production completion, so multilateral
            // branches count but injectors do not.
            q["SteamInjectionValves"] = HasSteamInjection ? completions : 0;
            q["BeamPumps"] = beam ? completions : 0;
            q["DownholePumps"] = pumped && !beam ? completions : 0;

            foreach (var casing in CasingFromDepth_m)
            {
                // Multilateral wells are left out of the 7" liner count.
                q[casing.Key] = wells.Count(well => well.TotalMeasuredDepth(QUnitID.Length_Metres) > casing.Value
                    && (casing.Key != "SevenInchLining" || well.DrillWellType != DrillingWellType.ProductionMultilateral));
            }
            // Counts wells whose current profile is horizontal at TVD, so a profile changed on a
            // well also changes this count.
            q["FiveInchLining"] = wells.Count(well => well.Properties[DrillingPerWellOnshore.PropertyName.WellProfile].ToInt() == (int)DrillingProfileType.HorizontalAtTVD);
            // Cement, mud and bits are counted per metre over every well. Brine leaves out
            // exploration wells, 5" tubing covers plain producers and hosts, and 3.5" tubing
            // covers injectors and disposal wells.
            q["Cement"] = q["Mud"] = q["Bits"] = MeasuredDepth_m(well => true);
            q["Brine"] = MeasuredDepth_m(well => well.DrillWellType != DrillingWellType.Exploration);
            q["FiveInchTubing"] = MeasuredDepth_m(well => well.DrillWellType == DrillingWellType.Production || well.DrillWellType == DrillingWellType.ProductionHost);
            q["ThreeAndAHalfInchTubing"] = MeasuredDepth_m(well => well.DrillWellType == DrillingWellType.WaterInjection
                || well.DrillWellType == DrillingWellType.GasInjection || well.DrillWellType == DrillingWellType.Disposal);

            // Rig days per class, stretched by the winterisation factor for a winterised campaign.
            double winter = Winterisation() ? Math.Max(1.0, _qPropTE[PropertyName.WinterisationFactor].ToDouble()) : 1.0;
            int rigsUsed = 0;
            foreach (DrillingOnshoreRigClass rigClass in Enum.GetValues(typeof(DrillingOnshoreRigClass)))
            {
                // Drilling and completion days go to whichever class did each job, and exploration
                // wells add no completion days. For example, Class B drilling three wells of 20
                // days and completing them in 5 days each gives 75 days, or 90 on each line with a
                // factor of 1.2.
                double days = wells.Where(w => w.DrillingRig == rigClass).Sum(w => w.DrillingDuration_days)
                    + wells.Where(w => w.DrillWellType != DrillingWellType.Exploration && w.CompletionRig == rigClass).Sum(w => w.CompletionDuration_days);
                foreach (var item in RigDayItems)
                {
                    q[rigClass + item] = days * winter;
                }
                // Moves and rig use are counted from the drilling rig only, and moves are not
                // winterised.
                int sites = wells.Count(w => w.DrillingRig == rigClass);
                q[rigClass + "InfieldRigMovement"] = Math.Max(0, sites - 1) * InfieldRigMoveDays;
                rigsUsed += sites > 0 ? 1 : 0;
            }
            // For example, wells drilled by Class B and Class D give 2 rigs and 8 days.
            q["MobDemob"] = rigsUsed * MobDemobDaysPerRig;

            int exploration = CountOf(DrillingWellType.Exploration);
            q["DrillingServicesLogging"] = q["DrillingServicesTesting"] = exploration;
            q["DrillingServicesCementing"] = wells.Count;
            return q;
        }

        private static void SetGroup(Dictionary<string, double> q, string group, double wellheads, double completions)
        {
            // Each wellhead has one Christmas tree, so the two quantities are always equal.
            q[group + "Wellhead"] = wellheads;
            q[group + "XmasTree"] = wellheads;
            q[group + "Completion"] = completions;
        }

        private static double Get(Dictionary<string, double> q, string name)
        {
            double value;
            // A line with no quantity entry costs 0.
            return q.TryGetValue(name, out value) ? value : 0;
        }

        private void CostLine(QCostValue line, Dictionary<string, double> quantities)
        {
            // A group line only passes through to its items in turn. A percentage line reads its
            // base line's cost when it is reached, so the base must be met earlier in the walk.
            switch (line.Type)
            {
                case QCostValue.QCostValueType.GroupTotal:
                    foreach (QCostValue item in line.LineItems.Values)
                    {
                        CostLine(item, quantities);
                    }
                    break;
                case QCostValue.QCostValueType.UnitRateQuantity:
                    double quantity = Get(quantities, line.Name);
                    // The "Class" prefix catches every rig-class line, the infield moves included,
                    // so all of them take the per-day rate.
                    bool perRigDay = line.Name.StartsWith("Class") || line.Name == "MobDemob";
                    bool perMetre = !perRigDay && MaterialPerMetreItems.Contains(line.Name);
                    // The quantity is converted from days or metres into the line's display unit,
                    // and the rate is looked up in that same unit, so quantity times rate stays
                    // consistent. A line without a unit takes the raw quantity.
                    line.Quantity = line.QuantityUnit == null ? quantity
                        : perRigDay
                            ? CoreUnitDatabase.Convert(QUnitCategoryID.DurationDays, QUnitID.Time_Days, line.QuantityUnit.ID, quantity)
                            : perMetre
                                ? CoreUnitDatabase.Convert(CoreUnitCategoryID.Length, QUnitID.Length_Metres, line.QuantityUnit.ID, quantity)
                                : quantity;
                    line.UnitRate = CostOnshoreDatabase.GetItem(perRigDay ? DataItem.DrillingOnshoreUnitRatePerDay
                        : perMetre ? DataItem.DrillingOnshoreUnitRatePerLength : DataItem.DrillingOnshoreUnitRatePerItem,
                        line.QuantityUnit == null ? QUnitID.Dimensionless_Dimensionless : line.QuantityUnit.ID);
                    break;
                case QCostValue.QCostValueType.Percent:
                    // Certification and insurance rates come from the cost database, and
                    // contingency comes from the project contingency when one is attached. The
                    // freight, design and project management percentages keep whatever they
                    // already hold.
                    if (line.Name == "Cert")
                        line.Percentage = CostOnshoreDatabase.GetItem(CostDataItems.CertificationPercentage, QUnitID.Dimensionless_Dimensionless);
                    else if (line.Name == "Insurance")
                        line.Percentage = CostOnshoreDatabase.GetItem(CostDataItems.InsurancePercentage, QUnitID.Dimensionless_Dimensionless);
                    else if (line.Name == "Conting" && ProjectContingency != null)
                        line.Percentage = ProjectContingency().Calculate(CostOnshoreDatabase, CostDataItems.Contingency);
                    var of = _qcvalRoot.ReturnQCostValue(line.PercentageOf);
                    // A missing base line or cost counts as 0.
                    var baseCost = of == null || of.CostValue == null ? 0.0 : Convert.ToDouble(of.CostValue);
                    // The result is rounded to thousands: 5 % of 1,234,567 is 61,728.35, which
                    // shows as 62,000.
                    line.CostValue = Maths.Round(line.Percentage / 100.0 * baseCost, -3);
                    break;
                case QCostValue.QCostValueType.CostOnlyInvisible:
                    line.CostValue = _qcvalRoot.SubOrdinateCostsUpTo(line.Name);
                    break;
            }
        }

        /// <summary>A line of the given cost tree, or null.</summary>
        public QCostValue ReturnQCostValue(QCostValue root, string name)
        {
            return QCostValue.ReturnQCostValue(root, name);
        }

        /// <summary>
        /// The cost depends on the wells that exist, so the technical Calculate has to run first.
        /// </summary>
        void IQCostEngine.Calculate() => CostLine(_qcvalRoot, Quantities());

        QCostValue IQCostEngine.RootCostValue
        {
            get => _qcvalRoot;
            set => _qcvalRoot = value;
        }

        #endregion

        #region Metrics

        internal MetricsSection GetMetrics(ComponentMetricsSectionArgs args)
        {
            var section = new MetricsSection(Alias);
            var cost = ((IScheduleComponent)this).ComponentCost();
            // The cost per length uses the default unit of the medium length category, for both
            // the depth and its label.
            var lengthUnit = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.LengthMedium).DefaultQUnit;

            // No wells, or no depth, reports 0 instead of dividing by zero.
            var wells = TotalWellCount;
            // For example, a cost of 12,000,000 over 4 wells gives 3,000,000 per well.
            section.AddMetricsItem(new MetricsItem("CostPerWell", "Cost/well", wells != 0 ? cost / wells : 0.0,
                $"{args.CurrencySymbol}/well", "Total cost / total number of wells"));
            var depth = TotalMeasuredDepth(lengthUnit.ID);
            section.AddMetricsItem(new MetricsItem("CostPerLength", $"Cost/{lengthUnit.Name}", depth != 0 ? cost / depth : 0.0,
                $"{args.CurrencySymbol}/{lengthUnit.Abbr}", "Total cost / sum of the measured depths"));
            return section;
        }

        #endregion

        #region IScheduleComponent

        /// <summary>One drilling activity, as long as the longest rig-class activity on the cost sheet, from the start of
        /// the project management that spans it, as for every component; the wells' equipment and materials are
        /// bought alongside it.</summary>
        ScheduleActivitiesDictionary IScheduleComponent.ScheduleActivities()
        {
            var activities = new ScheduleActivitiesDictionary();
            // Project management starts on day 0. Drilling, equipment and materials are linked
            // start-to-start with zero lag, so all four begin together.
            var projManage = new ScheduleActivity(this, SchedulingActivityCode.ProjManage) { StartDay = 0 };
            activities.Add(SchedulingActivityCode.ProjManage, projManage);
            var drilling = new ScheduleActivity(this, SchedulingActivityCode.Drilling)
            {
                Duration = SchedulingConstructionDuration.Days(this),
                LinkedToActivity = new ScheduleActivityLink(projManage, projManage.ThisActivity, ScheduleActivityLinkType.StartToStart, 0)
            };
            activities.Add(SchedulingActivityCode.Drilling, drilling);
            foreach (var code in new[] { SchedulingActivityCode.Equipment, SchedulingActivityCode.Materials })
            {
                activities.Add(code, new ScheduleActivity(this, code)
                {
                    Duration = drilling.Duration,
                    LinkedToActivity = new ScheduleActivityLink(projManage, projManage.ThisActivity, ScheduleActivityLinkType.StartToStart, 0)
                });
            }
            return activities;
        }

        ComponentType IScheduleComponent.ComponentType() => ComponentType;

        string IScheduleComponent.ComponentName() => Alias;

        /// <summary>
        /// Exploration and appraisal campaigns fall in their own phases; every lift type falls in
        /// the main phase.
        /// </summary>
        PhaseTypes IScheduleComponent.SchedulePhaseType() =>
            ProductionType == DrillingOnshoreProductionType.Exploration ? PhaseTypes.Exploration
            : ProductionType == DrillingOnshoreProductionType.Appraisal ? PhaseTypes.Appraisal
            : PhaseTypes.Main;

        /// <summary>
        /// Each schedule activity is paid from one cost group. Project management and any other
        /// code get 0 here, while design, insurance and contingency are reported as unassociated.
        /// </summary>
        double IScheduleComponent.ActivityBareCost(SchedulingActivityCode activityCode) =>
            activityCode == SchedulingActivityCode.Equipment ? _qcvalRoot.ExtractCost("Equipment")
            : activityCode == SchedulingActivityCode.Materials ? _qcvalRoot.ExtractCost("Materials")
            : activityCode == SchedulingActivityCode.Drilling ? _qcvalRoot.ExtractCost("Installation")
            : 0.0;

        double IScheduleComponent.UnassociatedCosts() =>
            _qcvalRoot.ExtractCost("DesignProjMan") + _qcvalRoot.ExtractCost("InsCert") + _qcvalRoot.ExtractCost("ContingTot");

        /// <summary>
        /// A cost tree that has not been costed reports 0.
        /// </summary>
        double IScheduleComponent.ComponentCost() => _qcvalRoot.CostValue == null ? 0.0 : Convert.ToDouble(_qcvalRoot.CostValue);

        string IScheduleComponent.ID() => ID;

        #endregion

        #region IComponentOnshoreDrilling

        public int WellsProductionOnly() => CountOf(DrillingWellType.Production);
        public int WellsHost() => CountOf(DrillingWellType.ProductionHost);
        public int WellsMultilateral() => CountOf(DrillingWellType.ProductionMultilateral);
        /// <summary>
        /// Unlike SetWellsFromDrillingProfile, this total counts multilaterals. Two hosts with two
        /// branches each plus one plain producer give 7.
        /// </summary>
        public int WellsProductionAll() => WellsProductionOnly() + WellsHost() + WellsMultilateral();
        /// <summary>
        /// Injection counts come from the inputs, not from the built wells.
        /// </summary>
        public int WellsGasInjection() => Count(PropertyName.GIWells);
        public int WellsWaterInjection() => Count(PropertyName.WIWells);
        public double OilFlowBblPerDay() => SafeDouble(PropertyName.ProductionFlow, QUnitID.Liquid_volume_flow_Barrels_per_day);
        public double WaterInjectionBblPerDay() => SafeDouble(PropertyName.WIFlow, QUnitID.Liquid_volume_flow_Barrels_per_day);
        public double GasInjectionMMscfd() => SafeDouble(PropertyName.GIFlow, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
        public double GasProductionMMscfd() => SafeDouble(PropertyName.GasProductionFlow, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
        public double ReservoirPressureBars() => SafeDouble(PropertyName.ReservoirPressure, QUnitID.Pressure_Bars_absolute);
        public double ReservoirTemperatureDegC() => SafeDouble(PropertyName.ReservoirTemperature, QUnitID.Temperature_Degrees_Centigrade);
        public QValue QWellsProduction() => _qPropTE[PropertyName.ProductionWells];
        public QValue QWellsGasInjection() => _qPropTE[PropertyName.GIWells];
        public QValue QWellsWaterInjection() => _qPropTE[PropertyName.WIWells];
        public DrillingProfileType ProfileType() => (DrillingProfileType)_qPropTE[PropertyName.WellProfile].ToInt();
        public bool IsDrillingProfileProtected() => _qPropTE[PropertyName.ProtectedDrillingProfile].ToBoolean();
        public bool CanAssignWells() => !IsExplorationType;
        /// <summary>
        /// All production wells count as oil or gas by the field's main product, never split
        /// between the two.
        /// </summary>
        public int CountOfFugitiveOilWells() => IsOilField ? WellsProductionAll() : 0;
        public int CountOfFugitiveGasWells() => IsOilField ? 0 : WellsProductionAll();

        /// <summary>Land rigs move from site to site.</summary>
        public bool MobileDrillRig() => true;

        /// <summary>
        /// Each figure is non-zero only for the campaign's own lift type: a pumped campaign reports
        /// its whole flow as pumped and 0 as natural flow or gas lift.
        /// </summary>
        public double ProductionNatural_bbl_per_day() => ByLift(DrillingOnshoreProductionType.NaturalFlow, OilFlowBblPerDay());
        public double ProductionPumped_bbl_per_day() => ByLift(DrillingOnshoreProductionType.Pumped, OilFlowBblPerDay());
        public double ProductionGasLift_bbl_per_day() => ByLift(DrillingOnshoreProductionType.GasLift, OilFlowBblPerDay());
        public double ProductionNatural_MMscf_per_day() => ByLift(DrillingOnshoreProductionType.NaturalFlow, GasProductionMMscfd());
        public double ProductionPumped_MMscf_per_day() => ByLift(DrillingOnshoreProductionType.Pumped, GasProductionMMscfd());
        public double ProductionGasLift_MMscf_per_day() => ByLift(DrillingOnshoreProductionType.GasLift, GasProductionMMscfd());
        /// <summary>
        /// The counts pass through ByLift as doubles and come back exactly on the cast to int.
        /// </summary>
        public int NumberOfProductionNaturalWells() => (int)ByLift(DrillingOnshoreProductionType.NaturalFlow, WellsProductionAll());
        public int NumberOfProductionPumpedWells() => (int)ByLift(DrillingOnshoreProductionType.Pumped, WellsProductionAll());
        public int NumberOfProductionGasLiftWells() => (int)ByLift(DrillingOnshoreProductionType.GasLift, WellsProductionAll());

        public double PumpedWellsPumpPower_megawatts() =>
            NumberOfProductionPumpedWells() * SafeDouble(PropertyName.PowerPerPump, QUnitID.Mechanical_power_Megawatts);

        /// <summary>
        /// Every pumped well is given the beam area or the downhole area by the single campaign
        /// pump type.
        /// </summary>
        public double PumpedWellsArea_m2() =>
            NumberOfProductionPumpedWells() * (_qPropTE[PropertyName.PumpType].ToInt() == (int)DrillingOnshorePumpType.Beam ? BeamPumpArea_m2 : DownholePumpArea_m2);

        public bool Winterisation() => _qPropTE[PropertyName.Winterisation].ToBoolean();

        /// <summary>Adds one disposal well when the inputs have none, and rebuilds the wells.</summary>
        public void ForceDisposalWells()
        {
            // Exploration campaigns and campaigns that already have a disposal well are left as
            // they are.
            if (IsExplorationType || Count(PropertyName.Disposal) > 0)
            {
                return;
            }
            // Calculate rebuilds the wells only when the profile is not protected. With a
            // protected profile, the count changes but no disposal well is added.
            _qPropTE[PropertyName.Disposal].Parse(1);
            ((IQTechnicalEngine)this).Calculate();
        }

        public bool HasSteamInjection => _qPropTE[PropertyName.SteamInjection].ToBoolean();

        /// <summary>
        /// Returns the value only when the campaign's lift is the one asked for, otherwise 0.
        /// </summary>
        private double ByLift(DrillingOnshoreProductionType lift, double value) => ProductionType == lift ? value : 0.0;

        private bool IsOilField => _projectProfile.Properties[ProductionProfileProperties.MainProduct].ToBoolean();

        private double SafeDouble(string name, QUnitID unit)
        {
            var value = _qPropTE[name];
            // A blank value reads as 0 in the requested unit.
            return value.IsNull ? 0.0 : value.ToDouble(unit);
        }

        #endregion
    }
}
