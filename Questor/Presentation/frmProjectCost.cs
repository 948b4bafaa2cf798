/*
 * Lets the user edit a project's costs on a cloned copy: the constructor swaps the clone into the
 * project, Cancel puts the original back, and OK keeps the clone unless either cost list is
 * invalid. The total CAPEX fields and both pre- and post-sanction cost lists are bound to the
 * clone, and every change from them runs UpdateControls. UpdateControls enables the toolbar and
 * the save-as-default button from the clone's enabled flag and the validity of both lists. The
 * toolbar prints, previews or exports the costs to Excel, and the form's location and size are
 * kept in user settings between openings.
 */
using System;
using System.ComponentModel;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Application;
using RalnoTo.Questor.Core.Reporting;
using RalnoTo.Questor.Presentation.QValueControls;
using RalnoTo.Questor.DataAccess;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.IO;

using FarPoint.Excel;
using FarPoint.Win.Spread;
using RalnoTo.Questor.Presentation.ProjectCosts.ProjectCostsCustomControls;
using RalnoTo.Questor.Domain.Component.ProjectCosts;
using RalnoTo.Questor.Domain.Project;

namespace RalnoTo.Questor.Presentation
{
    public partial class frmProjectCost : frmProjectNotesDialog
    {
        #region Fields

        /// <summary>
        /// Key for the stored location and size, shared by OnLoad and OnFormClosed so both use the
        /// same entry.
        /// </summary>
        private const string FormSettingsName = "ProjectCostUI";
        /// <summary>
        /// The project's cost object as it was on opening; OnCancel hands it back to the project to
        /// discard edits.
        /// </summary>
        private readonly Domain.Component.ProjectCosts.ProjectCosts _originalProjectCost;
        /// <summary>
        /// Working clone that all controls, reports and the export read and write; after OK the
        /// project keeps it.
        /// </summary>
        private readonly Domain.Component.ProjectCosts.ProjectCosts _projectCost;

        #endregion

        public frmProjectCost( QFieldDevProject project )
        {
            InitializeComponent();

            HelpTopic = @".\Options\Project_Costs\Project_Costs_-_Options.htm";

            // The project points at the clone while the dialog is open, so the cost list controls
            // initialised with the project edit the clone and not the original.
            SpecificProject = project;
            _originalProjectCost = project.ProjectCost;
            _projectCost = project.ProjectCost.Clone();
            SpecificProject.ProjectCost = _projectCost;

            // Uses onshore cost data when Cost is null; its currency symbol replaces the
            // designer's unit text, so a symbol of "$" gives "Million $" on both labels.
            var csInfo = ( JetDBReader.Cost ?? JetDBReader.CostOnshore ).CSInfo;

            labelMilionsDecomm.Text = labelMilionsCapex.Text = "Million " + csInfo.CurrencySymbol;

            // Runs last because it reads _projectCost, which is assigned only above.
            InitializeControls();
        }

        private void InitializeControls()
        {
            var projectProperties = _projectCost.Properties;

            // Calculate runs before the totals below are bound to the text boxes.
            _projectCost.Calculate();

            var prec = new Precision( QPrecisionType.DecimalPlaces, 3 );

            qvtbCapex.Precision = prec;
            qvtbDecom.Precision = prec;

            // Ties the value container to the clone, whose value and lock changes reach
            // UpdateControls through the handlers wired in the designer.
            qvalContainer.ComponentForSynchronisation = _projectCost;

            qvtbCapex.QValue = projectProperties[ "TotalComponentCapex" ];
            qvtbDecom.QValue = projectProperties[ "TotalDecommCapex" ];
            // The enabled check boxes are hidden, but their values still decide in UpdateControls
            // whether the total boxes are enabled.
            qvcbCapexEnabled.QValue = projectProperties[ "TotalComponentCapexEnabled" ];
            qvcbDecomEnabled.QValue = projectProperties[ "TotalDecommCapexEnabled" ];

            preSanctionCostsControl.Init( SpecificProject, ProjectCostType.PreSanction );

            postSanctionCostsControl.Init( SpecificProject, ProjectCostType.PostSanction );

            // Subscribed after Init, so every later edit in either list refreshes the enabled
            // state.
            preSanctionCostsControl.ItemChanged += CostItemChanged;
            postSanctionCostsControl.ItemChanged += CostItemChanged;
            UpdateControls();
        }

