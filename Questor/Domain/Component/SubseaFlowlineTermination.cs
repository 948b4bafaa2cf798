using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.Offshore;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The termination (riser, tie-in, shore approach ...) of one flowline of a link that ends at
    /// the tie-back manifold. It takes its pipe data from the associated flowline until the user
    /// locks a value, and its termination type from the manifold's default.
    /// </summary>
    public class SubseaFlowlineTermination : QFieldDevSubComponent, IQTechnicalEngine
    {
        /// <summary>
        /// Creates a termination; the owning collection assigns the adapter before each calculation.
        /// </summary>
        /// <param name="name">Name of the new component.</param>
        internal SubseaFlowlineTermination(string name) : base(name)
        {
            ComponentType = ComponentType.COMP_SUBSEA_FLOWLINE_TERMINATION;
            SubComponentSubType = (int)SpecificType.SubseaFlowlineTermination;
            InitCapexPropertiesFromAttributes(typeof(PropertyName));
        }

        /// <summary>
        /// Gets or sets the adapter naming the link and flowline this termination belongs to.
        /// </summary>
        internal SubseaFlowlineTerminationAdapter Adapter { get; set; }

        #region Properties

        /// <summary>
        /// Gets the id of the associated link (stored, so a rebuilt collection finds it again).
        /// </summary>
        public string AssociatedLinkGuid => _qPropTE[PropertyName.AssociatedLinkGuid].ToString();

        /// <summary>
        /// Gets the id of the associated flowline within its link.
        /// </summary>
        public string AssociatedFlowlineGuid => _qPropTE[PropertyName.AssociatedFlowlineGuid].ToString();

        /// <summary>
        /// Gets the alias of the associated link.
        /// </summary>
        public string AssociatedLinkAlias => _qPropTE[PropertyName.AssociatedLinkAlias].ToString();

        /// <summary>
        /// Gets the fluid type of the associated flowline.
        /// </summary>
        public FlowlineFluidType FluidType => (FlowlineFluidType)_qPropTE[PropertyName.FluidType].ToInt();

        /// <summary>
        /// Gets the order of the fluid type within a link (production first).
        /// </summary>
        public int FluidTypeSortOrderId => (int)FluidType;

        public TerminationTypeGeneral GeneralTerminationType =>
            (TerminationTypeGeneral)_qPropTE[PropertyName.GeneralTerminationType].ToInt();

        public TerminationTypeSpecific SpecificTerminationType =>
            (TerminationTypeSpecific)_qPropTE[PropertyName.SpecificTerminationType].ToInt();

        public Material RiserMaterial => (Material)_qPropTE[PropertyName.Material].ToInt();

        public double RiserDiameterInch => DiameterHandler.GetNominalSteelDiameterInches(_qPropTE[PropertyName.Diameter]);

        /// <summary>
        /// Gets the number of risers: one per flowline for riser terminations, none otherwise.
        /// </summary>
        public int NumberOfRisers =>
            GeneralTerminationType == TerminationTypeGeneral.Riser ? _qPropTE[PropertyName.NumberOfFlowlines].ToInt() : 0;

        /// <summary>
        /// Gets the number of distributed buoyancy modules of a steel lazy-wave riser termination.
        /// </summary>
        public int NumberOfBuoyancyModules => _qPropTE[PropertyName.SlwrNumberOfBuoyancyModules].ToInt();

        /// <summary>
        /// Gets the pressure at the end of the flowline: the manifold's tie-in point pressure for
        /// the fluid, 0 without an owner.
        /// </summary>
        public double EndPressureBara => Adapter?.TieInPointPressureBara(FluidType) ?? 0d;

        public double TotalGasFlowMMScfPerDay =>
            _qPropTE[PropertyName.TotalGasFlow].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);

        public double TotalHcLiquidFlowBblPerDay =>
            _qPropTE[PropertyName.TotalHCLiquidFlow].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);

        public double TotalWaterFlowBblPerDay =>
            _qPropTE[PropertyName.TotalWaterFlow].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);

        #endregion

        #region IQTechnicalEngine members

        void IQTechnicalEngine.Calculate()
        {
            if (Adapter == null)
            {
                return;
            }

            _qPropTE[PropertyName.AssociatedLinkGuid].Parse(Adapter.LinkId);
            _qPropTE[PropertyName.AssociatedFlowlineGuid].Parse(Adapter.FlowlineId);
            _qPropTE[PropertyName.AssociatedLinkAlias].Parse(Adapter.LinkAlias);

            // Termination type: the manifold's default until the user locks it; the general type
            // follows the specific one, and the pair is kept consistent.
            QValue specificType = _qPropTE[PropertyName.SpecificTerminationType];
            QValue generalType = _qPropTE[PropertyName.GeneralTerminationType];
            if (!specificType.IsLocked)
            {
                specificType.Parse((int)Adapter.DefaultTerminationSpecificType);
            }
            if (!generalType.IsLocked)
            {
                generalType.Parse((int)RiserTypes.CalculateDefaultTerminationTypeGeneral(SpecificTerminationType));
            }
            RiserTypes.CalculateAcceptabilityOfTerminationSpecificType(generalType, specificType);

            // A riser runs from the riser base to the surface.
            if (!_qPropTE[PropertyName.Length].IsLocked)
            {
                _qPropTE[PropertyName.Length].Parse(Adapter.RiserBaseWaterDepthM, QUnitID.Length_Metres);
            }

            SubseaFlowline flowline = Adapter.Flowline;
            if (flowline == null)
            {
                return;
            }

            _qPropTE[PropertyName.FluidType].Parse((int)flowline.FlowlineFluidType);
            _qPropTE[PropertyName.NumberOfFlowlines].Parse(flowline.NumberOfFlowlines);
            _qPropTE[PropertyName.TotalGasFlow].Parse(flowline.TotalGasFlow_MMscf_day, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
            _qPropTE[PropertyName.TotalHCLiquidFlow].Parse(flowline.TotalHCLiquidFlow_Mbbl_day * 1000.0, QUnitID.Liquid_volume_flow_Barrels_per_day);
            _qPropTE[PropertyName.TotalWaterFlow].Parse(flowline.TotalWaterFlow_Mbbl_day * 1000.0, QUnitID.Liquid_volume_flow_Barrels_per_day);

            // Pipe data follows the flowline unless the user has set it for the termination.
            QProperties flowlineProperties = flowline.Properties;
            foreach (string name in PropertyName.FromFlowline)
            {
                QValue value = _qPropTE[name];
                if (!value.IsLocked && flowlineProperties.ItemExists(name))
                {
                    value.Assign(flowlineProperties[name]);
                    value.IsLocked = false;
                }
            }
        }

        QProperties IQTechnicalEngine.Properties { get => _qPropTE; set => _qPropTE = value; }

        #endregion

        /// <summary>
        /// Property identifier constants.
        /// </summary>
        public static class PropertyName
        {
            [QValueDefinition(nameof(AssociatedLinkGuid), "Associated link", QValueType.Text)]
            public const string AssociatedLinkGuid = nameof(AssociatedLinkGuid);

            [QValueDefinition(nameof(AssociatedFlowlineGuid), "Associated flowline", QValueType.Text)]
            public const string AssociatedFlowlineGuid = nameof(AssociatedFlowlineGuid);

            [QValueDefinition(nameof(AssociatedLinkAlias), "Link", QValueType.Text)]
            public const string AssociatedLinkAlias = nameof(AssociatedLinkAlias);

            [QValueDefinition(nameof(FluidType), "Fluid type", typeof(FlowlineFluidType))]
            public const string FluidType = nameof(FluidType);

            [QValueDefinition(nameof(NumberOfFlowlines), "Number", QValueType.Integer)]
            public const string NumberOfFlowlines = nameof(NumberOfFlowlines);

            [QValueDefinition(nameof(GeneralTerminationType), "Termination type", typeof(TerminationTypeGeneral))]
            public const string GeneralTerminationType = nameof(GeneralTerminationType);

            [QValueDefinition(nameof(SpecificTerminationType), "Sub-type", typeof(TerminationTypeSpecific))]
            public const string SpecificTerminationType = nameof(SpecificTerminationType);

            [QValueDefinition(nameof(Material), "Material", typeof(Material))]
            public const string Material = nameof(Material);

            [QValueDefinition(nameof(Length), "Length", QValueType.Real, QUnitCategoryID.LengthMedium)]
            public const string Length = nameof(Length);

            [QValueDefinition(nameof(Diameter), "Diameter", QValueType.Real, QUnitCategoryID.PipelineDiameter)]
            public const string Diameter = nameof(Diameter);

            [QValueDefinition(nameof(StandardOD), "Outside diameter", QValueType.Real, QUnitCategoryID.PipelineDiameter)]
            public const string StandardOD = nameof(StandardOD);

            [QValueDefinition(nameof(WallThickness), "Wall thickness", QValueType.Real, QUnitCategoryID.PipelineWalls)]
            [QValueValidatorFlowTermWallThick]
            public const string WallThickness = nameof(WallThickness);

            [QValueDefinition(nameof(CorrosionAllowance), "Corrosion allowance", QValueType.Real, QUnitCategoryID.PipelineWalls)]
            [QValueValidatorFlowTermCorrAllow]
            public const string CorrosionAllowance = nameof(CorrosionAllowance);

            [QValueDefinition(nameof(SlwrNumberOfBuoyancyModules), "Distributed buoyancy modules", QValueType.Integer)]
            public const string SlwrNumberOfBuoyancyModules = nameof(SlwrNumberOfBuoyancyModules);

            [QValueDefinition(nameof(CladdingThickness), "Cladding thickness", QValueType.Real, QUnitCategoryID.PipelineWalls)]
            public const string CladdingThickness = nameof(CladdingThickness);

            [QValueDefinition(nameof(CathodicProtection), "Cathodic protection", QValueType.Boolean)]
            public const string CathodicProtection = nameof(CathodicProtection);

            [QValueDefinition(nameof(CoatingYN), "Coating", QValueType.Boolean)]
            public const string CoatingYN = nameof(CoatingYN);

            [QValueDefinition(nameof(InsulationSpecificType), "Insulation", typeof(InsulationSpecificType))]
            public const string InsulationSpecificType = nameof(InsulationSpecificType);

            [QValueDefinition(nameof(TotalGasFlow), "Total gas flow", QValueType.Real, QUnitCategoryID.GasStandardFlow)]
            public const string TotalGasFlow = nameof(TotalGasFlow);

            [QValueDefinition(nameof(TotalHCLiquidFlow), "Total hydrocarbon liquid flow", QValueType.Real, QUnitCategoryID.LiquidVolumeFlow)]
            public const string TotalHCLiquidFlow = nameof(TotalHCLiquidFlow);

            [QValueDefinition(nameof(TotalWaterFlow), "Total water flow", QValueType.Real, QUnitCategoryID.LiquidVolumeFlow)]
            public const string TotalWaterFlow = nameof(TotalWaterFlow);

            /// <summary>
            /// The pipe data taken over from the associated flowline.
            /// </summary>
            internal static readonly string[] FromFlowline =
            {
                Material, Diameter, StandardOD, WallThickness, CorrosionAllowance, CladdingThickness,
                CathodicProtection, CoatingYN, InsulationSpecificType
            };
        }
    }
}
