/*
 * Defines string keys for cost items, grouped as wells and their parts, equipment, drilling
 * materials, rig spreads by rig type, specialist services, site survey work, installation, and the
 * closing subtotal, contingency and total lines. Every member is a public const string and the
 * static class has no state or methods, so each value is compiled into the code that reads it.
 * Within most groups a parent key is followed by child keys whose text is the parent text plus an
 * item suffix.
 */
namespace RalnoTo.Questor.Domain.Component
{
    static class CostValue
    {
        /// <summary>
        /// The text here is "InsCert", not the member name, and differs from both Cert and Ins near
        /// the end, so any code matching keys by text has to use these values rather than the
        /// member names.
        /// </summary>
        public const string InsuranceAndCertification = "InsCert";

        /// <summary>
        /// The three top-level well-type keys; production well parts follow directly, while gas and
        /// water injection parts come later and have a smaller set of parts.
        /// </summary>
        public const string ProductionWells = "ProductionWells";
        public const string WaterInjectionWells = "WaterInjectionWells";
        public const string GasInjectionWells = "GasInjectionWells";

        /// <summary>
        /// Each production and host group below uses the same five suffixes (XmasTree, Wellhead,
        /// Completion, Dhptg, DownholeESP) appended to the group text, e.g. "HostTwoWells" plus
        /// "XmasTree" gives HostTwoWellsXmasTree.
        /// </summary>
        public const string ProductionWellsGroup = "ProductionWells";
        public const string ProductionWellsXmasTree = "ProductionWellsXmasTree";
        public const string ProductionWellsWellhead = "ProductionWellsWellhead";
        public const string ProductionWellsCompletion = "ProductionWellsCompletion";
        public const string ProductionWellsDhptg = "ProductionWellsDhptg";
        public const string ProductionWellsDownholeESP = "ProductionWellsDownholeESP";
        /// <summary>
        /// Sits with the production parts but does not follow the group-plus-suffix pattern.
        /// </summary>
        public const string ExpAppWellheadCount = "ExpAppWellheadCount";

        /// <summary>
        /// Host groups run Four, Three, Two, One and None, each with a full copy of the five-part
        /// set, so adding a new part means adding a constant to every one of these groups and to
        /// the production group.
        /// </summary>
        public const string HostFourWellsGroup = "HostFourWells";
        public const string HostFourWellsXmasTree = "HostFourWellsXmasTree";
        public const string HostFourWellsWellhead = "HostFourWellsWellhead";
        public const string HostFourWellsCompletion = "HostFourWellsCompletion";
        public const string HostFourWellsDhptg = "HostFourWellsDhptg";
        public const string HostFourWellsDownholeESP = "HostFourWellsDownholeESP";

        public const string HostThreeWellsGroup = "HostThreeWells";
        public const string HostThreeWellsXmasTree = "HostThreeWellsXmasTree";
        public const string HostThreeWellsWellhead = "HostThreeWellsWellhead";
        public const string HostThreeWellsCompletion = "HostThreeWellsCompletion";
        public const string HostThreeWellsDhptg = "HostThreeWellsDhptg";
        public const string HostThreeWellsDownholeESP = "HostThreeWellsDownholeESP";

        public const string HostTwoWellsGroup = "HostTwoWells";
        public const string HostTwoWellsXmasTree = "HostTwoWellsXmasTree";
        public const string HostTwoWellsWellhead = "HostTwoWellsWellhead";
        public const string HostTwoWellsCompletion = "HostTwoWellsCompletion";
        public const string HostTwoWellsDhptg = "HostTwoWellsDhptg";
        public const string HostTwoWellsDownholeESP = "HostTwoWellsDownholeESP";

        public const string HostOneWellsGroup = "HostOneWells";
        public const string HostOneWellsXmasTree = "HostOneWellsXmasTree";
        public const string HostOneWellsWellhead = "HostOneWellsWellhead";
        public const string HostOneWellsCompletion = "HostOneWellsCompletion";
        public const string HostOneWellsDhptg = "HostOneWellsDhptg";
        public const string HostOneWellsDownholeESP = "HostOneWellsDownholeESP";

        /// <summary>
        /// The zero-well host group is spelled out as None rather than as a number.
        /// </summary>
        public const string HostNoneWellsGroup = "HostNoneWells";
        public const string HostNoneWellsXmasTree = "HostNoneWellsXmasTree";
        public const string HostNoneWellsWellhead = "HostNoneWellsWellhead";
        public const string HostNoneWellsCompletion = "HostNoneWellsCompletion";
        public const string HostNoneWellsDhptg = "HostNoneWellsDhptg";
        public const string HostNoneWellsDownholeESP = "HostNoneWellsDownholeESP";