        private void CostItemChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        /// <summary>
        /// Recomputes all enabled states from current values; it keeps no state, so calling it
        /// often is harmless.
        /// </summary>
        private void UpdateControls()
        {
            // update enable / disable status
            bool capexEnabled = qvcbCapexEnabled.QValue.ToBoolean();
            bool decomEnabled = qvcbDecomEnabled.QValue.ToBoolean();

            qvtbCapex.Enabled = capexEnabled;
            qvtbDecom.Enabled = decomEnabled;

            // Both lists must be valid; one invalid list is enough to disable the toolbar and the
            // save button.
            var valid = ( preSanctionCostsControl.IsValid && postSanctionCostsControl.IsValid );

            // disable reporting tools and export to excel if disabled
            foreach ( ToolBarButton button in tbrMain.Buttons )
            {
                // Separators are in Buttons too, so they follow the same flag.
                button.Enabled = _projectCost.IsEnabled && valid;
            }
            // Saving as default depends only on validity, not on the costs' enabled flag.
            btnSaveAsDefault.Enabled = valid;
        }

        protected override void OnCancel( CancelEventArgs e )
        {
            base.OnCancel( e );

            // Discards the edits by pointing the project back at the object it had before the
            // dialog opened.
            SpecificProject.ProjectCost = _originalProjectCost;
        }

        protected override void OnOK( CancelEventArgs e )
        {
            // Base runs before the checks, and setting Cancel afterwards still keeps the dialog
            // open.
            base.OnOK( e );

            if ( !preSanctionCostsControl.IsValid )
            {
                e.Cancel = true;
                preSanctionCostsControl.FocusOnError();
                // Returns so that only the first invalid list takes focus.
                return;
            }

            if ( !postSanctionCostsControl.IsValid )
            {
                e.Cancel = true;
                postSanctionCostsControl.FocusOnError();
            }
        }

        /// <summary>
        /// Builds a worksheet from the clone, asks for a file name, then saves in a loop that
        /// repeats only while the user answers Retry after a failure.
        /// </summary>
        private void ExportToExcel()
        {
            var worksheet = ProjectCostsReportSection.CreateWorksheet( _projectCost, false );

            var reportItems = new ReportItem[] { new OverallWorksheetReportItem( "Project costs", worksheet ) };

            // With no ProjectName item this is null and the name below becomes " - Project costs".
            var projectName = SpecificProject.FieldDevProfile.Properties.Items( "ProjectName" )?.ToString();

            var exportFileName = projectName + " - Project costs";
            exportFileName = ExportToExcelHelper.CreateDefaultFileName( exportFileName, "xls" );

            var dlg = new SaveFileDialog
            {
                Filter = "Microsoft Excel Workbook|*.xls",
                RestoreDirectory = true,
                InitialDirectory = Core.Application.UserData.GetOtherDataFolder(),
                FileName = exportFileName,
                Title = "Export to Microsoft Excel workbook"
            };

            if ( dlg.ShowDialog() != DialogResult.OK )
                return;

            var fileName = dlg.FileName;

            if ( fileName == String.Empty )
                return;

            // Loops for handling retry in cases of failure - notably file locked.
            var exportOk = false;
            // Starts true so the loop runs once; each pass sets it false, so only a Retry answer
            // in a catch brings another pass.
            var retry = true;

            // Used for excel export
            FpSpread spreadWorkbook = null;
            string[] failedToExportSections = null;

            while ( !exportOk && retry )
            {
                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    retry = false;

                    // Create workbook
                    spreadWorkbook = spreadWorkbook ?? ExportToExcelHelper.CreateExcelExportWorkbook( reportItems, out failedToExportSections );

                    // Save to excel
                    if ( spreadWorkbook != null )
                    {
                        if ( spreadWorkbook.Sheets.Count > 0 )
                        {
                            ExportToExcelHelper.SaveFarpointWorkbookAsExcel( spreadWorkbook, fileName );
                        }
                        else
                        {
                            MessageBox.Show( this, "No sheets available for export.",
                                             Application.ProductName,
                                             MessageBoxButtons.OK, MessageBoxIcon.Error );
                        }

                        // Counts as done even when there were no sheets, because the error was
                        // already shown and a retry would not add any.
                        exportOk = true;
                    }

                    // Remembers the chosen folder for the next dialog; this runs whenever no
                    // exception occurred, even if no workbook was created.
                    Core.Application.UserData.SetOtherDataFolder( Path.GetDirectoryName( fileName ) );
                }
                catch ( ExcelException ex )
                {
                    // Retry is only relevant for the file in use exception
                    if ( ex.Code == ExcelExceptionCode.FileInUse )
                    {
                        // The wrapped exception in the else branch is not caught by the sibling
                        // catch clauses below, so it leaves this method.
                        retry = ( MessageBox.Show( "Could not save sheet file " + fileName + "." + Environment.NewLine + @"File is already open by another program. Close the file and retry.", @"Export failure", MessageBoxButtons.RetryCancel, MessageBoxIcon.Asterisk ) == DialogResult.Retry );
                    }
                    else
                    {
                        // Other Excel exceptions are unhandled
                        throw new ApplicationException( "Could not save sheet file " + fileName + ".", ex );
                    }
                }
                catch ( IOException ex )
                {
                    // Any I/O failure offers a retry, since a locked file is the usual cause.
                    retry = ( MessageBox.Show( "Could not save sheet file " + fileName + "." + Environment.NewLine + ex.Message + Environment.NewLine + @"You may have to close the file and retry.", @"Export failure", MessageBoxButtons.RetryCancel, MessageBoxIcon.Asterisk ) == DialogResult.Retry );
                }
                catch ( ApplicationException ex )
                {
                    retry = ( MessageBox.Show( "Could not save Excel export file " + fileName + "." + Environment.NewLine + ex.Message + Environment.NewLine + @"You may have to close the file, or check that you have permissions to this file, and then retry.", @"Export failure", MessageBoxButtons.RetryCancel, MessageBoxIcon.Asterisk ) == DialogResult.Retry );
                }
                finally
                {
                    // Runs after every pass, so the wait cursor is cleared before each retry
                    // prompt's loop turn and on exit.
                    Cursor.Current = Cursors.Default;
                }
            }

