/*
 * Shared enumerations and constants used across components: component type codes, cost-centre
 * keys, drilling profile and well types, calculation states, cost summary report kinds, a delegate
 * for a calculated component, and location types. Several enums carry EnumOptionText display
 * strings. Code analysis rule CA1008 is suppressed around the whole block.
 */
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
#pragma warning disable CA1008 // Enums should have zero value

    /// <summary>
    /// NOTSELECTED is -1, so BARGE takes 0 and the following members count up by one, ending with
    /// WINDFARMOFFSHORE at 18.
    /// </summary>
    public enum ComponentType { NOTSELECTED = -1, BARGE,
                                        DRILLING,
                                        GBS,
                                        JACKET,
                                        OFFSHORELOADING,
                                        PIPELINE,
                                        SEMISUB,
                                        SINK,
                                        SOURCE,
                                        SPARBUOY,
                                        SUBSEA,
                                        TANKER,
                                        TLP,
                                        TOPSIDES,
                                        USERDEFINED,
                                        BRIDGELINK,
                                        POWERCABLEOFFSHORE,
                                        CYLINDRICALHULL,
                                        WINDFARMOFFSHORE,

                                        /// <summary>
                                        /// The onshore types take explicit values in steps of ten,
                                        /// from 110 to 200.
                                        /// </summary>
                                        ONSHOREDRILL=110,
                                        ONSHOREWELL=120,
                                        ONSHOREPRODFAC=130,
                                        ONSHORETERMFAC=140,
                                        ONSHOREINFRA=150,
                                        ONSHOREPIPE=160,
                                        ONSHOREUSER=170,
                                        ONSHORESOURCE=180,
                                        ONSHORESINK=190,
                                        LANDFALL=200,

                                        /// <summary>
                                        /// After LNGLIQONSHORE at 520, every later member counts up
                                        /// by one, starting with OnshorePumpStation at 521.
                                        /// Inserting a member anywhere in this run shifts the value
                                        /// of every member after it.
                                        /// </summary>
                                        LNGREGASONSHORE=500,
                                        LNGLIQONSHORE=520,
                                        OnshorePumpStation,
                                        OnshoreCompressorStation,
                                        GasLiftLine,
                                        Gathering,
                                        ComponentLink,
                                        Hull,
                                        Surface,
                                        Riser,
                                        COMP_SUBSEA_PROJECTLEVEL,
                                        COMP_SUBSEA_FLOWLINE_TERMINATION,
                                        PipelineOnshoreSectionTerrain,
                                        PipelineOnshoreSlugCatcher,
                                        RegasOnshoreUtilities,
                                        jetLngOnshoreLiqUtilities,
                                        TerminalUtilities,
                                        ProductionFacilityUtilities,
                                        // Neighbours an onshore LNG liquefaction plant links to.
                                        AcidRainwaterEffluentTreater,
                                        SeaWaterEffluentTreater,
                                        ThinWaterTreatment,
                                        LngLngExport,
                                        LngNglExport,
                                        LngLpgExport,
                                        SpecChangeTaskForce,
                                        // Component types of other program versions that no component here
                                        // reports (the onshore production facility reports ONSHOREPRODFAC).
                                        Plem,
                                        PowerCableOnshore,
                                        ProductionFacility,
                                        Separator,
                                        // More of them, named by the main form's pieces.
                                        BunkeringBuoy, ContractorsAndFees, D_Well, DrillingRig,
                                        E_WellHeadSlots, ExportTerminal, GHGEmissions, G_Jacket, GasCompressor,
                                        General, Hub, Mooring, NGLRecoveryOffshoreLNG, ProductionOffshoreLNG,
                                        RegasificationOffshoreLNG, StorageOffshoreLNG, SubseaManifold,
                                        SubseaTemplate, Substation, UtilityGeneratorSet, V_Drillship,
                                        WindFarmOnshore, WindScenario, WindTurbine, Winterisation, X_FPSO,
                                        ZD_SubseaWell, ZE_SubseaManifold, ZF_SubseaFlowLine,
                                        ZG_SubseaUmbilical, ZH_SubseaUtilityLine, ZI_SubseaTemplate,
                                        Z_ExportTanker,
                                  }

    /// <summary>
    /// Installation and Construction hold the same string, so code comparing keys cannot tell them
    /// apart; Construction2 holds "Construction" instead.
    /// </summary>
    public static class CostCentresRoot
    {
        public const string TotalCost = "TotalCost";
        public const string Equipment = "Equipment";
        public const string Materials = "Materials";
        public const string MaterialsAndConstruction = "MaterialsAndConstruction";
        public const string Prefab = "Prefabrication";
        public const string Installation = "Installation";
        public const string Construction = "Installation";
        public const string Construction2 = "Construction";
        public const string Fabrication = "Fabrication";
        public const string HUC = "HUC";
        public const string InsCertification = "InsCert";
        public const string ContingencyTotal = "ContingTot";
        public const string DesignProjMgt = "DesignProjMan";
        public const string Scrap = "Scrap";
        public const string DecommissioningRemoval = "Decommissioning / removal";
    }

    /// <summary>
    /// Option for Contingency calcuations in Drilling component.
    /// Fixed represents fixed total drilling cost in USD.
    /// None means no contingency will be accounted.
    /// </summary>
    public enum ContingencyOption { Default, Fixed, None }
    /// <summary>
    /// Custom has no explicit value and so takes 4, one past Vertical.
    /// </summary>
    public enum DrillingProfileType {
        [EnumOptionText("Build and drop")]
        BuildAndDrop = 0,

        [EnumOptionText("Build and hold")]
        BuildAndHold = 1,

        [EnumOptionText("Horizontal at true vertical depth")]
        HorizontalAtTVD = 2, 
        
        [EnumOptionText("Vertical")]
        Vertical = 3,

        [EnumOptionText("Custom")]
        Custom
    }

    /// <summary>
    /// Determines types of drilling wells.
    /// </summary>
    public enum DrillingWellType
    {
        [EnumOptionText("Production")]
        Production, 

        [EnumOptionText("Water injection")]
        WaterInjection, 

        [EnumOptionText("Gas injection")]
        GasInjection, 

        [EnumOptionText("Exploration appraisal")]
        ExplorationAppraisal,

        [EnumOptionText("Production host")]
        Host,
        
        [EnumOptionText("Multilateral")]
        Multilateral,

        [EnumOptionText("Disposal")]
        Disposal,

        // Other names of the same well types.
        Exploration = ExplorationAppraisal,
        /// <summary>
        /// PilotHole and ProductionHost equal Host (4), and PilotMulti and ProductionMultilateral
        /// equal Multilateral (5). For a shared value, .NET does not define which name
        /// Enum.ToString returns.
        /// </summary>
        PilotHole = Host,
        ProductionHost = Host,
        PilotMulti = Multilateral,
        ProductionMultilateral = Multilateral,

        /// <summary>
        /// The value is set explicitly to Disposal + 1, which is 7. Without it, the member would
        /// follow ProductionMultilateral (5), take 6 and collide with Disposal.
        /// </summary>
        [EnumOptionText("Production with segregation plug")]
        Production_SegregationPlug = Disposal + 1
    }

    /// <summary>
    /// The values are explicit, from 0 to 6, so reordering the members does not change their
    /// numbers.
    /// </summary>
    public enum CalculationState {
        CALCULATED = 0,
        NOT_CALCULATED = 1,
        SPECIAL_CASE_CALCULATED = 2,
        READY_TO_CALCULATE = 3,
        AWAITING_DEPENDENCIES = 4,
        NO_NEED_TO_CALCULATE = 5,
        CHECKING_SPECIAL_CASE = 6,
    };

    /// <summary>
    /// None is 0, so a default-initialised field of this type means no report.
    /// </summary>
    public enum CostSummaryReportType
    {
        None,
        Offshore,
        Onshore,
        LngRegasOnshore,
        LngLiquefactionOnshore,
    }

    /// <summary>
    /// Handlers receive the component the event is raised for.
    /// </summary>
    public delegate void CalculatedEvent(QFieldDevComponent component);

    /// <summary>
    /// Types of topsides components, with distinct settings (offshore or onshore)
    /// </summary>
    public enum ComponentLocationType {
        /// <summary>
        /// Not specified - used for Plot and Location summary panel where no component selected
        /// </summary>
        LocationTypeNone,
        /// <summary>
        /// LocationTypeNone is 0, LocationTypeOffshore 1 and LocationTypeOnshore 2.
        /// </summary>
        LocationTypeOffshore,
        LocationTypeOnshore
    }
#pragma warning restore CA1008 // Enums should have zero value
}
