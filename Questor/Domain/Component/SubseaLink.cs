using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Offshore;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// A link of the subsea schematic between two nodes: its flowlines (one per service, held in
    /// its own sub-project) and its umbilical.
    /// </summary>
    public partial class SubseaLink : QFieldDevSubComponent, IQTechnicalEngine, IContainerComponent
    {
        /// <summary>
        /// Names of the flowlines of a link, in service order.
        /// </summary>
        private static readonly string[] FlowlineNames =
        {
            "ProductionFlowline", "TestServiceFlowline", "WaterInjectionFlowline",
            "GasInjectionFlowline", "GasLiftFlowline", "ChemicalInjectionFlowline"
        };

        /// <summary>
        /// Creates a link of a subsea development.
        /// </summary>
        /// <param name="name">The name of the new object.</param>
        /// <param name="adapter">The development's view for the link.</param>
        internal SubseaLink(string name, ISubseaLinkAdapter adapter) : base(name, adapter)
        {
            Adapter = adapter;
            ComponentType = ComponentType.COMP_SUBSEA_PROJECTLEVEL;
            SubComponentSubType = (int)SpecificType.SubseaLink;
            InitCapexPropertiesFromAttributes(typeof(PropertyName));
            _qPropTE[PropertyName.UmbilicalConnections].Parse(true);
            InitCostCalculations();
            InitialiseSubProject();
        }

        /// <summary>
        /// Registers the cost calculations; the cost piece (SubseaLink.Cost.cs) supplies them.
        /// </summary>
        partial void InitCostCalculations();

        /// <summary>
        /// The sub-components a link creates.
        /// </summary>
        public enum SubSubComponentType
        {
            Flowline = 1
        }

        /// <summary>
        /// Standard cubic metres per standard cubic foot, and cubic metres per barrel.
        /// </summary>
        private const double Sm3PerScf = 0.0283168466;
        private const double M3PerBbl = 0.158987295;

        internal ISubseaLinkAdapter Adapter { get; }

        public override ComponentLocationType ComponentLocation => ComponentLocationType.LocationTypeOffshore;

        /// <summary>
        /// Gets or sets the wells and slots (injection wells included) upstream of the link, as
        /// counted by the development.
        /// </summary>
        public int NumberOfWellsAndSlotsUpstreamFromThisLink
        {
            get => _qPropTE[PropertyName.WellsAndSlotsUpstream].ToInt();
            set => _qPropTE[PropertyName.WellsAndSlotsUpstream].Parse(value);
        }

        /// <summary>
        /// Gets or sets the production wells and slots upstream of the link.
        /// </summary>
        public int NumberOfProductionWellsAndSlotsUpstreamFromThisLink
        {
            get => _qPropTE[PropertyName.ProductionWellsAndSlotsUpstream].ToInt();
            set => _qPropTE[PropertyName.ProductionWellsAndSlotsUpstream].Parse(value);
        }

        /// <summary>
        /// Gets or sets whether the link's info box is shown on the schematic.
        /// </summary>
        public bool InfoBoxVisible
        {
            get => _qPropTE[PropertyName.IsUiLabelVisible].ToBoolean();
            set => _qPropTE[PropertyName.IsUiLabelVisible].Parse(value);
        }

        /// <summary>
        /// Gets whether the link leads nowhere yet (no node downstream).
        /// </summary>
        public bool IsStub => OutboundLinks.Count == 0;

        /// <summary>
        /// Gets or sets whether the link carries the cumulative injection flows of a daisy chain.
        /// </summary>
        public bool IsDaisyChained
        {
            get => _qPropTE[PropertyName.IsDaisyChained].ToBoolean();
            set => _qPropTE[PropertyName.IsDaisyChained].Parse(value);
        }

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

        public bool IsHippsSelected => Adapter.IsHippsSelected(this);

        /// <summary>
        /// Gets the alias of the item or node the link starts from (its well end), empty for none.
        /// </summary>
        public string WellEndTerminationString => InboundLinks.FirstOrDefault()?.Alias ?? string.Empty;

        /// <summary>
        /// Gets the alias of the node the link ends at (its tie-back end), empty for a stub.
        /// </summary>
        public string TieBackEndTerminationItemString => OutboundLinks.FirstOrDefault()?.Alias ?? string.Empty;

        public double FlowlineLengthKm => _qPropTE[PropertyName.Length].ToDouble(QUnitID.Length_Kilometres);

        /// <summary>
        /// Gets the vessel laying the link's flowlines: the link's own choice, else the development's.
        /// </summary>
        public LinePipeLayVessel FlowlineLayVessel
        {
            get
            {
                QValue layVessel = _qPropTE[PropertyName.FlowlineLayVessel];
                return layVessel.IsNull ? Adapter.LayVessel : (LinePipeLayVessel)layVessel.ToInt();
            }
        }

        #region Umbilical

        /// <summary>
        /// Hydraulically actuated tree valves (master, wing, annulus and crossover, chemical
        /// injection) a direct hydraulic system drives through one tube each, and the downhole
        /// safety valve it drives through a secondary (high pressure) tube.
        /// </summary>
        private const int DirectHydraulicControlTubesPerWell = 6;
        private const int DirectHydraulicSecondaryControlTubesPerWell = 1;

        /// <summary>
        /// An electro-hydraulic umbilical carries low pressure supply tubes (a duty and a spare) and
        /// one high pressure supply tube for the downhole safety valves.
        /// </summary>
        private const int ElectroHydraulicSupplyTubes = 2;
        private const int ElectroHydraulicHighPressureSupplyTubes = 1;

        /// <summary>
        /// Default sizes (in) of the control tubes, the inhibitor tubes (hydrate, and scale or
        /// corrosion), and the cables (mm2) an umbilical starts from.
        /// </summary>
        private const double DefaultControlTubeSizeIn = 0.5;
        private const double DefaultSecondaryControlTubeSizeIn = 0.375;
        private const double DefaultChemicalTubeSizeIn = 1.0;
        private const double DefaultSecondaryChemicalTubeSizeIn = 0.5;
        private const double DefaultElectricalSignalCableSizeMm2 = 2.5;
        private const double DefaultStandardPowerCableSizeMm2 = 16.0;
        private const double DefaultHighLoadPowerCableSizeMm2 = 95.0;

        /// <summary>
        /// Cables of each kind an umbilical carries: signal and standard power in redundant pairs,
        /// high load power as one three-core cable.
        /// </summary>
        private const int RedundantCablePair = 2;
        private const int HighLoadPowerCableCount = 1;

        /// <summary>
        /// Standard umbilical tube bores (in) and power cable conductor cross-sections (mm2).
        /// </summary>
        private static readonly SizeOptionList TubeDiameters = new SizeOptionList(QUnitCategoryID.LengthShort, QUnitID.Length_Inches,
            0.25, 0.375, 0.5, 0.625, 0.75, 1.0, 1.25, 1.5, 2.0);

        private static readonly SizeOptionList PowerCableXsas = new SizeOptionList(QUnitCategoryID.AreaSmall, QUnitID.Area_Square_millimetre,
            10, 16, 25, 35, 50, 70, 95, 120, 150, 185, 240);

        private int _numberOfControlTubesUpstreamFromThisLink;
        private int _numberOfSecondaryControlTubesUpstreamFromThisLink;

        /// <summary>
        /// Gets or sets whether the link carries an umbilical alongside its flowlines.
        /// </summary>
        public bool UmbilicalConnections
        {
            get => _qPropTE[PropertyName.UmbilicalConnections].ToBoolean();
            set => _qPropTE[PropertyName.UmbilicalConnections].Parse(value);
        }

        /// <summary>
        /// Gets or sets the direct hydraulic control tubes of the wells beyond this link in a daisy
        /// chain, which its umbilical carries on. Set to 0, the tube size goes back to the link's own.
        /// </summary>
        public int NumberOfControlTubesUpstreamFromThisLink
        {
            get => _numberOfControlTubesUpstreamFromThisLink;
            set
            {
                _numberOfControlTubesUpstreamFromThisLink = value;
                if (value == 0)
                {
                    DirectHydraulicControlTubeSizeToUseIn = DefaultControlTubeSizeIn;
                }
            }
        }

        public int NumberOfSecondaryControlTubesUpstreamFromThisLink
        {
            get => _numberOfSecondaryControlTubesUpstreamFromThisLink;
            set
            {
                _numberOfSecondaryControlTubesUpstreamFromThisLink = value;
                if (value == 0)
                {
                    DirectHydraulicSecondaryControlTubeSizeToUseIn = DefaultSecondaryControlTubeSizeIn;
                }
            }
        }

        /// <summary>
        /// Gets or sets the control tube size a direct hydraulic umbilical takes: the largest of
        /// the links it carries tubes for.
        /// </summary>
        public double DirectHydraulicControlTubeSizeToUseIn { get; set; } = DefaultControlTubeSizeIn;

        public double DirectHydraulicSecondaryControlTubeSizeToUseIn { get; set; } = DefaultSecondaryControlTubeSizeIn;

        private bool IsDirectHydraulic => Adapter.ControlSystemType == ControlSystems.DirectHydraulic;

        /// <summary>
        /// Gets the direct hydraulic control tubes of the wells and slots the link serves itself.
        /// </summary>
        public int NumberDirectHydraulicControlTubes =>
            IsDirectHydraulic && UmbilicalConnections ? DirectHydraulicControlTubesPerWell * Adapter.NumberOfWellsOrSlotsServedDirectly(this) : 0;

        public int NumberDirectHydraulicSecondaryControlTubes =>
            IsDirectHydraulic && UmbilicalConnections ? DirectHydraulicSecondaryControlTubesPerWell * Adapter.NumberOfWellsOrSlotsServedDirectly(this) : 0;

        /// <summary>
        /// Works out the umbilical's length, tubes and cables (the user's fixed values stay). A
        /// link without umbilical connections, or a stub, carries none.
        /// </summary>
        public void CalculateUmbilicals()
        {
            if (!UmbilicalConnections || IsStub)
            {
                foreach (string name in new[] { PropertyName.UmbilicalLength, PropertyName.ControlTubeNumber, PropertyName.ControlTubeNumber2,
                    PropertyName.InhibitorChemicalTubeNumber, PropertyName.InhibitorChemicalTubeNumber2 })
                {
                    _qPropTE[name].ForceParse(0);
                }
                foreach (string name in new[] { PropertyName.InhibitorChemicals, PropertyName.ElectricalSignalCablesSelected,
                    PropertyName.OpticalSignalCablesSelected, PropertyName.StandardPowerCablesSelected, PropertyName.HighLoadPowerCablesSelected })
                {
                    _qPropTE[name].ForceParse(false);
                }
                return;
            }

            _qPropTE[PropertyName.UmbilicalLength].Parse(FlowlineLengthKm, QUnitID.Length_Kilometres);

            if (IsDirectHydraulic)
            {
                SetTubes(PropertyName.ControlTubeNumber, NumberDirectHydraulicControlTubes + NumberOfControlTubesUpstreamFromThisLink,
                    PropertyName.ControlTubeSize, DirectHydraulicControlTubeSizeToUseIn);
                SetTubes(PropertyName.ControlTubeNumber2, NumberDirectHydraulicSecondaryControlTubes + NumberOfSecondaryControlTubesUpstreamFromThisLink,
                    PropertyName.ControlTubeSize2, DirectHydraulicSecondaryControlTubeSizeToUseIn);
            }
            else
            {
                SetTubes(PropertyName.ControlTubeNumber, ElectroHydraulicSupplyTubes, PropertyName.ControlTubeSize, DefaultControlTubeSizeIn);
                SetTubes(PropertyName.ControlTubeNumber2, ElectroHydraulicHighPressureSupplyTubes, PropertyName.ControlTubeSize2, DefaultSecondaryControlTubeSizeIn);
            }

            QValue inhibitorChemicals = _qPropTE[PropertyName.InhibitorChemicals];
            inhibitorChemicals.Parse(Adapter.IsInhibitorChemicalsSelected);
            int chemicalTubes = inhibitorChemicals.ToBoolean() ? 1 : 0;
            SetTubes(PropertyName.InhibitorChemicalTubeNumber, chemicalTubes, PropertyName.InhibitorChemicalTubeSize, DefaultChemicalTubeSizeIn);
            SetTubes(PropertyName.InhibitorChemicalTubeNumber2, chemicalTubes, PropertyName.InhibitorChemicalTubeSize2, DefaultSecondaryChemicalTubeSizeIn);

            SetCables(PropertyName.ElectricalSignalCablesSelected, Adapter.IsElectricalSignalCablesSelected,
                PropertyName.ElectricalSignalNumber, RedundantCablePair, PropertyName.ElectricalSignalCableSize, DefaultElectricalSignalCableSizeMm2);
            SetCables(PropertyName.OpticalSignalCablesSelected, Adapter.IsOpticalSignalCablesSelected,
                PropertyName.OpticalSignalCableNumber, RedundantCablePair, null, 0);
            SetCables(PropertyName.StandardPowerCablesSelected, Adapter.IsStandardPowerCablesSelected,
                PropertyName.StandardPowerCablesNumber, RedundantCablePair, PropertyName.StandardPowerCablesSize, DefaultStandardPowerCableSizeMm2);
            SetCables(PropertyName.HighLoadPowerCablesSelected, Adapter.IsHighLoadPowerCablesSelected,
                PropertyName.HighLoadPowerCablesNumber, HighLoadPowerCableCount, PropertyName.HighLoadPowerCablesSize, DefaultHighLoadPowerCableSizeMm2);
        }

        private void SetTubes(string numberName, int number, string sizeName, double size_in)
        {
            _qPropTE[numberName].Parse(number);
            _qPropTE[sizeName].Parse(size_in, QUnitID.Length_Inches);
        }

        private void SetCables(string selectedName, bool selected, string numberName, int number, string sizeName, double size_mm2)
        {
            QValue isSelected = _qPropTE[selectedName];
            isSelected.Parse(selected);
            _qPropTE[numberName].Parse(isSelected.ToBoolean() ? number : 0);
            if (sizeName != null)
            {
                _qPropTE[sizeName].Parse(size_mm2, QUnitID.Area_Square_millimetre);
            }
        }

        /// <summary>
        /// Gets the schematic's tooltip for the link's umbilical: its length and what it carries,
        /// in the values' own units.
        /// </summary>
        public string UmbilicalArrowToolTipText
        {
            get
            {
                var text = new System.Text.StringBuilder("Umbilical length: " + WithUnit(_qPropTE[PropertyName.UmbilicalLength]));
                AppendTubes(text, "Control tubes", PropertyName.ControlTubeNumber, PropertyName.ControlTubeSize);
                AppendTubes(text, "Secondary control tubes", PropertyName.ControlTubeNumber2, PropertyName.ControlTubeSize2);
                AppendTubes(text, "Chemical tubes", PropertyName.InhibitorChemicalTubeNumber, PropertyName.InhibitorChemicalTubeSize);
                AppendTubes(text, "Secondary chemical tubes", PropertyName.InhibitorChemicalTubeNumber2, PropertyName.InhibitorChemicalTubeSize2);
                AppendTubes(text, "Electrical signal cables", PropertyName.ElectricalSignalNumber, PropertyName.ElectricalSignalCableSize);
                AppendTubes(text, "Standard power cables", PropertyName.StandardPowerCablesNumber, PropertyName.StandardPowerCablesSize);
                AppendTubes(text, "High load power cables", PropertyName.HighLoadPowerCablesNumber, PropertyName.HighLoadPowerCablesSize);
                if (OpticalSignalCableNumber > 0)
                {
                    text.AppendLine().Append("Optical signal cables: " + OpticalSignalCableNumber);
                }
                return text.ToString();
            }
        }

        private void AppendTubes(System.Text.StringBuilder text, string label, string numberName, string sizeName)
        {
            int number = _qPropTE[numberName].ToInt();
            if (number > 0)
            {
                text.AppendLine().Append(label + ": " + number + " x " + WithUnit(_qPropTE[sizeName]));
            }
        }

        private static string WithUnit(QValue value) =>
            value.IsNull ? string.Empty : value.ToDouble(value.QUnit.ID).ToString("0.###") + " " + value.QUnit.Name;

        /// <summary>
        /// Gets the alias of the node at one end of the link, as a value a form shows. The
        /// umbilical runs from the tie-back end to the well end.
        /// </summary>
        /// <param name="isWellEnd">True for the well end, false for the tie-back end.</param>
        public QValue GetConnectionPointAlias(bool isWellEnd)
        {
            QValue alias = _qPropTE[isWellEnd ? PropertyName.WellEndAlias : PropertyName.TiebackEndAlias];
            alias.ForceParse(isWellEnd ? WellEndTerminationString : TieBackEndTerminationItemString);
            return alias;
        }

        /// <summary>
        /// Gets the standard tube bores in the given unit, for a size list.
        /// </summary>
        public static ListDictionary GetTubeDiameterList(QUnitID displayUnit) => TubeDiameters.GetDisplayList(displayUnit);

        /// <summary>
        /// Gets the standard power cable cross-sections in the given unit, for a size list.
        /// </summary>
        public static ListDictionary GetPowerCablesXsaList(QUnitID displayUnit) => PowerCableXsas.GetDisplayList(displayUnit);

        /// <summary>
        /// Gets the standard tube bore closest to the tube size's value, in the value's own unit.
        /// </summary>
        public static double GetValidTubeDiameter(QValue tubeSize) =>
            CoreUnitDatabase.Convert(QUnitCategoryID.LengthShort, QUnitID.Length_Inches, tubeSize.QUnit.ID, TubeDiameters.SelectClosest(tubeSize));

        /// <summary>
        /// A list of standard sizes held in one unit, indexed in ascending order.
        /// </summary>
        private class SizeOptionList : ValueOptionList<int>
        {
            internal SizeOptionList(QUnitCategoryID category, QUnitID sourceUnit, params double[] sizes)
                : base(category, sourceUnit, sizes.Select((size, index) => new { size, index }).ToDictionary(option => option.index, option => option.size))
            {
            }
        }

        public double UmbilicalLengthKm => _qPropTE[PropertyName.UmbilicalLength].ToDouble(QUnitID.Length_Kilometres);

        public double ControlTubeSizeIn => _qPropTE[PropertyName.ControlTubeSize].ToDouble(QUnitID.Length_Inches);

        public double SecondaryControlTubeSizeIn => _qPropTE[PropertyName.ControlTubeSize2].ToDouble(QUnitID.Length_Inches);

        /// <summary>
        /// Gets the umbilical bundles of the link: one when the link carries an umbilical.
        /// </summary>
        public int NumberOfUmbilicalBundles => UmbilicalLengthKm > 0 ? 1 : 0;

        /// <summary>
        /// Gets the bundle diameter: the control and inhibitor tubes packed hexagonally (packing
        /// density pi / (2 * sqrt 3)), so the core area is the tube area over that density, inside
        /// a sheath of the umbilical's equivalent wall thickness (0.5 in, as the lay vessel takes it).
        /// </summary>
        public double UmbilicalBundlesDiameterIn
        {
            get
            {
                double tubeArea = new[] { PropertyName.ControlTubeNumber, PropertyName.ControlTubeNumber2, PropertyName.InhibitorChemicalTubeNumber, PropertyName.InhibitorChemicalTubeNumber2 }
                    .Zip(new[] { PropertyName.ControlTubeSize, PropertyName.ControlTubeSize2, PropertyName.InhibitorChemicalTubeSize, PropertyName.InhibitorChemicalTubeSize2 },
                        (number, size) => _qPropTE[number].ToInt() * System.Math.Pow(_qPropTE[size].ToDouble(QUnitID.Length_Inches), 2))
                    .Sum();
                return System.Math.Sqrt(tubeArea / (System.Math.PI / (2 * System.Math.Sqrt(3)))) + 2 * 0.5;
            }
        }

        internal PowerCablesInfo StandardPowerCables => PowerCables(PropertyName.StandardPowerCablesSelected,
            PropertyName.StandardPowerCablesNumber, PropertyName.StandardPowerCablesSize);

        internal PowerCablesInfo HighLoadPowerCables => PowerCables(PropertyName.HighLoadPowerCablesSelected,
            PropertyName.HighLoadPowerCablesNumber, PropertyName.HighLoadPowerCablesSize);

        private PowerCablesInfo PowerCables(string selected, string number, string size) =>
            new PowerCablesInfo(_qPropTE[selected].ToBoolean(), _qPropTE[number].ToInt(),
                _qPropTE[size].ToDouble(QUnitID.Area_Square_millimetre));

        /// <summary>
        /// Gets the electrical signal cables of the umbilical, none when not selected.
        /// </summary>
        public int NumberOfElectricalSignalCables =>
            _qPropTE[PropertyName.ElectricalSignalCablesSelected].ToBoolean() ? _qPropTE[PropertyName.ElectricalSignalNumber].ToInt() : 0;

        /// <summary>
        /// Gets the optical signal cables of the umbilical, none when not selected.
        /// </summary>
        public int OpticalSignalCableNumber =>
            _qPropTE[PropertyName.OpticalSignalCablesSelected].ToBoolean() ? _qPropTE[PropertyName.OpticalSignalCableNumber].ToInt() : 0;

        #endregion

        #region Flowlines

        /// <summary>
        /// Creates the sub-project with the link's flowlines, when it has none yet.
        /// </summary>
        public void InitialiseSubProject()
        {
            if (SubProject != null)
            {
                return;
            }

            SubProject = new QFieldDevSubProject(Name + ID + "SubProject");
            foreach (string flowlineName in FlowlineNames)
            {
                SubProject.AddComponent(((IContainerComponent)this).CreateSubComponent((int)SubSubComponentType.Flowline, flowlineName));
            }
        }

        /// <summary>
        /// Clears the design pressure of every flowline of the link (but a typed one, when kept) before it is worked out again.
        /// </summary>
        public void ResetFlowlineMaximumPressureForDesign(bool keepTyped = false)
        {
            foreach (SubseaFlowline flowline in AllFlowlines.Where(f => !keepTyped || !((IQTechnicalEngine)f).Properties[SubseaFlowline.PropertyName.MaximumPressureForDesign].IsLocked))
            {
                flowline.ResetMaximumPressureForDesign();
            }
        }

        /// <summary>
        /// Gets the flowlines the link has (those with at least one line).
        /// </summary>
        public IEnumerable<SubseaFlowline> GetFlowlines()
        {
            return AllFlowlines.Where(flowline => flowline.NumberOfFlowlines > 0);
        }

        private IEnumerable<SubseaFlowline> AllFlowlines =>
            SubProject?.SubComponents.OfType<SubseaFlowline>() ?? Enumerable.Empty<SubseaFlowline>();

        /// <summary>
        /// Gets the flowline of the given service, null when the link has no sub-project.
        /// </summary>
        public SubseaFlowline GetFlowlineFromFluidType(FlowlineFluidType fluidType)
        {
            return AllFlowlines.FirstOrDefault(flowline => flowline.FlowlineFluidType == fluidType);
        }

        public int GetNumberOfFlowlines(FlowlineFluidType fluidType) =>
            GetFlowlineFromFluidType(fluidType)?.NumberOfFlowlines ?? 0;

        public double GetTotalGasFlowMMScfPerDay(FlowlineFluidType fluidType) =>
            GetFlowlineFromFluidType(fluidType)?.TotalGasFlow_MMscf_day ?? 0d;

        public double GetTotalHCLiquidFlowMbblPerDay(FlowlineFluidType fluidType) =>
            GetFlowlineFromFluidType(fluidType)?.TotalHCLiquidFlow_Mbbl_day ?? 0d;

        public double GetTotalWaterFlowMbblPerDay(FlowlineFluidType fluidType) =>
            GetFlowlineFromFluidType(fluidType)?.TotalWaterFlow_Mbbl_day ?? 0d;

        public bool HasFlowByFluidType(FlowlineFluidType fluidType) => GetNumberOfFlowlines(fluidType) > 0;

        public bool LinkHasProductionFlow => HasFlowByFluidType(FlowlineFluidType.Production);

        public bool LinkHasWaterInjectionFlow => HasFlowByFluidType(FlowlineFluidType.WaterInjection);

        public bool LinkHasGasInjectionFlow => HasFlowByFluidType(FlowlineFluidType.GasInjection);

        public double GetFlowlineNominalDiameterIn(FlowlineFluidType fluidType) => GetFlowlineFromFluidType(fluidType).Diameter_in;

        public double GetFlowlineWallThicknessIn(FlowlineFluidType fluidType) => GetFlowlineFromFluidType(fluidType).WallThickness_in;

        public double GetFlowlineCladdingThicknessIn(FlowlineFluidType fluidType) => GetFlowlineFromFluidType(fluidType).CladdingThickness_in;

        public Material GetFlowlineMaterial(FlowlineFluidType fluidType) => GetFlowlineFromFluidType(fluidType).FlowlineMaterial;

        public bool GetIsFlowlineBuckleArrested(FlowlineFluidType fluidType) => GetFlowlineFromFluidType(fluidType).IsBuckledArrested;

        public bool GetIsFlowlineWeightCoated(FlowlineFluidType fluidType) => GetFlowlineFromFluidType(fluidType).IsWeightCoated;

        public bool GetIsFlowlinePipeInPipeInsulated(FlowlineFluidType fluidType) => GetFlowlineFromFluidType(fluidType).IsPipeInPipeInsulationSelected;

        /// <summary>
        /// Gets the total gas flow of the service's flowline in standard m3/d.
        /// </summary>
        public double GetFlowlineGasFlowPerDayM3(FlowlineFluidType fluidType) =>
            GetTotalGasFlowMMScfPerDay(fluidType) * 1e6 * Sm3PerScf;

        /// <summary>
        /// Gets the total liquid (hydrocarbon liquid and water) flow of the service's flowline in m3/d.
        /// </summary>
        public double GetFlowlineLiquidFlowPerDayM3(FlowlineFluidType fluidType) =>
            (GetTotalHCLiquidFlowMbblPerDay(fluidType) + GetTotalWaterFlowMbblPerDay(fluidType)) * 1000.0 * M3PerBbl;

        public double GetMaximumFlowlineOrCarrierPipeDiameterIn() =>
            GetFlowlines().Select(flowline => System.Math.Max(flowline.Diameter_in, flowline.CarrierPipeAndPackingDimensions?.NominalDiameterIn ?? 0d))
                .DefaultIfEmpty(0d).Max();

        public double GetFlowlineOutletTemperatureDegC(FlowlineFluidType fluidType) => GetFlowlineFromFluidType(fluidType).OutletTemperature_degC;

        /// <summary>
        /// The carrier pipe of a pipe-in-pipe insulated service line; 0 (or the default material)
        /// for a line without one.
        /// </summary>
        public double GetFlowlineCarrierPipeOuterDiameterIn(FlowlineFluidType fluidType) =>
            GetFlowlineFromFluidType(fluidType).CarrierPipeAndPackingDimensions?.OuterDiameterIn ?? 0d;

        public double GetFlowlineCarrierPipeWallThicknessIn(FlowlineFluidType fluidType) =>
            GetFlowlineFromFluidType(fluidType).CarrierPipeAndPackingDimensions?.WallThicknessIn ?? 0d;

        public double GetFlowlineCarrierPipeCladdingThicknessIn(FlowlineFluidType fluidType) =>
            GetFlowlineFromFluidType(fluidType).CarrierPipeAndPackingDimensions?.CladThicknessIn ?? 0d;

        public Material GetFlowlineCarrierPipeMaterial(FlowlineFluidType fluidType) =>
            GetFlowlineFromFluidType(fluidType).CarrierPipeAndPackingDimensions?.Material ?? default(Material);

        /// <summary>
        /// Lets every flowline of the link take its default inlet temperature again at its next sizing.
        /// </summary>
        public void ResetFlowlineTemperature()
        {
            foreach (SubseaFlowline flowline in AllFlowlines)
            {
                flowline.ResetTemperature = true;
            }
        }

        /// <summary>
        /// Sets each flowline's service flows from the development (daisy-chained lines keep theirs).
        /// </summary>
        public void CalculateDefaultFlowlineFlowrates()
        {
            InitialiseSubProject();
            foreach (SubseaFlowline flowline in AllFlowlines)
            {
                flowline.CalculateDefaultFlowrates();
            }
        }

        /// <summary>
        /// With through pigging, the test service line and the production line form the pigging
        /// loop, so the test service line takes the production line's bore.
        /// </summary>
        public void CalculateImpactOnFlowlinesOfServiceSelection()
        {
            SubseaFlowline testService = GetFlowlineFromFluidType(FlowlineFluidType.TestService);
            if (testService == null)
            {
                return;
            }

            SubseaFlowline production = GetFlowlineFromFluidType(FlowlineFluidType.Production);
            testService.PiggingLoopDiameterIn = HasATestServiceLine && Adapter.IsThroughPiggingSelected && production != null && production.NumberOfFlowlines > 0
                ? production.Diameter_in
                : 0d;
        }

        /// <summary>
        /// After the user changes the production line in the link form, the test service line of
        /// a pigging loop takes its bore again and is sized anew.
        /// </summary>
        public void UpdateTestServiceFlowlineDiameterFromUserGUIActions()
        {
            CalculateImpactOnFlowlinesOfServiceSelection();
            GetFlowlineFromFluidType(FlowlineFluidType.TestService)?.CalculateFlowlineSize();
        }

        /// <summary>
        /// The link's length (the tie-back length for a tie-back, else the infield flowline
        /// length), water depths and umbilical length, where the user has not fixed them. A case
        /// saved before lengths were defaulted keeps the length it holds.
        /// </summary>
        public void CalculateLinkDimensions()
        {
            QValue length = _qPropTE[PropertyName.Length];
            if (Adapter.LoadingPre9_4Case && !length.IsNull)
            {
                length.IsLocked = true;
            }
            length.Parse(Adapter.IsLinkATieback(this) ? Adapter.TieBackLengthKm : Adapter.InfieldFlowlineLengthKm, QUnitID.Length_Kilometres);

            CalculateWaterDepths();
            CalculateUmbilicals();
        }

        private void CalculateWaterDepths()
        {
            if (InboundLinks.Count > 0 && !_qPropTE[PropertyName.WellEndWaterDepth].IsLocked)
            {
                _qPropTE[PropertyName.WellEndWaterDepth].Parse(Adapter.WellEndWaterDepthM(this), QUnitID.Length_Metres);
            }
            if (!IsStub && !_qPropTE[PropertyName.TiebackEndWaterDepth].IsLocked)
            {
                _qPropTE[PropertyName.TiebackEndWaterDepth].Parse(Adapter.TiebackEndWaterDepthM(this), QUnitID.Length_Metres);
            }
            _qPropTE[PropertyName.WaterDepth].ForceParse(System.Math.Max(
                _qPropTE[PropertyName.WellEndWaterDepth].ToDouble(QUnitID.Length_Metres),
                _qPropTE[PropertyName.TiebackEndWaterDepth].ToDouble(QUnitID.Length_Metres)), QUnitID.Length_Metres);
        }

        /// <summary>
        /// The link's flowlines are laid by the development's lay vessel unless the user chose
        /// another for this link.
        /// </summary>
        public void CalculateFlowlineLayVessel()
        {
            _qPropTE[PropertyName.FlowlineLayVessel].Parse((int)Adapter.LayVessel);
        }

        /// <summary>
        /// The support vessel days installing the PLETs of the link's flowlines.
        /// </summary>
        public double CalculatePletSupportVesselInstallationDurationDays() =>
            GetFlowlines().Sum(flowline => flowline.Plets?.CalculatePletSupportVesselInstallationDurationDays() ?? 0d);

        /// <summary>
        /// The lay vessel days installing the PLETs of the link's flowlines.
        /// </summary>
        public double CalculatePletLayVesselInstallationDurationDays() =>
            GetFlowlines().Sum(flowline => flowline.Plets?.CalculatePletLayVesselInstallationDurationDays() ?? 0d);

        #endregion

        #region IQTechnicalEngine members

        void IQTechnicalEngine.Calculate()
        {
            InitialiseSubProject();

            // Water depths at both ends follow the nodes the link joins.
            CalculateWaterDepths();
            CalculateUmbilicals();

            foreach (SubseaFlowline flowline in AllFlowlines)
            {
                ((IQTechnicalEngine)flowline).Calculate();
            }
        }

        QProperties IQTechnicalEngine.Properties { get => _qPropTE; set => _qPropTE = value; }

        #endregion

        #region IContainerComponent members

        QFieldDevSubComponent IContainerComponent.CreateSubComponent(int subComponentType, string name)
        {
            var flowline = new SubseaFlowline(name, new SubseaFlowlineAdapter(this, name));
            flowline.SubComponentSubType = subComponentType;
            return flowline;
        }

        void IContainerComponent.SubProjectCalculatedHandler(QFieldDevComponent[] subComponents)
        {
        }

        void IContainerComponent.CreateConfiguration()
        {
        }

        void IContainerComponent.RemoveInvalidSubComponentProxies()
        {
            RemoveInvalidSubComponentProxies(typeof(SubSubComponentType));
        }

        #endregion

        /// <summary>
        /// Property identifier constants.
        /// </summary>
        public static class PropertyName
        {
            [QValueDefinition(nameof(Length), "Length", QValueType.Real, QUnitCategoryID.LengthLong)]
            public const string Length = nameof(Length);

            [QValueValidatorWaterDepth]
            [QValueDefinition(nameof(WellEndWaterDepth), "Well end water depth", QValueType.Real, QUnitCategoryID.LengthMarine)]
            public const string WellEndWaterDepth = nameof(WellEndWaterDepth);

            [QValueValidatorWaterDepth]
            [QValueDefinition(nameof(TiebackEndWaterDepth), "Tie-back end water depth", QValueType.Real, QUnitCategoryID.LengthMarine)]
            public const string TiebackEndWaterDepth = nameof(TiebackEndWaterDepth);

            [QValueDefinition(nameof(TestService), "Test service", QValueType.Boolean)]
            public const string TestService = nameof(TestService);

            [QValueDefinition(nameof(GasLift), "Gas lift", QValueType.Boolean)]
            public const string GasLift = nameof(GasLift);

            [QValueDefinition(nameof(ChemicalInjection), "Chemical injection", QValueType.Boolean)]
            public const string ChemicalInjection = nameof(ChemicalInjection);

            [QValueDefinition(nameof(IsDaisyChained), "Daisy-chained", QValueType.Boolean)]
            public const string IsDaisyChained = nameof(IsDaisyChained);

            [QValueDefinition(nameof(WellsAndSlotsUpstream), "Wells and slots upstream", QValueType.Integer)]
            public const string WellsAndSlotsUpstream = nameof(WellsAndSlotsUpstream);

            [QValueDefinition(nameof(ProductionWellsAndSlotsUpstream), "Production wells and slots upstream", QValueType.Integer)]
            public const string ProductionWellsAndSlotsUpstream = nameof(ProductionWellsAndSlotsUpstream);

            [QValueDefinition(nameof(IsUiLabelVisible), "Is UI label visible", QValueType.Boolean)]
            public const string IsUiLabelVisible = nameof(IsUiLabelVisible);

            [QValueDefinition(nameof(UmbilicalLength), "Umbilical length", QValueType.Real, QUnitCategoryID.LengthLong)]
            public const string UmbilicalLength = nameof(UmbilicalLength);

            [QValueDefinition(nameof(ControlTubeNumber), "Control tubes", QValueType.Integer)]
            public const string ControlTubeNumber = nameof(ControlTubeNumber);

            [QValueDefinition(nameof(ControlTubeSize), "Control tube size", QValueType.Real, QUnitCategoryID.LengthShort)]
            public const string ControlTubeSize = nameof(ControlTubeSize);

            [QValueDefinition(nameof(ControlTubeNumber2), "Secondary control tubes", QValueType.Integer)]
            public const string ControlTubeNumber2 = nameof(ControlTubeNumber2);

            [QValueDefinition(nameof(ControlTubeSize2), "Secondary control tube size", QValueType.Real, QUnitCategoryID.LengthShort)]
            public const string ControlTubeSize2 = nameof(ControlTubeSize2);

            [QValueDefinition(nameof(StandardPowerCablesSelected), "Standard power cables", QValueType.Boolean)]
            public const string StandardPowerCablesSelected = nameof(StandardPowerCablesSelected);

            [QValueDefinition(nameof(StandardPowerCablesNumber), "Standard power cables number", QValueType.Integer)]
            public const string StandardPowerCablesNumber = nameof(StandardPowerCablesNumber);

            [QValueDefinition(nameof(StandardPowerCablesSize), "Standard power cables size", QValueType.Real, QUnitCategoryID.AreaSmall)]
            public const string StandardPowerCablesSize = nameof(StandardPowerCablesSize);

            [QValueDefinition(nameof(HighLoadPowerCablesSelected), "High load power cables", QValueType.Boolean)]
            public const string HighLoadPowerCablesSelected = nameof(HighLoadPowerCablesSelected);

            [QValueDefinition(nameof(HighLoadPowerCablesNumber), "High load power cables number", QValueType.Integer)]
            public const string HighLoadPowerCablesNumber = nameof(HighLoadPowerCablesNumber);

            [QValueDefinition(nameof(HighLoadPowerCablesSize), "High load power cables size", QValueType.Real, QUnitCategoryID.AreaSmall)]
            public const string HighLoadPowerCablesSize = nameof(HighLoadPowerCablesSize);

            [QValueDefinition(nameof(ElectricalSignalCablesSelected), "Electrical signal cables", QValueType.Boolean)]
            public const string ElectricalSignalCablesSelected = nameof(ElectricalSignalCablesSelected);

            [QValueDefinition(nameof(ElectricalSignalNumber), "Electrical signal cables number", QValueType.Integer)]
            public const string ElectricalSignalNumber = nameof(ElectricalSignalNumber);

            [QValueDefinition(nameof(OpticalSignalCablesSelected), "Optical signal cables", QValueType.Boolean)]
            public const string OpticalSignalCablesSelected = nameof(OpticalSignalCablesSelected);

            [QValueDefinition(nameof(OpticalSignalCableNumber), "Optical signal cables number", QValueType.Integer)]
            public const string OpticalSignalCableNumber = nameof(OpticalSignalCableNumber);

            [QValueDefinition(nameof(FlowlineLayVessel), "Flowline lay vessel", typeof(LinePipeLayVessel))]
            public const string FlowlineLayVessel = nameof(FlowlineLayVessel);

            [QValueDefinition(nameof(WaterDepth), "Water depth", QValueType.Real, QUnitCategoryID.LengthMarine)]
            public const string WaterDepth = nameof(WaterDepth);

            [QValueDefinition(nameof(UmbilicalConnections), "Umbilical connections", QValueType.Boolean)]
            public const string UmbilicalConnections = nameof(UmbilicalConnections);

            [QValueDefinition(nameof(InhibitorChemicals), "Inhibitor chemicals", QValueType.Boolean)]
            public const string InhibitorChemicals = nameof(InhibitorChemicals);

            [QValueDefinition(nameof(InhibitorChemicalTubeNumber), "Chemical tubes", QValueType.Integer)]
            public const string InhibitorChemicalTubeNumber = nameof(InhibitorChemicalTubeNumber);

            [QValueDefinition(nameof(InhibitorChemicalTubeSize), "Chemical tube size", QValueType.Real, QUnitCategoryID.LengthShort)]
            public const string InhibitorChemicalTubeSize = nameof(InhibitorChemicalTubeSize);

            [QValueDefinition(nameof(InhibitorChemicalTubeNumber2), "Secondary chemical tubes", QValueType.Integer)]
            public const string InhibitorChemicalTubeNumber2 = nameof(InhibitorChemicalTubeNumber2);

            [QValueDefinition(nameof(InhibitorChemicalTubeSize2), "Secondary chemical tube size", QValueType.Real, QUnitCategoryID.LengthShort)]
            public const string InhibitorChemicalTubeSize2 = nameof(InhibitorChemicalTubeSize2);

            [QValueDefinition(nameof(ElectricalSignalCableSize), "Electrical signal cables size", QValueType.Real, QUnitCategoryID.AreaSmall)]
            public const string ElectricalSignalCableSize = nameof(ElectricalSignalCableSize);

            [QValueDefinition(nameof(WellEndAlias), "Well end", QValueType.Text)]
            public const string WellEndAlias = nameof(WellEndAlias);

            [QValueDefinition(nameof(TiebackEndAlias), "Tie-back end", QValueType.Text)]
            public const string TiebackEndAlias = nameof(TiebackEndAlias);
        }
    }
}
