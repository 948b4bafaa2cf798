/*
 * Binds a barge component's properties to value controls spread over a "Primary" tab and a
 * "Mooring system" tab. The component-taking constructor rejects non-barge components, builds the
 * designer layout and then assigns BargeComponent. That setter stores the barge, also viewed as a
 * technical engine, and binds each control to a named property. The barge-size list depends on the
 * StorageRequired property, so ticking or clearing the storage checkbox rebuilds that list and
 * recalculates BargeType. The mooring tab receives the barge's mooring adapter and its lookup
 * lists in one setup call.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Specialized;

using RalnoTo.Questor.Core;

using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Offshore;
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.Presentation.QValueControls;
using RalnoTo.Questor.CoreUI;

namespace RalnoTo.Questor.Presentation.CustomControl
{
	/// <summary>
	/// Inputsheet for Barge
	/// </summary>
	internal class QInputSheetBarge : QValueInputSheetBase
	{
		#region Private Displayable Members
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.TabPage tabPage1;
		private RalnoTo.Questor.Presentation.QValMooringInput qValMooringInput;
		private RalnoTo.Questor.CoreUI.FixedGroupBox grpBargeConfiguration;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qValTxtTopsidesWeight;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qValTxtWaterDepth;
		private RalnoTo.Questor.Presentation.QValueControls.QValueComboBox qValCboBargeType;
		private RalnoTo.Questor.CoreUI.FixedGroupBox frmStorage;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qValTxtStorageVolume;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qValTxtDaysStorage;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qValTxtProductionRate;
		private RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox qValChkStorageRequired;
		private System.Windows.Forms.Label lblDwt;
		private FixedGroupBox grpMarineTransport;
		private QValueComboBox qvalcboMarineTransportMethod;
		private QValueTextBox qvaltxtMarineTransportDistance;
		private TabControl tabControl1;
		private TabPage tabPage2;
		#endregion

		#region Private Non-Visual Members
		private RalnoTo.Questor.Domain.Component.Barge _Barge; 
		/// <summary>
		/// Holds the same object as _Barge, seen through IQTechnicalEngine; all control bindings
		/// read their properties through this field.
		/// </summary>
		private RalnoTo.Questor.Domain.Component.IQTechnicalEngine _BargeTE;
		#endregion

		#region Constructor & Destructor
		/// <summary>
		/// Builds only the layout: no component is bound, so InitializeQValueControls does not run.
		/// </summary>
		public QInputSheetBarge()
		{
			InitializeComponent();
		}
		/// <summary>
		/// See base class comment.
		/// </summary>
		public QInputSheetBarge(RalnoTo.Questor.Domain.Component.QFieldDevComponent Component) : base(Component)
		{
			// The type check runs before any controls are created, so a wrong component fails
			// before the sheet is built.
			if (Component.ComponentType != ComponentType.BARGE)
				throw new ArgumentException("Component is not a barge substructure.");

			// Must precede the BargeComponent assignment, because its setter writes to the
			// controls created here and would otherwise hit null fields.
			InitializeComponent();

			// The as-cast yields null if the object is not a Barge, and the setter then skips
			// binding.
			BargeComponent = Component as RalnoTo.Questor.Domain.Component.Barge;
		}

		#region Private Methods
		/// <summary>
		/// Storage being required or not is passed to UITypes, so the offered sizes change with the
		/// checkbox state.
		/// </summary>
		private ListDictionary BargeTypesList()
		{
			// determing barge sizes to be displayed...
			bool storageRequired = BargeComponent.Properties["StorageRequired"].ToBoolean();

			return BargeComponent.UITypes(storageRequired);

		}

		private ListDictionary UIMooringLineTypes()
		{
			return BargeComponent.UIMooringLineTypes();
		}

		public void InitializeQValueControls()
		{
			// sync our QValueControlNotifier Component.
			// The components attached to qValueControls contained within this
			// notifier will sync up and will get recalculated when needed.
			this.qvalcntMain.ComponentForSynchronisation = this.BargeComponent;

			// Valid only after the setter has filled _BargeTE; SetBargeTypesList below reads the
			// same field.
			QProperties Props = _BargeTE.Properties;

			// initialize the controls ...

			this.qValChkStorageRequired.QValue = Props["StorageRequired"];

			this.qValTxtProductionRate.QValue = Props["ProductionRate"];

			this.qValTxtDaysStorage.QValue = Props["DaysOfStorage"];

			this.qValTxtStorageVolume.QValue = Props["StorageVolume"];

			this.qValTxtTopsidesWeight.QValue = Props["TopsidesWeight"];

			SetBargeTypesList();

			this.qValTxtWaterDepth.QValue = Props["WaterDepth"];

			// UseEnumeration is set before QValue, the same order SetBargeTypesList uses for the
			// barge-size combobox.
			this.qvalcboMarineTransportMethod.UseEnumeration = true;
			this.qvalcboMarineTransportMethod.QValue = Props["MarineTransportMethod"];
			this.qvaltxtMarineTransportDistance.QValue = Props["MarineTransportDistance"];

			// Passes the adapter, the line, anchor, soil, environment and chain-size lists, and
			// the barge itself to the mooring tab in one call.
			qValMooringInput.SetUpMooringInput(
				BargeComponent.MoorAdapter,
				BargeComponent.UIMooringLineTypes(),
				MooringCalc.UIAnchorTypesPerMooringType(),
				Soil.UISoilTypes(),
				Offshore.Environment.UIConditions(),
				BargeComponent.UIMooringChainSizes(),
				BargeComponent
			);
		}
		private void SetBargeTypesList()
		{
			// add list of possible barge types to combobox
			this.qValCboBargeType.UseEnumeration = true;
			// Replaces the whole item list on each call, both at binding time and on every storage
			// toggle.
			this.qValCboBargeType.Items = BargeTypesList();

			// need to recalc 'BargeType' so combobox selection reflects current state of device...
			QValue pQvalue = _BargeTE.Properties["BargeType"];
			_Barge.Recalculate(pQvalue);
			this.qValCboBargeType.QValue = pQvalue;

		}

		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit dispose, not from a finalizer.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.grpMarineTransport = new RalnoTo.Questor.CoreUI.FixedGroupBox();
			this.qvalcboMarineTransportMethod = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qvaltxtMarineTransportDistance = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.grpBargeConfiguration = new RalnoTo.Questor.CoreUI.FixedGroupBox();
			this.lblDwt = new System.Windows.Forms.Label();
			this.qValCboBargeType = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qValTxtTopsidesWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qValTxtWaterDepth = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.frmStorage = new RalnoTo.Questor.CoreUI.FixedGroupBox();
			this.qValChkStorageRequired = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qValTxtStorageVolume = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qValTxtDaysStorage = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qValTxtProductionRate = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.qValMooringInput = new RalnoTo.Questor.Presentation.QValMooringInput();
			this.qvalcntMain.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.grpMarineTransport.SuspendLayout();
			this.grpBargeConfiguration.SuspendLayout();
			this.frmStorage.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.SuspendLayout();
			this.qvalcntMain.Size = new System.Drawing.Size(324, 414);
			this.qvalcntMain.TabIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage1.Controls.Add(this.grpMarineTransport);
			this.tabPage1.Controls.Add(this.grpBargeConfiguration);
			this.tabPage1.Controls.Add(this.frmStorage);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(311, 380);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Primary";
			// 
			// tabPage2 
			// 
			this.tabPage2.Controls.Add(this.qValMooringInput);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(311, 380);
			this.tabPage2.TabIndex = 2;
			this.tabPage2.Text = "Mooring system";
			// 
			// grpMarineTransport
			// 
			this.grpMarineTransport.Controls.Add(this.qvalcboMarineTransportMethod);
			this.grpMarineTransport.Controls.Add(this.qvaltxtMarineTransportDistance);
			this.grpMarineTransport.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpMarineTransport.Location = new System.Drawing.Point(6, 235);
			this.grpMarineTransport.Name = "grpMarineTransport";
			this.grpMarineTransport.Size = new System.Drawing.Size(296, 73);
			this.grpMarineTransport.TabIndex = 2;
			this.grpMarineTransport.TabStop = false;
			this.grpMarineTransport.Text = "Marine transport";
			// 
			// qvalcboMarineTransportMethod
			// 
			this.qvalcboMarineTransportMethod.Caption = "Method";
			this.qvalcboMarineTransportMethod.Location = new System.Drawing.Point(8, 19);
			this.qvalcboMarineTransportMethod.Margin1 = 130;
			this.qvalcboMarineTransportMethod.Name = "qvalcboMarineTransportMethod";
			this.qvalcboMarineTransportMethod.Size = new System.Drawing.Size(285, 24);
			this.qvalcboMarineTransportMethod.TabIndex = 0;
			this.qvalcboMarineTransportMethod.UseEnumeration = false;
			// 
			// qvaltxtMarineTransportDistance
			// 
			this.qvaltxtMarineTransportDistance.Caption = "Distance";
			this.qvaltxtMarineTransportDistance.Location = new System.Drawing.Point(8, 44);
			this.qvaltxtMarineTransportDistance.Margin1 = 130;
			this.qvaltxtMarineTransportDistance.Margin2 = 220;
			this.qvaltxtMarineTransportDistance.Name = "qvaltxtMarineTransportDistance";
			this.qvaltxtMarineTransportDistance.Size = new System.Drawing.Size(285, 24);
			this.qvaltxtMarineTransportDistance.TabIndex = 1;
			this.qvaltxtMarineTransportDistance.TabStop = false;
			// 
			// grpBargeConfiguration
			// 
			this.grpBargeConfiguration.Controls.Add(this.lblDwt);
			this.grpBargeConfiguration.Controls.Add(this.qValCboBargeType);
			this.grpBargeConfiguration.Controls.Add(this.qValTxtTopsidesWeight);
			this.grpBargeConfiguration.Controls.Add(this.qValTxtWaterDepth);
			this.grpBargeConfiguration.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpBargeConfiguration.Location = new System.Drawing.Point(6, 129);
			this.grpBargeConfiguration.Name = "grpBargeConfiguration";
			this.grpBargeConfiguration.Size = new System.Drawing.Size(296, 104);
			this.grpBargeConfiguration.TabIndex = 1;
			this.grpBargeConfiguration.TabStop = false;
			this.grpBargeConfiguration.Text = "Barge configuration";
			// 
			// lblDwt
			// 
			this.lblDwt.AutoSize = true;
			this.lblDwt.Location = new System.Drawing.Point(260, 50);
			this.lblDwt.Name = "lblDwt";
			this.lblDwt.Size = new System.Drawing.Size(24, 13);
			this.lblDwt.TabIndex = 2;
			this.lblDwt.Text = "dwt";
			// 
			// qValCboBargeType
			// 
			this.qValCboBargeType.Caption = "Barge size";
			this.qValCboBargeType.Location = new System.Drawing.Point(8, 46);
			this.qValCboBargeType.Margin1 = 130;
			this.qValCboBargeType.Name = "qValCboBargeType";
			this.qValCboBargeType.Size = new System.Drawing.Size(285, 24);
			this.qValCboBargeType.TabIndex = 1;
			this.qValCboBargeType.UseEnumeration = false;
			// 
			// qValTxtTopsidesWeight
			// 
			this.qValTxtTopsidesWeight.Caption = "Topsides operating weight";
			this.qValTxtTopsidesWeight.Location = new System.Drawing.Point(9, 18);
			this.qValTxtTopsidesWeight.Margin1 = 130;
			this.qValTxtTopsidesWeight.Margin2 = 220;
			this.qValTxtTopsidesWeight.Name = "qValTxtTopsidesWeight";
			this.qValTxtTopsidesWeight.Size = new System.Drawing.Size(285, 29);
			this.qValTxtTopsidesWeight.TabIndex = 0;
			// 
			// qValTxtWaterDepth
			// 
			this.qValTxtWaterDepth.Caption = "Water depth";
			this.qValTxtWaterDepth.Location = new System.Drawing.Point(8, 72);
			this.qValTxtWaterDepth.Margin1 = 130;
			this.qValTxtWaterDepth.Margin2 = 220;
			this.qValTxtWaterDepth.Name = "qValTxtWaterDepth";
			this.qValTxtWaterDepth.Size = new System.Drawing.Size(285, 24);
			this.qValTxtWaterDepth.TabIndex = 3;
			// 
			// frmStorage
			// 
			this.frmStorage.Controls.Add(this.qValChkStorageRequired);
			this.frmStorage.Controls.Add(this.qValTxtStorageVolume);
			this.frmStorage.Controls.Add(this.qValTxtDaysStorage);
			this.frmStorage.Controls.Add(this.qValTxtProductionRate);
			this.frmStorage.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.frmStorage.Location = new System.Drawing.Point(6, 3);
			this.frmStorage.Name = "frmStorage";
			this.frmStorage.Size = new System.Drawing.Size(296, 120);
			this.frmStorage.TabIndex = 0;
			this.frmStorage.TabStop = false;
			// 
			// qValChkStorageRequired
			// 
			this.qValChkStorageRequired.AutoSize = true;
			this.qValChkStorageRequired.Caption = "Storage required";
			this.qValChkStorageRequired.Location = new System.Drawing.Point(6, 0);
			this.qValChkStorageRequired.Name = "qValChkStorageRequired";
			this.qValChkStorageRequired.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.qValChkStorageRequired.Size = new System.Drawing.Size(126, 20);
			this.qValChkStorageRequired.TabIndex = 0;
			this.qValChkStorageRequired.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qValChkStorageRequired_ValueChanged);
			// 
			// qValTxtStorageVolume
			// 
			this.qValTxtStorageVolume.Caption = "Required storage";
			this.qValTxtStorageVolume.Location = new System.Drawing.Point(6, 83);
			this.qValTxtStorageVolume.Margin1 = 130;
			this.qValTxtStorageVolume.Margin2 = 220;
			this.qValTxtStorageVolume.Name = "qValTxtStorageVolume";
			this.qValTxtStorageVolume.Size = new System.Drawing.Size(285, 24);
			this.qValTxtStorageVolume.TabIndex = 3;
			// 
			// qValTxtDaysStorage
			// 
			this.qValTxtDaysStorage.Caption = "Days requested";
			this.qValTxtDaysStorage.Location = new System.Drawing.Point(6, 53);
			this.qValTxtDaysStorage.Margin1 = 130;
			this.qValTxtDaysStorage.Margin2 = 220;
			this.qValTxtDaysStorage.Name = "qValTxtDaysStorage";
			this.qValTxtDaysStorage.Size = new System.Drawing.Size(285, 24);
			this.qValTxtDaysStorage.TabIndex = 2;
			// 
			// qValTxtProductionRate
			// 
			this.qValTxtProductionRate.Caption = "Production rate";
			this.qValTxtProductionRate.Location = new System.Drawing.Point(6, 24);
			this.qValTxtProductionRate.Margin1 = 130;
			this.qValTxtProductionRate.Margin2 = 220;
			this.qValTxtProductionRate.Name = "qValTxtProductionRate";
			this.qValTxtProductionRate.Size = new System.Drawing.Size(285, 24);
			this.qValTxtProductionRate.TabIndex = 1;
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Location = new System.Drawing.Point(3, 4);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(319, 406);
			this.tabControl1.TabIndex = 0;
			// 
			// qValMooringInput
			// 
			this.qValMooringInput.Location = new System.Drawing.Point(3, 6);
			this.qValMooringInput.Name = "qValMooringInput";
			this.qValMooringInput.Size = new System.Drawing.Size(304, 394);
			this.qValMooringInput.TabIndex = 0;
			// 
			// QInputSheetBarge
			// 
			this.qvalcntMain.Controls.Add(this.tabControl1);
			this.Cursor = System.Windows.Forms.Cursors.Default;
			this.Name = "QInputSheetBarge";
			this.Size = new System.Drawing.Size(324, 438);
			this.qvalcntMain.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.grpMarineTransport.ResumeLayout(false);
			this.grpBargeConfiguration.ResumeLayout(false);
			this.grpBargeConfiguration.PerformLayout();
			this.frmStorage.ResumeLayout(false);
			this.frmStorage.PerformLayout();
			this.tabControl1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Additional Public Members - This includes properties and methods
		/// <summary>
		/// Property to get and set the Barge Component displayed in the Input Sheet.
		/// </summary>
		public RalnoTo.Questor.Domain.Component.Barge BargeComponent 
		{
			get { return this._Barge; }
			set
			{
				this._Barge = value;
				// Both fields are set before the null check, so assigning null clears them but
				// leaves the controls bound to the previous properties.
				this._BargeTE = value; 
					if(value != null)
					{
						this.InitializeQValueControls();
					}
			}
		}

		#endregion

		#region Link Event Handlers

		/// <summary>
		/// Wired in InitializeComponent; rebuilds the size list so its options match the new
		/// StorageRequired value.
		/// </summary>
		private void qValChkStorageRequired_ValueChanged(object sender, EventArgs e)
		{
			//reset dwt options based on whether storage is required or not
			this.SetBargeTypesList();
		}


		#endregion
	}

	
}
