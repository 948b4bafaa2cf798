using System;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Offshore;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// A subsea well item (well cluster, template or satellite well): its wells, spare slots,
    /// services and umbilical termination, as placed on the subsea schematic.
    /// </summary>
    public class SubseaItem : QFieldDevSubComponent, IQTechnicalEngine, IQCostEngine, ILinkEndNode, IItemOrManifold
    {
        /// <summary>
        /// Standard cubic metres per standard cubic foot, and cubic metres per barrel.
        /// </summary>
        private const double Sm3PerScf = 0.0283168466;
        private const double M3PerBbl = 0.158987295;

        /// <summary>
        /// Creates an item of a subsea development.
        /// </summary>
        /// <param name="name">The name of the new object.</param>
        /// <param name="adapter">The development's view for the item.</param>
        internal SubseaItem(string name, ISubseaItemAdapter adapter) : base(name, adapter)
        {
            Adapter = adapter;
            ComponentType = ComponentType.COMP_SUBSEA_PROJECTLEVEL;
            SubComponentSubType = (int)SpecificType.SubseaItem;
            InitCapexPropertiesFromAttributes(typeof(PropertyName));
            InitCostCalculations();
            _qcvalRoot = _costValueHandler.InitialiseRootCostValue();
        }

        internal ISubseaItemAdapter Adapter { get; }

        public override ComponentLocationType ComponentLocation => ComponentLocationType.LocationTypeOffshore;

        #region Wells and slots

        public SubseaConfigItemType Type => (SubseaConfigItemType)_qPropTE[PropertyName.Type].ToInt();

        public bool IsSatelliteWell => Type == SubseaConfigItemType.WellSatellite;

        public int NumberOfProductionWells => _qPropTE[PropertyName.ProductionWells].ToInt();

        private int NumberOfWaterInjectionWells => _qPropTE[PropertyName.WIWells].ToInt();

        private int NumberOfGasInjectionWells => _qPropTE[PropertyName.GIWells].ToInt();

        private int NumberOfSpareSlots => _qPropTE[PropertyName.SpareSlots].ToInt();

        public int NumberOfActiveWells => NumberOfProductionWells + NumberOfWaterInjectionWells + NumberOfGasInjectionWells;

        /// <summary>
        /// Gets the active wells plus the spare slots of the item, all of which its umbilicals serve.
        /// </summary>
        public int WellsServiced => NumberOfActiveWells + NumberOfSpareSlots;

        /// <summary>
        /// Gets the wells and slots the subsea distribution units must serve for this item: none unless it has one.
        /// </summary>
        public int WellsAndSlotsServiceableBySubseaDistributionUnit => IsSubseaDistributionUnitSelected ? WellsServiced : 0;

        /// <summary>
        /// Gets the number of wells and spare slots of the item.
        /// </summary>
        public int Size => _qPropTE[PropertyName.Size].ToInt();

        /// <summary>
        /// Gets the production wells plus the spare slots kept for production wells.
        /// </summary>
        public int ProductionWellsAndSpareSlots =>
            NumberOfProductionWells + (SpareSlotsType == SpareSlotsType.Production ? NumberOfSpareSlots : 0);

        private SpareSlotsType SpareSlotsType
        {
            get
            {
                QValue spareSlotsType = _qPropTE[PropertyName.SpareSlotsType];
                return spareSlotsType.IsNull ? Adapter.DefaultSpareSlotsType : (SpareSlotsType)spareSlotsType.ToInt();
            }
        }

        public bool HasProduction => NumberOfProductionWells > 0;

        public bool HasASingleProductionWell => NumberOfProductionWells == 1;

        public bool HasWaterInjection => NumberOfWaterInjectionWells > 0;

        public bool HasGasInjection => NumberOfGasInjectionWells > 0;

        /// <summary>
        /// Gets the number of wells the fluid's flowline serves directly; service lines (test,
        /// gas lift, chemical injection) count none of their own.
        /// </summary>
        public int NumberOfWellsByFluidType(FlowlineFluidType fluidType)
        {
            switch (fluidType)
            {
                case FlowlineFluidType.Production: return NumberOfProductionWells;
                case FlowlineFluidType.WaterInjection: return NumberOfWaterInjectionWells;
                case FlowlineFluidType.GasInjection: return NumberOfGasInjectionWells;
                default: return 0;
            }
        }

        #endregion

        #region Services

        public bool HasATestServiceLine
        {
            get => _qPropTE[PropertyName.TestService].ToBoolean();
            set => _qPropTE[PropertyName.TestService].Parse(value);
        }

        public bool HasAGasLiftLine
        {
            get => _qPropTE[PropertyName.GasLift].ToBoolean();
            set => _qPropTE[PropertyName.GasLift].Parse(value);
        }

        public bool HasAChemicalInjectionLine
        {
            get => _qPropTE[PropertyName.ChemicalInjection].ToBoolean();
            set => _qPropTE[PropertyName.ChemicalInjection].Parse(value);
        }

        public bool IsHippsSelected => _qPropTE[PropertyName.Hipps].ToBoolean();

        /// <summary>
        /// Gets the HIPPS count: one on the item's production outlet when selected.
        /// </summary>
        public int NumberOfHipps => IsHippsSelected && HasProduction ? 1 : 0;

        /// <summary>
        /// HIPPS is fitted when the development selects it and an outbound production link is at
        /// least the minimum HIPPS flowline length.
        /// </summary>
        void IItemOrManifold.CalculateIsHippsSelected()
        {
            bool hipps = Adapter.IsHippsSelected &&
                         OutboundLinks.OfType<SubseaLink>().Any(link => link.LinkHasProductionFlow && link.FlowlineLengthKm >= Adapter.HippsMinimumFlowlineLengthKm);
            _qPropTE[PropertyName.Hipps].Parse(hipps);
        }

        /// <summary>
        /// Gets whether the item has a through-pigging loop: pigging is selected, the item
        /// produces, and a piggable path leads from it to the riser.
        /// </summary>
        public bool IsPiggingLoopPresent =>
            Adapter.IsThroughPiggingSelected && HasProduction && Adapter.IsLoopToRiserThroughPiggingPossible(this);

        /// <summary>
        /// Gets whether the development's main product is oil.
        /// </summary>
        public bool IsOilCase => Adapter.MainProduct;

        /// <summary>
        /// Gets the multiphase pump of the item, null when it has none.
        /// </summary>
        public IMultiphasePump MultiphasePump =>
            SubProject?.FindComponentByType(typeof(SubseaMultiphasePump)) as IMultiphasePump;

        #endregion

        #region Flows per production well

        /// <summary>
        /// Gets the gross liquid flow of one production well in m3/d (in the gas case the
        /// condensate of the well's gas).
        /// </summary>
        public double LiquidFlowPerWellM3PerDay
        {
            get
            {
                double hcLiquid_bbl_per_day = IsOilCase
                    ? _qPropTE[PropertyName.OilFlowratePerProductionWell].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day)
                    : GasFlowPerWellScfPerDay / Adapter.GasOilRatioScfPerBbl;
                return Adapter.ProductionGrossLiquidFlowPerWellBblPerDay(hcLiquid_bbl_per_day) * M3PerBbl;
            }
        }

        /// <summary>
        /// Gets the gas flow of one production well in standard m3/d (in the oil case the
        /// associated gas of the well's oil).
        /// </summary>
        public double GasFlowPerWellM3PerDay => GasFlowPerWellScfPerDay * Sm3PerScf;

        private double GasFlowPerWellScfPerDay =>
            IsOilCase
                ? _qPropTE[PropertyName.OilFlowratePerProductionWell].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day) * Adapter.GasOilRatioScfPerBbl
                : _qPropTE[PropertyName.GasFlowratePerProductionWell].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day) * 1e6;

        #endregion

        #region Umbilical termination

        public int SubseaDistrubutionUnitWellsServiced =>
            IsSubseaDistributionUnitSelected ? _qPropTE[PropertyName.SubseaDistributionUnitWellsServiced].ToInt() : 0;

        private bool IsSubseaDistributionUnitSelected => _qPropTE[PropertyName.SubseaDistributionUnitSelected].ToBoolean();

        /// <summary>
        /// Gets the hydraulic flying leads of the umbilical termination assembly and, when
        /// selected, of the subsea distribution unit.
        /// </summary>
        public int NumberOfHydraulicFlyingLeads =>
            _qPropTE[PropertyName.UmbilicalTerminationAssemblyHydraulicFlyingLeads].ToInt() +
            (IsSubseaDistributionUnitSelected ? _qPropTE[PropertyName.SubseaDistributionUnitHydraulicFlyingLeads].ToInt() : 0);

        public int NumberOfElectricalFlyingLeads =>
            _qPropTE[PropertyName.UmbilicalTerminationAssemblyElectricalFlyingLeads].ToInt() +
            (IsSubseaDistributionUnitSelected ? _qPropTE[PropertyName.SubseaDistributionUnitElectricalFlyingLeads].ToInt() : 0);

        #endregion

        /// <summary>
        /// Gets whether the item has no outbound link yet, or only a stub (the first outbound link decides).
        /// </summary>
        public bool HasStub => !(OutboundLinks.Count > 0 && OutboundLinks[0] is SubseaLink link) || link.IsStub;

        #region Structure and manifolding weights

        /// <summary>
        /// Gets the slots the item's structure is sized on: its wells and spare slots. A satellite
        /// well stands without a structure of its own.
        /// </summary>
        private int StructureSlots => IsSatelliteWell ? 0 : WellsServiced;

        private int SpareSlotsFor(SpareSlotsType spareSlotsType) => SpareSlotsType == spareSlotsType ? NumberOfSpareSlots : 0;

        /// <summary>
        /// Reads a weight of the main structure table, on the row for the given number of slots.
        /// </summary>
        private double MainStructureTableWeight(int slots, DataItem column, QUnitID requiredUnit)
        {
            if (slots <= 0)
            {
                return 0;
            }

            return TechnicalDatabase.GetItemFromTable(DataItem.LookupTableMainStructureWeight,
                                                      slots,
                                                      (int)DataItem.LookupTableNumberOfTerminationsColumn,
                                                      QUnitID.Dimensionless_Dimensionless,
                                                      (int)column,
                                                      requiredUnit);
        }

        /// <summary>
        /// Structure weight of a cluster or template, from the main structure table on the row of
        /// its wells and spare slots.
        /// </summary>
        internal double CalculateCostQuantityMainStructure(CostCalculationArgs args) =>
            MainStructureTableWeight(StructureSlots, DataItem.LookupTableWeightColumn, args.RequiredUnit);

        /// <summary>
        /// Protection weight of a cluster or template: zero unless trawler protection is required.
        /// </summary>
        internal double CalculateCostQuantityMainProtectionStructure(CostCalculationArgs args) =>
            Adapter.IsTrawlerProtectionRequired
                ? MainStructureTableWeight(StructureSlots, DataItem.LookupTableFrameTrawlPilesWeightColumn, args.RequiredUnit)
                : 0;

        /// <summary>
        /// Pile weight of a cluster or template, in the table column of the soil condition.
        /// </summary>
        internal double CalculateCostQuantityMainPiles(CostCalculationArgs args)
        {
            DataItem column;
            switch (Adapter.SoilCondition)
            {
                case SoilCondition.SoilGood:
                    column = DataItem.LookupTableGoodSoilConditionFrameRootPilesWeightColumn;
                    break;
                case SoilCondition.SoilAverage:
                    column = DataItem.LookupTableAverageSoilConditionFrameRootPilesWeightColumn;
                    break;
                case SoilCondition.SoilPoor:
                    column = DataItem.LookupTablePoorSoilConditionFrameRootPilesWeightColumn;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(Adapter.SoilCondition.ToString(),
                        "Unhandled soil condition in SubseaItem.CalculateCostQuantityMainPiles");
            }

            return MainStructureTableWeight(StructureSlots, column, args.RequiredUnit);
        }

        /// <summary>
        /// Protection structure over a satellite well (the one-slot row of the table) when
        /// trawler protection is required; clusters and templates have their main protection.
        /// </summary>
        internal double CalculateCostQuantityClusterSatelliteProtectionStructure(CostCalculationArgs args) =>
            IsSatelliteWell && Adapter.IsTrawlerProtectionRequired
                ? MainStructureTableWeight(1, DataItem.LookupTableFrameTrawlPilesWeightColumn, args.RequiredUnit)
                : 0;

        /// <summary>
        /// Production manifolding of a cluster or template: one connection per production well,
        /// spare connections for the spare slots kept for production.
        /// </summary>
        internal double CalculateCostQuantityProductionManifoldingPipingAndValves(CostCalculationArgs args) =>
            ManifoldingPipingAndValvesWeight(args, FlowlineFluidType.Production, NumberOfProductionWells, SpareSlotsFor(SpareSlotsType.Production),
                Adapter.ProductionOilFlowPerWellBblPerDay / 1000, Adapter.ProductionGasFlowPerWellMmScfPerDay);

        /// <summary>
        /// Test service manifolding, when the item has a test service line: sized like the
        /// production manifolding, whose phase it follows.
        /// </summary>
        internal double CalculateCostQuantityTestServiceManifoldingPipingAndValves(CostCalculationArgs args) =>
            HasATestServiceLine
                ? ManifoldingPipingAndValvesWeight(args, FlowlineFluidType.TestService, NumberOfProductionWells, SpareSlotsFor(SpareSlotsType.Production),
                    Adapter.ProductionOilFlowPerWellBblPerDay / 1000, Adapter.ProductionGasFlowPerWellMmScfPerDay)
                : 0;

        /// <summary>
        /// Gas lift manifolding to the production wells, when the item has a gas lift line; the
        /// liquid flow it is sized on is the production flow.
        /// </summary>
        internal double CalculateCostQuantityGasLiftManifoldingPipingAndValves(CostCalculationArgs args) =>
            HasAGasLiftLine
                ? ManifoldingPipingAndValvesWeight(args, FlowlineFluidType.GasLift, NumberOfProductionWells, SpareSlotsFor(SpareSlotsType.Production),
                    Adapter.ProductionOilFlowPerWellBblPerDay / 1000, 0)
                : 0;

        internal double CalculateCostQuantityGasInjectionManifoldingPipingAndValves(CostCalculationArgs args) =>
            ManifoldingPipingAndValvesWeight(args, FlowlineFluidType.GasInjection, NumberOfGasInjectionWells, SpareSlotsFor(SpareSlotsType.GasInjection),
                0, Adapter.GasInjectionFlowPerWellMmScfPerDay);

        internal double CalculateCostQuantityWaterInjectionManifoldingPipingAndValves(CostCalculationArgs args) =>
            ManifoldingPipingAndValvesWeight(args, FlowlineFluidType.WaterInjection, NumberOfWaterInjectionWells, SpareSlotsFor(SpareSlotsType.WaterInjection),
                Adapter.WaterInjectionFlowPerWellBblPerDay / 1000, 0);

        /// <summary>
        /// Weight of the piping and valves of one fluid on a cluster or template (none on a
        /// satellite, or without wells of the fluid), rounded up to whole tonnes as the manifolds do.
        /// </summary>
        private double ManifoldingPipingAndValvesWeight(CostCalculationArgs args, FlowlineFluidType fluidType, int wells, int spareSlots,
                                                        double liquidFlowPerWellMbblPerDay, double gasFlowPerWellMmScfPerDay)
        {
            if (IsSatelliteWell || wells <= 0)
            {
                return 0;
            }

            double quantity = Maths.RoundUp(
                Manifolding.CalculateManifoldPipingAndValveWeightTe(Type, fluidType, spareSlots, wells, Adapter.MainProduct,
                                                                    liquidFlowPerWellMbblPerDay, gasFlowPerWellMmScfPerDay,
                                                                    Adapter.GasOilRatioScfPerBbl, Adapter.DesignPressurePsig),
                0);
            return CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, args.RequiredUnit, quantity);
        }

        #endregion

        double ILinkEndNode.WaterDepthM => _qPropTE[PropertyName.WaterDepth].ToDouble(QUnitID.Length_Metres);

        #region IQCostEngine members

        private readonly CostValueHandler _costValueHandler = new CostValueHandler();

        /// <summary>
        /// Weights are costed at the rates of the subsea manifolds: those of retrievable modules
        /// when the development selects them, else the diverless material rates when installation
        /// is diverless.
        /// </summary>
        private void InitCostCalculations()
        {
            _costValueHandler.AddCostQuantityCalculations("MainStructure", CalculateCostQuantityMainStructure);
            _costValueHandler.AddCostQuantityCalculations("MainProtectionStructure", CalculateCostQuantityMainProtectionStructure);
            _costValueHandler.AddCostQuantityCalculations("SatelliteProtectionStructure", CalculateCostQuantityClusterSatelliteProtectionStructure);
            _costValueHandler.AddCostQuantityCalculations("MainPiles", CalculateCostQuantityMainPiles);
            _costValueHandler.AddCostQuantityCalculations("ManifoldPipeValvesProduction", CalculateCostQuantityProductionManifoldingPipingAndValves);
            _costValueHandler.AddCostQuantityCalculations("ManifoldPipeValvesTest", CalculateCostQuantityTestServiceManifoldingPipingAndValves);
            _costValueHandler.AddCostQuantityCalculations("ManifoldPipeValvesGasLift", CalculateCostQuantityGasLiftManifoldingPipingAndValves);
            _costValueHandler.AddCostQuantityCalculations("ManifoldPipeValvesGasInjection", CalculateCostQuantityGasInjectionManifoldingPipingAndValves);
            _costValueHandler.AddCostQuantityCalculations("ManifoldPipeValvesWaterInjection", CalculateCostQuantityWaterInjectionManifoldingPipingAndValves);

            _costValueHandler.AddCostUnitRateCalculations("MainStructure", args => StructureUnitRate(DataItem.CostDatabaseManifoldLegsStructureMaterialUnitRate,
                DataItem.CostDatabaseDiverlessManifoldLegsStructureMaterialUnitRate, DataItem.CostDatabaseManifoldLegsFabricationRate,
                DataItem.CostDatabaseRetrievableModuleConfigurationBasicStructureMaterialUnitRate, DataItem.CostDatabaseRetrievableModuleConfigurationBasicStructureFabricationRate,
                1.0, args.RequiredUnit));
            CostValueHandler.CostCalculation protectionRate = args => StructureUnitRate(DataItem.CostDatabaseManifoldProtectionStructureMaterialUnitRate,
                DataItem.CostDatabaseDiverlessManifoldProtectionStructureMaterialUnitRate, DataItem.CostDatabaseManifoldProtectionStructureFabricationRate,
                DataItem.CostDatabaseRetrievableModuleConfigurationProtectionStructureMaterialUnitRate, DataItem.CostDatabaseRetrievableModuleConfigurationProtectionStructureFabricationRate,
                1.0, args.RequiredUnit);
            _costValueHandler.AddCostUnitRateCalculations("MainProtectionStructure", protectionRate);
            _costValueHandler.AddCostUnitRateCalculations("SatelliteProtectionStructure", protectionRate);
            _costValueHandler.AddCostUnitRateCalculations("MainPiles", args => StructureUnitRate(DataItem.CostDatabaseManifoldPilesMaterialUnitRate,
                DataItem.CostDatabaseDiverlessManifoldPilesMaterialUnitRate, DataItem.CostDatabaseManifoldPilesFabricationRate,
                DataItem.CostDatabaseRetrievableModuleConfigurationPilesMaterialUnitRate, DataItem.CostDatabaseRetrievableModuleConfigurationPilesFabricationRate,
                1.0, args.RequiredUnit));
            _costValueHandler.AddCostUnitRateCalculations("ManifoldPipeValvesProduction", args => PipingAndValvesUnitRate(Adapter.ProductionPipingAndValveCostFactor, args.RequiredUnit));
            _costValueHandler.AddCostUnitRateCalculations("ManifoldPipeValvesTest", args => PipingAndValvesUnitRate(Adapter.TestServicePipingAndValveCostFactor, args.RequiredUnit));
            _costValueHandler.AddCostUnitRateCalculations("ManifoldPipeValvesGasLift", args => PipingAndValvesUnitRate(Adapter.GasLiftPipingAndValveCostFactor, args.RequiredUnit));
            _costValueHandler.AddCostUnitRateCalculations("ManifoldPipeValvesGasInjection", args => PipingAndValvesUnitRate(Adapter.GasInjectionPipingAndValveCostFactor, args.RequiredUnit));
            _costValueHandler.AddCostUnitRateCalculations("ManifoldPipeValvesWaterInjection", args => PipingAndValvesUnitRate(Adapter.WaterInjectionPipingAndValveCostFactor, args.RequiredUnit));
        }

        private double PipingAndValvesUnitRate(double materialCostFactor, QUnitID requiredUnit) =>
            StructureUnitRate(DataItem.CostDatabaseManifoldPipingAndValveMaterialUnitRate,
                DataItem.CostDatabaseDiverlessManifoldPipingAndValveMaterialUnitRate, DataItem.CostDatabaseManifoldPipingAndValveFabricationRate,
                DataItem.CostDatabaseRetrievableModuleConfigurationPipingAndValveMaterialUnitRate, DataItem.CostDatabaseRetrievableModuleConfigurationPipingAndValveFabricationRate,
                materialCostFactor, requiredUnit);

        /// <summary>
        /// Rate per unit of weight: the material rate (times the material's cost factor) plus the
        /// fabrication hours per tonne at the labour rate.
        /// </summary>
        private double StructureUnitRate(DataItem material, DataItem diverlessMaterial, DataItem fabrication,
                                         DataItem retrievableMaterial, DataItem retrievableFabrication,
                                         double materialCostFactor, QUnitID requiredUnit)
        {
            DataItem labour = DataItem.CostDatabaseManifoldLabourRate;
            if (Adapter.RetrievableModules)
            {
                material = retrievableMaterial;
                fabrication = retrievableFabrication;
                labour = DataItem.CostDatabaseRetrievableModuleConfigurationLabourRate;
            }
            else if (Adapter.DiverlessInstallation)
            {
                material = diverlessMaterial;
            }

            double materialRate = CostDatabase.GetItem(material, requiredUnit) * materialCostFactor;
            double labourRate = CostDatabase.GetItem(labour, QUnitID.Man_time_Man_hours);
            double fabricationHoursPerTonne = CostDatabase.GetItem(fabrication, QUnitID.Mass_Tonnes);
            double tonnesPerRequiredUnit = CoreUnitDatabase.Convert(CoreUnitCategoryID.Mass, QUnitID.Mass_Tonnes, requiredUnit, 1.0);
            return materialRate + fabricationHoursPerTonne * labourRate / tonnesPerRequiredUnit;
        }

        /// <summary>
        /// Rebuilds the cost sheet: the structure lines of the item's kind (a satellite has only
        /// its protection), then the manifolding of the fluids it has wells or lines for.
        /// </summary>
        private void ResetQCostValues()
        {
            _qcvalRoot = _costValueHandler.InitialiseRootCostValue();

            QCostValue structure = _qcvalRoot.AddLineItem("MainStructureTotal", "Main structure", QCostValue.QCostValueType.GroupTotal, QUnitCategoryID.MassLarge);
            if (IsSatelliteWell)
            {
                structure.AddLineItem("SatelliteProtectionStructure", "Protection structure", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            }
            else
            {
                structure.AddLineItem("MainStructure", "Structure", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
                structure.AddLineItem("MainProtectionStructure", "Protection structure", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
                structure.AddLineItem("MainPiles", "Piles", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);

                QCostValue manifolding = _qcvalRoot.AddLineItem("ManifoldPipeValves", "Manifold piping and valves", QCostValue.QCostValueType.GroupTotal, QUnitCategoryID.MassLarge);
                if (HasProduction)
                {
                    manifolding.AddLineItem("ManifoldPipeValvesProduction", "Production", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
                }
                if (HasWaterInjection)
                {
                    manifolding.AddLineItem("ManifoldPipeValvesWaterInjection", "Water injection", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
                }
                if (HasGasInjection)
                {
                    manifolding.AddLineItem("ManifoldPipeValvesGasInjection", "Gas injection", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
                }
                if (HasProduction && HasATestServiceLine)
                {
                    manifolding.AddLineItem("ManifoldPipeValvesTest", "Test", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
                }
                if (HasProduction && HasAGasLiftLine)
                {
                    manifolding.AddLineItem("ManifoldPipeValvesGasLift", "Well gas lift", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
                }
            }

            _costValueHandler.SetComponent(this);
        }

        void IQCostEngine.Calculate()
        {
            _costValueHandler.StoreLockedValues();
            ResetQCostValues();
            _costValueHandler.RestoreLockedValues();
            _costValueHandler.CostComponent();
        }

        QCostValue IQCostEngine.RootCostValue
        {
            get => _qcvalRoot;
            set => _qcvalRoot = value;
        }

        #endregion

        #region IQTechnicalEngine members

        void IQTechnicalEngine.Calculate()
        {
            // Water depth follows the development unless the user gives the item its own.
            if (!_qPropTE[PropertyName.WaterDepth].IsLocked)
            {
                _qPropTE[PropertyName.WaterDepth].Parse(Adapter.WaterDepthM, QUnitID.Length_Metres);
            }

            // The size is the active wells plus the spare slots.
            if (!_qPropTE[PropertyName.Size].IsLocked)
            {
                _qPropTE[PropertyName.Size].Parse(NumberOfActiveWells + NumberOfSpareSlots);
            }
        }

        QProperties IQTechnicalEngine.Properties { get => _qPropTE; set => _qPropTE = value; }

        #endregion

        /// <summary>
        /// Property identifier constants.
        /// </summary>
        public static class PropertyName
        {
            [QValueDefinition(nameof(Type), "Item type", typeof(SubseaConfigItemType))]
            public const string Type = nameof(Type);

            [QValueDefinition(nameof(ProductionWells), "Production wells", QValueType.Integer)]
            public const string ProductionWells = nameof(ProductionWells);

            [QValueDefinition(nameof(WIWells), "Water injection wells", QValueType.Integer)]
            public const string WIWells = nameof(WIWells);

            [QValueDefinition(nameof(GIWells), "Gas injection wells", QValueType.Integer)]
            public const string GIWells = nameof(GIWells);

            [QValueDefinition(nameof(SpareSlots), "Spare slots", QValueType.Integer)]
            public const string SpareSlots = nameof(SpareSlots);

            [QValueDefinition(nameof(SpareSlotsType), "Spare slots for", typeof(SpareSlotsType))]
            public const string SpareSlotsType = nameof(SpareSlotsType);

            [QValueDefinition(nameof(Size), "Total wells and spare slots", QValueType.Integer)]
            public const string Size = nameof(Size);

            [QValueDefinition(nameof(OilFlowratePerProductionWell), "Oil flowrate per production well", QValueType.Real, QUnitCategoryID.LiquidVolumeFlow)]
            public const string OilFlowratePerProductionWell = nameof(OilFlowratePerProductionWell);

            [QValueDefinition(nameof(GasFlowratePerProductionWell), "Gas flowrate per production well", QValueType.Real, QUnitCategoryID.GasStandardFlow)]
            public const string GasFlowratePerProductionWell = nameof(GasFlowratePerProductionWell);

            [QValueDefinition(nameof(FlowratePerWaterInjectionWell), "Flowrate per water injection well", QValueType.Real, QUnitCategoryID.LiquidVolumeFlow)]
            public const string FlowratePerWaterInjectionWell = nameof(FlowratePerWaterInjectionWell);

            [QValueDefinition(nameof(FlowratePerGasInjectionWell), "Flowrate per gas injection well", QValueType.Real, QUnitCategoryID.GasStandardFlow)]
            public const string FlowratePerGasInjectionWell = nameof(FlowratePerGasInjectionWell);

            [QValueValidatorWaterDepth]
            [QValueDefinition(nameof(WaterDepth), "Water depth", QValueType.Real, QUnitCategoryID.LengthMarine)]
            public const string WaterDepth = nameof(WaterDepth);

            [QValueDefinition(nameof(TestService), "Test service", QValueType.Boolean)]
            public const string TestService = nameof(TestService);

            [QValueDefinition(nameof(GasLift), "Gas lift", QValueType.Boolean)]
            public const string GasLift = nameof(GasLift);

            [QValueDefinition(nameof(ChemicalInjection), "Chemical injection", QValueType.Boolean)]
            public const string ChemicalInjection = nameof(ChemicalInjection);

            [QValueDefinition(nameof(Hipps), "HIPPS", QValueType.Boolean)]
            public const string Hipps = nameof(Hipps);

            [QValueDefinition(nameof(SubseaDistributionUnitSelected), "Subsea distribution unit", QValueType.Boolean)]
            public const string SubseaDistributionUnitSelected = nameof(SubseaDistributionUnitSelected);

            [QValueDefinition(nameof(SubseaDistributionUnitWellsServiced), "Wells serviced", QValueType.Integer)]
            public const string SubseaDistributionUnitWellsServiced = nameof(SubseaDistributionUnitWellsServiced);

            [QValueDefinition(nameof(UmbilicalTerminationAssemblyHydraulicFlyingLeads), "UTA hydraulic flying leads", QValueType.Integer)]
            public const string UmbilicalTerminationAssemblyHydraulicFlyingLeads = nameof(UmbilicalTerminationAssemblyHydraulicFlyingLeads);

            [QValueDefinition(nameof(UmbilicalTerminationAssemblyElectricalFlyingLeads), "UTA electrical flying leads", QValueType.Integer)]
            public const string UmbilicalTerminationAssemblyElectricalFlyingLeads = nameof(UmbilicalTerminationAssemblyElectricalFlyingLeads);

            [QValueDefinition(nameof(SubseaDistributionUnitHydraulicFlyingLeads), "SDU hydraulic flying leads", QValueType.Integer)]
            public const string SubseaDistributionUnitHydraulicFlyingLeads = nameof(SubseaDistributionUnitHydraulicFlyingLeads);

            [QValueDefinition(nameof(SubseaDistributionUnitElectricalFlyingLeads), "SDU electrical flying leads", QValueType.Integer)]
            public const string SubseaDistributionUnitElectricalFlyingLeads = nameof(SubseaDistributionUnitElectricalFlyingLeads);
        }
    }
}
