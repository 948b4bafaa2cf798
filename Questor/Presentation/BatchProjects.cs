/*
 * Lets the user pick project files and exports each one to an Excel workbook in a target folder,
 * reporting progress through start and end events. Select shows a multi-select file dialog, and
 * its list of paths feeds ProcessProjects. ProcessProjects raises ExportStart and ExportEnd around
 * each project, each carrying a percentage. Process opens each project through the domain manager,
 * builds a workbook from its report sections, saves it when it has sheets, and gathers failure
 * messages.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;

using FarPoint.Excel;
using FarPoint.Win.Spread;

using RalnoTo.Questor.Core.Reporting;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Application;

using RalnoTo.Questor.Presentation;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Domain;

namespace RalnoTo.Questor.Presentation {
    class BatchProjects {
        DomainManager _DomainManager;
        private string _StartFolder;
        private string _FileExtension;
        private string _FileFilter;

        public event BatchProjectExportEventHandler ExportStart;
        public event BatchProjectExportEventHandler ExportEnd;

        void RaiseExportStart(BatchProjectExportEventArgs e) {
            if (ExportStart != null) 
                ExportStart(this, e);
        }

        void RaiseExportEnd(BatchProjectExportEventArgs e) {
            if (ExportEnd != null) 
                ExportEnd(this, e);
        }

        internal BatchProjects(DomainManager DomainManager, string StartFolder, string FileExtension, string FileFilter) {
            _DomainManager = DomainManager;
            _StartFolder = StartFolder;
            _FileExtension = FileExtension;
            _FileFilter = FileFilter;
        }

        /// <summary>
        /// Being private, this constructor can only be called from inside the class, so outside
        /// code must supply all four settings.
        /// </summary>
        private BatchProjects() {
        }

        internal List<string> Select() {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.RestoreDirectory = true;
            dlg.InitialDirectory = _StartFolder;
            dlg.Filter = _FileFilter;
            dlg.DefaultExt = _FileExtension;

            dlg.Multiselect = true;
            dlg.Title = "Select projects to export";
            if (dlg.ShowDialog() == DialogResult.OK) {
                return new List<string>(dlg.FileNames);
            } 
            else {
                // A cancelled dialog gives null rather than an empty list, so callers must check
                // before passing the result on, since Count() in ProcessProjects throws on a null
                // sequence.
                return null;
            }
        }

        internal void ProcessProjects(IEnumerable<string> ProjectPaths) {
            // Sends the export to the folder returned by UserData.GetOtherDataFolder.
            string ExportPath = UserData.GetOtherDataFolder();
            ProcessProjects(ProjectPaths, ExportPath);
        }

        internal void ProcessProjects(IEnumerable<string> ProjectPaths, string savePath) {
            // Count() walks the sequence once before the loop, so a lazily built sequence is
            // enumerated twice. An empty sequence skips the loop, so the division by zero is never
            // reached.
            int projectCount = ProjectPaths.Count();
            int projectIndex = 0;
            foreach (string projectPath in ProjectPaths) {
                BatchProjectExportEventArgs args = new BatchProjectExportEventArgs(projectPath, (((double)projectIndex) / projectCount * 100));
                RaiseExportStart(args);

                // The index goes up between the two events, so with 4 projects the start events
                // report 0, 25, 50, 75 and the end events report 25, 50, 75, 100.
                projectIndex++;
                List<string> failures;

                Process(projectPath, savePath, out failures);                                                                                


                BatchProjectExportEventArgs argsEnd = new BatchProjectExportEventArgs(projectPath, (((double)projectIndex) / projectCount * 100));
                RaiseExportEnd(argsEnd);

            }
        }

        private void Process(string ProjectPath, string ExportPath, out List<string> FailureList) {
            QFieldDevProject Project;

            // An exception thrown while opening the project is not caught here and stops the rest
            // of the batch.
            Project = _DomainManager.OpenProjectAsTool(ProjectPath);

            ReportItem[] ExportSections = ExportToExcelHelper.GetAllExcelReportSections(Project);

            List<string> FailureReport = null;

            // With no report sections, no file is written and the failure list stays null rather
            // than empty.
            if (ExportSections != null) {

                string fileName = ExportToExcelHelper.CreateDefaultFileName(Project.Name, "xls");

                string ExcelFilePath = System.IO.Path.Combine(ExportPath, fileName);

                FpSpread ExcelBook = null;
                FailureReport = new List<string>();

                try {
                    ExcelBook = null;
                    string[] FailedSections;
                    ExcelBook = ExportToExcelHelper.CreateExcelExportWorkbook(ExportSections, out FailedSections);
                    // This replaces the empty list from the line above. If the workbook call
                    // throws first, that empty list remains for the catch blocks to add to.
                    FailureReport = new List<string>(FailedSections);
                    if (ExcelBook != null) {
                        // The workbook is saved only when it has at least one sheet. Otherwise the
                        // lack of sheets is recorded as a failure.
                        if (ExcelBook.Sheets.Count > 0) {
                            ExportToExcelHelper.SaveFarpointWorkbookAsExcel(ExcelBook, ExcelFilePath);
                        } else {
                            FailureReport.Add("No worksheets to export.");
                        }
                    }

                }
                catch (ExcelException e) {
                    
                    // A locked target file gets its own message naming the file. Every other
                    // FarPoint error reports its message text.
                    if (e.Code == ExcelExceptionCode.FileAlreadyOpenException) {
                        FailureReport.Add("File " + fileName + " is open by another program.");

                    } else {
                        FailureReport.Add("Farpoint exception: " + e.Message + ".");
                    }

                }
                catch (System.IO.IOException ex) {

                    FailureReport.Add("Exception: " + ex.Message + ".");

                }
                catch (ApplicationException ex) {

                    // Exception types not caught in this method propagate out of ProcessProjects
                    // and end the batch.
                    FailureReport.Add("Exception: " + ex.Message + ".");
                }
                finally {
                    Project = null;
                    ExcelBook = null;
                }
            }

            // The out parameter is set on every normal exit, either to null or to the collected
            // messages.
            FailureList = FailureReport;
        }

    }
}
