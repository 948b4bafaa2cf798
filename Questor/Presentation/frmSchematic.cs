using System;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Reflection;

using log4net;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

using DevExpress.XtraTreeList.Printing;
using DevExpress.XtraTreeList;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Application;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.Licensing;
using RalnoTo.Questor.Domain.Component.ProjectCosts;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Licensing;

namespace RalnoTo.Questor.Presentation
{
    //================================================================================================
    //!!!  This is the new Questor schematic UI, an updated version of the frmSchematic from Questor 2.3.
    //================================================================================================
    partial class frmSchematic : RalnoTo.Questor.CoreUI.QuestorForm
    {
        private ArrayList _asLastKeys = new ArrayList();
        private int _nUndoIndex = -1;

        // our interface to the DomainManager
        private DomainManager _domainManager = DomainManager.Instance();

        //Saved values for uniquely identifying the project for projects that are
        //undocked
        private SortedList _UndockList = new SortedList();

        //================================================================================================
        // constructor
        //================================================================================================
        public frmSchematic()
        {
            log.Debug("Default constructor start");

            // store our reference to ourself
            _Instance = this;

            //Required for Windows Form Designer support
            InitializeComponent();

            ScaleForScreenDpi(this);

            //Initializes array to specify the breaks in the projects order when
            //an ordered group of inter-project links exists -
            //all projects in a single group are on the same z-order
            //except when there are multiple loading jetty and one pipeline case.
            ResetZOrders();

            //*General - Sets up MRU list from registry setting
            _oRecentProjectsManager = new RecentFileManager(mnuRecentProjects,
                new FileOpenMethod(OpenRecentProject), "RecentProjects");

            SetMenusOnActiveProject(false);

            _cmdLine = new CommandLine(Environment.GetCommandLineArgs());

            log.Debug("Default constructor end");
        }

