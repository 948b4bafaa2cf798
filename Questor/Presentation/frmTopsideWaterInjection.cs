/*
 * Shows a topside water injection sub-component in a Windows Forms dialog and binds its named
 * properties to QValue text boxes, combo boxes, check boxes and a radio group. The constructor
 * lays out the controls first, then assigns the WaterInjection property. That setter keeps the
 * component twice, as the domain object and as its technical engine, and then fills the controls
 * from the engine's Properties by key. Binding needs the layout in place because it writes into
 * controls created in InitializeComponent.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Presentation
{
	public class frmTopsideWaterInjection : frmQValueSubComponentBase
	{
		private TopsideWaterInjection _WaterInjection;
		/// <summary>
		/// Same object as _WaterInjection, seen through IQTechnicalEngine; its Properties
		/// collection supplies each bound value by name.
		/// </summary>
		private IQTechnicalEngine _WaterInjectionTE;
		private System.ComponentModel.IContainer components;
		private GroupBox grpConfiguration;
		private QValueControls.QValueCheckBox qvalchkVacuumDeaerator;
		private QValueControls.QValueCheckBox qvalchkFineFilters;
		private GroupBox grpDriverType;
		private Label lblDesignPercent;
		private QValueControls.QValueTextBox qvaltxtNumberOfPumps;
		private QValueControls.QValueTextBox qvaltxtDutyPerPump;
		private QValueControls.QValueComboBox qvalcboDriverType;
		private GroupBox grpPumping;
		private QValueControls.QValueTextBox qvaltxtPumpDuty;
		private QValueControls.QValueTextBox qvaltxtDeliveryPressure;
		private QValueControls.QValueTextBox qvaltxtPumpCapacity;
		private QValueControls.QValueTextBox qvaltxtDeratingFactor;
		private QValueControls.QValueTextBox qvaltxtDriverRating;
		private QValueControls.QValueTextBox qvaltxtDeratingBasedOn;
		private QValueControls.QValueTextBox qvaltxtDeratedPower;
		private GroupBox grpWeight;
		private QValueControls.QValueTextBox qvaltxtVacuumDeaeratorWeight;
		private QValueControls.QValueTextBox qvaltxtFineFiltersWeight;
		private QValueControls.QValueTextBox qvaltxtPumpWeight;
		private QValueControls.QValueComboBox qvalcboDriverTypeModel;
		private QValueControls.QValueTextBox qvaltxtPumpDriverWeight;
		private QValueControls.QValueTextBox qvaltxtVFDControllerWeight;
		private GroupBox grpSulphateRemoval;
		private QValueControls.QValueCheckBox qvalchkSulphateRemoval;
		private QValueControls.QValueTextBox qvaltxtFiltrationWeight;
		private QValueControls.QValueTextBox qvaltxtSulphateRemovalWeight;
		private QValueControls.QValueRadioButton qvalradSulphateRemovalOptions;

		public frmTopsideWaterInjection(QFieldDevSubComponent subComponent, QFieldDevComponent parentComponent)
			: base(subComponent, parentComponent)
		{
			InitializeComponent();
			// Must follow InitializeComponent because the setter binds into the controls. The cast
			// throws if subComponent is not a TopsideWaterInjection.
			WaterInjection = (TopsideWaterInjection) subComponent;
		}

		#region Private Methods

		/// <summary>
		/// Initialise the QValueControls contained on this form
		/// </summary>
		private void InitializeQValueControls()
		{
			QProperties properties = _WaterInjectionTE.Properties;

			ComponentForSynchronisation = _WaterInjection;

			//Populate the Pumping
			qvaltxtPumpCapacity.QValue = properties["Capacity"];
			qvaltxtDeliveryPressure.QValue = properties["DeliveryPressure"];
			qvaltxtPumpDuty.QValue = properties["PumpDuty"];
			// Set to true before the value is bound, overriding the false assigned in
			// InitializeComponent.
			qvalcboDriverTypeModel.UseEnumeration = true;
			qvalcboDriverTypeModel.QValue = properties["DriverTurbineType"];

			//Populate the Total Pump Rating
			qvaltxtDeratingFactor.QValue = properties["DeratingFactor"];
			qvaltxtDeratingBasedOn.QValue = properties["DeratingBasedOn"];
			// Made read-only here rather than in the designer, unlike DriverRating, which
			// InitializeComponent already marks read-only.
			qvaltxtDeratingBasedOn.ReadOnly = true;
			qvaltxtDeratedPower.QValue = properties["DeratedPower"];
			qvaltxtDriverRating.QValue = properties["DriverRating"];

			// Reads from the same Properties collection as the local properties variable.
			qvaltxtPumpWeight.QValue = _WaterInjectionTE.Properties["PumpWeight"];
			qvaltxtPumpDriverWeight.QValue = _WaterInjectionTE.Properties["PumpDriverWeight"];
			qvaltxtVFDControllerWeight.QValue = _WaterInjectionTE.Properties["VFDControllerWeight"];
			qvaltxtFineFiltersWeight.QValue = properties["FineFilterWeight"];
			qvaltxtVacuumDeaeratorWeight.QValue = properties["VacuumDeaeratorWeight"];
			qvaltxtSulphateRemovalWeight.QValue = properties["SulphateRemovalWeight"];
			qvaltxtFiltrationWeight.QValue = properties["SulphateRemovalFilterWeight"];

			qvalchkSulphateRemoval.QValue = properties["SulphateRemoval"];

			// Held back rather than bound here, because it is passed into the radio group when
			// that group is built at the end.
			QValue sulphateRemovalFilterOption = properties["SulphateRemovalFilterOption"];

			qvaltxtNumberOfPumps.QValue = properties["NumberOfPumps"];
			qvaltxtDutyPerPump.QValue = properties["DesignDutyPerPump"];
			qvalchkFineFilters.QValue = properties["FineFilters"];
			qvalchkVacuumDeaerator.QValue = properties["VacuumDeaerator"];

			ListDictionary uiDriverTypes = _WaterInjection.UIDriverTypes();
			QValue value = properties["DriverType"];
			
			// Enumeration mode and the item list from UIDriverTypes are both set before the stored
			// driver type is assigned.
			qvalcboDriverType.UseEnumeration = true;
			qvalcboDriverType.Items = uiDriverTypes;
			qvalcboDriverType.QValue = value;

			ListDictionary uiSulphateRemovalFiltrationOptions = _WaterInjection.UISulphateRemovalFiltrationOptions();
			// Builds the radio group with one entry per filtration option returned, and passes the
			// stored option value as the last argument.
			this.qvalradSulphateRemovalOptions.DimensionQRadioButton(uiSulphateRemovalFiltrationOptions, uiSulphateRemovalFiltrationOptions.Count, 1, 170, 20, 120, 20, sulphateRemovalFilterOption);
		}

		#endregion

		#region Public

		/// <summary>
		/// Gets and sets the Water Injection
		/// </summary>
		public TopsideWaterInjection WaterInjection
		{
			get { return _WaterInjection; }
			set
			{
				_WaterInjection = value;
				// Assigned without a cast, so the component itself acts as its technical engine.
				_WaterInjectionTE = value;

				// A null value clears both fields but skips binding, so the controls keep whatever
				// values they were last bound to.
				if (value != null)
				{
					InitializeQValueControls();
				}
			}
		}

		#endregion
		/// <summary>
		/// Places the four group boxes inside the base panel qvalcntMain (402 x 705) and puts the
		/// 33-pixel button panel at y = 705, giving the 738-pixel client height.
		/// </summary>
		private void InitializeComponent()
		{
			this.grpConfiguration = new System.Windows.Forms.GroupBox();
			this.grpSulphateRemoval = new System.Windows.Forms.GroupBox();
			this.qvalchkSulphateRemoval = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvalradSulphateRemovalOptions = new RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton();
			this.qvalchkVacuumDeaerator = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvalchkFineFilters = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.grpDriverType = new System.Windows.Forms.GroupBox();
			this.qvalcboDriverTypeModel = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.lblDesignPercent = new System.Windows.Forms.Label();
			this.qvaltxtDeratingFactor = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtDriverRating = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtNumberOfPumps = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtDeratingBasedOn = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtDeratedPower = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtDutyPerPump = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalcboDriverType = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.grpPumping = new System.Windows.Forms.GroupBox();
			this.qvaltxtPumpDuty = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtDeliveryPressure = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtPumpCapacity = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.grpWeight = new System.Windows.Forms.GroupBox();
			this.qvaltxtFiltrationWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtSulphateRemovalWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtVacuumDeaeratorWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtFineFiltersWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtPumpDriverWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtVFDControllerWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtPumpWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalcntMain.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.grpConfiguration.SuspendLayout();
			this.grpSulphateRemoval.SuspendLayout();
			this.grpDriverType.SuspendLayout();
			this.grpPumping.SuspendLayout();
			this.grpWeight.SuspendLayout();
			this.SuspendLayout();
			// 
			// qvalcntMain
			// 
			this.qvalcntMain.Controls.Add(this.grpWeight);
			this.qvalcntMain.Controls.Add(this.grpConfiguration);
			this.qvalcntMain.Controls.Add(this.grpDriverType);
			this.qvalcntMain.Controls.Add(this.grpPumping);
			this.qvalcntMain.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.qvalcntMain.Size = new System.Drawing.Size(402, 705);
			// 
			// pnlButtons
			// 
			this.pnlButtons.Location = new System.Drawing.Point(0, 705);
			this.pnlButtons.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
			this.pnlButtons.Size = new System.Drawing.Size(402, 33);
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(-3682, 5);
			this.cmdOK.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
			// 
			// cmdCancel
			// 
			this.cmdCancel.Location = new System.Drawing.Point(-3603, 5);
			this.cmdCancel.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
			// 
			// grpConfiguration
			// 
			this.grpConfiguration.Controls.Add(this.grpSulphateRemoval);
			this.grpConfiguration.Controls.Add(this.qvalchkVacuumDeaerator);
			this.grpConfiguration.Controls.Add(this.qvalchkFineFilters);
			this.grpConfiguration.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpConfiguration.Location = new System.Drawing.Point(8, 353);
			this.grpConfiguration.Name = "grpConfiguration";
			this.grpConfiguration.Size = new System.Drawing.Size(382, 141);
			this.grpConfiguration.TabIndex = 5;
			this.grpConfiguration.TabStop = false;
			this.grpConfiguration.Text = "Configuration";
			// 
			// grpSulphateRemoval
			// 
			this.grpSulphateRemoval.Controls.Add(this.qvalchkSulphateRemoval);
			this.grpSulphateRemoval.Controls.Add(this.qvalradSulphateRemovalOptions);
			this.grpSulphateRemoval.Location = new System.Drawing.Point(8, 46);
			this.grpSulphateRemoval.Name = "grpSulphateRemoval";
			this.grpSulphateRemoval.Size = new System.Drawing.Size(362, 59);
			this.grpSulphateRemoval.TabIndex = 1;
			this.grpSulphateRemoval.TabStop = false;
			// 
			// qvalchkSulphateRemoval
			// 
			this.qvalchkSulphateRemoval.Caption = "Sulphate removal";
			this.qvalchkSulphateRemoval.Location = new System.Drawing.Point(9, 0);
			this.qvalchkSulphateRemoval.Name = "qvalchkSulphateRemoval";
			this.qvalchkSulphateRemoval.QValue = null;
			this.qvalchkSulphateRemoval.Size = new System.Drawing.Size(132, 20);
			this.qvalchkSulphateRemoval.TabIndex = 0;
			// 
			// qvalradSulphateRemovalOptions
			// 
			this.qvalradSulphateRemovalOptions.Location = new System.Drawing.Point(9, 28);
			this.qvalradSulphateRemovalOptions.Name = "qvalradSulphateRemovalOptions";
			this.qvalradSulphateRemovalOptions.QValue = null;
			this.qvalradSulphateRemovalOptions.Size = new System.Drawing.Size(347, 24);
			this.qvalradSulphateRemovalOptions.TabIndex = 1;
			// 
			// qvalchkVacuumDeaerator
			// 
			this.qvalchkVacuumDeaerator.Caption = "Vacuum deaerator";
			this.qvalchkVacuumDeaerator.Location = new System.Drawing.Point(8, 19);
			this.qvalchkVacuumDeaerator.Name = "qvalchkVacuumDeaerator";
			this.qvalchkVacuumDeaerator.QValue = null;
			this.qvalchkVacuumDeaerator.Size = new System.Drawing.Size(132, 20);
			this.qvalchkVacuumDeaerator.TabIndex = 0;
			// 
			// qvalchkFineFilters
			// 
			this.qvalchkFineFilters.Caption = "Fine filters";
			this.qvalchkFineFilters.Location = new System.Drawing.Point(8, 110);
			this.qvalchkFineFilters.Name = "qvalchkFineFilters";
			this.qvalchkFineFilters.QValue = null;
			this.qvalchkFineFilters.Size = new System.Drawing.Size(132, 18);
			this.qvalchkFineFilters.TabIndex = 1;
			// 
			// grpDriverType
			// 
			this.grpDriverType.Controls.Add(this.qvalcboDriverTypeModel);
			this.grpDriverType.Controls.Add(this.lblDesignPercent);
			this.grpDriverType.Controls.Add(this.qvaltxtDeratingFactor);
			this.grpDriverType.Controls.Add(this.qvaltxtDriverRating);
			this.grpDriverType.Controls.Add(this.qvaltxtNumberOfPumps);
			this.grpDriverType.Controls.Add(this.qvaltxtDeratingBasedOn);
			this.grpDriverType.Controls.Add(this.qvaltxtDeratedPower);
			this.grpDriverType.Controls.Add(this.qvaltxtDutyPerPump);
			this.grpDriverType.Controls.Add(this.qvalcboDriverType);
			this.grpDriverType.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpDriverType.Location = new System.Drawing.Point(8, 117);
			this.grpDriverType.Name = "grpDriverType";
			this.grpDriverType.Size = new System.Drawing.Size(382, 230);
			this.grpDriverType.TabIndex = 4;
			this.grpDriverType.TabStop = false;
			this.grpDriverType.Text = "Driver";
			// 
			// qvalcboDriverTypeModel
			// 
			this.qvalcboDriverTypeModel.Caption = "Driver model";
			this.qvalcboDriverTypeModel.Location = new System.Drawing.Point(8, 170);
			this.qvalcboDriverTypeModel.Margin1 = 180;
			this.qvalcboDriverTypeModel.Margin2 = 360;
			this.qvalcboDriverTypeModel.Name = "qvalcboDriverTypeModel";
			this.qvalcboDriverTypeModel.QValue = null;
			this.qvalcboDriverTypeModel.Size = new System.Drawing.Size(365, 24);
			this.qvalcboDriverTypeModel.TabIndex = 6;
			this.qvalcboDriverTypeModel.UseEnumeration = false;
			// 
			// lblDesignPercent
			// 
			this.lblDesignPercent.Location = new System.Drawing.Point(317, 147);
			this.lblDesignPercent.Name = "lblDesignPercent";
			this.lblDesignPercent.Size = new System.Drawing.Size(53, 20);
			this.lblDesignPercent.TabIndex = 8;
			this.lblDesignPercent.Text = "%";
			// 
			// qvaltxtDeratingFactor
			// 
			this.qvaltxtDeratingFactor.Caption = "Derating factor";
			this.qvaltxtDeratingFactor.Location = new System.Drawing.Point(8, 45);
			this.qvaltxtDeratingFactor.Margin1 = 180;
			this.qvaltxtDeratingFactor.Margin2 = 305;
			this.qvaltxtDeratingFactor.Name = "qvaltxtDeratingFactor";
			this.qvaltxtDeratingFactor.QValue = null;
			this.qvaltxtDeratingFactor.Size = new System.Drawing.Size(365, 24);
			this.qvaltxtDeratingFactor.TabIndex = 1;
			// 
			// qvaltxtDriverRating
			// 
			this.qvaltxtDriverRating.Caption = "Driver rating";
			this.qvaltxtDriverRating.Location = new System.Drawing.Point(8, 196);
			this.qvaltxtDriverRating.Margin1 = 180;
			this.qvaltxtDriverRating.Margin2 = 305;
			this.qvaltxtDriverRating.Name = "qvaltxtDriverRating";
			this.qvaltxtDriverRating.QValue = null;
			this.qvaltxtDriverRating.ReadOnly = true;
			this.qvaltxtDriverRating.Size = new System.Drawing.Size(365, 24);
			this.qvaltxtDriverRating.TabIndex = 7;
			// 
			// qvaltxtNumberOfPumps
			// 
			this.qvaltxtNumberOfPumps.Caption = "Number of pumps";
			this.qvaltxtNumberOfPumps.Location = new System.Drawing.Point(8, 120);
			this.qvaltxtNumberOfPumps.Margin1 = 180;
			this.qvaltxtNumberOfPumps.Margin2 = 305;
			this.qvaltxtNumberOfPumps.Name = "qvaltxtNumberOfPumps";
			this.qvaltxtNumberOfPumps.QValue = null;
			this.qvaltxtNumberOfPumps.Size = new System.Drawing.Size(365, 24);
			this.qvaltxtNumberOfPumps.TabIndex = 4;
			// 
			// qvaltxtDeratingBasedOn
			// 
			this.qvaltxtDeratingBasedOn.Caption = "Derating based on";
			this.qvaltxtDeratingBasedOn.Location = new System.Drawing.Point(8, 70);
			this.qvaltxtDeratingBasedOn.Margin1 = 180;
			this.qvaltxtDeratingBasedOn.Margin2 = 305;
			this.qvaltxtDeratingBasedOn.Name = "qvaltxtDeratingBasedOn";
			this.qvaltxtDeratingBasedOn.QValue = null;
			this.qvaltxtDeratingBasedOn.Size = new System.Drawing.Size(365, 24);
			this.qvaltxtDeratingBasedOn.TabIndex = 2;
			// 
			// qvaltxtDeratedPower
			// 
			this.qvaltxtDeratedPower.Caption = "Derated power";
			this.qvaltxtDeratedPower.Location = new System.Drawing.Point(8, 95);
			this.qvaltxtDeratedPower.Margin1 = 180;
			this.qvaltxtDeratedPower.Margin2 = 305;
			this.qvaltxtDeratedPower.Name = "qvaltxtDeratedPower";
			this.qvaltxtDeratedPower.QValue = null;
			this.qvaltxtDeratedPower.Size = new System.Drawing.Size(365, 24);
			this.qvaltxtDeratedPower.TabIndex = 3;
			// 
			// qvaltxtDutyPerPump
			// 
			this.qvaltxtDutyPerPump.Caption = "Design duty / pump";
			this.qvaltxtDutyPerPump.Location = new System.Drawing.Point(8, 145);
			this.qvaltxtDutyPerPump.Margin1 = 180;
			this.qvaltxtDutyPerPump.Margin2 = 305;
			this.qvaltxtDutyPerPump.Name = "qvaltxtDutyPerPump";
			this.qvaltxtDutyPerPump.Size = new System.Drawing.Size(310, 24);
			this.qvaltxtDutyPerPump.TabIndex = 5;
			// 
			// qvalcboDriverType
			// 
			this.qvalcboDriverType.Caption = "Driver type";
			this.qvalcboDriverType.Location = new System.Drawing.Point(8, 19);
			this.qvalcboDriverType.Margin1 = 180;
			this.qvalcboDriverType.Margin2 = 360;
			this.qvalcboDriverType.Name = "qvalcboDriverType";
			this.qvalcboDriverType.QValue = null;
			this.qvalcboDriverType.Size = new System.Drawing.Size(363, 24);
			this.qvalcboDriverType.TabIndex = 0;
			this.qvalcboDriverType.UseEnumeration = false;
			// 
			// grpPumping
			// 
			this.grpPumping.Controls.Add(this.qvaltxtPumpDuty);
			this.grpPumping.Controls.Add(this.qvaltxtDeliveryPressure);
			this.grpPumping.Controls.Add(this.qvaltxtPumpCapacity);
			this.grpPumping.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpPumping.Location = new System.Drawing.Point(8, 12);
			this.grpPumping.Name = "grpPumping";
			this.grpPumping.Size = new System.Drawing.Size(382, 99);
			this.grpPumping.TabIndex = 3;
			this.grpPumping.TabStop = false;
			this.grpPumping.Text = "Details";
			// 
			// qvaltxtPumpDuty
			// 
			this.qvaltxtPumpDuty.Caption = "Water injection pump duty";
			this.qvaltxtPumpDuty.Location = new System.Drawing.Point(8, 70);
			this.qvaltxtPumpDuty.Margin1 = 180;
			this.qvaltxtPumpDuty.Margin2 = 305;
			this.qvaltxtPumpDuty.Name = "qvaltxtPumpDuty";
			this.qvaltxtPumpDuty.Size = new System.Drawing.Size(365, 24);
			this.qvaltxtPumpDuty.TabIndex = 2;
			// 
			// qvaltxtDeliveryPressure
			// 
			this.qvaltxtDeliveryPressure.Caption = "Water injection delivery pressure";
			this.qvaltxtDeliveryPressure.Location = new System.Drawing.Point(8, 45);
			this.qvaltxtDeliveryPressure.Margin1 = 180;
			this.qvaltxtDeliveryPressure.Margin2 = 305;
			this.qvaltxtDeliveryPressure.Name = "qvaltxtDeliveryPressure";
			this.qvaltxtDeliveryPressure.Size = new System.Drawing.Size(365, 24);
			this.qvaltxtDeliveryPressure.TabIndex = 1;
			// 
			// qvaltxtPumpCapacity
			// 
			this.qvaltxtPumpCapacity.Caption = "Water injection pump capacity";
			this.qvaltxtPumpCapacity.Location = new System.Drawing.Point(8, 20);
			this.qvaltxtPumpCapacity.Margin1 = 180;
			this.qvaltxtPumpCapacity.Margin2 = 305;
			this.qvaltxtPumpCapacity.Name = "qvaltxtPumpCapacity";
			this.qvaltxtPumpCapacity.Size = new System.Drawing.Size(365, 24);
			this.qvaltxtPumpCapacity.TabIndex = 0;
			// 
			// grpWeight
			// 
			this.grpWeight.Controls.Add(this.qvaltxtFiltrationWeight);
			this.grpWeight.Controls.Add(this.qvaltxtSulphateRemovalWeight);
			this.grpWeight.Controls.Add(this.qvaltxtVacuumDeaeratorWeight);
			this.grpWeight.Controls.Add(this.qvaltxtFineFiltersWeight);
			this.grpWeight.Controls.Add(this.qvaltxtPumpDriverWeight);
			this.grpWeight.Controls.Add(this.qvaltxtVFDControllerWeight);
			this.grpWeight.Controls.Add(this.qvaltxtPumpWeight);
			this.grpWeight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.grpWeight.Location = new System.Drawing.Point(8, 500);
			this.grpWeight.Name = "grpWeight";
			this.grpWeight.Size = new System.Drawing.Size(382, 199);
			this.grpWeight.TabIndex = 6;
			this.grpWeight.TabStop = false;
			this.grpWeight.Text = "Weight";
			// 
			// qvaltxtFiltrationWeight
			// 
			this.qvaltxtFiltrationWeight.Caption = "Filtration";
			this.qvaltxtFiltrationWeight.Location = new System.Drawing.Point(8, 146);
			this.qvaltxtFiltrationWeight.Margin1 = 180;
			this.qvaltxtFiltrationWeight.Margin2 = 305;
			this.qvaltxtFiltrationWeight.Name = "qvaltxtFiltrationWeight";
			this.qvaltxtFiltrationWeight.Size = new System.Drawing.Size(365, 23);
			this.qvaltxtFiltrationWeight.TabIndex = 5;
			// 
			// qvaltxtSulphateRemovalWeight
			// 
			this.qvaltxtSulphateRemovalWeight.Caption = "Sulphate removal";
			this.qvaltxtSulphateRemovalWeight.Location = new System.Drawing.Point(8, 121);
			this.qvaltxtSulphateRemovalWeight.Margin1 = 180;
			this.qvaltxtSulphateRemovalWeight.Margin2 = 305;
			this.qvaltxtSulphateRemovalWeight.Name = "qvaltxtSulphateRemovalWeight";
			this.qvaltxtSulphateRemovalWeight.QValue = null;
			this.qvaltxtSulphateRemovalWeight.Size = new System.Drawing.Size(365, 24);
			this.qvaltxtSulphateRemovalWeight.TabIndex = 4;
			// 
			// qvaltxtVacuumDeaeratorWeight
			// 
			this.qvaltxtVacuumDeaeratorWeight.Caption = "Vacuum deaerator";
			this.qvaltxtVacuumDeaeratorWeight.Location = new System.Drawing.Point(8, 96);
			this.qvaltxtVacuumDeaeratorWeight.Margin1 = 180;
			this.qvaltxtVacuumDeaeratorWeight.Margin2 = 305;
			this.qvaltxtVacuumDeaeratorWeight.Name = "qvaltxtVacuumDeaeratorWeight";
			this.qvaltxtVacuumDeaeratorWeight.Size = new System.Drawing.Size(365, 24);
			this.qvaltxtVacuumDeaeratorWeight.TabIndex = 3;
			// 
			// qvaltxtFineFiltersWeight
			// 
			this.qvaltxtFineFiltersWeight.Caption = "Fine filters";
			this.qvaltxtFineFiltersWeight.Location = new System.Drawing.Point(8, 171);
			this.qvaltxtFineFiltersWeight.Margin1 = 180;
			this.qvaltxtFineFiltersWeight.Margin2 = 305;
			this.qvaltxtFineFiltersWeight.Name = "qvaltxtFineFiltersWeight";
			this.qvaltxtFineFiltersWeight.QValue = null;
			this.qvaltxtFineFiltersWeight.Size = new System.Drawing.Size(365, 24);
			this.qvaltxtFineFiltersWeight.TabIndex = 6;
			// 
			// qvaltxtPumpDriverWeight
			// 
			this.qvaltxtPumpDriverWeight.Caption = "Pump driver";
			this.qvaltxtPumpDriverWeight.Location = new System.Drawing.Point(8, 45);
			this.qvaltxtPumpDriverWeight.Margin1 = 180;
			this.qvaltxtPumpDriverWeight.Margin2 = 305;
			this.qvaltxtPumpDriverWeight.Name = "qvaltxtPumpDriverWeight";
			this.qvaltxtPumpDriverWeight.QValue = null;
			this.qvaltxtPumpDriverWeight.Size = new System.Drawing.Size(365, 24);
			this.qvaltxtPumpDriverWeight.TabIndex = 1;
			// 
			// qvaltxtVFDControllerWeight
			// 
			this.qvaltxtVFDControllerWeight.Caption = "VFD controller";
			this.qvaltxtVFDControllerWeight.Location = new System.Drawing.Point(8, 70);
			this.qvaltxtVFDControllerWeight.Margin1 = 180;
			this.qvaltxtVFDControllerWeight.Margin2 = 305;
			this.qvaltxtVFDControllerWeight.Name = "qvaltxtVFDControllerWeight";
			this.qvaltxtVFDControllerWeight.Size = new System.Drawing.Size(365, 24);
			this.qvaltxtVFDControllerWeight.TabIndex = 2;
			// 
			// qvaltxtPumpWeight
			// 
			this.qvaltxtPumpWeight.Caption = "Pump";
			this.qvaltxtPumpWeight.Location = new System.Drawing.Point(8, 20);
			this.qvaltxtPumpWeight.Margin1 = 180;
			this.qvaltxtPumpWeight.Margin2 = 305;
			this.qvaltxtPumpWeight.Name = "qvaltxtPumpWeight";
			this.qvaltxtPumpWeight.QValue = null;
			this.qvaltxtPumpWeight.Size = new System.Drawing.Size(365, 24);
			this.qvaltxtPumpWeight.TabIndex = 0;
			// 
			// frmTopsideWaterInjection
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(402, 738);
			this.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
			this.Name = "frmTopsideWaterInjection";
			this.Text = "Water injection";
			this.qvalcntMain.ResumeLayout(false);
			this.pnlButtons.ResumeLayout(false);
			this.grpConfiguration.ResumeLayout(false);
			this.grpSulphateRemoval.ResumeLayout(false);
			this.grpDriverType.ResumeLayout(false);
			this.grpPumping.ResumeLayout(false);
			this.grpWeight.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			// Runs whether or not disposing is true, so the base form always gets its own cleanup.
			base.Dispose(disposing);
		}

		#endregion
	}
}
