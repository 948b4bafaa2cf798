/*
 * Models one onshore pipeline section whose values live in _qPropTE, keyed by the PropertyName
 * constants and given defaults by ResetQValues. Init also builds a sub-project and makes sure it
 * holds at least one terrain. A full Calculate runs three steps in order: it copies the pipe
 * settings from the adapter, or from a default adapter when none is set, then hands the whole
 * property set to PipelineSizing, then rebuilds the terrains, shares the length over them and
 * calculates them. Recalculate handles a single changed value: it resizes for sizing inputs, and
 * for Length it also shares the length out again. Terrain add, remove and lock changes go through
 * ShareLengthIfOn, which splits the section length over the unlocked terrains while ShareLength is
 * on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Onshore;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// One section of an onshore pipeline, between two stations. It carries the flows, pressures,
    /// elevations and length of its stretch, is sized by the pipe sizing engine, and holds the
    /// terrains it crosses as sub-components. The pipe material and protection come from the
    /// pipeline through its adapter.
    /// </summary>
    public class PipelineOnshoreSection : QFieldDevSubComponent, IQTechnicalEngine, IContainerComponent, IRecalculable
    {
        #region Constants and names

        /// <summary>The most terrains one section can cross.</summary>
        public const int MaximumNumberOfPipelineTerrains = 10;

        /// <summary>
        /// The section's values; the sizing names are those the pipe sizing engine reads and writes.
        /// </summary>
        public static class PropertyName
        {
            /// <summary>
            /// Init passes typeof(PropertyName) to InitCapexPropertiesFromAttributes, so each value
            /// is defined from these attributes; every Name repeats its own constant, so the string
            /// and the key stay the same.
            /// </summary>
            [QValueDefinition(Name = SectionID, HR = "Section", TypeID = QValueType.Text)]
            public const string SectionID = "SectionID";
            [QValueDefinition(Name = SectionNumericID, HR = "Section number", TypeID = QValueType.Integer)]
            public const string SectionNumericID = "SectionNumericID";
            [QValueDefinition(Name = ShareLength, HR = "Share length over terrains", TypeID = QValueType.Boolean)]
            public const string ShareLength = "ShareLength";
            /// <summary>
            /// Enum-typed values such as this one are stored as ints; ResetQValues parses
            /// (int)FlowType.Oil and readers cast the int back.
            /// </summary>
            [QValueDefinition(Name = FlowType, HR = "Flow type", TypeRef = typeof(FlowType))]
            public const string FlowType = "FlowType";
            [QValueDefinition(Name = PipelinePressureLocked, HR = "Pressure locked", TypeRef = typeof(PipelinePressureLocked))]
            public const string PipelinePressureLocked = "PipelinePressureLocked";
            [QValueDefinition(Name = DefaultPressureLocked, HR = "Default pressure locked", TypeID = QValueType.Boolean)]
            public const string DefaultPressureLocked = "DefaultPressureLocked";
            [QValueDefinition(Name = DefaultInletPressure, HR = "Default inlet pressure", TypeID = QValueType.Real, Category = QUnitCategoryID.Pressure)]
            public const string DefaultInletPressure = "DefaultInletPressure";
            [QValueDefinition(Name = DefaultOutletPressure, HR = "Default outlet pressure", TypeID = QValueType.Real, Category = QUnitCategoryID.Pressure)]
            public const string DefaultOutletPressure = "DefaultOutletPressure";
            [QValueDefinition(Name = SalesGasFromLNG, HR = "Sales gas from LNG", TypeID = QValueType.Boolean)]
            public const string SalesGasFromLNG = "SalesGasFromLNG";
            [QValueDefinition(Name = HCLiquidFlow, HR = "Hydrocarbon liquid flow", TypeID = QValueType.Real, Category = QUnitCategoryID.OilFlow)]
            public const string HCLiquidFlow = "HCLiquidFlow";
            [QValueDefinition(Name = WaterFlow, HR = "Water flow", TypeID = QValueType.Real, Category = QUnitCategoryID.OilFlow)]
            public const string WaterFlow = "WaterFlow";
            [QValueDefinition(Name = GasFlow, HR = "Gas flow", TypeID = QValueType.Real, Category = QUnitCategoryID.GasStandardFlow)]
            public const string GasFlow = "GasFlow";
            /// <summary>
            /// Stored with a default of 35 in degrees API, although the category is DensityOil.
            /// </summary>
            [QValueDefinition(Name = API, HR = "Oil density", TypeID = QValueType.Real, Category = QUnitCategoryID.DensityOil)]
            public const string API = "API";
            [QValueDefinition(Name = GasMW, HR = "Gas molecular weight", TypeID = QValueType.Real, Category = QUnitCategoryID.Dimensionless)]
            public const string GasMW = "GasMW";
            [QValueDefinition(Name = PressureIn, HR = "Inlet pressure", TypeID = QValueType.Real, Category = QUnitCategoryID.Pressure)]
            public const string PressureIn = "PressureIn";
            [QValueDefinition(Name = PressureOut, HR = "Outlet pressure", TypeID = QValueType.Real, Category = QUnitCategoryID.Pressure)]
            public const string PressureOut = "PressureOut";
            [QValueDefinition(Name = MaximumPressureForDesign, HR = "Design pressure", TypeID = QValueType.Real, Category = QUnitCategoryID.DesignPressure)]
            public const string MaximumPressureForDesign = "MaximumPressureForDesign";
            [QValueDefinition(Name = InletElevationm, HR = "Inlet elevation", TypeID = QValueType.Real, Category = QUnitCategoryID.LengthMedium)]
            public const string InletElevationm = "InletElevationm";
            [QValueDefinition(Name = OutletElevationm, HR = "Outlet elevation", TypeID = QValueType.Real, Category = QUnitCategoryID.LengthMedium)]
            public const string OutletElevationm = "OutletElevationm";
            [QValueDefinition(Name = WaterDepth, HR = "Water depth", TypeID = QValueType.Real, Category = QUnitCategoryID.LengthMedium)]
            public const string WaterDepth = "WaterDepth";
            [QValueDefinition(Name = Length, HR = "Length", TypeID = QValueType.Real, Category = QUnitCategoryID.LengthLong)]
            public const string Length = "Length";
            /// <summary>
            /// Diameter, StandardOD and WallThickness get no default in ResetQValues; Recalculate
            /// returns Diameter and WallThickness as changed after each Resize.
            /// </summary>
            [QValueDefinition(Name = Diameter, HR = "Diameter", TypeID = QValueType.Real, Category = QUnitCategoryID.PipelineDiameter)]
            public const string Diameter = "Diameter";
            [QValueDefinition(Name = StandardOD, HR = "Outer diameter", TypeID = QValueType.Real, Category = QUnitCategoryID.PipelineDiameter)]
            public const string StandardOD = "StandardOD";
            [QValueDefinition(Name = WallThickness, HR = "Wall thickness", TypeID = QValueType.Real, Category = QUnitCategoryID.PipelineWalls)]
            public const string WallThickness = "WallThickness";
            [QValueDefinition(Name = CorrosionAllowance, HR = "Corrosion allowance", TypeID = QValueType.Real, Category = QUnitCategoryID.PipelineWalls)]
            public const string CorrosionAllowance = "CorrosionAllowance";
            [QValueDefinition(Name = CladdingThickness, HR = "Cladding thickness", TypeID = QValueType.Real, Category = QUnitCategoryID.PipelineWalls)]
            public const string CladdingThickness = "CladdingThickness";
            /// <summary>
            /// Read back by PipelineMaterial as a cast int; CalculatePipeSettings overwrites it
            /// from the adapter on every full Calculate.
            /// </summary>
            [QValueDefinition(Name = Material, HR = "Material", TypeRef = typeof(Material))]
            public const string Material = "Material";
            [QValueDefinition(Name = BuckleArrestors, HR = "Buckle arrestors", TypeID = QValueType.Boolean)]
            public const string BuckleArrestors = "BuckleArrestors";
            [QValueDefinition(Name = InsulationSpecificType, HR = "Insulation", TypeRef = typeof(InsulationSpecificType))]
            public const string InsulationSpecificType = "InsulationSpecificType";
            [QValueDefinition(Name = CathodicProtection, HR = "Cathodic protection", TypeID = QValueType.Boolean)]
            public const string CathodicProtection = "CathodicProtection";
            [QValueDefinition(Name = CoatingYN, HR = "Coating", TypeID = QValueType.Boolean)]
            public const string CoatingYN = "CoatingYN";
            /// <summary>
            /// Holds the inverse of the adapter's IsPipelineElevated, and IsPipelineElevated below
            /// inverts it again, so the two agree after CalculatePipeSettings.
            /// </summary>
            [QValueDefinition(Name = IsBuried, HR = "Buried", TypeID = QValueType.Boolean)]
            public const string IsBuried = "IsBuried";
            [QValueDefinition(Name = PipelineTemperature, HR = "Pipeline temperature", TypeID = QValueType.Real, Category = QUnitCategoryID.Temperature)]
            public const string PipelineTemperature = "PipelineTemperature";
            [QValueDefinition(Name = AverageEnvironmentTemperature, HR = "Average environment temperature", TypeID = QValueType.Real, Category = QUnitCategoryID.Temperature)]
            public const string AverageEnvironmentTemperature = "AverageEnvironmentTemperature";
            [QValueDefinition(Name = InsulationHeatTransferCoefficient, HR = "Insulation U-value", TypeID = QValueType.Real, Category = QUnitCategoryID.HeatTransferCoefficient)]
            public const string InsulationHeatTransferCoefficient = "InsulationHeatTransferCoefficient";
            [QValueDefinition(Name = SoilThermalConductivity, HR = "Soil thermal conductivity", TypeID = QValueType.Real, Category = QUnitCategoryID.ThermalConductivity)]
            public const string SoilThermalConductivity = "SoilThermalConductivity";
            [QValueDefinition(Name = LiquidDensity, HR = "Liquid density", TypeID = QValueType.Real, Category = QUnitCategoryID.DensityLiquid)]
            public const string LiquidDensity = "LiquidDensity";
            [QValueDefinition(Name = GasDensity, HR = "Gas density", TypeID = QValueType.Real, Category = QUnitCategoryID.DensityGas)]
            public const string GasDensity = "GasDensity";
            [QValueDefinition(Name = LiquidViscosity, HR = "Liquid viscosity", TypeID = QValueType.Real, Category = QUnitCategoryID.ViscosityLiquid)]
            public const string LiquidViscosity = "LiquidViscosity";
            [QValueDefinition(Name = GasViscosity, HR = "Gas viscosity", TypeID = QValueType.Real, Category = QUnitCategoryID.ViscosityLiquid)]
            public const string GasViscosity = "GasViscosity";
            [QValueDefinition(Name = SuperficialGasVelocity, HR = "Superficial gas velocity", TypeID = QValueType.Real, Category = QUnitCategoryID.SpeedFluid)]
            public const string SuperficialGasVelocity = "SuperficialGasVelocity";
            [QValueDefinition(Name = SuperficialLiquidVelocity, HR = "Superficial liquid velocity", TypeID = QValueType.Real, Category = QUnitCategoryID.SpeedFluid)]
            public const string SuperficialLiquidVelocity = "SuperficialLiquidVelocity";
            [QValueDefinition(Name = PLIDinMetres, HR = "Inner diameter", TypeID = QValueType.Real, Category = QUnitCategoryID.LengthMedium)]
            public const string PLIDinMetres = "PLIDinMetres";
            [QValueDefinition(Name = InclinationAngle, HR = "Inclination angle", TypeID = QValueType.Real, Category = QUnitCategoryID.Dimensionless)]
            public const string InclinationAngle = "InclinationAngle";
            [QValueDefinition(Name = StartPressure, HR = "Start pressure", TypeID = QValueType.Real, Category = QUnitCategoryID.Pressure)]
            public const string StartPressure = "StartPressure";
            [QValueDefinition(Name = CalculateInlet, HR = "Calculate inlet", TypeID = QValueType.Boolean)]
            public const string CalculateInlet = "CalculateInlet";
            [QValueDefinition(Name = BBInputPipelength, HR = "Step length", TypeID = QValueType.Real, Category = QUnitCategoryID.LengthLong)]
            public const string BBInputPipelength = "BBInputPipelength";
        }

        #endregion

        #region Fields

        /// <summary>
        /// May be null, through the constructor or the Adapter setter; EnsureAdapterReady replaces
        /// null with a DefaultPipelineOnshoreSectionAdapter before the pipe settings are read.
        /// </summary>
        private IPipelineOnshoreSectionAdapter _Adapter;

        #endregion

        #region Constructors

        /// <summary>Creates a section that reads its pipe settings from the given adapter.</summary>
        internal PipelineOnshoreSection(string name, IPipelineOnshoreSectionAdapter adapter)
            : base(name, adapter)
        {
            // The adapter is passed to the base class and is also kept here, because
            // CalculatePipeSettings reads this field.
            _Adapter = adapter;
            // Init runs after the field is set; it does not itself read the adapter.
            Init(name);
        }

        private void Init(string name)
        {
            // Runs before ResetQValues, so the values it parses by name are already defined from
            // the PropertyName attributes.
            InitCapexPropertiesFromAttributes(typeof(PropertyName));
            ResetQValues();
            // The sub-project name joins the section name, ID and "SubProject"; terrains live only
            // in this sub-project, and GetTerrains reads them from it.
            subProject = new QFieldDevSubProject(name + ID + "SubProject");
            // The handler is empty, so finishing a sub-project calculation triggers nothing
            // further in the section.
            subProject.SubProjectCalculated += ((IContainerComponent)this).SubProjectCalculatedHandler;
            ((IContainerComponent)this).CreateConfiguration();
        }

        /// <summary>
        /// Defaults are a 50 km carbon steel X60 line running from 70 to 40 bara, buried, coated
        /// and cathodically protected, with zero flows and sharing on; Diameter and WallThickness
        /// are left for sizing.
        /// </summary>
        private void ResetQValues()
        {
            _qPropTE[PropertyName.ShareLength].Parse(true);
            _qPropTE[PropertyName.FlowType].Parse((int)FlowType.Oil);
            _qPropTE[PropertyName.PipelinePressureLocked].Parse((int)PipelinePressureLocked.Inlet);
            _qPropTE[PropertyName.DefaultPressureLocked].Parse(true);
            _qPropTE[PropertyName.SalesGasFromLNG].Parse(false);
            // Liquid flows use thousand barrels per day and gas flow uses million standard cubic
            // feet per day; the values keep these units until they are parsed again.
            _qPropTE[PropertyName.HCLiquidFlow].Parse(0d, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
            _qPropTE[PropertyName.WaterFlow].Parse(0d, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
            _qPropTE[PropertyName.GasFlow].Parse(0d, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
            _qPropTE[PropertyName.API].Parse(35d, QUnitID.Liquid_density_Degrees_API);
            _qPropTE[PropertyName.GasMW].Parse(18d, QUnitID.Dimensionless_Dimensionless);
            _qPropTE[PropertyName.PressureIn].Parse(70d, QUnitID.Pressure_Bars_absolute);
            _qPropTE[PropertyName.PressureOut].Parse(40d, QUnitID.Pressure_Bars_absolute);
            _qPropTE[PropertyName.InletElevationm].Parse(0d, QUnitID.Length_Metres);
            _qPropTE[PropertyName.OutletElevationm].Parse(0d, QUnitID.Length_Metres);
            _qPropTE[PropertyName.WaterDepth].Parse(0d, QUnitID.Length_Metres);
            // With sharing on and the single initial terrain unlocked, the next ShareLengthIfOn
            // gives that terrain all 50 km.
            _qPropTE[PropertyName.Length].Parse(50d, QUnitID.Length_Kilometres);
            _qPropTE[PropertyName.CorrosionAllowance].Parse(0d, QUnitID.Length_Millimetres);
            _qPropTE[PropertyName.CladdingThickness].Parse(0d, QUnitID.Length_Millimetres);
            // This default and the cladding, corrosion, cathodic protection and burial defaults
            // last only until the first full Calculate, when CalculatePipeSettings overwrites them
            // from the adapter.
            _qPropTE[PropertyName.Material].Parse((int)Material.CarbonSteelX60);
            _qPropTE[PropertyName.BuckleArrestors].Parse(false);
            _qPropTE[PropertyName.InsulationSpecificType].Parse((int)InsulationSpecificType.None);
            _qPropTE[PropertyName.CathodicProtection].Parse(true);
            _qPropTE[PropertyName.CoatingYN].Parse(true);
            _qPropTE[PropertyName.IsBuried].Parse(true);
            _qPropTE[PropertyName.PipelineTemperature].Parse(40d, QUnitID.Temperature_Degrees_Centigrade);
            _qPropTE[PropertyName.AverageEnvironmentTemperature].Parse(15d, QUnitID.Temperature_Degrees_Centigrade);
            _qPropTE[PropertyName.SoilThermalConductivity].Parse(1.5d, QUnitID.Thermal_conductivity_Watts_per_metre_per_Kelvin);
        }

        #endregion

        #region Properties

        /// <summary>The pipeline's settings for this section; a null adapter gives the defaults.</summary>
        internal IPipelineOnshoreSectionAdapter Adapter
        {
            // Can return null until the first calculation, because EnsureAdapterReady fills the
            // field only when CalculatePipeSettings or Recalculate runs.
            get { return _Adapter; }
            // A new adapter takes effect at the next CalculatePipeSettings, since Recalculate
            // never copies pipe settings; setting null brings back the default adapter at the next
            // EnsureAdapterReady.
            set { _Adapter = value; }
        }

        /// <summary>The terrain a new terrain of this section starts with.</summary>
        internal TerrainType DefaultTerrainType => TerrainType.IMPROVED_AREAS_COUNTRYSIDE;

        /// <summary>
        /// Inverts IsBuried, so it reflects the adapter only after CalculatePipeSettings has run.
        /// </summary>
        internal bool IsPipelineElevated => !_qPropTE[PropertyName.IsBuried].ToBoolean();

        /// <summary>
        /// Casts the stored int back to Material; the int comes from ResetQValues or
        /// CalculatePipeSettings.
        /// </summary>
        internal Material PipelineMaterial => (Material)_qPropTE[PropertyName.Material].ToInt();

        /// <summary>
        /// The three nominal diameters below each read the same Diameter value through
        /// DiameterHandler, one for each material family.
        /// </summary>
        internal double GrpDiameterMm => DiameterHandler.GetNominalGrpDiameterMm(_qPropTE[PropertyName.Diameter]);

        internal double HdpeDiameterMm => DiameterHandler.GetNominalHdpeDiameterMm(_qPropTE[PropertyName.Diameter]);

        /// <summary>
        /// The value is recomputed on every read; DiameterInches simply forwards it.
        /// </summary>
        internal double SteelDiameterInch => DiameterHandler.GetNominalSteelDiameterInches(_qPropTE[PropertyName.Diameter]);

        /// <summary>The nominal steel diameter, inches (stations size their civils by it).</summary>
        internal double DiameterInches => SteelDiameterInch;

        /// <summary>The standard diameters of the section's material, for the diameter combo.</summary>
        public DiameterList DiameterList => DiameterHandler.CreateDiameterList(_qPropTE[PropertyName.Material]);

        /// <summary>
        /// The terrains are counted again on every read, so a loop that calls this repeatedly scans
        /// the sub-project each time.
        /// </summary>
        public int NumberOfTerrains => GetTerrains().Count();

        /// <summary>The section's terrains in the order they were added.</summary>
        public IEnumerable<PipelineOnshoreSectionTerrain> GetTerrains()
        {
            // Filters by type, so any other sub-component in the sub-project is not counted as a
            // terrain.
            return subProject.SubComponents.OfType<PipelineOnshoreSectionTerrain>();
        }

        #endregion

        #region Terrains

        /// <summary>Adds a terrain after the last one, up to the maximum.</summary>
        public void AddSectionTerrain()
        {
            // Counted once here and reused for both the limit test and the new terrain's name.
            int n = NumberOfTerrains;
            // At 10 terrains the call returns without doing anything, so the caller gets no signal
            // that nothing was added.
            if (n >= MaximumNumberOfPipelineTerrains)
            {
                return;
            }

            // Type 0 is ignored by CreateSubComponent; the name is the count plus one, so with 3
            // terrains the new one is "4", and a name freed by RemoveLastTerrain is used again.
            QFieldDevSubComponent terrain = ((IContainerComponent)this).CreateSubComponent(0, (n + 1).ToString());
            (subProject as QProject).AddComponent(terrain);
            // Lengths are shared before the new terrain calculates, so it calculates with its
            // share rather than its initial length.
            ShareLengthIfOn();
            (terrain as IQTechnicalEngine).Calculate();
        }

        /// <summary>Removes the last terrain; false where only one is left.</summary>
        public bool RemoveLastTerrain()
        {
            // LastOrDefault takes the most recently added terrain, because GetTerrains keeps the
            // order in which terrains were added.
            PipelineOnshoreSectionTerrain last = GetTerrains().LastOrDefault();
            // A null last already means zero terrains; the count test also keeps a single terrain
            // in place, matching CreateConfiguration's rule of at least one.
            if (last == null || NumberOfTerrains < 2)
            {
                return false;
            }

            (subProject as QProject).RemoveComponent(last);
            // With sharing on, the unlocked terrains that remain take up the removed terrain's
            // length; with sharing off they keep their lengths.
            ShareLengthIfOn();
            return true;
        }

        /// <summary>
        /// Turns the sharing of the section length over its terrains on or off; turned on, the
        /// unlocked terrains share what the locked ones leave of the section length.
        /// </summary>
        public void SharePipelineSectionLength(bool share)
        {
            // Stored so that later additions, removals and length changes follow the setting;
            // turning it off leaves the current terrain lengths as they are.
            _qPropTE[PropertyName.ShareLength].Parse(share);
            ShareLengthIfOn();
        }

        /// <summary>
        /// Where no terrain length is locked any more, the section length is shared again.
        /// </summary>
        public void CheckTerrainLengthLocking()
        {
            // Any returns false for no terrains too; sharing is then switched back on even if the
            // user turned it off, and the unlocked terrains are given equal parts again.
            if (!GetTerrains().Any(t => t.TerrainLocked))
            {
                SharePipelineSectionLength(true);
            }
        }

        /// <summary>
        /// Does nothing while ShareLength is off; with it on, it rewrites every unlocked terrain
        /// length and leaves locked terrains unchanged.
        /// </summary>
        private void ShareLengthIfOn()
        {
            if (!_qPropTE[PropertyName.ShareLength].ToBoolean())
            {
                return;
            }

            List<PipelineOnshoreSectionTerrain> terrains = GetTerrains().ToList();
            // Every length is handled in the unit Length currently shows, so the section length
            // and the terrain lengths are subtracted in one unit.
            QUnit unit = _qPropTE[PropertyName.Length].QUnit;
            double remaining = _qPropTE[PropertyName.Length].ToDouble(unit);
            // Locked terrains keep their lengths; for example, a 50 km section with one 20 km
            // locked terrain leaves 30 km for the others.
            remaining -= terrains.Where(t => t.TerrainLocked).Sum(t => t.GetTerrainLength(unit));
            // When every terrain is locked this list is empty and the loop never runs, so the
            // division below never divides by zero.
            List<PipelineOnshoreSectionTerrain> unlocked = terrains.Where(t => !t.TerrainLocked).ToList();
            foreach (PipelineOnshoreSectionTerrain terrain in unlocked)
            {
                // Following the example above, two unlocked terrains get 15 km each; if the locked
                // lengths add up to more than the section, the rest is clamped to 0 and each
                // unlocked terrain gets 0.
                terrain.SetTerrainLength(Math.Max(remaining, 0d) / unlocked.Count, unit, false);
            }
        }

        #endregion

        #region Calculation

        /// <summary>
        /// Creates the default adapter lazily, only on the first calculation that finds no adapter,
        /// and then keeps it in the field.
        /// </summary>
        private void EnsureAdapterReady()
        {
            if (_Adapter == null)
            {
                _Adapter = new DefaultPipelineOnshoreSectionAdapter();
            }
        }

        /// <summary>Takes the pipe material and protection of the pipeline.</summary>
        private void CalculatePipeSettings()
        {
            EnsureAdapterReady();
            // These copies overwrite any values the user set on the section itself, so material,
            // cladding, corrosion, cathodic protection and burial always follow the pipeline.
            _qPropTE[PropertyName.Material].Parse((int)_Adapter.PipelineMaterial);
            _qPropTE[PropertyName.CladdingThickness].Parse(_Adapter.CladdingThicknessMm, QUnitID.Length_Millimetres);
            _qPropTE[PropertyName.CorrosionAllowance].Parse(_Adapter.CorrosionAllowanceMm, QUnitID.Length_Millimetres);
            _qPropTE[PropertyName.CathodicProtection].Parse(_Adapter.IsCathodicProtectionRequired);
            _qPropTE[PropertyName.IsBuried].Parse(!_Adapter.IsPipelineElevated);
            // Insulation is forced to None only when the pipeline needs none; when insulation is
            // required, the section keeps its own insulation choice.
            if (!_Adapter.IsInsulationRequired)
            {
                _qPropTE[PropertyName.InsulationSpecificType].Parse((int)InsulationSpecificType.None);
            }
        }

        /// <summary>
        /// Sizes the section (diameter, wall thickness and the unlocked pressure) from its flows,
        /// pressures, elevations and length.
        /// </summary>
        public void Resize()
        {
            // Reads the material as well as the diameter, which is why CalculatePipeSettings must
            // run before Resize in Calculate.
            DiameterHandler.ForceUnlockInvalidDiameter(_qPropTE[PropertyName.Diameter], _qPropTE[PropertyName.Material]);
            // The whole property set is passed in, so sizing reads and writes the section's values
            // directly, with onshore line usage.
            PipelineSizing.Calculate(_qPropTE, false, false, LineUsage.Onshore);
        }

        /// <summary>Builds the terrains that are missing and shares the length over them.</summary>
        private void CalculateTerrains()
        {
            ((IContainerComponent)this).CreateConfiguration();
            // The configuration step first ensures at least one terrain, then the lengths are
            // shared, and only then are the terrains calculated, so each one sees its final
            // length.
            ShareLengthIfOn();
            subProject.CalculateAll();
        }

        void IQTechnicalEngine.Calculate()
        {
            // The order matters: pipe settings feed the sizing, and the terrains come last, so
            // their adapters, which are bound to this section, read the sized pipe.
            CalculatePipeSettings();
            Resize();
            CalculateTerrains();
        }

        /// <summary>
        /// Gives the engine direct access to the same property set that PipelineSizing reads and
        /// writes.
        /// </summary>
        QProperties IQTechnicalEngine.Properties
        {
            get { return _qPropTE; }
            set { _qPropTE = value; }
        }

        /// <summary>
        /// A change of the flows, pressures, elevations, length or pipe resizes the section; a
        /// change of length also shares the new length over the terrains.
        /// </summary>
        public QValueList Recalculate(QValue ValueToRecalculate)
        {
            // Recalculate never calls CalculatePipeSettings, so adapter changes are picked up only
            // at the next full Calculate.
            EnsureAdapterReady();
            // The returned list always starts with the changed value itself, and the sized values
            // follow it when a resize happens.
            var changed = new QValueList(ValueToRecalculate);
            switch (ValueToRecalculate.Name)
            {
                // Sizing runs before the length is shared; the returned list names the four sized
                // values but not the terrain lengths that changed.
                case PropertyName.Length:
                    Resize();
                    ShareLengthIfOn();
                    changed.Append(_qPropTE[PropertyName.Diameter]);
                    changed.Append(_qPropTE[PropertyName.WallThickness]);
                    changed.Append(_qPropTE[PropertyName.PressureIn]);
                    changed.Append(_qPropTE[PropertyName.PressureOut]);
                    return changed;
                // Material and FlowType are not listed here, so changes to them fall to the
                // default case and take effect at the next full Calculate.
                case PropertyName.HCLiquidFlow:
                case PropertyName.WaterFlow:
                case PropertyName.GasFlow:
                case PropertyName.PressureIn:
                case PropertyName.PressureOut:
                case PropertyName.InletElevationm:
                case PropertyName.OutletElevationm:
                case PropertyName.Diameter:
                case PropertyName.WallThickness:
                case PropertyName.CorrosionAllowance:
                case PropertyName.CladdingThickness:
                case PropertyName.InsulationSpecificType:
                    Resize();
                    changed.Append(_qPropTE[PropertyName.Diameter]);
                    changed.Append(_qPropTE[PropertyName.WallThickness]);
                    changed.Append(_qPropTE[PropertyName.PressureIn]);
                    changed.Append(_qPropTE[PropertyName.PressureOut]);
                    return changed;
                // Any other value is stored only; no sizing runs and nothing else is returned as
                // changed.
                default:
                    // Plain inputs: read at the next calculation.
                    return changed;
            }
        }

        #endregion

        #region IContainerComponent Members

        /// <summary>
        /// Subscribed in Init; it does nothing, so sub-project calculations report nothing back up
        /// to the section.
        /// </summary>
        void IContainerComponent.SubProjectCalculatedHandler(QFieldDevComponent[] subComponents)
        {
        }

        /// <summary>A section always crosses at least one terrain.</summary>
        void IContainerComponent.CreateConfiguration()
        {
            // Adds a terrain only when there are none, so the repeated calls from Init and
            // CalculateTerrains never create duplicates.
            if (NumberOfTerrains == 0)
            {
                (subProject as QProject).AddComponent(((IContainerComponent)this).CreateSubComponent(0, "1"));
            }
        }

        QFieldDevSubComponent IContainerComponent.CreateSubComponent(int subComponentType, string name)
        {
            // The type argument is ignored; every terrain gets its own adapter bound to this
            // section, through which it sees the section's values.
            return new PipelineOnshoreSectionTerrain(name, new PipelineOnshoreSectionTerrainAdapter(this));
        }

        /// <summary>
        /// Left empty because terrains are added to and removed from the sub-project directly.
        /// </summary>
        void IContainerComponent.RemoveInvalidSubComponentProxies()
        {
            // Terrains are whole components: no proxies to remove.
        }

        #endregion
    }
}
