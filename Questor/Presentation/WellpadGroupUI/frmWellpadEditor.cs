/*
 * Edits every wellpad of one wellpad group in a single dialog: a tree list shows one row per
 * wellpad, and the selected rows decide which wellpads the editors below it act on. Selecting rows
 * binds each multi-value editor to the same named property of every selected wellpad, or of its
 * flowline bundle or flowline, so one edit writes to all of them at once. An accepted edit, or a
 * switch to Locked, recalculates the group, rewrites the selected rows and pushes fresh values
 * back into the other editors. Every programmatic rebind or refresh raises
 * _IgnoreValueChangedEvents for its duration, so the values it loads are not taken as new input.
 * Flowline buttons open a modal detail dialog for the chosen flowline of each selected wellpad,
 * and the window's position and size are restored on load and saved on close.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Application;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Presentation.QValueControls;
using RalnoTo.Questor.Onshore;
//
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraPrinting;
using DevExpress.Data;
using DevExpress.Utils;

namespace RalnoTo.Questor.Presentation.WellpadGroupUI
{
	/// <summary>
	/// The base form takes the component being edited. It also supplies mqvalcntMain, pnlButtons,
	/// cmdOK and cmdCancel, which this class positions and fills but does not declare, and the
	/// OnCancel hook overridden below.
	/// </summary>
	internal class frmWellpadEditor : RalnoTo.Questor.CoreUI.frmMultiQValueComponentExtraInputBase
	{
		private DevExpress.XtraTreeList.TreeList xtlWellpads;
		private System.Windows.Forms.Button cmdSelectAll;
		private System.Windows.Forms.Label lblViewingDetails;
		private System.Windows.Forms.TabControl tabWellpad;
		private System.Windows.Forms.TabPage tpgPrimary;
		private System.Windows.Forms.TabPage tpgFlowlines;
		private System.Windows.Forms.TabPage tpgDetails;
		private System.Windows.Forms.GroupBox grpFlowlines;
		private System.Windows.Forms.GroupBox grpEquipment;
		private System.Windows.Forms.Label lblFlowlineDiameters;
		private System.Windows.Forms.Label lblFlowlineFlows;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// The group passed to the constructor. Wellpads are created in it, deleted from it and
		/// recalculated through it, and the list rows mirror its Wellpads collection.
		/// </summary>
		private readonly RalnoTo.Questor.Domain.Component.WellpadGroup _WellpadGroup;
		private DevExpress.XtraTreeList.Columns.TreeListColumn lchName;
		private DevExpress.XtraTreeList.Columns.TreeListColumn lchFlowlineLength;
		private DevExpress.XtraTreeList.Columns.TreeListColumn lchWellCount_Production;
		private DevExpress.XtraTreeList.Columns.TreeListColumn lchWellCount_Pumped;
		private DevExpress.XtraTreeList.Columns.TreeListColumn lchWellCount_GasLift;
		private DevExpress.XtraTreeList.Columns.TreeListColumn lchWellCount_WaterInjection;
		private DevExpress.XtraTreeList.Columns.TreeListColumn lchWellCount_GasInjection;
		/// <summary>
		/// Checked by both ValueChanged handlers. Each rebind or refresh pass sets it to true at
		/// its start and back to false at its end. It is a plain flag, not a count.
		/// </summary>
		private bool _IgnoreValueChangedEvents = false;
		private RalnoTo.Questor.CoreUI.FixedGroupBox grpWellDetails;
		private RalnoTo.Questor.CoreUI.FixedGroupBox grpProductionWells;
		private System.Windows.Forms.GroupBox grpBundle;
		private RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox mqvaltxtProductionPumped;
		private RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox mqvaltxtProductionNatural;
		private RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox mqvaltxtProductionGasLift;
		private RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox mqvaltxtWaterInjection;
		private RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox mqvaltxtGasInjection;
		private System.Windows.Forms.GroupBox groupBox1;
		private RalnoTo.Questor.Presentation.QValueControls.MultiQValueComboBox mqvalcboPF;
		private System.Windows.Forms.GroupBox grpPowerRequirements;
		private RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox mqvaltxtPower;
		private RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox mqvaltxtEmergencyPower;
		private RalnoTo.Questor.Presentation.QValueControls.MultiQValueComboBox mqvalcboPowerSupply;
		private RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox mqvaltxtFlowlineLength;
		private RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox mqvaltxtElevationInlet;
		private RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox mqvaltxtElevationOutlet;
		private RalnoTo.Questor.Presentation.QValueControls.MultiQValueCheckBox mqvalchkPowerCable;
		private RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox mqvaltxtBundleDiameter;
		private RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox mqvaltxtUmbilicalCount;
		private System.Windows.Forms.GroupBox grpConstruction;
		private RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox mqvaltxtConstructionDuration;
		private RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox mqvaltxtCrossing_Railway;
		private RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox mqvaltxtCrossing_MinorRoad;
		private System.Windows.Forms.Label lblRailway;
		private System.Windows.Forms.Label lblMinorRoad;
		private System.Windows.Forms.Label lblMajorRoad;
		private System.Windows.Forms.Label lblMinorRiver;
		private System.Windows.Forms.Label lblMajorRiver;
		private System.Windows.Forms.Label lblEstuary;
		private System.Windows.Forms.Label lblConsType;
		private System.Windows.Forms.Label lblConsDur;
		private RalnoTo.Questor.Presentation.QValueControls.MultiQValueComboBox mqvalcboConstructionType;
		private RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox mqvaltxtCrossing_MajorRoad;
		private RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox mqvaltxtCrossing_Estuary;
		private RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox mqvaltxtCrossing_MajorRiver;
		private RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox mqvaltxtCrossing_MinorRiver;
		private RalnoTo.Questor.CoreUI.SubComponentButton subcmdFlowline_Production;
		private RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox mqvaltxtFlow_Production;
		private RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox mqvaltxtFlow_WaterInjection;
		private RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox mqvaltxtFlow_GasInjection;
		private RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox mqvaltxtFlow_GasLift;
		private RalnoTo.Questor.Presentation.QValueControls.DiameterMultiQValueComboBox mqvalcboDiameter_Production;
		private RalnoTo.Questor.Presentation.QValueControls.DiameterMultiQValueComboBox mqvalcboDiameter_WaterInjection;
		private RalnoTo.Questor.Presentation.QValueControls.DiameterMultiQValueComboBox mqvalcboDiameter_GasInjection;
		private RalnoTo.Questor.Presentation.QValueControls.DiameterMultiQValueComboBox mqvalcboDiameter_GasLift;
		private RalnoTo.Questor.CoreUI.SubComponentButton subcmdFlowline_WaterInjection;
		private RalnoTo.Questor.CoreUI.SubComponentButton subcmdFlowline_GasInjection;
		private RalnoTo.Questor.CoreUI.SubComponentButton subcmdFlowline_GasLift;
		private System.Windows.Forms.GroupBox grpManifolding;
		private RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox mqvaltxtTestFacilities;
		private RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox mqvaltxtManifoldProduction;
		private RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox mqvaltxtManifoldTest;
		private RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox mqvaltxtManifoldGasLift;
		private RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox mqvaltxtManifoldWaterInjection;
		private RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox mqvaltxtManifoldGasInjection;
		private System.Windows.Forms.GroupBox grpUtilities;
		private RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox mqvaltxtSafety;
		private RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox mqvaltxtUtilities;
		private System.Windows.Forms.GroupBox grpPower;
		private RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox mqvaltxtDistribution;
		private RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox mqvaltxtGeneration;
		private System.Windows.Forms.GroupBox grpCivils;
		private RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox mqvaltxtFoundations;
		private RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox mqvaltxtEmergency;
		private System.Windows.Forms.Button cmdSelectNone;
		private System.Windows.Forms.Button cmdWellpadAdd;
		private System.Windows.Forms.Button cmdRemoveWellpad;
		private RalnoTo.Questor.Presentation.QValueControls.MultiQValueCheckBox mqvalchkUmbilicals;
		/// <summary>
		/// Being readonly, it can change only inside the constructor. After construction it stays
		/// false, so the selection handler rebinds on every later selection change.
		/// </summary>
		private readonly bool _Initializing;
		private RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox mqvaltxtCrossing_Pipeline;
		private System.Windows.Forms.Label lblPipeline;
		private System.Windows.Forms.GroupBox grpMultiphaseMeters;
		private RalnoTo.Questor.Presentation.QValueControls.MultiQValueCheckBox mqvalchkAllProdWells;
		private RalnoTo.Questor.Presentation.QValueControls.MultiQValueCheckBox mqvalchkProdManifold;
		private RalnoTo.Questor.Presentation.QValueControls.MultiQValueCheckBox mqvalchkTestManifold;
		private RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox mqvaltxtDrillingPlotArea;

		/// <summary>
		/// Read once in the constructor. A change to the project's MainProduct flag while this
		/// editor is open is not picked up.
		/// </summary>
		private readonly bool _OilCase;
		private RalnoTo.Questor.CoreUI.SubComponentButton subcmdFlowline_TestProduction;
		private RalnoTo.Questor.Presentation.QValueControls.MultiQValueCheckBox mqvalchkPigLauncher;
		private RalnoTo.Questor.Presentation.QValueControls.MultiQValueCheckBox mqvalchkTestSeparator;
		private RalnoTo.Questor.Presentation.QValueControls.MultiQValueCheckBox mqvalchkSteamInjection;
		private RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox mqvaltxtManifoldSteamInjection;
		private RalnoTo.Questor.Presentation.QValueControls.DiameterMultiQValueComboBox mqvalcboDiameter_TestProduction;
		private RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox mqvaltxtFlow_TestProduction;
		/// <summary>
		/// Holds the wellpad whose name is being typed, from ShowingEditor until HiddenEditor, and
		/// is null at all other times. HiddenEditor uses that null to tell whether a name edit was
		/// in progress.
		/// </summary>
		private Wellpad _editingWellpadName = null;
		private RalnoTo.Questor.CoreUI.FixedGroupBox grpSolarPVPower;
		private RalnoTo.Questor.Presentation.QValueControls.MultiQValueCheckBox mqvalchkAuxiliarySolarPVPowerSelection;
		private RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox mqvaltxtPowerDemand;
		private RalnoTo.Questor.Presentation.QValueControls.MultiQValueCheckBox mqvalchkSolarPVBatterySystemSelection;
		private RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox mqvaltxtInstalledCapacity;
		private RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox mqvaltxtSolarPVBatterySystem;
		private RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox mqvaltxtSolarPVPanelSystem;

		/// <summary>
		/// The wellpad group is edited in place, and Cancel undoes the changes through the domain
		/// manager.
		/// </summary>
		public frmWellpadEditor(Domain.Component.WellpadGroup wpg) : base(wpg)
		{
			// Creates all controls and wires their events, so it must run before anything below
			// touches xtlWellpads or the editors.
			InitializeComponent();

			// The base container fills the remaining client area instead of keeping the fixed size
			// set in InitializeComponent.
			this.mqvalcntMain.Dock = DockStyle.Fill;

			// _Initializing stays true while the list is filled. Each node appended during that
			// time raises SelectionChanged, and the handler must not bind editors to a half-built
			// list.
			_Initializing = true;

			// _WellpadGroup is readonly, so this is the only place it can be set, and
			// InitializeQValueControls below reads it.
			_WellpadGroup = wpg;
			// The project comes from the domain manager singleton, not from the group.
			QFieldDevProject theCase = DomainManager.Instance().Project;
			// The project's MainProduct flag decides which flow the production and test flowline
			// controls show. When it is true they show HCLiquidFlow; otherwise they show GasFlow.
			_OilCase = theCase.FieldDevProfile.Properties["MainProduct"].ToBoolean();

			// Runs while _Initializing is still true, so the nodes it appends do not bind the
			// editors. The first binding happens in the Load handler.
			InitializeQValueControls();
			_Initializing = false;
		}

		protected override void Dispose(bool disposing)
		{
			// The container is disposed only on an explicit dispose and only when it was created.
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.xtlWellpads = new DevExpress.XtraTreeList.TreeList();
			this.lchName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.lchFlowlineLength = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.lchWellCount_Production = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.lchWellCount_Pumped = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.lchWellCount_GasLift = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.lchWellCount_WaterInjection = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.lchWellCount_GasInjection = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.cmdSelectAll = new System.Windows.Forms.Button();
			this.lblViewingDetails = new System.Windows.Forms.Label();
			this.tabWellpad = new System.Windows.Forms.TabControl();
			this.tpgPrimary = new System.Windows.Forms.TabPage();
			this.grpSolarPVPower = new RalnoTo.Questor.CoreUI.FixedGroupBox();
			this.mqvalchkAuxiliarySolarPVPowerSelection = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueCheckBox();
			this.mqvaltxtPowerDemand = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox();
			this.mqvalchkSolarPVBatterySystemSelection = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueCheckBox();
			this.mqvaltxtInstalledCapacity = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox();
			this.grpWellDetails = new RalnoTo.Questor.CoreUI.FixedGroupBox();
			this.grpProductionWells = new RalnoTo.Questor.CoreUI.FixedGroupBox();
			this.mqvaltxtProductionPumped = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox();
			this.mqvaltxtProductionNatural = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox();
			this.mqvaltxtProductionGasLift = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox();
			this.mqvaltxtWaterInjection = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox();
			this.mqvaltxtGasInjection = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.mqvalcboPF = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueComboBox();
			this.grpPowerRequirements = new System.Windows.Forms.GroupBox();
			this.mqvaltxtPower = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox();
			this.mqvaltxtEmergencyPower = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox();
			this.mqvalcboPowerSupply = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueComboBox();
			this.mqvaltxtSolarPVBatterySystem = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox();
			this.mqvaltxtSolarPVPanelSystem = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox();
			this.grpEquipment = new System.Windows.Forms.GroupBox();
			this.mqvalchkSteamInjection = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueCheckBox();
			this.grpMultiphaseMeters = new System.Windows.Forms.GroupBox();
			this.mqvalchkAllProdWells = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueCheckBox();
			this.mqvalchkProdManifold = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueCheckBox();
			this.mqvalchkTestManifold = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueCheckBox();
			this.mqvalchkPigLauncher = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueCheckBox();
			this.mqvalchkTestSeparator = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueCheckBox();
			this.tpgFlowlines = new System.Windows.Forms.TabPage();
			this.grpBundle = new System.Windows.Forms.GroupBox();
			this.mqvaltxtFlowlineLength = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox();
			this.mqvaltxtElevationInlet = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox();
			this.mqvaltxtElevationOutlet = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox();
			this.mqvaltxtUmbilicalCount = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox();
			this.mqvaltxtBundleDiameter = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox();
			this.mqvalchkUmbilicals = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueCheckBox();
			this.mqvalchkPowerCable = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueCheckBox();
			this.grpConstruction = new System.Windows.Forms.GroupBox();
			this.mqvaltxtCrossing_Pipeline = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox();
			this.lblPipeline = new System.Windows.Forms.Label();
			this.mqvaltxtConstructionDuration = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox();
			this.mqvaltxtCrossing_Railway = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox();
			this.mqvaltxtCrossing_MinorRoad = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox();
			this.lblRailway = new System.Windows.Forms.Label();
			this.lblMinorRoad = new System.Windows.Forms.Label();
			this.lblMajorRoad = new System.Windows.Forms.Label();
			this.lblMinorRiver = new System.Windows.Forms.Label();
			this.lblMajorRiver = new System.Windows.Forms.Label();
			this.lblEstuary = new System.Windows.Forms.Label();
			this.lblConsType = new System.Windows.Forms.Label();
			this.lblConsDur = new System.Windows.Forms.Label();
			this.mqvalcboConstructionType = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueComboBox();
			this.mqvaltxtCrossing_MajorRoad = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox();
			this.mqvaltxtCrossing_Estuary = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox();
			this.mqvaltxtCrossing_MajorRiver = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox();
			this.mqvaltxtCrossing_MinorRiver = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox();
			this.grpFlowlines = new System.Windows.Forms.GroupBox();
			this.subcmdFlowline_Production = new RalnoTo.Questor.CoreUI.SubComponentButton();
			this.lblFlowlineFlows = new System.Windows.Forms.Label();
			this.mqvaltxtFlow_Production = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox();
			this.mqvaltxtFlow_WaterInjection = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox();
			this.mqvaltxtFlow_GasInjection = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox();
			this.mqvaltxtFlow_GasLift = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox();
			this.lblFlowlineDiameters = new System.Windows.Forms.Label();
			this.mqvalcboDiameter_Production = new RalnoTo.Questor.Presentation.QValueControls.DiameterMultiQValueComboBox();
			this.mqvalcboDiameter_WaterInjection = new RalnoTo.Questor.Presentation.QValueControls.DiameterMultiQValueComboBox();
			this.mqvalcboDiameter_GasInjection = new RalnoTo.Questor.Presentation.QValueControls.DiameterMultiQValueComboBox();
			this.mqvalcboDiameter_GasLift = new RalnoTo.Questor.Presentation.QValueControls.DiameterMultiQValueComboBox();
			this.subcmdFlowline_WaterInjection = new RalnoTo.Questor.CoreUI.SubComponentButton();
			this.subcmdFlowline_GasInjection = new RalnoTo.Questor.CoreUI.SubComponentButton();
			this.subcmdFlowline_GasLift = new RalnoTo.Questor.CoreUI.SubComponentButton();
			this.subcmdFlowline_TestProduction = new RalnoTo.Questor.CoreUI.SubComponentButton();
			this.mqvalcboDiameter_TestProduction = new RalnoTo.Questor.Presentation.QValueControls.DiameterMultiQValueComboBox();
			this.mqvaltxtFlow_TestProduction = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox();
			this.tpgDetails = new System.Windows.Forms.TabPage();
			this.grpManifolding = new System.Windows.Forms.GroupBox();
			this.mqvaltxtManifoldSteamInjection = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox();
			this.mqvaltxtTestFacilities = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox();
			this.mqvaltxtManifoldProduction = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox();
			this.mqvaltxtManifoldTest = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox();
			this.mqvaltxtManifoldGasLift = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox();
			this.mqvaltxtManifoldWaterInjection = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox();
			this.mqvaltxtManifoldGasInjection = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox();
			this.grpUtilities = new System.Windows.Forms.GroupBox();
			this.mqvaltxtSafety = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox();
			this.mqvaltxtUtilities = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox();
			this.grpPower = new System.Windows.Forms.GroupBox();
			this.mqvaltxtEmergency = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox();
			this.mqvaltxtDistribution = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox();
			this.mqvaltxtGeneration = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox();
			this.grpCivils = new System.Windows.Forms.GroupBox();
			this.mqvaltxtDrillingPlotArea = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox();
			this.mqvaltxtFoundations = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueTextBox();
			this.cmdSelectNone = new System.Windows.Forms.Button();
			this.cmdWellpadAdd = new System.Windows.Forms.Button();
			this.cmdRemoveWellpad = new System.Windows.Forms.Button();
			this.mqvalcntMain.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.xtlWellpads)).BeginInit();
			this.tabWellpad.SuspendLayout();
			this.tpgPrimary.SuspendLayout();
			this.grpSolarPVPower.SuspendLayout();
			this.grpWellDetails.SuspendLayout();
			this.grpProductionWells.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.grpPowerRequirements.SuspendLayout();
			this.grpEquipment.SuspendLayout();
			this.grpMultiphaseMeters.SuspendLayout();
			this.tpgFlowlines.SuspendLayout();
			this.grpBundle.SuspendLayout();
			this.grpConstruction.SuspendLayout();
			this.grpFlowlines.SuspendLayout();
			this.tpgDetails.SuspendLayout();
			this.grpManifolding.SuspendLayout();
			this.grpUtilities.SuspendLayout();
			this.grpPower.SuspendLayout();
			this.grpCivils.SuspendLayout();
			this.SuspendLayout();
			// 
			// mqvalcntMain
			// 
			this.mqvalcntMain.Controls.Add(this.xtlWellpads);
			this.mqvalcntMain.Controls.Add(this.cmdSelectAll);
			this.mqvalcntMain.Controls.Add(this.lblViewingDetails);
			this.mqvalcntMain.Controls.Add(this.tabWellpad);
			this.mqvalcntMain.Controls.Add(this.cmdSelectNone);
			this.mqvalcntMain.Controls.Add(this.cmdWellpadAdd);
			this.mqvalcntMain.Controls.Add(this.cmdRemoveWellpad);
			this.mqvalcntMain.QValueList = new QValue[0];
			this.mqvalcntMain.Size = new System.Drawing.Size(724, 563);
			// 
			// pnlButtons
			// 
			this.pnlButtons.Location = new System.Drawing.Point(0, 563);
			this.pnlButtons.Size = new System.Drawing.Size(724, 38);
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(1378, 8);
			// 
			// cmdCancel
			// 
			this.cmdCancel.Location = new System.Drawing.Point(1457, 8);
			// 
			// xtlWellpads
			// 
			this.xtlWellpads.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.xtlWellpads.Appearance.Empty.BackColor = System.Drawing.Color.White;
			this.xtlWellpads.Appearance.Empty.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.xtlWellpads.Appearance.Empty.Options.UseBackColor = true;
			this.xtlWellpads.Appearance.Empty.Options.UseForeColor = true;
			this.xtlWellpads.Appearance.EvenRow.BackColor = System.Drawing.Color.Lavender;
			this.xtlWellpads.Appearance.EvenRow.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.xtlWellpads.Appearance.EvenRow.Options.UseBackColor = true;
			this.xtlWellpads.Appearance.EvenRow.Options.UseForeColor = true;
			this.xtlWellpads.Appearance.FocusedCell.BackColor = System.Drawing.Color.MediumBlue;
			this.xtlWellpads.Appearance.FocusedCell.ForeColor = System.Drawing.Color.White;
			this.xtlWellpads.Appearance.FocusedCell.Options.UseBackColor = true;
			this.xtlWellpads.Appearance.FocusedCell.Options.UseForeColor = true;
			this.xtlWellpads.Appearance.FocusedRow.BackColor = System.Drawing.Color.MediumBlue;
			this.xtlWellpads.Appearance.FocusedRow.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.xtlWellpads.Appearance.FocusedRow.Options.UseBackColor = true;
			this.xtlWellpads.Appearance.FocusedRow.Options.UseForeColor = true;
			this.xtlWellpads.Appearance.FooterPanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(204)), ((System.Byte)(187)));
			this.xtlWellpads.Appearance.FooterPanel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.xtlWellpads.Appearance.FooterPanel.Options.UseBackColor = true;
			this.xtlWellpads.Appearance.FooterPanel.Options.UseForeColor = true;
			this.xtlWellpads.Appearance.GroupButton.BackColor = System.Drawing.Color.Lavender;
			this.xtlWellpads.Appearance.GroupButton.ForeColor = System.Drawing.Color.DarkBlue;
			this.xtlWellpads.Appearance.GroupButton.Options.UseBackColor = true;
			this.xtlWellpads.Appearance.GroupButton.Options.UseForeColor = true;
			this.xtlWellpads.Appearance.GroupFooter.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(223)), ((System.Byte)(214)), ((System.Byte)(197)));
			this.xtlWellpads.Appearance.GroupFooter.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.xtlWellpads.Appearance.GroupFooter.Options.UseBackColor = true;
			this.xtlWellpads.Appearance.GroupFooter.Options.UseForeColor = true;
			this.xtlWellpads.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.xtlWellpads.Appearance.HeaderPanel.Options.UseForeColor = true;
			this.xtlWellpads.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.MediumBlue;
			this.xtlWellpads.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.White;
			this.xtlWellpads.Appearance.HideSelectionRow.Options.UseBackColor = true;
			this.xtlWellpads.Appearance.HideSelectionRow.Options.UseForeColor = true;
			this.xtlWellpads.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(204)), ((System.Byte)(187)));
			this.xtlWellpads.Appearance.HorzLine.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(162)), ((System.Byte)(141)), ((System.Byte)(104)));
			this.xtlWellpads.Appearance.HorzLine.Options.UseBackColor = true;
			this.xtlWellpads.Appearance.HorzLine.Options.UseForeColor = true;
			this.xtlWellpads.Appearance.OddRow.BackColor = System.Drawing.Color.White;
			this.xtlWellpads.Appearance.OddRow.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.xtlWellpads.Appearance.OddRow.Options.UseBackColor = true;
			this.xtlWellpads.Appearance.OddRow.Options.UseForeColor = true;
			this.xtlWellpads.Appearance.Preview.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.xtlWellpads.Appearance.Preview.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
			this.xtlWellpads.Appearance.Preview.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(128)), ((System.Byte)(128)));
			this.xtlWellpads.Appearance.Preview.Options.UseBackColor = true;
			this.xtlWellpads.Appearance.Preview.Options.UseFont = true;
			this.xtlWellpads.Appearance.Preview.Options.UseForeColor = true;
			this.xtlWellpads.Appearance.Row.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.xtlWellpads.Appearance.Row.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.xtlWellpads.Appearance.Row.Options.UseBackColor = true;
			this.xtlWellpads.Appearance.Row.Options.UseForeColor = true;
			this.xtlWellpads.Appearance.SelectedRow.BackColor = System.Drawing.Color.MediumBlue;
			this.xtlWellpads.Appearance.SelectedRow.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.xtlWellpads.Appearance.SelectedRow.Options.UseBackColor = true;
			this.xtlWellpads.Appearance.SelectedRow.Options.UseForeColor = true;
			this.xtlWellpads.Appearance.TreeLine.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.xtlWellpads.Appearance.TreeLine.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(128)));
			this.xtlWellpads.Appearance.TreeLine.Options.UseBackColor = true;
			this.xtlWellpads.Appearance.TreeLine.Options.UseForeColor = true;
			this.xtlWellpads.Appearance.VertLine.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(204)), ((System.Byte)(187)));
			this.xtlWellpads.Appearance.VertLine.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(162)), ((System.Byte)(141)), ((System.Byte)(104)));
			this.xtlWellpads.Appearance.VertLine.Options.UseBackColor = true;
			this.xtlWellpads.Appearance.VertLine.Options.UseForeColor = true;
			this.xtlWellpads.Appearance.VertLine.Options.UseTextOptions = true;
			this.xtlWellpads.Appearance.VertLine.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.xtlWellpads.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.lchName,
            this.lchFlowlineLength,
            this.lchWellCount_Production,
            this.lchWellCount_Pumped,
            this.lchWellCount_GasLift,
            this.lchWellCount_WaterInjection,
            this.lchWellCount_GasInjection});
			this.xtlWellpads.Location = new System.Drawing.Point(6, 2);
			this.xtlWellpads.LookAndFeel.UseDefaultLookAndFeel = false;
			this.xtlWellpads.LookAndFeel.UseWindowsXPTheme = true;
			this.xtlWellpads.Name = "xtlWellpads";
			this.xtlWellpads.OptionsCustomization.AllowFilter = false;
			this.xtlWellpads.OptionsCustomization.AllowQuickHideColumns = false;
			this.xtlWellpads.OptionsFind.AllowFindPanel = false;
			this.xtlWellpads.OptionsMenu.EnableFooterMenu = false;
			this.xtlWellpads.OptionsMenu.ShowAutoFilterRowItem = false;
			this.xtlWellpads.OptionsSelection.MultiSelect = true;
			this.xtlWellpads.OptionsView.AutoWidth = false;
			this.xtlWellpads.OptionsView.EnableAppearanceEvenRow = true;
			this.xtlWellpads.OptionsView.EnableAppearanceOddRow = true;
			this.xtlWellpads.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
			this.xtlWellpads.OptionsView.ShowButtons = false;
			this.xtlWellpads.OptionsView.ShowHorzLines = false;
			this.xtlWellpads.OptionsView.ShowIndicator = false;
			this.xtlWellpads.OptionsView.ShowRoot = false;
			this.xtlWellpads.RootValue = "0";
			this.xtlWellpads.Size = new System.Drawing.Size(712, 157);
			this.xtlWellpads.TabIndex = 15;
			this.xtlWellpads.SelectionChanged += new System.EventHandler(this.xtlWellpads_SelectionChanged);
			this.xtlWellpads.HiddenEditor += new System.EventHandler(this.xtlWellpads_HiddenEditor);
			this.xtlWellpads.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.xtlWellpads_ShowingEditor);
			// 
			// lchName
			// 
			this.lchName.AppearanceCell.ForeColor = System.Drawing.Color.Blue;
			this.lchName.Caption = "Wellpad name";
			this.lchName.FieldName = "Alias";
			this.lchName.Name = "lchName";
			this.lchName.OptionsColumn.AllowMove = false;
			this.lchName.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.lchName.OptionsColumn.ShowInCustomizationForm = false;
			this.lchName.Tag = "Wellpad";
			this.lchName.Visible = true;
			this.lchName.VisibleIndex = 0;
			this.lchName.Width = 200;
			// 
			// lchFlowlineLength
			// 
			this.lchFlowlineLength.Caption = "Flowline length";
			this.lchFlowlineLength.FieldName = "Length";
			this.lchFlowlineLength.Name = "lchFlowlineLength";
			this.lchFlowlineLength.OptionsColumn.AllowFocus = false;
			this.lchFlowlineLength.OptionsColumn.ReadOnly = true;
			this.lchFlowlineLength.Tag = "WellpadFlowlineBundle";
			this.lchFlowlineLength.Width = 90;
			// 
			// lchWellCount_Production
			// 
			this.lchWellCount_Production.Caption = "Natural wells";
			this.lchWellCount_Production.FieldName = "WellCount_ProductionNatural";
			this.lchWellCount_Production.Name = "lchWellCount_Production";
			this.lchWellCount_Production.OptionsColumn.AllowFocus = false;
			this.lchWellCount_Production.OptionsColumn.ReadOnly = true;
			this.lchWellCount_Production.Tag = "Wellpad";
			this.lchWellCount_Production.Visible = true;
			this.lchWellCount_Production.VisibleIndex = 1;
			this.lchWellCount_Production.Width = 90;
			// 
			// lchWellCount_Pumped
			// 
			this.lchWellCount_Pumped.Caption = "Pumped wells";
			this.lchWellCount_Pumped.FieldName = "WellCount_ProductionPumped";
			this.lchWellCount_Pumped.Name = "lchWellCount_Pumped";
			this.lchWellCount_Pumped.OptionsColumn.AllowFocus = false;
			this.lchWellCount_Pumped.OptionsColumn.ReadOnly = true;
			this.lchWellCount_Pumped.Tag = "Wellpad";
			this.lchWellCount_Pumped.Visible = true;
			this.lchWellCount_Pumped.VisibleIndex = 2;
			this.lchWellCount_Pumped.Width = 90;
			// 
			// lchWellCount_GasLift
			// 
			this.lchWellCount_GasLift.Caption = "Gas lift wells";
			this.lchWellCount_GasLift.FieldName = "WellCount_ProductionGasLift";
			this.lchWellCount_GasLift.Name = "lchWellCount_GasLift";
			this.lchWellCount_GasLift.OptionsColumn.AllowFocus = false;
			this.lchWellCount_GasLift.OptionsColumn.ReadOnly = true;
			this.lchWellCount_GasLift.Tag = "Wellpad";
			this.lchWellCount_GasLift.Visible = true;
			this.lchWellCount_GasLift.VisibleIndex = 3;
			this.lchWellCount_GasLift.Width = 90;
			// 
			// lchWellCount_WaterInjection
			// 
			this.lchWellCount_WaterInjection.Caption = "Water inj. wells";
			this.lchWellCount_WaterInjection.FieldName = "WellCount_WaterInjection";
			this.lchWellCount_WaterInjection.Name = "lchWellCount_WaterInjection";
			this.lchWellCount_WaterInjection.OptionsColumn.AllowFocus = false;
			this.lchWellCount_WaterInjection.OptionsColumn.ReadOnly = true;
			this.lchWellCount_WaterInjection.Tag = "Wellpad";
			this.lchWellCount_WaterInjection.Visible = true;
			this.lchWellCount_WaterInjection.VisibleIndex = 4;
			this.lchWellCount_WaterInjection.Width = 90;
			// 
			// lchWellCount_GasInjection
			// 
			this.lchWellCount_GasInjection.Caption = "Gas inj. wells";
			this.lchWellCount_GasInjection.FieldName = "WellCount_GasInjection";
			this.lchWellCount_GasInjection.Name = "lchWellCount_GasInjection";
			this.lchWellCount_GasInjection.OptionsColumn.AllowFocus = false;
			this.lchWellCount_GasInjection.OptionsColumn.ReadOnly = true;
			this.lchWellCount_GasInjection.Tag = "Wellpad";
			this.lchWellCount_GasInjection.Visible = true;
			this.lchWellCount_GasInjection.VisibleIndex = 5;
			this.lchWellCount_GasInjection.Width = 90;
			// 
			// cmdSelectAll
			// 
			this.cmdSelectAll.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.cmdSelectAll.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdSelectAll.Location = new System.Drawing.Point(10, 165);
			this.cmdSelectAll.Name = "cmdSelectAll";
			this.cmdSelectAll.Size = new System.Drawing.Size(100, 23);
			this.cmdSelectAll.TabIndex = 16;
			this.cmdSelectAll.Text = "Select all";
			this.cmdSelectAll.Click += new System.EventHandler(this.cmdSelectAll_Click);
			// 
			// lblViewingDetails
			// 
			this.lblViewingDetails.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.lblViewingDetails.Location = new System.Drawing.Point(10, 192);
			this.lblViewingDetails.Name = "lblViewingDetails";
			this.lblViewingDetails.Size = new System.Drawing.Size(708, 23);
			this.lblViewingDetails.TabIndex = 20;
			this.lblViewingDetails.Text = "Editing details for x wellpads";
			// 
			// tabWellpad
			// 
			this.tabWellpad.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.tabWellpad.Controls.Add(this.tpgPrimary);
			this.tabWellpad.Controls.Add(this.tpgFlowlines);
			this.tabWellpad.Controls.Add(this.tpgDetails);
			this.tabWellpad.Location = new System.Drawing.Point(10, 217);
			this.tabWellpad.Name = "tabWellpad";
			this.tabWellpad.SelectedIndex = 0;
			this.tabWellpad.Size = new System.Drawing.Size(708, 344);
			this.tabWellpad.TabIndex = 14;
			// 
			// tpgPrimary
			// 
			this.tpgPrimary.Controls.Add(this.grpSolarPVPower);
			this.tpgPrimary.Controls.Add(this.grpWellDetails);
			this.tpgPrimary.Controls.Add(this.groupBox1);
			this.tpgPrimary.Controls.Add(this.grpPowerRequirements);
			this.tpgPrimary.Controls.Add(this.grpEquipment);
			this.tpgPrimary.Location = new System.Drawing.Point(4, 22);
			this.tpgPrimary.Name = "tpgPrimary";
			this.tpgPrimary.Size = new System.Drawing.Size(700, 318);
			this.tpgPrimary.TabIndex = 0;
			this.tpgPrimary.Text = "Primary";
			// 
			// grpSolarPVPower
			// 
			this.grpSolarPVPower.Controls.Add(this.mqvalchkAuxiliarySolarPVPowerSelection);
			this.grpSolarPVPower.Controls.Add(this.mqvaltxtPowerDemand);
			this.grpSolarPVPower.Controls.Add(this.mqvalchkSolarPVBatterySystemSelection);
			this.grpSolarPVPower.Controls.Add(this.mqvaltxtInstalledCapacity);
			this.grpSolarPVPower.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpSolarPVPower.Location = new System.Drawing.Point(416, 198);
			this.grpSolarPVPower.Margin = new System.Windows.Forms.Padding(4);
			this.grpSolarPVPower.Name = "grpSolarPVPower";
			this.grpSolarPVPower.Padding = new System.Windows.Forms.Padding(0);
			this.grpSolarPVPower.Size = new System.Drawing.Size(280, 115);
			this.grpSolarPVPower.TabIndex = 4;
			this.grpSolarPVPower.TabStop = false;
			this.grpSolarPVPower.Text = "   ";
			// 
			// mqvalchkAuxiliarySolarPVPowerSelection
			// 
			this.mqvalchkAuxiliarySolarPVPowerSelection.Caption = "Auxiliary solar PV power";
			this.mqvalchkAuxiliarySolarPVPowerSelection.Location = new System.Drawing.Point(16, 0);
			this.mqvalchkAuxiliarySolarPVPowerSelection.Margin = new System.Windows.Forms.Padding(4);
			this.mqvalchkAuxiliarySolarPVPowerSelection.Name = "mqvalchkAuxiliarySolarPVPowerSelection";
			this.mqvalchkAuxiliarySolarPVPowerSelection.Size = new System.Drawing.Size(183, 18);
			this.mqvalchkAuxiliarySolarPVPowerSelection.TabIndex = 0;
			this.mqvalchkAuxiliarySolarPVPowerSelection.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.Wellpad_ValueChanged);
			this.mqvalchkAuxiliarySolarPVPowerSelection.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.Wellpad_LockStatusChanged);
			// 
			// mqvaltxtPowerDemand
			// 
			this.mqvaltxtPowerDemand.Caption = "Power demand";
			this.mqvaltxtPowerDemand.Location = new System.Drawing.Point(16, 28);
			this.mqvaltxtPowerDemand.Margin = new System.Windows.Forms.Padding(4, 4, 0, 4);
			this.mqvaltxtPowerDemand.Name = "mqvaltxtPowerDemand";
			this.mqvaltxtPowerDemand.Size = new System.Drawing.Size(260, 24);
			this.mqvaltxtPowerDemand.TabIndex = 1;
			this.mqvaltxtPowerDemand.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.Wellpad_ValueChanged);
			this.mqvaltxtPowerDemand.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.Wellpad_LockStatusChanged);
			// 
			// mqvalchkSolarPVBatterySystemSelection
			// 
			this.mqvalchkSolarPVBatterySystemSelection.Caption = "Battery system";
			this.mqvalchkSolarPVBatterySystemSelection.Location = new System.Drawing.Point(16, 56);
			this.mqvalchkSolarPVBatterySystemSelection.Margin = new System.Windows.Forms.Padding(4);
			this.mqvalchkSolarPVBatterySystemSelection.Name = "mqvalchkSolarPVBatterySystemSelection";
			this.mqvalchkSolarPVBatterySystemSelection.Size = new System.Drawing.Size(183, 18);
			this.mqvalchkSolarPVBatterySystemSelection.TabIndex = 2;
			this.mqvalchkSolarPVBatterySystemSelection.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.Wellpad_ValueChanged);
			this.mqvalchkSolarPVBatterySystemSelection.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.Wellpad_LockStatusChanged);
			// 
			// mqvaltxtInstalledCapacity
			// 
			this.mqvaltxtInstalledCapacity.Caption = "Installed capacity";
			this.mqvaltxtInstalledCapacity.Location = new System.Drawing.Point(16, 84);
			this.mqvaltxtInstalledCapacity.Margin = new System.Windows.Forms.Padding(4, 4, 0, 4);
			this.mqvaltxtInstalledCapacity.Name = "mqvaltxtInstalledCapacity";
			this.mqvaltxtInstalledCapacity.Size = new System.Drawing.Size(260, 24);
			this.mqvaltxtInstalledCapacity.TabIndex = 3;
			this.mqvaltxtInstalledCapacity.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.Wellpad_ValueChanged);
			this.mqvaltxtInstalledCapacity.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.Wellpad_LockStatusChanged);
			// 
			// grpWellDetails
			// 
			this.grpWellDetails.Controls.Add(this.grpProductionWells);
			this.grpWellDetails.Controls.Add(this.mqvaltxtWaterInjection);
			this.grpWellDetails.Controls.Add(this.mqvaltxtGasInjection);
			this.grpWellDetails.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpWellDetails.Location = new System.Drawing.Point(416, 4);
			this.grpWellDetails.Name = "grpWellDetails";
			this.grpWellDetails.Size = new System.Drawing.Size(280, 190);
			this.grpWellDetails.TabIndex = 3;
			this.grpWellDetails.TabStop = false;
			this.grpWellDetails.Text = "Well count";
			// 
			// grpProductionWells
			// 
			this.grpProductionWells.Controls.Add(this.mqvaltxtProductionPumped);
			this.grpProductionWells.Controls.Add(this.mqvaltxtProductionNatural);
			this.grpProductionWells.Controls.Add(this.mqvaltxtProductionGasLift);
			this.grpProductionWells.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpProductionWells.Location = new System.Drawing.Point(8, 20);
			this.grpProductionWells.Name = "grpProductionWells";
			this.grpProductionWells.Size = new System.Drawing.Size(256, 108);
			this.grpProductionWells.TabIndex = 0;
			this.grpProductionWells.TabStop = false;
			this.grpProductionWells.Text = "Production";
			// 
			// mqvaltxtProductionPumped
			// 
			this.mqvaltxtProductionPumped.Caption = "Pumped";
			this.mqvaltxtProductionPumped.Location = new System.Drawing.Point(8, 48);
			this.mqvaltxtProductionPumped.Name = "mqvaltxtProductionPumped";
			this.mqvaltxtProductionPumped.Size = new System.Drawing.Size(240, 24);
			this.mqvaltxtProductionPumped.TabIndex = 1;
			this.mqvaltxtProductionPumped.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.Wellpad_ValueChanged);
			this.mqvaltxtProductionPumped.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.Wellpad_LockStatusChanged);
			// 
			// mqvaltxtProductionNatural
			// 
			this.mqvaltxtProductionNatural.Caption = "Natural";
			this.mqvaltxtProductionNatural.Location = new System.Drawing.Point(8, 20);
			this.mqvaltxtProductionNatural.Name = "mqvaltxtProductionNatural";
			this.mqvaltxtProductionNatural.Size = new System.Drawing.Size(240, 24);
			this.mqvaltxtProductionNatural.TabIndex = 0;
			this.mqvaltxtProductionNatural.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.Wellpad_ValueChanged);
			this.mqvaltxtProductionNatural.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.Wellpad_LockStatusChanged);
			// 
			// mqvaltxtProductionGasLift
			// 
			this.mqvaltxtProductionGasLift.Caption = "Gas lifted";
			this.mqvaltxtProductionGasLift.Location = new System.Drawing.Point(8, 76);
			this.mqvaltxtProductionGasLift.Name = "mqvaltxtProductionGasLift";
			this.mqvaltxtProductionGasLift.Size = new System.Drawing.Size(240, 24);
			this.mqvaltxtProductionGasLift.TabIndex = 2;
			this.mqvaltxtProductionGasLift.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.Wellpad_ValueChanged);
			this.mqvaltxtProductionGasLift.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.Wellpad_LockStatusChanged);
			// 
			// mqvaltxtWaterInjection
			// 
			this.mqvaltxtWaterInjection.Caption = "Water injection";
			this.mqvaltxtWaterInjection.Location = new System.Drawing.Point(16, 132);
			this.mqvaltxtWaterInjection.Name = "mqvaltxtWaterInjection";
			this.mqvaltxtWaterInjection.Size = new System.Drawing.Size(240, 24);
			this.mqvaltxtWaterInjection.TabIndex = 1;
			this.mqvaltxtWaterInjection.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.Wellpad_ValueChanged);
			this.mqvaltxtWaterInjection.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.Wellpad_LockStatusChanged);
			// 
			// mqvaltxtGasInjection
			// 
			this.mqvaltxtGasInjection.Caption = "Gas injection";
			this.mqvaltxtGasInjection.Location = new System.Drawing.Point(16, 160);
			this.mqvaltxtGasInjection.Name = "mqvaltxtGasInjection";
			this.mqvaltxtGasInjection.Size = new System.Drawing.Size(240, 24);
			this.mqvaltxtGasInjection.TabIndex = 2;
			this.mqvaltxtGasInjection.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.Wellpad_ValueChanged);
			this.mqvaltxtGasInjection.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.Wellpad_LockStatusChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.mqvalcboPF);
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox1.Location = new System.Drawing.Point(4, 4);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(408, 52);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Linkages";
			// 
			// mqvalcboPF
			// 
			this.mqvalcboPF.Caption = "Production facility";
			this.mqvalcboPF.Location = new System.Drawing.Point(8, 20);
			this.mqvalcboPF.Margin2 = 380;
			this.mqvalcboPF.Name = "mqvalcboPF";
			this.mqvalcboPF.QValueList = new QValue[0];
			this.mqvalcboPF.Size = new System.Drawing.Size(384, 24);
			this.mqvalcboPF.TabIndex = 0;
			this.mqvalcboPF.UseEnumeration = false;
			this.mqvalcboPF.UseTextKey = false;
			this.mqvalcboPF.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.Wellpad_ValueChanged);
			this.mqvalcboPF.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.Wellpad_LockStatusChanged);
			// 
			// grpPowerRequirements
			// 
			this.grpPowerRequirements.Controls.Add(this.mqvaltxtPower);
			this.grpPowerRequirements.Controls.Add(this.mqvaltxtEmergencyPower);
			this.grpPowerRequirements.Controls.Add(this.mqvalcboPowerSupply);
			this.grpPowerRequirements.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpPowerRequirements.Location = new System.Drawing.Point(4, 218);
			this.grpPowerRequirements.Name = "grpPowerRequirements";
			this.grpPowerRequirements.Size = new System.Drawing.Size(408, 95);
			this.grpPowerRequirements.TabIndex = 2;
			this.grpPowerRequirements.TabStop = false;
			this.grpPowerRequirements.Text = "Power requirements";
			// 
			// mqvaltxtPower
			// 
			this.mqvaltxtPower.Caption = "Power";
			this.mqvaltxtPower.Location = new System.Drawing.Point(8, 44);
			this.mqvaltxtPower.Name = "mqvaltxtPower";
			this.mqvaltxtPower.Size = new System.Drawing.Size(268, 24);
			this.mqvaltxtPower.TabIndex = 1;
			this.mqvaltxtPower.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.Wellpad_ValueChanged);
			this.mqvaltxtPower.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.Wellpad_LockStatusChanged);
			// 
			// mqvaltxtEmergencyPower
			// 
			this.mqvaltxtEmergencyPower.Caption = "Emergency power";
			this.mqvaltxtEmergencyPower.Location = new System.Drawing.Point(8, 68);
			this.mqvaltxtEmergencyPower.Name = "mqvaltxtEmergencyPower";
			this.mqvaltxtEmergencyPower.Size = new System.Drawing.Size(268, 24);
			this.mqvaltxtEmergencyPower.TabIndex = 2;
			this.mqvaltxtEmergencyPower.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.Wellpad_ValueChanged);
			this.mqvaltxtEmergencyPower.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.Wellpad_LockStatusChanged);
			// 
			// mqvalcboPowerSupply
			// 
			this.mqvalcboPowerSupply.Caption = "Power supply";
			this.mqvalcboPowerSupply.Location = new System.Drawing.Point(8, 16);
			this.mqvalcboPowerSupply.Margin2 = 380;
			this.mqvalcboPowerSupply.Name = "mqvalcboPowerSupply";
			this.mqvalcboPowerSupply.QValueList = new QValue[0];
			this.mqvalcboPowerSupply.Size = new System.Drawing.Size(384, 24);
			this.mqvalcboPowerSupply.TabIndex = 0;
			this.mqvalcboPowerSupply.UseEnumeration = false;
			this.mqvalcboPowerSupply.UseTextKey = false;
			this.mqvalcboPowerSupply.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.Wellpad_ValueChanged);
			this.mqvalcboPowerSupply.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.Wellpad_LockStatusChanged);
			// 
			// mqvaltxtSolarPVBatterySystem
			// 
			this.mqvaltxtSolarPVBatterySystem.Caption = "Solar PV battery system";
			this.mqvaltxtSolarPVBatterySystem.Location = new System.Drawing.Point(8, 136);
			this.mqvaltxtSolarPVBatterySystem.Margin = new System.Windows.Forms.Padding(4);
			this.mqvaltxtSolarPVBatterySystem.Name = "mqvaltxtSolarPVBatterySystem";
			this.mqvaltxtSolarPVBatterySystem.Size = new System.Drawing.Size(268, 24);
			this.mqvaltxtSolarPVBatterySystem.TabIndex = 4;
			this.mqvaltxtSolarPVBatterySystem.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.Wellpad_ValueChanged);
			this.mqvaltxtSolarPVBatterySystem.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.Wellpad_LockStatusChanged);
			// 
			// mqvaltxtSolarPVPanelSystem
			// 
			this.mqvaltxtSolarPVPanelSystem.Caption = "Solar PV panel system";
			this.mqvaltxtSolarPVPanelSystem.Location = new System.Drawing.Point(8, 108);
			this.mqvaltxtSolarPVPanelSystem.Margin = new System.Windows.Forms.Padding(4);
			this.mqvaltxtSolarPVPanelSystem.Name = "mqvaltxtSolarPVPanelSystem";
			this.mqvaltxtSolarPVPanelSystem.Size = new System.Drawing.Size(268, 24);
			this.mqvaltxtSolarPVPanelSystem.TabIndex = 3;
			this.mqvaltxtSolarPVPanelSystem.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.Wellpad_ValueChanged);
			this.mqvaltxtSolarPVPanelSystem.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.Wellpad_LockStatusChanged);
			// 
			// grpEquipment
			// 
			this.grpEquipment.Controls.Add(this.mqvalchkSteamInjection);
			this.grpEquipment.Controls.Add(this.grpMultiphaseMeters);
			this.grpEquipment.Controls.Add(this.mqvalchkPigLauncher);
			this.grpEquipment.Controls.Add(this.mqvalchkTestSeparator);
			this.grpEquipment.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpEquipment.Location = new System.Drawing.Point(4, 60);
			this.grpEquipment.Name = "grpEquipment";
			this.grpEquipment.Size = new System.Drawing.Size(408, 156);
			this.grpEquipment.TabIndex = 1;
			this.grpEquipment.TabStop = false;
			this.grpEquipment.Text = "Equipment";
			// 
			// mqvalchkSteamInjection
			// 
			this.mqvalchkSteamInjection.Caption = "Steam injection";
			this.mqvalchkSteamInjection.Location = new System.Drawing.Point(8, 128);
			this.mqvalchkSteamInjection.Name = "mqvalchkSteamInjection";
			this.mqvalchkSteamInjection.QValueList = new QValue[0];
			this.mqvalchkSteamInjection.Size = new System.Drawing.Size(176, 20);
			this.mqvalchkSteamInjection.TabIndex = 2;
			this.mqvalchkSteamInjection.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.Wellpad_ValueChanged);
			this.mqvalchkSteamInjection.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.Wellpad_LockStatusChanged);
			// 
			// grpMultiphaseMeters
			// 
			this.grpMultiphaseMeters.Controls.Add(this.mqvalchkAllProdWells);
			this.grpMultiphaseMeters.Controls.Add(this.mqvalchkProdManifold);
			this.grpMultiphaseMeters.Controls.Add(this.mqvalchkTestManifold);
			this.grpMultiphaseMeters.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpMultiphaseMeters.Location = new System.Drawing.Point(5, 15);
			this.grpMultiphaseMeters.Name = "grpMultiphaseMeters";
			this.grpMultiphaseMeters.Size = new System.Drawing.Size(397, 86);
			this.grpMultiphaseMeters.TabIndex = 0;
			this.grpMultiphaseMeters.TabStop = false;
			this.grpMultiphaseMeters.Text = "Multiphase meters";
			// 
			// mqvalchkAllProdWells
			// 
			this.mqvalchkAllProdWells.Caption = "All production wells";
			this.mqvalchkAllProdWells.Location = new System.Drawing.Point(8, 65);
			this.mqvalchkAllProdWells.Name = "mqvalchkAllProdWells";
			this.mqvalchkAllProdWells.QValueList = new QValue[0];
			this.mqvalchkAllProdWells.Size = new System.Drawing.Size(171, 18);
			this.mqvalchkAllProdWells.TabIndex = 2;
			this.mqvalchkAllProdWells.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.Wellpad_ValueChanged);
			this.mqvalchkAllProdWells.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.Wellpad_LockStatusChanged);
			// 
			// mqvalchkProdManifold
			// 
			this.mqvalchkProdManifold.Caption = "Production manifold";
			this.mqvalchkProdManifold.Location = new System.Drawing.Point(8, 42);
			this.mqvalchkProdManifold.Name = "mqvalchkProdManifold";
			this.mqvalchkProdManifold.QValueList = new QValue[0];
			this.mqvalchkProdManifold.Size = new System.Drawing.Size(171, 18);
			this.mqvalchkProdManifold.TabIndex = 1;
			this.mqvalchkProdManifold.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.Wellpad_ValueChanged);
			this.mqvalchkProdManifold.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.Wellpad_LockStatusChanged);
			// 
			// mqvalchkTestManifold
			// 
			this.mqvalchkTestManifold.Caption = "Test manifold";
			this.mqvalchkTestManifold.Location = new System.Drawing.Point(8, 19);
			this.mqvalchkTestManifold.Name = "mqvalchkTestManifold";
			this.mqvalchkTestManifold.QValueList = new QValue[0];
			this.mqvalchkTestManifold.Size = new System.Drawing.Size(171, 18);
			this.mqvalchkTestManifold.TabIndex = 0;
			this.mqvalchkTestManifold.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.Wellpad_ValueChanged);
			this.mqvalchkTestManifold.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.Wellpad_LockStatusChanged);
			// 
			// mqvalchkPigLauncher
			// 
			this.mqvalchkPigLauncher.Caption = "Pig launcher";
			this.mqvalchkPigLauncher.Location = new System.Drawing.Point(208, 105);
			this.mqvalchkPigLauncher.Name = "mqvalchkPigLauncher";
			this.mqvalchkPigLauncher.QValueList = new QValue[0];
			this.mqvalchkPigLauncher.Size = new System.Drawing.Size(176, 20);
			this.mqvalchkPigLauncher.TabIndex = 1;
			this.mqvalchkPigLauncher.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.Wellpad_ValueChanged);
			this.mqvalchkPigLauncher.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.Wellpad_LockStatusChanged);
			// 
			// mqvalchkTestSeparator
			// 
			this.mqvalchkTestSeparator.Caption = "Test separator";
			this.mqvalchkTestSeparator.Location = new System.Drawing.Point(8, 105);
			this.mqvalchkTestSeparator.Name = "mqvalchkTestSeparator";
			this.mqvalchkTestSeparator.QValueList = new QValue[0];
			this.mqvalchkTestSeparator.Size = new System.Drawing.Size(176, 20);
			this.mqvalchkTestSeparator.TabIndex = 0;
			this.mqvalchkTestSeparator.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.Wellpad_ValueChanged);
			this.mqvalchkTestSeparator.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.Wellpad_LockStatusChanged);
			// 
			// tpgFlowlines
			// 
			this.tpgFlowlines.Controls.Add(this.grpBundle);
			this.tpgFlowlines.Controls.Add(this.grpConstruction);
			this.tpgFlowlines.Controls.Add(this.grpFlowlines);
			this.tpgFlowlines.Location = new System.Drawing.Point(4, 22);
			this.tpgFlowlines.Name = "tpgFlowlines";
			this.tpgFlowlines.Size = new System.Drawing.Size(496, 318);
			this.tpgFlowlines.TabIndex = 2;
			this.tpgFlowlines.Text = "Flowline bundle";
			this.tpgFlowlines.Visible = false;
			// 
			// grpBundle
			// 
			this.grpBundle.Controls.Add(this.mqvaltxtFlowlineLength);
			this.grpBundle.Controls.Add(this.mqvaltxtElevationInlet);
			this.grpBundle.Controls.Add(this.mqvaltxtElevationOutlet);
			this.grpBundle.Controls.Add(this.mqvaltxtUmbilicalCount);
			this.grpBundle.Controls.Add(this.mqvaltxtBundleDiameter);
			this.grpBundle.Controls.Add(this.mqvalchkUmbilicals);
			this.grpBundle.Controls.Add(this.mqvalchkPowerCable);
			this.grpBundle.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpBundle.Location = new System.Drawing.Point(4, 4);
			this.grpBundle.Name = "grpBundle";
			this.grpBundle.Size = new System.Drawing.Size(284, 200);
			this.grpBundle.TabIndex = 0;
			this.grpBundle.TabStop = false;
			this.grpBundle.Text = "Bundle";
			// 
			// mqvaltxtFlowlineLength
			// 
			this.mqvaltxtFlowlineLength.Caption = "Length";
			this.mqvaltxtFlowlineLength.Location = new System.Drawing.Point(8, 16);
			this.mqvaltxtFlowlineLength.Name = "mqvaltxtFlowlineLength";
			this.mqvaltxtFlowlineLength.Size = new System.Drawing.Size(268, 24);
			this.mqvaltxtFlowlineLength.TabIndex = 0;
			this.mqvaltxtFlowlineLength.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.FlowlineBundle_ValueChanged);
			this.mqvaltxtFlowlineLength.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.FlowlineBundle_LockStatusChanged);
			// 
			// mqvaltxtElevationInlet
			// 
			this.mqvaltxtElevationInlet.Caption = "Inlet elevation";
			this.mqvaltxtElevationInlet.Location = new System.Drawing.Point(8, 44);
			this.mqvaltxtElevationInlet.Name = "mqvaltxtElevationInlet";
			this.mqvaltxtElevationInlet.Size = new System.Drawing.Size(268, 24);
			this.mqvaltxtElevationInlet.TabIndex = 1;
			this.mqvaltxtElevationInlet.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.FlowlineBundle_ValueChanged);
			this.mqvaltxtElevationInlet.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.FlowlineBundle_LockStatusChanged);
			// 
			// mqvaltxtElevationOutlet
			// 
			this.mqvaltxtElevationOutlet.Caption = "Outlet elevation";
			this.mqvaltxtElevationOutlet.Location = new System.Drawing.Point(8, 72);
			this.mqvaltxtElevationOutlet.Name = "mqvaltxtElevationOutlet";
			this.mqvaltxtElevationOutlet.Size = new System.Drawing.Size(268, 24);
			this.mqvaltxtElevationOutlet.TabIndex = 2;
			this.mqvaltxtElevationOutlet.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.FlowlineBundle_ValueChanged);
			this.mqvaltxtElevationOutlet.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.FlowlineBundle_LockStatusChanged);
			// 
			// mqvaltxtUmbilicalCount
			// 
			this.mqvaltxtUmbilicalCount.Caption = "Number of umbilicals";
			this.mqvaltxtUmbilicalCount.Location = new System.Drawing.Point(8, 144);
			this.mqvaltxtUmbilicalCount.Name = "mqvaltxtUmbilicalCount";
			this.mqvaltxtUmbilicalCount.Size = new System.Drawing.Size(268, 24);
			this.mqvaltxtUmbilicalCount.TabIndex = 5;
			this.mqvaltxtUmbilicalCount.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.FlowlineBundle_ValueChanged);
			this.mqvaltxtUmbilicalCount.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.FlowlineBundle_LockStatusChanged);
			// 
			// mqvaltxtBundleDiameter
			// 
			this.mqvaltxtBundleDiameter.Caption = "Bundle diameter";
			this.mqvaltxtBundleDiameter.Location = new System.Drawing.Point(8, 172);
			this.mqvaltxtBundleDiameter.Name = "mqvaltxtBundleDiameter";
			this.mqvaltxtBundleDiameter.ReadOnly = true;
			this.mqvaltxtBundleDiameter.Size = new System.Drawing.Size(268, 24);
			this.mqvaltxtBundleDiameter.TabIndex = 6;
			this.mqvaltxtBundleDiameter.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.FlowlineBundle_ValueChanged);
			this.mqvaltxtBundleDiameter.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.FlowlineBundle_LockStatusChanged);
			// 
			// mqvalchkUmbilicals
			// 
			this.mqvalchkUmbilicals.Caption = "Umbilicals";
			this.mqvalchkUmbilicals.Location = new System.Drawing.Point(8, 124);
			this.mqvalchkUmbilicals.Name = "mqvalchkUmbilicals";
			this.mqvalchkUmbilicals.QValueList = new QValue[0];
			this.mqvalchkUmbilicals.Size = new System.Drawing.Size(184, 20);
			this.mqvalchkUmbilicals.TabIndex = 4;
			this.mqvalchkUmbilicals.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.FlowlineBundle_ValueChanged);
			this.mqvalchkUmbilicals.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.FlowlineBundle_LockStatusChanged);
			// 
			// mqvalchkPowerCable
			// 
			this.mqvalchkPowerCable.Caption = "Power cable";
			this.mqvalchkPowerCable.Location = new System.Drawing.Point(8, 100);
			this.mqvalchkPowerCable.Name = "mqvalchkPowerCable";
			this.mqvalchkPowerCable.QValueList = new QValue[0];
			this.mqvalchkPowerCable.Size = new System.Drawing.Size(184, 20);
			this.mqvalchkPowerCable.TabIndex = 3;
			this.mqvalchkPowerCable.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.FlowlineBundle_ValueChanged);
			this.mqvalchkPowerCable.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.FlowlineBundle_LockStatusChanged);
			// 
			// grpConstruction
			// 
			this.grpConstruction.Controls.Add(this.mqvaltxtCrossing_Pipeline);
			this.grpConstruction.Controls.Add(this.lblPipeline);
			this.grpConstruction.Controls.Add(this.mqvaltxtConstructionDuration);
			this.grpConstruction.Controls.Add(this.mqvaltxtCrossing_Railway);
			this.grpConstruction.Controls.Add(this.mqvaltxtCrossing_MinorRoad);
			this.grpConstruction.Controls.Add(this.lblRailway);
			this.grpConstruction.Controls.Add(this.lblMinorRoad);
			this.grpConstruction.Controls.Add(this.lblMajorRoad);
			this.grpConstruction.Controls.Add(this.lblMinorRiver);
			this.grpConstruction.Controls.Add(this.lblMajorRiver);
			this.grpConstruction.Controls.Add(this.lblEstuary);
			this.grpConstruction.Controls.Add(this.lblConsType);
			this.grpConstruction.Controls.Add(this.lblConsDur);
			this.grpConstruction.Controls.Add(this.mqvalcboConstructionType);
			this.grpConstruction.Controls.Add(this.mqvaltxtCrossing_MajorRoad);
			this.grpConstruction.Controls.Add(this.mqvaltxtCrossing_Estuary);
			this.grpConstruction.Controls.Add(this.mqvaltxtCrossing_MajorRiver);
			this.grpConstruction.Controls.Add(this.mqvaltxtCrossing_MinorRiver);
			this.grpConstruction.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpConstruction.Location = new System.Drawing.Point(4, 208);
			this.grpConstruction.Name = "grpConstruction";
			this.grpConstruction.Size = new System.Drawing.Size(692, 80);
			this.grpConstruction.TabIndex = 2;
			this.grpConstruction.TabStop = false;
			this.grpConstruction.Text = "Construction and crossings";
			// 
			// mqvaltxtCrossing_Pipeline
			// 
			this.mqvaltxtCrossing_Pipeline.Caption = "";
			this.mqvaltxtCrossing_Pipeline.Location = new System.Drawing.Point(532, 49);
			this.mqvaltxtCrossing_Pipeline.Margin1 = 20;
			this.mqvaltxtCrossing_Pipeline.Margin2 = 55;
			this.mqvaltxtCrossing_Pipeline.Name = "mqvaltxtCrossing_Pipeline";
			this.mqvaltxtCrossing_Pipeline.Size = new System.Drawing.Size(64, 24);
			this.mqvaltxtCrossing_Pipeline.TabIndex = 16;
			this.mqvaltxtCrossing_Pipeline.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.FlowlineBundle_ValueChanged);
			this.mqvaltxtCrossing_Pipeline.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.FlowlineBundle_LockStatusChanged);
			// 
			// lblPipeline
			// 
			this.lblPipeline.Location = new System.Drawing.Point(541, 20);
			this.lblPipeline.Name = "lblPipeline";
			this.lblPipeline.Size = new System.Drawing.Size(64, 24);
			this.lblPipeline.TabIndex = 7;
			this.lblPipeline.Text = "Pipeline";
			this.lblPipeline.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// mqvaltxtConstructionDuration
			// 
			this.mqvaltxtConstructionDuration.Caption = "";
			this.mqvaltxtConstructionDuration.Location = new System.Drawing.Point(602, 48);
			this.mqvaltxtConstructionDuration.Margin1 = 10;
			this.mqvaltxtConstructionDuration.Margin2 = 50;
			this.mqvaltxtConstructionDuration.Name = "mqvaltxtConstructionDuration";
			this.mqvaltxtConstructionDuration.Size = new System.Drawing.Size(80, 24);
			this.mqvaltxtConstructionDuration.TabIndex = 17;
			this.mqvaltxtConstructionDuration.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.FlowlineBundle_ValueChanged);
			this.mqvaltxtConstructionDuration.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.FlowlineBundle_LockStatusChanged);
			// 
			// mqvaltxtCrossing_Railway
			// 
			this.mqvaltxtCrossing_Railway.Caption = "";
			this.mqvaltxtCrossing_Railway.Location = new System.Drawing.Point(468, 48);
			this.mqvaltxtCrossing_Railway.Margin1 = 20;
			this.mqvaltxtCrossing_Railway.Margin2 = 55;
			this.mqvaltxtCrossing_Railway.Name = "mqvaltxtCrossing_Railway";
			this.mqvaltxtCrossing_Railway.Size = new System.Drawing.Size(64, 24);
			this.mqvaltxtCrossing_Railway.TabIndex = 15;
			this.mqvaltxtCrossing_Railway.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.FlowlineBundle_ValueChanged);
			this.mqvaltxtCrossing_Railway.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.FlowlineBundle_LockStatusChanged);
			// 
			// mqvaltxtCrossing_MinorRoad
			// 
			this.mqvaltxtCrossing_MinorRoad.Caption = "";
			this.mqvaltxtCrossing_MinorRoad.Location = new System.Drawing.Point(404, 48);
			this.mqvaltxtCrossing_MinorRoad.Margin1 = 20;
			this.mqvaltxtCrossing_MinorRoad.Margin2 = 55;
			this.mqvaltxtCrossing_MinorRoad.Name = "mqvaltxtCrossing_MinorRoad";
			this.mqvaltxtCrossing_MinorRoad.Size = new System.Drawing.Size(64, 24);
			this.mqvaltxtCrossing_MinorRoad.TabIndex = 14;
			this.mqvaltxtCrossing_MinorRoad.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.FlowlineBundle_ValueChanged);
			this.mqvaltxtCrossing_MinorRoad.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.FlowlineBundle_LockStatusChanged);
			// 
			// lblRailway
			// 
			this.lblRailway.Location = new System.Drawing.Point(474, 20);
			this.lblRailway.Name = "lblRailway";
			this.lblRailway.Size = new System.Drawing.Size(64, 24);
			this.lblRailway.TabIndex = 6;
			this.lblRailway.Text = "Railway";
			this.lblRailway.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblMinorRoad
			// 
			this.lblMinorRoad.Location = new System.Drawing.Point(420, 16);
			this.lblMinorRoad.Name = "lblMinorRoad";
			this.lblMinorRoad.Size = new System.Drawing.Size(48, 28);
			this.lblMinorRoad.TabIndex = 5;
			this.lblMinorRoad.Text = "Minor road";
			this.lblMinorRoad.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblMajorRoad
			// 
			this.lblMajorRoad.Location = new System.Drawing.Point(348, 16);
			this.lblMajorRoad.Name = "lblMajorRoad";
			this.lblMajorRoad.Size = new System.Drawing.Size(56, 28);
			this.lblMajorRoad.TabIndex = 4;
			this.lblMajorRoad.Text = "Major road";
			this.lblMajorRoad.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblMinorRiver
			// 
			this.lblMinorRiver.Location = new System.Drawing.Point(300, 16);
			this.lblMinorRiver.Name = "lblMinorRiver";
			this.lblMinorRiver.Size = new System.Drawing.Size(40, 28);
			this.lblMinorRiver.TabIndex = 3;
			this.lblMinorRiver.Text = "Minor river";
			this.lblMinorRiver.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblMajorRiver
			// 
			this.lblMajorRiver.Location = new System.Drawing.Point(238, 16);
			this.lblMajorRiver.Name = "lblMajorRiver";
			this.lblMajorRiver.Size = new System.Drawing.Size(46, 28);
			this.lblMajorRiver.TabIndex = 2;
			this.lblMajorRiver.Text = "Major river";
			this.lblMajorRiver.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblEstuary
			// 
			this.lblEstuary.Location = new System.Drawing.Point(168, 20);
			this.lblEstuary.Name = "lblEstuary";
			this.lblEstuary.Size = new System.Drawing.Size(64, 24);
			this.lblEstuary.TabIndex = 1;
			this.lblEstuary.Text = "Estuary";
			this.lblEstuary.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblConsType
			// 
			this.lblConsType.Location = new System.Drawing.Point(40, 20);
			this.lblConsType.Name = "lblConsType";
			this.lblConsType.Size = new System.Drawing.Size(96, 24);
			this.lblConsType.TabIndex = 0;
			this.lblConsType.Text = "Construction type";
			this.lblConsType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblConsDur
			// 
			this.lblConsDur.Location = new System.Drawing.Point(599, 16);
			this.lblConsDur.Name = "lblConsDur";
			this.lblConsDur.Size = new System.Drawing.Size(72, 28);
			this.lblConsDur.TabIndex = 8;
			this.lblConsDur.Text = "Construction duration";
			this.lblConsDur.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// mqvalcboConstructionType
			// 
			this.mqvalcboConstructionType.Caption = "";
			this.mqvalcboConstructionType.Location = new System.Drawing.Point(4, 48);
			this.mqvalcboConstructionType.Margin1 = 20;
			this.mqvalcboConstructionType.Margin2 = 150;
			this.mqvalcboConstructionType.Name = "mqvalcboConstructionType";
			this.mqvalcboConstructionType.QValueList = new QValue[0];
			this.mqvalcboConstructionType.Size = new System.Drawing.Size(156, 24);
			this.mqvalcboConstructionType.TabIndex = 9;
			this.mqvalcboConstructionType.UseEnumeration = false;
			this.mqvalcboConstructionType.UseTextKey = false;
			this.mqvalcboConstructionType.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.FlowlineBundle_ValueChanged);
			this.mqvalcboConstructionType.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.FlowlineBundle_LockStatusChanged);
			// 
			// mqvaltxtCrossing_MajorRoad
			// 
			this.mqvaltxtCrossing_MajorRoad.Caption = "";
			this.mqvaltxtCrossing_MajorRoad.Location = new System.Drawing.Point(340, 48);
			this.mqvaltxtCrossing_MajorRoad.Margin1 = 20;
			this.mqvaltxtCrossing_MajorRoad.Margin2 = 55;
			this.mqvaltxtCrossing_MajorRoad.Name = "mqvaltxtCrossing_MajorRoad";
			this.mqvaltxtCrossing_MajorRoad.Size = new System.Drawing.Size(64, 24);
			this.mqvaltxtCrossing_MajorRoad.TabIndex = 13;
			this.mqvaltxtCrossing_MajorRoad.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.FlowlineBundle_ValueChanged);
			this.mqvaltxtCrossing_MajorRoad.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.FlowlineBundle_LockStatusChanged);
			// 
			// mqvaltxtCrossing_Estuary
			// 
			this.mqvaltxtCrossing_Estuary.Caption = "";
			this.mqvaltxtCrossing_Estuary.Location = new System.Drawing.Point(160, 48);
			this.mqvaltxtCrossing_Estuary.Margin1 = 20;
			this.mqvaltxtCrossing_Estuary.Margin2 = 55;
			this.mqvaltxtCrossing_Estuary.Name = "mqvaltxtCrossing_Estuary";
			this.mqvaltxtCrossing_Estuary.Size = new System.Drawing.Size(60, 24);
			this.mqvaltxtCrossing_Estuary.TabIndex = 10;
			this.mqvaltxtCrossing_Estuary.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.FlowlineBundle_ValueChanged);
			this.mqvaltxtCrossing_Estuary.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.FlowlineBundle_LockStatusChanged);
			// 
			// mqvaltxtCrossing_MajorRiver
			// 
			this.mqvaltxtCrossing_MajorRiver.Caption = "";
			this.mqvaltxtCrossing_MajorRiver.Location = new System.Drawing.Point(220, 48);
			this.mqvaltxtCrossing_MajorRiver.Margin1 = 20;
			this.mqvaltxtCrossing_MajorRiver.Margin2 = 55;
			this.mqvaltxtCrossing_MajorRiver.Name = "mqvaltxtCrossing_MajorRiver";
			this.mqvaltxtCrossing_MajorRiver.Size = new System.Drawing.Size(60, 24);
			this.mqvaltxtCrossing_MajorRiver.TabIndex = 11;
			this.mqvaltxtCrossing_MajorRiver.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.FlowlineBundle_ValueChanged);
			this.mqvaltxtCrossing_MajorRiver.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.FlowlineBundle_LockStatusChanged);
			// 
			// mqvaltxtCrossing_MinorRiver
			// 
			this.mqvaltxtCrossing_MinorRiver.Caption = "";
			this.mqvaltxtCrossing_MinorRiver.Location = new System.Drawing.Point(280, 48);
			this.mqvaltxtCrossing_MinorRiver.Margin1 = 20;
			this.mqvaltxtCrossing_MinorRiver.Margin2 = 55;
			this.mqvaltxtCrossing_MinorRiver.Name = "mqvaltxtCrossing_MinorRiver";
			this.mqvaltxtCrossing_MinorRiver.Size = new System.Drawing.Size(60, 24);
			this.mqvaltxtCrossing_MinorRiver.TabIndex = 12;
			this.mqvaltxtCrossing_MinorRiver.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.FlowlineBundle_ValueChanged);
			this.mqvaltxtCrossing_MinorRiver.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.FlowlineBundle_LockStatusChanged);
			// 
			// grpFlowlines
			// 
			this.grpFlowlines.Controls.Add(this.subcmdFlowline_Production);
			this.grpFlowlines.Controls.Add(this.lblFlowlineFlows);
			this.grpFlowlines.Controls.Add(this.mqvaltxtFlow_Production);
			this.grpFlowlines.Controls.Add(this.mqvaltxtFlow_WaterInjection);
			this.grpFlowlines.Controls.Add(this.mqvaltxtFlow_GasInjection);
			this.grpFlowlines.Controls.Add(this.mqvaltxtFlow_GasLift);
			this.grpFlowlines.Controls.Add(this.lblFlowlineDiameters);
			this.grpFlowlines.Controls.Add(this.mqvalcboDiameter_Production);
			this.grpFlowlines.Controls.Add(this.mqvalcboDiameter_WaterInjection);
			this.grpFlowlines.Controls.Add(this.mqvalcboDiameter_GasInjection);
			this.grpFlowlines.Controls.Add(this.mqvalcboDiameter_GasLift);
			this.grpFlowlines.Controls.Add(this.subcmdFlowline_WaterInjection);
			this.grpFlowlines.Controls.Add(this.subcmdFlowline_GasInjection);
			this.grpFlowlines.Controls.Add(this.subcmdFlowline_GasLift);
			this.grpFlowlines.Controls.Add(this.subcmdFlowline_TestProduction);
			this.grpFlowlines.Controls.Add(this.mqvalcboDiameter_TestProduction);
			this.grpFlowlines.Controls.Add(this.mqvaltxtFlow_TestProduction);
			this.grpFlowlines.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpFlowlines.Location = new System.Drawing.Point(292, 4);
			this.grpFlowlines.Name = "grpFlowlines";
			this.grpFlowlines.Size = new System.Drawing.Size(404, 200);
			this.grpFlowlines.TabIndex = 1;
			this.grpFlowlines.TabStop = false;
			this.grpFlowlines.Text = "Flowlines";
			// 
			// subcmdFlowline_Production
			// 
			this.subcmdFlowline_Production.Caption = "";
			this.subcmdFlowline_Production.Location = new System.Drawing.Point(376, 51);
			this.subcmdFlowline_Production.Name = "subcmdFlowline_Production";
			this.subcmdFlowline_Production.Size = new System.Drawing.Size(20, 20);
			this.subcmdFlowline_Production.TabIndex = 5;
			this.subcmdFlowline_Production.Click += new System.EventHandler(this.subcmdFlowline_Production_Click);
			// 
			// lblFlowlineFlows
			// 
			this.lblFlowlineFlows.AutoSize = true;
			this.lblFlowlineFlows.Location = new System.Drawing.Point(140, 20);
			this.lblFlowlineFlows.Name = "lblFlowlineFlows";
			this.lblFlowlineFlows.Size = new System.Drawing.Size(29, 13);
			this.lblFlowlineFlows.TabIndex = 0;
			this.lblFlowlineFlows.Text = "Flow";
			// 
			// mqvaltxtFlow_Production
			// 
			this.mqvaltxtFlow_Production.Caption = "Production";
			this.mqvaltxtFlow_Production.Location = new System.Drawing.Point(8, 51);
			this.mqvaltxtFlow_Production.Margin1 = 110;
			this.mqvaltxtFlow_Production.Margin2 = 180;
			this.mqvaltxtFlow_Production.Name = "mqvaltxtFlow_Production";
			this.mqvaltxtFlow_Production.ReadOnly = true;
			this.mqvaltxtFlow_Production.Size = new System.Drawing.Size(248, 24);
			this.mqvaltxtFlow_Production.TabIndex = 2;
			this.mqvaltxtFlow_Production.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.FlowlineBundle_ValueChanged);
			this.mqvaltxtFlow_Production.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.FlowlineBundle_LockStatusChanged);
			// 
			// mqvaltxtFlow_WaterInjection
			// 
			this.mqvaltxtFlow_WaterInjection.Caption = "Water injection";
			this.mqvaltxtFlow_WaterInjection.Location = new System.Drawing.Point(8, 80);
			this.mqvaltxtFlow_WaterInjection.Margin1 = 110;
			this.mqvaltxtFlow_WaterInjection.Margin2 = 180;
			this.mqvaltxtFlow_WaterInjection.Name = "mqvaltxtFlow_WaterInjection";
			this.mqvaltxtFlow_WaterInjection.ReadOnly = true;
			this.mqvaltxtFlow_WaterInjection.Size = new System.Drawing.Size(248, 24);
			this.mqvaltxtFlow_WaterInjection.TabIndex = 6;
			this.mqvaltxtFlow_WaterInjection.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.FlowlineBundle_ValueChanged);
			this.mqvaltxtFlow_WaterInjection.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.FlowlineBundle_LockStatusChanged);
			// 
			// mqvaltxtFlow_GasInjection
			// 
			this.mqvaltxtFlow_GasInjection.Caption = "Gas injection";
			this.mqvaltxtFlow_GasInjection.Location = new System.Drawing.Point(8, 109);
			this.mqvaltxtFlow_GasInjection.Margin1 = 110;
			this.mqvaltxtFlow_GasInjection.Margin2 = 180;
			this.mqvaltxtFlow_GasInjection.Name = "mqvaltxtFlow_GasInjection";
			this.mqvaltxtFlow_GasInjection.ReadOnly = true;
			this.mqvaltxtFlow_GasInjection.Size = new System.Drawing.Size(248, 24);
			this.mqvaltxtFlow_GasInjection.TabIndex = 9;
			this.mqvaltxtFlow_GasInjection.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.FlowlineBundle_ValueChanged);
			this.mqvaltxtFlow_GasInjection.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.FlowlineBundle_LockStatusChanged);
			// 
			// mqvaltxtFlow_GasLift
			// 
			this.mqvaltxtFlow_GasLift.Caption = "Gas lift";
			this.mqvaltxtFlow_GasLift.Location = new System.Drawing.Point(8, 138);
			this.mqvaltxtFlow_GasLift.Margin1 = 110;
			this.mqvaltxtFlow_GasLift.Margin2 = 180;
			this.mqvaltxtFlow_GasLift.Name = "mqvaltxtFlow_GasLift";
			this.mqvaltxtFlow_GasLift.ReadOnly = true;
			this.mqvaltxtFlow_GasLift.Size = new System.Drawing.Size(248, 24);
			this.mqvaltxtFlow_GasLift.TabIndex = 12;
			this.mqvaltxtFlow_GasLift.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.FlowlineBundle_ValueChanged);
			this.mqvaltxtFlow_GasLift.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.FlowlineBundle_LockStatusChanged);
			// 
			// lblFlowlineDiameters
			// 
			this.lblFlowlineDiameters.AutoSize = true;
			this.lblFlowlineDiameters.Location = new System.Drawing.Point(276, 20);
			this.lblFlowlineDiameters.Name = "lblFlowlineDiameters";
			this.lblFlowlineDiameters.Size = new System.Drawing.Size(88, 13);
			this.lblFlowlineDiameters.TabIndex = 1;
			this.lblFlowlineDiameters.Text = "Nominal diameter";
			// 
			// mqvalcboDiameter_Production
			// 
			this.mqvalcboDiameter_Production.Caption = "";
			this.mqvalcboDiameter_Production.Location = new System.Drawing.Point(256, 51);
			this.mqvalcboDiameter_Production.Margin1 = 18;
			this.mqvalcboDiameter_Production.Margin2 = 75;
			this.mqvalcboDiameter_Production.Name = "mqvalcboDiameter_Production";
			this.mqvalcboDiameter_Production.QValueList = new QValue[0];
			this.mqvalcboDiameter_Production.Size = new System.Drawing.Size(116, 24);
			this.mqvalcboDiameter_Production.TabIndex = 4;
			this.mqvalcboDiameter_Production.UseEnumeration = true;
			this.mqvalcboDiameter_Production.UseTextKey = false;
			this.mqvalcboDiameter_Production.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.FlowlineBundle_ValueChanged);
			this.mqvalcboDiameter_Production.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.FlowlineBundle_LockStatusChanged);
			// 
			// mqvalcboDiameter_WaterInjection
			// 
			this.mqvalcboDiameter_WaterInjection.Caption = "";
			this.mqvalcboDiameter_WaterInjection.Location = new System.Drawing.Point(256, 80);
			this.mqvalcboDiameter_WaterInjection.Margin1 = 18;
			this.mqvalcboDiameter_WaterInjection.Margin2 = 75;
			this.mqvalcboDiameter_WaterInjection.Name = "mqvalcboDiameter_WaterInjection";
			this.mqvalcboDiameter_WaterInjection.QValueList = new QValue[0];
			this.mqvalcboDiameter_WaterInjection.Size = new System.Drawing.Size(116, 24);
			this.mqvalcboDiameter_WaterInjection.TabIndex = 7;
			this.mqvalcboDiameter_WaterInjection.UseEnumeration = true;
			this.mqvalcboDiameter_WaterInjection.UseTextKey = false;
			this.mqvalcboDiameter_WaterInjection.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.FlowlineBundle_ValueChanged);
			this.mqvalcboDiameter_WaterInjection.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.FlowlineBundle_LockStatusChanged);
			// 
			// mqvalcboDiameter_GasInjection
			// 
			this.mqvalcboDiameter_GasInjection.Caption = "";
			this.mqvalcboDiameter_GasInjection.Location = new System.Drawing.Point(256, 109);
			this.mqvalcboDiameter_GasInjection.Margin1 = 18;
			this.mqvalcboDiameter_GasInjection.Margin2 = 75;
			this.mqvalcboDiameter_GasInjection.Name = "mqvalcboDiameter_GasInjection";
			this.mqvalcboDiameter_GasInjection.QValueList = new QValue[0];
			this.mqvalcboDiameter_GasInjection.Size = new System.Drawing.Size(116, 24);
			this.mqvalcboDiameter_GasInjection.TabIndex = 10;
			this.mqvalcboDiameter_GasInjection.UseEnumeration = true;
			this.mqvalcboDiameter_GasInjection.UseTextKey = false;
			this.mqvalcboDiameter_GasInjection.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.FlowlineBundle_ValueChanged);
			this.mqvalcboDiameter_GasInjection.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.FlowlineBundle_LockStatusChanged);
			// 
			// mqvalcboDiameter_GasLift
			// 
			this.mqvalcboDiameter_GasLift.Caption = "";
			this.mqvalcboDiameter_GasLift.Location = new System.Drawing.Point(256, 138);
			this.mqvalcboDiameter_GasLift.Margin1 = 18;
			this.mqvalcboDiameter_GasLift.Margin2 = 75;
			this.mqvalcboDiameter_GasLift.Name = "mqvalcboDiameter_GasLift";
			this.mqvalcboDiameter_GasLift.QValueList = new QValue[0];
			this.mqvalcboDiameter_GasLift.Size = new System.Drawing.Size(116, 24);
			this.mqvalcboDiameter_GasLift.TabIndex = 13;
			this.mqvalcboDiameter_GasLift.UseEnumeration = true;
			this.mqvalcboDiameter_GasLift.UseTextKey = false;
			this.mqvalcboDiameter_GasLift.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.FlowlineBundle_ValueChanged);
			this.mqvalcboDiameter_GasLift.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.FlowlineBundle_LockStatusChanged);
			// 
			// subcmdFlowline_WaterInjection
			// 
			this.subcmdFlowline_WaterInjection.Caption = "";
			this.subcmdFlowline_WaterInjection.Location = new System.Drawing.Point(376, 80);
			this.subcmdFlowline_WaterInjection.Name = "subcmdFlowline_WaterInjection";
			this.subcmdFlowline_WaterInjection.Size = new System.Drawing.Size(20, 20);
			this.subcmdFlowline_WaterInjection.TabIndex = 8;
			this.subcmdFlowline_WaterInjection.Click += new System.EventHandler(this.subcmdFlowline_WaterInjection_Click);
			// 
			// subcmdFlowline_GasInjection
			// 
			this.subcmdFlowline_GasInjection.Caption = "";
			this.subcmdFlowline_GasInjection.Location = new System.Drawing.Point(376, 109);
			this.subcmdFlowline_GasInjection.Name = "subcmdFlowline_GasInjection";
			this.subcmdFlowline_GasInjection.Size = new System.Drawing.Size(20, 20);
			this.subcmdFlowline_GasInjection.TabIndex = 11;
			this.subcmdFlowline_GasInjection.Click += new System.EventHandler(this.subcmdFlowline_GasInjection_Click);
			// 
			// subcmdFlowline_GasLift
			// 
			this.subcmdFlowline_GasLift.Caption = "";
			this.subcmdFlowline_GasLift.Location = new System.Drawing.Point(376, 138);
			this.subcmdFlowline_GasLift.Name = "subcmdFlowline_GasLift";
			this.subcmdFlowline_GasLift.Size = new System.Drawing.Size(20, 20);
			this.subcmdFlowline_GasLift.TabIndex = 14;
			this.subcmdFlowline_GasLift.Click += new System.EventHandler(this.subcmdFlowline_GasLift_Click);
			// 
			// subcmdFlowline_TestProduction
			// 
			this.subcmdFlowline_TestProduction.Caption = "";
			this.subcmdFlowline_TestProduction.Location = new System.Drawing.Point(376, 167);
			this.subcmdFlowline_TestProduction.Name = "subcmdFlowline_TestProduction";
			this.subcmdFlowline_TestProduction.Size = new System.Drawing.Size(20, 20);
			this.subcmdFlowline_TestProduction.TabIndex = 17;
			this.subcmdFlowline_TestProduction.Click += new System.EventHandler(this.subcmdFlowline_TestProduction_Click);
			// 
			// mqvalcboDiameter_TestProduction
			// 
			this.mqvalcboDiameter_TestProduction.Caption = "";
			this.mqvalcboDiameter_TestProduction.Location = new System.Drawing.Point(256, 167);
			this.mqvalcboDiameter_TestProduction.Margin1 = 18;
			this.mqvalcboDiameter_TestProduction.Margin2 = 75;
			this.mqvalcboDiameter_TestProduction.Name = "mqvalcboDiameter_TestProduction";
			this.mqvalcboDiameter_TestProduction.QValueList = new QValue[0];
			this.mqvalcboDiameter_TestProduction.Size = new System.Drawing.Size(116, 24);
			this.mqvalcboDiameter_TestProduction.TabIndex = 16;
			this.mqvalcboDiameter_TestProduction.UseEnumeration = true;
			this.mqvalcboDiameter_TestProduction.UseTextKey = false;
			this.mqvalcboDiameter_TestProduction.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.FlowlineBundle_ValueChanged);
			this.mqvalcboDiameter_TestProduction.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.FlowlineBundle_LockStatusChanged);
			// 
			// mqvaltxtFlow_TestProduction
			// 
			this.mqvaltxtFlow_TestProduction.Caption = "Test production";
			this.mqvaltxtFlow_TestProduction.Location = new System.Drawing.Point(8, 167);
			this.mqvaltxtFlow_TestProduction.Margin1 = 110;
			this.mqvaltxtFlow_TestProduction.Margin2 = 180;
			this.mqvaltxtFlow_TestProduction.Name = "mqvaltxtFlow_TestProduction";
			this.mqvaltxtFlow_TestProduction.ReadOnly = true;
			this.mqvaltxtFlow_TestProduction.Size = new System.Drawing.Size(248, 24);
			this.mqvaltxtFlow_TestProduction.TabIndex = 15;
			this.mqvaltxtFlow_TestProduction.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.FlowlineBundle_ValueChanged);
			this.mqvaltxtFlow_TestProduction.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.FlowlineBundle_LockStatusChanged);
			// 
			// tpgDetails
			// 
			this.tpgDetails.Controls.Add(this.grpManifolding);
			this.tpgDetails.Controls.Add(this.grpUtilities);
			this.tpgDetails.Controls.Add(this.grpPower);
			this.tpgDetails.Controls.Add(this.grpCivils);
			this.tpgDetails.Location = new System.Drawing.Point(4, 22);
			this.tpgDetails.Name = "tpgDetails";
			this.tpgDetails.Size = new System.Drawing.Size(496, 318);
			this.tpgDetails.TabIndex = 1;
			this.tpgDetails.Text = "Details";
			this.tpgDetails.Visible = false;
			// 
			// grpManifolding
			// 
			this.grpManifolding.Controls.Add(this.mqvaltxtManifoldSteamInjection);
			this.grpManifolding.Controls.Add(this.mqvaltxtTestFacilities);
			this.grpManifolding.Controls.Add(this.mqvaltxtManifoldProduction);
			this.grpManifolding.Controls.Add(this.mqvaltxtManifoldTest);
			this.grpManifolding.Controls.Add(this.mqvaltxtManifoldGasLift);
			this.grpManifolding.Controls.Add(this.mqvaltxtManifoldWaterInjection);
			this.grpManifolding.Controls.Add(this.mqvaltxtManifoldGasInjection);
			this.grpManifolding.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpManifolding.Location = new System.Drawing.Point(8, 8);
			this.grpManifolding.Name = "grpManifolding";
			this.grpManifolding.Size = new System.Drawing.Size(284, 216);
			this.grpManifolding.TabIndex = 0;
			this.grpManifolding.TabStop = false;
			this.grpManifolding.Text = "Manifolding and equipment";
			// 
			// mqvaltxtManifoldSteamInjection
			// 
			this.mqvaltxtManifoldSteamInjection.Caption = "Steam injection";
			this.mqvaltxtManifoldSteamInjection.Location = new System.Drawing.Point(8, 144);
			this.mqvaltxtManifoldSteamInjection.Name = "mqvaltxtManifoldSteamInjection";
			this.mqvaltxtManifoldSteamInjection.Size = new System.Drawing.Size(268, 24);
			this.mqvaltxtManifoldSteamInjection.TabIndex = 5;
			this.mqvaltxtManifoldSteamInjection.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.Wellpad_ValueChanged);
			this.mqvaltxtManifoldSteamInjection.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.Wellpad_LockStatusChanged);
			// 
			// mqvaltxtTestFacilities
			// 
			this.mqvaltxtTestFacilities.Caption = "Test facilities";
			this.mqvaltxtTestFacilities.Location = new System.Drawing.Point(8, 179);
			this.mqvaltxtTestFacilities.Name = "mqvaltxtTestFacilities";
			this.mqvaltxtTestFacilities.Size = new System.Drawing.Size(268, 24);
			this.mqvaltxtTestFacilities.TabIndex = 6;
			this.mqvaltxtTestFacilities.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.Wellpad_ValueChanged);
			this.mqvaltxtTestFacilities.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.Wellpad_LockStatusChanged);
			// 
			// mqvaltxtManifoldProduction
			// 
			this.mqvaltxtManifoldProduction.Caption = "Production";
			this.mqvaltxtManifoldProduction.Location = new System.Drawing.Point(8, 24);
			this.mqvaltxtManifoldProduction.Name = "mqvaltxtManifoldProduction";
			this.mqvaltxtManifoldProduction.Size = new System.Drawing.Size(268, 24);
			this.mqvaltxtManifoldProduction.TabIndex = 0;
			this.mqvaltxtManifoldProduction.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.Wellpad_ValueChanged);
			this.mqvaltxtManifoldProduction.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.Wellpad_LockStatusChanged);
			// 
			// mqvaltxtManifoldTest
			// 
			this.mqvaltxtManifoldTest.Caption = "Test";
			this.mqvaltxtManifoldTest.Location = new System.Drawing.Point(8, 48);
			this.mqvaltxtManifoldTest.Name = "mqvaltxtManifoldTest";
			this.mqvaltxtManifoldTest.Size = new System.Drawing.Size(268, 24);
			this.mqvaltxtManifoldTest.TabIndex = 1;
			this.mqvaltxtManifoldTest.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.Wellpad_ValueChanged);
			this.mqvaltxtManifoldTest.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.Wellpad_LockStatusChanged);
			// 
			// mqvaltxtManifoldGasLift
			// 
			this.mqvaltxtManifoldGasLift.Caption = "Gas lift";
			this.mqvaltxtManifoldGasLift.Location = new System.Drawing.Point(8, 72);
			this.mqvaltxtManifoldGasLift.Name = "mqvaltxtManifoldGasLift";
			this.mqvaltxtManifoldGasLift.Size = new System.Drawing.Size(268, 24);
			this.mqvaltxtManifoldGasLift.TabIndex = 2;
			this.mqvaltxtManifoldGasLift.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.Wellpad_ValueChanged);
			this.mqvaltxtManifoldGasLift.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.Wellpad_LockStatusChanged);
			// 
			// mqvaltxtManifoldWaterInjection
			// 
			this.mqvaltxtManifoldWaterInjection.Caption = "Water injection";
			this.mqvaltxtManifoldWaterInjection.Location = new System.Drawing.Point(8, 96);
			this.mqvaltxtManifoldWaterInjection.Name = "mqvaltxtManifoldWaterInjection";
			this.mqvaltxtManifoldWaterInjection.Size = new System.Drawing.Size(268, 24);
			this.mqvaltxtManifoldWaterInjection.TabIndex = 3;
			this.mqvaltxtManifoldWaterInjection.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.Wellpad_ValueChanged);
			this.mqvaltxtManifoldWaterInjection.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.Wellpad_LockStatusChanged);
			// 
			// mqvaltxtManifoldGasInjection
			// 
			this.mqvaltxtManifoldGasInjection.Caption = "Gas injection";
			this.mqvaltxtManifoldGasInjection.Location = new System.Drawing.Point(8, 120);
			this.mqvaltxtManifoldGasInjection.Name = "mqvaltxtManifoldGasInjection";
			this.mqvaltxtManifoldGasInjection.Size = new System.Drawing.Size(268, 24);
			this.mqvaltxtManifoldGasInjection.TabIndex = 4;
			this.mqvaltxtManifoldGasInjection.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.Wellpad_ValueChanged);
			this.mqvaltxtManifoldGasInjection.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.Wellpad_LockStatusChanged);
			// 
			// grpUtilities
			// 
			this.grpUtilities.Controls.Add(this.mqvaltxtSafety);
			this.grpUtilities.Controls.Add(this.mqvaltxtUtilities);
			this.grpUtilities.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpUtilities.Location = new System.Drawing.Point(304, 8);
			this.grpUtilities.Name = "grpUtilities";
			this.grpUtilities.Size = new System.Drawing.Size(284, 88);
			this.grpUtilities.TabIndex = 2;
			this.grpUtilities.TabStop = false;
			this.grpUtilities.Text = "Utilities";
			// 
			// mqvaltxtSafety
			// 
			this.mqvaltxtSafety.Caption = "Safety";
			this.mqvaltxtSafety.Location = new System.Drawing.Point(8, 52);
			this.mqvaltxtSafety.Name = "mqvaltxtSafety";
			this.mqvaltxtSafety.Size = new System.Drawing.Size(268, 24);
			this.mqvaltxtSafety.TabIndex = 1;
			this.mqvaltxtSafety.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.Wellpad_ValueChanged);
			this.mqvaltxtSafety.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.Wellpad_LockStatusChanged);
			// 
			// mqvaltxtUtilities
			// 
			this.mqvaltxtUtilities.Caption = "Utilities";
			this.mqvaltxtUtilities.Location = new System.Drawing.Point(8, 24);
			this.mqvaltxtUtilities.Name = "mqvaltxtUtilities";
			this.mqvaltxtUtilities.Size = new System.Drawing.Size(268, 24);
			this.mqvaltxtUtilities.TabIndex = 0;
			this.mqvaltxtUtilities.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.Wellpad_ValueChanged);
			this.mqvaltxtUtilities.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.Wellpad_LockStatusChanged);
			// 
			// grpPower
			// 
			this.grpPower.Controls.Add(this.mqvaltxtSolarPVBatterySystem);
			this.grpPower.Controls.Add(this.mqvaltxtSolarPVPanelSystem);
			this.grpPower.Controls.Add(this.mqvaltxtEmergency);
			this.grpPower.Controls.Add(this.mqvaltxtDistribution);
			this.grpPower.Controls.Add(this.mqvaltxtGeneration);
			this.grpPower.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpPower.Location = new System.Drawing.Point(304, 104);
			this.grpPower.Name = "grpPower";
			this.grpPower.Size = new System.Drawing.Size(284, 165);
			this.grpPower.TabIndex = 3;
			this.grpPower.TabStop = false;
			this.grpPower.Text = "Power";
			// 
			// mqvaltxtEmergency
			// 
			this.mqvaltxtEmergency.Caption = "Emergency power";
			this.mqvaltxtEmergency.Location = new System.Drawing.Point(8, 80);
			this.mqvaltxtEmergency.Name = "mqvaltxtEmergency";
			this.mqvaltxtEmergency.Size = new System.Drawing.Size(268, 24);
			this.mqvaltxtEmergency.TabIndex = 2;
			this.mqvaltxtEmergency.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.Wellpad_ValueChanged);
			this.mqvaltxtEmergency.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.Wellpad_LockStatusChanged);
			// 
			// mqvaltxtDistribution
			// 
			this.mqvaltxtDistribution.Caption = "Power distribution";
			this.mqvaltxtDistribution.Location = new System.Drawing.Point(8, 52);
			this.mqvaltxtDistribution.Name = "mqvaltxtDistribution";
			this.mqvaltxtDistribution.Size = new System.Drawing.Size(268, 24);
			this.mqvaltxtDistribution.TabIndex = 1;
			this.mqvaltxtDistribution.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.Wellpad_ValueChanged);
			this.mqvaltxtDistribution.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.Wellpad_LockStatusChanged);
			// 
			// mqvaltxtGeneration
			// 
			this.mqvaltxtGeneration.Caption = "Power generation";
			this.mqvaltxtGeneration.Location = new System.Drawing.Point(8, 24);
			this.mqvaltxtGeneration.Name = "mqvaltxtGeneration";
			this.mqvaltxtGeneration.Size = new System.Drawing.Size(268, 24);
			this.mqvaltxtGeneration.TabIndex = 0;
			this.mqvaltxtGeneration.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.Wellpad_ValueChanged);
			this.mqvaltxtGeneration.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.Wellpad_LockStatusChanged);
			// 
			// grpCivils
			// 
			this.grpCivils.Controls.Add(this.mqvaltxtDrillingPlotArea);
			this.grpCivils.Controls.Add(this.mqvaltxtFoundations);
			this.grpCivils.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpCivils.Location = new System.Drawing.Point(8, 230);
			this.grpCivils.Name = "grpCivils";
			this.grpCivils.Size = new System.Drawing.Size(284, 75);
			this.grpCivils.TabIndex = 1;
			this.grpCivils.TabStop = false;
			this.grpCivils.Text = "Civils";
			// 
			// mqvaltxtDrillingPlotArea
			// 
			this.mqvaltxtDrillingPlotArea.Caption = "Drilling plot area";
			this.mqvaltxtDrillingPlotArea.Location = new System.Drawing.Point(8, 48);
			this.mqvaltxtDrillingPlotArea.Name = "mqvaltxtDrillingPlotArea";
			this.mqvaltxtDrillingPlotArea.Size = new System.Drawing.Size(268, 24);
			this.mqvaltxtDrillingPlotArea.TabIndex = 1;
			this.mqvaltxtDrillingPlotArea.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.Wellpad_ValueChanged);
			this.mqvaltxtDrillingPlotArea.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.Wellpad_LockStatusChanged);
			// 
			// mqvaltxtFoundations
			// 
			this.mqvaltxtFoundations.Caption = "Foundations";
			this.mqvaltxtFoundations.Location = new System.Drawing.Point(8, 24);
			this.mqvaltxtFoundations.Name = "mqvaltxtFoundations";
			this.mqvaltxtFoundations.Size = new System.Drawing.Size(268, 24);
			this.mqvaltxtFoundations.TabIndex = 0;
			this.mqvaltxtFoundations.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.Wellpad_ValueChanged);
			this.mqvaltxtFoundations.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.Wellpad_LockStatusChanged);
			// 
			// cmdSelectNone
			// 
			this.cmdSelectNone.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.cmdSelectNone.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdSelectNone.Location = new System.Drawing.Point(118, 165);
			this.cmdSelectNone.Name = "cmdSelectNone";
			this.cmdSelectNone.Size = new System.Drawing.Size(100, 23);
			this.cmdSelectNone.TabIndex = 17;
			this.cmdSelectNone.Text = "Select none";
			this.cmdSelectNone.Click += new System.EventHandler(this.cmdSelectNone_Click);
			// 
			// cmdWellpadAdd
			// 
			this.cmdWellpadAdd.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.cmdWellpadAdd.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdWellpadAdd.Location = new System.Drawing.Point(458, 165);
			this.cmdWellpadAdd.Name = "cmdWellpadAdd";
			this.cmdWellpadAdd.Size = new System.Drawing.Size(124, 23);
			this.cmdWellpadAdd.TabIndex = 18;
			this.cmdWellpadAdd.Text = "Add wellpad";
			this.cmdWellpadAdd.Click += new System.EventHandler(this.cmdWellpadAdd_Click);
			// 
			// cmdRemoveWellpad
			// 
			this.cmdRemoveWellpad.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.cmdRemoveWellpad.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdRemoveWellpad.Location = new System.Drawing.Point(590, 165);
			this.cmdRemoveWellpad.Name = "cmdRemoveWellpad";
			this.cmdRemoveWellpad.Size = new System.Drawing.Size(124, 23);
			this.cmdRemoveWellpad.TabIndex = 19;
			this.cmdRemoveWellpad.Text = "Remove wellpad";
			this.cmdRemoveWellpad.Click += new System.EventHandler(this.cmdRemoveWellpad_Click);
			// 
			// frmWellpadEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(724, 601);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.MinimumSize = new System.Drawing.Size(732, 568);
			this.Name = "frmWellpadEditor";
			this.Text = "Wellpad editor";
			this.Closed += new System.EventHandler(this.frmWellpadEditor_Closed);
			this.Load += new System.EventHandler(this.frmWellpadEditor_Load);
			this.mqvalcntMain.ResumeLayout(false);
			this.pnlButtons.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.xtlWellpads)).EndInit();
			this.tabWellpad.ResumeLayout(false);
			this.tpgPrimary.ResumeLayout(false);
			this.grpSolarPVPower.ResumeLayout(false);
			this.grpWellDetails.ResumeLayout(false);
			this.grpProductionWells.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.grpPowerRequirements.ResumeLayout(false);
			this.grpEquipment.ResumeLayout(false);
			this.grpMultiphaseMeters.ResumeLayout(false);
			this.tpgFlowlines.ResumeLayout(false);
			this.grpBundle.ResumeLayout(false);
			this.grpConstruction.ResumeLayout(false);
			this.grpFlowlines.ResumeLayout(false);
			this.grpFlowlines.PerformLayout();
			this.tpgDetails.ResumeLayout(false);
			this.grpManifolding.ResumeLayout(false);
			this.grpUtilities.ResumeLayout(false);
			this.grpPower.ResumeLayout(false);
			this.grpCivils.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Basic events
		/// <summary>
		/// Loads the saved window position and size, then selects the first wellpad. The form stays
		/// hidden while this happens so the user never sees it jump into place.
		/// </summary>
		private void frmWellpadEditor_Load(object sender, System.EventArgs e)
		{
			// User-level settings file. A new QSettings object is made for each load and each
			// save.
			QSettings currSettings = new QSettings(QSettingType.User, UserData.QuestorSettingsFilename);

			this.Visible = false;

			// Applies the stored position and size under the key WellpadEditorUI, with
			// CenterParent passed as the start position.
			currSettings.GetFormLocationAndSizeSettings(this, FormStartPosition.CenterParent, "WellpadEditorUI");

			// Clearing the selection and calling the handler directly binds every editor to an
			// empty wellpad list first. The handler ignored the selection changes made in the
			// constructor because _Initializing was set then.
			xtlWellpads.Selection.Clear();
			xtlWellpads_SelectionChanged(this, EventArgs.Empty);
			// With no wellpads, nothing is selected and the editors stay bound to the empty list.
			if (xtlWellpads.Nodes.Count > 0)
			{
				// Adding the first node raises SelectionChanged, now with _Initializing false. The
				// editors therefore bind to that single wellpad, and the label reads 1 wellpad(s).
				xtlWellpads.Selection.Add(xtlWellpads.Nodes.FirstNode);
			}

			// Redraws the rows after the selection change.
			xtlWellpads.Refresh();

			this.Visible = true;
		}

		/// <summary>
		/// Saves the window position and size under the same key the Load handler reads, so the
		/// next editor opens where this one closed.
		/// </summary>
		private void frmWellpadEditor_Closed(object sender, System.EventArgs e)
		{
			QSettings currSettings = new QSettings(QSettingType.User, UserData.QuestorSettingsFilename);

			currSettings.SetFormLocationAndSizeSettings(this, "WellpadEditorUI");
			currSettings.WriteSettings();
		}
		#endregion

		#region Wellpad selection events
		/// <summary>
		/// Adds every top-level node at once. The resulting SelectionChanged rebinds all editors,
		/// so an edit then applies to every wellpad in the group.
		/// </summary>
		private void cmdSelectAll_Click(object sender, System.EventArgs e)
		{
			xtlWellpads.Selection.Add(xtlWellpads.Nodes);
		}

		private void cmdSelectNone_Click(object sender, System.EventArgs e)
		{
			// Clearing raises SelectionChanged, and that handler is what empties the editors.
			xtlWellpads.Selection.Clear();
		}
		#endregion

		#region Add/remove wellpad events
		/// <summary>
		/// The new wellpad is calculated before it is listed. That way its row shows calculated
		/// values instead of nulls, which would display as "-".
		/// </summary>
		private void cmdWellpadAdd_Click(object sender, System.EventArgs e)
		{
			// Add wellpad, and subcomponents.
			Wellpad newWellpad = _WellpadGroup.CreateWellpad();
			newWellpad.Calculate();

			// Add wellpad details to list.
			TreeListNode aNode = AddWellpadToList(newWellpad, xtlWellpads);
			// Scrolls so the new row is the top visible row. The selection is not changed, so the
			// editors keep showing the previously selected wellpads.
			xtlWellpads.TopVisibleNodeIndex = xtlWellpads.GetVisibleIndexByNode(aNode);

			// The tree list does not redraw on its own after cell values are set, so the new row
			// is drawn here.
			xtlWellpads.Refresh();
		}

		/// <summary>
		/// Deletes every selected wellpad from both the group and the list. An empty selection does
		/// nothing.
		/// </summary>
		private void cmdRemoveWellpad_Click(object sender, System.EventArgs e)
		{
			// The capacity is the selection count, because every selected node is copied.
			ArrayList aSelection = new ArrayList(xtlWellpads.Selection.Count);

			// Remove selected wellpads from the list.
			// It is necessary to create a second array
			// of the selected items since we cannot iterate
			// over the list while another iteration is in
			// progress... in this case controlled by the
			// outer foreach loop.
			foreach (TreeListNode currNode in xtlWellpads.Selection)
			{
				aSelection.Add(currNode);
			}

			// Clear the nodes using the array of treenodes we created.
			foreach (TreeListNode currNode in aSelection)
			{
				// Column 0 holds the Wellpad object itself, not its name. That is why the node can
				// be cast straight back to a Wellpad.
				Wellpad currWellpad = (Wellpad)currNode.GetValue(0);
				// For each node in turn, the wellpad leaves the group before its row leaves the
				// list.
				_WellpadGroup.DeleteWellpad(currWellpad);
				xtlWellpads.Nodes.Remove(currNode);
			}

			xtlWellpads.Refresh();
		}
		#endregion

		#region Wellpad list selection changed/editing events
		/// <summary>
		/// Rebinds every editor to the wellpads now selected. An empty selection gives editors with
		/// empty value lists and disables the flowline buttons.
		/// </summary>
		private void xtlWellpads_SelectionChanged(object sender, System.EventArgs e)
		{
			if (!_Initializing)
			{
				// This is an empty array when nothing is selected, so both Initialise methods bind
				// empty value lists.
				Wellpad[] aWellpadList = this.SelectedWellpads;

				// Wellpad properties are bound before the flowline ones. Each call raises and then
				// clears _IgnoreValueChangedEvents itself.
				InitialiseWellpadControls(aWellpadList);
				InitialiseFlowlineControls(aWellpadList);

				// For example, three selected rows give "Editing details for 3 wellpad(s)".
				lblViewingDetails.Text = "Editing details for " + aWellpadList.Length.ToString() + " wellpad(s)";
			}
		}

		/// <summary>
		/// After an in-place edit, column 0 holds the typed string instead of the Wellpad. This
		/// handler copies the text into Alias and puts the Wellpad object back in the cell.
		/// </summary>
		private void xtlWellpads_HiddenEditor(object sender, System.EventArgs e)
		{
			// Null here means no name edit was started through ShowingEditor, so there is nothing
			// to restore.
			if (_editingWellpadName == null)
			{
				return;
			}

			// The edited row is taken to be the focused one, the same row ShowingEditor read.
			TreeListNode wellpadNode = xtlWellpads.FocusedNode;
			// Column 0 now holds what the user typed, and it is read as text.
			string newWellpadName = wellpadNode.GetValue(0).ToString();

			// Set wellpad name so that RefreshWellpadRowInList (called next) gets the right name.
			_editingWellpadName.Alias = newWellpadName;
			// The Wellpad reference must be back in the cell before the row refresh.
			// RefreshWellpadRowInList finds rows by comparing references and throws if it finds
			// none.
			wellpadNode.SetValue(0, _editingWellpadName);
			// Rewrites the other cells of the row from the wellpad's current properties.
			this.RefreshWellpadRowInList(_editingWellpadName, xtlWellpads);

			_editingWellpadName = null;	// Free memory.
		}

		/// <summary>
		/// Captures the wellpad under the focused row before the editor replaces the cell value
		/// with text. The HiddenEditor handler relies on this reference.
		/// </summary>
		private void xtlWellpads_ShowingEditor(object sender, CancelEventArgs e)
		{
			// Only the name column accepts focus, because every other column sets AllowFocus to
			// false. An editor shown here is therefore always for column 0, and the cell still
			// holds a Wellpad.
			TreeListNode wellpadNode = xtlWellpads.FocusedNode;
			_editingWellpadName = (Wellpad)wellpadNode.GetValue(0);
		}
		#endregion

		#region MQValueControl changed event processing
		/// <summary>
		/// Every value in a control's list shares one property name, so the first value stands for
		/// the whole change. The check on _IgnoreValueChangedEvents stops the programmatic
		/// rebinding in the Initialise and Refresh methods from triggering a recalculation.
		/// </summary>
		private void Wellpad_ValueChanged(object sender, EventArgs e)
		{
			if (!_IgnoreValueChangedEvents)
			{
				// The as-cast and null check keep out any sender that is not a multi-value
				// control.
				MultiQValueControl mqvalCtl = sender as MultiQValueControl;
				if (mqvalCtl != null && mqvalCtl.IsValid)
				{
					// Only this value's property name matters downstream. RefreshForm uses it to
					// decide whether flowlines are rebound and which control to leave alone.
					QValue qv = mqvalCtl.QValueList[0];
					RefreshForm(qv);
				}
			}
		}

		/// <summary>
		/// Only a change to Locked triggers a recalculation. A null argument makes RefreshForm
		/// refresh every control and skip the flowline rebind.
		/// </summary>
		private void Wellpad_LockStatusChanged(object sender, EventArgs e)
		{
			MultiQValueControl mqvalCtl = sender as MultiQValueControl;
			// Switching to any other lock state leaves the model and the other controls as they
			// are.
			if (mqvalCtl != null && mqvalCtl.LockStatus == MultiLockStatus.Locked)
			{
				RefreshForm(null);
			}
		}

		/// <summary>
		/// Follows the same rule as Wellpad_LockStatusChanged, for the bundle, crossing, flow and
		/// diameter editors.
		/// </summary>
		private void FlowlineBundle_LockStatusChanged(object sender, EventArgs e)
		{
			MultiQValueControl mqvalCtl = sender as MultiQValueControl;
			if (mqvalCtl != null && mqvalCtl.LockStatus == MultiLockStatus.Locked)
			{
				RefreshForm(null);
			}
		}

		/// <summary>
		/// Bundle and flowline controls follow the same rule as the wellpad controls. An invalid
		/// entry is not recalculated until the user corrects it.
		/// </summary>
		private void FlowlineBundle_ValueChanged(object sender, EventArgs e)
		{
			if (!_IgnoreValueChangedEvents)
			{
				MultiQValueControl mqvalCtl = sender as MultiQValueControl;
				if (mqvalCtl != null && mqvalCtl.IsValid)
				{
					QValue qv = mqvalCtl.QValueList[0];
					RefreshForm(qv);
				}
			}
		}
		#endregion

		#region Cancel event
		/// <summary>
		/// Rolls back every change made through this form, including wellpads added here, because
		/// the domain manager treats them as new subcomponents of the group.
		/// </summary>
		protected override void OnCancel(System.ComponentModel.CancelEventArgs e)
		{
			// The undo covers the group and all its subcomponents within the current project.
			DomainManager aManager = DomainManager.Instance();

			// Have the domain manager discard everything done here.
			// Includes delete new wellpads since those are new subcomponents.
			aManager.UndoChangesToComponentAndSubComponents(_WellpadGroup, aManager.Project);
		}
		#endregion

		#region Local substitutes for controller methods

		#region Initialize QValueControl properties

		/// <summary>
		/// Sets up the combo box item lists before any control is bound, then adds one row per
		/// existing wellpad in the group's order.
		/// </summary>
		private void InitializeQValueControls()
		{
			// Clear list and repopulate it,
			// in case the Edit Wellpads action is called
			// repeatedly without exiting this form.
			xtlWellpads.ClearNodes();

			// The production facility list is keyed by text. The construction type and power
			// supply lists below are enumerations instead.
			mqvalcboPF.UseTextKey = true;
			// The group supplies the facility choices. Items is set before any value is bound, so
			// each bound Connection_PF_Guid has an entry to match.
			mqvalcboPF.Items = _WellpadGroup.ProductionFacilitiesDownstreamListUI;

			mqvalcboConstructionType.UseEnumeration = true;
			// The construction type choices come from a shared list, not from the group.
			mqvalcboConstructionType.Items = ListsUI.UIConstructionTypes();

			mqvalcboPowerSupply.UseEnumeration = true;
			// The power supply choices come from Wellpad itself.
			mqvalcboPowerSupply.Items = Wellpad.UIPowerGenerationLocationTypesEn();

			foreach (Wellpad currWellpad in _WellpadGroup.Wellpads)
			{
				// Runs while _Initializing is true, so an appended node does not rebind the
				// editors. The returned node is not needed here.
				AddWellpadToList(currWellpad, xtlWellpads);
			}
		}

		/// <summary>
		/// The node is created with only the Wellpad in column 0. The other cells are filled by the
		/// row refresh, which needs the node to be in the list already.
		/// </summary>
		private TreeListNode AddWellpadToList(Wellpad wpad, DevExpress.XtraTreeList.TreeList lst)
		{
			// The null parent makes a top-level node. That matters because every loop in this form
			// walks only lst.Nodes, which is the top level.
			TreeListNode newNode = lst.AppendNode(new object[] { wpad }, null);
			// Must follow the append, because the row refresh finds the wellpad by scanning the
			// list and throws when it is absent.
			this.RefreshWellpadRowInList(wpad, lst);

			// cmdWellpadAdd_Click uses this node to scroll the list to the new row.
			return newNode;
		}

		/// <summary>
		/// Rewrites the display cells of one wellpad's row from its properties and from its
		/// flowline bundle's properties. Each column's Tag picks which property set it reads, and
		/// its FieldName picks the property.
		/// </summary>
		private void RefreshWellpadRowInList(Wellpad wpad, DevExpress.XtraTreeList.TreeList lst)
		{
			// Find the node with this reference.
			TreeListNode wellpadNode = null;
			// Rows are matched by object reference, not by name, so two wellpads with the same
			// Alias are still kept apart.
			foreach (TreeListNode currNode in lst.Nodes)
			{
				// GetValue returns object, so == compares references here, and a wellpad with only
				// a matching name does not count.
				if (currNode.GetValue(0) == wpad)
				{
					wellpadNode = currNode;
					break;
				}
			}

			// Being called for a wellpad that has no row is treated as a programming error rather
			// than silently ignored.
			if (wellpadNode == null)
			{
				throw new InvalidOperationException("WellpadNode should never be null.");
			}

			// Both property sets are read before the loop, so a wellpad must have an associated
			// flowline bundle for its row to refresh. The loop covers every column in Columns,
			// including the hidden flowline length column that reads the bundle.
			QProperties wpadProperties = wpad.Properties;
			QProperties fbundleProperties = wpad.AssociatedFlowlineBundle.Properties;

			// Update node's properties with all values in the columns.
			foreach (TreeListColumn currCol in lst.Columns)
			{
				// Skip first column.
				if (currCol.AbsoluteIndex == 0) { continue; }

				// Select correct property list.
				QProperties props;
				// Every column other than column 0 must carry a Tag of "Wellpad" or
				// "WellpadFlowlineBundle". Any other tag throws.
				switch (currCol.Tag.ToString())
				{
					case "Wellpad":
						props = wpadProperties;
						break;
					case "WellpadFlowlineBundle":
						props = fbundleProperties;
						break;
					default:
						throw new InvalidOperationException("Properties should never be null.");
				}

				// FieldName serves as both the property name and the cell key, because the node
				// cell is written by field name.
				string propName = currCol.FieldName;
				QValue qv = props[propName];
				// A null property shows as "-" rather than an empty cell.
				if (qv.IsNull)
				{
					wellpadNode.SetValue(propName, "-");
					continue;
				}

				switch (qv.Type)
				{
					case QValueType.Real:
						// Doubles are shown to three significant figures in the default unit of
						// their category. For example, 1234.5 shows as 1230 and 0.012345 shows as
						// 0.0123.
						double d = qv.ToDouble(_qprc3SF, qv.QUnitCategory.DefaultQUnit.ID);
						// The rounded double becomes text in the current culture's default number
						// format.
						wellpadNode.SetValue(propName, d.ToString());
						break;
					case QValueType.Boolean:
						// Boolean properties show as Yes or No rather than True or False.
						string s = "No";
						if (qv.ToBoolean())
						{
							s = "Yes";
						}
						wellpadNode.SetValue(propName, s);
						break;
					default:
						// Any type other than Real and Boolean shows through the value's own
						// ToString.
						wellpadNode.SetValue(propName, qv.ToString());
						break;
				}
			}
		}

		#endregion

		#region Refresh form events
		/// <summary>
		/// Recalculates the group after every accepted edit and redraws the parts of the form that
		/// may have changed. QValueChanged may be null, which means refresh everything.
		/// </summary>
		private void RefreshForm(QValue QValueChanged)
		{
			// First thing at beginning of every recalc.
			_WellpadGroup.ProtectedConfiguration = true;

			// ProtectedConfiguration has to be set before CalculateMeOnly, because the
			// recalculation reads it.
			_WellpadGroup.CalculateMeOnly();

			// Refresh only the selected wellpads.
			foreach (Wellpad currWellpad in this.SelectedWellpads)
			{
				// Only the rows of selected wellpads are rewritten, because the editors change
				// only the selected wellpads.
				this.RefreshWellpadRowInList(currWellpad, xtlWellpads);
			}

			// DevExpress treelist will not refresh the row when we change
			// data... we have do to this manually by calling Refresh().
			xtlWellpads.Refresh();

			// The flowline rebind comes first, so the general refresh below updates values in
			// controls that are already bound to the right flowlines.
			RefreshFlowlineControls(QValueChanged);
			// Called with two arguments, so RefreshControls takes its full pass rather than the
			// change-list path.
			RefreshControls(this.mqvalcntMain, QValueChanged);
		}

		#endregion

		#region Populate target from source

		/// <summary>
		/// These properties can change which flowlines exist and what they carry, so the flowline
		/// controls are rebound to the current flowlines. A null argument means no single property
		/// changed, and the method does nothing.
		/// </summary>
		private void RefreshFlowlineControls(QValue qValueChanged)
		{
			// Lock status changes reach here with null, so they never rebind the flowline editors.
			if (qValueChanged == null) { return; }

			// There are some properties that will affect the flowline review process only.
			if ((qValueChanged.Name == "TestSeparationPresent") ||
				(qValueChanged.Name == "WellCount_ProductionNatural") ||
				(qValueChanged.Name == "WellCount_ProductionPumped") ||
				(qValueChanged.Name == "WellCount_ProductionGasLift") ||
				(qValueChanged.Name == "WellCount_WaterInjection") ||
				(qValueChanged.Name == "WellCount_GasInjection") ||
				(qValueChanged.Name == "MultiPhaseMeterTestManifoldPresent") ||
				(qValueChanged.Name == "MultiPhaseMeterProdManifoldPresent") ||
				(qValueChanged.Name == "MultiPhaseMeterAllProdWellsPresent"))
			{
				// A full rebind also refills the diameter choice lists and enables or disables the
				// flowline buttons for the current selection.
				this.InitialiseFlowlineControls(this.SelectedWellpads);
			}
		}

		/// <summary>
		/// Binds each wellpad editor to the named property of every selected wellpad. ValueChanged
		/// events are ignored for the whole pass so the rebinding is not taken as user input.
		/// </summary>
		private void InitialiseWellpadControls(Wellpad[] WellpadList)
		{
			// Set once for the whole pass, because assigning QValueList may raise ValueChanged on
			// each editor.
			_IgnoreValueChangedEvents = true;

			// Connection_PF_Guid is shown through the text-keyed facility list set up in
			// InitializeQValueControls.
			InitialiseWellpadControl(WellpadList, mqvalcboPF, "Connection_PF_Guid");

			InitialiseWellpadControl(WellpadList, mqvalchkAuxiliarySolarPVPowerSelection, "SolarPower_AuxiliaryPVPowerSelection");
			InitialiseWellpadControl(WellpadList, mqvaltxtPowerDemand, "SolarPower_PowerDemand");
			InitialiseWellpadControl(WellpadList, mqvalchkSolarPVBatterySystemSelection, "SolarPower_BatterySystemSelection");
			InitialiseWellpadControl(WellpadList, mqvaltxtInstalledCapacity, "SolarPower_InstalledCapacity");
			// The five well counts are among the names that make RefreshFlowlineControls rebind
			// the flowline editors when one of them changes.
			InitialiseWellpadControl(WellpadList, mqvaltxtProductionNatural, "WellCount_ProductionNatural");
			InitialiseWellpadControl(WellpadList, mqvaltxtProductionPumped, "WellCount_ProductionPumped");
			InitialiseWellpadControl(WellpadList, mqvaltxtProductionGasLift, "WellCount_ProductionGasLift");
			InitialiseWellpadControl(WellpadList, mqvaltxtWaterInjection, "WellCount_WaterInjection");
			InitialiseWellpadControl(WellpadList, mqvaltxtGasInjection, "WellCount_GasInjection");
			// The three multiphase meter flags, and TestSeparationPresent below, also trigger a
			// flowline rebind when edited.
			InitialiseWellpadControl(WellpadList, mqvalchkTestManifold, "MultiPhaseMeterTestManifoldPresent");
			InitialiseWellpadControl(WellpadList, mqvalchkProdManifold, "MultiPhaseMeterProdManifoldPresent");
			InitialiseWellpadControl(WellpadList, mqvalchkAllProdWells, "MultiPhaseMeterAllProdWellsPresent");
			InitialiseWellpadControl(WellpadList, mqvalchkPigLauncher, "PigLaunchPresent");
			InitialiseWellpadControl(WellpadList, mqvalchkTestSeparator, "TestSeparationPresent");
			InitialiseWellpadControl(WellpadList, mqvalchkSteamInjection, "SteamInjectionPresent");
			InitialiseWellpadControl(WellpadList, mqvaltxtManifoldProduction, "Manifolding_ProductionWeight");
			InitialiseWellpadControl(WellpadList, mqvaltxtManifoldTest, "Manifolding_TestWeight");
			InitialiseWellpadControl(WellpadList, mqvaltxtManifoldGasLift, "Manifolding_GasLiftWeight");
			InitialiseWellpadControl(WellpadList, mqvaltxtManifoldWaterInjection, "Manifolding_WaterInjectionWeight");
			InitialiseWellpadControl(WellpadList, mqvaltxtManifoldGasInjection, "Manifolding_GasInjectionWeight");
			InitialiseWellpadControl(WellpadList, mqvaltxtManifoldSteamInjection, "Manifolding_SteamInjectionWeight");
			InitialiseWellpadControl(WellpadList, mqvaltxtUtilities, "Utilities_Weight");
			InitialiseWellpadControl(WellpadList, mqvaltxtSafety, "Utilities_SafetyWeight");
			InitialiseWellpadControl(WellpadList, mqvaltxtGeneration, "Power_GenerationWeight");
			InitialiseWellpadControl(WellpadList, mqvaltxtDistribution, "Power_DistributionWeight");
			InitialiseWellpadControl(WellpadList, mqvaltxtEmergency, "Power_EmergencyWeight");
			InitialiseWellpadControl(WellpadList, mqvaltxtSolarPVPanelSystem, "Power_SolarPVPanelSystemWeight");
			InitialiseWellpadControl(WellpadList, mqvaltxtSolarPVBatterySystem, "Power_SolarPVBatterySystemWeight");
			InitialiseWellpadControl(WellpadList, mqvaltxtFoundations, "Foundation_Area");
			InitialiseWellpadControl(WellpadList, mqvaltxtDrillingPlotArea, "Civils_DrillingPlotArea");
			InitialiseWellpadControl(WellpadList, mqvaltxtPower, "Power_Requirement");
			InitialiseWellpadControl(WellpadList, mqvaltxtEmergencyPower, "Power_EmergencyRequirement");
			InitialiseWellpadControl(WellpadList, mqvaltxtTestFacilities, "TestFacilities_Weight");
			// Power_Source uses the enumeration list set from
			// Wellpad.UIPowerGenerationLocationTypesEn.
			InitialiseWellpadControl(WellpadList, mqvalcboPowerSupply, "Power_Source");

			// Cleared only after the last binding, so none of the loads above reached RefreshForm.
			_IgnoreValueChangedEvents = false;
		}

		/// <summary>
		/// Builds one value array per editor from the selected wellpads, in selection order, and
		/// gives it to the editor as its new value list.
		/// </summary>
		private void InitialiseWellpadControl(
			Wellpad[] WellpadList,
			MultiQValueControl MQValueCtl,
			string PropertyName)
		{
			// Holds one value per wellpad, in selection order. For zero wellpads it is an empty
			// array.
			QValue[] newQValues = new QValue[WellpadList.Length];

			int i = 0;
			foreach (Wellpad currWellpad in WellpadList)
			{
				// The property is looked up by name in each wellpad's property set. For three
				// selected wellpads, the array holds three values of the same property.
				newQValues[i++] = currWellpad.Properties[PropertyName];
			}

			// Assigning the list is what rebinds the editor. This also happens for an empty array,
			// which leaves the editor with nothing to show.
			MQValueCtl.QValueList = newQValues;
		}

		/// <summary>
		/// Binds the bundle, flow and diameter editors to the selected wellpads' flowline bundles,
		/// with events ignored throughout the pass.
		/// </summary>
		private void InitialiseFlowlineControls(Wellpad[] WellpadList)
		{
			// The same guard as in InitialiseWellpadControls, held across every bundle, flow and
			// diameter binding below.
			_IgnoreValueChangedEvents = true;

			// bundleList is parallel to WellpadList, so index i in both arrays belongs to the same
			// wellpad.
			WellpadFlowlineBundle[] bundleList = new WellpadFlowlineBundle[WellpadList.Length];
			int i = 0;
			foreach (Wellpad currWellpad in WellpadList)
			{
				// Each selected wellpad's own bundle, read directly from AssociatedFlowlineBundle.
				bundleList[i++] = currWellpad.AssociatedFlowlineBundle;
			}

			this.InitialiseFlowlineBundleControl(bundleList, mqvaltxtFlowlineLength, "Length");
			this.InitialiseFlowlineBundleControl(bundleList, mqvaltxtElevationInlet, "Elevation_Inlet");
			this.InitialiseFlowlineBundleControl(bundleList, mqvaltxtElevationOutlet, "Elevation_Outlet");
			// Bundle diameter is read-only in the designer, so this editor only displays the
			// bundle's value.
			this.InitialiseFlowlineBundleControl(bundleList, mqvaltxtBundleDiameter, "BundleDiameter");
			this.InitialiseFlowlineBundleControl(bundleList, mqvalchkUmbilicals, "Umbilical_Selected");
			this.InitialiseFlowlineBundleControl(bundleList, mqvaltxtUmbilicalCount, "Umbilical_Count");
			this.InitialiseFlowlineBundleControl(bundleList, mqvalchkPowerCable, "Umbilical_Power");
			this.InitialiseFlowlineBundleControl(bundleList, mqvaltxtCrossing_Estuary, "Crossing_EstuaryCount");
			this.InitialiseFlowlineBundleControl(bundleList, mqvaltxtCrossing_MajorRiver, "Crossing_MajorRiverCount");
			this.InitialiseFlowlineBundleControl(bundleList, mqvaltxtCrossing_MinorRiver, "Crossing_MinorRiverCount");
			this.InitialiseFlowlineBundleControl(bundleList, mqvaltxtCrossing_MajorRoad, "Crossing_MajorRoadCount");
			this.InitialiseFlowlineBundleControl(bundleList, mqvaltxtCrossing_MinorRoad, "Crossing_MinorRoadCount");
			this.InitialiseFlowlineBundleControl(bundleList, mqvaltxtCrossing_Railway, "Crossing_RailwayCount");
			this.InitialiseFlowlineBundleControl(bundleList, mqvaltxtCrossing_Pipeline, "Crossing_PipelineCount");
			this.InitialiseFlowlineBundleControl(bundleList, mqvaltxtConstructionDuration, "Crossing_ConstructionDuration");
			// Construction type uses the enumeration list set in InitializeQValueControls.
			this.InitialiseFlowlineBundleControl(bundleList, mqvalcboConstructionType, "Crossing_ConstructionType");

			// Liquid/gas based on type.
			string fieldname = "GasFlow";
			// On an oil project the production row shows the hydrocarbon liquid flow; on a gas
			// project it shows the gas flow. The test production row below follows the same rule.
			if (_OilCase) { fieldname = "HCLiquidFlow"; }

			// Update flowline controls.
			this.InitialiseFlowlineControl(bundleList, mqvaltxtFlow_Production, WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.ProductionFlowline, fieldname);
			// Water injection always shows WaterFlow, and the two gas lines always show GasFlow,
			// whatever the project type.
			this.InitialiseFlowlineControl(bundleList, mqvaltxtFlow_WaterInjection, WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.WaterInjectionFlowline, "WaterFlow");
			this.InitialiseFlowlineControl(bundleList, mqvaltxtFlow_GasInjection, WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.GasInjectionFlowline, "GasFlow");
			this.InitialiseFlowlineControl(bundleList, mqvaltxtFlow_GasLift, WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.GasLiftFlowline, "GasFlow");

			string testProductionFlowField = "GasFlow";
			if (_OilCase)
			{
				testProductionFlowField = "HCLiquidFlow";
			}

			// Test production reads the same kind of field as production, chosen by _OilCase.
			this.InitialiseFlowlineControl(bundleList, mqvaltxtFlow_TestProduction, WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.TestProductionFlowline, testProductionFlowField);
			
			// The diameter item lists are filled before the diameter values are bound, so each
			// bound value has a matching entry to display.
			this.UpdateDiameterComboBoxes(bundleList);

			this.InitialiseFlowlineControl(bundleList, mqvalcboDiameter_Production, WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.ProductionFlowline, "Diameter");
			this.InitialiseFlowlineControl(bundleList, mqvalcboDiameter_WaterInjection, WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.WaterInjectionFlowline, "Diameter");
			this.InitialiseFlowlineControl(bundleList, mqvalcboDiameter_GasInjection, WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.GasInjectionFlowline, "Diameter");
			this.InitialiseFlowlineControl(bundleList, mqvalcboDiameter_GasLift, WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.GasLiftFlowline, "Diameter");
			this.InitialiseFlowlineControl(bundleList, mqvalcboDiameter_TestProduction, WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.TestProductionFlowline, "Diameter");

			// Dependent on whether the wellpads were selected.
			if (WellpadList.Length > 0)
			{
				// The buttons are enabled whenever at least one wellpad is selected. Whether the
				// chosen flowline exists is checked only on click, through DisplayedAsNull.
				this.subcmdFlowline_Production.Enabled = true;
				this.subcmdFlowline_WaterInjection.Enabled = true;
				this.subcmdFlowline_GasInjection.Enabled = true;
				this.subcmdFlowline_GasLift.Enabled = true;
				this.subcmdFlowline_TestProduction.Enabled = true;
			}
			else
			{
				this.subcmdFlowline_Production.Enabled = false;
				this.subcmdFlowline_WaterInjection.Enabled = false;
				this.subcmdFlowline_GasInjection.Enabled = false;
				this.subcmdFlowline_GasLift.Enabled = false;
				this.subcmdFlowline_TestProduction.Enabled = false;
			}

			_IgnoreValueChangedEvents = false;
		}

		/// <summary>
		/// Refills the choice list of each of the five diameter combo boxes, one per flowline type.
		/// </summary>
		private void UpdateDiameterComboBoxes(WellpadFlowlineBundle[] bundleList)
		{
			UpdateDiameterComboBox(bundleList, mqvalcboDiameter_Production, WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.ProductionFlowline);
			UpdateDiameterComboBox(bundleList, mqvalcboDiameter_WaterInjection, WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.WaterInjectionFlowline);
			UpdateDiameterComboBox(bundleList, mqvalcboDiameter_GasInjection, WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.GasInjectionFlowline);
			UpdateDiameterComboBox(bundleList, mqvalcboDiameter_GasLift, WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.GasLiftFlowline);
			UpdateDiameterComboBox(bundleList, mqvalcboDiameter_TestProduction, WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.TestProductionFlowline);
		}

		/// <summary>
		/// The list of choices comes from the first bundle's flowline only. The other selected
		/// bundles are assumed to offer the same diameters. With no bundles, or when the first
		/// has no flowline of this type, the combo box keeps its previous list.
		/// </summary>
		private static void UpdateDiameterComboBox(WellpadFlowlineBundle[] bundleList, DiameterMultiQValueComboBox mqvalcboNominalDiameter, WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent flowlineType)
		{
			if (bundleList.Length > 0)
			{
				// GetFlowline returns null when that bundle has no flowline of the given type.
				WellpadFlowline flowline = bundleList[0].GetFlowline(flowlineType);
				if (flowline == null) { return; }
				QProperties props = flowline.Properties;
				// The first flowline's own Diameter value is passed along with its list of
				// diameters.
				mqvalcboNominalDiameter.Initialize(flowline.DiameterList, props["Diameter"]);
			}
		}

		/// <summary>
		/// Same shape as InitialiseWellpadControl, but it reads from each bundle's property set.
		/// </summary>
		private void InitialiseFlowlineBundleControl(
			WellpadFlowlineBundle[] BundleList,
			MultiQValueControl MQValueCtl,
			string PropertyName)
		{
			QValue[] newQValues = new QValue[BundleList.Length];

			int i = 0;
			foreach (WellpadFlowlineBundle currBundle in BundleList)
			{
				newQValues[i++] = currBundle.Properties[PropertyName];
			}

			MQValueCtl.QValueList = newQValues;
		}

		/// <summary>
		/// Bundles that lack this flowline are skipped. The values that exist are packed at the
		/// front, and the array keeps one slot per bundle. For example, with bundles A, B and C
		/// where B has no flowline, the result is [A's value, C's value, null].
		/// </summary>
		private void InitialiseFlowlineControl(
			WellpadFlowlineBundle[] BundleList,
			MultiQValueControl MQValueCtl,
			WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent FlowlineType,
			string PropertyName)
		{
			// Sized for every bundle even when fewer values are filled, so the unused slots stay
			// null.
			QValue[] newQValues = new QValue[BundleList.Length];

			int i = 0;
			foreach (WellpadFlowlineBundle currBundle in BundleList)
			{
				WellpadFlowline currFlowline = currBundle.GetFlowline(FlowlineType);
				// i advances only when a flowline exists, which is what packs the values at the
				// front.
				if (currFlowline != null)
				{
					newQValues[i++] = currFlowline.Properties[PropertyName];
				}
			}

			// When no selected bundle has this flowline, the editor gets an array of nulls as long
			// as the selection.
			MQValueCtl.QValueList = newQValues;
		}
		#endregion

		#region Refresh where electricity supply changed events

		/// <summary>
		/// The two-argument form passes no change list, so the full pass in the overload below
		/// runs.
		/// </summary>
		private void RefreshControls(MultiQValueContainer mqvalcnt, QValue QValueChanged)
		{
			this.RefreshControls(mqvalcnt, QValueChanged, null);
		}

		/// <summary>
		/// Pushes current model values back into the controls inside the container, recursing into
		/// nested containers. The control whose value was just changed is skipped so the user's
		/// entry in that control is left alone.
		/// </summary>
		private void RefreshControls(MultiQValueContainer mqvalcnt, QValue QValueChanged, QValueList ChangedList)
		{
			// Note that multiple child controls may be affected only when
			// ChangedList is not null. At all other times, only one control
			// will be affected - the one corresponding to the QValue property.

			// Temporarily ignore ValueChanged events.
			_IgnoreValueChangedEvents = true;

			// With a change list, each listed property refreshes only the first matching control
			// it finds and then moves on to the next property.
			if (ChangedList != null)
			{
				// Refresh child controls that need it.
				if (ChangedList.Count > 0)
				{
					foreach (QValue currQV in ChangedList)
					{
						foreach (MultiQValueControl currMQValCtl in mqvalcnt.QValueControls)
						{
							if (currMQValCtl is MultiQValueContainer)
							{
								this.RefreshControls(currMQValCtl as MultiQValueContainer, QValueChanged, ChangedList);
							}
							else
							{
								// Controls bound to no wellpads have no value to refresh.
								if ((currMQValCtl.QValueList == null) || (currMQValCtl.QValueList.Length == 0))
								{
									continue;
								}

								if (QValueChanged != null)
								{
									if (currMQValCtl.QValueList[0].Name == currQV.Name &&
										QValueChanged.Name != currQV.Name)
									{
										currMQValCtl.RefreshValue();
										break;
									}
								}
								else
								{
									currMQValCtl.RefreshValue();
									break;
								}
							}
						}
					}
				}
			}
			else
			{
				// Refresh all child controls from within this form.
				foreach (MultiQValueControl currMQValCtl in mqvalcnt.QValueControls)
				{
					// Nested containers are walked with the same arguments, so controls at any
					// depth are refreshed.
					if (currMQValCtl is MultiQValueContainer)
					{
						this.RefreshControls(currMQValCtl as MultiQValueContainer, QValueChanged, ChangedList);
					}
					else
					{
						if (QValueChanged != null)
						{
							// With no change list, every control except the edited one is
							// refreshed. When QValueChanged is null, all controls are refreshed.
							if ((currMQValCtl.QValueList != null) && (currMQValCtl.QValueList.Length > 0) &&
								(currMQValCtl.QValueList[0] != null) &&
								(currMQValCtl.QValueList[0].Name != QValueChanged.Name))
							{
								// In this branch, a control is not refreshed if it is bound to no
								// wellpads, or if its first slot is null because no bundle has
								// that flowline.
								currMQValCtl.RefreshValue();
							}
						}
						else
						{
							currMQValCtl.RefreshValue();
						}
					}
				}
			}

			// Restart ValueChanged events.
			_IgnoreValueChangedEvents = false;
		}

		#endregion
		#endregion

		#region Flowline modification events
		/// <summary>
		/// The five flowline button handlers share one pattern. Each refuses with a message when
		/// its diameter combo box shows null; otherwise it opens the detail dialog for its flowline
		/// type.
		/// </summary>
		private void subcmdFlowline_Production_Click(object sender, EventArgs e)
		{
			// A null diameter means the selected wellpads have no flow of this kind, so there is
			// no flowline to open.
			if (mqvalcboDiameter_Production.DisplayedAsNull)
			{
				MessageBox.Show(this, "There is no production flowrate for the selected wellpad(s), hence no production flowline.");
				return;
			}
			// The description names the flowline kind for the detail dialog.
			EditFlowlinesForSelectedWellpads(WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.ProductionFlowline, "Production");
		}

		private void subcmdFlowline_WaterInjection_Click(object sender, EventArgs e)
		{
			if (mqvalcboDiameter_WaterInjection.DisplayedAsNull)
			{
				MessageBox.Show(this, "There is no water injection flowrate for the selected wellpad(s), hence no water injection flowline.");
				return;
			}
			EditFlowlinesForSelectedWellpads(WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.WaterInjectionFlowline, "Water injection");
		}

		private void subcmdFlowline_GasInjection_Click(object sender, EventArgs e)
		{
			if (mqvalcboDiameter_GasInjection.DisplayedAsNull)
			{
				MessageBox.Show(this, "There is no gas injection flowrate for the selected wellpad(s), hence no gas injection flowline.");
				return;
			}
			EditFlowlinesForSelectedWellpads(WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.GasInjectionFlowline, "Gas injection");
		}

		private void subcmdFlowline_GasLift_Click(object sender, EventArgs e)
		{
			if (mqvalcboDiameter_GasLift.DisplayedAsNull)
			{
				MessageBox.Show(this, "There is no gas lift flowrate for the selected wellpad(s), hence no gas lift flowline.");
				return;
			}
			EditFlowlinesForSelectedWellpads(WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.GasLiftFlowline, "Gas lift");
		}

		private void subcmdFlowline_TestProduction_Click(object sender, EventArgs e)
		{
			if (mqvalcboDiameter_TestProduction.DisplayedAsNull)
			{
				// The message lists the conditions under which a test flowline exists. Those
				// conditions are set by the wellpad's properties, not by this dialog.
				MessageBox.Show(this, "There is no test flowline. Test flowlines are present when there are more than 3 production wells, no test separation and no multiphase metering on test manifold or on all production wells.");
				return;
			}
			// Passes "Test" as the description, not "Test production".
			EditFlowlinesForSelectedWellpads(WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.TestProductionFlowline, "Test");
		}

		/// <summary>
		/// Opens a modal editor for the chosen flowline of every selected wellpad. The flowlines
		/// and bundles are passed as parallel arrays in selection order.
		/// </summary>
		private void EditFlowlinesForSelectedWellpads(WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent FlowlineType, string FlowlineDescription)
		{
			// Open up a new window for the relevant flowlines and show it as
			// a modal dialog.

			// Create flowline list from selected wellpads.
			Wellpad[] aWellpads = this.SelectedWellpads;
			// theBundles and theFlowlines are parallel: slot i of each belongs to the i-th
			// selected wellpad.
			WellpadFlowlineBundle[] theBundles = new WellpadFlowlineBundle[aWellpads.Length];
			WellpadFlowline[] theFlowlines = new WellpadFlowline[aWellpads.Length];

			int i = 0;
			foreach (Wellpad currWellpad in aWellpads)
			{
				theBundles[i] = currWellpad.AssociatedFlowlineBundle;
				// Unlike in InitialiseFlowlineControl, a missing flowline stays as a null in its
				// own slot, so the two arrays keep their alignment.
				theFlowlines[i] = theBundles[i].GetFlowline(FlowlineType);

				i++;
			}

			// using disposes the dialog whichever way it closes, including through the early
			// return after OK.
			using (frmWellpadFlowlineDetail aDialog = new frmWellpadFlowlineDetail(theFlowlines, theBundles, FlowlineDescription))
			{
				// On OK, each bundle is recalculated on its own so every edited bundle is updated.
				// Then every control is refreshed.
				if (aDialog.ShowDialog(this) == DialogResult.OK)
				{
					// Call calculate on the bundles directly so that all flowline bundles are
					// calculated.
					foreach(WellpadFlowlineBundle aBundle in theBundles)
					{
						// Each bundle is recalculated, so every edited bundle's values are current
						// before the controls read them.
						aBundle.CalculateMeOnly();
					}

					// Null refreshes every editor in the container, not only the editors for this
					// flowline type.
					this.RefreshControls(this.mqvalcntMain, null);

					switch (FlowlineType)
					{
						case WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.ProductionFlowline:
							// The diameter combo box takes on the unit of the first flowline's
							// diameter, which may have been changed in the dialog.
							mqvalcboDiameter_Production.ChangeUnit(mqvalcboDiameter_Production.QValueList[0].QUnit.ID);
							// ChangeUnit runs before RefreshValue, so the refreshed value is shown
							// in the new unit.
							mqvalcboDiameter_Production.RefreshValue();
							break;
						case WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.WaterInjectionFlowline:
							mqvalcboDiameter_WaterInjection.ChangeUnit(mqvalcboDiameter_WaterInjection.QValueList[0].QUnit.ID);
							mqvalcboDiameter_WaterInjection.RefreshValue();
							break;
						case WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.GasInjectionFlowline:
							mqvalcboDiameter_GasInjection.ChangeUnit(mqvalcboDiameter_GasInjection.QValueList[0].QUnit.ID);
							mqvalcboDiameter_GasInjection.RefreshValue();
							break;
						case WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.GasLiftFlowline:
							mqvalcboDiameter_GasLift.ChangeUnit(mqvalcboDiameter_GasLift.QValueList[0].QUnit.ID);
							mqvalcboDiameter_GasLift.RefreshValue();
							break;
					}

					// Returning here skips the rebind below. That rebind runs only when the dialog
					// closes without OK.
					return;
				}

				// After any other result, the flow and diameter editors of this flowline type are
				// rebound to the current flowline values.
				switch (FlowlineType)
				{
					case WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.ProductionFlowline:
						// Production reads HCLiquidFlow or GasFlow by the same _OilCase rule as
						// InitialiseFlowlineControls.
						string fieldname = "GasFlow";
						if(_OilCase) {fieldname = "HCLiquidFlow";}

						this.InitialiseFlowlineControl(theBundles, mqvaltxtFlow_Production, WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.ProductionFlowline, fieldname);
						this.InitialiseFlowlineControl(theBundles, mqvalcboDiameter_Production, WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.ProductionFlowline, "Diameter");
						break;
					case WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.WaterInjectionFlowline:
						this.InitialiseFlowlineControl(theBundles, mqvaltxtFlow_WaterInjection, WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.WaterInjectionFlowline, "WaterFlow");
						this.InitialiseFlowlineControl(theBundles, mqvalcboDiameter_WaterInjection, WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.WaterInjectionFlowline, "Diameter");
						break;
					case WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.GasInjectionFlowline:
						this.InitialiseFlowlineControl(theBundles, mqvaltxtFlow_GasInjection, WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.GasInjectionFlowline, "GasFlow");
						this.InitialiseFlowlineControl(theBundles, mqvalcboDiameter_GasInjection, WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.GasInjectionFlowline, "Diameter");
						break;
					case WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.GasLiftFlowline:
						this.InitialiseFlowlineControl(theBundles, mqvaltxtFlow_GasLift, WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.GasLiftFlowline, "GasFlow");
						this.InitialiseFlowlineControl(theBundles, mqvalcboDiameter_GasLift, WellpadFlowlineBundle.WellpadFlowlineBundleSubComponent.GasLiftFlowline, "Diameter");
						break;
				}
			}
		}
		#endregion

		#region Helper methods/properties
		/// <summary>
		/// Returns the selected wellpads in selection order, read from column 0, which holds each
		/// Wellpad object. With nothing selected it returns an empty array, never null.
		/// </summary>
		private Wellpad[] SelectedWellpads
		{
			get
			{
				ArrayList wellpadArray = new ArrayList();
				foreach (TreeListNode currNode in xtlWellpads.Selection)
				{
					// Alias is the field name of column 0, so this reads the same cell as
					// GetValue(0) and returns the Wellpad object, not its name.
					Wellpad currWellpad = (Wellpad)currNode.GetValue("Alias");
					wellpadArray.Add(currWellpad);
				}

				// The typed ToArray gives a Wellpad[] directly, in the order the selection
				// enumerates.
				return (Wellpad[])wellpadArray.ToArray(typeof(Wellpad));
			}
		}
		/// <summary>
		/// Precision for the numbers shown in the list: three significant figures.
		/// </summary>
		private static readonly QPrecision _qprc3SF = new QPrecision(QPrecisionType.SignificantFigures, 3);

		#endregion

	}
}
