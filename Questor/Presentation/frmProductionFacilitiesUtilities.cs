/*
 * Shows a dialog where a production facility's utilities are edited. Each row binds a weight text
 * box and a present check box to a named property of the sub-component, and the heating and
 * cooling rows also bind a duty box. The constructor builds the controls, aligns OK and Cancel,
 * binds the values, and then sets the two sub-dialog buttons from the stored Present flags.
 * Ticking the steam generation or chemical storage box re-runs that enabling. Clicking either
 * button opens a modal sub-dialog, and on OK the matching weight is recalculated and redisplayed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation.QValueControls;

using SubComponentButton = RalnoTo.Questor.CoreUI.SubComponentButton;
using RalnoTo.Questor.QuestorShared.ChemicalInjection;
using RalnoTo.Questor.Presentation.ChemicalInjection;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// Summary description for frmProductionFacilitiesUtilities.
	/// </summary>
	internal class frmProductionFacilitiesUtilities : frmQValueSubComponentBase
	{
		/// <summary>
		/// The concrete sub-component. The click handlers read its sub-component properties and
		/// call its Recalculate.
		/// </summary>
		private ProductionFacilityUtilities  _utilities;
		private IQTechnicalEngine                  _utilitiesTE;
		
		private GroupBox grpProcessSupport;
		private QValueTextBox qvaltxtCoolingMedium;
		private QValueCheckBox qvalchkCoolingMedium;
		private QValueTextBox qvaltxtHeatingMedium;
		private QValueCheckBox qvalchkHeatingMedium;
		private Label lblWeights;
		private GroupBox grpGeneralUtilities;
		private QValueTextBox qvaltxtPlantSteam;
		private QValueCheckBox qvalchkPlantSteam;
		private QValueTextBox qvaltxtPlantWater;
		private QValueCheckBox qvalchkPlantWater;
		private QValueTextBox qvaltxtInertGas;
		private QValueCheckBox qvalchkInertGas;
		private QValueTextBox qvaltxtPlantAir;
		private QValueCheckBox qvalchkPlantAir;
		private QValueTextBox qvaltxtDieselFuelStorage;
		private QValueCheckBox qvalchkDieselFuelStorage;
		private QValueTextBox qvaltxtOpenDrains;
		private QValueCheckBox qvalchkOpenDrains;
		private QValueTextBox qvaltxtClosedDrains;
		private QValueCheckBox qvalchkClosedDrains;
		private QValueTextBox qvaltxtChemicalStorage;
		private QValueCheckBox qvalchkChemicalStorage;
		private QValueTextBox qvaltxtFuelGas;
		private QValueCheckBox qvalchkFuelGas;
		private QValueTextBox qvaltxtReliefFlare;
		private QValueCheckBox qvalchkReliefFlare;
		private QValueTextBox qvaltxtFirefighting;
		private QValueCheckBox qvalchkFirefighting;
		private QValueTextBox qvaltxtOther;
		private QValueCheckBox qvalchkOther;
		/// <summary>
		/// Binds the heating medium duty, not a weight. The weight goes in the narrow box at x=296
		/// on the same row.
		/// </summary>
		private QValueTextBox qvaltxtHeatingMediumCapacity;
		private Label lblDesignCapacities;
		private QValueTextBox qvaltxtCoolingMediumCapacity;
		/// <summary>
		/// This button and subcmdSteamGeneration each open a modal sub-dialog, and RefreshEnabling
		/// enables them only while their Present flag is true.
		/// </summary>
		private SubComponentButton subcmdChemInjAndStorage;
		private SubComponentButton subcmdSteamGeneration;
		private QValueTextBox qvaltxtSteamGeneration;
		private QValueCheckBox qvalchkSteamGeneration;
		/// <summary>
		/// Holds designer-created components, and Dispose releases them.
		/// </summary>
		private System.ComponentModel.IContainer components;
		//----------------------------------------------------------------------------------------
		public frmProductionFacilitiesUtilities(ProductionFacilityUtilities subComponent, QFieldDevComponent parentComponent) : base(subComponent, parentComponent)
		{
			// Creates every control and wires the click and value-changed handlers. The control
			// fields stay null until this returns.
			InitializeComponent();
			
			_utilities = subComponent;
			// This is the same object as _utilities, seen through IQTechnicalEngine; the property
			// bag used for binding is read through this reference.
			_utilitiesTE = subComponent;

			// This runs after InitializeComponent, because it reads the sizes and positions of
			// controls that are created there.
			InitializeControls();
			// This comes after InitializeControls. Binding ends with RefreshEnabling, which needs
			// the buttons created here.
			InitializeQValueControls();
		}

		#region overridden events
		//----------------------------------------------------------------------------------------
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit dispose, not from a finalizer.
			if( disposing )
			{
				// components is null when the designer added nothing that needs disposal.
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base dispose runs on both paths.
			base.Dispose( disposing );
		}
		#endregion overridden events

		#region initialization

		/// <summary>
		/// For example, the plant-air check box sits at x=6 with width 48, so its Right is 54, and
		/// Cancel's right edge is set to 54.
		/// </summary>
		private void InitializeControls()
		{
			// The designer places OK and Cancel at negative offsets. Here Cancel's right edge lines
			// up with the plant-air check box's Right, and OK sits 4 pixels to its left; the base
			// dialog's OnLoad then places both at the right of the button panel.
			this.cmdCancel.Left = qvalchkPlantAir.Right - cmdCancel.Width;
			// This depends on cmdCancel.Left being set first; swapping the two lines would
			// position OK from the designer's offset.
			this.cmdOK.Left = cmdCancel.Left - cmdOK.Width - 4;
		}

		/// <summary>
		/// Binds each control to a property of the sub-component and then sets the button enabling
		/// from those values.
		/// </summary>
		private void InitializeQValueControls()
		{
			// The synchronisation component is set before any QValue is bound, so every control
			// below binds against this sub-component.
			base.ComponentForSynchronisation = _utilities;
			
			// The property bag is indexed by name. Each lookup below returns the QValue that the
			// control then reads and writes.
			QProperties prop = _utilitiesTE.Properties;
			// Each row binds one utility's weight and its on/off flag. The heating and cooling
			// rows also bind a design duty. The key strings must match the property names exactly.
			qvaltxtFuelGas.QValue			= prop	["FuelGasWeight"];				qvalchkFuelGas.QValue				= prop	["FuelGasPresent"];				
			qvaltxtReliefFlare.QValue		= prop	["ReliefFlareWeight"];			qvalchkReliefFlare.QValue			= prop	["ReliefFlarePresent"];			
			qvaltxtClosedDrains.QValue		= prop	["ClosedDrainsWeight"];			qvalchkClosedDrains.QValue			= prop	["ClosedDrainsPresent"];		
			qvaltxtOpenDrains.QValue		= prop	["OpenDrainsWeight"];			qvalchkOpenDrains.QValue			= prop	["OpenDrainsPresent"];			
			qvaltxtInertGas.QValue			= prop	["InertGasWeight"];				qvalchkInertGas.QValue				= prop	["InertGasPresent"];			
			qvaltxtPlantAir.QValue			= prop	["InstrumentPlantAirWeight"];	qvalchkPlantAir.QValue				= prop	["InstrumentPlantAirPresent"];	
			qvaltxtPlantWater.QValue		= prop	["PlantWaterWeight"];			qvalchkPlantWater.QValue			= prop	["PlantWaterPresent"];			
			qvaltxtPlantSteam.QValue		= prop	["PlantSteamWeight"];			qvalchkPlantSteam.QValue			= prop	["PlantSteamPresent"];			
			// The heating row binds three values: the duty into the wide capacity box and the
			// weight into the narrow box beside it.
			qvaltxtHeatingMediumCapacity.QValue	= prop	["HeatingMediumDuty"];		qvaltxtHeatingMedium.QValue			= prop	["HeatingMediumWeight"];		qvalchkHeatingMedium.QValue			= prop	["HeatingMediumPresent"];		
			qvaltxtCoolingMediumCapacity.QValue	= prop	["CoolingMediumDuty"];		qvaltxtCoolingMedium.QValue			= prop	["CoolingMediumWeight"];		qvalchkCoolingMedium.QValue			= prop	["CoolingMediumPresent"];
			// The steam generation weight is also recalculated in subcmdSteamGeneration_Click
			// after its sub-dialog closes with OK.
			qvaltxtSteamGeneration.QValue	= prop	["SteamGenerationWeight"];		qvalchkSteamGeneration.QValue		= prop	["SteamGenerationPresent"];
			// The chemical storage weight is likewise recalculated in
			// subcmdChemInjAndStorage_Click after its sub-dialog returns OK.
			qvaltxtChemicalStorage.QValue	= prop	["ChemicalStorageAndDistributionWeight"];		qvalchkChemicalStorage.QValue		= prop	["ChemicalStorageAndDistributionPresent"];
			qvaltxtDieselFuelStorage.QValue	= prop	["DieselFuelStorageAndDistributionWeight"];		qvalchkDieselFuelStorage.QValue		= prop	["DieselFuelStorageAndDistributionPresent"];
			// Firefighting is refreshed after the steam generation sub-dialog as well as through
			// this binding.
			qvaltxtFirefighting.QValue		= prop	["FirefightingWeight"];			qvalchkFirefighting.QValue			= prop	["FirefightingPresent"];
			qvaltxtOther.QValue				= prop	["OtherWeight"];				qvalchkOther.QValue					= prop	["OtherPresent"];
			
			// This runs last, so the sub-dialog buttons start in the state given by the stored
			// Present flags.
			RefreshEnabling();
		}
		/// <summary>
		/// Called once at the end of binding and again from both Present check box handlers.
		/// </summary>
		private void RefreshEnabling()
		{
			// The enabling reads the model properties, not the check boxes. A button is enabled
			// only while its Present flag is true.
			subcmdSteamGeneration.Enabled		= _utilities.Properties["SteamGenerationPresent"].ToBoolean();
			// ToBoolean turns the stored flag into the button's enabled state.
			subcmdChemInjAndStorage.Enabled		= _utilities.Properties["ChemicalStorageAndDistributionPresent"].ToBoolean();
		}
		#endregion initialization


		#region Windows Form Designer generated code
		/// <summary>
		/// Rows are spaced 30 pixels apart, with check boxes at x=6 and text boxes at x=60. Each
		/// sub-dialog button shares its location with a text box whose Caption is empty, so the
		/// 202-pixel button sits in front of that box's caption area.
		/// </summary>
		private void InitializeComponent()
		{
			this.grpProcessSupport = new System.Windows.Forms.GroupBox();
			this.subcmdSteamGeneration = new RalnoTo.Questor.CoreUI.SubComponentButton();
			this.subcmdChemInjAndStorage = new RalnoTo.Questor.CoreUI.SubComponentButton();
			this.lblDesignCapacities = new System.Windows.Forms.Label();
			this.qvaltxtSteamGeneration = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalchkSteamGeneration = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvaltxtChemicalStorage = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalchkChemicalStorage = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvaltxtFuelGas = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalchkFuelGas = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvaltxtReliefFlare = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalchkReliefFlare = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvaltxtCoolingMediumCapacity = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtHeatingMediumCapacity = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtCoolingMedium = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalchkCoolingMedium = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvaltxtHeatingMedium = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalchkHeatingMedium = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.lblWeights = new System.Windows.Forms.Label();
			this.grpGeneralUtilities = new System.Windows.Forms.GroupBox();
			this.qvaltxtOther = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalchkOther = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvaltxtFirefighting = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalchkFirefighting = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvaltxtPlantSteam = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalchkPlantSteam = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvaltxtPlantWater = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalchkPlantWater = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvaltxtInertGas = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalchkInertGas = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvaltxtPlantAir = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalchkPlantAir = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvaltxtDieselFuelStorage = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalchkDieselFuelStorage = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvaltxtOpenDrains = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalchkOpenDrains = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvaltxtClosedDrains = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalchkClosedDrains = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvalcntMain.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.grpProcessSupport.SuspendLayout();
			this.grpGeneralUtilities.SuspendLayout();
			this.SuspendLayout();
			// 
			// qvalcntMain
			// 
			this.qvalcntMain.Controls.Add(this.grpGeneralUtilities);
			this.qvalcntMain.Controls.Add(this.grpProcessSupport);
			this.qvalcntMain.Size = new System.Drawing.Size(432, 538);
			// 
			// pnlButtons
			// 
			this.pnlButtons.Location = new System.Drawing.Point(0, 538);
			this.pnlButtons.Size = new System.Drawing.Size(432, 38);
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(-1385, 8);
			// 
			// cmdCancel
			// 
			this.cmdCancel.Location = new System.Drawing.Point(-1305, 8);
			// 
			// grpProcessSupport
			// 
			this.grpProcessSupport.Controls.Add(this.subcmdSteamGeneration);
			this.grpProcessSupport.Controls.Add(this.subcmdChemInjAndStorage);
			this.grpProcessSupport.Controls.Add(this.lblDesignCapacities);
			this.grpProcessSupport.Controls.Add(this.qvaltxtSteamGeneration);
			this.grpProcessSupport.Controls.Add(this.qvalchkSteamGeneration);
			this.grpProcessSupport.Controls.Add(this.qvaltxtChemicalStorage);
			this.grpProcessSupport.Controls.Add(this.qvalchkChemicalStorage);
			this.grpProcessSupport.Controls.Add(this.qvaltxtFuelGas);
			this.grpProcessSupport.Controls.Add(this.qvalchkFuelGas);
			this.grpProcessSupport.Controls.Add(this.qvaltxtReliefFlare);
			this.grpProcessSupport.Controls.Add(this.qvalchkReliefFlare);
			this.grpProcessSupport.Controls.Add(this.qvaltxtCoolingMediumCapacity);
			this.grpProcessSupport.Controls.Add(this.qvaltxtHeatingMediumCapacity);
			this.grpProcessSupport.Controls.Add(this.qvaltxtCoolingMedium);
			this.grpProcessSupport.Controls.Add(this.qvalchkCoolingMedium);
			this.grpProcessSupport.Controls.Add(this.qvaltxtHeatingMedium);
			this.grpProcessSupport.Controls.Add(this.qvalchkHeatingMedium);
			this.grpProcessSupport.Controls.Add(this.lblWeights);
			this.grpProcessSupport.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpProcessSupport.Location = new System.Drawing.Point(8, 4);
			this.grpProcessSupport.Name = "grpProcessSupport";
			this.grpProcessSupport.Size = new System.Drawing.Size(413, 231);
			this.grpProcessSupport.TabIndex = 0;
			this.grpProcessSupport.TabStop = false;
			this.grpProcessSupport.Text = "Process support utilities";
			// 
			// subcmdSteamGeneration
			// 
			this.subcmdSteamGeneration.Caption = "Steam generation";
			this.subcmdSteamGeneration.Location = new System.Drawing.Point(60, 141);
			this.subcmdSteamGeneration.Margin = new System.Windows.Forms.Padding(10, 4, 3, 3);
			this.subcmdSteamGeneration.Name = "subcmdSteamGeneration";
			this.subcmdSteamGeneration.Size = new System.Drawing.Size(202, 20);
			this.subcmdSteamGeneration.TabIndex = 11;
			this.subcmdSteamGeneration.Click += new System.EventHandler(this.subcmdSteamGeneration_Click);
			// 
			// subcmdChemInjAndStorage
			// 
			this.subcmdChemInjAndStorage.Caption = "Chemical injection and storage";
			this.subcmdChemInjAndStorage.Location = new System.Drawing.Point(60, 201);
			this.subcmdChemInjAndStorage.Margin = new System.Windows.Forms.Padding(10, 4, 3, 3);
			this.subcmdChemInjAndStorage.Name = "subcmdChemInjAndStorage";
			this.subcmdChemInjAndStorage.Size = new System.Drawing.Size(202, 20);
			this.subcmdChemInjAndStorage.TabIndex = 16;
			this.subcmdChemInjAndStorage.Click += new System.EventHandler(this.subcmdChemInjAndStorage_Click);
			// 
			// lblDesignCapacities
			// 
			this.lblDesignCapacities.Location = new System.Drawing.Point(160, 13);
			this.lblDesignCapacities.Name = "lblDesignCapacities";
			this.lblDesignCapacities.Size = new System.Drawing.Size(76, 35);
			this.lblDesignCapacities.TabIndex = 0;
			this.lblDesignCapacities.Text = "Design capacity/duty";
			this.lblDesignCapacities.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// qvaltxtSteamGeneration
			// 
			this.qvaltxtSteamGeneration.Caption = "";
			this.qvaltxtSteamGeneration.Location = new System.Drawing.Point(60, 141);
			this.qvaltxtSteamGeneration.Margin1 = 248;
			this.qvaltxtSteamGeneration.Margin2 = 318;
			this.qvaltxtSteamGeneration.Name = "qvaltxtSteamGeneration";
			this.qvaltxtSteamGeneration.Size = new System.Drawing.Size(345, 20);
			this.qvaltxtSteamGeneration.TabIndex = 12;
			// 
			// qvalchkSteamGeneration
			// 
			this.qvalchkSteamGeneration.Caption = "";
			this.qvalchkSteamGeneration.Location = new System.Drawing.Point(6, 141);
			this.qvalchkSteamGeneration.Name = "qvalchkSteamGeneration";
			this.qvalchkSteamGeneration.Size = new System.Drawing.Size(48, 18);
			this.qvalchkSteamGeneration.TabIndex = 10;
			this.qvalchkSteamGeneration.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalchkSteamGeneration_ValueChanged);
			// 
			// qvaltxtChemicalStorage
			// 
			this.qvaltxtChemicalStorage.Caption = "";
			this.qvaltxtChemicalStorage.Location = new System.Drawing.Point(60, 201);
			this.qvaltxtChemicalStorage.Margin1 = 248;
			this.qvaltxtChemicalStorage.Margin2 = 318;
			this.qvaltxtChemicalStorage.Name = "qvaltxtChemicalStorage";
			this.qvaltxtChemicalStorage.Size = new System.Drawing.Size(345, 20);
			this.qvaltxtChemicalStorage.TabIndex = 17;
			// 
			// qvalchkChemicalStorage
			// 
			this.qvalchkChemicalStorage.Caption = "";
			this.qvalchkChemicalStorage.Location = new System.Drawing.Point(6, 201);
			this.qvalchkChemicalStorage.Name = "qvalchkChemicalStorage";
			this.qvalchkChemicalStorage.Size = new System.Drawing.Size(48, 18);
			this.qvalchkChemicalStorage.TabIndex = 15;
			this.qvalchkChemicalStorage.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalchkChemicalStorage_ValueChanged);
			// 
			// qvaltxtFuelGas
			// 
			this.qvaltxtFuelGas.Caption = "Fuel gas";
			this.qvaltxtFuelGas.Location = new System.Drawing.Point(60, 171);
			this.qvaltxtFuelGas.Margin1 = 248;
			this.qvaltxtFuelGas.Margin2 = 318;
			this.qvaltxtFuelGas.Name = "qvaltxtFuelGas";
			this.qvaltxtFuelGas.Size = new System.Drawing.Size(345, 20);
			this.qvaltxtFuelGas.TabIndex = 14;
			// 
			// qvalchkFuelGas
			// 
			this.qvalchkFuelGas.Caption = "";
			this.qvalchkFuelGas.Location = new System.Drawing.Point(6, 171);
			this.qvalchkFuelGas.Name = "qvalchkFuelGas";
			this.qvalchkFuelGas.Size = new System.Drawing.Size(48, 18);
			this.qvalchkFuelGas.TabIndex = 13;
			// 
			// qvaltxtReliefFlare
			// 
			this.qvaltxtReliefFlare.Caption = "Flare and vent";
			this.qvaltxtReliefFlare.Location = new System.Drawing.Point(60, 111);
			this.qvaltxtReliefFlare.Margin1 = 248;
			this.qvaltxtReliefFlare.Margin2 = 318;
			this.qvaltxtReliefFlare.Name = "qvaltxtReliefFlare";
			this.qvaltxtReliefFlare.Size = new System.Drawing.Size(345, 20);
			this.qvaltxtReliefFlare.TabIndex = 9;
			// 
			// qvalchkReliefFlare
			// 
			this.qvalchkReliefFlare.Caption = "";
			this.qvalchkReliefFlare.Location = new System.Drawing.Point(6, 111);
			this.qvalchkReliefFlare.Name = "qvalchkReliefFlare";
			this.qvalchkReliefFlare.Size = new System.Drawing.Size(48, 18);
			this.qvalchkReliefFlare.TabIndex = 8;
			// 
			// qvaltxtCoolingMediumCapacity
			// 
			this.qvaltxtCoolingMediumCapacity.Caption = "Cooling medium";
			this.qvaltxtCoolingMediumCapacity.Location = new System.Drawing.Point(60, 81);
			this.qvaltxtCoolingMediumCapacity.Margin1 = 100;
			this.qvaltxtCoolingMediumCapacity.Margin2 = 170;
			this.qvaltxtCoolingMediumCapacity.Name = "qvaltxtCoolingMediumCapacity";
			this.qvaltxtCoolingMediumCapacity.Size = new System.Drawing.Size(230, 20);
			this.qvaltxtCoolingMediumCapacity.TabIndex = 6;
			// 
			// qvaltxtHeatingMediumCapacity
			// 
			this.qvaltxtHeatingMediumCapacity.Caption = "Heating medium";
			this.qvaltxtHeatingMediumCapacity.Location = new System.Drawing.Point(60, 51);
			this.qvaltxtHeatingMediumCapacity.Margin1 = 100;
			this.qvaltxtHeatingMediumCapacity.Margin2 = 170;
			this.qvaltxtHeatingMediumCapacity.Name = "qvaltxtHeatingMediumCapacity";
			this.qvaltxtHeatingMediumCapacity.Size = new System.Drawing.Size(230, 20);
			this.qvaltxtHeatingMediumCapacity.TabIndex = 3;
			// 
			// qvaltxtCoolingMedium
			// 
			this.qvaltxtCoolingMedium.Caption = "";
			this.qvaltxtCoolingMedium.Location = new System.Drawing.Point(296, 81);
			this.qvaltxtCoolingMedium.Margin1 = 12;
			this.qvaltxtCoolingMedium.Margin2 = 82;
			this.qvaltxtCoolingMedium.Name = "qvaltxtCoolingMedium";
			this.qvaltxtCoolingMedium.Size = new System.Drawing.Size(109, 20);
			this.qvaltxtCoolingMedium.TabIndex = 7;
			// 
			// qvalchkCoolingMedium
			// 
			this.qvalchkCoolingMedium.Caption = "";
			this.qvalchkCoolingMedium.Location = new System.Drawing.Point(6, 81);
			this.qvalchkCoolingMedium.Name = "qvalchkCoolingMedium";
			this.qvalchkCoolingMedium.Size = new System.Drawing.Size(48, 18);
			this.qvalchkCoolingMedium.TabIndex = 5;
			// 
			// qvaltxtHeatingMedium
			// 
			this.qvaltxtHeatingMedium.Caption = "";
			this.qvaltxtHeatingMedium.Location = new System.Drawing.Point(296, 51);
			this.qvaltxtHeatingMedium.Margin1 = 12;
			this.qvaltxtHeatingMedium.Margin2 = 82;
			this.qvaltxtHeatingMedium.Name = "qvaltxtHeatingMedium";
			this.qvaltxtHeatingMedium.Size = new System.Drawing.Size(109, 20);
			this.qvaltxtHeatingMedium.TabIndex = 4;
			// 
			// qvalchkHeatingMedium
			// 
			this.qvalchkHeatingMedium.Caption = "";
			this.qvalchkHeatingMedium.Location = new System.Drawing.Point(6, 51);
			this.qvalchkHeatingMedium.Name = "qvalchkHeatingMedium";
			this.qvalchkHeatingMedium.Size = new System.Drawing.Size(48, 18);
			this.qvalchkHeatingMedium.TabIndex = 2;
			// 
			// lblWeights
			// 
			this.lblWeights.Location = new System.Drawing.Point(315, 32);
			this.lblWeights.Name = "lblWeights";
			this.lblWeights.Size = new System.Drawing.Size(59, 16);
			this.lblWeights.TabIndex = 1;
			this.lblWeights.Text = "Weight";
			this.lblWeights.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// grpGeneralUtilities
			// 
			this.grpGeneralUtilities.Controls.Add(this.qvaltxtOther);
			this.grpGeneralUtilities.Controls.Add(this.qvalchkOther);
			this.grpGeneralUtilities.Controls.Add(this.qvaltxtFirefighting);
			this.grpGeneralUtilities.Controls.Add(this.qvalchkFirefighting);
			this.grpGeneralUtilities.Controls.Add(this.qvaltxtPlantSteam);
			this.grpGeneralUtilities.Controls.Add(this.qvalchkPlantSteam);
			this.grpGeneralUtilities.Controls.Add(this.qvaltxtPlantWater);
			this.grpGeneralUtilities.Controls.Add(this.qvalchkPlantWater);
			this.grpGeneralUtilities.Controls.Add(this.qvaltxtInertGas);
			this.grpGeneralUtilities.Controls.Add(this.qvalchkInertGas);
			this.grpGeneralUtilities.Controls.Add(this.qvaltxtPlantAir);
			this.grpGeneralUtilities.Controls.Add(this.qvalchkPlantAir);
			this.grpGeneralUtilities.Controls.Add(this.qvaltxtDieselFuelStorage);
			this.grpGeneralUtilities.Controls.Add(this.qvalchkDieselFuelStorage);
			this.grpGeneralUtilities.Controls.Add(this.qvaltxtOpenDrains);
			this.grpGeneralUtilities.Controls.Add(this.qvalchkOpenDrains);
			this.grpGeneralUtilities.Controls.Add(this.qvaltxtClosedDrains);
			this.grpGeneralUtilities.Controls.Add(this.qvalchkClosedDrains);
			this.grpGeneralUtilities.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpGeneralUtilities.Location = new System.Drawing.Point(8, 241);
			this.grpGeneralUtilities.Name = "grpGeneralUtilities";
			this.grpGeneralUtilities.Size = new System.Drawing.Size(413, 292);
			this.grpGeneralUtilities.TabIndex = 1;
			this.grpGeneralUtilities.TabStop = false;
			this.grpGeneralUtilities.Text = "General utilities";
			// 
			// qvaltxtOther
			// 
			this.qvaltxtOther.Caption = "Other";
			this.qvaltxtOther.Location = new System.Drawing.Point(60, 263);
			this.qvaltxtOther.Margin1 = 248;
			this.qvaltxtOther.Margin2 = 318;
			this.qvaltxtOther.Name = "qvaltxtOther";
			this.qvaltxtOther.Size = new System.Drawing.Size(345, 20);
			this.qvaltxtOther.TabIndex = 17;
			// 
			// qvalchkOther
			// 
			this.qvalchkOther.Caption = "";
			this.qvalchkOther.Location = new System.Drawing.Point(6, 263);
			this.qvalchkOther.Name = "qvalchkOther";
			this.qvalchkOther.Size = new System.Drawing.Size(48, 18);
			this.qvalchkOther.TabIndex = 16;
			// 
			// qvaltxtFirefighting
			// 
			this.qvaltxtFirefighting.Caption = "Firefighting";
			this.qvaltxtFirefighting.Location = new System.Drawing.Point(60, 233);
			this.qvaltxtFirefighting.Margin1 = 248;
			this.qvaltxtFirefighting.Margin2 = 318;
			this.qvaltxtFirefighting.Name = "qvaltxtFirefighting";
			this.qvaltxtFirefighting.Size = new System.Drawing.Size(345, 20);
			this.qvaltxtFirefighting.TabIndex = 15;
			// 
			// qvalchkFirefighting
			// 
			this.qvalchkFirefighting.Caption = "";
			this.qvalchkFirefighting.Location = new System.Drawing.Point(6, 233);
			this.qvalchkFirefighting.Name = "qvalchkFirefighting";
			this.qvalchkFirefighting.Size = new System.Drawing.Size(48, 18);
			this.qvalchkFirefighting.TabIndex = 14;
			// 
			// qvaltxtPlantSteam
			// 
			this.qvaltxtPlantSteam.Caption = "Plant steam";
			this.qvaltxtPlantSteam.Location = new System.Drawing.Point(60, 203);
			this.qvaltxtPlantSteam.Margin1 = 248;
			this.qvaltxtPlantSteam.Margin2 = 318;
			this.qvaltxtPlantSteam.Name = "qvaltxtPlantSteam";
			this.qvaltxtPlantSteam.Size = new System.Drawing.Size(345, 20);
			this.qvaltxtPlantSteam.TabIndex = 13;
			// 
			// qvalchkPlantSteam
			// 
			this.qvalchkPlantSteam.Caption = "";
			this.qvalchkPlantSteam.Location = new System.Drawing.Point(6, 203);
			this.qvalchkPlantSteam.Name = "qvalchkPlantSteam";
			this.qvalchkPlantSteam.Size = new System.Drawing.Size(48, 18);
			this.qvalchkPlantSteam.TabIndex = 12;
			// 
			// qvaltxtPlantWater
			// 
			this.qvaltxtPlantWater.Caption = "Plant water";
			this.qvaltxtPlantWater.Location = new System.Drawing.Point(60, 173);
			this.qvaltxtPlantWater.Margin1 = 248;
			this.qvaltxtPlantWater.Margin2 = 318;
			this.qvaltxtPlantWater.Name = "qvaltxtPlantWater";
			this.qvaltxtPlantWater.Size = new System.Drawing.Size(345, 20);
			this.qvaltxtPlantWater.TabIndex = 11;
			// 
			// qvalchkPlantWater
			// 
			this.qvalchkPlantWater.Caption = "";
			this.qvalchkPlantWater.Location = new System.Drawing.Point(6, 173);
			this.qvalchkPlantWater.Name = "qvalchkPlantWater";
			this.qvalchkPlantWater.Size = new System.Drawing.Size(48, 18);
			this.qvalchkPlantWater.TabIndex = 10;
			// 
			// qvaltxtInertGas
			// 
			this.qvaltxtInertGas.Caption = "Inert gas";
			this.qvaltxtInertGas.Location = new System.Drawing.Point(60, 143);
			this.qvaltxtInertGas.Margin1 = 248;
			this.qvaltxtInertGas.Margin2 = 318;
			this.qvaltxtInertGas.Name = "qvaltxtInertGas";
			this.qvaltxtInertGas.Size = new System.Drawing.Size(345, 20);
			this.qvaltxtInertGas.TabIndex = 9;
			// 
			// qvalchkInertGas
			// 
			this.qvalchkInertGas.Caption = "";
			this.qvalchkInertGas.Location = new System.Drawing.Point(6, 143);
			this.qvalchkInertGas.Name = "qvalchkInertGas";
			this.qvalchkInertGas.Size = new System.Drawing.Size(48, 18);
			this.qvalchkInertGas.TabIndex = 8;
			// 
			// qvaltxtPlantAir
			// 
			this.qvaltxtPlantAir.Caption = "Instrument and plant air";
			this.qvaltxtPlantAir.Location = new System.Drawing.Point(60, 113);
			this.qvaltxtPlantAir.Margin1 = 248;
			this.qvaltxtPlantAir.Margin2 = 318;
			this.qvaltxtPlantAir.Name = "qvaltxtPlantAir";
			this.qvaltxtPlantAir.Size = new System.Drawing.Size(345, 20);
			this.qvaltxtPlantAir.TabIndex = 7;
			// 
			// qvalchkPlantAir
			// 
			this.qvalchkPlantAir.Caption = "";
			this.qvalchkPlantAir.Location = new System.Drawing.Point(6, 113);
			this.qvalchkPlantAir.Name = "qvalchkPlantAir";
			this.qvalchkPlantAir.Size = new System.Drawing.Size(48, 18);
			this.qvalchkPlantAir.TabIndex = 6;
			// 
			// qvaltxtDieselFuelStorage
			// 
			this.qvaltxtDieselFuelStorage.Caption = "Diesel storage";
			this.qvaltxtDieselFuelStorage.Location = new System.Drawing.Point(60, 83);
			this.qvaltxtDieselFuelStorage.Margin1 = 248;
			this.qvaltxtDieselFuelStorage.Margin2 = 318;
			this.qvaltxtDieselFuelStorage.Name = "qvaltxtDieselFuelStorage";
			this.qvaltxtDieselFuelStorage.Size = new System.Drawing.Size(345, 20);
			this.qvaltxtDieselFuelStorage.TabIndex = 5;
			// 
			// qvalchkDieselFuelStorage
			// 
			this.qvalchkDieselFuelStorage.Caption = "";
			this.qvalchkDieselFuelStorage.Location = new System.Drawing.Point(6, 83);
			this.qvalchkDieselFuelStorage.Name = "qvalchkDieselFuelStorage";
			this.qvalchkDieselFuelStorage.Size = new System.Drawing.Size(48, 18);
			this.qvalchkDieselFuelStorage.TabIndex = 4;
			// 
			// qvaltxtOpenDrains
			// 
			this.qvaltxtOpenDrains.Caption = "Open drains";
			this.qvaltxtOpenDrains.Location = new System.Drawing.Point(60, 53);
			this.qvaltxtOpenDrains.Margin1 = 248;
			this.qvaltxtOpenDrains.Margin2 = 318;
			this.qvaltxtOpenDrains.Name = "qvaltxtOpenDrains";
			this.qvaltxtOpenDrains.Size = new System.Drawing.Size(345, 20);
			this.qvaltxtOpenDrains.TabIndex = 3;
			// 
			// qvalchkOpenDrains
			// 
			this.qvalchkOpenDrains.Caption = "";
			this.qvalchkOpenDrains.Location = new System.Drawing.Point(6, 53);
			this.qvalchkOpenDrains.Name = "qvalchkOpenDrains";
			this.qvalchkOpenDrains.Size = new System.Drawing.Size(48, 18);
			this.qvalchkOpenDrains.TabIndex = 2;
			// 
			// qvaltxtClosedDrains
			// 
			this.qvaltxtClosedDrains.Caption = "Closed drains";
			this.qvaltxtClosedDrains.Location = new System.Drawing.Point(60, 23);
			this.qvaltxtClosedDrains.Margin1 = 248;
			this.qvaltxtClosedDrains.Margin2 = 318;
			this.qvaltxtClosedDrains.Name = "qvaltxtClosedDrains";
			this.qvaltxtClosedDrains.Size = new System.Drawing.Size(345, 20);
			this.qvaltxtClosedDrains.TabIndex = 1;
			// 
			// qvalchkClosedDrains
			// 
			this.qvalchkClosedDrains.Caption = "";
			this.qvalchkClosedDrains.Location = new System.Drawing.Point(6, 23);
			this.qvalchkClosedDrains.Name = "qvalchkClosedDrains";
			this.qvalchkClosedDrains.Size = new System.Drawing.Size(48, 18);
			this.qvalchkClosedDrains.TabIndex = 0;
			// 
			// frmProductionFacilitiesUtilities
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(432, 576);
			this.Name = "frmProductionFacilitiesUtilities";
			this.Text = "Process utilities";
			this.qvalcntMain.ResumeLayout(false);
			this.pnlButtons.ResumeLayout(false);
			this.grpProcessSupport.ResumeLayout(false);
			this.grpGeneralUtilities.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion Windows Form Designer generated code

		#region commands & events		
		
		//----------------------------------------------------------------------------------------
		private void subcmdChemInjAndStorage_Click(object sender, System.EventArgs e)
		{
			// This stays null when the sub-component has no chemical injection and storage part.
			var chemInjStorage = _utilities.ChemicalInjectionAndStorage;
			// If there is no chemical injection sub-component, the click does nothing.
			if (chemInjStorage != null)
			{
				// The using block disposes the modal dialog once ShowDialog returns. The dialog
				// receives both the chemical sub-component and its parent utilities.
				using (var frmChemInj = new frmChemicalInjection(chemInjStorage,_utilities))
				{
					// Only OK triggers a recalculation; Cancel leaves the stored weight as it was.
					if (frmChemInj.ShowDialog() == System.Windows.Forms.DialogResult.OK)
					{
						// The weight is recalculated from the sub-dialog's data, then the text box
						// is refreshed so it shows the new value.
						_utilities.Recalculate(qvaltxtChemicalStorage.QValue);
						qvaltxtChemicalStorage.RefreshValue();
					}
				}
			}
		}
		//----------------------------------------------------------------------------------------
		private void subcmdSteamGeneration_Click(object sender, System.EventArgs e)
		{
			// If there is no steam generation sub-component, the click does nothing.
			var sg = _utilities.SteamGeneration;
			// A null steam generation sub-component makes the click a no-op.
			if (sg != null)
			{
				// The using block disposes the sub-dialog after it closes, whatever result it
				// returns.
				using (var frm = new frmProductionFacilitiesSteamGeneration(sg, _utilities))
				{
					// Any result other than OK skips both the recalculation and the refreshes.
					if (frm.ShowDialog() == DialogResult.OK)
					{
						// Passes the weight's QValue so the utilities recompute that value from
						// the sub-dialog's data.
						_utilities.Recalculate(qvaltxtSteamGeneration.QValue);
						// The text box does not update by itself after Recalculate, so it is
						// refreshed here.
						qvaltxtSteamGeneration.RefreshValue();
						// The firefighting weight is refreshed here as well, so any change the
						// steam-generation recalculation makes to it is shown.
						qvaltxtFirefighting.RefreshValue();
					}
				}
			}
		}
		//----------------------------------------------------------------------------------------
		private void qvalchkChemicalStorage_ValueChanged(object sender, System.EventArgs e)
		{
			// This keeps the chemical injection button in step with the check box.
			RefreshEnabling();
		}
		//----------------------------------------------------------------------------------------
		private void qvalchkSteamGeneration_ValueChanged(object sender, EventArgs e)
		{
			// This keeps the steam generation button in step with the check box.
			RefreshEnabling();
		}
		#endregion commands & events
	}
}
