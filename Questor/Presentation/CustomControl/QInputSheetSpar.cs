/*
 * Binds a spar buoy component's properties to the value-input controls of a WinForms sheet with
 * two tabs: spar configuration with marine transport, and the mooring system. The constructor that
 * takes a component checks its type, builds the controls, then assigns the component through
 * SparBuoyComponent. That setter stores the component and calls InitializeQValueControls, which
 * attaches each control to a property looked up by name. The mooring tab is set up from the spar's
 * mooring adapter and several lookup lists. The Installation button opens a separate form for the
 * spar's installation sub-component.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Offshore;
using RalnoTo.Questor.Presentation.QValueControls;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Presentation.CustomControl
{
	/// <summary>
	/// qvalcntMain, the container that InitializeComponent fills and InitializeQValueControls
	/// synchronises, is inherited from QValueInputSheetBase.
	/// </summary>
	public class QInputSheetSpar : QValueInputSheetBase
	{
		#region Local properties and fields

		/// <summary>
		/// The bound component; it is null until SparBuoyComponent is set, and the riser wall list
		/// and the installation button both read it.
		/// </summary>
		RalnoTo.Questor.Domain.Component.SparBuoy _SparBuoy;
		/// <summary>
		/// The bound component, viewed as its technical engine; only its Properties collection is
		/// read, as the source of every control's value.
		/// </summary>
		RalnoTo.Questor.Domain.Component.IQTechnicalEngine _SparBuoyTE;

		#endregion

		#region Inner constructs (components, delagates etc...)

		private System.ComponentModel.Container components = null;

		private RalnoTo.Questor.CoreUI.FixedGroupBox grpSparConfiguation;
		private RalnoTo.Questor.Presentation.QValMooringInput qValMooringInput;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;

		private QValueControls.QValueComboBox qValCboSparType;
		private QValueControls.QValueComboBox qValCboRiserWellType;
		private QValueControls.QValueTextBox qValTxtNumberRisers;
		private QValueControls.QValueTextBox qValTxtWaterDepth;
		private QValueControls.QValueTextBox qValTxtDistInstallSite;
		private QValueControls.QValueTextBox qValTxtTopsidesWeight;
		private RalnoTo.Questor.CoreUI.FixedGroupBox grpMarineTransport;
		private QValueControls.QValueComboBox qvalcboMarineTransportMethod;
		private QValueControls.QValueTextBox qvaltxtMarineTransportDistance;
        private SubComponentButton cmpcmdVesselDurations;
		private QValueCheckBox qValChkDrillingFacilities;
		#endregion

		#region Contructors
		
		/// <summary>
		/// Leaves the sheet without a component; the controls stay unbound until SparBuoyComponent
		/// is set.
		/// </summary>
		public QInputSheetSpar()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Because base(Component) runs before the body, the base sheet receives the component
		/// before the spar type check can reject it.
		/// </summary>
		public QInputSheetSpar(QFieldDevComponent Component) : base(Component)
		{
			// The type check runs before InitializeComponent, so a wrong component throws before
			// any child control is created.
			if (Component.ComponentType != RalnoTo.Questor.Domain.Component.ComponentType.SPARBUOY)
			{
				throw new ArgumentException("Component is not a spar buoy substructure.");
			}

			InitializeComponent();
			// The setter also fills every input control, so this assignment must come after
			// InitializeComponent has created them.
			this.SparBuoyComponent = Component as RalnoTo.Questor.Domain.Component.SparBuoy;
		}
		#endregion

		#region Filter methods

		/// <summary>
		/// This list is static, so it is the same for every spar instance.
		/// </summary>
		private System.Collections.Specialized.ListDictionary FilterSparTypeList()
		{
			return RalnoTo.Questor.Domain.Component.SparBuoy.UISparBuoyTypes();
		}

		/// <summary>
		/// Reads _SparBuoy, so a call before a component is set would fail on a null reference.
		/// </summary>
		private System.Collections.Specialized.ListDictionary FilterRiserWallList()
		{
			return _SparBuoy.UIRiserWalls();
		}

		#endregion

		#region inner form events and methods

		public void InitializeQValueControls()
		{
            // Every control below reads _SparBuoyTE, so this must run only after the
            // SparBuoyComponent setter has assigned both fields; the setter calls it only for a
            // non-null value.
            qvalcntMain.ComponentForSynchronisation = _SparBuoy;

			// Each lookup below uses a string key, so a renamed property on the spar must be
			// renamed here too.
			QProperties p = _SparBuoyTE.Properties;

			qValChkDrillingFacilities.QValue = p["DrillingFacilities"];

			qValTxtTopsidesWeight.QValue = p["TopsidesWeight"];
			qValTxtDistInstallSite.QValue = p["DistInstallSite"];
			qValTxtWaterDepth.QValue = p["WaterDepth"];
			qValTxtNumberRisers.QValue = p["NumberOfRisers"];

			qValCboSparType.Items = this.FilterSparTypeList();
			// Items are assigned before QValue so the bound value has a matching entry in the list
			// when it is shown.
			qValCboSparType.QValue = p["SparType"];

			// The riser wall list comes from the current spar instance, unlike the static spar
			// type list, so it needs _SparBuoy to be set.
			qValCboRiserWellType.Items = this.FilterRiserWallList(); 
			qValCboRiserWellType.QValue = p["RiserWallType"];

			// This overrides the designer setting of false, so the method combo lists its choices
			// from the property's enumeration instead of an Items list.
			qvalcboMarineTransportMethod.UseEnumeration = true;
			qvalcboMarineTransportMethod.QValue = p["MarineTransportMethod"];
			qvaltxtMarineTransportDistance.QValue = p["MarineTransportDistance"];

			// The mooring control gets the spar's own adapter, line types and chain sizes, plus
			// shared anchor, soil and environment lists, and the spar itself as its owning
			// component.
			qValMooringInput.SetUpMooringInput(this.SparBuoyComponent.MoorAdapter,
											   this.SparBuoyComponent.UIMooringLineTypes(),
											   RalnoTo.Questor.Offshore.MooringCalc.UIAnchorTypesPerMooringType(),
											   RalnoTo.Questor.QuestorShared.Soil.UISoilTypes(),
											   RalnoTo.Questor.Offshore.Environment.UIConditions(),
											   SparBuoyComponent.UIMooringChainSizes(),
											   this.SparBuoyComponent);
		}

		/// <summary>
		/// The base sheet's Dispose runs whether or not disposing is true; components is disposed
		/// only when disposing is true and it is not null.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.grpSparConfiguation = new RalnoTo.Questor.CoreUI.FixedGroupBox();
			this.qValChkDrillingFacilities = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qValCboRiserWellType = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qValTxtTopsidesWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qValTxtDistInstallSite = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qValTxtWaterDepth = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qValTxtNumberRisers = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qValCboSparType = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.grpMarineTransport = new RalnoTo.Questor.CoreUI.FixedGroupBox();
			this.qvalcboMarineTransportMethod = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qvaltxtMarineTransportDistance = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.qValMooringInput = new RalnoTo.Questor.Presentation.QValMooringInput();
			this.cmpcmdVesselDurations = new RalnoTo.Questor.CoreUI.SubComponentButton();
			this.qvalcntMain.SuspendLayout();
			this.grpSparConfiguation.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.grpMarineTransport.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.SuspendLayout();
			// 
			// qvalcntMain
			// 
			this.qvalcntMain.Controls.Add(this.cmpcmdVesselDurations);
			this.qvalcntMain.Controls.Add(this.tabControl1);
			this.qvalcntMain.Size = new System.Drawing.Size(324, 424);
			// 
			// grpSparConfiguation
			// 
			this.grpSparConfiguation.Controls.Add(this.qValChkDrillingFacilities);
			this.grpSparConfiguation.Controls.Add(this.qValCboRiserWellType);
			this.grpSparConfiguation.Controls.Add(this.qValTxtTopsidesWeight);
			this.grpSparConfiguation.Controls.Add(this.qValTxtDistInstallSite);
			this.grpSparConfiguation.Controls.Add(this.qValTxtWaterDepth);
			this.grpSparConfiguation.Controls.Add(this.qValTxtNumberRisers);
			this.grpSparConfiguation.Controls.Add(this.qValCboSparType);
			this.grpSparConfiguation.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpSparConfiguation.Location = new System.Drawing.Point(3, 3);
			this.grpSparConfiguation.Name = "grpSparConfiguation";
			this.grpSparConfiguation.Size = new System.Drawing.Size(300, 184);
			this.grpSparConfiguation.TabIndex = 0;
			this.grpSparConfiguation.TabStop = false;
			// 
			// qValChkDrillingFacilities
			// 
			this.qValChkDrillingFacilities.Caption = "Drilling facilities";
			this.qValChkDrillingFacilities.Location = new System.Drawing.Point(9, 162);
			this.qValChkDrillingFacilities.Name = "qValChkDrillingFacilities";
			this.qValChkDrillingFacilities.Size = new System.Drawing.Size(181, 20);
			this.qValChkDrillingFacilities.TabIndex = 8;
			// 
			// qValCboRiserWellType
			// 
			this.qValCboRiserWellType.Caption = "Riser wall type";
			this.qValCboRiserWellType.Location = new System.Drawing.Point(8, 40);
			this.qValCboRiserWellType.Margin2 = 275;
			this.qValCboRiserWellType.Name = "qValCboRiserWellType";
			this.qValCboRiserWellType.Size = new System.Drawing.Size(280, 24);
			this.qValCboRiserWellType.TabIndex = 2;
			this.qValCboRiserWellType.UseEnumeration = false;
			// 
			// qValTxtTopsidesWeight
			// 
			this.qValTxtTopsidesWeight.Caption = "Topsides operating weight";
			this.qValTxtTopsidesWeight.Location = new System.Drawing.Point(8, 136);
			this.qValTxtTopsidesWeight.Margin2 = 250;
			this.qValTxtTopsidesWeight.Name = "qValTxtTopsidesWeight";
			this.qValTxtTopsidesWeight.Size = new System.Drawing.Size(280, 24);
			this.qValTxtTopsidesWeight.TabIndex = 7;
			// 
			// qValTxtDistInstallSite
			// 
			this.qValTxtDistInstallSite.Caption = "Distance to installation site";
			this.qValTxtDistInstallSite.Location = new System.Drawing.Point(8, 112);
			this.qValTxtDistInstallSite.Margin2 = 250;
			this.qValTxtDistInstallSite.Name = "qValTxtDistInstallSite";
			this.qValTxtDistInstallSite.Size = new System.Drawing.Size(280, 24);
			this.qValTxtDistInstallSite.TabIndex = 6;
			// 
			// qValTxtWaterDepth
			// 
			this.qValTxtWaterDepth.Caption = "Water depth";
			this.qValTxtWaterDepth.Location = new System.Drawing.Point(8, 88);
			this.qValTxtWaterDepth.Margin2 = 250;
			this.qValTxtWaterDepth.Name = "qValTxtWaterDepth";
			this.qValTxtWaterDepth.Size = new System.Drawing.Size(280, 24);
			this.qValTxtWaterDepth.TabIndex = 4;
			// 
			// qValTxtNumberRisers
			// 
			this.qValTxtNumberRisers.Caption = "Number of platform wells";
			this.qValTxtNumberRisers.Location = new System.Drawing.Point(8, 64);
			this.qValTxtNumberRisers.Margin2 = 250;
			this.qValTxtNumberRisers.Name = "qValTxtNumberRisers";
			this.qValTxtNumberRisers.Size = new System.Drawing.Size(280, 24);
			this.qValTxtNumberRisers.TabIndex = 3;
			// 
			// qValCboSparType
			// 
			this.qValCboSparType.Caption = "Spar type";
			this.qValCboSparType.Location = new System.Drawing.Point(8, 16);
			this.qValCboSparType.Margin2 = 275;
			this.qValCboSparType.Name = "qValCboSparType";
			this.qValCboSparType.Size = new System.Drawing.Size(280, 24);
			this.qValCboSparType.TabIndex = 1;
			this.qValCboSparType.UseEnumeration = false;
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Location = new System.Drawing.Point(2, 27);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(319, 394);
			this.tabControl1.TabIndex = 7;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.grpMarineTransport);
			this.tabPage1.Controls.Add(this.grpSparConfiguation);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(311, 368);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Primary";
			// 
			// grpMarineTransport
			// 
			this.grpMarineTransport.Controls.Add(this.qvalcboMarineTransportMethod);
			this.grpMarineTransport.Controls.Add(this.qvaltxtMarineTransportDistance);
			this.grpMarineTransport.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpMarineTransport.Location = new System.Drawing.Point(3, 189);
			this.grpMarineTransport.Name = "grpMarineTransport";
			this.grpMarineTransport.Size = new System.Drawing.Size(300, 73);
			this.grpMarineTransport.TabIndex = 1;
			this.grpMarineTransport.TabStop = false;
			this.grpMarineTransport.Text = "Marine transport";
			// 
			// qvalcboMarineTransportMethod
			// 
			this.qvalcboMarineTransportMethod.Caption = "Method";
			this.qvalcboMarineTransportMethod.Location = new System.Drawing.Point(8, 19);
			this.qvalcboMarineTransportMethod.Margin2 = 275;
			this.qvalcboMarineTransportMethod.Name = "qvalcboMarineTransportMethod";
			this.qvalcboMarineTransportMethod.Size = new System.Drawing.Size(280, 24);
			this.qvalcboMarineTransportMethod.TabIndex = 0;
			this.qvalcboMarineTransportMethod.UseEnumeration = false;
			// 
			// qvaltxtMarineTransportDistance
			// 
			this.qvaltxtMarineTransportDistance.Caption = "Distance";
			this.qvaltxtMarineTransportDistance.Location = new System.Drawing.Point(8, 44);
			this.qvaltxtMarineTransportDistance.Margin2 = 250;
			this.qvaltxtMarineTransportDistance.Name = "qvaltxtMarineTransportDistance";
			this.qvaltxtMarineTransportDistance.Size = new System.Drawing.Size(280, 24);
			this.qvaltxtMarineTransportDistance.TabIndex = 1;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.qValMooringInput);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(311, 368);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Mooring system";
			this.tabPage2.Visible = false;
			// 
			// qValMooringInput
			// 
			this.qValMooringInput.Location = new System.Drawing.Point(0, 0);
			this.qValMooringInput.Name = "qValMooringInput";
			this.qValMooringInput.Size = new System.Drawing.Size(304, 364);
			this.qValMooringInput.TabIndex = 1;
			// 
			// cmpcmdVesselDurations
			// 
			this.cmpcmdVesselDurations.Caption = "Installation";
			this.cmpcmdVesselDurations.Location = new System.Drawing.Point(6, 4);
			this.cmpcmdVesselDurations.Name = "cmpcmdVesselDurations";
			this.cmpcmdVesselDurations.Size = new System.Drawing.Size(88, 20);
			this.cmpcmdVesselDurations.TabIndex = 8;
			this.cmpcmdVesselDurations.TabStop = false;
			this.cmpcmdVesselDurations.Click += new System.EventHandler(this.cmpcmdVesselDurations_Click);
			// 
			// QInputSheetSpar
			// 
			this.Name = "QInputSheetSpar";
			this.Size = new System.Drawing.Size(324, 448);
			this.qvalcntMain.ResumeLayout(false);
			this.grpSparConfiguation.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.grpMarineTransport.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#endregion

		#region Public Properties

		/// <summary>
		/// Reading returns the stored spar; assigning a non-null spar also rebinds every input
		/// control to it.
		/// </summary>
		public RalnoTo.Questor.Domain.Component.SparBuoy SparBuoyComponent
		{
			get
			{
				return this._SparBuoy;
			}
			set
			{
				this._SparBuoy = value;
				// The same object is stored twice, once as the spar and once as its technical
				// engine, so the two fields never refer to different components.
				this._SparBuoyTE = value;
				// With null, both fields are cleared but the controls are not rebound, so they
				// keep their earlier values.
				if (value != null)
				{
					this.InitializeQValueControls();
				}
			}
		}
		#endregion

        /// <summary>
        /// The form factory receives the fetched sub-component together with the current spar.
        /// </summary>
        private void cmpcmdVesselDurations_Click(object sender, EventArgs e)
        {
            // The sub-component is fetched through a delegate at click time, so the form opens on
            // whatever the spar holds then rather than a value captured earlier.
            this.ShowSubComponentForm<SparBuoyInstallation>(
                () => _SparBuoy.InstallationSubComponent,
                (SparBuoyInstallation subComponent) => new Presentation.frmSparBuoyInstallation(subComponent, _SparBuoy));
        }
}
}
