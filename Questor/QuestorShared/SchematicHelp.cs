/*
 * Holds relative paths to the help pages opened from the application's screens, grouped by
 * component or feature. Most groups have an inputs page, a costs page and an about or description
 * page. Every path begins with .\ , so what it points at depends on the base a caller resolves it
 * against. Private folder prefixes are joined to page names so that several pages share one folder
 * string. The public members are partly const fields, whose text is copied into each calling
 * assembly when it is compiled, and partly static readonly fields, which callers read when they
 * run.
 */
using System.Diagnostics.CodeAnalysis;

#nullable disable
namespace RalnoTo.Questor.QuestorShared
{
    /// <summary>
    /// Class SchematicHelp. This class contains a list of help document links used throughout the code.
    /// </summary>
    [SuppressMessage("ReSharper", "MemberCanBePrivate.Global")]
    [SuppressMessage("ReSharper", "UnusedMember.Global")]
    public static class SchematicHelp
    {
        /// <summary>
        /// The private prefixes end with a separator, so a subfolder or page name can be appended
        /// with plain string concatenation.
        /// </summary>
        private const string OffshoreComponentPath = ".\\QUESTOR_Offshore\\Offshore_Components\\";
        private const string OffshoreDecommPath = ".\\QUESTOR_Offshore\\Modelling_an_Offshore_Field\\Decommissioning\\";
        private const string OnshoreComponentPath = ".\\QUESTOR_Onshore\\Onshore_Components\\";
        private const string OnshoreDecommPath = ".\\QUESTOR_Onshore\\Modelling_an_Onshore_Field\\Decommissioning\\";
        /// <summary>
        /// Decommissioning pages for the regasification terminal have a prefix of their own,
        /// separate from the onshore decommissioning prefix.
        /// </summary>
        private const string LngRegasOnshoreDecommPath = ".\\QUESTOR_LNG\\REgasification_projects\\Decommissioning\\";

        // WIND
        private const string OffshoreWindFarmRoot = OffshoreComponentPath + "Offshore_Wind_Farm\\";
        /// <summary>
        /// A const built from other consts is folded into one literal when it is compiled. If a
        /// prefix changes, a calling assembly keeps the old text until it is rebuilt.
        /// </summary>
        public const string OffshoreWindFarmInputs = OffshoreWindFarmRoot + "Offshore_Wind_Farm_Primary_Inputs.htm";
        public const string OffshoreWindFarmEquipmentCosts = OffshoreWindFarmRoot + "Offshore_Wind_Farm_Equipment_Costs.htm";
        public const string OffshoreWindFarmDescription = OffshoreWindFarmRoot + "Offshore_Wind_Farm_About.htm";
        /// <summary>
        /// Page names in this folder repeat the component name before the topic, so this one is
        /// Offshore_Wind_Farm_Power_Curve.htm inside Offshore_Wind_Farm\ under the offshore
        /// component prefix.
        /// </summary>
        public const string OffshoreWindFarm_PowerCurve = OffshoreWindFarmRoot + "Offshore_Wind_Farm_Power_Curve.htm";

        //RTF
        public const string RtfOnshoreInputs = ".\\QUESTOR_LNG\\Regasification_Onshore\\RTF_-_Primary_Inputs.htm";
        /// <summary>
        /// These pages are written out in full, so they do not change when a private prefix
        /// changes.
        /// </summary>
        public const string RtfOnshoreCostEstimate = ".\\QUESTOR_LNG\\Regasification_Onshore\\RTF_-_Equipment_Costs.htm";
        public const string RtfOnshoreDescription = ".\\QUESTOR_LNG\\Regasification_Onshore\\About_Regasification_Terminal_Facilities.htm";
        // ******** FDS **************

        public const string OffshoreFieldDevelopmentSchematic = ".\\QUESTOR_Offshore\\Modelling_an_Offshore_Field\\Component_Data\\Field_Development_Schematic.htm"; 

        // Onshore FDS
        public const string OnshoreFieldDevelopmentSchematic = ".\\QUESTOR_Onshore\\Modelling_an_Onshore_Field\\Component_Data\\Onshore_Capital_Cost_Estimation_-_FDS.htm";

        // ******** IPP **************

