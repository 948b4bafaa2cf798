/*
 * Opens, saves and closes projects in the main form, and handles form load and close, the
 * cost-summary tree's context menu, and the closing of cost sheets. OpenProject loads a project
 * through _domainManager, makes it the current _qproject and rebuilds the schematic; on any caught
 * exception it shows a message and calls CloseProject, which drops _qproject and clears the shared
 * database and reader state. SaveProject asks for a file only when the project has no FilePath. If
 * a permission, path-length or I/O failure occurs and the user agrees to try elsewhere, it clears
 * FilePath and loops back to that prompt. The Closing handler and OpenRecentProject offer to save
 * first, and they go on only when SaveProject returns OK. CostSheetClosed either undoes or accepts
 * a component edit, detaches the sheet's handlers and restores the tree's state from before the
 * edit. Component_Calculated rebuilds a component's capex rows in the tree.
 */
#region directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Text;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Application;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.CoreUI.FaultHandling;

using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component.ProjectCosts;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Presentation.CustomControl;
using RalnoTo.Questor.Licensing;

#endregion

namespace RalnoTo.Questor.Presentation
{
    //<summary>
    //  Main form
    //</summary>
    internal partial class frmSchematic : QuestorForm
    {
        #region Methods (71)

        #region private

        #region methods - imperial support
        /// <summary>
        /// Returns true only when every load and display step finishes. Each caught exception is
        /// reported in a message box and followed by CloseProject, so a failed open leaves
        /// _qproject null and the method returns false.
        /// </summary>
        private bool OpenProject(string ProjectFilename)
        {
            // Passed by ref to the domain manager and later given to SetVisibleAreaTopLeft to
            // restore the schematic's visible area.
            string sgdFile = string.Empty;
            bool bResult = false;

            // The cursor and status text are reset after the try block, which runs both on success
            // and after any caught exception.
            Cursor.Current = Cursors.WaitCursor;
            // The ampersand is doubled so the status bar shows a literal "&" instead of treating
            // it as a mnemonic prefix.
            qsbrMain.Text = "Opening project " + ProjectFilename.Replace("&", "&&") + "...";
            try
            {
                // Defaults are re-initialised before the new project's data is read.
                ProjectCostsDefaultsManager.Instance.Initialize();
                
                SchematicPersisterElementList schematicElementList;
                SchematicPersisterLinkList schematicLinkList;
                SchematicPersisterInfoBoxList schematicInfoBoxList;
                ApplicationException reloadProfileException;
                
                // The three schematic lists can come back null and are checked before use. A
                // non-null reloadProfileException does not stop the open; it is reported once the
                // project is on screen.
                QFieldDevProject project = _domainManager.OpenProject(ProjectFilename, ref sgdFile, out schematicElementList, out schematicLinkList, out schematicInfoBoxList, out reloadProfileException, true);
                qsbrMain.Text = "Opening project " + ProjectFilename.Replace("&", "&&") + "...";
          
                string currentVersion = ApplicationInfo.VersionText;
                // The warning is only informational: loading continues, and the message says the
                // upgrade happens when the project is saved.
                if (project.CompareVersions(currentVersion) == VersionComparison.OlderVersion)
                {
                    // The stored version text is shown next to the running version so the user can
                    // see both.
                    string projVersion = project.FieldDevProfile.Properties["QuestorVersionNumber"].ToString();
                    MessageBox.Show(this,
                        $"This project was created in an earlier version of QUE$TOR ({projVersion}). When this project is saved it will be upgraded to the current version ({currentVersion}). It will then no longer open in earlier versions.",
                        System.Windows.Forms.Application.ProductName,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                //check consistent lifetimes
                bool bLifeTimesOk =  project.FieldDevProfile.CheckForConsitentLifeTimes();
                // When the lifetimes disagree, the user is told first, then the production profile
                // is recalculated before the project becomes current, so the form shows the
                // adjusted profile.
                if (!bLifeTimesOk)
                {
                    MessageBox.Show(this, "The field lifetime will be set to match the locked production profile lifetime.",
                        System.Windows.Forms.Application.ProductName,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    project.FieldDevProfile.RecalculateProductionProfile();
                }

                // The project becomes current only after the version and lifetime checks. An
                // exception in the display steps below still reaches a catch and CloseProject,
                // which clears it again.
                _qproject = project;
                ResetEditMenuChecks();
                // The schematic is cleared before SetupProject, so items from the previous project
                // are not mixed into this one.
                schMain.Clear();
                SetupProject();

              
                SetVisibleAreaTopLeft(sgdFile);

                // Elements, links and info boxes are applied in that order, and RefreshAllLinks
                // then runs once after all three are in place.
                if (!(schematicElementList == null)) ApplySchematicElementList(schematicElementList);
                if (!(schematicLinkList == null)) ApplySchematicLinkList(schematicLinkList);
                if (!(schematicInfoBoxList == null)) ApplySchematicInfoBoxList(schematicInfoBoxList);

                RefreshAllLinks();

                schMain.Refresh();

                SetupComponentToolbar(true);
                panRibbon.Visible = true;
                RefreshAllMessages();
                
                // The profile error is shown only after the project is fully displayed, so the
                // user can go straight to the profile.
                if (reloadProfileException != null)
                {
                    MessageBox.Show(this,
                        "This project contains a production profile that has an error. You should view production profile immediately." + Environment.NewLine + reloadProfileException.Message,
                        "Production profile", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // Reached only on success, so a project that failed to open is neither added to
                // the recent list nor used to set the data folder.
                _oRecentProjectsManager.Add(ProjectFilename);
                UserData.SetProjectDataFolder(Path.GetDirectoryName(ProjectFilename));

                SetMenusOnActiveProject(true);
                // Set as the last statement of the try, so any exception above leaves the result
                // false.
                bResult = true;
            }
            catch (UnsupportedProjectFileFormatException unsupportedFileFormatException)
            {
                // Each catch shows a message and then calls CloseProject. The specific format
                // exceptions come first so they get their own icon and text, with the project file
                // path appended, before the DomainException and general handlers.
                MessageBox.Show(this,
                    frmUnhandledException.ExceptionMessageAllLevels(unsupportedFileFormatException) + Environment.NewLine + unsupportedFileFormatException.ProjectFile,
                    System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                CloseProject();
            }
            catch (InvalidProjectFileFormatException unrecognisedFileFormatException)
            {
                MessageBox.Show(this,
                    frmUnhandledException.ExceptionMessageAllLevels(unrecognisedFileFormatException) + Environment.NewLine + unrecognisedFileFormatException.ProjectFile,
                    System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                CloseProject();
            }
            catch (UnsupportedDatabaseFormatException df)
            {
                // df.ToString() adds the full exception text, including the type and stack trace,
                // below the explanation.
                MessageBox.Show(this,
                    "This project contains a database which is newer than this version of QUE$TOR." + Environment.NewLine + Environment.NewLine + df.ToString(),
                    System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                CloseProject();
            }
            catch (DomainException domExp)
            {
                MessageBox.Show(this, frmUnhandledException.ExceptionMessageAllLevels(domExp), System.Windows.Forms.Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                CloseProject();
            }
            catch (Exception exp)
            {
                MessageBox.Show(this, frmUnhandledException.ExceptionMessageAllLevels(exp), System.Windows.Forms.Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                CloseProject();
            }

            // Runs after success and after every handled exception alike.
            qsbrMain.Text = "Ready";
            Cursor.Current = Cursors.Default;

            return bResult;
        }

        /// <summary>
        /// Returns the form to its no-project state: the project reference is dropped, databases
        /// are reset, cost defaults are re-initialised and the shared reader properties are
        /// cleared. Menus, toolbars, messages, the schematic, the cost tree and the caption are
        /// then updated. It also stops the licence engine, and it is called from OpenProject's
        /// failure paths as well as on a normal close.
        /// </summary>
        private void CloseProject()
        {
            _qproject = null;
            DomainManager.Instance().ResetDatabases();
            ProjectCostsDefaultsManager.Instance.Initialize();

            // These four JetDBReader properties are static and shared, so they are set to null to
            // leave nothing from the closed project attached to them.
            JetDBReader.Technical = null;
            JetDBReader.Cost = null;
            JetDBReader.TechnicalOnshore = null;
            JetDBReader.CostOnshore = null;

            ResetEditMenuChecks();
            SetMenusOnActiveProject(false);
            UpdateToolbarsVisible();
            RefreshAllMessages();

            schMain.Clear();
            treelstCostSummary.ClearNodes();

            SetTitleBarCaption();
            // Licence failures are swallowed so that a close never ends in an exception; this
            // matters because CloseProject runs inside OpenProject's catch blocks.
            try
            {
                LicenceEngine.StopEngine();
            }
            catch
            {
                // ignore exceptions, we are closing down, nothing can be done anyway.
            }

        }

        #endregion

        #region event handlers - main menu
        /// <summary>
        /// Does nothing without an open project. Refresh repaints the form before the blocking
        /// save. The result is not used because SaveProject reports its own errors, though
        /// DomainExceptions it rethrows pass through here.
        /// </summary>
        private void mnuFileSave_Click(object sender, EventArgs e)
        {
            if (_qproject != null)
            {
                Cursor.Current = Cursors.WaitCursor;
                Refresh();
                SaveProject();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Suggests the project's own folder plus its name, or the user project folder when the
        /// project was never saved. After OK, it sets FilePath and the ProjectName property before
        /// calling SaveProject; FilePath is then non-empty, so SaveProject skips its own prompt.
        /// </summary>
        private void mnuFileSaveAs_Click(object sender, EventArgs e)
        {
            if (_qproject != null)
            {
                string ProjectFilename;
                string project = ProjectName;
                // A null or empty FilePath marks a project that has no saved location yet.
                if (_qproject.FilePath != null && _qproject.FilePath != string.Empty)
                    ProjectFilename = Path.Combine(_qproject.FilePath, project);
                else
                    ProjectFilename = Path.Combine(UserData.GetProjectFolder(),project);

                using(SaveFileDialog SaveDialog = new SaveFileDialog()) 
                {                
                    SaveDialog.RestoreDirectory = true;
                    SaveDialog.OverwritePrompt = true;
                    SaveDialog.InitialDirectory = UserData.GetProjectFolder();
                    SaveDialog.FileName = ProjectFilename;
                    SaveDialog.Filter = _cPROJECT_FILE_FILTER;
                    SaveDialog.DefaultExt = _cPROJECT_DEFAULT_EXTENSION;			
                    SaveDialog.FilterIndex = 0;
                    // Only a confirmed dialog changes the project's location and name; cancelling
                    // leaves the project untouched.
                    if (PromptForSaveFilename(SaveDialog, ref ProjectFilename, this) == DialogResult.OK)
                    {
                        _qproject.FilePath = Path.GetDirectoryName(ProjectFilename);
                        _qproject.FieldDevProfile.Properties["ProjectName"].Parse(Path.GetFileNameWithoutExtension(ProjectFilename));
                        Cursor.Current = Cursors.WaitCursor;
                        SaveProject();
                        Cursor.Current = Cursors.Default;
                    }
                }
            }
        }

        #region event methods
        /// <summary>
        /// Used right after the save prompt so the project is named after the chosen file.
        /// </summary>
        private void SetProjectNameFromFileName(string Filename)
        {
	        _domainManager.SetProjectNameFromFileName(_qproject, Filename);
        }



        /// <summary>
        /// Returns OK only when the domain manager save completes. It returns Cancel when no
        /// project is open, when the user cancels the file prompt, or when the user declines to
        /// retry after a permission, path-length or I/O failure. Any other DomainException is
        /// rethrown to the caller.
        /// </summary>
        public DialogResult SaveProject()
        {
            DialogResult saveResult = DialogResult.Cancel;

            if (_qproject != null)
            {
                string project = ProjectName;
                // Starts as the user project folder plus the project name; each pass replaces this
                // with the project's FilePath when one is set.
                string ProjectFilename = Path.Combine(UserData.GetProjectFolder(), project);
                bool OkToExit = false;

                // Normally runs once. A catch handler sets OkToExit back to false only when the
                // user chooses another location, and clears FilePath, so the next pass shows the
                // dialog.
                while (!OkToExit)
                {
                    OkToExit = true;
                    if (_qproject.FilePath != null && _qproject.FilePath != string.Empty)
                        ProjectFilename = Path.Combine(_qproject.FilePath, project);

                    #region prompt for project file
                    // The dialog appears only on a first save or after a retry was chosen, since
                    // both leave FilePath empty.
                    if (_qproject.FilePath == null || _qproject.FilePath == string.Empty)
                    {
                        using (SaveFileDialog SaveDialog = new SaveFileDialog())
                        {
                            SaveDialog.RestoreDirectory = true;
                            SaveDialog.OverwritePrompt = true;
                            SaveDialog.InitialDirectory = UserData.GetProjectFolder();
                            SaveDialog.FileName = ProjectFilename;
                            SaveDialog.Filter = _cPROJECT_FILE_FILTER;
                            SaveDialog.DefaultExt = _cPROJECT_DEFAULT_EXTENSION;
                            SaveDialog.FilterIndex = 0;

                            // Cancelling returns Cancel straight away, before anything is written.
                            if (PromptForSaveFilename(SaveDialog, ref ProjectFilename, this) != DialogResult.OK)
                            {
                                return saveResult;
                            }
                            // The project takes the chosen file's name, so later saves write that file.
                            SetProjectNameFromFileName(ProjectFilename);
                        }
                    }
                    #endregion

                    Point visibleOrigin = schMain.GetVisibleAreaTopLeft;
                    // Formatted with the invariant culture so the text is the same in every
                    // locale; the doubled braces are literal, so origin (120, 45) becomes
                    // "{X=120,Y=45}".
                    string siVisibleAreaTopLeftStr =
                        string.Format("{{X={0},Y={1}}}",
                            visibleOrigin.X.ToString(CultureInfo.InvariantCulture),
                            visibleOrigin.Y.ToString(CultureInfo.InvariantCulture));

                    try
                    {
                        #region validate file ending
                        // GetExtension includes the dot, and the test only checks how it ends.
                        // With a default extension of "abc", "Field.abc" is kept, while "Field"
                        // becomes "Field.abc" and "Field.txt" becomes "Field.txt.abc".
                        if (!Path.GetExtension(ProjectFilename).EndsWith(_cPROJECT_DEFAULT_EXTENSION))
                        {
                            ProjectFilename = ProjectFilename + "." + _cPROJECT_DEFAULT_EXTENSION;
                        }
                        #endregion

                        qsbrMain.Text = "Saving project to '" + ProjectFilename.Replace("&", "&&") + "'";
                        // The recent list is updated before the save runs, so it holds the name
                        // even if the save then fails.
                        _oRecentProjectsManager.Add(ProjectFilename);

                        List<Exception> exceptionsArising;

                        // The schematic lists are built fresh from the diagram at save time.
                        // exceptionsArising collects problems that do not stop the save, and they
                        // are shown below as warnings.
                        _domainManager.SaveProject(_qproject, CreateSchematicElementList(), CreateSchematicLinkList(), CreateSchematicInfoBoxList(), ProjectFilename, siVisibleAreaTopLeftStr, out exceptionsArising);

                        if (exceptionsArising != null && exceptionsArising.Count > 0)
                        {                            
                            // Each problem goes on its own line with a " - " prefix under one
                            // heading.
                            string exceptionMessages = "The project has been saved but with the following issues:" + Environment.NewLine;
                            foreach (var exception in exceptionsArising)
                            {
                                exceptionMessages += System.Environment.NewLine + " - " + exception.Message;
                            }

                            MessageBox.Show(this, exceptionMessages
                                , System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        qsbrMain.Text = "Ready";
                        SetTitleBarCaption();

                        // The save may have renamed the project, so the root node's label and the
                        // project costs are refreshed inside one batched update.
                        treelstCostSummary.BeginUpdate();
                        _CostSummaryRootNode.SetValue(0, ProjectName);

                        UpdateCostTreeProjectCosts();
                        treelstCostSummary.EndUpdate();

                        saveResult = DialogResult.OK;
                    }
                    catch (DomainSaveProjectPermissionsException saveProjectFileExp)
                    {
                        // In all three save-failure handlers, Yes clears FilePath and resets the
                        // target to the bare project name, then loops back so the dialog is shown;
                        // No leaves the result Cancel and ends the loop. This message also
                        // includes the inner exception's text.
                        if (MessageBox.Show("There are insufficient permissions to save to this file. Check this file is not read only or try saving this project to a different location, or increase your permissions to the project file and folder to save this file." +
                                             Environment.NewLine + saveProjectFileExp.InnerException.Message.ToString() +
                                             System.Environment.NewLine + "Do you want to try to save the project to another location?"
                                            , "Error Saving project", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            _qproject.FilePath = null;
                            ProjectFilename = project;
                            OkToExit = false;
                        }                       
                    }
                    catch (DomainSaveProjectPathTooLongException)
                    {
                        // Same retry choice, offered when the full path is too long to save.
                        if (MessageBox.Show("The filename of the project is too long to save. Shorten the name of the project, or save to a parent directory with a shorter name."  +
                                             System.Environment.NewLine + "Do you want to try to save the project to another location?"
                                            , "Error Saving project", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            _qproject.FilePath = null;
                            ProjectFilename = project;
                            OkToExit = false;
                        }                       
                    }
                    catch (DomainSaveProjectIOException saveProjectFaultExp)
                    {
                        // Same retry choice, with the I/O error's own message quoted.
                        if (MessageBox.Show("QUE$TOR cannot save the project because of the error \"" + saveProjectFaultExp.Message + "\"" +
                                             System.Environment.NewLine + "Do you want to try to save the project to another location?"
                                            , "Error Saving project", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            _qproject.FilePath = null;
                            ProjectFilename = project;
                            OkToExit = false;
                        }                       
                    }
                    catch (DomainException)
                    {
                        // Other domain exceptions leave the loop and propagate to the caller of
                        // SaveProject.
                        throw;
                    }
                }
            }
            return saveResult;
        }

        /// <summary>
        /// Returns OK only when a project is open, the user confirms the dialog and the chosen
        /// folder is recorded as the project data folder. Filename is assigned before the folder is
        /// recorded, so after a PathTooLongException the ref argument already holds the chosen name
        /// even though Cancel is returned.
        /// </summary>
        public DialogResult PromptForSaveFilename(SaveFileDialog SaveDialog, ref string Filename, System.Windows.Forms.Form Parent)
        {
            DialogResult saveResult = DialogResult.Cancel;
            if (_qproject != null && SaveDialog.ShowDialog(Parent) == DialogResult.OK)
            {
                try
                {
                    Filename = SaveDialog.FileName;
	                UserData.SetProjectDataFolder(Path.GetDirectoryName(SaveDialog.FileName));
                    saveResult = DialogResult.OK;
                }
                catch (System.IO.PathTooLongException)
                {
                    MessageBox.Show("The filename of the project is too long to save. Shorten the name of the project, or save to a parent directory with a shorter name.",
                        "Save project", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }
            return saveResult;
        }


        #endregion

        /// <summary>
        /// Close raises the Closing handler below, which may cancel the close.
        /// </summary>
        private void mnuFileExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region event handlers - help menu

        private void mnuHelpAbout_Click(object sender, EventArgs e)
        {
            // The about form is shown modally and disposed when it closes.
            using (frmAbout faAbout = new frmAbout())
            {
                faAbout.ShowDialog(this);
            }
        }
        #endregion
        #region event handlers - reports menu

        /// <summary>
        /// Copies the schematic with the wait cursor shown while the copy runs.
        /// </summary>
        private void mnuReportsSchematicToClipboard_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            schMain.CopyToClipboard();
            Cursor.Current = Cursors.Default;
        }

        #endregion

        #endregion

        #region event handlers - control

        /// <summary>
        /// Builds a context menu on each mouse-down but shows it only when it has items, so left
        /// clicks show nothing. A right click focuses the node under the pointer. Component items
        /// are offered only for direct children of the first root node that carry a
        /// QFieldDevComponent, and only while the schematic is visible. Expand and collapse items
        /// need an open project.
        /// </summary>
        private void treelstCostSummary_MouseDown(object sender, MouseEventArgs e)
        {
            ContextMenu menu = new ContextMenu();

            if (e.Button == MouseButtons.Right)
            {
                Point eventPoint = new Point(e.X, e.Y);
                TreeListHitInfo hittest = treelstCostSummary.CalcHitInfo(eventPoint);
                if (hittest.Node != null)
                {
                    treelstCostSummary.FocusedNode = hittest.Node;

                    if (hittest.Node.ParentNode == treelstCostSummary.Nodes.FirstNode)
                    {
                        var qfdcComponent = hittest.Node.Tag as QFieldDevComponent;
                        if (qfdcComponent != null && schMain.Visible)
                        {
                            if (qfdcComponent is IQCostEngine)
                            {
                                MenuItem mnu = new MenuItem("Edit / view cost estimate", TListContextMenu_Edit_Click);
                                menu.MenuItems.Add(mnu);
                            }

                            // A component that implements both a cost interface and a
                            // decommissioning interface gets both items, followed by one
                            // separator.
                            if (qfdcComponent is IQDecommCostEngine || qfdcComponent is IQDecommDefaultCostEngine)
                            {
                                MenuItem mnuDecomm = new MenuItem("Edit / view decommissioning", TListContextMenu_EditDecomm_Click);
                                menu.MenuItems.Add(mnuDecomm);
                            }

                            menu.MenuItems.Add("-");
                        }
                    }
                }
                if (_qproject != null)
                {
                    menu.MenuItems.Add("Expand all", treelstCostSummaryContextMenu_ExpandAll_Click);
                    menu.MenuItems.Add("Collapse all", treelstCostSummaryContextMenu_CollapseAll_Click);
                }
            }

            if (menu.MenuItems.Count > 0)
                menu.Show(treelstCostSummary, new Point(e.X, e.Y));
        }

        private void treelstCostSummaryContextMenu_ExpandAll_Click(object sender, EventArgs e)
        {
            treelstCostSummary.ExpandAll();
        }

        /// <summary>
        /// After collapsing everything, the first root is expanded again so the top-level component
        /// rows stay visible; the update is batched to avoid flicker.
        /// </summary>
        private void treelstCostSummaryContextMenu_CollapseAll_Click(object sender, EventArgs e)
        {
            treelstCostSummary.BeginUpdate();
            treelstCostSummary.CollapseAll();
            treelstCostSummary.Nodes.FirstNode.Expanded = true;
            treelstCostSummary.EndUpdate();
        }
        #endregion

        #region event handlers - main form

        /// <summary>
        /// With a project open, it asks to save: Yes saves, No falls through without saving, and
        /// Cancel stops. A missing file is never opened; the user is only offered to remove it from
        /// the recent list. OpenProject handles its own errors, and the try here catches anything
        /// that escapes it.
        /// </summary>
        public void OpenRecentProject(string psFileSpec)
        {
            string sMsg = string.Empty;

            if (_qproject != null)
            {
                switch (MessageBox.Show(this, "Do you want to save the current project?", 
                    System.Windows.Forms.Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning))
                {
                    case DialogResult.Yes:
                        Cursor.Current = Cursors.WaitCursor;
                        // The chosen project opens only when the save completed. A cancelled or
                        // failed save leaves the current project open.
                        if (SaveProject() != DialogResult.OK)
                        {
                            Cursor.Current = Cursors.Default;
                            return;
                        }
                        Cursor.Current = Cursors.Default;
                        break;
                    case DialogResult.Cancel:
                        return;
                }
            }

            if (!File.Exists(psFileSpec))
            {
                string sProjName = Path.GetFileNameWithoutExtension(psFileSpec);

                // The text is a format string: {0} takes the file name without extension and {1}
                // the full path, so "C:\P\Field.abc" shows "Field" on the first line and the full
                // path on the second.
                StringBuilder sb = new StringBuilder("\"{0}\"\n");
                sb.Append("\"{1}\"\n");
                sb.Append("no longer exists.\n\n");
                sb.Append("Do you want to remove it from the recent projects list?");

                sMsg = string.Format(sb.ToString(), sProjName, psFileSpec);

                DialogResult res = MessageBox.Show(this, sMsg, System.Windows.Forms.Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (res != DialogResult.Yes)
                {
                    return;
                }

                _oRecentProjectsManager.Remove(psFileSpec);
            }
            else
            {
                try
                {
                    OpenProject(psFileSpec);
                }
                catch (Exception ex)
                {
                    sMsg = string.Format("Unable to open {0} : {1}", psFileSpec, ex.Message);
                    MessageBox.Show(sMsg);
                }
            }
        }

        /// <summary>
        /// The double-click handler is attached before StartQuestor runs.
        /// </summary>
        private void frmSchematic_Load(object sender, EventArgs e)
        {
            log.Debug("Main form load start");
            schMain.NodeDoubleClick += schMain_NodeDoubleClick;

            SetDefaultHelpProvider();
            StartQuestor();
            log.Debug("Main form load end");
        }

        /// <summary>
        /// With no project open, the form closes without asking. While a component edit is open,
        /// the first prompt decides its fate: Yes accepts it, and the close is cancelled if Accept
        /// fails; No discards it; Cancel stops the close. The second prompt offers to save: Yes
        /// keeps the form open unless SaveProject returns OK, No closes without saving, and Cancel
        /// stops the close.
        /// </summary>
        private void frmSchematic_Closing(object sender, CancelEventArgs e)
        {
            if (_qproject != null)
            {
                // If an edit is in progress, ask the user to decide on wether to accept or ignore changes
                DialogResult result;
                if (_qfdcClone != null)
                {
                    result = MessageBox.Show(this, "Do you want to accept changes to the current component?", System.Windows.Forms.Application.ProductName,
                                                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);

                    switch (result)
                    {
                        case DialogResult.Yes:
                            if (!qCostSheet1.Accept())
                            {
                                e.Cancel = true;
                                return;
                            }
                            break;
                        case DialogResult.Cancel:
                            e.Cancel = true;
                            return;
                        case DialogResult.No:
                            qCostSheet1.Cancel();
                            break;
                    }
                }

                result = MessageBox.Show(this, "Do you want to save the current project?", System.Windows.Forms.Application.ProductName,
                                                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);

                if (result != DialogResult.Cancel)
                {
                    if (result == DialogResult.Yes)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        if (SaveProject() != DialogResult.OK)
                        {
                            e.Cancel = true;
                        }
                        Cursor.Current = Cursors.Default;
                    }
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

        private void frmSchematic_Closed(object sender, EventArgs e)
        {
            // OwnedForms returns an array, so closing each form inside the loop does not change
            // the sequence being walked.
            foreach (Form form in OwnedForms)
            {
                form.Close();
            }

            // Close the Settings file, saving the final data
            QSettings qsQuestorSettings = new QSettings(QSettingType.User, UserData.QuestorSettingsFilename);
            // Window location and size are stored under "MainApplicationUI" and written to the
            // user settings file.
            qsQuestorSettings.SetFormLocationAndSizeSettings(this, "MainApplicationUI");
            qsQuestorSettings.WriteSettings();

            //Release licence (if any)
            try
            {
                // Failures are ignored so closing the form always finishes.
                LicenceEngine.StopEngine();
            }
            catch
            {
                // ignore exceptions, we are closing down, nothing can be done anyway.
            }
        }

        /// <summary>
        /// Passes the current _costSheetType by value; CostSheetClosed resets the field later, but
        /// its switch uses this copy.
        /// </summary>
        private void CostSheet_Closed(QFieldDevComponent component, bool cancel)
        {
            CostSheetClosed(component, cancel, _costSheetType);
        }

        /// <summary>
        /// Forwards the same way as CostSheet_Closed, so both sheets share one teardown path.
        /// </summary>
        private void CostDecommSheet_Closed(QFieldDevComponent component, bool cancel)
        {
            CostSheetClosed(component, cancel, _costSheetType);
        }

        /// <summary>
        /// On cancel, the domain manager returns the original component, which takes over the
        /// edited one's tag and is recalculated and applied. On accept, the last clone and undo
        /// state are cleared and the node image is refreshed. Both paths then remove the input
        /// sheets, detach handlers, show the schematic again and restore the tree's state from
        /// before the edit.
        /// </summary>
        private void CostSheetClosed(QFieldDevComponent component, bool cancel, CostSheetType costSheetType)
        {
            SetAllMenu(true);
            if (cancel)
            {
                log.Info($"Cancelling {costSheetType.ToString()} sheet for {component.Alias} [{component.ComponentType.ToString()}]");
                var originalComponent = _domainManager.UndoChanges(component, _qproject); 

                SetComponentTag(component, originalComponent);
                originalComponent.CalculateMeOnly();
                originalComponent.ApplyChanges();
            }
            else
            {
                log.Info($"Accepting {costSheetType.ToString()} sheet for {component.Alias} [{component.ComponentType.ToString()}]");

                _domainManager.ResetLastClone();
                ResetUndo();
                RefreshNodeImage(component);

                // Update tree element
                if (!component.GhostedCapex)
                {
                    treelstCostSummary.BeginUpdate();
                    ((TreeListNode)(component.Tag)).SetValue(0, component.Alias);
                    treelstCostSummary.EndUpdate();
                }
            }

            panInputs.Visible = false;
            // remove usercontrols, telling the sheet first so it can remove its event owner status
            for (int i = 0; i < panInputs.Controls.Count; i++)
            {
                Control ctrl = panInputs.Controls[i];
                if (ctrl is CustomControl.ISubCostSheetNotifications)
                {
                    // Removing a handler that is not attached does nothing in C#, so several
                    // notifying controls cause no error.
                    qCostSheet1.ClosedSub -= qCostSheet1_ClosedSub;
                }
                if (ctrl is CustomControl.QValueInputSheetBase)
                {
                    panInputs.Controls.RemoveAt(i);
                    ctrl.Dispose();
                    i--;
                }
            }

            qCostSheet1.PreApply -= CostSheet_PreApply;

            _qfdcClone = null;
            // Cleared after use; the switch below works from the parameter, not the field.
            _costSheetType = CostSheetType.None;

            qCostSheet1.Visible = false;
            panRibbon.Visible = true;
            schMain.Visible = true;

            // The Closed handler removed depends on the sheet type: ComponentCost detaches
            // CostSheet_Closed, DecommissioningCost detaches CostDecommSheet_Closed, and any other
            // value detaches neither.
            switch (costSheetType)
            {
                case CostSheetType.ComponentCost:
                    qCostSheet1.Closed -= CostSheet_Closed;
                    break;

                case CostSheetType.DecommissioningCost:
                    qCostSheet1.Closed -= CostDecommSheet_Closed;
                    break;
            }

            // Restore tree node expanded state
            treelstCostSummary.BeginUpdate();
            // The expanded state, focused node and scroll position saved before the edit are
            // restored inside one batched update.
            TreeListNode tln = GetTreenodeFromComponent(component);
            if (null != tln)
            {
                tln.Expanded = _BeforeComponentEditExpanded;
            }
            if (_BeforeComponentEditSelectedNode != null)
            {
                treelstCostSummary.FocusedNode = this._BeforeComponentEditSelectedNode;
            }
            treelstCostSummary.TopVisibleNodeIndex = _BeforeComponentEditTopIndex;
            treelstCostSummary.EndUpdate();

            // The overview, help, links and messages are refreshed last, after the layout is back
            // in place.
            RefreshOverview();
            SetDefaultHelpProvider();

            RefreshAllLinks();
            RefreshAllMessages();
        }

        /// <summary>
        /// Acts only on cost-engine components without ghosted capex whose Tag is a tree node. It
        /// rebuilds the node's children from the capex summary and puts their sum in column 1 with
        /// "#,##0.000" formatting; for example, 1234.5 and 2.5 give a total shown as "1,237.000".
        /// </summary>
        void Component_Calculated(QFieldDevComponent component)
        {
            if ((component as IQCostEngine) == null)
                return;

            if (!component.GhostedCapex)
            {
                double capexTotal = 0.0;

                TreeListNode compNode = component.Tag as TreeListNode;

                if (null != compNode)
                {
                    treelstCostSummary.BeginUnboundLoad();

                    bool expanded = compNode.Expanded;
                    compNode.Nodes.Clear();

					var qCostEngine = component as IQCostEngine;

                    foreach (KeyValuePair<SummaryCostType, CostSummaryInfo> entry in CapexSummarySection.PrepareForSummaryTree(qCostEngine.CapexCostSummary))
                    {
                        // Entries whose key is the enum's default value are skipped and left out
                        // of the total.
                        if (entry.Key == default(SummaryCostType))
                        {
                            continue;
                        }

                        // Names are shown in proper case, and costs use three decimals with
                        // thousands separators, so 1234.5 becomes "1,234.500".
                        string itemName = ProperCase(entry.Value.Name);
                        double itemCost = entry.Value.Cost;
                        string itemNameCost = itemCost.ToString("#,##0.000");

						treelstCostSummary.AppendNode(new object[] {itemName, itemNameCost}, compNode);
                        
                        capexTotal += itemCost;
                    }

                    // ExpandAll opens the rebuilt rows. The node's own Expanded flag is then put
                    // back after UpdateTotal, so the node keeps its earlier state while its
                    // descendants stay expanded.
                    compNode.ExpandAll();
                    compNode.SetValue(1, capexTotal.ToString("#,##0.000"));

                    UpdateTotal();
                    compNode.Expanded = expanded;

                    treelstCostSummary.EndUnboundLoad();
                }
            }
        }

        /// <summary>
        /// Static, so it reaches the form through Instance. When a project is open, it offers a
        /// diagnostic file whose email and save actions call the form's handlers; with no project
        /// open, no file is offered. In both cases it then stops the licence engine and ignores any
        /// failure.
        /// </summary>
        private static void frmUnhandledException_UnrecoverableError(object sender, UnrecoverableErrorEventArgs e)
        {
	        if (DomainManager.Instance().Project != null)
	        {
		        DiagnosticFileDetails diagFileDetail = new DiagnosticFileDetails();
		        diagFileDetail.EmailText = "Include current project for analysis";
		        diagFileDetail.SaveText  = "Save project for analysis";
		        diagFileDetail.CreateEmailAttachmentFile += Instance.diagnostic_CreateEmailAttachmentFile;
		        diagFileDetail.CreateSavedFile += Instance.diagnostic_CreateSavedFile;

		        e.DiagnosticFile = diagFileDetail;
	        }

	        //Release licence (if any)
	        try
	        {
	            LicenceEngine.StopEngine();
	        }
	        catch
	        {
	            // ignore exceptions, we are closing down, nothing can be done anyway.
	        }

        }

        #endregion

        #endregion
        #endregion
    }
}
