using System;
using System.Collections.Specialized;

using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Onshore;
using RalnoTo.Questor.Presentation;
using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Presentation.CustomControl
{
    public class QInputSheetLngRegasOnshore : QValueInputSheetBase
    {
        #region Private Variables

        private LngRegasOnshore _RegasOnshore;
		private IQTechnicalEngine _RegasOnshoreTE;

        private System.Windows.Forms.GroupBox grpFacilities;
        private System.Windows.Forms.GroupBox grpFacilitiesSeparator;
        private RalnoTo.Questor.CoreUI.SubComponentButton subcmdControlAndCommunications;
        private RalnoTo.Questor.CoreUI.SubComponentButton subcmdMarineInfrastructure;
        private RalnoTo.Questor.CoreUI.SubComponentButton subcmdUtilities;
        private RalnoTo.Questor.CoreUI.SubComponentButton subcmdPower;
        private RalnoTo.Questor.CoreUI.SubComponentButton subcmdCivils;
        private System.Windows.Forms.TabControl tpgMain;
        private System.Windows.Forms.TabPage tpgPrimary;
        private System.Windows.Forms.GroupBox grpCapacities;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtInletLNG;
        private System.Windows.Forms.GroupBox grpFunctions;
        private RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox qvalchkFunctionMarine;
        private System.Windows.Forms.TabPage tpgDesignSpecs;
        private System.Windows.Forms.TabPage tpgPrefabrication;
        private RalnoTo.Questor.Onshore.Presentation.PrefabricationInput Prefabrication;
        private System.Windows.Forms.TabPage tpgWinterisation;
        private System.Windows.Forms.GroupBox grpWinterisation;
        private RalnoTo.Questor.Presentation.QValueControls.QValueComboBox qvalcboTerrain;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtTemperatureAir;
        private System.Windows.Forms.GroupBox grpLocation;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtElevation;
        private RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox qvalchkWinterisationFacilities;
        private RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox qvalchkWinterisationFoundations;
        private RalnoTo.Questor.CoreUI.SubComponentButton subcmdVapourHandling;
        private System.Windows.Forms.GroupBox grpDesignConditions;
        private RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox qvalchkFunctionLngProcessing;
        private RalnoTo.Questor.CoreUI.SubComponentButton subcmdLiquidsExport;
        private RalnoTo.Questor.CoreUI.SubComponentButton subcmdLiquidsStorage;
        private RalnoTo.Questor.CoreUI.SubComponentButton subcmdLngProcessing;
        private System.Windows.Forms.GroupBox grpSalesGasSpecification;
        private RalnoTo.Questor.CoreUI.SubComponentButton subcmdComposition;
        private RalnoTo.Questor.CoreUI.SubComponentButton subcmdVapourisation;
        private RalnoTo.Questor.CoreUI.SubComponentButton subcmdLngStorage;
        private RalnoTo.Questor.CoreUI.SubComponentButton subcmdLNGPumping;
        private RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton qvalradSalesGasSpec;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtHigherHeatingValue;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtWobbeNumber;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtMaximumNitrogenContent;
        private System.Windows.Forms.Label lblPercent;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtGasEquivalent;
        private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtSendOut;
        private System.ComponentModel.Container components;

        #endregion

        #region Constructors

        public QInputSheetLngRegasOnshore()
			: base()
		{
			this.InitializeComponent();
            this.InitPrefabEvents();
        }

        public QInputSheetLngRegasOnshore(QFieldDevComponent Component)
			: base(Component)
		{
            if (Component.ComponentType != ComponentType.LNGREGASONSHORE)
                throw new System.ArgumentException("Component is not an LNG Regasification onshore facility.");            

            this.InitializeComponent();
            this.InitPrefabEvents();

            // Cast global generic references as field specific types to simplify code.
            this.RegasOnshore = Component as LngRegasOnshore;
		}

        private void InitPrefabEvents()
        {
            this.Prefabrication.ValueModified += new ValueModifiedEventHandler(Prefabrication_ValueModified);
            this.Prefabrication.LockStatusChanged += new LockStatusChangedEventHandler(Prefabrication_LockStatusChanged);
        }


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        #endregion

        #region Private Methods

		private void InitializeQValueControls()
		{
			QProperties props = this._RegasOnshoreTE.Properties;

			// Necessary to provide the cost control with the correct options.
			this.qvalcntMain.ComponentForSynchronisation = this._RegasOnshore;

            this.qvalcboTerrain.Items = ListsUI.UITerrainsEn();
            this.qvalcboTerrain.UseEnumeration = true;
            this.qvalcboTerrain.QValue = props.Items("Terrain");

			this.qvaltxtElevation.QValue = props.Items("Elevation");

            this.qvalchkFunctionMarine.QValue = props.Items("FunctionMarine");
            this.qvalchkFunctionLngProcessing.QValue = props.Items("FunctionLngProcessing");

            this.qvaltxtElevation.QValue = props.Items("Elevation");
            this.qvaltxtInletLNG.QValue = props.Items("InletCapacityLng");
            this.qvaltxtGasEquivalent.QValue = props.Items("GasEquivalent");
            this.qvaltxtGasEquivalent.ReadOnly = true;
            this.qvaltxtSendOut.QValue = props.Items("SendOutRate");
            this.qvaltxtSendOut.ReadOnly = true;

            ListDictionary Variables = new ListDictionary();

            Variables.Add(1, string.Empty);
            Variables.Add(2, string.Empty);

            this.qvalradSalesGasSpec.DimensionQRadioButton
            (
                Variables, 1, 2, 21, 21, 20, 20, props.Items("SalesGasSpec")
            );
        
            this.qvaltxtHigherHeatingValue.QValue = props.Items("HigherHeatingValue");
            this.qvaltxtWobbeNumber.QValue = props.Items("WobbeNumber");
            this.qvaltxtMaximumNitrogenContent.QValue = props.Items("MaximumNitrogenContent");

            this.qvaltxtTemperatureAir.QValue = props.Items("TemperatureAir");

            // Prefabrication tab.
            this.Prefabrication.Component = this._RegasOnshore;

            // Winterisation checkboxes.
            this.qvalchkWinterisationFoundations.QValue = props["Winterisation_Foundations"];
            this.qvalchkWinterisationFacilities.QValue = props["Winterisation_Facilities"];

            this.SetAvailableFunctions();
		}

        /// <summary>
        ///     Makes available/unavailable sub-component buttons based on the selected functions
        /// </summary>
        private void SetAvailableFunctions()
        {
            if(!this.qvalchkFunctionMarine.QValueIsNull())
                this.subcmdMarineInfrastructure.Enabled = this.qvalchkFunctionMarine.QValue.ToBoolean();

            if (!this.qvalchkFunctionLngProcessing.QValueIsNull())
            {
                bool isVisible = this.qvalchkFunctionLngProcessing.QValue.ToBoolean();

                this.subcmdLngProcessing.Enabled = isVisible;
                
                //enable/disable liquids storage and export based on LNG processing checkbox also
                this.subcmdLiquidsStorage.Enabled = isVisible;
                this.subcmdLiquidsExport.Enabled = isVisible;
            }
        }
        #endregion

        #region Protected Methods

		protected override void PostApply()
		{
            this.Prefabrication.ResetModified();
            this.Prefabrication.RefreshValues();
		}

        #endregion

        #region Public Properties

        public LngRegasOnshore RegasOnshore
		{
			get { return this._RegasOnshore; }
			set
			{
				this._RegasOnshore = value;
				this._RegasOnshoreTE = value;
                if (value != null)
                    this.InitializeQValueControls();
			}
		}
        #endregion

        #region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
        RalnoTo.Questor.Presentation.QValueControls.Precision precision1 = new RalnoTo.Questor.Presentation.QValueControls.Precision();
        RalnoTo.Questor.Presentation.QValueControls.Precision precision2 = new RalnoTo.Questor.Presentation.QValueControls.Precision();
        this.grpFacilities = new System.Windows.Forms.GroupBox();
        this.subcmdLNGPumping = new RalnoTo.Questor.CoreUI.SubComponentButton();
        this.subcmdLngProcessing = new RalnoTo.Questor.CoreUI.SubComponentButton();
        this.subcmdLiquidsExport = new RalnoTo.Questor.CoreUI.SubComponentButton();
        this.subcmdLiquidsStorage = new RalnoTo.Questor.CoreUI.SubComponentButton();
        this.subcmdCivils = new RalnoTo.Questor.CoreUI.SubComponentButton();
        this.subcmdPower = new RalnoTo.Questor.CoreUI.SubComponentButton();
        this.subcmdUtilities = new RalnoTo.Questor.CoreUI.SubComponentButton();
        this.subcmdVapourHandling = new RalnoTo.Questor.CoreUI.SubComponentButton();
        this.subcmdVapourisation = new RalnoTo.Questor.CoreUI.SubComponentButton();
        this.subcmdLngStorage = new RalnoTo.Questor.CoreUI.SubComponentButton();
        this.subcmdMarineInfrastructure = new RalnoTo.Questor.CoreUI.SubComponentButton();
        this.grpFacilitiesSeparator = new System.Windows.Forms.GroupBox();
        this.subcmdControlAndCommunications = new RalnoTo.Questor.CoreUI.SubComponentButton();
        this.tpgMain = new System.Windows.Forms.TabControl();
        this.tpgPrimary = new System.Windows.Forms.TabPage();
        this.grpLocation = new System.Windows.Forms.GroupBox();
        this.qvalcboTerrain = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
        this.qvaltxtElevation = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
        this.grpCapacities = new System.Windows.Forms.GroupBox();
        this.qvaltxtSendOut = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
        this.qvaltxtGasEquivalent = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
        this.subcmdComposition = new RalnoTo.Questor.CoreUI.SubComponentButton();
        this.qvaltxtInletLNG = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
        this.grpFunctions = new System.Windows.Forms.GroupBox();
        this.qvalchkFunctionLngProcessing = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
        this.qvalchkFunctionMarine = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
        this.tpgDesignSpecs = new System.Windows.Forms.TabPage();
        this.grpDesignConditions = new System.Windows.Forms.GroupBox();
        this.qvaltxtTemperatureAir = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
        this.grpSalesGasSpecification = new System.Windows.Forms.GroupBox();
        this.lblPercent = new System.Windows.Forms.Label();
        this.qvaltxtMaximumNitrogenContent = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
        this.qvaltxtWobbeNumber = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
        this.qvaltxtHigherHeatingValue = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
        this.qvalradSalesGasSpec = new RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton();
        this.tpgPrefabrication = new System.Windows.Forms.TabPage();
        this.Prefabrication = new RalnoTo.Questor.Onshore.Presentation.PrefabricationInput();
        this.tpgWinterisation = new System.Windows.Forms.TabPage();
        this.grpWinterisation = new System.Windows.Forms.GroupBox();
        this.qvalchkWinterisationFacilities = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
        this.qvalchkWinterisationFoundations = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
        this.qvalcntMain.SuspendLayout();
        this.grpFacilities.SuspendLayout();
        this.tpgMain.SuspendLayout();
        this.tpgPrimary.SuspendLayout();
        this.grpLocation.SuspendLayout();
        this.grpCapacities.SuspendLayout();
        this.grpFunctions.SuspendLayout();
        this.tpgDesignSpecs.SuspendLayout();
        this.grpDesignConditions.SuspendLayout();
        this.grpSalesGasSpecification.SuspendLayout();
        this.tpgPrefabrication.SuspendLayout();
        this.tpgWinterisation.SuspendLayout();
        this.grpWinterisation.SuspendLayout();
        this.SuspendLayout();
        // 
        // qvalcntMain
        // 
        this.qvalcntMain.Controls.Add(this.tpgMain);
        this.qvalcntMain.Controls.Add(this.grpFacilities);
        this.qvalcntMain.Size = new System.Drawing.Size(324, 500);
        this.qvalcntMain.TabIndex = 0;
        this.qvalcntMain.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvalcntMain_LockStatusChanged);
        // 
        // grpFacilities
        // 
        this.grpFacilities.Controls.Add(this.subcmdLNGPumping);
        this.grpFacilities.Controls.Add(this.subcmdLngProcessing);
        this.grpFacilities.Controls.Add(this.subcmdLiquidsExport);
        this.grpFacilities.Controls.Add(this.subcmdLiquidsStorage);
        this.grpFacilities.Controls.Add(this.subcmdCivils);
        this.grpFacilities.Controls.Add(this.subcmdPower);
        this.grpFacilities.Controls.Add(this.subcmdUtilities);
        this.grpFacilities.Controls.Add(this.subcmdVapourHandling);
        this.grpFacilities.Controls.Add(this.subcmdVapourisation);
        this.grpFacilities.Controls.Add(this.subcmdLngStorage);
        this.grpFacilities.Controls.Add(this.subcmdMarineInfrastructure);
        this.grpFacilities.Controls.Add(this.grpFacilitiesSeparator);
        this.grpFacilities.Controls.Add(this.subcmdControlAndCommunications);
        this.grpFacilities.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.grpFacilities.Location = new System.Drawing.Point(4, 4);
        this.grpFacilities.Name = "grpFacilities";
        this.grpFacilities.Size = new System.Drawing.Size(316, 172);
        this.grpFacilities.TabIndex = 0;
        this.grpFacilities.TabStop = false;
        this.grpFacilities.Text = "Facilities";
        // 
        // subcmdLNGPumping
        // 
        this.subcmdLNGPumping.Caption = "LNG pumping";
        this.subcmdLNGPumping.Location = new System.Drawing.Point(16, 96);
        this.subcmdLNGPumping.Name = "subcmdLNGPumping";
        this.subcmdLNGPumping.Size = new System.Drawing.Size(128, 20);
        this.subcmdLNGPumping.TabIndex = 3;
        this.subcmdLNGPumping.Click += new System.EventHandler(this.subcmdLngPumping_Click);
        // 
        // subcmdLngProcessing
        // 
        this.subcmdLngProcessing.Caption = "LNG processing";
        this.subcmdLngProcessing.Location = new System.Drawing.Point(16, 72);
        this.subcmdLngProcessing.Name = "subcmdLngProcessing";
        this.subcmdLngProcessing.Size = new System.Drawing.Size(128, 20);
        this.subcmdLngProcessing.TabIndex = 2;
        this.subcmdLngProcessing.Click += new System.EventHandler(this.subcmdLngProcessing_Click);
        // 
        // subcmdLiquidsExport
        // 
        this.subcmdLiquidsExport.Caption = "Liquids export";
        this.subcmdLiquidsExport.Location = new System.Drawing.Point(16, 144);
        this.subcmdLiquidsExport.Name = "subcmdLiquidsExport";
        this.subcmdLiquidsExport.Size = new System.Drawing.Size(128, 20);
        this.subcmdLiquidsExport.TabIndex = 5;
        this.subcmdLiquidsExport.Click += new System.EventHandler(this.subcmdLiquidsExport_Click);
        // 
        // subcmdLiquidsStorage
        // 
        this.subcmdLiquidsStorage.Caption = "Liquids storage";
        this.subcmdLiquidsStorage.Location = new System.Drawing.Point(16, 120);
        this.subcmdLiquidsStorage.Name = "subcmdLiquidsStorage";
        this.subcmdLiquidsStorage.Size = new System.Drawing.Size(128, 20);
        this.subcmdLiquidsStorage.TabIndex = 4;
        this.subcmdLiquidsStorage.Click += new System.EventHandler(this.subcmdLiquidsStorage_Click);
        // 
        // subcmdCivils
        // 
        this.subcmdCivils.Caption = "Civils";
        this.subcmdCivils.Location = new System.Drawing.Point(172, 144);
        this.subcmdCivils.Name = "subcmdCivils";
        this.subcmdCivils.Size = new System.Drawing.Size(128, 20);
        this.subcmdCivils.TabIndex = 12;
        this.subcmdCivils.Click += new System.EventHandler(this.subcmdCivils_Click);
        // 
        // subcmdPower
        // 
        this.subcmdPower.Caption = "Power";
        this.subcmdPower.Location = new System.Drawing.Point(172, 120);
        this.subcmdPower.Name = "subcmdPower";
        this.subcmdPower.Size = new System.Drawing.Size(128, 20);
        this.subcmdPower.TabIndex = 11;
        this.subcmdPower.Click += new System.EventHandler(this.subcmdPower_Click);
        // 
        // subcmdUtilities
        // 
        this.subcmdUtilities.Caption = "Process utilities";
        this.subcmdUtilities.Location = new System.Drawing.Point(172, 96);
        this.subcmdUtilities.Name = "subcmdUtilities";
        this.subcmdUtilities.Size = new System.Drawing.Size(128, 20);
        this.subcmdUtilities.TabIndex = 10;
        this.subcmdUtilities.Click += new System.EventHandler(this.subcmdUtilities_Click);
        // 
        // subcmdVapourHandling
        // 
        this.subcmdVapourHandling.Caption = "Vapour handling";
        this.subcmdVapourHandling.Location = new System.Drawing.Point(172, 24);
        this.subcmdVapourHandling.Name = "subcmdVapourHandling";
        this.subcmdVapourHandling.Size = new System.Drawing.Size(128, 20);
        this.subcmdVapourHandling.TabIndex = 7;
        this.subcmdVapourHandling.Click += new System.EventHandler(this.subcmdVapourHandling_Click);
        // 
        // subcmdVapourisation
        // 
        this.subcmdVapourisation.Caption = "Vapourisation";
        this.subcmdVapourisation.Location = new System.Drawing.Point(172, 48);
        this.subcmdVapourisation.Name = "subcmdVapourisation";
        this.subcmdVapourisation.Size = new System.Drawing.Size(128, 20);
        this.subcmdVapourisation.TabIndex = 8;
        this.subcmdVapourisation.Click += new System.EventHandler(this.subcmdVapourisation_Click);
        // 
        // subcmdLngStorage
        // 
        this.subcmdLngStorage.Caption = "LNG storage";
        this.subcmdLngStorage.Location = new System.Drawing.Point(16, 48);
        this.subcmdLngStorage.Name = "subcmdLngStorage";
        this.subcmdLngStorage.Size = new System.Drawing.Size(128, 20);
        this.subcmdLngStorage.TabIndex = 1;
        this.subcmdLngStorage.Click += new System.EventHandler(this.subcmdLNGStorage_Click);
        // 
        // subcmdMarineInfrastructure
        // 
        this.subcmdMarineInfrastructure.Caption = "Marine infrastructure";
        this.subcmdMarineInfrastructure.Location = new System.Drawing.Point(16, 24);
        this.subcmdMarineInfrastructure.Name = "subcmdMarineInfrastructure";
        this.subcmdMarineInfrastructure.Size = new System.Drawing.Size(128, 20);
        this.subcmdMarineInfrastructure.TabIndex = 0;
        this.subcmdMarineInfrastructure.Click += new System.EventHandler(this.subcmdMarineInfrastructure_Click);
        // 
        // grpFacilitiesSeparator
        // 
        this.grpFacilitiesSeparator.Location = new System.Drawing.Point(152, 16);
        this.grpFacilitiesSeparator.Name = "grpFacilitiesSeparator";
        this.grpFacilitiesSeparator.Size = new System.Drawing.Size(4, 144);
        this.grpFacilitiesSeparator.TabIndex = 6;
        this.grpFacilitiesSeparator.TabStop = false;
        // 
        // subcmdControlAndCommunications
        // 
        this.subcmdControlAndCommunications.Caption = "Control and comms";
        this.subcmdControlAndCommunications.Location = new System.Drawing.Point(172, 72);
        this.subcmdControlAndCommunications.Name = "subcmdControlAndCommunications";
        this.subcmdControlAndCommunications.Size = new System.Drawing.Size(128, 20);
        this.subcmdControlAndCommunications.TabIndex = 9;
        this.subcmdControlAndCommunications.Click += new System.EventHandler(this.subcmdControlAndCommunications_Click);
        // 
        // tpgMain
        // 
        this.tpgMain.Controls.Add(this.tpgPrimary);
        this.tpgMain.Controls.Add(this.tpgDesignSpecs);
        this.tpgMain.Controls.Add(this.tpgPrefabrication);
        this.tpgMain.Controls.Add(this.tpgWinterisation);
        this.tpgMain.Location = new System.Drawing.Point(6, 188);
        this.tpgMain.Name = "tpgMain";
        this.tpgMain.SelectedIndex = 0;
        this.tpgMain.Size = new System.Drawing.Size(312, 304);
        this.tpgMain.TabIndex = 1;
        // 
        // tpgPrimary
        // 
        this.tpgPrimary.Controls.Add(this.grpLocation);
        this.tpgPrimary.Controls.Add(this.grpCapacities);
        this.tpgPrimary.Controls.Add(this.grpFunctions);
        this.tpgPrimary.Location = new System.Drawing.Point(4, 22);
        this.tpgPrimary.Name = "tpgPrimary";
        this.tpgPrimary.Size = new System.Drawing.Size(304, 278);
        this.tpgPrimary.TabIndex = 1;
        this.tpgPrimary.Text = "Primary";
        // 
        // grpLocation
        // 
        this.grpLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.grpLocation.Controls.Add(this.qvalcboTerrain);
        this.grpLocation.Controls.Add(this.qvaltxtElevation);
        this.grpLocation.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.grpLocation.Location = new System.Drawing.Point(4, 8);
        this.grpLocation.Name = "grpLocation";
        this.grpLocation.Size = new System.Drawing.Size(296, 76);
        this.grpLocation.TabIndex = 0;
        this.grpLocation.TabStop = false;
        this.grpLocation.Text = "Location";
        // 
        // qvalcboTerrain
        // 
        this.qvalcboTerrain.Caption = "Terrain";
        this.qvalcboTerrain.Location = new System.Drawing.Point(8, 24);
        this.qvalcboTerrain.Margin1 = 140;
        this.qvalcboTerrain.Margin2 = 280;
        this.qvalcboTerrain.Name = "qvalcboTerrain";
        this.qvalcboTerrain.QValue = null;
        this.qvalcboTerrain.Size = new System.Drawing.Size(280, 24);
        this.qvalcboTerrain.TabIndex = 0;
        this.qvalcboTerrain.UseEnumeration = false;
        // 
        // qvaltxtElevation
        // 
        this.qvaltxtElevation.Caption = "Elevation";
        this.qvaltxtElevation.Location = new System.Drawing.Point(8, 48);
        this.qvaltxtElevation.Margin1 = 140;
        this.qvaltxtElevation.Margin2 = 215;
        this.qvaltxtElevation.Name = "qvaltxtElevation";
        this.qvaltxtElevation.QValue = null;
        this.qvaltxtElevation.Size = new System.Drawing.Size(280, 24);
        this.qvaltxtElevation.TabIndex = 1;
        this.qvaltxtElevation.TabStop = false;
        // 
        // grpCapacities
        // 
        this.grpCapacities.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.grpCapacities.Controls.Add(this.qvaltxtSendOut);
        this.grpCapacities.Controls.Add(this.qvaltxtGasEquivalent);
        this.grpCapacities.Controls.Add(this.subcmdComposition);
        this.grpCapacities.Controls.Add(this.qvaltxtInletLNG);
        this.grpCapacities.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.grpCapacities.Location = new System.Drawing.Point(4, 144);
        this.grpCapacities.Name = "grpCapacities";
        this.grpCapacities.Size = new System.Drawing.Size(296, 128);
        this.grpCapacities.TabIndex = 2;
        this.grpCapacities.TabStop = false;
        this.grpCapacities.Text = "Capacities";
        // 
        // qvaltxtSendOut
        // 
        this.qvaltxtSendOut.Caption = "Send out";
        this.qvaltxtSendOut.Location = new System.Drawing.Point(8, 72);
        this.qvaltxtSendOut.Margin1 = 140;
        this.qvaltxtSendOut.Margin2 = 205;
        this.qvaltxtSendOut.Name = "qvaltxtSendOut";
        this.qvaltxtSendOut.QValue = null;
        this.qvaltxtSendOut.Size = new System.Drawing.Size(280, 24);
        this.qvaltxtSendOut.TabIndex = 2;
        this.qvaltxtSendOut.TabStop = false;
        // 
        // qvaltxtGasEquivalent
        // 
        this.qvaltxtGasEquivalent.Caption = "Gas equivalent";
        this.qvaltxtGasEquivalent.Location = new System.Drawing.Point(8, 48);
        this.qvaltxtGasEquivalent.Margin1 = 140;
        this.qvaltxtGasEquivalent.Margin2 = 205;
        this.qvaltxtGasEquivalent.Name = "qvaltxtGasEquivalent";
        this.qvaltxtGasEquivalent.QValue = null;
        this.qvaltxtGasEquivalent.Size = new System.Drawing.Size(280, 24);
        this.qvaltxtGasEquivalent.TabIndex = 1;
        this.qvaltxtGasEquivalent.TabStop = false;
        // 
        // subcmdComposition
        // 
        this.subcmdComposition.Caption = "Composition";
        this.subcmdComposition.Location = new System.Drawing.Point(8, 100);
        this.subcmdComposition.Name = "subcmdComposition";
        this.subcmdComposition.Size = new System.Drawing.Size(128, 20);
        this.subcmdComposition.TabIndex = 3;
        this.subcmdComposition.Click += new System.EventHandler(this.subcmdComposition_Click);
        // 
        // qvaltxtInletLNG
        // 
        this.qvaltxtInletLNG.Caption = "LNG capacity";
        this.qvaltxtInletLNG.Location = new System.Drawing.Point(8, 24);
        this.qvaltxtInletLNG.Margin1 = 140;
        this.qvaltxtInletLNG.Margin2 = 205;
        this.qvaltxtInletLNG.Name = "qvaltxtInletLNG";
        this.qvaltxtInletLNG.QValue = null;
        this.qvaltxtInletLNG.Size = new System.Drawing.Size(280, 24);
        this.qvaltxtInletLNG.TabIndex = 0;
        this.qvaltxtInletLNG.TabStop = false;
        // 
        // grpFunctions
        // 
        this.grpFunctions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.grpFunctions.Controls.Add(this.qvalchkFunctionLngProcessing);
        this.grpFunctions.Controls.Add(this.qvalchkFunctionMarine);
        this.grpFunctions.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.grpFunctions.Location = new System.Drawing.Point(4, 88);
        this.grpFunctions.Name = "grpFunctions";
        this.grpFunctions.Size = new System.Drawing.Size(296, 44);
        this.grpFunctions.TabIndex = 1;
        this.grpFunctions.TabStop = false;
        this.grpFunctions.Text = "Functions";
        // 
        // qvalchkFunctionLngProcessing
        // 
        this.qvalchkFunctionLngProcessing.Caption = "LNG processing";
        this.qvalchkFunctionLngProcessing.Location = new System.Drawing.Point(152, 20);
        this.qvalchkFunctionLngProcessing.Name = "qvalchkFunctionLngProcessing";
        this.qvalchkFunctionLngProcessing.QValue = null;
        this.qvalchkFunctionLngProcessing.Size = new System.Drawing.Size(136, 20);
        this.qvalchkFunctionLngProcessing.TabIndex = 1;
        this.qvalchkFunctionLngProcessing.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.Function_ValueChanged);
        // 
        // qvalchkFunctionMarine
        // 
        this.qvalchkFunctionMarine.Caption = "Marine infrastructure";
        this.qvalchkFunctionMarine.Location = new System.Drawing.Point(8, 20);
        this.qvalchkFunctionMarine.Name = "qvalchkFunctionMarine";
        this.qvalchkFunctionMarine.QValue = null;
        this.qvalchkFunctionMarine.Size = new System.Drawing.Size(140, 20);
        this.qvalchkFunctionMarine.TabIndex = 0;
        this.qvalchkFunctionMarine.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.Function_ValueChanged);
        // 
        // tpgDesignSpecs
        // 
        this.tpgDesignSpecs.Controls.Add(this.grpDesignConditions);
        this.tpgDesignSpecs.Controls.Add(this.grpSalesGasSpecification);
        this.tpgDesignSpecs.Location = new System.Drawing.Point(4, 22);
        this.tpgDesignSpecs.Name = "tpgDesignSpecs";
        this.tpgDesignSpecs.Size = new System.Drawing.Size(304, 278);
        this.tpgDesignSpecs.TabIndex = 2;
        this.tpgDesignSpecs.Text = "Design specifications";
        this.tpgDesignSpecs.Visible = false;
        // 
        // grpDesignConditions
        // 
        this.grpDesignConditions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.grpDesignConditions.Controls.Add(this.qvaltxtTemperatureAir);
        this.grpDesignConditions.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.grpDesignConditions.Location = new System.Drawing.Point(4, 216);
        this.grpDesignConditions.Name = "grpDesignConditions";
        this.grpDesignConditions.Size = new System.Drawing.Size(296, 56);
        this.grpDesignConditions.TabIndex = 2;
        this.grpDesignConditions.TabStop = false;
        this.grpDesignConditions.Text = "Design conditions";
        // 
        // qvaltxtTemperatureAir
        // 
        this.qvaltxtTemperatureAir.Caption = "Max. ambient air temperature";
        this.qvaltxtTemperatureAir.Location = new System.Drawing.Point(8, 24);
        this.qvaltxtTemperatureAir.Margin1 = 150;
        this.qvaltxtTemperatureAir.Margin2 = 225;
        this.qvaltxtTemperatureAir.Name = "qvaltxtTemperatureAir";
        this.qvaltxtTemperatureAir.QValue = null;
        this.qvaltxtTemperatureAir.Size = new System.Drawing.Size(280, 24);
        this.qvaltxtTemperatureAir.TabIndex = 1;
        this.qvaltxtTemperatureAir.TabStop = false;
        // 
        // grpSalesGasSpecification
        // 
        this.grpSalesGasSpecification.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.grpSalesGasSpecification.Controls.Add(this.lblPercent);
        this.grpSalesGasSpecification.Controls.Add(this.qvaltxtMaximumNitrogenContent);
        this.grpSalesGasSpecification.Controls.Add(this.qvaltxtWobbeNumber);
        this.grpSalesGasSpecification.Controls.Add(this.qvaltxtHigherHeatingValue);
        this.grpSalesGasSpecification.Controls.Add(this.qvalradSalesGasSpec);
        this.grpSalesGasSpecification.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.grpSalesGasSpecification.Location = new System.Drawing.Point(4, 8);
        this.grpSalesGasSpecification.Name = "grpSalesGasSpecification";
        this.grpSalesGasSpecification.Size = new System.Drawing.Size(296, 104);
        this.grpSalesGasSpecification.TabIndex = 0;
        this.grpSalesGasSpecification.TabStop = false;
        this.grpSalesGasSpecification.Text = "Sales gas specification";
        // 
        // lblPercent
        // 
        this.lblPercent.Location = new System.Drawing.Point(236, 76);
        this.lblPercent.Name = "lblPercent";
        this.lblPercent.Size = new System.Drawing.Size(16, 24);
        this.lblPercent.TabIndex = 4;
        this.lblPercent.Text = "%";
        // 
        // qvaltxtMaximumNitrogenContent
        // 
        this.qvaltxtMaximumNitrogenContent.Caption = "Maximum nitrogen content";
        this.qvaltxtMaximumNitrogenContent.Location = new System.Drawing.Point(8, 72);
        this.qvaltxtMaximumNitrogenContent.Margin1 = 149;
        this.qvaltxtMaximumNitrogenContent.Margin2 = 224;
        this.qvaltxtMaximumNitrogenContent.Name = "qvaltxtMaximumNitrogenContent";
        this.qvaltxtMaximumNitrogenContent.QValue = null;
        this.qvaltxtMaximumNitrogenContent.Size = new System.Drawing.Size(280, 24);
        this.qvaltxtMaximumNitrogenContent.TabIndex = 3;
        this.qvaltxtMaximumNitrogenContent.TabStop = false;
        // 
        // qvaltxtWobbeNumber
        // 
        this.qvaltxtWobbeNumber.Caption = "Wobbe number";
        this.qvaltxtWobbeNumber.Location = new System.Drawing.Point(40, 48);
        this.qvaltxtWobbeNumber.Margin1 = 117;
        this.qvaltxtWobbeNumber.Margin2 = 192;
        this.qvaltxtWobbeNumber.Name = "qvaltxtWobbeNumber";
        precision1.Digits = 4;
        precision1.Type = RalnoTo.Questor.Core.QPrecisionType.SignificantFigures;
        this.qvaltxtWobbeNumber.Precision = precision1;
        this.qvaltxtWobbeNumber.QValue = null;
        this.qvaltxtWobbeNumber.Size = new System.Drawing.Size(248, 24);
        this.qvaltxtWobbeNumber.TabIndex = 2;
        this.qvaltxtWobbeNumber.TabStop = false;
        // 
        // qvaltxtHigherHeatingValue
        // 
        this.qvaltxtHigherHeatingValue.Caption = "Higher heating value";
        this.qvaltxtHigherHeatingValue.Location = new System.Drawing.Point(40, 24);
        this.qvaltxtHigherHeatingValue.Margin1 = 117;
        this.qvaltxtHigherHeatingValue.Margin2 = 192;
        this.qvaltxtHigherHeatingValue.Name = "qvaltxtHigherHeatingValue";
        precision2.Digits = 4;
        precision2.Type = RalnoTo.Questor.Core.QPrecisionType.SignificantFigures;
        this.qvaltxtHigherHeatingValue.Precision = precision2;
        this.qvaltxtHigherHeatingValue.QValue = null;
        this.qvaltxtHigherHeatingValue.Size = new System.Drawing.Size(248, 24);
        this.qvaltxtHigherHeatingValue.TabIndex = 1;
        this.qvaltxtHigherHeatingValue.TabStop = false;
        // 
        // qvalradSalesGasSpec
        // 
        this.qvalradSalesGasSpec.Location = new System.Drawing.Point(8, 24);
        this.qvalradSalesGasSpec.Name = "qvalradSalesGasSpec";
        this.qvalradSalesGasSpec.QValue = null;
        this.qvalradSalesGasSpec.Size = new System.Drawing.Size(32, 48);
        this.qvalradSalesGasSpec.TabIndex = 0;
        // 
        // tpgPrefabrication
        // 
        this.tpgPrefabrication.Controls.Add(this.Prefabrication);
        this.tpgPrefabrication.Location = new System.Drawing.Point(4, 22);
        this.tpgPrefabrication.Name = "tpgPrefabrication";
        this.tpgPrefabrication.Size = new System.Drawing.Size(304, 278);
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
        this.Prefabrication.Size = new System.Drawing.Size(304, 278);
        this.Prefabrication.TabIndex = 0;
        // 
        // tpgWinterisation
        // 
        this.tpgWinterisation.Controls.Add(this.grpWinterisation);
        this.tpgWinterisation.Location = new System.Drawing.Point(4, 22);
        this.tpgWinterisation.Name = "tpgWinterisation";
        this.tpgWinterisation.Size = new System.Drawing.Size(304, 278);
        this.tpgWinterisation.TabIndex = 4;
        this.tpgWinterisation.Text = "Winterisation";
        this.tpgWinterisation.Visible = false;
        // 
        // grpWinterisation
        // 
        this.grpWinterisation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
        this.grpWinterisation.Controls.Add(this.qvalchkWinterisationFacilities);
        this.grpWinterisation.Controls.Add(this.qvalchkWinterisationFoundations);
        this.grpWinterisation.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.grpWinterisation.Location = new System.Drawing.Point(4, 8);
        this.grpWinterisation.Name = "grpWinterisation";
        this.grpWinterisation.Size = new System.Drawing.Size(292, 124);
        this.grpWinterisation.TabIndex = 0;
        this.grpWinterisation.TabStop = false;
        this.grpWinterisation.Text = "Winterisation";
        // 
        // qvalchkWinterisationFacilities
        // 
        this.qvalchkWinterisationFacilities.Caption = "Winterisation of facilities (ie prefabrication modules) including HVAC, insulation" +
    " of piping systems and increased heating medium.";
        this.qvalchkWinterisationFacilities.Location = new System.Drawing.Point(20, 64);
        this.qvalchkWinterisationFacilities.Name = "qvalchkWinterisationFacilities";
        this.qvalchkWinterisationFacilities.QValue = null;
        this.qvalchkWinterisationFacilities.Size = new System.Drawing.Size(256, 52);
        this.qvalchkWinterisationFacilities.TabIndex = 1;
        // 
        // qvalchkWinterisationFoundations
        // 
        this.qvalchkWinterisationFoundations.Caption = "Increased depth of gravel base";
        this.qvalchkWinterisationFoundations.Location = new System.Drawing.Point(20, 28);
        this.qvalchkWinterisationFoundations.Name = "qvalchkWinterisationFoundations";
        this.qvalchkWinterisationFoundations.QValue = null;
        this.qvalchkWinterisationFoundations.Size = new System.Drawing.Size(256, 32);
        this.qvalchkWinterisationFoundations.TabIndex = 0;
        // 
        // QInputSheetLngRegasOnshore
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        this.Name = "QInputSheetLngRegasOnshore";
        this.Size = new System.Drawing.Size(324, 524);
        this.qvalcntMain.ResumeLayout(false);
        this.grpFacilities.ResumeLayout(false);
        this.tpgMain.ResumeLayout(false);
        this.tpgPrimary.ResumeLayout(false);
        this.grpLocation.ResumeLayout(false);
        this.grpCapacities.ResumeLayout(false);
        this.grpFunctions.ResumeLayout(false);
        this.tpgDesignSpecs.ResumeLayout(false);
        this.grpDesignConditions.ResumeLayout(false);
        this.grpSalesGasSpecification.ResumeLayout(false);
        this.tpgPrefabrication.ResumeLayout(false);
        this.tpgWinterisation.ResumeLayout(false);
        this.grpWinterisation.ResumeLayout(false);
        this.ResumeLayout(false);

        }
		#endregion

        #region Event Handlers

        private void Prefabrication_ValueModified(object sender, EventArgs e)
        {
            this.OnValueModified();
        }

        private void Prefabrication_LockStatusChanged(Object sender, EventArgs e)
        {
            QValueControl control = sender as QValueControl;
            if (control != null) this.OnLockStatusChanged(control);
        }

        private void Function_ValueChanged(Object sender, EventArgs e)
        {
            this.SetAvailableFunctions();
        }

        private void subcmdMarineInfrastructure_Click(object sender, EventArgs e)
        {
            ShowSubComponentForm<Lng.MarineInfrastructure>(
                () => this.RegasOnshore.MarineInfrastructure,
                (subComponent) => new frmMarineInfrastructure(subComponent, this.RegasOnshore),
                () => UpdateComponent(),
                "This regasification facility does not have any marine infrastructure.");
        }

        private void subcmdLNGStorage_Click(object sender, EventArgs e)
        {
            ShowSubComponentForm<Lng.LngStorage>(
                () => this.RegasOnshore.LngStorage,
                (subComponent) => new frmLngStorage(subComponent, this.RegasOnshore),
                () => UpdateComponent(),
                "This regasification facility does not have any LNG storage.");
        }

        private void subcmdLngProcessing_Click(object sender, EventArgs e)
        {
            ShowSubComponentForm<Lng.LngProcessing>(
                () => this.RegasOnshore.LngProcessing,
                (subComponent) => new frmLngProcessing(subComponent, this.RegasOnshore),
                () => UpdateComponent(),
                "This regasification facility does not have any LNG processing.");
        }

        private void subcmdLngPumping_Click(object sender, EventArgs e)
        {
            ShowSubComponentForm<Lng.LngPumping>(
                () => this.RegasOnshore.LngPumping,
                (subComponent) => new frmLngPumping(subComponent, this.RegasOnshore),
                () => UpdateComponent(),
                "This regasification facility does not have any LNG pumping.");
        }

        private void subcmdVapourisation_Click(object sender, EventArgs e)
        {
            ShowSubComponentForm<Lng.Vapourisation>(
                () => this.RegasOnshore.Vapourisation,
                (subComponent) => new frmVapourisation(subComponent, this.RegasOnshore),
                () => UpdateComponent(),
                "This regasification facility does not have any vapourisation.");
        }

        private void subcmdLiquidsStorage_Click(object sender, EventArgs e)
        {
            ShowSubComponentForm<Onshore.ProductStorage>(
                () =>
                {
                    Onshore.ProductStorage liquidStorage = this.RegasOnshore.LiquidStorage;
                    return (liquidStorage == null || (!liquidStorage.NGLPresent && !liquidStorage.LPGPresent && !liquidStorage.GasolinePresent)) ? null : liquidStorage;
                },
                (subComponent) => new OnshoreProductStorage.frmProductStorage(subComponent, this.RegasOnshore, "Liquids storage"),
                () => UpdateComponent(),
                "No liquid production exists for this regasification terminal. Liquids storage is unavailable.");
        }

        private void subcmdLiquidsExport_Click(object sender, EventArgs e)
        {
            ShowSubComponentForm<Onshore.ProductExport>(
                () =>
                {
                    Onshore.ProductExport liquidExport = this.RegasOnshore.LiquidExport;
                    return (liquidExport == null || (!liquidExport.NGLPresent && !liquidExport.LPGPresent && !liquidExport.GasolinePresent)) ? null : liquidExport;
                },
                (subComponent) => new OnshoreProductExport.frmProductExport(subComponent, this.RegasOnshore, "Liquids export"),
                () => UpdateComponent(),
                "No liquid export exists for this regasification terminal. Liquids export is unavailable.");
        }

        private void subcmdVapourHandling_Click(object sender, EventArgs e)
        {
            ShowSubComponentForm<Lng.LngVapourHandling>(
                () => this.RegasOnshore.LngVapourHandling,
                (subComponent) => new frmLngVapourHandling(subComponent, this.RegasOnshore),
                () => UpdateComponent(),
                "This regasification facility does not have any vapour handling.");
        }

        private void subcmdControlAndCommunications_Click(object sender, EventArgs e)
		{
            ShowSubComponentForm<LngRegasOnshoreControlAndCommunications>(
                () => this.RegasOnshore.ControlAndCommunications,
                (subComponent) => new frmControlAndCommunications(subComponent, this.RegasOnshore),
                () => UpdateComponent(),
                "This regasification facility does not have any control and communications.");
		}

        private void subcmdUtilities_Click(object sender, EventArgs e)
		{
            ShowSubComponentForm<LngRegasOnshoreUtilities>(
                () => this.RegasOnshore.Utilities,
                (subComponent) => new frmLngRegasOnshoreUtilities(subComponent, this.RegasOnshore),
                () => UpdateComponent(),
                "This regasification facility does not have any utilities.");
		}

        private void subcmdPower_Click(object sender, EventArgs e)
		{
            ShowSubComponentForm<LngRegasOnshorePower>(
                () => this.RegasOnshore.Power,
                (subComponent) => new frmLngRegasOnshorePower(subComponent, this.RegasOnshore),
                () => UpdateComponent(),
                "This regasification facility does not have any power facilities.");
		}

        private void subcmdCivils_Click(object sender, EventArgs e)
        {
            ShowSubComponentForm<LngRegasOnshoreCivils>(
                () => this.RegasOnshore.Civils,
                (subComponent) => new frmLngRegasOnshoreCivils(subComponent, this.RegasOnshore),
                () => UpdateComponent(),
                "This regasification facility does not have any civils.");
        }

        private void subcmdComposition_Click(object sender, EventArgs e)
        {
            ShowSubComponentForm<Lng.LngComposition>(
                () => this.RegasOnshore.LngComposition,
                (subComponent) => new frmLngComposition(subComponent, this.RegasOnshore),
                () =>
                {
                    QProperties properties = ((IQTechnicalEngine)this.RegasOnshore.LngComposition).Properties;
                    if (properties["SpecifiedByType"].ToInt() == (int)Lng.LngComposition.LngCompositionType.MolecularWeight)
                    {
                        properties["SpecifiedCompositionCarbonC1Percent"].ResetToNull();
                        properties["SpecifiedCompositionCarbonC2Percent"].ResetToNull();
                        properties["SpecifiedCompositionCarbonC3Percent"].ResetToNull();
                        properties["SpecifiedCompositionCarbonC4Percent"].ResetToNull();
                        properties["SpecifiedCompositionCarbonC5Percent"].ResetToNull();
                        properties["SpecifiedCompositionInertsPercent"].ResetToNull();
                    }
                    else
                    {
                        properties["SpecifiedMW"].ResetToNull();
                        properties["SpecifiedMWInertsPercent"].ResetToNull();
                    }
                    UpdateComponent();
                },
                "This regasification facility does not have a composition subcomponent.");
        }

		private void UpdateComponent()
		{
            this.RaiseUpdateCostEvent();
            this.RefreshSendOutRate();
        }

        private void RefreshSendOutRate()
        {
            this.qvaltxtSendOut.RefreshValue();
        }

        #endregion

        /// <summary>
        /// Default to Marine infrastructure button
        /// </summary>
        private void qvalcntMain_LockStatusChanged(object sender, EventArgs e)
        {
            QValueControl qValueControl = sender as QValueControl;

            if (qValueControl != null && !qValueControl.QValue.IsLocked )
            {
                if (qValueControl is QValueRadioButton)
                {
                    this.subcmdMarineInfrastructure.Focus();
                }
            }
        }
    }
}
