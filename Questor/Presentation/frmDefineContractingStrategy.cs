/*
 * Builds a procurement strategy file from a dialog whose rows each pair a cost-database combo with
 * a read-only currency name and an editable exchange rate. The constructors fill only one
 * location's combos from DomainManager defaults. Each default selection raises
 * SelectedIndexChanged, so RetreiveCSInfo fills that row, and the other tab page is then removed.
 * Editing a rate copies it to every row that shows the same currency name. OK gathers the
 * selections into ContractingStrategyData, replaces any file at CsFileName through
 * CreateContractingStrategy, and keeps the dialog open on any error.
 */
using System;
using System.Windows.Forms;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain;
using System.Collections;
using System.Collections.Specialized;
using System.IO;
using System.Globalization;
using RalnoTo.Questor.SharedResources;

namespace RalnoTo.Questor.Presentation
{
    /// <summary>
    /// Dialog used to define a new procurement strategy by selecting a cost database
    /// and exchange rate for each cost centre.
    /// </summary>
    internal class frmDefineContractingStrategy : CoreUI.QuestorForm
    {
        #region Member Variables

        private Button cmdCancel;
        private System.ComponentModel.Container components = null;
        private Button cmdOK;
        /// <summary>
        /// Supplies the default databases, the filtered database lists and per-database currency
        /// info, and writes the file. Both constructors set it before any combo is filled, because
        /// SetupCombo and the SelectedIndexChanged chain call into it at once.
        /// </summary>
        private DomainManager _domainManager;
        /// <summary>
        /// True means onshore as read by IsOnshore. It is set once per constructor and read through
        /// IsOffshore and IsOnshore.
        /// </summary>
        private bool _location;
        /// <summary>
        /// Country given to the constructor. The constructors pass their parameter straight to the
        /// default-strategy lookups.
        /// </summary>
        private string _country;
        /// <summary>
        /// Strategy-level rate box in the currency group. RetreiveCSInfo has a parameter with the
        /// same name, which hides this field inside that method.
        /// </summary>
        private TextBoxExchangeRate txtExchangeRate;
        private Label lblCurrencyName;
        private Label lblExchangeRate;
        private Label label1;
        /// <summary>
        /// Limited to 3 characters by the designer and checked by TextValidating, so it cannot be
        /// left blank while focus moves on.
        /// </summary>
        private TextBox txtCurrencySymbol;
        private GroupBox gbxNewCurrency;
        /// <summary>
        /// Shared by all rate boxes once SetErrorProviders runs, and also used by TextValidating
        /// for the currency name and symbol boxes.
        /// </summary>
        private ErrorProvider eprExchangeRate;
        /// <summary>
        /// Holds an Offshore page at index 0 and an Onshore page at index 1 at design time. The
        /// constructors leave only one of them.
        /// </summary>
        private TabControl tabOffOn;
        /// <summary>
        /// Offshore rate boxes, one per cost centre. Each raises txtRates_TextChanged, which
        /// recognises it by its Name.
        /// </summary>
        private TextBoxExchangeRate txtFreightRateOff;
        private TextBoxExchangeRate txtCertificationRateOff;
        private TextBoxExchangeRate txtOpexRateOff;
        private TextBoxExchangeRate txtDesManRateOff;
        private TextBoxExchangeRate txtInstallationRateOff;
        private TextBoxExchangeRate txtLinepipeRateOff;
        private TextBoxExchangeRate txtFabricationRateOff;
        private TextBoxExchangeRate txtMaterialsRateOff;
        private TextBoxExchangeRate txtEquipmentRateOff;
        private TextBoxExchangeRate txtContingencyRateOff;
        private Label label2;
        private Label lblDBExchangeRate;
        private Label lblCostDatabase;
        /// <summary>
        /// Read-only offshore currency name boxes filled by RetreiveCSInfo. Their Text is the key
        /// used to match rows when a rate is copied.
        /// </summary>
        private TextBox txtFreightCurrencyOff;
        private TextBox txtCertificationCurrencyOff;
        private TextBox txtOpexCurrencyOff;
        private TextBox txtDesManCurrencyOff;
        private TextBox txtInstallationCurrencyOff;
        private TextBox txtLinepipeCurrencyOff;
        private TextBox txtFabricationCurrencyOff;
        private TextBox txtMaterialsCurrencyOff;
        private TextBox txtEquipmentCurrencyOff;
        private TextBox txtContingencyCurrencyOff;
        /// <summary>
        /// Caption labels whose Text SetupCombo overwrites. GetComboItem quotes that text in its
        /// missing-selection message.
        /// </summary>
        private Label lblFreight;
        /// <summary>
        /// DropDownList combos filled by SetupCombo. A change of selection goes through
        /// Combo_SelectedIndexChanged to UpdateControls.
        /// </summary>
        private ComboBox cboFreightOff;
        private Label lblCertification;
        private ComboBox cboCertificationOff;
        private Label lblOpex;
        private ComboBox cboOpexOff;
        private Label lblDesMan;
        private ComboBox cboDesManOff;
        private Label lblInstallation;
        private ComboBox cboInstallationOff;
        private Label lblLinepipe;
        private ComboBox cboLinepipeOff;
        private Label lblFabrication;
        private ComboBox cboFabricationOff;
        private Label lblMaterials;
        private ComboBox cboMaterialsOff;
        private Label lblEquipment;
        private ComboBox cboEquipmentOff;
        private Label lblContingency;
        private ComboBox cboContingencyOff;
        private Label lblContingencyOn;
        private Label lblCostDatabaseOn;
        private Label label5;
        private Label lblDBExchangeRateOn;
        private Label lblEquipmentOn;
        private Label lblMaterialsOn;
        private Label lblFabricationOn;
        private Label lblLinepipeOn;
        private Label lblDesManOn;
        private Label lblOpexOn;
        /// <summary>
        /// Onshore combos. They are filled only when the onshore location is chosen, and stay empty
        /// otherwise.
        /// </summary>
        private ComboBox cboContingencyOn;
        private ComboBox cboEquipmentOn;
        private ComboBox cboMaterialsOn;
        private ComboBox cboFabricationOn;
        private ComboBox cboLinepipeOn;
        private ComboBox cboOpexOn;
        private ComboBox cboDesManOn;
        /// <summary>
        /// Onshore currency name boxes. On a form built for offshore they keep empty text, so
        /// onshore rows never match an offshore currency.
        /// </summary>
        private TextBox txtContingencyCurrencyOn;
        private TextBox txtEquipmentCurrencyOn;
        private TextBox txtMaterialsCurrencyOn;
        private TextBox txtFabricationCurrencyOn;
        private TextBox txtLinepipeCurrencyOn;
        private TextBox txtDesManCurrencyOn;
        private TextBox txtOpexCurrencyOn;
        private TabPage tabOffshore;
        private TabPage tabOnshore;
        private ComboBox cboConstructionOn;
        private TextBox txtConstructionCurrencyOn;
        /// <summary>
        /// Onshore rate boxes. On a form built for offshore they keep their designer text of 0.
        /// </summary>
        private TextBoxExchangeRate txtContingencyRateOn;
        private TextBoxExchangeRate txtMaterialsRateOn;
        private TextBoxExchangeRate txtFabricationRateOn;
        private TextBoxExchangeRate txtLinepipeRateOn;
        private TextBoxExchangeRate txtConstructionRateOn;
        private TextBoxExchangeRate txtDesManRateOn;
        private TextBoxExchangeRate txtEquipmentRateOn;
        private Label lblConstructionOn;
        private TextBoxExchangeRate txtOpexRateOn;
        private TextBoxExchangeRate txtCertificationRateOn;
        private TextBox txtCertificationCurrencyOn;
        private ComboBox cboCertificationOn;
        private Label lblCertificationOn;
        /// <summary>
        /// Limited to 12 characters by the designer and checked by TextValidating like the symbol
        /// box.
        /// </summary>
        private TextBox txtCurrencyName;

        #endregion Member Variables


        /// <summary>
        /// cmdOK_Click uses this to choose which data builder runs, and passes it on to
        /// CreateContractingStrategy.
        /// </summary>
        internal bool IsOffshore
        {
            get { return !_location; }
        }

        /// <summary>
        /// Always the opposite of IsOffshore, since both read the same field.
        /// </summary>
        internal bool IsOnshore
        {
            get { return _location; }
        }

        /// <summary>
        /// The order of this array is the index contract with FillOffshoreCombosWithValues. Element
        /// 0 must be Equipment and element 9 must be Freight. Reordering one side without the other
        /// gives a cost centre the wrong default database.
        /// </summary>
        private string[] GetOffshoreCostCentres
        {
            get
            {
                // A new array is built on each read, so no caller can change the list that later
                // reads return.
                return new string[]{
                                        "Equipment_OFF",
                                        "Contingency_OFF",
                                        "Materials_OFF",
                                        "Linepipe_OFF",
                                        "Fabrication_OFF",
                                        "Installation_OFF",
                                        "DesMan_OFF",
                                        "Opex_OFF",
                                        "Certification_OFF",
                                        "Freight_OFF"
                                   };
            }
        }

        /// <summary>
        /// The order of this array is the index contract with FillOnshoreCombosWithValues. Element
        /// 7 is Certification and element 8 is Opex, which is not the offshore order. Keep both
        /// sides aligned.
        /// </summary>
        private string[] GetOnshoreCostCentres
        {
            get
            {
                // Nine entries. Construction stands where offshore has Installation, and there is
                // no Freight.
                return new string[]{
                                        "Equipment_ON",
                                        "Contingency_ON",
                                        "Materials_ON",
                                        "Linepipe_ON",
                                        "Fabrication_ON",
                                        "Construction_ON",
                                        "DesMan_ON",
                                        "Certification_ON",
                                        "Opex_ON"
                                   };
            }
        }

        /// <summary>
        /// Expects at least ten defaults indexed as in GetOffshoreCostCentres. A shorter array
        /// throws IndexOutOfRangeException while the form is being built.
        /// </summary>
        private void FillOffshoreCombosWithValues(string[] defaultOffCS)
        {
            // SetupCombo appends to Items without clearing them, so each combo is filled by one
            // call per form. true selects the offshore database list.
            SetupCombo(lblEquipment, cboEquipmentOff, "Equipment", defaultOffCS[0], true);
            SetupCombo(lblContingency, cboContingencyOff, "Contingency", defaultOffCS[1], true);
            SetupCombo(lblMaterials, cboMaterialsOff, "Materials", defaultOffCS[2], true);
            SetupCombo(lblLinepipe, cboLinepipeOff, "Linepipe", defaultOffCS[3], true);
            SetupCombo(lblFabrication, cboFabricationOff, "Fabrication", defaultOffCS[4], true);
            SetupCombo(lblInstallation, cboInstallationOff, "Installation", defaultOffCS[5], true);
            SetupCombo(lblDesMan, cboDesManOff, "Design and Project management", defaultOffCS[6], true);
            SetupCombo(lblOpex, cboOpexOff, "OPEX", defaultOffCS[7], true);
            SetupCombo(lblCertification, cboCertificationOff, "Certification", defaultOffCS[8], true);
            SetupCombo(lblFreight, cboFreightOff, "Freight", defaultOffCS[9], true);
        }

        /// <summary>
        /// Expects at least nine defaults indexed as in GetOnshoreCostCentres. The captions set
        /// here replace the designer label text, so "Prefabrication" is the name used in the
        /// missing-selection message.
        /// </summary>
        private void FillOnshoreCombosWithValues(string[] defaultOnCS)
        {
            // false makes SetupCombo read the onshore database list for every row here.
            SetupCombo(lblEquipmentOn, cboEquipmentOn, "Equipment", defaultOnCS[0], false);
            SetupCombo(lblContingencyOn, cboContingencyOn, "Contingency", defaultOnCS[1], false);
            SetupCombo(lblMaterialsOn, cboMaterialsOn, "Materials", defaultOnCS[2], false);
            SetupCombo(lblLinepipeOn, cboLinepipeOn, "Linepipe", defaultOnCS[3], false);
            SetupCombo(lblFabricationOn, cboFabricationOn, "Prefabrication", defaultOnCS[4], false);
            SetupCombo(lblConstructionOn, cboConstructionOn, "Construction", defaultOnCS[5], false);
            SetupCombo(lblDesManOn, cboDesManOn, "Design and Project management", defaultOnCS[6], false);
            SetupCombo(lblCertificationOn, cboCertificationOn, "Certification", defaultOnCS[7], false);
            SetupCombo(lblOpexOn, cboOpexOn, "OPEX", defaultOnCS[8], false);
        }

        /// <summary>
        /// Called only by the two static factories below. It lets the stored location and the kept
        /// tab page be set by separate flags.
        /// </summary>
        private frmDefineContractingStrategy(DomainManager domainManager, string country, string csFileName, bool offshoreCase, bool createOffshore)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Set before the combos are filled, because selecting a default calls
            // GetContractingStrategyInfo through this field.
            _domainManager = domainManager;
            _country = country;
            // The setter also derives CsName, so this assignment must come before the title below
            // uses it.
            this.CsFileName = csFileName;
            // _location is stored without negation here. With offshoreCase = true, IsOnshore
            // becomes true and the OK handler builds onshore data.
            _location = offshoreCase;

            // Replaces the designer placeholder caption with a two-line one, on both pages.
            this.lblDBExchangeRate.Text = "Exchange rate " + Environment.NewLine + "(per US$)";
            this.lblDBExchangeRateOn.Text = "Exchange rate " + Environment.NewLine + "(per US$)";         

            // For a file name such as Plan.xml, the title reads "Define procurement strategy -
            // Plan".
            this.Text = "Define procurement strategy - " + CsName;

            // The combo set filled here is chosen by offshoreCase, while the visible page is
            // chosen separately by createOffshore.
            if (offshoreCase)
            {
                // The country picks the defaults. The returned array must be indexed like
                // GetOnshoreCostCentres.
                FillOnshoreCombosWithValues(domainManager.DefaultContractingStrategyOnshore(GetOnshoreCostCentres, country));
            }
            else
            {
                // Same lookup for offshore. The returned array must follow GetOffshoreCostCentres
                // order.
                FillOffshoreCombosWithValues(domainManager.DefaultContractingStrategyOffshore(GetOffshoreCostCentres, country));
            }

            // Null arguments are acceptable because the handler reads neither. This places the
            // buttons inside the client area before the form is shown.
            frmDefineContractingStrategy_Resize(null, null);
            // Runs after the combos are filled. The rate writes made while filling raise
            // TextChanged but not Validating, so no box has created its own provider yet.
            SetErrorProviders();

