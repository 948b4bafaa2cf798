/*
 * Declares integer enumerations and nothing else: no methods, no shared state and no required call
 * order. There are a few small ordinal sets (database kinds, version comparison, lookup modes,
 * regions, floater types) and many Tab* enums whose members carry large explicit integer ids. Many
 * enums also give a second name to an existing value, or add a value from a separate 1020xx run.
 * The one rule the compiler enforces here is C#'s implicit numbering: a member with no initializer
 * is the previous member plus one. So inserting or reordering such members changes the numbers
 * that follow.
 */
namespace RalnoTo.Questor.DataAccess
{
    /// <summary>
    /// Only the first member has a number, so the values run 0 to 5 in declaration order:
    /// PROJECTDEFAULT is 2 and COST_ONSHORE is 5. Inserting a member before COST_ONSHORE would
    /// shift every later value, and any integer already stored would then name a different kind.
    /// Because TECHNICAL_OFFSHORE is 0, default(DatabaseType) and an unassigned field both read as
    /// that member.
    /// </summary>
    public enum DatabaseType
    {
        TECHNICAL_OFFSHORE = 0,
        COST_OFFSHORE,
        PROJECTDEFAULT,
        TECHGLOBAL,
        TECHNICAL_ONSHORE,
        COST_ONSHORE,

        // The same kinds under the names that the presentation and project editor callers use
        // (a cost database is a procurement strategy).
        OffshoreTechnical = TECHNICAL_OFFSHORE,
        /// <summary>
        /// Each alias is the same value as its target, not a new kind; for example, all four
        /// cost-offshore names below equal 1. For a value shared by several names, Enum.ToString
        /// and Enum.GetName may return any of them, so compare values, not names. A switch cannot
        /// list an alias and its target as two case labels, because C# rejects duplicate case
        /// values.
        /// </summary>
        OnshoreTechnical = TECHNICAL_ONSHORE,
        OffshoreCost = COST_OFFSHORE,
        OffshoreCostDb = COST_OFFSHORE,
        OffshoreProcurement = COST_OFFSHORE,
        ProcurementStrategyOffshore = COST_OFFSHORE,
        OnshoreCost = COST_ONSHORE,
        OnshoreCostDb = COST_ONSHORE,
        OnshoreProcurement = COST_ONSHORE,
        ProcurementStrategyOnshore = COST_ONSHORE,
    }

    /// <summary>
    /// No member has an initializer, so Older is 0, Newer 1 and Same 2.
    /// default(DatabaseVersionComparison) is therefore Older, not Same.
    /// </summary>
    public enum DatabaseVersionComparison
    {
        Older,
        Newer,
        Same,
    }

    /// <summary>
    /// Numbering starts at 1, so LookupInterp is 3 and LookupNextLow is 8. Zero has no name, so
    /// default(LookupTypes) or a cast from 0 gives a value that Enum.IsDefined reports as
    /// undefined.
    /// </summary>
    public enum LookupTypes
    {
        LookupExact = 1,
        LookupNextBig,
        LookupInterp,
        LookupInterpExtrapHi,
        LookupInterpExtrapHiLow,
        LookupInterpExtrapHiLowPos,
        LookupInterpExtrapBestFit,
        LookupNextLow
    };

    /// <summary>
    /// Africa is fixed at 10001 and the rest follow by one each, so China is 10004 and
    /// WesternEurope 10011. These numbers do not overlap Region's, so casting a Region value
    /// through int never lands on a member of this enum.
    /// </summary>
    public enum ProcurementRegionOnshore
    {
        Africa = 10001,
        Asia,
        Australasia,
        China,
        CentralAndSouthAmerica,
        EasternEurope,
        MiddleEast,
        NorthAmerica,
        Russia,
        SouthEastAsia,
        WesternEurope
    }

    /// <summary>
    /// Worldwide is 1 and Africa jumps to 10; the rest then count up to NorthAmerica = 17. Values 0
    /// and 2 to 9 have no name, and casting an int to Region does not check that it is one of the
    /// named values.
    /// </summary>
    public enum Region
    {
        Worldwide = 1,
        Africa = 10,
        Australasia,
        CIS,
        Europe,
        FarEast,
        LatinAmerica,
        MiddleEast,
        NorthAmerica,
    }

    /// <summary>
    /// Only the first member is numbered, so the twelve members run 1048000 to 1048011 in
    /// declaration order. Inserting a member in the middle would renumber every member after it,
    /// and the aliases below would move with their targets.
    /// </summary>
    public enum TabCommsControlWeight
    {
        TX_CommCtrlCategory = 1048000,
        TX_CommCtrlBasic,
        TX_CommCtrltConv,
        TX_CommCtrlDist,
        TX_CommCtrlMonTele,
        TX_CommCtrlMonCtrlTele,
        TX_CommCtrlVoiceRadio,
        TX_CommCtrlEntertainment,
        TX_CommCtrlPABX,
        TX_CommCtrlCable,
        TX_CommCtrlMicrowave,
        TX_CommCtrlSatellite,
        // The same ids under the names that other callers use; new ids where no member matches.
        t10000 = TX_CommCtrlCategory,
        t10001 = TX_CommCtrlBasic,
        t10002 = TX_CommCtrltConv,
        t10003 = TX_CommCtrlDist,
        t10004 = TX_CommCtrlMonTele,
        t10005 = TX_CommCtrlMonCtrlTele,
        t10006 = TX_CommCtrlVoiceRadio,
        t10007 = TX_CommCtrlEntertainment,
        t10008 = TX_CommCtrlPABX,
        t10009 = TX_CommCtrlCable,
        t10010 = TX_CommCtrlMicrowave,
        t10011 = TX_CommCtrlSatellite,
    };

    /// <summary>
    /// CompressorEfficiency has no initializer, so it is 5020102, one above the gas volume flow
    /// member. The two aliases below reuse these two values.
    /// </summary>
    public enum TabCompressors
    {
        CompressorGasVolumeFlow = 5020101,
        CompressorEfficiency,
        // The same ids under the names that other callers use; new ids where no member matches.
        PolytropicEfficiency_percent = CompressorEfficiency,
        q_m3s = CompressorGasVolumeFlow,
    }

    /// <summary>
    /// The explicit values step by 30 from LineDiam: ConnDiverless3000 is 521532 + 30 = 521562, and
    /// ConnDiver15000 is 521532 + 8 × 30 = 521772.
    /// </summary>
    public enum TabConnectorsCost
    {
        LineDiam = 521532,
        ConnDiverless3000 = 521562,
        ConnDiverless5000 = 521592,
        ConnDiverless10000 = 521622,
        ConnDiverless15000 = 521652,
        ConnDiver3000 = 521682,
        ConnDiver5000 = 521712,
        ConnDiver10000 = 521742,
        ConnDiver15000 = 521772,
        // The same ids under the names that other callers use; new ids where no member matches.
        P150MaxOpPressure = 102001,
        P300MaxOpPressure = 102002,
        P600MaxOpPressure = 102003,
        P900MaxOpPressure = 102004,
        PipelineSize = LineDiam,
    }

