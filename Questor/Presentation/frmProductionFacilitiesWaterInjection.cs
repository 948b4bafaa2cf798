/*
 * A Windows Forms dialog for viewing and editing a water-injection production facility
 * subcomponent, with its fields grouped into pumping details, driver, configuration and weight.
 * The constructor first runs the designer layout and then assigns the subcomponent through the
 * WaterInjection property. The setter stores the object in two fields and binds each control to a
 * named entry of its property set. That order matters: the controls must exist before binding
 * touches them. Every control starts with a null QValue, so nothing shows data until binding runs.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Forms;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation.QValueControls;
namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// Summary description for frmProductionFacilitiesWaterInjection.
	/// </summary>
	public class frmProductionFacilitiesWaterInjection : frmQValueSubComponentBase
	{
		#region "Windows Forms Designer generated code"
		/// <summary>
		/// Designer container that Dispose releases only when it is non-null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private GroupBox grpConfiguration;
		private QValueCheckBox qvalchkVacuumDeaerator;
		private QValueCheckBox qvalchkFineFilters;
		private GroupBox grpDriverType;
		private Label lblDesignPercent;
		private QValueTextBox qvaltxtNumberOfPumps;
		private QValueTextBox qvaltxtDutyPerPump;
		private QValueComboBox qvalcboDriverType;
		private GroupBox grpPumping;
		private QValueTextBox qvaltxtPumpDuty;
		private QValueTextBox qvaltxtDeliveryPressure;
		private QValueTextBox qvaltxtPumpCapacity;
		private QValueTextBox qvaltxtElevation;
		private QValueTextBox qvaltxtDeratingFactor;
		private QValueTextBox qvaltxtDriverRating;
		private QValueTextBox qvaltxtDeratingBasedOn;
		private QValueTextBox qvaltxtDeratedPower;
		private GroupBox grpWeight;
		private QValueTextBox qvaltxtVacuumDeaerator;
		private QValueTextBox qvaltxtFineFilters;
		private QValueComboBox qvalcboDriverTypeModel;
		private QValueTextBox qvaltxtPumpDriverWeight;
		private QValueTextBox qvaltxtPumpWeight;
		private GroupBox grpSulphateRemoval;
		private QValueCheckBox qvalchkSulphateRemoval;
		private QValueRadioButton qvalradSulphateRemovalOptions;
		private QValueTextBox qvaltxtFiltrationWeight;
		private QValueTextBox qvaltxtSulphateRemovalWeight;
		private QValueTextBox qvaltxtVFDControllerWeight;

		/// <summary>
		/// Creates the controls, nests them in group boxes and places the groups in the base form's
		/// main container. Layout is suspended on each parent while this runs and resumed at the
		/// end. Every QValue is left null here, because real values are attached later in
		/// InitializeQValueControls.
		/// </summary>
		private void InitializeComponent()
		{
			this.grpConfiguration = new GroupBox();
			this.grpSulphateRemoval = new GroupBox();
			this.qvalchkSulphateRemoval = new QValueCheckBox();
			this.qvalradSulphateRemovalOptions = new QValueRadioButton();
			this.qvalchkVacuumDeaerator = new QValueCheckBox();
			this.qvalchkFineFilters = new QValueCheckBox();
			this.grpDriverType = new GroupBox();
			this.qvalcboDriverTypeModel = new QValueComboBox();
			this.lblDesignPercent = new Label();
			this.qvaltxtElevation = new QValueTextBox();
			this.qvaltxtDeratingFactor = new QValueTextBox();
			this.qvaltxtDriverRating = new QValueTextBox();
			this.qvaltxtNumberOfPumps = new QValueTextBox();
			this.qvaltxtDeratingBasedOn = new QValueTextBox();
			this.qvaltxtDeratedPower = new QValueTextBox();
			this.qvaltxtDutyPerPump = new QValueTextBox();
			this.qvalcboDriverType = new QValueComboBox();
			this.grpPumping = new GroupBox();
			this.qvaltxtPumpDuty = new QValueTextBox();
			this.qvaltxtDeliveryPressure = new QValueTextBox();
			this.qvaltxtPumpCapacity = new QValueTextBox();
			this.grpWeight = new GroupBox();
			this.qvaltxtVFDControllerWeight = new QValueTextBox();
			this.qvaltxtFiltrationWeight = new QValueTextBox();
			this.qvaltxtSulphateRemovalWeight = new QValueTextBox();
			this.qvaltxtPumpDriverWeight = new QValueTextBox();
			this.qvaltxtPumpWeight = new QValueTextBox();
			this.qvaltxtVacuumDeaerator = new QValueTextBox();
			this.qvaltxtFineFilters = new QValueTextBox();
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
			this.qvalcntMain.Size = new System.Drawing.Size(403, 712);
			// 
			// pnlButtons
			// 
			this.pnlButtons.Location = new System.Drawing.Point(0, 712);
			this.pnlButtons.Size = new System.Drawing.Size(403, 44);
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(-1335, 11);
			// 
			// cmdCancel
			// 
			this.cmdCancel.Location = new System.Drawing.Point(-1256, 11);
			// 
			// grpConfiguration
			// 
			this.grpConfiguration.Controls.Add(this.grpSulphateRemoval);
			this.grpConfiguration.Controls.Add(this.qvalchkVacuumDeaerator);
			this.grpConfiguration.Controls.Add(this.qvalchkFineFilters);
			this.grpConfiguration.FlatStyle = FlatStyle.System;
			this.grpConfiguration.Location = new System.Drawing.Point(8, 377);
			this.grpConfiguration.Name = "grpConfiguration";
			this.grpConfiguration.Size = new System.Drawing.Size(383, 133);
			this.grpConfiguration.TabIndex = 5;
			this.grpConfiguration.TabStop = false;
			this.grpConfiguration.Text = "Configuration";
			// 
			// grpSulphateRemoval
			// 
			this.grpSulphateRemoval.Controls.Add(this.qvalchkSulphateRemoval);
			this.grpSulphateRemoval.Controls.Add(this.qvalradSulphateRemovalOptions);
			this.grpSulphateRemoval.Location = new System.Drawing.Point(7, 41);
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
			this.qvalchkVacuumDeaerator.Location = new System.Drawing.Point(8, 18);
			this.qvalchkVacuumDeaerator.Name = "qvalchkVacuumDeaerator";
			this.qvalchkVacuumDeaerator.QValue = null;
			this.qvalchkVacuumDeaerator.Size = new System.Drawing.Size(132, 20);
			this.qvalchkVacuumDeaerator.TabIndex = 0;
			// 
			// qvalchkFineFilters
			// 
			this.qvalchkFineFilters.Caption = "Fine filters";
			this.qvalchkFineFilters.Location = new System.Drawing.Point(8, 105);
			this.qvalchkFineFilters.Name = "qvalchkFineFilters";
			this.qvalchkFineFilters.QValue = null;
			this.qvalchkFineFilters.Size = new System.Drawing.Size(132, 20);
			this.qvalchkFineFilters.TabIndex = 1;
			// 
			// grpDriverType
			// 
			this.grpDriverType.Controls.Add(this.qvalcboDriverTypeModel);
			this.grpDriverType.Controls.Add(this.lblDesignPercent);
			this.grpDriverType.Controls.Add(this.qvaltxtElevation);
			this.grpDriverType.Controls.Add(this.qvaltxtDeratingFactor);
			this.grpDriverType.Controls.Add(this.qvaltxtDriverRating);
			this.grpDriverType.Controls.Add(this.qvaltxtNumberOfPumps);
			this.grpDriverType.Controls.Add(this.qvaltxtDeratingBasedOn);
			this.grpDriverType.Controls.Add(this.qvaltxtDeratedPower);
			this.grpDriverType.Controls.Add(this.qvaltxtDutyPerPump);
			this.grpDriverType.Controls.Add(this.qvalcboDriverType);
			this.grpDriverType.FlatStyle = FlatStyle.System;
			this.grpDriverType.Location = new System.Drawing.Point(8, 117);
			this.grpDriverType.Name = "grpDriverType";
			this.grpDriverType.Size = new System.Drawing.Size(383, 254);
			this.grpDriverType.TabIndex = 4;
			this.grpDriverType.TabStop = false;
			this.grpDriverType.Text = "Driver";
			// 
			// qvalcboDriverTypeModel
			// 
			this.qvalcboDriverTypeModel.Caption = "Driver model";
			this.qvalcboDriverTypeModel.Location = new System.Drawing.Point(8, 198);
			this.qvalcboDriverTypeModel.Margin1 = 180;
			this.qvalcboDriverTypeModel.Margin2 = 360;
			this.qvalcboDriverTypeModel.Name = "qvalcboDriverTypeModel";
			this.qvalcboDriverTypeModel.QValue = null;
			this.qvalcboDriverTypeModel.Size = new System.Drawing.Size(365, 24);
			this.qvalcboDriverTypeModel.TabIndex = 6;
			this.qvalcboDriverTypeModel.UseEnumeration = true;
			// 
			// lblDesignPercent
			// 
			this.lblDesignPercent.Location = new System.Drawing.Point(316, 175);
			this.lblDesignPercent.Name = "lblDesignPercent";
			this.lblDesignPercent.Size = new System.Drawing.Size(40, 20);
			this.lblDesignPercent.TabIndex = 8;
			this.lblDesignPercent.Text = "%";
			// 
			// qvaltxtElevation
			// 
			this.qvaltxtElevation.Caption = "Elevation";
			this.qvaltxtElevation.Location = new System.Drawing.Point(8, 98);
			this.qvaltxtElevation.Margin1 = 180;
			this.qvaltxtElevation.Margin2 = 305;
			this.qvaltxtElevation.Name = "qvaltxtElevation";
			this.qvaltxtElevation.QValue = null;
			this.qvaltxtElevation.Size = new System.Drawing.Size(365, 24);
			this.qvaltxtElevation.TabIndex = 3;
			// 
			// qvaltxtDeratingFactor
			// 
			this.qvaltxtDeratingFactor.Caption = "Derating factor";
			this.qvaltxtDeratingFactor.Location = new System.Drawing.Point(8, 48);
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
			this.qvaltxtDriverRating.Location = new System.Drawing.Point(8, 223);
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
			this.qvaltxtNumberOfPumps.Location = new System.Drawing.Point(8, 148);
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
			this.qvaltxtDeratingBasedOn.Location = new System.Drawing.Point(8, 73);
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
			this.qvaltxtDeratedPower.Location = new System.Drawing.Point(8, 123);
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
			this.qvaltxtDutyPerPump.Location = new System.Drawing.Point(8, 172);
			this.qvaltxtDutyPerPump.Margin1 = 180;
			this.qvaltxtDutyPerPump.Margin2 = 305;
			this.qvaltxtDutyPerPump.Name = "qvaltxtDutyPerPump";
			this.qvaltxtDutyPerPump.QValue = null;
			this.qvaltxtDutyPerPump.Size = new System.Drawing.Size(365, 24);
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
			this.qvalcboDriverType.Size = new System.Drawing.Size(365, 24);
			this.qvalcboDriverType.TabIndex = 0;
			this.qvalcboDriverType.UseEnumeration = false;
			// 
			// grpPumping
			// 
			this.grpPumping.Controls.Add(this.qvaltxtPumpDuty);
			this.grpPumping.Controls.Add(this.qvaltxtDeliveryPressure);
			this.grpPumping.Controls.Add(this.qvaltxtPumpCapacity);
			this.grpPumping.FlatStyle = FlatStyle.System;
			this.grpPumping.Location = new System.Drawing.Point(8, 12);
			this.grpPumping.Name = "grpPumping";
			this.grpPumping.Size = new System.Drawing.Size(383, 99);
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
			this.qvaltxtPumpDuty.QValue = null;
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
			this.qvaltxtDeliveryPressure.QValue = null;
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
			this.qvaltxtPumpCapacity.QValue = null;
			this.qvaltxtPumpCapacity.Size = new System.Drawing.Size(365, 24);
			this.qvaltxtPumpCapacity.TabIndex = 0;
			// 
			// grpWeight
			// 
			this.grpWeight.Controls.Add(this.qvaltxtVFDControllerWeight);
			this.grpWeight.Controls.Add(this.qvaltxtFiltrationWeight);
			this.grpWeight.Controls.Add(this.qvaltxtSulphateRemovalWeight);
			this.grpWeight.Controls.Add(this.qvaltxtPumpDriverWeight);
			this.grpWeight.Controls.Add(this.qvaltxtPumpWeight);
			this.grpWeight.Controls.Add(this.qvaltxtVacuumDeaerator);
			this.grpWeight.Controls.Add(this.qvaltxtFineFilters);
			this.grpWeight.FlatStyle = FlatStyle.Flat;
			this.grpWeight.Location = new System.Drawing.Point(8, 513);
			this.grpWeight.Name = "grpWeight";
			this.grpWeight.Size = new System.Drawing.Size(383, 193);
			this.grpWeight.TabIndex = 6;
			this.grpWeight.TabStop = false;
			this.grpWeight.Text = "Weight";
			// 
			// qvaltxtVFDControllerWeight
			// 
			this.qvaltxtVFDControllerWeight.Caption = "VFD controller";
			this.qvaltxtVFDControllerWeight.Location = new System.Drawing.Point(7, 68);
			this.qvaltxtVFDControllerWeight.Margin1 = 180;
			this.qvaltxtVFDControllerWeight.Margin2 = 305;
			this.qvaltxtVFDControllerWeight.Name = "qvaltxtVFDControllerWeight";
			this.qvaltxtVFDControllerWeight.QValue = null;
			this.qvaltxtVFDControllerWeight.Size = new System.Drawing.Size(365, 24);
			this.qvaltxtVFDControllerWeight.TabIndex = 2;
			// 
			// qvaltxtFiltrationWeight
			// 
			this.qvaltxtFiltrationWeight.Caption = "Filtration";
			this.qvaltxtFiltrationWeight.Location = new System.Drawing.Point(6, 140);
			this.qvaltxtFiltrationWeight.Margin1 = 180;
			this.qvaltxtFiltrationWeight.Margin2 = 305;
			this.qvaltxtFiltrationWeight.Name = "qvaltxtFiltrationWeight";
			this.qvaltxtFiltrationWeight.QValue = null;
			this.qvaltxtFiltrationWeight.Size = new System.Drawing.Size(365, 24);
			this.qvaltxtFiltrationWeight.TabIndex = 5;
			// 
			// qvaltxtSulphateRemovalWeight
			// 
			this.qvaltxtSulphateRemovalWeight.Caption = "Sulphate removal";
			this.qvaltxtSulphateRemovalWeight.Location = new System.Drawing.Point(6, 116);
			this.qvaltxtSulphateRemovalWeight.Margin1 = 180;
			this.qvaltxtSulphateRemovalWeight.Margin2 = 305;
			this.qvaltxtSulphateRemovalWeight.Name = "qvaltxtSulphateRemovalWeight";
			this.qvaltxtSulphateRemovalWeight.QValue = null;
			this.qvaltxtSulphateRemovalWeight.Size = new System.Drawing.Size(365, 24);
			this.qvaltxtSulphateRemovalWeight.TabIndex = 4;
			// 
			// qvaltxtPumpDriverWeight
			// 
			this.qvaltxtPumpDriverWeight.Caption = "Pump driver";
			this.qvaltxtPumpDriverWeight.Location = new System.Drawing.Point(7, 44);
			this.qvaltxtPumpDriverWeight.Margin1 = 180;
			this.qvaltxtPumpDriverWeight.Margin2 = 305;
			this.qvaltxtPumpDriverWeight.Name = "qvaltxtPumpDriverWeight";
			this.qvaltxtPumpDriverWeight.QValue = null;
			this.qvaltxtPumpDriverWeight.Size = new System.Drawing.Size(365, 24);
			this.qvaltxtPumpDriverWeight.TabIndex = 1;
			// 
			// qvaltxtPumpWeight
			// 
			this.qvaltxtPumpWeight.Caption = "Pump";
			this.qvaltxtPumpWeight.Location = new System.Drawing.Point(7, 20);
			this.qvaltxtPumpWeight.Margin1 = 180;
			this.qvaltxtPumpWeight.Margin2 = 305;
			this.qvaltxtPumpWeight.Name = "qvaltxtPumpWeight";
			this.qvaltxtPumpWeight.QValue = null;
			this.qvaltxtPumpWeight.Size = new System.Drawing.Size(365, 24);
			this.qvaltxtPumpWeight.TabIndex = 0;
			// 
			// qvaltxtVacuumDeaerator
			// 
			this.qvaltxtVacuumDeaerator.Caption = "Vacuum deaerator";
			this.qvaltxtVacuumDeaerator.Location = new System.Drawing.Point(6, 92);
			this.qvaltxtVacuumDeaerator.Margin1 = 180;
			this.qvaltxtVacuumDeaerator.Margin2 = 305;
			this.qvaltxtVacuumDeaerator.Name = "qvaltxtVacuumDeaerator";
			this.qvaltxtVacuumDeaerator.QValue = null;
			this.qvaltxtVacuumDeaerator.Size = new System.Drawing.Size(365, 24);
			this.qvaltxtVacuumDeaerator.TabIndex = 3;
			// 
			// qvaltxtFineFilters
			// 
			this.qvaltxtFineFilters.Caption = "Fine filters";
			this.qvaltxtFineFilters.Location = new System.Drawing.Point(6, 164);
			this.qvaltxtFineFilters.Margin1 = 180;
			this.qvaltxtFineFilters.Margin2 = 305;
			this.qvaltxtFineFilters.Name = "qvaltxtFineFilters";
			this.qvaltxtFineFilters.QValue = null;
			this.qvaltxtFineFilters.Size = new System.Drawing.Size(365, 24);
			this.qvaltxtFineFilters.TabIndex = 6;
			// 
			// frmProductionFacilitiesWaterInjection
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(403, 756);
			this.Name = "frmProductionFacilitiesWaterInjection";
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
		#endregion
		#region "Local Variables"
		/// <summary>
		/// Domain component being edited; it stays null until the constructor assigns it through
		/// the WaterInjection property.
		/// </summary>
		private ProductionFacilityWaterInjection _WaterInjection = null;
		/// <summary>
		/// Engine view of the same object, used for property lookups by key.
		/// </summary>
		private IQTechnicalEngine _WaterInjectionTE = null;
		#endregion
		#region "Constructor & Destructor"
		/// <summary>
		/// The subcomponent must be a ProductionFacilityWaterInjection, or the cast throws
		/// InvalidCastException before any control is bound.
		/// </summary>
		public frmProductionFacilitiesWaterInjection(QFieldDevSubComponent subComponent, QFieldDevComponent parentComponent) : base(subComponent, parentComponent)
		{
			//This call is required by the Windows Form Designer.
			InitializeComponent();
			//Add any initialization after the InitializeComponent() call
			WaterInjection = (ProductionFacilityWaterInjection)subComponent;
        }

		/// <summary>
		/// Releases the designer container only on an explicit dispose, then lets the base form
		/// release its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
        #endregion

        #region "Own methods"
        /// <summary>
        /// Binds every control to its named property, so each key must exist in the engine's
        /// property set.
        /// </summary>
        private void InitializeQValueControls()
		{
			// Cached once so that the keyed lookups below read a single property set.
			QProperties Props = _WaterInjectionTE.Properties;
			// Registers the component with the base form, which keeps the bound values in step
			// with it.
			base.ComponentForSynchronisation = _WaterInjection;
			qvaltxtPumpCapacity.QValue = Props["Capacity"];
			qvaltxtDeliveryPressure.QValue = Props["Pressure"];
			qvaltxtPumpDuty.QValue = Props["PumpDuty"];
			// Enumeration mode is switched on here as well as in the designer, before the value is
			// bound, so the model list comes from the property itself.
			qvalcboDriverTypeModel.UseEnumeration = true;
			qvalcboDriverTypeModel.QValue = Props["DriverTurbineType"];
			qvaltxtElevation.QValue = Props["Elevation"];
			// Elevation and derating basis are shown for reference only, and like driver rating
			// they cannot be edited here.
			qvaltxtElevation.ReadOnly = true;
			qvaltxtDeratingFactor.QValue = Props["DeratingFactor"];
			qvaltxtDeratingBasedOn.QValue = Props["DeratingBasedOn"];
			qvaltxtDeratingBasedOn.ReadOnly = true;
			qvaltxtDeratedPower.QValue = Props["DeratedPower"];
			qvaltxtDriverRating.QValue = Props["DriverRating"];
			// These three lookups go through _WaterInjectionTE.Properties directly, which is the
			// same set that Props holds.
			qvaltxtPumpWeight.QValue = _WaterInjectionTE.Properties["PumpWeight"];
			qvaltxtPumpDriverWeight.QValue = _WaterInjectionTE.Properties["PumpDriverWeight"];
			qvaltxtVFDControllerWeight.QValue = _WaterInjectionTE.Properties["VFDControllerWeight"];
			qvaltxtFineFilters.QValue = Props["FineFilterWeight"];
			qvaltxtVacuumDeaerator.QValue = Props["VacuumDeaeratorWeight"];
			qvaltxtSulphateRemovalWeight.QValue = Props["SulphateRemovalWeight"];
			qvaltxtFiltrationWeight.QValue = Props["SulphateRemovalFilterWeight"];
			qvalchkSulphateRemoval.QValue = Props["SulphateRemoval"];
			// The filter option value is held until the option list exists, since the radio group
			// is built and selected in one call.
			QValue sulphateRemovalFilterOption = Props["SulphateRemovalFilterOption"];
			qvaltxtNumberOfPumps.QValue = Props["NumberOfPumps"];
			qvaltxtDutyPerPump.QValue = Props["DutyPerPump"];
			qvalchkFineFilters.QValue = Props["FineFilters"];
			qvalchkVacuumDeaerator.QValue = Props["VacuumDeaerator"];
			// The item list is set before the value so the combo can match the stored driver type
			// against the listed choices.
			ListDictionary DriverTypes = ProductionFacilityWaterInjection.UIDriverTypes();
			QValue DriverType = Props["DriverType"];
            qvalcboDriverType.UseEnumeration = true;
            qvalcboDriverType.Items = DriverTypes;
			qvalcboDriverType.QValue = DriverType;
			// Unlike the driver-type list, which comes from a static method, the filtration
			// options come from this component instance.
			ListDictionary SulphateRemovalFiltrationOptions = _WaterInjection.UISulphateRemovalFiltrationOptions();
			// One radio button per filtration option, laid out in a single column of that many
			// rows.
			qvalradSulphateRemovalOptions.DimensionQRadioButton(SulphateRemovalFiltrationOptions, SulphateRemovalFiltrationOptions.Count, 1, 170, 20, 120, 20, sulphateRemovalFilterOption);
		}
		#endregion
		#region "Public Properties"
		/// <summary>
		/// Assigning this property triggers binding, so it must only be set once
		/// InitializeComponent has created the controls.
		/// </summary>
		public ProductionFacilityWaterInjection WaterInjection
{
			get
			{
				return _WaterInjection;
			}

            set
            {
                _WaterInjection = value;
                // The same object serves as both the domain component and its technical engine, so
                // the form reads every property through the engine's property set.
                _WaterInjectionTE = value;
                // Assigning null keeps the current bindings, because control initialisation runs
                // only for a non-null component.
                if (value != null)
                {
                    // Each non-null assignment reruns the whole binding and replaces every
                    // control's QValue. It also rebuilds the sulphate-removal radio group from the
                    // new component's options.
                    InitializeQValueControls();
                }
            }
        }
		#endregion
	}
}
