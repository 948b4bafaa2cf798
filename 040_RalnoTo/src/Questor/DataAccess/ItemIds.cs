namespace RalnoTo.Questor.DataAccess
{
    // Data item ids under the holder names that some callers use (other versions of the generated id
    // files). Written from the callers: each member is a DataItem; members the DataItem enumeration
    // holds point at it, the others take running numbers after the table ids, and the data files
    // (040_RalnoTo/data) store their rows under the same numbers.
    public static class TechDb
    {
        public const DataItem TransportDistanceRegional = (DataItem)101001;
        public const DataItem DrillingRigCapabilities_JackUps = (DataItem)101002;
        public const DataItem DrillingRigCapabilities_SemisDrillships = (DataItem)101003;
        public const DataItem hp_oil = (DataItem)101004;
        public const DataItem hp_gas = (DataItem)101005;
    }
    public static class DataBase
    {
        public const DataItem MaterialSteelcsGBS = (DataItem)101006;
        public const DataItem MaterialSteelcs = (DataItem)101007;
    }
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
    public static class TechnicalGlobalGlobalGlobalNumberValues
    {
        public const DataItem OilDesignPressureBarg = (DataItem)101011;
        public const DataItem GasDesignPressureBarg = (DataItem)101012;
    }
    public static class TechnicalOnshoreGlobalOilProcessingNumberValues
    {
        public const DataItem WaterInletTempC = (DataItem)101013;
    }
    public static class QuestorCostData
    {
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
        public static class Tech
        {
            public const DataItem W_Emer_power_area_size_Rough_order_of_magnitude_typical_sizes_for_diesel_generator_sets = (DataItem)101027;
            public const DataItem W_Emer_power_area_size_power_power = (DataItem)101028;
            public const DataItem W_Emer_power_area_size_Plot_plan_area_Plot_plan_area_m2 = (DataItem)101029;
            public const DataItem W_Emer_power_area_size_Weight_te_Weight_te = (DataItem)101030;
        }
    }
    public static class GlobalDataItem
    {
        public const DataItem SchFixed = (DataItem)101031;
        public const DataItem FinistToStartBoolean = (DataItem)101032;
        public const DataItem ActTextName = (DataItem)101033;
    }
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
        public static class Kdet
        {
            public const DataItem MaxFlowlineLengthBeforeManifolding = (DataItem)101070;
        }
    }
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
    public static class Comm25GlobalData
    {
        public static class DataItem
        {
            public const RalnoTo.Questor.DataAccess.DataItem StdDen30 = RalnoTo.Questor.DataAccess.DataItem.StdDen30;
            public const RalnoTo.Questor.DataAccess.DataItem FlwStr = RalnoTo.Questor.DataAccess.DataItem.FlwStr;
            public const RalnoTo.Questor.DataAccess.DataItem SCFingerSpacing = RalnoTo.Questor.DataAccess.DataItem.SCFingerSpacing;
            public const RalnoTo.Questor.DataAccess.DataItem SCMinFingersNO = RalnoTo.Questor.DataAccess.DataItem.SCMinFingersNO;
            public const RalnoTo.Questor.DataAccess.DataItem SCSpareCapacity = RalnoTo.Questor.DataAccess.DataItem.SCSpareCapacity;
            public const RalnoTo.Questor.DataAccess.DataItem FingerMaxLength = RalnoTo.Questor.DataAccess.DataItem.FingerMaxLength;
            public const RalnoTo.Questor.DataAccess.DataItem MetricFactor = RalnoTo.Questor.DataAccess.DataItem.MetricFactor;
        }
    }
    public static class Comm25OnshoreData
    {
        public static class DataItem
        {
            public const RalnoTo.Questor.DataAccess.DataItem SCPipingB311 = RalnoTo.Questor.DataAccess.DataItem.SCPipingB311;
            public const RalnoTo.Questor.DataAccess.DataItem SCElectricalB311 = RalnoTo.Questor.DataAccess.DataItem.SCElectricalB311;
            public const RalnoTo.Questor.DataAccess.DataItem SCInstrumentsB311 = RalnoTo.Questor.DataAccess.DataItem.SCInstrumentsB311;
            public const RalnoTo.Questor.DataAccess.DataItem SCOthersB311 = RalnoTo.Questor.DataAccess.DataItem.SCOthersB311;
            public const RalnoTo.Questor.DataAccess.DataItem SCSteelworkB311 = RalnoTo.Questor.DataAccess.DataItem.SCSteelworkB311;
            public const RalnoTo.Questor.DataAccess.DataItem SCCSCostperTM_B311B = RalnoTo.Questor.DataAccess.DataItem.SCCSCostperTM_B311B;
            public const RalnoTo.Questor.DataAccess.DataItem SCSSCostperTM_B311B = RalnoTo.Questor.DataAccess.DataItem.SCSSCostperTM_B311B;
            public const RalnoTo.Questor.DataAccess.DataItem SCCRACostperTM_B311B = RalnoTo.Questor.DataAccess.DataItem.SCCRACostperTM_B311B;
            public const RalnoTo.Questor.DataAccess.DataItem SCL80CostperTM_B311B = RalnoTo.Questor.DataAccess.DataItem.SCL80CostperTM_B311B;
            public const RalnoTo.Questor.DataAccess.DataItem SCSteelworkB312 = RalnoTo.Questor.DataAccess.DataItem.SCSteelworkB312;
            public const RalnoTo.Questor.DataAccess.DataItem SCPipingB312 = RalnoTo.Questor.DataAccess.DataItem.SCPipingB312;
            public const RalnoTo.Questor.DataAccess.DataItem SCAlloyCostB312 = RalnoTo.Questor.DataAccess.DataItem.SCAlloyCostB312;
            public const RalnoTo.Questor.DataAccess.DataItem SCL80PipingB312 = RalnoTo.Questor.DataAccess.DataItem.SCL80PipingB312;
            public const RalnoTo.Questor.DataAccess.DataItem SCElectricalB312 = RalnoTo.Questor.DataAccess.DataItem.SCElectricalB312;
            public const RalnoTo.Questor.DataAccess.DataItem SCInstrumentsB312 = RalnoTo.Questor.DataAccess.DataItem.SCInstrumentsB312;
            public const RalnoTo.Questor.DataAccess.DataItem SCOthersB312 = RalnoTo.Questor.DataAccess.DataItem.SCOthersB312;
            public const RalnoTo.Questor.DataAccess.DataItem SCCivilsB312_rec_sections = RalnoTo.Questor.DataAccess.DataItem.SCCivilsB312_rec_sections;
            public const RalnoTo.Questor.DataAccess.DataItem SCCivilsConstP313 = RalnoTo.Questor.DataAccess.DataItem.SCCivilsConstP313;
            public const RalnoTo.Questor.DataAccess.DataItem SCMhrCivilsP313_Checked = RalnoTo.Questor.DataAccess.DataItem.SCMhrCivilsP313_Checked;
            public const RalnoTo.Questor.DataAccess.DataItem SCEqConstP313 = RalnoTo.Questor.DataAccess.DataItem.SCEqConstP313;
            public const RalnoTo.Questor.DataAccess.DataItem SCMhrMGP313_Checked = RalnoTo.Questor.DataAccess.DataItem.SCMhrMGP313_Checked;
            public const RalnoTo.Questor.DataAccess.DataItem SCStructuralConstP313 = RalnoTo.Questor.DataAccess.DataItem.SCStructuralConstP313;
            public const RalnoTo.Questor.DataAccess.DataItem SCPipConstP313 = RalnoTo.Questor.DataAccess.DataItem.SCPipConstP313;
            public const RalnoTo.Questor.DataAccess.DataItem SCMhrPipingP313_Checked = RalnoTo.Questor.DataAccess.DataItem.SCMhrPipingP313_Checked;
            public const RalnoTo.Questor.DataAccess.DataItem SCElecConst_3P313 = RalnoTo.Questor.DataAccess.DataItem.SCElecConst_3P313;
            public const RalnoTo.Questor.DataAccess.DataItem SCMhrElecP313_Checked = RalnoTo.Questor.DataAccess.DataItem.SCMhrElecP313_Checked;
            public const RalnoTo.Questor.DataAccess.DataItem SCMiscInstrConst1P313 = RalnoTo.Questor.DataAccess.DataItem.SCMiscInstrConst1P313;
            public const RalnoTo.Questor.DataAccess.DataItem SCMhrInstrP313_Checked = RalnoTo.Questor.DataAccess.DataItem.SCMhrInstrP313_Checked;
            public const RalnoTo.Questor.DataAccess.DataItem SCMiscOthrConst1P313 = RalnoTo.Questor.DataAccess.DataItem.SCMiscOthrConst1P313;
            public const RalnoTo.Questor.DataAccess.DataItem SCMhrOthrsP313_Checked = RalnoTo.Questor.DataAccess.DataItem.SCMhrOthrsP313_Checked;
            public const RalnoTo.Questor.DataAccess.DataItem LFGeneralF313 = RalnoTo.Questor.DataAccess.DataItem.LFGeneralF313;
            public const RalnoTo.Questor.DataAccess.DataItem LFPermanentSwampF313 = RalnoTo.Questor.DataAccess.DataItem.LFPermanentSwampF313;
            public const RalnoTo.Questor.DataAccess.DataItem LFShallowWaterF313 = RalnoTo.Questor.DataAccess.DataItem.LFShallowWaterF313;
            public const RalnoTo.Questor.DataAccess.DataItem LFFloodableMarshF313 = RalnoTo.Questor.DataAccess.DataItem.LFFloodableMarshF313;
            public const RalnoTo.Questor.DataAccess.DataItem LFDeepWaterF313 = RalnoTo.Questor.DataAccess.DataItem.LFDeepWaterF313;
            public const RalnoTo.Questor.DataAccess.DataItem LFSwampF313 = RalnoTo.Questor.DataAccess.DataItem.LFSwampF313;
            public const RalnoTo.Questor.DataAccess.DataItem LFTrivialF313 = RalnoTo.Questor.DataAccess.DataItem.LFTrivialF313;
            public const RalnoTo.Questor.DataAccess.DataItem MHFGeneralP313 = RalnoTo.Questor.DataAccess.DataItem.MHFGeneralP313;
            public const RalnoTo.Questor.DataAccess.DataItem MHFPermanneSwampP313 = RalnoTo.Questor.DataAccess.DataItem.MHFPermanneSwampP313;
            public const RalnoTo.Questor.DataAccess.DataItem MHFShallowWaterP313 = RalnoTo.Questor.DataAccess.DataItem.MHFShallowWaterP313;
            public const RalnoTo.Questor.DataAccess.DataItem MHFFloodableMarshP313 = RalnoTo.Questor.DataAccess.DataItem.MHFFloodableMarshP313;
            public const RalnoTo.Questor.DataAccess.DataItem MHFDeepWaterP313 = RalnoTo.Questor.DataAccess.DataItem.MHFDeepWaterP313;
            public const RalnoTo.Questor.DataAccess.DataItem MHFswampP313 = RalnoTo.Questor.DataAccess.DataItem.MHFswampP313;
            public const RalnoTo.Questor.DataAccess.DataItem MHFTrivialP313 = RalnoTo.Questor.DataAccess.DataItem.MHFTrivialP313;
        }
    }
}
