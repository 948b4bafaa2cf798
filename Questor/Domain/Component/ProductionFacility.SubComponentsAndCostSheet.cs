/*
 * Configures, calculates and costs an onshore production facility that is built from a chain of
 * sub-components held in its own sub-project. CreateConfiguration reads the function flags and the
 * water injection capacity to decide which sub-components exist. It creates the missing ones with
 * adapters that point back at the facility, removes those no longer required, and links the rest
 * in enum order. The calculation steps write inlet totals, export flows, densities and
 * winterisation flags into the shared property set _qPropTE, which the adapters, pipeline endpoint
 * members and export streams then read. ResetQCostValues rebuilds the cost tree with rows keyed by
 * name, and GetQuantity resolves each row through lookup tables from row names to sub-component
 * results, so those names must agree. Schedule, decommissioning and man-hour members read
 * _qcvalRoot, so they reflect the last cost calculation.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component.CustomEquipment;
using RalnoTo.Questor.Domain.Component.EquipmentList;
using RalnoTo.Questor.Domain.Component.Licensing;
using RalnoTo.Questor.Domain.Component.Metrics;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Onshore;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The onshore production facility: names, sub-component configuration, the facility's own
    /// flows and functions, its cost sheet and the interfaces the rest of the program reads it
    /// through. The process calculation sequence stands in ProductionFacility.Calculation.cs, the cost line
    /// engine in ProductionFacility.CostLineEngine.cs and the sub-component adapters in ProductionFacility.SubComponentAdapters.cs.
    /// </summary>
    public partial class ProductionFacility
    {
        #region Enums and names

        /// <summary>
        /// The sub-components of a production facility, in the order they are linked and
        /// calculated: the process first, then the systems that serve the process.
        /// </summary>
        public enum ProductionFacilitySubComponent
        {
            /// <summary>
            /// Declaration order is the link order: CreateConfiguration and GetEquipmentList walk
            /// Enum.GetValues, which returns members sorted by value. Moving a member therefore
            /// changes both how the sub-project is chained and the order of the equipment list.
            /// Each value is also stored as an int in SubComponentSubType, so renumbering changes
            /// what existing sub-components record.
            /// </summary>
            Manifolding,
            OilProcessing,
            GasProcessing,
            GasCompression,
            WaterInjection,
            ProducedWater,
            ProductStorage,
            ProductExport,
            /// <summary>
            /// No function flag governs this kind or any below it, so IsSubComponentRequired
            /// reaches its default and keeps them in every configuration, a manifold station
            /// included.
            /// </summary>
            CustomEquipmentContainer,
            ControlComms,
            Utilities,
            Power,
            /// <summary>
            /// CreateSubComponent builds civils in its default branch, so this is the only defined
            /// kind that reaches that branch; a new member added without its own case would
            /// silently be built as civils.
            /// </summary>
            CivilsArea
        }

        public enum Separation
        {
            /// <summary>
            /// None is the first member, so it is what default(Separation) and a stored 0 read as.
            /// </summary>
            None,
            TwoPhase,
            ThreePhase
        }

        public enum OilProcess
        {
            /// <summary>
            /// None is the first member, so an unset value cast from 0 reads as no oil process.
            /// </summary>
            None,
            Pipeline,
            Terminal,
            Refinery
        }

        public enum GasProcess
        {
            /// <summary>
            /// As with the other enums here, member 0 is None, the value a zero-initialised field
            /// takes.
            /// </summary>
            None,
            FlareFuel,
            GasReinjection,
            Industrial,
            Pipeline,
            GasGrid
        }

        /// <summary>
        /// Pressure class of the carbon steel piping and flanges for a given operating pressure
        /// (ASME B16.5 group 1.1 ratings at ambient temperature).
        /// </summary>
        public enum MaterialSelection
        {
            /// <summary>
            /// SelectMaterial returns these by explicit comparisons, not by the members' numeric
            /// values, so the order here only keeps the classes readable from lowest to highest
            /// rating.
            /// </summary>
            Class150,
            Class300,
            Class600,
            Class900,
            Class1500,
            Class2500
        }

        /// <summary>
        /// The facility's own inputs and results.
        /// </summary>
        public static class PropertyName
        {
            /// <summary>
            /// Each constant is both the key into _qPropTE and the name IRecalculable.Recalculate
            /// switches on. A constant's text must therefore equal the name of the QValue in the
            /// property set, or the indexer finds nothing and a recalculation case never fires.
            /// </summary>
            public const string Elevation = "Elevation";
            public const string Terrain = "Terrain";
            public const string OilCase = "OilCase";
            public const string FunctionProduction = "FunctionProduction";
            public const string FunctionCompression = "FunctionCompression";
            public const string FunctionManifold = "FunctionManifold";
            /// <summary>
            /// The four capacities below are written by CalculateTotalCapacities and read by the
            /// pipeline endpoint members, the export streams and the water injection adapter.
            /// CapacityWaterInj also decides in IsSubComponentRequired whether a water injection
            /// sub-component exists.
            /// </summary>
            public const string CapacityExportGas = "CapacityExportGas";
            public const string CapacityGasInj = "CapacityGasInj";
            public const string CapacityGasLift = "CapacityGasLift";
            public const string CapacityWaterInj = "CapacityWaterInj";
            public const string ExportMethodOil = "ExportMethodOil";
            /// <summary>
            /// The liquid flows and densities are outputs of SetLiquidExportFlows and
            /// SetLiquidExportDensities (oil and water), and they feed the export streams and the
            /// pipeline endpoint reads at the facility's inlet end.
            /// </summary>
            public const string LiquidOilFlow = "LiquidOilFlow";
            public const string LiquidWaterFlow = "LiquidWaterFlow";
            public const string LiquidNGLFlow = "LiquidNGLFlow";
            public const string LiquidLPGFlow = "LiquidLPGFlow";
            public const string LiquidGasolineFlow = "LiquidGasolineFlow";
            public const string LiquidDensityOil = "LiquidDensityOil";
            public const string LiquidDensityNGL = "LiquidDensityNGL";
            public const string LiquidDensityLPG = "LiquidDensityLPG";
            public const string LiquidDensityGasoline = "LiquidDensityGasoline";
            public const string LiquidDensityWater = "LiquidDensityWater";
            /// <summary>
            /// Changing any of the six Prefab_ values makes Recalculate rerun the prefabrication
            /// step; the same values are handed out through the IPrefabricatedComponent members.
            /// </summary>
            public const string Prefab_Type = "Prefab_Type";
            public const string Prefab_ModulePct = "Prefab_ModulePct";
            public const string Prefab_OtherPipingSpoolsPresent = "Prefab_OtherPipingSpoolsPresent";
            public const string Prefab_OtherSteelworkPresent = "Prefab_OtherSteelworkPresent";
            public const string Prefab_OtherPipingSpoolsPct = "Prefab_OtherPipingSpoolsPct";
            public const string Prefab_OtherSteelworkPct = "Prefab_OtherSteelworkPct";
            public const string AcidGas = "AcidGas";
            public const string MaxAmbientTemp = "MaxAmbientTemp";
            /// <summary>
            /// IncreasedFoundation and WinterFacilities are results, overwritten from the terrain
            /// by CalculateWinterisation each time the terrain changes.
            /// </summary>
            public const string IncreasedFoundation = "IncreasedFoundation";
            public const string WinterFacilities = "WinterFacilities";
            public const string CO2Content = "CO2Content";
            public const string GasMW = "GasMW";
            public const string GasOilRatio = "GasOilRatio";
            public const string H2SContent = "H2SContent";
            public const string LiquidGasRatio = "LiquidGasRatio";
            public const string NumberOfConnectedProducers = "NumberOfConnectedProducers";
            public const string OilDensity = "OilDensity";
            public const string ReservoirPressure = "ReservoirPressure";
            public const string ReservoirDepth = "ReservoirDepth";
            /// <summary>
            /// The high arrival pressure also serves as the starting pressure of every liquid and
            /// gas export stream, until a later step in the stream builders overrides it.
            /// </summary>
            public const string HighArrivalTemperature = "HighArrivalTemperature";
            public const string HighArrivalPressure = "HighArrivalPressure";
            /// <summary>
            /// Three inlet stream groups (well stream, separated and partial), each with oil or
            /// condensate, water and gas. CalculateTotalCapacities adds the three of each kind into
            /// TotalOilCond, TotalProducedWater and TotalGas.
            /// </summary>
            public const string WellStreamOilCond = "WellStreamOilCond";
            public const string WellStreamProducedWater = "WellStreamProducedWater";
            public const string WellStreamGas = "WellStreamGas";
            public const string SeparatedOilCond = "SeparatedOilCond";
            public const string SeparatedProducedWater = "SeparatedProducedWater";
            public const string SeperatedGas = "SeperatedGas";
            public const string MediumArrivalTemperature = "MediumArrivalTemperature";
            public const string MediumArrivalPressure = "MediumArrivalPressure";
            public const string PartialStreamOilCond = "PartialStreamOilCond";
            public const string PartialProducedWater = "PartialProducedWater";
            public const string PartialGas = "PartialGas";
            public const string TotalOilCond = "TotalOilCond";
            public const string TotalProducedWater = "TotalProducedWater";
            public const string TotalGas = "TotalGas";
        }

        /// <summary>
        /// Short names of the units the facility's default inputs are given in.
        /// </summary>
        internal static class Units
        {
            /// <summary>
            /// Each alias is a QUnitID constant, so it can stand wherever the full enum member
            /// could, including in other constants and switch labels.
            /// </summary>
            public const QUnitID None = QUnitID.Dimensionless_Dimensionless;
            public const QUnitID MMscmPerDay = QUnitID.Gas_standard_flow_Million_standard_cubic_metres_per_day;
            public const QUnitID m3PerDay = QUnitID.Liquid_volume_flow_Cubic_metres_per_day;
            public const QUnitID kgPerm3 = QUnitID.Liquid_density_Kilograms_per_cubic_metre;
            public const QUnitID C = QUnitID.Temperature_Degrees_Centigrade;
            public const QUnitID Percent = QUnitID.Gas_concentration_Percentage;
            public const QUnitID SCM = QUnitID.Gas_oil_ratio_Standard_cubic_metres_per_cubic_metre;
            public const QUnitID Ppm = QUnitID.Gas_concentration_Parts_per_million;
            public const QUnitID m3_B = QUnitID.Liquid_gas_ratio_Cubic_metres_per_million_standard_cubic_metres;
            public const QUnitID bara = QUnitID.Pressure_Bars_absolute;
            public const QUnitID m = QUnitID.Length_Metres;
        }

        /// <summary>
        /// GetSubComponent maps a kind to its type here and then searches the sub-project for that
        /// type. Each type must therefore be the one CreateSubComponent builds for that kind, and
        /// no two kinds may share a type. A kind left out of the map makes the dictionary indexer
        /// throw KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<ProductionFacilitySubComponent, Type> _SubComponentTypes = new Dictionary<ProductionFacilitySubComponent, Type>
        {
            { ProductionFacilitySubComponent.Manifolding, typeof(Manifolding) },
            { ProductionFacilitySubComponent.OilProcessing, typeof(OilProcessing) },
            { ProductionFacilitySubComponent.GasProcessing, typeof(GasProcessing) },
            { ProductionFacilitySubComponent.GasCompression, typeof(GasCompression) },
            { ProductionFacilitySubComponent.WaterInjection, typeof(ProductionFacilityWaterInjection) },
            { ProductionFacilitySubComponent.ProducedWater, typeof(ProductionFacilityProducedWater) },
            { ProductionFacilitySubComponent.ProductStorage, typeof(ProductStorage) },
            { ProductionFacilitySubComponent.ProductExport, typeof(ProductExport) },
            { ProductionFacilitySubComponent.CustomEquipmentContainer, typeof(CustomEquipmentContainer) },
            { ProductionFacilitySubComponent.ControlComms, typeof(ProductionFacilityControlAndCommunications) },
            { ProductionFacilitySubComponent.Utilities, typeof(ProductionFacilityUtilities) },
            { ProductionFacilitySubComponent.Power, typeof(ProductionFacilityPowerGeneration) },
            { ProductionFacilitySubComponent.CivilsArea, typeof(ProductionFacilityCivils) }
        };

        /// <summary>
        /// CreateConfiguration names each newly created sub-component from this map. The Utilities
        /// entry also serves as the name and alias of the utilities cost row, which
        /// ISubComponentCostSheetHost.GetSubComponent finds again by that name. The two must stay
        /// equal.
        /// </summary>
        private static readonly Dictionary<ProductionFacilitySubComponent, string> _SubComponentNames = new Dictionary<ProductionFacilitySubComponent, string>
        {
            { ProductionFacilitySubComponent.Manifolding, "Manifolding" },
            { ProductionFacilitySubComponent.OilProcessing, "Oil processing" },
            { ProductionFacilitySubComponent.GasProcessing, "Gas processing" },
            { ProductionFacilitySubComponent.GasCompression, "Gas compression" },
            { ProductionFacilitySubComponent.WaterInjection, "Water injection" },
            { ProductionFacilitySubComponent.ProducedWater, "Produced water" },
            { ProductionFacilitySubComponent.ProductStorage, "Product storage" },
            { ProductionFacilitySubComponent.ProductExport, "Product export" },
            { ProductionFacilitySubComponent.CustomEquipmentContainer, "Custom equipment" },
            { ProductionFacilitySubComponent.ControlComms, "Control and communications" },
            { ProductionFacilitySubComponent.Utilities, "Process utilities" },
            { ProductionFacilitySubComponent.Power, "Power generation" },
            { ProductionFacilitySubComponent.CivilsArea, "Civils" }
        };

        /// <summary>The material line items and the bulk each is weighed by (the terminal's material lines too).</summary>
        internal static readonly Dictionary<string, BulkType> _MaterialBulks = new Dictionary<string, BulkType>
        {
            { "MatSteelwork", BulkType.Steelwork },
            { "MatPiping", BulkType.Piping },
            { "MatElectrical", BulkType.Electrical },
            { "MatInstrument", BulkType.Instruments },
            { "MatOthers", BulkType.Others }
        };

        /// <summary>The onshore cost database's rate of each bulk material line (the terminal's material lines too).</summary>
        internal static readonly Dictionary<string, DataItem> _MaterialRates = new Dictionary<string, DataItem>
        {
            { "MatSteelwork", DataItem.MaterialsCostSteelwork },
            { "MatPiping", DataItem.MaterialsCostPiping },
            { "MatElectrical", DataItem.MaterialsCostElectrical },
            { "MatInstrument", DataItem.MaterialsCostInstruments },
            { "MatOthers", DataItem.MaterialsCostOthers }
        };

        /// <summary>
        /// Equipment rows weighed from the results of another sub-component, summed (an export pump
        /// with its driver, as the equipment list shows it; the liquids' export meters).
        /// </summary>
        private static readonly Dictionary<string, (ProductionFacilitySubComponent Part, string[] Weights)> _SubComponentWeights = new Dictionary<string, (ProductionFacilitySubComponent, string[])>
        {
            { "EqpStoragePress", (ProductionFacilitySubComponent.ProductStorage, new[] { ProductStorage.PropertyName.NGLStorageWeight, ProductStorage.PropertyName.LPGStorageWeight }) },
            { "EqpManifolds", (ProductionFacilitySubComponent.Manifolding, new[] { Manifolding.PropertyName.ManifoldsWeight }) },
            { "EqpAccessories", (ProductionFacilitySubComponent.Manifolding, new[] { Manifolding.PropertyName.AccessoriesWeight }) },
            { "EqpOPSeparation", (ProductionFacilitySubComponent.OilProcessing, new[] { OilProcessing.PropertyName.SeparationWeight }) },
            { "EqpOPDehydration", (ProductionFacilitySubComponent.OilProcessing, new[] { OilProcessing.PropertyName.DehydrationWeight }) },
            { "EqpOPHeating", (ProductionFacilitySubComponent.OilProcessing, new[] { OilProcessing.PropertyName.SATHeaterWeight }) },
            { "EqpOPFFCooling", (ProductionFacilitySubComponent.OilProcessing, new[] { OilProcessing.PropertyName.FFCoolerWeight }) },
            { "EqpOPSATCooling", (ProductionFacilitySubComponent.OilProcessing, new[] { OilProcessing.PropertyName.SATCoolerWeight }) },
            { "EqpOPPheHeating", (ProductionFacilitySubComponent.OilProcessing, new[] { OilProcessing.PropertyName.PHEHeaterWeight }) },
            { "EqpOPPheCooling", (ProductionFacilitySubComponent.OilProcessing, new[] { OilProcessing.PropertyName.PHECoolerWeight }) },
            { "EqpOPDesalting", (ProductionFacilitySubComponent.OilProcessing, new[] { OilProcessing.PropertyName.DesalterWeight }) },
            { "EqpPumpOilCond", (ProductionFacilitySubComponent.ProductExport, new[] { ProductExport.PropertyName.Oil_PumpWeight, ProductExport.PropertyName.Oil_PumpDriverWeight }) },
            { "EqpPumpOilAndWater", (ProductionFacilitySubComponent.ProductExport, new[] { ProductExport.PropertyName.OilAndWater_PumpWeight, ProductExport.PropertyName.OilAndWater_PumpDriverWeight }) },
            { "EqpPumpLPG", (ProductionFacilitySubComponent.ProductExport, new[] { ProductExport.PropertyName.LPG_PumpWeight, ProductExport.PropertyName.LPG_PumpDriverWeight }) },
            { "EqpPumpNGL", (ProductionFacilitySubComponent.ProductExport, new[] { ProductExport.PropertyName.NGL_PumpWeight, ProductExport.PropertyName.NGL_PumpDriverWeight }) },
            { "EqpPumpGasoline", (ProductionFacilitySubComponent.ProductExport, new[] { ProductExport.PropertyName.Gasoline_PumpWeight, ProductExport.PropertyName.Gasoline_PumpDriverWeight }) },
            { "EqpPumpWater", (ProductionFacilitySubComponent.ProductExport, new[] { ProductExport.PropertyName.Water_PumpWeight, ProductExport.PropertyName.Water_PumpDriverWeight }) },
            { "EqpLiquidMeter", (ProductionFacilitySubComponent.ProductExport, new[] { ProductExport.PropertyName.Oil_MeteringWeight, ProductExport.PropertyName.OilAndWater_MeteringWeight,
                ProductExport.PropertyName.NGL_MeteringWeight, ProductExport.PropertyName.LPG_MeteringWeight, ProductExport.PropertyName.Gasoline_MeteringWeight, ProductExport.PropertyName.Water_MeteringWeight }) },
            { "EqpWaterInjFineFilters", (ProductionFacilitySubComponent.WaterInjection, new[] { ProductionFacilityWaterInjection.PropertyName.FineFilterWeight }) },
            { "EqpWaterInjDeaerator", (ProductionFacilitySubComponent.WaterInjection, new[] { ProductionFacilityWaterInjection.PropertyName.VacuumDeaeratorWeight }) },
            { "EqpWaterInjSulphateRemoval", (ProductionFacilitySubComponent.WaterInjection, new[] { ProductionFacilityWaterInjection.PropertyName.SulphateRemovalWeight }) },
            { "EqpWaterInjFiltration", (ProductionFacilitySubComponent.WaterInjection, new[] { ProductionFacilityWaterInjection.PropertyName.SulphateRemovalFilterWeight }) },
            { "EqpProdWater", (ProductionFacilitySubComponent.ProducedWater, new[] { ProductionFacilityProducedWater.PropertyName.TotalWeight }) },
            { "EqpGPDehyGlycol", (ProductionFacilitySubComponent.GasProcessing, new[] { GasProcessing.PropertyName.DehyGlycolWeight }) },
            { "EqpGPDehyMolSieveVessel", (ProductionFacilitySubComponent.GasProcessing, new[] { GasProcessing.PropertyName.DehyMolecularSieveVesselWeight }) },
            { "EqpGPDehyMolSieveBed", (ProductionFacilitySubComponent.GasProcessing, new[] { GasProcessing.PropertyName.DehyMolecularSieveBedWeight }) },
            { "EqpGPLTS", (ProductionFacilitySubComponent.GasProcessing, new[] { GasProcessing.PropertyName.DewpointLTSExchangerWeight }) },
            { "EqpGPDewRefrig", (ProductionFacilitySubComponent.GasProcessing, new[] { GasProcessing.PropertyName.DewpointRefrigerationWeight }) },
            { "EqpGPDewTurbo", (ProductionFacilitySubComponent.GasProcessing, new[] { GasProcessing.PropertyName.DewpointTurboExpanderWeight }) },
            { "EqpGPNGL", (ProductionFacilitySubComponent.GasProcessing, new[] { GasProcessing.PropertyName.DeethaniserWeight }) },
            { "EqpGPLPG", (ProductionFacilitySubComponent.GasProcessing, new[] { GasProcessing.PropertyName.StabiliserWeight }) },
            { "EqpGPMeter", (ProductionFacilitySubComponent.GasProcessing, new[] { GasProcessing.PropertyName.MeteringWeight }) },
            { "EqpGPAGRSulphurRemoval", (ProductionFacilitySubComponent.GasProcessing, new[] { GasProcessing.PropertyName.SulphurRemovalWeight }) },
            { "EqpGPAGRSulphurTailUnit", (ProductionFacilitySubComponent.GasProcessing, new[] { GasProcessing.PropertyName.TailGasUnitWeight }) },
            { "EqpGPAGRIncineration", (ProductionFacilitySubComponent.GasProcessing, new[] { GasProcessing.PropertyName.IncinerationWeight }) },
            { "EqpGPGasCoolAir", (ProductionFacilitySubComponent.GasProcessing, new[] { GasProcessing.PropertyName.AirCoolerWeight }) },
            { "EqpGPGasCoolWater", (ProductionFacilitySubComponent.GasProcessing, new[] { GasProcessing.PropertyName.WaterCoolerWeight }) },
            { "EqpGPAGRAmine", (ProductionFacilitySubComponent.GasProcessing, new[] { GasProcessing.PropertyName.AcidGasAminePhysicalSolvWeight }) },
            { "EqpGPAGRZnOVessel", (ProductionFacilitySubComponent.GasProcessing, new[] { GasProcessing.PropertyName.AcidGasZincOxideVesselWeight }) },
            { "EqpGPAGRZnOBed", (ProductionFacilitySubComponent.GasProcessing, new[] { GasProcessing.PropertyName.AcidGasZincOxideBedWeight }) }
        };

        /// <summary>
        /// The compressor, scrubber and cooler rows (a null weight: the coolers) of each compression
        /// system; a null system is the CO2 membrane's interstage compression.
        /// </summary>
        private static readonly Dictionary<string, (GasCompression.GasCompressionSubType? System, string Weight)> _CompressionWeights = new Dictionary<string, (GasCompression.GasCompressionSubType?, string)>
        {
            { "EqpGCFlashCompressorsAndDrivers", (GasCompression.GasCompressionSubType.FlashGasCompressor, "CompressorWeight") },
            { "EqpGCExportCompressorsAndDrivers", (GasCompression.GasCompressionSubType.ExportGasCompressor, "CompressorWeight") },
            { "EqpGCGLiftCompressorsAndDrivers", (GasCompression.GasCompressionSubType.LiftGasCompressor, "CompressorWeight") },
            { "EqpGCGInjCompressorsAndDrivers", (GasCompression.GasCompressionSubType.InjectionGasCompressor, "CompressorWeight") },
            { "EqpGPAGRMemCompressorsAndDrivers", (null, "CompressorWeight") },
            { "EqpGCFlashScrubbers", (GasCompression.GasCompressionSubType.FlashGasCompressor, "ScrubbersWeight") },
            { "EqpGCExportScrubbers", (GasCompression.GasCompressionSubType.ExportGasCompressor, "ScrubbersWeight") },
            { "EqpGCGLiftScrubbers", (GasCompression.GasCompressionSubType.LiftGasCompressor, "ScrubbersWeight") },
            { "EqpGCGInjScrubbers", (GasCompression.GasCompressionSubType.InjectionGasCompressor, "ScrubbersWeight") },
            { "EqpGPAGRMemScrubbers", (null, "ScrubbersWeight") },
            { "EqpGCFlashCoolers", (GasCompression.GasCompressionSubType.FlashGasCompressor, null) },
            { "EqpGCExportCoolers", (GasCompression.GasCompressionSubType.ExportGasCompressor, null) },
            { "EqpGCGLiftCoolers", (GasCompression.GasCompressionSubType.LiftGasCompressor, null) },
            { "EqpGCGInjCoolers", (GasCompression.GasCompressionSubType.InjectionGasCompressor, null) },
            { "EqpGPAGRMemCoolers", (null, null) }
        };

        /// <summary>
        /// The equipment rows of the cost sheet. The bulks read every one of them by name; a row is
        /// counted in tanks (hundreds) where the bulks say so, else in weight.
        /// </summary>
        private static readonly string[] _EquipmentRows =
        {
            "EqpStorageAtmos", "EqpStoragePress", "EqpManifolds", "EqpAccessories",
            "EqpOPSeparation", "EqpOPDehydration", "EqpOPDehydrationTankage", "EqpOPHeating", "EqpOPFFCooling",
            "EqpOPSATCooling", "EqpOPPheHeating", "EqpOPPheCooling", "EqpOPDesalting",
            "EqpGPGasCoolAir", "EqpGPGasCoolWater", "EqpGPMercuryRemoval", "EqpGPAGRMemPre", "EqpGPAGRMemMembrane",
            "EqpGPAGRMemCompressorsAndDrivers", "EqpGPAGRMemScrubbers", "EqpGPAGRMemCoolers", "EqpGPAGRAmine",
            "EqpGPAGRZnOVessel", "EqpGPAGRZnOBed", "EqpGPAGRSulphurRemoval", "EqpGPAGRSulphurTailUnit",
            "EqpGPAGRIncineration", "EqpGPAGRSulphurSolidification", "EqpGPAGRSulphurStorageAndHandling",
            "EqpGPDehyGlycol", "EqpGPDehyMolSieveVessel", "EqpGPDehyMolSieveBed", "EqpGPLTS", "EqpGPDewRefrig",
            "EqpGPDewTurbo", "EqpGPNGL", "EqpGPLPG", "EqpGPMeter",
            "EqpPumpOilCond", "EqpPumpOilAndWater", "EqpPumpLPG", "EqpPumpNGL", "EqpPumpGasoline", "EqpPumpWater",
            "EqpGCFlashCompressorsAndDrivers", "EqpGCExportCompressorsAndDrivers", "EqpGCGLiftCompressorsAndDrivers",
            "EqpGCGInjCompressorsAndDrivers", "EqpGCFlashScrubbers", "EqpGCExportScrubbers", "EqpGCGLiftScrubbers",
            "EqpGCGInjScrubbers", "EqpGCFlashCoolers", "EqpGCExportCoolers", "EqpGCGLiftCoolers", "EqpGCGInjCoolers",
            "EqpLiquidMeter", "EqpWaterInjFineFilters", "EqpWaterInjDeaerator", "EqpWaterInjSulphateRemoval",
            "EqpWaterInjFiltration", "EqpWaterInjTurbine", "EqpWaterInjElectric", "EqpWaterInjAirCooledVFD",
            "EqpWaterInjWaterCooledVFD", "EqpProdWater", "EqpProdLoadRoad",
            "EqpPowerGeneration", "EqpPowerDistribution", "EqpPowerEmergency", "EqpPowerUps", "EqpPowerBatterySystem",
            "EqpPowerWasteHeatRecovery", "EqpPowerOtsgUnit", "EqpPowerOtsgPlant", "EqpPowerSteamTurbine"
        };

        /// <summary>Equipment rows counted rather than weighed.</summary>
        private static readonly HashSet<string> _CountedRows = new HashSet<string> { "EqpStorageAtmos", "EqpOPDehydrationTankage", "EqpProdLoadRoad" };

        #endregion

        #region Properties

        /// <summary>
        /// The facility's situation in the project (wellhead and injection pressures, ambient
        /// water temperature). A null adapter is replaced by the default one at the next
        /// calculation.
        /// </summary>
        public IProductionFacilityAdapter Adapter
        {
            // The getter returns whatever was last set, null included; no replacement happens at
            // this point.
            get { return _adapter; }
            set { _adapter = value; }
        }

        /// <summary>Decommissioning values of the facility, set by its factory.</summary>
        public ICompDecommValuesAdapter DecommAdapter
        {
            // Passed on to the default decommissioning engine each time
            // IQDecommDefaultCostEngine.Calculate runs.
            get { return _DecommAdapter; }
            set { _DecommAdapter = value; }
        }

        /// <summary>The equipment line item that holds the number of loading arms of each transport type.</summary>
        public IDictionary<ProductTransportType, string> LoadingArmCostValueName => _LoadingArmCostValueName;

        /// <summary>The facility's inputs and results.</summary>
        public QProperties Properties => _qPropTE;

        /// <summary>
        /// Fixed for every facility; no input changes it.
        /// </summary>
        public override ComponentLocationType ComponentLocation => ComponentLocationType.LocationTypeOnshore;

        // A facility whose functions are not chosen yet gathers and processes the well streams
        // without compressing gas.
        public bool FunctionProduction { get => Function(PropertyName.FunctionProduction, true); set => _qPropTE[PropertyName.FunctionProduction].Parse(value); }

        /// <summary>
        /// Unlike production and manifolding, compression defaults to off, so a facility with no
        /// flags set gets no gas compression sub-component.
        /// </summary>
        public bool FunctionCompression { get => Function(PropertyName.FunctionCompression, false); set => _qPropTE[PropertyName.FunctionCompression].Parse(value); }

        /// <summary>
        /// Together with the two flags above, this decides which sub-components
        /// IsSubComponentRequired keeps.
        /// </summary>
        public bool FunctionManifold { get => Function(PropertyName.FunctionManifold, true); set => _qPropTE[PropertyName.FunctionManifold].Parse(value); }

        /// <summary>
        /// A null stored value means nothing has been chosen yet, and the caller's unset default is
        /// returned. Nothing is written back, so the stored value stays null until a setter parses
        /// a boolean into it, and the default is applied afresh on every read.
        /// </summary>
        private bool Function(string name, bool unset)
        {
            QValue function = _qPropTE[name];
            return function.IsNull ? unset : function.ToBoolean();
        }

        /// <summary>
        /// Cast from the stored int without a range check, so it holds whatever
        /// CalculateProductLoadingOil (or an input) last wrote.
        /// </summary>
        public ProductTransportType ExportMethodOil => (ProductTransportType)_qPropTE[PropertyName.ExportMethodOil].ToInt();

        /// <summary>
        /// These return the live QValue from _qPropTE rather than a number, so Parse or Assign on
        /// them, as in SetLiquidExportFlows, writes straight into the property set.
        /// </summary>
        public QValue LiquidOilFlow => _qPropTE[PropertyName.LiquidOilFlow];
        public QValue LiquidWaterFlow => _qPropTE[PropertyName.LiquidWaterFlow];
        public QValue LiquidNGLFlow => _qPropTE[PropertyName.LiquidNGLFlow];
        public QValue LiquidLPGFlow => _qPropTE[PropertyName.LiquidLPGFlow];
        public QValue LiquidGasolineFlow => _qPropTE[PropertyName.LiquidGasolineFlow];
        public QValue LiquidDensityOil => _qPropTE[PropertyName.LiquidDensityOil];
        public QValue LiquidDensityNGL => _qPropTE[PropertyName.LiquidDensityNGL];
        public QValue LiquidDensityLPG => _qPropTE[PropertyName.LiquidDensityLPG];
        public QValue LiquidDensityGasoline => _qPropTE[PropertyName.LiquidDensityGasoline];
        public QValue LiquidDensityWater => _qPropTE[PropertyName.LiquidDensityWater];

        /// <summary>
        /// Each accessor searches the sub-project on every call and returns null where the function
        /// flags left that sub-component out, which is why callers use ?. or a null check.
        /// </summary>
        public OilProcessing ProductionFacilityOilProcessing => GetSubComponent(ProductionFacilitySubComponent.OilProcessing) as OilProcessing;

        public GasProcessing GasProcessing => GetSubComponent(ProductionFacilitySubComponent.GasProcessing) as GasProcessing;

        public GasCompression GasCompression => GetSubComponent(ProductionFacilitySubComponent.GasCompression) as GasCompression;

        public ProductionFacilityWaterInjection WaterInjection => GetSubComponent(ProductionFacilitySubComponent.WaterInjection) as ProductionFacilityWaterInjection;

        public ProductionFacilityPowerGeneration PowerGeneration => GetSubComponent(ProductionFacilitySubComponent.Power) as ProductionFacilityPowerGeneration;

        /// <summary>
        /// Design rates are the average rates times this factor (the profile's flow factor).
        /// </summary>
        private double ProfileDesignFactor
        {
            // Example: a FlowFactor of 1.2 makes design rates 1.2 times the average rates.
            get
            {
                double factor = _projectProfile.Properties["FlowFactor"].ToDouble();
                // A factor of zero or less falls back to 1.0, so design rates never collapse to
                // zero or change sign; -0.5 therefore gives 1.0.
                return factor > 0 ? factor : 1.0;
            }
        }

        /// <summary>
        /// Comparing a null driver with an enum member is false, so without water injection neither
        /// this flag nor the VFD one is set.
        /// </summary>
        private bool IsWaterInjectionElectricallyWithoutVFDDriven => WaterInjectionDriver == ProductionFacilityWaterInjection.DriverTypes.Electric;

        private bool IsWaterInjectionElectricallyVFDDriven => WaterInjectionDriver == ProductionFacilityWaterInjection.DriverTypes.ElectricVFD;

        /// <summary>The water injection pump driver; null without water injection.</summary>
        private ProductionFacilityWaterInjection.DriverTypes? WaterInjectionDriver
        {
            get
            {
                // The sub-project is searched once here; held as IQTechnicalEngine because
                // Properties is read through that interface.
                IQTechnicalEngine waterInjection = WaterInjection;
                if (waterInjection == null)
                {
                    return null;
                }
                // DriverType is stored as an int and cast without checking that it names a defined
                // driver.
                return (ProductionFacilityWaterInjection.DriverTypes)waterInjection.Properties["DriverType"].ToInt();
            }
        }

        /// <summary>True where wellpad groups flow into this facility.</summary>
        public bool WellpadConnected => ConnectedWellpadGroups.Any(w => w.WellpadConnectedToProductionFacility(ID));

        /// <summary>
        /// OfType keeps only the inbound links that are wellpad groups, so pipelines and other
        /// inbound components add nothing to the pressures, producer count or WellpadConnected.
        /// </summary>
        private IEnumerable<IComponentWellpadGroup> ConnectedWellpadGroups => InboundLinks.OfType<IComponentWellpadGroup>();

        /// <summary>The highest gas lift inlet pressure the connected wellpads ask for; 0 without one.</summary>
        public double MaximumGasLiftInletPressure_bara =>
            ConnectedWellpadGroups.Select(w => w.MaximumGasLiftInletPressure_bara(ID)).DefaultIfEmpty(0).Max();

        /// <summary>The highest gas injection inlet pressure the connected wellpads ask for; 0 without one.</summary>
        public double MaximumGasInjectionInletPressure_bara =>
            ConnectedWellpadGroups.Select(w => w.MaximumGasInjectionInletPressure_bara(ID)).DefaultIfEmpty(0).Max();

        /// <summary>The lowest production outlet pressure a connected wellpad delivers at; 0 without one.</summary>
        public double MinimumProductionOutletPressure_bara =>
            ConnectedWellpadGroups.Select(w => w.MinimumProductionOutletPressure_bara(ID)).Where(p => p > 0).DefaultIfEmpty(0).Min();

        /// <summary>
        /// Arrival conditions where no inlet flow sets them: the profile's flowing wellhead
        /// conditions.
        /// </summary>
        public double ArrivalPressure_bara =>
            Pressure.ConvertDesignToAbsolute(_projectProfile.Properties["FlowingWellheadPressure"].ToDouble(QUnitID.Design_pressure_Bar_gauge),
                QUnitID.Design_pressure_Bar_gauge, QUnitID.Pressure_Bars_absolute);

        /// <summary>
        /// Read from the profile on every call in degrees Celsius; GetTemperature_degC returns it
        /// for production lines ending at the facility.
        /// </summary>
        public double ArrivalTemperature_deg_celsius =>
            _projectProfile.Properties["FlowingWellheadTemperature"].ToDouble(QUnitID.Temperature_Degrees_Centigrade);

        /// <summary>Footprint of the atmospheric tanks: the plan area of every tank.</summary>
        public double AtmosphericStorage_m2 =>
            TankArea_m2(ProductStorage.PropertyName.OilNumTanks, ProductStorage.PropertyName.OilTankDiameter) +
            TankArea_m2(ProductStorage.PropertyName.OilAndWaterNumTanks, ProductStorage.PropertyName.OilAndWaterTankDiameter) +
            TankArea_m2(ProductStorage.PropertyName.GasolineNumTanks, ProductStorage.PropertyName.GasolineTankDiameter) +
            TankArea_m2(ProductStorage.PropertyName.WaterNumTanks, ProductStorage.PropertyName.WaterTankDiameter);

        /// <summary>Volume of the atmospheric tanks.</summary>
        public double AtmosphericStorage_m3 =>
            StorageValue(ProductStorage.PropertyName.OilStorageCapacity, QUnitID.Liquid_volume_Cubic_metre) +
            StorageValue(ProductStorage.PropertyName.GasolineStorageCapacity, QUnitID.Liquid_volume_Cubic_metre);

        /// <summary>Footprint of the pressurised vessels: diameter times length of every bullet.</summary>
        public double PressurisedStorageArea_m2 =>
            StorageValue(ProductStorage.PropertyName.NGLNumVessels, QUnitID.Dimensionless_Dimensionless) *
            StorageValue(ProductStorage.PropertyName.NGLVesselDiameter, QUnitID.Length_Metres) *
            StorageValue(ProductStorage.PropertyName.NGLVesselLength, QUnitID.Length_Metres) +
            StorageValue(ProductStorage.PropertyName.LPGNumVessels, QUnitID.Dimensionless_Dimensionless) *
            StorageValue(ProductStorage.PropertyName.LPGVesselDiameter, QUnitID.Length_Metres) *
            StorageValue(ProductStorage.PropertyName.LPGVesselLength, QUnitID.Length_Metres);

        /// <summary>
        /// Plan area of N circular tanks: N × π × d² / 4. For example, 3 tanks of 20 m diameter
        /// give 3 × 3.1416 × 400 / 4 ≈ 942.5 m². A missing storage sub-component or value reads 0,
        /// so its term adds nothing.
        /// </summary>
        private double TankArea_m2(string numberOfTanks, string diameter)
        {
            double diameter_m = StorageValue(diameter, QUnitID.Length_Metres);
            return StorageValue(numberOfTanks, QUnitID.Dimensionless_Dimensionless) * Math.PI * diameter_m * diameter_m / 4.0;
        }

        /// <summary>
        /// Zero stands in for every missing case: no product storage sub-component, a property name
        /// the storage does not hold, or a null value. ItemExists is checked first so the indexer
        /// is only asked for names that are present.
        /// </summary>
        private double StorageValue(string name, QUnitID unit)
        {
            IQTechnicalEngine storage = GetSubComponent(ProductionFacilitySubComponent.ProductStorage) as ProductStorage;
            if (storage == null || !storage.Properties.ItemExists(name))
            {
                return 0;
            }
            QValue value = storage.Properties[name];
            return value.IsNull ? 0 : value.ToDouble(unit);
        }

        /// <summary>
        /// A manifold station gathers and passes the well streams on without processing or
        /// compressing them.
        /// </summary>
        public bool IsManifoldStation()
        {
            // With no flags ever set this is false, because FunctionProduction defaults to true;
            // it needs manifolding on and both other functions explicitly off.
            return FunctionManifold && !FunctionProduction && !FunctionCompression;
        }

        /// <summary>The sub-component of the given kind, or null where the facility has none.</summary>
        public QFieldDevSubComponent GetSubComponent(ProductionFacilitySubComponent subComponent)
        {
            // A found component that is not a QFieldDevSubComponent also comes back as null
            // through the as cast, so callers cannot tell "wrong type" from "absent".
            return subProject.FindComponentByType(_SubComponentTypes[subComponent]) as QFieldDevSubComponent;
        }

        /// <summary>A technical value of a sub-component, or the default where there is none.</summary>
        internal QValue GetQValueFromSubComponent(ProductionFacilitySubComponent subComponentType, string qTEItemName, QValue defaultQValue = null)
        {
            // The optional default is null, which is why callers such as the dehydration tankage
            // row read the result with ?.
            return GetQuantityFromSubComponent(subComponentType, qTEItemName, defaultQValue);
        }

        /// <summary>The steel scrapped at decommissioning: the steelwork bulk of the last cost calculation.</summary>
        public double ScrapSteelWeightTe()
        {
            // Reads the MatSteelwork row in tonnes, so the value depends on a cost calculation
            // having filled that row.
            return GetCostValueQuantity("MatSteelwork", QUnitID.Mass_Tonnes);
        }

        internal double GetCostValueQuantity(string costValueName)
        {
            return GetCostValueQuantity(costValueName, QUnitID.Dimensionless_Dimensionless);
        }

        /// <summary>Equipment weight of the last cost calculation.</summary>
        internal double GetTotalEquipmentWeight(QUnitID unit)
        {
            // Counted rows (tank hundreds, tankage volume, loading arms) are left out because
            // their quantities are not masses. The multiphase meter, utilities and custom
            // equipment rows are not in _EquipmentRows, so they are not summed either.
            return _EquipmentRows.Where(row => !_CountedRows.Contains(row)).Sum(row => GetCostValueQuantity(row, unit));
        }

        /// <summary>Bulk material weight of the last cost calculation.</summary>
        internal double GetTotalMaterialWeight(QUnitID unit)
        {
            // Sums the five Mat rows in the asked unit; the keys double as the row names created
            // under Materials.
            return _MaterialBulks.Keys.Sum(row => GetCostValueQuantity(row, unit));
        }

        private static MaterialSelection SelectMaterial(double operatingPressure_bara)
        {
            // Converts absolute to gauge pressure by subtracting one standard atmosphere, 1.01325
            // bar, because the class limits below are gauge values.
            double pressure_barg = operatingPressure_bara - 1.01325;
            // Limits are inclusive and tested from lowest to highest. For example, 60 bara becomes
            // 58.99 barg, which is above 51.1 and at most 102.1, so it is Class600. 20.61325 bara
            // becomes exactly 19.6 barg, which is Class150. Anything above 255.3 barg is
            // Class2500.
            if (pressure_barg <= 19.6) return MaterialSelection.Class150;
            if (pressure_barg <= 51.1) return MaterialSelection.Class300;
            if (pressure_barg <= 102.1) return MaterialSelection.Class600;
            if (pressure_barg <= 153.2) return MaterialSelection.Class900;
            if (pressure_barg <= 255.3) return MaterialSelection.Class1500;
            return MaterialSelection.Class2500;
        }

        #endregion

        #region Calculation steps

        private QValueList CalculatePrefabrication()
        {
            // The returned list is what Recalculate reports as changed for the prefabrication
            // inputs and the terrain.
            return Prefabrication.Calculate(this);
        }

        /// <summary>Arctic terrain needs winterised facilities and raised foundations.</summary>
        private QValueList CalculateWinterisation()
        {
            // Both flags follow the terrain on every call, so moving off arctic tundra clears them
            // and any value set by hand is overwritten.
            bool arctic = (TerrainType)_qPropTE[PropertyName.Terrain].ToInt() == TerrainType.ArcticTundra;
            _qPropTE[PropertyName.WinterFacilities].Parse(arctic);
            _qPropTE[PropertyName.IncreasedFoundation].Parse(arctic);
            // Returns the two values just written, so the caller can refresh them; for a terrain
            // change Recalculate appends the prefabrication results after these.
            return new QValueList(new[] { _qPropTE[PropertyName.WinterFacilities], _qPropTE[PropertyName.IncreasedFoundation] });
        }

        /// <summary>
        /// Oil leaves by pipeline where an onshore oil pipeline leaves the facility, else it is
        /// loaded onto road tankers.
        /// </summary>
        private void CalculateProductLoadingOil()
        {
            // Either an oil or an oil-and-water line counts. The call goes through the explicit
            // interface implementation, which looks only at outbound onshore pipelines.
            bool pipeline = ((IComponentExportPipeline)this).ExportPipelineExists((int)FlowType.Oil) ||
                            ((IComponentExportPipeline)this).ExportPipelineExists((int)FlowType.OilAndWater);
            // Stored as an int because ExportMethodOil casts it back. Road is the fallback, and it
            // then makes the EqpProdLoadRoad row 1 whenever oil flows.
            _qPropTE[PropertyName.ExportMethodOil].Parse((int)(pipeline ? ProductTransportType.Pipeline : ProductTransportType.Road));
        }

        /// <summary>
        /// The inlet flows and arrival conditions from the wellpads and pipelines flowing in, and
        /// the injection capacities the facility must supply.
        /// </summary>
        private void CalculateTotalCapacities()
        {
            // CapacityFlows derives every inlet stream, arrival condition and injection capacity
            // in one call. The out arguments are positional, so swapping two of the same type
            // still compiles but mislabels the values.
            new CapacityFlows(this, _projectProfile).CalculateCapacityFlows(
                out double wellStreamOil, out double wellStreamWater, out double wellStreamGas,
                out double separatedOil, out double separatedWater, out double separatedGas,
                out double highPressure_bara, out double highTemperature_degC,
                out double partialOil, out double partialWater, out double partialGas,
                out double waterInjection, out double exportGas, out double gasInjection, out double gasLift,
                out double mediumPressure_bara, out double mediumTemperature_degC);

            // Liquids are stored in thousand barrels per day and gas in million standard cubic
            // feet per day; readers convert to their own units.
            const QUnitID liquid = QUnitID.Liquid_volume_flow_Thousand_barrels_per_day;
            const QUnitID gas = QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day;
            _qPropTE[PropertyName.WellStreamOilCond].Parse(wellStreamOil, liquid);
            _qPropTE[PropertyName.WellStreamProducedWater].Parse(wellStreamWater, liquid);
            _qPropTE[PropertyName.WellStreamGas].Parse(wellStreamGas, gas);
            _qPropTE[PropertyName.SeparatedOilCond].Parse(separatedOil, liquid);
            _qPropTE[PropertyName.SeparatedProducedWater].Parse(separatedWater, liquid);
            _qPropTE[PropertyName.SeperatedGas].Parse(separatedGas, gas);
            _qPropTE[PropertyName.PartialStreamOilCond].Parse(partialOil, liquid);
            _qPropTE[PropertyName.PartialProducedWater].Parse(partialWater, liquid);
            _qPropTE[PropertyName.PartialGas].Parse(partialGas, gas);
            // The high arrival pressure written here is later read by LiquidStream and GasStream
            // as the default stream pressure.
            _qPropTE[PropertyName.HighArrivalPressure].Parse(highPressure_bara, QUnitID.Pressure_Bars_absolute);
            _qPropTE[PropertyName.HighArrivalTemperature].Parse(highTemperature_degC, QUnitID.Temperature_Degrees_Centigrade);
            _qPropTE[PropertyName.MediumArrivalPressure].Parse(mediumPressure_bara, QUnitID.Pressure_Bars_absolute);
            _qPropTE[PropertyName.MediumArrivalTemperature].Parse(mediumTemperature_degC, QUnitID.Temperature_Degrees_Centigrade);

            // Every stream, whatever its arrival pressure, is processed here; a locked (typed) stream
            // keeps its value above and sizes the facility with it.
            double Sum(QUnitID unit, params string[] streams) => streams.Sum(name => _qPropTE[name].ToDouble(unit));
            // Sum reads back the values just parsed, so a locked stream contributes its kept
            // value. For example, well stream 10, separated 5 and partial 0 kbbl/d of oil give
            // TotalOilCond 15.
            _qPropTE[PropertyName.TotalOilCond].Parse(Sum(liquid, PropertyName.WellStreamOilCond, PropertyName.SeparatedOilCond, PropertyName.PartialStreamOilCond), liquid);
            _qPropTE[PropertyName.TotalProducedWater].Parse(Sum(liquid, PropertyName.WellStreamProducedWater, PropertyName.SeparatedProducedWater, PropertyName.PartialProducedWater), liquid);
            _qPropTE[PropertyName.TotalGas].Parse(Sum(gas, PropertyName.WellStreamGas, PropertyName.SeperatedGas, PropertyName.PartialGas), gas);

            // These capacities size what the facility must deliver, and CapacityWaterInj decides
            // in IsSubComponentRequired whether water injection exists at all.
            _qPropTE[PropertyName.CapacityWaterInj].Parse(waterInjection, liquid);
            _qPropTE[PropertyName.CapacityExportGas].Parse(exportGas, gas);
            _qPropTE[PropertyName.CapacityGasInj].Parse(gasInjection, gas);
            _qPropTE[PropertyName.CapacityGasLift].Parse(gasLift, gas);
            // Producers are added across every connected wellpad group; with no wellpad group the
            // count is 0.
            _qPropTE[PropertyName.NumberOfConnectedProducers].Parse(ConnectedWellpadGroups.Sum(w => w.NumberOfProducers()));
        }

        /// <summary>
        /// The liquids leaving the facility: the stabilised oil and the water left in it from oil
        /// processing; without oil processing the inlet oil and water pass through.
        /// </summary>
        private void SetLiquidExportFlows()
        {
            // Must run after oil processing has been calculated, because OutputOilStream is read
            // as the stabilised outlet.
            const QUnitID liquid = QUnitID.Liquid_volume_flow_Thousand_barrels_per_day;
            OilProcessing oilProcessing = ProductionFacilityOilProcessing;
            // Oil processing that exists but is not running counts as none, so the inlet totals
            // pass straight through.
            if (oilProcessing != null && oilProcessing.IsOilProcessingOccurring)
            {
                QStream oil = oilProcessing.OutputOilStream;
                // Multiplying by 86400, the seconds in a day, turns a per-second volume flow into
                // cubic metres per day; 0.01 m³/s gives 864 m³/d.
                LiquidOilFlow.Parse(oil.HCVolumeFlow * 86400.0, QUnitID.Liquid_volume_flow_Cubic_metres_per_day);
                LiquidWaterFlow.Parse(oil.WaterVolumeFlow * 86400.0, QUnitID.Liquid_volume_flow_Cubic_metres_per_day);
            }
            else
            {
                // The pass-through copies the inlet totals in kbbl/d unchanged.
                LiquidOilFlow.Parse(_qPropTE[PropertyName.TotalOilCond].ToDouble(liquid), liquid);
                LiquidWaterFlow.Parse(_qPropTE[PropertyName.TotalProducedWater].ToDouble(liquid), liquid);
            }
        }

        /// <summary>Densities of the liquids leaving: those of the oil processing outlet, else the profile's oil.</summary>
        private void SetLiquidExportDensities()
        {
            const QUnitID density = QUnitID.Liquid_density_Kilograms_per_cubic_metre;
            OilProcessing oilProcessing = ProductionFacilityOilProcessing;
            if (oilProcessing != null && oilProcessing.IsOilProcessingOccurring)
            {
                QStream oil = oilProcessing.OutputOilStream;
                // Takes the hydrocarbon and water densities of the same outlet stream whose flows
                // SetLiquidExportFlows used.
                LiquidDensityOil.Parse(oil.HCDensity, density);
                LiquidDensityWater.Parse(oil.WaterDensity, density);
            }
            else
            {
                // Without oil processing only the oil density is set, from the OilDensity input;
                // LiquidDensityWater keeps whatever it last held.
                LiquidDensityOil.Assign(_qPropTE[PropertyName.OilDensity]);
            }
        }

        #endregion

        #region Cost sheet

        /// <summary>
        /// The cost sheet: the equipment weighed from the sub-components, the bulk materials
        /// weighed from the equipment, the utilities sub-component's own cost, and the contingency.
        /// </summary>
        private void ResetQCostValues()
        {
            // A new root replaces the old tree and the indexed list is cleared, so no row from an
            // earlier sheet survives. Every row below is registered with CostValueIndexedListAdd
            // as it is created.
            _qcvalRoot = new QCostValue();
            CostValueIndexedListClear();
            // The root is a group total, so the facility's cost is the sum of the groups added
            // beneath it.
            _qcvalRoot.Init("TotalCost", "TOTAL COST", QCostValue.QCostValueType.GroupTotal);

            // The equipment lines stand in a sub-total of the Equipment group, as on the topside: the
            // capex summary reads the group by its name, the custom equipment adapter the sub-total.
            QCostValue equipment = _qcvalRoot.AddLineItem(CostSummaryChunkNames.Equipment, "Equipment", QCostValue.QCostValueType.GroupTotal)
                .AddLineItem("EquipmentSubTotal", "Sub-total", QCostValue.QCostValueType.GroupTotal);
            foreach (string row in _EquipmentRows)
            {
                // Counted rows take the dimensionless category and all others the large mass
                // category, matching the units GetQuantity returns for them.
                QUnitCategoryID category = _CountedRows.Contains(row) ? QUnitCategoryID.Dimensionless : QUnitCategoryID.MassLarge;
                // The alias drops the three-letter prefix, so the row EqpManifolds is shown as
                // Manifolds.
                CostValueIndexedListAdd(equipment.AddLineItem(row, row.Substring(3), QCostValue.QCostValueType.UnitRateQuantity, category));
            }
            // The multiphase meter ranges, as the topside's manifolding section lists them.
            foreach (QCostValue mfmLine in _MultiPhaseMeterHelper.GetMFMCostValues())
            {
                // The meter rows sit in the same equipment sub-total; GetQuantity recognises them
                // through _MultiPhaseMeterHelper and counts from the manifolding sub-component.
                CostValueIndexedListAdd(equipment.AddLineItem(mfmLine));
            }

            // This row's name must equal the utilities sub-component's name, because
            // ISubComponentCostSheetHost.GetSubComponent finds the sub-component by the line item
            // name.
            QCostValue utilities = equipment.AddLineItem(_SubComponentNames[ProductionFacilitySubComponent.Utilities],
                _SubComponentNames[ProductionFacilitySubComponent.Utilities], QCostValue.QCostValueType.QuantityAndCostOnlySubComponent, QUnitCategoryID.MassLarge);
            CostValueIndexedListAdd(utilities);

            // The group name Materials is also what ActivityBareCost extracts for procurement, so
            // the two must match.
            QCostValue materials = _qcvalRoot.AddLineItem("Materials", "Materials", QCostValue.QCostValueType.GroupTotal);
            foreach (string row in _MaterialBulks.Keys)
            {
                // Same prefix trimming as for equipment: MatPiping is shown as Piping.
                CostValueIndexedListAdd(materials.AddLineItem(row, row.Substring(3), QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge));
            }
            // The contingency rows come after equipment and materials; GetUnitRate serves the row
            // named Contingency with the project's percentage.
            AddContingencyLines();
        }

        /// <summary>
        /// The quantity of a cost row: materials from the bulks, equipment from the
        /// sub-component that holds it (0 where the facility has none).
        /// </summary>
        private double GetQuantity(string name, QUnitID unit)
        {
            // Tables are tried in order: material bulks, sub-component weights, compression,
            // custom equipment, multiphase meters, then the named special rows, and a name found
            // earlier is never looked up later.
            if (_MaterialBulks.TryGetValue(name, out BulkType bulk))
            {
                // Bulks are calculated in tonnes and then converted, so 12 te asked in kilograms
                // gives 12000.
                return CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, unit, _Bulks.CalculateBulks(this, bulk));
            }

            if (_SubComponentWeights.TryGetValue(name, out var weights))
            {
                // Every listed weight is read in the asked unit and added. An oil export pump of 8
                // te with a driver of 4 te gives EqpPumpOilCond 12 te. A missing sub-component
                // gives 0.
                IQTechnicalEngine part = GetSubComponent(weights.Part) as IQTechnicalEngine;
                return part == null ? 0 : weights.Weights.Sum(weight => part.Properties[weight].ToDouble(unit));
            }

            if (_CompressionWeights.TryGetValue(name, out var compression))
            {
                // A null system means the CO2 membrane interstage compression; otherwise the
                // system comes from gas compression, which may itself be absent.
                GasCompGeneral system = compression.System == null ? GetCO2MembraneInterstageCompression() : GasCompression?.GetCompressionSystem(compression.System.Value);
                // && binds tighter than ||, so this reads as "no system" or "a cooler row of a
                // system with no cooler". A compressor or scrubber row of a system without coolers
                // still reads its weight.
                if (system == null || compression.Weight == null && system.CoolerType == HeatExchanger.HeatExchangerType.NoCooler)
                {
                    return 0;
                }
                // Cooler rows take the system's cooler quantity property, while compressor and
                // scrubber rows take the named weight property.
                return (compression.Weight == null ? system.CoolersQuantityProperty : ((IQTechnicalEngine)system).Properties[compression.Weight]).ToDouble(unit);
            }

            if (IsCostItemCustomEquipment(name))
            {
                // Custom rows are named by the item's ID; an item no longer in the container gives
                // 0.
                CustomEquipmentItem item = GetCustomEquipmentItem(name);
                return item == null ? 0 : item.Quantity.ToDouble(unit);
            }

            if (_MultiPhaseMeterHelper.IsCostItemMultiPhaseMeter(name))
            {
                var manifolding = GetSubComponent(ProductionFacilitySubComponent.Manifolding) as Manifolding;
                // The helper picks the quantity for this meter row out of the manifolding's
                // multiphase meters; without manifolding the row is 0.
                return manifolding == null ? 0 : _MultiPhaseMeterHelper.GetMultiPhaseMeterQuantity(manifolding.GetMultiPhaseMeters(), name);
            }

            switch (name)
            {
                case "EqpProdLoadRoad":
                    // One road loading arm where oil is loaded onto road tankers.
                    return ExportMethodOil == ProductTransportType.Road && LiquidOilFlow.ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day) > 0 ? 1 : 0;
                case "EqpStorageAtmos":
                    // Counted in hundreds of cubic metres of tankage (the bulks divide by 100).
                    return AtmosphericStorage_m3;
                case "EqpOPDehydrationTankage":
                    // Tankage volume in cubic metres; no oil processing or a null value gives 0.
                    return GetQValueFromSubComponent(ProductionFacilitySubComponent.OilProcessing, OilProcessing.PropertyName.DehyTankageVolume)?.ToDouble(QUnitID.Volume_Cubic_metre) ?? 0;
                case "EqpGPMercuryRemoval":
                    // The mercury remover's weight is in tonnes and converted; a missing gas
                    // processing or remover gives 0 through the ?. chain.
                    return CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, unit, GasProcessing?.MercuryRemoverUnit()?.Weight_te ?? 0);
                case "EqpGPAGRMemPre":
                case "EqpGPAGRMemMembrane":
                    // Where the acid gas removal takes the CO2 out by membranes.
                    AcidGasRemover acidGas = GetAcidGasRemover();
                    // Both rows read the same remover and differ only in the property read; both
                    // are 0 unless CO2 membranes are selected.
                    return acidGas == null || !acidGas.IsCO2MembraneSelected ? 0 : ((IQTechnicalEngine)acidGas).Properties[name == "EqpGPAGRMemPre"
                        ? AcidGasRemover.PropertyName.CO2MembranePreTreatWeight : AcidGasRemover.PropertyName.CO2MembraneWeight].ToDouble(unit);
                case "EqpGPAGRSulphurSolidification":
                    // The sulphur plant's weights are in tonnes; a missing gas processing, remover
                    // or plant gives 0.
                    return CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, unit, GasProcessing?.SulphurRemoverUnit()?.Plant?.Solidification.Weight_te ?? 0);
                case "EqpGPAGRSulphurStorageAndHandling":
                    return CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, unit, GasProcessing?.SulphurRemoverUnit()?.Plant?.StorageAndHandlingWeight_te ?? 0);
                case "EqpWaterInjTurbine":
                case "EqpWaterInjElectric":
                    // The injection pumps with their drivers, on the row of the drivers they have.
                    if (WaterInjectionDriver == null || (WaterInjectionDriver == ProductionFacilityWaterInjection.DriverTypes.GasTurbine) != (name == "EqpWaterInjTurbine"))
                    {
                        return 0;
                    }
                    // A gas turbine driver puts pump plus driver weight on EqpWaterInjTurbine and
                    // 0 on EqpWaterInjElectric. Every other driver, Electric and ElectricVFD
                    // alike, lands on EqpWaterInjElectric.
                    return WeightOf(WaterInjection.Properties[ProductionFacilityWaterInjection.PropertyName.PumpWeight], unit) +
                        WeightOf(WaterInjection.Properties[ProductionFacilityWaterInjection.PropertyName.PumpDriverWeight], unit);
                case "EqpWaterInjAirCooledVFD":
                case "EqpWaterInjWaterCooledVFD":
                    // The variable frequency drives, on the row of their cooling.
                    if (!IsWaterInjectionElectricallyVFDDriven || (WaterInjection.Properties[ProductionFacilityWaterInjection.PropertyName.VFDCoolerType].ToInt() == (int)VFDCoolerType.AirCooled) != (name == "EqpWaterInjAirCooledVFD"))
                    {
                        return 0;
                    }
                    // Only an ElectricVFD driver reaches here. An air-cooled VFD cooler selects
                    // the air-cooled row, and any other cooler type selects the water-cooled row.
                    return WeightOf(WaterInjection.Properties[ProductionFacilityWaterInjection.PropertyName.VFDControllerWeight], unit);
                case "EqpPowerGeneration":
                    // Casting null keeps null, so with no power generation or no
                    // generation-and-distribution the ?. chain yields null and WeightOf returns 0.
                    return WeightOf(((IQTechnicalEngine)PowerGeneration?.PowerGenerationAndDistribution)?.Properties[PowerShared.PropertyName.WeightGeneratorSet], unit);
                case "EqpPowerDistribution":
                    return WeightOf(((IQTechnicalEngine)PowerGeneration?.PowerGenerationAndDistribution)?.Properties[PowerShared.PropertyName.WeightDistribution], unit);
                case "EqpPowerEmergency":
                    return WeightOf(((IQTechnicalEngine)PowerGeneration?.PowerGenerationAndDistribution)?.Properties[PowerShared.PropertyName.WeightEmergency], unit);
                case "EqpPowerUps":
                    // The UPS, waste heat and steam generator weights are QValues that may be
                    // absent; each missing link gives 0.
                    return WeightOf(PowerGeneration?.PowerGenerationAndDistribution?.UpsSystem?.UpsWeightQValue, unit);
                case "EqpPowerBatterySystem":
                    return WeightOf(PowerGeneration?.PowerGenerationAndDistribution?.UpsSystem?.BatterySystemWeightQValue, unit);
                case "EqpPowerWasteHeatRecovery":
                    return WeightOf(PowerGeneration?.PowerGenerationAndDistribution?.WasteHeatRecoveryUnit?.TotalWeightQValue, unit);
                case "EqpPowerOtsgUnit":
                    return WeightOf(PowerGeneration?.PowerGenerationAndDistribution?.OnceThruSteamGen?.OtsgUnitWeight, unit);
                case "EqpPowerOtsgPlant":
                    return WeightOf(PowerGeneration?.PowerGenerationAndDistribution?.OnceThruSteamGen?.OtsgPlantWeight, unit);
                case "EqpPowerSteamTurbine":
                    return WeightOf(PowerGeneration?.PowerGenerationAndDistribution?.OnceThruSteamGen?.OtsgSteamTurbineWeight, unit);
                default:
                    // Any other name gives 0, so a row added to _EquipmentRows without a source
                    // here stays empty.
                    return 0;
            }
        }

        /// <summary>A sub-component's result in the given unit; 0 where the part or result is missing.</summary>
        private static double WeightOf(QValue weight, QUnitID unit)
        {
            // A null QValue, from an absent part or result, reads as 0 rather than throwing.
            return weight == null ? 0 : weight.ToDouble(unit);
        }

        /// <summary>Unit rates: the custom items' own, the bulk materials from the onshore cost data; the contingency's percentage.</summary>
        private double GetUnitRate(string name, QUnitID unit)
        {
            // Custom items carry their own rate; a missing item gives 0.
            if (IsCostItemCustomEquipment(name))
            {
                return GetCustomEquipmentItem(name)?.GetUnitRate(unit) ?? 0;
            }
            if (name == "Contingency")
            {
                // Contingency's rate is the project percentage calculated from the onshore cost
                // data, not a unit price.
                return ProjectContingency().Calculate(CostOnshoreDatabase, CostDataItems.Contingency);
            }
            // Only the five material rows get a database rate; all other equipment rows get 0
            // here.
            return _MaterialRates.TryGetValue(name, out DataItem item) ? CostOnshoreDatabase.GetItem(item, unit) : 0;
        }

        private double GetManHoursPerUnit(string name, QUnitID unit)
        {
            return 0;
        }

        private double GetUnitRatePerManHour(string name)
        {
            return 0;
        }

        private double GetTotalCost(string name)
        {
            return 0;
        }

        #endregion

        #region IQCostEngine Members

        void IQCostEngine.Calculate()
        {
            // Sub-component cost engines are calculated first, and custom rows are added before
            // UpdateCostSheet so that the update fills them along with every other row.
            CalculateSubComponentCostEngines();
            AddCustomEquipmentRows();
            UpdateCostSheet();
        }

        /// <summary>
        /// Each custom equipment item is costed on a row of its own, named by its ID.
        /// </summary>
        private void AddCustomEquipmentRows()
        {
            // Without a custom equipment container no rows are added.
            var container = GetSubComponent(ProductionFacilitySubComponent.CustomEquipmentContainer) as CustomEquipmentContainer;
            if (container == null)
            {
                return;
            }
            // Relies on the sub-total name used in ResetQCostValues; the custom rows are placed
            // beside the fixed equipment rows.
            QCostValue equipment = _qcvalRoot.ReturnQCostValue("EquipmentSubTotal");
            foreach (CustomEquipmentItem item in container)
            {
                // Checked by ID, so an item whose row is already on the sheet is not added a
                // second time when Calculate runs again.
                if (equipment.LineItems[item.ID] == null)
                {
                    // The row takes the item's alias and its quantity's unit category, so
                    // GetQuantity and GetUnitRate read it in the item's own units.
                    CostValueIndexedListAdd(equipment.AddLineItem(item.ID, item.Alias, QCostValue.QCostValueType.UnitRateQuantity, item.Quantity.UnitCategoryID));
                }
            }
        }

        private CustomEquipmentItem GetCustomEquipmentItem(string id)
        {
            var container = GetSubComponent(ProductionFacilitySubComponent.CustomEquipmentContainer) as CustomEquipmentContainer;
            // The first item with a matching ID wins; no container gives null.
            return container?.FirstOrDefault(item => item.ID == id);
        }

        QCostValue IQCostEngine.RootCostValue
        {
            // Replacing the root through this setter swaps the whole tree that the schedule and
            // man-hour members read.
            get { return _qcvalRoot; }
            set { _qcvalRoot = value; }
        }

        IDictionary<SummaryCostType, CostSummaryInfo> IQCostEngine.CapexCostSummary => CapexCostSummary;

        #endregion

        #region IQDecommDefaultCostEngine Members

        void IQDecommDefaultCostEngine.Calculate()
        {
            // The engine is built once on first use and reused after that.
            if (defaultDecommEngine == null)
            {
                // Onshore: nothing is fabricated or installed offshore.
                defaultDecommEngine = new Decommission(Name, true, true, true, false, false, true, true);
            }
            // The adapter is reassigned on every run, so a DecommAdapter replaced since the last
            // run takes effect.
            defaultDecommEngine.Adapter = _DecommAdapter;
            defaultDecommEngine.CostEngineCalculate();
        }

        QCostValue IQDecommDefaultCostEngine.RootCostValue
        {
            // Null through ?. until the first decommissioning calculation has built the engine.
            get { return defaultDecommEngine?.DecommCosts; }
            set { defaultDecommEngine.DecommCosts = value; }
        }

        IDictionary<SummaryCostType, CostSummaryInfo> IQDecommDefaultCostEngine.DecomCostSummary => DecomCostSummary;

        #endregion

        #region IRecalculable Members

        QValueList IRecalculable.Recalculate(QValue ValueToRecalculate)
        {
            // Matches the changed value's name against the PropertyName constants; every other
            // input returns an empty list.
            switch (ValueToRecalculate.Name)
            {
                case PropertyName.Prefab_Type:
                case PropertyName.Prefab_ModulePct:
                case PropertyName.Prefab_OtherPipingSpoolsPresent:
                case PropertyName.Prefab_OtherSteelworkPresent:
                case PropertyName.Prefab_OtherPipingSpoolsPct:
                case PropertyName.Prefab_OtherSteelworkPct:
                    return CalculatePrefabrication();

                case PropertyName.Terrain:
                    // Winterisation runs first and its list is then extended with the
                    // prefabrication results, so the caller gets both sets of changes.
                    QValueList changed = CalculateWinterisation();
                    changed.Append(CalculatePrefabrication());
                    return changed;

                default:
                    // Plain inputs: the sub-components pick them up at the next calculation.
                    return new QValueList();
            }
        }

        #endregion

        #region IContainerComponent Members

        void IContainerComponent.SubProjectCalculatedHandler(QFieldDevComponent[] subComponents)
        {
        }

        /// <summary>
        /// For example, a manifold station keeps Manifolding and every kind that reaches the
        /// default. It drops the processing kinds and compression, and keeps water injection only
        /// while the capacity is above 0 bbl/d.
        /// </summary>
        private bool IsSubComponentRequired(ProductionFacilitySubComponent type)
        {
            switch (type)
            {
                case ProductionFacilitySubComponent.Manifolding:
                    return FunctionManifold;
                case ProductionFacilitySubComponent.OilProcessing:
                case ProductionFacilitySubComponent.GasProcessing:
                case ProductionFacilitySubComponent.ProducedWater:
                case ProductionFacilitySubComponent.ProductStorage:
                case ProductionFacilitySubComponent.ProductExport:
                    return FunctionProduction;
                case ProductionFacilitySubComponent.GasCompression:
                    return FunctionCompression;
                case ProductionFacilitySubComponent.WaterInjection:
                    // Depends on CapacityWaterInj as last written by CalculateTotalCapacities, so
                    // the configuration follows the capacities of the last calculation.
                    return _qPropTE[PropertyName.CapacityWaterInj].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day) > 0;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Creates the required sub-components that do not exist yet, removes those no longer
        /// required, and links the rest in enum order.
        /// </summary>
        void IContainerComponent.CreateConfiguration()
        {
            // Tracks the last required sub-component, so links skip over the kinds that were
            // removed.
            QFieldDevSubComponent previous = null;
            // Every link is broken first and rebuilt below, so a removed sub-component leaves no
            // link behind and the chain always follows enum order.
            subProject.BreakLinks();

            // Enum order sets both the chain order and the order of creation.
            foreach (ProductionFacilitySubComponent type in Enum.GetValues(typeof(ProductionFacilitySubComponent)))
            {
                QFieldDevSubComponent current = GetSubComponent(type);
                if (!IsSubComponentRequired(type))
                {
                    // A sub-component no longer required is removed from the sub-project.
                    if (current != null)
                    {
                        (subProject as QProject).RemoveComponent(current);
                    }
                    continue;
                }

                if (current == null)
                {
                    // Created through the interface method so that the kind gets its matching
                    // adapter and its name from _SubComponentNames.
                    current = ((IContainerComponent)this).CreateSubComponent((int)type, _SubComponentNames[type]);
                    (subProject as QProject).AddComponent(current);
                }

                // For example, if GasCompression and WaterInjection are not required,
                // GasProcessing links straight to ProducedWater.
                if (previous != null)
                {
                    (subProject as QProject).CreateLink(previous, current);
                }
                previous = current;
            }
        }

        QFieldDevSubComponent IContainerComponent.CreateSubComponent(int subComponentType, string name)
        {
            // An int outside the enum gives null rather than a sub-component.
            if (!Enum.IsDefined(typeof(ProductionFacilitySubComponent), subComponentType))
            {
                return null;
            }

            QFieldDevSubComponent subComponent;
            switch ((ProductionFacilitySubComponent)subComponentType)
            {
                case ProductionFacilitySubComponent.Manifolding:
                    // Each adapter is handed this facility, and some also the project profile, so
                    // the sub-component reads its inputs from the facility live during
                    // calculation.
                    subComponent = new Manifolding(name, new ProductionFacilityManifoldingAdapter(this, _projectProfile));
                    break;
                case ProductionFacilitySubComponent.OilProcessing:
                    // The two trailing false arguments are passed the same way to oil processing,
                    // gas processing and gas compression.
                    subComponent = new OilProcessing(name, new ProductionFacilityOilProcessingAdaptor(this, _projectProfile), false, false);
                    break;
                case ProductionFacilitySubComponent.GasProcessing:
                    subComponent = new GasProcessing(name, new ProductionFacilityGasProcessingAdapter(this), false, false);
                    break;
                case ProductionFacilitySubComponent.GasCompression:
                    subComponent = new GasCompression(name, new ProductionFacilityGasCompressionAdapter(this), false, false);
                    break;
                case ProductionFacilitySubComponent.WaterInjection:
                    subComponent = new ProductionFacilityWaterInjection(name, new ProductionFacilityWaterInjectionAdapter(this));
                    break;
                case ProductionFacilitySubComponent.ProducedWater:
                    subComponent = new ProductionFacilityProducedWater(name, new ProductionFacilityProducedWaterAdapter(this));
                    break;
                case ProductionFacilitySubComponent.ProductStorage:
                    subComponent = new ProductStorage(name, new ProductionFacilityProductStorageAdapter(this));
                    break;
                case ProductionFacilitySubComponent.ProductExport:
                    subComponent = new ProductExport(name, new ProductionFacilityProductExportAdapter(this, _projectProfile));
                    break;
                case ProductionFacilitySubComponent.CustomEquipmentContainer:
                    subComponent = new CustomEquipmentContainer(name, new ProductionFacilityCustomEquipmentAdapter(this));
                    break;
                case ProductionFacilitySubComponent.ControlComms:
                    subComponent = new ProductionFacilityControlAndCommunications(name, new ProductionFacilityControlAndCommunicationsAdapter(this));
                    break;
                case ProductionFacilitySubComponent.Utilities:
                    subComponent = new ProductionFacilityUtilities(name, new ProductionFacilityUtilitiesAdapter(this));
                    break;
                case ProductionFacilitySubComponent.Power:
                    subComponent = new ProductionFacilityPowerGeneration(name, new ProductionFacilityPowerGenerationAdapter(this));
                    break;
                default:
                    // Reached only for CivilsArea, since every other defined kind has its own
                    // case.
                    subComponent = new ProductionFacilityCivils(name, new ProductionFacilityCivilsAdapter(this));
                    break;
            }

            // Records the kind's int on the sub-component.
            subComponent.SubComponentSubType = subComponentType;
            return subComponent;
        }

        void IContainerComponent.RemoveInvalidSubComponentProxies()
        {
            // The facility always shows its whole configuration: no proxies to remove.
        }

        /// <summary>Supplies the water injection sub-component with the facility's values.</summary>
        private class ProductionFacilityWaterInjectionAdapter : IProductionFacilityWaterInjectionAdapter
        {
            /// <summary>
            /// The adapter holds the facility and reads its values on each access, so they always
            /// reflect the current property set.
            /// </summary>
            private readonly ProductionFacility _ProductionFacility;

            public ProductionFacilityWaterInjectionAdapter(ProductionFacility productionFacility)
            {
                _ProductionFacility = productionFacility;
            }

            public QFieldDevComponent ParentProductionFacility => _ProductionFacility;

            /// <summary>
            /// The capacity is read in barrels per day; it is the same value that decides whether
            /// this sub-component exists.
            /// </summary>
            public double Capacity_bbl_day => _ProductionFacility._qPropTE[PropertyName.CapacityWaterInj].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);

            public double ManifoldOperatingPressure_bara => _ProductionFacility.GetWaterInjectionPressureFromManifold_bara();

            /// <summary>
            /// Ambient temperature and elevation come from the facility's own inputs.
            /// </summary>
            public double MaximumAmbientAirTemperatureC => _ProductionFacility._qPropTE[PropertyName.MaxAmbientTemp].ToDouble(QUnitID.Temperature_Degrees_Centigrade);

            public double Elevation_m => _ProductionFacility._qPropTE[PropertyName.Elevation].ToDouble(QUnitID.Length_Metres);
        }

        #endregion

        #region IOnshoreComponent and IPrefabricatedComponent Members

        double IOnshoreComponent.Prefab_Manhours => 0;

        double IOnshoreComponent.Construction_Manhours => 0;

        /// <summary>
        /// Cast from the stored int without checking; the winterisation, man-hour and productivity
        /// calculations read it.
        /// </summary>
        public TerrainType Terrain => (TerrainType)_qPropTE[PropertyName.Terrain].ToInt();

        double IOnshoreComponent.Elevation_m => _qPropTE[PropertyName.Elevation].ToDouble(QUnitID.Length_Metres);

        QValue IPrefabricatedComponent.PipingSpoolsPct => _qPropTE[PropertyName.Prefab_OtherPipingSpoolsPct];
        QValue IPrefabricatedComponent.SteelworkPresent => _qPropTE[PropertyName.Prefab_OtherSteelworkPresent];
        QValue IPrefabricatedComponent.PipingSpoolsPresent => _qPropTE[PropertyName.Prefab_OtherPipingSpoolsPresent];
        QValue IPrefabricatedComponent.PrefabType => _qPropTE[PropertyName.Prefab_Type];
        QValue IPrefabricatedComponent.SteelworkPct => _qPropTE[PropertyName.Prefab_OtherSteelworkPct];
        QValue IPrefabricatedComponent.ModulePct => _qPropTE[PropertyName.Prefab_ModulePct];

        #endregion

        #region IComponentHasManHoursSubCostSheets Members

        // The cost sheet holds no prefabrication or construction group to detail in a sub-sheet.
        bool IComponentHasManHoursSubCostSheetsGeneral.Fabrication => false;
        bool IComponentHasManHoursSubCostSheetsGeneral.Prefabrication => false;
        bool IComponentHasManHoursSubCostSheetsGeneral.Construction => false;

        double IComponentHasManHoursSubCostSheetsGeneral.CalculateUnitRate(string costValueName)
        {
            // The unit rate comes from the named row of the current cost tree.
            return ManHoursCostBreakdownCommon.CalculateUnitRate(_qcvalRoot.ReturnQCostValue(costValueName));
        }

        double IComponentHasManHoursSubCostSheetsGeneral.CalculateManHoursPerUnit(string costValueName, DataItem TimePerUnit, QUnitID qunid, int manHoursPerUnitType)
        {
            var type = (ManHoursCostBreakdownCommon.ManHoursPerUnitType)manHoursPerUnitType;
            // The int from the interface is cast to the breakdown's own man-hours-per-unit type.
            return ManHoursCostBreakdownCommon.CalculateManHoursPerUnit(CostOnshoreDatabase, _qcvalRoot.ReturnQCostValue(costValueName), TimePerUnit, qunid, type);
        }

        double IComponentHasManHoursSubCostSheetsOnshore.CalculateUnitRatePerManHour(string costValueName, DataItem CostDataItem)
        {
            // The onshore rate per man-hour depends on the terrain.
            return ManHoursCostBreakdownOnshore.CalculateUnitRatePerManHour(CostOnshoreDatabase, Terrain, _qcvalRoot.ReturnQCostValue(costValueName), CostDataItem);
        }

        double IComponentHasManHoursSubCostSheetsOnshore.CalculateCivilsUnitRatePerManHour()
        {
            return 0;
        }

        /// <summary>
        /// Man-hours per unit of a construction row, scaled by the terrain productivity factor
        /// where asked.
        /// </summary>
        double IComponentHasManHoursSubCostSheetsOnshore.CalculateConstructionManHoursPerUnit(string costValueName, DataItem TimePerUnit, QUnitID qunid, int manHoursPerUnitType,
            bool applyProductivityFactor, bool sitePreparation, bool increasedFoundation, DataItem WinterGravelBaseFactor)
        {
            QCostValue costValue = _qcvalRoot.ReturnQCostValue(costValueName);
            // Starts from the general man-hours per unit, then applies the optional factors.
            double manHours = ((IComponentHasManHoursSubCostSheetsGeneral)this).CalculateManHoursPerUnit(costValueName, TimePerUnit, qunid, manHoursPerUnitType);
            if (applyProductivityFactor)
            {
                // Both factors multiply: 10 man-hours per unit with a terrain factor of 1.3 and a
                // winter gravel base factor of 1.1 gives 14.3.
                manHours *= ManHoursCostBreakdownOnshore.CalculateProductivityTerrainFactor(CostOnshoreDatabase, costValue, Terrain, sitePreparation);
            }
            if (increasedFoundation)
            {
                manHours *= CostOnshoreDatabase.GetItem(WinterGravelBaseFactor);
            }
            return manHours;
        }

        #endregion

        #region IScheduleComponent Members

        /// <summary>
        /// Project management from day 0, then the design, procurement, prefabrication and construction of the
        /// schedule table's row for the facility's man-hours, each its lag after the start of the project management.
        /// </summary>
        ScheduleActivitiesDictionary IScheduleComponent.ScheduleActivities()
        {
            var activities = new ScheduleActivitiesDictionary();
            // Project management starts at day 0 and every other activity is tied to its start.
            var projManage = new ScheduleActivity(this, SchedulingActivityCode.ProjManage) { StartDay = 0 };
            activities.Add(SchedulingActivityCode.ProjManage, projManage);
            // Each activity starts its lag after project management starts (start-to-start); a
            // design lag of 30 days therefore starts design on day 30.
            AddScheduleActivity(activities, projManage, SchedulingActivityCode.Design, tblPFSchedule.DesignLag, tblPFSchedule.DesignDur);
            AddScheduleActivity(activities, projManage, SchedulingActivityCode.Procurement, tblPFSchedule.ProcurementLag, tblPFSchedule.ProcurementDur);
            AddScheduleActivity(activities, projManage, SchedulingActivityCode.Prefabrication, tblPFSchedule.PrefabricationLag, tblPFSchedule.PrefabricationDur);
            AddScheduleActivity(activities, projManage, SchedulingActivityCode.Construction, tblPFSchedule.ConstructionLag, tblPFSchedule.ConstructionDur);
            return activities;
        }

        /// <summary>
        /// The lag and the duration both come from the schedule table row selected by the sheet's
        /// man-hours.
        /// </summary>
        private void AddScheduleActivity(ScheduleActivitiesDictionary activities, ScheduleActivity projManage, SchedulingActivityCode code, tblPFSchedule lag, tblPFSchedule duration)
        {
            activities.Add(code, new ScheduleActivity(this, code)
            {
                Duration = ScheduleDays(duration),
                LinkedToActivity = new ScheduleActivityLink(projManage, projManage.ThisActivity, ScheduleActivityLinkType.StartToStart, ScheduleDays(lag))
            });
        }

        /// <summary>A lag or duration of the schedule table, in days, on the row of the cost sheet's man-hours.</summary>
        private double ScheduleDays(tblPFSchedule column)
        {
            // The sheet's total man-hours serve as the lookup key in the table's Manhours column,
            // and the asked column is returned in days, so the schedule follows the last cost
            // calculation.
            return TechnicalOnshoreDatabase.GetItemFromTable((DataItem)tblPFSchedule.Manhours, _qcvalRoot.ManHours, tblPFSchedule.Manhours, QUnitID.Dimensionless_Dimensionless, column, QUnitID.Time_Days);
        }

        ComponentType IScheduleComponent.ComponentType() => ComponentType;

        string IScheduleComponent.ComponentName() => Alias;

        PhaseTypes IScheduleComponent.SchedulePhaseType() => PhaseTypes.Main;

        double IScheduleComponent.ActivityBareCost(SchedulingActivityCode activityCode)
        {
            switch (activityCode)
            {
                // The procurement buys the equipment and the bulk materials.
                case SchedulingActivityCode.Procurement:
                    // Procurement buys equipment and bulk materials, so both groups are extracted
                    // by the names ResetQCostValues gives them.
                    return _qcvalRoot.ExtractCost(CostSummaryChunkNames.Equipment) + _qcvalRoot.ExtractCost("Materials");
                case SchedulingActivityCode.Construction:
                    return _qcvalRoot.ExtractCost("Construction");
                case SchedulingActivityCode.Prefabrication:
                    return _qcvalRoot.ExtractCost("Prefabrication");
                default:
                    return 0;
            }
        }

        /// <summary>
        /// These are the costs not tied to any activity: the InsCert and ContingTot rows.
        /// </summary>
        double IScheduleComponent.UnassociatedCosts() => _qcvalRoot.ExtractCost("InsCert") + _qcvalRoot.ExtractCost("ContingTot");

        /// <summary>
        /// The root's total cost, converted to double.
        /// </summary>
        double IScheduleComponent.ComponentCost() => (double)_qcvalRoot.CostValue;

        string IScheduleComponent.ID() => ID;

        #endregion

        #region Export Members

        /// <summary>True where an onshore pipeline of the given flow type leaves the facility.</summary>
        bool IComponentExportPipeline.ExportPipelineExists(int requiredFlowType)
        {
            // Compares the pipeline's flow type as an int with the requested one; only outbound
            // onshore pipelines are counted.
            return OutboundLinks.OfType<PipelineOnshore>().Any(pipeline => (int)pipeline.Flow == requiredFlowType);
        }

        /// <summary>
        /// Each product stream pairs the product's flow with its density; unset values read as 0.
        /// </summary>
        QLiquidExportStream IComponentExport.LiquidExportStreamHCLiquid() => LiquidStream(LiquidOilFlow, LiquidDensityOil);
        QLiquidExportStream IComponentExport.LiquidExportStreamLPG() => LiquidStream(LiquidLPGFlow, LiquidDensityLPG);
        QLiquidExportStream IComponentExport.LiquidExportStreamNGL() => LiquidStream(LiquidNGLFlow, LiquidDensityNGL);
        QLiquidExportStream IComponentExport.LiquidExportStreamGasoline() => LiquidStream(LiquidGasolineFlow, LiquidDensityGasoline);
        QLiquidExportStream IComponentExport.LiquidExportStreamWater() => LiquidStream(LiquidWaterFlow, LiquidDensityWater);

        QLiquidExportStream IComponentExport.LiquidExportStreamWaterInjection()
        {
            QLiquidExportStream stream = LiquidStream(_qPropTE[PropertyName.CapacityWaterInj], LiquidDensityWater);
            // The water injection stream keeps the capacity as its flow but replaces the arrival
            // pressure with the water injection module's delivery pressure.
            stream.Pressure_bara = GetWaterInjectionPressureFromWaterInjectionModule_bara();
            return stream;
        }

        /// <summary>The facility imports no water.</summary>
        QLiquidExportStream IComponentExport.LiquidImportWater() => new QLiquidExportStream();

        /// <summary>Export gas at the gas compression outlet, else at the gas processing outlet.</summary>
        QGasExportStream IComponentExport.GasExportStream()
        {
            // The pressure is set in up to three steps, each later one winning: the arrival
            // pressure, then the gas processing outlet, then the export compressor discharge. Gas
            // processing also replaces the GasMW molecular weight.
            QGasExportStream stream = GasStream(_qPropTE[PropertyName.CapacityExportGas]);
            IQTechnicalEngine gasProcessing = GasProcessing;
            if (gasProcessing != null)
            {
                stream.Pressure_bara = gasProcessing.Properties[GasProcessing.PropertyName.GasOutStreamPressure].ToDouble(QUnitID.Pressure_Bars_absolute);
                stream.MolWeight = gasProcessing.Properties[GasProcessing.PropertyName.GasOutStreamMW].ToDouble();
            }
            // Without gas compression or an export system the gas processing outlet pressure
            // stands.
            GasCompGeneral export = GasCompression?.ExportGas();
            if (export != null)
            {
                stream.Pressure_bara = ((IQTechnicalEngine)export).Properties["DischargePressure"].ToDouble(QUnitID.Pressure_Bars_absolute);
            }
            return stream;
        }

        QGasExportStream IComponentExport.GasInjectionExportStream()
        {
            // Injection gas takes the injection compressor's discharge pressure where one exists,
            // else the arrival pressure.
            QGasExportStream stream = GasStream(_qPropTE[PropertyName.CapacityGasInj]);
            GasCompGeneral injection = GasCompression?.InjectionGas();
            if (injection != null)
            {
                stream.Pressure_bara = ((IQTechnicalEngine)injection).Properties["DischargePressure"].ToDouble(QUnitID.Pressure_Bars_absolute);
            }
            return stream;
        }

        QGasExportStream IComponentExport.GasLiftExportStream()
        {
            // Lift gas follows the same rule with the lift compressor's discharge.
            QGasExportStream stream = GasStream(_qPropTE[PropertyName.CapacityGasLift]);
            GasCompGeneral lift = GasCompression?.LiftGas();
            if (lift != null)
            {
                stream.Pressure_bara = ((IQTechnicalEngine)lift).Properties["DischargePressure"].ToDouble(QUnitID.Pressure_Bars_absolute);
            }
            return stream;
        }

        /// <summary>
        /// A null flow or density reads as 0; the pressure always starts at the high arrival
        /// pressure, which callers may replace.
        /// </summary>
        private QLiquidExportStream LiquidStream(QValue flow, QValue density)
        {
            return new QLiquidExportStream
            {
                Flow_m_bbl_per_day = flow.IsNull ? 0 : flow.ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day),
                Density_kg_per_m3 = density.IsNull ? 0 : density.ToDouble(QUnitID.Liquid_density_Kilograms_per_cubic_metre),
                Pressure_bara = _qPropTE[PropertyName.HighArrivalPressure].ToDouble(QUnitID.Pressure_Bars_absolute)
            };
        }

        /// <summary>
        /// A null flow reads as 0; molecular weight and pressure start from the facility's GasMW
        /// and high arrival pressure.
        /// </summary>
        private QGasExportStream GasStream(QValue flow)
        {
            return new QGasExportStream
            {
                Flow_mm_scf_per_day = flow.IsNull ? 0 : flow.ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day),
                MolWeight = _qPropTE[PropertyName.GasMW].ToDouble(),
                Pressure_bara = _qPropTE[PropertyName.HighArrivalPressure].ToDouble(QUnitID.Pressure_Bars_absolute)
            };
        }

        // The pipe sizes of the product export lines, held for the pipeline sizing.
        public QValue ProductExportOilHCLiquidFlowrate { get; set; }
        /// <summary>
        /// Plain auto-properties that do not live in _qPropTE; each stays null until something sets
        /// it.
        /// </summary>
        public QValue ProductExportOilMaterial { get; set; }
        public QValue ProductExportOilLength { get; set; }
        public QValue ProductExportOilPressureLocked { get; set; }
        public QValue ProductExportOilPressureIn { get; set; }
        public QValue ProductExportOilPressureOut { get; set; }
        public QValue ProductExportOilTemperature { get; set; }
        public QValue ProductExportOilDiameter { get; set; }
        public QValue ProductExportOilWallThickness { get; set; }
        public QValue ProductExportOilCorrosionAllowance { get; set; }
        public QValue ProductExportOilLiquidDensity { get; set; }
        public QValue ProductExportOilAndWaterOilFlowrate { get; set; }
        public QValue ProductExportOilAndWaterWaterFlowrate { get; set; }
        public QValue ProductExportOilAndWaterMaterial { get; set; }
        public QValue ProductExportOilAndWaterLength { get; set; }
        public QValue ProductExportOilAndWaterPressureLocked { get; set; }
        public QValue ProductExportOilAndWaterPressureIn { get; set; }
        public QValue ProductExportOilAndWaterPressureOut { get; set; }
        public QValue ProductExportOilAndWaterTemperature { get; set; }
        public QValue ProductExportOilAndWaterDiameter { get; set; }
        public QValue ProductExportOilAndWaterWallThickness { get; set; }
        public QValue ProductExportOilAndWaterCorrosionAllowance { get; set; }
        public QValue ProductExportOilAndWaterLiquidDensity { get; set; }
        public QValue ProductExportNGLLiquidFlowrate { get; set; }
        public QValue ProductExportNGLMaterial { get; set; }
        public QValue ProductExportNGLLength { get; set; }
        public QValue ProductExportNGLPressureLocked { get; set; }
        public QValue ProductExportNGLPressureIn { get; set; }
        public QValue ProductExportNGLPressureOut { get; set; }
        public QValue ProductExportNGLTemperature { get; set; }
        public QValue ProductExportNGLDiameter { get; set; }
        public QValue ProductExportNGLWallThickness { get; set; }
        public QValue ProductExportNGLCorrosionAllowance { get; set; }
        public QValue ProductExportNGLLiquidDensity { get; set; }
        public QValue ProductExportLPGLiquidFlowrate { get; set; }
        public QValue ProductExportLPGMaterial { get; set; }
        public QValue ProductExportLPGLength { get; set; }
        public QValue ProductExportLPGPressureLocked { get; set; }
        public QValue ProductExportLPGPressureIn { get; set; }
        public QValue ProductExportLPGPressureOut { get; set; }
        public QValue ProductExportLPGTemperature { get; set; }
        public QValue ProductExportLPGDiameter { get; set; }
        public QValue ProductExportLPGWallThickness { get; set; }
        public QValue ProductExportLPGCorrosionAllowance { get; set; }
        public QValue ProductExportLPGLiquidDensity { get; set; }
        public QValue ProductExportGasolineLiquidFlowrate { get; set; }
        public QValue ProductExportGasolineMaterial { get; set; }
        public QValue ProductExportGasolineLength { get; set; }
        public QValue ProductExportGasolinePressureLocked { get; set; }
        public QValue ProductExportGasolinePressureIn { get; set; }
        public QValue ProductExportGasolinePressureOut { get; set; }
        public QValue ProductExportGasolineTemperature { get; set; }
        public QValue ProductExportGasolineDiameter { get; set; }
        public QValue ProductExportGasolineWallThickness { get; set; }
        public QValue ProductExportGasolineCorrosionAllowance { get; set; }
        public QValue ProductExportGasolineLiquidDensity { get; set; }
        public QValue ProductExportWaterLiquidFlowrate { get; set; }
        public QValue ProductExportWaterMaterial { get; set; }
        public QValue ProductExportWaterLength { get; set; }
        public QValue ProductExportWaterPressureLocked { get; set; }
        public QValue ProductExportWaterPressureIn { get; set; }
        public QValue ProductExportWaterPressureOut { get; set; }
        public QValue ProductExportWaterTemperature { get; set; }
        public QValue ProductExportWaterDiameter { get; set; }
        public QValue ProductExportWaterWallThickness { get; set; }
        public QValue ProductExportWaterCorrosionAllowance { get; set; }
        public QValue ProductExportWaterLiquidDensity { get; set; }

        #endregion

        #region IComponentProductionFacility Members

        /// <summary>
        /// The lower-case interface members simply forward to the function flags, defaults
        /// included.
        /// </summary>
        bool IComponentProductionFacility.functionCompression() => FunctionCompression;
        bool IComponentProductionFacility.functionManifolding() => FunctionManifold;
        bool IComponentProductionFacility.functionProduction() => FunctionProduction;

        /// <summary>No caller reads a facility's manning; none is counted.</summary>
        int IComponentProductionFacility.ManningLevelBySystemTotal() => 0;

        /// <summary>
        /// No oil processing reports 0 stages.
        /// </summary>
        int IComponentProductionFacility.NumberOfStagesOfSeparation() => ProductionFacilityOilProcessing?.NumberOfProductionSeparatorStages ?? 0;

        /// <summary>Two-phase where the single production stage separates gas from liquid only.</summary>
        bool IComponentProductionFacility.OilProcessingHasTwoPhases()
        {
            OilProcessing oilProcessing = ProductionFacilityOilProcessing;
            // Anything other than exactly one production stage is reported as not two-phase.
            if (oilProcessing == null || oilProcessing.NumberOfProductionSeparatorStages != 1)
            {
                return false;
            }
            Separator separator = oilProcessing.FirstProductionSeparator();
            if (separator == null)
            {
                return false;
            }
            // The separator type is read as an int and cast; only the vertical and the two-phase
            // horizontal types count as two-phase.
            var separatorType = (Separator.SeparatorTypes)((IQTechnicalEngine)separator).Properties.Items("SeparatorType").ToInt();
            return separatorType == Separator.SeparatorTypes.Vertical ||
                   separatorType == Separator.SeparatorTypes.Horizontal_2Phase_1Feed ||
                   separatorType == Separator.SeparatorTypes.Horizontal_2Phase_2Feed;
        }

        PowerGenerationType IComponentPowerGenAndDist.PowerGenerationAndDistribution()
        {
            IQTechnicalEngine power = PowerGeneration;
            // With no power generation sub-component the facility reports distribution only.
            return power == null ? PowerGenerationType.DistributionOnly : (PowerGenerationType)power.Properties["Type"].ToInt();
        }

        #endregion

        #region Other interface Members

        /// <summary>
        /// Every facility requires the onshore licence alone.
        /// </summary>
        LicenceType[] ILicensedComponent.LicencesRequired => new[] { LicenceType.Onshore };

        string IPipelineEndpoint.ComponentAlias => Alias;

        /// <summary>
        /// A line starting at the facility (Inlet) carries its export products and injection
        /// capacities; a production line ending at it (Outlet) brings its total inflow.
        /// </summary>
        double IPipelineEndpoint.GetLiquidHCFlow_Mbbld(FlowType flowType, PipelinePressureLocked end)
        {
            // For example, the Outlet end with TwoPhase gives TotalOilCond, the Inlet end with NGL
            // gives LiquidNGLFlow, and the Outlet end with Oil gives 0.
            const QUnitID mbbld = QUnitID.Liquid_volume_flow_Thousand_barrels_per_day;
            if (end == PipelinePressureLocked.Outlet)
            {
                return IsProductionInflow(flowType) ? _qPropTE[PropertyName.TotalOilCond].ToDouble(mbbld) : 0;
            }
            switch (flowType)
            {
                case FlowType.Oil:
                case FlowType.OilAndWater:
                case FlowType.Condensate:
                    return LiquidOilFlow.ToDouble(mbbld);
                case FlowType.NGL:
                    return _qPropTE[PropertyName.LiquidNGLFlow].ToDouble(mbbld);
                case FlowType.LPG:
                    return _qPropTE[PropertyName.LiquidLPGFlow].ToDouble(mbbld);
                case FlowType.Gasoline:
                    return _qPropTE[PropertyName.LiquidGasolineFlow].ToDouble(mbbld);
            }
            return 0;
        }

        /// <summary>
        /// Water follows the same split: production inflow at the Outlet end, and at the Inlet end
        /// the injection capacity or the exported water.
        /// </summary>
        double IPipelineEndpoint.GetLiquidWaterFlow_Mbbld(FlowType flowType, PipelinePressureLocked end)
        {
            const QUnitID mbbld = QUnitID.Liquid_volume_flow_Thousand_barrels_per_day;
            if (end == PipelinePressureLocked.Outlet)
            {
                return IsProductionInflow(flowType) ? _qPropTE[PropertyName.TotalProducedWater].ToDouble(mbbld) : 0;
            }
            switch (flowType)
            {
                case FlowType.WaterInjection:
                    return _qPropTE[PropertyName.CapacityWaterInj].ToDouble(mbbld);
                case FlowType.Water:
                case FlowType.OilAndWater:
                    return LiquidWaterFlow.ToDouble(mbbld);
            }
            return 0;
        }

        /// <summary>
        /// Gas at the Outlet end is the total inflow; at the Inlet end, export, injection and lift
        /// lines each get their own capacity.
        /// </summary>
        double IPipelineEndpoint.GetGasFlow_MMscfd(FlowType flowType, PipelinePressureLocked end)
        {
            const QUnitID mmscfd = QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day;
            if (end == PipelinePressureLocked.Outlet)
            {
                return IsProductionInflow(flowType) ? _qPropTE[PropertyName.TotalGas].ToDouble(mmscfd) : 0;
            }
            switch (flowType)
            {
                case FlowType.Gas:
                    return _qPropTE[PropertyName.CapacityExportGas].ToDouble(mmscfd);
                case FlowType.GasInjection:
                    return _qPropTE[PropertyName.CapacityGasInj].ToDouble(mmscfd);
                case FlowType.GasLift:
                    return _qPropTE[PropertyName.CapacityGasLift].ToDouble(mmscfd);
            }
            return 0;
        }

        /// <summary>
        /// The arrival pressure for production lines ending here; the water injection delivery
        /// pressure for water injection lines starting here; zero otherwise.
        /// </summary>
        double IPipelineEndpoint.GetPressure_bara(FlowType flowType, PipelinePressureLocked end)
        {
            // Production lines ending here get the profile's wellhead arrival pressure.
            if (end == PipelinePressureLocked.Outlet)
            {
                return IsProductionInflow(flowType) ? ArrivalPressure_bara : 0;
            }
            return flowType == FlowType.WaterInjection ? GetWaterInjectionPressureFromWaterInjectionModule_bara() : 0;
        }

        double IPipelineEndpoint.GetTemperature_degC(FlowType flowType, PipelinePressureLocked end)
        {
            // Only production lines ending here have a temperature; every other case gives 0.
            return end == PipelinePressureLocked.Outlet && IsProductionInflow(flowType) ? ArrivalTemperature_deg_celsius : 0;
        }

        double IPipelineEndpoint.GetLiquidDensity_Api(FlowType flowType, PipelinePressureLocked end)
        {
            // Densities are given only for lines starting at the facility, which carry its
            // products.
            if (end != PipelinePressureLocked.Inlet)
            {
                return 0;
            }
            string density;
            switch (flowType)
            {
                case FlowType.Oil:
                case FlowType.OilAndWater:
                case FlowType.Condensate:
                    density = PropertyName.LiquidDensityOil;
                    break;
                case FlowType.NGL:
                    density = PropertyName.LiquidDensityNGL;
                    break;
                case FlowType.LPG:
                    density = PropertyName.LiquidDensityLPG;
                    break;
                case FlowType.Gasoline:
                    density = PropertyName.LiquidDensityGasoline;
                    break;
                default:
                    // Water and gas flow types have no API gravity and give 0.
                    return 0;
            }
            // A density not yet set (0 kg/m3) has no API gravity.
            return _qPropTE[density].ToDouble() > 0 ? _qPropTE[density].ToDouble(QUnitID.Liquid_density_Degrees_API) : 0;
        }

        /// <summary>
        /// These three flow types are what the facility receives from production; every other type
        /// is a product or an injection stream.
        /// </summary>
        static bool IsProductionInflow(FlowType flowType) =>
            flowType == FlowType.TwoPhase || flowType == FlowType.OilAndGas || flowType == FlowType.Other;

        /// <summary>
        /// The facility is its own equipment list component.
        /// </summary>
        public QFieldDevComponent EquipmentListComponent => this;

        /// <summary>The equipment of every sub-component that lists its own.</summary>
        public ComponentEquipmentList GetEquipmentList()
        {
            // Systems are added in enum order, and only from sub-components that implement
            // IEquipmentSystem.
            var equipmentList = new ComponentEquipmentList(Alias + " equipment list");
            foreach (ProductionFacilitySubComponent type in Enum.GetValues(typeof(ProductionFacilitySubComponent)))
            {
                if (GetSubComponent(type) is IEquipmentSystem system)
                {
                    equipmentList.AddSystem(system.GetEquipment());
                }
            }
            return equipmentList;
        }

        public IComponentMetricsSection GetMetricsSectionProvider()
        {
            // A new metrics provider is returned on every call.
            return new ProductionFacilityMetrics();
        }

        QFieldDevSubComponent ISubComponentCostSheetHost.GetSubComponent(string lineItemName, out string missingMessage)
        {
            // The message is always empty; the sub-component is found by the line item's name,
            // which is why the utilities row is named after its sub-component.
            missingMessage = string.Empty;
            return SubProject.FindSubComponentByName(lineItemName);
        }

        int IGasTurbineCount.GasTurbineCount => MachineCounter.GasTurbineCount(this);

        int ICompressorCount.CompressorCount => MachineCounter.CompressorCount(this);

        /// <summary>
        /// Counts come from the sub-components and are 0 where one is absent.
        /// </summary>
        int IEquipmentCount.OilProcessingSeparators => ProductionFacilityOilProcessing?.SeparatorsCount ?? 0;

        int IEquipmentCount.GasProcessingGasDehydrators => GasProcessing?.DehydratorsCount ?? 0;

        int IEquipmentCount.OilProcessingOilDehydrators => ProductionFacilityOilProcessing?.DehydratorsCount ?? 0;

        #endregion
    }
}