        public const string OffshoreInvestmentAndProfile = ".\\QUESTOR_Offshore\\Modelling_an_Offshore_Field\\IPP\\30_1_Investment_and_Production_Profile.htm";
        /// <summary>
        /// Paired offshore and onshore pages sit in parallel folders but have different file names,
        /// so one cannot be derived from the other by swapping the root folder.
        /// </summary>
        public const string OnshoreInvestmentAndProfile = ".\\QUESTOR_Onshore\\Modelling_an_Onshore_Field\\IPP\\Onshore_IPP_-_Investment_and_Production_Profile.htm";

        // ******** GHG **************

        public const string OffshoreGhgEmissionsReport = ".\\QUESTOR_Offshore\\Modelling_an_Offshore_Field\\GHG Emissions\\GHG_Emissions_About.htm";
        /// <summary>
        /// The GHG Emissions folder name contains a space, so a caller that turns this path into a
        /// URL has to escape it.
        /// </summary>
        public const string OnshoreGhgEmissionsReport = ".\\QUESTOR_Onshore\\Modelling_an_Onshore_Field\\GHG Emissions\\GHG_Emissions_About.htm";
 
        // ******** OPEX *************

        public const string OffshoreOpexIntroduction = ".\\QUESTOR_Offshore\\Modelling_an_Offshore_Field\\OPEX\\28_1_Introduction.htm";
        /// <summary>
        /// The offshore pages here keep numbered file names, while the onshore pages use named
        /// ones.
        /// </summary>
        public const string OnshoreOpexIntroduction = ".\\QUESTOR_Onshore\\Modelling_an_Onshore_Field\\OPEX\\Onshore_OPEX_-_About.htm";
        
        // ******** Scheduling *******

        // Capex Breakdown
        public const string OffshoreCapexBreakdownGraphs = ".\\QUESTOR_Offshore\\Modelling_an_Offshore_Field\\Scheduling\\29_3_Capex_Breakdown_Graphs.htm";
        /// <summary>
        /// Like its offshore partner, this sits in the Scheduling folder of its field type; only
        /// the file name differs in style.
        /// </summary>
        public const string OnshoreCapexBreakdownGraphs = ".\\QUESTOR_Onshore\\Modelling_an_Onshore_Field\\Scheduling\\Onshore_Scheduling_-_Capex_Breakdown.htm";

        // Capex Scheduling Window
        public const string OffshoreCapexSchedulingWindow = ".\\QUESTOR_Offshore\\Modelling_an_Offshore_Field\\Scheduling\\29_2_Capex_Scheduling_Window.htm";
        /// <summary>
        /// The scheduling window pair follows the same split as the breakdown graphs: numbered
        /// offshore file, named onshore file.
        /// </summary>
        public const string OnshoreCapexSchedulingWindow = ".\\QUESTOR_Onshore\\Modelling_an_Onshore_Field\\Scheduling\\Onshore_Scheduling_-_Scheduling_Window.htm";

        //
        // ********** OPTIONS *******
        //
        public const string GhostingOptionsDialog = ".\\Options\\Ghosting\\Ghosting_-_Drilling_options.htm";
        /// <summary>
        /// Options pages sit at the help root rather than under a field-type folder, so the same
        /// page serves every field type.
        /// </summary>
        public const string ProjectCostsDialog = ".\\Options\\Project_Costs\\Project_Costs_-_Options.htm";

        //
        // ******** LICENSING  ******
        //
        public const string LicenseNotFound = ".\\Licensing\\HTML\\Overview.htm";
        /// <summary>
        /// Both licensing pages sit in an HTML subfolder of the licensing folder.
        /// </summary>
        public const string NetworkLicenceManagement = ".\\Licensing\\HTML\\NetLicMan_-_About.htm";

        //
        // ******** TOOLS ******
        //
        public const string UnitEditorCreatingAndEditingACustomSet = ".\\Tools\\Unit_Editor\\5_2_Creating_and_Editing_a_Custom_Unit_Set.htm";
        /// <summary>
        /// These are verbatim strings, so a single backslash here means the same as the doubled
        /// backslashes in the other strings.
        /// </summary>
        public const string DBEditorIntroduction = @".\Tools\Database_Editor\32_1_Description.htm";
        public const string ProjectEditorUserInterface = @".\Tools\Project_Editor\33_1_Description.htm";

