/*
 * A WinForms panel that shows and edits a power generation component through QValue child controls
 * grouped under Derating, Capacity, Driver and Weights, all inside one QValueContainer. Assigning
 * ComponentForSynchronisation stores the component, reads it again as IQTechnicalEngine, and binds
 * each child control to a named entry of its Properties, then applies the visibility rules in
 * RefreshEnabling. The container's ValueChanged and LockStatusChanged events are passed on from
 * this panel, with the child control that fired them as sender. RefreshValues and the
 * EnabledChanged handlers depend on a component having been assigned first.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Presentation
{
	#region PowerSharedControl class

	public class PowerSharedControl : UserControl
	{
		#region Construction

		#region PowerSharedControl
		/// <summary>
		/// PowerSharedControl constructor.
		/// </summary>
		public PowerSharedControl()
		{
			InitializeComponent();
		}
		#endregion

		#endregion //Construction

		#region MemberVariables
		/// <summary>
		/// The component being edited, also handed to the container as its synchronisation key;
		/// null until ComponentForSynchronisation is set.
		/// </summary>
		PowerShared _PowerGen;
		/// <summary>
		/// The same object as _PowerGen, read through IQTechnicalEngine only to reach its
		/// Properties; both fields are always written together in the setter.
		/// </summary>
		IQTechnicalEngine _PowerGenTE;

		#endregion //MemberVariables
		/// <summary>
		/// Subscribers get the changed child control as sender, so they can tell which field
		/// changed.
		/// </summary>
		[Category("QValue")]
		[Description("Occurs when the user causes the value of the control to change.")]
		public event ValueChangedEventHandler ValueChanged;
		/// <summary>
		/// The sender passed on is the child QValueControl, not this panel.
		/// </summary>
		protected void RaiseValueChanged(QValueControl QValueCtl)
		{
			if (ValueChanged != null)
			{
				ValueChanged(QValueCtl, System.EventArgs.Empty);
			}
		}
		[Category("QValue")]
		[Description("Occurs when the lock status of the control changes.")]
		public event LockStatusChangedEventHandler LockStatusChanged;
		/// <summary>
		/// Works like RaiseValueChanged: the lock change is forwarded with the child control as
		/// sender.
		/// </summary>
		protected void RaiseLockStatusChanged(QValueControl QValueCtl)
		{
			if (LockStatusChanged != null)
			{
				LockStatusChanged(QValueCtl, System.EventArgs.Empty);
			}
		}

		#region #properties #browsable(no)
		/// <summary>
		/// Hidden from the designer property grid, so the component is only assigned in code at run
		/// time.
		/// </summary>
		[Browsable(false)]
		[DefaultValue(null)]
		#region ComponentForSynchronisation
		/// <summary>
		/// ComponentForSynchronization is the piece of data that must be set as a key when utilizing a UpdateHandler.  The component of a control acts as a key to a UpdateHandler.
		/// </summary>
		public PowerShared ComponentForSynchronisation
		{
			get
			{
				return _PowerGen;
			}
			set
			{
				_PowerGen = value;
				// Direct cast: a value that does not implement IQTechnicalEngine throws here,
				// while null passes through and leaves every field unbound.
				_PowerGenTE = (IQTechnicalEngine)value;
				// Binding runs on every assignment, so setting a new component rebinds every
				// control to it.
				this.InitializeQValueControls();
			}
		}
		#endregion
		#endregion //#properties #browsable(no)

		#region Initialize
		public void RefreshValues()
		{

			// Values are refreshed first so the visibility rules read the updated component.
			this.qvalcntMain.RefreshValues();
			this.RefreshEnabling();
		}

		void InitializeQValueControls()
		{

			// The container always gets the new key, even null; only the property binding below is
			// skipped when there is no component.
			this.qvalcntMain.ComponentForSynchronisation = (IRecalculable)_PowerGen;
			if (_PowerGenTE != null)
			{
				// Each control is bound by a string key, so the keys must match the names in the
				// component's Properties.
				QProperties props = _PowerGenTE.Properties;
				//Derating
                this.qvaltxtAmbientTemperature.QValue = props["DeratingAmbientTemperature"];
                this.qvaltxtDeratingFactor.QValue = props["DeratingFactor"];
                this.qvaltxtTotalPowerDerated.QValue = props["CapacityTotalPowerDerated"];
                //Capacity
                this.qvaltxtPowerFactor.QValue = props["PowerFactor"];
				this.qvaltxtDesignPower.QValue = props["CapacityDesignPower"];
                this.qvaltxtTraining.QValue = props["CapacityTraining"];
                this.qvaltxtSparing.QValue = props["CapacitySparing"];
				//Driver type
				this.qvalradDriverType.DimensionQRadioButton(UIDriverTypesEn(), 3, 1, 150, 20, 150, 20, props["DriverType"]);

				//Top Aligning the QRadionButton
				this.qvalradDriverType.Controls[1].Left = 90;
				// Assumes DimensionQRadioButton built at least three child buttons; fewer would
				// throw here. The second and third are moved to x=90 and x=220 (90+130) and
				// brought to the front so they sit on the first row beside the first.
				this.qvalradDriverType.Controls[1].BringToFront();
				this.qvalradDriverType.Controls[2].Left = 90+130;
				this.qvalradDriverType.Controls[2].BringToFront();

                //Turbine type
                this.qvalcboTurbineDriverType.UseEnumeration = true;
				// The turbine combo was built with UseEnumeration false, so it is turned on here
				// before its value is bound.
				this.qvalcboTurbineDriverType.QValue = props["DriverTurbineType"];
                //Microturbine type Ext.
                this.qvalcboMicroturbineDriverType.UseEnumeration = true;
                // The microturbine list comes from the component itself, and it is assigned before
                // QValue.
                this.qvalcboMicroturbineDriverType.Items = _PowerGen.MicroturbineDriverList;
                this.qvalcboMicroturbineDriverType.QValue = props["DriverMicroturbineType"];
                //Driver power
                this.qvaltxtTurbineRating.QValue = props["DriverPower"];
                //Weights
                this.qvaltxtWeightGeneratorSet.QValue = props["WeightGeneratorSet"];
                this.qvaltxtWeightDistribution.QValue = props["WeightDistribution"];
                this.qvaltxtWeightEmergencyPower.QValue = props["WeightEmergency"];

                // Visibility rules run only after a component is bound; with null the controls
                // keep their last binding and visibility.
                RefreshEnabling();
			}
		}

		/// <summary>
		/// Returns the shared list of driver types used to build the radio buttons.
		/// </summary>
		static System.Collections.Specialized.ListDictionary UIDriverTypesEn()
		{
			return SharedListsUI.UIPowerGenerationDriverTypesEn();
		}

        /// <summary>
        /// Requires a component to be set; _PowerGen is dereferenced with no null check, so
        /// RefreshValues before ComponentForSynchronisation also fails here.
        /// </summary>
        private void RefreshEnabling()
		{
            // Power Generation
            bool spareUnitEnabled = _PowerGen.Adapter.PowerType == PowerGenerationType.GenerationAndDistribution;
			// The sparing percent label shows only for local (prime) power generation.
			this.lblSparingUnit.Visible = spareUnitEnabled;

			// Driver Type
			this.qvalcboTurbineDriverType.Visible = !_PowerGen.IsMicroturbine;
			// Both driver combos sit at (8, 48), so exactly one of them is visible at a time.
			this.qvalcboMicroturbineDriverType.Visible = _PowerGen.IsMicroturbine;
		}


		#endregion //Initialize

		#region Events
        #region Enabling Events
        /// <summary>
        /// A change in a control's Enabled state re-runs the visibility rules, keeping them in step
        /// with the component.
        /// </summary>
        private void qvaltxtSparing_EnabledChanged(object sender, EventArgs e)
        {
            this.RefreshEnabling();
        }
        private void qvalcboTurbineDriverType_EnabledChanged(object sender, EventArgs e)
        {
			this.RefreshEnabling();
		}
        private void qvalcboMicroturbineDriverType_EnabledChanged(object sender, EventArgs e)
        {
			this.RefreshEnabling();
		}
		#endregion


		#region MainContainerEvents
		/// <summary>
		/// Wired to the container in InitializeComponent; the sender is the child control whose
		/// lock changed.
		/// </summary>
		private void qvalcntMain_LockStatusChanged(object sender, EventArgs e)
		{
			// Any sender that is not a QValueControl is forwarded as null.
			QValueControl qvalCtl = sender as QValueControl;
			this.RaiseLockStatusChanged(qvalCtl);

		}

		/// <summary>
		/// Same forwarding as for lock changes; a sender that is not a QValueControl arrives as
		/// null.
		/// </summary>
		private void qvalcntMain_ValueChanged(object sender, EventArgs e)
		{
			QValueControl qvalCtl = sender as QValueControl;
			this.RaiseValueChanged(qvalCtl);
		}
		#endregion
		#endregion

		#region Layout
		/// <summary>
		/// The designer's container for components; Dispose releases it only when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Parent of all four group boxes; every ValueChanged and LockStatusChanged this panel
		/// raises comes through it.
		/// </summary>
		private QValueControls.QValueContainer qvalcntMain;
		private GroupBox grpDerating;
		private QValueControls.QValueTextBox qvaltxtAmbientTemperature;
		private QValueControls.QValueTextBox qvaltxtDeratingFactor;
		private GroupBox grpCapacity;
		/// <summary>
		/// Shows "%" at x=259, just right of qvaltxtSparing, which spans 8 to 257 (8 + 249).
		/// </summary>
		private Label lblSparingUnit;
		private QValueControls.QValueTextBox qvaltxtTraining;
		private QValueControls.QValueTextBox qvaltxtSparing;
		private QValueControls.QValueTextBox qvaltxtTotalPowerDerated;
		private QValueControls.QValueTextBox qvaltxtDesignPower;
		private GroupBox grpDriverType;
		private QValueControls.QValueTextBox qvaltxtTurbineRating;
		private QValueControls.QValueComboBox qvalcboTurbineDriverType;
		private QValueControls.QValueRadioButton qvalradDriverType;
		private GroupBox grpWeights;
		private QValueControls.QValueTextBox qvaltxtWeightGeneratorSet;
		private QValueControls.QValueTextBox qvaltxtWeightDistribution;
		private QValueControls.QValueTextBox qvaltxtWeightEmergencyPower;
		private QValueControls.QValueTextBox qvaltxtPowerFactor;
		private QValueControls.QValueComboBox qvalcboMicroturbineDriverType;

		/// <summary>
		/// Owned components are released only on an explicit dispose (disposing true); the base
		/// class is then always called.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout with layout suspended. The groups are stacked with a small gap:
		/// Derating at y=4 (ends 76), Capacity at 80 (ends 226), Driver at 232 (ends 310) and
		/// Weights at 314 (ends 414). All of them fit in the 322x422 container, which is docked to
		/// fill the panel. It also wires the container's two events and the EnabledChanged handlers
		/// for the sparing field and both driver combos.
		/// </summary>
		private void InitializeComponent()
		{
			qvalcntMain = new QValueControls.QValueContainer();
			grpDerating = new GroupBox();
			qvaltxtAmbientTemperature = new QValueControls.QValueTextBox();
			qvaltxtDeratingFactor = new QValueControls.QValueTextBox();
			grpCapacity = new GroupBox();
			lblSparingUnit = new Label();
			qvaltxtSparing = new QValueControls.QValueTextBox();
			qvaltxtTraining = new QValueControls.QValueTextBox();
			qvaltxtDesignPower = new QValueControls.QValueTextBox();
			qvaltxtPowerFactor = new QValueControls.QValueTextBox();
			qvaltxtTotalPowerDerated = new QValueControls.QValueTextBox();
			grpDriverType = new GroupBox();
			qvalcboMicroturbineDriverType = new QValueControls.QValueComboBox();
			qvaltxtTurbineRating = new QValueControls.QValueTextBox();
			qvalcboTurbineDriverType = new QValueControls.QValueComboBox();
			qvalradDriverType = new QValueControls.QValueRadioButton();
			grpWeights = new GroupBox();
			qvaltxtWeightGeneratorSet = new QValueControls.QValueTextBox();
			qvaltxtWeightDistribution = new QValueControls.QValueTextBox();
			qvaltxtWeightEmergencyPower = new QValueControls.QValueTextBox();
			qvalcntMain.SuspendLayout();
			grpDerating.SuspendLayout();
			grpCapacity.SuspendLayout();
			grpDriverType.SuspendLayout();
			grpWeights.SuspendLayout();
			SuspendLayout();
			//
			//qvalcntMain
			//
			qvalcntMain.Controls.Add(grpDerating);
			qvalcntMain.Controls.Add(grpCapacity);
			qvalcntMain.Controls.Add(grpDriverType);
			qvalcntMain.Controls.Add(grpWeights);
			qvalcntMain.Dock = System.Windows.Forms.DockStyle.Fill;
			qvalcntMain.Location = new System.Drawing.Point(0, 0);
			qvalcntMain.Name = "qvalcntMain";
			qvalcntMain.Size = new System.Drawing.Size(322, 422);
			qvalcntMain.TabIndex = 0;
			qvalcntMain.ValueChanged +=new ValueChangedEventHandler(qvalcntMain_ValueChanged);
			qvalcntMain.LockStatusChanged +=new LockStatusChangedEventHandler(qvalcntMain_LockStatusChanged);
			//
			//grpDerating
			//
			grpDerating.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			grpDerating.Controls.Add(qvaltxtAmbientTemperature);
			grpDerating.Controls.Add(qvaltxtDeratingFactor);
			grpDerating.FlatStyle = System.Windows.Forms.FlatStyle.System;
			grpDerating.Location = new System.Drawing.Point(3, 4);
			grpDerating.Name = "grpDerating";
			grpDerating.Size = new System.Drawing.Size(316, 72);
			grpDerating.TabIndex = 7;
			grpDerating.TabStop = false;
			grpDerating.Text = "Derating";
			//
			//qvaltxtAmbientTemperature
			//
            qvaltxtAmbientTemperature.Caption = "Ambient temperature";
            qvaltxtAmbientTemperature.Location = new System.Drawing.Point(8, 20);
            qvaltxtAmbientTemperature.Margin1 = 176;
            qvaltxtAmbientTemperature.Margin2 = 246;
            qvaltxtAmbientTemperature.Name = "qvaltxtAmbientTemperature";
            qvaltxtAmbientTemperature.Size = new System.Drawing.Size(300, 24);
            qvaltxtAmbientTemperature.TabIndex = 0;
			qvaltxtAmbientTemperature.TabStop = false;
			//
			//qvaltxtDeratingFactor
			//
			qvaltxtDeratingFactor.Caption = "Derating factor";
			qvaltxtDeratingFactor.Location = new System.Drawing.Point(8, 44);
			qvaltxtDeratingFactor.Margin1 = 176;
			qvaltxtDeratingFactor.Margin2 = 246;
			qvaltxtDeratingFactor.Name = "qvaltxtDeratingFactor";
			qvaltxtDeratingFactor.Size = new System.Drawing.Size(300, 24);
			qvaltxtDeratingFactor.TabIndex = 1;
			qvaltxtDeratingFactor.TabStop = false;
			//
			//grpCapacity
			//
			grpCapacity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			grpCapacity.Controls.Add(lblSparingUnit);
			grpCapacity.Controls.Add(qvaltxtSparing);
			grpCapacity.Controls.Add(qvaltxtTraining);
            grpCapacity.Controls.Add(qvaltxtDesignPower);
            grpCapacity.Controls.Add(qvaltxtPowerFactor);
			grpCapacity.Controls.Add(qvaltxtTotalPowerDerated);
            grpCapacity.FlatStyle = System.Windows.Forms.FlatStyle.System;
			grpCapacity.Location = new System.Drawing.Point(3, 80);
			grpCapacity.Name = "grpCapacity";
            grpCapacity.Size = new System.Drawing.Size(316, 146);
			grpCapacity.TabIndex = 8;
			grpCapacity.TabStop = false;
			grpCapacity.Text = "Capacity";
			//
			//lblSparingUnit
			//
			lblSparingUnit.Location = new System.Drawing.Point(259, 115);
			lblSparingUnit.Name = "lblSparingUnit";
			lblSparingUnit.Size = new System.Drawing.Size(29, 24);
			lblSparingUnit.TabIndex = 5;
			lblSparingUnit.Text = "%";
			lblSparingUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//qvaltxtSparing
			//
            qvaltxtSparing.Caption = "Design duty/generator";
            qvaltxtSparing.Location = new System.Drawing.Point(8, 116);
			qvaltxtSparing.Margin1 = 176;
			qvaltxtSparing.Margin2 = 246;
			qvaltxtSparing.Name = "qvaltxtSparing";
			qvaltxtSparing.Size = new System.Drawing.Size(249, 24);
			qvaltxtSparing.TabIndex = 4;
			qvaltxtSparing.TabStop = false;
			qvaltxtSparing.EnabledChanged += new System.EventHandler(qvaltxtSparing_EnabledChanged);
			//
			//qvaltxtTraining
			//
            qvaltxtTraining.Caption = "Number of generators";
            qvaltxtTraining.Location = new System.Drawing.Point(8, 92);
			qvaltxtTraining.Margin1 = 176;
			qvaltxtTraining.Margin2 = 246;
			qvaltxtTraining.Name = "qvaltxtTraining";
			qvaltxtTraining.Size = new System.Drawing.Size(296, 24);
			qvaltxtTraining.TabIndex = 3;
			qvaltxtTraining.TabStop = false;
			//
			//qvaltxtDesignPower
			//
            qvaltxtDesignPower.Caption = "Design power";
            qvaltxtDesignPower.Location = new System.Drawing.Point(8, 68);
			qvaltxtDesignPower.Margin1 = 176;
			qvaltxtDesignPower.Margin2 = 246;
			qvaltxtDesignPower.Name = "qvaltxtDesignPower";
			qvaltxtDesignPower.Size = new System.Drawing.Size(296, 24);
			qvaltxtDesignPower.TabIndex = 2;
			qvaltxtDesignPower.TabStop = false;
			//
			//qvaltxtPowerFactor
			//
            qvaltxtPowerFactor.Caption = "Power factor";
            qvaltxtPowerFactor.Location = new System.Drawing.Point(8, 44);
			qvaltxtPowerFactor.Margin1 = 176;
			qvaltxtPowerFactor.Margin2 = 246;
			qvaltxtPowerFactor.Name = "qvaltxtPowerFactor";
			qvaltxtPowerFactor.Size = new System.Drawing.Size(249, 24);
			qvaltxtPowerFactor.TabIndex = 1;
			qvaltxtPowerFactor.TabStop = false;
			//
			//qvaltxtTotalPowerDerated
			//
            qvaltxtTotalPowerDerated.Caption = "Total power (derated)";
            qvaltxtTotalPowerDerated.Location = new System.Drawing.Point(8, 20);
			qvaltxtTotalPowerDerated.Margin1 = 176;
			qvaltxtTotalPowerDerated.Margin2 = 246;
			qvaltxtTotalPowerDerated.Name = "qvaltxtTotalPowerDerated";
			qvaltxtTotalPowerDerated.Size = new System.Drawing.Size(296, 24);
			qvaltxtTotalPowerDerated.TabIndex = 0;
			qvaltxtTotalPowerDerated.TabStop = false;
			//
			//grpDriverType
			//
			grpDriverType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			grpDriverType.Controls.Add(qvalcboMicroturbineDriverType);
			grpDriverType.Controls.Add(qvaltxtTurbineRating);
			grpDriverType.Controls.Add(qvalcboTurbineDriverType);
			grpDriverType.Controls.Add(qvalradDriverType);
			grpDriverType.FlatStyle = System.Windows.Forms.FlatStyle.System;
			grpDriverType.Location = new System.Drawing.Point(3, 232);
			grpDriverType.Name = "grpDriverType";
			grpDriverType.Size = new System.Drawing.Size(316, 78);
			grpDriverType.TabIndex = 9;
			grpDriverType.TabStop = false;
			grpDriverType.Text = "Driver";
			//
			//qvalcboMicroturbineDriverType
			//
            qvalcboMicroturbineDriverType.Caption = "";
			qvalcboMicroturbineDriverType.Location = new System.Drawing.Point(8, 48);
			qvalcboMicroturbineDriverType.Margin1 = 10;
            qvalcboMicroturbineDriverType.Margin2 = 175;
            qvalcboMicroturbineDriverType.MaxDropDownItems = 20;
            qvalcboMicroturbineDriverType.Name = "qvalcboMicroturbineDriverType";
			qvalcboMicroturbineDriverType.Size = new System.Drawing.Size(176, 24);
			qvalcboMicroturbineDriverType.TabIndex = 3;
            qvalcboMicroturbineDriverType.UseEnumeration = false;
			qvalcboMicroturbineDriverType.EnabledChanged += new System.EventHandler(qvalcboMicroturbineDriverType_EnabledChanged);
			//
			//qvaltxtTurbineRating
			//
			qvaltxtTurbineRating.Caption = "";
			qvaltxtTurbineRating.Location = new System.Drawing.Point(184, 48);
			qvaltxtTurbineRating.Margin1 = 0;
            qvaltxtTurbineRating.Margin2 = 70;
			qvaltxtTurbineRating.Name = "qvaltxtTurbineRating";
			qvaltxtTurbineRating.ReadOnly = true;
			qvaltxtTurbineRating.Size = new System.Drawing.Size(120, 24);
			qvaltxtTurbineRating.TabIndex = 2;
			qvaltxtTurbineRating.TabStop = false;
			//
			//qvalcboTurbineDriverType
			//
            qvalcboTurbineDriverType.Caption = "";
			qvalcboTurbineDriverType.Location = new System.Drawing.Point(8, 48);
			qvalcboTurbineDriverType.Margin1 = 10;
            qvalcboTurbineDriverType.Margin2 = 175;
            qvalcboTurbineDriverType.MaxDropDownItems = 20;
            qvalcboTurbineDriverType.Name = "qvalcboTurbineDriverType";
			qvalcboTurbineDriverType.Size = new System.Drawing.Size(176, 24);
			qvalcboTurbineDriverType.TabIndex = 1;
            qvalcboTurbineDriverType.UseEnumeration = false;
			qvalcboTurbineDriverType.EnabledChanged += new System.EventHandler(qvalcboTurbineDriverType_EnabledChanged);
			//
			//qvalradDriverType
			//
			qvalradDriverType.Location = new System.Drawing.Point(2, 20);
			qvalradDriverType.Name = "qvalradDriverType";
			qvalradDriverType.Size = new System.Drawing.Size(308, 24);
			qvalradDriverType.TabIndex = 0;
			//
			//grpWeights
			//
			grpWeights.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			grpWeights.Controls.Add(qvaltxtWeightGeneratorSet);
			grpWeights.Controls.Add(qvaltxtWeightDistribution);
			grpWeights.Controls.Add(qvaltxtWeightEmergencyPower);
			grpWeights.FlatStyle = System.Windows.Forms.FlatStyle.System;
			grpWeights.Location = new System.Drawing.Point(3, 314);
			grpWeights.Name = "grpWeights";
			grpWeights.Size = new System.Drawing.Size(316, 100);
			grpWeights.TabIndex = 10;
			grpWeights.TabStop = false;
			grpWeights.Text = "Weights";
			//
			//qvaltxtWeightGeneratorSet
			//
			qvaltxtWeightGeneratorSet.Caption = "Generator set weight";
			qvaltxtWeightGeneratorSet.Location = new System.Drawing.Point(8, 20);
			qvaltxtWeightGeneratorSet.Margin1 = 176;
			qvaltxtWeightGeneratorSet.Margin2 = 246;
			qvaltxtWeightGeneratorSet.Name = "qvaltxtWeightGeneratorSet";
			qvaltxtWeightGeneratorSet.Size = new System.Drawing.Size(296, 24);
			qvaltxtWeightGeneratorSet.TabIndex = 0;
			qvaltxtWeightGeneratorSet.TabStop = false;
			//
			//qvaltxtWeightDistribution
			//
			qvaltxtWeightDistribution.Caption = "Distribution weight";
			qvaltxtWeightDistribution.Location = new System.Drawing.Point(8, 44);
			qvaltxtWeightDistribution.Margin1 = 176;
			qvaltxtWeightDistribution.Margin2 = 246;
			qvaltxtWeightDistribution.Name = "qvaltxtWeightDistribution";
			qvaltxtWeightDistribution.Size = new System.Drawing.Size(296, 24);
			qvaltxtWeightDistribution.TabIndex = 1;
			qvaltxtWeightDistribution.TabStop = false;
			//
			//qvaltxtWeightEmergencyPower
			//
            qvaltxtWeightEmergencyPower.Caption = "Emergency power weight";
			qvaltxtWeightEmergencyPower.Location = new System.Drawing.Point(8, 68);
			qvaltxtWeightEmergencyPower.Margin1 = 176;
			qvaltxtWeightEmergencyPower.Margin2 = 246;
            qvaltxtWeightEmergencyPower.Name = "qvaltxtWeightEmergencyPower";
			qvaltxtWeightEmergencyPower.Size = new System.Drawing.Size(296, 24);
			qvaltxtWeightEmergencyPower.TabIndex = 2;
			qvaltxtWeightEmergencyPower.TabStop = false;
			//
			//PowerSharedControl
			//
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(qvalcntMain);
			Name = "PowerSharedControl";
			Size = new System.Drawing.Size(322, 422);
			qvalcntMain.ResumeLayout(false);
			grpDerating.ResumeLayout(false);
			grpCapacity.ResumeLayout(false);
			grpDriverType.ResumeLayout(false);
			grpWeights.ResumeLayout(false);
			ResumeLayout(false);

		}
		#endregion //Layout
	}
	#endregion //PowerSharedControl class
}
