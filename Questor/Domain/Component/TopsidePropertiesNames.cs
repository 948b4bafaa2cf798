/*
 * Gathers the fixed names and enumerations that the Topside component uses. These include string
 * keys for cost values, property paths and decommissioning values, plus alias names for
 * decommissioning sub-components. There are also numbered enums for sub-components, heavy lifts,
 * substructure types, deck configuration, functions, project factors, module weights and lease
 * responsibilities. The adapters pass the property-path strings as indexers into the component's
 * Properties, so each string is the lookup key and must match the stored name exactly. Several
 * enums carry explicit numbers, and integers read from properties are cast back to them. Nothing
 * here holds state.
 */
using System.ComponentModel;

namespace RalnoTo.Questor.Domain.Component
{
    using RalnoTo.Common.Persistence.Attribute.Xml;
    using RalnoTo.Questor.Core;
    using RalnoTo.Questor.Domain.Component.EquipmentList;
    using RalnoTo.Questor.Domain.Component.Licensing;
    using RalnoTo.Questor.Domain.Component.Metrics;
    using RalnoTo.Questor.Domain.Component.PipeSize;

    using System;
    using System.Linq;
    using log4net;

    /// <summary>
    /// Class representing the Topside facilities of a platform
    /// </summary>
    public partial class Topside : QFieldDevComponent, IQTechnicalEngine,
                                   IQCostEngine,
                                   IContainerComponent, IComponentGasLift,
                                   IComponentSuperstructure,
                                   IComponentOperatingWeight,
                                   IComponentHasManHoursSubCostSheetsGeneral,
                                   IScheduleComponent,
                                   ILicensedComponent,
                                   IQDecommTechnicalEngine,
                                   IQDecommCostEngine,
                                   IQDecommContainerComponent,
                                   IRecalculable,
                                   IQDecommDefaultCostEngine,
                                   IPipelineEndpoint,
                                   IPowerCableEndpoint,
                                   IEquipmentList,
                                   IComponentMetricsSectionProvider,
                                   ILease,
                                   IVersionCompatibilityMissingQValue,
                                   ISubComponentCostSheetHost,
                                   IGasTurbineCount,
                                   ICompressorCount,
                                   IEquipmentCount
    {
        /// <summary>
        /// Cost-value keys grouped by section. For most members the string equals the member name,
        /// but not all: Utilities is "Process utilities", BatterySystem is "Battery system",
        /// DesignAndProjectManagement is "DesignProjMan", InsuranceAndCertification is "InsCert"
        /// and ContingencyTotal is "ContingTot". Anything keyed on these uses the string, so
        /// renaming a member leaves lookups intact while editing a value changes the key.
        /// </summary>
        internal static class CostValue
        {
            //Topside Layout
            public const string ManifoldingSectionTitle = "ManifoldingSectionTitle";
            /// <summary>
            /// Manifolding item keys stand beside the section title key; Legacy.Manifoldings keeps
            /// a separate "Manifolding" key.
            /// </summary>
            public const string EqpPlatXmasTreesAndSpools = "EqpPlatXmasTreesAndSpools";
            public const string Manifolds = "Manifolds";
            public const string Accessories = "Accessories";
            public const string EqpMultiphaseMetering = "EqpMultiphaseMetering";
            public const string ManifoldPigging = "ManifoldPigging";

            // Oil Processing
            public const string OilProcessing = "OilProcessing";
            /// <summary>
            /// Oil-processing item keys follow the OilProcessing section key, and cooling and
            /// heating each come in more than one variant key.
            /// </summary>
            public const string Separation = "Separation";
            public const string Dehydration = "Dehyration";
            public const string Heating = "Heating";
            public const string FFCooling = "FFCooling";
            public const string SATCooling = "SATCooling";
            public const string PheHeating = "PheHeating";
            public const string PheCooling = "PheCooling";

            // Oil Export
            public const string OilExportSectionTitle = "OilExportSectionTitle";
            /// <summary>
            /// Oil-export keys, with the pig launcher and dry oil tank keys listed under the export
            /// key.
            /// </summary>
            public const string OilExport = "OilExport";
            public const string ExportOilPigLauncher = "ExportOilPigLauncher";
            public const string OilExportDryOilTank = "OilExportDryOilTank";

            // Gas Processing
            public const string GasProcessing = "GasProcessing";
            /// <summary>
            /// Gas cooling has a general key plus separate air and water variant keys.
            /// </summary>
            public const string GasCooling = "GasCooling";
            public const string GasCoolingAir = "GasCoolingAir";
            public const string GasCoolingWater = "GasCoolingWater";

            /// <summary>
            /// Mercury removal has a heading key in addition to its item key.
            /// </summary>
            public const string MercuryRemovalHeading = "MercuryRemovalHeading";
            public const string MercuryRemoval = "MercuryRemoval";

            public const string AcidGasRemoval = "AcidGasRemoval";

            /// <summary>
            /// The AcidGasRemovalMem group has five keys of its own, covering compressors and
            /// drivers, scrubbers and coolers. The amine route has one key, and the zinc oxide
            /// route keeps vessel and bed apart.
            /// </summary>
            public const string AcidGasRemovalMemPre = "AcidGasRemovalMemPre";
            public const string AcidGasRemovalMemMem = "AcidGasRemovalMemMem";
            public const string AcidGasRemovalMemCompressorsAndDrivers = "AcidGasRemovalMemCompressorsAndDrivers";
            public const string AcidGasRemovalMemScrubbers = "AcidGasRemovalMemScrubbers";
            public const string AcidGasRemovalMemCoolers = "AcidGasRemovalMemCoolers";

            public const string AcidGasRemovalAmine = "AcidGasRemovalAmine";

            public const string AcidGasRemovalZincOxideVessel = "AcidGasRemovalZincOxideVessel";
            public const string AcidGasRemovalZincOxideBed = "AcidGasRemovalZincOxideBed";

            /// <summary>
            /// The member prefix keeps this apart from the oil-processing Dehydration member, but
            /// the string itself carries no prefix; the MolSieve keys split vessel from bed as the
            /// zinc oxide keys do.
            /// </summary>
            public const string GasProcessingDehydration = "Dehydration";
            public const string GasProcessingDehydrationGlycol = "DehydrationGlycol";
            public const string GasProcessingDehydrationMolSieveVessel = "DehydrationMolSieveVessel";
            public const string GasProcessingDehydrationMolSieveBed = "DehydrationMolSieveBed";

            /// <summary>
            /// A Dewpointing key plus three alternative process keys: DewpointingLTS,
            /// DewpointingRefrig and DewpointingTurboExpander.
            /// </summary>
            public const string Dewpointing = "Dewpointing";
            public const string DewpointingLTS = "DewpointingLTS";
            public const string DewpointingRefrig = "DewpointingRefrig";
            public const string DewpointingTurboExpander = "DewpointingTurboExpander";

            public const string Stabiliser = "Stabiliser";
            public const string Metering = "Metering";

            // Gas Compression
            public const string GasCompression = "GasCompression";
            /// <summary>
            /// Each of the four compression services (flash, export, lift and injection) has the
            /// same three keys: compressors and drivers, scrubbers and coolers. Only export adds a
            /// pig launcher. The Legacy class keeps the older split by turbine, electric, scrubbers
            /// and coolers.
            /// </summary>
            public const string GasCompressionFlashCompressorsAndDrivers = "GasCompressionFlashCompressorsAndDrivers";
            public const string GasCompressionFlashScrubbers = "GasCompressionFlashScrubbers";
            public const string GasCompressionFlashCoolers = "GasCompressionFlashCoolers";

            public const string GasCompressionExportCompressorsAndDrivers = "GasCompressionExportCompressorsAndDrivers";
            public const string GasCompressionExportScrubbers = "GasCompressionExportScrubbers";
            public const string GasCompressionExportCoolers = "GasCompressionExportCoolers";
            public const string GasCompressionExportPigLauncher = "GasCompressionExportPigLauncher";

            public const string GasCompressionLiftCompressorsAndDrivers = "GasCompressionLiftCompressorsAndDrivers";
            public const string GasCompressionLiftScrubbers = "GasCompressionLiftScrubbers";
            public const string GasCompressionLiftCoolers = "GasCompressionLiftCoolers";

            public const string GasCompressionInjectionCompressorsAndDrivers = "GasCompressionInjectionCompressorsAndDrivers";
            public const string GasCompressionInjectionScrubbers = "GasCompressionInjectionScrubbers";
            public const string GasCompressionInjectionCoolers = "GasCompressionInjectionCoolers";

            // Water Injection
            public const string WaterInjection = "WaterInjection";
            /// <summary>
            /// Water-injection keys. The pump drive comes as a turbine and an electric pair, and
            /// the VFD controller as air-cooled and water-cooled variants.
            /// </summary>
            public const string WaterInjectionFineFilters = "WaterInjectionFineFilters";
            public const string WaterInjectionDeaerator = "WaterInjectionDeaerator";
            public const string WaterInjectionFiltration = "WaterInjectionFiltration";
            public const string WaterInjectionSulphateRemoval = "WaterInjectionSulphateRemoval";
            public const string WaterInjectionPumpTurbineDrive = "WaterInjectionPumpTurbineDrive";
            public const string WaterInjectionPumpElectricDrive = "WaterInjectionPumpElectricDrive";
            public const string WaterInjectionAirCooledVFDController = "WaterInjectionAirCooledVFDController";
            public const string WaterInjectionWaterCooledVFDController = "WaterInjectionWaterCooledVFDController";

            // Comms Control
            public const string CommsControl = "CommsControl";

            // Drilling Facilities
            public const string DrillingFacilities = "DrillingFacilities";
            public const string Quarters = "Quarters";
            public const string BlastWall = "BlastWall";

            // Utilities
            public const string Utilities = "Process utilities";

            // Flare Structure
            public const string FlareStructure = "FlareStructure";

            // Power
            public const string Power = "Power";
            /// <summary>
            /// Power keys for generation, distribution and emergency, plus auxiliary solar PV panel
            /// and battery keys, an uninterruptible power supply key and a battery system key.
            /// </summary>
            public const string PowerGeneration = "PowerGeneration";
            public const string PowerDistribution = "PowerDistribution";
            public const string PowerEmergency = "PowerEmergency";
            public const string AuxiliarySolarPVPanelSystem = "AuxiliarySolarPVPanelSystem";
            public const string AuxiliarySolarPVBatterySystem = "AuxiliarySolarPVBatterySystem";
            public const string UninterruptiblePowerSupply = "UninterruptiblePowerSupply";
            /// <summary>
            /// This value contains a space, so it must be matched as "Battery system" rather than
            /// as the member name.
            /// </summary>
            public const string BatterySystem = "Battery system";

            // Topside Heat Recovery
            public const string WasteHeatRecovery = "WasteHeatRecovery";
            /// <summary>
            /// The Otsg group has separate unit, plant and steam-generation keys under the
            /// waste-heat-recovery key.
            /// </summary>
            public const string OtsgUnit = "OtsgUnit";
            public const string OtsgPlant = "OtsgPlant";
            public const string OtsgSteamGen = "OtsgSteamGen";

            // Facilities For Subsea
            public const string FacilitiesForSubsea = "FacilitiesForSubsea";
            /// <summary>
            /// The subsea-facility item keys end in "2". The section key has the same string as
            /// Legacy.FacilitiesForSubsea, so both members reach one key.
            /// </summary>
            public const string FacilitiesForSubseaDeh2 = "FacilitiesForSubseaDeh2";
            public const string FacilitiesForSubseaEhtf2 = "FacilitiesForSubseaEhtf2";
            public const string FacilitiesForSubseaMppProcessControlModule2 = "FacilitiesForSubseaMppProcessControlModule2";

            // Electrical Buildings
            public const string ElectricalBuildings = "ElectricalBuildings";

            // Equipment
            public const string EquipmentSubTotal = "EquipmentSubTotal";
            /// <summary>
            /// Equipment and the materials block below are ordered as items, subtotal, freight and
            /// section total. Fabrication puts LoadoutAndSeafasten between its subtotal and its
            /// total.
            /// </summary>
            public const string FreightEquip = "FreightEquip";
            public const string Equipment = "Equipment";

            // Materials
            public const string PrimarySteelMat = "PrimarySteelMat";
            public const string SecondarySteelMat = "SecondarySteelMat";
            public const string PipingMat = "PipingMat";
            public const string ElectricalMat = "ElectricalMat";
            public const string InstrumentsMat = "InstrumentsMat";
            public const string OthersMat = "OthersMat";
            public const string MaterialSubTotal = "MaterialSubTotal";
            public const string FreightMat = "FreightMat";
            public const string Materials = "Materials";

            // Fabrication
            public const string PrimarySteelFab = "PrimarySteelFab";
            public const string SecondarySteelFab = "SecondarySteelFab";
            public const string EquipmentFab = "EquipmentFab";
            public const string PipingFab = "PipingFab";
            public const string ElectricalFab = "ElectricalFab";
            public const string InstrumentsFab = "InstrumentsFab";
            public const string OthersFab = "OthersFab";
            public const string FabricationSubTotal = "FabricationSubTotal";
            public const string LoadoutAndSeafasten = "LoadoutAndSeafasten";
            public const string Fabrication = "Fabrication";

            // Installation
            public const string InstallTransportFromFabWithoutMobDemob = "InstallTransportFromFabWithoutMobDemob";
            /// <summary>
            /// Transport from fabrication is split into WithoutMobDemob and MobDemob keys, while
            /// Legacy.InstallTransportFromFab keeps the earlier single key.
            /// </summary>
            public const string InstallTransportFromFabMobDemob = "InstallTransportFromFabMobDemob";
            /// <summary>
            /// Each vessel type has an activity-days key and a mob/demob-days key. PropertyName
            /// holds the same strings plus a unit-rate key for each vessel.
            /// </summary>
            public const string InstallLargeAhtsActivityDays = "InstallLargeAhtsActivityDays";
            public const string InstallLargeAhtsMobDemobDays = "InstallLargeAhtsMobDemobDays";
            public const string InstallMediumAhtsActivityDays = "InstallMediumAhtsActivityDays";
            public const string InstallMediumAhtsMobDemobDays = "InstallMediumAhtsMobDemobDays";
            public const string InstallBargeActivityDays = "InstallBargeActivityDays";
            public const string InstallBargeMobDemobDays = "InstallBargeMobDemobDays";
            public const string InstallHeavyLiftVesselActivityDays = "InstallHeavyLiftVesselActivityDays";
            public const string InstallHeavyLiftVesselMobDemobDays = "InstallHeavyLiftVesselMobDemobDays";
            public const string Installation = "Installation";

            // Offshore Support and Maintenance
            public const string AtShoreHUC = "AtShoreHUC";
            /// <summary>
            /// HUC keys for at-shore, in-shore, offshore and flotel, then the HUC total. Matching
            /// unit-rate, Mhrs and flotel-days keys live in PropertyName.
            /// </summary>
            public const string InShoreHUC = "InShoreHUC";
            public const string OffshoreHUC = "OffshoreHUC";
            public const string HUCFlotel = "HUCFlotel";
            public const string HUC = "HUC";

            // Project Costs
            public const string Design = "Design";
            /// <summary>
            /// Project-cost keys run in this order: design and project management with their
            /// combined key, a subtotal before contingency and certification, insurance and
            /// certification with their combined key, a subtotal before contingency, and the two
            /// contingency keys.
            /// </summary>
            public const string ProjMan = "ProjMan";
            public const string DesignAndProjectManagement = "DesignProjMan";
            public const string SubTotalMinusContinCert = "SubTotalMinusContinCert";
            public const string Insurance = "Insurance";
            public const string Certification = "Certification";
            public const string InsuranceAndCertification = "InsCert";
            public const string SubTotalMinusContingency = "SubTotalMinusContingency";
            public const string ContingencyTotal = "ContingTot";
            public const string Contingency = "Contingency";

            // Total
            public const string TotalCost = "TotalCost";
            #region LegacyValues
            /// <summary>
            /// Holds low priority legacy values for reverting to old values. DO NOT OVERWRITE!
            /// </summary>
            internal static class Legacy
            {
                /// <summary>
                /// Older compression and injection keys split by turbine, electric, scrubbers,
                /// coolers and ACHE coolers, held apart from the current per-service keys.
                /// </summary>
                public const string GasCompressionTurbine = "GasCompressionTurbine";
                public const string GasCompressionElectric = "GasCompressionElectric";
                public const string GasCompressionScrubbers = "GasCompressionScrubbers";
                public const string GasCompressionCoolers = "GasCompressionCoolers";
                public const string GasCompressionACHECoolers = "GasCompressionACHECoolers";

                public const string GasInjectionTurbine = "GasInjectionTurbine";
                public const string GasInjectionElectric = "GasInjectionElectric";
                public const string GasInjectionScrubbers = "GasInjectionScrubbers";
                public const string GasInjectionCoolers = "GasInjectionCoolers";
                public const string GasInjectionACHECoolers = "GasInjectionACHECoolers";

                /// <summary>
                /// The member is plural but its value is "Manifolding", and the value is what
                /// matches.
                /// </summary>
                public const string Manifoldings = "Manifolding";
                public const string FacilitiesForSubsea = "FacilitiesForSubsea";
                public const string InstallTransportFromFab = "InstallTransportFromFab";
            }
            #endregion

        }

        /// <summary>
        /// Private aliases for decommissioning sub-components. Their values contain spaces and
        /// slashes, differ from the member names and must be matched as written.
        /// </summary>
        private static class DecomSubComponentAlias
        {
            public const string Weights = "Weights";
            public const string HazardousVolumes = "Hazardous volumes";
            public const string FlushingInerting = "Flushing / inerting";
            public const string DismantleRemoval = "Dismantle / removal";
        }

        /// <summary>
        /// Explicit numbers, mostly 1000 apart, with Co2Processing at 5500 and
        /// CustomEquipmentContainer at 100000. GetSubComponent receives these members, so the
        /// number rather than the declaration position identifies a sub-component, and reordering
        /// members changes nothing.
        /// </summary>
        public enum TopsidesSubComponent
        {
            Manifolding = 1000,
            OilProcessing = 2000,
            OilExport = 3000,
            GasProcessing = 4000,
            GasCompression = 5000,
            Co2Processing = 5500,
            WaterInjection = 7000,
            CommsControl = 8000,
            DrillingFacilities = 9000,
            Quarters = 10000,
            Utilities = 11000,
            FlareStructure = 12000,
            Power = 13000,
            CustomEquipmentContainer = 100000
        }

        /// <summary>
        /// Only the three listed numbers map to named members; casting any other integer gives an
        /// unnamed value.
        /// </summary>
        public enum DecommHeavyLift
        {
            Small = 2500,
            Medium = 6000,
            Large = 8000,
        }

        /// <summary>
        /// Declaration order is not numeric order: Flushing (105000) is declared after Manhours
        /// (106000), so sorting by value gives Weight, Volume, Flushing, Manhours.
        /// </summary>
        public enum TopsidesDecommSubComponent
        {
            Weight = 99000,
            Volume = 101000,
            Manhours = 106000,
            Flushing = 105000,
        }

        /// <summary>
        /// With no explicit numbers, members take 0 to 4 in declaration order (Modular 0,
        /// Integrated 1, PreAssembledUnits 2, Pancake 3, Compact 4). Inserting or moving a member
        /// shifts every later value, and this order is not the one listed for the Configuration
        /// property.
        /// </summary>
        public enum DeckConfiguration
        {
            Modular,
            Integrated,
            PreAssembledUnits,
            Pancake,
            Compact
        }

        /// <summary>
        /// Values run from 110000 to 110007. The drilling adapter casts the integer under
        /// SubstructureType1 to this type, and each Description holds the readable label, e.g.
        /// "Semi-sub" for SemiSub.
        /// </summary>
        public enum TopsideSubstructureType
        {
            [Description("Jacket")] Jacket = 110000,
            [Description("GBS")] GBS = 110001,
            [Description("Tanker")] Tanker = 110002,
            [Description("Semi-sub")] SemiSub = 110003,
            [Description("TLP")] TLP = 110004,
            [Description("Spar buoy")]SparBuoy = 110005,
            [Description("Barge")]Barge = 110006,
            [Description("Cylindrical hull")]CylindricalHull = 110007,
        }

        /// <summary>
        /// Member prefixes name the substructure type each subtype belongs to; only Jacket, GBS,
        /// Tanker and SemiSub have any. "Conversion" describes both TankerConversion and
        /// SemiSubConversion, so the description alone does not identify a member.
        /// </summary>
        public enum TopsideSubstructureSubType
        {
            [Description("Standard")] JacketStandard = 120000,
            [Description("Lightweight")] JacketLightweight = 120001,
            [Description("Tripod")] GBSTripod = 120002,
            [Description("Mono")] GBSMono = 120003,
            [Description("Conversion")] TankerConversion = 120004,
            [Description("New build (custom)")] TankerNewBuildCustom = 120005,
            [Description("New build (ship-shape)")] TankerNewbuildShipShape = 120006,
            [Description("Conversion")] SemiSubConversion = 120007,
            [Description("New build")] SemiSubNewbuild = 120008,

        }

        /// <summary>
        /// Powers of two let functions combine, so Wellhead | Compression is 5 and None (0) means
        /// no function. The property set stores each function as a separate boolean under the
        /// Function* keys.
        /// </summary>
        [Flags]
        public enum Function
        {
            None = 0,
            Wellhead = 1,
            Production = 2,
            Compression = 4,
            Drilling = 8,
            Quarters = 16
        }

        /// <summary>
        /// Explicit values 0 to 4 follow the calculation order, so iterating by value visits Design
        /// first and Contingency last.
        /// </summary>
        internal enum ProjectFactors
        {
            //Defined in order of calculation
            Design = 0,
            ProjectManagement = 1,
            Certification = 2,
            Insurance = 3,
            Contingency = 4
        }
        //Property paths
        public static class PropertyName
        {
            /// <summary>
            /// Property paths used as indexers into the topside's Properties; the drilling adapter
            /// reads FunctionDrilling and FunctionQuarters as booleans. The values drop the
            /// Function prefix, so the keys are simply "Drilling", "Quarters" and so on.
            /// </summary>
            public const string FunctionWellhead = "Wellhead";
            public const string FunctionProduction = "Production";
            public const string FunctionCompression = "Compression";
            public const string FunctionDrilling = "Drilling";
            public const string FunctionQuarters = "Quarters";

            /// <summary>
            /// DropDown (Enum TopsideSubstructureType) - Jacket, GBS, Semi-sub, Conversion, New build, SparBuoy, Barge, CylindricalHull
            /// </summary>
            public const string SubstructureType1 = "SubstructureType1";

            ///<summary>
            /// Dropdown (Enum TopsideSubstructureSubType). The allowed
            /// SubstructureSubTypes are dependent on the SubstructureType selected
            ///</summary>
            public const string SubstructureSubType = "SubstructureSubType";

            /// <summary>
            /// Boolean. True - Integrate existing systems(Desexcantation, Sand reinjection)
            /// </summary>
            public const string IntegrateExistingSystems = "IntegrateExistingSystems";

            /// <summary>
            /// DropDown States ElectricalBuildings.Included or ElectricalBuildings.Excluded
            /// External means mechanical power so no electrical buildings          
            /// </summary>
            public const string ElectricalBuildingsSelection = "ElectricalBuildingsSelection";

            /// <summary>
            /// DropDown States ElectricPowered.Selected or ElectricPowered.NotSelected
            /// </summary>
            public const string ElectricPoweredSelection = "ElectricPoweredSelection";

            /// <summary>
            /// Dropdown - Modular,Pre-Assembled Units,Pancake,Integrated, Compact
            /// </summary>
            public const string Configuration = "Configuration";
            
            /// <summary>
            /// Integer - number of modules use in modular facilities for deck outline calculation
            /// </summary>
            public const string DeckModuleSize = "DeckModuleSize";                                               

            public const string ModWtDouble = "ModWtDouble";

            /// <summary>
            /// Capacity keys whose strings differ from the member names, e.g. OilProcCap is
            /// "OilProcCapacity" and GInjCap is "GICapacity"; the string is what gets looked up.
            /// </summary>
            public const string OilProcCap = "OilProcCapacity";
            public const string WInjCap = "WICapacity";
            public const string GExDis = "GasExportDisposeCapacity";
            public const string GInjCap = "GICapacity";
            public const string GasLiftCap = "GLCapacity";

            /// <summary>
            /// Keys for the marine transport method, its distance and the number of cargo barge
            /// trips.
            /// </summary>
            public const string MarineTransportMethod = "MarineTransportMethod";
            public const string MarineTransportDistance = "MarineTransportDistance";
            public const string MarineTransportCargoBargeTrips = "MarineTransportCargoBargeTrips";

            /// <summary>
            /// The HUC auto-calculation switch plus at-shore, in-shore, offshore and total
            /// percentage keys.
            /// </summary>
            public const string HUCAutocalculate = "HUCAutoCalculate";
            public const string HUCAtshorePercent = "HUCAtshorePercent";
            public const string HUCInshorePercent = "HUCInshorePercent";
            public const string HUCOffshorePercent = "HUCOffshorePercent";
            public const string HUCTotalPercent = "HUCTotalPercent";

            /// <summary>
            /// The gas-processing adapter casts the integers under OilExport and GasExport to
            /// SelectedOilExportMethod and SelectedGasExportMethod, and reads MaxAirTemp as its air
            /// temperature. The export strings end in "Disposal", unlike the member names.
            /// </summary>
            public const string OilExport = "OilExportDisposal";
            public const string OilDeliverDist = "OilDeliveryDistance";
            public const string GasExport = "GasExportDisposal";
            public const string GasDeliverDist = "GasDeliveryDistance";
            public const string Co2Export = "Co2ExportDisposal";
            public const string MaxAirTemp = "MaxAirTemp";
            public const string ExtremeConditions = "ExtremeConditions"; // Boolean

            /// <summary>
            /// The drilling adapter reads ReservoirPressure in bar absolute.
            /// </summary>
            public const string ReservoirPressure = "ReservoirPressure";
            public const string DryTreeWellheadTemperature = "DryTreeWellheadTemperature";
            public const string ArrivalTemperature = "ArrivalTemperature";

            /// <summary>
            /// Weight keys for the three facilities-for-subsea items.
            /// </summary>
            public const string FacilitiesForSubseaDehWeight = "FacilitiesForSubseaDehWeight";
            public const string FacilitiesForSubseaEhtfWeight = "FacilitiesForSubseaEhtfWeight";
            public const string FacilitiesForSubseaMppWeight = "FacilitiesForSubseaMppWeight";

            /// <summary>
            /// The removal and disposal responsibility keys share names with the private enums at
            /// the end of this class, whose numbering starts at 1.
            /// </summary>
            public const string LeaseSelected = "LeaseSelected";
            public const string LeaseCompanyIncursOpex = "LeaseCompanyIncursOpex";
            public const string LeaseRemovalResponsibility = "LeaseRemovalResponsibility";
            public const string LeaseRemovalOperatorShare = "LeaseRemovalOperatorShare";
            public const string LeaseDisposalResponsibility = "LeaseDisposalResponsibility";

            /// <summary>
            /// Well-count keys form a grid of Plat, Rem and Riser against production, gas injection
            /// and water injection. The injection strings end in lower-case "inj". The drilling
            /// adapter reads WellsPlatProd as its well count.
            /// </summary>
            public const string WellsPlatProd = "WellsPlatProd";
            public const string WellsRemProd = "WellsRemProd";
            public const string WellsRiserProd = "WellsRiserProd";
            public const string WellsPlatGInj = "WellsPlatGinj";
            public const string WellsRemGInj = "WellsRemGinj";
            public const string WellsRiserGInj = "WellsRiserGinj";
            public const string WellsPlatWInj = "WellsPlatWinj";
            public const string WellsRemWInj = "WellsRemWinj";
            public const string WellsRiserWInj = "WellsRiserWinj";

            /// <summary>
            /// Gas-lift well keys abbreviate to "GL" in their strings.
            /// </summary>
            public const string WellsPlatGasLift = "WellsPlatGL";
            public const string WellsRemGasLift = "WellsRemGL";
            public const string WellsRiserGasLift = "WellsRiserGL";
            public const string CO2Content = "CO2Content";
            public const string H2SContent = "H2SContent";
            public const string GasMW = "GasMW";
            public const string WaterRate = "WaterRate";
            /// <summary>
            /// The gas-processing adapter reads OilCase with ToBoolean.
            /// </summary>
            public const string OilCase = "OilCase";
            /// <summary>
            /// The drilling adapter reads ReservoirDepth in metres and uses it as the fallback
            /// maximum depth. The wellhead pressure keys below shorten to "DefaultWHP" and
            /// "DesignWHP".
            /// </summary>
            public const string ReservoirDepth = "ReservoirDepth";
            public const string OilDensity = "OilDensity";
            public const string GasOilRatio = "GasOilRatio";
            public const string WaterDepth = "WaterDepth";
            public const string DefaultWellheadPressure = "DefaultWHP";
            public const string DesignWellheadPressure = "DesignWHP";

            // Materials
            public const string Main_PrimarySteelMaterials = "PrimarySteelMaterials";
            /// <summary>
            /// The Main_ prefix exists only in the member names. These strings also differ from the
            /// CostValue material keys, e.g. "PrimarySteelMaterials" against "PrimarySteelMat".
            /// </summary>
            public const string Main_SecondarySteelMaterials = "SecondarySteelMaterials";
            public const string Main_PipingMaterials = "PipingMaterials";
            public const string Main_ElectricalMaterials = "ElectricalMaterials";
            public const string Main_InstrumentMaterials = "InstrumentMaterials";
            public const string Main_OtherMaterials = "OtherMaterials";

            // Fabrication
            public const string Main_PrimarySteelFabrication = "PrimarySteelFabrication";
            /// <summary>
            /// Fabrication strings differ from the CostValue fabrication keys, e.g.
            /// "PrimarySteelFabrication" against "PrimarySteelFab".
            /// </summary>
            public const string Main_SecondarySteelFabrication = "SecondarySteelFabrication";
            public const string Main_EquipmentFabrication = "EquipmentFabrication";
            public const string Main_PipingFabrication = "PipingFabrication";
            public const string Main_ElectricalFabrication = "ElectricalFabrication";
            public const string Main_InstrumentFabrication = "InstrumentFabrication";
            public const string Main_OtherFabrication = "OtherFabrication";

            // Project Costs
            public const string Design = "Design";
            /// <summary>
            /// Same strings as CostValue.Design and CostValue.ProjMan, though they sit in a
            /// separate class.
            /// </summary>
            public const string ProjMan = "ProjMan";

            // Installation
            public const string DrillingTenderAssisted = "DrillingTenderAssisted";
            /// <summary>
            /// Each of the four vessel types has activity days, mob/demob days and a unit rate. The
            /// days strings equal the CostValue ones, and DrillingTenderAssisted above is read as a
            /// boolean by the drilling adapter.
            /// </summary>
            public const string InstallBargeActivityDays = "InstallBargeActivityDays";
            public const string InstallBargeMobDemobDays = "InstallBargeMobDemobDays";
            public const string InstallBargeUnitRate = "InstallBargeUnitRate";
            public const string InstallLargeAhtsActivityDays = "InstallLargeAhtsActivityDays";
            public const string InstallLargeAhtsMobDemobDays = "InstallLargeAhtsMobDemobDays";
            public const string InstallLargeAhtsUnitRate = "InstallLargeAhtsUnitRate";
            public const string InstallMediumAhtsActivityDays = "InstallMediumAhtsActivityDays";
            public const string InstallMediumAhtsMobDemobDays = "InstallMediumAhtsMobDemobDays";
            public const string InstallMediumAhtsUnitRate = "InstallMediumAhtsUnitRate";
            public const string InstallHeavyLiftVesselActivityDays = "InstallHeavyLiftVesselActivityDays";
            public const string InstallHeavyLiftVesselMobDemobDays = "InstallHeavyLiftVesselMobDemobDays";
            public const string InstallHeavyLiftVesselUnitRate = "InstallHeavyLiftVesselUnitRate";

            // Offshore Support and Maintenance
            public const string HUCAtshoreUnitRate = "HUCAtshoreUnitRate";
            /// <summary>
            /// HUC unit rates per location, followed by Mhrs per location and flotel days.
            /// </summary>
            public const string HUCInshoreUnitRate = "HUCInshoreUnitRate";
            public const string HUCOffshoreUnitRate = "HUCOffshoreUnitRate";
            public const string HUCFlotelUnitRate = "HUCFlotelUnitRate";
            public const string HUCAtshoreMhrs = "HUCAtshoreMhrs";
            public const string HUCInshoreMhrs = "HUCInshoreMhrs";
            public const string HUCOffshoreMhrs = "HUCOffshoreMhrs";
            public const string HUCFlotelDays = "HUCFlotelDays";
        }

        /// <summary>
        /// Keys for decommissioning values, held apart from PropertyName.
        /// </summary>
        public static class QDecommValues
        {
            public const string TopsideWeight = "TopsideWeight";
            public const string HeavyLiftType = "HeavyLiftType";
            public const string MaximumLiftCapacity = "MaximumLiftCapacity";
            public const string NumberOfLifts = "NumberOfLifts";
            public const string DisposalDistance = "DisposalDistance";
            public const string TemporaryPiping = "TemporaryPiping";
            public const string PadeyesWeight = "PadeyesWeight";
            public const string AuxiliarySolarWeights = "AuxiliarySolarWeights";
        }

        /// <summary>
        /// Small, Medium and Large take 0, 1 and 2, and the Less_than_* members repeat those
        /// values. Other follows Less_than_10000_Te, so it is 3. Because names share values,
        /// Enum.Parse on an older name yields the matching size, while turning a value back into
        /// text may give either name.
        /// </summary>
        private enum ModuleWeight
        {
            Small = 0,
            Medium,
            Large,
            // Names of the bands in files saved before the size list (DeckModuleSizeMigrator).
            Less_than_2500_Te = Small,
            Less_than_6000_Te = Medium,
            Less_than_10000_Te = Large,
            Other
        }

        /// <summary>
        /// Drawn from ODEP MSL, Section 4.1.4
        /// </summary>
        private enum LeaseRemovalResponsibility
        {
            /// <summary>
            /// Numbering starts at 1 (Lessor 1, Operator 2, Shared 3), so 0, the type's default,
            /// names no member.
            /// </summary>
            Lessor = 1,
            Operator,
            Shared
        }

        /// <summary>
        /// Drawn from ODEP MSL, Section 4.1.4
        /// </summary>
        private enum LeaseDisposalResponsibility
        {
            /// <summary>
            /// Lessor is 1 and Operator 2, leaving 0 without a member.
            /// </summary>
            Lessor = 1,
            Operator
        }

    }
}
