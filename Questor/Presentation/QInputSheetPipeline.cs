/*
 * Shows an offshore pipeline component as an input sheet by binding value controls to named
 * entries in the component's property collection. The general group sits at the top, and four tabs
 * hold sizing, installation, export-end and receiving-end inputs. The constructor builds the
 * layout, writes default pressures, binds every control, and then applies the state that depends
 * on other values. After that, the main container's value and lock events call
 * UpdateAppearanceOfInputSheet. That method rebuilds the dependent lists and sets each control's
 * enabled, read-only or visible state from the values now stored. The two plet controls sit
 * outside that container, so their edits and lock changes are forwarded to this sheet, and they
 * are refreshed after every value change.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Forms;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.Offshore;
using static RalnoTo.Questor.Offshore.OffshoreInstallation;
using RalnoTo.Questor.Presentation.CustomControl;
using RalnoTo.Questor.Presentation.QValueControls;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Presentation
{
    /// <summary>
    /// The qvalcntMain container, ShowSubComponentForm, OnValueModified and OnLockStatusChanged are
    /// used here but not declared in this class, so they come from QValueInputSheetBase.
    /// ISubCostSheetNotifications lets this sheet react when a sub-sheet closes.
    /// </summary>
    public class QInputSheetPipeline :
        QValueInputSheetBase, ISubCostSheetNotifications
    {
        #region Fields

        private IContainer components;
        private TabControl tabControl1;
        private TabPage tabPipelineSizing;
        private GroupBox gbPipelineDetails;
        private QValueTextBox qvaltxtWaterFlowrate;
        private QValueRadioButton qvalradLockedPressure;
        private QValueTextBox qvaltxtFluidTemperature;
        private QValueTextBox qvaltxtPressureIn;
        private QValueTextBox qvaltxtPressureOut;
        private QValueTextBox qvaltxtHCLiquidFlowrate;
        private QValueTextBox qvaltxtGasFlowrate;
        private QValueCheckBox qvalchkBuckleArrestors;
        private QValueComboBox qvalcboMaterial;
        private TabPage tabInstallation;
        private GroupBox gbPipelineSpecification;
        private QValueCheckBox qvalchkCoating;
        private QValueCheckBox qvalchkWeightCoat;
        private QValueCheckBox qvalchkCathodicProtection;
        private GroupBox gbInstallation;
        private QValueCheckBox qvalchkExportEndDiverlessConnections;
        private QValueCheckBox qvalchkReceivingEndDiverlessConnections;
        private QValueTextBox qvaltxtBuriedLength;
        private QValueComboBox qvalcboLayVessel;
        private QValueTextBox qvaltxtPipelineCrossings;
        private TabPage tabExportTermination;
        private GroupBox gbExportEndRiser;
        private QValueComboBox qvalcboExportEndTerminationTypeSpecific;
        private QValueCheckBox qvalchkExportEndESDValve;
        private Label lblExportEndRiserWaterDepth;
        private QValueComboBox qvalcboExportEndTerminationTypeGeneral;
        private QValueTextBox qvaltxtExEndRiserWaterDepth;
        private GroupBox gbPipelineSizing;
        private QValueTextBox qvaltxtCorrosionAllowance;
        private QValueTextBox qvaltxtWallThickness;
        private Label lblExportEndDiverlessConnections;
        private Label lblReceivingEndDiverlessConnections;
        /// <summary>
        /// Holds the same component as the constructor argument, seen as a Pipeline. It supplies
        /// the fluid-type checks, the diameter list, the two end plets, the installation
        /// sub-component and the From/To calculation.
        /// </summary>
        private Pipeline _PipelineOffshore;
        private QValueComboBox qvalcboInsulationGeneralType;
        private QValueComboBox qvalcboInsulationHeatTransferCoefficient;
        private QValueTextBox qvaltxtCladdingThickness;
        private QValueTextBox qvaltxtExportComponent;
        private QValueTextBox qvaltxtReceivingComponent;
        private TabPage tabReceivingTermination;
        private GroupBox gbReceivingEndRiser;
        private QValueComboBox qvalcboReceivingEndTerminationTypeSpecific;
        private Label lblReceivingEndWaterDepth;
        private QValueComboBox qvalcboReceivingEndTerminationTypeGeneral;
        private QValueCheckBox qvalchkReceivingEndESDValve;
        private QValueTextBox qvaltxtRecEndRiserWaterDepth;
        private OffshorePipelinePletControl pletExportEnd;
        private OffshorePipelinePletControl pletReceivingEnd;
        private GroupBox gbGeneral;
        private QValueTextBox qvaltxtFlowType;
        private QValueTextBox qvaltxtLength;
        private QValueTextBox qvaltxtWaterDepth;
        private SubComponentButton cmpcmdVesselDurations;
        private DiameterQValueComboBox qvalcboDiameter;

        private QValueComboBox qvalcboRecEndInsulHeatTransferCoefficient;
        private QValueComboBox qvalcboRecEndInsulGeneralType;
        private QValueComboBox qvalcboExEndInsulHeatTransferCoefficient;
        private QValueComboBox qvalcboExEndInsulGeneralType;
        /// <summary>
        /// Holds the property collection that every control binds to by string key. Each key must
        /// match a property name exactly, because a renamed property silently stops being bound
        /// here.
        /// </summary>
        private QProperties _PipelineOffshoreProperties;

        #endregion Fields

        /// <summary>
        /// The order here matters. InitializeComponent must create qvalcntMain's children before
        /// anything is bound, and both fields must be set before Init reads them.
        /// </summary>
        public QInputSheetPipeline(QFieldDevComponent PipelineOffshore)
            : base(PipelineOffshore)
        {
            InitializeComponent();

            // The main container is given the component so it can recalculate when values change.
            // The cast returns null if the component does not implement IRecalculable.
            qvalcntMain.ComponentForSynchronisation = PipelineOffshore as Core.IRecalculable;
            _PipelineOffshore = PipelineOffshore as Pipeline;
            // The component is expected to implement IQTechnicalEngine. With a plain cast-by-as,
            // reading Properties from a null result throws a NullReferenceException.
            _PipelineOffshoreProperties = (PipelineOffshore as IQTechnicalEngine).Properties;
            Init();
        }

        #region Methods

        /// <summary>
        /// Releases the designer components container when one exists, then lets the base sheet
        /// dispose the controls it owns.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates and lays out all controls between the SuspendLayout and ResumeLayout calls. It
        /// leaves every QValue null, because binding happens later in InitializeQValueControls. It
        /// also wires the event handlers: the main container's ValueChanged and LockStatusChanged,
        /// each plet's ValueModified and LockStatusChanged, and the durations button's Click. The
        /// corrosion allowance and cladding thickness boxes are both placed at (6, 42). Which one
        /// the user sees is decided at run time by
        /// UpdateCladdingThicknessOrCorrosionAllowanceDisplay.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPipelineSizing = new System.Windows.Forms.TabPage();
            this.gbPipelineSizing = new System.Windows.Forms.GroupBox();
            this.qvaltxtCorrosionAllowance = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtWallThickness = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtCladdingThickness = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.gbPipelineDetails = new System.Windows.Forms.GroupBox();
            this.qvaltxtWaterFlowrate = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalradLockedPressure = new RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton();
            this.qvaltxtFluidTemperature = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtPressureIn = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtPressureOut = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtHCLiquidFlowrate = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtGasFlowrate = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalchkBuckleArrestors = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.qvalcboMaterial = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.tabInstallation = new System.Windows.Forms.TabPage();
            this.gbPipelineSpecification = new System.Windows.Forms.GroupBox();
            this.qvalcboInsulationHeatTransferCoefficient = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvalcboInsulationGeneralType = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvalchkCoating = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.qvalchkWeightCoat = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.qvalchkCathodicProtection = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.gbInstallation = new System.Windows.Forms.GroupBox();
            this.qvaltxtBuriedLength = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalcboLayVessel = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvaltxtPipelineCrossings = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.tabExportTermination = new System.Windows.Forms.TabPage();
            this.pletExportEnd = new RalnoTo.Questor.Presentation.OffshorePipelinePletControl();
            this.gbExportEndRiser = new System.Windows.Forms.GroupBox();
            this.qvaltxtExportComponent = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalcboExportEndTerminationTypeSpecific = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvalchkExportEndESDValve = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.lblExportEndRiserWaterDepth = new System.Windows.Forms.Label();
            this.lblExportEndDiverlessConnections = new System.Windows.Forms.Label();
            this.qvalcboExportEndTerminationTypeGeneral = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvaltxtExEndRiserWaterDepth = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalchkExportEndDiverlessConnections = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.tabReceivingTermination = new System.Windows.Forms.TabPage();
            this.pletReceivingEnd = new RalnoTo.Questor.Presentation.OffshorePipelinePletControl();
            this.gbReceivingEndRiser = new System.Windows.Forms.GroupBox();
            this.qvalcboRecEndInsulHeatTransferCoefficient = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvalcboRecEndInsulGeneralType = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.lblReceivingEndDiverlessConnections = new System.Windows.Forms.Label();
            this.qvaltxtReceivingComponent = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalcboReceivingEndTerminationTypeSpecific = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.lblReceivingEndWaterDepth = new System.Windows.Forms.Label();
            this.qvalcboReceivingEndTerminationTypeGeneral = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvalchkReceivingEndESDValve = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.qvalchkReceivingEndDiverlessConnections = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.qvaltxtRecEndRiserWaterDepth = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.gbGeneral = new System.Windows.Forms.GroupBox();
            this.qvaltxtFlowType = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtLength = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtWaterDepth = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.cmpcmdVesselDurations = new RalnoTo.Questor.CoreUI.SubComponentButton();
            this.qvalcboDiameter = new RalnoTo.Questor.Presentation.QValueControls.DiameterQValueComboBox();
            this.qvalcboExEndInsulGeneralType = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvalcboExEndInsulHeatTransferCoefficient = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvalcntMain.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPipelineSizing.SuspendLayout();
            this.gbPipelineSizing.SuspendLayout();
            this.gbPipelineDetails.SuspendLayout();
            this.tabInstallation.SuspendLayout();
            this.gbPipelineSpecification.SuspendLayout();
            this.gbInstallation.SuspendLayout();
            this.tabExportTermination.SuspendLayout();
            this.gbExportEndRiser.SuspendLayout();
            this.tabReceivingTermination.SuspendLayout();
            this.gbReceivingEndRiser.SuspendLayout();
            this.gbGeneral.SuspendLayout();
            this.SuspendLayout();
            // 
            // qvalcntMain
            // 
            this.qvalcntMain.Controls.Add(this.cmpcmdVesselDurations);
            this.qvalcntMain.Controls.Add(this.gbGeneral);
            this.qvalcntMain.Controls.Add(this.tabControl1);
            this.qvalcntMain.Size = new System.Drawing.Size(320, 549);
            this.qvalcntMain.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalcntMain_ValueChanged);
            this.qvalcntMain.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvalcntMain_LockStatusChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tabControl1.Controls.Add(this.tabPipelineSizing);
            this.tabControl1.Controls.Add(this.tabInstallation);
            this.tabControl1.Controls.Add(this.tabExportTermination);
            this.tabControl1.Controls.Add(this.tabReceivingTermination);
            this.tabControl1.Location = new System.Drawing.Point(4, 129);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(312, 409);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPipelineSizing
            // 
            this.tabPipelineSizing.Controls.Add(this.gbPipelineSizing);
            this.tabPipelineSizing.Controls.Add(this.gbPipelineDetails);
            this.tabPipelineSizing.Location = new System.Drawing.Point(4, 22);
            this.tabPipelineSizing.Name = "tabPipelineSizing";
            this.tabPipelineSizing.Size = new System.Drawing.Size(304, 383);
            this.tabPipelineSizing.TabIndex = 0;
            this.tabPipelineSizing.Text = "Pipeline sizing";
            // 
            // gbPipelineSizing
            // 
            this.gbPipelineSizing.Controls.Add(this.qvalcboDiameter);
            this.gbPipelineSizing.Controls.Add(this.qvaltxtCorrosionAllowance);
            this.gbPipelineSizing.Controls.Add(this.qvaltxtWallThickness);
            this.gbPipelineSizing.Controls.Add(this.qvaltxtCladdingThickness);
            this.gbPipelineSizing.Location = new System.Drawing.Point(3, 222);
            this.gbPipelineSizing.Name = "gbPipelineSizing";
            this.gbPipelineSizing.Size = new System.Drawing.Size(296, 95);
            this.gbPipelineSizing.TabIndex = 2;
            this.gbPipelineSizing.TabStop = false;
            this.gbPipelineSizing.Text = "Pipeline size";
            // 
            // qvaltxtCorrosionAllowance
            // 
            this.qvaltxtCorrosionAllowance.Caption = "Corrosion allowance";
            this.qvaltxtCorrosionAllowance.Location = new System.Drawing.Point(6, 42);
            this.qvaltxtCorrosionAllowance.Margin1 = 125;
            this.qvaltxtCorrosionAllowance.Margin2 = 200;
            this.qvaltxtCorrosionAllowance.Name = "qvaltxtCorrosionAllowance";
            this.qvaltxtCorrosionAllowance.QValue = null;
            this.qvaltxtCorrosionAllowance.Size = new System.Drawing.Size(280, 22);
            this.qvaltxtCorrosionAllowance.TabIndex = 1;
            this.qvaltxtCorrosionAllowance.TabStop = false;
            // 
            // qvaltxtWallThickness
            // 
            this.qvaltxtWallThickness.Caption = "Wall thickness";
            this.qvaltxtWallThickness.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.qvaltxtWallThickness.Location = new System.Drawing.Point(6, 66);
            this.qvaltxtWallThickness.Margin1 = 125;
            this.qvaltxtWallThickness.Margin2 = 200;
            this.qvaltxtWallThickness.Name = "qvaltxtWallThickness";
            this.qvaltxtWallThickness.QValue = null;
            this.qvaltxtWallThickness.Size = new System.Drawing.Size(280, 24);
            this.qvaltxtWallThickness.TabIndex = 3;
            this.qvaltxtWallThickness.TabStop = false;
            // 
            // qvaltxtCladdingThickness
            // 
            this.qvaltxtCladdingThickness.Caption = "Cladding thickness";
            this.qvaltxtCladdingThickness.Location = new System.Drawing.Point(6, 42);
            this.qvaltxtCladdingThickness.Margin1 = 125;
            this.qvaltxtCladdingThickness.Margin2 = 200;
            this.qvaltxtCladdingThickness.Name = "qvaltxtCladdingThickness";
            this.qvaltxtCladdingThickness.QValue = null;
            this.qvaltxtCladdingThickness.ReadOnly = true;
            this.qvaltxtCladdingThickness.Size = new System.Drawing.Size(280, 22);
            this.qvaltxtCladdingThickness.TabIndex = 2;
            this.qvaltxtCladdingThickness.TabStop = false;
            // 
            // gbPipelineDetails
            // 
            this.gbPipelineDetails.Controls.Add(this.qvaltxtWaterFlowrate);
            this.gbPipelineDetails.Controls.Add(this.qvalradLockedPressure);
            this.gbPipelineDetails.Controls.Add(this.qvaltxtFluidTemperature);
            this.gbPipelineDetails.Controls.Add(this.qvaltxtPressureIn);
            this.gbPipelineDetails.Controls.Add(this.qvaltxtPressureOut);
            this.gbPipelineDetails.Controls.Add(this.qvaltxtHCLiquidFlowrate);
            this.gbPipelineDetails.Controls.Add(this.qvaltxtGasFlowrate);
            this.gbPipelineDetails.Controls.Add(this.qvalchkBuckleArrestors);
            this.gbPipelineDetails.Controls.Add(this.qvalcboMaterial);
            this.gbPipelineDetails.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbPipelineDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbPipelineDetails.Location = new System.Drawing.Point(4, 4);
            this.gbPipelineDetails.Name = "gbPipelineDetails";
            this.gbPipelineDetails.Size = new System.Drawing.Size(296, 214);
            this.gbPipelineDetails.TabIndex = 1;
            this.gbPipelineDetails.TabStop = false;
            this.gbPipelineDetails.Text = "Pipeline details";
            // 
            // qvaltxtWaterFlowrate
            // 
            this.qvaltxtWaterFlowrate.Caption = "Water flowrate";
            this.qvaltxtWaterFlowrate.Location = new System.Drawing.Point(6, 68);
            this.qvaltxtWaterFlowrate.Margin1 = 125;
            this.qvaltxtWaterFlowrate.Margin2 = 200;
            this.qvaltxtWaterFlowrate.Name = "qvaltxtWaterFlowrate";
            this.qvaltxtWaterFlowrate.QValue = null;
            this.qvaltxtWaterFlowrate.Size = new System.Drawing.Size(280, 22);
            this.qvaltxtWaterFlowrate.TabIndex = 2;
            this.qvaltxtWaterFlowrate.TabStop = false;
            // 
            // qvalradLockedPressure
            // 
            this.qvalradLockedPressure.Location = new System.Drawing.Point(2, 113);
            this.qvalradLockedPressure.Name = "qvalradLockedPressure";
            this.qvalradLockedPressure.QValue = null;
            this.qvalradLockedPressure.Size = new System.Drawing.Size(28, 52);
            this.qvalradLockedPressure.TabIndex = 4;
            this.qvalradLockedPressure.TabStop = false;
            // 
            // qvaltxtFluidTemperature
            // 
            this.qvaltxtFluidTemperature.Caption = "Temperature";
            this.qvaltxtFluidTemperature.Location = new System.Drawing.Point(6, 164);
            this.qvaltxtFluidTemperature.Margin1 = 125;
            this.qvaltxtFluidTemperature.Margin2 = 200;
            this.qvaltxtFluidTemperature.Name = "qvaltxtFluidTemperature";
            this.qvaltxtFluidTemperature.QValue = null;
            this.qvaltxtFluidTemperature.Size = new System.Drawing.Size(280, 24);
            this.qvaltxtFluidTemperature.TabIndex = 7;
            this.qvaltxtFluidTemperature.TabStop = false;
            // 
            // qvaltxtPressureIn
            // 
            this.qvaltxtPressureIn.Caption = "          Pressure in";
            this.qvaltxtPressureIn.Location = new System.Drawing.Point(6, 116);
            this.qvaltxtPressureIn.Margin1 = 125;
            this.qvaltxtPressureIn.Margin2 = 200;
            this.qvaltxtPressureIn.Name = "qvaltxtPressureIn";
            this.qvaltxtPressureIn.QValue = null;
            this.qvaltxtPressureIn.Size = new System.Drawing.Size(280, 22);
            this.qvaltxtPressureIn.TabIndex = 5;
            this.qvaltxtPressureIn.TabStop = false;
            // 
            // qvaltxtPressureOut
            // 
            this.qvaltxtPressureOut.Caption = "          Pressure out";
            this.qvaltxtPressureOut.Location = new System.Drawing.Point(6, 140);
            this.qvaltxtPressureOut.Margin1 = 125;
            this.qvaltxtPressureOut.Margin2 = 200;
            this.qvaltxtPressureOut.Name = "qvaltxtPressureOut";
            this.qvaltxtPressureOut.QValue = null;
            this.qvaltxtPressureOut.Size = new System.Drawing.Size(280, 22);
            this.qvaltxtPressureOut.TabIndex = 6;
            this.qvaltxtPressureOut.TabStop = false;
            // 
            // qvaltxtHCLiquidFlowrate
            // 
            this.qvaltxtHCLiquidFlowrate.Caption = "Liquid flowrate";
            this.qvaltxtHCLiquidFlowrate.Location = new System.Drawing.Point(6, 44);
            this.qvaltxtHCLiquidFlowrate.Margin1 = 125;
            this.qvaltxtHCLiquidFlowrate.Margin2 = 200;
            this.qvaltxtHCLiquidFlowrate.Name = "qvaltxtHCLiquidFlowrate";
            this.qvaltxtHCLiquidFlowrate.QValue = null;
            this.qvaltxtHCLiquidFlowrate.Size = new System.Drawing.Size(280, 22);
            this.qvaltxtHCLiquidFlowrate.TabIndex = 1;
            this.qvaltxtHCLiquidFlowrate.TabStop = false;
            // 
            // qvaltxtGasFlowrate
            // 
            this.qvaltxtGasFlowrate.Caption = "Gas flowrate";
            this.qvaltxtGasFlowrate.Location = new System.Drawing.Point(6, 92);
            this.qvaltxtGasFlowrate.Margin1 = 125;
            this.qvaltxtGasFlowrate.Margin2 = 200;
            this.qvaltxtGasFlowrate.Name = "qvaltxtGasFlowrate";
            this.qvaltxtGasFlowrate.QValue = null;
            this.qvaltxtGasFlowrate.Size = new System.Drawing.Size(280, 22);
            this.qvaltxtGasFlowrate.TabIndex = 3;
            this.qvaltxtGasFlowrate.TabStop = false;
            // 
            // qvalchkBuckleArrestors
            // 
            this.qvalchkBuckleArrestors.Caption = "Buckle arrestors";
            this.qvalchkBuckleArrestors.Location = new System.Drawing.Point(6, 188);
            this.qvalchkBuckleArrestors.Name = "qvalchkBuckleArrestors";
            this.qvalchkBuckleArrestors.QValue = null;
            this.qvalchkBuckleArrestors.Size = new System.Drawing.Size(158, 18);
            this.qvalchkBuckleArrestors.TabIndex = 8;
            // 
            // qvalcboMaterial
            // 
            this.qvalcboMaterial.Caption = "Material";
            this.qvalcboMaterial.Location = new System.Drawing.Point(6, 18);
            this.qvalcboMaterial.Margin1 = 125;
            this.qvalcboMaterial.Margin2 = 265;
            this.qvalcboMaterial.Name = "qvalcboMaterial";
            this.qvalcboMaterial.QValue = null;
            this.qvalcboMaterial.Size = new System.Drawing.Size(280, 24);
            this.qvalcboMaterial.TabIndex = 0;
            this.qvalcboMaterial.UseEnumeration = false;
            // 
            // tabInstallation
            // 
            this.tabInstallation.Controls.Add(this.gbPipelineSpecification);
            this.tabInstallation.Controls.Add(this.gbInstallation);
            this.tabInstallation.Location = new System.Drawing.Point(4, 22);
            this.tabInstallation.Name = "tabInstallation";
            this.tabInstallation.Size = new System.Drawing.Size(304, 383);
            this.tabInstallation.TabIndex = 1;
            this.tabInstallation.Text = "Installation";
            // 
            // gbPipelineSpecification
            // 
            this.gbPipelineSpecification.Controls.Add(this.qvalcboInsulationHeatTransferCoefficient);
            this.gbPipelineSpecification.Controls.Add(this.qvalcboInsulationGeneralType);
            this.gbPipelineSpecification.Controls.Add(this.qvalchkCoating);
            this.gbPipelineSpecification.Controls.Add(this.qvalchkWeightCoat);
            this.gbPipelineSpecification.Controls.Add(this.qvalchkCathodicProtection);
            this.gbPipelineSpecification.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbPipelineSpecification.Location = new System.Drawing.Point(4, 110);
            this.gbPipelineSpecification.Name = "gbPipelineSpecification";
            this.gbPipelineSpecification.Size = new System.Drawing.Size(296, 140);
            this.gbPipelineSpecification.TabIndex = 1;
            this.gbPipelineSpecification.TabStop = false;
            this.gbPipelineSpecification.Text = "Specification";
            // 
            // qvalcboInsulationHeatTransferCoefficient
            // 
            this.qvalcboInsulationHeatTransferCoefficient.Caption = "Insulation U value";
            this.qvalcboInsulationHeatTransferCoefficient.Location = new System.Drawing.Point(8, 110);
            this.qvalcboInsulationHeatTransferCoefficient.Margin1 = 115;
            this.qvalcboInsulationHeatTransferCoefficient.Margin2 = 200;
            this.qvalcboInsulationHeatTransferCoefficient.Name = "qvalcboInsulationHeatTransferCoefficient";
            this.qvalcboInsulationHeatTransferCoefficient.QValue = null;
            this.qvalcboInsulationHeatTransferCoefficient.Size = new System.Drawing.Size(283, 24);
            this.qvalcboInsulationHeatTransferCoefficient.TabIndex = 4;
            this.qvalcboInsulationHeatTransferCoefficient.UseEnumeration = false;
            // 
            // qvalcboInsulationGeneralType
            // 
            this.qvalcboInsulationGeneralType.Caption = "Insulation material";
            this.qvalcboInsulationGeneralType.Location = new System.Drawing.Point(8, 84);
            this.qvalcboInsulationGeneralType.Margin1 = 115;
            this.qvalcboInsulationGeneralType.Margin2 = 265;
            this.qvalcboInsulationGeneralType.Name = "qvalcboInsulationGeneralType";
            this.qvalcboInsulationGeneralType.QValue = null;
            this.qvalcboInsulationGeneralType.Size = new System.Drawing.Size(283, 24);
            this.qvalcboInsulationGeneralType.TabIndex = 3;
            this.qvalcboInsulationGeneralType.UseEnumeration = false;
            // 
            // qvalchkCoating
            // 
            this.qvalchkCoating.Caption = "Coating";
            this.qvalchkCoating.Location = new System.Drawing.Point(8, 18);
            this.qvalchkCoating.Name = "qvalchkCoating";
            this.qvalchkCoating.QValue = null;
            this.qvalchkCoating.Size = new System.Drawing.Size(148, 18);
            this.qvalchkCoating.TabIndex = 0;
            // 
            // qvalchkWeightCoat
            // 
            this.qvalchkWeightCoat.Caption = "Weight coat";
            this.qvalchkWeightCoat.Location = new System.Drawing.Point(8, 40);
            this.qvalchkWeightCoat.Name = "qvalchkWeightCoat";
            this.qvalchkWeightCoat.QValue = null;
            this.qvalchkWeightCoat.Size = new System.Drawing.Size(148, 18);
            this.qvalchkWeightCoat.TabIndex = 1;
            // 
            // qvalchkCathodicProtection
            // 
            this.qvalchkCathodicProtection.Caption = "Cathodic protection";
            this.qvalchkCathodicProtection.Location = new System.Drawing.Point(8, 62);
            this.qvalchkCathodicProtection.Name = "qvalchkCathodicProtection";
            this.qvalchkCathodicProtection.QValue = null;
            this.qvalchkCathodicProtection.Size = new System.Drawing.Size(148, 18);
            this.qvalchkCathodicProtection.TabIndex = 2;
            // 
            // gbInstallation
            // 
            this.gbInstallation.Controls.Add(this.qvaltxtBuriedLength);
            this.gbInstallation.Controls.Add(this.qvalcboLayVessel);
            this.gbInstallation.Controls.Add(this.qvaltxtPipelineCrossings);
            this.gbInstallation.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbInstallation.Location = new System.Drawing.Point(4, 4);
            this.gbInstallation.Name = "gbInstallation";
            this.gbInstallation.Size = new System.Drawing.Size(296, 102);
            this.gbInstallation.TabIndex = 0;
            this.gbInstallation.TabStop = false;
            this.gbInstallation.Text = "Installation";
            // 
            // qvaltxtBuriedLength
            // 
            this.qvaltxtBuriedLength.Caption = "Buried length";
            this.qvaltxtBuriedLength.Location = new System.Drawing.Point(8, 70);
            this.qvaltxtBuriedLength.Margin1 = 115;
            this.qvaltxtBuriedLength.Margin2 = 200;
            this.qvaltxtBuriedLength.Name = "qvaltxtBuriedLength";
            this.qvaltxtBuriedLength.QValue = null;
            this.qvaltxtBuriedLength.Size = new System.Drawing.Size(280, 22);
            this.qvaltxtBuriedLength.TabIndex = 2;
            // 
            // qvalcboLayVessel
            // 
            this.qvalcboLayVessel.Caption = "Lay vessel";
            this.qvalcboLayVessel.Location = new System.Drawing.Point(8, 18);
            this.qvalcboLayVessel.Margin1 = 115;
            this.qvalcboLayVessel.Margin2 = 265;
            this.qvalcboLayVessel.Name = "qvalcboLayVessel";
            this.qvalcboLayVessel.QValue = null;
            this.qvalcboLayVessel.Size = new System.Drawing.Size(280, 24);
            this.qvalcboLayVessel.TabIndex = 0;
            this.qvalcboLayVessel.UseEnumeration = false;
            // 
            // qvaltxtPipelineCrossings
            // 
            this.qvaltxtPipelineCrossings.Caption = "Pipeline crossings";
            this.qvaltxtPipelineCrossings.Location = new System.Drawing.Point(8, 44);
            this.qvaltxtPipelineCrossings.Margin1 = 115;
            this.qvaltxtPipelineCrossings.Margin2 = 200;
            this.qvaltxtPipelineCrossings.Name = "qvaltxtPipelineCrossings";
            this.qvaltxtPipelineCrossings.QValue = null;
            this.qvaltxtPipelineCrossings.Size = new System.Drawing.Size(280, 24);
            this.qvaltxtPipelineCrossings.TabIndex = 1;
            // 
            // tabExportTermination
            // 
            this.tabExportTermination.Controls.Add(this.pletExportEnd);
            this.tabExportTermination.Controls.Add(this.gbExportEndRiser);
            this.tabExportTermination.Location = new System.Drawing.Point(4, 22);
            this.tabExportTermination.Name = "tabExportTermination";
            this.tabExportTermination.Size = new System.Drawing.Size(304, 383);
            this.tabExportTermination.TabIndex = 2;
            this.tabExportTermination.Text = "Export end";
            // 
            // pletExportEnd
            // 
            this.pletExportEnd.Location = new System.Drawing.Point(4, 231);
            this.pletExportEnd.Name = "pletExportEnd";
            this.pletExportEnd.Size = new System.Drawing.Size(296, 150);
            this.pletExportEnd.TabIndex = 4;
            this.pletExportEnd.ValueModified += new RalnoTo.Questor.Presentation.QValueControls.ValueModifiedEventHandler(this.plet_ValueModified);
            this.pletExportEnd.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.plet_LockStatusChanged);
            // 
            // gbExportEndRiser
            // 
            this.gbExportEndRiser.Controls.Add(this.qvalcboExEndInsulHeatTransferCoefficient);
            this.gbExportEndRiser.Controls.Add(this.qvalcboExEndInsulGeneralType);
            this.gbExportEndRiser.Controls.Add(this.qvaltxtExportComponent);
            this.gbExportEndRiser.Controls.Add(this.qvalcboExportEndTerminationTypeSpecific);
            this.gbExportEndRiser.Controls.Add(this.qvalchkExportEndESDValve);
            this.gbExportEndRiser.Controls.Add(this.lblExportEndRiserWaterDepth);
            this.gbExportEndRiser.Controls.Add(this.lblExportEndDiverlessConnections);
            this.gbExportEndRiser.Controls.Add(this.qvalcboExportEndTerminationTypeGeneral);
            this.gbExportEndRiser.Controls.Add(this.qvaltxtExEndRiserWaterDepth);
            this.gbExportEndRiser.Controls.Add(this.qvalchkExportEndDiverlessConnections);
            this.gbExportEndRiser.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbExportEndRiser.Location = new System.Drawing.Point(4, 4);
            this.gbExportEndRiser.Name = "gbExportEndRiser";
            this.gbExportEndRiser.Size = new System.Drawing.Size(296, 223);
            this.gbExportEndRiser.TabIndex = 3;
            this.gbExportEndRiser.TabStop = false;
            this.gbExportEndRiser.Text = "Termination details";
            // 
            // qvaltxtExportComponent
            // 
            this.qvaltxtExportComponent.Caption = "Export component";
            this.qvaltxtExportComponent.Location = new System.Drawing.Point(8, 20);
            this.qvaltxtExportComponent.Margin1 = 115;
            this.qvaltxtExportComponent.Margin2 = 265;
            this.qvaltxtExportComponent.Name = "qvaltxtExportComponent";
            this.qvaltxtExportComponent.QValue = null;
            this.qvaltxtExportComponent.ReadOnly = true;
            this.qvaltxtExportComponent.Size = new System.Drawing.Size(280, 24);
            this.qvaltxtExportComponent.TabIndex = 0;
            // 
            // qvalcboExportEndTerminationTypeSpecific
            // 
            this.qvalcboExportEndTerminationTypeSpecific.Caption = "Sub-type";
            this.qvalcboExportEndTerminationTypeSpecific.Location = new System.Drawing.Point(8, 98);
            this.qvalcboExportEndTerminationTypeSpecific.Margin1 = 115;
            this.qvalcboExportEndTerminationTypeSpecific.Margin2 = 265;
            this.qvalcboExportEndTerminationTypeSpecific.Name = "qvalcboExportEndTerminationTypeSpecific";
            this.qvalcboExportEndTerminationTypeSpecific.QValue = null;
            this.qvalcboExportEndTerminationTypeSpecific.Size = new System.Drawing.Size(280, 24);
            this.qvalcboExportEndTerminationTypeSpecific.TabIndex = 3;
            this.qvalcboExportEndTerminationTypeSpecific.UseEnumeration = false;
            // 
            // qvalchkExportEndESDValve
            // 
            this.qvalchkExportEndESDValve.Caption = "Subsea ESD valve";
            this.qvalchkExportEndESDValve.Location = new System.Drawing.Point(8, 199);
            this.qvalchkExportEndESDValve.Name = "qvalchkExportEndESDValve";
            this.qvalchkExportEndESDValve.QValue = null;
            this.qvalchkExportEndESDValve.Size = new System.Drawing.Size(148, 18);
            this.qvalchkExportEndESDValve.TabIndex = 7;
            // 
            // lblExportEndRiserWaterDepth
            // 
            this.lblExportEndRiserWaterDepth.AutoSize = true;
            this.lblExportEndRiserWaterDepth.Location = new System.Drawing.Point(7, 48);
            this.lblExportEndRiserWaterDepth.Name = "lblExportEndRiserWaterDepth";
            this.lblExportEndRiserWaterDepth.Size = new System.Drawing.Size(0, 13);
            this.lblExportEndRiserWaterDepth.TabIndex = 1;
            // 
            // lblExportEndDiverlessConnections
            // 
            this.lblExportEndDiverlessConnections.AutoSize = true;
            this.lblExportEndDiverlessConnections.Location = new System.Drawing.Point(6, 126);
            this.lblExportEndDiverlessConnections.Name = "lblExportEndDiverlessConnections";
            this.lblExportEndDiverlessConnections.Size = new System.Drawing.Size(0, 13);
            this.lblExportEndDiverlessConnections.TabIndex = 7;
            // 
            // qvalcboExportEndTerminationTypeGeneral
            // 
            this.qvalcboExportEndTerminationTypeGeneral.Caption = "Termination type";
            this.qvalcboExportEndTerminationTypeGeneral.Location = new System.Drawing.Point(8, 72);
            this.qvalcboExportEndTerminationTypeGeneral.Margin1 = 115;
            this.qvalcboExportEndTerminationTypeGeneral.Margin2 = 265;
            this.qvalcboExportEndTerminationTypeGeneral.Name = "qvalcboExportEndTerminationTypeGeneral";
            this.qvalcboExportEndTerminationTypeGeneral.QValue = null;
            this.qvalcboExportEndTerminationTypeGeneral.Size = new System.Drawing.Size(280, 24);
            this.qvalcboExportEndTerminationTypeGeneral.TabIndex = 2;
            this.qvalcboExportEndTerminationTypeGeneral.UseEnumeration = false;
            // 
            // qvaltxtExEndRiserWaterDepth
            // 
            this.qvaltxtExEndRiserWaterDepth.Caption = "Water depth";
            this.qvaltxtExEndRiserWaterDepth.Location = new System.Drawing.Point(8, 46);
            this.qvaltxtExEndRiserWaterDepth.Margin1 = 115;
            this.qvaltxtExEndRiserWaterDepth.Margin2 = 200;
            this.qvaltxtExEndRiserWaterDepth.Name = "qvaltxtExEndRiserWaterDepth";
            this.qvaltxtExEndRiserWaterDepth.QValue = null;
            this.qvaltxtExEndRiserWaterDepth.Size = new System.Drawing.Size(280, 24);
            this.qvaltxtExEndRiserWaterDepth.TabIndex = 1;
            // 
            // qvalchkExportEndDiverlessConnections
            // 
            this.qvalchkExportEndDiverlessConnections.Caption = "Diverless connections";
            this.qvalchkExportEndDiverlessConnections.Location = new System.Drawing.Point(8, 177);
            this.qvalchkExportEndDiverlessConnections.Name = "qvalchkExportEndDiverlessConnections";
            this.qvalchkExportEndDiverlessConnections.QValue = null;
            this.qvalchkExportEndDiverlessConnections.Size = new System.Drawing.Size(148, 18);
            this.qvalchkExportEndDiverlessConnections.TabIndex = 6;
            // 
            // tabReceivingTermination
            // 
            this.tabReceivingTermination.Controls.Add(this.pletReceivingEnd);
            this.tabReceivingTermination.Controls.Add(this.gbReceivingEndRiser);
            this.tabReceivingTermination.Location = new System.Drawing.Point(4, 22);
            this.tabReceivingTermination.Name = "tabReceivingTermination";
            this.tabReceivingTermination.Size = new System.Drawing.Size(304, 383);
            this.tabReceivingTermination.TabIndex = 3;
            this.tabReceivingTermination.Text = "Receiving end";
            // 
            // pletReceivingEnd
            // 
            this.pletReceivingEnd.Location = new System.Drawing.Point(4, 231);
            this.pletReceivingEnd.Name = "pletReceivingEnd";
            this.pletReceivingEnd.Size = new System.Drawing.Size(296, 150);
            this.pletReceivingEnd.TabIndex = 6;
            this.pletReceivingEnd.ValueModified += new RalnoTo.Questor.Presentation.QValueControls.ValueModifiedEventHandler(this.plet_ValueModified);
            this.pletReceivingEnd.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.plet_LockStatusChanged);
            // 
            // gbReceivingEndRiser
            // 
            this.gbReceivingEndRiser.Controls.Add(this.qvalcboRecEndInsulHeatTransferCoefficient);
            this.gbReceivingEndRiser.Controls.Add(this.qvalcboRecEndInsulGeneralType);
            this.gbReceivingEndRiser.Controls.Add(this.lblReceivingEndDiverlessConnections);
            this.gbReceivingEndRiser.Controls.Add(this.qvaltxtReceivingComponent);
            this.gbReceivingEndRiser.Controls.Add(this.qvalcboReceivingEndTerminationTypeSpecific);
            this.gbReceivingEndRiser.Controls.Add(this.lblReceivingEndWaterDepth);
            this.gbReceivingEndRiser.Controls.Add(this.qvalcboReceivingEndTerminationTypeGeneral);
            this.gbReceivingEndRiser.Controls.Add(this.qvalchkReceivingEndESDValve);
            this.gbReceivingEndRiser.Controls.Add(this.qvalchkReceivingEndDiverlessConnections);
            this.gbReceivingEndRiser.Controls.Add(this.qvaltxtRecEndRiserWaterDepth);
            this.gbReceivingEndRiser.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbReceivingEndRiser.Location = new System.Drawing.Point(4, 4);
            this.gbReceivingEndRiser.Name = "gbReceivingEndRiser";
            this.gbReceivingEndRiser.Size = new System.Drawing.Size(296, 223);
            this.gbReceivingEndRiser.TabIndex = 5;
            this.gbReceivingEndRiser.TabStop = false;
            this.gbReceivingEndRiser.Text = "Termination details";
            // 
            // qvalcboRecEndInsulHeatTransferCoefficient
            // 
            this.qvalcboRecEndInsulHeatTransferCoefficient.Caption = "Insulation U value";
            this.qvalcboRecEndInsulHeatTransferCoefficient.Location = new System.Drawing.Point(9, 150);
            this.qvalcboRecEndInsulHeatTransferCoefficient.Margin1 = 115;
            this.qvalcboRecEndInsulHeatTransferCoefficient.Margin2 = 200;
            this.qvalcboRecEndInsulHeatTransferCoefficient.Name = "qvalcboRecEndInsulHeatTransferCoefficient";
            this.qvalcboRecEndInsulHeatTransferCoefficient.QValue = null;
            this.qvalcboRecEndInsulHeatTransferCoefficient.Size = new System.Drawing.Size(283, 24);
            this.qvalcboRecEndInsulHeatTransferCoefficient.TabIndex = 5;
            this.qvalcboRecEndInsulHeatTransferCoefficient.UseEnumeration = false;
            // 
            // qvalcboRecEndInsulGeneralType
            // 
            this.qvalcboRecEndInsulGeneralType.Caption = "Insulation material";
            this.qvalcboRecEndInsulGeneralType.Location = new System.Drawing.Point(9, 124);
            this.qvalcboRecEndInsulGeneralType.Margin1 = 115;
            this.qvalcboRecEndInsulGeneralType.Margin2 = 265;
            this.qvalcboRecEndInsulGeneralType.Name = "qvalcboRecEndInsulGeneralType";
            this.qvalcboRecEndInsulGeneralType.QValue = null;
            this.qvalcboRecEndInsulGeneralType.Size = new System.Drawing.Size(283, 24);
            this.qvalcboRecEndInsulGeneralType.TabIndex = 4;
            this.qvalcboRecEndInsulGeneralType.UseEnumeration = false;
            // 
            // lblReceivingEndDiverlessConnections
            // 
            this.lblReceivingEndDiverlessConnections.AutoSize = true;
            this.lblReceivingEndDiverlessConnections.Location = new System.Drawing.Point(6, 126);
            this.lblReceivingEndDiverlessConnections.Name = "lblReceivingEndDiverlessConnections";
            this.lblReceivingEndDiverlessConnections.Size = new System.Drawing.Size(0, 13);
            this.lblReceivingEndDiverlessConnections.TabIndex = 7;
            // 
            // qvaltxtReceivingComponent
            // 
            this.qvaltxtReceivingComponent.Caption = "Receiving component";
            this.qvaltxtReceivingComponent.Location = new System.Drawing.Point(8, 20);
            this.qvaltxtReceivingComponent.Margin1 = 115;
            this.qvaltxtReceivingComponent.Margin2 = 265;
            this.qvaltxtReceivingComponent.Name = "qvaltxtReceivingComponent";
            this.qvaltxtReceivingComponent.QValue = null;
            this.qvaltxtReceivingComponent.ReadOnly = true;
            this.qvaltxtReceivingComponent.Size = new System.Drawing.Size(280, 24);
            this.qvaltxtReceivingComponent.TabIndex = 0;
            // 
            // qvalcboReceivingEndTerminationTypeSpecific
            // 
            this.qvalcboReceivingEndTerminationTypeSpecific.Caption = "Sub-type";
            this.qvalcboReceivingEndTerminationTypeSpecific.Location = new System.Drawing.Point(8, 98);
            this.qvalcboReceivingEndTerminationTypeSpecific.Margin1 = 115;
            this.qvalcboReceivingEndTerminationTypeSpecific.Margin2 = 265;
            this.qvalcboReceivingEndTerminationTypeSpecific.Name = "qvalcboReceivingEndTerminationTypeSpecific";
            this.qvalcboReceivingEndTerminationTypeSpecific.QValue = null;
            this.qvalcboReceivingEndTerminationTypeSpecific.Size = new System.Drawing.Size(280, 24);
            this.qvalcboReceivingEndTerminationTypeSpecific.TabIndex = 3;
            this.qvalcboReceivingEndTerminationTypeSpecific.UseEnumeration = false;
            // 
            // lblReceivingEndWaterDepth
            // 
            this.lblReceivingEndWaterDepth.AutoSize = true;
            this.lblReceivingEndWaterDepth.Location = new System.Drawing.Point(7, 48);
            this.lblReceivingEndWaterDepth.Name = "lblReceivingEndWaterDepth";
            this.lblReceivingEndWaterDepth.Size = new System.Drawing.Size(0, 13);
            this.lblReceivingEndWaterDepth.TabIndex = 7;
            // 
            // qvalcboReceivingEndTerminationTypeGeneral
            // 
            this.qvalcboReceivingEndTerminationTypeGeneral.Caption = "Termination type";
            this.qvalcboReceivingEndTerminationTypeGeneral.Location = new System.Drawing.Point(8, 72);
            this.qvalcboReceivingEndTerminationTypeGeneral.Margin1 = 115;
            this.qvalcboReceivingEndTerminationTypeGeneral.Margin2 = 265;
            this.qvalcboReceivingEndTerminationTypeGeneral.Name = "qvalcboReceivingEndTerminationTypeGeneral";
            this.qvalcboReceivingEndTerminationTypeGeneral.QValue = null;
            this.qvalcboReceivingEndTerminationTypeGeneral.Size = new System.Drawing.Size(280, 24);
            this.qvalcboReceivingEndTerminationTypeGeneral.TabIndex = 2;
            this.qvalcboReceivingEndTerminationTypeGeneral.UseEnumeration = false;
            // 
            // qvalchkReceivingEndESDValve
            // 
            this.qvalchkReceivingEndESDValve.Caption = "Subsea ESD valve";
            this.qvalchkReceivingEndESDValve.Location = new System.Drawing.Point(8, 199);
            this.qvalchkReceivingEndESDValve.Name = "qvalchkReceivingEndESDValve";
            this.qvalchkReceivingEndESDValve.QValue = null;
            this.qvalchkReceivingEndESDValve.Size = new System.Drawing.Size(148, 18);
            this.qvalchkReceivingEndESDValve.TabIndex = 7;
            // 
            // qvalchkReceivingEndDiverlessConnections
            // 
            this.qvalchkReceivingEndDiverlessConnections.Caption = "Diverless connections";
            this.qvalchkReceivingEndDiverlessConnections.Location = new System.Drawing.Point(8, 177);
            this.qvalchkReceivingEndDiverlessConnections.Name = "qvalchkReceivingEndDiverlessConnections";
            this.qvalchkReceivingEndDiverlessConnections.QValue = null;
            this.qvalchkReceivingEndDiverlessConnections.Size = new System.Drawing.Size(148, 18);
            this.qvalchkReceivingEndDiverlessConnections.TabIndex = 6;
            // 
            // qvaltxtRecEndRiserWaterDepth
            // 
            this.qvaltxtRecEndRiserWaterDepth.Caption = "Water depth";
            this.qvaltxtRecEndRiserWaterDepth.Location = new System.Drawing.Point(8, 46);
            this.qvaltxtRecEndRiserWaterDepth.Margin1 = 115;
            this.qvaltxtRecEndRiserWaterDepth.Margin2 = 200;
            this.qvaltxtRecEndRiserWaterDepth.Name = "qvaltxtRecEndRiserWaterDepth";
            this.qvaltxtRecEndRiserWaterDepth.QValue = null;
            this.qvaltxtRecEndRiserWaterDepth.Size = new System.Drawing.Size(280, 24);
            this.qvaltxtRecEndRiserWaterDepth.TabIndex = 1;
            // 
            // gbGeneral
            // 
            this.gbGeneral.Controls.Add(this.qvaltxtFlowType);
            this.gbGeneral.Controls.Add(this.qvaltxtLength);
            this.gbGeneral.Controls.Add(this.qvaltxtWaterDepth);
            this.gbGeneral.Location = new System.Drawing.Point(6, 28);
            this.gbGeneral.Name = "gbGeneral";
            this.gbGeneral.Size = new System.Drawing.Size(306, 95);
            this.gbGeneral.TabIndex = 0;
            this.gbGeneral.TabStop = false;
            this.gbGeneral.Text = "General";
            // 
            // qvaltxtFlowType
            // 
            this.qvaltxtFlowType.Caption = "Flow type";
            this.qvaltxtFlowType.Location = new System.Drawing.Point(11, 18);
            this.qvaltxtFlowType.Margin1 = 125;
            this.qvaltxtFlowType.Margin2 = 265;
            this.qvaltxtFlowType.Name = "qvaltxtFlowType";
            this.qvaltxtFlowType.QValue = null;
            this.qvaltxtFlowType.ReadOnly = true;
            this.qvaltxtFlowType.Size = new System.Drawing.Size(280, 22);
            this.qvaltxtFlowType.TabIndex = 0;
            this.qvaltxtFlowType.TabStop = false;
            // 
            // qvaltxtLength
            // 
            this.qvaltxtLength.Caption = "Length";
            this.qvaltxtLength.Location = new System.Drawing.Point(11, 42);
            this.qvaltxtLength.Margin1 = 125;
            this.qvaltxtLength.Margin2 = 200;
            this.qvaltxtLength.Name = "qvaltxtLength";
            this.qvaltxtLength.QValue = null;
            this.qvaltxtLength.ReadOnly = true;
            this.qvaltxtLength.Size = new System.Drawing.Size(280, 22);
            this.qvaltxtLength.TabIndex = 1;
            this.qvaltxtLength.TabStop = false;
            // 
            // qvaltxtWaterDepth
            // 
            this.qvaltxtWaterDepth.Caption = "Water depth";
            this.qvaltxtWaterDepth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.qvaltxtWaterDepth.Location = new System.Drawing.Point(11, 66);
            this.qvaltxtWaterDepth.Margin1 = 125;
            this.qvaltxtWaterDepth.Margin2 = 200;
            this.qvaltxtWaterDepth.Name = "qvaltxtWaterDepth";
            this.qvaltxtWaterDepth.QValue = null;
            this.qvaltxtWaterDepth.ReadOnly = true;
            this.qvaltxtWaterDepth.Size = new System.Drawing.Size(280, 24);
            this.qvaltxtWaterDepth.TabIndex = 2;
            this.qvaltxtWaterDepth.TabStop = false;
            // 
            // cmpcmdVesselDurations
            // 
            this.cmpcmdVesselDurations.Caption = "Installation durations";
            this.cmpcmdVesselDurations.Location = new System.Drawing.Point(6, 6);
            this.cmpcmdVesselDurations.Name = "cmpcmdVesselDurations";
            this.cmpcmdVesselDurations.Size = new System.Drawing.Size(132, 20);
            this.cmpcmdVesselDurations.TabIndex = 5;
            this.cmpcmdVesselDurations.TabStop = false;
            this.cmpcmdVesselDurations.Click += new System.EventHandler(this.cmpcmdVesselDurations_Click);
            // 
            // qvalcboDiameter
            // 
            this.qvalcboDiameter.Caption = "Nominal diameter";
            this.qvalcboDiameter.Location = new System.Drawing.Point(6, 18);
            this.qvalcboDiameter.Margin1 = 125;
            this.qvalcboDiameter.Margin2 = 200;
            this.qvalcboDiameter.Name = "qvalcboDiameter";
            this.qvalcboDiameter.QValue = null;
            this.qvalcboDiameter.Size = new System.Drawing.Size(280, 22);
            this.qvalcboDiameter.TabIndex = 0;
            this.qvalcboDiameter.UseEnumeration = true;
            // 
            // qvalcboExEndInsulGeneralType
            // 
            this.qvalcboExEndInsulGeneralType.Caption = "Insulation material";
            this.qvalcboExEndInsulGeneralType.Location = new System.Drawing.Point(9, 124);
            this.qvalcboExEndInsulGeneralType.Margin1 = 115;
            this.qvalcboExEndInsulGeneralType.Margin2 = 265;
            this.qvalcboExEndInsulGeneralType.Name = "qvalcboExEndInsulGeneralType";
            this.qvalcboExEndInsulGeneralType.QValue = null;
            this.qvalcboExEndInsulGeneralType.Size = new System.Drawing.Size(283, 24);
            this.qvalcboExEndInsulGeneralType.TabIndex = 4;
            this.qvalcboExEndInsulGeneralType.UseEnumeration = false;
            // 
            // qvalcboExEndInsulHeatTransferCoefficient
            // 
            this.qvalcboExEndInsulHeatTransferCoefficient.Caption = "Insulation U value";
            this.qvalcboExEndInsulHeatTransferCoefficient.Location = new System.Drawing.Point(9, 150);
            this.qvalcboExEndInsulHeatTransferCoefficient.Margin1 = 115;
            this.qvalcboExEndInsulHeatTransferCoefficient.Margin2 = 200;
            this.qvalcboExEndInsulHeatTransferCoefficient.Name = "qvalcboExEndInsulHeatTransferCoefficient";
            this.qvalcboExEndInsulHeatTransferCoefficient.QValue = null;
            this.qvalcboExEndInsulHeatTransferCoefficient.Size = new System.Drawing.Size(283, 24);
            this.qvalcboExEndInsulHeatTransferCoefficient.TabIndex = 5;
            this.qvalcboExEndInsulHeatTransferCoefficient.UseEnumeration = false;
            // 
            // QInputSheetPipeline
            // 
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "QInputSheetPipeline";
            this.Size = new System.Drawing.Size(320, 573);
            this.qvalcntMain.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPipelineSizing.ResumeLayout(false);
            this.gbPipelineSizing.ResumeLayout(false);
            this.gbPipelineDetails.ResumeLayout(false);
            this.tabInstallation.ResumeLayout(false);
            this.gbPipelineSpecification.ResumeLayout(false);
            this.gbInstallation.ResumeLayout(false);
            this.tabExportTermination.ResumeLayout(false);
            this.gbExportEndRiser.ResumeLayout(false);
            this.gbExportEndRiser.PerformLayout();
            this.tabReceivingTermination.ResumeLayout(false);
            this.gbReceivingEndRiser.ResumeLayout(false);
            this.gbReceivingEndRiser.PerformLayout();
            this.gbGeneral.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        /// <summary>
        /// Runs once, from the constructor, in four steps: defaults, binding, dependent appearance,
        /// temperature caption. The caption step must stay last, because it writes to the
        /// temperature box's bound QValue, which exists only after binding.
        /// </summary>
        private void Init()
        {
            // Default pressures are written into the properties before any control is bound. If
            // this is done later, the pressure boxes would show the values from before the
            // defaults were set.
            Domain.Component.PipeSize.PipelineSizing.SetDefaultPressures(_PipelineOffshoreProperties);

            InitializeQValueControls();

            // Appearance comes after binding because it reads stored values such as the pressure
            // lock, material and insulation types. It then re-binds the lists that depend on them.
            UpdateAppearanceOfInputSheet();
            SetFlowTypeDependentTemperatureDescription();
        }

        #endregion Windows Form Designer generated code

        /// <summary>
        /// Binds each control to its property. For combo boxes, the item list is generally assigned
        /// before QValue, so the bound value is matched against the new list. Steps that read
        /// another property are placed after the control for that property has been bound.
        /// </summary>
        private void InitializeQValueControls()
        {
            qvaltxtFlowType.QValue = _PipelineOffshoreProperties["FlowType"];
            qvaltxtLength.QValue = _PipelineOffshoreProperties["Length"];
            qvaltxtWaterDepth.QValue = _PipelineOffshoreProperties["WaterDepth"];

            // The material list comes from PipelineSizing. The stored Material value is later cast
            // to the Material enum when deciding the clad display and the Plet sub-type rule.
            qvalcboMaterial.Items = Domain.Component.PipeSize.PipelineSizing.UIMaterialTypesOffshorePipeline();
            qvalcboMaterial.UseEnumeration = true;
            qvalcboMaterial.QValue = _PipelineOffshoreProperties["Material"];

            // The caption comes from a property, so the label follows the component's liquid flow
            // name. Each flow box is editable only for a matching fluid type.
            qvaltxtHCLiquidFlowrate.Caption = _PipelineOffshoreProperties["HCLiquidFlowName"].ToString();
            qvaltxtHCLiquidFlowrate.QValue = _PipelineOffshoreProperties["HCLiquidFlow"];
            // Each flow box's read-only state is set only here, from the pipeline's fluid checks.
            // UpdateAppearanceOfInputSheet does not change it.
            qvaltxtHCLiquidFlowrate.ReadOnly = !_PipelineOffshore.IsHCLiquidType();
            qvaltxtWaterFlowrate.QValue = _PipelineOffshoreProperties["WaterFlow"];
            qvaltxtWaterFlowrate.ReadOnly = !_PipelineOffshore.IsWaterEditable();
            qvaltxtGasFlowrate.QValue = _PipelineOffshoreProperties["GasFlow"];
            qvaltxtGasFlowrate.ReadOnly = !_PipelineOffshore.IsGasType();
            // The two radio options are keyed 1 and 2 with blank captions. They sit beside the
            // pressure-in and pressure-out boxes, and the stored key is read back in
            // UpdateAppearanceOfInputSheet.
            ListDictionary items = new ListDictionary();
            items.Add(1, string.Empty);
            items.Add(2, string.Empty);
            this.qvalradLockedPressure.DimensionQRadioButton(items, 1, 2, 21, 25, 20, 20, this._PipelineOffshoreProperties["PipelinePressureLocked"]);
            qvaltxtPressureIn.QValue = _PipelineOffshoreProperties["PressureIn"];
            qvaltxtPressureOut.QValue = _PipelineOffshoreProperties["PressureOut"];
            qvaltxtFluidTemperature.QValue = _PipelineOffshoreProperties["PipelineTemperature"];
            qvalchkBuckleArrestors.QValue = _PipelineOffshoreProperties["BuckleArrestors"];

            // The diameter combo is built from the pipeline's DiameterList. It is built again on
            // every UpdateAppearanceOfInputSheet call, so the list is re-read whenever the sheet
            // refreshes.
            InitializeDiameterComboBox();

            qvaltxtCorrosionAllowance.QValue = _PipelineOffshoreProperties["CorrosionAllowance"];
            qvaltxtCladdingThickness.QValue = _PipelineOffshoreProperties["CladdingThickness"];
            // This is called straight after both boxes are bound, because the two boxes share a
            // position and only the stored material decides which one shows.
            UpdateCladdingThicknessOrCorrosionAllowanceDisplay();
            qvaltxtWallThickness.QValue = _PipelineOffshoreProperties["WallThickness"];

            // Remove lay-vessel "None" from input sheet control
            ListDictionary validLayVessels = new Tech(JetDBReader.Cost, JetDBReader.TechnicalGlobal).UIValidLayVessels();
            // UIValidLayVessels includes a None entry, and it is removed here so that None cannot
            // be chosen on this sheet. The list is read fresh from the database each time the
            // sheet is initialized.
            validLayVessels.Remove(LinePipeLayVessel.None);
            qvalcboLayVessel.Items = validLayVessels;
            qvalcboLayVessel.UseEnumeration = true;
            qvalcboLayVessel.QValue = _PipelineOffshoreProperties["LayVessel"];
            qvaltxtPipelineCrossings.QValue = _PipelineOffshoreProperties["NumberOfPipelineCrossings"];
            qvaltxtBuriedLength.QValue = _PipelineOffshoreProperties["BuriedLength"];

            qvalchkWeightCoat.QValue = _PipelineOffshoreProperties["WeightCoatYN"];
            qvalchkCoating.QValue = _PipelineOffshoreProperties["CoatingYN"];
            qvalchkCathodicProtection.QValue = _PipelineOffshoreProperties["CathodicProtection"];

            qvalcboInsulationGeneralType.UseEnumeration = true;
            qvalcboInsulationGeneralType.QValue = _PipelineOffshoreProperties["InsulationGeneralType"];
            // The U value list is built only after the insulation type combo is bound, because the
            // list is filtered by that stored type.
            InitializeHeatTransCoeffComboBox(qvalcboInsulationHeatTransferCoefficient, _PipelineOffshoreProperties["InsulationGeneralType"], _PipelineOffshoreProperties["InsulationHeatTransferCoefficient"]);

            // This runs before the From and To values are bound, so the export and receiving
            // component boxes show the values it has just worked out.
            _PipelineOffshore.CalculateComponentsFromAndTo();

            qvalchkExportEndESDValve.QValue = _PipelineOffshoreProperties["ExportEndRiserESDValve"];
            qvaltxtExEndRiserWaterDepth.QValue = _PipelineOffshoreProperties["ExEndRiserWaterDepth"];
            qvalchkExportEndDiverlessConnections.QValue = _PipelineOffshoreProperties["ExportEndTerminationDiverlessConnections"];
            // From and To are read-only boxes that show the component names just calculated.
            qvaltxtExportComponent.QValue = _PipelineOffshoreProperties["From"];

            qvalcboExportEndTerminationTypeGeneral.Items = RiserTypes.UiTerminationGeneralTypes();
            qvalcboExportEndTerminationTypeGeneral.UseEnumeration = true;
            qvalcboExportEndTerminationTypeGeneral.QValue = _PipelineOffshoreProperties["ExportEndTerminationTypeGeneral"];
            // The sub-type list depends on the stored general type, so it is built only after the
            // general type combo is bound.
            InitializeExportEndTerminationTypeSpecificComboBox();

            qvalcboExEndInsulGeneralType.QValue = _PipelineOffshoreProperties["ExportEndInsulationGeneralType"];
            qvalcboExEndInsulGeneralType.UseEnumeration = true;
            InitializeHeatTransCoeffComboBox(qvalcboExEndInsulHeatTransferCoefficient, _PipelineOffshoreProperties["ExportEndInsulationGeneralType"], _PipelineOffshoreProperties["ExportEndInsulationHeatTransferCoefficient"]);

            qvaltxtReceivingComponent.QValue = _PipelineOffshoreProperties["To"];
            qvalchkReceivingEndESDValve.QValue = _PipelineOffshoreProperties["ReceivingEndRiserESDValve"];
            qvaltxtRecEndRiserWaterDepth.QValue = _PipelineOffshoreProperties["ReceivingEndRiserWaterDepth"];
            qvalchkReceivingEndDiverlessConnections.QValue = _PipelineOffshoreProperties["ReceivingEndTerminationDiverlessConnections"];

            qvalcboReceivingEndTerminationTypeGeneral.Items = RiserTypes.UiTerminationGeneralTypes();
            qvalcboReceivingEndTerminationTypeGeneral.UseEnumeration = true;
            qvalcboReceivingEndTerminationTypeGeneral.QValue = _PipelineOffshoreProperties["ReceivingEndTerminationTypeGeneral"];
            InitializeReceivingEndTerminationTypeSpecificComboBox();

            qvalcboRecEndInsulGeneralType.QValue = _PipelineOffshoreProperties["ReceivingEndInsulationGeneralType"];
            qvalcboRecEndInsulGeneralType.UseEnumeration = true;
            InitializeHeatTransCoeffComboBox(qvalcboRecEndInsulHeatTransferCoefficient, _PipelineOffshoreProperties["ReceivingEndInsulationGeneralType"], _PipelineOffshoreProperties["ReceivingEndInsulationHeatTransferCoefficient"]);

            // The plets are bound last. They are separate components taken from the pipeline
            // rather than entries in the property collection.
            InitializePlets();
        }

        /// <summary>
        /// The list of U values depends on the insulation type and on the unit of the coefficient
        /// value, so it must be rebuilt whenever either one changes. Values are shown to 2 decimal
        /// places.
        /// </summary>
        private void InitializeHeatTransCoeffComboBox(QValueComboBox heatTransCoeffComboBox, QValue insulationGeneralTypeQValue, QValue insulationHeatTransCoeffQValue)
        {
            // The stored type is cast straight to the enum, so the property is expected to hold a
            // valid InsulationGeneralType value.
            InsulationGeneralType insulationGeneralType = (InsulationGeneralType)insulationGeneralTypeQValue.ToInt();
            // The list depends on both the insulation type and the unit ID of the coefficient's
            // QValue. For example, a change of unit yields a list expressed in the new unit the
            // next time this runs.
            heatTransCoeffComboBox.Items = InsulationHandler.UiInsulationHeatTransferCoefficientValues(insulationGeneralType, insulationHeatTransCoeffQValue.QUnit.ID);
            heatTransCoeffComboBox.Precision = new Precision(Core.QPrecisionType.DecimalPlaces, 2);
            heatTransCoeffComboBox.QValue = insulationHeatTransCoeffQValue;
        }

        /// <summary>
        /// Builds the export-end sub-type list from the general type that is currently stored, then
        /// binds it. It is called from InitializeQValueControls and from every
        /// UpdateAppearanceOfInputSheet call. That is how the list follows a change of general type
        /// or material.
        /// </summary>
        private void InitializeExportEndTerminationTypeSpecificComboBox()
        {
            TerminationTypeGeneral terminationTypeGeneral = (TerminationTypeGeneral)_PipelineOffshoreProperties["ExportEndTerminationTypeGeneral"].ToInt();
            qvalcboExportEndTerminationTypeSpecific.Items = RiserTypes.UiTerminationSpecificTypes(terminationTypeGeneral, false, false);
            qvalcboExportEndTerminationTypeSpecific.UseEnumeration = true;
            qvalcboExportEndTerminationTypeSpecific.QValue = _PipelineOffshoreProperties["ExportEndTerminationTypeSpecific"];

            Material material = (Material)_PipelineOffshoreProperties["Material"].ToInt();
            // The sub-type can be picked only when the general type is not Plet or the material is
            // not Steel. For a steel pipeline ending in a Plet, the sub-type list is shown but
            // cannot be changed.
            qvalcboExportEndTerminationTypeSpecific.Enabled = (terminationTypeGeneral != TerminationTypeGeneral.Plet || material != Material.Steel);
        }

        /// <summary>
        /// This mirrors the export-end method but reads the receiving-end general type and sub-type
        /// properties.
        /// </summary>
        private void InitializeReceivingEndTerminationTypeSpecificComboBox()
        {
            TerminationTypeGeneral terminationTypeGeneral = (TerminationTypeGeneral)_PipelineOffshoreProperties["ReceivingEndTerminationTypeGeneral"].ToInt();
            qvalcboReceivingEndTerminationTypeSpecific.Items = RiserTypes.UiTerminationSpecificTypes(terminationTypeGeneral, true, false);
            qvalcboReceivingEndTerminationTypeSpecific.UseEnumeration = true;
            qvalcboReceivingEndTerminationTypeSpecific.QValue = _PipelineOffshoreProperties["ReceivingEndTerminationTypeSpecific"];

            Material material = (Material)_PipelineOffshoreProperties["Material"].ToInt();
            // This uses the same Plet and Steel rule as the export end. The list itself is built
            // with the second flag true, which is the only difference from the export end.
            qvalcboReceivingEndTerminationTypeSpecific.Enabled = (terminationTypeGeneral != TerminationTypeGeneral.Plet || material != Material.Steel);
        }

        /// <summary>
        /// Points each plet control at the pipeline's matching plet component. The sub-sheet Closed
        /// notification calls this again to re-bind after a cancel.
        /// </summary>
        private void InitializePlets()
        {
            pletExportEnd.Component = _PipelineOffshore.ExportEndPlet;
            pletReceivingEnd.Component = _PipelineOffshore.ReceivingEndPlet;
        }

        /// <summary>
        /// Re-derives every piece of UI state that depends on other stored values. This includes
        /// the pressure box read-only states, the diameter list, all three U value lists, both
        /// sub-type lists and their enabled state, buckle arrestor binding and the corrosion
        /// allowance visibility. Callers are Init, both container event handlers and OnUnlockAll.
        /// Each call rebuilds every list, whichever value triggered it.
        /// </summary>
        private void UpdateAppearanceOfInputSheet()
        {
            // A lock value of 1 means the inlet pressure is entered and the outlet pressure is
            // worked out. Any other value reverses this. Exactly one of the two boxes is editable
            // at any time.
            if (_PipelineOffshoreProperties["PipelinePressureLocked"].ToInt() == 1)
            {
                qvaltxtPressureIn.ReadOnly = false;
                qvaltxtPressureOut.ReadOnly = true;
            }
            else
            {
                qvaltxtPressureIn.ReadOnly = true;
                qvaltxtPressureOut.ReadOnly = false;
            }
            InitializeDiameterComboBox();
            InitializeHeatTransCoeffComboBox(qvalcboInsulationHeatTransferCoefficient, _PipelineOffshoreProperties["InsulationGeneralType"], _PipelineOffshoreProperties["InsulationHeatTransferCoefficient"]);
            // The export-end and receiving-end insulation type combos are re-bound before their U
            // value lists are rebuilt. That way the type shown and the type used to filter the
            // list come from the same stored value.
            qvalcboExEndInsulGeneralType.QValue = _PipelineOffshoreProperties["ExportEndInsulationGeneralType"];
            InitializeHeatTransCoeffComboBox(qvalcboExEndInsulHeatTransferCoefficient, _PipelineOffshoreProperties["ExportEndInsulationGeneralType"], _PipelineOffshoreProperties["ExportEndInsulationHeatTransferCoefficient"]);
            qvalcboRecEndInsulGeneralType.QValue = _PipelineOffshoreProperties["ReceivingEndInsulationGeneralType"];
            InitializeHeatTransCoeffComboBox(qvalcboRecEndInsulHeatTransferCoefficient, _PipelineOffshoreProperties["ReceivingEndInsulationGeneralType"], _PipelineOffshoreProperties["ReceivingEndInsulationHeatTransferCoefficient"]);
            InitializeExportEndTerminationTypeSpecificComboBox();
            InitializeReceivingEndTerminationTypeSpecificComboBox();
            UpdateBuckleArrestorDisplay();
            UpdateCladdingThicknessOrCorrosionAllowanceDisplay();
        }

        private void InitializeDiameterComboBox()
        {
            // The combo is given both the candidate diameters and the Diameter property, so it can
            // match the stored value against the list it is shown.
            qvalcboDiameter.Initialize(_PipelineOffshore.DiameterList, _PipelineOffshoreProperties["Diameter"]);
        }

        /// <summary>
        /// Only the corrosion allowance box is toggled here. The cladding box is always visible,
        /// but it was added to the group after the corrosion allowance box. By WinForms z-order it
        /// is therefore drawn underneath, and it is covered while the corrosion allowance box is
        /// visible.
        /// </summary>
        private void UpdateCladdingThicknessOrCorrosionAllowanceDisplay()
        {
            // For clad materials the corrosion allowance box is hidden. The cladding thickness box
            // shares its position and stays read-only.
            if (((Material)_PipelineOffshoreProperties["Material"].ToInt()).IsClad())
            {
                qvaltxtCorrosionAllowance.Visible = false;
            }
            else
            {
                qvaltxtCorrosionAllowance.Visible = true;
            }
        }

        /// <summary>
        /// This runs on every appearance update, not only at start. So choosing an Izoflex
        /// insulation sub-type unbinds the checkbox, and choosing another type re-binds it to the
        /// same BuckleArrestors property.
        /// </summary>
        private void UpdateBuckleArrestorDisplay()
        {
            // When the specific insulation type is an Izoflex one, the checkbox is unbound, so
            // buckle arrestors cannot be set for it. Otherwise the checkbox is bound back to the
            // stored value.
            if (InsulationHandler.IsIzoflexInsulation((InsulationSpecificType)_PipelineOffshoreProperties["InsulationSpecificType"].ToInt()))
            {
                qvalchkBuckleArrestors.QValue = null;
            }
            else
            {
                qvalchkBuckleArrestors.QValue = _PipelineOffshoreProperties["BuckleArrestors"];
            }
        }

        /// <summary>
        /// The caption text comes from the stored FlowType through PipelineSizing. Neither
        /// UpdateAppearanceOfInputSheet nor the container value and lock handlers call this method.
        /// </summary>
        private void SetFlowTypeDependentTemperatureDescription()
        {
            String caption = PipelineSizing.TemperatureDescriptionString_En(_PipelineOffshoreProperties["FlowType"]);
            qvaltxtFluidTemperature.Caption = caption;
            // The QValue's display name is changed together with the caption so that the two
            // always match. This needs the temperature QValue to be bound first, which Init does
            // before calling this method.
            qvaltxtFluidTemperature.QValue.DisplayName = caption;
        }


        #endregion

        #region Event Handling

        private void qvalcntMain_ValueChanged(object sender, EventArgs e)
        {
            // The sender's Name is matched case-insensitively against the designer names set in
            // InitializeComponent. Those names must therefore stay distinct for the check to pick
            // the right controls.
            String controlName = (sender as QValueControl).Name;
            // Only changes to the general termination types, the pressure lock, the material and
            // the three insulation types rebuild the sheet, because these are the values that
            // change other controls' lists, enabled state or read-only state. A new control whose
            // value drives another control must be added to this list.
            if (controlName.Equals(qvalcboExportEndTerminationTypeGeneral.Name, StringComparison.InvariantCultureIgnoreCase) ||
                controlName.Equals(qvalcboReceivingEndTerminationTypeGeneral.Name, StringComparison.InvariantCultureIgnoreCase) ||
                controlName.Equals(qvalradLockedPressure.Name, StringComparison.InvariantCultureIgnoreCase) ||
                controlName.Equals(qvalcboInsulationGeneralType.Name, StringComparison.InvariantCultureIgnoreCase) ||
                controlName.Equals(qvalcboMaterial.Name, StringComparison.InvariantCultureIgnoreCase) ||
                controlName.Equals(qvalcboExEndInsulGeneralType.Name, StringComparison.InvariantCultureIgnoreCase) ||
                controlName.Equals(qvalcboRecEndInsulGeneralType.Name, StringComparison.InvariantCultureIgnoreCase))
            {
                UpdateAppearanceOfInputSheet();
            }
        }

        private void qvalcntMain_LockStatusChanged(object sender, EventArgs e)
        {
            // Handles a change in a control's lock status. A lock change can alter which value is
            // fixed, so the same appearance refresh runs as for a value change.
            String controlName = (sender as QValueControl).Name;
            // This list is shorter than the one in qvalcntMain_ValueChanged. Lock changes on the
            // export-end and receiving-end insulation types do not rebuild the sheet.
            if (controlName.Equals(qvalcboExportEndTerminationTypeGeneral.Name, StringComparison.InvariantCultureIgnoreCase) ||
                controlName.Equals(qvalcboReceivingEndTerminationTypeGeneral.Name, StringComparison.InvariantCultureIgnoreCase) ||
                controlName.Equals(qvalradLockedPressure.Name, StringComparison.InvariantCultureIgnoreCase) ||
                controlName.Equals(qvalcboInsulationGeneralType.Name, StringComparison.InvariantCultureIgnoreCase) ||
                controlName.Equals(qvalcboMaterial.Name, StringComparison.InvariantCultureIgnoreCase))
            {
                UpdateAppearanceOfInputSheet();
            }
        }

        /// <summary>
        /// The termination sub-type combos are switched on before the base unlock runs.
        /// UpdateAppearanceOfInputSheet then turns them off again where the Plet type is set and
        /// the material is Steel, so the combos end in the right state for the current values.
        /// </summary>
        protected override void OnUnlockAll()
        {
            // Ensure termination sub-type selectable when editable:
            qvalcboExportEndTerminationTypeSpecific.Enabled = true;
            qvalcboReceivingEndTerminationTypeSpecific.Enabled = true;

            base.OnUnlockAll();
            // The refresh runs after the base unlock, so the enabled state decided from the
            // current Plet type and material has the last word.
            UpdateAppearanceOfInputSheet();
        }

        /// <summary>
        /// Without this forwarding, edits in the plet controls would not reach the sheet, because
        /// those controls are not children of qvalcntMain.
        /// </summary>
        private void plet_ValueModified(object sender, EventArgs e)
        {
            // Edits made in the plet controls are passed up as edits to this sheet.
            OnValueModified();
        }

        private void plet_LockStatusChanged(object sender, EventArgs e)
        {
            // The sender is passed on as the control whose lock changed, so the base sheet handles
            // plet lock changes through its own OnLockStatusChanged.
            QValueControl control = sender as QValueControl;
            OnLockStatusChanged(control);
        }

        private void cmpcmdVesselDurations_Click(object sender, System.EventArgs e)
        {
            // The first lambda fetches the installation sub-component when the base method calls
            // it, not when the button is clicked. The second builds the installation form for that
            // sub-component and this pipeline.
            ShowSubComponentForm<PipelineOffshoreInstallation>(
                () => { return _PipelineOffshore.InstallationSubComponent; },
                (subComponent) => { return new frmOffshorePipelineInstallation(subComponent, _PipelineOffshore); });
        }

        /// <summary>
        /// After the Cancel button is pressed on a sub-sheet for a FlowlinePlets component, the
        /// plet controls are pointed back at the pipeline's ExportEndPlet and ReceivingEndPlet.
        /// This drops whatever the cancelled form had left bound to them. Other components and
        /// other results are ignored.
        /// </summary>
        void ISubCostSheetNotifications.Closed(QFieldDevComponent component, DialogResult result)
        {
            // Restore plet if required:
            if (result == DialogResult.Cancel && component as FlowlinePlets != null)
            {
                InitializePlets();
            }
        }

        /// <summary>
        /// The plets are separate controls outside the main value container, so they are refreshed
        /// after any value change to pick up values worked out from the new input.
        /// </summary>
        protected override void OnValueChanged(QValueControl QValueCtl)
        {
            // Both plets are refreshed on every value change, whichever control changed. This
            // keeps their displayed values current with recalculated pipeline data.
            pletExportEnd.RefreshValues();
            pletReceivingEnd.RefreshValues();
        }

        #endregion
    }
}
