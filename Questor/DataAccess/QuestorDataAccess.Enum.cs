/*
 * Gives fixed integer ids names, one enum per table-named group; the file holds no methods, fields
 * or state, so its whole contract is the numbers themselves. Many groups come as seven terrain
 * variants (Arctic, Desert, Grass, Jungle, Mount, Swamp, Urban) with identical member names, so
 * code picks the variant by enum type and then uses the same member name. Several enums end with
 * alias members that reuse an earlier member's value, and a few add ids from the run 102124 to
 * 102155. Because members are compared by value, changing any number silently changes what every
 * alias of it means too.
 */
namespace RalnoTo.Questor.DataAccess
{
    /// <summary>
    /// The four tblOnLP enums in the 7100xxx range each start with a diameter member ending in 01,
    /// and each later member adds 30: here 7100701, 7100731, 7100761, 7100791.
    /// </summary>
    public enum tblOnLPCivils
	{
		LinePipeDiam = 7100701,
		LinePipeBuried = 7100731,
		LinePipeSurface = 7100761,
		LinePipeElevated = 7100791
	}

    public enum tblOnLPCoat
	{
		LinePipeDiam = 7100401,
		LinePipeCoatWrap = 7100431
	}

    public enum tblOnLPCorrProt
	{
		LinePipeDiam = 7100601,
		LinePipeCorrProt = 7100631
	}

    /// <summary>
    /// Eight members stepping by 30, so the last is 7100801 + 7 × 30 = 7101011; a member added
    /// between two others cannot take a multiple-of-30 slot without renumbering the rest.
    /// </summary>
    public enum tblOnLPCrossings
	{
		LinePipeDiam = 7100801,
		OnLPEstuary = 7100831,
		OnLPMajorRiver = 7100861,
		OnLPMinorRiver = 7100891,
		OnLPMajorRoad = 7100921,
		OnLPMinorRoad = 7100951,
		OnLPRail = 7100981,
		OnLPPipeline = 7101011
	}

    /// <summary>
    /// Each of the seven buried terrain enums pairs LinePipeOD with SpreadCost = LinePipeOD + 30.
    /// Sorted by value, the terrains run Grass 9503201, Desert 9503301, Swamp 9503401, Jungle
    /// 9503501, Mount 9503601, Arctic 9503701, Urban 9503801, which is not the alphabetical order
    /// in which they are declared. Code that iterates the terrains in value order therefore sees a
    /// different sequence.
    /// </summary>
    public enum tblOnLPBuriedArctic
	{
		LinePipeOD = 9503701,
		SpreadCost = 9503731
	}

    public enum tblOnLPBuriedDesert
	{
		LinePipeOD = 9503301,
		SpreadCost = 9503331
	}

    public enum tblOnLPBuriedGrass
	{
		LinePipeOD = 9503201,
		SpreadCost = 9503231
	}

    public enum tblOnLPBuriedJungle
	{
		LinePipeOD = 9503501,
		SpreadCost = 9503531
	}

    public enum tblOnLPBuriedMount
	{
		LinePipeOD = 9503601,
		SpreadCost = 9503631
	}

    public enum tblOnLPBuriedSwamp
	{
		LinePipeOD = 9503401,
		SpreadCost = 9503431
	}

    public enum tblOnLPBuriedUrban
	{
		LinePipeOD = 9503801,
		SpreadCost = 9503831
	}

    /// <summary>
    /// Elevated variants sit exactly 1400 above the buried variant of the same terrain, for example
    /// Arctic 9503701 becomes 9505101 and Grass 9503201 becomes 9504601, with the same +30 step to
    /// SpreadCost.
    /// </summary>
    public enum tblOnLPElevatedArctic
	{
		LinePipeOD = 9505101,
		SpreadCost = 9505131
	}

    public enum tblOnLPElevatedDesert
	{
		LinePipeOD = 9504701,
		SpreadCost = 9504731
	}

    public enum tblOnLPElevatedGrass
	{
		LinePipeOD = 9504601,
		SpreadCost = 9504631
	}

    public enum tblOnLPElevatedJungle
	{
		LinePipeOD = 9504901,
		SpreadCost = 9504931
	}

    public enum tblOnLPElevatedMount
	{
		LinePipeOD = 9505001,
		SpreadCost = 9505031
	}

    public enum tblOnLPElevatedSwamp
	{
		LinePipeOD = 9504801,
		SpreadCost = 9504831
	}

    public enum tblOnLPElevatedUrban
	{
		LinePipeOD = 9505201,
		SpreadCost = 9505231
	}

    /// <summary>
    /// The Grp variants have three members stepping by 30 (text, size, cost), so each terrain needs
    /// a block of 90. Buried Grass starts at 9505301, Surface Grass at 9506001 and Elevated Grass
    /// at 9506701. The terrain order by value matches the single-pipe tables.
    /// </summary>
    public enum tblOnLPGrpBuriedArctic
	{
		InnerDiameterText = 9505801,
		InnerDiameterSize = 9505831,
		SpreadCost = 9505861
	}

    public enum tblOnLPGrpBuriedDesert
	{
		InnerDiameterText = 9505401,
		InnerDiameterSize = 9505431,
		SpreadCost = 9505461
	}

    public enum tblOnLPGrpBuriedGrass
	{
		InnerDiameterText = 9505301,
		InnerDiameterSize = 9505331,
		SpreadCost = 9505361
	}

    public enum tblOnLPGrpBuriedJungle
	{
		InnerDiameterText = 9505601,
		InnerDiameterSize = 9505631,
		SpreadCost = 9505661
	}

    public enum tblOnLPGrpBuriedMount
	{
		InnerDiameterText = 9505701,
		InnerDiameterSize = 9505731,
		SpreadCost = 9505761
	}

    public enum tblOnLPGrpBuriedSwamp
	{
		InnerDiameterText = 9505501,
		InnerDiameterSize = 9505531,
		SpreadCost = 9505561
	}

    public enum tblOnLPGrpBuriedUrban
	{
		InnerDiameterText = 9505901,
		InnerDiameterSize = 9505931,
		SpreadCost = 9505961
	}

    public enum tblOnLPGrpElevatedArctic
	{
		InnerDiameterText = 9507201,
		InnerDiameterSize = 9507231,
		SpreadCost = 9507261
	}

    public enum tblOnLPGrpElevatedDesert
	{
		InnerDiameterText = 9506801,
		InnerDiameterSize = 9506831,
		SpreadCost = 9506861
	}

    public enum tblOnLPGrpElevatedGrass
	{
		InnerDiameterText = 9506701,
		InnerDiameterSize = 9506731,
		SpreadCost = 9506761
	}