    /// <summary>
    /// Values step by 10 from 5055101, so CylHull_MarineWt is 5055101 + 3 × 10 = 5055131.
    /// </summary>
    public enum TabCylHullWeight
    {
        CylHull_Storage = 5055101,
        CylHull_TopsOpWt = 5055111,
        CylHull_StrucWt = 5055121,
        CylHull_MarineWt = 5055131,
    }

    /// <summary>
    /// The size member here is 1001156, one above TabDRTube.DR_TubeSize (1001155). The cost and
    /// acid-gas members likewise sit one above their TabDRTube counterparts, 1001166 against
    /// 1001165 and 1001176 against 1001175.
    /// </summary>
    public enum TabDRCase2
    {
        DR_CaseSize = 1001156,
        DR_CostCase = 1001166,
        DR_CaseAcidGasFactor = 1001176
    }

    /// <summary>
    /// DWAddNumTrips gets 5400202 implicitly. The two aliases come from the separate 1020xx run, so
    /// they are not adjacent to the DWAdd values.
    /// </summary>
    public enum TabDRDWAdd
    {
        DWAddDepth = 5400201,
        DWAddNumTrips,
        // The same ids under the names that other callers use; new ids where no member matches.
        InterpolateValue = 102005,
        LowerBoundaryFlatExtrapolation = 102006,
    }

    /// <summary>
    /// The two explicit values are 10 apart, 1011132 and 1011142. The member named DR_EspPower in
    /// TabDROpexEspCosts is 1011143, a different number.
    /// </summary>
    public enum TabDREspCosts2
    {
        DR_EspPower = 1011132,
        DR_EspCost = 1011142,
    };

    public enum TabDRExplo
    {
        DR_DrillDepth = 601222,
        DR_AddTime = 601232,
    }

    /// <summary>
    /// Values step by 10 from 601723 to 601743. Each enum is its own type, so equal numbers in
    /// other enums do not make their members interchangeable without a cast.
    /// </summary>
    public enum TabDRFloaterDefaultBenign
    {
        DR_FloaterCategory = 601723,
        DR_FloaterCode = 601733,
        DR_FloaterWD = 601743,
    }

    public enum TabDRFloaterDefaultHarsh
    {
        DR_FloaterCategory = 601743,
        DR_FloaterCode = 601753,
        DR_FloaterWD = 601763,
    }

    /// <summary>
    /// Flow, Xmas, Well and Compl step by 10 from 1010802. TabDRGInjSubsea repeats the layout from
    /// 1010902, 100 higher.
    /// </summary>
    public enum TabDRGInjPlat
    {
        DR_GInjPlatFlow = 1010802,
        DR_GInjPlatXmas = 1010812,
        DR_GInjPlatWell = 1010822,
        DR_GInjPlatCompl = 1010832,
    }

    public enum TabDRGInjSubsea
    {
        DR_GInjSSFlow = 1010902,
        DR_GInjSSXmas = 1010912,
        DR_GInjSSWell = 1010922,
        DR_GInjSSCompl = 1010932,
    }

    /// <summary>
    /// After the flow member, the Xmas and Well members alternate by pressure rating, each 10 above
    /// the last: the 3000psig pair is 1010366 and 1010376, and the 15000psig pair is 1010426 and
    /// 1010436.
    /// </summary>
    public enum TabDRGasLiftPlat
    {
        DR_OilPlatFlow = 1010356,
        DR_OilPlatXmas3000psig = 1010366,
        DR_OilPlatWell3000psig = 1010376,
        DR_OilPlatXmas5000psig = 1010386,
        DR_OilPlatWell5000psig = 1010396,
        DR_OilPlatXmas10000psig = 1010406,
        DR_OilPlatWell10000psig = 1010416,
        DR_OilPlatXmas15000psig = 1010426,
        DR_OilPlatWell15000psig = 1010436,
    }

    /// <summary>
    /// The same layout as TabDRGasLiftPlat, starting at 1010386, so DR_OilSSWell15000psig is
    /// 1010386 + 8 × 10 = 1010466.
    /// </summary>
    public enum TabDRGasLiftSubsea
    {
        DR_OilSSFlow = 1010386,
        DR_OilSSXmas3000psig = 1010396,
        DR_OilSSWell3000psig = 1010406,
        DR_OilSSXmas5000psig = 1010416,
        DR_OilSSWell5000psig = 1010426,
        DR_OilSSXmas10000psig = 1010436,
        DR_OilSSWell10000psig = 1010446,
        DR_OilSSXmas15000psig = 1010456,
        DR_OilSSWell15000psig = 1010466,
    }

    /// <summary>
    /// Flow and the eight Xmas/Well members step by 10 up to 1010507. Compl then jumps to 1010587,
    /// and the four ExpAppWell members step by 10 from 1010597.
    /// </summary>
    public enum TabDRGasPlat
    {
        DR_GasPlatFlow = 1010427,
        DR_GasPlatXmas3000psig = 1010437,
        DR_GasPlatWell3000psig = 1010447,
        DR_GasPlatXmas5000psig = 1010457,
        DR_GasPlatWell5000psig = 1010467,
        DR_GasPlatXmas10000psig = 1010477,
        DR_GasPlatWell10000psig = 1010487,
        DR_GasPlatXmas15000psig = 1010497,
        DR_GasPlatWell15000psig = 1010507,
        DR_GasPlatCompl = 1010587,
        DR_GasPlatExpAppWell3000psig = 1010597,
        DR_GasPlatExpAppWell5000psig = 1010607,
        DR_GasPlatExpAppWell10000psig = 1010617,
        DR_GasPlatExpAppWell15000psig = 1010627,
    }

    /// <summary>
    /// Every member has the same number as the member in the same position of TabDRGasPlat.
    /// Converting through int therefore maps each platform member onto its subsea counterpart, for
    /// example 1010437 onto DR_GasSSXmas3000psig.
    /// </summary>
    public enum TabDRGasSubsea
    {
        DR_GasSSFlow = 1010427,
        DR_GasSSXmas3000psig = 1010437,
        DR_GasSSWell3000psig = 1010447,
        DR_GasSSXmas5000psig = 1010457,
        DR_GasSSWell5000psig = 1010467,
        DR_GasSSXmas10000psig = 1010477,
        DR_GasSSWell10000psig = 1010487,
        DR_GasSSXmas15000psig = 1010497,
        DR_GasSSWell15000psig = 1010507,
        DR_GasSSCompl = 1010587,
        DR_GasSSExpAppWell3000psig = 1010597,
        DR_GasSSExpAppWell5000psig = 1010607,
        DR_GasSSExpAppWell10000psig = 1010617,
        DR_GasSSExpAppWell15000psig = 1010627,
    }

    /// <summary>
    /// The drill and completion enums from here to TabDRSemiVDrill2 follow one layout. The depth
    /// member ends in 22, the time member is 10 higher, and each enum's base is a multiple of 100.
    /// The bases run from 600022 (TabDRJackupVDrill2) to 601122 (TabDRSemiDevCompl); for example,
    /// 600322 + 10 gives DR_ComplTime = 600332.
    /// </summary>
    public enum TabDRJackupDevCompl
    {
        DR_DrillDepth = 600322,
        DR_ComplTime = 600332,
    }

