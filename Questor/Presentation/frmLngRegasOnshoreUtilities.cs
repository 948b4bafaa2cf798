/*
 * Edits the utilities sub-component of an onshore LNG regas component on a form whose Q-value
 * controls are each bound to a named entry in the sub-component's Properties. The public
 * constructor stores the sub-component as the technical engine and takes the Utilities object from
 * the parent component as the synchronisation target. It then binds the controls and decides which
 * fuel gas field is editable. A two-option radio group for the fuel gas definition type makes
 * either the rate box or the percent box ReadOnly. That split is reapplied when the choice
 * changes, when its lock changes and after the base form unlocks all controls.
 */
using System;
using System.Drawing;
using System.Collections.Specialized;
using System.Windows.Forms;

using RalnoTo.Questor.CoreUI; 
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// frmLngRegasOnshoreUtilities.
	/// </summary>
	public class frmLngRegasOnshoreUtilities : frmQValueSubComponentBase
	{
		/// <summary>
		/// Utilities are shown as pairs of a Weight text box and a Present check box.
		/// InitializeComponent places each check box at x 427, on the same row as its text box.
		/// </summary>
		private QValueControls.QValueTextBox qvaltxtFuelGasWeight;
		private QValueControls.QValueTextBox qvaltxtReliefFlareWeight;
		private QValueControls.QValueTextBox qvaltxtHeatingMediumWeight;
		private QValueControls.QValueTextBox qvaltxtCoolingMediumWeight;
		private QValueControls.QValueCheckBox qvalchkHeatingMediumPresent;
		private QValueControls.QValueCheckBox qvalchkCoolingMediumPresent;
		private QValueControls.QValueCheckBox qvalchkReliefFlarePresent;
		private QValueControls.QValueCheckBox qvalchkFuelGasPresent;
		private QValueControls.QValueCheckBox qvalchkChemInjStoragePresent;
		private QValueControls.QValueTextBox qvaltxtChemInjStorageWeight;
		private System.Windows.Forms.Label lblDesCap;
		/// <summary>
		/// Bound to "HeatingMedium", a separate value from the HeatingMediumWeight box below it in
		/// the same group.
		/// </summary>
		private QValueControls.QValueTextBox qvaltxtHeatingMedium;
		private System.Windows.Forms.Label lblWeight;
		private System.Windows.Forms.GroupBox gbGeneralUtils;
		private System.Windows.Forms.GroupBox grpFuelGasRequirements;
		/// <summary>
		/// Bound to FuelGasDefType. InitializeComponent wires its ValueChanged and
		/// LockStatusChanged events to handlers that reapply the rate/percent ReadOnly split.
		/// </summary>
		private QValueControls.QValueRadioButton qvalradRatePercent;
		private QValueControls.QValueTextBox qvaltxtFuelGasPercent;
		private QValueControls.QValueTextBox qvaltxtFuelGasRate;
		private QValueControls.QValueCheckBox qvalchkInertGasPresent;
		private QValueControls.QValueTextBox qvaltxtInertGasWeight;
		private QValueControls.QValueCheckBox qvalchkInstrumentPlantAirPresent;
		private QValueControls.QValueTextBox qvaltxtInstrumentPlantAirWeight;
		private QValueControls.QValueCheckBox qvalchkDieselFuelStoragePresent;
		private QValueControls.QValueTextBox qvaltxtDieselFuelStorageWeight;
		private QValueControls.QValueCheckBox qvalchkOpenDrainsPresent;
		private QValueControls.QValueTextBox qvaltxtOpenDrainsWeight;
		private QValueControls.QValueCheckBox qvalchkClosedDrainsPresent;
		private QValueControls.QValueTextBox qvaltxtClosedDrainsWeight;
		private QValueControls.QValueCheckBox qvalchkFirefightingPresent;
		private QValueControls.QValueTextBox qvaltxtFirefightingWeight;
		private QValueControls.QValueCheckBox qvalchkPlantWaterPresent;
		private QValueControls.QValueTextBox qvaltxtPlantWaterWeight;
		private QValueControls.QValueCheckBox qvalchkOtherPresent;
		private QValueControls.QValueTextBox qvaltxtOtherWeight;
		private System.Windows.Forms.GroupBox grpProcSuppUtils;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;       

		/// <summary>
		/// Assigned only by the public constructor. Its Properties supply the values read by
		/// InitializeQValueControls and SetUtilitiesFuelGasSpecificationType.
		/// </summary>
		private IQTechnicalEngine _LngRegasOnshoreUtilitiesTE;
		/// <summary>
		/// The parent component's Utilities object. It is the synchronisation target, and
		/// CalculateMeOnly is called on it when the radio group's lock status changes.
		/// </summary>
		private LngRegasOnshoreUtilities _Utilities;

		#region Constructors & Dispose

		//Default constructor
		private frmLngRegasOnshoreUtilities() : base()
		{
			// Unlike the public constructor, this path binds no Q-value controls and assigns
			// neither field.
			InitializeComponent();
			PositionCommandButtons();
			SetUtilitiesFuelGasSpecificationType();
		}
		
		public frmLngRegasOnshoreUtilities(LngRegasOnshoreUtilities SubComponent, LngRegasOnshore Component):base(SubComponent, Component)
		{
			InitializeComponent();
		
			// These must be assigned before InitializeQValueControls and
			// SetUtilitiesFuelGasSpecificationType, because both read
			// _LngRegasOnshoreUtilitiesTE.Properties.
			_LngRegasOnshoreUtilitiesTE = SubComponent;
			// The utilities object is taken from the parent component, not from the sub-component
			// argument. It is the object recalculated when the rate/percent lock changes.
			_Utilities = Component.Utilities;
			
			InitializeQValueControls();
			// PositionCommandButtons reads this.Width, so it runs after InitializeComponent has
			// set the client size.
			PositionCommandButtons();
			// This runs after the controls are bound so the ReadOnly state reflects the loaded
			// FuelGasDefType rather than the designer defaults.
			SetUtilitiesFuelGasSpecificationType();
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released on an explicit dispose. The base class is
			// always called.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		
		
		/// <summary>
		/// The synchronisation target is set before any QValue is assigned. The method then binds
		/// the radio group, the fuel gas rate and percent, the heating medium value and thirteen
		/// Present/Weight pairs.
		/// </summary>
		void InitializeQValueControls()
		{		
			//QProperties objects
			QProperties props = _LngRegasOnshoreUtilitiesTE.Properties;
			
			// Tell QValueControl mediator to recalculate the LngRegasOnshore 
			// object when a value changes
			this.ComponentForSynchronisation = _Utilities;

			// Fuel gas specification type
			ListDictionary itemListFuelGasDefType = LngRegasOnshoreUtilities.UIFuelGasDefinitionTypeEN();
			// The list from UIFuelGasDefinitionTypeEN is laid out as one column of two options, and
			// the choice is bound to FuelGasDefType.
			qvalradRatePercent.DimensionQRadioButton(itemListFuelGasDefType,1,//Number of columns
				2,//Number of rows in each column
				100,24,//Column/row spacing
				200,24,//Button width/height
				props["FuelGasDefType"]);

			// Fuel gas rate
			qvaltxtFuelGasRate.QValue = props["FuelGasRate"];

			// Percent of feed for fuel gas
			qvaltxtFuelGasPercent.QValue = props["FuelGasPercent"];

			//heating medium
			qvaltxtHeatingMedium.QValue = props["HeatingMedium"];

			// fuel gas
			qvalchkFuelGasPresent.QValue = props["FuelGasPresent"];
			// Each utility binds a Present check box and a Weight text box to properties sharing
			// the same prefix. A new utility needs both keys.
			qvaltxtFuelGasWeight.QValue = props["FuelGasWeight"];

			// ReliefFlare
			qvalchkReliefFlarePresent.QValue = props["ReliefFlarePresent"];
			qvaltxtReliefFlareWeight.QValue = props["ReliefFlareWeight"];
			
			// ClosedDrains
			qvalchkClosedDrainsPresent.QValue = props["ClosedDrainsPresent"];
			// Closed drains, open drains, instrument and plant air, inert gas, plant water, diesel
			// storage, firefighting and other are placed in the General utilities group. Fuel gas,
			// flare and vent, cooling medium, heating medium and chemical injection are in Process
			// support utilities.
			qvaltxtClosedDrainsWeight.QValue = props["ClosedDrainsWeight"];
			
			//OpenDrains
			qvalchkOpenDrainsPresent.QValue = props["OpenDrainsPresent"];
			qvaltxtOpenDrainsWeight.QValue = props["OpenDrainsWeight"];
			
			// InstrumentPlantAir
			qvalchkInstrumentPlantAirPresent.QValue = props["InstrumentPlantAirPresent"];
			qvaltxtInstrumentPlantAirWeight.QValue = props["InstrumentPlantAirWeight"];
			
			// InertGas
			qvalchkInertGasPresent.QValue = props["InertGasPresent"];
			qvaltxtInertGasWeight.QValue = props["InertGasWeight"];
			
			// PlantWater
			qvalchkPlantWaterPresent.QValue = props["PlantWaterPresent"];
			qvaltxtPlantWaterWeight.QValue = props["PlantWaterWeight"];
			
			//CoolingMedium
			qvalchkCoolingMediumPresent.QValue = props["CoolingMediumPresent"];
			qvaltxtCoolingMediumWeight.QValue = props["CoolingMediumWeight"];
			
			//HeatingMedium
			qvalchkHeatingMediumPresent.QValue = props["HeatingMediumPresent"];
			qvaltxtHeatingMediumWeight.QValue = props["HeatingMediumWeight"];
			
			//ChemInjStorage
			qvalchkChemInjStoragePresent.QValue = props["ChemInjStoragePresent"];
			qvaltxtChemInjStorageWeight.QValue = props["ChemInjStorageWeight"];
						
			//DieselFuelStorage
			qvalchkDieselFuelStoragePresent.QValue = props["DieselFuelStoragePresent"];
			qvaltxtDieselFuelStorageWeight.QValue = props["DieselFuelStorageWeight"];
			
			// Firefighting
			qvalchkFirefightingPresent.QValue = props["FirefightingPresent"];
			qvaltxtFirefightingWeight.QValue = props["FirefightingWeight"];
			
			// Other
			qvalchkOtherPresent.QValue = props["OtherPresent"];
			qvaltxtOtherWeight.QValue = props["OtherWeight"];
		}

		/// <summary>
		/// The designer places cmdOK and cmdCancel far to the right, so they are moved to the
		/// form's actual width. Cancel sits 12 px from the right edge and OK 6 px to its left. For
		/// example, with Width 510: Cancel.Left = 510 - 76 - 12 = 422 and OK.Left = 422 - 77 - 6 =
		/// 339.
		/// </summary>
		private void PositionCommandButtons()
		{
			// OK & Cancel buttons
			cmdCancel.Left = this.Width - cmdCancel.Width - 12;
			// OK is placed relative to Cancel's new Left value, so Cancel has to be moved first.
			cmdOK.Left = cmdCancel.Left - cmdOK.Width - 6;
		}

		/// <summary>
		/// Reads the definition type from Properties, not from the radio control's own state.
		/// Repeated calls with the same stored code give the same ReadOnly state, so every caller
		/// can invoke it freely.
		/// </summary>
		void SetUtilitiesFuelGasSpecificationType()
		{
			QProperties theProps = _LngRegasOnshoreUtilitiesTE.Properties;
			// Exactly one of the two fuel gas fields is editable, matching the stored definition
			// type. Any other code falls to the default branch and leaves both ReadOnly flags
			// unchanged.
			switch (theProps["FuelGasDefType"].ToInt())
			{
				// The switch recognises only these two codes. The list returned by
				// UIFuelGasDefinitionTypeEN and bound to FuelGasDefType must use the same codes,
				// or the split will not follow the user's selection.
				case 1001:// Fuel gas rate
					qvaltxtFuelGasRate.ReadOnly=false;
					qvaltxtFuelGasPercent.ReadOnly=true;
					break;
				case 2001:// Percent of throughput
					qvaltxtFuelGasRate.ReadOnly=true;
					qvaltxtFuelGasPercent.ReadOnly=false;
					break;
				// With an unrecognised code, both text boxes keep their current ReadOnly state.
				// Right after construction that is the state left by InitializeComponent, which
				// sets no ReadOnly value.
				default:
					break;
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.grpProcSuppUtils = new System.Windows.Forms.GroupBox();
			this.grpFuelGasRequirements = new System.Windows.Forms.GroupBox();
			this.qvalradRatePercent = new RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton();
			this.qvaltxtFuelGasPercent = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtFuelGasRate = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.lblWeight = new System.Windows.Forms.Label();
			this.lblDesCap = new System.Windows.Forms.Label();
			this.qvaltxtHeatingMedium = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalchkChemInjStoragePresent = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvaltxtChemInjStorageWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalchkHeatingMediumPresent = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvaltxtHeatingMediumWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalchkCoolingMediumPresent = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvaltxtCoolingMediumWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalchkReliefFlarePresent = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvalchkFuelGasPresent = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvaltxtReliefFlareWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtFuelGasWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.gbGeneralUtils = new System.Windows.Forms.GroupBox();
			this.qvalchkOtherPresent = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvaltxtOtherWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalchkFirefightingPresent = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvaltxtFirefightingWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalchkPlantWaterPresent = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvaltxtPlantWaterWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalchkInertGasPresent = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvaltxtInertGasWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalchkInstrumentPlantAirPresent = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvaltxtInstrumentPlantAirWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalchkDieselFuelStoragePresent = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvaltxtDieselFuelStorageWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalchkOpenDrainsPresent = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvaltxtOpenDrainsWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalchkClosedDrainsPresent = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvaltxtClosedDrainsWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalcntMain.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.grpProcSuppUtils.SuspendLayout();
			this.grpFuelGasRequirements.SuspendLayout();
			this.gbGeneralUtils.SuspendLayout();
			this.SuspendLayout();
			// 
			// qvalcntMain
			// 
			this.qvalcntMain.Controls.Add(this.gbGeneralUtils);
			this.qvalcntMain.Controls.Add(this.grpProcSuppUtils);
			this.qvalcntMain.Size = new System.Drawing.Size(502, 499);
			this.qvalcntMain.TabIndex = 1;
			// 
			// pnlButtons
			// 
			this.pnlButtons.Location = new System.Drawing.Point(0, 499);
			this.pnlButtons.Size = new System.Drawing.Size(502, 38);
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(980, 8);
			this.cmdOK.Size = new System.Drawing.Size(77, 23);
			// 
			// cmdCancel
			// 
			this.cmdCancel.Location = new System.Drawing.Point(1060, 8);
			this.cmdCancel.Size = new System.Drawing.Size(76, 23);
			// 
			// grpProcSuppUtils
			// 
			this.grpProcSuppUtils.Controls.Add(this.grpFuelGasRequirements);
			this.grpProcSuppUtils.Controls.Add(this.lblWeight);
			this.grpProcSuppUtils.Controls.Add(this.lblDesCap);
			this.grpProcSuppUtils.Controls.Add(this.qvaltxtHeatingMedium);
			this.grpProcSuppUtils.Controls.Add(this.qvalchkChemInjStoragePresent);
			this.grpProcSuppUtils.Controls.Add(this.qvaltxtChemInjStorageWeight);
			this.grpProcSuppUtils.Controls.Add(this.qvalchkHeatingMediumPresent);
			this.grpProcSuppUtils.Controls.Add(this.qvaltxtHeatingMediumWeight);
			this.grpProcSuppUtils.Controls.Add(this.qvalchkCoolingMediumPresent);
			this.grpProcSuppUtils.Controls.Add(this.qvaltxtCoolingMediumWeight);
			this.grpProcSuppUtils.Controls.Add(this.qvalchkReliefFlarePresent);
			this.grpProcSuppUtils.Controls.Add(this.qvalchkFuelGasPresent);
			this.grpProcSuppUtils.Controls.Add(this.qvaltxtReliefFlareWeight);
			this.grpProcSuppUtils.Controls.Add(this.qvaltxtFuelGasWeight);
			this.grpProcSuppUtils.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpProcSuppUtils.Location = new System.Drawing.Point(8, 3);
			this.grpProcSuppUtils.Name = "grpProcSuppUtils";
			this.grpProcSuppUtils.Size = new System.Drawing.Size(485, 230);
			this.grpProcSuppUtils.TabIndex = 0;
			this.grpProcSuppUtils.TabStop = false;
			this.grpProcSuppUtils.Text = "Process support utilities";
			// 
			// grpFuelGasRequirements
			// 
			this.grpFuelGasRequirements.Controls.Add(this.qvalradRatePercent);
			this.grpFuelGasRequirements.Controls.Add(this.qvaltxtFuelGasPercent);
			this.grpFuelGasRequirements.Controls.Add(this.qvaltxtFuelGasRate);
			this.grpFuelGasRequirements.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpFuelGasRequirements.Location = new System.Drawing.Point(6, 112);
			this.grpFuelGasRequirements.Name = "grpFuelGasRequirements";
			this.grpFuelGasRequirements.Size = new System.Drawing.Size(296, 80);
			this.grpFuelGasRequirements.TabIndex = 9;
			this.grpFuelGasRequirements.TabStop = false;
			this.grpFuelGasRequirements.Text = "Fuel gas requirements";
			// 
			// qvalradRatePercent
			// 
			this.qvalradRatePercent.Location = new System.Drawing.Point(8, 20);
			this.qvalradRatePercent.Name = "qvalradRatePercent";
			this.qvalradRatePercent.QValue = null;
			this.qvalradRatePercent.Size = new System.Drawing.Size(32, 56);
			this.qvalradRatePercent.TabIndex = 0;
			this.qvalradRatePercent.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalradRatePercent_ValueChanged);
			this.qvalradRatePercent.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvalradRatePercent_LockStatusChanged);
			// 
			// qvaltxtFuelGasPercent
			// 
			this.qvaltxtFuelGasPercent.Caption = "As % of throughput";
			this.qvaltxtFuelGasPercent.Location = new System.Drawing.Point(40, 48);
			this.qvaltxtFuelGasPercent.Margin1 = 110;
			this.qvaltxtFuelGasPercent.Margin2 = 185;
			this.qvaltxtFuelGasPercent.Name = "qvaltxtFuelGasPercent";
			this.qvaltxtFuelGasPercent.QValue = null;
			this.qvaltxtFuelGasPercent.Size = new System.Drawing.Size(220, 24);
			this.qvaltxtFuelGasPercent.TabIndex = 2;
			this.qvaltxtFuelGasPercent.TabStop = false;
			// 
			// qvaltxtFuelGasRate
			// 
			this.qvaltxtFuelGasRate.Caption = "Fuel gas rate";
			this.qvaltxtFuelGasRate.Location = new System.Drawing.Point(40, 24);
			this.qvaltxtFuelGasRate.Margin1 = 110;
			this.qvaltxtFuelGasRate.Margin2 = 185;
			this.qvaltxtFuelGasRate.Name = "qvaltxtFuelGasRate";
			this.qvaltxtFuelGasRate.QValue = null;
			this.qvaltxtFuelGasRate.Size = new System.Drawing.Size(250, 24);
			this.qvaltxtFuelGasRate.TabIndex = 1;
			this.qvaltxtFuelGasRate.TabStop = false;
			// 
			// lblWeight
			// 
			this.lblWeight.AutoSize = true;
			this.lblWeight.Location = new System.Drawing.Point(348, 14);
			this.lblWeight.Name = "lblWeight";
			this.lblWeight.Size = new System.Drawing.Size(41, 13);
			this.lblWeight.TabIndex = 1;
			this.lblWeight.Text = "Weight";
			// 
			// lblDesCap
			// 
			this.lblDesCap.AutoSize = true;
			this.lblDesCap.Location = new System.Drawing.Point(139, 14);
			this.lblDesCap.Name = "lblDesCap";
			this.lblDesCap.Size = new System.Drawing.Size(83, 13);
			this.lblDesCap.TabIndex = 0;
			this.lblDesCap.Text = "Design capacity";
			// 
			// qvaltxtHeatingMedium
			// 
			this.qvaltxtHeatingMedium.Caption = "Heating medium";
			this.qvaltxtHeatingMedium.Location = new System.Drawing.Point(6, 32);
			this.qvaltxtHeatingMedium.Margin1 = 134;
			this.qvaltxtHeatingMedium.Margin2 = 209;
			this.qvaltxtHeatingMedium.Name = "qvaltxtHeatingMedium";
			this.qvaltxtHeatingMedium.QValue = null;
			this.qvaltxtHeatingMedium.Size = new System.Drawing.Size(272, 24);
			this.qvaltxtHeatingMedium.TabIndex = 2;
			this.qvaltxtHeatingMedium.TabStop = false;
			// 
			// qvalchkChemInjStoragePresent
			// 
			this.qvalchkChemInjStoragePresent.Caption = "";
			this.qvalchkChemInjStoragePresent.Location = new System.Drawing.Point(427, 198);
			this.qvalchkChemInjStoragePresent.Name = "qvalchkChemInjStoragePresent";
			this.qvalchkChemInjStoragePresent.QValue = null;
			this.qvalchkChemInjStoragePresent.Size = new System.Drawing.Size(48, 20);
			this.qvalchkChemInjStoragePresent.TabIndex = 13;
			// 
			// qvaltxtChemInjStorageWeight
			// 
			this.qvaltxtChemInjStorageWeight.Caption = "Chemical injection and storage";
			this.qvaltxtChemInjStorageWeight.Location = new System.Drawing.Point(6, 198);
			this.qvaltxtChemInjStorageWeight.Margin1 = 317;
			this.qvaltxtChemInjStorageWeight.Margin2 = 392;
			this.qvaltxtChemInjStorageWeight.Name = "qvaltxtChemInjStorageWeight";
			this.qvaltxtChemInjStorageWeight.QValue = null;
			this.qvaltxtChemInjStorageWeight.Size = new System.Drawing.Size(422, 24);
			this.qvaltxtChemInjStorageWeight.TabIndex = 12;
			this.qvaltxtChemInjStorageWeight.TabStop = false;
			// 
			// qvalchkHeatingMediumPresent
			// 
			this.qvalchkHeatingMediumPresent.Caption = "";
			this.qvalchkHeatingMediumPresent.Location = new System.Drawing.Point(427, 32);
			this.qvalchkHeatingMediumPresent.Name = "qvalchkHeatingMediumPresent";
			this.qvalchkHeatingMediumPresent.QValue = null;
			this.qvalchkHeatingMediumPresent.Size = new System.Drawing.Size(48, 20);
			this.qvalchkHeatingMediumPresent.TabIndex = 4;
			// 
			// qvaltxtHeatingMediumWeight
			// 
			this.qvaltxtHeatingMediumWeight.Caption = "";
			this.qvaltxtHeatingMediumWeight.Location = new System.Drawing.Point(303, 32);
			this.qvaltxtHeatingMediumWeight.Margin1 = 20;
			this.qvaltxtHeatingMediumWeight.Margin2 = 95;
			this.qvaltxtHeatingMediumWeight.Name = "qvaltxtHeatingMediumWeight";
			this.qvaltxtHeatingMediumWeight.QValue = null;
			this.qvaltxtHeatingMediumWeight.Size = new System.Drawing.Size(120, 24);
			this.qvaltxtHeatingMediumWeight.TabIndex = 3;
			this.qvaltxtHeatingMediumWeight.TabStop = false;
			// 
			// qvalchkCoolingMediumPresent
			// 
			this.qvalchkCoolingMediumPresent.Caption = "";
			this.qvalchkCoolingMediumPresent.Location = new System.Drawing.Point(427, 62);
			this.qvalchkCoolingMediumPresent.Name = "qvalchkCoolingMediumPresent";
			this.qvalchkCoolingMediumPresent.QValue = null;
			this.qvalchkCoolingMediumPresent.Size = new System.Drawing.Size(48, 20);
			this.qvalchkCoolingMediumPresent.TabIndex = 6;
			// 
			// qvaltxtCoolingMediumWeight
			// 
			this.qvaltxtCoolingMediumWeight.Caption = "Cooling medium";
			this.qvaltxtCoolingMediumWeight.Location = new System.Drawing.Point(6, 62);
			this.qvaltxtCoolingMediumWeight.Margin1 = 317;
			this.qvaltxtCoolingMediumWeight.Margin2 = 392;
			this.qvaltxtCoolingMediumWeight.Name = "qvaltxtCoolingMediumWeight";
			this.qvaltxtCoolingMediumWeight.QValue = null;
			this.qvaltxtCoolingMediumWeight.Size = new System.Drawing.Size(422, 24);
			this.qvaltxtCoolingMediumWeight.TabIndex = 5;
			this.qvaltxtCoolingMediumWeight.TabStop = false;
			// 
			// qvalchkReliefFlarePresent
			// 
			this.qvalchkReliefFlarePresent.Caption = "";
			this.qvalchkReliefFlarePresent.Location = new System.Drawing.Point(427, 92);
			this.qvalchkReliefFlarePresent.Name = "qvalchkReliefFlarePresent";
			this.qvalchkReliefFlarePresent.QValue = null;
			this.qvalchkReliefFlarePresent.Size = new System.Drawing.Size(48, 20);
			this.qvalchkReliefFlarePresent.TabIndex = 8;
			// 
			// qvalchkFuelGasPresent
			// 
			this.qvalchkFuelGasPresent.Caption = "";
			this.qvalchkFuelGasPresent.Location = new System.Drawing.Point(427, 168);
			this.qvalchkFuelGasPresent.Name = "qvalchkFuelGasPresent";
			this.qvalchkFuelGasPresent.QValue = null;
			this.qvalchkFuelGasPresent.Size = new System.Drawing.Size(48, 20);
			this.qvalchkFuelGasPresent.TabIndex = 11;
			// 
			// qvaltxtReliefFlareWeight
			// 
			this.qvaltxtReliefFlareWeight.Caption = "Flare and vent";
			this.qvaltxtReliefFlareWeight.Location = new System.Drawing.Point(6, 92);
			this.qvaltxtReliefFlareWeight.Margin1 = 317;
			this.qvaltxtReliefFlareWeight.Margin2 = 392;
			this.qvaltxtReliefFlareWeight.Name = "qvaltxtReliefFlareWeight";
			this.qvaltxtReliefFlareWeight.QValue = null;
			this.qvaltxtReliefFlareWeight.Size = new System.Drawing.Size(422, 24);
			this.qvaltxtReliefFlareWeight.TabIndex = 7;
			this.qvaltxtReliefFlareWeight.TabStop = false;
			// 
			// qvaltxtFuelGasWeight
			// 
			this.qvaltxtFuelGasWeight.Caption = "";
			this.qvaltxtFuelGasWeight.Location = new System.Drawing.Point(303, 168);
			this.qvaltxtFuelGasWeight.Margin1 = 20;
			this.qvaltxtFuelGasWeight.Margin2 = 95;
			this.qvaltxtFuelGasWeight.Name = "qvaltxtFuelGasWeight";
			this.qvaltxtFuelGasWeight.QValue = null;
			this.qvaltxtFuelGasWeight.Size = new System.Drawing.Size(125, 24);
			this.qvaltxtFuelGasWeight.TabIndex = 10;
			this.qvaltxtFuelGasWeight.TabStop = false;
			// 
			// gbGeneralUtils
			// 
			this.gbGeneralUtils.Controls.Add(this.qvalchkOtherPresent);
			this.gbGeneralUtils.Controls.Add(this.qvaltxtOtherWeight);
			this.gbGeneralUtils.Controls.Add(this.qvalchkFirefightingPresent);
			this.gbGeneralUtils.Controls.Add(this.qvaltxtFirefightingWeight);
			this.gbGeneralUtils.Controls.Add(this.qvalchkPlantWaterPresent);
			this.gbGeneralUtils.Controls.Add(this.qvaltxtPlantWaterWeight);
			this.gbGeneralUtils.Controls.Add(this.qvalchkInertGasPresent);
			this.gbGeneralUtils.Controls.Add(this.qvaltxtInertGasWeight);
			this.gbGeneralUtils.Controls.Add(this.qvalchkInstrumentPlantAirPresent);
			this.gbGeneralUtils.Controls.Add(this.qvaltxtInstrumentPlantAirWeight);
			this.gbGeneralUtils.Controls.Add(this.qvalchkDieselFuelStoragePresent);
			this.gbGeneralUtils.Controls.Add(this.qvaltxtDieselFuelStorageWeight);
			this.gbGeneralUtils.Controls.Add(this.qvalchkOpenDrainsPresent);
			this.gbGeneralUtils.Controls.Add(this.qvaltxtOpenDrainsWeight);
			this.gbGeneralUtils.Controls.Add(this.qvalchkClosedDrainsPresent);
			this.gbGeneralUtils.Controls.Add(this.qvaltxtClosedDrainsWeight);
			this.gbGeneralUtils.Location = new System.Drawing.Point(8, 239);
			this.gbGeneralUtils.Name = "gbGeneralUtils";
			this.gbGeneralUtils.Size = new System.Drawing.Size(485, 256);
			this.gbGeneralUtils.TabIndex = 1;
			this.gbGeneralUtils.TabStop = false;
			this.gbGeneralUtils.Text = "General utilities";
			// 
			// qvalchkOtherPresent
			// 
			this.qvalchkOtherPresent.Caption = "";
			this.qvalchkOtherPresent.Location = new System.Drawing.Point(427, 226);
			this.qvalchkOtherPresent.Name = "qvalchkOtherPresent";
			this.qvalchkOtherPresent.QValue = null;
			this.qvalchkOtherPresent.Size = new System.Drawing.Size(48, 20);
			this.qvalchkOtherPresent.TabIndex = 15;
			// 
			// qvaltxtOtherWeight
			// 
			this.qvaltxtOtherWeight.Caption = "Other";
			this.qvaltxtOtherWeight.Location = new System.Drawing.Point(6, 226);
			this.qvaltxtOtherWeight.Margin1 = 317;
			this.qvaltxtOtherWeight.Margin2 = 392;
			this.qvaltxtOtherWeight.Name = "qvaltxtOtherWeight";
			this.qvaltxtOtherWeight.QValue = null;
			this.qvaltxtOtherWeight.Size = new System.Drawing.Size(422, 24);
			this.qvaltxtOtherWeight.TabIndex = 14;
			this.qvaltxtOtherWeight.TabStop = false;
			// 
			// qvalchkFirefightingPresent
			// 
			this.qvalchkFirefightingPresent.Caption = "";
			this.qvalchkFirefightingPresent.Location = new System.Drawing.Point(427, 200);
			this.qvalchkFirefightingPresent.Name = "qvalchkFirefightingPresent";
			this.qvalchkFirefightingPresent.QValue = null;
			this.qvalchkFirefightingPresent.Size = new System.Drawing.Size(48, 20);
			this.qvalchkFirefightingPresent.TabIndex = 13;
			// 
			// qvaltxtFirefightingWeight
			// 
			this.qvaltxtFirefightingWeight.Caption = "Firefighting";
			this.qvaltxtFirefightingWeight.Location = new System.Drawing.Point(6, 200);
			this.qvaltxtFirefightingWeight.Margin1 = 317;
			this.qvaltxtFirefightingWeight.Margin2 = 392;
			this.qvaltxtFirefightingWeight.Name = "qvaltxtFirefightingWeight";
			this.qvaltxtFirefightingWeight.QValue = null;
			this.qvaltxtFirefightingWeight.Size = new System.Drawing.Size(422, 24);
			this.qvaltxtFirefightingWeight.TabIndex = 12;
			this.qvaltxtFirefightingWeight.TabStop = false;
			// 
			// qvalchkPlantWaterPresent
			// 
			this.qvalchkPlantWaterPresent.Caption = "";
			this.qvalchkPlantWaterPresent.Location = new System.Drawing.Point(427, 170);
			this.qvalchkPlantWaterPresent.Name = "qvalchkPlantWaterPresent";
			this.qvalchkPlantWaterPresent.QValue = null;
			this.qvalchkPlantWaterPresent.Size = new System.Drawing.Size(48, 20);
			this.qvalchkPlantWaterPresent.TabIndex = 11;
			// 
			// qvaltxtPlantWaterWeight
			// 
			this.qvaltxtPlantWaterWeight.Caption = "Plant water";
			this.qvaltxtPlantWaterWeight.Location = new System.Drawing.Point(6, 170);
			this.qvaltxtPlantWaterWeight.Margin1 = 317;
			this.qvaltxtPlantWaterWeight.Margin2 = 392;
			this.qvaltxtPlantWaterWeight.Name = "qvaltxtPlantWaterWeight";
			this.qvaltxtPlantWaterWeight.QValue = null;
			this.qvaltxtPlantWaterWeight.Size = new System.Drawing.Size(422, 24);
			this.qvaltxtPlantWaterWeight.TabIndex = 10;
			this.qvaltxtPlantWaterWeight.TabStop = false;
			// 
			// qvalchkInertGasPresent
			// 
			this.qvalchkInertGasPresent.Caption = "";
			this.qvalchkInertGasPresent.Location = new System.Drawing.Point(427, 140);
			this.qvalchkInertGasPresent.Name = "qvalchkInertGasPresent";
			this.qvalchkInertGasPresent.QValue = null;
			this.qvalchkInertGasPresent.Size = new System.Drawing.Size(48, 20);
			this.qvalchkInertGasPresent.TabIndex = 9;
			// 
			// qvaltxtInertGasWeight
			// 
			this.qvaltxtInertGasWeight.Caption = "Inert gas";
			this.qvaltxtInertGasWeight.Location = new System.Drawing.Point(6, 140);
			this.qvaltxtInertGasWeight.Margin1 = 317;
			this.qvaltxtInertGasWeight.Margin2 = 392;
			this.qvaltxtInertGasWeight.Name = "qvaltxtInertGasWeight";
			this.qvaltxtInertGasWeight.QValue = null;
			this.qvaltxtInertGasWeight.Size = new System.Drawing.Size(422, 24);
			this.qvaltxtInertGasWeight.TabIndex = 8;
			this.qvaltxtInertGasWeight.TabStop = false;
			// 
			// qvalchkInstrumentPlantAirPresent
			// 
			this.qvalchkInstrumentPlantAirPresent.Caption = "";
			this.qvalchkInstrumentPlantAirPresent.Location = new System.Drawing.Point(427, 110);
			this.qvalchkInstrumentPlantAirPresent.Name = "qvalchkInstrumentPlantAirPresent";
			this.qvalchkInstrumentPlantAirPresent.QValue = null;
			this.qvalchkInstrumentPlantAirPresent.Size = new System.Drawing.Size(48, 20);
			this.qvalchkInstrumentPlantAirPresent.TabIndex = 7;
			// 
			// qvaltxtInstrumentPlantAirWeight
			// 
			this.qvaltxtInstrumentPlantAirWeight.Caption = "Instrument and plant air";
			this.qvaltxtInstrumentPlantAirWeight.Location = new System.Drawing.Point(6, 110);
			this.qvaltxtInstrumentPlantAirWeight.Margin1 = 317;
			this.qvaltxtInstrumentPlantAirWeight.Margin2 = 392;
			this.qvaltxtInstrumentPlantAirWeight.Name = "qvaltxtInstrumentPlantAirWeight";
			this.qvaltxtInstrumentPlantAirWeight.QValue = null;
			this.qvaltxtInstrumentPlantAirWeight.Size = new System.Drawing.Size(422, 24);
			this.qvaltxtInstrumentPlantAirWeight.TabIndex = 6;
			this.qvaltxtInstrumentPlantAirWeight.TabStop = false;
			// 
			// qvalchkDieselFuelStoragePresent
			// 
			this.qvalchkDieselFuelStoragePresent.Caption = "";
			this.qvalchkDieselFuelStoragePresent.Location = new System.Drawing.Point(427, 80);
			this.qvalchkDieselFuelStoragePresent.Name = "qvalchkDieselFuelStoragePresent";
			this.qvalchkDieselFuelStoragePresent.QValue = null;
			this.qvalchkDieselFuelStoragePresent.Size = new System.Drawing.Size(48, 20);
			this.qvalchkDieselFuelStoragePresent.TabIndex = 5;
			// 
			// qvaltxtDieselFuelStorageWeight
			// 
			this.qvaltxtDieselFuelStorageWeight.Caption = "Diesel storage";
			this.qvaltxtDieselFuelStorageWeight.Location = new System.Drawing.Point(6, 80);
			this.qvaltxtDieselFuelStorageWeight.Margin1 = 317;
			this.qvaltxtDieselFuelStorageWeight.Margin2 = 392;
			this.qvaltxtDieselFuelStorageWeight.Name = "qvaltxtDieselFuelStorageWeight";
			this.qvaltxtDieselFuelStorageWeight.QValue = null;
			this.qvaltxtDieselFuelStorageWeight.Size = new System.Drawing.Size(422, 24);
			this.qvaltxtDieselFuelStorageWeight.TabIndex = 4;
			this.qvaltxtDieselFuelStorageWeight.TabStop = false;
			// 
			// qvalchkOpenDrainsPresent
			// 
			this.qvalchkOpenDrainsPresent.Caption = "";
			this.qvalchkOpenDrainsPresent.Location = new System.Drawing.Point(427, 50);
			this.qvalchkOpenDrainsPresent.Name = "qvalchkOpenDrainsPresent";
			this.qvalchkOpenDrainsPresent.QValue = null;
			this.qvalchkOpenDrainsPresent.Size = new System.Drawing.Size(48, 20);
			this.qvalchkOpenDrainsPresent.TabIndex = 3;
			// 
			// qvaltxtOpenDrainsWeight
			// 
			this.qvaltxtOpenDrainsWeight.Caption = "Open drains";
			this.qvaltxtOpenDrainsWeight.Location = new System.Drawing.Point(6, 50);
			this.qvaltxtOpenDrainsWeight.Margin1 = 317;
			this.qvaltxtOpenDrainsWeight.Margin2 = 392;
			this.qvaltxtOpenDrainsWeight.Name = "qvaltxtOpenDrainsWeight";
			this.qvaltxtOpenDrainsWeight.QValue = null;
			this.qvaltxtOpenDrainsWeight.Size = new System.Drawing.Size(422, 24);
			this.qvaltxtOpenDrainsWeight.TabIndex = 2;
			this.qvaltxtOpenDrainsWeight.TabStop = false;
			// 
			// qvalchkClosedDrainsPresent
			// 
			this.qvalchkClosedDrainsPresent.Caption = "";
			this.qvalchkClosedDrainsPresent.Location = new System.Drawing.Point(427, 20);
			this.qvalchkClosedDrainsPresent.Name = "qvalchkClosedDrainsPresent";
			this.qvalchkClosedDrainsPresent.QValue = null;
			this.qvalchkClosedDrainsPresent.Size = new System.Drawing.Size(48, 20);
			this.qvalchkClosedDrainsPresent.TabIndex = 1;
			// 
			// qvaltxtClosedDrainsWeight
			// 
			this.qvaltxtClosedDrainsWeight.Caption = "Closed drains";
			this.qvaltxtClosedDrainsWeight.Location = new System.Drawing.Point(6, 20);
			this.qvaltxtClosedDrainsWeight.Margin1 = 317;
			this.qvaltxtClosedDrainsWeight.Margin2 = 392;
			this.qvaltxtClosedDrainsWeight.Name = "qvaltxtClosedDrainsWeight";
			this.qvaltxtClosedDrainsWeight.QValue = null;
			this.qvaltxtClosedDrainsWeight.Size = new System.Drawing.Size(422, 24);
			this.qvaltxtClosedDrainsWeight.TabIndex = 0;
			this.qvaltxtClosedDrainsWeight.TabStop = false;
			// 
			// frmLngRegasOnshoreUtilities
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(502, 537);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "frmLngRegasOnshoreUtilities";
			this.Text = "Utilities";
			this.qvalcntMain.ResumeLayout(false);
			this.pnlButtons.ResumeLayout(false);
			this.grpProcSuppUtils.ResumeLayout(false);
			this.grpProcSuppUtils.PerformLayout();
			this.grpFuelGasRequirements.ResumeLayout(false);
			this.gbGeneralUtils.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		
		/// <summary>
		/// The base unlock can reset the editable state of the controls, so the rate/percent
		/// ReadOnly split is reapplied afterwards.
		/// </summary>
		protected override void OnUnlockAll() 
		{
			// The base unlock runs first, so the split applied next is the final state.
			base.OnUnlockAll ();
			
			// Without this call, both fuel gas fields could become editable after an unlock.
			SetUtilitiesFuelGasSpecificationType();
		}

		/// <summary>
		/// Switching between rate and percent flips which fuel gas field accepts input.
		/// </summary>
		private void qvalradRatePercent_ValueChanged(object sender, EventArgs e)
		{
			// Update fuel gas option
			SetUtilitiesFuelGasSpecificationType();			
		}

		/// <summary>
		/// The utilities are recalculated first so the displayed rate and percent are current
		/// before the ReadOnly state is reapplied.
		/// </summary>
		private void qvalradRatePercent_LockStatusChanged(object sender, EventArgs e)
		{
			// Force the utilities to update.
			_Utilities.CalculateMeOnly();
			
			// Force the control to update
			SetUtilitiesFuelGasSpecificationType();
		}

	}
}