    public enum tblOnLPGrpElevatedJungle
	{
		InnerDiameterText = 9507001,
		InnerDiameterSize = 9507031,
		SpreadCost = 9507061
	}

    public enum tblOnLPGrpElevatedMount
	{
		InnerDiameterText = 9507101,
		InnerDiameterSize = 9507131,
		SpreadCost = 9507161
	}

    public enum tblOnLPGrpElevatedSwamp
	{
		InnerDiameterText = 9506901,
		InnerDiameterSize = 9506931,
		SpreadCost = 9506961
	}

    public enum tblOnLPGrpElevatedUrban
	{
		InnerDiameterText = 9507301,
		InnerDiameterSize = 9507331,
		SpreadCost = 9507361
	}

    /// <summary>
    /// Declared after the elevated Grp group, yet every surface Grp value lies between the buried
    /// and elevated Grp ranges (9506001 to 9506661).
    /// </summary>
    public enum tblOnLPGrpSurfaceArctic
	{
		InnerDiameterText = 9506501,
		InnerDiameterSize = 9506531,
		SpreadCost = 9506561
	}

    public enum tblOnLPGrpSurfaceDesert
	{
		InnerDiameterText = 9506101,
		InnerDiameterSize = 9506131,
		SpreadCost = 9506161
	}

    public enum tblOnLPGrpSurfaceGrass
	{
		InnerDiameterText = 9506001,
		InnerDiameterSize = 9506031,
		SpreadCost = 9506061
	}

    public enum tblOnLPGrpSurfaceJungle
	{
		InnerDiameterText = 9506301,
		InnerDiameterSize = 9506331,
		SpreadCost = 9506361
	}

    public enum tblOnLPGrpSurfaceMount
	{
		InnerDiameterText = 9506401,
		InnerDiameterSize = 9506431,
		SpreadCost = 9506461
	}

    public enum tblOnLPGrpSurfaceSwamp
	{
		InnerDiameterText = 9506201,
		InnerDiameterSize = 9506231,
		SpreadCost = 9506261
	}

    public enum tblOnLPGrpSurfaceUrban
	{
		InnerDiameterText = 9506601,
		InnerDiameterSize = 9506631,
		SpreadCost = 9506661
	}

    /// <summary>
    /// Surface single-pipe variants sit 700 above the buried variant of the same terrain: Grass
    /// 9503201 becomes 9503901, Arctic 9503701 becomes 9504401.
    /// </summary>
    public enum tblOnLPSurfaceArctic
	{
		LinePipeOD = 9504401,
		SpreadCost = 9504431
	}

    public enum tblOnLPSurfaceDesert
	{
		LinePipeOD = 9504001,
		SpreadCost = 9504031
	}

    public enum tblOnLPSurfaceGrass
	{
		LinePipeOD = 9503901,
		SpreadCost = 9503931
	}

    public enum tblOnLPSurfaceJungle
	{
		LinePipeOD = 9504201,
		SpreadCost = 9504231
	}

    public enum tblOnLPSurfaceMount
	{
		LinePipeOD = 9504301,
		SpreadCost = 9504331
	}

    public enum tblOnLPSurfaceSwamp
	{
		LinePipeOD = 9504101,
		SpreadCost = 9504131
	}

    public enum tblOnLPSurfaceUrban
	{
		LinePipeOD = 9504501,
		SpreadCost = 9504531
	}

    /// <summary>
    /// Four members stepping by 30 from 7100631 to 7100721, the same step as the other 7100xxx
    /// enums.
    /// </summary>
    public enum tblOnLPGrpCorrProt
	{
		InnerDiameterText = 7100631,
		InnerDiameterSize = 7100661,
		LinePipeCorrProtAbove = 7100691,
		LinePipeCorrProtBuried = 7100721
	}

    /// <summary>
    /// Five members stepping by 30, so OnLP_ThermalCostD is 7100531 + 4 × 30 = 7100651.
    /// </summary>
    public enum tblOnLPThermalCostMeta
	{
		OnLP_PipeDiameter = 7100531,
		OnLP_ThermalCostA = 7100561,
		OnLP_ThermalCostB = 7100591,
		OnLP_ThermalCostC = 7100621,
		OnLP_ThermalCostD = 7100651
	}

    /// <summary>
    /// Nine base members stepping by 100 from 9605261 to 9606061. The alias block below adds no new
    /// values here, so Enum.GetName or ToString on any of these values may return either the base
    /// name or an alias name, and .NET does not guarantee which.
    /// </summary>
    public enum tblOnGasEngines
	{
		PowerGenIso = 9605261,
		PowerGenWeight = 9605361,
		PowerGenCost = 9605461,
		MechPower = 9605561,
		MechWeight = 9605661,
		MechCost = 9605761,
		CompressorWeight = 9605861,
		CompressorCost = 9605961,
		CivilsArea = 9606061,
		// The same ids under the names that other callers use; new ids where no member matches.
		Area__m2 = CivilsArea,
		/// <summary>
		/// The alias names Cost_9605761, Power_9605561 and Weight_9605661 spell the value of the
		/// member they alias (MechCost, MechPower, MechWeight); renumbering those members would
		/// leave the names carrying the old number.
		/// </summary>
		Cost_9605761 = MechCost,
		MandatoryWeight__te = PowerGenWeight,
		Mandatory_USD_1999 = PowerGenCost,
		Power_9605561 = MechPower,
		/// <summary>
		/// A switch over this enum cannot list both a base member and its alias as separate cases,
		/// since two case labels with one constant value are a compile error.
		/// </summary>
		Power__MW = PowerGenIso,
		Weight_9605661 = MechWeight,
	}

    public enum tblOnMfmUnitCost
	{
		LiquidFlowrate = 9605931,
		MfmUnitCostLowP = 9605951,
		MfmUnitCostHighP = 9605971,
		// The same ids under the names that other callers use; new ids where no member matches.
		LIQUIDRATE = LiquidFlowrate,
		/// <summary>
		/// The first of the new ids in this file; the run continues without gaps through the PF
		/// mass, station safety and PLSchedule enums up to 102155.
		/// </summary>
		_typ = 102124,
	}

    /// <summary>
    /// Five members stepping by 20; each alias below maps one-to-one onto a base member, so the
    /// enum holds ten names but only five distinct values.
    /// </summary>
    public enum tblOnMicroturbines
	{
		Name = 9605231,
		Cost = 9605251,
		Power = 9605271,
		Weight = 9605291,
		MicroturbineID = 9605311,
		// The same ids under the names that other callers use; new ids where no member matches.
		Description = Name,
		EquipmentID = MicroturbineID,
		Mandatory_USD_1999 = Cost,
		Power__MW = Power,
		Weight__te = Weight,
	}

