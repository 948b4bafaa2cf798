/*
 * Edits one onshore production facility through QValue-bound controls and opens dialogs for its
 * sub-components. The constructor checks the component type and assigns the ProductionFacility
 * property. Its setter stores the object twice, once as the facility and once as its technical
 * engine, then binds each control to a named entry of the engine's properties and attaches the
 * prefabrication input. The three function checkboxes drive a two-step routine: first at least one
 * function is kept selected, then the sub-component buttons are enabled or disabled to match.
 * Button handlers hand a getter and a form factory to ShowSubComponentForm, while oil processing
 * runs its own snapshot, dialog and undo sequence through DomainManager.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.CustomEquipment;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Onshore;
using RalnoTo.Questor.Onshore.Presentation;
using RalnoTo.Questor.Presentation.QValueControls;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.CoreUI.CustomEquipment;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Presentation.CustomControl
{
    /// <summary>
    /// Represents a punchout input screen for properties of a production facility.
    /// </summary>
    public class QInputSheetProductionFacilities : QValueInputSheetBase
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="QInputSheetProductionFacilities"/> class.
        /// </summary>
        public QInputSheetProductionFacilities()
        {
            // Required for Windows Form Designer support
            InitializeComponent();
            
            // Attach events for prefabrication input control.
            InitPrefabEvents();
        }
        /// <summary>
        /// Takes the component to edit and the project. The base constructor runs before the type
        /// check below, so it receives the component even when that check then throws.
        /// </summary>
        public QInputSheetProductionFacilities(QFieldDevComponent Component, QFieldDevProject project) : base(Component)
        {
            // Only components typed ONSHOREPRODFAC are accepted. The cast two statements below
            // uses as, so its result also depends on the runtime class.
            if (Component.ComponentType != ComponentType.ONSHOREPRODFAC)
            {
                throw new ArgumentException("Component is not a production facility.");
            }

            // Required for Windows Form Designer support
            InitializeComponent();

            // Attach events for prefabrication input control.
            InitPrefabEvents();

            // Set the production facility properties
            ProductionFacility = Component as ProductionFacility;
            // Stored after the ProductionFacility setter has run, so the binding code never reads
            // it. Only the gas compression and fluid capacities handlers use it.
            _project = project;
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Initialisations the prefab events.
        /// </summary>
        private void InitPrefabEvents()
        {
            // Both constructors call this method once, so each instance subscribes once. Edits
            // made inside the embedded prefabrication control are then reported as edits of this
            // sheet.
            Prefabrication.ValueModified += new ValueModifiedEventHandler(Prefabrication_ValueModified);
            // Lock changes inside the prefabrication control are passed on to the sheet's own lock
            // handling through Prefabrication_LockStatusChanged.
            Prefabrication.LockStatusChanged += new LockStatusChangedEventHandler(Prefabrication_LockStatusChanged);
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Follows the standard dispose pattern: the designer container is disposed only on an
            // explicit dispose, not during finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Always reached, so the base class releases its own resources on both paths.
            base.Dispose(disposing);
        }
        #endregion

        #region Private Members
        /// <summary>
        /// Utility for setting up the QValue properties and prefabrication input control.
        /// </summary>
        private void InitializeQValueControls()
        {
            // Every control below is bound by string key into this collection, so each key must
            // match a property name defined by the facility's technical engine.
            QProperties QValues = _ProductionFacilityTE.Properties;

            //Set synchronisation component
            qvalcntMain.ComponentForSynchronisation = _ProductionFacility;
            qvaltxtElevation.QValue = QValues["Elevation"];
            // Set before Items and QValue, so the list is read as enumeration-keyed entries. The
            // designer leaves this flag false.
            qvalcboTerrain.UseEnumeration = true;
            // The terrain choices come from the shared UI list helper rather than being built
            // here.
            qvalcboTerrain.Items = ListsUI.UITerrainsEn();
            qvalcboTerrain.QValue = QValues["Terrain"];
            qvalchkFunctionManifold.QValue = QValues["FunctionManifold"];
            qvalchkFunctionProduction.QValue = QValues["FunctionProduction"];
            qvalchkFunctionCompression.QValue = QValues["FunctionCompression"];
            // The four capacity boxes on the Primary tab are bound in turn here; the gas export
            // box goes through its own helper on the next call.
            qvaltxtGasLift.QValue = QValues["CapacityGasLift"];
            qvaltxtGasInjection.QValue = QValues["CapacityGasInj"];
            // Gas export capacity is bound through a helper because the fluid capacities dialog
            // handler binds it again after recalculating the facility.
            SetGasExportCapacityQValueTextBox();
            qvaltxtWaterInjection.QValue = QValues["CapacityWaterInj"];
            qvaltxtReservoirPressure.QValue = QValues["ReservoirPressure"];
            qvalchkAcidGas.QValue = QValues["AcidGas"];
            qvaltxtMaxAmbientTemp.QValue = QValues["MaxAmbientTemp"];
            qvalcboProductLoadingOil.UseEnumeration = true;
            // Maps each ProductTransportType value to its display text. Only Road and Pipeline are
            // offered for the oil export method.
            qvalcboProductLoadingOil.Items = new ListDictionary { { ProductTransportType.Road, "Road" }, { ProductTransportType.Pipeline, "Pipeline" } };
            // Bound after Items and UseEnumeration are set, matching the order used for the
            // terrain combo.
            qvalcboProductLoadingOil.QValue = QValues["ExportMethodOil"];
            qvalchkIncreasedFoundation.QValue = QValues["IncreasedFoundation"];
            qvalchkWinterFacilities.QValue = QValues["WinterFacilities"];

            // Attach the Prefabrication input to the Prefabricated production facility
            Prefabrication.Component = _ProductionFacility;
            // Runs last because it reads the function checkbox QValues bound above. Before binding
            // they are null, and every branch would be skipped.
            SetAvailableFunctions();
        }

        /// <summary>
        /// Sets the gas export capacity q value text box.
        /// </summary>
        private void SetGasExportCapacityQValueTextBox()
        {
            // Reads the properties through the engine reference, the same path
            // InitializeQValueControls uses.
            QProperties QValues = _ProductionFacilityTE.Properties;
            // Assigning the QValue again after a recalculation lets the box show the
            // CapacityExportGas entry as it stands now.
            qvaltxtExportFlaredGas.QValue = QValues["CapacityExportGas"];
        }

        /// <summary>
        /// Unlocks and sets the given function checkbox if no function is selected.
        /// </summary>
        private void CheckForNoFunctionsSelected(QValueCheckBox checkBox)
        {
            // Keeps at least one function selected. Example: Manifold and Production are already
            // false and the user unchecks Compression. All three now read false, so Compression,
            // the checkbox that raised the event, is set back to true.
            if (qvalchkFunctionManifold.QValue.ToBoolean() == false 
                && qvalchkFunctionProduction.QValue.ToBoolean() == false 
                && qvalchkFunctionCompression.QValue.ToBoolean() == false)
            {
                // The checkbox's own lock state is saved so it can be restored after the forced
                // write.
                bool lockStatus = checkBox.QValue.IsLocked;
                // The lock is cleared only for the Parse call, so even a locked value can be
                // forced to true.
                checkBox.QValue.IsLocked = false;
                checkBox.QValue.Parse(true);
                // Restores the saved lock state, so forcing the value leaves the lock unchanged.
                checkBox.QValue.IsLocked = lockStatus;
                // Redraws the checkbox so it shows the forced true value.
                checkBox.RefreshValue();
            }
        }

        /// <summary>
        /// Disables input elements based on the current available production facility functions.
        /// </summary>
        private void SetAvailableFunctions()
        {
            // Disable the manifolding button if the manifolding function
            // is not selected.
            if (!qvalchkFunctionManifold.QValueIsNull())
            {
                // Guarded by the null check above, so while the manifold QValue is unbound this
                // button keeps its previous Enabled state.
                subcmdManifolding.Enabled = qvalchkFunctionManifold.QValue.ToBoolean();
                
                // Disable the Product Export Button if both the
                // Compression and the Processing functions
                // are not selected.
                if (!qvalchkFunctionCompression.QValueIsNull() && !qvalchkFunctionProduction.QValueIsNull())
                {
                    // Product export is enabled when compression or production is on. Example:
                    // Compression true and Production false gives true. Because this test is
                    // nested inside the manifold check, a null manifold QValue also leaves product
                    // export unchanged.
                    bool isEnabled =
                        qvalchkFunctionCompression.QValue.ToBoolean() || qvalchkFunctionProduction.QValue.ToBoolean();
                    // Oil processing, civils, power, utilities, control and comms, custom
                    // equipment and fluid capacities are never changed in this method.
                    subcmdProductExport.Enabled = isEnabled;
                }
            }

            // Disable the sub-process buttons not related to manifolding
            // if the production oil, gas and water functions
            // are not selected.
            if (!qvalchkFunctionProduction.QValueIsNull())
            {
                // One flag drives all four production-related buttons, so they are always enabled
                // or disabled together.
                bool enable = qvalchkFunctionProduction.QValue.ToBoolean();
                subcmdGasProcessing.Enabled = enable;
                subcmdLiquidStorage.Enabled = enable;
                subcmdWaterInjection.Enabled = enable;
                subcmdProducedWater.Enabled = enable;
            }

            // Disable the gas compression button if the compression
            // function is not selected.
            if (!qvalchkFunctionCompression.QValueIsNull())
            {
                // Only the compression checkbox controls this button, separate from the product
                // export rule above.
                subcmdGasCompression.Enabled = qvalchkFunctionCompression.QValue.ToBoolean();
            }
        }

        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpFacilities = new System.Windows.Forms.GroupBox();
            this.subcmdCustomEquipment = new RalnoTo.Questor.CoreUI.SubComponentButton();
            this.subcmdManifolding = new RalnoTo.Questor.CoreUI.SubComponentButton();
            this.subcmdCivils = new RalnoTo.Questor.CoreUI.SubComponentButton();
            this.subcmdPowerGeneration = new RalnoTo.Questor.CoreUI.SubComponentButton();
            this.subcmdUtilities = new RalnoTo.Questor.CoreUI.SubComponentButton();
            this.subcmdProducedWater = new RalnoTo.Questor.CoreUI.SubComponentButton();
            this.subcmdGasProcessing = new RalnoTo.Questor.CoreUI.SubComponentButton();
            this.subcmdProductExport = new RalnoTo.Questor.CoreUI.SubComponentButton();
            this.grpFacilitiesSeparator = new System.Windows.Forms.GroupBox();
            this.subcmdControlAndComms = new RalnoTo.Questor.CoreUI.SubComponentButton();
            this.subcmdWaterInjection = new RalnoTo.Questor.CoreUI.SubComponentButton();
            this.subcmdGasCompression = new RalnoTo.Questor.CoreUI.SubComponentButton();
            this.subcmdLiquidStorage = new RalnoTo.Questor.CoreUI.SubComponentButton();
            this.subcmdOilProcessing = new RalnoTo.Questor.CoreUI.SubComponentButton();
            this.tpgMain = new System.Windows.Forms.TabControl();
            this.tpgPrimary = new System.Windows.Forms.TabPage();
            this.grpCapacities = new System.Windows.Forms.GroupBox();
            this.subcmdFluidCapacities = new RalnoTo.Questor.CoreUI.SubComponentButton();
            this.qvaltxtGasLift = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtGasInjection = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtExportFlaredGas = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtWaterInjection = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.grpFunctions = new System.Windows.Forms.GroupBox();
            this.qvalchkFunctionCompression = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.qvalchkFunctionProduction = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.qvalchkFunctionManifold = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.grpLocation = new System.Windows.Forms.GroupBox();
            this.qvaltxtElevation = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalcboTerrain = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.tpgDesignSpecs = new System.Windows.Forms.TabPage();
            this.grpProductLoading = new System.Windows.Forms.GroupBox();
            this.qvalcboProductLoadingOil = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.grpProcessSpec = new System.Windows.Forms.GroupBox();
            this.qvaltxtReservoirPressure = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtMaxAmbientTemp = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalchkAcidGas = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.tpgPrefabrication = new System.Windows.Forms.TabPage();
            this.Prefabrication = new RalnoTo.Questor.Onshore.Presentation.PrefabricationInput();
            this.tpgWinterisation = new System.Windows.Forms.TabPage();
            this.grpWinterisation = new System.Windows.Forms.GroupBox();
            this.qvalchkWinterFacilities = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.qvalchkIncreasedFoundation = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.qvalcntMain.SuspendLayout();
            this.grpFacilities.SuspendLayout();
            this.tpgMain.SuspendLayout();
            this.tpgPrimary.SuspendLayout();
            this.grpCapacities.SuspendLayout();
            this.grpFunctions.SuspendLayout();
            this.grpLocation.SuspendLayout();
            this.tpgDesignSpecs.SuspendLayout();
            this.grpProductLoading.SuspendLayout();
            this.grpProcessSpec.SuspendLayout();
            this.tpgPrefabrication.SuspendLayout();
            this.tpgWinterisation.SuspendLayout();
            this.grpWinterisation.SuspendLayout();
            this.SuspendLayout();
            // 
            // qvalcntMain
            // 
            this.qvalcntMain.Controls.Add(this.grpFacilities);
            this.qvalcntMain.Controls.Add(this.tpgMain);
            this.qvalcntMain.Size = new System.Drawing.Size(320, 518);
            // 
            // grpFacilities
            // 
            this.grpFacilities.Controls.Add(this.subcmdCustomEquipment);
            this.grpFacilities.Controls.Add(this.subcmdManifolding);
            this.grpFacilities.Controls.Add(this.subcmdCivils);
            this.grpFacilities.Controls.Add(this.subcmdPowerGeneration);
            this.grpFacilities.Controls.Add(this.subcmdUtilities);
            this.grpFacilities.Controls.Add(this.subcmdProducedWater);
            this.grpFacilities.Controls.Add(this.subcmdGasProcessing);
            this.grpFacilities.Controls.Add(this.subcmdProductExport);
            this.grpFacilities.Controls.Add(this.grpFacilitiesSeparator);
            this.grpFacilities.Controls.Add(this.subcmdControlAndComms);
            this.grpFacilities.Controls.Add(this.subcmdWaterInjection);
            this.grpFacilities.Controls.Add(this.subcmdGasCompression);
            this.grpFacilities.Controls.Add(this.subcmdLiquidStorage);
            this.grpFacilities.Controls.Add(this.subcmdOilProcessing);
            this.grpFacilities.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpFacilities.Location = new System.Drawing.Point(4, 0);
            this.grpFacilities.Name = "grpFacilities";
            this.grpFacilities.Size = new System.Drawing.Size(312, 191);
            this.grpFacilities.TabIndex = 0;
            this.grpFacilities.TabStop = false;
            this.grpFacilities.Text = "Facilities";
            // 
            // subcmdCustomEquipment
            // 
            this.subcmdCustomEquipment.Caption = "Custom equipment";
            this.subcmdCustomEquipment.Location = new System.Drawing.Point(176, 44);
            this.subcmdCustomEquipment.Name = "subcmdCustomEquipment";
            this.subcmdCustomEquipment.Size = new System.Drawing.Size(128, 20);
            this.subcmdCustomEquipment.TabIndex = 9;
            this.subcmdCustomEquipment.Click += new EventHandler(this.subcmdCustomEquipment_Click);
            // 
            // subcmdManifolding
            // 
            this.subcmdManifolding.Caption = "Manifolding";
            this.subcmdManifolding.Location = new System.Drawing.Point(8, 20);
            this.subcmdManifolding.Name = "subcmdManifolding";
            this.subcmdManifolding.Size = new System.Drawing.Size(124, 20);
            this.subcmdManifolding.TabIndex = 0;
            this.subcmdManifolding.TabStop = false;
            this.subcmdManifolding.Click += new EventHandler(this.subcmdManifolding_Click);
            // 
            // subcmdCivils
            // 
            this.subcmdCivils.Caption = "Civils";
            this.subcmdCivils.Location = new System.Drawing.Point(176, 140);
            this.subcmdCivils.Name = "subcmdCivils";
            this.subcmdCivils.Size = new System.Drawing.Size(124, 20);
            this.subcmdCivils.TabIndex = 13;
            this.subcmdCivils.TabStop = false;
            this.subcmdCivils.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.subcmdCivils.Click += new EventHandler(this.subcmdCivils_Click);
            // 
            // subcmdPowerGeneration
            // 
            this.subcmdPowerGeneration.Caption = "Power";
            this.subcmdPowerGeneration.Location = new System.Drawing.Point(176, 116);
            this.subcmdPowerGeneration.Name = "subcmdPowerGeneration";
            this.subcmdPowerGeneration.Size = new System.Drawing.Size(124, 20);
            this.subcmdPowerGeneration.TabIndex = 12;
            this.subcmdPowerGeneration.TabStop = false;
            this.subcmdPowerGeneration.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.subcmdPowerGeneration.Click += new EventHandler(this.subcmdPowerGeneration_Click);
            // 
            // subcmdUtilities
            // 
            this.subcmdUtilities.Caption = "Process utilities";
            this.subcmdUtilities.Location = new System.Drawing.Point(176, 92);
            this.subcmdUtilities.Name = "subcmdUtilities";
            this.subcmdUtilities.Size = new System.Drawing.Size(124, 20);
            this.subcmdUtilities.TabIndex = 11;
            this.subcmdUtilities.TabStop = false;
            this.subcmdUtilities.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.subcmdUtilities.Click += new EventHandler(this.subcmdUtilities_Click);
            // 
            // subcmdProducedWater
            // 
            this.subcmdProducedWater.Caption = "Produced water";
            this.subcmdProducedWater.Location = new System.Drawing.Point(8, 92);
            this.subcmdProducedWater.Name = "subcmdProducedWater";
            this.subcmdProducedWater.Size = new System.Drawing.Size(124, 20);
            this.subcmdProducedWater.TabIndex = 3;
            this.subcmdProducedWater.TabStop = false;
            this.subcmdProducedWater.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.subcmdProducedWater.Click += new EventHandler(this.subcmdProducedWater_Click);
            // 
            // subcmdGasProcessing
            // 
            this.subcmdGasProcessing.Caption = "Gas processing";
            this.subcmdGasProcessing.Location = new System.Drawing.Point(8, 68);
            this.subcmdGasProcessing.Name = "subcmdGasProcessing";
            this.subcmdGasProcessing.Size = new System.Drawing.Size(124, 20);
            this.subcmdGasProcessing.TabIndex = 2;
            this.subcmdGasProcessing.TabStop = false;
            this.subcmdGasProcessing.Click += new EventHandler(this.subcmdGasProcessing_Click);
            // 
            // subcmdProductExport
            // 
            this.subcmdProductExport.Caption = "Product export";
            this.subcmdProductExport.Location = new System.Drawing.Point(8, 140);
            this.subcmdProductExport.Name = "subcmdProductExport";
            this.subcmdProductExport.Size = new System.Drawing.Size(124, 20);
            this.subcmdProductExport.TabIndex = 5;
            this.subcmdProductExport.TabStop = false;
            this.subcmdProductExport.Click += new EventHandler(this.subcmdProductExport_Click);
            // 
            // grpFacilitiesSeparator
            // 
            this.grpFacilitiesSeparator.Anchor = ((AnchorStyles) ((AnchorStyles.Top | AnchorStyles.Bottom) 
                | AnchorStyles.Left));
            this.grpFacilitiesSeparator.Location = new System.Drawing.Point(156, 16);
            this.grpFacilitiesSeparator.Name = "grpFacilitiesSeparator";
            this.grpFacilitiesSeparator.Size = new System.Drawing.Size(4, 167);
            this.grpFacilitiesSeparator.TabIndex = 7;
            this.grpFacilitiesSeparator.TabStop = false;
            // 
            // subcmdControlAndComms
            // 
            this.subcmdControlAndComms.Caption = "Control and comms";
            this.subcmdControlAndComms.Location = new System.Drawing.Point(176, 68);
            this.subcmdControlAndComms.Name = "subcmdControlAndComms";
            this.subcmdControlAndComms.Size = new System.Drawing.Size(124, 20);
            this.subcmdControlAndComms.TabIndex = 10;
            this.subcmdControlAndComms.TabStop = false;
            this.subcmdControlAndComms.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.subcmdControlAndComms.Click += new EventHandler(this.subcmdControlAndComms_Click);
            // 
            // subcmdWaterInjection
            // 
            this.subcmdWaterInjection.Caption = "Water injection";
            this.subcmdWaterInjection.Location = new System.Drawing.Point(176, 20);
            this.subcmdWaterInjection.Name = "subcmdWaterInjection";
            this.subcmdWaterInjection.Size = new System.Drawing.Size(124, 20);
            this.subcmdWaterInjection.TabIndex = 8;
            this.subcmdWaterInjection.TabStop = false;
            this.subcmdWaterInjection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.subcmdWaterInjection.Click += new EventHandler(this.subcmdWaterInjection_Click);
            // 
            // subcmdGasCompression
            // 
            this.subcmdGasCompression.Caption = "Gas compression";
            this.subcmdGasCompression.Location = new System.Drawing.Point(8, 164);
            this.subcmdGasCompression.Name = "subcmdGasCompression";
            this.subcmdGasCompression.Size = new System.Drawing.Size(124, 20);
            this.subcmdGasCompression.TabIndex = 6;
            this.subcmdGasCompression.TabStop = false;
            this.subcmdGasCompression.Click += new EventHandler(this.subcmdGasCompression_Click);
            // 
            // subcmdLiquidStorage
            // 
            this.subcmdLiquidStorage.Caption = "Product storage";
            this.subcmdLiquidStorage.Location = new System.Drawing.Point(8, 116);
            this.subcmdLiquidStorage.Name = "subcmdLiquidStorage";
            this.subcmdLiquidStorage.Size = new System.Drawing.Size(124, 20);
            this.subcmdLiquidStorage.TabIndex = 4;
            this.subcmdLiquidStorage.TabStop = false;
            this.subcmdLiquidStorage.Click += new EventHandler(this.subcmdLiquidStorage_Click);
            // 
            // subcmdOilProcessing
            // 
            this.subcmdOilProcessing.Caption = "Oil processing";
            this.subcmdOilProcessing.Location = new System.Drawing.Point(8, 44);
            this.subcmdOilProcessing.Name = "subcmdOilProcessing";
            this.subcmdOilProcessing.Size = new System.Drawing.Size(124, 20);
            this.subcmdOilProcessing.TabIndex = 1;
            this.subcmdOilProcessing.TabStop = false;
            this.subcmdOilProcessing.Click += new EventHandler(this.subcmdOilProcessing_Click);
            // 
            // tpgMain
            // 
            this.tpgMain.Controls.Add(this.tpgPrimary);
            this.tpgMain.Controls.Add(this.tpgDesignSpecs);
            this.tpgMain.Controls.Add(this.tpgPrefabrication);
            this.tpgMain.Controls.Add(this.tpgWinterisation);
            this.tpgMain.Location = new System.Drawing.Point(4, 197);
            this.tpgMain.Name = "tpgMain";
            this.tpgMain.SelectedIndex = 0;
            this.tpgMain.Size = new System.Drawing.Size(312, 320);
            this.tpgMain.TabIndex = 0;
            // 
            // tpgPrimary
            // 
            this.tpgPrimary.Controls.Add(this.grpCapacities);
            this.tpgPrimary.Controls.Add(this.grpFunctions);
            this.tpgPrimary.Controls.Add(this.grpLocation);
            this.tpgPrimary.Location = new System.Drawing.Point(4, 22);
            this.tpgPrimary.Name = "tpgPrimary";
            this.tpgPrimary.Size = new System.Drawing.Size(304, 294);
            this.tpgPrimary.TabIndex = 1;
            this.tpgPrimary.Text = "Primary";
            // 
            // grpCapacities
            // 
            this.grpCapacities.Controls.Add(this.subcmdFluidCapacities);
            this.grpCapacities.Controls.Add(this.qvaltxtGasLift);
            this.grpCapacities.Controls.Add(this.qvaltxtGasInjection);
            this.grpCapacities.Controls.Add(this.qvaltxtExportFlaredGas);
            this.grpCapacities.Controls.Add(this.qvaltxtWaterInjection);
            this.grpCapacities.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpCapacities.Location = new System.Drawing.Point(4, 148);
            this.grpCapacities.Name = "grpCapacities";
            this.grpCapacities.Size = new System.Drawing.Size(296, 144);
            this.grpCapacities.TabIndex = 3;
            this.grpCapacities.TabStop = false;
            this.grpCapacities.Text = "Capacities";
            this.grpCapacities.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // subcmdFluidCapacities
            // 
            this.subcmdFluidCapacities.Caption = "Fluid capacities";
            this.subcmdFluidCapacities.Location = new System.Drawing.Point(8, 20);
            this.subcmdFluidCapacities.Name = "subcmdFluidCapacities";
            this.subcmdFluidCapacities.Size = new System.Drawing.Size(224, 20);
            this.subcmdFluidCapacities.TabIndex = 11;
            this.subcmdFluidCapacities.TabStop = false;
            this.subcmdFluidCapacities.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.subcmdFluidCapacities.Click += new EventHandler(this.subcmdFluidCapacities_Click);
            // 
            // qvaltxtGasLift
            // 
            this.qvaltxtGasLift.Caption = "Gas lift";
            this.qvaltxtGasLift.Location = new System.Drawing.Point(8, 116);
            this.qvaltxtGasLift.Margin1 = 140;
            this.qvaltxtGasLift.Margin2 = 205;
            this.qvaltxtGasLift.Name = "qvaltxtGasLift";
            this.qvaltxtGasLift.QValue = null;
            this.qvaltxtGasLift.Size = new System.Drawing.Size(280, 24);
            this.qvaltxtGasLift.TabIndex = 10;
            // 
            // qvaltxtGasInjection
            // 
            this.qvaltxtGasInjection.Caption = "Gas injection";
            this.qvaltxtGasInjection.Location = new System.Drawing.Point(8, 92);
            this.qvaltxtGasInjection.Margin1 = 140;
            this.qvaltxtGasInjection.Margin2 = 205;
            this.qvaltxtGasInjection.Name = "qvaltxtGasInjection";
            this.qvaltxtGasInjection.QValue = null;
            this.qvaltxtGasInjection.Size = new System.Drawing.Size(280, 24);
            this.qvaltxtGasInjection.TabIndex = 9;
            // 
            // qvaltxtExportFlaredGas
            // 
            this.qvaltxtExportFlaredGas.Caption = "Export / flared gas";
            this.qvaltxtExportFlaredGas.Location = new System.Drawing.Point(8, 68);
            this.qvaltxtExportFlaredGas.Margin1 = 140;
            this.qvaltxtExportFlaredGas.Margin2 = 205;
            this.qvaltxtExportFlaredGas.Name = "qvaltxtExportFlaredGas";
            this.qvaltxtExportFlaredGas.QValue = null;
            this.qvaltxtExportFlaredGas.Size = new System.Drawing.Size(280, 24);
            this.qvaltxtExportFlaredGas.TabIndex = 8;
            // 
            // qvaltxtWaterInjection
            // 
            this.qvaltxtWaterInjection.Caption = "Water injection";
            this.qvaltxtWaterInjection.Location = new System.Drawing.Point(8, 44);
            this.qvaltxtWaterInjection.Margin1 = 140;
            this.qvaltxtWaterInjection.Margin2 = 205;
            this.qvaltxtWaterInjection.Name = "qvaltxtWaterInjection";
            this.qvaltxtWaterInjection.QValue = null;
            this.qvaltxtWaterInjection.Size = new System.Drawing.Size(280, 24);
            this.qvaltxtWaterInjection.TabIndex = 7;
            // 
            // grpFunctions
            // 
            this.grpFunctions.Controls.Add(this.qvalchkFunctionCompression);
            this.grpFunctions.Controls.Add(this.qvalchkFunctionProduction);
            this.grpFunctions.Controls.Add(this.qvalchkFunctionManifold);
            this.grpFunctions.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpFunctions.Location = new System.Drawing.Point(4, 80);
            this.grpFunctions.Name = "grpFunctions";
            this.grpFunctions.Size = new System.Drawing.Size(296, 68);
            this.grpFunctions.TabIndex = 2;
            this.grpFunctions.TabStop = false;
            this.grpFunctions.Text = "Functions";
            this.grpFunctions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // qvalchkFunctionCompression
            // 
            this.qvalchkFunctionCompression.Caption = "Compression";
            this.qvalchkFunctionCompression.Location = new System.Drawing.Point(152, 20);
            this.qvalchkFunctionCompression.Name = "qvalchkFunctionCompression";
            this.qvalchkFunctionCompression.QValue = null;
            this.qvalchkFunctionCompression.Size = new System.Drawing.Size(136, 20);
            this.qvalchkFunctionCompression.TabIndex = 10;
            this.qvalchkFunctionCompression.ValueChanged += new ValueChangedEventHandler(this.ProductionFacilityFunction_ValueChanged);
            // 
            // qvalchkFunctionProduction
            // 
            this.qvalchkFunctionProduction.Caption = "Production";
            this.qvalchkFunctionProduction.Location = new System.Drawing.Point(8, 44);
            this.qvalchkFunctionProduction.Name = "qvalchkFunctionProduction";
            this.qvalchkFunctionProduction.QValue = null;
            this.qvalchkFunctionProduction.Size = new System.Drawing.Size(136, 20);
            this.qvalchkFunctionProduction.TabIndex = 9;
            this.qvalchkFunctionProduction.ValueChanged += new ValueChangedEventHandler(this.ProductionFacilityFunction_ValueChanged);
            // 
            // qvalchkFunctionManifold
            // 
            this.qvalchkFunctionManifold.Caption = "Manifolding";
            this.qvalchkFunctionManifold.Location = new System.Drawing.Point(8, 20);
            this.qvalchkFunctionManifold.Name = "qvalchkFunctionManifold";
            this.qvalchkFunctionManifold.QValue = null;
            this.qvalchkFunctionManifold.Size = new System.Drawing.Size(136, 20);
            this.qvalchkFunctionManifold.TabIndex = 8;
            this.qvalchkFunctionManifold.ValueChanged += new ValueChangedEventHandler(this.ProductionFacilityFunction_ValueChanged);
            // 
            // grpLocation
            // 
            this.grpLocation.Controls.Add(this.qvaltxtElevation);
            this.grpLocation.Controls.Add(this.qvalcboTerrain);
            this.grpLocation.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpLocation.Location = new System.Drawing.Point(4, 4);
            this.grpLocation.Name = "grpLocation";
            this.grpLocation.Size = new System.Drawing.Size(296, 72);
            this.grpLocation.TabIndex = 1;
            this.grpLocation.TabStop = false;
            this.grpLocation.Text = "Location";
            this.grpLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // qvaltxtElevation
            // 
            this.qvaltxtElevation.Caption = "Elevation";
            this.qvaltxtElevation.Location = new System.Drawing.Point(8, 44);
            this.qvaltxtElevation.Margin1 = 140;
            this.qvaltxtElevation.Margin2 = 215;
            this.qvaltxtElevation.Name = "qvaltxtElevation";
            this.qvaltxtElevation.QValue = null;
            this.qvaltxtElevation.Size = new System.Drawing.Size(280, 24);
            this.qvaltxtElevation.TabIndex = 2;
            // 
            // qvalcboTerrain
            // 
            this.qvalcboTerrain.Caption = "Terrain";
            this.qvalcboTerrain.Location = new System.Drawing.Point(8, 20);
            this.qvalcboTerrain.Margin1 = 140;
            this.qvalcboTerrain.Margin2 = 280;
            this.qvalcboTerrain.Name = "qvalcboTerrain";
            this.qvalcboTerrain.QValue = null;
            this.qvalcboTerrain.Size = new System.Drawing.Size(280, 24);
            this.qvalcboTerrain.TabIndex = 1;
            this.qvalcboTerrain.UseEnumeration = false;
            // 
            // tpgDesignSpecs
            // 
            this.tpgDesignSpecs.Controls.Add(this.grpProductLoading);
            this.tpgDesignSpecs.Controls.Add(this.grpProcessSpec);
            this.tpgDesignSpecs.Location = new System.Drawing.Point(4, 22);
            this.tpgDesignSpecs.Name = "tpgDesignSpecs";
            this.tpgDesignSpecs.Size = new System.Drawing.Size(304, 294);
            this.tpgDesignSpecs.TabIndex = 2;
            this.tpgDesignSpecs.Text = "Design / export";
            this.tpgDesignSpecs.Visible = false;
            // 
            // grpProductLoading
            // 
            this.grpProductLoading.Controls.Add(this.qvalcboProductLoadingOil);
            this.grpProductLoading.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpProductLoading.Location = new System.Drawing.Point(5, 118);
            this.grpProductLoading.Name = "grpProductLoading";
            this.grpProductLoading.Size = new System.Drawing.Size(296, 56);
            this.grpProductLoading.TabIndex = 1;
            this.grpProductLoading.TabStop = false;
            this.grpProductLoading.Text = "Product loading";
            this.grpProductLoading.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // qvalcboProductLoadingOil
            // 
            this.qvalcboProductLoadingOil.Caption = "Oil";
            this.qvalcboProductLoadingOil.Location = new System.Drawing.Point(8, 20);
            this.qvalcboProductLoadingOil.Margin2 = 270;
            this.qvalcboProductLoadingOil.Name = "qvalcboProductLoadingOil";
            this.qvalcboProductLoadingOil.Size = new System.Drawing.Size(280, 24);
            this.qvalcboProductLoadingOil.TabIndex = 0;
            this.qvalcboProductLoadingOil.UseEnumeration = false;
            // 
            // grpProcessSpec
            // 
            this.grpProcessSpec.Controls.Add(this.qvaltxtReservoirPressure);
            this.grpProcessSpec.Controls.Add(this.qvaltxtMaxAmbientTemp);
            this.grpProcessSpec.Controls.Add(this.qvalchkAcidGas);
            this.grpProcessSpec.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpProcessSpec.Location = new System.Drawing.Point(4, 8);
            this.grpProcessSpec.Name = "grpProcessSpec";
            this.grpProcessSpec.Size = new System.Drawing.Size(296, 104);
            this.grpProcessSpec.TabIndex = 0;
            this.grpProcessSpec.TabStop = false;
            this.grpProcessSpec.Text = "Design conditions";
            this.grpProcessSpec.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // qvaltxtReservoirPressure
            // 
            this.qvaltxtReservoirPressure.Caption = "Reservoir pressure";
            this.qvaltxtReservoirPressure.Location = new System.Drawing.Point(8, 20);
            this.qvaltxtReservoirPressure.Margin1 = 150;
            this.qvaltxtReservoirPressure.Margin2 = 225;
            this.qvaltxtReservoirPressure.Name = "qvaltxtReservoirPressure";
            this.qvaltxtReservoirPressure.QValue = null;
            this.qvaltxtReservoirPressure.Size = new System.Drawing.Size(280, 24);
            this.qvaltxtReservoirPressure.TabIndex = 0;
            // 
            // qvaltxtMaxAmbientTemp
            // 
            this.qvaltxtMaxAmbientTemp.Caption = "Max ambient air temperature";
            this.qvaltxtMaxAmbientTemp.Location = new System.Drawing.Point(8, 72);
            this.qvaltxtMaxAmbientTemp.Margin1 = 150;
            this.qvaltxtMaxAmbientTemp.Margin2 = 225;
            this.qvaltxtMaxAmbientTemp.Name = "qvaltxtMaxAmbientTemp";
            this.qvaltxtMaxAmbientTemp.QValue = null;
            this.qvaltxtMaxAmbientTemp.Size = new System.Drawing.Size(280, 24);
            this.qvaltxtMaxAmbientTemp.TabIndex = 2;
            // 
            // qvalchkAcidGas
            // 
            this.qvalchkAcidGas.Caption = "Acid gas";
            this.qvalchkAcidGas.Location = new System.Drawing.Point(8, 48);
            this.qvalchkAcidGas.Name = "qvalchkAcidGas";
            this.qvalchkAcidGas.QValue = null;
            this.qvalchkAcidGas.Size = new System.Drawing.Size(184, 20);
            this.qvalchkAcidGas.TabIndex = 1;
            // 
            // tpgPrefabrication
            // 
            this.tpgPrefabrication.Controls.Add(this.Prefabrication);
            this.tpgPrefabrication.Location = new System.Drawing.Point(4, 22);
            this.tpgPrefabrication.Name = "tpgPrefabrication";
            this.tpgPrefabrication.Size = new System.Drawing.Size(304, 294);
            this.tpgPrefabrication.TabIndex = 3;
            this.tpgPrefabrication.Text = "Prefabrication";
            this.tpgPrefabrication.Visible = false;
            // 
            // Prefabrication
            // 
            this.Prefabrication.Component = null;
            this.Prefabrication.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Prefabrication.Location = new System.Drawing.Point(0, 0);
            this.Prefabrication.Name = "Prefabrication";
            this.Prefabrication.Size = new System.Drawing.Size(304, 294);
            this.Prefabrication.TabIndex = 0;
            // 
            // tpgWinterisation
            // 
            this.tpgWinterisation.Controls.Add(this.grpWinterisation);
            this.tpgWinterisation.Location = new System.Drawing.Point(4, 22);
            this.tpgWinterisation.Name = "tpgWinterisation";
            this.tpgWinterisation.Size = new System.Drawing.Size(304, 294);
            this.tpgWinterisation.TabIndex = 4;
            this.tpgWinterisation.Text = "Winterisation";
            this.tpgWinterisation.Visible = false;
            // 
            // grpWinterisation
            // 
            this.grpWinterisation.Controls.Add(this.qvalchkWinterFacilities);
            this.grpWinterisation.Controls.Add(this.qvalchkIncreasedFoundation);
            this.grpWinterisation.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpWinterisation.Location = new System.Drawing.Point(4, 8);
            this.grpWinterisation.Name = "grpWinterisation";
            this.grpWinterisation.Size = new System.Drawing.Size(292, 124);
            this.grpWinterisation.TabIndex = 0;
            this.grpWinterisation.TabStop = false;
            this.grpWinterisation.Text = "Winterisation";
            this.grpWinterisation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // qvalchkWinterFacilities
            // 
            this.qvalchkWinterFacilities.Caption = "Winterisation of facilities (ie prefabrication modules) including HVAC, insulation of piping systems and increased heating medium.";
            this.qvalchkWinterFacilities.Location = new System.Drawing.Point(20, 64);
            this.qvalchkWinterFacilities.Name = "qvalchkWinterFacilities";
            this.qvalchkWinterFacilities.QValue = null;
            this.qvalchkWinterFacilities.Size = new System.Drawing.Size(256, 52);
            this.qvalchkWinterFacilities.TabIndex = 10;
            // 
            // qvalchkIncreasedFoundation
            // 
            this.qvalchkIncreasedFoundation.Caption = "Increased depth of gravel base";
            this.qvalchkIncreasedFoundation.Location = new System.Drawing.Point(20, 28);
            this.qvalchkIncreasedFoundation.Name = "qvalchkIncreasedFoundation";
            this.qvalchkIncreasedFoundation.QValue = null;
            this.qvalchkIncreasedFoundation.Size = new System.Drawing.Size(256, 32);
            this.qvalchkIncreasedFoundation.TabIndex = 9;
            // 
            // QInputSheetProductionFacilities
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.Name = "QInputSheetProductionFacilities";
            this.Size = new System.Drawing.Size(320, 542);
            this.qvalcntMain.ResumeLayout(false);
            this.grpFacilities.ResumeLayout(false);
            this.tpgMain.ResumeLayout(false);
            this.tpgPrimary.ResumeLayout(false);
            this.grpCapacities.ResumeLayout(false);
            this.grpFunctions.ResumeLayout(false);
            this.grpLocation.ResumeLayout(false);
            this.tpgDesignSpecs.ResumeLayout(false);
            this.grpProductLoading.ResumeLayout(false);
            this.grpProcessSpec.ResumeLayout(false);
            this.tpgPrefabrication.ResumeLayout(false);
            this.tpgWinterisation.ResumeLayout(false);
            this.grpWinterisation.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Event handlers

        /// <summary>
        /// Shows the Manifolding form as a modal dialog.
        /// </summary>
        private void subcmdManifolding_Click(object sender, EventArgs e)
        {
            // ShowSubComponentForm receives a getter that returns the typed sub-component (a
            // failed cast gives null), a factory that builds the dialog from that sub-component
            // and the facility, and the text reporting the part as unavailable.
            ShowSubComponentForm(delegate { return _ProductionFacility.GetSubComponent(ProductionFacility.
                ProductionFacilitySubComponent.Manifolding) as Manifolding; },
                delegate(Manifolding subComponent)
                {  return new frmProductionFacilitiesManifolding(subComponent, _ProductionFacility); },
                "No manifolding exists for this production facility. " +
                "Manifolding is unavailable.");
        }
        
        /// <summary>
        /// Brings up the user interface for the oil processing component
        /// </summary>
        private void subcmdOilProcessing_Click(object sender, EventArgs e)
        {
            // Applies the sheet's pending values first and stops here if validation fails, so no
            // dialog opens over values that did not validate.
            if(!ApplyWithValidation()) return;
            DomainManager DM = DomainManager.Instance();
            // Keeps a reference to the facility typed as the base component, for the message
            // refresh after OK.
            QFieldDevComponent KeptComponentReference = _ProductionFacility;
            OilProcessing OProcess = _ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.
                                                                         OilProcessing) as OilProcessing;
            // A missing oil processing sub-component, or one of another type, gives null and leads
            // to the message box below.
            if (OProcess != null)
            {
                OilProcessingUI OProcessUI;
                try
                {
                    // A wait cursor is shown while the UI object is built. The finally block
                    // restores the normal cursor even if the constructor throws.
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    OProcessUI = new OilProcessingUI(OProcess.ConceptSelector, OProcess);
                }
                finally
                {
                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                }
                // The snapshot is taken before the dialog opens, so a cancel can restore the state
                // the sub-component had at this point.
                DM.CloneComponent(OProcess);
                // The dialog is shown modally with the parent form as owner, and only OK keeps the
                // edits.
                if (OProcessUI.Display(ParentForm) == DialogResult.OK)
                {
                    // On OK the snapshot is discarded and the facility's messages are refreshed.
                    DM.ResetLastClone();
                    frmSchematic.RefreshMessages(KeptComponentReference);
                }
                else
                {
                    // UndoChanges returns the restored object, which replaces the local reference.
                    // The restored object is then recalculated and its changes applied, so the
                    // cancelled edits do not remain.
                    OProcess = (OilProcessing) DM.UndoChanges(OProcess, _ProductionFacility.SubProject, _ProductionFacility);
                    OProcess.CalculateMeOnly();
                    OProcess.ApplyChanges();
                }
                // Runs after both OK and cancel, so the cost display is updated after any visit to
                // the dialog.
                RaiseUpdateCostEvent();
            }
            else
            {
                // Shown when no oil processing sub-component is found.
                System.Windows.Forms.MessageBox.Show("No liquid production exists for this production facility.  " +
                                                     "Oil processing is unavailable.", "Oil processing",
                                                     MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Brings up the user interface for the product liquid storage component
        /// </summary>
        private void subcmdLiquidStorage_Click(object sender, EventArgs e)
        {
            ShowSubComponentForm(delegate
                                  {
                                      ProductStorage subComponent = _ProductionFacility.GetSubComponent(ProductionFacility.
                                          ProductionFacilitySubComponent.ProductStorage) as ProductStorage;
                                      // Treats a storage sub-component with none of its six
                                      // product flags set the same as a missing one. Example: a
                                      // storage with only WaterPresent true is still returned.
                                      if (subComponent == null || (!subComponent.OilPresent
                                          && !subComponent.NGLPresent
                                          && !subComponent.LPGPresent
                                          && !subComponent.GasolinePresent
                                          && !subComponent.WaterPresent
                                          && !subComponent.OilAndWaterPresent))
                                      {
                                          // Returning null here leaves the factory below without a
                                          // sub-component to build from.
                                          return null;
                                      }
                                      return subComponent;
                                  },
                                  delegate(ProductStorage subComponent)
                                      {
                                          // The dialog gets the storage sub-component and the
                                          // owning facility.
                                          return new OnshoreProductStorage.frmProductStorage(subComponent, _ProductionFacility); 
                                      },
                                  "No liquid production exists for this production facility. " +
                                  "Product storage is unavailable.");
        }
        
        /// <summary>
        /// Brings up the user interface for the product export and loading component
        /// </summary>
        private void subcmdProductExport_Click(object sender, EventArgs e)
        {
            ShowSubComponentForm(
                delegate
                {
                    ProductExport subComponent = _ProductionFacility.GetSubComponent(ProductionFacility.
                        ProductionFacilitySubComponent.
                        ProductExport) as ProductExport;
                    // Applies the same six-flag rule as product storage, so an export with no
                    // product present counts as absent.
                    if (subComponent == null ||
                        (!subComponent.OilPresent
                         && !subComponent.NGLPresent
                         && !subComponent.LPGPresent
                         && !subComponent.GasolinePresent
                         && !subComponent.WaterPresent
                         && !subComponent.OilAndWaterPresent))
                        return null;
                    // Reached only when the export exists and at least one product flag is set.
                    return subComponent;
                },
                delegate(ProductExport subComponent) { return new OnshoreProductExport.frmProductExport(subComponent, _ProductionFacility); },
                "No liquid production exists for this production facility. Product export is unavailable."
                );
        }

        /// <summary>
        /// Brings up the user interface for the gas processing detail component
        /// </summary>
        private void subcmdGasProcessing_Click(object sender, EventArgs e)
        {
            // The getter returns null when the gas processing sub-component is missing or of
            // another type.
            ShowSubComponentForm(delegate { return _ProductionFacility.GetSubComponent(ProductionFacility.
                ProductionFacilitySubComponent.GasProcessing) as GasProcessing; },
                delegate(GasProcessing subComponent) { return new frmProductionFacilitiesGasProcessing(subComponent, _ProductionFacility); },
                "No production exists for this production facility. " +
                "Gas processing is unavailable.");
        }

        /// <summary>
        /// Brings up the user interface for the gas compression component
        /// </summary>
        private void subcmdGasCompression_Click(object sender, EventArgs e)
        {
            // Unlike the other sub-component dialogs, the gas compression dialog also receives the
            // project.
            ShowSubComponentForm(delegate { return _ProductionFacility.GetSubComponent(ProductionFacility.
                ProductionFacilitySubComponent.GasCompression) as GasCompression; },
                delegate(GasCompression subComponent)
                {
                    // _project is read here at click time, after the constructor has assigned it.
                    return new frmProductionFacilitiesGasCompression(subComponent, _ProductionFacility, _project);
                },
                "Gas compression has not been selected for this production facility. " +
                "Gas compression is unavailable.");
        }

        /// <summary>
        /// Brings up the user interface for the water injection sub-component.
        /// </summary>
        private void subcmdWaterInjection_Click(object sender, EventArgs e)
        {
            // Fetches the water injection sub-component through the same GetSubComponent and
            // typed-cast pattern as the handlers above.
            ShowSubComponentForm(
                delegate { return _ProductionFacility.GetSubComponent(
                    ProductionFacility.ProductionFacilitySubComponent.
                    WaterInjection) as ProductionFacilityWaterInjection; },
                delegate(ProductionFacilityWaterInjection subComponent)
                        { return new frmProductionFacilitiesWaterInjection(subComponent, _ProductionFacility); },
                "No water injection exists for this production facility. " +
                "Water injection is unavailable.");
        }

        /// <summary>
        /// Brings up the user interface for the production water sub-component.
        /// </summary>
        private void subcmdProducedWater_Click(object sender, EventArgs e)
        {
            // A null result from the cast means no produced water part of the expected type
            // exists.
            ShowSubComponentForm(
                delegate { return _ProductionFacility.GetSubComponent(
                    ProductionFacility.ProductionFacilitySubComponent.
                    ProducedWater) as ProductionFacilityProducedWater; },
                delegate(ProductionFacilityProducedWater subComponent)
                        { return new frmProductionFacilitiesProducedWater(subComponent, _ProductionFacility); },
                "No produced water treatment exists for this production facility. " +
                "Produced water is unavailable.");
        }

        /// <summary>
        /// Brings up the user interface for the control and comms sub-component.
        /// </summary>
        private void subcmdControlAndComms_Click(object sender, EventArgs e)
        {
            // The control and comms dialog is built from the sub-component and the owning
            // facility.
            ShowSubComponentForm(
                delegate { return _ProductionFacility.GetSubComponent(
                    ProductionFacility.ProductionFacilitySubComponent.
                    ControlComms) as ProductionFacilityControlAndCommunications; },
                delegate(ProductionFacilityControlAndCommunications subComponent)
                        { return new frmProductionFacilityControlAndComms(subComponent, _ProductionFacility); },
                "No control and communications exists for this production facility. " +
                "Control and communications is unavailable.");
        }

        /// <summary>
        /// Brings up the user interface for the process utilities sub-component.
        /// </summary>
        private void subcmdUtilities_Click(object sender, EventArgs e)
        {
            // Fetches the utilities sub-component by its enum key; a failed cast gives null.
            ShowSubComponentForm(
                delegate { return _ProductionFacility.GetSubComponent(
                    ProductionFacility.ProductionFacilitySubComponent.
                    Utilities) as ProductionFacilityUtilities; },
                delegate(ProductionFacilityUtilities subComponent)
                        { return new frmProductionFacilitiesUtilities(subComponent, _ProductionFacility); },
                "No utilities exists for this production facility. " +
                "Utilities are unavailable.");
        }

        /// <summary>
        /// Brings up the user interface for the power sub-component.
        /// </summary>
        private void subcmdPowerGeneration_Click(object sender, EventArgs e)
        {
            // Power generation is read through a facility property rather than through
            // GetSubComponent with an enum key.
            ShowSubComponentForm(
                delegate { return _ProductionFacility.PowerGeneration; },
                delegate(ProductionFacilityPowerGeneration subComponent)
                        { return new frmProductionFacilitiesPowerGeneration(subComponent, _ProductionFacility); },
                "No power generation exists for this production facility. " +
                "Power generation is unavailable.");
        }

        /// <summary>
        /// Brings up the user interface for the civils sub-component.
        /// </summary>
        private void subcmdCivils_Click(object sender, EventArgs e)
        {
            // The civils part is looked up under the CivilsArea key.
            ShowSubComponentForm(
                delegate { return _ProductionFacility.GetSubComponent(
                    ProductionFacility.ProductionFacilitySubComponent.
                    CivilsArea) as ProductionFacilityCivils; },
                delegate(ProductionFacilityCivils subComponent)
                        { return new frmProductionFacilitiesCivils(subComponent, _ProductionFacility); },
                "No civils exist for this production facility. " +
                "Civils area is unavailable.");
        }

        /// <summary>
        /// Brings up the fluid capacities dialog.
        /// </summary>
        private void subcmdFluidCapacities_Click(object sender, EventArgs e)
        {
            // The first delegate builds the fluid capacities dialog from the facility, the
            // DomainManager singleton and the project.
            ShowComponentExtraInputForm(
                delegate
                { return new frmProductionFacilitiesFluidCapacities(_ProductionFacility, DomainManager.Instance(), _project); },
                delegate
                {
                    // The second delegate recalculates the facility alone, binds the gas export
                    // box again, refreshes the oil loading combo and raises a cost update, in that
                    // order.
                    _ProductionFacility.CalculateMeOnly();
                    SetGasExportCapacityQValueTextBox();
                    qvalcboProductLoadingOil.RefreshValue();
                    RaiseUpdateCostEvent();
                });
        }

        /// <summary>
        /// Brings up the user interface for the custom equipment.
        /// </summary>
        private void subcmdCustomEquipment_Click(object sender, EventArgs e)
        {
            // Uses lambdas with an explicit type argument; the flow is the same as the
            // delegate-based handlers above.
            ShowSubComponentForm<CustomEquipmentContainer>(
                () => _ProductionFacility.GetSubComponent(ProductionFacility.ProductionFacilitySubComponent.CustomEquipmentContainer) as CustomEquipmentContainer,
                subComponent => new frmCustomEquipmentManager(subComponent, _ProductionFacility), 
                "Custom equipment does not exist in this facility.");
        }
        
        /// <summary>
        /// Forwards value modifications of the prefabrication input.
        /// </summary>
        private void Prefabrication_ValueModified(object sender, EventArgs e)
        {
            // Re-raises the event as a modification of this sheet.
            OnValueModified();
        }

        /// <summary>
        /// Forwards lock status changes of the prefabrication input.
        /// </summary>
        private void Prefabrication_LockStatusChanged(object sender, EventArgs e)
        {
            // Uses a cast that yields null, so a sender that is not a QValueControl is ignored
            // instead of throwing.
            QValueControl Control = sender as QValueControl;
            if(Control!=null)
                OnLockStatusChanged(Control);
        }

        /// <summary>
        /// Event handler for production facility function checkboxes.
        /// </summary>
        private void ProductionFacilityFunction_ValueChanged(object sender, EventArgs e)
        {
            // A direct cast, safe here only because InitializeComponent wires this handler to the
            // three function checkboxes alone.
            QValueCheckBox checkBox = (QValueCheckBox) sender;
            // The at-least-one rule runs first, so the button states computed next reflect any
            // forced value.
            CheckForNoFunctionsSelected(checkBox);
            SetAvailableFunctions();
        }

        /// <summary>
        /// Post apply operations.
        /// </summary>
        protected override void PostApply()
        {
            // Clears the prefabrication control's modified state and then reloads its values after
            // an apply.
            Prefabrication.ResetModified();
            Prefabrication.RefreshValues();
        }
        #endregion
        #region Public Properties
        /// <summary>
        /// Gets or sets the associated ProductionFacility reference.
        /// </summary>
        /// <value>The production facility being referenced by this component.</value>
        public ProductionFacility ProductionFacility
        {
            // Returns the stored facility, which is null until the setter has run.
            get { return _ProductionFacility; }
            set
            {
                // The same object is kept twice. The second assignment compiles because
                // ProductionFacility converts to IQTechnicalEngine, and the engine reference is
                // used for property lookups.
                _ProductionFacility = value;
                _ProductionFacilityTE = value;

                // A null value skips binding, so the controls keep whatever QValues they were last
                // bound to.
                if (value != null)
                    InitializeQValueControls();
            }
        }
        #endregion
        #region Private Fields
        /// <summary>
        /// The ProductionFacility domain object.
        /// </summary>
        private ProductionFacility _ProductionFacility;

        /// <summary>
        /// The ProductionFacility as IQTechnicalEngine.
        /// </summary>
        private IQTechnicalEngine _ProductionFacilityTE;

        /// <summary>
        /// Set only by the two-argument constructor, so it stays null when the parameterless
        /// constructor is used.
        /// </summary>
        private QFieldDevProject _project;

        /// <summary>
        /// Holds every sub-component button. The separator splits them into two columns at x 8 and
        /// x 176.
        /// </summary>
        private GroupBox grpFacilities;
        private SubComponentButton subcmdCivils;
        private SubComponentButton subcmdPowerGeneration;
        private SubComponentButton subcmdUtilities;
        private SubComponentButton subcmdProducedWater;
        private SubComponentButton subcmdGasProcessing;
        private SubComponentButton subcmdProductExport;
        private GroupBox grpFacilitiesSeparator;
        private SubComponentButton subcmdControlAndComms;
        private SubComponentButton subcmdWaterInjection;
        private SubComponentButton subcmdGasCompression;
        private SubComponentButton subcmdLiquidStorage;
        private SubComponentButton subcmdOilProcessing;
        private TabControl tpgMain;
        private TabPage tpgPrimary;
        private GroupBox grpCapacities;
        /// <summary>
        /// Opens the fluid capacities dialog, whose follow-up delegate binds the gas export box
        /// again.
        /// </summary>
        private SubComponentButton subcmdFluidCapacities;
        private QValueTextBox qvaltxtGasLift;
        private QValueTextBox qvaltxtGasInjection;
        /// <summary>
        /// Bound through SetGasExportCapacityQValueTextBox rather than directly in
        /// InitializeQValueControls.
        /// </summary>
        private QValueTextBox qvaltxtExportFlaredGas;
        private QValueTextBox qvaltxtWaterInjection;
        private GroupBox grpFunctions;
        /// <summary>
        /// The three function checkboxes all share ProductionFacilityFunction_ValueChanged, which
        /// enforces the at-least-one rule and sets the button states.
        /// </summary>
        private QValueCheckBox qvalchkFunctionCompression;
        private QValueCheckBox qvalchkFunctionProduction;
        private QValueCheckBox qvalchkFunctionManifold;
        private GroupBox grpLocation;
        private QValueTextBox qvaltxtElevation;
        private QValueComboBox qvalcboTerrain;
        private TabPage tpgDesignSpecs;
        private GroupBox grpProcessSpec;
        private QValueTextBox qvaltxtMaxAmbientTemp;
        private QValueCheckBox qvalchkAcidGas;
        private TabPage tpgPrefabrication;
        /// <summary>
        /// Receives the facility as its Component during binding. Its ValueModified and
        /// LockStatusChanged events are forwarded to the sheet.
        /// </summary>
        private PrefabricationInput Prefabrication;
        private TabPage tpgWinterisation;
        private GroupBox grpWinterisation;
        private QValueCheckBox qvalchkWinterFacilities;
        private QValueCheckBox qvalchkIncreasedFoundation;
        private SubComponentButton subcmdManifolding;
        private QValueTextBox qvaltxtReservoirPressure;
        private SubComponentButton subcmdCustomEquipment;
        private GroupBox grpProductLoading;
        /// <summary>
        /// Offers only the Road and Pipeline entries set up during binding, and is refreshed after
        /// the fluid capacities dialog.
        /// </summary>
        private QValueComboBox qvalcboProductLoadingOil;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        #endregion
    }
}
