/*
 * Edits the utilities data of an onshore liquefaction component in a dialog whose controls bind by
 * key to the sub-component's property set. The public constructor builds the designer layout,
 * stores the sub-component and the component's Utilities object, binds every control, lays out the
 * OK and Cancel buttons, then sets which fuel gas input is editable. The radio button and the two
 * fuel gas boxes share one piece of state, the FuelGasDefType property. Changing that value or its
 * lock status reruns the read-only switch, and a lock change first recalculates the Utilities
 * object.
 */
#region Using directives

using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;

#endregion

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// Summary description for frmLngLiquefactionOnshoreUtilities.
	/// </summary>
	public class frmLngLiquefactionOnshoreUtilities : CoreUI.frmQValueSubComponentBase
	{
    #region Component Data Members

    /// <summary>
    /// Utilities object taken from the component; it is registered with the base form for
    /// synchronisation and recalculated when the radio button's lock status changes.
    /// </summary>
    private LngLiquefactionOnshoreUtilities   _Utilities;
    /// <summary>
    /// Sub-component whose Properties collection supplies every bound value, including the
    /// FuelGasDefType read by the read-only switch.
    /// </summary>
    private IQTechnicalEngine _LngLiquefactionOnshoreUtilitiesTE;

    #endregion

    #region Dimension Data Members
		/// <summary>
		/// Holds thirteen check box and weight text box pairs, one pair per row, with the check box
		/// to the right of its weight box.
		/// </summary>
		private System.Windows.Forms.GroupBox grpUtilities;
		private System.Windows.Forms.GroupBox grpFuelGasRequirements;
    private QValueControls.QValueTextBox qvaltxtFuelGasWeight;
    private QValueControls.QValueTextBox qvaltxtFuelGasRate;
    private QValueControls.QValueTextBox qvaltxtFuelGasPercent;
    private QValueControls.QValueTextBox qvaltxtReliefFlareWeight;
    private System.Windows.Forms.GroupBox grpDesignCapacities;
    private QValueControls.QValueTextBox qvaltxtHeatingMedium;
    /// <summary>
    /// Bound to FuelGasDefType; both of its events feed the read-only switch for the rate and
    /// percent boxes.
    /// </summary>
    private QValueControls.QValueRadioButton qvalradRatePercent;
    private QValueControls.QValueTextBox qvaltxtInstrumentPlantAirWeight;
    private QValueControls.QValueTextBox qvaltxtOpenDrainsWeight;
    private QValueControls.QValueTextBox qvaltxtClosedDrainsWeight;
    private QValueControls.QValueTextBox qvaltxtInertGasWeight;
    private QValueControls.QValueTextBox qvaltxtPlantWaterWeight;
    private QValueControls.QValueTextBox qvaltxtHeatingMediumWeight;
    private QValueControls.QValueTextBox qvaltxtCoolingMediumWeight;
    private QValueControls.QValueTextBox qvaltxtDieselFuelStorageWeight;
    /// <summary>
    /// Each Present check box pairs with the Weight text box on its row, and both bind to
    /// properties that share one name prefix.
    /// </summary>
    private QValueControls.QValueCheckBox qvalchkDieselFuelStoragePresent;
    private QValueControls.QValueCheckBox qvalchkHeatingMediumPresent;
    private QValueControls.QValueCheckBox qvalchkCoolingMediumPresent;
    private QValueControls.QValueCheckBox qvalchkPlantWaterPresent;
    private QValueControls.QValueCheckBox qvalchkInertGasPresent;
    private QValueControls.QValueCheckBox qvalchkInstrumentPlantAirPresent;
    private QValueControls.QValueCheckBox qvalchkOpenDrainsPresent;
    private QValueControls.QValueCheckBox qvalchkClosedDrainsPresent;
    private QValueControls.QValueCheckBox qvalchkReliefFlarePresent;
    private QValueControls.QValueCheckBox qvalchkFuelGasPresent;
    private QValueControls.QValueCheckBox qvalchkChemInjStoragePresent;
    private QValueControls.QValueTextBox qvaltxtChemInjStorageWeight;
    private QValueControls.QValueCheckBox qvalchkOtherPresent;
    private QValueControls.QValueTextBox qvaltxtOtherWeight;
    private QValueControls.QValueCheckBox qvalchkFirefightingPresent;
    private QValueControls.QValueTextBox qvaltxtFirefightingWeight;
    /// <summary>
    /// No shown code assigns this container, so Dispose leaves it alone and passes straight on to
    /// the base class.
    /// </summary>
    private System.ComponentModel.Container components = null;
    #endregion

		/// <summary>
		/// This parameterless constructor never sets _LngLiquefactionOnshoreUtilitiesTE, so the
		/// call to SetUtilitiesFuelGasSpecificationType below reads Properties through a null
		/// field.
		/// </summary>
		private frmLngLiquefactionOnshoreUtilities()
		{
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
      // Runs the same layout steps as the public constructor but binds no controls and sets
      // neither field.
      PositionCommandButtons();
      SetUtilitiesFuelGasSpecificationType();
    }

    /// <summary>
    /// SubComponent and Component must both be non-null, because Component.Utilities is read here
    /// and SubComponent.Properties is read during binding; the base form also receives both.
    /// </summary>
    public frmLngLiquefactionOnshoreUtilities(LngLiquefactionOnshoreUtilities SubComponent, 
                                              LngLiquefactionOnshore Component) : 
                                             base(SubComponent, Component)
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();

      // The sub-component supplies the property set the controls bind to, and the component
      // supplies the utilities object that is recalculated; both must be set before
      // InitializeQValueControls runs.
      _LngLiquefactionOnshoreUtilitiesTE = SubComponent;
      _Utilities = Component.Utilities;

      InitializeQValueControls();
      // The designer places OK and Cancel far past the form width, so they are laid out again here
      // from the actual width.
      PositionCommandButtons();
      // This runs after the controls are bound so the read-only state follows the stored
      // FuelGasDefType, not the designer defaults.
      SetUtilitiesFuelGasSpecificationType();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // Only an explicit Dispose call releases the designer container; on the finalizer path only
      // the base class cleans up.
      if( disposing )  {
        if (components != null)  {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    #region QValueControl Initialization
    /// <summary>
    /// initializes the various QValueControls
    /// </summary>

    private void InitializeQValueControls()
    {
      // Each key below must match a property name on the sub-component; each control is bound to
      // the property it shows.
      QProperties OD = _LngLiquefactionOnshoreUtilitiesTE.Properties;

      // Registers the utilities object as the one the base form keeps in step with the edited
      // values.
      ComponentForSynchronisation = _Utilities;

      // The radio button draws its captions and values from this list, laid out as one column of
      // two rows, and it is bound to the same FuelGasDefType property that
      // SetUtilitiesFuelGasSpecificationType reads.
      ListDictionary ldDef = LngLiquefactionOnshoreUtilities.UIFuelGasDefinitionTypeEN();
      qvalradRatePercent.DimensionQRadioButton(ldDef, 1, 2,
                                               100, 24,
                                               200, 24,
                                               OD["FuelGasDefType"]);

      // The rate and percent boxes stay bound in either mode, and the read-only switch only
      // decides which one the user may type into.
      qvaltxtFuelGasRate.QValue                    = OD["FuelGasRate"];
      qvaltxtFuelGasPercent.QValue                 = OD["FuelGasPercent"];
      qvaltxtHeatingMedium.QValue                  = OD["HeatingMedium"];

      // Utilities 
      qvalchkFuelGasPresent.QValue                 = OD["FuelGasPresent"];
      // Keys are plain strings matched only at run time, so renaming a property on the
      // sub-component needs the same string changed in this list.
      qvaltxtFuelGasWeight.QValue                  = OD["FuelGasWeight"];
      
      qvalchkReliefFlarePresent.QValue            = OD["ReliefFlarePresent"];
      qvaltxtReliefFlareWeight.QValue             = OD["ReliefFlareWeight"];
      
      qvalchkClosedDrainsPresent.QValue            = OD["ClosedDrainsPresent"];
      qvaltxtClosedDrainsWeight.QValue             = OD["ClosedDrainsWeight"];
      
      qvalchkOpenDrainsPresent.QValue              = OD["OpenDrainsPresent"];
      qvaltxtOpenDrainsWeight.QValue               = OD["OpenDrainsWeight"];
      
      qvalchkInstrumentPlantAirPresent.QValue      = OD["InstrumentPlantAirPresent"];
      qvaltxtInstrumentPlantAirWeight.QValue       = OD["InstrumentPlantAirWeight"];
      
      qvalchkInertGasPresent.QValue                = OD["InertGasPresent"];
      qvaltxtInertGasWeight.QValue                 = OD["InertGasWeight"];
      
      qvalchkPlantWaterPresent.QValue              = OD["PlantWaterPresent"];
      qvaltxtPlantWaterWeight.QValue               = OD["PlantWaterWeight"];
      
      qvalchkCoolingMediumPresent.QValue           = OD["CoolingMediumPresent"];
      qvaltxtCoolingMediumWeight.QValue            = OD["CoolingMediumWeight"];
      
      qvalchkHeatingMediumPresent.QValue           = OD["HeatingMediumPresent"];
      qvaltxtHeatingMediumWeight.QValue            = OD["HeatingMediumWeight"];
      
      qvalchkChemInjStoragePresent.QValue         = OD["ChemInjStoragePresent"];
      qvaltxtChemInjStorageWeight.QValue          = OD["ChemInjStorageWeight"];
      
      qvalchkDieselFuelStoragePresent.QValue       = OD["DieselFuelStoragePresent"];
      qvaltxtDieselFuelStorageWeight.QValue        = OD["DieselFuelStorageWeight"];
      
      qvaltxtFirefightingWeight.QValue        = OD["FirefightingWeight"];
      qvalchkFirefightingPresent.QValue        = OD["FirefightingPresent"];
      
      qvaltxtOtherWeight.QValue        = OD["OtherWeight"];
      qvalchkOtherPresent.QValue        = OD["OtherPresent"];


    }

    #endregion     

    #region Misc. Methods
    /// <summary>
    /// Positions the command buttons on the form
    /// </summary>

    void PositionCommandButtons ()
    {
      // Cancel sits 12 pixels in from the right edge and OK sits 6 pixels to its left. For
      // example, a width of 626 with a 76-pixel Cancel puts Cancel.Left at 538, and a 77-pixel OK
      // then goes at 455.
      cmdCancel.Left = Width - cmdCancel.Width - 12;
      cmdOK.Left = cmdCancel.Left - cmdOK.Width - 6;
    }
    #endregion

    /// <summary>
    /// Controls availability of Fuel Gas Rate and Fuel Gas Fraction inputs
    /// </summary>
    
    void SetUtilitiesFuelGasSpecificationType()
    {
      // Rate and percent are alternative ways of giving the fuel gas need, so exactly one box is
      // editable. A type value that matches neither case leaves both boxes in whatever read-only
      // state they already had.
      switch ( _LngLiquefactionOnshoreUtilitiesTE.Properties["FuelGasDefType"].ToInt() )
      {   
        // The stored type comes back through ToInt as an integer, so each case casts its enum
        // member to int before comparing.
        case (int)LngLiquefactionOnshoreUtilities.UtilitiesFuelGasSpecificationType.FuelGasRate:
        {
          qvaltxtFuelGasRate.ReadOnly          = false;
          qvaltxtFuelGasPercent.ReadOnly       = true;
                
          break;
        }      
          
        case (int)LngLiquefactionOnshoreUtilities.UtilitiesFuelGasSpecificationType.Percent:
        {
          qvaltxtFuelGasRate.ReadOnly          = true;
          qvaltxtFuelGasPercent.ReadOnly       = false;

          break;
        }      
      }

    }


    #region Windows Generated Code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.grpUtilities = new System.Windows.Forms.GroupBox();
      this.qvalchkOtherPresent = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
      this.qvaltxtOtherWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvalchkFirefightingPresent = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
      this.qvaltxtFirefightingWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvalchkChemInjStoragePresent = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
      this.qvaltxtChemInjStorageWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvalchkDieselFuelStoragePresent = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
      this.qvaltxtDieselFuelStorageWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvalchkHeatingMediumPresent = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
      this.qvaltxtHeatingMediumWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvalchkCoolingMediumPresent = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
      this.qvaltxtCoolingMediumWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvalchkPlantWaterPresent = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
      this.qvaltxtPlantWaterWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvalchkInertGasPresent = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
      this.qvaltxtInertGasWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvalchkInstrumentPlantAirPresent = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
      this.qvaltxtInstrumentPlantAirWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvalchkOpenDrainsPresent = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
      this.qvaltxtOpenDrainsWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvalchkClosedDrainsPresent = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
      this.qvaltxtClosedDrainsWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvalchkReliefFlarePresent = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
      this.qvalchkFuelGasPresent = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
      this.qvaltxtReliefFlareWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtFuelGasWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.grpFuelGasRequirements = new System.Windows.Forms.GroupBox();
      this.qvalradRatePercent = new RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton();
      this.qvaltxtFuelGasPercent = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtFuelGasRate = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.grpDesignCapacities = new System.Windows.Forms.GroupBox();
      this.qvaltxtHeatingMedium = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvalcntMain.SuspendLayout();
      this.pnlButtons.SuspendLayout();
      this.grpUtilities.SuspendLayout();
      this.grpFuelGasRequirements.SuspendLayout();
      this.grpDesignCapacities.SuspendLayout();
      this.SuspendLayout();
      // 
      // qvalcntMain
      // 
      this.qvalcntMain.Controls.Add(this.grpDesignCapacities);
      this.qvalcntMain.Controls.Add(this.grpUtilities);
      this.qvalcntMain.Controls.Add(this.grpFuelGasRequirements);
      this.qvalcntMain.Size = new System.Drawing.Size(618, 351);
      this.qvalcntMain.TabIndex = 1;
      // 
      // pnlButtons
      // 
      this.pnlButtons.Location = new System.Drawing.Point(0, 351);
      this.pnlButtons.Size = new System.Drawing.Size(618, 38);
      this.cmdOK.Location = new System.Drawing.Point(1052, 8);
      this.cmdOK.Size = new System.Drawing.Size(77, 23);
      this.cmdCancel.Location = new System.Drawing.Point(1132, 8);
      this.cmdCancel.Size = new System.Drawing.Size(76, 23);
      // 
      // grpUtilities
      // 
      this.grpUtilities.Controls.Add(this.qvalchkOtherPresent);
      this.grpUtilities.Controls.Add(this.qvaltxtOtherWeight);
      this.grpUtilities.Controls.Add(this.qvalchkFirefightingPresent);
      this.grpUtilities.Controls.Add(this.qvaltxtFirefightingWeight);
      this.grpUtilities.Controls.Add(this.qvalchkChemInjStoragePresent);
      this.grpUtilities.Controls.Add(this.qvaltxtChemInjStorageWeight);
      this.grpUtilities.Controls.Add(this.qvalchkDieselFuelStoragePresent);
      this.grpUtilities.Controls.Add(this.qvaltxtDieselFuelStorageWeight);
      this.grpUtilities.Controls.Add(this.qvalchkHeatingMediumPresent);
      this.grpUtilities.Controls.Add(this.qvaltxtHeatingMediumWeight);
      this.grpUtilities.Controls.Add(this.qvalchkCoolingMediumPresent);
      this.grpUtilities.Controls.Add(this.qvaltxtCoolingMediumWeight);
      this.grpUtilities.Controls.Add(this.qvalchkPlantWaterPresent);
      this.grpUtilities.Controls.Add(this.qvaltxtPlantWaterWeight);
      this.grpUtilities.Controls.Add(this.qvalchkInertGasPresent);
      this.grpUtilities.Controls.Add(this.qvaltxtInertGasWeight);
      this.grpUtilities.Controls.Add(this.qvalchkInstrumentPlantAirPresent);
      this.grpUtilities.Controls.Add(this.qvaltxtInstrumentPlantAirWeight);
      this.grpUtilities.Controls.Add(this.qvalchkOpenDrainsPresent);
      this.grpUtilities.Controls.Add(this.qvaltxtOpenDrainsWeight);
      this.grpUtilities.Controls.Add(this.qvalchkClosedDrainsPresent);
      this.grpUtilities.Controls.Add(this.qvaltxtClosedDrainsWeight);
      this.grpUtilities.Controls.Add(this.qvalchkReliefFlarePresent);
      this.grpUtilities.Controls.Add(this.qvalchkFuelGasPresent);
      this.grpUtilities.Controls.Add(this.qvaltxtReliefFlareWeight);
      this.grpUtilities.Controls.Add(this.qvaltxtFuelGasWeight);
      this.grpUtilities.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.grpUtilities.Location = new System.Drawing.Point(312, 8);
      this.grpUtilities.Name = "grpUtilities";
      this.grpUtilities.Size = new System.Drawing.Size(296, 340);
      this.grpUtilities.TabIndex = 2;
      this.grpUtilities.TabStop = false;
      this.grpUtilities.Text = "Utilities";
      // 
      // qvalchkOtherPresent
      // 
      this.qvalchkOtherPresent.Caption = "";
      this.qvalchkOtherPresent.Location = new System.Drawing.Point(240, 312);
      this.qvalchkOtherPresent.Name = "qvalchkOtherPresent";
      this.qvalchkOtherPresent.QValue = null;
      this.qvalchkOtherPresent.Size = new System.Drawing.Size(48, 20);
      this.qvalchkOtherPresent.TabIndex = 25;
      // 
      // qvaltxtOtherWeight
      // 
      this.qvaltxtOtherWeight.Caption = "Other";
      this.qvaltxtOtherWeight.Location = new System.Drawing.Point(16, 312);
      this.qvaltxtOtherWeight.Margin1 = 120;
      this.qvaltxtOtherWeight.Margin2 = 195;
      this.qvaltxtOtherWeight.Name = "qvaltxtOtherWeight";
      this.qvaltxtOtherWeight.QValue = null;
      this.qvaltxtOtherWeight.Size = new System.Drawing.Size(220, 24);
      this.qvaltxtOtherWeight.TabIndex = 24;
      this.qvaltxtOtherWeight.TabStop = false;
      // 
      // qvalchkFirefightingPresent
      // 
      this.qvalchkFirefightingPresent.Caption = "";
      this.qvalchkFirefightingPresent.Location = new System.Drawing.Point(240, 288);
      this.qvalchkFirefightingPresent.Name = "qvalchkFirefightingPresent";
      this.qvalchkFirefightingPresent.QValue = null;
      this.qvalchkFirefightingPresent.Size = new System.Drawing.Size(48, 20);
      this.qvalchkFirefightingPresent.TabIndex = 23;
      // 
      // qvaltxtFirefightingWeight
      // 
      this.qvaltxtFirefightingWeight.Caption = "Firefighting";
      this.qvaltxtFirefightingWeight.Location = new System.Drawing.Point(16, 288);
      this.qvaltxtFirefightingWeight.Margin1 = 120;
      this.qvaltxtFirefightingWeight.Margin2 = 195;
      this.qvaltxtFirefightingWeight.Name = "qvaltxtFirefightingWeight";
      this.qvaltxtFirefightingWeight.QValue = null;
      this.qvaltxtFirefightingWeight.Size = new System.Drawing.Size(220, 24);
      this.qvaltxtFirefightingWeight.TabIndex = 22;
      this.qvaltxtFirefightingWeight.TabStop = false;
      // 
      // qvalchkChemInjStoragePresent
      // 
      this.qvalchkChemInjStoragePresent.Caption = "";
      this.qvalchkChemInjStoragePresent.Location = new System.Drawing.Point(240, 240);
      this.qvalchkChemInjStoragePresent.Name = "qvalchkChemInjStoragePresent";
      this.qvalchkChemInjStoragePresent.QValue = null;
      this.qvalchkChemInjStoragePresent.Size = new System.Drawing.Size(48, 20);
      this.qvalchkChemInjStoragePresent.TabIndex = 19;
      // 
      // qvaltxtChemInjStorageWeight
      // 
      this.qvaltxtChemInjStorageWeight.Caption = "Chemical inj / storage";
      this.qvaltxtChemInjStorageWeight.Location = new System.Drawing.Point(16, 240);
      this.qvaltxtChemInjStorageWeight.Margin1 = 120;
      this.qvaltxtChemInjStorageWeight.Margin2 = 195;
      this.qvaltxtChemInjStorageWeight.Name = "qvaltxtChemInjStorageWeight";
      this.qvaltxtChemInjStorageWeight.QValue = null;
      this.qvaltxtChemInjStorageWeight.Size = new System.Drawing.Size(220, 24);
      this.qvaltxtChemInjStorageWeight.TabIndex = 18;
      this.qvaltxtChemInjStorageWeight.TabStop = false;
      // 
      // qvalchkDieselFuelStoragePresent
      // 
      this.qvalchkDieselFuelStoragePresent.Caption = "";
      this.qvalchkDieselFuelStoragePresent.Location = new System.Drawing.Point(240, 264);
      this.qvalchkDieselFuelStoragePresent.Name = "qvalchkDieselFuelStoragePresent";
      this.qvalchkDieselFuelStoragePresent.QValue = null;
      this.qvalchkDieselFuelStoragePresent.Size = new System.Drawing.Size(48, 20);
      this.qvalchkDieselFuelStoragePresent.TabIndex = 21;
      // 
      // qvaltxtDieselFuelStorageWeight
      // 
      this.qvaltxtDieselFuelStorageWeight.Caption = "Diesel fuel / storage";
      this.qvaltxtDieselFuelStorageWeight.Location = new System.Drawing.Point(16, 264);
      this.qvaltxtDieselFuelStorageWeight.Margin1 = 120;
      this.qvaltxtDieselFuelStorageWeight.Margin2 = 195;
      this.qvaltxtDieselFuelStorageWeight.Name = "qvaltxtDieselFuelStorageWeight";
      this.qvaltxtDieselFuelStorageWeight.QValue = null;
      this.qvaltxtDieselFuelStorageWeight.Size = new System.Drawing.Size(220, 24);
      this.qvaltxtDieselFuelStorageWeight.TabIndex = 20;
      this.qvaltxtDieselFuelStorageWeight.TabStop = false;
      // 
      // qvalchkHeatingMediumPresent
      // 
      this.qvalchkHeatingMediumPresent.Caption = "";
      this.qvalchkHeatingMediumPresent.Location = new System.Drawing.Point(240, 216);
      this.qvalchkHeatingMediumPresent.Name = "qvalchkHeatingMediumPresent";
      this.qvalchkHeatingMediumPresent.QValue = null;
      this.qvalchkHeatingMediumPresent.Size = new System.Drawing.Size(48, 20);
      this.qvalchkHeatingMediumPresent.TabIndex = 17;
      // 
      // qvaltxtHeatingMediumWeight
      // 
      this.qvaltxtHeatingMediumWeight.Caption = "Heating medium";
      this.qvaltxtHeatingMediumWeight.Location = new System.Drawing.Point(16, 216);
      this.qvaltxtHeatingMediumWeight.Margin1 = 120;
      this.qvaltxtHeatingMediumWeight.Margin2 = 195;
      this.qvaltxtHeatingMediumWeight.Name = "qvaltxtHeatingMediumWeight";
      this.qvaltxtHeatingMediumWeight.QValue = null;
      this.qvaltxtHeatingMediumWeight.Size = new System.Drawing.Size(220, 24);
      this.qvaltxtHeatingMediumWeight.TabIndex = 16;
      this.qvaltxtHeatingMediumWeight.TabStop = false;
      // 
      // qvalchkCoolingMediumPresent
      // 
      this.qvalchkCoolingMediumPresent.Caption = "";
      this.qvalchkCoolingMediumPresent.Location = new System.Drawing.Point(240, 192);
      this.qvalchkCoolingMediumPresent.Name = "qvalchkCoolingMediumPresent";
      this.qvalchkCoolingMediumPresent.QValue = null;
      this.qvalchkCoolingMediumPresent.Size = new System.Drawing.Size(48, 20);
      this.qvalchkCoolingMediumPresent.TabIndex = 15;
      // 
      // qvaltxtCoolingMediumWeight
      // 
      this.qvaltxtCoolingMediumWeight.Caption = "Cooling medium";
      this.qvaltxtCoolingMediumWeight.Location = new System.Drawing.Point(16, 192);
      this.qvaltxtCoolingMediumWeight.Margin1 = 120;
      this.qvaltxtCoolingMediumWeight.Margin2 = 195;
      this.qvaltxtCoolingMediumWeight.Name = "qvaltxtCoolingMediumWeight";
      this.qvaltxtCoolingMediumWeight.QValue = null;
      this.qvaltxtCoolingMediumWeight.Size = new System.Drawing.Size(220, 24);
      this.qvaltxtCoolingMediumWeight.TabIndex = 14;
      this.qvaltxtCoolingMediumWeight.TabStop = false;
      // 
      // qvalchkPlantWaterPresent
      // 
      this.qvalchkPlantWaterPresent.Caption = "";
      this.qvalchkPlantWaterPresent.Location = new System.Drawing.Point(240, 168);
      this.qvalchkPlantWaterPresent.Name = "qvalchkPlantWaterPresent";
      this.qvalchkPlantWaterPresent.QValue = null;
      this.qvalchkPlantWaterPresent.Size = new System.Drawing.Size(48, 20);
      this.qvalchkPlantWaterPresent.TabIndex = 13;
      // 
      // qvaltxtPlantWaterWeight
      // 
      this.qvaltxtPlantWaterWeight.Caption = "Plant water";
      this.qvaltxtPlantWaterWeight.Location = new System.Drawing.Point(16, 168);
      this.qvaltxtPlantWaterWeight.Margin1 = 120;
      this.qvaltxtPlantWaterWeight.Margin2 = 195;
      this.qvaltxtPlantWaterWeight.Name = "qvaltxtPlantWaterWeight";
      this.qvaltxtPlantWaterWeight.QValue = null;
      this.qvaltxtPlantWaterWeight.Size = new System.Drawing.Size(220, 24);
      this.qvaltxtPlantWaterWeight.TabIndex = 12;
      this.qvaltxtPlantWaterWeight.TabStop = false;
      // 
      // qvalchkInertGasPresent
      // 
      this.qvalchkInertGasPresent.Caption = "";
      this.qvalchkInertGasPresent.Location = new System.Drawing.Point(240, 144);
      this.qvalchkInertGasPresent.Name = "qvalchkInertGasPresent";
      this.qvalchkInertGasPresent.QValue = null;
      this.qvalchkInertGasPresent.Size = new System.Drawing.Size(48, 20);
      this.qvalchkInertGasPresent.TabIndex = 11;
      // 
      // qvaltxtInertGasWeight
      // 
      this.qvaltxtInertGasWeight.Caption = "Inert gas";
      this.qvaltxtInertGasWeight.Location = new System.Drawing.Point(16, 144);
      this.qvaltxtInertGasWeight.Margin1 = 120;
      this.qvaltxtInertGasWeight.Margin2 = 195;
      this.qvaltxtInertGasWeight.Name = "qvaltxtInertGasWeight";
      this.qvaltxtInertGasWeight.QValue = null;
      this.qvaltxtInertGasWeight.Size = new System.Drawing.Size(220, 24);
      this.qvaltxtInertGasWeight.TabIndex = 10;
      this.qvaltxtInertGasWeight.TabStop = false;
      // 
      // qvalchkInstrumentPlantAirPresent
      // 
      this.qvalchkInstrumentPlantAirPresent.Caption = "";
      this.qvalchkInstrumentPlantAirPresent.Location = new System.Drawing.Point(240, 120);
      this.qvalchkInstrumentPlantAirPresent.Name = "qvalchkInstrumentPlantAirPresent";
      this.qvalchkInstrumentPlantAirPresent.QValue = null;
      this.qvalchkInstrumentPlantAirPresent.Size = new System.Drawing.Size(48, 20);
      this.qvalchkInstrumentPlantAirPresent.TabIndex = 9;
      // 
      // qvaltxtInstrumentPlantAirWeight
      // 
      this.qvaltxtInstrumentPlantAirWeight.Caption = "Instrument / plant air";
      this.qvaltxtInstrumentPlantAirWeight.Location = new System.Drawing.Point(16, 120);
      this.qvaltxtInstrumentPlantAirWeight.Margin1 = 120;
      this.qvaltxtInstrumentPlantAirWeight.Margin2 = 195;
      this.qvaltxtInstrumentPlantAirWeight.Name = "qvaltxtInstrumentPlantAirWeight";
      this.qvaltxtInstrumentPlantAirWeight.QValue = null;
      this.qvaltxtInstrumentPlantAirWeight.Size = new System.Drawing.Size(220, 24);
      this.qvaltxtInstrumentPlantAirWeight.TabIndex = 8;
      this.qvaltxtInstrumentPlantAirWeight.TabStop = false;
      // 
      // qvalchkOpenDrainsPresent
      // 
      this.qvalchkOpenDrainsPresent.Caption = "";
      this.qvalchkOpenDrainsPresent.Location = new System.Drawing.Point(240, 96);
      this.qvalchkOpenDrainsPresent.Name = "qvalchkOpenDrainsPresent";
      this.qvalchkOpenDrainsPresent.QValue = null;
      this.qvalchkOpenDrainsPresent.Size = new System.Drawing.Size(48, 20);
      this.qvalchkOpenDrainsPresent.TabIndex = 7;
      // 
      // qvaltxtOpenDrainsWeight
      // 
      this.qvaltxtOpenDrainsWeight.Caption = "Open drains";
      this.qvaltxtOpenDrainsWeight.Location = new System.Drawing.Point(16, 96);
      this.qvaltxtOpenDrainsWeight.Margin1 = 120;
      this.qvaltxtOpenDrainsWeight.Margin2 = 195;
      this.qvaltxtOpenDrainsWeight.Name = "qvaltxtOpenDrainsWeight";
      this.qvaltxtOpenDrainsWeight.QValue = null;
      this.qvaltxtOpenDrainsWeight.Size = new System.Drawing.Size(220, 24);
      this.qvaltxtOpenDrainsWeight.TabIndex = 6;
      this.qvaltxtOpenDrainsWeight.TabStop = false;
      // 
      // qvalchkClosedDrainsPresent
      // 
      this.qvalchkClosedDrainsPresent.Caption = "";
      this.qvalchkClosedDrainsPresent.Location = new System.Drawing.Point(240, 72);
      this.qvalchkClosedDrainsPresent.Name = "qvalchkClosedDrainsPresent";
      this.qvalchkClosedDrainsPresent.QValue = null;
      this.qvalchkClosedDrainsPresent.Size = new System.Drawing.Size(48, 20);
      this.qvalchkClosedDrainsPresent.TabIndex = 5;
      // 
      // qvaltxtClosedDrainsWeight
      // 
      this.qvaltxtClosedDrainsWeight.Caption = "Closed drains";
      this.qvaltxtClosedDrainsWeight.Location = new System.Drawing.Point(16, 72);
      this.qvaltxtClosedDrainsWeight.Margin1 = 120;
      this.qvaltxtClosedDrainsWeight.Margin2 = 195;
      this.qvaltxtClosedDrainsWeight.Name = "qvaltxtClosedDrainsWeight";
      this.qvaltxtClosedDrainsWeight.QValue = null;
      this.qvaltxtClosedDrainsWeight.Size = new System.Drawing.Size(220, 24);
      this.qvaltxtClosedDrainsWeight.TabIndex = 4;
      this.qvaltxtClosedDrainsWeight.TabStop = false;
      // 
      // qvalchkReliefFlarePresent
      // 
      this.qvalchkReliefFlarePresent.Caption = "";
      this.qvalchkReliefFlarePresent.Location = new System.Drawing.Point(240, 50);
      this.qvalchkReliefFlarePresent.Name = "qvalchkReliefFlarePresent";
      this.qvalchkReliefFlarePresent.QValue = null;
      this.qvalchkReliefFlarePresent.Size = new System.Drawing.Size(48, 20);
      this.qvalchkReliefFlarePresent.TabIndex = 3;
      // 
      // qvalchkFuelGasPresent
      // 
      this.qvalchkFuelGasPresent.Caption = "";
      this.qvalchkFuelGasPresent.Location = new System.Drawing.Point(240, 24);
      this.qvalchkFuelGasPresent.Name = "qvalchkFuelGasPresent";
      this.qvalchkFuelGasPresent.QValue = null;
      this.qvalchkFuelGasPresent.Size = new System.Drawing.Size(48, 20);
      this.qvalchkFuelGasPresent.TabIndex = 1;
      // 
      // qvaltxtReliefFlareWeight
      // 
      this.qvaltxtReliefFlareWeight.Caption = "Relief / flare";
      this.qvaltxtReliefFlareWeight.Location = new System.Drawing.Point(16, 48);
      this.qvaltxtReliefFlareWeight.Margin1 = 120;
      this.qvaltxtReliefFlareWeight.Margin2 = 195;
      this.qvaltxtReliefFlareWeight.Name = "qvaltxtReliefFlareWeight";
      this.qvaltxtReliefFlareWeight.QValue = null;
      this.qvaltxtReliefFlareWeight.Size = new System.Drawing.Size(220, 24);
      this.qvaltxtReliefFlareWeight.TabIndex = 2;
      this.qvaltxtReliefFlareWeight.TabStop = false;
      // 
      // qvaltxtFuelGasWeight
      // 
      this.qvaltxtFuelGasWeight.Caption = "Fuel gas";
      this.qvaltxtFuelGasWeight.Location = new System.Drawing.Point(16, 22);
      this.qvaltxtFuelGasWeight.Margin1 = 120;
      this.qvaltxtFuelGasWeight.Margin2 = 195;
      this.qvaltxtFuelGasWeight.Name = "qvaltxtFuelGasWeight";
      this.qvaltxtFuelGasWeight.QValue = null;
      this.qvaltxtFuelGasWeight.Size = new System.Drawing.Size(220, 24);
      this.qvaltxtFuelGasWeight.TabIndex = 0;
      this.qvaltxtFuelGasWeight.TabStop = false;
      // 
      // grpFuelGasRequirements
      // 
      this.grpFuelGasRequirements.Controls.Add(this.qvalradRatePercent);
      this.grpFuelGasRequirements.Controls.Add(this.qvaltxtFuelGasPercent);
      this.grpFuelGasRequirements.Controls.Add(this.qvaltxtFuelGasRate);
      this.grpFuelGasRequirements.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.grpFuelGasRequirements.Location = new System.Drawing.Point(8, 72);
      this.grpFuelGasRequirements.Name = "grpFuelGasRequirements";
      this.grpFuelGasRequirements.Size = new System.Drawing.Size(296, 80);
      this.grpFuelGasRequirements.TabIndex = 1;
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
      // grpDesignCapacities
      // 
      this.grpDesignCapacities.Controls.Add(this.qvaltxtHeatingMedium);
      this.grpDesignCapacities.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.grpDesignCapacities.Location = new System.Drawing.Point(8, 8);
      this.grpDesignCapacities.Name = "grpDesignCapacities";
      this.grpDesignCapacities.Size = new System.Drawing.Size(296, 56);
      this.grpDesignCapacities.TabIndex = 0;
      this.grpDesignCapacities.TabStop = false;
      this.grpDesignCapacities.Text = "Design capacities";
      // 
      // qvaltxtHeatingMedium
      // 
      this.qvaltxtHeatingMedium.Caption = "Heating medium";
      this.qvaltxtHeatingMedium.Location = new System.Drawing.Point(16, 24);
      this.qvaltxtHeatingMedium.Margin1 = 134;
      this.qvaltxtHeatingMedium.Margin2 = 209;
      this.qvaltxtHeatingMedium.Name = "qvaltxtHeatingMedium";
      this.qvaltxtHeatingMedium.QValue = null;
      this.qvaltxtHeatingMedium.Size = new System.Drawing.Size(272, 24);
      this.qvaltxtHeatingMedium.TabIndex = 0;
      this.qvaltxtHeatingMedium.TabStop = false;
      // 
      // frmLngLiquefactionOnshoreUtilities
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.ClientSize = new System.Drawing.Size(618, 389);
      this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Name = "frmLngLiquefactionOnshoreUtilities";
      this.Text = "Utilities";
      this.qvalcntMain.ResumeLayout(false);
      this.pnlButtons.ResumeLayout(false);
      this.grpUtilities.ResumeLayout(false);
      this.grpFuelGasRequirements.ResumeLayout(false);
      this.grpDesignCapacities.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// Switching between rate and percent only changes which box is editable; no recalculation is
    /// done here.
    /// </summary>
    private void qvalradRatePercent_ValueChanged(object sender, EventArgs e)
    {
      // Setting both flags again gives the same result on every call, so repeated change events
      // leave the boxes in a consistent state.
      SetUtilitiesFuelGasSpecificationType();
    }

    /// <summary>
    /// Recalculating before the read-only state is reapplied means the box that just became locked
    /// shows the value derived from the other input, not a stale one.
    /// </summary>
    private void qvalradRatePercent_LockStatusChanged(object sender, EventArgs e)
    {
      // The recalculation runs on the Utilities object held in _Utilities, not on the
      // sub-component whose properties the controls edit.
      _Utilities.CalculateMeOnly();
      SetUtilitiesFuelGasSpecificationType();
    }
	}
}