            // Both pages are captured before Clear, because TabPages[0] and [1] no longer exist
            // afterwards. Only one page is added back, so index 0 then refers to whichever page
            // was kept.
            TabPage offshoreTab = tabOffOn.TabPages[0];
            TabPage onshoreTab = tabOffOn.TabPages[1];
            // Removing a page keeps its controls in the fields. The rows of the hidden page still
            // exist, but their combos stay empty.
            tabOffOn.TabPages.Clear();
            if (createOffshore)
                tabOffOn.TabPages.Add(offshoreTab);
            else
                tabOffOn.TabPages.Add(onshoreTab);

            // Gives focus to the single remaining page.
            tabOffOn.TabPages[0].Select();
        }

        /// <summary>
        /// Public entry where one flag drives both the stored location and the kept page. The data
        /// built on OK therefore always matches the visible page.
        /// </summary>
        public frmDefineContractingStrategy(DomainManager domainManager, string country, string csFileName, bool offshoreCase)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            _domainManager = domainManager;
            _country = country;
            // As in the private constructor, this fills CsName before the title is set.
            this.CsFileName = csFileName;

            // _location holds true for onshore, so IsOffshore reads it negated. Passing
            // offshoreCase = true therefore makes IsOffshore true.
            _location = !offshoreCase;

            this.lblDBExchangeRate.Text = "Exchange rate " + Environment.NewLine + "(per US$)";
            this.lblDBExchangeRateOn.Text = "Exchange rate " + Environment.NewLine + "(per US$)";

            this.Text = "Define procurement strategy - " + CsName;

            // Reads the _location just assigned. For offshoreCase = true, _location is false,
            // IsOffshore is true, and the offshore combos are filled.
            if (IsOffshore)
            {
                FillOffshoreCombosWithValues(domainManager.DefaultContractingStrategyOffshore(GetOffshoreCostCentres, country));
            }
            else
            {
                FillOnshoreCombosWithValues(domainManager.DefaultContractingStrategyOnshore(GetOnshoreCostCentres, country));
            }

            // Null arguments are acceptable because the resize handler reads neither.
            frmDefineContractingStrategy_Resize(null, null);
            // Runs after filling, for the same reason as in the private constructor.
            SetErrorProviders();

            // Both pages are captured before Clear, because TabPages[0] and [1] no longer exist
            // afterwards. Only one page is added back, so index 0 then refers to whichever page
            // was kept.
            TabPage offshoreTab = tabOffOn.TabPages[0];
            TabPage onshoreTab = tabOffOn.TabPages[1];
            tabOffOn.TabPages.Clear();
            // The same flag that set _location also picks the page, so the kept page and the data
            // built on OK agree.
            if (offshoreCase)
                tabOffOn.TabPages.Add(offshoreTab);
            else
                tabOffOn.TabPages.Add(onshoreTab);

