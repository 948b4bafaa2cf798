/*
 * Edits a DrillingOnshore component through a tabbed WinForms sheet. Its value controls are bound
 * to entries of the component's technical-engine property set, looked up by name. Construction
 * creates the controls, binds them, then shows either the exploration or the production well
 * inputs and nulls the other set in the component. Each ValueChanged or unlock handler
 * recalculates the component and redraws only the controls that depend on the edited value. The
 * ProtectedDrillingProfile entry is shared state: accepting the profiles dialog sets and locks it,
 * while the restore button and an empty well count clear it. UpdateAppearanceOfInputSheet turns it
 * into read-only well, reservoir and design inputs.
 */
using System;
using System.Windows.Forms;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;

using RalnoTo.Questor.Presentation.QValueControls;

using Label = System.Windows.Forms.Label;

namespace RalnoTo.Questor.Presentation.CustomControl
{
    /// <summary>
    /// An input sheet for one DrillingOnshore. It calls the base sheet's Apply, ShowComponentForm,
    /// DimensionExtraFunctionalityButton and RaiseUpdateCostEvent, and overrides PostApply,
    /// ExtraFunctionalityOnClick, OnUnlockAll and Dispose. The class is not partial, so qvalcntMain
    /// also comes from the base.
    /// </summary>
    public class QInputSheetDrillingOnshore : QValueInputSheetBase
    {
        // Private members
        private DrillingOnshore _DrillingOnshore = null;
        /// <summary>
        /// Opens the drilling curves dialog through cmpcmdDrillingCurves_Click.
        /// </summary>
        private RalnoTo.Questor.CoreUI.SubComponentButton cmpcmdDrillingCurves;
        /// <summary>
        /// Opens the drilling profiles dialog through cmpcmdDrillingProfiles_Click, which may lock
        /// the well counts.
        /// </summary>
        private RalnoTo.Questor.CoreUI.SubComponentButton cmpcmdDrillingProfiles;

        /// <summary>
        /// Name-indexed property set of the same component. Control bindings, locks and the
        /// protection flag are read and written through it, while calculation calls go through
        /// _DrillingOnshore.
        /// </summary>
        private QProperties _DrillingOnshore_TE;

        private Label label3;
        private TabControl tabMain;
        private TabPage tabPrimary;
        private QValueComboBox qvalcboGeometry;
        private QValueComboBox qvalcboPumpedWells;
        private QValueTextBox qvaltxtNoPumpedWells;
        private QValueTextBox qvaltxtDisabledRigClass;
        private QValueComboBox qvalcboProdWellType;
        private QValueTextBox qvaltxtExWells;
        private Label lblExploration;
        private QValueTextBox qvaltxtGIFlow;
        private QValueTextBox qvaltxtProdFlow;
        private QValueTextBox qvaltxtDisposal;
        private Label lblFlowrateHeader;
        private Label lblNumberOfWells;
        private QValueTextBox qvaltxtGIWells;
        private QValueTextBox qvaltxtWIWells;
        private Label lblGI;
        private QValueTextBox qvaltxtProdWells;
        private Label lblProduction;
        private Label lblWI;
        private QValueTextBox qvaltxtWIFlow;
        private TabPage tabEnvironment;
        private GroupBox gbWinterisation;
        private QValueTextBox qvaltxtWinterisationFactor;
        private QValueCheckBox qvalchkWinterisation;
        private Label lblPumpedWells;
        private TextBox txtNoProductionType;
        private Label label5;
        private Label lblDisposal;
        private GroupBox gbDrillingInputs;
        private QValueTextBox qvaltxtResPressure;
        private Label lblDegrees;
        private QValueCheckBox qvalchkAcidGas;
        private QValueTextBox qvaltxtResDepth;
        private QValueTextBox qvaltxtRateOfBuild;
        private QValueTextBox qvaltxtLongestStepout;
        private QValueComboBox qvalcboRigClass;
        private QValueTextBox qvaltxtDisabledGeometry;
        private Label lblGeometry;
        private QValueTextBox qvaltxtResTemperature;
        private QValueComboBox qvalcboTubingMaterial;
        private TabPage tabDrillingDetails;
        private GroupBox gbWellDetails;
        private GroupBox gbRigDetails;
        private GroupBox gbWellDesign;
        private Label lblDisabledRigClass;
        private TabPage tabEnhancedOilRecovery;
        private GroupBox grpThermalRecovery;
        private QValueCheckBox qvalchkSteamInjection;
        private GroupBox gbProdWellPumping;
        private QValueTextBox qvaltxtPowerPerPump;
        private System.ComponentModel.IContainer components;

        #region Constructors
        public QInputSheetDrillingOnshore(QFieldDevComponent component)
            : base(component)
        {
            // The same component is held both through its technical-engine property set and as a
            // DrillingOnshore. The cast throws if the component is not a DrillingOnshore.
            _DrillingOnshore_TE = (component as IQTechnicalEngine).Properties;
            _DrillingOnshore = (DrillingOnshore)component;
            // Init must follow both assignments, because binding reads _DrillingOnshore_TE and the
            // mode display reads _DrillingOnshore.
            Init();
        }
        private void Init()
        {
            // Controls must exist before anything is bound to them, so the designer setup runs
            // first.
            InitializeComponent();
            InitialiseQValueControls();
            // Runs last because it can null well values in the component and rebind the production
            // controls after ApplyChanges.
            ProductionOrExplorationDisplay();
        }
        private void InitialiseQValueControls()
        {
            // Production well type
            qvalcboProdWellType.UseEnumeration = true;
            // The item list comes from the component's UIProductionWellTypes and is set before the
            // value is bound.
            qvalcboProdWellType.Items = _DrillingOnshore.UIProductionWellTypes();
            qvalcboProdWellType.QValue = _DrillingOnshore_TE["ProductionWellType2"];

            // Geometry
            qvalcboGeometry.UseEnumeration = true;
            qvalcboGeometry.QValue = _DrillingOnshore_TE["WellProfile"];

            // Rig Class
            qvalcboRigClass.UseEnumeration = true;
            qvalcboRigClass.QValue = _DrillingOnshore_TE["RigClassType"];

            // Pump type
            qvalcboPumpedWells.UseEnumeration = true;
            qvalcboPumpedWells.QValue = _DrillingOnshore_TE["PumpType"];
            // Well type 3 is the only value that shows the pump type selector. PumpedWellDisplay
            // applies the same test.
            if (_DrillingOnshore_TE["ProductionWellType2"].ToInt() == 3)
            {
                // Example: a well type of 3 shows the selector, while 1 or 2 hides it. The bound
                // PumpType value is kept either way.
                qvalcboPumpedWells.Visible = true;
            }
            else
            {
                qvalcboPumpedWells.Visible = false;
            }
            // The pumped-wells text box is never bound here. It stays disabled and has no value.
            qvaltxtNoPumpedWells.Enabled = false;
            // No QValue here, so this box shows nothing even when visible.
            qvaltxtNoPumpedWells.QValue = null;

            // Production 
            qvaltxtProdWells.QValue = _DrillingOnshore_TE["ProductionWells"];
            // Enabled is set explicitly, independent of any later ReadOnly change made by
            // UpdateAppearanceOfInputSheet.
            qvaltxtProdWells.Enabled = true;
            // The label follows the production flow's unit category. Category ID 37000 shows "Gas
            // production"; any other category shows "Oil production".
            if ((int)_DrillingOnshore_TE["ProductionFlow"].QUnitCategory.ID == 37000)
            {
                lblProduction.Text = "Gas production";
            }
            else
            {
                lblProduction.Text = "Oil production";
            }
            // The flow is bound after the label text is chosen, so it uses the same ProductionFlow
            // unit category.
            qvaltxtProdFlow.QValue = _DrillingOnshore_TE["ProductionFlow"];

            // Reservoir depth & pressure & Longest stepout
            qvaltxtResDepth.QValue = _DrillingOnshore_TE["ReservoirDepth"];
            qvaltxtResDepth.Enabled = true;
            qvaltxtResPressure.QValue = _DrillingOnshore_TE["ReservoirPressure"];
            qvaltxtResPressure.Enabled = true;
            // Temperature, stepout and build rate are bound without changing Enabled. Their
            // editability is set only through ReadOnly in UpdateAppearanceOfInputSheet.
            qvaltxtResTemperature.QValue = _DrillingOnshore_TE["ReservoirTemperature"];

            qvaltxtRateOfBuild.QValue = _DrillingOnshore_TE["BuildRate"];

            qvaltxtLongestStepout.QValue = _DrillingOnshore_TE["LongestStepout"];

            qvalchkAcidGas.QValue = _DrillingOnshore_TE["AcidGas"];

            qvalcboTubingMaterial.UseEnumeration = true;
            qvalcboTubingMaterial.QValue = _DrillingOnshore_TE["TubingMaterial"];

            qvalchkSteamInjection.QValue = _DrillingOnshore_TE["SteamInjection"];

            qvaltxtPowerPerPump.QValue = _DrillingOnshore_TE["PowerPerPump"];

            qvalchkWinterisation.QValue = _DrillingOnshore_TE["Winterisation"];
            qvaltxtWinterisationFactor.QValue = _DrillingOnshore_TE["WinterisationFactor"];

            // Must run after the rig class and geometry combos are bound, because the read-only
            // boxes copy their QValue objects. Earlier, they would copy unset values.
            UpdateAppearanceOfInputSheet();
        }

        /// <summary>
        /// Post-Apply logic.
        /// </summary>
        protected override void PostApply()
        {
            // Rebinds the rig class combo to the current RigClassType entry once Apply has run,
            // and repaints it so the displayed class matches the component.
            qvalcboRigClass.QValue = _DrillingOnshore_TE["RigClassType"];
            qvalcboRigClass.Refresh();
        }

        #endregion

