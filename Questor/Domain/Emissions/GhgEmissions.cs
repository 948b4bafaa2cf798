/*
 * Builds a GHG emissions report as a spreadsheet sheet for a project and overlays stored user
 * edits on it. The constructors set up external data from the project and an optional OPEX, plus a
 * root structure node. Each worksheet request calls Create, which hangs a Report node under that
 * root and has GhgEmissionsReport build the sheet. The sheet then goes into a new FpSpread, named
 * styles are created, and stored values are written into the cells. Each stored value is matched
 * by key to a structure item, which gives its cell location and value type.
 */
using System;
using System.Collections.Generic;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Emissions
{
    /// <summary>
    /// This is the root object for the GHG Emissions calculations.
    /// </summary>
    public class GhgEmissions
    {
        /// <summary>
        /// Delegates with a null OPEX, which is passed on to GhgExternalData unchanged.
        /// </summary>
        public GhgEmissions(QFieldDevProject project)
            : this(project, null)
        {
        }

        public GhgEmissions(QFieldDevProject project, Opex.Opex opex)
        {
            ExternalData = new GhgExternalData(project, opex);
            // The root node holds the Report node that Create adds, and stored value keys are
            // looked up under this root.
            Structure = new OpexNode(new OpexItem("GhgEmissions", "GhgEmissions"));
        }

        /// <summary>
        /// Initialize a GHG emissions report with local data from emissions structure.
        /// </summary>
        /// <param name="project"></param>
        /// <param name="opex"></param>
        /// <param name="localChanges"></param>
        public GhgEmissions(QFieldDevProject project, Opex.Opex opex, OpexStore localChanges)
            : this(project, opex)
        {
            // When non-null, these local changes replace the external locked values returned by
            // the GhgEmissionsChanges getter.
            GhgEmissionsChanges = localChanges;
        }

        /// <summary>
        /// Create the emissions report and hang it off the root node.
        /// </summary>
        public void Create()
        {
            OpexNode node = Structure.Add(new OpexItem("Report", "Report"));
            // The report builder gets the new node, and ApplyStoredValue later resolves keys under
            // Structure.Root, so only items reachable from the root can receive stored values.
            var calculations = new GhgEmissionsReport(ExternalData, node);
            _reportSheetView = calculations.ReportSheet();
        }

        /// <summary>
        /// Named style keys used for report cells; SetEditedCell and SetUserComment derive further
        /// names from them by appending "E" or "CE".
        /// </summary>
        internal static class ReportStyles
        {
            internal const string Filler = "filler";
            // New styles
            internal const string ReportHeading = "bldBlkOnWht";
            internal const string ProjectTitle = "projectName";
            internal const string FlatText = "flatText";
            internal const string GrayLabelBoxed = "labelBoxed";
            internal const string GrayLabelBoxedLeft = "labelBoxedLeft";
            internal const string GrayLabelBoxedRight = "labelBoxedRight";
            internal const string GrayLabelBoxedCentered = "labelBoxedCentered";
            internal const string Value0dp = "No0dp";
            internal const string Value2dp = "No2dp";
            internal const string ValueText = "ValueText";
            internal const string EdtValue0dp = "EdtValue0dp";
            internal const string EdtLargeValue0dp = "EdtLargeValue0dp";
            internal const string EdtValue2dp = "EdtValue2dp";
            internal const string EdtValue10KMax2dp = "EdtValue10KMax2dp";
            internal const string EdCheckbox = "EdCheckbox";
        }

        public OpexNode Structure { get; }

        /// <summary>
        /// Returns <c>true</c> if OPEX has content to report. It may not have calculated.       
        /// </summary>
        /// <param name="project"></param>
        /// <returns></returns>
        public static bool IsReportAvailable(QFieldDevProject project)
        {
            // True when the project has either offshore or onshore components, whether or not
            // anything has been calculated.
            return project.HasOffshoreComponents || project.HasOnshoreComponents;
        }

        public SheetView GetReportWorksheet()
        {
            return CreateWorksheet(false);
        }

        public SheetView GetReportWorksheet(bool monochrome)
        {
            return CreateWorksheet(monochrome);
        }

        public SheetView GetExportWorksheet()
        {
            // Builds a full colour report; the loop below then visits every cell.
            var exportWorksheet = GetReportWorksheet(false);

            for (int row = 0; row < exportWorksheet.RowCount; row++)
            {
                for (int column = 0; column < exportWorksheet.ColumnCount; column++)
                {
                    var cell = exportWorksheet.Cells[row, column];

                    if (cell.CellType is HyperLinkCellType hyperLinkCell)
                    {
                        // Each hyperlink cell becomes a plain text cell that keeps the link's
                        // text, so the export carries no live links.
                        cell.CellType = new TextCellType();
                        cell.Text = hyperLinkCell.Text;
                    }
                }
            }

            return exportWorksheet;
        }

        private SheetView _reportSheetView;

        private SheetView CreateWorksheet(bool monochrome)
        {
            // Create runs on every call, so each worksheet request rebuilds the report sheet from
            // the external data.
            Create();

            var sheet = new FpSpread();
            sheet.Sheets.Clear();
            sheet.Sheets.Add(_reportSheetView);

            // The styles are created before the stored values are applied, because applying them
            // switches cells to the "E" and "CE" variants of their style names.
            SheetStyles.CreateNamedStyles(sheet, monochrome, 9.0F, 8.25F);

            SheetView worksheet = sheet.ActiveSheet;

            ApplyStoredValues(worksheet, GhgEmissionsChanges.Values);

            return worksheet;
        }

        private OpexStore _ghgEmissionChanges;

        private OpexStore GhgEmissionsChanges
        {
            // Falls back to the external data's locked values when no local changes were given.
            get { return _ghgEmissionChanges ?? ExternalData.GhgEmissionsLockedValues;}
            set { _ghgEmissionChanges = value; }
        }

        private GhgExternalData ExternalData { get; }

        /// <summary>
        /// Only attaches a comment to locked cells and does nothing for a null comment; unlocked
        /// cells are skipped silently. A cell with no OpexCellData tag throws.
        /// </summary>
        public static void SetUserComment(Cell cell, UserComment userComment)
        {
            // Do not set the comment to null
            if (userComment == null)
            {
                return;
            }

            var data = GetCellData(cell);

            if (data == null)
            {
                throw new InvalidOperationException("No cell data for setting user comment.");
            }

            if (data.IsLocked)
            {
                data.SetUserComment(userComment);
                cell.Note = userComment.ToString();

                // Switch to editable / comment style
                string style = cell.StyleName;

                // Moves the cell to its comment style, for example "No2dpE" becomes "No2dpCE" and
                // "No2dp" becomes "No2dpCE", so the suffix is never doubled.
                if (style.EndsWith("E"))
                {
					style = style.Substring(0,style.Length-1) + "CE";
				}
                else
                {
					style += "CE";   
                }

                cell.StyleName = style;
            }
        }

        /// <summary>
        /// Return emissions report cell data for given cell.
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        private static OpexCellData GetCellData(Cell cell)
        {
            // Returns null when the tag is missing or of another type, which SetUserComment treats
            // as an error.
            return cell.Tag as OpexCellData;
        }

        private void ApplyStoredValues(SheetView worksheet, IEnumerable<OpexValue> storedValues)
        {
            bool autoCalc = worksheet.AutoCalculation;
            // Automatic calculation is switched off while many cells are written and set back to
            // its earlier state afterwards.
            worksheet.AutoCalculation = false;

            var root = Structure.Root;

            // Iterate over stored values, not over the opex structure.
            // The opex structure may contain modifiable data that is not in sync
            // with the stored values. Changes to such stored values should not be applied.
            foreach (OpexValue val in storedValues)
            {
                // The key is rebuilt from the stored "Key" property, and values whose key is not
                // in the structure are skipped.
                var key = new OpexKey(val.Properties["Key"].ToString());

                if (!root.Contains(key))
                {
                    continue;
                }

                ApplyStoredValue(worksheet, val);
            }

            worksheet.AutoCalculation = autoCalc;
        }

        private void ApplyStoredValue(SheetView worksheet, OpexValue val)
        {
            var key = new OpexKey(val.Properties["Key"].ToString());

            var root = Structure.Root;

            if (!root.Contains(key))
            {
                return;
            }

            // Only structure entries holding an OpexItemValue have a cell location, so other
            // entries are ignored.
            if (!(root[key].Value is OpexItemValue opexItemValue))
            {
                return;
            }

			int row = opexItemValue.Location.Row;

            // Stored rows beyond the sheet's row count are dropped instead of being written.
            if (row >= worksheet.Rows.Count)
            {
                return;
            }

            Cell cell = worksheet.Cells[row, opexItemValue.Location.Column];

            switch (opexItemValue.Type)
            {
                case QValueType.Real:
                    SetEditedCell(cell, val.Properties["Value"].ToDouble());
                    break;
                case QValueType.Integer:
                    SetEditedCell(cell, val.Properties["Value"].ToInt());
                    break;
                case QValueType.Text:
                    SetEditedCell(cell, val.Properties["Value"].ToString());
                    break;
                case QValueType.Boolean:
                    SetEditedCell(cell, val.Properties["Value"].ToBoolean());
                    break;
                default:
                    throw new InvalidOperationException($"Unsupported OPEX value type {opexItemValue.Type}");
            }

            // The stored value also carries the user comment, which is applied after the cell
            // value and edited style are set.
            IUserComment userComment = val;
            SetUserComment(cell, userComment.UserComment);
        }

        private static void SetEditedCell(Cell cell, object cellValue)
        {
            // Check if C&C workbook ASC stored "True" or "False" string in tag 
            // and replace that string with proper Excel formula "TRUE" or "FALSE".            
            if (cell.Text == "True")
            {
                // A literal "True" or "False" text is turned into the matching boolean formula, so
                // the check below then sees a formula and locks the cell.
                cell.SetFormula("TRUE()");
            }
            else if (cell.Text == "False")
            {
                cell.SetFormula("FALSE()");
            }

            if (!string.IsNullOrEmpty(cell.GetFormula()))
            {
                Opex.Opex.LockCell(cell);
            }

            // First set value then the style to prevent an exception due to mismatch
            // between value and cell format.
            cell.Value = cellValue;

            // Marks the cell as edited once, for example "No0dp" becomes "No0dpE", while a style
            // already ending in "E" stays as it is.
            if (!cell.StyleName.EndsWith("E"))
            {
                cell.StyleName += "E";
            }            
        }
    }
}