        /// <summary>
        /// Injection well groups carry only XmasTree, Wellhead and Completion; no Dhptg or
        /// DownholeESP key exists for gas or water injection.
        /// </summary>
        public const string GasInjectionWellsXmasTree = "GasInjectionWellsXmasTree";
        public const string GasInjectionWellsWellhead = "GasInjectionWellsWellhead";
        public const string GasInjectionWellsCompletion = "GasInjectionWellsCompletion";

        public const string WaterInjectionWellsXmasTree = "WaterInjectionWellsXmasTree";
        public const string WaterInjectionWellsWellhead = "WaterInjectionWellsWellhead";
        public const string WaterInjectionWellsCompletion = "WaterInjectionWellsCompletion";

        /// <summary>
        /// A subtotal, a freight line and an overall line for equipment; materials repeat the same
        /// three-key shape at SubTotalMaterial, MaterialsFreight and Materials.
        /// </summary>
        public const string SubTotalEquipment = "SubTotalEquipment";
        public const string EquipmentFreight = "EquipmentFreight";
        public const string Equipment = "Equipment";

        public const string DrillingCompletion = "DrillingCompletion";

        /// <summary>
        /// CasingTubing is the parent of the size keys that follow, ordered from ThirtyTwoInchCT
        /// down to ThreeAndAHalfInchCT.
        /// </summary>
        public const string CasingTubing = "CasingTubing";
        public const string ThirtyTwoInchCT = "ThirtyTwoInchCT";
        public const string ThirtyInchCT = "ThirtyInchCT";
        public const string TwentySixInchCT = "TwentySixInchCT";
        public const string TwentyFourInchCT = "TwentyFourInchCT";
        public const string TwentyInchCT = "TwentyInchCT";
        public const string SixteenInchCT = "SixteenInchCT";
        public const string ThirteenAndThreeEightsCT = "ThirteenAndThreeEightsCT";
        public const string NineAndFiveEightsCT = "NineAndFiveEightsCT";
        public const string SevenInchCT = "SevenInchCT";
        public const string FiveInchCT = "FiveInchCT ";
        public const string ThreeAndAHalfInchCT = "ThreeAndAHalfInchCT";
        /// <summary>
        /// Non-sized material keys; unlike the size keys they carry no CT suffix.
        /// </summary>
        public const string Cement = "Cement";
        public const string Mud = "Mud";
        public const string Brine = "Brine";
        public const string Bits = "Bits";
        public const string ConductorWeights = "ConductorWeights";
        public const string DrillingTemplate = "DrillingTemplate";
        public const string GasLiftValveMandrel = "GasLiftValveMandrel";
        /// <summary>
        /// The text here is the plural "SubTotalMaterials", so it does not match the member name.
        /// </summary>
        public const string SubTotalMaterial = "SubTotalMaterials";
        public const string MaterialsFreight = "MaterialsFreight";
        public const string Materials = "Materials";

        /// <summary>
        /// Rig-type groups start here: each has a parent key and children formed as the parent text
        /// plus an item name. The Floating and Jackup groups each have ten children, including
        /// InfieldRigMoves and MobDemob.
        /// </summary>
        public const string FromFloating = "FromFloating";
        public const string FromFloatingBareRigCharter = "FromFloatingBareRigCharter";
        public const string FromFloatingDrillCrew = "FromFloatingDrillCrew";
        public const string FromFloatingMarineCrew = "FromFloatingMarineCrew";
        public const string FromFloatingConsumables = "FromFloatingConsumables";
        public const string FromFloatingHelicopterServices = "FromFloatingHelicopterServices";
        public const string FromFloatingSupplyBoats = "FromFloatingSupplyBoats";
        public const string FromFloatingSupplyBase = "FromFloatingSupplyBase";
        public const string FromFloatingInfieldRigMoves = "FromFloatingInfieldRigMoves";
        public const string FromFloatingMobDemob = "FromFloatingMobDemob";
        public const string FromFloatingWow = "FromFloatingWow";

        public const string FromJackup = "FromJackup";
        public const string FromJackupBareRigCharter = "FromJackupBareRigCharter";
        public const string FromJackupDrillCrew = "FromJackupDrillCrew";
        public const string FromJackupMarineCrew = "FromJackupMarineCrew";
        public const string FromJackupConsumables = "FromJackupConsumables";
        public const string FromJackupHelicopterServices = "FromJackupHelicopterServices";
        public const string FromJackupSupplyBoats = "FromJackupSupplyBoats";
        public const string FromJackupSupplyBase = "FromJackupSupplyBase";
        public const string FromJackUpInfieldRigMoves = "FromJackUpInfieldRigMoves";
        public const string FromJackUpMobDemob = "FromJackUpMobDemob";
        public const string FromJackUpWow = "FromJackUpWow";

