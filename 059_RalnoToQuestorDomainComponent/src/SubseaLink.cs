using System.Collections.Generic;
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
    public class SubseaLink : QFieldDevSubComponent, IQTechnicalEngine, IContainerComponent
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
        }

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

        public double UmbilicalLengthKm => _qPropTE[PropertyName.UmbilicalLength].ToDouble(QUnitID.Length_Kilometres);

        public double ControlTubeSizeIn => _qPropTE[PropertyName.ControlTubeSize].ToDouble(QUnitID.Length_Inches);

        public double SecondaryControlTubeSizeIn => _qPropTE[PropertyName.ControlTubeSize2].ToDouble(QUnitID.Length_Inches);

        /// <summary>
        /// Gets the umbilical bundles of the link: one when the link carries an umbilical.
        /// </summary>
        public int NumberOfUmbilicalBundles => UmbilicalLengthKm > 0 ? 1 : 0;

        /// <summary>
        /// Gets the bundle diameter: the control tubes packed hexagonally (packing density
        /// pi / (2 * sqrt 3)), so the bundle area is the tube area over that density.
        /// </summary>
        public double UmbilicalBundlesDiameterIn
        {
            get
            {
                double tubeArea = _qPropTE[PropertyName.ControlTubeNumber].ToInt() * ControlTubeSizeIn * ControlTubeSizeIn +
                                  _qPropTE[PropertyName.ControlTubeNumber2].ToInt() * SecondaryControlTubeSizeIn * SecondaryControlTubeSizeIn;
                return System.Math.Sqrt(tubeArea / (System.Math.PI / (2 * System.Math.Sqrt(3))));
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
        /// Gets the flowlines the link has (those with at least one line).
        /// </summary>
        /// <summary>
        /// Clears the design pressure of every flowline of the link before it is worked out again.
        /// </summary>
        public void ResetFlowlineMaximumPressureForDesign()
        {
            foreach (SubseaFlowline flowline in AllFlowlines)
            {
                flowline.ResetMaximumPressureForDesign();
            }
        }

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
            GetFlowlines().Select(flowline => flowline.Diameter_in).DefaultIfEmpty(0d).Max();

        #endregion

        #region IQTechnicalEngine members

        void IQTechnicalEngine.Calculate()
        {
            InitialiseSubProject();

            // Water depths at both ends follow the nodes the link joins.
            if (InboundLinks.Count > 0 && !_qPropTE[PropertyName.WellEndWaterDepth].IsLocked)
            {
                _qPropTE[PropertyName.WellEndWaterDepth].Parse(Adapter.WellEndWaterDepthM(this), QUnitID.Length_Metres);
            }
            if (!IsStub && !_qPropTE[PropertyName.TiebackEndWaterDepth].IsLocked)
            {
                _qPropTE[PropertyName.TiebackEndWaterDepth].Parse(Adapter.TiebackEndWaterDepthM(this), QUnitID.Length_Metres);
            }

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
        }
    }
}