        //================================================================================================
        /// <summary>
        /// Starts up the application after the license has been checked.
        /// </summary>
        private void StartQuestor()
        {
            QSettings setting;

            // Build info is cosmetic, so any failure reading the assembly version or file time is
            // swallowed and startup carries on without it.
            try
            {
                //Set the version number for the program using the assembly
                AssemblyName CurrentAssembly = Assembly.GetExecutingAssembly().GetName();
                DateTime LastModified = (new FileInfo(Assembly.GetExecutingAssembly().Location)).LastWriteTime;
                qsbrMain.BuildInfo = CurrentAssembly.Version.ToString() + " - " + LastModified.ToString("d");
                qsbrMain.HyperlinkText = string.Empty;

                // Drops the '&' mnemonic marker so the status bar shows the plain menu caption.
                qsbrMain.EmailText = mnuHelpEmailSupport.Text.Replace("&",""); //Removes the '&'
                qsbrMain.EmailTooltip = "mailto:support@vendor.example";
                qsbrMain.EmailClick += new EventHandler(qsbrMain_EmailClick);
            }
            catch { }

            SetTitleBarCaption();

            // make sure we reset our menu
            SetProjectBrowsingMenu();

            //Get registry settings, including screen settings and latest versions
            setting = new QSettings(QSettingType.User, UserData.QuestorSettingsFilename);

            //The Visible property prevents the form from blinking due to pos updates.
            this.Visible = false;
            setting.GetFormLocationAndSizeSettings(this, FormStartPosition.CenterScreen, "MainApplicationUI");

            //Read the user setting for the schematic overview, default to visible.
            SchematicOverviewVisible = setting.GetSetting(_SETTING_FDS_SCHEMATIC_OVERVIEW, true);
            RefreshOverview();

            // If we don't have a project to export, show our main window and start the splash timer.  We
            // don't actually close the splash screen any object - we just leave it up until the splash
            // timer expires.
            if ((_cmdLine.ExportProject == null) &&
                (_cmdLine.ExportSrcDir == null) &&
                (_cmdLine.ImageExportSrc == null))
            {
                this.Show();
                frmSplash.BeginSplash(new Point(this.Left + this.Width / 2, this.Top + this.Height / 2), 3000);
            }

            //Read the file used to hold the extra 7 schematic images i.e. those for the new components.
            //This is in the FDS image folder.
            ReadSchematicImageInfo(_cFIELD_DEVELOPMENT_SCHEMATIC_IMAGE_FILE);

            // We need to ensure that the core unit database is properly
            // initialised before we can do any equipment cost evaluation
            CoreUnitDatabase.LoadUnitSet(BuiltInUnitSet.Metric);

            //Initializes the toolbar on component tab pages
            InitComponentToolbar();
            qCostSheet1.Visible = false;
            panRibbon.Visible = false;

            // turn off our RibbonSchematic if we don't have a license yet
            LicenceEngine.Engine.SetUIEnabled(this);

            LicenceEngine.Engine.LicenceRequestStart += Engine_LicenceRequestStart;
            LicenceEngine.Engine.LicenceRequestInProgress += Engine_LicenceRequestInProgress;
            LicenceEngine.Engine.LicenceRequestEnd += Engine_LicenceRequestEnd;

            // These branches are exclusive and checked in this order, so a project to open wins
            // over any export option on the same command line.
            if (_cmdLine.ProjectToOpen != null)
            {
                //Open the startup project, if appropriate
                OpenProject(_cmdLine.ProjectToOpen);

                // wait until all our licences have been received
                frmSplash.WaitForSplashEnd();
            }
            else if (_cmdLine.ExportProject != null)
            {
                List<string> projects = new List<string>();
                projects.Add(_cmdLine.ExportProject);
                // ExportProjectsThenExit always kills the process, so nothing after this call runs
                // in this branch.
                ExportProjectsThenExit(projects);
            }
            else if (_cmdLine.ExportSrcDir != null)
            {
                List<string> projects = new List<string>();
                string srcDir = _cmdLine.ExportSrcDir;

                try
                {
                    // Only files directly in srcDir with the default project extension are picked
                    // up; subfolders are not searched. An empty folder still goes through
                    // ExportProjectsThenExit and exits.
                    foreach (string fileName in Directory.GetFiles(srcDir, string.Format("*.{0}", _cPROJECT_DEFAULT_EXTENSION)))
                    {
                        projects.Add(fileName);
                    }

                    // ExportProjectsThenExit catches its own errors and kills the process, so the
                    // catch and finally below only handle failures from Directory.GetFiles, such
                    // as a missing folder.
                    ExportProjectsThenExit(projects);
                }
                catch (Exception ex)
                {
                    log.Error(string.Format("Failure when attempting to export projects in '{0}'.", srcDir), ex);
                }
                finally
                {
                    // kill licence engine & quit
                    try { LicenceEngine.StopEngine(); }
                    catch { }

                    // Killing the process skips normal form shutdown, which is why the licence
                    // engine is stopped first, with its own errors ignored so the kill still
                    // happens.
                    Process.GetCurrentProcess().Kill();
                }
            }
            else if (_cmdLine.ImageExportSrc != null)
            {
                string srcFilename = _cmdLine.ImageExportSrc;
                string dstFilename = _cmdLine.ImageExportDst;

                try
                {
                    // With no destination file nothing is rendered, but the finally block below
                    // still ends the process.
                    if (dstFilename != null)
                    {
                        // can't just call OpenProject() because it does a bunch of UI-related things

                        string fileVersion;
                        SchematicPersisterElementList elementLayout;
                        SchematicPersisterLinkList linkLayout;
                        SchematicPersisterInfoBoxList infoboxLayout;
                        // Opens the project without the UI work OpenProject does; the saved
                        // layouts come back as out values and may be null for files that carry
                        // none.
                        _qproject = _domainManager.OpenProjectAsTool(srcFilename, out fileVersion, out elementLayout, out linkLayout, out infoboxLayout);

                        // The drawing order is the same as SetupProject: clear, draw, remove dummy
                        // pipelines, then apply saved layouts so they override the default
                        // placement.
                        schMain.Clear();
                        DrawProject();
                        DeleteAllDummyPipelineComponents();

                        if (elementLayout != null)
                        {
                            ApplySchematicElementList(elementLayout);
                        }

                        if (linkLayout != null)
                        {
                            ApplySchematicLinkList(linkLayout);
                        }

                        if (infoboxLayout != null)
                        {
                            ApplySchematicInfoBoxList(infoboxLayout);
                        }

                        // The visible area depends on the file version, so older files still frame
                        // the schematic as they did when saved.
                        SetVisibleAreaTopLeft(fileVersion);
                        RefreshAllLinks(true);

                        // The image is disposed after saving so the PNG file handle and GDI
                        // resources are released before the process is killed.
                        using (Image thumbNail = schMain.CreateImageOfSchematic())
                        {
                            thumbNail.Save(dstFilename, ImageFormat.Png);
                        }
                    }
                }
                catch (Exception ex)
                {
                    log.Error(string.Format("Failure when attempting to export FDS image of '{0}' to '{1}'.", srcFilename, dstFilename), ex);
                }
                finally
                {
                    // kill licence engine & quit
                    try { LicenceEngine.StopEngine(); }
                    catch { }

                    // This ends the process whether the export worked or not; failures are only
                    // logged.
                    Process.GetCurrentProcess().Kill();
                }
            }
            else
            {
                // wait until all our licences have been received
                frmSplash.WaitForSplashEnd();

                // at this point we're suppose to have all our licences in, that can be checked
                // through the LicenceHelpers as licences are checked for at this point and not at
                // the point of the request anymore
                // fixes bug#942, caused by WAI
                // raised bug#950, caused by waiting inappropriately in the licence check (necessary corollary to above)

                using (frmWelcome frmWelcome = new frmWelcome((WelcomeChoices)UserData.GetWelcomeChoiceSelection()))
                {
                    // endLoop is cleared at the start of each pass and never set back to true
                    // here, so the welcome dialog is shown once.
                    bool endLoop = true;
                    while (endLoop)
                    {
                        endLoop = false;
                        if (frmWelcome.ShowDialog(this) == DialogResult.OK)
                        {
                            switch (frmWelcome.Choice)
                            {
                                case WelcomeChoices.NewOffshore:
                                    NewProject(true);
                                    break;

                                case WelcomeChoices.NewOnshore:
                                    NewProject(false);
                                    break;

                                case WelcomeChoices.OpenExisting:
                                    // Passing nulls reuses the File > Open menu handler as if the
                                    // user had clicked it.
                                    mnuFileOpen_Click(null, null);
                                    break;

                                case WelcomeChoices.OpenRecent:
                                    // OpenFileName can be null for a recent choice; in that case
                                    // nothing is opened and the app stays with no project.
                                    if (frmWelcome.OpenFileName != null)
                                    {
                                        OpenProject(frmWelcome.OpenFileName);
                                    }
                                    break;
                            }
                        }
                    }
                }
            }

            //-----------------------------------------
            //Reports Menu - Cost Summary has been superseded
            //Set these two menu items to hidden because the align function is used.
            //-----------------------------------------
            mnuReportsCostSummaryLngLiquefaction.Visible = false;
            mnuReportsLngLiquOnshoreDecommissioningCostSummary.Visible = false;
        }