    public enum TabDRJackupDevDrill2
    {
        DR_DrillDepth = 600222,
        DR_DrillTime = 600232,
    }

    public enum TabDRJackupVCompl
    {
        DR_DrillDepth = 600122,
        DR_ComplTime = 600132,
    }

    public enum TabDRJackupVDrill2
    {
        DR_DrillDepth = 600022,
        DR_DrillTime = 600032,
    }

    /// <summary>
    /// The learn-factor members continue the depth layout by 10 each: 601322, 601332 and 601342.
    /// </summary>
    public enum TabDRLearn
    {
        DR_Well = 601322,
        PlatformLearnFactor = 601332,
        SemiJackLearnFactor = 601342,
    }

    public enum TabDRMultiFactor
    {
        DR_Multilaterals = 1011202,
        DR_MultiFactor = 1011212,
    }

    /// <summary>
    /// Flow and the Xmas/Well pairs step by 10 from 1010027 to 1010107. DR_OilPlatCompl is 1010187,
    /// and the ExpAppWell members run 1010207 to 1010237 in steps of 10.
    /// </summary>
    public enum TabDROilPlat
    {
        DR_OilPlatFlow = 1010027,
        DR_OilPlatXmas3000psig = 1010037,
        DR_OilPlatWell3000psig = 1010047,
        DR_OilPlatXmas5000psig = 1010057,
        DR_OilPlatWell5000psig = 1010067,
        DR_OilPlatXmas10000psig = 1010077,
        DR_OilPlatWell10000psig = 1010087,
        DR_OilPlatXmas15000psig = 1010097,
        DR_OilPlatWell15000psig = 1010107,
        DR_OilPlatCompl = 1010187,
        DR_OilPlatExpAppWell3000psig = 1010207,
        DR_OilPlatExpAppWell5000psig = 1010217,
        DR_OilPlatExpAppWell10000psig = 1010227,
        DR_OilPlatExpAppWell15000psig = 1010237,
    }

    /// <summary>
    /// The subsea layout starts at 1010202. The pressure members step by 10 to 1010282, Compl is
    /// 1010362, and the ExpAppWell members run 1010382 to 1010412.
    /// </summary>
    public enum TabDROilSubsea
    {
        DR_OilSSFlow = 1010202,
        DR_OilSSXmas3000psig = 1010212,
        DR_OilSSWell3000psig = 1010222,
        DR_OilSSXmas5000psig = 1010232,
        DR_OilSSWell5000psig = 1010242,
        DR_OilSSXmas10000psig = 1010252,
        DR_OilSSWell10000psig = 1010262,
        DR_OilSSXmas15000psig = 1010272,
        DR_OilSSWell15000psig = 1010282,
        DR_OilSSCompl = 1010362,
        DR_OilSSExpAppWell3000psig = 1010382,
        DR_OilSSExpAppWell5000psig = 1010392,
        DR_OilSSExpAppWell10000psig = 1010402,
        DR_OilSSExpAppWell15000psig = 1010412,
    }

    /// <summary>
    /// DR_EspPower here is 1011143, not the 1011132 used by the same name in TabDREspCosts2. A name
    /// alone does not identify the value, so always qualify it with the enum type.
    /// </summary>
    public enum TabDROpexEspCosts
    {
        DR_EspPower = 1011143,
        DR_EspReplacementCost = 1011153,
    }

    /// <summary>
    /// The platform and semi drill/completion enums from here on repeat the depth-ends-in-22,
    /// time-is-10-higher layout, with bases 600422 to 601122.
    /// </summary>
    public enum TabDRPlatDevCompl
    {
        DR_DrillDepth = 600722,
        DR_ComplTime = 600732,
    }

    public enum TabDRPlatDevDrill2
    {
        DR_DrillDepth = 600622,
        DR_DrillTime = 600632,
    }

    public enum TabDRPlatVCompl
    {
        DR_DrillDepth = 600522,
        DR_ComplTime = 600532,
    }

    public enum TabDRPlatVDrill2
    {
        DR_DrillDepth = 600422,
        DR_DrillTime = 600432,
    }

    public enum TabDRSemiDevCompl
    {
        DR_DrillDepth = 601122,
        DR_ComplTime = 601132,
    }

    public enum TabDRSemiDevDrill2
    {
        DR_DrillDepth = 601022,
        DR_DrillTime = 601032,
    }

    public enum TabDRSemiVCompl
    {
        DR_DrillDepth = 600922,
        DR_ComplTime = 600932,
    }

    public enum TabDRSemiVDrill2
    {
        DR_DrillDepth = 600822,
        DR_DrillTime = 600832,
    }

    public enum TabDRTemplateWeight
    {
        DR_PreDrilledWells = 603022,
        DR_TemplateWeight = 603032,
    }

    /// <summary>
    /// The size member is 1001155, and each cost or factor member is 10 above the one before,
    /// ending at DR_CostTubeTitanium = 1001205.
    /// </summary>
    public enum TabDRTube
    {
        DR_TubeSize = 1001155,
        DR_CostTube = 1001165,
        DR_TubeAcidGasFactor = 1001175,
        DR_CostTubeAlloy625 = 1001185,
        DR_CostTubeAlloy825 = 1001195,
        DR_CostTubeTitanium = 1001205
    }

    /// <summary>
    /// Water-injection platform members step by 10 from 1011002. The subsea enum below starts at
    /// 1011101, so its members end in 1 rather than 2.
    /// </summary>
    public enum TabDRWInjPlat
    {
        DR_WinjPlatFlow = 1011002,
        DR_WinjPlatXmas = 1011012,
        DR_WinjPlatWell = 1011022,
        DR_WinjPlatCompl = 1011032,
    }

    public enum TabDRWInjSubsea
    {
        DR_WinjSSFlow = 1011101,
        DR_WinjSSXmas = 1011111,
        DR_WinjSSWell = 1011121,
        DR_WinjSSCompl = 1011131,
    }

    /// <summary>
    /// Weight and Area take 12102 and 12103 implicitly from Power = 12101.
    /// </summary>
    public enum TabElectricComp
    {
        Power = 12101,
        Weight,
        Area
    }

    /// <summary>
    /// Only the first member is numbered, so Length is 300402, Area 300403, TransRate 300404 and
    /// NumTrans 300405.
    /// </summary>
    public enum TabElectroCoalescers
    {
        EC_Dehy_Diameter = 300401,
        EC_Dehy_Length,
        EC_Dehy_Area,
        EC_Dehy_TransRate,
        EC_Dehy_NumTrans,
        // The same ids under the names that other callers use; new ids where no member matches.
        Duty = EC_Dehy_TransRate,
        InternalDiam = EC_Dehy_Diameter,
        NoOfTransformers = EC_Dehy_NumTrans,
        OilTreatArea = EC_Dehy_Area,
        VesselHeight = EC_Dehy_Length,
    }