    /// <summary>
    /// The short Cost and Power aliases recur in all three tblOnOtsg enums with different values:
    /// Cost is 9606231 here, 10001131 in tblOnOtsgTurbine and 9606131 in tblOnOtsgUnit. Code that
    /// looks a member up by name gets a different number depending on which enum type it names.
    /// </summary>
    public enum tblOnOtsgPlant
	{
		OtsgPower = 9606131,
		OtsgPlantCost = 9606231,
		// The same ids under the names that other callers use; new ids where no member matches.
		Cost = OtsgPlantCost,
		Power = OtsgPower,
	}

    public enum tblOnOtsgTurbine
	{
		OtsgPower = 10001031,
		OtsgTurbineCost = 10001131,
		// The same ids under the names that other callers use; new ids where no member matches.
		Cost = OtsgTurbineCost,
		Power = OtsgPower,
	}

    public enum tblOnOtsgUnit
	{
		OtsgPower = 9606031,
		OtsgUnitCost = 9606131,
		// The same ids under the names that other callers use; new ids where no member matches.
		Cost = OtsgUnitCost,
		Power = OtsgPower,
	}

    /// <summary>
    /// Two members 100 apart.
    /// </summary>
    public enum tblOnVfdCostAir
	{
		AirVfdPower = 9606031,
		AirVfdCost = 9606131
	}

    public enum tblOnVfdCostWater
	{
		WaterVfdPower = 9606132,
		WaterVfdCost = 9606232
	}

    /// <summary>
    /// Three members stepping by 30; the lower-case aliases area, power and weight match the alias
    /// names in tblOnVfdTechWater, so Enum.Parse with the same string yields 23500291 here but
    /// 23500393 there.
    /// </summary>
    public enum tblOnVfdTechAir
	{
		AirVfdPower = 23500231,
		AirVfdWeight = 23500261,
		AirVfdArea = 23500291,
		// The same ids under the names that other callers use; new ids where no member matches.
		area = AirVfdArea,
		power = AirVfdPower,
		weight = AirVfdWeight,
	}

    public enum tblOnVfdTechWater
	{
		WaterVfdPower = 23500333,
		WaterVfdWeight = 23500363,
		WaterVfdArea = 23500393,
		// The same ids under the names that other callers use; new ids where no member matches.
		area = WaterVfdArea,
		power = WaterVfdPower,
		weight = WaterVfdWeight,
	}

    /// <summary>
    /// Two base ids and eight aliases over them, so only 2235 and 2237 exist as values. Enum.Parse
    /// accepts any of the ten names. ToString on either value may return any of the names sharing
    /// it, so round-tripping a value through its string is stable in value but not in name.
    /// </summary>
    public enum tblPumpPowerWeight
    {
        PumpPower = 2235,
        PumpWeight = 2237,
        // The same ids under the names that other callers use; new ids where no member matches.
        DUTY = PumpPower,
        DriverTotalWeight = PumpWeight,
        Power_2235 = PumpPower,
        TotalPower = PumpPower,
        WEIGHT = PumpWeight,
        Weight_2237 = PumpWeight,
        power = PumpPower,
        weight = PumpWeight,
    }

    /// <summary>
    /// Uses the same alias names as tblPumpPowerWeight but on 2265 and 2267. Converting a value
    /// between the two enums by name (ToString then Parse) maps 2235 to 2265; casting the int
    /// directly keeps 2235.
    /// </summary>
    public enum tblPumpElectricDriverPowerWeight
    {
        DriverPower = 2265,
        DriverWeight = 2267,
        // The same ids under the names that other callers use; new ids where no member matches.
        DUTY = DriverPower,
        DriverTotalWeight = DriverWeight,
        Power_2265 = DriverPower,
        TotalPower = DriverPower,
        WEIGHT = DriverWeight,
        Weight_2267 = DriverWeight,
        power = DriverPower,
        weight = DriverWeight,
    }

    /// <summary>
    /// Two members 30 apart.
    /// </summary>
    public enum tblRtfOnAirSepUnit
    {
        AirSepUnitCapacity = 10004001,
        AirSepUnitCostMillions = 10004031
    }

    /// <summary>
    /// The three Rtf connection enums use flow, flow, cost columns stepping by 30; by value DCS
    /// starts at 10009131, CCS at 10009231 and BLC at 10009331, 100 apart.
    /// </summary>
    public enum tblRtfOnBLC
    {
        RtfOnConBLCLngFlow = 10009331,
        RtfOnConBLCGasFlow = 10009361,
        RtfOnConBLCCost = 10009391
    }

    public enum tblRtfOnCCS
    {
        RtfOnConCCSLngFlow = 10009231,
        RtfOnConCCSGasFlow = 10009261,
        RtfOnConCCSCost = 10009291
    }

    public enum tblRtfOnDCS
    {
        RtfOnConDCSLngFlow = 10009131,
        RtfOnConDCSGasFlow = 10009161,
        RtfOnConDCSCost = 10009191
    }

    /// <summary>
    /// Three members stepping by 30, from 10011031 to 10011091.
    /// </summary>
    public enum tblRtfOnLngFlowline
    {
        LinePipeOD = 10011031,
        LinePipe = 10011061,
        InsulationCost = 10011091
    }

    /// <summary>
    /// The seven LNG flowline terrain enums step by 100 in the same terrain order as the pipeline
    /// tables: Grass 10015131, Desert 10015231, Swamp 10015331, Jungle 10015431, Mount 10015531,
    /// Arctic 10015631, Urban 10015731. SpreadCost is always the OD value + 30.
    /// </summary>
    public enum tblRtfOnLngFlowArctic
    {
        LngFlowlineOD = 10015631,
        SpreadCost = 10015661
    }

    public enum tblRtfOnLngFlowDesert
    {
        LngFlowlineOD = 10015231,
        SpreadCost = 10015261
    }

    public enum tblRtfOnLngFlowGrass
    {
        LngFlowlineOD = 10015131,
        SpreadCost = 10015161
    }

    public enum tblRtfOnLngFlowJungle
    {
        LngFlowlineOD = 10015431,
        SpreadCost = 10015461
    }

    public enum tblRtfOnLngFlowMount
    {
        LngFlowlineOD = 10015531,
        SpreadCost = 10015561
    }

    public enum tblRtfOnLngFlowSwamp
    {
        LngFlowlineOD = 10015331,
        SpreadCost = 10015361
    }

    public enum tblRtfOnLngFlowUrban
    {
        LngFlowlineOD = 10015731,
        SpreadCost = 10015761
    }

