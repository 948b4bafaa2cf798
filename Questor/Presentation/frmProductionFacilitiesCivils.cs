/*
 * Shows the civils area figures for one production-facility component in read-only text boxes,
 * grouped by facility section. The constructor builds the controls, casts the sub-component to
 * ProductionFacilityCivils and hands it to the Civils property. That setter stores the object both
 * as the component and as the technical engine, then calls InitializeQValueControls. That method
 * reads each area from the engine's property collection by string key and assigns it to its box.
 * _Civils and _CivilsTE are the shared state: the binding method reads both and only the setter
 * writes the engine field, so the setter must run before any binding.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;
namespace RalnoTo.Questor.Presentation
{
    /// <summary>
    /// This is a read-only view of the civils ground areas. Every text box has TabStop off and only
    /// receives a QValue from the engine's properties. The boxes are grouped by facility section,
    /// and the site totals sit in grpMisc.
    /// </summary>
    public class frmProductionFacilitiesCivils : frmQValueSubComponentBase
    {
        /// <summary>
        /// Component being shown. The constructor's cast and the Civils setter write it, and the
        /// binding method passes it to ComponentForSynchronisation.
        /// </summary>
        private ProductionFacilityCivils _Civils;
        /// <summary>
        /// Source of every bound value through its Properties collection. After the setter runs it
        /// refers to the same object as _Civils, and before that it is null.
        /// </summary>
        private IQTechnicalEngine _CivilsTE;

        /// <summary>
        /// Holds the four site-total boxes. Unlike the section groups, the designer gives it no
        /// caption text.
        /// </summary>
        private FixedGroupBox grpMisc;
        private QValueControls.QValueTextBox qvaltxtTotalFoundationArea;
        private QValueControls.QValueTextBox qvaltxtTotalPlotArea;
        private QValueControls.QValueTextBox qvaltxtBuildings;
        private QValueControls.QValueTextBox qvaltxtVehicularAccess;
        /// <summary>
        /// Manifolding group, declared as a plain GroupBox like grpProductLoading, while the other
        /// section groups are FixedGroupBox.
        /// </summary>
        private GroupBox groupBox3;
        private QValueControls.QValueTextBox qvaltxtFlowlineManifolding;
        private FixedGroupBox grpOilProcessing;
        private QValueControls.QValueTextBox qvaltxtDehydrationTank;
        private QValueControls.QValueTextBox qvaltxtCooling;
        private QValueControls.QValueTextBox qvaltxtHeating;
        private QValueControls.QValueTextBox qvaltxtDesalting;
        private QValueControls.QValueTextBox qvaltxtDehydration;
        private QValueControls.QValueTextBox qvaltxtSeparationStab;
        private FixedGroupBox grpExportPumping;
        private QValueControls.QValueTextBox qvaltxtWaterPumps;
        private QValueControls.QValueTextBox qvaltxtOilAndWaterPumps;
        private QValueControls.QValueTextBox qvaltxtOilPumps;
        private QValueControls.QValueTextBox qvaltxtNGLPumps;
        private QValueControls.QValueTextBox qvaltxtLPGPumps;
        private QValueControls.QValueTextBox qvaltxtGasolinePumps;
        private FixedGroupBox grpGasProcessing;
        private QValueControls.QValueTextBox qvaltxtGasDehydration;
        private QValueControls.QValueTextBox qvaltxtCoolingGas;
        private QValueControls.QValueTextBox qvaltxtLPGProduction;
        private QValueControls.QValueTextBox qvaltxtNGLProduction;
        private QValueControls.QValueTextBox qvaltxtDewpointControl;
        private QValueControls.QValueTextBox qvaltxtAcidGasRemoval;
        /// <summary>
        /// The group captioned Others, with ten boxes: gas compression, water injection, custom
        /// equipment, produced water, utilities and five power entries. It is the largest section.
        /// </summary>
        private FixedGroupBox groupBox1;
        private QValueControls.QValueTextBox qvaltxtWaterInjection;
        private QValueControls.QValueTextBox qvaltxtProducedWater;
        private QValueControls.QValueTextBox qvaltxtPowerGeneration;
        private QValueControls.QValueTextBox qvaltxtPowerDistribution;
        private QValueControls.QValueTextBox qvaltxtGasCompression;
        private QValueControls.QValueTextBox qvaltxtUtilities;
        private FixedGroupBox grpMetering;
        private QValueControls.QValueTextBox qvaltxtWaterMetering;
        private QValueControls.QValueTextBox qvaltxtOilAndWaterMetering;
        private QValueControls.QValueTextBox qvaltxtOilMetering;
        private QValueControls.QValueTextBox qvaltxtNGLMetering;
        private QValueControls.QValueTextBox qvaltxtLPGMetering;
        private QValueControls.QValueTextBox qvaltxtGasolineMetering;
        private QValueControls.QValueTextBox qvaltxtGasMetering;
        private FixedGroupBox grpStorage;
        private QValueControls.QValueTextBox qvaltxtPressurisedStorage;
        private QValueControls.QValueTextBox qvaltxtAtmospheric;
        private QValueControls.QValueTextBox qvaltxtCustomEquipment;
        private System.Windows.Forms.GroupBox grpProductLoading;
        private QValueControls.QValueTextBox qvaltxtProdLoadingRoad;
        private QValueControls.QValueTextBox qvaltxtMercuryRemoval;
        private QValueControls.QValueTextBox qvaltxtPowerUps;
        private QValueControls.QValueTextBox qvaltxtPowerWhru;
        private QValueControls.QValueTextBox qvaltxtPowerOtsg;
        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and the null check in
        /// Dispose skips it.
        /// </summary>
        private Container components = null;

        /// <summary>
        /// Both arguments reach the base form first. qvalcntMain, pnlButtons, cmdOK and cmdCancel,
        /// which InitializeComponent adjusts, are inherited from it, so they must already exist
        /// when that runs.
        /// </summary>
        public frmProductionFacilitiesCivils(QFieldDevSubComponent subComponent, QFieldDevComponent parentComponent)
            : base(subComponent, parentComponent)
        {
            // Creates every box before any binding. InitializeQValueControls assigns to these
            // fields and would hit null references if it ran first.
            InitializeComponent();
            // The cast throws InvalidCastException if the sub-component passed in is not a
            // ProductionFacilityCivils.
            _Civils = (ProductionFacilityCivils)subComponent;
            // This must run before InitializeQValueControls, because the Civils setter is the only
            // place that sets _CivilsTE, which that method reads its properties from. With a null
            // subComponent the setter skips the binding, and the call below then throws a
            // NullReferenceException on _CivilsTE.
            this.Civils = _Civils;
            // When subComponent is not null, the setter above has already bound the controls once,
            // so this binds them again to the same properties.
            InitializeQValueControls();
        }

        /// <summary>
        /// The designer container is disposed only on an explicit dispose, not from the finalizer.
        /// The base form then releases the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Runs last so the base form releases its own resources after this form's container.
            base.Dispose(disposing);
        }

        /// <summary>
        /// This binds each text box to one engine property by name. It runs again whenever Civils
        /// is assigned a non-null value, so it has to stay safe to repeat; it only overwrites
        /// QValue.
        /// </summary>
        private void InitializeQValueControls()
        {
            // Each string key must match a property name the engine exposes exactly. The names are
            // not uniform (the two power keys end in "TotalCivilsArea"), so copy them as they
            // stand rather than deriving them from the control names.
            Core.QProperties props = _CivilsTE.Properties;
            // This is set before any control gets its value, so the base form has the component in
            // place before the controls are bound.
            ComponentForSynchronisation = _Civils;

            // The order of these assignments has no effect on layout, because positions come from
            // InitializeComponent. Adding an area takes a field, a designer entry and one line
            // here.
            qvaltxtFlowlineManifolding.QValue = props["FlowlineManifoldingArea"];
            qvaltxtDehydration.QValue = props["DehydrationArea"];
            qvaltxtCooling.QValue = props["CoolingArea"];
            qvaltxtHeating.QValue = props["HeatingArea"];
            qvaltxtSeparationStab.QValue = props["SeparationStabArea"];
            qvaltxtDesalting.QValue = props["DesaltingArea"];
            qvaltxtDehydrationTank.QValue = props["DehydrationTankArea"];
            qvaltxtCoolingGas.QValue = props["CoolingGasArea"];
            // Mercury removal is shown in the gas processing group. Its key follows the common
            // pattern of the control suffix plus Area.
            qvaltxtMercuryRemoval.QValue = props["MercuryRemovalArea"];
            qvaltxtDewpointControl.QValue = props["DewpointControlArea"];
            qvaltxtAcidGasRemoval.QValue = props["AcidGasRemovalArea"];
            qvaltxtGasDehydration.QValue = props["GasDehydrationArea"];
            qvaltxtLPGProduction.QValue = props["LPGProductionArea"];
            qvaltxtNGLProduction.QValue = props["NGLProductionArea"];
            qvaltxtAtmospheric.QValue = props["AtmosphericArea"];
            qvaltxtPressurisedStorage.QValue = props["PressurisedStorageArea"];
            qvaltxtGasolineMetering.QValue = props["GasolineMeteringArea"];
            qvaltxtLPGMetering.QValue = props["LPGMeteringArea"];
            qvaltxtNGLMetering.QValue = props["NGLMeteringArea"];
            qvaltxtOilMetering.QValue = props["OilMeteringArea"];
            qvaltxtOilAndWaterMetering.QValue = props["OilAndWaterMeteringArea"];
            qvaltxtWaterMetering.QValue = props["WaterMeteringArea"];
            qvaltxtGasMetering.QValue = props["GasMeteringArea"];
            // Road loading uses ProductLoadingAreaRoad, with Area in the middle rather than at the
            // end as in most keys.
            qvaltxtProdLoadingRoad.QValue = props["ProductLoadingAreaRoad"];
            qvaltxtGasolinePumps.QValue = props["GasolinePumpsArea"];
            qvaltxtLPGPumps.QValue = props["LPGPumpsArea"];
            qvaltxtNGLPumps.QValue = props["NGLPumpsArea"];
            qvaltxtOilPumps.QValue = props["OilPumpsArea"];
            qvaltxtOilAndWaterPumps.QValue = props["OilAndWaterPumpsArea"];
            qvaltxtWaterPumps.QValue = props["WaterPumpsArea"];
            qvaltxtGasCompression.QValue = props["GasCompressionArea"];
            qvaltxtProducedWater.QValue = props["ProducedWaterArea"];
            qvaltxtWaterInjection.QValue = props["WaterInjectionArea"];
            qvaltxtCustomEquipment.QValue = props["CustomEquipmentArea"];
            qvaltxtUtilities.QValue = props["UtilitiesArea"];
            qvaltxtPowerDistribution.QValue = props["PowerDistributionArea"];
            qvaltxtPowerGeneration.QValue = props["PowerGenerationArea"];
            // The UPS key reads PowerUpsSystemArea, adding System, which the control name lacks.
            qvaltxtPowerUps.QValue = props["PowerUpsSystemArea"];
            qvaltxtPowerWhru.QValue = props["PowerWhruTotalCivilsArea"];
            qvaltxtPowerOtsg.QValue = props["PowerOtsgTotalCivilsArea"];
            // The four site-total boxes set their Precision to ABSOLUTE with 0 in the designer.
            // The section boxes keep the control's default precision.
            qvaltxtTotalFoundationArea.QValue = props["TotalFoundationArea"];
            qvaltxtBuildings.QValue = props["BuildingsArea"];
            qvaltxtVehicularAccess.QValue = props["VehicularAccessArea"];
            // Bound last among the totals. In grpMisc it is drawn lowest at y 101, below
            // foundations at 20, vehicular access at 47 and buildings at 74.
            qvaltxtTotalPlotArea.QValue = props["TotalPlotArea"];
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            qvaltxtPowerDistribution = new QValueControls.QValueTextBox();
            grpMisc = new FixedGroupBox();
            qvaltxtTotalFoundationArea = new QValueControls.QValueTextBox();
            qvaltxtTotalPlotArea = new QValueControls.QValueTextBox();
            qvaltxtBuildings = new QValueControls.QValueTextBox();
            qvaltxtVehicularAccess = new QValueControls.QValueTextBox();
            groupBox3 = new System.Windows.Forms.GroupBox();
            qvaltxtFlowlineManifolding = new QValueControls.QValueTextBox();
            grpOilProcessing = new FixedGroupBox();
            qvaltxtDehydrationTank = new QValueControls.QValueTextBox();
            qvaltxtCooling = new QValueControls.QValueTextBox();
            qvaltxtHeating = new QValueControls.QValueTextBox();
            qvaltxtDesalting = new QValueControls.QValueTextBox();
            qvaltxtDehydration = new QValueControls.QValueTextBox();
            qvaltxtSeparationStab = new QValueControls.QValueTextBox();
            grpExportPumping = new FixedGroupBox();
            qvaltxtWaterPumps = new QValueControls.QValueTextBox();
            qvaltxtOilAndWaterPumps = new QValueControls.QValueTextBox();
            qvaltxtOilPumps = new QValueControls.QValueTextBox();
            qvaltxtNGLPumps = new QValueControls.QValueTextBox();
            qvaltxtLPGPumps = new QValueControls.QValueTextBox();
            qvaltxtGasolinePumps = new QValueControls.QValueTextBox();
            grpGasProcessing = new FixedGroupBox();
            qvaltxtGasDehydration = new QValueControls.QValueTextBox();
            qvaltxtMercuryRemoval = new QValueControls.QValueTextBox();
            qvaltxtCoolingGas = new QValueControls.QValueTextBox();
            qvaltxtLPGProduction = new QValueControls.QValueTextBox();
            qvaltxtNGLProduction = new QValueControls.QValueTextBox();
            qvaltxtDewpointControl = new QValueControls.QValueTextBox();
            qvaltxtAcidGasRemoval = new QValueControls.QValueTextBox();
            groupBox1 = new FixedGroupBox();
            qvaltxtPowerWhru = new QValueControls.QValueTextBox();
            qvaltxtPowerOtsg = new QValueControls.QValueTextBox();
            qvaltxtPowerUps = new QValueControls.QValueTextBox();
            qvaltxtCustomEquipment = new QValueControls.QValueTextBox();
            qvaltxtWaterInjection = new QValueControls.QValueTextBox();
            qvaltxtProducedWater = new QValueControls.QValueTextBox();
            qvaltxtPowerGeneration = new QValueControls.QValueTextBox();
            qvaltxtGasCompression = new QValueControls.QValueTextBox();
            qvaltxtUtilities = new QValueControls.QValueTextBox();
            grpMetering = new FixedGroupBox();
            qvaltxtWaterMetering = new QValueControls.QValueTextBox();
            qvaltxtOilAndWaterMetering = new QValueControls.QValueTextBox();
            qvaltxtOilMetering = new QValueControls.QValueTextBox();
            qvaltxtNGLMetering = new QValueControls.QValueTextBox();
            qvaltxtLPGMetering = new QValueControls.QValueTextBox();
            qvaltxtGasolineMetering = new QValueControls.QValueTextBox();
            qvaltxtGasMetering = new QValueControls.QValueTextBox();
            grpStorage = new FixedGroupBox();
            qvaltxtPressurisedStorage = new QValueControls.QValueTextBox();
            qvaltxtAtmospheric = new QValueControls.QValueTextBox();
            grpProductLoading = new System.Windows.Forms.GroupBox();
            qvaltxtProdLoadingRoad = new QValueControls.QValueTextBox();
            qvalcntMain.SuspendLayout();
            pnlButtons.SuspendLayout();
            grpMisc.SuspendLayout();
            groupBox3.SuspendLayout();
            grpOilProcessing.SuspendLayout();
            grpExportPumping.SuspendLayout();
            grpGasProcessing.SuspendLayout();
            groupBox1.SuspendLayout();
            grpMetering.SuspendLayout();
            grpStorage.SuspendLayout();
            grpProductLoading.SuspendLayout();
            SuspendLayout();
            // 
            // qvalcntMain
            // 
            qvalcntMain.Controls.Add(grpProductLoading);
            qvalcntMain.Controls.Add(grpMisc);
            qvalcntMain.Controls.Add(groupBox3);
            qvalcntMain.Controls.Add(grpOilProcessing);
            qvalcntMain.Controls.Add(grpExportPumping);
            qvalcntMain.Controls.Add(grpGasProcessing);
            qvalcntMain.Controls.Add(groupBox1);
            qvalcntMain.Controls.Add(grpMetering);
            qvalcntMain.Controls.Add(grpStorage);
            qvalcntMain.Size = new System.Drawing.Size(929, 553);
            // 
            // pnlButtons
            // 
            pnlButtons.Location = new System.Drawing.Point(0, 553);
            pnlButtons.Size = new System.Drawing.Size(929, 37);
            pnlButtons.TabIndex = 1;
            // 
            // cmdOK
            // 
            cmdOK.Location = new System.Drawing.Point(5460, 7);
            // 
            // cmdCancel
            // 
            cmdCancel.Location = new System.Drawing.Point(5540, 7);
            // 
            // qvaltxtPowerDistribution
            // 
            qvaltxtPowerDistribution.Caption = "Power distribution";
            qvaltxtPowerDistribution.Location = new System.Drawing.Point(12, 184);
            qvaltxtPowerDistribution.Margin1 = 175;
            qvaltxtPowerDistribution.Margin2 = 250;
            qvaltxtPowerDistribution.Name = "qvaltxtPowerDistribution";
            qvaltxtPowerDistribution.Size = new System.Drawing.Size(280, 24);
            qvaltxtPowerDistribution.TabIndex = 6;
            qvaltxtPowerDistribution.TabStop = false;
            // 
            // grpMisc
            // 
            grpMisc.Controls.Add(qvaltxtTotalFoundationArea);
            grpMisc.Controls.Add(qvaltxtTotalPlotArea);
            grpMisc.Controls.Add(qvaltxtBuildings);
            grpMisc.Controls.Add(qvaltxtVehicularAccess);
            grpMisc.FlatStyle = System.Windows.Forms.FlatStyle.System;
            grpMisc.Location = new System.Drawing.Point(619, 324);
            grpMisc.Name = "grpMisc";
            grpMisc.Size = new System.Drawing.Size(300, 133);
            grpMisc.TabIndex = 8;
            grpMisc.TabStop = false;
            // 
            // qvaltxtTotalFoundationArea
            // 
            qvaltxtTotalFoundationArea.Caption = "Total foundations area";
            qvaltxtTotalFoundationArea.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            qvaltxtTotalFoundationArea.Location = new System.Drawing.Point(12, 20);
            qvaltxtTotalFoundationArea.Margin1 = 175;
            qvaltxtTotalFoundationArea.Margin2 = 250;
            qvaltxtTotalFoundationArea.Name = "qvaltxtTotalFoundationArea";
            qvaltxtTotalFoundationArea.Precision = new QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
            qvaltxtTotalFoundationArea.Size = new System.Drawing.Size(280, 24);
            qvaltxtTotalFoundationArea.TabIndex = 0;
            qvaltxtTotalFoundationArea.TabStop = false;
            // 
            // qvaltxtTotalPlotArea
            // 
            qvaltxtTotalPlotArea.Caption = "Total plot area";
            qvaltxtTotalPlotArea.Location = new System.Drawing.Point(12, 101);
            qvaltxtTotalPlotArea.Margin1 = 175;
            qvaltxtTotalPlotArea.Margin2 = 250;
            qvaltxtTotalPlotArea.Name = "qvaltxtTotalPlotArea";
            qvaltxtTotalPlotArea.Precision = new QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
            qvaltxtTotalPlotArea.Size = new System.Drawing.Size(280, 24);
            qvaltxtTotalPlotArea.TabIndex = 3;
            qvaltxtTotalPlotArea.TabStop = false;
            // 
            // qvaltxtBuildings
            // 
            qvaltxtBuildings.Caption = "Buildings";
            qvaltxtBuildings.Location = new System.Drawing.Point(12, 74);
            qvaltxtBuildings.Margin1 = 175;
            qvaltxtBuildings.Margin2 = 250;
            qvaltxtBuildings.Name = "qvaltxtBuildings";
            qvaltxtBuildings.Precision = new QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
            qvaltxtBuildings.Size = new System.Drawing.Size(280, 24);
            qvaltxtBuildings.TabIndex = 2;
            qvaltxtBuildings.TabStop = false;
            // 
            // qvaltxtVehicularAccess
            // 
            qvaltxtVehicularAccess.Caption = "Vehicular access";
            qvaltxtVehicularAccess.Location = new System.Drawing.Point(12, 47);
            qvaltxtVehicularAccess.Margin1 = 175;
            qvaltxtVehicularAccess.Margin2 = 250;
            qvaltxtVehicularAccess.Name = "qvaltxtVehicularAccess";
            qvaltxtVehicularAccess.Precision = new QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 0);
            qvaltxtVehicularAccess.Size = new System.Drawing.Size(280, 24);
            qvaltxtVehicularAccess.TabIndex = 1;
            qvaltxtVehicularAccess.TabStop = false;
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(qvaltxtFlowlineManifolding);
            groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            groupBox3.Location = new System.Drawing.Point(7, 3);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new System.Drawing.Size(300, 55);
            groupBox3.TabIndex = 0;
            groupBox3.TabStop = false;
            groupBox3.Text = "Manifolding";
            // 
            // qvaltxtFlowlineManifolding
            // 
            qvaltxtFlowlineManifolding.Caption = "Manifolding";
            qvaltxtFlowlineManifolding.Location = new System.Drawing.Point(12, 20);
            qvaltxtFlowlineManifolding.Margin1 = 175;
            qvaltxtFlowlineManifolding.Margin2 = 250;
            qvaltxtFlowlineManifolding.Name = "qvaltxtFlowlineManifolding";
            qvaltxtFlowlineManifolding.Size = new System.Drawing.Size(280, 24);
            qvaltxtFlowlineManifolding.TabIndex = 1;
            qvaltxtFlowlineManifolding.TabStop = false;
            // 
            // grpOilProcessing
            // 
            grpOilProcessing.Controls.Add(qvaltxtDehydrationTank);
            grpOilProcessing.Controls.Add(qvaltxtCooling);
            grpOilProcessing.Controls.Add(qvaltxtHeating);
            grpOilProcessing.Controls.Add(qvaltxtDesalting);
            grpOilProcessing.Controls.Add(qvaltxtDehydration);
            grpOilProcessing.Controls.Add(qvaltxtSeparationStab);
            grpOilProcessing.FlatStyle = System.Windows.Forms.FlatStyle.System;
            grpOilProcessing.Location = new System.Drawing.Point(7, 77);
            grpOilProcessing.Name = "grpOilProcessing";
            grpOilProcessing.Size = new System.Drawing.Size(300, 187);
            grpOilProcessing.TabIndex = 1;
            grpOilProcessing.TabStop = false;
            grpOilProcessing.Text = "Oil processing";
            // 
            // qvaltxtDehydrationTank
            // 
            qvaltxtDehydrationTank.Caption = "Dehydration tankage";
            qvaltxtDehydrationTank.Location = new System.Drawing.Point(12, 128);
            qvaltxtDehydrationTank.Margin1 = 175;
            qvaltxtDehydrationTank.Margin2 = 250;
            qvaltxtDehydrationTank.Name = "qvaltxtDehydrationTank";
            qvaltxtDehydrationTank.Size = new System.Drawing.Size(280, 24);
            qvaltxtDehydrationTank.TabIndex = 4;
            qvaltxtDehydrationTank.TabStop = false;
            // 
            // qvaltxtCooling
            // 
            qvaltxtCooling.Caption = "Cooling";
            qvaltxtCooling.Location = new System.Drawing.Point(12, 74);
            qvaltxtCooling.Margin1 = 175;
            qvaltxtCooling.Margin2 = 250;
            qvaltxtCooling.Name = "qvaltxtCooling";
            qvaltxtCooling.Size = new System.Drawing.Size(280, 24);
            qvaltxtCooling.TabIndex = 2;
            qvaltxtCooling.TabStop = false;
            // 
            // qvaltxtHeating
            // 
            qvaltxtHeating.Caption = "Heating";
            qvaltxtHeating.Location = new System.Drawing.Point(12, 47);
            qvaltxtHeating.Margin1 = 175;
            qvaltxtHeating.Margin2 = 250;
            qvaltxtHeating.Name = "qvaltxtHeating";
            qvaltxtHeating.Size = new System.Drawing.Size(280, 24);
            qvaltxtHeating.TabIndex = 1;
            qvaltxtHeating.TabStop = false;
            // 
            // qvaltxtDesalting
            // 
            qvaltxtDesalting.Caption = "Desalting";
            qvaltxtDesalting.Location = new System.Drawing.Point(12, 155);
            qvaltxtDesalting.Margin1 = 175;
            qvaltxtDesalting.Margin2 = 250;
            qvaltxtDesalting.Name = "qvaltxtDesalting";
            qvaltxtDesalting.Size = new System.Drawing.Size(280, 24);
            qvaltxtDesalting.TabIndex = 5;
            qvaltxtDesalting.TabStop = false;
            // 
            // qvaltxtDehydration
            // 
            qvaltxtDehydration.Caption = "Dehydration (vessels, pumps...)";
            qvaltxtDehydration.Location = new System.Drawing.Point(12, 101);
            qvaltxtDehydration.Margin1 = 175;
            qvaltxtDehydration.Margin2 = 250;
            qvaltxtDehydration.Name = "qvaltxtDehydration";
            qvaltxtDehydration.Size = new System.Drawing.Size(280, 24);
            qvaltxtDehydration.TabIndex = 3;
            qvaltxtDehydration.TabStop = false;
            // 
            // qvaltxtSeparationStab
            // 
            qvaltxtSeparationStab.Caption = "Separation / stabilisation";
            qvaltxtSeparationStab.Location = new System.Drawing.Point(12, 20);
            qvaltxtSeparationStab.Margin1 = 175;
            qvaltxtSeparationStab.Margin2 = 250;
            qvaltxtSeparationStab.Name = "qvaltxtSeparationStab";
            qvaltxtSeparationStab.Size = new System.Drawing.Size(280, 24);
            qvaltxtSeparationStab.TabIndex = 0;
            qvaltxtSeparationStab.TabStop = false;
            // 
            // grpExportPumping
            // 
            grpExportPumping.Controls.Add(qvaltxtWaterPumps);
            grpExportPumping.Controls.Add(qvaltxtOilAndWaterPumps);
            grpExportPumping.Controls.Add(qvaltxtOilPumps);
            grpExportPumping.Controls.Add(qvaltxtNGLPumps);
            grpExportPumping.Controls.Add(qvaltxtLPGPumps);
            grpExportPumping.Controls.Add(qvaltxtGasolinePumps);
            grpExportPumping.FlatStyle = System.Windows.Forms.FlatStyle.System;
            grpExportPumping.Location = new System.Drawing.Point(313, 3);
            grpExportPumping.Name = "grpExportPumping";
            grpExportPumping.Size = new System.Drawing.Size(300, 187);
            grpExportPumping.TabIndex = 3;
            grpExportPumping.TabStop = false;
            grpExportPumping.Text = "Export pumping";
            // 
            // qvaltxtWaterPumps
            // 
            qvaltxtWaterPumps.Caption = "Water";
            qvaltxtWaterPumps.Location = new System.Drawing.Point(12, 155);
            qvaltxtWaterPumps.Margin1 = 175;
            qvaltxtWaterPumps.Margin2 = 250;
            qvaltxtWaterPumps.Name = "qvaltxtWaterPumps";
            qvaltxtWaterPumps.Size = new System.Drawing.Size(280, 24);
            qvaltxtWaterPumps.TabIndex = 5;
            qvaltxtWaterPumps.TabStop = false;
            // 
            // qvaltxtOilAndWaterPumps
            // 
            qvaltxtOilAndWaterPumps.Caption = "Oil and water";
            qvaltxtOilAndWaterPumps.Location = new System.Drawing.Point(12, 47);
            qvaltxtOilAndWaterPumps.Margin1 = 175;
            qvaltxtOilAndWaterPumps.Margin2 = 250;
            qvaltxtOilAndWaterPumps.Name = "qvaltxtOilAndWaterPumps";
            qvaltxtOilAndWaterPumps.Size = new System.Drawing.Size(280, 24);
            qvaltxtOilAndWaterPumps.TabIndex = 1;
            qvaltxtOilAndWaterPumps.TabStop = false;
            // 
            // qvaltxtOilPumps
            // 
            qvaltxtOilPumps.Caption = "Oil";
            qvaltxtOilPumps.Location = new System.Drawing.Point(12, 20);
            qvaltxtOilPumps.Margin1 = 175;
            qvaltxtOilPumps.Margin2 = 250;
            qvaltxtOilPumps.Name = "qvaltxtOilPumps";
            qvaltxtOilPumps.Size = new System.Drawing.Size(280, 24);
            qvaltxtOilPumps.TabIndex = 0;
            qvaltxtOilPumps.TabStop = false;
            // 
            // qvaltxtNGLPumps
            // 
            qvaltxtNGLPumps.Caption = "NGL";
            qvaltxtNGLPumps.Location = new System.Drawing.Point(12, 74);
            qvaltxtNGLPumps.Margin1 = 175;
            qvaltxtNGLPumps.Margin2 = 250;
            qvaltxtNGLPumps.Name = "qvaltxtNGLPumps";
            qvaltxtNGLPumps.Size = new System.Drawing.Size(280, 24);
            qvaltxtNGLPumps.TabIndex = 2;
            qvaltxtNGLPumps.TabStop = false;
            // 
            // qvaltxtLPGPumps
            // 
            qvaltxtLPGPumps.Caption = "LPG";
            qvaltxtLPGPumps.Location = new System.Drawing.Point(12, 101);
            qvaltxtLPGPumps.Margin1 = 175;
            qvaltxtLPGPumps.Margin2 = 250;
            qvaltxtLPGPumps.Name = "qvaltxtLPGPumps";
            qvaltxtLPGPumps.Size = new System.Drawing.Size(280, 24);
            qvaltxtLPGPumps.TabIndex = 3;
            qvaltxtLPGPumps.TabStop = false;
            // 
            // qvaltxtGasolinePumps
            // 
            qvaltxtGasolinePumps.Caption = "Gasoline";
            qvaltxtGasolinePumps.Location = new System.Drawing.Point(12, 128);
            qvaltxtGasolinePumps.Margin1 = 175;
            qvaltxtGasolinePumps.Margin2 = 250;
            qvaltxtGasolinePumps.Name = "qvaltxtGasolinePumps";
            qvaltxtGasolinePumps.Size = new System.Drawing.Size(280, 24);
            qvaltxtGasolinePumps.TabIndex = 4;
            qvaltxtGasolinePumps.TabStop = false;
            // 
            // grpGasProcessing
            // 
            grpGasProcessing.Controls.Add(qvaltxtGasDehydration);
            grpGasProcessing.Controls.Add(qvaltxtMercuryRemoval);
            grpGasProcessing.Controls.Add(qvaltxtCoolingGas);
            grpGasProcessing.Controls.Add(qvaltxtLPGProduction);
            grpGasProcessing.Controls.Add(qvaltxtNGLProduction);
            grpGasProcessing.Controls.Add(qvaltxtDewpointControl);
            grpGasProcessing.Controls.Add(qvaltxtAcidGasRemoval);
            grpGasProcessing.FlatStyle = System.Windows.Forms.FlatStyle.System;
            grpGasProcessing.Location = new System.Drawing.Point(7, 284);
            grpGasProcessing.Name = "grpGasProcessing";
            grpGasProcessing.Size = new System.Drawing.Size(300, 220);
            grpGasProcessing.TabIndex = 2;
            grpGasProcessing.TabStop = false;
            grpGasProcessing.Text = "Gas processing";
            // 
            // qvaltxtGasDehydration
            // 
            qvaltxtGasDehydration.Caption = "Gas dehydration";
            qvaltxtGasDehydration.Location = new System.Drawing.Point(12, 72);
            qvaltxtGasDehydration.Margin1 = 175;
            qvaltxtGasDehydration.Margin2 = 250;
            qvaltxtGasDehydration.Name = "qvaltxtGasDehydration";
            qvaltxtGasDehydration.Size = new System.Drawing.Size(280, 24);
            qvaltxtGasDehydration.TabIndex = 2;
            qvaltxtGasDehydration.TabStop = false;
            // 
            // qvaltxtMercuryRemoval
            // 
            qvaltxtMercuryRemoval.Caption = "Mercury removal";
            qvaltxtMercuryRemoval.Location = new System.Drawing.Point(12, 46);
            qvaltxtMercuryRemoval.Margin1 = 175;
            qvaltxtMercuryRemoval.Margin2 = 250;
            qvaltxtMercuryRemoval.Name = "qvaltxtMercuryRemoval";
            qvaltxtMercuryRemoval.Size = new System.Drawing.Size(280, 24);
            qvaltxtMercuryRemoval.TabIndex = 1;
            qvaltxtMercuryRemoval.TabStop = false;
            // 
            // qvaltxtCoolingGas
            // 
            qvaltxtCoolingGas.Caption = "Cooling";
            qvaltxtCoolingGas.Location = new System.Drawing.Point(12, 20);
            qvaltxtCoolingGas.Margin1 = 175;
            qvaltxtCoolingGas.Margin2 = 250;
            qvaltxtCoolingGas.Name = "qvaltxtCoolingGas";
            qvaltxtCoolingGas.Size = new System.Drawing.Size(280, 24);
            qvaltxtCoolingGas.TabIndex = 0;
            qvaltxtCoolingGas.TabStop = false;
            // 
            // qvaltxtLPGProduction
            // 
            qvaltxtLPGProduction.Caption = "LPG production / fractionation";
            qvaltxtLPGProduction.Location = new System.Drawing.Point(12, 180);
            qvaltxtLPGProduction.Margin1 = 175;
            qvaltxtLPGProduction.Margin2 = 250;
            qvaltxtLPGProduction.Name = "qvaltxtLPGProduction";
            qvaltxtLPGProduction.Size = new System.Drawing.Size(280, 24);
            qvaltxtLPGProduction.TabIndex = 6;
            qvaltxtLPGProduction.TabStop = false;
            // 
            // qvaltxtNGLProduction
            // 
            qvaltxtNGLProduction.Caption = "NGL production / fractionation";
            qvaltxtNGLProduction.Location = new System.Drawing.Point(12, 153);
            qvaltxtNGLProduction.Margin1 = 175;
            qvaltxtNGLProduction.Margin2 = 250;
            qvaltxtNGLProduction.Name = "qvaltxtNGLProduction";
            qvaltxtNGLProduction.Size = new System.Drawing.Size(280, 24);
            qvaltxtNGLProduction.TabIndex = 5;
            qvaltxtNGLProduction.TabStop = false;
            // 
            // qvaltxtDewpointControl
            // 
            qvaltxtDewpointControl.Caption = "Dewpoint control / NGL recovery";
            qvaltxtDewpointControl.Location = new System.Drawing.Point(12, 126);
            qvaltxtDewpointControl.Margin1 = 175;
            qvaltxtDewpointControl.Margin2 = 250;
            qvaltxtDewpointControl.Name = "qvaltxtDewpointControl";
            qvaltxtDewpointControl.Size = new System.Drawing.Size(280, 24);
            qvaltxtDewpointControl.TabIndex = 4;
            qvaltxtDewpointControl.TabStop = false;
            // 
            // qvaltxtAcidGasRemoval
            // 
            qvaltxtAcidGasRemoval.Caption = "Acid gas removal";
            qvaltxtAcidGasRemoval.Location = new System.Drawing.Point(12, 99);
            qvaltxtAcidGasRemoval.Margin1 = 175;
            qvaltxtAcidGasRemoval.Margin2 = 250;
            qvaltxtAcidGasRemoval.Name = "qvaltxtAcidGasRemoval";
            qvaltxtAcidGasRemoval.Size = new System.Drawing.Size(280, 24);
            qvaltxtAcidGasRemoval.TabIndex = 3;
            qvaltxtAcidGasRemoval.TabStop = false;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(qvaltxtPowerOtsg);
            groupBox1.Controls.Add(qvaltxtPowerWhru);
            groupBox1.Controls.Add(qvaltxtPowerUps);
            groupBox1.Controls.Add(qvaltxtCustomEquipment);
            groupBox1.Controls.Add(qvaltxtWaterInjection);
            groupBox1.Controls.Add(qvaltxtProducedWater);
            groupBox1.Controls.Add(qvaltxtPowerGeneration);
            groupBox1.Controls.Add(qvaltxtPowerDistribution);
            groupBox1.Controls.Add(qvaltxtGasCompression);
            groupBox1.Controls.Add(qvaltxtUtilities);
            groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            groupBox1.Location = new System.Drawing.Point(619, 3);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(300, 305);
            groupBox1.TabIndex = 7;
            groupBox1.TabStop = false;
            groupBox1.Text = "Others";
            // 
            // qvaltxtPowerOtsg
            // 
            qvaltxtPowerOtsg.Caption = "Once through steam generation";
            qvaltxtPowerOtsg.Location = new System.Drawing.Point(12, 267);
            qvaltxtPowerOtsg.Margin1 = 175;
            qvaltxtPowerOtsg.Margin2 = 250;
            qvaltxtPowerOtsg.Name = "qvaltxtPowerOtsg";
            qvaltxtPowerOtsg.Size = new System.Drawing.Size(280, 24);
            qvaltxtPowerOtsg.TabIndex = 9;
            qvaltxtPowerOtsg.TabStop = false;
            // 
            // qvaltxtPowerWhru
            // 
            qvaltxtPowerWhru.Caption = "Waste heat recovery";
            qvaltxtPowerWhru.Location = new System.Drawing.Point(12, 238);
            qvaltxtPowerWhru.Margin1 = 175;
            qvaltxtPowerWhru.Margin2 = 250;
            qvaltxtPowerWhru.Name = "qvaltxtPowerWhru";
            qvaltxtPowerWhru.Size = new System.Drawing.Size(280, 24);
            qvaltxtPowerWhru.TabIndex = 8;
            qvaltxtPowerWhru.TabStop = false;
            // 
            // qvaltxtPowerUps
            // 
            qvaltxtPowerUps.Caption = "UPS system";
            qvaltxtPowerUps.Location = new System.Drawing.Point(12, 211);
            qvaltxtPowerUps.Margin1 = 175;
            qvaltxtPowerUps.Margin2 = 250;
            qvaltxtPowerUps.Name = "qvaltxtPowerUps";
            qvaltxtPowerUps.Size = new System.Drawing.Size(280, 24);
            qvaltxtPowerUps.TabIndex = 7;
            qvaltxtPowerUps.TabStop = false;
            // 
            // qvaltxtCustomEquipment
            // 
            qvaltxtCustomEquipment.Caption = "Custom equipment";
            qvaltxtCustomEquipment.Location = new System.Drawing.Point(12, 74);
            qvaltxtCustomEquipment.Margin1 = 175;
            qvaltxtCustomEquipment.Margin2 = 250;
            qvaltxtCustomEquipment.Name = "qvaltxtCustomEquipment";
            qvaltxtCustomEquipment.Size = new System.Drawing.Size(280, 24);
            qvaltxtCustomEquipment.TabIndex = 2;
            qvaltxtCustomEquipment.TabStop = false;
            // 
            // qvaltxtWaterInjection
            // 
            qvaltxtWaterInjection.Caption = "Water injection";
            qvaltxtWaterInjection.Location = new System.Drawing.Point(12, 47);
            qvaltxtWaterInjection.Margin1 = 175;
            qvaltxtWaterInjection.Margin2 = 250;
            qvaltxtWaterInjection.Name = "qvaltxtWaterInjection";
            qvaltxtWaterInjection.Size = new System.Drawing.Size(280, 24);
            qvaltxtWaterInjection.TabIndex = 1;
            qvaltxtWaterInjection.TabStop = false;
            // 
            // qvaltxtProducedWater
            // 
            qvaltxtProducedWater.Caption = "Produced water treatment and disposal";
            qvaltxtProducedWater.Location = new System.Drawing.Point(12, 101);
            qvaltxtProducedWater.Margin1 = 175;
            qvaltxtProducedWater.Margin2 = 250;
            qvaltxtProducedWater.Name = "qvaltxtProducedWater";
            qvaltxtProducedWater.Size = new System.Drawing.Size(280, 28);
            qvaltxtProducedWater.TabIndex = 3;
            qvaltxtProducedWater.TabStop = false;
            // 
            // qvaltxtPowerGeneration
            // 
            qvaltxtPowerGeneration.Caption = "Power generation";
            qvaltxtPowerGeneration.Location = new System.Drawing.Point(12, 157);
            qvaltxtPowerGeneration.Margin1 = 175;
            qvaltxtPowerGeneration.Margin2 = 250;
            qvaltxtPowerGeneration.Name = "qvaltxtPowerGeneration";
            qvaltxtPowerGeneration.Size = new System.Drawing.Size(280, 24);
            qvaltxtPowerGeneration.TabIndex = 5;
            qvaltxtPowerGeneration.TabStop = false;
            // 
            // qvaltxtGasCompression
            // 
            qvaltxtGasCompression.Caption = "Gas compression";
            qvaltxtGasCompression.Location = new System.Drawing.Point(12, 20);
            qvaltxtGasCompression.Margin1 = 175;
            qvaltxtGasCompression.Margin2 = 250;
            qvaltxtGasCompression.Name = "qvaltxtGasCompression";
            qvaltxtGasCompression.Size = new System.Drawing.Size(280, 24);
            qvaltxtGasCompression.TabIndex = 0;
            qvaltxtGasCompression.TabStop = false;
            // 
            // qvaltxtUtilities
            // 
            qvaltxtUtilities.Caption = "Utilties";
            qvaltxtUtilities.Location = new System.Drawing.Point(12, 130);
            qvaltxtUtilities.Margin1 = 175;
            qvaltxtUtilities.Margin2 = 250;
            qvaltxtUtilities.Name = "qvaltxtUtilities";
            qvaltxtUtilities.Size = new System.Drawing.Size(280, 24);
            qvaltxtUtilities.TabIndex = 4;
            qvaltxtUtilities.TabStop = false;
            // 
            // grpMetering
            // 
            grpMetering.Controls.Add(qvaltxtWaterMetering);
            grpMetering.Controls.Add(qvaltxtOilAndWaterMetering);
            grpMetering.Controls.Add(qvaltxtOilMetering);
            grpMetering.Controls.Add(qvaltxtNGLMetering);
            grpMetering.Controls.Add(qvaltxtLPGMetering);
            grpMetering.Controls.Add(qvaltxtGasolineMetering);
            grpMetering.Controls.Add(qvaltxtGasMetering);
            grpMetering.FlatStyle = System.Windows.Forms.FlatStyle.System;
            grpMetering.Location = new System.Drawing.Point(313, 196);
            grpMetering.Name = "grpMetering";
            grpMetering.Size = new System.Drawing.Size(300, 211);
            grpMetering.TabIndex = 4;
            grpMetering.TabStop = false;
            grpMetering.Text = "Metering";
            // 
            // qvaltxtWaterMetering
            // 
            qvaltxtWaterMetering.Caption = "Water";
            qvaltxtWaterMetering.Location = new System.Drawing.Point(12, 155);
            qvaltxtWaterMetering.Margin1 = 175;
            qvaltxtWaterMetering.Margin2 = 250;
            qvaltxtWaterMetering.Name = "qvaltxtWaterMetering";
            qvaltxtWaterMetering.Size = new System.Drawing.Size(280, 24);
            qvaltxtWaterMetering.TabIndex = 5;
            qvaltxtWaterMetering.TabStop = false;
            // 
            // qvaltxtOilAndWaterMetering
            // 
            qvaltxtOilAndWaterMetering.Caption = "Oil and water";
            qvaltxtOilAndWaterMetering.Location = new System.Drawing.Point(12, 47);
            qvaltxtOilAndWaterMetering.Margin1 = 175;
            qvaltxtOilAndWaterMetering.Margin2 = 250;
            qvaltxtOilAndWaterMetering.Name = "qvaltxtOilAndWaterMetering";
            qvaltxtOilAndWaterMetering.Size = new System.Drawing.Size(280, 24);
            qvaltxtOilAndWaterMetering.TabIndex = 1;
            qvaltxtOilAndWaterMetering.TabStop = false;
            // 
            // qvaltxtOilMetering
            // 
            qvaltxtOilMetering.Caption = "Oil";
            qvaltxtOilMetering.Location = new System.Drawing.Point(12, 20);
            qvaltxtOilMetering.Margin1 = 175;
            qvaltxtOilMetering.Margin2 = 250;
            qvaltxtOilMetering.Name = "qvaltxtOilMetering";
            qvaltxtOilMetering.Size = new System.Drawing.Size(280, 24);
            qvaltxtOilMetering.TabIndex = 0;
            qvaltxtOilMetering.TabStop = false;
            // 
            // qvaltxtNGLMetering
            // 
            qvaltxtNGLMetering.Caption = "NGL";
            qvaltxtNGLMetering.Location = new System.Drawing.Point(12, 74);
            qvaltxtNGLMetering.Margin1 = 175;
            qvaltxtNGLMetering.Margin2 = 250;
            qvaltxtNGLMetering.Name = "qvaltxtNGLMetering";
            qvaltxtNGLMetering.Size = new System.Drawing.Size(280, 24);
            qvaltxtNGLMetering.TabIndex = 2;
            qvaltxtNGLMetering.TabStop = false;
            // 
            // qvaltxtLPGMetering
            // 
            qvaltxtLPGMetering.Caption = "LPG";
            qvaltxtLPGMetering.Location = new System.Drawing.Point(12, 101);
            qvaltxtLPGMetering.Margin1 = 175;
            qvaltxtLPGMetering.Margin2 = 250;
            qvaltxtLPGMetering.Name = "qvaltxtLPGMetering";
            qvaltxtLPGMetering.Size = new System.Drawing.Size(280, 24);
            qvaltxtLPGMetering.TabIndex = 3;
            qvaltxtLPGMetering.TabStop = false;
            // 
            // qvaltxtGasolineMetering
            // 
            qvaltxtGasolineMetering.Caption = "Gasoline";
            qvaltxtGasolineMetering.Location = new System.Drawing.Point(12, 128);
            qvaltxtGasolineMetering.Margin1 = 175;
            qvaltxtGasolineMetering.Margin2 = 250;
            qvaltxtGasolineMetering.Name = "qvaltxtGasolineMetering";
            qvaltxtGasolineMetering.Size = new System.Drawing.Size(280, 24);
            qvaltxtGasolineMetering.TabIndex = 4;
            qvaltxtGasolineMetering.TabStop = false;
            // 
            // qvaltxtGasMetering
            // 
            qvaltxtGasMetering.Caption = "Gas";
            qvaltxtGasMetering.Location = new System.Drawing.Point(12, 182);
            qvaltxtGasMetering.Margin1 = 175;
            qvaltxtGasMetering.Margin2 = 250;
            qvaltxtGasMetering.Name = "qvaltxtGasMetering";
            qvaltxtGasMetering.Size = new System.Drawing.Size(280, 24);
            qvaltxtGasMetering.TabIndex = 6;
            qvaltxtGasMetering.TabStop = false;
            // 
            // grpStorage
            // 
            grpStorage.Controls.Add(qvaltxtPressurisedStorage);
            grpStorage.Controls.Add(qvaltxtAtmospheric);
            grpStorage.FlatStyle = System.Windows.Forms.FlatStyle.System;
            grpStorage.Location = new System.Drawing.Point(314, 472);
            grpStorage.Name = "grpStorage";
            grpStorage.Size = new System.Drawing.Size(300, 77);
            grpStorage.TabIndex = 6;
            grpStorage.TabStop = false;
            grpStorage.Text = "Storage";
            // 
            // qvaltxtPressurisedStorage
            // 
            qvaltxtPressurisedStorage.Caption = "Pressurised";
            qvaltxtPressurisedStorage.Location = new System.Drawing.Point(12, 47);
            qvaltxtPressurisedStorage.Margin1 = 175;
            qvaltxtPressurisedStorage.Margin2 = 250;
            qvaltxtPressurisedStorage.Name = "qvaltxtPressurisedStorage";
            qvaltxtPressurisedStorage.Size = new System.Drawing.Size(280, 24);
            qvaltxtPressurisedStorage.TabIndex = 1;
            qvaltxtPressurisedStorage.TabStop = false;
            // 
            // qvaltxtAtmospheric
            // 
            qvaltxtAtmospheric.Caption = "Atmospheric";
            qvaltxtAtmospheric.Location = new System.Drawing.Point(12, 20);
            qvaltxtAtmospheric.Margin1 = 175;
            qvaltxtAtmospheric.Margin2 = 250;
            qvaltxtAtmospheric.Name = "qvaltxtAtmospheric";
            qvaltxtAtmospheric.Size = new System.Drawing.Size(280, 24);
            qvaltxtAtmospheric.TabIndex = 0;
            qvaltxtAtmospheric.TabStop = false;
            // 
            // grpProductLoading
            // 
            grpProductLoading.Controls.Add(qvaltxtProdLoadingRoad);
            grpProductLoading.FlatStyle = System.Windows.Forms.FlatStyle.System;
            grpProductLoading.Location = new System.Drawing.Point(313, 413);
            grpProductLoading.Name = "grpProductLoading";
            grpProductLoading.Size = new System.Drawing.Size(300, 53);
            grpProductLoading.TabIndex = 5;
            grpProductLoading.TabStop = false;
            grpProductLoading.Text = "Product loading";
            // 
            // qvaltxtProdLoadingRoad
            // 
            qvaltxtProdLoadingRoad.Caption = "Road";
            qvaltxtProdLoadingRoad.Location = new System.Drawing.Point(12, 20);
            qvaltxtProdLoadingRoad.Margin1 = 175;
            qvaltxtProdLoadingRoad.Margin2 = 250;
            qvaltxtProdLoadingRoad.Name = "qvaltxtProdLoadingRoad";
            qvaltxtProdLoadingRoad.Size = new System.Drawing.Size(280, 24);
            qvaltxtProdLoadingRoad.TabIndex = 1;
            qvaltxtProdLoadingRoad.TabStop = false;
            // 
            // frmProductionFacilitiesCivils
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            ClientSize = new System.Drawing.Size(929, 590);
            Name = "frmProductionFacilitiesCivils";
            Text = "Civils area";
            qvalcntMain.ResumeLayout(false);
            pnlButtons.ResumeLayout(false);
            grpMisc.ResumeLayout(false);
            groupBox3.ResumeLayout(false);
            grpOilProcessing.ResumeLayout(false);
            grpExportPumping.ResumeLayout(false);
            grpGasProcessing.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            grpMetering.ResumeLayout(false);
            grpStorage.ResumeLayout(false);
            grpProductLoading.ResumeLayout(false);
            ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// Lets the shown component be swapped after construction. A non-null assignment rebinds
        /// every box at once, with no separate refresh call.
        /// </summary>
        public ProductionFacilityCivils Civils
        {
            // Returns the stored component, which reads null only after null has been assigned
            // here.
            get { return _Civils; }
            set
            {
                // Stored first so that InitializeQValueControls, called below, passes the new
                // component to ComponentForSynchronisation rather than the previous one.
                _Civils = value;
                // The same object is kept as its technical engine, so the property list comes from
                // the component itself. Setting null clears both fields but leaves the controls
                // bound to the previous component's values.
                _CivilsTE = value;
                // Assigning a new component rebinds every control to that component's properties.
                if (value != null) InitializeQValueControls();
            }
        }
    }
}
