/*
 * Models one service line of a subsea link as a set of typed properties kept in _qPropTE, with
 * each C# property reading or writing one key in a fixed unit. The service comes from the
 * component's name, and the constructor uses it to set the flow direction. The design pressure has
 * two sources. CalculateNonHippsMaximumPressureForDesignBara derives it from this line alone.
 * SetMaximumPressureForDesignBara takes it from a value passed on from earlier lines.
 * ResetMaximumPressureForDesign clears it. Length and host heating technology are read through the
 * link's adapter, not stored here.
 */
using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.QuestorShared.PipelinesAndFlowlines.ElectricalHeating;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// One service line (production, test service, injection, gas lift or chemical injection) of
    /// a subsea link. Its service follows from its name; flows come from the link's adapter.
    /// </summary>
    public partial class SubseaFlowline : QFieldDevSubComponent, IQTechnicalEngine
    {
        /// <summary>
        /// Creates a flowline of a link.
        /// </summary>
        /// <param name="name">One of the flowline names, e.g. "ProductionFlowline".</param>
        /// <param name="adapter">The link's view for this flowline.</param>
        internal SubseaFlowline(string name, ISubseaFlowlineAdapter adapter) : base(name, adapter)
        {
            // Set first, because Length_km, HostSubseaHeatingTechnology and the shut-in pressure
            // rule all read through it.
            Adapter = adapter;
            // Every flowline gets the same project-level subsea component type, whatever its
            // service.
            ComponentType = ComponentType.COMP_SUBSEA_PROJECTLEVEL;
            // Runs before the flow direction is written below, which is the first indexing of
            // _qPropTE in this constructor.
            InitCapexPropertiesFromAttributes(typeof(PropertyName));
            // Production and test service flow from the link's start (the wells' end) to its end;
            // the injection, gas lift and chemical lines the other way.
            _qPropTE[PropertyName.FlowDirection].Parse(FlowlineFluidType == FlowlineFluidType.Production || FlowlineFluidType == FlowlineFluidType.TestService ? "Forward" : "Reverse");

            // Called last, so the PLETs are created on a flowline whose adapter, type and flow
            // direction are already set.
            InitialisePlets();
        }

        /// <summary>
        /// Creates the end PLETs (SubseaFlowline.Plets.cs).
        /// </summary>
        partial void InitialisePlets();

        /// <summary>
        /// Gets the link's view for this flowline.
        /// </summary>
        public ISubseaFlowlineAdapter Adapter { get; }

        /// <summary>
        /// Gets the service of the flowline, taken from its name.
        /// </summary>
        public FlowlineFluidType FlowlineFluidType
        {
            get
            {
                // Recomputed from Name on every read, with exact, case-sensitive matching. Because
                // the constructor reads this property for the flow direction, an unknown name
                // throws there, before the flowline is ever usable.
                switch (Name)
                {
                    case "ProductionFlowline": return FlowlineFluidType.Production;
                    case "TestServiceFlowline": return FlowlineFluidType.TestService;
                    case "WaterInjectionFlowline": return FlowlineFluidType.WaterInjection;
                    case "GasInjectionFlowline": return FlowlineFluidType.GasInjection;
                    case "GasLiftFlowline": return FlowlineFluidType.GasLift;
                    case "ChemicalInjectionFlowline": return FlowlineFluidType.ChemicalInjection;
                    // Name is passed as the exception's parameter name, so the failing name
                    // appears in the exception rather than in the message.
                    default: throw new ArgumentOutOfRangeException(Name, "Unhandled flowline name in SubseaFlowline FlowlineFluidType");
                }
            }
        }

        /// <summary>
        /// The number of parallel lines of this service. The heating counts exposed through
        /// IHeatedFlowline are multiplied by it.
        /// </summary>
        public int NumberOfFlowlines
        {
            get => _qPropTE[PropertyName.NumberOfFlowlines].ToInt();
            set => _qPropTE[PropertyName.NumberOfFlowlines].Parse(value);
        }

        public double TotalGasFlow_MMscf_day
        {
            // Stored and read in MMscf/d, so no scaling is applied here, unlike the two liquid
            // flows below.
            get => _qPropTE[PropertyName.TotalGasFlow].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
            set => _qPropTE[PropertyName.TotalGasFlow].Parse(value, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
        }

        public double TotalHCLiquidFlow_Mbbl_day
        {
            // Stored in bbl/d. The getter divides by 1000 and the setter multiplies by 1000, so
            // setting 12.5 stores 12500 bbl/d and reads back as 12.5.
            get => _qPropTE[PropertyName.TotalHCLiquidFlow].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day) / 1000.0;
            set => _qPropTE[PropertyName.TotalHCLiquidFlow].Parse(value * 1000.0, QUnitID.Liquid_volume_flow_Barrels_per_day);
        }

        public double TotalWaterFlow_Mbbl_day
        {
            // Uses the same thousand-barrel scaling as the hydrocarbon liquid flow: a stored 8000
            // bbl/d reads as 8.0.
            get => _qPropTE[PropertyName.TotalWaterFlow].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day) / 1000.0;
            set => _qPropTE[PropertyName.TotalWaterFlow].Parse(value * 1000.0, QUnitID.Liquid_volume_flow_Barrels_per_day);
        }

        /// <summary>
        /// Gets the length of the flowline: that of its link.
        /// </summary>
        public double Length_km => Adapter.LengthKm;

        public double Diameter_in
        {
            // The getter returns what DiameterHandler derives from the stored value as a nominal
            // steel diameter, while the setter writes raw inches. The value read back therefore
            // goes through that mapping and is not simply the number written.
            get => DiameterHandler.GetNominalSteelDiameterInches(_qPropTE[PropertyName.Diameter]);
            set => _qPropTE[PropertyName.Diameter].Parse(value, QUnitID.Length_Inches);
        }

        /// <summary>
        /// The outside diameter, wall thickness and cladding thickness are only read here, always
        /// converted to inches.
        /// </summary>
        public double OuterDiameterIn => _qPropTE[PropertyName.StandardOD].ToDouble(QUnitID.Length_Inches);

        public double WallThickness_in => _qPropTE[PropertyName.WallThickness].ToDouble(QUnitID.Length_Inches);

        public double CladdingThickness_in => _qPropTE[PropertyName.CladdingThickness].ToDouble(QUnitID.Length_Inches);

        /// <summary>
        /// The stored integer is cast straight to Material. An integer with no matching member
        /// still casts without an exception.
        /// </summary>
        public Material FlowlineMaterial => (Material)_qPropTE[PropertyName.Material].ToInt();

        /// <summary>
        /// Uses the same unchecked integer-to-enum cast as FlowlineFluidType's material.
        /// </summary>
        public InsulationSpecificType InsulationSpecificType => (InsulationSpecificType)_qPropTE[PropertyName.InsulationSpecificType].ToInt();

        /// <summary>
        /// Gets whether the flowline is insulated as pipe-in-pipe.
        /// </summary>
        public bool IsPipeInPipeInsulationSelected
        {
            get
            {
                // Only the three pipe-in-pipe general types give true. Every other insulation type
                // gives false.
                var insulation = (InsulationGeneralType)_qPropTE[PropertyName.InsulationGeneralType].ToInt();
                return insulation == InsulationGeneralType.PipPuFoam || insulation == InsulationGeneralType.PipAerogel ||
                       insulation == InsulationGeneralType.PipItpIzoflex;
            }
        }

        /// <summary>
        /// The coating, weight coating and buckle arrestor flags are each read as a boolean
        /// property. None of them has a setter here.
        /// </summary>
        public bool IsCoated => _qPropTE[PropertyName.CoatingYN].ToBoolean();

        public bool IsWeightCoated => _qPropTE[PropertyName.WeightCoatYN].ToBoolean();

        public bool IsBuckledArrested => _qPropTE[PropertyName.BuckleArrestors].ToBoolean();

        /// <summary>
        /// Taken from the link through the adapter, not from this flowline's own electrical heating
        /// properties.
        /// </summary>
        public HeatedFlowlineTechnology HostSubseaHeatingTechnology => Adapter.HostSubseaHeatingTechnology;

        public double InletPressure_bara
        {
            // Inlet and outlet pressures are kept in bara both ways, so a value set here reads
            // back unchanged.
            get => _qPropTE[PropertyName.PressureIn].ToDouble(QUnitID.Pressure_Bars_absolute);
            set => _qPropTE[PropertyName.PressureIn].Parse(value, QUnitID.Pressure_Bars_absolute);
        }

        public double OutletPressure_bara
        {
            get => _qPropTE[PropertyName.PressureOut].ToDouble(QUnitID.Pressure_Bars_absolute);
            set => _qPropTE[PropertyName.PressureOut].Parse(value, QUnitID.Pressure_Bars_absolute);
        }

        public double DefaultInletPressure_bara
        {
            // The default pressures sit under their own keys, separate from the inlet and outlet
            // pressures above.
            get => _qPropTE[PropertyName.DefaultInletPressure].ToDouble(QUnitID.Pressure_Bars_absolute);
            set => _qPropTE[PropertyName.DefaultInletPressure].Parse(value, QUnitID.Pressure_Bars_absolute);
        }

        public double DefaultOutletPressure_bara
        {
            get => _qPropTE[PropertyName.DefaultOutletPressure].ToDouble(QUnitID.Pressure_Bars_absolute);
            set => _qPropTE[PropertyName.DefaultOutletPressure].Parse(value, QUnitID.Pressure_Bars_absolute);
        }

        public bool DefaultInletPressureLocked
        {
            // Locking is the IsLocked flag of the DefaultInletPressure value itself, not a
            // separate stored value.
            get => _qPropTE[PropertyName.DefaultInletPressure].IsLocked;
            set => _qPropTE[PropertyName.DefaultInletPressure].IsLocked = value;
        }

        public bool DefaultOutletPressureLocked
        {
            // Works the same way, on the flag of the DefaultOutletPressure value.
            get => _qPropTE[PropertyName.DefaultOutletPressure].IsLocked;
            set => _qPropTE[PropertyName.DefaultOutletPressure].IsLocked = value;
        }

        /// <summary>
        /// Gets or sets which end's pressure is the given one (a PipelinePressureLocked value).
        /// </summary>
        public int DefaultPressureLocked
        {
            // Kept as a plain integer under its own key, which is distinct from the
            // PipelinePressureLocked key in the sizing values.
            get => _qPropTE[PropertyName.DefaultPressureLocked].ToInt();
            set => _qPropTE[PropertyName.DefaultPressureLocked].Parse(value);
        }

        public double InletTemperature_degC
        {
            // The inlet temperature lives under the PipelineTemperature key. The outlet
            // temperature has a key of its own.
            get => _qPropTE[PropertyName.PipelineTemperature].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
            set => _qPropTE[PropertyName.PipelineTemperature].Parse(value, QUnitID.Temperature_Degrees_Centigrade);
        }

        /// <summary>
        /// Gets the highest pressure the line is designed for, in bara.
        /// </summary>
        public double MaximumPressureForDesignBara => _qPropTE[PropertyName.MaximumPressureForDesign].ToDouble(QUnitID.Pressure_Bars_absolute);

        /// <summary>
        /// Without HIPPS a production or test service line must hold the wellhead shut-in
        /// pressure; every line must hold its own inlet pressure.
        /// </summary>
        public double CalculateNonHippsMaximumPressureForDesignBara()
        {
            // Starts from the inlet pressure. For production and test service lines, the wellhead
            // shut-in pressure replaces it when higher. For example, inlet 120 bara with shut-in
            // 345 bara gives 345, while an injection line with inlet 200 bara keeps 200 whatever
            // the shut-in pressure.
            double pressure_bara = InletPressure_bara;
            if (FlowlineFluidType == FlowlineFluidType.Production || FlowlineFluidType == FlowlineFluidType.TestService)
            {
                pressure_bara = Math.Max(pressure_bara, Adapter.WellheadShutInPressureBara);
            }

            // Both stored and returned, so MaximumPressureForDesignBara gives this value until it
            // is set again or reset.
            _qPropTE[PropertyName.MaximumPressureForDesign].Parse(pressure_bara, QUnitID.Pressure_Bars_absolute);
            return pressure_bara;
        }

        /// <summary>
        /// Takes the design pressure passed on from the lines before it, or its own inlet pressure
        /// when that is higher.
        /// </summary>
        public void SetMaximumPressureForDesignBara(double upstreamMaximumPressureForDesign_bara)
        {
            // For example, 300 bara passed on with an inlet of 250 bara stores 300, and with an
            // inlet of 320 bara it stores 320. Nothing is returned; read
            // MaximumPressureForDesignBara afterwards.
            _qPropTE[PropertyName.MaximumPressureForDesign].Parse(Math.Max(upstreamMaximumPressureForDesign_bara, InletPressure_bara), QUnitID.Pressure_Bars_absolute);
        }

        public void ResetMaximumPressureForDesign()
        {
            // Clears the value to null rather than zero, so it stays unset until one of the two
            // methods above stores a new pressure.
            _qPropTE[PropertyName.MaximumPressureForDesign].ResetToNull();
        }

        #region IQTechnicalEngine members

        void IQTechnicalEngine.Calculate()
        {
            // The flows of the flowline's service on its link. A daisy-chained link carries the
            // cumulative flows the development sets on it instead.
            CalculateDefaultFlowrates();
        }

        /// <summary>
        /// Hands out the property set itself, so a set replaced through this setter changes what
        /// every accessor in the class reads.
        /// </summary>
        QProperties IQTechnicalEngine.Properties { get => _qPropTE; set => _qPropTE = value; }

        #endregion

        /// <summary>
        /// Property identifier constants.
        /// </summary>
        public static class PropertyName
        {
            /// <summary>
            /// Each key equals its own constant name through nameof, so the attribute's identifier
            /// and the key string always match. The second argument is the label shown to the user.
            /// </summary>
            [QValueDefinition(nameof(NumberOfFlowlines), "Number of flowlines", QValueType.Integer)]
            public const string NumberOfFlowlines = nameof(NumberOfFlowlines);

            [QValueDefinition(nameof(FlowDirection), "Flow direction", QValueType.Text)]
            public const string FlowDirection = nameof(FlowDirection);

            /// <summary>
            /// GasFlow has a key here but no C# property in this class, unlike TotalGasFlow.
            /// </summary>
            [QValueDefinition(nameof(GasFlow), "Gas flow", QValueType.Real, QUnitCategoryID.GasStandardFlow)]
            public const string GasFlow = nameof(GasFlow);

            [QValueDefinition(nameof(TotalGasFlow), "Total gas flow", QValueType.Real, QUnitCategoryID.GasStandardFlow)]
            public const string TotalGasFlow = nameof(TotalGasFlow);

            [QValueDefinition(nameof(TotalHCLiquidFlow), "Total hydrocarbon liquid flow", QValueType.Real, QUnitCategoryID.LiquidVolumeFlow)]
            public const string TotalHCLiquidFlow = nameof(TotalHCLiquidFlow);

            [QValueDefinition(nameof(TotalWaterFlow), "Total water flow", QValueType.Real, QUnitCategoryID.LiquidVolumeFlow)]
            public const string TotalWaterFlow = nameof(TotalWaterFlow);

            [QValueDefinition(nameof(PressureIn), "Inlet pressure", QValueType.Real, QUnitCategoryID.Pressure)]
            public const string PressureIn = nameof(PressureIn);

            [QValueDefinition(nameof(PressureOut), "Outlet pressure", QValueType.Real, QUnitCategoryID.Pressure)]
            public const string PressureOut = nameof(PressureOut);

            [QValueDefinition(nameof(MaximumPressureForDesign), "Maximum pressure for design", QValueType.Real, QUnitCategoryID.Pressure)]
            public const string MaximumPressureForDesign = nameof(MaximumPressureForDesign);

            [QValueDefinition(nameof(DefaultInletPressure), "Default inlet pressure", QValueType.Real, QUnitCategoryID.Pressure)]
            public const string DefaultInletPressure = nameof(DefaultInletPressure);

            [QValueDefinition(nameof(DefaultOutletPressure), "Default outlet pressure", QValueType.Real, QUnitCategoryID.Pressure)]
            public const string DefaultOutletPressure = nameof(DefaultOutletPressure);

            [QValueDefinition(nameof(DefaultPressureLocked), "Given pressure end", QValueType.Integer)]
            public const string DefaultPressureLocked = nameof(DefaultPressureLocked);

            [QValueDefinition(nameof(PipelineTemperature), "Inlet temperature", QValueType.Real, QUnitCategoryID.Temperature)]
            public const string PipelineTemperature = nameof(PipelineTemperature);

            [QValueDefinition(nameof(Material), "Material", QValueType.Integer)]
            public const string Material = nameof(Material);

            [QValueDefinition(nameof(Diameter), "Diameter", QValueType.Real, QUnitCategoryID.PipelineDiameter)]
            public const string Diameter = nameof(Diameter);

            [QValueDefinition(nameof(StandardOD), "Outside diameter", QValueType.Real, QUnitCategoryID.PipelineDiameter)]
            public const string StandardOD = nameof(StandardOD);

            [QValueDefinition(nameof(WallThickness), "Wall thickness", QValueType.Real, QUnitCategoryID.PipelineWalls)]
            public const string WallThickness = nameof(WallThickness);

            [QValueDefinition(nameof(CorrosionAllowance), "Corrosion allowance", QValueType.Real, QUnitCategoryID.PipelineWalls)]
            public const string CorrosionAllowance = nameof(CorrosionAllowance);

            [QValueDefinition(nameof(CladdingThickness), "Cladding thickness", QValueType.Real, QUnitCategoryID.PipelineWalls)]
            public const string CladdingThickness = nameof(CladdingThickness);

            [QValueDefinition(nameof(CathodicProtection), "Cathodic protection", QValueType.Boolean)]
            public const string CathodicProtection = nameof(CathodicProtection);

            [QValueDefinition(nameof(CoatingYN), "Coating", QValueType.Boolean)]
            public const string CoatingYN = nameof(CoatingYN);

            [QValueDefinition(nameof(WeightCoatYN), "Weight coating", QValueType.Boolean)]
            public const string WeightCoatYN = nameof(WeightCoatYN);

            [QValueDefinition(nameof(BuckleArrestors), "Buckle arrestors", QValueType.Boolean)]
            public const string BuckleArrestors = nameof(BuckleArrestors);

            /// <summary>
            /// These two insulation keys take their allowed values from enum types rather than from
            /// a QValueType.
            /// </summary>
            [QValueDefinition(nameof(InsulationGeneralType), "Insulation type", typeof(InsulationGeneralType))]
            public const string InsulationGeneralType = nameof(InsulationGeneralType);

            [QValueDefinition(nameof(InsulationSpecificType), "Insulation", typeof(InsulationSpecificType))]
            public const string InsulationSpecificType = nameof(InsulationSpecificType);

            [QValueDefinition(nameof(InsulationHeatTransferCoefficient), "Insulation U-value", QValueType.Real, QUnitCategoryID.HeatTransferCoefficient)]
            public const string InsulationHeatTransferCoefficient = nameof(InsulationHeatTransferCoefficient);

            /// <summary>
            /// The termination items at each end are held as text values.
            /// </summary>
            [QValueDefinition(nameof(WellEndTerminationItem), "Well end termination", QValueType.Text)]
            public const string WellEndTerminationItem = nameof(WellEndTerminationItem);

            [QValueDefinition(nameof(TieBackEndTerminationItem), "Tie-back end termination", QValueType.Text)]
            public const string TieBackEndTerminationItem = nameof(TieBackEndTerminationItem);

            [QValueDefinition(nameof(OutletTemperature), "Outlet temperature", QValueType.Real, QUnitCategoryID.Temperature)]
            public const string OutletTemperature = nameof(OutletTemperature);

            [QValueDefinition(nameof(IsBuried), "Buried", QValueType.Boolean)]
            public const string IsBuried = nameof(IsBuried);

            #region Sizing inputs and Beggs-Brill values (one line's share)

            /// <summary>
            /// Hydrocarbon liquid and water flows here are the per-line values, beside the Total
            /// flows above.
            /// </summary>
            [QValueDefinition(nameof(HCLiquidFlow), "HC liquid flow", QValueType.Real, QUnitCategoryID.LiquidVolumeFlow)]
            public const string HCLiquidFlow = nameof(HCLiquidFlow);

            [QValueDefinition(nameof(WaterFlow), "Water flow", QValueType.Real, QUnitCategoryID.LiquidVolumeFlow)]
            public const string WaterFlow = nameof(WaterFlow);

            [QValueDefinition(nameof(FlowType), "Flow type", QValueType.Integer)]
            public const string FlowType = nameof(FlowType);

            [QValueDefinition(nameof(API), "Liquid density", QValueType.Real, QUnitCategoryID.DensityLiquid)]
            public const string API = nameof(API);

            [QValueDefinition(nameof(GasMW), "Gas molecular weight", QValueType.Real)]
            public const string GasMW = nameof(GasMW);

            [QValueDefinition(nameof(Length), "Length", QValueType.Real, QUnitCategoryID.LengthLong)]
            public const string Length = nameof(Length);

            [QValueDefinition(nameof(WaterDepth), "Water depth", QValueType.Real, QUnitCategoryID.LengthMarine)]
            public const string WaterDepth = nameof(WaterDepth);

            [QValueDefinition(nameof(InletElevationm), "Inlet elevation", QValueType.Real, QUnitCategoryID.LengthMedium)]
            public const string InletElevationm = nameof(InletElevationm);

            [QValueDefinition(nameof(OutletElevationm), "Outlet elevation", QValueType.Real, QUnitCategoryID.LengthMedium)]
            public const string OutletElevationm = nameof(OutletElevationm);

            [QValueDefinition(nameof(PipelinePressureLocked), "Locked pressure", QValueType.Integer)]
            public const string PipelinePressureLocked = nameof(PipelinePressureLocked);

            [QValueDefinition(nameof(SalesGasFromLNG), "Sales gas from LNG", QValueType.Boolean)]
            public const string SalesGasFromLNG = nameof(SalesGasFromLNG);

            [QValueDefinition(nameof(PLIDinMetres), "Inner diameter", QValueType.Real, QUnitCategoryID.LengthMedium)]
            public const string PLIDinMetres = nameof(PLIDinMetres);

            [QValueDefinition(nameof(SuperficialGasVelocity), "Superficial gas velocity", QValueType.Real, QUnitCategoryID.SpeedFluid)]
            public const string SuperficialGasVelocity = nameof(SuperficialGasVelocity);

            [QValueDefinition(nameof(SuperficialLiquidVelocity), "Superficial liquid velocity", QValueType.Real, QUnitCategoryID.SpeedFluid)]
            public const string SuperficialLiquidVelocity = nameof(SuperficialLiquidVelocity);

            [QValueDefinition(nameof(GasDensity), "Gas density", QValueType.Real, QUnitCategoryID.DensityGas)]
            public const string GasDensity = nameof(GasDensity);

            [QValueDefinition(nameof(LiquidDensity), "Liquid density", QValueType.Real, QUnitCategoryID.DensityLiquid)]
            public const string LiquidDensity = nameof(LiquidDensity);

            [QValueDefinition(nameof(GasViscosity), "Gas viscosity", QValueType.Real, QUnitCategoryID.ViscosityLiquid)]
            public const string GasViscosity = nameof(GasViscosity);

            [QValueDefinition(nameof(LiquidViscosity), "Liquid viscosity", QValueType.Real, QUnitCategoryID.ViscosityLiquid)]
            public const string LiquidViscosity = nameof(LiquidViscosity);

            [QValueDefinition(nameof(StartPressure), "Start pressure", QValueType.Real, QUnitCategoryID.Pressure)]
            public const string StartPressure = nameof(StartPressure);

            [QValueDefinition(nameof(BBInputPipelength), "Pipe length", QValueType.Real, QUnitCategoryID.LengthMedium)]
            public const string BBInputPipelength = nameof(BBInputPipelength);

            [QValueDefinition(nameof(InclinationAngle), "Inclination angle", QValueType.Real)]
            public const string InclinationAngle = nameof(InclinationAngle);

            [QValueDefinition(nameof(CalculateInlet), "Calculate inlet", QValueType.Boolean)]
            public const string CalculateInlet = nameof(CalculateInlet);

            #endregion

            #region Electrical heating

            /// <summary>
            /// Heating selection is a boolean, technology and operation are stored as integers, and
            /// the target temperature carries a temperature unit.
            /// </summary>
            [QValueDefinition(nameof(ElectricalHeatingSelected), "Electrical heating", QValueType.Boolean)]
            public const string ElectricalHeatingSelected = nameof(ElectricalHeatingSelected);

            [QValueDefinition(nameof(ElectricalHeatingTechnology), "Electrical heating technology", QValueType.Integer)]
            public const string ElectricalHeatingTechnology = nameof(ElectricalHeatingTechnology);

            [QValueDefinition(nameof(ElectricalHeatingOperation), "Electrical heating operation", QValueType.Integer)]
            public const string ElectricalHeatingOperation = nameof(ElectricalHeatingOperation);

            [QValueDefinition(nameof(ElectricalHeatingTargetTemperature), "Electrical heating target temperature", QValueType.Real, QUnitCategoryID.Temperature)]
            public const string ElectricalHeatingTargetTemperature = nameof(ElectricalHeatingTargetTemperature);

            #endregion
        }
    }
}
