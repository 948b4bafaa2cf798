/*
 * Holds one drilling campaign's inputs, its well layout and its cost sheet. Reservoir depth,
 * pressure and temperature, the stepout, and this campaign's share of the field's wells and design
 * rates come from the production profile, each written only when its target is unlocked. The wells
 * are DrillingPerWell components in a sub project. Their drilling and completion days roll up into
 * rig days by rig class, and host wells are grouped by the branches that follow them. Curve points
 * are scaled by factor and NPT. The cost pass prices the counts and rig days already stored, so
 * the technical values must be current first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using ProductionProfileProperties = RalnoTo.Questor.Domain.Component.ProductionProfile.PropertyName;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Offshore drilling: the wells of a campaign (production, injection, exploration/appraisal and
    /// host wells), laid out in tranches as DrillingPerWell sub-components, with the equipment
    /// counts and rig days that its cost sheet prices. Drilling.cs holds the technical calculation.
    /// </summary>
    public partial class Drilling : QFieldDevComponent, IQTechnicalEngine, IQCostEngine, IRecalculable, IComponentOffshoreDrilling
    {
        /// <summary>
        /// Names of the Drilling values, and of the well values it seeds on each DrillingPerWell.
        /// </summary>
        public static class DrillProperties
        {
            /// <summary>Prefix of the generated well names.</summary>
            public const string Well = "Well";

            [QValueDefinition("RigSpecific2", "Rig type", typeof(DrillingRigSpecificType), 0, 1, 2, 3, 4, 5, 6, 7, 8, 9)]
            public const string RigSpecific2 = "RigSpecific2";
            [QValueDefinition("FloaterPetroCategory", "Floater category", typeof(DrillingFloaterPetroCategory))]
            public const string FloaterPetroCategory = "FloaterPetroCategory";
            [QValueDefinition("MainProduct", "Main product is oil", QValueType.Boolean)]
            public const string MainProduct = "MainProduct";
            [QValueDefinition("AcidGas", "Acid gas", QValueType.Boolean)]
            public const string AcidGas = "AcidGas";
            [QValueDefinition("InfieldJackUpMovesCount", "Jack-up infield moves", QValueType.Integer)]
            public const string InfieldJackUpMovesCount = "InfieldJackUpMovesCount";
            [QValueDefinition("InfieldSemiMovesCount", "Floater infield moves", QValueType.Integer)]
            public const string InfieldSemiMovesCount = "InfieldSemiMovesCount";
            [QValueDefinition("WaterDepth", "Water depth", QValueType.Real, QUnitCategoryID.LengthMarine)]
            public const string WaterDepth = "WaterDepth";
            [QValueDefinition("ReservoirDepth", "Reservoir depth", QValueType.Real, QUnitCategoryID.LengthMedium)]
            public const string ReservoirDepth = "ReservoirDepth";
            [QValueDefinition("LongestStepout", "Longest stepout", QValueType.Real, QUnitCategoryID.LengthMedium)]
            public const string LongestStepout = "LongestStepout";
            [QValueDefinition("WellProfile", "Well geometry", typeof(DrillingProfileType))]
            public const string WellProfile = "WellProfile";
            [QValueDefinition("TripSpeed", "Trip speed", QValueType.Real, QUnitCategoryID.SpeedFluid)]
            public const string TripSpeed = "TripSpeed";
            /// <summary>
            /// Stored as a plain number with no unit category, so it is never converted. It is
            /// entered in degrees per 30 m.
            /// </summary>
            [QValueDefinition("BuildRate", "Build rate (deg/30 m)", QValueType.Real)]
            public const string BuildRate = "BuildRate";
            [QValueDefinition("ProtectedDrillingProfile", "Protect drilling profile", QValueType.Boolean)]
            public const string ProtectedDrillingProfile = "ProtectedDrillingProfile";
            [QValueDefinition("UseESPs", "Use electric submersible pumps", QValueType.Boolean)]
            public const string UseESPs = "UseESPs";
            [QValueDefinition("PowerPerPump", "Power per pump", QValueType.Real, QUnitCategoryID.PowerLarge)]
            public const string PowerPerPump = "PowerPerPump";
            [QValueDefinition("GasLiftService", "Gas lift", QValueType.Boolean)]
            public const string GasLiftService = "GasLiftService";
            /// <summary>
            /// A plain number in scf/bbl. CalculateGasLift multiplies it by the oil rate in bbl/d.
            /// </summary>
            [QValueDefinition("GasLiftRatio", "Gas lift ratio (scf/bbl)", QValueType.Real)]
            public const string GasLiftRatio = "GasLiftRatio";
            [QValueDefinition("GasLiftFlowrate", "Gas lift flowrate", QValueType.Real, QUnitCategoryID.GasStandardFlow)]
            public const string GasLiftFlowrate = "GasLiftFlowrate";
            [QValueDefinition("ProductionFlow", "Oil production", QValueType.Real, QUnitCategoryID.LiquidVolumeFlow)]
            public const string ProductionFlow = "ProductionFlow";
            [QValueDefinition("GasProductionFlow", "Gas production", QValueType.Real, QUnitCategoryID.GasStandardFlow)]
            public const string GasProductionFlow = "GasProductionFlow";
            [QValueDefinition("WIFlow", "Water injection", QValueType.Real, QUnitCategoryID.LiquidVolumeFlow)]
            public const string WIFlow = "WIFlow";
            [QValueDefinition("GIFlow", "Gas injection", QValueType.Real, QUnitCategoryID.GasStandardFlow)]
            public const string GIFlow = "GIFlow";
            [QValueDefinition("ReservoirPressure", "Reservoir pressure", QValueType.Real, QUnitCategoryID.Pressure)]
            public const string ReservoirPressure = "ReservoirPressure";
            [QValueDefinition("ReservoirTemperature", "Reservoir temperature", QValueType.Real, QUnitCategoryID.Temperature)]
            public const string ReservoirTemperature = "ReservoirTemperature";
            [QValueDefinition("WellheadShutInPressure", "Wellhead shut-in pressure", QValueType.Real, QUnitCategoryID.Pressure)]
            public const string WellheadShutInPressure = "WellheadShutInPressure";
            [QValueDefinition("DesignPressure", "Design pressure (psig)", QValueType.Real, QUnitCategoryID.DesignPressure)]
            public const string DesignPressure = "DesignPressure";
            [QValueDefinition("TubingMaterial", "Tubing material", typeof(TubingMaterialType))]
            public const string TubingMaterial = "TubingMaterial";
            [QValueDefinition("MobileDrillRig", "Mobile drilling rig", QValueType.Boolean)]
            public const string MobileDrillRig = "MobileDrillRig";
            [QValueDefinition("TenderAssisted", "Tender assisted", QValueType.Boolean)]
            public const string TenderAssisted = "TenderAssisted";
            /// <summary>
            /// All percentages are plain numbers: 15 means 15 percent, and the code divides by 100
            /// before using them.
            /// </summary>
            [QValueDefinition("PlatformWowPct", "Platform waiting on weather (%)", QValueType.Real)]
            public const string PlatformWowPct = "PlatformWowPct";
            [QValueDefinition("JackupWowPct", "Jack-up waiting on weather (%)", QValueType.Real)]
            public const string JackupWowPct = "JackupWowPct";
            [QValueDefinition("FloaterWowPct", "Floater waiting on weather (%)", QValueType.Real)]
            public const string FloaterWowPct = "FloaterWowPct";
            [QValueDefinition("NptFactorDrilling", "Drilling non-productive time (%)", QValueType.Real)]
            public const string NptFactorDrilling = "NptFactorDrilling";
            [QValueDefinition("NptFactorCompletion", "Completion non-productive time (%)", QValueType.Real)]
            public const string NptFactorCompletion = "NptFactorCompletion";
            [QValueDefinition("NptFactorExploration", "Exploration non-productive time (%)", QValueType.Real)]
            public const string NptFactorExploration = "NptFactorExploration";
            /// <summary>
            /// Rig days already include the waiting on weather percentage of their rig class.
            /// </summary>
            [QValueDefinition("PlatformRigDays", "Platform rig days", QValueType.Real, QUnitCategoryID.DurationDays)]
            public const string PlatformRigDays = "PlatformRigDays";
            [QValueDefinition("JackupRigDays", "Jack-up rig days", QValueType.Real, QUnitCategoryID.DurationDays)]
            public const string JackupRigDays = "JackupRigDays";
            [QValueDefinition("FloaterRigDays", "Floater rig days", QValueType.Real, QUnitCategoryID.DurationDays)]
            public const string FloaterRigDays = "FloaterRigDays";
            /// <summary>
            /// Well counts are read as integers. CountOfWells treats a negative count as zero.
            /// </summary>
            [QValueDefinition("ProductionWells", "Production wells", QValueType.Integer)]
            public const string ProductionWells = "ProductionWells";
            [QValueDefinition("WIWells", "Water injection wells", QValueType.Integer)]
            public const string WIWells = "WIWells";
            [QValueDefinition("GIWells", "Gas injection wells", QValueType.Integer)]
            public const string GIWells = "GIWells";
            [QValueDefinition("ExplorationAppraisalWells", "Exploration / appraisal wells", QValueType.Integer)]
            public const string ExplorationAppraisalWells = "ExplorationAppraisalWells";
            [QValueDefinition("HostWells", "Host wells", QValueType.Integer)]
            public const string HostWells = "HostWells";
            [QValueDefinition("AllWells", "All wells", QValueType.Integer)]
            public const string AllWells = "AllWells";
            [QValueDefinition("Tranches", "Tranches", QValueType.Integer)]
            public const string Tranches = "Tranches";
            /// <summary>
            /// Equipment and service counts double as cost line quantities: the cost line with the
            /// same name reads its quantity from here.
            /// </summary>
            [QValueDefinition("ProductionWellsXmasTree", "Production wells Xmas trees", QValueType.Real, QUnitCategoryID.Dimensionless)]
            public const string ProductionWellsXmasTree = "ProductionWellsXmasTree";
            [QValueDefinition("ProductionWellsWellhead", "Production wells wellheads", QValueType.Real, QUnitCategoryID.Dimensionless)]
            public const string ProductionWellsWellhead = "ProductionWellsWellhead";
            [QValueDefinition("ProductionWellsCompletion", "Production wells completions", QValueType.Real, QUnitCategoryID.Dimensionless)]
            public const string ProductionWellsCompletion = "ProductionWellsCompletion";
            [QValueDefinition("ProductionWellsDhptg", "Production wells downhole gauges", QValueType.Real, QUnitCategoryID.Dimensionless)]
            public const string ProductionWellsDhptg = "ProductionWellsDhptg";
            [QValueDefinition("ProductionWellsDownholeESP", "Production wells downhole esps", QValueType.Real, QUnitCategoryID.Dimensionless)]
            public const string ProductionWellsDownholeESP = "ProductionWellsDownholeESP";
            [QValueDefinition("HostFourWellsXmasTree", "Host wells, four branches Xmas trees", QValueType.Real, QUnitCategoryID.Dimensionless)]
            public const string HostFourWellsXmasTree = "HostFourWellsXmasTree";
            [QValueDefinition("HostFourWellsWellhead", "Host wells, four branches wellheads", QValueType.Real, QUnitCategoryID.Dimensionless)]
            public const string HostFourWellsWellhead = "HostFourWellsWellhead";
            [QValueDefinition("HostFourWellsCompletion", "Host wells, four branches completions", QValueType.Real, QUnitCategoryID.Dimensionless)]
            public const string HostFourWellsCompletion = "HostFourWellsCompletion";
            [QValueDefinition("HostFourWellsDhptg", "Host wells, four branches downhole gauges", QValueType.Real, QUnitCategoryID.Dimensionless)]
            public const string HostFourWellsDhptg = "HostFourWellsDhptg";
            [QValueDefinition("HostFourWellsDownholeESP", "Host wells, four branches downhole esps", QValueType.Real, QUnitCategoryID.Dimensionless)]
            public const string HostFourWellsDownholeESP = "HostFourWellsDownholeESP";
            [QValueDefinition("HostThreeWellsXmasTree", "Host wells, three branches Xmas trees", QValueType.Real, QUnitCategoryID.Dimensionless)]
            public const string HostThreeWellsXmasTree = "HostThreeWellsXmasTree";
            [QValueDefinition("HostThreeWellsWellhead", "Host wells, three branches wellheads", QValueType.Real, QUnitCategoryID.Dimensionless)]
            public const string HostThreeWellsWellhead = "HostThreeWellsWellhead";
            [QValueDefinition("HostThreeWellsCompletion", "Host wells, three branches completions", QValueType.Real, QUnitCategoryID.Dimensionless)]
            public const string HostThreeWellsCompletion = "HostThreeWellsCompletion";
            [QValueDefinition("HostThreeWellsDhptg", "Host wells, three branches downhole gauges", QValueType.Real, QUnitCategoryID.Dimensionless)]
            public const string HostThreeWellsDhptg = "HostThreeWellsDhptg";
            [QValueDefinition("HostThreeWellsDownholeESP", "Host wells, three branches downhole esps", QValueType.Real, QUnitCategoryID.Dimensionless)]
            public const string HostThreeWellsDownholeESP = "HostThreeWellsDownholeESP";
            [QValueDefinition("HostTwoWellsXmasTree", "Host wells, two branches Xmas trees", QValueType.Real, QUnitCategoryID.Dimensionless)]
            public const string HostTwoWellsXmasTree = "HostTwoWellsXmasTree";
            [QValueDefinition("HostTwoWellsWellhead", "Host wells, two branches wellheads", QValueType.Real, QUnitCategoryID.Dimensionless)]
            public const string HostTwoWellsWellhead = "HostTwoWellsWellhead";
            [QValueDefinition("HostTwoWellsCompletion", "Host wells, two branches completions", QValueType.Real, QUnitCategoryID.Dimensionless)]
            public const string HostTwoWellsCompletion = "HostTwoWellsCompletion";
            [QValueDefinition("HostTwoWellsDhptg", "Host wells, two branches downhole gauges", QValueType.Real, QUnitCategoryID.Dimensionless)]
            public const string HostTwoWellsDhptg = "HostTwoWellsDhptg";
            [QValueDefinition("HostTwoWellsDownholeESP", "Host wells, two branches downhole esps", QValueType.Real, QUnitCategoryID.Dimensionless)]
            public const string HostTwoWellsDownholeESP = "HostTwoWellsDownholeESP";
            [QValueDefinition("HostOneWellsXmasTree", "Host wells, one branch Xmas trees", QValueType.Real, QUnitCategoryID.Dimensionless)]
            public const string HostOneWellsXmasTree = "HostOneWellsXmasTree";
            [QValueDefinition("HostOneWellsWellhead", "Host wells, one branch wellheads", QValueType.Real, QUnitCategoryID.Dimensionless)]
            public const string HostOneWellsWellhead = "HostOneWellsWellhead";
            [QValueDefinition("HostOneWellsCompletion", "Host wells, one branch completions", QValueType.Real, QUnitCategoryID.Dimensionless)]
            public const string HostOneWellsCompletion = "HostOneWellsCompletion";
            [QValueDefinition("HostOneWellsDhptg", "Host wells, one branch downhole gauges", QValueType.Real, QUnitCategoryID.Dimensionless)]
            public const string HostOneWellsDhptg = "HostOneWellsDhptg";
            [QValueDefinition("HostOneWellsDownholeESP", "Host wells, one branch downhole esps", QValueType.Real, QUnitCategoryID.Dimensionless)]
            public const string HostOneWellsDownholeESP = "HostOneWellsDownholeESP";
            [QValueDefinition("HostNoneWellsXmasTree", "Host wells, no branch Xmas trees", QValueType.Real, QUnitCategoryID.Dimensionless)]
            public const string HostNoneWellsXmasTree = "HostNoneWellsXmasTree";
            [QValueDefinition("HostNoneWellsWellhead", "Host wells, no branch wellheads", QValueType.Real, QUnitCategoryID.Dimensionless)]
            public const string HostNoneWellsWellhead = "HostNoneWellsWellhead";
            [QValueDefinition("HostNoneWellsCompletion", "Host wells, no branch completions", QValueType.Real, QUnitCategoryID.Dimensionless)]
            public const string HostNoneWellsCompletion = "HostNoneWellsCompletion";
            [QValueDefinition("HostNoneWellsDhptg", "Host wells, no branch downhole gauges", QValueType.Real, QUnitCategoryID.Dimensionless)]
            public const string HostNoneWellsDhptg = "HostNoneWellsDhptg";
            [QValueDefinition("HostNoneWellsDownholeESP", "Host wells, no branch downhole esps", QValueType.Real, QUnitCategoryID.Dimensionless)]
            public const string HostNoneWellsDownholeESP = "HostNoneWellsDownholeESP";
            [QValueDefinition("GasInjectionWellsXmasTree", "Gas injection wells Xmas trees", QValueType.Real, QUnitCategoryID.Dimensionless)]
            public const string GasInjectionWellsXmasTree = "GasInjectionWellsXmasTree";
            [QValueDefinition("GasInjectionWellsWellhead", "Gas injection wells wellheads", QValueType.Real, QUnitCategoryID.Dimensionless)]
            public const string GasInjectionWellsWellhead = "GasInjectionWellsWellhead";
            [QValueDefinition("GasInjectionWellsCompletion", "Gas injection wells completions", QValueType.Real, QUnitCategoryID.Dimensionless)]
            public const string GasInjectionWellsCompletion = "GasInjectionWellsCompletion";
            [QValueDefinition("WaterInjectionWellsXmasTree", "Water injection wells Xmas trees", QValueType.Real, QUnitCategoryID.Dimensionless)]
            public const string WaterInjectionWellsXmasTree = "WaterInjectionWellsXmasTree";
            [QValueDefinition("WaterInjectionWellsWellhead", "Water injection wells wellheads", QValueType.Real, QUnitCategoryID.Dimensionless)]
            public const string WaterInjectionWellsWellhead = "WaterInjectionWellsWellhead";
            [QValueDefinition("WaterInjectionWellsCompletion", "Water injection wells completions", QValueType.Real, QUnitCategoryID.Dimensionless)]
            public const string WaterInjectionWellsCompletion = "WaterInjectionWellsCompletion";
            [QValueDefinition("ExpAppWellheadCount", "Exploration / appraisal wellheads", QValueType.Real, QUnitCategoryID.Dimensionless)]
            public const string ExpAppWellheadCount = "ExpAppWellheadCount";
            [QValueDefinition("SpecialistServicesLogging", "Logging services", QValueType.Real, QUnitCategoryID.Dimensionless)]
            public const string SpecialistServicesLogging = "SpecialistServicesLogging";
            [QValueDefinition("SpecialistServicesCementing", "Cementing services", QValueType.Real, QUnitCategoryID.Dimensionless)]
            public const string SpecialistServicesCementing = "SpecialistServicesCementing";
            [QValueDefinition("SpecialistServicesTesting", "Testing services", QValueType.Real, QUnitCategoryID.Dimensionless)]
            public const string SpecialistServicesTesting = "SpecialistServicesTesting";
            [QValueDefinition("WellCoringServices", "Coring services", QValueType.Real, QUnitCategoryID.Dimensionless)]
            public const string WellCoringServices = "WellCoringServices";
            /// <summary>
            /// Curve arrays and factors are looked up by the curve type's name plus Array or
            /// Factor, so every DrillingCurveType member needs a matching pair here.
            /// </summary>
            [QValueDefinition("ExplorationArray", "Exploration curve", QValueType.Real | QValueType.Array)]
            public const string ExplorationArray = "ExplorationArray";
            [QValueDefinition("ExplorationFactor", "Exploration curve factor", QValueType.Real)]
            public const string ExplorationFactor = "ExplorationFactor";
            [QValueDefinition("PlatformVerticalDrillingArray", "Platform vertical drilling curve", QValueType.Real | QValueType.Array)]
            public const string PlatformVerticalDrillingArray = "PlatformVerticalDrillingArray";
            [QValueDefinition("PlatformVerticalDrillingFactor", "Platform vertical drilling curve factor", QValueType.Real)]
            public const string PlatformVerticalDrillingFactor = "PlatformVerticalDrillingFactor";
            [QValueDefinition("PlatformVerticalCompletionArray", "Platform vertical completion curve", QValueType.Real | QValueType.Array)]
            public const string PlatformVerticalCompletionArray = "PlatformVerticalCompletionArray";
            [QValueDefinition("PlatformVerticalCompletionFactor", "Platform vertical completion curve factor", QValueType.Real)]
            public const string PlatformVerticalCompletionFactor = "PlatformVerticalCompletionFactor";
            [QValueDefinition("PlatformDeviatedDrillingArray", "Platform deviated drilling curve", QValueType.Real | QValueType.Array)]
            public const string PlatformDeviatedDrillingArray = "PlatformDeviatedDrillingArray";
            [QValueDefinition("PlatformDeviatedDrillingFactor", "Platform deviated drilling curve factor", QValueType.Real)]
            public const string PlatformDeviatedDrillingFactor = "PlatformDeviatedDrillingFactor";
            [QValueDefinition("PlatformDeviatedCompletionArray", "Platform deviated completion curve", QValueType.Real | QValueType.Array)]
            public const string PlatformDeviatedCompletionArray = "PlatformDeviatedCompletionArray";
            [QValueDefinition("PlatformDeviatedCompletionFactor", "Platform deviated completion curve factor", QValueType.Real)]
            public const string PlatformDeviatedCompletionFactor = "PlatformDeviatedCompletionFactor";
            [QValueDefinition("JackUpVerticalDrillingArray", "Jack-up vertical drilling curve", QValueType.Real | QValueType.Array)]
            public const string JackUpVerticalDrillingArray = "JackUpVerticalDrillingArray";
            [QValueDefinition("JackUpVerticalDrillingFactor", "Jack-up vertical drilling curve factor", QValueType.Real)]
            public const string JackUpVerticalDrillingFactor = "JackUpVerticalDrillingFactor";
            [QValueDefinition("JackUpVerticalCompletionArray", "Jack-up vertical completion curve", QValueType.Real | QValueType.Array)]
            public const string JackUpVerticalCompletionArray = "JackUpVerticalCompletionArray";
            [QValueDefinition("JackUpVerticalCompletionFactor", "Jack-up vertical completion curve factor", QValueType.Real)]
            public const string JackUpVerticalCompletionFactor = "JackUpVerticalCompletionFactor";
            [QValueDefinition("JackUpDeviatedDrillingArray", "Jack-up deviated drilling curve", QValueType.Real | QValueType.Array)]
            public const string JackUpDeviatedDrillingArray = "JackUpDeviatedDrillingArray";
            [QValueDefinition("JackUpDeviatedDrillingFactor", "Jack-up deviated drilling curve factor", QValueType.Real)]
            public const string JackUpDeviatedDrillingFactor = "JackUpDeviatedDrillingFactor";
            [QValueDefinition("JackUpDeviatedCompletionArray", "Jack-up deviated completion curve", QValueType.Real | QValueType.Array)]
            public const string JackUpDeviatedCompletionArray = "JackUpDeviatedCompletionArray";
            [QValueDefinition("JackUpDeviatedCompletionFactor", "Jack-up deviated completion curve factor", QValueType.Real)]
            public const string JackUpDeviatedCompletionFactor = "JackUpDeviatedCompletionFactor";
            [QValueDefinition("SemiSubVerticalDrillingArray", "Semi-sub vertical drilling curve", QValueType.Real | QValueType.Array)]
            public const string SemiSubVerticalDrillingArray = "SemiSubVerticalDrillingArray";
            [QValueDefinition("SemiSubVerticalDrillingFactor", "Semi-sub vertical drilling curve factor", QValueType.Real)]
            public const string SemiSubVerticalDrillingFactor = "SemiSubVerticalDrillingFactor";
            [QValueDefinition("SemiSubVerticalCompletionArray", "Semi-sub vertical completion curve", QValueType.Real | QValueType.Array)]
            public const string SemiSubVerticalCompletionArray = "SemiSubVerticalCompletionArray";
            [QValueDefinition("SemiSubVerticalCompletionFactor", "Semi-sub vertical completion curve factor", QValueType.Real)]
            public const string SemiSubVerticalCompletionFactor = "SemiSubVerticalCompletionFactor";
            [QValueDefinition("SemiSubDeviatedDrillingArray", "Semi-sub deviated drilling curve", QValueType.Real | QValueType.Array)]
            public const string SemiSubDeviatedDrillingArray = "SemiSubDeviatedDrillingArray";
            [QValueDefinition("SemiSubDeviatedDrillingFactor", "Semi-sub deviated drilling curve factor", QValueType.Real)]
            public const string SemiSubDeviatedDrillingFactor = "SemiSubDeviatedDrillingFactor";
            [QValueDefinition("SemiSubDeviatedCompletionArray", "Semi-sub deviated completion curve", QValueType.Real | QValueType.Array)]
            public const string SemiSubDeviatedCompletionArray = "SemiSubDeviatedCompletionArray";
            [QValueDefinition("SemiSubDeviatedCompletionFactor", "Semi-sub deviated completion curve factor", QValueType.Real)]
            public const string SemiSubDeviatedCompletionFactor = "SemiSubDeviatedCompletionFactor";
            /// <summary>
            /// Learning curves are drawn against well numbers rather than depths, and they have no
            /// NPT factor.
            /// </summary>
            [QValueDefinition("PlatformLearningArray", "Platform learning curve", QValueType.Real | QValueType.Array)]
            public const string PlatformLearningArray = "PlatformLearningArray";
            [QValueDefinition("PlatformLearningFactor", "Platform learning curve factor", QValueType.Real)]
            public const string PlatformLearningFactor = "PlatformLearningFactor";
            [QValueDefinition("SemiSubJackUpLearningArray", "Semi-sub jack-up learning curve", QValueType.Real | QValueType.Array)]
            public const string SemiSubJackUpLearningArray = "SemiSubJackUpLearningArray";
            [QValueDefinition("SemiSubJackUpLearningFactor", "Semi-sub jack-up learning curve factor", QValueType.Real)]
            public const string SemiSubJackUpLearningFactor = "SemiSubJackUpLearningFactor";

            // Well values, seeded on each DrillingPerWell.
            public const string WellNo = DrillingPerWell.PropertyName.WellNo;
            /// <summary>
            /// These alias the DrillingPerWell names, so the same strings index each well's own
            /// properties.
            /// </summary>
            public const string WellType = DrillingPerWell.PropertyName.WellType;
            public const string OriginalWellType = DrillingPerWell.PropertyName.OriginalWellType;
            public const string OriginalWellProfile = DrillingPerWell.PropertyName.OriginalWellProfile;
            public const string DrillingRig = DrillingPerWell.PropertyName.DrillingRig;
            public const string OriginalDrillingRig = DrillingPerWell.PropertyName.OriginalDrillingRig;
            public const string CompletionRig = DrillingPerWell.PropertyName.CompletionRig;
            public const string OriginalCompletionRig = DrillingPerWell.PropertyName.OriginalCompletionRig;
            public const string CompletionType = DrillingPerWell.PropertyName.CompletionType;
            public const string OriginalCompletionType = DrillingPerWell.PropertyName.OriginalCompletionType;
            public const string HorizontalDisplacement = DrillingPerWell.PropertyName.HorizontalDisplacement;
            public const string HorizontalSection = DrillingPerWell.PropertyName.HorizontalSection;
            public const string HostsDepth = DrillingPerWell.PropertyName.HostsDepth;
            public const string MaximumDeviation = DrillingPerWell.PropertyName.MaximumDeviation;
            public const string MeasuredDepth = DrillingPerWell.PropertyName.MeasuredDepth;
            public const string TotalMeasuredDepth = DrillingPerWell.PropertyName.TotalMeasuredDepth;
        }

        /// <summary>
        /// Depths (below the seabed, in metres) at which the drilling, completion and exploration
        /// curves give their days.
        /// </summary>
        public static readonly double[] CurveDrillingDepth_m = { 500, 1000, 1500, 2000, 2500, 3000, 3500, 4000, 4500, 5000, 5500, 6000 };

        /// <summary>
        /// Well numbers at which the learning curves give their factors.
        /// </summary>
        public static readonly double[] CurveLearningWellCount = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 15, 20 };

        /// <summary>HPHT starts at 690 bar (10,000 psi) reservoir pressure or 150 degC.</summary>
        private const double HphtPressureBara = 690.0;
        private const double HphtTemperatureDegC = 150.0;

        /// <summary>Static gas gradient from the reservoir to the wellhead, 0.1 psi/ft.</summary>
        private const double GasGradientBarPerMetre = 0.02262;

        /// <summary>Water depth from which a floater is a deepwater rig.</summary>
        private const double DeepwaterDepthM = 1500.0;

        /// <summary>
        /// The field's profile. Reservoir data, well counts, design rates and the main product are
        /// read from its properties.
        /// </summary>
        private ProductionProfile _projectProfile;
        private ICompDecommValuesAdapter _DecommAdapter;
        private double _hostHorizDisp_m;
        private double _hostsDepth_m;

        // Host wells by the number of multilateral branches drilled from them (four or more, three,
        // two, one, none).
        private readonly List<DrillingPerWell> _hostFourMulti = new List<DrillingPerWell>();
        private readonly List<DrillingPerWell> _hostThreeMulti = new List<DrillingPerWell>();
        private readonly List<DrillingPerWell> _hostTwoMulti = new List<DrillingPerWell>();
        private readonly List<DrillingPerWell> _hostOneMulti = new List<DrillingPerWell>();
        private readonly List<DrillingPerWell> _hostNoneMulti = new List<DrillingPerWell>();

        public Drilling(string DisplayName, ProductionProfile profile)
            : base(DisplayName)
        {
            Init(profile);
        }

        public Drilling(string DisplayName, string ID, ProductionProfile profile)
            : base(DisplayName, ID)
        {
            Init(profile);
        }

        /// <summary>
        /// Both constructors run this. The sub project must exist before any wells are laid out,
        /// and the curve factors start at 1 so that CurveScale has a value before any user input.
        /// </summary>
        private void Init(ProductionProfile profile)
        {
            _ct = ComponentType.DRILLING;
            _projectProfile = profile;
            // The wells are the sub project's components.
            subProject = new Project.QFieldDevSubProject(Name + ID + "SubProject");
            InitCapexPropertiesFromAttributes(typeof(DrillProperties));
            foreach (DrillingCurveType curve in Enum.GetValues(typeof(DrillingCurveType)))
            {
                // Every curve type gets a factor of 1, learning curves included.
                CurveFactorQValue(curve).Parse(1.0);
            }
            // The cost tree is rebuilt from scratch: the indexed list is cleared, a fresh root is
            // created and the lines are added under it.
            CostValueIndexedListClear();
            _qcvalRoot = new QCostValue();
            _qcvalRoot.Init("TotalCost", "TOTAL COST", QCostValue.QCostValueType.GroupTotal);
            CreateCostValues();
        }

        public override ComponentLocationType ComponentLocation => ComponentLocationType.LocationTypeOffshore;

        #region Curves

        /// <summary>The days (or learning factors) of a curve, one per depth or well number.</summary>
        public QValue CurveArrayQValue(DrillingCurveType curveType)
        {
            // Example: DrillingCurveType.Exploration reads ExplorationArray. Renaming a curve type
            // or its property breaks the lookup.
            return _qPropTE[curveType + "Array"];
        }

        /// <summary>The user's factor on a curve; 1 leaves the curve as it is.</summary>
        public QValue CurveFactorQValue(DrillingCurveType curveType)
        {
            return _qPropTE[curveType + "Factor"];
        }

        /// <summary>
        /// The non-productive time on a curve: drilling, completion or exploration time. The
        /// learning curves have none.
        /// </summary>
        public QValue CurveNptFactorQValue(DrillingCurveType curveType)
        {
            // Exploration has its own NPT. Learning curves return null, which CurveScale treats as
            // no NPT.
            switch (curveType)
            {
                case DrillingCurveType.Exploration:
                    return _qPropTE[DrillProperties.NptFactorExploration];
                case DrillingCurveType.PlatformLearning:
                case DrillingCurveType.SemiSubJackUpLearning:
                    return null;
                default:
                    // Example: JackUpDeviatedCompletion ends with Completion and takes the
                    // completion NPT, while JackUpDeviatedDrilling takes the drilling NPT.
                    return curveType.ToString().EndsWith("Completion")
                        ? _qPropTE[DrillProperties.NptFactorCompletion]
                        : _qPropTE[DrillProperties.NptFactorDrilling];
            }
        }

        /// <summary>
        /// A curve factor or NPT factor scales its curves: each stored point is multiplied by the
        /// new scale over the one it was last scaled with (kept as the factor's previous value).
        /// A locked curve keeps its points.
        /// </summary>
        public QValueList Recalculate(QValue ValueToRecalculate)
        {
            // The edited value is always in the result, even when it scales no curve.
            var result = new QValueList(ValueToRecalculate);
            foreach (DrillingCurveType curve in Enum.GetValues(typeof(DrillingCurveType)))
            {
                // This is a reference comparison, so the edited QValue must be the property object
                // itself. One NPT value can match several curves, and all of them are rescaled.
                if (CurveFactorQValue(curve) == ValueToRecalculate || CurveNptFactorQValue(curve) == ValueToRecalculate)
                {
                    var array = CurveArrayQValue(curve);
                    var scale = CurveScale(curve);
                    double applied;
                    // Rescaling needs a recorded scale above zero. A curve with no recorded scale,
                    // a null array or a locked array is left as it is.
                    if (!array.IsNull && !array.IsLocked && _appliedCurveScale.TryGetValue(curve, out applied) && applied > 0 && scale != applied)
                    {
                        // Example: points drawn at scale 1.0, and the factor becomes 1.2 with 10
                        // percent NPT. The scale is then 1.32, so a 20 day point becomes 26.4
                        // days.
                        array.Parse(((double[])array.ToArray()).Select(v => v * scale / applied).ToArray());
                    }
                    // The new scale is recorded even when the points were not touched. A curve
                    // that was locked during a change is therefore not rescaled for that change
                    // later.
                    _appliedCurveScale[curve] = scale;
                    result.Append(array);
                }
            }
            return result;
        }

        /// <summary>
        /// The scale each curve's points were last drawn or rescaled with. LoadCurveDefaults and
        /// Recalculate fill it, and a curve has no entry until one of them has run for it.
        /// </summary>
        private readonly Dictionary<DrillingCurveType, double> _appliedCurveScale = new Dictionary<DrillingCurveType, double>();

        /// <summary>Curve factor times (1 + NPT / 100).</summary>
        private double CurveScale(DrillingCurveType curve)
        {
            // A null factor counts as 1, and a null or missing NPT as 0. Example: factor 1.2 with
            // NPT 10 gives 1.2 × 1.1 = 1.32.
            var factor = CurveFactorQValue(curve).IsNull ? 1.0 : CurveFactorQValue(curve).ToDouble();
            var npt = CurveNptFactorQValue(curve);
            return factor * (1.0 + (npt == null || npt.IsNull ? 0.0 : npt.ToDouble() / 100.0));
        }

        /// <summary>
        /// NPT percentages start at zero for drilling, completion and exploration.
        /// </summary>
        private void CalculateNptFactorDrilling() => _qPropTE.Default(DrillProperties.NptFactorDrilling, q => q.Parse(0.0));
        private void CalculateNptFactorCompletion() => _qPropTE.Default(DrillProperties.NptFactorCompletion, q => q.Parse(0.0));
        private void CalculateNptFactorExploration() => _qPropTE.Default(DrillProperties.NptFactorExploration, q => q.Parse(0.0));

        #endregion

        #region Technical helpers

        /// <summary>
        /// Stored projects before 9.1 have no rig code; they start as a full fixed platform until the
        /// links decide.
        /// </summary>
        private void MigrateRigSpecific()
        {
            if (_qPropTE[DrillProperties.RigSpecific2].IsNull)
            {
                _qPropTE[DrillProperties.RigSpecific2].Parse((int)DrillingRigSpecificType.FixedPlatformFull);
            }
        }

        /// <summary>
        /// The reservoir depth, pressure and temperature and the longest stepout follow the field's, and
        /// the well counts this drilling's share of the field's, unless locked. The rest start at their
        /// neutral values.
        /// </summary>
        private void LoadDefaults()
        {
            // Field values are converted to fixed units before they are written, so the campaign
            // stores metres, bara and degrees Celsius whatever units the field uses.
            var field = _projectProfile.Properties;
            Set(DrillProperties.ReservoirDepth, q => q.Parse(field[ProductionProfileProperties.ResDepthTop].ToDouble(QUnitID.Length_Metres), QUnitID.Length_Metres));
            Set(DrillProperties.ReservoirPressure, q => q.Parse(field[ProductionProfileProperties.ResPressure].ToDouble(QUnitID.Pressure_Bars_absolute), QUnitID.Pressure_Bars_absolute));
            Set(DrillProperties.ReservoirTemperature, q => q.Parse(field[ProductionProfileProperties.ResTemperature].ToDouble(QUnitID.Temperature_Degrees_Centigrade), QUnitID.Temperature_Degrees_Centigrade));
            Set(DrillProperties.LongestStepout, q => q.Parse(field[ProductionProfileProperties.LongestDrillingStepout].ToDouble(QUnitID.Length_Metres), QUnitID.Length_Metres));
            // Exploration campaigns take no development well counts.
            if (!IsExplorationType)
            {
                var drillings = DevelopmentDrillings();
                // Share splits the field's count among the development drillings that
                // DevelopmentDrillings returns.
                Set(DrillProperties.ProductionWells, q => q.Parse(Share(field[ProductionProfileProperties.NumberProducingWells].ToInt(), drillings)));
                Set(DrillProperties.WIWells, q => q.Parse(Share(field[ProductionProfileProperties.NumberWaterInjectors].ToInt(), drillings)));
                Set(DrillProperties.GIWells, q => q.Parse(Share(field[ProductionProfileProperties.NumberGasInjectors].ToInt(), drillings)));
            }
            // Defaults for inputs the field does not supply: no host or exploration wells, a
            // build-and-hold profile, no ESPs or gas lift, a mobile rig, no tender and no acid
            // gas.
            _qPropTE.Default(DrillProperties.HostWells, q => q.Parse(0));
            _qPropTE.Default(DrillProperties.ExplorationAppraisalWells, q => q.Parse(0));
            _qPropTE.Default(DrillProperties.WellProfile, q => q.Parse((int)DrillingProfileType.BuildAndHold));
            _qPropTE.Default(DrillProperties.UseESPs, q => q.Parse(false));
            _qPropTE.Default(DrillProperties.GasLiftService, q => q.Parse(false));
            _qPropTE.Default(DrillProperties.GasLiftRatio, q => q.Parse(0.0));
            _qPropTE.Default(DrillProperties.PowerPerPump, q => q.Parse(0.0, QUnitID.Mechanical_power_Megawatts));
            _qPropTE.Default(DrillProperties.MobileDrillRig, q => q.Parse(true));
            _qPropTE.Default(DrillProperties.TenderAssisted, q => q.Parse(false));
            _qPropTE.Default(DrillProperties.AcidGas, q => q.Parse(false));
            // Curves are drawn after the factors are in place, because the drawing uses
            // CurveScale.
            LoadCurveDefaults();
        }

        /// <summary>
        /// A curve not yet drawn takes its points from the technical database's drilling curve table,
        /// at the depths (or well numbers) the curve is drawn at, scaled by the curve's factor.
        /// </summary>
        private void LoadCurveDefaults()
        {
            foreach (DrillingCurveType curve in Enum.GetValues(typeof(DrillingCurveType)))
            {
                var array = CurveArrayQValue(curve);
                // A curve that is already drawn keeps its points. Only factor and NPT edits
                // rescale it, through Recalculate.
                if (!array.IsNull)
                {
                    continue;
                }
                // Learning curves use the twelve well numbers; all other curves use the twelve
                // depths from 500 to 6000 m.
                var points = curve == DrillingCurveType.PlatformLearning || curve == DrillingCurveType.SemiSubJackUpLearning ? CurveLearningWellCount : CurveDrillingDepth_m;
                // The table column is chosen by name, so each DrillingCurveType needs a
                // tblDrillingCurves member of the same name.
                var column = (tblDrillingCurves)Enum.Parse(typeof(tblDrillingCurves), curve.ToString());
                var scale = CurveScale(curve);
                array.Parse(points.Select(x => scale * TechnicalDatabase.GetItemFromTable<tblDrillingCurves>(DataItem.DrillingCurves, x, tblDrillingCurves.Point, column)).ToArray());
                // Records the scale the points now carry, so a later factor change rescales by the
                // ratio instead of applying the factor twice.
                _appliedCurveScale[curve] = scale;
            }
        }

        /// <summary>Gas lift gas: the lift ratio times the oil rate, when gas lift is in service.</summary>
        private void CalculateGasLift()
        {
            // Example: a ratio of 500 scf/bbl at 20,000 bbl/d gives 10,000,000 scf/d, stored as 10
            // MMscfd. With gas lift off, the rate is written as zero rather than null.
            var scfPerDay = _qPropTE[DrillProperties.GasLiftService].ToBoolean()
                ? _qPropTE[DrillProperties.GasLiftRatio].ToDouble() * OilFlowBblPerDay()
                : 0.0;
            _qPropTE[DrillProperties.GasLiftFlowrate].Parse(scfPerDay / 1.0e6, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
        }

        /// <summary>
        /// Waiting on weather percentages start at zero for every rig class.
        /// </summary>
        private void CalculateWowPercentPlatform() => _qPropTE.Default(DrillProperties.PlatformWowPct, q => q.Parse(0.0));
        private void CalculateWowPercentJackup() => _qPropTE.Default(DrillProperties.JackupWowPct, q => q.Parse(0.0));
        private void CalculateWowPercentFloater() => _qPropTE.Default(DrillProperties.FloaterWowPct, q => q.Parse(0.0));

        /// <summary>
        /// Development campaigns carry their wells' share of the field's design rates (production by the producers,
        /// injection by the injectors of its kind); exploration campaigns have none. A locked rate keeps the user's value.
        /// </summary>
        private void SetFlowRates()
        {
            // The main product flag is mirrored from the field for every campaign, exploration
            // included.
            _qPropTE[DrillProperties.MainProduct].Parse(IsOilField);
            if (IsExplorationType)
            {
                // An exploration campaign clears its counts and flows and returns at once, so no
                // field rate is copied.
                SetProductionWellsAndFlowQValuesToNull();
                return;
            }
            var field = _projectProfile.Properties;
            // Each flow is the field rate times this campaign's WellShare factor. Producers carry
            // both the liquid and the gas rate.
            double producers = WellShare(DrillProperties.ProductionWells, field[ProductionProfileProperties.NumberProducingWells]);
            // On a gas field the liquid flow is the associated liquids design rate rather than the
            // oil rate.
            Set(DrillProperties.ProductionFlow, q => q.Parse(field[IsOilField ? ProductionProfileProperties.OilProductionDesignRate : ProductionProfileProperties.AssociatedLiquidDesignRate].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day) * producers, QUnitID.Liquid_volume_flow_Barrels_per_day));
            Set(DrillProperties.GasProductionFlow, q => q.Parse(field[ProductionProfileProperties.GasProductionDesignRate].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day) * producers, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day));
            // Injection rates scale by the share of injectors of their own kind, water or gas.
            Set(DrillProperties.WIFlow, q => q.Parse(field[ProductionProfileProperties.WaterInjectionRate].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day) * WellShare(DrillProperties.WIWells, field[ProductionProfileProperties.NumberWaterInjectors]), QUnitID.Liquid_volume_flow_Barrels_per_day));
            Set(DrillProperties.GIFlow, q => q.Parse(field[ProductionProfileProperties.GasInjectionRate].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day) * WellShare(DrillProperties.GIWells, field[ProductionProfileProperties.NumberGasInjectors]), QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day));
        }

        /// <summary>The project's development drillings, among which the field's wells and design rates are shared.</summary>
        private List<Drilling> DevelopmentDrillings() => FieldSharers<Drilling>(d => !d.IsExplorationType);

        /// <summary>
        /// A locked value is left untouched and the parse delegate is never called, so any work
        /// inside it is skipped.
        /// </summary>
        private void Set(string name, Action<QValue> parse)
        {
            if (!_qPropTE[name].IsLocked)
            {
                parse(_qPropTE[name]);
            }
        }

        /// <summary>
        /// Exploration campaigns: the development well counts and flows are cleared.
        /// </summary>
        public void SetProductionWellsAndFlowQValuesToNull()
        {
            // Host wells are cleared too, so an exploration campaign carries no hosts.
            foreach (var name in new[] { DrillProperties.ProductionWells, DrillProperties.WIWells, DrillProperties.GIWells, DrillProperties.HostWells,
                DrillProperties.ProductionFlow, DrillProperties.GasProductionFlow, DrillProperties.WIFlow, DrillProperties.GIFlow })
            {
                _qPropTE[name].ResetToNull();
            }
        }

        /// <summary>
        /// Development campaigns: the exploration/appraisal well count is cleared.
        /// </summary>
        public void SetExplorationWellsQValuesToNull()
        {
            _qPropTE[DrillProperties.ExplorationAppraisalWells].ResetToNull();
        }

        /// <summary>
        /// Sorts the host wells by the multilateral branches that follow each of them in the well
        /// order (until the next well that is no branch).
        /// </summary>
        private void HostWells()
        {
            // The groups are cleared first so that repeated calls do not add the same host twice.
            _hostFourMulti.Clear();
            _hostThreeMulti.Clear();
            _hostTwoMulti.Clear();
            _hostOneMulti.Clear();
            _hostNoneMulti.Clear();

            // Taken once as a list so the look-ahead indexes a stable order.
            var wells = AllWells.ToList();
            for (int i = 0; i < wells.Count; i++)
            {
                if (wells[i].DrillWellType != DrillingWellType.Host)
                {
                    continue;
                }
                var branches = 0;
                // Counts the unbroken run of multilateral wells right after the host. Example:
                // Host, Multilateral, Multilateral, then a production well gives two branches.
                while (i + branches + 1 < wells.Count && wells[i + branches + 1].DrillWellType == DrillingWellType.Multilateral)
                {
                    branches++;
                }
                // Four or more branches all land in the four-branch group.
                switch (branches)
                {
                    case 0: _hostNoneMulti.Add(wells[i]); break;
                    case 1: _hostOneMulti.Add(wells[i]); break;
                    case 2: _hostTwoMulti.Add(wells[i]); break;
                    case 3: _hostThreeMulti.Add(wells[i]); break;
                    default: _hostFourMulti.Add(wells[i]); break;
                }
            }
        }

        /// <summary>
        /// Shut-in wellhead pressure: the reservoir pressure less a static gas column to the
        /// wellhead; the design pressure is its standard rating in psig (3000, 5000, 10000 or 15000),
        /// which the subsea tie-back takes. A locked design pressure stays.
        /// </summary>
        private void CalculateDesignPressurePsig()
        {
            // Example: 300 bara at 3000 m gives 300 − 0.02262 × 3000 = 232.14 bara shut-in.
            var depth_m = _qPropTE[DrillProperties.ReservoirDepth].ToDouble(QUnitID.Length_Metres);
            // Clamped at zero, so a deep reservoir with low pressure never gives a negative
            // shut-in pressure.
            var shutIn_bara = Math.Max(0.0, ReservoirPressureBars() - GasGradientBarPerMetre * depth_m);
            _qPropTE[DrillProperties.WellheadShutInPressure].Parse(shutIn_bara, QUnitID.Pressure_Bars_absolute);
            // The shut-in pressure is always rewritten, but the design rating only when it is
            // unlocked.
            Set(DrillProperties.DesignPressure, q => q.Parse(Offshore.WellheadDesignPressureRating.CalculatePsig(shutIn_bara), QUnitID.Design_pressure_Pounds_per_square_inch_gauge));
        }

        private bool IsSubsea()
        {
            var rig = RigSpecificType;
            // Only the two subsea rig codes count as subsea.
            return rig == DrillingRigSpecificType.SubseaWellsFloat || rig == DrillingRigSpecificType.SubseaWellsJU;
        }

        /// <summary>Downhole pressure and temperature gauges go in subsea and HPHT wells.</summary>
        private bool IsDhptgRequired()
        {
            // Decided from the rig code and the reservoir conditions, so a non-subsea well in a
            // non-HPHT reservoir gets no gauges.
            return IsSubsea() || InHphtRegion();
        }

        private bool InHphtRegion()
        {
            // Either limit alone is enough, and both are inclusive: exactly 690 bara or exactly
            // 150 degC counts as HPHT.
            return ReservoirPressureBars() >= HphtPressureBara || ReservoirTemperatureDegC() >= HphtTemperatureDegC;
        }

        /// <summary>
        /// Rig days by rig class: each well's drilling and completion days, plus the waiting on
        /// weather percentage of that rig class.
        /// </summary>
        private void CalculateDesignAndProjectManagement()
        {
            // Adds up the drilling plus completion days of every laid-out well, separately for the
            // platform, jack-up and semi-sub columns.
            double platform = 0, jackup = 0, floater = 0;
            foreach (var well in AllWells)
            {
                var p = well.Properties;
                platform += p[DrillingPerWell.PropertyName.PlatformDrillingDays].ToDouble(QUnitID.Time_Days) + p[DrillingPerWell.PropertyName.PlatformCompletionDays].ToDouble(QUnitID.Time_Days);
                jackup += p[DrillingPerWell.PropertyName.JackUpDrillingDays].ToDouble(QUnitID.Time_Days) + p[DrillingPerWell.PropertyName.JackUpCompletionDays].ToDouble(QUnitID.Time_Days);
                floater += p[DrillingPerWell.PropertyName.SemiSubDrillingDays].ToDouble(QUnitID.Time_Days) + p[DrillingPerWell.PropertyName.SemiSubCompletionDays].ToDouble(QUnitID.Time_Days);
            }
            // Example: 100 platform days with 15 percent waiting on weather give 115 rig days.
            _qPropTE[DrillProperties.PlatformRigDays].Parse(platform * (1 + _qPropTE[DrillProperties.PlatformWowPct].ToDouble() / 100.0), QUnitID.Time_Days);
            _qPropTE[DrillProperties.JackupRigDays].Parse(jackup * (1 + _qPropTE[DrillProperties.JackupWowPct].ToDouble() / 100.0), QUnitID.Time_Days);
            _qPropTE[DrillProperties.FloaterRigDays].Parse(floater * (1 + _qPropTE[DrillProperties.FloaterWowPct].ToDouble() / 100.0), QUnitID.Time_Days);
        }

        /// <summary>Wells the inputs ask for (development and exploration together).</summary>
        private int CountOfWells()
        {
            // Each count is clamped at zero, so a negative input cannot reduce the total.
            // Multilateral branches are not counted here.
            return Math.Max(0, _qPropTE[DrillProperties.ProductionWells].ToInt())
                + Math.Max(0, _qPropTE[DrillProperties.WIWells].ToInt())
                + Math.Max(0, _qPropTE[DrillProperties.GIWells].ToInt())
                + Math.Max(0, _qPropTE[DrillProperties.ExplorationAppraisalWells].ToInt())
                + Math.Max(0, _qPropTE[DrillProperties.HostWells].ToInt());
        }

        /// <summary>Sum of the wells' measured depths in the given length unit.</summary>
        private double TotalMeasuredDepth(QUnitID lengthUnit)
        {
            // Measured depths are summed in metres and converted once at the end.
            var total_m = AllWells.Sum(well => well.MeasuredDepth_m);
            return CoreUnitDatabase.Convert(CoreUnitCategoryID.Length, QUnitID.Length_Metres, lengthUnit, total_m);
        }

        public DrillingRigSpecificType RigSpecific()
        {
            return RigSpecificType;
        }

        /// <summary>The floater's petroleum category; None when not set.</summary>
        public DrillingFloaterPetroCategory DrillingFlPetroCategory()
        {
            var category = _qPropTE[DrillProperties.FloaterPetroCategory];
            // A null category reads as None. Otherwise the stored integer is cast, so the enum
            // values must match what is stored.
            return category.IsNull ? DrillingFloaterPetroCategory.None : (DrillingFloaterPetroCategory)category.ToInt();
        }

        /// <summary>
        /// Sets the floater category from the well's vertical depth in feet (5,000 to above
        /// 30,000); above 30,000 ft a floater in deep water is a deepwater rig, and a new
        /// generation one when the reservoir is also HPHT. Rigs other than floaters have none. A
        /// locked category stays.
        /// </summary>
        public DrillingFloaterPetroCategory FloaterCategory()
        {
            // Starts at None, so any rig other than the three floater codes writes None, unless
            // the category is locked.
            var category = DrillingFloaterPetroCategory.None;
            var rig = RigSpecificType;
            if (rig == DrillingRigSpecificType.SubseaWellsFloat || rig == DrillingRigSpecificType.ExplorationFloater || rig == DrillingRigSpecificType.AppraisalFloater)
            {
                // The reservoir depth is converted to feet. An unset depth reads as 0 ft and falls
                // in the 5,000 ft category.
                var depth_ft = Flow(DrillProperties.ReservoirDepth, QUnitID.Length_Feet);
                // Each bound is inclusive. Example: 12,000 ft is above 10,000 and at most 20,000,
                // so it gets PetroCategory20000.
                if (depth_ft <= 5000) category = DrillingFloaterPetroCategory.PetroCategory5000;
                else if (depth_ft <= 10000) category = DrillingFloaterPetroCategory.PetroCategory10000;
                else if (depth_ft <= 20000) category = DrillingFloaterPetroCategory.PetroCategory20000;
                else if (depth_ft <= 30000) category = DrillingFloaterPetroCategory.PetroCategory30000;
                else if (WaterDepthM() < DeepwaterDepthM) category = DrillingFloaterPetroCategory.PetroCategoryCrgt30000;
                else category = InHphtRegion() ? DrillingFloaterPetroCategory.PetroCategoryCrgt30000deepwaterNG : DrillingFloaterPetroCategory.PetroCategoryCrgt30000deepwater;
            }
            // Returns what is stored after the write, so a locked category wins over the one
            // worked out here.
            Set(DrillProperties.FloaterPetroCategory, q => q.Parse((int)category));
            return DrillingFlPetroCategory();
        }

        /// <summary>
        /// Infield rig moves: a jack-up or floater moves once to each further tranche it drills or
        /// completes wells in. Locked counts stay.
        /// </summary>
        public void Installation()
        {
            Set(DrillProperties.InfieldJackUpMovesCount, q => q.Parse(InfieldMoves(DrillingRigType.JackUp)));
            Set(DrillProperties.InfieldSemiMovesCount, q => q.Parse(InfieldMoves(DrillingRigType.SemiSub)));
        }

        private int InfieldMoves(DrillingRigType rig)
        {
            // A well counts for a rig when its drilling rig or its completion rig is that rig. The
            // tranches of those wells are each counted once.
            var tranches = AllWells
                .Where(well => WellRig(well, DrillProperties.DrillingRig) == rig || WellRig(well, DrillProperties.CompletionRig) == rig)
                .Select(well => ((IQTechnicalEngine)well).Properties[DrillingPerWell.PropertyName.Tranche].ToInt())
                .Distinct().Count();
            // Example: wells in tranches 1, 1 and 3 give two distinct tranches, and so one move.
            // With no wells the result is zero, not minus one.
            return Math.Max(0, tranches - 1);
        }

        /// <summary>The multilateral wells that follow the given host well in the well order.</summary>
        public int CountHostsMultilaterals(DrillingPerWell host)
        {
            // Example: for the order Host A, Multilateral, Multilateral, Host B, A has two
            // branches. A host that is not in the list leaves nothing after SkipWhile, so the
            // count is zero.
            return AllWells.SkipWhile(well => well != host).Skip(1).TakeWhile(well => well.DrillWellType == DrillingWellType.Multilateral).Count();
        }

        /// <summary>The higher ranked of two floater categories.</summary>
        public static DrillingFloaterPetroCategory MaxPriorityDrillingFloaterCategory(DrillingFloaterPetroCategory a, DrillingFloaterPetroCategory b)
        {
            // Ranks by the enum's underlying value, so the members must stay in ascending order of
            // priority.
            return a > b ? a : b;
        }

        #endregion

        #region IComponentOffshoreDrilling

        /// <summary>
        /// Explicit implementation that returns the rig code as an integer.
        /// </summary>
        int IComponentOffshoreDrilling.RigSpecific() => (int)RigSpecificType;
        /// <summary>
        /// Counts are read straight from the inputs, not from the laid-out wells.
        /// </summary>
        public int WellsProductionOnly() => _qPropTE[DrillProperties.ProductionWells].ToInt();
        public int WellsHost() => _qPropTE[DrillProperties.HostWells].ToInt();
        public int WellsMultilateral() => AllWells.Count(well => well.DrillWellType == DrillingWellType.Multilateral);
        /// <summary>
        /// Producers and hosts come from the inputs, but multilateral branches come from the
        /// laid-out wells, so the total depends on the current layout.
        /// </summary>
        public int WellsProductionAll() => WellsProductionOnly() + WellsHost() + WellsMultilateral();
        public int WellsGasInjection() => _qPropTE[DrillProperties.GIWells].ToInt();
        public int WellsWaterInjection() => _qPropTE[DrillProperties.WIWells].ToInt();
        /// <summary>
        /// Rates and reservoir values go through Flow, so unset ones read as zero.
        /// </summary>
        public double OilFlowBblPerDay() => Flow(DrillProperties.ProductionFlow, QUnitID.Liquid_volume_flow_Barrels_per_day);
        public double WaterInjectionBblPerDay() => Flow(DrillProperties.WIFlow, QUnitID.Liquid_volume_flow_Barrels_per_day);
        public double GasInjectionMMscfd() => Flow(DrillProperties.GIFlow, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
        public double GasProductionMMscfd() => Flow(DrillProperties.GasProductionFlow, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
        public double ReservoirPressureBars() => Flow(DrillProperties.ReservoirPressure, QUnitID.Pressure_Bars_absolute);
        public double ReservoirTemperatureDegC() => Flow(DrillProperties.ReservoirTemperature, QUnitID.Temperature_Degrees_Centigrade);
        public QValue QWellsProduction() => _qPropTE[DrillProperties.ProductionWells];
        public QValue QWellsGasInjection() => _qPropTE[DrillProperties.GIWells];
        public QValue QWellsWaterInjection() => _qPropTE[DrillProperties.WIWells];
        public DrillingProfileType ProfileType() => (DrillingProfileType)_qPropTE[DrillProperties.WellProfile].ToInt();
        public bool IsDrillingProfileProtected() => _qPropTE[DrillProperties.ProtectedDrillingProfile].ToBoolean();
        /// <summary>Wells can be assigned to hosts only from a development campaign.</summary>
        public bool CanAssignWells() => !IsExplorationType;
        /// <summary>Oil wells vent when the field's main product is oil, gas wells otherwise.</summary>
        public int CountOfFugitiveOilWells() => IsOilField ? WellsProductionAll() : 0;
        public int CountOfFugitiveGasWells() => IsOilField ? 0 : WellsProductionAll();
        public double WaterDepthM() => _qPropTE[DrillProperties.WaterDepth].ToDouble(QUnitID.Length_Metres);
        public int ProductionWellsDownholeESP() => _qPropTE[DrillProperties.ProductionWellsDownholeESP].ToInt();
        public double PowerPerESP_MW() => Flow(DrillProperties.PowerPerPump, QUnitID.Mechanical_power_Megawatts);
        public bool MobileDrillRig() => _qPropTE[DrillProperties.MobileDrillRig].ToBoolean();
        public bool UseESP() => _qPropTE[DrillProperties.UseESPs].ToBoolean();
        public bool TenderAssisted() => _qPropTE[DrillProperties.TenderAssisted].ToBoolean();
        public double DesignPressurePsig() => _qPropTE[DrillProperties.DesignPressure].ToDouble(QUnitID.Design_pressure_Pounds_per_square_inch_gauge);
        public double WellheadShutInPressureBara => Flow(DrillProperties.WellheadShutInPressure, QUnitID.Pressure_Bars_absolute);
        public double ReservoirDepthM => Flow(DrillProperties.ReservoirDepth, QUnitID.Length_Metres);
        public bool IsHpHt => InHphtRegion();
        public bool GasLiftService => _qPropTE[DrillProperties.GasLiftService].ToBoolean();
        /// <summary>
        /// Converts the stored MMscfd back to scf/d: 10 MMscfd gives 10,000,000.
        /// </summary>
        public double GasLiftFlowrateScfPerDay => Flow(DrillProperties.GasLiftFlowrate, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day) * 1.0e6;

        /// <summary>
        /// True when the field's main product is oil. It chooses between oil and associated
        /// liquids, and between oil and gas fugitive wells.
        /// </summary>
        private bool IsOilField => _projectProfile.Properties[ProductionProfileProperties.MainProduct].ToBoolean();

        /// <summary>
        /// An unset value reads as zero, so every getter that goes through Flow gets 0 for it.
        /// </summary>
        private double Flow(string name, QUnitID unit)
        {
            var value = _qPropTE[name];
            return value.IsNull ? 0.0 : value.ToDouble(unit);
        }

        #endregion

        #region IQTechnicalEngine

        QProperties IQTechnicalEngine.Properties
        {
            get => _qPropTE;
            set => _qPropTE = value;
        }

        #endregion

        #region IQCostEngine

        /// <summary>Equipment counted per well group, priced per item.</summary>
        private static readonly string[] EquipmentItems =
        {
            CostValue.ProductionWellsXmasTree, CostValue.ProductionWellsWellhead, CostValue.ProductionWellsCompletion, CostValue.ProductionWellsDhptg, CostValue.ProductionWellsDownholeESP,
            CostValue.ExpAppWellheadCount,
            CostValue.HostFourWellsXmasTree, CostValue.HostFourWellsWellhead, CostValue.HostFourWellsCompletion, CostValue.HostFourWellsDhptg, CostValue.HostFourWellsDownholeESP,
            CostValue.HostThreeWellsXmasTree, CostValue.HostThreeWellsWellhead, CostValue.HostThreeWellsCompletion, CostValue.HostThreeWellsDhptg, CostValue.HostThreeWellsDownholeESP,
            CostValue.HostTwoWellsXmasTree, CostValue.HostTwoWellsWellhead, CostValue.HostTwoWellsCompletion, CostValue.HostTwoWellsDhptg, CostValue.HostTwoWellsDownholeESP,
            CostValue.HostOneWellsXmasTree, CostValue.HostOneWellsWellhead, CostValue.HostOneWellsCompletion, CostValue.HostOneWellsDhptg, CostValue.HostOneWellsDownholeESP,
            CostValue.HostNoneWellsXmasTree, CostValue.HostNoneWellsWellhead, CostValue.HostNoneWellsCompletion, CostValue.HostNoneWellsDhptg, CostValue.HostNoneWellsDownholeESP,
            CostValue.GasInjectionWellsXmasTree, CostValue.GasInjectionWellsWellhead, CostValue.GasInjectionWellsCompletion,
            CostValue.WaterInjectionWellsXmasTree, CostValue.WaterInjectionWellsWellhead, CostValue.WaterInjectionWellsCompletion,
        };

        /// <summary>Services counted per well, priced per well.</summary>
        private static readonly string[] ServiceItems =
        {
            CostValue.SpecialistServicesLogging, CostValue.SpecialistServicesCementing, CostValue.SpecialistServicesTesting, CostValue.WellCoringServices,
        };

        /// <summary>Rig charter per rig class, priced per rig day.</summary>
        private static readonly Dictionary<string, string> RigCharterDays = new Dictionary<string, string>
        {
            { CostValue.FromPlatformBareRigCharter, DrillProperties.PlatformRigDays },
            { CostValue.FromJackupBareRigCharter, DrillProperties.JackupRigDays },
            { CostValue.FromFloatingBareRigCharter, DrillProperties.FloaterRigDays },
        };

        /// <summary>
        /// The sheet: equipment (with freight) and installation (rig charter days and well services)
        /// make the sub total, then design and project management, insurance and certification, and
        /// contingency on top. The equipment and services are priced per item, the rig charter per
        /// rig day, at the offshore cost database's rates.
        /// </summary>
        private void CreateCostValues()
        {
            // Equipment groups the per-item well equipment together with its freight.
            var equipment = _qcvalRoot.AddLineItem(CostValue.Equipment, "Equipment", QCostValue.QCostValueType.GroupTotal);
            var equipmentItems = equipment.AddLineItem(CostValue.SubTotalEquipment, "Well equipment", QCostValue.QCostValueType.GroupTotal);
            foreach (var name in EquipmentItems)
            {
                // Each item's line name is also a property name. The display name comes from that
                // property, and CostLine reads the quantity from it.
                equipmentItems.AddLineItem(name, _qPropTE[name].DisplayName, QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless);
            }
            // Freight is a percentage of the well equipment sub total only.
            equipment.AddLineItem(CostValue.EquipmentFreight, "Equipment freight", QCostValue.QCostValueType.Percent).PercentageOf = CostValue.SubTotalEquipment;

            var installation = _qcvalRoot.AddLineItem(CostValue.Installation, "Installation", QCostValue.QCostValueType.GroupTotal);
            foreach (var rig in RigCharterDays)
            {
                // Rig charter lines are measured in days, and their quantities come from the rig
                // day properties that RigCharterDays maps them to.
                installation.AddLineItem(rig.Key, _qPropTE[rig.Value].DisplayName, QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.DurationDays);
            }
            var services = installation.AddLineItem(CostValue.SpecialistServices, "Specialist services", QCostValue.QCostValueType.GroupTotal);
            foreach (var name in ServiceItems)
            {
                services.AddLineItem(name, _qPropTE[name].DisplayName, QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless);
            }

            var design = _qcvalRoot.AddLineItem("DesignProjMan", "Design and project management", QCostValue.QCostValueType.GroupTotal);
            // Design and project management are percentages of installation alone, not of
            // equipment.
            design.AddLineItem(CostValue.Design, "Design", QCostValue.QCostValueType.Percent).PercentageOf = CostValue.Installation;
            design.AddLineItem(CostValue.ProjMan, "Project management", QCostValue.QCostValueType.Percent).PercentageOf = CostValue.Installation;

            // An invisible running total placed before insurance and certification, so that they
            // are charged on everything above it.
            _qcvalRoot.AddLineItem(CostValue.SubTotalMinusContingCert, "", QCostValue.QCostValueType.CostOnlyInvisible);
            var insCert = _qcvalRoot.AddLineItem(CostValue.InsuranceAndCertification, "Insurance and certification", QCostValue.QCostValueType.GroupTotal);
            insCert.AddLineItem(CostValue.Cert, "Certification", QCostValue.QCostValueType.Percent).PercentageOf = CostValue.SubTotalMinusContingCert;
            insCert.AddLineItem(CostValue.Ins, "Insurance", QCostValue.QCostValueType.Percent).PercentageOf = CostValue.SubTotalMinusContingCert;

            // A second running total placed after insurance and certification, so that contingency
            // is charged on them as well.
            _qcvalRoot.AddLineItem(CostValue.SubTotalMinusConting, "", QCostValue.QCostValueType.CostOnlyInvisible);
            var contingency = _qcvalRoot.AddLineItem("ContingTot", "Contingency", QCostValue.QCostValueType.GroupTotal);
            contingency.AddLineItem(CostValue.Conting, "Contingency", QCostValue.QCostValueType.Percent).PercentageOf = CostValue.SubTotalMinusConting;
        }

        /// <summary>
        /// Quantities come from the counts and rig days and unit rates from the cost database (a
        /// rate locked on the sheet stays); freight and design percentages are the ones entered on
        /// the sheet; insurance, certification and contingency percentages come from the cost
        /// database and the project.
        /// </summary>
        private void CostLine(QCostValue line)
        {
            // Walks the tree depth first. Percentage lines read the cost of their base, which
            // relies on each base sitting above the lines that refer to it, as CreateCostValues
            // lays them out.
            switch (line.Type)
            {
                case QCostValue.QCostValueType.GroupTotal:
                    foreach (QCostValue item in line.LineItems.Values)
                    {
                        CostLine(item);
                    }
                    break;
                case QCostValue.QCostValueType.UnitRateQuantity:
                    string days;
                    // Rig charter lines take rig days in the line's quantity unit. Every other
                    // line takes the count stored under its own name.
                    line.Quantity = RigCharterDays.TryGetValue(line.Name, out days)
                        ? _qPropTE[days].ToDouble(line.QuantityUnit.ID)
                        : _qPropTE[line.Name].ToDouble();
                    var rateItem = RigCharterDays.ContainsKey(line.Name) ? DataItem.DrillingOffshoreUnitRatePerDay : DataItem.DrillingOffshoreUnitRatePerItem;
                    // days is null for lines that are not rig charter, so their per-item rates are
                    // requested dimensionless.
                    line.UnitRate = CostDatabase.GetItem(rateItem, days != null ? line.QuantityUnit.ID : QUnitID.Dimensionless_Dimensionless);
                    break;
                case QCostValue.QCostValueType.Percent:
                    // Freight, design and project management keep the percentage already on the
                    // line. Only certification, insurance and contingency are refreshed here.
                    if (line.Name == CostValue.Cert)
                        line.Percentage = CostDatabase.GetItem(CostDataItems.CertificationPercentage, QUnitID.Dimensionless_Dimensionless);
                    else if (line.Name == CostValue.Ins)
                        line.Percentage = CostDatabase.GetItem(CostDataItems.InsurancePercentage, QUnitID.Dimensionless_Dimensionless);
                    else if (line.Name == CostValue.Conting && ProjectContingency != null)
                        line.Percentage = ProjectContingency().Calculate(CostDatabase, CostDataItems.Contingency);
                    var of = _qcvalRoot.ReturnQCostValue(line.PercentageOf);
                    // A missing base, or a base with no cost yet, counts as zero cost.
                    var baseCost = of == null || of.CostValue == null ? 0.0 : Convert.ToDouble(of.CostValue);
                    // The line cost is the percentage over 100 times the base. Example: 5 percent
                    // of 2,000,000 is 100,000 before rounding.
                    line.CostValue = Maths.Round(line.Percentage / 100.0 * baseCost, -3);
                    break;
                case QCostValue.QCostValueType.CostOnlyInvisible:
                    // Filled with the root's costs up to this line, which the percentage lines
                    // below use as their base.
                    line.CostValue = _qcvalRoot.SubOrdinateCostsUpTo(line.Name);
                    break;
            }
        }

        /// <summary>A line of the given cost tree, or null.</summary>
        public QCostValue ReturnQCostValue(QCostValue root, string name)
        {
            // A static lookup on whichever tree is given, not only this component's own tree.
            return QCostValue.ReturnQCostValue(root, name);
        }

        /// <summary>
        /// Only prices the sheet. The counts and rig days are the ones the last technical pass
        /// stored.
        /// </summary>
        void IQCostEngine.Calculate() => CostLine(_qcvalRoot);

        QCostValue IQCostEngine.RootCostValue
        {
            get => _qcvalRoot;
            set => _qcvalRoot = value;
        }

        #endregion
    }
}
