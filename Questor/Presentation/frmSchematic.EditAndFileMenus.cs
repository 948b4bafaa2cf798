/*
 * Implements the schematic form's Edit and File menu actions: replacing reference databases inside
 * a saved project file and reopening it, editing project defaults, the production profile, the
 * concept and GHG emissions, building print and preview reports, and creating or opening projects.
 * The profile-editing handlers share one pattern with _domainManager: CloneProfile before the
 * dialog, ResetLastClone on OK and UndoProfileClone on cancel. When the profile has no concept yet
 * ("ConceptCreated" false), accepting builds a new _qproject from a default concept and then calls
 * SetDefaultDecommissioningValues and SetupProject; otherwise CalculateAll runs. The defaults
 * handler reads the _profileOKClicked field, which the production profile handler sets. Printing
 * goes through CreatePrintReport, which builds either a single component report or a project
 * report wizard, depending on _qfdcClone.
 */
#region Using Directives
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;

using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.Core.Reporting;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Scheduling;
using RalnoTo.Questor.Domain.Component.ProjectCosts;
using QProjEditor = RalnoTo.Questor.UserTools.QProjectEditor.QProjEditor;



using RalnoTo.Questor.Presentation.CostSheet.SummaryReport;

using RalnoTo.Questor.CoreUI.UserNotes;
using RalnoTo.Questor.Core.Application;
using RalnoTo.Questor.Domain.Economics;
using RalnoTo.Questor.Domain.Opex;
using RalnoTo.Questor.Domain.Emissions;
#endregion

namespace RalnoTo.Questor.Presentation {
    /// <summary>
    /// Summary description for frmSchematic.
    /// </summary>
    internal partial class frmSchematic : QuestorForm {

