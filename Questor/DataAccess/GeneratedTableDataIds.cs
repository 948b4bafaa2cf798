/*
 * Gives names to integer ids, with related ids grouped into one enum. Every member has an explicit
 * value, so member order never changes a value. Values repeat in two ways. Alias members reuse
 * another member's value within an enum, and separate enums share whole blocks: the schedule-link
 * enums, the two BA purchase enums, the two TLP enums, and tblLiqOnBlc with tblLiqOnDcs. Because
 * the enums are distinct types these repeats compile, but once a member is converted to an integer
 * nothing records which enum or which alias it came from.
 */
namespace RalnoTo.Questor.DataAccess
{
    /// <summary>
    /// Member values rise by 100 while keeping the same last digits (190527, 190627, 190727).
    /// Stepping by a fixed amount recurs through most enums below, so a neighbour's value can be
    /// checked by adding the step.
    /// </summary>
    public enum tabBADesignMgmtMeta
    {
        BA_DesignDeadWeight = 190527,
        BA_DesignTime = 190627,
        BA_MgmtTime = 190727,
    }
    /// <summary>
    /// Names and values are identical to tabBAStoragePurchaseMeta (190109, 190209, 190409). The two
    /// are separate types, so a value changed in one stays as it was in the other.
    /// </summary>
    public enum tabBANoStoragePurchaseMeta
    {
        BA_DeadWeight = 190109,
        BA_VesselCost = 190209,
        BA_BargeType = 190409,
    }
    public enum tabBAStoragePurchaseMeta
    {
        BA_DeadWeight = 190109,
        BA_VesselCost = 190209,
        BA_BargeType = 190409,
    }
    /// <summary>
    /// The three tabOXWF enums share one layout: four members 10 apart, in blocks 100 apart.
    /// PrevInspection starts at 1213033, PrevMaintenance at 1213133 and Corrective at 1213233, so
    /// the member in the same position differs by exactly 100 or 200 between them.
    /// </summary>
    public enum tabOXWFCorrective
    {
        OX_WFCorr_TurbSize = 1213233,
        OX_WFCorr_Nacelle = 1213243,
        OX_WFCorr_Rotor = 1213253,
        OX_WFCorr_Tower = 1213263,
    }
    public enum tabOXWFPrevInspection
    {
        OX_WFPrevInsp_TurbSize = 1213033,
        OX_WFPrevInsp_Nacelle = 1213043,
        OX_WFPrevInsp_Rotor = 1213053,
        OX_WFPrevInsp_Tower = 1213063,
    }
    public enum tabOXWFPrevMaintenance
    {
        OX_WFPrevMain_TurbSize = 1213133,
        OX_WFPrevMain_Nacelle = 1213143,
        OX_WFPrevMain_Rotor = 1213153,
        OX_WFPrevMain_Tower = 1213163,
    }
    /// <summary>
    /// The thirteen SE_ members run consecutively from 300301 to 300313. The members after them are
    /// sorted by name. dictTypeColumn gets its own id here, 102106, whereas in tabSEDesignMgmt,
    /// tabSEProjManTime, tabSEPurchaseCost and tabSEScrapWeights the same name aliases that enum's
    /// first member. The value behind that name therefore depends on which enum it is read through.
    /// </summary>
    public enum tabSEConversionItems
    {
        SE_AdditionLoad = 300301,
        SE_Generation = 300302,
        SE_DeckLoad = 300303,
        SE_WaterDepth = 300304,
        SE_Factor = 300305,
        SE_NumberOfLines = 300306,
        SE_LineSize = 300307,
        SE_ChainWeight = 300308,
        SE_WireWeight = 300309,
        SE_ChainLength = 300310,
        SE_WireLength = 300311,
        SE_GeneralUpgrade = 300312,
        SE_MaxBuoyancy = 300313,
        // The same ids under the names that other callers use; new ids where no member matches.
        dictTypeColumn = 102106,
        /// <summary>
        /// This member and maxBuoyancyFactorColumn alias SE_GeneralUpgrade and SE_MaxBuoyancy.
        /// Enum.ToString on 300312 or 300313 may therefore return either name for that value.
        /// </summary>
        generalUpgradeColumn = SE_GeneralUpgrade,
        maxBuoyancyAidWeightColumn = 102107,
        maxBuoyancyFactorColumn = SE_MaxBuoyancy,
        maxSupportedLoadWithoutBuoyancyColumn = 102108,
        mooringLoadAllowanceColumn = 102109,
        riserLoadAllowanceColumn = 102110,
        /// <summary>
        /// Each of the five SE enums carries its own tableNumber (102111, 102113, 102114, 102115,
        /// 102117). None of them aliases another member, so within its enum a tableNumber never
        /// coincides with any other id.
        /// </summary>
        tableNumber = 102111,
        topsidesWeightColumn = 102112,
    }
    public enum tabSEDesignMgmt
    {
        TabGeneration = 100107,
        TabDesignManTimeConversion = 100108,
        // The same ids under the names that other callers use; new ids where no member matches.
        designTimeColumn = TabDesignManTimeConversion,
        dictTypeColumn = TabGeneration,
        tableNumber = 102113,
    }
    public enum tabSEProjManTime
    {
        TabGeneration = 100207,
        TabProjManTimeConversion = 100208,
        // The same ids under the names that other callers use; new ids where no member matches.
        dictTypeColumn = TabGeneration,
        projmanTimeColumn = TabProjManTimeConversion,
        tableNumber = 102114,
    }
    public enum tabSEPurchaseCost
    {
        Semi_Generation = 111001,
        Semi_DeckLoad = 112001,
        Semi_ConversionCost = 113001,
        Semi_BuildCycleText = 115001,
        // The same ids under the names that other callers use; new ids where no member matches.
        dictTypeColumn = Semi_Generation,
        purchaseCostColumn = Semi_ConversionCost,
        tableNumber = 102115,
    }
    public enum tabSEScrapWeights
    {
        SE_Generation = 123430,
        SE_GrossWeightTonnage = 123450,
        SE_DrillModuleWeight = 123470,
        SE_LightWeightTonnage = 123490,
        // The same ids under the names that other callers use; new ids where no member matches.
        dictTypeColumn = SE_Generation,
        /// <summary>
        /// scrapWeightColumn takes a new id, 102116, instead of aliasing one of the four SE_
        /// members. It therefore never has the same value as SE_GrossWeightTonnage or
        /// SE_LightWeightTonnage.
        /// </summary>
        scrapWeightColumn = 102116,
        tableNumber = 102117,
    }
    public enum tabTAScrapWeights
    {
        TA_DeadWeight = 121330,
        TA_LightTonnageDisplace = 121350,
    }
    /// <summary>
    /// Members step by 30 from 112161 to 112311. AgeYears, 112191, equals
    /// tabTKSteelRenewalMeta.DeadWeight, so the integer alone does not say which of the two it came
    /// from.
    /// </summary>
    public enum tabTKConvUpgradeMeta
    {
        AgeText = 112161,
        AgeYears = 112191,
        WeightGeneralGood = 112221,
        WeightMarineGood = 112251,
        WeightGeneralFair = 112281,
        WeightMarineFair = 112311,
    }
    /// <summary>
    /// Member order does not follow value order: TabDeadWeight 110107 comes before
    /// TabDesignManTimeConversion 110008. The three suffixed Conversion members step by 40 (210011,
    /// 210051, 210091), the same spacing as the matching tabTKProjManTime members (210222, 210262,
    /// 210302).
    /// </summary>
    public enum tabTKDesignMgmt
    {
        TabDeadWeight = 110107,
        TabDesignManTimeConversion = 110008,
        TabDesignManTimeConversion5 = 210011,
        TabDesignManTimeConversion10 = 210051,
        TabDesignManTimeConversion15 = 210091,
        TabDesignManTimeNewBuild = 110009,
        TabDesignManTimeNewCustomBuild = 110010,
    }
    public enum tabTKProjManTime
    {
        TabDeadWeight = 110207,
        TabProjManTimeConversion = 110208,
        TabProjManTimeConversion5 = 210222,
        TabProjManTimeConversion10 = 210262,
        TabProjManTimeConversion15 = 210302,
        TabProjManTimeNewBuild = 110209,
        TabProjManTimeNewCustomBuild = 110210,
    }
    /// <summary>
    /// The TK_ConversionCost_ members rise by 11 from TK_ConversionCostResale 113131: 113142,
    /// 113153, 113164, 113175, 113186, 113197. They alternate _Good and _Fair.
    /// </summary>
    public enum tabTKPurchase
    {
        TK_TankerSize = 110131,
        TK_StorageCap = 111131,
        TK_TankerType = 111231,
        TK_NewBuildCost = 112131,
        TK_ConversionCostResale = 113131,
        TK_ConversionCost_5_Good = 113142,
        TK_ConversionCost_5_Fair = 113153,
        TK_ConversionCost_10_Good = 113164,
        TK_ConversionCost_10_Fair = 113175,
        TK_ConversionCost_15_Good = 113186,
        TK_ConversionCost_15_Fair = 113197,
        TK_NewCustomBuildCost = 114131,
    }
    /// <summary>
    /// Ids step by 100 from 112191 to 113091 in member order, one per name. The Good and Fair names
    /// put the number last (Good5), unlike tabTKPurchase (_5_Good).
    /// </summary>
    public enum tabTKSteelRenewalMeta
    {
        DeadWeight = 112191,
        StorageCapacity = 112291,
        TankerType = 112391,
        Resale = 112491,
        Good5 = 112591,
        Fair5 = 112691,
        Good10 = 112791,
        Fair10 = 112891,
        Good15 = 112991,
        Fair15 = 113091,
    }
    /// <summary>
    /// The first three members step by 30 (112103, 112133, 112163). The TabStrengthFac members then
    /// step by 100 from 112203 to 112503.
    /// </summary>
    public enum tabTKStrengtheningMeta
    {
        TabDeadWeight = 112103,
        TabStorageCapacity = 112133,
        TabTankerType = 112163,
        TabStrengthFacResaleNew = 112203,
        TabStrengthFac5 = 112303,
        TabStrengthFac10 = 112403,
        TabStrengthFac15 = 112503,
    }
    /// <summary>
    /// tabTLPDesignTimes and tabTLPProjManTimes both use 120007 and 120008 under different second
    /// names. TabDesignManTime and TabProjManManTime therefore resolve to the same integer.
    /// </summary>
    public enum tabTLPDesignTimes
    {
        TabHullWeight = 120007,
        TabDesignManTime = 120008,
    }
    public enum tabTLPProjManTimes
    {
        TabHullWeight = 120007,
        TabProjManManTime = 120008,
    }
    /// <summary>
    /// After the first member the ids go up in tens, with each Lag directly before its Dur. The
    /// step from MaterialsDur 502355 to InstallCommLag 502385 leaves 502365 and 502375 out of this
    /// enum. tblCHSchedule likewise skips from 502275 to 502305.
    /// </summary>
    public enum tblBASchedule
    {
        DeadWeight = 502300,
        DesignLag = 502305,
        DesignDur = 502315,
        EquipmentLag = 502325,
        EquipmentDur = 502335,
        MaterialsLag = 502345,
        MaterialsDur = 502355,
        InstallCommLag = 502385,
        InstallCommDur = 502395,
    }
    /// <summary>
    /// Every schedule-link enum here uses 503000, 503010 and 503020, including tblCHScheduleLink
    /// with its singular name. The one exception is tblDRScheduleLinksPreDrill, whose block is 100
    /// higher.
    /// </summary>
    public enum tblBAScheduleLinks
    {
        Activity = 503000,
        ActivityLinkedTo = 503010,
        LinkedToStart = 503020,
    }
    public enum tblBLDesignProjMan
    {
        BL_DesignMgmtDryWeight = 902931,
        BL_DesignTime = 902941,
        BL_MgmtTime = 902951,
    }
    public enum tblBLSchedule
    {
        BridgeLinkLength = 503300,
        DesignLag = 503315,
        DesignDur = 503325,
        MaterialsLag = 503335,
        MaterialsDur = 503345,
        FabricationLag = 503355,
        FabricationDur = 503365,
        InstallationLag = 503375,
        InstallationDur = 503385,
    }
    public enum tblBLScheduleLinks
    {
        Activity = 503000,
        ActivityLinkedTo = 503010,
        LinkedToStart = 503020,
    }
    public enum tblCHDesignProjMan
    {
        SteelWeight = 1004331,
        DesignTime = 1004341,
        MgmtTime = 1004351,
    }
    public enum tblCHOffloadingHose
    {
        OffloadHoseDia = 1602312,
        OffloadSystemCost = 1602322,
    }
    public enum tblCHSchedule
    {
        HullWeight = 502200,
        DesignLag = 502205,
        DesignDur = 502215,
        MaterialsLag = 502245,
        MaterialsDur = 502255,
        FabricationLag = 502265,
        FabricationDur = 502275,
        InstallCommLag = 502305,
        InstallCommDur = 502315,
    }
    public enum tblCHScheduleLink
    {
        Activity = 503000,
        ActivityLinkedTo = 503010,
        LinkedToStart = 503020,
    }
    public enum tblCHTechOffloadingHose
    {
        OffloadHoseDia = 1004431,
        OffloadHoseRate = 1004441,
        OffloadHoseWeight = 1004451,
    }
    public enum tblDRDesignProjMan9
    {
        DR_DesignMgmtWells = 603722,
        DR_DesignTime = 603732,
        DR_MgmtTime = 603742,
    }
    /// <summary>
    /// tblDROnComplV, tblDROnComplDev and tblDROnComplH use 22100501, 22100701 and 22100901, each
    /// with a time id 30 higher. tblDROnDrillV2, tblDROnDrillDev2 and tblDROnDrillH2 sit 96 below
    /// each of these, at 22100405, 22100605 and 22100805, with ids ending in 05 and 35.
    /// </summary>
    public enum tblDROnComplDev
    {
        DROn_DrillDepth = 22100701,
        DROn_ComplTime = 22100731,
    }
    public enum tblDROnComplH
    {
        DROn_DrillDepth = 22100901,
        DROn_ComplTime = 22100931,
    }
    public enum tblDROnComplV
    {
        DROn_DrillDepth = 22100501,
        DROn_ComplTime = 22100531,
    }
    public enum tblDROnDesignProjMan9
    {
        DROn_DesignMgmtWells = 22104301,
        DROn_DesignTime = 22104331,
        DROn_MgmtTime = 22104361,
    }
    public enum tblDROnDrillDev2
    {
        DROn_DrillDepth = 22100605,
        DROn_DrillTime = 22100635,
    }
    public enum tblDROnDrillH2
    {
        DROn_DrillDepth = 22100805,
        DROn_DrillTime = 22100835,
    }
    public enum tblDROnDrillV2
    {
        DROn_DrillDepth = 22100405,
        DROn_DrillTime = 22100435,
    }
    public enum tblDROnExplo
    {
        DROn_DrillDepth = 22101001,
        DROn_DrillTime = 22101031,
    }
    public enum tblDROnLearn
    {
        DROn_Well = 22101101,
        DROn_LearnFactor = 22101131,
    }
    /// <summary>
    /// Its ids, 22100601 and 22100631, are 4 below tblDROnDrillDev2's 22100605 and 22100635, so the
    /// two similarly named enums never share a value. Learn and Number get new ids, 102118 and
    /// 102119, rather than aliasing tblDROnLearn's 22101101 and 22101131.
    /// </summary>
    public enum tblDROnPPDrillDev
    {
        DROn_DrillDepth = 22100601,
        DROn_DrillTime = 22100631,
        // The same ids under the names that other callers use; new ids where no member matches.
        Depth = DROn_DrillDepth,
        EstimatedDaysPerWell = DROn_DrillTime,
        Learn = 102118,
        Number = 102119,
    }
    public enum tblDROnScheduleLinks
    {
        Activity = 503000,
        ActivityLinkedTo = 503010,
        LinkedToStart = 503020,
    }
    public enum tblDRScheduleExplo
    {
        NumWells = 502600,
        DesignLag = 502605,
        DesignDur = 502615,
        EquipmentLag = 502625,
        MaterialsLag = 502635,
        DrillLag = 502645,
    }
    public enum tblDRScheduleLinks
    {
        Activity = 503000,
        ActivityLinkedTo = 503010,
        LinkedToStart = 503020,
    }
    public enum tblDRScheduleLinksPreDrill
    {
        Activity = 503100,
        ActivityLinkedTo = 503110,
        LinkedToStart = 503120,
    }
    /// <summary>
    /// Values match tblDRScheduleExplo member for member, from 502600 to 502645. tblDRScheduleSS,
    /// tblDRSchedulePlatPreDrill and tblDRScheduleSSPreDrill start their own blocks 100, 200 and
    /// 300 higher.
    /// </summary>
    public enum tblDRSchedulePlat
    {
        NumWells = 502600,
        DesignLag = 502605,
        DesignDur = 502615,
        EquipmentLag = 502625,
        MaterialsLag = 502635,
        DrillLag = 502645,
    }
    /// <summary>
    /// PreDrillLag is declared last here, at 502855 after DrillLag 502845. In
    /// tblDRScheduleSSPreDrill it comes before DrillLag (502945, then 502955), so the two PreDrill
    /// enums order those ids differently.
    /// </summary>
    public enum tblDRSchedulePlatPreDrill
    {
        NumWells = 502800,
        DesignLag = 502805,
        DesignDur = 502815,
        EquipmentLag = 502825,
        MaterialsLag = 502835,
        DrillLag = 502845,
        PreDrillLag = 502855,
    }
    public enum tblDRScheduleSS
    {
        NumWells = 502700,
        DesignLag = 502705,
        DesignDur = 502715,
        EquipmentLag = 502725,
        MaterialsLag = 502735,
        DrillLag = 502745,
    }
    public enum tblDRScheduleSSPreDrill
    {
        NumWells = 502900,
        DesignLag = 502905,
        DesignDur = 502915,
        EquipmentLag = 502925,
        MaterialsLag = 502935,
        PreDrillLag = 502945,
        DrillLag = 502955,
    }
    public enum tblDieselAndEmergencyPowerArea
    {
        EmergencyPower = 658981,
        Weight = 658983,
        Area = 658984,
    }
    public enum tblGBSSchedule
    {
        ConcreteVolume = 501100,
        DesignLag = 501105,
        DesignDur = 501115,
        MaterialsLag = 501125,
        MaterialsDur = 501135,
        FabricationLag = 501145,
        FabricationDur = 501155,
        InstallationLag = 501165,
        InstallationDur = 501175,
    }
    public enum tblGBSScheduleLinks
    {
        Activity = 503000,
        ActivityLinkedTo = 503010,
        LinkedToStart = 503020,
    }
    /// <summary>
    /// Each member is 1000 above the one before, from 6919 to 11919. tblMechDrive follows the same
    /// rule from 6929 to 14929, so a member in the same position there is exactly 10 higher.
    /// </summary>
    public enum tblGenerator
    {
        GenSetName = 6919,
        GenSetPower = 7919,
        GenSetId = 8919,
        GenSetWeight = 9919,
        GenSetCivils = 10919,
        GenSetCost = 11919,
    }
    /// <summary>
    /// SizeM and Workforce are new ids, 102120 and 102121, and not aliases of the three IF_CCamp
    /// members.
    /// </summary>
    public enum tblIFConstructionCampSize
    {
        IF_CCamp_Manhours = 26102001,
        IF_CCamp_Months = 26102002,
        IF_CCamp_Beds = 26102003,
        // The same ids under the names that other callers use; new ids where no member matches.
        SizeM = 102120,
        Workforce = 102121,
    }
    /// <summary>
    /// The seven cost members step by 100 from 6900861 to 6901461. IF_RoadTypeSortColumn is
    /// IF_RoadType plus one.
    /// </summary>
    public enum tblIFRoadConstructionCost
    {
        IF_RoadType = 6900761,
        IF_RoadTypeSortColumn = 6900762,
        IF_RoadArcticCost = 6900861,
        IF_RoadDesertCost = 6900961,
        IF_RoadGrasslandCost = 6901061,
        IF_RoadJungleCost = 6901161,
        IF_RoadMountainCost = 6901261,
        IF_RoadSwampCost = 6901361,
        IF_RoadUrbanCost = 6901461,
    }
    public enum tblIFSchedule
    {
        Manhours = 504100,
        DesignLag = 504105,
        DesignDur = 504115,
        ConstructionLag = 504125,
        ConstructionDur = 504135,
    }
    public enum tblIFScheduleLinks
    {
        Activity = 503000,
        ActivityLinkedTo = 503010,
        LinkedToStart = 503020,
    }
    public enum tblInsBarge
    {
        InsBargeCapacityWeight = 900125,
        InsBargeRate = 900126,
    }
    /// <summary>
    /// OPERCOSTRATEHIRE shares 900096 with InsHeavyLiftRate, so either name gives that id.
    /// PRICINGYEAR is a new id, 102122.
    /// </summary>
    public enum tblInsSSCV
    {
        InsHeavyLiftCapacityWeight = 900095,
        InsHeavyLiftRate = 900096,
        // The same ids under the names that other callers use; new ids where no member matches.
        OPERCOSTRATEHIRE = InsHeavyLiftRate,
        PRICINGYEAR = 102122,
    }
    public enum tblInsTug
    {
        InsTugCapacityWeight = 900135,
        InsTugRate = 900136,
    }
    public enum tblJKABCraneSpread
    {
        JKAB_Weight = 54701,
        JKAB_CraneRate = 54731,
    }
    public enum tblJKABCutAddDeep
    {
        JKAB_MaxLiftWeight = 24801,
        JKAB_AddCutDays = 24831,
        JKAB_AddCutDescription = 24861,
    }
    public enum tblJKABCutAddShallow
    {
        JKAB_MaxLiftWeight = 24701,
        JKAB_AddCutDays = 24731,
        JKAB_AddCutDescription = 24761,
    }
    public enum tblJKABCutPerConductor
    {
        JKAB_WaterDepth = 22731,
        JKAB_CutTime = 22761,
    }
    public enum tblJKABCutPerJTube
    {
        JKAB_WaterDepth = 22801,
        JKAB_CutTime = 22831,
    }
    public enum tblJKABCutPerLeg
    {
        JKAB_WaterDepth = 22601,
        JKAB_CutTime = 22631,
    }
    public enum tblJKABCutPerRiser
    {
        JKAB_WaterDepth = 22701,
        JKAB_CutTime = 22731,
    }
    public enum tblJKABLift
    {
        JKAB_WaterDepth = 23001,
        JKAB_LiftTime = 23031,
    }
    public enum tblJKABLiftFloat
    {
        JKAB_WaterDepth = 23001,
        JKAB_LiftTime = 23031,
    }
    public enum tblJKABTanksPerLeg
    {
        JKAB_WaterDepth = 24901,
        JKAB_TanksPerLeg = 24931,
    }
    public enum tblJKABTransportSpreadBarge
    {
        JKAB_Weight = 54833,
        JKAB_TransportRate = 54863,
    }
    public enum tblJKABTransportSpreadTug
    {
        JKAB_Weight = 54801,
        JKAB_TransportRate = 54831,
    }
    public enum tblJKInstallSpreadLift
    {
        JK_Legs = 20549,
        JK_LiftDuration = 20559,
    }
    /// <summary>
    /// Each Light member sits 10 after its plain Dur, for example DesignDur 501015 then
    /// DesignLightDur 501025. The same holds for Materials and Fabrication.
    /// </summary>
    public enum tblJKSchedule
    {
        SteelWeight = 501000,
        DesignLag = 501005,
        DesignDur = 501015,
        DesignLightDur = 501025,
        MaterialsLag = 501035,
        MaterialsDur = 501045,
        MaterialsLightDur = 501055,
        FabricationLag = 501065,
        FabricationDur = 501075,
        FabricationLightDur = 501085,
        InstallationLag = 501095,
        InstallationDur = 501105,
    }
    public enum tblJKScheduleLinks
    {
        Activity = 503000,
        ActivityLinkedTo = 503010,
        LinkedToStart = 503020,
    }
    public enum tblLinePipe
    {
        LinePipeOD = 5500001,
        LinePipeCSX52 = 5500021,
        LinePipeCSX60 = 5500031,
        LinePipeCSX65 = 5500036,
        LinePipeCSX70 = 5500041,
        LinePipeCSX80 = 5500046,
        LinePipeDU = 5500061,
        LinePipeCRA = 5500091,
        LinePipeClad316 = 5500121,
    }
    /// <summary>
    /// The Above and Buried enums interleave. Each steps by 20 (7100021, 7100041, and so on), and
    /// the Buried member with the same name is 10 higher (7100031, 7100051, and so on).
    /// </summary>
    public enum tblLinePipeGrpAbove
    {
        InnerDiameterText = 7100021,
        InnerDiameterSize = 7100041,
        Grp6barg = 7100061,
        Grp7barg = 7100081,
        Grp10barg = 7100101,
        Grp16barg = 7100121,
        Grp20barg = 7100141,
        Grp25barg = 7100161,
        Grp32barg = 7100181,
    }
    public enum tblLinePipeGrpBuried
    {
        InnerDiameterText = 7100031,
        InnerDiameterSize = 7100051,
        Grp6barg = 7100071,
        Grp7barg = 7100091,
        Grp10barg = 7100111,
        Grp16barg = 7100131,
        Grp20barg = 7100151,
        Grp25barg = 7100171,
        Grp32barg = 7100191,
    }
    /// <summary>
    /// HdpeDiam, 7100051, has the same value as tblLinePipeGrpBuried.InnerDiameterSize. The SDR_
    /// members step by 20 from 7100072 to 7100212.
    /// </summary>
    public enum tblLinePipeHdpe
    {
        HdpeDiam = 7100051,
        SDR_7 = 7100072,
        SDR_9 = 7100092,
        SDR_11 = 7100112,
        SDR_13_5 = 7100132,
        SDR_17 = 7100152,
        SDR_21 = 7100172,
        SDR_26 = 7100192,
        SDR_32_5 = 7100212,
        // The same ids under the names that other callers use; new ids where no member matches.
        JONLINEPIPEHDPE_SDR = HdpeDiam,
        /// <summary>
        /// An alias takes its value from the member on its right, not from its suffix.
        /// JONLINEPIPEHDPE_SDR_13_6 is SDR_13_5, _SDR_33 is SDR_32_5 and _SDR_7_3 is SDR_7.
        /// _SDR_6_7 has no SDR_ member to match and gets the new id 102123.
        /// </summary>
        JONLINEPIPEHDPE_SDR_11 = SDR_11,
        JONLINEPIPEHDPE_SDR_13_6 = SDR_13_5,
        JONLINEPIPEHDPE_SDR_17_6 = SDR_17,
        JONLINEPIPEHDPE_SDR_21 = SDR_21,
        JONLINEPIPEHDPE_SDR_26 = SDR_26,
        JONLINEPIPEHDPE_SDR_33 = SDR_32_5,
        JONLINEPIPEHDPE_SDR_6_7 = 102123,
        JONLINEPIPEHDPE_SDR_7_3 = SDR_7,
        JONLINEPIPEHDPE_SDR_9 = SDR_9,
    }
    /// <summary>
    /// tblLiqOnBlc and tblLiqOnDcs use the same three values, 11010131, 11010161 and 11010191,
    /// while tblLiqOnCcs uses the block 100 higher. Each of the three Mass enums has its own block
    /// instead: Dcs at 33330131, Ccs at 33330231 and Blc at 33330331.
    /// </summary>
    public enum tblLiqOnBlc
    {
        LiqOnConBlcGasFlow = 11010131,
        LiqOnConBlcLngFlow = 11010161,
        LiqOnConBlcCost = 11010191,
    }
    public enum tblLiqOnCcs
    {
        LiqOnConCcsGasFlow = 11010231,
        LiqOnConCcsLngFlow = 11010261,
        LiqOnConCcsCost = 11010291,
    }
    public enum tblLiqOnDcs
    {
        LiqOnConDcsGasFlow = 11010131,
        LiqOnConDcsLngFlow = 11010161,
        LiqOnConDcsCost = 11010191,
    }
    public enum tblLiqOnMassBlc
    {
        LiqOnConBlcGasFlow = 33330331,
        LiqOnConBlcLngFlow = 33330361,
        LiqOnConBlcMass = 33330391,
    }
    public enum tblLiqOnMassCcs
    {
        LiqOnConCcsGasFlow = 33330231,
        LiqOnConCcsLngFlow = 33330261,
        LiqOnConCcsMass = 33330291,
    }
    public enum tblLiqOnMassDcs
    {
        LiqOnConDcsGasFlow = 33330131,
        LiqOnConDcsLngFlow = 33330161,
        LiqOnConDcsMass = 33330191,
    }
    public enum tblMatShoreApproach
    {
        LineDiameter = 1612312,
        CostBeach = 1612322,
        CostCliff = 1612332,
        CostFjord = 1612342,
        // The same ids under the names that other callers use; new ids where no member matches.
        ShoreApproachMaterialsBeachApproach = CostBeach,
        ShoreApproachMaterialsEightInchLine = LineDiameter,
        ShoreApproachMaterialsFjordApproach = CostFjord,
        ShoreApproachMaterialsHighCliffSeawallApproach = CostCliff,
    }
    public enum tblMechDrive
    {
        TurbineName = 6929,
        TurbinePower = 7929,
        TurbineId = 8929,
        TurbineWeight = 9929,
        TurbineCivils = 10929,
        TurbineCost = 11929,
        CompressWeight = 12929,
        CompressCivils = 13929,
        CompressCost = 14929,
    }
    public enum tblMeteringWeights
    {
        DewpointGasFlow = 132001,
        MeteringWeight = 132002,
        MeteringArea = 132003,
        // The same ids under the names that other callers use; new ids where no member matches.
        AreaM2Field = MeteringArea,
        MMSCFDField = DewpointGasFlow,
        WeightTeField = MeteringWeight,
    }
    public enum tblOLSchedule
    {
        OilCapacity = 501200,
        DesignLag = 501205,
        DesignDur = 501215,
        EquipmentLag = 501225,
        EquipmentDur = 501235,
        MaterialsLag = 501245,
        MaterialsDur = 501255,
        InstallationLag = 501285,
        InstallationDur = 501295,
    }
    public enum tblOLScheduleLinks
    {
        Activity = 503000,
        ActivityLinkedTo = 503010,
        LinkedToStart = 503020,
    }
    /// <summary>
    /// The six tblOXBoat enums each hold a pair of ids 10 apart, in blocks 100 apart. Declaration
    /// order is not numeric order: FixedQOnly 813601, FixedQPlus 813701, FixedNoQ 813801,
    /// FloatQOnly 813901, FloatQPlus 814001, FloatNoQ 814101.
    /// </summary>
    public enum tblOXBoatFixedNoQMeta
    {
        OX_FixedNoQTopsideWeight = 813801,
        OX_FixedNoQTrip = 813811,
    }
    public enum tblOXBoatFixedQOnlyMeta
    {
        OX_FixedQTopsideWeight = 813601,
        OX_FixedQTrip = 813611,
    }
    public enum tblOXBoatFixedQPlusMeta
    {
        OX_FixedTopsideWeight = 813701,
        OX_FixedTrip = 813711,
    }
    public enum tblOXBoatFloatNoQMeta
    {
        OX_FloatNoQTopsideWeight = 814101,
        OX_FloatNoQTrip = 814111,
    }
    public enum tblOXBoatFloatQOnlyMeta
    {
        OX_FloatQTopsideWeight = 813901,
        OX_FloatQTrip = 813911,
    }
    public enum tblOXBoatFloatQPlusMeta
    {
        OX_FloatTopsideWeight = 814001,
        OX_FloatTrip = 814011,
    }
    /// <summary>
    /// tblOnDRCase2, tblOnDRLiner2 and tblOnDRTube step by 30 inside blocks 100 apart, starting at
    /// 5500102, 5500202 and 5500301. Only the Tube ids end in 1 rather than 2.
    /// </summary>
    public enum tblOnDRCase2
    {
        OnDRCaseSize = 5500102,
        OnDRCaseCost = 5500132,
        OnDRCaseAcidGasFactor = 5500162,
    }
    public enum tblOnDRGInj
    {
        OnDR_GasInjFlow = 5504501,
        OnDR_Xmas = 5504531,
        OnDR_Well = 5504561,
        OnDR_GasInjCompl = 5504591,
    }
    public enum tblOnDRGas
    {
        OnDR_GasFlow = 5504301,
        OnDR_XMasHiP = 5504331,
        OnDR_WellHiP = 5504361,
        OnDR_XMasLoP = 5504391,
        OnDR_WellLoP = 5504421,
        OnDR_GasCompl = 5504451,
        OnDR_ExpAppWellHiP = 5504481,
        OnDR_ExpAppWellLoP = 5504511,
    }
    public enum tblOnDRLiner2
    {
        OnDRLinerSize = 5500202,
        OnDRLinerCost = 5500232,
        OnDRLinerAcidGasFactor = 5500262,
    }
    public enum tblOnDRMultiFactor
    {
        OnDR_Multilaterals = 5504701,
        OnDR_MultiFactor = 5504731,
    }
    /// <summary>
    /// Most members step by 30, but OnDR_XMasBeamStuff, 5504031, sits 10 after OnDR_WellLoP.
    /// tblOnDROilGL repeats the flow, XMas, Well and Compl members 200 higher but has neither
    /// XMasBeamStuff nor the ExpApp members.
    /// </summary>
    public enum tblOnDROil
    {
        OnDR_OilFlow = 5503901,
        OnDR_XMasHiP = 5503931,
        OnDR_WellHiP = 5503961,
        OnDR_XMasLoP = 5503991,
        OnDR_WellLoP = 5504021,
        OnDR_XMasBeamStuff = 5504031,
        OnDR_OilCompl = 5504051,
        OnDR_ExpAppWellHiP = 5504081,
        OnDR_ExpAppWellLoP = 5504111,
    }
    public enum tblOnDROilGL
    {
        OnDR_OilFlow = 5504101,
        OnDR_XMasHiP = 5504131,
        OnDR_WellHiP = 5504161,
        OnDR_XMasLoP = 5504191,
        OnDR_WellLoP = 5504221,
        OnDR_OilCompl = 5504251,
    }
    public enum tblOnDRPumpBeam
    {
        OnDR_PumpFlowrate = 5505901,
        OnDR_BeamCost = 5505931,
    }
    public enum tblOnDRPumpDHElec2
    {
        OnDR_PumpPower = 5506033,
        OnDR_DHElecCost = 5506063,
    }
    public enum tblOnDRPumpDHHyd2
    {
        OnDR_PumpPower = 5506133,
        OnDR_DHHydCost = 5506163,
    }
    public enum tblOnDRTube
    {
        OnDRTubeSize = 5500301,
        OnDRTubeCost = 5500331,
        OnDRTubeAcidGasFactor = 5500361,
        OnDRTubeAlloy625 = 5500391,
        OnDRTubeAlloy825 = 5500421,
        OnDRTubeTitanium = 5500451,
    }
    public enum tblOnDRWInj
    {
        OnDR_WInjFlow = 5504601,
        OnDR_Xmas = 5504631,
        OnDR_Well = 5504661,
        OnDR_WInjCompl = 5504691,
    }
    /// <summary>
    /// Same member names and order as tblGenerator, with the same 1000 step, starting from 9605214.
    /// tblOnEquipMechDrive starts at 9605224, again 10 above the generator member in the same
    /// position.
    /// </summary>
    public enum tblOnEquipGenerator
    {
        GenSetName = 9605214,
        GenSetPower = 9606214,
        GenSetId = 9607214,
        GenSetWeight = 9608214,
        GenSetCivils = 9609214,
        GenSetCost = 9610214,
    }
    public enum tblOnEquipMechDrive
    {
        TurbineName = 9605224,
        TurbinePower = 9606224,
        TurbineId = 9607224,
        TurbineWeight = 9608224,
        TurbineCivils = 9609224,
        TurbineCost = 9610224,
        CompressWeight = 9611224,
        CompressCivils = 9612224,
        CompressCost = 9613224,
    }
}
