/*
 * Shows and edits the main inputs of a topsides component. The sheet is a designer-built set of
 * tabs whose QValue controls are bound to the component's properties, plus buttons that open
 * editors for its subcomponents. The constructor checks the component type, builds the controls,
 * then assigns Topside, whose setter runs InitializeQValueControls to bind every control and fill
 * the dependent lists. A change to the substructure type, the sub type or any function checkbox
 * rebuilds the sub type list and then the configuration list, because the configuration list
 * depends on the sub type and on the selected functions. The HUC radio group picks which of three
 * split boxes is auto-calculated and read-only. Most subcomponent buttons defer to the base
 * ShowSubComponentForm, while oil processing clones its subcomponent and undoes the changes if its
 * dialog is not confirmed.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.ComponentModel;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.CustomEquipment;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.Presentation.QValueControls;
using static RalnoTo.Questor.Domain.Component.Topside;

namespace RalnoTo.Questor.Presentation.CustomControl
{
	/// <summary>
	/// Summary description for QInputSheetTopsideMain.
	/// </summary>
	internal class QInputSheetTopsideMain : QValueInputSheetBase
	{
		#region Constructor

		/// <summary>
        /// Initializes a new instance of the <see cref="QInputSheetTopsideMain"/> class.
		/// </summary>
		public QInputSheetTopsideMain()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Binds the sheet to a topsides component. InitializeComponent must run before the Topside
		/// assignment, because binding writes to the controls it creates.
		/// </summary>
		public QInputSheetTopsideMain(QFieldDevComponent Component, QFieldDevProject Project)
            : base(Component)
		{
            // The type is checked before any control is built, so a wrong component throws instead
            // of producing a half-built sheet.
            if ( Component.ComponentType != ComponentType.TOPSIDES )
                throw new ArgumentException("Component is not a Topsides.");

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            // The check above only tests ComponentType. If the component is not a Topside, the
            // cast yields null and the setter then skips binding.
            Topside = (object)Component as Topside;
            // _project is stored after binding, because binding does not use it; it is read later
            // by the oil export and gas compression form factories.
            _project = Project;
		}
		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the topsides shown on this sheet and binds its values to the controls.
		/// </summary>
		public Topside Topside
		{
			// Returns null until a topsides is assigned, as happens when the parameterless
			// designer constructor is used.
			get { return _Topside; }
			// Both fields refer to the same object. Topside is used for domain calls, and
			// _TopsideTE is used for the Properties lookup.
			set
			{
				// Both fields are set before binding, because InitializeQValueControls reads
				// properties through _TopsideTE and makes domain calls through _Topside.
				_Topside = value;
				_TopsideTE = value;
				// Binding needs a component, so assigning null only clears the fields.
				if ( value != null )
					InitializeQValueControls();
			}
		}

		#endregion

		#region private methods
		/// <summary>
		/// QValueControls must be setup in here because they are bidirectional.
		/// </summary>
        private void InitializeQValueControls()
        {
            // Each string key below selects one stored property from this collection, and the
            // control given that QValue reads and writes it from then on.
            QProperties thisqp = _TopsideTE.Properties;
            // We update it here...so:
            qvalcntMain.ComponentForSynchronisation = _Topside;

            // Primary tab
            // Functions/options Group
            qvalChkFunctionWellhead.Caption = "Wellhead";
            // The handler is detached while the stored value is bound. If assigning QValue raises
            // ValueChanged, binding would otherwise run the function check, a recalculation and a
            // configuration rebuild for every checkbox. The same pattern is repeated for the other
            // four function checkboxes.
            qvalChkFunctionWellhead.ValueChanged -= new ValueChangedEventHandler(qvalChkFunctionWellhead_ValueChanged);
            qvalChkFunctionWellhead.QValue = thisqp["Wellhead"];
            // Reattached only after binding, so from here on each user tick or untick runs the
            // handler.
            qvalChkFunctionWellhead.ValueChanged += new ValueChangedEventHandler(qvalChkFunctionWellhead_ValueChanged);

            // Production, Compression, Drilling and Quarters follow the same sequence as Wellhead,
            // each keyed by its own property name.
            qvalChkFunctionProduction.Caption = "Production";
            qvalChkFunctionProduction.ValueChanged -= new ValueChangedEventHandler(qvalChkFunctionProduction_ValueChanged);
            qvalChkFunctionProduction.QValue = thisqp["Production"];
            qvalChkFunctionProduction.ValueChanged += new ValueChangedEventHandler(qvalChkFunctionProduction_ValueChanged);

            qvalChkFunctionCompression.Caption = "Compression";
            qvalChkFunctionCompression.ValueChanged -= new ValueChangedEventHandler(qvalChkFunctionCompression_ValueChanged);
            qvalChkFunctionCompression.QValue = thisqp["Compression"];
            qvalChkFunctionCompression.ValueChanged += new ValueChangedEventHandler(qvalChkFunctionCompression_ValueChanged);

            qvalChkFunctionDrill.Caption = "Drilling";
            qvalChkFunctionDrill.ValueChanged -= new ValueChangedEventHandler(qvalChkFunctionDrill_ValueChanged);
            qvalChkFunctionDrill.QValue = thisqp["Drilling"];
            qvalChkFunctionDrill.ValueChanged += new ValueChangedEventHandler(qvalChkFunctionDrill_ValueChanged);

            qvalChkFunctionQuarters.Caption = "Quarters";
            qvalChkFunctionQuarters.ValueChanged -= new ValueChangedEventHandler(qvalChkFunctionQuarters_ValueChanged);
            qvalChkFunctionQuarters.QValue = thisqp["Quarters"];
            qvalChkFunctionQuarters.ValueChanged += new ValueChangedEventHandler(qvalChkFunctionQuarters_ValueChanged);

            // Capacities Group
            qvalTxtOilCapacity.Caption = "Oil / condensate";
            // No ValueChanged handler is attached to any capacity box on this sheet, so editing a
            // capacity triggers no list rebuild here.
            qvalTxtOilCapacity.QValue = thisqp["OilProcCapacity"];
            qvalTxtWaterInjectionCapacity.Caption = "Water injection";
            qvalTxtWaterInjectionCapacity.QValue = thisqp["WICapacity"];
            qvalTxtExportGasCapacity.Caption = "Export / flared gas";
            qvalTxtExportGasCapacity.QValue = thisqp["GasExportDisposeCapacity"];
            qvalTxtGasInjectionCapacity.Caption = "Gas injection";
            qvalTxtGasInjectionCapacity.QValue = thisqp["GICapacity"];
            qvalTxtGasLiftCapacity.Caption = "Gas lift";
            qvalTxtGasLiftCapacity.QValue = thisqp["GLCapacity"];

            // Marine transport group
            qvalcboMarineTransportMethod.UseEnumeration = true;
            // The designer leaves UseEnumeration false on every combo; it is switched on here
            // before the value is bound, the same order used for each enumerated combo below.
            qvalcboMarineTransportMethod.QValue = thisqp["MarineTransportMethod"];
            qvaltxtMarineTransportDistance.QValue = thisqp["MarineTransportDistance"];
            qvaltxtMarineTransportCargoBargeTrips.QValue = thisqp["MarineTransportCargoBargeTrips"];

            // Configuration tab
            // Substructure Group
            // Build correct items for Configurations
            QValue substructureType = thisqp["SubstructureType1"];
            // The type and sub type are read once here and used both to filter the lists and to
            // bind the two substructure combos further down.
            QValue substructureSubType = thisqp["SubstructureSubType"];

            // The stored integers are cast straight to the enums. A stored value outside the enum
            // still casts, and is then passed to the list builders.
            var substructureTypes = (TopsideSubstructureType)substructureType.ToInt();
            // For example, a stored sub type of 2 becomes (TopsideSubstructureSubType)2 whether or
            // not the enum defines a member with that value.
            var substructureSubTypes = (TopsideSubstructureSubType)substructureSubType.ToInt();

            qvalCboConfiguration.UseEnumeration = true;
            // The configuration list depends on substructure type, sub type and the selected
            // functions. For that reason every function checkbox handler rebuilds it.
            ListDictionary items = Topside.UIDeckConfigurations(thisqp["Configuration"], substructureTypes, substructureSubTypes, _Topside.GetFunctions());
            // Items are assigned before the value is bound, the same order used for the
            // substructure sub type combo below.
            qvalCboConfiguration.Items = items;
            qvalCboConfiguration.QValue = thisqp["Configuration"];

            qvalChkIntegrateExisting.QValue = thisqp["IntegrateExistingSystems"];

            // Deck Group
            qvalchkElectricalBuildings.QValue = thisqp["ElectricalBuildingsSelection"];
            qvalchkElectricPowered.QValue = thisqp["ElectricPoweredSelection"];

            qvalCboMaxModuleWeight.UseEnumeration = true;
            qvalCboMaxModuleWeight.QValue = thisqp["DeckModuleSize"];
            // ModWtDouble is bound to its own text box next to the DeckModuleSize combo; no
            // handler on this sheet links the two.
            qvalTxtModuleWeight.QValue = thisqp["ModWtDouble"];

            // Show all so user has option to switch to another structure type without having to delete first
            qvalCboSubstructureType.UseEnumeration = true;
            // The substructure type list is not filtered.
            qvalCboSubstructureType.Items = Topside.UISubstructureTypes();
            // Unlike the function checkboxes, the substructure combos keep their designer-wired
            // ValueChanged and LockStatusChanged handlers while they are bound.
            qvalCboSubstructureType.QValue = substructureType;

            qvalCboSubstructureSubType.UseEnumeration = true;
            // The sub type list is limited to those valid for the stored substructure type.
            qvalCboSubstructureSubType.Items = Topside.UISubstructureSubTypes(substructureTypes);
            // Bound after the filtered Items, so the list already matches the stored substructure
            // type.
            qvalCboSubstructureSubType.QValue = substructureSubType;

            // Installation tab
            // Installation and HUC
            qvalTxtHucAtshore.QValue = thisqp["HUCAtshorePercent"];
            qvalTxtHucInshore.QValue = thisqp["HUCInshorePercent"];
            qvalTxtHucOffshore.QValue = thisqp["HUCOffshorePercent"];
            // These items supply the auto-calculate radio buttons; HUCSplitAutoItemChanged accepts
            // only Atshore, InShore or Offshore as the chosen value.
            ListDictionary items2 = Topside.UIInstallationHUCSplits();
            // The radio group is built from the HUC split items and bound to HUCAutoCalculate.
            qvalOptHucTypes.DimensionQRadioButton(items2, 1, 3, 0, 22, 50, 22, thisqp.Items("HUCAutoCalculate"));
            // This applies the read-only and unlocked state for the stored auto-calculate choice
            // straight after binding, before any user change.
            HUCSplitAutoItemChanged();

            // Export tab
            // Oil export
            qvalOptOilDisposalType.DimensionQRadioButton(1, 5, 100, 18, 200, 18, thisqp["OilExportDisposal"]);
            // Unlike the HUC group, the two disposal radio groups are dimensioned from their
            // QValue alone, with no separate item list.
            qvalOptGasDisposalType.DimensionQRadioButton(1, 5, 100, 18, 200, 18, thisqp["GasExportDisposal"]);

            // Conditions tab
            // Conditions group
            qvalTxtResPressure.Caption = "Reservoir pressure";
            qvalTxtResPressure.QValue = thisqp["ReservoirPressure"];
            qvalChkExtremeConditions.QValue = thisqp["ExtremeConditions"];
            qvalTxtMaxAirTemp.Caption = "Max. monthly average air temp.";
            qvalTxtMaxAirTemp.QValue = thisqp["MaxAirTemp"];
            qvaltxtDryTreeWellheadTemperature.QValue = thisqp["DryTreeWellheadTemperature"];
            qvaltxtArrivalTemperature.QValue = thisqp["ArrivalTemperature"];
            // Lease tab
            // Lease group
            qvalchkLeased.QValue = thisqp["LeaseSelected"];
            qvalchkLeaseCompanyIncursOpex.QValue = thisqp["LeaseCompanyIncursOpex"];
            qvalcboRemovalResponsibility.UseEnumeration = true;
            // Removal and disposal responsibility are separate enumerated values; the operator
            // removal share box is bound on its own, and this sheet never enables or disables it.
            qvalcboRemovalResponsibility.QValue = thisqp["LeaseRemovalResponsibility"];
            qvaltxtOperatorRemovalShare.QValue = thisqp["LeaseRemovalOperatorShare"];
            qvalcboDisposalResponsibility.UseEnumeration = true;
            qvalcboDisposalResponsibility.QValue = thisqp["LeaseDisposalResponsibility"];
        }
		#endregion private methods

		#region QValueControl event handlers

		/// <summary>
		/// qvalCboSubstructureType ValueChanged event handler.
		/// </summary>
		private void qvalCboSubstructureType_ValueChanged(object sender, EventArgs e)
		{
			// Sub types must be corrected before configurations are rebuilt. UpdateConfigurations
			// reads SubstructureSubType from the properties.
			UpdateSubstructureSubTypes();
			UpdateConfigurations();
		}

		/// <summary>
		/// qvalCboSuBstructureSubType ValueChanged event handler.
		/// </summary>
		private void qvalCboSubstructureSubType_ValueChanged(object sender, EventArgs e)
		{
			// A sub type change leaves the sub type list as it is; only the configuration list
			// depends on the sub type.
			UpdateConfigurations();
		}

		/// <summary>
		/// qvalcntMain LockStatusChanged event handler.
		/// This is needed in case the project is switched from a different
		/// config to Exceed and our dependents are unlocked.
		/// </summary>
		private void qvalcntMain_LockStatusChanged(object sender, EventArgs e)
		{
			// A lock change on a substructure or HUC control repeats the same refreshes as a value
			// change, so dependents shown on the sheet stay consistent.
			if( sender == qvalCboSubstructureType )
			{
				UpdateSubstructureSubTypes();
				UpdateConfigurations();
			}
			else if( sender == qvalCboSubstructureSubType )
			{
				UpdateConfigurations();
			}
			else if( sender == qvalOptHucTypes )
				HUCSplitAutoItemChanged();
		}

		#endregion

		#region Event Handlers

		/// <summary>
		/// Defers to base logic and also updates substructure & configuration values.
		/// </summary>
        protected override void OnUnlockAll()
		{
			// Base unlocking runs first, so that the rebuilds below read the unlocked values. Sub
			// types are rebuilt before configurations, because the configuration list depends on
			// the sub type.
			base.OnUnlockAll();
			UpdateSubstructureSubTypes();
			UpdateConfigurations();
			// The HUC read-only state is re-applied last; it does not depend on the substructure
			// lists rebuilt above.
			HUCSplitAutoItemChanged();
		}

        /// <summary>
        /// Updates the substructure sub types.
        /// </summary>
        private void UpdateSubstructureSubTypes()
        {
            // This forces subStructureSubType to be parsed from string, correcting it
            // to vali subtype, recalcs, as parse is never called.
            Topside.Recalculate(qvalCboSubstructureSubType.QValue);
            
            // We are only using SubstructureType1 in the UI
            // so adjust both selectors when one value is changed.
            TopsideSubstructureType structureOne = (TopsideSubstructureType)_TopsideTE.Properties["SubstructureType1"].ToInt();

            // The list is filtered by the type re-read from the properties after the
            // recalculation, not by what the combo shows, so it matches the corrected stored
            // value.
            qvalCboSubstructureSubType.Items = Topside.UISubstructureSubTypes(structureOne);
            // Called after Items is replaced so that the combo shows the new list.
            qvalCboSubstructureSubType.RefreshControl();
        }

        /// <summary>
        /// Updates the configurations.
        /// </summary>
        private void UpdateConfigurations()
        {
            // Both values come from the stored properties rather than from the combos, so callers
            // run this after any recalculation that may have corrected them.
            TopsideSubstructureType structureOne = (TopsideSubstructureType)_TopsideTE.Properties["SubstructureType1"].ToInt();
            TopsideSubstructureSubType structureSubType = (TopsideSubstructureSubType)_TopsideTE.Properties["SubstructureSubType"].ToInt();

            // The current Configuration value is passed along with type, sub type and functions;
            // this is the same call used at initial binding.
            qvalCboConfiguration.Items = Topside.UIDeckConfigurations(_TopsideTE.Properties["Configuration"], structureOne, structureSubType, _Topside.GetFunctions());
            qvalCboConfiguration.RefreshControl();
        }
        
		/// <summary>
		/// Runs when the user picks a different split in the auto-calculate radio group.
		/// </summary>
		private void qvalOptHucTypes_ValueChanged(object sender, EventArgs e)
		{
			HUCSplitAutoItemChanged();
		}

		/// <summary>
		/// Updates the three HUC splits (atshore, offshore & inshore)
		/// to reflect the auto calculate check box changes
		/// </summary>
		private void HUCSplitAutoItemChanged()
		{
			// Get the autocalculated item
			Domain.Component.InstallationHUC.HUCType autoESC = (Domain.Component.InstallationHUC.HUCType)qvalOptHucTypes.QValue.ToInt();

			// Get a reference to the UI control for the autocalculated item
			QValueControls.QValueTextBox autoControl;
			// Only the three HUC split kinds are accepted. Any other stored value throws,
			// including while the sheet is being bound.
			switch(autoESC)
			{
				// Worked case: a stored value of InShore picks qvalTxtHucInshore, which ends up
				// read-only, while the Atshore and Offshore boxes stay editable.
				case Domain.Component.InstallationHUC.HUCType.Atshore: autoControl = qvalTxtHucAtshore; break;
				case Domain.Component.InstallationHUC.HUCType.InShore: autoControl = qvalTxtHucInshore; break;
				case Domain.Component.InstallationHUC.HUCType.Offshore: autoControl = qvalTxtHucOffshore; break;
				default: throw new ArgumentException("Unknown HUC item chosen for auto calculation");
			}

			// Turn off read only mode for all
			qvalTxtHucAtshore.ReadOnly = false;
			qvalTxtHucInshore.ReadOnly = false;
			qvalTxtHucOffshore.ReadOnly = false;

			// Enabled is restored on all three as well, so a box disabled earlier becomes usable
			// again.
			qvalTxtHucAtshore.Enabled = true;
			qvalTxtHucInshore.Enabled = true;
			qvalTxtHucOffshore.Enabled = true;

			// Unlock the autocalculated item and make it read only
			autoControl.QValue.IsLocked = false;
			// The chosen box is unlocked and then made read-only; the other two keep whatever lock
			// state they already had.
			autoControl.ReadOnly = true;

			// All three are refreshed, because the previous auto-calculated box and the new one
			// both changed state.
			qvalTxtHucAtshore.RefreshControl();
			qvalTxtHucInshore.RefreshControl();
			qvalTxtHucOffshore.RefreshControl();
		}

		#endregion

		/// <summary>
		/// Cleans up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// The designer container is disposed only on an explicit dispose, not on
				// finalisation.
				if( components != null )
                    components.Dispose();
			}
			// The base dispose runs whether or not disposing is true, after the designer
			// container.
			base.Dispose( disposing );
        }

        #region " Windows Form Designer generated code "

        // Required designer variable.
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// _Topside and _TopsideTE hold the same object under two types; only the Topside setter
        /// assigns them.
        /// </summary>
        private Topside _Topside;
		private IQTechnicalEngine _TopsideTE;
        /// <summary>
        /// Set once by the binding constructor; it stays null when the parameterless constructor is
        /// used.
        /// </summary>
        private QFieldDevProject _project;

        #region QUI Controls

        private GroupBox grpFacilities;
		private GroupBox grpFacilitiesSeparator;
        /// <summary>
        /// Each facility button opens one subcomponent editor through its Click handler further
        /// down.
        /// </summary>
        private SubComponentButton subcmdControlAndComms;
        private SubComponentButton subcmdOilProcessing;
        private SubComponentButton subcmdGasCompression;
        private SubComponentButton subcmdManifolding;
        private SubComponentButton subcmdQuarters;
        private SubComponentButton subcmdFlare;
        private SubComponentButton subcmdWaterInjection;
        private SubComponentButton subcmdOilExport;
        private SubComponentButton subcmdUtilities;
        private SubComponentButton subcmdPower;
        private SubComponentButton subcmdDrillingFacilities;
        private SubComponentButton subcmdGasProcessing;
		/// <summary>
		/// The page order is Primary, Configuration, Installation, Export, Design, Lease, fixed by
		/// the Controls.Add order in InitializeComponent.
		/// </summary>
		private TabControl tabControl1;
		private TabPage tabPage1;
		private GroupBox gbxFunctions;
		private QValueCheckBox qvalChkFunctionQuarters;
		private QValueCheckBox qvalChkFunctionDrill;
		private QValueCheckBox qvalChkFunctionCompression;
		private QValueCheckBox qvalChkFunctionProduction;
        private QValueCheckBox qvalChkFunctionWellhead;
        private GroupBox gbxCapacities;
        private QValueTextBox qvalTxtGasLiftCapacity;
        private QValueTextBox qvalTxtGasInjectionCapacity;
        private QValueTextBox qvalTxtExportGasCapacity;
        private QValueTextBox qvalTxtWaterInjectionCapacity;
        private QValueTextBox qvalTxtOilCapacity;
        private TabPage tabPage3;
		private GroupBox gbxSubstructure;
		private QValueComboBox qvalCboSubstructureSubType;
		private QValueTextBox qvalTxtModuleWeight;
        private TabPage tabPage2;
        private GroupBox gbxOilDisposal;
        private QValueRadioButton qvalOptOilDisposalType;
        private GroupBox gbxGasDisposal;
        private QValueRadioButton qvalOptGasDisposalType;
        private TabPage tabPage4;
        private GroupBox gbxConditions;
        private QValueCheckBox qvalChkExtremeConditions;
        private QValueTextBox qvalTxtMaxAirTemp;
        private QValueTextBox qvalTxtResPressure;
        private QValueComboBox qvalCboSubstructureType;
        private QValueComboBox qvalCboConfiguration;
        private QValueCheckBox qvalChkIntegrateExisting;
        private GroupBox gbxDeck;
        private QValueComboBox qvalCboMaxModuleWeight;
        private SubComponentButton subcmdCustomEquipment;
        private QValueCheckBox qvalchkElectricalBuildings;
        private QValueCheckBox qvalchkElectricPowered;
        private GroupBox grpElectricalBuildings;
        private QValueTextBox qvaltxtDryTreeWellheadTemperature;
        private QValueTextBox qvaltxtArrivalTemperature;
        private TabPage tabLease;
        private QValueCheckBox qvalchkLeased;
        private GroupBox grpLease;
        private Label lblOperatorRemovalShareUnit;
        private QValueComboBox qvalcboDisposalResponsibility;
        private QValueComboBox qvalcboRemovalResponsibility;
        private QValueTextBox qvaltxtOperatorRemovalShare;
        private QValueCheckBox qvalchkLeaseCompanyIncursOpex;
        private TabPage tabPage5;
        private GroupBox grpHUC;
        /// <summary>
        /// Its value selects which HUC split text box is auto-calculated and read-only.
        /// </summary>
        private QValueRadioButton qvalOptHucTypes;
        private QValueTextBox qvalTxtHucOffshore;
        private QValueTextBox qvalTxtHucInshore;
        private Label lblAutoCalc;
        private Label lblCaptionPercent;
        private QValueTextBox qvalTxtHucAtshore;
        private FixedGroupBox grpMarineTransport;
        private QValueComboBox qvalcboMarineTransportMethod;
        private QValueTextBox qvaltxtMarineTransportCargoBargeTrips;
        private QValueTextBox qvaltxtMarineTransportDistance;

        #endregion

		// NOTE: The following procedure is required by the Windows.Forms Designer.
		// It can be modified using the Windows.Forms Designer.
		// Do not modify it using the code editor.
		private void InitializeComponent()
		{
			this.grpFacilities = new System.Windows.Forms.GroupBox();
			this.grpFacilitiesSeparator = new System.Windows.Forms.GroupBox();
			this.subcmdControlAndComms = new RalnoTo.Questor.CoreUI.SubComponentButton();
			this.subcmdOilProcessing = new RalnoTo.Questor.CoreUI.SubComponentButton();
			this.subcmdGasCompression = new RalnoTo.Questor.CoreUI.SubComponentButton();
			this.subcmdManifolding = new RalnoTo.Questor.CoreUI.SubComponentButton();
			this.subcmdQuarters = new RalnoTo.Questor.CoreUI.SubComponentButton();
			this.subcmdFlare = new RalnoTo.Questor.CoreUI.SubComponentButton();
			this.subcmdWaterInjection = new RalnoTo.Questor.CoreUI.SubComponentButton();
			this.subcmdOilExport = new RalnoTo.Questor.CoreUI.SubComponentButton();
			this.subcmdUtilities = new RalnoTo.Questor.CoreUI.SubComponentButton();
			this.subcmdCustomEquipment = new RalnoTo.Questor.CoreUI.SubComponentButton();
			this.subcmdPower = new RalnoTo.Questor.CoreUI.SubComponentButton();
			this.subcmdDrillingFacilities = new RalnoTo.Questor.CoreUI.SubComponentButton();
			this.subcmdGasProcessing = new RalnoTo.Questor.CoreUI.SubComponentButton();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.gbxFunctions = new System.Windows.Forms.GroupBox();
			this.qvalChkFunctionQuarters = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvalChkFunctionDrill = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvalChkFunctionCompression = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvalChkFunctionProduction = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvalChkFunctionWellhead = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.gbxCapacities = new System.Windows.Forms.GroupBox();
			this.qvalTxtGasLiftCapacity = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalTxtGasInjectionCapacity = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalTxtExportGasCapacity = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalTxtWaterInjectionCapacity = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalTxtOilCapacity = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.grpElectricalBuildings = new System.Windows.Forms.GroupBox();
			this.qvalchkElectricPowered = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvalchkElectricalBuildings = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.gbxDeck = new System.Windows.Forms.GroupBox();
			this.qvalTxtModuleWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalCboMaxModuleWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qvalCboConfiguration = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.gbxSubstructure = new System.Windows.Forms.GroupBox();
			this.qvalCboSubstructureType = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qvalCboSubstructureSubType = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qvalChkIntegrateExisting = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.tabPage5 = new System.Windows.Forms.TabPage();
			this.grpHUC = new System.Windows.Forms.GroupBox();
			this.qvalOptHucTypes = new RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton();
			this.qvalTxtHucOffshore = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalTxtHucInshore = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.lblAutoCalc = new System.Windows.Forms.Label();
			this.lblCaptionPercent = new System.Windows.Forms.Label();
			this.qvalTxtHucAtshore = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.grpMarineTransport = new RalnoTo.Questor.CoreUI.FixedGroupBox();
			this.qvalcboMarineTransportMethod = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qvaltxtMarineTransportCargoBargeTrips = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtMarineTransportDistance = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.gbxOilDisposal = new System.Windows.Forms.GroupBox();
			this.qvalOptOilDisposalType = new RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton();
			this.gbxGasDisposal = new System.Windows.Forms.GroupBox();
			this.qvalOptGasDisposalType = new RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.gbxConditions = new System.Windows.Forms.GroupBox();
			this.qvaltxtArrivalTemperature = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtDryTreeWellheadTemperature = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalChkExtremeConditions = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvalTxtMaxAirTemp = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalTxtResPressure = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.tabLease = new System.Windows.Forms.TabPage();
			this.grpLease = new System.Windows.Forms.GroupBox();
			this.lblOperatorRemovalShareUnit = new System.Windows.Forms.Label();
			this.qvalchkLeaseCompanyIncursOpex = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvalchkLeased = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvalcboDisposalResponsibility = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qvalcboRemovalResponsibility = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qvaltxtOperatorRemovalShare = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalcntMain.SuspendLayout();
			this.grpFacilities.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.gbxFunctions.SuspendLayout();
			this.gbxCapacities.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.grpElectricalBuildings.SuspendLayout();
			this.gbxDeck.SuspendLayout();
			this.gbxSubstructure.SuspendLayout();
			this.tabPage5.SuspendLayout();
			this.grpHUC.SuspendLayout();
			this.grpMarineTransport.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.gbxOilDisposal.SuspendLayout();
			this.gbxGasDisposal.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.gbxConditions.SuspendLayout();
			this.tabLease.SuspendLayout();
			this.grpLease.SuspendLayout();
			this.SuspendLayout();
			// 
			// qvalcntMain
			// 
			this.qvalcntMain.Controls.Add(this.grpFacilities);
			this.qvalcntMain.Controls.Add(this.tabControl1);
			this.qvalcntMain.Size = new System.Drawing.Size(324, 521);
			this.qvalcntMain.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvalcntMain_LockStatusChanged);
			// 
			// grpFacilities
			// 
			this.grpFacilities.Controls.Add(this.grpFacilitiesSeparator);
			this.grpFacilities.Controls.Add(this.subcmdControlAndComms);
			this.grpFacilities.Controls.Add(this.subcmdOilProcessing);
			this.grpFacilities.Controls.Add(this.subcmdGasCompression);
			this.grpFacilities.Controls.Add(this.subcmdManifolding);
			this.grpFacilities.Controls.Add(this.subcmdQuarters);
			this.grpFacilities.Controls.Add(this.subcmdFlare);
			this.grpFacilities.Controls.Add(this.subcmdWaterInjection);
			this.grpFacilities.Controls.Add(this.subcmdOilExport);
			this.grpFacilities.Controls.Add(this.subcmdUtilities);
			this.grpFacilities.Controls.Add(this.subcmdCustomEquipment);
			this.grpFacilities.Controls.Add(this.subcmdPower);
			this.grpFacilities.Controls.Add(this.subcmdDrillingFacilities);
			this.grpFacilities.Controls.Add(this.subcmdGasProcessing);
			this.grpFacilities.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpFacilities.Location = new System.Drawing.Point(4, 3);
			this.grpFacilities.Name = "grpFacilities";
			this.grpFacilities.Size = new System.Drawing.Size(316, 192);
			this.grpFacilities.TabIndex = 5;
			this.grpFacilities.TabStop = false;
			this.grpFacilities.Text = "Facilities";
			// 
			// grpFacilitiesSeparator
			// 
			this.grpFacilitiesSeparator.Location = new System.Drawing.Point(156, 19);
			this.grpFacilitiesSeparator.Name = "grpFacilitiesSeparator";
			this.grpFacilitiesSeparator.Size = new System.Drawing.Size(4, 165);
			this.grpFacilitiesSeparator.TabIndex = 12;
			this.grpFacilitiesSeparator.TabStop = false;
			// 
			// subcmdControlAndComms
			// 
			this.subcmdControlAndComms.Caption = "Control and comms";
			this.subcmdControlAndComms.Location = new System.Drawing.Point(172, 20);
			this.subcmdControlAndComms.Name = "subcmdControlAndComms";
			this.subcmdControlAndComms.Size = new System.Drawing.Size(128, 20);
			this.subcmdControlAndComms.TabIndex = 6;
			this.subcmdControlAndComms.Click += new System.EventHandler(this.subcmdCommsControl_Click);
			// 
			// subcmdOilProcessing
			// 
			this.subcmdOilProcessing.Caption = "Oil processing";
			this.subcmdOilProcessing.Location = new System.Drawing.Point(16, 44);
			this.subcmdOilProcessing.Name = "subcmdOilProcessing";
			this.subcmdOilProcessing.Size = new System.Drawing.Size(128, 20);
			this.subcmdOilProcessing.TabIndex = 1;
			this.subcmdOilProcessing.Click += new System.EventHandler(this.subcmdOilProcessing_Click);
			// 
			// subcmdGasCompression
			// 
			this.subcmdGasCompression.Caption = "Gas compression";
			this.subcmdGasCompression.Location = new System.Drawing.Point(16, 116);
			this.subcmdGasCompression.Name = "subcmdGasCompression";
			this.subcmdGasCompression.Size = new System.Drawing.Size(128, 20);
			this.subcmdGasCompression.TabIndex = 4;
			this.subcmdGasCompression.Click += new System.EventHandler(this.subcmdGasCompression_Click);
			// 
			// subcmdManifolding
			// 
			this.subcmdManifolding.Caption = "Manifolding";
			this.subcmdManifolding.Location = new System.Drawing.Point(16, 20);
			this.subcmdManifolding.Name = "subcmdManifolding";
			this.subcmdManifolding.Size = new System.Drawing.Size(128, 20);
			this.subcmdManifolding.TabIndex = 0;
			this.subcmdManifolding.Click += new System.EventHandler(this.subcmdManifolding_Click);
			// 
			// subcmdQuarters
			// 
			this.subcmdQuarters.Caption = "Quarters";
			this.subcmdQuarters.Location = new System.Drawing.Point(172, 68);
			this.subcmdQuarters.Name = "subcmdQuarters";
			this.subcmdQuarters.Size = new System.Drawing.Size(128, 20);
			this.subcmdQuarters.TabIndex = 8;
			this.subcmdQuarters.Click += new System.EventHandler(this.subcmdQuarters_Click);
			// 
			// subcmdFlare
			// 
			this.subcmdFlare.Caption = "Flare structure";
			this.subcmdFlare.Location = new System.Drawing.Point(172, 116);
			this.subcmdFlare.Name = "subcmdFlare";
			this.subcmdFlare.Size = new System.Drawing.Size(128, 20);
			this.subcmdFlare.TabIndex = 10;
			this.subcmdFlare.Click += new System.EventHandler(this.subcmdFlare_Click);
			// 
			// subcmdWaterInjection
			// 
			this.subcmdWaterInjection.Caption = "Water injection";
			this.subcmdWaterInjection.Location = new System.Drawing.Point(16, 140);
			this.subcmdWaterInjection.Name = "subcmdWaterInjection";
			this.subcmdWaterInjection.Size = new System.Drawing.Size(128, 20);
			this.subcmdWaterInjection.TabIndex = 5;
			this.subcmdWaterInjection.Click += new System.EventHandler(this.subcmdWaterInjection_Click);
			// 
			// subcmdOilExport
			// 
			this.subcmdOilExport.Caption = "Oil export";
			this.subcmdOilExport.Location = new System.Drawing.Point(16, 68);
			this.subcmdOilExport.Name = "subcmdOilExport";
			this.subcmdOilExport.Size = new System.Drawing.Size(128, 20);
			this.subcmdOilExport.TabIndex = 2;
			this.subcmdOilExport.Click += new System.EventHandler(this.subcmdOilExport_Click);
			// 
			// subcmdUtilities
			// 
			this.subcmdUtilities.Caption = "Process utilities";
			this.subcmdUtilities.Location = new System.Drawing.Point(172, 92);
			this.subcmdUtilities.Name = "subcmdUtilities";
			this.subcmdUtilities.Size = new System.Drawing.Size(128, 20);
			this.subcmdUtilities.TabIndex = 9;
			this.subcmdUtilities.Click += new System.EventHandler(this.subcmdUtilities_Click);
			// 
			// subcmdCustomEquipment
			// 
			this.subcmdCustomEquipment.Caption = "Custom equipment";
			this.subcmdCustomEquipment.Location = new System.Drawing.Point(16, 164);
			this.subcmdCustomEquipment.Name = "subcmdCustomEquipment";
			this.subcmdCustomEquipment.Size = new System.Drawing.Size(128, 20);
			this.subcmdCustomEquipment.TabIndex = 11;
			this.subcmdCustomEquipment.Click += new System.EventHandler(this.subcmdCustomEquipment_Click);
			// 
			// subcmdPower
			// 
			this.subcmdPower.Caption = "Power";
			this.subcmdPower.Location = new System.Drawing.Point(172, 140);
			this.subcmdPower.Name = "subcmdPower";
			this.subcmdPower.Size = new System.Drawing.Size(128, 20);
			this.subcmdPower.TabIndex = 11;
			this.subcmdPower.Click += new System.EventHandler(this.subcmdPower_Click);
			// 
			// subcmdDrillingFacilities
			// 
			this.subcmdDrillingFacilities.Caption = "Drilling facilities";
			this.subcmdDrillingFacilities.Location = new System.Drawing.Point(172, 44);
			this.subcmdDrillingFacilities.Name = "subcmdDrillingFacilities";
			this.subcmdDrillingFacilities.Size = new System.Drawing.Size(128, 20);
			this.subcmdDrillingFacilities.TabIndex = 7;
			this.subcmdDrillingFacilities.Click += new System.EventHandler(this.subcmdDrilling_Click);
			// 
			// subcmdGasProcessing
			// 
			this.subcmdGasProcessing.Caption = "Gas processing";
			this.subcmdGasProcessing.Location = new System.Drawing.Point(16, 92);
			this.subcmdGasProcessing.Name = "subcmdGasProcessing";
			this.subcmdGasProcessing.Size = new System.Drawing.Size(128, 20);
			this.subcmdGasProcessing.TabIndex = 3;
			this.subcmdGasProcessing.Click += new System.EventHandler(this.subcmdGasProcessing_Click);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage5);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Controls.Add(this.tabLease);
			this.tabControl1.Location = new System.Drawing.Point(4, 196);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(316, 318);
			this.tabControl1.TabIndex = 6;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.gbxFunctions);
			this.tabPage1.Controls.Add(this.gbxCapacities);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(308, 292);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Primary";
			// 
			// gbxFunctions
			// 
			this.gbxFunctions.Controls.Add(this.qvalChkFunctionQuarters);
			this.gbxFunctions.Controls.Add(this.qvalChkFunctionDrill);
			this.gbxFunctions.Controls.Add(this.qvalChkFunctionCompression);
			this.gbxFunctions.Controls.Add(this.qvalChkFunctionProduction);
			this.gbxFunctions.Controls.Add(this.qvalChkFunctionWellhead);
			this.gbxFunctions.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbxFunctions.Location = new System.Drawing.Point(4, 4);
			this.gbxFunctions.Name = "gbxFunctions";
			this.gbxFunctions.Size = new System.Drawing.Size(300, 84);
			this.gbxFunctions.TabIndex = 0;
			this.gbxFunctions.TabStop = false;
			this.gbxFunctions.Text = "Functions";
			// 
			// qvalChkFunctionQuarters
			// 
			this.qvalChkFunctionQuarters.Caption = "*Quarters*";
			this.qvalChkFunctionQuarters.Location = new System.Drawing.Point(148, 40);
			this.qvalChkFunctionQuarters.Name = "qvalChkFunctionQuarters";
			this.qvalChkFunctionQuarters.Size = new System.Drawing.Size(128, 16);
			this.qvalChkFunctionQuarters.TabIndex = 4;
			this.qvalChkFunctionQuarters.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalChkFunctionQuarters_ValueChanged);
			// 
			// qvalChkFunctionDrill
			// 
			this.qvalChkFunctionDrill.Caption = "*Drilling*";
			this.qvalChkFunctionDrill.Location = new System.Drawing.Point(148, 20);
			this.qvalChkFunctionDrill.Name = "qvalChkFunctionDrill";
			this.qvalChkFunctionDrill.Size = new System.Drawing.Size(128, 16);
			this.qvalChkFunctionDrill.TabIndex = 3;
			this.qvalChkFunctionDrill.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalChkFunctionDrill_ValueChanged);
			// 
			// qvalChkFunctionCompression
			// 
			this.qvalChkFunctionCompression.Caption = "*Compression*";
			this.qvalChkFunctionCompression.Location = new System.Drawing.Point(8, 60);
			this.qvalChkFunctionCompression.Name = "qvalChkFunctionCompression";
			this.qvalChkFunctionCompression.Size = new System.Drawing.Size(128, 16);
			this.qvalChkFunctionCompression.TabIndex = 2;
			this.qvalChkFunctionCompression.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalChkFunctionCompression_ValueChanged);
			// 
			// qvalChkFunctionProduction
			// 
			this.qvalChkFunctionProduction.Caption = "*Production*";
			this.qvalChkFunctionProduction.Location = new System.Drawing.Point(8, 40);
			this.qvalChkFunctionProduction.Name = "qvalChkFunctionProduction";
			this.qvalChkFunctionProduction.Size = new System.Drawing.Size(128, 16);
			this.qvalChkFunctionProduction.TabIndex = 1;
			this.qvalChkFunctionProduction.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalChkFunctionProduction_ValueChanged);
			// 
			// qvalChkFunctionWellhead
			// 
			this.qvalChkFunctionWellhead.Caption = "*Wellhead*";
			this.qvalChkFunctionWellhead.Location = new System.Drawing.Point(8, 20);
			this.qvalChkFunctionWellhead.Name = "qvalChkFunctionWellhead";
			this.qvalChkFunctionWellhead.Size = new System.Drawing.Size(128, 16);
			this.qvalChkFunctionWellhead.TabIndex = 0;
			this.qvalChkFunctionWellhead.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalChkFunctionWellhead_ValueChanged);
			// 
			// gbxCapacities
			// 
			this.gbxCapacities.Controls.Add(this.qvalTxtGasLiftCapacity);
			this.gbxCapacities.Controls.Add(this.qvalTxtGasInjectionCapacity);
			this.gbxCapacities.Controls.Add(this.qvalTxtExportGasCapacity);
			this.gbxCapacities.Controls.Add(this.qvalTxtWaterInjectionCapacity);
			this.gbxCapacities.Controls.Add(this.qvalTxtOilCapacity);
			this.gbxCapacities.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbxCapacities.Location = new System.Drawing.Point(4, 100);
			this.gbxCapacities.Name = "gbxCapacities";
			this.gbxCapacities.Size = new System.Drawing.Size(300, 148);
			this.gbxCapacities.TabIndex = 1;
			this.gbxCapacities.TabStop = false;
			this.gbxCapacities.Text = "Capacities";
			// 
			// qvalTxtGasLiftCapacity
			// 
			this.qvalTxtGasLiftCapacity.Caption = "*Gas lift*";
			this.qvalTxtGasLiftCapacity.Location = new System.Drawing.Point(8, 116);
			this.qvalTxtGasLiftCapacity.Margin1 = 125;
			this.qvalTxtGasLiftCapacity.Margin2 = 220;
			this.qvalTxtGasLiftCapacity.Name = "qvalTxtGasLiftCapacity";
			this.qvalTxtGasLiftCapacity.Size = new System.Drawing.Size(288, 22);
			this.qvalTxtGasLiftCapacity.TabIndex = 4;
			// 
			// qvalTxtGasInjectionCapacity
			// 
			this.qvalTxtGasInjectionCapacity.Caption = "*Gas injection*";
			this.qvalTxtGasInjectionCapacity.Location = new System.Drawing.Point(8, 92);
			this.qvalTxtGasInjectionCapacity.Margin1 = 125;
			this.qvalTxtGasInjectionCapacity.Margin2 = 220;
			this.qvalTxtGasInjectionCapacity.Name = "qvalTxtGasInjectionCapacity";
			this.qvalTxtGasInjectionCapacity.Size = new System.Drawing.Size(288, 22);
			this.qvalTxtGasInjectionCapacity.TabIndex = 3;
			// 
			// qvalTxtExportGasCapacity
			// 
			this.qvalTxtExportGasCapacity.Caption = "*Export / flared gas*";
			this.qvalTxtExportGasCapacity.Location = new System.Drawing.Point(8, 68);
			this.qvalTxtExportGasCapacity.Margin1 = 125;
			this.qvalTxtExportGasCapacity.Margin2 = 220;
			this.qvalTxtExportGasCapacity.Name = "qvalTxtExportGasCapacity";
			this.qvalTxtExportGasCapacity.Size = new System.Drawing.Size(288, 22);
			this.qvalTxtExportGasCapacity.TabIndex = 2;
			// 
			// qvalTxtWaterInjectionCapacity
			// 
			this.qvalTxtWaterInjectionCapacity.Caption = "*Water injection*";
			this.qvalTxtWaterInjectionCapacity.Location = new System.Drawing.Point(8, 44);
			this.qvalTxtWaterInjectionCapacity.Margin1 = 125;
			this.qvalTxtWaterInjectionCapacity.Margin2 = 220;
			this.qvalTxtWaterInjectionCapacity.Name = "qvalTxtWaterInjectionCapacity";
			this.qvalTxtWaterInjectionCapacity.Size = new System.Drawing.Size(288, 22);
			this.qvalTxtWaterInjectionCapacity.TabIndex = 1;
			// 
			// qvalTxtOilCapacity
			// 
			this.qvalTxtOilCapacity.Caption = "*Oil / condensate*";
			this.qvalTxtOilCapacity.Location = new System.Drawing.Point(8, 20);
			this.qvalTxtOilCapacity.Margin1 = 125;
			this.qvalTxtOilCapacity.Margin2 = 220;
			this.qvalTxtOilCapacity.Name = "qvalTxtOilCapacity";
			this.qvalTxtOilCapacity.Size = new System.Drawing.Size(288, 22);
			this.qvalTxtOilCapacity.TabIndex = 0;
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.grpElectricalBuildings);
			this.tabPage3.Controls.Add(this.gbxDeck);
			this.tabPage3.Controls.Add(this.gbxSubstructure);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(308, 292);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "Configuration";
			// 
			// grpElectricalBuildings
			// 
			this.grpElectricalBuildings.Controls.Add(this.qvalchkElectricPowered);
			this.grpElectricalBuildings.Controls.Add(this.qvalchkElectricalBuildings);
			this.grpElectricalBuildings.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpElectricalBuildings.Location = new System.Drawing.Point(4, 92);
			this.grpElectricalBuildings.Name = "grpElectricalBuildings";
			this.grpElectricalBuildings.Size = new System.Drawing.Size(301, 58);
			this.grpElectricalBuildings.TabIndex = 1;
			this.grpElectricalBuildings.TabStop = false;
			// 
			// qvalchkElectricPowered
			// 
			this.qvalchkElectricPowered.Caption = "Electric powered";
			this.qvalchkElectricPowered.Location = new System.Drawing.Point(18, 34);
			this.qvalchkElectricPowered.Name = "qvalchkElectricPowered";
			this.qvalchkElectricPowered.Size = new System.Drawing.Size(281, 19);
			this.qvalchkElectricPowered.TabIndex = 7;
			// 
			// qvalchkElectricalBuildings
			// 
			this.qvalchkElectricalBuildings.Caption = "Include electrical buildings";
			this.qvalchkElectricalBuildings.Location = new System.Drawing.Point(18, 12);
			this.qvalchkElectricalBuildings.Name = "qvalchkElectricalBuildings";
			this.qvalchkElectricalBuildings.Size = new System.Drawing.Size(281, 19);
			this.qvalchkElectricalBuildings.TabIndex = 6;
			// 
			// gbxDeck
			// 
			this.gbxDeck.Controls.Add(this.qvalTxtModuleWeight);
			this.gbxDeck.Controls.Add(this.qvalCboMaxModuleWeight);
			this.gbxDeck.Controls.Add(this.qvalCboConfiguration);
			this.gbxDeck.Location = new System.Drawing.Point(5, 153);
			this.gbxDeck.Name = "gbxDeck";
			this.gbxDeck.Size = new System.Drawing.Size(300, 104);
			this.gbxDeck.TabIndex = 2;
			this.gbxDeck.TabStop = false;
			this.gbxDeck.Text = "Deck";
			// 
			// qvalTxtModuleWeight
			// 
			this.qvalTxtModuleWeight.Caption = "Max. module weight";
			this.qvalTxtModuleWeight.Location = new System.Drawing.Point(18, 74);
			this.qvalTxtModuleWeight.Margin1 = 125;
			this.qvalTxtModuleWeight.Margin2 = 240;
			this.qvalTxtModuleWeight.Name = "qvalTxtModuleWeight";
			this.qvalTxtModuleWeight.Size = new System.Drawing.Size(272, 24);
			this.qvalTxtModuleWeight.TabIndex = 2;
			// 
			// qvalCboMaxModuleWeight
			// 
			this.qvalCboMaxModuleWeight.Caption = "Module size";
			this.qvalCboMaxModuleWeight.Location = new System.Drawing.Point(18, 42);
			this.qvalCboMaxModuleWeight.Margin1 = 125;
			this.qvalCboMaxModuleWeight.Margin2 = 268;
			this.qvalCboMaxModuleWeight.Name = "qvalCboMaxModuleWeight";
			this.qvalCboMaxModuleWeight.Size = new System.Drawing.Size(272, 24);
			this.qvalCboMaxModuleWeight.TabIndex = 1;
			this.qvalCboMaxModuleWeight.UseEnumeration = false;
			// 
			// qvalCboConfiguration
			// 
			this.qvalCboConfiguration.Caption = "Configuration";
			this.qvalCboConfiguration.Location = new System.Drawing.Point(18, 13);
			this.qvalCboConfiguration.Margin1 = 125;
			this.qvalCboConfiguration.Margin2 = 268;
			this.qvalCboConfiguration.Name = "qvalCboConfiguration";
			this.qvalCboConfiguration.Size = new System.Drawing.Size(277, 24);
			this.qvalCboConfiguration.TabIndex = 0;
			this.qvalCboConfiguration.UseEnumeration = false;
			// 
			// gbxSubstructure
			// 
			this.gbxSubstructure.Controls.Add(this.qvalCboSubstructureType);
			this.gbxSubstructure.Controls.Add(this.qvalCboSubstructureSubType);
			this.gbxSubstructure.Controls.Add(this.qvalChkIntegrateExisting);
			this.gbxSubstructure.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbxSubstructure.Location = new System.Drawing.Point(4, 3);
			this.gbxSubstructure.Name = "gbxSubstructure";
			this.gbxSubstructure.Size = new System.Drawing.Size(300, 87);
			this.gbxSubstructure.TabIndex = 0;
			this.gbxSubstructure.TabStop = false;
			this.gbxSubstructure.Text = "Substructure";
			// 
			// qvalCboSubstructureType
			// 
			this.qvalCboSubstructureType.Caption = "Type";
			this.qvalCboSubstructureType.Location = new System.Drawing.Point(18, 14);
			this.qvalCboSubstructureType.Margin1 = 125;
			this.qvalCboSubstructureType.Margin2 = 268;
			this.qvalCboSubstructureType.Name = "qvalCboSubstructureType";
			this.qvalCboSubstructureType.Size = new System.Drawing.Size(277, 24);
			this.qvalCboSubstructureType.TabIndex = 0;
			this.qvalCboSubstructureType.UseEnumeration = false;
			this.qvalCboSubstructureType.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalCboSubstructureType_ValueChanged);
			// Event added to deal with the problem of unlocking down a branch of dependents.
			this.qvalCboSubstructureType.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvalCboSubstructureType_ValueChanged);
			// 
			// qvalCboSubstructureSubType
			// 
			this.qvalCboSubstructureSubType.Caption = "Sub type";
			this.qvalCboSubstructureSubType.Location = new System.Drawing.Point(18, 40);
			this.qvalCboSubstructureSubType.Margin1 = 125;
			this.qvalCboSubstructureSubType.Margin2 = 268;
			this.qvalCboSubstructureSubType.Name = "qvalCboSubstructureSubType";
			this.qvalCboSubstructureSubType.Size = new System.Drawing.Size(277, 24);
			this.qvalCboSubstructureSubType.TabIndex = 1;
			this.qvalCboSubstructureSubType.UseEnumeration = false;
			this.qvalCboSubstructureSubType.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalCboSubstructureSubType_ValueChanged);
			// Event added to deal with the problem of unlocking down a branch of dependents.
			this.qvalCboSubstructureSubType.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvalCboSubstructureSubType_ValueChanged);
			// 
			// qvalChkIntegrateExisting
			// 
			this.qvalChkIntegrateExisting.Caption = "Integrate existing systems";
			this.qvalChkIntegrateExisting.Location = new System.Drawing.Point(18, 65);
			this.qvalChkIntegrateExisting.Name = "qvalChkIntegrateExisting";
			this.qvalChkIntegrateExisting.Size = new System.Drawing.Size(281, 20);
			this.qvalChkIntegrateExisting.TabIndex = 2;
			// 
			// tabPage5
			// 
			this.tabPage5.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage5.Controls.Add(this.grpHUC);
			this.tabPage5.Controls.Add(this.grpMarineTransport);
			this.tabPage5.Location = new System.Drawing.Point(4, 22);
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage5.Size = new System.Drawing.Size(308, 292);
			this.tabPage5.TabIndex = 5;
			this.tabPage5.Text = "Installation";
			// 
			// grpHUC
			// 
			this.grpHUC.Controls.Add(this.qvalOptHucTypes);
			this.grpHUC.Controls.Add(this.qvalTxtHucOffshore);
			this.grpHUC.Controls.Add(this.qvalTxtHucInshore);
			this.grpHUC.Controls.Add(this.lblAutoCalc);
			this.grpHUC.Controls.Add(this.lblCaptionPercent);
			this.grpHUC.Controls.Add(this.qvalTxtHucAtshore);
			this.grpHUC.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpHUC.Location = new System.Drawing.Point(6, 108);
			this.grpHUC.Name = "grpHUC";
			this.grpHUC.Size = new System.Drawing.Size(300, 108);
			this.grpHUC.TabIndex = 11;
			this.grpHUC.TabStop = false;
			this.grpHUC.Text = "Installation and HUC";
			// 
			// qvalOptHucTypes
			// 
			this.qvalOptHucTypes.Location = new System.Drawing.Point(220, 36);
			this.qvalOptHucTypes.Name = "qvalOptHucTypes";
			this.qvalOptHucTypes.Size = new System.Drawing.Size(72, 64);
			this.qvalOptHucTypes.TabIndex = 5;
			this.qvalOptHucTypes.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalOptHucTypes_ValueChanged);
			// 
			// qvalTxtHucOffshore
			// 
			this.qvalTxtHucOffshore.Caption = "&Offshore";
			this.qvalTxtHucOffshore.Location = new System.Drawing.Point(24, 80);
			this.qvalTxtHucOffshore.Margin1 = 100;
			this.qvalTxtHucOffshore.Margin2 = 170;
			this.qvalTxtHucOffshore.Name = "qvalTxtHucOffshore";
			this.qvalTxtHucOffshore.Size = new System.Drawing.Size(180, 20);
			this.qvalTxtHucOffshore.TabIndex = 3;
			// 
			// qvalTxtHucInshore
			// 
			this.qvalTxtHucInshore.Caption = "&Inshore";
			this.qvalTxtHucInshore.Location = new System.Drawing.Point(24, 56);
			this.qvalTxtHucInshore.Margin1 = 100;
			this.qvalTxtHucInshore.Margin2 = 170;
			this.qvalTxtHucInshore.Name = "qvalTxtHucInshore";
			this.qvalTxtHucInshore.Size = new System.Drawing.Size(180, 20);
			this.qvalTxtHucInshore.TabIndex = 2;
			// 
			// lblAutoCalc
			// 
			this.lblAutoCalc.AutoSize = true;
			this.lblAutoCalc.Location = new System.Drawing.Point(216, 16);
			this.lblAutoCalc.Name = "lblAutoCalc";
			this.lblAutoCalc.Size = new System.Drawing.Size(75, 13);
			this.lblAutoCalc.TabIndex = 4;
			this.lblAutoCalc.Text = "Auto calculate";
			// 
			// lblCaptionPercent
			// 
			this.lblCaptionPercent.Location = new System.Drawing.Point(132, 16);
			this.lblCaptionPercent.Name = "lblCaptionPercent";
			this.lblCaptionPercent.Size = new System.Drawing.Size(64, 12);
			this.lblCaptionPercent.TabIndex = 0;
			this.lblCaptionPercent.Text = "% of HUC";
			// 
			// qvalTxtHucAtshore
			// 
			this.qvalTxtHucAtshore.Caption = "&Atshore";
			this.qvalTxtHucAtshore.Location = new System.Drawing.Point(24, 32);
			this.qvalTxtHucAtshore.Margin1 = 100;
			this.qvalTxtHucAtshore.Margin2 = 170;
			this.qvalTxtHucAtshore.Name = "qvalTxtHucAtshore";
			this.qvalTxtHucAtshore.Size = new System.Drawing.Size(180, 20);
			this.qvalTxtHucAtshore.TabIndex = 1;
			// 
			// grpMarineTransport
			// 
			this.grpMarineTransport.Controls.Add(this.qvalcboMarineTransportMethod);
			this.grpMarineTransport.Controls.Add(this.qvaltxtMarineTransportCargoBargeTrips);
			this.grpMarineTransport.Controls.Add(this.qvaltxtMarineTransportDistance);
			this.grpMarineTransport.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpMarineTransport.Location = new System.Drawing.Point(6, 6);
			this.grpMarineTransport.Name = "grpMarineTransport";
			this.grpMarineTransport.Size = new System.Drawing.Size(300, 96);
			this.grpMarineTransport.TabIndex = 10;
			this.grpMarineTransport.TabStop = false;
			this.grpMarineTransport.Text = "Marine transport";
			// 
			// qvalcboMarineTransportMethod
			// 
			this.qvalcboMarineTransportMethod.Caption = "Method";
			this.qvalcboMarineTransportMethod.Location = new System.Drawing.Point(8, 19);
			this.qvalcboMarineTransportMethod.Margin1 = 125;
			this.qvalcboMarineTransportMethod.Margin2 = 285;
			this.qvalcboMarineTransportMethod.Name = "qvalcboMarineTransportMethod";
			this.qvalcboMarineTransportMethod.Size = new System.Drawing.Size(288, 24);
			this.qvalcboMarineTransportMethod.TabIndex = 0;
			this.qvalcboMarineTransportMethod.UseEnumeration = false;
			// 
			// qvaltxtMarineTransportCargoBargeTrips
			// 
			this.qvaltxtMarineTransportCargoBargeTrips.Caption = "Cargo barge trips";
			this.qvaltxtMarineTransportCargoBargeTrips.Location = new System.Drawing.Point(8, 68);
			this.qvaltxtMarineTransportCargoBargeTrips.Margin1 = 125;
			this.qvaltxtMarineTransportCargoBargeTrips.Margin2 = 220;
			this.qvaltxtMarineTransportCargoBargeTrips.Name = "qvaltxtMarineTransportCargoBargeTrips";
			this.qvaltxtMarineTransportCargoBargeTrips.Size = new System.Drawing.Size(288, 24);
			this.qvaltxtMarineTransportCargoBargeTrips.TabIndex = 2;
			this.qvaltxtMarineTransportCargoBargeTrips.TabStop = false;
			// 
			// qvaltxtMarineTransportDistance
			// 
			this.qvaltxtMarineTransportDistance.Caption = "Distance";
			this.qvaltxtMarineTransportDistance.Location = new System.Drawing.Point(8, 44);
			this.qvaltxtMarineTransportDistance.Margin1 = 125;
			this.qvaltxtMarineTransportDistance.Margin2 = 220;
			this.qvaltxtMarineTransportDistance.Name = "qvaltxtMarineTransportDistance";
			this.qvaltxtMarineTransportDistance.Size = new System.Drawing.Size(288, 24);
			this.qvaltxtMarineTransportDistance.TabIndex = 1;
			this.qvaltxtMarineTransportDistance.TabStop = false;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.gbxOilDisposal);
			this.tabPage2.Controls.Add(this.gbxGasDisposal);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(308, 292);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Export";
			// 
			// gbxOilDisposal
			// 
			this.gbxOilDisposal.Controls.Add(this.qvalOptOilDisposalType);
			this.gbxOilDisposal.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbxOilDisposal.Location = new System.Drawing.Point(4, 4);
			this.gbxOilDisposal.Name = "gbxOilDisposal";
			this.gbxOilDisposal.Size = new System.Drawing.Size(300, 140);
			this.gbxOilDisposal.TabIndex = 6;
			this.gbxOilDisposal.TabStop = false;
			this.gbxOilDisposal.Text = "Oil or condensate export / disposal";
			// 
			// qvalOptOilDisposalType
			// 
			this.qvalOptOilDisposalType.Location = new System.Drawing.Point(8, 16);
			this.qvalOptOilDisposalType.Name = "qvalOptOilDisposalType";
			this.qvalOptOilDisposalType.Size = new System.Drawing.Size(290, 110);
			this.qvalOptOilDisposalType.TabIndex = 0;
			// 
			// gbxGasDisposal
			// 
			this.gbxGasDisposal.Controls.Add(this.qvalOptGasDisposalType);
			this.gbxGasDisposal.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbxGasDisposal.Location = new System.Drawing.Point(4, 148);
			this.gbxGasDisposal.Name = "gbxGasDisposal";
			this.gbxGasDisposal.Size = new System.Drawing.Size(300, 140);
			this.gbxGasDisposal.TabIndex = 7;
			this.gbxGasDisposal.TabStop = false;
			this.gbxGasDisposal.Text = "Gas export / disposal";
			// 
			// qvalOptGasDisposalType
			// 
			this.qvalOptGasDisposalType.Location = new System.Drawing.Point(8, 16);
			this.qvalOptGasDisposalType.Name = "qvalOptGasDisposalType";
			this.qvalOptGasDisposalType.Size = new System.Drawing.Size(290, 110);
			this.qvalOptGasDisposalType.TabIndex = 0;
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.gbxConditions);
			this.tabPage4.Location = new System.Drawing.Point(4, 22);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Size = new System.Drawing.Size(308, 292);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = "Design";
			// 
			// gbxConditions
			// 
			this.gbxConditions.Controls.Add(this.qvaltxtArrivalTemperature);
			this.gbxConditions.Controls.Add(this.qvaltxtDryTreeWellheadTemperature);
			this.gbxConditions.Controls.Add(this.qvalChkExtremeConditions);
			this.gbxConditions.Controls.Add(this.qvalTxtMaxAirTemp);
			this.gbxConditions.Controls.Add(this.qvalTxtResPressure);
			this.gbxConditions.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbxConditions.Location = new System.Drawing.Point(4, 4);
			this.gbxConditions.Name = "gbxConditions";
			this.gbxConditions.Size = new System.Drawing.Size(300, 146);
			this.gbxConditions.TabIndex = 6;
			this.gbxConditions.TabStop = false;
			// 
			// qvaltxtArrivalTemperature
			// 
			this.qvaltxtArrivalTemperature.Caption = "Arrival temperature";
			this.qvaltxtArrivalTemperature.Location = new System.Drawing.Point(8, 70);
			this.qvaltxtArrivalTemperature.Margin1 = 175;
			this.qvaltxtArrivalTemperature.Margin2 = 220;
			this.qvaltxtArrivalTemperature.Name = "qvaltxtArrivalTemperature";
			this.qvaltxtArrivalTemperature.Size = new System.Drawing.Size(288, 24);
			this.qvaltxtArrivalTemperature.TabIndex = 2;
			// 
			// qvaltxtDryTreeWellheadTemperature
			// 
			this.qvaltxtDryTreeWellheadTemperature.Caption = "Dry tree wellhead temperature";
			this.qvaltxtDryTreeWellheadTemperature.Location = new System.Drawing.Point(8, 46);
			this.qvaltxtDryTreeWellheadTemperature.Margin1 = 175;
			this.qvaltxtDryTreeWellheadTemperature.Margin2 = 220;
			this.qvaltxtDryTreeWellheadTemperature.Name = "qvaltxtDryTreeWellheadTemperature";
			this.qvaltxtDryTreeWellheadTemperature.Size = new System.Drawing.Size(288, 24);
			this.qvaltxtDryTreeWellheadTemperature.TabIndex = 1;
			// 
			// qvalChkExtremeConditions
			// 
			this.qvalChkExtremeConditions.Caption = "Acid gas";
			this.qvalChkExtremeConditions.Location = new System.Drawing.Point(8, 94);
			this.qvalChkExtremeConditions.Name = "qvalChkExtremeConditions";
			this.qvalChkExtremeConditions.Size = new System.Drawing.Size(234, 16);
			this.qvalChkExtremeConditions.TabIndex = 3;
			// 
			// qvalTxtMaxAirTemp
			// 
			this.qvalTxtMaxAirTemp.Caption = "*Max monthly average air temp.*";
			this.qvalTxtMaxAirTemp.Location = new System.Drawing.Point(8, 116);
			this.qvalTxtMaxAirTemp.Margin1 = 175;
			this.qvalTxtMaxAirTemp.Margin2 = 220;
			this.qvalTxtMaxAirTemp.Name = "qvalTxtMaxAirTemp";
			this.qvalTxtMaxAirTemp.Size = new System.Drawing.Size(288, 24);
			this.qvalTxtMaxAirTemp.TabIndex = 4;
			// 
			// qvalTxtResPressure
			// 
			this.qvalTxtResPressure.Caption = "*Reservoir pressure*";
			this.qvalTxtResPressure.Location = new System.Drawing.Point(8, 20);
			this.qvalTxtResPressure.Margin1 = 175;
			this.qvalTxtResPressure.Margin2 = 220;
			this.qvalTxtResPressure.Name = "qvalTxtResPressure";
			this.qvalTxtResPressure.Size = new System.Drawing.Size(288, 22);
			this.qvalTxtResPressure.TabIndex = 0;
			// 
			// tabLease
			// 
			this.tabLease.BackColor = System.Drawing.SystemColors.Control;
			this.tabLease.Controls.Add(this.grpLease);
			this.tabLease.Location = new System.Drawing.Point(4, 22);
			this.tabLease.Name = "tabLease";
			this.tabLease.Size = new System.Drawing.Size(308, 292);
			this.tabLease.TabIndex = 4;
			this.tabLease.Text = "Lease";
			// 
			// grpLease
			// 
			this.grpLease.Controls.Add(this.lblOperatorRemovalShareUnit);
			this.grpLease.Controls.Add(this.qvalchkLeaseCompanyIncursOpex);
			this.grpLease.Controls.Add(this.qvalchkLeased);
			this.grpLease.Controls.Add(this.qvalcboDisposalResponsibility);
			this.grpLease.Controls.Add(this.qvalcboRemovalResponsibility);
			this.grpLease.Controls.Add(this.qvaltxtOperatorRemovalShare);
			this.grpLease.Location = new System.Drawing.Point(0, 3);
			this.grpLease.Name = "grpLease";
			this.grpLease.Size = new System.Drawing.Size(305, 138);
			this.grpLease.TabIndex = 0;
			this.grpLease.TabStop = false;
			// 
			// lblOperatorRemovalShareUnit
			// 
			this.lblOperatorRemovalShareUnit.Location = new System.Drawing.Point(267, 76);
			this.lblOperatorRemovalShareUnit.Name = "lblOperatorRemovalShareUnit";
			this.lblOperatorRemovalShareUnit.Size = new System.Drawing.Size(27, 16);
			this.lblOperatorRemovalShareUnit.TabIndex = 4;
			this.lblOperatorRemovalShareUnit.Text = "%";
			// 
			// qvalchkLeaseCompanyIncursOpex
			// 
			this.qvalchkLeaseCompanyIncursOpex.Caption = "Lease company incurs OPEX";
			this.qvalchkLeaseCompanyIncursOpex.Location = new System.Drawing.Point(6, 22);
			this.qvalchkLeaseCompanyIncursOpex.Name = "qvalchkLeaseCompanyIncursOpex";
			this.qvalchkLeaseCompanyIncursOpex.Size = new System.Drawing.Size(288, 20);
			this.qvalchkLeaseCompanyIncursOpex.TabIndex = 1;
			// 
			// qvalchkLeased
			// 
			this.qvalchkLeased.Caption = "Leased";
			this.qvalchkLeased.Location = new System.Drawing.Point(6, 0);
			this.qvalchkLeased.Name = "qvalchkLeased";
			this.qvalchkLeased.Size = new System.Drawing.Size(88, 20);
			this.qvalchkLeased.TabIndex = 0;
			// 
			// qvalcboDisposalResponsibility
			// 
			this.qvalcboDisposalResponsibility.Caption = "Disposal responsibility";
			this.qvalcboDisposalResponsibility.Location = new System.Drawing.Point(6, 105);
			this.qvalcboDisposalResponsibility.Margin1 = 145;
			this.qvalcboDisposalResponsibility.Margin2 = 280;
			this.qvalcboDisposalResponsibility.Name = "qvalcboDisposalResponsibility";
			this.qvalcboDisposalResponsibility.Size = new System.Drawing.Size(288, 24);
			this.qvalcboDisposalResponsibility.TabIndex = 5;
			this.qvalcboDisposalResponsibility.UseEnumeration = false;
			// 
			// qvalcboRemovalResponsibility
			// 
			this.qvalcboRemovalResponsibility.Caption = "Removal responsibility";
			this.qvalcboRemovalResponsibility.Location = new System.Drawing.Point(6, 45);
			this.qvalcboRemovalResponsibility.Margin1 = 145;
			this.qvalcboRemovalResponsibility.Margin2 = 280;
			this.qvalcboRemovalResponsibility.Name = "qvalcboRemovalResponsibility";
			this.qvalcboRemovalResponsibility.Size = new System.Drawing.Size(288, 24);
			this.qvalcboRemovalResponsibility.TabIndex = 2;
			this.qvalcboRemovalResponsibility.UseEnumeration = false;
			// 
			// qvaltxtOperatorRemovalShare
			// 
			this.qvaltxtOperatorRemovalShare.Caption = "Operator removal share";
			this.qvaltxtOperatorRemovalShare.Location = new System.Drawing.Point(6, 75);
			this.qvaltxtOperatorRemovalShare.Margin1 = 190;
			this.qvaltxtOperatorRemovalShare.Margin2 = 260;
			this.qvaltxtOperatorRemovalShare.Name = "qvaltxtOperatorRemovalShare";
			this.qvaltxtOperatorRemovalShare.Size = new System.Drawing.Size(263, 24);
			this.qvaltxtOperatorRemovalShare.TabIndex = 3;
			// 
			// QInputSheetTopsideMain
			// 
			this.Name = "QInputSheetTopsideMain";
			this.Size = new System.Drawing.Size(324, 545);
			this.qvalcntMain.ResumeLayout(false);
			this.grpFacilities.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.gbxFunctions.ResumeLayout(false);
			this.gbxCapacities.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.grpElectricalBuildings.ResumeLayout(false);
			this.gbxDeck.ResumeLayout(false);
			this.gbxSubstructure.ResumeLayout(false);
			this.tabPage5.ResumeLayout(false);
			this.grpHUC.ResumeLayout(false);
			this.grpHUC.PerformLayout();
			this.grpMarineTransport.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.gbxOilDisposal.ResumeLayout(false);
			this.gbxGasDisposal.ResumeLayout(false);
			this.tabPage4.ResumeLayout(false);
			this.gbxConditions.ResumeLayout(false);
			this.tabLease.ResumeLayout(false);
			this.grpLease.ResumeLayout(false);
			this.ResumeLayout(false);
		}

        #endregion" Windows Form Designer generated code "

		#region private methods

		// Some of these private methods could be moved into the control classes where it
		// makes sense (ie, their core functionality).

		/// <summary>
		/// Raises events to update the cost info.
		/// </summary>
        private void UpdateComponent()
		{
			// Raise paint required event for this sheet
            base.RaiseUpdateCostEvent();
		}
		#endregion

		#region subcmd event handlers -- create frms

		private void subcmdManifolding_Click(object sender, System.EventArgs e)
		{
            // ShowSubComponentForm receives a lookup, a form factory and the message to show when
            // the lookup finds nothing.
            base.ShowSubComponentForm(() => Topside.GetSubComponent(TopsidesSubComponent.Manifolding) as Manifolding,
                subComponent => new frmManifolding(subComponent, Topside),
                "No wellhead exists for this topsides. Manifolding is unavailable.");  
		}

		/// <summary>
		/// Handles oil processing directly rather than through ShowSubComponentForm, so it can
		/// clone before the dialog and undo afterwards. The sheet's pending input is applied and
		/// validated first, and if that fails nothing opens.
		/// </summary>
		private void subcmdOilProcessing_Click(object sender, System.EventArgs e)
		{
            // Validate Project
            if ( !base.ApplyWithValidation() )
                return;
            // Look for a production in this platform
            DomainManager dom = DomainManager.Instance();
            // The editor is offered only when a production subcomponent exists. Otherwise the user
            // gets a message.
            OilProcessing op = Topside.GetSubComponent(TopsidesSubComponent.OilProcessing) as OilProcessing;
            if ( op != null )
            {
                // Clone Topsides, clone subComponent if we do it in frm call then we overwrite TC on parent form
                // We lose the Undo.
                dom.CloneComponent( op );
                // The clone taken just before this is the state UndoChanges restores from if the
                // dialog is not confirmed.
                OilProcessingUI sc = new OilProcessingUI( op.ConceptSelector, op );
                if( sc.Display( base.ParentForm ) == System.Windows.Forms.DialogResult.OK )
                {
                    // SubComponent has been modified, so this component is now modified, save changes.
                    dom.ResetLastClone();
                    // On OK the clone is discarded and the sheet raises its cost-update event.
                    UpdateComponent();
                    // Returning here means the undo steps below run only when the dialog ends with
                    // any result other than OK.
                    return;
                }
                // back out the changes made on the sc form 
                op = (OilProcessing)dom.UndoChanges( op, Topside.SubProject, Topside);
				// After the restore, the subcomponent recalculates itself and applies its changes,
				// so its results follow the restored inputs.
				op.CalculateMeOnly();
                op.ApplyChanges();
            }
            else
            {
                MessageBox.Show("No production exists for this topsides. Oil processing is unavailable.", "Oil processing", MessageBoxButtons.OK );
            }
		}

		/// <summary>
		/// Worked case: an OilExportDisposal value of 1 selects the inject-into-gas-line message;
		/// any other value selects the no-production message.
		/// </summary>
		private void subcmdOilExport_Click(object sender, System.EventArgs e)
		{
			// if inject into gas line then say oil export is unavailable.
			string caption;
			// The message depends only on the disposal choice. It is shown whenever the oil export
			// subcomponent is absent.
			if ( _TopsideTE.Properties["OilExportDisposal"].ToInt() == 1 )
				caption = "The oil export method selected for this topsides is inject into gas line. Oil export is unavailable.";
			else
				caption = "This topsides does not have production. Oil export is unavailable.";

            // The project is passed as well, so the export form gets both the topsides and the
            // project.
            base.ShowSubComponentForm(() => Topside.GetSubComponent(TopsidesSubComponent.OilExport) as OilExport,
                subComponent => new frmOilExport(subComponent, Topside, _project),
                caption);
		}

		private void subcmdGasProcessing_Click(object sender, System.EventArgs e)
		{
            base.ShowSubComponentForm(() => Topside.GetSubComponent(TopsidesSubComponent.GasProcessing) as GasProcessing,
                subComponent => new frmGasProcessing(subComponent, Topside),
                "No production exists for this topsides. Gas processing is unavailable.");
		}

		private void subcmdGasCompression_Click(object sender, System.EventArgs e)
		{
            // Like oil export, the gas compression form also receives the project stored by the
            // constructor.
            base.ShowSubComponentForm(() => Topside.GetSubComponent(TopsidesSubComponent.GasCompression) as GasCompression,
                subComponent => new frmGasCompression(subComponent, Topside, _project),
                "Gas compression has not been selected for this topsides. Gas compression is unavailable.");
		}

		private void subcmdWaterInjection_Click(object sender, System.EventArgs e)
		{
            base.ShowSubComponentForm(() => Topside.GetSubComponent(TopsidesSubComponent.WaterInjection) as TopsideWaterInjection,
                subComponent => new frmTopsideWaterInjection(subComponent, Topside),
                "Water injection capacity has been set to zero. Water injection is unavailable.");
		}

		private void subcmdCommsControl_Click(object sender, System.EventArgs e)
		{
			base.ShowSubComponentForm(() => Topside.GetSubComponent(TopsidesSubComponent.CommsControl) as TopsideControlAndCommunications,
                subComponent => new frmControlAndComms(subComponent, Topside),
                "This topside does not contain a comms and control component.");
		}

		private void subcmdDrilling_Click(object sender, System.EventArgs e)
		{
            // AreDrillingFacilitiesAllowed is read at click time, so the message reflects the
            // substructure currently selected.
            string caption;
            // When drilling is allowed on this substructure, its absence can only mean the
            // function is unticked. Otherwise the substructure rules it out.
            if ( Topside.AreDrillingFacilitiesAllowed )
                caption = "Drilling has not been selected as one of the functions in the Primary tab. Drilling facilities are therefore not available.";
            else
                caption = "Drilling facilities are not allowed on a topsides on a barge, cylindrical hull, semi-sub, tanker or lightweight jacket substructure.";

			// The lookup and the form factory are the same whichever message was chosen above.
			base.ShowSubComponentForm(() => Topside.GetSubComponent(TopsidesSubComponent.DrillingFacilities) as DrillingFacilities,
                subComponent => new frmDrillingFacilities(subComponent, Topside),
                caption);
        }

		private void subcmdQuarters_Click(object sender, System.EventArgs e)
		{
            // The form choice is made inside the factory, so the Quarters flag is read only once
            // the lookup has found the subcomponent.
            base.ShowSubComponentForm(() => Topside.GetSubComponent(TopsidesSubComponent.Quarters) as TopsideQuarters,
                subComponent =>
                {
                    // The Quarters function flag decides which form opens for the same
                    // subcomponent. No unavailable-message is passed here.
                    if ( _TopsideTE.Properties["Quarters"].ToBoolean() )
                        return new frmQuarters(subComponent, Topside);
                    else
                        return new frmQuartersEmergency(subComponent, Topside);
                });
        }

		private void subcmdUtilities_Click(object sender, System.EventArgs e)
		{
            base.ShowSubComponentForm(() => Topside.GetSubComponent(TopsidesSubComponent.Utilities) as TopsideUtilities,
                subComponent => new frmTopsideUtilities(subComponent, Topside),
                "Process utilities are not required on a drilling only platform.");
		}

		private void subcmdFlare_Click(object sender, System.EventArgs e)
		{
            base.ShowSubComponentForm(() => Topside.GetSubComponent(TopsidesSubComponent.FlareStructure) as TopsideFlareStructure,
                subComponent => new frmFlareStructure(subComponent, Topside),
                "Flare is not required on a quarters only platform.");
		}

		private void subcmdPower_Click(object sender, EventArgs e)
		{
			// The lookup casts to PowerRequirements; a subcomponent of another type reaches the
			// base call as null, just like a missing one.
			base.ShowSubComponentForm(() => Topside.GetSubComponent(TopsidesSubComponent.Power) as PowerRequirements,
                subComponent => new frmPowerGeneration(subComponent, Topside),
                "Power subcomponent does not exist on this platform.");
		}

		private void subcmdCustomEquipment_Click(object sender, System.EventArgs e)
		{
            base.ShowSubComponentForm(() => Topside.GetSubComponent(TopsidesSubComponent.CustomEquipmentContainer) as CustomEquipmentContainer,
                subComponent => new CoreUI.CustomEquipment.frmCustomEquipmentManager(subComponent, Topside),
                "Custom equipment does not exist on this platform.");
		}
		#endregion

		#region QValueControl event handlers

		/// <summary>
		/// The function checkbox handlers share one sequence: reset check, recalculation from the
		/// changed value, configuration rebuild. Because binding detaches them, they run only on
		/// changes made after binding.
		/// </summary>
		private void qvalChkFunctionWellhead_ValueChanged(object sender, EventArgs e)
		{
            // The sender is passed on so that only the box that raised the event can be reset.
            QValueCheckBox checkBox = (QValueCheckBox)sender;
            CheckForNoFunctionsSelected(checkBox);

            // The recalculation is driven from the changed value, and configurations are rebuilt
            // afterwards because they depend on the functions.
            Topside.Recalculate(qvalChkFunctionWellhead.QValue);
            UpdateConfigurations();
		}

		/// <summary>
		/// Same sequence as the Wellhead handler, with the Production value driving the
		/// recalculation.
		/// </summary>
		private void qvalChkFunctionProduction_ValueChanged(object sender, EventArgs e)
		{
            QValueCheckBox checkBox = (QValueCheckBox)sender;
            CheckForNoFunctionsSelected(checkBox);

            Topside.Recalculate(qvalChkFunctionProduction.QValue);
            UpdateConfigurations();
		}

		private void qvalChkFunctionCompression_ValueChanged(object sender, EventArgs e)
		{
            QValueCheckBox checkBox = (QValueCheckBox)sender;
            CheckForNoFunctionsSelected(checkBox);

            Topside.Recalculate(qvalChkFunctionCompression.QValue);
            UpdateConfigurations();
		}

		/// <summary>
		/// Drilling adds one step: inbound drilling components are calculated before the
		/// recalculation from the drill value.
		/// </summary>
		private void qvalChkFunctionDrill_ValueChanged(object sender, EventArgs e)
		{
            QValueCheckBox checkBox = (QValueCheckBox)sender;
            CheckForNoFunctionsSelected(checkBox);

            ((Topside)ThisComponent).CalculateInboundDrillingComponents();

            Topside.Recalculate(qvalChkFunctionDrill.QValue);
            UpdateConfigurations();
		}

		/// <summary>
		/// Worked case: with the other four functions already unticked, unticking Quarters makes
		/// all five false, so CheckForNoFunctionsSelected re-parses the Quarters value before
		/// Recalculate reads it.
		/// </summary>
		private void qvalChkFunctionQuarters_ValueChanged(object sender, EventArgs e)
		{
            QValueCheckBox checkBox = (QValueCheckBox)sender;
            CheckForNoFunctionsSelected(checkBox);

            Topside.Recalculate(qvalChkFunctionQuarters.QValue);
            UpdateConfigurations();
		}

        /// <summary>
        /// The caller passes the checkbox that just changed. Each function handler calls this
        /// before recalculating, so the recalculation sees the value after any reset.
        /// </summary>
        private void CheckForNoFunctionsSelected(QValueCheckBox checkBox)
        {
            // Reset the quarters checkbox if all the others are unticked.
            if (!qvalChkFunctionWellhead.QValue.ToBoolean() && 
                !qvalChkFunctionCompression.QValue.ToBoolean() && 
                !qvalChkFunctionProduction.QValue.ToBoolean() && 
                !qvalChkFunctionDrill.QValue.ToBoolean() && 
                !qvalChkFunctionQuarters.QValue.ToBoolean())
            {
                // Removing the lock and reparsing the value will define a domain value and thus guarantee the checkbox's checked status is refreshed.
                bool locked = checkBox.QValue.IsLocked;
                // The lock state is saved, cleared for the re-parse, then put back, so the user's
                // lock choice survives the reset.
                checkBox.QValue.IsLocked = false;
                // This runs only when all five functions are unticked. It re-parses only the
                // checkbox that raised the event, which resets that one box rather than all five.
                checkBox.QValue.Parse(true);
                checkBox.QValue.IsLocked = locked;

                // RefreshValue runs after the lock is put back, so the box shows both the
                // re-parsed value and its original lock state.
                checkBox.RefreshValue();
            }
        }

        #endregion
    }
}
