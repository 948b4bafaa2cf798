/*
 * Models an onshore pipeline as a container component whose subproject holds numbered sections and
 * stations, with section n lying between stations n and n + 1. The pipeline keeps the line-wide
 * inputs. Resize copies flows, fluid data and pressures down into the sections in line order and
 * copies sizes back up, while SharePipelineLength splits the total length over the sections whose
 * length is unlocked. The technical calculation builds the configuration, shares the length, then
 * calculates and sizes the sections and finally the stations. The cost calculation sums the
 * stations' own costs and prices the line pipe weight, laying length and terrain civils before
 * contingency.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Onshore;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// An onshore pipeline between two onshore components. It is cut into sections (A, B, ...),
    /// each sized on its own and crossing its own terrains, with a station at each end of every
    /// section (numbered 1, 2, ...) that boosts, reduces, meters, pigs or sections the line. The
    /// pipeline holds the inputs common to the whole line and passes them to its sections; its
    /// cost is the line pipe, its laying and the station equipment.
    /// </summary>
    public class PipelineOnshore : ProcurementAndConstructionComponent, IQTechnicalEngine, IQCostEngine, IContainerComponent, IRecalculable,
                                   IComponentPipeline, IComponentExport, IQDecommDefaultCostEngine
    {
        #region Constants and names

        /// <summary>The most sections one pipeline can be cut into.</summary>
        public const int MaximumNumberOfPipelineSections = 10;

        /// <summary>Density of line pipe steel, kg/m3.</summary>
        private const double SteelDensity_kgm3 = 7850.0;

        /// <summary>
        /// These are the values stored in the FlowDirection property; ReverseFlowDirection flips
        /// between them.
        /// </summary>
        private const string ForwardFlow = "Forward";
        private const string ReverseFlow = "Reverse";

        /// <summary>The pipeline's own inputs.</summary>
        public static class PropertyName
        {
            /// <summary>
            /// Each attribute names its property with the constant itself, so the key and the
            /// definition cannot drift apart. InitCapexPropertiesFromAttributes creates the
            /// property set from them.
            /// </summary>
            [QValueDefinition(Name = From, HR = "From", TypeID = QValueType.Text)]
            public const string From = "From";
            [QValueDefinition(Name = To, HR = "To", TypeID = QValueType.Text)]
            public const string To = "To";
            [QValueDefinition(Name = FlowDirection, HR = "Flow direction", TypeID = QValueType.Text)]
            public const string FlowDirection = "FlowDirection";
            /// <summary>
            /// Stored as the integer of a FlowType; SetFlowType keeps HCLiquidFlowName in step with
            /// it.
            /// </summary>
            [QValueDefinition(Name = FlowType, HR = "Flow type", TypeRef = typeof(FlowType))]
            public const string FlowType = "FlowType";
            [QValueDefinition(Name = HCLiquidFlowName, HR = "Liquid", TypeID = QValueType.Text)]
            public const string HCLiquidFlowName = "HCLiquidFlowName";
            [QValueDefinition(Name = HCLiquidFlow, HR = "Hydrocarbon liquid flow", TypeID = QValueType.Real, Category = QUnitCategoryID.OilFlow)]
            public const string HCLiquidFlow = "HCLiquidFlow";
            [QValueDefinition(Name = WaterFlow, HR = "Water flow", TypeID = QValueType.Real, Category = QUnitCategoryID.OilFlow)]
            public const string WaterFlow = "WaterFlow";
            [QValueDefinition(Name = GasFlow, HR = "Gas flow", TypeID = QValueType.Real, Category = QUnitCategoryID.GasStandardFlow)]
            public const string GasFlow = "GasFlow";
            /// <summary>
            /// Labelled as oil density, but set in degrees API by default.
            /// </summary>
            [QValueDefinition(Name = API, HR = "Oil density", TypeID = QValueType.Real, Category = QUnitCategoryID.DensityOil)]
            public const string API = "API";
            [QValueDefinition(Name = GasMW, HR = "Gas molecular weight", TypeID = QValueType.Real, Category = QUnitCategoryID.Dimensionless)]
            public const string GasMW = "GasMW";
            [QValueDefinition(Name = PipelineTemperature, HR = "Pipeline temperature", TypeID = QValueType.Real, Category = QUnitCategoryID.Temperature)]
            public const string PipelineTemperature = "PipelineTemperature";
            [QValueDefinition(Name = PressureIn, HR = "Inlet pressure", TypeID = QValueType.Real, Category = QUnitCategoryID.Pressure)]
            public const string PressureIn = "PressureIn";
            [QValueDefinition(Name = PressureOut, HR = "Outlet pressure", TypeID = QValueType.Real, Category = QUnitCategoryID.Pressure)]
            public const string PressureOut = "PressureOut";
            [QValueDefinition(Name = PipelinePressureLocked, HR = "Pressure locked", TypeRef = typeof(PipelinePressureLocked))]
            public const string PipelinePressureLocked = "PipelinePressureLocked";
            [QValueDefinition(Name = UseExportPressures, HR = "Use export pressures", TypeID = QValueType.Boolean)]
            public const string UseExportPressures = "UseExportPressures";
            [QValueDefinition(Name = InletElevationm, HR = "Inlet elevation", TypeID = QValueType.Real, Category = QUnitCategoryID.LengthMedium)]
            public const string InletElevationm = "InletElevationm";
            [QValueDefinition(Name = OutletElevationm, HR = "Outlet elevation", TypeID = QValueType.Real, Category = QUnitCategoryID.LengthMedium)]
            public const string OutletElevationm = "OutletElevationm";
            [QValueDefinition(Name = Length, HR = "Length", TypeID = QValueType.Real, Category = QUnitCategoryID.LengthLong)]
            public const string Length = "Length";
            [QValueDefinition(Name = DefaultLength, HR = "Default length", TypeID = QValueType.Real, Category = QUnitCategoryID.LengthLong)]
            public const string DefaultLength = "DefaultLength";
            /// <summary>
            /// The number of sections asked for. UpdateNumberOfPipelineSections clamps it to 1..10
            /// and writes back the count actually built.
            /// </summary>
            [QValueDefinition(Name = PipelineSections, HR = "Number of sections", TypeID = QValueType.Integer)]
            public const string PipelineSections = "PipelineSections";
            [QValueDefinition(Name = Diameter, HR = "Diameter", TypeID = QValueType.Real, Category = QUnitCategoryID.PipelineDiameter)]
            public const string Diameter = "Diameter";
            /// <summary>
            /// When this is true and there is more than one section, Resize gives every section the
            /// largest section diameter.
            /// </summary>
            [QValueDefinition(Name = FixedDiameter, HR = "Same diameter in every section", TypeID = QValueType.Boolean)]
            public const string FixedDiameter = "FixedDiameter";
            [QValueDefinition(Name = WallThickness, HR = "Wall thickness", TypeID = QValueType.Real, Category = QUnitCategoryID.PipelineWalls)]
            public const string WallThickness = "WallThickness";
            [QValueDefinition(Name = Material, HR = "Material", TypeRef = typeof(Material))]
            public const string Material = "Material";
            [QValueDefinition(Name = CorrosionAllowance, HR = "Corrosion allowance", TypeID = QValueType.Real, Category = QUnitCategoryID.PipelineWalls)]
            public const string CorrosionAllowance = "CorrosionAllowance";
            [QValueDefinition(Name = CladdingThickness, HR = "Cladding thickness", TypeID = QValueType.Real, Category = QUnitCategoryID.PipelineWalls)]
            public const string CladdingThickness = "CladdingThickness";
            [QValueDefinition(Name = CathodicProtection, HR = "Cathodic protection", TypeID = QValueType.Boolean)]
            public const string CathodicProtection = "CathodicProtection";
            [QValueDefinition(Name = ElevatePipeline, HR = "Pipeline on supports", TypeID = QValueType.Boolean)]
            public const string ElevatePipeline = "ElevatePipeline";
            [QValueDefinition(Name = InsulatePipeline, HR = "Insulated", TypeID = QValueType.Boolean)]
            public const string InsulatePipeline = "InsulatePipeline";
            [QValueDefinition(Name = InsulationSpecificType, HR = "Insulation", TypeRef = typeof(InsulationSpecificType))]
            public const string InsulationSpecificType = "InsulationSpecificType";
            [QValueDefinition(Name = WinterFacilities, HR = "Winterised facilities", TypeID = QValueType.Boolean)]
            public const string WinterFacilities = "WinterFacilities";
            [QValueDefinition(Name = IncreasedFoundation, HR = "Increased foundations", TypeID = QValueType.Boolean)]
            public const string IncreasedFoundation = "IncreasedFoundation";
            [QValueDefinition(Name = InletSlugVolume, HR = "Inlet slug volume", TypeID = QValueType.Real, Category = QUnitCategoryID.LiquidVolume)]
            public const string InletSlugVolume = "InletSlugVolume";
            [QValueDefinition(Name = OutletSlugVolume, HR = "Outlet slug volume", TypeID = QValueType.Real, Category = QUnitCategoryID.LiquidVolume)]
            public const string OutletSlugVolume = "OutletSlugVolume";
            [QValueDefinition(Name = InletSlugCatcherDiameter, HR = "Inlet slug catcher diameter", TypeID = QValueType.Real, Category = QUnitCategoryID.PipelineDiameter)]
            public const string InletSlugCatcherDiameter = "InletSlugCatcherDiameter";
            [QValueDefinition(Name = OutletSlugCatcherDiameter, HR = "Outlet slug catcher diameter", TypeID = QValueType.Real, Category = QUnitCategoryID.PipelineDiameter)]
            public const string OutletSlugCatcherDiameter = "OutletSlugCatcherDiameter";
            [QValueDefinition(Name = InletNoOfFingers, HR = "Inlet slug catcher fingers", TypeID = QValueType.Integer)]
            public const string InletNoOfFingers = "InletNoOfFingers";
            [QValueDefinition(Name = OutletNoOfFingers, HR = "Outlet slug catcher fingers", TypeID = QValueType.Integer)]
            public const string OutletNoOfFingers = "OutletNoOfFingers";
            [QValueDefinition(Name = InletLengthPerFinger, HR = "Inlet length per finger", TypeID = QValueType.Real, Category = QUnitCategoryID.LengthMedium)]
            public const string InletLengthPerFinger = "InletLengthPerFinger";
            [QValueDefinition(Name = OutletLengthPerFinger, HR = "Outlet length per finger", TypeID = QValueType.Real, Category = QUnitCategoryID.LengthMedium)]
            public const string OutletLengthPerFinger = "OutletLengthPerFinger";
        }

        /// <summary>The inputs every section takes over from the pipeline.</summary>
        private static readonly string[] _SectionInputs =
        {
            PropertyName.FlowType, PropertyName.HCLiquidFlow, PropertyName.WaterFlow, PropertyName.GasFlow,
            PropertyName.API, PropertyName.GasMW, PropertyName.PipelineTemperature, PropertyName.InsulationSpecificType
        };

        /// <summary>The sizes the sheet shows for a pipeline of one section.</summary>
        private static readonly string[] _OnlySectionSizes = { PropertyName.Diameter, PropertyName.WallThickness };

        #endregion

        #region Fields

        /// <summary>
        /// Site data of the pipeline. The station adapters read elevation and ambient temperatures
        /// from it and give 0 while it is null.
        /// </summary>
        private IPipelineOnshoreAdapter _Adapter;

        #endregion

        #region Constructors

        /// <summary>Creates a pipeline with a new ID.</summary>
        public PipelineOnshore(string DisplayName, ProductionProfile profile, IPipelineOnshoreAdapter adapter)
            : base(DisplayName)
        {
            Init(DisplayName, adapter);
        }

        /// <summary>Creates a pipeline with a stored ID.</summary>
        public PipelineOnshore(string DisplayName, string ID, ProductionProfile profile, IPipelineOnshoreAdapter adapter)
            : base(DisplayName, ID)
        {
            Init(DisplayName, adapter);
        }

        /// <summary>
        /// Order matters here. The properties must exist before validators are attached and
        /// defaults parsed. The subproject must exist and be subscribed before CreateConfiguration
        /// adds the first section with its two stations to it.
        /// </summary>
        private void Init(string DisplayName, IPipelineOnshoreAdapter adapter)
        {
            _Adapter = adapter;
            InitCapexPropertiesFromAttributes(typeof(PropertyName));
            // The onshore line checks of the wellpad flowlines: pressures above atmospheric, the fluid temperature in range.
            _qPropTE[PropertyName.PressureIn].Validator = new PipelineAndFlowlineSharedValidation.OnshoreLinePressureQValueValidator(_qPropTE[PropertyName.Material]);
            _qPropTE[PropertyName.PressureOut].Validator = new PipelineAndFlowlineSharedValidation.OnshoreLinePressureQValueValidator(_qPropTE[PropertyName.Material]);
            _qPropTE[PropertyName.PipelineTemperature].Validator = new PipelineAndFlowlineSharedValidation.OnshoreFluidTemperatureQValueValidator(_qPropTE[PropertyName.Material], _qPropTE[PropertyName.FlowType]);
            ResetQValues();
            ResetQCostValues();
            subProject = new QFieldDevSubProject(DisplayName + ID + "SubProject");
            // Routes the subproject's calculated event to SubProjectCalculatedHandler, which does
            // nothing for this component.
            subProject.SubProjectCalculated += ((IContainerComponent)this).SubProjectCalculatedHandler;
            ((IContainerComponent)this).CreateConfiguration();
        }

        /// <summary>
        /// These are the inputs the first Resize works from: 50 thousand bbl/d of 35 °API oil at 40
        /// °C, 70 bara in and 40 bara out, and a 50 km line in one section. The section built in
        /// Init takes them over through Resize.
        /// </summary>
        private void ResetQValues()
        {
            _qPropTE[PropertyName.FlowDirection].Parse(ForwardFlow);
            _qPropTE[PropertyName.FlowType].Parse((int)FlowType.Oil);
            _qPropTE[PropertyName.HCLiquidFlowName].Parse(PipelineSizing.UILiquidFlowCaption(FlowType.Oil));
            _qPropTE[PropertyName.HCLiquidFlow].Parse(50d, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
            _qPropTE[PropertyName.WaterFlow].Parse(0d, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
            _qPropTE[PropertyName.GasFlow].Parse(0d, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
            _qPropTE[PropertyName.API].Parse(35d, QUnitID.Liquid_density_Degrees_API);
            _qPropTE[PropertyName.GasMW].Parse(18d, QUnitID.Dimensionless_Dimensionless);
            _qPropTE[PropertyName.PipelineTemperature].Parse(40d, QUnitID.Temperature_Degrees_Centigrade);
            _qPropTE[PropertyName.PressureIn].Parse(70d, QUnitID.Pressure_Bars_absolute);
            _qPropTE[PropertyName.PressureOut].Parse(40d, QUnitID.Pressure_Bars_absolute);
            _qPropTE[PropertyName.PipelinePressureLocked].Parse((int)PipelinePressureLocked.Inlet);
            _qPropTE[PropertyName.UseExportPressures].Parse(false);
            _qPropTE[PropertyName.InletElevationm].Parse(0d, QUnitID.Length_Metres);
            _qPropTE[PropertyName.OutletElevationm].Parse(0d, QUnitID.Length_Metres);
            _qPropTE[PropertyName.Length].Parse(50d, QUnitID.Length_Kilometres);
            _qPropTE[PropertyName.PipelineSections].Parse(1);
            _qPropTE[PropertyName.FixedDiameter].Parse(false);
            _qPropTE[PropertyName.Material].Parse((int)Material.CarbonSteelX60);
            _qPropTE[PropertyName.CorrosionAllowance].Parse(0d, QUnitID.Length_Millimetres);
            _qPropTE[PropertyName.CladdingThickness].Parse(0d, QUnitID.Length_Millimetres);
            _qPropTE[PropertyName.CathodicProtection].Parse(true);
            _qPropTE[PropertyName.ElevatePipeline].Parse(false);
            _qPropTE[PropertyName.InsulatePipeline].Parse(false);
            _qPropTE[PropertyName.InsulationSpecificType].Parse((int)InsulationSpecificType.None);
            _qPropTE[PropertyName.WinterFacilities].Parse(false);
            _qPropTE[PropertyName.IncreasedFoundation].Parse(false);
        }

        /// <summary>
        /// The cost sheet: the station equipment, the line pipe by weight, its laying by length, and the contingency.
        /// </summary>
        private void ResetQCostValues()
        {
            // Starts from a new root and a cleared index list, so calling this again keeps no old
            // lines.
            _qcvalRoot = new QCostValue();
            CostValueIndexedListClear();
            _qcvalRoot.Init("TotalCost", "TOTAL COST", QCostValue.QCostValueType.GroupTotal);

            // The line names EQ_Stations, MatLinePipe, ConLaying and ConCivils are looked up by
            // text in the cost calculation and in ScrapSteelWeightTe, so they must match there.
            QCostValue equipment = _qcvalRoot.AddLineItem("Equipment", "Equipment", QCostValue.QCostValueType.GroupTotal);
            // All stations share one cost-only line, filled with the sum of the stations' own
            // totals.
            CostValueIndexedListAdd(equipment.AddLineItem("EQ_Stations", "Stations", QCostValue.QCostValueType.CostOnlySubComponent));

            QCostValue materials = _qcvalRoot.AddLineItem("Materials", "Materials", QCostValue.QCostValueType.GroupTotal);
            // Line pipe is priced by mass and laying by length, each as a unit rate times a
            // quantity.
            CostValueIndexedListAdd(materials.AddLineItem("MatLinePipe", "Line pipe", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge));

            QCostValue construction = _qcvalRoot.AddLineItem("Construction", "Construction", QCostValue.QCostValueType.GroupTotal);
            CostValueIndexedListAdd(construction.AddLineItem("ConLaying", "Pipe laying", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.LengthLong));
            CostValueIndexedListAdd(construction.AddLineItem("ConCivils", "Civils", QCostValue.QCostValueType.CostOnly));
            AddContingencyLines();
        }

        #endregion

        #region Properties

        /// <summary>The site of the pipeline (elevation, air temperatures).</summary>
        public IPipelineOnshoreAdapter Adapter
        {
            get { return _Adapter; }
            set { _Adapter = value; }
        }

        /// <summary>
        /// Passed to the default decommissioning calculation.
        /// </summary>
        public ICompDecommValuesAdapter DecommAdapter { get; set; }

        /// <inheritdoc />
        public override ComponentLocationType ComponentLocation => ComponentLocationType.LocationTypeOnshore;

        /// <summary>Set by the sections editor before it recalculates the pipeline: the sections keep their lengths.</summary>
        public bool ReturningFromSections { get; set; }

        /// <summary>Set by a section control that unlocked a section value: the sections keep their pressures.</summary>
        public bool UnlockingFromSectionControl { get; set; }

        /// <summary>
        /// From and To hold plain text for the end components. ReverseFlowDirection swaps this
        /// text, not the links.
        /// </summary>
        public string ComponentFrom
        {
            get { return _qPropTE[PropertyName.From].ToString(); }
            set { _qPropTE[PropertyName.From].Parse(value); }
        }

        public string ComponentTo
        {
            get { return _qPropTE[PropertyName.To].ToString(); }
            set { _qPropTE[PropertyName.To].Parse(value); }
        }

        /// <summary>"Forward" (from the start to the end component) or "Reverse".</summary>
        public string FlowDirection
        {
            get { return _qPropTE[PropertyName.FlowDirection].ToString(); }
            set { _qPropTE[PropertyName.FlowDirection].Parse(value); }
        }

        /// <summary>
        /// The flow type is stored as an integer and cast back; the checks below all derive from it
        /// through PipelineSizing.
        /// </summary>
        public FlowType Flow => (FlowType)_qPropTE[PropertyName.FlowType].ToInt();

        public bool IsHCLiquidType() => PipelineSizing.IsHCLiquidType(Flow);

        public bool IsWaterEditable() => PipelineSizing.IsWaterEditable(Flow);

        public bool IsGasType() => PipelineSizing.IsGasType(Flow);

        /// <summary>
        /// Any flow without gas counts as all liquid.
        /// </summary>
        public bool IsAllLiquid => !IsGasType();

        /// <summary>
        /// All gas means a gas flow that carries neither hydrocarbon liquid nor water.
        /// </summary>
        public bool IsAllGas => IsGasType() && !IsHCLiquidType() && !PipelineSizing.IsWaterType(Flow);

        public Material PipelineMaterial => (Material)_qPropTE[PropertyName.Material].ToInt();

        public double CladdingThicknessMm => _qPropTE[PropertyName.CladdingThickness].ToDouble(QUnitID.Length_Millimetres);

        public double CorrosionAllowanceMm => _qPropTE[PropertyName.CorrosionAllowance].ToDouble(QUnitID.Length_Millimetres);

        public bool IsCathodicProtectionRequired => _qPropTE[PropertyName.CathodicProtection].ToBoolean();

        public bool IsPipelineElevated => _qPropTE[PropertyName.ElevatePipeline].ToBoolean();

        public bool IsInsulationRequired => _qPropTE[PropertyName.InsulatePipeline].ToBoolean();

        public bool FixedDiameter => _qPropTE[PropertyName.FixedDiameter].ToBoolean();

        /// <summary>The standard diameters of the pipeline's material.</summary>
        public DiameterList DiameterList => DiameterHandler.CreateDiameterList(_qPropTE[PropertyName.Material]);

        /// <summary>
        /// The first linked component on each side stands for that end of the pipeline; the result
        /// is null when that side is unlinked.
        /// </summary>
        public QFieldDevComponent InBoundComponent => InboundLinks.FirstOrDefault();

        public QFieldDevComponent OutBoundComponent => OutboundLinks.FirstOrDefault();

        /// <summary>The letter of a section: 1 gives "A", 2 gives "B".</summary>
        public static string GetAlphaID(int numericId)
        {
            // Maps a section number to a letter by its offset from 'A', so the ten-section maximum
            // reaches 'J'. For example, 3 gives 'A' + 2 = 'C'.
            return ((char)('A' + numericId - 1)).ToString();
        }

        /// <summary>The sections in line order.</summary>
        public IEnumerable<PipelineOnshoreSection> GetSections()
        {
            // Sorted by SectionNumericID rather than by position in the subproject, and copied to
            // a list. Callers can therefore add or remove components while iterating the result.
            return subProject.SubComponents.OfType<PipelineOnshoreSection>()
                .OrderBy(s => s.Properties[PipelineOnshoreSection.PropertyName.SectionNumericID].ToInt()).ToList();
        }

        /// <summary>The stations in line order.</summary>
        public IEnumerable<PipelineOnshoreStation> GetStations()
        {
            return subProject.SubComponents.OfType<PipelineOnshoreStation>()
                .OrderBy(s => s.Properties[PipelineOnshoreStation.PropertyName.StationNo].ToInt()).ToList();
        }

        /// <summary>
        /// Rebuilds and scans the sorted sections on each call; the result is null when no section
        /// has that number.
        /// </summary>
        public PipelineOnshoreSection GetSectionFromNumericID(int numericId)
        {
            return GetSections().FirstOrDefault(s => s.Properties[PipelineOnshoreSection.PropertyName.SectionNumericID].ToInt() == numericId);
        }

        /// <summary>
        /// Station n is upstream of section n, and station n + 1 is downstream of it.
        /// </summary>
        private PipelineOnshoreStation GetStation(int stationNo)
        {
            return GetStations().FirstOrDefault(s => s.Properties[PipelineOnshoreStation.PropertyName.StationNo].ToInt() == stationNo);
        }

        /// <summary>
        /// Each count rebuilds the sorted list. A loop that tests it, as in AddPipelineSection,
        /// sees every addition at once.
        /// </summary>
        public int CountSections => GetSections().Count();

        public int CountStations => GetStations().Count();

        public int CountActiveStations => GetStations().Count(s => s.IsActive);

        /// <summary>
        /// Counts stations with the booster function, whether or not they are active.
        /// </summary>
        public int CountActiveBoosterStations => GetStations().Count(s => s.HasFunctionBooster);

        public int CountTerrains() => GetSections().Sum(s => s.NumberOfTerrains);

        public int CountTerrains(PipelineOnshoreSection section) => section.NumberOfTerrains;

        /// <summary>The largest section diameter (the pipeline's diameter value where it has no sections).</summary>
        public QValue GetMaximumDiameter()
        {
            // The comparison starts from the pipeline's own diameter value. A non-null section
            // diameter replaces the running maximum when that maximum is null or smaller, both
            // compared in inches, so values held in different units compare correctly.
            QValue maximum = _qPropTE[PropertyName.Diameter];
            foreach (PipelineOnshoreSection section in GetSections())
            {
                QValue diameter = section.Properties[PipelineOnshoreSection.PropertyName.Diameter];
                if (!diameter.IsNull && (maximum.IsNull || diameter.ToDouble(QUnitID.Length_Inches) > maximum.ToDouble(QUnitID.Length_Inches)))
                {
                    maximum = diameter;
                }
            }
            return maximum;
        }

        /// <summary>The steel scrapped at decommissioning: the line pipe of the last cost calculation.</summary>
        public double ScrapSteelWeightTe()
        {
            return GetCostValueQuantity("MatLinePipe", QUnitID.Mass_Tonnes);
        }

        /// <summary>
        /// The scrap rate per tonne comes from the onshore cost database.
        /// </summary>
        public double ScrapMaterialUnitRate_te => CostOnshoreDatabase.GetItem((DataItem)OnshoreDatabaseDataItems.ScrapSteelRate, QUnitID.Mass_Tonnes);

        #endregion

        #region Sections and stations

        /// <summary>Adds sections after the last one, up to the maximum, each with its downstream station.</summary>
        public void AddPipelineSection(int count)
        {
            // Each pass adds the section numbered one past the current count. The loop stops at
            // ten sections, so asking to add 3 with 9 in place adds only one.
            for (int i = 0; i < count && CountSections < MaximumNumberOfPipelineSections; i++)
            {
                AddSectionAndStation(CountSections + 1);
            }
            // Rewrites the input with the count actually built, then reshares the length so it
            // includes the new sections.
            _qPropTE[PropertyName.PipelineSections].Parse(CountSections);
            SharePipelineLength();
        }

        /// <summary>Removes the last section and its downstream station; false where only one section is left.</summary>
        public bool RemoveLastPipelineSection()
        {
            int n = CountSections;
            // The first section is never removed, so a pipeline always keeps at least one.
            if (n < 2)
            {
                return false;
            }

            QProject project = subProject as QProject;
            // Section n is removed together with station n + 1 downstream of it. Station n stays
            // on as the end station of the new last section, n − 1.
            project.RemoveComponent(GetSectionFromNumericID(n));
            project.RemoveComponent(GetStation(n + 1));
            _qPropTE[PropertyName.PipelineSections].Parse(n - 1);
            SharePipelineLength();
            return true;
        }

        /// <summary>Adds or removes sections until there are as many as the PipelineSections input asks.</summary>
        public void UpdateNumberOfPipelineSections()
        {
            // Clamps the requested count to 1..10. For example, 0 asks for 1 and 15 asks for 10.
            int required = Math.Max(1, Math.Min(MaximumNumberOfPipelineSections, _qPropTE[PropertyName.PipelineSections].ToInt()));
            if (required > CountSections)
            {
                AddPipelineSection(required - CountSections);
            }
            // Removes sections from the end one at a time. The loop also ends when
            // RemoveLastPipelineSection returns false at one section.
            while (required < CountSections && RemoveLastPipelineSection())
            {
            }
            // Written back so the input always shows the number of sections that exist.
            _qPropTE[PropertyName.PipelineSections].Parse(CountSections);
        }

        private void AddSectionAndStation(int numericId)
        {
            QProject project = subProject as QProject;
            // Only the first section needs its upstream station made here. For later sections that
            // station already exists as the previous section's downstream station.
            if (GetStation(numericId) == null)
            {
                project.AddComponent(NewStation(numericId));
            }

            // The display name, SectionID and SectionNumericID all derive from the same number,
            // and the sorting and lookups use the numeric ID.
            var section = new PipelineOnshoreSection(GetAlphaID(numericId), new PipelineOnshoreSectionAdapter(this));
            section.Properties[PipelineOnshoreSection.PropertyName.SectionID].Parse(GetAlphaID(numericId));
            section.Properties[PipelineOnshoreSection.PropertyName.SectionNumericID].Parse(numericId);
            project.AddComponent(section);
            // The downstream station is added without a check. For example, section 2 gets station
            // 3, because station 2 came with section 1.
            project.AddComponent(NewStation(numericId + 1));
        }

        private PipelineOnshoreStation NewStation(int stationNo)
        {
            // The display name is the station number as text, and the adapter keeps the same
            // number.
            var station = new PipelineOnshoreStation(stationNo.ToString(), new StationAdapter(this, stationNo));
            station.Properties[PipelineOnshoreStation.PropertyName.StationNo].Parse(stationNo);
            return station;
        }

        /// <summary>
        /// The pipeline length is shared over its sections: the unlocked sections take equal parts
        /// of what the locked ones leave.
        /// </summary>
        public void SharePipelineLength()
        {
            // Locked lengths are taken off the total first. For example, 50 km over sections A, B
            // and C with B locked at 20 km leaves 30 km, so A and C get 15 km each.
            List<PipelineOnshoreSection> sections = GetSections().ToList();
            double remaining_km = _qPropTE[PropertyName.Length].ToDouble(QUnitID.Length_Kilometres);
            remaining_km -= sections.Where(s => s.Properties[PipelineOnshoreSection.PropertyName.Length].IsLocked)
                .Sum(s => s.Properties[PipelineOnshoreSection.PropertyName.Length].ToDouble(QUnitID.Length_Kilometres));
            List<PipelineOnshoreSection> unlocked = sections.Where(s => !s.Properties[PipelineOnshoreSection.PropertyName.Length].IsLocked).ToList();
            foreach (PipelineOnshoreSection section in unlocked)
            {
                // When the locked lengths exceed the total, the remainder is floored at 0 and the
                // unlocked sections get zero length. When every section is locked, nothing is
                // changed.
                section.Properties[PipelineOnshoreSection.PropertyName.Length].Parse(Math.Max(remaining_km, 0d) / unlocked.Count, QUnitID.Length_Kilometres);
                // Each unlocked section then passes its new length on through
                // SharePipelineSectionLength.
                section.SharePipelineSectionLength(true);
            }
        }

        /// <summary>Reverses the flow: the start and end components swap.</summary>
        public void ReverseFlowDirection()
        {
            // Any direction text other than "Forward" becomes "Forward".
            FlowDirection = FlowDirection == ForwardFlow ? ReverseFlow : ForwardFlow;
            // Only the stored end text is swapped; InBoundComponent and OutBoundComponent still
            // follow the links.
            string from = ComponentFrom;
            ComponentFrom = ComponentTo;
            ComponentTo = from;
        }

        public void SetFlowType(int newFlowType)
        {
            // The flow type and its liquid caption are set together, so the label always matches
            // the flow.
            _qPropTE[PropertyName.FlowType].Parse(newFlowType);
            _qPropTE[PropertyName.HCLiquidFlowName].Parse(PipelineSizing.UILiquidFlowCaption((FlowType)newFlowType));
        }

        #endregion

        #region Calculation

        /// <summary>
        /// Sizes the sections in line order. Each section takes the pipeline's flows; the first
        /// starts at the pipeline's inlet pressure, the last ends at its outlet pressure, and a
        /// section behind a station that neither boosts nor reduces starts at the pressure the one
        /// before it arrives with. With a fixed diameter every section takes the largest one.
        /// </summary>
        public void Resize()
        {
            // Sections are sized strictly in line order, because a section's inlet pressure can
            // come from the outlet pressure the previous section has just been sized with.
            List<PipelineOnshoreSection> sections = GetSections().ToList();
            // The section-control flag is read and cleared at once, so it keeps the section
            // pressures for this one resize only.
            bool keepPressures = UnlockingFromSectionControl;
            UnlockingFromSectionControl = false;
            PipelineOnshoreSection previous = null;
            foreach (PipelineOnshoreSection section in sections)
            {
                QProperties properties = section.Properties;
                foreach (string input in _SectionInputs)
                {
                    // Copies every line-wide input into the section property of the same name;
                    // CopyValue leaves a locked section value untouched.
                    CopyValue(_qPropTE[input], properties[input]);
                }

                if (!keepPressures)
                {
                    // The first section starts at the pipeline's inlet pressure.
                    if (previous == null)
                    {
                        CopyValue(_qPropTE[PropertyName.PressureIn], properties[PipelineOnshoreSection.PropertyName.PressureIn]);
                    }
                    else
                    {
                        // The station with the section's own number is the one upstream of it. A
                        // booster or reducer there leaves the section's own inlet pressure;
                        // otherwise the previous section's outlet carries over. For example, with
                        // 70 bara in, 40 bara out and a plain station 2, section A starts at 70
                        // and section B starts at A's sized outlet and ends at 40.
                        PipelineOnshoreStation station = GetStation(properties[PipelineOnshoreSection.PropertyName.SectionNumericID].ToInt());
                        if (station == null || !(station.HasFunctionBooster || station.HasFunctionReducer))
                        {
                            CopyValue(previous.Properties[PipelineOnshoreSection.PropertyName.PressureOut], properties[PipelineOnshoreSection.PropertyName.PressureIn]);
                        }
                    }
                    // The last section always ends at the pipeline's outlet pressure, so a single
                    // section takes both its inlet and outlet from the pipeline.
                    if (section == sections.Last())
                    {
                        CopyValue(_qPropTE[PropertyName.PressureOut], properties[PipelineOnshoreSection.PropertyName.PressureOut]);
                    }
                }

                // The only section takes the sheet's diameter and wall thickness (the pipeline's own):
                // a typed (locked) value sizes it, an unlocked one shows what it was sized with.
                string[] sizes = sections.Count == 1 ? _OnlySectionSizes : new string[0];
                // The section value is first unlocked so CopyValue can write it, then filled only
                // when the pipeline value is locked, then locked to match the pipeline. A typed
                // size thus stays fixed, while an untyped one is sized by the section.
                foreach (string size in sizes)
                {
                    properties[size].IsLocked = false;
                    if (_qPropTE[size].IsLocked)
                    {
                        CopyValue(_qPropTE[size], properties[size]);
                    }
                    properties[size].IsLocked = _qPropTE[size].IsLocked;
                }

                section.Resize();
                foreach (string size in sizes)
                {
                    // The sized values are copied back. CopyValue skips a locked pipeline value,
                    // so only an unlocked size takes the result.
                    CopyValue(properties[size], _qPropTE[size]);
                }
                previous = section;
            }

            // With a fixed diameter, the largest diameter is locked into every section and each
            // section is resized with it, so the sections are sized twice.
            if (FixedDiameter && sections.Count > 1)
            {
                QValue maximum = GetMaximumDiameter();
                foreach (PipelineOnshoreSection section in sections)
                {
                    CopyValue(maximum, section.Properties[PipelineOnshoreSection.PropertyName.Diameter]);
                    section.Properties[PipelineOnshoreSection.PropertyName.Diameter].IsLocked = true;
                    section.Resize();
                }
            }

            // The pipeline diameter shows the largest diameter found, unless it is locked, in
            // which case CopyValue keeps it.
            CopyValue(GetMaximumDiameter(), _qPropTE[PropertyName.Diameter]);
        }

        /// <summary>
        /// Copies a value in its own unit. The target is left alone when either side is null, the
        /// source value is null or the target is locked.
        /// </summary>
        private static void CopyValue(QValue source, QValue target)
        {
            if (source == null || target == null || source.IsNull || target.IsLocked)
            {
                return;
            }

            // Unitless values are copied as text and enums as their integer. Everything else is
            // copied as a number in the source unit, so the target takes that unit too.
            if (source.QUnit == null)
            {
                target.Parse(source.ToString());
            }
            else if (source.IsEnum)
            {
                target.Parse(source.ToInt());
            }
            else
            {
                target.Parse(source.ToDouble(source.QUnit.ID), source.QUnit.ID);
            }
        }

        /// <summary>Calculates the stations (after a change of their functions).</summary>
        public void CalculateStations()
        {
            // Stations are calculated in station number order.
            foreach (IQTechnicalEngine station in GetStations())
            {
                station.Calculate();
            }
        }

        /// <summary>
        /// Builds the sections, shares the length over them (unless the sections editor has just
        /// set it), sizes them, then calculates their terrains and the stations.
        /// </summary>
        private void CalculateComponentTechnical()
        {
            ((IContainerComponent)this).CreateConfiguration();
            // The flag is consumed here. A length set in the sections editor survives this one
            // calculation, and the next calculation reshares the total again.
            if (ReturningFromSections)
            {
                ReturningFromSections = false;
            }
            else
            {
                SharePipelineLength();
            }

            // Each section calculates before Resize. The stations come last, so the sections they
            // reach through StationAdapter are already sized.
            foreach (IQTechnicalEngine section in GetSections())
            {
                section.Calculate();
            }
            Resize();
            CalculateStations();
        }

        /// <summary>The line pipe weight of a section, te, from its outer diameter, wall and length.</summary>
        private static double LinePipeWeight_te(PipelineOnshoreSection section)
        {
            QProperties properties = section.Properties;
            // Uses the section's standard outer diameter and wall thickness; a section missing
            // either weighs 0.
            QValue outerDiameter = properties[PipelineOnshoreSection.PropertyName.StandardOD];
            QValue wall = properties[PipelineOnshoreSection.PropertyName.WallThickness];
            if (outerDiameter.IsNull || wall.IsNull)
            {
                return 0;
            }

            double od_m = outerDiameter.ToDouble(QUnitID.Length_Metres);
            double wall_m = wall.ToDouble(QUnitID.Length_Metres);
            double length_m = properties[PipelineOnshoreSection.PropertyName.Length].ToDouble(QUnitID.Length_Metres);
            // The ring area π(OD − t)t equals π(OD² − ID²)/4 with ID = OD − 2t. For example, OD
            // 0.5 m and wall 0.01 m over 1000 m give π × 0.49 × 0.01 × 1000 ≈ 15.39 m³, and × 7850
            // kg/m3 ≈ 120,840 kg, or 120.8 te.
            return Math.PI * (od_m - wall_m) * wall_m * length_m * SteelDensity_kgm3 / 1000.0;
        }

        private void SetQuantity(string name, double value, QUnitCategoryID category, QUnitID unit)
        {
            // Looks the line up by name and converts the value from the given unit into the line's
            // own quantity unit.
            QCostValue item = _qcvalRoot.ReturnQCostValue(name);
            item.Quantity = CoreUnitDatabase.Convert(category, unit, item.QuantityUnit.ID, value);
        }

        #endregion

        #region IQTechnicalEngine Members

        void IQTechnicalEngine.Calculate()
        {
            CalculateComponentTechnical();
        }

        QProperties IQTechnicalEngine.Properties
        {
            get { return _qPropTE; }
            set { _qPropTE = value; }
        }

        #endregion

        #region IQCostEngine Members

        /// <summary>
        /// The stations are costed first; the line pipe is weighed and priced a tonne, its laying
        /// measured and priced a km, the civils of its terrains costed, and the contingency charged on them.
        /// </summary>
        void IQCostEngine.Calculate()
        {
            // Every station is costed before its total is read, and the sum fills the single
            // stations line.
            double stations = 0;
            foreach (IQCostEngine station in GetStations())
            {
                station.Calculate();
                stations += Convert.ToDouble(station.RootCostValue.CostValue);
            }
            _qcvalRoot.ReturnQCostValue("EQ_Stations").CostValue = stations;

            // Line pipe weight is summed over all sections. Laying length is the pipeline's total
            // Length, not the sum of the section lengths.
            SetQuantity("MatLinePipe", GetSections().Sum(LinePipeWeight_te), QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes);
            SetQuantity("ConLaying", LengthKm(), QUnitCategoryID.LengthLong, QUnitID.Length_Kilometres);
            QCostValue linePipe = _qcvalRoot.ReturnQCostValue("MatLinePipe");
            // The steel rate per tonne depends on the material and on the pipeline's Diameter
            // value in inches. It is converted to a rate in the line's mass unit.
            linePipe.UnitRate = CoreUnitDatabase.ConvertUnitRate(CoreUnitCategoryID.Mass, QUnitID.Mass_Tonnes, linePipe.QuantityUnit.ID, Offshore.LinePipeUnitRate.GetSteelUnitRate_PerTe(
                CostOnshoreDatabase, (Material)_qPropTE[PropertyName.Material].ToInt(), _qPropTE[PropertyName.Diameter].ToDouble(QUnitID.Length_Inches)));
            QCostValue laying = _qcvalRoot.ReturnQCostValue("ConLaying");
            // The laying rate is fetched directly in the line's length unit.
            laying.UnitRate = CostOnshoreDatabase.GetItem(DataItem.PipelineOnshoreLayingUnitRate, laying.QuantityUnit.ID);
            QUnit lengthUnit = _qPropTE[PropertyName.Length].QUnit;
            // Civils are summed over every terrain of every section, each costed with the
            // pipeline's length unit.
            _qcvalRoot.ReturnQCostValue("ConCivils").CostValue = GetSections().SelectMany(s => s.GetTerrains()).Sum(t => t.CalculateCivilsCost(lengthUnit));
            // Contingency is worked out last, once every other line holds its value.
            CalculateContingency(CostOnshoreDatabase);
        }

        QCostValue IQCostEngine.RootCostValue
        {
            get { return _qcvalRoot; }
            set { _qcvalRoot = value; }
        }

        IDictionary<SummaryCostType, CostSummaryInfo> IQCostEngine.CapexCostSummary => OnCapexCostSummary();

        #endregion

        #region IQDecommDefaultCostEngine Members

        /// <summary>
        /// Default decommissioning costs come from the shared base calculation, using
        /// DecommAdapter.
        /// </summary>
        void IQDecommDefaultCostEngine.Calculate() => CalculateDefaultDecommissioning(DecommAdapter);

        QCostValue IQDecommDefaultCostEngine.RootCostValue { get => DefaultDecommCosts; set => DefaultDecommCosts = value; }

        #endregion

        #region IRecalculable Members

        /// <summary>
        /// A change of flow type renames the liquid; a change of length is shared over the
        /// sections; a change of the number of sections rebuilds them; a change of the flows,
        /// pressures or pipe resizes the sections.
        /// </summary>
        public QValueList Recalculate(QValue ValueToRecalculate)
        {
            // The list always starts with the changed value itself, and only values this method
            // rewrote are appended. Any other name returns just that value.
            var changed = new QValueList(ValueToRecalculate);
            switch (ValueToRecalculate.Name)
            {
                case PropertyName.FlowType:
                    SetFlowType(ValueToRecalculate.ToInt());
                    changed.Append(_qPropTE[PropertyName.HCLiquidFlowName]);
                    // A new flow type renames the liquid caption and resizes; the caption is
                    // returned so it can be shown.
                    Resize();
                    break;
                case PropertyName.Length:
                    SharePipelineLength();
                    // A new length is reshared over the unlocked sections before resizing.
                    Resize();
                    break;
                case PropertyName.PipelineSections:
                    // Sections are added or removed to meet the count before resizing, so new
                    // sections take the line inputs at once.
                    UpdateNumberOfPipelineSections();
                    Resize();
                    break;
                case PropertyName.HCLiquidFlow:
                case PropertyName.WaterFlow:
                case PropertyName.GasFlow:
                case PropertyName.API:
                case PropertyName.GasMW:
                case PropertyName.PipelineTemperature:
                case PropertyName.PressureIn:
                case PropertyName.PressureOut:
                case PropertyName.FixedDiameter:
                case PropertyName.Material:
                case PropertyName.CorrosionAllowance:
                case PropertyName.CladdingThickness:
                case PropertyName.InsulationSpecificType:
                    // Flows, fluid data, pressures and pipe inputs all resize every section. The
                    // pipeline diameter is returned because it may have changed.
                    Resize();
                    changed.Append(_qPropTE[PropertyName.Diameter]);
                    break;
            }
            return changed;
        }

        #endregion

        #region IContainerComponent Members

        void IContainerComponent.SubProjectCalculatedHandler(QFieldDevComponent[] subComponents)
        {
        }

        /// <summary>A pipeline has at least its first section and the stations at both its ends.</summary>
        void IContainerComponent.CreateConfiguration()
        {
            // Only an empty pipeline gets its first section with stations 1 and 2, so calling this
            // on every calculation changes nothing once sections exist.
            if (CountSections == 0)
            {
                AddSectionAndStation(1);
            }
        }

        QFieldDevSubComponent IContainerComponent.CreateSubComponent(int subComponentType, string name)
        {
            // Sections and stations are numbered by their place in the line, so they are made by
            // AddPipelineSection, not by type.
            return null;
        }

        void IContainerComponent.RemoveInvalidSubComponentProxies()
        {
            // Sections and stations are whole components: no proxies to remove.
        }

        #endregion

        #region IComponentPipeline Members

        int IComponentPipeline.FlowType() => (int)Flow;

        double IComponentPipeline.FlowHCLiquidm3pers() => _qPropTE[PropertyName.HCLiquidFlow].ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_second);

        double IComponentPipeline.FlowWaterm3pers() => _qPropTE[PropertyName.WaterFlow].ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_second);

        double IComponentPipeline.FlowGasMMscfd() => _qPropTE[PropertyName.GasFlow].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);

        /// <summary>The largest outer diameter of the sections.</summary>
        double IComponentPipeline.DiameterOuterInch()
        {
            // Null outer diameters are skipped. With none left, the result is 0 instead of an
            // exception from Max.
            return GetSections().Select(s => s.Properties[PipelineOnshoreSection.PropertyName.StandardOD])
                .Where(v => !v.IsNull).Select(v => v.ToDouble(QUnitID.Length_Inches)).DefaultIfEmpty(0).Max();
        }

        /// <summary>
        /// The nominal size is the largest diameter in inches, as GetMaximumDiameter finds it.
        /// </summary>
        double IComponentPipeline.DiameterNominal() => GetMaximumDiameter().ToDouble(QUnitID.Length_Inches);

        double IComponentPipeline.PressureOutBara() => _qPropTE[PropertyName.PressureOut].ToDouble(QUnitID.Pressure_Bars_absolute);

        double IComponentPipeline.TemperatureOut_degC
        {
            get
            {
                // The outlet temperature is the last section's PipelineTemperature, which Resize
                // copies in from the pipeline. With no sections, the pipeline's own value is used.
                PipelineOnshoreSection last = GetSections().LastOrDefault();
                QProperties properties = last == null ? _qPropTE : last.Properties;
                return properties[PropertyName.PipelineTemperature].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
            }
        }

        /// <summary>
        /// This is the total length, the value SharePipelineLength splits over the sections.
        /// </summary>
        public double LengthKm() => _qPropTE[PropertyName.Length].ToDouble(QUnitID.Length_Kilometres);

        int IComponentPipeline.Material() => (int)PipelineMaterial;

        void IComponentPipeline.HarmonizeProductExportPipelineAndDownstreamPipelineMaterial()
        {
            // The onshore pipeline's material is its own input: there is no export pipeline to match.
        }

        QFieldDevComponent IComponentPipeline.ComponentIn() => InBoundComponent;

        QFieldDevComponent IComponentPipeline.ComponentOut() => OutBoundComponent;

        #endregion

        #region IComponentExport Members

        /// <summary>The line hands on what the component upstream exports of its own flow type, as the offshore line takes its flow type's flow.</summary>
        private T Carried<T>(Func<IComponentExport, T> stream, params FlowType[] flowTypes) =>
            InBoundComponent is IComponentExport upstream && flowTypes.Contains(Flow) ? stream(upstream) : default(T);

        /// <summary>
        /// Carried returns default(T) when the upstream component is not an export component or the
        /// flow type is not among those given. Hydrocarbon liquid passes for oil, oil and water,
        /// and two-phase flow. Two-phase also passes gas, and oil and water also passes water, so
        /// one line can carry two streams.
        /// </summary>
        QLiquidExportStream IComponentExport.LiquidExportStreamHCLiquid() => Carried(e => e.LiquidExportStreamHCLiquid(), FlowType.Oil, FlowType.OilAndWater, FlowType.TwoPhase);
        QLiquidExportStream IComponentExport.LiquidExportStreamLPG() => Carried(e => e.LiquidExportStreamLPG(), FlowType.LPG);
        QLiquidExportStream IComponentExport.LiquidExportStreamNGL() => Carried(e => e.LiquidExportStreamNGL(), FlowType.NGL);
        QLiquidExportStream IComponentExport.LiquidExportStreamGasoline() => Carried(e => e.LiquidExportStreamGasoline(), FlowType.Gasoline);
        QLiquidExportStream IComponentExport.LiquidExportStreamWater() => Carried(e => e.LiquidExportStreamWater(), FlowType.Water, FlowType.OilAndWater);
        QLiquidExportStream IComponentExport.LiquidExportStreamWaterInjection() => Carried(e => e.LiquidExportStreamWaterInjection(), FlowType.WaterInjection);
        QGasExportStream IComponentExport.GasExportStream() => Carried(e => e.GasExportStream(), FlowType.Gas, FlowType.TwoPhase);
        QGasExportStream IComponentExport.GasInjectionExportStream() => Carried(e => e.GasInjectionExportStream(), FlowType.GasInjection);
        QGasExportStream IComponentExport.GasLiftExportStream() => Carried(e => e.GasLiftExportStream(), FlowType.GasLift);
        /// <summary>
        /// Water import is always a new, empty stream.
        /// </summary>
        QLiquidExportStream IComponentExport.LiquidImportWater() => new QLiquidExportStream();

        #endregion

        #region Station adapter

        /// <summary>
        /// Gives a station the site of the pipeline, its flow and pipe, and the sections on either
        /// side of it (section n lies between stations n and n + 1).
        /// </summary>
        private class StationAdapter : IPipelineOnshoreStationAdapter
        {
            /// <summary>
            /// The pipeline and the station number this adapter was built for.
            /// </summary>
            private readonly PipelineOnshore _Pipeline;
            private readonly int _StationNo;

            /// <summary>
            /// Each station gets its own adapter, made in NewStation with the station's number.
            /// </summary>
            public StationAdapter(PipelineOnshore pipeline, int stationNo)
            {
                _Pipeline = pipeline;
                _StationNo = stationNo;
            }

            private static int StationNo(PipelineOnshoreStation station) =>
                station.Properties[PipelineOnshoreStation.PropertyName.StationNo].ToInt();

            /// <summary>Only a station with a section downstream can boost.</summary>
            public bool IsBoosterFunctionAvailable => _Pipeline.GetSectionFromNumericID(_StationNo) != null;

            /// <summary>
            /// Site values fall back to 0 when the pipeline has no adapter.
            /// </summary>
            public double Elevation_m => _Pipeline._Adapter?.Elevation_m ?? 0;

            public double MinAmbientAirTemperature_degC => _Pipeline._Adapter?.MinAmbientAirTemperature_degC ?? 0;

            public double MaxAmbientAirTemperature_degC => _Pipeline._Adapter?.MaxAmbientAirTemperature_degC ?? 0;

            public FlowType Flow => _Pipeline.Flow;

            public bool IsAllLiquid => _Pipeline.IsAllLiquid;

            public bool IsAllGas => _Pipeline.IsAllGas;

            public Material PipelineMaterial => _Pipeline.PipelineMaterial;

            /// <summary>
            /// Foundation and winter options are read from the pipeline's properties on each call,
            /// so all stations share them.
            /// </summary>
            public bool IncreasedFoundations => _Pipeline._qPropTE[PropertyName.IncreasedFoundation].ToBoolean();

            public bool WinterFacilities => _Pipeline._qPropTE[PropertyName.WinterFacilities].ToBoolean();

            /// <summary>
            /// Station n has downstream section n and upstream section n − 1, so station 1 gets
            /// null upstream and the last station gets null downstream. These lookups use the
            /// number stored on the station passed in, while IsBoosterFunctionAvailable uses the
            /// number this adapter was built with.
            /// </summary>
            public PipelineOnshoreSection DownstreamSection(PipelineOnshoreStation station) =>
                _Pipeline.GetSectionFromNumericID(StationNo(station));

            public PipelineOnshoreSection UpstreamSection(PipelineOnshoreStation station) =>
                _Pipeline.GetSectionFromNumericID(StationNo(station) - 1);
        }

        #endregion
    }
}