    /// <summary>
    /// The PC enums step by 10 rather than 30; here ConductorArea 909031 and ScrapWeight 909041.
    /// </summary>
    public enum tblPCAB_ScrapWeight
    {
        ConductorArea = 909031,
        ScrapWeight = 909041
    }

    /// <summary>
    /// Index, area and cost at 1507265, 1507275, 1507285, 10 apart.
    /// </summary>
    public enum tblPCLandfallSystemCost
    {
        CableAreaIndex = 1507265,
        CableArea = 1507275,
        LandfallCost = 1507285
    }

    /// <summary>
    /// CableArea followed by nine voltage columns stepping by 10, so the last column is 1506945 + 9
    /// × 10 = 1507035.
    /// </summary>
    public enum tblPCMaterialAc
    {
        CableArea = 1506945,
        CableCost6_6kV = 1506955,
        CableCost11kV = 1506965,
        CableCost15kV = 1506975,
        CableCost33kV = 1506985,
        CableCost45kV = 1506995,
        CableCost66kV = 1507005,
        CableCost80kV = 1507015,
        CableCost120kV = 1507025,
        CableCost150kV = 1507035
    }

    /// <summary>
    /// Each DC member is its AC counterpart in tblPCMaterialAc + 11, for example CableArea 1506945
    /// becomes 1506956 and CableCost150kV 1507035 becomes 1507046.
    /// </summary>
    public enum tblPCMaterialDc
    {
        CableArea = 1506956,
        CableCost6_6kV = 1506966,
        CableCost11kV = 1506976,
        CableCost15kV = 1506986,
        CableCost33kV = 1506996,
        CableCost45kV = 1507006,
        CableCost66kV = 1507016,
        CableCost80kV = 1507026,
        CableCost120kV = 1507036,
        CableCost150kV = 1507046
    }

    /// <summary>
    /// Same layout as the material tables: CableArea then nine voltage columns stepping by 10, from
    /// 1507047 to 1507137.
    /// </summary>
    public enum tblPCRiserAc
    {
        CableArea = 1507047,
        RiserCost6_6kV = 1507057,
        RiserCost11kV = 1507067,
        RiserCost15kV = 1507077,
        RiserCost33kV = 1507087,
        RiserCost45kV = 1507097,
        RiserCost66kV = 1507107,
        RiserCost80kV = 1507117,
        RiserCost120kV = 1507127,
        RiserCost150kV = 1507137
    }

    /// <summary>
    /// Ten members stepping by 10 from 1507134 to 1507224, with the same voltage column names under
    /// a RiserConn prefix.
    /// </summary>
    public enum tblPCRiserConn
    {
        CableArea = 1507134,
        RiserConnCost6_6kV = 1507144,
        RiserConnCost11kV = 1507154,
        RiserConnCost15kV = 1507164,
        RiserConnCost33kV = 1507174,
        RiserConnCost45kV = 1507184,
        RiserConnCost66kV = 1507194,
        RiserConnCost80kV = 1507204,
        RiserConnCost120kV = 1507214,
        RiserConnCost150kV = 1507224
    }

    /// <summary>
    /// Each DC riser member is its tblPCRiserAc counterpart + 11, so CableArea 1507047 becomes
    /// 1507058.
    /// </summary>
    public enum tblPCRiserDc
    {
        CableArea = 1507058,
        RiserCost6_6kV = 1507068,
        RiserCost11kV = 1507078,
        RiserCost15kV = 1507088,
        RiserCost33kV = 1507098,
        RiserCost45kV = 1507108,
        RiserCost66kV = 1507118,
        RiserCost80kV = 1507128,
        RiserCost120kV = 1507138,
        RiserCost150kV = 1507148
    }

    /// <summary>
    /// Index, area and cost stepping by 10, the same shape as tblPCLandfallSystemCost.
    /// </summary>
    public enum tblPCShoreApproachCost
    {
        CableAreaIndex = 1506765,
        CableArea = 1506775,
        ShoreApproachCost = 1506785
    }

    /// <summary>
    /// Five members stepping by 10 from 908931 to 908971.
    /// </summary>
    public enum tblPCVesselsShoreApproach
    {
        ConductorSizeIndex = 908931,
        ConductorSize = 908941,
        CableLayVessel = 908951,
        Barge = 908961,
        MediumAhts = 908971
    }

    public enum tblPCVoltageMaxPower
    {
        Voltage = 908931,
        MaxPower = 908941
    }

    /// <summary>
    /// Each PR table pairs a flow id ending in 0 with its value id one higher (621150 and 621151).
    /// Across the PR tables the flow ids step by 10 from 621100 (flash drum weight) to 621170
    /// (metering). The declaration order here differs from that value order.
    /// </summary>
    public enum tblPRDepuraterArea
    {
        PR_Flow = 621150,
        PR_Area = 621151,
        // The same ids under the names that other callers use; new ids where no member matches.
        AreaSqM = PR_Area,
        /// <summary>
        /// Mbpd recurs as the flow alias in every aliased PR enum, each time with that table's own
        /// flow value.
        /// </summary>
        Mbpd = PR_Flow,
    }

    public enum tblPRDepuraterPower
    {
        PR_Flow = 621160,
        PR_Power = 621161,
        // The same ids under the names that other callers use; new ids where no member matches.
        Mbpd = PR_Flow,
        PowerKw = PR_Power,
    }

    /// <summary>
    /// 621140 and 621141; the alias WeightTe names the second.
    /// </summary>
    public enum tblPRDepuraterWeight
    {
        PR_Flow = 621140,
        PR_Weight = 621141,
        // The same ids under the names that other callers use; new ids where no member matches.
        Mbpd = PR_Flow,
        WeightTe = PR_Weight,
    }

    /// <summary>
    /// 621110 and 621111, with the same AreaSqM and Mbpd alias pair as the depurater area table.
    /// </summary>
    public enum tblPRFlashDrumArea
    {
        PR_Flow = 621110,
        PR_Area = 621111,
        // The same ids under the names that other callers use; new ids where no member matches.
        AreaSqM = PR_Area,
        Mbpd = PR_Flow,
    }

    /// <summary>
    /// 621100 and 621101, the lowest pair of the PR run.
    /// </summary>
    public enum tblPRFlashDrumWeight
    {
        PR_Flow = 621100,
        PR_Weight = 621101,
        // The same ids under the names that other callers use; new ids where no member matches.
        Mbpd = PR_Flow,
        WeightTe = PR_Weight,
    }

    /// <summary>
    /// 621130 and 621131.
    /// </summary>
    public enum tblPRTPSArea
    {
        PR_Flow = 621130,
        PR_Area = 621131,
        // The same ids under the names that other callers use; new ids where no member matches.
        AreaSqM = PR_Area,
        Mbpd = PR_Flow,
    }

