/*
 * Builds a tabbed input sheet for a tanker component and binds each control to a named property of
 * that tanker. The component constructor rejects any component that is not a tanker, builds the
 * controls, and then assigns the Tanker property. The Tanker setter calls
 * InitializeQValueControls, which fills the combo lists, sets each combo's enumeration mode and
 * binds the Primary and Installation fields. It then hands the mooring tab its adapter and lists,
 * and ends in InitializeQValueLeaseControls, which either binds the lease fields or removes the
 * Lease tab. The parameterless constructor only builds the controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using RalnoTo.Questor.Offshore;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation.QValueControls;
using FarPoint.Win.Spread.CellType;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;

namespace RalnoTo.Questor.Presentation.CustomControl
{
	/// <summary>
	/// The base class takes the component and supplies qvalcntMain, the container that
	/// InitializeComponent fills with tabTanker.
	/// </summary>
	internal class QInputSheetTanker : QValueInputSheetBase
	{
		/// <summary>
		/// Backing field for Tanker; it is written only by the Tanker setter, which also starts the
		/// binding.
		/// </summary>
		private Tanker _Tanker;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private System.Windows.Forms.TabPage tabPrimary;
		private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		/// Fixed "kdwt" unit label placed to the right of the tanker size combo.
		/// </summary>
		private System.Windows.Forms.Label lblDwtUnit;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qValTxtTopsidesOperatingWeight;
		private RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox qValChkGasLift;
		private RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox qValChkElevatedDeck;
		private RalnoTo.Questor.Presentation.QValueControls.QValueComboBox qValCboMooringOption;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qValTxtLengthSeaTrials;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qValTxtTankerStrengthening;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qValTxtGeneralUpgrade;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qValTxtMarineUpgrade;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qValTxtNumberRisers;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qValTxtDaysStorage;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qValTxtWaterInjectionRate;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qValTxtGasInjectionRate;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qValTxtProductionRate;
		private RalnoTo.Questor.Presentation.QValueControls.QValueComboBox qValCboTankerSize;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qValTxtWaterDepth;
		private RalnoTo.Questor.Presentation.QValueControls.QValueComboBox qValCboTankerType;
		private System.Windows.Forms.TabPage tabMooring;
		/// <summary>
		/// Unlike the other value controls, this one is not given a single QValue;
		/// SetUpMooringInput hands it the mooring adapter and several choice lists.
		/// </summary>
		private RalnoTo.Questor.Presentation.QValMooringInput qValMooringInput;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qValTxtOffloadingHoseRate;
		private RalnoTo.Questor.Presentation.QValueControls.QValueComboBox qvalcboTurretFacilities;
		/// <summary>
		/// May be taken out of tabTanker at bind time, so code must not assume that four tab pages
		/// are present.
		/// </summary>
		private System.Windows.Forms.TabPage tabLease;
		private System.Windows.Forms.GroupBox grpLease;
		private RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox qvalchkLeased;
		private RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox qvalchkLeaseMoorings;
		private RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox qvalchkLeaseCompanyIncursOpex;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtOperatorRemovalShare;
		private RalnoTo.Questor.Presentation.QValueControls.QValueComboBox qvalcboDisposalResponsibility;
		private RalnoTo.Questor.Presentation.QValueControls.QValueComboBox qvalcboRemovalResponsibility;
		/// <summary>
		/// Fixed "%" unit label placed beside the operator removal share box.
		/// </summary>
		private System.Windows.Forms.Label lblOperatorRemovalShareUnit;
		private System.Windows.Forms.TabPage tabInstallation;
		private RalnoTo.Questor.CoreUI.FixedGroupBox grpMarineTransport;
		private RalnoTo.Questor.Presentation.QValueControls.QValueComboBox qvalcboMarineTransportMethod;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtMarineTransportDistance;
		private RalnoTo.Questor.Presentation.QValueControls.QValueComboBox qvalcboTankerCondition;
		private RalnoTo.Questor.Presentation.QValueControls.QValueComboBox qvalcboTankerAge;
		/// <summary>
		/// Holds its pages in the order Primary, Installation, Mooring system, Lease.
		/// </summary>
		private System.Windows.Forms.TabControl tabTanker;

		#region Windows Form Designer generated code
		public QInputSheetTanker()
		{
			// No component is supplied here, so Tanker stays null and none of the controls are
			// bound to properties.
			InitializeComponent();
		}

		public QInputSheetTanker(QFieldDevComponent Component) : base(Component)
		{
			// The type is checked before any control is built, so a wrong component throws without
			// creating the sheet's controls.
			if (Component.ComponentType != RalnoTo.Questor.Domain.Component.ComponentType.TANKER)
			{
				// A component that passes this check is expected to be a Tanker; a mismatch would
				// make the cast below yield null and leave the sheet unbound.
				throw new ArgumentException("Component is not a tanker substructure.");
			}
			InitializeComponent();
			// The Tanker setter binds every control, so InitializeComponent must run first;
			// assigning Tanker earlier would reach controls that are still null.
			Tanker = Component as Tanker;
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only when disposing explicitly, never from the
			// finaliser path.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		/// <summary>
		/// Reached only from the Tanker setter with a non-null value, so every property lookup
		/// below reads a real tanker.
		/// </summary>
		private void InitializeQValueControls()
		{
            // The container synchronises against this Tanker, so this must be set before the
            // individual controls are bound.
            this.qvalcntMain.ComponentForSynchronisation = Tanker;
			// Every key below must match a property name on the Tanker exactly, including spelling
			// as it stands, such as "MaringUpgOffloading".
			QProperties properties = ((IQTechnicalEngine)Tanker).Properties;

			// UseEnumeration is set before Items and QValue. The designer sets it to false for
			// every combo, so these lines decide whether a box lists its own enumeration or the
			// supplied items.
			qValCboTankerType.UseEnumeration = false;
			// The type and size choices come from this Tanker's own lists, so the options shown
			// depend on the instance being edited.
			qValCboTankerType.Items = Tanker.UITankerTypes();
			qValCboTankerType.QValue = properties["TankerType"];

			qValCboTankerSize.UseEnumeration = false;
			qValCboTankerSize.Items = Tanker.UITankerSizes();
			qValCboTankerSize.QValue = properties["TankerSize"];

			// Age, condition, turret facilities, transport method and the lease responsibilities
			// switch to enumeration here, overriding the designer's false.
			qvalcboTankerAge.UseEnumeration = true;
			// Enumeration combos are given only a QValue and no Items list.
			qvalcboTankerAge.QValue = properties["TankerAge"];

			qvalcboTankerCondition.UseEnumeration = true;
			qvalcboTankerCondition.QValue = properties["TankerCondition"];

			// Text boxes and check boxes need only a QValue; they have no list or mode to set.
			qValTxtWaterDepth.QValue = properties["WaterDepth"];

			qValTxtProductionRate.QValue = properties["ProductionRate"];
			qValTxtGasInjectionRate.QValue = properties["GasInjectionRate"];
			qValTxtWaterInjectionRate.QValue = properties["WaterInjectionRate"];

			qValTxtDaysStorage.QValue = properties["DaysStorage"];
			qValTxtOffloadingHoseRate.QValue = properties["OffloadingHoseRate"];
			qValTxtNumberRisers.QValue = properties["NumberOfRisers"];

			qValTxtGeneralUpgrade.QValue = properties["GeneralUpg"];
			qValTxtMarineUpgrade.QValue = properties["MaringUpgOffloading"];
			qValTxtTankerStrengthening.QValue = properties["TankerStrengthening"];
			qValTxtLengthSeaTrials.QValue = properties["LengthSeaTrials"];

			qValCboMooringOption.UseEnumeration = false;
			qValCboMooringOption.Items = Tanker.UIMooringOptions();
			qValCboMooringOption.QValue = properties["MooringOption"];

			// The key is "TopsideWeight" even though the control is named for topsides operating
			// weight; binding goes by the key alone.
			qValTxtTopsidesOperatingWeight.QValue = properties["TopsideWeight"];
			
            qvalcboTurretFacilities.UseEnumeration = true;
			qvalcboTurretFacilities.QValue = properties["TurretFacilities"];

			// Both check boxes sit on one row at the bottom of the Primary group and are bound in
			// the same way.
			qValChkElevatedDeck.QValue = properties["ElevatedDeck"];
			qValChkGasLift.QValue = properties["GasLift"];

            // These two controls are on the Installation tab, in the Marine transport group.
            qvalcboMarineTransportMethod.UseEnumeration = true;
            qvalcboMarineTransportMethod.QValue = properties["MarineTransportMethod"];
            qvaltxtMarineTransportDistance.QValue = properties["MarineTransportDistance"];

            // The mooring tab is bound to the Tanker's mooring adapter together with the lists it
            // offers: line types, anchor types per mooring type, soil types, environment
            // conditions and chain sizes.
            qValMooringInput.SetUpMooringInput(Tanker.MoorAdapter, Tanker.UIMooringLineTypes(),
				MooringCalc.UIAnchorTypesPerMooringType(), RalnoTo.Questor.QuestorShared.Soil.UISoilTypes(), RalnoTo.Questor.Offshore.Environment.UIConditions(),
				Tanker.UIMooringChainSizes(), Tanker);

            // Lease binding runs last, after the other tabs are set up, because it may remove a
            // tab from tabTanker.
            InitializeQValueLeaseControls(Tanker);			
		}

		/// <summary>
		/// Takes the tanker as a parameter instead of reading the Tanker property; the only caller
		/// passes Tanker.
		/// </summary>
		private void InitializeQValueLeaseControls(Tanker tanker)
		{
			// Tanker is used through its ILease view only to ask whether leasing applies; property
			// values still come from the technical engine.
			ILease lease = tanker;
			// The same property table that the caller uses, read again from the parameter.
			QProperties properties = ((IQTechnicalEngine)tanker).Properties;
			// Lease properties are bound only when the option is available, which matches the tab
			// being kept.
			if (lease.IsLeaseOptionAvailable)
			{
				qvalchkLeased.QValue = properties["LeaseSelected"];
				qvalchkLeaseMoorings.QValue = properties["LeaseMoorings"];
				qvalchkLeaseCompanyIncursOpex.QValue = properties["LeaseCompanyIncursOpex"];
				// The removal and disposal combos switch to enumeration here, overriding the
				// designer's false in the same way as the primary combos.
				qvalcboRemovalResponsibility.UseEnumeration = true;
				qvalcboRemovalResponsibility.QValue = properties["LeaseRemovalResponsibility"];
				// A share entered as a percentage, matching the "%" label placed beside it.
				qvaltxtOperatorRemovalShare.QValue = properties["LeaseRemovalOperatorShare"];
				qvalcboDisposalResponsibility.UseEnumeration = true;
				qvalcboDisposalResponsibility.QValue = properties["LeaseDisposalResponsibility"];
			}
			else 
			{
				// When leasing is not offered, the Lease tab is removed by its Name, so the lease
				// controls are never shown and stay unbound. The tab's Name must match the key
				// used here.
				this.tabTanker.TabPages.RemoveByKey(this.tabLease.Name);
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabPrimary = new System.Windows.Forms.TabPage();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.qvalcboTurretFacilities = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.lblDwtUnit = new System.Windows.Forms.Label();
			this.qValTxtTopsidesOperatingWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qValChkGasLift = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qValChkElevatedDeck = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qValCboMooringOption = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qValTxtLengthSeaTrials = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qValTxtTankerStrengthening = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qValTxtGeneralUpgrade = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qValTxtMarineUpgrade = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qValTxtNumberRisers = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qValTxtOffloadingHoseRate = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qValTxtDaysStorage = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qValTxtWaterInjectionRate = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qValTxtGasInjectionRate = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qValTxtProductionRate = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qValCboTankerSize = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qValTxtWaterDepth = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalcboTankerCondition = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qvalcboTankerAge = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qValCboTankerType = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.tabTanker = new System.Windows.Forms.TabControl();
			this.tabMooring = new System.Windows.Forms.TabPage();
			this.qValMooringInput = new RalnoTo.Questor.Presentation.QValMooringInput();
			this.tabLease = new System.Windows.Forms.TabPage();
			this.grpLease = new System.Windows.Forms.GroupBox();
			this.qvalchkLeaseCompanyIncursOpex = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.lblOperatorRemovalShareUnit = new System.Windows.Forms.Label();
			this.qvalcboDisposalResponsibility = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qvalcboRemovalResponsibility = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qvaltxtOperatorRemovalShare = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalchkLeased = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvalchkLeaseMoorings = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.tabInstallation = new System.Windows.Forms.TabPage();
			this.grpMarineTransport = new RalnoTo.Questor.CoreUI.FixedGroupBox();
			this.qvalcboMarineTransportMethod = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qvaltxtMarineTransportDistance = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalcntMain.SuspendLayout();
			this.tabPrimary.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.tabTanker.SuspendLayout();
			this.tabMooring.SuspendLayout();
			this.tabLease.SuspendLayout();
			this.grpLease.SuspendLayout();
			this.tabInstallation.SuspendLayout();
			this.grpMarineTransport.SuspendLayout();
			this.SuspendLayout();
			// 
			// qvalcntMain
			// 
			this.qvalcntMain.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.tabTanker});
			this.qvalcntMain.Size = new System.Drawing.Size(324, 531);
			this.qvalcntMain.TabIndex = 0;
			// 
			// tabPrimary
			// 
			this.tabPrimary.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.groupBox1});
			this.tabPrimary.Location = new System.Drawing.Point(4, 22);
			this.tabPrimary.Name = "tabPrimary";
			this.tabPrimary.Size = new System.Drawing.Size(311, 498);
			this.tabPrimary.TabIndex = 0;
			this.tabPrimary.Text = "Primary";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.qvalcboTurretFacilities,
																					this.lblDwtUnit,
																					this.qValTxtTopsidesOperatingWeight,
																					this.qValChkGasLift,
																					this.qValChkElevatedDeck,
																					this.qValCboMooringOption,
																					this.qValTxtLengthSeaTrials,
																					this.qValTxtTankerStrengthening,
																					this.qValTxtGeneralUpgrade,
																					this.qValTxtMarineUpgrade,
																					this.qValTxtNumberRisers,
																					this.qValTxtOffloadingHoseRate,
																					this.qValTxtDaysStorage,
																					this.qValTxtWaterInjectionRate,
																					this.qValTxtGasInjectionRate,
																					this.qValTxtProductionRate,
																					this.qValCboTankerSize,
																					this.qValTxtWaterDepth,
																					this.qvalcboTankerCondition,
																					this.qvalcboTankerAge,
																					this.qValCboTankerType});
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox1.Location = new System.Drawing.Point(3, 3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(304, 492);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// qvalcboTurretFacilities
			// 
			this.qvalcboTurretFacilities.Caption = "Turret facilities";
			this.qvalcboTurretFacilities.Location = new System.Drawing.Point(4, 406);
			this.qvalcboTurretFacilities.Margin1 = 119;
			this.qvalcboTurretFacilities.Name = "qvalcboTurretFacilities";
			this.qvalcboTurretFacilities.Size = new System.Drawing.Size(288, 24);
			this.qvalcboTurretFacilities.TabIndex = 17;
			this.qvalcboTurretFacilities.UseEnumeration = false;
			// 
			// lblDwtUnit
			// 
			this.lblDwtUnit.Location = new System.Drawing.Point(270, 48);
			this.lblDwtUnit.Name = "lblDwtUnit";
			this.lblDwtUnit.Size = new System.Drawing.Size(32, 16);
			this.lblDwtUnit.TabIndex = 2;
			this.lblDwtUnit.Text = "kdwt";
			// 
			// qValTxtTopsidesOperatingWeight
			// 
			this.qValTxtTopsidesOperatingWeight.Caption = "Topsides operating weight";
			this.qValTxtTopsidesOperatingWeight.Location = new System.Drawing.Point(4, 430);
			this.qValTxtTopsidesOperatingWeight.Margin1 = 119;
			this.qValTxtTopsidesOperatingWeight.Margin2 = 220;
			this.qValTxtTopsidesOperatingWeight.Name = "qValTxtTopsidesOperatingWeight";
			this.qValTxtTopsidesOperatingWeight.Size = new System.Drawing.Size(288, 28);
			this.qValTxtTopsidesOperatingWeight.TabIndex = 18;
			// 
			// qValChkGasLift
			// 
			this.qValChkGasLift.Caption = "Gas lift";
			this.qValChkGasLift.Location = new System.Drawing.Point(156, 462);
			this.qValChkGasLift.Name = "qValChkGasLift";
			this.qValChkGasLift.Size = new System.Drawing.Size(120, 20);
			this.qValChkGasLift.TabIndex = 20;
			// 
			// qValChkElevatedDeck
			// 
			this.qValChkElevatedDeck.Caption = "Elevated deck";
			this.qValChkElevatedDeck.Location = new System.Drawing.Point(8, 462);
			this.qValChkElevatedDeck.Name = "qValChkElevatedDeck";
			this.qValChkElevatedDeck.Size = new System.Drawing.Size(136, 20);
			this.qValChkElevatedDeck.TabIndex = 19;
			// 
			// qValCboMooringOption
			// 
			this.qValCboMooringOption.Caption = "Mooring option";
			this.qValCboMooringOption.Location = new System.Drawing.Point(4, 382);
			this.qValCboMooringOption.Margin1 = 119;
			this.qValCboMooringOption.Name = "qValCboMooringOption";
			this.qValCboMooringOption.Size = new System.Drawing.Size(288, 24);
			this.qValCboMooringOption.TabIndex = 16;
			this.qValCboMooringOption.UseEnumeration = false;
			// 
			// qValTxtLengthSeaTrials
			// 
			this.qValTxtLengthSeaTrials.Caption = "Length of sea trials";
			this.qValTxtLengthSeaTrials.Location = new System.Drawing.Point(4, 358);
			this.qValTxtLengthSeaTrials.Margin1 = 119;
			this.qValTxtLengthSeaTrials.Margin2 = 220;
			this.qValTxtLengthSeaTrials.Name = "qValTxtLengthSeaTrials";
			this.qValTxtLengthSeaTrials.Size = new System.Drawing.Size(288, 24);
			this.qValTxtLengthSeaTrials.TabIndex = 15;
			// 
			// qValTxtTankerStrengthening
			// 
			this.qValTxtTankerStrengthening.Caption = "Tanker strengthening";
			this.qValTxtTankerStrengthening.Location = new System.Drawing.Point(4, 334);
			this.qValTxtTankerStrengthening.Margin1 = 119;
			this.qValTxtTankerStrengthening.Margin2 = 220;
			this.qValTxtTankerStrengthening.Name = "qValTxtTankerStrengthening";
			this.qValTxtTankerStrengthening.Size = new System.Drawing.Size(288, 24);
			this.qValTxtTankerStrengthening.TabIndex = 14;
			// 
			// qValTxtGeneralUpgrade
			// 
			this.qValTxtGeneralUpgrade.Caption = "General upgrade";
			this.qValTxtGeneralUpgrade.Location = new System.Drawing.Point(4, 286);
			this.qValTxtGeneralUpgrade.Margin1 = 119;
			this.qValTxtGeneralUpgrade.Margin2 = 220;
			this.qValTxtGeneralUpgrade.Name = "qValTxtGeneralUpgrade";
			this.qValTxtGeneralUpgrade.Size = new System.Drawing.Size(288, 24);
			this.qValTxtGeneralUpgrade.TabIndex = 12;
			// 
			// qValTxtMarineUpgrade
			// 
			this.qValTxtMarineUpgrade.Caption = "Marine upgrade";
			this.qValTxtMarineUpgrade.Location = new System.Drawing.Point(4, 310);
			this.qValTxtMarineUpgrade.Margin1 = 119;
			this.qValTxtMarineUpgrade.Margin2 = 220;
			this.qValTxtMarineUpgrade.Name = "qValTxtMarineUpgrade";
			this.qValTxtMarineUpgrade.Size = new System.Drawing.Size(288, 24);
			this.qValTxtMarineUpgrade.TabIndex = 13;
			// 
			// qValTxtNumberRisers
			// 
			this.qValTxtNumberRisers.Caption = "Number of risers";
			this.qValTxtNumberRisers.Location = new System.Drawing.Point(4, 262);
			this.qValTxtNumberRisers.Margin1 = 119;
			this.qValTxtNumberRisers.Margin2 = 220;
			this.qValTxtNumberRisers.Name = "qValTxtNumberRisers";
			this.qValTxtNumberRisers.Size = new System.Drawing.Size(288, 24);
			this.qValTxtNumberRisers.TabIndex = 11;
			// 
			// qValTxtOffloadingHoseRate
			// 
			this.qValTxtOffloadingHoseRate.Caption = "Offloading hose rate";
			this.qValTxtOffloadingHoseRate.Location = new System.Drawing.Point(4, 238);
			this.qValTxtOffloadingHoseRate.Margin1 = 119;
			this.qValTxtOffloadingHoseRate.Margin2 = 220;
			this.qValTxtOffloadingHoseRate.Name = "qValTxtOffloadingHoseRate";
			this.qValTxtOffloadingHoseRate.Size = new System.Drawing.Size(288, 24);
			this.qValTxtOffloadingHoseRate.TabIndex = 10;
			// 
			// qValTxtDaysStorage
			// 
			this.qValTxtDaysStorage.Caption = "Days of storage";
			this.qValTxtDaysStorage.Location = new System.Drawing.Point(4, 214);
			this.qValTxtDaysStorage.Margin1 = 119;
			this.qValTxtDaysStorage.Margin2 = 220;
			this.qValTxtDaysStorage.Name = "qValTxtDaysStorage";
			this.qValTxtDaysStorage.Size = new System.Drawing.Size(288, 24);
			this.qValTxtDaysStorage.TabIndex = 9;
			// 
			// qValTxtWaterInjectionRate
			// 
			this.qValTxtWaterInjectionRate.Caption = "Water injection rate";
			this.qValTxtWaterInjectionRate.Location = new System.Drawing.Point(4, 166);
			this.qValTxtWaterInjectionRate.Margin1 = 119;
			this.qValTxtWaterInjectionRate.Margin2 = 220;
			this.qValTxtWaterInjectionRate.Name = "qValTxtWaterInjectionRate";
			this.qValTxtWaterInjectionRate.Size = new System.Drawing.Size(288, 24);
			this.qValTxtWaterInjectionRate.TabIndex = 7;
			// 
			// qValTxtGasInjectionRate
			// 
			this.qValTxtGasInjectionRate.Caption = "Gas export/injection";
			this.qValTxtGasInjectionRate.Location = new System.Drawing.Point(4, 190);
			this.qValTxtGasInjectionRate.Margin1 = 119;
			this.qValTxtGasInjectionRate.Margin2 = 220;
			this.qValTxtGasInjectionRate.Name = "qValTxtGasInjectionRate";
			this.qValTxtGasInjectionRate.Size = new System.Drawing.Size(288, 24);
			this.qValTxtGasInjectionRate.TabIndex = 8;
			// 
			// qValTxtProductionRate
			// 
			this.qValTxtProductionRate.Caption = "Production rate";
			this.qValTxtProductionRate.Location = new System.Drawing.Point(4, 142);
			this.qValTxtProductionRate.Margin1 = 119;
			this.qValTxtProductionRate.Margin2 = 220;
			this.qValTxtProductionRate.Name = "qValTxtProductionRate";
			this.qValTxtProductionRate.Size = new System.Drawing.Size(288, 24);
			this.qValTxtProductionRate.TabIndex = 6;
			// 
			// qValCboTankerSize
			// 
			this.qValCboTankerSize.Caption = "Tanker size";
			this.qValCboTankerSize.Location = new System.Drawing.Point(4, 44);
			this.qValCboTankerSize.Margin1 = 119;
			this.qValCboTankerSize.Margin2 = 265;
			this.qValCboTankerSize.Name = "qValCboTankerSize";
			this.qValCboTankerSize.Size = new System.Drawing.Size(300, 24);
			this.qValCboTankerSize.TabIndex = 1;
			this.qValCboTankerSize.UseEnumeration = false;
			// 
			// qValTxtWaterDepth
			// 
			this.qValTxtWaterDepth.Caption = "Water depth";
			this.qValTxtWaterDepth.Location = new System.Drawing.Point(4, 118);
			this.qValTxtWaterDepth.Margin1 = 119;
			this.qValTxtWaterDepth.Margin2 = 220;
			this.qValTxtWaterDepth.Name = "qValTxtWaterDepth";
			this.qValTxtWaterDepth.Size = new System.Drawing.Size(288, 24);
			this.qValTxtWaterDepth.TabIndex = 5;
			// 
			// qvalcboTankerCondition
			// 
			this.qvalcboTankerCondition.Caption = "Tanker condition";
			this.qvalcboTankerCondition.Location = new System.Drawing.Point(4, 93);
			this.qvalcboTankerCondition.Margin1 = 119;
			this.qvalcboTankerCondition.Margin2 = 295;
			this.qvalcboTankerCondition.Name = "qvalcboTankerCondition";
			this.qvalcboTankerCondition.Size = new System.Drawing.Size(296, 24);
			this.qvalcboTankerCondition.TabIndex = 4;
			this.qvalcboTankerCondition.UseEnumeration = false;
			// 
			// qvalcboTankerAge
			// 
			this.qvalcboTankerAge.Caption = "Tanker age";
			this.qvalcboTankerAge.Location = new System.Drawing.Point(4, 68);
			this.qvalcboTankerAge.Margin1 = 119;
			this.qvalcboTankerAge.Margin2 = 295;
			this.qvalcboTankerAge.Name = "qvalcboTankerAge";
			this.qvalcboTankerAge.Size = new System.Drawing.Size(296, 24);
			this.qvalcboTankerAge.TabIndex = 3;
			this.qvalcboTankerAge.UseEnumeration = false;
			// 
			// qValCboTankerType
			// 
			this.qValCboTankerType.Caption = "Tanker type";
			this.qValCboTankerType.Location = new System.Drawing.Point(4, 20);
			this.qValCboTankerType.Margin1 = 119;
			this.qValCboTankerType.Margin2 = 295;
			this.qValCboTankerType.Name = "qValCboTankerType";
			this.qValCboTankerType.Size = new System.Drawing.Size(296, 24);
			this.qValCboTankerType.TabIndex = 0;
			this.qValCboTankerType.UseEnumeration = false;
			// 
			// tabTanker
			// 
			this.tabTanker.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.tabPrimary,
																					this.tabInstallation,
																					this.tabMooring,
																					this.tabLease});
			this.tabTanker.Location = new System.Drawing.Point(3, 4);
			this.tabTanker.Name = "tabTanker";
			this.tabTanker.SelectedIndex = 0;
			this.tabTanker.Size = new System.Drawing.Size(319, 524);
			this.tabTanker.TabIndex = 0;
			// 
			// tabMooring
			// 
			this.tabMooring.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.qValMooringInput});
			this.tabMooring.Location = new System.Drawing.Point(4, 22);
			this.tabMooring.Name = "tabMooring";
			this.tabMooring.Padding = new System.Windows.Forms.Padding(3);
			this.tabMooring.Size = new System.Drawing.Size(311, 498);
			this.tabMooring.TabIndex = 2;
			this.tabMooring.Text = "Mooring system";
			// 
			// qValMooringInput
			// 
			this.qValMooringInput.Location = new System.Drawing.Point(3, 6);
			this.qValMooringInput.Name = "qValMooringInput";
			this.qValMooringInput.Size = new System.Drawing.Size(304, 370);
			this.qValMooringInput.TabIndex = 0;
			// 
			// tabLease
			// 
			this.tabLease.BackColor = System.Drawing.SystemColors.Control;
			this.tabLease.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.grpLease});
			this.tabLease.Location = new System.Drawing.Point(4, 22);
			this.tabLease.Name = "tabLease";
			this.tabLease.Size = new System.Drawing.Size(311, 498);
			this.tabLease.TabIndex = 3;
			this.tabLease.Text = "Lease";
			// 
			// grpLease
			// 
			this.grpLease.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.qvalchkLeaseCompanyIncursOpex,
																				   this.lblOperatorRemovalShareUnit,
																				   this.qvalcboDisposalResponsibility,
																				   this.qvalcboRemovalResponsibility,
																				   this.qvaltxtOperatorRemovalShare,
																				   this.qvalchkLeased,
																				   this.qvalchkLeaseMoorings});
			this.grpLease.Location = new System.Drawing.Point(3, 12);
			this.grpLease.Name = "grpLease";
			this.grpLease.Size = new System.Drawing.Size(305, 167);
			this.grpLease.TabIndex = 0;
			this.grpLease.TabStop = false;
			// 
			// qvalchkLeaseCompanyIncursOpex
			// 
			this.qvalchkLeaseCompanyIncursOpex.Caption = "Lease company incurs OPEX";
			this.qvalchkLeaseCompanyIncursOpex.Location = new System.Drawing.Point(6, 51);
			this.qvalchkLeaseCompanyIncursOpex.Name = "qvalchkLeaseCompanyIncursOpex";
			this.qvalchkLeaseCompanyIncursOpex.Size = new System.Drawing.Size(288, 20);
			this.qvalchkLeaseCompanyIncursOpex.TabIndex = 2;
			// 
			// lblOperatorRemovalShareUnit
			// 
			this.lblOperatorRemovalShareUnit.Location = new System.Drawing.Point(267, 107);
			this.lblOperatorRemovalShareUnit.Name = "lblOperatorRemovalShareUnit";
			this.lblOperatorRemovalShareUnit.Size = new System.Drawing.Size(27, 16);
			this.lblOperatorRemovalShareUnit.TabIndex = 5;
			this.lblOperatorRemovalShareUnit.Text = "%";
			// 
			// qvalcboDisposalResponsibility
			// 
			this.qvalcboDisposalResponsibility.Caption = "Disposal responsibility";
			this.qvalcboDisposalResponsibility.Location = new System.Drawing.Point(6, 133);
			this.qvalcboDisposalResponsibility.Margin1 = 145;
			this.qvalcboDisposalResponsibility.Margin2 = 280;
			this.qvalcboDisposalResponsibility.Name = "qvalcboDisposalResponsibility";
			this.qvalcboDisposalResponsibility.Size = new System.Drawing.Size(288, 24);
			this.qvalcboDisposalResponsibility.TabIndex = 6;
			this.qvalcboDisposalResponsibility.UseEnumeration = false;
			// 
			// qvalcboRemovalResponsibility
			// 
			this.qvalcboRemovalResponsibility.Caption = "Removal responsibility";
			this.qvalcboRemovalResponsibility.Location = new System.Drawing.Point(6, 73);
			this.qvalcboRemovalResponsibility.Margin1 = 145;
			this.qvalcboRemovalResponsibility.Margin2 = 280;
			this.qvalcboRemovalResponsibility.Name = "qvalcboRemovalResponsibility";
			this.qvalcboRemovalResponsibility.Size = new System.Drawing.Size(288, 24);
			this.qvalcboRemovalResponsibility.TabIndex = 3;
			this.qvalcboRemovalResponsibility.UseEnumeration = false;
			// 
			// qvaltxtOperatorRemovalShare
			// 
			this.qvaltxtOperatorRemovalShare.Caption = "Operator removal share";
			this.qvaltxtOperatorRemovalShare.Location = new System.Drawing.Point(6, 103);
			this.qvaltxtOperatorRemovalShare.Margin1 = 190;
			this.qvaltxtOperatorRemovalShare.Margin2 = 260;
			this.qvaltxtOperatorRemovalShare.Name = "qvaltxtOperatorRemovalShare";
			this.qvaltxtOperatorRemovalShare.Size = new System.Drawing.Size(263, 24);
			this.qvaltxtOperatorRemovalShare.TabIndex = 4;
			// 
			// qvalchkLeased
			// 
			this.qvalchkLeased.Caption = "Leased";
			this.qvalchkLeased.Location = new System.Drawing.Point(6, 0);
			this.qvalchkLeased.Name = "qvalchkLeased";
			this.qvalchkLeased.Size = new System.Drawing.Size(88, 20);
			this.qvalchkLeased.TabIndex = 0;
			// 
			// qvalchkLeaseMoorings
			// 
			this.qvalchkLeaseMoorings.Caption = "Lease moorings";
			this.qvalchkLeaseMoorings.Location = new System.Drawing.Point(6, 26);
			this.qvalchkLeaseMoorings.Name = "qvalchkLeaseMoorings";
			this.qvalchkLeaseMoorings.Size = new System.Drawing.Size(288, 20);
			this.qvalchkLeaseMoorings.TabIndex = 1;
			// 
			// tabInstallation
			// 
			this.tabInstallation.BackColor = System.Drawing.SystemColors.Control;
			this.tabInstallation.Controls.AddRange(new System.Windows.Forms.Control[] {
																						  this.grpMarineTransport});
			this.tabInstallation.Location = new System.Drawing.Point(4, 22);
			this.tabInstallation.Name = "tabInstallation";
			this.tabInstallation.Size = new System.Drawing.Size(311, 518);
			this.tabInstallation.TabIndex = 4;
			this.tabInstallation.Text = "Installation";
			// 
			// grpMarineTransport
			// 
			this.grpMarineTransport.Controls.AddRange(new System.Windows.Forms.Control[] {
																							 this.qvalcboMarineTransportMethod,
																							 this.qvaltxtMarineTransportDistance});
			this.grpMarineTransport.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpMarineTransport.Location = new System.Drawing.Point(4, 3);
			this.grpMarineTransport.Name = "grpMarineTransport";
			this.grpMarineTransport.Size = new System.Drawing.Size(304, 73);
			this.grpMarineTransport.TabIndex = 2;
			this.grpMarineTransport.TabStop = false;
			this.grpMarineTransport.Text = "Marine transport";
			// 
			// qvalcboMarineTransportMethod
			// 
			this.qvalcboMarineTransportMethod.Caption = "Method";
			this.qvalcboMarineTransportMethod.Location = new System.Drawing.Point(4, 19);
			this.qvalcboMarineTransportMethod.Margin1 = 119;
			this.qvalcboMarineTransportMethod.Name = "qvalcboMarineTransportMethod";
			this.qvalcboMarineTransportMethod.Size = new System.Drawing.Size(288, 24);
			this.qvalcboMarineTransportMethod.TabIndex = 0;
			this.qvalcboMarineTransportMethod.UseEnumeration = false;
			// 
			// qvaltxtMarineTransportDistance
			// 
			this.qvaltxtMarineTransportDistance.Caption = "Distance";
			this.qvaltxtMarineTransportDistance.Location = new System.Drawing.Point(4, 44);
			this.qvaltxtMarineTransportDistance.Margin1 = 119;
			this.qvaltxtMarineTransportDistance.Margin2 = 220;
			this.qvaltxtMarineTransportDistance.Name = "qvaltxtMarineTransportDistance";
			this.qvaltxtMarineTransportDistance.Size = new System.Drawing.Size(288, 24);
			this.qvaltxtMarineTransportDistance.TabIndex = 1;
			this.qvaltxtMarineTransportDistance.TabStop = false;
			// 
			// QInputSheetTanker
			// 
			this.Cursor = System.Windows.Forms.Cursors.Default;
			this.Name = "QInputSheetTanker";
			this.Size = new System.Drawing.Size(324, 555);
			this.qvalcntMain.ResumeLayout(false);
			this.tabPrimary.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.tabTanker.ResumeLayout(false);
			this.tabMooring.ResumeLayout(false);
			this.tabLease.ResumeLayout(false);
			this.grpLease.ResumeLayout(false);
			this.tabInstallation.ResumeLayout(false);
			this.grpMarineTransport.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The only way to bind the sheet. Each non-null assignment reruns all the binding against
		/// the new tanker.
		/// </summary>
		private Tanker Tanker
		{
			get
			{
				return _Tanker;
			}
			set
			{
				// The field is stored before binding because InitializeQValueControls reads the
				// tanker back through this property.
				_Tanker = value;
				// A null assignment leaves the controls unbound and skips the property lookups,
				// which would otherwise fail on a null Tanker.
				if (value != null)
				{
					// This call also decides whether the Lease tab survives, so tab removal
					// happens here and not in the constructor.
					InitializeQValueControls();
				}
			}
		}


		
	}
}
