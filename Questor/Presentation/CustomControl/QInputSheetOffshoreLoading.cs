/*
 * Binds an offshore loading component's named properties to value controls on two tabs: primary
 * inputs and the mooring system. The component constructor checks the type, builds the controls,
 * then assigns the component through OffshoreLoadingComponent. That assignment stores the object
 * in both fields and calls InitializeQValueControls. It fills the combo lists, binds each control
 * to a property, sets the initial enabled state of the storage and flexible pipeline groups, and
 * sets up the mooring input. After that, the two checkbox ValueChanged handlers toggle those
 * groups as the user edits.
 */
namespace RalnoTo.Questor.Presentation.CustomControl
{
	using System;
	using System.Collections.Specialized;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	using RalnoTo.Questor.Domain.Component;
	using RalnoTo.Questor.CoreUI;
	using RalnoTo.Questor.Core;
	using RalnoTo.Questor.Offshore;
	using RalnoTo.Questor.QuestorShared;
	using RalnoTo.Questor.Presentation.QValueControls;

	/// <summary>
	/// The base class supplies qvalcntMain, which is used here as the outer container and the
	/// synchronisation target but is not declared in this class.
	/// </summary>
	public class QInputSheetOffshoreLoading : QValueInputSheetBase
	{
		/// <summary>
		/// Backing field for OffshoreLoadingComponent, and null until a component is assigned.
		/// </summary>
		private OffshoreLoading _OffshoreLoading = null;
		/// <summary>
		/// Holds the same object as _OffshoreLoading, typed as IQTechnicalEngine so that its
		/// Properties collection can be read by name.
		/// </summary>
		private IQTechnicalEngine _OffshoreLoadingTE = null;

		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox qValChkFlexiblePipeline;
		private RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox qValChkStorageRequired;
		private System.Windows.Forms.GroupBox grpFlexPipeline;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qValTxtDistProdFac;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qValTxtNumberRiser;
		private RalnoTo.Questor.Presentation.QValueControls.QValueComboBox qValCboFlexPipelineDia;
		private System.Windows.Forms.GroupBox grpStorage;
		private System.Windows.Forms.Label label1;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qValTxtStorageCap;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qValTxtDaysStorage;
		private RalnoTo.Questor.Presentation.QValueControls.QValueComboBox qValCboTankerSize;
		private System.Windows.Forms.GroupBox gb1;
		private RalnoTo.Questor.Presentation.QValueControls.QValueComboBox qValCboLoadingType;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qValTxtExportRate;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qValTxtWaterDepth;
		private System.Windows.Forms.TabPage tabPage2;
		private RalnoTo.Questor.Presentation.QValMooringInput qValMooringInput;
		private System.Windows.Forms.GroupBox gbRisers;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qValTxtRiserLength;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qValTxtWaterDepthAtPlat;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qValTxtRiserLenAtBuoy;
		private RalnoTo.Questor.CoreUI.FixedGroupBox grpMarineTransport;
		private RalnoTo.Questor.Presentation.QValueControls.QValueComboBox qvalcboMarineTransportMethod;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtMarineTransportDistance;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// This constructor leaves the component null, so no control is bound to a property and the
		/// mooring input is not set up.
		/// </summary>
		public QInputSheetOffshoreLoading()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Throws ArgumentException before any control is built when the component is not an
		/// offshore loading one.
		/// </summary>
		public QInputSheetOffshoreLoading(QFieldDevComponent Component) : base(Component)
		{
			// The base constructor has already run with this component by the time the type check
			// can throw.
			if (Component.ComponentType != ComponentType.OFFSHORELOADING)
				throw new System.ArgumentException("Component is not an offshore loading component.");

			InitializeComponent();
			// Assigning through the property binds every control, so it must come after
			// InitializeComponent has created them. Any other component type has already been
			// rejected above.
			OffshoreLoadingComponent = Component as OffshoreLoading;
		}