        /// <summary>
        /// The Platform, PlatformTSV and TLPSpar groups each have eight children, with no
        /// InfieldRigMoves or MobDemob key.
        /// </summary>
        public const string FromPlatform = "FromPlatform";
        public const string FromPlatformBareRigCharter = "FromPlatformBareRigCharter";
        public const string FromPlatformDrillCrew = "FromPlatformDrillCrew";
        public const string FromPlatformMarineCrew = "FromPlatformMarineCrew";
        public const string FromPlatformConsumables = "FromPlatformConsumables";
        public const string FromPlatformHelicopterServices = "FromPlatformHelicopterServices";
        public const string FromPlatformSupplyBoats = "FromPlatformSupplyBoats";
        public const string FromPlatformSupplyBase = "FromPlatformSupplyBase";
        public const string FromPlatformWow = "FromPlatformWow";

        /// <summary>
        /// A separate group with its own parent, yet every key here still begins with
        /// "FromPlatform", so a prefix match on "FromPlatform" would also take in these keys.
        /// </summary>
        public const string FromPlatformTSV = "FromPlatformTSV";
        public const string FromPlatformTSVBareRigCharter = "FromPlatformTSVBareRigCharter";
        public const string FromPlatformTSVDrillCrew = "FromPlatformTSVDrillCrew";
        public const string FromPlatformTSVMarineCrew = "FromPlatformTSVMarineCrew";
        public const string FromPlatformTSVConsumables = "FromPlatformTSVConsumables";
        public const string FromPlatformTSVHelicopterServices = "FromPlatformTSVHelicopterServices";
        public const string FromPlatformTSVSupplyBoats = "FromPlatformTSVSupplyBoats";
        public const string FromPlatformTSVSupplyBase = "FromPlatformTSVSupplyBase";
        public const string FromPlatformTSVWow = "FromPlatformTSVWow";

        public const string FromTLPSpar = "FromTLPSpar";
        public const string FromTLPSparBareRigCharter = "FromTLPSparBareRigCharter";
        public const string FromTLPSparDrillCrew = "FromTLPSparDrillCrew";
        public const string FromTLPSparMarineCrew = "FromTLPSparMarineCrew";
        public const string FromTLPSparConsumables = "FromTLPSparConsumables";
        public const string FromTLPSparHelicopterServices = "FromTLPSparHelicopterServices";
        public const string FromTLPSparSupplyBoats = "FromTLPSparSupplyBoats";
        public const string FromTLPSparSupplyBase = "FromTLPSparSupplyBase";
        public const string FromTLPSparWow = "FromTLPSparWow";

        /// <summary>
        /// Parent key with three service children built on the same parent-plus-suffix pattern.
        /// </summary>
        public const string SpecialistServices = "SpecialistServices";
        public const string SpecialistServicesLogging = "SpecialistServicesLogging";
        public const string SpecialistServicesCementing = "SpecialistServicesCementing";
        public const string SpecialistServicesTesting = "SpecialistServicesTesting";

        /// <summary>
        /// Standalone service keys with no parent group key above them.
        /// </summary>
        public const string WellCoringServices = "WellCoringServices";
        public const string SubseaWellheadRental = "SubseaWellheadRental";
        public const string SubseaXmasCompletion = "SubseaXmasCompletion";
        public const string RovDrillRigSupport = "RovDrillRigSupport";
        public const string IwocsRental = "IwocsRental";

        /// <summary>
        /// Three vessel keys for the site survey plus a separate SitePreparation key, none of them
        /// under a parent key.
        /// </summary>
        public const string SiteSurveyVesselTransit = "SiteSurveyVesselTransit";
        public const string SiteSurveyVesselDuration = "SiteSurveyVesselDuration";
        public const string SiteSurveyVesselMobDemob = "SiteSurveyVesselMobDemob";
        public const string SitePreparation = "SitePreparation";

        /// <summary>
        /// A single key with no child items.
        /// </summary>
        public const string Installation = "Installation";

        /// <summary>
        /// The closing keys run Design, ProjMan, SubTotalMinusContingCert, Cert, Ins,
        /// SubTotalMinusConting, Conting and TotalCost.
        /// </summary>
        public const string Design = "Design";
        public const string ProjMan = "ProjMan";
        public const string SubTotalMinusContingCert = "SubTotalMinusContingCert";
        public const string Cert = "Cert";
        /// <summary>
        /// The text here is the full word "Insurance", unlike the member name Ins.
        /// </summary>
        public const string Ins = "Insurance";

        public const string SubTotalMinusConting = "SubTotalMinusConting";
        public const string Conting = "Conting";
        public const string TotalCost = "TotalCost";
    }
}
