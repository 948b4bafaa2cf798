/*
 * Shows a dialog for editing a marine infrastructure sub-component of a field development
 * component. The public constructor builds the controls, stores the sub-component under two types,
 * lines up the OK and Cancel buttons, and then binds each QValue control to a named entry in the
 * sub-component's property set. The base form is given the component to synchronise before any
 * control is bound. The flowline button opens a child dialog on the same flowline object. On OK it
 * saves the edits and re-reads every control; otherwise it puts back a property set cloned before
 * the dialog opened.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Lng;
using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Presentation
{
  /// <summary>
  /// Summary description for frmMarineInfrastructure.
  /// </summary>
  public class frmMarineInfrastructure : frmQValueSubComponentBase
  {
    private System.Windows.Forms.GroupBox grpDetails;
		/// <summary>
		/// Used for the helper calls that fill the diameter list and for reaching the flowline.
		/// </summary>
		private RalnoTo.Questor.Lng.MarineInfrastructure _MarineInfrastructure;
		/// <summary>
		/// Source of the property set that every control in InitializeQValueControls is bound to.
		/// </summary>
		private IQTechnicalEngine _MarineInfrastructureTE;
		private QValueTextBox qvaltxtNumberOfBerths;
    private QValueTextBox qvaltxtExportShipSize;
    private GroupBox grpJettyDetails;
    private QValueTextBox qvaltxtJettyLength;
    private QValueTextBox qvaltxtNumberOfJetties;
    private GroupBox grpSlipwayDetails;
    private QValueTextBox qvaltxtSlipwayLength;
    private QValueTextBox qvaltxtNumberOfSlipways;
    private QValueRadioButton qvalradJettySlipway;
    private QValueTextBox qvaltxtVapourArmsPerBerth;
    private QValueTextBox qvaltxtLoadingArmsPerBerth;
    private GroupBox grpLNGMetering;
    private QValueTextBox qvaltxtMeteringRate;
    private QValueTextBox qvaltxtMeteringWeight;
    private QValueTextBox qvaltxtUnloadingRate;
    private QValueComboBox qvalcboUnloadArmDiam;
    private Label label1;
    private GroupBox grpBreakwater;
    private QValueCheckBox qvalchkBreakwater;
    private QValueTextBox qvaltxtBreakwaterLength;
    private GroupBox grpDredging;
    private QValueCheckBox qvalchkDredgingRemoteDisposal;
    private QValueCheckBox qvalchkDredging;
    private QValueTextBox qvaltxtDredgingVolume;
    private GroupBox grpMarineInfrastructureFlowlines;
    private QValueTextBox qvaltxtFlowlineLength;
    private QValueTextBox qvaltxtDesignCapacity;
    private SubComponentButton subCompPipeline;
    private QValueTextBox qvaltxtSlipwayWidth;
    private QValueTextBox qvaltxtSlipwayPerimeter;
    private Label lblPercentLngProcessingFeed;
    private QValueTextBox qvaltxtNumberOfFlowlinesPerBerth;
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    /// <summary>
    /// Parameterless constructor kept for the designer; it binds no component, so the controls keep
    /// the null QValues set in InitializeComponent.
    /// </summary>
    private frmMarineInfrastructure()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
      // The designer places cmdOK at 1092 and cmdCancel at 1172, past the form's 698-pixel client
      // width, so this call is what brings them into view. For example, with a Width of 700 and
      // 75-pixel buttons, Cancel moves to 613 and OK to 532.
      PositionCommandButtons();
    }

    /// <summary>
    /// The sub-component and its parent component both go to the base form before any local set-up
    /// runs.
    /// </summary>
    public frmMarineInfrastructure(MarineInfrastructure SubComponent, QFieldDevComponent Component) : base(SubComponent, Component)
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
			_MarineInfrastructure = SubComponent;
			// The same object is held twice, once as the LNG type for its helper methods and once
			// as a technical engine for its property set.
			_MarineInfrastructureTE = SubComponent;
      // Runs before the QValue controls are filled, matching the private constructor.
      PositionCommandButtons();				
			// Must come after InitializeComponent, which creates the controls this method assigns
			// to.
			InitializeQValueControls();
    }

    /// <summary>
    /// Positions the cmdOk button so that it is to the left of the cmdCancel button.
    /// </summary>
    private void PositionCommandButtons()
    {
      // Position the cmdCancel button on the right.
      cmdCancel.Left = Width - cmdCancel.Width - 12;
      
      // Position the cmdOk button to the left of the cmdCancel button.
      cmdOK.Left = cmdCancel.Left - cmdOK.Width - 6;
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // disposing is false when called from a finalizer, and then only the base class is asked to
      // clean up.
      if( disposing )
      {
        // components is null unless something was added to it, so it is checked before use.
        if(components != null)
        {
          components.Dispose();
        }
      }
      // Runs on both paths, so the base form always releases its own resources.
      base.Dispose( disposing );
    }

		/// <summary>
		/// Binds each control by passing a key string to props.Items. A key that does not match a
		/// property name in the set leaves that control bound to whatever Items returns for it.
		/// </summary>
		private void InitializeQValueControls()
		{
			// Read through the technical-engine view, since Properties is reached through that
			// interface.
			QProperties props = this._MarineInfrastructureTE.Properties;
			// Set before any QValue is bound, so the base form knows which component to
			// synchronise while the controls are filled.
			base.ComponentForSynchronisation = _MarineInfrastructure;

			// Keys do not follow control names: the export ship size box shows "LngTankerSize",
			// and the loading arms box is captioned as unloading arms.
			qvaltxtExportShipSize.QValue = props.Items("LngTankerSize");
			qvaltxtLoadingArmsPerBerth.QValue = props.Items("LoadingArmsPerBerth");
			qvaltxtVapourArmsPerBerth.QValue = props.Items("VapourReturnArmsPerBerth");
			qvaltxtUnloadingRate.QValue = props.Items("UnloadingRate");
			// Sits between the per-berth values in the designer layout, though it is bound here
			// after them.
			qvaltxtNumberOfBerths.QValue= props.Items("NumberOfBerths");
			// The berth type chooses between the jetty and marine slip groups; 2 and 1 look like a
			// two-choice, one-row layout of buttons sized 100 by 20.
			qvalradJettySlipway.DimensionQRadioButton(RalnoTo.Questor.Lng.MarineInfrastructure.UIBerthsTypeEN(), 2, 1, 100,20, 100, 20, props.Items("BerthType"));

			// Jetty and marine slip values are both bound whatever berth type is chosen.
			qvaltxtNumberOfJetties.QValue = props.Items("NumberOfJetties");
			qvaltxtJettyLength.QValue = props.Items("LengthPerJetty");

			qvaltxtNumberOfSlipways.QValue = props.Items("NumberOfSlipways");
			qvaltxtSlipwayLength.QValue = props.Items("SlipwayLength");
      qvaltxtSlipwayWidth.QValue = props.Items("SlipwayWidth");
			// The designer makes this box read-only, so the perimeter is shown here but not typed
			// in.
			qvaltxtSlipwayPerimeter.QValue = props.Items("PerimeterPerSlipway");

			qvaltxtMeteringRate.QValue = props.Items("MeteringRate");
			qvaltxtMeteringWeight.QValue = props.Items("MeteringWeight");

			// These are the flowline values the child dialog can change, which is why that
			// dialog's OK path refreshes the controls.
			qvaltxtFlowlineLength.QValue = props.Items("FlowlineLength");
      qvaltxtNumberOfFlowlinesPerBerth.QValue = props.Items("NumberOfFlowlinesPerBerth");
			qvaltxtDesignCapacity.QValue = props.Items("DesignCapacityPerFlowline");

      // Items are filled only once, so calling this again does not rebuild the list.
      if (qvalcboUnloadArmDiam.HasItems == false)
        qvalcboUnloadArmDiam.Items = _MarineInfrastructure.UIUnloadingArmDiameter();
      // Precision is set before QValue so the first value shown is already rounded to one
      // significant digit.
      qvalcboUnloadArmDiam.Precision = new Precision(QPrecisionType.SignificantFigures, 1);
			// The combo was built with UseEnumeration off, so it shows the list supplied above
			// rather than an enumeration.
			qvalcboUnloadArmDiam.QValue = props.Items("UnloadingArmDiameter");
			// Redraws the selection after the items, precision and value are all in place.
			qvalcboUnloadArmDiam.RefreshValue();

			// Each option's check box is bound before the value it governs.
			qvalchkBreakwater.QValue = props.Items("BreakwaterSelected");
			qvaltxtBreakwaterLength.QValue = props.Items("BreakwaterLength");

			qvalchkDredging.QValue = props.Items("DredgingSelected");
			qvaltxtDredgingVolume.QValue = props.Items("DredgingVolume");
      qvalchkDredgingRemoteDisposal.QValue = props.Items("DredgingRemoteRemovalSelected");
		}

    #region Designer
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.grpDetails = new System.Windows.Forms.GroupBox();
      this.label1 = new System.Windows.Forms.Label();
      this.qvaltxtVapourArmsPerBerth = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtLoadingArmsPerBerth = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtExportShipSize = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtUnloadingRate = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvalcboUnloadArmDiam = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
      this.qvaltxtNumberOfBerths = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.grpJettyDetails = new System.Windows.Forms.GroupBox();
      this.qvaltxtJettyLength = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtNumberOfJetties = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.grpSlipwayDetails = new System.Windows.Forms.GroupBox();
      this.qvaltxtSlipwayPerimeter = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtSlipwayWidth = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtSlipwayLength = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtNumberOfSlipways = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvalradJettySlipway = new RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton();
      this.grpLNGMetering = new System.Windows.Forms.GroupBox();
      this.qvaltxtMeteringWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtMeteringRate = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.grpBreakwater = new System.Windows.Forms.GroupBox();
      this.qvalchkBreakwater = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
      this.qvaltxtBreakwaterLength = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.grpDredging = new System.Windows.Forms.GroupBox();
      this.qvalchkDredgingRemoteDisposal = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
      this.qvalchkDredging = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
      this.qvaltxtDredgingVolume = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.grpMarineInfrastructureFlowlines = new System.Windows.Forms.GroupBox();
      this.lblPercentLngProcessingFeed = new System.Windows.Forms.Label();
      this.subCompPipeline = new RalnoTo.Questor.CoreUI.SubComponentButton();
      this.qvaltxtDesignCapacity = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtNumberOfFlowlinesPerBerth = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvaltxtFlowlineLength = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvalcntMain.SuspendLayout();
      this.pnlButtons.SuspendLayout();
      this.grpDetails.SuspendLayout();
      this.grpJettyDetails.SuspendLayout();
      this.grpSlipwayDetails.SuspendLayout();
      this.grpLNGMetering.SuspendLayout();
      this.grpBreakwater.SuspendLayout();
      this.grpDredging.SuspendLayout();
      this.grpMarineInfrastructureFlowlines.SuspendLayout();
      this.SuspendLayout();
      // 
      // qvalcntMain
      // 
      this.qvalcntMain.Controls.Add(this.grpMarineInfrastructureFlowlines);
      this.qvalcntMain.Controls.Add(this.grpDredging);
      this.qvalcntMain.Controls.Add(this.grpBreakwater);
      this.qvalcntMain.Controls.Add(this.qvalradJettySlipway);
      this.qvalcntMain.Controls.Add(this.grpLNGMetering);
      this.qvalcntMain.Controls.Add(this.grpSlipwayDetails);
      this.qvalcntMain.Controls.Add(this.grpJettyDetails);
      this.qvalcntMain.Controls.Add(this.grpDetails);
      this.qvalcntMain.Name = "qvalcntMain";
      this.qvalcntMain.Size = new System.Drawing.Size(698, 442);
      // 
      // pnlButtons
      // 
      this.pnlButtons.Location = new System.Drawing.Point(0, 442);
      this.pnlButtons.Name = "pnlButtons";
      this.pnlButtons.Size = new System.Drawing.Size(698, 38);
      this.pnlButtons.TabIndex = 1;
      // 
      // cmdOK
      // 
      this.cmdOK.Location = new System.Drawing.Point(1092, 8);
      this.cmdOK.Name = "cmdOK";
      // 
      // cmdCancel
      // 
      this.cmdCancel.Location = new System.Drawing.Point(1172, 8);
      this.cmdCancel.Name = "cmdCancel";
      // 
      // grpDetails
      // 
      this.grpDetails.Controls.Add(this.label1);
      this.grpDetails.Controls.Add(this.qvaltxtVapourArmsPerBerth);
      this.grpDetails.Controls.Add(this.qvaltxtLoadingArmsPerBerth);
      this.grpDetails.Controls.Add(this.qvaltxtExportShipSize);
      this.grpDetails.Controls.Add(this.qvaltxtUnloadingRate);
      this.grpDetails.Controls.Add(this.qvalcboUnloadArmDiam);
      this.grpDetails.Controls.Add(this.qvaltxtNumberOfBerths);
      this.grpDetails.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.grpDetails.Location = new System.Drawing.Point(8, 12);
      this.grpDetails.Name = "grpDetails";
      this.grpDetails.Size = new System.Drawing.Size(338, 176);
      this.grpDetails.TabIndex = 0;
      this.grpDetails.TabStop = false;
      this.grpDetails.Text = "Ship / berth details";
      // 
      // label1
      // 
      this.label1.Location = new System.Drawing.Point(14, 73);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(144, 18);
      this.label1.TabIndex = 2;
      this.label1.Text = "Unloading arm diameter";
      // 
      // qvaltxtVapourArmsPerBerth
      // 
      this.qvaltxtVapourArmsPerBerth.Caption = "Vapour return arms per berth";
      this.qvaltxtVapourArmsPerBerth.Location = new System.Drawing.Point(16, 144);
      this.qvaltxtVapourArmsPerBerth.Margin1 = 165;
      this.qvaltxtVapourArmsPerBerth.Margin2 = 245;
      this.qvaltxtVapourArmsPerBerth.Name = "qvaltxtVapourArmsPerBerth";
      this.qvaltxtVapourArmsPerBerth.QValue = null;
      this.qvaltxtVapourArmsPerBerth.Size = new System.Drawing.Size(308, 24);
      this.qvaltxtVapourArmsPerBerth.TabIndex = 5;
      this.qvaltxtVapourArmsPerBerth.TabStop = false;
      // 
      // qvaltxtLoadingArmsPerBerth
      // 
      this.qvaltxtLoadingArmsPerBerth.Caption = "Unloading arms per berth";
      this.qvaltxtLoadingArmsPerBerth.Location = new System.Drawing.Point(16, 120);
      this.qvaltxtLoadingArmsPerBerth.Margin1 = 165;
      this.qvaltxtLoadingArmsPerBerth.Margin2 = 245;
      this.qvaltxtLoadingArmsPerBerth.Name = "qvaltxtLoadingArmsPerBerth";
      this.qvaltxtLoadingArmsPerBerth.QValue = null;
      this.qvaltxtLoadingArmsPerBerth.Size = new System.Drawing.Size(308, 24);
      this.qvaltxtLoadingArmsPerBerth.TabIndex = 4;
      this.qvaltxtLoadingArmsPerBerth.TabStop = false;
      // 
      // qvaltxtExportShipSize
      // 
      this.qvaltxtExportShipSize.Caption = "LNG tanker size";
      this.qvaltxtExportShipSize.Location = new System.Drawing.Point(16, 24);
      this.qvaltxtExportShipSize.Margin1 = 165;
      this.qvaltxtExportShipSize.Margin2 = 245;
      this.qvaltxtExportShipSize.Name = "qvaltxtExportShipSize";
      this.qvaltxtExportShipSize.QValue = null;
      this.qvaltxtExportShipSize.Size = new System.Drawing.Size(308, 24);
      this.qvaltxtExportShipSize.TabIndex = 0;
      this.qvaltxtExportShipSize.TabStop = false;
      // 
      // qvaltxtUnloadingRate
      // 
      this.qvaltxtUnloadingRate.Caption = "Unloading rate";
      this.qvaltxtUnloadingRate.Location = new System.Drawing.Point(16, 48);
      this.qvaltxtUnloadingRate.Margin1 = 165;
      this.qvaltxtUnloadingRate.Margin2 = 245;
      this.qvaltxtUnloadingRate.Name = "qvaltxtUnloadingRate";
      this.qvaltxtUnloadingRate.QValue = null;
      this.qvaltxtUnloadingRate.Size = new System.Drawing.Size(312, 24);
      this.qvaltxtUnloadingRate.TabIndex = 1;
      this.qvaltxtUnloadingRate.TabStop = false;
      // 
      // qvalcboUnloadArmDiam
      // 
      this.qvalcboUnloadArmDiam.Caption = "Unloading arm diameter";
      this.qvalcboUnloadArmDiam.Location = new System.Drawing.Point(16, 72);
      this.qvalcboUnloadArmDiam.Margin1 = 165;
      this.qvalcboUnloadArmDiam.Margin2 = 245;
      this.qvalcboUnloadArmDiam.Name = "qvalcboUnloadArmDiam";
      this.qvalcboUnloadArmDiam.QValue = null;
      this.qvalcboUnloadArmDiam.Size = new System.Drawing.Size(308, 24);
      this.qvalcboUnloadArmDiam.TabIndex = 3;
      this.qvalcboUnloadArmDiam.UseEnumeration = false;
      // 
      // qvaltxtNumberOfBerths
      // 
      this.qvaltxtNumberOfBerths.Caption = "Number of berths";
      this.qvaltxtNumberOfBerths.Location = new System.Drawing.Point(16, 96);
      this.qvaltxtNumberOfBerths.Margin1 = 165;
      this.qvaltxtNumberOfBerths.Margin2 = 245;
      this.qvaltxtNumberOfBerths.Name = "qvaltxtNumberOfBerths";
      this.qvaltxtNumberOfBerths.QValue = null;
      this.qvaltxtNumberOfBerths.Size = new System.Drawing.Size(308, 24);
      this.qvaltxtNumberOfBerths.TabIndex = 3;
      this.qvaltxtNumberOfBerths.TabStop = false;
      // 
      // grpJettyDetails
      // 
      this.grpJettyDetails.Controls.Add(this.qvaltxtJettyLength);
      this.grpJettyDetails.Controls.Add(this.qvaltxtNumberOfJetties);
      this.grpJettyDetails.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.grpJettyDetails.Location = new System.Drawing.Point(8, 224);
      this.grpJettyDetails.Name = "grpJettyDetails";
      this.grpJettyDetails.Size = new System.Drawing.Size(338, 80);
      this.grpJettyDetails.TabIndex = 2;
      this.grpJettyDetails.TabStop = false;
      this.grpJettyDetails.Text = "Jetty details";
      // 
      // qvaltxtJettyLength
      // 
      this.qvaltxtJettyLength.Caption = "Jetty length";
      this.qvaltxtJettyLength.Location = new System.Drawing.Point(16, 48);
      this.qvaltxtJettyLength.Margin1 = 165;
      this.qvaltxtJettyLength.Margin2 = 245;
      this.qvaltxtJettyLength.Name = "qvaltxtJettyLength";
      this.qvaltxtJettyLength.QValue = null;
      this.qvaltxtJettyLength.Size = new System.Drawing.Size(308, 24);
      this.qvaltxtJettyLength.TabIndex = 1;
      this.qvaltxtJettyLength.TabStop = false;
      // 
      // qvaltxtNumberOfJetties
      // 
      this.qvaltxtNumberOfJetties.Caption = "Number of jetties";
      this.qvaltxtNumberOfJetties.Location = new System.Drawing.Point(16, 24);
      this.qvaltxtNumberOfJetties.Margin1 = 165;
      this.qvaltxtNumberOfJetties.Margin2 = 245;
      this.qvaltxtNumberOfJetties.Name = "qvaltxtNumberOfJetties";
      this.qvaltxtNumberOfJetties.QValue = null;
      this.qvaltxtNumberOfJetties.Size = new System.Drawing.Size(308, 24);
      this.qvaltxtNumberOfJetties.TabIndex = 0;
      this.qvaltxtNumberOfJetties.TabStop = false;
      // 
      // grpSlipwayDetails
      // 
      this.grpSlipwayDetails.Controls.Add(this.qvaltxtSlipwayPerimeter);
      this.grpSlipwayDetails.Controls.Add(this.qvaltxtSlipwayWidth);
      this.grpSlipwayDetails.Controls.Add(this.qvaltxtSlipwayLength);
      this.grpSlipwayDetails.Controls.Add(this.qvaltxtNumberOfSlipways);
      this.grpSlipwayDetails.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.grpSlipwayDetails.Location = new System.Drawing.Point(8, 312);
      this.grpSlipwayDetails.Name = "grpSlipwayDetails";
      this.grpSlipwayDetails.Size = new System.Drawing.Size(338, 128);
      this.grpSlipwayDetails.TabIndex = 3;
      this.grpSlipwayDetails.TabStop = false;
      this.grpSlipwayDetails.Text = "Marine slip details";
      // 
      // qvaltxtSlipwayPerimeter
      // 
      this.qvaltxtSlipwayPerimeter.Caption = "Marine slip perimeter";
      this.qvaltxtSlipwayPerimeter.Location = new System.Drawing.Point(16, 96);
      this.qvaltxtSlipwayPerimeter.Margin1 = 165;
      this.qvaltxtSlipwayPerimeter.Margin2 = 245;
      this.qvaltxtSlipwayPerimeter.Name = "qvaltxtSlipwayPerimeter";
      this.qvaltxtSlipwayPerimeter.QValue = null;
      this.qvaltxtSlipwayPerimeter.ReadOnly = true;
      this.qvaltxtSlipwayPerimeter.Size = new System.Drawing.Size(308, 24);
      this.qvaltxtSlipwayPerimeter.TabIndex = 3;
      this.qvaltxtSlipwayPerimeter.TabStop = false;
      // 
      // qvaltxtSlipwayWidth
      // 
      this.qvaltxtSlipwayWidth.Caption = "Marine slip width";
      this.qvaltxtSlipwayWidth.Location = new System.Drawing.Point(16, 72);
      this.qvaltxtSlipwayWidth.Margin1 = 165;
      this.qvaltxtSlipwayWidth.Margin2 = 245;
      this.qvaltxtSlipwayWidth.Name = "qvaltxtSlipwayWidth";
      this.qvaltxtSlipwayWidth.QValue = null;
      this.qvaltxtSlipwayWidth.Size = new System.Drawing.Size(308, 24);
      this.qvaltxtSlipwayWidth.TabIndex = 2;
      this.qvaltxtSlipwayWidth.TabStop = false;
      // 
      // qvaltxtSlipwayLength
      // 
      this.qvaltxtSlipwayLength.Caption = "Marine slip length";
      this.qvaltxtSlipwayLength.Location = new System.Drawing.Point(16, 48);
      this.qvaltxtSlipwayLength.Margin1 = 165;
      this.qvaltxtSlipwayLength.Margin2 = 245;
      this.qvaltxtSlipwayLength.Name = "qvaltxtSlipwayLength";
      this.qvaltxtSlipwayLength.QValue = null;
      this.qvaltxtSlipwayLength.Size = new System.Drawing.Size(308, 24);
      this.qvaltxtSlipwayLength.TabIndex = 1;
      this.qvaltxtSlipwayLength.TabStop = false;
      // 
      // qvaltxtNumberOfSlipways
      // 
      this.qvaltxtNumberOfSlipways.Caption = "Number of marine slips";
      this.qvaltxtNumberOfSlipways.Location = new System.Drawing.Point(16, 24);
      this.qvaltxtNumberOfSlipways.Margin1 = 165;
      this.qvaltxtNumberOfSlipways.Margin2 = 245;
      this.qvaltxtNumberOfSlipways.Name = "qvaltxtNumberOfSlipways";
      this.qvaltxtNumberOfSlipways.QValue = null;
      this.qvaltxtNumberOfSlipways.Size = new System.Drawing.Size(308, 24);
      this.qvaltxtNumberOfSlipways.TabIndex = 0;
      this.qvaltxtNumberOfSlipways.TabStop = false;
      // 
      // qvalradJettySlipway
      // 
      this.qvalradJettySlipway.Location = new System.Drawing.Point(84, 200);
      this.qvalradJettySlipway.Name = "qvalradJettySlipway";
      this.qvalradJettySlipway.QValue = null;
      this.qvalradJettySlipway.Size = new System.Drawing.Size(243, 24);
      this.qvalradJettySlipway.TabIndex = 1;
      // 
      // grpLNGMetering
      // 
      this.grpLNGMetering.Controls.Add(this.qvaltxtMeteringWeight);
      this.grpLNGMetering.Controls.Add(this.qvaltxtMeteringRate);
      this.grpLNGMetering.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.grpLNGMetering.Location = new System.Drawing.Point(352, 12);
      this.grpLNGMetering.Name = "grpLNGMetering";
      this.grpLNGMetering.Size = new System.Drawing.Size(338, 80);
      this.grpLNGMetering.TabIndex = 4;
      this.grpLNGMetering.TabStop = false;
      this.grpLNGMetering.Text = "LNG metering";
      // 
      // qvaltxtMeteringWeight
      // 
      this.qvaltxtMeteringWeight.Caption = "Weight";
      this.qvaltxtMeteringWeight.Location = new System.Drawing.Point(16, 48);
      this.qvaltxtMeteringWeight.Margin1 = 165;
      this.qvaltxtMeteringWeight.Margin2 = 245;
      this.qvaltxtMeteringWeight.Name = "qvaltxtMeteringWeight";
      this.qvaltxtMeteringWeight.QValue = null;
      this.qvaltxtMeteringWeight.Size = new System.Drawing.Size(308, 24);
      this.qvaltxtMeteringWeight.TabIndex = 1;
      this.qvaltxtMeteringWeight.TabStop = false;
      // 
      // qvaltxtMeteringRate
      // 
      this.qvaltxtMeteringRate.Caption = "Metering rate";
      this.qvaltxtMeteringRate.Location = new System.Drawing.Point(16, 24);
      this.qvaltxtMeteringRate.Margin1 = 165;
      this.qvaltxtMeteringRate.Margin2 = 245;
      this.qvaltxtMeteringRate.Name = "qvaltxtMeteringRate";
      this.qvaltxtMeteringRate.QValue = null;
      this.qvaltxtMeteringRate.Size = new System.Drawing.Size(312, 24);
      this.qvaltxtMeteringRate.TabIndex = 0;
      this.qvaltxtMeteringRate.TabStop = false;
      // 
      // grpBreakwater
      // 
      this.grpBreakwater.Controls.Add(this.qvalchkBreakwater);
      this.grpBreakwater.Controls.Add(this.qvaltxtBreakwaterLength);
      this.grpBreakwater.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.grpBreakwater.Location = new System.Drawing.Point(352, 224);
      this.grpBreakwater.Name = "grpBreakwater";
      this.grpBreakwater.Size = new System.Drawing.Size(338, 80);
      this.grpBreakwater.TabIndex = 6;
      this.grpBreakwater.TabStop = false;
      // 
      // qvalchkBreakwater
      // 
      this.qvalchkBreakwater.Caption = "Breakwater";
      this.qvalchkBreakwater.Location = new System.Drawing.Point(8, 0);
      this.qvalchkBreakwater.Name = "qvalchkBreakwater";
      this.qvalchkBreakwater.QValue = null;
      this.qvalchkBreakwater.Size = new System.Drawing.Size(120, 20);
      this.qvalchkBreakwater.TabIndex = 0;
      // 
      // qvaltxtBreakwaterLength
      // 
      this.qvaltxtBreakwaterLength.Caption = "Breakwater length";
      this.qvaltxtBreakwaterLength.Location = new System.Drawing.Point(16, 36);
      this.qvaltxtBreakwaterLength.Margin1 = 165;
      this.qvaltxtBreakwaterLength.Margin2 = 245;
      this.qvaltxtBreakwaterLength.Name = "qvaltxtBreakwaterLength";
      this.qvaltxtBreakwaterLength.QValue = null;
      this.qvaltxtBreakwaterLength.Size = new System.Drawing.Size(308, 24);
      this.qvaltxtBreakwaterLength.TabIndex = 1;
      this.qvaltxtBreakwaterLength.TabStop = false;
      // 
      // grpDredging
      // 
      this.grpDredging.Controls.Add(this.qvalchkDredgingRemoteDisposal);
      this.grpDredging.Controls.Add(this.qvalchkDredging);
      this.grpDredging.Controls.Add(this.qvaltxtDredgingVolume);
      this.grpDredging.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.grpDredging.Location = new System.Drawing.Point(352, 312);
      this.grpDredging.Name = "grpDredging";
      this.grpDredging.Size = new System.Drawing.Size(338, 128);
      this.grpDredging.TabIndex = 7;
      this.grpDredging.TabStop = false;
      // 
      // qvalchkDredgingRemoteDisposal
      // 
      this.qvalchkDredgingRemoteDisposal.Caption = "Remote disposal";
      this.qvalchkDredgingRemoteDisposal.Location = new System.Drawing.Point(16, 72);
      this.qvalchkDredgingRemoteDisposal.Name = "qvalchkDredgingRemoteDisposal";
      this.qvalchkDredgingRemoteDisposal.QValue = null;
      this.qvalchkDredgingRemoteDisposal.Size = new System.Drawing.Size(198, 20);
      this.qvalchkDredgingRemoteDisposal.TabIndex = 2;
      // 
      // qvalchkDredging
      // 
      this.qvalchkDredging.Caption = "Dredging";
      this.qvalchkDredging.Location = new System.Drawing.Point(8, 0);
      this.qvalchkDredging.Name = "qvalchkDredging";
      this.qvalchkDredging.QValue = null;
      this.qvalchkDredging.Size = new System.Drawing.Size(120, 20);
      this.qvalchkDredging.TabIndex = 0;
      // 
      // qvaltxtDredgingVolume
      // 
      this.qvaltxtDredgingVolume.Caption = "Dredging volume";
      this.qvaltxtDredgingVolume.Location = new System.Drawing.Point(16, 48);
      this.qvaltxtDredgingVolume.Margin1 = 165;
      this.qvaltxtDredgingVolume.Margin2 = 245;
      this.qvaltxtDredgingVolume.Name = "qvaltxtDredgingVolume";
      this.qvaltxtDredgingVolume.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 5);
      this.qvaltxtDredgingVolume.QValue = null;
      this.qvaltxtDredgingVolume.Size = new System.Drawing.Size(308, 24);
      this.qvaltxtDredgingVolume.TabIndex = 1;
      this.qvaltxtDredgingVolume.TabStop = false;
      // 
      // grpMarineInfrastructureFlowlines
      // 
      this.grpMarineInfrastructureFlowlines.Controls.Add(this.lblPercentLngProcessingFeed);
      this.grpMarineInfrastructureFlowlines.Controls.Add(this.subCompPipeline);
      this.grpMarineInfrastructureFlowlines.Controls.Add(this.qvaltxtDesignCapacity);
      this.grpMarineInfrastructureFlowlines.Controls.Add(this.qvaltxtNumberOfFlowlinesPerBerth);
      this.grpMarineInfrastructureFlowlines.Controls.Add(this.qvaltxtFlowlineLength);
      this.grpMarineInfrastructureFlowlines.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.grpMarineInfrastructureFlowlines.Location = new System.Drawing.Point(352, 96);
      this.grpMarineInfrastructureFlowlines.Name = "grpMarineInfrastructureFlowlines";
      this.grpMarineInfrastructureFlowlines.Size = new System.Drawing.Size(340, 124);
      this.grpMarineInfrastructureFlowlines.TabIndex = 5;
      this.grpMarineInfrastructureFlowlines.TabStop = false;
      this.grpMarineInfrastructureFlowlines.Text = "LNG flowlines / berth";
      // 
      // lblPercentLngProcessingFeed
      // 
      this.lblPercentLngProcessingFeed.AutoSize = true;
      this.lblPercentLngProcessingFeed.Location = new System.Drawing.Point(264, 76);
      this.lblPercentLngProcessingFeed.Name = "lblPercentLngProcessingFeed";
      this.lblPercentLngProcessingFeed.Size = new System.Drawing.Size(14, 16);
      this.lblPercentLngProcessingFeed.TabIndex = 11;
      this.lblPercentLngProcessingFeed.Text = "%";
      // 
      // subCompPipeline
      // 
      this.subCompPipeline.Caption = "Size flowline";
      this.subCompPipeline.Location = new System.Drawing.Point(16, 96);
      this.subCompPipeline.Name = "subCompPipeline";
      this.subCompPipeline.Size = new System.Drawing.Size(100, 20);
      this.subCompPipeline.TabIndex = 10;
      this.subCompPipeline.TabStop = false;
      this.subCompPipeline.Click += new System.EventHandler(this.subCompPipeline_Click);
      // 
      // qvaltxtDesignCapacity
      // 
      this.qvaltxtDesignCapacity.Caption = "Design capacity / flowline";
      this.qvaltxtDesignCapacity.Location = new System.Drawing.Point(16, 72);
      this.qvaltxtDesignCapacity.Margin1 = 165;
      this.qvaltxtDesignCapacity.Margin2 = 245;
      this.qvaltxtDesignCapacity.Name = "qvaltxtDesignCapacity";
      this.qvaltxtDesignCapacity.QValue = null;
      this.qvaltxtDesignCapacity.Size = new System.Drawing.Size(308, 24);
      this.qvaltxtDesignCapacity.TabIndex = 3;
      this.qvaltxtDesignCapacity.TabStop = false;
      // 
      // qvaltxtNumberOfFlowlinesPerBerth
      // 
      this.qvaltxtNumberOfFlowlinesPerBerth.Caption = "Number of flowlines";
      this.qvaltxtNumberOfFlowlinesPerBerth.Location = new System.Drawing.Point(16, 48);
      this.qvaltxtNumberOfFlowlinesPerBerth.Margin1 = 165;
      this.qvaltxtNumberOfFlowlinesPerBerth.Margin2 = 245;
      this.qvaltxtNumberOfFlowlinesPerBerth.Name = "qvaltxtNumberOfFlowlinesPerBerth";
      this.qvaltxtNumberOfFlowlinesPerBerth.QValue = null;
      this.qvaltxtNumberOfFlowlinesPerBerth.Size = new System.Drawing.Size(308, 24);
      this.qvaltxtNumberOfFlowlinesPerBerth.TabIndex = 2;
      this.qvaltxtNumberOfFlowlinesPerBerth.TabStop = false;
      // 
      // qvaltxtFlowlineLength
      // 
      this.qvaltxtFlowlineLength.Caption = "Length";
      this.qvaltxtFlowlineLength.Location = new System.Drawing.Point(16, 24);
      this.qvaltxtFlowlineLength.Margin1 = 165;
      this.qvaltxtFlowlineLength.Margin2 = 245;
      this.qvaltxtFlowlineLength.Name = "qvaltxtFlowlineLength";
      this.qvaltxtFlowlineLength.QValue = null;
      this.qvaltxtFlowlineLength.Size = new System.Drawing.Size(308, 24);
      this.qvaltxtFlowlineLength.TabIndex = 1;
      this.qvaltxtFlowlineLength.TabStop = false;
      // 
      // frmMarineInfrastructure
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(698, 480);
      this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Name = "frmMarineInfrastructure";
      this.Text = "Marine infrastructure";
      this.qvalcntMain.ResumeLayout(false);
      this.pnlButtons.ResumeLayout(false);
      this.grpDetails.ResumeLayout(false);
      this.grpJettyDetails.ResumeLayout(false);
      this.grpSlipwayDetails.ResumeLayout(false);
      this.grpLNGMetering.ResumeLayout(false);
      this.grpBreakwater.ResumeLayout(false);
      this.grpDredging.ResumeLayout(false);
      this.grpMarineInfrastructureFlowlines.ResumeLayout(false);
      this.ResumeLayout(false);

		}
    #endregion

    /// <summary>
    /// Lets the user size the flowline in a child dialog: OK keeps the edits, any other result puts
    /// the flowline's old property set back.
    /// </summary>
    private void subCompPipeline_Click(object sender, EventArgs e)
    {
      // The flowline is fetched once, and the wrapper, the clone and the dialog all work on this
      // same instance.
      MarineInfrastructureFlowline flowline = this._MarineInfrastructure.Flowline;
      // Edits collected by the dialog go through this wrapper and reach the flowline only when
      // Save is called.
      MarineInfrastructureFlowline.LngFlowline f1 = new MarineInfrastructureFlowline.LngFlowline(flowline);
      // The clone must be taken before the dialog opens, because the dialog edits the flowline's
      // properties in place and this copy is the only record of the values to restore on cancel.
      QProperties properties = (QProperties)((IQTechnicalEngine)flowline).Properties.Clone();
      // A form shown with ShowDialog is not disposed when it closes, so the using block releases
      // it.
      using (frmMarineInfrastructureFlowlineDetail infrastructureFlowlineDetail = new frmMarineInfrastructureFlowlineDetail(flowline, f1))
      {
        // Any other result, including closing from the title bar, takes the restore branch.
        if (infrastructureFlowlineDetail.ShowDialog(this) == DialogResult.OK)
        {
          // Only runs on OK, so cancelled edits held in f1 are never saved.
          f1.Save();
          // Flowline sizing can change values bound on this form, so all controls are re-read
          // rather than only the flowline group.
          this.qvalcntMain.RefreshValues();
        }
        else
          ((IQTechnicalEngine)flowline).Properties = properties;
      }
    }
  }
}