    /// <summary>
    /// Numbered 1 to 7 in declaration order, from TabBarge = 1 to TabWind = 7. Zero has no name.
    /// </summary>
    public enum TabFloaterType
    {
        TabBarge = 1,
        TabBuoy,
        TabSemiSub,
        TabSpar,
        TabTanker,
        TabCylHull,
        TabWind,
    }

    /// <summary>
    /// The two time members follow the weight member by one each: 5095102 and 5095103.
    /// </summary>
    public enum TabGBSDesMgmt
    {
        TabGBSDesWeight = 5095101,
        TabGBSDesTime,
        TabGBSMgmtTime,
    }

    /// <summary>
    /// All members after the first are implicit, so the eleven that follow TabGBSTopWt run 5090102
    /// to 5090112. TabGBSWD0 is 5090104 and TabGBSWD351 is 5090112. Inserting a member would
    /// renumber all the ones after it.
    /// </summary>
    public enum TabGBSTypes
    {
        TabGBSTopWt = 5090101,
        TabGBSStorL,
        TabGBSStorH,
        TabGBSWD0,
        TabGBSWD50,
        TabGBSWD100,
        TabGBSWD150,
        TabGBSWD200,
        TabGBSWD250,
        TabGBSWD300,
        TabGBSWD350,
        TabGBSWD351,
    }

    /// <summary>
    /// GasDispDisposalMethod is 5080611, one above the rate member.
    /// </summary>
    public enum TabGasDisposal
    {
        GasDispAssociatedGasRate = 5080610,
        GasDispDisposalMethod,
    }

    /// <summary>
    /// Values step by 100 from 115001 to 115301.
    /// </summary>
    public enum TabGuyedCaissonCables
    {
        JK_CaissonTopsidesWeight = 115001,
        JK_CaissonCableThick = 115101,
        JK_CaissonCableCost = 115201,
        JK_CaissonComponentCost = 115301,
    }

    /// <summary>
    /// Length and Area take 300502 and 300503 implicitly; the aliases below reuse these three
    /// values.
    /// </summary>
    public enum TabHeaterTreaters
    {
        HT_Dehy_Diameter = 300501,
        HT_Dehy_Length,
        HT_Dehy_Area,
        // The same ids under the names that other callers use; new ids where no member matches.
        InternalDiam = HT_Dehy_Diameter,
        ResidenceTreatArea = HT_Dehy_Area,
        VesselLengthSS = HT_Dehy_Length,
    }

    /// <summary>
    /// The cost members step by 30 from LineDiam, giving 511364 up to Hipps15000Cost = 511334 + 4 ×
    /// 30 = 511454.
    /// </summary>
    public enum TabHipps2SystemCost
    {
        LineDiam = 511334,
        Hipps3000Cost = 511364,
        Hipps5000Cost = 511394,
        Hipps10000Cost = 511424,
        Hipps15000Cost = 511454,
    }

    /// <summary>
    /// The five members after TabJkEnvCond are implicit, so they run 5020202 to 5020206.
    /// </summary>
    public enum TabJKEnvConditions
    {
        TabJkEnvCond = 5020201,
        TabJkEnvWaveHeight,
        TabJkEnvWavePeriod,
        TabJkEnvWindSpeed,
        TabJkEnvTidalCurrent,
        TabJkEnvTide,
    }

    /// <summary>
    /// The three explicit values step by 100: 68001, 68101 and 68201.
    /// </summary>
    public enum TabJacketDesMgmt
    {
        JK_DesignJacketWeight = 68001,
        JK_DesignTime = 68101,
        JK_MgmtTime = 68201,
    }

    /// <summary>
    /// JK_FabRateWeight is 1, so JK_FabRate is implicitly 2.
    /// </summary>
    public enum TabJacketFab
    {
        JK_FabRateWeight = 1,
        JK_FabRate,
    }

    /// <summary>
    /// The cost member is exactly 1000 above the diameter member (312095 and 313095). The Cost and
    /// Diameter aliases reuse those two values.
    /// </summary>
    public enum TabLpBendRestrictor
    {
        Diam = 312095,
        BendRestrictorCost = 313095,
        // The same ids under the names that other callers use; new ids where no member matches.
        Cost = BendRestrictorCost,
        Diameter = Diam,
    }

    /// <summary>
    /// The same 1000 offset as the bend restrictor, from 312064. Matching member names across the
    /// two enums still carry different values.
    /// </summary>
    public enum TabLpBendStiffener
    {
        Diam = 312064,
        BendStiffenerCost = 313064,
        // The same ids under the names that other callers use; new ids where no member matches.
        Cost = BendStiffenerCost,
        Diameter = Diam,
    }

    /// <summary>
    /// Each value is set explicitly and they are not evenly spaced; Moor_WireSize, for example, is
    /// only 50 above Moor_ChainSize.
    /// </summary>
    public enum TabMooringChainsMeta
    {
        Moor_ChainSize = 122002,
        Moor_WireSize = 122052,
        Moor_RopeSize = 123002,
        Moor_ChainCost = 124002,
        Moor_WireCost = 125002,
        Moor_TerminationCost = 126002,
        Moor_RopeCost = 127002
    }

    /// <summary>
    /// The size-type members step by 100 from 5000100 to 5000400. The word aliases map TypeOne to
    /// TabSizeType1, and so on up to TypeFour.
    /// </summary>
    public enum TabMooringSizeType
    {
        TabVesselType = 5000000,
        TabSizeType1 = 5000100,
        TabSizeType2 = 5000200,
        TabSizeType3 = 5000300,
        TabSizeType4 = 5000400,
        // The same ids under the names that other callers use; new ids where no member matches.
        TypeFour = TabSizeType4,
        TypeOne = TabSizeType1,
        TypeThree = TabSizeType3,
        TypeTwo = TabSizeType2,
    }

    /// <summary>
    /// MOOR_Multiplier is one above the condition member. The Soft alias comes from the 1020xx run
    /// rather than from this pair.
    /// </summary>
    public enum TabMooringSoilCondition
    {
        MOOR_SoilCondition = 5000000,
        MOOR_Multiplier = 5000001,
        // The same ids under the names that other callers use; new ids where no member matches.
        Soft = 102007,
    }

    public enum TabOLFlexPipelineMeta
    {
        OL_PipeFlexDiam = 227805,
        OL_PipeCost = 228805
    }

    public enum TabOilProcessingProductionSpec
    {
        OP_ProductSpecName = 131001,
        OP_ProductSpecDehydration = 131002,
        OP_ProductSpecID = 131003,
        OP_ProductSpecDesaltReq = 131004
    }

    public enum TabPL3LPP
    {
        PL_3LPPDiam = 300102,
        PL_3LPPCost = 301102
    }