            tabOffOn.TabPages[0].Select();
            
        }

        /// <summary>
        /// The csName argument is passed as the file name parameter. CsName is then derived from it
        /// without its extension.
        /// </summary>
        public static frmDefineContractingStrategy AddOnshoreContractingStrategy(DomainManager domainManager, string country, string csName)
        {
            // Passes offshoreCase = true and createOffshore = false, so the stored location is
            // onshore and the Onshore page is the one kept.
            return new frmDefineContractingStrategy(domainManager, country, csName, true, false);
        }

        /// <summary>
        /// Same argument handling as the onshore factory. Only the two flags differ.
        /// </summary>
        public static frmDefineContractingStrategy AddOffshoreContractingStrategy(DomainManager domainManager, string country, string csName)
        {
            // Passes offshoreCase = false and createOffshore = true, so the stored location is
            // offshore and the Offshore page is the one kept.
            return new frmDefineContractingStrategy(domainManager, country, csName, false, true);
        }

        /// <summary>
        /// Path of the strategy file. cmdOK_Click deletes any file at this path and then has a new
        /// one written there.
        /// </summary>
        private string _csFileName;
        /// <summary>
        /// Written only in the constructors. The setter keeps CsName in step with the path.
        /// </summary>
        private string CsFileName
        {
            get { return _csFileName; }
            set
            {
                _csFileName = value;
                // Path.GetFileNameWithoutExtension returns the bare name, so Plan.xml becomes
                // Plan. A null path gives a null name.
                _csName = Path.GetFileNameWithoutExtension(_csFileName);
            }
        }

        private string _csName;
        /// <summary>
        /// Used in the window title, and passed as the strategy name to CreateContractingStrategy.
        /// </summary>
        private string CsName { get { return _csName; } }

        /// <summary>
        /// Lets the caller read the path after the dialog closes. It is the value given to the
        /// constructor, unchanged.
        /// </summary>
        public string NewContractingStrategyFile
        {
            get { return this.CsFileName; }
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components owns the ErrorProvider created in InitializeComponent, so disposing
				// it also releases the shared provider.
				if (components != null)
				{
					components.Dispose();
				}
			}
			// Base disposal still runs when disposing is false, so unmanaged parts of the form are
			// released in both cases.
			base.Dispose( disposing );
		}

	
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDefineContractingStrategy));
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdOK = new System.Windows.Forms.Button();
            this.gbxNewCurrency = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCurrencySymbol = new System.Windows.Forms.TextBox();
            this.lblExchangeRate = new System.Windows.Forms.Label();
            this.lblCurrencyName = new System.Windows.Forms.Label();
            this.txtCurrencyName = new System.Windows.Forms.TextBox();
            this.txtExchangeRate = new RalnoTo.Questor.Presentation.frmDefineContractingStrategy.TextBoxExchangeRate();
            this.eprExchangeRate = new System.Windows.Forms.ErrorProvider(this.components);
            this.tabOffOn = new System.Windows.Forms.TabControl();
            this.tabOffshore = new System.Windows.Forms.TabPage();
            this.txtFreightRateOff = new RalnoTo.Questor.Presentation.frmDefineContractingStrategy.TextBoxExchangeRate();
            this.txtCertificationRateOff = new RalnoTo.Questor.Presentation.frmDefineContractingStrategy.TextBoxExchangeRate();
            this.txtOpexRateOff = new RalnoTo.Questor.Presentation.frmDefineContractingStrategy.TextBoxExchangeRate();
            this.txtDesManRateOff = new RalnoTo.Questor.Presentation.frmDefineContractingStrategy.TextBoxExchangeRate();
            this.txtInstallationRateOff = new RalnoTo.Questor.Presentation.frmDefineContractingStrategy.TextBoxExchangeRate();
            this.txtLinepipeRateOff = new RalnoTo.Questor.Presentation.frmDefineContractingStrategy.TextBoxExchangeRate();
            this.txtFabricationRateOff = new RalnoTo.Questor.Presentation.frmDefineContractingStrategy.TextBoxExchangeRate();
            this.txtMaterialsRateOff = new RalnoTo.Questor.Presentation.frmDefineContractingStrategy.TextBoxExchangeRate();
            this.txtEquipmentRateOff = new RalnoTo.Questor.Presentation.frmDefineContractingStrategy.TextBoxExchangeRate();
            this.txtContingencyRateOff = new RalnoTo.Questor.Presentation.frmDefineContractingStrategy.TextBoxExchangeRate();
            this.label2 = new System.Windows.Forms.Label();
            this.lblDBExchangeRate = new System.Windows.Forms.Label();
            this.lblCostDatabase = new System.Windows.Forms.Label();
            this.txtFreightCurrencyOff = new System.Windows.Forms.TextBox();
            this.txtCertificationCurrencyOff = new System.Windows.Forms.TextBox();
            this.txtOpexCurrencyOff = new System.Windows.Forms.TextBox();
            this.txtDesManCurrencyOff = new System.Windows.Forms.TextBox();
            this.txtInstallationCurrencyOff = new System.Windows.Forms.TextBox();
            this.txtLinepipeCurrencyOff = new System.Windows.Forms.TextBox();
            this.txtFabricationCurrencyOff = new System.Windows.Forms.TextBox();
            this.txtMaterialsCurrencyOff = new System.Windows.Forms.TextBox();
            this.txtEquipmentCurrencyOff = new System.Windows.Forms.TextBox();
            this.txtContingencyCurrencyOff = new System.Windows.Forms.TextBox();
            this.cboFreightOff = new System.Windows.Forms.ComboBox();
            this.cboCertificationOff = new System.Windows.Forms.ComboBox();
            this.cboOpexOff = new System.Windows.Forms.ComboBox();
            this.cboDesManOff = new System.Windows.Forms.ComboBox();
            this.cboInstallationOff = new System.Windows.Forms.ComboBox();
            this.cboLinepipeOff = new System.Windows.Forms.ComboBox();
            this.cboFabricationOff = new System.Windows.Forms.ComboBox();
            this.cboMaterialsOff = new System.Windows.Forms.ComboBox();
            this.cboEquipmentOff = new System.Windows.Forms.ComboBox();
            this.cboContingencyOff = new System.Windows.Forms.ComboBox();
            this.lblContingency = new System.Windows.Forms.Label();
            this.lblEquipment = new System.Windows.Forms.Label();
            this.lblFreight = new System.Windows.Forms.Label();
            this.lblCertification = new System.Windows.Forms.Label();
            this.lblOpex = new System.Windows.Forms.Label();
            this.lblDesMan = new System.Windows.Forms.Label();
            this.lblInstallation = new System.Windows.Forms.Label();
            this.lblLinepipe = new System.Windows.Forms.Label();
            this.lblFabrication = new System.Windows.Forms.Label();
            this.lblMaterials = new System.Windows.Forms.Label();
            this.tabOnshore = new System.Windows.Forms.TabPage();
            this.txtCertificationRateOn = new RalnoTo.Questor.Presentation.frmDefineContractingStrategy.TextBoxExchangeRate();
            this.txtCertificationCurrencyOn = new System.Windows.Forms.TextBox();
            this.cboCertificationOn = new System.Windows.Forms.ComboBox();
            this.lblCertificationOn = new System.Windows.Forms.Label();
            this.txtEquipmentRateOn = new RalnoTo.Questor.Presentation.frmDefineContractingStrategy.TextBoxExchangeRate();
            this.txtOpexRateOn = new RalnoTo.Questor.Presentation.frmDefineContractingStrategy.TextBoxExchangeRate();
            this.txtDesManRateOn = new RalnoTo.Questor.Presentation.frmDefineContractingStrategy.TextBoxExchangeRate();
            this.txtConstructionRateOn = new RalnoTo.Questor.Presentation.frmDefineContractingStrategy.TextBoxExchangeRate();
            this.txtLinepipeRateOn = new RalnoTo.Questor.Presentation.frmDefineContractingStrategy.TextBoxExchangeRate();
            this.txtFabricationRateOn = new RalnoTo.Questor.Presentation.frmDefineContractingStrategy.TextBoxExchangeRate();
            this.txtMaterialsRateOn = new RalnoTo.Questor.Presentation.frmDefineContractingStrategy.TextBoxExchangeRate();
            this.txtContingencyRateOn = new RalnoTo.Questor.Presentation.frmDefineContractingStrategy.TextBoxExchangeRate();
            this.txtOpexCurrencyOn = new System.Windows.Forms.TextBox();
            this.txtDesManCurrencyOn = new System.Windows.Forms.TextBox();
            this.txtConstructionCurrencyOn = new System.Windows.Forms.TextBox();
            this.txtLinepipeCurrencyOn = new System.Windows.Forms.TextBox();
            this.txtFabricationCurrencyOn = new System.Windows.Forms.TextBox();
            this.txtMaterialsCurrencyOn = new System.Windows.Forms.TextBox();
            this.txtEquipmentCurrencyOn = new System.Windows.Forms.TextBox();
            this.txtContingencyCurrencyOn = new System.Windows.Forms.TextBox();
            this.cboDesManOn = new System.Windows.Forms.ComboBox();
            this.cboOpexOn = new System.Windows.Forms.ComboBox();
            this.cboConstructionOn = new System.Windows.Forms.ComboBox();
            this.cboLinepipeOn = new System.Windows.Forms.ComboBox();
            this.cboFabricationOn = new System.Windows.Forms.ComboBox();
            this.cboMaterialsOn = new System.Windows.Forms.ComboBox();
            this.cboEquipmentOn = new System.Windows.Forms.ComboBox();
            this.cboContingencyOn = new System.Windows.Forms.ComboBox();
            this.lblOpexOn = new System.Windows.Forms.Label();
            this.lblDesManOn = new System.Windows.Forms.Label();
            this.lblConstructionOn = new System.Windows.Forms.Label();
            this.lblLinepipeOn = new System.Windows.Forms.Label();
            this.lblFabricationOn = new System.Windows.Forms.Label();
            this.lblMaterialsOn = new System.Windows.Forms.Label();
            this.lblEquipmentOn = new System.Windows.Forms.Label();
            this.lblDBExchangeRateOn = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblCostDatabaseOn = new System.Windows.Forms.Label();
            this.lblContingencyOn = new System.Windows.Forms.Label();
            this.gbxNewCurrency.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eprExchangeRate)).BeginInit();
            this.tabOffOn.SuspendLayout();
            this.tabOffshore.SuspendLayout();
            this.tabOnshore.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCancel.CausesValidation = false;
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdCancel.Location = new System.Drawing.Point(491, -153);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 3;
            this.cmdCancel.Text = "Cancel";
            // 
            // cmdOK
            // 
            this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdOK.Location = new System.Drawing.Point(407, -153);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 2;
            this.cmdOK.Text = "OK";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // gbxNewCurrency
            // 
            this.gbxNewCurrency.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
            this.gbxNewCurrency.Controls.Add(this.label1);
            this.gbxNewCurrency.Controls.Add(this.txtCurrencySymbol);
            this.gbxNewCurrency.Controls.Add(this.lblExchangeRate);
            this.gbxNewCurrency.Controls.Add(this.lblCurrencyName);
            this.gbxNewCurrency.Controls.Add(this.txtCurrencyName);
            this.gbxNewCurrency.Controls.Add(this.txtExchangeRate);
            this.gbxNewCurrency.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbxNewCurrency.Location = new System.Drawing.Point(8, 4);
            this.gbxNewCurrency.Name = "gbxNewCurrency";
            this.gbxNewCurrency.Size = new System.Drawing.Size(561, 48);
            this.gbxNewCurrency.TabIndex = 0;
            this.gbxNewCurrency.TabStop = false;
            this.gbxNewCurrency.Text = "New procurement strategy currency";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(180, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "Symbol";
            // 
            // txtCurrencySymbol
            // 
            this.txtCurrencySymbol.Location = new System.Drawing.Point(232, 20);
            this.txtCurrencySymbol.MaxLength = 3;
            this.txtCurrencySymbol.Name = "txtCurrencySymbol";
            this.txtCurrencySymbol.Size = new System.Drawing.Size(40, 20);
            this.txtCurrencySymbol.TabIndex = 3;
            this.txtCurrencySymbol.Text = "$";
            this.txtCurrencySymbol.Validating += new System.ComponentModel.CancelEventHandler(this.TextValidating);
            // 
            // lblExchangeRate
            // 
            this.lblExchangeRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblExchangeRate.Location = new System.Drawing.Point(339, 24);
            this.lblExchangeRate.Name = "lblExchangeRate";
            this.lblExchangeRate.Size = new System.Drawing.Size(144, 16);
            this.lblExchangeRate.TabIndex = 4;
            this.lblExchangeRate.Text = "Exchange rate (per US$)";
            // 
            // lblCurrencyName
            // 
            this.lblCurrencyName.Location = new System.Drawing.Point(12, 24);
            this.lblCurrencyName.Name = "lblCurrencyName";
            this.lblCurrencyName.Size = new System.Drawing.Size(44, 16);
            this.lblCurrencyName.TabIndex = 0;
            this.lblCurrencyName.Text = "Name";
            // 
            // txtCurrencyName
            // 
            this.txtCurrencyName.Location = new System.Drawing.Point(65, 20);
            this.txtCurrencyName.MaxLength = 12;
            this.txtCurrencyName.Name = "txtCurrencyName";
            this.txtCurrencyName.Size = new System.Drawing.Size(100, 20);
            this.txtCurrencyName.TabIndex = 1;
            this.txtCurrencyName.Text = "US Dollars";
            this.txtCurrencyName.Validating += new System.ComponentModel.CancelEventHandler(this.TextValidating);
            // 
            // txtExchangeRate
            // 
            this.txtExchangeRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtExchangeRate.errorProvider = null;
            this.txtExchangeRate.Location = new System.Drawing.Point(491, 20);
            this.txtExchangeRate.MaxLength = 7;
            this.txtExchangeRate.Name = "txtExchangeRate";
            this.txtExchangeRate.Size = new System.Drawing.Size(44, 20);
            this.txtExchangeRate.TabIndex = 5;
            this.txtExchangeRate.Text = "1";
            this.txtExchangeRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtExchangeRate.Value = 1;
            // 
            // eprExchangeRate
            // 
            this.eprExchangeRate.ContainerControl = this;
            // 
            // tabOffOn
            // 
            this.tabOffOn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
            this.tabOffOn.Controls.Add(this.tabOffshore);
            this.tabOffOn.Controls.Add(this.tabOnshore);
            this.tabOffOn.Location = new System.Drawing.Point(8, 55);
            this.tabOffOn.Name = "tabOffOn";
            this.tabOffOn.SelectedIndex = 0;
            this.tabOffOn.Size = new System.Drawing.Size(563, 329);
            this.tabOffOn.TabIndex = 1;
            // 
            // tabOffshore
            // 
            this.tabOffshore.Controls.Add(this.txtFreightRateOff);
            this.tabOffshore.Controls.Add(this.txtCertificationRateOff);
            this.tabOffshore.Controls.Add(this.txtOpexRateOff);
            this.tabOffshore.Controls.Add(this.txtDesManRateOff);
            this.tabOffshore.Controls.Add(this.txtInstallationRateOff);
            this.tabOffshore.Controls.Add(this.txtLinepipeRateOff);
            this.tabOffshore.Controls.Add(this.txtFabricationRateOff);
            this.tabOffshore.Controls.Add(this.txtMaterialsRateOff);
            this.tabOffshore.Controls.Add(this.txtEquipmentRateOff);
            this.tabOffshore.Controls.Add(this.txtContingencyRateOff);
            this.tabOffshore.Controls.Add(this.label2);
            this.tabOffshore.Controls.Add(this.lblDBExchangeRate);
            this.tabOffshore.Controls.Add(this.lblCostDatabase);
            this.tabOffshore.Controls.Add(this.txtFreightCurrencyOff);
            this.tabOffshore.Controls.Add(this.txtCertificationCurrencyOff);
            this.tabOffshore.Controls.Add(this.txtOpexCurrencyOff);
            this.tabOffshore.Controls.Add(this.txtDesManCurrencyOff);
            this.tabOffshore.Controls.Add(this.txtInstallationCurrencyOff);
            this.tabOffshore.Controls.Add(this.txtLinepipeCurrencyOff);
            this.tabOffshore.Controls.Add(this.txtFabricationCurrencyOff);
            this.tabOffshore.Controls.Add(this.txtMaterialsCurrencyOff);
            this.tabOffshore.Controls.Add(this.txtEquipmentCurrencyOff);
            this.tabOffshore.Controls.Add(this.txtContingencyCurrencyOff);
            this.tabOffshore.Controls.Add(this.cboFreightOff);
            this.tabOffshore.Controls.Add(this.cboCertificationOff);
            this.tabOffshore.Controls.Add(this.cboOpexOff);
            this.tabOffshore.Controls.Add(this.cboDesManOff);
            this.tabOffshore.Controls.Add(this.cboInstallationOff);
            this.tabOffshore.Controls.Add(this.cboLinepipeOff);
            this.tabOffshore.Controls.Add(this.cboFabricationOff);
            this.tabOffshore.Controls.Add(this.cboMaterialsOff);
            this.tabOffshore.Controls.Add(this.cboEquipmentOff);
            this.tabOffshore.Controls.Add(this.cboContingencyOff);
            this.tabOffshore.Controls.Add(this.lblContingency);
            this.tabOffshore.Controls.Add(this.lblEquipment);
            this.tabOffshore.Controls.Add(this.lblFreight);
            this.tabOffshore.Controls.Add(this.lblCertification);
            this.tabOffshore.Controls.Add(this.lblOpex);
            this.tabOffshore.Controls.Add(this.lblDesMan);
            this.tabOffshore.Controls.Add(this.lblInstallation);
            this.tabOffshore.Controls.Add(this.lblLinepipe);
            this.tabOffshore.Controls.Add(this.lblFabrication);
            this.tabOffshore.Controls.Add(this.lblMaterials);
            this.tabOffshore.Location = new System.Drawing.Point(4, 22);
            this.tabOffshore.Name = "tabOffshore";
            this.tabOffshore.Size = new System.Drawing.Size(555, 303);
            this.tabOffshore.TabIndex = 0;
            this.tabOffshore.Text = "Offshore";
            // 
            // txtFreightRateOff
            // 
            this.txtFreightRateOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFreightRateOff.errorProvider = null;
            this.txtFreightRateOff.Location = new System.Drawing.Point(494, 275);
            this.txtFreightRateOff.MaxLength = 7;
            this.txtFreightRateOff.Name = "txtFreightRateOff";
            this.txtFreightRateOff.Size = new System.Drawing.Size(45, 20);
            this.txtFreightRateOff.TabIndex = 42;
            this.txtFreightRateOff.Text = "0";
            this.txtFreightRateOff.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFreightRateOff.Value = 0;
            this.txtFreightRateOff.TextChanged += new System.EventHandler(this.txtRates_TextChanged);
            // 
            // txtCertificationRateOff
            // 
            this.txtCertificationRateOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCertificationRateOff.errorProvider = null;
            this.txtCertificationRateOff.Location = new System.Drawing.Point(494, 250);
            this.txtCertificationRateOff.MaxLength = 7;
            this.txtCertificationRateOff.Name = "txtCertificationRateOff";
            this.txtCertificationRateOff.Size = new System.Drawing.Size(45, 20);
            this.txtCertificationRateOff.TabIndex = 38;
            this.txtCertificationRateOff.Text = "0";
            this.txtCertificationRateOff.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCertificationRateOff.Value = 0;
            this.txtCertificationRateOff.TextChanged += new System.EventHandler(this.txtRates_TextChanged);
            // 
            // txtOpexRateOff
            // 
            this.txtOpexRateOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOpexRateOff.errorProvider = null;
            this.txtOpexRateOff.Location = new System.Drawing.Point(494, 225);
            this.txtOpexRateOff.MaxLength = 7;
            this.txtOpexRateOff.Name = "txtOpexRateOff";
            this.txtOpexRateOff.Size = new System.Drawing.Size(45, 20);
            this.txtOpexRateOff.TabIndex = 34;
            this.txtOpexRateOff.Text = "0";
            this.txtOpexRateOff.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOpexRateOff.Value = 0;
            this.txtOpexRateOff.TextChanged += new System.EventHandler(this.txtRates_TextChanged);
            // 
            // txtDesManRateOff
            // 
            this.txtDesManRateOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDesManRateOff.errorProvider = null;
            this.txtDesManRateOff.Location = new System.Drawing.Point(494, 200);
            this.txtDesManRateOff.MaxLength = 7;
            this.txtDesManRateOff.Name = "txtDesManRateOff";
            this.txtDesManRateOff.Size = new System.Drawing.Size(45, 20);
            this.txtDesManRateOff.TabIndex = 30;
            this.txtDesManRateOff.Text = "0";
            this.txtDesManRateOff.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDesManRateOff.Value = 0;
            this.txtDesManRateOff.TextChanged += new System.EventHandler(this.txtRates_TextChanged);
            // 
            // txtInstallationRateOff
            // 
            this.txtInstallationRateOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtInstallationRateOff.errorProvider = null;
            this.txtInstallationRateOff.Location = new System.Drawing.Point(494, 175);
            this.txtInstallationRateOff.MaxLength = 7;
            this.txtInstallationRateOff.Name = "txtInstallationRateOff";
            this.txtInstallationRateOff.Size = new System.Drawing.Size(45, 20);
            this.txtInstallationRateOff.TabIndex = 26;
            this.txtInstallationRateOff.Text = "0";
            this.txtInstallationRateOff.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtInstallationRateOff.Value = 0;
            this.txtInstallationRateOff.TextChanged += new System.EventHandler(this.txtRates_TextChanged);
            // 
            // txtLinepipeRateOff
            // 
            this.txtLinepipeRateOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLinepipeRateOff.errorProvider = null;
            this.txtLinepipeRateOff.Location = new System.Drawing.Point(494, 150);
            this.txtLinepipeRateOff.MaxLength = 7;
            this.txtLinepipeRateOff.Name = "txtLinepipeRateOff";
            this.txtLinepipeRateOff.Size = new System.Drawing.Size(45, 20);
            this.txtLinepipeRateOff.TabIndex = 22;
            this.txtLinepipeRateOff.Text = "0";
            this.txtLinepipeRateOff.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLinepipeRateOff.Value = 0;
            this.txtLinepipeRateOff.TextChanged += new System.EventHandler(this.txtRates_TextChanged);
            // 
            // txtFabricationRateOff
            // 
            this.txtFabricationRateOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFabricationRateOff.errorProvider = null;
            this.txtFabricationRateOff.Location = new System.Drawing.Point(494, 125);
            this.txtFabricationRateOff.MaxLength = 7;
            this.txtFabricationRateOff.Name = "txtFabricationRateOff";
            this.txtFabricationRateOff.Size = new System.Drawing.Size(45, 20);
            this.txtFabricationRateOff.TabIndex = 18;
            this.txtFabricationRateOff.Text = "0";
            this.txtFabricationRateOff.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFabricationRateOff.Value = 0;
            this.txtFabricationRateOff.TextChanged += new System.EventHandler(this.txtRates_TextChanged);
            // 
            // txtMaterialsRateOff
            // 
            this.txtMaterialsRateOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMaterialsRateOff.errorProvider = null;
            this.txtMaterialsRateOff.Location = new System.Drawing.Point(494, 100);
            this.txtMaterialsRateOff.MaxLength = 7;
            this.txtMaterialsRateOff.Name = "txtMaterialsRateOff";
            this.txtMaterialsRateOff.Size = new System.Drawing.Size(45, 20);
            this.txtMaterialsRateOff.TabIndex = 14;
            this.txtMaterialsRateOff.Text = "0";
            this.txtMaterialsRateOff.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMaterialsRateOff.Value = 0;
            this.txtMaterialsRateOff.TextChanged += new System.EventHandler(this.txtRates_TextChanged);
            // 
            // txtEquipmentRateOff
            // 
            this.txtEquipmentRateOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEquipmentRateOff.errorProvider = null;
            this.txtEquipmentRateOff.Location = new System.Drawing.Point(494, 75);
            this.txtEquipmentRateOff.MaxLength = 7;
            this.txtEquipmentRateOff.Name = "txtEquipmentRateOff";
            this.txtEquipmentRateOff.Size = new System.Drawing.Size(45, 20);
            this.txtEquipmentRateOff.TabIndex = 10;
            this.txtEquipmentRateOff.Text = "0";
            this.txtEquipmentRateOff.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtEquipmentRateOff.Value = 0;
            this.txtEquipmentRateOff.TextChanged += new System.EventHandler(this.txtRates_TextChanged);
            // 
            // txtContingencyRateOff
            // 
            this.txtContingencyRateOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtContingencyRateOff.errorProvider = null;
            this.txtContingencyRateOff.Location = new System.Drawing.Point(494, 50);
            this.txtContingencyRateOff.MaxLength = 7;
            this.txtContingencyRateOff.Name = "txtContingencyRateOff";
            this.txtContingencyRateOff.Size = new System.Drawing.Size(45, 20);
            this.txtContingencyRateOff.TabIndex = 6;
            this.txtContingencyRateOff.Text = "0";
            this.txtContingencyRateOff.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtContingencyRateOff.Value = 0;
            this.txtContingencyRateOff.TextChanged += new System.EventHandler(this.txtRates_TextChanged);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label2.Location = new System.Drawing.Point(387, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Currency";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDBExchangeRate
            // 
            this.lblDBExchangeRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDBExchangeRate.Location = new System.Drawing.Point(487, 8);
            this.lblDBExchangeRate.Name = "lblDBExchangeRate";
            this.lblDBExchangeRate.Size = new System.Drawing.Size(64, 40);
            this.lblDBExchangeRate.TabIndex = 2;
            this.lblDBExchangeRate.Text = "*Exchange rate per US$*";
            this.lblDBExchangeRate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCostDatabase
            // 
            this.lblCostDatabase.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblCostDatabase.Location = new System.Drawing.Point(176, 32);
            this.lblCostDatabase.Name = "lblCostDatabase";
            this.lblCostDatabase.Size = new System.Drawing.Size(124, 12);
            this.lblCostDatabase.TabIndex = 0;
            this.lblCostDatabase.Text = "Cost database";
            // 
            // txtFreightCurrencyOff
            // 
            this.txtFreightCurrencyOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFreightCurrencyOff.Location = new System.Drawing.Point(388, 275);
            this.txtFreightCurrencyOff.Name = "txtFreightCurrencyOff";
            this.txtFreightCurrencyOff.ReadOnly = true;
            this.txtFreightCurrencyOff.Size = new System.Drawing.Size(100, 20);
            this.txtFreightCurrencyOff.TabIndex = 41;
            // 
            // txtCertificationCurrencyOff
            // 
            this.txtCertificationCurrencyOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCertificationCurrencyOff.Location = new System.Drawing.Point(388, 250);
            this.txtCertificationCurrencyOff.Name = "txtCertificationCurrencyOff";
            this.txtCertificationCurrencyOff.ReadOnly = true;
            this.txtCertificationCurrencyOff.Size = new System.Drawing.Size(100, 20);
            this.txtCertificationCurrencyOff.TabIndex = 37;
            // 
            // txtOpexCurrencyOff
            // 
            this.txtOpexCurrencyOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOpexCurrencyOff.Location = new System.Drawing.Point(388, 225);
            this.txtOpexCurrencyOff.Name = "txtOpexCurrencyOff";
            this.txtOpexCurrencyOff.ReadOnly = true;
            this.txtOpexCurrencyOff.Size = new System.Drawing.Size(100, 20);
            this.txtOpexCurrencyOff.TabIndex = 33;
            // 
            // txtDesManCurrencyOff
            // 
            this.txtDesManCurrencyOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDesManCurrencyOff.Location = new System.Drawing.Point(388, 200);
            this.txtDesManCurrencyOff.Name = "txtDesManCurrencyOff";
            this.txtDesManCurrencyOff.ReadOnly = true;
            this.txtDesManCurrencyOff.Size = new System.Drawing.Size(100, 20);
            this.txtDesManCurrencyOff.TabIndex = 29;
            // 
            // txtInstallationCurrencyOff
            // 
            this.txtInstallationCurrencyOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtInstallationCurrencyOff.Location = new System.Drawing.Point(388, 175);
            this.txtInstallationCurrencyOff.Name = "txtInstallationCurrencyOff";
            this.txtInstallationCurrencyOff.ReadOnly = true;
            this.txtInstallationCurrencyOff.Size = new System.Drawing.Size(100, 20);
            this.txtInstallationCurrencyOff.TabIndex = 25;
            // 
            // txtLinepipeCurrencyOff
            // 
            this.txtLinepipeCurrencyOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLinepipeCurrencyOff.Location = new System.Drawing.Point(388, 150);
            this.txtLinepipeCurrencyOff.Name = "txtLinepipeCurrencyOff";
            this.txtLinepipeCurrencyOff.ReadOnly = true;
            this.txtLinepipeCurrencyOff.Size = new System.Drawing.Size(100, 20);
            this.txtLinepipeCurrencyOff.TabIndex = 21;
            // 
            // txtFabricationCurrencyOff
            // 
            this.txtFabricationCurrencyOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFabricationCurrencyOff.Location = new System.Drawing.Point(388, 125);
            this.txtFabricationCurrencyOff.Name = "txtFabricationCurrencyOff";
            this.txtFabricationCurrencyOff.ReadOnly = true;
            this.txtFabricationCurrencyOff.Size = new System.Drawing.Size(100, 20);
            this.txtFabricationCurrencyOff.TabIndex = 17;
            // 
            // txtMaterialsCurrencyOff
            // 
            this.txtMaterialsCurrencyOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMaterialsCurrencyOff.Location = new System.Drawing.Point(388, 100);
            this.txtMaterialsCurrencyOff.Name = "txtMaterialsCurrencyOff";
            this.txtMaterialsCurrencyOff.ReadOnly = true;
            this.txtMaterialsCurrencyOff.Size = new System.Drawing.Size(100, 20);
            this.txtMaterialsCurrencyOff.TabIndex = 13;
            // 
            // txtEquipmentCurrencyOff
            // 
            this.txtEquipmentCurrencyOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEquipmentCurrencyOff.Location = new System.Drawing.Point(388, 75);
            this.txtEquipmentCurrencyOff.Name = "txtEquipmentCurrencyOff";
            this.txtEquipmentCurrencyOff.ReadOnly = true;
            this.txtEquipmentCurrencyOff.Size = new System.Drawing.Size(100, 20);
            this.txtEquipmentCurrencyOff.TabIndex = 9;
            // 
            // txtContingencyCurrencyOff
            // 
            this.txtContingencyCurrencyOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtContingencyCurrencyOff.Location = new System.Drawing.Point(388, 50);
            this.txtContingencyCurrencyOff.Name = "txtContingencyCurrencyOff";
            this.txtContingencyCurrencyOff.ReadOnly = true;
            this.txtContingencyCurrencyOff.Size = new System.Drawing.Size(100, 20);
            this.txtContingencyCurrencyOff.TabIndex = 5;
            // 
            // cboFreightOff
            // 
            this.cboFreightOff.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
            this.cboFreightOff.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFreightOff.Location = new System.Drawing.Point(176, 275);
            this.cboFreightOff.Name = "cboFreightOff";
            this.cboFreightOff.Size = new System.Drawing.Size(206, 21);
            this.cboFreightOff.TabIndex = 40;
            this.cboFreightOff.SelectedIndexChanged += new System.EventHandler(this.Combo_SelectedIndexChanged);
            // 
            // cboCertificationOff
            // 
            this.cboCertificationOff.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
            this.cboCertificationOff.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCertificationOff.Location = new System.Drawing.Point(176, 250);
            this.cboCertificationOff.Name = "cboCertificationOff";
            this.cboCertificationOff.Size = new System.Drawing.Size(206, 21);
            this.cboCertificationOff.TabIndex = 36;
            this.cboCertificationOff.SelectedIndexChanged += new System.EventHandler(this.Combo_SelectedIndexChanged);
            // 
            // cboOpexOff
            // 
            this.cboOpexOff.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
            this.cboOpexOff.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOpexOff.Location = new System.Drawing.Point(176, 225);
            this.cboOpexOff.Name = "cboOpexOff";
            this.cboOpexOff.Size = new System.Drawing.Size(206, 21);
            this.cboOpexOff.TabIndex = 32;
            this.cboOpexOff.SelectedIndexChanged += new System.EventHandler(this.Combo_SelectedIndexChanged);
            // 
            // cboDesManOff
            // 
            this.cboDesManOff.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
            this.cboDesManOff.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDesManOff.Location = new System.Drawing.Point(176, 200);
            this.cboDesManOff.Name = "cboDesManOff";
            this.cboDesManOff.Size = new System.Drawing.Size(206, 21);
            this.cboDesManOff.TabIndex = 28;
            this.cboDesManOff.SelectedIndexChanged += new System.EventHandler(this.Combo_SelectedIndexChanged);
            // 
            // cboInstallationOff
            // 
            this.cboInstallationOff.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
            this.cboInstallationOff.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInstallationOff.Location = new System.Drawing.Point(176, 175);
            this.cboInstallationOff.Name = "cboInstallationOff";
            this.cboInstallationOff.Size = new System.Drawing.Size(206, 21);
            this.cboInstallationOff.TabIndex = 24;
            this.cboInstallationOff.SelectedIndexChanged += new System.EventHandler(this.Combo_SelectedIndexChanged);
            // 
            // cboLinepipeOff
            // 
            this.cboLinepipeOff.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
            this.cboLinepipeOff.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLinepipeOff.Location = new System.Drawing.Point(176, 150);
            this.cboLinepipeOff.Name = "cboLinepipeOff";
            this.cboLinepipeOff.Size = new System.Drawing.Size(206, 21);
            this.cboLinepipeOff.TabIndex = 20;
            this.cboLinepipeOff.SelectedIndexChanged += new System.EventHandler(this.Combo_SelectedIndexChanged);
            // 
            // cboFabricationOff
            // 
            this.cboFabricationOff.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
            this.cboFabricationOff.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFabricationOff.Location = new System.Drawing.Point(176, 125);
            this.cboFabricationOff.Name = "cboFabricationOff";
            this.cboFabricationOff.Size = new System.Drawing.Size(206, 21);
            this.cboFabricationOff.TabIndex = 16;
            this.cboFabricationOff.SelectedIndexChanged += new System.EventHandler(this.Combo_SelectedIndexChanged);
            // 
            // cboMaterialsOff
            // 
            this.cboMaterialsOff.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
            this.cboMaterialsOff.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMaterialsOff.Location = new System.Drawing.Point(176, 100);
            this.cboMaterialsOff.Name = "cboMaterialsOff";
            this.cboMaterialsOff.Size = new System.Drawing.Size(206, 21);
            this.cboMaterialsOff.TabIndex = 12;
            this.cboMaterialsOff.SelectedIndexChanged += new System.EventHandler(this.Combo_SelectedIndexChanged);
            // 
            // cboEquipmentOff
            // 
            this.cboEquipmentOff.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
            this.cboEquipmentOff.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEquipmentOff.Location = new System.Drawing.Point(176, 75);
            this.cboEquipmentOff.Name = "cboEquipmentOff";
            this.cboEquipmentOff.Size = new System.Drawing.Size(206, 21);
            this.cboEquipmentOff.TabIndex = 8;
            this.cboEquipmentOff.SelectedIndexChanged += new System.EventHandler(this.Combo_SelectedIndexChanged);
            // 
            // cboContingencyOff
            // 
            this.cboContingencyOff.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
            this.cboContingencyOff.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboContingencyOff.Location = new System.Drawing.Point(176, 50);
            this.cboContingencyOff.Name = "cboContingencyOff";
            this.cboContingencyOff.Size = new System.Drawing.Size(206, 21);
            this.cboContingencyOff.TabIndex = 4;
            this.cboContingencyOff.SelectedIndexChanged += new System.EventHandler(this.Combo_SelectedIndexChanged);
            // 
            // lblContingency
            // 
            this.lblContingency.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblContingency.Location = new System.Drawing.Point(7, 53);
            this.lblContingency.Name = "lblContingency";
            this.lblContingency.Size = new System.Drawing.Size(172, 16);
            this.lblContingency.TabIndex = 3;
            this.lblContingency.Text = "Contingency";
            // 
            // lblEquipment
            // 
            this.lblEquipment.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblEquipment.Location = new System.Drawing.Point(7, 78);
            this.lblEquipment.Name = "lblEquipment";
            this.lblEquipment.Size = new System.Drawing.Size(172, 16);
            this.lblEquipment.TabIndex = 7;
            this.lblEquipment.Text = "Equipment";
            // 
            // lblFreight
            // 
            this.lblFreight.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblFreight.Location = new System.Drawing.Point(7, 278);
            this.lblFreight.Name = "lblFreight";
            this.lblFreight.Size = new System.Drawing.Size(172, 16);
            this.lblFreight.TabIndex = 39;
            this.lblFreight.Text = "Freight";
            // 
            // lblCertification
            // 
            this.lblCertification.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblCertification.Location = new System.Drawing.Point(7, 253);
            this.lblCertification.Name = "lblCertification";
            this.lblCertification.Size = new System.Drawing.Size(172, 16);
            this.lblCertification.TabIndex = 35;
            this.lblCertification.Text = "Insurance and Certification";
            // 
            // lblOpex
            // 
            this.lblOpex.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblOpex.Location = new System.Drawing.Point(7, 228);
            this.lblOpex.Name = "lblOpex";
            this.lblOpex.Size = new System.Drawing.Size(172, 16);
            this.lblOpex.TabIndex = 31;
            this.lblOpex.Text = "OPEX";
            // 
            // lblDesMan
            // 
            this.lblDesMan.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblDesMan.Location = new System.Drawing.Point(7, 203);
            this.lblDesMan.Name = "lblDesMan";
            this.lblDesMan.Size = new System.Drawing.Size(172, 16);
            this.lblDesMan.TabIndex = 27;
            this.lblDesMan.Text = "Design and Project management";
            // 
            // lblInstallation
            // 
            this.lblInstallation.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblInstallation.Location = new System.Drawing.Point(7, 178);
            this.lblInstallation.Name = "lblInstallation";
            this.lblInstallation.Size = new System.Drawing.Size(172, 16);
            this.lblInstallation.TabIndex = 23;
            this.lblInstallation.Text = "Installation";
            // 
            // lblLinepipe
            // 
            this.lblLinepipe.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblLinepipe.Location = new System.Drawing.Point(7, 153);
            this.lblLinepipe.Name = "lblLinepipe";
            this.lblLinepipe.Size = new System.Drawing.Size(172, 16);
            this.lblLinepipe.TabIndex = 19;
            this.lblLinepipe.Text = "Linepipe";
            // 
            // lblFabrication
            // 
            this.lblFabrication.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblFabrication.Location = new System.Drawing.Point(7, 128);
            this.lblFabrication.Name = "lblFabrication";
            this.lblFabrication.Size = new System.Drawing.Size(172, 16);
            this.lblFabrication.TabIndex = 15;
            this.lblFabrication.Text = "Fabrication";
            // 
            // lblMaterials
            // 
            this.lblMaterials.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblMaterials.Location = new System.Drawing.Point(7, 103);
            this.lblMaterials.Name = "lblMaterials";
            this.lblMaterials.Size = new System.Drawing.Size(172, 16);
            this.lblMaterials.TabIndex = 11;
            this.lblMaterials.Text = "Materials";
            // 
            // tabOnshore
            // 
            this.tabOnshore.Controls.Add(this.txtCertificationRateOn);
            this.tabOnshore.Controls.Add(this.txtCertificationCurrencyOn);
            this.tabOnshore.Controls.Add(this.cboCertificationOn);
            this.tabOnshore.Controls.Add(this.lblCertificationOn);
            this.tabOnshore.Controls.Add(this.txtEquipmentRateOn);
            this.tabOnshore.Controls.Add(this.txtOpexRateOn);
            this.tabOnshore.Controls.Add(this.txtDesManRateOn);
            this.tabOnshore.Controls.Add(this.txtConstructionRateOn);
            this.tabOnshore.Controls.Add(this.txtLinepipeRateOn);
            this.tabOnshore.Controls.Add(this.txtFabricationRateOn);
            this.tabOnshore.Controls.Add(this.txtMaterialsRateOn);
            this.tabOnshore.Controls.Add(this.txtContingencyRateOn);
            this.tabOnshore.Controls.Add(this.txtOpexCurrencyOn);
            this.tabOnshore.Controls.Add(this.txtDesManCurrencyOn);
            this.tabOnshore.Controls.Add(this.txtConstructionCurrencyOn);
            this.tabOnshore.Controls.Add(this.txtLinepipeCurrencyOn);
            this.tabOnshore.Controls.Add(this.txtFabricationCurrencyOn);
            this.tabOnshore.Controls.Add(this.txtMaterialsCurrencyOn);
            this.tabOnshore.Controls.Add(this.txtEquipmentCurrencyOn);
            this.tabOnshore.Controls.Add(this.txtContingencyCurrencyOn);
            this.tabOnshore.Controls.Add(this.cboDesManOn);
            this.tabOnshore.Controls.Add(this.cboOpexOn);
            this.tabOnshore.Controls.Add(this.cboConstructionOn);
            this.tabOnshore.Controls.Add(this.cboLinepipeOn);
            this.tabOnshore.Controls.Add(this.cboFabricationOn);
            this.tabOnshore.Controls.Add(this.cboMaterialsOn);
            this.tabOnshore.Controls.Add(this.cboEquipmentOn);
            this.tabOnshore.Controls.Add(this.cboContingencyOn);
            this.tabOnshore.Controls.Add(this.lblOpexOn);
            this.tabOnshore.Controls.Add(this.lblDesManOn);
            this.tabOnshore.Controls.Add(this.lblConstructionOn);
            this.tabOnshore.Controls.Add(this.lblLinepipeOn);
            this.tabOnshore.Controls.Add(this.lblFabricationOn);
            this.tabOnshore.Controls.Add(this.lblMaterialsOn);
            this.tabOnshore.Controls.Add(this.lblEquipmentOn);
            this.tabOnshore.Controls.Add(this.lblDBExchangeRateOn);
            this.tabOnshore.Controls.Add(this.label5);
            this.tabOnshore.Controls.Add(this.lblCostDatabaseOn);
            this.tabOnshore.Controls.Add(this.lblContingencyOn);
            this.tabOnshore.Location = new System.Drawing.Point(4, 22);
            this.tabOnshore.Name = "tabOnshore";
            this.tabOnshore.Size = new System.Drawing.Size(552, 303);
            this.tabOnshore.TabIndex = 1;
            this.tabOnshore.Text = "Onshore";
            // 
            // txtCertificationRateOn
            // 
            this.txtCertificationRateOn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCertificationRateOn.errorProvider = null;
            this.txtCertificationRateOn.Location = new System.Drawing.Point(494, 225);
            this.txtCertificationRateOn.MaxLength = 7;
            this.txtCertificationRateOn.Name = "txtCertificationRateOn";
            this.txtCertificationRateOn.Size = new System.Drawing.Size(45, 20);
            this.txtCertificationRateOn.TabIndex = 34;
            this.txtCertificationRateOn.Text = "0";
            this.txtCertificationRateOn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCertificationRateOn.Value = 0;
            this.txtCertificationRateOn.TextChanged += new System.EventHandler(this.txtRates_TextChanged);
            // 
            // txtCertificationCurrencyOn
            // 
            this.txtCertificationCurrencyOn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCertificationCurrencyOn.Location = new System.Drawing.Point(388, 225);
            this.txtCertificationCurrencyOn.Name = "txtCertificationCurrencyOn";
            this.txtCertificationCurrencyOn.ReadOnly = true;
            this.txtCertificationCurrencyOn.Size = new System.Drawing.Size(100, 20);
            this.txtCertificationCurrencyOn.TabIndex = 33;
            // 
            // cboCertificationOn
            // 
            this.cboCertificationOn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
            this.cboCertificationOn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCertificationOn.Location = new System.Drawing.Point(176, 225);
            this.cboCertificationOn.Name = "cboCertificationOn";
            this.cboCertificationOn.Size = new System.Drawing.Size(206, 21);
            this.cboCertificationOn.TabIndex = 32;
            this.cboCertificationOn.SelectedIndexChanged += new System.EventHandler(this.Combo_SelectedIndexChanged);
            // 
            // lblCertificationOn
            // 
            this.lblCertificationOn.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblCertificationOn.Location = new System.Drawing.Point(7, 228);
            this.lblCertificationOn.Name = "lblCertificationOn";
            this.lblCertificationOn.Size = new System.Drawing.Size(152, 16);
            this.lblCertificationOn.TabIndex = 31;
            this.lblCertificationOn.Text = "Insurance and Certification";
            // 
            // txtEquipmentRateOn
            // 
            this.txtEquipmentRateOn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEquipmentRateOn.errorProvider = null;
            this.txtEquipmentRateOn.Location = new System.Drawing.Point(494, 75);
            this.txtEquipmentRateOn.MaxLength = 7;
            this.txtEquipmentRateOn.Name = "txtEquipmentRateOn";
            this.txtEquipmentRateOn.Size = new System.Drawing.Size(45, 20);
            this.txtEquipmentRateOn.TabIndex = 10;
            this.txtEquipmentRateOn.Text = "0";
            this.txtEquipmentRateOn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtEquipmentRateOn.Value = 0;
            this.txtEquipmentRateOn.TextChanged += new System.EventHandler(this.txtRates_TextChanged);
            // 
            // txtOpexRateOn
            // 
            this.txtOpexRateOn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOpexRateOn.errorProvider = null;
            this.txtOpexRateOn.Location = new System.Drawing.Point(494, 250);
            this.txtOpexRateOn.MaxLength = 7;
            this.txtOpexRateOn.Name = "txtOpexRateOn";
            this.txtOpexRateOn.Size = new System.Drawing.Size(45, 20);
            this.txtOpexRateOn.TabIndex = 38;
            this.txtOpexRateOn.Text = "0";
            this.txtOpexRateOn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOpexRateOn.Value = 0;
            this.txtOpexRateOn.TextChanged += new System.EventHandler(this.txtRates_TextChanged);
            // 
            // txtDesManRateOn
            // 
            this.txtDesManRateOn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDesManRateOn.errorProvider = null;
            this.txtDesManRateOn.Location = new System.Drawing.Point(494, 200);
            this.txtDesManRateOn.MaxLength = 7;
            this.txtDesManRateOn.Name = "txtDesManRateOn";
            this.txtDesManRateOn.Size = new System.Drawing.Size(45, 20);
            this.txtDesManRateOn.TabIndex = 30;
            this.txtDesManRateOn.Text = "0";
            this.txtDesManRateOn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDesManRateOn.Value = 0;
            this.txtDesManRateOn.TextChanged += new System.EventHandler(this.txtRates_TextChanged);
            // 
            // txtConstructionRateOn
            // 
            this.txtConstructionRateOn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtConstructionRateOn.errorProvider = null;
            this.txtConstructionRateOn.Location = new System.Drawing.Point(494, 175);
            this.txtConstructionRateOn.MaxLength = 7;
            this.txtConstructionRateOn.Name = "txtConstructionRateOn";
            this.txtConstructionRateOn.Size = new System.Drawing.Size(45, 20);
            this.txtConstructionRateOn.TabIndex = 26;
            this.txtConstructionRateOn.Text = "0";
            this.txtConstructionRateOn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtConstructionRateOn.Value = 0;
            this.txtConstructionRateOn.TextChanged += new System.EventHandler(this.txtRates_TextChanged);
            // 
            // txtLinepipeRateOn
            // 
            this.txtLinepipeRateOn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLinepipeRateOn.errorProvider = null;
            this.txtLinepipeRateOn.Location = new System.Drawing.Point(494, 150);
            this.txtLinepipeRateOn.MaxLength = 7;
            this.txtLinepipeRateOn.Name = "txtLinepipeRateOn";
            this.txtLinepipeRateOn.Size = new System.Drawing.Size(45, 20);
            this.txtLinepipeRateOn.TabIndex = 22;
            this.txtLinepipeRateOn.Text = "0";
            this.txtLinepipeRateOn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLinepipeRateOn.Value = 0;
            this.txtLinepipeRateOn.TextChanged += new System.EventHandler(this.txtRates_TextChanged);
            // 
            // txtFabricationRateOn
            // 
            this.txtFabricationRateOn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFabricationRateOn.errorProvider = null;
            this.txtFabricationRateOn.Location = new System.Drawing.Point(494, 125);
            this.txtFabricationRateOn.MaxLength = 7;
            this.txtFabricationRateOn.Name = "txtFabricationRateOn";
            this.txtFabricationRateOn.Size = new System.Drawing.Size(45, 20);
            this.txtFabricationRateOn.TabIndex = 18;
            this.txtFabricationRateOn.Text = "0";
            this.txtFabricationRateOn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFabricationRateOn.Value = 0;
            this.txtFabricationRateOn.TextChanged += new System.EventHandler(this.txtRates_TextChanged);
            // 
            // txtMaterialsRateOn
            // 
            this.txtMaterialsRateOn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMaterialsRateOn.errorProvider = null;
            this.txtMaterialsRateOn.Location = new System.Drawing.Point(494, 100);
            this.txtMaterialsRateOn.MaxLength = 7;
            this.txtMaterialsRateOn.Name = "txtMaterialsRateOn";
            this.txtMaterialsRateOn.Size = new System.Drawing.Size(45, 20);
            this.txtMaterialsRateOn.TabIndex = 14;
            this.txtMaterialsRateOn.Text = "0";
            this.txtMaterialsRateOn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMaterialsRateOn.Value = 0;
            this.txtMaterialsRateOn.TextChanged += new System.EventHandler(this.txtRates_TextChanged);
            // 
            // txtContingencyRateOn
            // 
            this.txtContingencyRateOn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtContingencyRateOn.errorProvider = null;
            this.txtContingencyRateOn.Location = new System.Drawing.Point(494, 50);
            this.txtContingencyRateOn.MaxLength = 7;
            this.txtContingencyRateOn.Name = "txtContingencyRateOn";
            this.txtContingencyRateOn.Size = new System.Drawing.Size(45, 20);
            this.txtContingencyRateOn.TabIndex = 6;
            this.txtContingencyRateOn.Text = "0";
            this.txtContingencyRateOn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtContingencyRateOn.Value = 0;
            this.txtContingencyRateOn.TextChanged += new System.EventHandler(this.txtRates_TextChanged);
            // 
            // txtOpexCurrencyOn
            // 
            this.txtOpexCurrencyOn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOpexCurrencyOn.Location = new System.Drawing.Point(388, 250);
            this.txtOpexCurrencyOn.Name = "txtOpexCurrencyOn";
            this.txtOpexCurrencyOn.ReadOnly = true;
            this.txtOpexCurrencyOn.Size = new System.Drawing.Size(100, 20);
            this.txtOpexCurrencyOn.TabIndex = 37;
            // 
            // txtDesManCurrencyOn
            // 
            this.txtDesManCurrencyOn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDesManCurrencyOn.Location = new System.Drawing.Point(388, 200);
            this.txtDesManCurrencyOn.Name = "txtDesManCurrencyOn";
            this.txtDesManCurrencyOn.ReadOnly = true;
            this.txtDesManCurrencyOn.Size = new System.Drawing.Size(100, 20);
            this.txtDesManCurrencyOn.TabIndex = 29;
            // 
            // txtConstructionCurrencyOn
            // 
            this.txtConstructionCurrencyOn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtConstructionCurrencyOn.Location = new System.Drawing.Point(388, 175);
            this.txtConstructionCurrencyOn.Name = "txtConstructionCurrencyOn";
            this.txtConstructionCurrencyOn.ReadOnly = true;
            this.txtConstructionCurrencyOn.Size = new System.Drawing.Size(100, 20);
            this.txtConstructionCurrencyOn.TabIndex = 25;
            // 
            // txtLinepipeCurrencyOn
            // 
            this.txtLinepipeCurrencyOn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLinepipeCurrencyOn.Location = new System.Drawing.Point(388, 150);
            this.txtLinepipeCurrencyOn.Name = "txtLinepipeCurrencyOn";
            this.txtLinepipeCurrencyOn.ReadOnly = true;
            this.txtLinepipeCurrencyOn.Size = new System.Drawing.Size(100, 20);
            this.txtLinepipeCurrencyOn.TabIndex = 21;
            // 
            // txtFabricationCurrencyOn
            // 
            this.txtFabricationCurrencyOn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFabricationCurrencyOn.Location = new System.Drawing.Point(388, 125);
            this.txtFabricationCurrencyOn.Name = "txtFabricationCurrencyOn";
            this.txtFabricationCurrencyOn.ReadOnly = true;
            this.txtFabricationCurrencyOn.Size = new System.Drawing.Size(100, 20);
            this.txtFabricationCurrencyOn.TabIndex = 17;
            // 
            // txtMaterialsCurrencyOn
            // 
            this.txtMaterialsCurrencyOn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMaterialsCurrencyOn.Location = new System.Drawing.Point(388, 100);
            this.txtMaterialsCurrencyOn.Name = "txtMaterialsCurrencyOn";
            this.txtMaterialsCurrencyOn.ReadOnly = true;
            this.txtMaterialsCurrencyOn.Size = new System.Drawing.Size(100, 20);
            this.txtMaterialsCurrencyOn.TabIndex = 13;
            // 
            // txtEquipmentCurrencyOn
            // 
            this.txtEquipmentCurrencyOn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEquipmentCurrencyOn.Location = new System.Drawing.Point(388, 75);
            this.txtEquipmentCurrencyOn.Name = "txtEquipmentCurrencyOn";
            this.txtEquipmentCurrencyOn.ReadOnly = true;
            this.txtEquipmentCurrencyOn.Size = new System.Drawing.Size(100, 20);
            this.txtEquipmentCurrencyOn.TabIndex = 9;
            // 
            // txtContingencyCurrencyOn
            // 
            this.txtContingencyCurrencyOn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtContingencyCurrencyOn.Location = new System.Drawing.Point(388, 50);
            this.txtContingencyCurrencyOn.Name = "txtContingencyCurrencyOn";
            this.txtContingencyCurrencyOn.ReadOnly = true;
            this.txtContingencyCurrencyOn.Size = new System.Drawing.Size(100, 20);
            this.txtContingencyCurrencyOn.TabIndex = 5;
            // 
            // cboDesManOn
            // 
            this.cboDesManOn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
            this.cboDesManOn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDesManOn.Location = new System.Drawing.Point(176, 200);
            this.cboDesManOn.Name = "cboDesManOn";
            this.cboDesManOn.Size = new System.Drawing.Size(206, 21);
            this.cboDesManOn.TabIndex = 28;
            this.cboDesManOn.SelectedIndexChanged += new System.EventHandler(this.Combo_SelectedIndexChanged);
            // 
            // cboOpexOn
            // 
            this.cboOpexOn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
            this.cboOpexOn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOpexOn.Location = new System.Drawing.Point(176, 250);
            this.cboOpexOn.Name = "cboOpexOn";
            this.cboOpexOn.Size = new System.Drawing.Size(206, 21);
            this.cboOpexOn.TabIndex = 36;
            this.cboOpexOn.SelectedIndexChanged += new System.EventHandler(this.Combo_SelectedIndexChanged);
            // 
            // cboConstructionOn
            // 
            this.cboConstructionOn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
            this.cboConstructionOn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboConstructionOn.Location = new System.Drawing.Point(176, 175);
            this.cboConstructionOn.Name = "cboConstructionOn";
            this.cboConstructionOn.Size = new System.Drawing.Size(206, 21);
            this.cboConstructionOn.TabIndex = 24;
            this.cboConstructionOn.SelectedIndexChanged += new System.EventHandler(this.Combo_SelectedIndexChanged);
            // 
            // cboLinepipeOn
            // 
            this.cboLinepipeOn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
            this.cboLinepipeOn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLinepipeOn.Location = new System.Drawing.Point(176, 150);
            this.cboLinepipeOn.Name = "cboLinepipeOn";
            this.cboLinepipeOn.Size = new System.Drawing.Size(206, 21);
            this.cboLinepipeOn.TabIndex = 20;
            this.cboLinepipeOn.SelectedIndexChanged += new System.EventHandler(this.Combo_SelectedIndexChanged);
            // 
            // cboFabricationOn
            // 
            this.cboFabricationOn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
            this.cboFabricationOn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFabricationOn.Location = new System.Drawing.Point(176, 125);
            this.cboFabricationOn.Name = "cboFabricationOn";
            this.cboFabricationOn.Size = new System.Drawing.Size(206, 21);
            this.cboFabricationOn.TabIndex = 16;
            this.cboFabricationOn.SelectedIndexChanged += new System.EventHandler(this.Combo_SelectedIndexChanged);
            // 
            // cboMaterialsOn
            // 
            this.cboMaterialsOn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
            this.cboMaterialsOn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMaterialsOn.Location = new System.Drawing.Point(176, 100);
            this.cboMaterialsOn.Name = "cboMaterialsOn";
            this.cboMaterialsOn.Size = new System.Drawing.Size(206, 21);
            this.cboMaterialsOn.TabIndex = 12;
            this.cboMaterialsOn.SelectedIndexChanged += new System.EventHandler(this.Combo_SelectedIndexChanged);
            // 
            // cboEquipmentOn
            // 
            this.cboEquipmentOn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
            this.cboEquipmentOn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEquipmentOn.Location = new System.Drawing.Point(176, 75);
            this.cboEquipmentOn.Name = "cboEquipmentOn";
            this.cboEquipmentOn.Size = new System.Drawing.Size(206, 21);
            this.cboEquipmentOn.TabIndex = 8;
            this.cboEquipmentOn.SelectedIndexChanged += new System.EventHandler(this.Combo_SelectedIndexChanged);
            // 
            // cboContingencyOn
            // 
            this.cboContingencyOn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
            this.cboContingencyOn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboContingencyOn.Location = new System.Drawing.Point(176, 50);
            this.cboContingencyOn.Name = "cboContingencyOn";
            this.cboContingencyOn.Size = new System.Drawing.Size(206, 21);
            this.cboContingencyOn.TabIndex = 4;
            this.cboContingencyOn.SelectedIndexChanged += new System.EventHandler(this.Combo_SelectedIndexChanged);
            // 
            // lblOpexOn
            // 
            this.lblOpexOn.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblOpexOn.Location = new System.Drawing.Point(7, 253);
            this.lblOpexOn.Name = "lblOpexOn";
            this.lblOpexOn.Size = new System.Drawing.Size(40, 16);
            this.lblOpexOn.TabIndex = 35;
            this.lblOpexOn.Text = "OPEX";
            // 
            // lblDesManOn
            // 
            this.lblDesManOn.AutoSize = true;
            this.lblDesManOn.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblDesManOn.Location = new System.Drawing.Point(7, 203);
            this.lblDesManOn.Name = "lblDesManOn";
            this.lblDesManOn.Size = new System.Drawing.Size(161, 13);
            this.lblDesManOn.TabIndex = 27;
            this.lblDesManOn.Text = "Design and Project management";
            // 
            // lblConstructionOn
            // 
            this.lblConstructionOn.AutoSize = true;
            this.lblConstructionOn.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblConstructionOn.Location = new System.Drawing.Point(7, 178);
            this.lblConstructionOn.Name = "lblConstructionOn";
            this.lblConstructionOn.Size = new System.Drawing.Size(66, 13);
            this.lblConstructionOn.TabIndex = 23;
            this.lblConstructionOn.Text = "Construction";
            // 
            // lblLinepipeOn
            // 
            this.lblLinepipeOn.AutoSize = true;
            this.lblLinepipeOn.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblLinepipeOn.Location = new System.Drawing.Point(7, 153);
            this.lblLinepipeOn.Name = "lblLinepipeOn";
            this.lblLinepipeOn.Size = new System.Drawing.Size(47, 13);
            this.lblLinepipeOn.TabIndex = 19;
            this.lblLinepipeOn.Text = "Linepipe";
            // 
            // lblFabricationOn
            // 
            this.lblFabricationOn.AutoSize = true;
            this.lblFabricationOn.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblFabricationOn.Location = new System.Drawing.Point(7, 128);
            this.lblFabricationOn.Name = "lblFabricationOn";
            this.lblFabricationOn.Size = new System.Drawing.Size(59, 13);
            this.lblFabricationOn.TabIndex = 15;
            this.lblFabricationOn.Text = "Fabrication";
            // 
            // lblMaterialsOn
            // 
            this.lblMaterialsOn.AutoSize = true;
            this.lblMaterialsOn.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblMaterialsOn.Location = new System.Drawing.Point(7, 103);
            this.lblMaterialsOn.Name = "lblMaterialsOn";
            this.lblMaterialsOn.Size = new System.Drawing.Size(49, 13);
            this.lblMaterialsOn.TabIndex = 11;
            this.lblMaterialsOn.Text = "Materials";
            // 
            // lblEquipmentOn
            // 
            this.lblEquipmentOn.AutoSize = true;
            this.lblEquipmentOn.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblEquipmentOn.Location = new System.Drawing.Point(7, 78);
            this.lblEquipmentOn.Name = "lblEquipmentOn";
            this.lblEquipmentOn.Size = new System.Drawing.Size(57, 13);
            this.lblEquipmentOn.TabIndex = 7;
            this.lblEquipmentOn.Text = "Equipment";
            // 
            // lblDBExchangeRateOn
            // 
            this.lblDBExchangeRateOn.Location = new System.Drawing.Point(485, 9);
            this.lblDBExchangeRateOn.Name = "lblDBExchangeRateOn";
            this.lblDBExchangeRateOn.Size = new System.Drawing.Size(64, 40);
            this.lblDBExchangeRateOn.TabIndex = 2;
            this.lblDBExchangeRateOn.Text = "*Exchange rate per US$*";
            this.lblDBExchangeRateOn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label5
            // 
            this.label5.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label5.Location = new System.Drawing.Point(388, 32);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 23);
            this.label5.TabIndex = 1;
            this.label5.Text = "Currency";
            // 
            // lblCostDatabaseOn
            // 
            this.lblCostDatabaseOn.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblCostDatabaseOn.Location = new System.Drawing.Point(176, 32);
            this.lblCostDatabaseOn.Name = "lblCostDatabaseOn";
            this.lblCostDatabaseOn.Size = new System.Drawing.Size(100, 23);
            this.lblCostDatabaseOn.TabIndex = 0;
            this.lblCostDatabaseOn.Text = "Cost database";
            // 
            // lblContingencyOn
            // 
            this.lblContingencyOn.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblContingencyOn.Location = new System.Drawing.Point(7, 53);
            this.lblContingencyOn.Name = "lblContingencyOn";
            this.lblContingencyOn.Size = new System.Drawing.Size(104, 16);
            this.lblContingencyOn.TabIndex = 3;
            this.lblContingencyOn.Text = "Contingency";
            // 
            // frmDefineContractingStrategy
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(579, 417);
            this.ControlBox = false;
            this.Controls.Add(this.tabOffOn);
            this.Controls.Add(this.gbxNewCurrency);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1600, 455);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(580, 455);
            this.Name = "frmDefineContractingStrategy";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Define procurement strategy";
            this.Load += new System.EventHandler(this.frmDefineContractingStrategy_Load);
            this.Resize += new System.EventHandler(this.frmDefineContractingStrategy_Resize);
            this.gbxNewCurrency.ResumeLayout(false);
            this.gbxNewCurrency.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eprExchangeRate)).EndInit();
            this.tabOffOn.ResumeLayout(false);
            this.tabOffshore.ResumeLayout(false);
            this.tabOffshore.PerformLayout();
            this.tabOnshore.ResumeLayout(false);
            this.tabOnshore.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// Runs after InitializeComponent, which leaves every rate box's errorProvider null. All
        /// rate boxes and the strategy rate box then share one provider and its icon. A box that
        /// validates before this runs would create its own provider instead.
        /// </summary>
        private void SetErrorProviders()
        {
            // The icon is set on the shared provider, so the currency name and symbol errors from
            // TextValidating show it too.
            eprExchangeRate.Icon = ResourceRetriever.GetIcon16x16("Critical_32bpp.ico");

            // The strategy exchange rate box is validated by the same rules as the database rates,
            // so it must be above zero and at most 100000.
            txtExchangeRate.errorProvider = eprExchangeRate;
            // Offshore boxes. All ten get the provider whether or not the offshore page is kept.
            txtContingencyRateOff.errorProvider = eprExchangeRate;
            txtEquipmentRateOff.errorProvider = eprExchangeRate;
            txtMaterialsRateOff.errorProvider = eprExchangeRate;
            txtFabricationRateOff.errorProvider = eprExchangeRate;
            txtLinepipeRateOff.errorProvider = eprExchangeRate;
            txtInstallationRateOff.errorProvider = eprExchangeRate;
            txtDesManRateOff.errorProvider = eprExchangeRate;
            txtOpexRateOff.errorProvider = eprExchangeRate;
            txtCertificationRateOff.errorProvider = eprExchangeRate;
            txtFreightRateOff.errorProvider = eprExchangeRate;

            // The nine onshore boxes follow, so every rate box, together with the strategy rate
            // box, shares this one provider.
            txtContingencyRateOn.errorProvider = eprExchangeRate;
            txtEquipmentRateOn.errorProvider = eprExchangeRate;
            txtMaterialsRateOn.errorProvider = eprExchangeRate;
            txtFabricationRateOn.errorProvider = eprExchangeRate;
            txtLinepipeRateOn.errorProvider = eprExchangeRate;
            txtConstructionRateOn.errorProvider = eprExchangeRate;
            txtDesManRateOn.errorProvider = eprExchangeRate;
            txtCertificationRateOn.errorProvider = eprExchangeRate;
            txtOpexRateOn.errorProvider = eprExchangeRate;
        }

        /// <summary>
        /// Loads all available databases into the combo and selects the default one.
        /// </summary>
        private void SetupCombo(Label lblThis, ComboBox cboThis, string caption, string defaultValue, bool offshore)
        {
            //Select all the available cost databases.
            lblThis.Text = caption;
            // Holds key/value pairs. Only the values, which are the database names, go into the
            // combo.
            ListDictionary cbValues;

            // The list is filtered by strategy type, so offshore and onshore combos can offer
            // different databases.
            if (offshore)
             cbValues = _domainManager.GetFilteredList(ProjectDefTable.CONTRACT_STRATEGY_OFF, -1);
            else
                cbValues = _domainManager.GetFilteredList(ProjectDefTable.CONTRACT_STRATEGY_ON, -1);

            // Entries are added in the order the list returns them, and that becomes the combo
            // order.
            foreach (DictionaryEntry selection in cbValues)
            {
                // Values are cast to string in the check below, so each value is expected to be a
                // string. Any other type would throw InvalidCastException there.
                cboThis.Items.Add(selection.Value);
                // The default is found by exact, case-sensitive string match. If nothing matches,
                // the combo stays unselected and OK later stops with "Select a region for ...".
                // Setting SelectedItem raises SelectedIndexChanged, which fills in the currency
                // name and rate for that row during construction.
                if ((string)selection.Value == defaultValue)
                    cboThis.SelectedItem = (string)selection.Value;
            }
            
            // WinForms accepts only 1 to 100 here. An empty list, or one with more than 100
            // entries, throws ArgumentOutOfRangeException.
            cboThis.MaxDropDownItems = cbValues.Count;
        }

        /// <summary>
        /// User may not proceed unless he has selected a database from each 
        /// available list.
        /// </summary>
        private ContractingStrategyData GetOnshoreDataFromForm()
        {
            // Every combo is checked before any lookup runs, so the first unselected cost centre
            // is reported by its label caption, for example "Select a region for Construction.".
            string contingencyDatabase = GetComboItem(cboContingencyOn, lblContingencyOn.Text);
            string equipmentDatabase = GetComboItem(cboEquipmentOn, lblEquipmentOn.Text);
            string materialsDatabase = GetComboItem(cboMaterialsOn, lblMaterialsOn.Text);
            string fabricationDatabase = GetComboItem(cboFabricationOn, lblFabricationOn.Text);
            string linepipeDatabase = GetComboItem(cboLinepipeOn, lblLinepipeOn.Text);
            string desManDatabase = GetComboItem(cboDesManOn, lblDesManOn.Text);
            string certificationDatabase = GetComboItem(cboCertificationOn, lblCertificationOn.Text);
            string constructionDatabase = GetComboItem(cboConstructionOn, lblConstructionOn.Text);
            string opexDatabase = GetComboItem(cboOpexOn, lblOpexOn.Text);

            return new ContractingStrategyData
                       {
                           Contingency_ON = contingencyDatabase,
                           ContingencyCurrency_ON = Convert.ToDouble(txtContingencyRateOn.Text),
                           ContingencyCurrencyAbbr_ON = _domainManager.GetContractingStrategyInfo(contingencyDatabase, false).CurrencySymbol,
                           DesMan_ON = desManDatabase,
                           DesManCurrency_ON = Convert.ToDouble(txtDesManRateOn.Text),
                           DesManCurrencyAbbr_ON = _domainManager.GetContractingStrategyInfo(desManDatabase, false).CurrencySymbol,
                           Certification_ON = certificationDatabase,
                           CertificationCurrency_ON = Convert.ToDouble(txtCertificationRateOn.Text),
                           CertificationCurrencyAbbr_ON = _domainManager.GetContractingStrategyInfo(certificationDatabase, false).CurrencySymbol,
                           Equipment_ON = equipmentDatabase,
                           EquipmentCurrency_ON = Convert.ToDouble(txtEquipmentRateOn.Text),
                           EquipmentCurrencyAbbr_ON = _domainManager.GetContractingStrategyInfo(equipmentDatabase, false).CurrencySymbol,
                           Fabrication_ON = fabricationDatabase,
                           FabricationCurrency_ON = Convert.ToDouble(txtFabricationRateOn.Text),
                           FabricationCurrencyAbbr_ON = _domainManager.GetContractingStrategyInfo(fabricationDatabase, false).CurrencySymbol,
                           Construction_ON = constructionDatabase,
                           ConstructionCurrency_ON = Convert.ToDouble(txtConstructionRateOn.Text),
                           ConstructionCurrencyAbbr_ON = _domainManager.GetContractingStrategyInfo(constructionDatabase, false).CurrencySymbol,
                           Linepipe_ON = linepipeDatabase,
                           LinepipeCurrency_ON = Convert.ToDouble(txtLinepipeRateOn.Text),
                           LinepipeCurrencyAbbr_ON = _domainManager.GetContractingStrategyInfo(linepipeDatabase, false).CurrencySymbol,
                           Materials_ON = materialsDatabase,
                           MaterialsCurrency_ON = Convert.ToDouble(txtMaterialsRateOn.Text),
                           MaterialsCurrencyAbbr_ON = _domainManager.GetContractingStrategyInfo(materialsDatabase, false).CurrencySymbol,
                           Opex_ON = opexDatabase,
                           OpexCurrency_ON = Convert.ToDouble(txtOpexRateOn.Text),
                           OpexCurrencyAbbr_ON = _domainManager.GetContractingStrategyInfo(opexDatabase, false).CurrencySymbol
                       };
        }

        /// <summary>
        /// User may not proceed unless he has selected a database from each 
        /// available list.
        /// </summary>
        private ContractingStrategyData GetOffshoreDataFromForm()
        {
            //Get the selected cost centres and ensure that something was selected for all of them.
            string contingencyDatabase = GetComboItem(cboContingencyOff, lblContingency.Text);
            // Same contract as the onshore version. All ten selections must exist before the data
            // object is built.
            string equipmentDatabase = GetComboItem(cboEquipmentOff, lblEquipment.Text);
            string materialsDatabase = GetComboItem(cboMaterialsOff, lblMaterials.Text);
            string fabricationDatabase = GetComboItem(cboFabricationOff, lblFabrication.Text);
            string linepipeDatabase = GetComboItem(cboLinepipeOff, lblLinepipe.Text);
            string desManDatabase = GetComboItem(cboDesManOff, lblDesMan.Text);
            // Installation and Freight exist only on the offshore side of this form.
            string installationDatabase = GetComboItem(cboInstallationOff, lblInstallation.Text);
            string opexDatabase = GetComboItem(cboOpexOff, lblOpex.Text);
            string certificationDatabase = GetComboItem(cboCertificationOff, lblCertification.Text);
            // Freight is the last of the ten checks, so its message appears only when every other
            // offshore combo has a selection.
            string freightDatabase = GetComboItem(cboFreightOff, lblFreight.Text);

            // The Abbr fields come from the database's own info, not from the rate box. An edited
            // rate is therefore saved beside the database's symbol.
            return new ContractingStrategyData
                       {
                           Certification_OFF = certificationDatabase,
                           CertificationCurrency_OFF = Convert.ToDouble(txtCertificationRateOff.Text),
                           CertificationCurrencyAbbr_OFF = _domainManager.GetContractingStrategyInfo(certificationDatabase, true).CurrencySymbol,
                           Contingency_OFF = contingencyDatabase,
                           ContingencyCurrency_OFF = Convert.ToDouble(txtContingencyRateOff.Text),
                           ContingencyCurrencyAbbr_OFF = _domainManager.GetContractingStrategyInfo(contingencyDatabase, true).CurrencySymbol,
                           DesMan_OFF = desManDatabase,
                           DesManCurrency_OFF = Convert.ToDouble(txtDesManRateOff.Text),
                           DesManCurrencyAbbr_OFF = _domainManager.GetContractingStrategyInfo(desManDatabase, true).CurrencySymbol,
                           Equipment_OFF = equipmentDatabase,
                           EquipmentCurrency_OFF = Convert.ToDouble(txtEquipmentRateOff.Text),
                           EquipmentCurrencyAbbr_OFF = _domainManager.GetContractingStrategyInfo(equipmentDatabase, true).CurrencySymbol,
                           Fabrication_OFF = fabricationDatabase,
                           FabricationCurrency_OFF = Convert.ToDouble(txtFabricationRateOff.Text),
                           FabricationCurrencyAbbr_OFF = _domainManager.GetContractingStrategyInfo(fabricationDatabase, true).CurrencySymbol,
                           Installation_OFF = installationDatabase,
                           InstallationCurrency_OFF = Convert.ToDouble(txtInstallationRateOff.Text),
                           InstallationCurrencyAbbr_OFF = _domainManager.GetContractingStrategyInfo(installationDatabase, true).CurrencySymbol,
                           Linepipe_OFF = linepipeDatabase,
                           LinepipeCurrency_OFF = Convert.ToDouble(txtLinepipeRateOff.Text),
                           LinepipeCurrencyAbbr_OFF = _domainManager.GetContractingStrategyInfo(linepipeDatabase, true).CurrencySymbol,
                           Materials_OFF = materialsDatabase,
                           MaterialsCurrency_OFF = Convert.ToDouble(txtMaterialsRateOff.Text),
                           MaterialsCurrencyAbbr_OFF = _domainManager.GetContractingStrategyInfo(materialsDatabase, true).CurrencySymbol,
                           Opex_OFF = opexDatabase,
                           OpexCurrency_OFF = Convert.ToDouble(txtOpexRateOff.Text),
                           OpexCurrencyAbbr_OFF = _domainManager.GetContractingStrategyInfo(opexDatabase, true).CurrencySymbol,
                           Freight_OFF = freightDatabase,
                           FreightCurrency_OFF = Convert.ToDouble(txtFreightRateOff.Text),
                           FreightCurrencyAbbr_OFF = _domainManager.GetContractingStrategyInfo(freightDatabase, true).CurrencySymbol
                       };
        }

        /// <summary>
        /// Creates a new contracting strategy file on the user's computer.
        /// </summary>
        private void cmdOK_Click(object sender, EventArgs e)
        {
            // Set before the try, so the finally block restores the cursor on success and on
            // failure alike.
            Cursor.Current = Cursors.WaitCursor;
            
            try
            {
                // Offshore or onshore data is chosen from _location, not from which tab page is
                // visible.
                ContractingStrategyData newISOcs;
                
                // Traced from AddOnshoreContractingStrategy: _location is true, so IsOffshore is
                // false and the onshore builder runs.
                if (IsOffshore)
                    newISOcs = GetOffshoreDataFromForm();
                else
                    newISOcs = GetOnshoreDataFromForm();

                // Any existing file with this name is removed before CreateContractingStrategy
                // writes the new one.
                if (File.Exists(this.CsFileName))
                    File.Delete(this.CsFileName);

                // txtExchangeRate.Value is 0 when the text does not parse. The name and symbol
                // pass unchanged, up to 12 and 3 characters because of their MaxLength.
                _domainManager.CreateContractingStrategy(this.CsFileName, newISOcs, txtExchangeRate.Value, CsName, txtCurrencyName.Text, txtCurrencySymbol.Text, IsOffshore);
                
                // The designer gives cmdOK DialogResult.Cancel, so OK is reported only when this
                // line is reached.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception exc)
            {
                // Shows the message of any failure: a missing selection, rate text that will not
                // convert, a failed delete, or an error while writing the file.
                MessageBox.Show(exc.Message, Application.ProductName);
                // None keeps the dialog open after an error, so the user can correct the input and
                // press OK again.
                this.DialogResult = DialogResult.None;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Used where no cost-centre name is at hand. The exception is caught by RetreiveCSInfo and
        /// shown as "N/A".
        /// </summary>
        private string GetComboItem(ComboBox thisCombo)
        {
            // A selection index below zero also covers the empty combos on the removed page.
            if (thisCombo.SelectedIndex < 0)
                throw new ApplicationException("Select a region for all cost centres.");

            // For a DropDownList, Text equals the selected item's text.
            return thisCombo.Text;
        }

        /// <summary>
        /// Returns the text of the selected item. SelectedIndex below zero means no selection,
        /// since the combos are DropDownList and cannot hold typed text.
        /// </summary>
        private string GetComboItem(ComboBox thisCombo, string CostCentreText)
        {
            if (thisCombo.SelectedIndex < 0)
                throw new ApplicationException("Select a region for " + CostCentreText + ".");

            return thisCombo.Text;
        }

        /// <summary>
        /// Displays currency information about the selected cost database.
        /// </summary>
        private void Combo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cast holds because only combos are wired to this handler in InitializeComponent.
            UpdateControls((ComboBox)sender);
        }
        
        /// <summary>
        /// Updates controls based on state of other controls.
        /// </summary>
        private void UpdateControls(ComboBox cboDatabase)
        {
            //Offshore objects
            if (cboDatabase == cboCertificationOff)
                RetreiveCSInfo(cboCertificationOff, txtCertificationCurrencyOff, txtCertificationRateOff, true);
            else if (cboDatabase == cboContingencyOff)
                RetreiveCSInfo(cboContingencyOff, txtContingencyCurrencyOff, txtContingencyRateOff, true);
            else if (cboDatabase == cboDesManOff)
                RetreiveCSInfo(cboDesManOff, txtDesManCurrencyOff, txtDesManRateOff, true);
            else if (cboDatabase == cboEquipmentOff)
                RetreiveCSInfo(cboEquipmentOff, txtEquipmentCurrencyOff, txtEquipmentRateOff, true);
            else if (cboDatabase == cboFabricationOff)
                RetreiveCSInfo(cboFabricationOff, txtFabricationCurrencyOff, txtFabricationRateOff, true);
            else if (cboDatabase == cboFreightOff)
                RetreiveCSInfo(cboFreightOff, txtFreightCurrencyOff, txtFreightRateOff, true);
            else if (cboDatabase == cboInstallationOff)
                RetreiveCSInfo(cboInstallationOff, txtInstallationCurrencyOff, txtInstallationRateOff, true);
            else if (cboDatabase == cboLinepipeOff)
                RetreiveCSInfo(cboLinepipeOff, txtLinepipeCurrencyOff, txtLinepipeRateOff, true);
            else if (cboDatabase == cboMaterialsOff)
                RetreiveCSInfo(cboMaterialsOff, txtMaterialsCurrencyOff, txtMaterialsRateOff, true);
            else if (cboDatabase == cboOpexOff)
                RetreiveCSInfo(cboOpexOff, txtOpexCurrencyOff, txtOpexRateOff, true);
            //Onshore objects
            else if (cboDatabase == cboContingencyOn)
                RetreiveCSInfo(cboContingencyOn, txtContingencyCurrencyOn, txtContingencyRateOn, false);
            else if (cboDatabase == cboDesManOn)
                RetreiveCSInfo(cboDesManOn, txtDesManCurrencyOn, txtDesManRateOn, false);
            else if (cboDatabase == cboCertificationOn)
                RetreiveCSInfo(cboCertificationOn, txtCertificationCurrencyOn, txtCertificationRateOn, false);
            else if (cboDatabase == cboEquipmentOn)
                RetreiveCSInfo(cboEquipmentOn, txtEquipmentCurrencyOn, txtEquipmentRateOn, false);
            else if (cboDatabase == cboFabricationOn)
                RetreiveCSInfo(cboFabricationOn, txtFabricationCurrencyOn, txtFabricationRateOn, false);
            else if (cboDatabase == cboConstructionOn)
                RetreiveCSInfo(cboConstructionOn, txtConstructionCurrencyOn, txtConstructionRateOn, false);
            else if (cboDatabase == cboLinepipeOn)
                RetreiveCSInfo(cboLinepipeOn, txtLinepipeCurrencyOn, txtLinepipeRateOn, false);
            else if (cboDatabase == cboMaterialsOn)
                RetreiveCSInfo(cboMaterialsOn, txtMaterialsCurrencyOn, txtMaterialsRateOn, false);
            else if (cboDatabase == cboOpexOn)
                RetreiveCSInfo(cboOpexOn, txtOpexCurrencyOn, txtOpexRateOn, false);
            
        }

        /// <summary>
        /// Showing a database sets the rate box Value, which raises TextChanged. Rate boxes wired
        /// to txtRates_TextChanged then copy that rate to every other row showing the same currency
        /// name.
        /// </summary>
        private void RetreiveCSInfo(ComboBox cboDatabase, TextBox txtCurrency, TextBoxExchangeRate txtExchangeRate, bool offshore)
        {
            try
            {
                // Uses the one-argument GetComboItem, so an unselected combo throws and ends up in
                // the catch below.
                ContractingStrategyInfo info = _domainManager.GetContractingStrategyInfo(GetComboItem(cboDatabase), offshore);
                // The currency box is filled before the rate. The TextChanged raised by the next
                // line then looks up this new name when choosing which rows to update.
                txtCurrency.Text = info.CurrencyName;
                // Setting Value writes Text, which raises TextChanged and copies this rate to
                // every other row showing the same currency name.
                txtExchangeRate.Value = info.CurrencyConversionFactor;
            }
            catch 
            {
                // N/A also becomes this row's currency key, so rows whose lookup failed match one
                // another when a rate is copied.
                txtCurrency.Text = "N/A";
                // This text reads as 0 through Value and fails Validating when focus leaves the
                // box.
                txtExchangeRate.Text = "N/A";
            }
        }

        /// <summary>
        /// Applies the shared control colours once the form has loaded.
        /// </summary>
        private void frmDefineContractingStrategy_Load(object sender, EventArgs e)
        {
            CustomControl.ControlColor.SetControlColors(this);
        }

        /// <summary>
        /// Resize the window lower bar buttons
        /// </summary>
        private void frmDefineContractingStrategy_Resize(object sender, EventArgs e)
        {
            // The designer places the buttons at a negative Top. These offsets, also run once from
            // the constructors, bring them into view. Example: with Width 580, Cancel.Left = 580 -
            // 75 - 20 = 485 and OK.Left = 485 - 75 - 10 = 400.
            this.cmdCancel.Left = this.Width - this.cmdCancel.Width - 20;
            this.cmdOK.Left = this.cmdCancel.Left - this.cmdCancel.Width - 10;

            // Example: with Height 455, Cancel.Top = 455 - 23 - 41 = 391.
            this.cmdCancel.Top = this.Height - this.cmdCancel.Height - 41;
            // OK sits on the same row as Cancel.
            this.cmdOK.Top = this.cmdCancel.Top;
        }

        /// <summary>
        /// Each matching row's Text is set, which raises its own TextChanged and calls this again.
        /// The chain stops because WinForms raises no TextChanged when Text is set to the value it
        /// already holds. Example: two rows in the same currency, one edited to 1.1; the other
        /// becomes 1.1, its event sets the first to 1.1 again, and no further event fires.
        /// </summary>
        private void ChangeAllApplicableExchangeRates(object senderRate, string senderCurrency)
        {
            // The cast needs a TextBox sender. txtRates_TextChanged passes its own sender, which
            // is a rate box.
            TextBox textBoxSender = (TextBox)senderRate;
            
            // Every offshore row is visited. The order of calls decides which matching row is
            // written first during the chain of TextChanged events.
            ChangeTextBoxRate(textBoxSender, senderCurrency, txtCertificationRateOff, txtCertificationCurrencyOff);
            ChangeTextBoxRate(textBoxSender, senderCurrency, txtContingencyRateOff, txtContingencyCurrencyOff);
            ChangeTextBoxRate(textBoxSender, senderCurrency, txtDesManRateOff, txtDesManCurrencyOff);
            ChangeTextBoxRate(textBoxSender, senderCurrency, txtEquipmentRateOff, txtEquipmentCurrencyOff);
            ChangeTextBoxRate(textBoxSender, senderCurrency, txtFabricationRateOff, txtFabricationCurrencyOff);
            ChangeTextBoxRate(textBoxSender, senderCurrency, txtFreightRateOff, txtFreightCurrencyOff);
            ChangeTextBoxRate(textBoxSender, senderCurrency, txtInstallationRateOff, txtInstallationCurrencyOff);
            ChangeTextBoxRate(textBoxSender, senderCurrency, txtLinepipeRateOff, txtLinepipeCurrencyOff);
            ChangeTextBoxRate(textBoxSender, senderCurrency, txtMaterialsRateOff, txtMaterialsCurrencyOff);
            ChangeTextBoxRate(textBoxSender, senderCurrency, txtOpexRateOff, txtOpexCurrencyOff);

            // The onshore rows follow, so a rate copied from either page also reaches matching
            // rows on the other.
            ChangeTextBoxRate(textBoxSender, senderCurrency, txtContingencyRateOn, txtContingencyCurrencyOn);
            ChangeTextBoxRate(textBoxSender, senderCurrency, txtDesManRateOn, txtDesManCurrencyOn);
            ChangeTextBoxRate(textBoxSender, senderCurrency, txtCertificationRateOn, txtCertificationCurrencyOn);
            ChangeTextBoxRate(textBoxSender, senderCurrency, txtEquipmentRateOn, txtEquipmentCurrencyOn);
            ChangeTextBoxRate(textBoxSender, senderCurrency, txtFabricationRateOn, txtFabricationCurrencyOn);
            ChangeTextBoxRate(textBoxSender, senderCurrency, txtConstructionRateOn, txtConstructionCurrencyOn);
            ChangeTextBoxRate(textBoxSender, senderCurrency, txtLinepipeRateOn, txtLinepipeCurrencyOn);
            ChangeTextBoxRate(textBoxSender, senderCurrency, txtMaterialsRateOn, txtMaterialsCurrencyOn);
            ChangeTextBoxRate(textBoxSender, senderCurrency, txtOpexRateOn, txtOpexCurrencyOn);
            
        }
        
        /// <summary>
        /// Copies the text as it stands, keystroke by keystroke. Typing 1.5 sends 1, then 1., then
        /// 1.5 to every matching row, so partial or invalid text is copied too.
        /// </summary>
        private void ChangeTextBoxRate(TextBox sender, string senderCurrency, TextBox boxToChange, TextBox currencyBox)
        {
            // Rows are matched on the displayed currency name, across both tabs, including the
            // page that was removed.
            if (sender != boxToChange && senderCurrency == currencyBox.Text)
                boxToChange.Text = sender.Text;
        }
        
        /// <summary>
        /// Runs on every change of a rate box's text, whether it comes from typing, from a Value
        /// write, or from another row's copy.
        /// </summary>
        private void txtRates_TextChanged(object sender, EventArgs e)
        {
            TextBox senderText = (TextBox)sender;
            string currency = string.Empty;

            // Matched by control Name, so renaming a rate box in the designer silently stops its
            // propagation.
            switch (senderText.Name)
            {
                // Each case reads the currency box on the same row as the sender.
                case "txtCertificationRateOff":
                    currency = txtCertificationCurrencyOff.Text;
                    break;
                case "txtContingencyRateOff":
                    currency = txtContingencyCurrencyOff.Text;
                    break;
                case "txtDesManRateOff":
                    currency = txtDesManCurrencyOff.Text;
                    break;
                case "txtEquipmentRateOff":
                    currency = txtEquipmentCurrencyOff.Text;
                    break;
                case"txtFabricationRateOff":
                    currency = txtFabricationCurrencyOff.Text;
                    break;
                case "txtFreightRateOff":
                    currency = txtFreightCurrencyOff.Text;
                    break;
                case "txtInstallationRateOff":
                    currency = txtInstallationCurrencyOff.Text;
                    break;
                case "txtLinepipeRateOff":
                    currency = txtLinepipeCurrencyOff.Text;
                    break;
                case "txtMaterialsRateOff":
                    currency = txtMaterialsCurrencyOff.Text;
                    break;
                case "txtOpexRateOff":
                    currency = txtOpexCurrencyOff.Text;
                    break;
                // Onshore cases. On a form built for offshore these currency boxes are empty, so
                // they never start a copy.
                case "txtContingencyRateOn":
                    currency = txtContingencyCurrencyOn.Text;
                    break;
                case "txtDesManRateOn":
                    currency = txtDesManCurrencyOn.Text;
                    break;
                case "txtCertificationRateOn":
                    currency = txtCertificationCurrencyOn.Text;
                    break;
                case "txtEquipmentRateOn":
                    currency = txtEquipmentCurrencyOn.Text;
                    break;
                case "txtFabricationRateOn":
                    currency = txtFabricationCurrencyOn.Text;
                    break;
                case "txtConstructionRateOn":
                    currency = txtConstructionCurrencyOn.Text;
                    break;
                case "txtLinepipeRateOn":
                    currency = txtLinepipeCurrencyOn.Text;
                    break;
                case "txtMaterialsRateOn":
                    currency = txtMaterialsCurrencyOn.Text;
                    break;
                case "txtOpexRateOn":
                    currency = txtOpexCurrencyOn.Text;
                    break;
            }

            // An empty currency means the sender is not one of the rows listed above, or its
            // currency has not been filled yet. Nothing is copied then.
            if (currency != string.Empty)
                ChangeAllApplicableExchangeRates(sender, currency);
        }
        
        /// <summary>
        /// Wired only to the currency name and symbol boxes in InitializeComponent.
        /// </summary>
        private void TextValidating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The as cast gives null for a sender that is not a TextBox, and such a sender is
            // ignored.
            TextBox textBox = sender as TextBox;
            if (textBox != null)
            {
                // Rejects empty and whitespace-only text. With Cancel set, focus stays in the box.
                // cmdCancel has CausesValidation false, so Cancel still closes the dialog.
                e.Cancel = string.IsNullOrEmpty(textBox.Text) || textBox.Text.Trim() == string.Empty;
                // An empty string clears the icon left by an earlier failure on the same box.
                eprExchangeRate.SetError(textBox, e.Cancel ? "Please enter currency information." : string.Empty);
            }
        }
    
        /// <summary>
        /// Internal validating textbox for validating exchange rate
        /// </summary>
        private class TextBoxExchangeRate : TextBox
        {
            #region Member Variables
            /// <summary>
            /// Points at the form's shared provider once SetErrorProviders has run. Otherwise it is
            /// created on the box's first validation.
            /// </summary>
            private ErrorProvider _errorProvider;

            #endregion Member Variables


            #region Constructors/Destructors
            /// <summary>
            /// Constructor.
            /// </summary>
            public TextBoxExchangeRate()
            {
                // Validation is hooked only in this constructor. The designer uses this one, so
                // every rate box on the form is validated.
                this.Validated += new EventHandler(TextBoxExchangeRate_Validated);
                // Validating decides the outcome. WinForms raises Validated only when Validating
                // was not cancelled, and that handler then clears the icon.
                this.Validating += new System.ComponentModel.CancelEventHandler(TextBoxExchangeRate_Validating);
                // Seven characters fit 100000 or 1234.56, so typed values are bounded both by this
                // length and by the range check in Validating.
                this.MaxLength = 7;
            }

            /// <summary>
            /// This overload does not chain to the parameterless one, so it hooks no validation
            /// handlers and leaves MaxLength at the TextBox default.
            /// </summary>
            public TextBoxExchangeRate(ErrorProvider errProvider)
            {
                _errorProvider = errProvider;
            }

            #endregion Constructors/Destructors

            #region Properties
            /// <summary>
            /// Wraps _errorProvider. The designer sets it to null, and SetErrorProviders assigns
            /// the shared provider.
            /// </summary>
            public ErrorProvider errorProvider
            {
                get
                {
                    return _errorProvider;
                }
                set
                {
                    _errorProvider = value;
                }
            }

            /// <summary>
            /// Parse and format both use the current culture, so a value set here reads back the
            /// same. Unparsable text such as "N/A" reads as 0, because TryParse sets the out value
            /// to 0 on failure.
            /// </summary>
            public double Value
            {
                get
                {
                    double rate;
                    // NumberStyles.Any accepts group separators, currency symbols and exponents.
                    // Under a culture with comma grouping, 1,000 reads as 1000 and 1e3 as 1000.
                    double.TryParse(this.Text, NumberStyles.Any, CultureInfo.CurrentCulture, out rate);
                    return rate;
                }
                set
                {
                    // Uses the current culture, so 1.5 shows as "1,5" under a comma-decimal
                    // culture. A value longer than MaxLength is still set, because MaxLength
                    // limits typing only.
                    this.Text = value.ToString();
                }
            }
            #endregion Properties

            /// <summary>
            /// Called by system when the tbox is over and the text is considered valid.
            /// Clears previous states.
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void TextBoxExchangeRate_Validated(object sender, EventArgs e)
            {
                // sender is this box itself, because the constructor hooks the handler on its own
                // event.
                TextBoxExchangeRate currentControl = sender as TextBoxExchangeRate;
                ErrorProvider currentErrorProvider = this._errorProvider;

                // Clears the icon left by an earlier failed validation.
                if (this._errorProvider != null)
                    currentErrorProvider.SetError(currentControl, "");
            }

            /// <summary>
            /// Called by system when someone left this tbox for another. Implements all the validation
            /// of the exchange rate.
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void TextBoxExchangeRate_Validating(object sender, System.ComponentModel.CancelEventArgs e)
            {
                // Receives the parsed rate for the range checks below.
                double temp;
                // A box used without an assigned provider gets its own, so it can still show
                // errors.
                if (this._errorProvider == null)
                    this._errorProvider = GetNewErrorProvider();

                ErrorProvider currentErrorProvider = this._errorProvider;

                if (currentErrorProvider != null)
                {
                    TextBoxExchangeRate currentControl = sender as TextBoxExchangeRate;
                    // Uses the same parse rules as Value, so text accepted here reads back as the
                    // same number.
                    if (!double.TryParse(currentControl.Text, NumberStyles.Any, CultureInfo.CurrentCulture, out temp))
                    {
                        // Cancel keeps focus in the box, and selecting all the text lets the user
                        // type over it.
                        e.Cancel = true;
                        currentControl.Select(0, currentControl.Text.Length);
                        currentErrorProvider.SetError(currentControl, "Value must be numeric");
                    }
                    else
                    {
                        // Negative and zero values get the same message, so zero is never accepted
                        // as a rate.
                        if (temp < 0)
                        {
                            e.Cancel = true;
                            currentControl.Select(0, currentControl.Text.Length);
                            currentErrorProvider.SetError(currentControl, "Value must be larger than zero.");
                        }
                        else if (temp == 0)
                        {
                            e.Cancel = true;
                            currentControl.Select(0, currentControl.Text.Length);
                            currentErrorProvider.SetError(currentControl, "Value must be larger than zero.");
                        }
                        else if (temp > 100000)
                        {
                            // Example: 100000 passes, while 100000.01 is refused.
                            e.Cancel = true;
                            currentControl.Select(0, currentControl.Text.Length);
                            currentErrorProvider.SetError(currentControl, string.Format("Exchange rate must be less than {0}.", 100000));
                        }
                    }
                }
            }

            /// <summary>
            /// The new provider is also stored on the box, so later validations reuse it.
            /// </summary>
            private ErrorProvider GetNewErrorProvider()
            {
                // Created without a container, unlike the form's provider, which is disposed with
                // the form's components.
                ErrorProvider newErrorProvider = new ErrorProvider();
                this._errorProvider = newErrorProvider;
                return newErrorProvider;
            }

            /// <summary>
            /// Performs a breadth-first search on the given form to find all controls thereon.
            /// Takes the controls from its container into consideration.
            /// </summary>
            /// <param name="form">Form to analyze.</param>
            /// <returns>Array of found control.</returns>
            private Control[] GetAllControls(Form form)
            {
                // Collects controls breadth-first, so all direct children of the form come before
                // any grandchildren.
                ArrayList foundControls = new ArrayList();
                Queue searchQueue = new Queue();
                // Starts from the form's top-level collection. Each dequeued collection queues the
                // collections of its own children in turn.
                searchQueue.Enqueue(form.Controls);
                while (searchQueue.Count > 0)
                {
                    Control.ControlCollection controls = (Control.ControlCollection)searchQueue.Dequeue();
                    // Empty collections, such as those of controls with no children, add nothing
                    // and queue nothing.
                    if (controls != null && controls.Count > 0)
                        foreach (Control control in controls)
                        {
                            foundControls.Add(control);
                            searchQueue.Enqueue(control.Controls);
                        }
                    }
                // The typed ToArray gives a Control[] holding every nested control. The form
                // itself is not included.
                return (Control[])foundControls.ToArray(typeof(Control));
            }
        
        }
    }
}