        //
        // ******** OFFSHORE COMPONENTS ********
        //
        public static readonly string OffshoreDrillingInputs = ".\\QUESTOR_Offshore\\Offshore_Components\\Offshore_Drilling\\16_2_User_Interface.htm";
        /// <summary>
        /// From here on the members are static readonly instead of const. They are set when the
        /// class is first used and read through the field, so a changed value reaches callers
        /// without rebuilding them.
        /// </summary>
        public static readonly string OffshoreDrillingEquipmentCosts = ".\\QUESTOR_Offshore\\Offshore_Components\\Offshore_Drilling\\16_6_Equipment_Costs.htm";
        public static readonly string OffshoreDrillingDescription = ".\\QUESTOR_Offshore\\Offshore_Components\\Offshore_Drilling\\16_1_Description.htm";

        // Offshore_Facilities
        public static readonly string GBSInputs = OffshoreComponentPath + "GBS\\9_3_Inputs.htm";
        /// <summary>
        /// The GBS, jacket and subsea groups use numbered page names joined to the offshore
        /// component prefix.
        /// </summary>
        public static readonly string GBSMaterialsCosts = OffshoreComponentPath + "GBS\\9_4_Materials_Costs.htm";
        public static readonly string GBSDescription = OffshoreComponentPath + "GBS\\9_1_Description.htm";

        public static readonly string JacketInputs = OffshoreComponentPath + "Jacket\\8_3_Inputs.htm";
        public static readonly string JacketMaterialsCosts = OffshoreComponentPath + "Jacket\\8_4_Materials_Costs.htm";
        public static readonly string JacketDescription = OffshoreComponentPath + "Jacket\\8_1_Description.htm";

        /// <summary>
        /// Decommissioning pages for a component live under the decommissioning prefix rather than
        /// under the component's own folder.
        /// </summary>
        public static readonly string JacketDecommissioning = OffshoreDecommPath + "Jacket\\Jacket_Decommissioning_Inputs.htm";
        public static readonly string JacketDecommissioningCostSheet = OffshoreDecommPath + "Jacket\\Jacket_Decommissioning_Cost_Sheet.htm";

        //
        // ******** TOPSIDES - OFFSHORE COMPONENTS AND DECOMMISSIONING ********
        //

        public static readonly string TopsideInputs = ".\\QUESTOR_Offshore\\Offshore_Components\\Topsides\\7_3_Primary_Inputs.htm";
        public static readonly string TopsideEquipmentCosts = ".\\QUESTOR_Offshore\\Offshore_Components\\Topsides\\7_20_Equipment_Costs.htm";
        public static readonly string TopsideDescription = ".\\QUESTOR_Offshore\\Offshore_Components\\Topsides\\7_1_Description.htm";

        /// <summary>
        /// Topsides decommissioning has more pages than any other component: one for the inputs,
        /// one for the cost sheet and one each for flushing and inerting, dismantling and removal,
        /// hazardous volumes and weights.
        /// </summary>
        public static readonly string TopsideDecommissioning = OffshoreDecommPath + "Topsides\\Topsides_Decommissioning.htm";
        public static readonly string TopsideDecommissioningCostSheet = OffshoreDecommPath + "Topsides\\Topsides_Decommissioning_Cost_Sheet.htm";
        public static readonly string TopsideDecommissioningFlushingInerting = OffshoreDecommPath + "Topsides\\Topsides_Decommissioning_Flushing_Inerting.htm";
        public static readonly string TopsideDecommissioningDismantleRemoval = OffshoreDecommPath + "Topsides\\Topsides_Decommissioning_Dismantle_Removal.htm";
        public static readonly string TopsideDecommissioningHazVolumes = OffshoreDecommPath + "Topsides\\Topsides_Decommissioning_Hazardous_Volumes.htm";
        public static readonly string TopsideDecommissioningWeights = OffshoreDecommPath + "Topsides\\Topsides_Decommissioning_Weights.htm";

        //
        // ******** PIPELINE ********
        //
        public static readonly string OffshorePipelineSizing = OffshoreComponentPath + "Offshore_Pipelines\\Offshore_Pipelines_Sizing.htm";
        /// <summary>
        /// Pipeline pages use named files in the Offshore_Pipelines folder, in the same sizing,
        /// materials costs and about pattern as the power cable group below.
        /// </summary>
        public static readonly string OffshorePipelineMaterialsCosts = OffshoreComponentPath + "Offshore_Pipelines\\Offshore_Pipelines_Materials_Costs.htm";
        public static readonly string OffshorePipelineDescription = OffshoreComponentPath + "Offshore_Pipelines\\Offshore_Pipelines_About.htm";