    /// <summary>
    /// Declaration order differs from numeric order: the X65 to X80 members (30104671 to 30104691)
    /// come after Flexible (30104661). Enum.GetValues returns members sorted by value, not in the
    /// order written.
    /// </summary>
    public enum TabPLCollapseRatio
    {
        ExternalPressure = 30104601,
        CarbonSteelX60 = 30104611,
        CarbonSteelX65 = 30104671,
        CarbonSteelX70 = 30104681,
        CarbonSteelX80 = 30104691,
        Clad316Stainless = 30104621,
        Clad825Alloy = 30104631,
        Duplex = 30104641,
        CRA = 30104651,
        Flexible = 30104661,
        // The same ids under the names that other callers use; new ids where no member matches.
        ClassDMetalPipe = 102008,
        GradeX65MetalPipe = CarbonSteelX65,
        GradeX70MetalPipe = CarbonSteelX70,
        GradeX80MetalPipe = CarbonSteelX80,
        Lined6316SMetalPipe = Clad316Stainless,
        Lined825AlloyMetalPipe = Clad825Alloy,
        LinedCRAMetalPipe = CRA,
        LinedDuplexMetalPipe = Duplex,
        LinedSuperDuplexMetalPipe = 102009,
    };

    /// <summary>
    /// The valve cost members step by 30 from LineDiam = 520032, so Valve15000Cost is 520032 + 4 ×
    /// 30 = 520152.
    /// </summary>
    public enum TabPLETValveCost
    {
        LineDiam = 520032,
        Valve3000Cost = 520062,
        Valve5000Cost = 520092,
        Valve10000Cost = 520122,
        Valve15000Cost = 520152,
        // The same ids under the names that other callers use; new ids where no member matches.
        P150MaxOpPressure = 102010,
        P300MaxOpPressure = 102011,
        P600MaxOpPressure = 102012,
        P900MaxOpPressure = 102013,
        PipelineSize = LineDiam,
    }

    /// <summary>
    /// Values step by 1000 from 26001 to 32001.
    /// </summary>
    public enum TabPLFittings
    {
        PL_FittingsDiameter = 26001,
        PL_ESDVHiP = 27001,
        PL_ESDVLoP = 28001,
        PL_ESDVFittingsDiverHiP = 29001,
        PL_ESDVFittingsDiverLoP = 30001,
        PL_ESDVFittingsDiverlessH = 31001,
        PL_ESDVFittingsDiverlessL = 32001
    }

    /// <summary>
    /// The J-lay water-depth members step by 10 from the diameter member, one step per 500 of the
    /// number in the name. So PL_JLayLayWD1500 is 5030110 + 10 + 3 × 10 = 5030150.
    /// </summary>
    public enum TabPLJLayVesselLayRates
    {
        PL_JLayLayDiameter = 5030110,
        PL_JLayLayWD0 = 5030120,
        PL_JLayLayWD500 = 5030130,
        PL_JLayLayWD1000 = 5030140,
        PL_JLayLayWD1500 = 5030150,
        PL_JLayLayWD2000 = 5030160,
        PL_JLayLayWD2500 = 5030170,
        PL_JLayLayWD3000 = 5030180,
        PL_JLayLayWD3500 = 5030190,
        PL_JLayLayWD4000 = 5030200
    };

    /// <summary>
    /// The diameter member is 311961. The material members below it step by 30 from 307137 to
    /// 307317.
    /// </summary>
    public enum TabPLJointsEtc
    {
        PL_PipelineDiam = 311961,
        PL_MatScrFlexJoint = 307137,
        PL_MatTtrTension = 307167,
        PL_MatTtrLower = 307197,
        PL_MatHotTapValveAnsi900 = 307227,
        PL_MatHotTapValveAnsi1500 = 307257,
        PL_MatSlhrUpper = 307287,
        PL_MatSlhrLower = 307317
    }

    public enum TabPLLayRateWallThicknessFactor
    {
        WallThickness = 30104701,
        LayRateFactor = 30104711
    }

    /// <summary>
    /// The values are explicit and skip 5030152 and 5030154. The KEY_ aliases below reuse the four
    /// values.
    /// </summary>
    public enum TabPLMaterialProperties
    {
        PL_MaterialName = 5030150,
        PL_Density = 5030151,
        PL_CorrosionAllowance = 5030153,
        PL_YieldStress = 5030155,
        // The same ids under the names that other callers use; new ids where no member matches.
        KEY_Mat_CA_COL = PL_CorrosionAllowance,
        KEY_Mat_Density_COL = PL_Density,
        KEY_Mat_Desc_COL = PL_MaterialName,
        KEY_Mat_YieldStress_COL = PL_YieldStress,
    }

    /// <summary>
    /// The cost columns A to D step by 30 after the inner-diameter member. The Itp and Poly enums
    /// below use the same layout from 312146 and 312136.
    /// </summary>
    public enum TabPLPipAeroCost
    {
        PL_PipInnerDiam = 312141,
        PL_PipAeroCostA = 312171,
        PL_PipAeroCostB = 312201,
        PL_PipAeroCostC = 312231,
        PL_PipAeroCostD = 312261,
    }

    public enum TabPLPipItpCost
    {
        PL_PipInnerDiam = 312146,
        PL_PipItpCostA = 312176,
        PL_PipItpCostB = 312206,
        PL_PipItpCostC = 312236,
        PL_PipItpCostD = 312266,
    }

    public enum TabPLPipPolyCost
    {
        PL_PipInnerDiam = 312136,
        PL_PipPolyCostA = 312166,
        PL_PipPolyCostB = 312196,
        PL_PipPolyCostC = 312226,
        PL_PipPolyCostD = 312256,
    }

    /// <summary>
    /// Reel-lay water-depth members follow the diameter member in steps of 10. For example,
    /// PL_ReelLayWD2000 is 5030101 + 10 + 4 × 10 = 5030151.
    /// </summary>
    public enum TabPLReelLayRates
    {
        PL_ReelLayDiameter = 5030101,
        PL_ReelLayWD0 = 5030111,
        PL_ReelLayWD500 = 5030121,
        PL_ReelLayWD1000 = 5030131,
        PL_ReelLayWD1500 = 5030141,
        PL_ReelLayWD2000 = 5030151,
        PL_ReelLayWD2500 = 5030161,
        PL_ReelLayWD3000 = 5030171,
        PL_ReelLayWD3500 = 5030181,
        PL_ReelLayWD4000 = 5030191
    }

    /// <summary>
    /// The same water-depth layout as the other lay-rate enums, starting from 5030115.
    /// </summary>
    public enum TabPLSLayDPVesselLayRates
    {
        PL_SLayDPLayDiameter = 5030115,
        PL_SLayDPLayWD0 = 5030125,
        PL_SLayDPLayWD500 = 5030135,
        PL_SLayDPLayWD1000 = 5030145,
        PL_SLayDPLayWD1500 = 5030155,
        PL_SLayDPLayWD2000 = 5030165,
        PL_SLayDPLayWD2500 = 5030175,
        PL_SLayDPLayWD3000 = 5030185,
        PL_SLayDPLayWD3500 = 5030195,
        PL_SLayDPLayWD4000 = 5030205
    }

    public enum TabPLSLayVesselLayRates
    {
        PL_SLayLayDiameter = 5030136,
        PL_SLayLayWD0 = 5030146,
        PL_SLayLayWD500 = 5030156,
        PL_SLayLayWD1000 = 5030166,
        PL_SLayLayWD1500 = 5030176,
        PL_SLayLayWD2000 = 5030186,
        PL_SLayLayWD2500 = 5030196,
        PL_SLayLayWD3000 = 5030206,
        PL_SLayLayWD3500 = 5030216,
        PL_SLayLayWD4000 = 5030226
    }