        /// <summary>
        /// Runs the batch export and then always stops the licence engine and kills the process. It
        /// never returns normally, and export errors are only logged.
        /// </summary>
        private void ExportProjectsThenExit(IEnumerable<string> projectList)
        {
            BatchProjects projs = new BatchProjects(_domainManager, UserData.GetProjectFolder(), _cPROJECT_DEFAULT_EXTENSION, _cPROJECT_FILE_FILTER);

            try
            {
                // Without a destination folder the export uses the two-argument overload of
                // ProcessProjects, which picks its own output location.
                if (_cmdLine.ExportDstDir != null)
                {
                    string projDstDir = _cmdLine.ExportDstDir;
                    projs.ProcessProjects(projectList, projDstDir);
                }
                else
                {
                    projs.ProcessProjects(projectList);
                }
            }
            catch (Exception ex)
            {
                log.Error("Failure when attempting to export projects.", ex);
            }
            finally
            {
                try { LicenceEngine.StopEngine(); }
                catch { }

                Process.GetCurrentProcess().Kill();
            }
        }

        /// <summary>
        /// Creates a new offshore or onshore project through the creation dialog. If the licence is
        /// refused or the dialog is cancelled, the current database selection is left as it was.
        /// </summary>
        private void NewProject(bool OffshoreCase)
        {
            //Make sure Questor has a valid licence for new project creation.
            LicenceType lt;
            if (OffshoreCase)
            {
                lt = LicenceType.OffshoreSimple;  // offshore
            }
            else
            {
                lt = LicenceType.OnshoreSimple;  // onshore
            }

            // The second argument is true here, while the toolbar setup methods pass false, so the
            // toolbar checks differ from this one.
            if (!LicenceEngine.Engine.RequestLicence(lt, true))
            {
                return;
            }

            //Create a new project - Offshore or Onshore depending on OffshoreCase
            // some code taken from OpenProject subroutine

            // get a local copy of all our database options
            // we need to do this so if the user clicks cancel in the dialog below we can reset the database currently in use
            DomainManager dm = DomainManager.Instance();
            // Snapshot of the current database readers and binaries. The creation dialog may
            // switch them, and on cancel they are put back. A reader that was unset is restored as
            // null.
            DBReader tech = null;
            DBReader cost = null;
            DBReader onshoreTech = null;
            DBReader onshoreCost = null;
            DomainManager.Binaries binaries = null;

            // update all our default database options
            ProjectCostsDefaultsManager.Instance.Initialize();

            if (JetDBReader.TechnicalIsSet)
            {
                tech = JetDBReader.Technical;
            }
            if (JetDBReader.CostIsSet)
            {
                cost = JetDBReader.Cost;
            }
            if (JetDBReader.TechnicalOnshoreIsSet)
            {
                onshoreTech = JetDBReader.TechnicalOnshore;
            }
            if (JetDBReader.CostOnshoreIsSet)
            {
                onshoreCost = JetDBReader.CostOnshore;
            }
            if (dm.DatabaseBinaries != null)
            {
                // The binaries are cloned so the snapshot is not changed by edits made inside the
                // dialog.
                binaries = (DomainManager.Binaries)dm.DatabaseBinaries.Clone();
            }

            // Execute opens modal form
            ProjectCreationController ProjCreateController = new ProjectCreationController(_domainManager, this, OffshoreCase);
            QFieldDevProject project = ProjCreateController.Execute();

            // A null project means the user cancelled.
            if (project == null)
            {
                // reset database
                JetDBReader.Technical = (JetDBReader)tech;
                JetDBReader.Cost = (JetDBReader)cost;
                JetDBReader.TechnicalOnshore = (JetDBReader)onshoreTech;
                JetDBReader.CostOnshore = (JetDBReader)onshoreCost;
                dm.DatabaseBinaries = binaries;
                return;
            }

            _qproject = project;

            // Show all labels on the new project.
            SetHideLabels(false);

            ResetEditMenuChecks();

            // The offshore flag is fixed at creation and locked so it can't be edited afterwards.
            _qproject.FieldDevProfile.Properties.Items("OffOn").Parse(OffshoreCase);
            _qproject.FieldDevProfile.Properties.Items("OffOn").IsLocked = true;

            // decommissioning defaults need to be set before we call SetupProject
            // SetupProject goes ahead and outputs defaults

            SetDefaultDecommissioningValues(OffshoreCase);
            // Decommissioning defaults must already be set, because SetupProject calculates and
            // outputs values straight away.
            SetupProject();
            qCostSheet1.Visible = false;
            panRibbon.Visible = false;

            // Propetly parse the schematic toolbars, update the menus, then redraw the ribbion.
            // Addresses bug#1134
            SetupComponentToolbar(true);
            // The ribbon stays hidden while the toolbars are rebuilt and is shown again
            // afterwards, so it is not redrawn half-built.
            panRibbon.Visible = true;

            // need to refresh all our messages as soon as we have a project
            RefreshAllMessages();

            // make sure our UI is set to active now we have a project
            SetMenusOnActiveProject(true);

            Cursor.Current = Cursors.Default;
        }