        /// <summary>
        /// Writes new reference databases into the project file on disk, then reloads that file so
        /// the open project uses them. An empty dictionary does nothing. Otherwise the project is
        /// saved, the .qpr file is edited with QProjEditor, and the file is reopened. Keys that are
        /// none of the four handled database types fall through the switch and are ignored.
        /// </summary>
        private void UpdateDatabasesInOpenProject(IReadOnlyDictionary<DatabaseType, string> databasesToUpdate) {
            if (databasesToUpdate.Count > 0) {
                // The using block disposes the status form. The outer finally closes it and
                // restores the cursor on every exit, including the early returns after a failed
                // save or a failed edit.
                using (var frm = new frmStatus("Updating project databases...")) {
                    try {
                        Cursor.Current = Cursors.WaitCursor;
                        frm.Show(this);
                        // Pumps pending messages so the status form paints before the long save
                        // and edit work blocks the UI thread.
                        Application.DoEvents();

                        //save project before updating databases
                        if (SaveProject() != DialogResult.OK) {
                            MessageBox.Show("Project not saved so database update not performed.", "Database update", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        // The editor works on the file just written by SaveProject, so the path is
                        // rebuilt from the project's folder and name. For example, FilePath
                        // "C:\Proj" and ProjectName "Field" give "C:\Proj\Field.qpr".
                        string sProjectToReplace = Path.Combine(_qproject.FilePath, _qproject.ProjectName + ".qpr");
                        QProjEditor qprojEdit = null;
                        try {
                            qprojEdit = new QProjEditor();
                            // Any warning raised by the editor is cancelled and turned into an
                            // exception. This aborts the whole update and lands in the catch
                            // below, which shows the message text. A partly edited file is
                            // therefore never saved.
                            qprojEdit.WarningEvent += (_, e) => {
                                e.Cancel = true;
                                throw new ApplicationException("Database version is too recent to be included.");
                            };

                            // Opening happens inside the try, so a file the editor cannot open is
                            // reported the same way as a failed replacement.
                            qprojEdit.Open(sProjectToReplace);

                            // Each dictionary entry maps a database type to the replacement value
                            // handed to that database's Replace method. The editor is saved only
                            // once, after every entry has been applied.
                            foreach (var databaseToUpdate in databasesToUpdate) {
                                switch (databaseToUpdate.Key) {
                                    case DatabaseType.OffshoreProcurement:
                                        qprojEdit.OffshoreProcurement.Replace(databaseToUpdate.Value);
                                        break;
                                    case DatabaseType.OnshoreProcurement:
                                        qprojEdit.OnshoreProcurement.Replace(databaseToUpdate.Value);
                                        break;
                                    case DatabaseType.OffshoreTechnical:
                                        qprojEdit.OffshoreTechnical.Replace(databaseToUpdate.Value);
                                        break;
                                    case DatabaseType.OnshoreTechnical:
                                        qprojEdit.OnshoreTechnical.Replace(databaseToUpdate.Value);
                                        break;
                                }
                            }

                            // Reached only if no replacement threw, so the file on disk changes
                            // all at once or not at all through this editor.
                            qprojEdit.Save();
                        } catch (Exception exc) {
                            // On failure the error is shown, and SaveProject runs again before
                            // returning. The currently open project stays loaded, and no reopen is
                            // attempted.
                            MessageBox.Show("Failed to perform database update." + System.Environment.NewLine + System.Environment.NewLine + exc.Message, "Database update", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            SaveProject();
                            return;
                        } finally {
                            // Runs on both success and failure. The null-conditional covers the
                            // case where the QProjEditor constructor itself threw.
                            qprojEdit?.Close();
                        }

                        // Reloads the edited file so the in-memory project reflects the replaced
                        // databases. If loading fails, the message points to a backup beside the
                        // project, if one exists: "C:\Proj\Field.qpr" maps to "C:\Proj\Field.bak".
                        // CloseProject then leaves no project open.
                        if (!OpenProject(sProjectToReplace)) {
                            var msg = "Failed to open updated project.";
                            string sBackupFile = Path.ChangeExtension(sProjectToReplace, ".bak");
                            if (File.Exists(sBackupFile)) {
                                msg += " Try backup located at '" + sBackupFile + "'";
                            }
                            MessageBox.Show(msg, "Database update", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            CloseProject();
                        }
                    } finally {
                        frm.Close();
                        Cursor.Current = Cursors.Default;
                    }
                }
            }
        }
        #region Event Handlers

        /// <summary>
        /// Edits the field-level defaults of the open project and does nothing when no project is
        /// open. CloneProfile stores a snapshot so a cancel can restore the profile. The OffOn
        /// property selects the form: true shows the offshore defaults form, false the onshore one.
        /// The dialog is shown repeatedly until the user cancels, or until OK leads to a successful
        /// recalculation or an accepted production profile.
        /// </summary>
        private void mnuEditProjectDefaults_Click(object sender, EventArgs e) {
            if (_qproject != null)
            {
                // clone the pre-existing profile object.
                var originalProfile = _qproject.FieldDevProfile;
                var originalProperties = (QProperties)originalProfile.Properties.Clone();
                _domainManager.CloneProfile(originalProfile);
                // if the project is offshore.
                Form ProjectDefaultsForm;
                // The offshore or onshore choice is read from _domainManager.Project's profile.
                // The forms themselves are built from _qproject.
                if (_domainManager.Project.FieldDevProfile.Properties["OffOn"].ToBoolean()) {
                    // then launch the offshore defaults form
                    ProjectDefaultsForm = new frmProjectDefaults(_qproject);
                } else {
                    // otherwise its onshore.
                    ProjectDefaultsForm = new frmProjectDefaultsOnshore(_qproject);
                }

                // repeat the process until either the ok or cancel button is clicked.
                bool doLoop = false;
                // Disposes whichever defaults form was chosen once the loop ends.
                using (ProjectDefaultsForm) {
                    // Example: the user clicks OK, Recalculate throws, and the production profile
                    // dialog then opens. If that dialog is cancelled, _profileOKClicked is false
                    // and doLoop stays false, so the defaults form is shown again. If it is
                    // accepted, doLoop becomes true and the loop ends.
                    while (!doLoop) {
                        // display the correct project defaults form.
                        DialogResult result = ProjectDefaultsForm.ShowDialog(this);
                        // if the user cliecked ok
                        if (result == DialogResult.OK) {
                            doLoop = true;
                            // set a wait cursor while calculations are carried out.
                            Cursor.Current = Cursors.WaitCursor;
                            // tick the project defaults menu.
                            this.mnuEditProjectDefaults.Checked = true;
                            // get the project profile object.
                            var updatedProfile = originalProfile;
                            // refresh all defaults that do not arise from Production Profile changes.
                            updatedProfile.RefreshFieldLevelDefaults();
                            // recalculate the production profile.
                            try {
                                // If recalculation fails, the catch opens the production profile
                                // editor so the profile can be corrected. It clears doLoop so the
                                // defaults form can reappear.
                                updatedProfile.Recalculate();
                            }
                            catch(Exception) {
                                //Error in recalculate profile - potentially caused by Field Size Category = "N" for offshore projects.
                                this.mnuEditProductionProfile_Click(this, new EventArgs()); // launch the Production Profile form
                                                                                            // and set the loop flag to false.
                                doLoop = false;
                            }

                            // if the production profile was accepted.
                            if (_profileOKClicked) {
                                // ResetLastClone is the OK counterpart of the UndoProfileClone
                                // call in the cancel branch. It runs only when _profileOKClicked
                                // is true.
                                _domainManager.ResetLastClone();
                                doLoop = true;
                            }
                            // if we dont have any components
                            if (!_qproject.FieldDevProfile.Properties.Items("ConceptCreated").ToBoolean()) {
                                // then initialise them with defaults.
                                var conceptDetails = Domain.Concept.ConceptDetails.GetDefaultConcept(updatedProfile, updatedProfile.Properties["MainProduct"].ToBoolean());
                                // Replaces _qproject, so the decommissioning defaults and
                                // SetupProject below work on the newly built project, not the old
                                // one.
                                _qproject = _domainManager.CreateProjectFromConcept(conceptDetails, updatedProfile);
                                // and set the defaults for decommissioning
                                SetDefaultDecommissioningValues(_qproject.FieldDevProfile.Properties.Items("OffOn").ToBoolean());
                                // and fetch back the correct project.
                                SetupProject();
                            } else // otherwise recalculate.
                                _qproject.CalculateAll();
                            
                            // Runs in both branches, after the project is rebuilt or recalculated,
                            // so the message list matches the new results.
                            this.RefreshAllMessages();
                            Cursor.Current = Cursors.Default;
                        } else { // Cancel pressed, so restore original profile.
                            // Cancel restores the profile from the snapshot taken by CloneProfile
                            // before the loop. Any edits made in the dialog are discarded.
                            this._domainManager.UndoProfileClone(this._qproject.FieldDevProfile);
                            doLoop = true;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Opens the GHG emissions editor. Only OK replaces the project's GhgEmissions with the
        /// form's edits, and cancelling leaves them untouched. Unlike the other edit handlers, this
        /// one has no null check on _qproject.
        /// </summary>
        private void mnuEditGhgEmissions_Click(object sender, EventArgs e) {
            using (var form = new frmGhgEmissions(this._qproject)) {
                if (form.ShowDialog(this) == DialogResult.OK) {
                    this._qproject.GhgEmissions = form.GetEdits();
                }
            }
        }

        /// <summary>
        /// Edits the production profile and does nothing when no project is open. The outcome is
        /// recorded in _profileOKClicked, which mnuEditProjectDefaults_Click reads after calling
        /// this handler from its recalculation catch. On OK the snapshot is kept as accepted. On
        /// cancel the profile is restored.
        /// </summary>
        private void mnuEditProductionProfile_Click(object sender, EventArgs e) {
            if (_qproject != null) {
                _domainManager.CloneProfile(_qproject.FieldDevProfile);

                using (var profileForm = new frmProfile(_domainManager, _qproject, false)) {
                    if (profileForm.ShowDialog(this) == DialogResult.OK) {
                        // Set before any recalculation so the defaults handler sees acceptance
                        // even if the code below changes _qproject.
                        _profileOKClicked = true;

                        Cursor.Current = Cursors.WaitCursor;

                        mnuEditProductionProfile.Checked = true;

                        // Captured before _qproject can be replaced below, so the new project is
                        // built from this profile.
                        var updatedProfile = _qproject.FieldDevProfile;
                        _domainManager.ResetLastClone();

                        // This is the same concept-creation rule as the defaults handler. A
                        // profile without a concept yet gets a default concept built from it,
                        // chosen by its MainProduct flag. An existing concept is only
                        // recalculated.
                        if (!_qproject.FieldDevProfile.Properties.Items("ConceptCreated").ToBoolean()) {
                            var conceptDetails = Domain.Concept.ConceptDetails.GetDefaultConcept(updatedProfile, updatedProfile.Properties["MainProduct"].ToBoolean());
                            _qproject = _domainManager.CreateProjectFromConcept(conceptDetails, updatedProfile);
                            SetDefaultDecommissioningValues(_qproject.FieldDevProfile.Properties.Items("OffOn").ToBoolean());
                            SetupProject();            
                        } else
                            _qproject.CalculateAll();

                        RefreshAllMessages();
                        Cursor.Current = Cursors.Default;
                    }
                    else
                    {
                        // Cleared on cancel so a stale true value from an earlier OK does not end
                        // the defaults loop.
                        _profileOKClicked = false;
                        // Restores the profile from the snapshot taken at the start of this
                        // handler.
                        _domainManager.UndoProfileClone(_qproject.FieldDevProfile);
                    }
                }
            }
        }

        /// <summary>
        /// Edits the development concept and rebuilds the whole project from it on OK. The name,
        /// file path, project costs and contingency of the old project are carried across to the
        /// new one. On cancel the profile snapshot is restored.
        /// </summary>
        private void mnuEditConcept_Click(object sender, EventArgs e) {
            if (_qproject != null) {
                _domainManager.CloneProfile(_qproject.FieldDevProfile);

                frmConcept conceptDetailsForm;
                if (_qproject.FieldDevProfile.Properties["OffOn"].ToBoolean()) {
                    // The offshore and onshore forms take different constructor arguments. Only
                    // the onshore form receives _domainManager.
                    conceptDetailsForm = new frmConceptOffshore(_qproject);
                } else {
                    conceptDetailsForm = new frmConceptOnshore(_domainManager, _qproject);
                }

                using (conceptDetailsForm) {
                    if (conceptDetailsForm.ShowDialog(this) == DialogResult.OK) {
                        Cursor.Current = Cursors.WaitCursor;

                        // Accepts the profile snapshot before the project object is replaced.
                        _domainManager.ResetLastClone();

                        // The name and file path are captured before _qproject is replaced, as the new
                        // project created from the concept does not carry them over.
                        string projectName = ProjectName;
                        string filePath = _qproject.FilePath;

                        //save any manually entered project costs from the "old" concept.
                        var oldProjectCosts = this._qproject.ProjectCost;
                        // Both references are read from the old project before it is replaced,
                        // because the new project is built without them.
                        var oldContingency = this._qproject.Contingency;
                
                        // Builds the new project through DomainManager.Instance() rather than the
                        // _domainManager field. It reuses the current profile, so production data
                        // is unchanged.
                        _qproject = global::RalnoTo.Questor.Domain.DomainManager.Instance().CreateProjectFromConcept(conceptDetailsForm.Concept, _qproject.FieldDevProfile);

                        //inherit project costs from the "old" concept to the "new" concept
                        _qproject.ProjectCost = oldProjectCosts; //inherit project costs
                        // The carried-over cost object is rebound to the new project's capex and
                        // decommissioning totals. Without this, it would keep working from the old
                        // project's figures.
                        this._qproject.ProjectCost.ChangeProject(this._qproject.GetTotalCapexCosts, this._qproject.GetTotalDecommCosts);
                        ((QProject)_qproject).Name = projectName;
                        _qproject.FilePath = filePath;

                        _qproject.Contingency = oldContingency; //inherit capex and decommissioning contingency

                        // Unlike the profile handlers, a concept change always resets
                        // decommissioning defaults, whether or not a concept existed before.
                        SetDefaultDecommissioningValues(_qproject.FieldDevProfile.Properties.Items("OffOn").ToBoolean());
                        SetupProject();

                        mnuEditConcept.Checked = true;
                        // Rebuilds the component toolbar, because the new concept can change which
                        // components the project holds.
                        SetupComponentToolbar(true);
                        RefreshAllMessages();
                        Cursor.Current = Cursors.Default;
                    } else {
                        _domainManager.UndoProfileClone(_qproject.FieldDevProfile);
                    }

                    // Runs on both OK and cancel, before the using block disposes the form.
                    conceptDetailsForm.Close();
                }
            }
        }
        #endregion

        #region File menu Event Handlers

        /// <summary>
        /// Prints a report and needs both an open project and an installed printer.
        /// CreatePrintReport returns null when its dialog is cancelled, so nothing is printed in
        /// that case. The using block disposes the report after the print dialog closes.
        /// </summary>
        private void mnuFilePrint_Click(object sender, EventArgs e) {
            if (_qproject != null) {
                if (ReportDocument.PrinterAvailable) {
                    Cursor.Current = Cursors.WaitCursor;
                    using (var printReport = this.CreatePrintReport()) {
                        if (printReport != null)
                            printReport.ShowPrintDialog(this);
                    }
                    Cursor.Current = Cursors.Default;
                } else {
                    MessageBox.Show(this, "There is currently no printer set up. Add a printer and try again.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Identical to mnuFilePrint_Click, except it shows the print preview dialog instead of the
        /// print dialog.
        /// </summary>
        private void mnuFilePrintPreview_Click(object sender, EventArgs e) {
            if (_qproject != null) {
                if (ReportDocument.PrinterAvailable) {
                    Cursor.Current = Cursors.WaitCursor;
                    using (var printReport = this.CreatePrintReport()) {
                        if (printReport != null)
                            printReport.ShowPrintPreviewDialog(this);
                    }
                    Cursor.Current = Cursors.Default;
                } else {
                    MessageBox.Show(this, "There is currently no printer set up. Add a printer and try again.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Returns the report to print, or null. Null comes back when no project is open or when
        /// the options dialog or wizard is cancelled. When _qfdcClone holds a component, only that
        /// component's cost or decommissioning report is offered. Otherwise a wizard lists every
        /// project-level section available for the current project state.
        /// </summary>
        private ReportDocument CreatePrintReport() {
            ReportDocument reportDocument = null;

            if (_qproject != null) {
                var tmpQFDC = (QFieldDevComponent)this._qfdcClone;

                if (tmpQFDC != null) {
                    bool decomm = false;
                    string name = string.Empty;
                    bool singleUse = false;

                    // Only an onshore LNG regasification component sets the singleUse flag passed
                    // to the options dialog.
                    if (tmpQFDC.ComponentType == ComponentType.LNGREGASONSHORE) {
                        singleUse = true;
                    }

                    name = tmpQFDC.Alias;
                    var useDetailedDecomm = false;
                    // Only the component cost and decommissioning sheet types are accepted, and
                    // any other value throws. UseDetailedDecommissioning is read only for the
                    // decommissioning sheet and stays false otherwise.
                    switch (this._costSheetType) {
                        case CostSheetType.ComponentCost:
                            decomm = false;
                            break;
                        case CostSheetType.DecommissioningCost:
                            decomm = true;
                            useDetailedDecomm = tmpQFDC.UseDetailedDecommissioning;
                            break;
                        default:
                            throw new ApplicationException("Unknown report type in CreatePrintReport: sheetType=" + this._costSheetType.ToString());
                    }
                    var containsEquipmentList = tmpQFDC is Domain.Component.EquipmentList.IEquipmentList;

                    // The options dialog's flags decide which choices it offers. For example, a
                    // decommissioning sheet for a component with an equipment list gets decomm
                    // true and containsEquipmentList true.
                    using (frmComponentReport dialog = new frmComponentReport(name, decomm, useDetailedDecomm, singleUse, containsEquipmentList)) {
                        if (dialog.ShowDialog(this) == DialogResult.OK) {
                            // Create a report document to print the sheet.
                            string title = String.Empty;
                            // The sheet type picks which pair of dialog selections feeds the
                            // report. Component cost uses Input and Cost with false, and
                            // decommissioning uses DecommissioningInput and DecommissioningCost
                            // with true.
                            switch (this._costSheetType) {
                                case CostSheetType.ComponentCost:
                                    reportDocument = new ComponentReport((QFieldDevComponent)this._qfdcClone, dialog.Input, dialog.Cost, false, dialog.EquipmentList);
                                    break;
                                case CostSheetType.DecommissioningCost:
                                    reportDocument = new ComponentReport((QFieldDevComponent)this._qfdcClone, dialog.DecommissioningInput, dialog.DecommissioningCost, true, dialog.EquipmentList);
                                    break;
                                default:
                                    throw new ApplicationException("Unknown report type in CreatePrintReport: sheetType=" + this._costSheetType.ToString());
                            }

                            title = "QUE$TOR Component Report - " + tmpQFDC.Alias;

                            reportDocument.DocumentName = title;
                        }
                    }
                } else {
                    // Builds the list of sections the wizard offers. Each section is added only
                    // when the project has data for it. The project summary and production profile
                    // are always offered.
                    using (var reportWizard = new ReportWizard()) {
                        // Create array of availableItemList sections
                        ArrayList availableItemList = new ArrayList();
                        // Only a pre-size, since the ArrayList grows past it if needed. For
                        // example, five components give 5 + 6 + 12 + 3 = 26.
                        availableItemList.Capacity = _qproject.Components.Length + 6 + 12 + 3;

                        availableItemList.Add(new OverallReportItem("Project summary", new ProjectSummaryReportSection(_qproject.FieldDevProfile)));

                        // These four flags decide which cost summary pairs are offered. The
                        // decommissioning scenario sections further down test the same conditions
                        // again.
                        var costSummaryReportComponents = this._qproject.CostSummaryReportContainsComponents(CostSummaryReportType.Offshore);
                        var costSummaryOnshoreReportComponents = this._qproject.CostSummaryReportContainsComponents(CostSummaryReportType.Onshore);
                        var costSummaryOnshoreRegasReportComponents = this._qproject.CostSummaryReportContainsComponents(CostSummaryReportType.LngRegasOnshore);
                        var costSummaryOnshoreLiquefactionReportComponents = this._qproject.CostSummaryReportContainsComponents(CostSummaryReportType.LngLiquefactionOnshore);

                        if (MetricsReportCreator.MetricsReportIsAvailable(this._qproject)) {
                            var sheet = new MetricsSheet();
                            ReportDocumentSection documentSection = new MetricsReportSection(this._qproject, true);
                            availableItemList.Add(new OverallReportItem("Project metrics", documentSection));
                        }

                        // Counts only entries that are CanvasInfoBox. The schematic section is
                        // offered when there is at least one such box or at least one node, so an
                        // empty canvas offers none.
                        var count = 0;
                        foreach (var box in this.schMain.CanvasInfoBoxes) {
                            if (box is CanvasInfoBox) {
                                count++;
                            }
                        }


                        if ((count > 0) || this.schMain.Nodes.Count > 0) {
                            availableItemList.Add(new OverallReportItem("Field schematic", new SchematicReportSection(this.schMain)));
                        }

                        availableItemList.Add(new OverallReportItem("Production profile", frmProfile.CreateProfileReportSection(_domainManager, this._qproject)));

                        // Offshore cost summary reports.
                        if (costSummaryReportComponents) {
                            // Cost and decommissioning summaries are always added as a pair for
                            // the same region.
                            availableItemList.Add(new OverallReportItem("Cost summary offshore", new CostSummaryReportSection(_qproject, true, ReportTemplateType.OffshoreSummary)));
                            availableItemList.Add(new OverallReportItem("Decomm cost summary offshore", new CostSummaryReportSection(_qproject, true, ReportTemplateType.OffshoreDecommissioningSummary)));
                        }

                        // Onshore cost summary reports.
                        if (costSummaryOnshoreReportComponents) {
                            availableItemList.Add(new OverallReportItem("Cost summary onshore", new CostSummaryReportSection(_qproject, true, ReportTemplateType.OnshoreSummary)));
                            availableItemList.Add(new OverallReportItem("Decomm cost summary onshore", new CostSummaryReportSection(_qproject, true, ReportTemplateType.OnshoreDecommissioningSummary)));
                        }

                        // LNG Regasification Onshore cost summary reports.
                        if (costSummaryOnshoreRegasReportComponents) {
                            availableItemList.Add(new OverallReportItem("Cost summary LNG regas onshore", new CostSummaryReportSection(_qproject, true, ReportTemplateType.LngRegasOnshoreSummary)));
                            availableItemList.Add(new OverallReportItem("Decomm summary LNG regas onshore", new CostSummaryReportSection(_qproject, true, ReportTemplateType.LngRegasDecommissioningSummary)));
                        }

                        // LNG Liquefaction Onshore cost summary reports.
                        if (costSummaryOnshoreLiquefactionReportComponents) {
                            availableItemList.Add(new OverallReportItem("Cost summary LNG liquefaction onshore", new CostSummaryReportSection(_qproject, true, ReportTemplateType.LngLiquefactionOnshoreSummary)));
                            availableItemList.Add(new OverallReportItem("Decomm summary LNG liquefaction onshore", new CostSummaryReportSection(_qproject, true, ReportTemplateType.LngLiquefactionDecommissioningSummary)));
                        }

                        // The combined summary pair depends on the project's own
                        // CostSummaryCombinedRequired test, not on the four regional flags above.
                        if (_qproject.CostSummaryCombinedRequired()) {
                            availableItemList.Add(new OverallReportItem("Combined cost summary", new CostSummaryReportSection(_qproject, true, ReportTemplateType.OverallSummary)));
                            availableItemList.Add(new OverallReportItem("Decomm combined summary", new CostSummaryReportSection(_qproject, true, ReportTemplateType.OverallDecommissioningSummary)));
                        }

                        // This one Opex instance is shared by the GHG, investment profile, locked
                        // values and opex sections below.
                        var opex = new Opex(_qproject);

                        if (GhgEmissions.IsReportAvailable(_qproject)) {
                            availableItemList.Add(new OverallReportItem("GHG emissions", new GhgEmissionsReportSection(_qproject, opex, true)));
                        }

                        InvestmentProfile investmentProfile = null;
                        // With no components, investmentProfile stays null and is passed as null
                        // to LockedValues. The section itself is offered only if it has at least
                        // one section.
                        if (_qproject.Components.Any()) {
                            var investmentProfileSection = InvestmentProfile.CreateInvestmentProfileReportSection(_qproject, opex, true);
                            investmentProfile = investmentProfileSection.InvestmentProfile;
                            if (investmentProfile.SectionCount > 0) {
                                availableItemList.Add(new OverallReportItem("Investment production profiles", investmentProfileSection));
                            }
                        }

                        if (_qproject.ProjectCost.IsEnabled) {
                            availableItemList.Add(new OverallReportItem("Project costs", new ProjectCostsReportSection(_qproject.ProjectCost, true)));
                        }

                        var projectNotes = new ProjectNotes(_qproject);
                        if (!projectNotes.IsEmpty) {
                            availableItemList.Add(new OverallReportItem("Project notes", new ProjectNotesReportSection(projectNotes)));
                        }

                        // The locked values section is offered only for a locked project.
                        if (IsProjectLocked(_qproject)) {
                            LockedValues lockedValues = new LockedValues(_qproject, opex, investmentProfile, false);
                            availableItemList.Add(new OverallReportItem("Locked values", new LockedValuesReportSection(lockedValues)));
                        }

                        // The message list is rebuilt from the project on every report build, so
                        // the count checked next reflects the current state.
                        _qproject.MessageList = new Domain.Project.QMessageList(_qproject);
                        if (_qproject.MessageList != null && ((Domain.Project.QMessageList)_qproject.MessageList).MessageCount > 0) {
                            availableItemList.Add(new OverallReportItem("Message list", new QMessageReportSection(_qproject)));
                        }

                        // Each element is cast to QFieldDevComponent by the foreach. Only
                        // components that implement IQCostEngine get their own report item.
                        foreach (QFieldDevComponent qfdc in _qproject.Components) {
                            if (qfdc is RalnoTo.Questor.Domain.Component.IQCostEngine) {
                                availableItemList.Add(new ComponentReportItem(qfdc.Alias, qfdc));
                            }
                        } // foreach

                        // The check is on _qproject.Opex, but the sections come from the local
                        // opex built above. The five segments are added in this fixed order.
                        if (!_qproject.Opex.IsEmpty) {
                            AddOpexSections(availableItemList, opex, RalnoTo.Questor.Domain.Opex.OpexSegmentType.Facilities);
                            AddOpexSections(availableItemList, opex, RalnoTo.Questor.Domain.Opex.OpexSegmentType.OilAndEnergyExport);
                            AddOpexSections(availableItemList, opex, RalnoTo.Questor.Domain.Opex.OpexSegmentType.RouteToMarket);
                            AddOpexSections(availableItemList, opex, RalnoTo.Questor.Domain.Opex.OpexSegmentType.Drilling);
                            AddOpexSections(availableItemList, opex, RalnoTo.Questor.Domain.Opex.OpexSegmentType.Fixed);
                        } // if

                        // Scheduling sections need the scheduling object to be a Schedule with a
                        // main project component. Otherwise neither the Gantt nor the CAPEX
                        // breakdown is offered.
                        var schedule = _qproject.Scheduling as Schedule;
                        if (schedule != null && schedule.MainProjectComponent() != null) {
                            availableItemList.Add(new SchedulingReportItem("Schedule Gantt chart", new SchedulingGanttReportSection(schedule)));
                            availableItemList.Add(new SchedulingReportItem("Schedule CAPEX breakdown", new RalnoTo.Questor.Domain.Scheduling.SchedulingCapexBreakdownReportSection(schedule)));
                        }

                        if (this._qproject.CostSummaryReportContainsComponents(CostSummaryReportType.Offshore)) {
                            // Each decommissioning scenario section gets a clone of that region's
                            // defaults, paired with the matching licence type.
                            var def = this._qproject.DecommissioningDefaultsOffshore.Clone();
                            availableItemList.Add(new DecommissioningReportItem("Offshore decomm scenario", new DecommReportSection(def, RalnoTo.Questor.Domain.Component.Licensing.LicenceType.Offshore)));
                        }

                        if (this._qproject.CostSummaryReportContainsComponents(CostSummaryReportType.Onshore)) {
                            var def = this._qproject.DecommissioningDefaultsOnshore.Clone();
                            availableItemList.Add(new DecommissioningReportItem("Onshore decomm scenario", new DecommReportSection(def, RalnoTo.Questor.Domain.Component.Licensing.LicenceType.Onshore)));
                        }

                        if (this._qproject.CostSummaryReportContainsComponents(CostSummaryReportType.LngRegasOnshore)) {
                            var def = this._qproject.DecommissioningDefaultsLngRegas.Clone();
                            availableItemList.Add(new DecommissioningReportItem("LNG regasification decomm scenario", new DecommReportSection(def, RalnoTo.Questor.Domain.Component.Licensing.LicenceType.OnshoreRegasification)));
                        }

                        if (this._qproject.CostSummaryReportContainsComponents(CostSummaryReportType.LngLiquefactionOnshore)) {
                            var def = this._qproject.DecommissioningDefaultsLngLiquefaction.Clone();
                            availableItemList.Add(new DecommissioningReportItem("LNG liquefaction decomm scenario", new DecommReportSection(def, RalnoTo.Questor.Domain.Component.Licensing.LicenceType.OnshoreLiquefaction)));
                        }


                        // Display wizard.
                        ReportItem[] selectionList;
                        // ArrayList.ToArray with typeof(ReportItem) requires every added item to
                        // be a ReportItem, or the conversion throws. Only the items selected in
                        // the wizard are passed to OverallReport.
                        DialogResult result = reportWizard.Display(this, (ReportItem[])availableItemList.ToArray(typeof(ReportItem)), out selectionList);
                        if (result == DialogResult.OK) {
                            // Built only from the wizard's selection. Cancelling the wizard leaves
                            // reportDocument null.
                            reportDocument = new OverallReport(selectionList);

                            string projectName = ProjectName;

                            reportDocument.DocumentName = "QUE$TOR Project Report - " + projectName;
                        }
                    }
                }
            }

            // Null when there is no project or the dialog was cancelled. Both print handlers test
            // for this before use.
            return reportDocument;
        }

        /// <summary>
        /// Adds one wizard item per report section of an opex segment. A segment the opex returns
        /// as null adds nothing. Each ReportSections entry is a pair: Item1 is the title shown in
        /// the wizard, and Item2 identifies the section passed to OpexReportDocumentSection.
        /// </summary>
        private void AddOpexSections(ArrayList availableItemList, Opex opex, RalnoTo.Questor.Domain.Opex.OpexSegmentType segmentType) {
            var segment = opex.GetSegment(segmentType);
            if (segment != null) {
                foreach (var section in segment.ReportSections) {
                    var documentSection = new OpexReportDocumentSection(opex, segmentType, section.Item2);
                    var reportItem = new RalnoTo.Questor.Domain.Opex.OpexReportItem(section.Item1, documentSection);
                    availableItemList.Add(reportItem);
                }
            }
        }

        #endregion

        #region File Menu Handlers
        /// <summary>
        /// show the welcome form so that a new offshore or onshore project can be created.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuFileNew_Click(object sender, EventArgs e) {

            // if there was a previous project open
            if (_qproject != null) {
                // Yes saves first, No continues without saving, and Cancel abandons the new
                // project entirely.
                DialogResult result = MessageBox.Show(this, "Do you want to save the current project?", Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                // if the user pushed cancel then abandon creating a new project
                if (result == DialogResult.Cancel) {
                    return;
                }

                // save the current project
                if (result == DialogResult.Yes) {
                    Cursor.Current = Cursors.WaitCursor;
                    DialogResult saveResult = SaveProject();

                    Cursor.Current = Cursors.Default;
                    // A cancelled or failed save leaves the current project open.
                    if (saveResult != DialogResult.OK) {
                        return;
                    }
                }
            }            

            // create the welcome form
            using (frmWelcome welcomeForm = new frmWelcome(true)) {
                // The loop body clears doLoop first, and nothing sets it again, so the welcome
                // dialog is shown once per click.
                bool doLoop = true;
                while (doLoop) {
                    doLoop = false;

                    if (welcomeForm.ShowDialog(this) == DialogResult.OK) {
                        // Only the two new-project choices act here. NewProject receives true for
                        // offshore and false for onshore, and any other choice does nothing.
                        switch (welcomeForm.Choice) {
                            case WelcomeChoices.NewOffshore: {
                                this.NewProject(true);                // new offshore project
                                break;
                            }
                            case WelcomeChoices.NewOnshore: {
                                this.NewProject(false);               // new onshore project
                                break;
                            }
                            default:
                                break;

                        } // switch


                    }

                }
            }

            // Runs whether or not a new project was created, including when the welcome dialog was
            // cancelled.
            ProjectCostsDefaultsManager.Instance.Initialize();
        }

        /// <summary>
        /// Opens a project file after the same save prompt as mnuFileNew_Click. Cancel at the
        /// prompt keeps the current project and shows no file dialog.
        /// </summary>
        private void mnuFileOpen_Click(object sender, EventArgs e) {
            if (_qproject != null) {
                DialogResult result = MessageBox.Show(this, "Do you want to save the current project?", Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                if (result == DialogResult.Cancel) {
                    return;
                }

                if (result == DialogResult.Yes) {
                    Cursor.Current = Cursors.WaitCursor;
                    DialogResult saveResult = SaveProject();

                    Cursor.Current = Cursors.Default;
                    // A cancelled or failed save leaves the current project open.
                    if (saveResult != DialogResult.OK) {
                        return;
                    }
                }
            }

            // RestoreDirectory puts the process's current directory back after browsing. The
            // dialog starts in the user's project folder and filters on the project file
            // extension.
            OpenFileDialog openDialog = new OpenFileDialog();
            openDialog.RestoreDirectory = true;
            openDialog.InitialDirectory = UserData.GetProjectFolder();
            openDialog.Filter = _cPROJECT_FILE_FILTER;
            openDialog.DefaultExt = _cPROJECT_DEFAULT_EXTENSION;

            if (openDialog.ShowDialog() == DialogResult.OK) {
                // Opening is left entirely to OpenProject, and its result is not checked here.
                OpenProject(openDialog.FileName);
            }
        }

        #endregion // File Menu Handlers

    } // class


} // namespace
