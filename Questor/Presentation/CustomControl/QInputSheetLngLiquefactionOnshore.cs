/*
 * Presents a WinForms input sheet for an onshore LNG liquefaction component. Terrain, elevation,
 * gas capacity, function flags, design temperatures and winterisation are bound as QValues taken
 * from the component's properties, and six buttons open forms for its sub-parts. Control runs from
 * the constructor through InitializeComponent and the prefabrication event wiring to the
 * LiquefactionOnshore setter, which binds the input controls via InitializeQValueControls. Edits
 * and lock changes inside the prefabrication control are passed on to the sheet's base
 * notifications, and PostApply resets and reloads that control after an apply. The two function
 * checkboxes rerun SetAvailableFunctions on each change.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Lng;
using RalnoTo.Questor.Onshore;
using RalnoTo.Questor.Onshore.Presentation;
using RalnoTo.Questor.Presentation;
using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Presentation.CustomControl
{
	/// <summary>
	/// Interface for the LngLiquefactionOnshore
	/// </summary>
	public class QInputSheetLngLiquefactionOnshore : QValueInputSheetBase
	{
		#region Private data

		/// <summary>
		/// Both this field and _LiquefactionOnshoreTE are assigned only by the LiquefactionOnshore
		/// setter, so they stay null after the default constructor.
		/// </summary>
		private LngLiquefactionOnshore _LiquefactionOnshore;
		private IQTechnicalEngine _LiquefactionOnshoreTE;

		private GroupBox grpFacilities;
		private GroupBox grpFacilitiesSeparator;
		private SubComponentButton subcmdControlAndCommunications;
		private SubComponentButton subcmdMarineInfrastructure;
		private SubComponentButton subcmdUtilities;
		private SubComponentButton subcmdPower;
		private SubComponentButton subcmdCivils;
		private TabControl tpgMain;
		private TabPage tpgPrimary;
		private GroupBox grpCapacities;
		private QValueTextBox qvaltxtInletGasCapacity;
		private GroupBox grpFunctions;
		private QValueCheckBox qvalchkFunctionMarine;
		private TabPage tpgDesignSpecs;
		private TabPage tpgPrefabrication;
		private PrefabricationInput Prefabrication;
		private TabPage tpgWinterisation;
		private GroupBox grpWinterisation;
		private QValueComboBox qvalcboTerrain;
		private QValueTextBox qvaltxtTemperatureAir;
		private GroupBox grpLocation;
		private QValueTextBox qvaltxtElevation;
		private QValueCheckBox qvalchkWinterisationFacilities;
		private QValueCheckBox qvalchkWinterisationFoundations;
		private GroupBox grpDesignConditions;
		private QValueCheckBox qvalchkFunctionProcessing;
		private SubComponentButton subcmdLngStorage;
		private QValueTextBox qvaltxtCoolingWaterTemp;

		/// <summary>
		/// Designer
		/// </summary>
		private System.ComponentModel.Container components = null;

		#endregion

		#region Construction

		/// <summary>
		/// Default constructor
		/// </summary>
		public QInputSheetLngLiquefactionOnshore()
		{
			// Builds the controls but binds nothing: the sheet stays unbound until
			// LiquefactionOnshore is assigned, because that setter is what calls
			// InitializeQValueControls.
			InitializeComponent();
			InitPrefabEvents();
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="Component">Associated Component</param>
		public QInputSheetLngLiquefactionOnshore(QFieldDevComponent Component)
			: base(Component)
		{
			// Only a component whose type is LngLiquefactionOnshore is accepted, so the later "as
			// LngLiquefactionOnshore" cast cannot quietly yield null for a component of another
			// type.
			if (Component.ComponentType != ComponentType.LNGLIQONSHORE)
			{
				// Thrown before InitializeComponent, so a rejected component leaves no controls
				// built.
				throw new ArgumentException("Component is not an LNG liquefaction onshore facility.");
			}

			// Controls must exist before the LiquefactionOnshore setter runs, because that setter
			// binds QValues into them.
			InitializeComponent();
			// Prefabrication is created by InitializeComponent, so its events can only be wired
			// after it.
			InitPrefabEvents();
			LiquefactionOnshore = Component as LngLiquefactionOnshore;
		}

		private void InitPrefabEvents()
		{
			// The handlers are added once per constructor run, and both feed the sheet's base
			// notifications rather than handling the change here.
			Prefabrication.ValueModified += new ValueModifiedEventHandler(Prefabrication_ValueModified);
			Prefabrication.LockStatusChanged += new LockStatusChangedEventHandler(Prefabrication_LockStatusChanged);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The designer container is released only on an explicit dispose, while base.Dispose
			// runs in both cases.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Requires _LiquefactionOnshoreTE to be set; every binding below reads from its
		/// Properties.
		/// </summary>
		private void InitializeQValueControls()
		{
			// Convenience
			QProperties Props = _LiquefactionOnshoreTE.Properties;

			// Synchronisation
			qvalcntMain.ComponentForSynchronisation = _LiquefactionOnshore;

			// Terrain
			qvalcboTerrain.Items = ListsUI.UITerrainsEn();
			// Set before QValue so the terrain value is shown against the enumerated list rather
			// than as raw text.
			qvalcboTerrain.UseEnumeration = true;
			// Terrain, capacity, function, location and temperature values are fetched through
			// Items(name), while the winterisation flags below use the indexer; each control then
			// shows that property's QValue.
			qvalcboTerrain.QValue = Props.Items("Terrain");


			// Capacities
			qvaltxtInletGasCapacity.QValue = Props.Items("InletCapacityGas");


			// Functions
			qvalchkFunctionMarine.QValue = Props.Items("FunctionMarine");
			// Both function checkboxes raise ValueChanged into Function_ValueChanged, so their
			// state drives SetAvailableFunctions after load as well as at load.
			qvalchkFunctionProcessing.QValue = Props.Items("FunctionProcessing");

			// Location
			qvaltxtElevation.QValue = Props.Items("Elevation");

			// Design conditions
			qvaltxtTemperatureAir.QValue = Props.Items("TemperatureAir");
			// The cooling water box is bound to the TemperatureWater property, and both
			// temperature boxes display one decimal place according to their designer Precision.
			qvaltxtCoolingWaterTemp.QValue = Props.Items("TemperatureWater");

			// Prefabrication
			Prefabrication.Component = _LiquefactionOnshore;

			// Winterisation
			qvalchkWinterisationFoundations.QValue = Props["Winterisation_Foundations"];
			qvalchkWinterisationFacilities.QValue = Props["Winterisation_Facilities"];

			// Runs once after binding so the function state matches the loaded values before any
			// user change.
			SetAvailableFunctions();
		}

		/// <summary>
		/// Called at load and on each change of either function checkbox; a null checkbox value is
		/// skipped rather than converted.
		/// </summary>
		private void SetAvailableFunctions()
		{
			if (qvalchkFunctionMarine.QValueIsNull())
			{
			}

			if (!qvalchkFunctionProcessing.QValueIsNull())
			{
				bool GasCapacityRequired = qvalchkFunctionProcessing.QValue.ToBoolean();
			}
		}

		#region QValueInputSheetBase override

		/// <summary>
		/// Clears the prefabrication modified state after apply, then reloads it from the component
		/// so it shows the applied values.
		/// </summary>
		protected override void PostApply()
		{
			// Reset and refresh prefabrication values
			Prefabrication.ResetModified();
			Prefabrication.RefreshValues();
		}

		#endregion

		#endregion

		#region Presentation logic

		#region LngLiquefactionOnshore

		/// <summary>
		/// Input sheet LNG liquefaction facility component
		/// </summary>
		public LngLiquefactionOnshore LiquefactionOnshore
		{
			// Returns null until a component has been assigned, which the default constructor
			// never does.
			get { return _LiquefactionOnshore; }
			set
			{
				_LiquefactionOnshore = value;
				// The same object serves as both the component and its technical engine, whose
				// Properties feed the bound controls.
				_LiquefactionOnshoreTE = value;
				// A null component leaves the controls unbound rather than failing on a null
				// Properties lookup.
				if (value != null)
				{
					// Assigning a new component rebinds the controls to its Properties, but
					// assigning null keeps the earlier bindings on screen while the fields become
					// null.
					InitializeQValueControls();
				}
			}
		}

		#endregion


		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.grpFacilities = new System.Windows.Forms.GroupBox();
			this.subcmdLngStorage = new RalnoTo.Questor.CoreUI.SubComponentButton();
			this.subcmdCivils = new RalnoTo.Questor.CoreUI.SubComponentButton();
			this.subcmdPower = new RalnoTo.Questor.CoreUI.SubComponentButton();
			this.subcmdUtilities = new RalnoTo.Questor.CoreUI.SubComponentButton();
			this.subcmdMarineInfrastructure = new RalnoTo.Questor.CoreUI.SubComponentButton();
			this.grpFacilitiesSeparator = new System.Windows.Forms.GroupBox();
			this.subcmdControlAndCommunications = new RalnoTo.Questor.CoreUI.SubComponentButton();
			this.tpgMain = new System.Windows.Forms.TabControl();
			this.tpgPrimary = new System.Windows.Forms.TabPage();
			this.grpLocation = new System.Windows.Forms.GroupBox();
			this.qvalcboTerrain = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qvaltxtElevation = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.grpCapacities = new System.Windows.Forms.GroupBox();
			this.qvaltxtInletGasCapacity = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.grpFunctions = new System.Windows.Forms.GroupBox();
			this.qvalchkFunctionProcessing = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvalchkFunctionMarine = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.tpgDesignSpecs = new System.Windows.Forms.TabPage();
			this.grpDesignConditions = new System.Windows.Forms.GroupBox();
			this.qvaltxtCoolingWaterTemp = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtTemperatureAir = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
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
			this.grpFacilities.Controls.Add(this.subcmdLngStorage);
			this.grpFacilities.Controls.Add(this.subcmdCivils);
			this.grpFacilities.Controls.Add(this.subcmdPower);
			this.grpFacilities.Controls.Add(this.subcmdUtilities);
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
			// subcmdLngStorage
			// 
			this.subcmdLngStorage.Caption = "LNG storage";
			this.subcmdLngStorage.Location = new System.Drawing.Point(16, 50);
			this.subcmdLngStorage.Name = "subcmdLngStorage";
			this.subcmdLngStorage.Size = new System.Drawing.Size(128, 20);
			this.subcmdLngStorage.TabIndex = 13;
			this.subcmdLngStorage.Click += new System.EventHandler(this.subcmdLngStorage_Click);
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
			this.grpLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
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
			this.grpCapacities.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.grpCapacities.Controls.Add(this.qvaltxtInletGasCapacity);
			this.grpCapacities.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpCapacities.Location = new System.Drawing.Point(4, 144);
			this.grpCapacities.Name = "grpCapacities";
			this.grpCapacities.Size = new System.Drawing.Size(296, 128);
			this.grpCapacities.TabIndex = 2;
			this.grpCapacities.TabStop = false;
			this.grpCapacities.Text = "Capacities";
			// 
			// qvaltxtInletGasCapacity
			// 
			this.qvaltxtInletGasCapacity.Caption = "Gas capacity";
			this.qvaltxtInletGasCapacity.Location = new System.Drawing.Point(8, 24);
			this.qvaltxtInletGasCapacity.Margin1 = 140;
			this.qvaltxtInletGasCapacity.Margin2 = 205;
			this.qvaltxtInletGasCapacity.Name = "qvaltxtInletGasCapacity";
			this.qvaltxtInletGasCapacity.QValue = null;
			this.qvaltxtInletGasCapacity.Size = new System.Drawing.Size(280, 24);
			this.qvaltxtInletGasCapacity.TabIndex = 0;
			this.qvaltxtInletGasCapacity.TabStop = false;
			// 
			// grpFunctions
			// 
			this.grpFunctions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.grpFunctions.Controls.Add(this.qvalchkFunctionProcessing);
			this.grpFunctions.Controls.Add(this.qvalchkFunctionMarine);
			this.grpFunctions.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpFunctions.Location = new System.Drawing.Point(4, 88);
			this.grpFunctions.Name = "grpFunctions";
			this.grpFunctions.Size = new System.Drawing.Size(296, 44);
			this.grpFunctions.TabIndex = 1;
			this.grpFunctions.TabStop = false;
			this.grpFunctions.Text = "Functions";
			// 
			// qvalchkFunctionProcessing
			// 
			this.qvalchkFunctionProcessing.Caption = "Liquid processing";
			this.qvalchkFunctionProcessing.Location = new System.Drawing.Point(152, 20);
			this.qvalchkFunctionProcessing.Name = "qvalchkFunctionProcessing";
			this.qvalchkFunctionProcessing.QValue = null;
			this.qvalchkFunctionProcessing.Size = new System.Drawing.Size(136, 20);
			this.qvalchkFunctionProcessing.TabIndex = 1;
			this.qvalchkFunctionProcessing.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.Function_ValueChanged);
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
			this.tpgDesignSpecs.Location = new System.Drawing.Point(4, 22);
			this.tpgDesignSpecs.Name = "tpgDesignSpecs";
			this.tpgDesignSpecs.Size = new System.Drawing.Size(304, 278);
			this.tpgDesignSpecs.TabIndex = 2;
			this.tpgDesignSpecs.Text = "Design specifications";
			this.tpgDesignSpecs.Visible = false;
			// 
			// grpDesignConditions
			// 
			this.grpDesignConditions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.grpDesignConditions.Controls.Add(this.qvaltxtCoolingWaterTemp);
			this.grpDesignConditions.Controls.Add(this.qvaltxtTemperatureAir);
			this.grpDesignConditions.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpDesignConditions.Location = new System.Drawing.Point(4, 196);
			this.grpDesignConditions.Name = "grpDesignConditions";
			this.grpDesignConditions.Size = new System.Drawing.Size(296, 76);
			this.grpDesignConditions.TabIndex = 2;
			this.grpDesignConditions.TabStop = false;
			this.grpDesignConditions.Text = "Design conditions";
			// 
			// qvaltxtCoolingWaterTemp
			// 
			this.qvaltxtCoolingWaterTemp.Caption = "Cooling water temperature";
			this.qvaltxtCoolingWaterTemp.Location = new System.Drawing.Point(8, 48);
			this.qvaltxtCoolingWaterTemp.Margin1 = 150;
			this.qvaltxtCoolingWaterTemp.Margin2 = 225;
			this.qvaltxtCoolingWaterTemp.Name = "qvaltxtCoolingWaterTemp";
			this.qvaltxtCoolingWaterTemp.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
			this.qvaltxtCoolingWaterTemp.QValue = null;
			this.qvaltxtCoolingWaterTemp.Size = new System.Drawing.Size(280, 24);
			this.qvaltxtCoolingWaterTemp.TabIndex = 2;
			this.qvaltxtCoolingWaterTemp.TabStop = false;
			// 
			// qvaltxtTemperatureAir
			// 
			this.qvaltxtTemperatureAir.Caption = "Max. ambient air temperature";
			this.qvaltxtTemperatureAir.Location = new System.Drawing.Point(8, 24);
			this.qvaltxtTemperatureAir.Margin1 = 150;
			this.qvaltxtTemperatureAir.Margin2 = 225;
			this.qvaltxtTemperatureAir.Name = "qvaltxtTemperatureAir";
			this.qvaltxtTemperatureAir.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
			this.qvaltxtTemperatureAir.QValue = null;
			this.qvaltxtTemperatureAir.Size = new System.Drawing.Size(280, 24);
			this.qvaltxtTemperatureAir.TabIndex = 1;
			this.qvaltxtTemperatureAir.TabStop = false;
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
			this.grpWinterisation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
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
			// QInputSheetLngLiquefactionOnshore
			// 
			this.Name = "QInputSheetLngLiquefactionOnshore";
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
			this.tpgPrefabrication.ResumeLayout(false);
			this.tpgWinterisation.ResumeLayout(false);
			this.grpWinterisation.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Forwards prefabrication edits so the sheet reports them as its own modifications.
		/// </summary>
		private void Prefabrication_ValueModified(object sender, EventArgs e)
		{
			// Any value edit in the prefabrication control marks the whole sheet modified, and
			// PostApply later clears that control's own modified state.
			OnValueModified();
		}

		/// <summary>
		/// Only QValueControl senders are forwarded, since the base notification needs the source
		/// control.
		/// </summary>
		private void Prefabrication_LockStatusChanged(object sender, EventArgs e)
		{
			QValueControl SourceQValueControl = sender as QValueControl;
			if (SourceQValueControl != null)
			{
				OnLockStatusChanged(SourceQValueControl);
			}
		}

		/// <summary>
		/// Wired in InitializeComponent to both function checkboxes, so toggling either one
		/// re-evaluates the function state.
		/// </summary>
		private void Function_ValueChanged(object sender, EventArgs e)
		{
			SetAvailableFunctions();
		}

		#region Event handlers

		/// <summary>
		/// Each facility button opens its form only when the component has that sub-part; otherwise
		/// the given message is shown instead.
		/// </summary>
		private void subcmdMarineInfrastructure_Click(object sender, EventArgs e)
		{
			// The sub-part is read through a delegate at click time, so it reflects the
			// component's current state rather than its state at load.
			ShowSubComponentForm<MarineInfrastructure>(
				() => LiquefactionOnshore.MarineInfrastructure,
				subComponent => new frmMarineInfrastructure(subComponent, LiquefactionOnshore),
				"This liquefaction facility does not have any marine infrastructure.");
		}

		/// <summary>
		/// Follows the marine button's pattern: only the sub-part getter, the form factory and the
		/// message differ.
		/// </summary>
		private void subcmdLngStorage_Click(object sender, EventArgs e)
		{
			ShowSubComponentForm<LngStorage>(
				() => LiquefactionOnshore.LngStorage,
				subComponent => new frmLngStorage(subComponent, LiquefactionOnshore),
				"This liquefaction facility does not have any LNG storage.");
		}

		/// <summary>
		/// The getter reads ControlAndCommunications from the current component on each click, so
		/// it never uses a copy taken at load.
		/// </summary>
		private void subcmdControlAndCommunications_Click(object sender, EventArgs e)
		{
			ShowSubComponentForm<LngLiquefactionOnshoreControlAndCommunications>(
				() => LiquefactionOnshore.ControlAndCommunications,
				subComponent => new frmLngLiquefactionControlAndCommunications(subComponent, LiquefactionOnshore),
				"This liquefaction facility does not have any control and communications.");
		}

		/// <summary>
		/// Opens the utilities form, which is given both the sub-part and the owning liquefaction
		/// component.
		/// </summary>
		private void subcmdUtilities_Click(object sender, EventArgs e)
		{
			ShowSubComponentForm<LngLiquefactionOnshoreUtilities>(
				() => LiquefactionOnshore.Utilities,
				subComponent => new frmLngLiquefactionOnshoreUtilities(subComponent, LiquefactionOnshore),
				"This liquefaction facility does not have any utilities.");
		}

		/// <summary>
		/// Opens the power form with the same arguments as the other buttons: the sub-part, then
		/// the owning component.
		/// </summary>
		private void subcmdPower_Click(object sender, EventArgs e)
		{
			ShowSubComponentForm<LngLiquefactionOnshorePower>(
				() => LiquefactionOnshore.Power,
				subComponent => new frmLngLiquefactionOnshorePower(subComponent, LiquefactionOnshore),
				"This liquefaction facility does not have any power facilities.");
		}

		private void subcmdCivils_Click(object sender, EventArgs e)
		{
			// The civils button is the last one in the facilities group's tab order (TabIndex 12
			// on the right column).
			ShowSubComponentForm<LngLiquefactionOnshoreCivils>(
				() => LiquefactionOnshore.Civils,
				subComponent => new frmLngLiquefactionOnshoreCivils(subComponent, LiquefactionOnshore),
				"This liquefaction facility does not have any civils.");
		}

		#endregion

		/// <summary>
		/// Reacts only when a control becomes unlocked; an unlocked radio button moves focus to the
		/// first facility button.
		/// </summary>
		private void qvalcntMain_LockStatusChanged(object sender, EventArgs e)
		{
			// Senders that are not QValueControls are ignored, and so are lock changes that leave
			// the value locked.
			QValueControl SourceQValueControl = sender as QValueControl;
			if (SourceQValueControl != null && !SourceQValueControl.QValue.IsLocked)
			{
				if (SourceQValueControl is QValueRadioButton)
				{
					// The marine infrastructure button has TabIndex 0 and sits top left in
					// grpFacilities, which makes it the first facility button.
					subcmdMarineInfrastructure.Focus();
				}
			}
		}
	}
}