    /// <summary>
    /// 621120 and 621121.
    /// </summary>
    public enum tblPRTPSWeight
    {
        PR_Flow = 621120,
        PR_Weight = 621121,
        // The same ids under the names that other callers use; new ids where no member matches.
        Mbpd = PR_Flow,
        WeightTe = PR_Weight,
    }

    /// <summary>
    /// Three consecutive ids with no aliases, unlike the other PR tables, which have two members
    /// each.
    /// </summary>
    public enum tblPRLiquidProductMetering
    {
        PR_Throughput = 621170,
        PR_Weight = 621171,
        PR_Area = 621172
    }

    /// <summary>
    /// Manifold and production-station enums interleave by value: station DCS 6009301, manifold DCS
    /// 6009401, station CCS 6009501, manifold CCS 6009601, station BLC 6009701, manifold BLC
    /// 6009801. Inside each, the members step by 30.
    /// </summary>
    public enum tblPFManifoldBLC
    {
        PFConBLCOilFlow = 6009801,
        PFConBLCGasFlow = 6009831,
        PFConBLCCost = 6009861
    }

    public enum tblPFManifoldCCS
    {
        PFConCCSOilFlow = 6009601,
        PFConCCSGasFlow = 6009631,
        PFConCCSCost = 6009661
    }

    public enum tblPFManifoldDCS
    {
        PFConDCSOilFlow = 6009401,
        PFConDCSGasFlow = 6009431,
        PFConDCSCost = 6009461
    }

    public enum tblPFProdStationBLC
    {
        PFConBLCOilFlow = 6009701,
        PFConBLCGasFlow = 6009731,
        PFConBLCCost = 6009761
    }

    public enum tblPFProdStationCCS
    {
        PFConCCSOilFlow = 6009501,
        PFConCCSGasFlow = 6009531,
        PFConCCSCost = 6009561
    }

    public enum tblPFProdStationDCS
    {
        PFConDCSOilFlow = 6009301,
        PFConDCSGasFlow = 6009331,
        PFConDCSCost = 6009361
    }

    /// <summary>
    /// The HDPE terrain enums follow the Grp layout of text, size and cost members stepping by 30.
    /// </summary>
    public enum tblOnLPHdpeBuriedArctic
    {
        InnerDiameterText = 9507621,
        InnerDiameterSize = 9507651,
        SpreadCost = 9507681
    }

    public enum tblOnLPHdpeBuriedDesert
    {
        InnerDiameterText = 9507501,
        InnerDiameterSize = 9507531,
        SpreadCost = 9507561
    }

    public enum tblOnLPHdpeBuriedGrass
    {
        InnerDiameterText = 9507401,
        InnerDiameterSize = 9507431,
        SpreadCost = 9507461
    }

    public enum tblOnLPHdpeBuriedJungle
    {
        InnerDiameterText = 9507561,
        InnerDiameterSize = 9507591,
        SpreadCost = 9507621
    }

    public enum tblOnLPHdpeBuriedMount
    {
        InnerDiameterText = 9507591,
        InnerDiameterSize = 9507621,
        SpreadCost = 9507651
    }

    public enum tblOnLPHdpeBuriedSwamp
    {
        InnerDiameterText = 9507531,
        InnerDiameterSize = 9507561,
        SpreadCost = 9507591
    }

    public enum tblOnLPHdpeBuriedUrban
    {
        InnerDiameterText = 9507651,
        InnerDiameterSize = 9507681,
        SpreadCost = 9507711
    }

    public enum tblOnLPHdpeElevatedArctic
    {
        InnerDiameterText = 9508041,
        InnerDiameterSize = 9508071,
        SpreadCost = 9508101
    }

    public enum tblOnLPHdpeElevatedDesert
    {
        InnerDiameterText = 9507921,
        InnerDiameterSize = 9507951,
        SpreadCost = 9507981
    }

    public enum tblOnLPHdpeElevatedGrass
    {
        InnerDiameterText = 9507891,
        InnerDiameterSize = 9507921,
        SpreadCost = 9507951
    }

    public enum tblOnLPHdpeElevatedJungle
    {
        InnerDiameterText = 9507981,
        InnerDiameterSize = 9508011,
        SpreadCost = 9508041
    }

    public enum tblOnLPHdpeElevatedMount
    {
        InnerDiameterText = 9508011,
        InnerDiameterSize = 9508041,
        SpreadCost = 9508071
    }

    public enum tblOnLPHdpeElevatedSwamp
    {
        InnerDiameterText = 9507951,
        InnerDiameterSize = 9507981,
        SpreadCost = 9508011
    }

    public enum tblOnLPHdpeElevatedUrban
    {
        InnerDiameterText = 9508071,
        InnerDiameterSize = 9508101,
        SpreadCost = 9508131
    }

    public enum tblOnLPHdpeSurfaceArctic
    {
        InnerDiameterText = 9507831,
        InnerDiameterSize = 9507861,
        SpreadCost = 9507891
    }

    public enum tblOnLPHdpeSurfaceDesert
    {
        InnerDiameterText = 9507711,
        InnerDiameterSize = 9507741,
        SpreadCost = 9507771
    }

    public enum tblOnLPHdpeSurfaceGrass
    {
        InnerDiameterText = 9507681,
        InnerDiameterSize = 9507711,
        SpreadCost = 9507741
    }

    public enum tblOnLPHdpeSurfaceJungle
    {
        InnerDiameterText = 9507771,
        InnerDiameterSize = 9507801,
        SpreadCost = 9507831
    }

    public enum tblOnLPHdpeSurfaceMount
    {
        InnerDiameterText = 9507801,
        InnerDiameterSize = 9507831,
        SpreadCost = 9507861
    }

    public enum tblOnLPHdpeSurfaceSwamp
    {
        InnerDiameterText = 9507741,
        InnerDiameterSize = 9507771,
        SpreadCost = 9507801
    }

    public enum tblOnLPHdpeSurfaceUrban
    {
        InnerDiameterText = 9507861,
        InnerDiameterSize = 9507891,
        SpreadCost = 9507921
    }

    /// <summary>
    /// Two members 30 apart.
    /// </summary>
    public enum tblPLABJet
    {
        PLAB_PipeDiameter = 37801,
        PLAB_JetRate = 37831
    }

    /// <summary>
    /// Four members stepping by 30 from 37501 to 37591.
    /// </summary>
    public enum tblPLABPigPumpFlushChem
    {
        PLAB_PipeDiameter = 37501,
        PLAB_PigRate = 37531,
        PLAB_FlushRate = 37561,
        PLAB_ChemRate = 37591
    }

