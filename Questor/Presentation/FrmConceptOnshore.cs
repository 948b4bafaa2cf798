/*
 * Implements the dialog that picks an onshore development concept for a project. It also edits the
 * concept's product routes, water import and disposal, manifolding counts and distances, all held
 * as QValues taken from the profile that the base frmConcept supplies. The public constructor runs
 * a fixed sequence: SetupForm binds the seven route combo boxes and fills the concept list;
 * LoadLastSelectedConcept, run only when a concept already exists, copies the stored choice onto
 * the Last selected tab; GetDefaults writes the default concept into the profile; SetValues binds
 * the other controls and selects that concept. ChangeSelectedConcept then applies the concept's
 * rules, setting the _enableExports and _existingPF flags that the distance logic reads, and
 * writing ConceptID, which RefreshDistances and SetDefaultNumberOfWellpadGroups read back from the
 * profile. Combo and lock events rerun these rules, and OnOK validates, confirms a replacement,
 * saves the chosen concept and logs it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Concept;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Presentation.QValueControls;
using RalnoTo.Questor.Domain.Project;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// Form for selecting an onshore development concept
	/// </summary>
	internal class frmConceptOnshore : frmConcept
	{
		/// <summary>
		/// Used only by LogConceptData, which writes one Info line per accepted concept when OK
		/// succeeds.
		/// </summary>
		private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(frmConceptOnshore));

		private System.ComponentModel.Container components;
		/// <summary>
		/// Filled once in SetupForm from OnshoreDetails.GetConcepts, and every element is added to
		/// cboConcept in the same order. Code elsewhere casts the selected item to OnshoreDetails,
		/// so each entry is expected to be one.
		/// </summary>
		private ConceptDetails[] _concept;

		private System.Windows.Forms.TabControl tabConcept;
		private System.Windows.Forms.TabPage tabNew;
		private System.Windows.Forms.GroupBox grpDistances;
		/// <summary>
		/// Despite its name, SetValues binds this control to the DistanceToPipelineTieIn profile
		/// value, matching its caption.
		/// </summary>
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtPFToLiquidExportLocation;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtDistancePFToGasExportLocation;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtDistancePFToCoastalTerminal;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtDistancePFToInlandTerminal;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtDistanceFieldCentreToProductionStation;
		private System.Windows.Forms.GroupBox grpInfrastructure;
		private RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox qvalChkInfrastructure;
		private System.Windows.Forms.GroupBox grpWaterDisposal;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtDistancePFToWaterDisposal;
		private System.Windows.Forms.GroupBox grpImports;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtDistanceWaterSourceToPF;
		private System.Windows.Forms.GroupBox grpExports;
		private System.Windows.Forms.GroupBox grpDevelopmentConcept;
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.TabPage tabOld;
		private System.Windows.Forms.GroupBox grpLastSelectedDevConcept;
		private System.Windows.Forms.TextBox txtLastSelected;
		private System.Windows.Forms.TextBox txtLastDetails;
		/// <summary>
		/// Holds every bound control on both tabs. The constructor and
		/// cboConcept_SelectedIndexChanged walk its QValueControls to unlock values, OnOK validates
		/// through it, and its LockStatusChanged event drives RestoreFields.
		/// </summary>
		private RalnoTo.Questor.Presentation.QValueControls.QValueContainer qvalcntOnshoreConcept;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtFlowlineLengthBeforeManifolding;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtNumberOfWellpadGroups;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtNumberOfManifolds;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.GroupBox groupBox5;
		/// <summary>
		/// The Previous and Prev controls on the Last selected tab are disabled in the designer and
		/// receive separate QValues created in LoadLastSelectedConcept, not the profile values the
		/// New tab edits.
		/// </summary>
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtPreviousFlowlineLength;
		private System.Windows.Forms.Label lblPreviousGasolineExport;
		private System.Windows.Forms.Label lblPreviousNGLExport;
		private System.Windows.Forms.Label lblPreviousLPGExport;
		private System.Windows.Forms.Label lblPreviousGasExport;
		private System.Windows.Forms.Label lblPreviousOilExport;
		private System.Windows.Forms.Label lblPreviousWaterImport;
		private System.Windows.Forms.Label lblPreviousWaterDisposal;
		private System.Windows.Forms.TextBox txtPreviousOilExport;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtPreviousManifolds;
		private System.Windows.Forms.TextBox txtPreviousGasolineExport;
		private System.Windows.Forms.TextBox txtPreviousLPGExport;
		private System.Windows.Forms.TextBox txtPreviousNGLExport;
		private System.Windows.Forms.TextBox txtPreviousGasExport;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtPreviousWaterDisposal;
		private System.Windows.Forms.TextBox txtPreviousWaterDisposal;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtPreviousWaterImport;
		private System.Windows.Forms.TextBox txtPreviousWaterImport;
		private RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox qvalchkPreviousInfrastructure;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtPrevDistancePipelineTieIn;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtPreviousGasExport;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtPrevDistanceCoastal;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtPrevDistanceInland;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtPrevDistanceExisting;
		private DomainManager _domainManager;
        /// <summary>
        /// Each route combo is bound in SetupForm to an ID property of _qPropProfile.
        /// ChangeSelectedConcept overwrites these IDs with the selected concept's routes, and
        /// ReadConceptDetails copies them back into the concept on OK.
        /// </summary>
        private QValueComboBox qvalcboOil;
        private QValueComboBox qvalcboNGL;
        private QValueComboBox qvalcboLPG;
        private QValueComboBox qvalcboGasoline;
        private QValueComboBox qvalcboGas;
        private QValueComboBox qvalcboWaterImport;
        private QValueComboBox qvalcboWaterDisposal;
        private ComboBox cboConcept;
        private TextBox txtLastDescription;
        /// <summary>
        /// Reset to true at the start of every ChangeSelectedConcept call and set false only for
        /// concept number 0. ChangeDeliveryPoint does nothing to the distances while it is false.
        /// </summary>
        private bool _enableExports = true;
        /// <summary>
        /// SetValues fills these from _qPropProfile and assigns the same objects to the controls. A
        /// Parse or Assign through one of these fields, as ChangeDeliveryPoint does, therefore
        /// changes what the bound control shows after its RefreshControl.
        /// </summary>
        private QValue _conceptNumber;
        private QValue _flowlineLengthBeforeManifolding;
        private QValue _wellpadGroups;
        private QValue _manifolds;
        private QValue _oilExport;
        private QValue _gasExport;
        private QValue _NGLExport;
        private QValue _LPGExport;
        private QValue _gasolineExport;
        private QValue _waterImport;
        private QValue _waterImportDistance;
        private QValue _waterDisposal;
        private QValue _waterDisposalDistance;
        private QValue _infrastructure;
        private QValue _distanceToProductionFacility;
        private QValue _distanceToInlandTerminal;
        private QValue _distanceToCoastalTerminal;
        private QValue _distanceToGasExport;
        private QValue _distanceToPipelineTieIn;
        private QValue _producingWells;
        private QValue _gasInjectionWells;
        private QValue _waterInjectionWells;
        private QValueTextBox qvaltxtPreviousWellpadGroups;
        /// <summary>
        /// Set true by ChangeSelectedConcept only for ML_NPF_4b, ML_NPF_4c and ML_NPF_6b. It
        /// decides whether the field-centre distance is kept and whether terminal and water
        /// distances are cleared.
        /// </summary>
        private bool _existingPF = false;

		/// <summary>
		/// Builds the controls only. None of the profile binding, concept list or rule steps of the
		/// public constructor run on this path.
		/// </summary>
		private frmConceptOnshore() : base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public frmConceptOnshore(DomainManager domainManager, QFieldDevProject Project): base(Project)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			_domainManager=domainManager;

			// SetupForm must come first, because LoadLastSelectedConcept reads qvalcboOil.Caption
			// and RefreshDistancesOfLastSelection reads the combo QValues that SetupForm binds.
			SetupForm();

            // _newConcept comes from the base class. LoadLastSelectedConcept has to read
            // ConceptName, ConceptDescription and ConceptID before GetDefaults replaces them with
            // the default concept's values.
            if (!_newConcept)
			    LoadLastSelectedConcept();

			GetDefaults();
			// SetValues selects the combo item, which raises cboConcept_SelectedIndexChanged and
			// so runs the concept rules once before the explicit calls below.
			SetValues();

            if (_newConcept)
            {
                tabNew.Show();
                // For a new concept the Last selected tab is removed, so it only ever appears
                // beside values that LoadLastSelectedConcept has filled.
                tabConcept.TabPages.Remove(tabOld);
            }

            // Unlock qvalues before refreshing controls
            foreach (QValueControl qvc in qvalcntOnshoreConcept.QValueControls)
            {
                // Controls that were never bound keep a null QValue and are skipped. Refresh
                // redraws the control after its value is unlocked.
                if (qvc.QValue != null)
                {
                    qvc.QValue.IsLocked = false;
                    qvc.Refresh();
                }
            }

            ChangeSelectedConcept();
            ChangeDeliveryPoint();
            // A final container refresh, so every control shows the values left by the concept and
            // delivery-point rules.
            qvalcntOnshoreConcept.RefreshValues();
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            // Only components is disposed here. The controls are released by the base Dispose.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base Dispose runs in both the disposing and finalizing paths, after the local
            // components container.
            base.Dispose(disposing);
		}

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.qvalcntOnshoreConcept = new RalnoTo.Questor.Presentation.QValueControls.QValueContainer();
            this.tabConcept = new System.Windows.Forms.TabControl();
            this.tabNew = new System.Windows.Forms.TabPage();
            this.grpDistances = new System.Windows.Forms.GroupBox();
            this.qvaltxtPFToLiquidExportLocation = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtDistancePFToGasExportLocation = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtDistancePFToCoastalTerminal = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtDistancePFToInlandTerminal = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtDistanceFieldCentreToProductionStation = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.grpInfrastructure = new System.Windows.Forms.GroupBox();
            this.qvalChkInfrastructure = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.grpWaterDisposal = new System.Windows.Forms.GroupBox();
            this.qvalcboWaterDisposal = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvaltxtDistancePFToWaterDisposal = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.grpImports = new System.Windows.Forms.GroupBox();
            this.qvalcboWaterImport = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvaltxtDistanceWaterSourceToPF = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.grpExports = new System.Windows.Forms.GroupBox();
            this.qvalcboGas = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvalcboGasoline = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvalcboLPG = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvalcboNGL = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvalcboOil = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.grpDevelopmentConcept = new System.Windows.Forms.GroupBox();
            this.cboConcept = new System.Windows.Forms.ComboBox();
            this.qvaltxtNumberOfManifolds = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtNumberOfWellpadGroups = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtFlowlineLengthBeforeManifolding = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.tabOld = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.qvaltxtPrevDistancePipelineTieIn = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtPreviousGasExport = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtPrevDistanceCoastal = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtPrevDistanceInland = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtPrevDistanceExisting = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.qvalchkPreviousInfrastructure = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.qvaltxtPreviousWaterDisposal = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.txtPreviousWaterDisposal = new System.Windows.Forms.TextBox();
            this.lblPreviousWaterDisposal = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.qvaltxtPreviousWaterImport = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.txtPreviousWaterImport = new System.Windows.Forms.TextBox();
            this.lblPreviousWaterImport = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtPreviousGasolineExport = new System.Windows.Forms.TextBox();
            this.txtPreviousLPGExport = new System.Windows.Forms.TextBox();
            this.txtPreviousNGLExport = new System.Windows.Forms.TextBox();
            this.txtPreviousGasExport = new System.Windows.Forms.TextBox();
            this.txtPreviousOilExport = new System.Windows.Forms.TextBox();
            this.lblPreviousGasolineExport = new System.Windows.Forms.Label();
            this.lblPreviousNGLExport = new System.Windows.Forms.Label();
            this.lblPreviousLPGExport = new System.Windows.Forms.Label();
            this.lblPreviousGasExport = new System.Windows.Forms.Label();
            this.lblPreviousOilExport = new System.Windows.Forms.Label();
            this.grpLastSelectedDevConcept = new System.Windows.Forms.GroupBox();
            this.txtLastDescription = new System.Windows.Forms.TextBox();
            this.qvaltxtPreviousManifolds = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtPreviousWellpadGroups = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtPreviousFlowlineLength = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.txtLastSelected = new System.Windows.Forms.TextBox();
            this.txtLastDetails = new System.Windows.Forms.TextBox();
            this.pnlButtons.SuspendLayout();
            this.qvalcntOnshoreConcept.SuspendLayout();
            this.tabConcept.SuspendLayout();
            this.tabNew.SuspendLayout();
            this.grpDistances.SuspendLayout();
            this.grpInfrastructure.SuspendLayout();
            this.grpWaterDisposal.SuspendLayout();
            this.grpImports.SuspendLayout();
            this.grpExports.SuspendLayout();
            this.grpDevelopmentConcept.SuspendLayout();
            this.tabOld.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.grpLastSelectedDevConcept.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new System.Drawing.Point(0, 628);
            this.pnlButtons.Size = new System.Drawing.Size(614, 38);
            // 
            // qvalcntOnshoreConcept
            // 
            this.qvalcntOnshoreConcept.ComponentForSynchronisation = null;
            this.qvalcntOnshoreConcept.Controls.Add(this.tabConcept);
            this.qvalcntOnshoreConcept.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qvalcntOnshoreConcept.Location = new System.Drawing.Point(0, 0);
            this.qvalcntOnshoreConcept.Name = "qvalcntOnshoreConcept";
            this.qvalcntOnshoreConcept.QValue = null;
            this.qvalcntOnshoreConcept.Size = new System.Drawing.Size(614, 628);
            this.qvalcntOnshoreConcept.TabIndex = 3;
            this.qvalcntOnshoreConcept.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvalcntOnshoreConcept_LockStatusChanged);
            // 
            // tabConcept
            // 
            this.tabConcept.Controls.Add(this.tabNew);
            this.tabConcept.Controls.Add(this.tabOld);
            this.tabConcept.Location = new System.Drawing.Point(8, 2);
            this.tabConcept.Name = "tabConcept";
            this.tabConcept.SelectedIndex = 0;
            this.tabConcept.Size = new System.Drawing.Size(600, 624);
            this.tabConcept.TabIndex = 0;
            // 
            // tabNew
            // 
            this.tabNew.Controls.Add(this.grpDistances);
            this.tabNew.Controls.Add(this.grpInfrastructure);
            this.tabNew.Controls.Add(this.grpWaterDisposal);
            this.tabNew.Controls.Add(this.grpImports);
            this.tabNew.Controls.Add(this.grpExports);
            this.tabNew.Controls.Add(this.grpDevelopmentConcept);
            this.tabNew.Location = new System.Drawing.Point(4, 22);
            this.tabNew.Name = "tabNew";
            this.tabNew.Size = new System.Drawing.Size(592, 598);
            this.tabNew.TabIndex = 0;
            this.tabNew.Text = "New";
            // 
            // grpDistances
            // 
            this.grpDistances.Controls.Add(this.qvaltxtPFToLiquidExportLocation);
            this.grpDistances.Controls.Add(this.qvaltxtDistancePFToGasExportLocation);
            this.grpDistances.Controls.Add(this.qvaltxtDistancePFToCoastalTerminal);
            this.grpDistances.Controls.Add(this.qvaltxtDistancePFToInlandTerminal);
            this.grpDistances.Controls.Add(this.qvaltxtDistanceFieldCentreToProductionStation);
            this.grpDistances.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpDistances.Location = new System.Drawing.Point(8, 448);
            this.grpDistances.Name = "grpDistances";
            this.grpDistances.Size = new System.Drawing.Size(576, 144);
            this.grpDistances.TabIndex = 5;
            this.grpDistances.TabStop = false;
            this.grpDistances.Text = "Distances";
            // 
            // qvaltxtPFToLiquidExportLocation
            // 
            this.qvaltxtPFToLiquidExportLocation.Caption = "Distance from main production facility to pipeline tie-in";
            this.qvaltxtPFToLiquidExportLocation.Location = new System.Drawing.Point(16, 112);
            this.qvaltxtPFToLiquidExportLocation.Margin1 = 300;
            this.qvaltxtPFToLiquidExportLocation.Margin2 = 375;
            this.qvaltxtPFToLiquidExportLocation.Name = "qvaltxtPFToLiquidExportLocation";
            this.qvaltxtPFToLiquidExportLocation.QValue = null;
            this.qvaltxtPFToLiquidExportLocation.Size = new System.Drawing.Size(552, 24);
            this.qvaltxtPFToLiquidExportLocation.TabIndex = 4;
            this.qvaltxtPFToLiquidExportLocation.TabStop = false;
            // 
            // qvaltxtDistancePFToGasExportLocation
            // 
            this.qvaltxtDistancePFToGasExportLocation.Caption = "Distance from main production facility to gas export location";
            this.qvaltxtDistancePFToGasExportLocation.Location = new System.Drawing.Point(16, 88);
            this.qvaltxtDistancePFToGasExportLocation.Margin1 = 300;
            this.qvaltxtDistancePFToGasExportLocation.Margin2 = 375;
            this.qvaltxtDistancePFToGasExportLocation.Name = "qvaltxtDistancePFToGasExportLocation";
            this.qvaltxtDistancePFToGasExportLocation.QValue = null;
            this.qvaltxtDistancePFToGasExportLocation.Size = new System.Drawing.Size(552, 24);
            this.qvaltxtDistancePFToGasExportLocation.TabIndex = 3;
            this.qvaltxtDistancePFToGasExportLocation.TabStop = false;
            // 
            // qvaltxtDistancePFToCoastalTerminal
            // 
            this.qvaltxtDistancePFToCoastalTerminal.Caption = "Distance from main production facility to coastal terminal";
            this.qvaltxtDistancePFToCoastalTerminal.Location = new System.Drawing.Point(16, 64);
            this.qvaltxtDistancePFToCoastalTerminal.Margin1 = 300;
            this.qvaltxtDistancePFToCoastalTerminal.Margin2 = 375;
            this.qvaltxtDistancePFToCoastalTerminal.Name = "qvaltxtDistancePFToCoastalTerminal";
            this.qvaltxtDistancePFToCoastalTerminal.QValue = null;
            this.qvaltxtDistancePFToCoastalTerminal.Size = new System.Drawing.Size(552, 24);
            this.qvaltxtDistancePFToCoastalTerminal.TabIndex = 2;
            this.qvaltxtDistancePFToCoastalTerminal.TabStop = false;
            // 
            // qvaltxtDistancePFToInlandTerminal
            // 
            this.qvaltxtDistancePFToInlandTerminal.Caption = "Distance from main production facility to inland terminal";
            this.qvaltxtDistancePFToInlandTerminal.Location = new System.Drawing.Point(16, 40);
            this.qvaltxtDistancePFToInlandTerminal.Margin1 = 300;
            this.qvaltxtDistancePFToInlandTerminal.Margin2 = 375;
            this.qvaltxtDistancePFToInlandTerminal.Name = "qvaltxtDistancePFToInlandTerminal";
            this.qvaltxtDistancePFToInlandTerminal.QValue = null;
            this.qvaltxtDistancePFToInlandTerminal.Size = new System.Drawing.Size(552, 24);
            this.qvaltxtDistancePFToInlandTerminal.TabIndex = 1;
            this.qvaltxtDistancePFToInlandTerminal.TabStop = false;
            // 
            // qvaltxtDistanceFieldCentreToProductionStation
            // 
            this.qvaltxtDistanceFieldCentreToProductionStation.Caption = "Distance from field centre to existing production facility";
            this.qvaltxtDistanceFieldCentreToProductionStation.Location = new System.Drawing.Point(16, 16);
            this.qvaltxtDistanceFieldCentreToProductionStation.Margin1 = 300;
            this.qvaltxtDistanceFieldCentreToProductionStation.Margin2 = 375;
            this.qvaltxtDistanceFieldCentreToProductionStation.Name = "qvaltxtDistanceFieldCentreToProductionStation";
            this.qvaltxtDistanceFieldCentreToProductionStation.QValue = null;
            this.qvaltxtDistanceFieldCentreToProductionStation.Size = new System.Drawing.Size(552, 24);
            this.qvaltxtDistanceFieldCentreToProductionStation.TabIndex = 0;
            this.qvaltxtDistanceFieldCentreToProductionStation.TabStop = false;
            // 
            // grpInfrastructure
            // 
            this.grpInfrastructure.Controls.Add(this.qvalChkInfrastructure);
            this.grpInfrastructure.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpInfrastructure.Location = new System.Drawing.Point(8, 400);
            this.grpInfrastructure.Name = "grpInfrastructure";
            this.grpInfrastructure.Size = new System.Drawing.Size(576, 40);
            this.grpInfrastructure.TabIndex = 4;
            this.grpInfrastructure.TabStop = false;
            this.grpInfrastructure.Text = "Infrastructure";
            // 
            // qvalChkInfrastructure
            // 
            this.qvalChkInfrastructure.Caption = "Infrastructure";
            this.qvalChkInfrastructure.Location = new System.Drawing.Point(112, 16);
            this.qvalChkInfrastructure.Name = "qvalChkInfrastructure";
            this.qvalChkInfrastructure.QValue = null;
            this.qvalChkInfrastructure.Size = new System.Drawing.Size(136, 16);
            this.qvalChkInfrastructure.TabIndex = 0;
            // 
            // grpWaterDisposal
            // 
            this.grpWaterDisposal.Controls.Add(this.qvalcboWaterDisposal);
            this.grpWaterDisposal.Controls.Add(this.qvaltxtDistancePFToWaterDisposal);
            this.grpWaterDisposal.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpWaterDisposal.Location = new System.Drawing.Point(8, 344);
            this.grpWaterDisposal.Name = "grpWaterDisposal";
            this.grpWaterDisposal.Size = new System.Drawing.Size(576, 48);
            this.grpWaterDisposal.TabIndex = 3;
            this.grpWaterDisposal.TabStop = false;
            this.grpWaterDisposal.Text = "Disposal";
            // 
            // qvalcboWaterDisposal
            // 
            this.qvalcboWaterDisposal.Caption = "Water";
            this.qvalcboWaterDisposal.Location = new System.Drawing.Point(16, 16);
            this.qvalcboWaterDisposal.Margin1 = 92;
            this.qvalcboWaterDisposal.Margin2 = 224;
            this.qvalcboWaterDisposal.Name = "qvalcboWaterDisposal";
            this.qvalcboWaterDisposal.QValue = null;
            this.qvalcboWaterDisposal.Size = new System.Drawing.Size(224, 24);
            this.qvalcboWaterDisposal.TabIndex = 0;
            this.qvalcboWaterDisposal.UseEnumeration = false;
            this.qvalcboWaterDisposal.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalcboWaterDisposal_ValueChanged);
            // 
            // qvaltxtDistancePFToWaterDisposal
            // 
            this.qvaltxtDistancePFToWaterDisposal.Caption = "Distance from main production facility";
            this.qvaltxtDistancePFToWaterDisposal.Location = new System.Drawing.Point(256, 16);
            this.qvaltxtDistancePFToWaterDisposal.Margin1 = 185;
            this.qvaltxtDistancePFToWaterDisposal.Margin2 = 260;
            this.qvaltxtDistancePFToWaterDisposal.Name = "qvaltxtDistancePFToWaterDisposal";
            this.qvaltxtDistancePFToWaterDisposal.QValue = null;
            this.qvaltxtDistancePFToWaterDisposal.Size = new System.Drawing.Size(312, 24);
            this.qvaltxtDistancePFToWaterDisposal.TabIndex = 1;
            this.qvaltxtDistancePFToWaterDisposal.TabStop = false;
            // 
            // grpImports
            // 
            this.grpImports.Controls.Add(this.qvalcboWaterImport);
            this.grpImports.Controls.Add(this.qvaltxtDistanceWaterSourceToPF);
            this.grpImports.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpImports.Location = new System.Drawing.Point(8, 288);
            this.grpImports.Name = "grpImports";
            this.grpImports.Size = new System.Drawing.Size(576, 48);
            this.grpImports.TabIndex = 2;
            this.grpImports.TabStop = false;
            this.grpImports.Text = "Imports";
            // 
            // qvalcboWaterImport
            // 
            this.qvalcboWaterImport.Caption = "Water";
            this.qvalcboWaterImport.Location = new System.Drawing.Point(16, 16);
            this.qvalcboWaterImport.Margin1 = 92;
            this.qvalcboWaterImport.Margin2 = 224;
            this.qvalcboWaterImport.Name = "qvalcboWaterImport";
            this.qvalcboWaterImport.QValue = null;
            this.qvalcboWaterImport.Size = new System.Drawing.Size(224, 24);
            this.qvalcboWaterImport.TabIndex = 0;
            this.qvalcboWaterImport.UseEnumeration = false;
            this.qvalcboWaterImport.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalcboWaterImport_ValueChanged);
            // 
            // qvaltxtDistanceWaterSourceToPF
            // 
            this.qvaltxtDistanceWaterSourceToPF.Caption = "Distance to main production facility";
            this.qvaltxtDistanceWaterSourceToPF.Location = new System.Drawing.Point(256, 16);
            this.qvaltxtDistanceWaterSourceToPF.Margin1 = 185;
            this.qvaltxtDistanceWaterSourceToPF.Margin2 = 260;
            this.qvaltxtDistanceWaterSourceToPF.Name = "qvaltxtDistanceWaterSourceToPF";
            this.qvaltxtDistanceWaterSourceToPF.QValue = null;
            this.qvaltxtDistanceWaterSourceToPF.Size = new System.Drawing.Size(312, 24);
            this.qvaltxtDistanceWaterSourceToPF.TabIndex = 1;
            this.qvaltxtDistanceWaterSourceToPF.TabStop = false;
            // 
            // grpExports
            // 
            this.grpExports.Controls.Add(this.qvalcboGas);
            this.grpExports.Controls.Add(this.qvalcboGasoline);
            this.grpExports.Controls.Add(this.qvalcboLPG);
            this.grpExports.Controls.Add(this.qvalcboNGL);
            this.grpExports.Controls.Add(this.qvalcboOil);
            this.grpExports.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpExports.Location = new System.Drawing.Point(8, 184);
            this.grpExports.Name = "grpExports";
            this.grpExports.Size = new System.Drawing.Size(576, 96);
            this.grpExports.TabIndex = 1;
            this.grpExports.TabStop = false;
            this.grpExports.Text = "Product destination";
            // 
            // qvalcboGas
            // 
            this.qvalcboGas.Caption = "Gas";
            this.qvalcboGas.Location = new System.Drawing.Point(16, 40);
            this.qvalcboGas.Margin1 = 68;
            this.qvalcboGas.Margin2 = 232;
            this.qvalcboGas.Name = "qvalcboGas";
            this.qvalcboGas.QValue = null;
            this.qvalcboGas.Size = new System.Drawing.Size(232, 24);
            this.qvalcboGas.TabIndex = 2;
            this.qvalcboGas.UseEnumeration = false;
            this.qvalcboGas.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalcboGas_ValueChanged);
            // 
            // qvalcboGasoline
            // 
            this.qvalcboGasoline.Caption = "Gasoline";
            this.qvalcboGasoline.Location = new System.Drawing.Point(296, 40);
            this.qvalcboGasoline.Margin1 = 68;
            this.qvalcboGasoline.Margin2 = 232;
            this.qvalcboGasoline.Name = "qvalcboGasoline";
            this.qvalcboGasoline.QValue = null;
            this.qvalcboGasoline.Size = new System.Drawing.Size(232, 24);
            this.qvalcboGasoline.TabIndex = 3;
            this.qvalcboGasoline.UseEnumeration = false;
            this.qvalcboGasoline.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalcboLPG_ValueChanged);
            // 
            // qvalcboLPG
            // 
            this.qvalcboLPG.Caption = "LPG";
            this.qvalcboLPG.Location = new System.Drawing.Point(296, 16);
            this.qvalcboLPG.Margin1 = 68;
            this.qvalcboLPG.Margin2 = 232;
            this.qvalcboLPG.Name = "qvalcboLPG";
            this.qvalcboLPG.QValue = null;
            this.qvalcboLPG.Size = new System.Drawing.Size(232, 24);
            this.qvalcboLPG.TabIndex = 1;
            this.qvalcboLPG.UseEnumeration = false;
            this.qvalcboLPG.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalcboLPG_ValueChanged);
            // 
            // qvalcboNGL
            // 
            this.qvalcboNGL.Caption = "NGL";
            this.qvalcboNGL.Location = new System.Drawing.Point(16, 64);
            this.qvalcboNGL.Margin1 = 68;
            this.qvalcboNGL.Margin2 = 232;
            this.qvalcboNGL.Name = "qvalcboNGL";
            this.qvalcboNGL.QValue = null;
            this.qvalcboNGL.Size = new System.Drawing.Size(232, 24);
            this.qvalcboNGL.TabIndex = 4;
            this.qvalcboNGL.UseEnumeration = false;
            this.qvalcboNGL.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalcboNGL_ValueChanged);
            // 
            // qvalcboOil
            // 
            this.qvalcboOil.Caption = "Oil";
            this.qvalcboOil.Location = new System.Drawing.Point(16, 16);
            this.qvalcboOil.Margin1 = 68;
            this.qvalcboOil.Margin2 = 232;
            this.qvalcboOil.Name = "qvalcboOil";
            this.qvalcboOil.QValue = null;
            this.qvalcboOil.Size = new System.Drawing.Size(232, 24);
            this.qvalcboOil.TabIndex = 0;
            this.qvalcboOil.UseEnumeration = false;
            this.qvalcboOil.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalcboOil_ValueChanged);
            // 
            // grpDevelopmentConcept
            // 
            this.grpDevelopmentConcept.Controls.Add(this.cboConcept);
            this.grpDevelopmentConcept.Controls.Add(this.qvaltxtNumberOfManifolds);
            this.grpDevelopmentConcept.Controls.Add(this.qvaltxtNumberOfWellpadGroups);
            this.grpDevelopmentConcept.Controls.Add(this.qvaltxtFlowlineLengthBeforeManifolding);
            this.grpDevelopmentConcept.Controls.Add(this.txtDescription);
            this.grpDevelopmentConcept.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpDevelopmentConcept.Location = new System.Drawing.Point(8, 8);
            this.grpDevelopmentConcept.Name = "grpDevelopmentConcept";
            this.grpDevelopmentConcept.Size = new System.Drawing.Size(576, 168);
            this.grpDevelopmentConcept.TabIndex = 0;
            this.grpDevelopmentConcept.TabStop = false;
            this.grpDevelopmentConcept.Text = "Development concept";
            // 
            // cboConcept
            // 
            this.cboConcept.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboConcept.Location = new System.Drawing.Point(8, 16);
            this.cboConcept.Name = "cboConcept";
            this.cboConcept.Size = new System.Drawing.Size(560, 21);
            this.cboConcept.TabIndex = 0;
            this.cboConcept.SelectedIndexChanged += new System.EventHandler(this.cboConcept_SelectedIndexChanged);
            // 
            // qvaltxtNumberOfManifolds
            // 
            this.qvaltxtNumberOfManifolds.Caption = "Number of manifolds (excluding main production facility)";
            this.qvaltxtNumberOfManifolds.Location = new System.Drawing.Point(16, 136);
            this.qvaltxtNumberOfManifolds.Margin1 = 300;
            this.qvaltxtNumberOfManifolds.Margin2 = 375;
            this.qvaltxtNumberOfManifolds.Name = "qvaltxtNumberOfManifolds";
            this.qvaltxtNumberOfManifolds.QValue = null;
            this.qvaltxtNumberOfManifolds.Size = new System.Drawing.Size(552, 24);
            this.qvaltxtNumberOfManifolds.TabIndex = 4;
            this.qvaltxtNumberOfManifolds.TabStop = false;
            // 
            // qvaltxtNumberOfWellpadGroups
            // 
            this.qvaltxtNumberOfWellpadGroups.Caption = "Number of wellpad groups";
            this.qvaltxtNumberOfWellpadGroups.Location = new System.Drawing.Point(16, 112);
            this.qvaltxtNumberOfWellpadGroups.Margin1 = 300;
            this.qvaltxtNumberOfWellpadGroups.Margin2 = 375;
            this.qvaltxtNumberOfWellpadGroups.Name = "qvaltxtNumberOfWellpadGroups";
            this.qvaltxtNumberOfWellpadGroups.QValue = null;
            this.qvaltxtNumberOfWellpadGroups.Size = new System.Drawing.Size(552, 24);
            this.qvaltxtNumberOfWellpadGroups.TabIndex = 3;
            this.qvaltxtNumberOfWellpadGroups.TabStop = false;
            this.qvaltxtNumberOfWellpadGroups.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvaltxtNumberOfWellpadGroups_ValueChanged);
            // 
            // qvaltxtFlowlineLengthBeforeManifolding
            // 
            this.qvaltxtFlowlineLengthBeforeManifolding.Caption = "Flowline length before manifolding";
            this.qvaltxtFlowlineLengthBeforeManifolding.Location = new System.Drawing.Point(16, 88);
            this.qvaltxtFlowlineLengthBeforeManifolding.Margin1 = 300;
            this.qvaltxtFlowlineLengthBeforeManifolding.Margin2 = 375;
            this.qvaltxtFlowlineLengthBeforeManifolding.Name = "qvaltxtFlowlineLengthBeforeManifolding";
            this.qvaltxtFlowlineLengthBeforeManifolding.QValue = null;
            this.qvaltxtFlowlineLengthBeforeManifolding.Size = new System.Drawing.Size(552, 24);
            this.qvaltxtFlowlineLengthBeforeManifolding.TabIndex = 2;
            this.qvaltxtFlowlineLengthBeforeManifolding.TabStop = false;
            this.qvaltxtFlowlineLengthBeforeManifolding.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvaltxtFlowlineLengthBeforeManifolding_ValueChanged);
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.Location = new System.Drawing.Point(8, 44);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ReadOnly = true;
            this.txtDescription.Size = new System.Drawing.Size(560, 36);
            this.txtDescription.TabIndex = 1;
            // 
            // tabOld
            // 
            this.tabOld.Controls.Add(this.groupBox5);
            this.tabOld.Controls.Add(this.groupBox4);
            this.tabOld.Controls.Add(this.groupBox3);
            this.tabOld.Controls.Add(this.groupBox2);
            this.tabOld.Controls.Add(this.groupBox1);
            this.tabOld.Controls.Add(this.grpLastSelectedDevConcept);
            this.tabOld.Location = new System.Drawing.Point(4, 22);
            this.tabOld.Name = "tabOld";
            this.tabOld.Size = new System.Drawing.Size(592, 598);
            this.tabOld.TabIndex = 1;
            this.tabOld.Text = "Last selected";
            this.tabOld.Visible = false;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.qvaltxtPrevDistancePipelineTieIn);
            this.groupBox5.Controls.Add(this.qvaltxtPreviousGasExport);
            this.groupBox5.Controls.Add(this.qvaltxtPrevDistanceCoastal);
            this.groupBox5.Controls.Add(this.qvaltxtPrevDistanceInland);
            this.groupBox5.Controls.Add(this.qvaltxtPrevDistanceExisting);
            this.groupBox5.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox5.Location = new System.Drawing.Point(8, 448);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(576, 144);
            this.groupBox5.TabIndex = 4;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Distances";
            // 
            // qvaltxtPrevDistancePipelineTieIn
            // 
            this.qvaltxtPrevDistancePipelineTieIn.Caption = "Distance from main production facility to pipeline tie-in";
            this.qvaltxtPrevDistancePipelineTieIn.Enabled = false;
            this.qvaltxtPrevDistancePipelineTieIn.Location = new System.Drawing.Point(16, 112);
            this.qvaltxtPrevDistancePipelineTieIn.Margin1 = 300;
            this.qvaltxtPrevDistancePipelineTieIn.Margin2 = 375;
            this.qvaltxtPrevDistancePipelineTieIn.Name = "qvaltxtPrevDistancePipelineTieIn";
            this.qvaltxtPrevDistancePipelineTieIn.QValue = null;
            this.qvaltxtPrevDistancePipelineTieIn.Size = new System.Drawing.Size(552, 24);
            this.qvaltxtPrevDistancePipelineTieIn.TabIndex = 4;
            this.qvaltxtPrevDistancePipelineTieIn.TabStop = false;
            // 
            // qvaltxtPreviousGasExport
            // 
            this.qvaltxtPreviousGasExport.Caption = "Distance from main production facility to gas export location";
            this.qvaltxtPreviousGasExport.Enabled = false;
            this.qvaltxtPreviousGasExport.Location = new System.Drawing.Point(16, 88);
            this.qvaltxtPreviousGasExport.Margin1 = 300;
            this.qvaltxtPreviousGasExport.Margin2 = 375;
            this.qvaltxtPreviousGasExport.Name = "qvaltxtPreviousGasExport";
            this.qvaltxtPreviousGasExport.QValue = null;
            this.qvaltxtPreviousGasExport.Size = new System.Drawing.Size(552, 24);
            this.qvaltxtPreviousGasExport.TabIndex = 3;
            this.qvaltxtPreviousGasExport.TabStop = false;
            // 
            // qvaltxtPrevDistanceCoastal
            // 
            this.qvaltxtPrevDistanceCoastal.Caption = "Distance from main production facility to coastal terminal";
            this.qvaltxtPrevDistanceCoastal.Enabled = false;
            this.qvaltxtPrevDistanceCoastal.Location = new System.Drawing.Point(16, 64);
            this.qvaltxtPrevDistanceCoastal.Margin1 = 300;
            this.qvaltxtPrevDistanceCoastal.Margin2 = 375;
            this.qvaltxtPrevDistanceCoastal.Name = "qvaltxtPrevDistanceCoastal";
            this.qvaltxtPrevDistanceCoastal.QValue = null;
            this.qvaltxtPrevDistanceCoastal.Size = new System.Drawing.Size(552, 24);
            this.qvaltxtPrevDistanceCoastal.TabIndex = 2;
            this.qvaltxtPrevDistanceCoastal.TabStop = false;
            // 
            // qvaltxtPrevDistanceInland
            // 
            this.qvaltxtPrevDistanceInland.Caption = "Distance from main production facility to inland terminal";
            this.qvaltxtPrevDistanceInland.Enabled = false;
            this.qvaltxtPrevDistanceInland.Location = new System.Drawing.Point(16, 40);
            this.qvaltxtPrevDistanceInland.Margin1 = 300;
            this.qvaltxtPrevDistanceInland.Margin2 = 375;
            this.qvaltxtPrevDistanceInland.Name = "qvaltxtPrevDistanceInland";
            this.qvaltxtPrevDistanceInland.QValue = null;
            this.qvaltxtPrevDistanceInland.Size = new System.Drawing.Size(552, 24);
            this.qvaltxtPrevDistanceInland.TabIndex = 1;
            this.qvaltxtPrevDistanceInland.TabStop = false;
            // 
            // qvaltxtPrevDistanceExisting
            // 
            this.qvaltxtPrevDistanceExisting.Caption = "Distance from field centre to existing production facility";
            this.qvaltxtPrevDistanceExisting.Enabled = false;
            this.qvaltxtPrevDistanceExisting.Location = new System.Drawing.Point(16, 16);
            this.qvaltxtPrevDistanceExisting.Margin1 = 300;
            this.qvaltxtPrevDistanceExisting.Margin2 = 375;
            this.qvaltxtPrevDistanceExisting.Name = "qvaltxtPrevDistanceExisting";
            this.qvaltxtPrevDistanceExisting.QValue = null;
            this.qvaltxtPrevDistanceExisting.Size = new System.Drawing.Size(552, 24);
            this.qvaltxtPrevDistanceExisting.TabIndex = 0;
            this.qvaltxtPrevDistanceExisting.TabStop = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.qvalchkPreviousInfrastructure);
            this.groupBox4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox4.Location = new System.Drawing.Point(8, 400);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(576, 40);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Infrastructure";
            // 
            // qvalchkPreviousInfrastructure
            // 
            this.qvalchkPreviousInfrastructure.Caption = "Infrastructure";
            this.qvalchkPreviousInfrastructure.Enabled = false;
            this.qvalchkPreviousInfrastructure.Location = new System.Drawing.Point(112, 16);
            this.qvalchkPreviousInfrastructure.Name = "qvalchkPreviousInfrastructure";
            this.qvalchkPreviousInfrastructure.QValue = null;
            this.qvalchkPreviousInfrastructure.Size = new System.Drawing.Size(136, 16);
            this.qvalchkPreviousInfrastructure.TabIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.qvaltxtPreviousWaterDisposal);
            this.groupBox3.Controls.Add(this.txtPreviousWaterDisposal);
            this.groupBox3.Controls.Add(this.lblPreviousWaterDisposal);
            this.groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox3.Location = new System.Drawing.Point(8, 344);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(576, 48);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Disposal";
            // 
            // qvaltxtPreviousWaterDisposal
            // 
            this.qvaltxtPreviousWaterDisposal.Caption = "Distance from main production facility";
            this.qvaltxtPreviousWaterDisposal.Enabled = false;
            this.qvaltxtPreviousWaterDisposal.Location = new System.Drawing.Point(256, 16);
            this.qvaltxtPreviousWaterDisposal.Margin1 = 185;
            this.qvaltxtPreviousWaterDisposal.Margin2 = 260;
            this.qvaltxtPreviousWaterDisposal.Name = "qvaltxtPreviousWaterDisposal";
            this.qvaltxtPreviousWaterDisposal.QValue = null;
            this.qvaltxtPreviousWaterDisposal.Size = new System.Drawing.Size(312, 24);
            this.qvaltxtPreviousWaterDisposal.TabIndex = 2;
            this.qvaltxtPreviousWaterDisposal.TabStop = false;
            // 
            // txtPreviousWaterDisposal
            // 
            this.txtPreviousWaterDisposal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPreviousWaterDisposal.Enabled = false;
            this.txtPreviousWaterDisposal.Location = new System.Drawing.Point(112, 16);
            this.txtPreviousWaterDisposal.Name = "txtPreviousWaterDisposal";
            this.txtPreviousWaterDisposal.ReadOnly = true;
            this.txtPreviousWaterDisposal.Size = new System.Drawing.Size(128, 20);
            this.txtPreviousWaterDisposal.TabIndex = 1;
            // 
            // lblPreviousWaterDisposal
            // 
            this.lblPreviousWaterDisposal.Location = new System.Drawing.Point(16, 16);
            this.lblPreviousWaterDisposal.Name = "lblPreviousWaterDisposal";
            this.lblPreviousWaterDisposal.Size = new System.Drawing.Size(96, 24);
            this.lblPreviousWaterDisposal.TabIndex = 0;
            this.lblPreviousWaterDisposal.Text = "Water";
            this.lblPreviousWaterDisposal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.qvaltxtPreviousWaterImport);
            this.groupBox2.Controls.Add(this.txtPreviousWaterImport);
            this.groupBox2.Controls.Add(this.lblPreviousWaterImport);
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox2.Location = new System.Drawing.Point(8, 288);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(576, 48);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Imports";
            // 
            // qvaltxtPreviousWaterImport
            // 
            this.qvaltxtPreviousWaterImport.Caption = "Distance to main production facility";
            this.qvaltxtPreviousWaterImport.Enabled = false;
            this.qvaltxtPreviousWaterImport.Location = new System.Drawing.Point(256, 16);
            this.qvaltxtPreviousWaterImport.Margin1 = 185;
            this.qvaltxtPreviousWaterImport.Margin2 = 260;
            this.qvaltxtPreviousWaterImport.Name = "qvaltxtPreviousWaterImport";
            this.qvaltxtPreviousWaterImport.QValue = null;
            this.qvaltxtPreviousWaterImport.Size = new System.Drawing.Size(312, 24);
            this.qvaltxtPreviousWaterImport.TabIndex = 2;
            this.qvaltxtPreviousWaterImport.TabStop = false;
            // 
            // txtPreviousWaterImport
            // 
            this.txtPreviousWaterImport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPreviousWaterImport.Enabled = false;
            this.txtPreviousWaterImport.Location = new System.Drawing.Point(112, 16);
            this.txtPreviousWaterImport.Name = "txtPreviousWaterImport";
            this.txtPreviousWaterImport.ReadOnly = true;
            this.txtPreviousWaterImport.Size = new System.Drawing.Size(128, 20);
            this.txtPreviousWaterImport.TabIndex = 1;
            // 
            // lblPreviousWaterImport
            // 
            this.lblPreviousWaterImport.Location = new System.Drawing.Point(16, 16);
            this.lblPreviousWaterImport.Name = "lblPreviousWaterImport";
            this.lblPreviousWaterImport.Size = new System.Drawing.Size(96, 24);
            this.lblPreviousWaterImport.TabIndex = 0;
            this.lblPreviousWaterImport.Text = "Water";
            this.lblPreviousWaterImport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtPreviousGasolineExport);
            this.groupBox1.Controls.Add(this.txtPreviousLPGExport);
            this.groupBox1.Controls.Add(this.txtPreviousNGLExport);
            this.groupBox1.Controls.Add(this.txtPreviousGasExport);
            this.groupBox1.Controls.Add(this.txtPreviousOilExport);
            this.groupBox1.Controls.Add(this.lblPreviousGasolineExport);
            this.groupBox1.Controls.Add(this.lblPreviousNGLExport);
            this.groupBox1.Controls.Add(this.lblPreviousLPGExport);
            this.groupBox1.Controls.Add(this.lblPreviousGasExport);
            this.groupBox1.Controls.Add(this.lblPreviousOilExport);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox1.Location = new System.Drawing.Point(8, 184);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(576, 96);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Product destination";
            // 
            // txtPreviousGasolineExport
            // 
            this.txtPreviousGasolineExport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPreviousGasolineExport.Enabled = false;
            this.txtPreviousGasolineExport.Location = new System.Drawing.Point(368, 40);
            this.txtPreviousGasolineExport.Name = "txtPreviousGasolineExport";
            this.txtPreviousGasolineExport.ReadOnly = true;
            this.txtPreviousGasolineExport.Size = new System.Drawing.Size(160, 20);
            this.txtPreviousGasolineExport.TabIndex = 7;
            // 
            // txtPreviousLPGExport
            // 
            this.txtPreviousLPGExport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPreviousLPGExport.Enabled = false;
            this.txtPreviousLPGExport.Location = new System.Drawing.Point(368, 16);
            this.txtPreviousLPGExport.Name = "txtPreviousLPGExport";
            this.txtPreviousLPGExport.ReadOnly = true;
            this.txtPreviousLPGExport.Size = new System.Drawing.Size(160, 20);
            this.txtPreviousLPGExport.TabIndex = 3;
            // 
            // txtPreviousNGLExport
            // 
            this.txtPreviousNGLExport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPreviousNGLExport.Enabled = false;
            this.txtPreviousNGLExport.Location = new System.Drawing.Point(88, 64);
            this.txtPreviousNGLExport.Name = "txtPreviousNGLExport";
            this.txtPreviousNGLExport.ReadOnly = true;
            this.txtPreviousNGLExport.Size = new System.Drawing.Size(160, 20);
            this.txtPreviousNGLExport.TabIndex = 9;
            // 
            // txtPreviousGasExport
            // 
            this.txtPreviousGasExport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPreviousGasExport.Enabled = false;
            this.txtPreviousGasExport.Location = new System.Drawing.Point(88, 40);
            this.txtPreviousGasExport.Name = "txtPreviousGasExport";
            this.txtPreviousGasExport.ReadOnly = true;
            this.txtPreviousGasExport.Size = new System.Drawing.Size(160, 20);
            this.txtPreviousGasExport.TabIndex = 5;
            // 
            // txtPreviousOilExport
            // 
            this.txtPreviousOilExport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPreviousOilExport.Enabled = false;
            this.txtPreviousOilExport.Location = new System.Drawing.Point(88, 16);
            this.txtPreviousOilExport.Name = "txtPreviousOilExport";
            this.txtPreviousOilExport.ReadOnly = true;
            this.txtPreviousOilExport.Size = new System.Drawing.Size(160, 20);
            this.txtPreviousOilExport.TabIndex = 1;
            // 
            // lblPreviousGasolineExport
            // 
            this.lblPreviousGasolineExport.Location = new System.Drawing.Point(296, 40);
            this.lblPreviousGasolineExport.Name = "lblPreviousGasolineExport";
            this.lblPreviousGasolineExport.Size = new System.Drawing.Size(72, 24);
            this.lblPreviousGasolineExport.TabIndex = 6;
            this.lblPreviousGasolineExport.Text = "Gasoline";
            this.lblPreviousGasolineExport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPreviousNGLExport
            // 
            this.lblPreviousNGLExport.Location = new System.Drawing.Point(16, 64);
            this.lblPreviousNGLExport.Name = "lblPreviousNGLExport";
            this.lblPreviousNGLExport.Size = new System.Drawing.Size(72, 24);
            this.lblPreviousNGLExport.TabIndex = 8;
            this.lblPreviousNGLExport.Text = "NGL";
            this.lblPreviousNGLExport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPreviousLPGExport
            // 
            this.lblPreviousLPGExport.Location = new System.Drawing.Point(296, 16);
            this.lblPreviousLPGExport.Name = "lblPreviousLPGExport";
            this.lblPreviousLPGExport.Size = new System.Drawing.Size(72, 24);
            this.lblPreviousLPGExport.TabIndex = 2;
            this.lblPreviousLPGExport.Text = "LPG";
            this.lblPreviousLPGExport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPreviousGasExport
            // 
            this.lblPreviousGasExport.Location = new System.Drawing.Point(16, 40);
            this.lblPreviousGasExport.Name = "lblPreviousGasExport";
            this.lblPreviousGasExport.Size = new System.Drawing.Size(72, 24);
            this.lblPreviousGasExport.TabIndex = 4;
            this.lblPreviousGasExport.Text = "Gas";
            this.lblPreviousGasExport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPreviousOilExport
            // 
            this.lblPreviousOilExport.Location = new System.Drawing.Point(16, 16);
            this.lblPreviousOilExport.Name = "lblPreviousOilExport";
            this.lblPreviousOilExport.Size = new System.Drawing.Size(72, 24);
            this.lblPreviousOilExport.TabIndex = 0;
            this.lblPreviousOilExport.Text = "Oil";
            this.lblPreviousOilExport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpLastSelectedDevConcept
            // 
            this.grpLastSelectedDevConcept.Controls.Add(this.txtLastDescription);
            this.grpLastSelectedDevConcept.Controls.Add(this.qvaltxtPreviousManifolds);
            this.grpLastSelectedDevConcept.Controls.Add(this.qvaltxtPreviousWellpadGroups);
            this.grpLastSelectedDevConcept.Controls.Add(this.qvaltxtPreviousFlowlineLength);
            this.grpLastSelectedDevConcept.Controls.Add(this.txtLastSelected);
            this.grpLastSelectedDevConcept.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpLastSelectedDevConcept.Location = new System.Drawing.Point(8, 8);
            this.grpLastSelectedDevConcept.Name = "grpLastSelectedDevConcept";
            this.grpLastSelectedDevConcept.Size = new System.Drawing.Size(576, 168);
            this.grpLastSelectedDevConcept.TabIndex = 0;
            this.grpLastSelectedDevConcept.TabStop = false;
            this.grpLastSelectedDevConcept.Text = "Development concept";
            // 
            // txtLastDescription
            // 
            this.txtLastDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLastDescription.Location = new System.Drawing.Point(8, 44);
            this.txtLastDescription.Multiline = true;
            this.txtLastDescription.Name = "txtLastDescription";
            this.txtLastDescription.ReadOnly = true;
            this.txtLastDescription.Size = new System.Drawing.Size(560, 36);
            this.txtLastDescription.TabIndex = 1;
            // 
            // qvaltxtPreviousManifolds
            // 
            this.qvaltxtPreviousManifolds.Caption = "Number of manifolds (excluding main production facility)";
            this.qvaltxtPreviousManifolds.Enabled = false;
            this.qvaltxtPreviousManifolds.Location = new System.Drawing.Point(16, 136);
            this.qvaltxtPreviousManifolds.Margin1 = 300;
            this.qvaltxtPreviousManifolds.Margin2 = 375;
            this.qvaltxtPreviousManifolds.Name = "qvaltxtPreviousManifolds";
            this.qvaltxtPreviousManifolds.QValue = null;
            this.qvaltxtPreviousManifolds.Size = new System.Drawing.Size(552, 24);
            this.qvaltxtPreviousManifolds.TabIndex = 4;
            this.qvaltxtPreviousManifolds.TabStop = false;
            // 
            // qvaltxtPreviousWellpadGroups
            // 
            this.qvaltxtPreviousWellpadGroups.Caption = "Number of wellpad groups";
            this.qvaltxtPreviousWellpadGroups.Enabled = false;
            this.qvaltxtPreviousWellpadGroups.Location = new System.Drawing.Point(16, 112);
            this.qvaltxtPreviousWellpadGroups.Margin1 = 300;
            this.qvaltxtPreviousWellpadGroups.Margin2 = 375;
            this.qvaltxtPreviousWellpadGroups.Name = "qvaltxtPreviousWellpadGroups";
            this.qvaltxtPreviousWellpadGroups.QValue = null;
            this.qvaltxtPreviousWellpadGroups.Size = new System.Drawing.Size(552, 24);
            this.qvaltxtPreviousWellpadGroups.TabIndex = 3;
            this.qvaltxtPreviousWellpadGroups.TabStop = false;
            // 
            // qvaltxtPreviousFlowlineLength
            // 
            this.qvaltxtPreviousFlowlineLength.Caption = "Flowline length before manifolding";
            this.qvaltxtPreviousFlowlineLength.Enabled = false;
            this.qvaltxtPreviousFlowlineLength.Location = new System.Drawing.Point(16, 88);
            this.qvaltxtPreviousFlowlineLength.Margin1 = 300;
            this.qvaltxtPreviousFlowlineLength.Margin2 = 375;
            this.qvaltxtPreviousFlowlineLength.Name = "qvaltxtPreviousFlowlineLength";
            this.qvaltxtPreviousFlowlineLength.QValue = null;
            this.qvaltxtPreviousFlowlineLength.Size = new System.Drawing.Size(552, 24);
            this.qvaltxtPreviousFlowlineLength.TabIndex = 2;
            this.qvaltxtPreviousFlowlineLength.TabStop = false;
            // 
            // txtLastSelected
            // 
            this.txtLastSelected.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLastSelected.Enabled = false;
            this.txtLastSelected.Location = new System.Drawing.Point(8, 16);
            this.txtLastSelected.Name = "txtLastSelected";
            this.txtLastSelected.ReadOnly = true;
            this.txtLastSelected.Size = new System.Drawing.Size(560, 20);
            this.txtLastSelected.TabIndex = 0;
            // 
            // txtLastDetails
            // 
            this.txtLastDetails.Location = new System.Drawing.Point(0, 0);
            this.txtLastDetails.Name = "txtLastDetails";
            this.txtLastDetails.Size = new System.Drawing.Size(100, 20);
            this.txtLastDetails.TabIndex = 0;
            // 
            // frmConceptOnshore
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(614, 666);
            this.Controls.Add(this.qvalcntOnshoreConcept);
            this.Name = "frmConceptOnshore";
            this.Controls.SetChildIndex(this.pnlButtons, 0);
            this.Controls.SetChildIndex(this.qvalcntOnshoreConcept, 0);
            this.pnlButtons.ResumeLayout(false);
            this.qvalcntOnshoreConcept.ResumeLayout(false);
            this.tabConcept.ResumeLayout(false);
            this.tabNew.ResumeLayout(false);
            this.grpDistances.ResumeLayout(false);
            this.grpInfrastructure.ResumeLayout(false);
            this.grpWaterDisposal.ResumeLayout(false);
            this.grpImports.ResumeLayout(false);
            this.grpExports.ResumeLayout(false);
            this.grpDevelopmentConcept.ResumeLayout(false);
            this.grpDevelopmentConcept.PerformLayout();
            this.tabOld.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grpLastSelectedDevConcept.ResumeLayout(false);
            this.grpLastSelectedDevConcept.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        #region Form methods

		/// <summary>
		/// Binds each route combo to its item list and profile property, sets the oil caption for
		/// the oil or condensate case, and fills the concept list. Nothing is selected here.
		/// Selection waits for SetValues, after GetDefaults.
		/// </summary>
		private void SetupForm()
		{
			// Each combo box is bound to its profile property here. SetValues later reads the same
			// properties.
			qvalcboOil.Items = OnshoreSelector.UIOnshoreOilExportMethods();
			qvalcboOil.UseEnumeration = true;
			qvalcboOil.QValue = _qPropProfile["OilExportMethodID"];

			qvalcboGas.Items = OnshoreSelector.UIOnshoreGasExportMethods();
			qvalcboGas.UseEnumeration = true;
			qvalcboGas.QValue = _qPropProfile["GasExportMethodID"];

			// NGL, LPG and gasoline use the same item list as oil. Their IDs are later cast to
			// OnshoreOilExportMethods.
			qvalcboNGL.Items = OnshoreSelector.UIOnshoreOilExportMethods();
			qvalcboNGL.UseEnumeration = true;
			qvalcboNGL.QValue = _qPropProfile["NGLExportMethodID"];

			qvalcboLPG.Items = OnshoreSelector.UIOnshoreOilExportMethods();
			qvalcboLPG.UseEnumeration = true;
			qvalcboLPG.QValue = _qPropProfile["LPGExportMethodID"];

			qvalcboGasoline.Items = OnshoreSelector.UIOnshoreOilExportMethods();
			qvalcboGasoline.UseEnumeration = true;
			qvalcboGasoline.QValue = _qPropProfile["GasolineExportMethodID"];

			qvalcboWaterImport.Items = OnshoreSelector.UIOnshoreWaterImportMethods();
			qvalcboWaterImport.UseEnumeration = true;
			qvalcboWaterImport.QValue = _qPropProfile["WaterImportMethodID"];

			qvalcboWaterDisposal.Items = OnshoreSelector.UIOnshoreWaterDisposalMethods();
			qvalcboWaterDisposal.UseEnumeration = true;
			qvalcboWaterDisposal.QValue = _qPropProfile["WaterDisposalMethodID"];

            // _oil comes from the base class. It also decides which concept list GetConcepts
            // returns below and which branch ChangeDeliveryPoint takes.
            if (_oil)
                qvalcboOil.Caption = "Oil";
            else
            {
                qvalcboOil.Caption = "Condensate";
                // Condensate cases cannot choose an oil export, so this combo stays disabled.
                qvalcboOil.Enabled = false;  // You cannot choose to export oil when you have selected condensate
            }

            // The combo box items are filled in the same order as the concepts that GetConcepts
            // returns. SetValues finds the selected index by matching Number.
            _concept = OnshoreDetails.GetConcepts(_profile, _oil);
			// Each ConceptDetails object itself is the item. With no DisplayMember set, WinForms
			// shows each item by its ToString, and cboConcept.Text in the OK confirmation is that
			// string.
			for (int iii = 0; iii < _concept.Length; iii++)
				cboConcept.Items.Add(_concept[iii]);
			ShowAsEnabled(cboConcept);
			ShowAsDisabled(txtDescription);
		}

		/// <summary>
		/// Binds the form's QValue fields and the text, checkbox and distance controls to profile
		/// properties. It then selects the combo entry whose Number equals ConceptID. If no entry
		/// matches, SelectedIndex is left unchanged.
		/// </summary>
		private void SetValues()
		{
            // Runs before _wellpadGroups is bound, so the count already reflects the default
            // concept written by GetDefaults. For a concept with wellpad groups and a stored count
            // of 1, the bound value starts at 2.
            SetDefaultNumberOfWellpadGroups();

			_conceptNumber = _qPropProfile["ConceptID"];
			_flowlineLengthBeforeManifolding = _qPropProfile["FlowlineLengthBeforeManifolding"];
			_wellpadGroups = _qPropProfile["NumberWellpadGroups"];
			_manifolds = _qPropProfile["NumberManifolds"];
			_oilExport = _qPropProfile["OilExportMethodID"];
			// _newConcept decides whether the old values are read before GetDefaults overwrites
			// the concept ID, name and description.
			_gasExport = _qPropProfile["GasExportMethodID"];
			_NGLExport = _qPropProfile["NGLExportMethodID"];
			_LPGExport = _qPropProfile["LPGExportMethodID"];
			// GetDefaults runs before SetValues, so the default concept's ID is the one that
			// SetValues selects in the combo box.
			_gasolineExport = _qPropProfile["GasolineExportMethodID"];
			_waterImport = _qPropProfile["WaterImportMethodID"];
			_waterImportDistance = _qPropProfile["DistanceToWaterSource"];
			_waterDisposal = _qPropProfile["WaterDisposalMethodID"];
			_waterDisposalDistance = _qPropProfile["DistanceToWaterDisposal"];
            _infrastructure = _qPropProfile["Infrastructure"];
            _distanceToProductionFacility = _qPropProfile["DistanceFieldCentreToExistingProductionStation"];
            _distanceToInlandTerminal = _qPropProfile["DistanceToTerminalInland"];
            _distanceToCoastalTerminal = _qPropProfile["DistanceToTerminalCoastal"];
            _distanceToGasExport = _qPropProfile["DistanceToGasExport"];
            _distanceToPipelineTieIn = _qPropProfile["DistanceToPipelineTieIn"];
            _producingWells = _qPropProfile["NumberProducingWells"];
            // Every bound value is unlocked once at start-up. The calls that follow can then apply
            // concept rules without being blocked by locks.
            _gasInjectionWells = _qPropProfile["NumberGasInjectors"];
            _waterInjectionWells = _qPropProfile["NumberWaterInjectors"];
            
			// The water methods are parsed back into their own bound values, so each combo box
			// shows its stored ID as an enumeration entry.
			qvalcboWaterDisposal.QValue.Parse(_waterDisposal.ToInt());
			qvalcboWaterImport.QValue.Parse(_waterImport.ToInt());
			// The infrastructure checkbox is bound here, and not in SetupForm, because it has no
			// item list. ChangeSelectedConcept clears it for concept number 0.
			qvalChkInfrastructure.QValue = _infrastructure;

			// ChangeSelectedConcept runs before ChangeDeliveryPoint because it sets
			// _enableExports, which ChangeDeliveryPoint reads.
			qvaltxtFlowlineLengthBeforeManifolding.QValue = _flowlineLengthBeforeManifolding;
			qvaltxtNumberOfWellpadGroups.QValue = _wellpadGroups;
			qvaltxtNumberOfManifolds.QValue = _manifolds;
			qvaltxtDistanceFieldCentreToProductionStation.QValue = _distanceToProductionFacility;
			qvaltxtDistancePFToInlandTerminal.QValue = _distanceToInlandTerminal;
			qvaltxtDistancePFToCoastalTerminal.QValue = _distanceToCoastalTerminal;
			qvaltxtDistancePFToGasExportLocation.QValue = _distanceToGasExport;
			qvaltxtDistanceWaterSourceToPF.QValue = _waterImportDistance;
			qvaltxtDistancePFToWaterDisposal.QValue = _waterDisposalDistance;
            qvaltxtPFToLiquidExportLocation.QValue = _distanceToPipelineTieIn;

			// Example: with ConceptID 3 and the item at index 2 having Number 3, the loop sets
			// SelectedIndex to 2 and stops. Later items with the same Number are never reached.
			for (int iii=0; iii<cboConcept.Items.Count; iii++)
				if (((ConceptDetails)cboConcept.Items[iii]).Number==_conceptNumber.ToInt())
				{
					// Setting SelectedIndex raises SelectedIndexChanged. That unlocks every value
					// and runs RestoreFields while the form is still being built.
					cboConcept.SelectedIndex=iii;
					break;
				}
		}

		/// <summary>
		/// Because the default concept overwrites ConceptID, ConceptName and ConceptDescription, it
		/// must run after LoadLastSelectedConcept has read them and before SetValues matches
		/// ConceptID in the combo.
		/// </summary>
		private void GetDefaults()
		{
			// The default concept's number, name and description are written into the profile,
			// replacing what was stored there.
			ConceptDetails defConcept = ConceptDetails.GetDefaultConcept(_profile, _oil);

			_qPropProfile["ConceptID"].Parse(defConcept.Number);
			_qPropProfile["ConceptName"].Parse(defConcept.Name);
			_qPropProfile["ConceptDescription"].Parse(defConcept.Description);
		}

		/// <summary>
		/// Fills the Last selected tab from the stored profile. Each stored measurement goes into a
		/// new QValue held in a local QProperties, so the tab keeps its own values. The live
		/// profile distances are then unlocked and reset to technical database defaults for the new
		/// choice.
		/// </summary>
		private void LoadLastSelectedConcept()
		{
            // The label takes the caption SetupForm chose, so it reads Oil or Condensate to match
            // the New tab.
            lblPreviousOilExport.Text = qvalcboOil.Caption;
            txtLastSelected.Text = _profile.Properties["ConceptName"].ToString();
            txtLastDescription.Text = _profile.Properties["ConceptDescription"].ToString();
            // Applied before NumberWellpadGroups is copied below, using the stored ConceptID. A
            // stored ML_6b concept with a count of 1 therefore shows 2 here.
            SetDefaultNumberOfWellpadGroups();

            // previousValues holds copies for the Last selected tab. This keeps the read-only
            // display apart from the profile values, which are reset below.
            QProperties previousValues = new QProperties();

            ///////////////////////////////////////////////////////
            // MANIFOLDING/PAD GROUPS
			///////////////////////////////////////////////////////

            QValue flowlineLength = previousValues.CreateProperty("PrevFlowLength",
                QValueType.Real, QUnitCategoryID.LengthMedium);
            // The unit is changed before the value is assigned, so the copy is shown in the same
            // unit as the stored value.
            flowlineLength.ChangeUnit(_profile.Properties["FlowlineLengthBeforeManifolding"].QUnit);
            flowlineLength.Assign(_profile.Properties["FlowlineLengthBeforeManifolding"]);
            qvaltxtPreviousFlowlineLength.QValue = flowlineLength;

            // Integer counts are dimensionless, so unlike the distances they need no ChangeUnit
            // before Assign.
            QValue wellpadGroups = previousValues.CreateProperty("PrevWPGroups",
                QValueType.Integer, QUnitCategoryID.Dimensionless);
            wellpadGroups.Assign(_profile.Properties["NumberWellpadGroups"]);
            qvaltxtPreviousWellpadGroups.QValue = wellpadGroups;

            QValue manifolds = previousValues.CreateProperty("PrevManifolds",
                QValueType.Integer, QUnitCategoryID.Dimensionless);
            manifolds.Assign(_profile.Properties["NumberManifolds"]);
            qvaltxtPreviousManifolds.QValue = manifolds;

            bool showPreviousManifolding = false;
            // For a previous concept number other than 1004 or 1007, the flowline length and
            // manifolds are shown empty.
            int conceptID = _profile.Properties["ConceptID"].ToInt();
            if (conceptID == 1004 || conceptID == 1007) 
                showPreviousManifolding = true;
            if (!showPreviousManifolding)
            {
                flowlineLength.ResetToNull();
                manifolds.ResetToNull();
            }

            ///////////////////////////////////////////////////////
            // PRODUCT DESTINATION
			///////////////////////////////////////////////////////

            txtPreviousOilExport.Text = _profile.Properties["OilExportMethodText"].ToString();
            // The previous routes are shown from the stored text properties, not the IDs, in plain
            // read-only text boxes. They are therefore not affected by the rules that change the
            // combo IDs.
            txtPreviousGasExport.Text = _profile.Properties["GasExportMethodText"].ToString();
            txtPreviousNGLExport.Text = _profile.Properties["NGLExportMethodText"].ToString();
            txtPreviousLPGExport.Text = _profile.Properties["LPGExportMethodText"].ToString();
            txtPreviousGasolineExport.Text = _profile.Properties["GasolineExportMethodText"].ToString();

			// Each distance follows the same three steps: create a LengthMedium value, switch it
			// to the stored unit, then assign the stored value and bind it.
			QValue waterDisposalDistance = previousValues.CreateProperty("PrevWaterDisposal",
                QValueType.Real, QUnitCategoryID.LengthMedium);
            waterDisposalDistance.ChangeUnit(_profile.Properties["DistanceToWaterDisposal"].QUnit);
			waterDisposalDistance.Assign(_profile.Properties["DistanceToWaterDisposal"]);
            qvaltxtPreviousWaterDisposal.QValue = waterDisposalDistance;

			txtPreviousWaterDisposal.Text = _profile.Properties["WaterDisposalMethodText"].ToString();

			QValue waterImportDistance = previousValues.CreateProperty("PrevWaterImport",
                QValueType.Real, QUnitCategoryID.LengthMedium);
            waterImportDistance.ChangeUnit(_profile.Properties["DistanceToWaterSource"].QUnit);
			waterImportDistance.Assign(_profile.Properties["DistanceToWaterSource"]);
            qvaltxtPreviousWaterImport.QValue = waterImportDistance;

			txtPreviousWaterImport.Text = _profile.Properties["WaterImportMethodText"].ToString();

			///////////////////////////////////////////////////////
            // DISTANCES
			///////////////////////////////////////////////////////

			QValue infrastructure = previousValues.CreateProperty("PrevInfrastructure",
                QValueType.Boolean, QUnitCategoryID.Dimensionless);
			// A Boolean copy, so the previous checkbox is not bound to the live Infrastructure
			// value that the New tab edits.
			infrastructure.Assign(_profile.Properties["Infrastructure"]);
			qvalchkPreviousInfrastructure.QValue = infrastructure;

			QValue distanceToProductionFacility = previousValues.CreateProperty("PrevExistingFacility",
                QValueType.Real, QUnitCategoryID.LengthMedium);
            distanceToProductionFacility.ChangeUnit(_profile.Properties["DistanceFieldCentreToExistingProductionStation"].QUnit);
			distanceToProductionFacility.Assign(_profile.Properties["DistanceFieldCentreToExistingProductionStation"]);
			qvaltxtPrevDistanceExisting.QValue = distanceToProductionFacility;

			QValue distanceToInlandTerminal = previousValues.CreateProperty("PrevInlandTerminal",
                QValueType.Real, QUnitCategoryID.LengthMedium);
            distanceToInlandTerminal.ChangeUnit(_profile.Properties["DistanceToTerminalInland"].QUnit);
			distanceToInlandTerminal.Assign(_profile.Properties["DistanceToTerminalInland"]);
			qvaltxtPrevDistanceInland.QValue = distanceToInlandTerminal;

			QValue distanceToCoastalTerminal = previousValues.CreateProperty("PrevCoastalTerminal",
                QValueType.Real, QUnitCategoryID.LengthMedium);
            distanceToCoastalTerminal.ChangeUnit(_profile.Properties["DistanceToTerminalCoastal"].QUnit);
			distanceToCoastalTerminal.Assign(_profile.Properties["DistanceToTerminalCoastal"]);
			qvaltxtPrevDistanceCoastal.QValue = distanceToCoastalTerminal;

			QValue distanceToGasExport = previousValues.CreateProperty("PrevGasExport",
                QValueType.Real, QUnitCategoryID.LengthMedium);
            distanceToGasExport.ChangeUnit(_profile.Properties["DistanceToGasExport"].QUnit);
			distanceToGasExport.Assign(_profile.Properties["DistanceToGasExport"]);
			qvaltxtPreviousGasExport.QValue = distanceToGasExport;

			QValue distanceToPipelineTieIn = previousValues.CreateProperty("PrevPipelineTieIn",
                QValueType.Real, QUnitCategoryID.LengthMedium);
            distanceToPipelineTieIn.ChangeUnit(_profile.Properties["DistanceToPipelineTieIn"].QUnit);
			distanceToPipelineTieIn.Assign(_profile.Properties["DistanceToPipelineTieIn"]);
            qvaltxtPrevDistancePipelineTieIn.QValue = distanceToPipelineTieIn;

            // Clears the previous-tab distances that no stored route uses. It must run after all
            // the copies above are bound, because it null-checks and resets those controls.
            RefreshDistancesOfLastSelection();
            
            // Restore beginning state and setting distances to defaults
            _profile.Properties["DistanceToPipelineTieIn"].IsLocked = false;
            // Each profile distance is unlocked before GetItem reads the technical database
            // default into it. This is the same unlock-then-write order the form uses wherever it
            // forces a value.
            JetDBReader.TechnicalOnshore.GetItem(DataItem.ANewOnshoreConceptDistanceToLiquidExportLocation, _profile.Properties["DistanceToPipelineTieIn"]);

            _profile.Properties["DistanceToWaterDisposal"].IsLocked = false;
            JetDBReader.TechnicalOnshore.GetItem(DataItem.ANewOnshoreConceptDistanceToWaterInjectionSite, _profile.Properties["DistanceToWaterDisposal"]);

            _profile.Properties["DistanceToWaterSource"].IsLocked = false;
            JetDBReader.TechnicalOnshore.GetItem(DataItem.ANewOnshoreConceptDistanceToWaterImportSite, _profile.Properties["DistanceToWaterSource"]);

            _profile.Properties["DistanceToGasExport"].IsLocked = false;
            JetDBReader.TechnicalOnshore.GetItem(DataItem.ANewOnshoreConceptDistanceToGasExportSite, _profile.Properties["DistanceToGasExport"]);

            _profile.Properties["DistanceToTerminalInland"].IsLocked = false;
            JetDBReader.TechnicalOnshore.GetItem(DataItem.ANewOnshoreConceptDistanceToInlandTerminal, _profile.Properties["DistanceToTerminalInland"]);

            _profile.Properties["DistanceToTerminalCoastal"].IsLocked = false;
            JetDBReader.TechnicalOnshore.GetItem(DataItem.ANewOnshoreConceptDistanceToCoastalTerminal, _profile.Properties["DistanceToTerminalCoastal"]);

            _profile.Properties["DistanceFieldCentreToExistingProductionStation"].IsLocked = false;
            JetDBReader.TechnicalOnshore.GetItem(DataItem.ANewOnshoreConceptDistanceToMainOnshoreProductionFacility, _profile.Properties["DistanceFieldCentreToExistingProductionStation"]);
            
            // Lock all the preivous values
            ShowAsDisabled(txtLastSelected);
            // ShowAsDisabled comes from the base class and is applied to the concept name and
            // description here. The export and water boxes below are passed together with their
            // labels.
            ShowAsDisabled(txtLastDescription);
            
            ShowAsDisabled(txtPreviousOilExport, lblPreviousOilExport);
            ShowAsDisabled(txtPreviousGasExport, lblPreviousGasExport);
            ShowAsDisabled(txtPreviousNGLExport, lblPreviousNGLExport);
            ShowAsDisabled(txtPreviousLPGExport, lblPreviousLPGExport);
            ShowAsDisabled(txtPreviousGasolineExport, lblPreviousGasolineExport);
            ShowAsDisabled(txtPreviousWaterImport, lblPreviousWaterImport);
            ShowAsDisabled(txtPreviousWaterDisposal, lblPreviousWaterDisposal);
        }
       
        #endregion

        #region Event Handlers

        /***********************
         * EVENT HANDLERS
         **********************/

        #region Main Form Actions

        protected override void OnOK(CancelEventArgs e)
        {
            // Validate controls
            QValueControl[] invalidControls = null;
            // The whole container is validated. Any control at Error level cancels the OK and
            // lists the problems.
            QValueStatusLevel statusLevel = qvalcntOnshoreConcept.Validate(out invalidControls);

            // abort
            if (statusLevel == QValueStatusLevel.Critical)
            {
                // Only a Critical level stops OK. The message gets one indented line per invalid
                // control, such as "  Number of manifolds (excluding main production facility): "
                // followed by the status text. The dialog then stays open.
                string message = "The following values are invalid:" + Environment.NewLine;
                for (int index = 0; index < invalidControls.Length; index++)
                {
                    QValueControl control = invalidControls[index];
                    QValue qv = control.QValue;
                    string controlName = qv.Name;

                    // A text box is named by its caption, another control by the value's display
                    // name when that is set, and otherwise by the value's name.
                    QValueTextBox tb = control as QValueTextBox;
                    if (tb != null)
                        controlName = tb.Caption;
                    else if (qv.DisplayName != string.Empty)
                        controlName = qv.DisplayName;

                    message += "  " + controlName + ": " + qv.Status.Text + Environment.NewLine;
                }

                MessageBox.Show(this, message, Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);

                e.Cancel = true;
                return;
            }

            // Ask permission to replace current concept
            if (_newConcept == false)
            {
                // This confirmation appears only when a development already exists. Answering No
                // cancels the close and keeps the dialog open.
                DialogResult choice = MessageBox.Show("You have chosen to replace the " +
                    "current development with the new concept [ " + cboConcept.Text + " ]. " +
                    "This will replace all components and delete all of your changes in this project." +
                    Environment.NewLine + "Do you want to continue?" + Environment.NewLine + Environment.NewLine +
                    "To keep your existing development, press No and then Cancel.",
                    "New concept", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                if (choice == DialogResult.No)
                {
                    e.Cancel = true;
                    return;					
                }
            }

            // Save userselections add as concept to _profile
            ConceptDetails selectedConcept = (ConceptDetails)cboConcept.SelectedItem;
            // The concept ID, name and description are written to the profile only after
            // validation passes and the replacement is confirmed.
            _qPropProfile["ConceptID"].Parse(selectedConcept.Number);
            // The name and description are parsed together with ConceptID, so the profile's three
            // concept fields always describe the same selected item.
            _qPropProfile["ConceptName"].Parse(selectedConcept.Name);
            _qPropProfile["ConceptDescription"].Parse(selectedConcept.Description);

            // The combo values are copied into the selected OnshoreDetails before logging, so the
            // log records the user's edits.
            ReadConceptDetails();
            // LogConceptData reads _selectedConcept, which ReadConceptDetails sets, so the two
            // calls must stay in this order.
            LogConceptData();
        }
        
        #endregion

        #region Export, import, disposal and distance combobox action event handlers.

        #region ComboBoxes

		/// <summary>
		/// Only the NGL combo is wired here. It drives the rule that disables LPG and gasoline when
		/// NGL has a route.
		/// </summary>
		private void qvalcboNGL_ValueChanged(object sender, System.EventArgs e)
		{
            NGLValueChanged();
        }

		/// <summary>
		/// The designer wires both the LPG and the gasoline combo to this handler, so either change
		/// reapplies the NGL rule.
		/// </summary>
		private void qvalcboLPG_ValueChanged(object sender, System.EventArgs e)
		{
            LPGOrGasolineValueChanged();
		}

        #endregion

        /// <summary>
        /// Saves the user changes to the selected concept into the specified arrays and saves the selected concept
        /// </summary>
        private void ReadConceptDetails()
        {
            //Save all user changes to the selected concept into the concept arrays
            OnshoreDetails selectedConcept = (OnshoreDetails)cboConcept.SelectedItem;
            // The selected item must be an OnshoreDetails. The cast throws for any other
            // ConceptDetails.
            selectedConcept.OilExportMethod = qvalcboOil.QValue.ToInt();
            // The IDs are written into the list item itself, so the object stored in
            // _selectedConcept carries the user's edited routes rather than the concept's original
            // ones.
            selectedConcept.NglExportMethod = qvalcboNGL.QValue.ToInt();
            selectedConcept.LpgExportMethod = qvalcboLPG.QValue.ToInt();
            selectedConcept.GasolineExportMethod = qvalcboGasoline.QValue.ToInt();
            selectedConcept.GasExportMethod = qvalcboGas.QValue.ToInt();
            selectedConcept.WaterImportMethod = qvalcboWaterImport.QValue.ToInt();
            selectedConcept.WaterDisposalMethod = qvalcboWaterDisposal.QValue.ToInt();
            // The selected concept is kept in _selectedConcept, which frmConcept declares.
            _selectedConcept = selectedConcept;
        }
        #endregion

        /// <summary>
        /// Writes the chosen concept and its export, import and disposal methods to the log.
        /// </summary>
        private void LogConceptData()
        {
            // Example log line: "Onshore concept <name> [<number>]: oil <text>, gas <text>, …".
            // Each text comes from the concept's own MethodText properties after
            // ReadConceptDetails has set the IDs.
            OnshoreDetails concept = (OnshoreDetails)_selectedConcept;
            log.Info(string.Format("Onshore concept {0} [{1}]: oil {2}, gas {3}, NGL {4}, LPG {5}, gasoline {6}, water import {7}, water disposal {8}",
                concept.Name, concept.Number, concept.OilExportMethodText, concept.GasExportMethodText, concept.NglExportMethodText,
                concept.LpgExportMethodText, concept.GasolineExportMethodText, concept.WaterImportMethodText, concept.WaterDisposalMethodText));
        }

        #region Development concept textboxes action event handlers.

        private void qvaltxtNumberOfWellpadGroups_ValueChanged(object sender, System.EventArgs e)
		{
			// Update manifolds because validity could be changed
			qvaltxtNumberOfManifolds.QValue.Validate();
            // RefreshControl after Validate makes the manifolds control show the new validation
            // status straight away.
            qvaltxtNumberOfManifolds.RefreshControl();
		}

		private void qvaltxtFlowlineLengthBeforeManifolding_ValueChanged(object sender, System.EventArgs e)
		{
            ((OnshoreDetails)cboConcept.SelectedItem).CalculateDetails(_profile);

            // After CalculateDetails updates the profile from the selected concept, the two count
            // controls are redrawn to show whatever values it left there.
            qvaltxtNumberOfWellpadGroups.RefreshControl();
            qvaltxtNumberOfManifolds.RefreshControl();
        }

        #endregion

        #region New concept dropdown list action event handlers

        private void qvalcboOil_ValueChanged(object sender, System.EventArgs e)
        {
            // ChangeDeliveryPoint first copies the field-level distance into the distance for the
            // chosen oil route. RefreshDistances then restores defaults and clears the distances
            // no route needs.
            ChangeDeliveryPoint();
            RefreshDistances();
        }

        private void cboConcept_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The concept rules are applied before the unlock loop, so the unlock and
            // RestoreFields act on the new concept's values.
            ChangeSelectedConcept();

            // Unlock all qvalues before refreshing controls
            foreach (QValueControl qvc in qvalcntOnshoreConcept.QValueControls)
            {
                if (qvc.QValue != null)
                {
                    qvc.QValue.IsLocked = false;
                    qvc.RefreshValue();
                }
            }

            // RestoreFields calls ChangeSelectedConcept and ChangeDeliveryPoint again, so one
            // selection change runs the concept rules twice, the second time on unlocked values.
            RestoreFields();
            qvalcntOnshoreConcept.RefreshValues();
        }

        private void qvalcboGas_ValueChanged(object sender, EventArgs e)
        {
            // Same path as an oil change. In the condensate case, ChangeDeliveryPoint uses the gas
            // route to decide the gas export distance.
            ChangeDeliveryPoint();
            RefreshDistances();
        }

        #endregion  

        #region Water Import Action Event Handlers

        private void qvalcboWaterImport_ValueChanged(object sender, EventArgs e)
        {
            SetWaterImportDistance();
        }

        /// <summary>
        /// The distance is set from the method alone. Off gives null, and any other method gives
        /// exactly 1 metre, whatever distance was there before. For example, switching from Off to
        /// any source replaces null with 1 m.
        /// </summary>
        private void SetWaterImportDistance()
        {
            int waterImportID = qvalcboWaterImport.QValue.ToInt();
            int offID = (int)OnshoreSelector.OnshoreWaterSourceMethods.Off;
            if (waterImportID == offID)
                qvaltxtDistanceWaterSourceToPF.QValue.ResetToNull();
            else
                qvaltxtDistanceWaterSourceToPF.QValue.Parse(1, QUnitID.Length_Metres); // setting this non_zero tells the  Engine that we are importing water.
            qvaltxtDistanceWaterSourceToPF.RefreshControl();
        }
        #endregion

        #region Water Disposal Action Event Handlers

        private void qvalcboWaterDisposal_ValueChanged(object sender, EventArgs e)
        {
            SetWaterDisposalDistance();
        }

        /// <summary>
        /// Mirrors SetWaterImportDistance for disposal. Off gives a null distance, and any other
        /// method gives 1 metre.
        /// </summary>
        private void SetWaterDisposalDistance()
        {
            int waterDisposalID = qvalcboWaterDisposal.QValue.ToInt();
            int offID = (int)OnshoreSelector.OnshoreWaterDisposalMethods.Off;
            if (waterDisposalID == offID)
                qvaltxtDistancePFToWaterDisposal.QValue.ResetToNull();
            else
                qvaltxtDistancePFToWaterDisposal.QValue.Parse(1, QUnitID.Length_Metres); // setting this non_zero tells the  Engine that we are disposing water.
            qvaltxtDistancePFToWaterDisposal.RefreshControl();
        }
        #endregion

        #endregion

        #region Business Rules and Calculations

        /// <summary>
        /// Do not assign the return value of this method to an OnshoreConcept as
        /// it is less than 0 for invalid concepts 
        /// </summary>
        internal OnshoreSelector.OnshoreConcept SelectedConcept
		{
			// A null SelectedItem makes the property throw a NullReferenceException. An item that
			// is not an OnshoreDetails makes it throw an InvalidCastException.
			get
			{
				// The concept number is cast straight to the enum without a range check.
				return (OnshoreSelector.OnshoreConcept)((OnshoreDetails)(cboConcept.SelectedItem)).Number;
			}
        }

        /// <summary>
        /// Shows the selected concept and enables the fields that apply to it
        /// </summary>
        private void ChangeSelectedConcept()
        {
            // Applies the selected concept's defaults and rules. It parses every route from the
            // concept, sets the flags, clears the fields that do not apply, writes ConceptID,
            // fixes the wellpad and manifold counts, and finally sets the water marker distances.
            // Any route the user had edited is replaced by the concept's own route here.
            OnshoreDetails selectedConcept = (OnshoreDetails)cboConcept.SelectedItem;
            txtDescription.Text = selectedConcept.Description;

            qvalcboOil.QValue.Parse(selectedConcept.OilExportMethod);
            qvalcboOil.RefreshControl();
            qvalcboGas.QValue.Parse(selectedConcept.GasExportMethod);
            qvalcboGas.RefreshControl();
            qvalcboNGL.QValue.Parse(selectedConcept.NglExportMethod);
            qvalcboNGL.RefreshControl();
            qvalcboLPG.QValue.Parse(selectedConcept.LpgExportMethod);
            qvalcboLPG.RefreshControl();
            qvalcboGasoline.QValue.Parse(selectedConcept.GasolineExportMethod);
            qvalcboGasoline.RefreshControl();
            qvalcboWaterImport.QValue.Parse(selectedConcept.WaterImportMethod);
            qvalcboWaterImport.RefreshControl();
            qvalcboWaterDisposal.QValue.Parse(selectedConcept.WaterDisposalMethod);
            qvalcboWaterDisposal.RefreshControl();

            // Both flags are reset on every call, so a value left over from the previous concept
            // never carries into the switch below.
            _enableExports = true;
            _existingPF = false;
            switch (selectedConcept.Number)
            {
                // Concept number 0 turns exports off. Infrastructure is parsed to false and shown
                // before it is reset to null, so the checkbox is cleared before its value is
                // emptied.
                case 0:
                    _enableExports = false;
                    qvalChkInfrastructure.QValue.Parse(false);
                    qvalChkInfrastructure.RefreshValue();
                    qvalChkInfrastructure.QValue.ResetToNull();
                    break;
                case (int)OnshoreSelector.OnshoreConcept.ML_NPF_4b:
                case (int)OnshoreSelector.OnshoreConcept.ML_NPF_4c:
                case (int)OnshoreSelector.OnshoreConcept.ML_NPF_6b:
                    // For concepts with an existing production facility, gas goes to reinjection
                    // only when the profile has gas injectors. Otherwise gas is marked as needing
                    // no export.
                    if (_profile.Properties["NumberGasInjectors"].ToInt() > 0)
                        qvalcboGas.QValue.Parse((int)OnshoreSelector.OnshoreGasExportMethods.Reinjection);
                    else
                        qvalcboGas.QValue.Parse((int)OnshoreSelector.OnshoreGasExportMethods.NoExportRequired);
                    qvalcboGas.RefreshControl();
                    _existingPF = true;
                    break;
            }

            // The field-centre distance is kept only for concepts with an existing production
            // facility and exports enabled.
            if (!_enableExports || !_existingPF)
            {
                if (qvaltxtDistanceFieldCentreToProductionStation.QValue != null)
                    qvaltxtDistanceFieldCentreToProductionStation.QValue.ResetToNull();
            }

            // Distances to terminals, gas export, water and tie-in apply only to a new facility
            // with exports enabled.
            if (!_enableExports || _existingPF)
            {
                qvaltxtDistancePFToCoastalTerminal.QValue.ResetToNull();
                qvaltxtDistancePFToGasExportLocation.QValue.ResetToNull();
                qvaltxtDistancePFToInlandTerminal.QValue.ResetToNull();
                qvaltxtDistancePFToWaterDisposal.QValue.ResetToNull();
                qvaltxtDistanceWaterSourceToPF.QValue.ResetToNull();
                qvaltxtPFToLiquidExportLocation.QValue.ResetToNull();
            }

            // With exports off, the flowline length is cleared as well as the distances. The
            // manifolding block further down clears it again for concepts without manifolds.
            if (!_enableExports)
                qvaltxtFlowlineLengthBeforeManifolding.QValue.ResetToNull();

            // The oil route is cleared only in the oil case. In the condensate case the combo is
            // disabled in SetupForm, and its value is left as it is.
            if (_oil && (!_enableExports || _existingPF))
                qvalcboOil.QValue.ResetToNull();

            // Example: ML_NPF_4c with 3 gas injectors sets gas to Reinjection and _existingPF to
            // true. The terminal distances are cleared above, and this block clears NGL, LPG,
            // gasoline and the water routes but keeps gas, because the inner check skips it.
            if (!_enableExports || _existingPF)
            {
                if (!_existingPF)
                    qvalcboGas.QValue.ResetToNull();
                qvalcboNGL.QValue.ResetToNull();
                qvalcboLPG.QValue.ResetToNull();
                qvalcboGasoline.QValue.ResetToNull();
                qvalcboWaterImport.QValue.ResetToNull();
                qvaltxtDistanceWaterSourceToPF.QValue.ResetToNull();
                qvalcboWaterDisposal.QValue.ResetToNull();
                qvaltxtDistancePFToWaterDisposal.QValue.ResetToNull();
            }

            // The order of these steps matters. Distances are refreshed first, then details are
            // calculated, and only then is ConceptID written. RefreshDistances and
            // SetDefaultNumberOfWellpadGroups both read ConceptID from the profile, not from the
            // combo box, so until this point they see the previous concept.
            RefreshDistances();
            selectedConcept.CalculateDetails(_profile);
            _profile.Properties["ConceptID"].Parse(selectedConcept.Number, QUnitID.Dimensionless_Dimensionless);
            // Now that ConceptID holds the new number, the default count follows the new concept.
            // For example, switching to ML_6b with a stored count of 1 writes 2 to the profile.
            SetDefaultNumberOfWellpadGroups();

            // Only ML_4c and ML_NPF_4c enable wellpad groups alone, and ML_6b and ML_NPF_6b enable
            // both wellpad groups and manifolds. Every other concept leaves both disabled.
            bool wellpadGroupsEnabled = false;
            bool manifoldsEnabled = false;
            switch (selectedConcept.Number)
            {
                case (int)OnshoreSelector.OnshoreConcept.ML_4c:
                case (int)OnshoreSelector.OnshoreConcept.ML_NPF_4c:
                    wellpadGroupsEnabled = true;
                    break;
                case (int)OnshoreSelector.OnshoreConcept.ML_6b:
                case (int)OnshoreSelector.OnshoreConcept.ML_NPF_6b:
                    wellpadGroupsEnabled = true;
                    manifoldsEnabled = true;
                    break;
            }

            if (qvaltxtNumberOfWellpadGroups.QValue != null)
            {
                // The count is read back from the profile, which SetDefaultNumberOfWellpadGroups
                // just wrote. This pulls the concept default into the form's value.
                int wellpadGroups = _profile.Properties["NumberWellpadGroups"].ToInt();
                // The lock is released only when the field is about to be disabled. For concepts
                // that use wellpad groups, the existing lock state is left as it is.
                if (!wellpadGroupsEnabled)
                    qvaltxtNumberOfWellpadGroups.QValue.IsLocked = false;
                qvaltxtNumberOfWellpadGroups.QValue.Parse(wellpadGroups, QUnitID.Dimensionless_Dimensionless);
                qvaltxtNumberOfWellpadGroups.RefreshControl();
            }
            qvaltxtNumberOfWellpadGroups.Enabled = wellpadGroupsEnabled;

            if (qvaltxtNumberOfManifolds.QValue != null)
            {
                // For concepts with manifolds, a count below 1 is raised to 1. For example, a
                // stored 0 becomes 1, while a stored 3 is kept.
                if (!manifoldsEnabled)
                {
                    // The value is unlocked before it is forced to zero. This lets the parse
                    // replace a value the user had entered for a concept where manifolds do not
                    // apply.
                    qvaltxtNumberOfManifolds.QValue.IsLocked = false;
                    qvaltxtNumberOfManifolds.QValue.Parse(0, QUnitID.Dimensionless_Dimensionless);
                }
                else if (qvaltxtNumberOfManifolds.QValue.ToInt() < 1)
                    qvaltxtNumberOfManifolds.QValue.Parse(1, QUnitID.Dimensionless_Dimensionless);
                qvaltxtNumberOfManifolds.RefreshControl();
            }

            // For concepts without manifolds, this reset follows the zero parse above, so the
            // manifold count and flowline length end up null.
            if (!manifoldsEnabled)
            {
                if (qvaltxtFlowlineLengthBeforeManifolding.QValue != null)
                    qvaltxtFlowlineLengthBeforeManifolding.QValue.ResetToNull();
                if (qvaltxtNumberOfManifolds.QValue != null)
                    qvaltxtNumberOfManifolds.QValue.ResetToNull();
            }

            // Both counts are revalidated after their concept-dependent changes, so their status
            // matches the new concept before the final refresh.
            if (qvaltxtNumberOfWellpadGroups.QValue != null)
                qvaltxtNumberOfWellpadGroups.QValue.Validate();
            if (qvaltxtNumberOfManifolds.QValue != null)
                qvaltxtNumberOfManifolds.QValue.Validate();

            // The water distances are set last so that they override the resets above whenever the
            // water method is not Off.
            SetWaterImportDistance();
            SetWaterDisposalDistance();
            qvalcntOnshoreConcept.RefreshValues();
        }
        
        /// <summary>
        /// Sets the default wellpad group values based on the concept
        /// </summary>
        private void SetDefaultNumberOfWellpadGroups()
        {
            // ConceptID is read from the profile, so the result depends on the ID last written
            // there. Concepts outside the four cases get 1, replacing any stored count. For
            // example, a stored 4 for a concept without wellpad groups becomes 1.
            int conceptID = _profile.Properties["ConceptID"].ToInt();
            int wellpadGroups = 1;
            switch (conceptID)
            {
                case (int)OnshoreSelector.OnshoreConcept.ML_4c:
                case (int)OnshoreSelector.OnshoreConcept.ML_6b:
                case (int)OnshoreSelector.OnshoreConcept.ML_NPF_4c:
                case (int)OnshoreSelector.OnshoreConcept.ML_NPF_6b:
                {
                    // Keep existing user entry if greater than one
                    int existingValue = _profile.Properties["NumberWellpadGroups"].ToInt();
                    // Concepts with wellpad groups need at least 2. For example, a stored value of
                    // 0 or 1 becomes 2, and a stored value of 5 stays 5.
                    if (existingValue < 2)
                        wellpadGroups = 2;
                    else
                        wellpadGroups = existingValue;
                }
                break;
                default:
                    break;
            }

            // This writes straight to the profile property, not to the form's QValue. Callers that
            // show the count must refresh or re-parse the control afterwards.
            _profile.Properties["NumberWellpadGroups"].Parse(wellpadGroups, QUnitID.Dimensionless_Dimensionless);
        }

        /// <summary>
        /// Sets the distances based on the selected concept
        /// </summary>
        private void ChangeDeliveryPoint()
        {
            // Index 0 is skipped. The distance from FieldLevelPrimaryDistanceToDP is applied only
            // when a later item is selected.
            if (cboConcept.SelectedIndex != 0) // avoid splat screen
            {
                // FieldLevelPrimaryDistanceToDP supplies the distance that is copied into
                // whichever delivery distance matches the chosen route.
                QValue selectionType = _qPropProfile["FieldLevelPrimaryDistanceToDP"];
                // With exports enabled, all three liquid distances are first reset to their
                // database defaults. The field-level distance is then copied to whichever one
                // matches the chosen oil route.
                if (_oil && _enableExports)
                // Same situation for MP1 4b and 6b
                {
                    // GetItem returns each default in metres, and the result is parsed back in
                    // metres. Each liquid distance therefore starts from its database default
                    // before the matching one is replaced.
                    _distanceToInlandTerminal.Parse(JetDBReader.TechnicalOnshore.GetItem
                              (DataItem.ANewOnshoreConceptDistanceToInlandTerminal, QUnitID.Length_Metres), QUnitID.Length_Metres);
                    _distanceToCoastalTerminal.Parse(JetDBReader.TechnicalOnshore.GetItem
                              (DataItem.ANewOnshoreConceptDistanceToCoastalTerminal, QUnitID.Length_Metres), QUnitID.Length_Metres);
                    _distanceToPipelineTieIn.Parse(JetDBReader.TechnicalOnshore.GetItem
                               (DataItem.ANewOnshoreConceptDistanceToLiquidExportLocation, QUnitID.Length_Metres), QUnitID.Length_Metres);
                    // SelectedItemKey is cast to int. An oil route with none of the listed keys
                    // leaves all three distances at their defaults.
                    switch ((int)qvalcboOil.SelectedItemKey)
                    {
                        case (int)OnshoreSelector.OnshoreOilExportMethods.CoastalTerminal:
                            _distanceToCoastalTerminal.Assign(selectionType);
                            break;
                        case (int)OnshoreSelector.OnshoreOilExportMethods.InlandTerminal:
                            _distanceToInlandTerminal.Assign(selectionType);
                            break;
                        case (int)OnshoreSelector.OnshoreOilExportMethods.PipelineTieIn:
                            _distanceToPipelineTieIn.Assign(selectionType);
                            break;						
                    }
                    qvaltxtDistancePFToInlandTerminal.RefreshControl();
                    qvaltxtDistancePFToCoastalTerminal.RefreshControl();
                    qvaltxtPFToLiquidExportLocation.RefreshControl();
                }
                else if (_oil == false && _enableExports)
                {
                    // In the condensate case, only the gas export distance is handled. It is reset
                    // to its default and replaced by the field-level distance only when the gas
                    // route is Export. With exports disabled, neither branch runs and no distance
                    // changes.
                    _distanceToGasExport.Parse(JetDBReader.TechnicalOnshore.GetItem(DataItem.ANewOnshoreConceptDistanceToGasExportSite, QUnitID.Length_Metres), QUnitID.Length_Metres);
                    if ((int)qvalcboGas.SelectedItemKey == (int)OnshoreSelector.OnshoreGasExportMethods.Export)
                    {
                        _distanceToGasExport.Assign(selectionType);
                    }
                    qvaltxtDistancePFToGasExportLocation.RefreshControl();
                }
            }
        }

		private void LPGOrGasolineValueChanged()
		{
            // NGL is exclusive with LPG and gasoline. It can be chosen only while both of those
            // are 0. Otherwise it is unlocked and forced to no export.
            if (qvalcboLPG.QValue.ToInt() == 0 && qvalcboGasoline.QValue.ToInt() == 0)
            {
                qvalcboNGL.Enabled = true;
            }
            else
            {
                // Unlocking first lets the forced value replace one the user had locked.
                qvalcboNGL.QValue.IsLocked = false;
                // The NGL value is forced only in the else branch. In the enabling branch it keeps
                // whatever route it had.
                qvalcboNGL.QValue.Parse((int)OnshoreSelector.OnshoreOilExportMethods.NoExportRequired);
                qvalcboNGL.Enabled = false;
            }
            qvalcboNGL.RefreshControl();
            // The NGL route may have changed, which can change which terminal or tie-in distances
            // are required.
            RefreshDistances();
        }

		private void NGLValueChanged()
		{
			// This is the reverse rule: any non-zero NGL route unlocks LPG and gasoline, forces
			// them to no export and disables them.
			if (qvalcboNGL.QValue.ToInt() == 0)
			{
				qvalcboLPG.Enabled = true;
				qvalcboGasoline.Enabled = true;
			}
			else
			{
				qvalcboLPG.QValue.IsLocked = false;
                qvalcboLPG.QValue.Parse((int)OnshoreSelector.OnshoreOilExportMethods.NoExportRequired);
				qvalcboLPG.Enabled = false;
				qvalcboGasoline.QValue.IsLocked = false;
                qvalcboGasoline.QValue.Parse((int)OnshoreSelector.OnshoreOilExportMethods.NoExportRequired);
				qvalcboGasoline.Enabled = false;
			}
			qvalcboLPG.RefreshControl();
			qvalcboGasoline.RefreshControl();
            // Forcing LPG and gasoline to NoExportRequired can leave a terminal or tie-in distance
            // unused, so the required distances are recomputed.
            RefreshDistances();
		}

		/// <summary>
		/// Works out which distances some current route needs. It then restores all distances to
		/// their defaults through RestoreDistances and clears each one no route needs.
		/// </summary>
		private void RefreshDistances()
		{
			bool existingFacilityRequired = false;
			bool toInlandTerminalRequired = false;
			bool toCoastalTerminalRequired = false;
			bool toGasExportRequired = false;
			bool toLiquidExportRequired = false;

            // The concept comes from the profile's ConceptID, so this reflects the value written
            // in ChangeSelectedConcept, not necessarily the current combo selection.
            OnshoreSelector.OnshoreConcept selectedConcept = (OnshoreSelector.OnshoreConcept)_profile.Properties["ConceptID"].ToInt();
            if (selectedConcept == OnshoreSelector.OnshoreConcept.ML_NPF_4b ||
                selectedConcept == OnshoreSelector.OnshoreConcept.ML_NPF_4c || 
                selectedConcept == OnshoreSelector.OnshoreConcept.ML_NPF_6b)
                existingFacilityRequired = true;

			// Oil, NGL, LPG and gasoline share the liquid export enum. Any one of them choosing a
			// destination makes that distance required.
			switch ((OnshoreSelector.OnshoreOilExportMethods)qvalcboOil.QValue.ToInt())
			{
				case OnshoreSelector.OnshoreOilExportMethods.CoastalTerminal:
					toCoastalTerminalRequired = true;
					break;
				case OnshoreSelector.OnshoreOilExportMethods.InlandTerminal:
					toInlandTerminalRequired = true;
					break;
				case OnshoreSelector.OnshoreOilExportMethods.PipelineTieIn:
					toLiquidExportRequired = true;
					break;
			}

			// Only the Export gas route needs a distance. Reinjection and NoExportRequired leave
			// the gas export distance to be cleared.
			switch ((OnshoreSelector.OnshoreGasExportMethods)qvalcboGas.QValue.ToInt())
			{
				case OnshoreSelector.OnshoreGasExportMethods.Export:
					toGasExportRequired = true;
				break;
			}

			// The flags accumulate across the four liquid combos. For example, oil to
			// InlandTerminal and NGL to CoastalTerminal require both terminal distances, while the
			// pipeline tie-in distance is cleared.
			switch ((OnshoreSelector.OnshoreOilExportMethods)(qvalcboNGL.QValue.ToInt()))
			{
				case OnshoreSelector.OnshoreOilExportMethods.CoastalTerminal:
					toCoastalTerminalRequired = true;
					break;
				case OnshoreSelector.OnshoreOilExportMethods.InlandTerminal:
					toInlandTerminalRequired = true;
					break;
				case OnshoreSelector.OnshoreOilExportMethods.PipelineTieIn:
					toLiquidExportRequired = true;
					break;
			}

			switch ((OnshoreSelector.OnshoreOilExportMethods)(qvalcboLPG.QValue.ToInt()))
			{
				case OnshoreSelector.OnshoreOilExportMethods.CoastalTerminal:
					toCoastalTerminalRequired = true;
					break;
				case OnshoreSelector.OnshoreOilExportMethods.InlandTerminal:
					toInlandTerminalRequired = true;
					break;
				case OnshoreSelector.OnshoreOilExportMethods.PipelineTieIn:
					toLiquidExportRequired = true;
					break;
			}

			switch ((OnshoreSelector.OnshoreOilExportMethods)(qvalcboGasoline.QValue.ToInt()))
			{
				case OnshoreSelector.OnshoreOilExportMethods.CoastalTerminal:
					toCoastalTerminalRequired = true;
					break;
				case OnshoreSelector.OnshoreOilExportMethods.InlandTerminal:
					toInlandTerminalRequired = true;
					break;
				case OnshoreSelector.OnshoreOilExportMethods.PipelineTieIn:
					toLiquidExportRequired = true;
					break;
			}


            // Defaults are restored before any distance that no route needs is cleared, so the
            // clearing sees fresh values.
            RestoreDistances();

			// The field-centre distance is kept only for the three ML_NPF concepts, matching the
			// rule in ChangeSelectedConcept.
			if (qvaltxtDistanceFieldCentreToProductionStation.QValue != null && existingFacilityRequired == false)
				qvaltxtDistanceFieldCentreToProductionStation.QValue.ResetToNull();

			if (qvaltxtDistancePFToInlandTerminal.QValue != null && toInlandTerminalRequired == false)
				qvaltxtDistancePFToInlandTerminal.QValue.ResetToNull();
			if (qvaltxtDistancePFToCoastalTerminal.QValue != null && toCoastalTerminalRequired == false)
				qvaltxtDistancePFToCoastalTerminal.QValue.ResetToNull();
			if (qvaltxtDistancePFToGasExportLocation.QValue != null && toGasExportRequired == false)
				qvaltxtDistancePFToGasExportLocation.QValue.ResetToNull();

            if (qvaltxtPFToLiquidExportLocation.QValue != null && toLiquidExportRequired == false)
                qvaltxtPFToLiquidExportLocation.QValue.ResetToNull();

            /* the above code has no effect when calling QValue.ResetToNull() because
			 * we are recalculating the distance after the user disables an export method 
			 * so the QValueControl is refreshed with a recalc from the Engine
			 * that reinstates the non_NULL QValue.
			 * 
			 * Nonetheless, the code is left here for the time being as it is in theory 
			 * what the original behaviour should be
			 */
			qvaltxtDistanceFieldCentreToProductionStation.RefreshControl();
			// Every distance control is redrawn, whether it was cleared or not, so it shows the
			// state left by RestoreDistances and the resets.
			qvaltxtDistancePFToInlandTerminal.RefreshControl();
			qvaltxtDistancePFToCoastalTerminal.RefreshControl();
			qvaltxtDistancePFToGasExportLocation.RefreshControl();
            qvaltxtPFToLiquidExportLocation.RefreshControl();
        }

        /// <summary>
        /// Enables the distances of the last selected concept segment depending on the exports and imports
        /// </summary>
        private void RefreshDistancesOfLastSelection()
        {
            // Same route analysis as RefreshDistances, applied to the Last selected copies. It has
            // no restore step, and it also clears the previous water distances when the stored
            // water method is Off.
            bool existingFacilityRequired = false;
            bool toInlandTerminalRequired = false;
            bool toCoastalTerminalRequired = false;
            bool toGasExportRequired = false;
            bool toLiquidExportRequired = false;

            // This also reads the current combo boxes and profile. It runs inside
            // LoadLastSelectedConcept before the concept is changed, so it shows the stored
            // previous choice.
            OnshoreSelector.OnshoreConcept selectedConcept = (OnshoreSelector.OnshoreConcept)_profile.Properties["ConceptID"].ToInt();
            // ConceptID still holds the stored concept at this point, because GetDefaults only
            // runs after LoadLastSelectedConcept returns.
            if (selectedConcept == OnshoreSelector.OnshoreConcept.ML_NPF_4b ||
                selectedConcept == OnshoreSelector.OnshoreConcept.ML_NPF_4c ||
                selectedConcept == OnshoreSelector.OnshoreConcept.ML_NPF_6b)
                existingFacilityRequired = true;

            OnshoreSelector.OnshoreOilExportMethods oilExportMethod = (OnshoreSelector.OnshoreOilExportMethods)qvalcboOil.QValue.ToInt();
            switch (oilExportMethod)
            {
                case OnshoreSelector.OnshoreOilExportMethods.CoastalTerminal:
                    toCoastalTerminalRequired = true;
                    break;
                case OnshoreSelector.OnshoreOilExportMethods.InlandTerminal:
                    toInlandTerminalRequired = true;
                    break;
                case OnshoreSelector.OnshoreOilExportMethods.PipelineTieIn:
                    toLiquidExportRequired = true;
                    break;
            }

            OnshoreSelector.OnshoreGasExportMethods gasExportMethod = (OnshoreSelector.OnshoreGasExportMethods)qvalcboGas.QValue.ToInt();
            switch (gasExportMethod)
            {
                case OnshoreSelector.OnshoreGasExportMethods.Export:
                    toGasExportRequired = true;
                    break;
            }

            oilExportMethod = (OnshoreSelector.OnshoreOilExportMethods)(qvalcboNGL.QValue.ToInt());
            switch (oilExportMethod)
            {
                case OnshoreSelector.OnshoreOilExportMethods.CoastalTerminal:
                    toCoastalTerminalRequired = true;
                    break;
                case OnshoreSelector.OnshoreOilExportMethods.InlandTerminal:
                    toInlandTerminalRequired = true;
                    break;
                case OnshoreSelector.OnshoreOilExportMethods.PipelineTieIn:
                    toLiquidExportRequired = true;
                    break;
            }

            oilExportMethod = (OnshoreSelector.OnshoreOilExportMethods)(qvalcboLPG.QValue.ToInt());
            switch (oilExportMethod)
            {
                case OnshoreSelector.OnshoreOilExportMethods.CoastalTerminal:
                    toCoastalTerminalRequired = true;
                    break;
                case OnshoreSelector.OnshoreOilExportMethods.InlandTerminal:
                    toInlandTerminalRequired = true;
                    break;
                case OnshoreSelector.OnshoreOilExportMethods.PipelineTieIn:
                    toLiquidExportRequired = true;
                    break;
            }

            oilExportMethod = (OnshoreSelector.OnshoreOilExportMethods)(qvalcboGasoline.QValue.ToInt());
            switch (oilExportMethod)
            {
                case OnshoreSelector.OnshoreOilExportMethods.CoastalTerminal:
                    toCoastalTerminalRequired = true;
                    break;
                case OnshoreSelector.OnshoreOilExportMethods.InlandTerminal:
                    toInlandTerminalRequired = true;
                    break;
                case OnshoreSelector.OnshoreOilExportMethods.PipelineTieIn:
                    toLiquidExportRequired = true;
                    break;
            }

            // The resets act on the local copies bound to the previous-tab controls, so they leave
            // the profile distances untouched.
            if (qvaltxtPrevDistanceExisting.QValue != null && existingFacilityRequired == false)
                qvaltxtPrevDistanceExisting.QValue.ResetToNull();

            if (qvaltxtPrevDistanceInland.QValue != null && toInlandTerminalRequired == false)
                qvaltxtPrevDistanceInland.QValue.ResetToNull();
            if (qvaltxtPrevDistanceCoastal.QValue != null && toCoastalTerminalRequired == false)
                qvaltxtPrevDistanceCoastal.QValue.ResetToNull();
            if (qvaltxtPreviousGasExport.QValue != null && toGasExportRequired == false)
                qvaltxtPreviousGasExport.QValue.ResetToNull();

            if (qvaltxtPrevDistancePipelineTieIn.QValue != null && toLiquidExportRequired == false)
                qvaltxtPrevDistancePipelineTieIn.QValue.ResetToNull();

            // The previous water method is compared by its text against the name of the Off enum
            // member, not by its ID.
            if (qvaltxtPreviousWaterImport.QValue != null && ((_profile.Properties["WaterImportMethodText"].ToString() == OnshoreSelector.OnshoreWaterSourceMethods.Off.ToString())))
                qvaltxtPreviousWaterImport.QValue.ResetToNull();
            // Like the import check above, this compares the stored method text with the enum name
            // Off. A stored text that differs in spelling or case keeps the distance.
            if (qvaltxtPreviousWaterDisposal.QValue != null && ((_profile.Properties["WaterDisposalMethodText"].ToString() == OnshoreSelector.OnshoreWaterDisposalMethods.Off.ToString())))
                qvaltxtPreviousWaterDisposal.QValue.ResetToNull(); 

            /* the above code has no effect when calling QValue.ResetToNull() because
             * we are recalculating the distance after the user disables an export method 
             * so the QValueControl is refreshed with a recalc from the Engine
             * that reinstates the non_NULL QValue.
             * 
             * Nonetheless, the code is left here for the time being as it is in theory 
             * what the original behaviour should be
             */
            qvaltxtPrevDistanceExisting.RefreshControl();
            // The water controls are refreshed here too, unlike in RefreshDistances, because this
            // method also handles the previous water distances.
            qvaltxtPrevDistanceInland.RefreshControl();
            qvaltxtPrevDistanceCoastal.RefreshControl();
            qvaltxtPreviousGasExport.RefreshControl();
            qvaltxtPrevDistancePipelineTieIn.RefreshControl();
            qvaltxtPreviousWaterImport.RefreshControl();
            qvaltxtPreviousWaterDisposal.RefreshControl();
        }
        #endregion
        private void qvalcntOnshoreConcept_LockStatusChanged(object sender, EventArgs e)
        {
            // Senders that are not QValueControls give null and skip the restore step. They then
            // fall through both identity checks without effect.
            QValueControl control = sender as QValueControl;
            // Restoring runs only when a value has just been unlocked. Restoring puts back
            // defaults and reapplies the concept rules.
            if (control != null && control.QValue.IsLocked == false)
            {
                RestoreFields();
                qvalcntOnshoreConcept.RefreshValues();
            }

            // NGL, LPG and gasoline reapply their exclusivity rule after a lock change, because
            // restoring may have changed their values.
            if (control == qvalcboNGL)
            {
                // The return ends the handler once the NGL rule has run. Only one of the two
                // exclusivity rules runs per event.
                NGLValueChanged();
                return;
            }
            else if (control == qvalcboLPG || control == qvalcboGasoline)
            {
                LPGOrGasolineValueChanged();
                return;
            }
        }

       /// <summary>
       /// This restores distances, reloads Infrastructure from the technical database, and then
       /// reapplies the concept and delivery-point rules in that order.
       /// </summary>
       private void RestoreFields()
        {
            // Distances are restored before ChangeSelectedConcept runs, so the concept rules clear
            // or keep fresh default values rather than ones the user had edited.
            RestoreDistances();

            // Restore infrastructure
            JetDBReader.TechnicalOnshore.GetItem(DataItem.NoOfProducersatFirstOilInCase4, _profile.Properties["Infrastructure"]); 
            // ChangeSelectedConcept itself calls RefreshDistances, which calls RestoreDistances
            // again.
            ChangeSelectedConcept();
            // ChangeDeliveryPoint runs after the concept rules, because it depends on the
            // _enableExports flag that ChangeSelectedConcept has just set.
            ChangeDeliveryPoint();
        }

        /// <summary>
        /// Restore distances to their defaults
        /// NOTE THAT THIS METHOD WILL ALSO RECALCULATE THE DISTANCE
        /// DUE TO THE ORIGINAL IMPLEMENTATION OF QValue.IsLocked and QValue.SetToDefault()
        /// </summary>
        private void RestoreDistances()
        {
            // These values have to be refreshed by the Engine
            JetDBReader.TechnicalOnshore.GetItem(DataItem.ANewOnshoreConceptDistanceToLiquidExportLocation, _profile.Properties["DistanceToPipelineTieIn"]);

            // The water distances are restored only when the matching combo has a method. A null
            // route keeps its distance as it is, and SetWaterImportDistance and
            // SetWaterDisposalDistance handle these distances elsewhere.
            if (qvalcboWaterDisposal.QValue.IsNull == false)
                JetDBReader.TechnicalOnshore.GetItem(DataItem.ANewOnshoreConceptDistanceToWaterInjectionSite, _profile.Properties["DistanceToWaterDisposal"]);

            if (qvalcboWaterImport.QValue.IsNull == false)
                JetDBReader.TechnicalOnshore.GetItem(DataItem.ANewOnshoreConceptDistanceToWaterImportSite, _profile.Properties["DistanceToWaterSource"]);

            // These values can be refreshed from the Technical database
            JetDBReader.TechnicalOnshore.GetItem(DataItem.ANewOnshoreConceptDistanceToGasExportSite, _profile.Properties["DistanceToGasExport"]);
            // The terminal, gas export and field-centre distances are restored every time,
            // whatever the routes. RefreshDistances then clears the ones that are not needed.
            JetDBReader.TechnicalOnshore.GetItem(DataItem.ANewOnshoreConceptDistanceToInlandTerminal, _profile.Properties["DistanceToTerminalInland"]);
            JetDBReader.TechnicalOnshore.GetItem(DataItem.ANewOnshoreConceptDistanceToCoastalTerminal, _profile.Properties["DistanceToTerminalCoastal"]);
            JetDBReader.TechnicalOnshore.GetItem(DataItem.ANewOnshoreConceptDistanceToMainOnshoreProductionFacility, _profile.Properties["DistanceFieldCentreToExistingProductionStation"]);

            ((OnshoreDetails)cboConcept.SelectedItem).CalculateDetails(_profile); // refresh distances
            // CalculateDetails above works on the profile, so the count controls are refreshed
            // afterwards to show what it left there.
            qvaltxtNumberOfWellpadGroups.RefreshValue();
            qvaltxtNumberOfManifolds.RefreshValue();
        }
    }
}
