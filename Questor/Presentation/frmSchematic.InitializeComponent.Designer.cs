namespace RalnoTo.Questor.Presentation { 
  internal partial class frmSchematic {
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSchematic));
      NodeList nodeList1 = new NodeList();
      this.splitVert = new System.Windows.Forms.Splitter();
      this.mainMenu1 = new System.Windows.Forms.MenuStrip();
      this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuFileNew = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuFileOpen = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuRecentProjects = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuFileSep1 = new System.Windows.Forms.ToolStripSeparator();
      this.mnuFileSave = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuFileSaveAs = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuFileSep2 = new System.Windows.Forms.ToolStripSeparator();
      this.mnuFilePrintPreview = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuFilePrint = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuFileExportExcel = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuFileSep3 = new System.Windows.Forms.ToolStripSeparator();
      this.mnuFileExit = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuEdit = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuEditProjectProperties = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuEditProjectDefaults = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuEditProductionProfile = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuEditConcept = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuEditSep2 = new System.Windows.Forms.ToolStripSeparator();
      this.mnuEditOpex = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuEditGhgEmissions = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuEditScheduling = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuEditIProfile = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuOptions = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuOptionsProjectCosts = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuOptionsContingency = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuOptionsProjectCostsSep1 = new System.Windows.Forms.ToolStripSeparator();
      this.mnuOptionsGhostOptions = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuOptionsDecommissioningSep1 = new System.Windows.Forms.ToolStripSeparator();
      this.mnuOptionsDecommOffshore = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuOptionsDecommOnshore = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuOptionsDecommLngRegas = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuOptionsDecommLngLiquefaction = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuReports = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuReportsBuilderWizard = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuReportsSep1 = new System.Windows.Forms.ToolStripSeparator();
      this.mnuReportsLockedValues = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuReportsProjectNotes = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuReportsSep3 = new System.Windows.Forms.ToolStripSeparator();
      this.mnuReportsProjectSummary = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuReportsMetrics = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuReportsCostSummary = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuReportsCostSummaryOnshore = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuReportsCostSummaryLNGRegas = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuReportsCostSummaryLngLiquefaction = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuReportsCostSummaryOffOn = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuReportsOffshoreDecommissioningCostSummary = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuReportsOnshoreDecommissioningCostSummary = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuReportsLngRegasOnshoreDecommissioningCostSummary = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuReportsLngLiquOnshoreDecommissioningCostSummary = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuReportsDecommSummaryOffOn = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuReportsEquipmentList = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuReportsOpexSummary = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuReportsSchedulingSummary = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuReportsIProfile = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuReports_ProjectCosts = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuReportsSep2 = new System.Windows.Forms.ToolStripSeparator();
      this.mnuReportsSchematicToClipboard = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuTools = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuToolsCostDatabseEditor = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuToolsProjectEditor = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuToolsProjectViewer = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuToolsUnitEditor = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuToolsProjectBrowser = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuToolsUserSettings = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuToolsNetFrameworkTest = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuToolsSep2 = new System.Windows.Forms.ToolStripSeparator();
      this.mnuToolsNetworkLicenceManagement = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuToolsCrash = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuHelpTopics = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuReleaseNotes = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuHelpEmailSupport = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuHelpEmailLicensing = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuHelpSignUp = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuHelpSep1 = new System.Windows.Forms.ToolStripSeparator();
      this.mnuHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
      this.panLeft = new System.Windows.Forms.Panel();
      this.treelstCostSummary = new DevExpress.XtraTreeList.TreeList();
      this.imlCostSummaryTree = new System.Windows.Forms.ImageList(this.components);
      this.splitLeft = new System.Windows.Forms.Splitter();
      this.panInputs = new System.Windows.Forms.Panel();
      this.panOverview = new System.Windows.Forms.Panel();
      this.schematicOverview = new RalnoTo.Questor.Presentation.OverviewControl();
      this.panOverviewTitle = new System.Windows.Forms.Panel();
      this.lblOverviewVisibility = new System.Windows.Forms.Label();
      this.lblOverviewTitle = new System.Windows.Forms.Label();
      this.schMain = new Schematic();
      this.ctxmnuTopsides = new System.Windows.Forms.ContextMenu();
      this.mnuTX_Wellhead = new System.Windows.Forms.MenuItem();
      this.mnuTX_Production = new System.Windows.Forms.MenuItem();
      this.mnuTX_Compression = new System.Windows.Forms.MenuItem();
      this.mnuTX_Drilling = new System.Windows.Forms.MenuItem();
      this.mnuTX_Quarters = new System.Windows.Forms.MenuItem();
      this.imlSchematicToolbar = new System.Windows.Forms.ImageList(this.components);
      this.qCostSheet1 = new RalnoTo.Questor.Presentation.CustomControl.QCostSheet();
      this.tbrMain = new System.Windows.Forms.ToolBar();
      this.tbnMainSep1 = new System.Windows.Forms.ToolBarButton();
      this.tbnMainProjectNewOffshore = new System.Windows.Forms.ToolBarButton();
      this.tbnMainProjectOpen = new System.Windows.Forms.ToolBarButton();
      this.tbnMainProjectSave = new System.Windows.Forms.ToolBarButton();
      this.tbnMainSep2 = new System.Windows.Forms.ToolBarButton();
      this.tbnMainPrint = new System.Windows.Forms.ToolBarButton();
      this.tbnMainPrintPreview = new System.Windows.Forms.ToolBarButton();
      this.tbnMainExportExcel = new System.Windows.Forms.ToolBarButton();
      this.tbnMainSep3 = new System.Windows.Forms.ToolBarButton();
      this.tbnMainEditFieldLevel = new System.Windows.Forms.ToolBarButton();
      this.tbnMainEditProductionProfile = new System.Windows.Forms.ToolBarButton();
      this.tbnMainEditConcept = new System.Windows.Forms.ToolBarButton();
      this.tbnMainSep4 = new System.Windows.Forms.ToolBarButton();
      this.tbnMainUserNotes = new System.Windows.Forms.ToolBarButton();
      this.tbnMainSep5 = new System.Windows.Forms.ToolBarButton();
      this.tbnMainUnitEditor = new System.Windows.Forms.ToolBarButton();
      this.imlMainToolbar = new System.Windows.Forms.ImageList(this.components);
      this.hlpProvider = new System.Windows.Forms.HelpProvider();
      this.imlMessages = new System.Windows.Forms.ImageList(this.components);
      this.qsbrMain = new RalnoTo.Questor.CoreUI.QMessageStatusBar();
      this.ctxmnuFacilities = new System.Windows.Forms.ContextMenu();
      this.mnuPF_Manifold = new System.Windows.Forms.MenuItem();
      this.mnuPF_Processing = new System.Windows.Forms.MenuItem();
      this.mnuPF_Compression = new System.Windows.Forms.MenuItem();
      this.mnuPF_WI = new System.Windows.Forms.MenuItem();
      this.mnuPF_ContrlComm = new System.Windows.Forms.MenuItem();
      this.mnuPF_Utilties = new System.Windows.Forms.MenuItem();
      this.mnuPF_PowerGen = new System.Windows.Forms.MenuItem();
      this.ctxmnuLngRegasOnshore = new System.Windows.Forms.ContextMenu();
      this.mnuLngRtfMarineInfrastructure = new System.Windows.Forms.MenuItem();
      this.mnuLngRtfLngProcessing = new System.Windows.Forms.MenuItem();
      this.ctxmnuLngLiquefactionOnshore = new System.Windows.Forms.ContextMenu();
      this.mnuLngLiqProcessing = new System.Windows.Forms.MenuItem();
      this.mnuLngLiqMarineInfrastructure = new System.Windows.Forms.MenuItem();
      this.imlComponentTabs = new System.Windows.Forms.ImageList(this.components);
      this.grpDivider = new System.Windows.Forms.GroupBox();
      this.panRibbon = new System.Windows.Forms.Panel();
      this.tbrSchematicCommon = new System.Windows.Forms.ToolBar();
      this.tbnLink = new System.Windows.Forms.ToolBarButton();
      this.tbnLandfall = new System.Windows.Forms.ToolBarButton();
      this.tbnHideLabels = new System.Windows.Forms.ToolBarButton();
      this.tbnAnnotation = new System.Windows.Forms.ToolBarButton();
      this.tabComponents = new System.Windows.Forms.TabControl();
      this.tabpgOffshore = new System.Windows.Forms.TabPage();
      this.btnRetryOffshoreLicenceRequest = new System.Windows.Forms.Button();
      this.btnAddOffshore = new System.Windows.Forms.Button();
      this.tbrSchematicOffshore = new System.Windows.Forms.ToolBar();
      this.tbnTopsides = new System.Windows.Forms.ToolBarButton();
      this.tbnJacket = new System.Windows.Forms.ToolBarButton();
      this.tbnGBS = new System.Windows.Forms.ToolBarButton();
      this.tbnTanker = new System.Windows.Forms.ToolBarButton();
      this.tbnCylindricalHull = new System.Windows.Forms.ToolBarButton();
      this.tbnSemisub = new System.Windows.Forms.ToolBarButton();
      this.tbnTLP = new System.Windows.Forms.ToolBarButton();
      this.tbnSparBuoy = new System.Windows.Forms.ToolBarButton();
      this.tbnBarge = new System.Windows.Forms.ToolBarButton();
      this.tbnDrilling = new System.Windows.Forms.ToolBarButton();
      this.tbnSubsea = new System.Windows.Forms.ToolBarButton();
      this.tbnOffshoreLoading = new System.Windows.Forms.ToolBarButton();
      this.tbnWindFarmOffshore = new System.Windows.Forms.ToolBarButton();
      this.tbnUserDefined = new System.Windows.Forms.ToolBarButton();
      this.tbnSource = new System.Windows.Forms.ToolBarButton();
      this.toolSink = new System.Windows.Forms.ToolBarButton();
      this.tbnBridgeLink = new System.Windows.Forms.ToolBarButton();
      this.tabpgOnshore = new System.Windows.Forms.TabPage();
      this.btnRetryOnshoreLicenceRequest = new System.Windows.Forms.Button();
      this.btnAddOnshore = new System.Windows.Forms.Button();
      this.tbrSchematicOnshore = new System.Windows.Forms.ToolBar();
      this.tbnWellsiteGroup = new System.Windows.Forms.ToolBarButton();
      this.tbnDrillingOn = new System.Windows.Forms.ToolBarButton();
      this.btnFacilities = new System.Windows.Forms.ToolBarButton();
      this.btnTerminal = new System.Windows.Forms.ToolBarButton();
      this.tbnInfrastructure = new System.Windows.Forms.ToolBarButton();
      this.tbnUserDefinedOn = new System.Windows.Forms.ToolBarButton();
      this.tbnSourceOn = new System.Windows.Forms.ToolBarButton();
      this.tbnSinkOn = new System.Windows.Forms.ToolBarButton();
      this.tabPgLNGRegasOnshore = new System.Windows.Forms.TabPage();
      this.btnRetryLNGRegasOnshoreLicenceRequest = new System.Windows.Forms.Button();
      this.btnAddLNGRegasOnshore = new System.Windows.Forms.Button();
      this.tbrSchematicLNGRegasOnshore = new System.Windows.Forms.ToolBar();
      this.tbnLNGRegasOnshore = new System.Windows.Forms.ToolBarButton();
      this.tabPgLngLiquefactionOnshore = new System.Windows.Forms.TabPage();
      this.btnRetryLngLiquefactionOnshoreLicenceRequest = new System.Windows.Forms.Button();
      this.btnAddLngLiquefactionOnshore = new System.Windows.Forms.Button();
      this.tbrSchematicLngLiquefactionOnshore = new System.Windows.Forms.ToolBar();
      this.tbnLngLiquefactionOnshore = new System.Windows.Forms.ToolBarButton();
      this.mainMenu1.SuspendLayout();
      this.panLeft.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.treelstCostSummary)).BeginInit();
      this.panOverview.SuspendLayout();
      this.panOverviewTitle.SuspendLayout();
      this.panRibbon.SuspendLayout();
      this.tabComponents.SuspendLayout();
      this.tabpgOffshore.SuspendLayout();
      this.tabpgOnshore.SuspendLayout();
      this.tabPgLNGRegasOnshore.SuspendLayout();
      this.tabPgLngLiquefactionOnshore.SuspendLayout();
      this.SuspendLayout();
      // 
      // splitVert
      // 
      this.splitVert.Enabled = false;
      this.splitVert.Location = new System.Drawing.Point(0, 52);
      this.splitVert.Name = "splitVert";
      this.splitVert.Size = new System.Drawing.Size(3, 619);
      this.splitVert.TabIndex = 1;
      this.splitVert.TabStop = false;
      // 
      // mainMenu1
      // 
      this.mainMenu1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuEdit,
            this.mnuOptions,
            this.mnuReports,
            this.mnuTools,
            this.mnuHelp});
      this.mainMenu1.Location = new System.Drawing.Point(0, 0);
      this.mainMenu1.Name = "mainMenu1";
      this.mainMenu1.Size = new System.Drawing.Size(1030, 24);
      this.mainMenu1.TabIndex = 31;
      // 
      // mnuFile
      // 
      this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFileNew,
            this.mnuFileOpen,
            this.mnuRecentProjects,
            this.mnuFileSep1,
            this.mnuFileSave,
            this.mnuFileSaveAs,
            this.mnuFileSep2,
            this.mnuFilePrintPreview,
            this.mnuFilePrint,
            this.mnuFileExportExcel,
            this.mnuFileSep3,
            this.mnuFileExit});
      this.mnuFile.MergeIndex = 0;
      this.mnuFile.Name = "mnuFile";
      this.mnuFile.Size = new System.Drawing.Size(37, 20);
      this.mnuFile.Text = "&File";
      // 
      // mnuFileNew
      // 
      this.mnuFileNew.MergeIndex = 0;
      this.mnuFileNew.Name = "mnuFileNew";
      this.mnuFileNew.Size = new System.Drawing.Size(217, 22);
      this.mnuFileNew.Text = "&New project";
      this.mnuFileNew.Click += new System.EventHandler(this.mnuFileNew_Click);
      // 
      // mnuFileOpen
      // 
      this.mnuFileOpen.MergeIndex = 1;
      this.mnuFileOpen.Name = "mnuFileOpen";
      this.mnuFileOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
      this.mnuFileOpen.Size = new System.Drawing.Size(217, 22);
      this.mnuFileOpen.Text = "&Open...";
      this.mnuFileOpen.Click += new System.EventHandler(this.mnuFileOpen_Click);
      // 
      // mnuRecentProjects
      // 
      this.mnuRecentProjects.MergeIndex = 2;
      this.mnuRecentProjects.Name = "mnuRecentProjects";
      this.mnuRecentProjects.Size = new System.Drawing.Size(217, 22);
      this.mnuRecentProjects.Text = "&Recent projects";
      // 
      // mnuFileSep1
      // 
      this.mnuFileSep1.MergeIndex = 3;
      this.mnuFileSep1.Name = "mnuFileSep1";
      this.mnuFileSep1.Size = new System.Drawing.Size(214, 6);
      // 
      // mnuFileSave
      // 
      this.mnuFileSave.MergeIndex = 4;
      this.mnuFileSave.Name = "mnuFileSave";
      this.mnuFileSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
      this.mnuFileSave.Size = new System.Drawing.Size(217, 22);
      this.mnuFileSave.Text = "&Save";
      this.mnuFileSave.Click += new System.EventHandler(this.mnuFileSave_Click);
      // 
      // mnuFileSaveAs
      // 
      this.mnuFileSaveAs.MergeIndex = 5;
      this.mnuFileSaveAs.Name = "mnuFileSaveAs";
      this.mnuFileSaveAs.Size = new System.Drawing.Size(217, 22);
      this.mnuFileSaveAs.Text = "Save &as...";
      this.mnuFileSaveAs.Click += new System.EventHandler(this.mnuFileSaveAs_Click);
      // 
      // mnuFileSep2
      // 
      this.mnuFileSep2.MergeIndex = 6;
      this.mnuFileSep2.Name = "mnuFileSep2";
      this.mnuFileSep2.Size = new System.Drawing.Size(214, 6);
      // 
      // mnuFilePrintPreview
      // 
      this.mnuFilePrintPreview.MergeIndex = 8;
      this.mnuFilePrintPreview.Name = "mnuFilePrintPreview";
      this.mnuFilePrintPreview.Size = new System.Drawing.Size(217, 22);
      this.mnuFilePrintPreview.Text = "Print pre&view";
      this.mnuFilePrintPreview.Click += new System.EventHandler(this.mnuFilePrintPreview_Click);
      // 
      // mnuFilePrint
      // 
      this.mnuFilePrint.MergeIndex = 9;
      this.mnuFilePrint.Name = "mnuFilePrint";
      this.mnuFilePrint.Size = new System.Drawing.Size(217, 22);
      this.mnuFilePrint.Text = "&Print";
      this.mnuFilePrint.Click += new System.EventHandler(this.mnuFilePrint_Click);
      // 
      // mnuFileExportExcel
      // 
      this.mnuFileExportExcel.MergeIndex = 10;
      this.mnuFileExportExcel.Name = "mnuFileExportExcel";
      this.mnuFileExportExcel.Size = new System.Drawing.Size(217, 22);
      this.mnuFileExportExcel.Text = "&Export to Excel workbook...";
      this.mnuFileExportExcel.Click += new System.EventHandler(this.mnuFileExportExcel_Click);
      // 
      // mnuFileSep3
      // 
      this.mnuFileSep3.MergeIndex = 12;
      this.mnuFileSep3.Name = "mnuFileSep3";
      this.mnuFileSep3.Size = new System.Drawing.Size(214, 6);
      // 
      // mnuFileExit
      // 
      this.mnuFileExit.MergeIndex = 13;
      this.mnuFileExit.Name = "mnuFileExit";
      this.mnuFileExit.Size = new System.Drawing.Size(217, 22);
      this.mnuFileExit.Text = "E&xit";
      this.mnuFileExit.Click += new System.EventHandler(this.mnuFileExit_Click);
      // 
      // mnuEdit
      // 
      this.mnuEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuEditProjectProperties,
            this.mnuEditProjectDefaults,
            this.mnuEditProductionProfile,
            this.mnuEditConcept,
            this.mnuEditSep2,
            this.mnuEditOpex,
            this.mnuEditGhgEmissions,
            this.mnuEditScheduling,
            this.mnuEditIProfile});
      this.mnuEdit.Name = "mnuEdit";
      this.mnuEdit.Size = new System.Drawing.Size(56, 20);
      this.mnuEdit.Text = "&Project";
      this.mnuEdit.DropDownOpening += new System.EventHandler(this.mnuEdit_DropDownOpening);
      // 
      // mnuEditProjectProperties
      // 
      this.mnuEditProjectProperties.MergeIndex = 2;
      this.mnuEditProjectProperties.Name = "mnuEditProjectProperties";
      this.mnuEditProjectProperties.Size = new System.Drawing.Size(260, 22);
      this.mnuEditProjectProperties.Text = "Pro&ject properties";
      this.mnuEditProjectProperties.Click += new System.EventHandler(this.mnuEditProjectProperties_Click);
      // 
      // mnuEditProjectDefaults
      // 
      this.mnuEditProjectDefaults.MergeIndex = 3;
      this.mnuEditProjectDefaults.Name = "mnuEditProjectDefaults";
      this.mnuEditProjectDefaults.Size = new System.Drawing.Size(260, 22);
      this.mnuEditProjectDefaults.Text = "&Field level data";
      this.mnuEditProjectDefaults.Click += new System.EventHandler(this.mnuEditProjectDefaults_Click);
      // 
      // mnuEditProductionProfile
      // 
      this.mnuEditProductionProfile.MergeIndex = 4;
      this.mnuEditProductionProfile.Name = "mnuEditProductionProfile";
      this.mnuEditProductionProfile.Size = new System.Drawing.Size(260, 22);
      this.mnuEditProductionProfile.Text = "&Production profile";
      this.mnuEditProductionProfile.Click += new System.EventHandler(this.mnuEditProductionProfile_Click);
      // 
      // mnuEditConcept
      // 
      this.mnuEditConcept.MergeIndex = 5;
      this.mnuEditConcept.Name = "mnuEditConcept";
      this.mnuEditConcept.Size = new System.Drawing.Size(260, 22);
      this.mnuEditConcept.Text = "&Concept selector";
      this.mnuEditConcept.Click += new System.EventHandler(this.mnuEditConcept_Click);
      // 
      // mnuEditSep2
      // 
      this.mnuEditSep2.MergeIndex = 6;
      this.mnuEditSep2.Name = "mnuEditSep2";
      this.mnuEditSep2.Size = new System.Drawing.Size(257, 6);
      // 
      // mnuEditOpex
      // 
      this.mnuEditOpex.MergeIndex = 7;
      this.mnuEditOpex.Name = "mnuEditOpex";
      this.mnuEditOpex.Size = new System.Drawing.Size(260, 22);
      this.mnuEditOpex.Text = "&OPEX";
      this.mnuEditOpex.Click += new System.EventHandler(this.mnuEditOpex_Click);
      // 
      // mnuEditGhgEmissions
      // 
      this.mnuEditGhgEmissions.Name = "mnuEditGhgEmissions";
      this.mnuEditGhgEmissions.Size = new System.Drawing.Size(260, 22);
      this.mnuEditGhgEmissions.Text = "GHG emissions";
      this.mnuEditGhgEmissions.Click += new System.EventHandler(this.mnuEditGhgEmissions_Click);
      // 
      // mnuEditScheduling
      // 
      this.mnuEditScheduling.MergeIndex = 8;
      this.mnuEditScheduling.Name = "mnuEditScheduling";
      this.mnuEditScheduling.Size = new System.Drawing.Size(260, 22);
      this.mnuEditScheduling.Text = "&Scheduling";
      this.mnuEditScheduling.Click += new System.EventHandler(this.mnuEditCapex_Click);
      // 
      // mnuEditIProfile
      // 
      this.mnuEditIProfile.MergeIndex = 9;
      this.mnuEditIProfile.Name = "mnuEditIProfile";
      this.mnuEditIProfile.Size = new System.Drawing.Size(260, 22);
      this.mnuEditIProfile.Text = "&Investment and production profiles";
      this.mnuEditIProfile.Click += new System.EventHandler(this.mnuEditIProfile_Click);
      // 
      // mnuOptions
      // 
      this.mnuOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOptionsProjectCosts,
            this.mnuOptionsContingency,
            this.mnuOptionsProjectCostsSep1,
            this.mnuOptionsGhostOptions,
            this.mnuOptionsDecommissioningSep1,
            this.mnuOptionsDecommOffshore,
            this.mnuOptionsDecommOnshore,
            this.mnuOptionsDecommLngRegas,
            this.mnuOptionsDecommLngLiquefaction});
      this.mnuOptions.Name = "mnuOptions";
      this.mnuOptions.Size = new System.Drawing.Size(61, 20);
      this.mnuOptions.Text = "&Options";
      this.mnuOptions.DropDownOpening += new System.EventHandler(this.mnuOptions_DropDownOpening);
      // 
      // mnuOptionsProjectCosts
      // 
      this.mnuOptionsProjectCosts.MergeIndex = 0;
      this.mnuOptionsProjectCosts.Name = "mnuOptionsProjectCosts";
      this.mnuOptionsProjectCosts.Size = new System.Drawing.Size(261, 22);
      this.mnuOptionsProjectCosts.Text = "&Project costs";
      this.mnuOptionsProjectCosts.Click += new System.EventHandler(this.mnuOptionsProjectCosts_Click);
      // 
      // mnuOptionsContingency
      // 
      this.mnuOptionsContingency.MergeIndex = 1;
      this.mnuOptionsContingency.Name = "mnuOptionsContingency";
      this.mnuOptionsContingency.Size = new System.Drawing.Size(261, 22);
      this.mnuOptionsContingency.Text = "Contingency options";
      this.mnuOptionsContingency.Click += new System.EventHandler(this.mnuOptionsContingency_Click);
      // 
      // mnuOptionsProjectCostsSep1
      // 
      this.mnuOptionsProjectCostsSep1.MergeIndex = 2;
      this.mnuOptionsProjectCostsSep1.Name = "mnuOptionsProjectCostsSep1";
      this.mnuOptionsProjectCostsSep1.Size = new System.Drawing.Size(258, 6);
      // 
      // mnuOptionsGhostOptions
      // 
      this.mnuOptionsGhostOptions.MergeIndex = 3;
      this.mnuOptionsGhostOptions.Name = "mnuOptionsGhostOptions";
      this.mnuOptionsGhostOptions.Size = new System.Drawing.Size(261, 22);
      this.mnuOptionsGhostOptions.Text = "&Ghost options";
      this.mnuOptionsGhostOptions.Click += new System.EventHandler(this.mnuOptionsGhostOptions_Click);
      // 
      // mnuOptionsDecommissioningSep1
      // 
      this.mnuOptionsDecommissioningSep1.MergeIndex = 4;
      this.mnuOptionsDecommissioningSep1.Name = "mnuOptionsDecommissioningSep1";
      this.mnuOptionsDecommissioningSep1.Size = new System.Drawing.Size(258, 6);
      // 
      // mnuOptionsDecommOffshore
      // 
      this.mnuOptionsDecommOffshore.MergeIndex = 5;
      this.mnuOptionsDecommOffshore.Name = "mnuOptionsDecommOffshore";
      this.mnuOptionsDecommOffshore.Size = new System.Drawing.Size(261, 22);
      this.mnuOptionsDecommOffshore.Text = "Offshore decommissioning";
      this.mnuOptionsDecommOffshore.Click += new System.EventHandler(this.mnuOptionsDecommOffshore_Click);
      // 
      // mnuOptionsDecommOnshore
      // 
      this.mnuOptionsDecommOnshore.MergeIndex = 6;
      this.mnuOptionsDecommOnshore.Name = "mnuOptionsDecommOnshore";
      this.mnuOptionsDecommOnshore.Size = new System.Drawing.Size(261, 22);
      this.mnuOptionsDecommOnshore.Text = "Onshore decommissioning";
      this.mnuOptionsDecommOnshore.Click += new System.EventHandler(this.mnuOptionsDecommOnshore_Click);
      // 
      // mnuOptionsDecommLngRegas
      // 
      this.mnuOptionsDecommLngRegas.MergeIndex = 7;
      this.mnuOptionsDecommLngRegas.Name = "mnuOptionsDecommLngRegas";
      this.mnuOptionsDecommLngRegas.Size = new System.Drawing.Size(261, 22);
      this.mnuOptionsDecommLngRegas.Text = "LNG Regas decommissioning";
      this.mnuOptionsDecommLngRegas.Click += new System.EventHandler(this.mnuOptionsDecommLngRegas_Click);
      // 
      // mnuOptionsDecommLngLiquefaction
      // 
      this.mnuOptionsDecommLngLiquefaction.MergeIndex = 8;
      this.mnuOptionsDecommLngLiquefaction.Name = "mnuOptionsDecommLngLiquefaction";
      this.mnuOptionsDecommLngLiquefaction.Size = new System.Drawing.Size(261, 22);
      this.mnuOptionsDecommLngLiquefaction.Text = "LNG liquefaction decommissioning";
      this.mnuOptionsDecommLngLiquefaction.Click += new System.EventHandler(this.mnuOptionsDecommLngLiquefaction_Click);
      // 
      // mnuReports
      // 
      this.mnuReports.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuReportsBuilderWizard,
            this.mnuReportsSep1,
            this.mnuReportsLockedValues,
            this.mnuReportsProjectNotes,
            this.mnuReportsSep3,
            this.mnuReportsProjectSummary,
            this.mnuReportsMetrics,
            this.mnuReportsCostSummary,
            this.mnuReportsCostSummaryOnshore,
            this.mnuReportsCostSummaryLNGRegas,
            this.mnuReportsCostSummaryLngLiquefaction,
            this.mnuReportsCostSummaryOffOn,
            this.mnuReportsOffshoreDecommissioningCostSummary,
            this.mnuReportsOnshoreDecommissioningCostSummary,
            this.mnuReportsLngRegasOnshoreDecommissioningCostSummary,
            this.mnuReportsLngLiquOnshoreDecommissioningCostSummary,
            this.mnuReportsDecommSummaryOffOn,
            this.mnuReportsEquipmentList,
            this.mnuReportsOpexSummary,
            this.mnuReportsSchedulingSummary,
            this.mnuReportsIProfile,
            this.mnuReports_ProjectCosts,
            this.mnuReportsSep2,
            this.mnuReportsSchematicToClipboard});
      this.mnuReports.Name = "mnuReports";
      this.mnuReports.Size = new System.Drawing.Size(59, 20);
      this.mnuReports.Text = "&Reports";
      this.mnuReports.DropDownOpening += new System.EventHandler(this.mnuReports_DropDownOpening);
      // 
      // mnuReportsBuilderWizard
      // 
      this.mnuReportsBuilderWizard.MergeIndex = 0;
      this.mnuReportsBuilderWizard.Name = "mnuReportsBuilderWizard";
      this.mnuReportsBuilderWizard.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
      this.mnuReportsBuilderWizard.Size = new System.Drawing.Size(385, 22);
      this.mnuReportsBuilderWizard.Text = "Report builder &wizard";
      this.mnuReportsBuilderWizard.Click += new System.EventHandler(this.mnuReportsBuilderWizard_Click);
      // 
      // mnuReportsSep1
      // 
      this.mnuReportsSep1.MergeIndex = 1;
      this.mnuReportsSep1.Name = "mnuReportsSep1";
      this.mnuReportsSep1.Size = new System.Drawing.Size(382, 6);
      // 
      // mnuReportsLockedValues
      // 
      this.mnuReportsLockedValues.MergeIndex = 2;
      this.mnuReportsLockedValues.Name = "mnuReportsLockedValues";
      this.mnuReportsLockedValues.Size = new System.Drawing.Size(385, 22);
      this.mnuReportsLockedValues.Text = "Locked values";
      this.mnuReportsLockedValues.Click += new System.EventHandler(this.mnuReportsLockedValues_Click);
      // 
      // mnuReportsProjectNotes
      // 
      this.mnuReportsProjectNotes.MergeIndex = 3;
      this.mnuReportsProjectNotes.Name = "mnuReportsProjectNotes";
      this.mnuReportsProjectNotes.Size = new System.Drawing.Size(385, 22);
      this.mnuReportsProjectNotes.Text = "Project &notes";
      this.mnuReportsProjectNotes.Click += new System.EventHandler(this.mnuEditProjectNotes_Click);
      // 
      // mnuReportsSep3
      // 
      this.mnuReportsSep3.MergeIndex = 4;
      this.mnuReportsSep3.Name = "mnuReportsSep3";
      this.mnuReportsSep3.Size = new System.Drawing.Size(382, 6);
      // 
      // mnuReportsProjectSummary
      // 
      this.mnuReportsProjectSummary.MergeIndex = 5;
      this.mnuReportsProjectSummary.Name = "mnuReportsProjectSummary";
      this.mnuReportsProjectSummary.Size = new System.Drawing.Size(385, 22);
      this.mnuReportsProjectSummary.Text = "&Project summary";
      this.mnuReportsProjectSummary.Click += new System.EventHandler(this.mnuReportsProjectSummary_Click);
      // 
      // mnuReportsMetrics
      // 
      this.mnuReportsMetrics.MergeIndex = 6;
      this.mnuReportsMetrics.Name = "mnuReportsMetrics";
      this.mnuReportsMetrics.Size = new System.Drawing.Size(385, 22);
      this.mnuReportsMetrics.Text = "Project &metrics";
      this.mnuReportsMetrics.Click += new System.EventHandler(this.mnuReportsMetrics_Click);
      // 
      // mnuReportsCostSummary
      // 
      this.mnuReportsCostSummary.MergeIndex = 7;
      this.mnuReportsCostSummary.Name = "mnuReportsCostSummary";
      this.mnuReportsCostSummary.Size = new System.Drawing.Size(385, 22);
      this.mnuReportsCostSummary.Text = "O&ffshore cost summary";
      this.mnuReportsCostSummary.Click += new System.EventHandler(this.mnuReportsCostSummary_Click);
      // 
      // mnuReportsCostSummaryOnshore
      // 
      this.mnuReportsCostSummaryOnshore.MergeIndex = 8;
      this.mnuReportsCostSummaryOnshore.Name = "mnuReportsCostSummaryOnshore";
      this.mnuReportsCostSummaryOnshore.Size = new System.Drawing.Size(385, 22);
      this.mnuReportsCostSummaryOnshore.Text = "O&nshore cost summary";
      this.mnuReportsCostSummaryOnshore.Click += new System.EventHandler(this.mnuReportsCostSummaryOnshore_Click);
      // 
      // mnuReportsCostSummaryLNGRegas
      // 
      this.mnuReportsCostSummaryLNGRegas.MergeIndex = 9;
      this.mnuReportsCostSummaryLNGRegas.Name = "mnuReportsCostSummaryLNGRegas";
      this.mnuReportsCostSummaryLNGRegas.Size = new System.Drawing.Size(385, 22);
      this.mnuReportsCostSummaryLNGRegas.Text = "&LNG regas onshore cost summary";
      this.mnuReportsCostSummaryLNGRegas.Click += new System.EventHandler(this.mnuReportsCostSummaryLNGRegas_Click);
      // 
      // mnuReportsCostSummaryLngLiquefaction
      // 
      this.mnuReportsCostSummaryLngLiquefaction.MergeIndex = 10;
      this.mnuReportsCostSummaryLngLiquefaction.Name = "mnuReportsCostSummaryLngLiquefaction";
      this.mnuReportsCostSummaryLngLiquefaction.Size = new System.Drawing.Size(385, 22);
      this.mnuReportsCostSummaryLngLiquefaction.Text = "LNG li&quefaction onshore cost summary";
      this.mnuReportsCostSummaryLngLiquefaction.Click += new System.EventHandler(this.mnuReportsCostSummaryLngLiquefaction_Click);
      // 
      // mnuReportsCostSummaryOffOn
      // 
      this.mnuReportsCostSummaryOffOn.MergeIndex = 11;
      this.mnuReportsCostSummaryOffOn.Name = "mnuReportsCostSummaryOffOn";
      this.mnuReportsCostSummaryOffOn.Size = new System.Drawing.Size(385, 22);
      this.mnuReportsCostSummaryOffOn.Text = "Combined &cost summary";
      this.mnuReportsCostSummaryOffOn.Click += new System.EventHandler(this.mnuReportsCostSummaryOffOn_Click);
      // 
      // mnuReportsOffshoreDecommissioningCostSummary
      // 
      this.mnuReportsOffshoreDecommissioningCostSummary.MergeIndex = 12;
      this.mnuReportsOffshoreDecommissioningCostSummary.Name = "mnuReportsOffshoreDecommissioningCostSummary";
      this.mnuReportsOffshoreDecommissioningCostSummary.Size = new System.Drawing.Size(385, 22);
      this.mnuReportsOffshoreDecommissioningCostSummary.Text = "Offshore &decommissioning cost summary";
      this.mnuReportsOffshoreDecommissioningCostSummary.Click += new System.EventHandler(this.mnuReportsOffshoreDecommissioningCostSummary_Click);
      // 
      // mnuReportsOnshoreDecommissioningCostSummary
      // 
      this.mnuReportsOnshoreDecommissioningCostSummary.MergeIndex = 13;
      this.mnuReportsOnshoreDecommissioningCostSummary.Name = "mnuReportsOnshoreDecommissioningCostSummary";
      this.mnuReportsOnshoreDecommissioningCostSummary.Size = new System.Drawing.Size(385, 22);
      this.mnuReportsOnshoreDecommissioningCostSummary.Text = "Onshore decommissioning cost summary";
      this.mnuReportsOnshoreDecommissioningCostSummary.Click += new System.EventHandler(this.mnuReportsOnshoreDecommissioningCostSummary_Click);
      // 
      // mnuReportsLngRegasOnshoreDecommissioningCostSummary
      // 
      this.mnuReportsLngRegasOnshoreDecommissioningCostSummary.MergeIndex = 14;
      this.mnuReportsLngRegasOnshoreDecommissioningCostSummary.Name = "mnuReportsLngRegasOnshoreDecommissioningCostSummary";
      this.mnuReportsLngRegasOnshoreDecommissioningCostSummary.Size = new System.Drawing.Size(385, 22);
      this.mnuReportsLngRegasOnshoreDecommissioningCostSummary.Text = "LNG regas onshore decommissioning cost summary";
      this.mnuReportsLngRegasOnshoreDecommissioningCostSummary.Click += new System.EventHandler(this.mnuReportsLngRegasOnshoreDecommissioningCostSummary_Click);
      // 
      // mnuReportsLngLiquOnshoreDecommissioningCostSummary
      // 
      this.mnuReportsLngLiquOnshoreDecommissioningCostSummary.MergeIndex = 15;
      this.mnuReportsLngLiquOnshoreDecommissioningCostSummary.Name = "mnuReportsLngLiquOnshoreDecommissioningCostSummary";
      this.mnuReportsLngLiquOnshoreDecommissioningCostSummary.Size = new System.Drawing.Size(385, 22);
      this.mnuReportsLngLiquOnshoreDecommissioningCostSummary.Text = "LNG liquefaction onshore decommissioning cost summary";
      this.mnuReportsLngLiquOnshoreDecommissioningCostSummary.Click += new System.EventHandler(this.mnuReportsLngLiquOnshoreDecommissioningCostSummary_Click);
      // 
      // mnuReportsDecommSummaryOffOn
      // 
      this.mnuReportsDecommSummaryOffOn.MergeIndex = 16;
      this.mnuReportsDecommSummaryOffOn.Name = "mnuReportsDecommSummaryOffOn";
      this.mnuReportsDecommSummaryOffOn.Size = new System.Drawing.Size(385, 22);
      this.mnuReportsDecommSummaryOffOn.Text = "Combined decommissioning cost summary";
      this.mnuReportsDecommSummaryOffOn.Click += new System.EventHandler(this.mnuReportsDecommSummaryOffOn_Click);
      // 
      // mnuReportsEquipmentList
      // 
      this.mnuReportsEquipmentList.MergeIndex = 17;
      this.mnuReportsEquipmentList.Name = "mnuReportsEquipmentList";
      this.mnuReportsEquipmentList.Size = new System.Drawing.Size(385, 22);
      this.mnuReportsEquipmentList.Text = "Project &equipment list";
      this.mnuReportsEquipmentList.Visible = false;
      this.mnuReportsEquipmentList.Click += new System.EventHandler(this.mnuReportsEquipmentList_Click);
      // 
      // mnuReportsOpexSummary
      // 
      this.mnuReportsOpexSummary.MergeIndex = 18;
      this.mnuReportsOpexSummary.Name = "mnuReportsOpexSummary";
      this.mnuReportsOpexSummary.Size = new System.Drawing.Size(385, 22);
      this.mnuReportsOpexSummary.Text = "&OPEX summary";
      this.mnuReportsOpexSummary.Click += new System.EventHandler(this.mnuReportsOpexSummary_Click);
      // 
      // mnuReportsSchedulingSummary
      // 
      this.mnuReportsSchedulingSummary.MergeIndex = 19;
      this.mnuReportsSchedulingSummary.Name = "mnuReportsSchedulingSummary";
      this.mnuReportsSchedulingSummary.Size = new System.Drawing.Size(385, 22);
      this.mnuReportsSchedulingSummary.Text = "&Scheduling summary";
      this.mnuReportsSchedulingSummary.Visible = false;
      this.mnuReportsSchedulingSummary.Click += new System.EventHandler(this.mnuReportsSchedulingSummary_Click);
      // 
      // mnuReportsIProfile
      // 
      this.mnuReportsIProfile.MergeIndex = 20;
      this.mnuReportsIProfile.Name = "mnuReportsIProfile";
      this.mnuReportsIProfile.Size = new System.Drawing.Size(385, 22);
      this.mnuReportsIProfile.Text = "&Investment and production profiles";
      this.mnuReportsIProfile.Click += new System.EventHandler(this.mnuReportsIProfile_Click);
      // 
      // mnuReports_ProjectCosts
      // 
      this.mnuReports_ProjectCosts.MergeIndex = 21;
      this.mnuReports_ProjectCosts.Name = "mnuReports_ProjectCosts";
      this.mnuReports_ProjectCosts.Size = new System.Drawing.Size(385, 22);
      this.mnuReports_ProjectCosts.Text = "Project costs";
      this.mnuReports_ProjectCosts.Click += new System.EventHandler(this.mnuReports_ProjectCosts_Click);
      // 
      // mnuReportsSep2
      // 
      this.mnuReportsSep2.MergeIndex = 22;
      this.mnuReportsSep2.Name = "mnuReportsSep2";
      this.mnuReportsSep2.Size = new System.Drawing.Size(382, 6);
      // 
      // mnuReportsSchematicToClipboard
      // 
      this.mnuReportsSchematicToClipboard.MergeIndex = 23;
      this.mnuReportsSchematicToClipboard.Name = "mnuReportsSchematicToClipboard";
      this.mnuReportsSchematicToClipboard.Size = new System.Drawing.Size(385, 22);
      this.mnuReportsSchematicToClipboard.Text = "Copy schematic image to clipboard";
      this.mnuReportsSchematicToClipboard.Click += new System.EventHandler(this.mnuReportsSchematicToClipboard_Click);
      // 
      // mnuTools
      // 
      this.mnuTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuToolsCostDatabseEditor,
            this.mnuToolsProjectEditor,
            this.mnuToolsProjectViewer,
            this.mnuToolsUnitEditor,
            this.mnuToolsProjectBrowser,
            this.mnuToolsUserSettings,
            this.mnuToolsNetFrameworkTest,
            this.mnuToolsSep2,
            this.mnuToolsNetworkLicenceManagement,
            this.mnuToolsCrash});
      this.mnuTools.Name = "mnuTools";
      this.mnuTools.Size = new System.Drawing.Size(46, 20);
      this.mnuTools.Text = "&Tools";
      this.mnuTools.DropDownOpening += new System.EventHandler(this.mnuTools_DropDownOpening);
      // 
      // mnuToolsCostDatabseEditor
      // 
      this.mnuToolsCostDatabseEditor.MergeIndex = 0;
      this.mnuToolsCostDatabseEditor.Name = "mnuToolsCostDatabseEditor";
      this.mnuToolsCostDatabseEditor.Size = new System.Drawing.Size(232, 22);
      this.mnuToolsCostDatabseEditor.Text = "&Database editor";
      this.mnuToolsCostDatabseEditor.Click += new System.EventHandler(this.mnuToolsCostDatabseEditor_Click);
      // 
      // mnuToolsProjectEditor
      // 
      this.mnuToolsProjectEditor.MergeIndex = 1;
      this.mnuToolsProjectEditor.Name = "mnuToolsProjectEditor";
      this.mnuToolsProjectEditor.Size = new System.Drawing.Size(232, 22);
      this.mnuToolsProjectEditor.Text = "Project &editor";
      this.mnuToolsProjectEditor.Click += new System.EventHandler(this.mnuToolsProjectEditor_Click);
      // 
      // mnuToolsProjectViewer
      // 
      this.mnuToolsProjectViewer.MergeIndex = 2;
      this.mnuToolsProjectViewer.Name = "mnuToolsProjectViewer";
      this.mnuToolsProjectViewer.Size = new System.Drawing.Size(232, 22);
      this.mnuToolsProjectViewer.Text = "Project &viewer";
      this.mnuToolsProjectViewer.Click += new System.EventHandler(this.mnuToolsProjectViewer_Click);
      // 
      // mnuToolsUnitEditor
      // 
      this.mnuToolsUnitEditor.MergeIndex = 3;
      this.mnuToolsUnitEditor.Name = "mnuToolsUnitEditor";
      this.mnuToolsUnitEditor.Size = new System.Drawing.Size(232, 22);
      this.mnuToolsUnitEditor.Text = "&Unit editor";
      this.mnuToolsUnitEditor.Click += new System.EventHandler(this.mnuToolsUnitEditor_Click);
      // 
      // mnuToolsProjectBrowser
      // 
      this.mnuToolsProjectBrowser.MergeIndex = 4;
      this.mnuToolsProjectBrowser.Name = "mnuToolsProjectBrowser";
      this.mnuToolsProjectBrowser.Size = new System.Drawing.Size(232, 22);
      this.mnuToolsProjectBrowser.Text = "&Project browser";
      this.mnuToolsProjectBrowser.Visible = false;
      this.mnuToolsProjectBrowser.Click += new System.EventHandler(this.mnuToolsProjectBrowser_Click);
      // 
      // mnuToolsUserSettings
      // 
      this.mnuToolsUserSettings.MergeIndex = 5;
      this.mnuToolsUserSettings.Name = "mnuToolsUserSettings";
      this.mnuToolsUserSettings.Size = new System.Drawing.Size(232, 22);
      this.mnuToolsUserSettings.Text = "U&ser settings";
      this.mnuToolsUserSettings.Visible = false;
      this.mnuToolsUserSettings.Click += new System.EventHandler(this.mnuToolsUserSettings_Click);
      // 
      // mnuToolsNetFrameworkTest
      // 
      this.mnuToolsNetFrameworkTest.MergeIndex = 6;
      this.mnuToolsNetFrameworkTest.Name = "mnuToolsNetFrameworkTest";
      this.mnuToolsNetFrameworkTest.Size = new System.Drawing.Size(232, 22);
      this.mnuToolsNetFrameworkTest.Text = "netFrameworkTest";
      this.mnuToolsNetFrameworkTest.Visible = false;
      this.mnuToolsNetFrameworkTest.Click += new System.EventHandler(this.mnuToolsNetFrameworkTest_Click);
      // 
      // mnuToolsSep2
      // 
      this.mnuToolsSep2.MergeIndex = 7;
      this.mnuToolsSep2.Name = "mnuToolsSep2";
      this.mnuToolsSep2.Size = new System.Drawing.Size(229, 6);
      // 
      // mnuToolsNetworkLicenceManagement
      // 
      this.mnuToolsNetworkLicenceManagement.MergeIndex = 8;
      this.mnuToolsNetworkLicenceManagement.Name = "mnuToolsNetworkLicenceManagement";
      this.mnuToolsNetworkLicenceManagement.Size = new System.Drawing.Size(232, 22);
      this.mnuToolsNetworkLicenceManagement.Text = "Network license management";
      this.mnuToolsNetworkLicenceManagement.Click += new System.EventHandler(this.mnuToolsNetworkLicenceManagement_Click);
      // 
      // mnuToolsCrash
      // 
      this.mnuToolsCrash.MergeIndex = 9;
      this.mnuToolsCrash.Name = "mnuToolsCrash";
      this.mnuToolsCrash.Size = new System.Drawing.Size(232, 22);
      this.mnuToolsCrash.Text = "<Crash now!>";
      this.mnuToolsCrash.Visible = false;
      this.mnuToolsCrash.Click += new System.EventHandler(this.mnuToolsCrash_Click);
      // 
      // mnuHelp
      // 
      this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuHelpTopics,
            this.mnuReleaseNotes,
            this.mnuHelpEmailSupport,
            this.mnuHelpEmailLicensing,
            this.mnuHelpSignUp,
            this.mnuHelpSep1,
            this.mnuHelpAbout});
      this.mnuHelp.Name = "mnuHelp";
      this.mnuHelp.Size = new System.Drawing.Size(44, 20);
      this.mnuHelp.Text = "&Help";
      // 
      // mnuHelpTopics
      // 
      this.mnuHelpTopics.MergeIndex = 0;
      this.mnuHelpTopics.Name = "mnuHelpTopics";
      this.mnuHelpTopics.Size = new System.Drawing.Size(158, 22);
      this.mnuHelpTopics.Text = "&Help topics";
      this.mnuHelpTopics.Click += new System.EventHandler(this.mnuHelpTopics_Click);
      // 
      // mnuReleaseNotes
      // 
      this.mnuReleaseNotes.MergeIndex = 1;
      this.mnuReleaseNotes.Name = "mnuReleaseNotes";
      this.mnuReleaseNotes.Size = new System.Drawing.Size(158, 22);
      this.mnuReleaseNotes.Text = "&Release notes";
      this.mnuReleaseNotes.Click += new System.EventHandler(this.mnuReleaseNotes_Click);
      // 
      // mnuHelpEmailSupport
      // 
      this.mnuHelpEmailSupport.MergeIndex = 3;
      this.mnuHelpEmailSupport.Name = "mnuHelpEmailSupport";
      this.mnuHelpEmailSupport.Size = new System.Drawing.Size(158, 22);
      this.mnuHelpEmailSupport.Text = "&E-mail support";
      this.mnuHelpEmailSupport.Click += new System.EventHandler(this.mnuHelpEmailSupport_Click);
      // 
      // mnuHelpEmailLicensing
      // 
      this.mnuHelpEmailLicensing.MergeIndex = 4;
      this.mnuHelpEmailLicensing.Name = "mnuHelpEmailLicensing";
      this.mnuHelpEmailLicensing.Size = new System.Drawing.Size(158, 22);
      this.mnuHelpEmailLicensing.Text = "E-mail &licensing";
      this.mnuHelpEmailLicensing.Click += new System.EventHandler(this.mnuHelpEmailLicensing_Click);
      // 
      // mnuHelpSignUp
      // 
      this.mnuHelpSignUp.MergeIndex = 5;
      this.mnuHelpSignUp.Name = "mnuHelpSignUp";
      this.mnuHelpSignUp.Size = new System.Drawing.Size(158, 22);
      this.mnuHelpSignUp.Text = "&Sign up now";
      this.mnuHelpSignUp.Click += new System.EventHandler(this.mnuHelpSignUp_Click);
      // 
      // mnuHelpSep1
      // 
      this.mnuHelpSep1.MergeIndex = 6;
      this.mnuHelpSep1.Name = "mnuHelpSep1";
      this.mnuHelpSep1.Size = new System.Drawing.Size(155, 6);
      // 
      // mnuHelpAbout
      // 
      this.mnuHelpAbout.MergeIndex = 7;
      this.mnuHelpAbout.Name = "mnuHelpAbout";
      this.mnuHelpAbout.Size = new System.Drawing.Size(158, 22);
      this.mnuHelpAbout.Text = "&About";
      this.mnuHelpAbout.Click += new System.EventHandler(this.mnuHelpAbout_Click);
      // 
      // panLeft
      // 
      this.panLeft.Controls.Add(this.treelstCostSummary);
      this.panLeft.Controls.Add(this.splitLeft);
      this.panLeft.Controls.Add(this.panInputs);
      this.panLeft.Controls.Add(this.panOverview);
      this.panLeft.Dock = System.Windows.Forms.DockStyle.Left;
      this.panLeft.Location = new System.Drawing.Point(3, 52);
      this.panLeft.Name = "panLeft";
      this.panLeft.Size = new System.Drawing.Size(324, 619);
      this.panLeft.TabIndex = 17;
      // 
      // treelstCostSummary
      // 
      this.treelstCostSummary.Appearance.Empty.BackColor = System.Drawing.Color.White;
      this.treelstCostSummary.Appearance.Empty.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
      this.treelstCostSummary.Appearance.Empty.Options.UseBackColor = true;
      this.treelstCostSummary.Appearance.Empty.Options.UseForeColor = true;
      this.treelstCostSummary.Appearance.EvenRow.BackColor = System.Drawing.Color.Lavender;
      this.treelstCostSummary.Appearance.EvenRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
      this.treelstCostSummary.Appearance.EvenRow.Options.UseBackColor = true;
      this.treelstCostSummary.Appearance.EvenRow.Options.UseForeColor = true;
      this.treelstCostSummary.Appearance.FocusedCell.BackColor = System.Drawing.Color.MediumBlue;
      this.treelstCostSummary.Appearance.FocusedCell.ForeColor = System.Drawing.Color.White;
      this.treelstCostSummary.Appearance.FocusedCell.Options.UseBackColor = true;
      this.treelstCostSummary.Appearance.FocusedCell.Options.UseForeColor = true;
      this.treelstCostSummary.Appearance.FocusedRow.BackColor = System.Drawing.Color.MediumBlue;
      this.treelstCostSummary.Appearance.FocusedRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
      this.treelstCostSummary.Appearance.FocusedRow.Options.UseBackColor = true;
      this.treelstCostSummary.Appearance.FocusedRow.Options.UseForeColor = true;
      this.treelstCostSummary.Appearance.FooterPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(204)))), ((int)(((byte)(187)))));
      this.treelstCostSummary.Appearance.FooterPanel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
      this.treelstCostSummary.Appearance.FooterPanel.Options.UseBackColor = true;
      this.treelstCostSummary.Appearance.FooterPanel.Options.UseForeColor = true;
      this.treelstCostSummary.Appearance.GroupButton.BackColor = System.Drawing.Color.Lavender;
      this.treelstCostSummary.Appearance.GroupButton.ForeColor = System.Drawing.Color.DarkBlue;
      this.treelstCostSummary.Appearance.GroupButton.Options.UseBackColor = true;
      this.treelstCostSummary.Appearance.GroupButton.Options.UseForeColor = true;
      this.treelstCostSummary.Appearance.GroupFooter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(214)))), ((int)(((byte)(197)))));
      this.treelstCostSummary.Appearance.GroupFooter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
      this.treelstCostSummary.Appearance.GroupFooter.Options.UseBackColor = true;
      this.treelstCostSummary.Appearance.GroupFooter.Options.UseForeColor = true;
      this.treelstCostSummary.Appearance.HeaderPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
      this.treelstCostSummary.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
      this.treelstCostSummary.Appearance.HeaderPanel.Options.UseFont = true;
      this.treelstCostSummary.Appearance.HeaderPanel.Options.UseForeColor = true;
      this.treelstCostSummary.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.MediumBlue;
      this.treelstCostSummary.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.White;
      this.treelstCostSummary.Appearance.HideSelectionRow.Options.UseBackColor = true;
      this.treelstCostSummary.Appearance.HideSelectionRow.Options.UseForeColor = true;
      this.treelstCostSummary.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(204)))), ((int)(((byte)(187)))));
      this.treelstCostSummary.Appearance.HorzLine.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(162)))), ((int)(((byte)(141)))), ((int)(((byte)(104)))));
      this.treelstCostSummary.Appearance.HorzLine.Options.UseBackColor = true;
      this.treelstCostSummary.Appearance.HorzLine.Options.UseForeColor = true;
      this.treelstCostSummary.Appearance.OddRow.BackColor = System.Drawing.Color.White;
      this.treelstCostSummary.Appearance.OddRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
      this.treelstCostSummary.Appearance.OddRow.Options.UseBackColor = true;
      this.treelstCostSummary.Appearance.OddRow.Options.UseForeColor = true;
      this.treelstCostSummary.Appearance.Preview.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
      this.treelstCostSummary.Appearance.Preview.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
      this.treelstCostSummary.Appearance.Preview.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
      this.treelstCostSummary.Appearance.Preview.Options.UseBackColor = true;
      this.treelstCostSummary.Appearance.Preview.Options.UseFont = true;
      this.treelstCostSummary.Appearance.Preview.Options.UseForeColor = true;
      this.treelstCostSummary.Appearance.Row.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
      this.treelstCostSummary.Appearance.Row.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
      this.treelstCostSummary.Appearance.Row.Options.UseBackColor = true;
      this.treelstCostSummary.Appearance.Row.Options.UseForeColor = true;
      this.treelstCostSummary.Appearance.SelectedRow.BackColor = System.Drawing.Color.MediumBlue;
      this.treelstCostSummary.Appearance.SelectedRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
      this.treelstCostSummary.Appearance.SelectedRow.Options.UseBackColor = true;
      this.treelstCostSummary.Appearance.SelectedRow.Options.UseForeColor = true;
      this.treelstCostSummary.Appearance.TreeLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
      this.treelstCostSummary.Appearance.TreeLine.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
      this.treelstCostSummary.Appearance.TreeLine.Options.UseBackColor = true;
      this.treelstCostSummary.Appearance.TreeLine.Options.UseForeColor = true;
      this.treelstCostSummary.Appearance.VertLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(204)))), ((int)(((byte)(187)))));
      this.treelstCostSummary.Appearance.VertLine.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(162)))), ((int)(((byte)(141)))), ((int)(((byte)(104)))));
      this.treelstCostSummary.Appearance.VertLine.Options.UseBackColor = true;
      this.treelstCostSummary.Appearance.VertLine.Options.UseForeColor = true;
      this.treelstCostSummary.Appearance.VertLine.Options.UseTextOptions = true;
      this.treelstCostSummary.Appearance.VertLine.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      this.treelstCostSummary.Dock = System.Windows.Forms.DockStyle.Fill;
      this.treelstCostSummary.Location = new System.Drawing.Point(0, 0);
      this.treelstCostSummary.LookAndFeel.UseDefaultLookAndFeel = false;
      this.treelstCostSummary.LookAndFeel.UseWindowsXPTheme = true;
      this.treelstCostSummary.Name = "treelstCostSummary";
      this.treelstCostSummary.OptionsBehavior.Editable = false;
      this.treelstCostSummary.OptionsCustomization.AllowFilter = false;
      this.treelstCostSummary.OptionsMenu.EnableNodeMenu = false;
      this.treelstCostSummary.OptionsMenu.ShowAutoFilterRowItem = false;
      this.treelstCostSummary.OptionsMenu.ShowExpandCollapseItems = false;
      this.treelstCostSummary.OptionsView.EnableAppearanceEvenRow = true;
      this.treelstCostSummary.OptionsView.EnableAppearanceOddRow = true;
      this.treelstCostSummary.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
      this.treelstCostSummary.OptionsView.ShowHorzLines = false;
      this.treelstCostSummary.OptionsView.ShowIndicator = false;
      this.treelstCostSummary.SelectImageList = this.imlCostSummaryTree;
      this.treelstCostSummary.Size = new System.Drawing.Size(324, 373);
      this.treelstCostSummary.TabIndex = 21;
      this.treelstCostSummary.TabStop = false;
      this.treelstCostSummary.CompareNodeValues += new DevExpress.XtraTreeList.CompareNodeValuesEventHandler(this.treelstCostSummary_CompareNodeValues);
      this.treelstCostSummary.GetSelectImage += new DevExpress.XtraTreeList.GetSelectImageEventHandler(this.treelstCostSummary_GetSelectImage);
      this.treelstCostSummary.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.treelstCostSummary_NodeCellStyle);
      this.treelstCostSummary.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treelstCostSummary_MouseDown);
      // 
      // imlCostSummaryTree
      // 
      this.imlCostSummaryTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlCostSummaryTree.ImageStream")));
      this.imlCostSummaryTree.TransparentColor = System.Drawing.Color.Transparent;
      this.imlCostSummaryTree.Images.SetKeyName(0, "roles.gif");
      this.imlCostSummaryTree.Images.SetKeyName(1, "opexNode.gif");
      this.imlCostSummaryTree.Images.SetKeyName(2, "projectCatNode.gif");
      this.imlCostSummaryTree.Images.SetKeyName(3, "concept.gif");
      this.imlCostSummaryTree.Images.SetKeyName(4, "wellNode.gif");
      this.imlCostSummaryTree.Images.SetKeyName(5, "surfProdNode.gif");
      this.imlCostSummaryTree.Images.SetKeyName(6, "surfCompNode.gif");
      this.imlCostSummaryTree.Images.SetKeyName(7, "weatherNode.gif");
      this.imlCostSummaryTree.Images.SetKeyName(8, "financialNode.gif");
      this.imlCostSummaryTree.Images.SetKeyName(9, "summaryNode.gif");
      this.imlCostSummaryTree.Images.SetKeyName(10, "costReportNode.gif");
      this.imlCostSummaryTree.Images.SetKeyName(11, "expressionsNode.gif");
      this.imlCostSummaryTree.Images.SetKeyName(12, "scheduleNode.gif");
      this.imlCostSummaryTree.Images.SetKeyName(13, "Root");
      this.imlCostSummaryTree.Images.SetKeyName(14, "decommNode.gif");
      this.imlCostSummaryTree.Images.SetKeyName(15, "structuresMonetaryNode.gif");
      this.imlCostSummaryTree.Images.SetKeyName(16, "mechanicalMechanicalNode.gif");
      this.imlCostSummaryTree.Images.SetKeyName(17, "facilityCostNode.gif");
      this.imlCostSummaryTree.Images.SetKeyName(18, "fsocoNode.gif");
      this.imlCostSummaryTree.Images.SetKeyName(19, "overallFeSummary.gif");
      this.imlCostSummaryTree.Images.SetKeyName(20, "decommNode.gif");
      this.imlCostSummaryTree.Images.SetKeyName(21, "FeedNode.gif");
      this.imlCostSummaryTree.Images.SetKeyName(22, "subseaNode.gif");
      this.imlCostSummaryTree.Images.SetKeyName(23, "pipelineNode.gif");
      this.imlCostSummaryTree.Images.SetKeyName(24, "floatingStorageNode.gif");
      this.imlCostSummaryTree.Images.SetKeyName(25, "iProfileNode.gif");
      this.imlCostSummaryTree.Images.SetKeyName(26, "overallDecommSummary.gif");
      // 
      // splitLeft
      // 
      this.splitLeft.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.splitLeft.Enabled = false;
      this.splitLeft.Location = new System.Drawing.Point(0, 373);
      this.splitLeft.Name = "splitLeft";
      this.splitLeft.Size = new System.Drawing.Size(324, 3);
      this.splitLeft.TabIndex = 18;
      this.splitLeft.TabStop = false;
      // 
      // panInputs
      // 
      this.panInputs.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.panInputs.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panInputs.Location = new System.Drawing.Point(0, 376);
      this.panInputs.Name = "panInputs";
      this.panInputs.Size = new System.Drawing.Size(324, 91);
      this.panInputs.TabIndex = 19;
      this.panInputs.Visible = false;
      // 
      // panOverview
      // 
      this.panOverview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.panOverview.Controls.Add(this.schematicOverview);
      this.panOverview.Controls.Add(this.panOverviewTitle);
      this.panOverview.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panOverview.Location = new System.Drawing.Point(0, 467);
      this.panOverview.Name = "panOverview";
      this.panOverview.Size = new System.Drawing.Size(324, 152);
      this.panOverview.TabIndex = 30;
      this.panOverview.Visible = false;
      // 
      // schematicOverview
      // 
      this.schematicOverview.Location = new System.Drawing.Point(47, 43);
      this.schematicOverview.Name = "schematicOverview";
      this.schematicOverview.Size = new System.Drawing.Size(222, 72);
      this.schematicOverview.TabIndex = 0;
      // 
      // panOverviewTitle
      // 
      this.panOverviewTitle.BackColor = System.Drawing.SystemColors.InactiveCaption;
      this.panOverviewTitle.Controls.Add(this.lblOverviewVisibility);
      this.panOverviewTitle.Controls.Add(this.lblOverviewTitle);
      this.panOverviewTitle.Dock = System.Windows.Forms.DockStyle.Top;
      this.panOverviewTitle.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
      this.panOverviewTitle.Location = new System.Drawing.Point(0, 0);
      this.panOverviewTitle.Name = "panOverviewTitle";
      this.panOverviewTitle.Size = new System.Drawing.Size(320, 20);
      this.panOverviewTitle.TabIndex = 31;
      // 
      // lblOverviewVisibility
      // 
      this.lblOverviewVisibility.AutoSize = true;
      this.lblOverviewVisibility.Cursor = System.Windows.Forms.Cursors.Hand;
      this.lblOverviewVisibility.Location = new System.Drawing.Point(279, 3);
      this.lblOverviewVisibility.Name = "lblOverviewVisibility";
      this.lblOverviewVisibility.Size = new System.Drawing.Size(34, 13);
      this.lblOverviewVisibility.TabIndex = 1;
      this.lblOverviewVisibility.Text = "Show";
      this.lblOverviewVisibility.Click += new System.EventHandler(this.lblOverviewVisibility_Click);
      this.lblOverviewVisibility.MouseEnter += new System.EventHandler(this.lblOverviewVisibility_MouseEnter);
      this.lblOverviewVisibility.MouseLeave += new System.EventHandler(this.lblOverviewVisibility_MouseLeave);
      // 
      // lblOverviewTitle
      // 
      this.lblOverviewTitle.AutoSize = true;
      this.lblOverviewTitle.Location = new System.Drawing.Point(2, 3);
      this.lblOverviewTitle.Name = "lblOverviewTitle";
      this.lblOverviewTitle.Size = new System.Drawing.Size(52, 13);
      this.lblOverviewTitle.TabIndex = 1;
      this.lblOverviewTitle.Text = "Overview";
      // 
      // schMain
      // 
      this.schMain.BackColor = System.Drawing.Color.White;
      this.schMain.Location = new System.Drawing.Point(336, 160);
      this.schMain.Name = "schMain";
      this.schMain.SelectedNodes = nodeList1;
      this.schMain.Size = new System.Drawing.Size(296, 376);
      this.schMain.TabIndex = 18;
      this.schMain.AddLinkFinished += new AddLinkFinishedEventHandler(this.schMain_AddLinkFinished);
      this.schMain.MoveLinkFinished += new MoveLinkFinishedEventHandler(this.schMain_MoveLinkFinished);
      this.schMain.AddNodeFinished += new AddNodeFinishedEventHandler(this.schMain_AddNodeFinished);
      this.schMain.DuplicateNodesFinished += new DuplicateNodesFinishedEventHandler(this.schMain_DuplicateNodesFinished);
      this.schMain.AddCanvasInfoBoxFinished += new AddCanvasInfoBoxFinishedEventHandler(this.schMain_AddCanvasInfoBoxFinished);
      this.schMain.DockConnectionCreated += new DockConnectionCreatedEventHandler(this.schMain_DockConnectionCreated);
      this.schMain.NodeContextMenuRequest += new NodeContextMenuRequestEventHandler(this.schMain_NodeContextMenuRequest);
      this.schMain.LinkContextMenuRequest += new LinkContextMenuRequestEventHandler(this.schMain_LinkContextMenuRequest);
      this.schMain.InfoBoxContextMenuRequest += new InfoBoxContextMenuRequestEventHandler(this.schMain_InfoBoxContextMenuRequest);
      this.schMain.LinkDoubleClick += new LinkDoubleClickEventHandler(this.schMain_LinkDoubleClick);
      this.schMain.InfoBoxDoubleClick += new InfoBoxDoubleClickEventHandler(this.schMain_InfoBoxDoubleClick);
      this.schMain.ValidateConnection += new ValidateConnectionEventHandler(this.schMain_ValidateConnection);
      this.schMain.PickNodeConnectionPointsForLink += new PickNodeConnectionPointsForLinkEventHandler(this.schMain_PickNodeConnectionPointsForLink);
      this.schMain.LinkTooltipRequest += new LinkTooltipRequestEventHandler(this.schMain_LinkTooltipRequest);
      this.schMain.DoubleClick += new System.EventHandler(this.schMain_DoubleClick);
      this.schMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.schMain_KeyDown);
      // 
      // ctxmnuTopsides
      // 
      this.ctxmnuTopsides.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuTX_Wellhead,
            this.mnuTX_Production,
            this.mnuTX_Compression,
            this.mnuTX_Drilling,
            this.mnuTX_Quarters});
      // 
      // mnuTX_Wellhead
      // 
      this.mnuTX_Wellhead.Index = 0;
      this.mnuTX_Wellhead.Text = "Wellhead";
      this.mnuTX_Wellhead.Click += new System.EventHandler(this.mnuTX_Function_Click);
      // 
      // mnuTX_Production
      // 
      this.mnuTX_Production.Index = 1;
      this.mnuTX_Production.Text = "Production";
      this.mnuTX_Production.Click += new System.EventHandler(this.mnuTX_Function_Click);
      // 
      // mnuTX_Compression
      // 
      this.mnuTX_Compression.Index = 2;
      this.mnuTX_Compression.Text = "Compression";
      this.mnuTX_Compression.Click += new System.EventHandler(this.mnuTX_Function_Click);
      // 
      // mnuTX_Drilling
      // 
      this.mnuTX_Drilling.Index = 3;
      this.mnuTX_Drilling.Text = "Drilling";
      this.mnuTX_Drilling.Click += new System.EventHandler(this.mnuTX_Function_Click);
      // 
      // mnuTX_Quarters
      // 
      this.mnuTX_Quarters.Index = 4;
      this.mnuTX_Quarters.Text = "Quarters";
      this.mnuTX_Quarters.Click += new System.EventHandler(this.mnuTX_Function_Click);
      // 
      // imlSchematicToolbar
      // 
      this.imlSchematicToolbar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlSchematicToolbar.ImageStream")));
      this.imlSchematicToolbar.TransparentColor = System.Drawing.Color.Transparent;
      this.imlSchematicToolbar.Images.SetKeyName(0, "cbe-LogicalGate_Mono.ico");
      this.imlSchematicToolbar.Images.SetKeyName(1, "");
      this.imlSchematicToolbar.Images.SetKeyName(2, "cbe-AnyNumber_Colour.ico");
      this.imlSchematicToolbar.Images.SetKeyName(3, "cbe-AnyNumber_White.ico");
      this.imlSchematicToolbar.Images.SetKeyName(4, "cbe-Management.ico");
      this.imlSchematicToolbar.Images.SetKeyName(5, "cbe-Alarm_Mono.ico");
      this.imlSchematicToolbar.Images.SetKeyName(6, "");
      this.imlSchematicToolbar.Images.SetKeyName(7, "cbe-SubsystemChild04_Mono.ico");
      this.imlSchematicToolbar.Images.SetKeyName(8, "cbe-SubsystemChild07_Mono.ico");
      this.imlSchematicToolbar.Images.SetKeyName(9, "cbe-SubsystemChild08_Mono.ico");
      this.imlSchematicToolbar.Images.SetKeyName(10, "cbe-SubsystemChild16_Mono.ico");
      this.imlSchematicToolbar.Images.SetKeyName(11, "Plank.ico");
      this.imlSchematicToolbar.Images.SetKeyName(12, "cbe-SubsystemChild17_Mono.ico");
      this.imlSchematicToolbar.Images.SetKeyName(13, "cbe-SubsystemChild25_Mono.ico");
      this.imlSchematicToolbar.Images.SetKeyName(14, "soldLinkContinuousLine.bmp");
      this.imlSchematicToolbar.Images.SetKeyName(15, "annotationLink.ico");
      this.imlSchematicToolbar.Images.SetKeyName(16, "Link.gif");
      this.imlSchematicToolbar.Images.SetKeyName(17, "box_mono_blackwhite.ico");
      this.imlSchematicToolbar.Images.SetKeyName(18, "cbe-Molecule_Mono.ico");
      this.imlSchematicToolbar.Images.SetKeyName(19, "network.ico");
      this.imlSchematicToolbar.Images.SetKeyName(20, "cbe-Illumination_Mono.ico");
      this.imlSchematicToolbar.Images.SetKeyName(21, "cbe-LogicalGate_Mono(32x32).ico");
      this.imlSchematicToolbar.Images.SetKeyName(22, "cbe-Key_Mono.ico");
      this.imlSchematicToolbar.Images.SetKeyName(23, "cbe-ServerOnClient_Mono.ico");
      this.imlSchematicToolbar.Images.SetKeyName(24, "sinkAlt.ico");
      this.imlSchematicToolbar.Images.SetKeyName(25, "LngRegasOnshore.gif");
      this.imlSchematicToolbar.Images.SetKeyName(26, "LngOnshore.gif");
      this.imlSchematicToolbar.Images.SetKeyName(27, "networkHorizontal.ico");
      this.imlSchematicToolbar.Images.SetKeyName(28, "cbe-ConveyorBelt_White.ico");
      this.imlSchematicToolbar.Images.SetKeyName(29, "textball.gif");
      this.imlSchematicToolbar.Images.SetKeyName(30, "cylindricalHull32x32.ico");
      // 
      // qCostSheet1
      // 
      this.qCostSheet1.BackColor = System.Drawing.SystemColors.Control;
      this.qCostSheet1.Location = new System.Drawing.Point(640, 160);
      this.qCostSheet1.Name = "qCostSheet1";
      this.qCostSheet1.Padding = new System.Windows.Forms.Padding(4);
      this.qCostSheet1.ScaleForScreenDpi = true;
      this.qCostSheet1.Size = new System.Drawing.Size(320, 376);
      this.qCostSheet1.TabIndex = 21;
      this.qCostSheet1.Tag = "2";
      // 
      // tbrMain
      // 
      this.tbrMain.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tbnMainSep1,
            this.tbnMainProjectNewOffshore,
            this.tbnMainProjectOpen,
            this.tbnMainProjectSave,
            this.tbnMainSep2,
            this.tbnMainPrint,
            this.tbnMainPrintPreview,
            this.tbnMainExportExcel,
            this.tbnMainSep3,
            this.tbnMainEditFieldLevel,
            this.tbnMainEditProductionProfile,
            this.tbnMainEditConcept,
            this.tbnMainSep4,
            this.tbnMainUserNotes,
            this.tbnMainSep5,
            this.tbnMainUnitEditor});
      this.tbrMain.ButtonSize = new System.Drawing.Size(16, 16);
      this.tbrMain.DropDownArrows = true;
      this.tbrMain.ImageList = this.imlMainToolbar;
      this.tbrMain.Location = new System.Drawing.Point(0, 24);
      this.tbrMain.Name = "tbrMain";
      this.tbrMain.ShowToolTips = true;
      this.tbrMain.Size = new System.Drawing.Size(1030, 28);
      this.tbrMain.TabIndex = 22;
      this.tbrMain.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbrMain_ButtonClick);
      // 
      // tbnMainSep1
      // 
      this.tbnMainSep1.Name = "tbnMainSep1";
      this.tbnMainSep1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
      // 
      // tbnMainProjectNewOffshore
      // 
      this.tbnMainProjectNewOffshore.ImageIndex = 0;
      this.tbnMainProjectNewOffshore.Name = "tbnMainProjectNewOffshore";
      this.tbnMainProjectNewOffshore.Tag = "ProjectNewOffshore";
      this.tbnMainProjectNewOffshore.ToolTipText = "Create new project";
      // 
      // tbnMainProjectOpen
      // 
      this.tbnMainProjectOpen.ImageIndex = 1;
      this.tbnMainProjectOpen.Name = "tbnMainProjectOpen";
      this.tbnMainProjectOpen.Tag = "ProjectOpen";
      this.tbnMainProjectOpen.ToolTipText = "Open project";
      // 
      // tbnMainProjectSave
      // 
      this.tbnMainProjectSave.ImageIndex = 2;
      this.tbnMainProjectSave.Name = "tbnMainProjectSave";
      this.tbnMainProjectSave.Tag = "ProjectSave";
      this.tbnMainProjectSave.ToolTipText = "Save project";
      // 
      // tbnMainSep2
      // 
      this.tbnMainSep2.Name = "tbnMainSep2";
      this.tbnMainSep2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
      // 
      // tbnMainPrint
      // 
      this.tbnMainPrint.ImageIndex = 9;
      this.tbnMainPrint.Name = "tbnMainPrint";
      this.tbnMainPrint.Tag = "Print";
      this.tbnMainPrint.ToolTipText = "Print directly to printer";
      // 
      // tbnMainPrintPreview
      // 
      this.tbnMainPrintPreview.ImageIndex = 3;
      this.tbnMainPrintPreview.Name = "tbnMainPrintPreview";
      this.tbnMainPrintPreview.Tag = "PrintPreview";
      this.tbnMainPrintPreview.ToolTipText = "Print preview";
      // 
      // tbnMainExportExcel
      // 
      this.tbnMainExportExcel.ImageIndex = 7;
      this.tbnMainExportExcel.Name = "tbnMainExportExcel";
      this.tbnMainExportExcel.Tag = "ExportExcel";
      this.tbnMainExportExcel.ToolTipText = "Export to Excel workbook";
      // 
      // tbnMainSep3
      // 
      this.tbnMainSep3.Name = "tbnMainSep3";
      this.tbnMainSep3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
      // 
      // tbnMainEditFieldLevel
      // 
      this.tbnMainEditFieldLevel.ImageIndex = 4;
      this.tbnMainEditFieldLevel.Name = "tbnMainEditFieldLevel";
      this.tbnMainEditFieldLevel.Tag = "EditFieldLevel";
      this.tbnMainEditFieldLevel.ToolTipText = "Edit field level data";
      // 
      // tbnMainEditProductionProfile
      // 
      this.tbnMainEditProductionProfile.ImageIndex = 5;
      this.tbnMainEditProductionProfile.Name = "tbnMainEditProductionProfile";
      this.tbnMainEditProductionProfile.Tag = "EditProductionProfile";
      this.tbnMainEditProductionProfile.ToolTipText = "Edit production profile";
      // 
      // tbnMainEditConcept
      // 
      this.tbnMainEditConcept.ImageIndex = 8;
      this.tbnMainEditConcept.Name = "tbnMainEditConcept";
      this.tbnMainEditConcept.Tag = "EditConcept";
      this.tbnMainEditConcept.ToolTipText = "Edit concept";
      // 
      // tbnMainSep4
      // 
      this.tbnMainSep4.Name = "tbnMainSep4";
      this.tbnMainSep4.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
      // 
      // tbnMainUserNotes
      // 
      this.tbnMainUserNotes.ImageIndex = 10;
      this.tbnMainUserNotes.Name = "tbnMainUserNotes";
      this.tbnMainUserNotes.Tag = "ProjectNotes";
      this.tbnMainUserNotes.ToolTipText = "Edit project notes";
      // 
      // tbnMainSep5
      // 
      this.tbnMainSep5.Name = "tbnMainSep5";
      this.tbnMainSep5.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
      // 
      // tbnMainUnitEditor
      // 
      this.tbnMainUnitEditor.ImageIndex = 6;
      this.tbnMainUnitEditor.Name = "tbnMainUnitEditor";
      this.tbnMainUnitEditor.Tag = "UnitEditor";
      this.tbnMainUnitEditor.ToolTipText = "Edit unit sets";
      // 
      // imlMainToolbar
      // 
      this.imlMainToolbar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlMainToolbar.ImageStream")));
      this.imlMainToolbar.TransparentColor = System.Drawing.Color.Magenta;
      this.imlMainToolbar.Images.SetKeyName(0, "New16x16.ico");
      this.imlMainToolbar.Images.SetKeyName(1, "Open16x16.ico");
      this.imlMainToolbar.Images.SetKeyName(2, "Save16x16.ico");
      this.imlMainToolbar.Images.SetKeyName(3, "Preview16x16.ico");
      this.imlMainToolbar.Images.SetKeyName(4, "InputFinder16x16.ico");
      this.imlMainToolbar.Images.SetKeyName(5, "InvestmentFinder16x16.ico");
      this.imlMainToolbar.Images.SetKeyName(6, "UnitEditor");
      this.imlMainToolbar.Images.SetKeyName(7, "ExportExcel16x16.ico");
      this.imlMainToolbar.Images.SetKeyName(8, "FacilityItemInputFinder16x16.ico");
      this.imlMainToolbar.Images.SetKeyName(9, "Print16x16.ico");
      this.imlMainToolbar.Images.SetKeyName(10, "Notes16x16.ico");
      // 
      // imlMessages
      // 
      this.imlMessages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlMessages.ImageStream")));
      this.imlMessages.TransparentColor = System.Drawing.Color.Transparent;
      this.imlMessages.Images.SetKeyName(0, "Warning.ico");
      this.imlMessages.Images.SetKeyName(1, "Error.ico");
      this.imlMessages.Images.SetKeyName(2, "QuestorSmallBlue.ico");
      this.imlMessages.Images.SetKeyName(3, "Lightning2.ico");
      // 
      // qsbrMain
      // 
      this.qsbrMain.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.qsbrMain.EmailTooltip = null;
      this.qsbrMain.HyperlinkAddress = null;
      this.qsbrMain.Location = new System.Drawing.Point(0, 671);
      this.qsbrMain.Name = "qsbrMain";
      this.qsbrMain.Size = new System.Drawing.Size(1030, 20);
      this.qsbrMain.StatusTextWidth = 150;
      this.qsbrMain.TabIndex = 26;
      // 
      // ctxmnuFacilities
      // 
      this.ctxmnuFacilities.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuPF_Manifold,
            this.mnuPF_Processing,
            this.mnuPF_Compression});
      // 
      // mnuPF_Manifold
      // 
      this.mnuPF_Manifold.Checked = true;
      this.mnuPF_Manifold.Index = 0;
      this.mnuPF_Manifold.Text = "Manifolding";
      this.mnuPF_Manifold.Click += new System.EventHandler(this.mnuPF_Manifold_Click);
      // 
      // mnuPF_Processing
      // 
      this.mnuPF_Processing.Checked = true;
      this.mnuPF_Processing.Index = 1;
      this.mnuPF_Processing.Text = "Production";
      this.mnuPF_Processing.Click += new System.EventHandler(this.mnuPF_Processing_Click);
      // 
      // mnuPF_Compression
      // 
      this.mnuPF_Compression.Checked = true;
      this.mnuPF_Compression.Index = 2;
      this.mnuPF_Compression.Text = "Compression";
      this.mnuPF_Compression.Click += new System.EventHandler(this.mnuPF_Compression_Click);
      // 
      // mnuPF_WI
      // 
      this.mnuPF_WI.Index = -1;
      this.mnuPF_WI.Text = "";
      // 
      // mnuPF_ContrlComm
      // 
      this.mnuPF_ContrlComm.Index = -1;
      this.mnuPF_ContrlComm.Text = "";
      // 
      // mnuPF_Utilties
      // 
      this.mnuPF_Utilties.Index = -1;
      this.mnuPF_Utilties.Text = "";
      // 
      // mnuPF_PowerGen
      // 
      this.mnuPF_PowerGen.Index = -1;
      this.mnuPF_PowerGen.Text = "";
      // 
      // ctxmnuLngRegasOnshore
      // 
      this.ctxmnuLngRegasOnshore.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuLngRtfMarineInfrastructure,
            this.mnuLngRtfLngProcessing});
      // 
      // mnuLngRtfMarineInfrastructure
      // 
      this.mnuLngRtfMarineInfrastructure.Index = 0;
      this.mnuLngRtfMarineInfrastructure.Text = "Marine infrastructure";
      this.mnuLngRtfMarineInfrastructure.Click += new System.EventHandler(this.mnuLngRtfMenuOption_Click);
      // 
      // mnuLngRtfLngProcessing
      // 
      this.mnuLngRtfLngProcessing.Index = 1;
      this.mnuLngRtfLngProcessing.Text = "LNG processing";
      this.mnuLngRtfLngProcessing.Click += new System.EventHandler(this.mnuLngRtfMenuOption_Click);
      // 
      // ctxmnuLngLiquefactionOnshore
      // 
      this.ctxmnuLngLiquefactionOnshore.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuLngLiqProcessing,
            this.mnuLngLiqMarineInfrastructure});
      // 
      // mnuLngLiqProcessing
      // 
      this.mnuLngLiqProcessing.Index = 0;
      this.mnuLngLiqProcessing.Text = "Processing";
      this.mnuLngLiqProcessing.Click += new System.EventHandler(this.mnuLngLiquefactionMenuOption_Click);
      // 
      // mnuLngLiqMarineInfrastructure
      // 
      this.mnuLngLiqMarineInfrastructure.Index = 1;
      this.mnuLngLiqMarineInfrastructure.Text = "Marine infrastructure";
      this.mnuLngLiqMarineInfrastructure.Click += new System.EventHandler(this.mnuLngLiquefactionMenuOption_Click);
      // 
      // imlComponentTabs
      // 
      this.imlComponentTabs.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlComponentTabs.ImageStream")));
      this.imlComponentTabs.TransparentColor = System.Drawing.Color.Transparent;
      this.imlComponentTabs.Images.SetKeyName(0, "trans16x16.ico");
      this.imlComponentTabs.Images.SetKeyName(1, "");
      // 
      // grpDivider
      // 
      this.grpDivider.Dock = System.Windows.Forms.DockStyle.Top;
      this.grpDivider.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.grpDivider.Location = new System.Drawing.Point(327, 160);
      this.grpDivider.Name = "grpDivider";
      this.grpDivider.Size = new System.Drawing.Size(703, 6);
      this.grpDivider.TabIndex = 29;
      this.grpDivider.TabStop = false;
      // 
      // panRibbon
      // 
      this.panRibbon.Controls.Add(this.tbrSchematicCommon);
      this.panRibbon.Controls.Add(this.tabComponents);
      this.panRibbon.Dock = System.Windows.Forms.DockStyle.Top;
      this.panRibbon.Location = new System.Drawing.Point(327, 52);
      this.panRibbon.Name = "panRibbon";
      this.panRibbon.Size = new System.Drawing.Size(703, 108);
      this.panRibbon.TabIndex = 30;
      // 
      // tbrSchematicCommon
      // 
      this.tbrSchematicCommon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.tbrSchematicCommon.AutoSize = false;
      this.tbrSchematicCommon.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tbnLink,
            this.tbnLandfall,
            this.tbnHideLabels,
            this.tbnAnnotation});
      this.tbrSchematicCommon.ButtonSize = new System.Drawing.Size(32, 32);
      this.tbrSchematicCommon.Divider = false;
      this.tbrSchematicCommon.Dock = System.Windows.Forms.DockStyle.None;
      this.tbrSchematicCommon.DropDownArrows = true;
      this.tbrSchematicCommon.ImageList = this.imlSchematicToolbar;
      this.tbrSchematicCommon.Location = new System.Drawing.Point(544, 26);
      this.tbrSchematicCommon.Name = "tbrSchematicCommon";
      this.tbrSchematicCommon.ShowToolTips = true;
      this.tbrSchematicCommon.Size = new System.Drawing.Size(156, 42);
      this.tbrSchematicCommon.TabIndex = 30;
      this.tbrSchematicCommon.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbrSchematicCommon_ButtonClick);
      // 
      // tbnLink
      // 
      this.tbnLink.ImageIndex = 14;
      this.tbnLink.Name = "tbnLink";
      this.tbnLink.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
      this.tbnLink.Tag = "Link";
      this.tbnLink.ToolTipText = "Link";
      // 
      // tbnLandfall
      // 
      this.tbnLandfall.ImageIndex = 16;
      this.tbnLandfall.Name = "tbnLandfall";
      this.tbnLandfall.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
      this.tbnLandfall.Tag = "Landfall";
      this.tbnLandfall.ToolTipText = "Landfall";
      // 
      // tbnHideLabels
      // 
      this.tbnHideLabels.ImageIndex = 29;
      this.tbnHideLabels.Name = "tbnHideLabels";
      this.tbnHideLabels.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
      this.tbnHideLabels.Tag = "HideLabels";
      this.tbnHideLabels.ToolTipText = "Hide all component information";
      // 
      // tbnAnnotation
      // 
      this.tbnAnnotation.ImageIndex = 15;
      this.tbnAnnotation.Name = "tbnAnnotation";
      this.tbnAnnotation.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
      this.tbnAnnotation.Tag = "Annotation";
      this.tbnAnnotation.ToolTipText = "Annotation label";
      // 
      // tabComponents
      // 
      this.tabComponents.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.tabComponents.Controls.Add(this.tabpgOffshore);
      this.tabComponents.Controls.Add(this.tabpgOnshore);
      this.tabComponents.Controls.Add(this.tabPgLNGRegasOnshore);
      this.tabComponents.Controls.Add(this.tabPgLngLiquefactionOnshore);
      this.tabComponents.ImageList = this.imlComponentTabs;
      this.tabComponents.Location = new System.Drawing.Point(0, 0);
      this.tabComponents.Name = "tabComponents";
      this.tabComponents.Padding = new System.Drawing.Point(7, 3);
      this.tabComponents.SelectedIndex = 0;
      this.tabComponents.Size = new System.Drawing.Size(538, 102);
      this.tabComponents.TabIndex = 29;
      this.tabComponents.SelectedIndexChanged += new System.EventHandler(this.tabComponents_SelectedIndexChanged);
      this.tabComponents.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tabComponents_KeyDown);
      // 
      // tabpgOffshore
      // 
      this.tabpgOffshore.BackColor = System.Drawing.SystemColors.ControlLight;
      this.tabpgOffshore.Controls.Add(this.btnRetryOffshoreLicenceRequest);
      this.tabpgOffshore.Controls.Add(this.btnAddOffshore);
      this.tabpgOffshore.Controls.Add(this.tbrSchematicOffshore);
      this.tabpgOffshore.Location = new System.Drawing.Point(4, 23);
      this.tabpgOffshore.Name = "tabpgOffshore";
      this.tabpgOffshore.Size = new System.Drawing.Size(530, 75);
      this.tabpgOffshore.TabIndex = 0;
      this.tabpgOffshore.Text = "Offshore";
      this.tabpgOffshore.UseVisualStyleBackColor = true;
      // 
      // btnRetryOffshoreLicenceRequest
      // 
      this.btnRetryOffshoreLicenceRequest.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.btnRetryOffshoreLicenceRequest.Location = new System.Drawing.Point(288, 44);
      this.btnRetryOffshoreLicenceRequest.Name = "btnRetryOffshoreLicenceRequest";
      this.btnRetryOffshoreLicenceRequest.Size = new System.Drawing.Size(200, 28);
      this.btnRetryOffshoreLicenceRequest.TabIndex = 29;
      this.btnRetryOffshoreLicenceRequest.Text = "Retry offshore license request";
      this.btnRetryOffshoreLicenceRequest.Click += new System.EventHandler(this.btnRetryOffshoreLicenceRequest_Click);
      // 
      // btnAddOffshore
      // 
      this.btnAddOffshore.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.btnAddOffshore.Location = new System.Drawing.Point(96, 44);
      this.btnAddOffshore.Name = "btnAddOffshore";
      this.btnAddOffshore.Size = new System.Drawing.Size(180, 28);
      this.btnAddOffshore.TabIndex = 29;
      this.btnAddOffshore.Text = "Add offshore project";
      this.btnAddOffshore.Click += new System.EventHandler(this.btnAddOffshore_Click);
      // 
      // tbrSchematicOffshore
      // 
      this.tbrSchematicOffshore.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tbnTopsides,
            this.tbnJacket,
            this.tbnGBS,
            this.tbnTanker,
            this.tbnCylindricalHull,
            this.tbnSemisub,
            this.tbnTLP,
            this.tbnSparBuoy,
            this.tbnBarge,
            this.tbnDrilling,
            this.tbnSubsea,
            this.tbnOffshoreLoading,
            this.tbnWindFarmOffshore,
            this.tbnUserDefined,
            this.tbnSource,
            this.toolSink,
            this.tbnBridgeLink});
      this.tbrSchematicOffshore.ButtonSize = new System.Drawing.Size(32, 32);
      this.tbrSchematicOffshore.Divider = false;
      this.tbrSchematicOffshore.DropDownArrows = true;
      this.tbrSchematicOffshore.ImageList = this.imlSchematicToolbar;
      this.tbrSchematicOffshore.Location = new System.Drawing.Point(0, 0);
      this.tbrSchematicOffshore.Name = "tbrSchematicOffshore";
      this.tbrSchematicOffshore.ShowToolTips = true;
      this.tbrSchematicOffshore.Size = new System.Drawing.Size(530, 80);
      this.tbrSchematicOffshore.TabIndex = 20;
      this.tbrSchematicOffshore.Visible = false;
      this.tbrSchematicOffshore.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbrSchematicOffshore_ButtonClick);
      this.tbrSchematicOffshore.Resize += new System.EventHandler(this.tbrSchematicOffshore_Resize);
      // 
      // tbnTopsides
      // 
      this.tbnTopsides.DropDownMenu = this.ctxmnuTopsides;
      this.tbnTopsides.ImageIndex = 9;
      this.tbnTopsides.Name = "tbnTopsides";
      this.tbnTopsides.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
      this.tbnTopsides.Tag = "TX";
      this.tbnTopsides.ToolTipText = "Topsides";
      // 
      // tbnJacket
      // 
      this.tbnJacket.ImageIndex = 3;
      this.tbnJacket.Name = "tbnJacket";
      this.tbnJacket.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
      this.tbnJacket.Tag = "JK";
      this.tbnJacket.ToolTipText = "Jacket";
      // 
      // tbnGBS
      // 
      this.tbnGBS.ImageIndex = 2;
      this.tbnGBS.Name = "tbnGBS";
      this.tbnGBS.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
      this.tbnGBS.Tag = "GB";
      this.tbnGBS.ToolTipText = "GBS";
      // 
      // tbnTanker
      // 
      this.tbnTanker.ImageIndex = 7;
      this.tbnTanker.Name = "tbnTanker";
      this.tbnTanker.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
      this.tbnTanker.Tag = "TA";
      this.tbnTanker.ToolTipText = "Tanker";
      // 
      // tbnCylindricalHull
      // 
      this.tbnCylindricalHull.ImageIndex = 28;
      this.tbnCylindricalHull.Name = "tbnCylindricalHull";
      this.tbnCylindricalHull.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
      this.tbnCylindricalHull.Tag = "CYL";
      this.tbnCylindricalHull.ToolTipText = "Cylindrical hull";
      // 
      // tbnSemisub
      // 
      this.tbnSemisub.ImageIndex = 6;
      this.tbnSemisub.Name = "tbnSemisub";
      this.tbnSemisub.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
      this.tbnSemisub.Tag = "SE";
      this.tbnSemisub.ToolTipText = "Semi-sub";
      // 
      // tbnTLP
      // 
      this.tbnTLP.ImageIndex = 8;
      this.tbnTLP.Name = "tbnTLP";
      this.tbnTLP.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
      this.tbnTLP.Tag = "TL";
      this.tbnTLP.ToolTipText = "TLP";
      // 
      // tbnSparBuoy
      // 
      this.tbnSparBuoy.ImageIndex = 5;
      this.tbnSparBuoy.Name = "tbnSparBuoy";
      this.tbnSparBuoy.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
      this.tbnSparBuoy.Tag = "SB";
      this.tbnSparBuoy.ToolTipText = "Spar Buoy";
      // 
      // tbnBarge
      // 
      this.tbnBarge.ImageIndex = 0;
      this.tbnBarge.Name = "tbnBarge";
      this.tbnBarge.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
      this.tbnBarge.Tag = "BA";
      this.tbnBarge.ToolTipText = "Barge";
      // 
      // tbnDrilling
      // 
      this.tbnDrilling.ImageIndex = 1;
      this.tbnDrilling.Name = "tbnDrilling";
      this.tbnDrilling.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
      this.tbnDrilling.Tag = "DR";
      this.tbnDrilling.ToolTipText = "Drilling";
      // 
      // tbnSubsea
      // 
      this.tbnSubsea.ImageIndex = 10;
      this.tbnSubsea.Name = "tbnSubsea";
      this.tbnSubsea.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
      this.tbnSubsea.Tag = "SS";
      this.tbnSubsea.ToolTipText = "Subsea";
      // 
      // tbnOffshoreLoading
      // 
      this.tbnOffshoreLoading.ImageIndex = 4;
      this.tbnOffshoreLoading.Name = "tbnOffshoreLoading";
      this.tbnOffshoreLoading.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
      this.tbnOffshoreLoading.Tag = "OL";
      this.tbnOffshoreLoading.ToolTipText = "Offshore Loading";
      // 
      // tbnWindFarmOffshore
      // 
      this.tbnWindFarmOffshore.ImageIndex = 30;
      this.tbnWindFarmOffshore.Name = "tbnWindFarmOffshore";
      this.tbnWindFarmOffshore.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
      this.tbnWindFarmOffshore.Tag = "OffWind";
      this.tbnWindFarmOffshore.ToolTipText = "Wind farm";
      // 
      // tbnUserDefined
      // 
      this.tbnUserDefined.ImageIndex = 11;
      this.tbnUserDefined.Name = "tbnUserDefined";
      this.tbnUserDefined.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
      this.tbnUserDefined.Tag = "UD";
      this.tbnUserDefined.ToolTipText = "User defined";
      // 
      // tbnSource
      // 
      this.tbnSource.ImageIndex = 12;
      this.tbnSource.Name = "tbnSource";
      this.tbnSource.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
      this.tbnSource.Tag = "SR";
      this.tbnSource.ToolTipText = "Source";
      // 
      // toolSink
      // 
      this.toolSink.ImageIndex = 13;
      this.toolSink.Name = "toolSink";
      this.toolSink.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
      this.toolSink.Tag = "SI";
      this.toolSink.ToolTipText = "Sink";
      // 
      // tbnBridgeLink
      // 
      this.tbnBridgeLink.ImageIndex = 27;
      this.tbnBridgeLink.Name = "tbnBridgeLink";
      this.tbnBridgeLink.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
      this.tbnBridgeLink.Tag = "BridgeLink";
      this.tbnBridgeLink.ToolTipText = "Bridge link";
      // 
      // tabpgOnshore
      // 
      this.tabpgOnshore.BackColor = System.Drawing.SystemColors.ControlLight;
      this.tabpgOnshore.Controls.Add(this.btnRetryOnshoreLicenceRequest);
      this.tabpgOnshore.Controls.Add(this.btnAddOnshore);
      this.tabpgOnshore.Controls.Add(this.tbrSchematicOnshore);
      this.tabpgOnshore.Location = new System.Drawing.Point(4, 23);
      this.tabpgOnshore.Name = "tabpgOnshore";
      this.tabpgOnshore.Size = new System.Drawing.Size(530, 75);
      this.tabpgOnshore.TabIndex = 1;
      this.tabpgOnshore.Text = "Onshore";
      this.tabpgOnshore.UseVisualStyleBackColor = true;
      // 
      // btnRetryOnshoreLicenceRequest
      // 
      this.btnRetryOnshoreLicenceRequest.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.btnRetryOnshoreLicenceRequest.Location = new System.Drawing.Point(192, 44);
      this.btnRetryOnshoreLicenceRequest.Name = "btnRetryOnshoreLicenceRequest";
      this.btnRetryOnshoreLicenceRequest.Size = new System.Drawing.Size(200, 28);
      this.btnRetryOnshoreLicenceRequest.TabIndex = 30;
      this.btnRetryOnshoreLicenceRequest.Text = "Retry onshore license request";
      this.btnRetryOnshoreLicenceRequest.Click += new System.EventHandler(this.btnRetryOnshoreLicenceRequest_Click);
      // 
      // btnAddOnshore
      // 
      this.btnAddOnshore.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.btnAddOnshore.Location = new System.Drawing.Point(4, 44);
      this.btnAddOnshore.Name = "btnAddOnshore";
      this.btnAddOnshore.Size = new System.Drawing.Size(180, 28);
      this.btnAddOnshore.TabIndex = 29;
      this.btnAddOnshore.Text = "Add onshore project";
      this.btnAddOnshore.Click += new System.EventHandler(this.btnAddOnshore_Click);
      // 
      // tbrSchematicOnshore
      // 
      this.tbrSchematicOnshore.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tbnWellsiteGroup,
            this.tbnDrillingOn,
            this.btnFacilities,
            this.btnTerminal,
            this.tbnInfrastructure,
            this.tbnUserDefinedOn,
            this.tbnSourceOn,
            this.tbnSinkOn});
      this.tbrSchematicOnshore.ButtonSize = new System.Drawing.Size(32, 32);
      this.tbrSchematicOnshore.Divider = false;
      this.tbrSchematicOnshore.DropDownArrows = true;
      this.tbrSchematicOnshore.ImageList = this.imlSchematicToolbar;
      this.tbrSchematicOnshore.Location = new System.Drawing.Point(0, 0);
      this.tbrSchematicOnshore.Name = "tbrSchematicOnshore";
      this.tbrSchematicOnshore.ShowToolTips = true;
      this.tbrSchematicOnshore.Size = new System.Drawing.Size(530, 42);
      this.tbrSchematicOnshore.TabIndex = 28;
      this.tbrSchematicOnshore.Visible = false;
      this.tbrSchematicOnshore.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbrSchematicOnshore_ButtonClick);
      this.tbrSchematicOnshore.Resize += new System.EventHandler(this.tbrSchematicOnshore_Resize);
      // 
      // tbnWellsiteGroup
      // 
      this.tbnWellsiteGroup.ImageIndex = 17;
      this.tbnWellsiteGroup.Name = "tbnWellsiteGroup";
      this.tbnWellsiteGroup.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
      this.tbnWellsiteGroup.Tag = "WG";
      this.tbnWellsiteGroup.ToolTipText = "Wellpad group";
      // 
      // tbnDrillingOn
      // 
      this.tbnDrillingOn.ImageIndex = 21;
      this.tbnDrillingOn.Name = "tbnDrillingOn";
      this.tbnDrillingOn.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
      this.tbnDrillingOn.Tag = "DN";
      this.tbnDrillingOn.ToolTipText = "Drilling";
      // 
      // btnFacilities
      // 
      this.btnFacilities.DropDownMenu = this.ctxmnuFacilities;
      this.btnFacilities.ImageIndex = 18;
      this.btnFacilities.Name = "btnFacilities";
      this.btnFacilities.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
      this.btnFacilities.Tag = "PF";
      this.btnFacilities.ToolTipText = "Production facility";
      // 
      // btnTerminal
      // 
      this.btnTerminal.ImageIndex = 19;
      this.btnTerminal.Name = "btnTerminal";
      this.btnTerminal.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
      this.btnTerminal.Tag = "TF";
      this.btnTerminal.ToolTipText = "Terminal";
      // 
      // tbnInfrastructure
      // 
      this.tbnInfrastructure.ImageIndex = 20;
      this.tbnInfrastructure.Name = "tbnInfrastructure";
      this.tbnInfrastructure.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
      this.tbnInfrastructure.Tag = "IS";
      this.tbnInfrastructure.ToolTipText = "Infrastructure";
      // 
      // tbnUserDefinedOn
      // 
      this.tbnUserDefinedOn.ImageIndex = 22;
      this.tbnUserDefinedOn.Name = "tbnUserDefinedOn";
      this.tbnUserDefinedOn.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
      this.tbnUserDefinedOn.Tag = "UDN";
      this.tbnUserDefinedOn.ToolTipText = "User defined";
      // 
      // tbnSourceOn
      // 
      this.tbnSourceOn.ImageIndex = 23;
      this.tbnSourceOn.Name = "tbnSourceOn";
      this.tbnSourceOn.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
      this.tbnSourceOn.Tag = "SCN";
      this.tbnSourceOn.ToolTipText = "Source";
      // 
      // tbnSinkOn
      // 
      this.tbnSinkOn.ImageIndex = 24;
      this.tbnSinkOn.Name = "tbnSinkOn";
      this.tbnSinkOn.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
      this.tbnSinkOn.Tag = "SKN";
      this.tbnSinkOn.ToolTipText = "Sink";
      // 
      // tabPgLNGRegasOnshore
      // 
      this.tabPgLNGRegasOnshore.BackColor = System.Drawing.SystemColors.ControlLight;
      this.tabPgLNGRegasOnshore.Controls.Add(this.btnRetryLNGRegasOnshoreLicenceRequest);
      this.tabPgLNGRegasOnshore.Controls.Add(this.btnAddLNGRegasOnshore);
      this.tabPgLNGRegasOnshore.Controls.Add(this.tbrSchematicLNGRegasOnshore);
      this.tabPgLNGRegasOnshore.Location = new System.Drawing.Point(4, 23);
      this.tabPgLNGRegasOnshore.Name = "tabPgLNGRegasOnshore";
      this.tabPgLNGRegasOnshore.Size = new System.Drawing.Size(530, 75);
      this.tabPgLNGRegasOnshore.TabIndex = 2;
      this.tabPgLNGRegasOnshore.Text = "LNG Regas Onshore";
      this.tabPgLNGRegasOnshore.UseVisualStyleBackColor = true;
      // 
      // btnRetryLNGRegasOnshoreLicenceRequest
      // 
      this.btnRetryLNGRegasOnshoreLicenceRequest.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.btnRetryLNGRegasOnshoreLicenceRequest.Location = new System.Drawing.Point(188, 44);
      this.btnRetryLNGRegasOnshoreLicenceRequest.Name = "btnRetryLNGRegasOnshoreLicenceRequest";
      this.btnRetryLNGRegasOnshoreLicenceRequest.Size = new System.Drawing.Size(200, 28);
      this.btnRetryLNGRegasOnshoreLicenceRequest.TabIndex = 32;
      this.btnRetryLNGRegasOnshoreLicenceRequest.Text = "Retry LNG Regas license request";
      this.btnRetryLNGRegasOnshoreLicenceRequest.Click += new System.EventHandler(this.btnRetryLNGRegasOnshoreLicenceRequest_Click);
      // 
      // btnAddLNGRegasOnshore
      // 
      this.btnAddLNGRegasOnshore.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.btnAddLNGRegasOnshore.Location = new System.Drawing.Point(4, 44);
      this.btnAddLNGRegasOnshore.Name = "btnAddLNGRegasOnshore";
      this.btnAddLNGRegasOnshore.Size = new System.Drawing.Size(180, 28);
      this.btnAddLNGRegasOnshore.TabIndex = 31;
      this.btnAddLNGRegasOnshore.Text = "Add LNG regas onshore project";
      this.btnAddLNGRegasOnshore.Click += new System.EventHandler(this.btnAddLNGRegasOnshore_Click);
      // 
      // tbrSchematicLNGRegasOnshore
      // 
      this.tbrSchematicLNGRegasOnshore.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tbnLNGRegasOnshore});
      this.tbrSchematicLNGRegasOnshore.ButtonSize = new System.Drawing.Size(32, 32);
      this.tbrSchematicLNGRegasOnshore.Divider = false;
      this.tbrSchematicLNGRegasOnshore.DropDownArrows = true;
      this.tbrSchematicLNGRegasOnshore.ImageList = this.imlSchematicToolbar;
      this.tbrSchematicLNGRegasOnshore.Location = new System.Drawing.Point(0, 0);
      this.tbrSchematicLNGRegasOnshore.Name = "tbrSchematicLNGRegasOnshore";
      this.tbrSchematicLNGRegasOnshore.ShowToolTips = true;
      this.tbrSchematicLNGRegasOnshore.Size = new System.Drawing.Size(530, 42);
      this.tbrSchematicLNGRegasOnshore.TabIndex = 29;
      this.tbrSchematicLNGRegasOnshore.Visible = false;
      this.tbrSchematicLNGRegasOnshore.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbrSchematicLNGRegasOnshore_ButtonClick);
      this.tbrSchematicLNGRegasOnshore.Resize += new System.EventHandler(this.tbrSchematicLNGRegasOnshore_Resize);
      // 
      // tbnLNGRegasOnshore
      // 
      this.tbnLNGRegasOnshore.DropDownMenu = this.ctxmnuLngRegasOnshore;
      this.tbnLNGRegasOnshore.ImageIndex = 25;
      this.tbnLNGRegasOnshore.Name = "tbnLNGRegasOnshore";
      this.tbnLNGRegasOnshore.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
      this.tbnLNGRegasOnshore.Tag = "LNGRegasOnshore";
      this.tbnLNGRegasOnshore.ToolTipText = "Onshore regasification";
      // 
      // tabPgLngLiquefactionOnshore
      // 
      this.tabPgLngLiquefactionOnshore.BackColor = System.Drawing.SystemColors.ControlLight;
      this.tabPgLngLiquefactionOnshore.Controls.Add(this.btnRetryLngLiquefactionOnshoreLicenceRequest);
      this.tabPgLngLiquefactionOnshore.Controls.Add(this.btnAddLngLiquefactionOnshore);
      this.tabPgLngLiquefactionOnshore.Controls.Add(this.tbrSchematicLngLiquefactionOnshore);
      this.tabPgLngLiquefactionOnshore.Location = new System.Drawing.Point(4, 23);
      this.tabPgLngLiquefactionOnshore.Name = "tabPgLngLiquefactionOnshore";
      this.tabPgLngLiquefactionOnshore.Size = new System.Drawing.Size(530, 75);
      this.tabPgLngLiquefactionOnshore.TabIndex = 3;
      this.tabPgLngLiquefactionOnshore.Text = "LNG liquefaction onshore";
      this.tabPgLngLiquefactionOnshore.UseVisualStyleBackColor = true;
      // 
      // btnRetryLngLiquefactionOnshoreLicenceRequest
      // 
      this.btnRetryLngLiquefactionOnshoreLicenceRequest.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.btnRetryLngLiquefactionOnshoreLicenceRequest.Location = new System.Drawing.Point(188, 44);
      this.btnRetryLngLiquefactionOnshoreLicenceRequest.Name = "btnRetryLngLiquefactionOnshoreLicenceRequest";
      this.btnRetryLngLiquefactionOnshoreLicenceRequest.Size = new System.Drawing.Size(200, 28);
      this.btnRetryLngLiquefactionOnshoreLicenceRequest.TabIndex = 34;
      this.btnRetryLngLiquefactionOnshoreLicenceRequest.Text = "Retry LNG Liquefaction license request";
      this.btnRetryLngLiquefactionOnshoreLicenceRequest.Click += new System.EventHandler(this.btnRetryLngLiquefactionOnshoreLicenceRequest_Click);
      // 
      // btnAddLngLiquefactionOnshore
      // 
      this.btnAddLngLiquefactionOnshore.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.btnAddLngLiquefactionOnshore.Location = new System.Drawing.Point(4, 44);
      this.btnAddLngLiquefactionOnshore.Name = "btnAddLngLiquefactionOnshore";
      this.btnAddLngLiquefactionOnshore.Size = new System.Drawing.Size(180, 28);
      this.btnAddLngLiquefactionOnshore.TabIndex = 33;
      this.btnAddLngLiquefactionOnshore.Text = "Add LNG liquefaction onshore project";
      this.btnAddLngLiquefactionOnshore.Click += new System.EventHandler(this.btnAddLngLiquefactionOnshore_Click);
      // 
      // tbrSchematicLngLiquefactionOnshore
      // 
      this.tbrSchematicLngLiquefactionOnshore.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tbnLngLiquefactionOnshore});
      this.tbrSchematicLngLiquefactionOnshore.ButtonSize = new System.Drawing.Size(32, 32);
      this.tbrSchematicLngLiquefactionOnshore.Divider = false;
      this.tbrSchematicLngLiquefactionOnshore.DropDownArrows = true;
      this.tbrSchematicLngLiquefactionOnshore.ImageList = this.imlSchematicToolbar;
      this.tbrSchematicLngLiquefactionOnshore.Location = new System.Drawing.Point(0, 0);
      this.tbrSchematicLngLiquefactionOnshore.Name = "tbrSchematicLngLiquefactionOnshore";
      this.tbrSchematicLngLiquefactionOnshore.ShowToolTips = true;
      this.tbrSchematicLngLiquefactionOnshore.Size = new System.Drawing.Size(530, 42);
      this.tbrSchematicLngLiquefactionOnshore.TabIndex = 30;
      this.tbrSchematicLngLiquefactionOnshore.Visible = false;
      this.tbrSchematicLngLiquefactionOnshore.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbrSchematicLngLiquefactionOnshore_ButtonClick);
      this.tbrSchematicLngLiquefactionOnshore.Resize += new System.EventHandler(this.tbrSchematicLngLiquefactionOnshore_Resize);
      // 
      // tbnLngLiquefactionOnshore
      // 
      this.tbnLngLiquefactionOnshore.DropDownMenu = this.ctxmnuLngLiquefactionOnshore;
      this.tbnLngLiquefactionOnshore.ImageIndex = 26;
      this.tbnLngLiquefactionOnshore.Name = "tbnLngLiquefactionOnshore";
      this.tbnLngLiquefactionOnshore.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
      this.tbnLngLiquefactionOnshore.Tag = "LngLiquefactionOnshore";
      this.tbnLngLiquefactionOnshore.ToolTipText = "Onshore liquefaction";
      // 
      // frmSchematic
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(1030, 691);
      this.Controls.Add(this.grpDivider);
      this.Controls.Add(this.panRibbon);
      this.Controls.Add(this.qCostSheet1);
      this.Controls.Add(this.schMain);
      this.Controls.Add(this.panLeft);
      this.Controls.Add(this.splitVert);
      this.Controls.Add(this.tbrMain);
      this.Controls.Add(this.qsbrMain);
      this.Controls.Add(this.mainMenu1);
      this.hlpProvider.SetHelpKeyword(this, "");
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MainMenuStrip = this.mainMenu1;
      this.MinimumSize = new System.Drawing.Size(1000, 720);
      this.Name = "frmSchematic";
      this.hlpProvider.SetShowHelp(this, true);
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.Text = "QUE$TOR";
      this.Closing += new System.ComponentModel.CancelEventHandler(this.frmSchematic_Closing);
      this.Closed += new System.EventHandler(this.frmSchematic_Closed);
      this.Load += new System.EventHandler(this.frmSchematic_Load);
      this.mainMenu1.ResumeLayout(false);
      this.mainMenu1.PerformLayout();
      this.panLeft.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.treelstCostSummary)).EndInit();
      this.panOverview.ResumeLayout(false);
      this.panOverviewTitle.ResumeLayout(false);
      this.panOverviewTitle.PerformLayout();
      this.panRibbon.ResumeLayout(false);
      this.tabComponents.ResumeLayout(false);
      this.tabpgOffshore.ResumeLayout(false);
      this.tabpgOffshore.PerformLayout();
      this.tabpgOnshore.ResumeLayout(false);
      this.tabpgOnshore.PerformLayout();
      this.tabPgLNGRegasOnshore.ResumeLayout(false);
      this.tabPgLNGRegasOnshore.PerformLayout();
      this.tabPgLngLiquefactionOnshore.ResumeLayout(false);
      this.tabPgLngLiquefactionOnshore.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