        // Sets the hide labels button state and applies it to the schematic
        private void SetHideLabels(bool hideLabels)
        {
            // Set the button state, then apply it
            tbnHideLabels.Pushed = hideLabels;
            // Raises the toolbar click handler directly so the label state is applied by the same
            // code as a user click.
            tbrSchematicCommon_ButtonClick(this, new ToolBarButtonClickEventArgs(tbnHideLabels));
        }

        /// <summary>
        /// Offshore projects get offshore decommissioning defaults only. Onshore projects get both
        /// onshore and LNG regas onshore defaults.
        /// </summary>
        private void SetDefaultDecommissioningValues(bool OffshoreCase)
        {
            //Default values for Decommissioning
            if (OffshoreCase)
            {
                _qproject.DecommissioningDefaultsOffshore.SetDefaults(LicenceType.Offshore);
            }
            else
            {
                _qproject.DecommissioningDefaultsOnshore.SetDefaults(LicenceType.Onshore);
                _qproject.DecommissioningDefaultsLngRegas.SetDefaults(LicenceType.LngRegasOnshore);
            }
        }

        //================================================================================================
        /// <summary>
        /// Initializes various data stuctures and the cost structure
        /// tree view and default settings
        /// 
        /// Sets the form caption to the project name when imported or opened or on Save As
        /// </summary>
        private void SetupProject()
        {
            string strCapCost = "Cost";

            // set our column header caption as appropriate
            try
            {
                // The currency comes from the offshore or onshore cost database, matching the
                // primary side of the project. If that lookup throws, the header stays as plain
                // "Cost".
                if (_domainManager.Project.FieldDevProfile.Properties["OffOn"].ToBoolean() == true)
                {
                    strCapCost = "Cost (million " + JetDBReader.Cost.GetCurrencySymbol() + ")";
                }
                else
                {
                    strCapCost = "Cost (million " + JetDBReader.CostOnshore.GetCurrencySymbol() + ")";
                }
            }
            catch
            {
                // do nothing
            }

            //Initializes the cost structure tree view
            log.Debug("First use of XtraTreeList");
            // The nodes and columns are rebuilt between BeginUnboundLoad and EndUnboundLoad so the
            // tree updates once instead of for each change.
            treelstCostSummary.BeginUnboundLoad();

            treelstCostSummary.OptionsMenu.EnableColumnMenu = false;
            treelstCostSummary.Nodes.Clear();
            treelstCostSummary.ClearSorting();
            // Columns are cleared along with the nodes because this method can run again for
            // another project.
            treelstCostSummary.Columns.Clear();

            //Use component name and cost columns for the component cost tree view
            DevExpress.XtraTreeList.Columns.TreeListColumn NameCol = treelstCostSummary.Columns.Add();
            NameCol.Name = "ComponentName";
            NameCol.Caption = "Component";
            DevExpress.XtraTreeList.Columns.TreeListOptionsColumn opsCols = NameCol.OptionsColumn;
            opsCols.ReadOnly = true;
            opsCols.AllowFocus = true;
            NameCol.VisibleIndex = 0;

            DevExpress.XtraTreeList.Columns.TreeListColumn CostCol = treelstCostSummary.Columns.Add();
            CostCol.Name = "Cost";
            CostCol.Caption = strCapCost;
            DevExpress.XtraTreeList.Columns.TreeListOptionsColumn opsExp = CostCol.OptionsColumn;
            opsExp.ReadOnly = true;
            opsExp.AllowFocus = true;
            opsExp.FixedWidth = true;
            CostCol.Width = 110;
            CostCol.VisibleIndex = 1;

            String strProjectName = this.ProjectName;

            // The node arrays must follow the column order: name first, then cost. The costs start
            // empty and are filled in by UpdateTotal and the Calculated handler.
            _CostSummaryRootNode = this.treelstCostSummary.AppendNode(new object[] { strProjectName, string.Empty }, null);
            _PreSanctionCostsNode = this.treelstCostSummary.AppendNode(new object[] { "Pre-sanction costs", string.Empty }, _CostSummaryRootNode);
            _PostSanctionCostsNode = this.treelstCostSummary.AppendNode(new object[] { "Post-sanction costs", string.Empty }, _CostSummaryRootNode);

            treelstCostSummary.EndUnboundLoad();

            log.Debug("Tree setup complete");

            // make sure the title bar caption gets set once we have a project
            SetTitleBarCaption();

            // Changes in the costs are reflected in the QCostsheet
            _qproject.Calculated += new CalculatedEvent(Component_Calculated);

            schMain.Clear();

            DrawProject();

            DeleteAllDummyPipelineComponents();

            //Move the top-left of the visible area to be on the SCR and the Accommodation hull, not necessary for onshore portion of project
            schMain.SetVisibleAreaTopLeft(new Point(0, -50));

            RefreshAllLinks(false);

            // Calculation is switched on before CalculateAll and the total is read after it, so
            // the tree shows the freshly calculated figures.
            _qproject.CalculationOn();
            _qproject.CalculateAll();
            UpdateTotal();

            this.treelstCostSummary.ExpandAll();

            SetDefaultHelpProvider();
        }

