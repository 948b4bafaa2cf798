using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation.QValueControls;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Presentation.CustomControl
{
    public class QInputSheetDrilling : QValueInputSheetBase
    {
        private Drilling _Drilling;

        private QProperties _Drilling_TE;

        private SubComponentButton cmpcmdDrillingCurves;

        private SubComponentButton cmpcmdDrillingProfiles;

        private TabControl tabControlMain;

        private TabPage tabPagePrimary;

        private GroupBox gbWellDetails;

        private QValueTextBox qvaltxtExWells;

        private Label lblFlowrateHeader;

        private Label lblNumberOfWells;

        private QValueTextBox qvaltxtGIFlow;

        private QValueTextBox qvaltxtWIFlow;

        private QValueTextBox qvaltxtProdFlow;

        private QValueTextBox qvaltxtGIWells;

        private QValueTextBox qvaltxtWIWells;

        private Label lblGI;

        private Label lblWI;

        private Label lblProduction;

        private Label lblExploration;

        private QValueTextBox qvaltxtProdWells;

        private GroupBox gbReservoir;

        private QValueTextBox qvaltxtResTemperature;

        private QValueComboBox qvalcboDesignPressure;

        private QValueTextBox qvaltxtWaterDepth;

        private QValueTextBox qvaltxtResPressure;

        private QValueTextBox qvaltxtResDepth;

        private QValueCheckBox qvalchkAcidGas;

        private TabPage tabPageDrillingDetails;

        private GroupBox gbWellDesign;

        private QValueComboBox qvalcboTubingMaterial;

        private QValueTextBox qvaltxtLongestStepout;

        private Label lblDegrees;

        private QValueTextBox qvaltxtTripSpeed;

        private QValueComboBox qvalcboGeometry;

        private QValueTextBox qvaltxtRateOfBuild;

        private GroupBox gbRigDetails;

        private QValueComboBox qvalcboDrillingRig;

        private QValueComboBox qvalcboFloaterCategory;

        private TabPage tabPageEor;

        private GroupBox gbProdWellPumping;

        private QValueCheckBox qvalchkUseESPs;

        private GroupBox gbGasLift;

        private QValueTextBox qvaltxtGasLiftRatio;

        private QValueCheckBox qvalchkGasLift;

        private Label lblGeometry;

        private QValueTextBox qvaltxtDisabledGeometry;

        private TabPage tabPageEnvironment;

        private GroupBox gbWoW;

        private Label lblPctWowFloater;

        private Label lblPctWowJackup;

        private Label lblPctWowPlatform;

        private QValueTextBox qvaltxtFloaterWow;

        private QValueTextBox qvaltxtJackupWow;

        private QValueTextBox qvaltxtPlatformWow;

        private QValueTextBox qvaltxtPowerPerPump;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public QInputSheetDrilling(QFieldDevComponent component)
            : base(component)
        {
            this._Drilling_TE = ((IQTechnicalEngine)component).Properties;
            this._Drilling = (Drilling)component;
            this.qvalcntMain.ComponentForSynchronisation = (IRecalculable)component;

            this.Init();
        }

        private void ProductionOrExplorationDisplay()
        {
            bool isProduction;

            if (this._Drilling.IsExplorationType)
            {
                DrillingRigSpecificType drillingRig = (DrillingRigSpecificType)this._Drilling_TE["RigSpecific2"].ToInt();
                this.lblExploration.Text = Drilling.ExplorationAppraisalDisplayString(drillingRig);

                this._Drilling.SetProductionWellsAndFlowQValuesToNull();
                this.qvaltxtExWells.QValue = this._Drilling_TE["ExplorationAppraisalWells"];
                isProduction = false;
            }
            else
            {
                this._Drilling.SetExplorationWellsQValuesToNull();
                this.qvaltxtProdWells.QValue = this._Drilling_TE["ProductionWells"];
                this.qvaltxtProdFlow.QValue = this._Drilling_TE["ProductionFlow"];
                this.qvaltxtWIWells.QValue = this._Drilling_TE["WIWells"];
                this.qvaltxtWIFlow.QValue = this._Drilling_TE["WIFlow"];
                this.qvaltxtGIWells.QValue = this._Drilling_TE["GIWells"];
                this.qvaltxtGIFlow.QValue = this._Drilling_TE["GIFlow"];

                isProduction = true;
            }

            this.lblFlowrateHeader.Visible = isProduction;
            this.lblProduction.Visible = isProduction;
            this.lblWI.Visible = isProduction;
            this.lblGI.Visible = isProduction;
            this.lblExploration.Visible = ! isProduction;
            this.qvaltxtProdWells.Visible = isProduction;
            this.qvaltxtWIWells.Visible = isProduction;
            this.qvaltxtGIWells.Visible = isProduction;
            this.qvaltxtProdFlow.Visible = isProduction;
            this.qvaltxtWIFlow.Visible = isProduction;
            this.qvaltxtGIFlow.Visible = isProduction;
            this.qvaltxtExWells.Visible = ! isProduction;
        }

        private void Init()
        {
            this.InitializeComponent();
            this.InitialiseQValueControls();
        }
        private void InitialiseQValueControls()
        {            
            this.qvalcboDrillingRig.UseEnumeration = true;
            this.qvalcboDrillingRig.QValue = this._Drilling_TE["RigSpecific2"];
            this.qvalcboGeometry.UseEnumeration = true;
            this.qvalcboGeometry.QValue = this._Drilling_TE["WellProfile"];
            this.qvalcboFloaterCategory.UseEnumeration = true;
            this.qvalcboFloaterCategory.QValue = this._Drilling_TE["FloaterPetroCategory"];
            this.qvaltxtProdWells.QValue = this._Drilling_TE["ProductionWells"];
            this.qvaltxtProdWells.Enabled = true;
            this.qvaltxtProdFlow.QValue = this._Drilling_TE["ProductionFlow"];

            if (this.qvaltxtProdFlow.QValue.QUnitCategory.ID == QUnitCategoryID.GasStandardFlow)
            {
                this.lblProduction.Text = "Gas production";
            }
            else
            {
                this.lblProduction.Text = "Oil production";
            }

            this.qvaltxtProdFlow.Enabled = true;

            this.ProductionOrExplorationDisplay();

            this.qvaltxtWaterDepth.QValue = this._Drilling_TE["WaterDepth"];
            this.qvaltxtWaterDepth.Enabled = true;
            this.qvaltxtResDepth.QValue = this._Drilling_TE["ReservoirDepth"];
            this.qvaltxtResDepth.Enabled = true;
            this.qvaltxtResPressure.QValue = this._Drilling_TE["ReservoirPressure"];
            this.qvaltxtResPressure.Enabled = true;
            this.qvaltxtResTemperature.QValue = this._Drilling_TE["ReservoirTemperature"];
            this.qvaltxtResTemperature.Enabled = true;


            this.qvaltxtTripSpeed.QValue = this._Drilling_TE["TripSpeed"];
            this.qvaltxtRateOfBuild.QValue = this._Drilling_TE["BuildRate"];
            this.qvaltxtLongestStepout.QValue = this._Drilling_TE["LongestStepout"];
            this.qvalchkAcidGas.QValue = this._Drilling_TE["AcidGas"];
            this.qvalchkUseESPs.QValue = this._Drilling_TE["UseESPs"];

            if (this._Drilling_TE["MainProduct"].ToBoolean())
            {
                this.qvalchkUseESPs.Enabled = true;
            }
            else
            {
                this.qvalchkUseESPs.Enabled = false;
            }

            this.qvaltxtPowerPerPump.QValue = this._Drilling_TE["PowerPerPump"];

            QUnitID unitId = this._Drilling_TE["DesignPressure"].QUnit.ID;
            this.qvalcboDesignPressure.Items = DesignPressure.UIDesignPressureTypes(unitId);
            this.qvalcboDesignPressure.UseEnumeration = true;
            this.qvalcboDesignPressure.QValue = this._Drilling_TE["DesignPressure"];
            this.qvalcboTubingMaterial.UseEnumeration = true;
            this.qvalcboTubingMaterial.QValue = this._Drilling_TE["TubingMaterial"];

            this.qvalchkGasLift.QValue = this._Drilling_TE["GasLiftService"];
            this.qvaltxtGasLiftRatio.QValue = this._Drilling_TE["GasLiftRatio"];

            this.qvaltxtPlatformWow.QValue = this._Drilling_TE["PlatformWowPct"];
            this.qvaltxtJackupWow.QValue = this._Drilling_TE["JackupWowPct"];
            this.qvaltxtFloaterWow.QValue = this._Drilling_TE["FloaterWowPct"];
            this.UpdateAppearanceOfInputSheet();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmpcmdDrillingCurves = new SubComponentButton();
            this.cmpcmdDrillingProfiles = new SubComponentButton();
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPagePrimary = new System.Windows.Forms.TabPage();
            this.gbRigDetails = new System.Windows.Forms.GroupBox();
            this.qvalcboDrillingRig = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvalcboFloaterCategory = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.gbWellDetails = new System.Windows.Forms.GroupBox();
            this.qvaltxtExWells = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.lblFlowrateHeader = new System.Windows.Forms.Label();
            this.lblNumberOfWells = new System.Windows.Forms.Label();
            this.qvaltxtGIFlow = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtWIFlow = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtProdFlow = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtGIWells = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtWIWells = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.lblGI = new System.Windows.Forms.Label();
            this.lblWI = new System.Windows.Forms.Label();
            this.lblProduction = new System.Windows.Forms.Label();
            this.lblExploration = new System.Windows.Forms.Label();
            this.qvaltxtProdWells = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.tabPageDrillingDetails = new System.Windows.Forms.TabPage();
            this.gbReservoir = new System.Windows.Forms.GroupBox();
            this.qvaltxtResTemperature = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalcboDesignPressure = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvaltxtWaterDepth = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtResPressure = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtResDepth = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalchkAcidGas = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.gbWellDesign = new System.Windows.Forms.GroupBox();
            this.lblGeometry = new System.Windows.Forms.Label();
            this.qvalcboTubingMaterial = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvaltxtLongestStepout = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.lblDegrees = new System.Windows.Forms.Label();
            this.qvaltxtTripSpeed = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtRateOfBuild = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtDisabledGeometry = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalcboGeometry = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.tabPageEor = new System.Windows.Forms.TabPage();
            this.gbProdWellPumping = new System.Windows.Forms.GroupBox();
            this.qvalchkUseESPs = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.gbGasLift = new System.Windows.Forms.GroupBox();
            this.qvaltxtGasLiftRatio = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalchkGasLift = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.tabPageEnvironment = new System.Windows.Forms.TabPage();
            this.gbWoW = new System.Windows.Forms.GroupBox();
            this.lblPctWowFloater = new System.Windows.Forms.Label();
            this.lblPctWowJackup = new System.Windows.Forms.Label();
            this.lblPctWowPlatform = new System.Windows.Forms.Label();
            this.qvaltxtFloaterWow = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtJackupWow = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtPlatformWow = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtPowerPerPump = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalcntMain.SuspendLayout();
            this.tabControlMain.SuspendLayout();
            this.tabPagePrimary.SuspendLayout();
            this.gbRigDetails.SuspendLayout();
            this.gbWellDetails.SuspendLayout();
            this.tabPageDrillingDetails.SuspendLayout();
            this.gbReservoir.SuspendLayout();
            this.gbWellDesign.SuspendLayout();
            this.tabPageEor.SuspendLayout();
            this.gbProdWellPumping.SuspendLayout();
            this.gbGasLift.SuspendLayout();
            this.tabPageEnvironment.SuspendLayout();
            this.gbWoW.SuspendLayout();
            this.SuspendLayout();
            // 
            // qvalcntMain
            // 
            this.qvalcntMain.Controls.Add(this.tabControlMain);
            this.qvalcntMain.Controls.Add(this.cmpcmdDrillingCurves);
            this.qvalcntMain.Controls.Add(this.cmpcmdDrillingProfiles);
            this.qvalcntMain.Size = new System.Drawing.Size(320, 401);
            // 
            // cmpcmdDrillingCurves
            // 
            this.cmpcmdDrillingCurves.Caption = "Drilling curves";
            this.cmpcmdDrillingCurves.Location = new System.Drawing.Point(12, 4);
            this.cmpcmdDrillingCurves.Name = "cmpcmdDrillingCurves";
            this.cmpcmdDrillingCurves.Size = new System.Drawing.Size(100, 20);
            this.cmpcmdDrillingCurves.TabIndex = 0;
            this.cmpcmdDrillingCurves.Click += new System.EventHandler(this.cmpcmdDrillingCurves_Click);
            // 
            // cmpcmdDrillingProfiles
            // 
            this.cmpcmdDrillingProfiles.Caption = "Drilling profiles";
            this.cmpcmdDrillingProfiles.Location = new System.Drawing.Point(210, 4);
            this.cmpcmdDrillingProfiles.Name = "cmpcmdDrillingProfiles";
            this.cmpcmdDrillingProfiles.Size = new System.Drawing.Size(100, 20);
            this.cmpcmdDrillingProfiles.TabIndex = 1;
            this.cmpcmdDrillingProfiles.Click += new System.EventHandler(this.cmpcmdDrillingProfiles_Click);
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPagePrimary);
            this.tabControlMain.Controls.Add(this.tabPageDrillingDetails);
            this.tabControlMain.Controls.Add(this.tabPageEor);
            this.tabControlMain.Controls.Add(this.tabPageEnvironment);
            this.tabControlMain.Location = new System.Drawing.Point(4, 30);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(316, 370);
            this.tabControlMain.TabIndex = 0;
            // 
            // tabPagePrimary
            // 
            this.tabPagePrimary.BackColor = System.Drawing.SystemColors.Control;
            this.tabPagePrimary.Controls.Add(this.gbRigDetails);
            this.tabPagePrimary.Controls.Add(this.gbWellDetails);
            this.tabPagePrimary.Location = new System.Drawing.Point(4, 22);
            this.tabPagePrimary.Name = "tabPagePrimary";
            this.tabPagePrimary.Size = new System.Drawing.Size(308, 344);
            this.tabPagePrimary.TabIndex = 0;
            this.tabPagePrimary.Text = "Primary";
            // 
            // gbRigDetails
            // 
            this.gbRigDetails.Controls.Add(this.qvalcboDrillingRig);
            this.gbRigDetails.Controls.Add(this.qvalcboFloaterCategory);
            this.gbRigDetails.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbRigDetails.Location = new System.Drawing.Point(2, 4);
            this.gbRigDetails.Name = "gbRigDetails";
            this.gbRigDetails.Size = new System.Drawing.Size(304, 80);
            this.gbRigDetails.TabIndex = 0;
            this.gbRigDetails.TabStop = false;
            this.gbRigDetails.Text = "Rig details";
            // 
            // qvalcboDrillingRig
            // 
            this.qvalcboDrillingRig.Caption = "Drilling rig";
            this.qvalcboDrillingRig.Location = new System.Drawing.Point(8, 20);
            this.qvalcboDrillingRig.Margin1 = 90;
            this.qvalcboDrillingRig.Margin2 = 280;
            this.qvalcboDrillingRig.Name = "qvalcboDrillingRig";
            this.qvalcboDrillingRig.Size = new System.Drawing.Size(288, 24);
            this.qvalcboDrillingRig.TabIndex = 0;
            this.qvalcboDrillingRig.UseEnumeration = false;
            this.qvalcboDrillingRig.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.DrillingRigValueChanged);
            this.qvalcboDrillingRig.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.DrillingRigLockChanged);
            // 
            // qvalcboFloaterCategory
            // 
            this.qvalcboFloaterCategory.Caption = "Floater category";
            this.qvalcboFloaterCategory.Location = new System.Drawing.Point(8, 45);
            this.qvalcboFloaterCategory.Margin1 = 90;
            this.qvalcboFloaterCategory.Margin2 = 280;
            this.qvalcboFloaterCategory.Name = "qvalcboFloaterCategory";
            this.qvalcboFloaterCategory.Size = new System.Drawing.Size(288, 24);
            this.qvalcboFloaterCategory.TabIndex = 1;
            this.qvalcboFloaterCategory.UseEnumeration = false;
            this.qvalcboFloaterCategory.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.GeneralLockChanged);
            // 
            // gbWellDetails
            // 
            this.gbWellDetails.Controls.Add(this.qvaltxtExWells);
            this.gbWellDetails.Controls.Add(this.lblFlowrateHeader);
            this.gbWellDetails.Controls.Add(this.lblNumberOfWells);
            this.gbWellDetails.Controls.Add(this.qvaltxtGIFlow);
            this.gbWellDetails.Controls.Add(this.qvaltxtWIFlow);
            this.gbWellDetails.Controls.Add(this.qvaltxtProdFlow);
            this.gbWellDetails.Controls.Add(this.qvaltxtGIWells);
            this.gbWellDetails.Controls.Add(this.qvaltxtWIWells);
            this.gbWellDetails.Controls.Add(this.lblGI);
            this.gbWellDetails.Controls.Add(this.lblWI);
            this.gbWellDetails.Controls.Add(this.lblProduction);
            this.gbWellDetails.Controls.Add(this.lblExploration);
            this.gbWellDetails.Controls.Add(this.qvaltxtProdWells);
            this.gbWellDetails.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbWellDetails.Location = new System.Drawing.Point(3, 90);
            this.gbWellDetails.Name = "gbWellDetails";
            this.gbWellDetails.Size = new System.Drawing.Size(304, 108);
            this.gbWellDetails.TabIndex = 1;
            this.gbWellDetails.TabStop = false;
            this.gbWellDetails.Text = "Well details";
            // 
            // qvaltxtExWells
            // 
            this.qvaltxtExWells.Caption = "";
            this.qvaltxtExWells.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.qvaltxtExWells.Location = new System.Drawing.Point(92, 28);
            this.qvaltxtExWells.Margin1 = 15;
            this.qvaltxtExWells.Margin2 = 40;
            this.qvaltxtExWells.Name = "qvaltxtExWells";
            this.qvaltxtExWells.Size = new System.Drawing.Size(42, 24);
            this.qvaltxtExWells.TabIndex = 0;
            this.qvaltxtExWells.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.GeneralLockChanged);
            // 
            // lblFlowrateHeader
            // 
            this.lblFlowrateHeader.Location = new System.Drawing.Point(160, 9);
            this.lblFlowrateHeader.Name = "lblFlowrateHeader";
            this.lblFlowrateHeader.Size = new System.Drawing.Size(48, 16);
            this.lblFlowrateHeader.TabIndex = 1;
            this.lblFlowrateHeader.Text = "Flowrate";
            this.lblFlowrateHeader.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblNumberOfWells
            // 
            this.lblNumberOfWells.AutoSize = true;
            this.lblNumberOfWells.Location = new System.Drawing.Point(105, 9);
            this.lblNumberOfWells.Name = "lblNumberOfWells";
            this.lblNumberOfWells.Size = new System.Drawing.Size(33, 13);
            this.lblNumberOfWells.TabIndex = 0;
            this.lblNumberOfWells.Text = "Wells";
            this.lblNumberOfWells.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // qvaltxtGIFlow
            // 
            this.qvaltxtGIFlow.Caption = "";
            this.qvaltxtGIFlow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.qvaltxtGIFlow.Location = new System.Drawing.Point(136, 78);
            this.qvaltxtGIFlow.Margin1 = 15;
            this.qvaltxtGIFlow.Margin2 = 80;
            this.qvaltxtGIFlow.Name = "qvaltxtGIFlow";
            this.qvaltxtGIFlow.Size = new System.Drawing.Size(154, 24);
            this.qvaltxtGIFlow.TabIndex = 5;
            this.qvaltxtGIFlow.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.GeneralLockChanged);
            // 
            // qvaltxtWIFlow
            // 
            this.qvaltxtWIFlow.Caption = "";
            this.qvaltxtWIFlow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.qvaltxtWIFlow.Location = new System.Drawing.Point(136, 53);
            this.qvaltxtWIFlow.Margin1 = 15;
            this.qvaltxtWIFlow.Margin2 = 80;
            this.qvaltxtWIFlow.Name = "qvaltxtWIFlow";
            this.qvaltxtWIFlow.Size = new System.Drawing.Size(154, 22);
            this.qvaltxtWIFlow.TabIndex = 3;
            this.qvaltxtWIFlow.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.GeneralLockChanged);
            // 
            // qvaltxtProdFlow
            // 
            this.qvaltxtProdFlow.Caption = "";
            this.qvaltxtProdFlow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.qvaltxtProdFlow.Location = new System.Drawing.Point(136, 28);
            this.qvaltxtProdFlow.Margin1 = 15;
            this.qvaltxtProdFlow.Margin2 = 80;
            this.qvaltxtProdFlow.Name = "qvaltxtProdFlow";
            this.qvaltxtProdFlow.Size = new System.Drawing.Size(154, 22);
            this.qvaltxtProdFlow.TabIndex = 1;
            this.qvaltxtProdFlow.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.GeneralLockChanged);
            // 
            // qvaltxtGIWells
            // 
            this.qvaltxtGIWells.Caption = "";
            this.qvaltxtGIWells.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.qvaltxtGIWells.Location = new System.Drawing.Point(92, 78);
            this.qvaltxtGIWells.Margin1 = 15;
            this.qvaltxtGIWells.Margin2 = 40;
            this.qvaltxtGIWells.Name = "qvaltxtGIWells";
            this.qvaltxtGIWells.Size = new System.Drawing.Size(42, 24);
            this.qvaltxtGIWells.TabIndex = 4;
            this.qvaltxtGIWells.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.GasInjectionWellsValueChanged);
            this.qvaltxtGIWells.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.GasInjectionWellsLockChanged);
            // 
            // qvaltxtWIWells
            // 
            this.qvaltxtWIWells.Caption = "";
            this.qvaltxtWIWells.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.qvaltxtWIWells.Location = new System.Drawing.Point(92, 53);
            this.qvaltxtWIWells.Margin1 = 15;
            this.qvaltxtWIWells.Margin2 = 40;
            this.qvaltxtWIWells.Name = "qvaltxtWIWells";
            this.qvaltxtWIWells.Size = new System.Drawing.Size(42, 24);
            this.qvaltxtWIWells.TabIndex = 2;
            this.qvaltxtWIWells.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.WaterInjectionWellsValueChanged);
            this.qvaltxtWIWells.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.WaterInjectionWellsLockChanged);
            // 
            // lblGI
            // 
            this.lblGI.Location = new System.Drawing.Point(12, 82);
            this.lblGI.Name = "lblGI";
            this.lblGI.Size = new System.Drawing.Size(76, 16);
            this.lblGI.TabIndex = 14;
            this.lblGI.Text = "Gas injection";
            // 
            // lblWI
            // 
            this.lblWI.Location = new System.Drawing.Point(12, 57);
            this.lblWI.Name = "lblWI";
            this.lblWI.Size = new System.Drawing.Size(80, 16);
            this.lblWI.TabIndex = 13;
            this.lblWI.Text = "Water injection";
            // 
            // lblProduction
            // 
            this.lblProduction.AutoSize = true;
            this.lblProduction.Location = new System.Drawing.Point(12, 32);
            this.lblProduction.Name = "lblProduction";
            this.lblProduction.Size = new System.Drawing.Size(58, 13);
            this.lblProduction.TabIndex = 12;
            this.lblProduction.Text = "Production";
            // 
            // lblExploration
            // 
            this.lblExploration.Location = new System.Drawing.Point(12, 32);
            this.lblExploration.Name = "lblExploration";
            this.lblExploration.Size = new System.Drawing.Size(64, 16);
            this.lblExploration.TabIndex = 2;
            this.lblExploration.Text = "Exploration";
            // 
            // qvaltxtProdWells
            // 
            this.qvaltxtProdWells.Caption = "";
            this.qvaltxtProdWells.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.qvaltxtProdWells.Location = new System.Drawing.Point(92, 28);
            this.qvaltxtProdWells.Margin1 = 15;
            this.qvaltxtProdWells.Margin2 = 40;
            this.qvaltxtProdWells.Name = "qvaltxtProdWells";
            this.qvaltxtProdWells.Size = new System.Drawing.Size(42, 24);
            this.qvaltxtProdWells.TabIndex = 0;
            this.qvaltxtProdWells.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.ProductionWellsValueChanged);
            this.qvaltxtProdWells.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.ProductionWellsLockChanged);
            // 
            // tabPageDrillingDetails
            // 
            this.tabPageDrillingDetails.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageDrillingDetails.Controls.Add(this.gbReservoir);
            this.tabPageDrillingDetails.Controls.Add(this.gbWellDesign);
            this.tabPageDrillingDetails.Location = new System.Drawing.Point(4, 22);
            this.tabPageDrillingDetails.Name = "tabPageDrillingDetails";
            this.tabPageDrillingDetails.Size = new System.Drawing.Size(308, 344);
            this.tabPageDrillingDetails.TabIndex = 1;
            this.tabPageDrillingDetails.Text = "Drilling details";
            // 
            // gbReservoir
            // 
            this.gbReservoir.Controls.Add(this.qvaltxtResTemperature);
            this.gbReservoir.Controls.Add(this.qvalcboDesignPressure);
            this.gbReservoir.Controls.Add(this.qvaltxtWaterDepth);
            this.gbReservoir.Controls.Add(this.qvaltxtResPressure);
            this.gbReservoir.Controls.Add(this.qvaltxtResDepth);
            this.gbReservoir.Controls.Add(this.qvalchkAcidGas);
            this.gbReservoir.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbReservoir.Location = new System.Drawing.Point(2, 4);
            this.gbReservoir.Name = "gbReservoir";
            this.gbReservoir.Size = new System.Drawing.Size(304, 175);
            this.gbReservoir.TabIndex = 0;
            this.gbReservoir.TabStop = false;
            this.gbReservoir.Text = "Reservoir";
            // 
            // qvaltxtResTemperature
            // 
            this.qvaltxtResTemperature.Caption = "Reservoir temperature";
            this.qvaltxtResTemperature.Location = new System.Drawing.Point(8, 122);
            this.qvaltxtResTemperature.Name = "qvaltxtResTemperature";
            this.qvaltxtResTemperature.Size = new System.Drawing.Size(288, 24);
            this.qvaltxtResTemperature.TabIndex = 4;
            this.qvaltxtResTemperature.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.ReservoirTemperatureValueChanged);
            this.qvaltxtResTemperature.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.ReservoirTemperatureLockChanged);
            // 
            // qvalcboDesignPressure
            // 
            this.qvalcboDesignPressure.Caption = "Pressure rating";
            this.qvalcboDesignPressure.Location = new System.Drawing.Point(8, 95);
            this.qvalcboDesignPressure.Margin2 = 225;
            this.qvalcboDesignPressure.Name = "qvalcboDesignPressure";
            this.qvalcboDesignPressure.Precision = new Precision(QPrecisionType.DecimalPlaces, 3);
            this.qvalcboDesignPressure.Size = new System.Drawing.Size(288, 24);
            this.qvalcboDesignPressure.TabIndex = 3;
            this.qvalcboDesignPressure.UseEnumeration = false;
            this.qvalcboDesignPressure.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.GeneralLockChanged);
            // 
            // qvaltxtWaterDepth
            // 
            this.qvaltxtWaterDepth.Caption = "Water depth";
            this.qvaltxtWaterDepth.Location = new System.Drawing.Point(8, 20);
            this.qvaltxtWaterDepth.Name = "qvaltxtWaterDepth";
            this.qvaltxtWaterDepth.Size = new System.Drawing.Size(288, 24);
            this.qvaltxtWaterDepth.TabIndex = 0;
            this.qvaltxtWaterDepth.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.WaterDepthValueChanged);
            this.qvaltxtWaterDepth.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.WaterDepthLockChanged);
            // 
            // qvaltxtResPressure
            // 
            this.qvaltxtResPressure.Caption = "Reservoir pressure";
            this.qvaltxtResPressure.Location = new System.Drawing.Point(8, 70);
            this.qvaltxtResPressure.Name = "qvaltxtResPressure";
            this.qvaltxtResPressure.Size = new System.Drawing.Size(288, 24);
            this.qvaltxtResPressure.TabIndex = 2;
            this.qvaltxtResPressure.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.ReservoirPressureValueChanged);
            this.qvaltxtResPressure.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.ReservoirPressureLockChanged);
            // 
            // qvaltxtResDepth
            // 
            this.qvaltxtResDepth.Caption = "Reservoir depth";
            this.qvaltxtResDepth.Location = new System.Drawing.Point(8, 45);
            this.qvaltxtResDepth.Name = "qvaltxtResDepth";
            this.qvaltxtResDepth.Size = new System.Drawing.Size(288, 24);
            this.qvaltxtResDepth.TabIndex = 1;
            this.qvaltxtResDepth.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.ReservoirDepthValueChanged);
            this.qvaltxtResDepth.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.ReservoirDepthLockChanged);
            // 
            // qvalchkAcidGas
            // 
            this.qvalchkAcidGas.Caption = " Acid gas";
            this.qvalchkAcidGas.Location = new System.Drawing.Point(6, 147);
            this.qvalchkAcidGas.Name = "qvalchkAcidGas";
            this.qvalchkAcidGas.Size = new System.Drawing.Size(185, 18);
            this.qvalchkAcidGas.TabIndex = 5;
            this.qvalchkAcidGas.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.GeneralLockChanged);
            // 
            // gbWellDesign
            // 
            this.gbWellDesign.Controls.Add(this.lblGeometry);
            this.gbWellDesign.Controls.Add(this.qvalcboTubingMaterial);
            this.gbWellDesign.Controls.Add(this.qvaltxtLongestStepout);
            this.gbWellDesign.Controls.Add(this.lblDegrees);
            this.gbWellDesign.Controls.Add(this.qvaltxtTripSpeed);
            this.gbWellDesign.Controls.Add(this.qvaltxtRateOfBuild);
            this.gbWellDesign.Controls.Add(this.qvaltxtDisabledGeometry);
            this.gbWellDesign.Controls.Add(this.qvalcboGeometry);
            this.gbWellDesign.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbWellDesign.Location = new System.Drawing.Point(0, 185);
            this.gbWellDesign.Name = "gbWellDesign";
            this.gbWellDesign.Size = new System.Drawing.Size(304, 156);
            this.gbWellDesign.TabIndex = 1;
            this.gbWellDesign.TabStop = false;
            this.gbWellDesign.Text = "Well design";
            // 
            // lblGeometry
            // 
            this.lblGeometry.Location = new System.Drawing.Point(9, 23);
            this.lblGeometry.Name = "lblGeometry";
            this.lblGeometry.Size = new System.Drawing.Size(54, 16);
            this.lblGeometry.TabIndex = 20;
            this.lblGeometry.Text = "Geometry";
            // 
            // qvalcboTubingMaterial
            // 
            this.qvalcboTubingMaterial.Caption = "Tubing material";
            this.qvalcboTubingMaterial.Location = new System.Drawing.Point(10, 120);
            this.qvalcboTubingMaterial.Margin2 = 280;
            this.qvalcboTubingMaterial.Name = "qvalcboTubingMaterial";
            this.qvalcboTubingMaterial.Size = new System.Drawing.Size(288, 24);
            this.qvalcboTubingMaterial.TabIndex = 6;
            this.qvalcboTubingMaterial.UseEnumeration = false;
            // 
            // qvaltxtLongestStepout
            // 
            this.qvaltxtLongestStepout.Caption = "Longest stepout";
            this.qvaltxtLongestStepout.Location = new System.Drawing.Point(10, 45);
            this.qvaltxtLongestStepout.Name = "qvaltxtLongestStepout";
            this.qvaltxtLongestStepout.Size = new System.Drawing.Size(288, 24);
            this.qvaltxtLongestStepout.TabIndex = 3;
            this.qvaltxtLongestStepout.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.GeneralLockChanged);
            // 
            // lblDegrees
            // 
            this.lblDegrees.AutoSize = true;
            this.lblDegrees.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDegrees.Location = new System.Drawing.Point(238, 99);
            this.lblDegrees.Name = "lblDegrees";
            this.lblDegrees.Size = new System.Drawing.Size(45, 13);
            this.lblDegrees.TabIndex = 7;
            this.lblDegrees.Text = "degrees";
            // 
            // qvaltxtTripSpeed
            // 
            this.qvaltxtTripSpeed.Caption = "Trip speed ";
            this.qvaltxtTripSpeed.Location = new System.Drawing.Point(10, 70);
            this.qvaltxtTripSpeed.Name = "qvaltxtTripSpeed";
            this.qvaltxtTripSpeed.Size = new System.Drawing.Size(288, 24);
            this.qvaltxtTripSpeed.TabIndex = 4;
            this.qvaltxtTripSpeed.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.GeneralLockChanged);
            // 
            // qvaltxtRateOfBuild
            // 
            this.qvaltxtRateOfBuild.Caption = "Rate of build ( deg / 30 m )";
            this.qvaltxtRateOfBuild.Location = new System.Drawing.Point(10, 95);
            this.qvaltxtRateOfBuild.Name = "qvaltxtRateOfBuild";
            this.qvaltxtRateOfBuild.Size = new System.Drawing.Size(288, 24);
            this.qvaltxtRateOfBuild.TabIndex = 5;
            this.qvaltxtRateOfBuild.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.GeneralLockChanged);
            // 
            // qvaltxtDisabledGeometry
            // 
            this.qvaltxtDisabledGeometry.Caption = "";
            this.qvaltxtDisabledGeometry.Location = new System.Drawing.Point(10, 20);
            this.qvaltxtDisabledGeometry.Margin1 = 70;
            this.qvaltxtDisabledGeometry.Margin2 = 280;
            this.qvaltxtDisabledGeometry.Name = "qvaltxtDisabledGeometry";
            this.qvaltxtDisabledGeometry.ReadOnly = true;
            this.qvaltxtDisabledGeometry.Size = new System.Drawing.Size(280, 22);
            this.qvaltxtDisabledGeometry.TabIndex = 19;
            this.qvaltxtDisabledGeometry.TabStop = false;
            this.qvaltxtDisabledGeometry.Visible = false;
            // 
            // qvalcboGeometry
            // 
            this.qvalcboGeometry.Caption = "";
            this.qvalcboGeometry.Location = new System.Drawing.Point(10, 20);
            this.qvalcboGeometry.Margin1 = 70;
            this.qvalcboGeometry.Margin2 = 280;
            this.qvalcboGeometry.Name = "qvalcboGeometry";
            this.qvalcboGeometry.Size = new System.Drawing.Size(288, 24);
            this.qvalcboGeometry.TabIndex = 2;
            this.qvalcboGeometry.UseEnumeration = false;
            this.qvalcboGeometry.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.GeneralLockChanged);
            // 
            // tabPageEor
            // 
            this.tabPageEor.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageEor.Controls.Add(this.gbProdWellPumping);
            this.tabPageEor.Controls.Add(this.gbGasLift);
            this.tabPageEor.Location = new System.Drawing.Point(4, 22);
            this.tabPageEor.Name = "tabPageEor";
            this.tabPageEor.Size = new System.Drawing.Size(308, 344);
            this.tabPageEor.TabIndex = 2;
            this.tabPageEor.Text = "EOR";
            // 
            // gbProdWellPumping
            // 
            this.gbProdWellPumping.Controls.Add(this.qvaltxtPowerPerPump);
            this.gbProdWellPumping.Controls.Add(this.qvalchkUseESPs);
            this.gbProdWellPumping.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbProdWellPumping.Location = new System.Drawing.Point(2, 74);
            this.gbProdWellPumping.Name = "gbProdWellPumping";
            this.gbProdWellPumping.Size = new System.Drawing.Size(304, 79);
            this.gbProdWellPumping.TabIndex = 6;
            this.gbProdWellPumping.TabStop = false;
            this.gbProdWellPumping.Text = "Production well pumping";
            // 
            // qvalchkUseESPs
            // 
            this.qvalchkUseESPs.Caption = "Use ESPs";
            this.qvalchkUseESPs.Location = new System.Drawing.Point(10, 20);
            this.qvalchkUseESPs.Name = "qvalchkUseESPs";
            this.qvalchkUseESPs.Size = new System.Drawing.Size(184, 18);
            this.qvalchkUseESPs.TabIndex = 0;
            this.qvalchkUseESPs.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.GeneralLockChanged);
            // 
            // gbGasLift
            // 
            this.gbGasLift.Controls.Add(this.qvaltxtGasLiftRatio);
            this.gbGasLift.Controls.Add(this.qvalchkGasLift);
            this.gbGasLift.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbGasLift.Location = new System.Drawing.Point(2, 4);
            this.gbGasLift.Name = "gbGasLift";
            this.gbGasLift.Size = new System.Drawing.Size(304, 64);
            this.gbGasLift.TabIndex = 5;
            this.gbGasLift.TabStop = false;
            // 
            // qvaltxtGasLiftRatio
            // 
            this.qvaltxtGasLiftRatio.Caption = "Gas lift ratio";
            this.qvaltxtGasLiftRatio.Location = new System.Drawing.Point(10, 30);
            this.qvaltxtGasLiftRatio.Name = "qvaltxtGasLiftRatio";
            this.qvaltxtGasLiftRatio.Size = new System.Drawing.Size(288, 24);
            this.qvaltxtGasLiftRatio.TabIndex = 1;
            // 
            // qvalchkGasLift
            // 
            this.qvalchkGasLift.Caption = "Gas lift";
            this.qvalchkGasLift.Location = new System.Drawing.Point(6, 0);
            this.qvalchkGasLift.Name = "qvalchkGasLift";
            this.qvalchkGasLift.Size = new System.Drawing.Size(78, 18);
            this.qvalchkGasLift.TabIndex = 0;
            // 
            // tabPageEnvironment
            // 
            this.tabPageEnvironment.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageEnvironment.Controls.Add(this.gbWoW);
            this.tabPageEnvironment.Location = new System.Drawing.Point(4, 22);
            this.tabPageEnvironment.Name = "tabPageEnvironment";
            this.tabPageEnvironment.Size = new System.Drawing.Size(308, 344);
            this.tabPageEnvironment.TabIndex = 3;
            this.tabPageEnvironment.Text = "Environment";
            // 
            // gbWoW
            // 
            this.gbWoW.Controls.Add(this.lblPctWowFloater);
            this.gbWoW.Controls.Add(this.lblPctWowJackup);
            this.gbWoW.Controls.Add(this.lblPctWowPlatform);
            this.gbWoW.Controls.Add(this.qvaltxtFloaterWow);
            this.gbWoW.Controls.Add(this.qvaltxtJackupWow);
            this.gbWoW.Controls.Add(this.qvaltxtPlatformWow);
            this.gbWoW.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbWoW.Location = new System.Drawing.Point(2, 4);
            this.gbWoW.Name = "gbWoW";
            this.gbWoW.Size = new System.Drawing.Size(304, 122);
            this.gbWoW.TabIndex = 6;
            this.gbWoW.TabStop = false;
            this.gbWoW.Text = "Waiting on weather allowances";
            // 
            // lblPctWowFloater
            // 
            this.lblPctWowFloater.AutoSize = true;
            this.lblPctWowFloater.Location = new System.Drawing.Point(246, 92);
            this.lblPctWowFloater.Name = "lblPctWowFloater";
            this.lblPctWowFloater.Size = new System.Drawing.Size(15, 13);
            this.lblPctWowFloater.TabIndex = 6;
            this.lblPctWowFloater.Text = "%";
            this.lblPctWowFloater.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblPctWowJackup
            // 
            this.lblPctWowJackup.AutoSize = true;
            this.lblPctWowJackup.Location = new System.Drawing.Point(246, 62);
            this.lblPctWowJackup.Name = "lblPctWowJackup";
            this.lblPctWowJackup.Size = new System.Drawing.Size(15, 13);
            this.lblPctWowJackup.TabIndex = 5;
            this.lblPctWowJackup.Text = "%";
            this.lblPctWowJackup.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblPctWowPlatform
            // 
            this.lblPctWowPlatform.AutoSize = true;
            this.lblPctWowPlatform.Location = new System.Drawing.Point(246, 32);
            this.lblPctWowPlatform.Name = "lblPctWowPlatform";
            this.lblPctWowPlatform.Size = new System.Drawing.Size(15, 13);
            this.lblPctWowPlatform.TabIndex = 4;
            this.lblPctWowPlatform.Text = "%";
            this.lblPctWowPlatform.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // qvaltxtFloaterWow
            // 
            this.qvaltxtFloaterWow.Caption = "Floater rig";
            this.qvaltxtFloaterWow.Location = new System.Drawing.Point(10, 90);
            this.qvaltxtFloaterWow.Name = "qvaltxtFloaterWow";
            this.qvaltxtFloaterWow.Precision = new Precision(QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtFloaterWow.Size = new System.Drawing.Size(288, 24);
            this.qvaltxtFloaterWow.TabIndex = 3;
            // 
            // qvaltxtJackupWow
            // 
            this.qvaltxtJackupWow.Caption = "Jackup rig";
            this.qvaltxtJackupWow.Location = new System.Drawing.Point(10, 60);
            this.qvaltxtJackupWow.Name = "qvaltxtJackupWow";
            this.qvaltxtJackupWow.Precision = new Precision(QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtJackupWow.Size = new System.Drawing.Size(288, 24);
            this.qvaltxtJackupWow.TabIndex = 2;
            // 
            // qvaltxtPlatformWow
            // 
            this.qvaltxtPlatformWow.Caption = "Platform rig";
            this.qvaltxtPlatformWow.Location = new System.Drawing.Point(10, 30);
            this.qvaltxtPlatformWow.Name = "qvaltxtPlatformWow";
            this.qvaltxtPlatformWow.Precision = new Precision(QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtPlatformWow.Size = new System.Drawing.Size(288, 24);
            this.qvaltxtPlatformWow.TabIndex = 1;
            // 
            // qvaltxtPowerPerPump
            // 
            this.qvaltxtPowerPerPump.Caption = "Power per pump";
            this.qvaltxtPowerPerPump.Location = new System.Drawing.Point(10, 48);
            this.qvaltxtPowerPerPump.Name = "qvaltxtPowerPerPump";
            this.qvaltxtPowerPerPump.Size = new System.Drawing.Size(270, 24);
            this.qvaltxtPowerPerPump.TabIndex = 2;
            // 
            // QInputSheetDrilling
            // 
            this.Name = "QInputSheetDrilling";
            this.Size = new System.Drawing.Size(320, 425);
            this.qvalcntMain.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPagePrimary.ResumeLayout(false);
            this.gbRigDetails.ResumeLayout(false);
            this.gbWellDetails.ResumeLayout(false);
            this.gbWellDetails.PerformLayout();
            this.tabPageDrillingDetails.ResumeLayout(false);
            this.gbReservoir.ResumeLayout(false);
            this.gbWellDesign.ResumeLayout(false);
            this.gbWellDesign.PerformLayout();
            this.tabPageEor.ResumeLayout(false);
            this.gbProdWellPumping.ResumeLayout(false);
            this.gbGasLift.ResumeLayout(false);
            this.tabPageEnvironment.ResumeLayout(false);
            this.gbWoW.ResumeLayout(false);
            this.gbWoW.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private void cmpcmdDrillingProfiles_Click(object sender, EventArgs e)
        {
            Drilling drillingComponent = this._Drilling;

            QValue ProtectedDrillingProfile = drillingComponent.Properties["ProtectedDrillingProfile"];
            if (!ProtectedDrillingProfile.ToBoolean())
            {
                drillingComponent.CalculateMeOnly();
            }

            long numberOfWellsInProfiles = drillingComponent.Properties["AllWells"].ToInt();

            if (numberOfWellsInProfiles <= 0)
            {
                MessageBox.Show(this, "There are no wells. QUE$TOR cannot display a drilling profile.",
                    "QUE$TOR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            
            ShowComponentExtraInputForm(
                delegate
                {
                    return new frmDrillingProfiles(drillingComponent);
                },
                delegate
                {
                    if (_Drilling.IsExplorationType)
                    {
                        this._Drilling_TE["ExplorationAppraisalWells"].IsLocked = true;
                    }
                    else
                    {
                        this._Drilling_TE["ProductionWells"].IsLocked = true;
                        this._Drilling_TE["WIWells"].IsLocked = true;
                        this._Drilling_TE["GIWells"].IsLocked = true;
                    }

                    ProtectedDrillingProfile.ForceParse(true);
                    ProtectedDrillingProfile.IsLocked = true;
                    UpdateAppearanceOfInputSheet();
                    UpdateWellSelection();
                    drillingComponent.Calculation = true;                        
                    RaiseUpdateCostEvent();
                });
        }

        private void cmpcmdDrillingCurves_Click(object sender, EventArgs e)
        {
            DomainManager dm = DomainManager.Instance();
            ShowComponentForm(
                delegate
                {
                    dm.CloneComponent(this._Drilling);
                    return new frmDrillingCurves(_Drilling);
                },
                delegate
                {
                    dm.ResetLastClone();
                    _Drilling.Calculation = true;
                    RaiseUpdateCostEvent();
                },
                delegate
                {
                    dm.UndoChangeWithinComponent(_Drilling, dm.Project);
                });
        }

        protected override void ExtraFunctionalityOnClick()
        {
            string messageBox =
                "The drilling profiles will be regenerated from the default number of wells." +
                Environment.NewLine + "User changes to the drilling profiles will be lost. Do you want to continue?";

            if (
                MessageBox.Show(this, messageBox, "QUE$TOR", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                Cursor = Cursors.WaitCursor;
                ForceUnlockDrillingProfile();
                UpdateWellSelection();
                Apply();
                Cursor = Cursors.Default;
            }
        }

        private void UpdateWellSelection()
        {
            UpdateWellSelection(true);
        }

        /// <summary>
        /// Count number of wells selection in QValueInputSheet.
        /// If this is the first drilling profile modification then copy already selected
        /// wells from Options and Properties into DrillingProfile.
        /// </summary>
        private void UpdateWellSelection(bool countWellsInProfile)
        {
            bool protectedDrillingProfile = this._Drilling_TE["ProtectedDrillingProfile"].ToBoolean();

            if (protectedDrillingProfile && countWellsInProfile)
            {
                this._Drilling.SetWellsFromDrillingProfile();
            }

            if (!countWellsInProfile)
            {
                this._Drilling_TE["ProtectedDrillingProfile"].Parse(false);
            }

            if (!protectedDrillingProfile)
            {
                this._Drilling_TE["ProductionWells"].IsLocked = false;
                this._Drilling_TE["WIWells"].IsLocked = false;
                this._Drilling_TE["GIWells"].IsLocked = false;
                this._Drilling_TE["ExplorationAppraisalWells"].IsLocked = false;
                this._Drilling_TE["ProtectedDrillingProfile"].Parse(false);
            }

            this._Drilling.ApplyChanges();

            if (this.qvaltxtProdWells.QValue == null || this.qvaltxtProdWells.QValue.IsNull)
            {
                this.qvaltxtExWells.QValue = this._Drilling_TE["ExplorationAppraisalWells"];
                this.qvaltxtExWells.RefreshControl();
            }
            else
            {
                this.qvaltxtProdWells.QValue = this._Drilling_TE["ProductionWells"];
                this.qvaltxtProdWells.RefreshControl();
                this.qvaltxtWIWells.QValue = this._Drilling_TE["WIWells"];
                this.qvaltxtWIWells.RefreshControl();
                this.qvaltxtGIWells.QValue = this._Drilling_TE["GIWells"];
                this.qvaltxtGIWells.RefreshControl();
            }

            this.qvaltxtProdFlow.RefreshControl();
            this.qvaltxtWIFlow.RefreshControl();
            this.qvaltxtGIFlow.RefreshControl();
            this.qvaltxtPowerPerPump.RefreshControl();
            UpdateAppearanceOfInputSheet();
        }

        /// <summary>
        /// Disable the wells selection, geometry selection in input sheet, once a drilling profile modification is done.
        /// </summary>        
        private void UpdateAppearanceOfInputSheet()
        {
            bool protectedDrillingProfile = this._Drilling_TE["ProtectedDrillingProfile"].ToBoolean();

            if (protectedDrillingProfile)
            {
                this.qvaltxtDisabledGeometry.QValue = this.qvalcboGeometry.QValue;
                this.DimensionExtraFunctionalityButton("Restore default drilling profiles", true);
            }
            else
            {
                this.qvaltxtDisabledGeometry.QValue = null;
                this.DimensionExtraFunctionalityButton(string.Empty, false);
            }

            this.qvaltxtDisabledGeometry.Visible = protectedDrillingProfile;
            this.qvalcboGeometry.Enabled = !protectedDrillingProfile;
            this.qvalcboGeometry.RefreshControl();
            qvaltxtExWells.ReadOnly = protectedDrillingProfile;
            qvaltxtProdWells.ReadOnly = protectedDrillingProfile;
            qvaltxtWIWells.ReadOnly = protectedDrillingProfile;
            qvaltxtGIWells.ReadOnly = protectedDrillingProfile;
            qvaltxtWaterDepth.ReadOnly = protectedDrillingProfile;
            qvaltxtResDepth.ReadOnly = protectedDrillingProfile;
            qvaltxtResPressure.ReadOnly = protectedDrillingProfile;
            qvaltxtResTemperature.ReadOnly = protectedDrillingProfile;
            qvaltxtLongestStepout.ReadOnly = protectedDrillingProfile;
            qvaltxtRateOfBuild.ReadOnly = protectedDrillingProfile;
            qvaltxtTripSpeed.ReadOnly = protectedDrillingProfile;
        }

        private void ProductionWellsValueChanged(object sender, EventArgs e)
        {
            ProductionWellsChanged();
        }

        private void ProductionWellsLockChanged(object sender, EventArgs e)
        {
            QValue val = ((QValueTextBox)sender).QValue;

            if (! val.IsLocked)
            {
                GeneralLockChanged(sender, e);
                ProductionWellsChanged();
            }
        }

        private void WaterInjectionWellsValueChanged(object sender, EventArgs e)
        {
            WaterInjectionWellsChanged();
        }

        private void WaterInjectionWellsLockChanged(object sender, EventArgs e)
        {
            QValue val = ((QValueTextBox)sender).QValue;

            if (! val.IsLocked)
            {
                GeneralLockChanged(sender, e);
                WaterInjectionWellsChanged();
            }
        }

        private void GasInjectionWellsValueChanged(object sender, EventArgs e)
        {
            GasInjectionWellsChanged();
        }

        private void GasInjectionWellsLockChanged(object sender, EventArgs e)
        {
            QValue val = ((QValueTextBox)sender).QValue;

            if (! val.IsLocked)
            {
                GeneralLockChanged(sender, e);
                GasInjectionWellsChanged();
            }
        }

        private void ReservoirDepthValueChanged(object sender, EventArgs e)
        {
            ReservoirDepthChanged();
        }

        private void ReservoirDepthLockChanged(object sender, EventArgs e)
        {
            QValue val = ((QValueTextBox)sender).QValue;

            if (! val.IsLocked)
            {
                ReservoirDepthChanged();
            }
        }

        private void ReservoirPressureValueChanged(object sender, EventArgs e)
        {
            ReservoirPressureChanged();
        }

        private void ReservoirPressureLockChanged(object sender, EventArgs e)
        {
            QValue val = ((QValueTextBox)sender).QValue;

            if (! val.IsLocked)
            {
                ReservoirPressureChanged();
            }
        }

        private void GeneralLockChanged(object sender, EventArgs e)
        {
            QValue val = ((QValueControl)sender).QValue;
            
            if ( ! val.IsLocked)
            {
                Cursor.Current = Cursors.WaitCursor;
                _Drilling.ApplyChanges();
                Cursor.Current = Cursors.Default;
            }
        }

        private void DrillingRigValueChanged(object sender, EventArgs e)
        {
            DrillingRigChanged();
        }

        private void DrillingRigLockChanged(object sender, EventArgs e)
        {
            QValue val = ((QValueControl) sender).QValue;

            if ( ! val.IsLocked)
            {
                _Drilling.Calculate();
                
                DrillingRigChanged();
            }
        }

        private void DrillingRigChanged()
        {
            Cursor.Current = Cursors.WaitCursor; 

            DrillingRigSpecificType drillingRig = (DrillingRigSpecificType)this._Drilling_TE["RigSpecific2"].ToInt();
            _Drilling.SetRigType(drillingRig);
            UpdateFloaterCategory();
            DisplayProfileType();
            ForceModifyWellProfileIfRequired();

            Cursor.Current = Cursors.Default; 
        }

        private void ForceModifyWellProfileIfRequired()
        {
            if (_Drilling.IsExplorationType && _Drilling_TE["ExplorationAppraisalWells"].IsNull ||
                (!_Drilling.IsExplorationType && _Drilling_TE["ProductionWells"].IsNull))
            {
                ForceUnlockDrillingProfile();
                _Drilling.ApplyChanges();
                UpdateAppearanceOfInputSheet();
                ProductionOrExplorationDisplay();
            }
        }

        private void ForceUnlockDrillingProfile()
        {
            this._Drilling_TE["ProtectedDrillingProfile"].IsLocked = false;
            this._Drilling_TE["ProtectedDrillingProfile"].Parse(false);
            this._Drilling_TE["InfieldJackUpMovesCount"].IsLocked = false;
            this._Drilling_TE["InfieldSemiMovesCount"].IsLocked = false;
        }

        private void DisplayProfileType()
        {
            const int ProductionProfile = (int)DrillingProfileType.BuildAndHold;
            const int ExplorationProfile = (int)DrillingProfileType.Vertical;

            if (_Drilling.IsExplorationType)
            {
                _Drilling_TE["WellProfile"].Parse(ExplorationProfile);
                this.qvalcboGeometry.Refresh();
            }
            else
            {
                _Drilling_TE["WellProfile"].Parse(ProductionProfile);
                this.qvalcboGeometry.Refresh();
            }
        }

        private void WaterDepthValueChanged(object sender, EventArgs e)
        {
            WaterDepthChanged();
        }

        private void WaterDepthLockChanged(object sender, EventArgs e)
        {
            QValue val = ((QValueTextBox)sender).QValue;

            if (! val.IsLocked)
            {
                WaterDepthChanged();
            }
        }

        private void WaterDepthChanged()
        {
            UpdateFloaterCategory();
            UpdateDrillingAfterReservoirAltered();
            UpdateControlsAfterResPressureAltered();
            qvaltxtResTemperature.RefreshControl();
        }

        private void UpdateFloaterCategory()
        {
            _Drilling.FloaterCategory();
            this.qvalcboFloaterCategory.RefreshValue();
        }

        private void ProductionWellsChanged()
        {
            _Drilling.Calculate();
            this.qvaltxtProdFlow.RefreshControl();
        }

        private void WaterInjectionWellsChanged()
        {
            _Drilling.Calculate();
            this.qvaltxtWIFlow.RefreshControl();
        }

        private void GasInjectionWellsChanged()
        {
            _Drilling.Calculate();
            this.qvaltxtGIFlow.RefreshControl();
        }

        private void ReservoirDepthChanged()
        {
            UpdateFloaterCategory();
            UpdateDrillingAfterReservoirAltered();
            this.qvaltxtResPressure.RefreshControl();
            this.qvaltxtResTemperature.RefreshControl();
            UpdateControlsAfterResPressureAltered();
        }

        private void ReservoirPressureChanged()
        {
            UpdateFloaterCategory();
            UpdateDrillingAfterReservoirAltered();
            UpdateControlsAfterResPressureAltered();
        }

        private void UpdateControlsAfterResPressureAltered()
        {
            qvalcboDesignPressure.RefreshControl();
        }

        private void UpdateDrillingAfterReservoirAltered()
        {
            QValue ProtectedDrillingProfile = this._Drilling_TE["ProtectedDrillingProfile"];

            if (!ProtectedDrillingProfile.ToBoolean())
            {
                _Drilling.CalculateMeOnly();
            }
        }

        protected override void OnUnlockAll()
        {
            Cursor.Current = Cursors.WaitCursor;
            qvalcntMain.Lock(false, false);
            ForceModifyWellProfileIfRequired();
            _Drilling.ApplyChanges();
            base.OnUnlockAll();
            Cursor.Current = Cursors.Default;
        }

        private void ReservoirTemperatureValueChanged(object sender, System.EventArgs e)
        {
            UpdateFloaterCategory();
        }

        private void ReservoirTemperatureLockChanged(object sender, System.EventArgs e)
        {
            QValue val = ((QValueTextBox)sender).QValue;

            if (!val.IsLocked)
            {
                UpdateFloaterCategory();
            }
        }
    }
}
