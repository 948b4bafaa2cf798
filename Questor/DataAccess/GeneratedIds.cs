namespace RalnoTo.Questor.DataAccess
{
    /// <summary>
    /// These values are column identifiers in the technical database. Renumbering a member breaks
    /// every lookup stored against the old number, so change them only together with the data.
    /// </summary>
    public enum TabSSTXMPPPowerSupply
    {
        PowerPerPump = 440811,
        TransformerWeight = 450031,
        DriveWeight = 450051,
        // The same ids under the names that other callers use; new ids where no member matches.
        tblStepUpTransformerWeightList = 102062,
        tblSuppliesWeightList = 102063,
        tblVariableSpeedDriveWeightList = 102064,
    }
    /// <summary>
    /// Well counts and weights sit in the 5050100 block. That block is wider than the six-digit
    /// ranges of most neighbouring tables, so no range rule can tell a table from its number
    /// length.
    /// </summary>
    public enum TabSSTemplateWeights
    {
        SS_NumberOfWells = 5050100,
        SS_MainStructure = 5050101,
        SS_ProtectionStructure = 5050102,
        SS_Piles_GoodSoil = 5050103,
        SS_Piles_AverageSoil = 5050104,
        SS_Piles_PoorSoil = 5050105,
    }
    public enum TabSSUTA
    {
        SS_ClusterSizeWells = 513103,
        SS_Cost = 513104,
    }
    /// <summary>
    /// The four umbilical material tables share one layout and differ only in the hundreds digit
    /// (512003, 512103, 512203, 512303). Keep that digit in step with the table when adding a
    /// material.
    /// </summary>
    public enum TabSSUmbCS
    {
        SS_TubeDiameter = 512103,
        SS_Umbilical = 512104,
        SS_Riser = 512105,
    }
    public enum TabSSUmbDuplex
    {
        SS_TubeDiameter = 512203,
        SS_Umbilical = 512204,
        SS_Riser = 512205,
    }
    public enum TabSSUmbSuperDuplex
    {
        SS_TubeDiameter = 512303,
        SS_Umbilical = 512304,
        SS_Riser = 512305,
    }
    public enum TabSSUmbThermo
    {
        SS_TubeDiameter = 512003,
        SS_Umbilical = 512004,
        SS_Riser = 512005,
    }
    public enum TabTFControlCommPowerDemand
    {
        TF_Size = 614001,
        TF_OilProduction = 614002,
        TF_GasProduction = 614003,
        TF_DistributedPower = 614004,
        TF_ConventionalPower = 614005,
        TF_BasicLocalPower = 614006,
        // The same ids under the names that other callers use; new ids where no member matches.
        firstAvailablePositionControlAndCommunicationsDemandTableOption = 102065,
        secondAvailablePositionControlAndCommunicationsDemandTableOption = 102066,
        secondItemControlAndCommunicationsDemandTableThroughput = 102067,
        thirdAvailablePositionControlAndCommunicationsDemandTableOption = 102068,
        thirdItemControlAndCommunicationsDemandTableThroughput = 102069,
    }
    public enum TabTFMetering
    {
        TF_ExportRate = 601041,
        TF_EquipmentWeight = 601042,
        TF_EquipmentArea = 601043,
        // The same ids under the names that other callers use; new ids where no member matches.
        Area_601043 = TF_EquipmentArea,
        Capacity_601041 = TF_ExportRate,
        Weight_601042 = TF_EquipmentWeight,
    }
    public enum TabTFPumpPowerMotor
    {
        TF_RatedPower = 601011,
        TF_Weight = 601012,
        TF_Area = 601013,
        // The same ids under the names that other callers use; new ids where no member matches.
        Area_601013 = TF_Area,
        ConvertedPumpPowerKW = TF_RatedPower,
        OTBLPumpFootPrintArea = TF_Area,
        OTBLPumpWeightKg = TF_Weight,
        Power_601011 = TF_RatedPower,
    }
    public enum TabTFSafety
    {
        TF_VolumeStored = 601051,
        TF_EquipmentWeight = 601052,
        TF_EquipmentArea = 601053,
        TF_EquipmentPower = 601054,
        // The same ids under the names that other callers use; new ids where no member matches.
        AFW = TF_VolumeStored,
        Area = TF_EquipmentArea,
        InducedWeight = TF_EquipmentWeight,
        Power = TF_EquipmentPower,
    }
    public enum TabTXFlareWeightsMeta
    {
        Tab_FlareGasFlow = 5030160,
        Tab_FlareVentWeight = 5030161,
        Tab_FlareTowerWeight = 5030162,
        Tab_FlareBoomWeight = 5030163,
        // The same ids under the names that other callers use; new ids where no member matches.
        BOOM = Tab_FlareBoomWeight,
        MIN_FLOW = Tab_FlareGasFlow,
        TOWER = Tab_FlareTowerWeight,
        VENT = Tab_FlareVentWeight,
    }
    public enum TabTXLiquidMeter
    {
        TX_LiquidFlow = 440098,
        TX_SkidWeight = 440099,
        // The same ids under the names that other callers use; new ids where no member matches.
        Flow_m3_d = TX_LiquidFlow,
        Weight = TX_SkidWeight,
    }
    /// <summary>
    /// The integrated, modular and lightweight variants differ by 100 per block (454766, 454866,
    /// 454966). Lightweight has only the first two columns, so code that picks a member by variant
    /// must not assume the later jacket and hull columns exist.
    /// </summary>
    public enum TabTXPrimaryIntegrated
    {
        TX_EquipEtcWeight = 454866,
        TX_Steel1WeightJacket = 454867,
        TX_Steel1WeightGBSA = 454868,
        TX_Steel1WeightGBSB = 454869,
        TX_Steel1WeightTLPSpar = 454870,
    }
    public enum TabTXPrimaryIntegratedLW
    {
        TX_EquipEtcWeight = 454966,
        TX_Steel1WeightJacket = 454967,
        // The same ids under the names that other callers use; new ids where no member matches.
        JacketLiteTopMetaJacketLiteTopG_te = 102070,
        JacketLiteTopMetaJacketLiteTopTotalG_te = 102071,
        MetaGbswithTripodStdTop_te = 102072,
        MetaGbswithoutTripodStdTop_te = 102073,
        MetaIntegratedG_te = 102074,
        MetaIntegratedTotalG_te = 102075,
        MetaJacketLiteTop_te = 102076,
        MetaJacket_te = 102077,
        MetaTLPsparStdTop_te = 102078,
    }
    public enum TabTXPrimaryModular
    {
        TX_EquipEtcWeight = 454766,
        TX_Steel1WeightJacket = 454767,
        TX_Steel1WeightGBSA = 454768,
        TX_Steel1WeightGBSB = 454769,
        TX_Steel1WeightTLPSpar = 454770,
        // The same ids under the names that other callers use; new ids where no member matches.
        FloatingFacilitiesTLPsparH_te = 102079,
        GbsnotripodmFixedPlatformG_te = 102080,
        GbstripodmFixedPlatformG_te = 102081,
        JacketmFixedPlatformG_te = 102082,
        ModularTotalG_k = 102083,
        ModularTotalG_te = 102084,
    }
    public enum TabTXPrimaryPau
    {
        TX_EquipEtcWeight = 460631,
        TX_Steel1WeightSemiNew = 460641,
        TX_Steel1WeightSemiConv = 460651,
        TX_Steel1WeightFpsoConv = 460661,
        TX_Steel1WeightFpsoShipShape = 460671,
        TX_Steel1WeightFpsoCustom = 460681,
        TX_Steel1WeightBarge = 460691,
        TX_Steel1WeightCHull = 460701,
        // The same ids under the names that other callers use; new ids where no member matches.
        BargeH_te = 102085,
        ModularCHfixedpipebridges_te = 102086,
        ModuleFrameH_te = 102087,
        ModuleFrameTotalH_te = 102088,
        Semisub_LA_Conversions_te = 102089,
        Semisub_LA_newbuilds_te = 102090,
        TankerLAConversionsshipshapeaft_te = 102091,
        TankerLAnewbuildscustomaft_te = 102092,
        TankerLAnewbuildsshipshESP_te = 102093,
    }
    public enum TabTXPrimarySteelHpHtFactors
    {
        TX_TopsidesDryWeightMinusPrimarySteel = 450247,
        TX_PrimarySteelHpHtFactor = 450257,
        // The same ids under the names that other callers use; new ids where no member matches.
        TotalEbAndSEcB = 102094,
        TotalEbAndSEcBkFactorFunction = 102095,
        TotalEbAndSEcBkteAndFactor = 102096,
    }
    /// <summary>
    /// Declaration order here is not numeric order: EquipWeight is 454477 and Steel2Weight is
    /// 454468. Enum.GetValues and sorted iteration return Steel2Weight first.
    /// </summary>
    public enum TabTXSecondaryIntegratedMeta
    {
        TX_EquipWeight = 454477,
        TX_Steel2Weight = 454468,
        // The same ids under the names that other callers use; new ids where no member matches.
        Eocwkge = 102097,
        Eocwkgecatgo_k = 102098,
        Eocwkgecatgo_te = 102099,
    }
    public enum TabTXSecondaryModular
    {
        TX_EquipWeight = 454466,
        TX_Steel2Weight = 454467,
        // The same ids under the names that other callers use; new ids where no member matches.
        Eocwkge = 102100,
        Eocwkgecatgo_k = 102101,
        Eocwkgecatgo_te = 102102,
    }
    public enum TabTXSecondaryPau
    {
        TX_EquipWeight = 460256,
        TX_Steel2Weight = 460266,
        // The same ids under the names that other callers use; new ids where no member matches.
        EocwkgeModuleFrame = 102103,
        ModuleFrameG_k = 102104,
        ModuleFrameG_te = 102105,
    }
    public enum TabTXWellheadXmas
    {
        TX_PressureRating = 440087,
        TX_WeightPerWell = 440117,
    }
    public enum TabTankerCost
    {
        OL_TankerDeadWeight = 226106,
        OL_TankerType = 226136,
        OL_TankerPurchaseCost = 227106,
    }
    /// <summary>
    /// This table and TabTanksResidenceTimes use the same two numbers (300501, 300502). An
    /// identifier is therefore unique only together with its enum type, and casting an int back to
    /// an enum cannot tell which table it came from.
    /// </summary>
    public enum TabTanksDiamTreatArea
    {
        TA_Dehy_Diameter = 300501,
        TA_Dehy_TreatArea = 300502,
        // The same ids under the names that other callers use; new ids where no member matches.
        Diameter = TA_Dehy_Diameter,
        TotPlantTreatArea = TA_Dehy_TreatArea,
    }
    public enum TabTanksResidenceTimes
    {
        TA_Dehy_OilDensity = 300501,
        TA_Dehy_ResidenceTime = 300502,
        // The same ids under the names that other callers use; new ids where no member matches.
        RelativeDensity = TA_Dehy_OilDensity,
        TimeInMins = TA_Dehy_ResidenceTime,
    }
    public enum TabTopsideDrillRigPower
    {
        TabTopsideDrillRigs = 1048121,
        TabTopsideDrillPower = 1048122,
    }
    public enum TabTopsideDrillRigTADPower
    {
        TabTopsideDrillTADRigs = 1048131,
        TabTopsideDrillTADPower = 1048132,
    }
    /// <summary>
    /// The TAD weight table starts at 1048151 and the plain rig weight table at 1048141. The two
    /// share member names such as TabTopsideDrillTvd, so qualify them by enum type.
    /// </summary>
    public enum TabTopsideDrillRigTADWeight
    {
        TabTopsideDrillTvd = 1048151,
        TabTopsideDrillRigTAD1 = 1048152,
        TabTopsideDrillRigTAD2 = 1048153,
    }
    public enum TabTopsideDrillRigWeight
    {
        TabTopsideDrillTvd = 1048141,
        TabTopsideDrillRig1 = 1048142,
        TabTopsideDrillRig2 = 1048143,
    }
    public enum TabTopsideDrillRigWorkoverPower
    {
        TabTopsideDrillWorkoverRigs = 440057,
        TabTopsideDrillPower = 440062,
    }
    /// <summary>
    /// TabTopsideDrillRigWorkover2 (440087) has the same value as
    /// TabTXWellheadXmas.TX_PressureRating. A raw number alone does not identify the column.
    /// </summary>
    public enum TabTopsideDrillRigWorkoverWeight
    {
        TabTopsideDrillTvd = 440077,
        TabTopsideDrillRigWorkover1 = 440082,
        TabTopsideDrillRigWorkover2 = 440087,
    }
    public enum TabTopsideOpWtDrillFactors
    {
        TabTopsideDrillPressureGradient = 454001,
        TabTopsideDrillOpWtNoTsv = 454011,
        TabTopsideDrillOpWtWithTsv = 454021,
        TabTopsideDrillOpWtWorkover = 454031,
    }
    /// <summary>
    /// The gas and liquid manifold tables carry identical numbers (620600 to 620604). Only the enum
    /// type selects which table is read.
    /// </summary>
    public enum TabWEManifoldGasWeight
    {
        WE_Flowrate = 620600,
        WE_ManifoldRating300lb = 620601,
        WE_ManifoldRating600lb = 620602,
        WE_ManifoldRating900lb = 620603,
        WE_ManifoldRating1500lb = 620604,
        // The same ids under the names that other callers use; new ids where no member matches.
        E_1500_ANSI = WE_ManifoldRating1500lb,
        E_300_ANSI = WE_ManifoldRating300lb,
        E_600_ANSI = WE_ManifoldRating600lb,
        E_900_ANSI = WE_ManifoldRating900lb,
        Flowrate = WE_Flowrate,
    }
    public enum TabWEManifoldLiquidWeight
    {
        WE_Flowrate = 620600,
        WE_ManifoldRating300lb = 620601,
        WE_ManifoldRating600lb = 620602,
        WE_ManifoldRating900lb = 620603,
        WE_ManifoldRating1500lb = 620604,
        // The same ids under the names that other callers use; new ids where no member matches.
        E_1500_ANSI = WE_ManifoldRating1500lb,
        E_300_ANSI = WE_ManifoldRating300lb,
        E_600_ANSI = WE_ManifoldRating600lb,
        E_900_ANSI = WE_ManifoldRating900lb,
        Flowrate = WE_Flowrate,
    }
    public enum TabWEPowerDistribution
    {
        WE_Power = 620400,
        WE_Weight = 620401,
        WE_Area = 620402,
        // The same ids under the names that other callers use; new ids where no member matches.
        Distribution_equipment_area = WE_Area,
        Power_distribution_weight = WE_Weight,
        Power_requirements = WE_Power,
    }
    public enum TabWETestFacilitiesGasFactor
    {
        WE_TestFacilitiesPressure = 620200,
        WE_TestFacilitiesFactor = 620201,
        // The same ids under the names that other callers use; new ids where no member matches.
        Gas_factor = WE_TestFacilitiesFactor,
        Production_pressure = WE_TestFacilitiesPressure,
    }
    public enum TabWETestFacilitiesGasWeight
    {
        WE_TestFacilitiesFlowrate = 620300,
        WE_TestFacilitiesWeight = 620301,
        // The same ids under the names that other callers use; new ids where no member matches.
        Flow_Rates = WE_TestFacilitiesFlowrate,
        Test_Facilities_gas_weight = WE_TestFacilitiesWeight,
    }
    public enum TabWETestFacilitiesOilArea
    {
        WE_TestFacilitiesFlowrate = 620100,
        WE_TestFacilitiesArea = 620101,
        // The same ids under the names that other callers use; new ids where no member matches.
        Area = WE_TestFacilitiesArea,
        Flow_rate = WE_TestFacilitiesFlowrate,
    }
    public enum TabWETestFacilitiesOilWeight
    {
        WE_TestFacilitiesPressure = 620000,
        WE_TestFacilitiesWeight = 620001,
    }
}