    /// <summary>
    /// Offsets from Manhours are 5, 15, 25, 35, 40, 45, 50, 55. tblPFSchedule uses the same offsets
    /// from 504200, so each member here equals its tblPFSchedule namesake + 300.
    /// </summary>
    public enum tblPLOnBoostSchedule
    {
        Manhours = 504500,
        DesignLag = 504505,
        DesignDur = 504515,
        ProcurementLag = 504525,
        ProcurementDur = 504535,
        PrefabricationLag = 504540,
        PrefabricationDur = 504545,
        ConstructionLag = 504550,
        ConstructionDur = 504555
    }

    /// <summary>
    /// The seven PLOn terrain enums step by 100 in the pipeline terrain order: Grass 25100201,
    /// Desert 25100301, Swamp 25100401, Jungle 25100501, Mount 25100601, Arctic 25100701, Urban
    /// 25100801. PLOn_ConstrFactor is always the diameter value + 30.
    /// </summary>
    public enum tblPLOnConstrTerrArctic
    {
        PLOn_Diameter = 25100701,
        PLOn_ConstrFactor = 25100731
    }

    public enum tblPLOnConstrTerrDesert
    {
        PLOn_Diameter = 25100301,
        PLOn_ConstrFactor = 25100331
    }

    public enum tblPLOnConstrTerrGrass
    {
        PLOn_Diameter = 25100201,
        PLOn_ConstrFactor = 25100231
    }

    public enum tblPLOnConstrTerrJungle
    {
        PLOn_Diameter = 25100501,
        PLOn_ConstrFactor = 25100531
    }

    public enum tblPLOnConstrTerrMount
    {
        PLOn_Diameter = 25100601,
        PLOn_ConstrFactor = 25100631
    }

    public enum tblPLOnConstrTerrSwamp
    {
        PLOn_Diameter = 25100401,
        PLOn_ConstrFactor = 25100431
    }

    public enum tblPLOnConstrTerrUrban
    {
        PLOn_Diameter = 25100801,
        PLOn_ConstrFactor = 25100831
    }

    /// <summary>
    /// Grp construction enums have text, size and factor members, each 30 above the one before.
    /// </summary>
    public enum tblPLOnGrpConstrTerrArctic
    {
        InnerDiameterText = 25100864,
        InnerDiameterSize = 25100894,
        PLOn_ConstrFactor = 25100924
    }

    public enum tblPLOnGrpConstrTerrDesert
    {
        InnerDiameterText = 25100824,
        InnerDiameterSize = 25100854,
        PLOn_ConstrFactor = 25100884
    }

    public enum tblPLOnGrpConstrTerrGrass
    {
        InnerDiameterText = 25100814,
        InnerDiameterSize = 25100844,
        PLOn_ConstrFactor = 25100874
    }

    public enum tblPLOnGrpConstrTerrJungle
    {
        InnerDiameterText = 25100844,
        InnerDiameterSize = 25100874,
        PLOn_ConstrFactor = 25100904
    }

    public enum tblPLOnGrpConstrTerrMount
    {
        InnerDiameterText = 25100854,
        InnerDiameterSize = 25100884,
        PLOn_ConstrFactor = 25100914
    }

    public enum tblPLOnGrpConstrTerrSwamp
    {
        InnerDiameterText = 25100834,
        InnerDiameterSize = 25100864,
        PLOn_ConstrFactor = 25100894
    }

    public enum tblPLOnGrpConstrTerrUrban
    {
        InnerDiameterText = 25100874,
        InnerDiameterSize = 25100904,
        PLOn_ConstrFactor = 25100934
    }

    /// <summary>
    /// HDPE construction enums use the same three names stepping by 30, starting from values that
    /// do not end in a round digit pattern, for example 25100892.
    /// </summary>
    public enum tblPLOnHdpeConstrTerrArctic
    {
        InnerDiameterText = 25100892,
        InnerDiameterSize = 25100922,
        PLOn_ConstrFactor = 25100952
    }

    public enum tblPLOnHdpeConstrTerrDesert
    {
        InnerDiameterText = 25100880,
        InnerDiameterSize = 25100910,
        PLOn_ConstrFactor = 25100940
    }

    public enum tblPLOnHdpeConstrTerrGrass
    {
        InnerDiameterText = 25100877,
        InnerDiameterSize = 25100907,
        PLOn_ConstrFactor = 25100937
    }

    public enum tblPLOnHdpeConstrTerrJungle
    {
        InnerDiameterText = 25100886,
        InnerDiameterSize = 25100916,
        PLOn_ConstrFactor = 25100946
    }

    public enum tblPLOnHdpeConstrTerrMount
    {
        InnerDiameterText = 25100889,
        InnerDiameterSize = 25100919,
        PLOn_ConstrFactor = 25100949
    }

    public enum tblPLOnHdpeConstrTerrSwamp
    {
        InnerDiameterText = 25100883,
        InnerDiameterSize = 25100913,
        PLOn_ConstrFactor = 25100943
    }

    public enum tblPLOnHdpeConstrTerrUrban
    {
        InnerDiameterText = 25100895,
        InnerDiameterSize = 25100925,
        PLOn_ConstrFactor = 25100955
    }

    /// <summary>
    /// Four base members stepping by 100. The alias block reuses two of them (AreaFrom_m2,
    /// Power_kW) and adds two new ids, 102149 and 102150. PLOnSafeWeight and PLOnSafeArea get no
    /// alias.
    /// </summary>
    public enum tblPLOnStationSafety
    {
        PLOnSafeRelatedArea = 658730,
        PLOnSafeWeight = 658830,
        PLOnSafeArea = 658930,
        PLOnSafePower = 659030,
        // The same ids under the names that other callers use; new ids where no member matches.
        AddWorstCasePerKm2 = 102149,
        AreaFrom_m2 = PLOnSafeRelatedArea,
        MultiplierUpperLimit_m2 = 102150,
        Power_kW = PLOnSafePower,
    }

    /// <summary>
    /// Eleven members stepping by 30, so the last is 25220604 + 10 × 30 = 25220904. Weight and area
    /// alternate after the diameter member.
    /// </summary>
    public enum tblPLOnStationSkid
    {
        PLOnDiam = 25220604,
        PLOnReducerWeight = 25220634,
        PLOnReducerArea = 25220664,
        PLOnSectioningWeight = 25220694,
        PLOnSectioningArea = 25220724,
        PLOnMeteringWeight = 25220754,
        PLOnMeteringArea = 25220784,
        PLOnPigLauncherWeight = 25220814,
        PLOnPigLauncherArea = 25220844,
        PLOnPigReceiverWeight = 25220874,
        PLOnPigReceiverArea = 25220904
    }