        //================================================================================================
        /// <summary>
        /// Initializes the cache of images, sets the tag name and tooltips.
        /// Uses the tags from the ImageList.Tag to set the SchematicButton tags and initialize a string
        /// for the tooltip
        /// </summary>
        private void InitComponentToolbar()
        {
            // Sets the fixed layout of the four component tabs. The Add and Retry buttons share
            // one spot and all start hidden; the toolbar setup methods later show at most one of
            // them.
            panRibbon.Visible = false;

            tabpgOffshore.DockPadding.All = 3;
            tabpgOnshore.DockPadding.All = 3;
            tabPgLNGRegasOnshore.DockPadding.All = 3;
            tabPgLngLiquefactionOnshore.DockPadding.All = 3;

            // Docked at the top, an autosized toolbar keeps its own height (filling, the toolbar and the tab resize each other without end under Mono).
            tbrSchematicOffshore.Dock = DockStyle.Top;
            tbrSchematicOnshore.Dock = DockStyle.Top;
            tbrSchematicLNGRegasOnshore.Dock = DockStyle.Top;
            tbrSchematicLngLiquefactionOnshore.Dock = DockStyle.Top;

            //Setup the Retry and Add buttons for all tabs, these are actually different sized buttons
            //used as user aids
            btnAddOffshore.Height = 28;
            btnAddOffshore.Location = new Point(4, 8);
            btnAddOffshore.Visible = false;

            btnRetryOffshoreLicenceRequest.Location = new Point(4, 8);
            btnRetryOffshoreLicenceRequest.Visible = false;

            btnAddOnshore.Height = 28;
            btnAddOnshore.Location = new Point(4, 8);
            btnAddOnshore.Visible = false;

            btnRetryOnshoreLicenceRequest.Location = new Point(4, 8);
            btnRetryOnshoreLicenceRequest.Visible = false;

            btnAddLNGRegasOnshore.Height = 28;
            btnAddLNGRegasOnshore.Location = new Point(4, 8);
            btnAddLNGRegasOnshore.Visible = false;

            btnRetryLNGRegasOnshoreLicenceRequest.Location = new Point(4, 8);
            btnRetryLNGRegasOnshoreLicenceRequest.Visible = false;

            btnAddLngLiquefactionOnshore.Height = 28;
            btnAddLngLiquefactionOnshore.Location = new Point(4, 8);
            btnAddLngLiquefactionOnshore.Visible = false;

            btnRetryLngLiquefactionOnshoreLicenceRequest.Location = new Point(4, 8);
            btnRetryLngLiquefactionOnshoreLicenceRequest.Visible = false;

            //Remove the extra tab page. This is created as a place holder in case
            //we want an extra tabbed page.
            tabComponents.TabPages.Remove(tabComponents.TabPages[3]);
        }

