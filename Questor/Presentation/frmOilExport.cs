/*
 * Edits an oil export sub-component in a dialog. The constructor binds each control to a QValue
 * taken from the unit's property table, from its Pigging part or from its export pipeline, so the
 * controls read and write the model directly. When an export pipeline exists, it is cloned before
 * its controls are bound to the pipeline's own properties. Any edit raised by the pipeline sizing
 * container recalculates the oil export unit and then refreshes pressure editability, the diameter
 * list and the cladding display. OK releases the clone once the base handler lets the dialog
 * close, while Cancel restores the pipeline from the clone, recalculates it and applies it before
 * closing. Each pipeline helper checks for a null pipeline, so a unit without one shows cleared
 * pipeline controls.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Forms;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.Presentation.QValueControls;
using RalnoTo.Questor.Domain.Project;

namespace RalnoTo.Questor.Presentation
{
    /// <summary>
    /// Dialog for one OilExport sub-component. qvalcntMain, pnlButtons and the OK, Cancel and
    /// Unlock All hooks overridden here come from frmQValueSubComponentBase.
    /// </summary>
    public class frmOilExport : frmQValueSubComponentBase
    {
        #region members

        /// <summary>
        /// Read only by OnCancel, which passes it to UndoPropertiesFromClone together with the
        /// pipeline.
        /// </summary>
        private QFieldDevProject _mainProject;
        /// <summary>
        /// The base class's _subComponent, cast once in the constructor. That cast throws
        /// InvalidCastException if the dialog is opened for a sub-component that is not an
        /// OilExport.
        /// </summary>
        private OilExport _oilExport;
        /// <summary>
        /// Taken from DomainManager.Instance() and used for all three pipeline clone operations:
        /// the clone at setup, the release on OK and the undo on Cancel.
        /// </summary>
        private DomainManager _domainManager;

        /// <summary>
        /// Disposed in Dispose only when disposing is true and the field is non-null.
        /// </summary>
        private IContainer components;
        private GroupBox gbPipelineSizing;
        /// <summary>
        /// Filled through Initialize with the pipeline's diameter list and current diameter, not by
        /// assigning QValue alone.
        /// </summary>
        private DiameterQValueComboBox qvalcboDiameter;
        private QValueTextBox qvaltxtCorrosionAllowance;
        private QValueTextBox qvaltxtWallThickness;
        private GroupBox gbPipelineDetails;
        private QValueTextBox qvaltxtWaterFlowrate;
        /// <summary>
        /// Lock radio drawn over the left edge of the pressure rows. Its value decides which
        /// pressure box is editable.
        /// </summary>
        private QValueRadioButton qvalradLockedPressure;
        private QValueTextBox qvaltxtFluidTemperature;
        private QValueTextBox qvaltxtPressureIn;
        private QValueTextBox qvaltxtPressureOut;
        private QValueTextBox qvaltxtHCLiquidFlowrate;
        private QValueTextBox qvaltxtGasFlowrate;
        private QValueComboBox qvalcboMaterial;
        private QValueTextBox qvaltxtCladdingThickness;
        private GroupBox grpDriver;
        private QValueRadioButton qvalradDriverType;
        private QValueComboBox qvalcboDriverTurbineType;
        private QValueTextBox qvaltxtDeratingFactor;
        private QValueTextBox qvaltxtDriverRating;
        private QValueTextBox qvaltxtNumberOfPumps;
        private QValueTextBox qvaltxtDeratingBasedOn;
        private QValueTextBox qvaltxtDeratedPower;
        private QValueTextBox qvaltxtDutyPerPump;
        private Label lblPercentage;
        private Label lblDriverType;
        /// <summary>
        /// Holds both pipeline group boxes. Its ValueChanged and LockStatusChanged events both go
        /// to qvalcntPipelineSizing_ValueOrLockStatusChanged.
        /// </summary>
        private QValueContainer qvalcntPipelineSizing;
        private GroupBox grpDetails;
        private QValueCheckBox qvalchkMetering;
        private QValueTextBox qvaltxtPumpDiffPressure;
        private QValueTextBox qvaltxtTotalPumpPower;
        private QValueCheckBox qvalchkBuckleArrestors;
        private GroupBox grpWeights;
        private QValueTextBox qvaltxtMeteringWeight;
        private QValueTextBox qvaltxtMeteringCapacity;
        private QValueTextBox qvaltxtPumpDriverWeight;
        private QValueTextBox qvaltxtPumpWeight;
        private GroupBox gbPigging;
        private QValueTextBox qvaltxtPiggingWeight;
        private QValueCheckBox qvalchkPigging;
        private GroupBox gbDryOilTank;
        private QValueTextBox qvaltxtStorageCapacity;
        private QValueCheckBox qvalchkDryOilTank;
        private QValueTextBox qvaltxtDryOilTankWeight;
        private QValueTextBox qvaltxtDesignCapacityPerTank;
        private QValueTextBox qvaltxtNumberOfTanks;
        private QValueTextBox qvaltxtExportRate;
        #endregion members

        #region constructor, init and dispose

        /// <summary>
        /// Constructor
        /// </summary>
        public frmOilExport(QFieldDevSubComponent subComponent, QFieldDevComponent parentComponent, global::RalnoTo.Questor.Domain.Project.QFieldDevProject project)
            : base(subComponent, parentComponent)
        {
            // InitializeComponent must run first, so that every control exists before
            // DimensionSheet assigns QValues to it.
            InitializeComponent();
            _mainProject = project;
            _oilExport = (OilExport)_subComponent;
            _domainManager = DomainManager.Instance();
            // Binding happens only once, here. After this point only the diameter combo is
            // refilled, by the pipeline handler and by Unlock All.
            DimensionSheet();
        }

        /// <summary>
        /// Runs once from the constructor. The property keys are plain strings, so a mismatch
        /// between a key here and the engine's names shows up only at run time, not at compile
        /// time.
        /// </summary>
        private void DimensionSheet()
        {
            // Binds each control to a named property of the oil export engine, so edits write
            // straight into the model. The names must match the engine's property keys.
            QProperties properties = ((IQTechnicalEngine)_oilExport).Properties;
            this.qvaltxtExportRate.QValue = properties["ExportRate"];
            // The engine property Training feeds the Number of pumps box, and Sparing feeds Design
            // duty / pump below. Both keys are used exactly as the engine names them.
            this.qvaltxtNumberOfPumps.QValue = properties["Training"];
            this.qvaltxtTotalPumpPower.QValue = properties["TotalPumpPower"];
            this.qvaltxtMeteringCapacity.QValue = properties["MeteringCapacity"];
            this.qvaltxtPumpDiffPressure.QValue = properties["PumpDifferentialPressureChange"];
            this.qvalchkMetering.QValue = properties["IsMeteringSelected"];
            this.qvaltxtPumpWeight.QValue = properties["PumpWeight"];
            this.qvaltxtPumpDriverWeight.QValue = properties["PumpDriverWeight"];
            this.qvaltxtDutyPerPump.QValue = properties["Sparing"];
            this.qvaltxtMeteringWeight.QValue = properties["MeteringWeight"];
            this.qvaltxtDeratingFactor.QValue = properties["DeratingFactor"];
            this.qvaltxtDeratingBasedOn.QValue = properties["DeratingBasedOn"];
            this.qvaltxtDeratedPower.QValue = properties["DeratedPower"];
            this.qvaltxtDriverRating.QValue = properties["DriverRating"];

            // The Count of UIDriverTypes becomes the column argument. For example, three driver
            // types give three columns in one row.
            ListDictionary driverTypes = _oilExport.UIDriverTypes();
            QValue selected = properties["DriverType"];
            // Driver types are laid out in a single row, one column per type.
            this.qvalradDriverType.DimensionQRadioButton(driverTypes, driverTypes.Count, 1, 130, 20, 100, 20, selected);
            // This overrides the UseEnumeration value of false that the designer sets for this
            // combo.
            this.qvalcboDriverTurbineType.UseEnumeration = true;
            this.qvalcboDriverTurbineType.QValue = properties["DriverTurbineType"];

            // Set up the pipeline before the pigging and tank values are bound, so that the clone
            // is taken while the dialog is initialising.
            SetExportPipeline();

            // Pigging values come from the Pigging part of the unit, not from the property table.
            this.qvalchkPigging.QValue = _oilExport.Pigging.PiggingSelected;
            this.qvaltxtPiggingWeight.QValue = _oilExport.Pigging.PiggingWeight;

            // The dry oil tank values come from the property table again, unlike the pigging pair
            // above.
            this.qvalchkDryOilTank.QValue = properties["DryOilTankSelected"];
            this.qvaltxtStorageCapacity.QValue = properties["DryOilTankStorageCapacity"];
            this.qvaltxtDesignCapacityPerTank.QValue = properties["DryOilTankDesignCapacityPerTank"];
            this.qvaltxtNumberOfTanks.QValue = properties["DryOilTankNumberOfTanks"];
            this.qvaltxtDryOilTankWeight.QValue = properties["DryOilTankWeight"];
        }

        /// <summary>
        /// Clones and binds the export pipeline, or clears every pipeline control when the unit has
        /// none. The clone check and the null branch test the same property, so a clone is taken
        /// exactly when the controls get bound.
        /// </summary>
        private void SetExportPipeline()
        {
            if (_oilExport.ExportPipeline != null)
            {
                // Snapshot the pipeline before any control is bound to it. OnCancel restores from
                // this clone and OnOK discards it, so the clone must be taken before the user can
                // edit anything.
                _domainManager.CloneComponent(_oilExport.ExportPipeline);
            }

            QFieldDevComponent pipeline = _oilExport.ExportPipeline;
            // With no pipeline, every pipeline control is cleared and nothing is bound. The other
            // pipeline helpers also check for null, so event handlers remain callable.
            if (pipeline == null)
            {
                this.qvalcboMaterial.QValue = null;
                this.qvaltxtHCLiquidFlowrate.QValue = null;
                this.qvaltxtWaterFlowrate.QValue = null;
                this.qvaltxtGasFlowrate.QValue = null;
                this.qvalradLockedPressure.QValue = null;
                this.qvaltxtPressureIn.QValue = null;
                this.qvaltxtPressureOut.QValue = null;
                this.qvaltxtFluidTemperature.QValue = null;
                this.qvalchkBuckleArrestors.QValue = null;
                this.qvalcboDiameter.QValue = null;
                this.qvaltxtCorrosionAllowance.QValue = null;
                this.qvaltxtCladdingThickness.QValue = null;
                this.qvaltxtWallThickness.QValue = null;
                // Returning here keeps the code below from reading Properties on a pipeline that
                // does not exist.
                return;
            }

            // Binding the container to the pipeline lets its controls recalculate the pipeline
            // rather than the oil export unit.
            this.qvalcntPipelineSizing.ComponentForSynchronisation = pipeline as IRecalculable;
            // The pipeline must implement IQTechnicalEngine. Because the cast uses as, any other
            // type yields null, and reading Properties on the next line then throws.
            RalnoTo.Questor.Domain.Component.IQTechnicalEngine engine = pipeline as IQTechnicalEngine;
            QProperties pipelineProperties = engine.Properties;
            // The material choices are always the offshore pipeline list from PipelineSizing. The
            // next line overrides the designer's UseEnumeration value of false.
            this.qvalcboMaterial.Items = RalnoTo.Questor.Domain.Component.PipeSize.PipelineSizing.UIMaterialTypesOffshorePipeline();
            this.qvalcboMaterial.UseEnumeration = true;
            this.qvalcboMaterial.QValue = pipelineProperties["Material"];
            // The liquid flowrate caption comes from the pipeline's own property, so the label
            // follows whatever name the pipeline supplies.
            this.qvaltxtHCLiquidFlowrate.Caption = pipelineProperties["HCLiquidFlowName"].ToString();
            this.qvaltxtHCLiquidFlowrate.QValue = pipelineProperties["HCLiquidFlow"];
            this.qvaltxtHCLiquidFlowrate.ReadOnly = false;

            // Water and gas flows are shown read-only, while liquid flow stays editable.
            this.qvaltxtWaterFlowrate.QValue = pipelineProperties["WaterFlow"];
            this.qvaltxtWaterFlowrate.ReadOnly = true;
            this.qvaltxtGasFlowrate.QValue = pipelineProperties["GasFlow"];
            this.qvaltxtGasFlowrate.ReadOnly = true;
            // Keys 1 and 2 are the two lock values. A stored value of 1 makes pressure in
            // editable, and 2 makes pressure out editable.
            ListDictionary items = new ListDictionary();
            items.Add(1, string.Empty);
            items.Add(2, string.Empty);
            // Two unlabelled radio items drawn side by side with the pressure in and pressure out
            // rows. The selected item is the lock state that
            // UpdateAppearanceOfPipelineSizingContainer reads.
            qvalradLockedPressure.DimensionQRadioButton(items, 1, 2, 21, 25, 20, 20, pipelineProperties["PipelinePressureLocked"]);
            this.qvaltxtPressureIn.QValue = pipelineProperties["PressureIn"];
            this.qvaltxtPressureOut.QValue = pipelineProperties["PressureOut"];
            this.qvaltxtFluidTemperature.QValue = pipelineProperties["PipelineTemperature"];

            this.qvalchkBuckleArrestors.QValue = pipelineProperties["BuckleArrestors"];

            // The diameter list is filled before wall thickness is shown, and both are filled
            // before editability and cladding visibility are set.
            UpdateDiameterComboBox();
            this.qvaltxtCorrosionAllowance.QValue = pipelineProperties["CorrosionAllowance"];
            this.qvaltxtWallThickness.QValue = pipelineProperties["WallThickness"];
            // Editability follows the lock value bound above, so the pressure boxes are in the
            // correct state before the first edit.
            UpdateAppearanceOfPipelineSizingContainer();
            SetCladdingThicknessOrCorrosionAllowanceDisplay();
        }

        /// <summary>
        /// Refills the diameter combo from the pipeline's DiameterList. It is called during setup,
        /// after a material change and after Unlock All.
        /// </summary>
        private void UpdateDiameterComboBox()
        {
            // The as cast to Pipeline means that a non-null export pipeline of another component
            // type is skipped, and the combo keeps its previous contents.
            RalnoTo.Questor.Domain.Component.Pipeline pl = _oilExport.ExportPipeline as Pipeline;
            if (pl != null)
            {
                RalnoTo.Questor.Domain.Component.QFieldDevComponent comp = pl as QFieldDevComponent;
                RalnoTo.Questor.Domain.Component.IQTechnicalEngine engine = comp as IQTechnicalEngine;

                // Fills the diameter combo from the pipeline's diameter list and selects its
                // current diameter. This does nothing when there is no pipeline.
                qvalcboDiameter.Initialize(pl.DiameterList, engine.Properties["Diameter"]);
            }
        }

        /// <summary>
        /// Chooses between the corrosion allowance and cladding thickness boxes for the pipeline's
        /// current material. It is called during setup and after every pipeline edit.
        /// </summary>
        private void SetCladdingThicknessOrCorrosionAllowanceDisplay()
        {
            if (_oilExport.ExportPipeline != null)
            {
                // The flag starts true, so only a material whose IsClad returns true hides the
                // corrosion allowance box.
                bool showCorrosionAllowance = true;
                RalnoTo.Questor.Domain.Component.QFieldDevComponent comp = _oilExport.ExportPipeline as QFieldDevComponent;
                RalnoTo.Questor.Domain.Component.IQTechnicalEngine engine = comp as IQTechnicalEngine;
                QProperties cProps = engine.Properties;

                // Clad materials show cladding thickness in place of corrosion allowance. Both
                // controls sit at the same position, so only the visibility of the corrosion
                // allowance box decides which one shows. The cladding box is not hidden here, and
                // it is read-only.
                if (((Material)cProps["Material"].ToInt()).IsClad())
                {
                    showCorrosionAllowance = false;
                    // Cladding thickness is bound only for clad materials. For a non-clad pipeline
                    // the box keeps whatever QValue it had before, or none.
                    qvaltxtCladdingThickness.QValue = cProps["CladdingThickness"];
                }
                // Visibility is assigned on every call, so switching from a clad material to a
                // non-clad one shows the corrosion allowance box again.
                qvaltxtCorrosionAllowance.Visible = showCorrosionAllowance;
            }
        }

        /// <summary>
        /// Sets which pressure box is editable from the pipeline's PipelinePressureLocked value. It
        /// does nothing when there is no pipeline.
        /// </summary>
        private void UpdateAppearanceOfPipelineSizingContainer()
        {
            RalnoTo.Questor.Domain.Component.QFieldDevComponent exportPipeline = _oilExport.ExportPipeline;
            if (exportPipeline != null)
            {
                RalnoTo.Questor.Domain.Component.IQTechnicalEngine exportPipelineComponent = exportPipeline as IQTechnicalEngine;
                // Lock value 1 makes pressure in the input and pressure out the derived value. Any
                // other value reverses this. The two boxes are never both editable.
                if (exportPipelineComponent.Properties["PipelinePressureLocked"].ToInt() == 1)
                {
                    this.qvaltxtPressureIn.ReadOnly = false;
                    this.qvaltxtPressureOut.ReadOnly = true;
                }
                else
                {
                    this.qvaltxtPressureIn.ReadOnly = true;
                    this.qvaltxtPressureOut.ReadOnly = false;
                }
            }
        }

        /// <summary>
        /// Recalculates the unit from its export rate, pump differential pressure, metering
        /// capacity and pig launcher weight, in that order. The main container then refreshes every
        /// control except the one that raised the change.
        /// </summary>
        private void UpdateOilExportValues(QValueControl currentControl)
        {
            QProperties properties = ((IQTechnicalEngine)_oilExport).Properties;
            QValue exportRate = properties["ExportRate"];
            QValue meteringCapacity = properties["MeteringCapacity"];
            // The cast is to the field's own type, so oilExport refers to the same object as
            // _oilExport.
            OilExport oilExport = _oilExport as OilExport;
            ((IRecalculable)oilExport).Recalculate(exportRate);
            ((IRecalculable)oilExport).Recalculate(properties["PumpDifferentialPressureChange"]);
            ((IRecalculable)oilExport).Recalculate(meteringCapacity);
            ((IRecalculable)oilExport).Recalculate(_oilExport.Pigging.PiggingWeight);
            // When this is called from the pipeline handler, currentControl is the pipeline sizing
            // container, so that container is passed as the source of the change.
            this.qvalcntMain.RefreshValues(currentControl);
        }

        /// <summary>
        /// Handles value changes and lock changes from any control inside the pipeline sizing
        /// container, comparing sender by reference to choose the extra steps. For example, picking
        /// a new material runs the recalculation, the diameter refill and the cladding check.
        /// Editing pressure in runs only the recalculation and the cladding check.
        /// </summary>
        private void qvalcntPipelineSizing_ValueOrLockStatusChanged(object sender, EventArgs e)
        {
            // A change of the pressure lock switches which pressure box is editable. The layout
            // must be updated before values are refreshed.
            if (sender == qvalradLockedPressure)
            {
                UpdateAppearanceOfPipelineSizingContainer();
            }

            // The oil export unit is recalculated on every pipeline edit, before the diameter list
            // and cladding display are refreshed, so those refreshes read the recalculated
            // pipeline properties.
            UpdateOilExportValues(qvalcntPipelineSizing);

            // The diameter list depends on the material, so it is rebuilt only when the material
            // changes. Other edits keep the current list and selection.
            if (sender == qvalcboMaterial)
            {
                UpdateDiameterComboBox();
            }

            SetCladdingThicknessOrCorrosionAllowanceDisplay();
        }

        #region overrides

        /// <summary>
        /// OnOK button event handler
        /// </summary>
        /// <param name="objectEventArgs">CancelEventArgs</param>
        protected override void OnOK(CancelEventArgs objectEventArgs)
        {
            // The base handler runs first because it may set Cancel, and the check below reads
            // that result.
            base.OnOK(objectEventArgs);

            // The clone is released only when the base OK handler did not cancel the close. If
            // validation keeps the dialog open, the snapshot stays in place for a later Cancel.
            if (!objectEventArgs.Cancel && _oilExport.ExportPipeline != null)
            {
                _domainManager.ResetLastClone();
            }
        }

        /// <summary>
        /// OnCancel button event handler
        /// </summary>
        /// <param name="objectEventArgs">CancelEventArgs</param>
        protected override void OnCancel(CancelEventArgs objectEventArgs)
        {
            // Cancel restores the pipeline from the clone taken when the dialog opened, so
            // pipeline edits made here are undone. The clone exists only when the pipeline was
            // non-null at construction.
            if (_oilExport.ExportPipeline != null)
            {
                // The restore runs before CalculateMeOnly and ApplyChanges, so both of those act
                // on the restored values rather than on the edits made in the dialog.
                _domainManager.UndoPropertiesFromClone(_oilExport.ExportPipeline, _mainProject);

                // Recalculate here for CalculatePR so that we erase any calculations generated against invalid input
                _oilExport.ExportPipeline.CalculateMeOnly();

                // Use this to save an inconsistent sub component to the db so that it can be calculated
                _oilExport.ExportPipeline.ApplyChanges();
            }

            //handles closing
            base.OnCancel(objectEventArgs);
        }

        /// <summary>
        /// On unlock all button event handler
        /// </summary>
        protected override void OnUnlockAll()
        {
            // The base runs first, so the diameter list is rebuilt from the values that Unlock All
            // leaves behind.
            base.OnUnlockAll();
            // Unlock All can change the pipeline's diameter inputs, so the diameter list is
            // rebuilt afterwards.
            UpdateDiameterComboBox();
        }

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing">bool</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer components are released here. base.Dispose then releases the form
            // and its child controls.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
        #endregion overrides

        #region VS Generated Code
        /// <summary>
        /// Designer layout: it creates every control, places them in group boxes inside qvalcntMain
        /// and wires both pipeline container events to a single handler. Layout stays suspended
        /// while children are added and resumes at the end. Only captions, positions and a few
        /// ReadOnly flags are set here; values are bound later by DimensionSheet. The pressure
        /// captions begin with spaces to leave room for the lock radio at x 2.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbPipelineSizing = new global::System.Windows.Forms.GroupBox();
            this.qvalcboDiameter = new global::RalnoTo.Questor.Presentation.QValueControls.DiameterQValueComboBox();
            this.qvaltxtCorrosionAllowance = new global::RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtWallThickness = new global::RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtCladdingThickness = new global::RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.gbPipelineDetails = new global::System.Windows.Forms.GroupBox();
            this.qvalchkBuckleArrestors = new global::RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.qvaltxtWaterFlowrate = new global::RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalradLockedPressure = new global::RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton();
            this.qvaltxtFluidTemperature = new global::RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtPressureIn = new global::RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtPressureOut = new global::RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtHCLiquidFlowrate = new global::RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtGasFlowrate = new global::RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalcboMaterial = new global::RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.grpDriver = new global::System.Windows.Forms.GroupBox();
            this.lblDriverType = new global::System.Windows.Forms.Label();
            this.lblPercentage = new global::System.Windows.Forms.Label();
            this.qvalcboDriverTurbineType = new global::RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvaltxtDeratingFactor = new global::RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtDriverRating = new global::RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtNumberOfPumps = new global::RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtDeratingBasedOn = new global::RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtDeratedPower = new global::RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtDutyPerPump = new global::RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalradDriverType = new global::RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton();
            this.qvalcntPipelineSizing = new global::RalnoTo.Questor.Presentation.QValueControls.QValueContainer();
            this.grpDetails = new global::System.Windows.Forms.GroupBox();
            this.qvalchkMetering = new global::RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.qvaltxtPumpDiffPressure = new global::RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtTotalPumpPower = new global::RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.grpWeights = new global::System.Windows.Forms.GroupBox();
            this.qvaltxtMeteringWeight = new global::RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtMeteringCapacity = new global::RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtPumpDriverWeight = new global::RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtPumpWeight = new global::RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.gbPigging = new global::System.Windows.Forms.GroupBox();
            this.qvaltxtPiggingWeight = new global::RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalchkPigging = new global::RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.gbDryOilTank = new global::System.Windows.Forms.GroupBox();
            this.qvaltxtDryOilTankWeight = new global::RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtDesignCapacityPerTank = new global::RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtNumberOfTanks = new global::RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtStorageCapacity = new global::RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalchkDryOilTank = new global::RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.qvaltxtExportRate = new global::RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalcntMain.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.gbPipelineSizing.SuspendLayout();
            this.gbPipelineDetails.SuspendLayout();
            this.grpDriver.SuspendLayout();
            this.qvalcntPipelineSizing.SuspendLayout();
            this.grpDetails.SuspendLayout();
            this.grpWeights.SuspendLayout();
            this.gbPigging.SuspendLayout();
            this.gbDryOilTank.SuspendLayout();
            this.SuspendLayout();
            // 
            // qvalcntMain
            // 
            this.qvalcntMain.Controls.Add(this.gbDryOilTank);
            this.qvalcntMain.Controls.Add(this.gbPigging);
            this.qvalcntMain.Controls.Add(this.grpWeights);
            this.qvalcntMain.Controls.Add(this.grpDetails);
            this.qvalcntMain.Controls.Add(this.qvalcntPipelineSizing);
            this.qvalcntMain.Controls.Add(this.grpDriver);
            this.qvalcntMain.Size = new System.Drawing.Size(689, 524);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new System.Drawing.Point(0, 524);
            this.pnlButtons.Size = new System.Drawing.Size(689, 32);
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(3529, 5);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(3608, 5);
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
            this.gbPipelineSizing.TabIndex = 1;
            this.gbPipelineSizing.TabStop = false;
            this.gbPipelineSizing.Text = "Pipeline size";
            // 
            // qvalcboDiameter
            // 
            this.qvalcboDiameter.Caption = "Nominal diameter";
            this.qvalcboDiameter.Location = new System.Drawing.Point(6, 18);
            this.qvalcboDiameter.Margin1 = 125;
            this.qvalcboDiameter.Margin2 = 200;
            this.qvalcboDiameter.Name = "qvalcboDiameter";
            this.qvalcboDiameter.Size = new System.Drawing.Size(280, 22);
            this.qvalcboDiameter.TabIndex = 0;
            this.qvalcboDiameter.UseEnumeration = true;
            // 
            // qvaltxtCorrosionAllowance
            // 
            this.qvaltxtCorrosionAllowance.Caption = "Corrosion allowance";
            this.qvaltxtCorrosionAllowance.Location = new System.Drawing.Point(6, 42);
            this.qvaltxtCorrosionAllowance.Margin1 = 125;
            this.qvaltxtCorrosionAllowance.Margin2 = 200;
            this.qvaltxtCorrosionAllowance.Name = "qvaltxtCorrosionAllowance";
            this.qvaltxtCorrosionAllowance.Size = new System.Drawing.Size(280, 22);
            this.qvaltxtCorrosionAllowance.TabIndex = 1;
            this.qvaltxtCorrosionAllowance.TabStop = false;
            // 
            // qvaltxtWallThickness
            // 
            this.qvaltxtWallThickness.Caption = "Wall thickness";
            this.qvaltxtWallThickness.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.qvaltxtWallThickness.Location = new System.Drawing.Point(6, 66);
            this.qvaltxtWallThickness.Margin1 = 125;
            this.qvaltxtWallThickness.Margin2 = 200;
            this.qvaltxtWallThickness.Name = "qvaltxtWallThickness";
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
            this.qvaltxtCladdingThickness.ReadOnly = true;
            this.qvaltxtCladdingThickness.Size = new System.Drawing.Size(280, 22);
            this.qvaltxtCladdingThickness.TabIndex = 2;
            this.qvaltxtCladdingThickness.TabStop = false;
            // 
            // gbPipelineDetails
            // 
            this.gbPipelineDetails.Controls.Add(this.qvalchkBuckleArrestors);
            this.gbPipelineDetails.Controls.Add(this.qvaltxtWaterFlowrate);
            this.gbPipelineDetails.Controls.Add(this.qvalradLockedPressure);
            this.gbPipelineDetails.Controls.Add(this.qvaltxtFluidTemperature);
            this.gbPipelineDetails.Controls.Add(this.qvaltxtPressureIn);
            this.gbPipelineDetails.Controls.Add(this.qvaltxtPressureOut);
            this.gbPipelineDetails.Controls.Add(this.qvaltxtHCLiquidFlowrate);
            this.gbPipelineDetails.Controls.Add(this.qvaltxtGasFlowrate);
            this.gbPipelineDetails.Controls.Add(this.qvalcboMaterial);
            this.gbPipelineDetails.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
            this.gbPipelineDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbPipelineDetails.Location = new System.Drawing.Point(3, 3);
            this.gbPipelineDetails.Name = "gbPipelineDetails";
            this.gbPipelineDetails.Size = new System.Drawing.Size(296, 214);
            this.gbPipelineDetails.TabIndex = 0;
            this.gbPipelineDetails.TabStop = false;
            this.gbPipelineDetails.Text = "Pipeline details";
            // 
            // qvalchkBuckleArrestors
            // 
            this.qvalchkBuckleArrestors.Caption = "Buckle arrestors";
            this.qvalchkBuckleArrestors.Location = new System.Drawing.Point(6, 188);
            this.qvalchkBuckleArrestors.Name = "qvalchkBuckleArrestors";
            this.qvalchkBuckleArrestors.Size = new System.Drawing.Size(158, 18);
            this.qvalchkBuckleArrestors.TabIndex = 8;
            // 
            // qvaltxtWaterFlowrate
            // 
            this.qvaltxtWaterFlowrate.Caption = "Water flowrate";
            this.qvaltxtWaterFlowrate.Location = new System.Drawing.Point(6, 68);
            this.qvaltxtWaterFlowrate.Margin1 = 125;
            this.qvaltxtWaterFlowrate.Margin2 = 200;
            this.qvaltxtWaterFlowrate.Name = "qvaltxtWaterFlowrate";
            this.qvaltxtWaterFlowrate.Size = new System.Drawing.Size(280, 22);
            this.qvaltxtWaterFlowrate.TabIndex = 2;
            this.qvaltxtWaterFlowrate.TabStop = false;
            // 
            // qvalradLockedPressure
            // 
            this.qvalradLockedPressure.Location = new System.Drawing.Point(2, 113);
            this.qvalradLockedPressure.Name = "qvalradLockedPressure";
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
            this.qvaltxtGasFlowrate.Size = new System.Drawing.Size(280, 22);
            this.qvaltxtGasFlowrate.TabIndex = 3;
            this.qvaltxtGasFlowrate.TabStop = false;
            // 
            // qvalcboMaterial
            // 
            this.qvalcboMaterial.Caption = "Material";
            this.qvalcboMaterial.Location = new System.Drawing.Point(6, 18);
            this.qvalcboMaterial.Margin1 = 125;
            this.qvalcboMaterial.Margin2 = 275;
            this.qvalcboMaterial.Name = "qvalcboMaterial";
            this.qvalcboMaterial.Size = new System.Drawing.Size(280, 24);
            this.qvalcboMaterial.TabIndex = 0;
            this.qvalcboMaterial.UseEnumeration = false;
            // 
            // grpDriver
            // 
            this.grpDriver.Controls.Add(this.lblDriverType);
            this.grpDriver.Controls.Add(this.lblPercentage);
            this.grpDriver.Controls.Add(this.qvalcboDriverTurbineType);
            this.grpDriver.Controls.Add(this.qvaltxtDeratingFactor);
            this.grpDriver.Controls.Add(this.qvaltxtDriverRating);
            this.grpDriver.Controls.Add(this.qvaltxtNumberOfPumps);
            this.grpDriver.Controls.Add(this.qvaltxtDeratingBasedOn);
            this.grpDriver.Controls.Add(this.qvaltxtDeratedPower);
            this.grpDriver.Controls.Add(this.qvaltxtDutyPerPump);
            this.grpDriver.Controls.Add(this.qvalradDriverType);
            this.grpDriver.Location = new System.Drawing.Point(309, 123);
            this.grpDriver.Name = "grpDriver";
            this.grpDriver.Size = new System.Drawing.Size(374, 253);
            this.grpDriver.TabIndex = 3;
            this.grpDriver.TabStop = false;
            this.grpDriver.Text = "Driver";
            // 
            // lblDriverType
            // 
            this.lblDriverType.AutoSize = true;
            this.lblDriverType.Location = new System.Drawing.Point(5, 18);
            this.lblDriverType.Name = "lblDriverType";
            this.lblDriverType.Size = new System.Drawing.Size(58, 13);
            this.lblDriverType.TabIndex = 0;
            this.lblDriverType.Text = "Driver type";
            // 
            // lblPercentage
            // 
            this.lblPercentage.Location = new System.Drawing.Point(285, 174);
            this.lblPercentage.Name = "lblPercentage";
            this.lblPercentage.Size = new System.Drawing.Size(40, 20);
            this.lblPercentage.TabIndex = 9;
            this.lblPercentage.Text = "%";
            // 
            // qvalcboDriverTurbineType
            // 
            this.qvalcboDriverTurbineType.Caption = "Driver model";
            this.qvalcboDriverTurbineType.Location = new System.Drawing.Point(6, 197);
            this.qvalcboDriverTurbineType.Margin2 = 300;
            this.qvalcboDriverTurbineType.Name = "qvalcboDriverTurbineType";
            this.qvalcboDriverTurbineType.Size = new System.Drawing.Size(360, 24);
            this.qvalcboDriverTurbineType.TabIndex = 7;
            this.qvalcboDriverTurbineType.UseEnumeration = false;
            // 
            // qvaltxtDeratingFactor
            // 
            this.qvaltxtDeratingFactor.Caption = "Derating factor";
            this.qvaltxtDeratingFactor.Location = new System.Drawing.Point(6, 72);
            this.qvaltxtDeratingFactor.Margin2 = 275;
            this.qvaltxtDeratingFactor.Name = "qvaltxtDeratingFactor";
            this.qvaltxtDeratingFactor.Size = new System.Drawing.Size(358, 24);
            this.qvaltxtDeratingFactor.TabIndex = 2;
            // 
            // qvaltxtDriverRating
            // 
            this.qvaltxtDriverRating.Caption = "Driver rating";
            this.qvaltxtDriverRating.Location = new System.Drawing.Point(6, 224);
            this.qvaltxtDriverRating.Margin = new System.Windows.Forms.Padding(3, 3, 3, 30);
            this.qvaltxtDriverRating.Margin2 = 275;
            this.qvaltxtDriverRating.Name = "qvaltxtDriverRating";
            this.qvaltxtDriverRating.ReadOnly = true;
            this.qvaltxtDriverRating.Size = new System.Drawing.Size(358, 24);
            this.qvaltxtDriverRating.TabIndex = 8;
            // 
            // qvaltxtNumberOfPumps
            // 
            this.qvaltxtNumberOfPumps.Caption = "Number of pumps";
            this.qvaltxtNumberOfPumps.Location = new System.Drawing.Point(6, 146);
            this.qvaltxtNumberOfPumps.Margin2 = 275;
            this.qvaltxtNumberOfPumps.Name = "qvaltxtNumberOfPumps";
            this.qvaltxtNumberOfPumps.Size = new System.Drawing.Size(358, 24);
            this.qvaltxtNumberOfPumps.TabIndex = 5;
            // 
            // qvaltxtDeratingBasedOn
            // 
            this.qvaltxtDeratingBasedOn.Caption = "Derating based on";
            this.qvaltxtDeratingBasedOn.Location = new System.Drawing.Point(6, 97);
            this.qvaltxtDeratingBasedOn.Margin2 = 275;
            this.qvaltxtDeratingBasedOn.Name = "qvaltxtDeratingBasedOn";
            this.qvaltxtDeratingBasedOn.ReadOnly = true;
            this.qvaltxtDeratingBasedOn.Size = new System.Drawing.Size(358, 24);
            this.qvaltxtDeratingBasedOn.TabIndex = 3;
            // 
            // qvaltxtDeratedPower
            // 
            this.qvaltxtDeratedPower.Caption = "Derated power";
            this.qvaltxtDeratedPower.Location = new System.Drawing.Point(6, 121);
            this.qvaltxtDeratedPower.Margin2 = 275;
            this.qvaltxtDeratedPower.Name = "qvaltxtDeratedPower";
            this.qvaltxtDeratedPower.Size = new System.Drawing.Size(358, 24);
            this.qvaltxtDeratedPower.TabIndex = 4;
            // 
            // qvaltxtDutyPerPump
            // 
            this.qvaltxtDutyPerPump.Caption = "Design duty / pump";
            this.qvaltxtDutyPerPump.Location = new System.Drawing.Point(6, 172);
            this.qvaltxtDutyPerPump.Margin2 = 275;
            this.qvaltxtDutyPerPump.Name = "qvaltxtDutyPerPump";
            this.qvaltxtDutyPerPump.Size = new System.Drawing.Size(358, 24);
            this.qvaltxtDutyPerPump.TabIndex = 6;
            // 
            // qvalradDriverType
            // 
            this.qvalradDriverType.Location = new System.Drawing.Point(6, 37);
            this.qvalradDriverType.Name = "qvalradDriverType";
            this.qvalradDriverType.Size = new System.Drawing.Size(358, 28);
            this.qvalradDriverType.TabIndex = 1;
            // 
            // qvalcntPipelineSizing
            // 
            this.qvalcntPipelineSizing.ComponentForSynchronisation = null;
            this.qvalcntPipelineSizing.ComponentForUnlockAll = null;
            this.qvalcntPipelineSizing.Controls.Add(this.gbPipelineDetails);
            this.qvalcntPipelineSizing.Controls.Add(this.gbPipelineSizing);
            this.qvalcntPipelineSizing.Location = new System.Drawing.Point(3, 3);
            this.qvalcntPipelineSizing.Name = "qvalcntPipelineSizing";
            this.qvalcntPipelineSizing.Size = new System.Drawing.Size(300, 319);
            this.qvalcntPipelineSizing.TabIndex = 0;
            this.qvalcntPipelineSizing.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalcntPipelineSizing_ValueOrLockStatusChanged);
            this.qvalcntPipelineSizing.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvalcntPipelineSizing_ValueOrLockStatusChanged);
            // 
            // grpDetails
            // 
            this.grpDetails.Controls.Add(this.qvaltxtExportRate);
            this.grpDetails.Controls.Add(this.qvalchkMetering);
            this.grpDetails.Controls.Add(this.qvaltxtPumpDiffPressure);
            this.grpDetails.Controls.Add(this.qvaltxtTotalPumpPower);
            this.grpDetails.Location = new System.Drawing.Point(309, 6);
            this.grpDetails.Name = "grpDetails";
            this.grpDetails.Size = new System.Drawing.Size(374, 112);
            this.grpDetails.TabIndex = 2;
            this.grpDetails.TabStop = false;
            this.grpDetails.Text = "Details";
            // 
            // qvalchkMetering
            // 
            this.qvalchkMetering.Caption = "Metering";
            this.qvalchkMetering.Location = new System.Drawing.Point(6, 90);
            this.qvalchkMetering.Name = "qvalchkMetering";
            this.qvalchkMetering.Size = new System.Drawing.Size(184, 18);
            this.qvalchkMetering.TabIndex = 3;
            // 
            // qvaltxtPumpDiffPressure
            // 
            this.qvaltxtPumpDiffPressure.Caption = "Pump differential pressure";
            this.qvaltxtPumpDiffPressure.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.qvaltxtPumpDiffPressure.Location = new System.Drawing.Point(6, 42);
            this.qvaltxtPumpDiffPressure.Margin2 = 275;
            this.qvaltxtPumpDiffPressure.Name = "qvaltxtPumpDiffPressure";
            this.qvaltxtPumpDiffPressure.Size = new System.Drawing.Size(358, 22);
            this.qvaltxtPumpDiffPressure.TabIndex = 1;
            // 
            // qvaltxtTotalPumpPower
            // 
            this.qvaltxtTotalPumpPower.Caption = "Total pump power";
            this.qvaltxtTotalPumpPower.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.qvaltxtTotalPumpPower.Location = new System.Drawing.Point(6, 66);
            this.qvaltxtTotalPumpPower.Margin2 = 275;
            this.qvaltxtTotalPumpPower.Name = "qvaltxtTotalPumpPower";
            this.qvaltxtTotalPumpPower.Size = new System.Drawing.Size(358, 22);
            this.qvaltxtTotalPumpPower.TabIndex = 2;
            // 
            // grpWeights
            // 
            this.grpWeights.Controls.Add(this.qvaltxtMeteringWeight);
            this.grpWeights.Controls.Add(this.qvaltxtMeteringCapacity);
            this.grpWeights.Controls.Add(this.qvaltxtPumpDriverWeight);
            this.grpWeights.Controls.Add(this.qvaltxtPumpWeight);
            this.grpWeights.Location = new System.Drawing.Point(309, 384);
            this.grpWeights.Name = "grpWeights";
            this.grpWeights.Size = new System.Drawing.Size(374, 124);
            this.grpWeights.TabIndex = 4;
            this.grpWeights.TabStop = false;
            this.grpWeights.Text = "Pump, driver and metering weights";
            // 
            // qvaltxtMeteringWeight
            // 
            this.qvaltxtMeteringWeight.Caption = "Metering weight";
            this.qvaltxtMeteringWeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.qvaltxtMeteringWeight.Location = new System.Drawing.Point(6, 96);
            this.qvaltxtMeteringWeight.Margin2 = 275;
            this.qvaltxtMeteringWeight.Name = "qvaltxtMeteringWeight";
            this.qvaltxtMeteringWeight.Size = new System.Drawing.Size(358, 22);
            this.qvaltxtMeteringWeight.TabIndex = 3;
            // 
            // qvaltxtMeteringCapacity
            // 
            this.qvaltxtMeteringCapacity.Caption = "Metering capacity";
            this.qvaltxtMeteringCapacity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.qvaltxtMeteringCapacity.Location = new System.Drawing.Point(6, 70);
            this.qvaltxtMeteringCapacity.Margin2 = 275;
            this.qvaltxtMeteringCapacity.Name = "qvaltxtMeteringCapacity";
            this.qvaltxtMeteringCapacity.Size = new System.Drawing.Size(358, 22);
            this.qvaltxtMeteringCapacity.TabIndex = 2;
            // 
            // qvaltxtPumpDriverWeight
            // 
            this.qvaltxtPumpDriverWeight.Caption = "Pump driver weight";
            this.qvaltxtPumpDriverWeight.Location = new System.Drawing.Point(6, 44);
            this.qvaltxtPumpDriverWeight.Margin2 = 275;
            this.qvaltxtPumpDriverWeight.Name = "qvaltxtPumpDriverWeight";
            this.qvaltxtPumpDriverWeight.Size = new System.Drawing.Size(358, 24);
            this.qvaltxtPumpDriverWeight.TabIndex = 1;
            // 
            // qvaltxtPumpWeight
            // 
            this.qvaltxtPumpWeight.Caption = "Pump weight";
            this.qvaltxtPumpWeight.Location = new System.Drawing.Point(6, 19);
            this.qvaltxtPumpWeight.Margin2 = 275;
            this.qvaltxtPumpWeight.Name = "qvaltxtPumpWeight";
            this.qvaltxtPumpWeight.Size = new System.Drawing.Size(358, 24);
            this.qvaltxtPumpWeight.TabIndex = 0;
            // 
            // gbPigging
            // 
            this.gbPigging.Controls.Add(this.qvaltxtPiggingWeight);
            this.gbPigging.Controls.Add(this.qvalchkPigging);
            this.gbPigging.Location = new System.Drawing.Point(6, 326);
            this.gbPigging.Name = "gbPigging";
            this.gbPigging.Size = new System.Drawing.Size(296, 53);
            this.gbPigging.TabIndex = 1;
            this.gbPigging.TabStop = false;
            // 
            // qvaltxtPiggingWeight
            // 
            this.qvaltxtPiggingWeight.Caption = "Pig launcher weight";
            this.qvaltxtPiggingWeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.qvaltxtPiggingWeight.Location = new System.Drawing.Point(9, 25);
            this.qvaltxtPiggingWeight.Margin1 = 125;
            this.qvaltxtPiggingWeight.Margin2 = 200;
            this.qvaltxtPiggingWeight.Name = "qvaltxtPiggingWeight";
            this.qvaltxtPiggingWeight.Size = new System.Drawing.Size(280, 24);
            this.qvaltxtPiggingWeight.TabIndex = 1;
            // 
            // qvalchkPigging
            // 
            this.qvalchkPigging.Caption = "Pig launcher";
            this.qvalchkPigging.Location = new System.Drawing.Point(5, 1);
            this.qvalchkPigging.Name = "qvalchkPigging";
            this.qvalchkPigging.Size = new System.Drawing.Size(104, 18);
            this.qvalchkPigging.TabIndex = 0;
            // 
            // gbDryOilTank
            // 
            this.gbDryOilTank.Controls.Add(this.qvaltxtDryOilTankWeight);
            this.gbDryOilTank.Controls.Add(this.qvaltxtDesignCapacityPerTank);
            this.gbDryOilTank.Controls.Add(this.qvaltxtNumberOfTanks);
            this.gbDryOilTank.Controls.Add(this.qvaltxtStorageCapacity);
            this.gbDryOilTank.Controls.Add(this.qvalchkDryOilTank);
            this.gbDryOilTank.Location = new System.Drawing.Point(6, 384);
            this.gbDryOilTank.Name = "gbDryOilTank";
            this.gbDryOilTank.Size = new System.Drawing.Size(296, 124);
            this.gbDryOilTank.TabIndex = 2;
            this.gbDryOilTank.TabStop = false;
            // 
            // qvaltxtDryOilTankWeight
            // 
            this.qvaltxtDryOilTankWeight.Caption = "Dry oil tank weight";
            this.qvaltxtDryOilTankWeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.qvaltxtDryOilTankWeight.Location = new System.Drawing.Point(9, 97);
            this.qvaltxtDryOilTankWeight.Margin1 = 125;
            this.qvaltxtDryOilTankWeight.Margin2 = 200;
            this.qvaltxtDryOilTankWeight.Name = "qvaltxtDryOilTankWeight";
            this.qvaltxtDryOilTankWeight.Size = new System.Drawing.Size(280, 24);
            this.qvaltxtDryOilTankWeight.TabIndex = 4;
            // 
            // qvaltxtDesignCapacityPerTank
            // 
            this.qvaltxtDesignCapacityPerTank.Caption = "Design capacity / tank";
            this.qvaltxtDesignCapacityPerTank.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.qvaltxtDesignCapacityPerTank.Location = new System.Drawing.Point(9, 73);
            this.qvaltxtDesignCapacityPerTank.Margin1 = 125;
            this.qvaltxtDesignCapacityPerTank.Margin2 = 200;
            this.qvaltxtDesignCapacityPerTank.Name = "qvaltxtDesignCapacityPerTank";
            this.qvaltxtDesignCapacityPerTank.Size = new System.Drawing.Size(280, 24);
            this.qvaltxtDesignCapacityPerTank.TabIndex = 3;
            // 
            // qvaltxtNumberOfTanks
            // 
            this.qvaltxtNumberOfTanks.Caption = "Number of tanks";
            this.qvaltxtNumberOfTanks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.qvaltxtNumberOfTanks.Location = new System.Drawing.Point(9, 49);
            this.qvaltxtNumberOfTanks.Margin1 = 125;
            this.qvaltxtNumberOfTanks.Margin2 = 200;
            this.qvaltxtNumberOfTanks.Name = "qvaltxtNumberOfTanks";
            this.qvaltxtNumberOfTanks.Size = new System.Drawing.Size(280, 24);
            this.qvaltxtNumberOfTanks.TabIndex = 2;
            // 
            // qvaltxtStorageCapacity
            // 
            this.qvaltxtStorageCapacity.Caption = "Storage capacity";
            this.qvaltxtStorageCapacity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.qvaltxtStorageCapacity.Location = new System.Drawing.Point(9, 25);
            this.qvaltxtStorageCapacity.Margin1 = 125;
            this.qvaltxtStorageCapacity.Margin2 = 200;
            this.qvaltxtStorageCapacity.Name = "qvaltxtStorageCapacity";
            this.qvaltxtStorageCapacity.Size = new System.Drawing.Size(280, 24);
            this.qvaltxtStorageCapacity.TabIndex = 1;
            // 
            // qvalchkDryOilTank
            // 
            this.qvalchkDryOilTank.Caption = "Dry oil tank";
            this.qvalchkDryOilTank.Location = new System.Drawing.Point(5, 1);
            this.qvalchkDryOilTank.Name = "qvalchkDryOilTank";
            this.qvalchkDryOilTank.Size = new System.Drawing.Size(104, 18);
            this.qvalchkDryOilTank.TabIndex = 0;
            // 
            // qvaltxtExportRate
            // 
            this.qvaltxtExportRate.Caption = "Export rate";
            this.qvaltxtExportRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.qvaltxtExportRate.Location = new System.Drawing.Point(6, 18);
            this.qvaltxtExportRate.Margin2 = 275;
            this.qvaltxtExportRate.Name = "qvaltxtExportRate";
            this.qvaltxtExportRate.Size = new System.Drawing.Size(358, 22);
            this.qvaltxtExportRate.TabIndex = 0;
            // 
            // frmOilExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(689, 556);
            this.Name = "frmOilExport";
            this.Text = "Oil export";
            this.qvalcntMain.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.gbPipelineSizing.ResumeLayout(false);
            this.gbPipelineDetails.ResumeLayout(false);
            this.grpDriver.ResumeLayout(false);
            this.grpDriver.PerformLayout();
            this.qvalcntPipelineSizing.ResumeLayout(false);
            this.grpDetails.ResumeLayout(false);
            this.grpWeights.ResumeLayout(false);
            this.gbPigging.ResumeLayout(false);
            this.gbDryOilTank.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion VS Generated Code
        #endregion constructor, init and dispose
    }
}
