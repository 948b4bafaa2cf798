/*
 * Builds a tabbed WinForms input sheet for one subsea component. Each value control is bound to a
 * named entry of the component's property set, and the layout controls switch between editable
 * fields and read-only overlays depending on whether the configuration is protected and which
 * development type is stored. The constructor calls Init, which reads the properties, builds the
 * controls, fills the combo lists and binds the values. Later edits and lock changes reach
 * UpdateAppearanceOfInputSheet through the container's ValueChanged and LockStatusChanged events.
 * The schematic button clones the component before its form opens, so cancelling can undo, and it
 * marks the configuration protected on OK; unlocking everything or the extra button can clear that
 * protection again.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Reporting;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation.QValueControls;
using RalnoTo.Questor.Presentation.CustomControl;
using System.Windows.Forms.VisualStyles;

using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.QuestorShared.PipelinesAndFlowlines.ElectricalHeating;

namespace RalnoTo.Questor.Presentation
{
   /// <summary>
   /// Depends on the base sheet for qvalcntMain, ThisComponent, Apply, the extra-functionality
   /// button and the helpers that show subcomponent and extra input forms.
   /// </summary>
   public class QInputSheetSubsea : QValueInputSheetBase
   {
      #region Fields
      private PictureBox pbWarn;
      private TabControl groupBoxMain;
      private TabPage tabPage1;
      private QValueTextBox qvaltxtSpareSlots;
      private Label label2;
      private QValueTextBox qvaltxtGIWells;
      private Label lblGInj;
      private QValueTextBox qvaltxtWIWells;
      private QValueTextBox qvaltxtProdWells;
      private Label LblWInj;
      private Label lblProduction;
      private TabPage tabPage2;
      private TabPage tabPage3;
      private GroupBox groupBox2;
      private QValueCheckBox qvalchkAcidGas;
      private QValueComboBox qvalcboSoilConditions;
      private QValueComboBox qvalcboPressure;
      private TabPage tabPage4;
      private GroupBox grbTopOfRiserPressures;
      private QValueTextBox qvaltxtGasLiftPressure;
      private QValueCheckBox qvalchkMultiphaseMetering;
      private QValueTextBox qvaltxtTestServicePressure;
      private QValueTextBox qvaltxtGasInjectionPressure;
      private QValueTextBox qvaltxtWaterInjectionPressure;
      private QValueTextBox qvaltxtProductionPressure;
      private Button cmdSubseaSchematic;
      private GroupBox grpFacilities;
      private GroupBox groupBox1;
      private QValueCheckBox qvalchkChemInj;
      private QValueCheckBox qvalchkGasLift;
      private QValueCheckBox qvalchkTestService;
      private QValueTextBox qvaltxtGasLiftRatio;
      private GroupBox groupBox3;
      /// <summary>
      /// Disabled multiline boxes like this one never take input; they sit over a disabled combo as
      /// a grey backdrop, and a label placed on top shows the value while the configuration is
      /// protected.
      /// </summary>
      private TextBox txtDisabledType;
      private Label lblMaximumWellsPerItem;
      /// <summary>
      /// Unlike the other combos, this one keeps UseEnumeration false, so its items and value are
      /// plain values rather than enumeration entries.
      /// </summary>
      private QValueComboBox qvalcboMaximumWellsPerItem;
      private Label lblDevelopmentType;
      private Label lblDisabledType;
      /// <summary>
      /// Bound to ItemType. A change here triggers ValueChanged, which re-runs the appearance logic
      /// that switches between cluster, template and satellite handling.
      /// </summary>
      private QValueComboBox qvalcboType;
      private Label lblDisabledItemSize;
      private TextBox txtDisabledItemSize;
      private GroupBox groupBox4;
      private GroupBox groupBoxFlowlineDefaults;
      private QValueTextBox qvaltxtInfieldFlowlineLength;
      private Label lblInfieldFlowlineLength;
      private QValueCheckBox qvalchkTieback;
      private QValueTextBox qvaltxtTiebackLength;
      private Label lblTieBack;
      private Label lblTiebackLength;
      private QValueCheckBox qvalchkThroughPigging;
      private QValueCheckBox qvalchkInterventionTools;
      private QValueCheckBox qvalchkDiverless;
      private QValueCheckBox qvalchkRetrievableSubsea;
      private QValueCheckBox qvalchkTrawlProtect;
      private Label lblWaterDepth;
      private Label lblWellheadShutInPressure;
      private QValueTextBox qvaltxtWaterDepth;
      private GroupBox groupBox5;
      private QValueTextBox qvaltxtGIFlow;
      private QValueTextBox qvaltxtWIFlow;
      private QValueTextBox qvaltxtProdFlow;
      private Label lblFlowrate;
      private Label lblWells;
      private SubComponentButton cmpcmdInstallation;
      private SubComponentButton cmpcmdUmbilicals;
      private SubComponentButton cmpcmdFlowlines;
      /// <summary>
      /// Cached property set of ThisComponent, read by every method that looks up a value by name.
      /// It is refetched each time InitialiseQValueControls runs, so the cache follows the
      /// component after the schematic form closes with OK.
      /// </summary>
      private QProperties _SubseaProperties;
      /// <summary>
      /// CLUSTER, TEMPLATE and SATELLITE are the only texts SetDisabledType writes into
      /// lblDisabledType.
      /// </summary>
      private const string CLUSTER = "Cluster";
      private const string TEMPLATE = "Template";
      private QValueComboBox qvalcboSpareSlotsType;
      private TextBox txtDisabledSpareSlotsType;
      private Label lblDisabledSpareSlotsType;
      private QValueTextBox qvaltxtWellheadShutInPressure;
      private GroupBox gbHipps;
      private QValueTextBox qvaltxtHippsMinimumFlowlineLength;
      private QValueCheckBox qvalchkHipps;
      private Label lblWellheadTemperature;
      private QValueTextBox qvaltxtWellheadTemperature;
      private GroupBox gbTieInPointTemperature;
      private QValueTextBox qvaltxtProductionTemperature;
      private GroupBox gbTieInPointDesignPressure;
      private QValueTextBox qvaltxtProdTsDesignPressureTieInPoint;
      private TabPage tabPage5;
      private GroupBox grpElectricalHeating;
      private QValueComboBox qvalcboElectricalHeatingVoltageDeh;
      private QValueTextBox qvaltxtElectricalHeatingIntermittentPower;
      private QValueTextBox qvaltxtElectricalHeatingContinuousPower;
      private GroupBox grpMultiphasePumping;
      private QValueComboBox qvalcboMultiphasePumpingVoltage;
      private QValueTextBox qvaltxtMultiphasePumpingPower;
      private QValueTextBox qvaltxtWellGasLiftFlowratePerWell;
      private const string SATELLITE = "Satellite";
      private ToolTip _ttPicInfo = new ToolTip();
      #endregion Fields

      #region Constructor
     
      /// <summary>
      /// Init uses qvalcntMain and ThisComponent straight away, so both must already be set up by
      /// the base constructor.
      /// </summary>
      public QInputSheetSubsea(QFieldDevComponent component)
         : base(component)
      {
         Init();
      }

      /// <summary>
      /// Creates the five tabs (Primary, Layout, Features, Tie-in point, Auxiliaries) and places
      /// every control. It wires the container's ValueChanged and LockStatusChanged events and the
      /// Click events of the four buttons. Layout is suspended on each container while its children
      /// are added and resumed at the end.
      /// </summary>
      private void InitializeComponent()
      {
         pbWarn = new PictureBox();
         groupBoxMain = new TabControl();
         tabPage1 = new TabPage();
         groupBox5 = new GroupBox();
         qvalcboSpareSlotsType = new QValueComboBox();
         txtDisabledSpareSlotsType = new TextBox();
         lblDisabledSpareSlotsType = new Label();
         qvaltxtGIFlow = new QValueTextBox();
         qvaltxtWIFlow = new QValueTextBox();
         qvaltxtProdFlow = new QValueTextBox();
         lblFlowrate = new Label();
         lblWells = new Label();
         qvaltxtSpareSlots = new QValueTextBox();
         qvaltxtGIWells = new QValueTextBox();
         lblGInj = new Label();
         qvaltxtWIWells = new QValueTextBox();
         qvaltxtProdWells = new QValueTextBox();
         LblWInj = new Label();
         lblProduction = new Label();
         label2 = new Label();
         groupBox1 = new GroupBox();
         qvaltxtWellGasLiftFlowratePerWell = new QValueTextBox();
         qvalchkMultiphaseMetering = new QValueCheckBox();
         qvaltxtGasLiftRatio = new QValueTextBox();
         qvalchkChemInj = new QValueCheckBox();
         qvalchkGasLift = new QValueCheckBox();
         qvalchkTestService = new QValueCheckBox();
         tabPage2 = new TabPage();
         groupBox3 = new GroupBox();
         txtDisabledType = new TextBox();
         lblMaximumWellsPerItem = new Label();
         lblDevelopmentType = new Label();
         lblDisabledType = new Label();
         qvalcboType = new QValueComboBox();
         lblDisabledItemSize = new Label();
         qvalcboMaximumWellsPerItem = new QValueComboBox();
         txtDisabledItemSize = new TextBox();
         groupBoxFlowlineDefaults = new GroupBox();
         lblInfieldFlowlineLength = new Label();
         qvaltxtInfieldFlowlineLength = new QValueTextBox();
         lblTieBack = new Label();
         lblTiebackLength = new Label();
         qvaltxtTiebackLength = new QValueTextBox();
         qvalchkTieback = new QValueCheckBox();
         tabPage3 = new TabPage();
         gbHipps = new GroupBox();
         qvaltxtHippsMinimumFlowlineLength = new QValueTextBox();
         qvalchkHipps = new QValueCheckBox();
         groupBox4 = new GroupBox();
         qvalchkInterventionTools = new QValueCheckBox();
         qvalchkDiverless = new QValueCheckBox();
         qvalchkRetrievableSubsea = new QValueCheckBox();
         qvalchkTrawlProtect = new QValueCheckBox();
         qvalchkThroughPigging = new QValueCheckBox();
         groupBox2 = new GroupBox();
         qvalchkAcidGas = new QValueCheckBox();
         qvalcboSoilConditions = new QValueComboBox();
         qvalcboPressure = new QValueComboBox();
         lblWellheadShutInPressure = new Label();
         lblWellheadTemperature = new Label();
         lblWaterDepth = new Label();
         qvaltxtWaterDepth = new QValueTextBox();
         qvaltxtWellheadShutInPressure = new QValueTextBox();
         qvaltxtWellheadTemperature = new QValueTextBox();
         tabPage4 = new TabPage();
         gbTieInPointDesignPressure = new GroupBox();
         qvaltxtProdTsDesignPressureTieInPoint = new QValueTextBox();
         gbTieInPointTemperature = new GroupBox();
         qvaltxtProductionTemperature = new QValueTextBox();
         grbTopOfRiserPressures = new GroupBox();
         qvaltxtGasLiftPressure = new QValueTextBox();
         qvaltxtTestServicePressure = new QValueTextBox();
         qvaltxtGasInjectionPressure = new QValueTextBox();
         qvaltxtWaterInjectionPressure = new QValueTextBox();
         qvaltxtProductionPressure = new QValueTextBox();
         tabPage5 = new TabPage();
         grpElectricalHeating = new GroupBox();
         qvalcboElectricalHeatingVoltageDeh = new QValueComboBox();
         qvaltxtElectricalHeatingIntermittentPower = new QValueTextBox();
         qvaltxtElectricalHeatingContinuousPower = new QValueTextBox();
         cmdSubseaSchematic = new Button();
         grpFacilities = new GroupBox();
         cmpcmdInstallation = new SubComponentButton();
         cmpcmdUmbilicals = new SubComponentButton();
         cmpcmdFlowlines = new SubComponentButton();
         grpMultiphasePumping = new GroupBox();
         qvalcboMultiphasePumpingVoltage = new QValueComboBox();
         qvaltxtMultiphasePumpingPower = new QValueTextBox();
         qvalcntMain.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(pbWarn)).BeginInit();
         groupBoxMain.SuspendLayout();
         tabPage1.SuspendLayout();
         groupBox5.SuspendLayout();
         groupBox1.SuspendLayout();
         tabPage2.SuspendLayout();
         groupBox3.SuspendLayout();
         groupBoxFlowlineDefaults.SuspendLayout();
         tabPage3.SuspendLayout();
         gbHipps.SuspendLayout();
         groupBox4.SuspendLayout();
         groupBox2.SuspendLayout();
         tabPage4.SuspendLayout();
         gbTieInPointDesignPressure.SuspendLayout();
         gbTieInPointTemperature.SuspendLayout();
         grbTopOfRiserPressures.SuspendLayout();
         tabPage5.SuspendLayout();
         grpElectricalHeating.SuspendLayout();
         grpFacilities.SuspendLayout();
         grpMultiphasePumping.SuspendLayout();
         SuspendLayout();
         // 
         // qvalcntMain
         // 
         qvalcntMain.Controls.Add(groupBoxMain);
         qvalcntMain.Controls.Add(cmdSubseaSchematic);
         qvalcntMain.Controls.Add(grpFacilities);
         qvalcntMain.Size = new Size(324, 450);
         qvalcntMain.ValueChanged += new ValueChangedEventHandler(qvalcntMain_ValueChanged);
         qvalcntMain.LockStatusChanged += new LockStatusChangedEventHandler(qvalcntMain_LockStatusChanged);
         // 
         // pbWarn
         // 
         pbWarn.Location = new Point(0, 0);
         pbWarn.Name = "pbWarn";
         pbWarn.Size = new Size(100, 50);
         pbWarn.TabIndex = 0;
         pbWarn.TabStop = false;
         // 
         // groupBoxMain
         // 
         groupBoxMain.Controls.Add(tabPage1);
         groupBoxMain.Controls.Add(tabPage2);
         groupBoxMain.Controls.Add(tabPage3);
         groupBoxMain.Controls.Add(tabPage4);
         groupBoxMain.Controls.Add(tabPage5);
         groupBoxMain.Location = new Point(4, 82);
         groupBoxMain.Name = "groupBoxMain";
         groupBoxMain.SelectedIndex = 0;
         groupBoxMain.Size = new Size(316, 361);
         groupBoxMain.TabIndex = 2;
         // 
         // tabPage1
         // 
         tabPage1.BackColor = SystemColors.Control;
         tabPage1.Controls.Add(groupBox5);
         tabPage1.Controls.Add(groupBox1);
         tabPage1.Location = new Point(4, 22);
         tabPage1.Name = "tabPage1";
         tabPage1.Size = new Size(308, 335);
         tabPage1.TabIndex = 0;
         tabPage1.Text = "Primary";
         // 
         // groupBox5
         // 
         groupBox5.BackColor = SystemColors.Control;
         groupBox5.Controls.Add(qvalcboSpareSlotsType);
         groupBox5.Controls.Add(txtDisabledSpareSlotsType);
         groupBox5.Controls.Add(lblDisabledSpareSlotsType);
         groupBox5.Controls.Add(qvaltxtGIFlow);
         groupBox5.Controls.Add(qvaltxtWIFlow);
         groupBox5.Controls.Add(qvaltxtProdFlow);
         groupBox5.Controls.Add(lblFlowrate);
         groupBox5.Controls.Add(lblWells);
         groupBox5.Controls.Add(qvaltxtSpareSlots);
         groupBox5.Controls.Add(qvaltxtGIWells);
         groupBox5.Controls.Add(lblGInj);
         groupBox5.Controls.Add(qvaltxtWIWells);
         groupBox5.Controls.Add(qvaltxtProdWells);
         groupBox5.Controls.Add(LblWInj);
         groupBox5.Controls.Add(lblProduction);
         groupBox5.Controls.Add(label2);
         groupBox5.Location = new Point(8, 8);
         groupBox5.Name = "groupBox5";
         groupBox5.Size = new Size(292, 129);
         groupBox5.TabIndex = 0;
         groupBox5.TabStop = false;
         groupBox5.Text = "Wells and flowrates";
         // 
         // qvalcboSpareSlotsType
         // 
         qvalcboSpareSlotsType.Caption = "";
         qvalcboSpareSlotsType.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
         qvalcboSpareSlotsType.Location = new Point(160, 100);
         qvalcboSpareSlotsType.Margin1 = 12;
         qvalcboSpareSlotsType.Margin2 = 126;
         qvalcboSpareSlotsType.Name = "qvalcboSpareSlotsType";
         qvalcboSpareSlotsType.Size = new Size(126, 24);
         qvalcboSpareSlotsType.TabIndex = 7;
         qvalcboSpareSlotsType.UseEnumeration = false;
         // 
         // txtDisabledSpareSlotsType
         // 
         txtDisabledSpareSlotsType.BackColor = SystemColors.Control;
         txtDisabledSpareSlotsType.Enabled = false;
         txtDisabledSpareSlotsType.Location = new Point(176, 99);
         txtDisabledSpareSlotsType.Multiline = true;
         txtDisabledSpareSlotsType.Name = "txtDisabledSpareSlotsType";
         txtDisabledSpareSlotsType.Size = new Size(111, 22);
         txtDisabledSpareSlotsType.TabIndex = 158;
         txtDisabledSpareSlotsType.TabStop = false;
         txtDisabledSpareSlotsType.Visible = false;
         // 
         // lblDisabledSpareSlotsType
         // 
         lblDisabledSpareSlotsType.AutoSize = true;
         lblDisabledSpareSlotsType.BackColor = SystemColors.Control;
         lblDisabledSpareSlotsType.Location = new Point(179, 103);
         lblDisabledSpareSlotsType.Name = "lblDisabledSpareSlotsType";
         lblDisabledSpareSlotsType.Size = new Size(0, 13);
         lblDisabledSpareSlotsType.TabIndex = 0;
         lblDisabledSpareSlotsType.Visible = false;
         // 
         // qvaltxtGIFlow
         // 
         qvaltxtGIFlow.Caption = "";
         qvaltxtGIFlow.Location = new Point(160, 76);
         qvaltxtGIFlow.Margin1 = 12;
         qvaltxtGIFlow.Margin2 = 56;
         qvaltxtGIFlow.Name = "qvaltxtGIFlow";
         qvaltxtGIFlow.Size = new Size(115, 24);
         qvaltxtGIFlow.TabIndex = 5;
         // 
         // qvaltxtWIFlow
         // 
         qvaltxtWIFlow.Caption = "";
         qvaltxtWIFlow.Location = new Point(160, 52);
         qvaltxtWIFlow.Margin1 = 12;
         qvaltxtWIFlow.Margin2 = 56;
         qvaltxtWIFlow.Name = "qvaltxtWIFlow";
         qvaltxtWIFlow.Size = new Size(115, 22);
         qvaltxtWIFlow.TabIndex = 3;
         // 
         // qvaltxtProdFlow
         // 
         qvaltxtProdFlow.Caption = "";
         qvaltxtProdFlow.Location = new Point(160, 28);
         qvaltxtProdFlow.Margin1 = 12;
         qvaltxtProdFlow.Margin2 = 56;
         qvaltxtProdFlow.Name = "qvaltxtProdFlow";
         qvaltxtProdFlow.Size = new Size(115, 22);
         qvaltxtProdFlow.TabIndex = 1;
         // 
         // lblFlowrate
         // 
         lblFlowrate.Location = new Point(174, 10);
         lblFlowrate.Name = "lblFlowrate";
         lblFlowrate.Size = new Size(48, 16);
         lblFlowrate.TabIndex = 148;
         lblFlowrate.Text = "Flowrate";
         lblFlowrate.TextAlign = System.Drawing.ContentAlignment.TopCenter;
         // 
         // lblWells
         // 
         lblWells.AutoSize = true;
         lblWells.Location = new Point(131, 10);
         lblWells.Name = "lblWells";
         lblWells.Size = new Size(33, 13);
         lblWells.TabIndex = 147;
         lblWells.Text = "Wells";
         lblWells.TextAlign = System.Drawing.ContentAlignment.TopCenter;
         // 
         // qvaltxtSpareSlots
         // 
         qvaltxtSpareSlots.Caption = "";
         qvaltxtSpareSlots.Location = new Point(118, 100);
         qvaltxtSpareSlots.Margin1 = 12;
         qvaltxtSpareSlots.Margin2 = 42;
         qvaltxtSpareSlots.Name = "qvaltxtSpareSlots";
         qvaltxtSpareSlots.Size = new Size(43, 24);
         qvaltxtSpareSlots.TabIndex = 6;
         // 
         // qvaltxtGIWells
         // 
         qvaltxtGIWells.Caption = "";
         qvaltxtGIWells.Location = new Point(118, 76);
         qvaltxtGIWells.Margin1 = 12;
         qvaltxtGIWells.Margin2 = 42;
         qvaltxtGIWells.Name = "qvaltxtGIWells";
         qvaltxtGIWells.Size = new Size(43, 24);
         qvaltxtGIWells.TabIndex = 4;
         // 
         // lblGInj
         // 
         lblGInj.Location = new Point(6, 76);
         lblGInj.Name = "lblGInj";
         lblGInj.Size = new Size(72, 16);
         lblGInj.TabIndex = 142;
         lblGInj.Text = "Gas injection";
         // 
         // qvaltxtWIWells
         // 
         qvaltxtWIWells.Caption = "";
         qvaltxtWIWells.Location = new Point(118, 52);
         qvaltxtWIWells.Margin1 = 12;
         qvaltxtWIWells.Margin2 = 42;
         qvaltxtWIWells.Name = "qvaltxtWIWells";
         qvaltxtWIWells.Size = new Size(43, 24);
         qvaltxtWIWells.TabIndex = 2;
         // 
         // qvaltxtProdWells
         // 
         qvaltxtProdWells.Caption = "";
         qvaltxtProdWells.Location = new Point(118, 28);
         qvaltxtProdWells.Margin1 = 12;
         qvaltxtProdWells.Margin2 = 42;
         qvaltxtProdWells.Name = "qvaltxtProdWells";
         qvaltxtProdWells.Size = new Size(43, 24);
         qvaltxtProdWells.TabIndex = 0;
         // 
         // LblWInj
         // 
         LblWInj.Location = new Point(6, 52);
         LblWInj.Name = "LblWInj";
         LblWInj.Size = new Size(80, 16);
         LblWInj.TabIndex = 138;
         LblWInj.Text = "Water injection";
         // 
         // lblProduction
         // 
         lblProduction.Location = new Point(6, 28);
         lblProduction.Name = "lblProduction";
         lblProduction.Size = new Size(64, 16);
         lblProduction.TabIndex = 135;
         lblProduction.Text = "Production";
         // 
         // label2
         // 
         label2.Location = new Point(6, 100);
         label2.Name = "label2";
         label2.Size = new Size(110, 24);
         label2.TabIndex = 143;
         label2.Text = "Spare slots and type";
         // 
         // groupBox1
         // 
         groupBox1.Controls.Add(qvaltxtWellGasLiftFlowratePerWell);
         groupBox1.Controls.Add(qvalchkMultiphaseMetering);
         groupBox1.Controls.Add(qvaltxtGasLiftRatio);
         groupBox1.Controls.Add(qvalchkChemInj);
         groupBox1.Controls.Add(qvalchkGasLift);
         groupBox1.Controls.Add(qvalchkTestService);
         groupBox1.FlatStyle = FlatStyle.System;
         groupBox1.Location = new Point(8, 143);
         groupBox1.Name = "groupBox1";
         groupBox1.Size = new Size(292, 153);
         groupBox1.TabIndex = 1;
         groupBox1.TabStop = false;
         groupBox1.Text = "Services";
         // 
         // qvaltxtWellGasLiftFlowratePerWell
         // 
         qvaltxtWellGasLiftFlowratePerWell.Caption = "Well gas lift flowrate per well";
         qvaltxtWellGasLiftFlowratePerWell.Location = new Point(6, 99);
         qvaltxtWellGasLiftFlowratePerWell.Margin1 = 155;
         qvaltxtWellGasLiftFlowratePerWell.Margin2 = 215;
         qvaltxtWellGasLiftFlowratePerWell.Name = "qvaltxtWellGasLiftFlowratePerWell";
         qvaltxtWellGasLiftFlowratePerWell.Size = new Size(280, 24);
         qvaltxtWellGasLiftFlowratePerWell.TabIndex = 4;
         // 
         // qvalchkMultiphaseMetering
         // 
         qvalchkMultiphaseMetering.Caption = "Multiphase metering";
         qvalchkMultiphaseMetering.Location = new Point(6, 18);
         qvalchkMultiphaseMetering.Name = "qvalchkMultiphaseMetering";
         qvalchkMultiphaseMetering.Size = new Size(188, 20);
         qvalchkMultiphaseMetering.TabIndex = 0;
         // 
         // qvaltxtGasLiftRatio
         // 
         qvaltxtGasLiftRatio.Caption = "Well gas lift ratio";
         qvaltxtGasLiftRatio.Location = new Point(6, 75);
         qvaltxtGasLiftRatio.Margin1 = 155;
         qvaltxtGasLiftRatio.Margin2 = 215;
         qvaltxtGasLiftRatio.Name = "qvaltxtGasLiftRatio";
         qvaltxtGasLiftRatio.Size = new Size(280, 24);
         qvaltxtGasLiftRatio.TabIndex = 3;
         // 
         // qvalchkChemInj
         // 
         qvalchkChemInj.Caption = "Chemical injection";
         qvalchkChemInj.Location = new Point(6, 122);
         qvalchkChemInj.Name = "qvalchkChemInj";
         qvalchkChemInj.Size = new Size(188, 20);
         qvalchkChemInj.TabIndex = 5;
         // 
         // qvalchkGasLift
         // 
         qvalchkGasLift.Caption = "Well gas lift";
         qvalchkGasLift.Location = new Point(6, 55);
         qvalchkGasLift.Name = "qvalchkGasLift";
         qvalchkGasLift.Size = new Size(188, 20);
         qvalchkGasLift.TabIndex = 2;
         // 
         // qvalchkTestService
         // 
         qvalchkTestService.Caption = "Test service";
         qvalchkTestService.Location = new Point(6, 37);
         qvalchkTestService.Name = "qvalchkTestService";
         qvalchkTestService.Size = new Size(188, 20);
         qvalchkTestService.TabIndex = 1;
         // 
         // tabPage2
         // 
         tabPage2.BackColor = SystemColors.Control;
         tabPage2.Controls.Add(groupBox3);
         tabPage2.Controls.Add(groupBoxFlowlineDefaults);
         tabPage2.Location = new Point(4, 22);
         tabPage2.Name = "tabPage2";
         tabPage2.Size = new Size(308, 335);
         tabPage2.TabIndex = 1;
         tabPage2.Text = "Layout";
         // 
         // groupBox3
         // 
         groupBox3.Controls.Add(txtDisabledType);
         groupBox3.Controls.Add(lblMaximumWellsPerItem);
         groupBox3.Controls.Add(lblDevelopmentType);
         groupBox3.Controls.Add(lblDisabledType);
         groupBox3.Controls.Add(qvalcboType);
         groupBox3.Controls.Add(lblDisabledItemSize);
         groupBox3.Controls.Add(qvalcboMaximumWellsPerItem);
         groupBox3.Controls.Add(txtDisabledItemSize);
         groupBox3.Location = new Point(8, 8);
         groupBox3.Name = "groupBox3";
         groupBox3.Size = new Size(292, 78);
         groupBox3.TabIndex = 0;
         groupBox3.TabStop = false;
         groupBox3.Text = "Item defaults";
         // 
         // txtDisabledType
         // 
         txtDisabledType.BackColor = SystemColors.Control;
         txtDisabledType.Enabled = false;
         txtDisabledType.Location = new Point(170, 18);
         txtDisabledType.Multiline = true;
         txtDisabledType.Name = "txtDisabledType";
         txtDisabledType.Size = new Size(111, 23);
         txtDisabledType.TabIndex = 158;
         txtDisabledType.TabStop = false;
         txtDisabledType.Visible = false;
         // 
         // lblMaximumWellsPerItem
         // 
         lblMaximumWellsPerItem.AutoSize = true;
         lblMaximumWellsPerItem.Location = new Point(6, 48);
         lblMaximumWellsPerItem.Name = "lblMaximumWellsPerItem";
         lblMaximumWellsPerItem.Size = new Size(129, 13);
         lblMaximumWellsPerItem.TabIndex = 161;
         lblMaximumWellsPerItem.Text = "Maximum wells per cluster";
         // 
         // lblDevelopmentType
         // 
         lblDevelopmentType.AutoSize = true;
         lblDevelopmentType.Location = new Point(6, 21);
         lblDevelopmentType.Name = "lblDevelopmentType";
         lblDevelopmentType.Size = new Size(93, 13);
         lblDevelopmentType.TabIndex = 160;
         lblDevelopmentType.Text = "Development type";
         // 
         // lblDisabledType
         // 
         lblDisabledType.AutoSize = true;
         lblDisabledType.Location = new Point(174, 22);
         lblDisabledType.Name = "lblDisabledType";
         lblDisabledType.Size = new Size(0, 13);
         lblDisabledType.TabIndex = 0;
         lblDisabledType.Visible = false;
         // 
         // qvalcboType
         // 
         qvalcboType.Caption = " Development type";
         qvalcboType.Location = new Point(6, 19);
         qvalcboType.Margin1 = 160;
         qvalcboType.Margin2 = 275;
         qvalcboType.Name = "qvalcboType";
         qvalcboType.Size = new Size(280, 22);
         qvalcboType.TabIndex = 154;
         qvalcboType.UseEnumeration = false;
         // 
         // lblDisabledItemSize
         // 
         lblDisabledItemSize.AutoSize = true;
         lblDisabledItemSize.Location = new Point(174, 48);
         lblDisabledItemSize.Name = "lblDisabledItemSize";
         lblDisabledItemSize.Size = new Size(0, 13);
         lblDisabledItemSize.TabIndex = 1;
         lblDisabledItemSize.Visible = false;
         // 
         // qvalcboMaximumWellsPerItem
         // 
         qvalcboMaximumWellsPerItem.Caption = "";
         qvalcboMaximumWellsPerItem.Location = new Point(6, 44);
         qvalcboMaximumWellsPerItem.Margin1 = 160;
         qvalcboMaximumWellsPerItem.Margin2 = 275;
         qvalcboMaximumWellsPerItem.Name = "qvalcboMaximumWellsPerItem";
         qvalcboMaximumWellsPerItem.Size = new Size(280, 24);
         qvalcboMaximumWellsPerItem.TabIndex = 156;
         qvalcboMaximumWellsPerItem.UseEnumeration = false;
         // 
         // txtDisabledItemSize
         // 
         txtDisabledItemSize.BackColor = SystemColors.Control;
         txtDisabledItemSize.Enabled = false;
         txtDisabledItemSize.Location = new Point(170, 44);
         txtDisabledItemSize.Multiline = true;
         txtDisabledItemSize.Name = "txtDisabledItemSize";
         txtDisabledItemSize.Size = new Size(111, 22);
         txtDisabledItemSize.TabIndex = 157;
         txtDisabledItemSize.TabStop = false;
         txtDisabledItemSize.Visible = false;
         // 
         // groupBoxFlowlineDefaults
         // 
         groupBoxFlowlineDefaults.Controls.Add(lblInfieldFlowlineLength);
         groupBoxFlowlineDefaults.Controls.Add(qvaltxtInfieldFlowlineLength);
         groupBoxFlowlineDefaults.Controls.Add(lblTieBack);
         groupBoxFlowlineDefaults.Controls.Add(lblTiebackLength);
         groupBoxFlowlineDefaults.Controls.Add(qvaltxtTiebackLength);
         groupBoxFlowlineDefaults.Controls.Add(qvalchkTieback);
         groupBoxFlowlineDefaults.Location = new Point(8, 92);
         groupBoxFlowlineDefaults.Name = "groupBoxFlowlineDefaults";
         groupBoxFlowlineDefaults.Size = new Size(292, 103);
         groupBoxFlowlineDefaults.TabIndex = 0;
         groupBoxFlowlineDefaults.TabStop = false;
         groupBoxFlowlineDefaults.Text = "Flowline defaults";
         // 
         // lblInfieldFlowlineLength
         // 
         lblInfieldFlowlineLength.AutoSize = true;
         lblInfieldFlowlineLength.Location = new Point(6, 22);
         lblInfieldFlowlineLength.Name = "lblInfieldFlowlineLength";
         lblInfieldFlowlineLength.Size = new Size(105, 13);
         lblInfieldFlowlineLength.TabIndex = 161;
         lblInfieldFlowlineLength.Text = "Infield flowline length";
         // 
         // qvaltxtInfieldFlowlineLength
         // 
         qvaltxtInfieldFlowlineLength.Caption = "";
         qvaltxtInfieldFlowlineLength.Location = new Point(6, 20);
         qvaltxtInfieldFlowlineLength.Margin1 = 160;
         qvaltxtInfieldFlowlineLength.Margin2 = 252;
         qvaltxtInfieldFlowlineLength.Name = "qvaltxtInfieldFlowlineLength";
         qvaltxtInfieldFlowlineLength.Size = new Size(280, 24);
         qvaltxtInfieldFlowlineLength.TabIndex = 0;
         // 
         // lblTieBack
         // 
         lblTieBack.AutoSize = true;
         lblTieBack.Location = new Point(6, 48);
         lblTieBack.Name = "lblTieBack";
         lblTieBack.Size = new Size(49, 13);
         lblTieBack.TabIndex = 165;
         lblTieBack.Text = "Tie-back";
         // 
         // lblTiebackLength
         // 
         lblTiebackLength.AutoSize = true;
         lblTiebackLength.Location = new Point(6, 72);
         lblTiebackLength.Name = "lblTiebackLength";
         lblTiebackLength.Size = new Size(81, 13);
         lblTiebackLength.TabIndex = 164;
         lblTiebackLength.Text = "Tie-back length";
         // 
         // qvaltxtTiebackLength
         // 
         qvaltxtTiebackLength.Caption = "";
         qvaltxtTiebackLength.Location = new Point(6, 68);
         qvaltxtTiebackLength.Margin1 = 160;
         qvaltxtTiebackLength.Margin2 = 252;
         qvaltxtTiebackLength.Name = "qvaltxtTiebackLength";
         qvaltxtTiebackLength.Size = new Size(280, 24);
         qvaltxtTiebackLength.TabIndex = 2;
         // 
         // qvalchkTieback
         // 
         qvalchkTieback.Caption = "Tie back";
         qvalchkTieback.Location = new Point(6, 46);
         qvalchkTieback.Name = "qvalchkTieback";
         qvalchkTieback.Size = new Size(193, 20);
         qvalchkTieback.TabIndex = 1;
         // 
         // tabPage3
         // 
         tabPage3.BackColor = SystemColors.Control;
         tabPage3.Controls.Add(gbHipps);
         tabPage3.Controls.Add(groupBox4);
         tabPage3.Controls.Add(groupBox2);
         tabPage3.Location = new Point(4, 22);
         tabPage3.Name = "tabPage3";
         tabPage3.Size = new Size(308, 335);
         tabPage3.TabIndex = 2;
         tabPage3.Text = "Features";
         // 
         // gbHipps
         // 
         gbHipps.Controls.Add(qvaltxtHippsMinimumFlowlineLength);
         gbHipps.Controls.Add(qvalchkHipps);
         gbHipps.Location = new Point(8, 179);
         gbHipps.Name = "gbHipps";
         gbHipps.Size = new Size(291, 49);
         gbHipps.TabIndex = 1;
         gbHipps.TabStop = false;
         gbHipps.Text = "HIPPS";
         // 
         // qvaltxtHippsMinimumFlowlineLength
         // 
         qvaltxtHippsMinimumFlowlineLength.Caption = "Minimum flowline length";
         qvaltxtHippsMinimumFlowlineLength.Location = new Point(8, 20);
         qvaltxtHippsMinimumFlowlineLength.Margin2 = 235;
         qvaltxtHippsMinimumFlowlineLength.Name = "qvaltxtHippsMinimumFlowlineLength";
         qvaltxtHippsMinimumFlowlineLength.Size = new Size(260, 24);
         qvaltxtHippsMinimumFlowlineLength.TabIndex = 1;
         // 
         // qvalchkHipps
         // 
         qvalchkHipps.Caption = "";
         qvalchkHipps.Location = new Point(44, -2);
         qvalchkHipps.Name = "qvalchkHipps";
         qvalchkHipps.Size = new Size(40, 20);
         qvalchkHipps.TabIndex = 0;
         // 
         // groupBox4
         // 
         groupBox4.Controls.Add(qvalchkInterventionTools);
         groupBox4.Controls.Add(qvalchkDiverless);
         groupBox4.Controls.Add(qvalchkRetrievableSubsea);
         groupBox4.Controls.Add(qvalchkTrawlProtect);
         groupBox4.Controls.Add(qvalchkThroughPigging);
         groupBox4.Location = new Point(7, 234);
         groupBox4.Name = "groupBox4";
         groupBox4.Size = new Size(292, 95);
         groupBox4.TabIndex = 2;
         groupBox4.TabStop = false;
         groupBox4.Text = "Features";
         // 
         // qvalchkInterventionTools
         // 
         qvalchkInterventionTools.Caption = "Intervention tools";
         qvalchkInterventionTools.Location = new Point(145, 42);
         qvalchkInterventionTools.Name = "qvalchkInterventionTools";
         qvalchkInterventionTools.Size = new Size(140, 20);
         qvalchkInterventionTools.TabIndex = 4;
         // 
         // qvalchkDiverless
         // 
         qvalchkDiverless.Caption = "Diverless system";
         qvalchkDiverless.Location = new Point(8, 68);
         qvalchkDiverless.Name = "qvalchkDiverless";
         qvalchkDiverless.Size = new Size(140, 20);
         qvalchkDiverless.TabIndex = 2;
         // 
         // qvalchkRetrievableSubsea
         // 
         qvalchkRetrievableSubsea.Caption = "Retrievable subsea";
         qvalchkRetrievableSubsea.Location = new Point(145, 20);
         qvalchkRetrievableSubsea.Name = "qvalchkRetrievableSubsea";
         qvalchkRetrievableSubsea.Size = new Size(140, 20);
         qvalchkRetrievableSubsea.TabIndex = 3;
         // 
         // qvalchkTrawlProtect
         // 
         qvalchkTrawlProtect.Caption = "Trawler protection";
         qvalchkTrawlProtect.Location = new Point(8, 44);
         qvalchkTrawlProtect.Name = "qvalchkTrawlProtect";
         qvalchkTrawlProtect.Size = new Size(140, 20);
         qvalchkTrawlProtect.TabIndex = 1;
         // 
         // qvalchkThroughPigging
         // 
         qvalchkThroughPigging.Caption = "Through pigging";
         qvalchkThroughPigging.Location = new Point(8, 20);
         qvalchkThroughPigging.Name = "qvalchkThroughPigging";
         qvalchkThroughPigging.Size = new Size(140, 20);
         qvalchkThroughPigging.TabIndex = 0;
         // 
         // groupBox2
         // 
         groupBox2.Controls.Add(qvalchkAcidGas);
         groupBox2.Controls.Add(qvalcboSoilConditions);
         groupBox2.Controls.Add(qvalcboPressure);
         groupBox2.Controls.Add(lblWellheadShutInPressure);
         groupBox2.Controls.Add(lblWellheadTemperature);
         groupBox2.Controls.Add(lblWaterDepth);
         groupBox2.Controls.Add(qvaltxtWaterDepth);
         groupBox2.Controls.Add(qvaltxtWellheadShutInPressure);
         groupBox2.Controls.Add(qvaltxtWellheadTemperature);
         groupBox2.FlatStyle = FlatStyle.System;
         groupBox2.Location = new Point(8, 8);
         groupBox2.Name = "groupBox2";
         groupBox2.Size = new Size(292, 165);
         groupBox2.TabIndex = 0;
         groupBox2.TabStop = false;
         groupBox2.Text = "Design conditions";
         // 
         // qvalchkAcidGas
         // 
         qvalchkAcidGas.Caption = "Acid gas";
         qvalchkAcidGas.Location = new Point(8, 142);
         qvalchkAcidGas.Name = "qvalchkAcidGas";
         qvalchkAcidGas.Size = new Size(183, 20);
         qvalchkAcidGas.TabIndex = 5;
         // 
         // qvalcboSoilConditions
         // 
         qvalcboSoilConditions.Caption = "Soil conditions";
         qvalcboSoilConditions.Location = new Point(8, 117);
         qvalcboSoilConditions.Margin2 = 235;
         qvalcboSoilConditions.Name = "qvalcboSoilConditions";
         qvalcboSoilConditions.Size = new Size(276, 24);
         qvalcboSoilConditions.TabIndex = 4;
         qvalcboSoilConditions.UseEnumeration = false;
         // 
         // qvalcboPressure
         // 
         qvalcboPressure.Caption = "Pressure rating";
         qvalcboPressure.Location = new Point(8, 68);
         qvalcboPressure.Margin2 = 235;
         qvalcboPressure.Name = "qvalcboPressure";
         qvalcboPressure.Size = new Size(283, 24);
         qvalcboPressure.TabIndex = 2;
         qvalcboPressure.UseEnumeration = false;
         // 
         // lblWellheadShutInPressure
         // 
         lblWellheadShutInPressure.AutoSize = true;
         lblWellheadShutInPressure.Location = new Point(6, 49);
         lblWellheadShutInPressure.Name = "lblWellheadShutInPressure";
         lblWellheadShutInPressure.Size = new Size(129, 13);
         lblWellheadShutInPressure.TabIndex = 3;
         lblWellheadShutInPressure.Text = "Wellhead shut-in pressure";
         // 
         // lblWellheadTemperature
         // 
         lblWellheadTemperature.AutoSize = true;
         lblWellheadTemperature.Location = new Point(6, 97);
         lblWellheadTemperature.Name = "lblWellheadTemperature";
         lblWellheadTemperature.Size = new Size(111, 13);
         lblWellheadTemperature.TabIndex = 0;
         lblWellheadTemperature.Text = "Wellhead temperature";
         // 
         // lblWaterDepth
         // 
         lblWaterDepth.AutoSize = true;
         lblWaterDepth.Location = new Point(6, 26);
         lblWaterDepth.Name = "lblWaterDepth";
         lblWaterDepth.Size = new Size(66, 13);
         lblWaterDepth.TabIndex = 2;
         lblWaterDepth.Text = "Water depth";
         // 
         // qvaltxtWaterDepth
         // 
         qvaltxtWaterDepth.Caption = "";
         qvaltxtWaterDepth.Location = new Point(8, 20);
         qvaltxtWaterDepth.Margin2 = 235;
         qvaltxtWaterDepth.Name = "qvaltxtWaterDepth";
         qvaltxtWaterDepth.Size = new Size(260, 24);
         qvaltxtWaterDepth.TabIndex = 0;
         // 
         // qvaltxtWellheadShutInPressure
         // 
         qvaltxtWellheadShutInPressure.Caption = "";
         qvaltxtWellheadShutInPressure.Location = new Point(8, 44);
         qvaltxtWellheadShutInPressure.Margin2 = 235;
         qvaltxtWellheadShutInPressure.Name = "qvaltxtWellheadShutInPressure";
         qvaltxtWellheadShutInPressure.Size = new Size(283, 24);
         qvaltxtWellheadShutInPressure.TabIndex = 1;
         // 
         // qvaltxtWellheadTemperature
         // 
         qvaltxtWellheadTemperature.Caption = "";
         qvaltxtWellheadTemperature.Location = new Point(8, 93);
         qvaltxtWellheadTemperature.Margin2 = 235;
         qvaltxtWellheadTemperature.Name = "qvaltxtWellheadTemperature";
         qvaltxtWellheadTemperature.Size = new Size(283, 24);
         qvaltxtWellheadTemperature.TabIndex = 3;
         // 
         // tabPage4
         // 
         tabPage4.BackColor = SystemColors.Control;
         tabPage4.Controls.Add(gbTieInPointDesignPressure);
         tabPage4.Controls.Add(gbTieInPointTemperature);
         tabPage4.Controls.Add(grbTopOfRiserPressures);
         tabPage4.Location = new Point(4, 22);
         tabPage4.Name = "tabPage4";
         tabPage4.Size = new Size(308, 335);
         tabPage4.TabIndex = 3;
         tabPage4.Text = "Tie-in point";
         // 
         // gbTieInPointDesignPressure
         // 
         gbTieInPointDesignPressure.Controls.Add(qvaltxtProdTsDesignPressureTieInPoint);
         gbTieInPointDesignPressure.FlatStyle = FlatStyle.System;
         gbTieInPointDesignPressure.Location = new Point(8, 170);
         gbTieInPointDesignPressure.Name = "gbTieInPointDesignPressure";
         gbTieInPointDesignPressure.Size = new Size(292, 52);
         gbTieInPointDesignPressure.TabIndex = 1;
         gbTieInPointDesignPressure.TabStop = false;
         gbTieInPointDesignPressure.Text = "Design pressure at the tie-in point";
         // 
         // qvaltxtProdTsDesignPressureTieInPoint
         // 
         qvaltxtProdTsDesignPressureTieInPoint.Caption = "Production / test service";
         qvaltxtProdTsDesignPressureTieInPoint.Location = new Point(14, 23);
         qvaltxtProdTsDesignPressureTieInPoint.Margin1 = 135;
         qvaltxtProdTsDesignPressureTieInPoint.Margin2 = 190;
         qvaltxtProdTsDesignPressureTieInPoint.Name = "qvaltxtProdTsDesignPressureTieInPoint";
         qvaltxtProdTsDesignPressureTieInPoint.Size = new Size(235, 24);
         qvaltxtProdTsDesignPressureTieInPoint.TabIndex = 0;
         // 
         // gbTieInPointTemperature
         // 
         gbTieInPointTemperature.Controls.Add(qvaltxtProductionTemperature);
         gbTieInPointTemperature.FlatStyle = FlatStyle.System;
         gbTieInPointTemperature.Location = new Point(8, 230);
         gbTieInPointTemperature.Name = "gbTieInPointTemperature";
         gbTieInPointTemperature.Size = new Size(292, 52);
         gbTieInPointTemperature.TabIndex = 2;
         gbTieInPointTemperature.TabStop = false;
         gbTieInPointTemperature.Text = "Delivery temperature at the tie-in point";
         // 
         // qvaltxtProductionTemperature
         // 
         qvaltxtProductionTemperature.Caption = "Production";
         qvaltxtProductionTemperature.Location = new Point(14, 23);
         qvaltxtProductionTemperature.Margin1 = 135;
         qvaltxtProductionTemperature.Margin2 = 190;
         qvaltxtProductionTemperature.Name = "qvaltxtProductionTemperature";
         qvaltxtProductionTemperature.Size = new Size(235, 24);
         qvaltxtProductionTemperature.TabIndex = 0;
         // 
         // grbTopOfRiserPressures
         // 
         grbTopOfRiserPressures.Controls.Add(qvaltxtGasLiftPressure);
         grbTopOfRiserPressures.Controls.Add(qvaltxtTestServicePressure);
         grbTopOfRiserPressures.Controls.Add(qvaltxtGasInjectionPressure);
         grbTopOfRiserPressures.Controls.Add(qvaltxtWaterInjectionPressure);
         grbTopOfRiserPressures.Controls.Add(qvaltxtProductionPressure);
         grbTopOfRiserPressures.FlatStyle = FlatStyle.System;
         grbTopOfRiserPressures.Location = new Point(8, 8);
         grbTopOfRiserPressures.Name = "grbTopOfRiserPressures";
         grbTopOfRiserPressures.Size = new Size(292, 155);
         grbTopOfRiserPressures.TabIndex = 0;
         grbTopOfRiserPressures.TabStop = false;
         grbTopOfRiserPressures.Text = "Delivery and injection pressures at the tie-in point";
         // 
         // qvaltxtGasLiftPressure
         // 
         qvaltxtGasLiftPressure.Caption = "Gas lift";
         qvaltxtGasLiftPressure.Location = new Point(14, 127);
         qvaltxtGasLiftPressure.Margin1 = 135;
         qvaltxtGasLiftPressure.Margin2 = 190;
         qvaltxtGasLiftPressure.Name = "qvaltxtGasLiftPressure";
         qvaltxtGasLiftPressure.Size = new Size(235, 24);
         qvaltxtGasLiftPressure.TabIndex = 4;
         // 
         // qvaltxtTestServicePressure
         // 
         qvaltxtTestServicePressure.Caption = "Test service";
         qvaltxtTestServicePressure.Location = new Point(14, 101);
         qvaltxtTestServicePressure.Margin1 = 135;
         qvaltxtTestServicePressure.Margin2 = 190;
         qvaltxtTestServicePressure.Name = "qvaltxtTestServicePressure";
         qvaltxtTestServicePressure.Size = new Size(235, 24);
         qvaltxtTestServicePressure.TabIndex = 3;
         // 
         // qvaltxtGasInjectionPressure
         // 
         qvaltxtGasInjectionPressure.Caption = "Gas injection";
         qvaltxtGasInjectionPressure.Location = new Point(14, 75);
         qvaltxtGasInjectionPressure.Margin1 = 135;
         qvaltxtGasInjectionPressure.Margin2 = 190;
         qvaltxtGasInjectionPressure.Name = "qvaltxtGasInjectionPressure";
         qvaltxtGasInjectionPressure.Size = new Size(235, 24);
         qvaltxtGasInjectionPressure.TabIndex = 2;
         // 
         // qvaltxtWaterInjectionPressure
         // 
         qvaltxtWaterInjectionPressure.Caption = "Water injection";
         qvaltxtWaterInjectionPressure.Location = new Point(14, 49);
         qvaltxtWaterInjectionPressure.Margin1 = 135;
         qvaltxtWaterInjectionPressure.Margin2 = 190;
         qvaltxtWaterInjectionPressure.Name = "qvaltxtWaterInjectionPressure";
         qvaltxtWaterInjectionPressure.Size = new Size(235, 24);
         qvaltxtWaterInjectionPressure.TabIndex = 1;
         // 
         // qvaltxtProductionPressure
         // 
         qvaltxtProductionPressure.Caption = "Production";
         qvaltxtProductionPressure.Location = new Point(14, 23);
         qvaltxtProductionPressure.Margin1 = 135;
         qvaltxtProductionPressure.Margin2 = 190;
         qvaltxtProductionPressure.Name = "qvaltxtProductionPressure";
         qvaltxtProductionPressure.Size = new Size(235, 24);
         qvaltxtProductionPressure.TabIndex = 0;
         // 
         // tabPage5
         // 
         tabPage5.BackColor = SystemColors.Control;
         tabPage5.Controls.Add(grpMultiphasePumping);
         tabPage5.Controls.Add(grpElectricalHeating);
         tabPage5.Location = new Point(4, 22);
         tabPage5.Name = "tabPage5";
         tabPage5.Size = new Size(308, 335);
         tabPage5.TabIndex = 4;
         tabPage5.Text = "Auxiliaries";
         // 
         // grpElectricalHeating
         // 
         grpElectricalHeating.Controls.Add(qvalcboElectricalHeatingVoltageDeh);
         grpElectricalHeating.Controls.Add(qvaltxtElectricalHeatingIntermittentPower);
         grpElectricalHeating.Controls.Add(qvaltxtElectricalHeatingContinuousPower);
         grpElectricalHeating.FlatStyle = FlatStyle.System;
         grpElectricalHeating.Location = new Point(8, 8);
         grpElectricalHeating.Name = "grpElectricalHeating";
         grpElectricalHeating.Size = new Size(292, 104);
         grpElectricalHeating.TabIndex = 0;
         grpElectricalHeating.TabStop = false;
         grpElectricalHeating.Text = "Electrical heating";
         // 
         // qvalcboElectricalHeatingVoltageDeh
         // 
         qvalcboElectricalHeatingVoltageDeh.Caption = "Voltage (DEH)";
         qvalcboElectricalHeatingVoltageDeh.Location = new Point(15, 74);
         qvalcboElectricalHeatingVoltageDeh.Margin2 = 235;
         qvalcboElectricalHeatingVoltageDeh.Name = "qvalcboElectricalHeatingVoltageDeh";
         qvalcboElectricalHeatingVoltageDeh.Size = new Size(271, 24);
         qvalcboElectricalHeatingVoltageDeh.TabIndex = 2;
         qvalcboElectricalHeatingVoltageDeh.UseEnumeration = false;
         // 
         // qvaltxtElectricalHeatingIntermittentPower
         // 
         qvaltxtElectricalHeatingIntermittentPower.Caption = "Intermittent power";
         qvaltxtElectricalHeatingIntermittentPower.Location = new Point(14, 49);
         qvaltxtElectricalHeatingIntermittentPower.Margin2 = 235;
         qvaltxtElectricalHeatingIntermittentPower.Name = "qvaltxtElectricalHeatingIntermittentPower";
         qvaltxtElectricalHeatingIntermittentPower.Size = new Size(272, 24);
         qvaltxtElectricalHeatingIntermittentPower.TabIndex = 1;
         // 
         // qvaltxtElectricalHeatingContinuousPower
         // 
         qvaltxtElectricalHeatingContinuousPower.Caption = "Continuous power";
         qvaltxtElectricalHeatingContinuousPower.Location = new Point(14, 23);
         qvaltxtElectricalHeatingContinuousPower.Margin2 = 235;
         qvaltxtElectricalHeatingContinuousPower.Name = "qvaltxtElectricalHeatingContinuousPower";
         qvaltxtElectricalHeatingContinuousPower.Size = new Size(272, 24);
         qvaltxtElectricalHeatingContinuousPower.TabIndex = 0;
         // 
         // cmdSubseaSchematic
         // 
         cmdSubseaSchematic.FlatStyle = FlatStyle.System;
         cmdSubseaSchematic.Location = new Point(4, 4);
         cmdSubseaSchematic.Name = "cmdSubseaSchematic";
         cmdSubseaSchematic.Size = new Size(314, 24);
         cmdSubseaSchematic.TabIndex = 0;
         cmdSubseaSchematic.Text = "Display subsea schematic...";
         cmdSubseaSchematic.Click += new EventHandler(SubseaSchematic_Click);
         // 
         // grpFacilities
         // 
         grpFacilities.Controls.Add(cmpcmdInstallation);
         grpFacilities.Controls.Add(cmpcmdUmbilicals);
         grpFacilities.Controls.Add(cmpcmdFlowlines);
         grpFacilities.FlatStyle = FlatStyle.System;
         grpFacilities.Location = new Point(4, 32);
         grpFacilities.Name = "grpFacilities";
         grpFacilities.Size = new Size(314, 36);
         grpFacilities.TabIndex = 1;
         grpFacilities.TabStop = false;
         // 
         // cmpcmdInstallation
         // 
         cmpcmdInstallation.Caption = "Installation";
         cmpcmdInstallation.Location = new Point(206, 12);
         cmpcmdInstallation.Name = "cmpcmdInstallation";
         cmpcmdInstallation.Size = new Size(79, 20);
         cmpcmdInstallation.TabIndex = 2;
         cmpcmdInstallation.TabStop = false;
         cmpcmdInstallation.Click += new EventHandler(Installation_Click);
         // 
         // cmpcmdUmbilicals
         // 
         cmpcmdUmbilicals.Caption = "Umbilicals";
         cmpcmdUmbilicals.Location = new Point(115, 12);
         cmpcmdUmbilicals.Name = "cmpcmdUmbilicals";
         cmpcmdUmbilicals.Size = new Size(76, 20);
         cmpcmdUmbilicals.TabIndex = 1;
         cmpcmdUmbilicals.TabStop = false;
         cmpcmdUmbilicals.Click += new EventHandler(Umbilicals_Click);
         // 
         // cmpcmdFlowlines
         // 
         cmpcmdFlowlines.Caption = "Flowlines";
         cmpcmdFlowlines.Location = new Point(27, 12);
         cmpcmdFlowlines.Name = "cmpcmdFlowlines";
         cmpcmdFlowlines.Size = new Size(76, 20);
         cmpcmdFlowlines.TabIndex = 0;
         cmpcmdFlowlines.TabStop = false;
         cmpcmdFlowlines.Click += new EventHandler(Flowlines_Click);
         // 
         // grpMultiphasePumping
         // 
         grpMultiphasePumping.Controls.Add(qvalcboMultiphasePumpingVoltage);
         grpMultiphasePumping.Controls.Add(qvaltxtMultiphasePumpingPower);
         grpMultiphasePumping.FlatStyle = FlatStyle.System;
         grpMultiphasePumping.Location = new Point(8, 118);
         grpMultiphasePumping.Name = "grpMultiphasePumping";
         grpMultiphasePumping.Size = new Size(292, 78);
         grpMultiphasePumping.TabIndex = 1;
         grpMultiphasePumping.TabStop = false;
         grpMultiphasePumping.Text = "Multiphase pumping";
         // 
         // qvalcboMultiphasePumpingVoltage
         // 
         qvalcboMultiphasePumpingVoltage.Caption = "Voltage";
         qvalcboMultiphasePumpingVoltage.Location = new Point(15, 48);
         qvalcboMultiphasePumpingVoltage.Margin2 = 235;
         qvalcboMultiphasePumpingVoltage.Name = "qvalcboMultiphasePumpingVoltage";
         qvalcboMultiphasePumpingVoltage.ReadOnly = true;
         qvalcboMultiphasePumpingVoltage.Size = new Size(271, 24);
         qvalcboMultiphasePumpingVoltage.TabIndex = 1;
         qvalcboMultiphasePumpingVoltage.UseEnumeration = false;
         // 
         // qvaltxtMultiphasePumpingPower
         // 
         qvaltxtMultiphasePumpingPower.Caption = "Power";
         qvaltxtMultiphasePumpingPower.Location = new Point(14, 23);
         qvaltxtMultiphasePumpingPower.Margin2 = 235;
         qvaltxtMultiphasePumpingPower.Name = "qvaltxtMultiphasePumpingPower";
         qvaltxtMultiphasePumpingPower.Size = new Size(272, 24);
         qvaltxtMultiphasePumpingPower.TabIndex = 0;
         // 
         // QInputSheetSubsea
         // 
         ForeColor = SystemColors.ControlText;
         Name = "QInputSheetSubsea";
         Size = new Size(324, 474);
         qvalcntMain.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(pbWarn)).EndInit();
         groupBoxMain.ResumeLayout(false);
         tabPage1.ResumeLayout(false);
         groupBox5.ResumeLayout(false);
         groupBox5.PerformLayout();
         groupBox1.ResumeLayout(false);
         tabPage2.ResumeLayout(false);
         groupBox3.ResumeLayout(false);
         groupBox3.PerformLayout();
         groupBoxFlowlineDefaults.ResumeLayout(false);
         groupBoxFlowlineDefaults.PerformLayout();
         tabPage3.ResumeLayout(false);
         gbHipps.ResumeLayout(false);
         groupBox4.ResumeLayout(false);
         groupBox2.ResumeLayout(false);
         groupBox2.PerformLayout();
         tabPage4.ResumeLayout(false);
         gbTieInPointDesignPressure.ResumeLayout(false);
         gbTieInPointTemperature.ResumeLayout(false);
         grbTopOfRiserPressures.ResumeLayout(false);
         tabPage5.ResumeLayout(false);
         grpElectricalHeating.ResumeLayout(false);
         grpFacilities.ResumeLayout(false);
         grpMultiphasePumping.ResumeLayout(false);
         ResumeLayout(false);
      }

      /// <summary>
      /// The order of steps is fixed: synchronise the container, read the properties, create the
      /// controls, colour the tabs, fill the fixed combo lists, and only then bind values and set
      /// the appearance.
      /// </summary>
      private void Init()
      {
         // The properties are read before InitializeComponent, so the synchronised component must
         // already be set on the container created by the base class.
         qvalcntMain.ComponentForSynchronisation = base.ThisComponent as IRecalculable;

         // The `as` cast yields null for a component that is not an IQTechnicalEngine, so reading
         // Properties then throws a NullReferenceException.
         _SubseaProperties = (base.ThisComponent as IQTechnicalEngine).Properties;

         // No control exists before this call, and every step below touches a control.
         InitializeComponent();

         // Applies the Control background to every page in groupBoxMain, which also covers any
         // page added after the designer code ran.
         SetTabControlBackColour();

         qvalcboSpareSlotsType.Items = Subsea.UISpareSlotTypes();
         // Items are assigned before UseEnumeration is switched on, so the combo maps enumeration
         // values against a list that is already filled.
         qvalcboSpareSlotsType.UseEnumeration = true;

         // Fills the development type combo from the list of UI types and, as with the spare slot
         // combo, switches enumeration mode on only after Items is assigned.
         qvalcboType.Items = Subsea.UIDevelopmentTypes();
         qvalcboType.UseEnumeration = true;

         // The item size list is fixed here, while the pressure and voltage lists are built during
         // binding because they depend on the unit of the stored value.
         qvalcboMaximumWellsPerItem.Items = Subsea.SubseaItemSizes();

         qvalcboSoilConditions.Items = Subsea.UISoilConditionTypes();
         qvalcboSoilConditions.UseEnumeration = true;

         qvalcboPressure.UseEnumeration = true;
         // The pressure rating list comes from the current unit in SetUpDesignPressureComboBox;
         // here only enumeration mode and 3 significant digits are fixed.
         qvalcboPressure.Precision = new Precision(QPrecisionType.SignificantFigures, 3);

         // Binding runs last, so each control receives its QValue only after its item list and
         // enumeration mode are in place.
         InitialiseQValueControls();

         // The wellhead shut-in pressure label overlaps its value box, whose caption is empty, so
         // it is brought to the front to stay visible.
         lblWellheadShutInPressure.BringToFront();
      }
      #endregion Constructor

      #region Main Methods.

      /// <summary>
      /// Binds every control to its property and ends with an appearance refresh. It runs once from
      /// Init and again after the schematic form closes with OK, so it must be safe to call on
      /// controls that are already bound.
      /// </summary>
      private void InitialiseQValueControls()
      {
         _SubseaProperties = (base.ThisComponent as IQTechnicalEngine).Properties;

         #region Primary.
         qvaltxtProdWells.QValue = _SubseaProperties["ProductionWells"];

         // A true MainProduct binds the production flowrate field to liquid flow; otherwise it is
         // bound to gas flow.
         if (_SubseaProperties["MainProduct"].ToBoolean())
         {
            // The choice between liquid and gas is made only here. A later change of MainProduct
            // does not rebind this field until this method runs again, because
            // UpdateAppearanceOfInputSheet never touches qvaltxtProdFlow.
            qvaltxtProdFlow.QValue = _SubseaProperties["ProductionHCLiquidFlow"];
         }
         else
         {
            qvaltxtProdFlow.QValue = _SubseaProperties["ProductionGasFlow"];
         }

         qvaltxtWIWells.QValue = _SubseaProperties["WaterInjectionWells"];
         qvaltxtWIFlow.QValue = _SubseaProperties["WaterInjectionFlow"];

         qvaltxtGIWells.QValue = _SubseaProperties["GasInjectionWells"];
         qvaltxtGIFlow.QValue = _SubseaProperties["GasInjectionFlow"];

         // For cluster and template, UpdateAppearanceOfInputSheet binds these spare slot values
         // again; for satellite, it clears the text box binding.
         qvaltxtSpareSlots.QValue = _SubseaProperties["SpareSlots"];
         qvalcboSpareSlotsType.QValue = _SubseaProperties["SpareSlotsType"];

         qvalchkChemInj.QValue = _SubseaProperties["ChemicalInjectionService"];
         qvalchkTestService.QValue = _SubseaProperties["TestService"];
         qvalchkGasLift.QValue = _SubseaProperties["GasLiftService"];
         qvaltxtGasLiftRatio.QValue = _SubseaProperties["GasLiftRatio"];
         qvaltxtWellGasLiftFlowratePerWell.QValue = _SubseaProperties["WellGasLiftFlowratePerWell"];
         qvalchkMultiphaseMetering.QValue = _SubseaProperties["MultiphaseMetering"];
          #endregion Primary

         #region Layout.
         // UpdateAppearanceOfInputSheet reads ItemType as an int to choose the cluster, template
         // or satellite handling.
         qvalcboType.QValue = _SubseaProperties["ItemType"];
         qvalcboMaximumWellsPerItem.QValue = _SubseaProperties["MaximumWellsPerItem"];

         qvaltxtInfieldFlowlineLength.QValue = _SubseaProperties["InfieldFlowlineLength"];

         // The tie-back checkbox is disabled while the configuration is protected.
         qvalchkTieback.QValue = _SubseaProperties["IsTieBackConfiguration"];
         qvaltxtTiebackLength.QValue = _SubseaProperties["TieBackLength"];
         #endregion Layout.

         #region Features.
         qvaltxtWaterDepth.QValue = _SubseaProperties["WaterDepth"];
         qvaltxtWellheadShutInPressure.QValue = _SubseaProperties["WellheadShutInPressure"];

         // Runs after _SubseaProperties has been refreshed above, because it reads DesignPressure
         // from the cached set.
         SetUpDesignPressureComboBox();

         qvaltxtWellheadTemperature.QValue = _SubseaProperties["WellheadTemperature"];

         qvalcboSoilConditions.QValue = _SubseaProperties["SoilCondition"];

         qvalchkThroughPigging.QValue = _SubseaProperties["Pigging"];
         qvalchkTrawlProtect.QValue = _SubseaProperties["Trawlprot"];

         // The HIPPS checkbox has no caption and sits on the group box's caption line, so the
         // group title "HIPPS" serves as its label.
         qvalchkHipps.QValue = _SubseaProperties["Hipps"];
         qvaltxtHippsMinimumFlowlineLength.QValue = _SubseaProperties["HippsMinimumFlowlineLength"];
         qvalchkAcidGas.QValue = _SubseaProperties["Acidgas"];

         qvalchkDiverless.QValue = _SubseaProperties["Diverless"];
         qvalchkRetrievableSubsea.QValue = _SubseaProperties["RetrievableModules"];
         qvalchkInterventionTools.QValue = _SubseaProperties["InterventionTools"];
         #endregion Features.

         #region Tie-in Point.         

         // The five top-of-riser pressures bind the tie-in point tab, one per service, in the same
         // order as the fields on screen.
         qvaltxtProductionPressure.QValue = _SubseaProperties["ProductionTopOfRiserPressure"];
         qvaltxtWaterInjectionPressure.QValue = _SubseaProperties["WaterInjectionTopOfRiserPressure"];
         qvaltxtGasInjectionPressure.QValue = _SubseaProperties["GasInjectionTopOfRiserPressure"];
         qvaltxtTestServicePressure.QValue = _SubseaProperties["TestServiceTopOfRiserPressure"];
         qvaltxtGasLiftPressure.QValue = _SubseaProperties["GasLiftTopOfRiserPressure"];

         qvaltxtProdTsDesignPressureTieInPoint.QValue = _SubseaProperties["ProdTsTieInPointDesignPressure"];
         qvaltxtProductionTemperature.QValue = _SubseaProperties["ProductionTieInPointTemperature"];         
         #endregion Tie-in Point.

         #region Auxilliaries
         // The DEH voltage and multiphase pumping voltage below follow the same three steps: read
         // the value, build the list in its unit, then bind.
         qvaltxtElectricalHeatingContinuousPower.QValue = _SubseaProperties["ElectricalHeatingPowerContinuous"];
         qvaltxtElectricalHeatingIntermittentPower.QValue = _SubseaProperties["ElectricalHeatingPowerIntermittent"];

         QValue cElectricalHeatingDehVoltage = _SubseaProperties["ElectricalHeatingVoltageDeh"];
         // The voltage choices depend on the unit of the stored value, so the list is built from
         // its UnitID before the value is bound.
         qvalcboElectricalHeatingVoltageDeh.Items = DehVoltage.GetDisplayList(cElectricalHeatingDehVoltage.UnitID);
         qvalcboElectricalHeatingVoltageDeh.QValue = cElectricalHeatingDehVoltage;

         // The multiphase pumping voltage combo was made ReadOnly in InitializeComponent, so its
         // value is only shown.
         qvaltxtMultiphasePumpingPower.QValue = _SubseaProperties["MultiphasePumpingPower"];

         QValue cMultiphasePumpingVoltage = _SubseaProperties["MultiphasePumpingVoltage"];
         qvalcboMultiphasePumpingVoltage.Items = Subsea.GetMppVoltageDisplayList(cMultiphasePumpingVoltage.UnitID);
         qvalcboMultiphasePumpingVoltage.QValue = cMultiphasePumpingVoltage;
         #endregion Auxilliaries

         // Appearance is refreshed after all bindings, so the read-only states and the satellite
         // clearing apply to the values just bound.
         UpdateAppearanceOfInputSheet();
      }

      /// <summary>
      /// Items is filled before QValue is assigned, so the bound pressure is matched against
      /// choices in its own unit. The unit comes from QUnit.ID here, whereas the voltage lists use
      /// UnitID.
      /// </summary>
      private void SetUpDesignPressureComboBox()
      {
         QValue designPressureQValue = _SubseaProperties["DesignPressure"];
         // The pressure choices are built in the unit of the stored design pressure, so a unit
         // change needs this method to run again.
         qvalcboPressure.Items = DesignPressure.UIDesignPressureTypes(designPressureQValue.QUnit.ID);
         qvalcboPressure.QValue = designPressureQValue;
      }

      /// <summary>
      /// Called once from Init after the tab pages exist.
      /// </summary>
      private void SetTabControlBackColour()
      {
         foreach (TabPage tabPage in groupBoxMain.TabPages)
         {
            tabPage.BackColor = SystemColors.Control;
         }
      }

      /// <summary>
      /// Sets the caption of the item size row. It runs at the end of every appearance refresh,
      /// replacing the designer text "Maximum wells per cluster".
      /// </summary>
      private void SetMaximumItemSizeLabelText(SubseaConfigItemType developmentType)
      {
         // For example, Template gives "Maximum wells per template". Satellite uses "item".
         string labelText = "Maximum wells per ";
         string configItem = String.Empty;

         switch (developmentType)
         {
            case SubseaConfigItemType.WellSatellite:
               configItem = "item";
               break;

            case SubseaConfigItemType.WellCluster:
               configItem = "cluster";
               break;

            case SubseaConfigItemType.WellTemplate:
               configItem = "template";
               break;

            default:
               // UpdateAppearanceOfInputSheet already throws for any type outside the three
               // handled ones, so this branch is reached only when the method is called directly
               // with another value.
               throw new ArgumentOutOfRangeException(developmentType.ToString(), "Unknown subsea development type parameter in QInputSheetSubsea SetMaximumItemSizeLabelText");
         }

         lblMaximumWellsPerItem.Text = labelText + configItem;
      }

      /// <summary>
      /// Runs in two stages. First it shows or hides the overlays and sets read-only and enabled
      /// states from the protected flag. Then it applies the development type overrides. The second
      /// stage must come after the first, because the satellite branch re-shows overlays that the
      /// unprotected branch has just hidden.
      /// </summary>
      private void UpdateAppearanceOfInputSheet()
      {
         #region Locking flag set
         // While ProtectedConfiguration is true, well counts, spare slots, development type, item
         // size and tie-back are frozen. Read-only overlays with labels show their values, and
         // bold marks a value that is itself locked.
         bool isSubseaLocked = _SubseaProperties["ProtectedConfiguration"].ToBoolean();

         // Each of the three protected fields (type, item size and spare slot type) gets a bold or
         // regular overlay label depending on whether its own value is locked.
         if (isSubseaLocked)
         {
            if (_SubseaProperties["ItemType"].IsLocked)
            {
               SetLabelFontStyle(lblDisabledType, FontStyle.Bold);
            }
            else
            {
               SetLabelFontStyle(lblDisabledType, FontStyle.Regular);
            }
            
            // lblDevelopmentType is made visible only in this protected branch and is hidden again
            // in the unprotected branch.
            lblDevelopmentType.Visible = true;
            lblDisabledType.Visible = true;
            // The label is raised above the disabled box so that its text is drawn on top of the
            // grey backdrop.
            lblDisabledType.BringToFront();
            txtDisabledType.Visible = true;
            txtDisabledType.BackColor = ControlColor.DisabledBackground;

            if (_SubseaProperties["MaximumWellsPerItem"].IsLocked)
            {
               SetLabelFontStyle(lblDisabledItemSize, FontStyle.Bold);
            }
            else
            {
               SetLabelFontStyle(lblDisabledItemSize, FontStyle.Regular);
            }
            
            txtDisabledItemSize.Visible = true;
            // The box is raised before the label below, so the label ends up on top; the reverse
            // order would hide the text behind the box.
            txtDisabledItemSize.BringToFront();
            txtDisabledItemSize.BackColor = ControlColor.DisabledBackground;

            lblDisabledItemSize.Visible = true;
            // MaximumWellsPerItem is shown as a whole number, so a fractional value is truncated
            // by ToInt.
            lblDisabledItemSize.Text = _SubseaProperties["MaximumWellsPerItem"].ToInt().ToString();
            lblDisabledItemSize.BringToFront();

            if (_SubseaProperties["SpareSlotsType"].IsLocked)
            {
               SetLabelFontStyle(lblDisabledSpareSlotsType, FontStyle.Bold);
            }
            else
            {
               SetLabelFontStyle(lblDisabledSpareSlotsType, FontStyle.Regular);
            }

            txtDisabledSpareSlotsType.Visible = true;
            txtDisabledSpareSlotsType.BringToFront();
            txtDisabledSpareSlotsType.BackColor = ControlColor.DisabledBackground;

            QValue qValue = _SubseaProperties["SpareSlotsType"];
            // A null spare slot type is shown as an empty label rather than the text of a null
            // value.
            lblDisabledSpareSlotsType.Text = qValue.IsNull ? (String.Empty) : (qValue.ToString());
            lblDisabledSpareSlotsType.BringToFront();
            lblDisabledSpareSlotsType.Visible = true;

            // The well count text boxes become ReadOnly, while the combos and the tie-back
            // checkbox are disabled through Enabled instead.
            qvaltxtProdWells.ReadOnly = true;
            qvaltxtWIWells.ReadOnly = true;
            qvaltxtGIWells.ReadOnly = true;
            qvaltxtSpareSlots.ReadOnly = true;

            qvalcboSpareSlotsType.Enabled = false;
            qvalcboType.Enabled = false;
            qvalcboMaximumWellsPerItem.Enabled = false;
            qvalchkTieback.Enabled = false;

            // The extra button becomes "Restore default schematic" only while the configuration is
            // protected; otherwise it is hidden.
            DimensionExtraFunctionalityButton("Restore default schematic", true);
         }
         else //an input has changed the subsea configuration to unlocked,  or has been opened unlocked
         {
            // All six overlay controls are hidden here. Only the satellite branch further down can
            // show the item size and spare slot type overlays again.
            lblDisabledSpareSlotsType.Visible = false;
            txtDisabledSpareSlotsType.Visible = false;
            lblDevelopmentType.Visible = false;
            lblDisabledType.Visible = false;
            txtDisabledType.Visible = false;
            lblDisabledItemSize.Visible = false;
            txtDisabledItemSize.Visible = false;

            qvaltxtProdWells.ReadOnly = false;
            qvaltxtWIWells.ReadOnly = false;
            qvaltxtGIWells.ReadOnly = false;
            qvaltxtSpareSlots.ReadOnly = false;

            qvalcboType.Enabled = true;
            qvalcboSpareSlotsType.Enabled = true;
            qvalcboMaximumWellsPerItem.Enabled = true;
            qvalchkTieback.Enabled = true;

            // An empty caption with false hides the extra button while the configuration is not
            // protected.
            DimensionExtraFunctionalityButton(String.Empty, false);
         }
         #endregion Locking flag set
         
         #region MainItem conditional setting
         // ItemType is read as an int and cast, so a stored value outside Cluster, Template or
         // Satellite reaches the default branch and throws.
         SubseaConfigItemType developmentType = (SubseaConfigItemType)_SubseaProperties["ItemType"].ToInt();

         switch (developmentType)
         {
            case SubseaConfigItemType.WellCluster:
            case SubseaConfigItemType.WellTemplate:
               // Cluster and template rebind spare slots, slot type and item size because a switch
               // back from satellite left these controls unbound.
               qvaltxtSpareSlots.QValue = _SubseaProperties["SpareSlots"];
               qvalcboSpareSlotsType.QValue = _SubseaProperties["SpareSlotsType"];
               qvalcboMaximumWellsPerItem.QValue = _SubseaProperties["MaximumWellsPerItem"];
               // The item size combo is editable only while the configuration is not protected.
               qvalcboMaximumWellsPerItem.Enabled = !isSubseaLocked;
               break;

            case SubseaConfigItemType.WellSatellite:
               // A satellite has no spare slots or item size, so both bindings are cleared and the
               // disabled overlays are shown blank even when the configuration is not protected.
               qvaltxtSpareSlots.QValue = null;
               qvalcboMaximumWellsPerItem.QValue = null;
               qvalcboMaximumWellsPerItem.Enabled = false;
               // Forces a repaint, so the combo shows empty at once after its value is cleared.
               qvalcboMaximumWellsPerItem.Refresh();
               lblDisabledItemSize.Visible = true;
               txtDisabledItemSize.Visible = true;
               // The overlay labels are blanked, so a protected satellite shows no leftover item
               // size or slot type from the lock stage above.
               lblDisabledItemSize.Text = "";
               lblDisabledSpareSlotsType.Visible = true;
               txtDisabledSpareSlotsType.Visible = true;
               lblDisabledSpareSlotsType.Text = "";
               break;

            default:
               throw new ArgumentOutOfRangeException(developmentType.ToString(), "Unhandled subsea development type parameter in QInputSheetSubsea qvalcboType_ValueChanged");
         }
         #endregion MainItem conditional setting
         // Both calls run on every refresh, so the overlay type text and the row caption follow
         // the stored ItemType whether or not the overlays are visible.
         SetDisabledType(developmentType);
         SetMaximumItemSizeLabelText(developmentType);
      }

      private void SetLabelFontStyle(Label label, FontStyle requiredFontStyle)
      {
         // A new Font is built from the current one with only the style changed. The disabled
         // colours are applied whatever the style.
         Font font = new Font(label.Font, requiredFontStyle);
         label.Font = font;

         label.ForeColor = ControlColor.DisabledForeground;
         label.BackColor = ControlColor.DisabledBackground;
      }
      #endregion Main Methods
      
      #region Event handling.

      /// <summary>
      /// The first delegate builds the flowline form and the second runs once it has closed.
      /// </summary>
      private void Flowlines_Click(object sender, System.EventArgs e)
      {
         // After the flowline editor closes, costs are recalculated and the controls reloaded,
         // because flowline edits change values shown on this sheet.
         ShowComponentExtraInputForm(() => new frmSubseaFlowlines(ThisComponent),
                              () =>
                              {
                                 RaiseUpdateCostEvent();
                                 qvalcntMain.RefreshValues();
                              });
      }

      private void Installation_Click(object sender, System.EventArgs e)
      {
         // A direct cast, so a component that is not a Subsea throws InvalidCastException before
         // any form opens.
         Subsea subsea = (Subsea)ThisComponent;
         // The installation editor works on the subsea's installation subcomponent, and the subsea
         // itself is passed to it.
         ShowSubComponentForm<SubseaInstallation>(() => subsea.InstallationSubComponent,
                              (subComponent) => new frmSubseaInstallation(subComponent, subsea));
      }

      private void Umbilicals_Click(object sender, System.EventArgs e)
      {
         // Unlike Flowlines_Click, no after-close callback is passed, so this button raises no
         // cost event and does not refresh the controls.
         ShowComponentExtraInputForm(() => new frmSubseaUmbilicals(ThisComponent));
      }

      /// <summary>
      /// Handle visualization of Subsea Schematic form
      /// </summary>
      private void SubseaSchematic_Click(object sender, System.EventArgs e)
      {
         // The DomainManager instance is captured once and shared by the three delegates: build
         // the form, handle OK, and handle cancel.
         DomainManager domainManager = DomainManager.Instance();
         ShowComponentForm(() =>
         {
            SubseaUI wrapper = new SubseaUI(ThisComponent as Subsea);
            //Clone the Subsea Component, so that if the user chooses to Cancel in the Form, the Undo action reverts everything back to the state immediately before the form opened
            domainManager.CloneComponent(ThisComponent);

            // Setting lock lock must be after cloning otherwise the clone cannot be locked on cancelling out of the form.
            QValue protectedConfiguration = ((IQTechnicalEngine)ThisComponent).Properties["ProtectedConfiguration"];
            // Parse stores true and IsLocked locks it, so the component reads as protected while
            // the schematic form is open. On cancel, the undo restores the state saved in the
            // clone.
            protectedConfiguration.Parse(true);
            protectedConfiguration.IsLocked = true;

            frmMain form = new frmMain(wrapper);
            // The schematic form obtains its report sections through frm_RequestReportSection.
            form.RequestReportSection += new SubseaPrintReportDelegate(frm_RequestReportSection);
            return form;
         },
         () =>
         {
            // On OK the saved clone is no longer needed for undo, so it is dropped before the
            // configuration is marked protected and the controls are rebound.
            domainManager.ResetLastClone();

            (ThisComponent as IComponentSubsea).IsConfigurationProtected = true;

            // The cost event is raised before the controls are rebound.
            RaiseUpdateCostEvent();
            // Rebinding reloads every control from the properties, which may have been replaced by
            // the schematic editor, and then refreshes the locked or unlocked appearance.
            InitialiseQValueControls();
         },
         () =>
         {
            //If cancel is pressed in the host, it will undo the changes
            domainManager.UndoChangeWithinComponent(ThisComponent, domainManager.Project);
         });
      }
      #endregion Event handling.
      /// <summary>
      /// Answers each request by placing a new input report section on the event arguments, which
      /// the schematic form then reads.
      /// </summary>
      private void frm_RequestReportSection(object sender, SubseaPrintReportEventArgs e)
      {
         // The schematic form's report request is answered with an input report section for the
         // subsea it names.
         SubseaInputReportSection subsea = new SubseaInputReportSection(e.SubseaComponent);
         e.ReportSection = subsea;
      }

      void qvalcntMain_LockStatusChanged(object sender, EventArgs e)
      {
         QValueControl qValueControl = sender as QValueControl;

         // The refresh runs only when a control with a non-null value becomes unlocked; locking a
         // value or a null value leaves the sheet as it is.
         if (qValueControl != null && qValueControl.QValue != null && !qValueControl.QValue.IsNull && !qValueControl.QValue.IsLocked)
         {
            // An unlock can clear a field's protection state, so the full appearance logic runs
            // again.
            UpdateAppearanceOfInputSheet();
         }
      }

      void qvalcntMain_ValueChanged(object sender, EventArgs e)
      {
         QValueControl qValueControl = sender as QValueControl;
         // The sender is assumed to be a QValueControl; any other sender throws here.
         string qValueControlName = qValueControl.Name;

         // Edits to gas lift ratio, tie-back length and spare slots do not change the layout
         // state, so they skip the appearance refresh. Every other value change re-evaluates lock
         // state and development type.
         if ((!qValueControlName.Equals(qvaltxtGasLiftRatio.Name, StringComparison.InvariantCultureIgnoreCase)) &&
             (!qValueControlName.Equals(qvaltxtTiebackLength.Name, StringComparison.InvariantCultureIgnoreCase)) &&
             (!qValueControlName.Equals(qvaltxtSpareSlots.Name, StringComparison.InvariantCultureIgnoreCase)))
         {
            // These three names are compared ignoring case; every other control name, including
            // the container's own changes, triggers a refresh.
            UpdateAppearanceOfInputSheet();
         }
      }
      #region Extra Functionality Button.
      /// <summary>
      /// Base hook for the extra button, which UpdateAppearanceOfInputSheet shows only while the
      /// configuration is protected.
      /// </summary>
      protected override void ExtraFunctionalityOnClick()
      {
         // Confirming clears the protected flag and applies, which regenerates the schematic from
         // the default well counts and type. Any manual schematic edits are discarded.
         string message = "The schematic will be regenerated from the default number of wells and development type." + Environment.NewLine + "User changes to the schematic will be lost. Do you want to continue?";
         // Only Yes continues; No closes the message and leaves the component and the sheet
         // unchanged.
         if(System.Windows.Forms.MessageBox.Show(this, message, "QUE$TOR", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
         {
            (ThisComponent as IComponentSubsea).IsConfigurationProtected = false;

            // Apply runs before RefreshValues so the controls show the regenerated values.
            Apply();
            qvalcntMain.RefreshValues();

            // With protection now cleared, this refresh takes the unprotected branch, hiding the
            // overlays and the extra button.
            UpdateAppearanceOfInputSheet();
         }
      }
      #endregion Extra Functionality Button.
      /// <summary>
      /// Writes the overlay text for the development type, for example WellTemplate gives
      /// "Template"; any other value throws.
      /// </summary>
      private void SetDisabledType(SubseaConfigItemType developmentType)
      {
         switch (developmentType)
         {
            case SubseaConfigItemType.WellCluster:
               lblDisabledType.Text = CLUSTER;
               break;

            case SubseaConfigItemType.WellTemplate:
               lblDisabledType.Text = TEMPLATE;
               break;

            case SubseaConfigItemType.WellSatellite:
               lblDisabledType.Text = SATELLITE;
               break;

            default:
               throw new ArgumentOutOfRangeException(developmentType.ToString(), "Unhandled development type in QInputSheetSubsea.SetDisabledType()");
         }
      }
      
      /// <summary>
      /// Adds nothing to the base behaviour, and no appearance refresh follows a lock-all here.
      /// </summary>
      protected override void OnLockAll()
      {
         base.OnLockAll();
      }

      protected override void OnUnlockAll()
      {
         // For a protected schematic, Yes unprotects so it is regenerated, No unlocks the other
         // values but keeps the schematic, and Cancel aborts the whole unlock.
         if (_SubseaProperties["ProtectedConfiguration"].ToBoolean())
         {
            string message = "The schematic will be regenerated from the default number of wells and development type. User changes will be lost.";
            message += Environment.NewLine + "Select Yes to regenerate, No to unlock all other values but retain current schematic, or Cancel";

            DialogResult result = System.Windows.Forms.MessageBox.Show(this, message, "QUE$TOR", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
            // Yes clears protection before the base unlock. No falls through with protection kept,
            // so the base unlock still runs.
            if (result == DialogResult.Yes)
            {
               (ThisComponent as IComponentSubsea).IsConfigurationProtected = false;
               // The wait cursor is set only on the Yes path, and this method does not reset it
               // afterwards.
               this.Cursor = Cursors.WaitCursor;
            }
            else if (result == DialogResult.Cancel)
            {
               // Cancel returns before base.OnUnlockAll, so nothing is unlocked and no refresh
               // happens.
               this.Cursor = Cursors.Default;
               return;
            }
         }
         else
         {
            (ThisComponent as IComponentSubsea).SetIsNewConfigurationRequiredFlag(true);
         }

         // Reached on Yes, on No, and whenever the configuration was not protected. In that last
         // case the new-configuration-required flag was set instead of clearing protection.
         base.OnUnlockAll();

         // The refresh runs after the base unlock, so the read-only and overlay states reflect the
         // unlocked values and the new protected flag.
         UpdateAppearanceOfInputSheet();
      }
   }
}
