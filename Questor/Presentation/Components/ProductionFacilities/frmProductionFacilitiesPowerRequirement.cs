/*
 * A dialog that shows and edits the power demand of each equipment group of a production-facility
 * power generation component. The constructor hands the component to the base form, builds the
 * controls, and then binds each QValueTextBox to a named entry of the component's property
 * collection. The same component is set as the form's synchronisation target through
 * IRecalculable. The boxes are grouped under export pumping, gas processing, compression and other
 * headings, and the total demand box is read-only.
 */
using System.Windows.Forms;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Presentation.Components.ProductionFacilities
    {
    /// <summary>
    /// Builds on frmQValueComponentExtraInputBase, which supplies qvalcntMain, pnlButtons, cmdOK,
    /// cmdCancel and ComponentForSynchronisation.
    /// </summary>
    public class frmProductionFacilitiesPowerRequirement : frmQValueComponentExtraInputBase
        {
        /// <summary>
        /// The component as its concrete type, kept so it can be cast to IRecalculable for
        /// synchronisation.
        /// </summary>
        private RalnoTo.Questor.Domain.Component.ProductionFacilityPowerGeneration _PowerGeneration;
        /// <summary>
        /// The same object seen as IQTechnicalEngine, which gives access to its Properties
        /// collection.
        /// </summary>
        private IQTechnicalEngine _PowerGenerationTE;

        private System.ComponentModel.IContainer components;
        private FixedGroupBox fixedGroupBox1;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtWaterPumps;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtOilAndWaterPumps;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtAcidGasRemoval;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtNGLProduction;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtGasDehydration;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtDewpointControl;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtGasCooling;
        private Label label1;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtNGLPumps;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtGasolinePumps;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtOilPumps;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtLPGPumps;
        private Label label2;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtOilProcessing;
        private Label lblGasProcessing;
        private Label lblExportPumping;
        private System.Windows.Forms.GroupBox grpSeparatorRequirement;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtRequirementTotalDemand;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtBaseLoad;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtControlsAndComms;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtUtilities;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtWaterTreatment;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtCustomEquipment;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtWaterInjection;
        private Label lblOthers;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtGasInjCompressors;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtExportCompressors;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtFlashGasCompressors;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtGasLiftCompressors;
        private Label lblCompression;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtLPGProduction;

        /// <summary>
        /// Bound to the "Wellsites" property even though the caption and field say wellpads.
        /// </summary>
        private QValueControls.QValueTextBox qvaltxtWellpads;

        public frmProductionFacilitiesPowerRequirement(ProductionFacilityPowerGeneration subComponent) : base(subComponent)
            {
            // This must run before InitializeQValueControls, because the text box fields are null
            // until InitializeComponent creates them.
            InitializeComponent();

            _PowerGeneration = subComponent;
            // This is a direct cast, so a component that does not implement IQTechnicalEngine
            // throws InvalidCastException here.
            _PowerGenerationTE = (IQTechnicalEngine)subComponent;

            InitializeQValueControls();
            }
        /// <summary>
        /// Each text box gets its QValue from the Properties indexer by a string key, so a renamed
        /// property must be renamed here too.
        /// </summary>
        private void InitializeQValueControls()
            {
            QProperties    Pwr = _PowerGenerationTE.Properties;
            // This is also a direct cast, so the component must implement IRecalculable.
            ComponentForSynchronisation = (IRecalculable)_PowerGeneration;

            // The key "Wellsites" differs from the control name.
            qvaltxtWellpads.QValue              = Pwr["Wellsites"];

            qvaltxtOilProcessing.QValue         = Pwr["OilProcessing"];

            qvaltxtNGLPumps.QValue              = Pwr["NGLPumps"];
            qvaltxtOilPumps.QValue              = Pwr["OilPumps"];
            qvaltxtOilAndWaterPumps.QValue      = Pwr["OilAndWaterPumps"];
            qvaltxtWaterPumps.QValue            = Pwr["WaterPumps"];

            qvaltxtGasDehydration.QValue        = Pwr["GasDehydration"];
            qvaltxtGasCooling.QValue            = Pwr["GasCooling"];
            qvaltxtGasolinePumps.QValue         = Pwr["GasolinePumps"];
            qvaltxtLPGPumps.QValue              = Pwr["LPGPumps"];

            qvaltxtGasInjCompressors.QValue     = Pwr["GasInjCompressors"];
            qvaltxtGasLiftCompressors.QValue    = Pwr["GasLiftCompressors"];
            qvaltxtExportCompressors.QValue     = Pwr["ExportCompressors"];
            qvaltxtFlashGasCompressors.QValue   = Pwr["FlashGasCompressors"];

            qvaltxtLPGProduction.QValue         = Pwr["LPGProduction"];
            qvaltxtNGLProduction.QValue         = Pwr["NGLProduction"];
            qvaltxtDewpointControl.QValue       = Pwr["DewpointControl"];
            qvaltxtAcidGasRemoval.QValue        = Pwr["AcidGasRemoval"];

            qvaltxtWaterTreatment.QValue        = Pwr["WaterTreatment"];

            qvaltxtWaterInjection.QValue        = Pwr["WaterInjection"];
            qvaltxtCustomEquipment.QValue       = Pwr["CustomEquipment"];
            qvaltxtControlsAndComms.QValue      = Pwr["ControlsAndComms"];
            qvaltxtUtilities.QValue             = Pwr["Utilities"];
            qvaltxtBaseLoad.QValue              = Pwr["BaseLoad"];
            // The total is bound like the other values, but its box is set ReadOnly in
            // InitializeComponent, so it can only be displayed.
            qvaltxtRequirementTotalDemand.QValue= Pwr["RequirementTotalDemand"];
            }

        /// <summary>
        /// Frees the components container only on an explicit dispose and when it exists, then lets
        /// the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
            {
            if (disposing && (components != null))
                {
                components.Dispose();
                }
            base.Dispose(disposing);
            }

        /// <summary>
        /// Creates every control and lays it out inside the base form's qvalcntMain panel, with
        /// layout suspended until all properties are set. Tab order follows TabIndex from top left
        /// down through the columns, and TabStop is false on each value box.
        /// </summary>
        private void InitializeComponent()
            {
            this.fixedGroupBox1 = new RalnoTo.Questor.CoreUI.FixedGroupBox();
            this.qvaltxtWellpads = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.grpSeparatorRequirement = new System.Windows.Forms.GroupBox();
            this.qvaltxtRequirementTotalDemand = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtBaseLoad = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtControlsAndComms = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtUtilities = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtWaterTreatment = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtCustomEquipment = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtWaterInjection = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.lblOthers = new System.Windows.Forms.Label();
            this.qvaltxtGasInjCompressors = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtExportCompressors = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtFlashGasCompressors = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtGasLiftCompressors = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.lblCompression = new System.Windows.Forms.Label();
            this.qvaltxtLPGProduction = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtWaterPumps = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtOilAndWaterPumps = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtAcidGasRemoval = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtNGLProduction = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtGasDehydration = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtDewpointControl = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtGasCooling = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.qvaltxtNGLPumps = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtGasolinePumps = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtOilPumps = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtLPGPumps = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.qvaltxtOilProcessing = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.lblGasProcessing = new System.Windows.Forms.Label();
            this.lblExportPumping = new System.Windows.Forms.Label();
            this.qvalcntMain.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.fixedGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // qvalcntMain
            // 
            this.qvalcntMain.Controls.Add(this.fixedGroupBox1);
            this.qvalcntMain.Margin = new System.Windows.Forms.Padding(2);
            this.qvalcntMain.Size = new System.Drawing.Size(661, 512);
            this.qvalcntMain.TabIndex = 0;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new System.Drawing.Point(0, 512);
            this.pnlButtons.Margin = new System.Windows.Forms.Padding(2);
            this.pnlButtons.Size = new System.Drawing.Size(661, 38);
            this.pnlButtons.TabIndex = 1;
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(3721, 8);
            this.cmdOK.Margin = new System.Windows.Forms.Padding(2);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(3799, 8);
            this.cmdCancel.Margin = new System.Windows.Forms.Padding(2);
            // 
            // fixedGroupBox1
            // 
            this.fixedGroupBox1.Controls.Add(this.qvaltxtWellpads);
            this.fixedGroupBox1.Controls.Add(this.grpSeparatorRequirement);
            this.fixedGroupBox1.Controls.Add(this.qvaltxtRequirementTotalDemand);
            this.fixedGroupBox1.Controls.Add(this.qvaltxtBaseLoad);
            this.fixedGroupBox1.Controls.Add(this.qvaltxtControlsAndComms);
            this.fixedGroupBox1.Controls.Add(this.qvaltxtUtilities);
            this.fixedGroupBox1.Controls.Add(this.qvaltxtWaterTreatment);
            this.fixedGroupBox1.Controls.Add(this.qvaltxtCustomEquipment);
            this.fixedGroupBox1.Controls.Add(this.qvaltxtWaterInjection);
            this.fixedGroupBox1.Controls.Add(this.lblOthers);
            this.fixedGroupBox1.Controls.Add(this.qvaltxtGasInjCompressors);
            this.fixedGroupBox1.Controls.Add(this.qvaltxtExportCompressors);
            this.fixedGroupBox1.Controls.Add(this.qvaltxtFlashGasCompressors);
            this.fixedGroupBox1.Controls.Add(this.qvaltxtGasLiftCompressors);
            this.fixedGroupBox1.Controls.Add(this.lblCompression);
            this.fixedGroupBox1.Controls.Add(this.qvaltxtLPGProduction);
            this.fixedGroupBox1.Controls.Add(this.qvaltxtWaterPumps);
            this.fixedGroupBox1.Controls.Add(this.qvaltxtOilAndWaterPumps);
            this.fixedGroupBox1.Controls.Add(this.qvaltxtAcidGasRemoval);
            this.fixedGroupBox1.Controls.Add(this.qvaltxtNGLProduction);
            this.fixedGroupBox1.Controls.Add(this.qvaltxtGasDehydration);
            this.fixedGroupBox1.Controls.Add(this.qvaltxtDewpointControl);
            this.fixedGroupBox1.Controls.Add(this.qvaltxtGasCooling);
            this.fixedGroupBox1.Controls.Add(this.label1);
            this.fixedGroupBox1.Controls.Add(this.qvaltxtNGLPumps);
            this.fixedGroupBox1.Controls.Add(this.qvaltxtGasolinePumps);
            this.fixedGroupBox1.Controls.Add(this.qvaltxtOilPumps);
            this.fixedGroupBox1.Controls.Add(this.qvaltxtLPGPumps);
            this.fixedGroupBox1.Controls.Add(this.label2);
            this.fixedGroupBox1.Controls.Add(this.qvaltxtOilProcessing);
            this.fixedGroupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.fixedGroupBox1.Location = new System.Drawing.Point(8, 8);
            this.fixedGroupBox1.Margin = new System.Windows.Forms.Padding(2);
            this.fixedGroupBox1.Name = "fixedGroupBox1";
            this.fixedGroupBox1.Padding = new System.Windows.Forms.Padding(2);
            this.fixedGroupBox1.Size = new System.Drawing.Size(642, 497);
            this.fixedGroupBox1.TabIndex = 0;
            this.fixedGroupBox1.TabStop = false;
            this.fixedGroupBox1.Text = "Power requirement";
            // 
            // qvaltxtWellpads
            // 
            this.qvaltxtWellpads.Caption = "Wellpads";
            this.qvaltxtWellpads.Location = new System.Drawing.Point(14, 27);
            this.qvaltxtWellpads.Margin1 = 185;
            this.qvaltxtWellpads.Margin2 = 260;
            this.qvaltxtWellpads.Name = "qvaltxtWellpads";
            this.qvaltxtWellpads.Size = new System.Drawing.Size(309, 24);
            this.qvaltxtWellpads.TabIndex = 0;
            this.qvaltxtWellpads.TabStop = false;
            // 
            // grpSeparatorRequirement
            // 
            this.grpSeparatorRequirement.Location = new System.Drawing.Point(336, 354);
            this.grpSeparatorRequirement.Name = "grpSeparatorRequirement";
            this.grpSeparatorRequirement.Size = new System.Drawing.Size(251, 10);
            this.grpSeparatorRequirement.TabIndex = 28;
            this.grpSeparatorRequirement.TabStop = false;
            // 
            // qvaltxtRequirementTotalDemand
            // 
            this.qvaltxtRequirementTotalDemand.Caption = "Total demand";
            this.qvaltxtRequirementTotalDemand.Location = new System.Drawing.Point(350, 370);
            this.qvaltxtRequirementTotalDemand.Margin1 = 168;
            this.qvaltxtRequirementTotalDemand.Margin2 = 243;
            this.qvaltxtRequirementTotalDemand.Name = "qvaltxtRequirementTotalDemand";
            this.qvaltxtRequirementTotalDemand.ReadOnly = true;
            this.qvaltxtRequirementTotalDemand.Size = new System.Drawing.Size(287, 24);
            this.qvaltxtRequirementTotalDemand.TabIndex = 29;
            this.qvaltxtRequirementTotalDemand.TabStop = false;
            // 
            // qvaltxtBaseLoad
            // 
            this.qvaltxtBaseLoad.Caption = "Base load";
            this.qvaltxtBaseLoad.Location = new System.Drawing.Point(332, 334);
            this.qvaltxtBaseLoad.Margin1 = 185;
            this.qvaltxtBaseLoad.Margin2 = 260;
            this.qvaltxtBaseLoad.Name = "qvaltxtBaseLoad";
            this.qvaltxtBaseLoad.Size = new System.Drawing.Size(305, 24);
            this.qvaltxtBaseLoad.TabIndex = 27;
            this.qvaltxtBaseLoad.TabStop = false;
            // 
            // qvaltxtControlsAndComms
            // 
            this.qvaltxtControlsAndComms.Caption = "Controls and comms";
            this.qvaltxtControlsAndComms.Location = new System.Drawing.Point(350, 304);
            this.qvaltxtControlsAndComms.Margin1 = 168;
            this.qvaltxtControlsAndComms.Margin2 = 243;
            this.qvaltxtControlsAndComms.Name = "qvaltxtControlsAndComms";
            this.qvaltxtControlsAndComms.Size = new System.Drawing.Size(287, 24);
            this.qvaltxtControlsAndComms.TabIndex = 26;
            this.qvaltxtControlsAndComms.TabStop = false;
            // 
            // qvaltxtUtilities
            // 
            this.qvaltxtUtilities.Caption = "Utilities";
            this.qvaltxtUtilities.Location = new System.Drawing.Point(350, 274);
            this.qvaltxtUtilities.Margin1 = 168;
            this.qvaltxtUtilities.Margin2 = 243;
            this.qvaltxtUtilities.Name = "qvaltxtUtilities";
            this.qvaltxtUtilities.Size = new System.Drawing.Size(287, 24);
            this.qvaltxtUtilities.TabIndex = 25;
            this.qvaltxtUtilities.TabStop = false;
            // 
            // qvaltxtWaterTreatment
            // 
            this.qvaltxtWaterTreatment.Caption = "Produced water treatment and disposal";
            this.qvaltxtWaterTreatment.Location = new System.Drawing.Point(350, 238);
            this.qvaltxtWaterTreatment.Margin1 = 168;
            this.qvaltxtWaterTreatment.Margin2 = 243;
            this.qvaltxtWaterTreatment.Name = "qvaltxtWaterTreatment";
            this.qvaltxtWaterTreatment.Size = new System.Drawing.Size(287, 30);
            this.qvaltxtWaterTreatment.TabIndex = 24;
            this.qvaltxtWaterTreatment.TabStop = false;
            // 
            // qvaltxtCustomEquipment
            // 
            this.qvaltxtCustomEquipment.Caption = "Custom equipment";
            this.qvaltxtCustomEquipment.Location = new System.Drawing.Point(350, 208);
            this.qvaltxtCustomEquipment.Margin1 = 168;
            this.qvaltxtCustomEquipment.Margin2 = 243;
            this.qvaltxtCustomEquipment.Name = "qvaltxtCustomEquipment";
            this.qvaltxtCustomEquipment.Size = new System.Drawing.Size(287, 24);
            this.qvaltxtCustomEquipment.TabIndex = 23;
            this.qvaltxtCustomEquipment.TabStop = false;
            // 
            // qvaltxtWaterInjection
            // 
            this.qvaltxtWaterInjection.Caption = "Water injection";
            this.qvaltxtWaterInjection.Location = new System.Drawing.Point(350, 178);
            this.qvaltxtWaterInjection.Margin1 = 168;
            this.qvaltxtWaterInjection.Margin2 = 243;
            this.qvaltxtWaterInjection.Name = "qvaltxtWaterInjection";
            this.qvaltxtWaterInjection.Size = new System.Drawing.Size(287, 24);
            this.qvaltxtWaterInjection.TabIndex = 22;
            this.qvaltxtWaterInjection.TabStop = false;
            // 
            // lblOthers
            // 
            this.lblOthers.Location = new System.Drawing.Point(329, 157);
            this.lblOthers.Margin = new System.Windows.Forms.Padding(3, 0, 3, 2);
            this.lblOthers.Name = "lblOthers";
            this.lblOthers.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.lblOthers.Size = new System.Drawing.Size(243, 16);
            this.lblOthers.TabIndex = 21;
            this.lblOthers.Text = "Others";
            // 
            // qvaltxtGasInjCompressors
            // 
            this.qvaltxtGasInjCompressors.Caption = "Gas injection";
            this.qvaltxtGasInjCompressors.Location = new System.Drawing.Point(350, 130);
            this.qvaltxtGasInjCompressors.Margin1 = 168;
            this.qvaltxtGasInjCompressors.Margin2 = 243;
            this.qvaltxtGasInjCompressors.Name = "qvaltxtGasInjCompressors";
            this.qvaltxtGasInjCompressors.Size = new System.Drawing.Size(287, 24);
            this.qvaltxtGasInjCompressors.TabIndex = 20;
            this.qvaltxtGasInjCompressors.TabStop = false;
            // 
            // qvaltxtExportCompressors
            // 
            this.qvaltxtExportCompressors.Caption = "Export gas";
            this.qvaltxtExportCompressors.Location = new System.Drawing.Point(350, 70);
            this.qvaltxtExportCompressors.Margin1 = 168;
            this.qvaltxtExportCompressors.Margin2 = 243;
            this.qvaltxtExportCompressors.Name = "qvaltxtExportCompressors";
            this.qvaltxtExportCompressors.Size = new System.Drawing.Size(287, 24);
            this.qvaltxtExportCompressors.TabIndex = 18;
            this.qvaltxtExportCompressors.TabStop = false;
            // 
            // qvaltxtFlashGasCompressors
            // 
            this.qvaltxtFlashGasCompressors.Caption = "Flash gas";
            this.qvaltxtFlashGasCompressors.Location = new System.Drawing.Point(350, 40);
            this.qvaltxtFlashGasCompressors.Margin1 = 168;
            this.qvaltxtFlashGasCompressors.Margin2 = 243;
            this.qvaltxtFlashGasCompressors.Name = "qvaltxtFlashGasCompressors";
            this.qvaltxtFlashGasCompressors.Size = new System.Drawing.Size(287, 24);
            this.qvaltxtFlashGasCompressors.TabIndex = 17;
            this.qvaltxtFlashGasCompressors.TabStop = false;
            // 
            // qvaltxtGasLiftCompressors
            // 
            this.qvaltxtGasLiftCompressors.Caption = "Gas lift";
            this.qvaltxtGasLiftCompressors.Location = new System.Drawing.Point(350, 100);
            this.qvaltxtGasLiftCompressors.Margin1 = 168;
            this.qvaltxtGasLiftCompressors.Margin2 = 243;
            this.qvaltxtGasLiftCompressors.Name = "qvaltxtGasLiftCompressors";
            this.qvaltxtGasLiftCompressors.Size = new System.Drawing.Size(287, 24);
            this.qvaltxtGasLiftCompressors.TabIndex = 19;
            this.qvaltxtGasLiftCompressors.TabStop = false;
            // 
            // lblCompression
            // 
            this.lblCompression.Location = new System.Drawing.Point(329, 19);
            this.lblCompression.Margin = new System.Windows.Forms.Padding(3, 0, 3, 2);
            this.lblCompression.Name = "lblCompression";
            this.lblCompression.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.lblCompression.Size = new System.Drawing.Size(164, 16);
            this.lblCompression.TabIndex = 16;
            this.lblCompression.Text = "Compression";
            // 
            // qvaltxtLPGProduction
            // 
            this.qvaltxtLPGProduction.Caption = "LPG production / fractionation";
            this.qvaltxtLPGProduction.Location = new System.Drawing.Point(31, 463);
            this.qvaltxtLPGProduction.Margin1 = 168;
            this.qvaltxtLPGProduction.Margin2 = 243;
            this.qvaltxtLPGProduction.Name = "qvaltxtLPGProduction";
            this.qvaltxtLPGProduction.Size = new System.Drawing.Size(292, 26);
            this.qvaltxtLPGProduction.TabIndex = 15;
            this.qvaltxtLPGProduction.TabStop = false;
            // 
            // qvaltxtWaterPumps
            // 
            this.qvaltxtWaterPumps.Caption = "Water pumps";
            this.qvaltxtWaterPumps.Location = new System.Drawing.Point(31, 258);
            this.qvaltxtWaterPumps.Margin1 = 168;
            this.qvaltxtWaterPumps.Margin2 = 243;
            this.qvaltxtWaterPumps.Name = "qvaltxtWaterPumps";
            this.qvaltxtWaterPumps.Size = new System.Drawing.Size(292, 24);
            this.qvaltxtWaterPumps.TabIndex = 8;
            this.qvaltxtWaterPumps.TabStop = false;
            // 
            // qvaltxtOilAndWaterPumps
            // 
            this.qvaltxtOilAndWaterPumps.Caption = "Oil and water pumps";
            this.qvaltxtOilAndWaterPumps.Location = new System.Drawing.Point(31, 138);
            this.qvaltxtOilAndWaterPumps.Margin1 = 168;
            this.qvaltxtOilAndWaterPumps.Margin2 = 243;
            this.qvaltxtOilAndWaterPumps.Name = "qvaltxtOilAndWaterPumps";
            this.qvaltxtOilAndWaterPumps.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.qvaltxtOilAndWaterPumps.Size = new System.Drawing.Size(292, 24);
            this.qvaltxtOilAndWaterPumps.TabIndex = 4;
            this.qvaltxtOilAndWaterPumps.TabStop = false;
            // 
            // qvaltxtAcidGasRemoval
            // 
            this.qvaltxtAcidGasRemoval.Caption = "Acid gas removal";
            this.qvaltxtAcidGasRemoval.Location = new System.Drawing.Point(31, 373);
            this.qvaltxtAcidGasRemoval.Margin1 = 168;
            this.qvaltxtAcidGasRemoval.Margin2 = 243;
            this.qvaltxtAcidGasRemoval.Name = "qvaltxtAcidGasRemoval";
            this.qvaltxtAcidGasRemoval.Size = new System.Drawing.Size(292, 24);
            this.qvaltxtAcidGasRemoval.TabIndex = 12;
            this.qvaltxtAcidGasRemoval.TabStop = false;
            // 
            // qvaltxtNGLProduction
            // 
            this.qvaltxtNGLProduction.Caption = "NGL production / fractionation";
            this.qvaltxtNGLProduction.Location = new System.Drawing.Point(31, 434);
            this.qvaltxtNGLProduction.Margin1 = 168;
            this.qvaltxtNGLProduction.Margin2 = 243;
            this.qvaltxtNGLProduction.Name = "qvaltxtNGLProduction";
            this.qvaltxtNGLProduction.Size = new System.Drawing.Size(292, 23);
            this.qvaltxtNGLProduction.TabIndex = 14;
            this.qvaltxtNGLProduction.TabStop = false;
            // 
            // qvaltxtGasDehydration
            // 
            this.qvaltxtGasDehydration.Caption = "Gas dehydration";
            this.qvaltxtGasDehydration.Location = new System.Drawing.Point(31, 343);
            this.qvaltxtGasDehydration.Margin1 = 168;
            this.qvaltxtGasDehydration.Margin2 = 243;
            this.qvaltxtGasDehydration.Name = "qvaltxtGasDehydration";
            this.qvaltxtGasDehydration.Size = new System.Drawing.Size(292, 24);
            this.qvaltxtGasDehydration.TabIndex = 11;
            this.qvaltxtGasDehydration.TabStop = false;
            // 
            // qvaltxtDewpointControl
            // 
            this.qvaltxtDewpointControl.Caption = "Dewpoint control / NGL recovery";
            this.qvaltxtDewpointControl.Location = new System.Drawing.Point(31, 403);
            this.qvaltxtDewpointControl.Margin1 = 168;
            this.qvaltxtDewpointControl.Margin2 = 243;
            this.qvaltxtDewpointControl.Name = "qvaltxtDewpointControl";
            this.qvaltxtDewpointControl.Size = new System.Drawing.Size(292, 24);
            this.qvaltxtDewpointControl.TabIndex = 13;
            this.qvaltxtDewpointControl.TabStop = false;
            // 
            // qvaltxtGasCooling
            // 
            this.qvaltxtGasCooling.Caption = "Gas cooling";
            this.qvaltxtGasCooling.Location = new System.Drawing.Point(31, 314);
            this.qvaltxtGasCooling.Margin1 = 168;
            this.qvaltxtGasCooling.Margin2 = 243;
            this.qvaltxtGasCooling.Name = "qvaltxtGasCooling";
            this.qvaltxtGasCooling.Size = new System.Drawing.Size(292, 24);
            this.qvaltxtGasCooling.TabIndex = 10;
            this.qvaltxtGasCooling.TabStop = false;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(11, 292);
            this.label1.Margin = new System.Windows.Forms.Padding(3);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.label1.Size = new System.Drawing.Size(224, 16);
            this.label1.TabIndex = 9;
            this.label1.Text = "Gas processing";
            // 
            // qvaltxtNGLPumps
            // 
            this.qvaltxtNGLPumps.Caption = "NGL pumps";
            this.qvaltxtNGLPumps.Location = new System.Drawing.Point(31, 168);
            this.qvaltxtNGLPumps.Margin1 = 168;
            this.qvaltxtNGLPumps.Margin2 = 243;
            this.qvaltxtNGLPumps.Name = "qvaltxtNGLPumps";
            this.qvaltxtNGLPumps.Size = new System.Drawing.Size(292, 24);
            this.qvaltxtNGLPumps.TabIndex = 5;
            this.qvaltxtNGLPumps.TabStop = false;
            // 
            // qvaltxtGasolinePumps
            // 
            this.qvaltxtGasolinePumps.Caption = "Gasoline pumps";
            this.qvaltxtGasolinePumps.Location = new System.Drawing.Point(31, 228);
            this.qvaltxtGasolinePumps.Margin1 = 168;
            this.qvaltxtGasolinePumps.Margin2 = 243;
            this.qvaltxtGasolinePumps.Name = "qvaltxtGasolinePumps";
            this.qvaltxtGasolinePumps.Size = new System.Drawing.Size(292, 24);
            this.qvaltxtGasolinePumps.TabIndex = 7;
            this.qvaltxtGasolinePumps.TabStop = false;
            // 
            // qvaltxtOilPumps
            // 
            this.qvaltxtOilPumps.Caption = "Oil pumps";
            this.qvaltxtOilPumps.Location = new System.Drawing.Point(31, 108);
            this.qvaltxtOilPumps.Margin1 = 168;
            this.qvaltxtOilPumps.Margin2 = 243;
            this.qvaltxtOilPumps.Name = "qvaltxtOilPumps";
            this.qvaltxtOilPumps.Size = new System.Drawing.Size(292, 24);
            this.qvaltxtOilPumps.TabIndex = 3;
            this.qvaltxtOilPumps.TabStop = false;
            // 
            // qvaltxtLPGPumps
            // 
            this.qvaltxtLPGPumps.Caption = "LPG pumps";
            this.qvaltxtLPGPumps.Location = new System.Drawing.Point(31, 198);
            this.qvaltxtLPGPumps.Margin1 = 168;
            this.qvaltxtLPGPumps.Margin2 = 243;
            this.qvaltxtLPGPumps.Name = "qvaltxtLPGPumps";
            this.qvaltxtLPGPumps.Size = new System.Drawing.Size(292, 24);
            this.qvaltxtLPGPumps.TabIndex = 6;
            this.qvaltxtLPGPumps.TabStop = false;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(11, 86);
            this.label2.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.label2.Size = new System.Drawing.Size(312, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "Export pumping";
            // 
            // qvaltxtOilProcessing
            // 
            this.qvaltxtOilProcessing.Caption = "Oil processing";
            this.qvaltxtOilProcessing.Location = new System.Drawing.Point(14, 57);
            this.qvaltxtOilProcessing.Margin1 = 185;
            this.qvaltxtOilProcessing.Margin2 = 260;
            this.qvaltxtOilProcessing.Name = "qvaltxtOilProcessing";
            this.qvaltxtOilProcessing.Size = new System.Drawing.Size(309, 24);
            this.qvaltxtOilProcessing.TabIndex = 1;
            this.qvaltxtOilProcessing.TabStop = false;
            // 
            // lblGasProcessing
            // 
            this.lblGasProcessing.Location = new System.Drawing.Point(144, 208);
            this.lblGasProcessing.Name = "lblGasProcessing";
            this.lblGasProcessing.Size = new System.Drawing.Size(224, 16);
            this.lblGasProcessing.TabIndex = 24;
            this.lblGasProcessing.Text = "Gas processing";
            // 
            // lblExportPumping
            // 
            this.lblExportPumping.Location = new System.Drawing.Point(144, 43);
            this.lblExportPumping.Name = "lblExportPumping";
            this.lblExportPumping.Size = new System.Drawing.Size(312, 16);
            this.lblExportPumping.TabIndex = 17;
            this.lblExportPumping.Text = "Export pumping";
            // 
            // frmProductionFacilitiesPowerRequirement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(661, 550);
            this.Controls.Add(this.lblGasProcessing);
            this.Controls.Add(this.lblExportPumping);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "frmProductionFacilitiesPowerRequirement";
            this.Text = "Power requirement";
            this.Controls.SetChildIndex(this.lblExportPumping, 0);
            this.Controls.SetChildIndex(this.lblGasProcessing, 0);
            this.Controls.SetChildIndex(this.pnlButtons, 0);
            this.Controls.SetChildIndex(this.qvalcntMain, 0);
            this.qvalcntMain.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.fixedGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        }
    }