    /// <summary>
    /// Four base members stepping by 30; every alias below reuses one of them, so no new ids are
    /// added here.
    /// </summary>
    public enum tblRtfOnAirSeparationUnitSize
    {
        RtfOn_AirSepUnitCapacity = 30103434,
        RtfOn_AirSepUnitWeight = 30103464,
        RtfOn_AirSepUnitArea = 30103494,
        RtfOn_AirSepUnitPower = 30103524,
        // The same ids under the names that other callers use; new ids where no member matches.
        RequiredAirPowerkW = RtfOn_AirSepUnitPower,
        RtfOnAirSeparationUnitSizeMaximumMMscfd = RtfOn_AirSepUnitCapacity,
        Weight_lb = RtfOn_AirSepUnitWeight,
        Width_ft = RtfOn_AirSepUnitArea,
    }

    /// <summary>
    /// Five members stepping by 30. The four percent aliases cover C1 to C4 only; RtfOnCompostionMW
    /// keeps its spelling and has no alias.
    /// </summary>
    public enum tblRtfOnComposition
    {
        RtfOnCompostionMW = 30100731,
        RtfOnCompositionC1 = 30100761,
        RtfOnCompositionC2 = 30100791,
        RtfOnCompositionC3 = 30100821,
        RtfOnCompositionC4 = 30100851,
        // The same ids under the names that other callers use; new ids where no member matches.
        CompositionC1Percent = RtfOnCompositionC1,
        CompositionC2Percent = RtfOnCompositionC2,
        CompositionC3Percent = RtfOnCompositionC3,
        CompositionC4Percent = RtfOnCompositionC4,
    }

    /// <summary>
    /// The five design-management enums each hold a driver, a design rate and a management rate 30
    /// apart. By value they run Eqp 30117931, Arms 30118031, Storage 30118131, Tankage 30118231,
    /// Civils 30118331, 100 apart.
    /// </summary>
    public enum tblRtfOnDesignMgmtArms
    {
        RtfOnDesLoadArms = 30118031,
        RtfOnDesArmsDesRate = 30118061,
        RtfOnDesArmsMgmtRate = 30118091
    }

    public enum tblRtfOnDesignMgmtCivils
    {
        RtfOnDesCivils = 30118331,
        RtfOnDesCivilsDesRate = 30118361,
        RtfOnDesCivilsMgmtRate = 30118391
    }

    public enum tblRtfOnDesignMgmtEqp
    {
        RtfOnDesEqBulkWt = 30117931,
        RtfOnDesEqBulkWtDesRate = 30117961,
        RtfOnDesEqBulkWtMgmtRate = 30117991
    }

    public enum tblRtfOnDesignMgmtStorage
    {
        RtfOnDesTankVol = 30118131,
        RtfOnDesTankVolDesRate = 30118161,
        RtfOnDesTankVolMgmtRate = 30118191
    }

    public enum tblRtfOnDesignMgmtTankage
    {
        RtfOnDesTankVol = 30118231,
        RtfOnDesTankVolDesRate = 30118261,
        RtfOnDesTankVolMgmtRate = 30118291
    }

    /// <summary>
    /// The seven Rtf construction enums keep the shared terrain order by value: Grass 30119831,
    /// Desert 30119931, Swamp 30120031, Jungle 30120131, Mount 30120231, Arctic 30120331, Urban
    /// 30120431. The lay-rate member is always the diameter member + 30.
    /// </summary>
    public enum tblRtfOnConstrTerrArctic
    {
        RtfOn_LngFlowlineDiameter = 30120331,
        RtfOn_LngFlowlineLayRate = 30120361
    }

    public enum tblRtfOnConstrTerrDesert
    {
        RtfOn_LngFlowlineDiameter = 30119931,
        RtfOn_LngFlowlineLayRate = 30119961
    }

    public enum tblRtfOnConstrTerrGrass
    {
        RtfOn_LngFlowlineDiameter = 30119831,
        RtfOn_LngFlowlineLayRate = 30119861
    }

    public enum tblRtfOnConstrTerrJungle
    {
        RtfOn_LngFlowlineDiameter = 30120131,
        RtfOn_LngFlowlineLayRate = 30120161
    }

    public enum tblRtfOnConstrTerrMount
    {
        RtfOn_LngFlowlineDiameter = 30120231,
        RtfOn_LngFlowlineLayRate = 30120261
    }

    public enum tblRtfOnConstrTerrSwamp
    {
        RtfOn_LngFlowlineDiameter = 30120031,
        RtfOn_LngFlowlineLayRate = 30120061
    }

    public enum tblRtfOnConstrTerrUrban
    {
        RtfOn_LngFlowlineDiameter = 30120431,
        RtfOn_LngFlowlineLayRate = 30120461
    }

    public enum tblPLSchedule
    {
        /// <summary>
        /// Offsets from InstallTime are 5, 15, 25, 35, 45, alternating lag and duration.
        /// tblPCSchedule holds the same six values.
        /// </summary>
        InstallTime = 503200,
        DesignLag = 503205,
        DesignDur = 503215,
        MaterialsLag = 503225,
        MaterialsDur = 503235,
        InstallLag = 503245,
        // The same ids under the names that other callers use; new ids where no member matches.
        PLNbrDaysConstructionXLayVersusInstallWT = 102151,
        PLScheduleDurationofDetailedDesignPhase = DesignDur,
        PLScheduleDurationofMaterialsPhase = MaterialsDur,
        PLScheduleLagOfConstruction = InstallLag,
        PLScheduleLagOfDetailedDesign = DesignLag,
        PLScheduleLagOfMaterials = MaterialsLag,
        PLScheduleLinkStartToFinish = 102152,
        PLSchedulePhase = 102153,
        PLSchedulePhaseActivity = 102154,
        PLScheduleStartsAfterPhase = 102155,
    }

    /// <summary>
    /// tblPLOnScheduleLinks, tblPLScheduleLink, tblPCScheduleLink and tblPFScheduleLinks hold the
    /// same three values, so an int read through any one of them casts to the matching member of
    /// the others.
    /// </summary>
    public enum tblPLOnScheduleLinks
    {
        Activity = 503000,
        ActivityLinkedTo = 503010,
        LinkedToStart = 503020
    }

    public enum tblPLScheduleLink
    {
        Activity = 503000,
        ActivityLinkedTo = 503010,
        LinkedToStart = 503020
    }

