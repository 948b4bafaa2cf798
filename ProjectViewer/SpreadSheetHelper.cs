/*
 * Renders a ReportSheet into a FarPoint Spread sheet for on-screen display, printing or export.
 * StyleMananager loads and caches one named-style collection per purpose from XAML resources.
 * SpreadSheetHelper creates the spread control and sheet view with those styles, then lays out the
 * report: row 0 and column 0 are margins, content starts at row START_ROW and column 1, one empty
 * row follows each section, and one margin column sits at the right. PopulateSheet runs clear,
 * size, fill, measure and refill with spans, then applies protection, outlining, freezing and a
 * print title by purpose, and that order matters.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Markup;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using BorderStyle = System.Windows.Forms.BorderStyle;
using ButtonState = System.Windows.Forms.ButtonState;
using Color = System.Drawing.Color;
using SystemColors = System.Drawing.SystemColors;
using LinkArea = System.Windows.Forms.LinkArea;

namespace RalnoTo.Questor.ProjectViewer
{
    public static class StyleMananager
    {
        #region Types & statics

        /// <summary>
        /// Relative paths resolved through Application.GetResourceStream, so the files must be
        /// packaged as application resources.
        /// </summary>
        private const string DISPLAY_STYLES_RESOURCE = @"Resources\SpreadStyles.display.xaml";
        private const string EXPORT_STYLES_RESOURCE = @"Resources\SpreadStyles.export.xaml";
        private const string PRINT_STYLES_RESOURCE = @"Resources\SpreadStyles.print.xaml";

        #endregion

        #region Variables

        private static NamedStyleCollection _displayStyles;
        private static NamedStyleCollection _exportStyles;
        private static NamedStyleCollection _printStyles;

        #endregion

        #region Properties

        /// <summary>
        /// Loaded on first access and then kept for the life of the process; each purpose has its
        /// own cache.
        /// </summary>
        private static NamedStyleCollection DisplayStyles
        {
            get
            {
                if (_displayStyles == null)
                {
                    _displayStyles = LoadStyles(DISPLAY_STYLES_RESOURCE);
                }

                return _displayStyles;
            }
        }

        private static NamedStyleCollection PrintStyles
        {
            get
            {
                if (_printStyles == null)
                {
                    _printStyles = LoadStyles(PRINT_STYLES_RESOURCE);
                }

                return _printStyles;
            }
        }

        private static NamedStyleCollection ExportStyles
        {
            get
            {
                if (_exportStyles == null)
                {
                    _exportStyles = LoadStyles(EXPORT_STYLES_RESOURCE);
                }

                return _exportStyles;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Purpose values outside the three cases throw InvalidOperationException.
        /// </summary>
        public static NamedStyleCollection GetStyles(SpreadSheetPurpose spreadSheetPurpose)
        {
            switch (spreadSheetPurpose)
            {
                case SpreadSheetPurpose.Display:
                    return DisplayStyles;
                case SpreadSheetPurpose.Print:
                    return PrintStyles;
                case SpreadSheetPurpose.Export:
                    return ExportStyles;
                default:
                    throw new InvalidOperationException("Unknown purpose type.");
            }
        }

        public static NamedStyle GetDefaultStyle(SpreadSheetPurpose spreadSheetPurpose)
        {
            NamedStyleCollection collection = null;

            switch (spreadSheetPurpose)
            {
                case SpreadSheetPurpose.Display:
                    collection = DisplayStyles;
                    break;
                case SpreadSheetPurpose.Print:
                    collection = PrintStyles;
                    break;
                case SpreadSheetPurpose.Export:
                    collection = ExportStyles;
                    break;
            }

            // Single needs exactly one style named "WhiteSpace" in the collection; finding none or
            // several throws InvalidOperationException.
            return collection.Cast<NamedStyle>().Single(s => s.Name == "WhiteSpace");
        }

        private static NamedStyleCollection LoadStyles(string resourceName)
        {
            // The XAML root must be a NamedStyleCollection, or the cast throws.
            return (NamedStyleCollection)XamlReader.Load(Application.GetResourceStream(new Uri(resourceName, UriKind.Relative)).Stream);
        }

        #endregion
    }

    public class SpreadSheetHelper
    {
        #region Constants

        /// <summary>
        /// Content starts at column 1 because column 0 is a margin.
        /// </summary>
        private const int START_COLUMN = 1;

        #endregion

        #region Member variables

        private ReportSheet _reportSheet;
        /// <summary>
        /// Shared by all helpers. Plain value cells get the full border; the value and unit pair
        /// get the two partial ones in SetBorder.
        /// </summary>
        private static IBorder _borderValue = new LineBorder(Color.Gray, 1);
        private static IBorder _borderValueWithUnit = new LineBorder(Color.Gray, 1, true, true, false, true);
        private static IBorder _borderUnit = new LineBorder(Color.Gray, 1, false, true, true, true);

        #endregion

        #region Properties

        private SheetView _spreadSheet;
        /// <summary>
        /// Number of rows above the content, which is also the index of the first content row.
        /// </summary>
        private int START_ROW = 1;

        #endregion

        #region Constructors

        private SpreadSheetHelper(ReportSheet reportSheet, SheetView spreadSheet)
        {
            _reportSheet = reportSheet;
            _spreadSheet = spreadSheet;
        }

        #endregion

        #region Methods

        public static FpSpread CreateSpread(SpreadSheetPurpose spreadSheetPurpose)
        {
            // Printed output gets no control border.
            var borderStyle = spreadSheetPurpose == SpreadSheetPurpose.Print ? BorderStyle.None : BorderStyle.FixedSingle;
            var spread = new FpSpread
            {
                BorderStyle = borderStyle,
                ColumnSplitBoxPolicy = SplitBoxPolicy.Never,
                HorizontalScrollBarPolicy = ScrollBarPolicy.AsNeeded,
                RowSplitBoxPolicy = SplitBoxPolicy.Never,
                ScrollBarTrackPolicy = ScrollBarTrackPolicy.Both,
                TabStop = false,
                VerticalScrollBarPolicy = ScrollBarPolicy.AsNeeded,
                BorderCollapse = BorderCollapse.Separate,
                Skin = DefaultSpreadSkins.Classic,
                VisualStyles = VisualStyles.Auto
            };

            return spread;
        }

        public static SheetView CreateSheetView(SpreadSheetPurpose spreadSheetPurpose)
        {
            // Both flags are true only for Export; Print uses white where the other purposes use
            // light goldenrod yellow.
            var showRowHeader = spreadSheetPurpose == SpreadSheetPurpose.Export;
            var appendColorNameToStyleName = spreadSheetPurpose == SpreadSheetPurpose.Export;
            var color = (spreadSheetPurpose == SpreadSheetPurpose.Print ? Color.White : Color.LightGoldenrodYellow);

            // The sheet view keeps its purpose in Tag, and the WhiteSpace default-style lookup
            // runs here through StyleMananager.
            var sheetView = new SheetView
                                {
                                    AllowGroup = true,
                                    ActiveSkin = new SheetSkin(
                                        "LockedValuesSkin",
                                        SystemColors.Control,
                                        Color.Empty,
                                        Color.Empty,
                                        Color.Empty,
                                        GridLines.Both,
                                        Color.Empty,
                                        Color.Empty,
                                        Color.Empty,
                                        Color.Empty,
                                        color,
                                        color,
                                        false,
                                        false,
                                        false,
                                        appendColorNameToStyleName,
                                        showRowHeader,
                                        "ColumnHeaderEnhanced",
                                        "RowHeaderEnhanced",
                                        "DataAreaDefault",
                                        "CornerEnhanced"),
                                    NamedStyles = StyleMananager.GetStyles(spreadSheetPurpose),
                                    DefaultStyle = StyleMananager.GetDefaultStyle(spreadSheetPurpose),
                                    Tag = spreadSheetPurpose
                                };

            return sheetView;
        }

        public static void PopulateSheet(ReportSheet reportSheet, SheetView spreadSheet, bool isDefaultComparisonSheet)
        {
            PopulateSheet(reportSheet, spreadSheet, SpreadSheetPurpose.Display, isDefaultComparisonSheet);
        }

        /// <summary>
        /// An empty ReportSheet returns at once, leaving the sheet untouched, including any earlier
        /// content.
        /// </summary>
        public static void PopulateSheet(ReportSheet reportSheet, SheetView spreadSheet, SpreadSheetPurpose purpose, bool isDefaultComparisonSheet)
        {
            if (reportSheet.Count == 0)
            {
                return;
            }

            var helper = new SpreadSheetHelper(reportSheet, spreadSheet);
            helper.ClearSheet();

            if (isDefaultComparisonSheet && purpose == SpreadSheetPurpose.Display)
            {
                // The link goes into row 0, above the content; only on-screen comparison sheets
                // get it.
                helper.AddChangeUnitSetButton();
            }

            // If no section has any rows, the sheet gets only the two margin columns.
            helper.DimensionSheet();
            // The first pass fills values without spans so that SetUpColumnsAndRows measures each
            // column from its own cells. The second pass writes the same values again and sets the
            // spans.
            helper.PopulateSheet(purpose == SpreadSheetPurpose.Print, false);
            helper.SetUpColumnsAndRows();
            helper.PopulateSheet(purpose == SpreadSheetPurpose.Print, true);
            if (purpose == SpreadSheetPurpose.Display)
            {
                // Protect makes locked cells read-only; the unit-set link cell is unlocked so it
                // stays clickable.
                helper.SetReadonly();
            }
            if (purpose != SpreadSheetPurpose.Print)
            {
                helper.ApplyOutlining();
                helper.FreezeTitle();
            }
            // Printed sheets skip outlining and frozen title rows but still freeze the first
            // columns.
            helper.FreezeFirstColumn();
            if (purpose == SpreadSheetPurpose.Print)
            {
                helper.AddSheetTitle();
            }
        }

        private void AddSheetTitle()
        {
            START_ROW++;
            // Puts the sheet name in row 0 across three columns, the row that display sheets use
            // for the unit-set link.
            _spreadSheet.Cells[0, 1].Text = _spreadSheet.SheetName;
            _spreadSheet.Cells[0, 1].StyleName = "SheetTitle";
            _spreadSheet.Cells[0, 1].ColumnSpan = 3;
        }

        private void AddChangeUnitSetButton()
        {
            var btn = _spreadSheet.Cells[0, 1];
            var text = "Click here to change the unit set";
            btn.CellType = new HyperLinkCellType
                               {
                                   Text = text,
                                   LinkArea = new LinkArea(0, text.Length),
                               };
            btn.Locked = false;
        }

        private void SetReadonly()
        {
            _spreadSheet.Protect = true;
        }

        private void SetUpColumnsAndRows()
        {
            foreach (Column column in _spreadSheet.Columns)
            {
                // Width comes from the cell contents at this point, before spans are applied.
                column.Width = column.GetPreferredWidth();
            }

            // Both margin columns get a fixed width of 15.
            _spreadSheet.Columns[0].Width = _spreadSheet.Columns[_spreadSheet.ColumnCount - 1].Width = 15;
            _spreadSheet.Cells[0, 0, _spreadSheet.RowCount - 1, _spreadSheet.ColumnCount - 1].ParentStyleName = "WhiteSpace";
        }

        private void ClearSheet()
        {
            // Clears data, outline groups and spans, so a sheet view reused for another report
            // keeps none of the old layout. DimensionSheet then resets the row and column counts.
            _spreadSheet.ClearRange(0, 0, _spreadSheet.RowCount, _spreadSheet.ColumnCount, false);
            _spreadSheet.ClearRangeGroup(true);
            _spreadSheet.ClearSpanCells();
        }

        private void DimensionSheet()
        {
            // Example: two sections of 3 and 2 rows with START_ROW 1 give 2+1+5 = 8 rows: row 0
            // margin, rows 1-3, blank row 4, rows 5-6, blank row 7. An empty section still adds
            // one row here, but PopulateSheet skips it without advancing, so that row stays unused
            // at the bottom.
            _spreadSheet.RowCount = _reportSheet.Count
                                    + START_ROW
                                    + _reportSheet.Select(c => c.Count).Sum();

            // Takes the widest row by total colspan and adds the two margin columns. Cells
            // spanning 1, 2 and 1 give 4, so 6 columns, with 0 and 5 as margins.
            _spreadSheet.ColumnCount = 2
                                       + _reportSheet.SelectMany(c => c).Select(r => r.Sum(c => c.Colspan)).DefaultIfEmpty(0).Max();
        }

        private void PopulateSheet(bool forPrint, bool setColumnSpan)
        {
            var currentR = START_ROW;
            for (int j = 0; j < _reportSheet.Count; j++)
            {
                var section = _reportSheet[j];
                if (section.Count == 0)
                {
                    continue;
                }

                for (int i = 0; i < section.Count; i++)
                {
                    var reportRow = section[i];
                    var colPosition = 0;
                    for (int k = 0; k < reportRow.Count; k++)
                    {
                        var reportCell = reportRow[k];
                        // Cell k goes to column 1 plus the colspans of the cells before it, so a
                        // cell spanning 2 pushes the next cell two columns right.
                        PopulateCell(_spreadSheet.Cells[currentR, colPosition + 1], reportCell, forPrint, setColumnSpan);

                        colPosition += reportCell.Colspan;
                    }

                    currentR++;
                }
                // Leaves a blank row after each non-empty section, matching the count in
                // DimensionSheet.
                currentR++;
            }
        }

        private void ApplyOutlining()
        {
            var currentR = START_ROW;
            for (int j = 0; j < _reportSheet.Count; j++)
            {
                var section = _reportSheet[j];
                if (section.Count == 0)
                {
                    continue;
                }

                // Groups every row of the section except its first, so the section title row stays
                // visible when the group collapses: a section in rows 5-7 groups rows 6-7. Title
                // sections are never grouped.
                var startRow = currentR + 1;
                var rowCount = section.Count - 1;
                if (!section.IsTitlesSection)
                {
                    _spreadSheet.AddRangeGroup(startRow, rowCount, true);
                }

                // Same advance as in PopulateSheet: the section's rows plus the blank row.
                currentR += section.Count + 1;
            }
        }

        private void FreezeTitle()
        {
            var titleSections = _reportSheet.TakeWhile(s => s.IsTitlesSection);
            // Freezes only the leading run of title sections. One title section of 4 rows gives 4
            // + 1 blank + START_ROW 1 = 6 frozen rows; a title section after a non-title one is
            // not frozen.
            _spreadSheet.FrozenRowCount = titleSections.Sum(s => s.Count) + titleSections.Count() + START_ROW;
        }

        private void FreezeFirstColumn()
        {
            // Two frozen columns: the margin and the first content column.
            _spreadSheet.FrozenColumnCount = START_COLUMN + 1;
        }

        private void PopulateCell(Cell cell, ReportSectionCell reportCell, bool forPrint, bool setColumnSpan)
        {
            cell.StyleName = reportCell.Style;
            cell.Value = reportCell.Value;
            if (setColumnSpan)
            {
                cell.ColumnSpan = reportCell.Colspan;
            }
            // On print any span wider than 2 collapses to one column; spans of 1 or 2 are kept.
            if (forPrint && cell.ColumnSpan > 2)
            {
                cell.ColumnSpan = 1;
            }

            SetBorder(cell, reportCell);
        }

        private void SetBorder(Cell cell, ReportSectionCell reportCell)
        {
            // Title cells get no border at all.
            if ("SectionTitle" == reportCell.Style || "SheetTitle" == reportCell.Style)
            {
                return;
            }

            var isInUnitColumn = reportCell.Style == "PropertyValueUnit";

            // The unit cell is filled after the value cell to its left, so setting that neighbour
            // here replaces the plain border the value cell has just received.
            if (isInUnitColumn)
            {
                cell.Border = _borderUnit;
                _spreadSheet.Cells[cell.Row.Index, cell.Column.Index - 1].Border = _borderValueWithUnit;
            }
            else
            {
                cell.Border = _borderValue;
            }
        }

        #endregion
    }
}