        /// <summary>
        /// Exploration and production use different well inputs. Whichever set is not in use is
        /// nulled in the component, and only the active set's controls stay visible.
        /// </summary>
        private void ProductionOrExplorationDisplay()
        {
            //Exploration or production
            bool isProduction;
            // IsExplorationType decides which well set survives. The other set is nulled in the
            // component, not just hidden.
            if (_DrillingOnshore.IsExplorationType)
            {
                _DrillingOnshore.SetProductionWellsAndFlowQValuesToNull();
                // Only the exploration/appraisal count is bound in this mode. The production flow
                // and injection controls keep whatever they were bound to, but are hidden below.
                qvaltxtExWells.QValue = _DrillingOnshore_TE["ExplorationAppraisalWells"];
                // The label text depends on the current production well type, so it is rebuilt
                // whenever the mode display runs.
                SetExplorationAppraisalText();
                isProduction = false;
            }
            else
            {
                // The production wells have to be updated before the flows so calculate is called now
                _DrillingOnshore.SetExplorationWellsQValuesToNull();
                // ApplyChanges runs before the controls are rebound, so the production counts, and
                // the flows derived from them, are current when they are read.
                _DrillingOnshore.ApplyChanges();
                // All seven production controls are rebound after ApplyChanges, so they show the
                // values the component now holds.
                qvaltxtProdWells.QValue = _DrillingOnshore_TE["ProductionWells"];
                qvaltxtProdFlow.QValue = _DrillingOnshore_TE["ProductionFlow"];
                qvaltxtWIWells.QValue = _DrillingOnshore_TE["WIWells"];
                qvaltxtWIFlow.QValue = _DrillingOnshore_TE["WIFlow"];
                qvaltxtGIWells.QValue = _DrillingOnshore_TE["GIWells"];
                qvaltxtGIFlow.QValue = _DrillingOnshore_TE["GIFlow"];
                qvaltxtDisposal.QValue = _DrillingOnshore_TE["Disposal"];
                isProduction = true;
            }

            // One flag drives both groups. The production label and the exploration label share
            // position (9, 96), and the production and exploration well boxes share (89, 94), so
            // only one of each pair may be visible.
            lblFlowrateHeader.Visible = isProduction;
            qvaltxtProdWells.Visible = isProduction;
            qvaltxtWIWells.Visible = isProduction;
            qvaltxtGIWells.Visible = isProduction;
            qvaltxtDisposal.Visible = isProduction;

            qvaltxtExWells.Visible = !isProduction;

            qvaltxtProdFlow.Visible = isProduction;
            qvaltxtWIFlow.Visible = isProduction;
            qvaltxtGIFlow.Visible = isProduction;
            lblProduction.Visible = isProduction;
            lblWI.Visible = isProduction;
            lblGI.Visible = isProduction;
            lblDisposal.Visible = isProduction;
            lblExploration.Visible = !isProduction;

            // Reapplied because rebinding can reset read-only state that depends on
            // ProtectedDrillingProfile.
            UpdateAppearanceOfInputSheet();
        }