    public enum TabPLSolitaireVesselLayRates
    {
        PL_SolitaireLayDiameter = 5030217,
        PL_SolitaireLayWD0 = 5030227,
        PL_SolitaireLayWD500 = 5030237,
        PL_SolitaireLayWD1000 = 5030247,
        PL_SolitaireLayWD1500 = 5030257,
        PL_SolitaireLayWD2000 = 5030267,
        PL_SolitaireLayWD2500 = 5030277,
        PL_SolitaireLayWD3000 = 5030287,
        PL_SolitaireLayWD3500 = 5030297,
        PL_SolitaireLayWD4000 = 5030307
    }

    /// <summary>
    /// PL_StandardSizeOD is implicitly 5030161. MinWT resets the count to 5030169, so RecWT is
    /// 5030170 and MaxWT 5030171. Adding a member after ND would collide with nothing, but it would
    /// shift OD and the OD alias.
    /// </summary>
    public enum TabPLStdPipeSizes
    {
        PL_StandardSizeND = 5030160,
        PL_StandardSizeOD,
        PL_StandardSizeMinWT = 5030169,
        PL_StandardSizeRecWT,
        PL_StandardSizeMaxWT,
        // The same ids under the names that other callers use; new ids where no member matches.
        OD = PL_StandardSizeOD,
        WallGrade = 102014,
    }

    /// <summary>
    /// Each cost member is 1000 above the one before it, from the diameter member 305105 up to
    /// PL_Clad825Cost = 313105.
    /// </summary>
    public enum TabPLSteelGrades
    {
        PL_SteelDiam = 305105,
        PL_CarbonSteelX60Cost = 306105,
        PL_CarbonSteelX65Cost = 307105,
        PL_CarbonSteelX70Cost = 308105,
        PL_CarbonSteelX80Cost = 309105,
        PL_DuplexCost = 310105,
        PL_CraCost = 311105,
        PL_Clad316Cost = 312105,
        PL_Clad825Cost = 313105,
        // The same ids under the names that other callers use; new ids where no member matches.
        NameQuestor_ComponentMaterials_SuperDuplex = 102015,
        NameQuestor_ComponentMaterials___28358 = 102016,
        NameQuestor_ComponentMaterials___6270 = 102017,
        NameQuestor_ComponentMaterials___6271 = 102018,
        NameQuestor_ComponentMaterials___6275 = 102019,
        NameQuestor_ComponentMaterials___6280 = 102020,
        NameQuestor_ComponentMaterials___6285 = 102021,
        NameQuestor_ComponentMaterials___6290 = 102022,
        NominalDiameter_in_02_Up_X_42_inch = 102023,
    }

    public enum TabPLSteelRiser
    {
        PL_RiserDiam = 312361,
        PL_SteelRiserClamps = 313361,
        PL_SteelScrStrakes = 314361
    }

    public enum TabPLWeightCoat
    {
        PL_WeightCoatDiam = 303103,
        PL_WeightCoatCost = 304103
    }

    public enum TabPLWetPUFoamInsulation
    {
        PL_PipeDiameter = 312102,
        PL_WetPUFoamCostA = 312132,
        PL_WetPUFoamCostB = 312162,
        PL_WetPUFoamCostC = 312192,
        PL_WetPUFoamCostD = 312222
    }

    /// <summary>
    /// The two DR_ members have the same numbers as TabDRPlatDevDrill2's. Depth and EstimatedDays
    /// are aliases of them, and the last two members take 102024 and 102025.
    /// </summary>
    public enum TabPPDRPlatDevDrill
    {
        DR_DrillDepth = 600622,
        DR_DrillTime = 600632,
        // The same ids under the names that other callers use; new ids where no member matches.
        Depth = DR_DrillDepth,
        EstimatedDays = DR_DrillTime,
        Learn = 102024,
        NumberOfWellsPerRig = 102025,
    }

    /// <summary>
    /// The two DR_ members have the same numbers as TabDRSemiDevDrill2's. NumberOfWellsPerRig takes
    /// 102026.
    /// </summary>
    public enum TabPPDRSemiDevDrill
    {
        DR_DrillDepth = 601022,
        DR_DrillTime = 601032,
        // The same ids under the names that other callers use; new ids where no member matches.
        Depth = DR_DrillDepth,
        EstimatedDays = DR_DrillTime,
        NumberOfWellsPerRig = 102026,
    }

    /// <summary>
    /// The six PR_ members step by 11, from 622421 up to PR_BasicLocalPower = 622421 + 5 × 11 =
    /// 622476.
    /// </summary>
    public enum TabPRControlCommPowerDemand
    {
        PR_Size = 622421,
        PR_OilProduction = 622432,
        PR_GasProduction = 622443,
        PR_DistributedPower = 622454,
        PR_ConventionalPower = 622465,
        PR_BasicLocalPower = 622476,
        // The same ids under the names that other callers use; new ids where no member matches.
        BasicControlPowerDemandAdjustement_kW = 102027,
        BasicResidual_kW = 102028,
        ConventionalControlPowerDemandAdjustement_kW = 102029,
        DistributedControlPowerDemandAdjustement_kW = 102030,
        PRTableIndependentVariableUnit = 102031,
        ProdStationGasPowerDemadAdjustement = 102032,
        ProdStationOilPowerDemadAdjustement = 102033,
        RegDemandInterpTableDependentVarCCS = 102034,
        RegDemandInterpTableDependentVarDCS = 102035,
        RegDemandInterpTableDependentVarTelemetry = 102036,
    }

    /// <summary>
    /// PR_Weight and PR_Area are implicitly 622451 and 622452. TabPRPowerDistribution below has the
    /// same three numbers under the same member names.
    /// </summary>
    public enum TabPROilTransferPumping
    {
        PR_Power = 622450,
        PR_Weight,
        PR_Area,
        // The same ids under the names that other callers use; new ids where no member matches.
        kW = PR_Power,
        m2 = PR_Area,
    }

    public enum TabPRPowerDistribution
    {
        PR_Power = 622450,
        PR_Weight,
        PR_Area,
        // The same ids under the names that other callers use; new ids where no member matches.
        PowerRatings__MW = PR_Power,
        SpaceRequirements_Area__m2 = PR_Area,
        Weight__te = PR_Weight,
    }

    /// <summary>
    /// The three members after PR_VolumeStored are implicit, so they run 622446 to 622448.
    /// FirefightingSystemArea_m2 is the only alias that takes a new number, 102037.
    /// </summary>
    public enum TabPRSafety
    {
        PR_VolumeStored = 622445,
        PR_EquipmentWeight,
        PR_EquipmentArea,
        PR_EquipmentPower,
        // The same ids under the names that other callers use; new ids where no member matches.
        Fire_pump_pwr_kw = PR_EquipmentPower,
        FirefightingSystemArea_m2 = 102037,
        HighPressure_sys_wt_te = PR_EquipmentWeight,
        ModularArea_m2 = PR_EquipmentArea,
    }

