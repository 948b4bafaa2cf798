using System;
using FarPoint.Win.Spread;
using RalnoTo.Questor.Domain.Project;

namespace RalnoTo.Questor.CoreUI.UserNotes
{
    /// <summary>
    /// The free-text notes a user keeps with a project. They are held by the project (its Notes)
    /// as text; for reports and exports they are laid out as a worksheet, one line a row.
    /// </summary>
    public class ProjectNotes
    {
        private const string _c_sSHEET_NAME = "Project notes";
        private const float _c_fCOLUMN_WIDTH = 600f;

        private string _Text;
        private FpSpread _Workbook;

        /// <summary>
        /// The notes of the given project (empty when it has none).
        /// </summary>
        public ProjectNotes(QFieldDevProject project)
        {
            this._Text = (project == null ? null : project.Notes as string) ?? string.Empty;
        }

        /// <summary>
        /// The notes, lines separated by new lines.
        /// </summary>
        public string Text
        {
            get { return this._Text; }
            set
            {
                this._Text = value ?? string.Empty;
                this._Workbook = null;
            }
        }

        /// <summary>
        /// True when there is nothing but white space in the notes.
        /// </summary>
        public bool IsEmpty
        {
            get { return string.IsNullOrWhiteSpace(this._Text); }
        }

        /// <summary>
        /// A workbook of one sheet holding the notes, one line a row.
        /// </summary>
        public FpSpread Workbook
        {
            get
            {
                if (this._Workbook == null)
                {
                    this._Workbook = this.CreateWorkbook();
                }
                return this._Workbook;
            }
        }

        /// <summary>
        /// The sheet of the workbook that holds the notes.
        /// </summary>
        public SheetView MainSheet
        {
            get { return this.Workbook.Sheets[0]; }
        }

        /// <summary>
        /// Stores the notes in the project.
        /// </summary>
        public void SaveToProject(QFieldDevProject project)
        {
            project.Notes = this.IsEmpty ? null : this._Text;
        }

        private FpSpread CreateWorkbook()
        {
            string[] lines = this._Text.Replace("\r\n", "\n").Split('\n');

            SheetView sheet = new SheetView(_c_sSHEET_NAME);
            sheet.ColumnCount = 1;
            sheet.RowCount = lines.Length;
            sheet.Columns[0].Width = _c_fCOLUMN_WIDTH;
            for (int row = 0; row < lines.Length; row++)
            {
                sheet.Cells[row, 0].Text = lines[row];
            }

            FpSpread workbook = new FpSpread();
            workbook.Sheets.Add(sheet);
            return workbook;
        }
    }
}
