/*
 * Presents a modal dialog for editing a project's decommissioning defaults for one licence type,
 * with the cost table shown in a spreadsheet control added to the form at run time. A ShowXxx call
 * sets the licence type, working values and scenario subfolder, then SetAndShowForm builds the
 * sheet through LoadActiveTabSheet and opens the dialog. While it is open, the toolbar handler
 * creates, opens, saves and deletes scenario files in that subfolder, and prints or exports the
 * current values. Values move from _WorkingValues into the sheet through SetSheetValues and back
 * through UpdateWorkingValues; both find cells by the sheet's custom names. After an OK close the
 * rebuilt values are stored on the project and all decommissioning is recalculated.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using System.Drawing;

using FarPoint.CalcEngine;
using FarPoint.Win.Spread;

using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.Licensing;
using RalnoTo.Questor.Core.Application;
using RalnoTo.Questor.Core.Reporting;

namespace RalnoTo.Questor.Presentation
{
    public partial class frmDecomOptions : frmProjectNotesDialog
    {
        private const string xmlDecomm = "DecommissioningScenario";
        private const string xmlType = "Type";
        private const string xmlName = "Name";
        private const string xmlDuration = "DurationMonths";
        private const string xmlComponentType = "ComponentType";
        private const string xmlCostGroup = "CostGroup";


        /// <summary>
        /// Supplies the starting defaults for each licence type and receives the edited values
        /// after an OK close; it is set once, in the constructor.
        /// </summary>
        private QFieldDevProject _qproject = null;
        /// <summary>
        /// Selects the workbook, caption, help topic and default values; check-box row handling
        /// runs only when this is Offshore.
        /// </summary>
        private LicenceType _licenseType;

        /// <summary>
        /// Provides both the blank editing workbook and the populated workbook built for Excel
        /// export.
        /// </summary>
        private Decommissioning _Decom = new Decommissioning();
        /// <summary>
        /// _WkBook and _activeSheet stay null until LoadActiveTabSheet runs; every sheet read and
        /// write goes through _activeSheet, which is sheet 0 of _WkBook.
        /// </summary>
        private FpSpread _WkBook;
        private SheetView _activeSheet;
        /// <summary>
        /// Built as the decommissioning scenarios folder plus _subFolder; Open, Save and Delete
        /// join a bare file name to it with a backslash.
        /// </summary>
        private string _scenarioFolder;
        /// <summary>
        /// Each ShowXxx method must set this before LoadActiveTabSheet builds _scenarioFolder from
        /// it.
        /// </summary>
        private string _subFolder = string.Empty;

        /// <summary>
        /// The scenario being edited. The text boxes and sheet are filled from it, and
        /// UpdateWorkingValues clears it and refills it from them.
        /// </summary>
        DecommTypeValues _WorkingValues = new DecommTypeValues();

        /// <summary>
        /// Component type names, each a custom name on the sheet that marks that component's
        /// column; GetDecommBook fills the list.
        /// </summary>
        List<string> _ComponentList = new List<string>();
        /// <summary>
        /// Cost centre names, each a custom name that marks that cost's row; combined with
        /// _ComponentList they address every value cell.
        /// </summary>
        List<string> _Costs = new List<string>();


        #region public methods

        /// <summary>
        /// Control positions are computed at run time because the labels auto-size to their text;
        /// each control is placed just to the right of the one before it.
        /// </summary>
        public frmDecomOptions(QFieldDevProject Project)
        {
            _qproject = Project;

            InitializeComponent();

            // centre boxes
            txtScenarioName.Left = lblScenarioName.Left + lblScenarioName.Width + 5;
            // Example: with lblScheduleDuration at 12 and 130 wide, the box lands at 12 + 130 + 2
            // = 144, and lblMonths at 144 + 33 + 2 = 179.
            txtScheduleDuration.Left = lblScheduleDuration.Left + lblScheduleDuration.Width + 2;
            lblMonths.Left = txtScheduleDuration.Left + txtScheduleDuration.Width + 2;
            // The wider 15-pixel gap separates the duration group from the delay group on the same
            // line.
            lblDelayText.Left = lblMonths.Left + lblMonths.Width + 15;
            txtDelayDuration.Left = lblDelayText.Left + lblDelayText.Width + 2;
            lblDelayMonths.Left = txtDelayDuration.Left + txtDelayDuration.Width + 2;
        }

        /// <summary>
        /// Editing works on _WorkingValues, and the project's offshore defaults are assigned only
        /// after an OK close.
        /// </summary>
        public void ShowOffshore(IWin32Window owner)
        {
            // LoadActiveTabSheet replaces this title with its own caption while SetAndShowForm
            // runs.
            this.Text = "Offshore decommissioning options";
            _licenseType = LicenceType.Offshore;

            // get the current defaults for this project
            _WorkingValues = _qproject.DecommissioningDefaultsOffshore.Clone();

            // this corresponds to the subfolder/menu item in the decommissioning scenarios folder
            _subFolder = "Offshore";

            // Blocks until the dialog closes.
            SetAndShowForm(owner);

            // UpdateWorkingValues reads the sheet cells and text boxes, so this write-back has to
            // run while the form's controls still hold the user's edits.
            if (DialogResult == DialogResult.OK)
            {
                // The wait cursor covers reading the form and the project-wide recalculation
                // below.
                Cursor.Current = Cursors.WaitCursor;

                // update the information on the main form
                UpdateWorkingValues();

                // set on the project
                _qproject.DecommissioningDefaultsOffshore = _WorkingValues.Clone();

                // recalculate the project
                _qproject.CalculateAllDecommissioning();

                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Same sequence as ShowOffshore, using the onshore defaults and the Onshore subfolder;
        /// check-box row handling does not run for this licence type.
        /// </summary>
        public void ShowOnshore(IWin32Window owner)
        {
            this.Text = "Onshore decommissioning options";
            _licenseType = LicenceType.Onshore;

            // get the current defaults for this project
            _WorkingValues = _qproject.DecommissioningDefaultsOnshore.Clone();

            // this corresponds to the subfolder/menu item in the decommissioning scenarios folder
            _subFolder = "Onshore";

            SetAndShowForm(owner);

            if (DialogResult == DialogResult.OK)
            {
                Cursor.Current = Cursors.WaitCursor;

                // update the information on the main form
                UpdateWorkingValues();

                // set on the project
                _qproject.DecommissioningDefaultsOnshore = _WorkingValues.Clone();

                // recalculate the project
                _qproject.CalculateAllDecommissioning();

                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Same sequence as ShowOffshore, using the LNG regasification defaults and the LngRegas
        /// subfolder.
        /// </summary>
        public void ShowLngRegas(IWin32Window owner)
        {
            this.Text = "LNG Regasification decommissioning options";
            _licenseType = LicenceType.LngRegas;

            // get the current defaults for this project
            _WorkingValues = _qproject.DecommissioningDefaultsLngRegas.Clone();

            // this corresponds to the subfolder/menu item in the decommissioning scenarios folder
            _subFolder = "LngRegas";

            SetAndShowForm(owner);

            if (DialogResult == DialogResult.OK)
            {
                Cursor.Current = Cursors.WaitCursor;

                // update the information on the main form
                UpdateWorkingValues();

                // set on the project
                _qproject.DecommissioningDefaultsLngRegas = _WorkingValues.Clone();

                // recalculate the project
                _qproject.CalculateAllDecommissioning();

                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Loads from and saves back to the project's LNG liquefaction defaults.
        /// </summary>
        public void ShowLngLiquefaction(IWin32Window owner)
        {
            // No title is set here; the caption from LoadActiveTabSheet supplies it, and that
            // method assigns no help topic for this licence type.
            _licenseType = LicenceType.LngLiquefaction;

            // get the current defaults for this project
            _WorkingValues = _qproject.DecommissioningDefaultsLngLiquefaction.Clone();

            // this corresponds to the subfolder/menu item in the decommissioning scenarios folder
            _subFolder = "LngLiquefaction";

            SetAndShowForm(owner);

            if (DialogResult == DialogResult.OK)
            {
                Cursor.Current = Cursors.WaitCursor;

                // update the information on the main form
                UpdateWorkingValues();

                // set on the project
                _qproject.DecommissioningDefaultsLngLiquefaction = _WorkingValues.Clone();

                // recalculate the project
                _qproject.CalculateAllDecommissioning();

                Cursor.Current = Cursors.Default;
            }
        }

        #endregion

        #region private methods

        /// <summary>
        /// Swaps the style of each cell in column nCol from row 2 down between paired style names,
        /// leaving rows 0 and 1 alone; row 1 holds the check box. With bValue false, "DisNo"
        /// becomes "EdNo" and "DisTF" becomes "TF". With bValue true the swap runs the other way.
        /// Cells with any other style stay unchanged.
        /// </summary>
        private void SetCellTypeOnDetailedSelection(SheetView worksheet, int nCol, bool bValue)
        {
            string TrueTextType1 = "EdNo";
            string TrueTextType2 = "DisNo";

            string FalseTextType1 = TrueTextType2;
            string FalseTextType2 = TrueTextType1;

            string TrueNumType1 = "TF";
            string TrueNumType2 = "DisTF";

            string FalseNumType1 = TrueNumType2;
            string FalseNumType2 = TrueNumType1;

            // Pointing the False pair at the True pair reverses the direction of the swap done in
            // the loop below.
            if (bValue == true) // flags if the simple decommissioning selected
            {
                FalseTextType1 = TrueTextType1;
                FalseTextType2 = TrueTextType2;

                FalseNumType1 = TrueNumType1;
                FalseNumType2 = TrueNumType2;
            }

            // Each cell is tested against one source style per pair, and the target style never
            // equals the source, so a second run with the same flag changes nothing.
            for (int nRow = 2; nRow < worksheet.RowCount; nRow++)
            {
                if (worksheet.Cells[nRow, nCol].StyleName == FalseTextType1)
                {
                    worksheet.Cells[nRow, nCol].StyleName = FalseTextType2;
                }
                else if (worksheet.Cells[nRow, nCol].StyleName == FalseNumType1)
                {
                    worksheet.Cells[nRow, nCol].StyleName = FalseNumType2;
                }
            }
        }

        /// <summary>
        /// Writes each component and cost pair from _WorkingValues into the sheet, one lookup per
        /// pair. Cells rejected by the style test in SetSpreadSheetValue keep their current
        /// contents.
        /// </summary>
        private void SetSheetValues(SheetView Sheet)
        {
            foreach (string ComponentTypeName in _ComponentList)
            {
                foreach (string CostCentre in _Costs)
                {
                    // get the value corresponding to this component and cost centre
                    double Value = _WorkingValues.GetValue(ComponentTypeName, CostCentre);

                    // put that value into the "Sheet" worksheet
                    SetSpreadSheetValue(Sheet, ComponentTypeName, CostCentre, Value);
                }
            }
        }

        /// <summary>
        /// Finds the cell by crossing two custom names: the cost centre name gives the row and the
        /// component name gives the column. Both names must be defined on the sheet as cell
        /// references so that Row and Column can be read.
        /// </summary>
        private void SetSpreadSheetValue(SheetView wkSheet, string ComponentTypeName, string CostCentre, double Value)
        {
            // get the row for this cost centre in the spreadsheet
            ReferenceExpression CostCentreNamedRange = wkSheet.GetCustomName(CostCentre) as ReferenceExpression;

            // get the column for this component in the spreadsheet
            ReferenceExpression ComponentTypeNamedRange = wkSheet.GetCustomName(ComponentTypeName) as ReferenceExpression;

            int nRow = CostCentreNamedRange.Row;
            int nCol = ComponentTypeNamedRange.Column;

            // Only cells whose style starts with "E" or "Dis", or is exactly "TF", are written.
            // All four styles swapped by SetCellTypeOnDetailedSelection pass this test, so the
            // swap does not change which cells get filled.
            string sStyleName = wkSheet.Cells[nRow, nCol].StyleName;

            // check cell is a decommissioning cell on a currently shown selection
            if (sStyleName.StartsWith("E") || sStyleName.StartsWith("Dis") || sStyleName == "TF")
            {
                // put the value into the spreadsheet
                if (Value >= 0)
                {
                    // Negative values are skipped and the cell keeps its contents; this lines up
                    // with the -1 that GetSpreadSheetValue returns for cells it does not read.
                    wkSheet.SetValue(nRow, nCol, Value);
                }
            }
        }

        /// <summary>
        /// Returns the numeric value of the cell at the row named RowName and the column named
        /// ColumnName, or -1 when the cell's style fails the same test SetSpreadSheetValue uses.
        /// Callers pass the cost centre as RowName and the component as ColumnName.
        /// </summary>
        private double GetSpreadSheetValue(SheetView wkSheet, string RowName, string ColumnName)
        {
            double Value = -1;

            ReferenceExpression CostCentreNamedRange = wkSheet.GetCustomName(RowName) as ReferenceExpression;
            ReferenceExpression ComponentTypeNamedRange = wkSheet.GetCustomName(ColumnName) as ReferenceExpression;

            int nRow = CostCentreNamedRange.Row;
            int nCol = ComponentTypeNamedRange.Column;

            string sStyleName = wkSheet.Cells[nRow, nCol].StyleName;

            // check cell is a decommissioning cell on a currently shown selection
            if (sStyleName.StartsWith("E") || sStyleName.StartsWith("Dis") || sStyleName == "TF")
            {

                // A stored value of -1 or below cannot be told apart from the skip result, so
                // UpdateWorkingValues drops it.
                Value = CalcConvert.ToDouble(wkSheet.GetValue(nRow, nCol));
            }

            return Value;
        }

        /// <summary>
        /// Dispatches on the clicked button's Tag string as set in the designer: New, Open, Save,
        /// Delete, Print, PrintPreview and ExportExcel.
        /// </summary>
        private void tbrMain_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            // Ending edit mode first commits a value still being typed in a cell, so the branches
            // below read the edited value.
            _WkBook.EditMode = false;

            String ButtonName = e.Button.Tag.ToString();

            switch (ButtonName)
            {
                // Resets the working values to the licence type's defaults and refreshes the
                // title, text boxes and sheet, then re-applies the check-box row styles to match
                // the values just written.
                case "New":
                    // new scenario
                    _WorkingValues.SetDefaults(_licenseType);

                    // Unlike Open, New also puts the scenario name in the form title.
                    this.Text = _WorkingValues.ScenarioName;
                    txtScenarioName.Text = _WorkingValues.ScenarioName;
                    txtScheduleDuration.Text = _WorkingValues.ScheduleDuration.ToString();
                    txtDelayDuration.Text = _WorkingValues.DelayDuration.ToString();

                    SetSheetValues(_activeSheet);
                    SetOffshoreCellTypes();
                    break;

                case "Open":
                    // open scenario
                    frmDecommScenarioList decommFrm = new frmDecommScenarioList();
                    // An empty return means no scenario was chosen; otherwise the result is a file
                    // name relative to _scenarioFolder.
                    string TheScenarioFileName = decommFrm.OpenScenario(this, _scenarioFolder);

                    if (TheScenarioFileName.Length > 0)
                    {
                        string fileNameToOpen = _scenarioFolder + @"\" + TheScenarioFileName;

                        // When the read fails only a message appears, and the text boxes and sheet
                        // are not refreshed.
                        if (_WorkingValues.ReadFromFile(fileNameToOpen))
                        {
                            txtScenarioName.Text = _WorkingValues.ScenarioName;
                            txtScheduleDuration.Text = _WorkingValues.ScheduleDuration.ToString();
                            txtDelayDuration.Text = _WorkingValues.DelayDuration.ToString();

                            SetSheetValues(_activeSheet);
                            SetOffshoreCellTypes();
                        }
                        else
                        {
                            MessageBox.Show("Unable to read in the scenario \"" + TheScenarioFileName + "\"", "Open scenario error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    break;
                
                // Checks run in this order: duration, delay, then file name. The first failure
                // stops the save and shows its own message.
                case "Save":
                    // save scenario
                    if (!CheckDurationOk())
                    {
                        MessageBox.Show("The scheduled decommissioning duration value entered is invalid.  This must be an integer between 1 and 120", "Invalid duration entered", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    }

                    if (!CheckDelayOk())
                    {
                        MessageBox.Show("The scheduled decommissioning delay value entered is invalid.  This must be an integer between 0 and 120", "Invalid delay entered", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    }

                    string sScenarioToSave = txtScenarioName.Text;

                    if (!FileNameValidator.IsFileNameValid(sScenarioToSave, FileNameValidator.FileNameValidationType.PlainFileName))
                    {
                        string sInvalidChars = "\\, <, >, |, :, *, ?, /";
                        MessageBox.Show("The scenario name does not give a valid file name.  You are not allowed to have the characters \"" + sInvalidChars + "\" in the name.", "Invalid file name from scenario name - save aborted", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    }

                    // The scenario name becomes the file name, so a scenario named "Case A" is
                    // saved as "Case A.qsf" in _scenarioFolder.
                    string fileName = _scenarioFolder + @"\" + sScenarioToSave + ".qsf";

                    bool bFileExists = File.Exists(fileName);

                    if (bFileExists)
                    {
                        DialogResult MsgResult = MessageBox.Show("There is already a scenario with the name \"" + sScenarioToSave + "\". Do you want to overwrite it?", "Duplicate scenario name", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        // Answering No leaves bFileExists true, which skips the save below and
                        // moves focus back to the name box for editing.
                        if (MsgResult == DialogResult.No)
                        {
                            // user doesn't want to overwrite so reset text box and abort
                            txtScenarioName.Focus();
                        }
                        else
                        {
                            // Clearing the flag is how a Yes answer lets the overwrite pass the
                            // save check that follows.
                            bFileExists = false;
                        }
                    }

                    // SaveToFile first rebuilds _WorkingValues from the text boxes and sheet, so
                    // the file holds what is on screen; if it returns false, no message is shown.
                    if(!bFileExists)
                    {
                        // we can save the scenario
                        if (SaveToFile(fileName))
                        {
                            MessageBox.Show("Scenario \"" + sScenarioToSave + "\" saved", "Scenario saved successfully", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }

                    break;

                case "Delete":
                    // delete scenario
                    frmDecommScenarioList decommFrmToDelete = new frmDecommScenarioList();
                    // As with Open, an empty name means nothing was picked.
                    string TheScenarioFileNameToDelete = decommFrmToDelete.DeleteScenario(this, _scenarioFolder);

                    if (TheScenarioFileNameToDelete.Length > 0)
                    {
                        string fileNameToDelete = _scenarioFolder + @"\" + TheScenarioFileNameToDelete;

                        try
                        {
                            // Any exception from the delete is caught, and its full text, stack
                            // trace included, is shown to the user.
                            File.Delete(fileNameToDelete);
                            MessageBox.Show("Scenario \"" + TheScenarioFileNameToDelete + "\" successfully deleted.", "Delete scenario confirmation", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Unable to delete the scenario \"" + TheScenarioFileNameToDelete + "\" because of the error " + ex.ToString(), "Delete scenario error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }

                    }
                    break;

                // The values are rebuilt and a single-section report is made only when a printer
                // is available; the using block disposes the report once the print dialog returns.
                case "Print":
                    // print
                    if (ReportDocument.PrinterAvailable)
                    {
                        // Both duration boxes must hold text that Convert accepts, with the delay
                        // as an integer, or the conversion inside UpdateWorkingValues throws.
                        UpdateWorkingValues();

                        DecommReportSection decommSection = null;

                        decommSection = new DecommReportSection(_WorkingValues, _licenseType);
                        using (ReportDocument report = new OverallReport(new ReportItem[] { new OverallReportItem("Decommissioning", decommSection) }))
                        {
                            // Create overall report and setup section.
                            report.DocumentName = "Decommissioning";
                            report.ShowPrintDialog(this);
                        }
                    }
                    else
                    {
                        MessageBox.Show(this, "There is currently no printer set up. Add a printer and try again.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }

                    break;

                // Same preparation as Print, but the report opens in a preview dialog.
                case "PrintPreview":
                    // print preview
                    if (ReportDocument.PrinterAvailable)
                    {
                        UpdateWorkingValues();

                        DecommReportSection decommSection = null;

                        decommSection = new DecommReportSection(_WorkingValues, _licenseType);
                        using (ReportDocument report = new OverallReport(new ReportItem[] { new OverallReportItem("Decommissioning", decommSection) }))
                        {
                            // Create overall report and setup section.
                            report.DocumentName = "Decommissioning";

                            if (report != null)
                            {
                                report.ShowPrintPreviewDialog(this);
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show(this, "There is currently no printer set up. Add a printer and try again.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    break;

                // Exports a separate workbook that _Decom builds from the current working values
                // rather than the on-screen sheet, formatted for print without headers or grid
                // lines.
                case "ExportExcel":
                    // export
                    UpdateWorkingValues();
                    FpSpread Spread = _Decom.GetDecommBookPopulated(_licenseType, _WorkingValues);

                    Spread.ActiveSheet.ColumnHeaderVisible = false;
                    Spread.ActiveSheet.RowHeaderVisible = false;
                    Spread.ActiveSheet.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
                    Spread.ActiveSheet.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);

                    Spread.ActiveSheet.PrintInfo.ShowColumnHeader = FarPoint.Win.Spread.PrintHeader.Hide;
                    Spread.ActiveSheet.PrintInfo.ShowRowHeader = FarPoint.Win.Spread.PrintHeader.Hide;
                    Spread.ActiveSheet.PrintInfo.ShowGrid = false;

                    // Smart printing fits the sheet to one page across and at most ten pages down.
                    Spread.ActiveSheet.PrintInfo.SmartPrintPagesWide = 1;
                    Spread.ActiveSheet.PrintInfo.SmartPrintPagesTall = 10;
                    Spread.ActiveSheet.PrintInfo.UseSmartPrint = true;

                    Spread.ActiveSheet.SetActiveCell(0, 0);

                    // Make Excel export filename from the scenario name
                    string fileNewName = txtScenarioName.Text;

                    // The suggested file is the scenario name plus ".xls" in the user's other-data
                    // folder; the user can change it in the dialog.
                    fileNewName = Path.Combine(RalnoTo.Questor.Core.Application.UserData.GetOtherDataFolder(), fileNewName + ".xls");

                    using (SaveFileDialog saveFileDialog = new SaveFileDialog())
                    {
                        saveFileDialog.Filter = "Microsoft Excel Workbook|*.xls";
                        saveFileDialog.RestoreDirectory = true;
                        saveFileDialog.InitialDirectory = RalnoTo.Questor.Core.Application.UserData.GetOtherDataFolder();
                        saveFileDialog.FileName = fileNewName;

                        saveFileDialog.Title = "Export to Microsoft Excel workbook";

                        if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            string exportFileName = saveFileDialog.FileName;

                            // A save failure is reported with the exception message and leaves the
                            // form open.
                            if (exportFileName != string.Empty)
                            {
                                try
                                {
                                    // export to Excel
                                    Spread.SaveExcel(exportFileName);
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(this, "Unable to save export file." + Environment.NewLine + "  (" + ex.Message + ")", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                }
                            }
                        }
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Offshore only. For each column whose row-1 cell is a check box, reads the tick as a
        /// number, where 1 means ticked, and re-styles the cells below to match. Example: a column
        /// whose check box holds 1 has its "EdNo" and "TF" cells switched to "DisNo" and "DisTF".
        /// </summary>
        private void SetOffshoreCellTypes()
        {
            // set check box behaviour selection if this is offshore
            if (_licenseType == RalnoTo.Questor.Domain.Component.Licensing.LicenceType.Offshore)
            {
                int row = 1;

                for (int col = 1; col < _activeSheet.ColumnCount; col++)
                {
                    if (_activeSheet.Cells[row, col].CellType != null &&
                        _activeSheet.Cells[row, col].CellType.ToString() == "CheckBoxCellType")
                    {
                        // get the cell value and convert into a boolean so we know if this is to be a simple
                        // or detailed selection

                        Object oVal = _activeSheet.Cells[row, col].Value;

                        bool bVal = false;

                        if (Convert.ToDouble(oVal) == 1)
                        {
                            bVal = true;
                        }

                        SetCellTypeOnDetailedSelection(_activeSheet, col, bVal);
                    }
                }
            }
        }

        /// <summary>
        /// Re-styles a column as soon as its row-1 check box is clicked on the offshore sheet;
        /// clicks in other rows, or on other licence types, do nothing here.
        /// </summary>
        private void wkBook_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            int nRow = e.Row;
            int nCol = e.Column;

            // is the cell we are processing the one switching
            // between the simple and detailed costs?
            if (nRow == 1 && _licenseType == RalnoTo.Questor.Domain.Component.Licensing.LicenceType.Offshore)
            {
                // Convert.ToBoolean treats null as false, so an unset check box counts as
                // unticked.
                bool bTicked = Convert.ToBoolean(_activeSheet.Cells[nRow, nCol].Value);
                SetCellTypeOnDetailedSelection(_activeSheet, nCol, bTicked);
            }
        }

        /// <summary>
        /// Runs both range checks so that a bad duration and a bad delay each get their own
        /// message, and either failure sets e.Cancel. The limits match the Save checks: duration 1
        /// to 120, delay 0 to 120.
        /// </summary>
        protected override void OnOK(System.ComponentModel.CancelEventArgs e)
        {
            if (!CheckDurationOk())
            {
                MessageBox.Show("The scheduled decommissioning duration value entered is invalid.  This must be an integer greater than zero and not more than 120", "Invalid duration entered", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
            }

            if (!CheckDelayOk())
            {
                MessageBox.Show("The scheduled decommissioning delay value entered is invalid.  This must be an integer between zero and 120", "Invalid delay entered", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The sheet and fields must be built before ShowDialog. An exception from
        /// LoadActiveTabSheet, such as a failed folder creation, escapes before the dialog appears.
        /// </summary>
        private void SetAndShowForm(IWin32Window owner)
        {
            LoadActiveTabSheet();
            ShowDialog(owner);
        }

        /// <summary>
        /// Builds the editing sheet for _licenseType, sizes the form around it, fills the sheet and
        /// text boxes from _WorkingValues, and makes sure the scenario folder exists. For a licence
        /// type not listed it returns before changing the form.
        /// </summary>
        private void LoadActiveTabSheet()
        {
            string sCaption;
            string sHelpContext = string.Empty;

            switch (_licenseType)
            {
                case LicenceType.Offshore:
                    // GetDecommBook also returns the component and cost name lists used for all
                    // later cell lookups.
                    _WkBook = _Decom.GetDecommBook(LicenceType.Offshore, out _ComponentList, out _Costs);
                    sCaption = "Offshore decommissioning scenario";
                    sHelpContext = SchematicHelp.OffshoreDecommissioningScenario;
                    break;

                case LicenceType.Onshore:
                    _WkBook = _Decom.GetDecommBook(LicenceType.Onshore, out _ComponentList, out _Costs);
                    sCaption = "Onshore decommissioning scenario";
                    sHelpContext = SchematicHelp.OnshoreDecommissioningScenario;
                    break;

                case LicenceType.LngRegas:
                    _WkBook = _Decom.GetDecommBook(LicenceType.LngRegas, out _ComponentList, out _Costs);
                    sCaption = "LNG regasification decommissioning scenario";
                    sHelpContext = SchematicHelp.LngRegasOnDecommissioningScenario;
                    break;

                // No help context is set for liquefaction, so HelpTopic keeps its previous value.
                case LicenceType.LngLiquefaction:
                    _WkBook = _Decom.GetDecommBook(LicenceType.LngLiquefaction, out _ComponentList, out _Costs);
                    sCaption = "LNG liquefaction decommissioning scenario";
                    break;

                default:
                    return;
            }

            // if we have something then put this book on the form
            if (_WkBook != null)
            {
                // The workbook is added at run time, so the designer layout does not include it.
                this.Controls.Add(_WkBook);

                // ButtonClicked drives the check-box re-styling in wkBook_ButtonClicked.
                _WkBook.ButtonClicked += new EditorNotifyEventHandler(wkBook_ButtonClicked);

                _WkBook.BringToFront();
                _WkBook.HorizontalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
                // With no vertical scroll bar, the height computed below has to fit every row.
                _WkBook.VerticalScrollBarPolicy = ScrollBarPolicy.Never;

                _WkBook.Skin = DefaultSpreadSkins.Classic;
                _WkBook.VisualStyles = FarPoint.Win.VisualStyles.Off;

                // The spread is placed one pixel inside the two border labels' starting points;
                // the labels are then moved and sized to frame its data area.
                _WkBook.Left = lblLeftBorder.Left + 1;
                _WkBook.Top = lblTopBorder.Top + 1;

                _activeSheet = _WkBook.Sheets[0];
                // Freezing column 0 and row 0 keeps the row names and column headings in view
                // while scrolling.
                _activeSheet.FrozenColumnCount = 1;
                _activeSheet.FrozenRowCount = 1;

                // set up the boxes
                lblTopBorder.Left = _WkBook.Left + (int)_WkBook.ActiveSheet.Columns[0].Width - 1;
                // The top border starts where column 0 ends and spans the remaining columns plus
                // one pixel, capped at 700. Example: columns 1 to 3 at 200, 200 and 400 give 801,
                // so the border is 700 wide and the rest is reached by scrolling.
                int nTotalWidthOfAllColumns = 1;

                for (int i = 1; i < _WkBook.ActiveSheet.Columns.Count; i++)
                {
                    nTotalWidthOfAllColumns = nTotalWidthOfAllColumns + (int)_WkBook.ActiveSheet.Columns[i].Width;
                }

                lblTopBorder.Width = Math.Min(700, nTotalWidthOfAllColumns);

                lblLeftBorder.Top = _WkBook.Top + (int)_WkBook.ActiveSheet.Rows[0].Height - 1;
                // The left border starts below row 0 and spans every other row plus one pixel,
                // with no cap.
                int nTotalHeightOfAllRows = 1;

                for (int i = 1; i < _WkBook.ActiveSheet.Rows.Count; i++)
                {
                    nTotalHeightOfAllRows = nTotalHeightOfAllRows + (int)_WkBook.ActiveSheet.Rows[i].Height;
                }

                lblLeftBorder.Height = nTotalHeightOfAllRows;

                // now adjust the spread sizes
                _WkBook.Height = (lblLeftBorder.Bottom - _WkBook.Top) + _WkBook.HorizontalScrollBar.Size.Height;
                // Height reaches the bottom of the left border plus the horizontal scroll bar.
                // Width covers the top border or the scenario name box, whichever reaches further
                // right.
                _WkBook.Width = Math.Max((lblTopBorder.Right - _WkBook.Left), (txtScenarioName.Right - _WkBook.Left));

                // now the panel size
                int nTotalWidthWanted = Math.Max(txtScenarioName.Right, _WkBook.Right) + _WkBook.Left;
                // The form width adds the spread's left offset again as a right margin; the height
                // adds the duration row, the button panel and 45 pixels.
                int nTotalHeightWanted = _WkBook.Bottom + txtScheduleDuration.Height + pnlButtons.Height + 45;

                this.Width = (nTotalWidthWanted);
                this.Height = (nTotalHeightWanted);

                // Minimum and maximum heights are equal, so the form resizes only horizontally, up
                // to the width that shows every column.
                this.MinimumSize = new Size(txtScenarioName.Right + _WkBook.Left, nTotalHeightWanted);
                this.MaximumSize = new Size(Math.Max((lblTopBorder.Left + nTotalWidthOfAllColumns + _WkBook.Left), (txtScenarioName.Right + _WkBook.Left)), nTotalHeightWanted);

                _WkBook.AllowDragFill = true;

                _WkBook.Anchor = ((System.Windows.Forms.AnchorStyles)
                    (System.Windows.Forms.AnchorStyles.Bottom
                    | System.Windows.Forms.AnchorStyles.Top
                    | System.Windows.Forms.AnchorStyles.Left
                    | System.Windows.Forms.AnchorStyles.Right));

                lblTopBorder.Anchor = ((System.Windows.Forms.AnchorStyles)
                    (System.Windows.Forms.AnchorStyles.Top
                     | System.Windows.Forms.AnchorStyles.Left
                     | System.Windows.Forms.AnchorStyles.Right));

                // Values are written before the check-box styles are applied, so
                // SetOffshoreCellTypes reads row 1 as it stands after loading.
                SetSheetValues(_activeSheet);
                SetOffshoreCellTypes();

                // Row 1, column 1 is the first cell past the frozen row and column.
                _activeSheet.SetActiveCell(1, 1);
                _WkBook.SetViewportTopRow(0, 0, 3);
                _WkBook.SetActiveViewport(0, -1, 0);
            }

            // This caption overrides any title the ShowXxx method set.
            this.Text = sCaption;

            if (sHelpContext != string.Empty)
            {
                this.HelpTopic = sHelpContext;
            }

            txtScenarioName.Text = _WorkingValues.ScenarioName;
            txtScheduleDuration.Text = _WorkingValues.ScheduleDuration.ToString();
            txtDelayDuration.Text = _WorkingValues.DelayDuration.ToString();

            // set the scenario directory for Load/Save actions
            // check if the scenario folder exists and if not then try and create
            _scenarioFolder = UserData.GetDecommScenariosFolder() + @"\" + _subFolder;

            // A failure to create the folder is rethrown as an ApplicationException that names the
            // subfolder and carries the original as its inner exception.
            if (!Directory.Exists(_scenarioFolder))
            {
                try
                {
                    Directory.CreateDirectory(_scenarioFolder);
                }
                catch (Exception ex)
                {
                    ApplicationException exc = new System.ApplicationException("Cannot create default path for storing " + _subFolder + " decommissioning scenarios.", ex);
                    throw (exc);
                }
            }
        }

        /// <summary>
        /// Rebuilds _WorkingValues from the form: clears it, sets licence type, name, duration (as
        /// double) and delay (as integer) from the fields, then reads each component and cost cell.
        /// Cells that return -1 are not set, so they keep whatever Clear leaves.
        /// </summary>
        private void UpdateWorkingValues()
        {
            _WorkingValues.Clear();

            _WorkingValues.LicenseType = _licenseType;
            _WorkingValues.ScenarioName = txtScenarioName.Text;
            // Convert throws on empty or non-numeric text, and ToInt32 also rejects a decimal such
            // as "1.5" in the delay box.
            _WorkingValues.ScheduleDuration = Convert.ToDouble(txtScheduleDuration.Text);
            _WorkingValues.DelayDuration = Convert.ToInt32(txtDelayDuration.Text);

            foreach (string sComponentTypeName in _ComponentList)
            {
                foreach (string sCostCentre in _Costs)
                {
                    double Value = GetSpreadSheetValue(_activeSheet, sCostCentre, sComponentTypeName);

                    if (Value > -1)
                    {
                        _WorkingValues.SetValue(sComponentTypeName, sCostCentre, Value);
                    }
                }
            }
        }

        private bool SaveToFile(string fileName)
        {
            // ensure working values are up to date
            UpdateWorkingValues();

            return _WorkingValues.SaveToFile(fileName);
        }

        /// <summary>
        /// True only for integer text from 1 to 120. Example: "0" and "121" fail, "abc" fails to
        /// parse, and "60" passes.
        /// </summary>
        private bool CheckDurationOk()
        {
            bool bDurationOk = false;

            int nDurationVal;
            if (Int32.TryParse(txtScheduleDuration.Text, out nDurationVal))
            {
                if (nDurationVal > 0 && nDurationVal <= 120)
                {
                    bDurationOk = true;
                }
            }
            else
            {
                bDurationOk = false;
            }

            return bDurationOk;
        }

        /// <summary>
        /// Like CheckDurationOk, except zero is allowed: "0" passes, while "-1" and "121" fail.
        /// </summary>
        private bool CheckDelayOk()
        {
            bool bDelayOk = false;

            int nDelayVal;
            if (Int32.TryParse(txtDelayDuration.Text, out nDelayVal))
            {
                if (nDelayVal >= 0 && nDelayVal <= 120)
                {
                    bDelayOk = true;
                }
            }
            else
            {
                bDelayOk = false;
            }

            return bDelayOk;
        }

        #endregion

    }
}
