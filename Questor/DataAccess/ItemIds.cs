/*
 * Defines static holder classes of named constants of the DataItem enumeration type, each one a
 * literal integer cast to DataItem, so code that refers to items through these holder names gets
 * fixed ids. The numbers form one unbroken run from 101001 to 101236, 236 ids, assigned in
 * declaration order across the holders and their nested classes. Nothing here computes or reads
 * them.
 */
namespace RalnoTo.Questor.DataAccess
{
    // Data item ids under the holder names that some callers use (other versions of the generated id
    // files). Written from the callers: each member is a DataItem; members the DataItem enumeration
    // holds point at it, the others take running numbers after the table ids, and the data files
    // (Questor/data) store their rows under the same numbers.
    public static class TechDb
    {
        /// <summary>
        /// TechDb takes the first five numbers, 101001 to 101005. As const fields, these values are
        /// copied into each caller when it is compiled, so changing a number here reaches code in
        /// other assemblies only after they are rebuilt.
        /// </summary>
        public const DataItem TransportDistanceRegional = (DataItem)101001;
        /// <summary>
        /// Casting a number to an enumeration compiles whether or not DataItem declares a member
        /// with that value. For an undeclared value, ToString returns the digits rather than a
        /// name.
        /// </summary>
        public const DataItem DrillingRigCapabilities_JackUps = (DataItem)101002;
        public const DataItem DrillingRigCapabilities_SemisDrillships = (DataItem)101003;
        /// <summary>
        /// The lower-case names are used as they stand, and callers must match that case exactly.
        /// </summary>
        public const DataItem hp_oil = (DataItem)101004;
        public const DataItem hp_gas = (DataItem)101005;
    }
    /// <summary>
    /// DataBase holds 101006 and 101007. The number alone identifies an item: if two constants
    /// anywhere in this namespace shared a value, the compiler would accept it and both names would
    /// refer to the same item.
    /// </summary>
    public static class DataBase
    {
        public const DataItem MaterialSteelcsGBS = (DataItem)101006;
        public const DataItem MaterialSteelcs = (DataItem)101007;
    }
    /// <summary>
    /// This one-member holder (101008) and the two that follow (101009, 101010) each still take a
    /// number from the shared run, so the run has no gaps.
    /// </summary>
    public static class DataBaseOnshore
    {
        public const DataItem MaterialSteelcsOnshore = (DataItem)101008;
    }
    public static class DatabaseEconomic
    {
        public const DataItem ScrapSteelStd = (DataItem)101009;
    }
    public static class OnshoreDatabaseDataItems
    {
        public const DataItem ScrapSteelRate = (DataItem)101010;
    }
    /// <summary>
    /// Holds 101011 and 101012. The holder name is kept exactly as callers write it, repeated words
    /// included.
    /// </summary>
    public static class TechnicalGlobalGlobalGlobalNumberValues
    {
        public const DataItem OilDesignPressureBarg = (DataItem)101011;
        public const DataItem GasDesignPressureBarg = (DataItem)101012;
    }
    /// <summary>
    /// A single id, 101013, the last one before the nested holders of QuestorCostData.
    /// </summary>
    public static class TechnicalOnshoreGlobalOilProcessingNumberValues
    {
        public const DataItem WaterInletTempC = (DataItem)101013;
    }
    /// <summary>
    /// QuestorCostData itself holds no ids. Its nested classes are reached as
    /// QuestorCostData.Cost.Name and QuestorCostData.Tech.Name, and the numbering carries on
    /// through them without restarting.
    /// </summary>
    public static class QuestorCostData
    {
        /// <summary>
        /// Cost holds thirteen ids, 101014 to 101026. Members that share a name prefix sit on
        /// adjacent numbers: D_Weight_coat_rates is 101014, and its _diameter and _rate members are
        /// 101015 and 101016. Nothing in code links them.
        /// </summary>
        public static class Cost
        {
            public const DataItem D_Weight_coat_rates = (DataItem)101014;
            public const DataItem D_Weight_coat_rates_diameter = (DataItem)101015;
            public const DataItem D_Weight_coat_rates_rate = (DataItem)101016;
            public const DataItem D_Microturbines_offshore_Power_generation = (DataItem)101017;
            public const DataItem D_Microturbines_offshore_Power_generation_power = (DataItem)101018;
            public const DataItem D_Power_generation_record_of_cost_estimates_from_previous_projects = (DataItem)101019;
            public const DataItem D_Power_generation_rate_per_k_power = (DataItem)101020;
            public const DataItem B_Gas_engine_generators_offshore_Power_generation = (DataItem)101021;
            public const DataItem B_Gas_engine_generators_offshore_Power_generation_power = (DataItem)101022;
            public const DataItem D_Power_generation_rate_per_l_power = (DataItem)101023;
            public const DataItem D_Power_generation_rate_per_l_area = (DataItem)101024;
            public const DataItem D_Power_generation_rate_per_l_weight = (DataItem)101025;
            public const DataItem D_Power_generation_rate_per_l_costs = (DataItem)101026;
        }
        /// <summary>
        /// Tech holds 101027 to 101030. A new member here would need a number unused anywhere in
        /// the run, not 101031, which GlobalDataItem already holds.
        /// </summary>
        public static class Tech
        {
            public const DataItem W_Emer_power_area_size_Rough_order_of_magnitude_typical_sizes_for_diesel_generator_sets = (DataItem)101027;
            public const DataItem W_Emer_power_area_size_power_power = (DataItem)101028;
            public const DataItem W_Emer_power_area_size_Plot_plan_area_Plot_plan_area_m2 = (DataItem)101029;
            public const DataItem W_Emer_power_area_size_Weight_te_Weight_te = (DataItem)101030;
        }
    }
    /// <summary>
    /// Holds 101031 to 101033. Like every member here, these are DataItem constants, whatever their
    /// names suggest about the kind of value stored.
    /// </summary>
    public static class GlobalDataItem
    {
        public const DataItem SchFixed = (DataItem)101031;
        public const DataItem FinistToStartBoolean = (DataItem)101032;
        public const DataItem ActTextName = (DataItem)101033;
    }
    /// <summary>
    /// DataItems is a static class of constants, separate from the DataItem enumeration that types
    /// them. Its own members run from 101034 to 101059 (26 ids), and its nested holders follow at
    /// 101060 to 101070.
    /// </summary>
    public static class DataItems
    {
        public const DataItem PnPowerGeneratorModelMass = (DataItem)101034;
        public const DataItem iPnPowerGeneratorModel = (DataItem)101035;
        public const DataItem iPnPowerGeneratorWeights = (DataItem)101036;
        public const DataItem PmRtfpEmerGeneratorHelideck = (DataItem)101037;
        public const DataItem PmRtfpEmerGeneratorLevel = (DataItem)101038;
        public const DataItem PnPowerSwitchBoardMass = (DataItem)101039;
        public const DataItem iPnPowerSwitchBoardModel = (DataItem)101040;
        public const DataItem iPnPowerSwitchBoardWeights = (DataItem)101041;
        /// <summary>
        /// The thirteen PCostOffUtilities members follow declaration order, from 101042 for the
        /// first to 101054 for the last.
        /// </summary>
        public const DataItem PCostOffUtilitiesHM = (DataItem)101042;
        public const DataItem PCostOffUtilitiesCM = (DataItem)101043;
        public const DataItem PCostOffUtilitiesFAV = (DataItem)101044;
        public const DataItem PCostOffUtilitiesFG = (DataItem)101045;
        public const DataItem PCostOffUtilitiesCIS = (DataItem)101046;
        public const DataItem PCostOffUtilitiesCD = (DataItem)101047;
        public const DataItem PCostOffUtilitiesOD = (DataItem)101048;
        public const DataItem PCostOffUtilitiesDS = (DataItem)101049;
        public const DataItem PCostOffUtilitiesIPA = (DataItem)101050;
        public const DataItem PCostOffUtilitiesInG = (DataItem)101051;
        public const DataItem PCostOffUtilitiesPW = (DataItem)101052;
        public const DataItem PCostOffUtilitiesFF = (DataItem)101053;
        public const DataItem PCostOffUtilitiesO = (DataItem)101054;
        public const DataItem LocationNormWaterTemperature = (DataItem)101055;
        public const DataItem CoolingTypeAirCooler = (DataItem)101056;
        public const DataItem GasCompressionCoolerTypeAir = (DataItem)101057;
        public const DataItem MercuryRemovalLifecycle = (DataItem)101058;
        public const DataItem ProductionFacility_Compression_Cooler = (DataItem)101059;
        /// <summary>
        /// KdetOnshore, reached as DataItems.KdetOnshore.Name, holds ten ids, 101060 to 101069.
        /// </summary>
        public static class KdetOnshore
        {
            public const DataItem AssociatedNaturalLiquidsIndividualToggle = (DataItem)101060;
            public const DataItem AssociatedNaturalLiquidsSingleToggle = (DataItem)101061;
            public const DataItem DistanceToWaterExport = (DataItem)101062;
            public const DataItem DistanceToWaterDispsoal = (DataItem)101063;
            public const DataItem DistanceToWaterSource = (DataItem)101064;
            public const DataItem DistanceToGasExport = (DataItem)101065;
            public const DataItem DistanceToTerminalInland = (DataItem)101066;
            public const DataItem DistanceToTerminalCoastal = (DataItem)101067;
            public const DataItem DistanceToExistingBooster = (DataItem)101068;
            public const DataItem InfrastructureToggle = (DataItem)101069;
        }
        /// <summary>
        /// Kdet holds a single id, 101070, and is a separate class from KdetOnshore despite the
        /// shared prefix.
        /// </summary>
        public static class Kdet
        {
            public const DataItem MaxFlowlineLengthBeforeManifolding = (DataItem)101070;
        }
    }
    /// <summary>
    /// DataItemId holds ten ids, 101071 to 101080. The members sharing the SolarPaux prefix run
    /// unbroken from 101073 to 101080.
    /// </summary>
    public static class DataItemId
    {
        public const DataItem ItemId_TblPLOnStationSafety_658700 = (DataItem)101071;
        public const DataItem CapexControlModuleIncreasedFoundationFactor = (DataItem)101072;
        public const DataItem SolarPauxBatteryAutonomy = (DataItem)101073;
        public const DataItem SolarPauxDischargeCapacity = (DataItem)101074;
        public const DataItem SolarPauxSolarIrradianceNOCT = (DataItem)101075;
        public const DataItem SolarPauxDeratingFactor = (DataItem)101076;
        public const DataItem SolarPauxPmax = (DataItem)101077;
        public const DataItem SolarPauxPanelSurfaceShape = (DataItem)101078;
        public const DataItem SolarPauxOperationTime = (DataItem)101079;
        public const DataItem SolarPauxInverterEfficiency = (DataItem)101080;
    }
    /// <summary>
    /// TechnicalDataID is the largest holder: 42 ids, 101081 to 101122.
    /// </summary>
    public static class TechnicalDataID
    {
        public const DataItem J5Reqd_DeckHeight = (DataItem)101081;
        public const DataItem J5MGWeight = (DataItem)101082;
        public const DataItem J5PilesAbovePercent = (DataItem)101083;
        public const DataItem J5PadEyesPercent = (DataItem)101084;
        public const DataItem J5FloatingTank = (DataItem)101085;
        public const DataItem J5SeafastAboveSea = (DataItem)101086;
        public const DataItem J5AccessAboveSeaLeg = (DataItem)101087;
        public const DataItem J5DaysToSiteCutting = (DataItem)101088;
        /// <summary>
        /// Std and Long variants are separate constants on consecutive numbers, such as
        /// J5CutLegsStd at 101089 and J5CutLegsLong at 101090. Nothing ties one to the other except
        /// that adjacency.
        /// </summary>
        public const DataItem J5CutLegsStd = (DataItem)101089;
        public const DataItem J5CutLegsLong = (DataItem)101090;
        public const DataItem J5CutConStd = (DataItem)101091;
        public const DataItem J5CutConLong = (DataItem)101092;
        public const DataItem J5CutRisStd = (DataItem)101093;
        public const DataItem J5CutRisLong = (DataItem)101094;
        public const DataItem J5CutTubStd = (DataItem)101095;
        public const DataItem J5CutTubLong = (DataItem)101096;
        public const DataItem J5CutLftStd = (DataItem)101097;
        public const DataItem J5CutLftLong = (DataItem)101098;
        public const DataItem J5DaysFromFloat = (DataItem)101099;
        public const DataItem J5FrameSplitStd = (DataItem)101100;
        public const DataItem J5FrameSplitLong = (DataItem)101101;
        public const DataItem J5DaysFrameSplit = (DataItem)101102;
        public const DataItem J5DaysPreFloatStd = (DataItem)101103;
        public const DataItem J5DaysDSVSupportLong = (DataItem)101104;
        public const DataItem J5DaysCSVSupportLong = (DataItem)101105;
        public const DataItem J5SailSite = (DataItem)101106;
        public const DataItem J5DerrickLift = (DataItem)101107;
        public const DataItem J5DaysFloatJackWave = (DataItem)101108;
        public const DataItem J5DWT = (DataItem)101109;
        public const DataItem J5ToSiteVesselSpeed = (DataItem)101110;
        public const DataItem J5LandingPlacing = (DataItem)101111;
        public const DataItem J5AccessLimitDeepWater = (DataItem)101112;
        public const DataItem J5FrameCutStd = (DataItem)101113;
        public const DataItem J5FrameCutLong = (DataItem)101114;
        public const DataItem J5FrameCutDeep = (DataItem)101115;
        public const DataItem J5FrameCutDeepLong = (DataItem)101116;
        public const DataItem J5DaysariseScrap = (DataItem)101117;
        public const DataItem J5LandingDiving = (DataItem)101118;
        public const DataItem J5DesignHoursPerTe_Float = (DataItem)101119;
        public const DataItem J5DesignHoursPerTe_CutAndLift = (DataItem)101120;
        public const DataItem J5ProjMgntHoursPerTe_Float = (DataItem)101121;
        public const DataItem J5ProjMgntHoursPerTe_CutAndLift = (DataItem)101122;
    }
    /// <summary>
    /// TopsideTechnicalSettings holds twenty ids, 101123 to 101142. CraneDayRate here (101135) and
    /// CostCraneDayRate in TopsideCostSettings (101158) are different items with different numbers.
    /// </summary>
    public static class TopsideTechnicalSettings
    {
        public const DataItem ScrappedPiping = (DataItem)101123;
        public const DataItem PadeyeUnitWeight = (DataItem)101124;
        public const DataItem PercentageBraceLift = (DataItem)101125;
        public const DataItem PercentageSeafastening = (DataItem)101126;
        public const DataItem MobDemobDaysFlush = (DataItem)101127;
        public const DataItem ExtraMobDemobDaysInertProcess = (DataItem)101128;
        public const DataItem DSVUtilisation = (DataItem)101129;
        public const DataItem MobDemobOverlap = (DataItem)101130;
        public const DataItem ExtraMobDemobDaysDSV = (DataItem)101131;
        public const DataItem ExtraMobDemobDaysSV = (DataItem)101132;
        public const DataItem ExtraMobDemobDaysTanker = (DataItem)101133;
        public const DataItem ExtraMobDemobDaysCrane = (DataItem)101134;
        public const DataItem CraneDayRate = (DataItem)101135;
        public const DataItem VesselSpeedNauticalMilesDay = (DataItem)101136;
        public const DataItem BargeCarryingCapacity = (DataItem)101137;
        public const DataItem BargeLoadingTime = (DataItem)101138;
        public const DataItem ExtraMobDemobDaysBarge = (DataItem)101139;
        public const DataItem ExtraMobDemobDaysTowingVessel = (DataItem)101140;
        public const DataItem UnitRateManHoursDesign = (DataItem)101141;
        public const DataItem UnitRateManHoursProjectManagement = (DataItem)101142;
    }
    /// <summary>
    /// TopsideCostSettings holds 27 ids, 101143 to 101169.
    /// </summary>
    public static class TopsideCostSettings
    {
        public const DataItem MaterialCostPadeye = (DataItem)101143;
        public const DataItem MaterialCostPiping = (DataItem)101144;
        public const DataItem MaterialCostBraceLift = (DataItem)101145;
        public const DataItem MaterialCostSeafastening = (DataItem)101146;
        public const DataItem FabricationMarkup = (DataItem)101147;
        public const DataItem FabricationTempPiping = (DataItem)101148;
        public const DataItem FabricationCostBraceLift = (DataItem)101149;
        public const DataItem FabricationCostSeafastening = (DataItem)101150;
        public const DataItem DecomCostUnitTotalLabourCost = (DataItem)101151;
        public const DataItem CostMobDemobFlush = (DataItem)101152;
        public const DataItem CostMobDemobInert = (DataItem)101153;
        public const DataItem CostExtraMobDemobDSV = (DataItem)101154;
        public const DataItem CostExtraMobDemobSV = (DataItem)101155;
        public const DataItem CostExtraMobDemobTanker = (DataItem)101156;
        public const DataItem CostCraneVessel = (DataItem)101157;
        public const DataItem CostCraneDayRate = (DataItem)101158;
        public const DataItem CostTransportVessel = (DataItem)101159;
        public const DataItem CostTransportDayRate = (DataItem)101160;
        public const DataItem CostExtraLandDumpPerUnit = (DataItem)101161;
        public const DataItem CostExtraWasteDisposal = (DataItem)101162;
        public const DataItem MaterialCostScrap = (DataItem)101163;
        public const DataItem MaterialCostFreight = (DataItem)101164;
        public const DataItem FabricationFreight = (DataItem)101165;
        public const DataItem ICInsurance = (DataItem)101166;
        public const DataItem ICCertification = (DataItem)101167;
        /// <summary>
        /// Contingency here is 101168, while CostDataItems.Contingency is 101186. The same member
        /// name in two holders names two different items, so callers must qualify it with the
        /// holder they mean.
        /// </summary>
        public const DataItem Contingency = (DataItem)101168;
        public const DataItem MachineryTypicalManHour = (DataItem)101169;
    }
    /// <summary>
    /// DataIndices holds thirteen ids, 101170 to 101182, all sharing one name prefix. Despite the
    /// holder name, they are DataItem values in the shared run, not positions counted from zero.
    /// </summary>
    public static class DataIndices
    {
        public const DataItem TechGlobalParaId_PF_Gas_Comp_Temp_After_Cooling = (DataItem)101170;
        public const DataItem TechGlobalParaId_PF_Gas_Comp_Temp_After_Cooling_with_Dewpoint = (DataItem)101171;
        public const DataItem TechGlobalParaId_PF_Scrubber_Liquid_Density = (DataItem)101172;
        public const DataItem TechGlobalParaId_PF_Corrosion_Allowance = (DataItem)101173;
        public const DataItem TechGlobalParaId_PF_Design_Pressure_Factor = (DataItem)101174;
        public const DataItem TechGlobalParaId_PF_Minimum_Design_Pressure = (DataItem)101175;
        public const DataItem TechGlobalParaId_PF_Scrubber_Minimum_Diameter = (DataItem)101176;
        public const DataItem TechGlobalParaId_PF_Scrubber_Minimum_Length = (DataItem)101177;
        public const DataItem TechGlobalParaId_PF_Allowable_Stress = (DataItem)101178;
        public const DataItem TechGlobalParaId_PF_Joint_Efficiency = (DataItem)101179;
        public const DataItem TechGlobalParaId_PF_Steel_Density = (DataItem)101180;
        public const DataItem TechGlobalParaId_PF_Vessel_Weight_Factor = (DataItem)101181;
        public const DataItem TechGlobalParaId_PF_Scrubber_Length_Diameter_Ratio = (DataItem)101182;
    }
    /// <summary>
    /// CostDataItems holds 29 ids, 101183 to 101211.
    /// </summary>
    public static class CostDataItems
    {
        public const DataItem MaterialFreightPercentageForMaterialsSplit = (DataItem)101183;
        public const DataItem CertificationPercentage = (DataItem)101184;
        public const DataItem InsurancePercentage = (DataItem)101185;
        public const DataItem Contingency = (DataItem)101186;
        public const DataItem MaterialUnitRateStructure = (DataItem)101187;
        public const DataItem MatUnitRateOutfitting = (DataItem)101188;
        public const DataItem MatGeneralUpgradeUnitRate = (DataItem)101189;
        public const DataItem MaterialUnitRateMarineUpgrade = (DataItem)101190;
        public const DataItem MaterialUnitRateDrillingRigLocatedOn = (DataItem)101191;
        public const DataItem MaterialUnitRateDrillingRigRemoved = (DataItem)101192;
        public const DataItem MaterialUnitRateBuoyancyAid = (DataItem)101193;
        public const DataItem ManTimeStructure = (DataItem)101194;
        public const DataItem LabourRateWelderSemisubs = (DataItem)101195;
        public const DataItem ManTimeOutfitting = (DataItem)101196;
        public const DataItem ManTimeFabrSemisubStripout = (DataItem)101197;
        public const DataItem LabourRateFabricationAll = (DataItem)101198;
        public const DataItem ManTimeFabrSemisubGenUpgrade = (DataItem)101199;
        public const DataItem ManTimeFabrSemisubMarUpgrade = (DataItem)101200;
        public const DataItem ManTimeFabrSemisubDrillUpgrade = (DataItem)101201;
        public const DataItem ManTimeSemisubBuoyancy = (DataItem)101202;
        /// <summary>
        /// The UnitRate and Conversion members from 101203 to 101209 are followed by the two
        /// mooring members, 101210 and 101211, the last in this holder.
        /// </summary>
        public const DataItem UnitRateSemisubAhtsPerDay = (DataItem)101203;
        public const DataItem UnitRateAllCrewMembers = (DataItem)101204;
        public const DataItem UnitRateOsvRateTow = (DataItem)101205;
        public const DataItem ConversionUnitRateEngineeringLabourDesign = (DataItem)101206;
        public const DataItem UnitRateSemiSubmersibleDesignPerDay = (DataItem)101207;
        public const DataItem ConversionUnitRateProjectsAndPlanningSupport = (DataItem)101208;
        public const DataItem UnitRateSemisubProjectManagement = (DataItem)101209;
        public const DataItem MatMooringUpgrade = (DataItem)101210;
        public const DataItem FabMooringUpgrade = (DataItem)101211;
    }
    /// <summary>
    /// TechnicalDataItems holds eleven ids, 101212 to 101222.
    /// </summary>
    public static class TechnicalDataItems
    {
        public const DataItem ExtremeSeaDesign = (DataItem)101212;
        public const DataItem MarineUpgrade = (DataItem)101213;
        public const DataItem DrillingWorkoverUpgrade = (DataItem)101214;
        public const DataItem DrillingOnlyWorkoverUpgrade = (DataItem)101215;
        public const DataItem SeaTrials = (DataItem)101216;
        public const DataItem StripOutDrilling = (DataItem)101217;
        public const DataItem StripOutDrillingAdaption = (DataItem)101218;
        public const DataItem TransportTimeMsvMobDemob = (DataItem)101219;
        public const DataItem TransportTimeLageAhtsMobDemob = (DataItem)101220;
        public const DataItem SemisubConvertDesignTimePerTeBuoyancy = (DataItem)101221;
        public const DataItem SemisubConvertProjManTimePerTeBuoyancy = (DataItem)101222;
    }
    /// <summary>
    /// Six ids, 101223 to 101228, numbered in the order the members are declared.
    /// </summary>
    public static class PipelineStationCivilsDataItems
    {
        public const DataItem UtilityFuelGasItem = (DataItem)101223;
        public const DataItem UtilityReliefFlareItem = (DataItem)101224;
        public const DataItem UtilityClosedDrainItem = (DataItem)101225;
        public const DataItem UtilityOpenDrainItem = (DataItem)101226;
        public const DataItem UtilityInstAndPlantAirItem = (DataItem)101227;
        public const DataItem UtilityDieselStorageItem = (DataItem)101228;
    }
    /// <summary>
    /// A single id, 101229.
    /// </summary>
    public static class PipelineDataItems
    {
        public const DataItem SkidArea = (DataItem)101229;
    }
    /// <summary>
    /// TechRegionalItem holds four ids, 101230 to 101233, whose names share the PlantCivil prefix.
    /// </summary>
    public static class TechRegionalItem
    {
        public const DataItem PlantCivilFencedInventoryStorage = (DataItem)101230;
        public const DataItem PlantCivilUnfencedFacilitiesArea = (DataItem)101231;
        public const DataItem PlantCivilVehicularAccessArea = (DataItem)101232;
        public const DataItem PlantCivilBuildingsArea = (DataItem)101233;
    }
    /// <summary>
    /// Tables holds one id, 101234. Although its name looks like a table's, PROJECTSCHEDULING is
    /// typed and numbered like every other item here.
    /// </summary>
    public static class Tables
    {
        public const DataItem PROJECTSCHEDULING = (DataItem)101234;
    }
    /// <summary>
    /// The last holder, with 101235 and 101236. 101236 is the highest number used, so a new member
    /// needs a number outside 101001 to 101236 to avoid sharing an id.
    /// </summary>
    public static class TechnicalGlobalDataItems
    {
        public const DataItem DrillingRigWeightToRemove = (DataItem)101235;
        public const DataItem RiserWeightPerRiser = (DataItem)101236;
    }
}
