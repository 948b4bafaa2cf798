/*
 * Extends the partial Topside class with the bulk, equipment-item and custom-equipment enums and
 * the members that read its state. Field values come from the technical-engine properties
 * (_qPropTE) and the project profile. Typed sub-components are fetched through GetSubComponent.
 * Weights are read from the cost sheet in tonnes. GetWeightFromCostSheet(TopsideEquipmentItems)
 * adds the custom equipment weight, keyed by the item's integer, to the item's own cost sheet
 * lines. The Calculate* methods write a value into a property and return it wrapped in a
 * QValueList. The facilities-for-subsea members sum over the attached subsea developments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component.CustomEquipment;
using RalnoTo.Questor.Domain.Factory;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.QuestorShared.PipelinesAndFlowlines.ElectricalHeating;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Bulk material categories of a topside deck, as used by the bulk weights (Bulks) and the
    /// materials and fabrication lines of the cost sheet.
    /// </summary>
    public enum TopsideBulkType
    {
        /// <summary>
        /// Members take the default numbering from 0 upward, so inserting or reordering members
        /// changes their integer values.
        /// </summary>
        PrimarySteel,
        SecondarySteel,
        Equipment,
        Piping,
        Electrical,
        Instruments,
        Others,
        OperatingWeightFactor
    }

    /// <summary>
    /// Equipment items of a topside that carry bulk factors, in cost sheet order. The values also
    /// key custom equipment "treat as" categories (see CustomEquipmentContainerModuleTypes).
    /// </summary>
    public enum TopsideEquipmentItems
    {
        /// <summary>
        /// Default numbering from 0; the integer keys
        /// CustomEquipmentContainer.GetWeight_te((int)item) and is the value of each
        /// CustomEquipmentContainerModuleTypes member. Inserting a member shifts every later value
        /// and changes which custom equipment weight an item picks up.
        /// </summary>
        PlatformXmasTreesAndSpools,
        Wellhead,
        WellheadManifoldingAccessories,
        MultiphaseMetering,
        ManifoldPigging,
        OPSeparation,
        OPDehydration,
        OPHeating,
        OPSATCooling,
        OPFFCooling,
        OPPheHeating,
        OPPheCooling,
        OilExport,
        ExportOilPigging,
        DryOilTank,
        GPCoolingWater,
        GPCoolingAir,
        GPMercuryRemoval,
        GPSweetMemPre,
        GPSweetMemMem,
        GPSweetAmine,
        GPSweetZnOVessel,
        GPSweetZnOBed,
        GPDehyGlycol,
        GPDehyMolSieveVessel,
        GPDehyMolSieveBed,
        GPDewpointingLTS,
        GPDewpointingRefrig,
        GPDewpointingTurbo,
        GPStabilisation,
        GPMetering,
        GCCentrifugalElectric,
        GCCentrifugalTurbine,
        GCReciprocatingElectric,
        GCReciprocatingGasEngine,
        GCScrubber,
        GCCooler,
        GcExportPigging,
        WIFineFilter,
        WIDeaerator,
        WIUltrafiltration,
        WIMediaFilters,
        WISulphateRemoval,
        WIPumpTurbineDrive,
        WIPumpElectricDrive,
        WIAirCooledVFD,
        WIWaterCooledVFD,
        CommsControl,
        DrillingFacilities,
        Quarters,
        BlastWall,
        Utilities,
        FlareStructure,
        PowerGeneration,
        PowerDistribution,
        PowerEmergency,
        AuxiliarySolarPVPanelSystem,
        AuxiliarySolarPVBatterySystem,
        Ups,
        BatterySystem,
        WasteHeatRecovery,
        OtsgUnit,
        OtsgPlant,
        OtsgSteamGen,
        FacilitiesForSubseaDeh,
        FacilitiesForSubseaEhtf,
        FacilitiesForSubseaMpp,
        ElectricalBuildings,
        /// <summary>
        /// Package has no cost sheet line of its own; GetWeightFromCostSheet returns only the
        /// custom equipment weight for it.
        /// </summary>
        Package
    }

    /// <summary>
    /// The "treat as" choices of topside custom equipment. Each value is the equipment item whose
    /// bulk factors the custom item takes, so the weights read back by item
    /// (TopsideUtilitiesAdapter, Bulks) find it.
    /// </summary>
    public enum CustomEquipmentContainerModuleTypes
    {
        /// <summary>
        /// Each value equals an equipment item's integer. For example, custom Vessels are found by
        /// GetCustomEquipmentWeight_te(OPSeparation) and so add to the separation weight.
        /// </summary>
        Manifolding = TopsideEquipmentItems.Wellhead,
        Vessels = TopsideEquipmentItems.OPSeparation,
        FinFan = TopsideEquipmentItems.OPFFCooling,
        ShellNTube = TopsideEquipmentItems.OPSATCooling,
        Pumps = TopsideEquipmentItems.OilExport,
        Columns = TopsideEquipmentItems.GPStabilisation,
        /// <summary>
        /// Custom compressors add only to the turbine-driven centrifugal compressor weight, not to
        /// the electric or reciprocating ones.
        /// </summary>
        Compressors = TopsideEquipmentItems.GCCentrifugalTurbine,
        Package = TopsideEquipmentItems.Package
    }

    /// <summary>
    /// Owner links, typed sub-components, weights read from the cost sheet and the linked-value
    /// calculations of the topsides.
    /// </summary>
    public partial class Topside
    {
        #region Owner links

        /// <summary>
        /// Power cables, wind farms and field values read from the project (set by the factory).
        /// </summary>
        public ITopsideAdapter Adapter { get; set; }

        /// <summary>
        /// Plain wrapper over the _DecommAdapter field, with no check on the value set.
        /// </summary>
        public ICompDecommValuesAdapter DecommAdapter
        {
            get { return _DecommAdapter; }
            set { _DecommAdapter = value; }
        }

        /// <summary>
        /// Read-only access to the same _projectProfile the linked-value calculations below read
        /// from.
        /// </summary>
        internal ProductionProfile Profile
        {
            get { return _projectProfile; }
        }

        public double WaterDepthM
        {
            // Always converted to metres, whatever unit the WaterDepth property holds.
            get { return _qPropTE["WaterDepth"].ToDouble(QUnitID.Length_Metres); }
        }

        #endregion

        #region Typed sub-components

        /// <summary>
        /// Power generation and distribution; null when the topsides has no power sub-component.
        /// </summary>
        public PowerRequirements Power
        {
            // The "as" cast also gives null when the sub-component exists but is not a
            // PowerRequirements.
            get { return GetSubComponent(TopsidesSubComponent.Power) as PowerRequirements; }
        }

        /// <summary>
        /// This property and the two after it dereference Power directly, so they need the power
        /// sub-component to be present.
        /// </summary>
        private PowerUps UpsSystem
        {
            get { return Power.PowerGenerationAndDistribution.UpsSystem; }
        }

        private WasteHeatRecovery WasteHeatRecoveryUnit
        {
            get { return Power.PowerGenerationAndDistribution.WasteHeatRecoveryUnit; }
        }

        private OnceThruSteamGen OtsgUnit
        {
            get { return Power.PowerGenerationAndDistribution.OnceThruSteamGen; }
        }

        public GasProcessing GasProcessing
        {
            get { return GetSubComponent(TopsidesSubComponent.GasProcessing) as GasProcessing; }
        }

        public Co2Processing Co2Processing
        {
            get { return GetSubComponent(TopsidesSubComponent.Co2Processing) as Co2Processing; }
        }

        public DrillingFacilities DrillingFacilities
        {
            get { return GetSubComponent(TopsidesSubComponent.DrillingFacilities) as DrillingFacilities; }
        }

        /// <summary>
        /// Null when there is no gas processing sub-component; otherwise whatever the gas
        /// processing returns.
        /// </summary>
        public GasCompGeneral GetCO2MembraneInterstageCompression()
        {
            var gasProcessing = GasProcessing;
            return gasProcessing == null ? null : gasProcessing.CO2MembraneInterstageCompression;
        }

        public AcidGasRemover GetAcidGasRemover()
        {
            // Same null pass-through as the membrane interstage compression above.
            var gasProcessing = GasProcessing;
            return gasProcessing == null ? null : gasProcessing.AcidGasUnit();
        }

        #endregion

        #region Fluid conditions

        /// <summary>
        /// Acid (sour) service, set with the extreme conditions input.
        /// </summary>
        public bool AcidGas
        {
            // Reads the property that CalculateExtremeConditions writes, so it reflects the last
            // time that calculation ran.
            get { return _qPropTE["ExtremeConditions"].ToBoolean(); }
        }

        /// <summary>
        /// High pressure service: a design wellhead pressure of 690 bara (10,000 psi) or more.
        /// </summary>
        internal bool IsHighPressureEnvironment
        {
            // The comparison is >=, so a design pressure of exactly 690 bara counts as high
            // pressure.
            get { return _qPropTE["DesignWHP"].ToDouble(QUnitID.Pressure_Bars_absolute) >= HighPressureLimitBara; }
        }

        private const double HighPressureLimitBara = 690.0;

        /// <summary>
        /// Extreme (acid gas) conditions follow the CO2 content copied from the profile.
        /// </summary>
        private QValueList CalculateExtremeConditions()
        {
            // The boolean the selector gives for the CO2Content value, checked against the global
            // technical database, is parsed into ExtremeConditions and returned as the only member
            // of the list.
            QValue extremeConditions = _qPropTE["ExtremeConditions"];
            extremeConditions.Parse(AcidGasSelector.IsAcidicByCO2Percent(_qPropTE["CO2Content"], TechnicalGlobalDatabase));
            return new QValueList(extremeConditions);
        }

        /// <summary>
        /// The design air temperature is the field's highest monthly ambient temperature.
        /// </summary>
        private QValueList CalculateMaxAirTemperature()
        {
            QValue maxAirTemp = _qPropTE["MaxAirTemp"];
            // Assign takes the profile's value into MaxAirTemp; the same QValue is then returned
            // in the list.
            maxAirTemp.Assign(_projectProfile.Properties["MaxMonthlyAmbientTemperature"]);
            return new QValueList(maxAirTemp);
        }

        #endregion

        #region Weights from the cost sheet

        /// <summary>
        /// These three helpers differ only in the unit asked of GetCostValueQuantity: tonnes,
        /// man-hours and days.
        /// </summary>
        internal double GetWeightFromCostSheet(string costValue)
        {
            return GetCostValueQuantity(costValue, QUnitID.Mass_Tonnes);
        }

        internal double GetManTimeFromCostSheet(string costValue)
        {
            return GetCostValueQuantity(costValue, QUnitID.Man_time_Man_hours);
        }

        private double GetInstallDaysFromCostSheet(string costValue)
        {
            return GetCostValueQuantity(costValue, QUnitID.Time_Days);
        }

        /// <summary>
        /// The weight in tonnes of an equipment item: its cost sheet lines plus the custom
        /// equipment treated as that item.
        /// </summary>
        internal double GetWeightFromCostSheet(TopsideEquipmentItems item)
        {
            // Custom equipment weight is taken first, so every branch below returns at least that
            // amount.
            double weight = GetCustomEquipmentWeight_te(item);
            switch (item)
            {
                // Each compressor item adds the total driver weight for one driver and compressor
                // type pair.
                case TopsideEquipmentItems.GCCentrifugalElectric:
                    return weight + GetGasCompressionTotalDriversWeight_te(GasCompression.DriverType.Electric, GasCompGeneral.CompressorType.Centrifugal);
                case TopsideEquipmentItems.GCCentrifugalTurbine:
                    return weight + GetGasCompressionTotalDriversWeight_te(GasCompression.DriverType.Turbine, GasCompGeneral.CompressorType.Centrifugal);
                case TopsideEquipmentItems.GCReciprocatingElectric:
                    return weight + GetGasCompressionTotalDriversWeight_te(GasCompression.DriverType.Electric, GasCompGeneral.CompressorType.Reciprocating);
                case TopsideEquipmentItems.GCReciprocatingGasEngine:
                    return weight + GetGasCompressionTotalDriversWeight_te(GasCompression.DriverType.GasEngine, GasCompGeneral.CompressorType.Reciprocating);
                case TopsideEquipmentItems.GCScrubber:
                    // Scrubbers of all four compression services plus the membrane acid gas
                    // removal scrubbers count under the single GCScrubber item.
                    return weight + SumWeights(CostValue.GasCompressionFlashScrubbers, CostValue.GasCompressionExportScrubbers,
                        CostValue.GasCompressionLiftScrubbers, CostValue.GasCompressionInjectionScrubbers, CostValue.AcidGasRemovalMemScrubbers);
                case TopsideEquipmentItems.GCCooler:
                    // Coolers are grouped the same way as the scrubbers.
                    return weight + SumWeights(CostValue.GasCompressionFlashCoolers, CostValue.GasCompressionExportCoolers,
                        CostValue.GasCompressionLiftCoolers, CostValue.GasCompressionInjectionCoolers, CostValue.AcidGasRemovalMemCoolers);
                case TopsideEquipmentItems.WIUltrafiltration:
                case TopsideEquipmentItems.WIMediaFilters:
                    // One filtration line, split by the filter option of the sulphate removal.
                    var option = item == TopsideEquipmentItems.WIUltrafiltration
                        ? TopsideWaterInjection.SulphateRemovalFiltrationOptions.UltraFiltration
                        : TopsideWaterInjection.SulphateRemovalFiltrationOptions.MediaFilters;
                    // Only the item matching the selected filtration option gets the filtration
                    // line. For example, with UltraFiltration selected, WIMediaFilters returns
                    // only its custom weight. Without water injection, both items return only
                    // their custom weight.
                    return weight + (WaterInjection != null && WaterInjection.SulphateRemovalFiltrationOption == option
                        ? GetWeightFromCostSheet(CostValue.WaterInjectionFiltration) : 0);
                // Returning here keeps Package out of EquipmentItemCostValue, which has no case
                // for it and would throw.
                case TopsideEquipmentItems.Package:
                    return weight;
            }

            // Each item not handled above has a case in EquipmentItemCostValue, so the throw there
            // is reached only by a value outside the enum or by a member added without a case.
            return weight + GetWeightFromCostSheet(EquipmentItemCostValue(item));
        }

        /// <summary>
        /// An empty list of cost values sums to 0.
        /// </summary>
        private double SumWeights(params string[] costValues)
        {
            return costValues.Sum(c => GetWeightFromCostSheet(c));
        }

        private double GetCustomEquipmentWeight_te(TopsideEquipmentItems item)
        {
            var container = GetSubComponent(TopsidesSubComponent.CustomEquipmentContainer) as CustomEquipmentContainer;
            // Without a custom equipment container, the custom part of every item weight is 0.
            return container == null ? 0 : container.GetWeight_te((int)item);
        }

        /// <summary>
        /// The cost sheet line of an equipment item weighed by a single line.
        /// </summary>
        private static string EquipmentItemCostValue(TopsideEquipmentItems item)
        {
            // Maps one-to-one; the compressor, scrubber, cooler, filtration and Package items are
            // absent because GetWeightFromCostSheet handles them before calling this.
            switch (item)
            {
                case TopsideEquipmentItems.PlatformXmasTreesAndSpools: return CostValue.EqpPlatXmasTreesAndSpools;
                case TopsideEquipmentItems.Wellhead: return CostValue.Manifolds;
                case TopsideEquipmentItems.WellheadManifoldingAccessories: return CostValue.Accessories;
                case TopsideEquipmentItems.MultiphaseMetering: return CostValue.EqpMultiphaseMetering;
                case TopsideEquipmentItems.ManifoldPigging: return CostValue.ManifoldPigging;
                case TopsideEquipmentItems.OPSeparation: return CostValue.Separation;
                case TopsideEquipmentItems.OPDehydration: return CostValue.Dehydration;
                case TopsideEquipmentItems.OPHeating: return CostValue.Heating;
                case TopsideEquipmentItems.OPSATCooling: return CostValue.SATCooling;
                case TopsideEquipmentItems.OPFFCooling: return CostValue.FFCooling;
                case TopsideEquipmentItems.OPPheHeating: return CostValue.PheHeating;
                case TopsideEquipmentItems.OPPheCooling: return CostValue.PheCooling;
                case TopsideEquipmentItems.OilExport: return CostValue.OilExport;
                case TopsideEquipmentItems.ExportOilPigging: return CostValue.ExportOilPigLauncher;
                case TopsideEquipmentItems.DryOilTank: return CostValue.OilExportDryOilTank;
                case TopsideEquipmentItems.GPCoolingWater: return CostValue.GasCoolingWater;
                case TopsideEquipmentItems.GPCoolingAir: return CostValue.GasCoolingAir;
                case TopsideEquipmentItems.GPMercuryRemoval: return CostValue.MercuryRemoval;
                case TopsideEquipmentItems.GPSweetMemPre: return CostValue.AcidGasRemovalMemPre;
                case TopsideEquipmentItems.GPSweetMemMem: return CostValue.AcidGasRemovalMemMem;
                case TopsideEquipmentItems.GPSweetAmine: return CostValue.AcidGasRemovalAmine;
                case TopsideEquipmentItems.GPSweetZnOVessel: return CostValue.AcidGasRemovalZincOxideVessel;
                case TopsideEquipmentItems.GPSweetZnOBed: return CostValue.AcidGasRemovalZincOxideBed;
                case TopsideEquipmentItems.GPDehyGlycol: return CostValue.GasProcessingDehydrationGlycol;
                case TopsideEquipmentItems.GPDehyMolSieveVessel: return CostValue.GasProcessingDehydrationMolSieveVessel;
                case TopsideEquipmentItems.GPDehyMolSieveBed: return CostValue.GasProcessingDehydrationMolSieveBed;
                case TopsideEquipmentItems.GPDewpointingLTS: return CostValue.DewpointingLTS;
                case TopsideEquipmentItems.GPDewpointingRefrig: return CostValue.DewpointingRefrig;
                case TopsideEquipmentItems.GPDewpointingTurbo: return CostValue.DewpointingTurboExpander;
                case TopsideEquipmentItems.GPStabilisation: return CostValue.Stabiliser;
                case TopsideEquipmentItems.GPMetering: return CostValue.Metering;
                case TopsideEquipmentItems.GcExportPigging: return CostValue.GasCompressionExportPigLauncher;
                case TopsideEquipmentItems.WIFineFilter: return CostValue.WaterInjectionFineFilters;
                case TopsideEquipmentItems.WIDeaerator: return CostValue.WaterInjectionDeaerator;
                case TopsideEquipmentItems.WISulphateRemoval: return CostValue.WaterInjectionSulphateRemoval;
                case TopsideEquipmentItems.WIPumpTurbineDrive: return CostValue.WaterInjectionPumpTurbineDrive;
                case TopsideEquipmentItems.WIPumpElectricDrive: return CostValue.WaterInjectionPumpElectricDrive;
                case TopsideEquipmentItems.WIAirCooledVFD: return CostValue.WaterInjectionAirCooledVFDController;
                case TopsideEquipmentItems.WIWaterCooledVFD: return CostValue.WaterInjectionWaterCooledVFDController;
                case TopsideEquipmentItems.CommsControl: return CostValue.CommsControl;
                case TopsideEquipmentItems.DrillingFacilities: return CostValue.DrillingFacilities;
                case TopsideEquipmentItems.Quarters: return CostValue.Quarters;
                case TopsideEquipmentItems.BlastWall: return CostValue.BlastWall;
                case TopsideEquipmentItems.Utilities: return CostValue.Utilities;
                case TopsideEquipmentItems.FlareStructure: return CostValue.FlareStructure;
                case TopsideEquipmentItems.PowerGeneration: return CostValue.PowerGeneration;
                case TopsideEquipmentItems.PowerDistribution: return CostValue.PowerDistribution;
                case TopsideEquipmentItems.PowerEmergency: return CostValue.PowerEmergency;
                case TopsideEquipmentItems.AuxiliarySolarPVPanelSystem: return CostValue.AuxiliarySolarPVPanelSystem;
                case TopsideEquipmentItems.AuxiliarySolarPVBatterySystem: return CostValue.AuxiliarySolarPVBatterySystem;
                case TopsideEquipmentItems.Ups: return CostValue.UninterruptiblePowerSupply;
                case TopsideEquipmentItems.BatterySystem: return CostValue.BatterySystem;
                case TopsideEquipmentItems.WasteHeatRecovery: return CostValue.WasteHeatRecovery;
                case TopsideEquipmentItems.OtsgUnit: return CostValue.OtsgUnit;
                case TopsideEquipmentItems.OtsgPlant: return CostValue.OtsgPlant;
                case TopsideEquipmentItems.OtsgSteamGen: return CostValue.OtsgSteamGen;
                case TopsideEquipmentItems.FacilitiesForSubseaDeh: return CostValue.FacilitiesForSubseaDeh2;
                case TopsideEquipmentItems.FacilitiesForSubseaEhtf: return CostValue.FacilitiesForSubseaEhtf2;
                case TopsideEquipmentItems.FacilitiesForSubseaMpp: return CostValue.FacilitiesForSubseaMppProcessControlModule2;
                case TopsideEquipmentItems.ElectricalBuildings: return CostValue.ElectricalBuildings;
                default:
                    // The exception carries the item value, which helps identify an enum member
                    // that lacks a mapping.
                    throw new ArgumentOutOfRangeException("item", item, "The equipment item has no single cost sheet line.");
            }
        }

        /// <summary>
        /// Weight in tonnes of the weighed lines (mass quantities) of the equipment section,
        /// custom equipment included.
        /// </summary>
        internal double EquipmentWeight
        {
            get
            {
                // Gives 0 both before the cost sheet root exists and when it has no equipment
                // subtotal entry.
                QCostValue equipment = _qcvalRoot == null ? null : ReturnQCostValue(_qcvalRoot, CostValue.EquipmentSubTotal);
                if (equipment == null)
                    return 0;

                return WeighedLinesTe(equipment);
            }
        }

        /// <summary>
        /// The weighed lines under a cost sheet entry, its groups included, in tonnes.
        /// </summary>
        private static double WeighedLinesTe(QCostValue parent)
        {
            double weight = 0;
            foreach (QCostValue line in parent.LineItems.Values)
            {
                // A line counts as weight only when it is a unit-rate quantity whose unit belongs
                // to the large-mass category.
                if (line.Type == QCostValue.QCostValueType.UnitRateQuantity && line.QuantityUnitCategory != null
                    && line.QuantityUnitCategory.ID == QUnitCategoryID.MassLarge)
                {
                    // The quantity is converted from the line's own mass unit to tonnes, so lines
                    // entered in different mass units add up correctly.
                    weight += CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, line.QuantityUnit.ID, QUnitID.Mass_Tonnes, line.Quantity);
                }
                else
                {
                    // Every other entry is descended into, so mass lines nested in groups at any
                    // depth are counted. A non-mass line adds only the mass lines beneath it.
                    weight += WeighedLinesTe(line);
                }
            }

            return weight;
        }

        /// <summary>
        /// Bulk materials (steel, piping, electrical, instruments, others) in tonnes.
        /// </summary>
        internal double MaterialsWeight
        {
            get
            {
                // These are cost sheet material lines; PrimarySteelWeight and SecondarySteelWeight
                // below read technical-engine properties instead.
                return SumWeights(CostValue.PrimarySteelMat, CostValue.SecondarySteelMat, CostValue.PipingMat,
                    CostValue.ElectricalMat, CostValue.InstrumentsMat, CostValue.OthersMat);
            }
        }

        /// <summary>
        /// Dry weight in tonnes: equipment and bulk materials.
        /// </summary>
        public double DryWeight
        {
            // Both parts are in tonnes; either part may be 0 when its cost sheet lines are absent.
            get { return EquipmentWeight + MaterialsWeight; }
        }

        internal double QuartersWeight
        {
            get { return GetWeightFromCostSheet(CostValue.Quarters); }
        }

        internal double FlareWeight
        {
            get { return GetWeightFromCostSheet(CostValue.FlareStructure); }
        }

        internal double DrillingFacilitiesWeight
        {
            get { return GetWeightFromCostSheet(CostValue.DrillingFacilities); }
        }

        internal double ElectricBuildingWeight
        {
            get { return GetWeightFromCostSheet(CostValue.ElectricalBuildings); }
        }

        internal double PrimarySteelWeight
        {
            // Read from the PrimarySteelMaterials property in tonnes, not from the cost sheet.
            get { return _qPropTE["PrimarySteelMaterials"].ToDouble(QUnitID.Mass_Tonnes); }
        }

        internal double SecondarySteelWeight
        {
            get { return _qPropTE["SecondarySteelMaterials"].ToDouble(QUnitID.Mass_Tonnes); }
        }

        /// <summary>
        /// Same value as PrimarySteelWeight under the name other callers use.
        /// </summary>
        internal double PrimarySteelMaterialWeightTe
        {
            get { return PrimarySteelWeight; }
        }

        /// <summary>
        /// Process equipment in tonnes: the equipment less quarters, drilling facilities, blast
        /// wall, flare structure and electrical buildings.
        /// </summary>
        internal double ProcessEquipmentWeightTe
        {
            get
            {
                // The equipment total sums every mass line in the equipment section, while the
                // deductions read single lines. For example, 1000 t less quarters 200, drilling
                // 100, flare 50, buildings 30 and blast wall 20 gives 600 t.
                return EquipmentWeight - QuartersWeight - DrillingFacilitiesWeight - FlareWeight - ElectricBuildingWeight
                    - GetWeightFromCostSheet(CostValue.BlastWall);
            }
        }

        /// <summary>
        /// Steel scrapped on removal: primary and secondary steel in tonnes.
        /// </summary>
        public double ScrapSteelWeightTe()
        {
            // Both values come from properties in tonnes, so this does not depend on the cost
            // sheet.
            return PrimarySteelWeight + SecondarySteelWeight;
        }

        /// <summary>
        /// Multiphase meters on the deck, over all meter ranges of the manifolding.
        /// </summary>
        internal int MultiphaseMeterCount()
        {
            var manifolding = GetSubComponent(TopsidesSubComponent.Manifolding) as Manifolding;
            // Without manifolding there are no meters on the deck.
            if (manifolding == null)
                return 0;

            var meters = manifolding.GetMultiPhaseMeters();
            // For each meter cost sheet name, the quantity of matching meters is summed, and the
            // total is cast to int.
            return (int)_MultiPhaseMeterHelper.GetMFMCostSheetNames().Sum(name => _MultiPhaseMeterHelper.GetMultiPhaseMeterQuantity(meters, name));
        }

        /// <summary>
        /// A bridge link rests on the two decks it joins, so each carries half of its dry weight.
        /// </summary>
        internal double GetBridgeLinkWeightToSupport_Te()
        {
            // Both directions are searched because a bridge link may join the deck either way.
            // Links that are not IComponentOperatingWeight are skipped.
            double bridgeLinksDefaultUnit = InboundLinks.Concat(OutboundLinks)
                .Where(c => c.ComponentType == ComponentType.BRIDGELINK)
                .OfType<IComponentOperatingWeight>()
                .Sum(b => b.DryWeightInDefaultUnit());
            // Dividing by the default-unit value of one tonne turns the sum into tonnes. For
            // example, if one tonne is 1.0 in the default unit, a 300 t bridge gives 150 t to this
            // deck.
            return 0.5 * bridgeLinksDefaultUnit / ConvertTonnesToDefaultLargeMassUnit(1.0);
        }

        /// <summary>
        /// Weight of the platform xmas trees and spools: the dry tree (platform) wells times the
        /// weight per well for the design wellhead pressure rating.
        /// </summary>
        private double CalculatePlatformXmasTreesAndSpoolsWeightTe()
        {
            int platformWells = NumberOfPlatformWells();
            // Returning early skips the table lookup when there are no dry tree wells.
            if (platformWells == 0)
                return 0;

            // The per-well weight is looked up against the pressure rating column using the design
            // wellhead pressure in bara.
            double weightPerWell_te = TechnicalDatabase.GetItemFromTable<TabTXWellheadXmas>(
                TabTXWellheadXmas.TX_PressureRating,
                _qPropTE["DesignWHP"].ToDouble(QUnitID.Pressure_Bars_absolute),
                TabTXWellheadXmas.TX_PressureRating,
                QUnitID.Pressure_Bars_absolute,
                TabTXWellheadXmas.TX_WeightPerWell,
                QUnitID.Mass_Tonnes);
            // For example, 6 platform wells at 2.5 t per well give 15 t.
            return platformWells * weightPerWell_te;
        }

        #endregion

        #region Facilities for subsea

        /// <summary>
        /// The attached subsea developments whose flowlines are heated with the given technology.
        /// </summary>
        internal IEnumerable<IComponentSubsea> GetAttachedSubseaWithHeatedFlowlines(HeatedFlowlineTechnology technology)
        {
            // Deh selects the DEH weight; any other technology value selects the EHTF weight. A
            // development counts only when that weight is above 0.
            return GetAttachedSubsea().OfType<IComponentSubsea>().Where(s =>
                (technology == HeatedFlowlineTechnology.Deh ? s.TopsidesEquipmentDehWeight_te : s.TopsidesEquipmentEhtfWeight_te) > 0);
        }

        internal bool IsAnyConnectedMultiphasePumping
        {
            // True as soon as one attached subsea development has a multiphase pumping power
            // demand above 0.
            get { return GetAttachedSubsea().OfType<IComponentSubsea>().Any(s => s.MultiphasePumpingPowerDemand_MW > 0); }
        }

        /// <summary>
        /// The DEH, EHTF and MPP calculations differ only in the property written and the
        /// per-subsea weight summed.
        /// </summary>
        private QValueList CalculateFacilitiesForSubseaDehWeight()
        {
            return ParseSubseaFacilityWeight("FacilitiesForSubseaDehWeight", s => s.TopsidesEquipmentDehWeight_te);
        }

        private QValueList CalculateFacilitiesForSubseaEhtfWeight()
        {
            return ParseSubseaFacilityWeight("FacilitiesForSubseaEhtfWeight", s => s.TopsidesEquipmentEhtfWeight_te);
        }

        private QValueList CalculateFacilitiesForSubseaMppWeight()
        {
            return ParseSubseaFacilityWeight("FacilitiesForSubseaMppWeight", s => s.TopsidesEquipmentMppWeight_te);
        }

        /// <summary>
        /// The topsides equipment for subsea is the sum over the attached subsea developments.
        /// </summary>
        private QValueList ParseSubseaFacilityWeight(string propertyName, Func<IComponentSubsea, double> weight_te)
        {
            QValue value = _qPropTE[propertyName];
            // With no attached subsea developments the sum is 0, so the property is set to 0 t
            // rather than left untouched.
            value.Parse(GetAttachedSubsea().OfType<IComponentSubsea>().Sum(weight_te), QUnitID.Mass_Tonnes);
            return new QValueList(value);
        }

        #endregion

        #region Process inputs read by the sub-components

        /// <summary>
        /// Gas and condensate fields export their gas and condensate together.
        /// </summary>
        public bool IsCombinedGasAndCondensateFromProfile
        {
            // A false MainProduct is read as the gas and condensate case.
            get { return !_projectProfile.Properties["MainProduct"].ToBoolean(); }
        }

        /// <summary>
        /// Oil loaded to tankers offshore has to be fully stabilised.
        /// </summary>
        public bool IsOilTankerExportFromProfile
        {
            // Compares against the same OilExportType result that IsOilExportRequiredFromProfile
            // checks, so the offshore-loading method is never also counted as pipeline export.
            get { return OilExportType() == SelectedOilExportMethod.OffshoreLoading; }
        }

        /// <summary>
        /// Oil exported by pipeline (to shore, a host platform or a tie-in) is partially
        /// stabilised.
        /// </summary>
        public bool IsOilExportRequiredFromProfile
        {
            get
            {
                var method = OilExportType();
                // Any other export method gives false here.
                return method == SelectedOilExportMethod.Shore || method == SelectedOilExportMethod.ExistingPlatform
                    || method == SelectedOilExportMethod.PipelineTieIn;
            }
        }

        private IComponentPipeline InletGasPipeline
        {
            get
            {
                // Only the first inbound gas pipeline is used; further gas pipelines do not affect
                // the arrival pressure.
                return InboundLinks.OfType<IComponentPipeline>()
                    .FirstOrDefault(p => (PipeSize.FlowType)p.FlowType() == PipeSize.FlowType.Gas);
            }
        }

        /// <summary>
        /// A gas pipeline arrives from another field.
        /// </summary>
        public bool IsInletGasStreamPresent
        {
            get { return InletGasPipeline != null; }
        }

        public double InletGasStreamArrivalPressureBara
        {
            get
            {
                var pipeline = InletGasPipeline;
                // Gives 0 bara when no gas pipeline arrives, in step with IsInletGasStreamPresent.
                return pipeline == null ? 0 : pipeline.PressureOutBara();
            }
        }

        /// <summary>
        /// Lift gas is injected at the design wellhead pressure.
        /// </summary>
        public double GasLiftRequiredPressureBara
        {
            // This is the same DesignWHP value that IsHighPressureEnvironment tests.
            get { return _qPropTE["DesignWHP"].ToDouble(QUnitID.Pressure_Bars_absolute); }
        }

        /// <summary>
        /// Design pressures of the test lines of the subsea developments tied back by riser.
        /// </summary>
        public IEnumerable<double> GetRemoteProdTestDesignPressuresBarg()
        {
            // Only developments with riser-terminated production wells are included. ToList takes
            // the pressures at the time of the call, not when the list is enumerated.
            return GetAttachedSubsea().OfType<IComponentSubsea>()
                .Where(s => s.WellsProduction(SubseaTerminationType.Riser) > 0)
                .Select(s => s.ProdTestTieInPointDesignPressureBarg())
                .ToList();
        }

        /// <summary>
        /// A test separator is installed when the manifolding has a test header without test
        /// multiphase metering.
        /// </summary>
        public bool HasTestSeparator
        {
            get
            {
                var manifolding = GetSubComponent(TopsidesSubComponent.Manifolding) as IManifolding;
                // A manifolding whose test header has multiphase metering needs no separator.
                return manifolding != null && manifolding.HasTest && !manifolding.HasTestMultiphaseMetering;
            }
        }

        /// <summary>
        /// The production stream arrives at the production manifold pressure, or at the default
        /// wellhead pressure without manifolding.
        /// </summary>
        public double GetDecommHazVolumesArrivalPressureBara()
        {
            var manifolding = GetSubComponent(TopsidesSubComponent.Manifolding) as IManifolding;
            // The manifold pressure is used only when the manifolding has a production header;
            // otherwise DefaultWHP is used.
            return manifolding != null && manifolding.HasProduction
                ? manifolding.ProductionOperatingPressure_bara
                : _qPropTE["DefaultWHP"].ToDouble(QUnitID.Pressure_Bars_absolute);
        }

        public double GetWellstreamArrivalTemperature_degF()
        {
            // Returned in degrees Fahrenheit, unlike the bara and tonne values elsewhere in this
            // class.
            return _qPropTE["ArrivalTemperature"].ToDouble(QUnitID.Temperature_Degrees_Fahrenheit);
        }

        #endregion

        #region Metrics

        /// <summary>
        /// Cost per dry weight of the topsides.
        /// </summary>
        internal Metrics.MetricsSection GetMetrics(Metrics.ComponentMetricsSectionArgs args)
        {
            // This is the total cost at the cost sheet root.
            double capexTotal = Convert.ToDouble(_qcvalRoot.CostValue);
            // DryWeight is in tonnes and is converted to the default large-mass unit, so the
            // metric is per that unit, matching the unit name taken below.
            double dryWeight = CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, DryWeight);
            QUnit massUnit = _qPropTE["PrimarySteelMaterials"].QUnitCategory.DefaultQUnit;

            var section = new Metrics.MetricsSection(Alias);
            // A zero dry weight gives 0 instead of a division by zero. For example, a cost of
            // 50,000,000 over 2,000 t of dry weight gives 25,000 per tonne.
            section.AddMetricsItem(new Metrics.MetricsItem(
                "CostPerLargeMass",
                $"Cost/{massUnit.Name}",
                dryWeight != 0.0 ? capexTotal / dryWeight : 0.0,
                $"{args.CurrencySymbol}/{massUnit.Abbr}",
                "Total cost / total dry weight"));
            return section;
        }

        #endregion
    }
}