            // Lists each failed section on its own indented line, e.g. two failures give a heading
            // and two lines.
            if ( failedToExportSections != null && failedToExportSections.Length > 0 )
            {
                // Some reports failed to export. Build message of the ones not exported and inform user.
                var exportFailMessage = @"The following sections failed to export:" + Environment.NewLine;
                foreach ( var failedReportName in failedToExportSections )
                    exportFailMessage += Environment.NewLine + @"  " + failedReportName;

                MessageBox.Show( this, exportFailMessage,
                                 Application.ProductName,
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning );
            }
        }

        protected override void OnLoad( EventArgs e )
        {
            base.OnLoad( e );

            var qSettings = new QSettings( QSettingType.User, UserData.QuestorSettingsFilename );

            // Hidden while the stored bounds are applied so the form does not visibly jump.
            Visible = false;
            qSettings.GetFormLocationAndSizeSettings( this, FormStartPosition.CenterParent, FormSettingsName );
            Visible = true;
        }

        protected override void OnFormClosed( FormClosedEventArgs e )
        {
            var qSettings = new QSettings( QSettingType.User, UserData.QuestorSettingsFilename );

            // Stored before base handling so the bounds come from the form as it closed.
            qSettings.SetFormLocationAndSizeSettings( this, FormSettingsName );

            qSettings.WriteSettings();

            base.OnFormClosed( e );
        }

        #region Event handlers

        private void qvalControl_ValueChanged( object sender, EventArgs e )
        {
            UpdateControls();
        }

        private void qvalControl_LockStatusChanged( object sender, EventArgs e )
        {
            UpdateControls();
        }

        private void tbrMain_ButtonClick( object sender, ToolBarButtonClickEventArgs e )
        {
            // Does nothing while the costs are disabled, matching the disabled buttons.
            if ( !_projectCost.IsEnabled ) return;

            // Both "Print" and "PrintPreview" contain "Print", so a missing printer blocks both
            // while export still works.
            if ( !ReportDocument.PrinterAvailable && e.Button.Tag.ToString().Contains( "Print" ) )
            {
                MessageBox.Show( this, "There is currently no printer set up. Add a printer and try again.",
                                Application.ProductName,
                                MessageBoxButtons.OK, MessageBoxIcon.Warning );
                return;
            }

            if ( e.Button.Tag.ToString() == "ExportToExcel" )
            {
                ExportToExcel();
                return;
            }

            // The report reads the clone, so it shows unsaved edits; using disposes it once the
            // dialog closes.
            var report = new OverallReport( new ReportItem[] { new OverallReportItem( "Project costs", new ProjectCostsReportSection( _projectCost, true ) ) } );

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                using ( report )
                {
                    if ( e.Button.Tag.ToString() == "Print" )
                    {
                        report.DocumentName = "Project costs";
                        report.ShowPrintDialog( this );
                    }
                    else if ( ( e.Button.Tag.ToString() == "PrintPreview" ) && ReportDocument.PrinterAvailable )
                    {
                        report.DocumentName = "Project costs";
                        report.ShowPrintPreviewDialog( this );
                    }
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnSaveAsDefault_Click(object sender, EventArgs e)
        {
            var msg = $"You are going to override existing default setting of Project Costs{Environment.NewLine}Do you want to proceed?";

            var dialogResult = MessageBox.Show(this, msg, "Project Costs", MessageBoxButtons.YesNo, MessageBoxIcon.Information);

            if (dialogResult == DialogResult.Yes)
            {
                // Writes the clone's current values as defaults, including edits not yet accepted
                // with OK.
                _projectCost.AsDefaults();
            }
        }

        #endregion
    }
}