    /// <summary>
    /// The two values are 10 apart: 803517 and 803527.
    /// </summary>
    public enum TabPersonnelStore
    {
        OX_OLStorage = 803517,
        OX_OLPersonnel = 803527,
    }

    /// <summary>
    /// The Plet_ members run from 5040101 to 5040106 by one each. The P-prefixed aliases take
    /// 102038 to 102041 from the separate run.
    /// </summary>
    public enum TabPletWeight
    {
        Plet_Diameter = 5040101,
        Plet_WtStructure = 5040102,
        Plet_WtValve3000psig = 5040103,
        Plet_WtValve5000psig = 5040104,
        Plet_WtValve10000psig = 5040105,
        Plet_WtValve15000psig = 5040106,
        // The same ids under the names that other callers use; new ids where no member matches.
        P150Mawp = 102038,
        P300Mawp = 102039,
        P600Mawp = 102040,
        P900Mawp = 102041,
        PipelineInDiam = Plet_Diameter,
        PletStructureWeight = Plet_WtStructure,
    }

    /// <summary>
    /// The cost member is 1000 above the diameter member. OuterDiameter and UnitRate are aliases of
    /// those two values.
    /// </summary>
    public enum TabRiserBuoyancyModules
    {
        PL_RiserDiam = 1622331,
        PL_ModuleCost = 1623331,
        // The same ids under the names that other callers use; new ids where no member matches.
        OuterDiameter = PL_RiserDiam,
        UnitRate = PL_ModuleCost,
    }

    /// <summary>
    /// Values step by 1000 from 308108 to 310108.
    /// </summary>
    public enum TabRiserFlex
    {
        PL_FlexRiserDiam = 308108,
        PL_FlexRiserCost = 309108,
        PL_FlexRiserSystem = 310108
    }

    /// <summary>
    /// The two values are 100 apart: 355107 and 355207.
    /// </summary>
    public enum TabRiserSystemDSVDaysMeta
    {
        TabRiserDiameter = 355107,
        TabExtraDSVDays = 355207
    }

    /// <summary>
    /// Values step by 1000 from 227104 to 229104.
    /// </summary>
    public enum TabSALMTanker
    {
        OL_SALMWaterDepth = 227104,
        OL_SALMStorageTankerCost = 228104,
        OL_SALMShuttleTankerCost = 229104
    }

    /// <summary>
    /// HullExtraWeight is 10 above the topsides member. tableNumber takes 102042; the other two
    /// aliases reuse the pair.
    /// </summary>
    public enum TabSENewBuildExtremeSeaExtraWeight
    {
        TopsidesOperatingWeight = 5056131,
        HullExtraWeight = 5056141,
        // The same ids under the names that other callers use; new ids where no member matches.
        extraWeightColumn = HullExtraWeight,
        tableNumber = 102042,
        topsidesWeightColumn = TopsidesOperatingWeight,
    }

    /// <summary>
    /// The hull steel member is 10 above the supported-load member. tableNumber here is 102043, a
    /// different value from the member of the same name above.
    /// </summary>
    public enum TabSENewBuildHullWeight
    {
        SupportedLoadWt = 5056111,
        HullSteelWt = 5056121,
        // The same ids under the names that other callers use; new ids where no member matches.
        basicWeightColumn = HullSteelWt,
        supportedLoadColumn = SupportedLoadWt,
        tableNumber = 102043,
    }

    /// <summary>
    /// The number-of-wells member is 5050200, and the five weight members follow by one each up to
    /// 5050205. TabSSManifoldWeights repeats this from 5050300.
    /// </summary>
    public enum TabSSClusterWeights
    {
        SS_NumberOfWells = 5050200,
        SS_MainStructure = 5050201,
        SS_ProtectionStructure = 5050202,
        SS_Piles_GoodSoil = 5050203,
        SS_Piles_AverageSoil = 5050204,
        SS_Piles_PoorSoil = 5050205
    }

    /// <summary>
    /// Each voltage member is 100 above the one before it, starting from the area member, so
    /// SS_DEH52kV is 513226 + 400 = 513626. The riser, piggyback and wet-connector enums use area
    /// bases 513216, 513236 and 513246.
    /// </summary>
    public enum TabSSDEHFeederCable
    {
        SS_DEHArea = 513226,
        SS_DEH6kV = 513326,
        SS_DEH12kV = 513426,
        SS_DEH24kV = 513526,
        SS_DEH52kV = 513626,
    }

    public enum TabSSDEHPiggybackCable
    {
        SS_DEHArea = 513236,
        SS_DEH6kV = 513336,
        SS_DEH12kV = 513436,
        SS_DEH24kV = 513536,
        SS_DEH52kV = 513636,
    }

    public enum TabSSDEHRiserCable
    {
        SS_DEHArea = 513216,
        SS_DEH6kV = 513316,
        SS_DEH12kV = 513416,
        SS_DEH24kV = 513516,
        SS_DEH52kV = 513616,
    }

    public enum TabSSDEHWetConns
    {
        SS_DEHArea = 513246,
        SS_DEH6kV = 513346,
        SS_DEH12kV = 513446,
        SS_DEH24kV = 513546,
        SS_DEH52kV = 513646,
    }

    /// <summary>
    /// The SS design enums share one layout: a NumUnits base ending in 01, then three members 10
    /// apart. The bases are 200 apart from 50601 (satellite) to 52001 (manifold); the 10-well base
    /// is 51401.
    /// </summary>
    public enum TabSSDesign10Well
    {
        NumUnits = 51401,
        SSDesignDiver = 51411,
        SSDesignDiverless = 51421,
        SSProjectManagement = 51431
    }

    public enum TabSSDesign12Well
    {
        NumUnits = 51601,
        SSDesignDiver = 51611,
        SSDesignDiverless = 51621,
        SSProjectManagement = 51631
    }

    public enum TabSSDesign4Well
    {
        NumUnits = 50801,
        SSDesignDiver = 50811,
        SSDesignDiverless = 50821,
        SSProjectManagement = 50831
    }

    public enum TabSSDesign6Well
    {
        NumUnits = 51001,
        SSDesignDiver = 51011,
        SSDesignDiverless = 51021,
        SSProjectManagement = 51031
    }

    public enum TabSSDesign8Well
    {
        NumUnits = 51201,
        SSDesignDiver = 51211,
        SSDesignDiverless = 51221,
        SSProjectManagement = 51231
    }

    public enum TabSSDesignManifold
    {
        NumUnits = 52001,
        SSDesignDiver = 52011,
        SSDesignDiverless = 52021,
        SSProjectManagement = 52031
    }

    public enum TabSSDesignPlatform
    {
        NumUnits = 51801,
        SSDesignDiver = 51811,
        SSDesignDiverless = 51821,
        SSProjectManagement = 51831
    }

    public enum TabSSDesignSatellite
    {
        NumUnits = 50601,
        SSDesignDiver = 50611,
        SSDesignDiverless = 50621,
        SSProjectManagement = 50631
    }

