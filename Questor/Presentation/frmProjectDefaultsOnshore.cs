/*
 * Edits the field-level properties of an onshore project's production profile in a modal dialog
 * with three tabs. The constructor binds each value control to a named entry in the profile's
 * property collection. It then binds the controls whose entries depend on whether the main product
 * is oil or gas, loads the combo lists, and sets the tab order. Value-changed handlers call
 * profile calculations such as pressure, temperature, molecular weight, reservoir extents, lift
 * types and preset flows, then refresh the affected controls so the recalculated values appear. OK
 * validates everything through the value container, requires positive productivity and peak flow,
 * recalculates the whole profile and logs the form data.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// The button panel, the OK and Cancel buttons, SpecificProject, OnOK and LogFormData used
	/// below are inherited from the base dialog class.
	/// </summary>
	public class frmProjectDefaultsOnshore : frmProjectNotesDialog
	{
		private Container components;

		/// <summary>
		/// Bound to OilReserves or GasReserves by the main product. Its edits trigger an extents
		/// recalculation, and its modified state is one of the five checked in OnOK.
		/// </summary>
		private QValueTextBox qvaltxtReserves;

		private TabControl tabControl1;
		private TabPage tabPage1;
		private TabPage tabPage2;
		private TabPage tabPage3;
		private FixedGroupBox grpFieldData;
		private QValueContainer qvalContainer;
		/// <summary>
		/// Bound to GOR with an oil main product, or to LGR with a gas one. Its caption is switched
		/// to match in SetMainProductControls.
		/// </summary>
		private QValueTextBox qvaltxtRatio;
		private QValueTextBox qvaltxtReservoirDepth;
		private QValueTextBox qvaltxtReservoirPressure;
		private QValueTextBox qvaltxtReservoirLength;
		private QValueTextBox qvaltxtReservoirWidth;
		private FixedGroupBox grpGasData;
		private FixedGroupBox grpLiquidData;
		private FixedGroupBox grpWellData;
		private FixedGroupBox grpMiscellaneous;
		private QValueTextBox qvaltxtOilDensity;
		private QValueTextBox qvaltxtGasMW;
		private QValueTextBox qvaltxtCO2;
		private QValueTextBox qvaltxtH2S;
		/// <summary>
		/// The productivity and peak-flow text boxes hold the numeric values. The two combos below
		/// them pick presets that overwrite those values.
		/// </summary>
		private QValueTextBox qvaltxtProductivity;
		private QValueTextBox qvaltxtPeakWellFlow;
		private QValueTextBox qvaltxtDistanceToIF;
		private QValueTextBox qvaltxtDistanceToDP;
		private QValueCheckBox qvalchkWaxyCrude;
		private QValueComboBox qvalcboTerrain;
		private FixedGroupBox grpMiscLayout;
		private QValueTextBox qvaltxtMaxWellDeviation;
		private Label lblMaxWellDeviation;
		private QValueComboBox qvalcboProductivity;
		private QValueComboBox qvalcboPeakWellFlow;
		private QValueTextBox qvaltxtElevation;
		private FixedGroupBox grpArtificialLift;
		private QValueCheckBox qvalchkArtificialLift;
		private QValueRadioButton qvalradArtificialLiftType;
		private QValueComboBox qvalcboWellPumpType;
		private FixedGroupBox grpTemperature;
		private QValueTextBox qvaltxtMinMonthlyAmbientTemperature;
		private QValueTextBox qvaltxtMaxMonthlyAmbientTemperature;
        private Button cmdUpdateBasinDefaults;
        private QValueTextBox qvaltxtMaxDrillStep;
        private Label lblPercentageChar;
        private QValueTextBox qvaltxtInitialWaterCut;
        /// <summary>
        /// The profile's property collection. It is read both through the indexer and through
        /// Items(name) with the same property names.
        /// </summary>
        private QProperties _qpropFieldDevLevel;
        private GroupBox bgBoeEquivalents;
        private Label lblBoeGasUnits;
        private Label lblBoeCondensateUnits;
        private Label lblBoeOilUnits;
        private QValueTextBox qvaltxtBoeGas;
        private QValueTextBox qvaltxtBoeCondensate;
        private QValueTextBox qvaltxtBoeOil;
        private QValueTextBox qvaltxtReservoirTemperature;
        private FixedGroupBox grpThermalRecovery;
        private QValueCheckBox qvalchkSteamInjection;
        /// <summary>
        /// The project's field development profile. Every calculation and recalculation in this
        /// dialog goes through it.
        /// </summary>
        private ProductionProfile _profile;




		/// <summary>
		/// The project and its FieldDevProfile must be non-null, because both are dereferenced
		/// before any control is set up.
		/// </summary>
		public frmProjectDefaultsOnshore(QFieldDevProject Project)
		{
			InitializeComponent();

            SpecificProject = Project;
			_profile = Project.FieldDevProfile;
			// This collection is cached after the profile, and both stay fixed for the life of the
			// dialog.
			_qpropFieldDevLevel = _profile.Properties;

			// Setup controls.
            qvaltxtReservoirDepth.QValue = _qpropFieldDevLevel["ResDepthTop"];
            qvaltxtReservoirPressure.QValue = _qpropFieldDevLevel["ResPressure"];
            qvaltxtReservoirTemperature.QValue = _qpropFieldDevLevel["ResTemperature"];
            qvaltxtReservoirLength.QValue = _qpropFieldDevLevel["ResLength"];
            qvaltxtReservoirWidth.QValue = _qpropFieldDevLevel["ResWidth"];
            qvalcboTerrain.QValue = _qpropFieldDevLevel["Terrain"];
            qvaltxtElevation.QValue = _qpropFieldDevLevel["Elevation"];
            
            qvaltxtOilDensity.QValue = _qpropFieldDevLevel["OilDensity"];
            qvaltxtInitialWaterCut.QValue = _qpropFieldDevLevel["InitialWaterCut"];
            qvaltxtGasMW.QValue = _qpropFieldDevLevel["GasMW"];
            qvaltxtCO2.QValue = _qpropFieldDevLevel["CO2Content"];
            qvaltxtH2S.QValue = _qpropFieldDevLevel["H2SContent"];
            qvalchkWaxyCrude.QValue = _qpropFieldDevLevel["WaxyCrude"];
            
            qvaltxtDistanceToIF.QValue = _qpropFieldDevLevel["DistanceToInfrastructure"];
			qvaltxtDistanceToDP.QValue = _qpropFieldDevLevel["FieldLevelPrimaryDistanceToDP"];
			qvaltxtMaxDrillStep.QValue = _qpropFieldDevLevel["MaximumDrillingStepout"];
			qvaltxtMaxWellDeviation.QValue = _qpropFieldDevLevel["MaximumWellDeviation"];
            
            qvaltxtMaxDrillStep.QValue = _qpropFieldDevLevel["MaximumDrillingStepout"];

            qvalchkArtificialLift.QValue = _qpropFieldDevLevel["ArtificialLift"];
            // The radio group is laid out as a grid and bound to the artificial lift type property
            // through the profile.
            qvalradArtificialLiftType.DimensionQRadioButton(ProductionProfile.ListsUI.UIArtificialLiftTypes(),2, 1, 200, 20, 170, 20, _profile.Properties["ArtificialLiftType"]);
            // Enumeration mode and the item list are set before the value is bound.
            // SetupQValueControls uses the same order for its combos.
            qvalcboWellPumpType.UseEnumeration = true;
            qvalcboWellPumpType.Items = ProductionProfile.ListsUI.UIPumpedWellTypes();
            qvalcboWellPumpType.QValue = _qpropFieldDevLevel["WellLiftPumpType"];
            
            qvalchkSteamInjection.QValue = _qpropFieldDevLevel["SteamInjection"];
            qvaltxtMinMonthlyAmbientTemperature.QValue = _qpropFieldDevLevel["MinMonthlyAmbientTemperature"];
            qvaltxtMaxMonthlyAmbientTemperature.QValue = _qpropFieldDevLevel["MaxMonthlyAmbientTemperature"];

            qvaltxtBoeOil.QValue = _qpropFieldDevLevel["BoeOilEquivalent"];
            qvaltxtBoeCondensate.QValue = _qpropFieldDevLevel["BoeCondensateEquivalent"];
            qvaltxtBoeGas.QValue = _qpropFieldDevLevel["BoeGasEquivalent"];

			// The controls that depend on the main product are bound before the tab stops are
			// computed, because SetTabStops reads the null state of every bound value.
			SetMainProductControls();
			SetupQValueControls();
			SetTabStops();

            // The basin-defaults button is hidden, so its click handler cannot be reached from
            // this dialog.
            cmdUpdateBasinDefaults.Visible = false;
		}


		/// <summary>
		/// This is the standard WinForms dispose pattern. Owned components are released only on an
		/// explicit dispose, and the base class is always disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
				if (components != null) 
					components.Dispose();

			base.Dispose(disposing);
		}


		/// <summary>
		/// Builds the layout. Every value control sits inside qvalContainer through tabControl1, so
		/// container validation, RefreshValues and the container's ValueChanged and
		/// LockStatusChanged events cover them all. The minimum and maximum ambient temperature
		/// boxes share one handler. The OK and Cancel buttons are given negative x positions within
		/// the button panel. The SetChildIndex calls reorder the form's top-level controls, and
		/// layout is suspended around the whole build.
		/// </summary>
		private void InitializeComponent()
		{
            this.qvaltxtReserves = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalContainer = new RalnoTo.Questor.Presentation.QValueControls.QValueContainer();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.grpFieldData = new RalnoTo.Questor.CoreUI.FixedGroupBox();
            this.qvaltxtReservoirTemperature = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtElevation = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalcboTerrain = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvaltxtReservoirWidth = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtReservoirLength = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtReservoirPressure = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtReservoirDepth = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtRatio = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.grpGasData = new RalnoTo.Questor.CoreUI.FixedGroupBox();
            this.qvaltxtH2S = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtCO2 = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtGasMW = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.grpLiquidData = new RalnoTo.Questor.CoreUI.FixedGroupBox();
            this.lblPercentageChar = new System.Windows.Forms.Label();
            this.qvaltxtInitialWaterCut = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalchkWaxyCrude = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.qvaltxtOilDensity = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.grpWellData = new RalnoTo.Questor.CoreUI.FixedGroupBox();
            this.qvalcboPeakWellFlow = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvalcboProductivity = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvaltxtPeakWellFlow = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtProductivity = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.grpThermalRecovery = new RalnoTo.Questor.CoreUI.FixedGroupBox();
            this.qvalchkSteamInjection = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.bgBoeEquivalents = new System.Windows.Forms.GroupBox();
            this.lblBoeGasUnits = new System.Windows.Forms.Label();
            this.lblBoeCondensateUnits = new System.Windows.Forms.Label();
            this.lblBoeOilUnits = new System.Windows.Forms.Label();
            this.qvaltxtBoeGas = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtBoeCondensate = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtBoeOil = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.grpTemperature = new RalnoTo.Questor.CoreUI.FixedGroupBox();
            this.qvaltxtMaxMonthlyAmbientTemperature = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtMinMonthlyAmbientTemperature = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.grpArtificialLift = new RalnoTo.Questor.CoreUI.FixedGroupBox();
            this.qvalradArtificialLiftType = new RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton();
            this.qvalchkArtificialLift = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.qvalcboWellPumpType = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.grpMiscLayout = new RalnoTo.Questor.CoreUI.FixedGroupBox();
            this.lblMaxWellDeviation = new System.Windows.Forms.Label();
            this.qvaltxtMaxWellDeviation = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtMaxDrillStep = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.grpMiscellaneous = new RalnoTo.Questor.CoreUI.FixedGroupBox();
            this.qvaltxtDistanceToDP = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtDistanceToIF = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.cmdUpdateBasinDefaults = new System.Windows.Forms.Button();
            this.pnlButtons.SuspendLayout();
            this.qvalContainer.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.grpFieldData.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.grpGasData.SuspendLayout();
            this.grpLiquidData.SuspendLayout();
            this.grpWellData.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.grpThermalRecovery.SuspendLayout();
            this.bgBoeEquivalents.SuspendLayout();
            this.grpTemperature.SuspendLayout();
            this.grpArtificialLift.SuspendLayout();
            this.grpMiscLayout.SuspendLayout();
            this.grpMiscellaneous.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new System.Drawing.Point(0, 501);
            this.pnlButtons.Size = new System.Drawing.Size(362, 38);
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(-1128, 8);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(-1049, 8);
            // 
            // qvaltxtReserves
            // 
            this.qvaltxtReserves.Caption = "Recoverable reserves";
            this.qvaltxtReserves.Location = new System.Drawing.Point(12, 24);
            this.qvaltxtReserves.Margin1 = 160;
            this.qvaltxtReserves.Margin2 = 235;
            this.qvaltxtReserves.Name = "qvaltxtReserves";
            this.qvaltxtReserves.Size = new System.Drawing.Size(304, 24);
            this.qvaltxtReserves.TabIndex = 0;
            this.qvaltxtReserves.TabStop = false;
            this.qvaltxtReserves.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvaltxtReserves_ValueChanged);
            // 
            // qvalContainer
            // 
            this.qvalContainer.ComponentForSynchronisation = null;
            this.qvalContainer.ComponentForUnlockAll = null;
            this.qvalContainer.Controls.Add(this.tabControl1);
            this.qvalContainer.Location = new System.Drawing.Point(0, 0);
            this.qvalContainer.Name = "qvalContainer";
            this.qvalContainer.Size = new System.Drawing.Size(360, 502);
            this.qvalContainer.TabIndex = 8;
            this.qvalContainer.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalContainer_ValueChanged);
            this.qvalContainer.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvalContainer_LockStatusChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(8, 8);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(348, 491);
            this.tabControl1.TabIndex = 8;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.grpFieldData);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(340, 465);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Field characteristics";
            // 
            // grpFieldData
            // 
            this.grpFieldData.Controls.Add(this.qvaltxtReservoirTemperature);
            this.grpFieldData.Controls.Add(this.qvaltxtElevation);
            this.grpFieldData.Controls.Add(this.qvalcboTerrain);
            this.grpFieldData.Controls.Add(this.qvaltxtReservoirWidth);
            this.grpFieldData.Controls.Add(this.qvaltxtReservoirLength);
            this.grpFieldData.Controls.Add(this.qvaltxtReservoirPressure);
            this.grpFieldData.Controls.Add(this.qvaltxtReservoirDepth);
            this.grpFieldData.Controls.Add(this.qvaltxtRatio);
            this.grpFieldData.Controls.Add(this.qvaltxtReserves);
            this.grpFieldData.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpFieldData.Location = new System.Drawing.Point(8, 8);
            this.grpFieldData.Name = "grpFieldData";
            this.grpFieldData.Size = new System.Drawing.Size(324, 316);
            this.grpFieldData.TabIndex = 8;
            this.grpFieldData.TabStop = false;
            this.grpFieldData.Text = "Field data";
            // 
            // qvaltxtReservoirTemperature
            // 
            this.qvaltxtReservoirTemperature.Caption = "Reservoir temperature";
            this.qvaltxtReservoirTemperature.Location = new System.Drawing.Point(12, 152);
            this.qvaltxtReservoirTemperature.Margin1 = 160;
            this.qvaltxtReservoirTemperature.Margin2 = 235;
            this.qvaltxtReservoirTemperature.Name = "qvaltxtReservoirTemperature";
            this.qvaltxtReservoirTemperature.Size = new System.Drawing.Size(304, 24);
            this.qvaltxtReservoirTemperature.TabIndex = 4;
            this.qvaltxtReservoirTemperature.TabStop = false;
            // 
            // qvaltxtElevation
            // 
            this.qvaltxtElevation.Caption = "Elevation";
            this.qvaltxtElevation.Location = new System.Drawing.Point(12, 280);
            this.qvaltxtElevation.Margin1 = 160;
            this.qvaltxtElevation.Margin2 = 235;
            this.qvaltxtElevation.Name = "qvaltxtElevation";
            this.qvaltxtElevation.Size = new System.Drawing.Size(304, 24);
            this.qvaltxtElevation.TabIndex = 8;
            this.qvaltxtElevation.TabStop = false;
            // 
            // qvalcboTerrain
            // 
            this.qvalcboTerrain.Caption = "Terrain";
            this.qvalcboTerrain.Location = new System.Drawing.Point(12, 248);
            this.qvalcboTerrain.Margin1 = 160;
            this.qvalcboTerrain.Margin2 = 290;
            this.qvalcboTerrain.Name = "qvalcboTerrain";
            this.qvalcboTerrain.Size = new System.Drawing.Size(304, 24);
            this.qvalcboTerrain.TabIndex = 7;
            this.qvalcboTerrain.UseEnumeration = false;
            // 
            // qvaltxtReservoirWidth
            // 
            this.qvaltxtReservoirWidth.Caption = "Reservoir width";
            this.qvaltxtReservoirWidth.Location = new System.Drawing.Point(12, 216);
            this.qvaltxtReservoirWidth.Margin1 = 160;
            this.qvaltxtReservoirWidth.Margin2 = 235;
            this.qvaltxtReservoirWidth.Name = "qvaltxtReservoirWidth";
            this.qvaltxtReservoirWidth.Size = new System.Drawing.Size(304, 24);
            this.qvaltxtReservoirWidth.TabIndex = 6;
            this.qvaltxtReservoirWidth.TabStop = false;
            // 
            // qvaltxtReservoirLength
            // 
            this.qvaltxtReservoirLength.Caption = "Reservoir length";
            this.qvaltxtReservoirLength.Location = new System.Drawing.Point(12, 184);
            this.qvaltxtReservoirLength.Margin1 = 160;
            this.qvaltxtReservoirLength.Margin2 = 235;
            this.qvaltxtReservoirLength.Name = "qvaltxtReservoirLength";
            this.qvaltxtReservoirLength.Size = new System.Drawing.Size(304, 24);
            this.qvaltxtReservoirLength.TabIndex = 5;
            this.qvaltxtReservoirLength.TabStop = false;
            this.qvaltxtReservoirLength.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvaltxtReservoirLength_ValueChanged);
            // 
            // qvaltxtReservoirPressure
            // 
            this.qvaltxtReservoirPressure.Caption = "Reservoir pressure";
            this.qvaltxtReservoirPressure.Location = new System.Drawing.Point(12, 120);
            this.qvaltxtReservoirPressure.Margin1 = 160;
            this.qvaltxtReservoirPressure.Margin2 = 235;
            this.qvaltxtReservoirPressure.Name = "qvaltxtReservoirPressure";
            this.qvaltxtReservoirPressure.Size = new System.Drawing.Size(304, 24);
            this.qvaltxtReservoirPressure.TabIndex = 3;
            this.qvaltxtReservoirPressure.TabStop = false;
            // 
            // qvaltxtReservoirDepth
            // 
            this.qvaltxtReservoirDepth.Caption = "Reservoir depth";
            this.qvaltxtReservoirDepth.Location = new System.Drawing.Point(12, 88);
            this.qvaltxtReservoirDepth.Margin1 = 160;
            this.qvaltxtReservoirDepth.Margin2 = 235;
            this.qvaltxtReservoirDepth.Name = "qvaltxtReservoirDepth";
            this.qvaltxtReservoirDepth.Size = new System.Drawing.Size(304, 24);
            this.qvaltxtReservoirDepth.TabIndex = 2;
            this.qvaltxtReservoirDepth.TabStop = false;
            this.qvaltxtReservoirDepth.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvaltxtReservoirDepth_ValueChanged);
            // 
            // qvaltxtRatio
            // 
            this.qvaltxtRatio.Caption = "*GOR/LGR*";
            this.qvaltxtRatio.Location = new System.Drawing.Point(12, 56);
            this.qvaltxtRatio.Margin1 = 160;
            this.qvaltxtRatio.Margin2 = 235;
            this.qvaltxtRatio.Name = "qvaltxtRatio";
            this.qvaltxtRatio.Size = new System.Drawing.Size(304, 24);
            this.qvaltxtRatio.TabIndex = 1;
            this.qvaltxtRatio.TabStop = false;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.grpGasData);
            this.tabPage2.Controls.Add(this.grpLiquidData);
            this.tabPage2.Controls.Add(this.grpWellData);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(340, 465);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Fluid / profile characteristics";
            // 
            // grpGasData
            // 
            this.grpGasData.Controls.Add(this.qvaltxtH2S);
            this.grpGasData.Controls.Add(this.qvaltxtCO2);
            this.grpGasData.Controls.Add(this.qvaltxtGasMW);
            this.grpGasData.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpGasData.Location = new System.Drawing.Point(8, 132);
            this.grpGasData.Name = "grpGasData";
            this.grpGasData.Size = new System.Drawing.Size(324, 120);
            this.grpGasData.TabIndex = 1;
            this.grpGasData.TabStop = false;
            this.grpGasData.Text = "Gas data @ STP";
            // 
            // qvaltxtH2S
            // 
            this.qvaltxtH2S.Caption = "H2S content";
            this.qvaltxtH2S.Location = new System.Drawing.Point(12, 88);
            this.qvaltxtH2S.Margin1 = 160;
            this.qvaltxtH2S.Margin2 = 235;
            this.qvaltxtH2S.Name = "qvaltxtH2S";
            this.qvaltxtH2S.Size = new System.Drawing.Size(304, 24);
            this.qvaltxtH2S.TabIndex = 10;
            this.qvaltxtH2S.TabStop = false;
            this.qvaltxtH2S.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvaltxtH2S_ValueChanged);
            // 
            // qvaltxtCO2
            // 
            this.qvaltxtCO2.Caption = "CO2 content";
            this.qvaltxtCO2.Location = new System.Drawing.Point(12, 56);
            this.qvaltxtCO2.Margin1 = 160;
            this.qvaltxtCO2.Margin2 = 235;
            this.qvaltxtCO2.Name = "qvaltxtCO2";
            this.qvaltxtCO2.Size = new System.Drawing.Size(304, 24);
            this.qvaltxtCO2.TabIndex = 9;
            this.qvaltxtCO2.TabStop = false;
            this.qvaltxtCO2.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvaltxtCO2_ValueChanged);
            // 
            // qvaltxtGasMW
            // 
            this.qvaltxtGasMW.Caption = "Gas molecular weight";
            this.qvaltxtGasMW.Location = new System.Drawing.Point(12, 24);
            this.qvaltxtGasMW.Margin1 = 160;
            this.qvaltxtGasMW.Margin2 = 235;
            this.qvaltxtGasMW.Name = "qvaltxtGasMW";
            this.qvaltxtGasMW.Size = new System.Drawing.Size(304, 24);
            this.qvaltxtGasMW.TabIndex = 8;
            this.qvaltxtGasMW.TabStop = false;
            // 
            // grpLiquidData
            // 
            this.grpLiquidData.Controls.Add(this.lblPercentageChar);
            this.grpLiquidData.Controls.Add(this.qvaltxtInitialWaterCut);
            this.grpLiquidData.Controls.Add(this.qvalchkWaxyCrude);
            this.grpLiquidData.Controls.Add(this.qvaltxtOilDensity);
            this.grpLiquidData.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpLiquidData.Location = new System.Drawing.Point(8, 8);
            this.grpLiquidData.Name = "grpLiquidData";
            this.grpLiquidData.Size = new System.Drawing.Size(324, 116);
            this.grpLiquidData.TabIndex = 0;
            this.grpLiquidData.TabStop = false;
            this.grpLiquidData.Text = "Liquid data";
            // 
            // lblPercentageChar
            // 
            this.lblPercentageChar.AutoSize = true;
            this.lblPercentageChar.Location = new System.Drawing.Point(248, 61);
            this.lblPercentageChar.Name = "lblPercentageChar";
            this.lblPercentageChar.Size = new System.Drawing.Size(15, 13);
            this.lblPercentageChar.TabIndex = 11;
            this.lblPercentageChar.Text = "%";
            // 
            // qvaltxtInitialWaterCut
            // 
            this.qvaltxtInitialWaterCut.Caption = "Initial water cut";
            this.qvaltxtInitialWaterCut.Location = new System.Drawing.Point(12, 57);
            this.qvaltxtInitialWaterCut.Margin1 = 160;
            this.qvaltxtInitialWaterCut.Margin2 = 235;
            this.qvaltxtInitialWaterCut.Name = "qvaltxtInitialWaterCut";
            this.qvaltxtInitialWaterCut.Size = new System.Drawing.Size(240, 24);
            this.qvaltxtInitialWaterCut.TabIndex = 10;
            this.qvaltxtInitialWaterCut.TabStop = false;
            // 
            // qvalchkWaxyCrude
            // 
            this.qvalchkWaxyCrude.Caption = "Waxy crude";
            this.qvalchkWaxyCrude.Location = new System.Drawing.Point(12, 90);
            this.qvalchkWaxyCrude.Name = "qvalchkWaxyCrude";
            this.qvalchkWaxyCrude.Size = new System.Drawing.Size(192, 20);
            this.qvalchkWaxyCrude.TabIndex = 9;
            // 
            // qvaltxtOilDensity
            // 
            this.qvaltxtOilDensity.Caption = "Oil density @ STP";
            this.qvaltxtOilDensity.Location = new System.Drawing.Point(12, 24);
            this.qvaltxtOilDensity.Margin1 = 160;
            this.qvaltxtOilDensity.Margin2 = 235;
            this.qvaltxtOilDensity.Name = "qvaltxtOilDensity";
            this.qvaltxtOilDensity.Size = new System.Drawing.Size(304, 24);
            this.qvaltxtOilDensity.TabIndex = 8;
            this.qvaltxtOilDensity.TabStop = false;
            // 
            // grpWellData
            // 
            this.grpWellData.Controls.Add(this.qvalcboPeakWellFlow);
            this.grpWellData.Controls.Add(this.qvalcboProductivity);
            this.grpWellData.Controls.Add(this.qvaltxtPeakWellFlow);
            this.grpWellData.Controls.Add(this.qvaltxtProductivity);
            this.grpWellData.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpWellData.Location = new System.Drawing.Point(8, 260);
            this.grpWellData.Name = "grpWellData";
            this.grpWellData.Size = new System.Drawing.Size(324, 92);
            this.grpWellData.TabIndex = 2;
            this.grpWellData.TabStop = false;
            this.grpWellData.Text = "Well data";
            // 
            // qvalcboPeakWellFlow
            // 
            this.qvalcboPeakWellFlow.Caption = "";
            this.qvalcboPeakWellFlow.Location = new System.Drawing.Point(88, 56);
            this.qvalcboPeakWellFlow.Margin1 = 12;
            this.qvalcboPeakWellFlow.Margin2 = 84;
            this.qvalcboPeakWellFlow.Name = "qvalcboPeakWellFlow";
            this.qvalcboPeakWellFlow.Size = new System.Drawing.Size(88, 24);
            this.qvalcboPeakWellFlow.TabIndex = 12;
            this.qvalcboPeakWellFlow.UseEnumeration = false;
            this.qvalcboPeakWellFlow.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalcboPeakWellFlow_ValueChanged);
            // 
            // qvalcboProductivity
            // 
            this.qvalcboProductivity.Caption = "";
            this.qvalcboProductivity.Location = new System.Drawing.Point(88, 24);
            this.qvalcboProductivity.Margin1 = 12;
            this.qvalcboProductivity.Margin2 = 84;
            this.qvalcboProductivity.Name = "qvalcboProductivity";
            this.qvalcboProductivity.Size = new System.Drawing.Size(88, 24);
            this.qvalcboProductivity.TabIndex = 11;
            this.qvalcboProductivity.UseEnumeration = false;
            this.qvalcboProductivity.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalcboProductivity_ValueChanged);
            // 
            // qvaltxtPeakWellFlow
            // 
            this.qvaltxtPeakWellFlow.Caption = "Peak well flow";
            this.qvaltxtPeakWellFlow.Location = new System.Drawing.Point(12, 56);
            this.qvaltxtPeakWellFlow.Margin1 = 182;
            this.qvaltxtPeakWellFlow.Margin2 = 235;
            this.qvaltxtPeakWellFlow.Name = "qvaltxtPeakWellFlow";
            this.qvaltxtPeakWellFlow.Size = new System.Drawing.Size(304, 24);
            this.qvaltxtPeakWellFlow.TabIndex = 9;
            this.qvaltxtPeakWellFlow.TabStop = false;
            // 
            // qvaltxtProductivity
            // 
            this.qvaltxtProductivity.Caption = "Productivity";
            this.qvaltxtProductivity.Location = new System.Drawing.Point(12, 24);
            this.qvaltxtProductivity.Margin1 = 182;
            this.qvaltxtProductivity.Margin2 = 235;
            this.qvaltxtProductivity.Name = "qvaltxtProductivity";
            this.qvaltxtProductivity.Size = new System.Drawing.Size(304, 24);
            this.qvaltxtProductivity.TabIndex = 8;
            this.qvaltxtProductivity.TabStop = false;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.grpThermalRecovery);
            this.tabPage3.Controls.Add(this.bgBoeEquivalents);
            this.tabPage3.Controls.Add(this.grpTemperature);
            this.tabPage3.Controls.Add(this.grpArtificialLift);
            this.tabPage3.Controls.Add(this.grpMiscLayout);
            this.tabPage3.Controls.Add(this.grpMiscellaneous);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(340, 465);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Miscellaneous";
            // 
            // grpThermalRecovery
            // 
            this.grpThermalRecovery.Controls.Add(this.qvalchkSteamInjection);
            this.grpThermalRecovery.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpThermalRecovery.Location = new System.Drawing.Point(8, 238);
            this.grpThermalRecovery.Name = "grpThermalRecovery";
            this.grpThermalRecovery.Size = new System.Drawing.Size(324, 48);
            this.grpThermalRecovery.TabIndex = 3;
            this.grpThermalRecovery.TabStop = false;
            this.grpThermalRecovery.Text = "Thermal recovery";
            // 
            // qvalchkSteamInjection
            // 
            this.qvalchkSteamInjection.Caption = "Steam injection";
            this.qvalchkSteamInjection.Location = new System.Drawing.Point(12, 24);
            this.qvalchkSteamInjection.Name = "qvalchkSteamInjection";
            this.qvalchkSteamInjection.Size = new System.Drawing.Size(192, 16);
            this.qvalchkSteamInjection.TabIndex = 1;
            // 
            // bgBoeEquivalents
            // 
            this.bgBoeEquivalents.Controls.Add(this.lblBoeGasUnits);
            this.bgBoeEquivalents.Controls.Add(this.lblBoeCondensateUnits);
            this.bgBoeEquivalents.Controls.Add(this.lblBoeOilUnits);
            this.bgBoeEquivalents.Controls.Add(this.qvaltxtBoeGas);
            this.bgBoeEquivalents.Controls.Add(this.qvaltxtBoeCondensate);
            this.bgBoeEquivalents.Controls.Add(this.qvaltxtBoeOil);
            this.bgBoeEquivalents.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.bgBoeEquivalents.Location = new System.Drawing.Point(8, 363);
            this.bgBoeEquivalents.Name = "bgBoeEquivalents";
            this.bgBoeEquivalents.Size = new System.Drawing.Size(324, 95);
            this.bgBoeEquivalents.TabIndex = 5;
            this.bgBoeEquivalents.TabStop = false;
            this.bgBoeEquivalents.Text = "BOE equivalents";
            // 
            // lblBoeGasUnits
            // 
            this.lblBoeGasUnits.AutoSize = true;
            this.lblBoeGasUnits.Location = new System.Drawing.Point(251, 71);
            this.lblBoeGasUnits.Name = "lblBoeGasUnits";
            this.lblBoeGasUnits.Size = new System.Drawing.Size(57, 13);
            this.lblBoeGasUnits.TabIndex = 5;
            this.lblBoeGasUnits.Text = "BOE/Mscf";
            // 
            // lblBoeCondensateUnits
            // 
            this.lblBoeCondensateUnits.AutoSize = true;
            this.lblBoeCondensateUnits.Location = new System.Drawing.Point(251, 46);
            this.lblBoeCondensateUnits.Name = "lblBoeCondensateUnits";
            this.lblBoeCondensateUnits.Size = new System.Drawing.Size(48, 13);
            this.lblBoeCondensateUnits.TabIndex = 3;
            this.lblBoeCondensateUnits.Text = "BOE/bbl";
            // 
            // lblBoeOilUnits
            // 
            this.lblBoeOilUnits.AutoSize = true;
            this.lblBoeOilUnits.Location = new System.Drawing.Point(251, 21);
            this.lblBoeOilUnits.Name = "lblBoeOilUnits";
            this.lblBoeOilUnits.Size = new System.Drawing.Size(48, 13);
            this.lblBoeOilUnits.TabIndex = 1;
            this.lblBoeOilUnits.Text = "BOE/bbl";
            // 
            // qvaltxtBoeGas
            // 
            this.qvaltxtBoeGas.Caption = "Gas equivalent";
            this.qvaltxtBoeGas.Location = new System.Drawing.Point(12, 67);
            this.qvaltxtBoeGas.Margin1 = 160;
            this.qvaltxtBoeGas.Margin2 = 235;
            this.qvaltxtBoeGas.Name = "qvaltxtBoeGas";
            this.qvaltxtBoeGas.Size = new System.Drawing.Size(245, 24);
            this.qvaltxtBoeGas.TabIndex = 4;
            this.qvaltxtBoeGas.TabStop = false;
            // 
            // qvaltxtBoeCondensate
            // 
            this.qvaltxtBoeCondensate.Caption = "Condensate equivalent";
            this.qvaltxtBoeCondensate.Location = new System.Drawing.Point(12, 42);
            this.qvaltxtBoeCondensate.Margin1 = 160;
            this.qvaltxtBoeCondensate.Margin2 = 235;
            this.qvaltxtBoeCondensate.Name = "qvaltxtBoeCondensate";
            this.qvaltxtBoeCondensate.Size = new System.Drawing.Size(245, 24);
            this.qvaltxtBoeCondensate.TabIndex = 2;
            this.qvaltxtBoeCondensate.TabStop = false;
            // 
            // qvaltxtBoeOil
            // 
            this.qvaltxtBoeOil.Caption = "Oil equivalent";
            this.qvaltxtBoeOil.Location = new System.Drawing.Point(12, 17);
            this.qvaltxtBoeOil.Margin1 = 160;
            this.qvaltxtBoeOil.Margin2 = 235;
            this.qvaltxtBoeOil.Name = "qvaltxtBoeOil";
            this.qvaltxtBoeOil.Size = new System.Drawing.Size(245, 24);
            this.qvaltxtBoeOil.TabIndex = 0;
            this.qvaltxtBoeOil.TabStop = false;
            // 
            // grpTemperature
            // 
            this.grpTemperature.Controls.Add(this.qvaltxtMaxMonthlyAmbientTemperature);
            this.grpTemperature.Controls.Add(this.qvaltxtMinMonthlyAmbientTemperature);
            this.grpTemperature.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpTemperature.Location = new System.Drawing.Point(8, 290);
            this.grpTemperature.Name = "grpTemperature";
            this.grpTemperature.Size = new System.Drawing.Size(324, 71);
            this.grpTemperature.TabIndex = 4;
            this.grpTemperature.TabStop = false;
            this.grpTemperature.Text = "Temperature";
            // 
            // qvaltxtMaxMonthlyAmbientTemperature
            // 
            this.qvaltxtMaxMonthlyAmbientTemperature.Caption = "Maximum ambient temperature";
            this.qvaltxtMaxMonthlyAmbientTemperature.Location = new System.Drawing.Point(12, 42);
            this.qvaltxtMaxMonthlyAmbientTemperature.Margin1 = 160;
            this.qvaltxtMaxMonthlyAmbientTemperature.Margin2 = 235;
            this.qvaltxtMaxMonthlyAmbientTemperature.Name = "qvaltxtMaxMonthlyAmbientTemperature";
            this.qvaltxtMaxMonthlyAmbientTemperature.Size = new System.Drawing.Size(304, 24);
            this.qvaltxtMaxMonthlyAmbientTemperature.TabIndex = 1;
            this.qvaltxtMaxMonthlyAmbientTemperature.TabStop = false;
            this.qvaltxtMaxMonthlyAmbientTemperature.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.monthlyAmbientTemperature_ValueChanged);
            // 
            // qvaltxtMinMonthlyAmbientTemperature
            // 
            this.qvaltxtMinMonthlyAmbientTemperature.Caption = "Minimum ambient temperature";
            this.qvaltxtMinMonthlyAmbientTemperature.Location = new System.Drawing.Point(12, 17);
            this.qvaltxtMinMonthlyAmbientTemperature.Margin1 = 160;
            this.qvaltxtMinMonthlyAmbientTemperature.Margin2 = 235;
            this.qvaltxtMinMonthlyAmbientTemperature.Name = "qvaltxtMinMonthlyAmbientTemperature";
            this.qvaltxtMinMonthlyAmbientTemperature.Size = new System.Drawing.Size(304, 24);
            this.qvaltxtMinMonthlyAmbientTemperature.TabIndex = 0;
            this.qvaltxtMinMonthlyAmbientTemperature.TabStop = false;
            this.qvaltxtMinMonthlyAmbientTemperature.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.monthlyAmbientTemperature_ValueChanged);
            // 
            // grpArtificialLift
            // 
            this.grpArtificialLift.Controls.Add(this.qvalradArtificialLiftType);
            this.grpArtificialLift.Controls.Add(this.qvalchkArtificialLift);
            this.grpArtificialLift.Controls.Add(this.qvalcboWellPumpType);
            this.grpArtificialLift.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpArtificialLift.Location = new System.Drawing.Point(8, 152);
            this.grpArtificialLift.Name = "grpArtificialLift";
            this.grpArtificialLift.Size = new System.Drawing.Size(324, 84);
            this.grpArtificialLift.TabIndex = 2;
            this.grpArtificialLift.TabStop = false;
            // 
            // qvalradArtificialLiftType
            // 
            this.qvalradArtificialLiftType.Location = new System.Drawing.Point(22, 26);
            this.qvalradArtificialLiftType.Name = "qvalradArtificialLiftType";
            this.qvalradArtificialLiftType.Size = new System.Drawing.Size(280, 22);
            this.qvalradArtificialLiftType.TabIndex = 1;
            this.qvalradArtificialLiftType.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalradArtificialLiftType_ValueChanged);
            // 
            // qvalchkArtificialLift
            // 
            this.qvalchkArtificialLift.Caption = "Artificial lift";
            this.qvalchkArtificialLift.Location = new System.Drawing.Point(8, 0);
            this.qvalchkArtificialLift.Name = "qvalchkArtificialLift";
            this.qvalchkArtificialLift.Size = new System.Drawing.Size(112, 16);
            this.qvalchkArtificialLift.TabIndex = 0;
            this.qvalchkArtificialLift.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalchkArtificialLift_ValueChanged);
            // 
            // qvalcboWellPumpType
            // 
            this.qvalcboWellPumpType.Caption = "Pumped well type";
            this.qvalcboWellPumpType.Location = new System.Drawing.Point(16, 54);
            this.qvalcboWellPumpType.Margin1 = 120;
            this.qvalcboWellPumpType.Margin2 = 270;
            this.qvalcboWellPumpType.Name = "qvalcboWellPumpType";
            this.qvalcboWellPumpType.Size = new System.Drawing.Size(280, 24);
            this.qvalcboWellPumpType.TabIndex = 2;
            this.qvalcboWellPumpType.UseEnumeration = false;
            // 
            // grpMiscLayout
            // 
            this.grpMiscLayout.Controls.Add(this.lblMaxWellDeviation);
            this.grpMiscLayout.Controls.Add(this.qvaltxtMaxWellDeviation);
            this.grpMiscLayout.Controls.Add(this.qvaltxtMaxDrillStep);
            this.grpMiscLayout.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpMiscLayout.Location = new System.Drawing.Point(8, 79);
            this.grpMiscLayout.Name = "grpMiscLayout";
            this.grpMiscLayout.Size = new System.Drawing.Size(324, 69);
            this.grpMiscLayout.TabIndex = 1;
            this.grpMiscLayout.TabStop = false;
            this.grpMiscLayout.Text = "Layout";
            // 
            // lblMaxWellDeviation
            // 
            this.lblMaxWellDeviation.Location = new System.Drawing.Point(252, 24);
            this.lblMaxWellDeviation.Name = "lblMaxWellDeviation";
            this.lblMaxWellDeviation.Size = new System.Drawing.Size(44, 16);
            this.lblMaxWellDeviation.TabIndex = 11;
            this.lblMaxWellDeviation.Text = "Deg";
            // 
            // qvaltxtMaxWellDeviation
            // 
            this.qvaltxtMaxWellDeviation.Caption = "Maximum well deviation";
            this.qvaltxtMaxWellDeviation.Location = new System.Drawing.Point(12, 17);
            this.qvaltxtMaxWellDeviation.Margin1 = 160;
            this.qvaltxtMaxWellDeviation.Margin2 = 235;
            this.qvaltxtMaxWellDeviation.Name = "qvaltxtMaxWellDeviation";
            this.qvaltxtMaxWellDeviation.Size = new System.Drawing.Size(304, 24);
            this.qvaltxtMaxWellDeviation.TabIndex = 0;
            this.qvaltxtMaxWellDeviation.TabStop = false;
            // 
            // qvaltxtMaxDrillStep
            // 
            this.qvaltxtMaxDrillStep.Caption = "Maximum drilling stepout";
            this.qvaltxtMaxDrillStep.Location = new System.Drawing.Point(12, 42);
            this.qvaltxtMaxDrillStep.Margin1 = 160;
            this.qvaltxtMaxDrillStep.Margin2 = 235;
            this.qvaltxtMaxDrillStep.Name = "qvaltxtMaxDrillStep";
            this.qvaltxtMaxDrillStep.Size = new System.Drawing.Size(304, 24);
            this.qvaltxtMaxDrillStep.TabIndex = 1;
            this.qvaltxtMaxDrillStep.TabStop = false;
            // 
            // grpMiscellaneous
            // 
            this.grpMiscellaneous.Controls.Add(this.qvaltxtDistanceToDP);
            this.grpMiscellaneous.Controls.Add(this.qvaltxtDistanceToIF);
            this.grpMiscellaneous.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpMiscellaneous.Location = new System.Drawing.Point(8, 6);
            this.grpMiscellaneous.Name = "grpMiscellaneous";
            this.grpMiscellaneous.Size = new System.Drawing.Size(324, 69);
            this.grpMiscellaneous.TabIndex = 0;
            this.grpMiscellaneous.TabStop = false;
            this.grpMiscellaneous.Text = "Location";
            // 
            // qvaltxtDistanceToDP
            // 
            this.qvaltxtDistanceToDP.Caption = "Distance to delivery point";
            this.qvaltxtDistanceToDP.Location = new System.Drawing.Point(12, 42);
            this.qvaltxtDistanceToDP.Margin1 = 160;
            this.qvaltxtDistanceToDP.Margin2 = 235;
            this.qvaltxtDistanceToDP.Name = "qvaltxtDistanceToDP";
            this.qvaltxtDistanceToDP.Size = new System.Drawing.Size(304, 24);
            this.qvaltxtDistanceToDP.TabIndex = 1;
            this.qvaltxtDistanceToDP.TabStop = false;
            // 
            // qvaltxtDistanceToIF
            // 
            this.qvaltxtDistanceToIF.Caption = "Distance to operations base";
            this.qvaltxtDistanceToIF.Location = new System.Drawing.Point(12, 17);
            this.qvaltxtDistanceToIF.Margin1 = 160;
            this.qvaltxtDistanceToIF.Margin2 = 235;
            this.qvaltxtDistanceToIF.Name = "qvaltxtDistanceToIF";
            this.qvaltxtDistanceToIF.Size = new System.Drawing.Size(304, 24);
            this.qvaltxtDistanceToIF.TabIndex = 0;
            this.qvaltxtDistanceToIF.TabStop = false;
            this.qvaltxtDistanceToIF.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvaltxtDistanceToIF_ValueChanged);
            // 
            // cmdUpdateBasinDefaults
            // 
            this.cmdUpdateBasinDefaults.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdUpdateBasinDefaults.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdUpdateBasinDefaults.Location = new System.Drawing.Point(52, 509);
            this.cmdUpdateBasinDefaults.Name = "cmdUpdateBasinDefaults";
            this.cmdUpdateBasinDefaults.Size = new System.Drawing.Size(128, 23);
            this.cmdUpdateBasinDefaults.TabIndex = 10;
            this.cmdUpdateBasinDefaults.Text = "Update basin defaults";
            this.cmdUpdateBasinDefaults.Click += new System.EventHandler(this.cmdUpdateBasinDefaults_Click);
            // 
            // frmProjectDefaultsOnshore
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(362, 539);
            this.ControlBox = false;
            this.Controls.Add(this.cmdUpdateBasinDefaults);
            this.Controls.Add(this.qvalContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProjectDefaultsOnshore";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Field level data (onshore)";
            this.Shown += new System.EventHandler(this.frmProjectDefaultsOnshore_Shown);
            this.Controls.SetChildIndex(this.qvalContainer, 0);
            this.Controls.SetChildIndex(this.pnlButtons, 0);
            this.Controls.SetChildIndex(this.cmdUpdateBasinDefaults, 0);

            this.pnlButtons.ResumeLayout(false);
            this.qvalContainer.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.grpFieldData.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.grpGasData.ResumeLayout(false);
            this.grpLiquidData.ResumeLayout(false);
            this.grpLiquidData.PerformLayout();
            this.grpWellData.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.grpThermalRecovery.ResumeLayout(false);
            this.bgBoeEquivalents.ResumeLayout(false);
            this.bgBoeEquivalents.PerformLayout();
            this.grpTemperature.ResumeLayout(false);
            this.grpArtificialLift.ResumeLayout(false);
            this.grpMiscLayout.ResumeLayout(false);
            this.grpMiscLayout.PerformLayout();
            this.grpMiscellaneous.ResumeLayout(false);
            this.ResumeLayout(false);

		}


		#region Event handlers


		protected override void OnOK(CancelEventArgs e)
		{
			// Validate fills this array with the controls whose values failed. It is read only on
			// the Critical branch.
			QValueControl[] invalidQValueControls;

			// Only a Critical status blocks OK. Any other status level continues to the positivity
			// check and the recalculation.
			if (qvalContainer.Validate(out invalidQValueControls) != QValueStatusLevel.Critical)
			{
				QValue qvalWellProd;
				QValue qvalPeakWellFlow;

				// A true MainProduct selects the oil properties and a false one selects the gas
				// properties. The same switch is used in SetMainProductControls,
				// SetupQValueControls and the preset handlers, so all four must stay consistent.
				if (_qpropFieldDevLevel.Items("MainProduct").ToBoolean())
				{
					qvalWellProd = _qpropFieldDevLevel.Items("OilWellProd");
					qvalPeakWellFlow = _qpropFieldDevLevel.Items("OilPeakWellFlow");
				}
				else
				{
					qvalWellProd = _qpropFieldDevLevel.Items("GasWellProd");
					qvalPeakWellFlow = _qpropFieldDevLevel.Items("GasPeakWellFlow");
				}

				// Both values are read in their own current unit, so the check is unit-neutral. It
				// is only a sign test: zero or a negative value in either one blocks OK and skips
				// the profile recalculation.
				if (qvalWellProd.ToDouble(qvalWellProd.QUnit.ID) > 0 && qvalPeakWellFlow.ToDouble(qvalPeakWellFlow.QUnit.ID) > 0)
				{
					// A ProfileRecalculationException cancels OK and shows its message. Any other
					// ApplicationException is swallowed, so OK still succeeds and the form data is
					// logged.
					try
					{
						// Only changes to reserves, productivity or peak well flow (as text or as
						// a preset) mark the reserves as modified before the full recalculation.
						// Other edits recalculate without that step.
						if (qvaltxtReserves.IsModified || qvaltxtProductivity.IsModified || qvaltxtPeakWellFlow.IsModified || qvalcboProductivity.IsModified || qvalcboPeakWellFlow.IsModified)
						{
							_profile.Reserves_Modified();
						}

						_profile.Recalculate();
					}
					catch (ProfileRecalculationException pre)
					{
						MessageBox.Show(this, pre.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						e.Cancel = true;
					}
					catch (ApplicationException) { }
					finally
					{
						if (!e.Cancel)
						{
							base.LogFormData(qvalContainer);
						}
					}
				}
				else
				{
					MessageBox.Show(this, "The productivity and peak well flow must both contain positive values.", "Field level data", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					e.Cancel = true;
				}

				// This runs whether or not OK was cancelled. It realigns the unit of the actual
				// reserves with the unit of the reserves being edited.
				_qpropFieldDevLevel.Items("ActualOilReserves").ChangeUnit(_qpropFieldDevLevel.Items("OilReserves").QUnit);
				_qpropFieldDevLevel.Items("ActualGasReserves").ChangeUnit(_qpropFieldDevLevel.Items("GasReserves").QUnit);
			}
			else
			{
				// Builds one line per invalid control, each indented by two spaces. Example: "
				// Reservoir depth: " followed by that value's status text.
				string strInvalidValues = "The following values are invalid:" + Environment.NewLine;

				foreach (QValueControl qValueControl in invalidQValueControls)
				{
					QValue qval = qValueControl.QValue;
					string valName = qval.Name;

					// Text boxes are reported by their caption, as the user sees it. Other
					// controls fall back to the value's display name, or to its internal name when
					// the display name is empty.
					QValueTextBox qvaltxt = qValueControl as QValueTextBox;
					
					if (qvaltxt != null)
					{
						valName = qvaltxt.Caption;
					}
					else if (qval.DisplayName != string.Empty)
					{
						valName = qval.DisplayName;
					}
					
					strInvalidValues = strInvalidValues + "  " + valName + ": " + qval.Status.Text + Environment.NewLine;
				}

				// The list is shown once, after every invalid control has been added, and OK is
				// then cancelled.
				MessageBox.Show(this, strInvalidValues, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				e.Cancel = true;
			}
		}

		#endregion Event handlers


		#region Auxiliary event handlers


		/// <summary>
		/// Rebinds the four controls whose properties depend on the main product. Here it is called
		/// once, from the constructor, before the tab stops are computed.
		/// </summary>
		private void SetMainProductControls()
		{
			if (_qpropFieldDevLevel["MainProduct"].ToBoolean())
			{
				qvaltxtReserves.QValue = _qpropFieldDevLevel["OilReserves"];
				qvaltxtRatio.Caption = "Gas oil ratio";
				qvaltxtRatio.QValue = _qpropFieldDevLevel["GOR"];
				qvaltxtProductivity.QValue = _qpropFieldDevLevel["OilWellProd"];
				qvaltxtPeakWellFlow.QValue = _qpropFieldDevLevel["OilPeakWellFlow"];
			}
			else
			{
				qvaltxtReserves.QValue = _qpropFieldDevLevel["GasReserves"];
				qvaltxtRatio.Caption = "Condensate gas ratio";
				qvaltxtRatio.QValue = _qpropFieldDevLevel["LGR"];
				qvaltxtProductivity.QValue = _qpropFieldDevLevel["GasWellProd"];
				qvaltxtPeakWellFlow.QValue = _qpropFieldDevLevel["GasPeakWellFlow"];
			}
		}


		private void SetupQValueControls()
		{
			// Terrain is bound again here, this time after its list is loaded and enumeration mode
			// is on.
			qvalcboTerrain.Items = RalnoTo.Questor.Onshore.ListsUI.UITerrainsEn();
			qvalcboTerrain.UseEnumeration = true;
			qvalcboTerrain.QValue = _profile.Properties["Terrain"];

            qvalchkWaxyCrude.QValue = _profile.Properties["WaxyCrude"];
			qvaltxtMaxWellDeviation.QValue = _profile.Properties["MaximumWellDeviation"];


			// Each preset combo gets its own call to the profile for the same settings list.
			qvalcboProductivity.Items = _profile.UIProductionAndFlowSettings();
			qvalcboProductivity.UseEnumeration = true;
			qvalcboPeakWellFlow.Items = _profile.UIProductionAndFlowSettings();
			qvalcboPeakWellFlow.UseEnumeration = true;

			if (_qpropFieldDevLevel["MainProduct"].ToBoolean())
			{
				qvalcboProductivity.QValue = _qpropFieldDevLevel["OilWellProdSetting"];
				qvalcboPeakWellFlow.QValue = _qpropFieldDevLevel["OilPeakWellFlowSetting"];
			}
			else
			{
				qvalcboProductivity.QValue = _qpropFieldDevLevel["GasWellProdSetting"];
				qvalcboPeakWellFlow.QValue = _qpropFieldDevLevel["GasPeakWellFlowSetting"];
			}

			
		}


		/// <summary>
		/// Every control in the container must hold a non-null QValue. Otherwise reading IsNull
		/// throws.
		/// </summary>
		private void SetTabStops()
		{
			foreach (QValueControl qValueControl in this.qvalContainer.QValueControls)
			{
				// Controls bound to a null value are dropped from the tab order, so keyboard
				// navigation skips fields that have no value. Each container value change runs
				// this again.
				qValueControl.TabStop = !(qValueControl.QValue.IsNull);
			}
		}


		#endregion Auxiliary event handlers

		#region Value changed handlers

		/// <summary>
		/// Both length and width are refreshed because CalculateResevoirExtents writes the
		/// profile's extents as a whole. Compare the length handler, which refreshes only the
		/// width.
		/// </summary>
		private void qvaltxtReserves_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				// Reservoir extents are recalculated only when the reserves value is valid. A
				// recalculation error is shown to the user and the edit is kept.
				if (qvaltxtReserves.IsValid)
				{
					_profile.CalculateResevoirExtents();
					qvaltxtReservoirLength.RefreshValue();
					qvaltxtReservoirWidth.RefreshValue();
				}
			}
			catch (ApplicationException ex)
			{
				MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

        /// <summary>
        /// One try covers both steps. If the pressure calculation throws, the temperature update is
        /// skipped and the error is shown.
        /// </summary>
        private void qvaltxtReservoirDepth_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Pressure is recalculated from the new depth before the temperature, and each
                // control is refreshed after its value has been written.
                _profile.CalculateReservoirPressure();
                qvaltxtReservoirPressure.RefreshValue();
                UpdateReservoirTemperatureValue();
            }
            catch (ApplicationException ex)
            {
                MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

		/// <summary>
		/// Molecular weight is recomputed from the profile, and only the gas MW control is
		/// refreshed. There is no try block, so an exception from the calculation leaves this
		/// handler unhandled.
		/// </summary>
		private void qvaltxtCO2_ValueChanged(object sender, EventArgs e)
		{
            _profile.CalculateMolWeight();
			qvaltxtGasMW.RefreshValue();
		}



		/// <summary>
		/// This body is the same as the CO2 handler, so a change to either gas content updates the
		/// molecular weight.
		/// </summary>
		private void qvaltxtH2S_ValueChanged(object sender, EventArgs e)
		{
            _profile.CalculateMolWeight();
			qvaltxtGasMW.RefreshValue();
		}

		private void qvaltxtReservoirLength_ValueChanged(object sender, EventArgs e)
		{
			try
			{
                // A length change recalculates the extents but refreshes only the width, so the
                // length the user typed is not overwritten on screen.
                if (qvaltxtReservoirLength.IsValid)
                {
                    _profile.CalculateResevoirExtents();
                    qvaltxtReservoirWidth.RefreshValue();
                }
			}
			catch (ApplicationException ex)
			{
				MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		/// <summary>
		/// Senders that are not value controls are ignored.
		/// </summary>
		private void qvalContainer_LockStatusChanged(object sender, EventArgs e)
		{
            QValueControl qValueControl = sender as QValueControl;

            if (qValueControl != null)
            {
                // Only unlocking triggers a rebuild. Locking a value leaves the derived defaults
                // as they are.
                if (!qValueControl.QValue.IsLocked)
                {
                    // These are the same five controls that OnOK checks for modification. Keep the
                    // two lists in step.
                    if (qValueControl == qvaltxtReserves || qValueControl == qvaltxtProductivity || qValueControl == qvaltxtPeakWellFlow || qValueControl == qvalcboProductivity || qValueControl == qvalcboPeakWellFlow)
                    {
                        _profile.Reserves_Modified();
                    }
                    // Field-level defaults are refreshed before the controls reload. The unlocked
                    // text box then re-reads its value so that it shows the regenerated default
                    // instead of the stale text.
                    _profile.RefreshFieldLevelDefaults();
                    qvalContainer.RefreshValues();
                    QValueTextBox qvaltxt = qValueControl as QValueTextBox;
                    if (qvaltxt != null) { qvaltxt.RetrieveValue(); }

                    try
                    {
                        // The profile is only recalculated when every control is valid. The values
                        // are refreshed afterwards in either case, so any results that were
                        // recalculated appear.
                        if (qvalContainer.IsValid)
                        {
                            _profile.Recalculate();
                        }
                    }
                    catch (ApplicationException ex)
                    {
                        MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }

                    // This second refresh picks up results written by Recalculate. The first
                    // refresh only covered the defaults.
                    qvalContainer.RefreshValues();
                }
            }

            
        }

		/// <summary>
		/// When a value becomes null or non-null, its control leaves or rejoins the tab order.
		/// </summary>
		private void qvalContainer_ValueChanged(object sender, EventArgs e)
		{
			SetTabStops();
		}

        private void qvaltxtWaterDepth_ValueChanged(object sender, EventArgs e)
        {
            qvaltxtReservoirDepth.QValue.Validate();
        }

		private void qvalcboProductivity_ValueChanged(object sender, EventArgs e)
		{
			// The main product is read when the event fires, so the preset is written to the oil
			// or gas productivity that is currently active.
			bool mainProductIsOil = _qpropFieldDevLevel["MainProduct"].ToBoolean();
			QValue qvalWellProd;

			if (mainProductIsOil)
			{
				qvalWellProd = _qpropFieldDevLevel["OilWellProd"];
			}
			else
			{
				qvalWellProd = _qpropFieldDevLevel["GasWellProd"];
			}

			// Picking a preset overwrites the productivity value, keeping the unit it currently
			// has. The default is computed directly in that unit, so the displayed number needs no
			// conversion.
			double dWellFlow = _profile.GetDefaultProductivity(qvalcboProductivity.SelectedItemKey, mainProductIsOil, qvalWellProd.QUnitCategory.ID, qvalWellProd.QUnit.ID);
			// Parse writes into the property the text box is bound to. RefreshValues then shows
			// the new number in the productivity box.
			qvalWellProd.Parse(dWellFlow, qvalWellProd.QUnit.ID);
			qvalContainer.RefreshValues();
		}

		private void qvalcboPeakWellFlow_ValueChanged(object sender, EventArgs e)
		{
			bool mainProductIsOil = _qpropFieldDevLevel["MainProduct"].ToBoolean();
			QValue qvalWellProd;

			if (mainProductIsOil)
			{
				qvalWellProd = _qpropFieldDevLevel["OilPeakWellFlow"];
			}
			else
			{
				qvalWellProd = _qpropFieldDevLevel["GasPeakWellFlow"];
			}

			// The local variable holds the peak well flow, despite its name. Like the productivity
			// preset, it is parsed in the value's current unit.
			double dWellFlow = _profile.GetDefaultPeakWellFlow(qvalcboPeakWellFlow.SelectedItemKey, mainProductIsOil, qvalWellProd.QUnitCategory.ID, qvalWellProd.QUnit.ID);
			qvalWellProd.Parse(dWellFlow, qvalWellProd.QUnit.ID);
			qvalContainer.RefreshValues();
		}

		/// <summary>
		/// Toggling artificial lift recalculates the lift types and refreshes the whole container.
		/// The radio handler below refreshes only its own control.
		/// </summary>
		private void qvalchkArtificialLift_ValueChanged(object sender, EventArgs e)
		{
			_profile.CalculateLiftTypes();
			qvalContainer.RefreshValues();
		}

		private void qvalradArtificialLiftType_ValueChanged(object sender, EventArgs e)
		{
			_profile.CalculateLiftTypes();
			// Only the radio-button control itself is passed to RefreshValues here.
			qvalContainer.RefreshValues(qvalradArtificialLiftType);
		}

        /// <summary>
        /// The profile changes only when the user answers Yes. The message box is shown without an
        /// owner window.
        /// </summary>
        private void cmdUpdateBasinDefaults_Click(object sender, EventArgs e)
        {
            DialogResult dres = MessageBox.Show("This may change some field level values.  Do you want to continue?",
                                          "Update basin defaults", MessageBoxButtons.YesNo);
            if (dres == DialogResult.Yes)
            {
                _profile.UpdateBasinDefaultValues();
                qvalContainer.RefreshValues();
            }
        }

        private void qvaltxtDistanceToIF_ValueChanged(object sender, EventArgs e)
        {
            QValue qvaltxtToIF = qvaltxtDistanceToIF.QValue;
            QValue qvaltxtToDP = qvaltxtDistanceToDP.QValue;

            // The delivery-point distance is overwritten to match the operations-base distance, in
            // the same unit, each time the operations-base distance changes. For example, 12 km
            // entered there sets the delivery-point distance to 12 km.
            QUnitID qunID = qvaltxtToIF.QUnit.ID;
            double dD = qvaltxtToIF.ToDouble(qunID);
            qvaltxtToDP.Parse(dD, qunID);
            // The shared value is reassigned to its control and Refresh is called, rather than
            // RefreshValue as in the other handlers.
            qvaltxtDistanceToDP.QValue = qvaltxtToDP;
            qvaltxtDistanceToDP.Refresh();
        }


        /// <summary>
        /// The minimum and maximum ambient temperature boxes both send their changes here.
        /// </summary>
        private void monthlyAmbientTemperature_ValueChanged(object sender, EventArgs e)
        {
            UpdateReservoirTemperatureValue();
        }

        /// <summary>
        /// Nothing is caught here. Errors are handled when the call comes from the depth handler's
        /// try block, but propagate when it comes from the ambient temperature handler.
        /// </summary>
        private void UpdateReservoirTemperatureValue()
        {
            // Only the reservoir temperature property is recalculated. Both depth changes and
            // ambient temperature changes feed it.
            _profile.Recalculate(_profile.Properties["ResTemperature"]);
            qvaltxtReservoirTemperature.RefreshValue();
        }

		#endregion Value changed handlers

        /// <summary>
        /// This handler is wired to Shown in InitializeComponent, so it runs after the constructor
        /// has bound every control.
        /// </summary>
        private void frmProjectDefaultsOnshore_Shown(object sender, EventArgs e)
        {
            // A snapshot of the form data is logged when the dialog is first shown, and again on a
            // successful OK.
            LogFormData(qvalContainer);
        }
   }
}