        /// <summary>
        /// Pipeline decommissioning sits in a Pipeline subfolder of the decommissioning prefix,
        /// next to the jacket and topsides subfolders.
        /// </summary>
        public static readonly string OffshorePipelineDecommissioning = OffshoreDecommPath + "Pipeline\\Pipeline_Decommissioning.htm";
        public static readonly string OffshorePipelineDecommissioningCostSheet = OffshoreDecommPath + "Pipeline\\Pipeline_Decommissioining_Cost_Sheet.htm";

        //
        // ******** POWER CABLE ********
        //
        public static readonly string OffshorePowerCableInputs = OffshoreComponentPath + "Offshore_Power_Cables/Offshore_Cables_Sizing.htm";
        public static readonly string OffshorePowerCableMaterialsCosts = OffshoreComponentPath + "Offshore_Power_Cables/Offshore_Cables_Materials_Costs.htm";
        public static readonly string OffshorePowerCableDescription = OffshoreComponentPath + "Offshore_Power_Cables/Offshore_Cables_About.htm";

        //
        // ******** SUBSEA ********
        //
        public static readonly string SubseaInputs = OffshoreComponentPath + "Subsea\\17_3_Inputs.htm";
        /// <summary>
        /// Subsea costs refer to equipment, where the GBS, jacket and pipeline groups above refer
        /// to materials.
        /// </summary>
        public static readonly string SubseaEquipmentCosts = OffshoreComponentPath + "Subsea\\17_9_Equipment_Costs.htm";
        public static readonly string SubseaDescription = OffshoreComponentPath + "Subsea\\17_1_Description.htm";
        /// <summary>
        /// Subsea has a fourth page, for its configuration, on top of the usual inputs, costs and
        /// description pages.
        /// </summary>
        public static readonly string SubseaConfiguration = OffshoreComponentPath + "Subsea\\17_8_Subsea_Configuration.htm";
        //
        // ******** LOADING  ********
        //
        public static readonly string OffshoreLoadingInputs = ".\\QUESTOR_Offshore\\Offshore_Components\\Offshore_loading\\15_3_Primary_Inputs.htm";
        /// <summary>
        /// The loading pages are full literals, so they are independent of the offshore component
        /// prefix even though they sit in the same folder tree.
        /// </summary>
        public static readonly string OffshoreLoadingEquipmentCosts = ".\\QUESTOR_Offshore\\Offshore_Components\\Offshore_loading\\15_5_Equipment_Costs.htm";
        public static readonly string OffshoreLoadingDescription = ".\\QUESTOR_Offshore\\Offshore_Components\\Offshore_loading\\15_1_Description.htm";

        // Vessels/Floating_Facilities
        public static readonly string BargeInputs = OffshoreComponentPath + "Barge\\Barge_Primary_Inputs.htm";
        /// <summary>
        /// The floating-facility groups share one naming pattern: the folder name followed by
        /// Primary_Inputs, then Equipment_Costs or Materials_Costs, then About.
        /// </summary>
        public static readonly string BargeEquipmentCosts = OffshoreComponentPath + "Barge\\Barge_Equipment_Costs.htm";
        public static readonly string BargeDescription = OffshoreComponentPath + "Barge\\Barge_About.htm";
        //-----------------------------------------------
        public static readonly string BridgeLinkInputs = OffshoreComponentPath + "Bridge_Links\\Bridge_Links_-_Inputs.htm";
        public static readonly string BridgeLinkEquipmentCosts = OffshoreComponentPath + "Bridge_Links\\Bridge_Links_-_Materials_Costs.htm";
        public static readonly string BridgeLinkDescription = OffshoreComponentPath + "Bridge_Links\\Bridge_Links_-_About.htm";
        //-----------------------------------------------
        public static readonly string SparBuoyInputs = OffshoreComponentPath + "Spar_Buoy\\Spar_Buoy_Primary_Inputs.htm";
        public static readonly string SparBuoyMaterialsCosts = OffshoreComponentPath + "Spar_Buoy\\Spar_Buoy_Materials_Costs.htm";
        public static readonly string SparBuoyDescription = OffshoreComponentPath + "Spar_Buoy\\Spar_Buoy_About.htm";
        //-----------------------------------------------
        public static readonly string SemisubInputs = OffshoreComponentPath + "Semi_Submersible\\Semi-Submersible_Primary_Inputs.htm";
        public static readonly string SemisubIEquipmentCosts = OffshoreComponentPath + "Semi_Submersible\\Semi-Submersible_Equipment_Costs.htm";
        public static readonly string SemisubIDescription = OffshoreComponentPath + "Semi_Submersible\\Semi-Submersible_About.htm";
        //-----------------------------------------------
        public static readonly string TankerInputs = OffshoreComponentPath + "Tanker\\Tanker_Primary_Inputs.htm";
        public static readonly string TankerEquipmentCosts = OffshoreComponentPath + "Tanker\\Tanker_Equipment_Costs.htm";
        public static readonly string TankerDescription = OffshoreComponentPath + "Tanker\\Tanker_About.htm";
        //
        // ******** VESSELS - Cylindrical Hull --- TLP ****************
        //        
        public static readonly string CylindricalHullInputs = OffshoreComponentPath + "Cylindrical_Hull\\Cylindrical_Hull_Primary_Inputs.htm";
        /// <summary>
        /// The cylindrical hull group uses the same Primary_Inputs, Materials_Costs and About
        /// pattern as the spar buoy.
        /// </summary>
        public static readonly string CylindricalHullMaterialsCosts = OffshoreComponentPath + "Cylindrical_Hull\\Cylindrical_Hull_Materials_Costs.htm";
        public static readonly string CylindricalHullDescription = OffshoreComponentPath + "Cylindrical_Hull\\Cylindrical_Hull_About.htm";