        //================================================================================================
        /// <summary>
        /// Adjusts the offshore and onshore component toolbars to match the project component layout.
        /// </summary>
        private void SetupComponentToolbar(bool setDefaultTab)
        {
            tabpgOffshore.Text = "Offshore";
            tabpgOnshore.Text = "Onshore";
            tabPgLNGRegasOnshore.Text = "LNG regas onshore";
            tabPgLngLiquefactionOnshore.Text = "LNG liquefaction onshore";

            // With no project, every tab icon is cleared and the ribbon is hidden.
            if (_qproject == null)
            {
                panRibbon.Visible = false;
                tabpgOffshore.ImageIndex = -1;
                tabpgOnshore.ImageIndex = -1;
                tabPgLNGRegasOnshore.ImageIndex = -1;
                tabPgLngLiquefactionOnshore.ImageIndex = -1;
            }
            else
            {
                if (_qproject.FieldDevProfile.Properties["OffOn"].ToBoolean() == true)
                {
                    // Default to offshore tab page
                    tabComponents.SelectedIndex = 0;

                    // Rename and correctly display imageIndex for offshore tab page
                    tabpgOffshore.Text = "Offshore (primary)";
                    tabpgOffshore.ImageIndex = 0;

                    if (_qproject.FieldDevProfile.HasOnshore == true)
                    {
                        tabpgOnshore.ImageIndex = 0;
                    }
                    else
                    {
                        tabpgOnshore.ImageIndex = -1;
                    }
                }
                else
                {
                    // Default to onshore tab page
                    tabComponents.SelectedIndex = 1;

                    // Rename and correctly display imageIndex for onshore tab page
                    tabpgOnshore.Text = "Onshore (primary)";
                    tabpgOnshore.ImageIndex = 0;

                    if (_qproject.FieldDevProfile.HasOffshore == true)
                    {
                        tabpgOffshore.ImageIndex = 0;
                    }
                    else
                    {
                        tabpgOffshore.ImageIndex = -1;
                    }
                }

                if (ProjectHasLNGRegasOnshore(_qproject) == true)
                {
                    tabPgLNGRegasOnshore.ImageIndex = 0;
                }
                else
                {
                    tabPgLNGRegasOnshore.ImageIndex = -1;
                }

                if (ProjectHasLngLiquefactionOnshore(_qproject) == true)
                {
                    tabPgLngLiquefactionOnshore.ImageIndex = 0;
                }
                else
                {
                    tabPgLngLiquefactionOnshore.ImageIndex = -1;
                }

                // Called with nulls to rerun the tab-change logic for the tab that was just
                // selected.
                tabComponents_SelectedIndexChanged(null, null);
            }
        }

