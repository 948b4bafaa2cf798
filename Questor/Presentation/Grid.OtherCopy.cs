/*
 * Draws a table of text cells with optional row and column heading bands onto a Graphics surface,
 * shrunk to fit the clip area when needed. Callers fill cells and headings through the setters,
 * then call Draw. Draw measures every piece of text, stores the largest size padded by 10% in
 * _LargestCellSize, and then runs DrawGrid. Every cell therefore has the same width and height.
 * GetColWidth, GetRowHeight and GetGridArea all read that stored size, so they only give useful
 * results after Draw has set it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace RalnoTo.Questor.Presentation
{
    /// <summary>
    /// Simple grid class
    /// </summary>
    internal class Grid
    {
        private int _NumRows;
        private int _NumCols;

        private bool _ShowColHeadings = true;
        private bool _ShowRowHeadings = true;

        /// <summary>
        /// Padded size of the largest text, set by Draw before each paint and read by GetColWidth
        /// and GetRowHeight.
        /// </summary>
        private SizeF _LargestCellSize;

        /// <summary>
        /// Cells are structs, so a new grid holds entries with null Text and Font and the enum's
        /// zero Alignment. The font getters fall back to the defaults when Font is null.
        /// </summary>
        private GridCell[,] _GridData;
        private GridCell[] _RowHeadings;
        private GridCell[] _ColHeadings;

        private Font _DefaultBodyFont;
        private Font _DefaultHeadingFont;

        /// <summary>
        /// Sizes the cell and heading arrays once. Row and column indexes passed to the other
        /// members must stay in range, or the array access throws.
        /// </summary>
        public Grid(int NumRows, int NumCols)
        {
            _NumRows = NumRows;
            _NumCols = NumCols;

            _GridData = new GridCell[_NumRows, _NumCols];
            _RowHeadings = new GridCell[_NumRows];
            _ColHeadings = new GridCell[_NumCols];

            _DefaultBodyFont = new Font(FontFamily.GenericSansSerif, 8);
            _DefaultHeadingFont = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Bold);
        }


        /// <summary>
        /// Lays out every element on one uniform lattice of ColWidth by RowHeight. Showing row
        /// headings sets RowOffset to 1, which pushes body rows down one band. Showing column
        /// headings sets ColOffset to 1, which pushes body columns right one band. GetGridArea
        /// sizes the border the same way, so the offsets and the border stay matched.
        /// </summary>
        private void DrawGrid(Graphics gfx)
        {
            Pen BlackPen = new Pen(Color.Black, 1);
            Pen LightPen = new Pen(Color.Black, 1);
            int ColWidth = GetColWidth(gfx);
            int RowHeight = GetRowHeight(gfx);
            Rectangle GridArea = GetGridArea(gfx);
            int RowOffset = 0;
            int ColOffset = 0;

            //Draw border
            gfx.DrawRectangle(BlackPen, GridArea);

            //Draw Row Headings
            if (_ShowRowHeadings)
            {
                // The divider sits one column width in from the left edge, at x = ColWidth.
                gfx.DrawLine(BlackPen, ColWidth, GridArea.Top, ColWidth, GridArea.Bottom);
                RowOffset = 1;
                for (int RowCount = 0; RowCount < _NumRows; RowCount++)
                {
                    StringFormat strFormat = new StringFormat();
                    strFormat.Alignment = _RowHeadings[RowCount].Alignment;
                    strFormat.LineAlignment = StringAlignment.Center;
                    // Text is laid out within the cell rectangle. With RowHeight 20, the first row
                    // under the heading band starts at y = 1 * 20 = 20.
                    RectangleF Cellpoint = new RectangleF(0, (RowCount + RowOffset) * RowHeight, ColWidth, RowHeight);
                    gfx.DrawString(_RowHeadings[RowCount].Text, GetRowHeadingFont(RowCount), Brushes.Black, Cellpoint, strFormat);
                }

            }

            //Draw Col Headings
            if (_ShowColHeadings)
            {
                // The divider sits one row height below the top, at y = RowHeight.
                gfx.DrawLine(BlackPen, GridArea.Left, RowHeight, GridArea.Right, RowHeight);
                ColOffset = 1;
                for (int ColCount = 0; ColCount < _NumCols; ColCount++)
                {
                    StringFormat strFormat = new StringFormat();
                    strFormat.Alignment = _ColHeadings[ColCount].Alignment;
                    strFormat.LineAlignment = StringAlignment.Center;
                    RectangleF Cellpoint = new RectangleF((ColCount + ColOffset) * ColWidth, 0, ColWidth, RowHeight);
                    gfx.DrawString(_ColHeadings[ColCount].Text, GetColHeadingFont(ColCount), Brushes.Black, Cellpoint, strFormat);
                }
            }

            //Draw vert lines
            for (int ColCount = 0; ColCount < _NumCols; ColCount++)
            {
                // For each column this draws its right-hand edge. With ColWidth 50 and ColOffset
                // 1, column 0 ends at 0 + (0 + 1 + 1) * 50 = 100.
                int ColPos = GridArea.Left + (ColCount + 1 + ColOffset) * ColWidth;
                gfx.DrawLine(LightPen, ColPos, GridArea.Top, ColPos, GridArea.Bottom);
            }

            //Draw horiz lines
            for (int RowCount = 0; RowCount < _NumRows; RowCount++)
            {
                // For each row this draws its bottom edge, the same way the vertical lines are
                // placed.
                int RowPos = GridArea.Top + (RowCount + 1 + RowOffset) * RowHeight;
                gfx.DrawLine(LightPen, GridArea.Left, RowPos, GridArea.Right, RowPos);
            }

            //Draw values
            for (int RowCount = 0; RowCount < _NumRows; RowCount++)
            {
                for (int ColCount = 0; ColCount < _NumCols; ColCount++)
                {
                    StringFormat strFormat = new StringFormat();
                    strFormat.Alignment = _GridData[RowCount, ColCount].Alignment;
                    strFormat.LineAlignment = StringAlignment.Center;
                    // A body cell at row r and column c starts at ((c + ColOffset) * ColWidth, (r
                    // + RowOffset) * RowHeight).
                    RectangleF Cellpoint = new RectangleF((ColCount + ColOffset) * ColWidth, (RowCount + RowOffset) * RowHeight, ColWidth, RowHeight);
                    gfx.DrawString(_GridData[RowCount, ColCount].Text, GetGridCellFont(RowCount, ColCount), Brushes.Black, Cellpoint, strFormat);
                }
            }
        }

        /// <summary>
        /// Width is the column count plus one if column headings are shown, times ColWidth. Height
        /// is the row count plus one if row headings are shown, times RowHeight.
        /// </summary>
        private Rectangle GetGridArea(Graphics gfx)
        {
            return System.Drawing.Rectangle.FromLTRB(0, 0, GetColWidth(gfx) * (_NumCols + (_ShowColHeadings ? 1 : 0)), GetRowHeight(gfx) * (_NumRows + (_ShowRowHeadings ? 1 : 0)));
        }


        private int GetRowHeight(Graphics gfx)
        {
            // The float height is rounded up, so 18.2 becomes 19 and text is never clipped by
            // truncation.
            return (int)Math.Ceiling(_LargestCellSize.Height);
        }

        private int GetColWidth(Graphics gfx)
        {
            return (int)Math.Ceiling(_LargestCellSize.Width);
        }


        /// <summary>
        /// Takes the largest width and the largest height separately, over all headings and body
        /// cells, each measured in its effective font. The two maxima may come from different
        /// cells. Column headings are measured only during the pass for row 0, so with zero rows
        /// nothing is measured and the result is 0 by 0.
        /// </summary>
        public SizeF GetLargestCellSize(Graphics gfx)
        {
            float Width = 0;
            float Height = 0;

            for (int Row = 0; Row < _NumRows; Row++)
            {
                SizeF TextSize = gfx.MeasureString(_RowHeadings[Row].Text, GetRowHeadingFont(Row));
                Width = Math.Max(Width, TextSize.Width);
                Height = Math.Max(Height, TextSize.Height);
                for (int Col = 0; Col < _NumCols; Col++)
                {
                    if (Row == 0)
                    {
                        TextSize = gfx.MeasureString(_ColHeadings[Col].Text, GetColHeadingFont(Col));
                        Width = Math.Max(Width, TextSize.Width);
                        Height = Math.Max(Height, TextSize.Height);
                    }

                    TextSize = gfx.MeasureString(_GridData[Row, Col].Text, GetGridCellFont(Row, Col));
                    Width = Math.Max(Width, TextSize.Width);
                    Height = Math.Max(Height, TextSize.Height);
                }
            }
            return new SizeF(Width, Height);
        }

        /// <summary>
        /// Everything is done between Save and Restore, so the translate and scale applied here do
        /// not leak to the caller's Graphics.
        /// </summary>
        public void Draw(Graphics gfx)
        {
            GraphicsState SaveState = gfx.Save();

            _LargestCellSize = GetLargestCellSize(gfx);
            // Each dimension is grown by 10% to leave a margin around text in the widest and
            // tallest cells.
            _LargestCellSize.Width *= 1.1f;
            _LargestCellSize.Height *= 1.1f;

            // Moves the origin to the clip's top-left, so DrawGrid can draw from (0, 0).
            gfx.TranslateTransform(gfx.ClipBounds.Left, gfx.ClipBounds.Top);
            Rectangle GridArea = GetGridArea(gfx);
            float yRatio = gfx.ClipBounds.Height / GridArea.Height;
            // The scale is the smaller of the two fit ratios, so the scale is uniform and the grid
            // keeps its shape. For a 400 by 300 clip and an 800 by 200 grid, the ratios are 0.5
            // and 1.5, giving 0.5.
            float ScaleFactor = Math.Min(gfx.ClipBounds.Width / GridArea.Width, yRatio);

            // The grid is only ever scaled down to fit. A grid that already fits is drawn at
            // natural size rather than enlarged.
            if (ScaleFactor <= 1)
                gfx.ScaleTransform(ScaleFactor, ScaleFactor);

            DrawGrid(gfx);

            gfx.Restore(SaveState);
        }

        public void SetGridCellText(int Row, int Col, string CellText)
        {
            _GridData[Row, Col].Text = CellText;
        }

        public void SetGridCellAlignment(int Row, int Col, StringAlignment CellAlignment)
        {
            _GridData[Row, Col].Alignment = CellAlignment;
        }


        public void SetGridCellFont(int Row, int Col, Font CellFont)
        {
            _GridData[Row, Col].Font = CellFont;
        }

        public Font GetGridCellFont(int Row, int Col)
        {
            if (_GridData[Row, Col].Font == null)
                return _DefaultBodyFont;
            return _GridData[Row, Col].Font;
        }

        public void SetRowHeadingText(int Row, string RowHeadingText)
        {
            _RowHeadings[Row].Text = RowHeadingText;
        }

        public void SetRowHeadingAlignment(int Row, StringAlignment CellAlignment)
        {
            _RowHeadings[Row].Alignment = CellAlignment;
        }

        public Font GetRowHeadingFont(int Row)
        {
            if (_RowHeadings[Row].Font == null)
                return _DefaultHeadingFont;
            return _RowHeadings[Row].Font;
        }


        public void SetColHeadingText(int Col, string ColHeadingText)
        {
            _ColHeadings[Col].Text = ColHeadingText;
        }

        public void SetColHeadingAlignment(int Col, StringAlignment CellAlignment)
        {
            _ColHeadings[Col].Alignment = CellAlignment;
        }

        public Font GetColHeadingFont(int Col)
        {
            if (_ColHeadings[Col].Font == null)
                return _DefaultHeadingFont;
            return _ColHeadings[Col].Font;
        }

        /// <summary>
        /// Write-only. Cells that have no font of their own pick up the new default at the next
        /// Draw.
        /// </summary>
        public Font DefaultBodyFont
        {
            set { _DefaultBodyFont = value; }
        }


        public Font DefaultHeadingFont
        {
            set { _DefaultHeadingFont = value; }
        }

        public int NumRows
        {
            get { return _NumRows; }
        }

        public int NumCols
        {
            get { return _NumCols; }
        }

        private struct GridCell
        {
            public String Text;
            public StringAlignment Alignment;
            public Font Font;
        }
    }
}
