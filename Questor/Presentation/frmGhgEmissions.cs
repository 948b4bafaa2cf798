/*
 * Shows the GHG emissions report worksheet in a spreadsheet control and lets the user lock
 * individual values and attach comments to them. The locked cells are gathered into an OpexStore,
 * which drives printing and Excel export. Init loads the worksheet and shows one block of rows;
 * section buttons, the timer and OnOK then change which rows are visible and frozen, using row
 * pointers kept in the tags of columns 0 and 1 and a frozen count kept in the tag of cell (0,0).
 * Editing shares one piece of state: EditModeStarting moves a cell's formula into
 * _FormulaBeforeEditing and clears it, and the change, combo, cancel and error handlers either
 * lock the cell with that formula or write it back. The context menu handlers act on the row and
 * column saved by the last right-click.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Application;
using RalnoTo.Questor.Core.Reporting;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Emissions;
using RalnoTo.Questor.Domain.Opex;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Presentation.QValueControls;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Presentation
{
    // PRQA S 1010 ++
    /// <summary>
    /// Dialog showing the GHG emissions report of a project.
    /// </summary>
    /// <design>3.1.0.6</design>
    /// <reviewed>3.9.0.1</reviewed>
    internal class frmGhgEmissions : frmProjectNotesDialog
    {
        #region Members

        /// <summary>
        /// The project whose emissions are shown; it supplies the report and export worksheets, the
        /// help topic choice and the default export file name.
        /// </summary>
        private readonly QFieldDevProject _project;

        /// <summary>Contains the last known mouse row.</summary>
        private int _cellRow;

        /// <summary>Contains the last known mouse column.</summary>
        private int _cellColumn;

        /// <summary>Contains the value of the cell that is about to be edited.</summary>
        private string _cellValue;

        /// <summary>Contains the formula of the cell that is about to be edited.</summary>
        private string _previousFormula;

        /// <summary>Contains the value of the cell that is about to be edited.</summary>
        private string _previousValue;

        /// <summary>Contains the text of the cell that is about to be edited.</summary>
        private string _previousText;

        // The tag of a row's cell in this column stores the topmost row of the row's section.
        // The tag of a section's topmost row in this column stores the bottommost row of the section.

        private const int ColTopOfSectionPointer = 0;
        private const int ColBottomOfSectionPointer = 1;

        /// <summary> Contains the cll which is being edited</summary>
        private Cell _CellBeingEdited;

        /// <summary> Contains the formula applies to the cell before editing began.</summary>
        private string _FormulaBeforeEditing = string.Empty;

        #endregion Members

        #region Constructors

        /// <summary>
        /// InitializeComponent must run before Init, because Init fills and wires the spreadsheet
        /// control that the designer code creates.
        /// </summary>
        public frmGhgEmissions (QFieldDevProject project)
        {
            InitializeComponent();
            _project = project;

            Init();
        }

        #endregion Constructors

        #region Methods

        private void Init()
        {
            // Removes the designer's placeholder sheet, so the control holds only the report
            // worksheet, which GetEdits and UnlockAllEdits scan sheet by sheet.
            fpGhgEmissions.Sheets.Clear();

            // If no worksheet comes back, the control is left without sheets and only the handlers
            // and help topic are set up.
            SheetView reportWorksheet = new GhgEmissions(_project).GetReportWorksheet();

            if (null != reportWorksheet)
            {
                // This must be done prior to setting the frozen row count, vvv.
                fpGhgEmissions.Sheets.Add (reportWorksheet);

                // show the frozen rows:
                int frozenRowCount = (int) reportWorksheet.Cells[0 , 0].Tag;
                // The tag of cell (0,0) gives the first row to show and the tag of (0,
                // ColBottomOfSectionPointer) the last; e.g. tags 3 and 12 hide rows 0 to 2, show
                // rows 3 to 12, hide the rest and set FrozenRowCount to 4.
                int bottomRow = (int) reportWorksheet.Cells[0 , ColBottomOfSectionPointer].Tag;
                DisplayRows (reportWorksheet , frozenRowCount , bottomRow);
            }

            // These handlers hook and unhook the cancel notification of the editor of
            // _CellBeingEdited, so they rely on EditModeStarting having set that field before edit
            // mode turns on.
            fpGhgEmissions.EditModeOn += _Workbook_EditModeOn;
            fpGhgEmissions.EditModeOff += _Workbook_EditModeOff;

            SetHelpTopic();
        }

        /// <summary>
        /// Builds a new OpexStore from every locked cell of every sheet; cells whose OPEX value
        /// cannot be read are skipped, and an unsupported value type makes CreateValue throw out of
        /// this method.
        /// </summary>
        public OpexStore GetEdits()
        {
            OpexStore edits = new OpexStore();

            foreach (SheetView sheet in fpGhgEmissions.Sheets)
            {
                // collect the values of all locked cells.
                for (int row = 0 ; row < sheet.RowCount; row++)
                {
                    // Column 0 is skipped; it is the column whose tags carry the section-top
                    // pointers.
                    for (int col = 1; col < sheet.ColumnCount ; col++)
                    {
                        Cell cell = sheet.Cells[row,col];

                        // Only locked cells count as edits; an unlocked cell adds nothing to the
                        // store.
                        if (Opex.IsCellLocked (cell))
                        {
                            OpexValue value = CreateValue (cell);

                            if (null != value)
                            {
                                edits.Add (value);
                            }
                        }
                    }
                }
            }

            return edits;
        }

        #endregion Methods

        #region Methods - Event Handlers - Toolbar

        /// <summary>
        /// Dispatches on the Tag string given to each button in InitializeComponent; a tag that is
        /// not listed does nothing.
        /// </summary>
        private void tbrMain_ButtonClick (object sender , ToolBarButtonClickEventArgs e)
        {
            switch (e.Button.Tag.ToString())
            {
                case "Print":
                {
                    // Print and preview both use a report section rebuilt from the current locked
                    // cells, so local locks show in the output.
                    DoPrintReport (GhgEmissionsReportSectionWithLocalChanges() , false);
                    break;
                }
                case "PrintPreview":
                {
                    DoPrintReport (GhgEmissionsReportSectionWithLocalChanges() , true);
                    break;
                }
                case "ExcelExport":
                {
                    ExportToExcel();
                    break;
                }
                case "UnlockAll":
                {
                    // Any answer other than Yes leaves every lock in place.
                    if (DialogResult.Yes == MessageBox.Show ("Are you sure you want to unlock all GHG emissions values?" , "Confirm unlock all request" , MessageBoxButtons.YesNo , MessageBoxIcon.Question))
                    {
                        UnlockAllEdits();
                    }

                    break;
                }
            }
        }

        #endregion Methods - Event Handlers - Toolbar

        #region Methods - Event Handlers - Spread

        /// <summary>
        /// Snapshots the cell's formula, trimmed value and text on entry, so fpGhgEmissions_Change
        /// can restore them when a non-numeric entry is typed into a numeric cell; nulls are stored
        /// as empty strings so the Length checks there never meet null.
        /// </summary>
        private void fpGhgEmissions_EnterCell (object sender , EnterCellEventArgs e)
        {
            Cell cell = fpGhgEmissions.ActiveSheet.Cells[e.Row, e.Column];

            string formula = cell.GetFormula();
            _previousFormula = formula == null ? string.Empty : formula;
            _previousValue = cell.Value == null ? string.Empty : cell.Value.ToString().Trim();
            _previousText = cell.Text == null ? string.Empty : cell.Text;
        }

        private void fpGhgEmissions_CellClick (object sender , CellClickEventArgs e)
        {
            SheetView sheet = fpGhgEmissions.ActiveSheet;
            Cell cell = sheet.Cells[e.Row, e.Column];

            // The un-pressed checkbox as a formula of FALSE()
            // The pressed checkbox has a formula of TRUE()

            if (false == Opex.IsCellLocked(cell))
            {
                // An unlocked checkbox cell is turned into a TRUE() or FALSE() formula matching
                // its displayed text, so a later lock captures the box state as a formula.
                if (cell.Text == "True")
                {
                    cell.SetFormula("TRUE()");
                }
                else if (cell.Text == "False")
                {
                    cell.SetFormula("FALSE()");
                }
            }

            // A right-click only prepares and shows the context menu; the clicked row and column
            // are saved for the menu item handlers.
            if (e.Button == MouseButtons.Right)
            {
                // Set up the context menu of selected cell(s).
                CellRange selectedCells = fpGhgEmissions.ActiveSheet.GetSelection(0);
                // Without a selection, the clicked cell alone is treated as the selection.
                if (null == selectedCells)
                    selectedCells = new CellRange(e.Row , e.Column , 1 , 1);

                _cellRow = e.Row;
                _cellColumn = e.Column;

                // Every item is hidden first, and only the items that apply to this click are
                // shown below.
                ctxLockUnlock.Checked = false;
                ctxLockUnlock.Visible = false;
                ctxInsertComment.Visible = false;
                ctxEditComment.Visible = false;
                ctxDeleteComment.Visible = false;
                ctxLockLockAll.Visible = false;
                ctxLockUnlockAll.Visible = false;

                bool isShowContextMenu = false;
                bool isLockedCell = false;
                // Scans the selection and stops at the first cell whose spreadsheet Locked flag is
                // false; isLockedCell is then true, and that decides the bulk menu items.
                for (int r = selectedCells.Row; r < selectedCells.Row + selectedCells.RowCount; r++)
                {
                    for (int c = selectedCells.Column; c < selectedCells.Column + selectedCells.ColumnCount; c++)
                    {
                        if (!fpGhgEmissions.ActiveSheet.Cells[r, c].Locked)
                        {
                            isLockedCell = true;
                            break;
                        }
                    }

                    if (isLockedCell)
                        break;
                }

                // A single cell gets the per-cell menu only if its style name starts with Ed; any
                // other single cell shows no menu.
                if (selectedCells.ColumnCount == 1 && selectedCells.RowCount == 1)
                {
                    if (cell.StyleName.StartsWith("Ed"))
                    {
                        bool isLocked = Opex.IsCellLocked(cell);
                        ctxLockUnlock.Checked = isLocked;
                        ctxLockUnlock.Visible = true;
                        isShowContextMenu = true;
                        // Comment items need a locked cell: Insert appears when there is no
                        // comment yet, Edit and Delete when there is one.
                        bool hasComment = Opex.HasUserComment (cell);
                        ctxInsertComment.Visible = isLocked && !hasComment;
                        ctxEditComment.Visible = isLocked & hasComment;
                        ctxDeleteComment.Visible = isLocked & hasComment;
                    }
                }
                else
                {
                    // A multi-cell selection shows Lock all and Unlock all together, and the menu
                    // appears only if the scan above found a cell whose Locked flag is false.
                    ctxLockLockAll.Visible = isLockedCell;
                    ctxLockUnlockAll.Visible = isLockedCell;
                    isShowContextMenu = isLockedCell;
                }

                if (isShowContextMenu)
                {
                    ctxLock.Show(fpGhgEmissions, new System.Drawing.Point(e.X, e.Y));
                }
            }
            else if (e.Button == MouseButtons.Left)
            {
                // -1 marks that no section button was clicked, so the bottomRow > 0 test below
                // skips DisplayRows.
                int topRow = -1;
                int bottomRow = -1;

                switch (cell.StyleName) // tag switch
                {
                    case "btnProdAndSurfaceProc":
                    case "btnThirdPartyPower":
                    case "btnMaintenance":
                    case "btnEmissionsFactors":

                        // The button row's tag in column 0 points at its section's top row, and
                        // that row's tag in column 1 points at the bottom; e.g. a top of 20 and a
                        // bottom of 35 shows rows 20 to 35 only.
                        topRow = (int) sheet.Cells[e.Row , ColTopOfSectionPointer].Tag;
                        bottomRow = (int) sheet.Cells[topRow , ColBottomOfSectionPointer].Tag;

                        break;

                    default:
                        // nothing to do
                        break;
                }

                if (bottomRow > 0)
                {
                    DisplayRows (sheet , topRow , bottomRow);
                }
            }

            // PRQA S 5690 ++
            _cellValue = cell.Text;
            // PRQA S 5690 --
        }

        /// <summary>
        /// Runs after an edit is committed. A cell whose style starts with Edt rejects text that
        /// does not parse as a double and restores the EnterCell snapshot, trying the formula
        /// first, then the value, then the text. Otherwise a changed unlocked cell is locked with
        /// the formula lifted at edit start.
        /// </summary>
        private void fpGhgEmissions_Change (object sender , ChangeEventArgs e)
        {
            Cell cell = fpGhgEmissions.ActiveSheet.Cells[e.Row , e.Column];

            double result;
            // Check for non-numeric value in numeric cell
            if (cell.StyleName.StartsWith("Edt") && !double.TryParse(cell.Text, out result))
            {
                // Example: typing abc into a cell whose snapshot had no formula and a value of
                // 12.5 sets the value back to 12.5; if the snapshot value does not parse as a
                // number, nothing is restored.
                if (_previousFormula.Length > 0)
                {
                    cell.SetFormula (_previousFormula);
                }
                else if (_previousValue.Length > 0)
                {
                    double number;
                    if (double.TryParse(_previousValue, out number))
                    {
                        cell.Value = number;
                    }
                }
                else if (_previousText.Length > 0)
                {
                    cell.Text = _previousText;
                }

                // PRQA S 5690 ++
                _cellValue = null;
                // PRQA S 5690 --
                return;
            }

            if (false == Opex.IsCellLocked(cell))
            {
                // The un-pressed checkbox as a formula of FALSE()
                // The pressed checkbox has a formula of TRUE()
                if (cell.Text == "True")
                {
                    cell.SetFormula ("TRUE()");
                }
                else if (cell.Text == "False")
                {
                    cell.SetFormula ("FALSE()");
                }
            }

            // _cellValue holds the text seen at the last click, so only a real change leads to a
            // lock; a null _cellValue, as after an earlier change, counts as a change for any
            // non-null text.
            if (_cellValue != cell.Text)
            {
                // The formula lifted by EditModeStarting is handed to Opex.LockCell with the cell
                // and then cleared so it is used only once.
                if ((false == string.IsNullOrEmpty(_FormulaBeforeEditing)) && (false == Opex.IsCellLocked(cell)))
                {
                    Opex.LockCell(cell, _FormulaBeforeEditing);
                    _FormulaBeforeEditing = string.Empty;
                }
            }

            // A numeric cell can't be left blank, so it is set to zero.
            if (null == cell.Value && cell.CellType is FarPoint.Win.Spread.CellType.NumberCellType)
                cell.Value = 0;

            // PRQA S 5690 ++
            _cellValue = null;
            // PRQA S 5690 --
        }

        /// <summary>
        /// If the chosen item differs from the text at click time, focus leaves the combo and the
        /// cell is locked with the lifted formula; if nothing changed, that formula is written back
        /// to the edited cell so it stays as it was.
        /// </summary>
        private void fpGhgEmissions_ComboCloseUp (object sender , EditorNotifyEventArgs e)
        {
            Cell cell = fpGhgEmissions.ActiveSheet.Cells[e.Row , e.Column];

            if (_cellValue != cell.Text)
            {
                RemoveFocusFromCombo (cell);
                
                if (null != _FormulaBeforeEditing && string.Empty != _FormulaBeforeEditing)
                {
                    Opex.LockCell(cell, _FormulaBeforeEditing);
                    _FormulaBeforeEditing = string.Empty;
                }
            }
            else if (!string.IsNullOrEmpty(_FormulaBeforeEditing))
            {
                _CellBeingEdited.SetFormula (_FormulaBeforeEditing);
                _FormulaBeforeEditing = string.Empty;
            }

            // Runs on every close-up, so the combo editor is dismissed whichever branch was taken.
            RemoveFocusFromCombo (cell);

            // PRQA S 5690 ++
            _cellValue = null;
            // PRQA S 5690 --
        }

        /// <summary>Removes the focus from the passed cell (on which a combo is, or was, the editor).</summary>
        /// <param name="ComboCell">The cell on which a combobox is or was the editor.</param>
        private void RemoveFocusFromCombo (Cell ComboCell)
        {
            // Moving the active cell one row down and back ends the editor on the combo cell while
            // leaving the same cell active.
            fpGhgEmissions.ActiveSheet.SetActiveCell(ComboCell.Row.Index + 1, ComboCell.Column.Index);
            fpGhgEmissions.ActiveSheet.SetActiveCell(ComboCell.Row.Index, ComboCell.Column.Index);
        }

        private void ctxLockUnlock_Click (object sender , EventArgs e)
        {
            // The check mark is flipped here and then decides the action: unchecked unlocks and
            // checked locks, both at the cell saved by the last right-click.
            ctxLockUnlock.Checked = !ctxLockUnlock.Checked;
            if (false == ctxLockUnlock.Checked)
            {
                ResetCellFormula(fpGhgEmissions.ActiveSheet, _cellRow, _cellColumn);
            }
            else
            {
                SetAndLockCell (_cellRow , _cellColumn);
            }
        }

        // Unlock the cell, restoring a checkbox value from its formula.
        private void ResetCellFormula (SheetView sheet , int cellRow , int cellColumn)
        {
            Cell cell = sheet.Cells[cellRow, cellColumn];
            // A cell that is not locked is left alone, so repeated or bulk unlocks change nothing
            // on it.
            if (Opex.IsCellLocked(cell))
            {
                Opex.UnlockCell(cell);
                // PRQA S 5690 ++
                _cellValue = null;
                // PRQA S 5690 --
                
                var formula = cell.GetFormula();
                // After unlocking, a checkbox cell whose formula is TRUE() or FALSE() also gets
                // the matching boolean value, so the box shows the right state.
                if (formula == "TRUE()")
                {
                    cell.Value = true;
                }
                else if (formula == "FALSE()")
                {
                    cell.Value = false;
                }
            }
        }

        // Lock an editable cell with its formula.
        private void SetAndLockCell (int cellRow , int cellColumn)
        {
            Cell cell = fpGhgEmissions.ActiveSheet.Cells[cellRow, cellColumn];

            // Checkbox cells get their TRUE() or FALSE() formula first, so the check below finds a
            // formula to lock with.
            if (false == Opex.IsCellLocked(cell))
            {
                // The un-pressed checkbox as a formula of FALSE()
                // The pressed checkbox has a formula of TRUE()
                if (cell.Text == "True")
                {
                    cell.SetFormula ("TRUE()");
                }
                else if (cell.Text == "False")
                {
                    cell.SetFormula ("FALSE()");
                }
            }

            // Lock contents based on formulae in cells.
            string formula = cell.GetFormula();
            string styleName = cell.StyleName;
            // A cell is locked only if it has a formula, its style starts with Ed and it is not
            // locked yet; an Ed cell holding a plain value with no formula stays unlocked.
            if (false == string.IsNullOrEmpty(formula) && styleName.StartsWith ("Ed") && false == Opex.IsCellLocked(cell))
            {
                Opex.LockCell(cell, formula);
            }
        }

        private void ctxInsertComment_Click(object sender , EventArgs e)
        {
            Cell cell = fpGhgEmissions.ActiveSheet.Cells[_cellRow, _cellColumn];
            // The comment dialog opens empty, and the comment is stored only when the user
            // confirms with OK.
            frmUserComment.Output commentResult = frmUserComment.Show(this, string.Empty);

            if (DialogResult.OK == commentResult.Result)
            {
                UserComment userComment = new UserComment(commentResult.Comment);
                Opex.SetUserComment(cell, userComment);
            }
        }

        private void ctxEditComment_Click(object sender , EventArgs e)
        {
            Cell cell = fpGhgEmissions.ActiveSheet.Cells[_cellRow, _cellColumn];

            // Does nothing if the cell has no comment; otherwise the dialog opens with the
            // existing text.
            if (Opex.HasUserComment(cell))
            {
                frmUserComment.Output commentResult = frmUserComment.Show(this, Opex.GetUserComment(cell).CommentText);

                if (DialogResult.OK == commentResult.Result)
                {
                    UserComment userComment = new UserComment(commentResult.Comment);
                    Opex.SetUserComment(cell, userComment);
                }
            }
        }

        private void ctxDeleteComment_Click(object sender , EventArgs e)
        {
            Cell cell = fpGhgEmissions.ActiveSheet.Cells[_cellRow, _cellColumn];

            // This item is offered only for a locked cell that has a comment, as set up in
            // fpGhgEmissions_CellClick.
            Opex.DeleteUserComment(cell);
        }

        private void fpGhgEmissions_TextTipFetch(object sender , TextTipFetchEventArgs e)
        {
            SheetView sheet = fpGhgEmissions.ActiveSheet;
            Cell cell = sheet.Cells[e.Row, e.Column];

            // The cell's note, if any, becomes the floating tip; a null or empty note hides the
            // tip.
            string note = cell.Note;
            if (false == string.IsNullOrEmpty(note))
            {
                e.ShowTip = true;
                e.TipText = note;
            }
            else
            {
                e.ShowTip = false;
            }
        }

        // Used if the check box is clicked, not if a cell with a checkbox is clicked into.
        private void fpGhgEmissions_ButtonClicked(object sender , EditorNotifyEventArgs e)
        {
            // Stopping edit mode commits the checkbox state at once; the cell is then made active
            // and selected again.
            if (e.EditingControl is FarPoint.Win.FpCheckBox)
            {
                fpGhgEmissions.StopCellEditing();
                fpGhgEmissions.ActiveSheet.SetActiveCell(e.Row, e.Column);
                fpGhgEmissions.ActiveSheet.AddSelection(e.Row, e.Column, 1, 1);
            }
        }

        private void ctxLockLockAll_Click(object sender , EventArgs e)
        {
            // Only the first selection range is processed; e.g. a range at row 4, column 2 with 3
            // rows and 2 columns covers rows 4 to 6 and columns 2 to 3. SetAndLockCell skips any
            // cell it cannot lock.
            CellRange selection = fpGhgEmissions.ActiveSheet.GetSelection(0);
            if (null != selection)
            {
                int rowStart     = selection.Row;
                int rowEnd       = selection.Row + selection.RowCount - 1;
                int columnStart = selection.Column;
                int columnEnd   = selection.Column + selection.ColumnCount - 1;
                // Layout is suspended so the loop does not relayout the control for each cell.
                fpGhgEmissions.SuspendLayout();
                for (int r = rowStart; r <= rowEnd; r++)
                {
                    for (int c = columnStart; c <= columnEnd; c++)
                    {
                        SetAndLockCell(r, c);
                    }
                }

                fpGhgEmissions.ResumeLayout();
            }
        }

        private void ctxLockUnlockAll_Click(object sender , EventArgs e)
        {
            // Each cell in the first selection range goes to ResetCellFormula, which ignores cells
            // that are not locked.
            CellRange selection = fpGhgEmissions.ActiveSheet.GetSelection(0);
            if (null != selection)
            {
                int rowStart     = selection.Row;
                int rowEnd       = selection.Row + selection.RowCount - 1;
                int columnStart = selection.Column;
                int columnEnd   = selection.Column + selection.ColumnCount - 1;
                fpGhgEmissions.SuspendLayout();
                for (int r = rowStart; r <= rowEnd; r++)
                {
                    for (int c = columnStart; c <= columnEnd; c++)
                    {
                        ResetCellFormula(fpGhgEmissions.ActiveSheet, r, c);
                    }
                }

                fpGhgEmissions.ResumeLayout();
            }
        }

        /// <summary>
        /// Shows or hides the column and row headers of the active sheet together; the checkbox
        /// itself is hidden in the designer.
        /// </summary>
        private void chkShowHeadings_Click (object sender , EventArgs e)
        {
            fpGhgEmissions.ActiveSheet.ColumnHeaderVisible = chkShowHeadings.Checked;
            fpGhgEmissions.ActiveSheet.RowHeaderVisible = chkShowHeadings.Checked;
        }

        // Whenever editing a combo cell the edit mode is cancelled at cell click, and then started again - it fires off the EditOn & Off events.
        private void fpGhgEmissions_EditModeStarting(object sender , EditModeStartingEventArgs e)
        {
            // Fires before the editor opens. It records the active cell and lifts its formula out,
            // so the editor works on a plain value, and keeps that formula in
            // _FormulaBeforeEditing for the Change, ComboCloseUp, EditingCanceled and EditError
            // handlers to lock with or write back.
            _CellBeingEdited = fpGhgEmissions.ActiveSheet.ActiveCell;
            _FormulaBeforeEditing = string.Empty;

            if (false == Opex.IsCellLocked (_CellBeingEdited))
            {
                // The checkbox is really a combo box with two values TRUE() and FALSE(), so we need to set the formula BEFORE it changes in the combo.
                if (_CellBeingEdited.Text == "True")
                {
                    _CellBeingEdited.SetFormula ("TRUE()");
                }
                else if (_CellBeingEdited.Text == "False")
                {
                    _CellBeingEdited.SetFormula ("FALSE()");
                }
            }

            string currentFormula = _CellBeingEdited.GetFormula();
            if (String.IsNullOrEmpty (currentFormula) == false)
            {
                _FormulaBeforeEditing = currentFormula;
                // Clearing the formula lets the user type over a calculated cell; the handler that
                // ends the edit must lock with _FormulaBeforeEditing or write it back.
                _CellBeingEdited.SetFormula (string.Empty);
            }
        }

        private void _Workbook_EditModeOn (object sender , EventArgs e)
        {
            // Not every cell has an editor, so the subscription happens only when one exists.
            if (null != _CellBeingEdited.Editor)
            {
                _CellBeingEdited.Editor.EditingCanceled += Editor_EditingCanceled;
            }
        }

        private void _Workbook_EditModeOff (object sender , EventArgs e)
        {
            // Unsubscribing when edit mode ends keeps one editor from gathering a handler for each
            // edit.
            if (null != _CellBeingEdited.Editor)
            {
                _CellBeingEdited.Editor.EditingCanceled -= Editor_EditingCanceled;
            }
        }

        private void Editor_EditingCanceled (object sender , EventArgs e)
        {
            // A cancelled edit puts the lifted formula back without locking, so the cell shows its
            // calculated value again.
            if (_FormulaBeforeEditing != string.Empty)
            {
                _CellBeingEdited.SetFormula(_FormulaBeforeEditing);
                _FormulaBeforeEditing = string.Empty;
            }
        }

        private void fpGhgEmissions_EditError (object sender , EditErrorEventArgs e)
        {
            if (_FormulaBeforeEditing != string.Empty)
            {
                // Only a failed validation restores the formula here; other edit errors leave
                // _FormulaBeforeEditing as it is.
                if (e.EditError == EditError.ValidationFailed)
                {
                    _CellBeingEdited.SetFormula(_FormulaBeforeEditing);
                    _FormulaBeforeEditing = string.Empty;
                }
            }
        }
        #endregion Methods - Event Handlers - Spread

        #region Methods - Printing and Export

        /// <summary>
        /// Wraps the section in a one-item OverallReport named GHG emissions and shows either the
        /// preview or the print dialog; when no printer is set up it only warns.
        /// </summary>
        private void DoPrintReport(GhgEmissionsReportSection reportSection, bool preview)
        {
            if (ReportDocument.PrinterAvailable)
            {
                OverallReportItem[] reportItems = new OverallReportItem[]
                                                  {
                                                      new OverallReportItem("GHG emissions", reportSection)
                                                  };

                // The report is disposed once the modal dialog returns.
                using (OverallReport report = new OverallReport(reportItems))
                {
                    report.DocumentName = "GHG emissions";

                    if (preview)
                    {
                        report.ShowPrintPreviewDialog(this);
                    }
                    else
                    {
                        report.ShowPrintDialog(this);
                    }
                }
            }
            else
            {
                MessageBox.Show(this, @"There is currently no printer set up. Add a printer and try again.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The default file name joins the project name with a fixed suffix and is placed in the
        /// user's other-data folder.
        /// </summary>
        private void ExportToExcel()
        {
            string exportPath = _project.ProjectName + " - GHG emissions.xls";
            exportPath = Path.Combine(UserData.GetOtherDataFolder(), exportPath);

            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = @"Microsoft Excel Workbook|*.xls";
                dlg.RestoreDirectory = true;
                dlg.InitialDirectory = UserData.GetOtherDataFolder();
                dlg.FileName = exportPath;
                dlg.Title = @"Export to Microsoft Excel workbook";

                if (DialogResult.OK == dlg.ShowDialog(this))
                {
                    string returnFile = dlg.FileName;

                    if (returnFile != string.Empty)
                    {
                        string folder = returnFile;

                        // The chosen file's folder is remembered for next time when the last
                        // backslash comes after index 1; e.g. D:\Out\p.xls stores D:\Out.
                        if (folder.LastIndexOf(@"\") > 1)
                        {
                            folder = folder.Substring(0, folder.LastIndexOf(@"\"));
                            UserData.SetOtherDataFolder(folder);
                        }

                        try
                        {
                            // A separate spreadsheet control with no tab strip receives the export
                            // worksheet, built from a new GhgEmissions that is given the current
                            // locked-cell edits, so the file includes local locks.
                            FpSpread spread = new FpSpread();
                            spread.TabStripPolicy = FarPoint.Win.Spread.TabStripPolicy.Never;

                            OpexStore modifiedOpex = GetEdits();
                            GhgEmissions ghgEmissions = new GhgEmissions(_project, null, modifiedOpex);

                            spread.Sheets.Add(ghgEmissions.GetExportWorksheet());

                            // Any failure while building or saving, including an exception from
                            // GetEdits, is shown in a message box instead of escaping the handler.
                            spread.SaveExcel(returnFile);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(this, @"Unable to save export file." + Environment.NewLine + @"(" + ex.Message + @")", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
        }

        #endregion Methods - Printing and Export

        #region Methods - Helpers

        // Unlock all cells from edit.
        private void UnlockAllEdits()
        {
            // Automatic calculation is turned off while cells are unlocked one by one and back on
            // for each sheet afterwards, so the sheet does not recalculate after every single
            // unlock.
            fpGhgEmissions.SuspendLayout();
            foreach (SheetView sheet in fpGhgEmissions.Sheets)
            {
                sheet.AutoCalculation = false;
                
                for (int r = 0; r < sheet.RowCount; ++r)
                {
                    for (int c = 0; c < sheet.ColumnCount; ++c)
                    {
                        if (Opex.IsCellLocked(sheet.Cells[r, c]))
                        {
                            ResetCellFormula(sheet, r, c);
                        }
                    }
                }

                sheet.AutoCalculation = true;
            }
            fpGhgEmissions.ResumeLayout();
        }

        // Returns a new OpexValue equal in value to that of visible cell in the case, 
        // with correct value, path, and user comment. If the cell has no value, then
        // null is returned.
        private OpexValue CreateValue(Cell cell)
        {
            // A cell with no OPEX node, or whose node value is not an OpexItemValue, gives null.
            OpexValue value = null;
            OpexNode node = Opex.GetOpexNode(cell);
            OpexItemValue opexValue = node?.Value as OpexItemValue;

            if (null != opexValue)
            {
                // create reference ID
                string referenceId = node.Path.ToString();

                // get cell value as a string
                string scv = string.Empty;
                // The raw value is parsed by the node's declared type, and a value that fails to
                // parse gives null, so that cell is left out of the edits; e.g. a Real node
                // holding 3.5 yields an OpexValue of 3.5 under the node's path.
                object cv = cell.Value;
                if (null != cv)
                {
                    scv = cv.ToString();
                }

                switch (opexValue.Type)
                {
                    case QValueType.Real:
                        {
                            double doubleValue;
                            if (double.TryParse(scv, out doubleValue))
                            {
                                value = new OpexValue(referenceId, doubleValue);
                            }
                            break;
                        }
                    case QValueType.Integer:
                        {
                            int int32Value;
                            if (int.TryParse(scv, out int32Value))
                            {
                                value = new OpexValue(referenceId, int32Value);
                            }
                            break;
                        }
                    case QValueType.Text:
                        {
                            // Text values take the displayed text, not the raw value.
                            value = new OpexValue(referenceId, cell.Text);
                            break;
                        }
                    case QValueType.Boolean:
                        {
                            bool boolValue;
                            // Booleans parse the string form of the value, which for a checkbox
                            // cell is True or False.
                            if (bool.TryParse(scv, out boolValue))
                            {
                                value = new OpexValue(referenceId, boolValue);
                            }
                            break;
                        }
                    default:
                        {
                            // Any other value type raises an exception instead of being skipped.
                            throw new InvalidOperationException(string.Format("Unsupported OPEX value type ({0})", opexValue.Type));
                        }
                }

                // The cell's user comment is attached through IUserComment only when a value was
                // created.
                IUserComment commentedValue = value;
                if (null != commentedValue)
                {
                    commentedValue.UserComment = Opex.GetUserComment(cell);
                }
            }

            return value;
        }

        /// <summary>
        /// Builds the printable section from the project and a new OpexStore of the currently
        /// locked cells.
        /// </summary>
        private GhgEmissionsReportSection GhgEmissionsReportSectionWithLocalChanges()
        {
            OpexStore edits = GetEdits();

            return new GhgEmissionsReportSection(_project, null, edits , true);
        }

        private void SetHelpTopic()
        {
            string helpTopic;

            // The profile's OffOn property selects the offshore pages when true and the onshore
            // pages otherwise; both paths are relative.
            if (_project.FieldDevProfile.Properties["OffOn"].ToBoolean())
            {
                helpTopic = @".\" + @"QUESTOR_Offshore" +
                    @"\" + @"Modelling_an_Offshore_Field" +
                    @"\" + @"GHG Emissions" +
                    @"\" + @"GHG_Emissions_About.htm";
            }
            else
            {
                helpTopic = @".\" + @"QUESTOR_Onshore" +
                    @"\" + @"Modelling_an_Onshore_Field" +
                    @"\" + @"GHG Emissions" +
                    @"\" + @"GHG_Emissions_About.htm";
            }

            HelpTopic = helpTopic;
        }

        /// <summary>
        /// Runs once, after the 10 ms interval that starts when DisplayRows enables the timer. It
        /// activates and selects column 1 of the last frozen row and scrolls so the first unfrozen
        /// row is at the top; e.g. a FrozenRowCount of 11 activates row 10 and puts row 11 at the
        /// top.
        /// </summary>
        private void Timer1_Tick(object sender, EventArgs e)
        {
            SheetView sheet = fpGhgEmissions.ActiveSheet;

            int frozenRowCount = sheet.FrozenRowCount;
            int frozen_Row_Count = (0 == frozenRowCount ? 0 : frozenRowCount - 1);

            sheet.SetActiveCell(frozen_Row_Count, 1);
            sheet.AddSelection(frozen_Row_Count, 1, 1, 1);

            fpGhgEmissions.SetViewportTopRow(0, frozenRowCount);
            // Cancel is enabled only when no rows are frozen; while rows are frozen, OnOK is the
            // way back.
            cmdCancel.Enabled = (0 == frozenRowCount);

            Timer1.Enabled = false; // do this once, then leave alone.
        }

        /// <summary>
        /// Shows rows topRow to btmRow, hides all other rows and freezes rows up to and including
        /// topRow; e.g. topRow 10 and btmRow 20 in a 50-row sheet hide rows 0 to 9 and 21 to 49 and
        /// set FrozenRowCount to 11. A topRow of 0 unfreezes all rows instead.
        /// </summary>
        private void DisplayRows(SheetView worksheet, int topRow, int btmRow)
        {
            // Hide all rows from row 0 through the row above the top row to be displayed.

            if (topRow >= 1)
            {
                // Guarded because a top row of 0 has no rows above it.
                worksheet.Rows[0, topRow - 1].Visible = false;
            }

            // Show all rows within the section, i.e the section that's under the pressed button.

            if (topRow >= 0 && btmRow >= topRow + 1)
            {
                worksheet.Rows[topRow, btmRow].Visible = true;
            }

            // Hide all rows after the bottom row in the section, if there are there any. The test prevents an exception being thrown by the worksheet.

            if (btmRow < worksheet.RowCount - 1)
            {
                worksheet.Rows[btmRow + 1, worksheet.RowCount - 1].Visible = false;
            }

            if (topRow == 0)
            {
                worksheet.FrozenRowCount = 0;
            }
            else
            {
                // Store the original number of frozen rows, so we can react properly when the dialog's OK button is pressed.
                worksheet.Cells[0 , 0].Tag = worksheet.FrozenRowCount;
                worksheet.FrozenRowCount = topRow + 1; // Allow the user to change rows by keeping bottommost heading row visible.
            }

            // Run this off a timer so the freezing waits for the sheet to get going.

            Timer1.Enabled = true;
        }

        #endregion Methods - helpers

        #region Methods - Event Handlers - Dialog

        /// <summary>
        /// While a section is displayed, restores the rows altered 
        /// and the rows frozen instead of closing the dialog. 
        /// </summary>
        protected override void OnOK(CancelEventArgs e)
        {
            // The rows shown again run from the stored count to the bottom pointer of that row,
            // the same pair of tags that Init reads; e.g. a stored count of 3 whose row 3 tag is
            // 12 shows rows 3 to 12. With no frozen rows, e.Cancel is left unchanged.
            SheetView sheet = fpGhgEmissions.ActiveSheet;
            
            if (sheet.FrozenRowCount != 0) // A section is displayed, so the dialog stays open.
            {
                // The original frozen row count.
                int frozenRowCount = (int) sheet.Cells[0 , 0].Tag;
                
                // The bottommost row to display.
                int row = (int) sheet.Cells[frozenRowCount , ColBottomOfSectionPointer].Tag;
                // PRQA S 3358 1

                if (row > 0)
                {
                    // re-show the rows.
                    DisplayRows (sheet , frozenRowCount , row);
                }

                // Cancel the close this dialog
                e.Cancel = true;
            }
        }

        #endregion Methods - Event Handlers - Dialog

        #region Methods - Resource management

        /// <summary>
        /// Disposes the designer's components container, which holds the context menu, the image
        /// list and the timer, before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components;
        private FarPoint.Win.Spread.SheetView fpGhgEmissions_Sheet1;
        public FpSpreadWithClipboardFix fpGhgEmissions;
        private ImageList imlToolbarMain;
        private ToolBar tbrMain;
        private ToolBarButton tbnSep1;
        private ToolBarButton tbnPrint;
        private ToolBarButton tbnPrintPreview;
        private ToolBarButton tbnSep2;
        private ToolBarButton tbnExcelExport;
        private ContextMenuStrip ctxLock;
        private ToolStripMenuItem ctxLockUnlock;
        private ToolStripMenuItem ctxInsertComment;
        private ToolStripMenuItem ctxEditComment;
        private ToolStripMenuItem ctxDeleteComment;
        private TextBox txtCellValues;
        private ToolStripMenuItem ctxLockLockAll;
        private ToolStripMenuItem ctxLockUnlockAll;
        private ToolBarButton tbnUnlockAll;
        /// <summary>
        /// Hidden in the designer; its click shows or hides both header bands of the active sheet.
        /// </summary>
        private CheckBox chkShowHeadings;
        private ToolBarButton toolBarButton1;
        /// <summary>
        /// Has a 10 ms interval; DisplayRows enables it and its first tick disables it again.
        /// </summary>
        private Timer Timer1;


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FarPoint.Win.Spread.DefaultFocusIndicatorRenderer defaultfocusindicatorrenderer1 = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultscrollbarrenderer1 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultscrollbarrenderer2 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGhgEmissions));
            this.fpGhgEmissions_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.fpGhgEmissions = new RalnoTo.Questor.CoreUI.FpSpreadWithClipboardFix();
            this.ctxLock = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctxLockUnlock = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxInsertComment = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxEditComment = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxDeleteComment = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxLockLockAll = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxLockUnlockAll = new System.Windows.Forms.ToolStripMenuItem();
            this.imlToolbarMain = new System.Windows.Forms.ImageList(this.components);
            this.tbrMain = new System.Windows.Forms.ToolBar();
            this.tbnSep1 = new System.Windows.Forms.ToolBarButton();
            this.tbnPrint = new System.Windows.Forms.ToolBarButton();
            this.tbnPrintPreview = new System.Windows.Forms.ToolBarButton();
            this.tbnSep2 = new System.Windows.Forms.ToolBarButton();
            this.tbnExcelExport = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
            this.tbnUnlockAll = new System.Windows.Forms.ToolBarButton();
            this.txtCellValues = new System.Windows.Forms.TextBox();
            this.chkShowHeadings = new System.Windows.Forms.CheckBox();
            this.Timer1 = new System.Windows.Forms.Timer(this.components);
            this.pnlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpGhgEmissions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpGhgEmissions_Sheet1)).BeginInit();
            this.ctxLock.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.chkShowHeadings);
            this.pnlButtons.Controls.Add(this.txtCellValues);
            this.pnlButtons.Location = new System.Drawing.Point(0, 622);
            this.pnlButtons.Size = new System.Drawing.Size(883, 38);
            this.pnlButtons.Controls.SetChildIndex(this.cmdCancel, 0);
            this.pnlButtons.Controls.SetChildIndex(this.cmdOK, 0);
            this.pnlButtons.Controls.SetChildIndex(this.txtCellValues, 0);
            this.pnlButtons.Controls.SetChildIndex(this.chkShowHeadings, 0);
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(4104, 8);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(4183, 8);
            // 
            // fpGhgEmissions
            // 
            this.fpGhgEmissions.AccessibleDescription = "";
            this.fpGhgEmissions.AllowCellOverflow = true;
            this.fpGhgEmissions.AllowEditOverflow = true;
            this.fpGhgEmissions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fpGhgEmissions.AutoClipboard = false;
            this.fpGhgEmissions.BorderCollapse = FarPoint.Win.Spread.BorderCollapse.Collapse;
            this.fpGhgEmissions.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fpGhgEmissions.CellNoteIndicatorVisible = false;
            this.fpGhgEmissions.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpGhgEmissions.EditModeReplace = true;
            this.fpGhgEmissions.EnableCrossSheetReference = false;
            this.fpGhgEmissions.FocusRenderer = defaultfocusindicatorrenderer1;
            this.fpGhgEmissions.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.fpGhgEmissions.HorizontalScrollBar.Name = "";
            this.fpGhgEmissions.HorizontalScrollBar.Renderer = defaultscrollbarrenderer1;
            this.fpGhgEmissions.HorizontalScrollBar.TabIndex = 0;
            this.fpGhgEmissions.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpGhgEmissions.Location = new System.Drawing.Point(0, 26);
            this.fpGhgEmissions.Name = "fpGhgEmissions";
            this.fpGhgEmissions.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpGhgEmissions.ScrollBarTrackPolicy = FarPoint.Win.Spread.ScrollBarTrackPolicy.Both;
            this.fpGhgEmissions.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpGhgEmissions_Sheet1});
            this.fpGhgEmissions.Size = new System.Drawing.Size(871, 596);
            this.fpGhgEmissions.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.fpGhgEmissions.TabIndex = 1;
            this.fpGhgEmissions.TabStop = false;
            this.fpGhgEmissions.TabStripInsertTab = false;
            this.fpGhgEmissions.TabStripPolicy = FarPoint.Win.Spread.TabStripPolicy.AsNeeded;
            this.fpGhgEmissions.TextTipPolicy = FarPoint.Win.Spread.TextTipPolicy.Floating;
            this.fpGhgEmissions.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.fpGhgEmissions.VerticalScrollBar.Name = "";
            this.fpGhgEmissions.VerticalScrollBar.Renderer = defaultscrollbarrenderer2;
            this.fpGhgEmissions.VerticalScrollBar.TabIndex = 5;
            this.fpGhgEmissions.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpGhgEmissions.EditModeStarting += new FarPoint.Win.Spread.EditModeStartingEventHandler(this.fpGhgEmissions_EditModeStarting);
            this.fpGhgEmissions.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpGhgEmissions_Change);
            this.fpGhgEmissions.EnterCell += new FarPoint.Win.Spread.EnterCellEventHandler(this.fpGhgEmissions_EnterCell);
            this.fpGhgEmissions.TextTipFetch += new FarPoint.Win.Spread.TextTipFetchEventHandler(this.fpGhgEmissions_TextTipFetch);
            this.fpGhgEmissions.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpGhgEmissions_CellClick);
            this.fpGhgEmissions.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpGhgEmissions_ButtonClicked);
            this.fpGhgEmissions.ComboCloseUp += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpGhgEmissions_ComboCloseUp);
            this.fpGhgEmissions.EditError += new FarPoint.Win.Spread.EditErrorEventHandler(this.fpGhgEmissions_EditError);
            // 
            // fpGhgEmissions_Sheet1
            // 
            this.fpGhgEmissions_Sheet1.Reset();
            this.fpGhgEmissions_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpGhgEmissions_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpGhgEmissions_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpGhgEmissions_Sheet1.ColumnFooter.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpGhgEmissions_Sheet1.ColumnFooter.DefaultStyle.Parent = "HeaderDefault";
            this.fpGhgEmissions_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpGhgEmissions_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpGhgEmissions_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpGhgEmissions_Sheet1.ColumnFooterSheetCornerStyle.Parent = "RowHeaderDefault";
            this.fpGhgEmissions_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpGhgEmissions_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpGhgEmissions_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpGhgEmissions_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpGhgEmissions_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpGhgEmissions_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpGhgEmissions_Sheet1.FilterBar.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpGhgEmissions_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
            this.fpGhgEmissions_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpGhgEmissions_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpGhgEmissions_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpGhgEmissions_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
            this.fpGhgEmissions_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpGhgEmissions_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpGhgEmissions_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpGhgEmissions_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            this.fpGhgEmissions_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpGhgEmissions_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpGhgEmissions_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpGhgEmissions_Sheet1.SheetCornerStyle.Parent = "RowHeaderDefault";
            this.fpGhgEmissions_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.fpGhgEmissions_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // ctxLock
            // 
            this.ctxLock.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctxLockUnlock,
            this.ctxInsertComment,
            this.ctxEditComment,
            this.ctxDeleteComment,
            this.ctxLockLockAll,
            this.ctxLockUnlockAll});
            this.ctxLock.Name = "ctxMenu";
            this.ctxLock.Size = new System.Drawing.Size(163, 136);
            // 
            // ctxLockUnlock
            // 
            this.ctxLockUnlock.Name = "ctxLockUnlock";
            this.ctxLockUnlock.Size = new System.Drawing.Size(162, 22);
            this.ctxLockUnlock.Text = "Locked";
            this.ctxLockUnlock.Click += new System.EventHandler(this.ctxLockUnlock_Click);
            // 
            // ctxInsertComment
            // 
            this.ctxInsertComment.Name = "ctxInsertComment";
            this.ctxInsertComment.Size = new System.Drawing.Size(162, 22);
            this.ctxInsertComment.Text = "Insert comment";
            this.ctxInsertComment.Click += new System.EventHandler(this.ctxInsertComment_Click);
            // 
            // ctxEditComment
            // 
            this.ctxEditComment.Name = "ctxEditComment";
            this.ctxEditComment.Size = new System.Drawing.Size(162, 22);
            this.ctxEditComment.Text = "Edit comment";
            this.ctxEditComment.Click += new System.EventHandler(this.ctxEditComment_Click);
            // 
            // ctxDeleteComment
            // 
            this.ctxDeleteComment.Name = "ctxDeleteComment";
            this.ctxDeleteComment.Size = new System.Drawing.Size(162, 22);
            this.ctxDeleteComment.Text = "Delete comment";
            this.ctxDeleteComment.Click += new System.EventHandler(this.ctxDeleteComment_Click);
            // 
            // ctxLockLockAll
            // 
            this.ctxLockLockAll.Name = "ctxLockLockAll";
            this.ctxLockLockAll.Size = new System.Drawing.Size(162, 22);
            this.ctxLockLockAll.Text = "Lock all";
            this.ctxLockLockAll.Click += new System.EventHandler(this.ctxLockLockAll_Click);
            // 
            // ctxLockUnlockAll
            // 
            this.ctxLockUnlockAll.Name = "ctxLockUnlockAll";
            this.ctxLockUnlockAll.Size = new System.Drawing.Size(162, 22);
            this.ctxLockUnlockAll.Text = "Unlock all";
            this.ctxLockUnlockAll.Click += new System.EventHandler(this.ctxLockUnlockAll_Click);
            // 
            // imlToolbarMain
            // 
            this.imlToolbarMain.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlToolbarMain.ImageStream")));
            this.imlToolbarMain.TransparentColor = System.Drawing.Color.Magenta;
            this.imlToolbarMain.Images.SetKeyName(0, "");
            this.imlToolbarMain.Images.SetKeyName(1, "");
            this.imlToolbarMain.Images.SetKeyName(2, "");
            this.imlToolbarMain.Images.SetKeyName(3, "Unlock all.ico");
            // 
            // tbrMain
            // 
            this.tbrMain.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tbnSep1,
            this.tbnPrint,
            this.tbnPrintPreview,
            this.tbnSep2,
            this.tbnExcelExport,
            this.toolBarButton1,
            this.tbnUnlockAll});
            this.tbrMain.ButtonSize = new System.Drawing.Size(16, 16);
            this.tbrMain.Divider = false;
            this.tbrMain.DropDownArrows = true;
            this.tbrMain.ImageList = this.imlToolbarMain;
            this.tbrMain.Location = new System.Drawing.Point(0, 0);
            this.tbrMain.Name = "tbrMain";
            this.tbrMain.ShowToolTips = true;
            this.tbrMain.Size = new System.Drawing.Size(883, 26);
            this.tbrMain.TabIndex = 12;
            this.tbrMain.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbrMain_ButtonClick);
            // 
            // tbnSep1
            // 
            this.tbnSep1.Name = "tbnSep1";
            this.tbnSep1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tbnPrint
            // 
            this.tbnPrint.ImageIndex = 0;
            this.tbnPrint.Name = "tbnPrint";
            this.tbnPrint.Tag = "Print";
            this.tbnPrint.ToolTipText = "Print GHG emissions report";
            // 
            // tbnPrintPreview
            // 
            this.tbnPrintPreview.ImageIndex = 1;
            this.tbnPrintPreview.Name = "tbnPrintPreview";
            this.tbnPrintPreview.Tag = "PrintPreview";
            this.tbnPrintPreview.ToolTipText = "Preview GHG emissions report";
            // 
            // tbnSep2
            // 
            this.tbnSep2.Name = "tbnSep2";
            this.tbnSep2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tbnExcelExport
            // 
            this.tbnExcelExport.ImageIndex = 2;
            this.tbnExcelExport.Name = "tbnExcelExport";
            this.tbnExcelExport.Tag = "ExcelExport";
            this.tbnExcelExport.ToolTipText = "Export GHG emissions report to Excel workbook";
            // 
            // toolBarButton1
            // 
            this.toolBarButton1.Name = "toolBarButton1";
            this.toolBarButton1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tbnUnlockAll
            // 
            this.tbnUnlockAll.ImageKey = "Unlock all.ico";
            this.tbnUnlockAll.Name = "tbnUnlockAll";
            this.tbnUnlockAll.Tag = "UnlockAll";
            this.tbnUnlockAll.ToolTipText = "Unlock all GHG emission values";
            // 
            // txtCellValues
            // 
            this.txtCellValues.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCellValues.Location = new System.Drawing.Point(144, 6);
            this.txtCellValues.Name = "txtCellValues";
            this.txtCellValues.ReadOnly = true;
            this.txtCellValues.Size = new System.Drawing.Size(496, 20);
            this.txtCellValues.TabIndex = 3;
            this.txtCellValues.Visible = false;
            // 
            // chkShowHeadings
            // 
            this.chkShowHeadings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkShowHeadings.AutoSize = true;
            this.chkShowHeadings.Location = new System.Drawing.Point(40, 8);
            this.chkShowHeadings.Name = "chkShowHeadings";
            this.chkShowHeadings.Size = new System.Drawing.Size(99, 17);
            this.chkShowHeadings.TabIndex = 4;
            this.chkShowHeadings.Text = "Show headings";
            this.chkShowHeadings.UseVisualStyleBackColor = true;
            this.chkShowHeadings.Visible = false;
            this.chkShowHeadings.Click += new System.EventHandler(this.chkShowHeadings_Click);
            // 
            // Timer1
            // 
            this.Timer1.Interval = 10;
            this.Timer1.Tick += new System.EventHandler(this.Timer1_Tick);
            // 
            // frmGhgEmissions
            // 
            this.AcceptButton = null;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = null;
            this.ClientSize = new System.Drawing.Size(883, 660);
            this.ControlBox = false;
            this.Controls.Add(this.tbrMain);
            this.Controls.Add(this.fpGhgEmissions);
            this.MinimumSize = new System.Drawing.Size(400, 300);
            this.Name = "frmGhgEmissions";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "GHG emissions";
            this.Controls.SetChildIndex(this.pnlButtons, 0);
            this.Controls.SetChildIndex(this.fpGhgEmissions, 0);
            this.Controls.SetChildIndex(this.tbrMain, 0);
            this.pnlButtons.ResumeLayout(false);
            this.pnlButtons.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpGhgEmissions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpGhgEmissions_Sheet1)).EndInit();
            this.ctxLock.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Methods - Resource management
    } // PRQA S 1727
    // PRQA S 1012 --
}// PRQA S 1050
