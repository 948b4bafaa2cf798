/*
 * Lays out piecewise series in a sheet with one column per series, chosen by SeriesIndex, and one
 * row per element below two fixed header rows. The base QValueTable asks these overrides for the
 * sheet's shape and uses them to map series and elements to cells and back. The cell getters and
 * the reverse lookups must therefore agree on the same row and column arithmetic.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;

#endregion

namespace RalnoTo.Questor.Presentation.QValueControls
{
    /// <summary>
    /// Base presentation control for IXL piecewise curve data that displays each piecewise series in a separate table
    /// column, ordered from left to right by ascending series index in the underlying QValueTable.
    /// </summary>
    public class QValueTableByColumn : QValueTable
    {
        #region Constants

        /// <summary>
        /// Row 0 holds each series heading and row 1 its unit, and element i sits in row i+2.
        /// </summary>
        private const int RowIndexHeading = 0;
        private const int RowIndexUnit = 1;
        private const int RowIndexDataStart = 2;

        #endregion

        #region Member Variables

        private IContainer components;

        #endregion

        #region Constructors

        public QValueTableByColumn()
        {
            InitializeComponent();
        }

        #endregion

        #region Protected Functions

        protected override int GetSheetColumnCount()
        {
            return SeriesList.Length;
        }

        /// <summary>
        /// Two header rows plus one row per element, so an ElementCount of 5 gives 7 rows.
        /// </summary>
        protected override int GetSheetRowCount()
        {
            return ElementCount + 2;
        }

        /// <summary>
        /// FrozenRowCount 2 keeps the heading and unit rows in view while the data rows scroll; the
        /// built-in headers are hidden because rows 0 and 1 take their place.
        /// </summary>
        protected override SheetView CreateSheet()
        {
            return new SheetView
            {
                RowCount = GetSheetRowCount(),
                ColumnCount = GetSheetColumnCount(),
                RowHeaderVisible = false,
                ColumnHeaderVisible = false,
                FrozenRowCount = 2
            };
        }

        protected override Cell GetCellHeading(SheetView sht, DataSeries series)
        {
            return sht.Cells[RowIndexHeading, series.SeriesIndex];
        }

        protected override Cell GetCellUnit(SheetView sht, DataSeries series)
        {
            return sht.Cells[RowIndexUnit, series.SeriesIndex];
        }

        protected override Cell GetCellRangeData(SheetView sht, DataSeries series)
        {
            // Return a range of cells comprising all rows in the series data column.
            int c = series.SeriesIndex;
            // Spans rows 2 through ElementCount+1 of the series column, which is rows 2 to 6 when
            // ElementCount is 5.
            return sht.Cells[RowIndexDataStart, c, RowIndexDataStart + ElementCount - 1, c];
        }

        protected override Cell GetCellData(SheetView sht, DataSeries series, int elementIndex)
        {
            return sht.Cells[RowIndexDataStart + elementIndex, series.SeriesIndex];
        }

        protected override DataSeries GetSeries(Cell cell)
        {
            // Maps a column index straight to a SeriesList position, so this lookup reverses the
            // cell getters only when each series' SeriesIndex equals its position in the list.
            return SeriesList[cell.Column.Index];
        }

        protected override int GetElementIndex(Cell cell)
        {
            // Row 2 gives element 0, while the heading and unit rows give -2 and -1.
            return cell.Row.Index - RowIndexDataStart;
        }

        protected override IEnumerable<DataSeries> GetSeriesInRange(CellRange cellRange)
        {
            // A series counts as in range when the range touches its column, whichever rows it
            // covers.
            return SeriesList.Where(series => cellRange.IntersectColumn(series.SeriesIndex));
        }

        /// <summary>
        /// Every column gets the widest preferred width, plus 20 for an editable series; a
        /// read-only column preferring 50 and an editable one preferring 45 both end up at 65.
        /// </summary>
        protected override void RefreshColumnWidths(SheetView sht)
        {
            // All columns in table must have the same width.
            int maxWidth = 0;
            foreach (var series in SeriesList)
            {
                int width = (int)sht.GetPreferredColumnWidth(series.SeriesIndex)
                            + (series.ReadOnly ? 0 : 20);
                maxWidth = Math.Max(maxWidth, width);
            }
            for (int index = 0; index < SeriesList.Length; index++)
            {
                sht.SetColumnWidth(index, maxWidth);
            }
        }

        #endregion

        #region Disposal

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion
    }
}
