/*
 * Edits one wellpad group component through a tabbed input sheet. Setting the WellpadGroup
 * property binds each value control to a named entry in the component's Properties collection, and
 * the production rows are bound for either liquid or gas according to MainProduct. The component's
 * ProtectedConfiguration flag is the shared state: closing the wellpad editor sets it, which locks
 * the five well counts and shows a restore button, and the restore handler clears it and
 * reapplies. Four facility buttons open sub-editors, then raise a cost update and refresh. Edits
 * and lock changes in the prefabrication control are forwarded to the base sheet.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Onshore;
using RalnoTo.Questor.Onshore.Presentation;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation.QValueControls;
using RalnoTo.Questor.Presentation.CustomControl;

namespace RalnoTo.Questor.Presentation.WellpadGroupUI
{
    /// <summary>
    /// Members used below but not declared here come from QValueInputSheetBase. These include
    /// qvalcntMain, Apply, the extra-functionality button and the form-showing helpers.
    /// </summary>
    internal class QInputSheetWellpadGroup : QValueInputSheetBase
    {
        /// <summary>
        /// Stays null after the parameterless constructor until the property setter runs.
        /// RefreshVisualAppearance and every button handler dereference it, so they need a group
        /// assigned first.
        /// </summary>
        RalnoTo.Questor.Domain.Component.WellpadGroup _WellpadGroup;
        RalnoTo.Questor.Domain.Component.IQTechnicalEngine _WellpadGroupTE;
        private FixedGroupBox grpFacilities;
        private FixedGroupBox grpFacilitiesSeparator;
        private SubComponentButton subcmdWellpads;
        private SubComponentButton subcmdFlowlines;
        private SubComponentButton subcmdControlAndCommunications;
        private SubComponentButton subcmdCivils;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tpgPrimary;
        private System.Windows.Forms.TabPage tpgPrefab;
        private System.Windows.Forms.TabPage tpgWinterisation;
        PrefabricationInput Prefabrication;
        private FixedGroupBox grpLocation;
        private QValueTextBox qvaltxtElevation;
        private QValueComboBox qvalcboTerrain;
        private FixedGroupBox grpWells;
        private Label lblWellCounts;
        private Label lblWellFlowrates;
        /// <summary>
        /// The designer caption "Production" only shows before binding, because
        /// InitializeQValueControls replaces it with "Oil production" or "Gas production".
        /// </summary>
        private FixedGroupBox grpProduction;
        private QValueTextBox qvaltxtWellCount_Natural;
        private Label lblProductionNatural;
        private QValueTextBox qvaltxtWellFlow_Natural;
        private QValueTextBox qvaltxtWellFlow_Pumped;
        private Label lblProductionPumped;
        private QValueTextBox qvaltxtWellCount_Pumped;
        private QValueTextBox qvaltxtWellFlow_GasLift;
        private QValueTextBox qvaltxtWellCount_GasLift;
        private Label lblProductionGasLift;
        private Label lblWaterInjection;
        private QValueTextBox qvaltxtWellFlow_GasInjection;
        private QValueTextBox qvaltxtWellCount_WaterInjection;
        private QValueTextBox qvaltxtWellFlow_WaterInjection;
        private Label lblGasInjection;
        private QValueTextBox qvaltxtWellCount_GasInjection;
        private Label lblGasLiftRate;
        private QValueTextBox qvaltxtGasLiftRate;
        private FixedGroupBox grpWinterisation;
        private QValueCheckBox qvalchkWinterisationFoundations;
        private QValueCheckBox qvalchkWinterisationFacilities;
        private FixedGroupBox gbDesignConditions;
        private QValueTextBox qvaltxtWellheadTemperature;

        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and Dispose has
        /// nothing to release through it.
        /// </summary>
        private Container components;

        /// <summary>
        /// Builds and wires the controls but binds nothing, because no component is given. The
        /// WellpadGroup property must be set before the sheet shows any values.
        /// </summary>
        public QInputSheetWellpadGroup()
        {
            InitializeComponent();
            InitPrefabEvents();
        }

        public QInputSheetWellpadGroup(QFieldDevComponent Component)
            : base(Component)
        {
            // The type check runs before InitializeComponent, so a wrong component throws before
            // any controls are built or event handlers attached.
            if (Component.ComponentType != ComponentType.ONSHOREWELL)
                throw new System.ArgumentException("Component is not a wellpad group.");

            InitializeComponent();
            InitPrefabEvents();
            // Assigning through the property rather than the field is what binds every control to
            // the component's properties.
            this.WellpadGroup = Component as RalnoTo.Questor.Domain.Component.WellpadGroup;
        }

        /// <summary>
        /// Must run after InitializeComponent, which creates Prefabrication. Each constructor calls
        /// it once, so each handler is attached once per sheet.
        /// </summary>
        private void InitPrefabEvents()
        {
            Prefabrication.ValueModified += new ValueModifiedEventHandler(Prefabrication_ValueModified);
            Prefabrication.LockStatusChanged += new LockStatusChangedEventHandler(Prefabrication_LockStatusChanged);
        }

        /// <summary>
        /// The components container is released only when disposing is true and it exists; the base
        /// class is always called last.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Binds controls by string key, so each name must match an entry in the engine's
        /// Properties. It runs on every non-null assignment to WellpadGroup, so reassigning a group
        /// rebinds every control and recomputes the production rows.
        /// </summary>
        void InitializeQValueControls()
        {
            QProperties Properties = _WellpadGroupTE.Properties;

            this.qvalcntMain.ComponentForSynchronisation = this._WellpadGroup;

            this.qvalcboTerrain.UseEnumeration = true;
            // The terrain list is filled before QValue is assigned, so the combo already holds its
            // items when the bound value arrives.
            this.qvalcboTerrain.Items = ListsUI.UITerrainsEn();
            this.qvalcboTerrain.QValue = Properties["Terrain"];
            this.qvaltxtElevation.QValue = Properties["Elevation"];

            // The natural well count is bound for both products. Only its flow key changes: a
            // liquid group binds WellFlow_LiquidProductionNatural to qvaltxtWellFlow_Natural,
            // while a gas group binds WellFlow_GasProductionNatural to the same box.
            this.qvaltxtWellCount_Natural.QValue = Properties["WellCount_ProductionNatural"];
            // MainProduct true means liquid (oil); false means gas. The gas branch clears the
            // pumped, gas-lift and gas-lift-rate controls by setting their QValue to null, so
            // those rows stay unbound for a gas group.
            if (this._WellpadGroup.Adapter.MainProduct)
            {
                // Liquid specific
                this.grpProduction.Text = "Oil production";
                this.qvaltxtWellFlow_Natural.QValue = Properties["WellFlow_LiquidProductionNatural"];
                this.qvaltxtWellCount_Pumped.QValue = Properties["WellCount_ProductionPumped"];
                this.qvaltxtWellFlow_Pumped.QValue = Properties["WellFlow_LiquidProductionPumped"];
                this.qvaltxtWellCount_GasLift.QValue = Properties["WellCount_ProductionGasLift"];
                this.qvaltxtWellFlow_GasLift.QValue = Properties["WellFlow_LiquidProductionGasLift"];
                this.qvaltxtGasLiftRate.QValue = Properties["GasLiftRate"];
            }
            else
            {
                // Gas specific
                this.grpProduction.Text = "Gas production";
                this.qvaltxtWellFlow_Natural.QValue = Properties["WellFlow_GasProductionNatural"];
                this.qvaltxtWellCount_Pumped.QValue = null;
                this.qvaltxtWellFlow_Pumped.QValue = null;
                this.qvaltxtWellCount_GasLift.QValue = null;
                this.qvaltxtWellFlow_GasLift.QValue = null;
                this.qvaltxtGasLiftRate.QValue = null;
            }
            // Wellhead temperature and both injection rows are bound the same way for liquid and
            // gas groups.
            this.qvaltxtWellheadTemperature.QValue = Properties["WellheadTemperature"];
            this.qvaltxtWellCount_WaterInjection.QValue = Properties["WellCount_WaterInjection"];
            this.qvaltxtWellCount_GasInjection.QValue = Properties["WellCount_GasInjection"];
            this.qvaltxtWellFlow_WaterInjection.QValue = Properties["WellFlow_WaterInjection"];
            this.qvaltxtWellFlow_GasInjection.QValue = Properties["WellFlow_GasInjection"];

            // Prefabrication gets the component itself rather than a single property, since it is
            // a composite control that binds its own values.
            this.Prefabrication.Component = this._WellpadGroup;

            // These two checkboxes fill the Winterisation tab.
            this.qvalchkWinterisationFoundations.QValue = Properties["Winterisation_Foundations"];
            this.qvalchkWinterisationFacilities.QValue = Properties["Winterisation_Facilities"];

            // Called last, so read-only flags and the restore button reflect the component state
            // after every control has been bound.
            RefreshVisualAppearance();
        }

        /// <summary>
        /// While the configuration is protected, the five well counts are read-only because the
        /// wellpad layout has been edited by hand; only the restore button on the
        /// extra-functionality slot can unlock them.
        /// </summary>
        void RefreshVisualAppearance()
        {
            // The flag is read once, so all five counts and the button agree. For example, after
            // the wellpad editor closes the flag is true: each count becomes read-only and the
            // restore caption is shown. After a restore it is false: the counts become editable
            // and the button gets an empty caption and false.
            bool ProtectedConfig = this._WellpadGroup.ProtectedConfiguration;

            this.qvaltxtWellCount_Natural.ReadOnly = ProtectedConfig;
            this.qvaltxtWellCount_Pumped.ReadOnly = ProtectedConfig;
            this.qvaltxtWellCount_GasLift.ReadOnly = ProtectedConfig;
            this.qvaltxtWellCount_WaterInjection.ReadOnly = ProtectedConfig;
            this.qvaltxtWellCount_GasInjection.ReadOnly = ProtectedConfig;

            if (ProtectedConfig)
            {
                DimensionExtraFunctionalityButton("Restore default wellpad configuration", true);
            }
            else
            {
                DimensionExtraFunctionalityButton(string.Empty, false);
            }
        }

        /// <summary>
        /// Runs after the base apply. The prefab control's modified flag is cleared before its
        /// values are refreshed, so the refresh does not leave it marked as changed.
        /// </summary>
        protected override void PostApply()
        {
            // Re-reads the protection flag, so the count locks and the restore button match the
            // component after the apply.
            RefreshVisualAppearance();

            Prefabrication.ResetModified();
            Prefabrication.RefreshValues();
        }

        /// <summary>
        /// Assigning null clears both fields but skips binding, so the controls keep the QValues
        /// they were last given.
        /// </summary>
        public RalnoTo.Questor.Domain.Component.WellpadGroup WellpadGroup 
        {
            get
            {
                return _WellpadGroup;
            }
            set
            {
                _WellpadGroup = value;
                // The same object is stored twice, once as the wellpad group and once as its
                // technical engine, so InitializeQValueControls can read Properties from the
                // engine; both fields must be set before that call.
                _WellpadGroupTE = value;
                // When an existing wellpad group is being edited, all controls must be updated
                if (!(value == null)) InitializeQValueControls();
            }
        }
        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpFacilities = new RalnoTo.Questor.CoreUI.FixedGroupBox();
            this.grpFacilitiesSeparator = new RalnoTo.Questor.CoreUI.FixedGroupBox();
            this.subcmdWellpads = new RalnoTo.Questor.CoreUI.SubComponentButton();
            this.subcmdFlowlines = new RalnoTo.Questor.CoreUI.SubComponentButton();
            this.subcmdCivils = new RalnoTo.Questor.CoreUI.SubComponentButton();
            this.subcmdControlAndCommunications = new RalnoTo.Questor.CoreUI.SubComponentButton();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tpgPrimary = new System.Windows.Forms.TabPage();
            this.grpWells = new RalnoTo.Questor.CoreUI.FixedGroupBox();
            this.lblWellCounts = new System.Windows.Forms.Label();
            this.lblWellFlowrates = new System.Windows.Forms.Label();
            this.grpProduction = new RalnoTo.Questor.CoreUI.FixedGroupBox();
            this.qvaltxtWellCount_Natural = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.lblProductionNatural = new System.Windows.Forms.Label();
            this.qvaltxtWellFlow_Natural = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtWellFlow_Pumped = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.lblProductionPumped = new System.Windows.Forms.Label();
            this.qvaltxtWellCount_Pumped = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtWellFlow_GasLift = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtWellCount_GasLift = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.lblProductionGasLift = new System.Windows.Forms.Label();
            this.lblWaterInjection = new System.Windows.Forms.Label();
            this.qvaltxtWellFlow_GasInjection = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtWellCount_WaterInjection = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtWellFlow_WaterInjection = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.lblGasInjection = new System.Windows.Forms.Label();
            this.qvaltxtWellCount_GasInjection = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.lblGasLiftRate = new System.Windows.Forms.Label();
            this.qvaltxtGasLiftRate = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.grpLocation = new RalnoTo.Questor.CoreUI.FixedGroupBox();
            this.qvaltxtElevation = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalcboTerrain = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.tpgPrefab = new System.Windows.Forms.TabPage();
            this.Prefabrication = new RalnoTo.Questor.Onshore.Presentation.PrefabricationInput();
            this.tpgWinterisation = new System.Windows.Forms.TabPage();
            this.grpWinterisation = new RalnoTo.Questor.CoreUI.FixedGroupBox();
            this.qvalchkWinterisationFoundations = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.qvalchkWinterisationFacilities = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.gbDesignConditions = new RalnoTo.Questor.CoreUI.FixedGroupBox();
            this.qvaltxtWellheadTemperature = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalcntMain.SuspendLayout();
            this.grpFacilities.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.tpgPrimary.SuspendLayout();
            this.grpWells.SuspendLayout();
            this.grpProduction.SuspendLayout();
            this.grpLocation.SuspendLayout();
            this.tpgPrefab.SuspendLayout();
            this.tpgWinterisation.SuspendLayout();
            this.grpWinterisation.SuspendLayout();
            this.gbDesignConditions.SuspendLayout();
            this.SuspendLayout();
            // 
            // qvalcntMain (inherited)
            // 
            this.qvalcntMain.Controls.Add(this.tabMain);
            this.qvalcntMain.Controls.Add(this.grpFacilities);
            this.qvalcntMain.Size = new System.Drawing.Size(324, 489);
            this.qvalcntMain.TabIndex = 1;
            // 
            // grpFacilities
            // 
            this.grpFacilities.Controls.Add(this.grpFacilitiesSeparator);
            this.grpFacilities.Controls.Add(this.subcmdWellpads);
            this.grpFacilities.Controls.Add(this.subcmdFlowlines);
            this.grpFacilities.Controls.Add(this.subcmdCivils);
            this.grpFacilities.Controls.Add(this.subcmdControlAndCommunications);
            this.grpFacilities.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpFacilities.Location = new System.Drawing.Point(4, 4);
            this.grpFacilities.Name = "grpFacilities";
            this.grpFacilities.Size = new System.Drawing.Size(316, 72);
            this.grpFacilities.TabIndex = 1;
            this.grpFacilities.TabStop = false;
            this.grpFacilities.Text = "Facilities";
            // 
            // grpFacilitiesSeparator
            // 
            this.grpFacilitiesSeparator.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpFacilitiesSeparator.Location = new System.Drawing.Point(156, 16);
            this.grpFacilitiesSeparator.Name = "grpFacilitiesSeparator";
            this.grpFacilitiesSeparator.Size = new System.Drawing.Size(4, 44);
            this.grpFacilitiesSeparator.TabIndex = 2;
            this.grpFacilitiesSeparator.TabStop = false;
            // 
            // subcmdWellpads
            // 
            this.subcmdWellpads.Caption = "Wellpads";
            this.subcmdWellpads.Location = new System.Drawing.Point(12, 20);
            this.subcmdWellpads.Name = "subcmdWellpads";
            this.subcmdWellpads.Size = new System.Drawing.Size(132, 20);
            this.subcmdWellpads.TabIndex = 0;
            this.subcmdWellpads.TabStop = false;
            this.subcmdWellpads.Click += new System.EventHandler(subcmdWellpads_Click);
            // 
            // subcmdFlowlines
            // 
            this.subcmdFlowlines.Caption = "Flowlines";
            this.subcmdFlowlines.Location = new System.Drawing.Point(12, 44);
            this.subcmdFlowlines.Name = "subcmdFlowlines";
            this.subcmdFlowlines.Size = new System.Drawing.Size(132, 20);
            this.subcmdFlowlines.TabIndex = 1;
            this.subcmdFlowlines.TabStop = false;
            this.subcmdFlowlines.Click += new System.EventHandler(subcmdFlowlines_Click);
            // 
            // subcmdCivils
            // 
            this.subcmdCivils.Caption = "Civils";
            this.subcmdCivils.Location = new System.Drawing.Point(172, 44);
            this.subcmdCivils.Name = "subcmdCivils";
            this.subcmdCivils.Size = new System.Drawing.Size(132, 20);
            this.subcmdCivils.TabIndex = 4;
            this.subcmdCivils.TabStop = false;
            this.subcmdCivils.Click += new System.EventHandler(subcmdCivils_Click);
            // 
            // subcmdControlAndCommunications
            // 
            this.subcmdControlAndCommunications.Caption = "Control systems";
            this.subcmdControlAndCommunications.Location = new System.Drawing.Point(172, 20);
            this.subcmdControlAndCommunications.Name = "subcmdControlAndCommunications";
            this.subcmdControlAndCommunications.Size = new System.Drawing.Size(132, 20);
            this.subcmdControlAndCommunications.TabIndex = 3;
            this.subcmdControlAndCommunications.TabStop = false;
            this.subcmdControlAndCommunications.Click += new System.EventHandler(subcmdControlAndCommunications_Click);
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tpgPrimary);
            this.tabMain.Controls.Add(this.tpgPrefab);
            this.tabMain.Controls.Add(this.tpgWinterisation);
            this.tabMain.Location = new System.Drawing.Point(4, 80);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(316, 405);
            this.tabMain.TabIndex = 0;
            // 
            // tpgPrimary
            // 
            this.tpgPrimary.Controls.Add(this.gbDesignConditions);
            this.tpgPrimary.Controls.Add(this.grpWells);
            this.tpgPrimary.Controls.Add(this.grpLocation);
            this.tpgPrimary.Location = new System.Drawing.Point(4, 22);
            this.tpgPrimary.Name = "tpgPrimary";
            this.tpgPrimary.Size = new System.Drawing.Size(308, 379);
            this.tpgPrimary.TabIndex = 0;
            this.tpgPrimary.Text = "Primary";
            // 
            // grpWells
            // 
            this.grpWells.Controls.Add(this.lblWellCounts);
            this.grpWells.Controls.Add(this.lblWellFlowrates);
            this.grpWells.Controls.Add(this.grpProduction);
            this.grpWells.Controls.Add(this.lblWaterInjection);
            this.grpWells.Controls.Add(this.qvaltxtWellFlow_GasInjection);
            this.grpWells.Controls.Add(this.qvaltxtWellCount_WaterInjection);
            this.grpWells.Controls.Add(this.qvaltxtWellFlow_WaterInjection);
            this.grpWells.Controls.Add(this.lblGasInjection);
            this.grpWells.Controls.Add(this.qvaltxtWellCount_GasInjection);
            this.grpWells.Controls.Add(this.lblGasLiftRate);
            this.grpWells.Controls.Add(this.qvaltxtGasLiftRate);
            this.grpWells.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpWells.Location = new System.Drawing.Point(4, 88);
            this.grpWells.Name = "grpWells";
            this.grpWells.Size = new System.Drawing.Size(300, 225);
            this.grpWells.TabIndex = 1;
            this.grpWells.TabStop = false;
            this.grpWells.Text = "Wells";
            // 
            // lblWellCounts
            // 
            this.lblWellCounts.Location = new System.Drawing.Point(120, 16);
            this.lblWellCounts.Name = "lblWellCounts";
            this.lblWellCounts.Size = new System.Drawing.Size(44, 16);
            this.lblWellCounts.TabIndex = 0;
            this.lblWellCounts.Text = "Count";
            // 
            // lblWellFlowrates
            // 
            this.lblWellFlowrates.Location = new System.Drawing.Point(184, 16);
            this.lblWellFlowrates.Name = "lblWellFlowrates";
            this.lblWellFlowrates.Size = new System.Drawing.Size(64, 16);
            this.lblWellFlowrates.TabIndex = 1;
            this.lblWellFlowrates.Text = "Flowrate";
            // 
            // grpProduction
            // 
            this.grpProduction.Controls.Add(this.qvaltxtWellCount_Natural);
            this.grpProduction.Controls.Add(this.lblProductionNatural);
            this.grpProduction.Controls.Add(this.qvaltxtWellFlow_Natural);
            this.grpProduction.Controls.Add(this.qvaltxtWellFlow_Pumped);
            this.grpProduction.Controls.Add(this.lblProductionPumped);
            this.grpProduction.Controls.Add(this.qvaltxtWellCount_Pumped);
            this.grpProduction.Controls.Add(this.qvaltxtWellFlow_GasLift);
            this.grpProduction.Controls.Add(this.qvaltxtWellCount_GasLift);
            this.grpProduction.Controls.Add(this.lblProductionGasLift);
            this.grpProduction.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpProduction.Location = new System.Drawing.Point(4, 32);
            this.grpProduction.Name = "grpProduction";
            this.grpProduction.Size = new System.Drawing.Size(292, 100);
            this.grpProduction.TabIndex = 2;
            this.grpProduction.TabStop = false;
            this.grpProduction.Text = "Production";
            // 
            // qvaltxtWellCount_Natural
            // 
            this.qvaltxtWellCount_Natural.Caption = "";
            this.qvaltxtWellCount_Natural.Location = new System.Drawing.Point(92, 20);
            this.qvaltxtWellCount_Natural.Margin1 = 20;
            this.qvaltxtWellCount_Natural.Margin2 = 60;
            this.qvaltxtWellCount_Natural.Name = "qvaltxtWellCount_Natural";
            this.qvaltxtWellCount_Natural.Size = new System.Drawing.Size(64, 24);
            this.qvaltxtWellCount_Natural.TabIndex = 1;
            // 
            // lblProductionNatural
            // 
            this.lblProductionNatural.Location = new System.Drawing.Point(4, 24);
            this.lblProductionNatural.Name = "lblProductionNatural";
            this.lblProductionNatural.Size = new System.Drawing.Size(84, 20);
            this.lblProductionNatural.TabIndex = 0;
            this.lblProductionNatural.Text = "Natural";
            // 
            // qvaltxtWellFlow_Natural
            // 
            this.qvaltxtWellFlow_Natural.Caption = "";
            this.qvaltxtWellFlow_Natural.Location = new System.Drawing.Point(156, 20);
            this.qvaltxtWellFlow_Natural.Margin1 = 20;
            this.qvaltxtWellFlow_Natural.Margin2 = 60;
            this.qvaltxtWellFlow_Natural.Name = "qvaltxtWellFlow_Natural";
            this.qvaltxtWellFlow_Natural.Size = new System.Drawing.Size(124, 24);
            this.qvaltxtWellFlow_Natural.TabIndex = 2;
            // 
            // qvaltxtWellFlow_Pumped
            // 
            this.qvaltxtWellFlow_Pumped.Caption = "";
            this.qvaltxtWellFlow_Pumped.Location = new System.Drawing.Point(156, 44);
            this.qvaltxtWellFlow_Pumped.Margin1 = 20;
            this.qvaltxtWellFlow_Pumped.Margin2 = 60;
            this.qvaltxtWellFlow_Pumped.Name = "qvaltxtWellFlow_Pumped";
            this.qvaltxtWellFlow_Pumped.Size = new System.Drawing.Size(124, 24);
            this.qvaltxtWellFlow_Pumped.TabIndex = 5;
            // 
            // lblProductionPumped
            // 
            this.lblProductionPumped.Location = new System.Drawing.Point(4, 48);
            this.lblProductionPumped.Name = "lblProductionPumped";
            this.lblProductionPumped.Size = new System.Drawing.Size(84, 20);
            this.lblProductionPumped.TabIndex = 3;
            this.lblProductionPumped.Text = "Pumped";
            // 
            // qvaltxtWellCount_Pumped
            // 
            this.qvaltxtWellCount_Pumped.Caption = "";
            this.qvaltxtWellCount_Pumped.Location = new System.Drawing.Point(92, 44);
            this.qvaltxtWellCount_Pumped.Margin1 = 20;
            this.qvaltxtWellCount_Pumped.Margin2 = 60;
            this.qvaltxtWellCount_Pumped.Name = "qvaltxtWellCount_Pumped";
            this.qvaltxtWellCount_Pumped.Size = new System.Drawing.Size(64, 24);
            this.qvaltxtWellCount_Pumped.TabIndex = 4;
            // 
            // qvaltxtWellFlow_GasLift
            // 
            this.qvaltxtWellFlow_GasLift.Caption = "";
            this.qvaltxtWellFlow_GasLift.Location = new System.Drawing.Point(156, 68);
            this.qvaltxtWellFlow_GasLift.Margin1 = 20;
            this.qvaltxtWellFlow_GasLift.Margin2 = 60;
            this.qvaltxtWellFlow_GasLift.Name = "qvaltxtWellFlow_GasLift";
            this.qvaltxtWellFlow_GasLift.Size = new System.Drawing.Size(124, 24);
            this.qvaltxtWellFlow_GasLift.TabIndex = 8;
            // 
            // qvaltxtWellCount_GasLift
            // 
            this.qvaltxtWellCount_GasLift.Caption = "";
            this.qvaltxtWellCount_GasLift.Location = new System.Drawing.Point(92, 68);
            this.qvaltxtWellCount_GasLift.Margin1 = 20;
            this.qvaltxtWellCount_GasLift.Margin2 = 60;
            this.qvaltxtWellCount_GasLift.Name = "qvaltxtWellCount_GasLift";
            this.qvaltxtWellCount_GasLift.Size = new System.Drawing.Size(64, 24);
            this.qvaltxtWellCount_GasLift.TabIndex = 7;
            // 
            // lblProductionGasLift
            // 
            this.lblProductionGasLift.Location = new System.Drawing.Point(4, 72);
            this.lblProductionGasLift.Name = "lblProductionGasLift";
            this.lblProductionGasLift.Size = new System.Drawing.Size(84, 20);
            this.lblProductionGasLift.TabIndex = 6;
            this.lblProductionGasLift.Text = "Gas lifted";
            // 
            // lblWaterInjection
            // 
            this.lblWaterInjection.Location = new System.Drawing.Point(8, 144);
            this.lblWaterInjection.Name = "lblWaterInjection";
            this.lblWaterInjection.Size = new System.Drawing.Size(84, 20);
            this.lblWaterInjection.TabIndex = 3;
            this.lblWaterInjection.Text = "Water injection";
            // 
            // qvaltxtWellFlow_GasInjection
            // 
            this.qvaltxtWellFlow_GasInjection.Caption = "";
            this.qvaltxtWellFlow_GasInjection.Location = new System.Drawing.Point(160, 164);
            this.qvaltxtWellFlow_GasInjection.Margin1 = 20;
            this.qvaltxtWellFlow_GasInjection.Margin2 = 60;
            this.qvaltxtWellFlow_GasInjection.Name = "qvaltxtWellFlow_GasInjection";
            this.qvaltxtWellFlow_GasInjection.Size = new System.Drawing.Size(124, 24);
            this.qvaltxtWellFlow_GasInjection.TabIndex = 8;
            // 
            // qvaltxtWellCount_WaterInjection
            // 
            this.qvaltxtWellCount_WaterInjection.Caption = "";
            this.qvaltxtWellCount_WaterInjection.Location = new System.Drawing.Point(96, 140);
            this.qvaltxtWellCount_WaterInjection.Margin1 = 20;
            this.qvaltxtWellCount_WaterInjection.Margin2 = 60;
            this.qvaltxtWellCount_WaterInjection.Name = "qvaltxtWellCount_WaterInjection";
            this.qvaltxtWellCount_WaterInjection.Size = new System.Drawing.Size(64, 24);
            this.qvaltxtWellCount_WaterInjection.TabIndex = 4;
            // 
            // qvaltxtWellFlow_WaterInjection
            // 
            this.qvaltxtWellFlow_WaterInjection.Caption = "";
            this.qvaltxtWellFlow_WaterInjection.Location = new System.Drawing.Point(160, 140);
            this.qvaltxtWellFlow_WaterInjection.Margin1 = 20;
            this.qvaltxtWellFlow_WaterInjection.Margin2 = 60;
            this.qvaltxtWellFlow_WaterInjection.Name = "qvaltxtWellFlow_WaterInjection";
            this.qvaltxtWellFlow_WaterInjection.Size = new System.Drawing.Size(124, 24);
            this.qvaltxtWellFlow_WaterInjection.TabIndex = 5;
            // 
            // lblGasInjection
            // 
            this.lblGasInjection.Location = new System.Drawing.Point(8, 168);
            this.lblGasInjection.Name = "lblGasInjection";
            this.lblGasInjection.Size = new System.Drawing.Size(84, 20);
            this.lblGasInjection.TabIndex = 6;
            this.lblGasInjection.Text = "Gas injection";
            // 
            // qvaltxtWellCount_GasInjection
            // 
            this.qvaltxtWellCount_GasInjection.Caption = "";
            this.qvaltxtWellCount_GasInjection.Location = new System.Drawing.Point(96, 164);
            this.qvaltxtWellCount_GasInjection.Margin1 = 20;
            this.qvaltxtWellCount_GasInjection.Margin2 = 60;
            this.qvaltxtWellCount_GasInjection.Name = "qvaltxtWellCount_GasInjection";
            this.qvaltxtWellCount_GasInjection.Size = new System.Drawing.Size(64, 24);
            this.qvaltxtWellCount_GasInjection.TabIndex = 7;
            // 
            // lblGasLiftRate
            // 
            this.lblGasLiftRate.Location = new System.Drawing.Point(8, 200);
            this.lblGasLiftRate.Name = "lblGasLiftRate";
            this.lblGasLiftRate.Size = new System.Drawing.Size(84, 20);
            this.lblGasLiftRate.TabIndex = 9;
            this.lblGasLiftRate.Text = "Gas lift rate";
            // 
            // qvaltxtGasLiftRate
            // 
            this.qvaltxtGasLiftRate.Caption = "";
            this.qvaltxtGasLiftRate.Location = new System.Drawing.Point(160, 196);
            this.qvaltxtGasLiftRate.Margin1 = 20;
            this.qvaltxtGasLiftRate.Margin2 = 60;
            this.qvaltxtGasLiftRate.Name = "qvaltxtGasLiftRate";
            this.qvaltxtGasLiftRate.Size = new System.Drawing.Size(124, 24);
            this.qvaltxtGasLiftRate.TabIndex = 10;
            // 
            // grpLocation
            // 
            this.grpLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpLocation.Controls.Add(this.qvaltxtElevation);
            this.grpLocation.Controls.Add(this.qvalcboTerrain);
            this.grpLocation.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpLocation.Location = new System.Drawing.Point(4, 8);
            this.grpLocation.Name = "grpLocation";
            this.grpLocation.Size = new System.Drawing.Size(300, 76);
            this.grpLocation.TabIndex = 0;
            this.grpLocation.TabStop = false;
            this.grpLocation.Text = "Location";
            // 
            // qvaltxtElevation
            // 
            this.qvaltxtElevation.Caption = "Elevation";
            this.qvaltxtElevation.Location = new System.Drawing.Point(8, 44);
            this.qvaltxtElevation.Name = "qvaltxtElevation";
            this.qvaltxtElevation.Size = new System.Drawing.Size(280, 24);
            this.qvaltxtElevation.TabIndex = 1;
            // 
            // qvalcboTerrain
            // 
            this.qvalcboTerrain.Caption = "Terrain";
            this.qvalcboTerrain.Location = new System.Drawing.Point(8, 20);
            this.qvalcboTerrain.Margin2 = 280;
            this.qvalcboTerrain.Name = "qvalcboTerrain";
            this.qvalcboTerrain.Size = new System.Drawing.Size(280, 24);
            this.qvalcboTerrain.TabIndex = 0;
            this.qvalcboTerrain.UseEnumeration = false;
            // 
            // tpgPrefab
            // 
            this.tpgPrefab.Controls.Add(this.Prefabrication);
            this.tpgPrefab.Location = new System.Drawing.Point(4, 22);
            this.tpgPrefab.Name = "tpgPrefab";
            this.tpgPrefab.Size = new System.Drawing.Size(308, 379);
            this.tpgPrefab.TabIndex = 1;
            this.tpgPrefab.Text = "Prefabrication";
            // 
            // Prefabrication
            // 
            this.Prefabrication.Component = null;
            this.Prefabrication.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Prefabrication.Location = new System.Drawing.Point(0, 0);
            this.Prefabrication.Name = "Prefabrication";
            this.Prefabrication.Size = new System.Drawing.Size(308, 379);
            this.Prefabrication.TabIndex = 1;
            // 
            // tpgWinterisation
            // 
            this.tpgWinterisation.Controls.Add(this.grpWinterisation);
            this.tpgWinterisation.Location = new System.Drawing.Point(4, 22);
            this.tpgWinterisation.Name = "tpgWinterisation";
            this.tpgWinterisation.Size = new System.Drawing.Size(308, 379);
            this.tpgWinterisation.TabIndex = 2;
            this.tpgWinterisation.Text = "Winterisation";
            // 
            // grpWinterisation
            // 
            this.grpWinterisation.Controls.Add(this.qvalchkWinterisationFoundations);
            this.grpWinterisation.Controls.Add(this.qvalchkWinterisationFacilities);
            this.grpWinterisation.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpWinterisation.Location = new System.Drawing.Point(4, 8);
            this.grpWinterisation.Name = "grpWinterisation";
            this.grpWinterisation.Size = new System.Drawing.Size(292, 124);
            this.grpWinterisation.TabIndex = 2;
            this.grpWinterisation.TabStop = false;
            this.grpWinterisation.Text = "Winterisation";
            // 
            // qvalchkWinterisationFoundations
            // 
            this.qvalchkWinterisationFoundations.Caption = "Increased depth of gravel base";
            this.qvalchkWinterisationFoundations.Location = new System.Drawing.Point(20, 28);
            this.qvalchkWinterisationFoundations.Name = "qvalchkWinterisationFoundations";
            this.qvalchkWinterisationFoundations.Size = new System.Drawing.Size(256, 20);
            this.qvalchkWinterisationFoundations.TabIndex = 2;
            // 
            // qvalchkWinterisationFacilities
            // 
            this.qvalchkWinterisationFacilities.Caption = "Winterisation of facilities (e.g. prefabrication modules) including HVAC and insula" +
    "tion of piping systems";
            this.qvalchkWinterisationFacilities.Location = new System.Drawing.Point(20, 56);
            this.qvalchkWinterisationFacilities.Name = "qvalchkWinterisationFacilities";
            this.qvalchkWinterisationFacilities.Size = new System.Drawing.Size(256, 52);
            this.qvalchkWinterisationFacilities.TabIndex = 3;
            // 
            // gbDesignConditions
            // 
            this.gbDesignConditions.Controls.Add(this.qvaltxtWellheadTemperature);
            this.gbDesignConditions.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbDesignConditions.Location = new System.Drawing.Point(4, 317);
            this.gbDesignConditions.Name = "gbDesignConditions";
            this.gbDesignConditions.Size = new System.Drawing.Size(300, 52);
            this.gbDesignConditions.TabIndex = 2;
            this.gbDesignConditions.TabStop = false;
            this.gbDesignConditions.Text = "Design conditions";
            // 
            // qvaltxtWellheadTemperature
            // 
            this.qvaltxtWellheadTemperature.Caption = "Wellhead temperature";
            this.qvaltxtWellheadTemperature.Location = new System.Drawing.Point(8, 20);
            this.qvaltxtWellheadTemperature.Name = "qvaltxtWellheadTemperature";
            this.qvaltxtWellheadTemperature.Size = new System.Drawing.Size(280, 24);
            this.qvaltxtWellheadTemperature.TabIndex = 0;
            // 
            // QInputSheetWellpadGroup
            // 
            this.Name = "QInputSheetWellpadGroup";
            this.Size = new System.Drawing.Size(324, 513);
            this.qvalcntMain.ResumeLayout(false);
            this.grpFacilities.ResumeLayout(false);
            this.tabMain.ResumeLayout(false);
            this.tpgPrimary.ResumeLayout(false);
            this.grpWells.ResumeLayout(false);
            this.grpProduction.ResumeLayout(false);
            this.grpLocation.ResumeLayout(false);
            this.tpgPrefab.ResumeLayout(false);
            this.tpgWinterisation.ResumeLayout(false);
            this.grpWinterisation.ResumeLayout(false);
            this.gbDesignConditions.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Any edit inside the prefabrication tab is reported as a modification of the whole sheet.
        /// </summary>
        void Prefabrication_ValueModified(object sender, EventArgs e)
        {
            this.OnValueModified();
        }

        void Prefabrication_LockStatusChanged(object sender, EventArgs e)
        {
            // Only lock changes that come from a QValueControl are passed on; any other sender is
            // ignored, because OnLockStatusChanged needs the control itself.
            QValueControl LockSender = sender as QValueControl;

            if (!(LockSender == null))
            {
                this.OnLockStatusChanged(LockSender);
            }
        }

        /// <summary>
        /// The wellpad editor is opened through the multi-component form, while the other three
        /// buttons use the single-component form.
        /// </summary>
        private void subcmdWellpads_Click(object sender, System.EventArgs e)
        {
            // The first delegate builds the wellpad editor over the current group; the second is
            // the close action described inside it.
            ShowMultiComponentExtraInputForm(
                delegate()
                {
                    return new frmWellpadEditor(_WellpadGroup);
                },
                delegate()
                {
                    // Closing the wellpad editor marks the configuration as protected. That locks
                    // the well counts and shows the restore button. Cost is raised before the main
                    // container refreshes, so the displayed values come from the recalculated
                    // state.
                    _WellpadGroup.ProtectedConfiguration = true;
                    RefreshVisualAppearance();
                    RaiseUpdateCostEvent();
                    qvalcntMain.RefreshValues();
                }
            );
        }

        /// <summary>
        /// Unlike the wellpad editor, closing the flowlines editor leaves ProtectedConfiguration
        /// untouched, so the well counts keep their current lock state.
        /// </summary>
        private void subcmdFlowlines_Click(object sender, System.EventArgs e)
        {
            ShowComponentExtraInputForm(
                delegate()
                {
                    return new frmFlowlines(_WellpadGroup);
                },
                delegate()
                {
                    // Each editor's close action raises a cost update and then refreshes the bound
                    // values. The same order is used for the flowlines, control systems and civils
                    // editors.
                    RaiseUpdateCostEvent();
                    qvalcntMain.RefreshValues();
                }
            );
        }

        /// <summary>
        /// Same pattern as flowlines: the control systems editor does not change the protection
        /// flag.
        /// </summary>
        private void subcmdControlAndCommunications_Click(object sender, System.EventArgs e)
        {
            ShowComponentExtraInputForm(
                delegate()
                {
                    return new frmControlAndCommunications(_WellpadGroup);
                },
                delegate()
                {
                    RaiseUpdateCostEvent();
                    qvalcntMain.RefreshValues();
                }
            );
        }

        /// <summary>
        /// Same pattern again for civils; only the editor form differs.
        /// </summary>
        private void subcmdCivils_Click(object sender, System.EventArgs e)
        {
            ShowComponentExtraInputForm
            (
                delegate()
                {
                    return new frmCivils(_WellpadGroup);
                },
                delegate()
                {
                    RaiseUpdateCostEvent();
                    qvalcntMain.RefreshValues();
                }
            );
        }

        /// <summary>
        /// Only reachable while the button is shown, which means the configuration is protected.
        /// Answering No leaves everything unchanged.
        /// </summary>
        protected override void ExtraFunctionalityOnClick()
        {
            // Resetting wellpad configuration to default
            string msgRestoreConfirm = "The wellpad configuration will be regenerated from the default number of " + 
                "wells." + Environment.NewLine + "User changes to the configuration will be lost. Do you want to continue?";

            // Only an explicit Yes runs the restore; the dialog is owned by this sheet.
            if (MessageBox.Show(this, msgRestoreConfirm, "QUE$TOR", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                // The flag must be cleared before Apply, so the apply runs with the configuration
                // unprotected, as the message tells the user the layout is regenerated from the
                // default well count. The values and appearance are refreshed afterwards, which
                // hides the button again and unlocks the counts.
                _WellpadGroup.ProtectedConfiguration = false;
                Apply();
                qvalcntMain.RefreshValues();
                RefreshVisualAppearance();
            }
        }
    }
}
