/*
 * Edits the utility systems of a topside sub-component in a modal form. The constructor builds the
 * designer layout, casts the sub-component to TopsideUtilities and binds each checkbox and text
 * box to a property fetched by string key from that component's property collection. Three group
 * boxes hold the rows: process support utilities, which have a design capacity and a weight, then
 * general utilities and ancillaries, which have a weight only. The chemical injection button is
 * enabled from the component's used flag, is re-evaluated whenever its checkbox changes, and opens
 * a nested dialog whose OK result triggers a weight recalculation.
 */
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation.ChemicalInjection;
using RalnoTo.Questor.Presentation.QValueControls;
using System;
using System.Drawing;
using System.Windows.Forms;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.QuestorShared.ChemicalInjection;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// Summary description for frmTopsideUtilities.
	/// </summary>
	public class frmTopsideUtilities : frmQValueSubComponentBase
	{
		private GroupBox grpAncillaries;

		private GroupBox grpUtilities;

		/// <summary>
		/// Most rows pair a checkbox bound to a ...Used property with a text box bound to the
		/// matching ...Weight property. The pairing exists only through the keys chosen in
		/// SetupControls; the designer does not link the two controls.
		/// </summary>
		private QValueCheckBox chkMechanicalHandling;
		private QValueTextBox txtMechanicalHandlingWt;
		private QValueCheckBox chkHVAC;
		private QValueTextBox txtHVACWT;
		private QValueCheckBox chkLifeboats;
		private QValueTextBox txtLifeboatsWt;
		private QValueCheckBox chkFastRescueCraft;
		private QValueTextBox txtFastRescueCraftWt;
		private QValueCheckBox chkOther;
		private QValueTextBox txtOtherWt;
		private QValueCheckBox chkSewageTreatment;
		private QValueTextBox txtSewageTreatmentWt;
		private QValueCheckBox chkPotableWater;
		private QValueTextBox txtPotableWaterWt;
		private QValueCheckBox chkInertGas;
		private QValueTextBox txtInertGasWt;
		private QValueCheckBox chkInstrumentAndPlantAir;
		private QValueTextBox txtInstrumentAndPlantAirWt;
		private QValueCheckBox chkAviationFuel;
		private QValueTextBox txtAviationFuelWt;
		private QValueCheckBox chkDieselStorage;
		private QValueTextBox txtDieselStorageWt;
		private QValueCheckBox chkOpenDrains;
		private QValueTextBox txtOpenDrainsWT;
		private QValueCheckBox chkClosedDrains;
		private QValueTextBox txtClosedDrainsWt;
		private QValueCheckBox chkFireFighting;
		private QValueTextBox txtFireFightingWT;

		/// <summary>
		/// This is the only group with two value columns, headed by lblDesignCapacities and
		/// lblWeights. Its capacity rows put a caption box on the left and a narrower weight box on
		/// the right.
		/// </summary>
		private GroupBox grpDesignCapacities;
		private Label lblWeights;
		private Label lblDesignCapacities;
		private QValueCheckBox chkChemInjAndStorage;
		private QValueTextBox txtChemInjAndStorageWt;
		private QValueCheckBox chkFuelGas;
		private QValueTextBox txtFuelGasWT;
		private QValueCheckBox chkSeawaterLift;
		private QValueTextBox txtSeawaterLiftWt;
		private QValueCheckBox chkFlareAndVent;
		private QValueTextBox txtFlareAndVentWt;
		private QValueCheckBox chkCoolingMedium;
		private QValueTextBox txtCoolingMediumWT;
		private QValueCheckBox chkHeatingMedium;
		private QValueTextBox txtHeatingMediumWT;
		private QValueCheckBox chkProducedWater;
		private QValueTextBox txtProducedWaterWt;
		/// <summary>
		/// The designer sets no Precision on these design capacity boxes, while every weight box is
		/// given one decimal place.
		/// </summary>
		private QValueTextBox txtSeawaterLift;
		private QValueTextBox txtFlareVent;
		private QValueTextBox txtCoolingMedium;
		private QValueTextBox txtHeatingMedium;
		private QValueTextBox txtProducedWater;
		/// <summary>
		/// The designer wires Click to subcmdChemicalInjection_Click, and RefreshEnabling alone
		/// sets Enabled after construction.
		/// </summary>
		private SubComponentButton subcmdChemInjAndStorage;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// This is the typed view of the base form's _subComponent and is set once in the
		/// constructor. Every binding, the button state and the recalculation go through this one
		/// object.
		/// </summary>
		private TopsideUtilities _Utilities;

		public frmTopsideUtilities(QFieldDevSubComponent subComponent, QFieldDevComponent parentComponent) : base(subComponent, parentComponent)
		{
			InitializeComponent();
			// The cast assumes the sub-component passed in is a TopsideUtilities; any other type
			// throws InvalidCastException before the controls are bound.
			_Utilities = (TopsideUtilities) _subComponent;
			// The same object is handed to the base form before any control is bound.
			ComponentForSynchronisation = _Utilities;
			// Binding must come after InitializeComponent, since the designer sets every QValue to
			// null and would overwrite the properties bound here.
			SetupControls();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// InitializeComponent never assigns components, so it stays null and only the base
			// disposal runs.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.grpUtilities = new System.Windows.Forms.GroupBox();
			this.chkFireFighting = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.txtFireFightingWT = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.chkOther = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.txtOtherWt = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.chkSewageTreatment = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.txtSewageTreatmentWt = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.chkPotableWater = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.txtPotableWaterWt = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.chkInertGas = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.txtInertGasWt = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.chkInstrumentAndPlantAir = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.txtInstrumentAndPlantAirWt = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.chkAviationFuel = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.txtAviationFuelWt = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.chkDieselStorage = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.txtDieselStorageWt = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.chkOpenDrains = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.txtOpenDrainsWT = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.chkClosedDrains = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.txtClosedDrainsWt = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.grpAncillaries = new System.Windows.Forms.GroupBox();
			this.chkMechanicalHandling = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.txtMechanicalHandlingWt = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.chkHVAC = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.txtHVACWT = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.chkLifeboats = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.txtLifeboatsWt = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.grpDesignCapacities = new System.Windows.Forms.GroupBox();
			this.subcmdChemInjAndStorage = new RalnoTo.Questor.CoreUI.SubComponentButton();
			this.lblWeights = new System.Windows.Forms.Label();
			this.lblDesignCapacities = new System.Windows.Forms.Label();
			this.chkChemInjAndStorage = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.txtChemInjAndStorageWt = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.chkFuelGas = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.txtFuelGasWT = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.chkSeawaterLift = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.txtSeawaterLiftWt = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.chkFlareAndVent = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.txtFlareAndVentWt = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.chkCoolingMedium = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.txtCoolingMediumWT = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.chkHeatingMedium = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.txtHeatingMediumWT = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.chkProducedWater = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.txtProducedWaterWt = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.txtSeawaterLift = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.txtFlareVent = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.txtCoolingMedium = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.txtHeatingMedium = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.txtProducedWater = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.txtFastRescueCraftWt = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.chkFastRescueCraft = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvalcntMain.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.grpUtilities.SuspendLayout();
			this.grpAncillaries.SuspendLayout();
			this.grpDesignCapacities.SuspendLayout();
			this.SuspendLayout();
			// 
			// qvalcntMain
			// 
			this.qvalcntMain.Controls.Add(this.grpDesignCapacities);
			this.qvalcntMain.Controls.Add(this.grpAncillaries);
			this.qvalcntMain.Controls.Add(this.grpUtilities);
			this.qvalcntMain.Size = new System.Drawing.Size(449, 626);
			// 
			// pnlButtons
			// 
			this.pnlButtons.Location = new System.Drawing.Point(0, 602);
			this.pnlButtons.Size = new System.Drawing.Size(449, 38);
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(10, 8);
			// 
			// cmdCancel
			// 
			this.cmdCancel.Location = new System.Drawing.Point(89, 8);
			// 
			// grpUtilities
			// 
			this.grpUtilities.Controls.Add(this.chkFireFighting);
			this.grpUtilities.Controls.Add(this.txtFireFightingWT);
			this.grpUtilities.Controls.Add(this.chkOther);
			this.grpUtilities.Controls.Add(this.txtOtherWt);
			this.grpUtilities.Controls.Add(this.chkSewageTreatment);
			this.grpUtilities.Controls.Add(this.txtSewageTreatmentWt);
			this.grpUtilities.Controls.Add(this.chkPotableWater);
			this.grpUtilities.Controls.Add(this.txtPotableWaterWt);
			this.grpUtilities.Controls.Add(this.chkInertGas);
			this.grpUtilities.Controls.Add(this.txtInertGasWt);
			this.grpUtilities.Controls.Add(this.chkInstrumentAndPlantAir);
			this.grpUtilities.Controls.Add(this.txtInstrumentAndPlantAirWt);
			this.grpUtilities.Controls.Add(this.chkAviationFuel);
			this.grpUtilities.Controls.Add(this.txtAviationFuelWt);
			this.grpUtilities.Controls.Add(this.chkDieselStorage);
			this.grpUtilities.Controls.Add(this.txtDieselStorageWt);
			this.grpUtilities.Controls.Add(this.chkOpenDrains);
			this.grpUtilities.Controls.Add(this.txtOpenDrainsWT);
			this.grpUtilities.Controls.Add(this.chkClosedDrains);
			this.grpUtilities.Controls.Add(this.txtClosedDrainsWt);
			this.grpUtilities.Location = new System.Drawing.Point(8, 231);
			this.grpUtilities.Name = "grpUtilities";
			this.grpUtilities.Size = new System.Drawing.Size(434, 270);
			this.grpUtilities.TabIndex = 1;
			this.grpUtilities.TabStop = false;
			this.grpUtilities.Text = "General utilities";
			// 
			// chkFireFighting
			// 
			this.chkFireFighting.Caption = "";
			this.chkFireFighting.Location = new System.Drawing.Point(12, 216);
			this.chkFireFighting.Name = "chkFireFighting";
			this.chkFireFighting.QValue = null;
			this.chkFireFighting.Size = new System.Drawing.Size(40, 18);
			this.chkFireFighting.TabIndex = 16;
			// 
			// txtFireFightingWT
			// 
			this.txtFireFightingWT.Caption = "Firefighting";
			this.txtFireFightingWT.Location = new System.Drawing.Point(55, 216);
			this.txtFireFightingWT.Margin1 = 266;
			this.txtFireFightingWT.Margin2 = 341;
			this.txtFireFightingWT.Name = "txtFireFightingWT";
			this.txtFireFightingWT.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(QPrecisionType.DecimalPlaces, 1);
			this.txtFireFightingWT.QValue = null;
			this.txtFireFightingWT.Size = new System.Drawing.Size(367, 18);
			this.txtFireFightingWT.TabIndex = 17;
			// 
			// chkOther
			// 
			this.chkOther.Caption = "";
			this.chkOther.Location = new System.Drawing.Point(12, 240);
			this.chkOther.Name = "chkOther";
			this.chkOther.QValue = null;
			this.chkOther.Size = new System.Drawing.Size(40, 18);
			this.chkOther.TabIndex = 18;
			// 
			// txtOtherWt
			// 
			this.txtOtherWt.Caption = "Other";
			this.txtOtherWt.Location = new System.Drawing.Point(55, 240);
			this.txtOtherWt.Margin1 = 266;
			this.txtOtherWt.Margin2 = 341;
			this.txtOtherWt.Name = "txtOtherWt";
			this.txtOtherWt.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(QPrecisionType.DecimalPlaces, 1);
			this.txtOtherWt.QValue = null;
			this.txtOtherWt.Size = new System.Drawing.Size(367, 18);
			this.txtOtherWt.TabIndex = 19;
			// 
			// chkSewageTreatment
			// 
			this.chkSewageTreatment.Caption = "";
			this.chkSewageTreatment.Location = new System.Drawing.Point(12, 192);
			this.chkSewageTreatment.Name = "chkSewageTreatment";
			this.chkSewageTreatment.QValue = null;
			this.chkSewageTreatment.Size = new System.Drawing.Size(40, 18);
			this.chkSewageTreatment.TabIndex = 14;
			// 
			// txtSewageTreatmentWt
			// 
			this.txtSewageTreatmentWt.Caption = "Sewage treatment";
			this.txtSewageTreatmentWt.Location = new System.Drawing.Point(55, 192);
			this.txtSewageTreatmentWt.Margin1 = 266;
			this.txtSewageTreatmentWt.Margin2 = 341;
			this.txtSewageTreatmentWt.Name = "txtSewageTreatmentWt";
			this.txtSewageTreatmentWt.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(QPrecisionType.DecimalPlaces, 1);
			this.txtSewageTreatmentWt.QValue = null;
			this.txtSewageTreatmentWt.Size = new System.Drawing.Size(367, 18);
			this.txtSewageTreatmentWt.TabIndex = 15;
			// 
			// chkPotableWater
			// 
			this.chkPotableWater.Caption = "";
			this.chkPotableWater.Location = new System.Drawing.Point(12, 168);
			this.chkPotableWater.Name = "chkPotableWater";
			this.chkPotableWater.QValue = null;
			this.chkPotableWater.Size = new System.Drawing.Size(40, 18);
			this.chkPotableWater.TabIndex = 12;
			// 
			// txtPotableWaterWt
			// 
			this.txtPotableWaterWt.Caption = "Potable water";
			this.txtPotableWaterWt.Location = new System.Drawing.Point(55, 168);
			this.txtPotableWaterWt.Margin1 = 266;
			this.txtPotableWaterWt.Margin2 = 341;
			this.txtPotableWaterWt.Name = "txtPotableWaterWt";
			this.txtPotableWaterWt.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(QPrecisionType.DecimalPlaces, 1);
			this.txtPotableWaterWt.QValue = null;
			this.txtPotableWaterWt.Size = new System.Drawing.Size(367, 18);
			this.txtPotableWaterWt.TabIndex = 13;
			// 
			// chkInertGas
			// 
			this.chkInertGas.Caption = "";
			this.chkInertGas.Location = new System.Drawing.Point(12, 144);
			this.chkInertGas.Name = "chkInertGas";
			this.chkInertGas.QValue = null;
			this.chkInertGas.Size = new System.Drawing.Size(40, 18);
			this.chkInertGas.TabIndex = 10;
			// 
			// txtInertGasWt
			// 
			this.txtInertGasWt.Caption = "Inert gas";
			this.txtInertGasWt.Location = new System.Drawing.Point(55, 144);
			this.txtInertGasWt.Margin1 = 266;
			this.txtInertGasWt.Margin2 = 341;
			this.txtInertGasWt.Name = "txtInertGasWt";
			this.txtInertGasWt.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(QPrecisionType.DecimalPlaces, 1);
			this.txtInertGasWt.QValue = null;
			this.txtInertGasWt.Size = new System.Drawing.Size(367, 18);
			this.txtInertGasWt.TabIndex = 11;
			// 
			// chkInstrumentAndPlantAir
			// 
			this.chkInstrumentAndPlantAir.Caption = "";
			this.chkInstrumentAndPlantAir.Location = new System.Drawing.Point(12, 120);
			this.chkInstrumentAndPlantAir.Name = "chkInstrumentAndPlantAir";
			this.chkInstrumentAndPlantAir.QValue = null;
			this.chkInstrumentAndPlantAir.Size = new System.Drawing.Size(40, 18);
			this.chkInstrumentAndPlantAir.TabIndex = 8;
			// 
			// txtInstrumentAndPlantAirWt
			// 
			this.txtInstrumentAndPlantAirWt.Caption = "Instrument and plant air";
			this.txtInstrumentAndPlantAirWt.Location = new System.Drawing.Point(55, 120);
			this.txtInstrumentAndPlantAirWt.Margin1 = 266;
			this.txtInstrumentAndPlantAirWt.Margin2 = 341;
			this.txtInstrumentAndPlantAirWt.Name = "txtInstrumentAndPlantAirWt";
			this.txtInstrumentAndPlantAirWt.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(QPrecisionType.DecimalPlaces, 1);
			this.txtInstrumentAndPlantAirWt.QValue = null;
			this.txtInstrumentAndPlantAirWt.Size = new System.Drawing.Size(367, 18);
			this.txtInstrumentAndPlantAirWt.TabIndex = 9;
			// 
			// chkAviationFuel
			// 
			this.chkAviationFuel.Caption = "";
			this.chkAviationFuel.Location = new System.Drawing.Point(12, 96);
			this.chkAviationFuel.Name = "chkAviationFuel";
			this.chkAviationFuel.QValue = null;
			this.chkAviationFuel.Size = new System.Drawing.Size(40, 18);
			this.chkAviationFuel.TabIndex = 6;
			// 
			// txtAviationFuelWt
			// 
			this.txtAviationFuelWt.Caption = "Aviation fuel";
			this.txtAviationFuelWt.Location = new System.Drawing.Point(55, 96);
			this.txtAviationFuelWt.Margin1 = 266;
			this.txtAviationFuelWt.Margin2 = 341;
			this.txtAviationFuelWt.Name = "txtAviationFuelWt";
			this.txtAviationFuelWt.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(QPrecisionType.DecimalPlaces, 1);
			this.txtAviationFuelWt.QValue = null;
			this.txtAviationFuelWt.Size = new System.Drawing.Size(367, 18);
			this.txtAviationFuelWt.TabIndex = 7;
			// 
			// chkDieselStorage
			// 
			this.chkDieselStorage.Caption = "";
			this.chkDieselStorage.Location = new System.Drawing.Point(12, 72);
			this.chkDieselStorage.Name = "chkDieselStorage";
			this.chkDieselStorage.QValue = null;
			this.chkDieselStorage.Size = new System.Drawing.Size(40, 18);
			this.chkDieselStorage.TabIndex = 4;
			// 
			// txtDieselStorageWt
			// 
			this.txtDieselStorageWt.Caption = "Diesel storage";
			this.txtDieselStorageWt.Location = new System.Drawing.Point(55, 72);
			this.txtDieselStorageWt.Margin1 = 266;
			this.txtDieselStorageWt.Margin2 = 341;
			this.txtDieselStorageWt.Name = "txtDieselStorageWt";
			this.txtDieselStorageWt.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(QPrecisionType.DecimalPlaces, 1);
			this.txtDieselStorageWt.QValue = null;
			this.txtDieselStorageWt.Size = new System.Drawing.Size(367, 18);
			this.txtDieselStorageWt.TabIndex = 5;
			// 
			// chkOpenDrains
			// 
			this.chkOpenDrains.Caption = "";
			this.chkOpenDrains.Location = new System.Drawing.Point(12, 48);
			this.chkOpenDrains.Name = "chkOpenDrains";
			this.chkOpenDrains.QValue = null;
			this.chkOpenDrains.Size = new System.Drawing.Size(40, 18);
			this.chkOpenDrains.TabIndex = 2;
			// 
			// txtOpenDrainsWT
			// 
			this.txtOpenDrainsWT.Caption = "Open drains";
			this.txtOpenDrainsWT.Location = new System.Drawing.Point(55, 48);
			this.txtOpenDrainsWT.Margin1 = 266;
			this.txtOpenDrainsWT.Margin2 = 341;
			this.txtOpenDrainsWT.Name = "txtOpenDrainsWT";
			this.txtOpenDrainsWT.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(QPrecisionType.DecimalPlaces, 1);
			this.txtOpenDrainsWT.QValue = null;
			this.txtOpenDrainsWT.Size = new System.Drawing.Size(367, 18);
			this.txtOpenDrainsWT.TabIndex = 3;
			// 
			// chkClosedDrains
			// 
			this.chkClosedDrains.Caption = "";
			this.chkClosedDrains.Location = new System.Drawing.Point(12, 24);
			this.chkClosedDrains.Name = "chkClosedDrains";
			this.chkClosedDrains.QValue = null;
			this.chkClosedDrains.Size = new System.Drawing.Size(40, 18);
			this.chkClosedDrains.TabIndex = 0;
			// 
			// txtClosedDrainsWt
			// 
			this.txtClosedDrainsWt.Caption = "Closed drains";
			this.txtClosedDrainsWt.Location = new System.Drawing.Point(55, 24);
			this.txtClosedDrainsWt.Margin1 = 266;
			this.txtClosedDrainsWt.Margin2 = 341;
			this.txtClosedDrainsWt.Name = "txtClosedDrainsWt";
			this.txtClosedDrainsWt.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(QPrecisionType.DecimalPlaces, 1);
			this.txtClosedDrainsWt.QValue = null;
			this.txtClosedDrainsWt.Size = new System.Drawing.Size(367, 18);
			this.txtClosedDrainsWt.TabIndex = 1;
			// 
			// grpAncillaries
			// 
			this.grpAncillaries.Controls.Add(this.chkFastRescueCraft);
			this.grpAncillaries.Controls.Add(this.txtFastRescueCraftWt);
			this.grpAncillaries.Controls.Add(this.chkMechanicalHandling);
			this.grpAncillaries.Controls.Add(this.txtMechanicalHandlingWt);
			this.grpAncillaries.Controls.Add(this.chkHVAC);
			this.grpAncillaries.Controls.Add(this.txtHVACWT);
			this.grpAncillaries.Controls.Add(this.chkLifeboats);
			this.grpAncillaries.Controls.Add(this.txtLifeboatsWt);
			this.grpAncillaries.Location = new System.Drawing.Point(8, 503);
			this.grpAncillaries.Name = "grpAncillaries";
			this.grpAncillaries.Size = new System.Drawing.Size(434, 124);
			this.grpAncillaries.TabIndex = 2;
			this.grpAncillaries.TabStop = false;
			this.grpAncillaries.Text = "Ancillaries";
			// 
			// chkMechanicalHandling
			// 
			this.chkMechanicalHandling.Caption = "";
			this.chkMechanicalHandling.Location = new System.Drawing.Point(12, 24);
			this.chkMechanicalHandling.Name = "chkMechanicalHandling";
			this.chkMechanicalHandling.QValue = null;
			this.chkMechanicalHandling.Size = new System.Drawing.Size(40, 18);
			this.chkMechanicalHandling.TabIndex = 0;
			// 
			// txtMechanicalHandlingWt
			// 
			this.txtMechanicalHandlingWt.Caption = "Mechanical handling";
			this.txtMechanicalHandlingWt.Location = new System.Drawing.Point(55, 24);
			this.txtMechanicalHandlingWt.Margin1 = 266;
			this.txtMechanicalHandlingWt.Margin2 = 341;
			this.txtMechanicalHandlingWt.Name = "txtMechanicalHandlingWt";
			this.txtMechanicalHandlingWt.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(QPrecisionType.DecimalPlaces, 1);
			this.txtMechanicalHandlingWt.QValue = null;
			this.txtMechanicalHandlingWt.Size = new System.Drawing.Size(367, 18);
			this.txtMechanicalHandlingWt.TabIndex = 1;
			// 
			// chkHVAC
			// 
			this.chkHVAC.Caption = "";
			this.chkHVAC.Location = new System.Drawing.Point(12, 48);
			this.chkHVAC.Name = "chkHVAC";
			this.chkHVAC.QValue = null;
			this.chkHVAC.Size = new System.Drawing.Size(40, 18);
			this.chkHVAC.TabIndex = 2;
			// 
			// txtHVACWT
			// 
			this.txtHVACWT.Caption = "HVAC";
			this.txtHVACWT.Location = new System.Drawing.Point(55, 48);
			this.txtHVACWT.Margin1 = 266;
			this.txtHVACWT.Margin2 = 341;
			this.txtHVACWT.Name = "txtHVACWT";
			this.txtHVACWT.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(QPrecisionType.DecimalPlaces, 1);
			this.txtHVACWT.QValue = null;
			this.txtHVACWT.Size = new System.Drawing.Size(367, 18);
			this.txtHVACWT.TabIndex = 3;
			// 
			// chkLifeboats
			// 
			this.chkLifeboats.Caption = "";
			this.chkLifeboats.Location = new System.Drawing.Point(12, 72);
			this.chkLifeboats.Name = "chkLifeboats";
			this.chkLifeboats.QValue = null;
			this.chkLifeboats.Size = new System.Drawing.Size(40, 18);
			this.chkLifeboats.TabIndex = 4;
			// 
			// txtLifeboatsWt
			// 
			this.txtLifeboatsWt.Caption = "Lifeboats";
			this.txtLifeboatsWt.Location = new System.Drawing.Point(55, 72);
			this.txtLifeboatsWt.Margin1 = 266;
			this.txtLifeboatsWt.Margin2 = 341;
			this.txtLifeboatsWt.Name = "txtLifeboatsWt";
			this.txtLifeboatsWt.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(QPrecisionType.DecimalPlaces, 1);
			this.txtLifeboatsWt.QValue = null;
			this.txtLifeboatsWt.Size = new System.Drawing.Size(367, 18);
			this.txtLifeboatsWt.TabIndex = 5;
			// 
			// grpDesignCapacities
			// 
			this.grpDesignCapacities.Controls.Add(this.subcmdChemInjAndStorage);
			this.grpDesignCapacities.Controls.Add(this.lblWeights);
			this.grpDesignCapacities.Controls.Add(this.lblDesignCapacities);
			this.grpDesignCapacities.Controls.Add(this.chkChemInjAndStorage);
			this.grpDesignCapacities.Controls.Add(this.txtChemInjAndStorageWt);
			this.grpDesignCapacities.Controls.Add(this.chkFuelGas);
			this.grpDesignCapacities.Controls.Add(this.txtFuelGasWT);
			this.grpDesignCapacities.Controls.Add(this.chkSeawaterLift);
			this.grpDesignCapacities.Controls.Add(this.txtSeawaterLiftWt);
			this.grpDesignCapacities.Controls.Add(this.chkFlareAndVent);
			this.grpDesignCapacities.Controls.Add(this.txtFlareAndVentWt);
			this.grpDesignCapacities.Controls.Add(this.chkCoolingMedium);
			this.grpDesignCapacities.Controls.Add(this.txtCoolingMediumWT);
			this.grpDesignCapacities.Controls.Add(this.chkHeatingMedium);
			this.grpDesignCapacities.Controls.Add(this.txtHeatingMediumWT);
			this.grpDesignCapacities.Controls.Add(this.chkProducedWater);
			this.grpDesignCapacities.Controls.Add(this.txtProducedWaterWt);
			this.grpDesignCapacities.Controls.Add(this.txtSeawaterLift);
			this.grpDesignCapacities.Controls.Add(this.txtFlareVent);
			this.grpDesignCapacities.Controls.Add(this.txtCoolingMedium);
			this.grpDesignCapacities.Controls.Add(this.txtHeatingMedium);
			this.grpDesignCapacities.Controls.Add(this.txtProducedWater);
			this.grpDesignCapacities.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpDesignCapacities.Location = new System.Drawing.Point(8, 3);
			this.grpDesignCapacities.Name = "grpDesignCapacities";
			this.grpDesignCapacities.Size = new System.Drawing.Size(434, 226);
			this.grpDesignCapacities.TabIndex = 0;
			this.grpDesignCapacities.TabStop = false;
			this.grpDesignCapacities.Text = "Process support utilities";
			// 
			// subcmdChemInjAndStorage
			// 
			this.subcmdChemInjAndStorage.Caption = "Chemical injection and storage";
			this.subcmdChemInjAndStorage.Location = new System.Drawing.Point(55, 198);
			this.subcmdChemInjAndStorage.Margin = new System.Windows.Forms.Padding(10, 4, 3, 3);
			this.subcmdChemInjAndStorage.Name = "subcmdChemInjAndStorage";
			this.subcmdChemInjAndStorage.Size = new System.Drawing.Size(202, 20);
			this.subcmdChemInjAndStorage.TabIndex = 21;
			this.subcmdChemInjAndStorage.Click += new System.EventHandler(this.subcmdChemicalInjection_Click);
			// 
			// lblWeights
			// 
			this.lblWeights.Location = new System.Drawing.Point(326, 33);
			this.lblWeights.Name = "lblWeights";
			this.lblWeights.Size = new System.Drawing.Size(71, 18);
			this.lblWeights.TabIndex = 1;
			this.lblWeights.Text = "Weight";
			this.lblWeights.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblDesignCapacities
			// 
			this.lblDesignCapacities.Location = new System.Drawing.Point(159, 16);
			this.lblDesignCapacities.Name = "lblDesignCapacities";
			this.lblDesignCapacities.Size = new System.Drawing.Size(76, 35);
			this.lblDesignCapacities.TabIndex = 0;
			this.lblDesignCapacities.Text = "Design capacity/duty";
			this.lblDesignCapacities.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// chkChemInjAndStorage
			// 
			this.chkChemInjAndStorage.Caption = "";
			this.chkChemInjAndStorage.Location = new System.Drawing.Point(12, 198);
			this.chkChemInjAndStorage.Name = "chkChemInjAndStorage";
			this.chkChemInjAndStorage.QValue = null;
			this.chkChemInjAndStorage.Size = new System.Drawing.Size(40, 18);
			this.chkChemInjAndStorage.TabIndex = 20;
			this.chkChemInjAndStorage.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.chkChemInjAndStorage_ValueChanged);
			// 
			// txtChemInjAndStorageWt
			// 
			this.txtChemInjAndStorageWt.Caption = "";
			this.txtChemInjAndStorageWt.Location = new System.Drawing.Point(55, 198);
			this.txtChemInjAndStorageWt.Margin1 = 266;
			this.txtChemInjAndStorageWt.Margin2 = 341;
			this.txtChemInjAndStorageWt.Name = "txtChemInjAndStorageWt";
			this.txtChemInjAndStorageWt.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(QPrecisionType.DecimalPlaces, 1);
			this.txtChemInjAndStorageWt.QValue = null;
			this.txtChemInjAndStorageWt.Size = new System.Drawing.Size(367, 18);
			this.txtChemInjAndStorageWt.TabIndex = 20;
			// 
			// chkFuelGas
			// 
			this.chkFuelGas.Caption = "";
			this.chkFuelGas.Location = new System.Drawing.Point(12, 174);
			this.chkFuelGas.Name = "chkFuelGas";
			this.chkFuelGas.QValue = null;
			this.chkFuelGas.Size = new System.Drawing.Size(40, 18);
			this.chkFuelGas.TabIndex = 17;
			// 
			// txtFuelGasWT
			// 
			this.txtFuelGasWT.Caption = "Fuel gas";
			this.txtFuelGasWT.Location = new System.Drawing.Point(55, 174);
			this.txtFuelGasWT.Margin1 = 266;
			this.txtFuelGasWT.Margin2 = 341;
			this.txtFuelGasWT.Name = "txtFuelGasWT";
			this.txtFuelGasWT.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(QPrecisionType.DecimalPlaces, 1);
			this.txtFuelGasWT.QValue = null;
			this.txtFuelGasWT.Size = new System.Drawing.Size(367, 18);
			this.txtFuelGasWT.TabIndex = 19;
			// 
			// chkSeawaterLift
			// 
			this.chkSeawaterLift.Caption = "";
			this.chkSeawaterLift.Location = new System.Drawing.Point(12, 150);
			this.chkSeawaterLift.Name = "chkSeawaterLift";
			this.chkSeawaterLift.QValue = null;
			this.chkSeawaterLift.Size = new System.Drawing.Size(40, 18);
			this.chkSeawaterLift.TabIndex = 14;
			// 
			// txtSeawaterLiftWt
			// 
			this.txtSeawaterLiftWt.Caption = "";
			this.txtSeawaterLiftWt.Location = new System.Drawing.Point(308, 150);
			this.txtSeawaterLiftWt.Margin1 = 12;
			this.txtSeawaterLiftWt.Margin2 = 87;
			this.txtSeawaterLiftWt.Name = "txtSeawaterLiftWt";
			this.txtSeawaterLiftWt.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(QPrecisionType.DecimalPlaces, 1);
			this.txtSeawaterLiftWt.QValue = null;
			this.txtSeawaterLiftWt.Size = new System.Drawing.Size(114, 18);
			this.txtSeawaterLiftWt.TabIndex = 16;
			// 
			// chkFlareAndVent
			// 
			this.chkFlareAndVent.Caption = "";
			this.chkFlareAndVent.Location = new System.Drawing.Point(12, 126);
			this.chkFlareAndVent.Name = "chkFlareAndVent";
			this.chkFlareAndVent.QValue = null;
			this.chkFlareAndVent.Size = new System.Drawing.Size(40, 18);
			this.chkFlareAndVent.TabIndex = 11;
			// 
			// txtFlareAndVentWt
			// 
			this.txtFlareAndVentWt.Caption = "";
			this.txtFlareAndVentWt.Location = new System.Drawing.Point(308, 126);
			this.txtFlareAndVentWt.Margin1 = 12;
			this.txtFlareAndVentWt.Margin2 = 87;
			this.txtFlareAndVentWt.Name = "txtFlareAndVentWt";
			this.txtFlareAndVentWt.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(QPrecisionType.DecimalPlaces, 1);
			this.txtFlareAndVentWt.QValue = null;
			this.txtFlareAndVentWt.Size = new System.Drawing.Size(114, 18);
			this.txtFlareAndVentWt.TabIndex = 13;
			// 
			// chkCoolingMedium
			// 
			this.chkCoolingMedium.Caption = "";
			this.chkCoolingMedium.Location = new System.Drawing.Point(12, 102);
			this.chkCoolingMedium.Name = "chkCoolingMedium";
			this.chkCoolingMedium.QValue = null;
			this.chkCoolingMedium.Size = new System.Drawing.Size(40, 18);
			this.chkCoolingMedium.TabIndex = 8;
			// 
			// txtCoolingMediumWT
			// 
			this.txtCoolingMediumWT.Caption = "";
			this.txtCoolingMediumWT.Location = new System.Drawing.Point(308, 102);
			this.txtCoolingMediumWT.Margin1 = 12;
			this.txtCoolingMediumWT.Margin2 = 87;
			this.txtCoolingMediumWT.Name = "txtCoolingMediumWT";
			this.txtCoolingMediumWT.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(QPrecisionType.DecimalPlaces, 1);
			this.txtCoolingMediumWT.QValue = null;
			this.txtCoolingMediumWT.Size = new System.Drawing.Size(114, 18);
			this.txtCoolingMediumWT.TabIndex = 10;
			// 
			// chkHeatingMedium
			// 
			this.chkHeatingMedium.Caption = "";
			this.chkHeatingMedium.Location = new System.Drawing.Point(12, 78);
			this.chkHeatingMedium.Name = "chkHeatingMedium";
			this.chkHeatingMedium.QValue = null;
			this.chkHeatingMedium.Size = new System.Drawing.Size(40, 18);
			this.chkHeatingMedium.TabIndex = 5;
			// 
			// txtHeatingMediumWT
			// 
			this.txtHeatingMediumWT.Caption = "";
			this.txtHeatingMediumWT.Location = new System.Drawing.Point(308, 78);
			this.txtHeatingMediumWT.Margin1 = 12;
			this.txtHeatingMediumWT.Margin2 = 87;
			this.txtHeatingMediumWT.Name = "txtHeatingMediumWT";
			this.txtHeatingMediumWT.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(QPrecisionType.DecimalPlaces, 1);
			this.txtHeatingMediumWT.QValue = null;
			this.txtHeatingMediumWT.Size = new System.Drawing.Size(114, 18);
			this.txtHeatingMediumWT.TabIndex = 7;
			// 
			// chkProducedWater
			// 
			this.chkProducedWater.Caption = "";
			this.chkProducedWater.Location = new System.Drawing.Point(12, 54);
			this.chkProducedWater.Name = "chkProducedWater";
			this.chkProducedWater.QValue = null;
			this.chkProducedWater.Size = new System.Drawing.Size(40, 18);
			this.chkProducedWater.TabIndex = 2;
			// 
			// txtProducedWaterWt
			// 
			this.txtProducedWaterWt.Caption = "";
			this.txtProducedWaterWt.Location = new System.Drawing.Point(308, 54);
			this.txtProducedWaterWt.Margin1 = 12;
			this.txtProducedWaterWt.Margin2 = 87;
			this.txtProducedWaterWt.Name = "txtProducedWaterWt";
			this.txtProducedWaterWt.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(QPrecisionType.DecimalPlaces, 1);
			this.txtProducedWaterWt.QValue = null;
			this.txtProducedWaterWt.Size = new System.Drawing.Size(114, 18);
			this.txtProducedWaterWt.TabIndex = 4;
			// 
			// txtSeawaterLift
			// 
			this.txtSeawaterLift.Caption = "Seawater lift";
			this.txtSeawaterLift.Location = new System.Drawing.Point(55, 150);
			this.txtSeawaterLift.Margin1 = 100;
			this.txtSeawaterLift.Margin2 = 180;
			this.txtSeawaterLift.Name = "txtSeawaterLift";
			this.txtSeawaterLift.QValue = null;
			this.txtSeawaterLift.Size = new System.Drawing.Size(247, 18);
			this.txtSeawaterLift.TabIndex = 15;
			// 
			// txtFlareVent
			// 
			this.txtFlareVent.Caption = "Flare and vent";
			this.txtFlareVent.Location = new System.Drawing.Point(55, 126);
			this.txtFlareVent.Margin1 = 100;
			this.txtFlareVent.Margin2 = 180;
			this.txtFlareVent.Name = "txtFlareVent";
			this.txtFlareVent.QValue = null;
			this.txtFlareVent.Size = new System.Drawing.Size(247, 18);
			this.txtFlareVent.TabIndex = 12;
			// 
			// txtCoolingMedium
			// 
			this.txtCoolingMedium.Caption = "Cooling medium";
			this.txtCoolingMedium.Location = new System.Drawing.Point(55, 102);
			this.txtCoolingMedium.Margin1 = 100;
			this.txtCoolingMedium.Margin2 = 180;
			this.txtCoolingMedium.Name = "txtCoolingMedium";
			this.txtCoolingMedium.QValue = null;
			this.txtCoolingMedium.Size = new System.Drawing.Size(247, 18);
			this.txtCoolingMedium.TabIndex = 9;
			// 
			// txtHeatingMedium
			// 
			this.txtHeatingMedium.Caption = "Heating medium";
			this.txtHeatingMedium.Location = new System.Drawing.Point(55, 78);
			this.txtHeatingMedium.Margin1 = 100;
			this.txtHeatingMedium.Margin2 = 180;
			this.txtHeatingMedium.Name = "txtHeatingMedium";
			this.txtHeatingMedium.QValue = null;
			this.txtHeatingMedium.Size = new System.Drawing.Size(247, 18);
			this.txtHeatingMedium.TabIndex = 6;
			// 
			// txtProducedWater
			// 
			this.txtProducedWater.Caption = "Produced water";
			this.txtProducedWater.Location = new System.Drawing.Point(55, 54);
			this.txtProducedWater.Margin1 = 100;
			this.txtProducedWater.Margin2 = 180;
			this.txtProducedWater.Name = "txtProducedWater";
			this.txtProducedWater.QValue = null;
			this.txtProducedWater.Size = new System.Drawing.Size(247, 18);
			this.txtProducedWater.TabIndex = 3;
			// 
			// txtFastRescueCraftWt
			// 
			this.txtFastRescueCraftWt.Caption = "Fast rescue craft";
			this.txtFastRescueCraftWt.Location = new System.Drawing.Point(55, 96);
			this.txtFastRescueCraftWt.Margin1 = 266;
			this.txtFastRescueCraftWt.Margin2 = 341;
			this.txtFastRescueCraftWt.Name = "txtFastRescueCraftWt";
			this.txtFastRescueCraftWt.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(QPrecisionType.DecimalPlaces, 1);
			this.txtFastRescueCraftWt.Size = new System.Drawing.Size(367, 18);
			this.txtFastRescueCraftWt.TabIndex = 7;
			// 
			// chkFastRescueCraft
			// 
			this.chkFastRescueCraft.Caption = "";
			this.chkFastRescueCraft.Location = new System.Drawing.Point(12, 96);
			this.chkFastRescueCraft.Name = "chkFastRescueCraft";
			this.chkFastRescueCraft.Size = new System.Drawing.Size(40, 18);
			this.chkFastRescueCraft.TabIndex = 6;
			// 
			// frmTopsideUtilities
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(449, 664);
			this.Name = "frmTopsideUtilities";
			this.Text = "Process utilities";
			this.qvalcntMain.ResumeLayout(false);
			this.pnlButtons.ResumeLayout(false);
			this.grpUtilities.ResumeLayout(false);
			this.grpAncillaries.ResumeLayout(false);
			this.grpDesignCapacities.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Binds each control to the component property of the same system. Property keys are
		/// looked up by string, so a key that does not match a property name is not caught at
		/// compile time.
		/// </summary>
		private void SetupControls()
		{
			// All bindings below read from this one collection. The order of the assignments does
			// not affect layout, since positions come from the designer.
			QProperties properties = _Utilities.Properties;

			// Design capacity fields; only the process support systems below have one, shown
			// beside their weight.
			txtProducedWater.QValue = properties["ProducedWater"];
			txtHeatingMedium.QValue = properties["HeatingMedium"];
			txtCoolingMedium.QValue = properties["CoolingMedium"];
			txtFlareVent.QValue = properties["FlareAndVent"];
			txtSeawaterLift.QValue = properties["SeawaterLift"];
			chkFlareAndVent.QValue = properties["FlareAndVentUsed"];
			txtFlareAndVentWt.QValue = properties["FlareAndVentWeight"];
			chkSeawaterLift.QValue = properties["SeawaterLiftUsed"];
			txtSeawaterLiftWt.QValue = properties["SeawaterLiftWeight"];
			chkProducedWater.QValue = properties["ProducedWaterUsed"];
			txtProducedWaterWt.QValue = properties["ProducedWaterWeight"];
			chkCoolingMedium.QValue = properties["CoolingMediumUsed"];
			txtCoolingMediumWT.QValue = properties["CoolingMediumWeight"];
			chkHeatingMedium.QValue = properties["HeatingMediumUsed"];
			txtHeatingMediumWT.QValue = properties["HeatingMediumWeight"];
			chkFuelGas.QValue = properties["FuelGasUsed"];
			txtFuelGasWT.QValue = properties["FuelGasWeight"];

			// Ancillaries group.
			chkLifeboats.QValue = properties["LifeBoatsUsed"];
			// The keys spell LifeBoats with a capital B, unlike the control names. A key must
			// match the component's property name, not the control's name.
			txtLifeboatsWt.QValue = properties["LifeBoatsWeight"];
			chkFastRescueCraft.QValue = properties["FastRescueCraftUsed"];
			txtFastRescueCraftWt.QValue = properties["FastRescueCraftWeight"];
			chkHVAC.QValue = properties["HVACUsed"];
			txtHVACWT.QValue = properties["HVACWeight"];
			chkMechanicalHandling.QValue = properties["MechanicalHandlingUsed"];
			txtMechanicalHandlingWt.QValue = properties["MechanicalHandlingWeight"];

			// General utilities, plus chemical injection and fuel gas, which sit in the process
			// support group but carry only a weight.
			chkFireFighting.QValue = properties["FirefightingUsed"];
			// The key uses Firefighting with a lower-case f, while the controls use FireFighting.
			txtFireFightingWT.QValue = properties["FirefightingWeight"];
			chkDieselStorage.QValue = properties["DieselStorageUsed"];
			txtDieselStorageWt.QValue = properties["DieselStorageWeight"];
			chkAviationFuel.QValue = properties["AviationFuelUsed"];
			txtAviationFuelWt.QValue = properties["AviationFuelWeight"];
			// This is the only checkbox whose ValueChanged handler the designer wires, so it alone
			// drives RefreshEnabling after binding.
			chkChemInjAndStorage.QValue = properties["ChemInjAndStorageUsed"];
			txtChemInjAndStorageWt.QValue = properties["ChemInjAndStorageWeight"];
			chkInstrumentAndPlantAir.QValue = properties["InstrumentAndPlantAirUsed"];
			txtInstrumentAndPlantAirWt.QValue = properties["InstrumentAndPlantAirWeight"];
			chkInertGas.QValue = properties["InertGasUsed"];
			txtInertGasWt.QValue = properties["InertGasWeight"];
			chkPotableWater.QValue = properties["PotableWaterUsed"];
			txtPotableWaterWt.QValue = properties["PotableWaterWeight"];
			chkSewageTreatment.QValue = properties["SewageTreatmentUsed"];
			txtSewageTreatmentWt.QValue = properties["SewageTreatmentWeight"];
			chkOther.QValue = properties["OtherUsed"];
			txtOtherWt.QValue = properties["OtherWeight"];
			chkClosedDrains.QValue = properties["ClosedDrainsUsed"];
			txtClosedDrainsWt.QValue = properties["ClosedDrainsWeight"];
			chkOpenDrains.QValue = properties["OpenDrainsUsed"];
			txtOpenDrainsWT.QValue = properties["OpenDrainsWeight"];

			// Sets the initial button state once all values are bound; before this the button
			// keeps its designer default.
			RefreshEnabling();
		}

		/// <summary>
		/// Only the chemical injection button depends on a checkbox; the other weight and capacity
		/// fields stay enabled whatever their checkbox holds.
		/// </summary>
		private void RefreshEnabling()
		{
			// The button state is read from the component's property rather than the checkbox, so
			// it follows whatever value the bound checkbox has already written back.
			subcmdChemInjAndStorage.Enabled = _Utilities.Properties["ChemInjAndStorageUsed"].ToBoolean();
		}

		/// <summary>
		/// In WinForms a disabled button raises no Click, so this handler runs only while
		/// ChemInjAndStorageUsed is true.
		/// </summary>
		private void subcmdChemicalInjection_Click(object sender, EventArgs e) {
			// When the component has no chemical injection object the click does nothing and no
			// dialog opens.
			var chemicalInjectionAndStorage = _Utilities.ChemicalInjectionAndStorage;
			if (chemicalInjectionAndStorage != null) {
				// The using block disposes the sub-dialog after ShowDialog returns, because a
				// modal form closed by the user is hidden, not disposed. The sub-dialog receives
				// both the chemical injection object and its owning utilities component.
				using (var chemicalInjectionUI = new frmChemicalInjection(chemicalInjectionAndStorage, _Utilities)) {
					if (chemicalInjectionUI.ShowDialog() == DialogResult.OK) {
						// The weight is recalculated only when the sub-dialog returns OK; on
						// Cancel the stored weight and the displayed value are left as they were.
						_Utilities.Recalculate(txtChemInjAndStorageWt.QValue);
						// The text box is refreshed by hand because Recalculate changes the value
						// behind it without the control showing the change.
						txtChemInjAndStorageWt.RefreshValue();
					}
				}
			}
		}

		/// <summary>
		/// Toggling the chemical injection checkbox re-evaluates whether the sub-dialog button is
		/// enabled.
		/// </summary>
		private void chkChemInjAndStorage_ValueChanged(object sender, EventArgs e)
		{
			// The sender and arguments are ignored. Each call recomputes the button state from the
			// property, so repeated calls only set Enabled again.
			RefreshEnabling();
		}
	}
}