    /// <summary>
    /// Same names and values as the first six members of tblPLSchedule, but without its aliases or
    /// the new 102151 to 102155 ids.
    /// </summary>
    public enum tblPCSchedule
    {
        InstallTime = 503200,
        DesignLag = 503205,
        DesignDur = 503215,
        MaterialsLag = 503225,
        MaterialsDur = 503235,
        InstallLag = 503245
    }

    public enum tblPCScheduleLink
    {
        Activity = 503000,
        ActivityLinkedTo = 503010,
        LinkedToStart = 503020
    }

    /// <summary>
    /// Same offset pattern as tblPLOnBoostSchedule, 300 lower throughout.
    /// </summary>
    public enum tblPFSchedule
    {
        Manhours = 504200,
        DesignLag = 504205,
        DesignDur = 504215,
        ProcurementLag = 504225,
        ProcurementDur = 504235,
        PrefabricationLag = 504240,
        PrefabricationDur = 504245,
        ConstructionLag = 504250,
        ConstructionDur = 504255
    }

    public enum tblPFScheduleLinks
    {
        Activity = 503000,
        ActivityLinkedTo = 503010,
        LinkedToStart = 503020
    }

    /// <summary>
    /// The six PF mass enums interleave by value like the cost ones: station DCS 23101131, manifold
    /// DCS 23101231, station CCS 23101331, manifold CCS 23101431, station BLC 23101531, manifold
    /// BLC 23101631. Each one adds four new ids of its own, 102125 to 102128 here, with no alias
    /// reusing a base member.
    /// </summary>
    public enum tblPFManifoldMassBLC
    {
        PFConBLCOilFlow = 23101631,
        PFConBLCGasFlow = 23101661,
        PFConBLCMass = 23101691,
        // The same ids under the names that other callers use; new ids where no member matches.
        BasicResidual_kg = 102125,
        GasStationMass_kg = 102126,
        MassAdjustementPerWell_kgWL = 102127,
        OilStationMass_kg = 102128,
    }

    /// <summary>
    /// New ids 102129 to 102132, continuing from the manifold BLC block.
    /// </summary>
    public enum tblPFManifoldMassCCS
    {
        PFConCCSOilFlow = 23101431,
        PFConCCSGasFlow = 23101461,
        PFConCCSMass = 23101491,
        // The same ids under the names that other callers use; new ids where no member matches.
        BasicResidual_kg = 102129,
        GasStationMass_kg = 102130,
        MassAdjustementPerWell_kgWL = 102131,
        OilStationMass_kg = 102132,
    }

    /// <summary>
    /// New ids 102133 to 102136.
    /// </summary>
    public enum tblPFManifoldMassDCS
    {
        PFConDCSOilFlow = 23101231,
        PFConDCSGasFlow = 23101261,
        PFConDCSMass = 23101291,
        // The same ids under the names that other callers use; new ids where no member matches.
        BasicResidual_kg = 102133,
        GasStationMass_kg = 102134,
        MassAdjustementPerWell_kgWL = 102135,
        OilStationMass_kg = 102136,
    }

    /// <summary>
    /// New ids 102137 to 102140; the four alias names match the manifold enums but each enum's
    /// values are distinct.
    /// </summary>
    public enum tblPFProdStationMassBLC
    {
        PFConBLCOilFlow = 23101531,
        PFConBLCGasFlow = 23101561,
        PFConBLCMass = 23101591,
        // The same ids under the names that other callers use; new ids where no member matches.
        BasicResidual_kg = 102137,
        GasStationMass_kg = 102138,
        MassAdjustementPerWell_kgWL = 102139,
        OilStationMass_kg = 102140,
    }

    /// <summary>
    /// New ids 102141 to 102144.
    /// </summary>
    public enum tblPFProdStationMassCCS
    {
        PFConCCSOilFlow = 23101331,
        PFConCCSGasFlow = 23101361,
        PFConCCSMass = 23101391,
        // The same ids under the names that other callers use; new ids where no member matches.
        BasicResidual_kg = 102141,
        GasStationMass_kg = 102142,
        MassAdjustementPerWell_kgWL = 102143,
        OilStationMass_kg = 102144,
    }

    /// <summary>
    /// New ids 102145 to 102148, the last block of the PF mass run.
    /// </summary>
    public enum tblPFProdStationMassDCS
    {
        PFConDCSOilFlow = 23101131,
        PFConDCSGasFlow = 23101161,
        PFConDCSMass = 23101191,
        // The same ids under the names that other callers use; new ids where no member matches.
        BasicResidual_kg = 102145,
        GasStationMass_kg = 102146,
        MassAdjustementPerWell_kgWL = 102147,
        OilStationMass_kg = 102148,
    }

    /// <summary>
    /// The three PF design-management enums step by 100 by value: Eqp 23102331, Tank 23102431,
    /// Civils 23102531. Inside each, members are 30 apart.
    /// </summary>
    public enum tblPFDesignMgmtCivils
    {
        PFDesCivils = 23102531,
        PFDesCivilsDesRate = 23102561,
        PFDesCivilsMgmtRate = 23102591
    }

    public enum tblPFDesignMgmtEqp
    {
        PFDesEqBulkWt = 23102331,
        PFDesEqBulkWtDesRate = 23102361,
        PFDesEqBulkWtMgmtRate = 23102391
    }

    public enum tblPFDesignMgmtTank
    {
        PFDesTankVol = 23102431,
        PFDesTankVolDesRate = 23102461,
        PFDesTankVolMgmtRate = 23102491
    }

    /// <summary>
    /// The offshore drilling curves: the curve's point (measured depth in metres, or well number for
    /// the learning curves) and one column of days (or learning factors) per curve, named as
    /// DrillingCurveType names the curves.
    /// </summary>
    public enum tblDrillingCurves
    {
        /// <summary>
        /// Only Point has an explicit value; every later member takes the previous value + 1, so
        /// Exploration is 33300002 and SemiSubJackUpLearning is 33300016. Inserting or reordering a
        /// member shifts the value of every member after it.
        /// </summary>
        Point = 33300001,
        Exploration,
        PlatformVerticalDrilling,
        PlatformVerticalCompletion,
        PlatformDeviatedDrilling,
        PlatformDeviatedCompletion,
        JackUpVerticalDrilling,
        JackUpVerticalCompletion,
        JackUpDeviatedDrilling,
        JackUpDeviatedCompletion,
        SemiSubVerticalDrilling,
        SemiSubVerticalCompletion,
        SemiSubDeviatedDrilling,
        SemiSubDeviatedCompletion,
        /// <summary>
        /// The learning columns come last at 33300015 and 33300016, directly after the fourteen
        /// depth-curve values, so adding a depth curve before them moves both learning ids.
        /// </summary>
        PlatformLearning,
        SemiSubJackUpLearning
    }
}