		/// <summary>
		/// Static list from OffshoreLoading that does not depend on the bound instance, so it is
		/// rebuilt on every binding call.
		/// </summary>
		private ListDictionary TankerSizeList()
		{
			return OffshoreLoading.UIShuttleTankers();
		}

		private ListDictionary LoadingTypeList()
		{
			return OffshoreLoading.UITypes(false);
		}

		/// <summary>
		/// Expects both component fields to be non-null. Called from the property setter on every
		/// non-null assignment.
		/// </summary>
		public void InitializeQValueControls()
		{
			// The container is pointed at the component before any control is bound.
			qvalcntMain.ComponentForSynchronisation = OffshoreLoadingComponent;

			// Every binding below looks up this one collection by string key, so renaming a
			// property in the component means renaming its key here as well.
			QProperties props = _OffshoreLoadingTE.Properties;

			// Loading type
			qValCboLoadingType.Items  = LoadingTypeList();
			// Each combo here gets its Items before its QValue. Keep that order when adding
			// another list-backed control.
			qValCboLoadingType.QValue = props["LoadingType"];

			// Water depth
			qValTxtWaterDepth.QValue = props["WaterDepth"];

			// Export rate
			qValTxtExportRate.QValue = props["ExportRate"];

			// Tanker size
			qValCboTankerSize.Items = TankerSizeList();
			qValCboTankerSize.QValue = props["ShuttleTanker"];
			// UseIndex is switched on only after the value and items are in place.
			qValCboTankerSize.UseIndex = true;
			
			// Storage required
			qValChkStorageRequired.QValue = props["StorageRequired"];
			// Sets the initial enabled state from the stored value. The ValueChanged handlers keep
			// it in step after that.
			bool storageRequired = props["StorageRequired"].ToBoolean();
			EnableStorageRequired(storageRequired);

			// No of days of storage
			qValTxtDaysStorage.QValue = props["DaysStorage"];

			// Capacity of storage
			qValTxtStorageCap.QValue = props["StorageCapacity"];
			
			// marine transport
			qvalcboMarineTransportMethod.UseEnumeration = true;
			// Overrides the designer's UseEnumeration = false before the value is bound, so this
			// combo draws its choices from the property itself rather than from an Items list.
			qvalcboMarineTransportMethod.QValue = props["MarineTransportMethod"];
			qvaltxtMarineTransportDistance.QValue = props["MarineTransportDistance"];

			// flexible pipeline required
			qValChkFlexiblePipeline.QValue = props["FlexiblePipeline"];
			// The state is read back from the checkbox rather than from props, unlike the storage
			// flag above.
			bool flexiblePipelineRequired = qValChkFlexiblePipeline.QValue.ToBoolean();
			EnableFlexiblePipelineRequired(flexiblePipelineRequired);

			//Flexible pipeline diameter
			QUnitID unit = props["FlexibleDiameter"].QUnit.ID;
			// The diameter list is built in the unit that the FlexibleDiameter property currently
			// uses, so the choices match the bound value's unit.
			qValCboFlexPipelineDia.Items = OffshoreLoading.UIFlexiblePipelineDiameters(unit);
			qValCboFlexPipelineDia.QValue = props["FlexibleDiameter"];

			//Distance to production facility
			qValTxtDistProdFac.QValue = props["DistanceToProductionFacility"];

			//Flexible pipeline number
			qValTxtNumberRiser.QValue = props["FlexibleNumber"];

			//Riser length at buoy
			qValTxtRiserLenAtBuoy.QValue = props["RiserLengthAtBuoy"];

			//Water depth at topsides
			qValTxtWaterDepthAtPlat.QValue = props["WaterDepthAtPlatform"];

			//Riser length at topsides
			qValTxtRiserLength.QValue = props["RiserLengthAtPlatform"];

			// Runs last and hands the mooring tab its adapter and lookup lists. The component is
			// passed as well, so the mooring control works on the same object as the primary tab.
			qValMooringInput.SetUpMooringInput(this.OffshoreLoadingComponent.MoorAdapter, 
												this.OffshoreLoadingComponent.UIMooringLineTypes(),
												MooringCalc.UIAnchorTypesPerMooringType(), 
												Soil.UISoilTypes(), 
												RalnoTo.Questor.Offshore.Environment.UIConditions(),
												this.OffshoreLoadingComponent.UIMooringChainSizes(),
												this.OffshoreLoadingComponent);
		}