        private void SetExplorationAppraisalText()
        {
            // The integer well type is cast to DrillingOnshoreProductionType. The label text then
            // comes from the static ExplorationAppraisalDisplayString for that type.
            var drType = (DrillingOnshoreProductionType)_DrillingOnshore_TE["ProductionWellType2"].ToInt();
            lblExploration.Text = DrillingOnshore.ExplorationAppraisalDisplayString(drType);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed resources are released only on an explicit Dispose; the finalizer path skips
            // them.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            // The base sheet releases its own resources whatever the value of disposing.
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label3 = new System.Windows.Forms.Label();
            this.cmpcmdDrillingCurves = new RalnoTo.Questor.CoreUI.SubComponentButton();
            this.cmpcmdDrillingProfiles = new RalnoTo.Questor.CoreUI.SubComponentButton();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabPrimary = new System.Windows.Forms.TabPage();
            this.gbWellDetails = new System.Windows.Forms.GroupBox();
            this.qvaltxtProdWells = new QValueControls.QValueTextBox();
            this.lblPumpedWells = new System.Windows.Forms.Label();
            this.qvaltxtGIFlow = new QValueControls.QValueTextBox();
            this.qvalcboPumpedWells = new QValueControls.QValueComboBox();
            this.qvalcboProdWellType = new QValueControls.QValueComboBox();
            this.qvaltxtProdFlow = new QValueControls.QValueTextBox();
            this.txtNoProductionType = new System.Windows.Forms.TextBox();
            this.qvaltxtNoPumpedWells = new QValueControls.QValueTextBox();
            this.qvaltxtDisposal = new QValueControls.QValueTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lblFlowrateHeader = new System.Windows.Forms.Label();
            this.lblNumberOfWells = new System.Windows.Forms.Label();
            this.lblWI = new System.Windows.Forms.Label();
            this.qvaltxtGIWells = new QValueControls.QValueTextBox();
            this.qvaltxtWIFlow = new QValueControls.QValueTextBox();
            this.lblExploration = new System.Windows.Forms.Label();
            this.lblProduction = new System.Windows.Forms.Label();
            this.qvaltxtWIWells = new QValueControls.QValueTextBox();
            this.lblDisposal = new System.Windows.Forms.Label();
            this.qvaltxtExWells = new QValueControls.QValueTextBox();
            this.lblGI = new System.Windows.Forms.Label();
            this.gbRigDetails = new System.Windows.Forms.GroupBox();
            this.lblDisabledRigClass = new System.Windows.Forms.Label();
            this.qvalcboRigClass = new QValueControls.QValueComboBox();
            this.qvaltxtDisabledRigClass = new QValueControls.QValueTextBox();
            this.tabDrillingDetails = new System.Windows.Forms.TabPage();
            this.gbWellDesign = new System.Windows.Forms.GroupBox();
            this.qvalcboTubingMaterial = new QValueControls.QValueComboBox();
            this.lblGeometry = new System.Windows.Forms.Label();
            this.qvaltxtDisabledGeometry = new QValueControls.QValueTextBox();
            this.qvalcboGeometry = new QValueControls.QValueComboBox();
            this.lblDegrees = new System.Windows.Forms.Label();
            this.qvaltxtLongestStepout = new QValueControls.QValueTextBox();
            this.qvaltxtRateOfBuild = new QValueControls.QValueTextBox();
            this.gbDrillingInputs = new System.Windows.Forms.GroupBox();
            this.qvaltxtResTemperature = new QValueControls.QValueTextBox();
            this.qvaltxtResPressure = new QValueControls.QValueTextBox();
            this.qvalchkAcidGas = new QValueControls.QValueCheckBox();
            this.qvaltxtResDepth = new QValueControls.QValueTextBox();
            this.gbProdWellPumping = new System.Windows.Forms.GroupBox();
            this.qvaltxtPowerPerPump = new QValueControls.QValueTextBox();
            this.tabEnvironment = new System.Windows.Forms.TabPage();
            this.gbWinterisation = new System.Windows.Forms.GroupBox();
            this.qvaltxtWinterisationFactor = new QValueControls.QValueTextBox();
            this.qvalchkWinterisation = new QValueControls.QValueCheckBox();
            this.tabEnhancedOilRecovery = new System.Windows.Forms.TabPage();
            this.grpThermalRecovery = new System.Windows.Forms.GroupBox();
            this.qvalchkSteamInjection = new QValueControls.QValueCheckBox();
            this.qvalcntMain.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.tabPrimary.SuspendLayout();
            this.gbWellDetails.SuspendLayout();
            this.gbRigDetails.SuspendLayout();
            this.tabDrillingDetails.SuspendLayout();
            this.gbWellDesign.SuspendLayout();
            this.gbDrillingInputs.SuspendLayout();
            this.gbProdWellPumping.SuspendLayout();
            this.tabEnvironment.SuspendLayout();
            this.gbWinterisation.SuspendLayout();
            this.tabEnhancedOilRecovery.SuspendLayout();
            this.grpThermalRecovery.SuspendLayout();
            this.SuspendLayout();
            // 
            // qvalcntMain
            // 
            this.qvalcntMain.Controls.Add(this.cmpcmdDrillingProfiles);
            this.qvalcntMain.Controls.Add(this.tabMain);
            this.qvalcntMain.Controls.Add(this.cmpcmdDrillingCurves);
            this.qvalcntMain.Size = new System.Drawing.Size(324, 333);
            this.qvalcntMain.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 23);
            this.label3.TabIndex = 0;
            // 
            // cmpcmdDrillingCurves
            // 
            this.cmpcmdDrillingCurves.Caption = "Drilling curves";
            this.cmpcmdDrillingCurves.Location = new System.Drawing.Point(9, 4);
            this.cmpcmdDrillingCurves.Name = "cmpcmdDrillingCurves";
            this.cmpcmdDrillingCurves.Size = new System.Drawing.Size(100, 20);
            this.cmpcmdDrillingCurves.TabIndex = 0;
            this.cmpcmdDrillingCurves.TabStop = false;
            this.cmpcmdDrillingCurves.Click += new System.EventHandler(this.cmpcmdDrillingCurves_Click);
            // 
            // cmpcmdDrillingProfiles
            // 
            this.cmpcmdDrillingProfiles.Caption = "Drilling profiles";
            this.cmpcmdDrillingProfiles.Location = new System.Drawing.Point(212, 4);
            this.cmpcmdDrillingProfiles.Name = "cmpcmdDrillingProfiles";
            this.cmpcmdDrillingProfiles.Size = new System.Drawing.Size(108, 20);
            this.cmpcmdDrillingProfiles.TabIndex = 1;
            this.cmpcmdDrillingProfiles.TabStop = false;
            this.cmpcmdDrillingProfiles.Click += new System.EventHandler(this.cmpcmdDrillingProfiles_Click);
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabPrimary);
            this.tabMain.Controls.Add(this.tabDrillingDetails);
            this.tabMain.Controls.Add(this.tabEnhancedOilRecovery);
            this.tabMain.Controls.Add(this.tabEnvironment);
            this.tabMain.Location = new System.Drawing.Point(8, 28);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(312, 299);
            this.tabMain.TabIndex = 1;
            // 
            // tabPrimary
            // 
            this.tabPrimary.Controls.Add(this.gbWellDetails);
            this.tabPrimary.Controls.Add(this.gbRigDetails);
            this.tabPrimary.Location = new System.Drawing.Point(4, 22);
            this.tabPrimary.Name = "tabPrimary";
            this.tabPrimary.Size = new System.Drawing.Size(304, 273);
            this.tabPrimary.TabIndex = 0;
            this.tabPrimary.Text = "Primary";
            // 
            // gbWellDetails
            // 
            this.gbWellDetails.Controls.Add(this.qvaltxtProdWells);
            this.gbWellDetails.Controls.Add(this.lblPumpedWells);
            this.gbWellDetails.Controls.Add(this.qvaltxtGIFlow);
            this.gbWellDetails.Controls.Add(this.qvalcboPumpedWells);
            this.gbWellDetails.Controls.Add(this.qvalcboProdWellType);
            this.gbWellDetails.Controls.Add(this.qvaltxtProdFlow);
            this.gbWellDetails.Controls.Add(this.txtNoProductionType);
            this.gbWellDetails.Controls.Add(this.qvaltxtNoPumpedWells);
            this.gbWellDetails.Controls.Add(this.qvaltxtDisposal);
            this.gbWellDetails.Controls.Add(this.label5);
            this.gbWellDetails.Controls.Add(this.lblFlowrateHeader);
            this.gbWellDetails.Controls.Add(this.lblNumberOfWells);
            this.gbWellDetails.Controls.Add(this.lblWI);
            this.gbWellDetails.Controls.Add(this.qvaltxtGIWells);
            this.gbWellDetails.Controls.Add(this.qvaltxtWIFlow);
            this.gbWellDetails.Controls.Add(this.lblExploration);
            this.gbWellDetails.Controls.Add(this.lblProduction);
            this.gbWellDetails.Controls.Add(this.qvaltxtWIWells);
            this.gbWellDetails.Controls.Add(this.lblDisposal);
            this.gbWellDetails.Controls.Add(this.qvaltxtExWells);
            this.gbWellDetails.Controls.Add(this.lblGI);
            this.gbWellDetails.Location = new System.Drawing.Point(4, 63);
            this.gbWellDetails.Name = "gbWellDetails";
            this.gbWellDetails.Size = new System.Drawing.Size(294, 202);
            this.gbWellDetails.TabIndex = 1;
            this.gbWellDetails.TabStop = false;
            this.gbWellDetails.Text = "Well details";
            // 
            // qvaltxtProdWells
            // 
            this.qvaltxtProdWells.Caption = "";
            this.qvaltxtProdWells.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.qvaltxtProdWells.Location = new System.Drawing.Point(89, 94);
            this.qvaltxtProdWells.Margin1 = 15;
            this.qvaltxtProdWells.Margin2 = 40;
            this.qvaltxtProdWells.Name = "qvaltxtProdWells";
            this.qvaltxtProdWells.Size = new System.Drawing.Size(42, 24);
            this.qvaltxtProdWells.TabIndex = 3;
            this.qvaltxtProdWells.ValueChanged += new ValueChangedEventHandler(this.ProductionWellsValueChanged);
            this.qvaltxtProdWells.LockStatusChanged += new LockStatusChangedEventHandler(this.ProductionWellsLockChanged);
            // 
            // lblPumpedWells
            // 
            this.lblPumpedWells.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblPumpedWells.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblPumpedWells.Location = new System.Drawing.Point(8, 51);
            this.lblPumpedWells.Name = "lblPumpedWells";
            this.lblPumpedWells.Size = new System.Drawing.Size(68, 16);
            this.lblPumpedWells.TabIndex = 2;
            this.lblPumpedWells.Text = " Pumped wells";
            // 
            // qvaltxtGIFlow
            // 
            this.qvaltxtGIFlow.Caption = "";
            this.qvaltxtGIFlow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.qvaltxtGIFlow.Location = new System.Drawing.Point(133, 146);
            this.qvaltxtGIFlow.Margin1 = 15;
            this.qvaltxtGIFlow.Margin2 = 78;
            this.qvaltxtGIFlow.Name = "qvaltxtGIFlow";
            this.qvaltxtGIFlow.Precision = new Precision(QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtGIFlow.Size = new System.Drawing.Size(145, 24);
            this.qvaltxtGIFlow.TabIndex = 10;
            this.qvaltxtGIFlow.LockStatusChanged += new LockStatusChangedEventHandler(this.GeneralLockChanged);
            // 
            // qvalcboPumpedWells
            // 
            this.qvalcboPumpedWells.Caption = " Pumped wells";
            this.qvalcboPumpedWells.Location = new System.Drawing.Point(8, 50);
            this.qvalcboPumpedWells.Margin1 = 76;
            this.qvalcboPumpedWells.Margin2 = 281;
            this.qvalcboPumpedWells.Name = "qvalcboPumpedWells";
            this.qvalcboPumpedWells.Size = new System.Drawing.Size(282, 24);
            this.qvalcboPumpedWells.TabIndex = 2;
            this.qvalcboPumpedWells.UseEnumeration = false;
            this.qvalcboPumpedWells.ValueChanged += new ValueChangedEventHandler(this.PumpedWellsChanged);
            this.qvalcboPumpedWells.LockStatusChanged += new LockStatusChangedEventHandler(this.GeneralLockChanged);
            // 
            // qvalcboProdWellType
            // 
            this.qvalcboProdWellType.Caption = " Well type";
            this.qvalcboProdWellType.Location = new System.Drawing.Point(8, 20);
            this.qvalcboProdWellType.Margin1 = 76;
            this.qvalcboProdWellType.Margin2 = 281;
            this.qvalcboProdWellType.Name = "qvalcboProdWellType";
            this.qvalcboProdWellType.Size = new System.Drawing.Size(282, 24);
            this.qvalcboProdWellType.TabIndex = 0;
            this.qvalcboProdWellType.UseEnumeration = false;
            this.qvalcboProdWellType.ValueChanged += new ValueChangedEventHandler(this.ProductionWellTypeValueChanged);
            this.qvalcboProdWellType.LockStatusChanged += new LockStatusChangedEventHandler(this.ProductionWellTypeLockChanged);
            // 
            // qvaltxtProdFlow
            // 
            this.qvaltxtProdFlow.Caption = "";
            this.qvaltxtProdFlow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.qvaltxtProdFlow.Location = new System.Drawing.Point(133, 94);
            this.qvaltxtProdFlow.Margin1 = 15;
            this.qvaltxtProdFlow.Margin2 = 78;
            this.qvaltxtProdFlow.Name = "qvaltxtProdFlow";
            this.qvaltxtProdFlow.Precision = new Precision(QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtProdFlow.Size = new System.Drawing.Size(145, 22);
            this.qvaltxtProdFlow.TabIndex = 4;
            this.qvaltxtProdFlow.ValueChanged += new ValueChangedEventHandler(this.ProductionFlowChanged);
            this.qvaltxtProdFlow.LockStatusChanged += new LockStatusChangedEventHandler(this.GeneralLockChanged);
            // 
            // txtNoProductionType
            // 
            this.txtNoProductionType.BackColor = System.Drawing.SystemColors.Control;
            this.txtNoProductionType.Location = new System.Drawing.Point(91, 20);
            this.txtNoProductionType.Name = "txtNoProductionType";
            this.txtNoProductionType.ReadOnly = true;
            this.txtNoProductionType.Size = new System.Drawing.Size(195, 20);
            this.txtNoProductionType.TabIndex = 1;
            this.txtNoProductionType.TabStop = false;
            this.txtNoProductionType.Text = "Natural";
            // 
            // qvaltxtNoPumpedWells
            // 
            this.qvaltxtNoPumpedWells.Caption = "";
            this.qvaltxtNoPumpedWells.Location = new System.Drawing.Point(12, 50);
            this.qvaltxtNoPumpedWells.Margin1 = 72;
            this.qvaltxtNoPumpedWells.Margin2 = 277;
            this.qvaltxtNoPumpedWells.Name = "qvaltxtNoPumpedWells";
            this.qvaltxtNoPumpedWells.Size = new System.Drawing.Size(278, 22);
            this.qvaltxtNoPumpedWells.TabIndex = 3;
            this.qvaltxtNoPumpedWells.TabStop = false;
            // 
            // qvaltxtDisposal
            // 
            this.qvaltxtDisposal.Caption = "";
            this.qvaltxtDisposal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.qvaltxtDisposal.Location = new System.Drawing.Point(89, 172);
            this.qvaltxtDisposal.Margin1 = 15;
            this.qvaltxtDisposal.Margin2 = 40;
            this.qvaltxtDisposal.Name = "qvaltxtDisposal";
            this.qvaltxtDisposal.Size = new System.Drawing.Size(42, 24);
            this.qvaltxtDisposal.TabIndex = 12;
            this.qvaltxtDisposal.LockStatusChanged += new LockStatusChangedEventHandler(this.GeneralLockChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 23);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(51, 13);
            this.label5.TabIndex = 5;
            this.label5.Text = "Well type";
            // 
            // lblFlowrateHeader
            // 
            this.lblFlowrateHeader.Location = new System.Drawing.Point(155, 77);
            this.lblFlowrateHeader.Name = "lblFlowrateHeader";
            this.lblFlowrateHeader.Size = new System.Drawing.Size(48, 16);
            this.lblFlowrateHeader.TabIndex = 1;
            this.lblFlowrateHeader.Text = "Flowrate";
            this.lblFlowrateHeader.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblNumberOfWells
            // 
            this.lblNumberOfWells.AutoSize = true;
            this.lblNumberOfWells.Location = new System.Drawing.Point(102, 77);
            this.lblNumberOfWells.Name = "lblNumberOfWells";
            this.lblNumberOfWells.Size = new System.Drawing.Size(33, 13);
            this.lblNumberOfWells.TabIndex = 0;
            this.lblNumberOfWells.Text = "Wells";
            this.lblNumberOfWells.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblWI
            // 
            this.lblWI.Location = new System.Drawing.Point(9, 122);
            this.lblWI.Name = "lblWI";
            this.lblWI.Size = new System.Drawing.Size(84, 25);
            this.lblWI.TabIndex = 5;
            this.lblWI.Text = "Water injection";
            // 
            // qvaltxtGIWells
            // 
            this.qvaltxtGIWells.Caption = "";
            this.qvaltxtGIWells.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.qvaltxtGIWells.Location = new System.Drawing.Point(89, 146);
            this.qvaltxtGIWells.Margin1 = 15;
            this.qvaltxtGIWells.Margin2 = 40;
            this.qvaltxtGIWells.Name = "qvaltxtGIWells";
            this.qvaltxtGIWells.Size = new System.Drawing.Size(42, 24);
            this.qvaltxtGIWells.TabIndex = 9;
            this.qvaltxtGIWells.ValueChanged += new ValueChangedEventHandler(this.GasInjectionWellsValueChanged);
            this.qvaltxtGIWells.LockStatusChanged += new LockStatusChangedEventHandler(this.GasInjectionWellsLockChanged);
            // 
            // qvaltxtWIFlow
            // 
            this.qvaltxtWIFlow.Caption = "";
            this.qvaltxtWIFlow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.qvaltxtWIFlow.Location = new System.Drawing.Point(133, 120);
            this.qvaltxtWIFlow.Margin1 = 15;
            this.qvaltxtWIFlow.Margin2 = 78;
            this.qvaltxtWIFlow.Name = "qvaltxtWIFlow";
            this.qvaltxtWIFlow.Precision = new Precision(QPrecisionType.DecimalPlaces, 1);
            this.qvaltxtWIFlow.Size = new System.Drawing.Size(145, 22);
            this.qvaltxtWIFlow.TabIndex = 7;
            this.qvaltxtWIFlow.LockStatusChanged += new LockStatusChangedEventHandler(this.GeneralLockChanged);
            // 
            // lblExploration
            // 
            this.lblExploration.Location = new System.Drawing.Point(9, 96);
            this.lblExploration.Name = "lblExploration";
            this.lblExploration.Size = new System.Drawing.Size(84, 19);
            this.lblExploration.TabIndex = 9;
            this.lblExploration.Text = "Exploration";
            // 
            // lblProduction
            // 
            this.lblProduction.Location = new System.Drawing.Point(9, 96);
            this.lblProduction.Name = "lblProduction";
            this.lblProduction.Size = new System.Drawing.Size(84, 19);
            this.lblProduction.TabIndex = 2;
            this.lblProduction.Text = "Production";
            // 
            // qvaltxtWIWells
            // 
            this.qvaltxtWIWells.Caption = "";
            this.qvaltxtWIWells.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.qvaltxtWIWells.Location = new System.Drawing.Point(89, 120);
            this.qvaltxtWIWells.Margin1 = 15;
            this.qvaltxtWIWells.Margin2 = 40;
            this.qvaltxtWIWells.Name = "qvaltxtWIWells";
            this.qvaltxtWIWells.Size = new System.Drawing.Size(42, 24);
            this.qvaltxtWIWells.TabIndex = 6;
            this.qvaltxtWIWells.ValueChanged += new ValueChangedEventHandler(this.WaterInjectionWellsValueChanged);
            this.qvaltxtWIWells.LockStatusChanged += new LockStatusChangedEventHandler(this.WaterInjectionWellsLockChanged);
            // 
            // lblDisposal
            // 
            this.lblDisposal.Location = new System.Drawing.Point(9, 176);
            this.lblDisposal.Name = "lblDisposal";
            this.lblDisposal.Size = new System.Drawing.Size(60, 16);
            this.lblDisposal.TabIndex = 11;
            this.lblDisposal.Text = "Disposal";
            // 
            // qvaltxtExWells
            // 
            this.qvaltxtExWells.Caption = "";
            this.qvaltxtExWells.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.qvaltxtExWells.Location = new System.Drawing.Point(89, 94);
            this.qvaltxtExWells.Margin1 = 15;
            this.qvaltxtExWells.Margin2 = 40;
            this.qvaltxtExWells.Name = "qvaltxtExWells";
            this.qvaltxtExWells.Size = new System.Drawing.Size(44, 24);
            this.qvaltxtExWells.TabIndex = 10;
            this.qvaltxtExWells.LockStatusChanged += new LockStatusChangedEventHandler(this.GeneralLockChanged);
            // 
            // lblGI
            // 
            this.lblGI.Location = new System.Drawing.Point(9, 148);
            this.lblGI.Name = "lblGI";
            this.lblGI.Size = new System.Drawing.Size(76, 25);
            this.lblGI.TabIndex = 8;
            this.lblGI.Text = "Gas injection";
            // 
            // gbRigDetails
            // 
            this.gbRigDetails.Controls.Add(this.lblDisabledRigClass);
            this.gbRigDetails.Controls.Add(this.qvalcboRigClass);
            this.gbRigDetails.Controls.Add(this.qvaltxtDisabledRigClass);
            this.gbRigDetails.Location = new System.Drawing.Point(4, 6);
            this.gbRigDetails.Name = "gbRigDetails";
            this.gbRigDetails.Size = new System.Drawing.Size(294, 51);
            this.gbRigDetails.TabIndex = 0;
            this.gbRigDetails.TabStop = false;
            this.gbRigDetails.Text = "Rig details";
            // 
            // lblDisabledRigClass
            // 
            this.lblDisabledRigClass.AutoSize = true;
            this.lblDisabledRigClass.Location = new System.Drawing.Point(8, 23);
            this.lblDisabledRigClass.Name = "lblDisabledRigClass";
            this.lblDisabledRigClass.Size = new System.Drawing.Size(52, 13);
            this.lblDisabledRigClass.TabIndex = 3;
            this.lblDisabledRigClass.Text = "Drilling rig";
            // 
            // qvalcboRigClass
            // 
            this.qvalcboRigClass.Caption = "";
            this.qvalcboRigClass.Location = new System.Drawing.Point(14, 19);
            this.qvalcboRigClass.Margin1 = 70;
            this.qvalcboRigClass.Margin2 = 275;
            this.qvalcboRigClass.Name = "qvalcboRigClass";
            this.qvalcboRigClass.Size = new System.Drawing.Size(278, 24);
            this.qvalcboRigClass.TabIndex = 0;
            this.qvalcboRigClass.UseEnumeration = false;
            this.qvalcboRigClass.LockStatusChanged += new LockStatusChangedEventHandler(this.GeneralLockChanged);
            // 
            // qvaltxtDisabledRigClass
            // 
            this.qvaltxtDisabledRigClass.Caption = "";
            this.qvaltxtDisabledRigClass.Location = new System.Drawing.Point(14, 19);
            this.qvaltxtDisabledRigClass.Margin1 = 70;
            this.qvaltxtDisabledRigClass.Margin2 = 275;
            this.qvaltxtDisabledRigClass.Name = "qvaltxtDisabledRigClass";
            this.qvaltxtDisabledRigClass.ReadOnly = true;
            this.qvaltxtDisabledRigClass.Size = new System.Drawing.Size(278, 22);
            this.qvaltxtDisabledRigClass.TabIndex = 1;
            this.qvaltxtDisabledRigClass.TabStop = false;
            // 
            // tabDrillingDetails
            // 
            this.tabDrillingDetails.BackColor = System.Drawing.SystemColors.Control;
            this.tabDrillingDetails.Controls.Add(this.gbWellDesign);
            this.tabDrillingDetails.Controls.Add(this.gbDrillingInputs);
            this.tabDrillingDetails.Location = new System.Drawing.Point(4, 22);
            this.tabDrillingDetails.Name = "tabDrillingDetails";
            this.tabDrillingDetails.Padding = new System.Windows.Forms.Padding(3);
            this.tabDrillingDetails.Size = new System.Drawing.Size(304, 273);
            this.tabDrillingDetails.TabIndex = 3;
            this.tabDrillingDetails.Text = "Drilling details";
            // 
            // gbWellDesign
            // 
            this.gbWellDesign.Controls.Add(this.qvalcboTubingMaterial);
            this.gbWellDesign.Controls.Add(this.lblGeometry);
            this.gbWellDesign.Controls.Add(this.qvaltxtDisabledGeometry);
            this.gbWellDesign.Controls.Add(this.qvalcboGeometry);
            this.gbWellDesign.Controls.Add(this.lblDegrees);
            this.gbWellDesign.Controls.Add(this.qvaltxtLongestStepout);
            this.gbWellDesign.Controls.Add(this.qvaltxtRateOfBuild);
            this.gbWellDesign.Location = new System.Drawing.Point(4, 128);
            this.gbWellDesign.Name = "gbWellDesign";
            this.gbWellDesign.Size = new System.Drawing.Size(294, 137);
            this.gbWellDesign.TabIndex = 1;
            this.gbWellDesign.TabStop = false;
            this.gbWellDesign.Text = "Well design";
            // 
            // qvalcboTubingMaterial
            // 
            this.qvalcboTubingMaterial.Caption = "Tubing material";
            this.qvalcboTubingMaterial.Location = new System.Drawing.Point(8, 106);
            this.qvalcboTubingMaterial.Margin1 = 90;
            this.qvalcboTubingMaterial.Margin2 = 275;
            this.qvalcboTubingMaterial.Name = "qvalcboTubingMaterial";
            this.qvalcboTubingMaterial.Size = new System.Drawing.Size(278, 24);
            this.qvalcboTubingMaterial.TabIndex = 6;
            this.qvalcboTubingMaterial.UseEnumeration = false;
            // 
            // lblGeometry
            // 
            this.lblGeometry.Location = new System.Drawing.Point(4, 23);
            this.lblGeometry.Name = "lblGeometry";
            this.lblGeometry.Size = new System.Drawing.Size(60, 16);
            this.lblGeometry.TabIndex = 1;
            this.lblGeometry.Text = "Geometry";
            // 
            // qvaltxtDisabledGeometry
            // 
            this.qvaltxtDisabledGeometry.Caption = "";
            this.qvaltxtDisabledGeometry.Location = new System.Drawing.Point(8, 19);
            this.qvaltxtDisabledGeometry.Margin1 = 70;
            this.qvaltxtDisabledGeometry.Margin2 = 275;
            this.qvaltxtDisabledGeometry.Name = "qvaltxtDisabledGeometry";
            this.qvaltxtDisabledGeometry.ReadOnly = true;
            this.qvaltxtDisabledGeometry.Size = new System.Drawing.Size(278, 22);
            this.qvaltxtDisabledGeometry.TabIndex = 2;
            this.qvaltxtDisabledGeometry.TabStop = false;
            // 
            // qvalcboGeometry
            // 
            this.qvalcboGeometry.Caption = "";
            this.qvalcboGeometry.Location = new System.Drawing.Point(2, 19);
            this.qvalcboGeometry.Margin1 = 72;
            this.qvalcboGeometry.Margin2 = 281;
            this.qvalcboGeometry.Name = "qvalcboGeometry";
            this.qvalcboGeometry.Size = new System.Drawing.Size(284, 24);
            this.qvalcboGeometry.TabIndex = 3;
            this.qvalcboGeometry.UseEnumeration = false;
            this.qvalcboGeometry.ValueChanged += new ValueChangedEventHandler(this.WellProfileValueChanged);
            this.qvalcboGeometry.LockStatusChanged += new LockStatusChangedEventHandler(this.WellProfileLockChanged);
            // 
            // lblDegrees
            // 
            this.lblDegrees.AutoSize = true;
            this.lblDegrees.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDegrees.Location = new System.Drawing.Point(243, 76);
            this.lblDegrees.Name = "lblDegrees";
            this.lblDegrees.Size = new System.Drawing.Size(45, 13);
            this.lblDegrees.TabIndex = 5;
            this.lblDegrees.Text = "degrees";
            // 
            // qvaltxtLongestStepout
            // 
            this.qvaltxtLongestStepout.Caption = "Longest stepout";
            this.qvaltxtLongestStepout.Location = new System.Drawing.Point(8, 47);
            this.qvaltxtLongestStepout.Name = "qvaltxtLongestStepout";
            this.qvaltxtLongestStepout.Size = new System.Drawing.Size(270, 24);
            this.qvaltxtLongestStepout.TabIndex = 3;
            this.qvaltxtLongestStepout.LockStatusChanged += new LockStatusChangedEventHandler(this.GeneralLockChanged);
            // 
            // qvaltxtRateOfBuild
            // 
            this.qvaltxtRateOfBuild.Caption = "Rate of build ( deg / 30 m )";
            this.qvaltxtRateOfBuild.Location = new System.Drawing.Point(8, 76);
            this.qvaltxtRateOfBuild.Name = "qvaltxtRateOfBuild";
            this.qvaltxtRateOfBuild.Size = new System.Drawing.Size(270, 24);
            this.qvaltxtRateOfBuild.TabIndex = 4;
            this.qvaltxtRateOfBuild.LockStatusChanged += new LockStatusChangedEventHandler(this.GeneralLockChanged);
            // 
            // gbDrillingInputs
            // 
            this.gbDrillingInputs.Controls.Add(this.qvaltxtResTemperature);
            this.gbDrillingInputs.Controls.Add(this.qvaltxtResPressure);
            this.gbDrillingInputs.Controls.Add(this.qvalchkAcidGas);
            this.gbDrillingInputs.Controls.Add(this.qvaltxtResDepth);
            this.gbDrillingInputs.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbDrillingInputs.Location = new System.Drawing.Point(4, 6);
            this.gbDrillingInputs.Name = "gbDrillingInputs";
            this.gbDrillingInputs.Size = new System.Drawing.Size(294, 114);
            this.gbDrillingInputs.TabIndex = 0;
            this.gbDrillingInputs.TabStop = false;
            this.gbDrillingInputs.Text = "Reservoir";
            // 
            // qvaltxtResTemperature
            // 
            this.qvaltxtResTemperature.Caption = "Reservoir temperature";
            this.qvaltxtResTemperature.Location = new System.Drawing.Point(8, 68);
            this.qvaltxtResTemperature.Name = "qvaltxtResTemperature";
            this.qvaltxtResTemperature.Size = new System.Drawing.Size(270, 24);
            this.qvaltxtResTemperature.TabIndex = 2;
            this.qvaltxtResTemperature.ValueChanged += new ValueChangedEventHandler(this.ReservoirHPHTConditionsChanged);
            this.qvaltxtResTemperature.LockStatusChanged += new LockStatusChangedEventHandler(this.GeneralLockChanged);
            // 
            // qvaltxtResPressure
            // 
            this.qvaltxtResPressure.Caption = "Reservoir pressure";
            this.qvaltxtResPressure.Location = new System.Drawing.Point(8, 44);
            this.qvaltxtResPressure.Name = "qvaltxtResPressure";
            this.qvaltxtResPressure.Size = new System.Drawing.Size(270, 24);
            this.qvaltxtResPressure.TabIndex = 1;
            this.qvaltxtResPressure.ValueChanged += new ValueChangedEventHandler(this.ReservoirHPHTConditionsChanged);
            this.qvaltxtResPressure.LockStatusChanged += new LockStatusChangedEventHandler(this.GeneralLockChanged);
            // 
            // qvalchkAcidGas
            // 
            this.qvalchkAcidGas.Caption = "Acid gas";
            this.qvalchkAcidGas.Location = new System.Drawing.Point(10, 91);
            this.qvalchkAcidGas.Name = "qvalchkAcidGas";
            this.qvalchkAcidGas.Size = new System.Drawing.Size(181, 18);
            this.qvalchkAcidGas.TabIndex = 3;
            this.qvalchkAcidGas.LockStatusChanged += new LockStatusChangedEventHandler(this.GeneralLockChanged);
            // 
            // qvaltxtResDepth
            // 
            this.qvaltxtResDepth.Caption = "Reservoir depth";
            this.qvaltxtResDepth.Location = new System.Drawing.Point(8, 20);
            this.qvaltxtResDepth.Name = "qvaltxtResDepth";
            this.qvaltxtResDepth.Size = new System.Drawing.Size(270, 24);
            this.qvaltxtResDepth.TabIndex = 0;
            this.qvaltxtResDepth.ValueChanged += new ValueChangedEventHandler(this.ReservoirDepthValueChanged);
            this.qvaltxtResDepth.LockStatusChanged += new LockStatusChangedEventHandler(this.ReservoirDepthLockChanged);
            // 
            // gbProdWellPumping
            // 
            this.gbProdWellPumping.Controls.Add(this.qvaltxtPowerPerPump);
            this.gbProdWellPumping.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbProdWellPumping.Location = new System.Drawing.Point(4, 58);
            this.gbProdWellPumping.Name = "gbProdWellPumping";
            this.gbProdWellPumping.Size = new System.Drawing.Size(294, 54);
            this.gbProdWellPumping.TabIndex = 1;
            this.gbProdWellPumping.TabStop = false;
            this.gbProdWellPumping.Text = "Production well pumping";
            // 
            // qvaltxtPowerPerPump
            // 
            this.qvaltxtPowerPerPump.Caption = "Power per pump";
            this.qvaltxtPowerPerPump.Location = new System.Drawing.Point(8, 20);
            this.qvaltxtPowerPerPump.Name = "qvaltxtPowerPerPump";
            this.qvaltxtPowerPerPump.Size = new System.Drawing.Size(270, 24);
            this.qvaltxtPowerPerPump.TabIndex = 1;
            this.qvaltxtPowerPerPump.LockStatusChanged += new LockStatusChangedEventHandler(this.GeneralLockChanged);
            // 
            // tabEnvironment
            // 
            this.tabEnvironment.Controls.Add(this.gbWinterisation);
            this.tabEnvironment.Location = new System.Drawing.Point(4, 22);
            this.tabEnvironment.Name = "tabEnvironment";
            this.tabEnvironment.Size = new System.Drawing.Size(304, 273);
            this.tabEnvironment.TabIndex = 2;
            this.tabEnvironment.Text = "Environment";
            // 
            // gbWinterisation
            // 
            this.gbWinterisation.Controls.Add(this.qvaltxtWinterisationFactor);
            this.gbWinterisation.Controls.Add(this.qvalchkWinterisation);
            this.gbWinterisation.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbWinterisation.Location = new System.Drawing.Point(4, 6);
            this.gbWinterisation.Name = "gbWinterisation";
            this.gbWinterisation.Size = new System.Drawing.Size(294, 53);
            this.gbWinterisation.TabIndex = 0;
            this.gbWinterisation.TabStop = false;
            // 
            // qvaltxtWinterisationFactor
            // 
            this.qvaltxtWinterisationFactor.Caption = "Winterisation factor per rig day cost";
            this.qvaltxtWinterisationFactor.Location = new System.Drawing.Point(8, 24);
            this.qvaltxtWinterisationFactor.Margin1 = 200;
            this.qvaltxtWinterisationFactor.Margin2 = 250;
            this.qvaltxtWinterisationFactor.Name = "qvaltxtWinterisationFactor";
            this.qvaltxtWinterisationFactor.Size = new System.Drawing.Size(280, 24);
            this.qvaltxtWinterisationFactor.TabIndex = 1;
            this.qvaltxtWinterisationFactor.LockStatusChanged += new LockStatusChangedEventHandler(this.GeneralLockChanged);
            // 
            // qvalchkWinterisation
            // 
            this.qvalchkWinterisation.Caption = "Winterisation";
            this.qvalchkWinterisation.Location = new System.Drawing.Point(10, 0);
            this.qvalchkWinterisation.Name = "qvalchkWinterisation";
            this.qvalchkWinterisation.Size = new System.Drawing.Size(112, 18);
            this.qvalchkWinterisation.TabIndex = 0;
            this.qvalchkWinterisation.ValueChanged += new ValueChangedEventHandler(this.WinterisationValueChanged);
            this.qvalchkWinterisation.LockStatusChanged += new LockStatusChangedEventHandler(this.WinterisationLockChanged);
            // 
            // tabEnhancedOilRecovery
            // 
            this.tabEnhancedOilRecovery.Controls.Add(this.grpThermalRecovery);
            this.tabEnhancedOilRecovery.Controls.Add(this.gbProdWellPumping);
            this.tabEnhancedOilRecovery.Location = new System.Drawing.Point(4, 22);
            this.tabEnhancedOilRecovery.Name = "tabEnhancedOilRecovery";
            this.tabEnhancedOilRecovery.Padding = new System.Windows.Forms.Padding(3);
            this.tabEnhancedOilRecovery.Size = new System.Drawing.Size(304, 273);
            this.tabEnhancedOilRecovery.TabIndex = 4;
            this.tabEnhancedOilRecovery.Text = "EOR";
            // 
            // grpThermalRecovery
            // 
            this.grpThermalRecovery.Controls.Add(this.qvalchkSteamInjection);
            this.grpThermalRecovery.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpThermalRecovery.Location = new System.Drawing.Point(4, 6);
            this.grpThermalRecovery.Name = "grpThermalRecovery";
            this.grpThermalRecovery.Size = new System.Drawing.Size(294, 46);
            this.grpThermalRecovery.TabIndex = 1;
            this.grpThermalRecovery.TabStop = false;
            this.grpThermalRecovery.Text = "Thermal recovery";
            // 
            // qvalchkSteamInjection
            // 
            this.qvalchkSteamInjection.Caption = "Steam injection";
            this.qvalchkSteamInjection.Location = new System.Drawing.Point(8, 19);
            this.qvalchkSteamInjection.Name = "qvalchkSteamInjection";
            this.qvalchkSteamInjection.Size = new System.Drawing.Size(183, 18);
            this.qvalchkSteamInjection.TabIndex = 0;
            // 
            // QInputSheetDrillingOnshore
            // 
            this.Name = "QInputSheetDrillingOnshore";
            this.Size = new System.Drawing.Size(324, 357);
            this.qvalcntMain.ResumeLayout(false);
            this.tabMain.ResumeLayout(false);
            this.tabPrimary.ResumeLayout(false);
            this.gbWellDetails.ResumeLayout(false);
            this.gbWellDetails.PerformLayout();
            this.gbRigDetails.ResumeLayout(false);
            this.gbRigDetails.PerformLayout();
            this.tabDrillingDetails.ResumeLayout(false);
            this.gbWellDesign.ResumeLayout(false);
            this.gbWellDesign.PerformLayout();
            this.gbDrillingInputs.ResumeLayout(false);
            this.gbProdWellPumping.ResumeLayout(false);
            this.tabEnvironment.ResumeLayout(false);
            this.gbWinterisation.ResumeLayout(false);
            this.tabEnhancedOilRecovery.ResumeLayout(false);
            this.grpThermalRecovery.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Event handling

        /// <summary>
        /// Rebuilds the profile first unless it is protected, because a protected profile must keep
        /// the user's edits. With zero or fewer wells in AllWells the dialog is refused.
        /// </summary>
        private void cmpcmdDrillingProfiles_Click(object sender, EventArgs e)
        {
            // The wait cursor covers the possible CalculateMeOnly below. It is reset before the
            // message box so the warning does not show a busy cursor.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            var drillingOnshore = _DrillingOnshore;

            // The QValue object is captured so the OK action can set and lock this same entry
            // later.
            QValue ProtectedDrillingProfile = drillingOnshore.Properties["ProtectedDrillingProfile"];
            if (!ProtectedDrillingProfile.ToBoolean())
            {
                // A protected profile is left as it is, so the AllWells check below counts the
                // wells of the accepted profile.
                drillingOnshore.CalculateMeOnly();
            }

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            // Example: AllWells of 0 shows the warning and returns before any clone is made.
            // Nothing then needs undoing.
            if (drillingOnshore.Properties["AllWells"].ToInt() <= 0)
            {
                System.Windows.Forms.MessageBox.Show(this, "There are no wells. QUE$TOR cannot display a drilling profile.", "QUE$TOR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return;
            }

            // One DomainManager instance holds the clone used for both undo on Cancel and reset on
            // OK.
            DomainManager domainManager = DomainManager.Instance();

            // ShowComponentForm receives a factory for the dialog and separate actions for OK and
            // Cancel.
            ShowComponentForm(
                form: () =>
                {
                    // The component is cloned before the dialog opens so that Cancel can roll back
                    // through UndoChangeWithinComponent. On OK the clone is dropped with
                    // ResetLastClone.
                    domainManager.CloneComponent(drillingOnshore);
                    return new frmDrillingOnshoreProfiles(drillingOnshore);
                },
                actionOnOk: () =>
                {
                    // The saved clone is dropped first, because OK keeps the edits and no undo
                    // will follow.
                    domainManager.ResetLastClone();
                    if (_DrillingOnshore.IsExplorationType)
                    {
                        // Accepting a profile locks the well counts of the current mode. This
                        // stops later calculations from overwriting the counts the profile was
                        // built from.
                        _DrillingOnshore_TE["ExplorationAppraisalWells"].IsLocked = true;
                    }
                    else
                    {
                        // All four production-side counts are locked together, matching the four
                        // production count controls that UpdateAppearanceOfInputSheet makes
                        // read-only.
                        _DrillingOnshore_TE["ProductionWells"].IsLocked = true;
                        _DrillingOnshore_TE["WIWells"].IsLocked = true;
                        _DrillingOnshore_TE["GIWells"].IsLocked = true;
                        _DrillingOnshore_TE["Disposal"].IsLocked = true;
                    }

                    // Setting the flag to true and locking it makes the sheet treat the profile as
                    // user-owned until it is restored or unlocked.
                    ProtectedDrillingProfile.ForceParse(true);
                    // Locked after ForceParse, so the true value is also held against later
                    // calculation.
                    ProtectedDrillingProfile.IsLocked = true;

                    // With the flag now true, this hides the rig class combo, shows the read-only
                    // copies and shows the restore button.
                    UpdateAppearanceOfInputSheet();
                    // Must come after the flag is set. UpdateWellSelection then reads the counts
                    // back from the accepted profile.
                    UpdateWellSelection();

                    // Calculation is set before Apply so the sheet's apply step recalculates the
                    // edited component.
                    drillingOnshore.Calculation = true;
                    Apply();
                },
                actionOnCancel: () =>
                {
                    // Rolls the component back to the clone taken when the dialog opened, within
                    // the current project.
                    domainManager.UndoChangeWithinComponent(drillingOnshore, domainManager.Project);
                    // After the undo, the component is recalculated so its derived values match
                    // the restored state again.
                    drillingOnshore.CalculateMeOnly();
                });
        }

        /// <summary>
        /// Same clone/undo pattern as the profiles dialog. On OK the sheet raises the cost update
        /// rather than calling Apply.
        /// </summary>
        private void cmpcmdDrillingCurves_Click(object sender, EventArgs e)
        {
            // Same DomainManager as the profiles dialog, so the clone and undo pair works the same
            // way.
            DomainManager domainManager = DomainManager.Instance();

            ShowComponentForm(
                form: () =>
                {
                    domainManager.CloneComponent(_DrillingOnshore);
                    return new frmDrillingOnshoreCurves(_DrillingOnshore);
                },
                actionOnOk: () =>
                {
                    domainManager.ResetLastClone();
                    // Marks the component for calculation before the cost update is raised.
                    _DrillingOnshore.Calculation = true;
                    RaiseUpdateCostEvent();
                },
                actionOnCancel: () =>
                {
                    // Unlike the profiles dialog, Cancel here does not recalculate after the undo.
                    domainManager.UndoChangeWithinComponent(_DrillingOnshore, domainManager.Project);
                });
        }


        /// <summary>
        /// Asks for confirmation before dropping protection, because regenerating the profile
        /// discards the user's profile edits. On any answer but Yes nothing changes.
        /// </summary>
        protected override void ExtraFunctionalityOnClick()
        {
            // The warning text is built once and shown as a Yes/No question.
            string message
                = "The drilling profiles will be regenerated from the default number of wells." + Environment.NewLine
                + "User changes to the drilling profiles will be lost. Do you want to continue?";

            if (MessageBox.Show(
                this
                , message
                , "QUE$TOR"
                , MessageBoxButtons.YesNo
                , MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                // Uses the sheet's own Cursor property rather than Cursor.Current, and resets it
                // after Apply.
                Cursor = Cursors.WaitCursor;
                ForceUnlockDrillingProfile();
                // Called after the unlock, so the flag is false and the well-count locks are
                // cleared. Apply then rebuilds the profile from default counts.
                UpdateWellSelection();
                // Apply runs with the flag already false, so the component is recalculated without
                // a protected profile.
                Apply();
                // With protection cleared, this hides the restore button and makes the well and
                // reservoir inputs editable again.
                UpdateAppearanceOfInputSheet();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The parameterless form always allows counts to be read from a protected profile.
        /// </summary>
        private void UpdateWellSelection()
        {
            UpdateWellSelection(true);
        }
        /// <summary>
        /// Reloads every well-count control from the component after ApplyChanges so the sheet
        /// shows the counts it now holds. When countWellsInProfile is true and the profile is
        /// protected, the counts are first taken from the drilling profile itself.
        /// </summary>
        private void UpdateWellSelection(bool countWellsInProfile)
        {
            // Read once at the start. SetWellsFromDrillingProfile and ApplyChanges below do not
            // change this local copy.
            bool protectedDrillingProfile = _DrillingOnshore_TE["ProtectedDrillingProfile"].ToBoolean();
            if (protectedDrillingProfile && countWellsInProfile)
            {
                // Only with both a protected profile and countWellsInProfile true are the counts
                // overwritten from the profile before ApplyChanges.
                _DrillingOnshore.SetWellsFromDrillingProfile();
            }
            // With no protected profile the well counts must be free to recalculate, so their
            // locks are cleared. The ProtectedDrillingProfile value keeps its own lock.
            if (!protectedDrillingProfile)
            {
                // Exploration and disposal counts are unlocked too, so neither mode keeps a stale
                // locked count.
                _DrillingOnshore_TE["ProductionWells"].IsLocked = false;
                _DrillingOnshore_TE["WIWells"].IsLocked = false;
                _DrillingOnshore_TE["GIWells"].IsLocked = false;
                _DrillingOnshore_TE["ExplorationAppraisalWells"].IsLocked = false;
                _DrillingOnshore_TE["Disposal"].IsLocked = false;
            }
            // Runs after the lock changes so the recalculation sees unlocked counts and can
            // replace them.
            _DrillingOnshore.ApplyChanges();

            // Each count control is rebound to its current entry and redrawn, so it shows the
            // value ApplyChanges left.
            qvaltxtProdWells.QValue = _DrillingOnshore_TE["ProductionWells"];
            qvaltxtProdWells.RefreshControl();

            qvaltxtWIWells.QValue = _DrillingOnshore_TE["WIWells"];
            qvaltxtWIWells.RefreshControl();

            qvaltxtGIWells.QValue = _DrillingOnshore_TE["GIWells"];
            qvaltxtGIWells.RefreshControl();

            qvaltxtExWells.QValue = _DrillingOnshore_TE["ExplorationAppraisalWells"];
            qvaltxtExWells.RefreshControl();

            qvaltxtDisposal.QValue = _DrillingOnshore_TE["Disposal"];
            qvaltxtDisposal.RefreshControl();

            // Flows are only redrawn, not rebound, because their controls keep the same entries.
            qvaltxtProdFlow.RefreshControl();
            qvaltxtWIFlow.RefreshControl();
            qvaltxtGIFlow.RefreshControl();
            qvaltxtExWells.RefreshControl();
            qvaltxtDisposal.RefreshControl();
        }

        /// <summary>
        /// The ProtectedDrillingProfile value drives the whole sheet. When it is true the rig class
        /// and geometry are shown as read-only copies, and well counts, reservoir depth, pressure,
        /// temperature, stepout and build rate become read-only. The "Restore default drilling
        /// profiles" button appears only in that state.
        /// </summary>
        private void UpdateAppearanceOfInputSheet()
        {
            // The ProtectedDrillingProfile entry is read once and used for every control below.
            bool wellProfileEditDisabled
                    = _DrillingOnshore_TE["ProtectedDrillingProfile"].ToBoolean();
            if (wellProfileEditDisabled)
            {
                // The read-only boxes share the combo boxes' QValue objects, so they show the same
                // rig class and geometry the combos hold.
                qvaltxtDisabledRigClass.QValue = qvalcboRigClass.QValue;
                qvaltxtDisabledGeometry.QValue = qvalcboGeometry.QValue;
                // An empty caption with false hides the restore button, which is used only to drop
                // protection.
                DimensionExtraFunctionalityButton("Restore default drilling profiles", true);
            }
            else
            {
                // The read-only boxes are unbound when hidden, so they hold no reference to the
                // combo values.
                qvaltxtDisabledRigClass.QValue = null;
                qvaltxtDisabledGeometry.QValue = null;
                DimensionExtraFunctionalityButton(string.Empty, false);
            }

            qvaltxtDisabledRigClass.Visible = wellProfileEditDisabled;
            qvaltxtDisabledGeometry.RefreshControl();

            // The rig class combo is hidden rather than disabled. The read-only box at the same
            // position, (14, 19), takes its place.
            qvalcboRigClass.Visible = !wellProfileEditDisabled;
            qvalcboRigClass.RefreshControl();

            qvaltxtDisabledGeometry.Visible = wellProfileEditDisabled;
            qvaltxtDisabledGeometry.RefreshControl();

            // The geometry combo stays visible but disabled, while its read-only copy is shown as
            // well.
            qvalcboGeometry.Enabled = !wellProfileEditDisabled;
            qvalcboGeometry.RefreshControl();

            // ReadOnly, not Enabled, is used for these inputs, so they keep their values on screen
            // while protected.
            qvaltxtProdWells.ReadOnly = wellProfileEditDisabled;
            qvaltxtProdWells.Refresh();

            qvaltxtWIWells.ReadOnly = wellProfileEditDisabled;
            qvaltxtWIWells.Refresh();

            qvaltxtGIWells.ReadOnly = wellProfileEditDisabled;
            qvaltxtGIWells.Refresh();

            qvaltxtExWells.ReadOnly = wellProfileEditDisabled;
            qvaltxtExWells.Refresh();

            qvaltxtDisposal.ReadOnly = wellProfileEditDisabled;
            qvaltxtDisposal.Refresh();

            qvaltxtResDepth.ReadOnly = wellProfileEditDisabled;
            qvaltxtResDepth.Refresh();

            qvaltxtResPressure.ReadOnly = wellProfileEditDisabled;
            qvaltxtResPressure.Refresh();

            qvaltxtResTemperature.ReadOnly = wellProfileEditDisabled;
            qvaltxtResTemperature.Refresh();

            qvaltxtLongestStepout.ReadOnly = wellProfileEditDisabled;
            qvaltxtLongestStepout.Refresh();

            qvaltxtRateOfBuild.ReadOnly = wellProfileEditDisabled;
            qvaltxtRateOfBuild.Refresh();
        }

        /// <summary>
        /// An empty well count for the current mode (exploration/appraisal or production) leaves
        /// nothing for a protected profile to describe. In that case protection is dropped and the
        /// sheet is rebuilt from defaults.
        /// </summary>
        private void ForceModifyWellProfileIfRequired()
        {
            // && binds tighter than ||, so this reads as (exploration and no exploration wells) or
            // (production and no production wells).
            if (_DrillingOnshore.IsExplorationType && _DrillingOnshore_TE["ExplorationAppraisalWells"].IsNull
                || !_DrillingOnshore.IsExplorationType && _DrillingOnshore_TE["ProductionWells"].IsNull)
            {
                // Clears and unlocks protection first. ApplyChanges can then rebuild defaults for
                // the empty count.
                ForceUnlockDrillingProfile();
                _DrillingOnshore.ApplyChanges();
                // Redraws read-only state now that the flag is false.
                UpdateAppearanceOfInputSheet();
                // The exploration/production switch is redrawn here because
                // ProductionOrExplorationDisplay nulls the values of the mode that is not in use.
                ProductionOrExplorationDisplay();
            }
        }

        /// <summary>
        /// Value edits always go through the shared routine, while lock changes go through it only
        /// on unlock.
        /// </summary>
        private void ProductionWellTypeValueChanged(object sender, EventArgs e)
        {
            ProductionWellTypeChanged();
        }

        /// <summary>
        /// Only unlocking triggers work here. Locking keeps the value as it is, so there is nothing
        /// to recalculate.
        /// </summary>
        private void ProductionWellTypeLockChanged(object sender, EventArgs e)
        {
            // Only do something when the control has been unlocked
            if (!((QValueControl)sender).QValue.IsLocked)
            {
                // The profile must be recalculated to allow the default profile to be restored when the lock the value is unlocked
                _DrillingOnshore.Calculate();

                // Runs the same display sequence as a value edit once Calculate has produced the
                // default well type.
                ProductionWellTypeChanged();
            }
        }

        /// <summary>
        /// The order is deliberate. The pump display and any forced profile reset come first, then
        /// geometry is rebound from the recalculated WellProfile, and only then is the mode display
        /// rebuilt.
        /// </summary>
        private void ProductionWellTypeChanged()
        {
            // Cursor.Current is set for the whole sequence below, which may calculate several
            // times.
            Cursor.Current = Cursors.WaitCursor;
            // Pump visibility and pump type are settled first, because the later Calculate calls
            // use PumpType.
            PumpedWellDisplay();
            // Runs before geometry is rebound, because a forced unlock can change WellProfile.
            ForceModifyWellProfileIfRequired();

            qvalcboGeometry.QValue = _DrillingOnshore_TE["WellProfile"];
            // Refresh repaints the combo after it has been bound to the recalculated entry.
            qvalcboGeometry.Refresh();

            // A new well type can change pumping, so power per pump is recalculated before the
            // mode display.
            UpdatePowerPerPump();
            // Last step, so the exploration label and the visible well set use the new well type.
            ProductionOrExplorationDisplay();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Power per pump depends on the chosen pump type, so any pump selection recalculates it.
        /// </summary>
        private void PumpedWellsChanged(object sender, EventArgs e)
        {
            UpdatePowerPerPump();
        }

        /// <summary>
        /// For well types other than 3 the pump type is cleared and unlocked. This stops a value
        /// left over from an earlier selection from affecting the calculation.
        /// </summary>
        private void PumpedWellDisplay()
        {
            // The combo is bound to ProductionWellType2, so this is the same test used at
            // start-up.
            if (qvalcboProdWellType.QValue.ToInt() == 3)
            {
                // Calculate pump type to ensure most conservative type is selected if locked to a different value
                _DrillingOnshore.CalculatePumpType(_DrillingOnshore_TE["ProductionWells"], _DrillingOnshore_TE["PumpType"]);

                qvalcboPumpedWells.Visible = true;
                // Bound after CalculatePumpType so the selector shows the value that call may have
                // changed.
                qvalcboPumpedWells.QValue = _DrillingOnshore_TE["PumpType"];

                qvalcboPumpedWells.Refresh();
            }
            else
            {
                // The pump type is nulled before being unlocked, so the next calculation does not
                // keep the old value.
                _DrillingOnshore_TE["PumpType"].ResetToNull();
                qvalcboPumpedWells.Visible = false;
                _DrillingOnshore_TE["PumpType"].IsLocked = false;
            }
        }

        /// <summary>
        /// A full Calculate, then only the power-per-pump box is redrawn. Other controls keep their
        /// earlier display until their own refresh.
        /// </summary>
        private void UpdatePowerPerPump()
        {
            // Called from the well type, pump type, production flow and protected depth paths.
            _DrillingOnshore.Calculate();
            qvaltxtPowerPerPump.RefreshControl();
        }

        /// <summary>
        /// Value edits run WellProfileChanged directly, with no ApplyChanges first.
        /// </summary>
        private void WellProfileValueChanged(object sender, EventArgs e)
        {
            WellProfileChanged();
        }

        private void WellProfileLockChanged(object sender, EventArgs e)
        {
            // Only do something when the control has been unlocked
            if (!((QValueControl)sender).QValue.IsLocked)
            {
                // GeneralLockChanged repeats the unlock test and runs ApplyChanges before the rig
                // class is derived again.
                GeneralLockChanged(sender, e);
                WellProfileChanged();
            }
        }

        /// <summary>
        /// The rig class is derived from the well profile, so a change to the geometry refreshes
        /// the rig class combo.
        /// </summary>
        private void WellProfileChanged()
        {
            // SetRigClass works from the current WellProfile, so it must run before the rig class
            // combo is rebound.
            _DrillingOnshore.SetRigClass();

            // Rebound because the combo may otherwise keep the entry it was bound to earlier.
            qvalcboRigClass.QValue = _DrillingOnshore_TE["RigClassType"];

            qvalcboRigClass.Refresh();
        }

        /// <summary>
        /// Parse(false) goes through value parsing rather than a plain assignment, so the change is
        /// seen as a value change.
        /// </summary>
        private void ForceUnlockDrillingProfile()
        {
            // Unlock and force a value change so that a selected profile will now be ignored.
            _DrillingOnshore_TE["ProtectedDrillingProfile"].IsLocked = false;
            // Callers read the flag after this call. Both UpdateWellSelection and
            // UpdateAppearanceOfInputSheet then see it as false.
            _DrillingOnshore_TE["ProtectedDrillingProfile"].Parse(false);
        }

        /// <summary>
        /// Each well-count value edit recalculates and redraws the flow for that count.
        /// </summary>
        private void ProductionWellsValueChanged(object sender, EventArgs e)
        {
            ProductionWellsChanged();
        }

        private void ProductionWellsLockChanged(object sender, EventArgs e)
        {
            // Only do something when the control has been unlocked
            if (!((QValueControl)sender).QValue.IsLocked)
            {
                // ApplyChanges runs first, so the unlocked count already has its default before
                // the flow is recalculated.
                GeneralLockChanged(sender, e);
                ProductionWellsChanged();
            }
        }

        private void ProductionWellsChanged()
        {
            // Only the production flow is redrawn, so a changed production count shows its new
            // flowrate.
            _DrillingOnshore.Calculate();
            qvaltxtProdFlow.RefreshControl();
        }

        /// <summary>
        /// Production flow feeds power per pump, so each flow edit redraws that box too.
        /// </summary>
        private void ProductionFlowChanged(object sender, EventArgs e)
        {
            UpdatePowerPerPump();
        }

        /// <summary>
        /// Same pattern as production wells, applied to water injection.
        /// </summary>
        private void WaterInjectionWellsValueChanged(object sender, EventArgs e)
        {
            WaterInjectionWellsChanged();
        }

        private void WaterInjectionWellsLockChanged(object sender, EventArgs e)
        {
            // Only do something when the control has been unlocked
            if (!((QValueControl)sender).QValue.IsLocked)
            {
                GeneralLockChanged(sender, e);
                WaterInjectionWellsChanged();
            }
        }

        /// <summary>
        /// Only the water injection flow box is redrawn after the full Calculate.
        /// </summary>
        private void WaterInjectionWellsChanged()
        {
            _DrillingOnshore.Calculate();
            qvaltxtWIFlow.RefreshControl();
        }

        /// <summary>
        /// Same pattern as production wells, applied to gas injection.
        /// </summary>
        private void GasInjectionWellsValueChanged(object sender, EventArgs e)
        {
            GasInjectionWellsChanged();
        }

        private void GasInjectionWellsLockChanged(object sender, EventArgs e)
        {
            // Only do something when the control has been unlocked
            if (!((QValueControl)sender).QValue.IsLocked)
            {
                GeneralLockChanged(sender, e);
                GasInjectionWellsChanged();
            }
        }

        /// <summary>
        /// Only the gas injection flow box is redrawn after the full Calculate.
        /// </summary>
        private void GasInjectionWellsChanged()
        {
            _DrillingOnshore.Calculate();
            qvaltxtGIFlow.RefreshControl();
        }

        /// <summary>
        /// Value edits go straight to the depth routine, which checks for protection itself.
        /// </summary>
        private void ReservoirDepthValueChanged(object sender, EventArgs e)
        {
            ReservoirDepthChanged();
        }

        /// <summary>
        /// Unlike the other lock handlers, this one always calls GeneralLockChanged, but after the
        /// depth recalculation rather than before it.
        /// </summary>
        private void ReservoirDepthLockChanged(object sender, EventArgs e)
        {
            // Only do something when the control has been unlocked
            if (!((QValueControl)sender).QValue.IsLocked)
            {
                // On unlock, the depth recalculation runs first, then GeneralLockChanged applies
                // the changes.
                ReservoirDepthChanged();
            }
            // Runs on both lock and unlock, but GeneralLockChanged itself does work only on
            // unlock.
            GeneralLockChanged(sender, e);
        }

        /// <summary>
        /// With no protected profile, depth drives pressure, temperature, tubing material, rig
        /// class and pump power. With a protected profile only pump power is refreshed.
        /// </summary>
        private void ReservoirDepthChanged()
        {
            // Read at each change, so a profile accepted after the sheet opened is respected.
            bool protectedDrillingProfile = _DrillingOnshore_TE["ProtectedDrillingProfile"].ToBoolean();

            if (!protectedDrillingProfile)
            {
                // CalculateMeOnly recalculates this component, and the five controls that follow
                // from depth are redrawn.
                _DrillingOnshore.CalculateMeOnly();
                qvaltxtResPressure.RefreshControl();
                qvaltxtResTemperature.RefreshControl();
                qvalcboTubingMaterial.RefreshControl();
                qvalcboRigClass.RefreshControl();
                qvaltxtPowerPerPump.RefreshControl();
            }
            else
            {
                // power per pump may change because of rig class when the depth changes
                UpdatePowerPerPump();
            }
        }

        /// <summary>
        /// Reservoir pressure and temperature only feed the tubing material choice on this sheet.
        /// </summary>
        private void ReservoirHPHTConditionsChanged(object sender, EventArgs e)
        {
            // Pressure and temperature edits recalculate without checking protection, then redraw
            // the tubing material only.
            _DrillingOnshore.CalculateMeOnly();
            qvalcboTubingMaterial.RefreshControl();
        }

        /// <summary>
        /// A winterisation toggle recalculates the component and redraws its factor.
        /// </summary>
        private void WinterisationValueChanged(object sender, EventArgs e)
        {
            WinterisationChanged();
        }

        private void WinterisationLockChanged(object sender, EventArgs e)
        {
            // Only do something when the control has been unlocked
            if (!((QValueControl)sender).QValue.IsLocked)
            {
                // ApplyChanges from GeneralLockChanged runs before CalculateMeOnly, so the factor
                // is recalculated from unlocked inputs.
                GeneralLockChanged(sender, e);
                WinterisationChanged();
            }
        }

        /// <summary>
        /// Only the factor box is redrawn, as it is the only control on this sheet tied to the
        /// winterisation flag.
        /// </summary>
        private void WinterisationChanged()
        {
            _DrillingOnshore.CalculateMeOnly();
            qvaltxtWinterisationFactor.RefreshControl();
        }

        /// <summary>
        /// Applies changes only when a value is unlocked, so the component can recalculate the
        /// default that replaces the locked value.
        /// </summary>
        private void GeneralLockChanged(object sender, EventArgs e)
        {
            // Only do something when the control has been unlocked
            if (!((QValueControl)sender).QValue.IsLocked)
            {
                // Cursor.Current is set around ApplyChanges, which may recalculate the whole
                // component.
                Cursor.Current = Cursors.WaitCursor;
                _DrillingOnshore.ApplyChanges();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// The controls are unlocked before the profile check, because
        /// ForceModifyWellProfileIfRequired depends on the now-unlocked values. The pump display is
        /// redrawn after ApplyChanges so it uses the recalculated pump type.
        /// </summary>
        protected override void OnUnlockAll()
        {
            // Covers the unlock, the possible profile reset and ApplyChanges, which can each
            // recalculate.
            Cursor.Current = Cursors.WaitCursor;

            // Unlock all controls
            this.qvalcntMain.Lock(false, false);

            // Modify the profile so the display is correct and do the production/exploration display
            ForceModifyWellProfileIfRequired();
            // Runs even when no profile reset happened, so every unlocked value gets its
            // recalculated default.
            _DrillingOnshore.ApplyChanges();

            // Update the pumped well display
            PumpedWellDisplay();

            // Base unlock-all handling runs after this sheet's own display updates.
            base.OnUnlockAll();

            // The cursor is restored only after the base call returns.
            Cursor.Current = Cursors.Default;
        }

        #endregion

    }
}
