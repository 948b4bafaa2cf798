using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Application;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.Licensing;
using RalnoTo.Questor.Licensing;
using RalnoTo.Questor.Presentation.CustomControl;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// One instance serves one mode for its whole life: the mode flags are assigned only in the
	/// constructors and never change afterwards.
	/// </summary>
	internal class frmProjectProperties : QuestorForm
	{
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.GroupBox grpUnitSet;
		private System.Windows.Forms.ComboBox cboBuiltInUnitSet;
		private System.Windows.Forms.RadioButton optUnitSetBuiltIn;
		private System.Windows.Forms.RadioButton optUnitSetCustom;
		private System.Windows.Forms.Button cmdUnitSetCustomChoose;
		private System.Windows.Forms.TextBox txtUnitSetCustom;
		private System.Windows.Forms.GroupBox grpLocation;
		private System.Windows.Forms.Label lblRegion;
		private System.Windows.Forms.ComboBox cboRegion;
		private System.Windows.Forms.Label lblCountry;
		private System.Windows.Forms.ComboBox cboCountry;
		private System.Windows.Forms.Label lblBasin;
		private System.Windows.Forms.GroupBox grpProcurementStrategy;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.ComboBox cboBasin;
		private System.Windows.Forms.GroupBox grpMainProduct;
		private System.Windows.Forms.RadioButton optMainProductGas;
		private System.Windows.Forms.RadioButton optMainProductOil;
		private System.Windows.Forms.GroupBox grpTechnical;
		private System.Windows.Forms.TextBox txtOffTechDbName;
		private System.Windows.Forms.CheckBox chkSkipToSchematic;
		private System.Windows.Forms.Panel pnlProcurementStrategyViewing;
		private System.Windows.Forms.TextBox txtProcurementStrategyExistingName;
		private System.Windows.Forms.Label lblProcurementStrategyExistingName;
		private System.Windows.Forms.TextBox txtOnTechDbName;
		private System.Windows.Forms.Label lblOnshorePSName;
		private System.Windows.Forms.TextBox txtOnshorePSName;
		private System.Windows.Forms.Label lblOffshorePSName;
		private System.Windows.Forms.TextBox txtOffshorePSName;
		private System.Windows.Forms.Label lblOnshoreTechName;
		private System.Windows.Forms.Label lblOffshoreTechName;
		private System.Windows.Forms.Button cmdChangeOffshoreRtd;
		private System.Windows.Forms.Button cmdChangeOnshoreRtd;
		private System.Windows.Forms.Button cmdViewOffshorePs;
		private System.Windows.Forms.Button cmdViewOnshorePs;
		private System.Windows.Forms.Button cmdViewMainPs;
		private System.Windows.Forms.Button cmdChangeMainPs;
		private System.Windows.Forms.Button cmdChangeOffshorePs;
		private System.Windows.Forms.Button cmdChangeOnshorePs;
		/// <summary>
		/// Custom control shown in the two creating modes. It supplies the selected procurement
		/// strategy file that cmdOK_Click validates and loads.
		/// </summary>
		private ProcurementStrategyManager pnlProcurementStrategyCreating;

		/// <summary>
		/// Read-only panel shown only in view mode. The matching procurement strategy panel is
		/// pnlProcurementStrategyViewing.
		/// </summary>
		private System.Windows.Forms.Panel pnlTechnicalDatabaseViewing;
		/// <summary>
		/// Panel1 holds the procurement strategy group and Panel2 the technical database group,
		/// each with a 125 px minimum.
		/// </summary>
		private System.Windows.Forms.SplitContainer splitDatabases;

		/// <summary>
		/// The four readers hold the global JetDBReader databases as they were before a new project
		/// started, including null for any that were not set. cmdCancel_Click puts them back.
		/// </summary>
		private DBReader oldTechOffshore = null;
		private DBReader oldCostOffshore = null;
		private DBReader oldTechOnshore = null;
		private DBReader oldCostOnshore = null;
		/// <summary>
		/// This is a clone, while the four readers above are kept by reference; Cancel assigns it
		/// back to DatabaseBinaries.
		/// </summary>
		private DomainManager.Binaries oldDatabaseBinaries = null;

        /// <summary>
        /// Passed only to the country list filter. It is false for a brand-new project and true
        /// when viewing or adding a part.
        /// </summary>
        private bool _showLegacyEntries;
		
        /// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
        /// <summary>
        /// True both for a new project and when adding a part; false only in view mode. Most OK and
        /// basin logic branches on it.
        /// </summary>
        private bool _CreatingNewProject;
		/// <summary>
		/// Set only by the single-argument constructor. When true, location lists come from the
		/// existing project's side, and OK returns before a new profile is built.
		/// </summary>
		private bool _addingMissingComponent;
		/// <summary>
		/// Custom control that reports the chosen technical database, and whether the user picked
		/// one, to the country handler and to OK.
		/// </summary>
		private TechnicalDatabaseManager pnlTechnicalDatabaseCreating;
		/// <summary>
		/// Placeholder text for the custom unit-set box. LoadUnitSet treats this exact text as no
		/// file chosen.
		/// </summary>
		private const string _cNONE = "<None>";
		/// <summary>
		/// Assigned in InitFormControls, which every constructor calls before any handler can run.
		/// The location handlers and OK rely on it being set.
		/// </summary>
		private DomainManager _domainManager;
		/// <summary>
		/// Settings key under which the skip-to-schematic checkbox is saved on close and read on
		/// load.
		/// </summary>
		private const string _cSKIP_TO_SCHEMATIC = "SkipToSchematic";
		/// <summary>
		/// Filled only by the Change buttons of view mode, keyed by database type and holding the
		/// newest full file path for each type.
		/// </summary>
		private readonly Dictionary<DatabaseType, string> _changedDatabases = new Dictionary<DatabaseType, string>();
		public IReadOnlyDictionary<DatabaseType, string> ChangedDatabases => _changedDatabases;
		/// <summary>
		/// In view mode this is the project's own side. In the add-part mode it is the side being
		/// added, which is the opposite of the project's OffOn.
		/// </summary>
		private bool _caseToCreateIsOffshore = true;

		/// <summary>
		/// Keys are the ids passed, cast to int, to GetFilteredList and RetrieveFieldLevelDefaults,
		/// and values are the display text. The combos hold only the text, so the handlers find a
		/// key by matching the text back against these lists.
		/// </summary>
		private ListDictionary _RegionList;
		private ListDictionary _CountryList;
		private ListDictionary _BasinList;

		// Stores the new project properties that must be assigned to the 
		// project if the user clicks OK.
		private ProductionProfile _profileProper;
		// Stores a temporary set of project properties that is used by the
		// dialog as it is open.
		private ProductionProfile _profileTemporary;

		/// <summary>
		/// Gets the profile configured by the form.
		/// </summary>
		public ProductionProfile Profile => _profileProper;
		/// <summary>
		/// Gets whether the user wants to skip detailed configuration of the project and go straight to the schematic.
		/// </summary>
		public bool SkipDetailedConfiguration => chkSkipToSchematic.Checked;

		#region CreateOffshoreProject

		/// <summary>
		/// Constructor for a brand-new project on one side. The global databases are captured
		/// before they are reset, so Cancel can restore them.
		/// </summary>
		public frmProjectProperties(DomainManager domainManager, bool offshoreCase)
		{
			// All control fields are null until this runs, so it must come before any use of them
			// below.
			InitializeComponent();
			// The form starts at its minimum height (750) and ignores the larger designer
			// ClientSize. Saved settings may resize it on Load.
			this.Height = MinimumSize.Height;
			_caseToCreateIsOffshore = offshoreCase;
            _showLegacyEntries = false;
			// The shared domain manager is switched to the chosen side before the databases are
			// reset and the profile is created below.
			domainManager.OffshoreCase = _caseToCreateIsOffshore;

			// This must be set before InitFormControls, which initializes the creating panels only
			// when it is true.
			_CreatingNewProject = true;

			// Save existing databases in case user cancels.
			if ( JetDBReader.TechnicalIsSet )
				oldTechOffshore = JetDBReader.Technical;
			if ( JetDBReader.CostIsSet )
				oldCostOffshore = JetDBReader.Cost;
			if ( JetDBReader.TechnicalOnshoreIsSet )
				oldTechOnshore = JetDBReader.TechnicalOnshore;
			if ( JetDBReader.CostOnshoreIsSet )
				oldCostOnshore = JetDBReader.CostOnshore;
			// A null binaries object is not cloned, so oldDatabaseBinaries stays null and Cancel
			// assigns null back.
			if ( domainManager.DatabaseBinaries != null )
				oldDatabaseBinaries = (DomainManager.Binaries)domainManager.DatabaseBinaries.Clone();

			// Runs only after the capture above, so the saved readers still refer to the previous
			// databases.
			domainManager.ResetDatabases();

			// The temporary profile exists before InitFormControls in this mode. The location
			// handlers write into it, and InitFormControls reads the project name from it.
			_profileTemporary = domainManager.CreateProductionProfile();

			// Only the viewing panels are hidden here, so the creating panels keep their designer
			// visibility.
			pnlProcurementStrategyViewing.Visible = false;
			pnlTechnicalDatabaseViewing.Visible = false;
			InitFormControls(domainManager, _profileTemporary);
			// The region defaults to the first entry whose text contains "worldwide",
			// case-insensitive. If several match, the last one wins because the loop does not
			// break. If none match, the selection stays as it was.
			foreach( DictionaryEntry entry in _RegionList )
			{
				// The test IndexOf > -1 accepts a match at position 0, unlike
				// PopulateLocationCombo, which needs the match at index 1 or later. Selecting the
				// region fires the cascade that loads countries and basins for it.
				if ( entry.Value.ToString().ToLower().IndexOf( "worldwide" ) > -1 )
				{
					SetComboUsingText(this.cboRegion, entry.Value.ToString());
				}
			}
		}
		#endregion
		#region ViewExistingProject
		/// <summary>
		/// Constructor for viewing an existing project. The profile's own OffOn value decides which
		/// side is the main one.
		/// </summary>
		public frmProjectProperties(DomainManager domainManager,
									ProductionProfile profile)
		{
			InitializeComponent();
			this.Height = MinimumSize.Height;
			_CreatingNewProject = false;
			// OffOn true is treated as offshore, the same way cmdOK_Click writes it for a new
			// project.
			_caseToCreateIsOffshore = profile.Properties["OffOn"].ToBoolean();
            _showLegacyEntries = true;
			domainManager.OffshoreCase = _caseToCreateIsOffshore;
			// InitFormControls gets the profile directly, because _profileTemporary is not
			// assigned until the next statement.
			InitFormControls( domainManager, profile );

			// The profile is assigned directly, not copied, so the handler writes described below
			// go into this same profile object.
			_profileTemporary = profile;

			// Unit set.
			QValue v = profile.Properties["UnitSet_BuiltIn"];
			// The built-in unit set takes precedence. The custom path is read only when no
			// built-in value is stored, and if both are null the radio state from InitFormControls
			// stays.
			if ( v.IsNull )
			{
				QValue v2 = profile.Properties["UnitSet_Custom"];
				if ( !v2.IsNull )
				{
					optUnitSetCustom.Checked = true;
					txtUnitSetCustom.Text = v2.ToString();
				}
			}
			else
			{
				optUnitSetBuiltIn.Checked = true;
				// The stored int is cast to the enum. If no combo item matches, for example
				// NotSet, which the combo never holds, the default selection from InitFormControls
				// remains.
				BuiltInUnitSet unitSet = (BuiltInUnitSet)v.ToInt();
				foreach( BuiltInUnitSetInfo item in cboBuiltInUnitSet.Items )
				{
					if ( item.UnitSet == unitSet )
					{
						cboBuiltInUnitSet.SelectedItem = item;
						break;
					}
				}
			}

			// Moving the caret to the end keeps the tail of a long path in view in the read-only
			// box.
			if ( txtUnitSetCustom.Text.Length > 0 )
				txtUnitSetCustom.SelectionStart = txtUnitSetCustom.Text.Length;

			// Main product.
			if ( _profileTemporary.Properties.Items("MainProduct").ToBoolean() )
				optMainProductOil.Checked = true;
			else
				optMainProductGas.Checked = true;

			// Region/country/basin.
			string sRegion = _profileTemporary.Properties.Items("Region").ToString();
			string sCountry = _profileTemporary.Properties.Items("Country").ToString();
			string sBasin = _profileTemporary.Properties.Items("Basin").ToString();
			// SetComboUsingText changes nothing when the stored text is not in the list, and no
			// handler fires then.
			SetComboUsingText( cboRegion, sRegion );
			SetComboUsingText( cboCountry, sCountry );
			SetComboUsingText( cboBasin, sBasin );
			// The SetComboUsingText calls above fire SelectedIndexChanged. The region handler
			// reloads countries and selects index 0, and the country handler reloads basins and
			// selects index 0, and both write into the profile. These lines put back the stored
			// country and basin. Region is not re-parsed because its handler writes the same text
			// it was given.
			_profileTemporary.Properties.Items("Country").Parse(sCountry);
			_profileTemporary.Properties.Items("Basin").Parse(sBasin);

            // Other stuff.
            lblOffshoreTechName.Text = "Name";
            lblOnshoreTechName.Text = "Name";
            pnlProcurementStrategyCreating.Visible = false;
            pnlProcurementStrategyViewing.Visible = true;
            pnlTechnicalDatabaseCreating.Visible = false;
            pnlTechnicalDatabaseViewing.Visible = true;
            // This chooses between the single main row and two side rows, depending on whether the
            // profile also has the other side.
            PopulateProcurementStrategyControls();
            PopulateTechnicalDatabaseControls();

            // Name, units, product and location are locked in view mode. Only the database Change
            // and View buttons stay usable.
            txtName.ReadOnly = true;
			grpUnitSet.Enabled = false;
			// Disabling the group greys the Browse button, but it is also hidden so it is not
			// shown at all.
			cmdUnitSetCustomChoose.Visible = false;
			grpMainProduct.Enabled = false;
			grpLocation.Enabled = false;
			chkSkipToSchematic.Visible = false;
		}
		#endregion
		#region AddingComponentToProject
		/// <summary>
		/// Constructor for adding the other side to the current project. It reads
		/// DomainManager.Project, so a project must already be open.
		/// </summary>
		public frmProjectProperties(DomainManager domainManager)
		{
			InitializeComponent();
			this.Height = MinimumSize.Height;
			_CreatingNewProject = true;
			_addingMissingComponent = true;
			// The existing project's profile is used for display and, through _profileTemporary,
			// by the handlers, so handler writes go into the live project profile.
			ProductionProfile profile = domainManager.Project.FieldDevProfile;
			// The profile shown here is the existing project, so the case to create is the
			// opposite side. For example, an offshore project (OffOn true) gets an onshore part
			// added.
			_caseToCreateIsOffshore = !profile.Properties["OffOn"].ToBoolean();
            _showLegacyEntries = true;
			domainManager.OffshoreCase = _caseToCreateIsOffshore;

			// The creating panels are shown so the user can pick a strategy and technical database
			// for the new side.
			pnlProcurementStrategyViewing.Visible = false;
			pnlProcurementStrategyCreating.Visible = true;
			pnlTechnicalDatabaseViewing.Visible = false;
			pnlTechnicalDatabaseCreating.Visible = true;
			InitFormControls( domainManager, profile );
			_profileTemporary = profile;

			// The unit set comes from the currently loaded unit database, not from profile
			// properties as in view mode.
			QUnitDatabase existingUnitSet = CoreUnitDatabase.QUnitDatabase;
			// Only the built-in and user types are handled. Any other type leaves the radio and
			// combo state chosen by InitFormControls.
			switch ( existingUnitSet.Type )
			{
				case UnitSetType.BuiltIn:
					optUnitSetBuiltIn.Checked = true;
					BuiltInUnitSet unitSet = existingUnitSet.UnitSetInfoBuiltIn.UnitSet;
					foreach( BuiltInUnitSetInfo item in cboBuiltInUnitSet.Items )
					{
						if ( item.UnitSet == unitSet )
						{
							cboBuiltInUnitSet.SelectedItem = item;
							break;
						}
					}
					break;

				case UnitSetType.User:
					optUnitSetCustom.Checked = true;
					txtUnitSetCustom.Text = existingUnitSet.UnitSetInfoUser;
					txtUnitSetCustom.SelectionStart = txtUnitSetCustom.Text.Length;
					break;
			}

			// Main product.
			if ( _profileTemporary.Properties.Items("MainProduct").ToBoolean() )
				optMainProductOil.Checked = true;
			else
				optMainProductGas.Checked = true;

			// Region/country/basin.
			string sRegion = _profileTemporary.Properties.Items("Region").ToString();
			string sCountry = _profileTemporary.Properties.Items("Country").ToString();
			string sBasin = _profileTemporary.Properties.Items("Basin").ToString();
			SetComboUsingText( cboRegion, sRegion );
			SetComboUsingText( cboCountry, sCountry );
			SetComboUsingText( cboBasin, sBasin );
			// The combo selections above trigger handlers that overwrite Country and Basin in the
			// profile with the first list entries, so the stored values are parsed back here.
			_profileTemporary.Properties.Items("Country").Parse(sCountry);
			_profileTemporary.Properties.Items("Basin").Parse(sBasin);

			pnlProcurementStrategyCreating.Visible = true;
		
			// Options.
			txtName.ReadOnly = true;
			grpUnitSet.Enabled = false;
			grpMainProduct.Enabled = false;
			grpLocation.Enabled = false;
			chkSkipToSchematic.Visible = false;
		}
		#endregion
		/// <summary>
		/// Setup shared by all three constructors. It stores the domain manager, fills the unit set
		/// and location controls from user data and filtered lists, and initializes the creating
		/// panels when creating or adding.
		/// </summary>
		private void InitFormControls( DomainManager domainManager, ProductionProfile profile )
		{
			_domainManager = domainManager;

			// Allow anchoring of user controls.
			pnlProcurementStrategyCreating.Dock = System.Windows.Forms.DockStyle.Fill;
			pnlProcurementStrategyViewing.Dock = System.Windows.Forms.DockStyle.Fill;
			pnlTechnicalDatabaseCreating.Dock = System.Windows.Forms.DockStyle.Fill;
			pnlTechnicalDatabaseViewing.Dock  = System.Windows.Forms.DockStyle.Fill;
			grpProcurementStrategy.Dock = System.Windows.Forms.DockStyle.Fill;
			grpTechnical.Dock = System.Windows.Forms.DockStyle.Fill;

			// Setup combo box with unit set options.
			BuiltInUnitSetInfo defaultItem = null;
			cboBuiltInUnitSet.Items.Clear();
			// This is the stored built-in preference and may equal NotSet, which is never added to
			// the combo.
			BuiltInUnitSet defaultBIUS = UserData.GetUnitSetBuiltIn();
			// The first unit set is added as the default (NotSet is no unit set). A later value
			// replaces it as the default only if it equals the user's stored built-in unit set.
			foreach( BuiltInUnitSet bius in System.Enum.GetValues( typeof( BuiltInUnitSet ) ) )
			{
				if ( bius == BuiltInUnitSet.NotSet )
					continue;
				// For example, if the stored value is the third non-NotSet member, the first
				// member is the default until the third is added and replaces it. If the stored
				// value matches none, the first member stays the default.
				if ( cboBuiltInUnitSet.Items.Count > 0 )
				{
					BuiltInUnitSetInfo comboItem = new BuiltInUnitSetInfo( bius );
					if ( bius == defaultBIUS )
						defaultItem = comboItem;
					cboBuiltInUnitSet.Items.Add( comboItem );
				}
				else
				{
					defaultItem = new BuiltInUnitSetInfo( bius );
					cboBuiltInUnitSet.Items.Add( defaultItem );
				}
			}
			// defaultItem is null only when the enum has no member other than NotSet.
			if ( defaultItem != null )
				cboBuiltInUnitSet.SelectedItem = defaultItem;
			// The placeholder is written first and is replaced below only when a stored custom
			// file still exists.
			txtUnitSetCustom.Text = _cNONE;

			// Project name.
			txtName.Text = profile.Properties["ProjectName"].ToString();
			// Only the exact text "New project" is replaced by a side-specific name. Any other
			// stored name is kept.
			if (txtName.Text == "New project")
			{
				if (_caseToCreateIsOffshore)
					txtName.Text = "New offshore project";
				else
					txtName.Text = "New onshore project";
			}

			// Unit set.
			optUnitSetBuiltIn.Checked = true;
			// Toggling the radio buttons makes each CheckedChanged handler run at least once.
			// Setting Checked to its current value raises no event, so without the toggle the
			// combo, text box and Browse button could keep designer-time enabled states that don't
			// match the selection.
			optUnitSetCustom.Checked = true;
			optUnitSetBuiltIn.Checked = true;
			// A stored custom path is used only if the file still exists on disk. Otherwise the
			// built-in option stays selected.
			if ( UserData.GetUnitSetBuiltInSelected() )
				optUnitSetBuiltIn.Checked = true;
			else
			{
				string sUnitSetPath = UserData.GetUnitSetUserDefined();
				if ( File.Exists( sUnitSetPath ) )
				{
					optUnitSetCustom.Checked = true;
					txtUnitSetCustom.Text = sUnitSetPath;
				}
				else
					optUnitSetBuiltIn.Checked = true;
			}

			// Main product.
			optMainProductOil.Checked = true;
			// Oil is selected first and switched to gas only when the user's stored preference
			// says oil is not the default.
			if ( !UserData.GetOilCaseIsDefault() )
				optMainProductGas.Checked = true;

			// Location.
            bool acquireValueTypeProjectDefinitionsFromOffshore = true;
            // When adding the missing part, location definitions are read from the existing
            // project's side, which is the negation of the case being created. A new project reads
            // from its own side.
            if (_addingMissingComponent)
				acquireValueTypeProjectDefinitionsFromOffshore = !_caseToCreateIsOffshore;
			else
				acquireValueTypeProjectDefinitionsFromOffshore = _caseToCreateIsOffshore;
                // The country and basin lists start from fixed keys, and the region and country
                // handlers later rebuild them from the selected entry's key.
                _RegionList = _domainManager.GetFilteredList(ProjectDefTable.Regions, -1, acquireValueTypeProjectDefinitionsFromOffshore);
			    // Only the country filter receives the legacy flag. The region and basin calls
			    // leave it out.
			    _CountryList = _domainManager.GetFilteredList(ProjectDefTable.Countries, 1, acquireValueTypeProjectDefinitionsFromOffshore, _showLegacyEntries);
                _BasinList = _domainManager.GetFilteredList(ProjectDefTable.Basins, 1, acquireValueTypeProjectDefinitionsFromOffshore);
                PopulateLocationCombo(cboRegion, _RegionList, false);
			    PopulateLocationCombo(cboCountry, _CountryList, true);
			    PopulateLocationCombo(cboBasin, _BasinList, true);

            // We initialise some user controls slightly differently, depending on whether we're creating a new project or not.
            if (_CreatingNewProject)
            {
                // In view mode neither creating panel is initialized, and both stay hidden there.
                pnlTechnicalDatabaseCreating.Initialize(domainManager, _caseToCreateIsOffshore, ApplicationInfo.VersionText);
                // Inside this branch _CreatingNewProject is true, so the third argument is always
                // false.
                pnlProcurementStrategyCreating.Initialize(domainManager, profile, !_CreatingNewProject, _caseToCreateIsOffshore, ApplicationInfo.VersionText);
			}
		}

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here, and the base class disposes the form
			// and its controls.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblName = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.cmdOK = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.grpUnitSet = new System.Windows.Forms.GroupBox();
			this.txtUnitSetCustom = new System.Windows.Forms.TextBox();
			this.cmdUnitSetCustomChoose = new System.Windows.Forms.Button();
			this.optUnitSetCustom = new System.Windows.Forms.RadioButton();
			this.optUnitSetBuiltIn = new System.Windows.Forms.RadioButton();
			this.cboBuiltInUnitSet = new System.Windows.Forms.ComboBox();
			this.grpLocation = new System.Windows.Forms.GroupBox();
			this.cboRegion = new System.Windows.Forms.ComboBox();
			this.lblRegion = new System.Windows.Forms.Label();
			this.lblCountry = new System.Windows.Forms.Label();
			this.cboCountry = new System.Windows.Forms.ComboBox();
			this.lblBasin = new System.Windows.Forms.Label();
			this.cboBasin = new System.Windows.Forms.ComboBox();
			this.grpProcurementStrategy = new System.Windows.Forms.GroupBox();
			this.pnlProcurementStrategyCreating = new ProcurementStrategyManager();
			this.pnlProcurementStrategyViewing = new System.Windows.Forms.Panel();
			this.cmdViewOffshorePs = new System.Windows.Forms.Button();
			this.cmdViewOnshorePs = new System.Windows.Forms.Button();
			this.cmdChangeOffshorePs = new System.Windows.Forms.Button();
			this.cmdChangeOnshorePs = new System.Windows.Forms.Button();
			this.cmdChangeMainPs = new System.Windows.Forms.Button();
			this.cmdViewMainPs = new System.Windows.Forms.Button();
			this.lblOffshorePSName = new System.Windows.Forms.Label();
			this.txtOffshorePSName = new System.Windows.Forms.TextBox();
			this.lblOnshorePSName = new System.Windows.Forms.Label();
			this.txtOnshorePSName = new System.Windows.Forms.TextBox();
			this.lblProcurementStrategyExistingName = new System.Windows.Forms.Label();
			this.txtProcurementStrategyExistingName = new System.Windows.Forms.TextBox();
			this.grpMainProduct = new System.Windows.Forms.GroupBox();
			this.optMainProductGas = new System.Windows.Forms.RadioButton();
			this.optMainProductOil = new System.Windows.Forms.RadioButton();
			this.grpTechnical = new System.Windows.Forms.GroupBox();
			this.pnlTechnicalDatabaseViewing = new System.Windows.Forms.Panel();
			this.cmdChangeOffshoreRtd = new System.Windows.Forms.Button();
			this.cmdChangeOnshoreRtd = new System.Windows.Forms.Button();
			this.lblOnshoreTechName = new System.Windows.Forms.Label();
			this.txtOnTechDbName = new System.Windows.Forms.TextBox();
			this.lblOffshoreTechName = new System.Windows.Forms.Label();
			this.txtOffTechDbName = new System.Windows.Forms.TextBox();
			this.pnlTechnicalDatabaseCreating = new TechnicalDatabaseManager();
			this.chkSkipToSchematic = new System.Windows.Forms.CheckBox();
			this.splitDatabases = new System.Windows.Forms.SplitContainer();
			this.grpUnitSet.SuspendLayout();
			this.grpLocation.SuspendLayout();
			this.grpProcurementStrategy.SuspendLayout();
			this.pnlProcurementStrategyViewing.SuspendLayout();
			this.grpMainProduct.SuspendLayout();
			this.grpTechnical.SuspendLayout();
			this.pnlTechnicalDatabaseViewing.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitDatabases)).BeginInit();
			this.splitDatabases.Panel1.SuspendLayout();
			this.splitDatabases.Panel2.SuspendLayout();
			this.splitDatabases.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblName
			// 
			this.lblName.Location = new System.Drawing.Point(8, 10);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(116, 18);
			this.lblName.TabIndex = 0;
			this.lblName.Text = "Name";
			// 
			// txtName
			// 
			this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.txtName.Location = new System.Drawing.Point(156, 6);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(432, 20);
			this.txtName.TabIndex = 1;
			this.txtName.Text = "txtName";
			// 
			// cmdOK
			// 
			this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdOK.Location = new System.Drawing.Point(428, 669);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(75, 23);
			this.cmdOK.TabIndex = 7;
			this.cmdOK.Text = "OK";
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// cmdCancel
			// 
			this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdCancel.Location = new System.Drawing.Point(512, 669);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(75, 23);
			this.cmdCancel.TabIndex = 8;
			this.cmdCancel.Text = "Cancel";
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			// 
			// grpUnitSet
			// 
			this.grpUnitSet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grpUnitSet.Controls.Add(this.txtUnitSetCustom);
			this.grpUnitSet.Controls.Add(this.cmdUnitSetCustomChoose);
			this.grpUnitSet.Controls.Add(this.optUnitSetCustom);
			this.grpUnitSet.Controls.Add(this.optUnitSetBuiltIn);
			this.grpUnitSet.Controls.Add(this.cboBuiltInUnitSet);
			this.grpUnitSet.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpUnitSet.Location = new System.Drawing.Point(4, 42);
			this.grpUnitSet.Name = "grpUnitSet";
			this.grpUnitSet.Size = new System.Drawing.Size(584, 96);
			this.grpUnitSet.TabIndex = 2;
			this.grpUnitSet.TabStop = false;
			this.grpUnitSet.Text = "&Units of measure";
			// 
			// txtUnitSetCustom
			// 
			this.txtUnitSetCustom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtUnitSetCustom.Location = new System.Drawing.Point(152, 60);
			this.txtUnitSetCustom.Name = "txtUnitSetCustom";
			this.txtUnitSetCustom.ReadOnly = true;
			this.txtUnitSetCustom.Size = new System.Drawing.Size(336, 20);
			this.txtUnitSetCustom.TabIndex = 3;
			this.txtUnitSetCustom.Text = "txtUnitSetCustom";
			// 
			// cmdUnitSetCustomChoose
			// 
			this.cmdUnitSetCustomChoose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdUnitSetCustomChoose.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdUnitSetCustomChoose.Location = new System.Drawing.Point(496, 60);
			this.cmdUnitSetCustomChoose.Name = "cmdUnitSetCustomChoose";
			this.cmdUnitSetCustomChoose.Size = new System.Drawing.Size(75, 23);
			this.cmdUnitSetCustomChoose.TabIndex = 4;
			this.cmdUnitSetCustomChoose.Text = "Browse...";
			this.cmdUnitSetCustomChoose.Click += new System.EventHandler(this.cmdUnitSetCustomChoose_Click);
			// 
			// optUnitSetCustom
			// 
			this.optUnitSetCustom.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.optUnitSetCustom.Location = new System.Drawing.Point(16, 60);
			this.optUnitSetCustom.Name = "optUnitSetCustom";
			this.optUnitSetCustom.Size = new System.Drawing.Size(124, 24);
			this.optUnitSetCustom.TabIndex = 2;
			this.optUnitSetCustom.Text = "Use custom unit set";
			this.optUnitSetCustom.CheckedChanged += new System.EventHandler(this.optUnitSetCustom_CheckedChanged);
			// 
			// optUnitSetBuiltIn
			// 
			this.optUnitSetBuiltIn.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.optUnitSetBuiltIn.Location = new System.Drawing.Point(16, 24);
			this.optUnitSetBuiltIn.Name = "optUnitSetBuiltIn";
			this.optUnitSetBuiltIn.Size = new System.Drawing.Size(124, 24);
			this.optUnitSetBuiltIn.TabIndex = 0;
			this.optUnitSetBuiltIn.Text = "Use built-in unit set";
			this.optUnitSetBuiltIn.CheckedChanged += new System.EventHandler(this.optUnitSetBuiltIn_CheckedChanged);
			// 
			// cboBuiltInUnitSet
			// 
			this.cboBuiltInUnitSet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.cboBuiltInUnitSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboBuiltInUnitSet.Location = new System.Drawing.Point(152, 24);
			this.cboBuiltInUnitSet.Name = "cboBuiltInUnitSet";
			this.cboBuiltInUnitSet.Size = new System.Drawing.Size(420, 21);
			this.cboBuiltInUnitSet.TabIndex = 1;
			// 
			// grpLocation
			// 
			this.grpLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grpLocation.Controls.Add(this.cboRegion);
			this.grpLocation.Controls.Add(this.lblRegion);
			this.grpLocation.Controls.Add(this.lblCountry);
			this.grpLocation.Controls.Add(this.cboCountry);
			this.grpLocation.Controls.Add(this.lblBasin);
			this.grpLocation.Controls.Add(this.cboBasin);
			this.grpLocation.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpLocation.Location = new System.Drawing.Point(4, 214);
			this.grpLocation.Name = "grpLocation";
			this.grpLocation.Size = new System.Drawing.Size(584, 128);
			this.grpLocation.TabIndex = 4;
			this.grpLocation.TabStop = false;
			this.grpLocation.Text = "Location";
			// 
			// cboRegion
			// 
			this.cboRegion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.cboRegion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboRegion.Location = new System.Drawing.Point(152, 28);
			this.cboRegion.MaxDropDownItems = 32;
			this.cboRegion.Name = "cboRegion";
			this.cboRegion.Size = new System.Drawing.Size(420, 21);
			this.cboRegion.TabIndex = 1;
			this.cboRegion.SelectedIndexChanged += new System.EventHandler(this.cboRegion_SelectedIndexChanged);
			// 
			// lblRegion
			// 
			this.lblRegion.Location = new System.Drawing.Point(12, 28);
			this.lblRegion.Name = "lblRegion";
			this.lblRegion.Size = new System.Drawing.Size(128, 23);
			this.lblRegion.TabIndex = 0;
			this.lblRegion.Text = "Region";
			// 
			// lblCountry
			// 
			this.lblCountry.Location = new System.Drawing.Point(12, 60);
			this.lblCountry.Name = "lblCountry";
			this.lblCountry.Size = new System.Drawing.Size(128, 23);
			this.lblCountry.TabIndex = 2;
			this.lblCountry.Text = "Country / territory";
			// 
			// cboCountry
			// 
			this.cboCountry.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.cboCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboCountry.Location = new System.Drawing.Point(152, 60);
			this.cboCountry.MaxDropDownItems = 32;
			this.cboCountry.Name = "cboCountry";
			this.cboCountry.Size = new System.Drawing.Size(420, 21);
			this.cboCountry.TabIndex = 3;
			this.cboCountry.SelectedIndexChanged += new System.EventHandler(this.cboCountry_SelectedIndexChanged);
			// 
			// lblBasin
			// 
			this.lblBasin.Location = new System.Drawing.Point(12, 92);
			this.lblBasin.Name = "lblBasin";
			this.lblBasin.Size = new System.Drawing.Size(128, 23);
			this.lblBasin.TabIndex = 4;
			this.lblBasin.Text = "Basin / play";
			// 
			// cboBasin
			// 
			this.cboBasin.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.cboBasin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboBasin.Location = new System.Drawing.Point(152, 92);
			this.cboBasin.MaxDropDownItems = 32;
			this.cboBasin.Name = "cboBasin";
			this.cboBasin.Size = new System.Drawing.Size(420, 21);
			this.cboBasin.TabIndex = 5;
			this.cboBasin.SelectedIndexChanged += new System.EventHandler(this.cboBasin_SelectedIndexChanged);
			// 
			// grpProcurementStrategy
			// 
			this.grpProcurementStrategy.Controls.Add(this.pnlProcurementStrategyCreating);
			this.grpProcurementStrategy.Controls.Add(this.pnlProcurementStrategyViewing);
			this.grpProcurementStrategy.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpProcurementStrategy.Location = new System.Drawing.Point(4, 13);
			this.grpProcurementStrategy.Name = "grpProcurementStrategy";
			this.grpProcurementStrategy.Size = new System.Drawing.Size(555, 134);
			this.grpProcurementStrategy.TabIndex = 5;
			this.grpProcurementStrategy.TabStop = false;
			this.grpProcurementStrategy.Text = "Procurement strategy";
			// 
			// pnlProcurementStrategyCreating
			// 
			this.pnlProcurementStrategyCreating.Location = new System.Drawing.Point(12, 20);
			this.pnlProcurementStrategyCreating.Name = "pnlProcurementStrategyCreating";
			this.pnlProcurementStrategyCreating.Size = new System.Drawing.Size(254, 134);
			this.pnlProcurementStrategyCreating.TabIndex = 2;
			// 
			// pnlProcurementStrategyViewing
			// 
			this.pnlProcurementStrategyViewing.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.pnlProcurementStrategyViewing.Controls.Add(this.cmdViewOffshorePs);
			this.pnlProcurementStrategyViewing.Controls.Add(this.cmdViewOnshorePs);
			this.pnlProcurementStrategyViewing.Controls.Add(this.cmdChangeOffshorePs);
			this.pnlProcurementStrategyViewing.Controls.Add(this.cmdChangeOnshorePs);
			this.pnlProcurementStrategyViewing.Controls.Add(this.cmdChangeMainPs);
			this.pnlProcurementStrategyViewing.Controls.Add(this.cmdViewMainPs);
			this.pnlProcurementStrategyViewing.Controls.Add(this.lblOffshorePSName);
			this.pnlProcurementStrategyViewing.Controls.Add(this.txtOffshorePSName);
			this.pnlProcurementStrategyViewing.Controls.Add(this.lblOnshorePSName);
			this.pnlProcurementStrategyViewing.Controls.Add(this.txtOnshorePSName);
			this.pnlProcurementStrategyViewing.Controls.Add(this.lblProcurementStrategyExistingName);
			this.pnlProcurementStrategyViewing.Controls.Add(this.txtProcurementStrategyExistingName);
			this.pnlProcurementStrategyViewing.Location = new System.Drawing.Point(272, 24);
			this.pnlProcurementStrategyViewing.Name = "pnlProcurementStrategyViewing";
			this.pnlProcurementStrategyViewing.Size = new System.Drawing.Size(304, 104);
			this.pnlProcurementStrategyViewing.TabIndex = 1;
			this.pnlProcurementStrategyViewing.Visible = false;
			// 
			// cmdViewOffshorePs
			// 
			this.cmdViewOffshorePs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdViewOffshorePs.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdViewOffshorePs.Location = new System.Drawing.Point(220, 65);
			this.cmdViewOffshorePs.Name = "cmdViewOffshorePs";
			this.cmdViewOffshorePs.Size = new System.Drawing.Size(75, 23);
			this.cmdViewOffshorePs.TabIndex = 8;
			this.cmdViewOffshorePs.Text = "View";
			this.cmdViewOffshorePs.Click += new System.EventHandler(this.cmdViewOffshorePs_Click);
			// 
			// cmdViewOnshorePs
			// 
			this.cmdViewOnshorePs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdViewOnshorePs.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdViewOnshorePs.Location = new System.Drawing.Point(220, 36);
			this.cmdViewOnshorePs.Name = "cmdViewOnshorePs";
			this.cmdViewOnshorePs.Size = new System.Drawing.Size(75, 23);
			this.cmdViewOnshorePs.TabIndex = 7;
			this.cmdViewOnshorePs.Text = "View";
			this.cmdViewOnshorePs.Click += new System.EventHandler(this.cmdViewOnshorePs_Click);
			// 
			// cmdChangeOffshorePs
			// 
			this.cmdChangeOffshorePs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdChangeOffshorePs.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdChangeOffshorePs.Location = new System.Drawing.Point(141, 65);
			this.cmdChangeOffshorePs.Name = "cmdChangeOffshorePs";
			this.cmdChangeOffshorePs.Size = new System.Drawing.Size(75, 23);
			this.cmdChangeOffshorePs.TabIndex = 6;
			this.cmdChangeOffshorePs.Text = "Change";
			this.cmdChangeOffshorePs.Click += new System.EventHandler(this.cmdChangeOffshorePs_Click);
			// 
			// cmdChangeOnshorePs
			// 
			this.cmdChangeOnshorePs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdChangeOnshorePs.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdChangeOnshorePs.Location = new System.Drawing.Point(141, 36);
			this.cmdChangeOnshorePs.Name = "cmdChangeOnshorePs";
			this.cmdChangeOnshorePs.Size = new System.Drawing.Size(75, 23);
			this.cmdChangeOnshorePs.TabIndex = 6;
			this.cmdChangeOnshorePs.Text = "Change";
			this.cmdChangeOnshorePs.Click += new System.EventHandler(this.cmdChangeOnshorePs_Click);
			// 
			// cmdChangeMainPs
			// 
			this.cmdChangeMainPs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdChangeMainPs.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdChangeMainPs.Location = new System.Drawing.Point(141, 8);
			this.cmdChangeMainPs.Name = "cmdChangeMainPs";
			this.cmdChangeMainPs.Size = new System.Drawing.Size(75, 23);
			this.cmdChangeMainPs.TabIndex = 6;
			this.cmdChangeMainPs.Text = "Change";
			this.cmdChangeMainPs.Click += new System.EventHandler(this.cmdChangeMainPs_Click);
			// 
			// cmdViewMainPs
			// 
			this.cmdViewMainPs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdViewMainPs.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdViewMainPs.Location = new System.Drawing.Point(220, 8);
			this.cmdViewMainPs.Name = "cmdViewMainPs";
			this.cmdViewMainPs.Size = new System.Drawing.Size(75, 23);
			this.cmdViewMainPs.TabIndex = 6;
			this.cmdViewMainPs.Text = "View";
			this.cmdViewMainPs.Click += new System.EventHandler(this.cmdViewMainPs_Click);
			// 
			// lblOffshorePSName
			// 
			this.lblOffshorePSName.Location = new System.Drawing.Point(8, 68);
			this.lblOffshorePSName.Name = "lblOffshorePSName";
			this.lblOffshorePSName.Size = new System.Drawing.Size(92, 23);
			this.lblOffshorePSName.TabIndex = 4;
			this.lblOffshorePSName.Text = "Offshore name";
			this.lblOffshorePSName.Visible = false;
			// 
			// txtOffshorePSName
			// 
			this.txtOffshorePSName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtOffshorePSName.Location = new System.Drawing.Point(100, 66);
			this.txtOffshorePSName.Name = "txtOffshorePSName";
			this.txtOffshorePSName.ReadOnly = true;
			this.txtOffshorePSName.Size = new System.Drawing.Size(35, 20);
			this.txtOffshorePSName.TabIndex = 5;
			this.txtOffshorePSName.Visible = false;
			// 
			// lblOnshorePSName
			// 
			this.lblOnshorePSName.Location = new System.Drawing.Point(8, 40);
			this.lblOnshorePSName.Name = "lblOnshorePSName";
			this.lblOnshorePSName.Size = new System.Drawing.Size(88, 23);
			this.lblOnshorePSName.TabIndex = 2;
			this.lblOnshorePSName.Text = "Onshore name";
			this.lblOnshorePSName.Visible = false;
			// 
			// txtOnshorePSName
			// 
			this.txtOnshorePSName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtOnshorePSName.Location = new System.Drawing.Point(100, 38);
			this.txtOnshorePSName.Name = "txtOnshorePSName";
			this.txtOnshorePSName.ReadOnly = true;
			this.txtOnshorePSName.Size = new System.Drawing.Size(35, 20);
			this.txtOnshorePSName.TabIndex = 3;
			this.txtOnshorePSName.Visible = false;
			// 
			// lblProcurementStrategyExistingName
			// 
			this.lblProcurementStrategyExistingName.Location = new System.Drawing.Point(9, 12);
			this.lblProcurementStrategyExistingName.Name = "lblProcurementStrategyExistingName";
			this.lblProcurementStrategyExistingName.Size = new System.Drawing.Size(64, 23);
			this.lblProcurementStrategyExistingName.TabIndex = 0;
			this.lblProcurementStrategyExistingName.Text = "Name";
			// 
			// txtProcurementStrategyExistingName
			// 
			this.txtProcurementStrategyExistingName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtProcurementStrategyExistingName.Location = new System.Drawing.Point(100, 10);
			this.txtProcurementStrategyExistingName.Name = "txtProcurementStrategyExistingName";
			this.txtProcurementStrategyExistingName.ReadOnly = true;
			this.txtProcurementStrategyExistingName.Size = new System.Drawing.Size(35, 20);
			this.txtProcurementStrategyExistingName.TabIndex = 1;
			this.txtProcurementStrategyExistingName.Text = "txtProcurementStrategyExistingName";
			// 
			// grpMainProduct
			// 
			this.grpMainProduct.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grpMainProduct.Controls.Add(this.optMainProductGas);
			this.grpMainProduct.Controls.Add(this.optMainProductOil);
			this.grpMainProduct.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpMainProduct.Location = new System.Drawing.Point(4, 146);
			this.grpMainProduct.Name = "grpMainProduct";
			this.grpMainProduct.Size = new System.Drawing.Size(584, 60);
			this.grpMainProduct.TabIndex = 3;
			this.grpMainProduct.TabStop = false;
			this.grpMainProduct.Text = "Main product";
			// 
			// optMainProductGas
			// 
			this.optMainProductGas.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.optMainProductGas.Location = new System.Drawing.Point(156, 24);
			this.optMainProductGas.Name = "optMainProductGas";
			this.optMainProductGas.Size = new System.Drawing.Size(132, 24);
			this.optMainProductGas.TabIndex = 1;
			this.optMainProductGas.Text = "Gas";
			// 
			// optMainProductOil
			// 
			this.optMainProductOil.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.optMainProductOil.Location = new System.Drawing.Point(12, 24);
			this.optMainProductOil.Name = "optMainProductOil";
			this.optMainProductOil.Size = new System.Drawing.Size(128, 24);
			this.optMainProductOil.TabIndex = 0;
			this.optMainProductOil.Text = "Oil";
			// 
			// grpTechnical
			// 
			this.grpTechnical.Controls.Add(this.pnlTechnicalDatabaseViewing);
			this.grpTechnical.Controls.Add(this.pnlTechnicalDatabaseCreating);
			this.grpTechnical.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpTechnical.Location = new System.Drawing.Point(7, 7);
			this.grpTechnical.Name = "grpTechnical";
			this.grpTechnical.Size = new System.Drawing.Size(565, 132);
			this.grpTechnical.TabIndex = 6;
			this.grpTechnical.TabStop = false;
			this.grpTechnical.Text = "Technical database";
			// 
			// pnlTechnicalDatabaseViewing
			// 
			this.pnlTechnicalDatabaseViewing.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.pnlTechnicalDatabaseViewing.Controls.Add(this.cmdChangeOffshoreRtd);
			this.pnlTechnicalDatabaseViewing.Controls.Add(this.cmdChangeOnshoreRtd);
			this.pnlTechnicalDatabaseViewing.Controls.Add(this.lblOnshoreTechName);
			this.pnlTechnicalDatabaseViewing.Controls.Add(this.txtOnTechDbName);
			this.pnlTechnicalDatabaseViewing.Controls.Add(this.lblOffshoreTechName);
			this.pnlTechnicalDatabaseViewing.Controls.Add(this.txtOffTechDbName);
			this.pnlTechnicalDatabaseViewing.Location = new System.Drawing.Point(272, 19);
			this.pnlTechnicalDatabaseViewing.Name = "pnlTechnicalDatabaseViewing";
			this.pnlTechnicalDatabaseViewing.Size = new System.Drawing.Size(304, 107);
			this.pnlTechnicalDatabaseViewing.TabIndex = 10;
			// 
			// cmdChangeOffshoreRtd
			// 
			this.cmdChangeOffshoreRtd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdChangeOffshoreRtd.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdChangeOffshoreRtd.Location = new System.Drawing.Point(220, 47);
			this.cmdChangeOffshoreRtd.Name = "cmdChangeOffshoreRtd";
			this.cmdChangeOffshoreRtd.Size = new System.Drawing.Size(75, 23);
			this.cmdChangeOffshoreRtd.TabIndex = 5;
			this.cmdChangeOffshoreRtd.Text = "Change";
			this.cmdChangeOffshoreRtd.Click += new System.EventHandler(this.cmdChangeOffshoreRtd_Click);
			// 
			// cmdChangeOnshoreRtd
			// 
			this.cmdChangeOnshoreRtd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdChangeOnshoreRtd.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdChangeOnshoreRtd.Location = new System.Drawing.Point(220, 18);
			this.cmdChangeOnshoreRtd.Name = "cmdChangeOnshoreRtd";
			this.cmdChangeOnshoreRtd.Size = new System.Drawing.Size(75, 23);
			this.cmdChangeOnshoreRtd.TabIndex = 2;
			this.cmdChangeOnshoreRtd.Text = "Change";
			this.cmdChangeOnshoreRtd.Click += new System.EventHandler(this.cmdChangeOnshoreRtd_Click);
			// 
			// lblOnshoreTechName
			// 
			this.lblOnshoreTechName.Location = new System.Drawing.Point(12, 24);
			this.lblOnshoreTechName.Name = "lblOnshoreTechName";
			this.lblOnshoreTechName.Size = new System.Drawing.Size(84, 12);
			this.lblOnshoreTechName.TabIndex = 0;
			this.lblOnshoreTechName.Text = "Onshore name";
			this.lblOnshoreTechName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtOnTechDbName
			// 
			this.txtOnTechDbName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtOnTechDbName.Location = new System.Drawing.Point(100, 20);
			this.txtOnTechDbName.Name = "txtOnTechDbName";
			this.txtOnTechDbName.ReadOnly = true;
			this.txtOnTechDbName.Size = new System.Drawing.Size(114, 20);
			this.txtOnTechDbName.TabIndex = 1;
			this.txtOnTechDbName.Text = "txtOnTechDbName";
			// 
			// lblOffshoreTechName
			// 
			this.lblOffshoreTechName.Location = new System.Drawing.Point(12, 52);
			this.lblOffshoreTechName.Name = "lblOffshoreTechName";
			this.lblOffshoreTechName.Size = new System.Drawing.Size(84, 12);
			this.lblOffshoreTechName.TabIndex = 3;
			this.lblOffshoreTechName.Text = "Offshore name";
			this.lblOffshoreTechName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtOffTechDbName
			// 
			this.txtOffTechDbName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtOffTechDbName.Location = new System.Drawing.Point(100, 48);
			this.txtOffTechDbName.Name = "txtOffTechDbName";
			this.txtOffTechDbName.ReadOnly = true;
			this.txtOffTechDbName.Size = new System.Drawing.Size(114, 20);
			this.txtOffTechDbName.TabIndex = 4;
			this.txtOffTechDbName.Text = "txtOffTechDbName";
			// 
			// pnlTechnicalDatabaseCreating
			// 
			this.pnlTechnicalDatabaseCreating.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlTechnicalDatabaseCreating.Location = new System.Drawing.Point(7, 19);
			this.pnlTechnicalDatabaseCreating.Name = "pnlTechnicalDatabaseCreating";
			this.pnlTechnicalDatabaseCreating.Size = new System.Drawing.Size(251, 107);
			this.pnlTechnicalDatabaseCreating.TabIndex = 9;
			// 
			// chkSkipToSchematic
			// 
			this.chkSkipToSchematic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.chkSkipToSchematic.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkSkipToSchematic.Location = new System.Drawing.Point(8, 669);
			this.chkSkipToSchematic.Name = "chkSkipToSchematic";
			this.chkSkipToSchematic.Size = new System.Drawing.Size(212, 24);
			this.chkSkipToSchematic.TabIndex = 6;
			this.chkSkipToSchematic.Text = "Proceed directly to field schematic";
			// 
			// splitDatabases
			// 
			this.splitDatabases.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.splitDatabases.Location = new System.Drawing.Point(4, 348);
			this.splitDatabases.Name = "splitDatabases";
			this.splitDatabases.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitDatabases.Panel1
			// 
			this.splitDatabases.Panel1.Controls.Add(this.grpProcurementStrategy);
			this.splitDatabases.Panel1MinSize = 125;
			// 
			// splitDatabases.Panel2
			// 
			this.splitDatabases.Panel2.Controls.Add(this.grpTechnical);
			this.splitDatabases.Panel2MinSize = 125;
			this.splitDatabases.Size = new System.Drawing.Size(584, 315);
			this.splitDatabases.SplitterDistance = 159;
			this.splitDatabases.TabIndex = 5;
			// 
			// frmProjectProperties
			// 
			this.AcceptButton = this.cmdOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(592, 711);
			this.ControlBox = false;
			this.Controls.Add(this.splitDatabases);
			this.Controls.Add(this.chkSkipToSchematic);
			this.Controls.Add(this.grpMainProduct);
			this.Controls.Add(this.grpLocation);
			this.Controls.Add(this.grpUnitSet);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdOK);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.lblName);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(560, 750);
			this.Name = "frmProjectProperties";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Project properties";
			this.Closed += new System.EventHandler(this.frmProjectProperties_Closed);
			this.Load += new System.EventHandler(this.frmProjectProperties_Load);
			this.grpUnitSet.ResumeLayout(false);
			this.grpUnitSet.PerformLayout();
			this.grpLocation.ResumeLayout(false);
			this.grpProcurementStrategy.ResumeLayout(false);
			this.pnlProcurementStrategyViewing.ResumeLayout(false);
			this.pnlProcurementStrategyViewing.PerformLayout();
			this.grpMainProduct.ResumeLayout(false);
			this.grpTechnical.ResumeLayout(false);
			this.pnlTechnicalDatabaseViewing.ResumeLayout(false);
			this.pnlTechnicalDatabaseViewing.PerformLayout();
			this.splitDatabases.Panel1.ResumeLayout(false);
			this.splitDatabases.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitDatabases)).EndInit();
			this.splitDatabases.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Fills a location combo from the list values, sorts it once, and then moves the first
		/// entry containing "average" to the top. The incoming flag is overwritten at the start, so
		/// the keep-first-item branch below never runs.
		/// </summary>
		private void PopulateLocationCombo(ComboBox cbo, ListDictionary items, bool sortButKeepFirstItem)
		{
			sortButKeepFirstItem = false;
			// Clearing first means each call fully replaces the list rather than adding to it.
			cbo.Items.Clear();
			// Only the values are added as strings and the keys are dropped, which is why the
			// handlers look keys up again by matching text.
			foreach( DictionaryEntry item in items )
				cbo.Items.Add( item.Value.ToString() );
			if ( sortButKeepFirstItem && items.Count > 0 )
			{
				// Sort the combo box but keep the first item in place.
				object firstRegion = cbo.Items[0];
				cbo.Items.Remove( cbo.Items[0] );
				// Setting Sorted to true sorts the current items once. Setting it back to false
				// stops the combo from re-sorting, so the later Insert at index 0 keeps its
				// position.
				cbo.Sorted = true;
				cbo.Sorted = false;
				cbo.Items.Insert( 0, firstRegion );
			}
			else if ( items.Count > 0 )
            {
				// After this one-time sort the items are in alphabetical order, not the order of
				// the list passed in, and later insertions stay where they are placed.
				cbo.Sorted = true;
                cbo.Sorted = false;
			}

			foreach (var item in cbo.Items)
			{
				// The match needs "average" after the first character, because a match at index 0
				// returns 0 and fails this test. Only the first matching item is moved.
				if (item.ToString().ToLower().IndexOf("average") > 0)
				{
					cbo.Items.Remove(item);
					cbo.Items.Insert(0, item);
					// The return must stay right after the move, because changing the Items
					// collection inside the foreach would make the enumeration throw on the next
					// step.
					return;
				}
			}
		}
		/// <summary>
		/// Selects the first item whose text matches exactly (ordinal, case-sensitive). If nothing
		/// matches, the selection is left as it was.
		/// </summary>
		private void SetComboUsingText(ComboBox cbo, string Text)
		{
			// Setting SelectedItem to a different item raises SelectedIndexChanged, so calling
			// this on a location combo starts the cascade of handlers.
			foreach( object item in cbo.Items )
			{
				string itemText = item.ToString();
				// String.CompareTo uses the current culture's comparison. A result of zero means
				// the texts compare as equal under that culture.
				if ( Text.CompareTo( itemText ) == 0 )
				{
					cbo.SelectedItem = item;
					break;
				}
			}
		}

		#region LoadUnitSet
		/// <summary>
		/// Loads the chosen unit set and stores the choice as the user's default. Returns false
		/// when a custom set is chosen but still shows "&lt;None&gt;".
		/// </summary>
		private bool LoadUnitSet()
		{
			// success stays false when neither radio button is checked, and the caller then keeps
			// the dialog open.
			bool success = false;
			if ( optUnitSetBuiltIn.Checked )
			{
				// The as-cast yields null when nothing is selected, and then no load happens.
				BuiltInUnitSetInfo bius = cboBuiltInUnitSet.SelectedItem as BuiltInUnitSetInfo;
				if ( bius != null)
				{
					CoreUnitDatabase.LoadUnitSet( bius.UnitSet );
					success = true;
				}
				// The built-in preference is recorded whenever the built-in option is checked,
				// after the load attempt.
				UserData.SetUnitSetBuiltInSelected( true );
				UserData.SetUnitSetBuiltIn( bius.UnitSet );
			}
			else if ( optUnitSetCustom.Checked )
			{
				// Only the exact placeholder text counts as no choice. Any other text is passed to
				// the loader as a path.
				if ( txtUnitSetCustom.Text == _cNONE )
					MessageBox.Show( "No custom unit set selected." );
				else
				{
					CoreUnitDatabase.LoadUnitSet( txtUnitSetCustom.Text );
					success = true;
					// The user-defined preference is saved only after the load call returns, so a
					// throwing load leaves the stored preference as it was.
					UserData.SetUnitSetBuiltInSelected( false );
					UserData.SetUnitSetUserDefined( txtUnitSetCustom.Text );
				}
			}
			return success;
		}
		#endregion

		/// <summary>
		/// Shows the dialog for adding an offshore part. It refuses if the project already has
		/// offshore, and it needs the offshore licence. On OK, the strategy and database names are
		/// copied into the project profile, then defaults and the production profile are
		/// recalculated.
		/// </summary>
		public static bool AddOffshoreToProject(Form parent, DomainManager domainManager)
		{
			// The result starts as Cancel, so the final comparison returns false unless the dialog
			// returns OK.
			DialogResult diaResult = DialogResult.Cancel;

			// Refuses before any licence request, so the licence is never requested for a project
			// that already has offshore.
			if (domainManager.Project.FieldDevProfile.HasOffshore)
			{
				MessageBox.Show(parent, "Cannot add offshore to the current project as it already contains offshore components.", System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return false;
			}
			if ( LicenceEngine.Engine.RequestLicence( LicenceType.OffshoreOption, true ) )
			{
				// The single-argument constructor works out the side to add as the opposite of the
				// project's OffOn.
				frmProjectProperties dlg = new frmProjectProperties(domainManager);
				dlg.Text = "Add offshore to project";
				// On OK, cmdOK_Click has already loaded the chosen offshore cost database into
				// JetDBReader.Cost, which the code below reads.
				diaResult = dlg.ShowDialog( parent );
				if ( diaResult == DialogResult.OK )
				{
					// Set the offshore contracting strategy.
					if ( JetDBReader.CostIsSet )
						domainManager.Project.FieldDevProfile.Properties["OffshoreContractingStrategy"].Parse(
							JetDBReader.Cost.GetContractingStrategyName() );
					// The strategy name above comes from the loaded reader, but the technical
					// database name comes from the dialog's panel, read after the dialog has
					// closed.
					if ( JetDBReader.TechnicalIsSet )
                        domainManager.Project.FieldDevProfile.Properties["OffshoreTechnicalDBName"].Parse(
                            dlg.pnlTechnicalDatabaseCreating.GetSelectedTechnicalDatabaseName());
					// Defaults are refreshed before the production profile is recalculated, so the
					// recalculation sees the new side's defaults.
					domainManager.Project.FieldDevProfile.RefreshFieldLevelDefaults();
					domainManager.Project.FieldDevProfile.RecalculateProductionProfile();
				}
			}
			else
			{
				MessageBox.Show(parent, "Unable to obtain licenses required to add an offshore project.", System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return false;
			}

			return diaResult == DialogResult.OK;
		}
		/// <summary>
		/// This, the LNG regas variant and the LNG liquefaction variant differ only in the licence
		/// type they pass.
		/// </summary>
		public static bool AddOnshoreToProject(Form parent, DomainManager domainManager)
		{
			return AddOnshoreProcurementStrategyToProject(parent, domainManager, LicenceType.OnshoreOption);
		}

		public static bool AddLngRegasOnshoreToProject(Form parent, DomainManager domainManager)
		{
			return AddOnshoreProcurementStrategyToProject(parent, domainManager, LicenceType.LngOnshoreRegasOption);
		}

		public static bool AddLngLiquefactionOnshoreToProject(Form parent, DomainManager domainManager)
		{
			return AddOnshoreProcurementStrategyToProject(parent, domainManager, LicenceType.LngOnshoreLiquefactionOption);
		}

		/// <summary>
		/// Shared path for every onshore variant. Only the licence requested differs, and the
		/// dialog and follow-up steps are the same.
		/// </summary>
		private static bool AddOnshoreProcurementStrategyToProject(Form parent, DomainManager domainManager, LicenceType licenceType)
		{
			DialogResult diaResult = DialogResult.Cancel;

			// The same refusal rule as the offshore path, here for a project that already has
			// onshore.
			if (domainManager.Project.FieldDevProfile.HasOnshore)
			{
				MessageBox.Show(parent, "Cannot add onshore to the current project as it already contains onshore components.", System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return false;
			}
			if (LicenceEngine.Engine.RequestLicence(licenceType, true))
			{
				// Uses the same add-part constructor as the offshore path, which picks the side
				// opposite to the project's OffOn.
				frmProjectProperties dlg = new frmProjectProperties(domainManager);
				dlg.Text = "Add onshore to project";
				// On OK, cmdOK_Click has loaded the onshore cost and technical databases into the
				// JetDBReader onshore slots.
				diaResult = dlg.ShowDialog(parent);
				if (diaResult == DialogResult.OK)
				{
					// Set the onshore contracting strategy.
					if (JetDBReader.CostOnshoreIsSet)
						domainManager.Project.FieldDevProfile.Properties["OnshoreContractingStrategy"].Parse(JetDBReader.CostOnshore.GetContractingStrategyName());
					if ( JetDBReader.TechnicalOnshoreIsSet )
                        domainManager.Project.FieldDevProfile.Properties["OnshoreTechnicalDBName"].Parse(dlg.pnlTechnicalDatabaseCreating.GetSelectedTechnicalDatabaseName());
					// Same order as the offshore path: defaults are refreshed before
					// recalculating.
					domainManager.Project.FieldDevProfile.RefreshFieldLevelDefaults();
					domainManager.Project.FieldDevProfile.RecalculateProductionProfile();
				}
			}
			else
			{
				MessageBox.Show(parent, "Unable to obtain licenses required to add an onshore project.", System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return false;
			}

			return diaResult == DialogResult.OK;
		}

		private void frmProjectProperties_Load(object sender, System.EventArgs e)
		{
			// The same user settings file is opened again in Closed to write the values back.
			QSettings qSettings = new QSettings( QSettingType.User, UserData.QuestorSettingsFilename );

			// The form is hidden while the saved location and size are restored, so it does not
			// visibly jump from its default position.
			Visible = false;
			qSettings.GetFormLocationAndSizeSettings( this, FormStartPosition.CenterParent );

			// false is passed as the default for when no value has been saved.
			chkSkipToSchematic.Checked = qSettings.GetSetting( _cSKIP_TO_SCHEMATIC, false );

			// Colours are applied before the form is shown again below.
			ControlColor.SetControlColors( this );

			// This puts the splitter as low as Panel2's minimum allows, so the technical database
			// group gets exactly 125 px and the procurement strategy group takes the rest. For
			// example, a client height of 315 gives a splitter distance of 190.
			splitDatabases.SplitterDistance = splitDatabases.ClientSize.Height - splitDatabases.Panel2MinSize;
			Visible = true;
		}

		private void frmProjectProperties_Closed(object sender, System.EventArgs e)
		{
			// Runs on every close, whether by OK or Cancel, so bounds and the checkbox are always
			// saved.
			QSettings qSettings = new QSettings( QSettingType.User, UserData.QuestorSettingsFilename );
			qSettings.SetFormLocationAndSizeSettings( this );

			// The checkbox is saved even in view mode, where it is hidden and keeps the value read
			// on load.
			qSettings.SetSetting( _cSKIP_TO_SCHEMATIC, chkSkipToSchematic.Checked );

			// The values set above are written out only by this call.
			qSettings.WriteSettings();
		}

		/// <summary>
		/// Each handler enables only its own controls. Radio buttons in the same group uncheck each
		/// other, so a switch fires both handlers.
		/// </summary>
		private void optUnitSetBuiltIn_CheckedChanged(object sender, System.EventArgs e)
		{
			cboBuiltInUnitSet.Enabled = optUnitSetBuiltIn.Checked;
		}

		private void optUnitSetCustom_CheckedChanged(object sender, System.EventArgs e)
		{
			txtUnitSetCustom.Enabled = optUnitSetCustom.Checked;
			cmdUnitSetCustomChoose.Enabled = optUnitSetCustom.Checked;
		}

		/// <summary>
		/// A failure to read the stored unit-set folder is ignored, and the dialog then opens in
		/// its default folder.
		/// </summary>
		private void cmdUnitSetCustomChoose_Click(object sender, System.EventArgs e)
		{
			// The using block disposes the file dialog on both OK and Cancel.
			using ( OpenFileDialog dlg = new OpenFileDialog() )
			{
				dlg.Title = "Select unit database";
				dlg.DefaultExt = "qud";
				dlg.Filter = "QUE$TOR Unit Databases (*.qud)|*.qud|All files (*.*)|*.*";
				dlg.FileName = string.Empty;
				// RestoreDirectory puts the process's current directory back after the dialog
				// closes.
				dlg.RestoreDirectory = true;
				try
				{
					dlg.InitialDirectory = UserData.GetUnitSetFolder();
				}
				catch (Exception)
				{ }
				// On Cancel the text box keeps its previous path or the placeholder.
				if ( dlg.ShowDialog( this ) == DialogResult.OK )
				{
					txtUnitSetCustom.Text = dlg.FileName;
					txtUnitSetCustom.SelectionStart = txtUnitSetCustom.Text.Length;
				}
			}
		}
		#region CreateProject
		private void cboRegion_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The region text is written first. If it matches no entry in _RegionList, the country
			// list is not reloaded.
			_profileTemporary.Properties.Items("Region").Parse( cboRegion.Text );
			bool acquireValueTypeProjectDefinitionsFromOffshore = true;
			// This uses the same side rule as InitFormControls: when adding the missing part, the
			// existing side's definitions are used, otherwise the new case's side is used.
			if (_addingMissingComponent)
				acquireValueTypeProjectDefinitionsFromOffshore = !_caseToCreateIsOffshore;
			else
				acquireValueTypeProjectDefinitionsFromOffshore = _caseToCreateIsOffshore;
			foreach( DictionaryEntry entry in _RegionList )
			{
				if ( entry.Value.ToString().CompareTo(cboRegion.Text) == 0 )
				{
					// The region's key filters the countries, with the side chosen above and the
					// legacy flag.
					_CountryList = _domainManager.GetFilteredList(ProjectDefTable.Countries, (int)entry.Key, acquireValueTypeProjectDefinitionsFromOffshore, _showLegacyEntries);
					PopulateLocationCombo(cboCountry, _CountryList, true);
					// Selecting index 0 fires cboCountry_SelectedIndexChanged, which in turn
					// reloads the basins. This requires the filtered country list to hold at least
					// one entry.
					cboCountry.SelectedIndex = 0;
					break;
				}
			}
		}

		private void cboCountry_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The country text is written before the basin reload, and the basin handler then
			// writes the basin.
			_profileTemporary.Properties.Items("Country").Parse( cboCountry.Text );
			bool acquireValueTypeProjectDefinitionsFromOffshore;
			if (_addingMissingComponent)
				acquireValueTypeProjectDefinitionsFromOffshore = !_caseToCreateIsOffshore;
			else
				acquireValueTypeProjectDefinitionsFromOffshore = _caseToCreateIsOffshore;
			// As with regions, the key is found by exact text match. No match leaves the basin
			// list as it was.
			foreach( DictionaryEntry entry in _CountryList )
			{
				if ( entry.Value.ToString().CompareTo(cboCountry.Text) == 0 )
				{
					// Basin filtering takes no legacy flag, unlike the country call.
					_BasinList = _domainManager.GetFilteredList(ProjectDefTable.Basins, (int)entry.Key, acquireValueTypeProjectDefinitionsFromOffshore);
                    PopulateLocationCombo( cboBasin, _BasinList, true );
					// Selecting index 0 fires cboBasin_SelectedIndexChanged, which loads
					// field-level defaults for that basin when creating. This requires at least
					// one basin.
					cboBasin.SelectedIndex = 0;
					break;
				}
			}

			// The technical database follows the country only until the user has picked one in the
			// panel. After that, a user choice is never overwritten.
			if (!pnlTechnicalDatabaseCreating.HasUserChosen)
			{
				string dbName = string.Empty;
				try
				{
					// Any lookup failure leaves dbName empty, and that empty name is still passed
					// to SetSelectedDatabase.
					dbName = _domainManager.GetQuestorTechDBName(cboCountry.Text, _caseToCreateIsOffshore, acquireValueTypeProjectDefinitionsFromOffshore);
				}
				catch (Exception)
				{}
				// SetSelectedDatabase is called whenever the user has not chosen, even after a
				// failed lookup.
				pnlTechnicalDatabaseCreating.SetSelectedDatabase(dbName);
			}
		}

		private void cboBasin_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// In view mode this handler does nothing, so a basin selection there writes nothing
			// and loads no defaults.
			if (_CreatingNewProject)
			{
				bool acquireValueTypeProjectDefinitionsFromOffshore = true;
				if (_addingMissingComponent)
					acquireValueTypeProjectDefinitionsFromOffshore = !_caseToCreateIsOffshore;
				else
					acquireValueTypeProjectDefinitionsFromOffshore = _caseToCreateIsOffshore;
				// OffOn in the temporary profile is set to the side whose definitions drive the
				// lists. When adding the missing part, that is the existing project's side, not
				// the one being created.
				_profileTemporary.Properties.Items("OffOn").Parse(acquireValueTypeProjectDefinitionsFromOffshore);
				_profileTemporary.Properties.Items("Basin").Parse(cboBasin.Text);
				foreach (DictionaryEntry entry in _BasinList)
				{
					if (entry.Value.ToString().CompareTo(cboBasin.Text) == 0)
					{
						// Field-level defaults are reloaded into the temporary profile each time
						// the basin changes while creating.
						_profileTemporary.RetrieveFieldLevelDefaults((int)entry.Key);
						break;
					}
				}
			}
		}

		/// <summary>
		/// For a new project or an added part, this validates and applies the choices. Every
		/// failure path sets DialogResult to None so the dialog stays open, because OK has no
		/// DialogResult of its own and the form closes only when this handler sets OK.
		/// </summary>
		private void cmdOK_Click(object sender, System.EventArgs e)
		{
			// Only an exactly empty name is rejected here. A name of spaces passes this test.
			if (txtName.Text == "")
			{
				// this value needs to be filled.
				MessageBox.Show("The project name must not be blank.", "Please enter a project name.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				DialogResult = DialogResult.None;
				return;
			}

			// In view mode everything up to the else branch at the end is skipped, and OK just
			// closes the dialog.
			if (_CreatingNewProject)
			{
				// The name is checked as a file name only for a new project, since the name
				// becomes the project's title. When adding a part, the name box is read-only and
				// holds the existing name.
				if (!_addingMissingComponent && !FileNameValidator.IsFileNameValid(txtName.Text, FileNameValidator.FileNameValidationType.PlainFileName))
				{
					MessageBox.Show($"The project title contains invalid characters. A project title cannot contain any of the following characters:{Environment.NewLine}{FileNameValidator.InvalidFileCharacterString(", ", true, FileNameValidator.FileNameValidationType.PlainFileName)}", "Invalid project title", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					DialogResult = DialogResult.None;
					return;
				}

				// This is a new project.
				string costFname = pnlProcurementStrategyCreating.GetSelectedProcurementStrategyFileName(_caseToCreateIsOffshore);
				if (!File.Exists(costFname))
				{
					// selected database does not exist.
					if (costFname == string.Empty)
						MessageBox.Show("No procurement strategy has been selected. Select a procurement strategy.", "Procurement strategy not selected", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					else
						MessageBox.Show("The procurement strategy " + Path.GetFileNameWithoutExtension(costFname) + " no longer exists. Select another procurement strategy.", "Procurement strategy missing", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					DialogResult = DialogResult.None;
					return;
				}

				// The file name is checked here only for emptiness; any problem with loading it
				// surfaces in the catch blocks below.
				string techName = pnlTechnicalDatabaseCreating.GetSelectedTechnicalDatabaseFileName();
				if (String.IsNullOrEmpty(techName))
				{
					MessageBox.Show("You cannot run a QUE$TOR project with no technical database.", "Select a technical database",
									MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					DialogResult = DialogResult.None;
					return;
				}

				// The technical database is loaded before the cost database. A format or OleDb
				// failure keeps the dialog open with the current selections unchanged.
				try
				{
					// Only the technical database of the side being created is loaded. The other
					// side's database is left as it is.
					if (_caseToCreateIsOffshore)
					{
						_domainManager.SetOffshoreTechnicalDatabase(techName);
					}
					else
					{
						_domainManager.SetOnshoreTechnicalDatabase(techName);
					}
				}
				catch (UnsupportedDatabaseFormatException dbException)
				{
					MessageBox.Show(this, dbException.ToString(), System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
					DialogResult = DialogResult.None;
					return;
				}
				catch (System.Data.OleDb.OleDbException odbEx)
				{
					MessageBox.Show(this, "You may have insufficient rights to use this technical database." + System.Environment.NewLine + odbEx.Message, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
					DialogResult = DialogResult.None;
					return;
				}

				// The add-part path sets its own OK and always returns inside this block, on
				// success or failure.
				if (_addingMissingComponent)
				{
					// just set the project name
					string projectName = txtName.Text;

					// The name box is read-only in this mode, so this writes back the project's
					// existing name.
					_domainManager.SetProjectName(_domainManager.Project, projectName);

					// This reads the same panel value already checked to exist above, so the empty
					// branch below is reached only if the panel returns a different value on the
					// second call.
					string costFileName = pnlProcurementStrategyCreating.GetSelectedProcurementStrategyFileName(_caseToCreateIsOffshore);
					if (!string.IsNullOrEmpty(costFileName))
					{
						try
						{
							if (_caseToCreateIsOffshore)
							{
								// The new cost database is loaded before the currency check. If
								// the check fails and the user then cancels, cmdCancel_Click
								// clears this side with an empty name.
								_domainManager.SetOffshoreCostDatabase(costFileName);
								// The added offshore strategy must use the same currency name and
								// symbol as the project's existing onshore strategy. Otherwise it
								// is rejected and the dialog stays open.
								if (JetDBReader.Cost.CSInfo.CurrencyName != JetDBReader.CostOnshore.CSInfo.CurrencyName ||
									JetDBReader.Cost.CSInfo.CurrencySymbol != JetDBReader.CostOnshore.CSInfo.CurrencySymbol)
								{
									MessageBox.Show("You can not add this procurement strategy to this project. This project requires a procurement strategy with currency " + JetDBReader.CostOnshore.CSInfo.CurrencyName + ".",
													System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
									DialogResult = DialogResult.None;
									return;
								}
								// The flag is set on the existing project's profile, not on a new
								// one.
								_domainManager.Project.FieldDevProfile.SetOffshoreAdded = true;
							}
							else
							{
								// For an added onshore side, JetDBReader.Cost holds the existing
								// offshore strategy and CostOnshore the new one.
								_domainManager.SetOnshoreCostDatabase(costFileName);
								// The mirror check for an added onshore strategy: its currency
								// must match the existing offshore cost database.
								if (JetDBReader.Cost.GetCurrencyName() != JetDBReader.CostOnshore.GetCurrencyName() ||
									JetDBReader.Cost.GetCurrencySymbol() != JetDBReader.CostOnshore.GetCurrencySymbol())
								{
									MessageBox.Show("You can not add this procurement strategy to this project. This project requires a procurement strategy with currency " + JetDBReader.Cost.CSInfo.CurrencyName + ".",
													System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
									DialogResult = DialogResult.None;
									return;
								}
								// As with offshore, the flag goes on the live project profile, and
								// only after the currency check passes.
								_domainManager.Project.FieldDevProfile.SetOnshoreAdded = true;
							}
						}
						catch (UnsupportedDatabaseFormatException dbException)
						{
							MessageBox.Show(this, dbException.ToString(), System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
							DialogResult = DialogResult.None;
							return;
						}
						catch (Exception ex)
						{
							MessageBox.Show(this, ex.ToString(), System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
							DialogResult = DialogResult.None;
							return;
						}
						// The chosen folders and last-used name are remembered only after a
						// successful load.
						UserData.SetContractingStrategyFolder(Path.GetDirectoryName(costFileName));
						UserData.SetContractingStrategyLastUsedName(Path.GetFileNameWithoutExtension(costFileName));
						UserData.SetTechnicalDatabaseUserFolder(pnlTechnicalDatabaseCreating.CustomPath);
                        // This sets OK and returns early, so the unit set, main product and new
                        // profile steps below never run when adding the missing part. The existing
                        // profile is kept.
                        DialogResult = DialogResult.OK;
						// Inside the add-part branch _addingMissingComponent is always true, so
						// the project filename is not cleared here.
						if (!_addingMissingComponent)
							_domainManager.ProjectFilename = string.Empty;
						return;
					}
					else
                    {
                        // A procurement strategy must be specified.

                        MessageBox.Show("You cannot run a QUE$TOR project with no procurement strategy.", "Select a procurement strategy",
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        DialogResult = DialogResult.None;
                        return;
                    }
				}

				// Loading the unit set has to succeed before any profile is built. A custom unit
				// set still showing "<None>" fails here and keeps the dialog open.
				if (!LoadUnitSet())
				{
					DialogResult = DialogResult.None;
					return;
				}

				// The main product preference is stored as the default for future new projects.
				UserData.SetOilCaseIsDefault(optMainProductOil.Checked);

				// A fresh profile is created, so nothing from the temporary profile carries over
				// except what is copied explicitly below.
				_profileProper = _domainManager.CreateProductionProfile();

				// Exactly one of the two unit set properties is written, following the checked
				// radio button. A built-in choice with no selected item writes neither.
				if ( optUnitSetBuiltIn.Checked )
				{
					BuiltInUnitSetInfo bius = cboBuiltInUnitSet.SelectedItem as BuiltInUnitSetInfo;
					if ( bius != null )
						_profileProper.Properties["UnitSet_BuiltIn"].Parse( (int)bius.UnitSet );
				}
				else
					_profileProper.Properties["UnitSet_Custom"].Parse( txtUnitSetCustom.Text );

				// OffOn records the side created, true for offshore, which the view constructor
				// reads back later.
				_profileProper.Properties["OffOn"].Parse( _caseToCreateIsOffshore );
				string projectTitle = txtName.Text;
                _profileProper.Properties.Items("ProjectName").Parse( projectTitle );
				_profileProper.Properties.Items("MainProduct").Parse(optMainProductOil.Checked);
				// The main product is locked once chosen at creation, so it cannot be changed on
				// the project later.
				_profileProper.Properties.Items("MainProduct").IsLocked = true;
				// A new project starts with ConceptCreated false.
				_profileProper.Properties.Items("ConceptCreated").Parse(false);
				// The location comes from the visible combo text, not from the temporary profile.
				_profileProper.Properties.Items("Region").Parse( cboRegion.Text );
				_profileProper.Properties.Items("Country").Parse( cboCountry.Text );
				_profileProper.Properties.Items("Basin").Parse( cboBasin.Text );
				// Field-level defaults come from the basin whose text matches the selection
				// exactly. If there is no match, no defaults are loaded.
				foreach( DictionaryEntry entry in _BasinList )
				{
					if ( entry.Value.ToString().CompareTo(cboBasin.Text) == 0 )
					{
						_profileProper.RetrieveFieldLevelDefaults((int)entry.Key);
						break;
					}
				}

				// This is the same panel value as costFname, which has already been checked to
				// exist.
				string newCostFileName = pnlProcurementStrategyCreating.GetSelectedProcurementStrategyFileName(_caseToCreateIsOffshore);
				if (!string.IsNullOrEmpty(newCostFileName))
				{
					try
					{
						// The technical database was loaded earlier, and the cost database for the
						// same side is loaded here.
						if (_caseToCreateIsOffshore) 
						{
							_domainManager.SetOffshoreCostDatabase(newCostFileName);
							// The added flag is set only for the side whose cost database loaded.
							_profileProper.SetOffshoreAdded = true;
						} 
						else 
						{
							_domainManager.SetOnshoreCostDatabase(newCostFileName);
							_profileProper.SetOnshoreAdded = true;
						}
					}
					catch (UnsupportedDatabaseFormatException dbException)
					{
						MessageBox.Show(this, dbException.ToString(), System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
						DialogResult = DialogResult.None;
						return;
					}
					catch (Exception ex)
					{
						MessageBox.Show(this, ex.ToString(), System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
						DialogResult = DialogResult.None;
						return;
					}
					// Folders and names are remembered only after the cost database loads.
					UserData.SetContractingStrategyFolder(Path.GetDirectoryName(newCostFileName));
					UserData.SetContractingStrategyLastUsedName(Path.GetFileNameWithoutExtension(newCostFileName));
                    UserData.SetTechnicalDatabaseUserFolder(pnlTechnicalDatabaseCreating.CustomPath);
                    
                    // Assigning DialogResult does not close the form until this handler returns,
                    // so the technical database names below are still written to the new profile.
                    DialogResult = DialogResult.OK;
					// A new project has no file yet, so the filename is cleared. Saving should
					// then ask for a name rather than overwrite the previous project.
					_domainManager.ProjectFilename = string.Empty;
				}
				else
				{
					// A procurement strategy must be specified.

					MessageBox.Show("You cannot run a QUE$TOR project with no procurement strategy.", "Select a procurement strategy",
						MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					DialogResult = DialogResult.None;
					return;
				}

				// Only the side being created gets a technical database name. The other side is
				// set to empty.
				string techDBName = pnlTechnicalDatabaseCreating.GetSelectedTechnicalDatabaseName();
				if (_caseToCreateIsOffshore)
				{
					_profileProper.Properties["OffshoreTechnicalDBName"].Parse(techDBName);
					_profileProper.Properties["OnshoreTechnicalDBName"].Parse(string.Empty);
				}
				else
				{
					_profileProper.Properties["OffshoreTechnicalDBName"].Parse(string.Empty);
					_profileProper.Properties["OnshoreTechnicalDBName"].Parse(techDBName);
				}
			}
			else
			{
				// Viewing an existing project.
				this.DialogResult = DialogResult.OK;
			}
		}
        #endregion
		private void cmdViewMainPs_Click(object sender, System.EventArgs e)
		{
			frmViewContractingStrategy frm = null;
			// The main row follows the profile's OffOn and shows the strategy loaded in the
			// matching JetDBReader slot.
			if (_profileTemporary.Properties["OffOn"].ToBoolean())
				frm = new frmViewContractingStrategy(JetDBReader.Cost.CSInfo, txtProcurementStrategyExistingName.Text, true);		// Offshore
			else
				frm = new frmViewContractingStrategy(JetDBReader.CostOnshore.CSInfo, txtProcurementStrategyExistingName.Text, false); // Onshore
			frm.ShowDialog();
		}

		private void cmdViewOnshorePs_Click(object sender, System.EventArgs e)
		{
			// This shows the currently loaded onshore strategy, with the name text only as the
			// label.
			frmViewContractingStrategy frm = new frmViewContractingStrategy(JetDBReader.CostOnshore.CSInfo, txtOnshorePSName.Text, false);
			frm.ShowDialog();
		}

		private void cmdViewOffshorePs_Click(object sender, System.EventArgs e)
		{
			frmViewContractingStrategy frm = new frmViewContractingStrategy(JetDBReader.Cost.CSInfo, txtOffshorePSName.Text, true);
			frm.ShowDialog();
		}

		/// <summary>
		/// For example, true gives "Offshore procurement strategy selection".
		/// </summary>
		private string ProcurementStrategySelectionTitle(bool isOffshore)
		{
			return (isOffshore ? "Offshore" : "Onshore") + " procurement strategy selection";
		}
		
		/// <summary>
		/// For example, false gives "Onshore technical database selection".
		/// </summary>
		private string TechnicalDatabaseSelectionTitle(bool isOffshore)
		{
			return (isOffshore ? "Offshore" : "Onshore") + " technical database selection";
		}

		private void cmdChangeMainPs_Click(object sender, System.EventArgs e)
		{
			// The side comes from the profile's OffOn, not from _caseToCreateIsOffshore. The two
			// agree in view mode, where this button is shown.
			bool isOffshore = _profileTemporary.Properties["OffOn"].ToBoolean();
			using (frmProcurementStrategySelection psDlg = new frmProcurementStrategySelection(isOffshore, ProcurementStrategySelectionTitle(isOffshore), ApplicationInfo.VersionText))
			{
				if (psDlg.ShowDialog() == DialogResult.OK)
				{
					// Only the file name without its extension is shown, and the bold font marks
					// the row as changed. The full path goes into ChangedDatabases.
					txtProcurementStrategyExistingName.Text = Path.GetFileNameWithoutExtension(psDlg.Filename);
					txtProcurementStrategyExistingName.Font = new System.Drawing.Font(txtProcurementStrategyExistingName.Font, FontStyle.Bold);
					// View is disabled after a change because it would show the loaded strategy,
					// not the newly picked file, which is only recorded in ChangedDatabases.
					cmdViewMainPs.Enabled = false;
					// The main row's pick is recorded under the cost type of the profile's own
					// side.
					var databaseType = isOffshore ? DatabaseType.OffshoreCost : DatabaseType.OnshoreCost;
					AddChangedDatabaseToList(databaseType, psDlg.Filename);
				}
			}
		}
		/// <summary>
		/// This handler always records the pick as onshore cost, whatever the project's main side.
		/// </summary>
		private void cmdChangeOnshorePs_Click(object sender, System.EventArgs e)
		{
			using (frmProcurementStrategySelection psDlg = new frmProcurementStrategySelection(false, ProcurementStrategySelectionTitle(false), ApplicationInfo.VersionText))
			{
				if (psDlg.ShowDialog() == DialogResult.OK)
				{
					txtOnshorePSName.Text = Path.GetFileNameWithoutExtension(psDlg.Filename);
					txtOnshorePSName.Font = new System.Drawing.Font(txtOnshorePSName.Font, FontStyle.Bold);
					cmdViewOnshorePs.Enabled = false;
					AddChangedDatabaseToList(DatabaseType.OnshoreCost, psDlg.Filename);
				}
			}
		}
		/// <summary>
		/// This handler always records the pick as offshore cost.
		/// </summary>
		private void cmdChangeOffshorePs_Click(object sender, System.EventArgs e)
		{
			using (frmProcurementStrategySelection psDlg = new frmProcurementStrategySelection(true, ProcurementStrategySelectionTitle(true), ApplicationInfo.VersionText))
			{
				if (psDlg.ShowDialog() == DialogResult.OK)
				{
					txtOffshorePSName.Text = Path.GetFileNameWithoutExtension(psDlg.Filename);
					txtOffshorePSName.Font = new System.Drawing.Font(txtOffshorePSName.Font, FontStyle.Bold);
					cmdViewOffshorePs.Enabled = false;
					AddChangedDatabaseToList(DatabaseType.OffshoreCost, psDlg.Filename);
				}
			}
		}

		/// <summary>
		/// Each database type keeps only the last file chosen. Choosing again replaces the earlier
		/// entry.
		/// </summary>
		private void AddChangedDatabaseToList(DatabaseType dbType, string filename)
		{
			if (_changedDatabases.ContainsKey(dbType))
				_changedDatabases[dbType] = filename;
			else
				_changedDatabases.Add(dbType, filename);
		}

		/// <summary>
		/// The single main row is shown first and both side rows are hidden. When the profile also
		/// has the other side, both side rows replace the main row.
		/// </summary>
		private void PopulateProcurementStrategyControls()
		{
			lblProcurementStrategyExistingName.Visible = true;
			txtProcurementStrategyExistingName.Visible = true;
			cmdChangeMainPs.Visible = true;
			cmdViewMainPs.Visible = true;

			lblOffshorePSName.Visible = false;
			txtOffshorePSName.Visible = false;
			cmdChangeOffshorePs.Visible = false;
			cmdViewOffshorePs.Visible = false;

			lblOnshorePSName.Visible = false;
			txtOnshorePSName.Visible = false;
			cmdChangeOnshorePs.Visible = false;
			cmdViewOnshorePs.Visible = false;

			if (_caseToCreateIsOffshore)
			{
				// The main row shows the project's own side's strategy name from the profile.
				txtProcurementStrategyExistingName.Text = _profileTemporary.Properties["OffshoreContractingStrategy"].ToString();
				if (_profileTemporary.HasOnshore)
					PopulateSecondaryProcurementStrategyControls();
			}
			else
			{
				txtProcurementStrategyExistingName.Text = _profileTemporary.Properties["OnshoreContractingStrategy"].ToString();
				if (_profileTemporary.HasOffshore)
					PopulateSecondaryProcurementStrategyControls();
			}
		}
		
		/// <summary>
		/// The panel shows the dialog's DisplayName, while the recorded value is the file name.
		/// These can differ.
		/// </summary>
		private void cmdChangeOnshoreRtd_Click(object sender, System.EventArgs e)
		{
			using (frmTechnicalDatabaseSelection rtdDlg = new frmTechnicalDatabaseSelection(false, TechnicalDatabaseSelectionTitle(false), ApplicationInfo.VersionText))
			{
				if (rtdDlg.ShowDialog() == DialogResult.OK)
				{
					// Unlike the procurement strategy handlers, there is no View button to disable
					// for technical databases.
					txtOnTechDbName.Text = rtdDlg.DisplayName;
					txtOnTechDbName.Font = new System.Drawing.Font(txtOnTechDbName.Font, FontStyle.Bold);
					AddChangedDatabaseToList(DatabaseType.OnshoreTechnical, rtdDlg.Filename);
				}
			}
		}
		
		private void cmdChangeOffshoreRtd_Click(object sender, System.EventArgs e)
		{
			using (frmTechnicalDatabaseSelection rtdDlg = new frmTechnicalDatabaseSelection(true, TechnicalDatabaseSelectionTitle(true), ApplicationInfo.VersionText))
			{
				if (rtdDlg.ShowDialog() == DialogResult.OK)
				{
					txtOffTechDbName.Text = rtdDlg.DisplayName;
					txtOffTechDbName.Font = new System.Drawing.Font(txtOffTechDbName.Font, FontStyle.Bold);
					AddChangedDatabaseToList(DatabaseType.OffshoreTechnical, rtdDlg.Filename);
				}
			}
		}

		/// <summary>
		/// Used when the project has both sides: the single main row is hidden, and separate
		/// offshore and onshore rows are shown, with the project's own side placed first.
		/// </summary>
		private void PopulateSecondaryProcurementStrategyControls()
		{
			// These are the technical database labels. They undo the "Name" text set by the view
			// constructor when the project has both sides.
			lblOffshoreTechName.Text = "Offshore name";
			lblOnshoreTechName.Text = "Onshore name";

			// Offshore Procurement Strategy.
			txtOffshorePSName.Text = _profileTemporary.Properties["OffshoreContractingStrategy"].ToString();
			// Onshore Procurement Strategy.
			txtOnshorePSName.Text = _profileTemporary.Properties["OnshoreContractingStrategy"].ToString();

			lblOffshorePSName.Visible = true;
			txtOffshorePSName.Visible = true;
			cmdChangeOffshorePs.Visible = true;
			cmdViewOffshorePs.Visible = true;
			lblOnshorePSName.Visible = true;
			txtOnshorePSName.Visible = true;
			cmdChangeOnshorePs.Visible = true;
			cmdViewOnshorePs.Visible = true;

			lblProcurementStrategyExistingName.Visible = false;
			txtProcurementStrategyExistingName.Visible = false;
			cmdChangeMainPs.Visible = false;
			cmdViewMainPs.Visible = false;

			// The hidden main controls take tab indexes 0 to 3, so the visible side rows start at
			// 4 and follow their on-screen order.
			lblProcurementStrategyExistingName.TabIndex = 0;
			txtProcurementStrategyExistingName.TabIndex = 1;
			cmdChangeMainPs.TabIndex = 2;
			cmdViewMainPs.TabIndex = 3;

			if (_caseToCreateIsOffshore)
			{
				// The only caller invokes this method under the same HasOnshore condition, so this
				// test holds there. With designer positions, the offshore text box moves from 66
				// to 10 and the onshore row stays at 38.
				if (_profileTemporary.HasOnshore)
				{
					// The project's own side moves up into the row of the hidden main controls so
					// it appears first.
					txtOffshorePSName.Top = txtProcurementStrategyExistingName.Top;
					lblOffshorePSName.Top = lblProcurementStrategyExistingName.Top;
					cmdChangeOffshorePs.Top = cmdChangeMainPs.Top;
					cmdViewOffshorePs.Top = cmdViewMainPs.Top;
				}

				lblOffshorePSName.TabIndex = 4;
				txtOffshorePSName.TabIndex = 5;
				cmdChangeOffshorePs.TabIndex = 6;
				cmdViewOffshorePs.TabIndex = 7;
				lblOnshorePSName.TabIndex = 8;
				txtOnshorePSName.TabIndex = 9;
				cmdChangeOnshorePs.TabIndex = 10;
				cmdViewOnshorePs.TabIndex = 11;
			}
			else
			{
				if (_profileTemporary.HasOffshore)
				{
					// The offshore row takes the onshore row's position (38) before the onshore
					// row moves up to 10. Reversing the order would put both rows at 10.
					txtOffshorePSName.Top = txtOnshorePSName.Top;
					lblOffshorePSName.Top = lblOnshorePSName.Top;
					cmdChangeOffshorePs.Top = cmdChangeOnshorePs.Top;
					cmdViewOffshorePs.Top = cmdViewOnshorePs.Top;

					txtOnshorePSName.Top = txtProcurementStrategyExistingName.Top;
					lblOnshorePSName.Top = lblProcurementStrategyExistingName.Top;
					cmdChangeOnshorePs.Top = cmdChangeMainPs.Top;
					cmdViewOnshorePs.Top = cmdViewMainPs.Top;
				}
				lblOnshorePSName.TabIndex = 4;
				txtOnshorePSName.TabIndex = 5;
				cmdChangeOnshorePs.TabIndex = 6;
				cmdViewOnshorePs.TabIndex = 7;
				lblOffshorePSName.TabIndex = 8;
				txtOffshorePSName.TabIndex = 9;
				cmdChangeOffshorePs.TabIndex = 10;
				cmdViewOffshorePs.TabIndex = 11;
			}
		}

		private void PopulateTechnicalDatabaseControls()
		{
			// A null property shows as an empty box rather than as the text of a null value.
			if (_profileTemporary.Properties["OffshoreTechnicalDBName"].IsNull)
				txtOffTechDbName.Text = string.Empty;
			else
				txtOffTechDbName.Text = _profileTemporary.Properties["OffshoreTechnicalDBName"].ToString();
			if (_profileTemporary.Properties["OnshoreTechnicalDBName"].IsNull)
				txtOnTechDbName.Text = string.Empty;
			else
				txtOnTechDbName.Text = _profileTemporary.Properties["OnshoreTechnicalDBName"].ToString();

			txtOffTechDbName.Visible = true;
			lblOffshoreTechName.Visible = true;
			txtOnTechDbName.Visible = true;
			lblOnshoreTechName.Visible = true;

			// The project's own side always gets the top row (text box at 20, label at 24) and the
			// other side the second row (48 and 52), so each label sits 4 px below its box.
			if (_caseToCreateIsOffshore)
			{
				txtOffTechDbName.Top = 20;
				lblOffshoreTechName.Top = 24;

				txtOnTechDbName.Top = 48;
				lblOnshoreTechName.Top = 52;

				// The second row is hidden when the project lacks that side, leaving only the
				// project's own database.
				if (!_profileTemporary.HasOnshore)
				{
					// Only the other side's row is hidden. The project's own row stays visible
					// even when its name is empty.
					txtOnTechDbName.Visible = false;
					lblOnshoreTechName.Visible = false;
					cmdChangeOnshoreRtd.Visible = false;
				}

				lblOffshoreTechName.TabIndex = 0;
				txtOffTechDbName.TabIndex = 1;
				cmdChangeOffshoreRtd.TabIndex = 2;
				
				lblOnshoreTechName.TabIndex = 3;
				txtOnTechDbName.TabIndex = 4;
				cmdChangeOnshoreRtd.TabIndex = 5;
			}
			else
			{
				txtOnTechDbName.Top = 20;
				lblOnshoreTechName.Top = 24;

				txtOffTechDbName.Top = 48;
				lblOffshoreTechName.Top = 52;

				if (!_profileTemporary.HasOffshore)
				{
					txtOffTechDbName.Visible = false;
					lblOffshoreTechName.Visible = false;
					cmdChangeOffshoreRtd.Visible = false;
				}
				
				lblOnshoreTechName.TabIndex = 0;
				txtOnTechDbName.TabIndex = 1;
				cmdChangeOnshoreRtd.TabIndex = 2;
				
				lblOffshoreTechName.TabIndex = 3;
				txtOffTechDbName.TabIndex = 4;
				cmdChangeOffshoreRtd.TabIndex = 5;
			}

			// Each Change button sits 2 px above its text box, so 20 gives 18 and 48 gives 46.
			cmdChangeOffshoreRtd.Top = txtOffTechDbName.Top - 2;
			cmdChangeOnshoreRtd.Top = txtOnTechDbName.Top - 2;
			// Both boxes are read-only; names change only through the Change buttons and their
			// selection dialogs.
			txtOffTechDbName.ReadOnly = true;
			txtOnTechDbName.ReadOnly = true;
		}

		/// <summary>
		/// For a brand-new project, this puts back the global databases captured in the
		/// constructor, including null where none was set. When adding a part, only the side being
		/// added is cleared, so the existing side is left untouched.
		/// </summary>
		private void cmdCancel_Click(object sender, System.EventArgs e)
		{
			// This uses the DomainManager singleton rather than the stored _domainManager.
			DomainManager domainManager = DomainManager.Instance();
			// Full restore only for a brand-new project. In view mode Cancel changes no database,
			// and ChangedDatabases keeps any picks already made.
			if ( _CreatingNewProject && !_addingMissingComponent )
			{
				// Restore old databases to what they were before editing started.
				JetDBReader.Technical = (JetDBReader)oldTechOffshore;
				JetDBReader.Cost = (JetDBReader)oldCostOffshore;
				JetDBReader.TechnicalOnshore = (JetDBReader)oldTechOnshore;
				JetDBReader.CostOnshore = (JetDBReader)oldCostOnshore;
				domainManager.DatabaseBinaries = oldDatabaseBinaries;
			}

			// When adding a part, the added side's cost and technical databases are both cleared
			// with empty names, whether or not OK had already loaded them.
			if (_addingMissingComponent && !_caseToCreateIsOffshore)
			{
				domainManager.SetOnshoreCostDatabase(string.Empty);
				domainManager.SetOnshoreTechnicalDatabase(string.Empty);
			}
			if (_addingMissingComponent && _caseToCreateIsOffshore)
			{
				domainManager.SetOffshoreCostDatabase(string.Empty);
				domainManager.SetOffshoreTechnicalDatabase(string.Empty);
			}
		}
	}
}