		/// <summary>
		/// Called once during binding and then from the storage checkbox handler on each change.
		/// </summary>
		private void EnableStorageRequired(bool isStorageRequired)
		{
			// storage tanker
			bool enabled = isStorageRequired;
			// Disabling this group also disables its children, including the nested marine
			// transport group, so marine transport follows the storage checkbox.
			this.grpStorage.Enabled = enabled;
		}

		/// <summary>
		/// Called once during binding and then from the flexible pipeline checkbox handler.
		/// </summary>
		private void EnableFlexiblePipelineRequired(bool isFlexiblePipelineRequired)
		{
			// flexible pipeline
			bool enabled = isFlexiblePipelineRequired;
			// Only the pipeline group is gated. The risers group stays enabled whether or not a
			// flexible pipeline is ticked.
			this.grpFlexPipeline.Enabled =  enabled;
		}

		/// <summary>
		/// Releases the designer container only when disposing explicitly, then always defers to
		/// the base class.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Both checkboxes are added directly to tabPage1 rather than to the groups they gate. They
		/// overlap the group edges: the storage box at (13,300) against grpStorage at (4,300), and
		/// the pipeline box at (12,98) against grpFlexPipeline at (4,100). Disabling a group
		/// therefore leaves its checkbox usable, which lets it be ticked again. Layout is suspended
		/// for every container first and resumed at the end.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.gbRisers = new System.Windows.Forms.GroupBox();
			this.qValTxtRiserLength = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qValTxtWaterDepthAtPlat = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qValTxtRiserLenAtBuoy = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qValChkFlexiblePipeline = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qValChkStorageRequired = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.grpFlexPipeline = new System.Windows.Forms.GroupBox();
			this.qValTxtDistProdFac = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qValTxtNumberRiser = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qValCboFlexPipelineDia = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.grpStorage = new System.Windows.Forms.GroupBox();
			this.grpMarineTransport = new RalnoTo.Questor.CoreUI.FixedGroupBox();
			this.qvalcboMarineTransportMethod = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qvaltxtMarineTransportDistance = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.qValTxtStorageCap = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qValTxtDaysStorage = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qValCboTankerSize = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.gb1 = new System.Windows.Forms.GroupBox();
			this.qValCboLoadingType = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qValTxtExportRate = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qValTxtWaterDepth = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.qValMooringInput = new RalnoTo.Questor.Presentation.QValMooringInput();
			this.qvalcntMain.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.gbRisers.SuspendLayout();
			this.grpFlexPipeline.SuspendLayout();
			this.grpStorage.SuspendLayout();
			this.grpMarineTransport.SuspendLayout();
			this.gb1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.SuspendLayout();
			// 
			// qvalcntMain
			// 
			this.qvalcntMain.Controls.Add(this.tabControl1);
			this.qvalcntMain.Size = new System.Drawing.Size(324, 507);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Location = new System.Drawing.Point(3, 4);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(319, 526);
			this.tabControl1.TabIndex = 38;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.gbRisers);
			this.tabPage1.Controls.Add(this.qValChkFlexiblePipeline);
			this.tabPage1.Controls.Add(this.qValChkStorageRequired);
			this.tabPage1.Controls.Add(this.grpFlexPipeline);
			this.tabPage1.Controls.Add(this.grpStorage);
			this.tabPage1.Controls.Add(this.gb1);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(311, 476);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Primary";
			// 
			// gbRisers
			// 
			this.gbRisers.Controls.Add(this.qValTxtRiserLength);
			this.gbRisers.Controls.Add(this.qValTxtWaterDepthAtPlat);
			this.gbRisers.Controls.Add(this.qValTxtRiserLenAtBuoy);
			this.gbRisers.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbRisers.Location = new System.Drawing.Point(4, 198);
			this.gbRisers.Name = "gbRisers";
			this.gbRisers.Size = new System.Drawing.Size(304, 100);
			this.gbRisers.TabIndex = 3;
			this.gbRisers.TabStop = false;
			this.gbRisers.Text = "Risers";
			// 
			// qValTxtRiserLength
			// 
			this.qValTxtRiserLength.Caption = "Riser length at topsides";
			this.qValTxtRiserLength.Location = new System.Drawing.Point(6, 68);
			this.qValTxtRiserLength.Margin1 = 130;
			this.qValTxtRiserLength.Margin2 = 230;
			this.qValTxtRiserLength.Name = "qValTxtRiserLength";
			this.qValTxtRiserLength.QValue = null;
			this.qValTxtRiserLength.Size = new System.Drawing.Size(288, 24);
			this.qValTxtRiserLength.TabIndex = 2;
			// 
			// qValTxtWaterDepthAtPlat
			// 
			this.qValTxtWaterDepthAtPlat.Caption = "Water depth at topsides";
			this.qValTxtWaterDepthAtPlat.Location = new System.Drawing.Point(6, 44);
			this.qValTxtWaterDepthAtPlat.Margin1 = 130;
			this.qValTxtWaterDepthAtPlat.Margin2 = 230;
			this.qValTxtWaterDepthAtPlat.Name = "qValTxtWaterDepthAtPlat";
			this.qValTxtWaterDepthAtPlat.QValue = null;
			this.qValTxtWaterDepthAtPlat.Size = new System.Drawing.Size(288, 24);
			this.qValTxtWaterDepthAtPlat.TabIndex = 1;
			// 
			// qValTxtRiserLenAtBuoy
			// 
			this.qValTxtRiserLenAtBuoy.Caption = "Riser length at buoy";
			this.qValTxtRiserLenAtBuoy.Location = new System.Drawing.Point(6, 19);
			this.qValTxtRiserLenAtBuoy.Margin1 = 130;
			this.qValTxtRiserLenAtBuoy.Margin2 = 230;
			this.qValTxtRiserLenAtBuoy.Name = "qValTxtRiserLenAtBuoy";
			this.qValTxtRiserLenAtBuoy.QValue = null;
			this.qValTxtRiserLenAtBuoy.Size = new System.Drawing.Size(288, 24);
			this.qValTxtRiserLenAtBuoy.TabIndex = 0;
			// 
			// qValChkFlexiblePipeline
			// 
			this.qValChkFlexiblePipeline.Caption = "Flexible pipeline";
			this.qValChkFlexiblePipeline.Location = new System.Drawing.Point(12, 98);
			this.qValChkFlexiblePipeline.Name = "qValChkFlexiblePipeline";
			this.qValChkFlexiblePipeline.QValue = null;
			this.qValChkFlexiblePipeline.Size = new System.Drawing.Size(115, 16);
			this.qValChkFlexiblePipeline.TabIndex = 1;
			this.qValChkFlexiblePipeline.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qValChkFlexiblePipeline_ValueChanged);
			// 
			// qValChkStorageRequired
			// 
			this.qValChkStorageRequired.Caption = "Storage tanker";
			this.qValChkStorageRequired.Location = new System.Drawing.Point(13, 300);
			this.qValChkStorageRequired.Name = "qValChkStorageRequired";
			this.qValChkStorageRequired.QValue = null;
			this.qValChkStorageRequired.Size = new System.Drawing.Size(128, 16);
			this.qValChkStorageRequired.TabIndex = 4;
			this.qValChkStorageRequired.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qValChkStorageRequired_ValueChanged);
			// 
			// grpFlexPipeline
			// 
			this.grpFlexPipeline.Controls.Add(this.qValTxtDistProdFac);
			this.grpFlexPipeline.Controls.Add(this.qValTxtNumberRiser);
			this.grpFlexPipeline.Controls.Add(this.qValCboFlexPipelineDia);
			this.grpFlexPipeline.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpFlexPipeline.Location = new System.Drawing.Point(4, 100);
			this.grpFlexPipeline.Name = "grpFlexPipeline";
			this.grpFlexPipeline.Size = new System.Drawing.Size(304, 96);
			this.grpFlexPipeline.TabIndex = 2;
			this.grpFlexPipeline.TabStop = false;
			// 
			// qValTxtDistProdFac
			// 
			this.qValTxtDistProdFac.Caption = "Length";
			this.qValTxtDistProdFac.Location = new System.Drawing.Point(9, 20);
			this.qValTxtDistProdFac.Margin1 = 130;
			this.qValTxtDistProdFac.Margin2 = 230;
			this.qValTxtDistProdFac.Name = "qValTxtDistProdFac";
			this.qValTxtDistProdFac.QValue = null;
			this.qValTxtDistProdFac.Size = new System.Drawing.Size(292, 24);
			this.qValTxtDistProdFac.TabIndex = 0;
			// 
			// qValTxtNumberRiser
			// 
			this.qValTxtNumberRiser.Caption = "Number of lines";
			this.qValTxtNumberRiser.Location = new System.Drawing.Point(9, 44);
			this.qValTxtNumberRiser.Margin1 = 130;
			this.qValTxtNumberRiser.Margin2 = 230;
			this.qValTxtNumberRiser.Name = "qValTxtNumberRiser";
			this.qValTxtNumberRiser.QValue = null;
			this.qValTxtNumberRiser.Size = new System.Drawing.Size(288, 24);
			this.qValTxtNumberRiser.TabIndex = 1;
			// 
			// qValCboFlexPipelineDia
			// 
			this.qValCboFlexPipelineDia.Caption = "Nominal diameter";
			this.qValCboFlexPipelineDia.Location = new System.Drawing.Point(9, 68);
			this.qValCboFlexPipelineDia.Margin1 = 130;
			this.qValCboFlexPipelineDia.Margin2 = 230;
			this.qValCboFlexPipelineDia.Name = "qValCboFlexPipelineDia";
			this.qValCboFlexPipelineDia.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 3);
			this.qValCboFlexPipelineDia.QValue = null;
			this.qValCboFlexPipelineDia.Size = new System.Drawing.Size(288, 24);
			this.qValCboFlexPipelineDia.TabIndex = 2;
			this.qValCboFlexPipelineDia.UseEnumeration = false;
			// 
			// grpStorage
			// 
			this.grpStorage.Controls.Add(this.grpMarineTransport);
			this.grpStorage.Controls.Add(this.label1);
			this.grpStorage.Controls.Add(this.qValTxtStorageCap);
			this.grpStorage.Controls.Add(this.qValTxtDaysStorage);
			this.grpStorage.Controls.Add(this.qValCboTankerSize);
			this.grpStorage.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpStorage.Location = new System.Drawing.Point(4, 300);
			this.grpStorage.Name = "grpStorage";
			this.grpStorage.Size = new System.Drawing.Size(304, 173);
			this.grpStorage.TabIndex = 5;
			this.grpStorage.TabStop = false;
			this.grpStorage.Text = "Storage";
			// 
			// grpMarineTransport
			// 
			this.grpMarineTransport.Controls.Add(this.qvalcboMarineTransportMethod);
			this.grpMarineTransport.Controls.Add(this.qvaltxtMarineTransportDistance);
			this.grpMarineTransport.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpMarineTransport.Location = new System.Drawing.Point(4, 95);
			this.grpMarineTransport.Name = "grpMarineTransport";
			this.grpMarineTransport.Size = new System.Drawing.Size(298, 73);
			this.grpMarineTransport.TabIndex = 3;
			this.grpMarineTransport.TabStop = false;
			this.grpMarineTransport.Text = "Marine transport";
			// 
			// qvalcboMarineTransportMethod
			// 
			this.qvalcboMarineTransportMethod.Caption = "Method";
			this.qvalcboMarineTransportMethod.Location = new System.Drawing.Point(4, 19);
			this.qvalcboMarineTransportMethod.Margin1 = 130;
			this.qvalcboMarineTransportMethod.Margin2 = 260;
			this.qvalcboMarineTransportMethod.Name = "qvalcboMarineTransportMethod";
			this.qvalcboMarineTransportMethod.QValue = null;
			this.qvalcboMarineTransportMethod.Size = new System.Drawing.Size(288, 24);
			this.qvalcboMarineTransportMethod.TabIndex = 0;
			this.qvalcboMarineTransportMethod.UseEnumeration = false;
			// 
			// qvaltxtMarineTransportDistance
			// 
			this.qvaltxtMarineTransportDistance.Caption = "Distance";
			this.qvaltxtMarineTransportDistance.Location = new System.Drawing.Point(4, 44);
			this.qvaltxtMarineTransportDistance.Margin1 = 130;
			this.qvaltxtMarineTransportDistance.Margin2 = 230;
			this.qvaltxtMarineTransportDistance.Name = "qvaltxtMarineTransportDistance";
			this.qvaltxtMarineTransportDistance.QValue = null;
			this.qvaltxtMarineTransportDistance.Size = new System.Drawing.Size(288, 24);
			this.qvaltxtMarineTransportDistance.TabIndex = 1;
			this.qvaltxtMarineTransportDistance.TabStop = false;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(269, 72);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(32, 20);
			this.label1.TabIndex = 3;
			this.label1.Text = "kdwt";
			// 
			// qValTxtStorageCap
			// 
			this.qValTxtStorageCap.Caption = "Storage capacity";
			this.qValTxtStorageCap.Location = new System.Drawing.Point(8, 44);
			this.qValTxtStorageCap.Margin1 = 130;
			this.qValTxtStorageCap.Margin2 = 230;
			this.qValTxtStorageCap.Name = "qValTxtStorageCap";
			this.qValTxtStorageCap.QValue = null;
			this.qValTxtStorageCap.Size = new System.Drawing.Size(284, 24);
			this.qValTxtStorageCap.TabIndex = 1;
			// 
			// qValTxtDaysStorage
			// 
			this.qValTxtDaysStorage.Caption = "Storage time";
			this.qValTxtDaysStorage.Location = new System.Drawing.Point(8, 20);
			this.qValTxtDaysStorage.Margin1 = 130;
			this.qValTxtDaysStorage.Margin2 = 230;
			this.qValTxtDaysStorage.Name = "qValTxtDaysStorage";
			this.qValTxtDaysStorage.QValue = null;
			this.qValTxtDaysStorage.Size = new System.Drawing.Size(284, 24);
			this.qValTxtDaysStorage.TabIndex = 0;
			// 
			// qValCboTankerSize
			// 
			this.qValCboTankerSize.Caption = "Tanker size";
			this.qValCboTankerSize.Location = new System.Drawing.Point(8, 68);
			this.qValCboTankerSize.Margin1 = 130;
			this.qValCboTankerSize.Margin2 = 260;
			this.qValCboTankerSize.Name = "qValCboTankerSize";
			this.qValCboTankerSize.QValue = null;
			this.qValCboTankerSize.Size = new System.Drawing.Size(290, 24);
			this.qValCboTankerSize.TabIndex = 2;
			this.qValCboTankerSize.UseEnumeration = false;
			// 
			// gb1
			// 
			this.gb1.Controls.Add(this.qValCboLoadingType);
			this.gb1.Controls.Add(this.qValTxtExportRate);
			this.gb1.Controls.Add(this.qValTxtWaterDepth);
			this.gb1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gb1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.gb1.Location = new System.Drawing.Point(4, 4);
			this.gb1.Name = "gb1";
			this.gb1.Size = new System.Drawing.Size(304, 90);
			this.gb1.TabIndex = 0;
			this.gb1.TabStop = false;
			// 
			// qValCboLoadingType
			// 
			this.qValCboLoadingType.Caption = "Loading type";
			this.qValCboLoadingType.Location = new System.Drawing.Point(8, 16);
			this.qValCboLoadingType.Margin1 = 130;
			this.qValCboLoadingType.Margin2 = 250;
			this.qValCboLoadingType.Name = "qValCboLoadingType";
			this.qValCboLoadingType.QValue = null;
			this.qValCboLoadingType.Size = new System.Drawing.Size(292, 24);
			this.qValCboLoadingType.TabIndex = 0;
			this.qValCboLoadingType.UseEnumeration = false;
			// 
			// qValTxtExportRate
			// 
			this.qValTxtExportRate.Caption = "Export rate";
			this.qValTxtExportRate.Location = new System.Drawing.Point(8, 64);
			this.qValTxtExportRate.Margin1 = 130;
			this.qValTxtExportRate.Margin2 = 230;
			this.qValTxtExportRate.Name = "qValTxtExportRate";
			this.qValTxtExportRate.QValue = null;
			this.qValTxtExportRate.Size = new System.Drawing.Size(292, 24);
			this.qValTxtExportRate.TabIndex = 2;
			// 
			// qValTxtWaterDepth
			// 
			this.qValTxtWaterDepth.Caption = "Water depth";
			this.qValTxtWaterDepth.Location = new System.Drawing.Point(8, 40);
			this.qValTxtWaterDepth.Margin1 = 130;
			this.qValTxtWaterDepth.Margin2 = 230;
			this.qValTxtWaterDepth.Name = "qValTxtWaterDepth";
			this.qValTxtWaterDepth.QValue = null;
			this.qValTxtWaterDepth.Size = new System.Drawing.Size(292, 24);
			this.qValTxtWaterDepth.TabIndex = 1;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.qValMooringInput);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(311, 476);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Mooring system";
			// 
			// qValMooringInput
			// 
			this.qValMooringInput.Location = new System.Drawing.Point(4, 4);
			this.qValMooringInput.Name = "qValMooringInput";
			this.qValMooringInput.Size = new System.Drawing.Size(304, 380);
			this.qValMooringInput.TabIndex = 0;
			// 
			// QInputSheetOffshoreLoading
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.Name = "QInputSheetOffshoreLoading";
			this.Size = new System.Drawing.Size(324, 555);
			this.qvalcntMain.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.gbRisers.ResumeLayout(false);
			this.grpFlexPipeline.ResumeLayout(false);
			this.grpStorage.ResumeLayout(false);
			this.grpMarineTransport.ResumeLayout(false);
			this.gb1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Setting this property is the only path that binds the controls. The component
		/// constructor and any caller of the parameterless constructor both go through it.
		/// </summary>
		public OffshoreLoading OffshoreLoadingComponent
		{
			get { return _OffshoreLoading; }
			set
			{
				_OffshoreLoading   = value;
				// The same object serves as both the domain component and the technical engine.
				// Both fields must be set before InitializeQValueControls, which reads
				// _OffshoreLoadingTE.Properties. Assigning null clears both fields and skips
				// binding, so the controls keep whatever they last held.
				_OffshoreLoadingTE = value;

				if (value != null)
				{
					InitializeQValueControls();
				}
			}
		}

		/// <summary>
		/// The cast assumes the sender is a QValueCheckBox. This handler is wired only to
		/// qValChkFlexiblePipeline.
		/// </summary>
		private void qValChkFlexiblePipeline_ValueChanged(object sender, System.EventArgs e)
		{
			// The new state is read from the control's bound QValue rather than from the event
			// arguments.
			QValue qValue = ((QValueCheckBox) sender).QValue;
			this.EnableFlexiblePipelineRequired(qValue.ToBoolean());
		}

		/// <summary>
		/// Wired only to qValChkStorageRequired, so the cast to QValueCheckBox holds.
		/// </summary>
		private void qValChkStorageRequired_ValueChanged(object sender, System.EventArgs e)
		{
			// Disabling grpStorage also disables the marine transport fields nested inside it.
			QValue qValue = ((QValueCheckBox) sender).QValue;
			this.EnableStorageRequired(qValue.ToBoolean());
		}
	}
}