        //================================================================================================
        /// <summary>
        /// Enables or disables and shows or hides the offshore toolbar and the offshore menu item.
        /// </summary>
        private void SetupOffshoreToolbar()
        {
            if (_qproject == null)
            {
                tabComponents.TabPages[0].Hide();
            }
            else
            {
                tabComponents.TabPages[0].Show();

                if (_qproject.FieldDevProfile.HasOffshore == true)
                {
                    // The licence is requested each time this runs. A refusal shows an error box
                    // every time.
                    if (LicenceEngine.Engine.RequestLicence(LicenceType.OffshoreSimple, false) == true)
                    {
                        btnRetryOffshoreLicenceRequest.Visible = false;
                        btnAddOffshore.Visible = false;
                        tbrSchematicOffshore.Visible = true;
                        tabpgOffshore.ImageIndex = 0;

                        // The Tag marks that the drop-down menus were built, so they are created
                        // only once per toolbar even though this method runs repeatedly.
                        if (tbrSchematicOffshore.Tag == null)
                        {
                            SetupToolbarButtonMenusOffshore();
                            tbrSchematicOffshore.Tag = "ButtonMenusInitialised";
                        }
                    }
                    else
                    {
                        MessageBox.Show(this, "License check failed. Offshore functionality will be unavailable until a valid offshore license is obtained.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        btnRetryOffshoreLicenceRequest.Visible = true;
                        btnAddOffshore.Visible = false;
                        tbrSchematicOffshore.Visible = false;
                        tabpgOffshore.ImageIndex = 1;
                    }
                }
                else
                {
                    btnAddOffshore.Visible = true;
                    btnRetryOffshoreLicenceRequest.Visible = false;
                    tbrSchematicOffshore.Visible = false;
                    tabpgOffshore.ImageIndex = -1;
                }
            }
        }

        //================================================================================================
        /// <summary>
        /// Enables or disables and shows or hides the onshore toolbar and the gas separation menu item.
        /// </summary>
        private void SetupOnshoreToolbar()
        {
            if (_qproject == null)
            {
                tabComponents.TabPages[1].Hide();
            }
            else
            {
                tabComponents.TabPages[1].Show();

                if (_qproject.FieldDevProfile.HasOnshore == true)
                {
                    if (LicenceEngine.Engine.RequestLicence(LicenceType.OnshoreSimple, false) == true)
                    {
                        btnRetryOnshoreLicenceRequest.Visible = false;
                        btnAddOnshore.Visible = false;
                        tbrSchematicOnshore.Visible = true;
                        tabpgOnshore.ImageIndex = 0;
                        // The LNG tab icons are set together with the onshore one, so they follow
                        // the onshore licence result.
                        tabPgLNGRegasOnshore.ImageIndex = 0;
                        tabPgLngLiquefactionOnshore.ImageIndex = 0;

                        if (tbrSchematicOnshore.Tag == null)
                        {
                            SetupToolbarButtonMenusOnshore();
                            tbrSchematicOnshore.Tag = "ButtonMenusInitialised";
                        }
                    }
                    else
                    {
                        MessageBox.Show(this, "License check failed. Onshore functionality will be unavailable until a valid onshore license is obtained.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        btnRetryOnshoreLicenceRequest.Visible = true;
                        btnAddOnshore.Visible = false;
                        tbrSchematicOnshore.Visible = false;
                        tabpgOnshore.ImageIndex = 1;
                        tabPgLNGRegasOnshore.ImageIndex = 1;
                        tabPgLngLiquefactionOnshore.ImageIndex = 1;
                    }
                }
                else
                {
                    btnAddOnshore.Visible = true;
                    btnRetryOnshoreLicenceRequest.Visible = false;
                    tbrSchematicOnshore.Visible = false;
                    tabpgOnshore.ImageIndex = -1;
                }
            }
        }

        //================================================================================================
        /// <summary>
        /// Enables or disables and shows or hides the  toolbar and the
        /// menu items for the LNG Regas Onshore case.
        /// </summary>
        private void SetupLNGRegasOnshoreToolbar()
        {
            if (_qproject == null)
            {
                tabComponents.TabPages[2].Hide();
            }
            else
            {
                tabComponents.TabPages[2].Show();

                if (ProjectHasLNGRegasOnshore(_qproject) == true)
                {
                    if (LicenceEngine.Engine.RequestLicence(LicenceType.LngRegasOnshore, false) == true)
                    {
                        btnRetryLNGRegasOnshoreLicenceRequest.Visible = false;
                        btnAddLNGRegasOnshore.Visible = false;
                        tbrSchematicLNGRegasOnshore.Visible = true;
                        tabPgLNGRegasOnshore.ImageIndex = 0;
                        // A regas result also sets the onshore and liquefaction icons, so
                        // whichever setup method runs last decides those icons.
                        tabpgOnshore.ImageIndex = 0;
                        tabPgLngLiquefactionOnshore.ImageIndex = 0;

                        if (tbrSchematicLNGRegasOnshore.Tag == null)
                        {
                            SetupToolbarButtonMenusLNGRegasOnshore();
                            tbrSchematicLNGRegasOnshore.Tag = "ButtonMenusInitialised";
                        }
                    }
                    else
                    {
                        MessageBox.Show(this, "License check failed. LNG Regas functionality will be unavailable until a valid LNG Regas license is obtained.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        btnRetryLNGRegasOnshoreLicenceRequest.Visible = true;
                        btnAddLNGRegasOnshore.Visible = false;
                        tbrSchematicLNGRegasOnshore.Visible = false;
                        tabPgLNGRegasOnshore.ImageIndex = 1;
                        tabpgOnshore.ImageIndex = 1;
                        tabPgLngLiquefactionOnshore.ImageIndex = 1;
                    }
                }
                else
                {
                    btnAddLNGRegasOnshore.Visible = true;
                    btnRetryLNGRegasOnshoreLicenceRequest.Visible = false;
                    tbrSchematicLNGRegasOnshore.Visible = false;
                    tabPgLNGRegasOnshore.ImageIndex = -1;
                }
            }
        }

        //================================================================================================
        /// <summary>
        /// Placeholder for the LNG liquefaction onshore toolbar setup.
        /// </summary>
        private void SetupLngLiquefactionOnshoreToolbar()
        {
            // there is no toolbar at this time
        }

        //================================================================================================
        /// <summary>
        /// Adjusts height of the component tool bar based on which component tool bar is visible
        /// </summary>
        private void ResizeComponentToolbar()
        {
            // A minimized form has zero client height, so resizing is skipped rather than handing
            // invalid sizes to the controls.
            if (this.WindowState == FormWindowState.Minimized)
            {
                // To avoid illegal parameter variable exceptions in the resizing that occur when resizing to 0 height
                return;
            }
            
            // 42 is the fallback toolbar height used when the selected tab's toolbar is hidden,
            // for example while only the Add or Retry button shows.
            int Height = 42;

            switch (tabComponents.SelectedIndex)
            {
                case 0:
                    if (tbrSchematicOffshore.Visible == true)
                    {
                        Height = tbrSchematicOffshore.Height;
                    }
                    break;

                case 1:
                    if (tbrSchematicOnshore.Visible == true)
                    {
                        Height = tbrSchematicOnshore.Height;
                    }
                    break;

                case 2:
                    if (tbrSchematicLNGRegasOnshore.Visible == true)
                    {
                        Height = tbrSchematicLNGRegasOnshore.Height;
                    }
                    break;

                case 3:
                    if (tbrSchematicLngLiquefactionOnshore.Visible == true)
                    {
                        Height = tbrSchematicLngLiquefactionOnshore.Height;
                    }
                    break;
            }

            // Tab strip height plus toolbar height plus a 10 pixel margin. With a 22 pixel tab
            // strip and the 42 fallback this gives 74, and the ribbon panel is set to the same
            // height.
            this.tabComponents.Height = this.tabComponents.ItemSize.Height + Height + 10;
            this.panRibbon.Height = this.tabComponents.Height;
        }

        //================================================================================================
        /// <summary>
        /// Removes the oldest undo action.
        /// Addresses bug#1115
        /// </summary>
        private void ResetUndo()
        {
            // Drops the oldest undo entry by copying entries 1 onwards into a new list, then moves
            // the undo index back one so it still points at the same entry. For example, 5 keys
            // with index 4 become 4 keys with index 3.
            ArrayList newUndo = new ArrayList();

            for (int i = 1; i < _asLastKeys.Count; i++)
            {
                newUndo.Add(_asLastKeys[i]);
            }

            _asLastKeys.Clear();
            _asLastKeys = newUndo;
            _nUndoIndex--;
        }

        //================================================================================================
        /// <summary>
        /// Reset the tab page visible based on user selection in the menu.
        /// Addresses bug#1181
        /// </summary>
        private void UpdateToolbarsVisible()
        {
            SetupComponentToolbar(false);
        }

        //================================================================================================
        /// <summary>
        /// Adds a context menu to certain toolbar buttons and sets default values.
        /// Equivalent to adding the context menus in the LSE Form Designer.
        /// </summary>
        private void SetupToolbarButtonMenusOffshore()
        {
            //Create a context menu for the Jacket
            ContextMenu contextMenu;

            contextMenu = new ContextMenu();

            // Menu items follow the order of the UITypes values, so the default picks below depend
            // on that order. Index 1 needs at least two jacket types.
            foreach (string i in Jacket.UITypes().Values)
            {
                MenuItem Item = new MenuItem(i, new System.EventHandler(ctxmnuJK_Click));
                Item.RadioCheck = true;
                contextMenu.MenuItems.Add(Item);
            }
            //24 slot jacket is the default selection
            ctxmnuJK_Click(contextMenu.MenuItems[1], System.EventArgs.Empty);

            tbnJacket.DropDownMenu = contextMenu;

            //Create a context menu for the GBS
            contextMenu = new ContextMenu();

            foreach (string i in GBS.UITypes().Values)
            {
                MenuItem Item = new MenuItem(i + " GBS", new System.EventHandler(ctxmnuGB_Click));
                Item.RadioCheck = true;
                contextMenu.MenuItems.Add(Item);
            }
            //4 caisson GBS is the default selection
            ctxmnuGB_Click(contextMenu.MenuItems[0], System.EventArgs.Empty);

            tbnGBS.DropDownMenu = contextMenu;


            // Create a context menu for the Spar buoy
            contextMenu = new ContextMenu();

            foreach (string i in SparBuoy.UISparBuoyTypes().Values)
            {
                MenuItem Item = new MenuItem(i + " spar buoy", new System.EventHandler(ctxmnuSpar_Click));
                Item.RadioCheck = true;
                contextMenu.MenuItems.Add(Item);
            }
            ctxmnuSpar_Click(contextMenu.MenuItems[0], System.EventArgs.Empty);

            tbnSparBuoy.DropDownMenu = contextMenu;


            //Create a context menu for the TLP
            contextMenu = new ContextMenu();

            foreach (string i in TLP.UITypes().Values)
            {
                MenuItem Item = new MenuItem(i, new System.EventHandler(ctxmnuTLP_Click));
                Item.RadioCheck = true;
                contextMenu.MenuItems.Add(Item);
            }
            //Welded tendon four leg is the default selection
            ctxmnuTLP_Click(contextMenu.MenuItems[0], System.EventArgs.Empty);

            tbnTLP.DropDownMenu = contextMenu;

            //Create a context menu for the OffshoreLoading
            contextMenu = new ContextMenu();

            foreach (string i in OffshoreLoading.UITypes(true).Values)
            {
                MenuItem Item = new MenuItem(i + " offshore loading", new System.EventHandler(ctxmnuOL_Click));
                Item.RadioCheck = true;
                contextMenu.MenuItems.Add(Item);
            }
            //fixed turret OL is the default selection
            ctxmnuOL_Click(contextMenu.MenuItems[1], System.EventArgs.Empty);

            tbnOffshoreLoading.DropDownMenu = contextMenu;

            //Set the Tow menu item Defaults (all on )
            mnuTX_Compression.Checked = true;
            mnuTX_Drilling.Checked = true;
            mnuTX_Production.Checked = true;
            mnuTX_Quarters.Checked = true;
            mnuTX_Wellhead.Checked = true;
        }
        //================================================================================================
        /// <summary>
        /// Adds a context menu to certain toolbar buttons and sets default values.
        /// Equivalent to adding the context menus in the LSE Form Designer.
        /// </summary>
        private void SetupToolbarButtonMenusOnshore()
        {
            // Create a context menu for the terminal
            ContextMenu contextMenu = new ContextMenu();

            foreach (string type in Terminal.UITypes().Values)
            {
                MenuItem Item = new MenuItem(type + " terminal", new System.EventHandler(ctxmnuTF_Click));
                Item.RadioCheck = true;
                contextMenu.MenuItems.Add(Item);
            }
            // default selection
            ctxmnuTF_Click(contextMenu.MenuItems[0], System.EventArgs.Empty);
            btnTerminal.DropDownMenu = contextMenu;
        }
    }
}