        public static readonly string TLPInputs = OffshoreComponentPath + "TLP\\TLP_Inputs.htm";
        /// <summary>
        /// TLP pages drop the Primary part of the inputs name; the costs and about pages follow the
        /// shared pattern.
        /// </summary>
        public static readonly string TLPMaterialsCosts = OffshoreComponentPath + "TLP\\TLP_Materials_Costs.htm";
        public static readonly string TLPDescription = OffshoreComponentPath + "TLP\\TLP_About.htm";
        
        // 
        // ******** USER DEFINED  ********
        //
        public static readonly string OffshoreUserDefinedDescription = ".\\QUESTOR_Offshore\\Offshore_Components\\User_Defined\\19_1_Description.htm";
        /// <summary>
        /// The user-defined offshore pages are full literals with numbered names, matching the
        /// onshore user-defined pair further down.
        /// </summary>
        public static readonly string OffshoreUserDefinedCostEstimate = ".\\QUESTOR_Offshore\\Offshore_Components\\User_Defined\\19_2_Cost_Estimate.htm";



        //
        // ********************* ONSHORE COMPONENTS ******************
        //

        //
        // ******** DRILLING  ********
        // 
        public static readonly string OnshoreDrillingDetails = ".\\QUESTOR_Onshore\\Onshore_Components\\Onshore_drilling\\25_2_User_Interface.htm";
        /// <summary>
        /// The onshore component entries are written out in full, so none of them depend on the
        /// private prefixes at the top of the class.
        /// </summary>
        public static readonly string OnshoreDrillingCostEstimate = ".\\QUESTOR_Onshore\\Onshore_Components\\Onshore_drilling\\25_8_Equipment_Costs.htm";
        public static readonly string OnshoreDrillingDescription = ".\\QUESTOR_Onshore\\Onshore_Components\\Onshore_drilling\\25_1_Description.htm";

        //
        // ******** WELLPAD_GROUP  ********
        //
        public static readonly string OnshoreWellpadGroupInputs = ".\\QUESTOR_Onshore\\Onshore_Components\\Wellpad_group\\24_3_Primary_Inputs.htm";
        /// <summary>
        /// Wellpad group pages keep the numbered scheme, here running up to page 14.
        /// </summary>
        public static readonly string OnshoreWellpadGroupCostEstimate = ".\\QUESTOR_Onshore\\Onshore_Components\\Wellpad_group\\24_14_Equipment_Costs.htm";
        public static readonly string OnshoreWellpadGroupDescription = ".\\QUESTOR_Onshore\\Onshore_Components\\Wellpad_group\\24_1_Description.htm";

        
        //
        // ******** INFRASTRUCTURE  ********
        //
        public static readonly string OnshoreInfrastructureInputs = ".\\QUESTOR_Onshore\\Onshore_Components\\Infrastructure\\26_3_Primary_Inputs.htm";
        /// <summary>
        /// The infrastructure cost page covers materials and construction, where the other onshore
        /// groups name only equipment or materials.
        /// </summary>
        public static readonly string OnshoreInfrastructureCostEstimate = ".\\QUESTOR_Onshore\\Onshore_Components\\Infrastructure\\26_16_Material_and_Construction_Costs.htm";
        public static readonly string OnshoreInfrastructureDescription = ".\\QUESTOR_Onshore\\Onshore_Components\\Infrastructure\\26_1_Description.htm";

