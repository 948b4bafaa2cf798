/*
 * Lays out a table of text cells with optional row and column heading strips and paints it into a
 * Graphics surface. Callers fill in each cell's text, alignment and font through the setters, then
 * call Draw. Draw measures every string, gives all cells one size taken from the largest, scales
 * the whole table uniformly to fit the clip rectangle, and hands off to DrawGrid for the lines and
 * text. The measured size is kept in _LargestCellSize, so the width, height and area helpers read
 * the same numbers during one Draw. Changing NumRows or NumCols only ever grows the backing
 * arrays.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace RalnoTo.Questor.Presentation
{
    public class Grid
    {
        private Int32 _NumRows;
        private Int32 _NumCols;
        private Boolean _ShowColHeadings = true;
        private Boolean _ShowRowHeadings = true;
        /// <summary>
        /// Size of the biggest measured string, padded by Draw; every cell, heading or body, takes
        /// this size. It is only valid after Draw has run GetLargestCellSize.
        /// </summary>
        private SizeF _LargestCellSize;

        /// <summary>
        /// A default instance has null Text and Font and Near alignment, so an unset cell draws
        /// left-aligned in the fallback font.
        /// </summary>
        struct GridCell
        {
            public String Text;
            public StringAlignment Alignment;
            public Font Font;
        }
        private GridCell[,] _GridData;
        private GridCell[] _RowHeadings;
        private GridCell[] _ColHeadings;
        private Font _DefaultBodyFont;
        private Font _DefaultHeadingFont;

        /// <summary>
        /// Sizes the body and both heading arrays from the counts and creates the fallback fonts:
        /// 8-point sans serif for the body and its bold form for headings.
        /// </summary>
        public Grid(Int32 NumRows, Int32 NumCols)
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
        /// Paints in grid units after Draw has set the scale. Cell (i, j) occupies column j plus
        /// the row-heading offset and row i plus the column-heading offset, each ColWidth by
        /// RowHeight. Thick pens mark the outer border and the heading separators; thin pens mark
        /// the cell dividers.
        /// </summary>
        private void DrawGrid(Graphics gfx)
        {
            using(Pen ThickPen = new Pen(Color.Black, 3))
            {
                using (Pen ThinPen = new Pen(Color.Black, 1))
                {
                    // All three values come from _LargestCellSize, so Draw must have measured
                    // first.
                    Int32 ColWidth = GetColWidth(gfx);
                    Int32 RowHeight = GetRowHeight(gfx);
                    Rectangle GridArea = GetGridArea(gfx);
                    // The row heading strip pushes every body column right one column, and the
                    // column heading strip every body row down one row, so that the body does not
                    // overlap them. Both are set before either strip is drawn.
                    Int32 RowOffset = _ShowColHeadings ? 1 : 0;
                    Int32 ColOffset = _ShowRowHeadings ? 1 : 0;

                    // Outer border around the whole table, headings included.
                    gfx.DrawRectangle(ThickPen, GridArea);

                    if (_ShowRowHeadings == true)
                    {
                        // Draw the vertical line separating the row headings from the grid
                        gfx.DrawLine(ThickPen, ColWidth, GridArea.Top, ColWidth, GridArea.Bottom);

                        // Draw the row headings
                        for (Int32 i = 0; i < _NumRows; i++)
                        {
                            // Horizontal alignment comes from the heading itself; vertical
                            // alignment is always centred, so each anchor below sits at the row's
                            // middle height.
                            StringFormat sf = new StringFormat();
                            sf.Alignment = _RowHeadings[i].Alignment;
                            sf.LineAlignment = StringAlignment.Center;

                            Point DrawAt = new Point(0, 0);

                            // The anchor x follows the alignment: the cell middle, left edge or
                            // right edge. For example, with column headings shown and RowHeight
                            // 14, heading row 2 is anchored at y = (2 + 1) * 14 + 7 = 49.
                            if (sf.Alignment == StringAlignment.Center)
                            {
                                DrawAt = new Point(ColWidth / 2, (i + RowOffset) * RowHeight + RowHeight / 2);
                            }
                            else if (sf.Alignment == StringAlignment.Near)
                            {
                                DrawAt = new Point(0, (i + RowOffset) * RowHeight + RowHeight / 2);
                            }
                            else if (sf.Alignment == StringAlignment.Far)
                            {
                                DrawAt = new Point(ColWidth, (i + RowOffset) * RowHeight + RowHeight / 2);
                            }
                            gfx.DrawString(_RowHeadings[i].Text, GetRowHeadingFont(i), Brushes.Black, DrawAt, sf);
                        }
                    }
                    if (_ShowColHeadings == true)
                    {
                        // Draw the horizontal line separating the col headings from the grid
                        gfx.DrawLine(ThickPen, GridArea.Left, RowHeight, GridArea.Right, RowHeight);

                        // Draw the col headings
                        for (Int32 i = 0; i < _NumCols; i++)
                        {
                            StringFormat sf = new StringFormat();
                            sf.Alignment = _ColHeadings[i].Alignment;
                            sf.LineAlignment = StringAlignment.Center;

                            Point DrawAt = new Point(0, 0);


                            // Same anchoring as the row headings but along x; every column heading
                            // sits at half a row height in the top strip.
                            if (sf.Alignment == StringAlignment.Center)
                            {
                                DrawAt = new Point((i + ColOffset) * ColWidth + ColWidth / 2, RowHeight / 2);
                            }
                            else if (sf.Alignment == StringAlignment.Near)
                            {
                                DrawAt = new Point((i + ColOffset) * ColWidth, RowHeight / 2);
                            }
                            else if (sf.Alignment == StringAlignment.Far)
                            {
                                DrawAt = new Point((i + ColOffset) * ColWidth + ColWidth, RowHeight / 2);
                            }

                            gfx.DrawString(_ColHeadings[i].Text, GetColHeadingFont(i), Brushes.Black, DrawAt, sf);
                        }
                    }

                    // Draw the data grid
                    for (Int32 i = 0; i < _NumCols; i++)
                    {
                        // Divider at the right edge of body column i; the last one lands on the
                        // outer border. These lines span the full height, crossing the heading
                        // strip too.
                        Int32 x = GridArea.Left + (i + 1 + ColOffset) * ColWidth;
                        gfx.DrawLine(ThinPen, x, GridArea.Top, x, GridArea.Bottom);
                    }

                    for (Int32 i = 0; i < _NumRows; i++)
                    {
                        // Divider under body row i, running across the row heading strip as well.
                        Int32 y = GridArea.Top + (i + 1 + RowOffset) * RowHeight;
                        gfx.DrawLine(ThinPen, GridArea.Left, y, GridArea.Right, y);
                    }

                    // Draw the data
                    for (Int32 i = 0; i < _NumRows; i++)
                    {
                        for (Int32 j = 0; j < _NumCols; j++)
                        {
                            StringFormat sf = new StringFormat();
                            sf.Alignment = _GridData[i, j].Alignment;
                            sf.LineAlignment = StringAlignment.Center;

                            Point DrawAt = new Point(0, 0);

                            if (sf.Alignment == StringAlignment.Center)
                            {
                                // Anchored like the headings but offset by both strips. With both
                                // strips shown, ColWidth 53 and RowHeight 14, a centred cell (0,
                                // 1) is anchored at x = 2 * 53 + 26 = 132 and y = 14 + 7 = 21.
                                DrawAt = new Point((j + ColOffset) * ColWidth + ColWidth / 2, (i + RowOffset) * RowHeight + RowHeight / 2);
                            }
                            else if (sf.Alignment == StringAlignment.Near)
                            {
                                DrawAt = new Point((j + ColOffset) * ColWidth, (i + RowOffset) * RowHeight + RowHeight / 2);
                            }
                            else if (sf.Alignment == StringAlignment.Far)
                            {
                                DrawAt = new Point((j + ColOffset) * ColWidth + ColWidth, (i + RowOffset) * RowHeight + RowHeight / 2);
                            }
                            gfx.DrawString(_GridData[i, j].Text, GetGridCellFont(i, j), Brushes.Black, DrawAt, sf);
                        }
                    }
                }
            }
        }
        private Rectangle GetGridArea(Graphics gfx)
        {
            // Table extent from the origin: one column per body column plus one for row headings,
            // and likewise for rows. With 3 rows, 4 columns, both strips and 53 by 14 cells, it is
            // 265 by 56.
            return Rectangle.FromLTRB(0, 0, GetColWidth(gfx) * (_NumCols + (_ShowRowHeadings ? 1 : 0)), GetRowHeight(gfx) * (_NumRows + (_ShowColHeadings ? 1 : 0)));
        }

        /// <summary>
        /// Rounds up so a cell is never smaller than the padded largest string. It reads the size
        /// Draw stored, not the Graphics passed in.
        /// </summary>
        private Int32 GetRowHeight(Graphics gfx)
        {
            return (Int32)Math.Ceiling(_LargestCellSize.Height);
        }
        private Int32 GetColWidth(Graphics gfx)
        {
            return (Int32)Math.Ceiling(_LargestCellSize.Width);
        }
        /// <summary>
        /// Scans all headings and body cells with their effective fonts and keeps the widest width
        /// and the tallest height separately, so the two may come from different strings. Headings
        /// are measured even when hidden. Column headings are measured only on the first row pass,
        /// so with zero rows they are not measured at all.
        /// </summary>
        private SizeF GetLargestCellSize(Graphics gfx)
        {
            Single MaxWidth = 0;
            Single MaxHeight = 0;
            for (Int32 row = 0; row < _NumRows; row++)
            {
                SizeF SizeOfString = gfx.MeasureString(_RowHeadings[row].Text, GetRowHeadingFont(row));
                MaxWidth = Math.Max(MaxWidth, SizeOfString.Width);
                MaxHeight = Math.Max(MaxHeight, SizeOfString.Height);
                for (Int32 col = 0; col < _NumCols; col++)
                {
                    if (row == 0)
                    {
                        SizeOfString = gfx.MeasureString(_ColHeadings[col].Text, GetColHeadingFont(col));
                        MaxWidth = Math.Max(MaxWidth, SizeOfString.Width);
                        MaxHeight = Math.Max(MaxHeight, SizeOfString.Height);
                    }
                    SizeOfString = gfx.MeasureString(_GridData[row, col].Text, GetGridCellFont(row, col));
                    MaxWidth = Math.Max(MaxWidth, SizeOfString.Width);
                    MaxHeight = Math.Max(MaxHeight, SizeOfString.Height);
                }
            }
            return new SizeF(MaxWidth, MaxHeight);
        }
        /// <summary>
        /// Saves the graphics state, sizes the cells, moves the origin to the clip's top-left
        /// corner and applies one scale to both axes. The table keeps its proportions and fits
        /// inside the clip, and the final restore leaves the caller's transform unchanged.
        /// </summary>
        public void Draw(Graphics gfx)
        {
            GraphicsState SaveGfxState = gfx.Save();
            _LargestCellSize = GetLargestCellSize(gfx);

            // Ten percent padding on each axis: a largest string of 47.3 by 12.5 becomes 52.03 by
            // 13.75, giving 53 by 14 cells after rounding up.
            _LargestCellSize.Width *= 1.1f;
            _LargestCellSize.Height *= 1.1f;

            // Only the clip width and height are read after this, and a translation leaves them
            // unchanged.
            gfx.TranslateTransform(gfx.ClipBounds.Left, gfx.ClipBounds.Top);

            Rectangle GridArea = GetGridArea(gfx);

            Single GridAspect = (Single)GridArea.Height / (Single)GridArea.Width;
            Single ClipAspect = gfx.ClipBounds.Height / gfx.ClipBounds.Width;
            Single ScreenToGrid;

            // A grid that is relatively taller than the clip is limited by height; otherwise it is
            // limited by width. For a 265 by 56 grid in a 400 by 400 clip, 0.21 is less than 1, so
            // the scale is 400 / 265, about 1.51, leaving spare height below.
            if (GridAspect > ClipAspect)
            {
                ScreenToGrid = gfx.ClipBounds.Height / GridArea.Height;
            }
            else
            {
                ScreenToGrid = gfx.ClipBounds.Width / GridArea.Width;
            }

            gfx.ScaleTransform(ScreenToGrid, ScreenToGrid);
            DrawGrid(gfx);
            gfx.Restore(SaveGfxState);
        }
        public void SetGridCellText(Int32 Row, Int32 Col, String CellText)
        {
            _GridData[Row, Col].Text = CellText;
        }
        public void SetGridCellAlignment(Int32 Row, Int32 Col, StringAlignment CellAlignment)
        {
            _GridData[Row, Col].Alignment = CellAlignment;
        }
        public void SetGridCellFont(Int32 Row, Int32 Col, Font CellFont)
        {
            _GridData[Row, Col].Font = CellFont;
        }
        /// <summary>
        /// Falls back to the default body font while no cell font is set, including after a null
        /// has been set.
        /// </summary>
        public Font GetGridCellFont(Int32 Row, Int32 Col)
        {
            if (_GridData[Row, Col].Font == null)
            {
                return _DefaultBodyFont;
            }
            return _GridData[Row, Col].Font;
        }
        public void SetRowHeadingText(Int32 Row, String RowHeadingText)
        {
            _RowHeadings[Row].Text = RowHeadingText;
        }
        public void SetRowHeadingAlignment(Int32 Row, StringAlignment CellAlignment)
        {
            _RowHeadings[Row].Alignment = CellAlignment;
        }
        public void SetRowHeadingFont(Int32 Row, Font CellFont)
        {
            _RowHeadings[Row].Font = CellFont;
        }
        /// <summary>
        /// Row and column headings share the default heading font as their fallback.
        /// </summary>
        public Font GetRowHeadingFont(Int32 Row)
        {
            if (_RowHeadings[Row].Font == null)
            {
                return _DefaultHeadingFont;
            }
            return _RowHeadings[Row].Font;
        }
        public void SetColHeadingText(Int32 Col, String ColHeadingText)
        {
            _ColHeadings[Col].Text = ColHeadingText;
        }
        public void SetColHeadingAlignment(Int32 Col, StringAlignment CellAlignment)
        {
            _ColHeadings[Col].Alignment = CellAlignment;
        }
        public void SetColHeadingFont(Int32 Col, Font CellFont)
        {
            _ColHeadings[Col].Font = CellFont;
        }
        public Font GetColHeadingFont(Int32 Col)
        {
            if (_ColHeadings[Col].Font == null)
            {
                return _DefaultHeadingFont;
            }
            return _ColHeadings[Col].Font;
        }
        /// <summary>
        /// Grows the body and heading arrays to at least the current counts, copying existing cells
        /// to the same indices. It never shrinks them: lowering a count leaves the extra cells in
        /// place but neither drawn nor measured, and raising the count again shows their old
        /// contents. For example, a 3 by 4 grid set to 5 rows becomes 5 by 4, and setting 2 rows
        /// afterwards returns early.
        /// </summary>
        private void EnsureCellCapacity()
        {
            Int32 Rows = Math.Max(_NumRows, _GridData.GetLength(0));
            Int32 Cols = Math.Max(_NumCols, _GridData.GetLength(1));
            if (Rows == _GridData.GetLength(0) && Cols == _GridData.GetLength(1))
            {
                return;
            }
            GridCell[,] NewData = new GridCell[Rows, Cols];
            for (Int32 r = 0; r < _GridData.GetLength(0); r++)
            {
                for (Int32 c = 0; c < _GridData.GetLength(1); c++)
                {
                    NewData[r, c] = _GridData[r, c];
                }
            }
            _GridData = NewData;
            // Array.Resize keeps the existing heading entries and adds default ones at the end.
            Array.Resize(ref _RowHeadings, Rows);
            Array.Resize(ref _ColHeadings, Cols);
        }
        /// <summary>
        /// Setting this enlarges the cell arrays when needed, keeping the existing cell contents.
        /// </summary>
        public Int32 NumRows
        {
            get
            {
                return _NumRows;
            }
            set
            {
                _NumRows = value;
                EnsureCellCapacity();
            }
        }
        /// <summary>
        /// Same growth rule as NumRows.
        /// </summary>
        public Int32 NumCols
        {
            get
            {
                return _NumCols;
            }
            set
            {
                _NumCols = value;
                EnsureCellCapacity();
            }
        }
        /// <summary>
        /// Read only by the layout code, so a change shows on the next Draw.
        /// </summary>
        public Boolean ShowRowHeadings
        {
            get
            {
                return _ShowRowHeadings;
            }
            set
            {
                _ShowRowHeadings = value;
            }
        }
        public Boolean ShowColHeadings
        {
            get
            {
                return _ShowColHeadings;
            }
            set
            {
                _ShowColHeadings = value;
            }
        }
        public Font DefaultBodyFont
        {
            get
            {
                return _DefaultBodyFont;
            }
            set
            {
                _DefaultBodyFont = value;
            }
        }
        public Font DefaultHeadingFont
        {
            get
            {
                return _DefaultHeadingFont;
            }
            set
            {
                _DefaultHeadingFont = value;
            }
        }
    }
}
