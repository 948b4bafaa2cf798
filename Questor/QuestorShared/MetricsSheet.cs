/*
 * Builds a FarPoint spreadsheet that lays out a MetricsReport as a printable table. The table has
 * a title, an optional block of name/value headings, column headings frozen at the top, the
 * report's top-level metric items, then each section with its items and nested subsections. Each
 * public call first rebuilds the workbook's named styles with DefineStyles, then
 * CreateMetricsReport sizes a new sheet from RequiredRows and writes the fixed header rows. It
 * then hands the row cursor to a Pagination object that every item and section writer advances.
 * Pagination places page breaks as rows are used, moving a break back to a recent section or
 * subsection header row when one lies on the current page.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.Metrics;

namespace RalnoTo.Questor.QuestorShared
{
    /// <summary>
    /// Holds one FpSpread for its lifetime. Every CreateWorkbook or CreateWorksheet call adds
    /// another sheet to it rather than starting a new workbook.
    /// </summary>
    public class MetricsSheet
    {
        #region Declarations and Constructors

        /// <summary>
        /// Layout of columns 0 to 6, built once in the constructor. The same array drives column
        /// widths and column heading text and styles.
        /// </summary>
        private ColumnData[] _ColumnData;

        public MetricsSheet()
        {
            SetColumnData();
        }

        /// <summary>
        /// Created with the object and never replaced, so sheets from repeated calls accumulate
        /// here and share one set of named styles.
        /// </summary>
        private FpSpread _Workbook = new FpSpread();
        /// <summary>
        /// The sheet currently being written. The private writers all read this field, so they are
        /// only valid after CreateMetricsReport has assigned it.
        /// </summary>
        private SheetView _sheet;
        /// <summary>
        /// Row cursor for the sheet being written. It is created part way through
        /// CreateMetricsReport, once the frozen heading rows are known.
        /// </summary>
        private Pagination _pagination;

        private class ColumnData
        {
            public int ColumnNumber;
            public string Heading;
            public int ColumnWidth;

            public ColumnData()
            {
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns the whole internal workbook with the new metrics sheet made active. Any sheets
        /// from earlier calls on this instance are still in it.
        /// </summary>
        public FpSpread CreateWorkbook(MetricsReport metricsReport, bool monochrome)
        {
            // Define Standard Styles before creating any sheets
            DefineStyles(_Workbook, monochrome);

            // Now create metrics report
            SheetView sheet = CreateMetricsReport(metricsReport);

            // Select metrics report
            _Workbook.ActiveSheet = sheet;

            return _Workbook;
        }

        /// <summary>
        /// Returns only the new sheet, although it is still added to the internal workbook. Styles
        /// are redefined first because the sheet's cells refer to them by name.
        /// </summary>
        public SheetView CreateWorksheet(MetricsReport metricsReport, bool monochrome)
        {
            // Define Standard Styles before creating any new sheets
            DefineStyles(_Workbook, monochrome);

            // Now create metrics report
            return CreateMetricsReport(metricsReport);
        }

        #endregion

        #region Create Interface

        /// <summary>
        /// Rows are written top-down with a local counter for the fixed header area and with
        /// _pagination for all data rows. Every row this method uses must be counted by
        /// RequiredRows, or the writes run past RowCount.
        /// </summary>
        private SheetView CreateMetricsReport(MetricsReport metricsReport)
        {
            // Declare new sheet and add to workbook
            _sheet = new SheetView();
            // Added to the workbook before any styling so that the named styles registered on the
            // workbook apply to this sheet's cells.
            _Workbook.Sheets.Add(_sheet);

            // Set row count
            int numberOfRows = RequiredRows(metricsReport);
            // For a report with 2 headings, 3 top-level items and no sections this is 4 + (2 + 2)
            // + 3 = 11 rows. The last data row then lands on index 10.
            _sheet.RowCount = numberOfRows;

            // Set column count
            int numberOfColumns = 8;
            // Columns 0 to 6 come from _ColumnData. Column 7 is never written and keeps the
            // default width.
            _sheet.ColumnCount = numberOfColumns;

            // Set the background of all cells
            _sheet.Cells[0, 0, _sheet.RowCount - 1, _sheet.ColumnCount - 1].ParentStyleName = Styles.MainBackground;

            // Do not display grid lines
            _sheet.HorizontalGridLine = new GridLine(GridLineType.None);
            _sheet.VerticalGridLine = new GridLine(GridLineType.None);

            // Set row 0 height
            _sheet.Rows[0].Height = 5;

            // Set column widths
            foreach (ColumnData columnData in _ColumnData)
            {
                // Widths are temporarily 8 narrower, floored at 0, so the preferred heights
                // measured while rows are written are taken at these narrower widths. The full
                // widths are restored at the end of this method.
                _sheet.Columns[columnData.ColumnNumber].Width = Math.Max((columnData.ColumnWidth) - 8, 0);
            }

            // Metric report start from row 1 as 0 consumed above
            int workingRow = 0;

            // Title
            _sheet.Cells[++workingRow, 1].ColumnSpan = 2;
            // The title spans columns 1 and 2 in row 1. Row 0 stays as a thin 5-high strip.
            _sheet.Cells[workingRow, 1].ParentStyleName = Styles.MainTitle;
            _sheet.Cells[workingRow, 1].Value = "PROJECT METRICS";
            // Doubles whatever default height the row has; SetPreferredRowHeight is not applied to
            // the title.
            _sheet.Rows[workingRow].Height = _sheet.Rows[workingRow].Height * 2;
            workingRow++;

            // Report Headings
            if (metricsReport.Headings != null)
            {
                // The first heading row uses these styles; later rows switch to the _RowN
                // variants, which differ only in which border edges they draw.
                string titleName = Styles.ReportHeading_Title;
                string titleValue = Styles.ReportHeading_Value;

                foreach (MetricsHeading heading in metricsReport.Headings)
                {
                    // Pre-increment leaves row 2 blank between the title and the first heading, so
                    // N headings occupy rows 3 to N+2.
                    _sheet.Cells[++workingRow, 1].ParentStyleName = titleName;
                    _sheet.Cells[workingRow, 1].Value = heading.Name;
                    _sheet.Cells[workingRow, 2].ParentStyleName = titleValue;
                    _sheet.Cells[workingRow, 2].Value = heading.Value;
                    SetPreferredRowHeight(workingRow);

                    titleName = Styles.ReportHeading_Title_RowN;
                    titleValue = Styles.ReportHeading_Value_RowN;
                }

                // Leaves one blank row after the headings and moves to the column heading row.
                // With N headings the column headings land on row N+4; with no headings they sit
                // on row 2, right under the title.
                workingRow += 2;
            }

            // Column headings
            string style = Styles.ReportHeading_Title;
            // A blank-heading column (0 or 3) gets no heading style and keeps the background. It
            // also resets the style, so the next titled column starts with the full-border
            // ReportHeading_Title. With the current layout, columns 1 and 4 get
            // ReportHeading_Title and columns 2, 5 and 6 get ColumnHeading_ColN.
            foreach (ColumnData columnData in _ColumnData)
            {
                _sheet.Cells[workingRow, columnData.ColumnNumber].Value = columnData.Heading;
                if (columnData.Heading.Length == 0)
                {
                    style = Styles.ReportHeading_Title;
                }
                else
                {
                    _sheet.Cells[workingRow, columnData.ColumnNumber].ParentStyleName = style;
                    style = Styles.ColumnHeading_ColN;
                }
            }

            // Freeze heading rows
            workingRow++;
            // A thin spacer row under the column headings. It is the last row frozen at the top.
            _sheet.Rows[workingRow].Height = 5;
            SetSmallRowStyles(workingRow);

            // Freezes every row from 0 through the spacer, so the title, headings and column
            // headings stay visible while scrolling.
            _sheet.FrozenRowCount = workingRow + 1;

            // Data starts on the first row below the frozen block. A page break is considered once
            // more than 23 rows past the current page start have been used.
            _pagination = new Pagination(_sheet, 23, _sheet.FrozenRowCount);

            SetSmallRowStyles(workingRow);

            // Metrics
            if (metricsReport.Items != null)
            {
                // Top-level items come before all sections, each taking one row.
                foreach (RalnoTo.Questor.Domain.Component.Metrics.MetricsItem metricItem in metricsReport.Items)
                {
                    CreateMetricsReportItem(metricItem);
                }
            }

            // Item Sections
            if (metricsReport.Sections != null)
            {
                foreach (MetricsSection section in metricsReport.Sections)
                {
                    CreateMetricsReportSection(section, 0);
                    // After each top-level section, the row the cursor now points to becomes a
                    // thin spacer. RequiredRows counts one such row per section.
                    _sheet.Rows[_pagination.CurrentRow].Height = 5;
                    SetSmallRowStyles(_pagination.CurrentRow);
                    _pagination.MetricNext();
                }
            }

            // Reset the background of the last used row
            _sheet.Cells[_pagination.CurrentRow - 1, 0, _pagination.CurrentRow - 1, _sheet.ColumnCount - 1].ParentStyleName = Styles.MainBackground;

            // When RequiredRows matches the rows used, CurrentRow - 1 is the sheet's last row; its
            // styles were just reset to the plain background above. This loop puts back the full
            // column widths that the narrowed measuring widths stood in for.
            foreach (ColumnData columnData in _ColumnData)
            {
                _sheet.Columns[columnData.ColumnNumber].Width = columnData.ColumnWidth;
            }

            return _sheet;
        }

        /// <summary>
        /// Writes one header row for the section, then its items, then its subsections recursively.
        /// A section's own items therefore always appear before any of its subsections.
        /// </summary>
        private void CreateMetricsReportSection(MetricsSection reportSection, int indentLevel)
        {
            SetItemDataRowStyles();

            // Two spaces per nesting level. For example, a subsection at level 2 is prefixed with
            // four spaces in column 1.
            string indent = new string(' ', 2 * indentLevel);
            _sheet.Cells[_pagination.CurrentRow, 1].Value = indent + reportSection.Name;
            SetPreferredRowHeight(_pagination.CurrentRow);

            // Only top-level sections are recorded as section headers in Pagination; every deeper
            // level is recorded as a subsection header. This choice feeds the page-break
            // placement.
            if (indentLevel == 0)
            {
                _pagination.SectionNext();
            }
            else
            {
                _pagination.ComponentTypeNext();
            }

            if (reportSection.Items != null)
            {
                foreach (MetricsItem item in reportSection.Items)
                {
                    CreateMetricsReportItem(item);
                }
            }

            if (reportSection.Sections != null)
            {
                foreach (MetricsSection subSection in reportSection.Sections)
                {
                    CreateMetricsReportSection(subSection, indentLevel + 1);
                }
            }
        }

        /// <summary>
        /// Writes one metric row at the cursor and then advances the cursor by one.
        /// </summary>
        private void CreateMetricsReportItem(MetricsItem metricItem)
        {
            SetMetricRowStyles();

            // Values above 100 get a number cell style with thousands separators and no decimal
            // places. Values of 100 or less keep the general cell type set by SetMetricRowStyles.
            if (metricItem.Value > 100)
            {
                _sheet.Cells[_pagination.CurrentRow, 4].ParentStyleName = Styles.Metric_LargeValue;
            }

            // Column 1 is styled but left empty on metric rows; the name sits in column 2, one
            // column to the right of section names.
            _sheet.Cells[_pagination.CurrentRow, 2].Text = metricItem.DisplayName;
            _sheet.Cells[_pagination.CurrentRow, 4].Value = Maths.RoundSigFig(metricItem.Value, 3);
            _sheet.Cells[_pagination.CurrentRow, 5].Value = metricItem.Units;
            _sheet.Cells[_pagination.CurrentRow, 6].Text = metricItem.Description;
            SetPreferredRowHeight(_pagination.CurrentRow);
            _pagination.MetricNext();
        }

        /// <summary>
        /// Only ever grows a row. For example, height 20 with a preferred height of 30 becomes 36
        /// (1.2 × 30), while a preferred height of 18 leaves it at 20.
        /// </summary>
        private void SetPreferredRowHeight(int WorkingRow)
        {
            float originalHeight = _sheet.Rows[WorkingRow].Height;
            float ActualRowHeight = _sheet.GetPreferredRowHeight(WorkingRow);
            if (ActualRowHeight > originalHeight)
            {
                _sheet.Rows[WorkingRow].Height = 1.2f * ActualRowHeight;
            }
        }

        /// <summary>
        /// Columns 0 and 3 are narrow spacers with empty headings. Code elsewhere treats an empty
        /// Heading as a spacer when styling the column headings.
        /// </summary>
        private void SetColumnData()
        {
            var data = new List<ColumnData>();
            data.Add(new ColumnData() { ColumnNumber = 0, Heading = string.Empty, ColumnWidth = 5 });
            data.Add(new ColumnData() { ColumnNumber = 1, Heading = "Item name", ColumnWidth = 200 });
            data.Add(new ColumnData() { ColumnNumber = 2, Heading = "Metric name", ColumnWidth = 250 });
            data.Add(new ColumnData() { ColumnNumber = 3, Heading = string.Empty, ColumnWidth = 5 });
            data.Add(new ColumnData() { ColumnNumber = 4, Heading = "Metric value", ColumnWidth = 85 });
            data.Add(new ColumnData() { ColumnNumber = 5, Heading = "Metric units", ColumnWidth = 85 });
            data.Add(new ColumnData() { ColumnNumber = 6, Heading = "Metric description", ColumnWidth = 370 });

            _ColumnData = data.ToArray();
        }

        #endregion

        #region Style Definitions

        /// <summary>
        /// Names linking cells to workbook named styles. A name used as a ParentStyleName needs a
        /// matching NamedStyle registered in DefineStyles.
        /// </summary>
        private static class Styles
        {
            public const string MainBackground = "MainBackground";
            public const string MainTitle = "MainTitle";
            public const string ReportHeading_Title = "ReportHeading_Title";
            public const string ReportHeading_Value = "ReportHeading_Value";
            public const string ReportHeading_Title_RowN = "ReportHeading_Title_RowN";
            public const string ReportHeading_Value_RowN = "ReportHeading_Value_RowN";
            public const string ColumnHeading_ColN = "ColumnHeading_ColN";
            public const string Item_Item = "Item_Item";
            public const string Item_Name = "Item_Name";
            public const string Item_Value = "Item_Value";
            public const string Metric_Item = "Metric_Item";
            public const string Metric_Name = "Metric_Name";
            public const string Metric_Value = "Metric_Value";
            public const string Metric_LargeValue = "Metric_LargeValue";
            public const string Metric_Unit = "Metric_Unit";
            public const string SmallRow = "SmallRow";
        }

        private static class Columns
        {
            public const int ItemName = 1;
            public const int Name = 2;
            public const int Value = 4;
            public const int Unit = 5;
            public const int Description = 6;
        }

        /// <summary>
        /// Clears and re-registers every named style on the workbook. Because styles are shared by
        /// name, the monochrome flag from the latest call sets the colours of these styles for
        /// every sheet in the workbook. In monochrome, the header and column-header colours become
        /// white, so only borders and text remain.
        /// </summary>
        private static void DefineStyles(FpSpread wbk, bool Monochrome)
        {
            // Define some colours
            Color headerColour = Monochrome ? Color.White : Color.LightGoldenrodYellow;
            Color columnHeaderColour = Monochrome ? Color.White : Color.Gainsboro;
            Color borderColour = Color.Black;
            Color fillColour = Color.White;

            // Create data types
            TextCellType titleTextType = new TextCellType();
            // Makes the title display in upper case regardless of the text written to the cell.
            titleTextType.CharacterCasing = CharacterCasing.Upper;

            // One wrapped-text cell type instance is shared by several styles below. Wrapped text
            // is what lets SetPreferredRowHeight grow rows for long names and descriptions.
            TextCellType wrappedTextType = new TextCellType();
            wrappedTextType.Multiline = true;
            wrappedTextType.WordWrap = true;

            // Clear workbook styles
            wbk.NamedStyles.Clear();

            // Main background
            NamedStyle mainBackground = new NamedStyle(Styles.MainBackground);
            mainBackground.BackColor = headerColour;
            mainBackground.ForeColor = Color.Black;
            mainBackground.Locked = true;
            mainBackground.Font = new Font(FontFamily.GenericSansSerif, 8);
            mainBackground.HorizontalAlignment = CellHorizontalAlignment.Left;
            mainBackground.VerticalAlignment = CellVerticalAlignment.Center;
            wbk.NamedStyles.Add(mainBackground);

            // Title
            NamedStyle title = new NamedStyle(Styles.MainTitle);
            title.BackColor = headerColour;
            title.ForeColor = borderColour;
            title.Locked = true;
            title.Font = new Font(FontFamily.GenericSansSerif, 18);
            title.HorizontalAlignment = CellHorizontalAlignment.Left;
            title.VerticalAlignment = CellVerticalAlignment.Center;
            title.CellType = titleTextType;
            wbk.NamedStyles.Add(title);

            // Report Headings
            NamedStyle subheading_ColN = new NamedStyle(Styles.ReportHeading_Title);
            subheading_ColN.BackColor = columnHeaderColour;
            subheading_ColN.ForeColor = Color.Black;
            subheading_ColN.Locked = true;
            subheading_ColN.HorizontalAlignment = CellHorizontalAlignment.Left;
            subheading_ColN.VerticalAlignment = CellVerticalAlignment.Center;
            subheading_ColN.CellType = new TextCellType();
            subheading_ColN.Font = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular);
            // The first heading row draws all four border flags. The _RowN variants below differ
            // from it only in these flags.
            subheading_ColN.Border = new LineBorder(Color.Black, 1, true, true, true, true);
            wbk.NamedStyles.Add(subheading_ColN);

            // Column heading
            NamedStyle columnHeading_ColN = new NamedStyle(Styles.ColumnHeading_ColN);
            columnHeading_ColN.BackColor = columnHeaderColour;
            columnHeading_ColN.ForeColor = Color.Black;
            columnHeading_ColN.Locked = true;
            columnHeading_ColN.HorizontalAlignment = CellHorizontalAlignment.Left;
            columnHeading_ColN.VerticalAlignment = CellVerticalAlignment.Center;
            columnHeading_ColN.CellType = new TextCellType();
            columnHeading_ColN.Font = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular);
            columnHeading_ColN.Border = new LineBorder(Color.Black, 1, false, true, true, true);
            wbk.NamedStyles.Add(columnHeading_ColN);

            // Report heading title (subsequent rows)
            NamedStyle title_Col1Style1 = new NamedStyle(Styles.ReportHeading_Title_RowN);
            title_Col1Style1.BackColor = columnHeaderColour;
            title_Col1Style1.ForeColor = Color.Black;
            title_Col1Style1.Locked = true;
            title_Col1Style1.HorizontalAlignment = CellHorizontalAlignment.Left;
            title_Col1Style1.VerticalAlignment = CellVerticalAlignment.Center;
            title_Col1Style1.CellType = new TextCellType();
            title_Col1Style1.Font = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular);
            title_Col1Style1.Border = new LineBorder(Color.Black, 1, true, false, true, true);
            wbk.NamedStyles.Add(title_Col1Style1);

            // Report heading value (top row only)
            NamedStyle subheading_ColN1RowN = new NamedStyle(Styles.ReportHeading_Value);
            subheading_ColN1RowN.BackColor = fillColour;
            subheading_ColN1RowN.ForeColor = Color.Black;
            subheading_ColN1RowN.Locked = true;
            subheading_ColN1RowN.HorizontalAlignment = CellHorizontalAlignment.Right;
            subheading_ColN1RowN.VerticalAlignment = CellVerticalAlignment.Center;
            subheading_ColN1RowN.CellType = wrappedTextType;
            subheading_ColN1RowN.Font = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular);
            subheading_ColN1RowN.Border = new LineBorder(Color.Black, 1, false, true, true, true);
            wbk.NamedStyles.Add(subheading_ColN1RowN);

            // Report heading value (subsequent rows)
            NamedStyle subheading_ColN2RowN = new NamedStyle(Styles.ReportHeading_Value_RowN);
            subheading_ColN2RowN.BackColor = fillColour;
            subheading_ColN2RowN.ForeColor = Color.Black;
            subheading_ColN2RowN.Locked = true;
            subheading_ColN2RowN.HorizontalAlignment = CellHorizontalAlignment.Right;
            subheading_ColN2RowN.VerticalAlignment = CellVerticalAlignment.Center;
            subheading_ColN2RowN.CellType = wrappedTextType;
            subheading_ColN2RowN.Font = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular);
            subheading_ColN2RowN.Border = new LineBorder(Color.Black, 1, false, false, true, true);
            wbk.NamedStyles.Add(subheading_ColN2RowN);

            // Item Row
            NamedStyle item_Item = new NamedStyle(Styles.Item_Item);
            item_Item.BackColor = columnHeaderColour;
            item_Item.ForeColor = Color.Black;
            item_Item.Locked = true;
            item_Item.HorizontalAlignment = CellHorizontalAlignment.Left;
            item_Item.VerticalAlignment = CellVerticalAlignment.Center;
            item_Item.CellType = wrappedTextType;
            item_Item.Font = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular);
            item_Item.Border = new LineBorder(Color.Black, 1, true, false, true, true);
            wbk.NamedStyles.Add(item_Item);

            // Item name
            NamedStyle item_ItemFrom = new NamedStyle(Styles.Item_Name);
            item_ItemFrom.BackColor = fillColour;
            item_ItemFrom.ForeColor = Color.Black;
            item_ItemFrom.Locked = true;
            item_ItemFrom.HorizontalAlignment = CellHorizontalAlignment.Left;
            item_ItemFrom.VerticalAlignment = CellVerticalAlignment.Center;
            item_ItemFrom.CellType = wrappedTextType;
            item_ItemFrom.Font = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular);
            item_ItemFrom.Border = new LineBorder(Color.Black, 1, false, false, true, true);
            wbk.NamedStyles.Add(item_ItemFrom);

            // Item value
            NamedStyle item_ItemTo = new NamedStyle(Styles.Item_Value);
            item_ItemTo.BackColor = fillColour;
            item_ItemTo.ForeColor = Color.Black;
            item_ItemTo.Locked = true;
            item_ItemTo.HorizontalAlignment = CellHorizontalAlignment.Left;
            item_ItemTo.VerticalAlignment = CellVerticalAlignment.Center;
            item_ItemTo.CellType = new TextCellType();
            item_ItemTo.Font = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular);
            item_ItemTo.Border = new LineBorder(Color.Black, 1, true, false, true, true);
            wbk.NamedStyles.Add(item_ItemTo);

            // Metric item
            NamedStyle metricValue_Item = new NamedStyle(Styles.Metric_Item);
            metricValue_Item.BackColor = columnHeaderColour;
            metricValue_Item.ForeColor = Color.Black;
            metricValue_Item.Locked = true;
            metricValue_Item.HorizontalAlignment = CellHorizontalAlignment.Left;
            metricValue_Item.VerticalAlignment = CellVerticalAlignment.Center;
            metricValue_Item.CellType = wrappedTextType;
            metricValue_Item.Font = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular);
            metricValue_Item.Border = new LineBorder(Color.Black, 1, true, false, true, true);
            wbk.NamedStyles.Add(metricValue_Item);


            NamedStyle metricValue_Name = new NamedStyle(Styles.Metric_Name);
            metricValue_Name.BackColor = columnHeaderColour;
            metricValue_Name.ForeColor = Color.Black;
            metricValue_Name.Locked = true;
            metricValue_Name.HorizontalAlignment = CellHorizontalAlignment.Left;
            metricValue_Name.VerticalAlignment = CellVerticalAlignment.Center;
            metricValue_Name.CellType = wrappedTextType;
            metricValue_Name.Font = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular);
            metricValue_Name.Border = new LineBorder(Color.Black, 1, false, false, true, true);
            wbk.NamedStyles.Add(metricValue_Name);

            NamedStyle metricValue_Value = new NamedStyle(Styles.Metric_Value);
            metricValue_Value.BackColor = fillColour;
            metricValue_Value.ForeColor = Color.Black;
            metricValue_Value.Locked = true;
            metricValue_Value.HorizontalAlignment = CellHorizontalAlignment.Right;
            metricValue_Value.VerticalAlignment = CellVerticalAlignment.Center;
            // The general cell type used for values of 100 or less; larger values switch to the
            // number style defined next.
            metricValue_Value.CellType = new GeneralCellType();
            metricValue_Value.Font = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular);
            metricValue_Value.Border = new LineBorder(Color.Black, 1, true, false, true, true);
            wbk.NamedStyles.Add(metricValue_Value);

            NumberCellType largeValueType = new NumberCellType();
            largeValueType.ShowSeparator = true;
            largeValueType.DecimalPlaces = 0;

            NamedStyle metricLargeValue_Value = new NamedStyle(Styles.Metric_LargeValue);
            metricLargeValue_Value.BackColor = fillColour;
            metricLargeValue_Value.ForeColor = Color.Black;
            metricLargeValue_Value.Locked = true;
            metricLargeValue_Value.HorizontalAlignment = CellHorizontalAlignment.Right;
            metricLargeValue_Value.VerticalAlignment = CellVerticalAlignment.Center;
            metricLargeValue_Value.CellType = largeValueType;
            metricLargeValue_Value.Font = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular);
            metricLargeValue_Value.Border = new LineBorder(Color.Black, 1, true, false, true, true);
            wbk.NamedStyles.Add(metricLargeValue_Value);

            NamedStyle metricValue_Unit = new NamedStyle(Styles.Metric_Unit);
            metricValue_Unit.BackColor = fillColour;
            metricValue_Unit.ForeColor = Color.Black;
            metricValue_Unit.Locked = true;
            metricValue_Unit.HorizontalAlignment = CellHorizontalAlignment.Left;
            metricValue_Unit.VerticalAlignment = CellVerticalAlignment.Center;
            metricValue_Unit.CellType = wrappedTextType;
            metricValue_Unit.Font = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular);
            metricValue_Unit.Border = new LineBorder(Color.Black, 1, false, false, true, true);
            wbk.NamedStyles.Add(metricValue_Unit);

            // Used for spacer rows, with only one border flag set and the header background
            // colour.
            NamedStyle smallRow = new NamedStyle(Styles.SmallRow);
            smallRow.BackColor = headerColour;
            smallRow.ForeColor = Color.Black;
            smallRow.Locked = true;
            smallRow.HorizontalAlignment = CellHorizontalAlignment.Left;
            smallRow.VerticalAlignment = CellVerticalAlignment.Center;
            smallRow.CellType = new TextCellType();
            smallRow.Font = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular);
            smallRow.Border = new LineBorder(Color.Black, 1, false, false, false, true);
            wbk.NamedStyles.Add(smallRow);
        }

        /// <summary>
        /// Tracks the next row to write and decides where page breaks go. It remembers the row of
        /// the latest top-level section header and the latest subsection header.
        /// </summary>
        private class Pagination
        {
            private readonly SheetView _sht;
            private readonly int        _rowsPerPage;

            private int _currentPageStartIndex;
            private int _lastSystemIndex;
            private int _lastSubSystemIndex;
            private int _currentRow;

            /// <summary>
            /// The cursor and the first page start both begin at firstDataRow. The header indexes
            /// start at 0, which is below any data row.
            /// </summary>
            public Pagination(SheetView shtEquipmentList, int rowsPerPage, int firstDataRow)
            {
                _sht = shtEquipmentList;
                _rowsPerPage = rowsPerPage;
                _currentRow = firstDataRow;
                _currentPageStartIndex = _currentRow;
            }

            /// <summary>
            /// The cursor moves before the break check, and the header row is recorded only after
            /// it. A break triggered by this advance is therefore placed using earlier header rows,
            /// not this one.
            /// </summary>
            public void SectionNext()
            {
                _currentRow++;
                PageBreak();
                // Records the row this section header was just written on.
                _lastSystemIndex = _currentRow - 1;
            }

            public void ComponentTypeNext()
            {
                _currentRow++;
                PageBreak();
                _lastSubSystemIndex = _currentRow - 1;
            }

            public void MetricNext()
            {
                _currentRow++;
                PageBreak();
            }

            public int CurrentRow
            {
                get { return _currentRow; }
            }

            /// <summary>
            /// Runs after every advance. For example, with a page starting at row 10, the check
            /// first fires when the cursor reaches row 34.
            /// </summary>
            private void PageBreak()
            {

                if (_currentRow > _currentPageStartIndex + _rowsPerPage)
                {
                    // for two level pagination
                    if (_lastSubSystemIndex - _lastSystemIndex == 1)
                    {
                        // A section header directly followed by its subsection header: if the page
                        // already began at that section, start the new page at the cursor;
                        // otherwise move the page start back to the section header. For example,
                        // with a page start of 10, a section header on 20 and a subsection on 21,
                        // the new page starts at 20.
                        if (_currentPageStartIndex == _lastSystemIndex)
                        {
                            _currentPageStartIndex = _currentRow;
                        }
                        else
                        {
                            _currentPageStartIndex = _lastSystemIndex;
                        }
                    }
                    else if (_currentPageStartIndex == _lastSubSystemIndex)
                    {
                        // The page already began at the latest subsection header, so moving back
                        // would not help; the new page starts at the cursor.
                        _currentPageStartIndex = _currentRow;
                    }
                    else
                    {
                        // If a subsection header lies on the current page, the new page starts
                        // there; otherwise it starts at the cursor.
                        _currentPageStartIndex = _lastSubSystemIndex > _currentPageStartIndex ? _lastSubSystemIndex : _currentRow;
                    }
                    // The break flag goes on the row one above the chosen start index. After this,
                    // the next check compares the cursor against the new start plus the page
                    // length.
                    _sht.Rows[_currentPageStartIndex - 1].PageBreak = true;
                }
            }
        }

        /// <summary>
        /// Applies section-header styles to the cursor row. Columns 5 and 6 reuse Item_Name, and
        /// column 3 is left with the background.
        /// </summary>
        private void SetItemDataRowStyles()
        {
            _sheet.Cells[_pagination.CurrentRow, 1].ParentStyleName = Styles.Item_Item;
            _sheet.Cells[_pagination.CurrentRow, 2].ParentStyleName = Styles.Item_Name;
            _sheet.Cells[_pagination.CurrentRow, 4].ParentStyleName = Styles.Item_Value;
            _sheet.Cells[_pagination.CurrentRow, 5].ParentStyleName = Styles.Item_Name;
            _sheet.Cells[_pagination.CurrentRow, 6].ParentStyleName = Styles.Item_Name;
        }

        /// <summary>
        /// Applies metric-row styles to the cursor row before any values are written.
        /// CreateMetricsReportItem may then override column 4 for large values.
        /// </summary>
        private void SetMetricRowStyles()
        {
            _sheet.Cells[_pagination.CurrentRow, 1].ParentStyleName = Styles.Metric_Item;
            _sheet.Cells[_pagination.CurrentRow, 2].ParentStyleName = Styles.Metric_Name;
            _sheet.Cells[_pagination.CurrentRow, 4].ParentStyleName = Styles.Metric_Value;
            _sheet.Cells[_pagination.CurrentRow, 5].ParentStyleName = Styles.Metric_Unit;
            _sheet.Cells[_pagination.CurrentRow, 6].ParentStyleName = Styles.Metric_Unit;
        }

        /// <summary>
        /// Styles the cells of a spacer row; columns 0 and 3 keep the background.
        /// </summary>
        private void SetSmallRowStyles(int rowNo)
        {
            _sheet.Cells[rowNo, 1].ParentStyleName = Styles.SmallRow;
            _sheet.Cells[rowNo, 2].ParentStyleName = Styles.SmallRow;
            _sheet.Cells[rowNo, 4].ParentStyleName = Styles.SmallRow;
            _sheet.Cells[rowNo, 5].ParentStyleName = Styles.SmallRow;
            _sheet.Cells[rowNo, 6].ParentStyleName = Styles.SmallRow;
        }

        /// <summary>
        /// Must mirror the rows CreateMetricsReport consumes exactly, since the last-row reset and
        /// every write index depend on RowCount. The extra 2 with headings covers the blank row
        /// before and the blank row after the heading block.
        /// </summary>
        private int RequiredRows(MetricsReport metricsReport)
        {
            int rows = 4; // 1 for preceding blank row, 1 title row, 1 col header row, 1 following tiny row

            if (metricsReport.Headings != null)
            {
                rows += metricsReport.Headings.Count() + 2;
            }
            if (metricsReport.Items != null)
            {
                rows += metricsReport.Items.Count();
            }

            if (metricsReport.Sections != null)
            {
                // the thin spacer row that follows each section
                rows += metricsReport.Sections.Count();

                // Top-level items are counted above; each section adds its own header, items and
                // subsections.
                foreach (MetricsSection section in metricsReport.Sections)
                {
                    rows += SectionRequiredRows(section);
                }
            }
            
            return rows;

        }

        private int SectionRequiredRows(MetricsSection section)
        {
            // One header row plus one row per item at this level. Nested sections add their totals
            // recursively; for example, a section with 3 items and one subsection of 2 items needs
            // 1 + 3 + (1 + 2) = 7 rows.
            int rows = 1 + (section.Items != null ? section.Items.Count() : 0);

            if (section.Sections != null)
            {
                foreach (MetricsSection subsection in section.Sections)
                {
                    rows += SectionRequiredRows(subsection);
                }
            }

            return rows;
        }
        #endregion

    }
}
