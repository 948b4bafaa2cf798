namespace RalnoTo.Questor.ProjectViewer
{
    /// <summary>
    /// Contains names for various Q$ items
    /// </summary>
    public static class QDisplayNames
    {
        /// <summary>
        /// Contains names for various Q$ sidebar items about CAPEX
        /// </summary>
        public static class Capex
        {
            /// <summary>
            /// Component Capex
            /// </summary>
            public const string ComponentCapex = "Component CAPEX";
            /// <summary>
            /// Total Capex
            /// </summary>
            public const string TotalCapex = "Total CAPEX";
            /// <summary>
            /// Capex cost / BOE
            /// </summary>
            public const string CapexCostBoe = "CAPEX cost / BOE";
        }

        /// <summary>
        /// Contains names for various Q$ sidebar items about components
        /// </summary>
        public static class Components
        {
            /// <summary>
            /// Barge
            /// </summary>
            public const string Barge = "Barge";
            /// <summary>
            /// Bridge link
            /// </summary>
            public const string BridgeLink = "Bridge link";
            /// <summary>
            /// Offshore drilling
            /// </summary>
            public const string OffshoreDrilling = "Offshore drilling";
            /// <summary>
            /// GBS
            /// </summary>
            public const string Gbs = "GBS";
            /// <summary>
            /// Jacket
            /// </summary>
            public const string Jacket = "Jacket";
            /// <summary>
            /// Offshore loading
            /// </summary>
            public const string OffshoreLoading = "Offshore loading";
            /// <summary>
            /// Offshore pipeline
            /// </summary>
            public const string OffshorePipeline = "Offshore pipeline";
            /// <summary>
            /// Offshore power cable
            /// </summary>
            public const string OffshorePowerCable = "Offshore power cable";
            /// <summary>
            /// Semi-sub
            /// </summary>
            public const string SemiSub = "Semi-sub";
            /// <summary>
            /// Offshore sink
            /// </summary>
            public const string OffshoreSink = "Offshore sink";
            /// <summary>
            /// Offshore source
            /// </summary>
            public const string OffshoreSource = "Offshore source";
            /// <summary>
            /// Spar buoy
            /// </summary>
            public const string SparBuoy = "Spar buoy";
            /// <summary>
            /// Subsea
            /// </summary>
            public const string Subsea = "Subsea";
            /// <summary>
            /// Tanker
            /// </summary>
            public const string Tanker = "Tanker";
            /// <summary>
            /// Cylindrical hull
            /// </summary>
            public const string CylindricalHull = "Cylindrical hull";
            /// <summary>
            /// Tlp
            /// </summary>
            public const string Tlp = "TLP";
            /// <summary>
            /// Topsides
            /// </summary>
            public const string Topsides = "Topsides";
            /// <summary>
            /// Offshore user defined
            /// </summary>
            public const string OffshoreUserDefined = "Offshore user defined";
            /// <summary>
            /// Offshore wind farm
            /// </summary>
            public const string OffshoreWindFarm = "Offshore wind farm";
            /// <summary>
            /// Onshore drilling
            /// </summary>
            public const string OnshoreDrilling = "Onshore drilling";
            /// <summary>
            /// Onshore wellpad groups
            /// </summary>
            public const string OnshoreWellpadGroups = "Onshore wellpad groups";
            /// <summary>
            /// Onshore production facilities
            /// </summary>
            public const string OnshoreProductionFacilities = "Onshore production facilities";
            /// <summary>
            /// Onshore terminal facilities
            /// </summary>
            public const string OnshoreTerminalFacilities = "Onshore terminal facilities";
            /// <summary>
            /// Onshore infrastructure
            /// </summary>
            public const string OnshoreInfrastructure = "Onshore infrastructure";
            /// <summary>
            /// Onshore pipeline
            /// </summary>
            public const string OnshorePipeline = "Onshore pipeline";
            /// <summary>
            /// Onshore user defined
            /// </summary>
            public const string OnshoreUserDefined = "Onshore user defined";
            /// <summary>
            /// Onshore source
            /// </summary>
            public const string OnshoreSource = "Onshore source";
            /// <summary>
            /// Onshore sink
            /// </summary>
            public const string OnshoreSink = "Onshore sink";
            /// <summary>
            /// Landfall
            /// </summary>
            public const string Landfall = "Landfall";
            /// <summary>
            /// LNG regasification onshore terminal
            /// </summary>
            public const string LngRegasificationOnshoreTerminal = "LNG regasification onshore terminal";
            /// <summary>
            /// LNG liquefaction facility
            /// </summary>
            public const string LngLiquefactionFacility = "LNG liquefaction facility";
        }

        /// <summary>
        /// Contains names for various Q$ sidebar items about decommissioning
        /// </summary>
        public static class Decommissioning
        {
            /// <summary>
            /// Decommissioning
            /// </summary>
            public const string DecommissioningTitle = "Decommissioning";
            /// <summary>
            /// Total Decommissioning
            /// </summary>
            public const string TotalDecommissioning = "Total Decommissioning";
            /// <summary>
            /// Decommissioning cost / BOE
            /// </summary>
            public const string DecommissioningCostBoe = "Decommissioning cost / BOE";
        }

        /// <summary>
        /// Contains names for various Q$ sidebar items about investment profiles
        /// </summary>
        public static class InvestmentProfile
        {
            /// <summary>
            /// Name
            /// </summary>
            public const string Name = "Name";
            /// <summary>
            /// Totals
            /// </summary>
            public const string Totals = "Totals";
            /// <summary>
            /// Investment profile
            /// </summary>
            public const string InvestmentProfileTitle = "Investment profile";
            /// <summary>
            /// Exploration & appraisal
            /// </summary>
            public const string ExplorationAndAppraisal = "Exploration & appraisal";
            /// <summary>
            /// Production drilling
            /// </summary>
            public const string ProductionDrilling = "Production drilling";
            /// <summary>
            /// Facilities costs
            /// </summary>
            public const string CapitalCosts = "Facilities costs";
            /// <summary>
            /// Operating costs
            /// </summary>
            public const string OperatingCosts = "Operating costs";
            /// <summary>
            /// Production
            /// </summary>
            public const string Production = "Production";
            /// <summary>
            /// Seismic
            /// </summary>
            public const string Seismic = "Seismic";
            /// <summary>
            /// Exploration
            /// </summary>
            public const string Exploration = "Exploration";
            /// <summary>
            /// Well test
            /// </summary>
            public const string WellTest = "Well test";
            /// <summary>
            /// Appraisal
            /// </summary>
            public const string Appraisal = "Appraisal";
            /// <summary>
            /// Tangible
            /// </summary>
            public const string Tangible = "Tangible";
            /// <summary>
            /// Intangible
            /// </summary>
            public const string Intangible = "Intangible";
            /// <summary>
            /// Facilities
            /// </summary>
            public const string Facilities = "Facilities";
            /// <summary>
            /// Pipelines
            /// </summary>
            public const string Pipelines = "Pipelines";
            /// <summary>
            /// Other facilities
            /// </summary>
            public const string OtherFacilities = "Other facilities";
            /// <summary>
            /// Fixed OPEX
            /// </summary>
            public const string FixedOpex = "Fixed OPEX";
            /// <summary>
            /// Tariffs
            /// </summary>
            public const string Tariffs = "Tariffs";
            /// <summary>
            /// Leases
            /// </summary>
            public const string Leases = "Leases";
            /// <summary>
            /// CO2 tax
            /// </summary>
            public const string CO2Taxes = "CO2 tax";
            /// <summary>
            /// Mods
            /// </summary>
            public const string Mods = "Mods";
            /// <summary>
            /// Decommissioning
            /// </summary>
            public const string Decommissioning = "Decommissioning";
            /// <summary>
            /// CO2 emitted
            /// </summary>
            public const string CO2Emitted = "CO2 emitted";
            /// <summary>
            /// Regas facilities
            /// </summary>
            public const string RegasFacilities = "Regas facilities";
            /// <summary>
            /// Topsides
            /// </summary>
            public const string Topsides = "Topsides";
            /// <summary>
            /// Subsea
            /// </summary>
            public const string Subsea = "Subsea";
            /// <summary>
            /// Structures
            /// </summary>
            public const string Structures = "Structures";
            /// <summary>
            /// Floaters
            /// </summary>
            public const string Floaters = "Floaters";
            /// <summary>
            /// Production facilities
            /// </summary>
            public const string ProductionFacilities = "Production facilities";
            /// <summary>
            /// Production facilities only
            /// </summary>
            public const string ProductionFacilitiesOnly = "Production facilities only";
            /// <summary>
            /// Wellpad groups
            /// </summary>
            public const string WellpadGroups = "Wellpad groups";
            /// <summary>
            /// Terminals
            /// </summary>
            public const string Terminals = "Terminals";
            /// <summary>
            /// Infrastructure
            /// </summary>
            public const string Infrastructure = "Infrastructure";
            /// <summary>
            /// Oil
            /// </summary>
            public const string OildProduction = "Oil";
            /// <summary>
            /// Condensate
            /// </summary>
            public const string ConddProduction = "Condensate";
            /// <summary>
            /// Gas
            /// </summary>
            public const string GasdProduction = "Gas";
            /// <summary>
            /// Owner's cost
            /// </summary>
            public const string OwnersCost = "Owner's cost";
            /// <summary>
            /// Project costs
            /// </summary>
            public const string ProjectCosts = "Project costs";
        }

        /// <summary>
        /// Contains names for various Q$ sidebar items about lifecycle
        /// </summary>
        public static class Lifecycle
        {
            /// <summary>
            /// Lifecycle
            /// </summary>
            public const string Lifecyclesection = "Lifecycle";
            /// <summary>
            /// Lifecycle expenditure
            /// </summary>
            public const string LifecycleExpenditure = "Lifecycle expenditure";
            /// <summary>
            /// Owner's cost
            /// </summary>
            [System.Obsolete("Owner's cost are not more used in Q$ since v 10.3. Use project costs instaed.")]
            public const string OwnersCost = "Owner's cost";
            /// <summary>
            /// Project costs
            /// </summary>
            public const string ProjectCosts = "Project costs";
            /// <summary>
            /// Lifecycle cost / BOE
            /// </summary>
            public const string LifecycleCostBoe = "Lifecycle cost / BOE";
        }

        /// <summary>
        /// Contains names for various Q$ sidebar items about OPEX
        /// </summary>
        public static class Opex
        {
            /// <summary>
            /// OPEX
            /// </summary>
            public const string OpexTitle = "OPEX";
            /// <summary>
            /// Totals
            /// </summary>
            public const string Totals = "Totals";
            /// <summary>
            /// Total CAPEX
            /// </summary>
            public const string TotalCapex = "Total CAPEX";
            /// <summary>
            /// Cost name
            /// </summary>
            public const string CostName = "Cost name";
            /// <summary>
            /// Personnel
            /// </summary>
            public const string Personnel = "Personnel";
            /// <summary>
            /// Inspection & maintenance
            /// </summary>
            public const string InspectionAndMaintenance = "Inspection & maintenance";
            /// <summary>
            /// Logistics & cons
            /// </summary>
            public const string LogisticsAndCons = "Logistics & cons";
            /// <summary>
            /// Well costs
            /// </summary>
            public const string WellCosts = "Well costs";
            /// <summary>
            /// Insurance
            /// </summary>
            public const string Insurance = "Insurance";
            /// <summary>
            /// Sub total (direct costs)
            /// </summary>
            public const string SubTotalDirectCosts = "Sub total (direct costs)";
            /// <summary>
            /// Field / project
            /// </summary>
            public const string FieldProject = "Field / project";
            /// <summary>
            /// Total fixed opex
            /// </summary>
            public const string TotalFixedOpex = "Total fixed opex";
            /// <summary>
            /// Tariffs paid
            /// </summary>
            public const string TariffsPaid = "Tariffs paid";
            /// <summary>
            /// Tariffs received
            /// </summary>
            public const string TariffsReceived = "Tariffs received";
            /// <summary>
            /// CO2 emission taxes
            /// </summary>
            public const string CO2Emissions = "CO2 emission taxes";
            /// <summary>
            /// Leases
            /// </summary>
            public const string Leases = "Leases";
            /// <summary>
            /// Total OPEX expenditure
            /// </summary>
            public const string TotalOpexExpenditure = "Total OPEX expenditure";
            /// <summary>
            /// OPEX cost / BOE
            /// </summary>
            public const string OpexCostBoe = "OPEX cost / BOE";
        }

        /// <summary>
        /// Contains names for various Q$ sidebar items about procurement strategy
        /// </summary>
        public static class ProcurementStrategy
        {
            /// <summary>
            /// Procurement strategy (offshore)
            /// </summary>
            public const string ProcurementStrategyOffshore = "Procurement strategy (offshore)";
            /// <summary>
            /// Procurement strategy (onshore)
            /// </summary>
            public const string ProcurementStrategyOnshore = "Procurement strategy (onshore)";
            /// <summary>
            /// Currency
            /// </summary>
            public const string Currency = "Currency";
            /// <summary>
            /// Exchange rate (per US $)
            /// </summary>
            public const string ExchangeRatePerUsd = "Exchange rate (per US $)";
            /// <summary>
            /// Procurement strategy name
            /// </summary>
            public const string ProcurementStrategyName = "Procurement strategy name";
            /// <summary>
            /// Equipment
            /// </summary>
            public const string Equipment = "Equipment";
            /// <summary>
            /// Materials
            /// </summary>
            public const string Materials = "Materials";
            /// <summary>
            /// Fabrication
            /// </summary>
            public const string Fabrication = "Fabrication";
            /// <summary>
            /// Prefabrication
            /// </summary>
            public const string Prefabrication = "Prefabrication";
            /// <summary>
            /// Construction
            /// </summary>
            public const string Construction = "Construction";
            /// <summary>
            /// Installation
            /// </summary>
            public const string Installation = "Installation";
            /// <summary>
            /// Huc
            /// </summary>
            public const string Huc = "Huc";
            /// <summary>
            /// Freight
            /// </summary>
            public const string Freight = "Freight";
            /// <summary>
            /// Linepipe
            /// </summary>
            public const string Linepipe = "Linepipe";
            /// <summary>
            /// OPEX
            /// </summary>
            public const string Opex = "OPEX";
            /// <summary>
            /// Design & project management
            /// </summary>
            public const string DesignAndProjectManagement = "Design & project management";
            /// <summary>
            /// Insurance and certification
            /// </summary>
            public const string InsuranceAndCertification = "Insurance and certification";
            /// <summary>
            /// Contingency
            /// </summary>
            public const string Contingency = "Contingency";
        }

        /// <summary>
        /// Contains names for various Q$ sidebar items about summaries
        /// </summary>
        public static class Summary
        {
            /// <summary>
            /// Title
            /// </summary>
            public const string Title = "Title";
            /// <summary>
            /// Primary location
            /// </summary>
            public const string PrimaryLocation = "Primary location";
            /// <summary>
            /// Development type
            /// </summary>
            public const string DevelopmentType = "Development type";
            /// <summary>
            /// Concept
            /// </summary>
            public const string Concept = "Concept";
            /// <summary>
            /// Project version
            /// </summary>
            public const string ProjectVersion = "Project version";
        }

        /// <summary>
        /// Contains names for various Q$ sidebar items about technical details
        /// </summary>
        public static class TechnicalDetails
        {
            /// <summary>
            /// Technical details
            /// </summary>
            public const string TechnicalDetailsTitle = "Technical details";
            /// <summary>
            /// Recoverable reserves
            /// </summary>
            public const string RecoverableReserves = "Recoverable reserves";
            /// <summary>
            /// GOR/LGR
            /// </summary>
            public const string GorLgr = "GOR/LGR";
            /// <summary>
            /// Well flow
            /// </summary>
            public const string PeakWellFlow = "Well flow";
            /// <summary>
            /// Productivity
            /// </summary>
            public const string Productivity = "Productivity";
            /// <summary>
            /// Reservoir depth
            /// </summary>
            public const string ReservoirDepth = "Reservoir depth";
            /// <summary>
            /// Reservoir pressure
            /// </summary>
            public const string ReservoirPressure = "Reservoir pressure";
            /// <summary>
            /// Reservoir width
            /// </summary>
            public const string ReservoirWidth = "Reservoir width";
            /// <summary>
            /// Reservoir length
            /// </summary>
            public const string ReservoirLength = "Reservoir length";
            /// <summary>
            /// Crude API
            /// </summary>
            public const string CrudeApi = "Crude API";
            /// <summary>
            /// H2S
            /// </summary>
            public const string H2S = "H2S";
            /// <summary>
            /// CO2
            /// </summary>
            public const string CO2 = "CO2";
            /// <summary>
            /// Water depth
            /// </summary>
            public const string WaterDepth = "Water depth";
            /// <summary>
            /// Maximum drilling stepout
            /// </summary>
            public const string MaximumDrillingStepout = "Maximum drilling stepout";
            /// <summary>
            /// Distance to infrastructure
            /// </summary>
            public const string DistanceToInfrastructure = "Distance to infrastructure";
            /// <summary>
            /// Number of onstream days
            /// </summary>
            public const string NumberOfOnstreamDays = "Number of onstream days";
            /// <summary>
            /// Field life
            /// </summary>
            public const string FieldLife = "Field life";
            /// <summary>
            /// Years to plateau
            /// </summary>
            public const string YearsToPlateau = "Years to plateau";
            /// <summary>
            /// Plateau duration
            /// </summary>
            public const string PlateauDuration = "Plateau duration";
            /// <summary>
            /// Plateau rate
            /// </summary>
            public const string PlateauRate = "Plateau rate";
            /// <summary>
            /// Design production flowrate
            /// </summary>
            public const string DesignProductionFlowrate = "Design production flowrate";
            /// <summary>
            /// Associated flowrate
            /// </summary>
            public const string AssociatedFlowrate = "Associated flowrate";
            /// <summary>
            /// Gas injection flowrate
            /// </summary>
            public const string GasInjectionFlowrate = "Gas injection flowrate";
            /// <summary>
            /// Water injection flowrate
            /// </summary>
            public const string WaterInjectionFlowrate = "Water injection flowrate";
            /// <summary>
            /// Production wells
            /// </summary>
            public const string ProductionWells = "Production wells";
            /// <summary>
            /// Gas injection wells
            /// </summary>
            public const string GasInjectionWells = "Gas injection wells";
            /// <summary>
            /// Water injection wells
            /// </summary>
            public const string WaterInjectionWells = "Water injection wells";
        }
    }
}