        //
        // ******** PIPELINE  ********
        //
        public static readonly string OnshorePipelineSizing = ".\\QUESTOR_Onshore\\Onshore_Components\\Onshore_Pipelines\\23_4_Pipeline_Sizing.htm";
        /// <summary>
        /// Onshore pipeline sizing is page 4 of its folder, while most primary inputs pages are
        /// page 3.
        /// </summary>
        public static readonly string OnshorePipelineCostEstimate = ".\\QUESTOR_Onshore\\Onshore_Components\\Onshore_Pipelines\\23_14_Materials_Costs.htm";
        public static readonly string OnshorePipelineDescription = ".\\QUESTOR_Onshore\\Onshore_Components\\Onshore_Pipelines\\23_1_Description.htm";

        //
        // ******** PRODUCTION FACILITY  ********
        //
        public static readonly string OnshoreProductionFacilityInputs = ".\\QUESTOR_Onshore\\Onshore_Components\\Production_Facility\\21_3_Primary_Inputs.htm";
        /// <summary>
        /// This cost page breaks the numbered naming used by its neighbours and ends in _PF.
        /// </summary>
        public static readonly string OnshoreProductionFacilityCostEstimate = ".\\QUESTOR_Onshore\\Onshore_Components\\Production_Facility\\Equipment_Costs_PF.htm";
        public static readonly string OnshoreProductionFacilityDescription = ".\\QUESTOR_Onshore\\Onshore_Components\\Production_Facility\\21_1_Description.htm";

        //
        // ******** TERMINAL FACILITY  *******
        //
        public static readonly string OnshoreTerminalInputs = ".\\QUESTOR_Onshore\\Onshore_Components\\Terminal_Facility\\22_3_Primary_Inputs.htm";
        /// <summary>
        /// Terminal facility pages follow the same numbered inputs, costs and description scheme as
        /// the wellpad group.
        /// </summary>
        public static readonly string OnshoreTerminalCostEstimate = ".\\QUESTOR_Onshore\\Onshore_Components\\Terminal_Facility\\22_14_Equipment_Costs.htm";
        public static readonly string OnshoreTerminalDescription = ".\\QUESTOR_Onshore\\Onshore_Components\\Terminal_Facility\\22_1_Description.htm";

        // 
        // ******** USER DEFINED  ********
        //
        public static readonly string OnshoreUserDefinedDescription = ".\\QUESTOR_Onshore\\Onshore_Components\\User_Defined\\27_1_Description.htm";
        /// <summary>
        /// The onshore user-defined group has a description page and a cost estimate page, but no
        /// inputs page.
        /// </summary>
        public static readonly string OnshoreUserDefinedCostEstimate = ".\\QUESTOR_Onshore\\Onshore_Components\\User_Defined\\27_2_Cost_Estimate.htm";

        //
        // ******** DECOMMISSIONING HELP FILES  ********
        //
        public static readonly string OffshoreDecommissioningScenario = OffshoreDecommPath + "Decommissioning_Scenarios.htm";
        /// <summary>
        /// Each field type has a decommissioning scenario page and a simple cost sheet page, each
        /// built from the decommissioning prefix for that field type.
        /// </summary>
        public static readonly string OnshoreDecommissioningScenario = OnshoreDecommPath + "Onshore_Decommissioning_-_Scenarios.htm";
        public static readonly string LngRegasOnDecommissioningScenario = LngRegasOnshoreDecommPath + "RTF_Decommissioning_-_Scenarios.htm";

        /// <summary>
        /// For offshore, the simple cost sheet is the general User_Interface page in the
        /// decommissioning folder; the onshore and terminal versions point at component pages.
        /// </summary>
        public static readonly string OffshoreSimpleDecommissioningCostSheet = OffshoreDecommPath + "User_Interface.htm";
        public static readonly string OnshoreSimpleDecommissioningCostSheet = OnshoreDecommPath + "Onshore_Decommissioning_-_Component.htm";
        public static readonly string LngRegasOnSimpleDecommissioningCostSheet = LngRegasOnshoreDecommPath + "RTF_Decommissioning_-_Component.htm";
    }
}  
