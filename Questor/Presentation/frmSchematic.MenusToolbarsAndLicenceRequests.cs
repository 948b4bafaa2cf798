/*
 * Handles the schematic window's menu, toolbar and tab events: editing project-level data through
 * modal dialogs, exporting to Excel, opening help and support mail, building summary reports, and
 * setting up the component toolbars for each development type. Most handlers do nothing while no
 * project is open (_qproject is null). Edit dialogs work on a fresh or copied object, and the
 * project takes the result only when the dialog returns OK. Report handlers build a
 * ReportDocumentSection from the project and pass it to SummaryReport, or say there is nothing to
 * report. Licence engine events and long operations report progress through the status bar
 * qsbrMain.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using RalnoTo.Questor.Core.Application;
using RalnoTo.Questor.Core.Reporting;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.CoreUI.FaultHandling;
using RalnoTo.Questor.CoreUI.UserNotes;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component.ProjectCosts;
using RalnoTo.Questor.Domain.Economics;
using RalnoTo.Questor.Domain.Emissions;
using RalnoTo.Questor.Domain.Opex;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Domain.Scheduling;
using RalnoTo.Questor.Licensing;
using RalnoTo.Questor.Presentation.CostSheet;
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.EquipmentList;

namespace RalnoTo.Questor.Presentation;

internal partial class frmSchematic : RalnoTo.Questor.CoreUI.QuestorForm
{
    /// <summary>
    /// The status bar is refreshed first and whether or not a project is open. The message list is
    /// rebuilt only when there is a project, so with no project the stale list is simply left
    /// alone.
    /// </summary>
    private void RefreshAllMessages()
    {
        //NOTE: Since RefreshMessages is scheduled on idle, it appears to occur before updates in other components within the same window are processed
        //   RefreshMessages is currently called here to provide more timely messages in cases where the user checks messages and
        //   reschedules the component immdediately after processing the messages.
        //   The case in which this is being changed is where the message flow component and the manifold line pressure are connected.
        //   The manifold line pressure must be re-scheduled after the message flow component to be correct, but the messages
        //   are not being refreshed until after the manifold line pressure schedules without this explicit refresh call here.
        qsbrMain.RefreshMessages(_qproject);
        if (_qproject != null)
        {
            // The status bar reads each component's own messages, not this list. The list is
            // rebuilt from the project for the message report.
            _qproject.MessageList = new QMessageList(_qproject);
        }
    }

    /// <summary>
    /// Static calls for component Tabl panel to update Schematic messages
    /// </summary>
    /// <param name="qfdc"></param>
    public static void RefreshMessages(QFieldDevComponent qfdc)
    {
        // Static entry points forward to the form's single instance held in _Instance. If
        // _Instance is null, reading qsbrMain from it throws a NullReferenceException, so these
        // must only be called while the schematic form exists.
        _Instance.qsbrMain.RefreshMessages(qfdc);
    }
    public static void RefreshMessages(FieldDevelopmentNetwork[] NetworkList)
    {
        // Same forwarding as above, for a whole array of networks at once.
        _Instance.qsbrMain.RefreshMessages(NetworkList);
    }
    private void mnuEditOpex_Click(object sender, EventArgs e)
    {
        if (_qproject != null)
        {
            // The dialog edits a new Opex built from the project. The project's Opex is replaced
            // only on OK, so Cancel leaves it untouched. The using block disposes the dialog on
            // either path.
            using (frmOpex frmO = new frmOpex(new Opex(_qproject)))
            {
                if (frmO.ShowDialog(this) == DialogResult.OK)
                {

                    // Update this with the Edits!
                    _qproject.Opex = frmO.GetEdits();

                }
            }
        }
    }

    /// <summary>
    /// The same menu item has two meanings. With no project loaded it exports project files chosen
    /// from disk; with a project open it exports the current selection.
    /// </summary>
    private void mnuFileExportExcel_Click(object sender, EventArgs e)
    {
        // If an open project.
        if (_qproject == null)
        {
            // No project open, do multi select batch export to excel.
            BatchExportProjectsToExcel();
        }
        else
        {
            ExportSelectionToExcel();
        }
    }

    /// <summary>
    /// Builds the export list, proposes a file name, asks for a path, builds the workbook once and
    /// then saves it inside a loop. The user can retry that loop after a busy-file or IO failure.
    /// </summary>
    private void ExportSelectionToExcel()
    {
        // Get items to export:
        var reportList = CreateExcelExportList();

        // The decommissioning flag only changes the proposed file name here.
        bool isDecomSheet = _costSheetType == CostSheetType.DecommissioningCost;

        // A null list means there is nothing to export, so no dialog is shown at all.
        if (reportList != null)
        {
            string defaultFileName;
            string fileNameBase = ProjectName;
            // With no component clone, the base name is just the project name. Otherwise the alias
            // is added. For example, project "Field A", alias "FPSO 1" and a decommissioning sheet
            // give "Field A - FPSO 1 decommissioning", which is passed with "xls".
            if (_qfdcClone == null)
            {
                defaultFileName = ExportToExcelHelper.CreateDefaultFileName(fileNameBase, "xls");
            }
            else
            {
                string componentName = _qfdcClone.Alias;
                if (isDecomSheet)
                {
                    componentName = $"{componentName} decommissioning";
                }
                defaultFileName = ExportToExcelHelper.CreateDefaultFileName(fileNameBase + " - " + componentName, "xls");
            }

            SaveFileDialog sfGenerateCostSheet = new SaveFileDialog();
            sfGenerateCostSheet.Filter = "Microsoft Excel Workbook|*.xls";

            sfGenerateCostSheet.RestoreDirectory = true;
            sfGenerateCostSheet.InitialDirectory = UserData.GetOtherDataFolder();
            sfGenerateCostSheet.FileName = defaultFileName;
            sfGenerateCostSheet.Title = "Export to Microsoft Excel workbook";

            if (sfGenerateCostSheet.ShowDialog() == DialogResult.OK)
            {
                string oFilePath = sfGenerateCostSheet.FileName;

                if (oFilePath != String.Empty)
                {
                    // continueTryingSaveFile becomes true once the workbook was saved or found to
                    // have no sheets, and that ends the loop. persist is true only after the user
                    // picks Retry. The loop therefore ends on success, on Cancel, or on any pass
                    // where neither flag is set.
                    bool continueTryingSaveFile = false;
                    bool persist = true;
                    FpSpread workbook = null;
                    string[] exportFailedFor = null;

                    while (!continueTryingSaveFile && persist)
                    {
                        try
                        {
                            Cursor.Current = Cursors.WaitCursor;

                            // Cleared at the start of every pass, so a pass that does not end in
                            // Retry cannot loop again.
                            persist = false;

                            // The workbook is created only on the first pass. Retries reuse it and
                            // repeat only the save, so exportFailedFor keeps the list from that
                            // first pass.
                            if (workbook == null)
                            {
                                workbook = ExportToExcelHelper.CreateExcelExportWorkbook(reportList, out exportFailedFor);
                            }

                            // If creation returns null, neither flag is set and the loop ends with
                            // no message to the user.
                            if (workbook != null)
                            {
                                if (workbook.Sheets.Count > 0)
                                {
                                    qsbrMain.Text = "Saving Excel workbook...";
                                    ExportToExcelHelper.SaveFarpointWorkbookAsExcel(workbook, oFilePath);
                                }
                                else
                                {
                                    MessageBox.Show(this,
                                       "No sheets available for export.",
                                       Application.ProductName,
                                       MessageBoxButtons.OK,
                                       MessageBoxIcon.Error);
                                }
                                // Set after both the saved case and the empty-workbook message, so
                                // neither case is retried.
                                continueTryingSaveFile = true;
                            }
                            // The folder is remembered even when nothing was saved. It is skipped
                            // when an exception is thrown earlier in the pass.
                            UserData.SetOtherDataFolder(Path.GetDirectoryName(oFilePath));
                        }
                        catch (FarPoint.Excel.ExcelException excelException)
                        {
                            // Only the resource-busy code offers Retry. Any other Excel error is
                            // rethrown as an ApplicationException. Sibling catch clauses do not
                            // handle an exception thrown inside a catch, so it leaves the method
                            // after the finally block runs.
                            if (excelException.Code == FarPoint.Excel.ExcelExceptionCode.ResourceBusy)
                            {
                                var dialogResult = MessageBox.Show("Could not save cost sheet file " + oFilePath + "." +
                                    Environment.NewLine + "File is already open by another program. Close the file and retry.",
                                    "Export failure",
                                    MessageBoxButtons.RetryCancel,
                                    MessageBoxIcon.Information);
                                // Retry sets persist, so the loop repeats the save with the same
                                // path. Cancel ends the loop.
                                persist = dialogResult == DialogResult.Retry;
                            }
                            else
                            {
                                throw new ApplicationException("Could not save cost sheet file " + oFilePath + ".", excelException);
                            }
                        }
                        catch (IOException exc)
                        {
                            // IO failures, such as the target file being locked, get the same
                            // Retry or Cancel choice and show the exception text.
                            var dialogResult = MessageBox.Show("Could not save cost sheet file " + oFilePath + "." +
                                Environment.NewLine + exc.Message +
                                Environment.NewLine + "You may have to close the file and retry.",
                                "Export failure",
                                MessageBoxButtons.RetryCancel,
                                MessageBoxIcon.Information);
                            persist = dialogResult == DialogResult.Retry;
                        }
                        catch (ApplicationException ex)
                        {
                            // Covers ApplicationException thrown from inside the try, for example
                            // by the export helper. The wording also mentions file permissions.
                            var dialogResult = MessageBox.Show("Could not save Excel export file " + oFilePath + "." +
                                Environment.NewLine + ex.Message +
                                Environment.NewLine + "You may have to close the file, or check that you have permissions to this file, and then retry.",
                                "Export failure",
                                MessageBoxButtons.RetryCancel,
                                MessageBoxIcon.Information);
                            persist = dialogResult == DialogResult.Retry;
                        }
                        finally
                        {
                            // Runs after every pass, including one whose exception propagates. The
                            // status text and cursor are therefore always restored.
                            qsbrMain.Text = "Ready";
                            Cursor.Current = Cursors.Default;
                        }
                    }
                    // Partial failures are reported after the loop, whether the save succeeded or
                    // was cancelled. For example, {"Opex", "Schedule"} gives the heading followed
                    // by two lines, each indented by two spaces.
                    if (exportFailedFor != null && exportFailedFor.Length > 0)
                    {
                        string failureMsg = "The following sections failed to export:" + Environment.NewLine;
                        foreach (string problem in exportFailedFor)
                            failureMsg = failureMsg + Environment.NewLine + "  " + problem;
                        MessageBox.Show(
                            this,
                            failureMsg,
                            Application.ProductName,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                    }
                }
            }
        }
    }

    /// <summary>
    /// No project is loaded, so the user picks project files by path, using the default extension
    /// and filter. BatchProjects then processes them.
    /// </summary>
    private void BatchExportProjectsToExcel()
    {
        // No project open, do multi-select batch export to excel.
        // Because the project file has not been loaded, we need to just select the file.
        BatchProjects batchProject = new BatchProjects(_domainManager, UserData.GetProjectFolder(), _cPROJECT_DEFAULT_EXTENSION, _cPROJECT_FILE_FILTER);
        var projectsToProcess = batchProject.Select();

        // A null or empty selection means the user chose nothing, and no processing happens.
        if (projectsToProcess is not null && projectsToProcess.Count > 0)
        {
            batchProject.ProcessProjects(projectsToProcess);
        }
    }

    /// <summary>
    /// An existing Schedule is reused and marked preCloned. Otherwise a new one is built from the
    /// project. Only a reused schedule goes through CloneScheduling before the dialog, which is
    /// paired with ResetLastClone on OK and UndoScheduleClone on Cancel.
    /// </summary>
    private void mnuEditCapex_Click(object sender, EventArgs e)
    {
        if (_qproject != null)
        {
            Schedule sc;
            bool preCloned = true;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                sc = _qproject.Scheduling as Schedule;
                if (sc == null)
                {
                    sc = new Schedule(_qproject);
                    preCloned = false;
                }
                // Calculate runs under the wait cursor before any dialog is shown. If it throws,
                // the cursor is still restored and no dialog appears.
                sc.Calculate();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
            if (preCloned)
            { _domainManager.CloneScheduling(sc); }
            // The cost copy is taken after Calculate has run. Cancel restores this copy rather
            // than the costs as they were before the menu was clicked.
            var preEditCosts = _qproject.ProjectCost.Clone();
            using (Form f = new ScheduleDisplay(sc))
            {
                if (f.ShowDialog(this) == DialogResult.OK)
                {
                    _qproject.Scheduling = sc;
                    // On OK, project cost is taken from the schedule's own project, keeping it
                    // consistent with the accepted schedule.
                    _qproject.ProjectCost = sc.Project.ProjectCost;
                    if (preCloned) { _domainManager.ResetLastClone(); }
                }
                else
                {
                    _qproject.ProjectCost = preEditCosts;
                    if (preCloned) { _domainManager.UndoScheduleClone(sc); }
                }
            }
        }
    }

    /// <summary>
    /// The profile is rebuilt from the project and Create is called before the dialog opens. The
    /// project's profile is replaced only on OK, and the wait cursor is reset even if building
    /// fails.
    /// </summary>
    private void mnuEditIProfile_Click(object sender, EventArgs e)
    {
        if (_qproject != null)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                InvestmentProfile ip = new InvestmentProfile(_qproject);
                ip.Create();
                using (frmInvestmentProfile f = new frmInvestmentProfile(ip))
                {
                    if (f.ShowDialog(this) == DialogResult.OK)
                    { _qproject.InvestmentProfile = f.GetEdits(); }
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
    }

    private void mnuEditProjectNotes_Click(object sender, EventArgs e)
    {
        if (_qproject != null)
        {
            ProjectNotes notes = new ProjectNotes(_qproject);
            // The dialog title uses the "ProjectName" property of the field development profile.
            // Notes are written back to the project only on OK.
            string projectName = _qproject.FieldDevProfile.Properties["ProjectName"].ToString();
            if (frmProjectNotes.Display(this, projectName, notes) == DialogResult.OK)
            { notes.SaveToProject(_qproject); }
        }
    }

    private void mnuHelpTopics_Click(object sender, EventArgs e)
    {
        AppLauncher.OpenHelpFile(this);
    }

    private void mnuReleaseNotes_Click(object sender, EventArgs e)
    {
        // The PDF path is relative. The two strings are the messages shown when the file is
        // missing and when no PDF viewer is registered.
        AppLauncher.LaunchFileDefaultApplication(@"Support\Release Notes.pdf", "Unable to find Release Notes.pdf file", "Unable to find an application to open a Portable Document Format (PDF) file", this);
    }

    private void mnuHelpSignUp_Click(object sender, EventArgs e)
    {
        UserSignUp.LaunchSignUp(this);
    }

    private void EmailSupport()
    {
        // Opens a support mail with this subject line and an empty body.
        MAPI.EmailSupport(this, "support request", string.Empty);
    }

    private void mnuHelpEmailSupport_Click(object sender, EventArgs e)
    {
        EmailSupport();
    }

    private void mnuHelpEmailLicensing_Click(object sender, EventArgs e)
    {
        // Both licence files are attached from the vendor folder under common application data.
        // Their paths are built whether or not the files exist.
        string[] licenseFiles = new string[]
        {
            GetOblatraLicenseFile("lservrc"),
            GetOblatraLicenseFile("lservrc.cfg"),
        };

        MAPI.OpenSendMailDialog(this, "support@vendor.example", "license support request", string.Empty, licenseFiles);
    }

    private string GetOblatraLicenseFile(string fileName)
    {
        return Path.Combine(GetOblatraLicensingFilesFolder(), fileName);
    }
    /// <summary>
    /// The folder sits under the machine-wide CommonApplicationData special folder, not under the
    /// user's profile.
    /// </summary>
    private string GetOblatraLicensingFilesFolder()
    {
        return Path.Combine(Environmental.GetSpecialFolderPath(Environment.SpecialFolder.CommonApplicationData), @"Example Vendor");
    }

    private void mnuReportsBuilderWizard_Click(object sender, EventArgs e)
    {
        // The report builder item simply reuses the print preview handler, with this form as the
        // sender.
        mnuFilePrintPreview_Click(this, System.EventArgs.Empty);
    }

    private void mnuReportsMetrics_Click(object sender, EventArgs e)
    {
        // Unlike the cost summaries, an unavailable metrics report shows no message; the click
        // does nothing.
        if (_qproject != null && MetricsReportCreator.MetricsReportIsAvailable(_qproject))
        {
            ReportDocumentSection rds = new MetricsReportSection(_qproject, true);
            SummaryReport("QUE$TOR project metrics", rds);
        }
    }

    private void mnuReportsCostSummary_Click(object sender, EventArgs e)
    {
        if (_qproject != null)
        {
            if (_qproject.CostSummaryReportContainsComponents(CostSummaryReportType.Offshore))
            {
                // Uses the offshore template, matching the Offshore check above.
                ReportDocumentSection rds = new CostSummaryReportSection(_qproject, true, CostSheet.SummaryReport.ReportTemplateType.OffshoreSummary);
                SummaryReport("QUE$TOR cost summary", rds);
            }
            else
            {
                MessageBox.Show(this, "Nothing to report on.", Application.ProductName);
            }
        }
    }

    private void mnuReportsProjectSummary_Click(object sender, EventArgs e)
    {
        if (_qproject != null)
        {
            ReportDocumentSection rds = new ProjectSummaryReportSection(_qproject.FieldDevProfile);
            SummaryReport("QUE$TOR project summary", rds);
        }
    }

    /// <summary>
    /// Picks the first segment present, in the order summary, offshore, onshore. If none is
    /// present, rds stays null and nothing is shown, with no message.
    /// </summary>
    private void mnuReportsOpexSummary_Click(object sender, EventArgs e)
    {
        if (_qproject != null)
        {
            Opex opex = new Opex(_qproject);
            OpexReportDocumentSection rds = null;
            if (opex.IncludesSummary)
            {
                rds = new OpexReportDocumentSection(opex, OpexSegmentType.Summary, OpexReportSectionType.Summary);
            }
            else
            {
                if (opex.IncludesOffshore)
                {
                    rds = new OpexReportDocumentSection(opex, OpexSegmentType.Offshore, OpexReportSectionType.Summary);
                }
                else
                {
                    if (opex.IncludesOnshore)
                    {
                        rds = new OpexReportDocumentSection(opex, OpexSegmentType.Onshore, OpexReportSectionType.Summary);
                    }
                }
            }
            if (rds != null)
            {
                SummaryReport("QUE$TOR combined OPEX summary", rds);
            }
        }
    }

    private void mnuReportsSchedulingSummary_Click(object sender, EventArgs e)
    {
    }

    private void mnuReportsIProfile_Click(object sender, EventArgs e)
    {
        // The wait cursor covers building the profile. A profile with no sections gives a message
        // instead of an empty report.
        if (_qproject == null) { return; }
        Cursor.Current = Cursors.WaitCursor;
        try
        {
            InvestmentProfile ip = new InvestmentProfile(_qproject);
            if (ip.SectionCount == 0)
            { MessageBox.Show(this, "Nothing to report on.", Application.ProductName); }
            else
            {
                ReportDocumentSection rds = new InvestmentProfileReportSection(ip);
                SummaryReport("QUE$TOR investment and production profiles", rds);
            }
        }
        finally
        {
            Cursor.Current = Cursors.Default;
        }
    }

    private void mnuReportsEquipmentList_Click(object sender, EventArgs e)
    {
        if (_qproject != null)
        {
            // Collects one section per component that implements IEquipmentList, in component
            // order. When no component does, an empty array is still passed to SummaryReport.
            System.Collections.ArrayList al = new System.Collections.ArrayList();
            foreach (QFieldDevComponent qfdc in ((QProject)_qproject).Components)
            {
                IEquipmentList iel = qfdc as IEquipmentList;
                if (iel != null)
                { al.Add(new EquipmentListReportSection(iel)); }
            }
            EquipmentListReportSection[] ResportSections =
                (EquipmentListReportSection[])al.ToArray(typeof(EquipmentListReportSection));
            SummaryReport("Equipment list", ResportSections);
        }
    }

    private void tbrSchematicOffshore_Resize(object sender, EventArgs e)
    {
        ResizeComponentToolbar();
    }

    private void btnAddOffshore_Click(object sender, EventArgs e)
    {
        // After offshore is added, the toolbar is set up and the offshore decommissioning defaults
        // are reset for the offshore licence type.
        if (frmProjectProperties.AddOffshoreToProject(this, _domainManager))
        {
            SetupOffshoreToolbar();

            _qproject.DecommissioningDefaultsOffshore.SetDefaults(Domain.Component.Licensing.LicenceType.Offshore);
        }
    }

    private void btnAddOnshore_Click(object sender, EventArgs e)
    {
        if (frmProjectProperties.AddOnshoreToProject(this, _domainManager))
        {
            // Adding onshore resets both the onshore and the LNG regasification decommissioning
            // defaults.
            SetupOnshoreToolbar();

            _qproject.DecommissioningDefaultsOnshore.SetDefaults(Domain.Component.Licensing.LicenceType.Onshore);

            _qproject.DecommissioningDefaultsLngRegas.SetDefaults(Domain.Component.Licensing.LicenceType.LngRegasOnshore);
        }
    }

    private void btnAddLNGRegasOnshore_Click(object sender, EventArgs e)
    {
        if (frmProjectProperties.AddLngRegasOnshoreToProject(this, _domainManager))
        {
            // Adding LNG regasification resets the same two default sets as adding onshore.
            SetupLNGRegasOnshoreToolbar();

            _qproject.DecommissioningDefaultsOnshore.SetDefaults(Domain.Component.Licensing.LicenceType.Onshore);

            _qproject.DecommissioningDefaultsLngRegas.SetDefaults(Domain.Component.Licensing.LicenceType.LngRegasOnshore);
        }
    }

    private void btnAddLngLiquefactionOnshore_Click(object sender, EventArgs e)
    {
        if (frmProjectProperties.AddLngLiquefactionOnshoreToProject(this, _domainManager))
        {
            // Adding LNG liquefaction resets the onshore and liquefaction defaults; the
            // regasification defaults are left as they are.
            SetupLngLiquefactionOnshoreToolbar();

            _qproject.DecommissioningDefaultsOnshore.SetDefaults(Domain.Component.Licensing.LicenceType.Onshore);

            _qproject.DecommissioningDefaultsLngLiquefaction.SetDefaults(Domain.Component.Licensing.LicenceType.LngLiquefactionOnshore);
        }
    }

    private void tabComponents_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Tab index 0 is offshore, 1 onshore, 2 LNG regasification and 3 LNG liquefaction. Any
        // other index only resizes the toolbar.
        if (tabComponents.SelectedIndex == 0)
        {
            SetupOffshoreToolbar();
        }
        else if (tabComponents.SelectedIndex == 1)
        {
            SetupOnshoreToolbar();
        }
        else if (tabComponents.SelectedIndex == 2)
        {
            SetupLNGRegasOnshoreToolbar();
        }
        else if (tabComponents.SelectedIndex == 3)
        {
            SetupLngLiquefactionOnshoreToolbar();
        }

        ResizeComponentToolbar();
    }

    private void tbrSchematicOnshore_Resize(object sender, EventArgs e)
    {
        ResizeComponentToolbar();
    }

    private void tbrSchematicLNGRegasOnshore_Resize(object sender, EventArgs e)
    {
        ResizeComponentToolbar();
    }

    private void tbrSchematicLngLiquefactionOnshore_Resize(object sender, EventArgs e)
    {
        ResizeComponentToolbar();
    }

    /// <summary>
    /// Each retry button reruns the setup of its own toolbar, the same call used when that tab is
    /// selected.
    /// </summary>
    private void btnRetryOffshoreLicenceRequest_Click(object sender, EventArgs e)
    {
        SetupOffshoreToolbar();
    }

    private void btnRetryOnshoreLicenceRequest_Click(object sender, EventArgs e)
    {
        SetupOnshoreToolbar();
    }

    private void btnRetryLNGRegasOnshoreLicenceRequest_Click(object sender, EventArgs e)
    {
        SetupLNGRegasOnshoreToolbar();
    }

    private void btnRetryLngLiquefactionOnshoreLicenceRequest_Click(object sender, EventArgs e)
    {
        SetupLngLiquefactionOnshoreToolbar();
    }

    // This is an event handler for the "Request Start" event.
    private void Engine_LicenceRequestStart(object sender, QLicenceEventArgs e)
    {
        qsbrMain.Text = "Starting license request...";
    }

    private void Engine_LicenceRequestInProgress(object sender, QLicenceEventArgs e)
    {
        // Shows which licence type is being checked while the request runs.
        qsbrMain.Text = "Checking for '" + e.LicenceType.ToString() + "' license...";
    }

    private void Engine_LicenceRequestEnd(object sender, QLicenceEventArgs e)
    {
        // Resets the status text at the end whatever the outcome of the request.
        qsbrMain.Text = "Ready";
    }

    private void schMain_DoubleClick(object sender, System.EventArgs e)
    {
    }

    /// <summary>
    /// Check marks show which project data is non-empty or present. GHG visibility is set only
    /// while a project is open, so with no project it keeps its last state.
    /// </summary>
    private void mnuEdit_DropDownOpening(object sender, EventArgs e)
    {
        if (_qproject != null)
        {
            mnuEditOpex.Checked = (!(_qproject.Opex.IsEmpty));
            mnuEditGhgEmissions.Checked = (!(_qproject.GhgEmissions.IsEmpty));
            mnuEditScheduling.Checked = (_qproject.Scheduling != null);
            mnuEditIProfile.Checked = (!(_qproject.InvestmentProfile.IsEmpty));
            mnuEditGhgEmissions.Visible = GhgEmissions.IsReportAvailable(_qproject);
        }
        else
        {
            mnuEditOpex.Checked = false;
            mnuEditGhgEmissions.Checked = false;
            mnuEditScheduling.Checked = false;
            mnuEditIProfile.Checked = false;
        }
    }

    private void mnuPF_Manifold_Click(object sender, EventArgs e)
    {
        // The item is toggled first and then validated. If the new combination is invalid it is
        // forced back to checked, so unchecking the last valid choice is undone. A newly checked
        // item also stays checked even if the check fails.
        mnuPF_Manifold.Checked = !mnuPF_Manifold.Checked;
        if (!CheckPFValidity()) { mnuPF_Manifold.Checked = true; }
    }

    private void mnuPF_Processing_Click(object sender, EventArgs e)
    {
        mnuPF_Processing.Checked = !mnuPF_Processing.Checked;
        if (!CheckPFValidity()) { mnuPF_Processing.Checked = true; }
    }

    private void mnuPF_Compression_Click(object sender, EventArgs e)
    {
        mnuPF_Compression.Checked = !mnuPF_Compression.Checked;
        if (!CheckPFValidity()) { mnuPF_Compression.Checked = true; }
    }

    /// <summary>
    /// Project cost and decommissioning items appear only for an open project, and each
    /// decommissioning item only when its region has cost components.
    /// </summary>
    private void mnuOptions_DropDownOpening(object sender, EventArgs e)
    {
        if (_qproject != null)
        {
            mnuOptionsProjectCosts.Visible = true;
            mnuOptionsContingency.Visible = true;
            mnuOptionsProjectCosts.Checked = _qproject.ProjectCost.IsEnabled;
            mnuOptionsDecommOffshore.Visible = _qproject.CostSummaryReportContainsComponents(CostSummaryReportType.Offshore);
            mnuOptionsDecommOnshore.Visible = _qproject.CostSummaryReportContainsComponents(CostSummaryReportType.Onshore);
            mnuOptionsDecommLngRegas.Visible = _qproject.CostSummaryReportContainsComponents(CostSummaryReportType.LngRegasOnshore);
            mnuOptionsDecommLngLiquefaction.Visible = _qproject.CostSummaryReportContainsComponents(CostSummaryReportType.LngLiquefactionOnshore);
        }
        else
        {
            mnuOptionsProjectCosts.Visible = mnuOptionsContingency.Visible = mnuOptionsDecommOffshore.Visible = mnuOptionsDecommOnshore.Visible = mnuOptionsDecommLngRegas.Visible = mnuOptionsDecommLngLiquefaction.Visible = false;
        }
        // Separators read Available rather than Visible. Visible reports false for items in a
        // drop-down that is not yet shown, while Available reflects what was just set above.
        mnuOptionsDecommissioningSep1.Visible = mnuOptionsDecommOffshore.Available || mnuOptionsDecommOnshore.Available || mnuOptionsDecommLngRegas.Available || mnuOptionsDecommLngLiquefaction.Available;
        mnuOptionsProjectCostsSep1.Visible = mnuOptionsProjectCosts.Available;
    }

    private void mnuReports_DropDownOpening(object sender, EventArgs e)
    {
        // Item visibility changes only while a project is open. With no project the items keep
        // whatever state they last had.
        if (_qproject != null)
        {
            bool offshoreCostSummaryAvailable = _qproject.CostSummaryReportContainsComponents(CostSummaryReportType.Offshore);
            bool onshoreCostSummaryAvailable = _qproject.CostSummaryReportContainsComponents(CostSummaryReportType.Onshore);
            bool lngRegasCostSummaryAvailable = _qproject.CostSummaryReportContainsComponents(CostSummaryReportType.LngRegasOnshore);
            bool lngLiquefactionCostSummaryAvailable = _qproject.CostSummaryReportContainsComponents(CostSummaryReportType.LngLiquefactionOnshore);
            bool combinedCostSummaryAvailable = _qproject.CostSummaryCombinedRequired();

            mnuReportsMetrics.Visible = MetricsReportCreator.MetricsReportIsAvailable(_qproject);
            // Each region's cost summary and decommissioning summary share one availability flag.
            // The combined items depend on CostSummaryCombinedRequired instead.
            mnuReportsCostSummary.Visible = offshoreCostSummaryAvailable;
            mnuReportsOffshoreDecommissioningCostSummary.Visible = offshoreCostSummaryAvailable;
            mnuReportsCostSummaryOnshore.Visible = onshoreCostSummaryAvailable;
            mnuReportsOnshoreDecommissioningCostSummary.Visible = onshoreCostSummaryAvailable;
            mnuReportsCostSummaryLNGRegas.Visible = lngRegasCostSummaryAvailable;
            mnuReportsLngRegasOnshoreDecommissioningCostSummary.Visible = lngRegasCostSummaryAvailable;
            mnuReportsCostSummaryLngLiquefaction.Visible = lngLiquefactionCostSummaryAvailable;
            mnuReportsLngLiquOnshoreDecommissioningCostSummary.Visible = lngLiquefactionCostSummaryAvailable;
            mnuReportsCostSummaryOffOn.Visible = combinedCostSummaryAvailable;
            mnuReportsDecommSummaryOffOn.Visible = combinedCostSummaryAvailable;
            mnuReports_ProjectCosts.Visible = _qproject.ProjectCost.IsEnabled;
            mnuReportsLockedValues.Visible = IsProjectLocked(_qproject);
        }
    }

    private void mnuReportsCostSummaryOnshore_Click(object sender, EventArgs e)
    {
        if (_qproject != null)
        {
            // Same pattern as the offshore cost summary: the menu item can be visible while the
            // check here still fails, which gives the message.
            if (_qproject.CostSummaryReportContainsComponents(CostSummaryReportType.Onshore))
            {
                ReportDocumentSection rds = new CostSummaryReportSection(_qproject, true, CostSheet.SummaryReport.ReportTemplateType.OnshoreSummary);
                SummaryReport("QUE$TOR cost summary", rds);
            }
            else
            {
                MessageBox.Show(this, "Nothing to report on.", Application.ProductName);
            }
        }
    }

    private void mnuReportsCostSummaryLNGRegas_Click(object sender, EventArgs e)
    {
        if (_qproject != null)
        {
            // The LNG regasification summary uses its own report type and template.
            if (_qproject.CostSummaryReportContainsComponents(CostSummaryReportType.LngRegasOnshore))
            {
                ReportDocumentSection rds = new CostSummaryReportSection(_qproject, true, CostSheet.SummaryReport.ReportTemplateType.LngRegasOnshoreSummary);
                SummaryReport("QUE$TOR cost summary", rds);
            }
            else
            {
                MessageBox.Show(this, "Nothing to report on.", Application.ProductName);
            }
        }
    }

    private void mnuReportsCostSummaryLngLiquefaction_Click(object sender, EventArgs e)
    {
        if (_qproject != null)
        {
            // The LNG liquefaction summary follows the same check-then-report pattern.
            if (_qproject.CostSummaryReportContainsComponents(CostSummaryReportType.LngLiquefactionOnshore))
            {
                ReportDocumentSection rds =
                    new CostSummaryReportSection(_qproject, true, CostSheet.SummaryReport.ReportTemplateType.LngLiquefactionOnshoreSummary);
                SummaryReport("QUE$TOR cost summary", rds);
            }
            else
            {
                MessageBox.Show(this, "Nothing to report on.", Application.ProductName);
            }
        }
    }

    private void mnuReportsCostSummaryOffOn_Click(object sender, EventArgs e)
    {
        if (_qproject != null)
        {
            // The combined offshore and onshore summary is gated by CostSummaryCombinedRequired
            // rather than by a single region check.
            if (_qproject.CostSummaryCombinedRequired())
            {
                ReportDocumentSection rds = new CostSummaryReportSection(_qproject, true, CostSheet.SummaryReport.ReportTemplateType.OverallSummary);
                SummaryReport("QUE$TOR cost summary", rds);
            }
            else
            {
                MessageBox.Show(this, "Nothing to report on.", Application.ProductName);
            }
        }
    }

    private void mnuReportsOffshoreDecommissioningCostSummary_Click(object sender, EventArgs e)
    {
        if (_qproject != null)
        {
            if (_qproject.CostSummaryReportContainsComponents(CostSummaryReportType.Offshore))
            {
                // Decommissioning summaries reuse the regional component check and differ only in
                // template and title.
                ReportDocumentSection rds = new CostSummaryReportSection(_qproject, true, CostSheet.SummaryReport.ReportTemplateType.OffshoreDecommissioningSummary);
                SummaryReport("QUE$TOR offshore decommissioning cost summary", rds);
            }
            else
            {
                MessageBox.Show(this, "Nothing to report on.", Application.ProductName);
            }
        }
    }

    private void mnuReportsOnshoreDecommissioningCostSummary_Click(object sender, EventArgs e)
    {
        if (_qproject != null)
        {
            if (_qproject.CostSummaryReportContainsComponents(CostSummaryReportType.Onshore))
            {
                ReportDocumentSection rds =
                    new CostSummaryReportSection(_qproject, true, CostSheet.SummaryReport.ReportTemplateType.OnshoreDecommissioningSummary);
                SummaryReport("QUE$TOR onshore decommissioning cost summary", rds);
            }
            else
            {
                MessageBox.Show(this, "Nothing to report on.", Application.ProductName);
            }
        }
    }

    private void mnuReportsLngRegasOnshoreDecommissioningCostSummary_Click(object sender, EventArgs e)
    {
        if (_qproject != null)
        {
            if (_qproject.CostSummaryReportContainsComponents(CostSummaryReportType.LngRegasOnshore))
            {
                // Gated by the LNG regasification component check, like its cost summary
                // counterpart.
                ReportDocumentSection rds = new CostSummaryReportSection(_qproject, true, CostSheet.SummaryReport.ReportTemplateType.LngRegasDecommissioningSummary);
                SummaryReport("QUE$TOR LNG Regasification cost summary", rds);
            }
            else
            {
                MessageBox.Show(this, "Nothing to report on.", Application.ProductName);
            }
        }
    }
}