    /// <summary>
    /// Members step by 30 from NumUnits = 60803; TabSSPletDesignMgmt uses the same step from 60001.
    /// </summary>
    public enum TabSSDistUnitDesignMgmt
    {
        NumUnits = 60803,
        DesignTime = 60833,
        ProjectManagement = 60863
    }

    /// <summary>
    /// The cost member is 30 above the wells member; the manifold variant below uses 521703 and
    /// 521733.
    /// </summary>
    public enum TabSSDistributionUnit
    {
        SS_DUWellsServiced = 521603,
        SS_UnitCost = 521633
    }

    public enum TabSSDistributionUnitManifold
    {
        SS_DUUmbConnectors = 521703,
        SS_UnitCost = 521733,
    }

    /// <summary>
    /// Each flow table steps its members by one from a Diameter value ending in 03. The tables are
    /// 100 apart: 3000psi starts at 511603 and 15000psi at 511903.
    /// </summary>
    public enum TabSSFlowTable10000psi
    {
        Diameter = 511803,
        FlexRiser = 511804,
        FlexFlowline = 511805,
        FlowConnDiver = 511806,
        FlowConnDiverless = 511807,
    }

    public enum TabSSFlowTable15000psi
    {
        Diameter = 511903,
        FlexRiser = 511904,
        FlexFlowline = 511905,
        FlowConnDiver = 511906,
        FlowConnDiverless = 511907,
    }

    public enum TabSSFlowTable3000psi
    {
        Diameter = 511603,
        FlexRiser = 511604,
        FlexFlowline = 511605,
        FlowConnDiver = 511606,
        FlowConnDiverless = 511607,
    }

    public enum TabSSFlowTable5000psi
    {
        Diameter = 511703,
        FlexRiser = 511704,
        FlexFlowline = 511705,
        FlowConnDiver = 511706,
        FlowConnDiverless = 511707,
    }

    /// <summary>
    /// The three values step by 100 from 511936.
    /// </summary>
    public enum TabSSHubOnlyConns
    {
        DesignPressure = 511936,
        Diver = 512036,
        Diverless = 512136,
    }

    public enum TabSSIntervention
    {
        SS_Wells = 511303,
        SS_ToolsCosts = 512303,
    }

    /// <summary>
    /// The pump-count and frame members step by 30 from 62531. The tbl aliases take 102044 to
    /// 102047.
    /// </summary>
    public enum TabSSMPPDesProjMan
    {
        MppPumpCount = 62531,
        FrameDesDiver = 62561,
        FrameDesDiverless = 62591,
        FrameProjMan = 62621,
        // The same ids under the names that other callers use; new ids where no member matches.
        tblDesProjMan = 102044,
        tblDesign = 102045,
        tblDesignKeito = 102046,
        tblProjectManagement = 102047,
    }

    /// <summary>
    /// The cost member is 30 above PowerPerPump. The pump motor and transformer enums below keep
    /// that 30 offset from their own PowerPerPump values.
    /// </summary>
    public enum TabSSMPPDrive
    {
        PowerPerPump = 521931,
        PumpDriveCost = 521961,
        // The same ids under the names that other callers use; new ids where no member matches.
        tblVariableSpeedDriveUnitRate = 102048,
    }

    public enum TabSSMPPEfficiency
    {
        MppGvf = 63031,
        MppEfficiency = 63061
    }

    public enum TabSSMPPPumpMotor
    {
        PowerPerPump = 521831,
        PumpMotorCost = 521861,
        // The same ids under the names that other callers use; new ids where no member matches.
        tblPumpMotorUnitRate = 102049,
    }

    public enum TabSSMPPPumpTransformer
    {
        PowerPerPump = 521791,
        PumpTransformerCost = 521821,
        // The same ids under the names that other callers use; new ids where no member matches.
        tblStepDownTransformerUnitRate = 102050,
    }

    /// <summary>
    /// The weight members step by 30 from PowerPerPump = 62031 to 62181. The five tbl aliases take
    /// 102051 to 102055.
    /// </summary>
    public enum TabSSMPPStation
    {
        PowerPerPump = 62031,
        PumpWeight = 62061,
        MotorWeight = 62091,
        ModuleFrameWeight = 62121,
        StationFrameWeight = 62151,
        StationPipingValvesWeight = 62181,
        // The same ids under the names that other callers use; new ids where no member matches.
        tblFrameCost = 102051,
        tblPipingCost = 102052,
        tblSSMPPStationWeightList = 102053,
        tblSubseaControlModuleCost = 102054,
        tblSubseaControlModuleWeight = 102055,
    }

    /// <summary>
    /// Members step by 30 from 62231 to 62351, and the tbl aliases take 102056 to 102060.
    /// </summary>
    public enum TabSSMPPStructure
    {
        StationWeight = 62231,
        ProtectStructure = 62261,
        PilesGood = 62291,
        PilesAverage = 62321,
        PilesPoor = 62351,
        // The same ids under the names that other callers use; new ids where no member matches.
        tblAverageSoilCondition = 102056,
        tblGoodSoilCondition = 102057,
        tblPilesWeight = 102058,
        tblPoorSoilCondition = 102059,
        tblProtectionFrameWeight = 102060,
    }

    public enum TabSSManifoldWeights
    {
        SS_NumberOfConns = 5050300,
        SS_MainStructure = 5050301,
        SS_ProtectionStructure = 5050302,
        SS_Piles_GoodSoil = 5050303,
        SS_Piles_AverageSoil = 5050304,
        SS_Piles_PoorSoil = 5050305
    }

    public enum TabSSPletDesignMgmt
    {
        NumUnits = 60001,
        DesignTime = 60031,
        ProjectManagement = 60061
    }

    public enum TabSSPletJumperFlex
    {
        LineDiam = 521301,
        Jumper3000Cost = 521331,
        Jumper5000Cost = 521361,
        Jumper10000Cost = 521391,
        Jumper15000Cost = 521421,
    }

    public enum TabSSPletJumperRigid
    {
        LineDiam = 521401,
        Jumper3000Cost = 521431,
        Jumper5000Cost = 521461,
        Jumper10000Cost = 521491,
        Jumper15000Cost = 521521,
    }

    /// <summary>
    /// Umbilical and Riser are one and two above the cable area member.
    /// </summary>
    public enum TabSSPowerCable
    {
        SS_CableArea = 513003,
        SS_Umbilical = 513004,
        SS_Riser = 513005
    }

    public enum TabSSRiserSystem
    {
        SS_RisersPerSystem = 513103,
        SS_Cost = 513104
    }

    /// <summary>
    /// Values are explicit with uneven gaps: 440711, 440741, 440831 and 440861. The single alias
    /// takes 102061, the last number in the run.
    /// </summary>
    public enum TabSSTXMPPControl
    {
        Power = 440711,
        MasterControlStationWeight = 440741,
        HpuWeight = 440831,
        TutuWeight = 440861,
        // The same ids under the names that other callers use; new ids where no member matches.
        tblMasterControlStationWeightList = 102061,
    };
}
