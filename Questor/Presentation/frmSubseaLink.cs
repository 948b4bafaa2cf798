/*
 * Declares a Windows Forms dialog for editing one subsea link sub-component that sits under a
 * parent subsea component. It holds a domain component field and a QProperties field for each of
 * six flowline kinds (production, water injection, gas injection, gas lift, test service and
 * chemical injection), plus one QProperties field for the link itself. It also declares the
 * designer controls that show and edit those values, grouped per flowline kind across sizing,
 * coating and insulation, well-end termination and tie-back termination tabs. The constructor
 * passes both components to frmQValueSubComponentBase and stores them in _parentComponent and
 * _subComponent. It then calls InitializeComponent and then Init, in that order.
 */
using System.Windows.Forms;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.Presentation.QValueControls;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.CoreUI;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace RalnoTo.Questor.Presentation
{
    public partial class frmSubseaLink : frmQValueSubComponentBase
    {
        // FIELDS
        private RalnoTo.Questor.Domain.Component.QFieldDevComponent _ProductionFlowline;
        /// <summary>
        /// Together with _ProductionFlowline above, these are the six per-flowline domain
        /// components. The constructor does not assign any of them, so each keeps the C# default of
        /// null until other code of the class sets it.
        /// </summary>
        private RalnoTo.Questor.Domain.Component.QFieldDevComponent _WaterInjectionFlowline;
        private RalnoTo.Questor.Domain.Component.QFieldDevComponent _GasInjectionFlowline;
        private RalnoTo.Questor.Domain.Component.QFieldDevComponent _GasLiftFlowline;
        private RalnoTo.Questor.Domain.Component.QFieldDevComponent _TestServiceFlowline;
        private RalnoTo.Questor.Domain.Component.QFieldDevComponent _ChemicalInjectionFlowline;

        /// <summary>
        /// Built with the significant-figures precision type and a count of 3. As a field
        /// initializer it runs before the base constructor, so it is already set while
        /// frmQValueSubComponentBase is being constructed.
        /// </summary>
        private Precision _prc3SF = new Precision(QPrecisionType.SignificantFigures, 3);

        /// <summary>
        /// Seven QProperties references: one for the link itself and one for each of the six
        /// flowline kinds, in the same order as the component fields above. None is set by the
        /// constructor, so all start as null.
        /// </summary>
        private QProperties _SubseaLinkProperties;
        private QProperties _ProductionFlowlineProperties;
        private QProperties _WaterInjectionFlowlineProperties;
        private QProperties _GasInjectionFlowlineProperties;
        private QProperties _GasLiftFlowlineProperties;
        private QProperties _TestServiceFlowlineProperties;
        private QProperties _ChemicalInjectionFlowlineProperties;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The general group holds the link's length value, labelled by lblLength.
        /// </summary>
        private System.Windows.Forms.GroupBox gbGeneral;
        private QValueTextBox qvaltxtLength;
        /// <summary>
        /// The totals group shows three production totals: hydrocarbon liquid, water and gas flow.
        /// Each has its own label.
        /// </summary>
        private System.Windows.Forms.GroupBox gbTotalProductionFlowrates;
        private QValueTextBox qvaltxtTotalProductionHCLiquidFlow;
        private QValueTextBox qvaltxtTotalProductionWaterFlow;
        private QValueTextBox qvaltxtTotalProductionGasFlow;
        private System.Windows.Forms.Label lblProdOilFlow;
        private System.Windows.Forms.Label lblProdGasFlow;
        private System.Windows.Forms.Label lblProdWaterFlow;
        /// <summary>
        /// The flowline tab control has four declared pages: pipeline sizing, coating and
        /// insulation, well-end termination and tie-back termination.
        /// </summary>
        private System.Windows.Forms.TabControl tabFlowlines;
        private System.Windows.Forms.TabPage tabPipelineSizing;
        /// <summary>
        /// These row labels are shared by the per-flowline sizing groups. Each group carries one
        /// control for each labelled quantity.
        /// </summary>
        private System.Windows.Forms.Label lblCladdingThickness;
        private System.Windows.Forms.Label lblWaterFlow;
        private System.Windows.Forms.Label lblCorrosionAllowance;
        private System.Windows.Forms.Label lblFluidTemperature;
        private System.Windows.Forms.Label lblPressureOut;
        private System.Windows.Forms.Label lblPressureIn;
        private System.Windows.Forms.Label lblDiam;
        private System.Windows.Forms.Label lblBuckleArrestors;
        private System.Windows.Forms.Label lblLiquidFlow;
        private System.Windows.Forms.Label lblWallThickness;
        private System.Windows.Forms.Label lblGasFlow;
        /// <summary>
        /// Production sizing controls sit in their own QValueContainer. There are eleven in all:
        /// cladding thickness, fluid temperature, a pressure-locked radio button, pressure in and
        /// out, corrosion allowance, buckle arrestors, wall thickness, and hydrocarbon liquid, gas
        /// and water flow. The gas injection, water injection, gas lift and test service sizing
        /// groups declared further down each repeat these same eleven controls.
        /// </summary>
        private System.Windows.Forms.GroupBox gbProductionSizingTab;
        private QValueContainer qvalcntProductionSizingTab;
        private QValueTextBox qvaltxtProductionCladdingThickness;
        private QValueTextBox qvaltxtProductionFluidTemperature;
        private QValueRadioButton qvalradProductionPressureLocked;
        private QValueTextBox qvaltxtProductionPressureIn;
        private QValueTextBox qvaltxtProductionCorrosionAllowance;
        private QValueTextBox qvaltxtProductionPressureOut;
        private QValueCheckBox qvalchkProductionBuckleArrestors;
        private QValueTextBox qvaltxtProductionHCLiquidFlow;
        private QValueTextBox qvaltxtProductionWallThickness;
        private QValueTextBox qvaltxtProductionGasFlow;
        private QValueTextBox qvaltxtProductionWaterFlow;
        /// <summary>
        /// The coating and insulation page uses the same five controls per flowline kind:
        /// insulation U-value and material combo boxes, and cathodic protection, coating and weight
        /// coat check boxes.
        /// </summary>
        private System.Windows.Forms.TabPage tabCoatingInsulation;
        private System.Windows.Forms.Label lblInsulationUValue;
        private System.Windows.Forms.Label lblInsulationMaterial;
        private System.Windows.Forms.Label lblWeightCoat;
        private System.Windows.Forms.Label lblCoating;
        private System.Windows.Forms.Label lblCathodicProtection;
        private System.Windows.Forms.GroupBox gbProductionCoatingAndInsulation;
        private QValueComboBox qvalcboProductionInsulationUValue;
        private QValueComboBox qvalcboProductionInsulationMaterial;
        private QValueCheckBox qvalchkProductionCathodicProtection;
        private QValueCheckBox qvalchkProductionCoating;
        private QValueCheckBox qvalchkProductionWeightCoat;
        private QValueContainer qvalcntProductionCoatingAndInsulationTab;
        private System.Windows.Forms.Label lblMaterial;
        private System.Windows.Forms.Label lblNum;
        /// <summary>
        /// The production group holds the number of production lines and the line material. The gas
        /// injection, water injection, gas lift and test service groups pair a line count and a
        /// material in the same way.
        /// </summary>
        private System.Windows.Forms.GroupBox gbProduction;
        private QValueContainer qvalcntProduction;
        private QValueTextBox qvaltxtNumberOfProductionLines;
        private QValueComboBox qvalcboProductionMaterial;
        /// <summary>
        /// Chemical injection declares only a container and a material combo box here. Its diameter
        /// combo box and has-line check box are declared further down. No sizing, coating,
        /// termination or line-count controls are declared for it.
        /// </summary>
        private System.Windows.Forms.GroupBox gbChemicalInjection;
        private QValueContainer qvalcntChemicalInjection;
        private QValueComboBox qvalcboChemicalInjectionMaterial;
        private System.Windows.Forms.GroupBox gbGI;
        private System.Windows.Forms.GroupBox gbWI;
        private QValueContainer qvalcntWaterInjection;
        private QValueContainer qValueContainer1;
        private System.Windows.Forms.GroupBox gbGasInjectionCoatingAndInsulation;
        private QValueContainer qvalcntGasInjectionCoatingAndInsulationTab;
        private System.Windows.Forms.GroupBox gbWaterInjectionCoatingAndInsulation;
        private QValueContainer qvalcntWaterInjectionCoatingAndInsulationTab;
        private QValueContainer qvalcntGasInjection;
        private QValueComboBox qvalcboGasInjectionInsulationUValue;
        private QValueComboBox qvalcboGasInjectionInsulationMaterial;
        private QValueCheckBox qvalchkGasInjectionCathodicProtection;
        private QValueCheckBox qvalchkGasInjectionCoating;
        private QValueCheckBox qvalchkGasInjectionWeightCoat;
        private QValueComboBox qvalcboWaterInjectionInsulationUValue;
        private QValueComboBox qvalcboWaterInjectionInsulationMaterial;
        private QValueCheckBox qvalchkWaterInjectionCathodicProtection;
        private QValueCheckBox qvalchkWaterInjectionCoating;
        private QValueCheckBox qvalchkWaterInjectionWeightCoat;
        private QValueComboBox qvalcboGasInjectionMaterial;
        private QValueTextBox qvaltxtNumberOfGasInjectionLines;
        private QValueComboBox qvalcboWaterInjectionMaterial;
        private QValueTextBox qvaltxtNumberOfWaterInjectionLines;
        /// <summary>
        /// These are the gas injection sizing controls, the same eleven as the production sizing
        /// group. They include flow boxes for hydrocarbon liquid, gas and water even though the
        /// line carries injected gas.
        /// </summary>
        private System.Windows.Forms.GroupBox gbGISizingTab;
        private QValueContainer qvalcntGasInjectionSizingTab;
        private QValueTextBox qvaltxtGasInjectionCladdingThickness;
        private QValueTextBox qvaltxtGasInjectionWaterFlow;
        private QValueTextBox qvaltxtGasInjectionFluidTemperature;
        private QValueRadioButton qvalradGasInjectionPressureLocked;
        private QValueTextBox qvaltxtGasInjectionPressureIn;
        private QValueTextBox qvaltxtGasInjectionPressureOut;
        private QValueTextBox qvaltxtGasInjectionCorrosionAllowance;
        private QValueCheckBox qvalchkGasInjectionBuckleArrestors;
        private QValueTextBox qvaltxtGasInjectionHCLiquidFlow;
        private QValueTextBox qvaltxtGasInjectionWallThickness;
        private QValueTextBox qvaltxtGasInjectionGasFlow;
        /// <summary>
        /// These are the water injection sizing controls, the same eleven as the production sizing
        /// group, in their own container.
        /// </summary>
        private System.Windows.Forms.GroupBox gbWISizingTab;
        private QValueContainer qvalcntWaterInjectionSizingTab;
        private QValueTextBox qvaltxtWaterInjectionCladdingThickness;
        private QValueTextBox qvaltxtWaterInjectionWaterFlow;
        private QValueTextBox qvaltxtWaterInjectionFluidTemperature;
        private QValueRadioButton qvalradWaterInjectionPressureLocked;
        private QValueTextBox qvaltxtWaterInjectionPressureIn;
        private QValueTextBox qvaltxtWaterInjectionPressureOut;
        private QValueTextBox qvaltxtWaterInjectionCorrosionAllowance;
        private QValueCheckBox qvalchkWaterInjectionBuckleArrestors;
        private QValueTextBox qvaltxtWaterInjectionHCLiquidFlow;
        private QValueTextBox qvaltxtWaterInjectionWallThickness;
        private QValueTextBox qvaltxtWaterInjectionGasFlow;
        /// <summary>
        /// Gas lift and test service each have a has-line check box, and chemical injection gets
        /// one further down. Production, gas injection and water injection have no such check box
        /// among these fields.
        /// </summary>
        private QValueCheckBox qvalchkHasGasLiftLine;
        private QValueCheckBox qvalchkHasTestServiceLine;
        /// <summary>
        /// Gas lift and test service sizing groups follow, each in its own container with the same
        /// eleven controls as production.
        /// </summary>
        private System.Windows.Forms.GroupBox gbGasLiftSizingTab;
        private QValueContainer qvalcntGasLiftSizingTab;
        private QValueTextBox qvaltxtGasLiftCladdingThickness;
        private QValueTextBox qvaltxtGasLiftWaterFlow;
        private QValueTextBox qvaltxtGasLiftFluidTemperature;
        private QValueRadioButton qvalradGasLiftPressureLocked;
        private QValueTextBox qvaltxtGasLiftPressureIn;
        private QValueTextBox qvaltxtGasLiftPressureOut;
        private QValueCheckBox qvalchkGasLiftBuckleArrestors;
        private QValueTextBox qvaltxtGasLiftHCLiquidFlow;
        private QValueTextBox qvaltxtGasLiftGasFlow;
        private QValueTextBox qvaltxtGasLiftWallThickness;
        private QValueTextBox qvaltxtGasLiftCorrosionAllowance;
        private System.Windows.Forms.GroupBox gbTestServiceSizingTab;
        private QValueContainer qvalcntTestServiceSizingTab;
        private QValueTextBox qvaltxtTestServiceCladdingThickness;
        private QValueTextBox qvaltxtTestServiceFluidTemperature;
        private QValueRadioButton qvalradTestServicePressureLocked;
        private QValueTextBox qvaltxtTestServicePressureIn;
        private QValueTextBox qvaltxtTestServicePressureOut;
        private QValueTextBox qvaltxtTestServiceCorrosionAllowance;
        private QValueCheckBox qvalchkTestServiceBuckleArrestors;
        private QValueTextBox qvaltxtTestServiceWallThickness;
        private QValueTextBox qvaltxtTestServiceHCLiquidFlow;
        private QValueTextBox qvaltxtTestServiceGasFlow;
        private QValueTextBox qvaltxtTestServiceWaterFlow;
        /// <summary>
        /// Coating and insulation groups for gas lift and test service repeat the five-control
        /// pattern used for production and the injection lines.
        /// </summary>
        private System.Windows.Forms.GroupBox gbGasLiftCoatingAndInsulation;
        private QValueContainer qvalcntGasLiftCoatingAndInsulationTab;
        private QValueComboBox qvalcboGasLiftInsulationUValue;
        private QValueComboBox qvalcboGasLiftInsulationMaterial;
        private QValueCheckBox qvalchkGasLiftCathodicProtection;
        private QValueCheckBox qvalchkGasLiftCoating;
        private QValueCheckBox qvalchkGasLiftWeightCoat;
        private System.Windows.Forms.GroupBox gbTestServiceCoatingAndInsulation;
        private QValueContainer qvalcntTestServiceCoatingAndInsulationTab;
        private QValueComboBox qvalcboTestServiceInsulationUValue;
        private QValueComboBox qvalcboTestServiceInsulationMaterial;
        private QValueCheckBox qvalchkTestServiceCathodicProtection;
        private QValueCheckBox qvalchkTestServiceCoating;
        private QValueCheckBox qvalchkTestServiceWeightCoat;
        private System.Windows.Forms.GroupBox gbTestService;
        private QValueContainer qvalcntTestService;
        private QValueComboBox qvalcboTestServiceMaterial;
        private QValueTextBox qvaltxtNumberOfTestServiceLines;
        private System.Windows.Forms.GroupBox gbGasLift;
        private QValueContainer qvalcntGasLift;
        private QValueComboBox qvalcboGasLiftMaterial;
        private QValueTextBox qvaltxtNumberOfGasLiftLines;
        private QValueCheckBox qvalchkHasChemicalInjectionLine;
        /// <summary>
        /// The well-end termination page is labelled by the six labels below (PLET required, jumper
        /// type, trawler protection, design pressure, soil conditions, valves). Its per-flowline
        /// groups are declared further down.
        /// </summary>
        private System.Windows.Forms.TabPage tabWellEndTermination;
        private System.Windows.Forms.Label lblJumperType;
        private System.Windows.Forms.Label lblTrawlerProtection;
        private System.Windows.Forms.Label lblDesignPressure;
        private System.Windows.Forms.Label lblSoilConditions;
        private System.Windows.Forms.Label lblValves;
        private System.Windows.Forms.Label lblPletRequired;
        /// <summary>
        /// The tie-back termination page has its own copies of the same six labels, with a trailing
        /// 2 in their names. Each of its five groups pairs a container, a termination item text box
        /// and a SubseaFlowlinePletControl.
        /// </summary>
        private System.Windows.Forms.TabPage tabTieBackTermination;
        private System.Windows.Forms.Label lblPletRequired2;
        private System.Windows.Forms.Label lblJumperType2;
        private System.Windows.Forms.Label lblTrawlerProtection2;
        private System.Windows.Forms.Label lblDesignPressure2;
        private System.Windows.Forms.Label lblSoilConditions2;
        private System.Windows.Forms.Label lblValves2;
        /// <summary>
        /// Production is first of the five tie-back termination groups. Gas injection, water
        /// injection, gas lift and test service follow, and chemical injection has none.
        /// </summary>
        private System.Windows.Forms.GroupBox gbProductionTieBackTermination;
        private QValueContainer qvalcntProductionTieBackEndTerminationTab;
        private QValueTextBox qvaltxtProductionTieBackTerminationItem;
        private SubseaFlowlinePletControl pletProductionTieBackEndTermination;
        private System.Windows.Forms.Label lblTerminationType2;
        private System.Windows.Forms.GroupBox gbGasInjectionTieBackTermination;
        private System.Windows.Forms.GroupBox gbWaterInjectionTieBackTermination;
        private System.Windows.Forms.GroupBox gbGasLiftTieBackTermination;
        private System.Windows.Forms.GroupBox gbTestServiceTieBackTermination;
        private QValueContainer qvalcntGasLiftTieBackEndTerminationTab;
        private QValueTextBox qvaltxtGasLiftTieBackTerminationItem;
        private SubseaFlowlinePletControl pletGasLiftTieBackEndTermination;
        private QValueContainer qvalcntTestServiceTieBackEndTerminationTab;
        private QValueTextBox qvaltxtTestServiceTieBackTerminationItem;
        private SubseaFlowlinePletControl pletTestServiceTieBackEndTermination;
        private QValueContainer qvalcntGasInjectionTieBackEndTerminationTab;
        private QValueTextBox qvaltxtGasInjectionTieBackTerminationItem;
        private SubseaFlowlinePletControl pletGasInjectionTieBackEndTermination;
        private QValueContainer qvalcntWaterInjectionTieBackEndTerminationTab;
        private QValueTextBox qvaltxtWaterInjectionTieBackTerminationItem;
        private SubseaFlowlinePletControl pletWaterInjectionTieBackEndTermination;
        /// <summary>
        /// The well-end termination groups mirror the tie-back set. There is one group for each of
        /// production, gas lift, test service, gas injection and water injection, each with a
        /// container, an item text box and a SubseaFlowlinePletControl.
        /// </summary>
        private System.Windows.Forms.Label lblTerminationType;
        private System.Windows.Forms.GroupBox gbProductionWellEndTermination;
        private QValueContainer qvalcntProductionWellEndTerminationTab;
        private QValueTextBox qvaltxtProductionWellEndTerminationItem;
        private SubseaFlowlinePletControl pletProductionWellEndTermination;
        private System.Windows.Forms.GroupBox gbGasLiftWellEndTermination;
        private QValueContainer qvalcntGasLiftWellEndTerminationTab;
        private QValueTextBox qvaltxtGasLiftWellEndTerminationItem;
        private SubseaFlowlinePletControl pletGasLiftWellEndTermination;
        private System.Windows.Forms.GroupBox gbTestServiceWellEndTermination;
        private QValueContainer qvalcntTestServiceWellEndTerminationTab;
        private QValueTextBox qvaltxtTestServiceWellEndTerminationItem;
        private SubseaFlowlinePletControl pletTestServiceWellEndTermination;
        private System.Windows.Forms.GroupBox gbGasInjectionWellEndTermination;
        private QValueContainer qvalcntGasInjectionWellEndTerminationTab;
        private QValueTextBox qvaltxtGasInjectionWellEndTerminationItem;
        private SubseaFlowlinePletControl pletGasInjectionWellEndTermination;
        private System.Windows.Forms.GroupBox gbWaterInjectionWellEndTermination;
        private QValueContainer qvalcntWaterInjectionWellEndTerminationTab;
        private QValueTextBox qvaltxtWaterInjectionWellEndTerminationItem;
        private SubseaFlowlinePletControl pletWaterInjectionWellEndTermination;
        /// <summary>
        /// There are six DiameterQValueComboBox fields, one per flowline kind. This is the only
        /// sizing-type control that chemical injection also has.
        /// </summary>
        private DiameterQValueComboBox qvalcboChemicalInjectionDiameter;
        private DiameterQValueComboBox qvalcboProductionDiameter;
        private DiameterQValueComboBox qvalcboWaterInjectionDiameter;
        private DiameterQValueComboBox qvalcboGasInjectionDiameter;
        private DiameterQValueComboBox qvalcboTestServiceDiameter;
        private DiameterQValueComboBox qvalcboGasLiftDiameter;
        /// <summary>
        /// The maximum-pressure-for-design boxes cover five flowline kinds: production, gas lift,
        /// test service, gas injection and water injection, with none for chemical injection.
        /// </summary>
        private System.Windows.Forms.Label lblMaximumPressureForDesign;
        private QValueTextBox qvaltxtProductionMaxPressureForDesign;
        private QValueTextBox qvaltxtGasLiftMaxPressureForDesign;
        private QValueTextBox qvaltxtTestServiceMaxPressureForDesign;
        private QValueTextBox qvaltxtGasInjectionMaxPressureForDesign;
        private QValueTextBox qvaltxtWaterInjectionMaxPressureForDesign;
        /// <summary>
        /// The injection totals group shows total gas injection flow and total water injection
        /// flow, each with its own label. It complements the production totals group above.
        /// </summary>
        private System.Windows.Forms.GroupBox gbTotalInjFlowrates;
        private QValueTextBox qvaltxtTotalGasInjectionFlow;
        private System.Windows.Forms.Label lblGasInjFlow;
        private QValueTextBox qvaltxtTotalWaterInjectionFlow;
        private System.Windows.Forms.Label lblWaterInjFlow;
        /// <summary>
        /// The tie-back end and well-end groups each hold a water depth box and an alias box. Their
        /// labels are declared just below.
        /// </summary>
        private System.Windows.Forms.GroupBox gbTieBackEnd;
        private QValueTextBox qvaltxtTiebackEndWaterDepth;
        private System.Windows.Forms.GroupBox gbWellEnd;
        private QValueTextBox qvaltxtWellEndWaterDepth;
        private System.Windows.Forms.Label lblLength;
        private QValueTextBox qvaltxtTiebackEndAlias;
        private QValueTextBox qvaltxtWellEndAlias;
        private System.Windows.Forms.Label lblTieBackEndWaterDepth;
        private System.Windows.Forms.Label lblTieBackEndName;
        private System.Windows.Forms.Label lblWellEndWaterDepth;
        private System.Windows.Forms.Label lblWellEndName;
        /// <summary>
        /// One inlet temperature box is declared for each of the same five flowline kinds that have
        /// a maximum design pressure.
        /// </summary>
        private System.Windows.Forms.Label lblInletTemperature;
        private QValueTextBox qvaltxtGasLiftInletTemperature;
        private QValueTextBox qvaltxtTestServiceInletTemperature;
        private QValueTextBox qvaltxtGasInjectionInletTemperature;
        private QValueTextBox qvaltxtWaterInjectionInletTemperature;
        private QValueTextBox qvaltxtProductionInletTemperature;
        /// <summary>
        /// This SubComponentButton is named for umbilical properties.
        /// </summary>
        private SubComponentButton cmpcmdUmbilicalProperties;
        /// <summary>
        /// Electrical heating controls are declared only for test service and production. Each has
        /// a target temperature box, a selection check box, and operation and technology combo
        /// boxes, with four labels shared between them.
        /// </summary>
        private System.Windows.Forms.Label lblElectricalHeatingTargetTemperature;
        private System.Windows.Forms.Label lblElectricalHeatingOperation;
        private System.Windows.Forms.Label lblElectricalHeatingTechnology;
        private QValueTextBox qvaltxtTestServiceElectricalHeatingTargetTemperature;
        private QValueCheckBox qvalchkTestServiceElectricalHeatingSelection;
        private QValueComboBox qvalcboTestServiceElectricalHeatingOperation;
        private QValueComboBox qvalcboTestServiceElectricalHeatingTechnology;
        private System.Windows.Forms.Label lblElectricalHeatingSelection;
        private QValueTextBox qvaltxtProductionElectricalHeatingTargetTemperature;
        private QValueCheckBox qvalchkProductionElectricalHeatingSelection;
        private QValueComboBox qvalcboProductionElectricalHeatingOperation;
        private QValueComboBox qvalcboProductionElectricalHeatingTechnology;
        /// <summary>
        /// The umbilical connections group holds a single check box.
        /// </summary>
        private System.Windows.Forms.GroupBox gbUmbConnections;
        private QValueCheckBox qvalchkUmbConnections;
        /// <summary>
        /// The flowline lay vessel group holds a single combo box.
        /// </summary>
        private System.Windows.Forms.GroupBox gbFlowlineLayVessel;
        private QValueComboBox qvalcboLayVessel;

        /// <summary>
        /// The sub-component comes first and its parent second, and the base constructor receives
        /// them in that same order. Swapping the arguments at a call site would still compile,
        /// because QFieldDevSubComponent and QFieldDevComponent are separate parameters, but it
        /// would hand the wrong objects to the base.
        /// </summary>
        public frmSubseaLink(
            RalnoTo.Questor.Domain.Component.QFieldDevSubComponent SubseaLinkComponent,
            RalnoTo.Questor.Domain.Component.QFieldDevComponent SubseaComponent)
            : base(SubseaLinkComponent, SubseaComponent)
        {
            // These references are set here, before InitializeComponent and Init. That way both
            // are already populated when those two calls run.
            _parentComponent = SubseaComponent;
            _subComponent = SubseaLinkComponent;

            // Init is called only after InitializeComponent. Whatever InitializeComponent sets up
            // already exists when Init runs, so reversing these two calls would let Init see unset
            // control fields.
            InitializeComponent();

            Init();
        }
    }
}
